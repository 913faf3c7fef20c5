// Stand-in for the Unity engine (it can't run here): time, input, the application, the log, the frame loop and its trigger physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>
    /// The device's stand-in: each name returns what the host set for it.
    /// </summary>
    public static class Input
    {
        private static Dictionary<string, float> axes = new Dictionary<string, float>();
        private static HashSet<string> held = new HashSet<string>(), heldLastFrame = new HashSet<string>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldLastFrame.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => !held.Contains(buttonName) && heldLastFrame.Contains(buttonName);

        /// <summary>Host side: sets an axis until set again.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        /// <summary>Host side: holds or releases a button until set again.</summary>
        public static void SetButton(string buttonName, bool down)
        {
            if (down) held.Add(buttonName);
            else held.Remove(buttonName);
        }

        internal static void EndFrame() => heldLastFrame = new HashSet<string>(held);
        internal static void Reset()
        {
            axes.Clear();
            held.Clear();
            heldLastFrame.Clear();
        }
    }

    public static class Application
    {
        /// <summary>Host side: whether the game asked to quit.</summary>
        public static bool QuitRequested { get; internal set; }
        public static void Quit() => QuitRequested = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("warning: " + message);
    }

    /// <summary>
    /// Host side: the engine's loop.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// How near two colliders' objects must be to touch, the trigger physics' one rule.
        /// </summary>
        public const float TriggerReach = 1.0f;
        private static HashSet<(MonoBehaviour, Collider)> touching = new HashSet<(MonoBehaviour, Collider)>();

        /// <summary>
        /// Runs one frame: sets the frame's time, gives each live script of the active objects its Awake and Start once,
        /// runs the trigger physics, then gives each its Update.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            var scripts = Object.FindObjectsOfType<MonoBehaviour>().Where(script => script.enabled).ToList();
            foreach (var script in scripts.Where(script => !script.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (var script in scripts.Where(script => !script.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            RunTriggers();
            foreach (var script in scripts)
                if (script != null && script.enabled && script.gameObject.activeInHierarchy)
                    Call(script, "Update");
            Input.EndFrame();
        }

        /// <summary>
        /// Empties the scene and resets time, input and the quit request.
        /// </summary>
        public static void Reset()
        {
            GameObject.scene.Clear();
            touching.Clear();
            Input.Reset();
            Time.timeScale = 1;
            Application.QuitRequested = false;
        }

        /// <summary>
        /// Enabled colliders of active objects touch within the reach: each enabled script of a touching object gets
        /// OnTriggerEnter with the other collider when the touch begins, or when it is enabled while touching,
        /// and OnTriggerExit when a touch of live objects ends.
        /// </summary>
        private static void RunTriggers()
        {
            var colliders = Object.FindObjectsOfType<Collider>().Where(collider => collider.enabled).ToList();
            var now = new HashSet<(MonoBehaviour, Collider)>();
            foreach (var collider in colliders)
                foreach (var other in colliders.Where(other => other.gameObject != collider.gameObject && Vector3.Distance(collider.transform.position, other.transform.position) <= TriggerReach))
                    foreach (var script in collider.gameObject.components.OfType<MonoBehaviour>().Where(script => script.enabled).ToList())
                        if (now.Add((script, other)) && !touching.Contains((script, other)))
                            CallTrigger(script, "OnTriggerEnter", other);
            foreach (var (script, other) in touching.Except(now).Where(pair => pair.Item1 != null && pair.Item2 != null))
                CallTrigger(script, "OnTriggerExit", other);
            touching = now;
        }

        private static void CallTrigger(MonoBehaviour script, string message, Collider other)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new[] { typeof(Collider) })?.Invoke(script, new object[] { other });
        }

        private static void Call(MonoBehaviour script, string message)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
                ((Action)Delegate.CreateDelegate(typeof(Action), script, method))();
        }
    }
}
