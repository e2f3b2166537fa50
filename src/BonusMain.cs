/*
 * Runs a penalty-kick bonus round. Choosing a target draws a random outcome, and a coroutine then
 * plays the kick, keeper dive and sounds. Meanwhile Update moves the ball and keeper toward
 * targets those coroutines set, with the flags chutou, cai and isCentro passing state from the
 * coroutines to Update. A popup shows greetings at start and the prize at the end; closing it the
 * second time stores Bonus in VariaveisBingo and unloads the Bonus scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[Serializable]
public class BonusMain : MonoBehaviour
{
    int langID = 1;
	public GameObject fpop;
	public Text[] txtInf;
	public Text txtPremio;
	public Button[] botoes;
 	public Animator Jogador;
 	public Animator Goleiro;
 	public GameObject Bola;
 	public AudioSource sndChute;
 	public AudioSource sndGol;
 	public AudioSource sndNo;
 	public Button btPremio;
    private Vector2 Targeta;
    private Vector2 TargetaGoleiro;
    private bool chutou;
    private float speed = 9.9f;
    private float speedg = 8.0f;
	private float newPX;
	private float newPY;
	private bool idle;
	private bool cai;
	bool Pega;
	bool isCentro;
	bool inicio = true;
	public float ValorAposta;
	public float Bonus;
	/// <summary>
	/// Popup scale is shared by both popup coroutines, so each animation starts from the scale the
	/// previous one left.
	/// </summary>
	float sc = 1.0f;
	/// <summary>
	/// Prize multipliers are indexed by the non-save draw 0..7 in EscolheAlvo; the eight entries
	/// cover every such draw.
	/// </summary>
	float[] mult = { 1 ,1.5f ,5, 40, 60, 80 ,100 ,150 };
	public virtual void showPop()
	{
		StartCoroutine(MostraGanho());
	}
	private void StartQuit()
	{
		showPop();
	}
	void Traduz(int lang)
	{
		txtInf[0].text = Tradutor.bonus_bemvindo(lang);
		txtInf[1].text = Tradutor.bonus_nome(lang);
		txtInf[2].text = Tradutor.bonus_bonus(lang);
		txtInf[3].text = Tradutor.boasorte(lang);
		txtInf[4].text = Tradutor.bt_iniciar(lang);
		txtInf[5].text = Tradutor.bonus_msg(lang);
	}
	IEnumerator MostraGanho()
	{
		fpop.SetActive(true);
		btPremio.interactable = false;
		txtInf[0].color = Color.yellow;
		if (Bonus > 0) { txtInf[0].text = Tradutor.bonus_parabens(langID); }
		else txtInf[0].text = Tradutor.bonus_errou(langID);
		txtInf[1].color = Color.white;
		txtInf[1].text = Tradutor.bonus_ganhou(langID);
		txtInf[2].color = Color.yellow;
		// Example: a Bonus of 400 is shown as $ 400.00.
		txtInf[2].text = string.Format("{0:$ #,##0.00}", Bonus);
		txtInf[3].text = string.Empty;
		txtInf[4].text = Tradutor.bt_voltar(langID);
		// Grows from the scale ScalaPop left (about 0.2) past 1.5 in steps of 0.1 per frame, then
		// shrinks until it is no longer above 1.0.
		while (sc < 1.5f)
		{
			sc += 0.1f;
			fpop.transform.localScale = new Vector3(sc, sc, sc);
			yield return null;
		}
		while (sc > 1.0f)
		{
			sc -= 0.1f;
			fpop.transform.localScale = new Vector3(sc, sc, sc);
			yield return null;
		}
	}
	public virtual void fechaPop()
	{
		StartCoroutine(ScalaPop());
	}
	public virtual IEnumerator ScalaPop()
	{
		// Swells to 1.5 first, then shrinks until the scale is no longer above 0.2 before the
		// popup is hidden.
		while (sc < 1.5f)
		{
			sc += 0.1f;
			fpop.transform.localScale = new Vector3(sc, sc, sc);
			yield return null;
		}
		while (sc > 0.2f)
		{
			sc -= 0.1f;
			fpop.transform.localScale = new Vector3(sc, sc, sc);
			yield return null;
		}
		fpop.SetActive(false);
		// The first close only hides the opening popup. Every later close hands Bonus to
		// VariaveisBingo, clears inBonus, unloads the Bonus scene and sets ExitBonus.
		if (!inicio) { VariaveisBingo.BonusGanho = Bonus; VariaveisBingo.inBonus = false; SceneManager.UnloadScene("Bonus"); print("Fecha aqui"); VariaveisBingo.ExitBonus = true; }
		inicio = false;
		AudioListener.volume = VariaveisBingo.volume;
	}	
	public virtual void EscolheAlvo(int alvo)
    {
		// Moves the prize label onto the chosen button, where naoPega later writes the amount.
		txtPremio.transform.position = botoes[alvo].transform.position;
		// Range with int bounds returns 0..8, so only a draw of 8 (one chance in nine) is a save,
		// and 0..7 index mult. Example: with Aposta 10 and a draw of 3, Bonus is 10 * 40 = 400.
		int a = UnityEngine.Random.Range(0, 9);
		if (a > 7) {
			Pega = true;
			Bonus = 0;
			StartCoroutine(PegaChute(alvo));
		}
		else {
			ValorAposta = VariaveisBingo.Aposta;
			Bonus = ValorAposta * mult[a];
			StartCoroutine(naoPega(alvo));
			print("Vai Ganhar: " + Bonus);
		}
		
 	}	
	IEnumerator PegaChute(int alvo)
 	{
	     // The ball aims just below the chosen button. The keeper aims at that button's x and at
	     // button 3's height, and Update uses that height once cai is set.
	     Targeta.x = botoes[alvo].transform.position.x;
	     Targeta.y = botoes[alvo].transform.position.y - 0.2f;
	     TargetaGoleiro.x = botoes[alvo].transform.position.x;
 	     TargetaGoleiro.y = botoes[3].transform.position.y;
	     if (alvo == 4) Targeta.y = botoes[alvo].transform.position.y - 0.2f;
		 // Hides every target button before the kick plays out.
		 for (int i = 0; i < botoes.Length; i++) botoes[i].gameObject.SetActive(false);
		yield return new WaitForSeconds(2);
		print("Escolheu: " + alvo);
 		Jogador.Play("ChuteBaixo", 0);
 		// The 0.2 s delay is skipped only when isCentro is already set.
 		if (isCentro) { 
 		}
 		else yield return new WaitForSeconds(0.2f);
 		if (alvo == 0) {
 			TargetaGoleiro.x = TargetaGoleiro.x + 1;
 			Goleiro.Play("pulaDiag");
 		}
 		// Setting isCentro stops Update from sliding the keeper, so the centre catch plays in
 		// place.
 		if (alvo == 1) { isCentro = true; Goleiro.Play("pegaCentro1", 0); }
		 // For targets 2 and 5 the sprite is mirrored and the keeper goes 1 unit left of the
		 // button.
		 if (alvo == 2 || alvo == 5) { ((SpriteRenderer)Goleiro.GetComponent(typeof(SpriteRenderer))).flipX = true; TargetaGoleiro.x = TargetaGoleiro.x - 1; Goleiro.Play("pulaDiag"); }
 		if (alvo == 3) {
 			TargetaGoleiro.x = TargetaGoleiro.x + 1;
 			Goleiro.Play("pulaDiag");
 		}
		
		chutou = true;
 		sndChute.Play();
 		yield return new WaitForSeconds(0.2f);
 		if (!Pega) Goleiro.Play("cai", 0);
 		else {
 				// On a save the ball is hidden and a catch animation chosen by target plays
 				// instead.
 				Bola.SetActive(false);
			 if (alvo == 0 || alvo == 2 || alvo == 5 || alvo == 3) { Goleiro.Play("pegaDiagonal", 0); cai = true; }
			 if (alvo == 4) Goleiro.Play("pegaCentroBaixo");
 			}
 		sndNo.Play();
 		yield return new WaitForSeconds(3);
		StartQuit();
		
 	}
	public virtual IEnumerator naoPega(int alvo)
     {
		 for (int i = 0; i < botoes.Length; i++) botoes[i].gameObject.SetActive(false);
		yield return new WaitForSeconds(2);
 	     Targeta.x = botoes[alvo].transform.position.x;
 	     Targeta.y = botoes[alvo].transform.position.y;
 		Jogador.Play("ChuteBaixo", 0);
 		yield return new WaitForSeconds(0.2f);
 		// On a goal the keeper dives away from the shot. Targets 0, 1, 3 and 4 send him, mirrored,
 		// 1 unit left of button 2; targets 2 and 5 send him 1 unit right of button 0.
 		if (alvo == 0 || alvo == 1 || alvo == 3 || alvo == 4) {
 			TargetaGoleiro.x = botoes[2].transform.position.x;
 	    	TargetaGoleiro.y = botoes[3].transform.position.y;
			((SpriteRenderer)Goleiro.GetComponent(typeof(SpriteRenderer))).flipX = true;
 			TargetaGoleiro.x = TargetaGoleiro.x - 1;
 			Goleiro.Play("pulaDiag");
 		}
 		else {
 			TargetaGoleiro.x = botoes[0].transform.position.x;
 	    	TargetaGoleiro.y = botoes[3].transform.position.y;
 			TargetaGoleiro.x = TargetaGoleiro.x + 1;
 			Goleiro.Play("pulaDiag");
 		}
		chutou = true;
 		sndChute.Play();
 		yield return new WaitForSeconds(0.2f);
 		sndGol.Play();
 		Goleiro.Play("cai", 0);
 		cai = true;
 		yield return new WaitForSeconds(0.4f);
        // Example: a Bonus of 400 shows as $400.00.
        txtPremio.text = string.Format("{0:$#,##0.00}", Bonus);
        Bola.SetActive(false);
 		yield return new WaitForSeconds(3);
		StartQuit();
		
 	}
	// Use this for initialization
	public virtual void Start()
	{
	     AudioListener.volume = VariaveisBingo.volume;
		SystemLanguage lang = Application.systemLanguage;
 	    // Portuguese, English and Spanish map to 0, 1 and 2; any other language falls back to 1,
 	    // the English value.
 	    if (lang == SystemLanguage.Portuguese) langID = 0;
 	    else if (lang == SystemLanguage.English) langID = 1;
 	    else if (lang == SystemLanguage.Spanish) langID = 2;
 	    else langID = 1;
 	    Traduz(langID);
 		// Replays the keeper idle animation every 5 seconds until the kick, after which playIdle
 		// cancels itself.
 		InvokeRepeating("playIdle", 0, 5.0f);
		
	}		
	public virtual void playIdle()
	{
		if (!chutou)
		{
			Goleiro.Rebind(); Goleiro.Play("GoleiroIdle", 0);
		}
		else CancelInvoke("playIdle");
	}
	// Update is called once per frame
	public virtual void Update()
	{
		if (chutou)
		{
			// Speeds are units per second, scaled by frame time. In this block the keeper keeps
			// its own y, so it only slides sideways.
			float step = speed * Time.deltaTime;
			float steg = speedg * Time.deltaTime;
			Bola.transform.position = Vector2.MoveTowards(Bola.transform.position, new Vector2(Targeta.x, Targeta.y), step);
			if (!isCentro) Goleiro.transform.position = Vector2.MoveTowards(Goleiro.transform.position, new Vector2(TargetaGoleiro.x, Goleiro.transform.position.y), steg);
		}
		if (cai && !isCentro)
		{
			float steg = speedg * Time.deltaTime;
			// Once cai is set the keeper also drops toward TargetaGoleiro.y, the height of button
			// 3.
			Goleiro.transform.position = Vector2.MoveTowards(Goleiro.transform.position, new Vector2(TargetaGoleiro.x, TargetaGoleiro.y), steg);
		}
	}
}
