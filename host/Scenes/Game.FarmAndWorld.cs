using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The ground's layer, which the game's terrain masks ray-cast for; and the layer of the places kept clear of fixtures.</summary>
        internal const int TerrainLayer = 8, CantSpawnHereLayer = 9;

        /// <summary>
        /// The farm and the home: the zones' ground (a collider on the terrain layer, its top at the height the code
        /// puts the player at), the farm's yard that world generation leaves clear, the masks that the game manager
        /// and the inventory ray-cast with, and the objects that the farm's jobs stand on.
        /// </summary>
        static partial void FarmAndWorld(Inventory inv)
        {
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.FarmAndWorld(path) ?? plain(path);
            LayerMask.UserLayers[TerrainLayer] = "Terrain";
            LayerMask.UserLayers[CantSpawnHereLayer] = "EnvironmentCantSpawnHere";
            var manager = Object.FindObjectOfType<GameManager>(true);
            manager.terrainMask = 1 << TerrainLayer;
            manager.waterMask = 1 << 4;
            manager.EnivronmentCantSpawnHereMask = 1 << CantSpawnHereLayer;
            inv.terrainMask = 1 << TerrainLayer;

            // The farm's ground, 128 by 128 tiles, its top at 10.75 where the farm's spots put the player.
            Ground(inv.ZoneReferences[0], new Vector3(64, 10.25f, 64), new Vector3(128, 1, 128));
            // The yard before the house, where the house, bin, shed and crafting station stand: under the ground's
            // top, so that only the fixtures' spawning rays (its mask) meet it.
            var yard = Box(inv.ZoneReferences[0].transform, "Yard", new Vector3(78, 9.5f, 34), new Vector3(24, 1.6f, 16)).gameObject;
            yard.layer = CantSpawnHereLayer;
            // The home's floor, around the place the home's door puts the player (x 2513, z 9).
            Ground(inv.ZoneReferences[200], new Vector3(2513, 9.5f, 10), new Vector3(40, 1, 40));

            // Around the player, what it meets by walking up: the bins' and fridge's triggers (ShippingBinDetection)
            // and items on the ground (PickupItemAutomatically); out of the pointer's rays.
            var range = new GameObject("Interaction Range") { layer = 2 };
            range.transform.SetParent(inv.playerReference.transform, false);
            var sphere = range.AddComponent<SphereCollider>();
            sphere.isTrigger = true;
            sphere.radius = 0.6f;
            range.AddComponent<ShippingBinDetection>();
            range.AddComponent<PickupItemAutomatically>();

            var farm = inv.ZoneReferences[0].transform;
            // The soil's decal projector over the farm's ground, found by its tag when the farm becomes the zone.
            var soil = new GameObject("Soil Decal") { tag = "SoilDecalObject" };
            soil.transform.SetParent(farm, false);
            soil.transform.position = new Vector3(64f, 10.75f, 64f);
            var decals = soil.AddComponent<Torvatra.WelroRex.DecalManager>();
            (decals.decalWidth, decals.decalLength) = (128f, 128f);
            // A cell for each of the ground's tiles, which a hoe stroke clears.
            (decals.soilGridWidth, decals.soilGridLength, decals.shaderData) = (128, 128, new Vector4[128 * 128]);
            // The house's door, north of where the farm puts the player coming out of it (78, 36).
            Clickable(farm, "Home - Door", new Vector3(78.05f, 10.75f, 39f));
            // The shipping bin east of the door, the storage shed west of it: walked up to, their trigger boxes meet the player's range.
            // The shipping bin: broken (child 0, its RepairThis on the sprite asking for logs and stones, added by
            // clicking with them in hand) until repaired, then the working bin (child 1) that the player walks up to.
            var bin = new GameObject("Shipping Bin");
            bin.transform.SetParent(farm, false);
            bin.transform.position = new Vector3(84f, 10.75f, 36f);
            inv.referenceTo_ShippingBin = bin;
            var repair = Repairable("Broken Shipping Bin", bin.transform, bin.transform.position, RepairThis.Types.RepairableShippingBin, false).GetComponentInChildren<RepairThis>();
            (repair.requiredRepairMaterial1Name, repair.requiredRepairMaterial1AmtMax) = ("Log", 10);
            (repair.requiredRepairMaterial2Name, repair.requiredRepairMaterial2AmtMax) = ("Stone", 10);
            var working = Clickable(bin.transform, "Repaired Shipping Bin", bin.transform.position);
            Walkup(working, "ShippingBin");
            working.SetActive(false);
            Walkup(Repairable("Storage Shed", farm, new Vector3(72f, 10.75f, 36f), RepairThis.Types.StorageBin), "StorageBin");

            // The home: the bed and the fridge in its room, and the way out south of where the door puts the player.
            var home = inv.ZoneReferences[200].transform;
            Clickable(home, "Bed", new Vector3(2510.5f, 10f, 13f)).AddComponent<BedLogic>();
            Walkup(Repairable("Fridge", home, new Vector3(2510f, 10f, 10f), RepairThis.Types.Fridge), "Fridge");
            Exit(inv, 200, "To Farm", new Vector3(2513.5f, 10f, 4f), 0, 0);
        }

        /// <summary>A fixture that the pointer's rays meet (a 2D box on its sprite), at a place in a zone.</summary>
        static GameObject Clickable(Transform zone, string name, Vector3 position)
        {
            var go = new GameObject(name);
            go.transform.SetParent(zone, false);
            go.transform.position = position;
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 2f);
            return go;
        }

        /// <summary>The box beside a fixture, tagged for the player's range to know it by.</summary>
        static void Walkup(GameObject fixture, string tag)
        {
            var box = new GameObject(fixture.name + " Range") { tag = tag, layer = 2 };
            box.transform.SetParent(fixture.transform, false);
            box.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
        }

        static void Ground(GameObject zone, Vector3 center, Vector3 size)
        {
            var terrain = zone.transform.Find("Terrain").gameObject;
            terrain.layer = TerrainLayer;
            var box = terrain.AddComponent<BoxCollider>();
            box.center = center;
            box.size = size;
        }

        /// <summary>An object with a box collider at a place in the world.</summary>
        static BoxCollider Box(Transform parent, string name, Vector3 position, Vector3 size)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent, false);
            go.transform.position = position;
            var box = go.AddComponent<BoxCollider>();
            box.size = size;
            return box;
        }
    }
}
