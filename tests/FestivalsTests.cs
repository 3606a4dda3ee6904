using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    /// <summary>
    /// Pet races, snowboarding and the festivals' machines, played from a new game by input lines; the cheat console
    /// (behind its gate: dialog and ambient sound off) moves the day, the hour and the zone.
    /// </summary>
    public class FestivalsTests
    {
        /// <summary>
        /// Looked up on each use, so it reads the Inventory of the run just played.
        /// </summary>
        static Inventory Inv => UnityEngine.Object.FindObjectOfType<Inventory>();
        static int Money => Inv.playerStatsReference.money;

        /// <summary>Day 2 at 10:00; the Veggie Barn's door on the other farm, a chicken bought (all the $500) and clicked to follow.</summary>
        static readonly string[] WithAChicken = QuietNewGame.Concat(Cheat("skipday")).Append("wait 8").Concat(Cheat("time 10")).Concat(Cheat("warp 20"))
            .Concat(new[] { "wait 2", "press W", "wait 1.5", "release W", "mouse Zones/OtherFarm Zone/Animal Store - Door", "click", "wait 2",
                "mouse Zones/Shop Zone/Creatures In Scene/Chicken/Sprite", "wait 0.5", "click", "wait 1", "click", "wait 1" }).ToArray();

        /// <summary>From where the Junction's road comes into the town, west along the street to the racetrack's door, and in.</summary>
        static readonly string[] ToTheRacetrack = Cheat("warp 10").Concat(new[] { "wait 2", "press A", "wait 4.7", "release A", "press W", "wait 1.4", "release W",
            "mouse Zones/Town Zone/Racetrack - Door", "click", "wait 3" }).ToArray();

        const string RaceSign = "mouse Zones/Shop Zone/Racetrack/Race Sign/Race Sign Fixture";

        /// <summary>What the standard race gives the player's pet by its place (first place: a prize drawn from the first-place list).</summary>
        static readonly string[] PlacePrizes = { null, "Large Carrot", "Carrot", "Small Carrot" };

        [Fact]
        public void WithAChickenFollowingTheRaceSignRefusesWithoutTheMoneyThenAStandardRaceIsEnteredForItsCostRunAndPaid()
        {
            UnityEngine.Random.InitState(5);
            var seen = new List<string>();
            // The first click on the sign comes with $0, since the chicken took the starting $500.
            var steps = new List<object>(WithAChicken.Concat(ToTheRacetrack).Concat(new[] { RaceSign, "wait 1", "screen", "click", "wait 1" }));
            // Records the money, the race state and the count of following pets; refused, it reads
            // "0 Waiting 1".
            steps.Add((Action)(() => seen.Add(Money + " " + Inv.referenceTo_RacingLogic.racingState + " " + Inv.petsReference.transform.childCount)));
            steps.AddRange(Cheat("money 100").Concat(new[] { RaceSign, "wait 1", "screen", "click", "wait 1" }));
            // Entered for the $100: the chicken and three racers make 4 on the track.
            steps.Add((Action)(() => seen.Add(Money + " " + Inv.referenceTo_RacingLogic.racingState + " " + Inv.referenceTo_RacingLogic.petsInRacetrackReference.transform.childCount)));
            // The gate open, a click on Sprint sets the chicken sprinting.
            steps.AddRange(new[] { "wait 7", "mouse Racing Canvas/Sprint", "click" });
            steps.Add((Action)(() => seen.Add(Inv.referenceTo_RacingLogic.yourPetReference.GetComponentInChildren<creatureAnimation>().aiState.ToString())));
            steps.AddRange(new[] { "wait 23", "screen" });
            // Steps runs the strings as input lines and the Actions at their place in the run.
            var run = Steps(steps);
            // Refused with $0 (the chicken took it all); entered for $100 against three racers; sprinting on the click, with no pool missing.
            Assert.Equal(new[] { "0 Waiting 1", "0 WaitingToOpeningGate 4", "Racing_Sprinting" }, seen);
            Assert.DoesNotContain("No Pooled Item", run.Output);
            // The sign's hint beside it, by the money held.
            Assert.Contains("Dynamic Hint 0/Text: Enter Standard Race Requires $100", run.Output);
            Assert.Contains("Dynamic Hint 0/Text: Enter Standard Race for $100", run.Output);
            Assert.Contains("Setting to raceType: Standard", run.Output);
            Assert.Contains("Ending Race", run.Output);
            var racing = Inv.referenceTo_RacingLogic;
            Assert.Equal(RacingLogic.racingStates.Waiting, racing.racingState);
            // The chicken follows again and has the prize of its place.
            var chicken = Inv.petsReference.transform.GetChild(0).gameObject;
            // IndexOf gives -1 for a chicken missing from the results; the range check rejects
            // that.
            int place = Array.IndexOf(racing.winningResultsOrder, chicken);
            Assert.InRange(place, 0, 3);
            // The first-place prize is drawn at random, so only the message is checked; either
            // case of "place" passes.
            if (place == 0) Assert.Matches("1st [Pp]lace!", run.Output);
            else Assert.Equal(1, Inv.ReturnNumberOfExactItemInInventory(PlacePrizes[place]));
            Assert.DoesNotContain("Exception", run.Output);
        }

        /// <summary>Day 2 at 10:00, from where the Junction's road comes into the town to the arcade's door, in, and west into the hall's room 2.</summary>
        static readonly string[] IntoRoom2 = QuietNewGame.Concat(Cheat("skipday")).Append("wait 8").Concat(Cheat("time 10")).Concat(Cheat("warp 10"))
            .Concat(new[] { "wait 2", "press A", "wait 1.4", "release A", "press W", "wait 1.4", "release W", "mouse Zones/Town Zone/Arcade - Door", "click", "wait 3",
                "press A", "wait 1.2", "release A", "wait 3" }).ToArray();

        [Fact]
        public void TheSnowboardingMachineStartsARunThatDSteersThroughABonusAndWhoseFinishPaysItsTickets()
        {
            var run = Script(IntoRoom2.Concat(new[] { "mouse Zones/Shop Zone/The Game Hall/Snowboarding/Snowboarding Fixture", "wait 0.5", "click", "wait 1", "screen",
                // The first bonus lies two steps right of the fall line: D carves the rider across before it comes.
                "wait 0.5", "press D", "wait 0.5", "release D", "wait 2", "screen", "wait 5" }).ToArray());
            // $150 less than the starting 500.
            Assert.Equal(350, Money);
            Assert.Contains("Snowboarding Canvas/Score: Score: 0", run.Output);
            // The doubled backslash matches a literal backslash and n in the output, not a
            // newline.
            Assert.Contains("Snowboarding Canvas/Score: Score: 1\\nBonus!", run.Output);
            // Over the finish line: the level closes and its score is paid in tickets.
            Assert.False(Inv.SnowboardingGameRef.activeSelf);
            // A score of 1 pays one ticket.
            Assert.Equal(1, Inv.ArcadeTicketsEarned);
            Assert.DoesNotContain("Exception", run.Output);
        }

        const string Spring = "mouse Zones/Town Zone/Spring Planting Festival/";
        const string Arcade = "mouse Arcade Canvas/";

        /// <summary>
        /// The Spring Planting Festival's morning (day 4), from where the Junction's road comes into the town west along
        /// the street and north to the festival's machines.
        /// </summary>
        static readonly string[] ToTheSpringFestivalsMachines = QuietNewGame.Concat(Cheat("day 4")).Append("wait 8").Concat(Cheat("warp 10"))
            .Concat(new[] { "wait 2", "press A", "wait 29.7", "release A", "press W", "wait 3.5", "release W" }).ToArray();

        /// <summary>
        /// The invariant culture writes 0.5 as "0.5" even where a comma is the decimal sign.
        /// </summary>
        static string[] Click(string path, double rest = 1) => new[] { path, "wait 0.3", "click", "wait " + rest.ToString(System.Globalization.CultureInfo.InvariantCulture) };

        [Fact]
        public void OnTheSpringPlantingFestivalItsChopperPickaxePowerAndTargetShootingPlayFreeToTheirResults()
        {
            UnityEngine.Random.InitState(3);
            var tickets = new List<int>();
            var steps = new List<object>(ToTheSpringFestivalsMachines);
            // The chopper: the log chopped section by section down to its bomb, ten tickets a section.
            steps.AddRange(Click(Spring + "Chopper/Chopper Fixture").Concat(Click(Arcade + "Festival Chopper/Start")).Concat(Enumerable.Repeat(Click(Arcade + "Festival Chopper/Chop", 0.5), 9).SelectMany(l => l)));
            steps.Add("wait 2");
            // Read before the next machines add their tickets.
            steps.Add((Action)(() => tickets.Add(Inv.ArcadeTicketsEarned)));
            steps.AddRange(Click(Arcade + "Festival Chopper/Close"));
            // Pickaxe power: one swing before the lights are full ends the round with its score.
            steps.AddRange(Click(Spring + "Pickaxe Power/Pickaxe Power Fixture").Concat(Click(Arcade + "Festival Pickaxe Power/Start")).Concat(Click(Arcade + "Festival Pickaxe Power/Swing", 2)).Concat(Click(Arcade + "Festival Pickaxe Power/Close")));
            // Target shooting: two targets shot as they pop up, a ticket each when the time is up.
            steps.AddRange(Click(Spring + "Target Shooting/Target Shooting Fixture").Concat(Click("mouse Festival Target Shooting/Festival Target Shooting Menu/Start"))
                .Concat(Click("mouse Festival Target Shooting/Targets/Target(Clone)")).Concat(Click("mouse Festival Target Shooting/Targets/Target(Clone)", 30)).Append("screen"));
            var run = Steps(steps);
            Assert.Contains("Today is the Spring Planting Festival at Town", run.Output);
            // 80 tickets at ten a section is eight sections.
            Assert.Equal(new[] { 80 }, tickets);
            Assert.Contains("You scored 0.", run.Output);
            // The chopper's 80, none for a score of 0, and one each for the two targets.
            Assert.Equal(82, Inv.ArcadeTicketsEarned);
            // All three free.
            Assert.Equal(500, Money);
            Assert.DoesNotContain("Exception", run.Output);
            Assert.DoesNotContain("host: no active object", run.Output);
        }

        [Fact]
        public void OnTheChickenFestivalTheEggFestivalsChickenDanceScoresAPerfectPoseAndEndsOnAMiss()
        {
            UnityEngine.Random.InitState(7);
            // Day 6 is the Chicken Festival's, on the other farm. The first pose reaches the middle 3.2 s after the start, from
            // whichever side: the four arrows in turn as it stands there, the one of its side scores (the others meet no pose).
            var arrows = new[] { "UpArrow", "DownArrow", "LeftArrow", "RightArrow" }.SelectMany(k => new[] { "press " + k, "wait 0.04", "release " + k });
            var run = Script(QuietNewGame.Concat(Cheat("day 6")).Append("wait 8").Concat(Cheat("warp 20")).Append("wait 2")
                .Concat(Click("mouse Zones/OtherFarm Zone/Chicken Festival/Chicken Dance/Chicken Dance Fixture")).Concat(new[] { Arcade + "Chicken Dance/Start", "click", "wait 3.2" })
                .Concat(arrows).Concat(new[] { "wait 3", "screen" }).ToArray());
            Assert.Contains("Today is the Chicken Festival at Town", run.Output);
            // The perfect pose's three points; the next pose missed takes the time left, and the festival round ends.
            Assert.Contains("You scored 3.", run.Output);
            // 0 once the round has ended.
            Assert.Equal(0, Inv.ChickenDanceMinigameLogicRef.GameState);
            Assert.Equal(500, Money);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void TheChickenDancesTimerRunsOnWhileAnArrowIsHeldWithNoPoseNear()
        {
            UnityEngine.Random.InitState(7);
            // Up held from the start for 1.5 s: the first pose has come 1.2 s after the start and is still far from the middle.
            var run = Script(QuietNewGame.Concat(Cheat("day 6")).Append("wait 8").Concat(Cheat("warp 20")).Append("wait 2")
                .Concat(Click("mouse Zones/OtherFarm Zone/Chicken Festival/Chicken Dance/Chicken Dance Fixture"))
                .Concat(new[] { Arcade + "Chicken Dance/Start", "click", "press UpArrow", "wait 1.5", "release UpArrow" }).ToArray());
            Assert.Equal(100, Inv.ChickenDanceMinigameLogicRef.GameState);
            // Still counting down after the 1.5 s that Up was held.
            Assert.Equal(29, Inv.ChickenDanceMinigameLogicRef.SecondsRemaining);
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
