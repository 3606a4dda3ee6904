using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The machines that placed blueprints become (Fixtures/NAME).</summary>
        static partial void CraftingAndCooking(Inventory inv)
        {
            var plain = SceneHost.BuildPrefab;
            SceneHost.BuildPrefab = path => Prefabs.Machine(path) ?? plain(path);
        }
    }
}
