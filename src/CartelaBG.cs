using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public partial class CartelaBG : MonoBehaviour
{
    public UnityEngine.AudioSource snd2col;

    public UnityEngine.AudioSource sndAcumulado;

    public UnityEngine.AudioSource sndBaixo;

    public UnityEngine.AudioSource sndBingo;

    public UnityEngine.AudioSource sndBonus;

    public UnityEngine.AudioSource sndDuploTriangulo;

    public UnityEngine.AudioSource sndDW;

    public UnityEngine.AudioSource sndH;

    public UnityEngine.AudioSource sndLinha;

    public UnityEngine.AudioSource sndLinhaDupla;

    public UnityEngine.AudioSource sndM;

    public UnityEngine.AudioSource sndPerimetro;

    public UnityEngine.GameObject[] pedras;

    public UnityEngine.UI.Text[] txtMelado;

    public UnityEngine.UI.Text[] num;

    public UnityEngine.Animator[] numBG;

    public UnityEngine.Animator cartelaAnim;

    public UnityEngine.UI.Text txtPremio;

    public int cn;

    public UnityEngine.UI.Text capcn;

    private int langID;

    private System.Single[] ValorMelado = new System.Single[15];

    public UnityEngine.GameObject linhaAcumulado;

    public UnityEngine.GameObject linhaBingo;

    public miniPShow[] miniPremio;

    public bool temExtra;

    public UnityEngine.GameObject linha1;

    public UnityEngine.GameObject linha2;

    public UnityEngine.GameObject almost;

    public UnityEngine.GameObject linha3;

    public UnityEngine.GameObject linhaC;

    public UnityEngine.GameObject Bonus;

    public UnityEngine.GameObject tresLV;

    public UnityEngine.GameObject H;

    public UnityEngine.GameObject linha2col;

    public UnityEngine.GameObject triangulo;

    public UnityEngine.GameObject triangulo2;

    public UnityEngine.GameObject cruz;

    public UnityEngine.GameObject v1;

    public UnityEngine.GameObject v2;

    public System.Single acumulado = 5000;

    private System.Single premio;

    private System.Int32 aposta;

    private System.Int32 ExtraIndex;

    private System.Single[] premios =
    {
        0.1f,
        0.2f,
        0.5f,
        4F,
        5F,
        10F,
        0F,
        50F,
        75F,
        150F
    };

    private System.Single[] apostamult =
    {
        1F,
        2.5f,
        5F,
        10F,
        20F,
        50F,
        100F
    };

    private System.Int32 conta;

    private System.Boolean match_e;

    private System.Boolean Alterou;

    private System.Boolean[] vm = new System.Boolean[15];

    private System.Boolean[] curPatern = new System.Boolean[15];

    public System.Int32[] fullPatern =
    {
        0,
        3,
        6,
        9,
        12,
        1,
        4,
        7,
        10,
        13,
        2,
        5,
        8,
        11,
        14
    };

    public System.Int32[] almostPatern =
    {
        0,
        1,
        2,
        4,
        6,
        7,
        8,
        10,
        12,
        13,
        14
    };

    public System.Int32[] cpatern =
    {
        0,
        1,
        2,
        3,
        5,
        6,
        8,
        9,
        11,
        12,
        14
    };

    public System.Int32[] bonusPatern =
    {
        0,
        2,
        4,
        6,
        8,
        10,
        12,
        14
    };

    public System.Int32[] quatrocantospatern =
    {
        0,
        2,
        12,
        14
    };

    public System.Int32[] duaslinhasv =
    {
        0,
        1,
        2,
        12,
        13,
        14
    };

    public System.Int32[] treslinhasv =
    {
        0,
        1,
        2,
        6,
        7,
        8,
        12,
        13,
        14
    };

    public System.Int32[] hpatern =
    {
        0,
        1,
        2,
        4,
        7,
        10,
        12,
        13,
        14
    };

    public System.Int32[] l1Patern =
    {
        0,
        3,
        6,
        9,
        12
    };

    public System.Int32[] l2Patern =
    {
        1,
        4,
        7,
        10,
        13
    };

    public System.Int32[] l3Patern =
    {
        2,
        5,
        8,
        11,
        14
    };

    public System.Boolean isAcumulado = true;

    private System.Boolean cvm;

    private System.Boolean fezCheia;

    private System.Boolean fezAlmost;

    private System.Boolean fezC;

    public System.Boolean firstBonus = true;

    public System.Boolean FezBonus;

    private System.Boolean fezDupla;

    private System.Boolean fezH;

    private System.Boolean fez3lv;

    private System.Boolean fez2lv;

    private System.Boolean fez1;

    private System.Boolean fez2;

    private System.Boolean fez3;

    private System.Boolean fezQuatroCantos;

    private System.Single valorBonus;

    public System.Boolean backGround;

    private System.Boolean saiuAcumulado;

    public System.Int32[] numeros = new System.Int32[15];

    private IEnumerator Paga(System.Single Ganho)
    {
        System.Single tmpGanho = Ganho;
        // Each step adds Ganho/aposta, so the count-up takes about aposta steps; aposta is a
        // bet-level index, so at aposta 0 this divides by zero and the step is infinite or NaN.
        // Example: Ganho 50, aposta 5 gives steps of 10, five frames of about 1 ms.
        System.Single tmpG = ((System.Single)(Ganho / aposta));
        System.Single oldCreditos = premio;
        while (tmpGanho > 0)
        {
            oldCreditos += tmpG;
            tmpGanho -= tmpG;
            // The label is only written while the running total is below the final sum, so float
            // overshoot on the last step is never shown; the exact total is written after the
            // loop.
            if (!(oldCreditos >= premio + Ganho)) txtPremio.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Tradutor.ganhou(langID), " "), String.Format("{0:$ #,##0.00}", (System.Object)oldCreditos));
            yield return new UnityEngine.WaitForSeconds(0.001f);
        }

        // premio is only raised once the whole animation has run; getPremio called during the
        // count-up still returns the old value.
        premio += Ganho;
        firstBonus = (System.Boolean)false;
        Ganho = ((System.Single)0);
        txtPremio.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Tradutor.ganhou(langID), " "), String.Format("{0:$ #,##0.00}", (System.Object)premio));
        yield break;
    }

    public virtual void pagaBonus(System.Single valor)
    {
        CartelaBG coroutineThis = this;
        valorBonus = valor;
        StartCoroutine(coroutineThis.Paga(valor));
    }

    public virtual System.Single getPremio()
    {
        // The bonus is added to the payout only once: the first call while its count-up runs, or
        // the end of the count-up, clears firstBonus; then premio alone is returned.
        System.Single tmp = ((System.Single)((premio + valorBonus)));
        System.Single resultado;
        // pagaBonus() here is the parameterless rule check (no full card and no almost), not the
        // overload that starts the count-up.
        if (pagaBonus() && firstBonus && !(valorBonus <= 0))
        {
            UnityEngine.MonoBehaviour.print("COM BONUS");
            firstBonus = false;
            resultado = tmp;
        }
        else
            resultado = premio;
        return resultado;
    }

    private System.Boolean pausado;

    private System.Boolean melada;

    public virtual System.Boolean inPause()
    {
        return (System.Boolean)pausado;
    }

    private IEnumerator doPause(System.Single tm)
    {
        this.pausado = (System.Boolean)(System.Boolean)true;
        // The wait is scaled by the current timeScale, and WaitForSeconds runs in scaled time, so
        // the real pause stays about tm seconds whatever speed the game runs at. Afterwards
        // timeScale is forced back to 1.
        yield return new UnityEngine.WaitForSeconds(((System.Single)tm * UnityEngine.Time.timeScale));
        UnityEngine.Time.timeScale = ((System.Single)1);
        // One extra frame passes before pausado is cleared, so inPause() stays true through the
        // frame in which timeScale is reset.
        yield return null;
        pausado = (System.Boolean)(System.Boolean)false;
        yield break;
    }

    public virtual System.Boolean filar()
    {
        return (System.Boolean)melada;
    }

    public virtual void desativaAcumulado()
    {
        // The jackpot can be switched off only while it has not been won on this card; once
        // saiuAcumulado is set this call does nothing.
        if (!saiuAcumulado) this.isAcumulado = (System.Boolean)(System.Boolean)false;
    }

    private void setNormal(System.Int32 n)
    {
        numBG[n].Play("branco", 0);
    }

    public virtual void escondeLinhas()
    {
        linhaAcumulado.SetActive((System.Boolean)false);
        linhaBingo.SetActive((System.Boolean)false);
        linha1.SetActive((System.Boolean)false);
        linha2.SetActive((System.Boolean)false);
        linha3.SetActive((System.Boolean)false);
        almost.SetActive((System.Boolean)false);
        linhaC.SetActive((System.Boolean)false);
        Bonus.SetActive((System.Boolean)false);
        tresLV.SetActive((System.Boolean)false);
        H.SetActive((System.Boolean)false);
        linha2col.SetActive((System.Boolean)false);
    }

    /// <summary>
    /// Puts the card back as at the start of a round; its numbers (num, numeros) and acumulado stay.
    /// </summary>
    public virtual void Reset()
    {
        for (System.Int32 i = 0; i < 15; ++i)
        {
            setNormal(i);
            num[i].color = ((UnityEngine.Color)UnityEngine.Color.black);
            curPatern[i] = (System.Boolean)false;
            vm[i] = (System.Boolean)false;
            ValorMelado[i] = ((System.Single)0);
            txtMelado[i].text = string.Empty;
        }

        fezCheia = (System.Boolean)false;
        fezAlmost = (System.Boolean)false;
        fezC = (System.Boolean)false;
        FezBonus = (System.Boolean)false;
        fezDupla = (System.Boolean)false;
        fezH = (System.Boolean)false;
        fez3lv = (System.Boolean)false;
        fez2lv = (System.Boolean)false;
        fez1 = (System.Boolean)false;
        fez2 = (System.Boolean)false;
        fez3 = (System.Boolean)false;
        fezQuatroCantos = (System.Boolean)false;
        firstBonus = (System.Boolean)true;
        premio = ((System.Single)0);
        valorBonus = ((System.Single)0);
        conta = 0;
        ExtraIndex = 0;
        melada = (System.Boolean)false;
        match_e = (System.Boolean)false;
        temExtra = (System.Boolean)false;
        saiuAcumulado = (System.Boolean)false;
        backGround = (System.Boolean)false;
        escondeLinhas();
        for (System.Int32 i = 0; i < miniPremio.Length; ++i)
            miniPremio[i].reset();
        txtPremio.text = string.Empty;
    }

    /// <summary>
    /// Marks a prize pattern done: its cells turn green on the card and on prize panel p, where
    /// they stop blinking.
    /// </summary>
    public virtual void ligaBloco(System.Int32[] bloco, System.Int32 p)
    {
        for (System.Int32 i = 0; i < bloco.Length; ++i)
            verde(bloco[i]);
        miniPremio[p].desligaBloco(bloco);
        miniPremio[p].marca(bloco);
    }

    public virtual void showLinhasBingo()
    {
        linhaBingo.SetActive((System.Boolean)true);
        for (System.Int32 i = 0; i < miniPremio.Length; ++i)
            miniPremio[i].reset();
    }

    /// <summary>
    /// Each marcou* check counts marked cells of its pattern and returns true only when all of them
    /// are marked. When exactly one is missing, that cell is highlighted through pisca with the
    /// prize index for this pattern, so the player sees the amount at stake. Only marcouCheia also
    /// sets melada.
    /// </summary>
    public virtual System.Boolean marcouCheia()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)fullPatern.Length); ++i)
            if (curPatern[fullPatern[i]] == val)
                ++acertos;

        // With 15 cells, 14 hits means one number short of a full card; pisca gets prize index 9,
        // the full-card prize.
        if (acertos == ((System.Int64)fullPatern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)fullPatern.Length); ++i)
                if (!curPatern[fullPatern[i]])
                {
                    pisca(fullPatern[i], 9);
                    break;
                }

            // melada is never cleared here; once set, filar() keeps returning true even after the
            // card is completed.
            melada = (System.Boolean)(System.Boolean)true;
        }

        return (System.Boolean)(((System.Int64)((System.Int64)fullPatern.Length) == acertos));
    }

    public virtual System.Boolean marcouAlmost()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)almostPatern.Length); ++i)
            if (curPatern[almostPatern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)almostPatern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)almostPatern.Length); ++i)
                if (!curPatern[almostPatern[i]])
                {
                    pisca(almostPatern[i], 8);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)almostPatern.Length) == acertos));
    }

    public virtual System.Boolean marcouC()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)cpatern.Length); ++i)
            if (curPatern[cpatern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)cpatern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)cpatern.Length); ++i)
                if (!curPatern[cpatern[i]])
                {
                    pisca(cpatern[i], 7);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)cpatern.Length) == acertos));
    }

    public virtual System.Boolean marcouBonus()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)bonusPatern.Length); ++i)
            if (curPatern[bonusPatern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)bonusPatern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)bonusPatern.Length); ++i)
                if (!curPatern[bonusPatern[i]])
                {
                    pisca(bonusPatern[i], 10);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)bonusPatern.Length) == acertos));
    }

    public virtual System.Boolean marcouH()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)hpatern.Length); ++i)
            if (curPatern[hpatern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)hpatern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)hpatern.Length); ++i)
                if (!curPatern[hpatern[i]])
                {
                    pisca(hpatern[i], 4);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)hpatern.Length) == acertos));
    }

    public virtual System.Boolean marcou3col()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)treslinhasv.Length); ++i)
            if (curPatern[treslinhasv[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)treslinhasv.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)treslinhasv.Length); ++i)
                if (!curPatern[treslinhasv[i]])
                {
                    pisca(treslinhasv[i], 3);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)treslinhasv.Length) == acertos));
    }

    public virtual System.Boolean marcou2Col()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)duaslinhasv.Length); ++i)
            if (curPatern[duaslinhasv[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)duaslinhasv.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)duaslinhasv.Length); ++i)
                if (!curPatern[duaslinhasv[i]])
                {
                    pisca(duaslinhasv[i], 2);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)duaslinhasv.Length) == acertos));
    }

    public virtual System.Boolean marcouQuatroCantos()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)quatrocantospatern.Length); ++i)
            if (curPatern[quatrocantospatern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)quatrocantospatern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)quatrocantospatern.Length); ++i)
                if (!curPatern[quatrocantospatern[i]])
                {
                    pisca(quatrocantospatern[i], 0);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)quatrocantospatern.Length) == acertos));
    }

    public virtual System.Boolean marcouLinha1()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)l1Patern.Length); ++i)
            if (curPatern[l1Patern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)l1Patern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)l1Patern.Length); ++i)
                if (!curPatern[l1Patern[i]])
                {
                    // The missing cell of a line shows the double-line prize (index 5) when
                    // another line is already done and no double has been paid; otherwise it shows
                    // the single-line prize (index 1).
                    if (!fezDupla && fez2 || !fezDupla && fez3)
                        pisca(l1Patern[i], 5);
                    else
                        pisca(l1Patern[i], 1);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)l1Patern.Length) == acertos));
    }

    public virtual System.Boolean marcouLinha2()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)l2Patern.Length); ++i)
            if (curPatern[l2Patern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)l2Patern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)l2Patern.Length); ++i)
                if (!curPatern[l2Patern[i]])
                {
                    if (!fezDupla && fez1 || !fezDupla && fez3)
                        pisca(l2Patern[i], 5);
                    else
                        pisca(l2Patern[i], 1);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)l2Patern.Length) == acertos));
    }

    public virtual System.Boolean marcouLinha3()
    {
        System.Boolean val = (System.Boolean)true;
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < ((System.Int64)l3Patern.Length); ++i)
            if (curPatern[l3Patern[i]] == val)
                ++acertos;

        if (acertos == ((System.Int64)l3Patern.Length) - 1)
        {
            for (System.Int32 i = 0; i < ((System.Int64)l3Patern.Length); ++i)
                if (!curPatern[l3Patern[i]])
                {
                    if (!fezDupla && fez1 || !fezDupla && fez2)
                        pisca(l3Patern[i], 5);
                    else
                        pisca(l3Patern[i], 1);
                    break;
                }
        }

        return (System.Boolean)(((System.Int64)((System.Int64)l3Patern.Length) == acertos));
    }

    public virtual void setAposta(System.Int32 ap)
    {
        aposta = ((System.Int32)ap);
    }

    /// <summary>
    /// The extra price is 3.5% of the sum of all values at stake, raised by 3.5% more for each
    /// extra already bought. Example: at stake 100 and ExtraIndex 2 gives 3.5 * (1 + 0.07) = 3.745.
    /// Each call also advances ExtraIndex, so calling it twice raises the next price.
    /// </summary>
    public virtual System.Decimal extraPrice()
    {
        System.Single Valor = ((System.Single)0);
        System.Single LinhaExtra = ((System.Single)0);
        System.Single ValorExtra = ((System.Single)0);
        System.Single Total = ((System.Single)0);
        Valor = ((System.Single)0);
        for (System.Int32 i = 0; i < ((System.Int64)ValorMelado.Length); ++i)
            Valor += ValorMelado[i];

        ValorExtra = ((System.Single)((Valor * 0.035f)));
        // 3.5f * ExtraIndex is a float, so the division by 100 is not integer division.
        LinhaExtra = ((System.Single)((3.5f * ExtraIndex / 100)));
        Total = ((System.Single)((ValorExtra * LinhaExtra + ValorExtra)));
        ExtraIndex = ((System.Int32)(System.Int32)(++ExtraIndex));
        return (System.Decimal)Total;
    }

    /// <summary>
    /// p selects the prize row in premios and the miniPremio panel; p of 10 or more is the bonus
    /// case, which stands for 15 times the bet multiplier and shows the word BONUS. In background
    /// mode nothing is marked or stored.
    /// </summary>
    public virtual void pisca(System.Int32 n, System.Int32 p)
    {
        if (!backGround)
        {
            vm[n] = (System.Boolean)(System.Boolean)true;
            amarelo(n);
            if (p < 10)
            {
                // Amounts of 1 or more are shown rounded to whole numbers with no currency sign;
                // smaller amounts are formatted as currency with two decimals. ValorMelado keeps
                // the unrounded value.
                System.Int32 extra = ((System.Int32)((System.Int32)UnityEngine.Mathf.Round(((System.Single)((premios[p] * apostamult[aposta]))))));
                ValorMelado[n] = ((System.Single)((premios[p] * apostamult[aposta])));
                if (!(premios[p] * apostamult[aposta] >= 1F))
                    txtMelado[n].text = String.Format("{0:$ #,##0.00}", (System.Object)((System.Single)((premios[p] * apostamult[aposta]))));
                else
                    txtMelado[n].text = extra.ToString();
                miniPremio[p].pisca(n);
            }
            else
            {
                // Prize index 6 is 0 in premios, so the bonus amount at stake is written here
                // directly and shown on panel 6.
                ValorMelado[n] = ((System.Single)((15F * apostamult[aposta])));
                txtMelado[n].text = "BONUS";
                miniPremio[6].pisca(n);
            }
        }
    }

    public virtual void marca(System.Int32 n)
    {
        numBG[n].Play("check", 0);
    }

    public virtual void amarelo(System.Int32 n)
    {
        numBG[n].Play("amarelo", 0);
        this.temExtra = (System.Boolean)(System.Boolean)true;
    }

    public virtual void verde(System.Int32 n)
    {
        numBG[n].Play("verde", 0);
        num[n].color = ((UnityEngine.Color)UnityEngine.Color.white);
    }

    public virtual void piscap1(System.Int32 n)
    {}

    public virtual void piscap2(System.Int32 n)
    {}

    public virtual void piscavm(System.Int32 n)
    {
        vm[n] = (System.Boolean)(System.Boolean)true;
    }

    public virtual void Start()
    {
        UnityEngine.SystemLanguage idioma = UnityEngine.Application.systemLanguage;
        // Languages other than Portuguese, English and Spanish fall back to English, index 1.
        if (idioma == UnityEngine.SystemLanguage.Portuguese)
            langID = 0;
        else if (idioma == UnityEngine.SystemLanguage.English)
            langID = 1;
        else if (idioma == UnityEngine.SystemLanguage.Spanish)
            langID = 2;
        else
            langID = 1;
        capcn.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Tradutor.cartela_s(langID), ": "), cn.ToString());
    }

    public virtual void Update()
    {
    }

    public virtual void setNum(System.Int32 n, System.Int32 numero)
    {
        // The number is stored in numeros and shown as text; check later matches by that text, not
        // by numeros.
        numero = ((System.Int32)(numeros[n] = ((System.Int32)numero)));
        num[n].text = ((System.Int32)numero).ToString();
    }

    private System.Int32 sIndex;

    public virtual void simulacc()
    {
        // Marks the next cell of the middle row by reading its shown number; sIndex is never
        // reset, so past five calls it runs off the end of l2Patern.
        System.String txt = ((System.String)num[l2Patern[sIndex]].text);
        check(int.Parse(txt));
        ++sIndex;
    }

    public virtual System.Boolean e_match()
    {
        return (System.Boolean)match_e;
    }

    public virtual void check(System.Int32 n)
    {
        // match_e is cleared on every call, even when the card is already full and the method
        // returns early.
        this.match_e = (System.Boolean)(System.Boolean)false;
        UnityEngine.Color32 color = ((UnityEngine.Color32)new UnityEngine.Color32(((System.Byte)88), ((System.Byte)38), ((System.Byte)48), ((System.Byte)255)));
        if (fezCheia) return;
        // The drawn number is compared to the cell text in plain decimal, the same form setNum
        // writes.
        System.String x = ((System.String)n.ToString(string.Empty));
        // conta counts every draw passed in, matched or not; it drives the jackpot limit (below
        // 30) and the match flag (above 30).
        this.conta = ((System.Int32)(System.Int32)(++conta));
        for (System.Int32 i = 0; i < 15; ++i)
            if (num[i].text == x)
            {
                if (!backGround) marca(i);
                // After 30 draws, match_e reports a new hit on a cell not marked before; a
                // repeated number does not set it.
                if (conta > 30 && !curPatern[i]) this.match_e = (System.Boolean)(System.Boolean)true;
                curPatern[i] = (System.Boolean)(System.Boolean)true;
                if (!backGround) num[i].color = ((UnityEngine.Color)color);
                if (!backGround)
                    checkPremio();
                else checkPremioBackground();
                // Only the first cell with that text is marked; duplicates on one card would leave
                // the rest unmarked.
                break;
            }

        if (conta > 30 && !match_e) this.match_e = (System.Boolean)(System.Boolean)false;
        if (!backGround)
        {
            // Once any line or double is paid, its line prizes are switched off on the panels so
            // they are not offered again.
            if (fezDupla)
            {
                if (fez1) miniPremio[5].desligaBloco(l1Patern);
                if (fez2) miniPremio[5].desligaBloco(l2Patern);
                if (fez3) miniPremio[5].desligaBloco(l3Patern);
                miniPremio[1].desligaBloco(((System.Int32[])l1Patern));
                miniPremio[1].desligaBloco(((System.Int32[])l2Patern));
                miniPremio[1].desligaBloco(((System.Int32[])l3Patern));
            }
            else if (fez1 || fez2 || fez3)
            {
                miniPremio[1].desligaBloco(((System.Int32[])l1Patern));
                miniPremio[1].desligaBloco(((System.Int32[])l2Patern));
                miniPremio[1].desligaBloco(((System.Int32[])l3Patern));
            }

            if (melada)
            {
                // The last miniPremio panel is left alone when one number is missing from a full
                // card; all the others are reset.
                for (System.Int32 i = 0; i < miniPremio.Length - 1; ++i)
                    miniPremio[i].reset();
            }
        }
    }

    /// <summary>
    /// Waits one frame, then runs the checks again so that near-miss highlights match the card
    /// state after this draw's prizes. The single-line checks only run when exactly one line is
    /// done, to show the double-line amount for the other two.
    /// </summary>
    public virtual IEnumerator Rec()
    {
        Alterou = false;
        yield return null;
        marcou2Col();
        marcou3col();
        marcouH();
        if (fez1 || fez2 || fez3)
        {
            if (fez1 && !fez2 && !fez3) marcouLinha2();
            if (fez1 && !fez2 && !fez3) marcouLinha3();
            if (fez2 && !fez1 && !fez3) marcouLinha1();
            if (fez2 && !fez1 && !fez3) marcouLinha3();
            if (fez3 && !fez1 && !fez2) marcouLinha1();
            if (fez3 && !fez1 && !fez2) marcouLinha2();
        }

        marcouBonus();
        // fezC is tested here so that a completed C shape is not highlighted again.
        if (!fezC) marcouC();
        marcouAlmost();
        marcouCheia();
    }

    public virtual void checkPremio()
    {
        CartelaBG coroutineThis = this;
        // The full card, almost and C shape are exclusive tiers checked from largest down; only
        // the first one reached in a draw is taken, and the smaller patterns are only checked when
        // none of those three hits.
        premio = ((System.Single)0);
        if (!fezCheia && marcouCheia())
        {
            this.fezCheia = (System.Boolean)(System.Boolean)true;
            escondeLinhas();
            showLinhasBingo();
            UnityEngine.MonoBehaviour.print(RuntimeServices.op_Addition("CONTA: ", (System.Object)conta));
            // A full card within fewer than 30 draws wins the jackpot while it is above zero;
            // otherwise the jackpot is set to 0 and the fixed full-card prize applies.
            if (conta < 30 && !(acumulado <= 0))
            {
                escondeLinhas();
                linhaAcumulado.SetActive((System.Boolean)true);
                sndAcumulado.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)10)));
                this.saiuAcumulado = (System.Boolean)(System.Boolean)true;
                this.premio = ((System.Single)acumulado);
            }
            else
            {
                this.acumulado = ((System.Single)0);
                sndBingo.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)10)));
                this.premio = ((System.Single)((premios[9] * apostamult[aposta])));
            }

            ligaBloco(fullPatern, 9);
            if (!(premio <= 0))
                txtPremio.text = ((System.Single)premio).ToString();
            else
                txtPremio.text = string.Empty;
        }
        else if (!fezAlmost && marcouAlmost())
        {
            this.fezAlmost = (System.Boolean)(System.Boolean)true;
            almost.SetActive((System.Boolean)true);
            premio = ((System.Single)((premios[8] * apostamult[aposta])));
            sndPerimetro.Play();
            StartCoroutine(coroutineThis.doPause(((System.Single)sndPerimetro.clip.length)));
            ligaBloco(almostPatern, 8);
        }
        else if (!fezC && marcouC())
        {
            this.fezC = (System.Boolean)(System.Boolean)true;
            linhaC.SetActive((System.Boolean)true);
            premio = ((System.Single)((premios[7] * apostamult[aposta])));
            sndDuploTriangulo.Play();
            StartCoroutine(coroutineThis.doPause(((System.Single)sndDuploTriangulo.clip.length)));
            ligaBloco(cpatern, 7);
        }
        else
        {
            if (!FezBonus && marcouBonus())
            {
                this.FezBonus = (System.Boolean)(System.Boolean)true;
                Bonus.SetActive((System.Boolean)true);
                sndBonus.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)sndBonus.clip.length)));
                ligaBloco(bonusPatern, 6);
                VariaveisBingo.inBonus = (System.Boolean)(System.Boolean)true;
            }

            // A double line is two of the three rows complete. It must be checked before the
            // single lines, because those set fez1..fez3, and the near-miss checks use them to
            // pick the double or single-line prize.
            if (!fezDupla && marcouLinha1() && marcouLinha2() || (!fezDupla && marcouLinha1() && marcouLinha3() || !fezDupla && marcouLinha3() && marcouLinha2()))
            {
                this.fezDupla = (System.Boolean)(System.Boolean)true;
                sndLinhaDupla.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)sndLinhaDupla.clip.length)));
                if (marcouLinha1())
                {
                    ligaBloco(l1Patern, 5);
                    linha1.SetActive((System.Boolean)true);
                }

                if (marcouLinha2())
                {
                    ligaBloco(l2Patern, 5);
                    linha2.SetActive((System.Boolean)true);
                }

                if (marcouLinha3())
                {
                    ligaBloco(l3Patern, 5);
                    linha3.SetActive((System.Boolean)true);
                }

                miniPremio[5].ligaLinha(5);
            }

            // The three-column shape plays its sound but, unlike the other prizes, starts no
            // pause.
            if (!fez3lv && marcou3col())
            {
                this.fez3lv = (System.Boolean)(System.Boolean)true;
                tresLV.SetActive((System.Boolean)true);
                sndM.Play();
                ligaBloco(treslinhasv, 3);
            }

            if (!fezH && marcouH())
            {
                this.fezH = (System.Boolean)(System.Boolean)true;
                sndH.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)sndH.clip.length)));
                ligaBloco(hpatern, 4);
                H.SetActive((System.Boolean)true);
            }

            if (!fez2lv && marcou2Col())
            {
                this.fez2lv = (System.Boolean)(System.Boolean)true;
                linha2col.SetActive((System.Boolean)true);
                snd2col.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)snd2col.clip.length)));
                ligaBloco(duaslinhasv, 2);
            }

            if (!fezQuatroCantos && marcouQuatroCantos())
            {
                this.fezQuatroCantos = (System.Boolean)(System.Boolean)true;
                sndBaixo.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)sndBaixo.clip.length)));
                ligaBloco(quatrocantospatern, 0);
            }

            if (!fez1 && marcouLinha1())
            {
                this.fez1 = (System.Boolean)(System.Boolean)true;
                linha1.SetActive((System.Boolean)true);
                miniPremio[1].ligaLinha(1);
                sndLinha.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)sndLinha.clip.length)));
                ligaBloco(l1Patern, 1);
            }

            if (!fez2 && marcouLinha2())
            {
                this.fez2 = (System.Boolean)(System.Boolean)true;
                linha2.SetActive((System.Boolean)true);
                sndLinha.Play();
                miniPremio[1].ligaLinha(1);
                StartCoroutine(coroutineThis.doPause(((System.Single)sndLinha.clip.length)));
                ligaBloco(l2Patern, 1);
            }

            if (!fez3 && marcouLinha3())
            {
                this.fez3 = (System.Boolean)(System.Boolean)true;
                linha3.SetActive((System.Boolean)true);
                miniPremio[1].ligaLinha(1);
                sndLinha.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)sndLinha.clip.length)));
                ligaBloco(l3Patern, 1);
            }

            // The four corners are checked a second time after the lines; a corner cell completed
            // by a line in the same draw is caught here without lighting its block.
            if (!fezQuatroCantos && marcouQuatroCantos())
            {
                this.fezQuatroCantos = (System.Boolean)(System.Boolean)true;
                sndBaixo.Play();
                StartCoroutine(coroutineThis.doPause(((System.Single)sndBaixo.clip.length)));
            }
        }

        calculaPremio();
    }

    /// <summary>
    /// Same prize rules as checkPremio with no display, sound or pause; it only sets the flags that
    /// calculaPremio reads.
    /// </summary>
    public virtual void checkPremioBackground()
    {
        premio = ((System.Single)0);
        if (!fezCheia && marcouCheia())
        {
            this.fezCheia = (System.Boolean)(System.Boolean)true;
            if (conta < 30 && !(acumulado <= 0))
            {
                this.saiuAcumulado = (System.Boolean)(System.Boolean)true;
                this.premio = ((System.Single)acumulado);
            }
            else
            {
                this.acumulado = ((System.Single)0);
                premio = ((System.Single)((premios[9] * apostamult[aposta])));
            }
        }
        else if (!fezAlmost && marcouAlmost())
        {
            this.fezAlmost = (System.Boolean)(System.Boolean)true;
            premio = ((System.Single)((premios[8] * apostamult[aposta])));
        }
        else if (!fezC && marcouC())
        {
            this.fezC = (System.Boolean)(System.Boolean)true;
            premio = ((System.Single)((premios[7] * apostamult[aposta])));
        }
        else
        {
            if (!FezBonus && marcouBonus()) this.FezBonus = (System.Boolean)(System.Boolean)true;
            if (!fezDupla && marcouLinha1() && marcouLinha2() || (!fezDupla && marcouLinha1() && marcouLinha3() || !fezDupla && marcouLinha3() && marcouLinha2())) this.fezDupla = (System.Boolean)(System.Boolean)true;
            if (!fez3lv && marcou3col()) this.fez3lv = (System.Boolean)(System.Boolean)true;
            if (!fezH && marcouH()) this.fezH = (System.Boolean)(System.Boolean)true;
            if (!fez2lv && marcou2Col()) this.fez2lv = (System.Boolean)(System.Boolean)true;
            if (!fezQuatroCantos && marcouQuatroCantos()) this.fezQuatroCantos = (System.Boolean)(System.Boolean)true;
            if (!fez1 && marcouLinha1()) this.fez1 = (System.Boolean)(System.Boolean)true;
            if (!fez2 && marcouLinha2()) this.fez2 = (System.Boolean)(System.Boolean)true;
            if (!fez3 && marcouLinha3()) this.fez3 = (System.Boolean)(System.Boolean)true;
            if (!fezQuatroCantos && marcouQuatroCantos()) this.fezQuatroCantos = (System.Boolean)(System.Boolean)true;
        }

        calculaPremio();
    }

    public virtual void calculaPremio()
    {
        // The payout is rebuilt from the flags on each call. A larger prize that is won switches
        // off the smaller prizes it contains (the paga* checks), so those are not paid twice.
        premio = ((System.Single)0);
        if (fezQuatroCantos && paga4Cantos()) premio += ((System.Single)((premios[0] * apostamult[aposta])));
        if (fez1 && pagaLinha1()) premio += ((System.Single)((premios[1] * apostamult[aposta])));
        if (fez2 && pagaLinha2()) premio += ((System.Single)((premios[1] * apostamult[aposta])));
        if (fez3 && pagaLinha3()) premio += ((System.Single)((premios[1] * apostamult[aposta])));
        if (fez2lv && paga2LV()) premio += ((System.Single)((premios[2] * apostamult[aposta])));
        if (fez3lv && paga3LV()) premio += ((System.Single)((premios[3] * apostamult[aposta])));
        if (fezH && pagaH()) premio += ((System.Single)((premios[4] * apostamult[aposta])));
        if (fezDupla && pagaDupla()) premio += ((System.Single)((premios[5] * apostamult[aposta])));
        if (FezBonus && pagaBonus()) premio += ((System.Single)valorBonus);
        if (fezC && pagaC()) premio += ((System.Single)((premios[7] * apostamult[aposta])));
        if (fezAlmost && pagaAlmost()) premio += ((System.Single)((premios[8] * apostamult[aposta])));
        // acumulado is set to 0 when the full card misses the jackpot, so that case pays the fixed
        // full-card prize on top of the others. When the jackpot is won it replaces the whole sum.
        if (fezCheia && acumulado == 0) premio += ((System.Single)((premios[9] * apostamult[aposta])));
        else if (fezCheia && !(acumulado <= 0)) premio = ((System.Single)acumulado);
        if (!backGround)
        {
            txtPremio.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Tradutor.ganhou(langID), " "),
                                                        String.Format("{0:$ #,##0.00}", (System.Object)((System.Single)premio)));
            Alterou = true;
            StartCoroutine(Rec());
        }
    }

    /// <summary>
    /// The corners are paid only while no larger shape that contains them (two-column,
    /// three-column, H, bonus, C, almost, full card, or lines 1 and 3 together) has been made.
    /// </summary>
    public virtual System.Boolean paga4Cantos()
    {
        return (System.Boolean)((!(!fez2lv && !fez3lv && !fezH && !FezBonus && !fezC && !fezAlmost && !fezCheia && !fezDupla1_3()) ? 0 : 1) != 0);
    }

    public virtual System.Boolean pagaLinha1()
    {
        return (System.Boolean)((!(!fezCheia && !fezC && !fez2 && !fez3) ? 0 : 1) != 0);
    }

    public virtual System.Boolean pagaLinha2()
    {
        return (System.Boolean)((!(!fezCheia && !fezAlmost && !fezH && !fez1 && !fez3) ? 0 : 1) != 0);
    }

    public virtual System.Boolean pagaLinha3()
    {
        return (System.Boolean)((!(!fezCheia && !fezC && !fez1 && !fez2) ? 0 : 1) != 0);
    }

    public virtual System.Boolean paga2LV()
    {
        return (System.Boolean)((!(!fezCheia && !fezAlmost && !fezH && !fez3lv) ? 0 : 1) != 0);
    }

    public virtual System.Boolean paga3LV()
    {
        return (System.Boolean)((!(!fezCheia && !fezAlmost) ? 0 : 1) != 0);
    }

    public virtual System.Boolean pagaH()
    {
        return (System.Boolean)((!(!fezCheia && !fezAlmost) ? 0 : 1) != 0);
    }

    public virtual System.Boolean pagaDupla()
    {
        return (System.Boolean)((!(!fezCheia && !fezAlmost && !fezC) ? 0 : 1) != 0);
    }

    public virtual System.Boolean pagaBonus()
    {
        return (System.Boolean)((!(!fezCheia && !fezAlmost) ? 0 : 1) != 0);
    }

    public virtual System.Boolean pagaC()
    {
        return (System.Boolean)((!(!fezCheia && !fezAlmost) ? 0 : 1) != 0);
    }

    /// <summary>
    /// Every tier below the full card is covered by it; almost stops paying only once the card is
    /// full.
    /// </summary>
    public virtual System.Boolean pagaAlmost()
    {
        return (System.Boolean)((fezCheia ? 0 : 1) != 0);
    }

    public virtual System.Boolean fezDupla1_2()
    {
        return (System.Boolean)((!(fez1 && fez2) ? 0 : 1) != 0);
    }

    public virtual System.Boolean fezDupla2_3()
    {
        return (System.Boolean)((!(fez2 && fez3) ? 0 : 1) != 0);
    }

    public virtual System.Boolean fezDupla1_3()
    {
        return (System.Boolean)((!(fez1 && fez3) ? 0 : 1) != 0);
    }
}
