using UnityEngine;
using UnityEngine.UI;

namespace BrireLor
{
    /// <summary>
    /// Handles all HUD notification elements and labels.
    /// </summary>
    public class NotificationManager : MonoBehaviour
    {
        /// <summary>
        /// Reference to high-level hud manager.
        /// </summary>
        public HUDManager hudManager = null;

        /// <summary>
        /// Issues an informative update to the player and caches it for logging.
        /// </summary>
        /// <param name="notificationText">Notification text to send to user</param>
        /// <param name="subtext">Additional notification text or explanation to send to user</param>
        /// <param name="bigNotification">Whether this is an important, larger notification</param>
        /// <param name="debug">Whether this is a system test notification.</param>
		public void Notify(string notificationText, string subtext = "", bool bigNotification = false, bool debug = false)
        {
            Debug.Log(notificationText + " " + subtext);
            if (debug)
            {
                return;
            }
            if (bigNotification)
            {
                hudManager.BigNotificationTitle = notificationText;
                hudManager.BigNotificationSubtitle = subtext;
                hudManager.DisplayUIGroup(HUDGroup.BigNotification, hudManager.DefaultDisplayTime);
            }
            else
            {
                hudManager.Notification = notificationText;
                hudManager.DisplayUIGroup(HUDGroup.NotificationArea, hudManager.DefaultDisplayTime);
            }
        }
    }
}
