using BrireLor.Example;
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

        /// <summary>
        /// Builds the scene, runs its first frame and clicks New Game on the title, as the example does.
        /// </summary>
        protected static Scene StartScene()
        {
            var scene = Scene.Build();
            Engine.RunFrame(0.0f);
            scene.Menu.NewGame();
            return scene;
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
