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
        }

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
