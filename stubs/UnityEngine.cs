// Stand-in for the game engine (UnityEngine), which can't be had here: not the engine, only the
// members the scripts call, and a frame loop on game time (Motor) that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string nome;
        internal bool destruido;

        public virtual string name { get => nome; set => nome = value; }

        public static implicit operator bool(Object o) => o is not null && !o.destruido;

        /// <summary>
        /// Only a GameObject can be copied here: a component passed as original throws
        /// InvalidCastException, while Unity copies its object and returns the copied component.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Motor.Copia((GameObject)original, position, rotation);

        public static void Destroy(Object obj, float t = 0f) => Motor.Destroi(obj, t);

        public static void DestroyObject(Object obj, float t = 0f) => Motor.Destroi(obj, t);

        public static Object FindObjectOfType(Type type) =>
            Motor.objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes).FirstOrDefault(type.IsInstanceOfType);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal string cena = SceneManager.cenaDeNovos;
        bool ativo = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            componentes.Add(transform);
            Motor.objetos.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => ativo;
        public bool active => ativo;

        public void SetActive(bool value)
        {
            ativo = value;
            if (value) Motor.Acorda(this);
        }

        public Component GetComponent(Type type) => componentes.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(string type) => componentes.FirstOrDefault(c => c.GetType().Name == type);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            componentes.Add(c);
            Motor.Acorda(this);
            return c;
        }

        /// <summary>
        /// A tag that was never defined gives an empty array here, while Unity throws for it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Motor.objetos.Where(o => o.ativo && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal bool acordou, comecou;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        /// <summary>
        /// Only the getter is overridden, so setting a component's name stores a value this getter
        /// never returns, whereas Unity renames the GameObject.
        /// </summary>
        public override string name => gameObject.name;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Motor.Inicia(this, routine);
        public void StopAllCoroutines() => Motor.Para(this);
        public void Invoke(string methodName, float time) => Motor.Agenda(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Motor.Agenda(this, methodName, time, repeatRate);
        public void CancelInvoke(string methodName) => Motor.chamadas.RemoveAll(c => c.dono == this && c.metodo == methodName);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour dono;
        internal IEnumerator rotina;
        internal int quadro;
        internal double ate;
        internal bool parada;
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// A fixed 0.02 s scaled by timeScale, not the measured frame time that Unity gives.
        /// </summary>
        public static float deltaTime => Motor.passo * timeScale;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// The stand-in's frame loop on game time: each frame runs Start for new components, Update,
    /// due Invokes, coroutines and delayed Destroys. Lifecycle methods are found by name.
    /// </summary>
    public static class Motor
    {
        public const float passo = 0.02f;
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<Chamada> chamadas = new List<Chamada>();
        static readonly List<Coroutine> rotinas = new List<Coroutine>();
        static readonly List<(Object alvo, double quando)> aDestruir = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        internal static int quadro;
        internal static double tempo;
        internal static bool montando;

        internal sealed class Chamada
        {
            public MonoBehaviour dono;
            public string metodo;
            public double quando;
            public float repete;
        }

        /// <summary>Destroys every object and clears the loop, as a new run of the program.</summary>
        public static void Reinicia()
        {
            foreach (var o in objetos.ToArray()) Destroi(o, 0);
            SceneManager.carregadas.Clear();
            chamadas.Clear();
            rotinas.Clear();
            aDestruir.Clear();
            quadro = 0;
            tempo = 0;
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
        }

        /// <summary>Runs the frames of that many seconds of game time.</summary>
        public static void Avanca(float segundos)
        {
            for (int i = (int)Math.Round(segundos / passo); i > 0; i--) Quadro();
        }

        public static GameObject Procura(string nome) => objetos.FirstOrDefault(o => o.name == nome);

        public static void Quadro()
        {
            quadro++;
            tempo += Time.deltaTime;
            Input.NovoQuadro();
            var scripts = objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes).OfType<MonoBehaviour>().ToArray();
            foreach (var s in scripts)
                if (!s.comecou && Ativo(s))
                {
                    s.comecou = true;
                    if (Chama(s, "Start") is IEnumerator r) s.StartCoroutine(r);
                }
            foreach (var s in scripts)
                if (s.comecou && Ativo(s)) Chama(s, "Update");
            foreach (var c in chamadas.ToArray())
            {
                if (!chamadas.Contains(c) || tempo + 1e-6 < c.quando) continue;
                if (c.repete >= 0) c.quando += c.repete; else chamadas.Remove(c);
                if (c.dono.destruido) chamadas.Remove(c); else Chama(c.dono, c.metodo);
            }
            foreach (var r in rotinas.ToArray())
                if (!r.parada && r.quadro < quadro && tempo + 1e-6 >= r.ate) Passo(r);
            rotinas.RemoveAll(r => r.parada);
            foreach (var d in aDestruir.ToArray())
                if (tempo + 1e-6 >= d.quando)
                {
                    aDestruir.Remove(d);
                    Destroi(d.alvo, 0);
                }
        }

        static bool Ativo(MonoBehaviour s) => !s.destruido && s.enabled && s.gameObject.activeSelf;

        internal static void Acorda(GameObject o)
        {
            if (montando || !o.activeSelf || o.destruido) return;
            foreach (var c in o.componentes.ToArray())
                if (!c.acordou)
                {
                    c.acordou = true;
                    Chama(c, "Awake");
                }
        }

        internal static object Chama(Component c, string nome)
        {
            var chave = (c.GetType(), nome);
            if (!metodos.TryGetValue(chave, out var m))
                metodos[chave] = m = c.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return null;
            try { return m.Invoke(c, null); }
            catch (TargetInvocationException e) { Relata(e.InnerException); return null; }
        }

        /// <summary>Writes a script's exception to the console and goes on, as the engine does.</summary>
        public static void Relata(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
        }

        internal static Coroutine Inicia(MonoBehaviour dono, IEnumerator rotina)
        {
            var r = new Coroutine { dono = dono, rotina = rotina };
            Passo(r);
            if (!r.parada) rotinas.Add(r);
            return r;
        }

        static void Passo(Coroutine r)
        {
            if (r.dono.destruido || !r.dono.gameObject.activeSelf)
            {
                r.parada = true;
                return;
            }
            try { r.parada = !r.rotina.MoveNext(); }
            catch (Exception e)
            {
                Relata(e);
                r.parada = true;
            }
            r.quadro = quadro;
            // Any yielded value other than WaitForSeconds, including a Coroutine, resumes on the
            // next frame, whereas Unity waits for a yielded coroutine to end.
            r.ate = r.rotina.Current is WaitForSeconds w ? tempo + w.segundos : 0;
        }

        internal static void Para(MonoBehaviour dono) => rotinas.ForEach(r => r.parada |= r.dono == dono);

        internal static void Agenda(MonoBehaviour dono, string metodo, float espera, float repete) =>
            chamadas.Add(new Chamada { dono = dono, metodo = metodo, quando = tempo + espera, repete = repete });

        internal static void Destroi(Object alvo, float espera)
        {
            if (espera > 0)
            {
                aDestruir.Add((alvo, tempo + espera));
                return;
            }
            // With no delay the object is destroyed at once and OnDestroy runs inside the call,
            // whereas Unity destroys it at the end of the frame.
            if (!alvo) return;
            alvo.destruido = true;
            if (alvo is GameObject o)
            {
                objetos.Remove(o);
                foreach (var c in o.componentes) Remove(c);
            }
            else if (alvo is Component c)
            {
                c.gameObject.componentes.Remove(c);
                Remove(c);
            }
        }

        static void Remove(Component c)
        {
            c.destruido = true;
            if (c.acordou) Chama(c, "OnDestroy");
        }

        internal static GameObject Copia(GameObject original, Vector3 posicao, Quaternion rotacao)
        {
            var montandoAntes = montando;
            montando = true;
            var copia = new GameObject(original.name + "(Clone)") { tag = original.tag, cena = original.cena };
            copia.SetActive(original.activeSelf);
            copia.transform.position = posicao;
            copia.transform.rotation = rotacao;
            copia.transform.localScale = original.transform.localScale;
            var mapa = new Dictionary<object, object> { [original] = copia, [original.transform] = copia.transform };
            foreach (var c in original.componentes.Where(c => c is not Transform))
                mapa[c] = copia.AddComponent(c.GetType());
            // Only public fields are copied, by reference unless they point at the original's own
            // object, Transform or components; Unity also copies serialized private fields and
            // gives the copy its own lists.
            foreach (var c in original.componentes.Where(c => c is not Transform))
                foreach (var campo in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    campo.SetValue(mapa[c], Mapeia(campo.GetValue(c), mapa));
            montando = montandoAntes;
            Acorda(copia);
            return copia;
        }

        static object Mapeia(object valor, Dictionary<object, object> mapa)
        {
            if (valor is Array a)
            {
                var nova = (Array)a.Clone();
                for (int i = 0; i < nova.Length; i++) nova.SetValue(Mapeia(a.GetValue(i), mapa), i);
                return nova;
            }
            return valor != null && mapa.TryGetValue(valor, out var m) ? m : valor;
        }
    }
}
