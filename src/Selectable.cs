using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace BrireLor
{
    /// <summary>  
    /// Pseudo Mono Wrapper class that handles establishing a rapport between characters and items.
    /// </summary>
    public class Selectable : MonoBehaviour
    {
        /// <summary>  
        /// Friendly name of this Selectable. 
        /// </summary>
        public string Name;
        /// <summary>
        /// What interactive actions this selectable can provide. 
        /// </summary>
        public string Interaction;
        /// <summary>  
        /// Whether this Selectable is dangerous.
        /// </summary>
        public bool Danger = false;
        /// <summary>
        /// Reference ID of item to take when container or loot.
        /// </summary>
        public int ItemID = -1;
        /// <summary>
        /// Amount of item of to take when container or loot.
        /// </summary>
        public int ItemAmount = 0;
        /// <summary>  
        /// Reference to this item's icon image.
        /// </summary>
        public Sprite Icon;
        /// <summary>  
        /// Broadcasts when an actor activates this selectable.
        /// </summary>
        public UnityEvent OnInteract;

        /// <summary>  
        /// Reference to container with player inventory data.
        /// </summary>
        public InventoryManager InventoryManager;
        /// <summary>  
        /// Reference to container related to this selectable.
        /// </summary>
        public Container Container;

        /// <summary>
        /// Called to activate interactions with actor.
        /// </summary>
        /// <param name="inventory">Inventory of actor to interact with.</param>
		public void Activate(InventoryManager inventory)
        {
            OnInteract.Invoke();
            if (Container != null)
            {
                inventory.OpenTransferMenu(Container);
            }
            else if (ItemID != -1)
            {
                inventory.Inventory.AddItem(ItemID, ItemAmount);
                Destroy(gameObject);
            }
        }
    }
}
