using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// Runs the actor commands a player types.
    /// </summary>
    public class CommandConsole : MonoBehaviour
    {
        /// <summary>
        /// Reference to the notification manager that reports unknown commands.
        /// </summary>
        public NotificationManager NotificationManager = null;

        /// <summary>
        /// Loads the actor whose loader input is the command, or saves it for "save" and that input.
        /// </summary>
        /// <param name="command">Line typed by the player.</param>
        public void Submit(string command)
        {
            foreach (ActorLoader loader in FindObjectsOfType<ActorLoader>())
            {
                if (command == loader.Input)
                {
                    loader.LoadActor2(true);
                    return;
                }
                if (command == "save " + loader.Input)
                {
                    loader.SaveActor();
                    return;
                }
            }
            NotificationManager.Notify("Unknown command", command);
        }
    }
}
