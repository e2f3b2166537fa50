using System;

/// <summary>
/// Does the engine's part: loads the scenes and hands each typed line (a click, wait, key or
/// show) to the scripts until the input ends.
/// </summary>
public static class Programa
{
    public static void Main()
    {
        Cenas.Inicia();
        string linha;
        while ((linha = Console.ReadLine()) != null)
            Comandos.Executa(linha);
    }
}
