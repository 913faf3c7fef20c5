using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

namespace BrireLor
{
    /// <summary>  
    /// Stores item GameObject references with unique instance IDs and remaining instance counts for actors.
    /// </summary>
    public class Container : MonoBehaviour
    {
        /// <summary>
        /// List of item GameObject references with unique instance IDs and remaining instance counts for this actor.
        /// </summary>
        public Dictionary<int, int> Contents = new Dictionary<int, int>();
        /// <summary>
        /// Physical starting items picked up from the world.
        /// </summary>
        public GameObject[] StartingItems;
        /// <summary>
        /// Name of the container.
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Inventory manager with starting data.
        /// </summary>
        public InventoryManager InventoryManager = null;

        /// <summary>
        /// Adds the specified quantity of an item to the container.
        /// </summary>
        /// <param name="itemID">ID of item to add to container.</param>
        /// <param name="amount">Amount of item to add to container.</param>
		public void AddItem(int itemID, int amount)
        {
            Contents.TryGetValue(itemID, out int held);
            Contents[itemID] = held + amount;
        }
        /// <summary>
        /// Removes the specified quantity of an item from the container.
        /// </summary>
        /// <param name="itemID">ID of item to remove from container.</param>
        /// <param name="amount">Amount of item to remove from container.</param>
        public void RemoveItem(int itemID, int amount)
        {
            if (!Contents.TryGetValue(itemID, out int held))
            {
                return;
            }
            if (held > amount)
            {
                Contents[itemID] = held - amount;
            }
            else
            {
                Contents.Remove(itemID);
            }
        }
        /// <summary>
        /// Returns the ID of the indexed owned item, if it exists.
        /// </summary>
        /// <param name="index">Index of item ID the container is holding.</param>
        /// <returns>Index of item ID the container is holding.</returns>
        public int GetIDByOwnedIndex(int index)
        {
            return index >= 0 && index < Contents.Count ? Contents.Keys.ElementAt(index) : -1;
        }

        /// <summary>
        /// Adds the starting items.
        /// </summary>
        void Start()
        {
            foreach (GameObject item in StartingItems)
            {
                AddItem(item.GetComponent<InventoryItem>().ID, 1);
            }
        }
    }
}
