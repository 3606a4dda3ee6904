using UnityEngine;
using Xunit;

namespace Tests
{
    public class WorldInputTests
    {
        const string Creation = "Title Canvas/Character Creation/";
        static readonly string[] NewGame =
        {
            "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
            "mouse " + Creation + "Player Name", "click", "type Ada", "mouse " + Creation + "Farm Name", "click", "type Acres",
            "mouse " + Creation + "New Game", "click", "wait 6",
        };

        static Run Play(params string[] lines) => Run.Script(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(NewGame, lines)));
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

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
