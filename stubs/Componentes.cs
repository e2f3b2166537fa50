// Stand-in for the game engine's components and services (UnityEngine): animation, sound, sprites,
// saved preferences, language, screen and keys, with only the members the scripts call. There is
// no renderer nor sound device: an Animator keeps the state it plays, a clip is just a length.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string estado = "";
        Dictionary<string, float> parametros = new Dictionary<string, float>();

        public void Play(string stateName, int layer = -1) => estado = stateName;
        public void SetInteger(string name, int value) => parametros[name] = value;
        public int GetInteger(string name) => parametros.TryGetValue(name, out var v) ? (int)v : 0;
        public void SetFloat(string name, float value) => parametros[name] = value;

        public void Rebind()
        {
            estado = "";
            parametros.Clear();
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        double inicio = double.NegativeInfinity;

        public void Play() => inicio = Motor.tempo;
        public bool isPlaying => clip != null && Motor.tempo < inicio + clip.length;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Material : Object { }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }

    /// <summary>
    /// Kept as key=value lines in the file named by PLAYERPREFS_FILE, else playerprefs.txt in the
    /// current folder; written on each Set.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> valores;

        static string Arquivo => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is { Length: > 0 } a ? a : "playerprefs.txt";

        static Dictionary<string, string> Valores()
        {
            if (valores != null) return valores;
            valores = new Dictionary<string, string>();
            if (File.Exists(Arquivo))
                foreach (var par in File.ReadAllLines(Arquivo).Select(l => l.Split('=', 2)).Where(p => p.Length == 2 && p[0] != ""))
                    valores[par[0]] = par[1];
            return valores;
        }

        public static float GetFloat(string key, float defaultValue) =>
            Valores().TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : defaultValue;

        public static int GetInt(string key, int defaultValue) =>
            Valores().TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : defaultValue;

        public static void SetFloat(string key, float value) => Grava(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetInt(string key, int value) => Grava(key, value.ToString(CultureInfo.InvariantCulture));

        public static void DeleteAll()
        {
            File.Delete(Arquivo);
            valores = null;
        }

        static void Grava(string chave, string valor)
        {
            Valores()[chave] = valor;
            File.WriteAllLines(Arquivo, valores.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum SystemLanguage { English, Portuguese, Spanish, Unknown }

    public static class Application
    {
        /// <summary>From the environment's LANG: pt, es and en, anything else Unknown.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("pt")) return SystemLanguage.Portuguese;
                if (lang.StartsWith("es")) return SystemLanguage.Spanish;
                return lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }
    }

    public static class Screen
    {
        public static int width = 800;

        // No window: it keeps the size.
        public static void SetResolution(int width, int height, bool fullscreen) { }
    }

    public enum KeyCode { F1 = 282 }

    public static class Input
    {
        static readonly HashSet<KeyCode> pendentes = new HashSet<KeyCode>(), descidas = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => descidas.Contains(key);

        /// <summary>The key is down in the next frame.</summary>
        public static void Pressiona(KeyCode tecla) => pendentes.Add(tecla);

        internal static void NovoQuadro()
        {
            descidas.Clear();
            descidas.UnionWith(pendentes);
            pendentes.Clear();
        }
    }
}
