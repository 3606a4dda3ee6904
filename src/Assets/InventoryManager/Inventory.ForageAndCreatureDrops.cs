/*
 * Picks random item names for foraging results and for creature drops split into tiers (common,
 * uncommon, rare, very rare, and one ultra rare tier for worms). Each method builds a new
 * List<string> of literal names on every call, then draws one index with
 * UnityEngine.Random.Range(int, int), whose upper bound is exclusive, so the index is always from
 * 0 to Count - 1. Repeating a name is how the lists set weights: a name listed k times among n
 * entries comes back with probability k/n. No fields are read or written, so calls need no order
 * and depend on each other only through Unity's global random state.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Returns one tree or bush sapling name. Nineteen tree species are listed three times and two
    /// species once, so the result favours the repeated species.
    /// </summary>
    public string ReturnCommonTreeSaplingItemName()
    {
        // The list is local and rebuilt on every call, so the weights are fixed by the Add calls
        // below and cannot drift between calls.
        List<string> commonTreeSaplings = new List<string>();

        // First block: nineteen species, one entry each.
        commonTreeSaplings.Add("Ash Tree Sapling");
        commonTreeSaplings.Add("Aspen Tree Sapling");
        commonTreeSaplings.Add("Birch Tree Sapling");
        commonTreeSaplings.Add("Buckthorn Tree Sapling");
        commonTreeSaplings.Add("Cedar Tree Sapling");
        commonTreeSaplings.Add("Dogwood Tree Sapling");
        commonTreeSaplings.Add("Elm Tree Sapling");
        commonTreeSaplings.Add("Fir Tree Sapling");
        commonTreeSaplings.Add("Hemlock Tree Sapling");
        commonTreeSaplings.Add("Holly Tree Sapling");
        commonTreeSaplings.Add("Larch Tree Sapling");
        commonTreeSaplings.Add("Maple Tree Sapling");
        commonTreeSaplings.Add("Oak Tree Sapling");
        commonTreeSaplings.Add("Pine Tree Sapling");
        commonTreeSaplings.Add("Poplar Tree Sapling");
        commonTreeSaplings.Add("Spruce Tree Sapling");
        commonTreeSaplings.Add("Walnut Tree Sapling");
        commonTreeSaplings.Add("Willow Tree Sapling");
        commonTreeSaplings.Add("Yew Tree Sapling");

        // Second block repeats the first exactly. Every species here now has two entries, which
        // doubles its chance against names that appear only once.
        commonTreeSaplings.Add("Ash Tree Sapling");
        commonTreeSaplings.Add("Aspen Tree Sapling");
        commonTreeSaplings.Add("Birch Tree Sapling");
        commonTreeSaplings.Add("Buckthorn Tree Sapling");
        commonTreeSaplings.Add("Cedar Tree Sapling");
        commonTreeSaplings.Add("Dogwood Tree Sapling");
        commonTreeSaplings.Add("Elm Tree Sapling");
        commonTreeSaplings.Add("Fir Tree Sapling");
        commonTreeSaplings.Add("Hemlock Tree Sapling");
        commonTreeSaplings.Add("Holly Tree Sapling");
        commonTreeSaplings.Add("Larch Tree Sapling");
        commonTreeSaplings.Add("Maple Tree Sapling");
        commonTreeSaplings.Add("Oak Tree Sapling");
        commonTreeSaplings.Add("Pine Tree Sapling");
        commonTreeSaplings.Add("Poplar Tree Sapling");
        commonTreeSaplings.Add("Spruce Tree Sapling");
        commonTreeSaplings.Add("Walnut Tree Sapling");
        commonTreeSaplings.Add("Willow Tree Sapling");
        commonTreeSaplings.Add("Yew Tree Sapling");

        // Third block gives the same nineteen species a third entry and adds Redwood and Sequoia,
        // which appear only here. For example, Oak ends with 3 of 67 entries and Redwood with 1 of
        // 67.
        commonTreeSaplings.Add("Ash Tree Sapling");
        commonTreeSaplings.Add("Aspen Tree Sapling");
        commonTreeSaplings.Add("Birch Tree Sapling");
        commonTreeSaplings.Add("Buckthorn Tree Sapling");
        commonTreeSaplings.Add("Cedar Tree Sapling");
        commonTreeSaplings.Add("Dogwood Tree Sapling");
        commonTreeSaplings.Add("Elm Tree Sapling");
        commonTreeSaplings.Add("Fir Tree Sapling");
        commonTreeSaplings.Add("Hemlock Tree Sapling");
        commonTreeSaplings.Add("Holly Tree Sapling");
        commonTreeSaplings.Add("Larch Tree Sapling");
        commonTreeSaplings.Add("Maple Tree Sapling");
        commonTreeSaplings.Add("Oak Tree Sapling");
        commonTreeSaplings.Add("Pine Tree Sapling");
        commonTreeSaplings.Add("Poplar Tree Sapling");
        commonTreeSaplings.Add("Redwood Tree Sapling");
        commonTreeSaplings.Add("Sequoia Tree Sapling");
        commonTreeSaplings.Add("Spruce Tree Sapling");
        commonTreeSaplings.Add("Walnut Tree Sapling");
        commonTreeSaplings.Add("Willow Tree Sapling");
        commonTreeSaplings.Add("Yew Tree Sapling");
        
        
        // Eight bush saplings, one entry each, so together they have 8 of 67 chances, about 12%.
        // The other 59 entries are tree saplings.
        commonTreeSaplings.Add("Bush Sapling A");
        commonTreeSaplings.Add("Bush Sapling B");
        commonTreeSaplings.Add("Bush Sapling C");
        commonTreeSaplings.Add("Bush Sapling D");
        commonTreeSaplings.Add("Bush Sapling E");
        commonTreeSaplings.Add("Bush Sapling F");
        commonTreeSaplings.Add("Bush Sapling G");
        commonTreeSaplings.Add("Bush Sapling H");

        // Count is 19 + 19 + 21 + 8 = 67, so the index is drawn from 0 to 66. Adding or removing a
        // name changes every other name's chance, because the list has no separate weights.
        int index = Random.Range(0, commonTreeSaplings.Count);
        return commonTreeSaplings[index];
    }

    /// <summary>
    /// Returns one name from a flat list of 25 entries with no repeats, so each name has a 1 in 25
    /// chance.
    /// </summary>
    public string ReturnVeryRareStumpItemName()
    {
        List<string> veryRareStumpItems = new List<string>();

        // Six sapling names, all of which also appear in the common sapling list. Redwood and
        // Sequoia are the two that list gives only one entry each.
        veryRareStumpItems.Add("Redwood Tree Sapling");
        veryRareStumpItems.Add("Sequoia Tree Sapling");
        veryRareStumpItems.Add("Spruce Tree Sapling");
        veryRareStumpItems.Add("Walnut Tree Sapling");
        veryRareStumpItems.Add("Willow Tree Sapling");
        veryRareStumpItems.Add("Yew Tree Sapling");

        // Three food item names are mixed into the same pool as the saplings and crystals, with
        // the same 1 in 25 chance as any other entry.
        veryRareStumpItems.Add("Buche de Noel");
        veryRareStumpItems.Add("Lumberjack Breakfast");
        veryRareStumpItems.Add("Mushroom Bun Burger");

        // A log and four crystal names. The crystal names also turn up in several creature rare
        // tiers below.
        veryRareStumpItems.Add("Petrified Log");
        veryRareStumpItems.Add("Wind Crystal");
        veryRareStumpItems.Add("Fire Crystal");
        veryRareStumpItems.Add("Water Crystal");
        veryRareStumpItems.Add("Earth Crystal");

        // Two more single entries.
        veryRareStumpItems.Add("Tapping Bucket");
        veryRareStumpItems.Add("Honeycomb");
        
        // One entry among 25 gives this name a 4% chance per call.
        veryRareStumpItems.Add("Card Pack");

        // Fragments 9 to 16 make up eight entries, so some fragment comes back with probability
        // 8/25 = 32%, though each single fragment has only 4%.
        veryRareStumpItems.Add("Cornucopia Fragment 9");
        veryRareStumpItems.Add("Cornucopia Fragment 10");
        veryRareStumpItems.Add("Cornucopia Fragment 11");
        veryRareStumpItems.Add("Cornucopia Fragment 12");
        veryRareStumpItems.Add("Cornucopia Fragment 13");
        veryRareStumpItems.Add("Cornucopia Fragment 14");
        veryRareStumpItems.Add("Cornucopia Fragment 15");
        veryRareStumpItems.Add("Cornucopia Fragment 16");

        // Count is 6 + 3 + 5 + 2 + 1 + 8 = 25, so the index is drawn from 0 to 24.
        int index = Random.Range(0, veryRareStumpItems.Count);
        return veryRareStumpItems[index];
    }

    /// <summary>
    /// Returns one of 38 mushroom names, each listed once, so each has a 1 in 38 chance. The
    /// strings are returned exactly as written, so their spelling is what the caller gets.
    /// </summary>
    public string ReturnMushroomItemName()
    {
        List<string> mushroomItems = new List<string>();

        mushroomItems.Add("Common Mushroom");
        mushroomItems.Add("Red Button Mushrooms");
        mushroomItems.Add("White Button Mushrooms");
        mushroomItems.Add("Oyster Mushroom");
        mushroomItems.Add("Fly Agaric Mushroom");
        mushroomItems.Add("Portabello Mushroom");
        mushroomItems.Add("Aglow Mushroom");
        mushroomItems.Add("Shitake Mushrooms");
        mushroomItems.Add("Puffball Mushroom");
        mushroomItems.Add("Ocher Mushroom");
        mushroomItems.Add("Morel Mushroom");
        mushroomItems.Add("Milkcap Mushrooms");
        mushroomItems.Add("Periwinkle Mushrooms");
        mushroomItems.Add("Truffles");
        mushroomItems.Add("Toadstool Mushroom");
        mushroomItems.Add("Maitake Mushroom");
        mushroomItems.Add("Enoki Mushroom");
        mushroomItems.Add("Clamshell Mushroom");
        mushroomItems.Add("Hedgehog Mushroom");
        mushroomItems.Add("Chanterelle Mushroom");
        mushroomItems.Add("Wood Ear Mushroom");
        mushroomItems.Add("Lawyer's Wig Mushroom");
        mushroomItems.Add("Bluecap Mushroom");
        mushroomItems.Add("Fool's Mushroom");
        mushroomItems.Add("Lantern Mushroom");
        mushroomItems.Add("False Morel Mushroom");
        mushroomItems.Add("Lions Mane Mushroom");
        mushroomItems.Add("Indigo Milkcap Mushroom");
        mushroomItems.Add("Stinkhorn Mushroom");
        mushroomItems.Add("Bleeding Tooth Mushroom");
        mushroomItems.Add("Amethyst Deciever Mushroom");
        mushroomItems.Add("Veiled Lady Mushroom");
        mushroomItems.Add("Dog Stinkhorn Mushroom");
        mushroomItems.Add("Turkey Tail Mushroom");
        mushroomItems.Add("Devil Cigar Mushroom");
        mushroomItems.Add("Brain Mushroom");
        mushroomItems.Add("Agaric Mushroom");
        mushroomItems.Add("Scarlet Caterpilarclub");

        // Uniform pick, index from 0 to 37.
        int index = Random.Range(0, mushroomItems.Count);
        return mushroomItems[index];
    }

    /// <summary>
    /// Returns one of 20 flower names with no repeats, 5% each.
    /// </summary>
    public string ReturnFlowerName()
    {
        List<string> flowerItems = new List<string>();

        flowerItems.Add("Bergamot");
        flowerItems.Add("Bluebells");
        flowerItems.Add("Crocus");
        flowerItems.Add("Daffodil");
        flowerItems.Add("Daisy");
        flowerItems.Add("Hyacinth");
        flowerItems.Add("Hydrangea");
        flowerItems.Add("Iris");
        flowerItems.Add("Lilac");
        flowerItems.Add("Lily");
        flowerItems.Add("Marigold");
        flowerItems.Add("Peony");
        flowerItems.Add("Poppy");
        flowerItems.Add("Primrose");
        flowerItems.Add("Red Rose");
        flowerItems.Add("Snapdragon");
        flowerItems.Add("Snowdrop");
        flowerItems.Add("Helianthus");
        flowerItems.Add("Sweetpea");
        flowerItems.Add("Tulip");

        // Index from 0 to 19.
        int index = Random.Range(0, flowerItems.Count);
        return flowerItems[index];
    }

    /// <summary>
    /// Returns one of 23 herb names, one entry each.
    /// </summary>
    public string ReturnHerbName()
    {
        List<string> herbItems = new List<string>();

        herbItems.Add("Chives");
        herbItems.Add("Parsley");
        herbItems.Add("Dill");
        herbItems.Add("Basil");
        herbItems.Add("Mint");
        herbItems.Add("Cilantro");
        herbItems.Add("Oregano");
        herbItems.Add("Thyme");
        herbItems.Add("Rosemary");
        herbItems.Add("Saffron");
        herbItems.Add("Lemongrass");
        herbItems.Add("Sage");
        herbItems.Add("Tarragon");
        herbItems.Add("Chervil");
        herbItems.Add("Mustard");
        herbItems.Add("Lavender");
        herbItems.Add("Spearmint");
        herbItems.Add("Arugula");
        herbItems.Add("Bay Leaf");
        herbItems.Add("Pappylion");
        herbItems.Add("Dandylion");
        herbItems.Add("Fiddlehead");
        herbItems.Add("Capers");

        // Index from 0 to 22, so each herb has a chance of about 4.3%.
        int index = Random.Range(0, herbItems.Count);
        return herbItems[index];
    }

    /// <summary>
    /// Draws from a narrower set of ten names, every one of which also appears in the herb list
    /// above. Calling this method instead of ReturnHerbName raises each of these herbs from 1 in 23
    /// to 1 in 10.
    /// </summary>
    public string ReturnRareHerbName()
    {
        List<string> rareHerbItems = new List<string>();

        // Editing a name here does not change the matching entry in ReturnHerbName. The two lists
        // are separate, so a rename has to be made in both places.
        rareHerbItems.Add("Saffron");
        rareHerbItems.Add("Lemongrass");
        rareHerbItems.Add("Sage");
        rareHerbItems.Add("Tarragon");
        rareHerbItems.Add("Chervil");
        rareHerbItems.Add("Lavender");
        rareHerbItems.Add("Spearmint");
        rareHerbItems.Add("Bay Leaf");
        rareHerbItems.Add("Fiddlehead");
        rareHerbItems.Add("Capers");

        // Index from 0 to 9.
        int index = Random.Range(0, rareHerbItems.Count);
        return rareHerbItems[index];
    }

    // BATEYE DROPS
    public string Return_Common_Bateye_Drop()
    {
        // Common bateye tier: two names, 50% each.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Bone");
        commonBateyeDropList.Add("Bat Wing");

        // Random.Range(0, 2) yields 0 or 1, never 2, so the index stays inside the two-entry list.
        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }

    public string Return_Uncommon_Bateye_Drop()
    {
        // Uncommon bateye tier: two names at 50% each. The same pair reappears in the crab
        // uncommon tier.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Iron Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }

    public string Return_Rare_Bateye_Drop()
    {
        // Rare bateye tier: four names, 25% each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Ice Crystal");
        rareBateyeDropList.Add("Rare Rock Candy");
        rareBateyeDropList.Add("Candy Apple");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Bateye_Drop()
    {
        // Very rare bateye tier: three names, one third each.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Sapphire");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Mimic Cake");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }

    // CRAB DROPS
    public string Return_Common_Crab_Drop()
    {
        // Common crab tier: ten distinct names, 10% each. The local variable keeps the bateye
        // name, but the contents are crab drops.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Kelp");
        commonBateyeDropList.Add("Seaweed");
        commonBateyeDropList.Add("Sea Moss");
        commonBateyeDropList.Add("Bag of Sand");
        commonBateyeDropList.Add("Algae");
        commonBateyeDropList.Add("Old Boot");
        commonBateyeDropList.Add("Soda");
        commonBateyeDropList.Add("Nori");
        commonBateyeDropList.Add("Shell");
        commonBateyeDropList.Add("Rock Salt");

        // Index from 0 to 9.
        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Crab_Drop()
    {
        // Uncommon crab tier: five names at 20% each. Iron Ore and Cluster are shared with the
        // bateye uncommon tier.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Small Pearls");
        uncommonBateyeDropList.Add("Iron Ore");
        uncommonBateyeDropList.Add("Cluster");
        uncommonBateyeDropList.Add("Small Leech");
        uncommonBateyeDropList.Add("Small Bloodworm");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Crab_Drop()
    {
        // Rare crab tier: six names, one sixth each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Crab Apple");
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Water Crystal");
        rareBateyeDropList.Add("Leech");
        rareBateyeDropList.Add("Bloodworm");
        rareBateyeDropList.Add("Coral Cluster");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Crab_Drop()
    {
        // Very rare crab tier: four names, 25% each. The first two match the start of the bateye
        // very rare tier.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Sapphire");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Large Leech");
        veryRareBateyeDropList.Add("Large Bloodworm");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }

    // SLIME DROPS
    public string Return_Common_Slime_Drop()
    {
        // Common slime tier holds a single name, so Random.Range(0, 1) always returns 0 and this
        // method always returns that name.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Slime");

        // The random draw is kept even though the list has one entry. Adding a second name here
        // makes the pick random with no other change.
        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Slime_Drop()
    {
        // Uncommon slime tier: two names, 50% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Slime_Drop()
    {
        // Rare slime tier: two names, 50% each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Wind Crystal");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Slime_Drop()
    {
        // Very rare slime tier: two names, 50% each.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Retro Cluster");
        veryRareBateyeDropList.Add("Rare Cluster");
        
        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }

    public string Return_Food_Slime_Drop()
    {
        // Returns one of 25 distinct names (sweets, jellies, pizzas, a bulb, three tickets and a
        // gumball), 4% each.
        List<string> foodSlimeDropList = new List<string>();
        foodSlimeDropList.Add("Slime Pudding");
        foodSlimeDropList.Add("Slimecream");
        foodSlimeDropList.Add("Slimepop");
        foodSlimeDropList.Add("Grumpy Slimepop");
        foodSlimeDropList.Add("Happy Slimepop");
        foodSlimeDropList.Add("Angry Slimepop");
        foodSlimeDropList.Add("Evil Slimepop");
        foodSlimeDropList.Add("Slime Pizza");
        foodSlimeDropList.Add("Happy Slime Pizza");
        foodSlimeDropList.Add("Shocked Slime Pizza");
        foodSlimeDropList.Add("Sad Slime Pizza");
        foodSlimeDropList.Add("Disturbed Slime Pizza");
        foodSlimeDropList.Add("Mortified Slime Pizza");
        foodSlimeDropList.Add("Slime Cake");
        foodSlimeDropList.Add("Slime Jelly");
        foodSlimeDropList.Add("Happy Slime Jelly");
        foodSlimeDropList.Add("Shocked Slime Jelly");
        foodSlimeDropList.Add("Sad Slime Jelly");
        foodSlimeDropList.Add("Disturbed Slime Jelly");
        foodSlimeDropList.Add("Mortified Slime Jelly");
        foodSlimeDropList.Add("Slime Bulb");
        foodSlimeDropList.Add("Green Arcade Ticket");
        foodSlimeDropList.Add("Purple Arcade Ticket");
        foodSlimeDropList.Add("Gold Arcade Ticket");
        foodSlimeDropList.Add("Green Gumball");

        // Index from 0 to 24.
        int index = Random.Range(0, foodSlimeDropList.Count);
        return foodSlimeDropList[index];
    }

    public string Return_Food_Slime_Drop2()
    {
        // Mixes the plain slime drop into the food list by repetition. Slime is added 18 times and
        // 20 other names once each, so Count is 38.
        List<string> foodSlimeDropList = new List<string>();
        // Eighteen identical entries give Slime a chance of 18/38, about 47%. Changing how many
        // times it is added is the only way to change that weight.
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        foodSlimeDropList.Add("Slime");
        // These twenty names are the first twenty entries of Return_Food_Slime_Drop, in the same
        // order. The bulb, tickets and gumball from that list are left out, so this method can
        // never return them. Each of the twenty has a 1 in 38 chance, about 2.6%.
        foodSlimeDropList.Add("Slime Pudding");
        foodSlimeDropList.Add("Slimecream");
        foodSlimeDropList.Add("Slimepop");
        foodSlimeDropList.Add("Grumpy Slimepop");
        foodSlimeDropList.Add("Happy Slimepop");
        foodSlimeDropList.Add("Angry Slimepop");
        foodSlimeDropList.Add("Evil Slimepop");
        foodSlimeDropList.Add("Slime Pizza");
        foodSlimeDropList.Add("Happy Slime Pizza");
        foodSlimeDropList.Add("Shocked Slime Pizza");
        foodSlimeDropList.Add("Sad Slime Pizza");
        foodSlimeDropList.Add("Disturbed Slime Pizza");
        foodSlimeDropList.Add("Mortified Slime Pizza");
        foodSlimeDropList.Add("Slime Cake");
        foodSlimeDropList.Add("Slime Jelly");
        foodSlimeDropList.Add("Happy Slime Jelly");
        foodSlimeDropList.Add("Shocked Slime Jelly");
        foodSlimeDropList.Add("Sad Slime Jelly");
        foodSlimeDropList.Add("Disturbed Slime Jelly");
        foodSlimeDropList.Add("Mortified Slime Jelly");

        // Index from 0 to 37. Indices 0 to 17 all land on Slime.
        int index = Random.Range(0, foodSlimeDropList.Count);
        return foodSlimeDropList[index];
    }

    // WALKING STUMP DROPS
    public string Return_Common_WalkingStump_Drop()
    {
        // Common walking stump tier: one entry, so the result is always Hardwood Log.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Hardwood Log");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_WalkingStump_Drop()
    {
        // Uncommon walking stump tier: Hardwood Log is listed three times out of five, so it comes
        // back 60% of the time. Cluster and Hardwood Lumber get 20% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Cluster");
        uncommonBateyeDropList.Add("Hardwood Lumber");
        uncommonBateyeDropList.Add("Hardwood Log");
        uncommonBateyeDropList.Add("Hardwood Log");
        uncommonBateyeDropList.Add("Hardwood Log");

        // Index from 0 to 4. Indices 2, 3 and 4 all give Hardwood Log.
        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_WalkingStump_Drop()
    {
        // Rare walking stump tier: seven entries. Hardwood Lumber has three of them (3/7, about
        // 43%), and each of the other four names has 1/7.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");
        rareBateyeDropList.Add("Hardwood Lumber");
        rareBateyeDropList.Add("Hardwood Lumber");
        rareBateyeDropList.Add("Hardwood Lumber");
        rareBateyeDropList.Add("Wind Crystal");
        rareBateyeDropList.Add("Rare Cluster");

        // Index from 0 to 6.
        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_WalkingStump_Drop()
    {
        // Very rare walking stump tier: three names, one third each. Buche de Noel also appears in
        // the very rare stump list above.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Buche de Noel");
        
        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }

    // WORM DROPS
    public string Return_Common_Worm_Drop()
    {
        // Common worm tier: three names, one third each.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");
        commonBateyeDropList.Add("Rock Salt");
        commonBateyeDropList.Add("Poor Compost");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Worm_Drop()
    {
        // Uncommon worm tier: seven entries. Mechanical Part is listed twice, so it has 2/7, about
        // 29%, and each of the other five names has 1/7.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");
        uncommonBateyeDropList.Add("Green Compost");
        uncommonBateyeDropList.Add("Brown Compost");
        uncommonBateyeDropList.Add("Compost");
        uncommonBateyeDropList.Add("Mechanical Part");
        uncommonBateyeDropList.Add("Mechanical Part");

        // Index from 0 to 6. Indices 5 and 6 both give Mechanical Part.
        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Worm_Drop()
    {
        // Rare worm tier: six entries. Mechanical Part again has two of them, giving it one third,
        // and the other four names have one sixth each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");
        rareBateyeDropList.Add("Gummy Worms");
        rareBateyeDropList.Add("Vermicompost");
        rareBateyeDropList.Add("Mechanical Part");
        rareBateyeDropList.Add("Mechanical Part");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Worm_Drop()
    {
        // Very rare worm tier: six distinct names, one sixth each. Three of them are better grades
        // of the composts in the uncommon tier.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Worms n Dirt");
        veryRareBateyeDropList.Add("Quality Green Compost");
        veryRareBateyeDropList.Add("Quality Brown Compost");
        veryRareBateyeDropList.Add("Quality Compost");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }
    
    public string Return_UltraRare_Worm_Drop()
    {
        // Ultra rare worm tier, a fifth tier that only worms have in this file. Its one entry
        // means Quality Vermicompost is always returned.
        List<string> ultraRareBateyeDropList = new List<string>();
        ultraRareBateyeDropList.Add("Quality Vermicompost");

        int index = Random.Range(0, ultraRareBateyeDropList.Count);
        return ultraRareBateyeDropList[index];
    }

    // SQUEAKER DROPS
    public string Return_Common_Squeaker_Drop()
    {
        // Common squeaker tier: one entry, always Stone.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Squeaker_Drop()
    {
        // Uncommon squeaker tier: two names, 50% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Squeaker_Drop()
    {
        // Rare squeaker tier: two names, 50% each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Squeaker_Drop()
    {
        // Very rare squeaker tier: three names, one third each. The sproutling, spider, bunny and
        // rat very rare tiers use the same three names.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Worms n Dirt");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }

    // SPROUTLING DROPS
    public string Return_Common_Sproutling_Drop()
    {
        // Common sproutling tier: one entry, always Stone.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Sproutling_Drop()
    {
        // Uncommon sproutling tier: same two names as the squeaker tier, 50% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Sproutling_Drop()
    {
        // Rare sproutling tier: two names, 50% each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Sproutling_Drop()
    {
        // Very rare sproutling tier: three names, one third each.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Worms n Dirt");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }
    
    // SPIDER DROPS
    public string Return_Common_Spider_Drop()
    {
        // Common spider tier: one entry, always Stone.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Spider_Drop()
    {
        // Uncommon spider tier: two names, 50% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Spider_Drop()
    {
        // Rare spider tier: four names, 25% each. Wind Crystal and Fire Crystal make this tier
        // wider than the rare tiers of the squeaker, sproutling, bunny and rat, which list only
        // the first two names.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");
        rareBateyeDropList.Add("Wind Crystal");
        rareBateyeDropList.Add("Fire Crystal");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Spider_Drop()
    {
        // Very rare spider tier: three names, one third each.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Worms n Dirt");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }
    
    // BUNNY DROPS
    public string Return_Common_Bunny_Drop()
    {
        // Common bunny tier: one entry, always Stone.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Bunny_Drop()
    {
        // Uncommon bunny tier: two names, 50% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Bunny_Drop()
    {
        // Rare bunny tier: two names, 50% each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Bunny_Drop()
    {
        // Very rare bunny tier: three names, one third each.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Worms n Dirt");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }

    // SQUID DROPS
    public string Return_Common_Squid_Drop()
    {
        // Common squid tier: one entry, always Stone.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Squid_Drop()
    {
        // Uncommon squid tier adds Squid to the usual pair, so each of the three names has one
        // third.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");
        uncommonBateyeDropList.Add("Squid");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Squid_Drop()
    {
        // Rare squid tier: two names, 50% each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Squid_Drop()
    {
        // Very rare squid tier: six names, one sixth each. The four squid-named entries together
        // make up two thirds of the draws.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Firefly Squid");
        veryRareBateyeDropList.Add("Squid Ink Ramen");
        veryRareBateyeDropList.Add("Stubby Squid");
        veryRareBateyeDropList.Add("Vampire Squid");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }
    
    // RAT DROPS
    public string Return_Common_Rat_Drop()
    {
        // Common rat tier: one entry, always Stone.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Rat_Drop()
    {
        // Uncommon rat tier: two names, 50% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Rat_Drop()
    {
        // Rare rat tier: two names, 50% each.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");

        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }

    public string Return_VeryRare_Rat_Drop()
    {
        // Very rare rat tier: three names, one third each.
        List<string> veryRareBateyeDropList = new List<string>();
        veryRareBateyeDropList.Add("Raw Amber");
        veryRareBateyeDropList.Add("Rare Cluster");
        veryRareBateyeDropList.Add("Worms n Dirt");

        int index = Random.Range(0, veryRareBateyeDropList.Count);
        return veryRareBateyeDropList[index];
    }
    
    // OGRE DROPS
    public string Return_Common_Ogre_Drop()
    {
        // Common ogre tier: one entry, always Stone.
        List<string> commonBateyeDropList = new List<string>();
        commonBateyeDropList.Add("Stone");

        int index = Random.Range(0, commonBateyeDropList.Count);
        return commonBateyeDropList[index];
    }
    
    public string Return_Uncommon_Ogre_Drop()
    {
        // Uncommon ogre tier: two names, 50% each.
        List<string> uncommonBateyeDropList = new List<string>();
        uncommonBateyeDropList.Add("Copper Ore");
        uncommonBateyeDropList.Add("Cluster");

        int index = Random.Range(0, uncommonBateyeDropList.Count);
        return uncommonBateyeDropList[index];
    }
    
    public string Return_Rare_Ogre_Drop()
    {
        // Rare ogre tier: Magma Stone is added to the usual two names, so each of the three has
        // one third.
        List<string> rareBateyeDropList = new List<string>();
        rareBateyeDropList.Add("Uncommon Cluster");
        rareBateyeDropList.Add("Earth Crystal");
        rareBateyeDropList.Add("Magma Stone");

        // Index from 0 to 2. If every Add above were removed, Random.Range(0, 0) would return 0
        // and indexing the empty list would throw ArgumentOutOfRangeException. The same holds for
        // every method in this file.
        int index = Random.Range(0, rareBateyeDropList.Count);
        return rareBateyeDropList[index];
    }
}
