/*
 * Holds static counters, path strings and scene numbers that every piece of code shares for the
 * life of the process, so their values survive scene loads. The MonoBehaviour itself does nothing,
 * since Start and Update are empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class variaveis : MonoBehaviour
{
    /// <summary>
    /// NonSerialized keeps these fields out of Unity serialization, which never stores static
    /// fields anyway.
    /// </summary>
    [NonSerialized]
    public static int credito;

    [NonSerialized]
    public static int caldBonus;

    [NonSerialized]
    public static int caldPremio;

    [NonSerialized]
    public static int caldCredito;

    [NonSerialized]
    public static string path;

    [NonSerialized]
    public static string path2;

    [NonSerialized]
    public static int curScene;

    [NonSerialized]
    public static int mainScene;

    /// <summary>
    /// The scene numbers are plain mutable statics: menuScene starts at -1 and the rest run from 1
    /// to 10, and any assignment changes them for every reader.
    /// </summary>
    [NonSerialized]
    public static int menuScene = -1;

    [NonSerialized]
    public static int caldeiraoScene = 1;

    [NonSerialized]
    public static int morangoScene = 2;

    [NonSerialized]
    public static int dadoScene = 3;

    [NonSerialized]
    public static int roletaScene = 4;

    [NonSerialized]
    public static int tabelaScene = 5;

    [NonSerialized]
    public static int leituraScene = 6;

    [NonSerialized]
    public static int entradaScene = 7;

    [NonSerialized]
    public static int paramScene = 8;

    [NonSerialized]
    public static int saidaScene = 9;

    [NonSerialized]
    public static int dobraScene = 10;

    [NonSerialized]
    public static int Era = 1;

    [NonSerialized]
    public static bool isAbobora;

    [NonSerialized]
    public static int Jogo;

    [NonSerialized]
    public static int Hallo;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
