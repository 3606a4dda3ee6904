using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// The things that the game spawns with its scripts on them, or null for other paths: the item popup, an NPC's wandering target.
        /// </summary>
        public static GameObject World(string path)
        {
            if (path == "Prefabs/PopUpItem")
            {
                // The popup of an item got or a thing done: its text (0), icon (1) and amount (2) made as reached.
                var popup = Build(path);
                popup.AddComponent<PopUpItemInfo>();
                return popup;
            }
            if (path == "Prefabs/WanderingTargetNoChild")
            {
                // The spot an NPC wanders to: kept while the NPC uses it.
                var target = Build(path);
                target.AddComponent<DestroyThisAfterTime>();
                return target;
            }
            return null;
        }
    }
}
