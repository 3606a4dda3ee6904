using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    public class WorldInputTests
    {
        static Run Play(params string[] lines) => Run.Script(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(NewGame, lines)));
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

        /// <summary>The start run with input lines, reading the game's state where a line is a reading.</summary>
        static string PlayReading(params object[] items) => Run.Steps(System.Linq.Enumerable.Concat(NewGame, items)).Output;

        [Fact]
        public void NumberKeysSelectHotbarSlotsAndIOpensTheBackpackThatEscapeCloses()
        {
            // Both start at values the assertions reject, so a reading step that never runs fails
            // the test.
            int slot = -1;
            bool open = false;
            // Each action runs between the lines around it, so the backpack state is read before
            // Escape closes it.
            var output = PlayReading("tap Alpha2", (System.Action)(() => slot = Inv.hotbarLocation),
                // The pointer over the pickaxe in hotbar slot 1, then the backpack's key.
                "mouse 660 60", "wait 1", "tap I", "wait 0.5", (System.Action)(() => open = Inv.inventoryOpen), "tap Escape", "wait 0.5");
            // The Alpha2 key gives index 1, so keys count from one and hotbar indexes from zero.
            Assert.Equal(1, slot);
            Assert.True(open);
            Assert.False(Inv.inventoryOpen);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void AWholeFirstDayPlayedToTheNextMorningPrintsNoError()
        {
            int quests = -1;
            // The player GUI's Settings button, at the top right, opens the settings. The rod held, the utility row's Quests button
            // over the pond south of the player takes the click (the quest display turns to the cards) and the rod casts nothing;
            // the click at the screen's centre, on the house door before the player, opens no menu and enters.
            var output = Run.Steps(QuietNewGame.Concat(Cheat("item fishing rod")).Concat(new[] {
                "mouse Game Canvas/Player GUI/Settings", "click", "wait 3", "screen", "mouse Title Canvas/Settings Menu/Back", "click", "wait 1",
                "tap Alpha2", "mouse 1110 130", "wait 0.2", "click", "wait 1" }).Append<object>((System.Action)(() => quests = Inv.questDisplayState)).Concat(new[] {
                "press D", "wait 1", "release D", "press A", "wait 1", "release A", "tap Alpha1",
                "mouse 960 540", "wait 0.2", "click", "wait 4", "screen",
                "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1",
                "mouse Game Canvas/Sleep In Bed/Sleep", "click", "wait 6",
                // The next morning: the backpack opened and closed (a pause), then out to the farm, where the night's weeds grow.
                "tap I", "wait 0.5", "tap Escape", "wait 0.5", "press S", "wait 1", "release S", "wait 3" })).Output;
            // Text after the first "scene: Game" marker, from the screen dump with the settings
            // open, lands in screens[1]; the dump after entering the house lands in screens[2].
            var screens = output.Split("scene: Game");
            Assert.Contains("Title Canvas/Settings Menu/Back/Text: Back", screens[1]);
            Assert.Equal(1, quests);
            Assert.DoesNotContain("Placing Bobber", output);
            Assert.Contains("Discovered Your Home.", screens[2]);
            Assert.DoesNotContain("Settings Menu/Back", screens[2]);
            // Sleeping moves the clock to hour 6 of day 2, and zone 0 is where the walk south
            // ends.
            Assert.Equal(2, Inv.timeDay);
            Assert.Equal(6, Inv.timeHour);
            Assert.Equal(0, Inv.currentZoneNumber);
            Assert.DoesNotContain("Error", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void ALeftClickOnTheRockBesideThePlayerSwingsTheStartingPickaxe()
        {
            var run = Play("mouse Zones/Farm Zone/Small Rock/Rock", "click");
            // No number key is pressed first, so the starting item stays selected.
            Assert.Equal("Pickaxe", Inv.hotbarItemName);
            Assert.True(Inv.charAnimationReference.doActionPickaxeAnimation);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
