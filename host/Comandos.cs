/*
 * Runs one typed line: the first word picks the action, and the rest, if any, is its single
 * argument. A click is resolved by reflection. The type named before the dot is looked up in this
 * assembly, and the pair must be listed in Botoes. The method is matched by name and by taking
 * zero or one parameter, to suit the argument. It is then invoked on the first active component of
 * that type. A bad argument prints a message, and an exception from the clicked method goes to
 * Motor.Relata, so the input loop keeps going.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's typed commands: "Type.method [arg]" clicks that button's method on the first active
/// component of that type; "wait S" runs S seconds of game time; "key NAME" presses a key for the
/// next frame; "show NAME" prints that object.
/// </summary>
public static class Comandos
{
    // The methods that the scenes' buttons call: a player can only press those.
    static readonly string[] Botoes =
    {
        "BingoGoal.joga", "BingoGoal.btTurbo", "BingoGoal.setAposta", "BingoGoal.CartelaPlus", "BingoGoal.CartelaMinus",
        "BingoGoal.fechaCartela", "BingoGoal.Numera", "BingoGoal.chuta", "BingoGoal.fechaCompra", "BingoGoal.togleAuto",
        "BingoGoal.togleMenu", "BingoGoal.togleTurbo", "BingoGoal.togleMute", "BingoGoal.setSpeed", "BingoGoal.showTabela",
        "BingoGoal.removepn", "BonusMain.fechaPop", "BonusMain.EscolheAlvo", "Tabela.MoveTabela", "Tabela.fecha",
        "GetCreditsPopup.Purchase", "GetCreditsPopup.HideDialog", "GetCreditsPopup.ShowObterCreditos",
        "GetCreditsPopup.ExitObterCreditos", "MultiMenu.launcheGame", "sbCtl.setNum",
    };

    public static void Executa(string linha)
    {
        // Splits at the first space only, e.g. "BingoGoal.setAposta 5" gives the command and "5";
        // the rest is trimmed again because further spaces stay in it.
        var partes = linha.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0) return;
        var arg = partes.Length > 1 ? partes[1].Trim() : null;
        try
        {
            // A missing argument passes null to float.Parse or Enum.Parse. The
            // ArgumentNullException this throws is an ArgumentException, so it is caught below as
            // a bad argument.
            if (partes[0] == "wait") Motor.Avanca(float.Parse(arg, CultureInfo.InvariantCulture));
            else if (partes[0] == "key") Input.Pressiona(Enum.Parse<KeyCode>(arg));
            else if (partes[0] == "show") Mostra(arg);
            else Clica(partes[0], arg);
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
        {
            Console.WriteLine("bad argument: " + linha.Trim());
        }
        catch (TargetInvocationException e)
        {
            // Invoke wraps the clicked method's own exception, so the inner exception is the one
            // reported.
            Motor.Relata(e.InnerException);
        }
    }

    static void Clica(string comando, string arg)
    {
        var ponto = comando.IndexOf('.');
        // Assembly.GetType needs the full name, so only types outside any namespace are found.
        var tipo = ponto > 0 ? typeof(Comandos).Assembly.GetType(comando[..ponto]) : null;
        if (tipo == null || !typeof(MonoBehaviour).IsAssignableFrom(tipo))
        {
            Console.WriteLine("unknown command: " + comando);
            return;
        }
        if (!Botoes.Contains(comando))
        {
            Console.WriteLine("not a button: " + comando);
            return;
        }
        var parametros = arg == null ? 0 : 1;
        var metodo = tipo.GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(m => m.Name == comando[(ponto + 1)..] && m.GetParameters().Length == parametros);
        // Picks among components of active objects, in the order the objects were made.
        var alvo = UnityEngine.Object.FindObjectOfType(tipo);
        if (metodo == null) Console.WriteLine($"unknown method: {comando} with {parametros} argument(s)");
        else if (alvo == null) Console.WriteLine("no active " + tipo.Name);
        else metodo.Invoke(alvo, arg == null ? null : new[] { Convert.ChangeType(arg, metodo.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) });
    }

    static void Mostra(string nome)
    {
        var objeto = Motor.Procura(nome ?? "");
        if (objeto == null)
        {
            Console.WriteLine("no object named " + nome);
            return;
        }
        var linha = $"{nome}: {(objeto.activeSelf ? "active" : "inactive")} position {objeto.transform.position}";
        if (objeto.GetComponent<Text>() is { } texto) linha += $" text \"{texto.text}\"";
        if (objeto.GetComponent<Animator>() is { } animador) linha += $" state \"{animador.estado}\"";
        if (objeto.GetComponent<Button>() is { } botao) linha += $" interactable {botao.interactable} enabled {botao.enabled}";
        Console.WriteLine(linha);
    }
}
