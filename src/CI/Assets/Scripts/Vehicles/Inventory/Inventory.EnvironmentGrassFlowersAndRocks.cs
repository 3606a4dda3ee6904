/*
 * Picks one name at random from a fixed set of grass, weed, flower and rock name strings, with one
 * public method per set on the partial Inventory MonoBehaviour. Each method builds a fresh local
 * List<string> of literals, draws an index with UnityEngine.Random.Range(0, Count) and returns the
 * entry at that index. The methods share no fields; the only common state is Unity's global random
 * generator, so they can be called in any order and each call is independent. Entries within one
 * list are equally likely, and a list with a single entry makes its method return that entry every
 * time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Returns one of eight grass weed names, each with probability 1 in 8.
    /// </summary>
    public string Return_Environment_GrassWeedsA()
    {
        // The list is local and rebuilt on every call, so nothing a caller does with the returned
        // string can change the pool for later calls.
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Grass Weed A 1");
        randomization_list.Add("Grass Weed A 2");
        randomization_list.Add("Grass Weed A 3");
        randomization_list.Add("Grass Weed A 4");
        randomization_list.Add("Grass Weed A 5");
        randomization_list.Add("Grass Weed A 6");
        randomization_list.Add("Grass Weed A 7");
        randomization_list.Add("Grass Weed A 8");
        // The int overload of Range excludes its upper bound, so Range(0, 8) yields 0 through 7
        // and every result is a valid index; for example, a draw of 3 returns "Grass Weed A 4".
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        // This index must stay inside the list: with zero Add calls, Range(0, 0) returns 0 and
        // indexing the empty list throws ArgumentOutOfRangeException. Every method in this file
        // therefore needs at least one entry before the draw.
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four large weed names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_LargeGrassWeedsA()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Big Grass Weed A 1");
        randomization_list.Add("Big Grass Weed A 2");
        randomization_list.Add("Big Grass Weed A 3");
        randomization_list.Add("Big Grass Weed A 4");
        // The upper bound is read from Count, so adding or removing an Add line above changes the
        // range with no other edit; with four entries, a draw of 0 gives "Big Grass Weed A 1".
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Picks among "Flower 1" to "Flower 9". The numbering continues in FlowersB, so the two
    /// methods together cover 42 distinct names with no overlap.
    /// </summary>
    public string Return_Environment_FlowersA()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Flower 1");
        randomization_list.Add("Flower 2");
        randomization_list.Add("Flower 3");
        randomization_list.Add("Flower 4");
        randomization_list.Add("Flower 5");
        randomization_list.Add("Flower 6");
        randomization_list.Add("Flower 7");
        randomization_list.Add("Flower 8");
        randomization_list.Add("Flower 9");
        // Nine entries give Range(0, 9), which yields indices 0 to 8; index 8 returns "Flower 9"
        // and index 0 returns "Flower 1".
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Picks among the 33 names "Flower 10" through "Flower 42", each with probability 1 in 33.
    /// </summary>
    public string Return_Environment_FlowersB()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Flower 10");
        randomization_list.Add("Flower 11");
        randomization_list.Add("Flower 12");
        randomization_list.Add("Flower 13");
        randomization_list.Add("Flower 14");
        randomization_list.Add("Flower 15");
        randomization_list.Add("Flower 16");
        randomization_list.Add("Flower 17");
        randomization_list.Add("Flower 18");
        randomization_list.Add("Flower 19");
        randomization_list.Add("Flower 20");
        randomization_list.Add("Flower 21");
        randomization_list.Add("Flower 22");
        randomization_list.Add("Flower 23");
        randomization_list.Add("Flower 24");
        randomization_list.Add("Flower 25");
        randomization_list.Add("Flower 26");
        randomization_list.Add("Flower 27");
        randomization_list.Add("Flower 28");
        randomization_list.Add("Flower 29");
        randomization_list.Add("Flower 30");
        randomization_list.Add("Flower 31");
        randomization_list.Add("Flower 32");
        randomization_list.Add("Flower 33");
        randomization_list.Add("Flower 34");
        randomization_list.Add("Flower 35");
        randomization_list.Add("Flower 36");
        randomization_list.Add("Flower 37");
        randomization_list.Add("Flower 38");
        randomization_list.Add("Flower 39");
        randomization_list.Add("Flower 40");
        randomization_list.Add("Flower 41");
        randomization_list.Add("Flower 42");
        // Indices start at zero but the names start at 10, so index k returns the name numbered k
        // + 10; for example, index 0 gives "Flower 10" and index 32 gives "Flower 42".
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small forest rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallForestRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Forest Rock 1");
        randomization_list.Add("Very Small Forest Rock 2");
        randomization_list.Add("Very Small Forest Rock 3");
        // Range(0, 3) yields 0, 1 or 2, which map to names 1, 2 and 3.
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small forest rock names; index k maps to the name ending in k + 1, so
    /// index 4 gives "Small Forest Rock 5".
    /// </summary>
    public string Return_Environment_SmallForestRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Forest Rock 1");
        randomization_list.Add("Small Forest Rock 2");
        randomization_list.Add("Small Forest Rock 3");
        randomization_list.Add("Small Forest Rock 4");
        randomization_list.Add("Small Forest Rock 5");
        randomization_list.Add("Small Forest Rock 6");
        randomization_list.Add("Small Forest Rock 7");
        randomization_list.Add("Small Forest Rock 8");
        randomization_list.Add("Small Forest Rock 9");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall forest rock names, each drawn with probability 1 in 3.
    /// </summary>
    public string Return_Environment_SmallTallForestRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Forest Rock 1");
        randomization_list.Add("Small Tall Forest Rock 2");
        randomization_list.Add("Small Tall Forest Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium forest rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumForestRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Forest Rock 1");
        randomization_list.Add("Medium Forest Rock 2");
        randomization_list.Add("Medium Forest Rock 3");
        randomization_list.Add("Medium Forest Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Holds a single entry, so Range(0, 1) can only return 0 and the method always returns "Large
    /// Forest Rock 1". Adding a second Add line is enough to make the result vary.
    /// </summary>
    public string Return_Environment_LargeForestRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Forest Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// The gray rock methods follow the same size sets as the forest ones; this one returns one of
    /// three very small gray names, each 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Gray Rock 1");
        randomization_list.Add("Very Small Gray Rock 2");
        randomization_list.Add("Very Small Gray Rock 3");
        // With three entries the draw is 0, 1 or 2; a draw of 2 returns "Very Small Gray Rock 3".
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small gray rock names, each with probability 1 in 9.
    /// </summary>
    public string Return_Environment_SmallGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Gray Rock 1");
        randomization_list.Add("Small Gray Rock 2");
        randomization_list.Add("Small Gray Rock 3");
        randomization_list.Add("Small Gray Rock 4");
        randomization_list.Add("Small Gray Rock 5");
        randomization_list.Add("Small Gray Rock 6");
        randomization_list.Add("Small Gray Rock 7");
        randomization_list.Add("Small Gray Rock 8");
        randomization_list.Add("Small Gray Rock 9");
        // Range(0, 9) can produce 8 at most, so "Small Gray Rock 9" is reachable and there is no
        // out-of-range index.
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall gray rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_SmallTallGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Gray Rock 1");
        randomization_list.Add("Small Tall Gray Rock 2");
        randomization_list.Add("Small Tall Gray Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium gray rock names; Range(0, 4) yields 0 to 3.
    /// </summary>
    public string Return_Environment_MediumGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Gray Rock 1");
        randomization_list.Add("Medium Gray Rock 2");
        randomization_list.Add("Medium Gray Rock 3");
        randomization_list.Add("Medium Gray Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry: the index is always 0, so the result is always "Large Gray Rock 1".
    /// </summary>
    public string Return_Environment_LargeGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Gray Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small light gray rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallLightGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Light Gray Rock 1");
        randomization_list.Add("Very Small Light Gray Rock 2");
        randomization_list.Add("Very Small Light Gray Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small light gray rock names, each with probability 1 in 9.
    /// </summary>
    public string Return_Environment_SmallLightGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Light Gray Rock 1");
        randomization_list.Add("Small Light Gray Rock 2");
        randomization_list.Add("Small Light Gray Rock 3");
        randomization_list.Add("Small Light Gray Rock 4");
        randomization_list.Add("Small Light Gray Rock 5");
        randomization_list.Add("Small Light Gray Rock 6");
        randomization_list.Add("Small Light Gray Rock 7");
        randomization_list.Add("Small Light Gray Rock 8");
        randomization_list.Add("Small Light Gray Rock 9");
        // For example, a draw of 6 returns "Small Light Gray Rock 7".
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall light gray rock names with equal chance.
    /// </summary>
    public string Return_Environment_SmallTallLightGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Light Gray Rock 1");
        randomization_list.Add("Small Tall Light Gray Rock 2");
        randomization_list.Add("Small Tall Light Gray Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium light gray rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumLightGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Light Gray Rock 1");
        randomization_list.Add("Medium Light Gray Rock 2");
        randomization_list.Add("Medium Light Gray Rock 3");
        randomization_list.Add("Medium Light Gray Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Large Light Gray Rock 1".
    /// </summary>
    public string Return_Environment_LargeLightGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Light Gray Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small sienna rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallSiennaRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Sienna Rock 1");
        randomization_list.Add("Very Small Sienna Rock 2");
        randomization_list.Add("Very Small Sienna Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small sienna rock names; over many calls each name appears about one
    /// ninth of the time.
    /// </summary>
    public string Return_Environment_SmallSiennaRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Sienna Rock 1");
        randomization_list.Add("Small Sienna Rock 2");
        randomization_list.Add("Small Sienna Rock 3");
        randomization_list.Add("Small Sienna Rock 4");
        randomization_list.Add("Small Sienna Rock 5");
        randomization_list.Add("Small Sienna Rock 6");
        randomization_list.Add("Small Sienna Rock 7");
        randomization_list.Add("Small Sienna Rock 8");
        randomization_list.Add("Small Sienna Rock 9");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall sienna rock names with equal chance.
    /// </summary>
    public string Return_Environment_SmallTallSiennaRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Sienna Rock 1");
        randomization_list.Add("Small Tall Sienna Rock 2");
        randomization_list.Add("Small Tall Sienna Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium sienna rock names; a draw of 1 gives "Medium Sienna Rock 2".
    /// </summary>
    public string Return_Environment_MediumSiennaRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Sienna Rock 1");
        randomization_list.Add("Medium Sienna Rock 2");
        randomization_list.Add("Medium Sienna Rock 3");
        randomization_list.Add("Medium Sienna Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry: Range(0, 1) returns 0, so the result is always "Large Sienna Rock 1".
    /// </summary>
    public string Return_Environment_LargeSiennaRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Sienna Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small tan rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallTanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Tan Rock 1");
        randomization_list.Add("Very Small Tan Rock 2");
        randomization_list.Add("Very Small Tan Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small tan rock names, each with probability 1 in 9.
    /// </summary>
    public string Return_Environment_SmallTanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tan Rock 1");
        randomization_list.Add("Small Tan Rock 2");
        randomization_list.Add("Small Tan Rock 3");
        randomization_list.Add("Small Tan Rock 4");
        randomization_list.Add("Small Tan Rock 5");
        randomization_list.Add("Small Tan Rock 6");
        randomization_list.Add("Small Tan Rock 7");
        randomization_list.Add("Small Tan Rock 8");
        randomization_list.Add("Small Tan Rock 9");
        // The index comes from the same shared Unity generator as every other method here, so
        // calls to other pickers between two calls change which tan rock comes next.
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall tan rock names with equal chance.
    /// </summary>
    public string Return_Environment_SmallTallTanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Tan Rock 1");
        randomization_list.Add("Small Tall Tan Rock 2");
        randomization_list.Add("Small Tall Tan Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium tan rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumTanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Tan Rock 1");
        randomization_list.Add("Medium Tan Rock 2");
        randomization_list.Add("Medium Tan Rock 3");
        randomization_list.Add("Medium Tan Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Large Tan Rock 1".
    /// </summary>
    public string Return_Environment_LargeTanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Tan Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small white rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallWhiteRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small White Rock 1");
        randomization_list.Add("Very Small White Rock 2");
        randomization_list.Add("Very Small White Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small white rock names; indices 0 to 8 map to names 1 to 9.
    /// </summary>
    public string Return_Environment_SmallWhiteRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small White Rock 1");
        randomization_list.Add("Small White Rock 2");
        randomization_list.Add("Small White Rock 3");
        randomization_list.Add("Small White Rock 4");
        randomization_list.Add("Small White Rock 5");
        randomization_list.Add("Small White Rock 6");
        randomization_list.Add("Small White Rock 7");
        randomization_list.Add("Small White Rock 8");
        randomization_list.Add("Small White Rock 9");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall white rock names with equal chance.
    /// </summary>
    public string Return_Environment_SmallTallWhiteRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall White Rock 1");
        randomization_list.Add("Small Tall White Rock 2");
        randomization_list.Add("Small Tall White Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium white rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumWhiteRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium White Rock 1");
        randomization_list.Add("Medium White Rock 2");
        randomization_list.Add("Medium White Rock 3");
        randomization_list.Add("Medium White Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Large White Rock 1".
    /// </summary>
    public string Return_Environment_LargeWhiteRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large White Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Unlike the very small pickers above, which hold three entries, this list holds one, so every
    /// call returns "Very Small Ocean Rock 1".
    /// </summary>
    public string Return_Environment_VerySmallOceanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Ocean Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Holds four small ocean rock names rather than the nine of the other small sets, so each has
    /// probability 1 in 4.
    /// </summary>
    public string Return_Environment_SmallOceanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Ocean Rock 1");
        randomization_list.Add("Small Ocean Rock 2");
        randomization_list.Add("Small Ocean Rock 3");
        randomization_list.Add("Small Ocean Rock 4");
        // Range(0, 4) yields 0 to 3; a draw of 3 returns "Small Ocean Rock 4".
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall ocean rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_SmallTallOceanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Ocean Rock 1");
        randomization_list.Add("Small Tall Ocean Rock 2");
        randomization_list.Add("Small Tall Ocean Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium ocean rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumOceanRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Ocean Rock 1");
        randomization_list.Add("Medium Ocean Rock 2");
        randomization_list.Add("Medium Ocean Rock 3");
        randomization_list.Add("Medium Ocean Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Very Small Dark Gray Rock 1".
    /// </summary>
    public string Return_Environment_VerySmallDarkGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Dark Gray Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Holds three small dark gray rock names, so each has probability 1 in 3 rather than the 1 in
    /// 9 of the nine-entry small sets.
    /// </summary>
    public string Return_Environment_SmallDarkGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Dark Gray Rock 1");
        randomization_list.Add("Small Dark Gray Rock 2");
        randomization_list.Add("Small Dark Gray Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Small Tall Dark Gray Rock 1".
    /// </summary>
    public string Return_Environment_SmallTallDarkGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Dark Gray Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Medium Dark Gray Rock 1"; a second Add would make
    /// Range(0, 2) choose between two names.
    /// </summary>
    public string Return_Environment_MediumDarkGrayRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Dark Gray Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Very Small Ice Rock 1".
    /// </summary>
    public string Return_Environment_VerySmallIceRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Ice Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small ice rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_SmallIceRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Ice Rock 1");
        randomization_list.Add("Small Ice Rock 2");
        randomization_list.Add("Small Ice Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Small Tall Ice Rock 1".
    /// </summary>
    public string Return_Environment_SmallTallIceRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Ice Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Medium Ice Rock 1".
    /// </summary>
    public string Return_Environment_MediumIceRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Ice Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small red mountain rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Red Mountain Rock 1");
        randomization_list.Add("Very Small Red Mountain Rock 2");
        randomization_list.Add("Very Small Red Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small red mountain rock names, each with probability 1 in 9.
    /// </summary>
    public string Return_Environment_SmallRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Red Mountain Rock 1");
        randomization_list.Add("Small Red Mountain Rock 2");
        randomization_list.Add("Small Red Mountain Rock 3");
        randomization_list.Add("Small Red Mountain Rock 4");
        randomization_list.Add("Small Red Mountain Rock 5");
        randomization_list.Add("Small Red Mountain Rock 6");
        randomization_list.Add("Small Red Mountain Rock 7");
        randomization_list.Add("Small Red Mountain Rock 8");
        randomization_list.Add("Small Red Mountain Rock 9");
        // For example, a draw of 0 returns "Small Red Mountain Rock 1" and a draw of 8 returns the
        // ninth name.
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall red mountain rock names with equal chance.
    /// </summary>
    public string Return_Environment_SmallTallRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Red Mountain Rock 1");
        randomization_list.Add("Small Tall Red Mountain Rock 2");
        randomization_list.Add("Small Tall Red Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium red mountain rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Red Mountain Rock 1");
        randomization_list.Add("Medium Red Mountain Rock 2");
        randomization_list.Add("Medium Red Mountain Rock 3");
        randomization_list.Add("Medium Red Mountain Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Large Red Mountain Rock 1".
    /// </summary>
    public string Return_Environment_LargeRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Red Mountain Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Mixes sizes in one list: one small and two medium names, each picked 1 time in 3, so a
    /// medium name comes back 2 times in 3.
    /// </summary>
    public string Return_Environment_SpecialRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Special Red Mountain Rock 1");
        randomization_list.Add("Medium Special Red Mountain Rock 1");
        randomization_list.Add("Medium Special Red Mountain Rock 2");
        // Index 0 is the small name and indices 1 and 2 are the medium ones, so the order of the
        // Add lines decides which index gives which size.
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Same layout as the special red picker: one small and two medium lava names, so a small name
    /// is returned with probability 1 in 3 and a medium one with 2 in 3.
    /// </summary>
    public string Return_Environment_SpecialRedLavaMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Special Red Lava Mountain Rock 1");
        randomization_list.Add("Medium Special Red Lava Mountain Rock 1");
        randomization_list.Add("Medium Special Red Lava Mountain Rock 2");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small dark red mountain rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallDarkRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Dark Red Mountain Rock 1");
        randomization_list.Add("Very Small Dark Red Mountain Rock 2");
        randomization_list.Add("Very Small Dark Red Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small dark red mountain rock names, each with probability 1 in 9.
    /// </summary>
    public string Return_Environment_SmallDarkRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Dark Red Mountain Rock 1");
        randomization_list.Add("Small Dark Red Mountain Rock 2");
        randomization_list.Add("Small Dark Red Mountain Rock 3");
        randomization_list.Add("Small Dark Red Mountain Rock 4");
        randomization_list.Add("Small Dark Red Mountain Rock 5");
        randomization_list.Add("Small Dark Red Mountain Rock 6");
        randomization_list.Add("Small Dark Red Mountain Rock 7");
        randomization_list.Add("Small Dark Red Mountain Rock 8");
        randomization_list.Add("Small Dark Red Mountain Rock 9");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall dark red mountain rock names with equal chance.
    /// </summary>
    public string Return_Environment_SmallTallDarkRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Dark Red Mountain Rock 1");
        randomization_list.Add("Small Tall Dark Red Mountain Rock 2");
        randomization_list.Add("Small Tall Dark Red Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium dark red mountain rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumDarkRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Dark Red Mountain Rock 1");
        randomization_list.Add("Medium Dark Red Mountain Rock 2");
        randomization_list.Add("Medium Dark Red Mountain Rock 3");
        randomization_list.Add("Medium Dark Red Mountain Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Large Dark Red Mountain Rock 1".
    /// </summary>
    public string Return_Environment_LargeDarkRedMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Dark Red Mountain Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small black mountain rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallBlackMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Black Mountain Rock 1");
        randomization_list.Add("Very Small Black Mountain Rock 2");
        randomization_list.Add("Very Small Black Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small black mountain rock names; a draw of 5 returns "Small Black
    /// Mountain Rock 6".
    /// </summary>
    public string Return_Environment_SmallBlackMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Black Mountain Rock 1");
        randomization_list.Add("Small Black Mountain Rock 2");
        randomization_list.Add("Small Black Mountain Rock 3");
        randomization_list.Add("Small Black Mountain Rock 4");
        randomization_list.Add("Small Black Mountain Rock 5");
        randomization_list.Add("Small Black Mountain Rock 6");
        randomization_list.Add("Small Black Mountain Rock 7");
        randomization_list.Add("Small Black Mountain Rock 8");
        randomization_list.Add("Small Black Mountain Rock 9");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall black mountain rock names with equal chance.
    /// </summary>
    public string Return_Environment_SmallTallBlackMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Black Mountain Rock 1");
        randomization_list.Add("Small Tall Black Mountain Rock 2");
        randomization_list.Add("Small Tall Black Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of four medium black mountain rock names, each with probability 1 in 4.
    /// </summary>
    public string Return_Environment_MediumBlackMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Medium Black Mountain Rock 1");
        randomization_list.Add("Medium Black Mountain Rock 2");
        randomization_list.Add("Medium Black Mountain Rock 3");
        randomization_list.Add("Medium Black Mountain Rock 4");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Single entry, so every call returns "Large Black Mountain Rock 1".
    /// </summary>
    public string Return_Environment_LargeBlackMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Large Black Mountain Rock 1");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Mixes one small and two medium special black names, each with probability 1 in 3, so a
    /// medium name is returned 2 times in 3.
    /// </summary>
    public string Return_Environment_SpecialBlackMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Special Black Mountain Rock 1");
        randomization_list.Add("Medium Special Black Mountain Rock 1");
        randomization_list.Add("Medium Special Black Mountain Rock 2");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// One small and two medium black lava names; index 0 is the only draw that yields the small
    /// one.
    /// </summary>
    public string Return_Environment_SpecialBlackLavaMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Special Black Lava Mountain Rock 1");
        randomization_list.Add("Medium Special Black Lava Mountain Rock 1");
        randomization_list.Add("Medium Special Black Lava Mountain Rock 2");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three very small molten mountain rock names, each with probability 1 in 3.
    /// </summary>
    public string Return_Environment_VerySmallMoltenMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Very Small Molten Mountain Rock 1");
        randomization_list.Add("Very Small Molten Mountain Rock 2");
        randomization_list.Add("Very Small Molten Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of nine small molten mountain rock names, each with probability 1 in 9.
    /// </summary>
    public string Return_Environment_SmallMoltenMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Molten Mountain Rock 1");
        randomization_list.Add("Small Molten Mountain Rock 2");
        randomization_list.Add("Small Molten Mountain Rock 3");
        randomization_list.Add("Small Molten Mountain Rock 4");
        randomization_list.Add("Small Molten Mountain Rock 5");
        randomization_list.Add("Small Molten Mountain Rock 6");
        randomization_list.Add("Small Molten Mountain Rock 7");
        randomization_list.Add("Small Molten Mountain Rock 8");
        randomization_list.Add("Small Molten Mountain Rock 9");
        // Range(0, 9) yields 0 to 8, so all nine names are reachable and none can be picked out of
        // range.
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }

    /// <summary>
    /// Returns one of three small tall molten mountain rock names with equal chance; a draw of 1
    /// gives "Small Tall Molten Mountain Rock 2".
    /// </summary>
    public string Return_Environment_SmallTallMoltenMountainRock()
    {
        List<string> randomization_list = new List<string>();
        randomization_list.Add("Small Tall Molten Mountain Rock 1");
        randomization_list.Add("Small Tall Molten Mountain Rock 2");
        randomization_list.Add("Small Tall Molten Mountain Rock 3");
        int Random_Num = UnityEngine.Random.Range(0, randomization_list.Count);
        return randomization_list[Random_Num];
    }
}
