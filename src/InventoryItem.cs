using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace BrireLor
{
    /// <summary>  
    /// An item that the actor can pickup that is stored losslessly in an container.
    /// </summary>
    public class InventoryItem : MonoBehaviour
    {
        /// <summary>  
        /// Key for storing in hash table.
        /// </summary>
        public int ID = -1;
        /// <summary>  
        /// Look up for item in wardrobe.
        /// </summary>
        public string WardrobeKey = "";
        /// <summary>  
        /// Whether this item can be seen by the player.
        /// </summary>
        public bool VisibleToPlayer = false;
        /// <summary>  
        /// Market value of this item.
        /// </summary>
        public int MonetaryValue = 1;
        /// <summary>  
        /// Physical weight of this item.
        /// </summary>
        public float PhysicalWeight = 1.0f;
        /// <summary>  
        /// Physical condition of this item.
        /// </summary>
        public float PhysicalCondition = 1.0f;
        /// <summary>  
        /// Maximum physical condition of this item.
        /// </summary>
        public float MaxPhysicalCondition = 100.0f;
        /// <summary>  
        /// Whether this item is broken.
        /// </summary>
        public bool Broken = false;
        /// <summary>  
        /// Friendly name of this item.
        /// </summary>
        public string FriendlyName = "";
        /// <summary>  
        /// Description of this item.
        /// </summary>
        public string Description = "";
        /// <summary>  
        /// Effects of using this item.
        /// </summary>
        public string[] Effects;
        /// <summary>  
        /// Reference to this item when its being dropped into the world. 
        /// </summary>
        public GameObject DroppableItem = null;
        /// <summary>  
        /// Reference to parent inventory manager of actor. 
        /// </summary>
        public GameObject InventoryManager = null;
        /// <summary>  
        /// Reference to parent read menu manager. 
        /// </summary>
        public GameObject ReadMenuManager = null;
        /// <summary>  
        /// What kind of item this is.
        /// </summary>
        public ItemType Type = ItemType.Miscellaneous;
        /// <summary>  
        /// What type of equipment this item is.
        /// </summary>
        public EquipableType EquipableType = EquipableType.None;
        /// <summary>
        /// Body part this aparrel item takes up.
        /// </summary>
        public AparrelSlot AparrelSlot = AparrelSlot.None;
        /// <summary>
        /// Broadcast for when the actor selects this item.
        /// </summary>
        public UnityEvent OpenReadMenu = null;
        /// <summary>  
        /// Broadcast for when the actor uses this item.
        /// </summary>
        public UnityEvent Use = null;
        /// <summary>  
        /// Broadcast for when the actor starts using this item.
        /// </summary>
        public UnityEvent UseStart = null;
        /// <summary>  
        /// Broadcast for when the actor no longer uses this item.
        /// </summary>
        public UnityEvent UseEnd = null;
        /// <summary>  
        /// Position to spawn when item is dropped.
        /// </summary>
        public Transform DroppedStartPosition = null;

        /// <summary>  
        /// Dictionary of impact types that this armor fully protects from based on meterial and impact weight.
        /// </summary>
        public Dictionary<DamageWeight, Dictionary<DamageType, bool>> FullProtection;
        /// <summary>  
        /// Dictionary of impact types that this armor partially protects from based on meterial and impact weight.
        /// </summary>
        public Dictionary<DamageWeight, Dictionary<DamageType, bool>> PartialProtection;
        /// <summary>
        /// List of damage types that this armor can full protect against when being worn.
        /// </summary>
        public DamageType[] FullProtectedDamageTypes;
        /// <summary>
        /// List of impact weights that this armor can full protect against when being worn.
        /// </summary>
        public DamageWeight[] FullyProtectedDamageWeights;
        /// <summary>
        /// List of damage types that this armor can partially protect against when being worn.
        /// </summary>
        public DamageType[] PartiallyProtectedDamageTypes;
        /// <summary>
        /// List of impact weights that this armor can partially protect against when being worn.
        /// </summary>
        public DamageWeight[] PartiallyProtectedDamageWeights;

        /// <summary>  
        /// Applies click action to item.
        /// </summary>
        /// <param name="eventData">Event data from pointer interaction.</param>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                Activate(InventoryManager.GetComponent<InventoryManager>().ApparrelManager);
            }
            else if (eventData.button == PointerEventData.InputButton.Right)
            {
                Drop();
            }
        }

        /// <summary>  
        /// Degrades the item when using it based on the physical material of the sender.
        /// </summary>
        /// <param name="senderMaterial">Material of hitting object.</param>
        /// <param name="receiverMaterial">Material of object being hit.</param>
        /// <param name="amount">Baseline amount of impact.</param>
        /// <param name="momentum">Calculated momentum of impact.</param>
		public void Degrade(PhysicalMaterial senderMaterial, PhysicalMaterial receiverMaterial, int amount, float momentum)
        {
            PhysicalCondition = Mathf.Max(0.0f, PhysicalCondition - amount * momentum * senderMaterial.Hardness / receiverMaterial.Hardness);
            Broken = PhysicalCondition <= 0.0f;
        }

        /// <summary>  
        /// Equip or use the item based on type.
        /// </summary>
        /// <param name="apparrelManager">Reference to parent apparrel manager.</param>
        public void Activate(ApparrelManager apparrelManager)
        {
            var inventoryManager = InventoryManager.GetComponent<InventoryManager>();
            if (Type == ItemType.Apparrel)
            {
                var wornIDs = apparrelManager.CurrentlyActiveIDs.ToList();
                if (!wornIDs.Remove(ID))
                {
                    wornIDs.RemoveAll(id => inventoryManager.GetItemByID(id).GetComponent<InventoryItem>().AparrelSlot == AparrelSlot);
                    wornIDs.Add(ID);
                }
                apparrelManager.CurrentlyActiveIDs = wornIDs.ToArray();
                apparrelManager.UpdateApparrel();
            }
            else if (Type == ItemType.Equipment)
            {
                inventoryManager.EquipmentManager.AddEquipmentToSlots(gameObject);
            }
            else
            {
                Use.Invoke();
                if (Type == ItemType.Consumable)
                {
                    inventoryManager.Inventory.RemoveItem(ID, 1);
                }
            }
        }
        /// <summary>  
        /// Drop the item from actor inventory and instantiate into scene.
        /// </summary>
        public void Drop()
        {
            var inventoryManager = InventoryManager.GetComponent<InventoryManager>();
            inventoryManager.Inventory.RemoveItem(ID, 1);
            inventoryManager.PutAway(this);
            Instantiate(DroppableItem).transform.position = DroppedStartPosition.position;
        }
    }
}
