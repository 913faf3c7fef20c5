using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrireLor.Tests
{
    /// <summary>
    /// Base of the tests: each starts with an empty scene, as the engine's one scene is shared.
    /// </summary>
    public abstract class SceneTest
    {
        protected SceneTest()
        {
            Engine.Reset();
        }

        protected static void RunFrames(int count, float seconds = 0.1f)
        {
            for (int i = 0; i < count; i++)
            {
                Engine.RunFrame(seconds);
            }
        }

        /// <summary>
        /// Holds a button for a frame, then releases it for a frame.
        /// </summary>
        protected static void Press(string button)
        {
            Input.SetButton(button, true);
            RunFrames(1);
            Input.SetButton(button, false);
            RunFrames(1);
        }
    }
}
