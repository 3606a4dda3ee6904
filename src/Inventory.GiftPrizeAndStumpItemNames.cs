/*
 * Each method picks one reward or gift name at random from its own fixed pool. The pools cover gem
 * mining, cookware prizes, first-place racing, two pick-a-pot draws, favorite gifts and five tiers
 * of stump drops. Every method follows the same path: it fills a fresh List<string> with literal
 * names, asks UnityEngine.Random.Range for an index from 0 up to but not including the list's
 * Count, and returns the entry at that index. The methods share no fields; the only state they
 * touch is Unity's global random generator, which each call advances once. No call has to come
 * first, and calls may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Returns one of 32 raw gem names, each with odds of 1/32, about 3.1%. The call is written as
    /// UnityEngine.Random because using System also brings System.Random into scope, and a bare
    /// Random would not compile as ambiguous. Range with int bounds leaves out the upper bound, so
    /// with Count 32 the index runs 0 to 31 and never falls past the last entry. For example, a
    /// draw of 31 returns "Raw Emerald". The list is rebuilt on every call and nothing is kept
    /// between calls.
    /// </summary>
    public string ReturnGemMiningItemName()
    {
        // A local list, so edits here change only this draw. The same 32 names, in the same order,
        // also open the first-place racing pool below, and changing one copy does not change the
        // other. Entry order does not change the odds, but it does decide which name a given index
        // maps to. Reordering therefore changes the result a seeded generator produces.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Raw Garnet");
        randomItemNames.Add("Raw Jade");
        randomItemNames.Add("Raw Malachite");
        randomItemNames.Add("Raw Tiger Eye");
        randomItemNames.Add("Raw Turquoise");
        randomItemNames.Add("Raw Amethyst");
        randomItemNames.Add("Raw Lapis Lazuli");
        randomItemNames.Add("Raw Peridot");
        randomItemNames.Add("Raw Spinel");
        randomItemNames.Add("Raw Topaz");
        randomItemNames.Add("Raw Opal");
        randomItemNames.Add("Raw Violet Opal");
        randomItemNames.Add("Raw Amber");
        randomItemNames.Add("Raw Aquamarine");
        randomItemNames.Add("Raw Heliodor");
        randomItemNames.Add("Raw Hematite");
        randomItemNames.Add("Raw Jasper");
        randomItemNames.Add("Raw Obsidian");
        randomItemNames.Add("Raw Sphene");
        randomItemNames.Add("Raw Sunstone");
        randomItemNames.Add("Raw Zebrastone");
        randomItemNames.Add("Raw Zircon");
        randomItemNames.Add("Raw Citrine");
        randomItemNames.Add("Raw Agate");
        randomItemNames.Add("Raw Moonstone");
        randomItemNames.Add("Raw Aurora Moonstone");
        randomItemNames.Add("Raw Onyx");
        randomItemNames.Add("Raw Bismuth");
        // The last four raw gems sit at indices 28 to 31, so together they come out 4 draws in 32,
        // 12.5%. The first pick-a-pot draw offers the same four names.
        randomItemNames.Add("Raw Diamond");
        randomItemNames.Add("Raw Sapphire");
        randomItemNames.Add("Raw Ruby");
        randomItemNames.Add("Raw Emerald");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

    /// <summary>
    /// Returns one of five cookware names, each with odds of 1/5, 20%. All five also appear in the
    /// scratch-card cookware pool. There they share the draw with four more names, so each drops to
    /// 1/9.
    /// </summary>
    public string ReturnCookingFestival_CookingContainerReward()
    {
        // Five entries, so Range(0, 5) yields 0 to 4, and a draw of 2 picks "Crystal Frying Pan".
        // The pool must keep at least one entry: with an empty list no index is valid, and the
        // indexer would throw.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Wok");
        randomItemNames.Add("Pressure Cooker");
        randomItemNames.Add("Crystal Frying Pan");
        randomItemNames.Add("Sauce Pot");
        randomItemNames.Add("Bain Marie");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

    /// <summary>
    /// Returns one of nine cookware names, each with odds of 1/9, about 11.1%. The pool holds the
    /// five cooking-festival names plus "Cooking Pot", "Frying Pan", "Stove Top Oven" and "Fusion
    /// Cooker". The festival names are therefore less likely here than in the festival draw.
    /// </summary>
    public string ReturnScratchCardCookingPotReward()
    {
        // Indices run 0 to 8, from "Cooking Pot" at 0 to "Fusion Cooker" at 8. "Wok" is index 0 in
        // the festival list but index 2 here, so the same random value gives different names in
        // the two methods.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Cooking Pot");
        randomItemNames.Add("Frying Pan");
        randomItemNames.Add("Wok");
        randomItemNames.Add("Pressure Cooker");
        randomItemNames.Add("Crystal Frying Pan");
        randomItemNames.Add("Sauce Pot");
        randomItemNames.Add("Bain Marie");
        randomItemNames.Add("Stove Top Oven");
        randomItemNames.Add("Fusion Cooker");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

    /// <summary>
    /// Returns one name from a 215-slot pool that mixes raw gems, fruit tree and bush saplings, cut
    /// and rare stones, a voucher, a card pack, numbered fragments and fruits. Range(0, 215) yields
    /// 0 to 214. Each slot is equally likely, so a name's chance is the number of slots it holds
    /// divided by 215. A name held in one slot comes out about 0.47% of the time.
    /// </summary>
    public string ReturnFirstPlaceRacingPrizes()
    {
        // The slots, in order: 32 raw gems, 70 saplings, 29 cut and rare stones, "Builder's
        // Voucher" and "Card Pack", 16 numbered fragments, then 66 fruits. That makes 32 + 70 + 29
        // + 2 + 16 + 66 = 215. Adding or removing entries shifts every later index but keeps the
        // draw in range, because the upper bound comes from Count.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Raw Garnet");
        randomItemNames.Add("Raw Jade");
        randomItemNames.Add("Raw Malachite");
        randomItemNames.Add("Raw Tiger Eye");
        randomItemNames.Add("Raw Turquoise");
        randomItemNames.Add("Raw Amethyst");
        randomItemNames.Add("Raw Lapis Lazuli");
        randomItemNames.Add("Raw Peridot");
        randomItemNames.Add("Raw Spinel");
        randomItemNames.Add("Raw Topaz");
        randomItemNames.Add("Raw Opal");
        randomItemNames.Add("Raw Violet Opal");
        randomItemNames.Add("Raw Amber");
        randomItemNames.Add("Raw Aquamarine");
        randomItemNames.Add("Raw Heliodor");
        randomItemNames.Add("Raw Hematite");
        randomItemNames.Add("Raw Jasper");
        randomItemNames.Add("Raw Obsidian");
        randomItemNames.Add("Raw Sphene");
        randomItemNames.Add("Raw Sunstone");
        randomItemNames.Add("Raw Zebrastone");
        randomItemNames.Add("Raw Zircon");
        randomItemNames.Add("Raw Citrine");
        randomItemNames.Add("Raw Agate");
        randomItemNames.Add("Raw Moonstone");
        randomItemNames.Add("Raw Aurora Moonstone");
        randomItemNames.Add("Raw Onyx");
        randomItemNames.Add("Raw Bismuth");
        randomItemNames.Add("Raw Diamond");
        randomItemNames.Add("Raw Sapphire");
        randomItemNames.Add("Raw Ruby");
        randomItemNames.Add("Raw Emerald");
        // Saplings start here at index 32 and run through index 101. A draw lands somewhere in
        // this run with odds 70/215, about 33%.
        randomItemNames.Add("Apple Tree Sapling");
        randomItemNames.Add("Orange Tree Sapling");
        randomItemNames.Add("Banana Tree Sapling");
        randomItemNames.Add("Blueberry Bush Sapling");
        randomItemNames.Add("Apple Tree Sapling");
        randomItemNames.Add("Lemon Tree Sapling");
        randomItemNames.Add("Pineapple Tree Sapling");
        randomItemNames.Add("Kiwi Tree Sapling");
        randomItemNames.Add("Dragon Fruit Tree Sapling");
        randomItemNames.Add("Cherry Tree Sapling");
        randomItemNames.Add("Plum Tree Sapling");
        randomItemNames.Add("Pear Tree Sapling");
        randomItemNames.Add("Avocado Tree Sapling");
        randomItemNames.Add("Lime Tree Sapling");
        randomItemNames.Add("Apricot Tree Sapling");
        randomItemNames.Add("Cocoa Tree Sapling");
        randomItemNames.Add("Orange Tree Sapling");
        randomItemNames.Add("Blood Orange Tree Sapling");
        randomItemNames.Add("Mandarin Orange Tree Sapling");
        randomItemNames.Add("Banana Tree Sapling");
        randomItemNames.Add("Acai Tree Sapling");
        randomItemNames.Add("Crab Apple Tree Sapling");
        randomItemNames.Add("Coconut Tree Sapling");
        randomItemNames.Add("Date Tree Sapling");
        randomItemNames.Add("Durian Tree Sapling");
        randomItemNames.Add("Fig Tree Sapling");
        randomItemNames.Add("Goji Tree Sapling");
        randomItemNames.Add("Grapefruit Tree Sapling");
        randomItemNames.Add("Guava Tree Sapling");
        randomItemNames.Add("Lychee Tree Sapling");
        randomItemNames.Add("Mango Tree Sapling");
        randomItemNames.Add("Papaya Tree Sapling");
        randomItemNames.Add("Peach Tree Sapling");
        randomItemNames.Add("Starfruit Tree Sapling");
        randomItemNames.Add("Tamarind Tree Sapling");
        randomItemNames.Add("Chokecherry Tree Sapling");
        randomItemNames.Add("Mulberry Tree Sapling");
        randomItemNames.Add("Saskatoon Berry Tree Sapling");
        randomItemNames.Add("Pomegranite Tree Sapling");
        randomItemNames.Add("Starapple Tree Sapling");
        randomItemNames.Add("Jackfruit Tree Sapling");
        randomItemNames.Add("Cherimoya Tree Sapling");
        randomItemNames.Add("Buddhas Hand Tree Sapling");
        randomItemNames.Add("Rambutan Tree Sapling");
        randomItemNames.Add("Nectarine Tree Sapling");
        randomItemNames.Add("Green Olive Tree Sapling");
        randomItemNames.Add("Black Olive Tree Sapling");
        randomItemNames.Add("Green Grape Vine Tree Sapling");
        randomItemNames.Add("Red Grape Vine Tree Sapling");
        randomItemNames.Add("Purple Grape Vine Tree Sapling");
        randomItemNames.Add("Granny Smith Apple Tree Sapling");
        randomItemNames.Add("Golden Delicious Apple Tree Sapling");
        randomItemNames.Add("Fuji Apple Tree Sapling");
        randomItemNames.Add("Sugarapple Tree Sapling");
        randomItemNames.Add("Persimmon Tree Sapling");
        randomItemNames.Add("Blueberry Bush Sapling");
        randomItemNames.Add("Raspberry Bush Sapling");
        randomItemNames.Add("Blackberry Bush Sapling");
        randomItemNames.Add("Blackcurrant Bush Sapling");
        randomItemNames.Add("Redcurrant Bush Sapling");
        randomItemNames.Add("Elderberry Bush Sapling");
        randomItemNames.Add("Haskap Berry Bush Sapling");
        randomItemNames.Add("Cranberry Bush Sapling");
        randomItemNames.Add("Cloudberry Bush Sapling");
        randomItemNames.Add("Huckleberry Bush Sapling");
        randomItemNames.Add("Buffaloberry Bush Sapling");
        randomItemNames.Add("Salmonberry Bush Sapling");
        randomItemNames.Add("Passionfruit Bush Sapling");
        randomItemNames.Add("Sea Buckthorn Bush Sapling");
        randomItemNames.Add("Gooseberry Bush Sapling");
        // These cut stones carry no "Raw " prefix. "Diamond" here and "Raw Diamond" above are two
        // separate strings in two separate slots, and the method returns whichever one is drawn.
        randomItemNames.Add("Diamond");
        randomItemNames.Add("Sapphire");
        randomItemNames.Add("Ruby");
        randomItemNames.Add("Emerald");
        randomItemNames.Add("Ancient Cluster");
        randomItemNames.Add("Apatite");
        randomItemNames.Add("Bronzite");
        randomItemNames.Add("Graphite");
        randomItemNames.Add("Boulder Opal");
        randomItemNames.Add("Ametrine");
        randomItemNames.Add("Morganite");
        randomItemNames.Add("Amazonite");
        randomItemNames.Add("Angelite");
        randomItemNames.Add("Larimar");
        randomItemNames.Add("Siberite");
        randomItemNames.Add("Olivine");
        randomItemNames.Add("Cachemirine");
        randomItemNames.Add("Carnelian");
        randomItemNames.Add("Tashmarine");
        randomItemNames.Add("Calcite");
        randomItemNames.Add("Kyanite");
        randomItemNames.Add("Simbirsite");
        randomItemNames.Add("Fluorapatite");
        randomItemNames.Add("Luniro");
        randomItemNames.Add("Pyrite");
        randomItemNames.Add("Dolomite");
        randomItemNames.Add("Geminite");
        randomItemNames.Add("Aerinite");
        randomItemNames.Add("Moldavite");
        // "Builder's Voucher" is 1 slot in 215 here, against 1 in 11 in the first pick-a-pot draw.
        // The same string is far likelier there.
        randomItemNames.Add("Builder's Voucher");
        randomItemNames.Add("Card Pack");
        // The 16 fragments hold one slot each. A draw therefore lands on some fragment with odds
        // 16/215, about 7.4%, but on one particular fragment, such as number 7, with only 1/215.
        randomItemNames.Add("Cornucopia Fragment 1");
        randomItemNames.Add("Cornucopia Fragment 2");
        randomItemNames.Add("Cornucopia Fragment 3");
        randomItemNames.Add("Cornucopia Fragment 4");
        randomItemNames.Add("Cornucopia Fragment 5");
        randomItemNames.Add("Cornucopia Fragment 6");
        randomItemNames.Add("Cornucopia Fragment 7");
        randomItemNames.Add("Cornucopia Fragment 8");
        randomItemNames.Add("Cornucopia Fragment 9");
        randomItemNames.Add("Cornucopia Fragment 10");
        randomItemNames.Add("Cornucopia Fragment 11");
        randomItemNames.Add("Cornucopia Fragment 12");
        randomItemNames.Add("Cornucopia Fragment 13");
        randomItemNames.Add("Cornucopia Fragment 14");
        randomItemNames.Add("Cornucopia Fragment 15");
        randomItemNames.Add("Cornucopia Fragment 16");
        // This run of 66 fruits matches, name for name and in order, the fruit run of the
        // favorite-gift pool. The two are separate copies, so editing one leaves the other as it
        // was.
        randomItemNames.Add("Apple");
        randomItemNames.Add("Lemon");
        randomItemNames.Add("Pineapple");
        randomItemNames.Add("Kiwi");
        randomItemNames.Add("Dragon Fruit");
        randomItemNames.Add("Cherries");
        randomItemNames.Add("Plum");
        randomItemNames.Add("Pear");
        randomItemNames.Add("Avocado");
        randomItemNames.Add("Lime");
        randomItemNames.Add("Apricot");
        randomItemNames.Add("Cocoa Beans");
        randomItemNames.Add("Orange");
        randomItemNames.Add("Blood Orange");
        randomItemNames.Add("Mandarin Orange");
        randomItemNames.Add("Bananas");
        randomItemNames.Add("Acai Berries");
        randomItemNames.Add("Crab Apple");
        randomItemNames.Add("Coconut");
        randomItemNames.Add("Date");
        randomItemNames.Add("Durian");
        randomItemNames.Add("Fig");
        randomItemNames.Add("Goji Berries");
        randomItemNames.Add("Grapefruit");
        randomItemNames.Add("Guava");
        randomItemNames.Add("Lychee");
        randomItemNames.Add("Mango");
        randomItemNames.Add("Papaya");
        randomItemNames.Add("Peach");
        randomItemNames.Add("Starfruit");
        randomItemNames.Add("Tamarind");
        randomItemNames.Add("Chokecherries");
        randomItemNames.Add("Mulberry");
        randomItemNames.Add("Saskatoon Berries");
        randomItemNames.Add("Pomegranite");
        randomItemNames.Add("Starapple");
        randomItemNames.Add("Jackfruit");
        randomItemNames.Add("Cherimoya");
        randomItemNames.Add("Buddhas Hand");
        randomItemNames.Add("Rambutan");
        randomItemNames.Add("Nectarine");
        randomItemNames.Add("Green Olives");
        randomItemNames.Add("Black Olives");
        randomItemNames.Add("Red Grapes");
        randomItemNames.Add("Green Grapes");
        randomItemNames.Add("Purple Grapes");
        randomItemNames.Add("Granny Smith Apple");
        randomItemNames.Add("Golden Delicious Apple");
        randomItemNames.Add("Fuji Apple");
        randomItemNames.Add("Sugarapple");
        randomItemNames.Add("Persimmon");
        randomItemNames.Add("Blueberry");
        randomItemNames.Add("Raspberry");
        randomItemNames.Add("Blackberry");
        randomItemNames.Add("Blackcurrant");
        randomItemNames.Add("Redcurrant");
        randomItemNames.Add("Elderberry");
        randomItemNames.Add("Haskap Berries");
        randomItemNames.Add("Cranberries");
        randomItemNames.Add("Cloudberries");
        randomItemNames.Add("Huckleberries");
        randomItemNames.Add("Buffaloberries");
        randomItemNames.Add("Salmonberry");
        randomItemNames.Add("Passionfruit");
        randomItemNames.Add("Sea Buckthorn");
        // "Gooseberries" is the last slot, index 214, the highest value Range can return for this
        // pool.
        randomItemNames.Add("Gooseberries");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

    /// <summary>
    /// Returns one of 11 names, each with odds of 1/11, about 9.1%. The pool holds four raw gems,
    /// "Rare Cluster", three kinds of card pack, two crystals and a voucher.
    /// </summary>
    public string ReturnPickAPotItemName()
    {
        // With Count 11 the index runs 0 to 10. The four raw gems fill indices 0 to 3, so a gem
        // comes out 4 draws in 11, about 36%, and a card pack of some kind comes out 3 draws in
        // 11, about 27%.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Raw Diamond");
        randomItemNames.Add("Raw Sapphire");
        randomItemNames.Add("Raw Ruby");
        randomItemNames.Add("Raw Emerald");
        randomItemNames.Add("Rare Cluster");
        randomItemNames.Add("Card Pack");
        randomItemNames.Add("Scratch Card Pack");
        randomItemNames.Add("Quest Card Pack");
        randomItemNames.Add("Wind Crystal");
        randomItemNames.Add("Fire Crystal");
        randomItemNames.Add("Builder's Voucher");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

    /// <summary>
    /// Returns one of four sapling names, each with odds of 1/4, 25%. The same four names open the
    /// sapling run of the racing pool, where they are a small share of 215 slots.
    /// </summary>
    public string ReturnPickAPotItemName2()
    {
        // Range(0, 4) yields 0 to 3, and a draw of 3 returns "Blueberry Bush Sapling".
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Apple Tree Sapling");
        randomItemNames.Add("Orange Tree Sapling");
        randomItemNames.Add("Banana Tree Sapling");
        randomItemNames.Add("Blueberry Bush Sapling");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

/// <summary>
/// Returns one name from a 451-slot pool. It covers flowers, fruits, herbs, mushrooms, crops and
/// grains in several sizes, worms and bugs, ores and stones, crystals, animal goods, compost,
/// remedies, sea plants, drinks, wood and bombs. Range(0, 451) yields 0 to 450, and a name's chance
/// is its slot count over 451. A name held in one slot comes out about 0.22% of the time. Because
/// the list is rebuilt on every call, this is the costliest method here per call.
/// </summary>
public string ReturnFavoriteGiftItemName()
    {
        // Create a list to store possible item names
        List<string> randomItemNames = new List<string>();

        // The first 20 slots, indices 0 to 19, are flowers, so a flower comes out with odds
        // 20/451, about 4.4%.
        randomItemNames.Add("Bergamot");
        randomItemNames.Add("Bluebells");
        randomItemNames.Add("Crocus");
        randomItemNames.Add("Daffodil");
        randomItemNames.Add("Daisy");
        randomItemNames.Add("Hyacinth");
        randomItemNames.Add("Hydrangea");
        randomItemNames.Add("Iris");
        randomItemNames.Add("Lilac");
        randomItemNames.Add("Lily");
        randomItemNames.Add("Marigold");
        randomItemNames.Add("Peony");
        randomItemNames.Add("Poppy");
        randomItemNames.Add("Primrose");
        randomItemNames.Add("Red Rose");
        randomItemNames.Add("Snapdragon");
        randomItemNames.Add("Snowdrop");
        randomItemNames.Add("Helianthus");
        randomItemNames.Add("Sweetpea");
        randomItemNames.Add("Tulip");
        // 66 fruit names at indices 20 to 85, the same run as in the racing pool. A fruit comes
        // out with odds 66/451, about 14.6%.
        randomItemNames.Add("Apple");
        randomItemNames.Add("Lemon");
        randomItemNames.Add("Pineapple");
        randomItemNames.Add("Kiwi");
        randomItemNames.Add("Dragon Fruit");
        randomItemNames.Add("Cherries");
        randomItemNames.Add("Plum");
        randomItemNames.Add("Pear");
        randomItemNames.Add("Avocado");
        randomItemNames.Add("Lime");
        randomItemNames.Add("Apricot");
        randomItemNames.Add("Cocoa Beans");
        randomItemNames.Add("Orange");
        randomItemNames.Add("Blood Orange");
        randomItemNames.Add("Mandarin Orange");
        randomItemNames.Add("Bananas");
        randomItemNames.Add("Acai Berries");
        randomItemNames.Add("Crab Apple");
        randomItemNames.Add("Coconut");
        randomItemNames.Add("Date");
        randomItemNames.Add("Durian");
        randomItemNames.Add("Fig");
        randomItemNames.Add("Goji Berries");
        randomItemNames.Add("Grapefruit");
        randomItemNames.Add("Guava");
        randomItemNames.Add("Lychee");
        randomItemNames.Add("Mango");
        randomItemNames.Add("Papaya");
        randomItemNames.Add("Peach");
        randomItemNames.Add("Starfruit");
        randomItemNames.Add("Tamarind");
        randomItemNames.Add("Chokecherries");
        randomItemNames.Add("Mulberry");
        randomItemNames.Add("Saskatoon Berries");
        randomItemNames.Add("Pomegranite");
        randomItemNames.Add("Starapple");
        randomItemNames.Add("Jackfruit");
        randomItemNames.Add("Cherimoya");
        randomItemNames.Add("Buddhas Hand");
        randomItemNames.Add("Rambutan");
        randomItemNames.Add("Nectarine");
        randomItemNames.Add("Green Olives");
        randomItemNames.Add("Black Olives");
        randomItemNames.Add("Red Grapes");
        randomItemNames.Add("Green Grapes");
        randomItemNames.Add("Purple Grapes");
        randomItemNames.Add("Granny Smith Apple");
        randomItemNames.Add("Golden Delicious Apple");
        randomItemNames.Add("Fuji Apple");
        randomItemNames.Add("Sugarapple");
        randomItemNames.Add("Persimmon");
        randomItemNames.Add("Blueberry");
        randomItemNames.Add("Raspberry");
        randomItemNames.Add("Blackberry");
        randomItemNames.Add("Blackcurrant");
        randomItemNames.Add("Redcurrant");
        randomItemNames.Add("Elderberry");
        randomItemNames.Add("Haskap Berries");
        randomItemNames.Add("Cranberries");
        randomItemNames.Add("Cloudberries");
        randomItemNames.Add("Huckleberries");
        randomItemNames.Add("Buffaloberries");
        randomItemNames.Add("Salmonberry");
        randomItemNames.Add("Passionfruit");
        randomItemNames.Add("Sea Buckthorn");
        randomItemNames.Add("Gooseberries");
        // Herbs and wild greens, 24 slots at indices 86 to 109.
        randomItemNames.Add("Chives");
        randomItemNames.Add("Parsley");
        randomItemNames.Add("Dill");
        randomItemNames.Add("Basil");
        randomItemNames.Add("Mint");
        randomItemNames.Add("Cilantro");
        randomItemNames.Add("Oregano");
        randomItemNames.Add("Thyme");
        randomItemNames.Add("Rosemary");
        randomItemNames.Add("Saffron");
        randomItemNames.Add("Lemongrass");
        randomItemNames.Add("Sage");
        randomItemNames.Add("Tarragon");
        randomItemNames.Add("Chervil");
        randomItemNames.Add("Mustard");
        randomItemNames.Add("Lavender");
        randomItemNames.Add("Spearmint");
        randomItemNames.Add("Arugula");
        randomItemNames.Add("Bay Leaf");
        randomItemNames.Add("Pappylion");
        randomItemNames.Add("Dandylion");
        randomItemNames.Add("Fiddlehead");
        randomItemNames.Add("Capers");
        randomItemNames.Add("Clover");
        // Mushrooms, 37 slots at indices 110 to 146.
        randomItemNames.Add("Common Mushroom");
        randomItemNames.Add("Red Button Mushrooms");
        randomItemNames.Add("White Button Mushrooms");
        randomItemNames.Add("Oyster Mushroom");
        randomItemNames.Add("Fly Agaric Mushroom");
        randomItemNames.Add("Portabello Mushroom");
        randomItemNames.Add("Aglow Mushroom");
        randomItemNames.Add("Shitake Mushrooms");
        randomItemNames.Add("Puffball Mushroom");
        randomItemNames.Add("Ocher Mushroom");
        randomItemNames.Add("Morel Mushroom");
        randomItemNames.Add("Milkcap Mushrooms");
        randomItemNames.Add("Periwinkle Mushrooms");
        randomItemNames.Add("Toadstool Mushroom");
        randomItemNames.Add("Maitake Mushroom");
        randomItemNames.Add("Enoki Mushroom");
        randomItemNames.Add("Clamshell Mushroom");
        randomItemNames.Add("Hedgehog Mushroom");
        randomItemNames.Add("Chanterelle Mushroom");
        randomItemNames.Add("Wood Ear Mushroom");
        randomItemNames.Add("Lawyer's Wig Mushroom");
        randomItemNames.Add("Bluecap Mushroom");
        randomItemNames.Add("Fool's Mushroom");
        randomItemNames.Add("Lantern Mushroom");
        randomItemNames.Add("False Morel Mushroom");
        randomItemNames.Add("Lions Mane Mushroom");
        randomItemNames.Add("Indigo Milkcap Mushroom");
        randomItemNames.Add("Stinkhorn Mushroom");
        randomItemNames.Add("Bleeding Tooth Mushroom");
        randomItemNames.Add("Amethyst Deciever Mushroom");
        randomItemNames.Add("Veiled Lady Mushroom");
        randomItemNames.Add("Dog Stinkhorn Mushroom");
        randomItemNames.Add("Turkey Tail Mushroom");
        randomItemNames.Add("Devil Cigar Mushroom");
        randomItemNames.Add("Brain Mushroom");
        randomItemNames.Add("Agaric Mushroom");
        randomItemNames.Add("Scarlet Caterpilarclub");
        // From here most crops come in three sizes, each listed as its own string, such as "Small
        // Carrot", "Carrot" and "Large Carrot". Each size holds its own slot, so a carrot of any
        // size comes out 3/451, about 0.67%, while one exact size comes out 1/451.
        randomItemNames.Add("Small Wild Root");
        randomItemNames.Add("Small Carrot");
        randomItemNames.Add("Small Potato");
        randomItemNames.Add("Small Onion");
        randomItemNames.Add("Small Turnip");
        randomItemNames.Add("Small Sweet Potato");
        randomItemNames.Add("Small Garlic");
        randomItemNames.Add("Small Radish");
        randomItemNames.Add("Small Beet");
        randomItemNames.Add("Small Ginger");
        randomItemNames.Add("Small Icy Root");
        randomItemNames.Add("Wild Root");
        randomItemNames.Add("Carrot");
        randomItemNames.Add("Potato");
        randomItemNames.Add("Onion");
        randomItemNames.Add("Turnip");
        randomItemNames.Add("Sweet Potato");
        randomItemNames.Add("Garlic");
        randomItemNames.Add("Radish");
        randomItemNames.Add("Beet");
        randomItemNames.Add("Ginger");
        randomItemNames.Add("Icy Root");
        randomItemNames.Add("Large Wild Root");
        randomItemNames.Add("Large Carrot");
        randomItemNames.Add("Large Potato");
        randomItemNames.Add("Large Onion");
        randomItemNames.Add("Large Turnip");
        randomItemNames.Add("Large Sweet Potato");
        randomItemNames.Add("Large Garlic");
        randomItemNames.Add("Large Radish");
        randomItemNames.Add("Large Beet");
        randomItemNames.Add("Large Ginger");
        randomItemNames.Add("Large Icy Root");
        // Leafy crops, ten kinds in three sizes, 30 slots.
        randomItemNames.Add("Small Lettuce");
        randomItemNames.Add("Small Celery");
        randomItemNames.Add("Small Broccoli");
        randomItemNames.Add("Small Spinach");
        randomItemNames.Add("Small Bok Choy");
        randomItemNames.Add("Small Cauliflower");
        randomItemNames.Add("Small Kale");
        randomItemNames.Add("Small Cabbage");
        randomItemNames.Add("Small Kohlrabi");
        randomItemNames.Add("Small Dinosaur Kale");
        randomItemNames.Add("Lettuce");
        randomItemNames.Add("Celery");
        randomItemNames.Add("Broccoli");
        randomItemNames.Add("Spinach");
        randomItemNames.Add("Bok Choy");
        randomItemNames.Add("Cauliflower");
        randomItemNames.Add("Kale");
        randomItemNames.Add("Cabbage");
        randomItemNames.Add("Kohlrabi");
        randomItemNames.Add("Dinosaur Kale");
        randomItemNames.Add("Large Lettuce");
        randomItemNames.Add("Large Celery");
        randomItemNames.Add("Large Broccoli");
        randomItemNames.Add("Large Spinach");
        randomItemNames.Add("Large Bok Choy");
        randomItemNames.Add("Large Cauliflower");
        randomItemNames.Add("Large Kale");
        randomItemNames.Add("Large Cabbage");
        randomItemNames.Add("Large Kohlrabi");
        randomItemNames.Add("Large Dinosaur Kale");
        // Fruiting crops, thirteen kinds in three sizes, 39 slots.
        randomItemNames.Add("Small Tomato");
        randomItemNames.Add("Small Zucchini");
        randomItemNames.Add("Small Bell Pepper");
        randomItemNames.Add("Small Cantaloupe");
        randomItemNames.Add("Small Squash");
        randomItemNames.Add("Small Chili Pepper");
        randomItemNames.Add("Small Watermelon");
        randomItemNames.Add("Small Eggplant");
        randomItemNames.Add("Small Artichoke");
        randomItemNames.Add("Small Cherry Tomato");
        randomItemNames.Add("Small Strawberry");
        randomItemNames.Add("Small Honeydew Melon");
        randomItemNames.Add("Small Jalapeno Pepper");
        randomItemNames.Add("Tomato");
        randomItemNames.Add("Zucchini");
        randomItemNames.Add("Bell Pepper");
        randomItemNames.Add("Cantaloupe");
        randomItemNames.Add("Squash");
        randomItemNames.Add("Chili Pepper");
        randomItemNames.Add("Watermelon");
        randomItemNames.Add("Eggplant");
        randomItemNames.Add("Artichoke");
        randomItemNames.Add("Cherry Tomato");
        randomItemNames.Add("Strawberry");
        randomItemNames.Add("Honeydew Melon");
        randomItemNames.Add("Jalapeno Pepper");
        randomItemNames.Add("Large Tomato");
        randomItemNames.Add("Large Zucchini");
        randomItemNames.Add("Large Bell Pepper");
        randomItemNames.Add("Large Cantaloupe");
        randomItemNames.Add("Large Squash");
        randomItemNames.Add("Large Chili Pepper");
        randomItemNames.Add("Large Watermelon");
        randomItemNames.Add("Large Eggplant");
        randomItemNames.Add("Large Artichoke");
        randomItemNames.Add("Large Cherry Tomato");
        randomItemNames.Add("Large Strawberry");
        randomItemNames.Add("Large Honeydew Melon");
        randomItemNames.Add("Large Jalapeno Pepper");
        // Eleven more crop kinds in three sizes, 33 slots.
        randomItemNames.Add("Small Bean");
        randomItemNames.Add("Small Cucumber");
        randomItemNames.Add("Small Herb");
        randomItemNames.Add("Small Pea");
        randomItemNames.Add("Small Gourd");
        randomItemNames.Add("Small Asparagus");
        randomItemNames.Add("Small Corn");
        randomItemNames.Add("Small Pumpkin");
        randomItemNames.Add("Small Rhubarb");
        randomItemNames.Add("Small Hops");
        randomItemNames.Add("Small Sunflower");
        randomItemNames.Add("Bean");
        randomItemNames.Add("Cucumber");
        randomItemNames.Add("Herb");
        randomItemNames.Add("Pea");
        randomItemNames.Add("Gourd");
        randomItemNames.Add("Asparagus");
        randomItemNames.Add("Corn");
        randomItemNames.Add("Pumpkin");
        randomItemNames.Add("Rhubarb");
        randomItemNames.Add("Hops");
        randomItemNames.Add("Sunflower");
        randomItemNames.Add("Large Bean");
        randomItemNames.Add("Large Cucumber");
        randomItemNames.Add("Large Herb");
        randomItemNames.Add("Large Pea");
        randomItemNames.Add("Large Gourd");
        randomItemNames.Add("Large Asparagus");
        randomItemNames.Add("Large Corn");
        randomItemNames.Add("Large Pumpkin");
        randomItemNames.Add("Large Rhubarb");
        randomItemNames.Add("Large Hops");
        randomItemNames.Add("Large Sunflower");
        // Grains, six kinds in three sizes, 18 slots.
        randomItemNames.Add("Small Rice");
        randomItemNames.Add("Small Wheat");
        randomItemNames.Add("Small Barley");
        randomItemNames.Add("Small Rye");
        randomItemNames.Add("Small Oats");
        randomItemNames.Add("Small Millet");
        randomItemNames.Add("Rice");
        randomItemNames.Add("Wheat");
        randomItemNames.Add("Barley");
        randomItemNames.Add("Rye");
        randomItemNames.Add("Oats");
        randomItemNames.Add("Millet");
        randomItemNames.Add("Large Rice");
        randomItemNames.Add("Large Wheat");
        randomItemNames.Add("Large Barley");
        randomItemNames.Add("Large Rye");
        randomItemNames.Add("Large Oats");
        randomItemNames.Add("Large Millet");
        // Worms and bugs, eleven kinds in three sizes plus "Large Grasshopper" at the end, 34
        // slots in all.
        randomItemNames.Add("Small Nightcrawler");
        randomItemNames.Add("Small Juicy Worm");
        randomItemNames.Add("Small Larva");
        randomItemNames.Add("Small Earthworm");
        randomItemNames.Add("Small Caterpillar");
        randomItemNames.Add("Small Red Wiggler");
        randomItemNames.Add("Small Mealworm");
        randomItemNames.Add("Small Maggot");
        randomItemNames.Add("Small Leech");
        randomItemNames.Add("Small Bloodworm");
        randomItemNames.Add("Small Dung Beetle");
        randomItemNames.Add("Nightcrawler");
        randomItemNames.Add("Juicy Worm");
        randomItemNames.Add("Larva");
        randomItemNames.Add("Earthworm");
        randomItemNames.Add("Caterpillar");
        randomItemNames.Add("Red Wiggler");
        randomItemNames.Add("Mealworm");
        randomItemNames.Add("Maggot");
        randomItemNames.Add("Leech");
        randomItemNames.Add("Bloodworm");
        randomItemNames.Add("Dung Beetle");
        randomItemNames.Add("Large Nightcrawler");
        randomItemNames.Add("Large Juicy Worm");
        randomItemNames.Add("Large Larva");
        randomItemNames.Add("Large Earthworm");
        randomItemNames.Add("Large Caterpillar");
        randomItemNames.Add("Large Red Wiggler");
        randomItemNames.Add("Large Mealworm");
        randomItemNames.Add("Large Maggot");
        randomItemNames.Add("Large Leech");
        randomItemNames.Add("Large Bloodworm");
        randomItemNames.Add("Large Dung Beetle");
        randomItemNames.Add("Large Grasshopper");
        // Ores, clusters, candies, crystals, stones and ingots run from here to "Blocks", 43
        // slots.
        randomItemNames.Add("Coal");
        randomItemNames.Add("Copper Ore");
        randomItemNames.Add("Iron Ore");
        randomItemNames.Add("Silver Ore");
        randomItemNames.Add("Gold Ore");
        randomItemNames.Add("Mythril Ore");
        randomItemNames.Add("Cluster");
        randomItemNames.Add("Uncommon Cluster");
        randomItemNames.Add("Retro Cluster");
        randomItemNames.Add("Rock Candy");
        randomItemNames.Add("Rare Rock Candy");
        randomItemNames.Add("Retro Rock Candy");
        randomItemNames.Add("Sugarstone");
        randomItemNames.Add("Rock Salt");
        randomItemNames.Add("Gunpowder");
        randomItemNames.Add("Magic Dust");
        randomItemNames.Add("Meteorite");
        // The six crystals take six slots, so any crystal comes out 6/451, about 1.3%. "Wind
        // Crystal" and "Fire Crystal" also appear in the first pick-a-pot draw, where each is 1 in
        // 11.
        randomItemNames.Add("Wind Crystal");
        randomItemNames.Add("Fire Crystal");
        randomItemNames.Add("Water Crystal");
        randomItemNames.Add("Earth Crystal");
        randomItemNames.Add("Ice Crystal");
        randomItemNames.Add("Light Crystal");
        randomItemNames.Add("Granite");
        randomItemNames.Add("Pale Granite");
        randomItemNames.Add("Soapstone");
        randomItemNames.Add("Pumice");
        randomItemNames.Add("Azurite");
        randomItemNames.Add("Marble");
        randomItemNames.Add("Limestone");
        randomItemNames.Add("Gniess");
        randomItemNames.Add("Basalt");
        randomItemNames.Add("Gravel");
        randomItemNames.Add("Quartz");
        randomItemNames.Add("Smoky Quartz");
        randomItemNames.Add("Fluorite");
        randomItemNames.Add("Violet Fluorite");
        randomItemNames.Add("Teal Fluorite");
        randomItemNames.Add("Geode");
        randomItemNames.Add("Copper Ingot");
        randomItemNames.Add("Iron Ingot");
        randomItemNames.Add("Junk Ingot");
        randomItemNames.Add("Blocks");
        // Animal goods. Eggs and feathers come in three sizes, while horns and milk add a "Gold"
        // tier as a fourth string each, so horns take 4 slots, 4/451.
        randomItemNames.Add("Small Egg");
        randomItemNames.Add("Egg");
        randomItemNames.Add("Large Egg");
        randomItemNames.Add("Small Feather");
        randomItemNames.Add("Feather");
        randomItemNames.Add("Large Feather");
        randomItemNames.Add("Small Horn");
        randomItemNames.Add("Horn");
        randomItemNames.Add("Large Horn");
        randomItemNames.Add("Gold Horn");
        randomItemNames.Add("Small Milk");
        randomItemNames.Add("Milk");
        randomItemNames.Add("Large Milk");
        randomItemNames.Add("Gold Milk");
        randomItemNames.Add("Cheese");
        randomItemNames.Add("Bag of Sand");
        randomItemNames.Add("Bag of Clay");
        randomItemNames.Add("Bag of Silt");
        randomItemNames.Add("Green Compost");
        randomItemNames.Add("Brown Compost");
        randomItemNames.Add("Compost");
        randomItemNames.Add("Vermicompost");
        randomItemNames.Add("Poor Compost");
        // "Card Pack" holds one slot here, 1/451, against 1/11 in the first pick-a-pot draw and
        // 1/215 in the racing pool.
        randomItemNames.Add("Card Pack");
        // These twelve remedies and roots, from "Petrified Sap" to "Medicine", are the same run,
        // in the same order, as in the very-uncommon stump pool. There each holds 1 slot in 19
        // instead of 1 in 451.
        randomItemNames.Add("Petrified Sap");
        randomItemNames.Add("Eye Drops");
        randomItemNames.Add("Jewelweed");
        randomItemNames.Add("Tonic");
        randomItemNames.Add("Magic Root");
        randomItemNames.Add("Water Bulb");
        randomItemNames.Add("Water Bug");
        randomItemNames.Add("Giant Root");
        randomItemNames.Add("Bug Root");
        randomItemNames.Add("Wise Root");
        randomItemNames.Add("Ember Root");
        randomItemNames.Add("Medicine");
        // Sea plants, drinks, wood and thread follow, each name in one slot.
        randomItemNames.Add("Nori");
        randomItemNames.Add("Kelp");
        randomItemNames.Add("Seaweed");
        randomItemNames.Add("Sea Moss");
        randomItemNames.Add("Algae");
        randomItemNames.Add("Sea Grapes");
        randomItemNames.Add("Old Boot");
        randomItemNames.Add("Soda");
        randomItemNames.Add("Bottled Water");
        randomItemNames.Add("Slime Soda");
        randomItemNames.Add("Log");
        randomItemNames.Add("Hardwood Log");
        randomItemNames.Add("Lumber");
        randomItemNames.Add("Spongy Material");
        randomItemNames.Add("Thread");
        // Bombs close the pool with 23 slots from "Tiny Bomb" to "Golden Bomb". The last one sits
        // at index 450, the highest value Range can return for this list.
        randomItemNames.Add("Tiny Bomb");
        randomItemNames.Add("Bomb");
        randomItemNames.Add("Fast Bomb");
        randomItemNames.Add("Magic Bomb");
        randomItemNames.Add("Fireworks");
        randomItemNames.Add("Magnetic Bomb");
        randomItemNames.Add("Dynamite");
        randomItemNames.Add("Ice Bomb");
        randomItemNames.Add("Star Bomb");
        randomItemNames.Add("Soil Bomb");
        randomItemNames.Add("Cake Bomb");
        randomItemNames.Add("Egg Bomb");
        randomItemNames.Add("Enchanted Bomb");
        randomItemNames.Add("Sticky Bomb");
        randomItemNames.Add("Cherry Bomb");
        randomItemNames.Add("Toxic Bomb");
        randomItemNames.Add("Plastic Explosive");
        randomItemNames.Add("Magnetic Dynamite");
        randomItemNames.Add("Offtune Bomb");
        randomItemNames.Add("Spooky Bomb");
        randomItemNames.Add("Time Bomb");
        randomItemNames.Add("Menacing Bomb");
        randomItemNames.Add("Golden Bomb");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

    /// <summary>
    /// Returns one of six names, each with odds of 1/6, about 16.7%: "Plant Material" and five
    /// small bugs. The same six names open the dark-stump pool in the same order, so an index from
    /// 0 to 5 maps to the same name in both methods.
    /// </summary>
    public string ReturnCommonStumpItemName()
    {
        // Range(0, 6) yields 0 to 5, and a draw of 0 returns "Plant Material". Five of the six
        // slots are bugs, so a bug comes out 5 draws in 6.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Plant Material");
        randomItemNames.Add("Small Caterpillar");
        randomItemNames.Add("Small Mealworm");
        randomItemNames.Add("Small Maggot");
        randomItemNames.Add("Small Dung Beetle");
        randomItemNames.Add("Small Grasshopper");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

        /// <summary>
        /// Returns one of eight names, each with odds of 1/8, 12.5%: the six common-stump names
        /// plus "Hardwood Lumber" and "Hardwood Log". The two extra entries lower each shared name
        /// from 1/6 in the common draw to 1/8 here. Wood of either kind comes out 2 draws in 8,
        /// 25%.
        /// </summary>
        public string ReturnCommonDarkStumpItemName()
    {
        // Indices 6 and 7 hold the two wood names. Only a draw of 6 or 7 gives a name the
        // common-stump pool does not contain.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Plant Material");
        randomItemNames.Add("Small Caterpillar");
        randomItemNames.Add("Small Mealworm");
        randomItemNames.Add("Small Maggot");
        randomItemNames.Add("Small Dung Beetle");
        randomItemNames.Add("Small Grasshopper");
        randomItemNames.Add("Hardwood Lumber");
        randomItemNames.Add("Hardwood Log");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

    /// <summary>
    /// Holds a single name, so Range(0, 1) can only return 0 and the method always returns
    /// "Hardwood Log". The draw still advances Unity's shared random generator, so every later
    /// random value in a seeded run depends on this call having been made.
    /// </summary>
    public string ReturnUnCommonStumpItemName()
    {
        // The index range follows Count, so adding a second name here would make the result random
        // with no other change.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Hardwood Log");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

     /// <summary>
     /// Returns one of 19 names, each with odds of 1/19, about 5.3%: "Soil Bomb", "Earth Crystal",
     /// twelve remedies and roots, and five normal-size bugs.
     /// </summary>
     public string ReturnVeryUnCommonStumpItemName()
    {
        // Range(0, 19) yields 0 to 18. The remedies fill indices 2 to 13 and the bugs 14 to 18, so
        // a bug comes out 5 draws in 19, about 26%, and a remedy or root 12 draws in 19, about
        // 63%.
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Soil Bomb");
        randomItemNames.Add("Earth Crystal");
        randomItemNames.Add("Petrified Sap");
        randomItemNames.Add("Eye Drops");
        randomItemNames.Add("Jewelweed");
        randomItemNames.Add("Tonic");
        randomItemNames.Add("Magic Root");
        randomItemNames.Add("Water Bulb");
        randomItemNames.Add("Water Bug");
        randomItemNames.Add("Giant Root");
        randomItemNames.Add("Bug Root");
        randomItemNames.Add("Wise Root");
        randomItemNames.Add("Ember Root");
        randomItemNames.Add("Medicine");
        // These five bugs are the normal-size forms of the small bugs in the common and dark stump
        // pools and of the large ones in the rare pool.
        randomItemNames.Add("Caterpillar");
        randomItemNames.Add("Mealworm");
        randomItemNames.Add("Maggot");
        randomItemNames.Add("Dung Beetle");
        randomItemNames.Add("Grasshopper");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }

           /// <summary>
           /// Returns one of 24 names, each with odds of 1/24, about 4.2%. The pool holds 16 tree
           /// saplings, then "Petrified Log", "Raw Amber", five large bugs and "Honey". The
           /// saplings fill indices 0 to 15, so a sapling comes out 16 draws in 24, two thirds of
           /// the time.
           /// </summary>
           public string ReturnRareStumpItemName()
    {
        // Range(0, 24) yields 0 to 23, and a draw of 23, the highest, returns "Honey".
        List<string> randomItemNames = new List<string>();

        // List of random item names
        randomItemNames.Add("Ash Tree Sapling");
        randomItemNames.Add("Aspen Tree Sapling");
        randomItemNames.Add("Birch Tree Sapling");
        randomItemNames.Add("Buckthorn Tree Sapling");
        randomItemNames.Add("Cedar Tree Sapling");
        randomItemNames.Add("Dogwood Tree Sapling");
        randomItemNames.Add("Elm Tree Sapling");
        randomItemNames.Add("Fir Tree Sapling");
        randomItemNames.Add("Hemlock Tree Sapling");
        randomItemNames.Add("Holly Tree Sapling");
        randomItemNames.Add("Larch Tree Sapling");
        randomItemNames.Add("Maple Tree Sapling");
        randomItemNames.Add("Oak Tree Sapling");
        randomItemNames.Add("Palm Tree Sapling");
        randomItemNames.Add("Pine Tree Sapling");
        randomItemNames.Add("Poplar Tree Sapling");
        randomItemNames.Add("Petrified Log");
        // The same "Raw Amber" string is also in the gem-mining pool, where it is 1 of 32 instead
        // of 1 of 24.
        randomItemNames.Add("Raw Amber");
        // The five large bugs sit at indices 18 to 22, so a bug comes out 5 draws in 24, about
        // 21%.
        randomItemNames.Add("Large Caterpillar");
        randomItemNames.Add("Large Mealworm");
        randomItemNames.Add("Large Maggot");
        randomItemNames.Add("Large Dung Beetle");
        randomItemNames.Add("Large Grasshopper");
        randomItemNames.Add("Honey");

        // Generate a random index to select an item name
        int randomIndex = UnityEngine.Random.Range(0, randomItemNames.Count);

        // Return the randomly selected item name
        return randomItemNames[randomIndex];
    }
}
