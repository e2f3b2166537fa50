/*
 * Shows 15 stones and two lines through Animators. pisca flags a stone in vm to blink red, and
 * doPiscada, run every 0.5 s from Start, switches flagged stones between "vermelho" and "trans".
 * desligaBloco and reset clear the flags. Line state lives in the static VariaveisBingo flags, so
 * every instance with ligarLinhas set shows it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class miniPShow : MonoBehaviour
{
    public bool ligarLinhas;

    private bool liga1;

    private bool liga2;

    public Animator[] linhas;

    public Animator[] pedras;

    /// <summary>
    /// One blink flag per stone; its fixed size of 15 means indexes must be 0 to 14, and pedras
    /// needs at least 15 entries.
    /// </summary>
    private bool[] vm;

    private bool cvm;

    public miniPShow()
    {
        vm = new bool[15];
    }

    public virtual void verm(int n)
    {
        pedras[n].Play("vermelho");
    }

    public virtual void transp(int n)
    {
        pedras[n].Play("trans");
    }

    private void setFeito(int n)
    {
        pedras[n].Play("verde");
    }

    /// <summary>
    /// Plays "verde" but leaves vm alone, so a stone that is still flagged is redrawn on the next
    /// blink tick.
    /// </summary>
    public virtual void marca(int[] bl)
    {
        for (int i = 0; i < bl.Length; i++)
        {
            setFeito(bl[i]);
        }
    }

    public virtual void ligaLinha(int p)
    {
        if (linhas.Length > 0 && ligarLinhas)
        {
            if (p == 1)
            {
                linhas[0].SetInteger("cor", 1);
		VariaveisBingo.ligalinha1 = true;
            }
            else
            {
                VariaveisBingo.ligalinha2 = true;
		linhas[1].Play("feito", 0);
            }
        }
	// Reapplies both static flags so that lines lit earlier, or by another instance, show here
	// too.
	if (ligarLinhas && VariaveisBingo.ligalinha1)
	{
		linhas[0].SetInteger("cor", 1);
	}
	if (ligarLinhas && VariaveisBingo.ligalinha2)
	{
		linhas[1].Play("feito", 0);
	}
    }

    public virtual void desligaBloco(int[] bl)
    {
        for (int i = 0; i < bl.Length; i++)
        {
            vm[bl[i]] = false;
	    transp(bl[i]);
        }
    }

    public virtual void pisca(int n)
    {
        vm[n] = true;
	verm(n);
    }

    public virtual void reset()
    {
        for (int i = 0;i < 15;i++)
	{
               vm[i] = false;
	       transp(i);
	}
	if (linhas.Length > 0 && ligarLinhas)
          {
              linhas[0].SetInteger("cor", 0);
	      linhas[1].SetInteger("cor", 0);
	      VariaveisBingo.ligalinha1 = false;
	      VariaveisBingo.ligalinha2 = false;
          }
    }

    public virtual void Start()
    {
        InvokeRepeating("doPiscada", 0f, 0.5f);
    }

    public virtual void Update()
    {
        // Holds each line's "cor" parameter at 1 on every frame while its static flag is set.
        if (ligarLinhas && VariaveisBingo.ligalinha1 && linhas[0].GetInteger("cor") < 1)
	{
		linhas[0].SetInteger("cor", 1);
	}
	if (ligarLinhas && VariaveisBingo.ligalinha2 && linhas[1].GetInteger("cor") < 1)
	{
		linhas[1].SetInteger("cor", 1);
	}
    }

    /// <summary>
    /// cvm alternates on each call, so a flagged stone is red for 0.5 s and clear for 0.5 s.
    /// </summary>
    public virtual void doPiscada()
    {
        if (!cvm)
	{
		for (int i = 0; i < 15; i++)
		{
			if (vm[i])
			{
				verm(i);
			}
		}
		cvm = true;
	}
	else
	{
		for (int j = 0; j < 15; j++)
		{
			if (vm[j])
			{
				transp(j);
			}
		}
		cvm = false;
	}
    }
}
