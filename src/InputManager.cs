using System.Collections.Generic;
using UnityEngine;
using UnityEditor;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

namespace BrireLor
{
    /// <summary>  
    /// Handles mouse and keyboard and distributes input mapping functionality to controlled gameobjects.
    /// </summary>
    public class InputManager : MonoBehaviour
    {
        /// <summary>
        /// Whether to use gamepad input as the primary controls. Else, assumes keyboard and mouse input is primary. 
        /// <summary>
        public bool InputModeGamepad = false;
        /// <summary>
        /// Reference to actor's motor.
        /// <summary>
        public Motor Motor = null;
        /// <summary>
        /// Reference to camera manager.
        /// <summary>
        public CameraManager CameraManager = null;
        /// <summary>
        /// Reference to inventory manager.
        /// <summary>
        public InventoryManager InventoryManager = null;
        /// <summary>
        /// Reference to active selector.
        /// <summary>
        public Selector Selector = null;
        /// <summary>
        /// Reference to loader.
        /// <summary>
        public ActorLoader loader = null;
        /// <summary>
        /// Reference to the command console.
        /// <summary>
        public CommandConsole CommandConsole;
        /// <summary>
        /// Stores current button input state of all inputs player's configured buttons for double-click tracking.
        /// <summary>
        public Dictionary<string, bool> HandleButtonInputOldState = new Dictionary<string, bool>();
        /// <summary>
        /// Stores current button input state to track whether this button is chorded an input.
        /// <summary>
        public Dictionary<string, bool> HandleButtonChordedPressed = new Dictionary<string, bool>();
        /// <summary>
        /// Stores current button input state to track whether this button has double-pressed.
        /// <summary>
        public Dictionary<string, bool> HandleButtonDoublePressStarted = new Dictionary<string, bool>();
        /// <summary>
        /// Stores current button timer used for double-pressing.
        /// <summary>
        public Dictionary<string, float> HandleButtonTimer = new Dictionary<string, float>();
        /// <summary>
        /// Stores current chorded timer used for double-pressing.
        /// <summary>
        public Dictionary<string, float> HandleButtonChordedTimer = new Dictionary<string, float>();
        /// <summary>
        /// Stores whether this button is currently reserved.
        /// <summary>
        public Dictionary<string, bool> HandleButtonInputInUse = new Dictionary<string, bool>();
        /// <summary>
        /// Stores whether this button's timer is active.
        /// <summary>
        public Dictionary<string, bool> HandleButtonTimerActive = new Dictionary<string, bool>();
        /// <summary>
        /// Stores whether this button's chorded timer is active.
        /// <summary>
        public Dictionary<string, bool> HandleButtonChordedTimerActive = new Dictionary<string, bool>();

        /// <summary>
        /// Time in which a second press counts as a double press.
        /// </summary>
        private const float DoublePressTime = 0.3f;
        /// <summary>
        /// Time after which a held button counts as a long press.
        /// </summary>
        private const float LongPressTime = 0.6f;
        /// <summary>
        /// Directions by the signs of the stick's axes, (vertical + 1) * 3 + (horizontal + 1).
        /// </summary>
        private static readonly InputDirection[] Directions =
        {
            InputDirection.DownLeft, InputDirection.Down, InputDirection.DownRight,
            InputDirection.Left, InputDirection.None, InputDirection.Right,
            InputDirection.UpLeft, InputDirection.Up, InputDirection.UpRight
        };

        /// <summary>
        /// Returns an <c>InputDirection</c> representing a possible combination of movement input.
        /// </summary>
        /// <param name="leftStick">Whether to use the left stick input over the right stick input.</param>
		public InputDirection GetInputDirection(bool leftStick = false)
        {
            int horizontal = System.Math.Sign(Input.GetAxis(leftStick ? "Horizontal" : "CameraHorizontal"));
            int vertical = System.Math.Sign(Input.GetAxis(leftStick ? "Vertical" : "CameraVertical"));
            return Directions[(vertical + 1) * 3 + horizontal + 1];
        }

        /// <summary>
        /// Maps the player's input to the actor, its camera and the game each frame.
        /// </summary>
        void Update()
        {
            if (Input.GetButtonDown("Load"))
            {
                loader.LoadActor2(true);
            }
            if (Motor == null)
            {
                return;
            }
            if (Input.GetButtonDown("Save"))
            {
                loader.SaveActor2();
            }
            Motor.Run(Input.GetAxis("Vertical"));
            Motor.Strafe(Input.GetAxis("Horizontal"));
            CameraManager.RotateHorizontal(Input.GetAxis("CameraHorizontal"));
            CameraManager.RotateVertical(Input.GetAxis("CameraVertical"));
            float zoom = Input.GetAxis("Mouse ScrollWheel");
            if (zoom > 0)
            {
                CameraManager.ZoomIn();
            }
            else if (zoom < 0)
            {
                CameraManager.ZoomOut();
            }
            if (Input.GetButtonDown("Jump"))
            {
                Motor.Jump();
            }
            if (Input.GetButtonDown("Crouch"))
            {
                Motor.Crouch();
            }
            if (Input.GetButtonDown("Sprint"))
            {
                Motor.StartSprint();
            }
            if (Input.GetButtonUp("Sprint"))
            {
                Motor.Stop();
            }
            if (Input.GetButtonDown("SwitchCamera"))
            {
                CameraManager.SwitchCamera();
            }
            if (Input.GetButtonDown("Activate"))
            {
                Selector.Activate();
            }
            HandleUseButton("UseLeft", Motor.UseLeft, Motor.EquipmentManager.StopLeft, Motor.NextLeftTechnique, Motor.NextLeftEquip);
            HandleUseButton("UseRight", Motor.UseRight, Motor.EquipmentManager.StopRight, Motor.NextRightTechnique, Motor.NextRightEquip);
            HandleUseButton("UseAbility", Motor.UseAbility, Motor.EquipmentManager.StopAbility, Motor.NextAbilityTechnique, Motor.NextAbilityEquip);
        }

        private void HandleUseButton(string inputName, System.Action use, System.Action stop, ShortPress nextTechnique, LongPress nextEquip)
        {
            HandleButtonInput(inputName, nextTechnique, nextEquip);
            if (Input.GetButtonDown(inputName) && !HandleButtonInputInUse[inputName])
            {
                use();
            }
            if (Input.GetButtonUp(inputName))
            {
                stop();
            }
        }

        /// <summary>
        /// Hook for double press logic.
        /// <summary>
        public delegate void ShortPress();
        /// <summary>
        /// Hook for hold logic.
        /// <summary>
        public delegate void LongPress();
        /// <summary>
        /// Hook for chorded button double press logic.
        /// <summary>
        public delegate void ChordedShortPress();
        /// <summary>
        /// Hook for chorded button hold logic.
        /// <summary>
        public delegate void ChordedLongPress();

        /// <summary>
        /// Manages a button that may or may not be a double-press or long-press with added chorded capability.
        /// </summary>
        /// <remarks>
        /// Add inputManager.handleButtonInput() to the update() of the class that uses it, before the main input-handling logic or after good isn't overwritten.
        /// </remarks>
		/// <param name="inputName">The name of the button.</param>
		/// <param name="shortPress">Hook for the OnShortPress logic.</param>
		/// <param name="longPress">Hook for the OnLongPress logic.</param>
		/// <param name="chordedShortPress">Hook for the OnChordedShortPress logic.</param>
		/// <param name="chordedLongPress">Hook for the OnChordedLongPress logic.</param>
		/// <param name="chordedInput">The name of the chorded modifier button.</param>
		/// <param name="isAxis">Whether the input is a joystick axis.</param>
		/// <param name="chordIsAxis">Whether the input is a chorded joystick axis.</param>
        public void HandleButtonInput(string inputName, ShortPress shortPress, LongPress longPress = null, ChordedShortPress chordedShortPress = null, ChordedLongPress chordedLongPress = null, string chordedInput = "", bool isAxis = false, bool chordIsAxis = false)
        {
            bool pressed = isAxis ? Input.GetAxis(inputName) != 0 : Input.GetButton(inputName);
            bool chorded = chordedInput != "" && (chordIsAxis ? Input.GetAxis(chordedInput) != 0 : Input.GetButton(chordedInput));
            HandleButtonInputOldState.TryGetValue(inputName, out bool wasPressed);
            HandleButtonInputOldState[inputName] = pressed;
            if (chorded)
            {
                HandleButtonTimers(inputName, pressed, wasPressed, HandleButtonChordedPressed, HandleButtonChordedTimer, HandleButtonChordedTimerActive,
                    () => chordedShortPress?.Invoke(), () => chordedLongPress?.Invoke());
            }
            else
            {
                HandleButtonTimers(inputName, pressed, wasPressed, HandleButtonDoublePressStarted, HandleButtonTimer, HandleButtonTimerActive,
                    () => shortPress?.Invoke(), () => longPress?.Invoke());
            }
        }

        private void HandleButtonTimers(string inputName, bool pressed, bool wasPressed, Dictionary<string, bool> pressStarted, Dictionary<string, float> timer, Dictionary<string, bool> timerActive, System.Action doublePress, System.Action hold)
        {
            pressStarted.TryGetValue(inputName, out bool started);
            timer.TryGetValue(inputName, out float time);
            timerActive.TryGetValue(inputName, out bool active);
            HandleButtonInputInUse.TryGetValue(inputName, out bool inUse);
            if (active)
            {
                time += Time.unscaledDeltaTime;
            }
            if (pressed && !wasPressed)
            {
                if (started && time <= DoublePressTime)
                {
                    started = false;
                    inUse = true;
                    doublePress();
                }
                else
                {
                    started = true;
                    inUse = false;
                    time = 0;
                    active = true;
                }
            }
            else if (pressed && !inUse && time >= LongPressTime)
            {
                started = false;
                inUse = true;
                hold();
            }
            else if (!pressed && time > DoublePressTime)
            {
                started = false;
                active = false;
            }
            pressStarted[inputName] = started;
            timer[inputName] = time;
            timerActive[inputName] = active;
            HandleButtonInputInUse[inputName] = inUse && pressed;
        }
    }
}
