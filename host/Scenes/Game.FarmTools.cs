using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The farm's fixtures that the tools reach beside where a new game puts the player.</summary>
        static partial void FarmTools(Inventory inv)
        {
            // A small log on the farm on the other side of the player from the rock: its sprite child meets the clicks in 2D.
            var log = Prefabs.FarmFixture("Environment/Logs/Logs/Small Log");
            log.transform.SetParent(inv.ZoneReferences[0].transform, false);
            log.transform.position = new Vector3(77.2f, 10.75f, 37f);
        }
    }
}
