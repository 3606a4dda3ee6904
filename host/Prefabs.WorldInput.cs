using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// The world's things that the game spawns with its scripts on them, or null for other paths. The giant log
        /// on the farm: its stump (child 0) with the stump's script, art and click collider. An item lying in the world. The item popup.
        /// </summary>
        public static GameObject World(string path)
        {
            if (path == "Environment/Logs/Giant Logs/Giant Log On Farm")
            {
                var log = Build(path);
                var stump = Child(log, "Giant Log");
                stump.AddComponent<SpriteRenderer>();
                stump.AddComponent<BoxCollider2D>();
                stump.AddComponent<InteractableStump>();
                SceneHost.BuildWhenReached(stump);
                return log;
            }
            if (path == "Items/Default Item")
            {
                // An item lying in the world: its art, its data and the pull towards the player that picks it up.
                var item = Build(path);
                item.AddComponent<SpriteRenderer>();
                item.AddComponent<ItemData>();
                item.AddComponent<suctionPickup>();
                return item;
            }
            if (path == "Prefabs/PopUpItem")
            {
                // The popup of an item got or a thing done: its text (0), icon (1) and amount (2) made as reached.
                var popup = Build(path);
                popup.AddComponent<PopUpItemInfo>();
                return popup;
            }
            return null;
        }
    }
}
