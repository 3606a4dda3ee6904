using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void MinesFishingCards(Inventory inv)
        {
            Cards(inv);
            Mines(inv);
            Pond(inv);
            SkillTree(inv);
            // The player's health and energy in the game's GUI, which tell their values when hovered.
            var gui = GameObject.Find("Game Canvas").transform;
            inv.playerHPHoveringInfoRef = UI("Player HP", gui, typeof(Image));
            inv.playerHPHoveringInfoRef.AddComponent<HoveringInformation>().TextType = HoveringInformation.TextTypes.DisplayPlayerHp;
            inv.playerEnergyHoveringInfoRef = UI("Player Energy", gui, typeof(Image));
            inv.playerEnergyHoveringInfoRef.AddComponent<HoveringInformation>().TextType = HoveringInformation.TextTypes.DisplayPlayerEnergy;
            // At the screen's bottom left, 50 pixels square.
            ((RectTransform)inv.playerHPHoveringInfoRef.transform).sizeDelta = ((RectTransform)inv.playerEnergyHoveringInfoRef.transform).sizeDelta = new Vector2(50, 50);
            inv.playerHPHoveringInfoRef.transform.localPosition = new Vector3(-920, -320, 0);
            inv.playerEnergyHoveringInfoRef.transform.localPosition = new Vector3(-920, -380, 0);
        }

        /// <summary>
        /// The player's skill tree in the crafting menu: its five tabs and their windows, each window's skills a
        /// PlayerSkillTreeSlot named by its skill (the slot takes a click on its 60 pixels square).
        /// </summary>
        static void SkillTree(Inventory inv)
        {
            var menu = inv.craftingMenuReference.transform;
            var tabs = new (string, string[], UnityEngine.Events.UnityAction)[]
            {
                ("Resources", new[] { "Mounds", "Twin Worms", "Secret Drops (Mounds)", "Axe Endurance", "Double Drops Logging", "Secret Drops (Logging)",
                    "Pickaxe Endurance", "Double Drops Mining", "Secret Drops (Mining)", "Ore Bomber", "Explosion Radius", "Item Bomber", "Find Gold",
                    "Find Bombs", "Find Treasure", "Special Drops Logging", "Uncover Hidden Item", "Healthy Rock", "Special Drops Mining",
                    "Recovered Materials", "Logistics", "Industry" }, () => inv.ClickedOnPlayerSkillTree_ResourcesTab()),
                ("Pet", new[] { "Kicking Endurance", "Rooting Behavior", "Another Mound", "Kick Faster", "Double Kick" }, () => inv.ClickedOnPlayerSkillTree_PetTab()),
                ("Growing", new[] { "Taste The Dirt", "Longer Benefits", "Refined Taste", "Skilled Tilling", "Seed Extraction", "Deep Roots",
                    "Seed Conservation", "Gardener", "Greater Yield" }, () => inv.ClickedOnPlayerSkillTree_GrowingTab()),
                ("Relationships", new[] { "Consolation Prize", "Charming Personality", "Thoughtful", "Prized Customer" }, () => inv.ClickedOnPlayerSkillTree_RelationshipsTab()),
                ("Combat", new[] { "Exp On Kill", "Critical Hits", "Combat Hardened", "Encouragement", "Second Wind" }, () => inv.ClickedOnPlayerSkillTree_CombatTab()),
            };
            for (int i = 0; i < tabs.Length; i++)
            {
                var (name, skills, open) = tabs[i];
                var tab = UI(name + " Skills Tab", menu, typeof(Image), typeof(Button));
                tab.transform.localPosition = new Vector3(-400 + 120 * i, -330, 0);
                tab.GetComponent<Button>().onClick.AddListener(open);
                var window = UI(name + " Skills", menu);
                for (int s = 0; s < skills.Length; s++)
                {
                    var slot = UI(skills[s], window.transform, typeof(Image));
                    slot.transform.localPosition = new Vector3(-400 + 90 * (s % 8), -400 - 90 * (s / 8), 0);
                    slot.AddComponent<PlayerSkillTreeSlot>().info = skills[s];
                }
                typeof(Inventory).GetField("craftingMenu_" + name + "TabReference").SetValue(inv, tab);
                typeof(Inventory).GetField("craftingMenu_" + name + "WindowReference").SetValue(inv, window);
                window.SetActive(i == 0);
            }
            inv.playerSkillTreeMenuTabSprites = Sprites("Skill Tree Tab", 10);
        }

        /// <summary>
        /// The Old Mines (zone 400) and its deeper floors (401 to 410, zones of their own): the way in from the
        /// Junction's path to the mines (Path_JunctionZone_ToOldMines, where the way out brings the player back), a
        /// WarpWithinZone trigger a few steps south of it to the mines' entrance spot (variation 1); in the mines the
        /// way back south of that spot, and two "Monster Spawner"s in the zone's enemies holder (the spawned enemies
        /// stand beside them) a few steps on, each making the game's Slimes, now and then a Bat Eye, which come at the player.
        /// </summary>
        static void Mines(Inventory inv)
        {
            for (int floor = 401; floor <= 410; floor++)
                if (inv.ZoneReferences[floor] == null) inv.ZoneReferences[floor] = Zone(inv.ZoneReferences[400].transform.parent, "Old Mines " + (floor - 400) + " Zone");

            inv.Path_JunctionZone_ToOldMines = new Vector3(60f, 4.25f, 66f);
            Way(inv.ZoneReferences[5], "To Old Mines", inv.Path_JunctionZone_ToOldMines - new Vector3(0, 0, 6f), 400, 1);
            var entrance = new Vector3(17.17f, 46f, 6.39f);
            Way(inv.ZoneReferences[400], "To Junction", entrance - new Vector3(0, 0, 6f), 5, 500);

            var enemies = inv.ZoneReferences[400].transform.Find("Enemies In Scene");
            var slime = Engine.BuildAsset(() => Prefabs.Creature("Creatures/Enemies/Slime"));
            var batEye = Engine.BuildAsset(() => Prefabs.Creature("Creatures/Enemies/Bat Eye"));
            // The mines' enemies seek the player out.
            slime.GetComponent<enemyStats>().aggressive = batEye.GetComponent<enemyStats>().aggressive = true;
            for (int i = 0; i < 2; i++)
            {
                var spawner = new GameObject("Monster Spawner");
                spawner.transform.SetParent(enemies, false);
                spawner.transform.position = entrance + new Vector3(-3f + 6f * i, 0, 8f);
                var logic = spawner.AddComponent<monsterSpawner>();
                logic.monster = slime;
                logic.specialMonster = batEye;
                logic.monsterSpawnerNumber = i;
                logic.maxPlaceholders = 2;
                logic.spawnRadius = 2f;
            }
        }

        /// <summary>A way out of a zone: a trigger box on the path with the game's WarpWithinZone.</summary>
        static void Way(GameObject zone, string name, Vector3 at, int toZone, int variation) =>
            Exit(zone.transform, name, at, toZone, variation, new Vector3(20f, 20f, 2f));

        /// <summary>
        /// The farm's pond, a few steps south of the home's door: the water's surface (a trigger box on the Water layer,
        /// which the watering can and the fishing rod cast at), a little above the ground (the can fills where the water stands 0.1 over it), under its parent with the ripples.
        /// </summary>
        static void Pond(Inventory inv)
        {
            const int WaterLayer = 4;
            var pond = new GameObject("Pond");
            pond.transform.SetParent(inv.ZoneReferences[0].transform, false);
            pond.transform.position = new Vector3(78f, 10.9f, 30.5f);
            pond.AddComponent<Water2DTool.Water2D_Ripple>();
            var water = new GameObject("Water") { layer = WaterLayer };
            water.transform.SetParent(pond.transform, false);
            var box = water.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(4f, 0.1f, 2f);
            box.center = new Vector3(0, -0.05f, 0);
            inv.wateringCanAndFishingMask = 1 << WaterLayer;
            // The bait slot beside the hotbar while the rod is held: empty and filled.
            inv.BaitSlotBGs = Sprites("Bait Slot", 2);
            // The fishing screen (off until a fish is hooked) and its bearing marks, one for each bearing the game can give (five).
            var fishing = UI("Fishing Minigame GUI", Canvas("Fishing Canvas").transform);
            inv.referenceToFishingMinigameGUI = fishing;
            inv.fishingBearingIndicators = Enumerable.Range(0, 5).Select(i => UI("Bearing Indicator " + i, fishing.transform, typeof(Image))).ToArray();
            // Behind the rest, over the whole screen: a click drops a bearing where the pointer is (no lower than the board's top).
            var drop = UI("Drop Bearing", fishing.transform, typeof(Image), typeof(Button));
            drop.transform.SetAsFirstSibling();
            ((RectTransform)drop.transform).sizeDelta = new Vector2(1920, 1080);
            drop.GetComponent<Button>().onClick.AddListener(inv.DropBearing);
            FishingBoard(inv, fishing.transform);
            fishing.SetActive(false);
        }

        /// <summary>
        /// The fishing game's board, in the world of the ortho camera (at the origin, 5 units from the middle to the top)
        /// whose pointer point the bearings drop at: the bearings (a 2D body that falls, and its circle), the spots where
        /// the bumpers are laid (rows across the middle), the bumpers of each kind (a circle that the bearings strike, with
        /// BumperHit), the five catchers along the bottom (the catch's picture, child 0, and the RewardDetector trigger
        /// that counts the bearings in it), the bottom they rest on and the height under which a bearing has stopped.
        /// </summary>
        static void FishingBoard(Inventory inv, Transform gui)
        {
            GameObject Holder(string name, Vector3 at) { var h = UI(name, gui); h.transform.position = at; return h; }
            inv.bearingPrefab = Engine.BuildAsset(() => UI("Bearing", null, typeof(Rigidbody2D), typeof(CircleCollider2D)));
            inv.bearingPrefab.GetComponent<CircleCollider2D>().radius = 0.2f;
            inv.referenceToFishingMinigameGUIBearings = Holder("Bearings", Vector3.zero);
            inv.referenceToFishingMinigameGUIBumpers = Holder("Bumpers", Vector3.zero);
            inv.referenceTo_Fishing_GhostBumpers1 = Holder("Bumper Spots", Vector3.zero);
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < 9; col++)
                    Holder("Spot", new Vector3(-6f + 1.5f * col + 0.75f * (row % 2), 1.5f - 1.5f * row, 0)).transform.SetParent(inv.referenceTo_Fishing_GhostBumpers1.transform, true);
            GameObject Bumper(string name, BumperHit.rewardTypes type) => Engine.BuildAsset(() =>
            {
                var bumper = UI(name, null, typeof(CircleCollider2D));
                bumper.AddComponent<BumperHit>().rewardType = type;
                return bumper;
            });
            inv.Bumper = Bumper("Aqua Sphere Bumper", BumperHit.rewardTypes.Bumper);
            inv.circleBumper = Bumper("Circle Bumper", BumperHit.rewardTypes.Nothing);
            inv.increaseFishSizeBumper = Bumper("Bigger Fish Bumper", BumperHit.rewardTypes.MoreFishSize);
            inv.decreaseFishSizeBumper = Bumper("Smaller Fish Bumper", BumperHit.rewardTypes.LessFishSize);
            inv.increaseFishRarityBumper = Bumper("Rarer Fish Bumper", BumperHit.rewardTypes.IncreaseRarity);
            inv.bonusBearingBumper = Bumper("Bonus Bearing Bumper", BumperHit.rewardTypes.BonusBearing);
            inv.referenceToFishingMinigameGUICatchers = Holder("Catchers", Vector3.zero);
            for (int i = 0; i < 5; i++)
            {
                var catcher = Holder("Catcher " + i, new Vector3(-7f + 3.5f * i, -4.25f, 0));
                catcher.transform.SetParent(inv.referenceToFishingMinigameGUICatchers.transform, true);
                UI("Catch", catcher.transform, typeof(SpriteRenderer));
                var detector = UI("Detector", catcher.transform, typeof(RewardDetector));
                var box = detector.AddComponent<BoxCollider2D>();
                (box.isTrigger, box.size) = (true, new Vector2(3.5f, 1.5f));
            }
            // The board's bottom under the catchers, on which the bearings come to rest.
            Holder("Bottom", new Vector3(0, -5.5f, 0)).AddComponent<BoxCollider2D>().size = new Vector2(40f, 1f);
            inv.referenceTo_Fishing_StoppedMovingHeight = Holder("Stopped Moving Height", new Vector3(0, -4f, 0));
        }

        /// <summary>
        /// The card menu (Y) and its slots, which stay active while the menu hides (the game reads the cards in them with
        /// GetComponentInChildren for the quest display and the bonuses): 24 card slots, the 8 active slots (four bonuses, then four quests that the quest display
        /// lists from slot 4 on), each slot a CardSlot whose click the scene's pointer-down calls and whose event trigger tells
        /// it of the pointer's coming and going (OnMouseOver_C, OnMouseExit_C: F held there uses the card); the holder of the card
        /// on the pointer; the card prefab (its active mark, child 0, holds the quest mark); one card picture for each
        /// number ReturnCardImageNumber gives (the pools from 0, 200, 300, 400, 500, 600, 650, 700 and 900 on).
        /// </summary>
        static void Cards(Inventory inv)
        {
            var canvas = Canvas("Cards Canvas");
            var menu = UI("Cards Menu", canvas.transform);
            inv.CardsMenuReference = menu;
            menu.SetActive(false);
            inv.referenceTo_CardSlots = CardSlots(canvas.transform, "Card Slots", 24, false, -420, 80);
            inv.referenceTo_ActiveCardSlots = CardSlots(canvas.transform, "Active Card Slots", 8, true, -420, -260);
            inv.referenceTo_PickedUpCardHolder = UI("Picked Up Card", canvas.transform);

            inv.CardPrefab = Engine.BuildAsset(() =>
            {
                var card = UI("Card", null, typeof(Image), typeof(Card));
                ((RectTransform)card.transform).sizeDelta = new Vector2(90, 120);
                card.GetComponent<Image>().raycastTarget = false;
                var active = UI("Active", card.transform, typeof(Image));
                UI("Quest", active.transform, typeof(Image));
                foreach (var g in card.GetComponentsInChildren<Graphic>(true)) g.raycastTarget = false;
                return card;
            });
            inv.cardSprites = Sprites("Card", 1100);
            // The packs the game hands out (discovering a place gives Card Packs).
            Fill(inv.Collectionist_ListOf_CardPacks, "Card Pack", "Quest Card Pack", "Scratch Card Pack");
            // The hovered item's box: its background with and without the description lines.
            if (inv.popupBGSprites == null || inv.popupBGSprites.Length < 2) inv.popupBGSprites = Sprites("Popup Background", 2);
            ScratchCards(inv, canvas.transform);
        }

        /// <summary>
        /// The scratch card screen (off until a scratch card is used from a card slot): the holder of the card that CardSlot
        /// makes from its prefab, over it the holders of the scratch areas over the card's nine rewards and over its bonus.
        /// A scratch area is a Scratch Card surface of 100 pixels that the held pointer erases (a brush a quarter of it wide), with its progress.
        /// The cards: the seven of nine rewards and a bonus, Pick a Shell with its three shells under their covers, and the
        /// Cooking Recipe card with its one recipe under a cover and a bonus.
        /// </summary>
        static void ScratchCards(Inventory inv, Transform canvas)
        {
            var menu = inv.referenceToScratchCardMenu = UI("Scratch Card Menu", canvas);
            menu.SetActive(false);
            inv.scratchCardHolderRef = UI("Scratch Card", menu.transform);
            inv.scratchCardMiniAreasHolderRef = UI("Scratch Areas", menu.transform);
            inv.scratchCardMiniAreasHolderRef_Bonus = UI("Bonus Scratch Areas", menu.transform);
            inv.scratchCardMiniAreasHolderRef_Bonus.transform.localPosition = new Vector3(330, 0, 0);
            inv.MiniScratchAreasPrefabRef = Engine.BuildAsset(() => ScratchAreas("Scratch Areas", 9));
            inv.MiniScratchAreasPrefabRef_Bonus = Engine.BuildAsset(() => ScratchAreas("Bonus Scratch Areas", 1));
            foreach (var name in new[] { "DigAndWin", "FunInTheWoods", "FarmingFantasy", "BigHaul", "TropicalEscape", "SnowyParadise", "CornucopiaOfAbundance" })
                typeof(Inventory).GetField("scratchCardPrefab_" + name).SetValue(inv, Engine.BuildAsset(() => ScratchCardPrefab(name + " Scratch Card", 9, 0)));
            inv.pickAShellScratchCardPrefab = Engine.BuildAsset(() => ScratchCardPrefab("Pick a Shell Scratch Card", 9, 3));
            inv.recipeScratchCardPrefab = Engine.BuildAsset(() => ScratchCardPrefab("Cooking Recipe Scratch Card", 1, 0));
            // Which of the nine scratch cards the player has tried.
            inv.TRYEVERYSCRATCHCARD = new bool[9];
        }

        /// <summary>Scratch areas in rows of three, 110 pixels apart.</summary>
        static GameObject ScratchAreas(string name, int n)
        {
            var areas = UI(name, null);
            for (int i = 0; i < n; i++) ScratchArea("Scratch Area " + i, areas.transform, new Vector3(-110 + 110 * (i % 3), 110 - 110 * (i / 3), 0));
            return areas;
        }

        static ScratchCardAsset.EraseProgress ScratchArea(string name, Transform under, Vector3 at)
        {
            var area = UI(name, under);
            ((RectTransform)area.transform).sizeDelta = new Vector2(100, 100);
            area.transform.localPosition = at;
            var card = area.AddComponent<ScratchCardAsset.ScratchCard>();
            card.BrushSize = 0.25f;
            var progress = area.AddComponent<ScratchCardAsset.EraseProgress>();
            progress.Card = card;
            var manager = area.AddComponent<ScratchCardAsset.ScratchCardManager>();
            manager.Card = card;
            manager.Progress = progress;
            return progress;
        }

        /// <summary>
        /// A scratch card: its rewards' pictures (child 0; one alone lies under its own cover) and its bonus's; the shells'
        /// rewards, covers and marks where it has shells.
        /// </summary>
        static GameObject ScratchCardPrefab(string name, int rewards, int shells)
        {
            var card = UI(name, null);
            var setup = card.AddComponent<SetupScratchCard>();
            setup.referenceToMainRewards = UI("Rewards", card.transform);
            for (int i = 0; i < rewards; i++) UI("Reward " + i, setup.referenceToMainRewards.transform, typeof(SpriteRenderer));
            if (rewards == 1) setup.referenceToMainScratchCardEraseProgress = ScratchArea("Cover", setup.referenceToMainRewards.transform, Vector3.zero);
            setup.referenceToBonusReward = UI("Bonus Reward", card.transform, typeof(SpriteRenderer));
            for (int i = 1; i <= shells; i++)
            {
                var shell = UI("Shell " + i, card.transform);
                shell.transform.localPosition = new Vector3(-220 + 110 * i, -220, 0);
                var suffix = i == 1 ? "" : i.ToString();
                var reward = i == 1 ? setup.referenceToBonusReward : UI("Bonus Reward " + i, card.transform, typeof(SpriteRenderer));
                var mark = UI("Shell Mark " + i, card.transform, typeof(SpriteRenderer));
                mark.SetActive(false);
                typeof(SetupScratchCard).GetField("referenceToBonusReward" + suffix).SetValue(setup, reward);
                typeof(SetupScratchCard).GetField("referenceToBonusScratchCardEraseProgress" + suffix).SetValue(setup, ScratchArea("Cover", shell.transform, Vector3.zero));
                typeof(SetupScratchCard).GetField("BGOverlaySelection_PickaShell" + i).SetValue(setup, mark.GetComponent<SpriteRenderer>());
            }
            return card;
        }

        static GameObject CardSlots(Transform menu, string name, int n, bool active, float x, float y)
        {
            var holder = UI(name, menu);
            holder.transform.localPosition = new Vector3(x, y, 0);
            for (int i = 0; i < n; i++)
            {
                var slot = UI((active ? "Active Card Slot " : "Card Slot ") + i, holder.transform, typeof(Image), typeof(Button));
                // Off the UI layer: active while the menu hides, the slots must not keep the world's clicks (UITest).
                slot.layer = 0;
                ((RectTransform)slot.transform).sizeDelta = new Vector2(80, 100);
                slot.transform.localPosition = new Vector3(110 * (i % 8), -110 * (i / 8), 0);
                var cardSlot = slot.AddComponent<CardSlot>();
                cardSlot.slotNumber = i;
                cardSlot.isActiveCardSlot = active;
                slot.GetComponent<Button>().onClick.AddListener(cardSlot.OnMouseDown_C);
                Hover(slot, cardSlot.OnMouseOver_C, cardSlot.OnMouseExit_C);
            }
            return holder;
        }
    }
}
