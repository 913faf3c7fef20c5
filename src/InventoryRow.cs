using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace BrireLor
{
    /// <summary>  
    /// Instantiatable row object for containing a single inventory item in a stack.
    /// </summary>
    public class InventoryRow : MonoBehaviour
    {
        /// <summary>
        /// Reference to parent inventory manager.
        /// </summary>
        public InventoryManager InventoryManager = null;
        /// <summary>
        /// ID of the item in this row.
        /// </summary>
        public int ItemID = -1;

        /// <summary>
        /// Selects this row as the active item in the menu.
        /// </summary>
		public void Activate()
        {
            InventoryManager.SelectedItemIndex = InventoryManager.Inventory.Contents.Keys.ToList().IndexOf(ItemID);
            InventoryManager.SelectedItemID = ItemID;
            InventoryManager.SelectedAmount = 1;
            InventoryManager.UpdateInventoryScreen();
            if (InventoryManager.TransferScreenOpen)
            {
                InventoryManager.UpdateTransferScreen();
            }
        }
    }
}
