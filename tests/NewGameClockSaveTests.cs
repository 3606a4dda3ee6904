using KinematicCharacterController;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class NewGameClockSaveTests
    {
        const string Menu = "Title Canvas/Title Screen/Starting Menu/";
        const string Creation = "Title Canvas/Character Creation/";

        /// <summary>Title -> character creation -> names typed -> New Game; then the given lines on the farm.</summary>
        internal static Run NewGame(params string[] then)
        {
            var lines = new System.Collections.Generic.List<string>
            {
                "wait 8", "mouse " + Menu + "Character Selection Screen", "click", "wait 1",
                "mouse " + Creation + "Player Name", "click", "type Ada",
                "mouse " + Creation + "Farm Name", "click", "type Acres",
                "mouse " + Creation + "New Game", "click", "wait 6",
            };
            lines.AddRange(then);
            return Run.Script(lines.ToArray());
        }

        [Fact]
        public void NewGameBringsThePlayerOntoTheFarmOnDayOneAndTheyCanWalk()
        {
            var run = NewGame("press D", "wait 0.5");
            var inv = Object.FindObjectOfType<Inventory>();
            Assert.Equal((int)GlobalState.Maingame, inv.gameState);
            Assert.Equal(0, inv.currentZoneNumber);
            Assert.True(inv.ZoneReferences[0].activeSelf);
            Assert.Equal("Ada", inv.PlayerName);
            Assert.Equal("Acres", inv.FarmName);
            Assert.Equal(1, inv.timeDay);
            Assert.True(inv.mainGUIReference.activeSelf);
            Assert.True(inv.playerReference.GetComponent<KinematicCharacterMotor>().BaseVelocity.x > 0);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
