// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's scripts
// call, plus Engine, the host's frame loop (load the scene's behaviours, run frames, deliver Invoke
// calls). Positions are plain sums of the parents' local positions; no rotation, scale or rendering.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";

        /// <summary>
        /// The copy keeps the original's name, whereas Unity appends (Clone) to it.
        /// </summary>
        public static GameObject Instantiate(GameObject original) => Engine.Clone(original, null);

        /// <summary>
        /// The rotation is ignored here, while Unity applies it to the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Clone(original, null);
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// Removal is immediate in this stub and calls no OnDestroy, while Unity's Destroy waits
        /// for the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => DestroyImmediate(obj);

        public static void DestroyImmediate(Object obj)
        {
            // Anything other than a GameObject, such as a component, is left in place here, unlike
            // Unity, which removes it.
            if (obj is GameObject go) Engine.Remove(go);
        }

        public static T FindObjectOfType<T>() where T : Component => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.scene.SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() where T : Component => Engine.Tree(this).SelectMany(o => o.components).OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Added(component);
            return component;
        }

        public void SendMessage(string method)
        {
            // A message that no behaviour defines is silently skipped, whereas Unity logs an error
            // by default.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) Engine.Call(behaviour, method);
        }

        /// <summary>
        /// Only an exact name matches here; Unity also accepts a path of names separated by
        /// slashes.
        /// </summary>
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

        /// <summary>
        /// An undefined tag gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(o => o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        /// <summary>
        /// A shallow copy, so list and array fields stay shared with the original, while Unity's
        /// Instantiate gives the copy its own serialized values.
        /// </summary>
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        private Transform parent_;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parent_ == null ? localPosition : parent_.position + localPosition;
            set => localPosition = parent_ == null ? value : value - parent_.position;
        }

        public Transform parent
        {
            get => parent_;
            set
            {
                Vector3 world = position;
                parent_?.children.Remove(this);
                parent_ = value;
                parent_?.children.Add(this);
                position = world;
            }
        }

        /// <summary>
        /// Only direct children match, by exact name; Unity's Transform.Find also takes a
        /// slash-separated path.
        /// </summary>
        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion { }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public int fontSize;
    }

    public class BoxCollider : Behaviour { }

    /// <summary>Plays nothing: it keeps the names of the clips played, in order.</summary>
    public class AudioSource : Behaviour
    {
        public List<string> played = new List<string>();
        public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip.name);
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        public static int Range(int min, int max) => min >= max ? min : generator.Next(min, max);
    }

    public static class Mathf
    {
        public static int Min(int a, int b) => Math.Min(a, b);
        public static float Min(float a, float b) => Math.Min(a, b);
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Round(float f) => MathF.Round(f);
        public static float Sin(float f) => MathF.Sin(f);
        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>The host's clock: it moves by the frame length that the host runs.</summary>
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum KeyCode { F1, F2, F3, F4 }

    /// <summary>The keys the host holds (GetKey) or pressed in this frame (GetKeyDown).</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public static class Application
    {
        public static string identifier = "com.example.slots";
        public static int targetFrameRate = -1;
    }

    /// <summary>Held in memory, read at first use from PlayerPrefs.json in the working folder, which Save writes.</summary>
    public static class PlayerPrefs
    {
        private class Store { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
        private const string path = "PlayerPrefs.json";
        private static Store store_;
        private static Store store => store_ ??= File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();

        public static int GetInt(string key) => store.ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => store.ints[key] = value;
        public static string GetString(string key) => store.strings.TryGetValue(key, out string v) ? v : "";
        public static void SetString(string key, string value) => store.strings[key] = value;
        public static void DeleteAll() => store_ = new Store();
        public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(store));
    }

    /// <summary>The host's part of the engine: the scene's objects, the frame loop and the pending Invoke calls.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new();
        private static bool loaded;

        /// <summary>Empties the scene and the clock, for a new load.</summary>
        public static void Reset()
        {
            scene.Clear();
            invokes.Clear();
            loaded = false;
            Time.time = Time.realtimeSinceStartup = 0;
            Input.held.Clear();
            Input.pressed.Clear();
        }

        /// <summary>Takes an object out of the scene, to serve as a prefab that Find does not see.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject o in Tree(go)) scene.Remove(o);
            return go;
        }

        /// <summary>Awake to every behaviour of the scene, then Start to each enabled one.</summary>
        public static void Load()
        {
            loaded = true;
            foreach (MonoBehaviour b in Behaviours()) Awake(b);
            StartNew();
        }

        /// <summary>One frame of the given length: new behaviours' Start, FixedUpdate, Update, then the due Invoke calls.</summary>
        public static void Frame(float length = 1 / 60f)
        {
            Time.time += length;
            Time.realtimeSinceStartup += length;
            StartNew();
            // FixedUpdate runs exactly once per frame whatever the frame's length, whereas Unity
            // runs it zero or more times at a fixed timestep.
            foreach (MonoBehaviour b in Behaviours()) if (b.enabled) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Behaviours()) if (b.enabled) Call(b, "Update");
            foreach (var due in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
                if (invokes.Remove(due) && scene.Contains(due.target.gameObject)) Call(due.target, due.method);
            Input.pressed.Clear();
        }

        public static void Frames(int count, float length = 1 / 60f)
        {
            for (int i = 0; i < count; i++) Frame(length);
        }

        private static void StartNew()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.enabled && !b.started) { b.started = true; Call(b, "Start"); }
        }

        private static List<MonoBehaviour> Behaviours() => scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        private static void Awake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
        }

        internal static void Added(Component c)
        {
            if (loaded && c is MonoBehaviour b && scene.Contains(b.gameObject)) Awake(b);
        }

        /// <summary>Calls a message by name, private ones too, as Unity does.</summary>
        internal static void Call(MonoBehaviour target, string method)
        {
            for (Type t = target.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (m != null) { m.Invoke(target, null); return; }
            }
        }

        internal static IEnumerable<GameObject> Tree(GameObject go) =>
            new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component cc = c.Copy();
                cc.gameObject = copy;
                if (cc is MonoBehaviour b) b.awoken = b.started = false;
                copy.components.Add(cc);
            }
            foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
            foreach (Component c in copy.components) Added(c);
            return copy;
        }

        internal static void Remove(GameObject go)
        {
            go.transform.parent = null;
            foreach (GameObject o in Tree(go)) scene.Remove(o);
        }
    }
}
