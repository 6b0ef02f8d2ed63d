// Unity's stand-in: only the members the scripts call, and a frame loop (Engine) that does the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Escape }
    public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one => new Vector3(1, 1, 1);
    }
    public struct Color { public float r, g, b, a; public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; } }
    public static class Time { public static float time, deltaTime; }
    public static class Input { public static bool GetKeyDown(KeyCode key) => Engine.keyDown == key; }
    public static class Application
    {
        /// <summary>
        /// Unity closes the running player here; this stub prints the call and sets Engine.quit,
        /// which Program's loops stop on.
        /// </summary>
        public static void Quit() { Console.WriteLine("Application.Quit"); Engine.quit = true; }
        /// <summary>
        /// Unity opens the URL; this stub only prints it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
    }
    public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class Transform { public Vector3 position, localScale = Vector3.one; }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public GameObject gameObject => this;
        public GameObject(string name) { this.name = name; }
        public void SetActive(bool value) { activeSelf = value; }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
            return component;
        }
    }

    public class Component { public GameObject gameObject { get; internal set; } }
    public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) => Engine.Run(routine); }
    /// <summary>
    /// Unity plays the clip; this stub prints the object's name instead.
    /// </summary>
    public class AudioSource : Component { public void Play() => Console.WriteLine("AudioSource.Play " + gameObject.name); }
    public class CanvasRenderer : Component
    {
        readonly Material material = new Material();
        public Material GetMaterial() => material;
    }
    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
    }

    // A frame: Start where not yet run, Update, then the coroutines whose wait is over.
    public static class Engine
    {
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static List<(IEnumerator routine, float wake)> routines = new List<(IEnumerator, float)>();
        static int started;
        internal static KeyCode? keyDown;
        public static bool quit;

        public static void Reset()
        {
            behaviours.Clear();
            routines.Clear();
            started = 0;
            quit = false;
            Time.time = 0;
        }

        public static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        public static void Frame(float dt, KeyCode? key = null)
        {
            Time.deltaTime = dt;
            Time.time += dt;
            keyDown = key;
            List<MonoBehaviour> current = new List<MonoBehaviour>(behaviours);
            for (; started < current.Count; started++)
                Call(current[started], "Start");
            // Unity calls Update only on active, enabled behaviours; this stub calls it on every
            // behaviour, active or not.
            current.ForEach(behaviour => Call(behaviour, "Update"));
            List<(IEnumerator routine, float wake)> due = routines.FindAll(r => r.wake <= Time.time + 1e-4f);
            routines.RemoveAll(due.Contains);
            due.ForEach(r => Run(r.routine));
            keyDown = null;
        }

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(behaviour, null);
    }
}

namespace UnityEngine.UI { public class Image { public Color color; } }
