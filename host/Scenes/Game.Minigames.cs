using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The arcade's minigame panels: inactive until a machine opens one; their buttons call the logic as the prefabs' events do.</summary>
        static partial void Minigames(Inventory inv)
        {
            // The minigames read the pad's direction from the scene's one input reader.
            if (UnityEngine.Object.FindObjectOfType<NewInputSecondAttempt>(true) == null) new GameObject("Input").AddComponent<NewInputSecondAttempt>();
            inv.FadedPoseSprites = ArcadeArt("Faded Pose", 4);
            var canvas = Canvas("Arcade Canvas");
            inv.SlotMachineRef = SlotMachine(canvas.transform);
            inv.PrizeWheelRef = PrizeWheel(canvas.transform);
            inv.CoinPusherRef = CoinPusher(canvas.transform);
            inv.CraneGameRef = Crane(canvas.transform);
            inv.SlimeHoopsRef = SlimeHoops(canvas.transform);
            Snowboarding(inv);
            inv.TargetShootingRef = TargetShooting("Target Shooting");
            inv.TargetShootingLogicRef = inv.TargetShootingRef.GetComponent<TargetShootingLogic>();
            inv.ChopperRef = Chopper(canvas.transform);
            // The festivals' own machines (standing at the Spring Planting Festival: host/Scenes/Game.Festivals.cs): target shooting, the chopper and pickaxe power.
            inv.TargetShooting2Ref = TargetShooting("Festival Target Shooting");
            inv.Chopper2Ref = Chopper(canvas.transform, "Festival Chopper");
            inv.HungryCowsRef = HungryCows(canvas.transform);
            inv.PickaxePowerRef = PickaxePower(canvas.transform, "Pickaxe Power", 0);
            inv.PickaxePower2Ref = PickaxePower(canvas.transform, "Festival Pickaxe Power", 1);
            inv.ChickenDanceMinigameRef = ChickenDance(canvas.transform);
            inv.ChickenDanceMinigameLogicRef = inv.ChickenDanceMinigameRef.GetComponent<ChickenDanceMinigameLogic>();
        }

        /// <summary>
        /// The input reader's key pictures (two scene assets: the keyboard's keys and the pad's buttons), which the
        /// machines' "Click to Use" hints show: a blank picture for every key and button.
        /// </summary>
        static void KeyArt(NewInputSecondAttempt input)
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var keyboard = typeof(NewInputSecondAttempt).GetField("keyboard", flags);
            var xbox = typeof(NewInputSecondAttempt).GetField("Xbox", flags);
            if (keyboard.GetValue(input) != null && xbox.GetValue(input) != null) return;
            var keys = ScriptableObject.CreateInstance<keySprites>();
            typeof(keySprites).GetField("keys", flags).SetValue(keys, Enum.GetValues(typeof(KeyCode)).Cast<KeyCode>().Distinct()
                .Select(k => new keySprite { KeyType = k, Sprite = (Sprite)Placeholder.Make(typeof(Sprite), "Key " + k) }).ToArray());
            if (keyboard.GetValue(input) == null) keyboard.SetValue(input, keys);
            if (xbox.GetValue(input) != null) return;
            var pad = ScriptableObject.CreateInstance<ControllerSprite>();
            typeof(ControllerSprite).GetField("keys", flags).SetValue(pad, Enum.GetValues(typeof(ControllerKeyType)).Cast<ControllerKeyType>().Distinct()
                .Select(k => new controllerKeySprite { KeyType = k, Sprite = (Sprite)Placeholder.Make(typeof(Sprite), "Button " + k) }).ToArray());
            xbox.SetValue(input, pad);
        }

        static GameObject ArcadePanel(string name, Transform parent)
        {
            var panel = UI(name, parent);
            SceneHost.BuildWhenReached(panel);
            panel.SetActive(false);
            return panel;
        }

        static void ArcadeButtons(Transform parent, params (string name, Action action)[] buttons)
        {
            foreach (var (name, action) in buttons) ArcadeButton(parent, name, action);
        }

        static GameObject ArcadeButton(Transform parent, string name, Action action)
        {
            var button = UI(name, parent, typeof(Image), typeof(Button));
            SceneHost.BuildWhenReached(button);
            button.GetComponent<Button>().onClick.AddListener(() => action());
            return button;
        }

        static Sprite[] ArcadeArt(string name, int n) => Enumerable.Range(0, n).Select(i => (Sprite)Placeholder.Make(typeof(Sprite), name + " " + i)).ToArray();

        /// <summary>The slot machine: three reels of nine symbols, a lever and three reel stoppers.</summary>
        static GameObject SlotMachine(Transform parent)
        {
            var panel = ArcadePanel("Slot Machine", parent);
            var slot = panel.AddComponent<SlotMachineLogic>();
            slot.buttonSprites = ArcadeArt("Slot Button", 4);
            slot.spinKnobSprites = ArcadeArt("Spin Knob", 7);
            slot.StopperIndictorLightSprites = ArcadeArt("Stopper Light", 3);
            slot.SlotMachineSprites = ArcadeArt("Slot Symbol", 10);
            slot.SlotMachineSprites_Fishing = ArcadeArt("Slot Fish", 10);
            slot.SlotMachineSprites_FishingBonus = ArcadeArt("Slot Fish Bonus", 10);
            slot.PrizeValues = new[] { 10, 15, 20, 25, 30, 40, 50, 75, 100 };
            slot.Reel1PositionsRemapped = Enumerable.Range(0, 9).ToArray();
            slot.Reel2PositionsRemapped = Enumerable.Range(0, 9).ToArray();
            slot.Reel3PositionsRemapped = Enumerable.Range(0, 9).ToArray();
            ArcadeButtons(panel.transform, ("Spin", slot.PullLever), ("Auto Spin", slot.PullLever_Auto),
                ("Stop Reel 1", slot.StopReel1), ("Stop Reel 2", slot.StopReel2), ("Stop Reel 3", slot.StopReel3), ("Close", slot.CloseMinigame));
            return panel;
        }

        /// <summary>The prize wheel: eight prizes round a wheel, one stop button.</summary>
        static GameObject PrizeWheel(Transform parent)
        {
            var panel = ArcadePanel("Prize Wheel", parent);
            var wheel = panel.AddComponent<SpinToWinLogic>();
            ArcadeButtons(panel.transform, ("Stop Wheel", wheel.PressStopWheelButton), ("Close", wheel.CloseMinigame));
            return panel;
        }

        /// <summary>
        /// The lava coin pusher: a button drops a token from the dropper onto the tray, where the pusher (MoveCoinPusher)
        /// goes back and forth behind the tokens lying on it; a token or prize pushed over the front edge falls into the
        /// prize detector below it, which pays it (Inventory.WonPrize). The volcano at the back throws its tokens and
        /// prizes onto the tray. The machine stands apart from the world, off until the game shows it.
        /// </summary>
        static GameObject CoinPusher(Transform parent)
        {
            var panel = ArcadePanel("Coin Pusher", parent);
            var pusher = panel.AddComponent<CoinPusherLogic>();
            pusher.DropCoinButtonRef = ArcadeButton(panel.transform, "Drop Coin", pusher.DropCoin);
            ArcadeButtons(panel.transform, ("Close", pusher.CloseMinigame));

            var machine = pusher.game = new GameObject("Coin Pusher Machine");
            machine.transform.position = new Vector3(0, -500, 0);
            machine.SetActive(false);
            var m = machine.transform;
            pusher.CameraParentRef = Part("Camera Spot", m, new Vector3(0, 5, -7));
            pusher.CameraParentRef.transform.localRotation = Quaternion.Euler(35, 0, 0);
            // The tray (its top at height 0, its front edge at z -2) between the side walls; the pusher slides under
            // the wall that hangs over its back half, which scrapes off what lies on it as it draws back.
            Part("Tray", m, new Vector3(0, -0.1f, 3.15f), new Vector3(4.2f, 0.2f, 10.3f));
            Part("Left Wall", m, new Vector3(-2.2f, 3, 3.15f), new Vector3(0.2f, 6, 10.3f));
            Part("Right Wall", m, new Vector3(2.2f, 3, 3.15f), new Vector3(0.2f, 6, 10.3f));
            Part("Back Wall", m, new Vector3(0, 3.4f, 4.15f), new Vector3(4.2f, 5.3f, 0.1f));
            Part("End Wall", m, new Vector3(0, 3, 8.3f), new Vector3(4.2f, 6, 0.1f));
            // The pusher: its front face goes between z 0 and 4.2 as MoveCoinPusher moves it.
            pusher.PusherRef = Part("Pusher", Part("Pusher Track", m, new Vector3(0, 0.35f, 4)).transform, Vector3.zero, new Vector3(4.2f, 0.7f, 4));
            pusher.PusherRef.AddComponent<Rigidbody>().isKinematic = true;
            machine.AddComponent<MoveCoinPusher>().PusherRef = pusher.PusherRef;
            // The dropper above the tray in front of the pusher, turned by the aiming slider; the volcano's mouth before the back wall.
            pusher.CoinDropperOriginRef = Part("Coin Dropper", m, new Vector3(0, 3, 2.5f));
            pusher.CoinDropperSpawnPointRef = Part("Coin Dropper Spawn Point", pusher.CoinDropperOriginRef.transform, new Vector3(0, 0, -1.5f));
            pusher.VolcanoOpeningRef = Part("Volcano Opening", m, new Vector3(0, 3.2f, 3.7f));
            // Below the front edge: what falls there is won.
            var detector = Part("Prize Detector", m, new Vector3(0, -1.5f, -4), new Vector3(6, 1, 4));
            detector.GetComponent<BoxCollider>().isTrigger = true;
            detector.AddComponent<CranePrizeDetector>();
            // The tokens on the tray: rows in front of the pusher from its furthest reach to the edge.
            pusher.TokensRef = Part("Tokens", m, Vector3.zero);
            pusher.CoinPusherTokenPrefab = PusherPiece("Coin Pusher Token", new Vector3(0.7f, 0.2f, 0.7f));
            pusher.PrizePrefab = PusherPiece("Coin Pusher Prize", new Vector3(0.7f, 0.7f, 0.7f));
            for (int x = -2; x <= 2; x++)
                for (int z = 0; z < 3; z++)
                    UnityEngine.Object.Instantiate(pusher.CoinPusherTokenPrefab, pusher.TokensRef.transform).transform.localPosition = new Vector3(0.7f * x, 0.1f, -0.35f - 0.7f * z);
            return panel;
        }

        /// <summary>A token or prize of the coin pusher: a body under gravity with its shape, its picture, what it pays, tagged as a prize for the detector.</summary>
        static GameObject PusherPiece(string name, Vector3 size) => Engine.BuildAsset(() =>
        {
            var piece = new GameObject(name, typeof(SpriteRenderer)) { tag = "CranePrize" };
            piece.AddComponent<BoxCollider>().size = size;
            piece.AddComponent<Rigidbody>();
            piece.AddComponent<CoinPusherTokenInfo>();
            return piece;
        });

        /// <summary>The treasure crane: a start button, then one main button that moves, lowers and closes the claw.</summary>
        static GameObject Crane(Transform parent)
        {
            var panel = ArcadePanel("Crane Game", parent);
            var crane = panel.AddComponent<CraneGameLogic>();
            crane.buttonSprites = ArcadeArt("Crane Button", 6);
            crane.StartButtonRef = ArcadeButton(panel.transform, "Start", crane.StartGame);
            crane.MainButtonRef = ArcadeButton(panel.transform, "Main Button", crane.PressMainButton);
            ArcadeButtons(panel.transform, ("Close", crane.CloseMinigame));
            // The prizes piled in the machine, made from one template: its picture, its ball under gravity, its item,
            // tagged as a prize for the chute's detector.
            var templates = new GameObject("Crane Game Templates");
            templates.SetActive(false);
            crane.CranePrizePrefab = new GameObject("Crane Prize") { tag = "CranePrize" };
            crane.CranePrizePrefab.transform.SetParent(templates.transform, false);
            crane.CranePrizePrefab.AddComponent<SpriteRenderer>();
            crane.CranePrizePrefab.AddComponent<SphereCollider>().radius = 0.3f;
            crane.CranePrizePrefab.AddComponent<Rigidbody>();
            crane.CranePrizePrefab.AddComponent<CranePrizeInfo>();

            // The machine, which runs while the game is open (placed apart from the world): the pit the prizes fall
            // into, the claw at its start (CraneGameLogic's ClawStartOffset) above the chute, whose detector pays what
            // falls in (Inventory.WonPrize); the lid over the chute while prizes are being put in.
            var machine = new GameObject("Crane Game Machine").transform;
            machine.SetParent(panel.transform, false);
            machine.position = new Vector3(0, -600, 0);
            crane.CameraParentRef = Part("Camera Spot", machine, new Vector3(0, 4, -9));
            crane.CameraParentRef.transform.localRotation = Quaternion.Euler(15, 0, 0);
            Part("Pit Floor", machine, new Vector3(0.1f, -0.7f, -1.5f), new Vector3(6.8f, 0.2f, 3.4f));
            Part("Pit Front", machine, new Vector3(0.1f, 0.6f, -3.25f), new Vector3(6.8f, 2.4f, 0.1f));
            Part("Pit Back", machine, new Vector3(0.1f, 2, 0.25f), new Vector3(6.8f, 5.4f, 0.1f));
            Part("Pit Left", machine, new Vector3(-3.35f, 2, -1.5f), new Vector3(0.1f, 5.4f, 3.4f));
            Part("Pit Right", machine, new Vector3(3.55f, 2, -1.5f), new Vector3(0.1f, 5.4f, 3.4f));
            crane.PrizesRef = Part("Prizes", machine, new Vector3(0.2f, 2.3f, -1.5f));
            var chute = Part("Prize Chute", machine, new Vector3(-1.983f, 0, -4.08f), new Vector3(1.4f, 1, 1.4f));
            chute.GetComponent<BoxCollider>().isTrigger = true;
            chute.AddComponent<CranePrizeDetector>();
            crane.BlocksPrizeSectionRef = Part("Chute Lid", machine, new Vector3(-1.983f, 1, -4.08f), new Vector3(1.6f, 0.1f, 1.6f));
            crane.BlocksPrizeSectionRef.SetActive(false);
            // The claw's four fingers (children 0 to 3, turned by the code), each with a knuckle and a tip that close under a prize.
            crane.ClawRef = Part("Claw", machine, new Vector3(-1.983f, 4.5f, -4.08f));
            for (int i = 0; i < 4; i++)
            {
                var finger = Part("Finger " + i, crane.ClawRef.transform, Vector3.zero);
                finger.transform.localRotation = Quaternion.Euler(0, 90 * i, 0);
                Part("Knuckle", finger.transform, new Vector3(0.55f, -0.55f, 0), new Vector3(0.15f, 0.3f, 0.15f));
                Part("Tip", finger.transform, new Vector3(0.35f, -1, 0), new Vector3(0.3f, 0.12f, 0.3f));
            }
            return panel;
        }

        /// <summary>A part of a machine at its place under its holder; a solid box of that size where it has one.</summary>
        static GameObject Part(string name, Transform under, Vector3 at, Vector3? solid = null)
        {
            var go = new GameObject(name);
            go.transform.SetParent(under, false);
            go.transform.localPosition = at;
            if (solid != null) go.AddComponent<BoxCollider>().size = solid.Value;
            return go;
        }

        /// <summary>The chicken dance (the egg festival's and the arcade's): poses slide in from four sides to the middle.</summary>
        static GameObject ChickenDance(Transform parent)
        {
            var panel = ArcadePanel("Chicken Dance", parent);
            var dance = panel.AddComponent<ChickenDanceMinigameLogic>();
            dance.PoseSprites = ArcadeArt("Chicken Pose", 4);
            dance.ReferenceToStartButtonRef = ArcadeButton(panel.transform, "Start", () => dance.SetGameState(100));
            // The poses move in the world and are judged by their place in their holder: the holder stands at the origin.
            dance.HoldsPosesRef = new GameObject("Chicken Dance Poses");
            var templates = new GameObject("Chicken Dance Templates");
            templates.SetActive(false);
            dance.PoseRef = new GameObject("Pose");
            dance.PoseRef.transform.SetParent(templates.transform, false);
            dance.PoseRef.AddComponent<SpriteRenderer>();
            dance.PoseRef.AddComponent<Rigidbody2D>();
            dance.PoseRef.AddComponent<ChickenPoseInfo>();
            ArcadeButtons(panel.transform, ("Close", dance.CloseMinigame));
            return panel;
        }

        /// <summary>
        /// Slime hoops: three slimeballs waiting on their rack, thrown at the game's launch speed from the aiming arrow (which
        /// swings between 15 and 50 degrees) at the net, whose hoop stands where the arc of a throw near 30 degrees comes
        /// down, and counts the balls through it.
        /// </summary>
        static GameObject SlimeHoops(Transform parent)
        {
            var panel = ArcadePanel("Slime Hoops", parent);
            var hoops = panel.AddComponent<BasketballLogic>();
            ArcadeButtons(panel.transform, ("Play", () => hoops.SelectGameMode(1)), ("Shoot", hoops.Shoot), ("Close", hoops.CloseMinigame));
            var court = new GameObject("Court").transform;
            court.SetParent(panel.transform, false);
            hoops.AimingArrowRef = Part("Aiming Arrow", court, new Vector3(0, -1.65f, -5.8f));
            hoops.SlimeballsInPlayRef = Part("Slimeballs", court, Vector3.zero);
            hoops.SlimeballsMovingRef = Part("Slimeballs Moving", court, Vector3.zero);
            Part("Rack", court, new Vector3(0, -0.3f, 0), new Vector3(1.6f, 0.2f, 0.6f));
            for (int i = 0; i < 3; i++)
            {
                var ball = Part("Slimeball", hoops.SlimeballsInPlayRef.transform, new Vector3(-0.5f + 0.5f * i, 0, 0));
                ball.tag = "Slimeball";
                ball.AddComponent<SphereCollider>().radius = 0.2f;
                ball.AddComponent<Rigidbody>();
            }
            // The net where the game puts it (0, 0.85, 0), 2.5 above the arrow and 5.8 before it.
            hoops.Net1Ref = Part("Net", court, new Vector3(0, 0.85f, 0));
            var hoop = Part("Hoop", hoops.Net1Ref.transform, Vector3.zero);
            var box = hoop.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(2, 0.4f, 1);
            hoop.AddComponent<SlimeballPointDetector>().BasketballLogicRef = hoops;
            return panel;
        }

        /// <summary>Target shooting: targets pop up at three spots in front of the camera; its menu's start button.</summary>
        static GameObject TargetShooting(string name)
        {
            var root = new GameObject(name);
            root.SetActive(false);
            var shooting = root.AddComponent<TargetShootingLogic>();
            var menu = Canvas(name + " Menu");
            menu.transform.SetParent(root.transform, true);
            shooting.StartMenuRef = ArcadeButton(menu.transform, "Start", shooting.StartGame);
            shooting.TargetsHolderRef = new GameObject("Targets");
            shooting.TargetsHolderRef.transform.SetParent(root.transform, false);
            var prefabs = new GameObject("Target Prefabs");
            prefabs.transform.SetParent(root.transform, false);
            prefabs.SetActive(false);
            var target = new GameObject("Target");
            target.transform.SetParent(prefabs.transform, false);
            target.AddComponent<BoxCollider>();
            target.AddComponent<ShootingTargetInfo>();
            shooting.TargetPrefabs = new[] { target };
            shooting.TargetSpawnPoints = new[] { -3f, 0f, 3f }.Select(x =>
            {
                var spot = new GameObject("Target Spot").transform;
                spot.SetParent(root.transform, false);
                spot.localPosition = new Vector3(x, 0, 10);
                return spot;
            }).ToArray();
            return root;
        }

        /// <summary>The chopper: a start button and a chop button; the log's sections stack up from one section template.</summary>
        static GameObject Chopper(Transform parent, string name = "Chopper")
        {
            var panel = ArcadePanel(name, parent);
            var chopper = panel.AddComponent<ChopperLogic>();
            chopper.StartMenuRef = ArcadeButton(panel.transform, "Start", chopper.StartGame);
            ArcadeButtons(panel.transform, ("Chop", chopper.PressButton), ("Close", chopper.CloseMinigame));
            var templates = new GameObject(name + " Templates");
            templates.SetActive(false);
            chopper.SectionPrefab = new GameObject("Section");
            chopper.SectionPrefab.transform.SetParent(templates.transform, false);
            chopper.SectionPrefab.AddComponent<SpriteRenderer>();
            chopper.SectionPrefab.AddComponent<ChopperSectionInfo>();
            return panel;
        }

        /// <summary>Hungry cows: the mode select (its Play), the game's buttons and the cows made as the code reaches them.</summary>
        static GameObject HungryCows(Transform parent)
        {
            var panel = ArcadePanel("Hungry Cows", parent);
            var cows = panel.AddComponent<HungryCowsLogic>();
            cows.SelectGameModeRef = ArcadeButton(panel.transform, "Play", () => cows.SelectGameMode(1));
            ArcadeButtons(panel.transform, ("Close", cows.CloseMinigame));
            return panel;
        }

        /// <summary>Pickaxe power (the arcade's, or the festival's free one): the start menu, the swing button, the lights and the rock's holder.</summary>
        static GameObject PickaxePower(Transform parent, string name, int type)
        {
            var panel = ArcadePanel(name, parent);
            var pickaxe = panel.AddComponent<PickaxePowerLogic>();
            pickaxe.TypeOfPickaxePower = type;
            pickaxe.StartMenuRef = ArcadeButton(panel.transform, "Start", pickaxe.StartGame);
            pickaxe.InGameGUIRef = ArcadeButton(panel.transform, "Swing", pickaxe.PressButton);
            ArcadeButtons(panel.transform, ("Close", pickaxe.CloseMinigame));
            return panel;
        }

        /// <summary>
        /// The snowboarding run (off until its machine starts it), far from the zones: its manager, the slope (20 degrees,
        /// falling toward +z), the rider on it (the Snowboard package's controller: down the fall line, carved across it
        /// by the player's keys), two bonus pickups to either side of the fall line and the finish line across the slope;
        /// its score on its own canvas.
        /// </summary>
        static void Snowboarding(Inventory inv)
        {
            var root = new GameObject("Snowboarding");
            root.transform.position = new Vector3(6000f, 10f, 0f);
            root.SetActive(false);
            inv.SnowboardingGameRef = root;
            var ui = Canvas("Snowboarding Canvas").gameObject;
            ui.SetActive(false);
            inv.SnowboardingRef = ui;
            var manager = new GameObject("Snowboarding Manager");
            manager.transform.SetParent(root.transform, false);
            var level = manager.AddComponent<Snowboard.UILevel>();
            level.m_scoreText = Label("Score", ui.transform, "");
            var logic = manager.AddComponent<SnowboardingLogic>();
            logic.UILevelRef = level;
            var snowboarding = manager.AddComponent<SnowboardingManager>();
            snowboarding.SnowboardingLogicRef = logic;
            var slope = new GameObject("Slope").AddComponent<Snowboard.Slope>();
            slope.transform.SetParent(root.transform, false);
            slope.transform.localRotation = Quaternion.Euler(12f, 0f, 0f);
            GameObject OnTheSnow(string name, float x, float z)
            {
                var go = new GameObject(name);
                go.transform.SetParent(root.transform, false);
                go.transform.position = slope.SurfaceBelow(root.transform.position + new Vector3(x, 0, z));
                return go;
            }
            var start = OnTheSnow("Start", 0, 0);
            var rider = OnTheSnow("Snowboarder", 0, 0);
            rider.tag = "Player";
            rider.AddComponent<BoxCollider>();
            rider.AddComponent<Rigidbody>().useGravity = false;
            rider.AddComponent<Snowboard.PlayerController>().slope = slope;
            foreach (var (x, z) in new[] { (2f, 10f), (-2f, 20f) })
            {
                var bonus = OnTheSnow("Bonus", x, z);
                bonus.AddComponent<BoxCollider>().isTrigger = true;
                bonus.AddComponent<SnowboardingObjectTrigger>();
            }
            var finish = OnTheSnow("Finish Line", 0, 40);
            var line = finish.AddComponent<BoxCollider>();
            line.isTrigger = true;
            line.size = new Vector3(40, 6, 1);
            var detector = finish.AddComponent<SnowboardingFinishLineDetector>();
            detector.SnowboardingManagerRef = snowboarding;
            detector.startPositionRef = start;
            detector.snowboardingPlayerRef = rider;
        }
    }
}
