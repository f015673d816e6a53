// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): not Unity.
// Only the members the scripts call, under Unity's names; UnityHost (beside this file) runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> scene = UnityHost.Scene;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            scene.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        /// <summary>False once another scene has been loaded: the object gets no more messages.</summary>
        internal bool alive => scene == UnityHost.Scene;

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// Unity runs Awake at once for a component added to an active object, but the stub only
        /// attaches it, and UnityHost runs Awake and Start on the next frame.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            if (component is Transform t) { components.Remove(transform); transform = t; }
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Unity throws for a tag that is not defined, but the stub matches any string.
        /// </summary>
        public static GameObject FindWithTag(string tag) => UnityHost.Scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);

        /// <summary>Calls the named method on every behaviour of this object, as a UI button's click does.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Unity by default logs an error when no behaviour has the method, but the stub stays
            // silent.
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
                UnityHost.Call(b, methodName, value == null ? new object[0] : new[] { value });
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }
        public Transform parent { get; set; }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) =>
            UnityHost.Routines.Add(new Coroutine(this, methodName, null) { at = UnityHost.time + time });

        public Coroutine StartCoroutine(string methodName)
        {
            var routine = new Coroutine(this, methodName, (IEnumerator)UnityHost.Call(this, methodName));
            UnityHost.Routines.Add(routine);
            UnityHost.Step(routine);
            return routine;
        }

        public void StopCoroutine(string methodName) =>
            UnityHost.Routines.RemoveAll(r => r.owner == this && r.name == methodName && r.body != null);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>A running coroutine, or a pending Invoke when it has no body.</summary>
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly string name;
        internal readonly IEnumerator body;
        internal double at;
        internal int frame = UnityHost.frameCount;
        internal Coroutine(MonoBehaviour owner, string name, IEnumerator body) { this.owner = owner; this.name = name; this.body = body; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>Makes no sound.</summary>
        public void Play() { }
    }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => UnityHost.KeysDown.Contains(key);
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// Unlike Unity, Quit does not end the program here; it only raises quitting.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory, while Unity saves them to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public static class Random { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";
        public static Scene GetActiveScene() => new Scene { name = active };

        /// <summary>Records the name and ends the running scene's objects; no scene files exist, so nothing is built.</summary>
        public static void LoadScene(string sceneName)
        {
            active = sceneName;
            UnityHost.EndScene();
        }
    }
}
