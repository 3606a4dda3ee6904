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
            SceneHost.BuildPrefab = path => path == "Items/Live Bomb" ? LiveBomb(path) : plain(path);
        }

        static GameObject LiveBomb(string path)
        {
            var live = new GameObject("Live Bomb");
            live.AddComponent<SpriteRenderer>();
            live.AddComponent<ItemData>();
            live.AddComponent<bomb>().BombType = bomb.BombTypes.Bomb;
            SceneHost.BuildWhenReached(live);
            return live;
        }
    }
}
