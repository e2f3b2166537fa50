/*
 * Moves an object along myPath once. It waits for anim, advances one waypoint at a time, then
 * shifts pfinal once by reducao and reducaoy and settles its rotation; when isExtra is set the
 * object turns once and then holds a 30 degree tilt. setCor picks the Animator state "sb"+c.
 * Everything runs in Update, gated by terminou, moveu, animando and animou.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class myPathShowBall : MonoBehaviour
{
    public Transform[] myPath;

    public bool terminou;

    public int curPath;

    public Transform pos;

    public float speed = 30f;

    public GameObject pfinal;

    public bool moveu;

    public bool girar;

    public Animator anim;

    public int cor;

    public bool esquerda;

    public bool iniciou;

    public float reducao = 0.47f;

    public float reducaoy;

    public bool reducaodn;

    public bool isExtra;

    private bool animou;

    private bool animando;

    public virtual void setCor(int c)
    {
        anim.Play("sb" + c, 0);
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Movement starts only once anim is assigned; with an empty path the else branch runs at
        // once.
        if (anim != null && !iniciou && myPath.Length > 0)
	{
		iniciou = true;
		curPath = 0;
		pos = myPath[0];
	}
	if (!terminou && curPath < myPath.Length)
	{
		if (girar)
		{
			if (curPath == 0)
			{
				transform.Rotate(0f, 0f, 1.5f * speed);
			}
			else
			{
				transform.Rotate(0f, 0f, -1.5f * speed);
			}
		}
		// Comparing as Vector2 ignores z, which matches MoveTowards writing z back as 0.
		if ((Vector2)transform.position != (Vector2)pos.position)
		{
			transform.position = Vector2.MoveTowards(transform.position, pos.position, Time.deltaTime * speed);
		}
		else if ((Vector2)transform.position == (Vector2)pos.position)
		{
			if (curPath < myPath.Length && iniciou)
			{
				curPath++;
			}
			try
			{
				// After the last waypoint the index is out of range and the exception is ignored;
				// the next frame sees curPath equal to myPath.Length and finishes.
				pos = myPath[curPath];
			}
			catch (Exception)
			{
			}
		}
	}
	else
	{
		terminou = true;
		// For example, with esquerda false, reducaodn true and reducao 0.47, pfinal moves 0.47
		// left and reducaoy down, once.
		if (curPath == myPath.Length && !moveu)
		{
			moveu = true;
			if (!esquerda)
			{
				if (pfinal != null)
				{
					Vector3 position = pfinal.transform.position;
					position.x -= reducao;
					pfinal.transform.position = position;
				}
			}
			else if (pfinal != null)
			{
				Vector3 position = pfinal.transform.position;
				position.x += reducao;
				pfinal.transform.position = position;
			}
			if (!reducaodn)
			{
				if (pfinal != null)
				{
					Vector3 position = pfinal.transform.position;
					position.y += reducaoy;
					pfinal.transform.position = position;
				}
			}
			else if (pfinal != null)
			{
				Vector3 position = pfinal.transform.position;
				position.y -= reducaoy;
				pfinal.transform.position = position;
			}
		}
		if (!isExtra)
		{
			Quaternion rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
		}
		else if (animou)
		{
			transform.eulerAngles = new Vector3(0f, 0f, 30f);
		}
		else if (isExtra && !animou && !animando && terminou)
		{
			animando = true;
			StartCoroutine(anima());
		}
	}
    }

    public virtual IEnumerator anima()
    {
	transform.Rotate(0f, 0f, 3f * speed);
	yield return new WaitForSeconds(0.1f);
	animou = true;
    }
}
