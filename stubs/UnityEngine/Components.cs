// Stand-in for the Unity engine (it can't run here): the built-in components and assets the game uses, without rendering or sound.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Stores its parameters; a trigger is a bool that stays set.
    /// </summary>
    public class Animator : Behaviour
    {
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetTrigger(string name) => parameters[name] = true;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && (bool)value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var value) ? (float)value : 0;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var value) ? (int)value : 0;
    }

    /// <summary>
    /// Records the clips it is asked to play.
    /// </summary>
    public class AudioSource : Behaviour
    {
        /// <summary>Host side: the clips played, in order.</summary>
        public List<AudioClip> PlayedClips = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) => PlayedClips.Add(clip);
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Camera : Behaviour
    {
    }

    /// <summary>
    /// A trigger: Engine.RunFrame's physics makes colliders touch.
    /// </summary>
    public class Collider : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    /// <summary>
    /// A mesh with its named blend shapes.
    /// </summary>
    public class Mesh : Object
    {
        private List<string> blendShapes = new List<string>();

        /// <summary>Host side: adds a blend shape of that name.</summary>
        public void AddBlendShape(string shapeName) => blendShapes.Add(shapeName);
        public int GetBlendShapeIndex(string blendShapeName) => blendShapes.IndexOf(blendShapeName);
    }

    public class SkinnedMeshRenderer : Behaviour
    {
        private Dictionary<int, float> weights = new Dictionary<int, float>();

        public Mesh sharedMesh;
        public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
        public float GetBlendShapeWeight(int index) => weights.TryGetValue(index, out var value) ? value : 0;
    }
}
