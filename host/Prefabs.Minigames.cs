/*
 * Adds the arcade's rewards to the shared list that Areas passes through every area in turn. There
 * are four groups: the ticket kinds, the prize wheel's mining finds, the crane's prizes and the
 * auction's lots. Nothing is added for other folders. For the item-sprite folder, List combines
 * these names with the Inventory's Collectionist lists and with "Error" and "Interior Blueprint",
 * then removes duplicates. That last step matters because the groups overlap heavily, both with
 * each other and with other areas.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>Item icons of what the arcade gives: tickets, the prize wheel's mining finds (Inventory.Return*MiningItemName), the crane's prizes, the auction's lots.</summary>
        static partial void Minigames(string folder, List<string> names)
        {
            // TrimEnd lets "Items/InventorySprites/itemSprites/" match the same as the bare path.
            // Any other folder returns before an entry is added, so the caller's list is left as
            // it was. A null folder throws at this line, because TrimEnd is called on it.
            if (folder.TrimEnd('/') != "Items/InventorySprites/itemSprites") return;
            // There are four ticket kinds, one per colour plus the plain one. Each becomes an icon
            // name that the game can look up in the item atlas.
            names.AddRange(new[] { "Arcade Ticket", "Green Arcade Ticket", "Purple Arcade Ticket", "Gold Arcade Ticket" });
            // These are the prize wheel's mining finds: ores, raw crystals, clusters, the many
            // bomb kinds and the coloured stones. Many of them recur in the next two groups. For
            // example, "Cluster" appears here, again among the crane's prizes and again among the
            // auction's lots, which adds three entries in total. List's Distinct reduces those
            // three to a single icon name, so repeats here cost nothing and need not be pruned
            // when a group is edited.
            names.AddRange(new[] { "Iron Ore", "Copper Ore", "Coal", "Raw Quartz", "Raw Fluorite", "Smoky Quartz", "Violet Fluorite", "Teal Fluorite", "Cluster", "Rock Candy", "Gunpowder",
                "Silver Ore", "Mythril Ore", "Platinum Ore", "Plastic", "Tiny Bomb", "Bomb", "Uncommon Cluster", "Magnetic Ore", "Gold Ore", "Magma Stone", "Soapstone", "Aderlium Ore",
                "Orichalcum Ore", "Raw Diamond", "Raw Sapphire", "Raw Ruby", "Raw Emerald", "Rare Cluster", "Fast Bomb", "Magic Bomb", "Fireworks", "Magnetic Bomb", "Dynamite", "Ice Bomb",
                "Star Bomb", "Soil Bomb", "Cake Bomb", "Egg Bomb", "Enchanted Bomb", "Sticky Bomb", "Cherry Bomb", "Toxic Bomb", "Plastic Explosive", "Magnetic Dynamite", "Offtune Bomb",
                "Spooky Bomb", "Time Bomb", "Menacing Bomb", "Golden Bomb", "Stone", "Tan Stone", "Light Gray Stone", "Sienna Stone", "Dark Sienna Stone", "Gray Stone", "White Stone",
                "Ocean Stone", "Dark Ocean Stone", "Black Mountain Stone", "Dark Gray Stone", "Molten Mountain Stone", "Dark Red Mountain Stone", "Red Mountain Stone", "Forest Stone", "Sandstone" });
            // The treasure crane's prizes (CraneGameLogic.ReturnCraneGamePrizeItemName_Category*), shown by their icons.
            names.AddRange(new[] {
                "Acai Tree Sapling", "Algae", "Apple Tree Sapling", "Apricot Tree Sapling", "Avocado Tree Sapling", "Banana Tree Sapling", "Black Olive Tree Sapling",
                "Blackberry Bush Sapling", "Blackcurrant Bush Sapling", "Blood Orange Tree Sapling", "Blueberry Bush Sapling", "Bomb", "Bottled Water",
                "Buddhas Hand Tree Sapling", "Buffaloberry Bush Sapling", "Cherimoya Tree Sapling", "Cherry Tree Sapling", "Chokecherry Tree Sapling",
                "Cloudberry Bush Sapling", "Cluster", "Cocoa Tree Sapling", "Coconut Tree Sapling", "Crab Apple Tree Sapling", "Cranberry Bush Sapling", "Date Tree Sapling",
                "Dragon Fruit Tree Sapling", "Durian Tree Sapling", "Dynamite", "Earth Crystal", "Elderberry Bush Sapling", "Fibrous Seeds", "Fig Tree Sapling",
                "Fire Crystal", "Fireworks", "Fuji Apple Tree Sapling", "Goji Tree Sapling", "Golden Delicious Apple Tree Sapling", "Gooseberry Bush Sapling",
                "Granny Smith Apple Tree Sapling", "Grapefruit Tree Sapling", "Green Grape Vine Tree Sapling", "Green Olive Tree Sapling", "Guava Tree Sapling",
                "Haskap Berry Bush Sapling", "Huckleberry Bush Sapling", "Jackfruit Tree Sapling", "Kelp", "Kiwi Tree Sapling", "Leafy Seeds", "Lemon Tree Sapling",
                "Lime Tree Sapling", "Lychee Tree Sapling", "Magic Bomb", "Magnetic Bomb", "Mandarin Orange Tree Sapling", "Mango Tree Sapling", "Mulberry Tree Sapling",
                "Nectarine Tree Sapling", "Nori", "Old Boot", "Orange Tree Sapling", "Papaya Tree Sapling", "Passionfruit Bush Sapling", "Peach Tree Sapling",
                "Pear Tree Sapling", "Persimmon Tree Sapling", "Pineapple Tree Sapling", "Plastic Explosive", "Plum Tree Sapling", "Plump Seeds", "Pomegranite Tree Sapling",
                "Purple Grape Vine Tree Sapling", "Rambutan Tree Sapling", "Rare Cluster", "Raspberry Bush Sapling", "Red Grape Vine Tree Sapling", "Redcurrant Bush Sapling",
                "Retro Cluster", "Retro Rock Candy", "Rock Candy", "Rooted Seeds", "Salmonberry Bush Sapling", "Saskatoon Berry Tree Sapling", "Scratch Card Pack",
                "Sea Buckthorn Bush Sapling", "Sea Grapes", "Sea Moss", "Seaweed", "Slime Soda", "Soda", "Soil Bomb", "Starapple Tree Sapling", "Starfruit Tree Sapling",
                "Sugarapple Tree Sapling", "Tamarind Tree Sapling", "Uncommon Cluster", "Water Crystal", "Wind Crystal" });
            // What the auction house puts up (Inventory.ReturnAuctionItemName).
            names.AddRange(new[] {
                "Aderlium Ore", "Aerinite", "Agate", "Amazonite", "Amber", "Amethyst", "Ametrine", "Ancient Cluster", "Angelite", "Apatite", "Aquamarine", "Aurora Moonstone",
                "Bain Marie", "Bismuth", "Boulder Opal", "Bronzite", "Cachemirine", "Calcite", "Carnelian", "Citrine", "Cluster", "Cooking Pot", "Copper Ore",
                "Coral Cluster", "Crystal Frying Pan", "Diamond", "Dolomite", "Emerald", "Fluorapatite", "Fluorite", "Frying Pan", "Fusion Cooker", "Garnet", "Geminite",
                "Geode", "Gold Ore", "Graphite", "Heliodor", "Hematite", "Ice Cluster", "Iron Ore", "Jade", "Jasper", "Kyanite", "Lapis Lazuli", "Larimar", "Luniro",
                "Magma Cluster", "Magnetic Ore", "Malachite", "Moldavite", "Moonstone", "Morganite", "Mythril Ore", "Obsidian", "Olivine", "Onyx", "Opal", "Orichalcum Ore",
                "Peridot", "Plastic", "Platinum Ore", "Pressure Cooker", "Pyrite", "Quartz", "Rare Cluster", "Raw Agate", "Raw Amber", "Raw Amethyst", "Raw Aquamarine",
                "Raw Aurora Moonstone", "Raw Bismuth", "Raw Citrine", "Raw Diamond", "Raw Fluorite", "Raw Garnet", "Raw Heliodor", "Raw Hematite", "Raw Jade", "Raw Jasper",
                "Raw Lapis Lazuli", "Raw Malachite", "Raw Moonstone", "Raw Obsidian", "Raw Onyx", "Raw Opal", "Raw Peridot", "Raw Quartz", "Raw Ruby", "Raw Sapphire",
                "Raw Sphene", "Raw Spinel", "Raw Sunstone", "Raw Tiger Eye", "Raw Topaz", "Raw Turquoise", "Raw Violet Opal", "Raw Zebrastone", "Raw Zircon", "Retro Cluster",
                "Ruby", "Sapphire", "Sauce Pot", "Siberite", "Silver Ore", "Simbirsite", "Smoky Quartz", "Sphene", "Spinel", "Stove Top Oven", "Sunstone", "Tashmarine",
                "Teal Fluorite", "Tiger Eye", "Topaz", "Turquoise", "Uncommon Cluster", "Violet Fluorite", "Violet Opal", "Wok", "Zebrastone", "Zircon" });
        }
    }
}
