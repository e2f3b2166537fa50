/*
 * Registers the four scenes with SceneManager, each with a name, a build index and a method that
 * makes its objects, then loads two of them and starts the loop. Each builder makes its objects
 * with Novo and Ponto and wires some fields by hand. It then calls Preenche, which uses reflection
 * to give every still-empty public field of an engine type a new object of its own. A field set
 * before Preenche is therefore kept, and a line after Preenche can use the objects Preenche made.
 * SceneManager runs a builder with Motor.montando set, so no Awake runs until the whole scene
 * exists.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, as the engine would load them: every public field the
/// scripts use is filled with an object named after it. The table's objects have bare names; the
/// objects of every other script start with its object's name (e.g. "Cartela1.num3").
/// </summary>
public static class Cenas
{
    /// <summary>Loads "shell" and "bingo" beside it, then runs the first frame and the opening second.</summary>
    public static void Inicia()
    {
        // Clears every object, scheduled call and clock value from an earlier run, so the
        // registrations and loads below start from an empty loop.
        Motor.Reinicia();
        SceneManager.Registra("shell", 0, MontaShell);
        SceneManager.Registra("bingo", 1, MontaBingo);
        // Bonus and tabela are only registered here and are built when a LoadScene or
        // LoadSceneAsync call names them; UnloadSceneAsync(int) matches the index.
        SceneManager.Registra("Bonus", 2, MontaBonus);
        SceneManager.Registra("tabela", 3, MontaTabela);
        // Single mode first unloads any loaded scene, and bingo then loads Additive, so both
        // scenes stay loaded.
        SceneManager.LoadScene("shell");
        SceneManager.LoadSceneAsync("bingo", LoadSceneMode.Additive);
        // The first frame runs Start for every awake script; Avanca(1f) then runs round(1 / 0.02)
        // = 50 more frames.
        Motor.Quadro();
        Motor.Avanca(1f);
    }

    static void MontaShell()
    {
        var popup = Novo<GetCreditsPopup>("GetCreditsPopup");
        // Set before Preenche so it is kept; as a GameObject field it would otherwise get a bare
        // object, while this one has a CanvasGroup that starts fully transparent.
        popup.fadeCanvas = Novo<CanvasGroup>("GetCreditsPopup.fadeCanvas").gameObject;
        popup.fadeCanvas.GetComponent<CanvasGroup>().alpha = 0;
        Preenche(popup, "GetCreditsPopup.");
        // pgtScreen and ObterCreditos exist only because Preenche made them. These three are
        // deactivated during the build, so waking the scene skips them and their components wake
        // on a later SetActive(true).
        foreach (var o in new[] { popup.pgtScreen, popup.ObterCreditos, popup.fadeCanvas })
        {
            o.transform.position = new Vector3(0, -6.2f, 0);
            o.SetActive(false);
        }
        Preenche(Novo<TradutorBuy>("TradutorBuy"), "TradutorBuy.");
        Preenche(Novo<Estatisticas>("Estatisticas"), "Estatisticas.");
        Novo<MultiMenu>("MultiMenu");
        var menu = Novo<menuBolas>("menuBolas");
        menu.myPath = new[] { Ponto("menuBolas.myPath0", -1, 0), Ponto("menuBolas.myPath1", 0, 1), Ponto("menuBolas.myPath2", 1, 0) };
    }

    static void MontaBingo()
    {
        var paineis = new miniPShow[10];
        for (int p = 0; p < paineis.Length; p++)
        {
            paineis[p] = Novo<miniPShow>("miniPremio" + p);
            // Only panels 1 and 5 switch lines on, so they get 2 linhas objects and the other
            // eight get a zero-length linhas array.
            paineis[p].ligarLinhas = p == 1 || p == 5;
            Preenche(paineis[p], paineis[p].name + ".", ("pedras", 15), ("linhas", paineis[p].ligarLinhas ? 2 : 0));
        }
        var cartelas = new GameObject[4];
        for (int c = 0; c < cartelas.Length; c++)
        {
            var cartela = Novo<CartelaBG>("Cartela" + (c + 1));
            cartela.cn = c + 1;
            // All four cards hold this one array, so they share the same ten panels.
            cartela.miniPremio = paineis;
            // Names follow the card, e.g. Cartela2.num0 to Cartela2.num14, because a component's
            // name is its object's name.
            Preenche(cartela, cartela.name + ".", ("txtMelado", 15), ("num", 15), ("numBG", 15));
            cartelas[c] = cartela.gameObject;
        }
        var jogo = Novo<BingoGoal>("BingoGoal");
        jogo.Cartela1 = cartelas[0];
        jogo.Cartela2 = cartelas[1];
        jogo.Cartela3 = cartelas[2];
        jogo.Cartela4 = cartelas[3];
        jogo.stpos = Ponto("stpos", 0, -3, -2);
        jogo.fim1 = Ponto("fim1", 4, 3);
        jogo.fim2 = Ponto("fim2", 4, 2);
        jogo.fim3 = Ponto("fim3", 4, 1);
        jogo.bola1 = Bola("bola1", jogo.fim1, false);
        jogo.bola2 = Bola("bola2", jogo.fim2, false);
        jogo.bolaExtra1 = Bola("bolaExtra1", jogo.fim3, true);
        jogo.chutePos = Ponto("chutePos", -3, -3);
        jogo.chute1pos = Ponto("chute1pos", -2, 1).gameObject;
        jogo.chute2pos = Ponto("chute2pos", 2, 1).gameObject;
        jogo.chute1 = Chute("chute1", jogo.chute1pos, -1);
        jogo.chute2 = Chute("chute2", jogo.chute2pos, 1);
        // Filled here with abreFecha0 to abreFecha3, so Preenche, which skips non-empty arrays,
        // keeps them.
        jogo.abreFecha = Enumerable.Range(0, 4).Select(i => Novo<Animator>("abreFecha" + i).gameObject).ToArray();
        Preenche(jogo, "", ("txtPremios", 9), ("botoes", 8), ("paths", 2));
        // pnCredito is made by the Preenche call above, so this line must follow it.
        jogo.pnCredito.SetActive(false);
        Novo<Animator>("sbCtl").gameObject.AddComponent<sbCtl>();
    }

    static void MontaBonus()
    {
        var bonus = Novo<BonusMain>("BonusMain");
        bonus.botoes = new Button[6];
        for (int i = 0; i < bonus.botoes.Length; i++)
        {
            bonus.botoes[i] = Novo<Button>("BonusMain.botoes" + i);
            // Two rows of three: x = 2·(i % 3) - 2 gives -2, 0 and 2, and y is 2 for the first row
            // and 0.5 for the second; e.g. button 4 sits at (0, 0.5).
            bonus.botoes[i].transform.position = new Vector3(2 * (i % 3) - 2, i < 3 ? 2 : 0.5f, 0);
        }
        bonus.Goleiro = Novo<Animator>("BonusMain.Goleiro");
        bonus.Goleiro.gameObject.AddComponent<SpriteRenderer>();
        bonus.Goleiro.transform.position = new Vector3(0, 1, 0);
        Preenche(bonus, "BonusMain.", ("txtInf", 6));
        // Bola is made by Preenche, so it can only be placed after that call.
        bonus.Bola.transform.position = new Vector3(0, -2, 0);
    }

    static void MontaTabela()
    {
        Preenche(Novo<Tabela>("Tabela"), "Tabela.", ("botoes", 2), ("Paginas", 3));
    }

    static T Novo<T>(string nome) where T : Component => new GameObject(nome).AddComponent<T>();

    static Transform Ponto(string nome, float x, float y, float z = 0)
    {
        var ponto = new GameObject(nome).transform;
        ponto.position = new Vector3(x, y, z);
        return ponto;
    }

    // A ball prefab: it waits (terminou) until a clone is started, then walks to fim and moves it.
    static GameObject Bola(string nome, Transform fim, bool extra)
    {
        var bola = Novo<myPathShowBall>(nome);
        bola.anim = bola.gameObject.AddComponent<Animator>();
        bola.myPath = new[] { Ponto(nome + ".myPath0", 0, -1), fim };
        bola.pfinal = fim.gameObject;
        bola.terminou = true;
        bola.isExtra = extra;
        return bola.gameObject;
    }

    // A cap on the table; its clones fly to pfinal when kicked.
    static GameObject Chute(string nome, GameObject pfinal, float lado)
    {
        var chute = Novo<chutabola>(nome);
        chute.anim = chute.gameObject.AddComponent<Animator>();
        chute.myPath = new[] { Ponto(nome + ".myPath0", -2, -1), Ponto(nome + ".myPath1", lado, 0), pfinal.transform };
        chute.pfinal = pfinal;
        chute.ReduzPath = new GameObject[0];
        chute.terminou = true;
        return chute.gameObject;
    }

    /// <summary>
    /// Fills the script's empty public fields of engine types with new objects named prefix +
    /// field (arrays: + index, with the sizes given); fields filled by hand stay.
    /// </summary>
    static void Preenche(Component script, string prefixo, params (string campo, int tamanho)[] tamanhos)
    {
        foreach (var campo in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var valor = campo.GetValue(script);
            var tipo = campo.FieldType;
            // A null or empty array gets the size listed for its name. A name that is not listed
            // finds the default pair, so n is 0. E.g. ("num", 15) on Cartela1 gives Cartela1.num0
            // to Cartela1.num14.
            if (tipo.IsArray && (valor == null || ((Array)valor).Length == 0))
            {
                var n = tamanhos.FirstOrDefault(t => t.campo == campo.Name).tamanho;
                var lista = Array.CreateInstance(tipo.GetElementType(), n);
                // Each element comes from Cria, so an element type that Cria does not make leaves
                // that slot at its default value.
                for (int i = 0; i < n; i++) lista.SetValue(Cria(tipo.GetElementType(), prefixo + campo.Name + i), i);
                campo.SetValue(script, lista);
            }
            else if (valor == null && Cria(tipo, prefixo + campo.Name) is { } novo)
                campo.SetValue(script, novo);
        }
    }

    static object Cria(Type tipo, string nome)
    {
        if (tipo == typeof(GameObject)) return new GameObject(nome);
        if (tipo == typeof(Transform)) return new GameObject(nome).transform;
        // Besides GameObject and Transform, only Component types from the assembly that defines
        // Component are made; any other type gives null.
        if (!typeof(Component).IsAssignableFrom(tipo) || tipo.Assembly != typeof(Component).Assembly) return null;
        var componente = new GameObject(nome).AddComponent(tipo);
        // A sound gets a 0.5 s clip, so isPlaying stays true for about 25 frames of 0.02 s after
        // Play.
        if (componente is AudioSource som) som.clip = new AudioClip { length = 0.5f };
        return componente;
    }
}
