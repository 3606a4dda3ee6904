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
            var steps = new List<object>(WithAChicken.Concat(ToTheRacetrack).Concat(new[] { RaceSign, "wait 1", "click", "wait 1" }));
            steps.Add((Action)(() => seen.Add(Money + " " + Inv.referenceTo_RacingLogic.racingState + " " + Inv.petsReference.transform.childCount)));
            steps.AddRange(Cheat("money 100").Concat(new[] { RaceSign, "wait 1", "click", "wait 1" }));
            steps.Add((Action)(() => seen.Add(Money + " " + Inv.referenceTo_RacingLogic.racingState + " " + Inv.referenceTo_RacingLogic.petsInRacetrackReference.transform.childCount)));
            steps.Add("wait 30");
            var run = Steps(steps);
            // Refused with $0 (the chicken took it all); entered for $100 against three racers.
            Assert.Equal(new[] { "0 Waiting 1", "0 WaitingToOpeningGate 4" }, seen);
            Assert.Contains("Setting to raceType: Standard", run.Output);
            Assert.Contains("Ending Race", run.Output);
            var racing = Inv.referenceTo_RacingLogic;
            Assert.Equal(RacingLogic.racingStates.Waiting, racing.racingState);
            // The chicken follows again and has the prize of its place.
            var chicken = Inv.petsReference.transform.GetChild(0).gameObject;
            int place = Array.IndexOf(racing.winningResultsOrder, chicken);
            Assert.InRange(place, 0, 3);
            if (place == 0) Assert.Contains("just rocketed into 1st place!", run.Output);
            else Assert.Equal(1, Inv.ReturnNumberOfExactItemInInventory(PlacePrizes[place]));
            Assert.DoesNotContain("Exception", run.Output);
        }
    }
}
