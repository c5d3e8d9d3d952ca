// Plain stand-in for the Unity engine's core (UnityEngine): objects, components, behaviours, scene
// loading and the frame loop. It is not the engine: it draws nothing and only lets the scripts run.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the stand-in: scene building and the frame loop.</summary>
    public static class Engine
    {
        /// <summary>Live objects of the loaded scene, children included, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Builds scene N from code; the host sets it.</summary>
        public static Action<int> buildScene;
        public static bool quit;
        internal static int pendingLevel = -1;
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Replaces every live object with scene N's, then wakes them.</summary>
        public static void Load(int level)
        {
            foreach (var g in objects) g.live = false;
            objects.Clear();
            routines.Clear();
            destroyQueue.Clear();
            Physics.contacts.Clear();
            GUI.drawn.Clear();
            pendingLevel = -1;
            Application.loadedLevel = level;
            Console.WriteLine("scene " + level);
            buildScene(level);
            Awake(objects.ToList());
        }

        /// <summary>Takes an object and its children out of the scene, to serve as a prefab.</summary>
        public static GameObject Prefab(GameObject g)
        {
            foreach (var t in g.Tree()) { t.live = false; objects.Remove(t); }
            return g;
        }

        public static void Frame()
        {
            Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
            Time.time += Time.fixedDeltaTime * (double)Time.timeScale;
            Each("Start");
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                Physics.Step();
            }
            Each("Start");
            Each("Update");
            foreach (var r in routines.ToList())
            {
                if (r.due > Time.time + 1e-6) continue;
                routines.Remove(r);
                if (r.owner.gameObject.live) StartCoroutine(r.owner, r.routine);
            }
            GUI.Begin();
            Each("OnGUI");
            foreach (var g in destroyQueue.SelectMany(g => g.Tree()).ToList()) { g.live = false; objects.Remove(g); }
            destroyQueue.Clear();
            if (pendingLevel >= 0) Load(pendingLevel);
        }

        internal static void Awake(IEnumerable<GameObject> gs)
        {
            foreach (var b in gs.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
        }

        /// <summary>Runs one message on every live behaviour; Start only once, on those not started yet.</summary>
        static void Each(string message)
        {
            foreach (var b in objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
            {
                if (!b.gameObject.live) continue;
                if (message == "Start") { if (b.started) continue; b.started = true; }
                Send(b, message);
            }
        }

        /// <summary>Calls a message by name on each behaviour of g, as the engine does.</summary>
        internal static void Send(GameObject g, string message, object argument)
        {
            if (g.live) foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, message, argument);
        }

        static void Send(MonoBehaviour b, string message, object argument = null)
        {
            var key = (b.GetType(), message);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null) return;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }

        /// <summary>Runs a coroutine to its next yield; a WaitForSeconds resumes it after that much scaled time.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : Time.fixedDeltaTime)));
        }
    }

    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Copies a GameObject with its components and children into the scene, named "NAME(Clone)", and wakes the copy.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            Engine.Awake(copy.Tree());
            return copy;
        }

        /// <summary>Removes a GameObject and its children at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject g) Engine.destroyQueue.Add(g);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool live = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public GUIText guiText => GetComponent<GUIText>();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name);
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (var c in components.Skip(1))
            {
                var k = c.Clone();
                k.gameObject = copy;
                if (k is MonoBehaviour b) b.awoken = b.started = false;
                copy.components.Add(k);
            }
            foreach (var child in transform.children.ToList()) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Animation animation => gameObject.animation;
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        public static void print(object message) => Console.WriteLine(message);
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Position relative to the parent; rotation is kept as angles and not applied to children.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting it keeps the world position, as the engine does.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var keep = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = keep;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }

    public static class Application
    {
        public static int loadedLevel;
        /// <summary>Loads the scene at the end of this frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingLevel = index;
        public static void Quit() => Engine.quit = true;
    }

    /// <summary>Every frame is one fixed step of 0.02 s of scaled time.</summary>
    public static class Time
    {
        public const float fixedDeltaTime = 0.02f;
        public static float timeScale = 1, deltaTime;
        internal static double time;
    }

    public static class Screen
    {
        public static int width = 400, height = 640, sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>Saved values, kept as KEY=VALUE lines in a plain file in the working folder.</summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        static Dictionary<string, int> Read() => File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Read().TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            var values = Read();
            values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public static class Resources
    {
        /// <summary>Reads NAME.png from the Resources folder beside the program; its size comes from the PNG header.</summary>
        public static Object Load(string path)
        {
            var bytes = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"));
            return new Texture { name = path, width = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20)) };
        }
    }

    /// <summary>Hands each call to the C# class whose full name is the Java class's.</summary>
    public class AndroidJavaObject
    {
        readonly object target;

        public AndroidJavaObject(string className, params object[] args)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
            target = Activator.CreateInstance(type, args);
        }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);
        public T Call<T>(string methodName, params object[] args) => (T)target.GetType().GetMethod(methodName).Invoke(target, args);
    }
}
