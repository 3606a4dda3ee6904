using System;
using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The town's shop doors and what lies behind them in the Shop Zone (210): The Game Hall's rooms with their
        /// machines (RepairThis of each machine's type), the racetrack's entrance and the livestock auction house.
        /// A door is clicked by its "&lt;Name&gt; - Door" collider; the rooms are joined by WarpWithinZone triggers.
        /// </summary>
        static partial void Shops(Inventory inv)
        {
            var town = inv.ZoneReferences[10].transform;
            var shop = inv.ZoneReferences[210].transform;
            // Outside the arcade, where the town puts the player leaving it (variation 210): a few steps west and north
            // of where the road from the Junction comes into the town (Path_TownZone_ToJunction, 388 9.2 -1.05); the
            // auction house and the racetrack further west along the street.
            inv.Path_TownZone_ToArcade = new Vector3(380f, 9.2f, 5f);
            var outside = inv.Path_TownZone_ToArcade;
            Door(town, "Arcade", outside + new Vector3(0, 1, 2.5f));
            Door(town, "Auction Building", outside + new Vector3(-10, 1, 2.5f));
            Door(town, "Racetrack", outside + new Vector3(-20, 1, 2.5f));

            // The machines' hints show the keys' pictures, each line of the hint its key's picture as its child.
            foreach (var input in UnityEngine.Object.FindObjectsOfType<NewInputSecondAttempt>(true)) KeyArt(input);
            foreach (Transform line in inv.repairingInformationTextReference2.transform) SceneHost.BuildWhenReached(line.gameObject);
            GameHall(inv, shop);
            Racetrack(inv, shop);
            AuctionHouse(inv, shop);
            Festivals(inv);
            Interiors(inv);
        }

        /// <summary>
        /// The shops and halls that the townsfolk's schedules walk into, each behind its door ("&lt;Name&gt; - Door", over
        /// the spot its schedules walk to outside), the door putting the player where the code says (SetZonePos); the way
        /// back a WarpWithinZone trigger three steps behind that spot, to the outdoor spot the code keeps for the door
        /// (the town's ways in without one of their own, Simon's Saveur's among them, lead out to where the Junction's road comes in).
        /// </summary>
        static void Interiors(Inventory inv)
        {
            foreach (var (name, zone, outside, inZone, inside, back) in new (string, int, Vector3, int, Vector3, int)[]
            {
                ("General Store", 5, inv.Path_JunctionZone_ToGeneralStore, 210, inv.Path_GeneralStore_ToJunction, 100),
                ("Gardening Shop", 5, inv.Path_JunctionZone_ToGardeningShop, 210, inv.Path_GardeningShop_ToJunction, 102),
                ("Clinic", 5, inv.Path_JunctionZone_ToClinic, 210, new Vector3(261.19f, 10f, -0.41f), 90),
                ("Bakery", 5, inv.Path_JunctionZone_ToBakery, 210, new Vector3(361.5f, 10f, -0.73f), 130),
                ("Library", 10, inv.Path_TownZone_ToLibrary, 210, inv.Path_Library_ToTown, 110),
                ("Community Center", 10, inv.Path_TownZone_ToCommunityCenter, 232, new Vector3(57.26f, 10f, 0.5967f), 50),
                ("Fish Market", 10, inv.Path_TownZone_ToFishMarket, 210, new Vector3(461f, 10f, -0.35f), 0),
                ("Japanese Restaurant", 10, inv.Path_TownZone_ToJapaneseRestaurant, 210, new Vector3(561f, 10f, -0.79f), 0),
                ("Church", 10, inv.Path_TownZone_ToChurch, 210, new Vector3(811f, 10f, -0.35f), 0),
                ("Bar Hotel", 10, inv.Path_TownZone_ToBar, 210, new Vector3(1211f, 10f, -0.188f), 0),
                ("Simons Restaurant", 10, Vector3.zero, 210, new Vector3(4004.98f, 10f, 8.6265f), 0),
            })
            {
                // Simon's Saveur's door stands in the town already (host/Scenes/Game.NPCs.cs).
                if (outside != Vector3.zero) Door(inv.ZoneReferences[zone].transform, name, outside + new Vector3(0, 1, 2.5f));
                Warp(inv.ZoneReferences[inZone].transform, name + " To " + inv.ZoneReferences[zone].name, inside + new Vector3(0, 0, -3.5f), zone, back);
            }
        }

        /// <summary>
        /// The Game Hall: the main hall (spot 220) with the slot machine, prize wheel, coin pusher and ticket machine;
        /// the back rooms through its warps west and east (arriving at 222 and 224, back at 221 and 223) with the crane
        /// games and slime hoops, and target shooting, hungry cows and pickaxe power; room 3 (225) behind its door with
        /// the chopper and the chicken dance.
        /// </summary>
        static void GameHall(Inventory inv, Transform shop)
        {
            var hall = new GameObject("The Game Hall").transform;
            hall.SetParent(shop, false);
            var entrance = new Vector3(710.95f, 10f, -0.8f);
            Warp(hall, "To Town", entrance + new Vector3(0, 0, -3.5f), 10, 210);
            Machine(hall, "Slot Machine", RepairThis.Types.SlotMachine, entrance + new Vector3(-2, 1, 2));
            Machine(hall, "Prize Wheel", RepairThis.Types.PrizeWheel, entrance + new Vector3(2, 1, 2));
            Machine(hall, "Coin Pusher", RepairThis.Types.CoinPusher, entrance + new Vector3(-3.5f, 1, 3.5f));
            Machine(hall, "Ticket Machine", RepairThis.Types.TicketMachine, entrance + new Vector3(3.5f, 1, 3.5f));
            // The doors to the back rooms; each room's arrival spot, and its way back.
            Warp(hall, "To Room 2", entrance + new Vector3(-7, 0, 0), 210, 222);
            Warp(hall, "To Room 4", entrance + new Vector3(7, 0, 0), 210, 224);
            Door(hall, "Arcade Room 3", entrance + new Vector3(0, 1, 3.8f));

            var room2 = new Vector3(1303.96f, 10f, 11.02f);
            Warp(hall, "To Hall", room2 + new Vector3(0, 0, -3.5f), 210, 221);
            Machine(hall, "Crane Game", RepairThis.Types.CraneGame, room2 + new Vector3(-2.5f, 1, 2));
            Machine(hall, "Slime Hoops", RepairThis.Types.SlimeHoops, room2 + new Vector3(2.5f, 1, 2));
            TicketCrane(inv, hall, room2 + new Vector3(0, 0, 4.5f));

            var room4 = new Vector3(1297.44f, 10f, 15.38f);
            Warp(hall, "To Hall", room4 + new Vector3(0, 0, -3.5f), 210, 223);
            Machine(hall, "Target Shooting", RepairThis.Types.TargetShooting, room4 + new Vector3(-2, 1, 2));
            Machine(hall, "Hungry Cows", RepairThis.Types.HungryCows, room4 + new Vector3(2, 1, 2));
            Machine(hall, "Pickaxe Power", RepairThis.Types.PickaxePower, room4 + new Vector3(0, 1, 4));

            var room3 = new Vector3(1400f, 10f, -0.25f);
            Warp(hall, "To Hall", room3 + new Vector3(0, 0, -3.5f), 210, 220);
            Machine(hall, "Chopper", RepairThis.Types.Chopper, room3 + new Vector3(-2, 1, 2));
            // The chicken dance machine comes in with the Chicken Festival.
            inv.ChickenPoseMinigameInArcadeRef = Machine(hall, "Chicken Dance", RepairThis.Types.ChickenDance2, room3 + new Vector3(2, 1, 2)).transform.parent.gameObject;
            inv.ChickenPoseMinigameInArcadeRef.SetActive(false);
        }

        /// <summary>
        /// The ticket crane: four prize spots, each bought by its own button (RepairThis of type TicketCraneButton by
        /// spot number); the claw (six fingers and the holder of a grabbed prize) and the prize template.
        /// </summary>
        static void TicketCrane(Inventory inv, Transform hall, Vector3 at)
        {
            var root = new GameObject("Ticket Crane");
            root.transform.SetParent(hall, false);
            root.transform.position = at;
            var crane = inv.TicketCraneLogicRef = root.AddComponent<TicketCraneLogic>();
            crane.PrizesRef = inv.TicketcranePrizesHolderRef = new GameObject("Prizes");
            crane.PrizesRef.transform.SetParent(root.transform, false);
            for (int i = 0; i < 4; i++)
            {
                var spot = new GameObject("Prize Spot " + i);
                spot.transform.SetParent(crane.PrizesRef.transform, false);
                spot.transform.localPosition = new Vector3(4f + 2f * i, 1f, 0f);
            }
            crane.ClawRef = new GameObject("Claw");
            crane.ClawRef.transform.SetParent(root.transform, false);
            for (int i = 0; i < 6; i++) new GameObject("Finger " + i).transform.SetParent(crane.ClawRef.transform, false);
            crane.ParentToStorePickedUpBallRef = new GameObject("Grabbed Prize");
            crane.ParentToStorePickedUpBallRef.transform.SetParent(crane.ClawRef.transform, false);
            var templates = new GameObject("Ticket Crane Templates");
            templates.SetActive(false);
            var prize = new GameObject("Crane Prize");
            prize.transform.SetParent(templates.transform, false);
            prize.AddComponent<SpriteRenderer>();
            prize.AddComponent<SphereCollider>().radius = 0.3f;
            prize.AddComponent<Rigidbody>().useGravity = false;
            prize.AddComponent<CranePrizeInfo>();
            crane.CranePrizePrefab = inv.TicketCranePrizePrefab = prize;
            var buttons = new RepairThis[4];
            for (int i = 0; i < 4; i++)
            {
                buttons[i] = Machine(root.transform, "Ticket Crane Button " + (i + 1), RepairThis.Types.TicketCraneButton, at + new Vector3(-1.5f + i, 0.5f, -1f));
                buttons[i].TicketCraneButtonNumber = i;
            }
            inv.PrizeCraneRepairThis0Ref = buttons[0]; inv.PrizeCraneRepairThis1Ref = buttons[1];
            inv.PrizeCraneRepairThis2Ref = buttons[2]; inv.PrizeCraneRepairThis3Ref = buttons[3];
        }

        /// <summary>
        /// The racetrack (spot 230): RacingLogic with its tracks (splines by race type: the race 0, the pulling trainings
        /// 100 and 101), the finish points, the starting gate and position, the holder of the racing pets and the
        /// pulling rock; the race's sign (RepairThis of type Racing: $100 and a following pet); the way back to the town.
        /// </summary>
        static void Racetrack(Inventory inv, Transform shop)
        {
            var spot = new Vector3(3011f, 10f, -0.35f);
            var root = new GameObject("Racetrack");
            root.transform.SetParent(shop, false);
            root.transform.position = spot;
            Warp(root.transform, "To Town", spot + new Vector3(0, 0, -3.5f), 10, 210);
            var racing = inv.referenceTo_RacingLogic = root.AddComponent<RacingLogic>();
            GameObject Part(string name, Vector3 at)
            {
                var go = new GameObject(name);
                go.transform.SetParent(root.transform, false);
                go.transform.position = at;
                return go;
            }
            racing.RaceTrack_SplineComputerRefArray = new Dreamteck.Splines.SplineComputer[(int)RacingLogic.raceTypes.Training_Pulling_UpHill + 1];
            foreach (var type in new[] { RacingLogic.raceTypes.Standard, RacingLogic.raceTypes.Training_Pulling_FlatGround, RacingLogic.raceTypes.Training_Pulling_UpHill })
            {
                var track = Part("Track " + type, spot).AddComponent<Dreamteck.Splines.SplineComputer>();
                track.SetPoints(new[] { new Dreamteck.Splines.SplinePoint(spot + new Vector3(0, 0, 5)), new Dreamteck.Splines.SplinePoint(spot + new Vector3(40, 0, 5)),
                    new Dreamteck.Splines.SplinePoint(spot + new Vector3(40, 0, 25)), new Dreamteck.Splines.SplinePoint(spot + new Vector3(0, 0, 25)) });
                racing.RaceTrack_SplineComputerRefArray[(int)type] = track;
            }
            racing.ArrayOfRacetrackFinishingPoints = new[] { Part("Finish", spot + new Vector3(0, 0, 25)) };
            racing.winningResultsOrder = new GameObject[4];
            racing.petsInRacetrackReference = Part("Racing Pets", spot);
            racing.racetrackStartingGateReference = Part("Starting Gate", spot + new Vector3(0, 0, 5));
            racing.racetrackStartingPosition = Part("Starting Position", spot + new Vector3(0, 0, 5));
            var rock = racing.referenceTo_PullingRockObject = Part("Pulling Rock", spot + new Vector3(0, 0, 5));
            rock.AddComponent<Pathfinding.AIPath>();
            rock.AddComponent<Pathfinding.AIDestinationSetter>();
            var rockSprite = new GameObject("Sprite");
            rockSprite.transform.SetParent(rock.transform, false);
            rockSprite.AddComponent<SpriteRenderer>();
            var sign = Machine(root.transform, "Race Sign", RepairThis.Types.Racing, spot + new Vector3(2, 1, 2));
            sign.raceType = RacingLogic.raceTypes.Standard;
        }

        /// <summary>
        /// The livestock auction house (spot 280): AuctionLogic, off until the player enters; its board (bids, next bid,
        /// who listed the lot, titles, "sold"), the lot's stand and the up-to-bat pictures, the eight bidders' pictures with
        /// their names, the "B to Bid" hint; the confirm menu for auctioning off a pet (closed).
        /// </summary>
        static void AuctionHouse(Inventory inv, Transform shop)
        {
            var spot = new Vector3(1011.04f, 10f, -0.24f);
            var root = new GameObject("Livestock Auction House");
            root.transform.SetParent(shop, false);
            root.transform.position = spot + new Vector3(0, 2, 5);
            Warp(root.transform, "To Town", spot + new Vector3(0, 0, -3.5f), 10, 210);
            var auction = inv.referenceToAuctionLogic = root.AddComponent<AuctionLogic>();
            auction.enabled = false;
            GameObject Part(string name, Transform under)
            {
                var go = new GameObject(name);
                go.transform.SetParent(under, false);
                return go;
            }
            TMPro.TextMeshPro Text(string name, Transform under) => Part(name, under).AddComponent<TMPro.TextMeshPro>();
            var board = auction.referenceToAuctionGUI = Part("Auction Board", root.transform);
            auction.referenceToAuctionGUI_BidText = Text("Bids", board.transform);
            auction.referenceToAuctionGUI_nextBidText = Text("Next Bid", board.transform);
            auction.referenceToAuctionGUI_AdditionalInfoText = Text("Listed By", board.transform);
            auction.referenceToAuctionGUI_BidsTitle = Text("Bids Title", root.transform);
            auction.referenceToAuctionGUI_UptoBatTitle = Text("Up Next", root.transform);
            auction.referenceToAuctionGUI_SoldText = Text("Sold", root.transform);
            board.SetActive(false);
            // The hint shows the key's picture as its child.
            auction.ToBidTextRef = Text("To Bid", root.transform);
            SceneHost.BuildWhenReached(auction.ToBidTextRef.gameObject);
            auction.referenceToAuctionStand = Part("Auction Stand", root.transform);
            auction.referenceToItemsToBeAuctioned = Part("Lot", auction.referenceToAuctionStand.transform);
            auction.HolderOfUptoBatLivestockRef = Part("Up Next Livestock", root.transform);
            var upNext = Part("Up Next Picture", root.transform);
            auction.UptoBatSpriteRef = upNext.AddComponent<SpriteRenderer>();
            upNext.AddComponent<ItemData>();
            auction.UptoBatLivestockSpriteRef = Part("Up Next Livestock Picture", root.transform).AddComponent<SpriteRenderer>();
            auction.ListOfNPCsOnDisplayRef = Part("Bidders", root.transform);
            for (int i = 0; i < 8; i++)
            {
                var bidder = Part("Bidder " + (i + 1), auction.ListOfNPCsOnDisplayRef.transform);
                bidder.AddComponent<SpriteRenderer>();
                Text("Name", bidder.transform);
            }
            inv.ConfirmYesAuctionOffPetSettingsMenuRef = ConfirmMenu(Canvas("Auction Canvas").transform, "Auction Off Pet", auction.YesAuctionOffPet, auction.NoAuctionOffPet);
        }

        /// <summary>
        /// The festivals, each in its zone: the festival's objects and its mark on the map (off until TurnOnFestivalStuff
        /// turns on the day's), its sign (RepairThis of its *_CutsceneTrigger type) whose confirm menu's Yes starts its
        /// cutscene; the town's everyday decorations and Simon's everyday dining room (on).
        /// </summary>
        static void Festivals(Inventory inv)
        {
            // The calendar's stored event: the template of each festival day that the new game puts on the calendar.
            if (inv.StoredCalendarInfoGameObjectPrefab == null)
            {
                var holder = new GameObject("Calendar Templates");
                holder.SetActive(false);
                inv.StoredCalendarInfoGameObjectPrefab = new GameObject("Stored Calendar Info");
                inv.StoredCalendarInfoGameObjectPrefab.transform.SetParent(holder.transform, false);
                inv.StoredCalendarInfoGameObjectPrefab.AddComponent<CalendarInfo>();
            }

            var canvas = Canvas("Festival Canvas");
            var t = typeof(Inventory);
            foreach (var (name, zone, at, type) in FestivalPlaces)
            {
                var key = name.Replace(" ", "");
                var festival = new GameObject(name);
                festival.transform.SetParent(inv.ZoneReferences[zone].transform, false);
                festival.transform.position = at;
                festival.SetActive(false);
                t.GetField(key + "Ref").SetValue(inv, festival);
                var map = new GameObject(name + " On Map");
                map.SetActive(false);
                t.GetField((key == "FireworksCelebration" ? "FireworksFestival" : key == "BeachDance" ? "BarnDance" : key) + "_FestivalOnMapRef").SetValue(inv, map);
                // The sign: its own object where the inventory holds it, else part of the festival's objects.
                var signField = t.GetField("Start_" + key + "_CutsceneSignRef");
                // The town's festivals are announced by their sign where the road from the Junction enters the town.
                var signAt = signField != null && zone == 10 ? new Vector3(384f, 10.2f, 2.5f) : at + new Vector3(2, 1, 2);
                var sign = Machine(signField != null ? festival.transform.parent : festival.transform, name + " Sign", type, signAt);
                if (signField != null) { sign.transform.parent.gameObject.SetActive(false); signField.SetValue(inv, sign.transform.parent.gameObject); }
                var start = t.GetMethod("StartCutscene_" + key) ?? t.GetMethod("StartCutscene_" + key + "1");
                var startCutscene = (Action)Delegate.CreateDelegate(typeof(Action), inv, start);
                var menu = ConfirmMenu(canvas.transform, name, () => { inv.closeAllMenus(true); startCutscene(); }, () => inv.closeAllMenus(true));
                t.GetField("ConfirmYes_" + key + "Cutscene_MenuRef").SetValue(inv, menu);
            }
            // What the festivals put away or bring out beside their own objects.
            inv.NotInTownFestivalsRef = new GameObject("Town Decorations");
            inv.NotInTownFestivalsRef.transform.SetParent(inv.ZoneReferences[10].transform, false);
            inv.BeachDance_NonFestivalRef = new GameObject("Beach Everyday");
            inv.BeachDance_NonFestivalRef.transform.SetParent(inv.ZoneReferences[15].transform, false);
            var simons = inv.ZoneReferences[210].transform;
            inv.SimonsRestaurant_NotFestivalRef = new GameObject("Simon's Saveur Dining Room");
            inv.SimonsRestaurant_NotFestivalRef.transform.SetParent(simons, false);
            inv.SimonsRestaurant_FestivalRef = new GameObject("Simon's Saveur Festival Hall");
            inv.SimonsRestaurant_FestivalRef.transform.SetParent(simons, false);
            inv.SimonsRestaurant_FestivalRef.SetActive(false);
            inv.SubmitToCookingFestivalRef = Machine(inv.CookingFestivalRef.transform, "Cooking Festival Submission", RepairThis.Types.CookingFestivalSubmission, new Vector3(4008f, 11f, 12f)).transform.parent.gameObject;
            ItemData Dish(int i)
            {
                var dish = new GameObject("Competitor Dish " + i);
                dish.transform.SetParent(inv.CookingFestivalRef.transform, false);
                dish.transform.position = new Vector3(4197f + 2f * i, 11f, 15f);
                dish.AddComponent<SpriteRenderer>();
                dish.SetActive(false);
                return dish.AddComponent<ItemData>();
            }
            (inv.CookingCompetitor1_Food, inv.CookingCompetitor2_Food, inv.CookingCompetitor3_Food) = (Dish(1), Dish(2), Dish(3));
            // The competition's themes (FestivalThemes), each with the dish list of its name that the scene holds (the judge reads
            // the list, the finalists are drawn from the theme's). Nothing sets the year's theme off the first: the recipe book's Asian dishes.
            Fill(inv.AsianCuisine, "Kawaii Bento Box", "Takoyaki", "Okonomiyaki", "Temaki Roll", "Schezwan Noodle Sandwich", "Thai Green Papaya Salad",
                "Teriyaki Jerky", "Kim Chi", "Crab Rangoon", "Stone Pot Bibimbap", "Pho", "Kings Ramen", "Tempura", "Tako Tamago", "Sashimi Platter",
                "Taiyaki Ice Cream", "Shrimp Lettuce Wrap", "Chicken Curry", "Sticky Rice", "Blossom Rolls", "Zaru Soba", "Gyoza", "Assorted Nigiri Sushi",
                "Fruit Sando", "Summer Rolls", "Century Egg", "Peking Duck with Five Spice Glaze", "Mochi Ice Cream", "Matcha Milk Bread Turtle",
                "Squid Ink Ramen", "Killer Ramen", "Fortune Cookie");
            foreach (var theme in inv.Return_FestivalThemes())
                inv.themes[theme] = (System.Collections.Generic.List<string>)t.GetField(string.Concat(Array.ConvertAll(theme.Split(' '), w => char.ToUpper(w[0]) + w.Substring(1)))).GetValue(inv);
            inv.ChickenFestivalCutsceneThingyRef = new GameObject("Chicken Festival Stage");
            inv.ChickenFestivalCutsceneThingyRef.transform.SetParent(inv.ChickenFestivalRef.transform.parent, false);
            inv.ChickenFestivalCutsceneThingyRef.SetActive(false);
        }

        /// <summary>Where each festival is held: its zone, the spot its objects stand at, its sign's type.</summary>
        static readonly (string, int, Vector3, RepairThis.Types)[] FestivalPlaces =
        {
            ("Cooking Festival", 210, new Vector3(4004.98f, 10f, 8.63f), RepairThis.Types.CookingFestival_CutsceneTrigger),
            ("Spring Planting Festival", 10, new Vector3(196f, 4f, 16f), RepairThis.Types.SpringPlantingFestival_CutsceneTrigger),
            ("Cherry Blossom Festival", 10, new Vector3(210f, 4f, 30f), RepairThis.Types.CherryBlossomFestival_CutsceneTrigger),
            ("Chicken Festival", 20, new Vector3(134f, 0f, 10f), RepairThis.Types.ChickenFestival_CutsceneTrigger),
            ("Fireworks Celebration", 41, new Vector3(60f, 50f, 50f), RepairThis.Types.FireworksCelebration_CutsceneTrigger),
            ("Fishing Festival", 15, new Vector3(60f, 0f, 10f), RepairThis.Types.FishingFestival_CutsceneTrigger),
            ("Beach Dance", 15, new Vector3(80f, 0f, 10f), RepairThis.Types.BeachDance_CutsceneTrigger),
            ("Cow Festival", 10, new Vector3(220f, 4f, 20f), RepairThis.Types.CowFestival_CutsceneTrigger),
            ("Pumpkin Festival", 10, new Vector3(230f, 4f, 20f), RepairThis.Types.PumpkinFestival_CutsceneTrigger),
            ("Rare Livestock Auction", 210, new Vector3(1011.04f, 10f, 3f), RepairThis.Types.RareLivestockAuction_CutsceneTrigger),
            ("Ramen Eating Competition", 10, new Vector3(240f, 4f, 20f), RepairThis.Types.RamenEatingCompetition_CutsceneTrigger),
            ("Winter Festival", 10, new Vector3(250f, 4f, 20f), RepairThis.Types.WinterFestival_CutsceneTrigger),
            ("New Years Celebration", 10, new Vector3(260f, 4f, 20f), RepairThis.Types.NewYearsCelebration_CutsceneTrigger),
        };

        /// <summary>
        /// A confirm menu (closed): its panel (child 0) holds Yes, No, the frame, the title and the question (child 4),
        /// which the code writes.
        /// </summary>
        static GameObject ConfirmMenu(Transform canvas, string name, Action yes, Action no)
        {
            var menu = UI(name + " Confirm", canvas);
            var panel = UI("Panel", menu.transform);
            ArcadeButtons(panel.transform, ("Yes", yes), ("No", no));
            UI("Frame", panel.transform, typeof(Image));
            Label("Title", panel.transform, name);
            UI("Question", panel.transform, typeof(TextMeshProUGUI));
            menu.SetActive(false);
            return menu;
        }

        /// <summary>A door: clicked through its 2D collider, by the name the door code reads.</summary>
        static GameObject Door(Transform parent, string name, Vector3 at)
        {
            var door = new GameObject(name + " - Door");
            door.transform.SetParent(parent, false);
            door.transform.position = at;
            door.AddComponent<SpriteRenderer>();
            door.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 2f);
            return door;
        }

        /// <summary>A machine: its named parent, and the clickable part with the RepairThis of its type, in working order.</summary>
        static RepairThis Machine(Transform parent, string name, RepairThis.Types type, Vector3 at)
        {
            var machine = new GameObject(name);
            machine.transform.SetParent(parent, false);
            machine.transform.position = at;
            var part = new GameObject(name + " Fixture");
            part.transform.SetParent(machine.transform, false);
            part.AddComponent<SpriteRenderer>();
            part.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 2f);
            var repair = part.AddComponent<RepairThis>();
            repair.Type = type;
            repair.repaired = true;
            return repair;
        }

        /// <summary>A walk-in trigger to another zone and spot.</summary>
        static void Warp(Transform parent, string name, Vector3 at, int zone, int spot) =>
            Exit(parent, name, at, zone, spot, new Vector3(3, 4, 1));
    }
}
