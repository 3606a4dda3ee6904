using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The ways between zones, the townsfolk and their day: played from a new game by input lines.</summary>
    public class NPCsTests
    {
        const string Creation = "Title Canvas/Character Creation/";

        static readonly string[] NewGame =
        {
            "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Character Selection Screen", "click", "wait 1",
            "mouse " + Creation + "Player Name", "click", "type Ada", "mouse " + Creation + "Farm Name", "click", "type Acre",
            "mouse " + Creation + "New Game", "click", "wait 6",
        };

        static Run Play(params string[] lines) => Run.Script(NewGame.Concat(lines).ToArray());
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

        [Fact]
        public void WalkingWestFromTheFarmHouseThroughTheJunctionReachesTheTown()
        {
            Play("press A", "wait 20", "release A");
            Assert.Equal(10, Inv.currentZoneNumber);
            Assert.True(Inv.ZoneReferences[10].activeSelf);
            Assert.False(Inv.ZoneReferences[5].activeSelf);
            Assert.False(Inv.ZoneReferences[0].activeSelf);
            // Arrived at the town's end of the Junction's path (388, 9.2, -1.05) and walked on west.
            var at = Inv.playerReference.transform.position;
            Assert.InRange(at.x, 360f, 388f);
            Assert.Equal(-1.05f, at.z, 2);
        }

        [Fact]
        public void OnTheCookingFestivalMorningTheTownsfolkAreInTheFestivalHall()
        {
            Play("press A", "wait 20", "release A");
            // The day's schedule sends them to the hall behind Simon's Saveur (Shop Zone, x 4186 to 4216, z 10 to 21).
            foreach (var name in new[] { "Eugene", "Sakura", "Sierra", "Rufus" })
            {
                var npc = Object.FindObjectsOfType<NPCStats>(true).Single(n => n.name == name);
                Assert.Equal("Shop Zone", npc.transform.parent.parent.name);
                Assert.InRange(npc.transform.position.x, 4186f, 4216f);
                Assert.InRange(npc.transform.position.z, 10f, 21.5f);
            }
        }

        [Fact]
        public void InTheFestivalHallARightClickOnATownspersonShowsTheirLineAndAClickEndsIt()
        {
            // The townsfolk's places in the hall are drawn at random: a fixed draw puts Sierra a step from where the player stops.
            Random.InitState(7);
            var run = Play("press A", "wait 18", "release A", "mouse Zones/Town Zone/Simons Restaurant - Door", "click", "wait 2",
                "press D", "wait 30.7", "release D", "mouse Zones/Shop Zone/NPCs In Scene/Sierra/Sprite", "click right", "wait 0.5", "screen",
                "click", "wait 0.5");
            Assert.Contains("Discovered Simon's Saveur.", run.Output);
            Assert.Contains("Dialog Canvas/Dialog Panel/Speaker: Sierra", run.Output);
            Assert.Matches("Dialog Canvas/Dialog Panel/Text: .+", run.Output);
            Assert.Equal(50, Inv.gameState);
            Assert.Equal("", VNEngine.UIManager.ui_manager.text_panel.text);
        }

        [Fact]
        public void AGiftHeldOutToATownspersonIsGivenAndACheapOneTakenBadly()
        {
            Random.InitState(7);
            // Discovering Simon's Saveur gives a card pack (hotbar slot 2): taken up, then held out to Sierra with the right button.
            var run = Play("press A", "wait 18", "release A", "mouse Zones/Town Zone/Simons Restaurant - Door", "click", "wait 2",
                "press D", "wait 30.7", "release D", "mouse 720 60", "click", "frames 2",
                "mouse Zones/Shop Zone/NPCs In Scene/Sierra/Sprite", "press Mouse1", "wait 1.5", "release Mouse1", "wait 0.5", "screen", "click", "wait 0.5");
            var sierra = Object.FindObjectsOfType<NPCStats>(true).Single(n => n.name == "Sierra");
            Assert.Equal(1, sierra.giftsGivenToday);
            Assert.Contains("Gifted Card Pack", run.Output);
            // A card pack is worth little: Sierra takes it badly (her hearts, just under none, stay at none).
            Assert.Equal(5, sierra.timesNpcWasGivenBadGiftToday);
            Assert.Equal(0f, sierra.heartLevel);
            Assert.DoesNotContain(Enumerable.Range(0, Inv.referenceTo_InventorySlots.transform.childCount), i => Inv.referenceTo_InventorySlots.transform.GetChild(i).GetComponentInChildren<ItemData>()?.itemName == "Card Pack");
        }

        [Fact]
        public void WalkingIntoNaomisStoryTriggerInTheJunctionStartsHerStoryAndBothConversationsRunToTheEnd()
        {
            // Into the Junction, round its ways to the Old Mines and back to the farm, east to the rock crack where Naomi's foot is stuck.
            var run = Play("press A", "wait 10", "release A", "press S", "wait 1", "release S", "press D", "wait 3", "release D",
                "press S", "wait 8", "release S", "press D", "wait 25.5", "release D", "wait 4", "screen", "click", "wait 3", "click", "wait 3");
            Assert.Contains("Dialog Canvas/Dialog Panel/Speaker: Naomi", run.Output);
            Assert.True(Inv.completed_Cutscene_NaomiStory1);
            // Her first conversation's end went on to the second, whose end gives play back.
            Assert.True(Inv.completed_Cutscene_NaomiStory2);
            Assert.False(Inv.In_Cutscene_NaomiStory2);
            Assert.False(Inv.InACutscene);
            Assert.Equal(50, Inv.gameState);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
