/*
 * Tests actor loading, the instance registry and the title menu against a scene from StartScene.
 * They check spawning through the console and through load actions, instance ID generation and
 * removal, and the paused title fade-in. xUnit constructs the class once per test, so each test
 * starts with its own scene; the title test rebuilds its scene after an engine reset.
 */
using System;
using System.Linq;
using BrireLor.Example;
using UnityEngine;
using Xunit;

namespace BrireLor.Tests
{
    public class ActorTests : SceneTest
    {
        private Scene scene;

        public ActorTests()
        {
            scene = StartScene();
        }

        [Fact]
        public void TitleFadesInWhilePausedAndNewGameResumes()
        {
            // Resetting the engine and rebuilding starts the title sequence from its first frame.
            Engine.Reset();
            scene = Scene.Build();
            RunFrames(1, 0.25f);
            // After one 0.25 s frame the game is paused (time scale 0) and the logo is at 0.1
            // while its shadow is still 0. After six such frames the logo is at 0.6, the shadow at
            // 0.4 and the options at 0.05.
            Assert.Equal((0.0f, 0.1f, 0.0f), (Time.timeScale, scene.Menu.Logo.GetComponent<CanvasGroup>().alpha, scene.Menu.LogoShadow.GetComponent<CanvasGroup>().alpha));
            RunFrames(5, 0.25f);
            Assert.Equal(0.6f, scene.Menu.Logo.GetComponent<CanvasGroup>().alpha, 3);
            Assert.Equal(0.4f, scene.Menu.LogoShadow.GetComponent<CanvasGroup>().alpha, 3);
            Assert.Equal(0.05f, scene.Menu.MenuOptions.GetComponent<CanvasGroup>().alpha, 3);

            scene.Menu.OpenSettings();
            Assert.Equal((true, false), (scene.Menu.SettingsMenu.activeSelf, scene.Menu.MenuOptions.activeSelf));
            scene.Menu.NewGame();
            Assert.Equal((1.0f, false), (Time.timeScale, scene.Menu.Logo.activeSelf));
            scene.Menu.QuitGame();
            Assert.True(Application.QuitRequested);
        }

        [Fact]
        public void TypingTheLoaderInputSpawnsARegisteredCopyAndSaveMovesItsStart()
        {
            // Saving before any spawn still lets the first spawn land on the tracker at (0, 0, 2).
            scene.Console.Submit("save player");
            scene.Console.Submit("player");
            var first = scene.Loader.Instance;
            Assert.Equal(new[] { "1" }, scene.Instances.InstanceIDs);
            Assert.Equal((1, "1"), (scene.Instances.ActorIDs[0], scene.Instances.CurrentPlayerInstanceID));
            Assert.Equal((new Vector3(0, 0, 2), scene.Loader), (first.transform.position, first.GetComponent<StatisticsManager>().ActorLoader));
            // The spawned actor's stats must be a separate object from the prefab's.
            Assert.NotSame(scene.Species.GetComponent<StatisticsManager>().Stats, first.GetComponent<StatisticsManager>().Stats);

            first.transform.position = new Vector3(5, 0, 5);
            scene.Console.Submit("save player");
            scene.Console.Submit("player");
            Assert.Equal(new[] { "2" }, scene.Instances.InstanceIDs);
            // The second spawn replaces the first, which compares equal to null once destroyed. It
            // takes instance ID "2" and the position saved from the first actor.
            Assert.Equal((true, new Vector3(5, 0, 5)), (first == null, scene.Loader.Instance.transform.position));
            Assert.Equal(scene.Loader.Instance.GetComponent<Motor>(), scene.InputManager.Motor);
            scene.Console.Submit("dance");
            Assert.Equal("Unknown command", scene.Hud.Notification);

            // Even with IsPlayer off, save and spawn carry the position over.
            scene.Loader.IsPlayer = false;
            scene.Loader.Instance.transform.position = new Vector3(7, 0, 7);
            scene.Console.Submit("save player");
            scene.Console.Submit("player");
            Assert.Equal(new Vector3(7, 0, 7), scene.Loader.Instance.transform.position);
        }

        [Fact]
        public void LoadButtonAndLoadGameHandTheNewPlayerToInput()
        {
            // The value is set on the species prefab and read from the spawned copy as blend shape
            // index 1 (the nose).
            scene.Loader.Species.GetComponent<BlendshapeLoader>().Blendshapes["NoseSize"] = 0.7f;
            Press("Load");
            var player = scene.Loader.Instance;
            Assert.Equal((player.GetComponent<Motor>(), player.GetComponent<InventoryManager>()), (scene.InputManager.Motor, scene.InputManager.InventoryManager));
            Assert.Equal((player.GetComponent<CameraManager>(), player.GetComponentInChildren<Selector>()), (scene.InputManager.CameraManager, scene.InputManager.Selector));
            Assert.Equal(0.7f, player.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(1));

            Assert.Equal(("Sword", "Slash", false), (scene.Hud.RightHandEquipDisplayValue, scene.Hud.RightHandTechniqueDisplayValue, player.GetComponent<StatisticsManager>().Awareness.enabled));
            // On a fresh load only the Underpants wardrobe piece is active.
            Assert.Equal(new[] { true, false, false, false }, player.GetComponent<ApparrelManager>().Wardrobe.transform.Cast<Transform>().Select(piece => piece.gameObject.activeSelf));

            // Load already made instance "1", so LoadGame leaves a single instance with ID "2".
            scene.Menu.LoadGame();
            Assert.Single(scene.Instances.Instances);
            Assert.Equal(scene.Instances.GetInstanceByID("2").GetComponent<Motor>(), scene.InputManager.Motor);
        }

        [Fact]
        public void InstanceIDsAreUniqueBoundedAndUnknownOnesThrow()
        {
            var instances = scene.Instances;
            // With "1" taken and a two-character limit, the next ID is "2". After the index is set
            // to 200, the expected ID is "01", still two characters.
            instances.InstanceIDs = new[] { "1" };
            instances.MaxInstanceIDLength = 2;
            Assert.Equal("2", instances.GenerateInstanceID());
            instances.LastGeneratedInstanceIndex = 200;
            Assert.Equal("01", instances.GenerateInstanceID());
            instances.InstanceIDs = new string[0];

            scene.Console.Submit("player");
            string id = instances.CurrentPlayerInstanceID;
            // Adding an existing ID and looking up or removing an unknown ID must all throw.
            Assert.Throws<Exception>(() => instances.AddInstance(id, new GameObject()));
            Assert.Throws<Exception>(() => instances.GetInstanceByID("x"));
            Assert.Throws<Exception>(() => instances.RemoveInstance("x"));
            instances.ClearAndUnload();
            // ClearAndUnload empties the registry, resets the current player ID to the empty
            // string and destroys the loader's instance.
            Assert.Equal((0, "", true), (instances.Instances.Length, instances.CurrentPlayerInstanceID, scene.Loader.Instance == null));
        }
    }
}
