using UnityEngine;

namespace BrireLor
{
    /// <summary>
    /// Selects what the actor can interact with: the selectable its trigger touches.
    /// </summary>
    public class Selector : MonoBehaviour
    {
        /// <summary>
        /// The selectable the actor can currently interact with.
        /// </summary>
        public Selectable Target = null;
        /// <summary>
        /// Reference to the actor's inventory manager.
        /// </summary>
        public InventoryManager InventoryManager = null;
        /// <summary>
        /// Reference to high-level hud manager.
        /// </summary>
        public HUDManager hudManager = null;

        /// <summary>
        /// Targets a selectable the actor's trigger touches and shows it in the HUD.
        /// </summary>
        /// <param name="other">Collider touched.</param>
        public void OnTriggerEnter(Collider other)
        {
            var selectable = other.GetComponent<Selectable>();
            if (selectable != null)
            {
                Target = selectable;
                hudManager.DisplayUIGroup(HUDGroup.SelectorArea, hudManager.DefaultDisplayTime);
            }
        }

        /// <summary>
        /// Drops the target once the actor's trigger no longer touches it.
        /// </summary>
        /// <param name="other">Collider no longer touched.</param>
        public void OnTriggerExit(Collider other)
        {
            if (Target != null && other.gameObject == Target.gameObject)
            {
                Target = null;
            }
        }

        /// <summary>
        /// Activates the target for the actor's inventory.
        /// </summary>
        public void Activate()
        {
            if (Target != null)
            {
                Target.Activate(InventoryManager);
            }
        }
    }
}
