// Stand-in for the Unity engine: the scene, messages, frames, input, time, plain physics and the
// screen that the scripts call, run by the host through the static class Engine at the bottom.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>A GameObject leaves the scene (its scripts get OnDisable first); a component leaves its object.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                // Takes effect at once here; Unity destroys the object only after the current
                // frame's update loop.
                gameObject.SetActive(false);
                gameObject.destroyed = true;
                Engine.objects.Remove(gameObject);
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }

        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        /// <summary>A destroyed object counts as inactive.</summary>
        public bool activeSelf => active && !destroyed;

        /// <summary>On an active object a new script is sent Awake and OnEnable at once; on an inactive one, when it is activated.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script && activeSelf)
                script.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf || destroyed)
                return;
            active = value;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                if (value) script.Wake(); else script.Call("OnDisable");
        }

        /// <summary>
        /// An undefined tag gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(g => g.activeSelf && g.tag == tag).ToArray();

        /// <summary>Calls the named method, public or private, on each script of an active object.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (activeSelf)
                foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                    script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        bool awake;

        public static void print(object message) => Console.WriteLine(message);

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
            if (gameObject.activeSelf)
                Call("OnEnable");
        }

        internal void Call(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = Vector3.forward;
        public Vector3 right = Vector3.right;
    }

    public enum ForceMode { Force, Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            velocity += force / mass * (mode == ForceMode.Impulse ? 1f : Time.deltaTime);

        /// <summary>
        /// No falloff with distance here, and radius 0 reaches only the centre; in Unity the force
        /// falls with distance and radius 0 applies full force at any distance.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 away = transform.position - explosionPosition;
            if (away.magnitude <= explosionRadius)
                velocity += away.normalized * (explosionForce / mass * Time.deltaTime);
        }
    }

    public class Collider : Component { }

    /// <summary>What the host sends with OnCollisionEnter: the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class Camera : Component
    {
        /// <summary>
        /// Any camera is found here, unlike Unity, which returns the first enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => FindObjectOfType<Camera>();
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        /// <summary>
        /// A zero vector gives NaN components here; Unity returns a zero vector.
        /// </summary>
        public Vector3 normalized => this / magnitude;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
        public static Vector3 operator -(Vector3 a) => a * -1f;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => a * (1f / d);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public enum KeyCode { F }

    /// <summary>The host sets what is held and pressed.</summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> buttons = new HashSet<string>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
        public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Mathf
    {
        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    /// <summary>The screen's stand-in: GUI.Label keeps what it drew last, for the host to read.</summary>
    public static class GUI
    {
        public static Rect lastRect;
        public static string lastText;
        public static GUIStyle lastStyle;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            lastRect = position;
            lastText = text;
            lastStyle = style;
        }
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public enum TextAnchor { UpperLeft }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    /// <summary>Kept in memory for as long as the program runs.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    /// <summary>The host's side, which Unity has no API for: it plays frames and empties the scene.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string methodName, float time)> invokes =
            new List<(MonoBehaviour, string, float)>();

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.ToList().Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());

        /// <summary>Plays one frame: Start before a script's first frame, FixedUpdate, Update, OnGUI, then the Invokes come due.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = Time.unscaledDeltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour script in Scripts())
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
            // FixedUpdate runs once per frame with the frame's deltaTime here, unlike Unity's
            // fixed timestep, which may run it zero or several times in a frame.
            foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" })
                foreach (MonoBehaviour script in Scripts())
                    script.Call(message);
            foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (due.script.gameObject.activeSelf)
                    due.script.Call(due.methodName);
            }
            Input.keysDown.Clear();
        }

        /// <summary>Destroys every object, as Destroy does, and empties the Invokes, the input and the time.</summary>
        public static void Clear()
        {
            foreach (GameObject gameObject in objects.ToList())
                Object.Destroy(gameObject);
            invokes.Clear();
            Input.axes.Clear();
            Input.buttons.Clear();
            Input.keysDown.Clear();
            Time.deltaTime = Time.unscaledDeltaTime = Time.time = 0;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
