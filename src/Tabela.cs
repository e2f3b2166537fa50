/*
 * Drives a three-page rules table. Start picks a language index and shows page 0, MoveTabela steps
 * between pages, and mostraPagina hides every page before filling and showing the chosen one. All
 * captions come from Tradutor, keyed by langID. fecha plays the click sound and unloads the scene
 * once the sound ends.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class Tabela : MonoBehaviour
{
    public Animator bolinha;

    public Button[] botoes;

    /// <summary>
    /// Current page, kept between 0 and 2 by MoveTabela.
    /// </summary>
    public int index;

    public AudioSource snd;

    public Text capTitulo;

    public Text capJogo;

    public Text capAposta;

    public Text capCartelaBingo;

    public Text capRegra1;

    public Text capRegra2;

    public Text capRegra3;

    public Text capRegra4;

    public Text capRegra5;

    public Text capRegra6;

    public Text capRegra7;

    public Text capRegra8;

    public Text capRegra9;

    public Text capRegra10;

    public Text capRegra11;

    public Text capBtSair;

    public GameObject[] Paginas;

    /// <summary>
    /// Set in Start from the system language to 0, 1 or 2; any language other than those three maps
    /// to 1.
    /// </summary>
    private int langID;

    private void traduzP1()
    {
        capTitulo.text = Tradutor.tabela_titulo1(langID);
        capJogo.text = Tradutor.tabela_jogo(langID);
        capAposta.text = Tradutor.tabela_aposta(langID);
        capCartelaBingo.text = Tradutor.tabela_cartelabingo(langID);
        capRegra1.text = Tradutor.tabela_regra1(langID);
        capRegra2.text = Tradutor.tabela_regra2(langID);
        capRegra3.text = Tradutor.tabela_regra3(langID);
        capRegra4.text = Tradutor.tabela_regra4(langID);
        capRegra5.text = Tradutor.tabela_regra5(langID);
    }

    private void traduzP2()
    {
        // This page reuses the shared title field and fills it from tabela_regra6; regra7 to
        // regra9 go to capRegra6 to capRegra8.
        capTitulo.text = Tradutor.tabela_regra6(langID);
        capRegra6.text = Tradutor.tabela_regra7(langID);
        capRegra7.text = Tradutor.tabela_regra8(langID);
        capRegra8.text = Tradutor.tabela_regra9(langID);
    }

    private void traduzP3()
    {
        capTitulo.text = Tradutor.tabela_regra10(langID);
        capRegra9.text = Tradutor.tabela_regra11(langID);
        capRegra10.text = Tradutor.tabela_regra12(langID);
        capRegra11.text = Tradutor.tabela_regra13(langID);
    }

    /// <summary>
    /// Any p outside 0 to 2 leaves every page hidden, and Paginas needs at least three entries.
    /// </summary>
    private void mostraPagina(int p)
    {
        for (int i = 0; i < Paginas.Length; i++)
        {
            Paginas[i].SetActive(false);
        }
        if (p == 0)
        {
            traduzP1();
            Paginas[p].SetActive(true);
        }
        if (p == 1)
        {
            traduzP2();
            Paginas[p].SetActive(true);
        }
        if (p == 2)
        {
            traduzP3();
            Paginas[p].SetActive(true);
        }
    }

    /// <summary>
    /// Steps index by one and clamps it at the ends, so pressing up on page 2 stays on 2, then
    /// redraws. botoes[0] is enabled only above page 0 and botoes[1] only below page 2, and the
    /// animator state "b0", "b1" or "b2" follows the page.
    /// </summary>
    public virtual void MoveTabela(bool up)
    {
	if (up)
	{
		if (index < 2)
		{
			index++;
		}
	}
	else if (index > 0)
	{
		index--;
	}
	mostraPagina(index);
	botoes[0].interactable = index > 0;
	botoes[1].interactable = index < 2;
	bolinha.Play("b" + index, 0);
	snd.Play();
    }

    public virtual void fecha()
    {
        snd.Play();
	StartCoroutine(FechaTabela());
    }

    public virtual IEnumerator FechaTabela()
    {
        // Polling each frame lets the click sound finish before the scene with build index 3 is
        // unloaded.
        while (snd.isPlaying)
	{
		yield return null;
	}
	SceneManager.UnloadSceneAsync(3);
    }

    public virtual void Start()
    {
        // The back button starts disabled because the table opens on page 0.
        botoes[0].interactable = false;
	switch (Application.systemLanguage)
	{
	case SystemLanguage.Portuguese:
		langID = 0;
		break;
	case SystemLanguage.English:
		langID = 1;
		break;
	case SystemLanguage.Spanish:
		langID = 2;
		break;
	default:
		langID = 1;
		break;
	}
	capBtSair.text = Tradutor.tabela_btsair(langID);
	mostraPagina(0);
    }

    public virtual void Update()
    {
    }
}
