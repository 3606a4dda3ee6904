using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    public class ItemsAndStorageTests
    {
        // Screen points of the slots (Inventory Canvas): hotbar slot i, shipping bin / fridge / storage shed slot i.
        static string Hotbar(int i) => "mouse " + (660 + 60 * i) + " 60";
        /// <summary>
        /// Bin(0) is 30 940, Fridge(1) is 760 940 and Shed(9) is 1800 940, so all three storage
        /// rows share y 940.
        /// </summary>
        static string Bin(int i) => "mouse " + (30 + 60 * i) + " 940";
        static string Fridge(int i) => "mouse " + (700 + 60 * i) + " 940";
        static string Shed(int i) => "mouse " + (1260 + 60 * i) + " 940";

        /// <summary>The cheat console's item command: the items land in the inventory.</summary>
        static string[] Item(string what) => Cheat("item " + what);
        /// <summary>From the farm's spawn: logs and stones given, a few steps east, each added to the broken bin by clicking with it in hand (hotbar slots 2 and 3).</summary>
        static readonly string[] RepairBin = Item("log 10").Concat(Item("stone 10")).Concat(Walk("D", 0.5))
            .Concat(new[] { "tap Alpha2", "mouse Zones/Farm Zone/Shipping Bin/Broken Shipping Bin/Sprite", "wait 0.2", "click", "wait 0.5", "tap Alpha3", "wait 0.2", "click", "wait 1" }).ToArray();
        static readonly string[] EnterHome = { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4" };

        /// <summary>
        /// Every part runs in one script after a quiet new game. The inventory is looked up only
        /// once the whole script has run, so it shows the final state.
        /// </summary>
        static (Inventory inv, string output) Play(params IEnumerable<string>[] parts)
        {
            var run = Run.Script(QuietNewGame.Concat(parts.SelectMany(p => p)).ToArray());
            return (UnityEngine.Object.FindObjectOfType<Inventory>(), run.Output);
        }

        /// <summary>
        /// Looked up on each read, so an action run mid-script sees the inventory as it is at that
        /// moment.
        /// </summary>
        static Inventory Inv => UnityEngine.Object.FindObjectOfType<Inventory>();

        /// <summary>Lines with a look at the game's state between them.</summary>
        static (Inventory inv, string output) PlayWithSteps(params object[] steps)
        {
            var output = Run.Steps(steps).Output;
            return (Inv, output);
        }

        /// <summary>
        /// One entry per slot in child order, with "" for an empty slot so that indexes stay slot
        /// positions; a filled slot gives e.g. "Potato x20".
        /// </summary>
        static string[] Items(GameObject slots) => Enumerable.Range(0, slots.transform.childCount)
            .Select(i => slots.transform.GetChild(i).GetComponentInChildren<ItemData>())
            .Select(d => d == null ? "" : d.itemName + " x" + d.stackAmt).ToArray();

        [Fact]
        public void StacksStopAtNinetyNineAndUnknownItemsAreNotAdded()
        {
            // 120 potatoes fill one stack to 99 and start a second with 21; the unknown "moon
            // pebble" adds nothing.
            var (inv, _) = Play(Item("potato 120"), Item("moon pebble"));
            Assert.Equal(new[] { "Pickaxe x1", "Potato x99", "Potato x21" }, Items(inv.referenceTo_InventorySlots).Where(s => s != ""));
        }

        [Fact]
        public void ATrashedItemIsGone()
        {
            // Hotbar(1) holds the potatoes, since the Pickaxe is in slot 0. Picked up and dropped
            // on the trash, they leave nothing held.
            var (inv, _) = Play(Item("potato 5"), new[] { "tap I", "wait 0.5", Hotbar(1), "click", "wait 0.3", "mouse Inventory Canvas/Trash", "click", "wait 0.3" });
            Assert.False(inv.itemIsPickedUp);
            Assert.Equal(new[] { "Pickaxe x1" }, Items(inv.referenceTo_InventorySlots).Where(s => s != ""));
        }

        [Fact]
        public void TheBinOpensWhenWalkedUpToOnlyAfterItsRepair()
        {
            // Walked up to before its repair the bin's button stays hidden; repaired with logs and stones, walked up to again, it opens.
            bool shownBeforeRepair = true;
            // The state is read after walking 0.8 east. Walking 0.8 west then brings the player
            // back to the spawn, where RepairBin starts.
            var (inv, _) = PlayWithSteps(QuietNewGame.Concat(Walk("D", 0.8)).Cast<object>()
                .Append((Action)(() => shownBeforeRepair = Inv.InRangeOfShippingBinGUIRef.activeSelf))
                .Concat(Walk("A", 0.8)).Concat(RepairBin).Concat(Walk("D", 0.3)).Concat(new[] { "mouse Inventory Canvas/Open Shipping Bin", "click", "frames 2" }).ToArray());
            Assert.False(shownBeforeRepair);
            Assert.True(inv.ShippingBinRepaired);
            Assert.True(inv.ShippingBinInventoryRef.activeSelf);
            // The repair takes all ten logs and all ten stones, so none is left in the inventory
            // slots.
            Assert.DoesNotContain(Items(inv.referenceTo_InventorySlots), s => s.StartsWith("Log") || s.StartsWith("Stone"));
        }

        [Fact]
        public void TheStorageShedKeepsWhatIsPutInIt()
        {
            // Walking west brings up the shed's open button. The potatoes of Hotbar(1) go to
            // Shed(9), the tenth slot, past the nine stocked ones.
            var (inv, _) = Play(Item("potato 20"), Walk("A", 0.8),
                new[] { "mouse Inventory Canvas/Open Storage Bin", "click", "frames 2", Hotbar(1), "click", Shed(9), "click", "frames 2" });
            Assert.True(inv.StorageBinInventoryRef.activeSelf);
            // New Game stocks the shed's first nine slots (Dog Food x25 first).
            var shed = Items(inv.StorageBin_InventorySlotsRef);
            Assert.Equal(new[] { "Dog Food x25", "Potato x20" }, new[] { shed[0], shed[9] });
            Assert.Equal("", Items(inv.referenceTo_InventorySlots)[1]);
        }

        [Fact]
        public void TheFridgeInTheHomeTakesFoodAndRefusesAPickaxe()
        {
            // The Pickaxe from Hotbar(0) is offered to Fridge(1), refused, and clicked back into
            // Hotbar(0). Then the turnips of Hotbar(1) go to Fridge(1).
            var (inv, _) = Play(Item("turnip 4"), EnterHome, Walk("A", 0.5),
                new[] { "mouse Inventory Canvas/Open Fridge", "click", "frames 2",
                Hotbar(0), "click", Fridge(1), "click", "frames 2", Hotbar(0), "click", "frames 2",
                Hotbar(1), "click", Fridge(1), "click", "frames 2" });
            Assert.True(inv.FridgeInventoryRef.activeSelf);
            // New Game puts a soda in the fridge's first slot.
            Assert.Equal(new[] { "Turnip x4" }, Items(inv.Fridge_InventorySlotsRef).Skip(1).Where(s => s != ""));
            Assert.EndsWith("Soda x1", Items(inv.Fridge_InventorySlotsRef)[0]);
            // The home's first visit brings its card pack.
            Assert.Equal(new[] { "Pickaxe x1", "Card Pack x1" }, Items(inv.referenceTo_InventorySlots).Where(s => s != ""));
            // Nothing stays held, so the refused Pickaxe went back to its slot.
            Assert.False(inv.itemIsPickedUp);
        }

        /// <summary>
        /// From the spawn (world generation seeded), pickaxe hits on the rocks south of it: the small rock beside the player,
        /// then from 1.2 steps north of each (where it shows at 953 384) the large rock, a medium, a small and a small tall one,
        /// and back north. A level takes 17 hits that land; the rocks hold enough for them whatever each hit's random damage.
        /// </summary>
        internal static readonly string[] MineToLevelOne = new[] { "mouse Zones/Farm Zone/Small Rock/Rock", "click", "wait 0.6", "click", "wait 0.6" }
            .Concat(Walk("S", 2.2)).Concat(Hits(12)).Concat(Walk("A", 1.083)).Concat(Walk("W", 0.51)).Concat(Hits(8)).Concat(Walk("D", 0.5)).Concat(Hits(6))
            .Concat(Walk("S", 0.66)).Concat(Hits(6)).Concat(Walk("W", 0.66)).ToArray();
        /// <summary>
        /// Each hit clicks the fixed screen point where the rock shows, 0.6 seconds apart.
        /// </summary>
        static IEnumerable<string> Hits(int n) => Enumerable.Repeat(new[] { "mouse 953 384", "click", "wait 0.6" }, n).SelectMany(l => l);
        const string Crafting = "Inventory Canvas/Crafting Menu/";
        /// <summary>
        /// The screen is logged while the recipe is still selected, so the output holds its
        /// material counts (e.g. "Stone 14/15").
        /// </summary>
        internal static readonly string[] CraftFurnace = { "mouse Zones/Farm Zone/Crafting Station/Sprite", "wait 0.2", "click", "wait 0.5",
            "mouse " + Crafting + "Mining Tab", "click", "mouse " + Crafting + "Mining Recipes/Furnace Blueprint", "click", "wait 0.2",
            "mouse " + Crafting + "Selected Recipe/Craft", "click", "wait 2", "screen", "mouse " + Crafting + "Close", "click", "wait 0.5" };

        /// <summary>
        /// Summed over the inventory, the shed and the fridge; the shipping bin is not counted.
        /// </summary>
        static int Count(Inventory inv, string item) => new[] { inv.referenceTo_InventorySlots, inv.StorageBin_InventorySlotsRef, inv.Fridge_InventorySlotsRef }
            .SelectMany(s => s.GetComponentsInChildren<ItemData>()).Where(d => d.itemName == item).Sum(d => d.stackAmt);

        [Fact]
        public void MiningUnlocksTheFurnaceWhichTheCraftingStationMakesFromStoneAndCoalAndRefusesWithoutEnough()
        {
            // Seeded before the new game so that rock placement and each hit's damage repeat from
            // run to run.
            UnityEngine.Random.InitState(2);
            // The first craft has only 14 stones. One more stone makes the 15 that the second
            // craft needs.
            var (inv, output) = Play(MineToLevelOne, Walk("W", 0.6), Item("stone 14"), Item("coal 3"), CraftFurnace, Item("stone 1"), CraftFurnace);
            Assert.Equal(1, inv.miningSkillLevel);
            // The first craft, one stone short, is refused (the selected recipe shows 14/15); the second takes 15 stones and 3 coal.
            Assert.Contains("Material 1 Count: Stone 14/15", output);
            Assert.Equal((0, 2), (Count(inv, "Stone"), Count(inv, "Coal")));
            // One blueprint the level brings, one crafted.
            Assert.Equal(2, Items(inv.referenceTo_InventorySlots).Count(s => s == "Furnace Blueprint x1"));
            Assert.True(inv.Furnace_CraftingMenu_Unlocked);
        }

        const string Cook = "Cooking Canvas/Cooking/";

        [Fact]
        public void TheKitchenStoveCooksASpringSaladAndRefusesHeatWithoutAPot()
        {
            // Heat without a pot is refused (else the second press would turn it off and nothing would cook); the pot
            // put in its slot, water let in, four ingredients dropped in, heat on until they cook, the drain gives the dish.
            var (inv, _) = Play(Item("cooking pot"), Item("lettuce"), Item("tomato"), Item("beet"), Item("apple"), EnterHome,
                new[] { "mouse Zones/Player Home Zone/Kitchen Stove/Sprite", "wait 0.5", "click", "wait 1", "mouse " + Cook + "Heat", "click", "wait 0.5",
                    Hotbar(1), "click", "mouse Cooking Canvas/Cooking Pot Slot/Slot", "click", "wait 0.5", "mouse " + Cook + "Water Tap", "click", "wait 3", "click", "wait 0.5" },
                new[] { 2, 3, 4, 5 }.SelectMany(i => new[] { Hotbar(i), "click", "wait 0.3", "mouse " + Cook + "Drop Zone", "click", "wait 0.3" }),
                new[] { "mouse " + Cook + "Heat", "click", "wait 30", "mouse " + Cook + "Drain", "click", "wait 1", "mouse " + Cook + "Recipe Book", "click", "wait 0.5" });
            Assert.Equal(new[] { "Pickaxe x1", "Spring Salad x1", "Card Pack x1" }, Items(inv.referenceTo_InventorySlots).Where(s => s != ""));
            Assert.True(inv.referenceToRecipeListInfo.GetComponentsInChildren<RecipeInfo>().Single(r => r.recipeName == "Spring Salad").unlocked);
            Assert.Equal("Cooking Pot", inv.CookingPotNameInSlot);
            // The recipe book shows it unlocked, the others not.
            var entries = inv.RecipeBook_TabsRef.GetComponentsInChildren<RecipeBookHover>();
            Assert.Equal(new[] { "Spring Salad" }, entries.Where(e => e.unlocked).Select(e => e.GetComponent<ItemData>().itemName));
            Assert.Equal(inv.referenceToRecipeListInfo.transform.childCount, entries.Length);
        }

        [Fact]
        public void ItemsDroppedFromTheBackpackArePickedUpAndGivenAfterItClosesWithItemsInIt()
        {
            // The turnips (hotbar slot 3) put in the backpack's first slot, the potatoes (slot 2) dropped on the ground south of
            // the player; the backpack closed, a few steps south over them; then the cheat console's items, among them an
            // ingredient, pet produce and a gift that the game's code names.
            var run = Run.Script(Run.QuietNewGame.Concat(Run.Cheat("item potato 5")).Concat(Run.Cheat("item turnip 3"))
                .Concat(new[] { "tap I", "wait 0.5", "mouse 780 60", "click", "wait 0.3", "mouse Inventory Canvas/Inventory Slots/Inventory Slot(Clone)[0]", "click", "wait 0.3",
                    "mouse 720 60", "click", "wait 0.3", "mouse Inventory Canvas/Inventory/Backpack/Drop Item On Ground", "click", "wait 0.5", "tap Escape", "wait 0.5" })
                .Concat(Run.Walk("S", 0.4)).Append("wait 1").Concat(Run.Cheat("item stone 5"))
                .Concat(Run.Cheat("item sugar 2")).Concat(Run.Cheat("item small egg 1")).Concat(Run.Cheat("item engagement ring 1")).Append("screen").ToArray());
            Assert.False(Inv.inventoryOpen);
            // Turnip comes last because it sits in child 11, the backpack's first slot. The
            // picked-up potatoes and the console's items take the free slots before it.
            Assert.Equal(new[] { "Pickaxe x1", "Potato x5", "Stone x5", "Sugar x2", "Small Egg x1", "Engagement Ring x1", "Turnip x3" }, Items(Inv.referenceTo_InventorySlots).Where(s => s != ""));
            Assert.DoesNotContain("does not exist", run.Output);
            Assert.Equal("Turnip", Inv.referenceTo_InventorySlots.transform.GetChild(11).GetComponentInChildren<ItemData>().itemName);
            // Walking over the dropped potatoes leaves no Potato pickup in the scene.
            Assert.Empty(Inv.referenceToSceneData.GetComponentsInChildren<suctionPickup>().Where(p => p.GetComponent<ItemData>().itemName == "Potato"));
            Assert.DoesNotContain("Exception", run.Output);
            Assert.DoesNotContain("Error", run.Output);
        }

        [Fact]
        public void ClosedStorageTakesNoClickAndAClickOnTheShedOpensIt()
        {
            // With nothing open, clicks where the shed's, the shipping bin's and the fridge's first slots show while open;
            // then a few steps west, a click on the storage shed.
            bool picked = true;
            string[] closed = null;
            // The clicks happen with nothing open. The action records the held state and each
            // storage's first slot before the walk west.
            var (inv, output) = PlayWithSteps(QuietNewGame.Concat(new[] { Shed(0), "click", "wait 0.3", Bin(0), "click", "wait 0.3", Fridge(0), "click", "wait 0.3" }).Cast<object>()
                .Append((Action)(() => (picked, closed) = (Inv.itemIsPickedUp, new[] { Items(Inv.StorageBin_InventorySlotsRef)[0], Items(Inv.ShippingBin_InventorySlotsRef)[0], Items(Inv.Fridge_InventorySlotsRef)[0] })))
                .Concat(Walk("A", 0.8)).Concat(new[] { "mouse Zones/Farm Zone/Storage Shed/Sprite", "wait 0.5", "click", "wait 0.5" }).ToArray());
            Assert.False(picked);
            // The shed's Dog Food and the bin's empty first slot are as New Game left them.
            Assert.Equal(new[] { "Dog Food x25", "" }, closed.Take(2));
            Assert.EndsWith("Soda x1", closed[2]);
            Assert.True(inv.StorageBinInventoryRef.activeSelf);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
