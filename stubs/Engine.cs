// Stand-in for Unity's player loop, time, input and scene loading, not Unity's code. The host calls
// Engine.Frame to run a frame, sets keys and axes on Input, and fills each scene that
// SceneManager.sceneLoaded reports.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Frame length of Frame and Run, in seconds.
        /// </summary>
        public const float step = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();

        /// <summary>
        /// A coroutine waiting to go on, or a method that Invoke will call, when the time is due.
        /// </summary>
        internal class Timer
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string method;
            public float due;
        }

        /// <summary>
        /// One frame: Start for the scripts that have not started, then FixedUpdate, Update, the
        /// coroutines and Invoke calls that are due, and LateUpdate; a scene load asked for during
        /// the frame takes place at its end.
        /// </summary>
        public static void Frame()
        {
            Time.deltaTime = step;
            Time.time += step;
            Send("Start");
            Send("FixedUpdate");
            Send("Update");
            foreach (Timer timer in timers.ToList())
            {
                if (timer.due <= Time.time && timers.Remove(timer))
                {
                    if (timer.routine == null)
                    {
                        timer.owner.Call(timer.method);
                    }
                    else
                    {
                        Resume(timer.owner, timer.routine);
                    }
                }
            }
            Send("LateUpdate");
            Input.EndFrame();
            SceneManager.EndFrame();
        }

        /// <summary>
        /// Runs frames until the given time has passed.
        /// </summary>
        public static void Run(float seconds)
        {
            for (float passed = 0f; passed < seconds - 1e-4f; passed += step)
            {
                Frame();
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds seconds ? seconds.seconds : 0f;
                timers.Add(new Timer { owner = owner, routine = routine, due = Time.time + wait });
            }
        }

        internal static void Clear()
        {
            objects.Clear();
            timers.Clear();
        }

        /// <summary>
        /// Calls the message on each enabled script of an active object, Start once before the rest.
        /// </summary>
        private static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()))
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.started != (message == "Start"))
                {
                    behaviour.started = true;
                    behaviour.Call(message);
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }
    }

    public enum KeyCode
    {
        Space,
        LeftArrow
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        /// <summary>
        /// True only in the frame after the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static float GetAxisRaw(string axisName)
        {
            return GetAxis(axisName);
        }

        /// <summary>
        /// The host holds a key down or lets it go.
        /// </summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (!down)
            {
                held.Remove(key);
            }
            else if (held.Add(key))
            {
                pressed.Add(key);
            }
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The game's build settings: MENU is where it starts, SampleScene is the main scene.
        /// </summary>
        private static readonly string[] buildOrder = { "MENU", "FLOWERS", "LIGHTS", "VASE", "OVER", "SampleScene" };
        private static Scene active;
        private static Scene? pending;

        /// <summary>
        /// Told of each scene once the old one is gone, so the host can fill it.
        /// </summary>
        public static event System.Action<Scene> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(System.Array.IndexOf(buildOrder, sceneName));
        }

        /// <summary>
        /// Takes place at the end of the frame, as in Unity.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            pending = new Scene { name = buildOrder[sceneBuildIndex], buildIndex = sceneBuildIndex };
        }

        internal static void EndFrame()
        {
            if (pending != null)
            {
                active = pending.Value;
                pending = null;
                Engine.Clear();
                sceneLoaded?.Invoke(active);
            }
        }
    }
}
