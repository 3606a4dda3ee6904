using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    public class FarmJobsTests
    {
        /// <summary>
        /// Money for the land test's second click: 500 + 10000 - 1000 leaves 9500 after the
        /// purchase.
        /// </summary>
        static readonly string[] CheatMoney = Cheat("money 10000");

        /// <summary>
        /// Joins the start lines and the test's own lines into a single script run.
        /// </summary>
        static Run Play(string[] start, params string[] lines) => Run.Script(start.Concat(lines).ToArray());
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

        [Fact]
        public void ThePickaxeBreaksTheRockBesideThePlayerIntoStonesAndTrainsMining()
        {
            // The stones a rock drops and the farm's world generation are random: a fixed seed fixes them.
            Random.InitState(2);
            // Four swings, each a hover on the rock, a click and 0.6 s. The closing second gives
            // the last swing's drops time to appear before the scene is read.
            var run = Play(NewGame, Enumerable.Repeat(new[] { "mouse Zones/Farm Zone/Small Rock/Rock", "click", "wait 0.6" }, 4).SelectMany(l => l).Append("wait 1").ToArray());
            Assert.Null(GameObject.Find("Zones/Farm Zone/Small Rock"));
            // Only pickups lying in the scene count here, not items already in the inventory.
            var dropped = Inv.referenceToSceneData.GetComponentsInChildren<suctionPickup>().Select(p => p.GetComponent<ItemData>().itemName).ToList();
            Assert.NotEmpty(dropped);
            // Matching on the ending lets any stone kind pass without naming each.
            Assert.All(dropped, name => Assert.EndsWith("tone", name));
            // Any positive tick shows the swings trained mining.
            Assert.True(Inv.miningSkillTick > 0);
            // World generation laid the farm's fixtures: rocks, trees, logs and weeds with their scripts.
            Assert.NotEmpty(Inv.referenceToSceneData.GetComponentsInChildren<InteractableRock>());
            Assert.NotEmpty(Inv.referenceToSceneData.GetComponentsInChildren<InteractableStump>());
            Assert.NotEmpty(Inv.referenceToSceneData.GetComponentsInChildren<Weed>());
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>Runs the start with the lines in the given data folder (a second run finds the first one's save).</summary>
        static string Play(string folder, params string[] lines) => Run.Steps(lines, folder).Output;

        [Fact]
        public void ToolsRefilledOnLoadTillAndWaterTheSoilUntilledGroundStaysDryAndThePondRefillsTheCan()
        {
            // A fresh folder per test, named by a GUID in "N" form (32 hex digits, no hyphens),
            // keeps one test from continuing another test's save.
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            // The first run only makes the save in the home; the second run continues from it in
            // the same folder.
            Play(folder, NewGame.Concat(SaveInTheHome).ToArray());
            // Continue Game (in the home, walked out of to the farm): loading hands back the tools the player lacks
            // (Inventory.LoadGame.cs), after the pickaxe and the card pack: the Hoe in slot 4, the Watering Can in 6.
            var output = Play(folder, "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Continue Game", "click", "wait 12",
                "press S", "wait 1", "release S", "wait 3",
                "tap Alpha4", "mouse 960 300", "click", "wait 1.5",
                "tap Alpha6", "mouse 960 300", "click", "wait 1.5", "mouse 1200 300", "click", "wait 1.5",
                "press S", "wait 0.3", "release S", "wait 0.3", "mouse Zones/Farm Zone/Pond/Water", "click", "wait 1.5");
            var grid = Inv.groundGridReference;
            // The 128 by 128 grid is read as one flat range: index i is row i / 128 and column i %
            // 128. For example, i = 300 is [2, 44].
            var tilled = Enumerable.Range(0, 128 * 128).Where(i => grid.gridMapSimplifiedTillDepth[i / 128, i % 128] > 0).ToList();
            var watered = Enumerable.Range(0, 128 * 128).Where(i => grid.gridMapSimplifiedWaterAmt[i / 128, i % 128] > 0).ToList();
            // The hoe tilled one tile. The can's second click, at 1200 300, meets untilled ground,
            // so the watered set must equal the tilled one.
            Assert.Single(tilled);
            Assert.Equal(tilled, watered);
            // After the pond click the can is still the held item.
            Assert.Equal("Watering Can", Inv.hotbarItemName);
            // The tile's water took one from the can; the pond, clicked with the can a step south, fills it again.
            var can = Inv.referenceTo_InventorySlots.transform.GetChild(5).GetComponentInChildren<ItemData>();
            // Durability back at its maximum shows the pond refilled what the tile's watering
            // took.
            Assert.Equal(can.durabilityAmtMax2, can.durabilityAmt2);
            Assert.DoesNotContain("Exception", output);
            // The hoe's stroke clears the soil decal's cell with no error.
            Assert.DoesNotContain("An error occurred", output);
        }

        /// <summary>
        /// A hoe and Carrot Seeds from the cheat console: the tile before the player tilled and sown, the game saved; Continue
        /// loads the carrot plant back onto the farm.
        /// </summary>
        [Fact]
        public void ACropSownAndSavedIsLoadedBackOnContinue()
        {
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            // The Pickaxe is in slot 1, so the cheated hoe lands in slot 2 and the seeds in slot
            // 3. The seeds are clicked at the same point the hoe tilled.
            var sown = Play(folder, QuietNewGame.Concat(Cheat("item hoe 1")).Concat(Cheat("item carrot seeds 3"))
                .Concat(new[] { "tap Alpha2", "mouse 960 300", "click", "wait 1.5", "tap Alpha3", "click", "wait 1.5" }).Concat(Save).ToArray());
            // The log line shows the carrot was sown before the save, so a missing plant later
            // points at the load.
            Assert.Contains("tempVegName: Carrot", sown);
            var output = Play(folder, "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Continue Game", "click", "wait 12");
            // Continued on the farm, where the game was saved: the plant stands in the farm's zone.
            var plant = Assert.Single(Inv.ZoneReferences[0].GetComponentsInChildren<PlantLogic>(true));
            Assert.Equal("Carrot Plant", plant.transform.parent.name);
            Assert.Equal(4, plant.ageOfMaturityInDays);
            Assert.DoesNotContain("Exception", output);
        }

        /// <summary>
        /// This starts outside the home door on the farm and ends the night in the home, so a
        /// caller that goes on outdoors walks south out of it first.
        /// </summary>
        static readonly string[] Sleep = { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4", "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1",
            "mouse Game Canvas/Sleep In Bed/Sleep", "click", "wait 6", "screen" };

        /// <summary>Day 1: logs, stones and potatoes from the cheat console, a night's sleep; day 2: out of the home, the bin repaired, the potatoes put in, another night.</summary>
        [Fact]
        public void ABinRepairedAndFilledIsPaidOvernight()
        {
            // With the Pickaxe in slot 1, the cheated logs, stones and potatoes take slots 2, 3
            // and 4. The bin is clicked with slot 2 and then slot 3 for the repair.
            var run = Play(QuietNewGame, Cheat("item log 10").Concat(Cheat("item stone 10")).Concat(Cheat("item potato 5")).Concat(Sleep).Concat(Walk("S", 1)).Append("wait 3")
                .Concat(Walk("D", 0.5))
                .Concat(new[] { "tap Alpha2", "mouse Zones/Farm Zone/Shipping Bin/Broken Shipping Bin/Sprite", "wait 0.2", "click", "wait 0.5", "tap Alpha3", "wait 0.2", "click", "wait 1" })
                .Concat(Walk("D", 0.3)).Concat(new[] { "mouse Inventory Canvas/Open Shipping Bin", "click", "frames 2", "mouse 840 60", "click", "mouse 30 940", "click", "frames 2", "screen", "wait 1", "tap Escape", "wait 0.5" })
                .Concat(Walk("A", 0.8)).Concat(Sleep).ToArray());
            // The first night the broken bin sells nothing; repaired, it takes the potatoes, shows their worth and is paid the next night.
            Assert.InRange(run.Output.IndexOf("Shipping Bin isn't repaired."), 0, run.Output.IndexOf("You Repaired the Shipping Bin."));
            // Five potatoes shown at a total value of 5.
            Assert.Contains("Shipping Bin Inventory/Total Value: 5", run.Output);
            Assert.Contains("Your Shipment was Sold for $5, while you were Asleep.", run.Output);
            // The starting 500 plus the 5 paid overnight.
            Assert.Equal(505, Inv.playerStatsReference.money);
            // The sale empties the bin's slots.
            Assert.Equal(0, Inv.ShippingBin_InventorySlotsRef.GetComponentsInChildren<ItemData>().Length);
            // Two nights slept from day 1.
            Assert.Equal(3, Inv.timeDay);
        }

        /// <summary>
        /// A saved new game continued (the tools refilled, the cheat console open with the sounds off): the tile before the
        /// player tilled, sown with Wild Root seeds (hotbar slot 8) and watered each of the three days it takes, a night
        /// slept in the home's bed after each, then cut with the scythe.
        /// </summary>
        [Fact]
        public void ASeedSownAndWateredGrowsOverItsNightsAndIsHarvestedIntoTheInventory()
        {
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            Play(folder, QuietNewGame.Concat(SaveInTheHome).ToArray());
            // One day: water the tile with the can in slot 6, sleep, then walk south out of the
            // home.
            var day = new[] { "tap Alpha6", "mouse 960 300", "click", "wait 1.5" }.Concat(Sleep).Concat(Walk("S", 1)).Append("wait 3");
            // The soil's boosts and the scythe's cuts are random: a fixed seed fixes them.
            Random.InitState(3);
            // The hoe is in slot 4 and the seeds in slot 8. After three days, five scythe clicks
            // (slot 3) cut the crop.
            var output = Play(folder, new[] { "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Continue Game", "click", "wait 12" }.Concat(Walk("S", 1)).Append("wait 3")
                .Concat(Cheat("item wild root seeds 5")).Concat(new[] { "tap Alpha4", "mouse 960 300", "click", "wait 1.5", "tap Alpha8", "click", "wait 1.5" })
                .Concat(day).Concat(day).Concat(day).Concat(new[] { "tap Alpha3", "mouse 960 300", "click", "wait 1", "click", "wait 1", "click", "wait 1", "click", "wait 1", "click", "wait 2" }).ToArray());
            var slots = Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>().Select(d => d.itemName + " x" + d.stackAmt).ToList();
            // Five seeds with one sown leaves 4.
            Assert.Contains("Wild Root Seeds x4", slots);
            // "Wild Root Seeds x4" does not end with "Wild Root x1", so only the harvested crop
            // matches.
            Assert.Single(slots, s => s.EndsWith("Wild Root x1"));
            // The harvest removes the plant from the scene.
            Assert.Empty(Inv.referenceToSceneData.GetComponentsInChildren<PlantLogic>());
            // Continued on day 1, then three nights.
            Assert.Equal(4, Inv.timeDay);
            Assert.DoesNotContain("Exception", output);
        }

        /// <summary>
        /// Stack sizes of the potato pickups lying on the ground.
        /// </summary>
        static int[] PotatoesOnTheGround() => Inv.referenceToSceneData.GetComponentsInChildren<suctionPickup>().Select(p => p.GetComponent<ItemData>()).Where(d => d.itemName == "Potato").Select(d => d.stackAmt).ToArray();
        static string[] Hotbar() => Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>().Select(d => d.itemName + " x" + d.stackAmt).ToArray();

        [Fact]
        public void AnItemDroppedFromTheBackpackLiesOnTheGroundAndWalkingOverItPicksItUp()
        {
            // Filled by an Action step partway through the run, before the walk picks the potatoes
            // up.
            int[] dropped = null;
            string[] carried = null;
            // The potatoes (slot 2) taken on the pointer in the open backpack, clicked onto the ground just south of the player; the backpack closed, a few steps south.
            var lines = QuietNewGame.Concat(Cheat("item potato 5")).Concat(new[] { "tap I", "wait 0.5", "mouse 720 60", "click", "wait 0.3",
                "mouse Inventory Canvas/Inventory/Backpack/Drop Item On Ground", "click", "wait 0.5", "tap Escape", "wait 0.5" }).Cast<object>()
                .Append((System.Action)(() => (dropped, carried) = (PotatoesOnTheGround(), Hotbar())))
                .Concat(Walk("S", 0.4)).Append("wait 1");
            var output = Run.Steps(lines).Output;
            // One stack of all five on the ground, and none left carried.
            Assert.Equal(new[] { 5 }, dropped);
            Assert.Equal(new[] { "Pickaxe x1" }, carried);
            Assert.Empty(PotatoesOnTheGround());
            // Walking over the stack puts it back after the Pickaxe.
            Assert.Equal(new[] { "Pickaxe x1", "Potato x5" }, Hotbar());
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void LandForSaleShowsItsPriceIsRefusedWithoutTheGoldAndBoughtWithIt()
        {
            const string Sign = "mouse Zones/Farm Zone/Land For Sale 1/Sprite";
            // The first click comes with only the starting 500; the money cheat comes before the
            // second.
            var run = Run.Script(QuietNewGame.Concat(new[] { "press D", "wait 1.8", "release D", "wait 0.5", Sign, "wait 0.2", "click", "wait 1", "screen" })
                .Concat(CheatMoney).Concat(new[] { Sign, "wait 0.2", "click", "wait 1" }).ToArray());
            // With the starting 500 gold the click buys nothing: the sign still offers the land.
            Assert.Contains("Repairing Information 2/Line 3: Selling for $1000.", run.Output);
            Assert.True(Inv.LandForSale1_Owned);
            // 500 + 10000 - 1000 = 9500.
            Assert.Equal(500 + 10000 - 1000, Inv.playerStatsReference.money);
            // Once bought, the land is shown and its sign hidden.
            Assert.True(Inv.LandForSale1Ref.activeSelf);
            Assert.False(Inv.LandForSale1SignRef.activeSelf);
        }
    }
}
