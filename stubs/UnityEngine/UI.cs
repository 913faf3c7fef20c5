// Stand-in for the Unity engine (it can't run here): UI, events, pointer data, and the namespaces the game imports.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        private List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(listener => listener());
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// A pointer click, made by the host.
    /// </summary>
    public class PointerEventData
    {
        public enum InputButton { Left, Right, Middle }

        public InputButton button { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Present because the game imports the namespace; it calls nothing of it.</summary>
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Video
{
    /// <summary>Present because the game imports the namespace; it calls nothing of it.</summary>
    public class VideoPlayer : Behaviour
    {
    }
}

namespace UnityEditor
{
    /// <summary>Present because the game imports the namespace; it calls nothing of it.</summary>
    public static class EditorApplication
    {
    }
}
