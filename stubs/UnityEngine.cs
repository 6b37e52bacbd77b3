// Stand-in for the Unity engine's object model: game objects, components, the Awake, OnEnable,
// Start, Update and OnDisable messages, coroutines, frames and scene loads, in Unity's order of
// calls. It renders nothing; it holds only what the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            // Destroys at once and accepts only a GameObject. Unity delays destruction to the end
            // of the frame and also takes a lone component, which here throws
            // InvalidCastException.
            Host.DestroyTree((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            Transform root = (obj as GameObject ?? ((Component)obj).gameObject).transform;
            while (root.parent != null) root = root.parent;
            // Walks up to the root and keeps it, whereas Unity acts only on a root object and
            // otherwise just warns.
            root.gameObject.kept = true;
        }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object obj) => obj != null;
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy =>
            active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            List<GameObject> tree = Host.Tree(this);
            bool[] before = tree.Select(go => go.activeInHierarchy).ToArray();
            active = value;
            for (int i = 0; i < tree.Count; i++)
            {
                if (tree[i].activeInHierarchy != before[i]) Host.ActivationChanged(tree[i]);
            }
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            if (!Host.building && activeInHierarchy && component is MonoBehaviour script)
            {
                Host.Awake(script);
                Host.Refresh(script);
            }
            return component;
        }

        void Attach(Component component)
        {
            // The name is copied when the component is attached, so renaming the object later
            // leaves its components' names unchanged. In Unity a component's name is its object's
            // name.
            component.name = name;
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                isEnabled = value;
                if (this is MonoBehaviour script) Host.Refresh(script);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Host.routines.Add(coroutine);
            // Starts even on an inactive object, where Unity refuses with an error. The first step
            // runs at once, as in Unity.
            Host.Step(coroutine);
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double resumeAt = -1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        // Unity's order: about z, then x, then y.
        public static Quaternion Euler(Vector3 euler) =>
            Mul(Mul(Axis(0, 1, 0, euler.y), Axis(1, 0, 0, euler.x)), Axis(0, 0, 1, euler.z));

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            float half = degrees * (float)Math.PI / 360f, s = (float)Math.Sin(half);
            return new Quaternion { x = ax * s, y = ay * s, z = az * s, w = (float)Math.Cos(half) };
        }

        static Quaternion Mul(Quaternion a, Quaternion b) => new Quaternion
        {
            w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
            x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        };
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 euler;

        public Vector3 position;
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>
        /// Looks only at direct children by exact name, whereas Unity's Find also takes a path such
        /// as "a/b".
        /// </summary>
        public Transform Find(string childName) => children.FirstOrDefault(child => child.gameObject.name == childName);

        public Vector3 eulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Quaternion rotation => Quaternion.Euler(euler);

        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(euler.x + x, euler.y + y, euler.z + z);

        static float Wrap(float degrees) => (degrees % 360f + 360f) % 360f;
    }

    /// <summary>
    /// The host's side of the stand-in (the example and the tests): scenes, frames, reset, and the
    /// lines the stand-ins wrote.
    /// </summary>
    public static class Host
    {
        public const float FrameTime = 1f / 30f;
        public static readonly List<string> Lines = new List<string>();
        public static bool HasQuit { get; internal set; }
        // Raised after a scene's objects are built and before their Awake.
        public static event Action SceneBuilt;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static bool building;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        static AsyncOperation pendingOperation;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        public static IReadOnlyList<GameObject> Objects => objects.ToList();

        public static Dictionary<string, object> Prefs => new Dictionary<string, object>(PlayerPrefs.values);

        public static void Write(string line)
        {
            Lines.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Destroys every object and starts over with the prefs of the named file, if any.</summary>
        public static void Reset(string prefsFile = null)
        {
            foreach (GameObject go in objects.ToList()) DestroyTree(go);
            Lines.Clear();
            HasQuit = false;
            pendingScene = null;
            SceneManagement.SceneManager.active = "";
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Time.realtimeSinceStartup = 0;
            Time.scaledTime = 0;
            Time.frameCount = 0;
            Application.targetFrameRate = -1;
            QualitySettings.vSyncCount = 1;
            PlayerPrefs.Load(prefsFile);
            Purchasing.Store.pays = false;
            Advertisements.Advertisement.ready = true;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !HasQuit; i--) Frame();
        }

        public static void Frame()
        {
            Time.frameCount++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.scaledTime += Time.deltaTime;
            Time.realtimeSinceStartup += FrameTime;
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (script.live && !script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (script.live && script.started) Send(script, "Update");
            }
            foreach (Coroutine coroutine in routines.ToList())
            {
                bool due = coroutine.resumeAt < 0 ? Time.frameCount > coroutine.frame : Time.scaledTime >= coroutine.resumeAt - 1e-6;
                if (due && routines.Contains(coroutine)) Step(coroutine);
            }
            if (pendingScene != null) LoadPendingScene();
        }

        internal static AsyncOperation RequestLoad(string sceneName)
        {
            if (!scenes.ContainsKey(sceneName)) throw new ArgumentException("unknown scene " + sceneName);
            pendingScene = sceneName;
            return pendingOperation = new AsyncOperation();
        }

        static void LoadPendingScene()
        {
            string sceneName = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToList())
            {
                if (go.transform.parent == null && !go.kept) DestroyTree(go);
            }
            building = true;
            scenes[sceneName]();
            building = false;
            SceneManagement.SceneManager.active = sceneName;
            pendingOperation.isDone = true;
            Write("scene " + sceneName);
            SceneBuilt?.Invoke();
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (!script.awoken && !script.destroyed) Awake(script);
            }
            foreach (MonoBehaviour script in LiveScripts()) Refresh(script);
        }

        static List<MonoBehaviour> LiveScripts() =>
            objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();

        internal static List<GameObject> Tree(GameObject root)
        {
            List<GameObject> tree = new List<GameObject> { root };
            foreach (Transform child in root.transform.children) tree.AddRange(Tree(child.gameObject));
            return tree;
        }

        internal static void ActivationChanged(GameObject go)
        {
            if (building) return;
            bool nowActive = go.activeInHierarchy;
            if (!nowActive) routines.RemoveAll(coroutine => ReferenceEquals(coroutine.owner.gameObject, go));
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive && !script.awoken) Awake(script);
                Refresh(script);
            }
        }

        internal static void DestroyTree(GameObject root)
        {
            root.transform.SetParent(null);
            foreach (GameObject go in Tree(root))
            {
                go.destroyed = true;
                foreach (Component component in go.components) component.destroyed = true;
                objects.Remove(go);
                routines.RemoveAll(coroutine => ReferenceEquals(coroutine.owner.gameObject, go));
            }
        }

        internal static void Awake(MonoBehaviour script)
        {
            script.awoken = true;
            Send(script, "Awake");
        }

        // Sends OnEnable or OnDisable when the script became, or stopped being, enabled and active.
        internal static void Refresh(MonoBehaviour script)
        {
            bool live = script.awoken && !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
            if (live == script.live) return;
            script.live = live;
            Send(script, live ? "OnEnable" : "OnDisable");
        }

        internal static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                routines.Remove(coroutine);
                return;
            }
            coroutine.frame = Time.frameCount;
            // Anything yielded other than WaitForSeconds, such as null, another coroutine or an
            // AsyncOperation, resumes one frame later. Unity waits for a yielded coroutine or
            // operation to finish.
            coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? Time.scaledTime + wait.seconds : -1;
        }

        static void Send(MonoBehaviour script, string message)
        {
            Type type = script.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
