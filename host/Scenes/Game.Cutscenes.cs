using LeTai.Asset.TranslucentImage.Demo;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The intro's road (zone 100): its ground, Rufus's truck (driving on along the road, the player riding on its
        /// bed, child 0), the two road blockades that the new game fills, and the intro's trigger boxes: where the
        /// truck stops before each blockade (Intro_0, Intro_3), getting back on the truck (Intro_2, Intro_5, boxes
        /// on the truck) and the road's end on to the farm (Intro_6).
        /// </summary>
        static void Cutscenes(Inventory inv)
        {
            var road = inv.ZoneReferences[100] = Zone(inv.ZoneReferences[0].transform.parent, "Road Zone");
            // The road runs north along x 62, from behind the truck's start past the second blockade (z 118).
            Ground(road, new Vector3(64f, 9.5f, 60f), new Vector3(128f, 1f, 440f));
            inv.referenceTo_Intro_SceneData = road.transform.Find("SceneData").gameObject;
            inv.referenceTo_Intro_Decorations = road.transform.Find("Decorations").gameObject;
            inv.introCutsceneRoadBlockadeRef = Child(road.transform, "Road Blockade", Vector3.zero);
            inv.introCutsceneRoadBlockadeRef2 = Child(road.transform, "Road Blockade 2", Vector3.zero);

            var truck = Child(road.transform, "Intro Truck", new Vector3(61.5f, 10f, 60f));
            truck.AddComponent<AutoMoveAndRotate>();
            inv.introCutsceneTruckRef = truck;
            Child(truck.transform, "Truck Bed", new Vector3(61.5f, 10.5f, 60f));
            inv.introCutsceneTruckExhaustRef = Child(truck.transform, "Exhaust", new Vector3(61.5f, 10.5f, 57.5f));
            inv.referenceTo_Intro_Truck_FrontWheels = Child(truck.transform, "Front Wheels", new Vector3(61.5f, 10f, 61.5f));
            inv.referenceTo_Intro_Truck_FrontWheels.AddComponent<LocalRotation>();
            inv.referenceTo_Intro_Truck_BackWheels = Child(truck.transform, "Back Wheels", new Vector3(61.5f, 10f, 58.5f));
            inv.referenceTo_Intro_Truck_BackWheels.AddComponent<LocalRotation>();
            inv.referenceTo_Intro_Munger = Child(truck.transform, "Intro Munger", new Vector3(62f, 10.5f, 60f));
            Child(inv.referenceTo_Intro_Munger.transform, "Sprite", new Vector3(62f, 10.5f, 60f));
            // Getting back on the truck: its box, beside which the player is set down (3.08 behind its middle).
            Trigger(truck.transform, "Intro_2", truck.transform.position, new Vector3(3f, 4f, 4f));
            Trigger(truck.transform, "Intro_5", truck.transform.position, new Vector3(3f, 4f, 4f));
            // Across the road: the truck stops before the first blockade (Rufus gets out at z 68.9) and before the
            // second (he gets out at z 104.2); past the second the road goes on to the farm.
            Trigger(road.transform, "Intro_0", new Vector3(62f, 10f, 71f), new Vector3(30f, 10f, 1f));
            Trigger(road.transform, "Intro_3", new Vector3(62f, 10f, 101f), new Vector3(30f, 10f, 1f));
            Trigger(road.transform, "Intro_6", new Vector3(62f, 10f, 128f), new Vector3(30f, 10f, 1f));

            // Each zone's ground grid (on its Terrain), as long and wide as the places the code puts things in it
            // (the farm's keeps the script's 128 by 128).
            foreach (var (zone, w, h) in GridSizes)
            {
                var grid = inv.ZoneReferences[zone].transform.Find("Terrain").gameObject.AddComponent<groundGrid>();
                (grid.w, grid.h) = (w, h);
            }

            // The story's triggers, each in the zone its cutscene plays in, where the cutscene puts the player (else
            // where its townsperson comes to); their own check turns them on (Roger's first is on in the scene).
            foreach (var (name, zone, x, y, z) in StoryTriggers)
                Trigger(inv.ZoneReferences[zone].transform, name, new Vector3(x, y, z), new Vector3(6f, 20f, 6f), name == "Roger_1");
        }

        /// <summary>Zone number, grid width (x) and length (z): past the farthest place the game's code uses in the zone.</summary>
        static readonly (int, int, int)[] GridSizes =
        {
            (5, 272, 272), (10, 400, 128), (15, 256, 128), (20, 256, 128), (32, 160, 128), (33, 192, 128), (41, 160, 160),
            (100, 128, 272), (200, 2560, 128), (210, 4224, 128), (230, 1536, 128), (231, 2688, 128), (232, 768, 128),
        };

        /// <summary>The story triggers by name, zone number and place (from the cutscenes that they start).</summary>
        static readonly (string, int, float, float, float)[] StoryTriggers =
        {
            ("AderlyGrowsYourCropsWithMagic", 0, 8.53f, 1f, 27.94f),
            ("AppleGemstoneFruitQuest0", 10, 212f, 5f, 54f),
            ("AppleGemstoneFruitQuest0B", 10, 202.54f, 5f, 54.36f),
            ("AppleGemstoneFruitQuest1", 210, 302.5f, 10f, 15f),
            ("AppleGemstoneFruitQuest2", 210, 289.1f, 18f, 11.8f),
            ("AppleGemstoneFruitQuest3", 10, 202.09f, 5f, 57.22f),
            ("AppleGemstoneFruitQuest4", 10, 186.21f, 4f, 32.42f),
            ("AppleGemstoneFruitQuest5", 5, 208.5f, 0f, 28.3f),
            ("AppleGemstoneFruitQuest6", 210, 290.68f, 18f, 13.92f),
            ("AppleGemstoneFruitQuest7", 0, 78.07f, 10.76f, 35.5f),
            ("Argus1", 15, 42.87f, 50.38f, 25.51f),
            ("BananasGemstoneFruitQuest10", 210, 159.58f, 10f, 5f),
            ("BananasGemstoneFruitQuest4", 210, 312.85f, 10f, 5.15f),
            ("BananasGemstoneFruitQuest5", 210, 159.58f, 10f, 5f),
            ("BananasGemstoneFruitQuest6", 210, 159.58f, 10f, 5f),
            ("BananasGemstoneFruitQuest7", 210, 159.58f, 10f, 5f),
            ("BananasGemstoneFruitQuest8", 210, 159.58f, 10f, 5f),
            ("BananasGemstoneFruitQuest9", 210, 159.58f, 10f, 5f),
            ("BathHouse1", 31, 58.85f, 0f, 26.68f),
            ("BathHouse2", 232, 713.8f, 10f, 12.76f),
            ("BlackberryGemstoneFruitQuest1", 1200, 39f, 50f, 22.16f),
            ("BlackberryGemstoneFruitQuest2", 231, 2645.64f, 10f, 6.9f),
            ("BlackberryGemstoneFruitQuest3", 231, 2408f, 10f, 1.78f),
            ("BlueberryGemstoneFruitQuest1", 10, 295.9f, 0f, 21.77f),
            ("BlueberryGemstoneFruitQuest2", 230, 161.1f, 10f, 2.249f),
            ("BlueberryGemstoneFruitQuest3", 210, 691.19f, 10f, 5.68f),
            ("BlueberryGemstoneFruitQuest4", 20, 88.3f, 0f, 6.65f),
            ("BlueberryGemstoneFruitQuest5", 10, 295.9f, 0f, 21.77f),
            ("BlueberryGemstoneFruitQuest6", 31, 126.72f, 0f, 49.21f),
            ("BriannaLost2", 400, 29.55f, 50f, 22.62f),
            ("BriannaPracticeKissing", 10, 213.72f, 5f, 48.194f),
            ("CherryGemstoneFruitQuest1", 230, 1507.4f, 10f, 6.11f),
            ("CherryGemstoneFruitQuest2", 210, 298.4f, 18f, 15.54f),
            ("CherryGemstoneFruitQuest4", 32, 102.81f, 10f, 47.297f),
            ("CherryGemstoneFruitQuest5", 33, 154.19f, 40f, 11.54f),
            ("CherryGemstoneFruitQuest6", 33, 170.04f, 40f, 1.3f),
            ("CherryGemstoneFruitQuest7", 0, 76.67f, 10.76f, 35.5f),
            ("ChickenCoop", 0, 76.97f, 10f, 31.91f),
            ("ClearingEntranceToSlimeCaves1", 400, 41.78f, 50f, 11.61f),
            ("ClearingEntranceToSlimeCaves2", 400, 41.78f, 50f, 11.61f),
            ("Date1", 210, 2497.6f, 10f, 3.57f),
            ("Date2", 10, 92.71f, 0f, 29.13f),
            ("Date3", 15, 60.12f, 50f, 45.8f),
            ("Date4", 210, 3992.77f, 10f, 10.93f),
            ("Date5", 41, 138.87f, 52f, 146.46f),
            ("Date6", 210, 559.9f, 10f, 2.62f),
            ("GoldenStrawGemstoneFruitQuest0", 0, 10.29f, 17f, 39.17f),
            ("GoldenStrawGemstoneFruitQuest1", 32, 138.11f, 14f, 67.55f),
            ("GoldenStrawGemstoneFruitQuest2", 231, 2408f, 10f, 1.78f),
            ("GoldenStrawGemstoneFruitQuest3", 0, 88.42f, 10f, 38.3f),
            ("GoldenStrawGemstoneFruitQuest4", 10, 135f, 8f, 38.18f),
            ("GoldenStrawGemstoneFruitQuest5", 32, 139.23f, 14f, 66.85f),
            ("GoldenStrawGemstoneFruitQuest6", 0, 76.51f, 10.76f, 35.55f),
            ("GoldenStrawGemstoneFruitQuestA", 41, 144f, 36f, 89.17f),
            ("GoldenStrawGemstoneFruitQuestZ", 41, 144f, 36f, 89.17f),
            ("GrapeGemstoneFruitQuest1", 210, 953.37f, 10f, 4.54f),
            ("GrapeGemstoneFruitQuest2", 210, 954.55f, 10f, 4.16f),
            ("GrapeGemstoneFruitQuest3", 210, 962.31f, 10f, 9.08f),
            ("GrapeGemstoneFruitQuest4", 0, 86.84f, 10f, 38.63f),
            ("GrapeGemstoneFruitQuest5", 15, 59.95f, 49.535f, 29.368f),
            ("GrapeGemstoneFruitQuest6", 5, 61.18f, 1f, 25.19f),
            ("KappaEncounter1", 5, 42.11f, 0f, 6.78f),
            ("LemonGemstoneFruitQuest1", 210, 4006.25f, 10f, 13.03f),
            ("LemonGemstoneFruitQuest2", 210, 4006.25f, 10f, 13.03f),
            ("Marriage1", 210, 810.58f, 11f, 20.66f),
            ("NaomiMentoring1", 1100, 41.36f, 50f, 16.15f),
            ("NaomiMentoring30", 1400, 43.07f, 50f, 10.83f),
            ("NaomiMentoring4", 15, 108.62f, 42f, 53.51f),
            ("NaomiStory1", 5, 228.5f, -0.334f, 19.14f),
            ("NaomiStory3", 5, 167.68f, 3.5f, 21.43f),
            ("NaomiStory4", 210, 1110.94f, 10f, 2.83f),
            ("OrangeGemstoneFruitQuest2", 10, 222.3f, 4f, 29.07f),
            ("OrangeGemstoneFruitQuest3", 5, 191.65f, 0f, 0.38f),
            ("PeachGemstoneFruitQuest1", 210, 1059.85f, 10f, 7.27f),
            ("PeachGemstoneFruitQuest2", 15, 224.9f, 52.748f, 21.77f),
            ("PeachGemstoneFruitQuest3", 210, 511.4f, 10f, 3.56f),
            ("PeachGemstoneFruitQuest4", 5, 81.05f, 0f, 18.8f),
            ("PeachGemstoneFruitQuest5", 10, 184.17f, 4f, 38.15f),
            ("PearGemstoneFruitQuest3", 230, 663.62f, 10f, 9.96f),
            ("PearGemstoneFruitQuest4", 230, 663.62f, 10f, 9.96f),
            ("PenelopeCamellia1", 210, 107f, 10.05f, 7f),
            ("PenelopeCamelliaFight1", 5, 140.68f, 4.2f, 23.14f),
            ("PenelopeCamelliaFight2", 210, 107f, 10.05f, 7f),
            ("PenelopeTaruMeet1", 5, 218f, 0f, 18.85f),
            ("PineappleGemstoneFruitQuest1", 210, 725.32f, 10f, 7.27f),
            ("PlayerBirthday", 0, 77.47f, 10f, 26.2f),
            ("Roger_1", 40, 38.8f, 10f, 72.6f),
            ("RoseRoger1", 5, 82.5f, 0f, 18.83f),
            ("RoseStanley1", 5, 82.5f, 0f, 18.83f),
            ("RufusRogerTaruFight1", 5, 94.31f, 0f, 3.97f),
            ("RufusRoseRoger1", 0, 100.93f, 10f, 27.84f),
            ("RufusStanley1", 5, 82.5f, 0f, 18.83f),
            ("Stork1", 0, 76.41f, 10f, 27.8f),
            ("StrawberryGemstoneFruitQuest6", 0, 86f, 10f, 29.22f),
            ("TaruHarold1", 5, 82.5f, 0f, 18.83f),
            ("TaruLookingForPenelope0", 210, 211.94f, 10f, 6.76f),
            ("TractorRepairingLift1", 1200, 20.29f, 50f, 9.6f),
            ("TractorRepairingLift2", 20, 132.93f, 0f, 4.44f),
            ("TractorRepairingLift3", 1200, 21.5f, 50f, 9.6f),
            ("WinterVisitsFarm1", 0, 107.5f, 10f, 28f),
        };

        /// <summary>
        /// A trigger box with the game's CutsceneTrigger of that name; on in the scene (canBeTriggered, a scene value)
        /// where the trigger's own check (CheckIfCutscenesShouldBeActive) does not set it.
        /// </summary>
        static CutsceneTrigger Trigger(Transform parent, string triggerName, Vector3 at, Vector3 size, bool on = true)
        {
            var go = Child(parent, "CutsceneTrigger " + triggerName, at);
            var box = go.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = size;
            var trigger = go.AddComponent<CutsceneTrigger>();
            trigger.triggerName = triggerName;
            trigger.canBeTriggered = on;
            return trigger;
        }

        static GameObject Child(Transform parent, string name, Vector3 at)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent, false);
            go.transform.position = at;
            return go;
        }
    }
}
