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
        /// Returns an <c>InputDirection</c> representing a possible combination of movement input.
        /// </summary>
        /// <param name="leftStick">Whether to use the left stick input over the right stick input.</param>
		public InputDirection GetInputDirection(bool leftStick = false) { return InputDirection.None; }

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
        public void HandleButtonInput(string inputName, ShortPress shortPress, LongPress longPress = null, ChordedShortPress chordedShortPress = null, ChordedLongPress chordedLongPress = null, string chordedInput = "", bool isAxis = false, bool chordIsAxis = false) { }
    }
}
