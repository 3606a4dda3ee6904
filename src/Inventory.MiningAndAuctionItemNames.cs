/*
 * Picks one item name at random from a fixed pool, with one pool for each mining tier and one for
 * the auction house. Each method fills a fresh local List<string> with string literals, draws an
 * index with UnityEngine.Random.Range over the whole list and returns the string at that index. No
 * field of the Inventory instance is read or written, so the methods can be called in any order
 * and affect each other only through Unity's shared global random state. The odds come only from
 * how many times a name is added: a name listed twice is twice as likely, and the tier headings
 * inside the lists change nothing.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Draws from 13 entries. Rock Candy and Gunpowder are each added twice, so each comes back
    /// with odds 2/13 (about 15%). The other nine names each have odds 1/13 (about 7.7%).
    /// </summary>
    public string ReturnCommonMiningItemName()
    {
        // The list is rebuilt on every call, so the Add lines below are the only place the pool is
        // defined; nothing outside this method can add to it or remove from it.
        List<string> ItemList = new List<string>();

        // Normal Tier
        ItemList.Add("Iron Ore");
        ItemList.Add("Copper Ore");
        ItemList.Add("Coal");

        // Normal Tier (Gems)
        ItemList.Add("Raw Quartz");
        // Raw Quartz and Raw Fluorite are the same strings used in the auction and very uncommon
        // pools, so a returned name alone does not show which pool produced it.
        ItemList.Add("Raw Fluorite");
        ItemList.Add("Smoky Quartz");
        ItemList.Add("Violet Fluorite");
        ItemList.Add("Teal Fluorite");
        ItemList.Add("Cluster");
        ItemList.Add("Rock Candy");
        // The second Rock Candy entry is what doubles its weight. Removing it would leave a
        // 12-entry pool with Rock Candy at 1/12 and would raise every other name slightly.
        ItemList.Add("Rock Candy");
        ItemList.Add("Gunpowder");
        ItemList.Add("Gunpowder");

        // Random here resolves to UnityEngine.Random because System is not imported; adding using
        // System to this file would make the name ambiguous and stop it compiling. The int
        // overload excludes its upper bound, so with 13 entries rnd lies in 0..12 and is always a
        // valid index. Unity keeps one global random state, so a Random.InitState call elsewhere
        // would make this sequence of picks repeatable.
        int rnd = Random.Range(0, ItemList.Count);

        // No null or empty check is needed while the pool has entries. If every Add were removed,
        // Range(0, 0) would return 0 and indexing the empty list would throw
        // ArgumentOutOfRangeException.
        return ItemList[rnd];
    }

    /// <summary>
    /// Pool of 14 names with no repeats, so each is returned with odds 1/14 (about 7.1%). Compared
    /// with the common pool it adds Silver, Mythril, Platinum, Gold and Magnetic Ore, two bombs,
    /// Plastic and Magma Stone, and it holds no raw or polished gems.
    /// </summary>
    public string ReturnUnCommonMiningItemName()
    {
        List<string> ItemList = new List<string>();

        // Normal Tier
        ItemList.Add("Iron Ore");
        ItemList.Add("Copper Ore");
        ItemList.Add("Silver Ore");
        ItemList.Add("Coal");

        ItemList.Add("Mythril Ore");
        ItemList.Add("Platinum Ore");

        // Ores sit in the same flat list as non-ore items such as Plastic and the bombs, so each
        // of these has exactly the same chance as any ore.
        ItemList.Add("Plastic");
        ItemList.Add("Tiny Bomb");
        ItemList.Add("Bomb");

        ItemList.Add("Gunpowder");
        ItemList.Add("Uncommon Cluster");

        ItemList.Add("Magnetic Ore");

        ItemList.Add("Gold Ore");
        // Magma Stone is also in the very uncommon and rare pools, where it has a smaller share
        // because those lists are longer.
        ItemList.Add("Magma Stone");

        // The bound is the list's Count rather than a fixed number, so an entry added anywhere
        // above is picked up automatically; here Range(0, 14) gives 0..13.
        int rnd = Random.Range(0, ItemList.Count);

        return ItemList[rnd];
    }

    /// <summary>
    /// Auction house pool of 523 entries in 23 headed groups, drawn uniformly. Each gem name is
    /// added under both Gems and Polished Gems, and the 66 fruit names under both Foods and Sliced
    /// Foods, so each of those names comes back with odds 2/523. Every other name is added once and
    /// has odds 1/523. Only plain names are returned, so a pick from Sliced Foods gives the same
    /// string as the matching pick from Foods.
    /// </summary>
    public string ReturnAuctionItemName()
    {
        // Each call allocates this list and makes 523 Add calls before the single lookup, so the
        // cost of a call grows with the size of the pool.
        List<string> ItemList = new List<string>();

        // Auction House Cooking Stations
        ItemList.Add("Cooking Pot");
        ItemList.Add("Frying Pan");
        ItemList.Add("Wok");
        ItemList.Add("Pressure Cooker");
        ItemList.Add("Crystal Frying Pan");
        ItemList.Add("Sauce Pot");
        ItemList.Add("Bain Marie");
        ItemList.Add("Stove Top Oven");
        ItemList.Add("Fusion Cooker");

        // Auction House Materials
        ItemList.Add("Plastic");

        // Auction House Gems
        ItemList.Add("Quartz");
        // The Gems block, Quartz above through Moldavite, holds 62 names and is repeated in the
        // same order under Polished Gems. That repeat is what doubles each gem's weight; a gem
        // added to only one of the two blocks would have half the weight of the others.
        ItemList.Add("Smoky Quartz");
        ItemList.Add("Fluorite");
        ItemList.Add("Violet Fluorite");
        ItemList.Add("Teal Fluorite");
        ItemList.Add("Geode");
        ItemList.Add("Garnet");
        ItemList.Add("Jade");
        ItemList.Add("Malachite");
        ItemList.Add("Tiger Eye");
        ItemList.Add("Turquoise");
        ItemList.Add("Amethyst");
        ItemList.Add("Lapis Lazuli");
        ItemList.Add("Peridot");
        ItemList.Add("Spinel");
        ItemList.Add("Topaz");
        ItemList.Add("Opal");
        ItemList.Add("Violet Opal");
        ItemList.Add("Amber");
        ItemList.Add("Aquamarine");
        ItemList.Add("Heliodor");
        ItemList.Add("Hematite");
        ItemList.Add("Jasper");
        ItemList.Add("Obsidian");
        ItemList.Add("Sphene");
        ItemList.Add("Sunstone");
        ItemList.Add("Zebrastone");
        ItemList.Add("Zircon");
        ItemList.Add("Citrine");
        ItemList.Add("Agate");
        ItemList.Add("Moonstone");
        ItemList.Add("Aurora Moonstone");
        ItemList.Add("Onyx");
        ItemList.Add("Bismuth");
        ItemList.Add("Diamond");
        ItemList.Add("Sapphire");
        ItemList.Add("Ruby");
        ItemList.Add("Emerald");
        ItemList.Add("Apatite");
        ItemList.Add("Bronzite");
        ItemList.Add("Graphite");
        ItemList.Add("Boulder Opal");
        ItemList.Add("Ametrine");
        ItemList.Add("Morganite");
        ItemList.Add("Amazonite");
        ItemList.Add("Angelite");
        ItemList.Add("Larimar");
        ItemList.Add("Siberite");
        ItemList.Add("Olivine");
        ItemList.Add("Cachemirine");
        ItemList.Add("Carnelian");
        ItemList.Add("Tashmarine");
        ItemList.Add("Calcite");
        ItemList.Add("Kyanite");
        ItemList.Add("Simbirsite");
        ItemList.Add("Fluorapatite");
        ItemList.Add("Luniro");
        ItemList.Add("Pyrite");
        ItemList.Add("Dolomite");
        ItemList.Add("Geminite");
        ItemList.Add("Aerinite");
        ItemList.Add("Moldavite");

        // Auction House Metals
        ItemList.Add("Copper Ore");
        // Metals are added only in their ore form here; the matching ingots have their own entries
        // further down, and each counts once.
        ItemList.Add("Iron Ore");
        ItemList.Add("Silver Ore");
        ItemList.Add("Gold Ore");
        ItemList.Add("Mythril Ore");
        ItemList.Add("Orichalcum Ore");
        ItemList.Add("Aderlium Ore");
        ItemList.Add("Platinum Ore");
        ItemList.Add("Magnetic Ore");

        // Auction House Clusters
        ItemList.Add("Cluster");
        // The eight cluster names each appear once, so every cluster has odds 1/523.
        ItemList.Add("Uncommon Cluster");
        ItemList.Add("Retro Cluster");
        ItemList.Add("Coral Cluster");
        ItemList.Add("Magma Cluster");
        ItemList.Add("Rare Cluster");
        ItemList.Add("Ancient Cluster");
        ItemList.Add("Ice Cluster");

        //  Auction House Raw Gems
        ItemList.Add("Raw Quartz");
        // The 34 Raw gem names are strings separate from their polished forms, so Raw Diamond and
        // Diamond are two entries with 1/523 and 2/523 odds respectively.
        ItemList.Add("Raw Fluorite");
        ItemList.Add("Raw Garnet");
        ItemList.Add("Raw Jade");
        ItemList.Add("Raw Malachite");
        ItemList.Add("Raw Tiger Eye");
        ItemList.Add("Raw Turquoise");
        ItemList.Add("Raw Amethyst");
        ItemList.Add("Raw Lapis Lazuli");
        ItemList.Add("Raw Peridot");
        ItemList.Add("Raw Spinel");
        ItemList.Add("Raw Topaz");
        ItemList.Add("Raw Opal");
        ItemList.Add("Raw Violet Opal");
        ItemList.Add("Raw Amber");
        ItemList.Add("Raw Aquamarine");
        ItemList.Add("Raw Heliodor");
        ItemList.Add("Raw Hematite");
        ItemList.Add("Raw Jasper");
        ItemList.Add("Raw Obsidian");
        ItemList.Add("Raw Sphene");
        ItemList.Add("Raw Sunstone");
        ItemList.Add("Raw Zebrastone");
        ItemList.Add("Raw Zircon");
        ItemList.Add("Raw Citrine");
        ItemList.Add("Raw Agate");
        ItemList.Add("Raw Moonstone");
        ItemList.Add("Raw Aurora Moonstone");
        ItemList.Add("Raw Onyx");
        ItemList.Add("Raw Bismuth");
        ItemList.Add("Raw Diamond");
        ItemList.Add("Raw Sapphire");
        ItemList.Add("Raw Ruby");
        ItemList.Add("Raw Emerald");

        // Auction House Sweet Gems
        ItemList.Add("Rock Candy");
        // Rock Candy is added only once in this pool, unlike the common mining pool where it is
        // doubled.
        ItemList.Add("Rare Rock Candy");
        ItemList.Add("Retro Rock Candy");
        ItemList.Add("Sugarstone");
        ItemList.Add("Rock Salt");

        // Auction House Miscellaneous Items
        ItemList.Add("Gunpowder");
        // The elemental crystals and Meteorite each have odds 1/523 here, with no extra weight for
        // the names that the very uncommon pool files under Legendary or Mythic headings.
        ItemList.Add("Magic Dust");
        ItemList.Add("Meteorite");
        ItemList.Add("Wind Crystal");
        ItemList.Add("Fire Crystal");
        ItemList.Add("Water Crystal");
        ItemList.Add("Earth Crystal");
        ItemList.Add("Ice Crystal");
        ItemList.Add("Light Crystal");

        // Auction House Stones
        ItemList.Add("Granite");
        // Ten stone names, all listed once.
        ItemList.Add("Pale Granite");
        ItemList.Add("Soapstone");
        ItemList.Add("Pumice");
        ItemList.Add("Azurite");
        ItemList.Add("Marble");
        ItemList.Add("Limestone");
        ItemList.Add("Gniess");
        ItemList.Add("Basalt");
        ItemList.Add("Gravel");

        // Auction House Polished Gems
        ItemList.Add("Quartz");
        // This repeat of the Gems block gives each gem name its 2/523 odds. Together the 124 gem
        // entries make up about 23.7% of all draws.
        ItemList.Add("Smoky Quartz");
        ItemList.Add("Fluorite");
        ItemList.Add("Violet Fluorite");
        ItemList.Add("Teal Fluorite");
        ItemList.Add("Geode");
        ItemList.Add("Garnet");
        ItemList.Add("Jade");
        ItemList.Add("Malachite");
        ItemList.Add("Tiger Eye");
        ItemList.Add("Turquoise");
        ItemList.Add("Amethyst");
        ItemList.Add("Lapis Lazuli");
        ItemList.Add("Peridot");
        ItemList.Add("Spinel");
        ItemList.Add("Topaz");
        ItemList.Add("Opal");
        ItemList.Add("Violet Opal");
        ItemList.Add("Amber");
        ItemList.Add("Aquamarine");
        ItemList.Add("Heliodor");
        ItemList.Add("Hematite");
        ItemList.Add("Jasper");
        ItemList.Add("Obsidian");
        ItemList.Add("Sphene");
        ItemList.Add("Sunstone");
        ItemList.Add("Zebrastone");
        ItemList.Add("Zircon");
        ItemList.Add("Citrine");
        ItemList.Add("Agate");
        ItemList.Add("Moonstone");
        ItemList.Add("Aurora Moonstone");
        ItemList.Add("Onyx");
        ItemList.Add("Bismuth");
        ItemList.Add("Diamond");
        ItemList.Add("Sapphire");
        ItemList.Add("Ruby");
        ItemList.Add("Emerald");
        ItemList.Add("Apatite");
        ItemList.Add("Bronzite");
        ItemList.Add("Graphite");
        ItemList.Add("Boulder Opal");
        ItemList.Add("Ametrine");
        ItemList.Add("Morganite");
        ItemList.Add("Amazonite");
        ItemList.Add("Angelite");
        ItemList.Add("Larimar");
        ItemList.Add("Siberite");
        ItemList.Add("Olivine");
        ItemList.Add("Cachemirine");
        ItemList.Add("Carnelian");
        ItemList.Add("Tashmarine");
        ItemList.Add("Calcite");
        ItemList.Add("Kyanite");
        ItemList.Add("Simbirsite");
        ItemList.Add("Fluorapatite");
        ItemList.Add("Luniro");
        ItemList.Add("Pyrite");
        ItemList.Add("Dolomite");
        ItemList.Add("Geminite");
        ItemList.Add("Aerinite");
        ItemList.Add("Moldavite");

        // Auction House Fossils
        ItemList.Add("Megalodon Tooth");
        // The six fossil names are also the last block of the very uncommon mining pool.
        ItemList.Add("Shark Jaw Fossil");
        ItemList.Add("Fish Fossil");
        ItemList.Add("Ammonite Fossil");
        ItemList.Add("Rainbow Ammonite Fossil");
        ItemList.Add("Ancient Arrowhead");

        // Auction House Ingots
        ItemList.Add("Copper Ingot");
        ItemList.Add("Iron Ingot");
        ItemList.Add("Silver Ingot");
        ItemList.Add("Gold Ingot");
        ItemList.Add("Mythril Ingot");
        ItemList.Add("Orichalcum Ingot");
        ItemList.Add("Aderlium Ingot");
        ItemList.Add("Platinum Ingot");

        // Auction House Magnets
        ItemList.Add("Magnet");
        // Junk Ingot sits under the Magnets heading and, like every other entry, is weighted only
        // by its single Add.
        ItemList.Add("Junk Ingot");

        // Auction House Blocks
        ItemList.Add("Blocks");

        // Auction House Foods
        ItemList.Add("Large Hops");
        // Foods holds 70 entries: four Large items, then 66 fruit names. Those 66 are repeated
        // under Sliced Foods, so the Large items keep odds 1/523 while Apple through Gooseberries
        // have 2/523 each.
        ItemList.Add("Large Honeydew Melon");
        ItemList.Add("Large Strawberry");
        ItemList.Add("Large Watermelon");
        ItemList.Add("Apple");
        ItemList.Add("Lemon");
        ItemList.Add("Pineapple");
        ItemList.Add("Kiwi");
        ItemList.Add("Dragon Fruit");
        ItemList.Add("Cherries");
        ItemList.Add("Plum");
        ItemList.Add("Pear");
        ItemList.Add("Avocado");
        ItemList.Add("Lime");
        ItemList.Add("Apricot");
        ItemList.Add("Cocoa Beans");
        ItemList.Add("Orange");
        ItemList.Add("Blood Orange");
        ItemList.Add("Mandarin Orange");
        ItemList.Add("Bananas");
        ItemList.Add("Acai Berries");
        ItemList.Add("Crab Apple");
        ItemList.Add("Coconut");
        ItemList.Add("Date");
        ItemList.Add("Durian");
        ItemList.Add("Fig");
        ItemList.Add("Goji Berries");
        ItemList.Add("Grapefruit");
        ItemList.Add("Guava");
        ItemList.Add("Lychee");
        ItemList.Add("Mango");
        ItemList.Add("Papaya");
        ItemList.Add("Peach");
        ItemList.Add("Starfruit");
        ItemList.Add("Tamarind");
        ItemList.Add("Chokecherries");
        ItemList.Add("Mulberry");
        ItemList.Add("Saskatoon Berries");
        ItemList.Add("Pomegranite");
        ItemList.Add("Starapple");
        ItemList.Add("Jackfruit");
        ItemList.Add("Cherimoya");
        ItemList.Add("Buddhas Hand");
        ItemList.Add("Rambutan");
        ItemList.Add("Nectarine");
        ItemList.Add("Green Olives");
        ItemList.Add("Black Olives");
        ItemList.Add("Red Grapes");
        ItemList.Add("Green Grapes");
        ItemList.Add("Purple Grapes");
        ItemList.Add("Granny Smith Apple");
        ItemList.Add("Golden Delicious Apple");
        ItemList.Add("Fuji Apple");
        ItemList.Add("Sugarapple");
        ItemList.Add("Persimmon");
        ItemList.Add("Blueberry");
        ItemList.Add("Raspberry");
        ItemList.Add("Blackberry");
        ItemList.Add("Blackcurrant");
        ItemList.Add("Redcurrant");
        ItemList.Add("Elderberry");
        ItemList.Add("Haskap Berries");
        ItemList.Add("Cranberries");
        ItemList.Add("Cloudberries");
        ItemList.Add("Huckleberries");
        ItemList.Add("Buffaloberries");
        ItemList.Add("Salmonberry");
        ItemList.Add("Passionfruit");
        ItemList.Add("Sea Buckthorn");
        ItemList.Add("Gooseberries");

        //Auction House Sliced Foods
        ItemList.Add("Apple");
        // Foods and Sliced Foods together fill 136 of the 523 entries, so about 26% of draws
        // return a food name.
        ItemList.Add("Lemon");
        ItemList.Add("Pineapple");
        ItemList.Add("Kiwi");
        ItemList.Add("Dragon Fruit");
        ItemList.Add("Cherries");
        ItemList.Add("Plum");
        ItemList.Add("Pear");
        ItemList.Add("Avocado");
        ItemList.Add("Lime");
        ItemList.Add("Apricot");
        ItemList.Add("Cocoa Beans");
        ItemList.Add("Orange");
        ItemList.Add("Blood Orange");
        ItemList.Add("Mandarin Orange");
        ItemList.Add("Bananas");
        ItemList.Add("Acai Berries");
        ItemList.Add("Crab Apple");
        ItemList.Add("Coconut");
        ItemList.Add("Date");
        ItemList.Add("Durian");
        ItemList.Add("Fig");
        ItemList.Add("Goji Berries");
        ItemList.Add("Grapefruit");
        ItemList.Add("Guava");
        ItemList.Add("Lychee");
        ItemList.Add("Mango");
        ItemList.Add("Papaya");
        ItemList.Add("Peach");
        ItemList.Add("Starfruit");
        ItemList.Add("Tamarind");
        ItemList.Add("Chokecherries");
        ItemList.Add("Mulberry");
        ItemList.Add("Saskatoon Berries");
        ItemList.Add("Pomegranite");
        ItemList.Add("Starapple");
        ItemList.Add("Jackfruit");
        ItemList.Add("Cherimoya");
        ItemList.Add("Buddhas Hand");
        ItemList.Add("Rambutan");
        ItemList.Add("Nectarine");
        ItemList.Add("Green Olives");
        ItemList.Add("Black Olives");
        ItemList.Add("Red Grapes");
        ItemList.Add("Green Grapes");
        ItemList.Add("Purple Grapes");
        ItemList.Add("Granny Smith Apple");
        ItemList.Add("Golden Delicious Apple");
        ItemList.Add("Fuji Apple");
        ItemList.Add("Sugarapple");
        ItemList.Add("Persimmon");
        ItemList.Add("Blueberry");
        ItemList.Add("Raspberry");
        ItemList.Add("Blackberry");
        ItemList.Add("Blackcurrant");
        ItemList.Add("Redcurrant");
        ItemList.Add("Elderberry");
        ItemList.Add("Haskap Berries");
        ItemList.Add("Cranberries");
        ItemList.Add("Cloudberries");
        ItemList.Add("Huckleberries");
        ItemList.Add("Buffaloberries");
        ItemList.Add("Salmonberry");
        ItemList.Add("Passionfruit");
        ItemList.Add("Sea Buckthorn");
        ItemList.Add("Gooseberries");

        //Auction House Compost
        ItemList.Add("Green Compost");
        // The nine compost names are added once each.
        ItemList.Add("Quality Green Compost");
        ItemList.Add("Brown Compost");
        ItemList.Add("Quality Brown Compost");
        ItemList.Add("Compost");
        ItemList.Add("Quality Compost");
        ItemList.Add("Vermicompost");
        ItemList.Add("Quality Vermicompost");
        ItemList.Add("Special Compost");

        // Auction House Cornucopias
        ItemList.Add("Cornucopia Fragment 1");
        // The 16 fragments differ only by their trailing number, 1 to 16, and each has odds 1/523.
        // The same 16 names make up about a third of the very rare mining pool.
        ItemList.Add("Cornucopia Fragment 2");
        ItemList.Add("Cornucopia Fragment 3");
        ItemList.Add("Cornucopia Fragment 4");
        ItemList.Add("Cornucopia Fragment 5");
        ItemList.Add("Cornucopia Fragment 6");
        ItemList.Add("Cornucopia Fragment 7");
        ItemList.Add("Cornucopia Fragment 8");
        ItemList.Add("Cornucopia Fragment 9");
        ItemList.Add("Cornucopia Fragment 10");
        ItemList.Add("Cornucopia Fragment 11");
        ItemList.Add("Cornucopia Fragment 12");
        ItemList.Add("Cornucopia Fragment 13");
        ItemList.Add("Cornucopia Fragment 14");
        ItemList.Add("Cornucopia Fragment 15");
        ItemList.Add("Cornucopia Fragment 16");

        // Auction House Tree Saplings
        ItemList.Add("Apple Tree Sapling");
        // The 66 sapling entries have names of their own, so they add no weight to the fruit
        // names. Some sapling is drawn with odds 66/523, about 12.6%.
        ItemList.Add("Lemon Tree Sapling");
        ItemList.Add("Pineapple Tree Sapling");
        ItemList.Add("Kiwi Tree Sapling");
        ItemList.Add("Dragon Fruit Tree Sapling");
        ItemList.Add("Cherry Tree Sapling");
        ItemList.Add("Plum Tree Sapling");
        ItemList.Add("Pear Tree Sapling");
        ItemList.Add("Avocado Tree Sapling");
        ItemList.Add("Lime Tree Sapling");
        ItemList.Add("Apricot Tree Sapling");
        ItemList.Add("Cocoa Tree Sapling");
        ItemList.Add("Orange Tree Sapling");
        ItemList.Add("Blood Orange Tree Sapling");
        ItemList.Add("Mandarin Orange Tree Sapling");
        ItemList.Add("Banana Tree Sapling");
        ItemList.Add("Acai Tree Sapling");
        ItemList.Add("Crab Apple Tree Sapling");
        ItemList.Add("Coconut Tree Sapling");
        ItemList.Add("Date Tree Sapling");
        ItemList.Add("Durian Tree Sapling");
        ItemList.Add("Fig Tree Sapling");
        ItemList.Add("Goji Tree Sapling");
        ItemList.Add("Grapefruit Tree Sapling");
        ItemList.Add("Guava Tree Sapling");
        ItemList.Add("Lychee Tree Sapling");
        ItemList.Add("Mango Tree Sapling");
        ItemList.Add("Papaya Tree Sapling");
        ItemList.Add("Peach Tree Sapling");
        ItemList.Add("Starfruit Tree Sapling");
        ItemList.Add("Tamarind Tree Sapling");
        ItemList.Add("Chokecherry Tree Sapling");
        ItemList.Add("Mulberry Tree Sapling");
        ItemList.Add("Saskatoon Berry Tree Sapling");
        ItemList.Add("Pomegranite Tree Sapling");
        ItemList.Add("Starapple Tree Sapling");
        ItemList.Add("Jackfruit Tree Sapling");
        ItemList.Add("Cherimoya Tree Sapling");
        ItemList.Add("Buddhas Hand Tree Sapling");
        ItemList.Add("Rambutan Tree Sapling");
        ItemList.Add("Nectarine Tree Sapling");
        ItemList.Add("Green Olive Tree Sapling");
        ItemList.Add("Black Olive Tree Sapling");
        ItemList.Add("Green Grape Vine Tree Sapling");
        ItemList.Add("Red Grape Vine Tree Sapling");
        ItemList.Add("Purple Grape Vine Tree Sapling");
        ItemList.Add("Granny Smith Apple Tree Sapling");
        ItemList.Add("Golden Delicious Apple Tree Sapling");
        ItemList.Add("Fuji Apple Tree Sapling");
        ItemList.Add("Sugarapple Tree Sapling");
        ItemList.Add("Persimmon Tree Sapling");
        ItemList.Add("Blueberry Bush Sapling");
        ItemList.Add("Raspberry Bush Sapling");
        ItemList.Add("Blackberry Bush Sapling");
        ItemList.Add("Blackcurrant Bush Sapling");
        ItemList.Add("Redcurrant Bush Sapling");
        ItemList.Add("Elderberry Bush Sapling");
        ItemList.Add("Haskap Berry Bush Sapling");
        ItemList.Add("Cranberry Bush Sapling");
        ItemList.Add("Cloudberry Bush Sapling");
        ItemList.Add("Huckleberry Bush Sapling");
        ItemList.Add("Buffaloberry Bush Sapling");
        ItemList.Add("Salmonberry Bush Sapling");
        ItemList.Add("Passionfruit Bush Sapling");
        ItemList.Add("Sea Buckthorn Bush Sapling");
        ItemList.Add("Gooseberry Bush Sapling");

        // Auction House Nuts
        ItemList.Add("Kiki Nut");
        // The 14 nut names appear in no other pool in this class.
        ItemList.Add("Lusi Nut");
        ItemList.Add("Rahr Nut");
        ItemList.Add("Yumi Nut");
        ItemList.Add("Puta Nut");
        ItemList.Add("Tula Nut");
        ItemList.Add("Pira Nut");
        ItemList.Add("Mipta Nut");
        ItemList.Add("Gubu Nut");
        ItemList.Add("Dudu Nut");
        ItemList.Add("Pae Nut");
        ItemList.Add("Jub Nut");
        ItemList.Add("Lala Nut");
        ItemList.Add("Eho Nut");

        // Auction House Bombs
        ItemList.Add("Tiny Bomb");
        // This pool has 24 bombs. Nuclear Bomb, the last of them, appears in no other pool in this
        // class; the rare mining pool stops at Golden Bomb.
        ItemList.Add("Bomb");
        ItemList.Add("Fast Bomb");
        ItemList.Add("Magic Bomb");
        ItemList.Add("Fireworks");
        ItemList.Add("Magnetic Bomb");
        ItemList.Add("Dynamite");
        ItemList.Add("Ice Bomb");
        ItemList.Add("Star Bomb");
        ItemList.Add("Soil Bomb");
        ItemList.Add("Cake Bomb");
        ItemList.Add("Egg Bomb");
        ItemList.Add("Enchanted Bomb");
        ItemList.Add("Sticky Bomb");
        ItemList.Add("Cherry Bomb");
        ItemList.Add("Toxic Bomb");
        ItemList.Add("Plastic Explosive");
        ItemList.Add("Magnetic Dynamite");
        ItemList.Add("Offtune Bomb");
        ItemList.Add("Spooky Bomb");
        ItemList.Add("Time Bomb");
        ItemList.Add("Menacing Bomb");
        ItemList.Add("Golden Bomb");
        ItemList.Add("Nuclear Bomb");

        // Auction House Blueprints
        ItemList.Add("Furnace Blueprint");
        // The 31 blueprint names together come up about 5.9% of the time (31/523).
        ItemList.Add("Tumbler Blueprint");
        ItemList.Add("Storm Spike Blueprint");
        ItemList.Add("Crystallizer Blueprint");
        ItemList.Add("Saw Blueprint");
        ItemList.Add("Mushroom Bag Blueprint");
        ItemList.Add("Aging Barrel Blueprint");
        ItemList.Add("Bee Colony Blueprint");
        ItemList.Add("Honey Centrifuge Blueprint");
        ItemList.Add("Worm Composter Blueprint");
        ItemList.Add("Sprinkler Blueprint");
        ItemList.Add("Mythril Sprinkler Blueprint");
        ItemList.Add("Rainbow Sprinkler Blueprint");
        ItemList.Add("Compost Bin Blueprint");
        ItemList.Add("Seed Extractor Blueprint");
        ItemList.Add("Sewing Wheel Blueprint");
        ItemList.Add("Compactor Blueprint");
        ItemList.Add("Fish Trap Blueprint");
        ItemList.Add("Mayonizer Blueprint");
        ItemList.Add("Butter Churn Blueprint");
        ItemList.Add("Dairy Densifier Blueprint");
        ItemList.Add("Yogurt Maker Blueprint");
        ItemList.Add("Icecream Maker Blueprint");
        ItemList.Add("Underground Ladder Blueprint");
        ItemList.Add("Male Scarecrow Blueprint");
        ItemList.Add("Female Scarecrow Blueprint");
        ItemList.Add("Spooky Scarecrow Blueprint");
        ItemList.Add("Gourmet Processor Blueprint");
        ItemList.Add("Melon Scarecrow Blueprint");
        ItemList.Add("Vintage Male Scarecrow Blueprint");
        ItemList.Add("Vintage Female Scarecrow Blueprint");

        // Auction House Miscellaneous Items
        ItemList.Add("Prize Gumball");

        // With Prize Gumball added last, Count is 523 and rnd falls in 0..522. Index 0 returns
        // Cooking Pot and index 522 returns Prize Gumball.
        int rnd = Random.Range(0, ItemList.Count);

        return ItemList[rnd];
    }

    /// <summary>
    /// Pool of 162 entries. Mythril Ore is added seven times, three under the first Very Uncommon
    /// heading and four further down, so it comes back with odds 7/162, about 4.3%. Silver Ore,
    /// Orichalcum Ore and Magic Dust are each added twice (2/162, about 1.2%). Every other name is
    /// added once (1/162, about 0.62%).
    /// </summary>
    public string ReturnVeryUnCommonMiningItemName()
    {
        List<string> ItemList = new List<string>();

        // Very Uncommon Tier Bombs
        ItemList.Add("Magma Stone");
        // The Tier headings in this method are labels only. Meteorite under Mythic Tier has the
        // same 1/162 odds as Coal, because Range picks each index with equal chance.
        ItemList.Add("Bomb");
        ItemList.Add("Dynamite");
        ItemList.Add("Soil Bomb");
        ItemList.Add("Fireworks");
        ItemList.Add("Magnetic Bomb");
        ItemList.Add("Plastic Explosive");
        ItemList.Add("Magic Bomb");

        // Uncommon Tier
        ItemList.Add("Coal");
        ItemList.Add("Plastic");
        // Silver Ore is added again under the later Uncommon Tier heading, which gives it two
        // entries.
        ItemList.Add("Silver Ore");

        // Common Tier
        ItemList.Add("Copper Ore");
        ItemList.Add("Iron Ore");

        // Uncommon Tier
        ItemList.Add("Silver Ore");
        ItemList.Add("Gold Ore");

        // Very Uncommon Tier
        ItemList.Add("Mythril Ore");
        // Together with the four repeats further down, these three entries make Mythril Ore seven
        // of the 162 slots.
        ItemList.Add("Mythril Ore");
        ItemList.Add("Mythril Ore");
        ItemList.Add("Orichalcum Ore");
        ItemList.Add("Aderlium Ore");
        ItemList.Add("Platinum Ore");
        ItemList.Add("Magnetic Ore");

        // This second Orichalcum Ore entry doubles its weight to 2/162.
        ItemList.Add("Orichalcum Ore");
        ItemList.Add("Cluster");

        // Uncommon Tier
        ItemList.Add("Uncommon Cluster");
        ItemList.Add("Retro Cluster");
        ItemList.Add("Coral Cluster");
        ItemList.Add("Magma Cluster");

        // Rare Tier
        ItemList.Add("Rare Cluster");
        ItemList.Add("Ancient Cluster");

        // Epic Tier
        ItemList.Add("Ice Cluster");

        // Uncommon Tier
        ItemList.Add("Raw Quartz");
        // The Raw gems, sweet gems, Gunpowder and Magic Dust under this heading add 41 entries,
        // about a quarter of the pool.
        ItemList.Add("Raw Fluorite");
        ItemList.Add("Raw Garnet");
        ItemList.Add("Raw Jade");
        ItemList.Add("Raw Malachite");
        ItemList.Add("Raw Tiger Eye");
        ItemList.Add("Raw Turquoise");
        ItemList.Add("Raw Amethyst");
        ItemList.Add("Raw Lapis Lazuli");
        ItemList.Add("Raw Peridot");
        ItemList.Add("Raw Spinel");
        ItemList.Add("Raw Topaz");
        ItemList.Add("Raw Opal");
        ItemList.Add("Raw Violet Opal");
        ItemList.Add("Raw Amber");
        ItemList.Add("Raw Aquamarine");
        ItemList.Add("Raw Heliodor");
        ItemList.Add("Raw Hematite");
        ItemList.Add("Raw Jasper");
        ItemList.Add("Raw Obsidian");
        ItemList.Add("Raw Sphene");
        ItemList.Add("Raw Sunstone");
        ItemList.Add("Raw Zebrastone");
        ItemList.Add("Raw Zircon");
        ItemList.Add("Raw Citrine");
        ItemList.Add("Raw Agate");
        ItemList.Add("Raw Moonstone");
        ItemList.Add("Raw Aurora Moonstone");
        ItemList.Add("Raw Onyx");
        ItemList.Add("Raw Bismuth");
        ItemList.Add("Raw Diamond");
        ItemList.Add("Raw Sapphire");
        ItemList.Add("Raw Ruby");
        ItemList.Add("Raw Emerald");
        ItemList.Add("Rock Candy");
        ItemList.Add("Rare Rock Candy");
        ItemList.Add("Retro Rock Candy");
        ItemList.Add("Sugarstone");
        ItemList.Add("Rock Salt");
        ItemList.Add("Gunpowder");
        // Magic Dust is added here and again under the Rare Tier heading just below, so it has two
        // entries.
        ItemList.Add("Magic Dust");

        // Rare Tier
        ItemList.Add("Magic Dust");

        // Very Uncommon Tier
        ItemList.Add("Mythril Ore");
        // These three, with the one just above, are the second batch of Mythril Ore entries.
        ItemList.Add("Mythril Ore");
        ItemList.Add("Mythril Ore");
        ItemList.Add("Mythril Ore");

        // Mythic Tier
        ItemList.Add("Meteorite");

        // Legendary Tier
        ItemList.Add("Wind Crystal");
        // The Legendary and Epic crystal entries are each added once, so every one of them is as
        // likely as a common ore.
        ItemList.Add("Fire Crystal");
        ItemList.Add("Water Crystal");
        ItemList.Add("Earth Crystal");

        // Epic Tier
        ItemList.Add("Ice Crystal");

        // Legendary Tier
        ItemList.Add("Light Crystal");

        // Very Uncommon Tier
        ItemList.Add("Granite");
        ItemList.Add("Pale Granite");
        ItemList.Add("Soapstone");
        ItemList.Add("Pumice");
        ItemList.Add("Azurite");
        ItemList.Add("Marble");
        ItemList.Add("Limestone");
        ItemList.Add("Gniess");
        ItemList.Add("Basalt");
        ItemList.Add("Gravel");

        // Very Uncommon Tier
        ItemList.Add("Quartz");
        // These 34 polished gems, Quartz through Bismuth, are added once each. Diamond, Sapphire,
        // Ruby and Emerald follow under a separate heading but carry the same 1/162 weight.
        ItemList.Add("Smoky Quartz");
        ItemList.Add("Fluorite");
        ItemList.Add("Violet Fluorite");
        ItemList.Add("Teal Fluorite");
        ItemList.Add("Geode");
        ItemList.Add("Garnet");
        ItemList.Add("Jade");
        ItemList.Add("Malachite");
        ItemList.Add("Tiger Eye");
        ItemList.Add("Turquoise");
        ItemList.Add("Amethyst");
        ItemList.Add("Lapis Lazuli");
        ItemList.Add("Peridot");
        ItemList.Add("Spinel");
        ItemList.Add("Topaz");
        ItemList.Add("Opal");
        ItemList.Add("Violet Opal");
        ItemList.Add("Amber");
        ItemList.Add("Aquamarine");
        ItemList.Add("Heliodor");
        ItemList.Add("Hematite");
        ItemList.Add("Jasper");
        ItemList.Add("Obsidian");
        ItemList.Add("Sphene");
        ItemList.Add("Sunstone");
        ItemList.Add("Zebrastone");
        ItemList.Add("Zircon");
        ItemList.Add("Citrine");
        ItemList.Add("Agate");
        ItemList.Add("Moonstone");
        ItemList.Add("Aurora Moonstone");
        ItemList.Add("Onyx");
        ItemList.Add("Bismuth");

        // Rare Tier
        ItemList.Add("Diamond");
        ItemList.Add("Sapphire");
        ItemList.Add("Ruby");
        ItemList.Add("Emerald");

        // Very Uncommon Tier
        ItemList.Add("Apatite");
        // These 24 names, Apatite through Moldavite, are the same gems that make up most of the
        // very rare pool, where each is far more likely at 1/49.
        ItemList.Add("Bronzite");
        ItemList.Add("Graphite");
        ItemList.Add("Boulder Opal");
        ItemList.Add("Ametrine");
        ItemList.Add("Morganite");
        ItemList.Add("Amazonite");
        ItemList.Add("Angelite");
        ItemList.Add("Larimar");
        ItemList.Add("Siberite");
        ItemList.Add("Olivine");
        ItemList.Add("Cachemirine");
        ItemList.Add("Carnelian");
        ItemList.Add("Tashmarine");
        ItemList.Add("Calcite");
        ItemList.Add("Kyanite");
        ItemList.Add("Simbirsite");
        ItemList.Add("Fluorapatite");
        ItemList.Add("Luniro");
        ItemList.Add("Pyrite");
        ItemList.Add("Dolomite");
        ItemList.Add("Geminite");
        ItemList.Add("Aerinite");
        ItemList.Add("Moldavite");

        // Fossils
        ItemList.Add("Megalodon Tooth");
        ItemList.Add("Shark Jaw Fossil");
        ItemList.Add("Fish Fossil");
        ItemList.Add("Ammonite Fossil");
        ItemList.Add("Rainbow Ammonite Fossil");
        ItemList.Add("Ancient Arrowhead");

        // Range(0, 162) yields 0..161. Index 0 is Magma Stone and index 161 is Ancient Arrowhead.
        int rnd = Random.Range(0, ItemList.Count);

        return ItemList[rnd];
    }

    /// <summary>
    /// Pool of 57 entries. Mythril Ore and Platinum Ore are each added three times (3/57, about
    /// 5.3%), Aderlium Ore and Orichalcum Ore twice (2/57, about 3.5%), and every other name once
    /// (1/57, about 1.8%). The bombs (23) and stones (17) fill 40 of the 57 slots, so about 70% of
    /// draws return one of them.
    /// </summary>
    public string ReturnRareMiningItemName() {
        List<string> ItemList = new List<string>();

        // Uncommon
        ItemList.Add("Mythril Ore");
        ItemList.Add("Platinum Ore");

        // Rare
        ItemList.Add("Mythril Ore");
        ItemList.Add("Platinum Ore");

        // Ultra Rare
        ItemList.Add("Mythril Ore");
        ItemList.Add("Platinum Ore");

        // Uncommon
        ItemList.Add("Silver Ore");
        ItemList.Add("Soapstone");

        // Rare
        ItemList.Add("Aderlium Ore");
        ItemList.Add("Aderlium Ore");

        // Ultra Rare
        ItemList.Add("Orichalcum Ore");
        ItemList.Add("Orichalcum Ore");

        // These are the Raw forms of the four gems; the very rare pool adds the polished names
        // instead.
        ItemList.Add("Raw Diamond");
        ItemList.Add("Raw Sapphire");
        ItemList.Add("Raw Ruby");
        ItemList.Add("Raw Emerald");
        ItemList.Add("Rare Cluster");

        // Rare Bombs
        ItemList.Add("Tiny Bomb");
        // This block has the auction pool's bombs in the same order up to Golden Bomb, 23 in all,
        // so Nuclear Bomb can't be returned from here.
        ItemList.Add("Bomb");
        ItemList.Add("Fast Bomb");
        ItemList.Add("Magic Bomb");
        ItemList.Add("Fireworks");
        ItemList.Add("Magnetic Bomb");
        ItemList.Add("Dynamite");
        ItemList.Add("Ice Bomb");
        ItemList.Add("Star Bomb");
        ItemList.Add("Soil Bomb");
        ItemList.Add("Cake Bomb");
        ItemList.Add("Egg Bomb");
        ItemList.Add("Enchanted Bomb");
        ItemList.Add("Sticky Bomb");
        ItemList.Add("Cherry Bomb");
        ItemList.Add("Toxic Bomb");
        ItemList.Add("Plastic Explosive");
        ItemList.Add("Magnetic Dynamite");
        ItemList.Add("Offtune Bomb");
        ItemList.Add("Spooky Bomb");
        ItemList.Add("Time Bomb");
        ItemList.Add("Menacing Bomb");
        ItemList.Add("Golden Bomb");

        // Rare Stones
        ItemList.Add("Stone");
        // The 17 stone names here, Stone through Magma Stone, share no entries with the
        // Granite-to-Gravel stones of the very uncommon and auction pools. Soapstone, added
        // earlier, is not part of this block.
        ItemList.Add("Tan Stone");
        ItemList.Add("Light Gray Stone");
        ItemList.Add("Sienna Stone");
        ItemList.Add("Dark Sienna Stone");
        ItemList.Add("Gray Stone");
        ItemList.Add("White Stone");
        ItemList.Add("Ocean Stone");
        ItemList.Add("Dark Ocean Stone");
        ItemList.Add("Black Mountain Stone");
        ItemList.Add("Dark Gray Stone");
        ItemList.Add("Molten Mountain Stone");
        ItemList.Add("Dark Red Mountain Stone");
        ItemList.Add("Red Mountain Stone");
        ItemList.Add("Forest Stone");
        ItemList.Add("Sandstone");
        ItemList.Add("Magma Stone");

        // Range(0, 57) yields 0..56. Index 0 is Mythril Ore and index 56 is Magma Stone.
        int rnd = Random.Range(0, ItemList.Count);

        return ItemList[rnd];
    }

    /// <summary>
    /// Pool of 49 entries with no repeats, so each name has odds 1/49, about 2.0%. Builder's
    /// Voucher and Card Pack appear in no other pool in this class.
    /// </summary>
    public string ReturnVeryRareMiningItemName()
    {
        List<string> ItemList = new List<string>();


        // Very Rare
        ItemList.Add("Mythril Ore");
        ItemList.Add("Platinum Ore");

        // These are the polished names, not the Raw forms that the rare pool uses.
        ItemList.Add("Diamond");
        ItemList.Add("Sapphire");
        ItemList.Add("Ruby");
        ItemList.Add("Emerald");

        // Ultra Rare
        ItemList.Add("Ancient Cluster");

        // Rare Gems
        ItemList.Add("Apatite");
        // The 24 gems from Apatite to Moldavite fill about 49% of this pool (24/49).
        ItemList.Add("Bronzite");
        ItemList.Add("Graphite");
        ItemList.Add("Boulder Opal");
        ItemList.Add("Ametrine");
        ItemList.Add("Morganite");
        ItemList.Add("Amazonite");
        ItemList.Add("Angelite");
        ItemList.Add("Larimar");
        ItemList.Add("Siberite");
        ItemList.Add("Olivine");
        ItemList.Add("Cachemirine");
        ItemList.Add("Carnelian");
        ItemList.Add("Tashmarine");
        ItemList.Add("Calcite");
        ItemList.Add("Kyanite");
        ItemList.Add("Simbirsite");
        ItemList.Add("Fluorapatite");
        ItemList.Add("Luniro");
        ItemList.Add("Pyrite");
        ItemList.Add("Dolomite");
        ItemList.Add("Geminite");
        ItemList.Add("Aerinite");
        ItemList.Add("Moldavite");

        // Ultra Rare
        ItemList.Add("Builder's Voucher");
        ItemList.Add("Card Pack");

        // Cornucopia Fragments
        ItemList.Add("Cornucopia Fragment 1");
        // Fragments 1 to 16 are separate names, so one specific fragment has only 1/49 odds, even
        // though some fragment comes up about a third of the time (16/49).
        ItemList.Add("Cornucopia Fragment 2");
        ItemList.Add("Cornucopia Fragment 3");
        ItemList.Add("Cornucopia Fragment 4");
        ItemList.Add("Cornucopia Fragment 5");
        ItemList.Add("Cornucopia Fragment 6");
        ItemList.Add("Cornucopia Fragment 7");
        ItemList.Add("Cornucopia Fragment 8");
        ItemList.Add("Cornucopia Fragment 9");
        ItemList.Add("Cornucopia Fragment 10");
        ItemList.Add("Cornucopia Fragment 11");
        ItemList.Add("Cornucopia Fragment 12");
        ItemList.Add("Cornucopia Fragment 13");
        ItemList.Add("Cornucopia Fragment 14");
        ItemList.Add("Cornucopia Fragment 15");
        ItemList.Add("Cornucopia Fragment 16");

        // Range(0, 49) yields 0..48. Index 0 is Mythril Ore and index 48 is Cornucopia Fragment
        // 16.
        int rnd = Random.Range(0, ItemList.Count);

        return ItemList[rnd];
    }
}
