using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        const int TillableSoilLayer = 10;

        /// <summary>
        /// Farming, the fixtures on the farm, cooking and buildings: the fixtures' prefabs that world generation
        /// spawns, and the scene objects these jobs reach.
        /// </summary>
        static partial void FarmJobs(Inventory inv)
        {
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.FarmFixture(path) ?? (path.StartsWith("Plants/") ? Prefabs.Plant(path.Substring(7)) : null) ?? plain(path);

            // What the farm's rocks and logs break into (the item lists the scene holds).
            Fill(inv.Collectionist_ListOf_Mining, "Sienna Stone", "Dark Sienna Stone", "Tan Stone", "Sandstone", "Stone");
            Fill(inv.Collectionist_ListOf_MiscGather, "Log", "Hardwood Log", "Petrified Log");

            var farm = inv.ZoneReferences[0].transform;
            // The farm's ground, unless the farm's scene gives it already: a collider on the terrain layer, where world
            // generation lays the fixtures, items land, seeds are sown and the hoe tills (the tillable soil).
            var terrain = farm.Find("Terrain").gameObject;
            if (terrain.GetComponents<Collider>().Length == 0)
            {
                LayerMask.UserLayers[8] = "Terrain";
                terrain.layer = 8;
                var ground = terrain.AddComponent<BoxCollider>();
                ground.center = new Vector3(64f, 10.25f, 64f);
                ground.size = new Vector3(128f, 1f, 128f);
            }
            if (inv.terrainMask == 0) inv.terrainMask = 1 << terrain.layer;
            // The tillable soil: the farm's ground alone, on its own layer (the home's floor and the other zones' ground are not tilled).
            LayerMask.UserLayers[TillableSoilLayer] = "Tillable Soil";
            var tillable = new GameObject("Tillable Soil") { layer = TillableSoilLayer };
            tillable.transform.SetParent(terrain.transform, false);
            var soilBox = tillable.AddComponent<BoxCollider>();
            (soilBox.center, soilBox.size) = (terrain.GetComponent<BoxCollider>().center, terrain.GetComponent<BoxCollider>().size);
            inv.tillableSoilMask = 1 << TillableSoilLayer;
            var world = Object.FindObjectOfType<GameManager>(true);
            if (world.terrainMask == 0) world.terrainMask = 1 << terrain.layer;
            // Where New Game lays the Giant Log: on the farm, west of the spawn.
            inv.HoldsTheGiantLogOnFarmRef = new GameObject("Giant Log On Farm Holder");
            inv.HoldsTheGiantLogOnFarmRef.transform.SetParent(farm, false);
            inv.HoldsTheGiantLogOnFarmRef.transform.position = new Vector3(66f, 10.75f, 38f);

            // The crops' prefabs, kept under an inactive holder.
            var prefabs = new GameObject("Farm Prefabs");
            prefabs.SetActive(false);
            inv.plantPrefabs = Prefabs.Plants(prefabs.transform);
            // The plant that a harvest reads for the growing tutorial's count: the scene's reference plant, one of the prefabs' bodies.
            inv.plantReferenceCheck = inv.plantPrefabs[0].transform.GetChild(0).gameObject;

            // Each line of the fixtures' hover texts shows its action's key icon first (child 0).
            foreach (var info in new[] { inv.repairingInformationTextReference, inv.repairingInformationTextReference2 })
                foreach (Transform line in info.transform)
                    if (line.childCount == 0) UI("Key", line, typeof(UnityEngine.UI.Image)).SetActive(false);

            // The magnifying glass's soil panel, shown while seeds point at the soil: nine lines (the nutrients, the
            // soil's texture, the seed's match, the title).
            var soil = inv.MagnifyingGlassInformationTextReference.transform;
            for (int i = soil.childCount; i < 9; i++) new GameObject("Line " + i, typeof(MeshRenderer), typeof(TMPro.TextMeshPro)).transform.SetParent(soil, false);

            // Behind the open backpack (its panel, which opening the backpack switches on), over the ground around the
            // player: a click there with an item on the pointer drops it on the ground.
            inv.referenceTo_InventoryBackpackGUI = UI("Backpack", inv.referenceTo_ScalableInventory.transform);
            inv.referenceTo_InventoryBackpackGUI.transform.SetAsFirstSibling();
            inv.referenceTo_InventoryBackpackGUI.SetActive(false);
            var drop = UI("Drop Item On Ground", inv.referenceTo_InventoryBackpackGUI.transform, typeof(UnityEngine.UI.Image), typeof(UnityEngine.UI.Button));
            ((RectTransform)drop.transform).sizeDelta = new Vector2(600f, 300f);
            drop.transform.localPosition = new Vector3(0f, -190f, 0f);
            drop.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => { if (inv.itemIsPickedUp) inv.DropItemOnGround(inv.referenceTo_PickedUpInventoryHolder.GetComponentInChildren<ItemData>()); });

            Buildings(inv);

            // The home's kitchen stove, a few steps north of where the home puts the player (2513.6, 10, 9.6): its click opens
            // the cooking minigame.
            Repairable("Kitchen Stove", inv.ZoneReferences[200].transform, new Vector3(2513.5f, 10f, 13.5f), RepairThis.Types.Default);
        }

        /// <summary>
        /// Land and houses for sale (a sign with its RepairThis; the land or house the purchase turns on), and the
        /// furniture edit mode's toggle: child 1 is the button shown where furniture can be edited, 2 and 3 the
        /// vignettes.
        /// </summary>
        static void Buildings(Inventory inv)
        {
            inv.LandForSale1SignRef = Repairable("Land For Sale 1", inv.ZoneReferences[0].transform, new Vector3(90f, 10.75f, 38f), RepairThis.Types.LandForSale1);
            inv.LandForSale1Ref = new GameObject("Farm Land 1");
            inv.LandForSale1Ref.transform.SetParent(inv.ZoneReferences[0].transform, false);
            inv.LandForSale1Ref.SetActive(false);
            var houses = new[] { (31, "Pine Hideaway", RepairThis.Types.HouseForSale1), (15, "Beach Villa", RepairThis.Types.HouseForSale2), (32, "Treehouse", RepairThis.Types.HouseForSale3) };
            var signs = new GameObject[3];
            var owned = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                var (zone, name, type) = houses[i];
                var zoneT = inv.ZoneReferences[zone].transform;
                owned[i] = new GameObject(name);
                owned[i].transform.SetParent(zoneT, false);
                owned[i].transform.position = new Vector3(60f + 12f * i, 10.75f, 40f);
                signs[i] = Repairable(name + " For Sale", zoneT, new Vector3(60f + 12f * i, 10.75f, 36f), type);
            }
            (inv.HouseForSale1SignRef, inv.HouseForSale2SignRef, inv.HouseForSale3SignRef) = (signs[0], signs[1], signs[2]);
            (inv.HouseForSale1Ref, inv.HouseForSale2Ref, inv.HouseForSale3Ref) = (owned[0], owned[1], owned[2]);

            // The farm's upgrades: each asks for its materials (the scene's costs), added by clicking with them in hand.
            inv.UpgradePlayerHouseToTier2_RepairThis = Upgrade("Upgrade House", inv, new Vector3(84f, 10.75f, 44f), RepairThis.Types.Upgrade_Tier2_PlayerHouse, ("Lumber", 50), ("Stone", 50), ("", 0));
            inv.UpgradeStorageShedToTier2_RepairThis = Upgrade("Upgrade Storage Shed", inv, new Vector3(72f, 10.75f, 44f), RepairThis.Types.Upgrade_StorageShed, ("Lumber", 25), ("Stone", 25), ("", 0));
            // The other repairable fixtures that the inventory holds and these jobs don't reach wait inactive, one each.
            foreach (var f in typeof(Inventory).GetFields())
                if (f.FieldType == typeof(RepairThis) && f.GetValue(inv) == null)
                {
                    var held = Repairable(f.Name, null, Vector3.zero, RepairThis.Types.Default, false);
                    held.SetActive(false);
                    f.SetValue(inv, held.GetComponentInChildren<RepairThis>(true));
                }

            var canvas = Canvas("Furniture Canvas");
            var edit = UI("Furniture Edit Mode", canvas.transform);
            inv.FurnitureEditModeRef = edit;
            UI("Frame", edit.transform, typeof(UnityEngine.UI.Image));
            var toggle = UI("Edit Mode", edit.transform, typeof(UnityEngine.UI.Image), typeof(UnityEngine.UI.Button));
            toggle.transform.localPosition = new Vector3(880f, 300f, 0f);
            toggle.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(inv.Toggle_FurnitureEditMode);
            inv.FurnitureEditModeStatusTextRef = Label("Status", toggle.transform, "OFF");
            UI("Vignette", edit.transform, typeof(UnityEngine.UI.Image)).SetActive(false);
            UI("Vignette Text", edit.transform, typeof(UnityEngine.UI.Image)).SetActive(false);
            toggle.SetActive(false);
        }

        static RepairThis Upgrade(string name, Inventory inv, Vector3 position, RepairThis.Types type, params (string item, int amount)[] costs)
        {
            var repair = Repairable(name, inv.ZoneReferences[0].transform, position, type, false).GetComponentInChildren<RepairThis>(true);
            repair.infoText = name + ".";
            (repair.requiredRepairMaterial1Name, repair.requiredRepairMaterial1AmtMax) = costs[0];
            (repair.requiredRepairMaterial2Name, repair.requiredRepairMaterial2AmtMax) = costs[1];
            (repair.requiredRepairMaterial3Name, repair.requiredRepairMaterial3AmtMax) = costs[2];
            return repair;
        }

        /// <summary>A fixture that the pointer reaches: the named parent, and its child with RepairThis and the 2D collider.</summary>
        static GameObject Repairable(string name, Transform parent, Vector3 position, RepairThis.Types type, bool repaired = true)
        {
            var fixture = new GameObject(name);
            fixture.transform.SetParent(parent, false);
            fixture.transform.position = position;
            var body = new GameObject("Sprite");
            body.transform.SetParent(fixture.transform, false);
            body.AddComponent<SpriteRenderer>();
            body.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 1.5f);
            var repair = body.AddComponent<RepairThis>();
            repair.Type = type;
            repair.repaired = repaired;
            return fixture;
        }
    }
}
