using System.Collections.Generic;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>Item icons of what the arcade gives: tickets, and the prize wheel's mining finds (Inventory.Return*MiningItemName).</summary>
        static partial void Minigames(string folder, List<string> names)
        {
            if (folder.TrimEnd('/') != "Items/InventorySprites/itemSprites") return;
            names.Add("Arcade Ticket");
            names.AddRange(new[] { "Iron Ore", "Copper Ore", "Coal", "Raw Quartz", "Raw Fluorite", "Smoky Quartz", "Violet Fluorite", "Teal Fluorite", "Cluster", "Rock Candy", "Gunpowder",
                "Silver Ore", "Mythril Ore", "Platinum Ore", "Plastic", "Tiny Bomb", "Bomb", "Uncommon Cluster", "Magnetic Ore", "Gold Ore", "Magma Stone", "Soapstone", "Aderlium Ore",
                "Orichalcum Ore", "Raw Diamond", "Raw Sapphire", "Raw Ruby", "Raw Emerald", "Rare Cluster", "Fast Bomb", "Magic Bomb", "Fireworks", "Magnetic Bomb", "Dynamite", "Ice Bomb",
                "Star Bomb", "Soil Bomb", "Cake Bomb", "Egg Bomb", "Enchanted Bomb", "Sticky Bomb", "Cherry Bomb", "Toxic Bomb", "Plastic Explosive", "Magnetic Dynamite", "Offtune Bomb",
                "Spooky Bomb", "Time Bomb", "Menacing Bomb", "Golden Bomb", "Stone", "Tan Stone", "Light Gray Stone", "Sienna Stone", "Dark Sienna Stone", "Gray Stone", "White Stone",
                "Ocean Stone", "Dark Ocean Stone", "Black Mountain Stone", "Dark Gray Stone", "Molten Mountain Stone", "Dark Red Mountain Stone", "Red Mountain Stone", "Forest Stone", "Sandstone" });
        }
    }
}
