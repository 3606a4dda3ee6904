/*
 * Plays a new game through Run's input-script driver and checks four things: arriving on the farm,
 * the pace of the clock, sleeping to the next morning, and a bed save that Continue Game loads
 * back. Each test builds one list of steps and hands it to Run.Steps with its own temp data
 * folder. The list mixes input lines with Action readings, which run when the script reaches them.
 * The assertions read the scene state left after the run through Inventory. The save test runs
 * twice in the same folder: the first run writes the slot-0 files, and the second starts from the
 * title and continues from them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Host;
using KinematicCharacterController;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class NewGameClockSaveTests
    {
        const string Menu = "Title Canvas/Title Screen/Starting Menu/";
        const string Bed = "Game Canvas/Sleep In Bed/";

        /// <summary>
        /// Run.NewGame is a string array. It is held as object[] here through array covariance, so
        /// it can be joined with step lists that also contain Action readings.
        /// </summary>
        static readonly object[] NewGameLines = Run.NewGame;

        /// <summary>
        /// This is a property, not a cached field: each access searches the scene anew, so a
        /// reading after a second run sees that run's state.
        /// </summary>
        static Inventory Inv => UnityEngine.Object.FindObjectOfType<Inventory>();
        // The house's door on the farm, a few steps north of the spawn; the bed in the home.
        static readonly object[] GoHome = { "mouse Zones/Farm Zone/Home - Door", "wait 0.2", "click", "wait 4" };
        /// <summary>
        /// Clicking the bed opens the Sleep In Bed menu. The clock test also clicks it from the
        /// farm, before going home, to check that the menu stays shut there.
        /// </summary>
        static readonly object[] ClickBed = { "mouse Zones/Player Home Zone/Bed", "wait 0.2", "click", "wait 1" };

        /// <summary>
        /// Runs the steps in the given folder and keeps only the captured output; the exit code is
        /// dropped.
        /// </summary>
        static string Play(string folder, params object[] items) => Run.Steps(items, folder).Output;

        /// <summary>
        /// Flattens the step lists first to last. The order matters, because the reader behind Run
        /// dequeues steps in exactly that order.
        /// </summary>
        static object[] Join(params object[][] parts)
        {
            var all = new List<object>();
            foreach (var p in parts) all.AddRange(p);
            return all.ToArray();
        }

        /// <summary>
        /// Makes a new unique folder under the temp path on each call, so one test's saves never
        /// reach another's. The save test reuses one folder across both of its runs.
        /// </summary>
        static string Folder() => Path.Combine(Path.GetTempPath(), "cornucopia-tests", Guid.NewGuid().ToString("N"));

        [Fact]
        public void NewGameBringsThePlayerOntoTheFarmOnDayOneAndTheyCanWalk()
        {
            // Holding D for half a second after the new game leaves the motor still moving toward
            // positive x when its base velocity is read.
            var output = Play(Folder(), Join(NewGameLines, new object[] { "press D", "wait 0.5" }));
            var inv = Inv;
            Assert.Equal((int)GlobalState.Maingame, inv.gameState);
            Assert.Equal(0, inv.currentZoneNumber);
            Assert.True(inv.ZoneReferences[0].activeSelf);
            Assert.Equal("Ada", inv.PlayerName);
            Assert.Equal("Acres", inv.FarmName);
            Assert.Equal(1, inv.timeDay);
            Assert.True(inv.mainGUIReference.activeSelf);
            Assert.True(inv.playerReference.GetComponent<KinematicCharacterMotor>().BaseVelocity.x > 0);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void TheClockRunsOnTheFarmAndSleepingInTheBedMovesToTheNextMorning()
        {
            // Starts at 0 and true so that the asserts fail if the Actions never run.
            float hourAfterTwentySeconds = 0;
            bool bedMenuOnTheFarm = true;
            // Order matters: clicking the bed from the farm must not open its menu, then going
            // home and clicking it again opens the menu, and Sleep is chosen there.
            Play(Folder(), Join(NewGameLines, new object[] { "wait 20", (Action)(() => hourAfterTwentySeconds = Inv.rawTime) },
                ClickBed, new object[] { (Action)(() => bedMenuOnTheFarm = Inv.SleepInBedGUIRef.activeSelf) },
                GoHome, ClickBed, new object[] { "mouse " + Bed + "Sleep", "click", "wait 6" }));
            var inv = Inv;
            // Day 1 is the Cooking Festival's day, but a new game doesn't bring the festival out (the morning and a
            // loaded game do): the clock runs at its full pace, an hour in 40 seconds.
            Assert.InRange(hourAfterTwentySeconds, 6.5f, 6.7f);
            Assert.False(bedMenuOnTheFarm);
            Assert.Equal(2, inv.timeDay);
            Assert.Equal(6, inv.timeHour);
            Assert.Equal("Tuesday", inv.dayOfTheWeek_Full);
        }

        [Fact]
        public void ASaveWrittenFromTheBedIsLoadedBackByContinueGame()
        {
            var folder = Folder();
            int money = 0;
            Play(folder, Join(NewGameLines, GoHome, ClickBed, new object[] { "mouse " + Bed + "Save", "click", "wait 12",
                (Action)(() => money = Inv.playerStatsReference.money) }));
            Assert.True(money > 0);
            // The slot-0 global file holds the player's and the farm's names as JSON strings,
            // hence the quotes in the expected text.
            var global = File.ReadAllText(Path.Combine(folder, "FullGlobalGameInformation_0.json"));
            Assert.Contains("\"Ada\"", global);
            Assert.Contains("\"Acres\"", global);
            Assert.True(File.Exists(Path.Combine(folder, "FullFarm_0.json")));
            // Second run in the same folder: it waits for the title, then Continue Game loads slot
            // 0.
            var loading = Play(folder, "wait 8", "mouse " + Menu + "Continue Game", "click", "wait 12");
            var inv = Inv;
            Assert.Equal("Ada", inv.PlayerName);
            Assert.Equal("Acres", inv.FarmName);
            Assert.Equal(money, inv.playerStatsReference.money);
            // The loaded game is on day 2, although the save was made from the bed on day 1.
            Assert.Equal(2, inv.timeDay);
            Assert.Equal((int)GlobalState.Maingame, inv.gameState);
            Assert.DoesNotContain("Exception", loading);
        }
    }
}
