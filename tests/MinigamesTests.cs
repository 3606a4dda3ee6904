using System.Linq;
using UnityEngine;
using Xunit;

using static Tests.Run;

namespace Tests
{
    /// <summary>
    /// The Game Hall's machines, played from a new game by input lines: the cheat console (its gate: dialog and ambient
    /// sound off) skips to day 2 at 10:00, the player walks from the farm to the town, clicks the arcade's door, then
    /// the machines. The machines' luck is the Random stand-in's, seeded before the run.
    /// </summary>
    public class MinigamesTests
    {
        const string Arcade = "Arcade Canvas/";
        /// <summary>
        /// Hall carries "mouse " itself, so a path appended to it is a whole pointer line. Arcade
        /// does not, and needs the prefix added.
        /// </summary>
        const string Hall = "mouse Zones/Shop Zone/The Game Hall/";

        /// <summary>West through the Junction into the town, then a few steps north to the arcade's door.</summary>
        static readonly string[] ToTheArcadeDoor = { "press A", "wait 19", "release A", "wait 1", "press W", "wait 1.2", "release W", "wait 0.5" };

        /// <summary>
        /// The eight seconds let the skipped day finish before the time is set to 10.
        /// </summary>
        static readonly string[] IntoTown = QuietNewGame.Concat(Cheat("skipday")).Concat(new[] { "wait 8" }).Concat(Cheat("time 10")).Concat(ToTheArcadeDoor).ToArray();

        static readonly string[] IntoTheGameHall = IntoTown.Concat(new[] { "mouse Zones/Town Zone/Arcade - Door", "click", "wait 3" }).ToArray();

        static Run Play(int seed, params string[] lines)
        {
            // The seed comes before the whole run, walk included, so every draw along the way
            // follows it.
            Random.InitState(seed);
            return Run.Script(IntoTheGameHall.Concat(lines).ToArray());
        }

        static Inventory Inv => Object.FindObjectOfType<Inventory>();
        static int Money => Inv.playerStatsReference.money;

        const string Slot = "mouse " + Arcade + "Slot Machine/";
        /// <summary>
        /// All three reels are stopped in the same frame, one second after the spin, with three
        /// seconds for them to settle.
        /// </summary>
        static readonly string[] SpinAndStop = { Slot + "Spin", "click", "wait 1", Slot + "Stop Reel 1", "click", Slot + "Stop Reel 2", "click", Slot + "Stop Reel 3", "click", "wait 3" };

        [Fact]
        public void InTheGameHallTheSlotMachineShowsItsCostAndASpinPaysItsReelsInTickets()
        {
            var run = Play(2, new[] { Hall + "Slot Machine/Slot Machine Fixture", "click", "wait 1", "screen" }.Concat(SpinAndStop).ToArray());
            Assert.Equal(210, Inv.currentZoneNumber);
            Assert.Contains("Discovered The Game Hall.", run.Output);
            Assert.Contains("referenceToPlayerGUI_CostPerPlayArcade: 10", run.Output);
            // 500 at the start less the $10 spin is 490.
            Assert.Equal(490, Money);
            var slot = Inv.SlotMachineRef.GetComponent<SlotMachineLogic>();
            // Stopped (21) and paid as the reels show, or, when the reels gave the bonus, its automatic rounds (spinning 100, the
            // lever pulled 110, stopping 120, showing a round's result 121). The reels' order is shuffled by the machine's own unseeded System.Random.
            Assert.Contains(slot.SlotMachineState, new[] { 21, 100, 110, 120, 121 });
            // The tickets are checked only in the stopped state 21. The bonus rounds pay on their
            // own.
            if (slot.SlotMachineState == 21) Assert.Equal(Paid(slot), Inv.ArcadeTicketsEarned);
        }

        /// <summary>
        /// What the reels' symbols where they stopped pay in tickets: three alike their prize, two alike three (five when
        /// the third is the bonus symbol 0), none nothing.
        /// </summary>
        static int Paid(SlotMachineLogic slot)
        {
            // The floor of the reel's local y is the index into the remapped symbols: y 2.7 reads
            // index 2. A y below 0 would index out of range.
            int Symbol(GameObject reel, int[] symbols) => symbols[(int)System.Math.Floor(reel.transform.localPosition.y)];
            int a = Symbol(slot.SlotMachineReel1Ref, slot.Reel1PositionsRemapped), b = Symbol(slot.SlotMachineReel2Ref, slot.Reel2PositionsRemapped),
                c = Symbol(slot.SlotMachineReel3Ref, slot.Reel3PositionsRemapped);
            // All three alike are caught first, so the pair checks below see at most two alike.
            // For example, a = b = 4 and c = 0 pays 5.
            if (a == b && b == c) return slot.PrizeValues[a];
            if (a == b) return c == 0 ? 5 : 3;
            if (b == c) return a == 0 ? 5 : 3;
            if (a == c) return b == 0 ? 5 : 3;
            return 0;
        }

        [Fact]
        public void TheSlotMachineWithoutTenDollarsDoesNotSpin()
        {
            // 500 - 495 leaves $5, below the $10 a spin costs.
            var run = Play(7, Cheat("money -495").Concat(new[] { Hall + "Slot Machine/Slot Machine Fixture", "click", "wait 1", Slot + "Spin", "click", "wait 1", "screen" }).ToArray());
            Assert.Equal(5, Money);
            // State 0 shows the spin never started.
            Assert.Equal(0, Inv.SlotMachineRef.GetComponent<SlotMachineLogic>().SlotMachineState);
            Assert.Contains("Requires $10 to Play.", run.Output);
        }

        [Fact]
        public void TheArcadeIsLockedOnTheFestivalDay()
        {
            // Day 1 is the Cooking Festival's: the town's doors are locked.
            var run = Run.Script(QuietNewGame.Concat(ToTheArcadeDoor).Concat(new[] { "mouse Zones/Town Zone/Arcade - Door", "click", "wait 1", "screen" }).ToArray());
            Assert.Equal(10, Inv.currentZoneNumber);
            Assert.Contains("Locked during Festival.", run.Output);
        }

        /// <summary>
        /// The coin pusher's tray holds rows of tokens up to the pusher's furthest reach, so the pusher alone pays nothing;
        /// each token dropped ($10) is pushed into the rows, and what is pushed over the front edge falls into the prize
        /// detector, a ticket a token. The volcano erupts now and then and throws tokens and prizes onto the tray (or over
        /// its edge): a token pays a ticket, a green, purple or gold ticket 25, 50 or 100, another prize is an item. Whether
        /// it erupts, and what it throws, varies with the creatures about the hall, which draw from the same random numbers.
        /// </summary>
        [Fact]
        public void TokensDroppedIntoTheCoinPusherPushTokensOverItsEdgeAndEachPaysATicket()
        {
            const string Pusher = "mouse " + Arcade + "Coin Pusher/";
            int before = -1;
            var pieces = new System.Collections.Generic.Dictionary<CoinPusherTokenInfo, string>();
            // The pieces on the tray, each seen at least once before it can fly or be pushed over the edge (that takes longer than a second).
            System.Action Look = () => { foreach (var p in Inv.CoinPusherRef.GetComponent<CoinPusherLogic>().TokensRef.GetComponentsInChildren<CoinPusherTokenInfo>()) pieces[p] = p.itemName; };
            Random.InitState(2);
            var run = Run.Steps(IntoTheGameHall.Concat(new object[] { Hall + "Coin Pusher/Coin Pusher Fixture", "click", "wait 3",
                (System.Action)(() => before = Inv.ArcadeTicketsEarned), Look, Pusher + "Drop Coin" })
                .Concat(Enumerable.Range(0, 8).SelectMany(_ => new object[] { "click", "wait 1", Look }))
                .Concat(Enumerable.Range(0, 12).SelectMany(_ => new object[] { "wait 1", Look })));
            // An empty name is a token, worth 1 ticket. Any other prize is an item and pays 0
            // tickets.
            int Pays(string name) => name == "" ? 1 : name == "Green Arcade Ticket" ? 25 : name == "Purple Arcade Ticket" ? 50 : name == "Gold Arcade Ticket" ? 100 : 0;
            var won = pieces.Where(p => p.Key == null).Select(p => p.Value).ToList();
            Assert.Equal(0, before);
            // Eight clicks on Drop Coin at $10 each: 500 - 80 = 420.
            Assert.Equal(420, Money);
            // At least one token must have fallen.
            Assert.Contains("", won);
            Assert.Equal(won.Sum(Pays), Inv.ArcadeTicketsEarned);
            Assert.Equal(Inv.ArcadeTicketsEarned, Inv.ReturnNumberOfExactItemInInventory("Arcade Ticket"));
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void ThePrizeWheelStopCosts25CreditsAndGivesThePrizeItLandsOn()
        {
            // After the 25-credit stop, 75 credits remain.
            var run = Play(7, Hall + "Prize Wheel/Prize Wheel Fixture", "click", "wait 1", "mouse " + Arcade + "Prize Wheel/Stop Wheel", "click", "wait 10");
            Assert.Equal(75, Inv.ArcadeCredits);
            // Substring(7) drops "Prize: ", and Trim removes any trailing '\r'. Single fails on
            // zero lines or on two.
            var prize = run.Output.Split('\n').Single(l => l.StartsWith("Prize: ")).Trim().Substring(7);
            Assert.True(Inv.ReturnNumberOfExactItemInInventory(prize) >= 1);
        }

        /// <summary>Through the hall's west way into room 2.</summary>
        static readonly string[] IntoRoom2 = { "press A", "wait 1.2", "release A", "wait 3" };

        /// <summary>
        /// The treasure crane ($150 a round): the pit is filled with prizes as the player comes into the hall (seeded here);
        /// the main button stops the claw over the middle of the pit, it goes down, closes under what it meets, carries it
        /// back over the chute and lets go: what falls in is the player's (tickets as tickets). Then the claw is back at the start,
        /// and the close key (Escape) shuts the machine, the other machines being shut already.
        /// </summary>
        [Fact]
        public void TheCraneRoundCosts150AndWhatTheClawDropsIntoTheChuteIsThePlayers()
        {
            const string Crane = "mouse " + Arcade + "Crane Game/";
            CranePrizeInfo[] prizes = null;
            CraneGameLogic Logic() => Inv.CraneGameRef.GetComponent<CraneGameLogic>();
            Random.InitState(7);
            var run = Run.Steps(IntoTheGameHall.Concat(IntoRoom2).Concat(new object[] { Hall + "Crane Game/Crane Game Fixture", "click", "wait 3",
                (System.Action)(() => prizes = Logic().PrizesRef.GetComponentsInChildren<CranePrizeInfo>()),
                Crane + "Start", "click", "wait 1", Crane + "Main Button", "click", "wait 2", "click", "wait 1.7", "click", "wait 16", "tap Escape", "wait 1" }));
            var won = prizes.Where(p => p == null).Select(p => p.itemName).ToList();
            // 500 - 150 = 350.
            Assert.Equal(350, Money);
            Assert.NotEmpty(won);
            // Only the coloured tickets pay tickets. Other prizes pay 0 here and are checked in
            // the inventory below.
            Assert.Equal(won.Sum(n => n == "Green Arcade Ticket" ? 25 : n == "Purple Arcade Ticket" ? 50 : n == "Gold Arcade Ticket" ? 100 : 0), Inv.ArcadeTicketsEarned);
            Assert.All(won.Where(n => !n.Contains("Arcade Ticket")), n => Assert.True(Inv.ReturnNumberOfExactItemInInventory(n) >= 1));
            Assert.Equal(0, Logic().GameState);
            Assert.True(Logic().StartButtonRef.activeSelf);
            Assert.False(Inv.CraneGameRef.activeSelf);
            Assert.Equal(50, Inv.gameState);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void SlimeHoopsCosts150AndPaysATicketPerBallThroughTheHoop()
        {
            const string Hoops = "mouse " + Arcade + "Slime Hoops/";
            // Twenty-seven seconds cover the whole round after the one shot.
            Play(7, IntoRoom2.Concat(new[] { Hall + "Slime Hoops/Slime Hoops Fixture", "click", "wait 1", Hoops + "Play", "click", "wait 1", Hoops + "Shoot", "click", "wait 27" }).ToArray());
            Assert.Equal(350, Money);
            // Exactly one ticket: the one ball went through.
            Assert.Equal(1, Inv.ArcadeTicketsEarned);
        }

        [Fact]
        public void TheChopperCosts50AndStacksALogOfEightSectionsWithTheBombOnTop()
        {
            // Room 3 is behind its door at the back of the hall.
            Play(7, Hall + "Arcade Room 3 - Door", "click", "wait 3", Hall + "Chopper/Chopper Fixture", "click", "wait 1", "mouse " + Arcade + "Chopper/Start", "click", "wait 1");
            // 500 - 50 = 450.
            Assert.Equal(450, Money);
            var sections = Inv.ChopperRef.GetComponent<ChopperLogic>().SectionsRef.transform;
            Assert.Equal(8, sections.childCount);
            // The last of the eight children, index 7, must be of type 4.
            Assert.Equal(4, sections.GetChild(7).GetComponent<ChopperSectionInfo>().ChopperType);
        }

        /// <summary>On along the street west to the auction house's door, and in.</summary>
        static readonly string[] IntoTheAuctionHouse = { "press A", "wait 1.9", "release A", "wait 0.5", "mouse Zones/Town Zone/Auction Building - Door", "click", "wait 3" };

        /// <summary>Presses B once a second (a bid, whenever another bidder is ahead) until the lot is sold.</summary>
        static readonly string[] BidUntilSold = Enumerable.Range(0, 60).SelectMany(_ => new[] { "tap B", "wait 1" }).ToArray();

        [Fact]
        public void AtTheAuctionHouseBBidsAndTheWonLotIsThePlayers()
        {
            // The creatures about the town draw their wandering from the game's own System.Random: seeded too (once the start has
            // set the game's statics anew), so the lot drawn holds whatever ran before.
            Random.InitState(3);
            // The creatures' Random is set inside the steps, so it replaces the one the start
            // sets. 500 + 9500 makes the $10000 checked below.
            var run = Run.Steps(new object[] { (System.Action)(() => creatureAnimation.random = new System.Random(3)) }.Concat(IntoTown.Concat(Cheat("money 9500")).Concat(IntoTheAuctionHouse).Concat(new[] { "wait 7", "screen" }).Concat(Enumerable.Range(0, 12).SelectMany(_ => new[] { "wait 2", "screen" })).Concat(BidUntilSold).Concat(new[] { "wait 8", "screen" })));
            Assert.Equal(210, Inv.currentZoneNumber);
            Assert.Contains("The Next Auction will be starting in 15 Seconds..", run.Output);
            // The townsfolk of age log in as bidders; whether they outbid depends on the lot drawn (none for a lot worth $1).
            Assert.Matches(": [A-Z][a-z. ]+ logged into the Auction\\.", run.Output);
            Assert.DoesNotContain("at AuctionLogic.CheckForNPCBid", run.Output);
            var won = run.Output.Split('\n').Last(l => l.Contains("Congratulations! Ada won the auction! for $"));
            // The text after the last '$' must be a bare integer for int.Parse. Trim removes a
            // trailing '\r'.
            var paid = int.Parse(won.Substring(won.LastIndexOf('$') + 1).Trim());
            // B pressed on after the sale may win a following lot too: the won one is paid at the least.
            Assert.True(Money <= 10000 - paid);
        }

        /// <summary>Out of the auction house, east and south through the town to the Junction, east onto the farm.</summary>
        static readonly string[] FromTheAuctionOntoTheFarm =
        {
            "press S", "wait 1.5", "release S", "press A", "wait 0.45", "release A", "press S", "wait 0.45", "release S", "wait 1.5",
            "press D", "wait 1.3", "release D", "press S", "wait 2", "release S", "wait 1.5", "press D", "wait 9", "release D", "wait 1.5",
        };

        /// <summary>
        /// Livestock won at the auction is sent to the player's building for it, in the home zone (a calf to the barn, a chick
        /// to the chicken coop): walked home east on the farm to that building's door (the barn's east of the house's, the
        /// coop's west of it) and through it, the player finds it standing there, and a click on it makes it follow. (The
        /// creatures' own System.Random, which picks their idle moves, is seeded with UnityEngine's Random so that the same
        /// lot comes up.)
        /// </summary>
        [Theory]
        [InlineData(13, "Calf", "Male", "Barn", "8", "12[5-7]")]
        [InlineData(2, "Chick", "Female", "Chicken Coop", "6.85", "(69|7[01])")]
        public void LivestockWonAtTheAuctionStandsInItsBuildingAndFollowsWhenClicked(int seed, string lot, string gender, string building, string east, string x)
        {
            string stood = null;
            CreatureStats Won() => Object.FindObjectsOfType<CreatureStats>().Single(c => c.name == lot && c.gender == gender);
            var steps = new System.Collections.Generic.List<object> { (System.Action)(() => creatureAnimation.random = new System.Random(seed)) };
            // Take(80) keeps 40 of the 60 tap-and-wait pairs, about 40 s of bidding.
            steps.AddRange(IntoTown.Concat(Cheat("money 9500")).Concat(IntoTheAuctionHouse).Append("wait 31").Concat(BidUntilSold.Take(80)).Concat(FromTheAuctionOntoTheFarm)
                .Concat(new[] { "press D", "wait " + east, "release D", "wait 0.5", "mouse Zones/Farm Zone/" + building + " - Door", "click", "wait 3", "screen" }));
            // This reads, for example, "Player Home Zone 126.3". The pattern asks for a '.' after
            // the integer part, so an x with no fraction would not match.
            steps.Add((System.Action)(() => stood = Won().transform.parent.parent.name + " " + Won().transform.position.x));
            steps.AddRange(new[] { "mouse Zones/Player Home Zone/Creatures In Scene/" + lot + "/Sprite", "wait 0.3", "click", "wait 1", "screen" });
            // UnityEngine.Random is seeded just before the run, and the creatures' Random is
            // seeded by the first step.
            Random.InitState(seed);
            var run = Run.Steps(steps);
            Assert.Contains(lot + " was sent to your " + building + ".", run.Output);
            Assert.Contains("Discovered Your " + building + ".", run.Output);
            Assert.Equal(200, Inv.currentZoneNumber);
            Assert.Matches("^Player Home Zone " + x + "\\.", stood);
            Assert.Contains(lot + " is now following.", run.Output);
            // Following means the creature's parent is now the pets' transform.
            Assert.Equal(Inv.petsReference.transform, Won().transform.parent);
            Assert.DoesNotContain("Exception", run.Output);
        }

        [Fact]
        public void ABidBeyondThePlayersGoldIsRefused()
        {
            Random.InitState(3);
            // 500 - 500 leaves $0, so any bid is beyond the money.
            var run = Run.Script(IntoTown.Concat(Cheat("money -500")).Concat(IntoTheAuctionHouse).Concat(new[] { "wait 31", "tap B", "wait 1", "screen" }).ToArray());
            Assert.Contains("Insufficient Funds", run.Output);
            // A refused bid is not counted.
            Assert.Equal(0, Inv.referenceToAuctionLogic.timesPlayerHasBidDuringThisAuction);
            Assert.DoesNotContain("Ada bid for $", run.Output);
        }

        [Fact]
        public void OnTheSpringPlantingFestivalTheSignsYesStartsTheFestivalsCutscene()
        {
            // The cheat console's day 4 sleeps into the festival's morning; its sign stands where the road enters the town.
            var run = Run.Script(QuietNewGame.Concat(Cheat("day 4")).Concat(new[] { "wait 8", "press A", "wait 19", "release A", "wait 1",
                "mouse Zones/Town Zone/Spring Planting Festival Sign/Spring Planting Festival Sign Fixture", "click", "wait 1", "screen",
                "mouse Festival Canvas/Spring Planting Festival Confirm/Panel/Yes", "click", "wait 3" }).ToArray());
            Assert.Contains("Today is the Spring Planting Festival at Town", run.Output);
            Assert.Contains("Spring Planting Festival Confirm/Panel/Question: Are you ready to conclude the festival and begin the cutscene?", run.Output);
            Assert.True(Inv.InACutscene);
            Assert.True(Inv.completed_Cutscene_SpringPlantingFestival);
            Assert.Contains("Rufus Moving to Specific Location For Cutscene", run.Output);
        }
    }
}
