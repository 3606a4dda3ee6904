using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    /// <summary>
    /// The prefabs that the game loads from Resources, built in code: an object named after its path, with the
    /// components and children that the code reaches in it (made as it reaches them) and blank art.
    /// </summary>
    public static partial class Prefabs
    {
        // What each area of the game lists in Resources folders (host/Prefabs.<Area>.cs).
        static partial void NewGameClockSave(string folder, List<string> names);
        static partial void ItemsAndStorage(string folder, List<string> names);
        static partial void FarmAndWorld(string folder, List<string> names);
        static partial void NPCs(string folder, List<string> names);
        static partial void Creatures(string folder, List<string> names);
        static partial void CookingFishingAuctionCards(string folder, List<string> names);
        static partial void Minigames(string folder, List<string> names);
        static partial void MenusAndInput(string folder, List<string> names);
        static partial void MinesFishingCards(string folder, List<string> names);
        static partial void FarmJobs(string folder, List<string> names);
        static partial void Crafting(string folder, List<string> names);

        public static GameObject Build(string path)
        {
            var prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1), typeof(RectTransform));
            SceneHost.BuildWhenReached(prefab);
            return prefab;
        }

        /// <summary>The art in a Resources folder, by name: the item icons are one per item that the game's lists name.</summary>
        public static string[] List(string folder)
        {
            switch (folder.TrimEnd('/'))
            {
                case "Items/InventorySprites/itemSprites":
                    var inv = Object.FindObjectOfType<Inventory>(true);
                    return typeof(Inventory).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.Name.StartsWith("Collectionist_ListOf_") && f.FieldType == typeof(List<string>))
                        .SelectMany(f => (List<string>)f.GetValue(inv) ?? new List<string>())
                        .Concat(new[] { "Error", "Interior Blueprint" }).Concat(Areas(folder)).Distinct().ToArray();
                case "GUI/Player GUI/otherIcons":
                    return new[] { "NamePlayer", "NameFarm", "Stork Bag", "Shipping Bin", "Repaired Fixture", "Kicked Out Of Zone", "Tombstone", "BoughtCow", "BoughtChicken", "PlayerDied", "Error" };
            }
            return Areas(folder).ToArray();
        }

        static List<string> Areas(string folder)
        {
            var names = new List<string>();
            NewGameClockSave(folder, names); ItemsAndStorage(folder, names); FarmAndWorld(folder, names); NPCs(folder, names); Creatures(folder, names); CookingFishingAuctionCards(folder, names); Minigames(folder, names); MenusAndInput(folder, names); MinesFishingCards(folder, names);
            FarmJobs(folder, names);
            Crafting(folder, names);
            return names;
        }
    }
}
