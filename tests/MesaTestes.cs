using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The bingo table: opening it, rounds, near misses, collecting, the bet, the cards, the extra balls,
/// the bonus, auto play, the side menu, the rules, no coins, the jackpot and the draw's odds, typed
/// into the host as a player would.
/// </summary>
public class MesaTestes
{
    /// <summary>
    /// The four cards in screen order; most checks loop over all of them.
    /// </summary>
    static readonly string[] Cartelas = { "Cartela1", "Cartela2", "Cartela3", "Cartela4" };

    /// <summary>
    /// A cell counts as marked in the plain "check" state and also in the "verde" completed-pattern
    /// state.
    /// </summary>
    static bool Marcada(string cartela, int i) => Mesa.Estado($"{cartela}.numBG{i}") is "check" or "verde";

    /// <summary>
    /// At 250 credits with a Portuguese locale, captions are translated. Each card's 15 numbers are
    /// sorted and lie in 1..90. The four cards hold 60 distinct numbers, so no number repeats
    /// between cards. A bet of 1.00 on four cards totals 4.00, and the prize table and the 9,000
    /// jackpot are shown at that bet.
    /// </summary>
    [Fact]
    public void AbrirAMesa()
    {
        Mesa.Abre(creditos: 250, lang: "pt_BR.UTF-8");
        Assert.Equal("SALDO", Mesa.Texto("capSaldo"));
        Assert.Equal("TROCAR CARTELAS", Mesa.Texto("capTrocar"));
        Assert.Equal("CARTELA: 1", Mesa.Texto("Cartela1.capcn"));
        var todos = new HashSet<int>();
        foreach (var cartela in Cartelas)
        {
            var numeros = Mesa.Numeros(cartela);
            Assert.Equal(numeros.OrderBy(n => n), numeros);
            Assert.All(numeros, n => Assert.InRange(n, 1, 90));
            todos.UnionWith(numeros);
        }
        Assert.Equal(60, todos.Count);
        Assert.Equal("$ 250.00", Mesa.Texto("txtCredito"));
        Assert.Equal("1.00", Mesa.Texto("txtAposta"));
        Assert.Equal("$ 4.00", Mesa.Texto("txtApostaTotal"));
        Assert.Equal(new[] { "1.00", "2.00", "5.00", "40.00", "50.00", "100.00", "500.00", "750.00", "1,500.00" },
            Enumerable.Range(0, 9).Select(i => Mesa.Texto("txtPremios" + i)));
        Assert.Equal("$ 9,000.00", Mesa.Texto("txtAcumulado"));
    }

    /// <summary>
    /// Spanish is translated; any other locale, British English and German included, falls back to
    /// English captions.
    /// </summary>
    [Theory]
    [InlineData("es_ES.UTF-8", "GANANCIAS", "CARTÓN: 1")]
    [InlineData("en_GB.UTF-8", "WINS", "CARD: 1")]
    [InlineData("de_DE.UTF-8", "WINS", "CARD: 1")]
    public void IdiomaDoSistemaSenaoIngles(string lang, string ganho, string cartela)
    {
        Mesa.Abre(lang: lang);
        Assert.Equal(ganho, Mesa.Texto("capGanhos"));
        Assert.Equal(cartela, Mesa.Texto("Cartela1.capcn"));
    }

    /// <summary>
    /// With the default seed 1, one round at 4.00 leaves 996 on screen and in prefs. It draws 30
    /// distinct balls that have all finished moving; each number is read from its animator state
    /// name after the first two characters. The fim1 marker ends at x = 4 − 15 × 0.47 = −3.05.
    /// </summary>
    [Fact]
    public void JogarUmaRodada()
    {
        Mesa.Abre();
        Mesa.Digita("BingoGoal.joga", "wait 20");
        Assert.Equal("$ 996.00", Mesa.Texto("txtCredito"));
        Assert.Equal(996f, PlayerPrefs.GetFloat("creditos", 0));
        var bolas = GameObject.FindGameObjectsWithTag("clone");
        Assert.Equal(30, bolas.Length);
        Assert.All(bolas, b => Assert.True(b.GetComponent<myPathShowBall>().terminou));
        Assert.Equal(4 - 15 * 0.47f, Motor.Procura("fim1").transform.position.x, 3);
        var sorteados = bolas.Select(b => int.Parse(b.GetComponent<Animator>().estado[2..])).ToHashSet();
        Assert.Equal(30, sorteados.Count);
        decimal soma = 0;
        foreach (var cartela in Cartelas)
        {
            var numeros = Mesa.Numeros(cartela);
            // A cell is marked exactly when its number was drawn, on every card.
            for (int i = 0; i < 15; i++) Assert.Equal(sorteados.Contains(numeros[i]), Marcada(cartela, i));
            soma += Mesa.Valor(cartela + ".txtPremio");
        }
        Assert.True(soma > 0);
        // The winnings total equals the sum of the four cards' prize texts.
        Assert.Equal(soma, Mesa.Valor("txtGanho"));
    }

    [Fact]
    public void QuaseMostraOValorEPiscaNoPainel()
    {
        Mesa.Abre();
        Mesa.Digita("BingoGoal.joga", "wait 20");
        // Takes the first "amarelo" cell over all cards. The seed 1 round must leave at least one,
        // or First throws.
        var (cartela, n) = (from c in Cartelas from i in Enumerable.Range(0, 15) where Mesa.Estado($"{c}.numBG{i}") == "amarelo" select (c, i)).First();
        Assert.Contains(Mesa.Texto($"{cartela}.txtMelado{n}"), new[] { "1", "2", "5", "40", "50", "100", "500", "750", "1500", "BONUS" });
        var pedras = (from p in Enumerable.Range(0, 10) from i in Enumerable.Range(0, 15) select $"miniPremio{p}.pedras{i}").ToArray();
        var antes = pedras.Select(Mesa.Estado).ToArray();
        Mesa.Digita("wait 0.5");
        var depois = pedras.Select(Mesa.Estado).ToArray();
        // Across the 10 panels × 15 stones, at least one switches between "vermelho" and "trans"
        // during the 0.5 s, which shows the near miss blinking.
        Assert.Contains(Enumerable.Range(0, pedras.Length), i => antes[i] == "vermelho" && depois[i] == "trans" || antes[i] == "trans" && depois[i] == "vermelho");
    }

    [Fact]
    public void ReceberOGanho()
    {
        Mesa.Abre();
        Mesa.Digita("BingoGoal.joga", "wait 20");
        var ganho = Mesa.Valor("txtGanho");
        Assert.True(ganho > 0);
        // Collecting adds the win to 996 on screen and in "creditos", and totalGanho ends at 10
        // plus the win. The board is then cleared: zero winnings, extras panel closed, no "clone"
        // balls, empty prize texts and all cells "branco".
        Mesa.Digita("BingoGoal.fechaCompra", "wait 3");
        Assert.Equal(996 + ganho, Mesa.Valor("txtCredito"));
        Assert.Equal((float)(996 + ganho), PlayerPrefs.GetFloat("creditos", 0));
        Assert.Equal((float)(10 + ganho), PlayerPrefs.GetFloat("totalGanho", 0));
        Assert.Equal("$ 0.00", Mesa.Texto("txtGanho"));
        Assert.False(Mesa.Ativo("pnExtra"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("clone"));
        foreach (var cartela in Cartelas)
        {
            Assert.Equal("", Mesa.Texto(cartela + ".txtPremio"));
            Assert.All(Enumerable.Range(0, 15), i => Assert.Equal("branco", Mesa.Estado($"{cartela}.numBG{i}")));
        }
    }

    /// <summary>
    /// Four raises reach 10.00 per card, 40.00 in total, and a top prize of 15,000 (1,500 × 10).
    /// Seven lowers then reach 0.10, 0.40 and 150. Below bet 1, the jackpot text switches to a
    /// minimum-bet notice, found in the console output captured under the text's name.
    /// </summary>
    [Fact]
    public void NivelDeAposta()
    {
        Mesa.Abre();
        Mesa.Digita("BingoGoal.setAposta 1", "BingoGoal.setAposta 1", "BingoGoal.setAposta 1", "BingoGoal.setAposta 1");
        Assert.Equal("10.00", Mesa.Texto("txtAposta"));
        Assert.Equal("$ 40.00", Mesa.Texto("txtApostaTotal"));
        Assert.Equal("15,000.00", Mesa.Texto("txtPremios8"));
        Assert.Equal("$ 30,000.00", Mesa.Texto("txtAcumulado"));
        for (int i = 0; i < 7; i++) Mesa.Digita("BingoGoal.setAposta 0");
        Assert.Equal("0.10", Mesa.Texto("txtAposta"));
        Assert.Equal("$ 0.40", Mesa.Texto("txtApostaTotal"));
        Assert.Equal("150.00", Mesa.Texto("txtPremios8"));
        Mesa.Digita("wait 2");
        Assert.Contains("txtAcumulado: MINIMUM BET: 1", Mesa.saida.ToString());
    }

    /// <summary>
    /// Closing one card leaves 3 cards, a 3.00 total and abreFecha3 playing "fecharc". Reopening
    /// from 1 card plays "abrecartela" on abreFecha1, which hides after 1 s. The round then costs 2
    /// and leaves 998; card 2 gets marks while closed cards 3 and 4 get none.
    /// </summary>
    [Fact]
    public void AbrirEFecharCartelas()
    {
        Mesa.Abre();
        Mesa.Digita("BingoGoal.CartelaMinus");
        Assert.Equal("3", Mesa.Texto("txtCartelas"));
        Assert.Equal("$ 3.00", Mesa.Texto("txtApostaTotal"));
        Assert.True(Mesa.Ativo("abreFecha3"));
        Assert.Equal("fecharc", Mesa.Estado("abreFecha3"));
        Mesa.Digita("BingoGoal.CartelaMinus", "BingoGoal.CartelaMinus", "BingoGoal.CartelaMinus");
        Assert.Equal("1", Mesa.Texto("txtCartelas"));
        Assert.Equal("$ 1.00", Mesa.Texto("txtApostaTotal"));
        Mesa.Digita("BingoGoal.CartelaPlus");
        Assert.Equal("2", Mesa.Texto("txtCartelas"));
        Assert.Equal("abrecartela", Mesa.Estado("abreFecha1"));
        Mesa.Digita("wait 1");
        Assert.False(Mesa.Ativo("abreFecha1"));
        Mesa.Digita("BingoGoal.joga", "wait 20");
        Assert.Equal("$ 998.00", Mesa.Texto("txtCredito"));
        Assert.Contains(Enumerable.Range(0, 15), i => Marcada("Cartela2", i));
        foreach (var fechada in new[] { "Cartela3", "Cartela4" })
        {
            Assert.Equal("", Mesa.Texto(fechada + ".txtPremio"));
            Assert.DoesNotContain(Enumerable.Range(0, 15), i => Marcada(fechada, i));
        }
    }

    /// <summary>
    /// Numera deals new numbers to every card; each card changes and stays sorted, and the 60
    /// numbers stay distinct.
    /// </summary>
    [Fact]
    public void TrocarCartelas()
    {
        Mesa.Abre();
        var antes = Cartelas.Select(Mesa.Numeros).ToArray();
        Mesa.Digita("BingoGoal.Numera", "wait 0.1");
        var depois = Cartelas.Select(Mesa.Numeros).ToArray();
        for (int c = 0; c < 4; c++)
        {
            Assert.NotEqual(antes[c], depois[c]);
            Assert.Equal(depois[c].OrderBy(n => n), depois[c]);
        }
        Assert.Equal(60, depois.SelectMany(n => n).Distinct().Count());
    }

    /// <summary>
    /// Each of 11 extra kicks charges the shown price and adds one "bolaExtra1(Clone)" ball. The
    /// price then changes and the panel stays open.
    /// </summary>
    [Fact]
    public void BolasExtras()
    {
        Mesa.Abre();
        Mesa.Digita("BingoGoal.joga", "wait 20");
        Assert.True(Mesa.Ativo("pnExtra"));
        for (int extra = 1; extra <= 11; extra++)
        {
            var preco = Mesa.Valor("txtExtraPrice");
            var saldo = PlayerPrefs.GetFloat("creditos", 0);
            Mesa.Digita("BingoGoal.chuta", "wait 4");
            // The 0.006 margin covers float rounding of the stored balance against the two-decimal
            // price text.
            Assert.InRange(saldo - PlayerPrefs.GetFloat("creditos", 0), (float)preco - 0.006f, (float)preco + 0.006f);
            Assert.Equal(extra, GameObject.FindGameObjectsWithTag("clone").Count(o => o.name == "bolaExtra1(Clone)"));
            Assert.NotEqual(preco, Mesa.Valor("txtExtraPrice"));
            Assert.True(Mesa.Ativo("pnExtra"));
        }
        // After a twelfth kick, btSim is interactable. A further kick charges nothing, and the
        // panel closes within 6 s.
        Mesa.Digita("BingoGoal.chuta", "wait 3.2");
        Assert.True(Mesa.Pega<UnityEngine.UI.Button>("btSim").interactable);
        var saldoFinal = PlayerPrefs.GetFloat("creditos", 0);
        Mesa.Digita("BingoGoal.chuta", "wait 0.1");
        Assert.Equal(saldoFinal, PlayerPrefs.GetFloat("creditos", 0));
        Mesa.Digita("wait 6");
        Assert.False(Mesa.Ativo("pnExtra"));
    }

    [Fact]
    public void ExtraSemMoedasMostraOAviso()
    {
        // 4.5 credits pay the 4.00 round and leave 0.50, too little for an extra. The kick opens
        // the insert-coin panel while the extras panel stays open.
        Mesa.Abre(creditos: 4.5f);
        Mesa.Digita("BingoGoal.joga", "wait 20", "BingoGoal.chuta", "wait 0.1");
        Assert.Equal("$ 0.50", Mesa.Texto("txtCredito"));
        Assert.True(Mesa.Ativo("pnCredito"));
        Assert.Equal("INSUFFICIENT COIN. INSERT COIN.", Mesa.Texto("txtSemCredito"));
        Assert.True(Mesa.Ativo("pnExtra"));
    }

    [Fact]
    public void BonusDePenalti()
    {
        // Seed 25 leads to a bonus: a third scene loads, and its popup shows "START".
        Mesa.Abre(semente: 25);
        Mesa.Digita("BingoGoal.joga", "wait 20");
        Assert.Equal(3, SceneManager.sceneCount);
        Assert.True(Mesa.Ativo("BonusMain.fpop"));
        Assert.Equal("START", Mesa.Texto("BonusMain.txtInf4"));
        var ganho = Mesa.Valor("txtGanho");
        Mesa.Digita("BonusMain.fechaPop", "wait 2");
        Assert.False(Mesa.Ativo("BonusMain.fpop"));
        // Reseeding just before the shot fixes its outcome. With seed 1 and target 2, it pays
        // 5.00.
        UnityEngine.Random.InitState(1);
        Mesa.Digita("BonusMain.EscolheAlvo 2", "wait 7");
        Assert.True(Mesa.Ativo("BonusMain.fpop"));
        Assert.Equal("$ 5.00", Mesa.Texto("BonusMain.txtInf2"));
        Assert.Equal("BACK TO GAME", Mesa.Texto("BonusMain.txtInf4"));
        // Closing the result popup unloads the bonus scene. The 5 is added to the winnings and to
        // a card's prize.
        Mesa.Digita("BonusMain.fechaPop", "wait 3");
        Assert.Equal(2, SceneManager.sceneCount);
        Assert.Null(Motor.Procura("BonusMain"));
        Assert.Equal(ganho + 5, Mesa.Valor("txtGanho"));
        Assert.Contains(Cartelas, c => Mesa.Valor(c + ".txtPremio") >= 5);
    }

    [Fact]
    public void DoisBonusUmDepoisDoOutro()
    {
        // Seed 538 gives two bonuses in a row, each played the same way for 5. Cartela1 ends at
        // 755 and Cartela2 at 5, and 760 = 755 + 5, so one bonus lands on each card.
        Mesa.Abre(semente: 538);
        Mesa.Digita("BingoGoal.joga", "wait 20");
        Assert.Equal(3, SceneManager.sceneCount);
        for (int bonus = 0; bonus < 2; bonus++)
        {
            UnityEngine.Random.InitState(1);
            Mesa.Digita("BonusMain.fechaPop", "wait 2", "BonusMain.EscolheAlvo 2", "wait 7", "BonusMain.fechaPop", "wait 3");
        }
        Assert.Equal(2, SceneManager.sceneCount);
        Assert.Equal(755m, Mesa.Valor("Cartela1.txtPremio"));
        Assert.Equal(5m, Mesa.Valor("Cartela2.txtPremio"));
        Assert.Equal(760m, Mesa.Valor("txtGanho"));
    }

    [Fact]
    public void DefesaDoGoleiroPagaZero()
    {
        // Seed 8 with target 4 shows the miss message and "$ 0.00", and the winnings stay
        // unchanged after the scene closes.
        Mesa.Abre(semente: 25);
        Mesa.Digita("BingoGoal.joga", "wait 20", "BonusMain.fechaPop", "wait 2");
        var ganho = Mesa.Valor("txtGanho");
        UnityEngine.Random.InitState(8);
        Mesa.Digita("BonusMain.EscolheAlvo 4", "wait 7");
        Assert.Equal("IT DIDN'T HAPPEN THIS TIME.", Mesa.Texto("BonusMain.txtInf0"));
        Assert.Equal("$ 0.00", Mesa.Texto("BonusMain.txtInf2"));
        Mesa.Digita("BonusMain.fechaPop", "wait 3");
        Assert.Equal(2, SceneManager.sceneCount);
        Assert.Equal(ganho, Mesa.Valor("txtGanho"));
    }

    [Fact]
    public void JogoAutomatico()
    {
        // The caption flips to "AUTO OFF". A round starts within 2.1 s and costs 4. After
        // collecting, the next automatic round charges 4 again within 4 s. Toggling again restores
        // "AUTO".
        Mesa.Abre();
        Mesa.Digita("BingoGoal.togleAuto");
        Assert.Equal("AUTO OFF", Mesa.Texto("txtAuto"));
        Mesa.Digita("wait 2.1");
        Assert.Equal("$ 996.00", Mesa.Texto("txtCredito"));
        Mesa.Digita("wait 20", "BingoGoal.fechaCompra", "wait 3");
        var pago = Mesa.Valor("txtCredito");
        Assert.True(pago > 996);
        Mesa.Digita("wait 4");
        Assert.Equal(pago - 4, Mesa.Valor("txtCredito"));
        Mesa.Digita("BingoGoal.togleAuto");
        Assert.Equal("AUTO", Mesa.Texto("txtAuto"));
    }

    [Fact]
    public void AutomaticoParaSemSaldo()
    {
        // With 3 credits, less than the 4.00 total, auto play switches itself back off and charges
        // nothing.
        Mesa.Abre(creditos: 3);
        Mesa.Digita("BingoGoal.togleAuto", "wait 2.1");
        Assert.Equal("AUTO", Mesa.Texto("txtAuto"));
        Assert.Equal("$ 3.00", Mesa.Texto("txtCredito"));
    }

    [Fact]
    public void MenuTurboESom()
    {
        // Mute sets the listener volume to 0, and toggling it again restores 1. btTurbo starts a
        // round at once, charging 4, with every ball moving at speed 45.
        Mesa.Abre();
        Mesa.Digita("BingoGoal.togleMenu");
        Assert.True(Mesa.Ativo("pnMenu"));
        Assert.Equal("desligado", Mesa.Estado("sldTurbo"));
        Assert.Equal("ligado", Mesa.Estado("sldMute"));
        Mesa.Digita("BingoGoal.togleMute");
        Assert.Equal("desliga", Mesa.Estado("sldMute"));
        Assert.Equal(0f, AudioListener.volume);
        Mesa.Digita("BingoGoal.togleMute", "BingoGoal.togleTurbo");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("liga", Mesa.Estado("sldTurbo"));
        Mesa.Digita("BingoGoal.togleTurbo");
        Assert.Equal("desliga", Mesa.Estado("sldTurbo"));
        Mesa.Digita("BingoGoal.togleMenu");
        Assert.False(Mesa.Ativo("pnMenu"));
        Mesa.Digita("BingoGoal.btTurbo", "wait 0.1");
        Assert.Equal("$ 996.00", Mesa.Texto("txtCredito"));
        var bolas = GameObject.FindGameObjectsWithTag("clone");
        Assert.NotEmpty(bolas);
        Assert.All(bolas, b => Assert.Equal(45, b.GetComponent<myPathShowBall>().speed));
    }

    [Fact]
    public void TabelaDeRegras()
    {
        // Opening the rules loads a third scene and disables the main botoes0 button. On page 0
        // the table's back button is not interactable. Three forward moves end on page 2, with
        // forward disabled, back enabled and the dot at "b2". Closing unloads the scene after 1 s
        // and re-enables botoes0.
        Mesa.Abre(lang: "pt_BR.UTF-8");
        Mesa.Digita("BingoGoal.showTabela", "wait 0.1");
        Assert.Equal(3, SceneManager.sceneCount);
        Assert.False(Mesa.Pega<UnityEngine.UI.Button>("botoes0").enabled);
        Assert.False(Mesa.Pega<UnityEngine.UI.Button>("Tabela.botoes0").interactable);
        Assert.True(Mesa.Ativo("Tabela.Paginas0"));
        var titulo = Mesa.Texto("Tabela.capTitulo");
        Mesa.Digita("Tabela.MoveTabela true", "Tabela.MoveTabela true", "Tabela.MoveTabela true");
        Assert.True(Mesa.Ativo("Tabela.Paginas2"));
        Assert.False(Mesa.Ativo("Tabela.Paginas0"));
        Assert.NotEqual(titulo, Mesa.Texto("Tabela.capTitulo"));
        Assert.False(Mesa.Pega<UnityEngine.UI.Button>("Tabela.botoes1").interactable);
        Assert.True(Mesa.Pega<UnityEngine.UI.Button>("Tabela.botoes0").interactable);
        Assert.Equal("b2", Mesa.Estado("Tabela.bolinha"));
        Mesa.Digita("Tabela.fecha", "wait 1");
        Assert.Equal(2, SceneManager.sceneCount);
        Assert.Null(Motor.Procura("Tabela"));
        Assert.True(Mesa.Pega<UnityEngine.UI.Button>("botoes0").enabled);
    }

    [Fact]
    public void SemMoedas()
    {
        // At zero credits, playing shows the adjust-bet message and sets "buy" to 1, without
        // charging. After 5 s the panel hides and "buy" returns to 0.
        Mesa.Abre(creditos: 0);
        Mesa.Digita("BingoGoal.joga");
        Assert.True(Mesa.Ativo("pnCredito"));
        Assert.Equal("INSUFFICIENT COIN. ADJUST THE BET OR INSERT COIN.", Mesa.Texto("txtSemCredito"));
        Assert.Equal(1, PlayerPrefs.GetInt("buy", 0));
        Assert.Equal("$ 0.00", Mesa.Texto("txtCredito"));
        Mesa.Digita("wait 5");
        Assert.False(Mesa.Ativo("pnCredito"));
        Assert.Equal(0, PlayerPrefs.GetInt("buy", 0));
    }

    [Fact]
    public void Acumulado()
    {
        Mesa.Abre();
        // Marking all of card 1 by hand shows the 9,000 jackpot win. After the wait and a new
        // round, the "Jackpot" pref is 30000.04 and the display reads 9,000.01.
        var cartela = Mesa.Pega<CartelaBG>("Cartela1");
        foreach (var n in cartela.numeros) cartela.check(n);
        Assert.Equal("WINS $ 9,000.00", Mesa.Texto("Cartela1.txtPremio"));
        Mesa.Digita("wait 11", "BingoGoal.joga", "wait 3");
        Assert.Equal(30000.04f, PlayerPrefs.GetFloat("Jackpot", 0));
        Assert.Equal("$ 9,000.01", Mesa.Texto("txtAcumulado"));
    }

    [Fact]
    public void ChancesDoSorteio()
    {
        // With totalGanho 300 and totalAposta 1000, getPercentual(100) returns 40. simulaPremio
        // builds a private 42-ball order with every cell of card 2's H pattern among the first 29
        // balls. Normaliza then leaves exactly the 60 card numbers in the order.
        Mesa.Abre(prefs: new[] { ("totalGanho", 300f), ("totalAposta", 1000f) });
        var jogo = Mesa.Pega<BingoGoal>("BingoGoal");
        Assert.Equal(40f, jogo.getPercentual(100));
        var bolas = typeof(BingoGoal).GetField("bolas", BindingFlags.NonPublic | BindingFlags.Instance);
        var cartela = Mesa.Pega<CartelaBG>("Cartela2");
        jogo.simulaPremio(cartela, cartela.hpatern);
        var ordem = (int[])bolas.GetValue(jogo);
        Assert.Equal(42, ordem.Length);
        Assert.All(cartela.hpatern, i => Assert.Contains(cartela.numeros[i], ordem.Take(29)));
        jogo.Normaliza();
        ordem = (int[])bolas.GetValue(jogo);
        Assert.Equal(Cartelas.SelectMany(Mesa.Numeros).OrderBy(n => n), ordem.OrderBy(n => n));
    }
}
