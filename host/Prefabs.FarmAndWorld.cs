using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// Items/Default Item, the item lying on the ground: its data, the pull toward the player (suctionPickup),
        /// its collider, and the bounce on landing (moving its sprite, child 0, which bounces again itself); or null.
        /// </summary>
        public static GameObject FarmAndWorld(string path)
        {
            if (path != "Items/Default Item") return null;
            var item = new GameObject("Default Item");
            var sprite = Child(item, "Sprite");
            sprite.AddComponent<SpriteRenderer>();
            sprite.AddComponent<TransitionMove>();
            item.AddComponent<SpriteRenderer>();
            item.AddComponent<SphereCollider>().radius = 0.25f;
            item.AddComponent<ItemData>();
            item.AddComponent<suctionPickup>();
            item.AddComponent<TransitionMove>().Target = sprite;
            return item;
        }
    }
}
