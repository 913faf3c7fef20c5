/*
 * Drives the loaded player through simulated Input axes and buttons to test movement, press
 * handling, cameras, eight-way direction mapping, stations and selection. The constructor loads
 * the player with LoadActor2 and keeps the spawned instance and the input manager. Axis and button
 * values set on Input take effect on the frames that RunFrames advances.
 */
using BrireLor.Example;
using UnityEngine;
using Xunit;

namespace BrireLor.Tests
{
    public class ControlTests : SceneTest
    {
        private readonly Scene scene;
        private readonly GameObject player;
        private readonly InputManager input;

        public ControlTests()
        {
            scene = StartScene();
            scene.Loader.LoadActor2();
            player = scene.Loader.Instance;
            input = scene.InputManager;
        }

        [Fact]
        public void HeldForwardAxisMovesANonAnimatedActorForward()
        {
            // Facing 90 degrees and turning toward (-1, 0, -1), which lies at 225 degrees, gives a
            // Look value of 225 - 90 = 135.
            player.transform.eulerAngles = new Vector3(0, 90, 0);
            input.Motor.RotateToDirection(new Vector3(-1, 0, -1));
            Assert.Equal(135.0f, input.Motor.Animator.GetFloat("Look"), 3);
            Input.SetAxis("Vertical", 1.0f);
            RunFrames(2, 0.1f);

            // Two 0.1 s frames with Vertical at 1 move the actor along x to 9, while z stays at
            // the spawn value 2.
            Assert.Equal(9.0f, player.transform.position.x, 3);
            Assert.Equal(2.0f, player.transform.position.z, 3);
            Assert.True(input.Motor.Moving && input.Motor.DriveForward && input.Motor.Animator.GetBool("Moving"));
            Input.SetAxis("Vertical", 0.0f);
            Input.SetAxis("Horizontal", -1.0f);
            RunFrames(1, 0.1f);
            Assert.Equal((false, true), (input.Motor.DriveForward, input.Motor.DriveLeft));
            // With Horizontal at -1, one 0.1 s frame sets DriveLeft instead of DriveForward and
            // moves z from 2 to 6.5.
            Assert.Equal(6.5f, player.transform.position.z, 3);
        }

        [Fact]
        public void DoublePressOfUseNextsTheTechniqueAndHoldNextsTheEquipment()
        {
            var equipment = player.GetComponent<EquipmentManager>();
            Press("UseRight");
            Press("UseRight");
            // Two quick presses count as a double press: one use costs 10 stamina and the
            // technique advances to 1 while the equipment stays at 0.
            Assert.Equal((90.0f, 1, 0), (player.GetComponent<StatisticsManager>().Stats.Stamina, equipment.RightHandCurrentTechniqueIndex, equipment.RightHandCurrentEquipIndex));
            RunFrames(3);

            Input.SetButton("UseRight", true);
            RunFrames(10);
            // Holding the button for 10 frames advances the equipment to the club and resets the
            // technique. The button still reads as in use while held.
            Assert.Equal((1, 0), (equipment.RightHandCurrentEquipIndex, equipment.RightHandCurrentTechniqueIndex));
            Assert.True(input.HandleButtonInputInUse["UseRight"]);
            Input.SetButton("UseRight", false);
            RunFrames(1);
            Assert.False(player.GetComponentInChildren<HitBox>().enabled);
        }

        [Fact]
        public void ChordedPressCallsTheChordedHooks()
        {
            int shortPresses = 0, chordedShortPresses = 0;
            // Crouch is held as the chord button; the down, up, down sequence on UseLeft calls the
            // chorded short-press hook once and the plain one never.
            Input.SetButton("Crouch", true);
            foreach (bool down in new[] { true, false, true })
            {
                Input.SetButton("UseLeft", down);
                input.HandleButtonInput("UseLeft", () => shortPresses++, null, () => chordedShortPresses++, null, "Crouch");
            }
            Assert.Equal((0, 1), (shortPresses, chordedShortPresses));
        }

        [Fact]
        public void CameraCyclesZoomsIntoFirstPersonAndRealigns()
        {
            var cameras = player.GetComponent<CameraManager>();
            Press("SwitchCamera");
            // The first switch goes from the center camera to the right one, enabling only the
            // right camera; two more switches land on the left camera.
            Assert.Equal((cameras.RightCamera, true, false), (cameras.ActiveCamera, cameras.RightCamera.GetComponent<Camera>().enabled, cameras.CenterCamera.GetComponent<Camera>().enabled));
            cameras.SwitchCamera();
            cameras.SwitchCamera();
            Assert.Equal(cameras.LeftCamera, cameras.ActiveCamera);

            Input.SetAxis("Mouse ScrollWheel", 1.0f);
            RunFrames(2);
            // Scrolling in for two frames brings the camera target from z -3 to -1 without yet
            // entering first person; one more frame enters it.
            Assert.Equal((-1.0f, false), (cameras.CameraTarget.localPosition.z, cameras.FirstPersonActive));
            RunFrames(1);
            Assert.True(cameras.FirstPersonActive);
            Input.SetAxis("Mouse ScrollWheel", -1.0f);
            RunFrames(1);
            // Scrolling out leaves first person and returns to the center camera.
            Assert.Equal((cameras.CenterCamera, false), (cameras.ActiveCamera, cameras.FirstPersonActive));

            Input.SetAxis("Mouse ScrollWheel", 0.0f);
            Input.SetAxis("CameraHorizontal", 10.0f);
            RunFrames(1);
            Input.SetAxis("CameraHorizontal", 0.0f);
            cameras.RealignCamera(true);
            // After one frame of CameraHorizontal at 10, realigning gives the actor and the camera
            // target the same yaw, 20.
            Assert.Equal((20.0f, 20.0f), (player.transform.eulerAngles.y, cameras.CameraTarget.eulerAngles.y));
        }

        [Fact]
        public void StickSignsGiveTheEightDirectionsOrNone()
        {
            // Rows are indexed by vertical + 1 and columns by horizontal + 1, so [0, 0] is
            // down-left for (-1, -1).
            var expected = new[,]
            {
                { InputDirection.DownLeft, InputDirection.Down, InputDirection.DownRight },
                { InputDirection.Left, InputDirection.None, InputDirection.Right },
                { InputDirection.UpLeft, InputDirection.Up, InputDirection.UpRight }
            };
            for (int vertical = -1; vertical <= 1; vertical++)
            {
                for (int horizontal = -1; horizontal <= 1; horizontal++)
                {
                    Input.SetAxis("Horizontal", horizontal * 0.5f);
                    Input.SetAxis("Vertical", vertical * 0.5f);
                    Assert.Equal(expected[vertical + 1, horizontal + 1], input.GetInputDirection(true));
                }
            }
            // The expected result without the true argument is None, although the last axes set
            // were (0.5, 0.5).
            Assert.Equal(InputDirection.None, input.GetInputDirection());
        }

        [Fact]
        public void StationIsUsedAndOnlyThatStationStopsIt()
        {
            var motor = player.GetComponent<Motor>();
            var bench = new GameObject("Bench").AddComponent<Station>();
            bench.transform.position = new Vector3(4, 0, 2);
            motor.StartSprint();
            motor.StartUsingStation(bench);
            // Starting a station stops the sprint and moves the actor onto the bench at x 4.
            Assert.Equal((true, false, 4.0f), (motor.UsingStation, motor.Sprinting, motor.transform.position.x));

            // Stopping a different station leaves the bench in use.
            motor.StopUsingStation(new GameObject("Forge").AddComponent<Station>());
            Assert.Equal((true, bench), (motor.Animator.GetBool("UsingStation"), motor.TargetStation));
            motor.StopUsingStation(bench);
            Assert.Equal((false, null), (motor.UsingStation, motor.TargetStation));
        }

        [Fact]
        public void SelectorActivatesTheSelectableItsTriggerTouches()
        {
            var selector = player.GetComponentInChildren<Selector>();
            // The player is placed 0.9 units in front of the chest, close enough for the Reach
            // trigger to touch it.
            player.transform.position = scene.Chest.transform.position + new Vector3(0, 0, -0.9f);
            Press("Activate");

            Assert.Equal((scene.Chest, 1.0f), (selector.Target, scene.Hud.SelectorAreaUIGroup.alpha));
            // Activating the chest also makes its container the inventory's transfer target.
            Assert.Equal(scene.Chest.Container, player.GetComponent<InventoryManager>().TransferOther);
            player.transform.position += new Vector3(0, 0, 5);
            RunFrames(1);
            // Moving 5 units away clears the target after one frame.
            Assert.Null(selector.Target);
        }
    }
}
