using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and the scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as README says, with a balance, a language and a seed, and types its lines.</summary>
static class Mesa
{
    static Mesa()
    {
        var arquivo = Path.Combine(Path.GetTempPath(), $"bingo-testes-{Environment.ProcessId}.txt");
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", arquivo);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => File.Delete(arquivo);
    }

    public static StringWriter saida;

    public static void Abre(float creditos = 1000, string lang = "en_US.UTF-8", int semente = 1, params (string chave, float valor)[] prefs)
    {
        Environment.SetEnvironmentVariable("LANG", lang);
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetFloat("creditos", creditos);
        foreach (var (chave, valor) in prefs) PlayerPrefs.SetFloat(chave, valor);
        UnityEngine.Random.InitState(semente);
        VariaveisBingo.inBonus = VariaveisBingo.ExitBonus = VariaveisBingo.ligalinha1 = VariaveisBingo.ligalinha2 = false;
        VariaveisBingo.BonusGanho = 0;
        UnityPurchasing.pagaCompras = false;
        Console.SetOut(saida = new StringWriter());
        Cenas.Inicia();
    }

    public static void Digita(params string[] linhas)
    {
        foreach (var linha in linhas) Comandos.Executa(linha);
    }

    public static T Pega<T>(string nome) where T : Component => Motor.Procura(nome).GetComponent<T>();

    public static string Texto(string nome) => Pega<Text>(nome).text;

    public static bool Ativo(string nome) => Motor.Procura(nome).activeSelf;

    public static string Estado(string nome) => Pega<Animator>(nome).estado;

    public static int[] Numeros(string cartela) => Enumerable.Range(0, 15).Select(i => int.Parse(Texto($"{cartela}.num{i}"))).ToArray();

    /// <summary>The amount in a money text such as "WINS $ 1,046.00"; 0 when blank.</summary>
    public static decimal Valor(string nome)
    {
        var texto = Texto(nome);
        return texto == "" ? 0 : decimal.Parse(texto[(texto.IndexOf('$') + 1)..].Replace(",", ""), System.Globalization.CultureInfo.InvariantCulture);
    }
}
