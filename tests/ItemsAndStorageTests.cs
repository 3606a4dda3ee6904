using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ItemsAndStorageTests
    {
        const string Creation = "Title Canvas/Character Creation/";
        // Screen points of the slots (Inventory Canvas): hotbar slot i, shipping bin / fridge / storage shed slot i.
        static string Hotbar(int i) => "mouse " + (660 + 60 * i) + " 60";
        static string Bin(int i) => "mouse " + (30 + 60 * i) + " 940";
        static string Fridge(int i) => "mouse " + (700 + 60 * i) + " 940";
        static string Shed(int i) => "mouse " + (1260 + 60 * i) + " 940";

        /// <summary>
        /// Runs the start as Run.Script does (title, character creation, New Game, then the given lines), with steps
        /// between the lines where the farm is not reachable yet: a step does what the farm's object would (a pickup
        /// hands its item to the inventory, a bin's trigger shows its open button).
        /// </summary>
        static (Inventory inv, string output) Play(params object[] steps)
        {
            var start = new object[] { "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
                "mouse " + Creation + "Player Name", "click", "type Ada", "mouse " + Creation + "Farm Name", "click", "type Dale",
                "mouse " + Creation + "New Game", "click", "wait 6" };
            var output = new StringWriter();
            var folder = Path.Combine(Path.GetTempPath(), "cornucopia-tests", Guid.NewGuid().ToString("N"));
            new Host.Game(folder, output).Run(new Steps(start.Concat(steps)));
            return (UnityEngine.Object.FindObjectOfType<Inventory>(), output.ToString());
        }

        sealed class Steps : TextReader
        {
            readonly Queue<object> queue;
            public Steps(IEnumerable<object> steps) { queue = new Queue<object>(steps); }
            public override string ReadLine()
            {
                while (queue.Count > 0 && queue.Peek() is Action step) { queue.Dequeue(); step(); }
                return queue.Count > 0 ? (string)queue.Dequeue() : null;
            }
        }

        static Inventory Inv => UnityEngine.Object.FindObjectOfType<Inventory>();
        /// <summary>What a picked-up item does on reaching the player (suctionPickup).</summary>
        static Action Pickup(string item, int amount) => () => Inv.AddItemToInventory(item, amount, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
        /// <summary>What a bin's, shed's or fridge's trigger does when the player walks up to it (ShippingBinDetection).</summary>
        static Action StandBy(Func<Inventory, GameObject> button) => () => button(Inv).SetActive(true);

        static string[] Items(GameObject slots) => Enumerable.Range(0, slots.transform.childCount)
            .Select(i => slots.transform.GetChild(i).GetComponentInChildren<ItemData>())
            .Select(d => d == null ? "" : d.itemName + " x" + d.stackAmt).ToArray();

        [Fact]
        public void StacksStopAtNinetyNineAndUnknownItemsAreNotAdded()
        {
            var (inv, _) = Play(Pickup("Potato", 120), Pickup("Moon Pebble", 1));
            var slots = Items(inv.referenceTo_InventorySlots);
            Assert.Equal(new[] { "Pickaxe x1", "Potato x99", "Potato x21" }, slots.Where(s => s != ""));
        }

        [Fact]
        public void ShippedItemsShowTheirTotalAndArePaidAtTheEndOfTheDay()
        {
            int money = 0;
            var (inv, output) = Play(Pickup("Turnip", 8), Pickup("Potato", 20), StandBy(i => i.InRangeOfShippingBinGUIRef),
                "mouse Inventory Canvas/Open Shipping Bin", "click", "frames 2",
                Hotbar(1), "click", Bin(0), "click", Hotbar(2), "click", Bin(1), "click", "frames 2", "screen",
                (Action)(() => { money = Inv.playerReference.GetComponent<playerStats>().money; Inv.SellTheShippingBinContents(true, true); }), "frames 2");
            Assert.True(inv.ShippingBinInventoryRef.activeSelf);
            var total = inv.totalShippingBinValue;
            Assert.True(total > 0);
            Assert.Contains("Inventory Canvas/Shipping Bin Inventory/Total Value: " + total, output);
            Assert.Equal(money + total, inv.playerReference.GetComponent<playerStats>().money);
            Assert.All(Items(inv.ShippingBin_InventorySlotsRef), s => Assert.Equal("", s));
            Assert.Equal(new[] { "Pickaxe x1" }, Items(inv.referenceTo_InventorySlots).Where(s => s != ""));
        }

        [Fact]
        public void TheStorageShedKeepsWhatIsPutInIt()
        {
            var (inv, _) = Play(Pickup("Potato", 20), StandBy(i => i.InRangeOfStorageBinGUIRef),
                "mouse Inventory Canvas/Open Storage Bin", "click", "frames 2", Hotbar(1), "click", Shed(9), "click", "frames 2");
            Assert.True(inv.StorageBinInventoryRef.activeSelf);
            // New Game stocks the shed's first nine slots (Dog Food x25 first).
            var shed = Items(inv.StorageBin_InventorySlotsRef);
            Assert.Equal(new[] { "Dog Food x25", "Potato x20" }, new[] { shed[0], shed[9] });
            Assert.Equal("", Items(inv.referenceTo_InventorySlots)[1]);
        }

        [Fact]
        public void TheUpgradedShedShowsSixTabsAndKeepsItemsInTheOneOpen()
        {
            var (inv, _) = Play(Pickup("Potato", 20), (Action)(() => Inv.PlayerStorageShedTierLevel = 2), StandBy(i => i.InRangeOfStorageBinGUIRef),
                "mouse Inventory Canvas/Open Storage Bin", "click", "frames 2", "mouse Inventory Canvas/Storage Bin Inventory/Tab Buttons/Tab 2", "click", "frames 2",
                Hotbar(1), "click", Shed(0), "click", "frames 2");
            Assert.True(inv.StorageBin_TabButtonsRef.activeSelf);
            Assert.False(inv.StorageBin_InventorySlotsRef.activeSelf);
            Assert.Equal("Potato x20", Items(inv.StorageBin_InventorySlotsRef_Tab2)[0]);
            Assert.DoesNotContain("Potato x20", Items(inv.StorageBin_InventorySlotsRef));
        }

        [Fact]
        public void WhatAFullInventoryCannotHoldGoesToTheStorageShed()
        {
            // The backpack's slots are shown while the inventory is open (the player's inventory key).
            var (inv, _) = Play((Action)(() => Inv.CallKeyBinding_OpenInventory()), "frames 2",
                (Action)(() => Pickup("Potato", (Inv.referenceTo_InventorySlots.transform.childCount - 1) * 99 + 5)()));
            Assert.All(Items(inv.referenceTo_InventorySlots).Skip(1), s => Assert.Equal("Potato x99", s));
            Assert.Equal(new[] { "Potato x5" }, Items(inv.StorageBin_InventorySlotsRef).Where(s => s.StartsWith("Potato")));
        }

        [Fact]
        public void TheFridgeTakesFoodAndRefusesAPickaxe()
        {
            var (inv, _) = Play(Pickup("Turnip", 4), StandBy(i => i.InRangeOfFridgeGUIRef),
                "mouse Inventory Canvas/Open Fridge", "click", "frames 2",
                Hotbar(0), "click", Fridge(1), "click", "frames 2", Hotbar(0), "click", "frames 2",
                Hotbar(1), "click", Fridge(1), "click", "frames 2");
            Assert.True(inv.FridgeInventoryRef.activeSelf);
            // New Game puts a soda in the fridge's first slot.
            Assert.Equal(new[] { "Turnip x4" }, Items(inv.Fridge_InventorySlotsRef).Skip(1).Where(s => s != ""));
            Assert.EndsWith("Soda x1", Items(inv.Fridge_InventorySlotsRef)[0]);
            Assert.Equal(new[] { "Pickaxe x1" }, Items(inv.referenceTo_InventorySlots).Where(s => s != ""));
            Assert.False(inv.itemIsPickedUp);
        }

        [Fact]
        public void CraftingCountsMaterialsInTheStorageShedButRefusesWithoutEnough()
        {
            var (inv, _) = Play(Pickup("Wild Root Seeds", 2),
                (Action)(() => { Inv.AddingItemToInventoryVariation = 3; Inv.AddItemToInventory("Wild Root Seeds", 1); }),
                (Action)(() => Inv.RootedSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite()),
                (Action)(() => Inv.openCloseCraftingMenu(false)),
                "mouse Inventory Canvas/Crafting Menu/Tilling Tab", "click",
                "mouse Inventory Canvas/Crafting Menu/Tilling Recipes/Rooted Seeds", "click",
                "mouse Inventory Canvas/Crafting Menu/Selected Recipe/Craft", "click", "wait 2",
                "mouse Inventory Canvas/Crafting Menu/Selected Recipe/Craft", "click", "wait 2");
            Assert.Equal(new[] { "Pickaxe x1", "Rooted Seeds x1" }, Items(inv.referenceTo_InventorySlots).Where(s => s != ""));
            Assert.DoesNotContain(Items(inv.StorageBin_InventorySlotsRef), s => s.StartsWith("Wild Root Seeds"));
        }
    }
}
