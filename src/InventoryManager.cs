using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BrireLor
{
    /// <summary>  
    /// Handles the instantiation and management of an actor's inventory and containers.
    /// </summary>
    public class InventoryManager : MonoBehaviour
    {
        /// <summary>
        /// Reference to parent equipment manager.
        /// </summary>
        public EquipmentManager EquipmentManager;
        /// <summary>
        /// Reference to parent apparrel manager.
        /// </summary>
        public ApparrelManager ApparrelManager;
        /// <summary>
        /// Sounds to play when opening a menu from in game.
        /// </summary>
        public AudioClip[] OpenMenuSounds;
        /// <summary>
        /// Sounds to play when clicking a button.
        /// </summary>
        public AudioClip[] MenuClickSounds;
        /// <summary>
        /// Sounds to play when activating a button.
        /// </summary>
        public AudioClip[] MenuActivateSounds;
        /// <summary>
        /// Game object reference for parent menu wrapper.
        /// </summary>
        public GameObject MenuWrapper;
        /// <summary>
        /// Game object reference for keeping in game, in game.
        /// </summary>
        public GameObject WorldHudWrapper;

        /// <summary>
        /// Whether the inventory screen is currently open.
        /// </summary>
        public bool InventoryScreenOpen = false;
        /// <summary>
        /// Reference to the camera.
        /// </summary>
        public GameObject CameraObject = null;

        #region Inventory
        /// <summary>
        /// Transfer screen in the HUD hiearchy.
        /// </summary>
        public GameObject TransferScreen = null;
        /// <summary>
        /// Inventory screen in the HUD hiearchy.
        /// </summary>
        public GameObject InventoryScreen = null;
        /// <summary>
        /// Item detail display in inventory.
        /// </summary>
        public Text DescriptionLabel = null;
        /// <summary>
        /// Item effects display in inventory.
        /// </summary>
        public Text EffectsLabel = null;
        /// <summary>
        /// Actor's current health display label.
        /// </summary>
        public Text CurrentHealthLabel = null;
        /// <summary>
        /// Actor's max health display label.
        /// </summary>
        public Text MaxHealthLabel = null;
        /// <summary>
        /// Actor's current health display slider.
        /// </summary>
        public Slider HealthSlider = null;
        /// <summary>
        /// Actor's current stamina display label.
        /// </summary>
        public Text CurrentStaminaLabel = null;
        /// <summary>
        /// Actor's max stamina display label.
        /// </summary>
        public Text MaxStaminaLabel = null;
        /// <summary>
        /// Actor's current stamina display slider.
        /// </summary>
        public Slider StaminaSlider = null;
        /// <summary>
        /// Actor's current magic display label.
        /// </summary>
        public Text CurrentMagicLabel = null;
        /// <summary>
        /// Actor's max magic display label.
        /// </summary>
        public Text MaxMagicLabel = null;
        /// <summary>
        /// Actor's current magic display slider.
        /// </summary>
        public Slider MagicSlider = null;
        /// <summary>
        /// Actor's current carry weight display label.
        /// </summary>
        public Text CurrentCarryWeightLabel = null;
        /// <summary>
        /// Actor's max carry weight display label.
        /// </summary>
        public Text MaxCarryWeightLabel = null;
        /// <summary>
        /// Actor's current gold display label.
        /// </summary>
        public Text CurrentGoldLabel = null;
        /// <summary>
        /// Reference to actor's stats manager.
        /// </summary>
        public StatisticsManager Actor = null;
        /// <summary>
        /// Actor's root inventory.
        /// </summary>
        public Container Inventory = null;
        #endregion

        #region Transfer
        /// <summary>
        /// Whether the transfer screen is currently open.
        /// </summary>
        public bool TransferScreenOpen = false;
        /// <summary>
        /// Whether the source container is the same as the target container.
        /// </summary>
        public bool TransferTargetSelf = false;
        /// <summary>
        /// Actor left hand inventory type label name.
        /// </summary>
        public Text TransferSelfLabel = null;
        /// <summary>
        /// Actor right hand inventory type label name.
        /// </summary>
        public Text TransferOtherLabel = null;
        /// <summary>
        /// Actor left hand pointer object.
        /// </summary>
        public GameObject TransferOtherPointer = null;
        /// <summary>
        /// Actor right hand pointer object.
        /// </summary>
        public GameObject TransferSelfPointer = null;
        /// <summary>
        /// Other container to transfer items with.
        /// </summary>
        public Container TransferOther;
        /// <summary>
        /// Transferable area row instantiation starter object.
        /// </summary>
        public GameObject TransferRowArea;
        /// <summary>
        /// Transferable row prefab.
        /// </summary>
        public GameObject TransferRowPrefab;
        /// <summary>
        /// Dictionary of all items in the game.
        /// </summary>
        public GameObject ItemDictionary;
        /// <summary>
        /// The currently selected item for transfer.
        /// </summary>
        public int SelectedItemID;
        /// <summary>
        /// The currently selected amount of the current item for transfer.
        /// </summary>
        public int SelectedAmount;
        #endregion

        #region Inventory Screen
        /// <summary>
        /// Inventory area row instantiation starter object.
        /// </summary>
        public GameObject InventoryRowArea;
        /// <summary>
        /// Inventory row prefab.
        /// </summary>
        public GameObject InventoryRowPrefab;
        #endregion

        #region IO
        /// <summary>
        /// Current new state for inventory controller button to open the inventory screen.
        /// </summary>
        public bool OpenInputNewState = false;
        /// <summary>
        /// Current new state for inventory controller button for selecting the previous item in the inventory.
        /// </summary>
        public bool UpArrowInputNewState = false;
        /// <summary>
        /// Current new state for inventory controller button for selecting the next item in the inventory.
        /// </summary>
        public bool DownArrowInputNewState = false;
        /// <summary>
        /// Current new state for inventory controller button for activating the currently selected inventory item.
        /// </summary>
        public bool ActivateInputNewState = false;
        /// <summary>
        /// Current new state for inventory controller button for dropping the currently selected inventory item.
        /// </summary>
        public bool DropInputNewState = false;
        /// <summary>
        /// What item in the actor's inventory is currently selected.
        /// </summary>
        public int SelectedItemIndex = -1;
        /// <summary>
        /// Position to spawn when item is dropped.
        /// </summary>
        public Transform DroppedItemStartPosition = null;
        #endregion

        /// <summary>  
        /// Applies click action to item.
        /// </summary>
        /// <param name="eventData">Event data from pointer interaction.</param>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                ActivateItem();
            }
            else if (eventData.button == PointerEventData.InputButton.Right)
            {
                DropItem();
            }
        }

        /// <summary>
        /// Reads the inventory controller buttons and acts on them.
        /// </summary>
        void Update()
        {
            OpenInputNewState = Input.GetButtonDown("Inventory");
            UpArrowInputNewState = Input.GetButtonDown("InventoryUp");
            DownArrowInputNewState = Input.GetButtonDown("InventoryDown");
            ActivateInputNewState = Input.GetButtonDown("InventoryUse");
            DropInputNewState = Input.GetButtonDown("InventoryDrop");
            if (OpenInputNewState)
            {
                if (InventoryScreenOpen)
                {
                    CloseInventoryScreen();
                }
                else
                {
                    OpenInventoryScreen();
                }
            }
            if (!InventoryScreenOpen)
            {
                return;
            }
            if (UpArrowInputNewState)
            {
                PreviousIndex();
            }
            if (DownArrowInputNewState)
            {
                NextIndex();
            }
            if (ActivateInputNewState)
            {
                ActivateItem();
            }
            if (DropInputNewState)
            {
                DropItem();
            }
        }

        /// <summary>  
        /// Selects the item under the cursor.
        /// </summary>
        public void NextIndex()
        {
            if (SelectedItemIndex < Inventory.Contents.Count - 1)
            {
                SelectedItemIndex++;
            }
            UpdateInventoryScreen();
        }
        /// <summary>  
        /// Selects the item above the cursor.
        /// </summary>
        public void PreviousIndex()
        {
            if (SelectedItemIndex > 0)
            {
                SelectedItemIndex--;
            }
            UpdateInventoryScreen();
        }
        /// <summary>  
        /// Update transfer screen with current important labels.
        /// </summary>
        public void UpdateTransferScreen()
        {
            TransferSelfLabel.text = Inventory.Name;
            TransferOtherLabel.text = TransferOther.Name;
            UpdateRows(TransferRowArea, TransferRowPrefab, TransferOther);
        }
        /// <summary>  
        /// Opens the inventory menu.
        /// </summary>
        public void OpenInventoryScreen()
        {
            ShowInventoryScreen(true);
            Actor.PlaySound(OpenMenuSounds);
            UpdateInventoryScreen();
        }
        /// <summary>  
        /// Opens the transfer menu.
        /// </summary>
        /// <param name="transferOther">Reference to the other container to transfer items with.</param>
		public void OpenTransferMenu(Container transferOther)
        {
            TransferOther = transferOther;
            TransferTargetSelf = transferOther == Inventory;
            TransferScreenOpen = true;
            TransferScreen.SetActive(true);
            UpdateTransferScreen();
        }
        /// <summary>  
        /// Closes the inventory menu.
        /// </summary>
        public void CloseInventoryScreen()
        {
            ShowInventoryScreen(false);
            Actor.PlaySound(MenuClickSounds);
        }
        /// <summary>  
        /// Closes the transfer menu.
        /// </summary>
        public void CloseTransferScreen()
        {
            TransferOther = null;
            TransferTargetSelf = false;
            TransferScreenOpen = false;
            TransferScreen.SetActive(false);
        }
        /// <summary>  
        /// Update inventory screen with current important labels.
        /// </summary>
        public void UpdateInventoryScreen()
        {
            UpdateRows(InventoryRowArea, InventoryRowPrefab, Inventory);
            var selected = SelectedItem();
            DescriptionLabel.text = selected == null ? "" : selected.Description;
            EffectsLabel.text = selected == null ? "" : string.Join(", ", selected.Effects);

            Statistics stats = Actor.Stats;
            UpdateStatDisplay(CurrentHealthLabel, MaxHealthLabel, HealthSlider, stats.Health, stats.MaxHealth);
            UpdateStatDisplay(CurrentStaminaLabel, MaxStaminaLabel, StaminaSlider, stats.Stamina, stats.MaxStamina);
            UpdateStatDisplay(CurrentMagicLabel, MaxMagicLabel, MagicSlider, stats.Magic, stats.MaxMagic);
            CurrentCarryWeightLabel.text = Inventory.Contents.Sum(held => GetItemByID(held.Key).GetComponent<InventoryItem>().PhysicalWeight * held.Value).ToString();
            MaxCarryWeightLabel.text = stats.CarryWeightLimit.ToString();
            CurrentGoldLabel.text = stats.Gold.ToString();
        }
        /// <summary>  
        /// Return a copy of an item for spawning.
        /// </summary>
        /// <param name="itemID">ID of item to spawn.</param>
        public GameObject GetItemByID(int itemID)
        {
            var item = ItemDictionary.GetComponentsInChildren<InventoryItem>().FirstOrDefault(entry => entry.ID == itemID);
            return item == null ? null : item.gameObject;
        }
        /// <summary>  
        /// Drops an item from actor's inventory.
        /// </summary>
        public void DropItem()
        {
            var item = SelectedItem();
            if (item == null)
            {
                return;
            }
            item.DroppedStartPosition = DroppedItemStartPosition;
            item.Drop();
            UpdateInventoryScreen();
        }
        /// <summary>  
        /// Adds an item from the transfer screen.
        /// </summary>
        public void AddItem()
        {
            TransferItem(TransferOther, Inventory);
        }
        /// <summary>  
        /// Removes an item from the transfer screen.
        /// </summary>
        public void RemoveItem()
        {
            TransferItem(Inventory, TransferOther);
        }
        /// <summary>  
        /// Uses/Equips an item from the inventory screen.
        /// </summary>
        public void ActivateItem()
        {
            var item = SelectedItem();
            if (item == null)
            {
                return;
            }
            item.Activate(ApparrelManager);
            UpdateInventoryScreen();
        }

        /// <summary>  
        /// Takes off, or out of the equipment slots, an item the actor no longer holds.
        /// </summary>
        /// <param name="item">Item that left the inventory.</param>
        public void PutAway(InventoryItem item)
        {
            if (Inventory.Contents.ContainsKey(item.ID))
            {
                return;
            }
            if (item.Type == ItemType.Equipment)
            {
                EquipmentManager.RemoveEquipmentFromSlots(item.gameObject);
            }
            ApparrelManager.CurrentlyActiveIDs = ApparrelManager.CurrentlyActiveIDs.Where(id => id != item.ID).ToArray();
            ApparrelManager.UpdateApparrel();
        }

        private InventoryItem SelectedItem()
        {
            int id = Inventory.GetIDByOwnedIndex(SelectedItemIndex);
            if (id == -1)
            {
                return null;
            }
            var item = GetItemByID(id).GetComponent<InventoryItem>();
            item.InventoryManager = gameObject;
            return item;
        }

        private void ShowInventoryScreen(bool open)
        {
            InventoryScreenOpen = open;
            InventoryScreen.SetActive(open);
            MenuWrapper.SetActive(open);
            WorldHudWrapper.SetActive(!open);
        }

        private void UpdateRows(GameObject rowArea, GameObject rowPrefab, Container container)
        {
            foreach (Transform row in rowArea.transform)
            {
                Destroy(row.gameObject);
            }
            foreach (KeyValuePair<int, int> held in container.Contents)
            {
                var row = Instantiate(rowPrefab, rowArea.transform).GetComponent<InventoryRow>();
                row.InventoryManager = this;
                row.ItemID = held.Key;
                row.GetComponentInChildren<Text>().text = GetItemByID(held.Key).GetComponent<InventoryItem>().FriendlyName + " x" + held.Value;
            }
        }

        private void UpdateStatDisplay(Text currentLabel, Text maxLabel, Slider slider, float current, float max)
        {
            currentLabel.text = current.ToString();
            maxLabel.text = max.ToString();
            slider.value = current / max;
        }

        private void TransferItem(Container from, Container to)
        {
            from.Contents.TryGetValue(SelectedItemID, out int held);
            int amount = Mathf.Min(SelectedAmount, held);
            if (amount > 0)
            {
                from.RemoveItem(SelectedItemID, amount);
                to.AddItem(SelectedItemID, amount);
                PutAway(GetItemByID(SelectedItemID).GetComponent<InventoryItem>());
            }
            UpdateTransferScreen();
        }
    }
}
