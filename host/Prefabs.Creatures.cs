using System;
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// Creatures/Pets/NAME and Creatures/Enemies/NAME: the creature's stats, path-finding and collider on the root,
        /// its sprite child (index 0) with the renderer and animation; a pet's sprite is built by its SpriteMaker; an
        /// enemy's shadow (1) and wandering spot (2).
        /// Other paths: null.
        /// </summary>
        public static GameObject Creature(string path)
        {
            if (path == "Prefabs/petGUISmall") return PetGUISmall();
            if (path == "Prefabs/petGUIFull") return PetGUIFull();
            if (path == "GUI/Pet GUI/Genetic Tree/PetGUISkillTree") return PetSkillTree();
            if (path == "GUI/Pet GUI/Genetic Tree/PetSkillTreeNode") return PetSkillTreeNode();
            bool pet = path.StartsWith("Creatures/Pets/"), enemy = path.StartsWith("Creatures/Enemies/");
            if (!pet && !enemy) return null;
            // An enemy is built whole: the game asks enemies whether they are spawners (GetComponent<monsterSpawner>).
            var root = pet ? Build(path) : new GameObject(path.Substring(path.LastIndexOf('/') + 1), typeof(RectTransform));
            root.AddComponent<AIPath>();
            root.AddComponent<AIDestinationSetter>();
            var body = root.AddComponent<SphereCollider>();
            // An enemy's body from its feet up: the slingshot aims its stone at its middle, 0.8 above its feet.
            if (enemy) { body.center = new Vector3(0, 0.8f, 0); body.radius = 0.8f; }
            // The sprite is built whole: a game script asked of it is the one it holds, none is added.
            var sprite = new GameObject("Sprite");
            sprite.transform.SetParent(root.transform, false);
            sprite.AddComponent<SpriteRenderer>();
            string kind = root.name.Replace(" ", "");
            if (pet)
            {
                var stats = root.AddComponent<CreatureStats>();
                if (Enum.TryParse<CreatureStats.CreatureTypes>(kind, out var type)) stats.CreatureType = type;
                stats.creatureName = root.name;
                // A new pet's point for its skill tree (a chosen value): the game gives pets no points later (gainExp is empty).
                stats.skillTreePoints = 1;
                sprite.AddComponent<SpriteMaker>();
                sprite.AddComponent<CreatureSpriteConstruction>();
                // What the pointer's clicks meet (in 2D) to buy, pet or command it.
                sprite.AddComponent<BoxCollider2D>();
                // The animation's slots, as many as the sprite construction fills (up to slot 48).
                sprite.AddComponent<creatureAnimation>().sprites = new Sprite[49];
                // For the racetrack: the track's follower, the tilt to the ground and the race's ears, off until a race.
                root.AddComponent<Dreamteck.Splines.SplineFollower>().enabled = false;
                root.AddComponent<AlignWithTerrainNormal>().enabled = false;
                root.AddComponent<AudioListener>().enabled = false;
            }
            else
            {
                root.AddComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();
                // Its bodies are moved by its walker and path-finding, not by gravity (no ground under it here).
                root.AddComponent<Rigidbody>().isKinematic = true;
                root.AddComponent<Rigidbody2D>().isKinematic = true;
                var stats = root.AddComponent<enemyStats>();
                if (Enum.TryParse<enemyStats.EnemyTypes>(kind, out var type)) stats.EnemyType = type;
                stats.enemyName = root.name;
                sprite.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
                sprite.AddComponent<enemyAnimation>();
                sprite.AddComponent<Torvatra.WelroRex.EnemyHitEffect>();
                // Its shadow (child 1) and the spot it wanders to (child 2, which its animation moves about).
                new GameObject("Shadow").transform.SetParent(root.transform, false);
                new GameObject("Wandering Target").transform.SetParent(root.transform, false);
            }
            return root;
        }

        /// <summary>
        /// The following pet's small GUI, its children by the indices the code reads: its EXP, energy (2) and health (3)
        /// bars telling their values when hovered, the background (4), the portrait (5, a click on it stops the following),
        /// the name (6), the skill tree's and the stats' buttons (7, 8), the target's cancel button (9), the skill point
        /// icon (12), the sickness bars (14, 15), the mount toggle (26) and the status effects.
        /// </summary>
        static GameObject PetGUISmall()
        {
            var gui = new GameObject("petGUISmall", typeof(RectTransform));
            var names = new string[27];
            names[0] = "Frame"; names[1] = "Exp"; names[2] = "Energy"; names[3] = "Health"; names[4] = "Background"; names[5] = "Portrait"; names[6] = "Name";
            names[7] = "Skill Tree"; names[8] = "Stats"; names[9] = "Cancel Target"; names[12] = "Skill Point"; names[14] = "Sick Health"; names[15] = "Sick Energy"; names[26] = "Mount";
            var parts = new GameObject[names.Length];
            for (int i = 0; i < names.Length; i++) parts[i] = Part(gui, names[i] ?? "Part " + i, i, i == 6 ? typeof(TMPro.TextMeshProUGUI) : typeof(UnityEngine.UI.Image));
            var hovers = new[] { (1, HoveringInformation.TextTypes.DisplayPetExp), (2, HoveringInformation.TextTypes.DisplayPetEnergy), (3, HoveringInformation.TextTypes.DisplayPetHp),
                (5, HoveringInformation.TextTypes.HoverPetPortrait), (26, HoveringInformation.TextTypes.ToggleMountHover) };
            foreach (var (i, type) in hovers) parts[i].AddComponent<HoveringInformation>().TextType = type;
            var window = gui.AddComponent<PetSmallInventoryWindow>();
            window.GUIEnergyHoverRef = parts[2];
            window.GUIHealthHoverRef = parts[3];
            parts[7].AddComponent<S_GUI_SkillTreeButton>();
            parts[7].AddComponent<UnityEngine.UI.Button>();
            parts[8].AddComponent<S_GUI_StatsButton>();
            parts[8].AddComponent<UnityEngine.UI.Button>();
            gui.AddComponent<PetGUISmallButtons>();
            new GameObject("Status Effects", typeof(RectTransform)).transform.SetParent(gui.transform, false);
            return gui;
        }

        /// <summary>The small pet GUI's clicks, as its prefab's events hold them: the skill tree's and the stats' buttons.</summary>
        class PetGUISmallButtons : MonoBehaviour
        {
            void Awake()
            {
                var tree = transform.GetChild(7);
                tree.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(tree.GetComponent<S_GUI_SkillTreeButton>().ClickedOn);
                var stats = transform.GetChild(8);
                stats.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(stats.GetComponent<S_GUI_StatsButton>().ClickedOn);
            }
        }

        /// <summary>
        /// The following pet's stats window, its children by the indices the code reads: the skills (0: power, speed, skill, bond,
        /// racing rank, each with its EXP bars (child 2, seven: the most EXP the game gives) and level (3)), the portrait (1), the
        /// name (2), the gender (3), the hunger bar (4, its fill child 1), the happiness (5), the favourite and disliked foods
        /// (8 to 11), the abilities (16 to 19), each telling its value when hovered; its close (20).
        /// </summary>
        static GameObject PetGUIFull()
        {
            var gui = new GameObject("petGUIFull", typeof(RectTransform));
            gui.AddComponent<PetInventoryWindow>();
            var names = new string[21];
            names[0] = "Skills"; names[1] = "Portrait"; names[2] = "Name"; names[3] = "Gender"; names[4] = "Hunger"; names[5] = "Happiness";
            names[8] = "Favorite Food 1"; names[9] = "Favorite Food 2"; names[10] = "Disliked Food 1"; names[11] = "Disliked Food 2";
            names[16] = "Ability"; names[17] = "Buff Ability"; names[18] = "Debuff Ability"; names[19] = "Special Attack"; names[20] = "Close";
            var parts = new GameObject[names.Length];
            for (int i = 0; i < names.Length; i++) parts[i] = Part(gui, names[i] ?? "Part " + i, i, i == 2 ? typeof(TMPro.TextMeshProUGUI) : typeof(UnityEngine.UI.Image));
            var skills = new[] { ("Power", HoveringInformation.TextTypes.PetPowerInfo), ("Speed", HoveringInformation.TextTypes.PetSpeedInfo), ("Skill", HoveringInformation.TextTypes.PetSkillInfo),
                ("Bond", HoveringInformation.TextTypes.PetBondInfo), ("Racing Rank", HoveringInformation.TextTypes.PetRacingRankInfo) };
            for (int s = 0; s < skills.Length; s++)
            {
                var skill = Part(parts[0], skills[s].Item1, s, typeof(UnityEngine.UI.Image));
                skill.transform.localPosition = new Vector3(0, 45 * (s + 1), 0);
                skill.AddComponent<HoveringInformation>().TextType = skills[s].Item2;
                Part(skill, "Part 0", 1, typeof(UnityEngine.UI.Image)); Part(skill, "Part 1", 2, typeof(UnityEngine.UI.Image));
                var bars = Part(skill, "Bars", 3, null);
                for (int b = 0; b < 7; b++) Part(bars, "Bar", b, typeof(UnityEngine.UI.Image));
                Part(skill, "Level", 11, typeof(TMPro.TextMeshProUGUI));
            }
            Part(parts[4], "Part 0", 0, typeof(UnityEngine.UI.Image)); Part(parts[4], "Fill", 0, typeof(UnityEngine.UI.Image));
            var hovers = new[] { (1, HoveringInformation.TextTypes.PetPortraitInfo), (3, HoveringInformation.TextTypes.PetGenderInfo), (4, HoveringInformation.TextTypes.PetHungerInfo),
                (5, HoveringInformation.TextTypes.PetHappinessInfo), (8, HoveringInformation.TextTypes.PetFavoriteFood1Info), (9, HoveringInformation.TextTypes.PetFavoriteFood2Info),
                (10, HoveringInformation.TextTypes.PetDislikedFood1Info), (11, HoveringInformation.TextTypes.PetDislikedFood2Info), (16, HoveringInformation.TextTypes.PetAbilityInfo_Default),
                (17, HoveringInformation.TextTypes.PetAbilityInfo_Buff), (18, HoveringInformation.TextTypes.PetAbilityInfo_Debuff),
                (19, HoveringInformation.TextTypes.PetAbilityInfo_PetSpecialAttackAbility_Name), (20, HoveringInformation.TextTypes.ClosePetStatsButton) };
            foreach (var (i, type) in hovers) parts[i].AddComponent<HoveringInformation>().TextType = type;
            parts[20].AddComponent<closeFullPetGUI>();
            return gui;
        }

        /// <summary>A part of a pet's GUI under its parent, with its component (if any): 40 pixels square, the Nth of a row 45 pixels apart.</summary>
        static GameObject Part(GameObject parent, string name, int n, Type component)
        {
            var part = new GameObject(name, typeof(RectTransform));
            if (component != null) part.AddComponent(component);
            part.transform.SetParent(parent.transform, false);
            ((RectTransform)part.transform).sizeDelta = new Vector2(40, 40);
            part.transform.localPosition = new Vector3(45 * n, 0, 0);
            return part;
        }

        /// <summary>The pet's skill tree: its portrait (child 0) with the pet's name on it, its close (1); the nodes are added after.</summary>
        static GameObject PetSkillTree()
        {
            var tree = new GameObject("PetGUISkillTree", typeof(RectTransform));
            tree.AddComponent<PetInventoryWindow>();
            var portrait = new GameObject("Portrait", typeof(RectTransform), typeof(UnityEngine.UI.Image));
            portrait.transform.SetParent(tree.transform, false);
            new GameObject("Name", typeof(RectTransform), typeof(TMPro.TextMeshProUGUI)).transform.SetParent(portrait.transform, false);
            var close = Part(tree, "Close", 14, typeof(UnityEngine.UI.Image));
            close.AddComponent<closeFullPetGUI>();
            close.AddComponent<UnityEngine.UI.Button>();
            close.AddComponent<PetSkillTreeClose>();
            return tree;
        }

        /// <summary>The skill tree's close, as its prefab's event holds it: a click closes the tree.</summary>
        class PetSkillTreeClose : MonoBehaviour
        {
            void Awake() => GetComponent<UnityEngine.UI.Button>().onClick.AddListener(GetComponent<closeFullPetGUI>().Close);
        }

        /// <summary>A skill of the pet's tree: its icon (child 0, the node's 60 pixels square), the pointer over it and its click.</summary>
        static GameObject PetSkillTreeNode()
        {
            var node = new GameObject("PetSkillTreeNode", typeof(RectTransform));
            node.AddComponent<PetSkillTreeNode>();
            var icon = new GameObject("Icon", typeof(RectTransform), typeof(UnityEngine.UI.Image));
            icon.transform.SetParent(node.transform, false);
            ((RectTransform)icon.transform).sizeDelta = new Vector2(60, 60);
            node.AddComponent<UnityEngine.UI.Button>();
            node.AddComponent<UnityEngine.EventSystems.EventTrigger>();
            node.AddComponent<PetSkillTreeNodeEvents>();
            return node;
        }

        /// <summary>A skill node's events, as its prefab holds them: the pointer entering and leaving it, and its click.</summary>
        class PetSkillTreeNodeEvents : MonoBehaviour
        {
            void Awake()
            {
                var node = GetComponent<PetSkillTreeNode>();
                GetComponent<UnityEngine.UI.Button>().onClick.AddListener(node.ClickedOn);
                Scenes.Hover(gameObject, node.setHoverON, node.setHoverOFF);
            }
        }

        /// <summary>The pet skills' icons, one per skill of the trees, and the locked ones' two looks; the pets' first abilities' icons among the items'.</summary>
        static partial void Creatures(string folder, List<string> names)
        {
            if (folder.TrimEnd('/') == "GUI/Pet GUI/Genetic Tree/Genetic_Skills")
                names.AddRange(new[] { "Attack", "Health", "Manure", "Milkable", "Stomp", "Unknown", "Unknown Large" });
            if (folder.TrimEnd('/') == "Items/InventorySprites/itemSprites") names.AddRange(new[] { "Slash", "Heal" });
        }
    }
}
