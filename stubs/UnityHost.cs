// Not Unity's: the host side of the Unity stand-in. It does what the Unity player does around the scripts:
// runs frames (Awake/Start, fixed steps with trigger contacts, Update, Invokes and coroutines on scaled time),
// presses keys and declares trigger contacts between colliders.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class UnityHost
    {
        public const float FixedStep = 0.02f;
        internal static List<GameObject> Scene = new List<GameObject>();
        internal static readonly List<Coroutine> Routines = new List<Coroutine>();
        internal static HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly List<Collider[]> contacts = new List<Collider[]>();
        static readonly HashSet<Collider[]> entered = new HashSet<Collider[]>();
        internal static double time;
        internal static int frameCount;
        static float fixedTime;

        /// <summary>Ends the running scene and clears what the engine keeps between scenes, for a fresh start.</summary>
        public static void Reset()
        {
            SceneManagement.SceneManager.LoadScene("");
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            AudioListener.pause = false;
            AudioListener.volume = 1;
            pressed.Clear();
        }

        /// <summary>Input.GetKeyDown(key) is true during the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>The two colliders touch from the next fixed step on: both objects get OnTriggerEnter, then OnTriggerStay each step.</summary>
        public static void Touch(Collider a, Collider b) => contacts.Add(new[] { a, b });

        /// <summary>Runs one frame lasting the given unscaled seconds.</summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            KeysDown = pressed;
            pressed = new HashSet<KeyCode>();
            Wake();
            float scaled = seconds * Time.timeScale;
            time += scaled;
            for (fixedTime += scaled; fixedTime >= FixedStep && Time.timeScale > 0; fixedTime -= FixedStep)
            {
                Time.deltaTime = FixedStep;
                Send("FixedUpdate");
                foreach (var c in contacts.ToArray().Where(c => c.All(x => x.gameObject.activeSelf && x.gameObject.alive)))
                    foreach (var message in entered.Add(c) ? new[] { "OnTriggerEnter", "OnTriggerStay" } : new[] { "OnTriggerStay" })
                    {
                        Send(c[0].gameObject, message, c[1]);
                        Send(c[1].gameObject, message, c[0]);
                    }
            }
            Time.deltaTime = scaled;
            Send("Update");
            foreach (var r in Routines.ToArray())
                if (Routines.Contains(r) && r.frame < frameCount && r.at <= time && r.owner.gameObject.activeSelf)
                    Step(r);
        }

        internal static void EndScene()
        {
            Scene = new List<GameObject>();
            Routines.Clear();
            contacts.Clear();
            entered.Clear();
        }

        /// <summary>Awake for each behaviour of an active object, all of them before any Start; again for what a Start activated.</summary>
        static void Wake()
        {
            for (bool more = true; more;)
            {
                more = false;
                foreach (var b in Behaviours(false).Where(b => !b.awoken))
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
                foreach (var b in Behaviours(true).Where(b => b.awoken && !b.started))
                {
                    b.started = more = true;
                    Call(b, "Start");
                }
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours(bool enabledOnly) => Scene.Where(g => g.activeSelf).ToArray()
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !enabledOnly || b.enabled).ToArray();

        static void Send(string message)
        {
            foreach (var b in Behaviours(true)) Call(b, message);
        }

        static void Send(GameObject target, string message, Collider other)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToArray()) Call(b, message, other);
        }

        internal static void Step(Coroutine r)
        {
            r.frame = frameCount;
            if (r.body == null)
            {
                Routines.Remove(r);
                Call(r.owner, r.name);
            }
            else if (!r.body.MoveNext()) Routines.Remove(r);
            else r.at = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }

        /// <summary>Calls a behaviour's method by name, public or private, as Unity sends its messages; nothing once its scene has ended.</summary>
        internal static object Call(MonoBehaviour b, string method, params object[] args)
        {
            if (!b.gameObject.alive) return null;
            var m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
