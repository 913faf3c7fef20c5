/*
 * Exercises the inventory, transfer screen, apparel and blendshape behaviour through a live scene.
 * Each test starts from a freshly instantiated species carrying an InventoryManager. It drives
 * that manager by direct calls, simulated button presses or pointer events, then checks contents,
 * labels and row texts. The species starts holding only ID 2, as the test that removes ID 2 and
 * ends with an empty inventory shows.
 */
using System.Collections.Generic;
using System.Linq;
using BrireLor.Example;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace BrireLor.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own scene and inventory
    /// from this constructor.
    /// </summary>
    public class InventoryTests : SceneTest
    {
        private readonly Scene scene;
        private readonly InventoryManager inventory;

        public InventoryTests()
        {
            scene = StartScene();
            inventory = Object.Instantiate(scene.Species).GetComponent<InventoryManager>();
            // One frame lets the instantiated components initialise before any test body touches
            // them.
            RunFrames(1);
        }

        /// <summary>
        /// Rows come back in hierarchy order, so index 0 is the top row shown.
        /// </summary>
        private InventoryRow[] Rows(GameObject area) => area.GetComponentsInChildren<InventoryRow>();

        [Fact]
        public void ChestOpensThroughItsSelectableAndAnItemIsTaken()
        {
            scene.Chest.Activate(inventory);
            Assert.True(inventory.TransferScreen.activeSelf);
            Assert.Equal(("Backpack", "Chest", false), (inventory.TransferSelfLabel.text, inventory.TransferOtherLabel.text, inventory.TransferTargetSelf));
            Assert.Equal(new[] { "Helmet x1", "Potion x1" }, Rows(inventory.TransferRowArea).Select(row => row.GetComponent<Text>().text));

            // Activating a row selects it, and AddItem then moves that chest item into the
            // inventory, which drops it from the refreshed row list.
            Rows(inventory.TransferRowArea)[0].Activate();
            inventory.AddItem();

            Assert.Equal(new Dictionary<int, int> { [2] = 1, [3] = 1 }, inventory.Inventory.Contents);
            Assert.Equal(new[] { "Potion x1" }, Rows(inventory.TransferRowArea).Select(row => row.GetComponent<Text>().text));
            inventory.RemoveItem();
            inventory.RemoveItem();
            Assert.Equal(new Dictionary<int, int> { [3] = 1, [5] = 1 }, scene.Chest.Container.Contents);
            // Closing the screen clears TransferOther, so the chest is no longer referenced
            // afterwards.
            inventory.CloseTransferScreen();
            Assert.Null(inventory.TransferOther);
        }

        [Fact]
        public void InventoryScreenListsItemsAndStatsAndPutsOnApparel()
        {
            inventory.Inventory.AddItem(3, 2);
            // The selection starts at -1, so two downs land on index 1, the Helmet row, whose
            // description and stats are checked below.
            Press("Inventory");
            Press("InventoryDown");
            Press("InventoryDown");

            Assert.Equal((true, false, true), (inventory.InventoryScreenOpen, inventory.WorldHudWrapper.activeSelf, inventory.MenuWrapper.activeSelf));
            Assert.Equal(new[] { "Tunic x1", "Helmet x2" }, Rows(inventory.InventoryRowArea).Select(row => row.GetComponent<Text>().text));
            Assert.Equal(("A helmet.", "Apparrel", "3", "12", 1.0f), (inventory.DescriptionLabel.text, inventory.EffectsLabel.text, inventory.CurrentCarryWeightLabel.text, inventory.CurrentGoldLabel.text, inventory.HealthSlider.value));

            // Putting on the helmet turns wardrobe children 0 and 2 on and leaves 1 and 3 off.
            inventory.ActivateItem();
            var wardrobe = inventory.ApparrelManager.Wardrobe.transform;
            Assert.Equal(new[] { true, false, true, false }, Enumerable.Range(0, 4).Select(i => wardrobe.GetChild(i).gameObject.activeSelf));

            inventory.Inventory.AddItem(4, 1);
            inventory.NextIndex();
            inventory.ActivateItem();
            Assert.Equal(new[] { 4 }, inventory.ApparrelManager.CurrentlyActiveIDs);
            // Activating worn apparel again takes it off, emptying CurrentlyActiveIDs and hiding
            // its wardrobe child.
            inventory.ActivateItem();
            Assert.Empty(inventory.ApparrelManager.CurrentlyActiveIDs);
            Assert.False(wardrobe.GetChild(3).gameObject.activeSelf);
        }

        [Fact]
        public void SelectionStaysWithinTheHeldItems()
        {
            // PreviousIndex never moves the selection below -1.
            inventory.PreviousIndex();
            Assert.Equal(-1, inventory.SelectedItemIndex);
            inventory.Inventory.AddItem(5, 1);
            Press("Inventory");
            // With two held items the selection goes -1, 0, 1, stays at 1 on the third down, then
            // returns to 0 on the up, so it clamps rather than wraps.
            foreach (var button in new[] { "InventoryDown", "InventoryDown", "InventoryDown", "InventoryUp" })
            {
                Press(button);
            }
            Assert.Equal(0, inventory.SelectedItemIndex);
            // Only owned indexes 0 and 1 exist, so index 2 yields -1.
            Assert.Equal(-1, inventory.Inventory.GetIDByOwnedIndex(2));
        }

        [Fact]
        public void RemovingMoreThanHeldEmptiesTheEntry()
        {
            // Removing more than is held clears the entry, and removing an ID never held changes
            // nothing.
            inventory.Inventory.RemoveItem(2, 5);
            inventory.Inventory.RemoveItem(9, 1);
            Assert.Empty(inventory.Inventory.Contents);
        }

        [Fact]
        public void WornItemDroppedOrStoredIsTakenOffAndADroppedOneIsPickedUpAgain()
        {
            // From (1,0,1) the right click drops the worn item one unit along z at (1,0,2), taking
            // it out of both the inventory and the worn IDs.
            inventory.transform.position = new Vector3(1, 0, 1);
            inventory.NextIndex();
            inventory.ActivateItem();
            inventory.OnPointerClick(new PointerEventData { button = PointerEventData.InputButton.Right });

            Assert.Empty(inventory.Inventory.Contents);
            Assert.Empty(inventory.ApparrelManager.CurrentlyActiveIDs);
            var dropped = Object.FindObjectsOfType<Selectable>().Single(selectable => selectable.ItemID == 2);
            Assert.Equal(new Vector3(1, 0, 2), dropped.transform.position);
            // After one frame the child Selector picks the item up, and Unity's overloaded
            // equality then reports the destroyed object as null.
            RunFrames(1);
            inventory.GetComponentInChildren<Selector>().Activate();
            Assert.Equal(new Dictionary<int, int> { [2] = 1 }, inventory.Inventory.Contents);
            Assert.True(dropped == null);

            // Storing worn apparel through the transfer screen also takes it off.
            inventory.ActivateItem();
            inventory.OpenTransferMenu(scene.Chest.Container);
            Rows(inventory.InventoryRowArea)[0].Activate();
            inventory.RemoveItem();
            Assert.Empty(inventory.ApparrelManager.CurrentlyActiveIDs);
        }

        [Fact]
        public void ConsumableIsUsedUpAndMiscellaneousItemStays()
        {
            int uses = 0;
            var potion = inventory.GetItemByID(5).GetComponent<InventoryItem>();
            potion.Use.AddListener(() => uses++);
            inventory.Inventory.AddItem(5, 2);
            inventory.NextIndex();
            inventory.NextIndex();
            // A consumable fires Use and lowers its count from 2 to 1.
            inventory.ActivateItem();
            Assert.Equal((1, 1), (uses, inventory.Inventory.Contents[5]));
            // Retyped as Miscellaneous, the item still fires Use but keeps its count.
            potion.Type = ItemType.Miscellaneous;
            inventory.ActivateItem();
            Assert.Equal((2, 1), (uses, inventory.Inventory.Contents[5]));
        }
    }

    public class AppearanceTests : SceneTest
    {
        [Fact]
        public void BlendshapeWeightIsSetAndUnknownKeysAreSkipped()
        {
            var body = StartScene().Species.GetComponent<BlendshapeLoader>();
            var shapes = new Dictionary<string, float> { ["Unknown"] = 1.0f, ["Jaw"] = 1.0f, ["NoseSize"] = 0.4f };
            // Blendshape 0 reads 0 and blendshape 1 reads the 0.4 given for NoseSize, the Unknown
            // key causes no failure, and the dictionary is kept by reference, not copied.
            body.LoadBlendshapes(shapes);

            Assert.Equal((0.0f, 0.4f), (body.MeshRenderer.GetBlendShapeWeight(0), body.MeshRenderer.GetBlendShapeWeight(1)));
            Assert.Same(shapes, body.Blendshapes);
        }
    }
}
