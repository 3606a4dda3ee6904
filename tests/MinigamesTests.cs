using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MinigamesTests
    {
        const string Arcade = "Arcade Canvas/";

        /// <summary>
        /// Input lines with steps between them: what the farm does to open a machine, until New Game reaches the farm;
        /// and lines chosen on what the screen shows then, as a player reacts to it.
        /// </summary>
        sealed class Steps : TextReader
        {
            readonly LinkedList<object> items;
            public Steps(object[] items) => this.items = new LinkedList<object>(items);
            public override string ReadLine()
            {
                while (items.Count > 0)
                {
                    var item = items.First.Value;
                    items.RemoveFirst();
                    if (item is Action<Inventory> step) step(Inv);
                    else if (item is Func<Inventory, object[]> look) foreach (var next in look(Inv).Reverse()) items.AddFirst(next);
                    else return (string)item;
                }
                return null;
            }
        }

        static string Play(params object[] items)
        {
            var output = new StringWriter();
            var folder = Path.Combine(Path.GetTempPath(), "cornucopia-tests", Guid.NewGuid().ToString("N"));
            new Game(folder, output).Run(new Steps(new object[] { "wait 8" }.Concat(items).ToArray()));
            return output.ToString();
        }

        /// <summary>As a machine's RepairThis does when clicked: the panel opens and the game waits in the minigame state.</summary>
        static Action<Inventory> Open(Func<Inventory, GameObject> panel, int money = 0) => inv =>
        {
            inv.playerReference.GetComponent<playerStats>().money = money;
            panel(inv).SetActive(true);
            inv.gameState = 900;
        };

        const string Slot = "mouse " + Arcade + "Slot Machine/";

        /// <summary>Pins what each reel shows wherever it stops (the reels' symbol order, shuffled when the machine boots).</summary>
        static Action<Inventory> Reels(int a, int b, int c) => inv =>
        {
            var slot = inv.SlotMachineRef.GetComponent<SlotMachineLogic>();
            slot.Reel1PositionsRemapped = Enumerable.Repeat(a, 9).ToArray();
            slot.Reel2PositionsRemapped = Enumerable.Repeat(b, 9).ToArray();
            slot.Reel3PositionsRemapped = Enumerable.Repeat(c, 9).ToArray();
        };

        static string[] SpinAndStop => new[] { Slot + "Spin", "click", "wait 1", Slot + "Stop Reel 1", "click", Slot + "Stop Reel 2", "click", Slot + "Stop Reel 3", "click", "wait 3" };

        static Inventory Inv => UnityEngine.Object.FindObjectOfType<Inventory>();

        [Fact]
        public void SlotMachineSpinCostsTenAndThreeOfASymbolPaysItsPrizeInTickets()
        {
            Play(new object[] { Open(inv => inv.SlotMachineRef, 100), "wait 1", Reels(1, 1, 1) }.Concat(SpinAndStop).ToArray());
            Assert.Equal(90, Inv.playerReference.GetComponent<playerStats>().money);
            Assert.Equal(15, Inv.ArcadeTicketsEarned);
            Assert.Equal(21, Inv.SlotMachineRef.GetComponent<SlotMachineLogic>().SlotMachineState);
        }

        [Theory]
        [InlineData(2, 2, 4, 3)]   // two alike
        [InlineData(2, 2, 0, 5)]   // two alike and the bonus symbol
        [InlineData(2, 3, 4, 0)]   // nothing alike
        public void SlotMachinePaysFewerTicketsForTwoAlike(int a, int b, int c, int tickets)
        {
            Play(new object[] { Open(inv => inv.SlotMachineRef, 100), "wait 1", Reels(a, b, c) }.Concat(SpinAndStop).ToArray());
            Assert.Equal(tickets, Inv.ArcadeTicketsEarned);
        }

        [Fact]
        public void SlotMachineWithoutTenDollarsDoesNotSpin()
        {
            var output = Play(Open(inv => inv.SlotMachineRef, 5), "wait 1", Slot + "Spin", "click", "wait 1", "screen");
            Assert.Equal(5, Inv.playerReference.GetComponent<playerStats>().money);
            Assert.Equal(0, Inv.SlotMachineRef.GetComponent<SlotMachineLogic>().SlotMachineState);
            Assert.Contains("Requires $10 to Play.", output);
        }

        [Fact]
        public void PrizeWheelStopCosts25CreditsAndGivesThePrizeItLandsOn()
        {
            string[] shown = null;
            var output = Play(Open(inv => inv.PrizeWheelRef), "wait 1", (Action<Inventory>)(inv => shown = inv.PrizeWheelRef.GetComponent<SpinToWinLogic>().prizeNames.ToArray()),
                "mouse " + Arcade + "Prize Wheel/Stop Wheel", "click", "wait 10");
            Assert.Equal(75, Inv.ArcadeCredits);
            var prize = output.Split('\n').Single(l => l.StartsWith("Prize: ")).Trim().Substring(7);
            Assert.Contains(prize, shown);
        }

        [Fact]
        public void PrizeWheelWithoutCreditsKeepsTurning()
        {
            Play(Open(inv => inv.PrizeWheelRef), (Action<Inventory>)(inv => inv.ArcadeCredits = 20), "wait 1", "mouse " + Arcade + "Prize Wheel/Stop Wheel", "click", "wait 10");
            Assert.Equal(20, Inv.ArcadeCredits);
            Assert.Equal(0, Inv.PrizeWheelRef.GetComponent<SpinToWinLogic>().wheelState);
        }

        [Fact]
        public void CoinPusherTokenCostsTenDollarsAndLandsOnTheTray()
        {
            Play(Open(inv => inv.CoinPusherRef, 100), "wait 1", "mouse " + Arcade + "Coin Pusher/Drop Coin", "click", "wait 1", "click", "wait 1");
            Assert.Equal(80, Inv.playerReference.GetComponent<playerStats>().money);
            // Two dropped; an eruption of the volcano (one drop in six) shoots more onto the tray.
            Assert.True(Inv.CoinPusherRef.GetComponent<CoinPusherLogic>().TokensRef.transform.childCount >= 2);
        }

        [Fact]
        public void CoinPusherWithoutMoneyDropsNothing()
        {
            var output = Play(Open(inv => inv.CoinPusherRef, 5), "wait 1", "mouse " + Arcade + "Coin Pusher/Drop Coin", "click", "wait 1", "screen");
            Assert.Equal(5, Inv.playerReference.GetComponent<playerStats>().money);
            Assert.Equal(0, Inv.CoinPusherRef.GetComponent<CoinPusherLogic>().TokensRef.transform.childCount);
            Assert.Contains("Not enough money to Play.", output);
        }

        [Fact]
        public void CraneRoundCosts150AndTheClawGoesRoundBackToTheStart()
        {
            const string Crane = "mouse " + Arcade + "Crane Game/";
            Play(Open(inv => inv.CraneGameRef, 200), "wait 1", Crane + "Start", "click", "wait 1",
                Crane + "Main Button", "click", "wait 1", "click", "wait 1", "click", "wait 15", "screen");
            Assert.Equal(50, Inv.playerReference.GetComponent<playerStats>().money);
            Assert.Equal(0, Inv.CraneGameRef.GetComponent<CraneGameLogic>().GameState);
            Assert.True(Inv.CraneGameRef.GetComponent<CraneGameLogic>().StartButtonRef.activeSelf);
        }

        [Fact]
        public void SnowboardingBonusesBecomeTicketsAtTheFinishLine()
        {
            Play((Action<Inventory>)(inv => { inv.GameRef.SetActive(false); inv.SnowboardingGameRef.SetActive(true); }), "wait 5");
            Assert.Equal(2, Inv.ArcadeTicketsEarned);
            Assert.False(Inv.SnowboardingGameRef.activeSelf);
            Assert.True(Inv.GameRef.activeSelf);
        }

        /// <summary>Watches the first pose come in; when it is in the middle, holds the arrow it shows (up, down, left, right).</summary>
        static object[] DanceTheFirstPose(Inventory inv)
        {
            var poses = inv.ChickenDanceMinigameLogicRef.HoldsPosesRef.transform;
            if (poses.childCount == 0 || poses.GetChild(0).localPosition.magnitude > 0.4f) return new object[] { "frames 1", (Func<Inventory, object[]>)DanceTheFirstPose };
            var key = new[] { "UpArrow", "DownArrow", "LeftArrow", "RightArrow" }[poses.GetChild(0).GetComponent<ChickenPoseInfo>().arrowType];
            return new object[] { "press " + key, "frames 4", "release " + key };
        }

        [Fact]
        public void EggFestivalChickenDanceScoresAPerfectPoseThenAMissEndsTheRound()
        {
            int scored = -1;
            Play((Action<Inventory>)(inv => { inv.ChickenDanceMinigameRef.SetActive(true); inv.ChickenDanceMinigameLogicRef.TypeOfChickenDanceMinigame = 0; inv.gameState = 900; }),
                "wait 1", "mouse " + Arcade + "Chicken Dance/Start", "click", (Func<Inventory, object[]>)DanceTheFirstPose,
                (Action<Inventory>)(inv => scored = inv.ChickenDanceMinigameLogicRef.points), "wait 10");
            Assert.Equal(3, scored);
            // A pose left in the middle costs 30 seconds, which ends the round.
            Assert.True(Inv.ChickenDanceMinigameLogicRef.SecondsRemaining <= 0);
        }

        [Fact]
        public void ArcadeChickenDanceCosts100DollarsToStart()
        {
            Play((Action<Inventory>)(inv => { Open(i => i.ChickenDanceMinigameRef, 150)(inv); inv.ChickenDanceMinigameLogicRef.TypeOfChickenDanceMinigame = 1; }),
                "wait 1", "mouse " + Arcade + "Chicken Dance/Start", "click", "wait 1");
            Assert.Equal(50, Inv.playerReference.GetComponent<playerStats>().money);
            Assert.Equal(100, Inv.ChickenDanceMinigameLogicRef.GameState);
        }

        [Fact]
        public void SlimeHoopsCosts150AndPaysATicketPerBallThroughTheHoop()
        {
            const string Hoops = "mouse " + Arcade + "Slime Hoops/";
            string shown = null;
            Play(Open(inv => inv.SlimeHoopsRef, 200), "wait 1", Hoops + "Play", "click", "wait 1", Hoops + "Shoot", "click", "wait 2",
                (Action<Inventory>)(inv => shown = inv.SlimeHoopsRef.GetComponent<BasketballLogic>().pointsTextRef.text), "wait 25");
            Assert.Equal(50, Inv.playerReference.GetComponent<playerStats>().money);
            Assert.Equal("1", shown);
            Assert.Equal(1, Inv.ArcadeTicketsEarned);
        }

        [Fact]
        public void TargetShootingCosts150AndAHitTargetScoresItsPoint()
        {
            string shown = null;
            Play(Open(inv => inv.TargetShootingRef, 200), "wait 1", "mouse Target Shooting/Target Shooting Menu/Start", "click", "wait 1",
                (Func<Inventory, object[]>)(inv => new object[] { "mouse Target Shooting/Targets/" + inv.TargetShootingLogicRef.TargetsHolderRef.transform.GetChild(0).name, "click", "wait 0.5" }),
                (Action<Inventory>)(inv => shown = inv.TargetShootingLogicRef.pointsTextRef.text));
            Assert.Equal(50, Inv.playerReference.GetComponent<playerStats>().money);
            Assert.Equal("1", shown);
        }

        [Fact]
        public void ChopperCosts50AndStacksALogOfEightSectionsWithTheBombOnTop()
        {
            Play(Open(inv => inv.ChopperRef, 60), "wait 1", "mouse " + Arcade + "Chopper/Start", "click", "wait 1");
            Assert.Equal(10, Inv.playerReference.GetComponent<playerStats>().money);
            var sections = Inv.ChopperRef.GetComponent<ChopperLogic>().SectionsRef.transform;
            Assert.Equal(8, sections.childCount);
            Assert.Equal(4, sections.GetChild(7).GetComponent<ChopperSectionInfo>().ChopperType);
        }
    }
}
