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
            int slot = -1;
            bool open = false;
            var output = PlayReading("tap Alpha2", (System.Action)(() => slot = Inv.hotbarLocation),
                // The pointer over the pickaxe in hotbar slot 1, then the backpack's key.
                "mouse 660 60", "wait 1", "tap I", "wait 0.5", (System.Action)(() => open = Inv.inventoryOpen), "tap Escape", "wait 0.5");
            Assert.Equal(1, slot);
            Assert.True(open);
            Assert.False(Inv.inventoryOpen);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void AWholeFirstDayPlayedToTheNextMorningPrintsNoError()
        {
            // The player GUI's Settings button, over the house door, opens the settings alone; closed, the door's click still enters.
            var run = Play("mouse Game Canvas/Player GUI/Settings", "click", "wait 3", "screen", "mouse Title Canvas/Settings Menu/Back", "click", "wait 1",
                "press D", "wait 1", "release D", "press A", "wait 1", "release A",
                "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4",
                "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1",
                "mouse Game Canvas/Sleep In Bed/Sleep", "click", "wait 6",
                // The next morning: the backpack opened and closed (a pause), then out to the farm, where the night's weeds grow.
                "tap I", "wait 0.5", "tap Escape", "wait 0.5", "press S", "wait 1", "release S", "wait 3");
            var settings = run.Output.Split("scene: Game")[1];
            Assert.Contains("Title Canvas/Settings Menu/Back/Text: Back", settings);
            Assert.DoesNotContain("Discovered Your Home.", settings);
            Assert.Equal(2, Inv.timeDay);
            Assert.Equal(6, Inv.timeHour);
            Assert.Equal(0, Inv.currentZoneNumber);
            Assert.DoesNotContain("Error", run.Output);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void ALeftClickOnTheRockBesideThePlayerSwingsTheStartingPickaxe()
        {
            var run = Play("mouse Zones/Farm Zone/Small Rock/Rock", "click");
            Assert.Equal("Pickaxe", Inv.hotbarItemName);
            Assert.True(Inv.charAnimationReference.doActionPickaxeAnimation);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
