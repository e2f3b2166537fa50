/*
 * Plays the Animator state "sb"+n on request, and "sb2" whenever F1 is pressed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class sbCtl : MonoBehaviour
{
    private Animator anim;

    public virtual void Start()
    {
        anim = (Animator)gameObject.GetComponent(typeof(Animator));
    }

    /// <summary>
    /// anim is cached in Start, so calls made before Start find it null.
    /// </summary>
    public virtual void setNum(int n)
    {
        anim.Play("sb" + n, 0);
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.F1))
	{
		anim.Play("sb2", 0);
	}
    }
}
