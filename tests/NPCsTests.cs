using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    /// <summary>The ways between zones, the townsfolk and their day: played from a new game by input lines.</summary>
    public class NPCsTests
    {
        /// <summary>
        /// Every script starts with the new game's lines, and each run gets a fresh data folder, so
        /// no save from an earlier test is found.
        /// </summary>
        static Run Play(params string[] lines) => Run.Script(NewGame.Concat(lines).ToArray());
        /// <summary>
        /// Looked up on each use after the run has returned, so it reads the scene the last run
        /// left behind.
        /// </summary>
        static Inventory Inv => Object.FindObjectOfType<Inventory>();

        [Fact]
        public void WalkingWestFromTheFarmHouseThroughTheJunctionReachesTheTown()
        {
            Play("press A", "wait 20", "release A");
            // Zone 10 is the town, 5 the Junction and 0 the farm: only the zone the player stands
            // in stays active.
            Assert.Equal(10, Inv.currentZoneNumber);
            Assert.True(Inv.ZoneReferences[10].activeSelf);
            Assert.False(Inv.ZoneReferences[5].activeSelf);
            Assert.False(Inv.ZoneReferences[0].activeSelf);
            // Arrived at the town's end of the Junction's path (388, 9.2, -1.05) and walked on west.
            var at = Inv.playerReference.transform.position;
            // West means a falling x, so anywhere from the arrival point to 28 units beyond it
            // passes.
            Assert.InRange(at.x, 360f, 388f);
            // Compared to 2 decimal places; only A was held, so the depth must not drift off the
            // path.
            Assert.Equal(-1.05f, at.z, 2);
        }

        [Fact]
        public void OnTheCookingFestivalMorningTheTownsfolkAreInTheFestivalHall()
        {
            Play("press A", "wait 20", "release A");
            // The day's schedule sends them to the hall behind Simon's Saveur (Shop Zone, x 4186 to 4216, z 10 to 21).
            foreach (var name in new[] { "Eugene", "Sakura", "Sierra", "Rufus" })
            {
                // Inactive objects are searched too; Single fails if no townsperson has the name,
                // or more than one does.
                var npc = Object.FindObjectsOfType<NPCStats>(true).Single(n => n.name == name);
                // The sprite path is Zones/<zone>/NPCs In Scene/<name>, so the grandparent is the
                // zone.
                Assert.Equal("Shop Zone", npc.transform.parent.parent.name);
                Assert.InRange(npc.transform.position.x, 4186f, 4216f);
                Assert.InRange(npc.transform.position.z, 10f, 21.5f);
            }
        }

        [Fact]
        public void InTheFestivalHallARightClickOnATownspersonShowsTheirLineAndAClickEndsIt()
        {
            // The townsfolk's places in the hall are drawn at random: a fixed draw puts Sierra a step from where the player stops.
            Random.InitState(1);
            var run = Play("press A", "wait 18", "release A", "mouse Zones/Town Zone/Simons Restaurant - Door", "click", "wait 2",
                "press D", "wait 30.7", "release D", "mouse Zones/Shop Zone/NPCs In Scene/Sierra/Sprite", "click right", "wait 0.5", "screen",
                "click", "wait 0.5");
            Assert.Contains("Discovered Simon's Saveur.", run.Output);
            Assert.Contains("Dialog Canvas/Dialog Panel/Speaker: Sierra", run.Output);
            Assert.Matches("Dialog Canvas/Dialog Panel/Text: .+", run.Output);
            // The closing click hands control back (state 50) and empties the visual novel's text
            // panel.
            Assert.Equal(50, Inv.gameState);
            Assert.Equal("", VNEngine.UIManager.ui_manager.text_panel.text);
        }

        [Fact]
        public void AGiftHeldOutToATownspersonIsGivenAndACheapOneTakenBadly()
        {
            // The seed fixes where Sierra stands when the player stops.
            Random.InitState(7);
            // Discovering Simon's Saveur gives a card pack (hotbar slot 2): taken up, then held out to Sierra with the right button.
            var run = Play("press A", "wait 18", "release A", "mouse Zones/Town Zone/Simons Restaurant - Door", "click", "wait 2",
                "press D", "wait 30.7", "release D", "mouse 720 60", "click", "frames 2",
                "mouse Zones/Shop Zone/NPCs In Scene/Sierra/Sprite", "press Mouse1", "wait 1.5", "release Mouse1", "wait 0.5", "screen", "click", "wait 0.5");
            var sierra = Object.FindObjectsOfType<NPCStats>(true).Single(n => n.name == "Sierra");
            // The held right button gives once, so only one gift is counted today.
            Assert.Equal(1, sierra.giftsGivenToday);
            Assert.Contains("Gifted Card Pack", run.Output);
            // A card pack is worth little: Sierra takes it badly (her hearts, just under none, stay at none).
            Assert.Equal(5, sierra.timesNpcWasGivenBadGiftToday);
            Assert.Equal(0f, sierra.heartLevel);
            // The null-conditional covers empty slots, which hold no ItemData; the pack must be
            // gone from every slot.
            Assert.DoesNotContain(Enumerable.Range(0, Inv.referenceTo_InventorySlots.transform.childCount), i => Inv.referenceTo_InventorySlots.transform.GetChild(i).GetComponentInChildren<ItemData>()?.itemName == "Card Pack");
        }

        /// <summary>Day 2 reached from the cheat console (behind its gate), the clock set to 10:00 there.</summary>
        static readonly string[] DayTwoAtTen = QuietNewGame.Concat(Cheat("day 2")).Append("wait 3").Concat(Cheat("time 10")).ToArray();

        [Fact]
        public void OnDayTwoAtTenARightClickOnTheTownspersonTheScheduleSendsToTheTownStartsATalk()
        {
            // Vincent keeps the taiyaki stand from 9:30 for eight hours; the player walks west from the farm through the Junction.
            var run = Run.Script(DayTwoAtTen.Concat(Walk("A", 20)).Concat(Walk("A", 3)).Concat(Walk("W", 1.7))
                .Concat(new[] { "mouse Zones/Town Zone/NPCs In Scene/Vincent/Sprite", "click right", "wait 0.5", "screen" }).ToArray());
            var vincent = Object.FindObjectsOfType<NPCStats>(true).Single(n => n.name == "Vincent");
            Assert.Equal("Town Zone", vincent.transform.parent.parent.name);
            // Vector3 equality is exact per component: he is set on that point, not walked near
            // it.
            Assert.Equal(Inv.Path_TownZone_InsideTaiyakiStand_MustWarpHereCantWalk, vincent.transform.position);
            Assert.Contains("Dialog Canvas/Dialog Panel/Speaker: Vincent", run.Output);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void OnDayTwoTheGeneralStoresDoorInTheJunctionLeadsInToTsuyoshiBehindTheCounterAndItsWayBackOut()
        {
            var run = Run.Script(DayTwoAtTen.Concat(Walk("A", 14.8)).Concat(Walk("W", 2.6)).Concat(Walk("A", 0.4))
                .Concat(new[] { "mouse Zones/Junction Zone/General Store - Door", "click", "wait 2" }).Concat(Walk("A", 1.5)).Concat(Walk("W", 0.5))
                .Concat(new[] { "mouse Zones/Shop Zone/NPCs In Scene/Tsuyoshi/Sprite", "click right", "wait 0.5", "screen", "click", "wait 0.5" })
                .Concat(Walk("D", 1.5)).Concat(Walk("S", 1.5)).Append("wait 2").ToArray());
            Assert.Contains("Discovered Harold's Store.", run.Output);
            Assert.Contains("Dialog Canvas/Dialog Panel/Speaker: Tsuyoshi", run.Output);
            // Out again in the Junction, before the store's door.
            Assert.Equal(5, Inv.currentZoneNumber);
            // Exact equality: the way out sets the player on that very point.
            Assert.Equal(Inv.Path_JunctionZone_ToGeneralStore, Inv.playerReference.transform.position);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void SimonsSaveursWayOutLeadsBackToTheTown()
        {
            // Read by the action in the middle of the script, because once the run ends the player
            // is back in the town.
            bool inside = false;
            var run = Run.Steps(NewGame.Concat(new object[] { "press A", "wait 18", "release A", "mouse Zones/Town Zone/Simons Restaurant - Door", "click", "wait 2",
                (System.Action)(() => inside = Inv.InsideSimonsRestaurant && Inv.currentZoneNumber == 210), "press S", "wait 1", "release S", "wait 2" }));
            Assert.True(inside);
            Assert.Equal(10, Inv.currentZoneNumber);
            Assert.True(Inv.ZoneReferences[10].activeSelf);
            Assert.False(Inv.ZoneReferences[210].activeSelf);
            // Where the Junction's road comes into the town, a few steps from the door.
            Assert.Equal(new Vector3(388f, 9.2f, -1.05f), Inv.playerReference.transform.position);
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>Each townsperson's favourite gifts, birthday and standing, as the game holds them.</summary>
        static string Townsfolk() => string.Join("\n", Inv.npcReferencesArray.Where(n => n != null).Select(n => n.GetComponent<NPCStats>())
            .OrderBy(n => n.name).Select(n => $"{n.name}: {n.favoriteGift1Name}, {n.favoriteGift2Name}, {n.birthdaySeason}/{n.birthdayDay}, {n.relationshipStatus}, {n.homeLocation}"));

        [Fact]
        public void FavouriteGiftsAndBirthdaysStayTheSameAfterSaveAndContinue()
        {
            // A Run is made only for its fresh DataFolder; both runs below share it, so the second
            // loads the first's save.
            var folder = new Run().DataFolder;
            // Captured in the first run straight after the new game, before any save.
            string made = null;
            Run.Steps(NewGame.Concat(new object[] { (System.Action)(() => made = Townsfolk()), "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4",
                "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1", "mouse Game Canvas/Sleep In Bed/Save", "click", "wait 12" }), folder);
            var loading = Run.Steps(new object[] { "wait 8", "mouse Title Canvas/Title Screen/Starting Menu/Continue Game", "click", "wait 12" }, folder);
            Assert.Equal(2, Inv.timeDay);
            // Every townsperson is single and of the town from the new game on: the load finds none to make up again.
            Assert.Contains("Eugene: ", made);
            // Two commas with only a space between them would mean an empty field.
            Assert.DoesNotContain(", , ", made);
            Assert.All(made.Split('\n'), line => Assert.EndsWith(", Single, Town", line));
            Assert.Equal(made, Townsfolk());
            // The loading run must not fall back on making up gifts and birthdays.
            Assert.DoesNotContain("SetAllNPCBirthdaysAndFavoriteItems_Loading_ForMissingNPCs", loading.Output);
            Assert.DoesNotContain("Exception", loading.Output);
        }

        /// <summary>
        /// Eight days at Vincent's taiyaki stand (days 7 to 14, from 10:00, reached by walking west from the farm): each of
        /// the first seven a talk (+0.1, the first of the day) and a Special Feather, the gift every townsperson gets a
        /// heart's bonus from (+1, less 0.5 for the feather's low worth); on the eighth he has 4.1 hearts and takes
        /// Infatuated Fudge. About 2 min 15 s of play (some 2.5 minutes to run).
        /// </summary>
        [Fact]
        public void ATownspersonTalkedToAndGivenASpecialFeatherDailyReachesFourHeartsAndDatesThePlayerOnInfatuatedFudge()
        {
            Random.InitState(1);
            const string Vincent = "mouse Zones/Town Zone/NPCs In Scene/Vincent/Sprite";
            // Each skip moves one day on and sets the clock back to 10:00, when Vincent keeps the
            // stand.
            string[] NextDay = Cheat("skipday").Append("wait 2.6").Concat(Cheat("time 10")).Append("wait 1").ToArray();
            string[] TalkAndGiveAFeather = { "tap Alpha1", "wait 0.3", Vincent, "click right", "wait 0.5", "click", "wait 0.5",
                "tap Alpha2", "press Mouse1", "wait 1.6", "release Mouse1", "wait 0.5", "click", "wait 1.5" };
            var hearts = new System.Collections.Generic.List<float>();
            // Runs after each day's talk and gift, so the list holds seven readings, one for each
            // of days 7 to 13.
            System.Action readHearts = () => hearts.Add(Object.FindObjectsOfType<NPCStats>(true).Single(n => n.name == "Vincent").heartLevel);
            var run = Run.Steps(QuietNewGame.Concat(Cheat("item special feather 7")).Concat(Cheat("item infatuated fudge 1"))
                .Concat(Cheat("day 7")).Append("wait 2.6").Concat(Cheat("time 10")).Concat(Walk("A", 20)).Concat(Walk("A", 3)).Concat(Walk("W", 1.7))
                .Concat(Enumerable.Repeat(TalkAndGiveAFeather.Cast<object>().Append(readHearts).Concat(NextDay), 7).SelectMany(l => l))
                .Concat(new object[] { "tap Alpha3", Vincent, "press Mouse1", "wait 1.6", "release Mouse1", "wait 0.5", "screen", "click", "wait 0.5" }));
            var vincent = Object.FindObjectsOfType<NPCStats>(true).Single(n => n.name == "Vincent");
            // Day 7 plus seven skips.
            Assert.Equal(14, Inv.timeDay);
            // From -0.1 (never met), 0.6 a day: 0.5, 1.1 ... 4.1 after the seventh day.
            Assert.Equal("0.5 1.1 1.7 2.3 2.9 3.5 4.1", string.Join(" ", hearts.Select(h => h.ToString("0.0###", System.Globalization.CultureInfo.InvariantCulture))));
            Assert.Equal("Dating You", vincent.relationshipStatus);
            Assert.True(vincent.pendingCutscene_Date1);
            // Dialog 110, the accepted date's answer: the gift is kept, not given back.
            var accepted = vincent.GetComponent<NPCDialog>().ListOf_Generic_AcceptedDating_Responses;
            // The answer may be any of the list's lines, whichever one is drawn.
            Assert.Contains(accepted, line => run.Output.Contains("Dialog Canvas/Dialog Panel/Text: " + line));
            Assert.Contains("Gifted Infatuated Fudge", run.Output);
            Assert.DoesNotContain("gave the Gift back!", run.Output);
            Assert.Equal(50, Inv.gameState);
            Assert.DoesNotContain("Exception", run.Output);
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

        [Fact]
        public void RogersFirstCutsceneIsOfferedInsideItsTriggerOnTheMountainAndNoLongerOnceThePlayerWalksOut()
        {
            // From where the warp sets the player down on the mountain (68, 0, -0.92), west and north into the trigger (38.8, 72.6).
            bool offeredInside = false;
            // Cast to object lets the reading action sit among the lines, read while the player is
            // still inside the trigger.
            var run = Run.Steps(QuietNewGame.Concat(Cheat("warp 40")).Append("wait 3").Concat(Walk("A", 4.85)).Concat(Walk("W", 12.2)).Cast<object>()
                .Append((System.Action)(() => offeredInside = Inv.CurrentlyWithinOptionalCutsceneRange && Inv.OptionalCutscene_StartGUI_IndicatorRef.activeSelf))
                .Concat(Walk("W", 1.5)).Append("wait 1"));
            Assert.True(offeredInside);
            // Walking out clears the range flag and the trigger reference, and hides the start
            // indicator.
            Assert.False(Inv.CurrentlyWithinOptionalCutsceneRange);
            Assert.Null(Inv.Last_CutsceneTrigger_Ref);
            Assert.False(Inv.OptionalCutscene_StartGUI_IndicatorRef.activeSelf);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
