using System.Linq;
using Xunit;

/// <summary>The card's rules (CartelaBG), on the table's first card at bet level 3 (multiplier 10).</summary>
public class CartelaTestes
{
    /// <summary>
    /// Mesa.Abre clears prefs, resets the seed to 1 and resets the static flags, so every test
    /// starts from the same table and the same card numbers.
    /// </summary>
    static CartelaBG Cartela()
    {
        Mesa.Abre();
        return Mesa.Pega<CartelaBG>("Cartela1");
    }

    /// <summary>
    /// Cells are given as indices 0 to 14, not as ball numbers, and each index is turned into the
    /// number shown at that position. The 0.1 s wait lets frame-driven colour and text updates land
    /// before the asserts.
    /// </summary>
    static void Marca(CartelaBG cartela, params int[] celulas)
    {
        foreach (var i in celulas) cartela.check(cartela.numeros[i]);
        Mesa.Digita("wait 0.1");
    }

    /// <summary>
    /// Reads a public int[] field by name through reflection. A misspelt name makes GetField return
    /// null, and the call then throws.
    /// </summary>
    static int[] Padrao(CartelaBG cartela, string nome) => (int[])typeof(CartelaBG).GetField(nome).GetValue(cartela);

    /// <summary>
    /// The prize must equal the single listed amount, so any smaller pattern that the same cells
    /// also complete is not added on top. The text uses the #,##0.00 format, so 750 shows as "WINS
    /// $ 750.00".
    /// </summary>
    [Theory]
    [InlineData("quatrocantospatern", 1f)]
    [InlineData("l1Patern", 2f)]
    [InlineData("duaslinhasv", 5f)]
    [InlineData("treslinhasv", 40f)]
    [InlineData("hpatern", 50f)]
    [InlineData("cpatern", 500f)]
    [InlineData("almostPatern", 750f)]
    public void CadaPadraoPagaSeuPremioSemOsMenoresQueContem(string padrao, float premio)
    {
        var cartela = Cartela();
        Marca(cartela, Padrao(cartela, padrao));
        Assert.Equal(premio, cartela.getPremio());
        Assert.Equal($"WINS $ {premio:#,##0.00}", Mesa.Texto("Cartela1.txtPremio"));
    }

    /// <summary>
    /// Two full lines pay the double-line prize of 100, not 2 + 2.
    /// </summary>
    [Fact]
    public void LinhaDuplaPagaSoADupla()
    {
        var cartela = Cartela();
        Marca(cartela, cartela.l1Patern.Concat(cartela.l2Patern).ToArray());
        Assert.Equal(100f, cartela.getPremio());
    }

    /// <summary>
    /// The third line alone pays 2. Completing the C leaves 500, so the line's 2 is absorbed.
    /// Completing the almost pattern gives 752, which is its 750 plus the line's 2.
    /// </summary>
    [Theory]
    [InlineData("cpatern", 500f)]
    [InlineData("almostPatern", 752f)]
    public void TerceiraLinhaNaoPagaSobOCMasPagaSobOQuase(string padrao, float premio)
    {
        var cartela = Cartela();
        Marca(cartela, cartela.l3Patern);
        Assert.Equal(2f, cartela.getPremio());
        Marca(cartela, Padrao(cartela, padrao).Except(cartela.l3Patern).ToArray());
        Assert.Equal(premio, cartela.getPremio());
    }

    /// <summary>
    /// After a further 0.5 s, the corner cells and the matching stones on panel miniPremio0 still
    /// show "verde", so a finished pattern stays lit instead of blinking.
    /// </summary>
    [Fact]
    public void PadraoFeitoFicaVerdeENaoPisca()
    {
        var cartela = Cartela();
        Marca(cartela, cartela.quatrocantospatern);
        Mesa.Digita("wait 0.5");
        foreach (var i in cartela.quatrocantospatern)
        {
            Assert.Equal("verde", Mesa.Estado($"Cartela1.numBG{i}"));
            Assert.Equal("verde", Mesa.Estado($"miniPremio0.pedras{i}"));
        }
    }

    /// <summary>
    /// Marking cells 0, 2 and 12 leaves cell 14 as the one missing ball: it turns "amarelo" and
    /// shows "1". Adding 4, 6, 10 and 14 leaves cell 8 missing, which shows "BONUS". After three
    /// bet decreases and a Reset, the same near miss shows "$ 0.10".
    /// </summary>
    [Fact]
    public void QuaseMostraOValorEmJogoOuBonus()
    {
        var cartela = Cartela();
        Marca(cartela, 0, 2, 12);
        Assert.Equal("amarelo", Mesa.Estado("Cartela1.numBG14"));
        Assert.Equal("1", Mesa.Texto("Cartela1.txtMelado14"));
        Marca(cartela, 4, 6, 10, 14);
        Assert.Equal("BONUS", Mesa.Texto("Cartela1.txtMelado8"));
        Mesa.Digita("BingoGoal.setAposta 0", "BingoGoal.setAposta 0", "BingoGoal.setAposta 0");
        cartela.Reset();
        Marca(cartela, 0, 2, 12);
        Assert.Equal("$ 0.10", Mesa.Texto("Cartela1.txtMelado14"));
    }

    /// <summary>
    /// The 15 numbers of Cartela2 never appear on Cartela1, since the cards share no numbers. The
    /// full card is therefore completed on the 30th check. It pays 1500 with no jackpot, whether
    /// backGround is set or not.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AcumuladoSoComMenosDe30Bolas(bool fundo)
    {
        var cartela = Cartela();
        cartela.backGround = fundo;
        var fora = Mesa.Pega<CartelaBG>("Cartela2").numeros;
        foreach (var n in fora) cartela.check(n);
        Marca(cartela, cartela.fullPatern);
        Assert.Equal(1500f, cartela.getPremio());
        Assert.Equal(0f, cartela.acumulado);
    }

    /// <summary>
    /// After the wait, the prize is exactly the 5 passed to pagaBonus, so the bonus amount is
    /// counted once.
    /// </summary>
    [Fact]
    public void BonusPagoContaUmaVez()
    {
        var cartela = Cartela();
        Marca(cartela, cartela.bonusPatern);
        cartela.pagaBonus(5);
        Mesa.Digita("wait 0.1");
        Assert.Equal(5f, cartela.getPremio());
    }

    /// <summary>
    /// Each call after a near miss returns the current price and raises the next one by 3.5% of the
    /// first price, not compounded. The sequence is 0.035, 0.035 × 1.035, 0.035 × 1.07, checked to
    /// 6 decimals.
    /// </summary>
    [Fact]
    public void PrecoDoExtraSobe35PorCentoPorExtra()
    {
        var cartela = Cartela();
        Marca(cartela, 0, 2, 12);
        Assert.Equal(0.035m, cartela.extraPrice(), 6);
        Assert.Equal(0.035m * 1.035m, cartela.extraPrice(), 6);
        Assert.Equal(0.035m * 1.07m, cartela.extraPrice(), 6);
    }

    /// <summary>
    /// Reset keeps the 15 printed numbers. It clears marks, near-miss texts, the stones of panel
    /// miniPremio6, the prize text, the Bonus object, both flags and the prize. extraPrice returns
    /// 0 because no near miss remains.
    /// </summary>
    [Fact]
    public void ResetGuardaOsNumerosELimpaORestante()
    {
        var cartela = Cartela();
        var numeros = Mesa.Numeros("Cartela1");
        Marca(cartela, cartela.bonusPatern);
        Marca(cartela, 1, 3);
        cartela.backGround = true;
        cartela.Reset();
        Assert.Equal(numeros, Mesa.Numeros("Cartela1"));
        Assert.All(Enumerable.Range(0, 15), i => Assert.Equal("branco", Mesa.Estado($"Cartela1.numBG{i}")));
        Assert.All(Enumerable.Range(0, 15), i => Assert.Equal("", Mesa.Texto($"Cartela1.txtMelado{i}")));
        Assert.All(Enumerable.Range(0, 15), i => Assert.Equal("trans", Mesa.Estado($"miniPremio6.pedras{i}")));
        Assert.Equal("", Mesa.Texto("Cartela1.txtPremio"));
        Assert.False(Mesa.Ativo("Cartela1.Bonus"));
        Assert.False(cartela.FezBonus);
        Assert.False(cartela.temExtra);
        Assert.Equal(0f, cartela.getPremio());
        Assert.Equal(0m, cartela.extraPrice());
    }
}
