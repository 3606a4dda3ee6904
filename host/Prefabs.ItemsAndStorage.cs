using System.Collections.Generic;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>Item icon of a dish of the recipe list (Spring Salad: lettuce, tomato, beet and any fruit).</summary>
        static partial void ItemsAndStorage(string folder, List<string> names)
        {
            if (folder.TrimEnd('/') != "Items/InventorySprites/itemSprites") return;
            names.Add("Spring Salad");
        }
    }
}
