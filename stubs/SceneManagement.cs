// Stand-in for the engine's scene manager (UnityEngine.SceneManagement): scenes are not files here;
// the host registers each one with the method that builds its objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        static readonly Dictionary<string, (int indice, Action monta)> registradas = new Dictionary<string, (int, Action)>();
        internal static readonly List<string> carregadas = new List<string>();
        static string montando;

        // New objects join the scene being built, else the first one loaded.
        internal static string cenaDeNovos => montando ?? carregadas.FirstOrDefault();

        public static int sceneCount => carregadas.Count;

        public static void Registra(string nome, int indice, Action monta) => registradas[nome] = (indice, monta);

        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);

        /// <summary>
        /// Builds the whole scene within this call and returns nothing, whereas Unity's call
        /// returns an AsyncOperation and finishes the load on a later frame.
        /// </summary>
        public static void LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (!registradas.TryGetValue(sceneName, out var cena))
            {
                Console.WriteLine($"SceneManager: scene '{sceneName}' requested; it is not in this build, nothing loaded");
                return;
            }
            if (mode == LoadSceneMode.Single)
                foreach (var nome in carregadas.ToArray()) UnloadScene(nome);
            carregadas.Add(sceneName);
            montando = sceneName;
            Motor.montando = true;
            try { cena.monta(); }
            finally
            {
                montando = null;
                Motor.montando = false;
            }
            foreach (var o in Motor.objetos.Where(o => o.cena == sceneName).ToArray()) Motor.Acorda(o);
        }

        public static void UnloadSceneAsync(int sceneBuildIndex) =>
            UnloadScene(carregadas.FirstOrDefault(n => registradas[n].indice == sceneBuildIndex));

        public static bool UnloadScene(string sceneName)
        {
            if (!carregadas.Remove(sceneName)) return false;
            foreach (var o in Motor.objetos.Where(o => o.cena == sceneName).ToArray()) Object.Destroy(o);
            return true;
        }
    }
}
