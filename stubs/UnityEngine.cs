// Stand-in for the Unity engine (namespace UnityEngine), with its renderer, audio and Android
// device parts: only the members the game's scripts call, kept plain. Frames, taps and scene
// loading are carried out by Host (Host.cs), which plays the host's part.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other is null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Carried out at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (!(obj is null))
            {
                Host.destroyQueue.Add(obj);
            }
        }

        // The first active object's component of that type.
        public static T FindObjectOfType<T>() where T : Object
        {
            GameObject found = Host.objects.Find(o => o.activeInHierarchy && o.GetComponent<T>() != null);
            return found == null ? null : found.GetComponent<T>();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // A component passed as original throws here, and the copy gets no children and
            // ignores the rotation, unlike Unity, which accepts components, clones the children
            // too and applies the rotation.
            GameObject source = (GameObject)original;
            GameObject clone = new GameObject(source.name + "(Clone)");
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    clone.Attach(c.Copy());
                }
            }
            clone.transform.position = position;
            clone.transform.localScale = source.transform.localScale;
            return clone;
        }
    }

    // Every object, active or not.
    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            // Only GameObjects are searched, so asking for a component type finds nothing, unlike
            // Unity, which also returns components and assets.
            return Host.objects.FindAll(o => o is T).ConvertAll(o => o as T).ToArray();
        }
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

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        // The first active object of that name, in creation order.
        public static GameObject Find(string name)
        {
            return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                Host.Awake(behaviour);
            }
        }

        public void SendMessage(string methodName)
        {
            // A message nobody handles is silently ignored here; Unity's SendMessage by default
            // logs an error when it finds no receiver.
            Host.Message(this, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            if (copy is MonoBehaviour behaviour)
            {
                behaviour.awoken = behaviour.started = false;
            }
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }
    }

    // Position only: a child keeps its offset from its parent; rotation and scale are its own.
    public sealed class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 local;

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Vector3 eulerAngles { get; set; }

        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }

        public void Translate(Vector3 translation)
        {
            // Moves in world space; Unity's Translate moves relative to the object's own rotation
            // by default.
            position = position + translation;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public enum RuntimePlatform
    {
        Android
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return 1f / 60f; }
        }

        public static float time
        {
            get { return Host.frame / 60f; }
        }
    }

    public static class Screen
    {
        public static int width
        {
            // Fixed at 800 x 480, where Unity reports the real screen size; with the camera's half
            // height of 5 this gives a half width of 25/3 ≈ 8.33.
            get { return 800; }
        }

        public static int height
        {
            get { return 480; }
        }
    }

    // Orthographic, size 5, centred on the origin.
    public sealed class Camera
    {
        const float HalfHeight = 5f;

        public static Camera main { get; } = new Camera();

        static float HalfWidth
        {
            get { return HalfHeight * Screen.width / Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return new Vector3((p.x / Screen.width * 2f - 1f) * HalfWidth, (p.y / Screen.height * 2f - 1f) * HalfHeight, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            return new Vector3((p.x / HalfWidth + 1f) / 2f * Screen.width, (p.y / HalfHeight + 1f) / 2f * Screen.height, p.z);
        }

        internal static bool Sees(Vector3 p)
        {
            return Math.Abs(p.x) <= HalfWidth && Math.Abs(p.y) <= HalfHeight;
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Input
    {
        internal static KeyCode pressed;

        public static Vector3 mousePosition { get; internal set; }

        // A key is pressed for one frame, so it is down only in the frame it went down.
        public static bool GetKey(KeyCode key)
        {
            return key == pressed;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == pressed;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // A null message throws NullReferenceException here, whereas Unity logs it as "Null".
            Host.Print(message.ToString());
        }
    }

    public static class WWW
    {
        public static string EscapeURL(string s)
        {
            return System.Net.WebUtility.UrlEncode(s);
        }
    }

    public static class Application
    {
        static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

        public static string persistentDataPath { get; set; } = Environment.CurrentDirectory;

        public static int loadedLevel { get; internal set; }

        public static RuntimePlatform platform
        {
            // Always Android, whatever machine runs the player, unlike Unity, which reports the
            // real platform.
            get { return RuntimePlatform.Android; }
        }

        // Carried out at the end of the frame.
        public static void LoadLevel(int index)
        {
            Host.pendingLevel = index;
        }

        public static void OpenURL(string url)
        {
            Host.Print("open " + url);
        }

        // Renderer stand-in: the picture is a blank 1 x 1 PNG.
        public static void CaptureScreenshot(string filename)
        {
            // Written at once; Unity takes the picture at the end of the frame.
            File.WriteAllBytes(filename, BlankPng);
            Host.Print("screenshot " + filename);
        }
    }

    // In memory, written through to a file once the host names one.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        // Lines of "key TAB i|s TAB value".
        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (path != null && File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] part = line.Split('\t');
                    values[part[0]] = part[1] == "i" ? (object)int.Parse(part[2]) : part[2];
                }
            }
        }

        static void Save()
        {
            if (file != null)
            {
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, object> entry in values)
                {
                    lines.Add(entry.Key + "\t" + (entry.Value is int ? "i" : "s") + "\t" + entry.Value);
                }
                // The whole file is rewritten on every SetInt or SetString; Unity writes prefs to
                // disk on PlayerPrefs.Save or on quit.
                File.WriteAllLines(file, lines);
            }
        }
    }

    // Device stand-in: nothing is heard; Play prints the object's name.
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Host.Print("sound " + name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class BoxCollider : Component
    {
    }

    // Device stand-in for the engine's Java bridge: the Android ad class is not here, so each call
    // on it is printed as "java CLASS.METHOD".
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Host.Print("java " + className + "." + methodName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args) where T : AndroidJavaObject
        {
            // No Java runs: this and GetStatic give a new AndroidJavaObject with the same class
            // name, so later Call lines print that class name.
            return (T)new AndroidJavaObject(className);
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(className);
        }
    }
}
