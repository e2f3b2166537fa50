/*
 * Scores one 15-cell bingo card. check() marks each drawn number, then tests prize patterns in
 * priority order in one of two ways: checkPremio() with sounds, banners and prize panels, or
 * checkPremioBackground() with flags only when backGround is set. Each marcou* method counts the
 * marked cells of one index pattern in curPatern. When exactly one cell is missing it highlights
 * that cell through pisca with the prize it would complete, and it returns true only when the
 * whole pattern is marked. calculaPremio() then rebuilds the payout from the fez* flags as
 * premios[p] times apostamult[aposta], so setAposta must receive a valid multiplier index first.
 * Reset() clears the round between games, while acumulado and the numbers set through setNum carry
 * over.
 */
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

    /// <summary>
    /// Per-cell caption showing the prize a cell would complete while it is one short; pisca writes
    /// it and Reset empties it.
    /// </summary>
    public UnityEngine.UI.Text[] txtMelado;

    /// <summary>
    /// The displayed numbers; check() matches drawn numbers against these texts, not against
    /// numeros.
    /// </summary>
    public UnityEngine.UI.Text[] num;

    public UnityEngine.Animator[] numBG;

    public UnityEngine.Animator cartelaAnim;

    public UnityEngine.UI.Text txtPremio;

    public int cn;

    public UnityEngine.UI.Text capcn;

    private int langID;

    /// <summary>
    /// Per-cell value of a pending near miss, summed by extraPrice; a value stays until Reset or
    /// until pisca runs again on the same cell.
    /// </summary>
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

    /// <summary>
    /// Jackpot paid in place of the normal full-card prize when the card fills before the 30th
    /// draw; it is set to 0 when the card fills later, and Reset does not restore it.
    /// </summary>
    public System.Single acumulado = 5000;

    /// <summary>
    /// Payout of the current round, rebuilt by calculaPremio after every marked number and raised
    /// by Paga.
    /// </summary>
    private System.Single premio;

    /// <summary>
    /// An index into apostamult, not an amount of money; Paga also divides by it.
    /// </summary>
    private System.Int32 aposta;

    /// <summary>
    /// Counts extraPrice calls since Reset; each call makes the next price 3.5% of the base higher.
    /// </summary>
    private System.Int32 ExtraIndex;

    /// <summary>
    /// Indexed by the prize number that pisca and ligaBloco receive: 0 four corners, 1 single line,
    /// 2 columns 0 and 4, 3 columns 0, 2 and 4, 4 H, 5 double line, 6 bonus (0 here, because the
    /// bonus pays valorBonus), 7 C, 8 almost, 9 full card.
    /// </summary>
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

    /// <summary>
    /// Multiplier for every prize; with aposta = 3 a single line pays 0.2 * 10 = 2.
    /// </summary>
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

    /// <summary>
    /// Incremented on every check() call before any match is looked for, so it counts draws,
    /// including numbers not on this card; it decides the jackpot (under 30) and match_e (over 30).
    /// </summary>
    private System.Int32 conta;

    /// <summary>
    /// True only when a draw after the 30th marks a cell that was still unmarked.
    /// </summary>
    private System.Boolean match_e;

    private System.Boolean Alterou;

    private System.Boolean[] vm = new System.Boolean[15];

    /// <summary>
    /// The marked cells; this is the only state the marcou* methods read.
    /// </summary>
    private System.Boolean[] curPatern = new System.Boolean[15];

    /// <summary>
    /// Patterns index a cell as column*3 + row, as the three line patterns show; this one lists all
    /// 15 cells as row 0, row 1, then row 2.
    /// </summary>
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

    /// <summary>
    /// Columns 0, 2 and 4 in full plus the middle row of columns 1 and 3, 11 cells in all.
    /// </summary>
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

    /// <summary>
    /// Column 0 in full plus rows 0 and 2 of columns 1 to 4, 11 cells in all.
    /// </summary>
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

    /// <summary>
    /// Every even index, a checkerboard of 8 cells.
    /// </summary>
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

    /// <summary>
    /// Columns 0, 2 and 4 in full; duaslinhasv above holds only columns 0 and 4.
    /// </summary>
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

    /// <summary>
    /// Columns 0 and 4 plus the middle row of columns 1 to 3.
    /// </summary>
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

    /// <summary>
    /// Only desativaAcumulado clears it, and only when the jackpot was not paid; Reset does not set
    /// it back.
    /// </summary>
    public System.Boolean isAcumulado = true;

    private System.Boolean cvm;

    /// <summary>
    /// Each fez* flag records that its prize was made this round, so that prize is announced and
    /// flagged only once; Reset clears them all.
    /// </summary>
    private System.Boolean fezCheia;

    private System.Boolean fezAlmost;

    private System.Boolean fezC;

    /// <summary>
    /// Lets getPremio add the bonus on top of premio a single time; Paga and getPremio clear it,
    /// and Reset sets it again.
    /// </summary>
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

    /// <summary>
    /// When true, check() skips all animations, sounds and panels and uses checkPremioBackground.
    /// </summary>
    public System.Boolean backGround;

    /// <summary>
    /// Set when the jackpot is paid, which keeps desativaAcumulado from clearing isAcumulado.
    /// </summary>
    private System.Boolean saiuAcumulado;

    public System.Int32[] numeros = new System.Int32[15];

    /// <summary>
    /// Counts the prize caption up from premio to premio + Ganho in steps of Ganho / aposta, so the
    /// count-up takes about aposta steps, then adds Ganho to premio.
    /// </summary>
    private IEnumerator Paga(System.Single Ganho)
    {
        System.Single tmpGanho = Ganho;
        // For example, Ganho = 10 and aposta = 4 give steps of 2.5 and four updates, each waiting
        // at least one frame.
        System.Single tmpG = Ganho / aposta;
        System.Single oldCreditos = premio;
        while (tmpGanho > 0)
        {
            oldCreditos += tmpG;
            tmpGanho -= tmpG;
            // The last step is not drawn here; the exact final total is written after the loop.
            if (!(oldCreditos >= premio + Ganho)) txtPremio.text = Tradutor.ganhou(langID) + " " + String.Format("{0:$ #,##0.00}", oldCreditos);
            yield return new UnityEngine.WaitForSeconds(0.001f);
        }

        premio += Ganho;
        // The bonus now sits inside premio, so getPremio must not add valorBonus again.
        firstBonus = false;
        Ganho = 0;
        txtPremio.text = Tradutor.ganhou(langID) + " " + String.Format("{0:$ #,##0.00}", premio);
        yield break;
    }

    /// <summary>
    /// Stores the bonus amount for calculaPremio and getPremio, and animates it into premio.
    /// </summary>
    public virtual void pagaBonus(System.Single valor)
    {
        valorBonus = valor;
        StartCoroutine(Paga(valor));
    }

    public virtual System.Single getPremio()
    {
        // The bonus is added to the payout only once: the first call while its count-up runs, or
        // the end of the count-up, clears firstBonus; then premio alone is returned.
        // pagaBonus() here is the parameterless rule check (no full card and no almost), not the
        // overload that starts the count-up.
        if (pagaBonus() && firstBonus && !(valorBonus <= 0))
        {
            UnityEngine.MonoBehaviour.print("COM BONUS");
            firstBonus = false;
            return premio + valorBonus;
        }
        return premio;
    }

    private System.Boolean pausado;

    private System.Boolean melada;

    public virtual System.Boolean inPause()
    {
        return pausado;
    }

    /// <summary>
    /// Sets pausado for about tm seconds of real time, then forces Time.timeScale back to 1 and
    /// clears pausado one frame later.
    /// </summary>
    private IEnumerator doPause(System.Single tm)
    {
        this.pausado = true;
        // WaitForSeconds runs on scaled time, so multiplying by timeScale gives roughly tm real
        // seconds at the current scale; for example, at timeScale 2 it waits 2*tm scaled seconds,
        // which is about tm real seconds.
        yield return new UnityEngine.WaitForSeconds(tm * UnityEngine.Time.timeScale);
        UnityEngine.Time.timeScale = 1;
        yield return null;
        pausado = false;
        yield break;
    }

    /// <summary>
    /// Returns melada, which marcouCheia sets once the card is one cell short of full and only
    /// Reset clears.
    /// </summary>
    public virtual System.Boolean filar()
    {
        return melada;
    }

    public virtual void desativaAcumulado()
    {
        if (!saiuAcumulado) this.isAcumulado = false;
    }

    private void setNormal(System.Int32 n)
    {
        numBG[n].Play("branco", 0);
    }

    /// <summary>
    /// Hides the prize banners; Reset and the full-card branch of checkPremio call it.
    /// </summary>
    public virtual void escondeLinhas()
    {
        linhaAcumulado.SetActive(false);
        linhaBingo.SetActive(false);
        linha1.SetActive(false);
        linha2.SetActive(false);
        linha3.SetActive(false);
        almost.SetActive(false);
        linhaC.SetActive(false);
        Bonus.SetActive(false);
        tresLV.SetActive(false);
        H.SetActive(false);
        linha2col.SetActive(false);
    }

    /// <summary>
    /// Puts the card back as at the start of a round; its numbers (num, numeros) and acumulado stay.
    /// </summary>
    public virtual void Reset()
    {
        // Restores every cell's look and mark, and drops any pending near-miss value.
        for (System.Int32 i = 0; i < 15; ++i)
        {
            setNormal(i);
            num[i].color = UnityEngine.Color.black;
            curPatern[i] = false;
            vm[i] = false;
            ValorMelado[i] = 0;
            txtMelado[i].text = string.Empty;
        }

        fezCheia = false;
        fezAlmost = false;
        fezC = false;
        FezBonus = false;
        fezDupla = false;
        fezH = false;
        fez3lv = false;
        fez2lv = false;
        fez1 = false;
        fez2 = false;
        fez3 = false;
        fezQuatroCantos = false;
        firstBonus = true;
        premio = 0;
        valorBonus = 0;
        conta = 0;
        ExtraIndex = 0;
        melada = false;
        match_e = false;
        temExtra = false;
        saiuAcumulado = false;
        backGround = false;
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

    /// <summary>
    /// Shows the bingo banner and clears all prize panels, since a full card replaces every smaller
    /// prize.
    /// </summary>
    public virtual void showLinhasBingo()
    {
        linhaBingo.SetActive(true);
        for (System.Int32 i = 0; i < miniPremio.Length; ++i)
            miniPremio[i].reset();
    }

    /// <summary>
    /// With 14 of 15 cells marked, the single missing cell blinks with the full-card prize (9) and
    /// melada is set; the method returns true only at 15.
    /// </summary>
    public virtual System.Boolean marcouCheia()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < fullPatern.Length; ++i)
            if (curPatern[fullPatern[i]])
                ++acertos;

        if (acertos == fullPatern.Length - 1)
        {
            for (System.Int32 i = 0; i < fullPatern.Length; ++i)
                if (!curPatern[fullPatern[i]])
                {
                    pisca(fullPatern[i], 9);
                    break;
                }

            melada = true;
        }

        return fullPatern.Length == acertos;
    }

    /// <summary>
    /// Same count-and-blink rule as marcouCheia over almostPatern with prize 8, but without setting
    /// melada.
    /// </summary>
    public virtual System.Boolean marcouAlmost()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < almostPatern.Length; ++i)
            if (curPatern[almostPatern[i]])
                ++acertos;

        if (acertos == almostPatern.Length - 1)
        {
            for (System.Int32 i = 0; i < almostPatern.Length; ++i)
                if (!curPatern[almostPatern[i]])
                {
                    pisca(almostPatern[i], 8);
                    break;
                }
        }

        return almostPatern.Length == acertos;
    }

    public virtual System.Boolean marcouC()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < cpatern.Length; ++i)
            if (curPatern[cpatern[i]])
                ++acertos;

        if (acertos == cpatern.Length - 1)
        {
            for (System.Int32 i = 0; i < cpatern.Length; ++i)
                if (!curPatern[cpatern[i]])
                {
                    pisca(cpatern[i], 7);
                    break;
                }
        }

        return cpatern.Length == acertos;
    }

    /// <summary>
    /// A missing bonus cell blinks with code 10, which pisca maps to the "BONUS" caption and panel
    /// 6.
    /// </summary>
    public virtual System.Boolean marcouBonus()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < bonusPatern.Length; ++i)
            if (curPatern[bonusPatern[i]])
                ++acertos;

        if (acertos == bonusPatern.Length - 1)
        {
            for (System.Int32 i = 0; i < bonusPatern.Length; ++i)
                if (!curPatern[bonusPatern[i]])
                {
                    pisca(bonusPatern[i], 10);
                    break;
                }
        }

        return bonusPatern.Length == acertos;
    }

    public virtual System.Boolean marcouH()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < hpatern.Length; ++i)
            if (curPatern[hpatern[i]])
                ++acertos;

        if (acertos == hpatern.Length - 1)
        {
            for (System.Int32 i = 0; i < hpatern.Length; ++i)
                if (!curPatern[hpatern[i]])
                {
                    pisca(hpatern[i], 4);
                    break;
                }
        }

        return hpatern.Length == acertos;
    }

    public virtual System.Boolean marcou3col()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < treslinhasv.Length; ++i)
            if (curPatern[treslinhasv[i]])
                ++acertos;

        if (acertos == treslinhasv.Length - 1)
        {
            for (System.Int32 i = 0; i < treslinhasv.Length; ++i)
                if (!curPatern[treslinhasv[i]])
                {
                    pisca(treslinhasv[i], 3);
                    break;
                }
        }

        return treslinhasv.Length == acertos;
    }

    public virtual System.Boolean marcou2Col()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < duaslinhasv.Length; ++i)
            if (curPatern[duaslinhasv[i]])
                ++acertos;

        if (acertos == duaslinhasv.Length - 1)
        {
            for (System.Int32 i = 0; i < duaslinhasv.Length; ++i)
                if (!curPatern[duaslinhasv[i]])
                {
                    pisca(duaslinhasv[i], 2);
                    break;
                }
        }

        return duaslinhasv.Length == acertos;
    }

    /// <summary>
    /// Four corners use prize 0; with 3 of the 4 corners marked, the fourth corner blinks.
    /// </summary>
    public virtual System.Boolean marcouQuatroCantos()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < quatrocantospatern.Length; ++i)
            if (curPatern[quatrocantospatern[i]])
                ++acertos;

        if (acertos == quatrocantospatern.Length - 1)
        {
            for (System.Int32 i = 0; i < quatrocantospatern.Length; ++i)
                if (!curPatern[quatrocantospatern[i]])
                {
                    pisca(quatrocantospatern[i], 0);
                    break;
                }
        }

        return quatrocantospatern.Length == acertos;
    }

    /// <summary>
    /// Row 0. The near miss offers the double-line prize (5) when another row is already done and
    /// no double line has been paid; otherwise it offers the single-line prize (1).
    /// </summary>
    public virtual System.Boolean marcouLinha1()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < l1Patern.Length; ++i)
            if (curPatern[l1Patern[i]])
                ++acertos;

        if (acertos == l1Patern.Length - 1)
        {
            for (System.Int32 i = 0; i < l1Patern.Length; ++i)
                if (!curPatern[l1Patern[i]])
                {
                    // For example, with fez2 set and fezDupla clear, the cell missing from row 0
                    // shows premios[5] * multiplier, not premios[1] * multiplier.
                    if (!fezDupla && fez2 || !fezDupla && fez3)
                        pisca(l1Patern[i], 5);
                    else
                        pisca(l1Patern[i], 1);
                    break;
                }
        }

        return l1Patern.Length == acertos;
    }

    /// <summary>
    /// Row 1, same rule as marcouLinha1, with rows 0 and 2 as the other rows.
    /// </summary>
    public virtual System.Boolean marcouLinha2()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < l2Patern.Length; ++i)
            if (curPatern[l2Patern[i]])
                ++acertos;

        if (acertos == l2Patern.Length - 1)
        {
            for (System.Int32 i = 0; i < l2Patern.Length; ++i)
                if (!curPatern[l2Patern[i]])
                {
                    if (!fezDupla && fez1 || !fezDupla && fez3)
                        pisca(l2Patern[i], 5);
                    else
                        pisca(l2Patern[i], 1);
                    break;
                }
        }

        return l2Patern.Length == acertos;
    }

    /// <summary>
    /// Row 2, same rule as marcouLinha1, with rows 0 and 1 as the other rows.
    /// </summary>
    public virtual System.Boolean marcouLinha3()
    {
        System.Int32 acertos = 0;
        for (System.Int32 i = 0; i < l3Patern.Length; ++i)
            if (curPatern[l3Patern[i]])
                ++acertos;

        if (acertos == l3Patern.Length - 1)
        {
            for (System.Int32 i = 0; i < l3Patern.Length; ++i)
                if (!curPatern[l3Patern[i]])
                {
                    if (!fezDupla && fez1 || !fezDupla && fez2)
                        pisca(l3Patern[i], 5);
                    else
                        pisca(l3Patern[i], 1);
                    break;
                }
        }

        return l3Patern.Length == acertos;
    }

    /// <summary>
    /// ap indexes apostamult (0 to 6) and is also the divisor in Paga.
    /// </summary>
    public virtual void setAposta(System.Int32 ap)
    {
        aposta = ap;
    }

    /// <summary>
    /// Prices an extra draw from the prizes now pending on near-miss cells: 3.5% of their sum,
    /// raised by a further 3.5% of that for each earlier call since Reset.
    /// </summary>
    public virtual System.Decimal extraPrice()
    {
        System.Single Valor = 0;
        for (System.Int32 i = 0; i < ValorMelado.Length; ++i)
            Valor += ValorMelado[i];

        // For example, pending values summing to 50 give 1.75; the first call returns 1.75 and the
        // second returns 1.75 * 1.035 = 1.81125.
        System.Single ValorExtra = Valor * 0.035f;
        System.Single LinhaExtra = 3.5f * ExtraIndex / 100;
        System.Single Total = ValorExtra * LinhaExtra + ValorExtra;
        ++ExtraIndex;
        return (System.Decimal)Total;
    }

    /// <summary>
    /// Marks cell n as one short of prize p: it turns yellow, stores its value in ValorMelado and
    /// shows it in txtMelado. Nothing happens in background mode.
    /// </summary>
    public virtual void pisca(System.Int32 n, System.Int32 p)
    {
        if (!backGround)
        {
            vm[n] = true;
            amarelo(n);
            if (p < 10)
            {
                // Values of 1 or more are shown rounded to whole units; smaller ones are shown as
                // currency. For example, p = 0 with aposta 0 shows "$ 0.10", and p = 1 with aposta
                // 2 shows "1".
                System.Int32 extra = (System.Int32)UnityEngine.Mathf.Round(premios[p] * apostamult[aposta]);
                ValorMelado[n] = premios[p] * apostamult[aposta];
                if (!(premios[p] * apostamult[aposta] >= 1F))
                    txtMelado[n].text = String.Format("{0:$ #,##0.00}", premios[p] * apostamult[aposta]);
                else
                    txtMelado[n].text = extra.ToString();
                miniPremio[p].pisca(n);
            }
            else
            {
                // The bonus has no entry in premios, so its near-miss value is a fixed 15 times
                // the multiplier.
                ValorMelado[n] = 15F * apostamult[aposta];
                txtMelado[n].text = "BONUS";
                miniPremio[6].pisca(n);
            }
        }
    }

    public virtual void marca(System.Int32 n)
    {
        numBG[n].Play("check", 0);
    }

    /// <summary>
    /// Also sets temExtra, so any yellow cell since Reset marks the card as having a near miss.
    /// </summary>
    public virtual void amarelo(System.Int32 n)
    {
        numBG[n].Play("amarelo", 0);
        this.temExtra = true;
    }

    /// <summary>
    /// Used by ligaBloco on the cells of a completed prize.
    /// </summary>
    public virtual void verde(System.Int32 n)
    {
        numBG[n].Play("verde", 0);
        num[n].color = UnityEngine.Color.white;
    }

    public virtual void piscap1(System.Int32 n)
    {}

    public virtual void piscap2(System.Int32 n)
    {}

    public virtual void piscavm(System.Int32 n)
    {
        vm[n] = true;
    }

    /// <summary>
    /// Picks the caption language: Portuguese 0, English 1, Spanish 2, and English for any other
    /// system language.
    /// </summary>
    public virtual void Start()
    {
        UnityEngine.SystemLanguage idioma = UnityEngine.Application.systemLanguage;
        if (idioma == UnityEngine.SystemLanguage.Portuguese)
            langID = 0;
        else if (idioma == UnityEngine.SystemLanguage.English)
            langID = 1;
        else if (idioma == UnityEngine.SystemLanguage.Spanish)
            langID = 2;
        else
            langID = 1;
        capcn.text = Tradutor.cartela_s(langID) + ": " + cn.ToString();
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Both the stored number and the displayed text change; check() compares against the text.
    /// </summary>
    public virtual void setNum(System.Int32 n, System.Int32 numero)
    {
        numeros[n] = numero;
        num[n].text = numero.ToString();
    }

    private System.Int32 sIndex;

    /// <summary>
    /// Each call draws the number of the next cell of row 1 (l2Patern), using sIndex, which Reset
    /// does not clear.
    /// </summary>
    public virtual void simulacc()
    {
        check(int.Parse(num[l2Patern[sIndex]].text));
        ++sIndex;
    }

    public virtual System.Boolean e_match()
    {
        return match_e;
    }

    /// <summary>
    /// Entry point for each drawn number. It marks the first cell whose text equals n, scores the
    /// card, and then in foreground mode quiets panels whose prizes are taken.
    /// </summary>
    public virtual void check(System.Int32 n)
    {
        this.match_e = false;
        UnityEngine.Color32 color = new UnityEngine.Color32(88, 38, 48, 255);
        // Once the card is full, later draws are ignored and do not count.
        if (fezCheia) return;
        System.String x = n.ToString(string.Empty);
        // Counted before matching, so numbers missing from this card still count toward the
        // 30-draw limits.
        ++conta;
        for (System.Int32 i = 0; i < 15; ++i)
            if (num[i].text == x)
            {
                if (!backGround) marca(i);
                // Testing curPatern before setting it means a number drawn twice does not count as
                // a new match.
                if (conta > 30 && !curPatern[i]) this.match_e = true;
                curPatern[i] = true;
                if (!backGround) num[i].color = color;
                // Scoring runs only when a cell matched; a miss leaves premio as it was.
                if (!backGround)
                    checkPremio();
                else checkPremioBackground();
                break;
            }

        if (conta > 30 && !match_e) this.match_e = false;
        // After a double line, panel 5 stops blinking on the finished rows, and panel 1 (single
        // line) stops blinking on all three rows; a single finished row likewise stops panel 1 on
        // every row.
        if (!backGround)
        {
            if (fezDupla)
            {
                if (fez1) miniPremio[5].desligaBloco(l1Patern);
                if (fez2) miniPremio[5].desligaBloco(l2Patern);
                if (fez3) miniPremio[5].desligaBloco(l3Patern);
                miniPremio[1].desligaBloco(l1Patern);
                miniPremio[1].desligaBloco(l2Patern);
                miniPremio[1].desligaBloco(l3Patern);
            }
            else if (fez1 || fez2 || fez3)
            {
                miniPremio[1].desligaBloco(l1Patern);
                miniPremio[1].desligaBloco(l2Patern);
                miniPremio[1].desligaBloco(l3Patern);
            }

            // When one cell is left for a full card, every panel except the last is cleared.
            if (melada)
            {
                for (System.Int32 i = 0; i < miniPremio.Length - 1; ++i)
                    miniPremio[i].reset();
            }
        }
    }

    /// <summary>
    /// Started by calculaPremio. One frame later it re-runs the pattern tests only for their
    /// near-miss highlights, since ligaBloco may have just recoloured cells; the return values are
    /// ignored.
    /// </summary>
    public virtual IEnumerator Rec()
    {
        Alterou = false;
        yield return null;
        marcou2Col();
        marcou3col();
        marcouH();
        // A missing row is only highlighted when exactly one row is done, which pairs with the
        // double-line offer in marcouLinha1 to 3.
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
        if (!fezC) marcouC();
        marcouAlmost();
        marcouCheia();
    }

    /// <summary>
    /// Foreground scoring. A full card, the almost pattern and the C pattern each exclude
    /// everything after them for this draw; otherwise every smaller prize is tested and may fire on
    /// the same draw.
    /// </summary>
    public virtual void checkPremio()
    {
        // The payout is always rebuilt by calculaPremio at the end, so clearing it here only
        // matters for the branches in between.
        premio = 0;
        if (!fezCheia && marcouCheia())
        {
            this.fezCheia = true;
            escondeLinhas();
            showLinhasBingo();
            UnityEngine.MonoBehaviour.print("CONTA: " + conta);
            // The jackpot goes only to a card filled before the 30th draw while acumulado is still
            // positive; any later fill sets acumulado to 0 and pays 150 times the multiplier.
            if (conta < 30 && !(acumulado <= 0))
            {
                escondeLinhas();
                linhaAcumulado.SetActive(true);
                sndAcumulado.Play();
                StartCoroutine(doPause(10));
                this.saiuAcumulado = true;
                this.premio = acumulado;
            }
            else
            {
                this.acumulado = 0;
                sndBingo.Play();
                StartCoroutine(doPause(10));
                this.premio = premios[9] * apostamult[aposta];
            }

            ligaBloco(fullPatern, 9);
            if (!(premio <= 0))
                txtPremio.text = premio.ToString();
            else
                txtPremio.text = string.Empty;
        }
        else if (!fezAlmost && marcouAlmost())
        {
            this.fezAlmost = true;
            almost.SetActive(true);
            premio = premios[8] * apostamult[aposta];
            sndPerimetro.Play();
            StartCoroutine(doPause(sndPerimetro.clip.length));
            ligaBloco(almostPatern, 8);
        }
        else if (!fezC && marcouC())
        {
            this.fezC = true;
            linhaC.SetActive(true);
            premio = premios[7] * apostamult[aposta];
            sndDuploTriangulo.Play();
            StartCoroutine(doPause(sndDuploTriangulo.clip.length));
            ligaBloco(cpatern, 7);
        }
        else
        {
            if (!FezBonus && marcouBonus())
            {
                this.FezBonus = true;
                Bonus.SetActive(true);
                sndBonus.Play();
                StartCoroutine(doPause(sndBonus.clip.length));
                ligaBloco(bonusPatern, 6);
                // Sets the shared bonus flag in VariaveisBingo, which starts the bonus round
                // outside this class.
                VariaveisBingo.inBonus = true;
            }

            // Fires when any two rows are complete and no double line has been paid; the rows are
            // read from curPatern, not from fez1 to fez3.
            if (!fezDupla && marcouLinha1() && marcouLinha2() || (!fezDupla && marcouLinha1() && marcouLinha3() || !fezDupla && marcouLinha3() && marcouLinha2()))
            {
                this.fezDupla = true;
                sndLinhaDupla.Play();
                StartCoroutine(doPause(sndLinhaDupla.clip.length));
                // Each completed row is drawn as part of the double line on panel 5.
                if (marcouLinha1())
                {
                    ligaBloco(l1Patern, 5);
                    linha1.SetActive(true);
                }

                if (marcouLinha2())
                {
                    ligaBloco(l2Patern, 5);
                    linha2.SetActive(true);
                }

                if (marcouLinha3())
                {
                    ligaBloco(l3Patern, 5);
                    linha3.SetActive(true);
                }

                miniPremio[5].ligaLinha(5);
            }

            if (!fez3lv && marcou3col())
            {
                this.fez3lv = true;
                tresLV.SetActive(true);
                sndM.Play();
                ligaBloco(treslinhasv, 3);
            }

            if (!fezH && marcouH())
            {
                this.fezH = true;
                sndH.Play();
                StartCoroutine(doPause(sndH.clip.length));
                ligaBloco(hpatern, 4);
                H.SetActive(true);
            }

            if (!fez2lv && marcou2Col())
            {
                this.fez2lv = true;
                linha2col.SetActive(true);
                snd2col.Play();
                StartCoroutine(doPause(snd2col.clip.length));
                ligaBloco(duaslinhasv, 2);
            }

            if (!fezQuatroCantos && marcouQuatroCantos())
            {
                this.fezQuatroCantos = true;
                sndBaixo.Play();
                StartCoroutine(doPause(sndBaixo.clip.length));
                ligaBloco(quatrocantospatern, 0);
            }

            // Single rows are still flagged after a double line, but calculaPremio pays none of
            // them once two are done.
            if (!fez1 && marcouLinha1())
            {
                this.fez1 = true;
                linha1.SetActive(true);
                miniPremio[1].ligaLinha(1);
                sndLinha.Play();
                StartCoroutine(doPause(sndLinha.clip.length));
                ligaBloco(l1Patern, 1);
            }

            if (!fez2 && marcouLinha2())
            {
                this.fez2 = true;
                linha2.SetActive(true);
                sndLinha.Play();
                miniPremio[1].ligaLinha(1);
                StartCoroutine(doPause(sndLinha.clip.length));
                ligaBloco(l2Patern, 1);
            }

            if (!fez3 && marcouLinha3())
            {
                this.fez3 = true;
                linha3.SetActive(true);
                miniPremio[1].ligaLinha(1);
                sndLinha.Play();
                StartCoroutine(doPause(sndLinha.clip.length));
                ligaBloco(l3Patern, 1);
            }

            if (!fezQuatroCantos && marcouQuatroCantos())
            {
                this.fezQuatroCantos = true;
                sndBaixo.Play();
                StartCoroutine(doPause(sndBaixo.clip.length));
            }
        }

        calculaPremio();
    }

    /// <summary>
    /// Same decisions as checkPremio, but it only sets flags and premio, without sound, panels or
    /// pauses; the marcou* calls still store near-miss values in vm but skip pisca's other effects.
    /// </summary>
    public virtual void checkPremioBackground()
    {
        premio = 0;
        if (!fezCheia && marcouCheia())
        {
            this.fezCheia = true;
            if (conta < 30 && !(acumulado <= 0))
            {
                this.saiuAcumulado = true;
                this.premio = acumulado;
            }
            else
            {
                this.acumulado = 0;
                premio = premios[9] * apostamult[aposta];
            }
        }
        else if (!fezAlmost && marcouAlmost())
        {
            this.fezAlmost = true;
            premio = premios[8] * apostamult[aposta];
        }
        else if (!fezC && marcouC())
        {
            this.fezC = true;
            premio = premios[7] * apostamult[aposta];
        }
        else
        {
            if (!FezBonus && marcouBonus()) this.FezBonus = true;
            if (!fezDupla && marcouLinha1() && marcouLinha2() || (!fezDupla && marcouLinha1() && marcouLinha3() || !fezDupla && marcouLinha3() && marcouLinha2())) this.fezDupla = true;
            if (!fez3lv && marcou3col()) this.fez3lv = true;
            if (!fezH && marcouH()) this.fezH = true;
            if (!fez2lv && marcou2Col()) this.fez2lv = true;
            if (!fezQuatroCantos && marcouQuatroCantos()) this.fezQuatroCantos = true;
            if (!fez1 && marcouLinha1()) this.fez1 = true;
            if (!fez2 && marcouLinha2()) this.fez2 = true;
            if (!fez3 && marcouLinha3()) this.fez3 = true;
            if (!fezQuatroCantos && marcouQuatroCantos()) this.fezQuatroCantos = true;
        }

        calculaPremio();
    }

    /// <summary>
    /// Recomputes the whole payout from the fez* flags. A prize pays only while no larger prize
    /// that covers it has been made, as decided by the paga* rules below.
    /// </summary>
    public virtual void calculaPremio()
    {
        premio = 0;
        if (fezQuatroCantos && paga4Cantos()) premio += premios[0] * apostamult[aposta];
        // For example, with fez1, fez2 and fezDupla set and aposta 1, neither row pays (each needs
        // the other undone), and the double line adds 10 * 2.5 = 25.
        if (fez1 && pagaLinha1()) premio += premios[1] * apostamult[aposta];
        if (fez2 && pagaLinha2()) premio += premios[1] * apostamult[aposta];
        if (fez3 && pagaLinha3()) premio += premios[1] * apostamult[aposta];
        if (fez2lv && paga2LV()) premio += premios[2] * apostamult[aposta];
        if (fez3lv && paga3LV()) premio += premios[3] * apostamult[aposta];
        if (fezH && pagaH()) premio += premios[4] * apostamult[aposta];
        if (fezDupla && pagaDupla()) premio += premios[5] * apostamult[aposta];
        if (FezBonus && pagaBonus()) premio += valorBonus;
        if (fezC && pagaC()) premio += premios[7] * apostamult[aposta];
        if (fezAlmost && pagaAlmost()) premio += premios[8] * apostamult[aposta];
        // Every other rule requires !fezCheia, so a full card pays only this: 150 times the
        // multiplier, or the jackpot when acumulado is still above 0.
        if (fezCheia && acumulado == 0) premio += premios[9] * apostamult[aposta];
        else if (fezCheia && !(acumulado <= 0)) premio = acumulado;
        if (!backGround)
        {
            txtPremio.text = Tradutor.ganhou(langID) + " " + String.Format("{0:$ #,##0.00}", premio);
            Alterou = true;
            // Refreshes the near-miss highlights one frame later through Rec.
            StartCoroutine(Rec());
        }
    }

    /// <summary>
    /// Four corners stop paying once any larger pattern, or rows 0 and 2 together, has been made.
    /// </summary>
    public virtual System.Boolean paga4Cantos()
    {
        return !fez2lv && !fez3lv && !fezH && !FezBonus && !fezC && !fezAlmost && !fezCheia && !fezDupla1_3();
    }

    /// <summary>
    /// A single row stops paying once a second row is done, because the double line then pays
    /// instead.
    /// </summary>
    public virtual System.Boolean pagaLinha1()
    {
        return !fezCheia && !fezC && !fez2 && !fez3;
    }

    public virtual System.Boolean pagaLinha2()
    {
        return !fezCheia && !fezAlmost && !fezH && !fez1 && !fez3;
    }

    public virtual System.Boolean pagaLinha3()
    {
        return !fezCheia && !fezC && !fez1 && !fez2;
    }

    /// <summary>
    /// Columns 0 and 4 stop paying once the three-column or H pattern, which both contain them, has
    /// been made.
    /// </summary>
    public virtual System.Boolean paga2LV()
    {
        return !fezCheia && !fezAlmost && !fezH && !fez3lv;
    }

    public virtual System.Boolean paga3LV()
    {
        return !fezCheia && !fezAlmost;
    }

    public virtual System.Boolean pagaH()
    {
        return !fezCheia && !fezAlmost;
    }

    public virtual System.Boolean pagaDupla()
    {
        return !fezCheia && !fezAlmost && !fezC;
    }

    public virtual System.Boolean pagaBonus()
    {
        return !fezCheia && !fezAlmost;
    }

    public virtual System.Boolean pagaC()
    {
        return !fezCheia && !fezAlmost;
    }

    public virtual System.Boolean pagaAlmost()
    {
        return !fezCheia;
    }

    /// <summary>
    /// True when rows 0 and 1 are both done; paga4Cantos uses fezDupla1_3 in the same way.
    /// </summary>
    public virtual System.Boolean fezDupla1_2()
    {
        return fez1 && fez2;
    }

    public virtual System.Boolean fezDupla2_3()
    {
        return fez2 && fez3;
    }

    public virtual System.Boolean fezDupla1_3()
    {
        return fez1 && fez3;
    }
}
