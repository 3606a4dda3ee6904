using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Farming, the fixtures on the farm, cooking and buildings: the fixtures' prefabs that world generation
        /// spawns, and the scene objects these jobs reach.
        /// </summary>
        static partial void FarmJobs(Inventory inv)
        {
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.FarmFixture(path) ?? plain(path);

            var farm = inv.ZoneReferences[0].transform;
            // Where New Game lays the Giant Log: on the farm, west of the spawn.
            inv.HoldsTheGiantLogOnFarmRef = new GameObject("Giant Log On Farm Holder");
            inv.HoldsTheGiantLogOnFarmRef.transform.SetParent(farm, false);
            inv.HoldsTheGiantLogOnFarmRef.transform.position = new Vector3(66f, 10.75f, 38f);
        }
    }
}
