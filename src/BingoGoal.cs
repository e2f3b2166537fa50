using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;//do timer
/// <summary>
/// Classe de controle dos jogos
/// </summary>
/// <remarks>
/// Esta classe controla os processos de jogo e metodos genericos a todos os Bingos</remarks>
[System.Serializable]
public class BingoGoal : MonoBehaviour
{
	public Button btMenu;
	public Text	  capSaldo;
	public Text	  capGanhos;
	public Text  capAcumulado;
	public Text capTrocar;
	public Text	  capCartela;
	public Text	  capAposta;
	public Text	  capApostaTotal;
	public Text	  capAuto;
	public Text   capJogar;
	public Text  capSim;
	public Text	  capNao;
	public Text	  capComprar;
	public Text	  capPrecExtra;
	public Text	  capMenuSom;
	public Text	  capMenuRegras;
	private int   langID=1;
	public Text   txtSemCredito; //Texto do aviso de falta de credito
	public GameObject pnCredito; //Painel do aviso de falta de credito
	//Carrega os arquivos de som na variaveis sndCardOff, sndCardOn
	public AudioSource sndCardOff; //Som de abrir uma cartela
	public AudioSource sndCardOn; //Som de fechar cartela
	private bool  isExtra = false; //evita aviso de falta de saldo quando esta comprando extra
	public GameObject[] paths; //animacao caminho da bola em json
	private float[] pathsy; //guarda a posicao da altura original dos numeros para bolas da cartela
	public Text   txtGanho; //texto do ganho da jogada
	public Text   txtExtraPrice; //texto do preco do extra
	public Text   txtCredito; //texto do saldo
	public Animator sldTurbo; //menu de turbo
	public Animator sldMute; //menu de som on ou off
	public bool temBonus; //bonus started flag		
	public bool trocouNumeros = false; //evita que a cartela mude antes do click.
	public GameObject pnMenu; //menu do painel
	public Text	  txtAuto; //Texto do automatico F5 ou Alt
	private bool  modoAuto = false; //aknowledge auto mode
	public Text	  txtAcumulado; //texto do jackpot
	private string[] strAcumulado = { "", "APOSTA MINIMA: 1", "ABRIR TODAS AS CARTELAS" }; //jackpot fixo e dinamico
	public Text	  txtInf; //texto de informacao ao jogador
	public Text	  txtApostaTotal; //aposta total multiplicada
	//Carrega os audios para as variaveis sndExtraMatch, sndExtaNoMatch
	public AudioSource sndExtraMatch; //some de match no extra
	public AudioSource sndExtraNoMatch; //som de nada de extra
	public Text	  txtAposta; //aposta simples nao multiplicada
	public Text   txtCartelas; //numero de cartelas
	public GameObject pnExtra; //painel de venda do extra
	public GameObject pnExtra2; //painel de venda do extra parte 2
	public Button btNao; //Botao de recusa do extra
	public Button btSim; //Botao de aceite do extra
	public Button btBuy; //Botao de compra do extra
	public GameObject[] abreFecha; //animacao de cartela aberta e fechada
	public Button[] botoes; //botoes da interface principal
	public Animator jogador; //animacao de compra do extra
	public Text[] txtPremios; //precos de cada jogo
	public GameObject bandeira; //bandeira no fim dos numeros
	public GameObject chute1; //animacao de chute da tampinha
	public GameObject chute2; //animacao de chute da tampinha
	public GameObject chute1pos; //posicoes base para replay das tampinhas
	public GameObject chute2pos; //posicoes base para replay das tampinhas
	//Carrega o som da animacao de subida de bandeira
	public AudioSource sndBandeira; //som da bandeira
	//Carrega o som do chute da tampinha durante o extra
	public AudioSource sndChute; //som do chute da tampinha
	private float chute1pos_y; //guarda o valor da posicao da tampinha
	private float chute2pos_y; 
	private bool  direita = false; //efeito de tampinhas jogadas a direita ou esquerda no extra
	private bool[] Aberta = { true, true, true, true }; //registra se esta cartela esta aberta
	private bool[] pagouBonus = new bool[4]; //se ja foi pago bonus
	private float GanhoB = 0.0f;
	private float Ganho = 0.0f;
	private float ValorBonus = 0.0f;
	private bool mute = false; //som ligado / desligado
	private bool  inB = true; //inBonus estava dando conflito com a classe VariaveisBingo, precisa ser "true" para controlar inicio.
	private bool inTab; //controla se estamos na tabela
	public Transform chutePos; //Posicao do chute
	public Transform fim1; //animacao da bandeira na cartela 1
	public Transform fim2; //animacao da bandeira na cartela 2
	public Transform fim3; //animacao da bandeira na cartela 3
	private bool turbo = false; //velocidade das bolas rapida
	private Transform extraPos; //poisicao inicial da bola Extra do extra
	private float[] premios = { 0.1f,0.2f,0.5f,4f,5f,10f,50f,75f,150f }; //tabela de apostas simples (cartelas) sempre 0,05 do maior ao menor
	private float[] apostamult = { 1f,2.5f,5f,10f,20f,50f,100f }; //multiplicador para aumentar ou diminuir a aposta.
	public GameObject bola1; //ball prefabe 1 ate 14
	public GameObject bola2; //ball prefabe 15 ate 29
	public GameObject bolaExtra1; //ball do extra
	public Transform stpos; //position z=-2 to show the ball above path
	private GameObject clone; //the ball clone
	private int sorteadas = 0; //qtd de bolas sorteadas no jogo
	private int curBall; //bola atual
	private int speed = 2; //velocidade de subida livre no path andaimes
	private int ballSpeed = 5; //bola do path velocidade
	private int extraIndex; //indice do extra
	private int aposta = 3; //indice da aposta da tabela de apostas.
	private float mult; //multiplicador
	private int[] bolas = new int[60]; //array de bolas reordenado
	private int[] numeros = new int[90]; //tabela original
	private int[] num = new int[60]; //tabela original que eh copiada
	private bool cart1a = true; //sabe se a cartela 1 esta aberta ou fechada
	private bool cart2a = true; //sabe se a cartela 2 esta aberta ou fechada
	private bool cart3a = true; //sabe se a cartela 3 esta aberta ou fechada
	private bool cart4a = true; //sabe se a cartela 4 esta aberta ou fechada
	private bool podeJogar = true;
	private bool temExtra = false;
	private bool temPremio = false;
	private bool podeResetar = false;
	private bool limpo = true;
	private float fimx1; //guarda as posicoes de animacao do fim dos numeros
	private float fimx2; 
	private float fimx3; 
	private float fimx4; 
	private float fimx5; 
	private bool clonando=false; //some keyboard stuff
	/// <summary>
	/// controle de creditos do jogador//controla os creditos do jogador
	/// </summary>
	private float Creditos = 0.0f;
	private float totalGanho = 0.0f;
	private float totalAposta = 0.0f;
	private float percentual= 0.0f;
	private float ExtraPrice = 0.25f;
	private float ApostaTotal = 4f;
	private int CartelaBonus;
	private float valorEmprestado = 0.0f; //emprestimo do jogador quando nao tem saldo
	public GameObject Cartela1; //prefab da cartela 1 
	public GameObject Cartela2; //prefab da cartela 2
	public GameObject Cartela3; //prefab da cartela 3
	public GameObject Cartela4; //prefab da cartela 4
	public CartelaBG Cartela1_s; // controle da cartela 1
	public CartelaBG Cartela2_s; // controle da cartela 2
	public CartelaBG Cartela3_s; // controle da cartela 3
	public CartelaBG Cartela4_s; // controle da cartela 4
	public float ganhoPrevOld = 0.0f; //guarda o ganho previo para evitar repeticoes
	private int IndexAcumulado=0; //controla quando esta no jackpot estimado e jackpot acumulado
	private double Jackpot = 30000.0f; //jackpot acumulado
	private float[] JackMult = { 30f,35f,75f,100f }; //multiplicadores estimados
	private int cancelClicks = 0; // avoid multi clicks and multi pays
	private int CartCnt = 3;//pagina contendo 3 carteladas visiveis ou ocultas
	private bool alterando = false; //anti multi click
	private bool desligado = false; //desliga os botoes de clique quando esta em outras cenas.
	public int tlang = 0;

	public virtual void trad (int lang) {
		//tradutor dos dados
		capSaldo.text = Tradutor.saldo(lang);
		capGanhos.text = Tradutor.ganho(lang);
		capAcumulado.text = Tradutor.acumulado(lang);
		capTrocar.text = Tradutor.trocar(lang);
		capCartela.text = Tradutor.cartela(lang);
		capAposta.text = Tradutor.aposta(lang);
		capApostaTotal.text = Tradutor.apostatotal(lang);
		capJogar.text = Tradutor.jogar(lang);
		capSim.text = Tradutor.sim(lang);
		capNao.text = Tradutor.nao(lang);
		capComprar.text = Tradutor.comprarextra(lang);
		txtSemCredito.text = Tradutor.semcredito(lang);
		txtInf.text = Tradutor.facaaposta(lang);
		capPrecExtra.text = Tradutor.precoextra(lang);
		capMenuSom.text = Tradutor.menu_som(lang);
		capMenuRegras.text = Tradutor.menu_regras(lang);
	}
	
	/// <summary>
	/// Auto mode starts a 2-second repeating jogaAuto, beginning 2 seconds after the toggle; it is
	/// ignored during the bonus.
	/// </summary>
	public virtual void togleAuto() {
		if (inB) return;
		if (!modoAuto) { //caso entre em automatico
			modoAuto = true;
			txtAuto.text = "AUTO " + Tradutor.auto(langID);
			InvokeRepeating("jogaAuto",2.0f,2.0f);
		} else //quando clicar e sair do modo automatico
		{
			CancelInvoke("jogaAuto");
			modoAuto = false;
			txtAuto.text = "AUTO";
		}
	}
	/// <summary>
	/// Auto tick every 2 seconds. It plays when credit covers the bet and nothing is owed, pays out
	/// once the 30 balls are in, and stops itself when credit runs out with no win pending.
	/// </summary>
	public virtual void jogaAuto() {
		if (Creditos >= ApostaTotal || Ganho != 0) {
			print("joga");
			if (!temExtra && !inPause() && Ganho == 0) joga();
			else if (!temExtra && !inPause() && Ganho > 0 && curBall >= 30) {
				print("tem q pagar e continuar");
				StartCoroutine(Paga());
			}
		}
		else 
		{
			CancelInvoke("jogaAuto");
			modoAuto = false;
			txtAuto.text = "AUTO";
		}
	}
	private void pagaAuto() {
		print("PagaAuto");
		StartCoroutine(Paga());
	}
	/// <summary>
	/// Called every second. It steps through the three banner slots in turn, and an empty slot
	/// keeps the previous text on screen.
	/// </summary>
	private void Acumulado() {
		if (strAcumulado[IndexAcumulado].Length>0) {
			txtAcumulado.text = strAcumulado[IndexAcumulado];
			if (IndexAcumulado==0)
				txtAcumulado.color = new Color32(255,184,57,255);
			else
				txtAcumulado.color = Color.white;
		}
		if (IndexAcumulado<2) IndexAcumulado++; else IndexAcumulado=0;
	}
	/// <summary>
	/// Shuffles the given values.
	/// </summary>
	/// <param name="valores">The ball numbers.</param>
	public virtual void shuffle(int[] valores) {
		for (int i = 0; i < valores.Length; i++)
		{
			int tmp = valores[i];
			int r = Random.Range(i, valores.Length);
			valores[i] = valores[r];
			valores[r] = tmp;
		}		
	}
	/// <summary>
	/// Shuffles the first tamanho values.
	/// </summary>
	/// <param name="valores">The ball numbers.</param>
	/// <param name="tamanho">How many of them.</param>
	public virtual void shuffleLimit(int[] valores,int tamanho) {
		for (int i = 0; i < tamanho; i++)
		{
			int tmp = valores[i];
			int r = Random.Range(i, tamanho);
			valores[i] = valores[r];
			valores[r] = tmp;
		}		
	}
	/// <summary>
	/// Cycles the speed level 1 to 2, 2 to 3 and 3 to 1, with ball speed 5, 9 and 1 respectively.
	/// </summary>
	public virtual void setSpeed() {
		if (speed == 1) {
			speed = 2;
			ballSpeed = 5;
		}
		else
		if (speed ==2) {
			speed = 3;
			ballSpeed = 9;
		}
		else {
			speed = 1;
			ballSpeed=1;
		}	
	}
	/// <summary>
	/// True when any open card is paused; closed cards are ignored.
	/// </summary>
	private bool inPause() {
		return
			(Aberta[0] && Cartela1_s.inPause())  ||
			(Aberta[1] && Cartela2_s.inPause())  ||
			(Aberta[2] && Cartela3_s.inPause())  ||
			(Aberta[3] && Cartela4_s.inPause());
	}
	/// <summary>
	/// Sorteio de bolas. A rotina de sorteio eh geral para todos
	/// os bingos, (bolas de 1..60) apenas dispensa alteracoes.
	/// Aqui eh o processo do BINGO COM BOLAS (emula BALLS SHIP)
	/// </summary>
	public virtual IEnumerator sortea() {
		if (curBall>0) yield break;
		// A change of bet or cards sets trocouNumeros, so the rigging is recomputed for the new
		// open cards before drawing.
		if (trocouNumeros) mathBingo();
		podeJogar = false;
		temExtra = false;
		StartCoroutine(desativaBotoes(false));
		podeResetar = false;
		curBall = 0;
		while (curBall < 30) 
		{
			doClone();
			// Ganho is zeroed before checking so that AtualizaGanho below rebuilds it from the
			// cards after each ball.
			Ganho = 0;
			if (Aberta[0]) Cartela1_s.check(bolas[curBall]);
			if (Aberta[1]) Cartela2_s.check(bolas[curBall]);
			if (Aberta[2]) Cartela3_s.check(bolas[curBall]);
			if (Aberta[3]) Cartela4_s.check(bolas[curBall]);
			// Last regular ball: card jackpot values are zeroed and the extra offer opens if any
			// open card qualifies.
			if (curBall == 29) {
				if (Aberta[0]) Cartela1_s.acumulado = 0;
				if (Aberta[1]) Cartela2_s.acumulado = 0;
				if (Aberta[2]) Cartela3_s.acumulado = 0;
				if (Aberta[3]) Cartela4_s.acumulado = 0;
				if ((Aberta[0] && Cartela1_s.temExtra) || (Aberta[1] && Cartela2_s.temExtra) || (Aberta[2] && Cartela3_s.temExtra)  || (Aberta[3] && Cartela4_s.temExtra)) {
					temExtra = true;
					preparaExtra();
				}
				yield return new WaitForSeconds (.3f);
			}
			AtualizaGanho();
			if (turbo) yield return new WaitForSeconds(.1f);
			else yield return new WaitForSeconds(.2f);
			while (inPause()) yield return null;
			curBall++;	
		}
		// Waits for the last ball animation to finish before any bonus scene is loaded.
		if (clone) {
			var myClone = clone.GetComponent("myPathShowBall") as myPathShowBall;
			while (!myClone.terminou) yield return null;
		}
		// Each card can trigger the bonus once per game; pagouBonus is cleared only by reset.
		// Each bonus scene is over before the next card's is loaded.
		if (Aberta[0] && Cartela1_s.FezBonus && !pagouBonus[0]) {
			yield return new WaitForSeconds(2);
			pagouBonus[0]=true;
			showBonus();
			while (inB) yield return null;
		}
		if (Aberta[1] && Cartela2_s.FezBonus && !pagouBonus[1]) {
			yield return new WaitForSeconds(2);
			pagouBonus[1]=true;
			showBonus();
			while (inB) yield return null;
		}
		if (Aberta[2] && Cartela3_s.FezBonus && !pagouBonus[2]) {
			yield return new WaitForSeconds(2);
			pagouBonus[2]=true;
			showBonus();
			while (inB) yield return null;
		}
		if (Aberta[3] && Cartela4_s.FezBonus && !pagouBonus[3]) {
			yield return new WaitForSeconds(2);
			pagouBonus[3]=true;
			showBonus();
			while (inB) yield return null;
		}
		if (turbo && modoAuto) yield return new WaitForSeconds(3);
		// Buttons come back only when no extra offer is pending; otherwise the extra flow
		// re-enables them.
		if (curBall>=30) {
			podeResetar = true;
			if (!temExtra) StartCoroutine(desativaBotoes(true));
		}
	}
	/// <summary>
	/// Any non-zero p raises the bet index, and zero lowers it. The index stays within 0..6 of
	/// apostamult.
	/// </summary>
	public virtual void setAposta(int p) {
		if (inB) return;
		if (p != 0) 
		{
			if (aposta<6)  aposta++;
		} else 
		{
			if (aposta>0) aposta--; 
		}
		mult = apostamult[aposta];
		atualizaAposta();
	}
	public virtual void atualizaAposta() {
		trocouNumeros = true;
		Cartela1_s.setAposta(aposta);
		Cartela2_s.setAposta(aposta);
		Cartela3_s.setAposta(aposta);
		Cartela4_s.setAposta(aposta);
		for (int i = 0; i < txtPremios.Length; i++) {
			var aponta = premios[i] * apostamult[aposta];
			txtPremios[i].text = string.Format("{0:#,##0.00}",aponta);
		}
		// Per-card bet is premios[0] times the multiplier. At the default index 3 this is 0.1 * 10
		// = 1, and with four open cards ApostaTotal is 4.
		VariaveisBingo.Aposta = premios[0] * apostamult[aposta];
		// txtPremios[0] is already formatted text, so the format string passes it through.
		txtAposta.text = string.Format("{0:#,##0.00}",txtPremios[0].text);
		ApostaTotal = (premios[0] * apostamult[aposta]) * (CartCnt+1);
		txtApostaTotal.text = string.Format("{0:$ #,##0.00}",(premios[0] * apostamult[aposta])*(CartCnt+1));
		// The jackpot estimate is shown and armed on the cards only for bet indices 3..6. Example:
		// Jackpot 30000 / 100 * 30 = 9000 at index 3.
		if (aposta == 3) {
			strAcumulado[0] = string.Format("{0:$ #,##0.00}", (Jackpot/100) * (JackMult[0]));
			Cartela1_s.acumulado = (float) ((Jackpot/100) * (JackMult[0]));
			Cartela2_s.acumulado = (float) ((Jackpot/100) * (JackMult[0]));
			Cartela3_s.acumulado = (float) ((Jackpot/100) * (JackMult[0]));
			Cartela4_s.acumulado = (float) ((Jackpot/100) * (JackMult[0]));
		}
		if (aposta == 4) {
			strAcumulado[0] = string.Format("{0:$ #,##0.00}", (Jackpot/100) * (JackMult[1]));
			Cartela1_s.acumulado = (float) ((Jackpot/100) * (JackMult[1]));
			Cartela2_s.acumulado = (float) ((Jackpot/100) * (JackMult[1]));
			Cartela3_s.acumulado = (float) ((Jackpot/100) * (JackMult[1]));
			Cartela4_s.acumulado = (float) ((Jackpot/100) * (JackMult[1]));
		}
		if (aposta == 5) {
			strAcumulado[0] = string.Format("{0:$ #,##0.00}", (Jackpot/100) * (JackMult[2]));
			Cartela1_s.acumulado = (float) ((Jackpot/100) * (JackMult[2]));
			Cartela2_s.acumulado = (float) ((Jackpot/100) * (JackMult[2]));
			Cartela3_s.acumulado = (float) ((Jackpot/100) * (JackMult[2]));
			Cartela4_s.acumulado = (float) ((Jackpot/100) * (JackMult[2]));
		}
		if (aposta == 6) {
			strAcumulado[0] = string.Format("{0:$ #,##0.00}", (Jackpot/100) * (JackMult[3]));
			Cartela1_s.acumulado = (float) ((Jackpot/100) * (JackMult[3]));
			Cartela2_s.acumulado = (float) ((Jackpot/100) * (JackMult[3]));
			Cartela3_s.acumulado = (float) ((Jackpot/100) * (JackMult[3]));
			Cartela4_s.acumulado = (float) ((Jackpot/100) * (JackMult[3]));
		}
		// Below index 3 the cards carry no jackpot and the rotating banner shows the minimum-bet
		// notice instead.
		if (aposta < 3) {
			strAcumulado[1] = Tradutor.apostaminima(langID);
			Cartela1_s.acumulado = 0;
			Cartela2_s.acumulado = 0;
			Cartela3_s.acumulado = 0;
			Cartela4_s.acumulado = 0;
		} else
			strAcumulado[1] = "";
		// CartCnt counts open cards minus one (0..3), so values below 3 mean at least one card is
		// closed.
		if (CartCnt < 3) strAcumulado[2]=Tradutor.abrirtodas(langID); else strAcumulado[2]="";
		Acumulado();
		if (pnCredito.activeSelf)
		semCreditos();
	}
	/// <summary>
	/// Changes one button per frame, so callers that start this should not expect the buttons to be
	/// updated at once.
	/// </summary>
	public virtual IEnumerator desativaBotoes(bool ativa) {
		var bts=0;
		while (bts <  botoes.Length) {
			botoes[bts].interactable=ativa;
			yield return null;
			bts++;
		}
		// In auto mode, button 1 stays usable after disabling so auto play can still be stopped,
		// and button 0 stays off.
		if (modoAuto && !ativa) {	//se esta em automatico, desativa eles depois do sorteio.
			print("Jogo Automatico");
			botoes[1].interactable=true;
			botoes[0].interactable=false;
		}
	}
	public virtual void fechaCompra() {
		if (temBonus) return;
		StartCoroutine(CancelaCompra());
	}
	/// <summary>
	/// Declining the extra ends the game. Without a win and outside auto mode, the table resets;
	/// with a win, the prize is paid. In auto mode, the auto tick handles payment.
	/// </summary>
	private IEnumerator CancelaCompra() {
		if (temBonus) yield break;
		pnMenu.SetActive(false);
		pnExtra.SetActive(false);
		pnExtra2.SetActive(false);
		txtInf.text = Tradutor.facaaposta(langID);
		temExtra=false;
		yield return new WaitForSeconds(1f);
		StartCoroutine(desativaBotoes(true));
		if (pnCredito.activeSelf)
		semCreditos();
		if (Ganho==0 && !modoAuto) reset();
		else if (Ganho>0 && !modoAuto) StartCoroutine(Paga());
	}
	/// <summary>
	/// Opens the extra offer. The price is the sum of each open card's extraPrice, with a floor of
	/// 0.01.
	/// </summary>
	public virtual void preparaExtra() {
		direita = false;
		sndBandeira.Play();
		pnExtra.SetActive(true);
		pnExtra2.SetActive(true);
		btSim.interactable = true;
		btNao.interactable = true;
		ExtraPrice = 0;
		if (Aberta[0]) ExtraPrice = ExtraPrice + (float) Cartela1_s.extraPrice();
		if (Aberta[1]) ExtraPrice = ExtraPrice + (float) Cartela2_s.extraPrice();
		if (Aberta[2]) ExtraPrice = ExtraPrice + (float) Cartela3_s.extraPrice();
		if (Aberta[3]) ExtraPrice = ExtraPrice + (float) Cartela4_s.extraPrice();
		if (ExtraPrice < 0.01f) ExtraPrice = 0.01f;
		txtExtraPrice.text = string.Format("{0:$ #,##0.00}",ExtraPrice);
		StartCoroutine(desativaBotoes(false));
		bandeira.SetActive(true);
	}
	//Controle interno de botoes no extra
	public virtual void MonitoraBotoes() {
		if (temExtra && pnExtra.activeSelf) {
			if (!btSim.IsInteractable()) btSim.interactable=true;
			if (!btNao.IsInteractable()) btNao.interactable=true;		
		}
	}
	public virtual void showTabela() {
		if (inB) return; //bonus running
		if (SceneManager.sceneCount>2) return; //if is in table table scene
		togleMenu(); //fecha o menu se estiver aberto
		SceneManager.LoadSceneAsync("tabela",LoadSceneMode.Additive);
	}
	public virtual void chuta() {
		if (temBonus) return;
		pnMenu.SetActive(false);
		StartCoroutine(doChute());
	}
	//Simula animacao de compra do extra
	public virtual IEnumerator doChute() {
		Creditos = PlayerPrefs.GetFloat("creditos",0);
		if (Creditos >= ExtraPrice && extraIndex<12) { 
			Creditos = Creditos - ExtraPrice;
			setTotalAposta(ExtraPrice);
			setCredito();
			txtCredito.text = string.Format("{0:$ #,##0.00}",Creditos);
		} else 
		if (extraIndex<12)
		{
			isExtra=true;
			semCreditos();
			print("Pegar emprestimo");
			yield break;
		}		
		if (extraIndex<12) {
			btSim.interactable=false; //no click duplo
			btNao.interactable=false; //no click duplo		
			StartCoroutine(desativaBotoes(false));
			jogador.Play("chute0",0);
			yield return new WaitForSeconds(.3f);
			sndChute.Play();
			if (direita) {
				clone = (GameObject) Instantiate(chute2,chutePos.position,chutePos.rotation);
				direita=false;
			} else {
				clone = (GameObject) Instantiate(chute1,chutePos.position,chutePos.rotation);
				direita=true;
			}
			
			clone.tag = "clone";
			var cs = clone.GetComponent("chutabola") as chutabola;
			// The first four extras fly a little faster.
			if (extraIndex<4)
			cs.speed=8; else cs.speed=7;
			cs.terminou = false;
			// Template caps are hidden while the clone flies so only one cap is visible.
			chute1.SetActive(false);
			chute2.SetActive(false);
			while (!cs.terminou) yield return null;
			extraPos = clone.transform;
			DestroyObject(clone,.4f);
			chute1.SetActive(true);
			chute2.SetActive(true);
			StartCoroutine(doExtra());
			yield return new WaitForSeconds(1f);
			btSim.interactable=true;
			btNao.interactable=true;
		}
		else
		{
			btSim.interactable=false; //no click duplo
			btNao.interactable=false; //no click duplo
			fechaCompra();
		}
	}
	//Toda rotina da animacao do extra
	public virtual IEnumerator doExtra() {
		if (extraIndex<12) {
			clone = (GameObject) Instantiate(bolaExtra1,extraPos.position,extraPos.rotation);
			clone.tag = "clone";
			var cs = clone.GetComponent("myPathShowBall") as myPathShowBall;
			cs.speed = 30;
			cs.setCor(bolas[curBall]);
			cs.terminou = true;
			yield return new WaitForSeconds(.3f);
			// Price is recomputed after checking, because each card's extra price depends on its
			// state after this ball.
			ExtraPrice = 0;
			if (Aberta[0]) Cartela1_s.check(bolas[curBall]);
			if (Aberta[1]) Cartela2_s.check(bolas[curBall]);
			if (Aberta[2]) Cartela3_s.check(bolas[curBall]);
			if (Aberta[3]) Cartela4_s.check(bolas[curBall]);
			//aqui sons de match
			if ((Aberta[0] && Cartela1_s.e_match())  || (Aberta[1] && Cartela2_s.e_match())  || (Aberta[2] && Cartela3_s.e_match())  || (Aberta[3] && Cartela4_s.e_match())  ) {
				sndExtraMatch.Play();
			} else
				sndExtraNoMatch.Play();
			//fim do som
			if (Aberta[0] && Cartela1_s.FezBonus && !pagouBonus[0]) {
				yield return new WaitForSeconds(2);
				pagouBonus[0]=true;
				showBonus();
			}
			if (Aberta[1] && Cartela2_s.FezBonus && !pagouBonus[1]) {
				yield return new WaitForSeconds(2);
				pagouBonus[1]=true;
				showBonus();
			}
			if (Aberta[2] && Cartela3_s.FezBonus && !pagouBonus[2]) {
				yield return new WaitForSeconds(2);
				pagouBonus[2]=true;
				showBonus();
			}
			if (Aberta[3] && Cartela4_s.FezBonus && !pagouBonus[3]) {
				yield return new WaitForSeconds(2);
				pagouBonus[3]=true;
				showBonus();
			}
			Ganho = 0;
			if (Aberta[0]) Ganho = Ganho + Cartela1_s.getPremio(); //atualiza o ganho
			if (Aberta[1]) Ganho = Ganho + Cartela2_s.getPremio(); //atualiza o ganho
			if (Aberta[2]) Ganho = Ganho + Cartela3_s.getPremio(); //atualiza o ganho
			if (Aberta[3]) Ganho = Ganho + Cartela4_s.getPremio(); //atualiza o ganho
			txtGanho.text = string.Format("{0:$ #,##0.00}",Ganho);
			yield return new WaitForSeconds(.3f);
			if (Aberta[0]) ExtraPrice = ExtraPrice + (float) Cartela1_s.extraPrice(); //prepara o preco do extra
			if (Aberta[1]) ExtraPrice = ExtraPrice + (float) Cartela2_s.extraPrice(); //prepara o preco do extra
			if (Aberta[2]) ExtraPrice = ExtraPrice + (float) Cartela3_s.extraPrice(); //prepara o preco do extra
			if (Aberta[3]) ExtraPrice = ExtraPrice + (float) Cartela4_s.extraPrice(); //prepara o preco do extra
			if (ExtraPrice < 0.01f) ExtraPrice = 0.01f;
			txtExtraPrice.text = string.Format("{0:$ #,##0.00}",ExtraPrice);
			curBall = curBall +1;
			extraIndex++;
		} 
		// After the twelfth extra, the offer closes on its own once any pause or bonus scene is
		// over.
		if (extraIndex >= 12) {
			btSim.interactable = false;//no click duplo
			btNao.interactable = false; //no click duplo
			while(inPause() || inB) yield return null;
			yield return new WaitForSeconds(1.5f);
			fechaCompra();
		}
	}
	//cria clone da bola a ser jogada
	public virtual void doClone() {
		if (curBall<15)
			clone = (GameObject) Instantiate(bola1,stpos.position,stpos.rotation);
		else if (curBall<30)
			clone = (GameObject) Instantiate(bola2,stpos.position,stpos.rotation);
		clone.tag = "clone";
		var cs = clone.GetComponent("myPathShowBall") as myPathShowBall;
		if (turbo)
		cs.speed = 45; else
		cs.speed = 7; //repeat bola segue o path repeat
		cs.setCor(bolas[curBall]); //repetepinta a bola colorida de acordo com o valor que ela teria na posicao.
		cs.terminou = false; //start ball
	}
	/// <summary>
	/// Clears the table, then plays automatically after 3 seconds only if the state still allows a
	/// fresh paid game.
	/// </summary>
	public virtual IEnumerator ResetaJoga() {
			reset();
			StartCoroutine(desativaBotoes(false));
			yield return new WaitForSeconds(3f);
			if (podeJogar && limpo && curBall==0 && !(Creditos < ApostaTotal) && (Ganho==0)) joga();
	}
	/// <summary>
	/// True only while the regular draw is between ball 1 and ball 29.
	/// </summary>
	private bool sorteando() {
		return curBall>0 && curBall<30;
	}
	private void permiteClicks() {
		cancelClicks = 0;
	}
	/// <summary>
	/// Starts a paid game, or settles the previous one. cancelClicks blocks repeat calls for 3
	/// seconds through the permiteClicks timer.
	/// </summary>
	public virtual void joga() {
		if (inB || cancelClicks==1 || inPause() || sorteando()) return; //tentativa de clicks multiplos.
		Invoke("permiteClicks",3f);
		cancelClicks=1;
		pnMenu.SetActive(false);
		// Credits are re-read from PlayerPrefs because other scenes and the top-up flow write them
		// there.
		Creditos = PlayerPrefs.GetFloat("creditos",0); //confere creditos
		if (!(Creditos >= ApostaTotal) && (Ganho==0)) { //se insuficiente
			semCreditos();
			return;
		} 
		if (podeJogar && limpo && curBall==0 && !(Creditos < ApostaTotal) && (Ganho==0)) {
			// Jackpot grows before the bet is charged; setJackpot also refreshes the displayed
			// bet.
			setJackpot();
			Creditos = PlayerPrefs.GetFloat("creditos",0); //3 verificacoes para ver ser o dinheiro por acaso sumiu.
			Creditos = Creditos - ApostaTotal; //diminui o valor da aposta atraves da variavel local
			setTotalAposta(ApostaTotal); //guarda para calculo de porcentagem
			setCredito(); //seta credito atualizado na variavel global
			txtCredito.text = string.Format("{0:$ #,##0.00}",Creditos); //atualiza a tela
			podeResetar = false;
			limpo = false;
			podeJogar = false;
			txtInf.text = Tradutor.boasorte(langID);
			StartCoroutine(sortea());
		} else 
		{
			// While an extra offer is open, a play press does nothing; the offer must be accepted
			// or declined first.
			if (temExtra) return;
			if (Ganho>0) {
				StartCoroutine(Paga());
				print("Me paga primeiro por favor: "+Ganho); //n deixa jogar se houver premio a pagar
			} else if (podeResetar && modoAuto) StartCoroutine(ResetaJoga()); //limpa e joga
			else if (podeResetar) {
				print("Veio aqui sem poder vir "+podeResetar);
				StartCoroutine(ResetaJoga()); //limpa e joga
			} else
				semCreditos();
		}
	}
	/// <summary>
	/// Pays Ganho into credits. The loop only animates the count; the stored balance is re-read and
	/// Ganho added once after it, so the loop never changes what is paid.
	/// </summary>
	public virtual IEnumerator Paga() {
		StartCoroutine(desativaBotoes(false));
		float tmpGanho = Ganho; //variavel de controle que diminui 
		// Counting step is Ganho divided by the bet index; for example, 4 at index 3 counts in
		// steps of 1.33.
		float tmpG = Ganho / aposta;	//variavel de controle que aumenta
		float oldCreditos = Creditos; //guarda valor original dos creditos
		while (tmpGanho>0) {
			oldCreditos+=tmpG;
			tmpGanho-=tmpG;
			if (oldCreditos < Creditos + Ganho) txtCredito.text = string.Format("{0:$ #,##0.00}",Creditos); //atualiza a tela caso ele efetua a contagem errado
			yield return new WaitForSeconds(.001f);
		}
		Creditos = PlayerPrefs.GetFloat("creditos",0); //3 verificacoes para ver ser o dinheiro por acaso sumiu.
		Creditos += Ganho; //paga prmeio a variavel local.
		setCredito(); //salva na global
		setTotalGanho(Ganho);
		Ganho = 0; //tira da tabela o ganho para informacoes da getion.
		txtCredito.text = string.Format("{0:$ #,##0.00}",Creditos); //atualiza a tela
		// Reset runs after the payment so the cards and Ganho are cleared only once credits are
		// saved.
		reset();
		if (pnCredito.activeSelf)
			semCreditos();
		StartCoroutine(desativaBotoes(true));
	}	
	/// <summary>
	/// Toggles the no-credit panel. It shows when the bet cannot be paid and nothing is owed, hides
	/// when it is showing and credit is enough, and shows the extra-ball wording when a purchase of
	/// an extra failed. The "buy" pref is 1 while the panel is up.
	/// </summary>
	private void semCreditos() { 
		Creditos = PlayerPrefs.GetFloat("creditos",0);
		if (!(Creditos >= ApostaTotal) && (Ganho==0) && !isExtra) {
			PlayerPrefs.SetInt("buy",1);
			pnCredito.SetActive(true);
			txtSemCredito.text = Tradutor.semcredito(langID);
			botoes[0].interactable=false;
			botoes[1].interactable=false;
			modoAuto = false;
			txtAuto.text = "AUTO";
			for (int i = 2; i < botoes.Length; i++)
				botoes[i].interactable = true;
			Invoke("removepn",5.0f);
		} else 
		if (pnCredito.active && !isExtra)
		{
			PlayerPrefs.SetInt("buy",0);
			pnCredito.SetActive(false);
			botoes[0].interactable=true;
			botoes[1].interactable=true;
		}
		//extra
		else
		if (isExtra && (!pnCredito.active)) {
			PlayerPrefs.SetInt("buy",1);
			pnCredito.SetActive(true);
			txtSemCredito.text = Tradutor.semcreditoextra(langID);
			Invoke("removepn",5.0f);
		}
	}
	/// <summary>
	/// Closes the credit panel after 5 seconds and clears the extra flag. Buttons are restored only
	/// outside the extra flow, which keeps its own buttons.
	/// </summary>
	public virtual void removepn() {
		if (!isExtra)
			StartCoroutine(desativaBotoes(true));
		pnCredito.SetActive(false);
		isExtra = false;
		PlayerPrefs.SetInt("buy",0);
	}
	//reset do jogo (limpa as cartelas e numeros já clonados)
	public virtual void reset() {
		GameObject[] clones = GameObject.FindGameObjectsWithTag("clone");
		// Shuffle runs before mathBingo below, which may reorder bolas again.
		shuffle(bolas); //tenta confundir ao maximo os espertalhoes
		foreach (GameObject x in clones) {
				Destroy(x);
		}
		for (int p=0;p<paths.Length;p++) {
			var newposition = paths[p].transform.position;
			newposition.y = pathsy[p]; //recupera valor original de posicao y
			paths[p].transform.position = newposition;  
		}
		Cartela1_s.Reset();
		Cartela2_s.Reset();
		Cartela3_s.Reset();
		Cartela4_s.Reset();
		//Agora abaixo apenas reposiciona as animacoes de fim de jogo
		trocouNumeros = false;
		var novapos = fim1.position;
		novapos.x = fimx1;	
		fim1.position = novapos;
		novapos = fim2.position;
		novapos.x = fimx2;	
		fim2.position = novapos;
		novapos = fim3.position;
		novapos.x = fimx3;	
		fim3.position = novapos;
		bandeira.SetActive(false); //retira bandeira se existir não precisa esconder em outro momento
		var novo1pos = chute1pos.transform.position;
		novo1pos.y = chute1pos_y; //retira posicao original da tampinha para simular repeticao ate extra (ou fora de hora)
		chute1pos.transform.position = novo1pos;  
		var novo2pos = chute2pos.transform.position;
		novo2pos.y = chute2pos_y;
		chute2pos.transform.position = novo2pos;
		txtInf.text = Tradutor.facaaposta(langID);
		curBall = 0;
		extraIndex = 0;
		limpo = true;
		pagouBonus = new bool[4];
		Ganho=0;
		GanhoB=0;
		ValorBonus=0;
		txtGanho.text = string.Format("{0:$ #,##0.00}",Ganho);
		valorEmprestado=0;
		// mathBingo needs Aberta and the cards already reset, so it must stay after the lines
		// above.
		mathBingo();
		podeJogar = true;
	}
	///So para gente aumentada de cartela
	public virtual void CartelaPlus() {
		if (inB) return;
		if (temExtra) return;
		if (CartCnt < 3)
			if (!Aberta[0]) fechaCartela(0); else 
			if (!Aberta[1]) fechaCartela(1); else 
			if (!Aberta[2]) fechaCartela(2); else
			if (!Aberta[3]) fechaCartela(3);
		atualizaAposta();	
		if (Ganho > 0)
			StartCoroutine(Paga());
		else
			reset();
	}
	/// <summary>
	/// Closes the highest open card first and never closes the last one (CartCnt &gt; 0). A pending
	/// win is paid and the bet is not refreshed in that case.
	/// </summary>
	public virtual void CartelaMinus() {
		if (inB) return;
		if (temExtra) return;
		if (CartCnt > 0) {
			if (Aberta[3]) fechaCartela(3); else 
			if (Aberta[2]) fechaCartela(2); else 
			if (Aberta[1]) fechaCartela(1); else 
			if (Aberta[0]) fechaCartela(0);
		}
		if (Ganho > 0) {
			StartCoroutine(Paga());			
		}
		else
		{
			atualizaAposta();
			reset();
		}
	}
	/// <summary>
	/// Toggles one card. It is blocked during bonus, during the opening animation and over an
	/// additive scene. A pending win is paid instead of toggling.
	/// </summary>
	public virtual void fechaCartela(int cart) {
		if (inB || alterando || SceneManager.sceneCount>2) return;
		if (temExtra) return;
		if (Ganho > 0) {
			StartCoroutine(Paga());
		}
		else
		{
			var animCapa = (Animator) abreFecha[cart].GetComponent("Animator");
			if (Aberta[cart] && CartCnt > 0) {
				abreFecha[cart].SetActive(true); 
				animCapa.Play("fecharc",0);
				sndCardOn.Play();
				Aberta[cart]=false;
				CartCnt--;
			} else 
				if (!Aberta[cart]) {
					// alterando blocks further toggles until removeCapa hides the cover 0.7
					// seconds later.
					alterando = true;
					animCapa.Play("abrecartela",0);
					Aberta[cart]=true;
					CartCnt++;
					sndCardOff.Play();
					StartCoroutine(removeCapa(cart));
			}
			atualizaAposta();
			// Shows the number of open cards, which is CartCnt + 1.
			txtCartelas.text = (CartCnt+1).ToString();
			print("aqui abre de volta");
		}
	}
	public virtual IEnumerator removeCapa(int cart) {
		yield return new WaitForSeconds(.7f);
		abreFecha[cart].SetActive(false); 
		alterando=false;
	}
	public virtual void abreCartela(int cart) {
		if (CartCnt < 3) { //qquer sobreposicao deve ser desfeita antes de abrir tudo
			var animCapa = (Animator) abreFecha[cart].GetComponent("Animator");
			animCapa.SetFloat("speed",-1);
			animCapa.Play("fecharc",0);
		}
		print("aqui abre de volta");
	}
	//registra o valor do credito para salvar quando sair do jogo.
	public virtual void setCredito() {
			PlayerPrefs.SetFloat("creditos",Creditos);
	}
	//menu 
	//start do jogo
	public virtual IEnumerator Start() {
		//recupera o idioma atual
		Creditos = PlayerPrefs.GetFloat("creditos",0);
		totalAposta = PlayerPrefs.GetFloat("totalAposta",1000);
		totalGanho = PlayerPrefs.GetFloat("totalGanho",10);
		UnityEngine.SystemLanguage thisLang = Application.systemLanguage;
		// Any system language other than Portuguese or Spanish falls back to English (1).
		if (thisLang == SystemLanguage.Portuguese) langID = 0; else //0_pt
		if (thisLang == SystemLanguage.English) langID = 1; else //1_en
		if (thisLang == SystemLanguage.Spanish) langID = 2; else //2_sp
		langID=1;
		trad(langID);
		VariaveisBingo.volume = 1f;
		// Forces a 4:3 full-screen resolution based on the current width; 800 wide gives 600 high.
		Screen.SetResolution(Screen.width, Screen.width*600/800, true);
		AudioListener.volume = 0; //silency everything
		//para todos os botões, até carregar toda a cena.
		StartCoroutine(desativaBotoes(false));
		Cartela1_s = (CartelaBG) Cartela1.GetComponent("CartelaBG");
		Cartela2_s = (CartelaBG) Cartela2.GetComponent("CartelaBG");
		Cartela3_s = (CartelaBG) Cartela3.GetComponent("CartelaBG");
		Cartela4_s = (CartelaBG) Cartela4.GetComponent("CartelaBG");
		// Original positions are saved here because reset moves these objects back to them.
		fimx1 = fim1.position.x;
		fimx2 = fim2.position.x;
		fimx3 = fim3.position.x;
		bandeira.SetActive(false);
		pathsy = new float[paths.Length]; //memory to y original posits
		for (var p=0;p<paths.Length;p++) { //salva posicao y original
			pathsy[p] = paths[p].transform.position.y;
		}
		for (int i = 0; i < abreFecha.Length; i++) //controles de animacao de abrir e fechar cartelas
			abreFecha[i].SetActive(false);
		chute1pos_y = chute1pos.transform.position.y;
		chute2pos_y = chute2pos.transform.position.y;
		//algoritmo para setar valores nas cartelas simples, caso de entrar em modo bonus 
		//estes valores passam a ser multiplicados pelo multiplicador atual sorteado e daí multiplicado pelo nº de cartelas ativas
		for (int i = 0; i < txtPremios.Length; i++)
			txtPremios[i].text = ((int) (premios[i] * aposta)).ToString();
		bolas = new int[60]; //Inicia animacoes de bolas
		numeros = new int[90]; //inicia tabela de numeros caso os numeros do tipo de jogo tenha mais de 60
		for (int i = 0; i < 90; i++) numeros[i] = i+1;//para todos os jogos completa de 1 a 90, serah ajustado de acordo com o tipo a ser jogado
		mult = apostamult[aposta];
		StartCoroutine(setNumeros());
		pnExtra.SetActive(false);
		pnExtra2.SetActive(false);
		pnMenu.SetActive(false);
		//inicia animacao do jackpot e emprestimo (este nao existe)
		InvokeRepeating("Acumulado",0f,1.0f);
		txtGanho.text = string.Format("{0:$ #,##0.00}",Ganho);
		txtCredito.text = string.Format("{0:$ #,##0.00}",Creditos);
		// Jackpot must be loaded before atualizaAposta, which shows the estimate from it.
		Jackpot = PlayerPrefs.GetFloat("Jackpot",30000);
		atualizaAposta();
		yield return new WaitForSeconds(1);
		AudioListener.volume = 1f;
		StartCoroutine(desativaBotoes(true));
		}
	//setting Jackpot value
	public virtual void setJackpot() {
		Jackpot += ApostaTotal / 100 * 1;
		PlayerPrefs.SetFloat("Jackpot",(float) Jackpot);
		atualizaAposta();
	}
	public virtual void togleMenu() { //menu lateral
		if (inB) return;
		if (pnMenu.activeSelf)
			pnMenu.SetActive(false);
		else 
			pnMenu.SetActive(true);
		if (pnMenu.activeSelf) {
			if (turbo) sldTurbo.Play("ligado"); else sldTurbo.Play("desligado"); //mostra caso esteja ligado o turbo
			if (!mute) sldMute.Play("ligado"); else sldMute.Play("desligado"); //mostra o som ligado ou desl
		}
	}
	public virtual void togleTurbo () { //para escolher entre bolas duas velocidades diferentes
		if (!turbo) {
			sldTurbo.Play("liga");
			turbo = true;
		}
		else {
			sldTurbo.Play("desliga");
			turbo = false;
		}
	}
	public virtual void togleMute() { //muta tudo menos voz!
		if (mute) {
			sldMute.Play("liga");
			mute = false;
			AudioListener.volume = 1;
			VariaveisBingo.volume = 1f;
		}
		else {
			sldMute.Play("desliga");
			mute = true;
			AudioListener.volume = 0;
			VariaveisBingo.volume = 0;
		}
	}
	public virtual void ShowMenu() {
	}
	/// <summary>
	/// Records which card earned the bonus, with the highest index winning, then polls each second
	/// until the bonus scene has returned a value.
	/// </summary>
	public virtual void pagaBonus() {
		if (pagouBonus[0]) CartelaBonus=0;
		if (pagouBonus[1]) CartelaBonus=1;
		if (pagouBonus[2]) CartelaBonus=2;
		if (pagouBonus[3]) CartelaBonus=3;
		InvokeRepeating("Agendapg",1.0f,1.0f);
	}
	public virtual void AtualizaGanho() { //atualiza o campo ganho global.
		Ganho = 0;
		if (Aberta[0]) Ganho = Ganho + Cartela1_s.getPremio();
		if (Aberta[1]) Ganho = Ganho + Cartela2_s.getPremio();
		if (Aberta[2]) Ganho = Ganho + Cartela3_s.getPremio();
		if (Aberta[3]) Ganho = Ganho + Cartela4_s.getPremio();
		txtGanho.text = string.Format("{0:$ #,##0.00}",Ganho);
	}
	/// <summary>
	/// Waits while the bonus scene runs; it credits the bonus to the chosen card only once
	/// ValorBonus is above zero, then stops polling.
	/// </summary>
	public virtual void Agendapg() {
		if (inB) return; // ainda no bonus, aguarda.
		if (CartelaBonus == 0 && ValorBonus > 0) {
			Cartela1_s.pagaBonus(ValorBonus);
			AtualizaGanho();
			CancelInvoke("Agendapg");
		}
		if (CartelaBonus == 1 && ValorBonus > 0) {
			Cartela2_s.pagaBonus(ValorBonus);
			AtualizaGanho();
			CancelInvoke("Agendapg");			
		}
		if (CartelaBonus == 2 && ValorBonus > 0) {
			Cartela3_s.pagaBonus(ValorBonus);
			AtualizaGanho();
			CancelInvoke("Agendapg");			
		}
		if (CartelaBonus == 3 && ValorBonus > 0) {
			Cartela4_s.pagaBonus(ValorBonus);
			AtualizaGanho();
			CancelInvoke("Agendapg");			
		}
	}
	//Carrega a cena do modo bonus (BONUS GOAL SIN)
	private void showBonus() {
		VariaveisBingo.inBonus=true;
		inB = true;
		pagaBonus();
		SceneManager.LoadSceneAsync("Bonus",LoadSceneMode.Additive);
		AudioListener.volume = VariaveisBingo.volume;
	}
	private void desligaBotoes(bool ligar) {
		for (int i = 0; i < botoes.Length; i++)
			botoes[i].enabled = ligar;
		btSim.enabled = ligar;
		btNao.enabled = ligar;
		btMenu.enabled = ligar;
		desligado = !ligar;
	}
	/// <summary>
	/// Mirrors the shared bonus flag every frame and disables input while more than two scenes are
	/// loaded, which happens when the table or bonus scene is added on top.
	/// </summary>
	public virtual void Update() 
	{
		inB = VariaveisBingo.inBonus;
        if (inB) {
			txtInf.text = "BONUS";
			btSim.interactable = false;
			btNao.interactable = false;
		}
		if (SceneManager.sceneCount > 2 && !desligado) desligaBotoes(false);
		else if (SceneManager.sceneCount == 2 && desligado) desligaBotoes(true);
		//retornando do bonus
		if (VariaveisBingo.ExitBonus) {
			ValorBonus = VariaveisBingo.BonusGanho;
			VariaveisBingo.BonusGanho = 0;
			desligaBotoes(true);
			btSim.interactable = true;
			btNao.interactable = true;
			txtInf.text = Tradutor.boasorte(langID);
			VariaveisBingo.ExitBonus = false;
		}
	}
	//novas funcoes para botoes laterais.
	public virtual void btTurbo() {
		turbo = true;
		joga();
	}
	public virtual void Numera() { //renumera o tabelao base (provavelmente isto deva ser outro botão)
		if (inB || temBonus) return;
		StartCoroutine(setNumeros());
	}
	/// <summary>
	/// Deals new cards. It shuffles 1..90, keeps 60, gives 15 to each card and loads those same 60
	/// into bolas, so every ball drawn is on one of the four cards.
	/// </summary>
	public virtual IEnumerator setNumeros() {
		trocouNumeros=true;
		bolas = new int[60];
		var sorted = new UnityScript.Lang.Array(typeof(int)); //cartela1
		var sorted2 = new UnityScript.Lang.Array(); //cartela2
		var sorted3 = new UnityScript.Lang.Array(); //cartela3
		var sorted4 = new UnityScript.Lang.Array(); //cartela4
		shuffle(numeros);
		// Yields once after the shuffle, so bolas is the empty new array for a frame; the draw
		// must not start in this window.
		yield return new WaitForSeconds(.05f);
		for (int i = 0; i < 60; i++) num[i] = numeros[i];
		for (int i = 0; i < 15; i++) {
			sorted[i] = num[i];
			sorted2[i] = num[i+15];
			sorted3[i] = num[i+30];
			sorted4[i] = num[i+45];
			bolas[i] = num[i];
			bolas[i+15] = num[i+15];
			bolas[i+30] = num[i+30];
			bolas[i+45] = num[i+45];
		}
		shuffle(bolas);
		// The card copies are sorted for display only; bolas keeps its own shuffled order.
		sorted.Sort();
		sorted2.Sort();
		sorted3.Sort();
		sorted4.Sort();
		for (int i = 0; i < 15; i++) {
			Cartela1_s.setNum(i,(int) sorted[i]);
			Cartela2_s.setNum(i,(int) sorted2[i]);
			Cartela3_s.setNum(i,(int) sorted3[i]);
			Cartela4_s.setNum(i,(int) sorted4[i]);
		}
		Cartela1_s.Reset();
		Cartela2_s.Reset();
		Cartela3_s.Reset();
		Cartela4_s.Reset();
	}
	/*
	 * normaliza() reorganiza a tabela de numeros para random com valor original
	 */
	public virtual void Normaliza() {
		bolas = new int[60];
		for (int i = 0; i < 15; i++) {
			bolas[i] = num[i];
			bolas[i+15] = num[i+15];
			bolas[i+30] = num[i+30];
			bolas[i+45] = num[i+45];
		}
		shuffle(bolas);
	}
	/*
	 * simula() eh uma funcao que analisa a tabela de orientacao de preco
	 */
	public virtual void simulaPremio(CartelaBG cartela,int[] pattern) {
		int[] c= new int[pattern.Length];
		int h = 0;
		foreach (var i in pattern) {
			c[h++]=cartela.numeros[i]; //converte numeros do array fisico para numeros sorteados
		}
		// Only the first 42 current balls take part. Balls beyond index 41 are dropped until
		// Normaliza or setNumeros rebuilds the 60-entry array.
		int[] b = new int[42]; //antes do copia, limita o tamanho a 42 para tras
		for (int q = 0; q < b.Length; q++) {
			b[q]=bolas[q];
		}
		bolas = new int[42];
		bolas = copia(c,b);
	}
	/*
	 * funcao copia que gera uma lista onde os valores origem tem prioridade sobre os de destino (bolas)
	 */
	public virtual int[] copia(int[] origem, int[] destino) {
		List<int> o_final = new List<int>();
		foreach (var q in origem) {
			o_final.Add(q); //cria nova matriz origem
		}
		foreach (var d in destino) {
		  if (!o_final.Contains(d) && o_final.Count<42) o_final.Add(d);		 
		}
		var dest = new int[o_final.Count];
		var m=0;
		foreach (var b in o_final) {
			dest[m++]=b;
		}
		// Only the first 29 slots are shuffled. Pattern numbers sit at the front, so they stay
		// inside indices 0..28 and are therefore drawn among the 30 regular balls, and in every
		// case before the extras. Needs dest.Length >= 29.
		shuffleLimit(dest,29);
		return dest;
	}
	/*
	 * funcao principal que emula o random e confere a possibilidade de ganho
	 */
	public virtual void mathBingo() {
		CartelaBG[] carts = new CartelaBG[4];
		carts[0] = Cartela1_s;
		carts[1] = Cartela2_s;
		carts[2] = Cartela3_s;
		carts[3] = Cartela4_s;
		int c=Random.Range(0,carts.Length);
		int v= 0;
		bool shufa = true;
		if (percentual<=40) {
			v = Random.Range(3,9);
			shufa = false;
		}
			else if (percentual<=60) {
			shufa = false;
			v = Random.Range(1,7);
		}
			else if (percentual<=80) {
			shufa = Random.Range(0,2) != 0;
			v = Random.Range(0,3);
		}
			else v = 0;
		if (v==0) shuffle(bolas);
		else if (v==1) simulaPremio(carts[c],carts[c].quatrocantospatern);
		else if (v==2) simulaPremio(carts[c],carts[c].duaslinhasv);
		else if (v==3) simulaPremio(carts[c],carts[c].treslinhasv);
		else if (v==4) simulaPremio(carts[c],carts[c].hpatern);
		else if (v==5) {
			// Two patterns are applied in sequence. The shuffle in between lets the second
			// simulaPremio keep only up to 42 numbers after putting its own pattern first.
			simulaPremio(carts[c],carts[c].l1Patern);
			shuffle(bolas);
			simulaPremio(carts[c],carts[c].l2Patern);
		}
		else if (v==6) simulaPremio(carts[c],carts[c].bonusPatern);
		else if (v==7) simulaPremio(carts[c],carts[c].cpatern);
		else if (v==8) simulaPremio(carts[c],carts[c].almostPatern);
		else if (v==9) simulaPremio(carts[c],carts[c].fullPatern);
		
		// A shuffle here spreads the whole array again, so any pattern that simulaPremio placed
		// inside the first 29 slots is no longer kept in the drawn part.
		if (shufa) shuffle(bolas);
		var g = 0.0f;
		// Dry run over 42 balls with backGround set on each open card. This covers the 30 regular
		// balls plus the 12 extra balls that doExtra can draw at indices 30..41, so bolas must
		// hold at least 42 entries here.
		for (int q=0;q<42;q++) { //sorteio com 42 bolas
			if (Aberta[0]) {
				//checa cartela 1
				Cartela1_s.backGround=true;
				Cartela1_s.check(bolas[q]);
			}
			if (Aberta[1]) {
				//checa cartela 2
				Cartela2_s.backGround=true;
				Cartela2_s.check(bolas[q]); 
			}
			if (Aberta[2]) {
				//checa cartela 3
				Cartela3_s.backGround=true; 
				Cartela3_s.check(bolas[q]); 	
			}
			if (Aberta[3]) {
				//checa cartela 4
				Cartela4_s.backGround=true; 
				Cartela4_s.check(bolas[q]); 		
			}
		}
		if (Aberta[0]) g = g + Cartela1_s.getPremio();
		if (Aberta[1]) g = g + Cartela2_s.getPremio();
		if (Aberta[2]) g = g + Cartela3_s.getPremio();
		if (Aberta[3]) g = g + Cartela4_s.getPremio();
		// Cards are reset after the dry run so none of its marks or prizes show in the real draw.
		Cartela1_s.Reset();
		Cartela2_s.Reset();
		Cartela3_s.Reset();
		Cartela4_s.Reset();
		// If the projected win would push the overall payout past 95 percent, or equals the
		// previous projection, the order is rebuilt from the 60 card numbers. Example: totalAposta
		// 1000, totalGanho 10 and g 5 give 1.5 percent, so nothing is rebuilt.
		if (getPercentual(g) > 95) Normaliza();
		if (g==ganhoPrevOld) Normaliza();
		ganhoPrevOld = g;
	}
	//registra o total apostado
	public virtual void setTotalAposta(float valor) {
		totalAposta = totalAposta + valor;
		PlayerPrefs.SetFloat("totalAposta",totalAposta);
	}
	//registra o total pago
	public virtual void setTotalGanho(float valor) {
		totalGanho = totalGanho + valor;
		PlayerPrefs.SetFloat("totalGanho",totalGanho);
	}
	/// <summary>
	/// Sets percentual as a side effect, and mathBingo reads it on its next call. Value is
	/// (totalGanho + valor) / totalAposta * 100, for example (10 + 0) / 1000 * 100 = 1. Both totals
	/// are persisted and start at 1000 and 10.
	/// </summary>
	public virtual float getPercentual(float valor) {
		percentual = (totalGanho+valor) / totalAposta * 100;
		return percentual;
	}
	public virtual void Main() {
	}
}
