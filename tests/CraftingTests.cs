using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class CraftingTests
    {
        static Inventory Inv => Object.FindObjectOfType<Inventory>();
        /// <summary>
        /// Only the first eleven slots are read, and empty ones are skipped. Each item reads as
        /// "name xN", for example "Copper Ingot x1".
        /// </summary>
        static IEnumerable<string> Items => Enumerable.Range(0, 11).Select(i => Inv.referenceTo_InventorySlots.transform.GetChild(i).GetComponentInChildren<ItemData>())
            .Where(d => d != null).Select(d => d.itemName + " x" + d.stackAmt);
        const string Quest = "Title Canvas/Quest Display/Story Quests/Rows/Quest 1/Step: ";

        [Fact]
        public void ACraftedFurnacePlacedOnTheFarmRefinesCopperOreOvernightAndRefusesPlantFibre()
        {
            // Mining level 1 and the Furnace Blueprint crafted (hotbar: Pickaxe, Sandstone, Coal, two blueprints); a few steps
            // north-east, the held blueprint placed south of the player; plant fibre refused, four copper ores put in; a night's
            // sleep in the home, then out of its door and south to the furnace, where its ingot lies.
            Random.InitState(2);
            // These are filled inside an action that runs partway through the script, because by
            // the end the furnace has finished processing.
            InteractableFixture furnace = null;
            var fibreRefused = false;
            var run = Run.Steps(Run.QuietNewGame.Concat(ItemsAndStorageTests.MineToLevelOne).Concat(Run.Walk("W", 0.6))
                .Concat(Run.Cheat("item stone 15")).Concat(Run.Cheat("item coal 3")).Concat(ItemsAndStorageTests.CraftFurnace)
                .Concat(Run.Walk("D", 0.58)).Concat(Run.Walk("W", 0.6)).Append("screen")
                .Concat(new[] { "tap Alpha4", "mouse 960 300", "wait 0.5", "click", "wait 1", "screen" })
                .Concat(Run.Cheat("item plant fibre 1")).Concat(Run.Cheat("item copper ore 4"))
                .Concat(new[] { "tap Alpha4", "mouse Zones/Farm Zone/SceneData/Furnace/Sprite", "wait 0.5", "click", "wait 0.5", "tap Alpha6", "wait 0.3" })
                .Concat(Enumerable.Repeat(new[] { "click", "wait 0.5" }, 4).SelectMany(l => l)).Cast<object>()
                .Append((System.Action)(() =>
                {
                    furnace = Object.FindObjectOfType<InteractableFixture>();
                    // This is caught while the furnace is still working. The fibre is still in the
                    // inventory, and the furnace is making a Copper Ingot from the ores.
                    fibreRefused = Items.Contains("Plant Fibre x1") && furnace.processingItem && furnace.spawnItemName == "Copper Ingot";
                }))
                .Concat(Run.Walk("W", 0.48)).Concat(new[] { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4",
                    "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1", "mouse Game Canvas/Sleep In Bed/Sleep", "click", "wait 6" })
                .Concat(Run.Walk("S", 1.5)).Append("wait 3").Concat(Run.Walk("S", 1.1)).Append("wait 2"));
            // Every screen dump starts with "scene: Game", and Skip(1) drops the text before the
            // first one. The steps borrowed from other tests may dump screens too, so the asserts
            // index from the end.
            var screens = run.Output.Split("scene: Game").Skip(1).ToArray();
            // Crafted: the level's blueprint and the crafted one; the tutorial asks for one to be placed, and once placed, for the furnace's use.
            Assert.Contains(Quest + "Place Furnace Blueprint from Inventory: 0/1", screens[^2]);
            Assert.Contains(Quest + "Process 4 Any Stones in Furnace: 0/1", screens[^1]);
            // The pointer over the placed furnace shows what it takes.
            Assert.Contains("Repairing Information/Line 1: Furnace", screens[^1]);
            Assert.Contains("Repairing Information/Line 0: Add 4 Stone or Ores to Process.", screens[^1]);
            Assert.Equal("Furnace", furnace.transform.parent.name);
            Assert.True(fibreRefused);
            Assert.Contains("Copper Ingot x1", Items);
            // The four ores have all gone into the furnace, and of the two blueprints only the one
            // that was not placed is left.
            Assert.Equal(new[] { "Furnace Blueprint x1" }, Items.Where(i => i.Contains("Blueprint") || i.Contains("Copper Ore")));
            Assert.False(furnace.processingItem);
            Assert.DoesNotContain("Exception", run.Output);
            Assert.DoesNotContain("Catch Error", run.Output);
        }

        const string Cook = "Cooking Canvas/Cooking/";
        /// <summary>
        /// Hotbar slot i sits at x = 660 + 60 × i, y = 60. For example, slot 1 is at 720, 60, the
        /// point the other tests use for the first slot.
        /// </summary>
        static string Hotbar(int i) => "mouse " + (660 + 60 * i) + " 60";

        /// <summary>
        /// From the farm, the items given (the pot first, into hotbar slot 1), into the home, the stove's cooking screen: the pot in
        /// its slot, water let in, the ingredients (slots 2 on, each stack of the given size) dropped in, heat on until they cook,
        /// the drain gives the dish (a dish for each set of ingredients).
        /// </summary>
        static IEnumerable<string> CookInTheStove(int each, params string[] items) => items.SelectMany(Run.Cheat)
            .Concat(new[] { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4", "mouse Zones/Player Home Zone/Kitchen Stove/Sprite", "wait 0.5", "click", "wait 1",
                Hotbar(1), "click", "mouse Cooking Canvas/Cooking Pot Slot/Slot", "click", "wait 0.5", "mouse " + Cook + "Water Tap", "click", "wait 3", "click", "wait 0.5" })
            .Concat(Enumerable.Range(2, items.Length - 1).SelectMany(i => new[] { Hotbar(i), "click", "wait 0.3", "mouse " + Cook + "Drop Zone" }.Concat(Enumerable.Repeat(new[] { "click", "wait 0.3" }, each).SelectMany(l => l))))
            .Concat(new[] { "mouse " + Cook + "Heat", "click", "wait 30", "mouse " + Cook + "Drain", "click", "wait 1" });

        [Fact]
        public void ACookedSpringSaladOpensItsRecipePageIsEatenAndIsEnteredAtTheCookingFestival()
        {
            // Two pickaxe hits on the farm's small rock tire the player (a fixed seed fixes the hits); two Spring Salads cooked, the
            // recipe book opened from the cooking screen and the salad's entry (the eighth) clicked; the book closed, the salads
            // (hotbar slot 1) hovered, one eaten with Q and the energy hovered; the cheat console's day 1 sleeps into the Cooking
            // Festival's morning, and in Simon's Saveur the other salad is handed in at the submission table.
            Random.InitState(2);
            string[] ingredients = null;
            var bookPage = false;
            // The two hits tire the player, so that eating later has energy to restore.
            var run = Run.Steps(Run.QuietNewGame.Concat(new[] { "mouse Zones/Farm Zone/Small Rock/Rock", "click", "wait 0.6", "click", "wait 0.6", "mouse Game Canvas/Player Energy", "wait 0.2" })
                .Concat(CookInTheStove(2, "item cooking pot", "item lettuce 2", "item tomato 2", "item beet 2", "item apple 2"))
                .Concat(new[] { "mouse " + Cook + "Recipe Book", "click", "wait 0.5",
                    "mouse Cooking Canvas/Recipe Book/Tabs/Contents/Scroll/View/Entries/Recipe Entry(Clone)[7]", "wait 0.3", "click", "wait 0.5", "screen" }).Cast<object>()
                .Append((System.Action)(() =>
                {
                    var page = Inv.RecipeBook_TabsRef.transform.GetChild(1);
                    // Empty ingredient slots have an empty item name and are left out.
                    ingredients = page.GetChild(3).GetComponentsInChildren<ItemData>().Select(d => d.itemName).Where(n => n != "").ToArray();
                    bookPage = !Inv.RecipeBook_TabsRef.transform.GetChild(0).gameObject.activeSelf && page.GetChild(10).GetComponent<UnityEngine.UI.Image>().enabled;
                }))
                .Concat(new[] { "tap Escape", "wait 1", Hotbar(1), "wait 0.3", "screen", "press Q", "wait 0.1", "release Q", "wait 1.85", "mouse Game Canvas/Player Energy", "wait 0.2", "screen" })
                .Concat(Run.Cheat("day 1")).Append("wait 8").Concat(Run.Cheat("warp 10"))
                .Concat(new[] { "wait 2", "mouse Zones/Town Zone/Simons Restaurant - Door", "click", "wait 3", "tap Alpha2",
                    "mouse Zones/Shop Zone/Cooking Festival/Cooking Festival Submission/Cooking Festival Submission Fixture", "wait 0.5", "click", "wait 1", "screen" }));
            // The screens are, in order: the recipe page, the salad hovered before eating, and the
            // energy hovered after it.
            var screens = run.Output.Split("scene: Game").Skip(1).ToArray();
            Assert.Contains("Cooking Canvas/Recipe Book/Tabs/Recipe/Name: Spring Salad", screens[0]);
            Assert.Contains("Cooking Canvas/Recipe Book/Tabs/Recipe/Description: A refreshing salad.", screens[0]);
            Assert.Equal(new[] { "Lettuce", "Tomato", "Beet", "Any Fruit" }, ingredients);
            Assert.True(bookPage);
            // Hovered, the salad is food with its recipe's description; eaten, one goes and the tired player's energy rises.
            Assert.Contains("Inventory Canvas/Inventory Slots/Inventory Slot - Hotbar/Spring Salad/Stack Amount: 2", screens[1]);
            Assert.Contains("Scene objects/informationSubText: A refreshing salad.", screens[1]);
            Assert.Contains("Scene objects/informationSubTextWithIcon8:          Edible", screens[1]);
            // The two hits took energy from 100 to 98. The eaten salad brings it back to 100.
            Assert.Contains("petInformationTextReference0: Energy 98/100", screens[1]);
            Assert.DoesNotContain("Spring Salad/Stack Amount", screens[2]);
            Assert.Contains("petInformationTextReference0: Energy 100/100", screens[2]);
            // The festival takes the other one.
            Assert.Contains("Entered Spring Salad for Judging.", run.Output);
            Assert.Equal("Spring Salad", Inv.CookingFestivalRecipeSubmitted);
            // None are left: one salad was eaten and the other was entered.
            Assert.Equal(0, Inv.ReturnNumberOfItemInInventory("Spring Salad"));
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void CremeBruleeCooksFromEggCreamSugarAndVanilla()
        {
            // Each ingredient is given and dropped in once, so that one set makes one dish.
            var run = Run.Script(Run.QuietNewGame.Concat(CookInTheStove(1, "item cooking pot", "item egg", "item cream", "item sugar", "item vanilla")).ToArray());
            // The pot and every ingredient are used up. Only the starting items and the dish
            // remain.
            Assert.Equal(new[] { "Pickaxe x1", "Creme Brulee x1", "Card Pack x1" }, Items);
            Assert.True(Inv.referenceToRecipeListInfo.GetComponentsInChildren<RecipeInfo>().Single(r => r.recipeName == "Creme Brulee").unlocked);
            Assert.DoesNotContain("does not exist", run.Output);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void AFortuneCookieHandedInOnTheCookingFestivalDayIsJudgedTheWinnerOfItsAsianCuisineTheme()
        {
            // A Fortune Cookie cooked (a cookie is food, which the festival takes), the cooking screen closed; the cheat console's
            // day 1 sleeps into the festival's morning; from the town into Simon's Saveur, the cookie (hotbar slot 2) handed in at
            // the submission table, then the festival sign's Yes starts the judging.
            Random.InitState(3);
            // With " Sign" appended, this also forms the sign's path, "Zones/Shop Zone/Cooking
            // Festival Sign/…".
            const string Festival = "mouse Zones/Shop Zone/Cooking Festival";
            var run = Run.Script(Run.QuietNewGame.Concat(CookInTheStove(1, "item cooking pot", "item egg", "item vanilla", "item flour", "item sugar", "item salt"))
                .Concat(new[] { "tap Escape", "wait 2" }).Concat(Run.Cheat("day 1")).Append("wait 8").Concat(Run.Cheat("warp 10"))
                .Concat(new[] { "wait 2", "mouse Zones/Town Zone/Simons Restaurant - Door", "click", "wait 3", "tap Alpha2",
                    Festival + "/Cooking Festival Submission/Cooking Festival Submission Fixture", "wait 0.5", "click", "wait 1",
                    Festival + " Sign/Cooking Festival Sign Fixture", "wait 0.5", "click", "wait 1", "screen",
                    "mouse Festival Canvas/Cooking Festival Confirm/Panel/Yes", "click", "wait 3" }).ToArray());
            Assert.Contains("Today is the Cooking Festival at Simon's Saveur", run.Output);
            Assert.Contains("Entered Fortune Cookie for Judging.", run.Output);
            Assert.Contains("Cooking Festival Confirm/Panel/Question: Are you ready to start the Cooking Competition?", run.Output);
            // The year's theme is the first, Asian Cuisine: the cookie wins, set out beside two of the theme's other dishes, and Simon comes to judge.
            Assert.True(Inv.WonCookingFestival);
            // The seed picks the two rival dishes. The cookie is always third here, after the two
            // drawn dishes.
            Assert.Equal(new[] { "Squid Ink Ramen", "Okonomiyaki", "Fortune Cookie" },
                new[] { Inv.CookingCompetitor1_Food, Inv.CookingCompetitor2_Food, Inv.CookingCompetitor3_Food }.Select(d => d.itemName));
            Assert.Contains("Simon Moving to Specific Location For Cutscene", run.Output);
            // The two dishes drawn to stand beside the cookie stay in the theme's list for the years to come.
            Assert.Contains(Inv.CookingCompetitor1_Food.itemName, Inv.AsianCuisine);
            Assert.Contains(Inv.CookingCompetitor2_Food.itemName, Inv.AsianCuisine);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
