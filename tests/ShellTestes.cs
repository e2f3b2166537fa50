/*
 * Exercises the shell scene through Mesa. Each test opens the scene with Mesa.Abre, optionally
 * setting credits, language or saved prefs. It then types text commands through Mesa.Digita and
 * checks captions, active flags, positions and PlayerPrefs. Commands take the form Object.Method
 * args, or wait seconds, key name or show name, and replies are read back from Mesa.saida.
 * UnityPurchasing.pagaCompras decides whether a purchase is paid, so one test covers both the paid
 * and the cancelled paths.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Around the game, on the "shell" scene: the coin shop and its captions, the statistics, the games
/// menu, the ball display; and the lines the host can't use.
/// </summary>
public class ShellTestes
{
    [Fact]
    public void LojaDeMoedasRecusaSemPagamento()
    {
        Mesa.Abre(creditos: 0);
        // With zero credits, playing BingoGoal brings up the coin popup; after 1.5 s its
        // ObterCreditos panel sits at y -0.1 and the fade canvas is fully opaque.
        Mesa.Digita("BingoGoal.joga", "wait 1.5");
        Assert.True(Mesa.Ativo("GetCreditsPopup.ObterCreditos"));
        Assert.Equal(-0.1f, Motor.Procura("GetCreditsPopup.ObterCreditos").transform.position.y, 4);
        Assert.Equal(1f, Mesa.Pega<CanvasGroup>("GetCreditsPopup.fadeCanvas").alpha);
        // An unpaid moedas_3 shows the cancelled captions, drops ObterCreditos to y -6.2 and shows
        // pgtScreen. The "buy" pref reads 0 rather than its default of 1, so it was written, and
        // credits stay at 0.
        Mesa.Digita("GetCreditsPopup.Purchase moedas_3", "wait 1.5");
        Assert.Equal("TRANSACTION CANCELED", Mesa.Texto("GetCreditsPopup.titulo"));
        Assert.Equal("THE OFFERS ARE UPDATED DAILY. STAY TUNED!!!", Mesa.Texto("GetCreditsPopup.texto"));
        Assert.Equal(-6.2f, Motor.Procura("GetCreditsPopup.ObterCreditos").transform.position.y, 4);
        Assert.True(Mesa.Ativo("GetCreditsPopup.pgtScreen"));
        Assert.Equal(0, PlayerPrefs.GetInt("buy", 1));
        Assert.Equal(0f, PlayerPrefs.GetFloat("creditos", -1));
        // Hiding the dialog clears the title, leaves pgtScreen at -6.2 as well and deactivates the
        // fade canvas.
        Mesa.Digita("GetCreditsPopup.HideDialog", "wait 1.5");
        Assert.Equal("", Mesa.Texto("GetCreditsPopup.titulo"));
        Assert.Equal(-6.2f, Motor.Procura("GetCreditsPopup.pgtScreen").transform.position.y, 4);
        Assert.False(Mesa.Ativo("GetCreditsPopup.fadeCanvas"));
    }

    [Theory]
    [InlineData("pt_BR.UTF-8", "TRANSAÇÃO CANCELADA")]
    [InlineData("es_AR.UTF-8", "TRANSACCIÓN CANCELADA")]
    public void RecusaNoIdiomaDoSistema(string lang, string titulo)
    {
        // Only the locale changes here, and the refusal title follows it: pt_BR gives Portuguese,
        // es_AR gives Spanish.
        Mesa.Abre(lang: lang);
        Mesa.Digita("GetCreditsPopup.Purchase moedas_1");
        Assert.Equal(titulo, Mesa.Texto("GetCreditsPopup.titulo"));
    }

    [Fact]
    public void CompraPagaSomaAsMoedas()
    {
        Mesa.Abre(creditos: 0);
        // With payment on, moedas_3 adds 15000 to 0. txtMoedas shows the total with $ and digit
        // grouping, while moedas shows it without the symbol.
        UnityPurchasing.pagaCompras = true;
        Mesa.Digita("GetCreditsPopup.Purchase moedas_3");
        Assert.Equal(15000f, PlayerPrefs.GetFloat("creditos", 0));
        Assert.Equal("$ 15,000.00", Mesa.Texto("GetCreditsPopup.txtMoedas"));
        Assert.Equal("CONGRATULATIONS", Mesa.Texto("GetCreditsPopup.titulo"));
        Assert.Equal("15,000.00", Mesa.Texto("GetCreditsPopup.moedas"));
        Assert.Equal("COINS", Mesa.Texto("GetCreditsPopup.descritivo"));
        // moedas_9 is refused even with payment on, so the total stays at 15000.
        Mesa.Digita("GetCreditsPopup.Purchase moedas_9");
        Assert.Equal(15000f, PlayerPrefs.GetFloat("creditos", 0));
        Assert.Equal("TRANSACTION CANCELED", Mesa.Texto("GetCreditsPopup.titulo"));
    }

    /// <summary>
    /// pt_PT and es_MX get local captions with an R$ price, while fr_FR gets English captions with
    /// a U$ price.
    /// </summary>
    [Theory]
    [InlineData("pt_PT.UTF-8", "OBTER MOEDAS", "R$ 1,99", "COMPRAR")]
    [InlineData("es_MX.UTF-8", "OBTENER LAS MONEDAS", "R$ 1,99", "COMPRAR")]
    [InlineData("fr_FR.UTF-8", "GET COINS", "U$ 1,99", "BUY")]
    public void LegendasDaLoja(string lang, string titulo, string preco, string comprar)
    {
        Mesa.Abre(lang: lang);
        Assert.Equal(titulo, Mesa.Texto("TradutorBuy.titulo_buy"));
        Assert.Equal(preco, Mesa.Texto("TradutorBuy.txtprice_buy1"));
        Assert.Equal(comprar, Mesa.Texto("TradutorBuy.comprar_buy6"));
    }

    [Fact]
    public void Estatisticas()
    {
        // 250 won over 1000 bet gives 250 / 1000 = 25%, printed without decimals, while the totals
        // keep two.
        Mesa.Abre(prefs: new[] { ("totalGanho", 250f), ("totalAposta", 1000f) });
        Assert.Equal("250.00", Mesa.Texto("Estatisticas.txtganho"));
        Assert.Equal("1000.00", Mesa.Texto("Estatisticas.txtaposta"));
        Assert.Equal("25%", Mesa.Texto("Estatisticas.txtpercentual"));
    }

    [Fact]
    public void MenuDeJogos()
    {
        Mesa.Abre();
        // Three launches produce only two SceneManager lines, NineBalls then pachinko: index 6
        // writes nothing, and two scenes are open afterwards.
        Mesa.Digita("MultiMenu.launcheGame 2", "MultiMenu.launcheGame 0", "MultiMenu.launcheGame 6");
        var linhas = Mesa.saida.ToString().Split('\n').Where(l => l.StartsWith("SceneManager:")).ToArray();
        Assert.Equal(2, linhas.Length);
        Assert.Contains("'NineBalls'", linhas[0]);
        Assert.Contains("'pachinko'", linhas[1]);
        Assert.Equal(2, SceneManager.sceneCount);
        var bola = Mesa.Pega<menuBolas>("menuBolas");
        // Samples curPath every 0.02 s for 300 steps, which is 6 s of play; the ball must reach
        // path 2 and later return to path 0.
        var caminhos = Enumerable.Range(0, 300).Select(_ => { Mesa.Digita("wait 0.02"); return bola.curPath; }).ToArray();
        Assert.Contains(2, caminhos);
        Assert.Contains(0, caminhos.SkipWhile(c => c != 2));
    }

    [Fact]
    public void MostradorDeBola()
    {
        Mesa.Abre();
        Mesa.Digita("sbCtl.setNum 7");
        Assert.Equal("sb7", Mesa.Estado("sbCtl"));
        // F1 leaves the display at sb7 until time passes; after a 0.02 s wait it reads sb2.
        Mesa.Digita("key F1");
        Assert.Equal("sb7", Mesa.Estado("sbCtl"));
        Mesa.Digita("wait 0.02");
        Assert.Equal("sb2", Mesa.Estado("sbCtl"));
    }

    [Fact]
    public void LinhaInutilDizPorQue()
    {
        Mesa.Abre();
        Mesa.Digita("GetCreditsPopup.IncrementaCredito 300000", "BingoGoal.joga 3", "Foo.joga", "BingoGoal.setAposta x", "wait", "key F13",
            "show nada", "show txtCredito");
        // Each of the eight commands writes one line, so the last eight non-blank lines, kept in
        // order, match the commands one to one.
        var linhas = Mesa.saida.ToString().Split('\n').Select(l => l.Trim()).Where(l => l != "").Reverse().Take(8).Reverse().ToArray();
        Assert.Equal(new[]
        {
            "not a button: GetCreditsPopup.IncrementaCredito", "unknown method: BingoGoal.joga with 1 argument(s)",
            "unknown command: Foo.joga", "bad argument: BingoGoal.setAposta x", "bad argument: wait", "bad argument: key F13", "no object named nada", "txtCredito: active position (0, 0, 0) text \"$ 1,000.00\"",
        }, linhas);
        // The refused IncrementaCredito leaves credits at 1000, matching the "$ 1,000.00" shown by
        // txtCredito.
        Assert.Equal(1000f, PlayerPrefs.GetFloat("creditos", 0));
    }
}
