// Stand-in for the Unity engine (UnityEngine), which cannot be had here: only what the game's
// scripts and the example call. Engine at the bottom is the stand-in's own frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public enum HideFlags { None, HideInHierarchy }

    public class Object
    {
        public string name;
        public HideFlags hideFlags;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>Deferred to the end of the frame; a GameObject takes its children.</summary>
        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Copies original with its children and components. Fields of the copies that point into
        /// the original hierarchy point to the copies. The copy wakes like any new active object.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, parent, map);
            copy.name = original.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object to))
                        {
                            f.SetValue(c, to);
                        }
                    }
                }
            }
            Engine.Refresh(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.parentTransform = parent;
            parent?.children.Add(copy.transform);
            foreach (Component b in original.components.Where(c => !(c is Transform)))
            {
                var c = (Component)b.MemberwiseClone();
                c.gameObject = copy;
                if (c is MonoBehaviour m)
                {
                    m.awoken = m.live = m.started = false;
                }
                copy.components.Add(c);
                map[b] = c;
            }
            foreach (Transform child in original.transform)
            {
                Copy(child.gameObject, copy.transform, map);
            }
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public Transform transform { get; }

        /// <summary>Every stand-in GameObject has a RectTransform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Refresh(this);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls method, public or not, on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                received |= b.Call(methodName, value);
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>Only objects active in the hierarchy are found.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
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
            set { isEnabled = value; Engine.Refresh(gameObject); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;

        /// <summary>Runs to the first yield at once, then one step a frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.coroutines.Add((this, routine));
            }
        }

        internal bool Call(string methodName, object value = null)
        {
            MethodInfo m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
            if (m == null)
            {
                return false;
            }
            ParameterInfo[] p = m.GetParameters();
            try
            {
                m.Invoke(this, p.Length == 0 ? null : new[] { value == null ? null : Convert.ChangeType(value, p[0].ParameterType) });
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, an exception in a script is logged and the frame goes on.
                Debug.LogError(e.InnerException);
            }
            return true;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }

        public Transform parent => parentTransform;

        public void SetParent(Transform p)
        {
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            Engine.Refresh(gameObject);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    // Art, fonts and sound are blank placeholders: a name.
    public class Sprite : Object { public Sprite(string name) { this.name = name; } }
    public class Font : Object { public Font(string name) { this.name = name; } }
    public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }

    /// <summary>No speaker: prints what it would play.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip);
    }

    public class ScriptableObject : Object { }

    public static class Resources
    {
        /// <summary>
        /// Reads Resources/path.json beside the program. Its m_Script names the ScriptableObject
        /// class to create, whose public fields are filled from the rest. No file: null.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file))
            {
                return null;
            }
            string json = File.ReadAllText(file);
            string script = JsonDocument.Parse(json).RootElement.GetProperty("m_Script").GetString();
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(script)).First(t => t != null);
            var asset = (Object)JsonSerializer.Deserialize(json, type, new JsonSerializerOptions { IncludeFields = true });
            asset.name = Path.GetFileName(path);
            return asset;
        }
    }

    public static class Time
    {
        public static float deltaTime => Engine.deltaTime;
    }

    public static class Debug
    {
        /// <summary>A development build.</summary>
        public static bool isDebugBuild => true;
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        /// <summary>Pauses only the editor: nothing here.</summary>
        public static void Break() { }
    }

    public static class Application
    {
        /// <summary>No browser: prints the address.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    /// <summary>
    /// The stand-in's own frame loop, since Unity has none that a program can call: one call runs
    /// one frame, another clears every object so that a host or a test can start over.
    /// </summary>
    public static class Engine
    {
        public const float deltaTime = 1f / 30f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        /// <summary>Every object that is not destroyed, in the order of creation.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Start, Update, one step of each coroutine, then the deferred destroys.</summary>
        public static void RunFrame()
        {
            MonoBehaviour[] behaviours = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour b in behaviours.Where(b => b.live && !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.live && b.started))
            {
                b.Call("Update");
            }
            foreach (var c in coroutines.ToArray())
            {
                if (c.owner == null || !c.owner.gameObject.activeInHierarchy || !c.routine.MoveNext())
                {
                    coroutines.Remove(c);
                }
            }
            foreach (Object o in destroyQueue.ToArray())
            {
                Kill(o);
            }
            destroyQueue.Clear();
        }

        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray())
            {
                Kill(g);
            }
            objects.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g)
            {
                foreach (Component c in g.components.ToArray())
                {
                    Kill(c);
                }
                foreach (Transform child in g.transform)
                {
                    Kill(child.gameObject);
                }
                g.transform.parentTransform?.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour b)
                {
                    b.live = false;
                }
            }
        }

        /// <summary>
        /// Awake once when first active in the hierarchy, OnEnable after it and at each
        /// re-activation, for the object and its children.
        /// </summary>
        internal static void Refresh(GameObject go)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    b.live = false;
                    continue;
                }
                if (!b.awoken)
                {
                    b.awoken = true;
                    b.Call("Awake");
                }
                if (b.enabled && !b.live && go.activeInHierarchy)
                {
                    b.live = true;
                    b.Call("OnEnable");
                }
                else if (!b.enabled)
                {
                    b.live = false;
                }
            }
            foreach (Transform child in go.transform)
            {
                Refresh(child.gameObject);
            }
        }
    }
}
