using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    /// <summary>The Old Mines, their enemies, the cards and the skills' rule: played from a new game by input lines.</summary>
    public class MinesFishingCardsTests
    {
        // West along the farm's path to the Junction, then south down the mines' path and on toward the spawners.
        static readonly string[] ToTheMines = { "press A", "wait 10", "release A", "wait 1", "press S", "wait 2.5", "release S", "press W", "wait 1.5", "release W", "wait 1" };

        /// <summary>
        /// Every run starts from a new game and the walk to the mines, so the lines given here play
        /// out only after the player has arrived.
        /// </summary>
        static Run Play(params string[] lines) => Run.Script(NewGame.Concat(ToTheMines).Concat(lines).ToArray());
        static Inventory Inv => Object.FindObjectOfType<Inventory>();
        /// <summary>
        /// Hotbar slot i sits at x = 660 + 60 * i, y = 60: slot 1 is at 720, slot 2 at 780.
        /// </summary>
        static string Hotbar(int i) => "mouse " + (660 + 60 * i) + " 60";

        [Fact]
        public void TheJunctionsMinePathLeadsIntoTheOldMinesWhoseSpawnersMakeEnemiesThatComeAtThePlayer()
        {
            // The ten seconds give the spawners time to make their enemies and for them to close
            // in.
            var run = Play("wait 10", "screen");
            Assert.Equal(400, Inv.currentZoneNumber);
            Assert.Contains("Discovered Old Mines.", run.Output);
            var enemies = Inv.ZoneReferences[400].transform.Find("Enemies In Scene").GetComponentsInChildren<enemyStats>();
            Assert.Equal(4, enemies.Length);
            // One enemy aiming at the player is enough to pass.
            Assert.Contains(enemies, e => e.aggroTarget == Inv.playerReference);
            // Discovering the mines gives three card packs.
            Assert.Equal(3, Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>().Single(d => d.itemName == "Card Pack").stackAmt);
            Assert.DoesNotContain("enemyStats", run.Output);
        }

        [Fact]
        public void TheEnemiesAttackUntilThePlayerFaintsAndWakesAtTheClinicShortOfMoney()
        {
            // Seeding UnityEngine.Random makes the run repeat, and the faint within the sixty
            // seconds rests on this seed.
            Random.InitState(5);
            var run = Play("wait 60", "screen");
            Assert.Contains("Lost $", run.Output);
            Assert.Equal(210, Inv.currentZoneNumber);
            // The game starts with $500, so less money shows the loss. Health above zero shows the
            // player woke rather than stayed fainted.
            Assert.True(Inv.playerStatsReference.money < 500);
            Assert.True(Inv.playerStatsReference.hp > 0);
        }

        /// <summary>The items that lie in the mines and that the player carries.</summary>
        static string[] ItemsAbout() => Inv.ZoneReferences[400].GetComponentsInChildren<ItemData>().Concat(Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>()).Select(d => d.itemName).ToArray();
        /// <summary>
        /// Any one of these names counts as the slime's drop.
        /// </summary>
        static readonly string[] SlimeDrops = { "Slime", "Copper Ore", "Cluster", "Uncommon Cluster", "Wind Crystal", "Retro Cluster", "Rare Cluster" };

        /// <summary>
        /// The slimes stop two steps from the player, and the pickaxe reaches a step across (five in depth): a step south
        /// first, so that they come from the north and stand before the player (just below the screen's middle), then the
        /// pickaxe clicked there until the slime dies and leaves its drop.
        /// </summary>
        [Fact]
        public void ThePickaxeClickedOnASlimeThatCameUpTakesItsHPUntilItDiesAndLeavesItsDrop()
        {
            Random.InitState(5);
            // The set records a slime the first time it is seen dying, with no duplicates across
            // checks. The check follows every swing because a dead enemy may not stay in the zone
            // until the end.
            var killed = new System.Collections.Generic.HashSet<enemyStats>();
            // This is filled by the action after the step south and before the first swing, so
            // drops are measured against that moment.
            string[] before = null;
            // Cast<object> lets the string lines and the actions share one sequence for Run.Steps.
            var lines = NewGame.Concat(ToTheMines).Concat(new[] { "wait 1", "press S", "wait 1.2", "release S", "wait 2" }).Cast<object>()
                .Append((System.Action)(() => before = ItemsAbout()));
            // 24 swings, 0.4 s apart, is about 9.6 s of clicking.
            for (int i = 0; i < 24; i++)
                lines = lines.Concat(new object[] { "mouse 965 485", "click", "wait 0.4",
                    (System.Action)(() => killed.UnionWith(Inv.ZoneReferences[400].GetComponentsInChildren<enemyStats>().Where(e => e.enemyAnimationRef.aiState == enemyAnimation.aiStates.Death))) });
            var run = Run.Steps(lines.Append("wait 1"));
            Assert.Contains(killed, e => e.enemyName == "Slime");
            // Except drops every name already present before, so a drop of a kind that already lay
            // about or was carried would not count here.
            Assert.Contains(ItemsAbout().Except(before), SlimeDrops.Contains);
            // Each hit that lands charges the pickaxe's special by 1 or 2 TP.
            Assert.InRange(Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>().Single(d => d.itemName == "Pickaxe").durabilityAmt, 1, 48);
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>
        /// The slingshot (no shop sells it: the cheat console's item, behind its gate, with stones) shoots only when charged
        /// (Tool Special, Left Alt, at 100 TP), and a tool's hit charges whatever the hotbar holds as it lands: with godmode's
        /// +300 TP (typed in the mines, as godmode triples the walk's speed), the pickaxe swung at the slime that came up and
        /// the slingshot taken (2) while the swing is in the air. Then
        /// Left Alt held with the pointer on the slime shoots a stone at it, which kills it and leaves its drop.
        /// </summary>
        [Fact]
        public void TheSlingshotChargedByAPickaxeHitShootsAStoneWhereThePointerAimsAndKillsASlime()
        {
            Random.InitState(5);
            var killed = new System.Collections.Generic.HashSet<enemyStats>();
            string[] before = null;
            // The cheats come before the walk, so the slingshot and stones are carried from the
            // start.
            var lines = QuietNewGame.Concat(Cheat("item slingshot 1")).Concat(Cheat("item stone 5")).Concat(ToTheMines)
                .Concat(new[] { "wait 1", "press S", "wait 1.2", "release S", "wait 2" }).Concat(Cheat("godmode"))
                .Concat(new[] { "mouse 965 485", "click", "frames 2", "tap Alpha2", "wait 1" }).Cast<object>()
                .Append((System.Action)(() => before = ItemsAbout())).Append("press LeftAlt");
            // Left Alt stays held for 6 × 0.25 = 1.5 s, with a check for dying enemies after each
            // quarter second.
            for (int i = 0; i < 6; i++)
                lines = lines.Concat(new object[] { "wait 0.25",
                    (System.Action)(() => killed.UnionWith(Inv.ZoneReferences[400].GetComponentsInChildren<enemyStats>().Where(e => e.enemyAnimationRef.aiState == enemyAnimation.aiStates.Death))) });
            var run = Run.Steps(lines.Concat(new[] { "release LeftAlt", "wait 1" }));
            Assert.Contains("Slingshot Projectile Hit Slime", run.Output);
            Assert.Contains(killed, e => e.enemyName == "Slime");
            Assert.Contains(ItemsAbout().Except(before), SlimeDrops.Contains);
            // Five stones were given, so at least one shot leaves 4 or fewer, and the range also
            // asks that one remains.
            Assert.InRange(Inv.ReturnNumberOfExactItemInInventory("Stone"), 1, 4);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void APackOpenedWithFGivesACardWhoseBonusHoldsOnceTheCardMenuPutsItInAnActiveSlot()
        {
            Random.InitState(1);
            // The pack on hotbar slot 1 is opened with F, then Y opens the card menu, and the card
            // is moved from card slot 0 to active slot 0.
            var run = Play(Hotbar(1), "frames 2", "tap F", "wait 1", "screen", "tap Y", "wait 1",
                "mouse Cards Canvas/Card Slots/Card Slot 0", "click", "mouse Cards Canvas/Active Card Slots/Active Card Slot 0", "click", "wait 1");
            // Whichever card the pack gives: it sits in the active slot and its own bonus counts it.
            var card = System.Text.RegularExpressions.Regex.Match(run.Output, @":\s+([A-Za-z' ]+) Card Received\.").Groups[1].Value;
            Assert.NotEqual("", card);
            // Three packs from discovering the mines, less the one opened, leaves 2.
            Assert.Equal(2, Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>().Single(d => d.itemName == "Card Pack").stackAmt);
            Assert.True(Inv.CardsMenuReference.activeSelf);
            Assert.Empty(Inv.referenceTo_CardSlots.GetComponentsInChildren<Card>());
            Assert.Equal(card, Inv.referenceTo_ActiveCardSlots.transform.GetChild(0).GetComponentInChildren<Card>().cardName);
            // An on/off bonus (the movement cards) is switched on; a counting one counts the one card.
            var bonus = typeof(Inventory).GetField("CardBonus_" + card.Replace(" ", "").Replace("'", ""));
            // The expected 1 is boxed, so it equals the field's value only when that field is an
            // int.
            Assert.Equal(bonus.FieldType == typeof(bool) ? true : (object)1, bonus.GetValue(Inv));
        }

        /// <summary>
        /// A Scratch Card Pack and a Cooking Scratch Card Pack (the cheat console's items, behind its gate) opened with F on the
        /// hotbar give a scratch card (seeded here) and a Cooking Recipe card; in the card menu, F held as the pointer comes over
        /// a slot uses its card, and the scratch card screen shows it. The recipe card's cover scratched off by the held pointer
        /// unlocks its recipe; Escape leaves the screen and Y opens the card menu again. The other card's nine scratch areas and
        /// its bonus's scratched off: its three alike pay one of them, its bonus pays.
        /// </summary>
        [Fact]
        public void AScratchCardUsedFromItsSlotIsScratchedOffByThePointerAndPaysWhatItShows()
        {
            Random.InitState(1);
            // Nine areas in a 3×3 grid, 110 apart, with rows going down from y 650: area 0 is at
            // (850, 650), area 4 at (960, 540), area 8 at (1070, 430). The tenth area is the bonus
            // at (1180, 650).
            var areas = Enumerable.Range(0, 9).Select(i => (850 + 110 * (i % 3), 650 - 110 * (i / 3))).Append((1180, 650));
            // Each area is visited at its four corners, ±25, one frame each: 10 areas × 4 corners
            // × 2 lines = 80 lines.
            var scratch = from a in areas from d in new[] { (-25, -25), (25, -25), (-25, 25), (25, 25) }
                          from line in new[] { "mouse " + (a.Item1 + d.Item1) + " " + (a.Item2 + d.Item2), "frames 1" } select line;
            // A 3×3 grid of points 33 apart centred on (960, 540) covers the recipe card's cover.
            var cover = from y in new[] { 507, 540, 573 } from x in new[] { 927, 960, 993 } from line in new[] { "mouse " + x + " " + y, "frames 1" } select line;
            // F is held while the pointer comes onto the slot, then released. Mouse0 is pressed
            // and stays down for the scratching and is released afterwards.
            string[] Use(int slot) => new[] { "press F", "frames 2", "mouse Cards Canvas/Card Slots/Card Slot " + slot, "wait 0.5", "release F", "wait 1", "press Mouse0" };
            // Slot 1 is used for the cover, so it must hold the recipe card from the pack opened
            // second, and slot 0 the scratch card.
            var run = Run.Script(Run.QuietNewGame.Concat(Run.Cheat("item scratch card pack")).Concat(Run.Cheat("item cooking scratch card pack"))
                .Concat(new[] { Hotbar(1), "frames 2", "press F", "wait 0.2", "release F", "wait 1", Hotbar(2), "frames 2", "press F", "wait 0.2", "release F",
                "wait 1", "tap Y", "wait 1" }).Concat(Use(1)).Concat(cover).Concat(new[] { "release Mouse0", "wait 1", "screen", "tap Escape", "wait 1", "tap Y", "wait 1" })
                .Concat(Use(0)).Concat(scratch).Concat(new[] { "release Mouse0", "wait 1" }).ToArray());
            var recipe = System.Text.RegularExpressions.Regex.Match(run.Output, @"Unlocked Cooking Recipe: (.+)").Groups[1].Value;
            // Single fails unless exactly one recipe bears the captured name, which includes the
            // case of no match and an empty name.
            Assert.True(Inv.referenceToRecipeListInfo.GetComponentsInChildren<RecipeInfo>().Single(r => r.recipeName == recipe).unlocked);
            Assert.Contains("Scratch Card Consumed", run.Output);
            // No Escape follows the last scratch, so the scratch card screen is still open.
            Assert.True(Inv.referenceToScratchCardMenu.activeSelf);
            var card = Inv.scratchCardHolderRef.GetComponentInChildren<SetupScratchCard>();
            Assert.True(card.completedMainScratchCard);
            Assert.True(card.completedBonusScratchCard);
            // Exactly one reward name must appear three times among the main areas, or Single
            // throws.
            var three = card.mainRewardNames.GroupBy(n => n).Single(g => g.Count() == 3).Key;
            // Exactly 1 assumes none of that item was carried before.
            Assert.Equal(1, Inv.ReturnNumberOfExactItemInInventory(three));
            Assert.Equal(1, Inv.ReturnNumberOfExactItemInInventory(card.bonusRewardName));
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>
        /// The Fishing Rod comes with loading a save that lacks it (slot 7); clicked on the farm's ground it casts nothing,
        /// on the pond it casts; a click while the fish bites hooks it and the fishing game begins with its three bearings,
        /// which three clicks on the fishing screen drop onto the bumpers; when they have fallen the catch goes to the inventory.
        /// </summary>
        [Fact]
        public void TheRodCastsIntoThePondNotOnLandAndTheBearingsDroppedOnTheHookedFishLandTheCatch()
        {
            // A fresh folder under the temp path keeps this test's save apart from every other
            // run.
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cornucopia-tests", System.Guid.NewGuid().ToString("N"));
            // The first run only makes the save. The second run, in the same folder, loads it.
            PlayIn(folder, NewGame.Concat(SaveInTheHome).ToArray());
            // When the fish bites and where the bumpers stand are random: a fixed seed fixes them (the bite within a second after the cast).
            Random.InitState(3);
            string hooked = null;
            int bumped = 0;
            // The rod is taken with 7. The click at (960, 600) is on land, then the pond is
            // clicked, and the click 0.6 s after the screen hooks the fish.
            var output = Run.Steps(new object[] { "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Continue Game", "click", "wait 12", "press S", "wait 1", "release S", "wait 3",
                "tap Alpha7", "mouse 960 600", "click", "wait 1", "mouse Zones/Farm Zone/Pond/Water", "click", "wait 1", "screen", "wait 0.6", "click", "wait 2",
                (System.Action)(() => hooked = Inv.referenceToRemainingBearingsText.text),
                "mouse 700 1000", "click", "wait 0.5", "mouse 960 1000", "click", "wait 0.5", "mouse 1200 1000", "click", "wait 1.5",
                (System.Action)(() => bumped = Inv.numberOfBumpersHit), "wait 6" }, folder).Output;
            Assert.Contains("Not Using Bait...", output);
            // Exactly one bobber line shows that the click on land placed none.
            Assert.Single(output.Split('\n'), l => l.StartsWith("Placing Bobber at"));
            // This is read right after the hook, before any bearing has dropped.
            Assert.Equal("3 Bearings Remaining", hooked);
            // The bumper count is read 1.5 s after the last drop, before the closing six-second
            // wait.
            Assert.True(bumped > 0);
            Assert.Equal(Inventory.fishingMinigameStates.Nothing, Inv.fishingMinigameState);
            Assert.NotEqual("", Inv.nameOfRewardItem);
            Assert.Contains(Inv.nameOfRewardItem, Inv.referenceTo_InventorySlots.GetComponentsInChildren<ItemData>().Select(d => d.itemName));
            Assert.DoesNotContain("Exception", output);
        }

        /// <summary>
        /// Only the output is kept. The save stays in the folder for the next run.
        /// </summary>
        static string PlayIn(string folder, params string[] lines) => Run.Steps(lines, folder).Output;

        /// <summary>
        /// The skill-up rule that the tools' hits rest on: a hit is a tick (two more below level 3, one more at 3), the
        /// ticks a level asks (10, 12, 16, 20...) make an EXP, five EXP a level, which unlocks its reward.
        /// </summary>
        [Fact]
        public void MiningLevelsAfterFiveExpAndEachLevelAsksMoreTicks()
        {
            Run.Script(NewGame);
            // This counts direct skill calls until the level is reached, so it loops forever if
            // the level never rises. The calls carry on from whatever level the last call left.
            int Hits(int level) { int n = 0; while (Inv.miningSkillLevel < level) { Inv.IncreasePlayerSkill(0); n++; } return n; }
            // From level 0, twenty calls of IncreasePlayerSkill(0) reach mining level 1. The next
            // levels take 20, 30 and 50 more.
            Assert.Equal(20, Hits(1));
            Assert.Contains("Blueprint Unlocked: Furnace.", Host.Game.Screen());
            Assert.Equal(new[] { 20, 30, 50 }, new[] { Hits(2), Hits(3), Hits(4) });
            // The EXP is zero again right after a level is reached.
            Assert.Equal(0, Inv.miningSkillExp);
        }

        [Fact]
        public void TheHealthTellsItsValueWhenHoveredAndTheSkillTreeRefusesASkillWithoutPoints()
        {
            var run = Run.Script(NewGame.Concat(new[] { "mouse Game Canvas/Player HP", "wait 0.5", "screen", "tap C", "wait 1",
                "mouse Inventory Canvas/Crafting Menu/Combat Skills Tab", "click", "wait 0.5",
                "mouse Inventory Canvas/Crafting Menu/Combat Skills/Critical Hits", "frames 3", "click", "wait 0.5" }).ToArray());
            Assert.Contains("petInformationTextReference0: Health 100/100", run.Output);
            Assert.True(Inv.craftingMenu_CombatWindowReference.activeSelf);
            Assert.False(Inv.craftingMenu_ResourcesWindowReference.activeSelf);
            // A new game has no skill points, so the click leaves the skill at 0.
            Assert.Equal(0, Inv.playerSkillPointsRemaining);
            Assert.Equal(0, Inv.playerSkill_CriticalHits);
        }
    }
}
