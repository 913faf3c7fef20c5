using System.Linq;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Handles rendering the apparrel worn by an actor.
    /// </summary>
    public class ApparrelManager : MonoBehaviour
    {
        /// <summary>
        /// String key for underpant wardrobe item.
        /// </summary>
        public string UnderpantsKey;
        /// <summary>
        /// Wardrobe that contains the actor's apparrel after being loaded.
        /// </summary>
        public GameObject Wardrobe = null;
        /// <summary>
        /// IDs for active actor's apparrel pieces.
        /// </summary>
        public int[] CurrentlyActiveIDs = null;
        /// <summary>
        /// Reference to the actor's inventory manager.
        /// </summary>
        public InventoryManager InventoryManager = null;

        /// <summary>
        /// Update actor's apparrel based on latest outfit and rendered wardrobe.
        /// </summary>
        public void UpdateApparrel()
        {
            var wornKeys = CurrentlyActiveIDs.Select(id => InventoryManager.GetItemByID(id).GetComponent<InventoryItem>().WardrobeKey).ToList();
            foreach (Transform piece in Wardrobe.transform)
            {
                piece.gameObject.SetActive(piece.name == UnderpantsKey || wornKeys.Contains(piece.name));
            }
        }
    }
}
