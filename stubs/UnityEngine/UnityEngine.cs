// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts and the
// example call. Engine holds the scene and runs its frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> Objects = new();
        public static List<(float at, MonoBehaviour who, string method)> Invokes = new();
        public static Action<string> LoadScene;
        public static bool Held, Quit;
        public static int LevelsLoaded;
        public static string Url;

        // Calls a method by name, private ones too, as the engine does for its messages.
        internal static void Call(object target, string method, object value = null)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
        }

        public static void Frame()
        {
            var active = Objects.Where(g => g.activeSelf).ToList();
            var scripts = active.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            var added = scripts.Where(m => !m.started).ToList();
            added.ForEach(m => m.started = true);
            added.ForEach(m => Call(m, "Awake"));
            added.ForEach(m => Call(m, "Start"));
            scripts.ForEach(m => Call(m, "Update"));
            foreach (var r in active.Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null && !r.isKinematic))
                r.transform.position.x += r.velocity.x * Time.deltaTime;
            Time.time += Time.deltaTime;
            // A reload empties the list: what the old scene left waiting is dropped.
            foreach (var due in Invokes.Where(i => i.at <= Time.time).ToList())
                if (Invokes.Remove(due))
                    Call(due.who, due.method);
        }
    }

    public class GameObject
    {
        public string name, tag;
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.activeSelf && g.name == name);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>
        /// A method that no component has is skipped silently, while Unity's SendMessage by default
        /// logs an error.
        /// </summary>
        public void SendMessage(string method, object value = null) => components.ToList().ForEach(c => Engine.Call(c, method, value));
    }

    public class Component
    {
        public GameObject gameObject;
        /// <summary>
        /// Removes the object at once; Unity destroys it only after the current frame's updates.
        /// </summary>
        public static void Destroy(GameObject obj) => Engine.Objects.Remove(obj);
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public void Invoke(string method, float time) => Engine.Invokes.Add((Time.time + time, this, method));
    }

    public class Transform : Component { public Vector3 position; }
    public class Collider : Component { }
    public class Rigidbody : Component { public Vector3 velocity; public bool isKinematic; }
    public class Camera : Component { public float orthographicSize; }
    public class TextMesh : Component { public string text; }
    public class SpriteRenderer : Component { public Color color = new(1, 1, 1, 1); }
    public class AudioClip { public float length; }

    public class AudioSource : Component
    {
        public bool mute;
        /// <summary>
        /// Starts at 0 here; Unity's AudioSource pitch defaults to 1.
        /// </summary>
        public float pitch;
        public AudioClip clip;
        public int plays;
        public void Play() => plays++;
    }

    public class Animator : Component
    {
        public bool enabled = true;
        public Dictionary<string, bool> bools = new();
        public List<string> triggers = new();
        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public record struct Color(float r, float g, float b, float a);
    public record struct Vector3(float x, float y, float z);

    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    }

    /// <summary>
    /// deltaTime is a fixed 0.02 seconds; in Unity it is each frame's measured length.
    /// </summary>
    public static class Time { public static float time, deltaTime = 0.02f; }
    public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1); }
    public static class Input { public static bool GetMouseButton(int button) => button == 0 && Engine.Held; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Random
    {
        public static System.Random Generator = new();
        public static int Range(int min, int max) => Generator.Next(min, max);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new();
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Engine.Objects.Clear();
            Engine.Invokes.Clear();
            Engine.LevelsLoaded++;
            // The new scene is built inside the call; Unity does not load it during the call.
            Engine.LoadScene(name);
        }

        public static void OpenURL(string url) => Engine.Url = url;

        public static void Quit() => Engine.Quit = true;
    }
}
