using UnityEngine;
using UnityEngine.UI;

namespace BrireLor
{
    /// <summary>  
    /// Manages all HUD elements and labels. 
    /// </summary>
    public class HUDManager : MonoBehaviour
    {
        /// <summary>  
        /// Preset of text for displaying the actor's current health.
        /// </summary>
        public float HealthDisplayValue;
        /// <summary>  
        /// Preset of text for displaying the actor's current magic.
        /// </summary> 
        public float MagicDisplayValue;
        /// <summary>  
        /// Preset of text for displaying the actor's current stamina.
        /// </summary> 
        public float StaminaDisplayValue;

        /// <summary>  
        /// Preset of text to display for the actor's left hand combat technique.
        /// </summary> 
        public string LeftHandTechniqueDisplayValue;
        /// <summary>  
        /// Preset of text to display for the actor's left hand equipment.
        /// </summary> 
        public string LeftHandEquipDisplayValue;

        /// <summary>  
        /// Preset of text to display for the actor's ability combat technique for the left hand.
        /// </summary> 
        public string AbilityTechniqueDisplayValue;
        /// <summary>  
        /// Preset of text to display for the actor's ability equipment for the left hand.
        /// </summary> 
        public string AbilityEquipDisplayValue;

        /// <summary>  
        /// Preset of text to display for the actor's right hand combat technique.
        /// </summary> 
        public string RightHandTechniqueDisplayValue;
        /// <summary>  
        /// Preset of text to display for the actor's right hand equipment.
        /// </summary> 
        public string RightHandEquipDisplayValue;

        /// <summary>  
        /// Preset of title text to display for a big time notification.
        /// </summary> 
        public string BigNotificationTitle;
        /// <summary>  
        /// Preset of subtitle text to display for a big time notification.
        /// </summary> 
        public string BigNotificationSubtitle;
        /// <summary>  
        /// Preset of text to display for a small notification.
        /// </summary> 
        public string Notification;
        /// <summary>  
        /// Reference to the HUD's left to right health bar.
        /// </summary> 
        public Slider HealthBarLR;
        /// <summary>  
        /// Reference to the HUD's right to left health bar.
        /// </summary> 
        public Slider HealthBarRL;
        /// <summary>  
        /// Reference to the HUD's left to right stamina bar.
        /// </summary> 
        public Slider StaminaBarLR;
        /// <summary>  
        /// Reference to the HUD's right to left stamina bar.
        /// </summary> 
        public Slider StaminaBarRL;
        /// <summary>  
        /// Reference to the HUD's left to right magic bar.
        /// </summary> 
        public Slider MagicBarLR;
        /// <summary>  
        /// Reference to the HUD's right to left magic bar.
        /// </summary> 
        public Slider MagicBarRL;
        /// <summary>  
        /// Reference to the HUD's equipment area UI group.
        /// </summary> 
        public CanvasGroup EquipmentAreaUIGroup;
        /// <summary>  
        /// Reference to the HUD's bar UI group.
        /// </summary> 
        public CanvasGroup StatBarUIGroup;
        /// <summary> 
        /// Current label time for stat bar group.
        /// </summary>
        public float StatBarUIGroupTimer;
        /// <summary>
        /// Amount of time to display the UI group.
        /// </summary>
        public float StatBarUIGroupDisplayTime;
        /// <summary>
        /// Whether this UI group is currently active.
        /// </summary>
        public bool StatBarUIGroupTimerActive;
        /// <summary> 
        /// Current label time for equipment area group.
        /// </summary>
        public float EquipmentAreaUIGroupTimer;
        /// <summary>
        /// Amount of time to display the UI group.
        /// </summary>
        public float EquipmentAreaUIGroupDisplayTime;
        /// <summary>
        /// Whether this UI group is currently active.
        /// </summary>
        public bool EquipmentAreaUIGroupTimerActive;
        /// <summary>
        /// Reference to the HUD's selector area UI group.
        /// </summary> 
        public CanvasGroup SelectorAreaUIGroup;
        /// <summary> 
        /// Current label time for selector area group.
        /// </summary>
        public float SelectorAreaUIGroupTimer;
        /// <summary>
        /// Amount of time to display the UI group.
        /// </summary>
        public float SelectorAreaUIGroupDisplayTime;
        /// <summary>
        /// Whether this UI group is currently active.
        /// </summary>
        public bool SelectorAreaUIGroupTimerActive;
        /// <summary>  
        /// Reference to the HUD's notification area UI group.
        /// </summary> 
        public CanvasGroup NotificationAreaUIGroup;
        /// <summary> 
        /// Current label time for notification area group.
        /// </summary>
        public float NotificationAreaUIGroupTimer;
        /// <summary>
        /// Amount of time to display the UI group.
        /// </summary>
        public float NotificationAreaUIGroupDisplayTime;
        /// <summary>
        /// Whether this UI group is currently active.
        /// </summary>
        public bool NotificationAreaUIGroupTimerActive;
        /// <summary>
        /// Reference to the HUD's left directional indicator UI group.
        /// </summary> 
        public CanvasGroup LeftDirectionalUIGroup;
        /// <summary> 
        /// Current label time for left directional group.
        /// </summary>
        public float LeftDirectionalUIGroupTimer;
        /// <summary>
        /// Amount of time to display the UI group.
        /// </summary>
        public float LeftDirectionalUIGroupDisplayTime;
        /// <summary>
        /// Whether this UI group is currently active.
        /// </summary>
        public bool LeftDirectionalUIGroupTimerActive;
        /// <summary>
        /// Reference to the HUD's right directional indicator UI group.
        /// </summary> 
        public CanvasGroup RightDirectionalUIGroup;
        /// <summary> 
        /// Current label time for right directional group.
        /// </summary>
        public float RightDirectionalUIGroupTimer;
        /// <summary>
        /// Amount of time to display the UI group.
        /// </summary>
        public float RightDirectionalUIGroupDisplayTime;
        /// <summary>
        /// Whether this UI group is currently active.
        /// </summary>
        public bool RightDirectionalUIGroupTimerActive;
        /// <summary>
        /// Reference to the HUD's big notification UI group.
        /// </summary> 
        public CanvasGroup BigNotificationUIGroup;
        /// <summary> 
        /// Current label time for big notification group.
        /// </summary>
        public float BigNotificationUIGroupTimer;
        /// <summary>
        /// Amount of time to display the UI group.
        /// </summary>
        public float BigNotificationUIGroupDisplayTime;
        /// <summary>
        /// Whether this UI group is currently active.
        /// </summary>
        public bool BigNotificationUIGroupTimerActive;
        /// <summary>
        /// Reference to the HUD's login notification text area.
        /// </summary> 
        public Text NotificationHUD;
        /// <summary>
        /// Reference to the HUD's login big notification header text area.
        /// </summary> 
        public Text BigNotificationHeaderHUD;
        /// <summary>
        /// Reference to the HUD's login big notification subheader text area.
        /// </summary> 
        public Text BigNotificationSubheaderHUD;
        /// <summary>
        /// Reference to the HUD's left-hand technique text area.
        /// </summary> 
        public Text LeftHandTechniqueHUD;
        /// <summary>
        /// Reference to the HUD's left-hand equipment text area.
        /// </summary> 
        public Text LeftHandEquipHUD;
        /// <summary>
        /// Reference to the HUD's ability technique text area.
        /// </summary> 
        public Text AbilityTechniqueHUD;
        /// <summary>
        /// Reference to the HUD's ability equipment text area.
        /// </summary> 
        public Text AbilityEquipHUD;
        /// <summary>
        /// Reference to the HUD's right-hand technique text area.
        /// </summary> 
        public Text RightHandTechniqueHUD;
        /// <summary>
        /// Reference to the HUD's right-hand equipment text area.
        /// </summary> 
        public Text RightHandEquipHUD;
        /// <summary>
        /// Alpha increment of UI fades.
        /// </summary>
        public float AlphaStep = 0.1f;
        /// <summary>
        /// Standard amount of time to display the UI group.
        /// </summary>
        public float DefaultDisplayTime = 4.0f;

        /// <summary>
        /// Activates a UI group.
        /// </summary>
        /// <param name="uiGroup">Which group to activate.</param>
        /// <param name="displayTime">Amount of time to display the UI group.</param>
		public void DisplayUIGroup(HUDGroup uiGroup, float displayTime = 2.0f)
        {
            switch (uiGroup)
            {
                case HUDGroup.StatBar:
                    DisplayUIGroup(StatBarUIGroup, ref StatBarUIGroupTimer, ref StatBarUIGroupDisplayTime, ref StatBarUIGroupTimerActive, displayTime);
                    break;
                case HUDGroup.EquipmentArea:
                    DisplayUIGroup(EquipmentAreaUIGroup, ref EquipmentAreaUIGroupTimer, ref EquipmentAreaUIGroupDisplayTime, ref EquipmentAreaUIGroupTimerActive, displayTime);
                    break;
                case HUDGroup.SelectorArea:
                    DisplayUIGroup(SelectorAreaUIGroup, ref SelectorAreaUIGroupTimer, ref SelectorAreaUIGroupDisplayTime, ref SelectorAreaUIGroupTimerActive, displayTime);
                    break;
                case HUDGroup.NotificationArea:
                    DisplayUIGroup(NotificationAreaUIGroup, ref NotificationAreaUIGroupTimer, ref NotificationAreaUIGroupDisplayTime, ref NotificationAreaUIGroupTimerActive, displayTime);
                    break;
                case HUDGroup.LeftDirectional:
                    DisplayUIGroup(LeftDirectionalUIGroup, ref LeftDirectionalUIGroupTimer, ref LeftDirectionalUIGroupDisplayTime, ref LeftDirectionalUIGroupTimerActive, displayTime);
                    break;
                case HUDGroup.RightDirectional:
                    DisplayUIGroup(RightDirectionalUIGroup, ref RightDirectionalUIGroupTimer, ref RightDirectionalUIGroupDisplayTime, ref RightDirectionalUIGroupTimerActive, displayTime);
                    break;
                case HUDGroup.BigNotification:
                    DisplayUIGroup(BigNotificationUIGroup, ref BigNotificationUIGroupTimer, ref BigNotificationUIGroupDisplayTime, ref BigNotificationUIGroupTimerActive, displayTime);
                    break;
            }
        }

        /// <summary>
        /// Counts the UI group timers down, fades out the groups whose time is up and writes the display values into the HUD.
        /// </summary>
        void Update()
        {
            FadeUIGroup(StatBarUIGroup, ref StatBarUIGroupTimer, StatBarUIGroupDisplayTime, ref StatBarUIGroupTimerActive);
            FadeUIGroup(EquipmentAreaUIGroup, ref EquipmentAreaUIGroupTimer, EquipmentAreaUIGroupDisplayTime, ref EquipmentAreaUIGroupTimerActive);
            FadeUIGroup(SelectorAreaUIGroup, ref SelectorAreaUIGroupTimer, SelectorAreaUIGroupDisplayTime, ref SelectorAreaUIGroupTimerActive);
            FadeUIGroup(NotificationAreaUIGroup, ref NotificationAreaUIGroupTimer, NotificationAreaUIGroupDisplayTime, ref NotificationAreaUIGroupTimerActive);
            FadeUIGroup(LeftDirectionalUIGroup, ref LeftDirectionalUIGroupTimer, LeftDirectionalUIGroupDisplayTime, ref LeftDirectionalUIGroupTimerActive);
            FadeUIGroup(RightDirectionalUIGroup, ref RightDirectionalUIGroupTimer, RightDirectionalUIGroupDisplayTime, ref RightDirectionalUIGroupTimerActive);
            FadeUIGroup(BigNotificationUIGroup, ref BigNotificationUIGroupTimer, BigNotificationUIGroupDisplayTime, ref BigNotificationUIGroupTimerActive);

            HealthBarLR.value = HealthBarRL.value = HealthDisplayValue;
            StaminaBarLR.value = StaminaBarRL.value = StaminaDisplayValue;
            MagicBarLR.value = MagicBarRL.value = MagicDisplayValue;
            LeftHandTechniqueHUD.text = LeftHandTechniqueDisplayValue;
            LeftHandEquipHUD.text = LeftHandEquipDisplayValue;
            AbilityTechniqueHUD.text = AbilityTechniqueDisplayValue;
            AbilityEquipHUD.text = AbilityEquipDisplayValue;
            RightHandTechniqueHUD.text = RightHandTechniqueDisplayValue;
            RightHandEquipHUD.text = RightHandEquipDisplayValue;
            NotificationHUD.text = Notification;
            BigNotificationHeaderHUD.text = BigNotificationTitle;
            BigNotificationSubheaderHUD.text = BigNotificationSubtitle;
        }

        private void DisplayUIGroup(CanvasGroup group, ref float timer, ref float displayTime, ref bool timerActive, float newDisplayTime)
        {
            group.alpha = 1.0f;
            timer = 0.0f;
            displayTime = newDisplayTime;
            timerActive = true;
        }

        private void FadeUIGroup(CanvasGroup group, ref float timer, float displayTime, ref bool timerActive)
        {
            if (!timerActive)
            {
                return;
            }
            timer += Time.deltaTime;
            if (timer >= displayTime)
            {
                group.alpha = Mathf.Max(0.0f, group.alpha - AlphaStep);
                timerActive = group.alpha > 0.0f;
            }
        }
    }
}
