/*
 * Moves an object along myPath one waypoint at a time, optionally spinning it and slowing it on
 * the last legs. When the path is done it fades, shifts pfinal (and, when moving down, every
 * ReduzPath object) once by reducao and reducaoy, and then settles its rotation. All of this runs
 * in Update and is gated by the terminou, moveu and animou flags.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class chutabola : MonoBehaviour
{
    public Transform[] myPath;

    public GameObject[] ReduzPath;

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

    private Material mat;

    private bool animou;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
	// The first frame with a path starts at waypoint 0; with an empty path the else branch runs at
	// once.
	if (!iniciou && myPath.Length > 0)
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
				// Spin direction flips after the first waypoint; the step is per frame, 45 degrees
				// at speed 30.
				transform.Rotate(0f, 0f, 1.5f * speed);
			}
			else
			{
				transform.Rotate(0f, 0f, -1.5f * speed);
			}
		}
		if (transform.position != pos.position)
		{
			// Vector2.MoveTowards drops z, so the position is written back with z equal to 0.
			transform.position = Vector2.MoveTowards(transform.position, pos.position, Time.deltaTime * speed);
		}
		else if (transform.position == pos.position)
		{
			if (curPath < myPath.Length && iniciou)
			{
				curPath++;
			}
			// Each arrival from the third-to-last waypoint on takes 2 off speed; with 5 waypoints,
			// arrivals at indexes 2, 3 and 4 take it from 30 to 24.
			if (curPath >= myPath.Length - 2)
			{
				speed -= 2f;
			}
			try
			{
				// After the last waypoint curPath equals myPath.Length, so the index throws and
				// the exception is ignored; pos stays where it is and the next frame takes the
				// else branch.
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
		// moveu makes the pfinal shifts happen once: x moves left unless esquerda is set, and y
		// moves up unless reducaodn is set.
		if (curPath == myPath.Length && !moveu)
		{
			moveu = true;
			anim.Play("fade", 0);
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
				if (ReduzPath.Length > 0)
				{
					for (int i = 0; i < ReduzPath.Length; i++)
					{
						Vector3 pathPosition = ReduzPath[i].transform.position;
						pathPosition.y -= reducaoy;
						ReduzPath[i].transform.position = pathPosition;
					}
				}
			}
		}
		if (!isExtra)
		{
			Quaternion rotation = transform.rotation;
			// This zeroes the z component of the rotation quaternion directly, not the Euler
			// angle.
			rotation.z = 0;
			transform.rotation = rotation;
		}
		else if (animou)
		{
			transform.eulerAngles = new Vector3(0f, 0f, 30f);
		}
		else if (isExtra && !animou && terminou)
		{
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
