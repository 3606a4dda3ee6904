using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FarmJobsTests
    {
        const string Settings = "Title Canvas/Settings Menu/";
        const string Creation = "Title Canvas/Character Creation/";
        // The cheat console answers only with dialog and ambient sound off (its own gate), set from the title's settings.
        static readonly string[] QuietNewGame =
        {
            "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Settings", "click", "wait 1",
            "mouse " + Settings + "Dialog Audio", "click", "mouse " + Settings + "Ambients Audio", "click", "mouse " + Settings + "Back", "click", "wait 1",
            "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
            "mouse " + Creation + "Player Name", "click", "type Ada", "mouse " + Creation + "Farm Name", "click", "type Acres",
            "mouse " + Creation + "New Game", "click", "wait 6",
        };
        static readonly string[] CheatMoney = { "press Z", "press X", "press Slash", "wait 0.1", "release Slash", "release Z", "release X",
            "type money 10000", "tap Return", "wait 1" };

        static Run Play(string[] start, params string[] lines) => Run.Script(start.Concat(lines).ToArray());
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

        [Fact]
        public void LandForSaleShowsItsPriceIsRefusedWithoutTheGoldAndBoughtWithIt()
        {
            const string Sign = "mouse Zones/Farm Zone/Land For Sale 1/Sprite";
            var run = Run.Script(QuietNewGame.Concat(new[] { "press D", "wait 1.8", "release D", "wait 0.5", Sign, "wait 0.2", "click", "wait 1", "screen" })
                .Concat(CheatMoney).Concat(new[] { Sign, "wait 0.2", "click", "wait 1" }).ToArray());
            // With the starting 500 gold the click buys nothing: the sign still offers the land.
            Assert.Contains("Repairing Information 2/Line 3: Selling for $1000.", run.Output);
            Assert.True(Inv.LandForSale1_Owned);
            Assert.Equal(500 + 10000 - 1000, Inv.playerStatsReference.money);
            Assert.True(Inv.LandForSale1Ref.activeSelf);
            Assert.False(Inv.LandForSale1SignRef.activeSelf);
        }
    }
}
