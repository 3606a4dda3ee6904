using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The farm's fixtures that the tools reach beside where a new game puts the player, and the live bomb that a placed bomb becomes.</summary>
        static partial void FarmTools(Inventory inv)
        {
            // A small log on the farm on the other side of the player from the rock: its sprite child meets the clicks in 2D.
            var log = Prefabs.FarmFixture("Environment/Logs/Logs/Small Log");
            log.transform.SetParent(inv.ZoneReferences[0].transform, false);
            log.transform.position = new Vector3(77.2f, 10.75f, 37f);

            // A bomb is placed where the pointer's ray meets the ground, and lies there as a live bomb until it explodes.
            if (inv.bombMask == 0) inv.bombMask = inv.terrainMask;
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => path == "Items/Live Bomb" || path == "Items/Live Magnetic Bomb" ? LiveBomb(path) : plain(path);

            HomeFurniture(inv);
        }

        /// <summary>
        /// The home's furniture that edit mode moves: its floor (the layer that the placement's ray meets), the pieces
        /// in the home with their ObjectData, the interior pieces' prefabs by name, and the placement itself.
        /// </summary>
        static void HomeFurniture(Inventory inv)
        {
            const int InteriorLayer = 11;
            LayerMask.UserLayers[InteriorLayer] = "Interior";
            var home = inv.ZoneReferences[200].transform;
            var floor = new GameObject("Floor");
            floor.layer = InteriorLayer;
            floor.transform.SetParent(home, false);
            floor.transform.position = new Vector3(2513.5f, 9.75f, 12f);
            floor.AddComponent<BoxCollider>().size = new Vector3(20f, 0.5f, 20f);

            inv.ThreeDInSceneReference = new GameObject("3D In Scene");
            inv.ThreeDInSceneReference.transform.SetParent(home, false);
            var prefabs = new GameObject("Interior Prefabs");
            prefabs.SetActive(false);
            inv.listOfInteriorGameObjects = new[] { Furniture("Chair", prefabs.transform, 1 << InteriorLayer) };
            var chair = Object.Instantiate(inv.listOfInteriorGameObjects[0], inv.ThreeDInSceneReference.transform);
            chair.name = "Chair";
            chair.transform.position = new Vector3(2512f, 10f, 12f);

            var placement = new GameObject("Object Placement").AddComponent<Torvatra.WelroRex.ObjectPlacement>();
            placement.layerMask = 1 << InteriorLayer;
            placement.ghostMaterial = (Material)Placeholder.Make(typeof(Material), "Ghost Material");
            inv.referenceTo_ObjectPlacement = placement;
        }

        static GameObject Furniture(string name, Transform parent, int floorMask)
        {
            var piece = new GameObject(name, typeof(MeshRenderer));
            piece.transform.SetParent(parent, false);
            // Its box stands just above the floor: the placement's overlap check measures the box.
            var box = piece.AddComponent<BoxCollider>();
            (box.center, box.size) = (new Vector3(0f, 0.5f, 0f), new Vector3(0.9f, 0.9f, 0.9f));
            var data = piece.AddComponent<Torvatra.WelroRex.ObjectData>();
            data.objectType = Torvatra.WelroRex.ObjType.Decoration;
            data.layerMask = floorMask;
            return piece;
        }

        static GameObject LiveBomb(string path)
        {
            var live = new GameObject(path.Substring(6));
            live.AddComponent<SpriteRenderer>();
            live.AddComponent<ItemData>();
            live.AddComponent<bomb>().BombType = path.Contains("Magnetic") ? bomb.BombTypes.Magnetic : bomb.BombTypes.Bomb;
            SceneHost.BuildWhenReached(live);
            return live;
        }
    }
}
