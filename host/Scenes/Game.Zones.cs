using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The ways between the outdoor zones: the arrival spots that SetZonePos reads (scene values), and beside each
        /// a WarpWithinZone trigger a few steps further on, sending the player to the zone and spot on the other side.
        /// The player's body is the capsule the character motor stands on, which the exits' triggers meet.
        /// </summary>
        static void ZoneExits(Inventory inv)
        {
            var player = inv.playerReference;
            if (player.GetComponent<CapsuleCollider>() == null) player.AddComponent<CapsuleCollider>();
            if (player.GetComponent<Rigidbody>() == null) player.AddComponent<Rigidbody>().isKinematic = true;
            // Out of the pointer's rays: the camera stands inside the character here.
            player.layer = 2;

            // Farm: from the house door's spot (78, 36) the path runs west to the Junction.
            inv.Path_FarmZone_ToJunction = new Vector3(30f, 10f, 35.93f);
            Exit(inv, 0, "To Junction", inv.Path_FarmZone_ToJunction - new Vector3(6f, 0, 0), 5, 0);
            // Junction: from the farm's side (east) the path runs on west to the town's way (the game's
            // Path_JunctionZone_ToTown, 18.11 4.25 72.9); the other farm's way lies north (Path_JunctionZone_ToOtherFarm, 166 13 252).
            inv.Path_JunctionZone_ToFarm = new Vector3(60f, 4.25f, 72.9f);
            Exit(inv, 5, "To Farm", inv.Path_JunctionZone_ToFarm + new Vector3(6f, 0, 0), 0, 7);
            Exit(inv, 5, "To Town", new Vector3(12.11f, 4.25f, 72.9f), 10, 0);
            Exit(inv, 5, "To Other Farm", new Vector3(166f, 13f, 258f), 20, 0);
            // Town: arrived at the game's Path_TownZone_ToJunction (388 9.2 -1.05), the Junction's way lies south.
            Exit(inv, 10, "To Junction", new Vector3(388f, 9.2f, -7.05f), 5, 18);
            // The other farm: arrived at (134.11, 0.455) from the Junction, whose way lies south.
            Exit(inv, 20, "To Junction", new Vector3(134.11f, 0f, -5.5f), 5, 10);
            SchedulePoints(inv);
        }

        /// <summary>
        /// The spots the townsfolk's schedules walk to and the doors put them at (Inventory.Path_*, scene values), those
        /// the code leaves unset: each place's spots a few steps apart around its spot in its zone (an interior around
        /// where its door puts the player), each bedroom a cell of its own with its door, each bedroom's outer door in a
        /// row of its own in the zone that the schedule names.
        /// </summary>
        static void SchedulePoints(Inventory inv)
        {
            var taken = new Dictionary<string, int>();
            int Next(string key) { taken.TryGetValue(key, out var k); taken[key] = k + 1; return k; }
            var fields = typeof(Inventory).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(Vector3) && f.Name.StartsWith("Path_")).OrderBy(f => f.Name);
            foreach (var field in fields)
            {
                if ((Vector3)field.GetValue(inv) != Vector3.zero) continue;
                var name = field.Name.Substring(5);
                var bedroom = Regex.Match(name, @"^(NearDoor_Inside|ToGatherPointA_Inside|NearDoor_Outside)_(\w+)Bedroom$");
                Vector3 at;
                if (bedroom.Success)
                {
                    if (!taken.TryGetValue(bedroom.Groups[2].Value, out var cell)) taken[bedroom.Groups[2].Value] = cell = Next("Bedrooms");
                    at = bedroom.Groups[1].Value == "NearDoor_Outside" ? new Vector3(600f + 6f * cell, 10f, 100f)
                        : new Vector3(100f + 12f * cell + (bedroom.Groups[1].Value == "NearDoor_Inside" ? 4f : 0f), 1f, 60f);
                }
                else
                {
                    var (prefix, spot) = SchedulePlaces.First(p => name.StartsWith(p.Item1));
                    int k = Next(prefix);
                    at = spot + new Vector3(4f * (k % 6), 0f, 4f * (k / 6));
                }
                field.SetValue(inv, at);
            }
        }

        /// <summary>Where each place's spots begin, by the start of their names (first match); the last takes the rest.</summary>
        static readonly (string, Vector3)[] SchedulePlaces =
        {
            // Outdoors: beside the paths the player walks in from the next zone.
            ("TownZone_", new Vector3(340f, 9.2f, 12f)), ("JunctionZone_", new Vector3(22f, 4.25f, 78f)),
            ("FarmZone_", new Vector3(96f, 10.75f, 48f)), ("BeachZone_", new Vector3(60f, 50f, 66f)),
            ("ForestZone_", new Vector3(30f, 0f, 30f)), ("MountainZone_", new Vector3(60f, 0f, 8f)),
            ("Mountain2Zone_", new Vector3(150f, 0f, 56f)), ("VineyardZone_", new Vector3(30f, 0f, 70f)),
            // The Shop Zone's interiors, each around where its door puts the player.
            ("GeneralStore_", new Vector3(-103f, 1f, -33f)), ("Inside_GeneralStore_", new Vector3(-103f, 1f, -29f)),
            ("GardeningShop", new Vector3(-95f, 9.6f, -70f)), ("GreenHouseLV2_", new Vector3(-95f, 9.6f, -90f)),
            ("Inside_CarpentersShop_", new Vector3(209f, 10f, 3f)), ("Inside_Bakery_", new Vector3(361.5f, 10f, 3f)),
            ("Inside_BakeryKitchen_", new Vector3(2596.5f, 10f, 3f)), ("Inside_FishMarket_", new Vector3(461f, 10f, 3f)),
            ("Inside_FishingShop_", new Vector3(511f, 10f, 3f)), ("Inside_JapaneseRestaurant_", new Vector3(561f, 10f, 3f)),
            ("Inside_JapaneseRestaurantKitchen_", new Vector3(595.6f, 10f, 7f)), ("Inside_SimonsRestaurant_", new Vector3(3996f, 10f, 12f)),
            ("Inside_SimonsRestaurantLV2_", new Vector3(4010.6f, 14f, 19f)), ("Inside_SimonsRestaurantKitchen_", new Vector3(4402f, 10f, 11f)),
            ("Inside_ArcadeLV1_", new Vector3(716f, 10f, 6f)), ("Inside_ArcadeLV2_", new Vector3(1320f, 10f, 20f)),
            ("Inside_ArcadeArea3_", new Vector3(1408f, 10f, 6f)), ("Inside_Church_", new Vector3(811f, 10f, 3f)),
            ("Inside_BarHotel_", new Vector3(1211f, 10f, 3f)), ("Inside_BarRoom_", new Vector3(2502f, 10f, 3f)),
            ("Library_", new Vector3(1800f, 10f, -0.35f)), ("Inside_Library_", new Vector3(1800f, 10f, 7f)),
            ("Inside_WineShop_", new Vector3(954f, 10f, 3f)), ("Inside_ShipLeftRoom_", new Vector3(1155.4f, 10f, 3f)),
            ("Inside_ShipRightRoom_", new Vector3(1067.5f, 10f, 3f)),
            // The NPC Homes zones' houses, around where their doors put the player; the player's home.
            ("Inside_JapaneseHome_", new Vector3(-80f, 0.35f, 20f)), ("Inside_WaterwheelHome_", new Vector3(16f, 10f, 3f)),
            ("Inside_MansionLV1_", new Vector3(160f, 10f, 3f)), ("Inside_MansionLV2_", new Vector3(160f, 14f, 30f)),
            ("Inside_MansionLounge_", new Vector3(200f, 10f, 3f)), ("Inside_MansionDiningRoom_", new Vector3(240f, 10f, 3f)),
            ("Inside_CommunityCenterLV1_", new Vector3(57.3f, 10f, 4f)), ("Inside_CommunityCenterLV2_", new Vector3(57.3f, 14f, 24f)),
            ("Inside_SnailCave_", new Vector3(0f, 1f, 80f)), ("Inside_PlayerHome_", new Vector3(2503f, 10f, 18f)),
            // The player's other houses' ways in and out.
            ("", new Vector3(5000f, 10f, 0f)),
        };

        /// <summary>A zone's exit: a trigger box on the path, its near edge three steps from the arrival spot, with the game's WarpWithinZone.</summary>
        static GameObject Exit(Inventory inv, int zone, string name, Vector3 at, int toZone, int variation) =>
            Exit(inv.ZoneReferences[zone].transform, name, at, toZone, variation, new Vector3(6f, 20f, 6f));

        /// <summary>A WarpWithinZone trigger box at a spot, sending the player to the zone and spot on the other side.</summary>
        static GameObject Exit(Transform parent, string name, Vector3 at, int toZone, int variation, Vector3 size)
        {
            var exit = new GameObject(name);
            exit.transform.SetParent(parent, false);
            exit.transform.position = at;
            var box = exit.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = size;
            var warp = exit.AddComponent<WarpWithinZone>();
            warp.toZone = toZone;
            warp.playerPositionVariation = variation;
            return exit;
        }
    }
}
