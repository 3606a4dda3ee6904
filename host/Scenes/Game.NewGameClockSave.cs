using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>New game, clock and sleep, save and load: the scene values and objects that these reach.</summary>
        static partial void NewGameClockSave(Inventory inv)
        {
            // The black fade's step per frame, a scene value: the new game waits for the fade to reach black.
            inv.transitionSpeedValue = 0.02f;
            inv.transitionSpeedValueSpecial = 0.02f;
            inv.BackpackBG_ForUpgrades_Sprites = Art<Sprite>("Backpack", 4);
            inv.referenceSkillsMenuButtonSprites = Art<Sprite>("Skills", 2);
            // The clock's pace, a scene value: game hours per second (an hour in 40 seconds).
            inv.rawTimeSpeedMultiplier = 0.025f;
            // The weather icons by weather number (0 to 25; 30 and 31 underground), by day and by night.
            inv.weatherIconSprites = Art<Sprite>("Weather", 32);
            inv.weatherIconSprites_Night = Art<Sprite>("Weather Night", 32);
            inv.seasonIconSprites = Art<Sprite>("Season", 4);

            // The player as the farm needs it: walking (motor, controller, input), its animation on the sprite
            // (child 0), its glow light (child 1) and the mount point (child 2).
            var player = inv.playerReference;
            player.AddComponent<KinematicCharacterController.KinematicCharacterSystem>();
            player.AddComponent<KinematicCharacterController.Examples.PlayerInputController>();
            player.transform.Find("Sprite").gameObject.AddComponent<CharAnimation>();
            inv.playerWalkingSpeed = 6f;
            inv.hasteslowMovementSpeedStatusMultiplier = 1f;
            var glow = new GameObject("Glow Light");
            glow.transform.SetParent(player.transform, false);
            glow.AddComponent<Light>();
            var mount = new GameObject("Mount Point");
            mount.transform.SetParent(player.transform, false);
            SceneHost.BuildWhenReached(mount);

            new GameObject("Game Manager") { tag = "GameManager" }.AddComponent<GameManager>();
            // The NPCs' task scheduler; Rufus's watering rounds (a scene asset) with no day of showing up set.
            var repathing = new GameObject("Repathing Controller").AddComponent<Obvetor.NPCWalkingUp.RepathingController>();
            repathing.RufusWateringSettings = ScriptableObject.CreateInstance<Obvetor.NPCWalkingUp.RufusWateringSettings>();
            repathing.RufusWateringSettings.WeekDays = new Obvetor.NPCWalkingUp.WeekDays();
            for (int i = 0; i < 7; i++) repathing.RufusWateringSettings.WeekDays.Days[i] = new Obvetor.NPCWalkingUp.Day();
            new GameObject("Munger Catch Controller").AddComponent<MungerCatchController>();
            // The footprint tracker that NPCs and animals put under themselves.
            inv.MeshTrackerPrefab = new GameObject("Mesh Tracker");
            inv.MeshTrackerPrefab.AddComponent<MeshTracker.MeshTracker_Track>();
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.NewGameWorld(path) ?? plain(path);

            // The camera's post-processing, whose bloom a loaded game turns on.
            var volume = inv.cam.gameObject.AddComponent<UnityEngine.Rendering.PostProcessing.PostProcessVolume>();
            volume.sharedProfile = ScriptableObject.CreateInstance<UnityEngine.Rendering.PostProcessing.PostProcessProfile>();
            volume.sharedProfile.AddSettings<UnityEngine.Rendering.PostProcessing.Bloom>();

            // The scene switcher on the System object, which a loaded game asks to set the pets following again.
            GameObject.FindWithTag("System").AddComponent<SceneSelector>();

            // The bed's menu: sleep to the next day, or sleep and save.
            var gui = Canvas("Game Canvas");
            inv.SleepInBedGUIRef = UI("Sleep In Bed", gui.transform);
            inv.SleepInBedGUIRef.SetActive(false);
            MenuButton(inv, inv.SleepInBedGUIRef.transform, "Sleep");
            MenuButton(inv, inv.SleepInBedGUIRef.transform, "Save");
            inv.SavingImageOptions = Objects("Saving Image", 3);

            // The world's zones by their numbers (the numbers the game's zone code uses), each with its holders;
            // the rest of a zone (SceneData, Terrain...) is made as the code reaches it.
            var zones = new GameObject("Zones");
            // The pets following the player, held in the world beside the zones (a pet's overnight rules read its holder's holder).
            new GameObject("Following Pets") { tag = "FollowingPets" }.transform.SetParent(zones.transform, false);
            inv.ZoneReferences = new GameObject[1500];
            foreach (var (number, name) in Zones) inv.ZoneReferences[number] = Zone(zones.transform, name);
            inv.NPCsInSceneGameObjectArray = new GameObject[inv.ZoneReferences.Length];
            inv.CreaturesInSceneGameObjectArray = new GameObject[inv.ZoneReferences.Length];
            inv.referenceToBodiesOfWater = new GameObject[inv.ZoneReferences.Length];
        }

        static readonly (int, string)[] Zones =
        {
            (0, "Farm Zone"), (5, "Junction Zone"), (10, "Town Zone"), (15, "Beach Zone"), (20, "OtherFarm Zone"),
            (25, "Cliff Zone"), (31, "Forest Zone"), (32, "Forest2 Zone"), (33, "Forest3 Zone"), (40, "Mountain Zone"),
            (41, "Mountain2 Zone"), (200, "Player Home Zone"), (210, "Shop Zone"), (230, "NPC Homes Zone"),
            (231, "NPC Homes2 Zone"), (232, "NPC Homes3 Zone"), (400, "Spider Caves Zone"), (1100, "Beach Caves Zone"),
            (1200, "Slime Area Zone"), (1300, "Lava Area Zone"), (1400, "Frozen Caves Zone"),
        };

        /// <summary>A zone with its holders, off until the game enters it.</summary>
        static GameObject Zone(Transform parent, string name)
        {
            var zone = new GameObject(name);
            zone.transform.SetParent(parent, false);
            foreach (var (child, tag) in ZoneHolders)
            {
                var holder = new GameObject(child) { tag = tag };
                holder.transform.SetParent(zone.transform, false);
                SceneHost.BuildWhenReached(holder);
            }
            SceneHost.BuildWhenReached(zone);
            zone.SetActive(false);
            return zone;
        }

        /// <summary>The holders in every zone that the code finds by name or by tag.</summary>
        static readonly (string, string)[] ZoneHolders =
        {
            ("SceneData", "Untagged"), ("Terrain", "Untagged"), ("NPCs In Scene", "NPCsInScene"),
            ("Creatures In Scene", "CreaturesInScene"), ("Enemies In Scene", "EnemiesInScene"), ("Decals", "Decals"),
            ("Decorations", "Decorations"), ("ToBeDestroyed", "Untagged"), ("3D In Scene", "Untagged"),
        };

        /// <summary>N pieces of blank art of one kind, as a scene's art array holds them.</summary>
        internal static T[] Art<T>(string name, int n) where T : Object
        {
            var art = new T[n];
            for (int i = 0; i < n; i++) art[i] = (T)Wire.Make(typeof(T), name + " " + i);
            return art;
        }
    }
}
