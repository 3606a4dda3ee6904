/*
 * Returns a random string from a fixed, hard-coded list, with one list per category of environment
 * name. Each method works the same way and stands alone. It builds a fresh List<string>, draws an
 * index with Unity's integer Random.Range (lower bound inclusive, upper exclusive), and returns
 * the entry at that index. No fields are read or written, so the methods can be called in any
 * order. The only shared state is Unity's global random generator, which every call advances. A
 * name listed more than once is proportionally more likely, and a one-entry list always returns
 * that entry.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Inventory : MonoBehaviour
{
    #region Environment Functions

    /// <summary>
    /// Returns one of four names, each with a 1-in-4 chance. Nothing is cached: the list is rebuilt
    /// on every call, so any edit to the entries applies from the next call.
    /// </summary>
    public string Return_Environment_MediumMoltenMountainRock()
    {
        // Every list here must keep at least one entry. With none, Random.Range(0, 0) yields 0,
        // and indexing an empty list throws ArgumentOutOfRangeException.
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Molten Mountain Rock 1");
        possibleMounts.Add("Medium Molten Mountain Rock 2");
        possibleMounts.Add("Medium Molten Mountain Rock 3");
        possibleMounts.Add("Medium Molten Mountain Rock 4");

        // The int overload of Random.Range excludes its upper bound, so with Count 4 the draw is
        // 0, 1, 2 or 3, exactly the valid indices. Passing Count - 1 instead would make the last
        // entry unreachable.
        int mountRand = Random.Range(0, possibleMounts.Count);

        // Index order follows Add order, so a draw of 2 returns "Medium Molten Mountain Rock 3".
        return possibleMounts[mountRand];
    }

    /// <summary>
    /// With a single entry the draw is Random.Range(0, 1), which can only be 0. The method
    /// therefore always returns the same name, but it still advances Unity's shared random state.
    /// </summary>
    public string Return_Environment_LargeMoltenMountainRock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Large Molten Mountain Rock 1");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three entries, each returned 1 time in 3; a draw of 0 gives the name ending in "1".
    /// </summary>
    public string Return_Environment_VerySmallSlimeRock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Very Small Slime Rock 1");
        possibleMounts.Add("Very Small Slime Rock 2");
        possibleMounts.Add("Very Small Slime Rock 3");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Nine entries, so each name has about an 11% chance (1/9); draw k maps to "Small Slime Rock
    /// k+1".
    /// </summary>
    public string Return_Environment_SmallSlimeRock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Slime Rock 1");
        possibleMounts.Add("Small Slime Rock 2");
        possibleMounts.Add("Small Slime Rock 3");
        possibleMounts.Add("Small Slime Rock 4");
        possibleMounts.Add("Small Slime Rock 5");
        possibleMounts.Add("Small Slime Rock 6");
        possibleMounts.Add("Small Slime Rock 7");
        possibleMounts.Add("Small Slime Rock 8");
        possibleMounts.Add("Small Slime Rock 9");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Equal thirds among three names, chosen by the same draw-then-index steps.
    /// </summary>
    public string Return_Environment_SmallTallSlimeRock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Tall Slime Rock 1");
        possibleMounts.Add("Small Tall Slime Rock 2");
        possibleMounts.Add("Small Tall Slime Rock 3");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Four names at 25% each. Adding a fifth entry would change every share to 20% with no other
    /// edit, because the range is taken from Count.
    /// </summary>
    public string Return_Environment_MediumSlimeRock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Slime Rock 1");
        possibleMounts.Add("Medium Slime Rock 2");
        possibleMounts.Add("Medium Slime Rock 3");
        possibleMounts.Add("Medium Slime Rock 4");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Only one entry, so the result is fixed. Adding more names turns this into a uniform pick
    /// automatically, since the bound comes from Count.
    /// </summary>
    public string Return_Environment_LargeSlimeRock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Large Slime Rock 1");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two entries, so this is a coin flip: draw 0 gives "Very Small Log 1" and draw 1 gives "Very
    /// Small Log 2".
    /// </summary>
    public string Return_Environment_VerySmallLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Very Small Log 1");
        possibleMounts.Add("Very Small Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Single-entry list; always returns "Small Log 1".
    /// </summary>
    public string Return_Environment_SmallLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Log 1");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three names, 1 in 3 each; draw 2 gives "Medium Log 3".
    /// </summary>
    public string Return_Environment_MediumLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Log 1");
        possibleMounts.Add("Medium Log 2");
        possibleMounts.Add("Medium Log 3");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two-way even pick. The hollow, petrified and dark log methods that follow all hold two
    /// entries each, so each name comes up half the time.
    /// </summary>
    public string Return_Environment_VerySmallHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Very Small Hollow Log 1");
        possibleMounts.Add("Very Small Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Even choice between its two entries.
    /// </summary>
    public string Return_Environment_SmallHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Hollow Log 1");
        possibleMounts.Add("Small Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// 50/50 between its two names.
    /// </summary>
    public string Return_Environment_MediumHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Hollow Log 1");
        possibleMounts.Add("Medium Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two entries, each returned on about half of all calls.
    /// </summary>
    public string Return_Environment_VerySmallPetrifiedHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Very Small Petrified Hollow Log 1");
        possibleMounts.Add("Very Small Petrified Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Same two-entry draw; the result depends only on Random.Range, not on any inventory state.
    /// </summary>
    public string Return_Environment_SmallPetrifiedHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Petrified Hollow Log 1");
        possibleMounts.Add("Small Petrified Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Draw 1 returns "Medium Petrified Hollow Log 2".
    /// </summary>
    public string Return_Environment_MediumPetrifiedHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Petrified Hollow Log 1");
        possibleMounts.Add("Medium Petrified Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two names with equal odds.
    /// </summary>
    public string Return_Environment_SmallDarkLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Dark Log 1");
        possibleMounts.Add("Small Dark Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Even split between the two entries.
    /// </summary>
    public string Return_Environment_MediumDarkLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Dark Log 1");
        possibleMounts.Add("Medium Dark Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Coin flip between the two large names.
    /// </summary>
    public string Return_Environment_LargeDarkLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Large Dark Log 1");
        possibleMounts.Add("Large Dark Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two entries, so the draw is 0 or 1.
    /// </summary>
    public string Return_Environment_SmallBeachLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Beach Log 1");
        possibleMounts.Add("Small Beach Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// 50/50 between its two names.
    /// </summary>
    public string Return_Environment_MediumBeachLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Beach Log 1");
        possibleMounts.Add("Medium Beach Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two names, each with a 1-in-2 chance.
    /// </summary>
    public string Return_Environment_VerySmallBurntHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Very Small Burnt Hollow Log 1");
        possibleMounts.Add("Very Small Burnt Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Even choice between its two entries.
    /// </summary>
    public string Return_Environment_SmallBurntHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Burnt Hollow Log 1");
        possibleMounts.Add("Small Burnt Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two-entry draw; draw 0 gives "Medium Burnt Hollow Log 1".
    /// </summary>
    public string Return_Environment_MediumBurntHollowLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Burnt Hollow Log 1");
        possibleMounts.Add("Medium Burnt Hollow Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two names with equal odds.
    /// </summary>
    public string Return_Environment_SmallBurntBranchLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Burnt Branch Log 1");
        possibleMounts.Add("Small Burnt Branch Log 2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Four names at 25% each; draw 3 returns "Medium Burnt Branch Log 4".
    /// </summary>
    public string Return_Environment_MediumBurntBranchLogs()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium Burnt Branch Log 1");
        possibleMounts.Add("Medium Burnt Branch Log 2");
        possibleMounts.Add("Medium Burnt Branch Log 3");
        possibleMounts.Add("Medium Burnt Branch Log 4");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Eight names, "Bush A" through "Bush H", at 12.5% each.
    /// </summary>
    public string Return_Environment_NormalBushes()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Bush A");
        possibleMounts.Add("Bush B");
        possibleMounts.Add("Bush C");
        possibleMounts.Add("Bush D");
        possibleMounts.Add("Bush E");
        possibleMounts.Add("Bush F");
        possibleMounts.Add("Bush G");
        possibleMounts.Add("Bush H");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Two entries, "Bush G" and "Bush H", each returned half the time. The same strings also sit
    /// in the eight-entry list above, where each has only a 1-in-8 chance.
    /// </summary>
    public string Return_Environment_NormalBushesGHI()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Bush G");
        possibleMounts.Add("Bush H");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three entries, D, E and F, each 1 in 3. They are a subset of the eight-name list above.
    /// </summary>
    public string Return_Environment_NormalBushesDEF()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Bush D");
        possibleMounts.Add("Bush E");
        possibleMounts.Add("Bush F");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three names, each returned one third of the time.
    /// </summary>
    public string Return_Environment_NormalLargeBushesABC()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Large Bush A");
        possibleMounts.Add("Large Bush B");
        possibleMounts.Add("Large Bush C");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// The same three-way split, over the large D, E and F names.
    /// </summary>
    public string Return_Environment_NormalLargeBushesDEF()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Large Bush D");
        possibleMounts.Add("Large Bush E");
        possibleMounts.Add("Large Bush F");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Forty-two entries in numeric order, so draw k (0 to 41) returns "Weed" followed by k+1; for
    /// example, draw 9 gives "Weed10". Each weed has about a 2.4% chance.
    /// </summary>
    public string Return_Environment_UncommonWeedName()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Weed1");
        possibleMounts.Add("Weed2");
        possibleMounts.Add("Weed3");
        possibleMounts.Add("Weed4");
        possibleMounts.Add("Weed5");
        possibleMounts.Add("Weed6");
        possibleMounts.Add("Weed7");
        possibleMounts.Add("Weed8");
        possibleMounts.Add("Weed9");
        possibleMounts.Add("Weed10");
        possibleMounts.Add("Weed11");
        possibleMounts.Add("Weed12");
        possibleMounts.Add("Weed13");
        possibleMounts.Add("Weed14");
        possibleMounts.Add("Weed15");
        possibleMounts.Add("Weed16");
        possibleMounts.Add("Weed17");
        possibleMounts.Add("Weed18");
        possibleMounts.Add("Weed19");
        possibleMounts.Add("Weed20");
        possibleMounts.Add("Weed21");
        possibleMounts.Add("Weed22");
        possibleMounts.Add("Weed23");
        possibleMounts.Add("Weed24");
        possibleMounts.Add("Weed25");
        possibleMounts.Add("Weed26");
        possibleMounts.Add("Weed27");
        possibleMounts.Add("Weed28");
        possibleMounts.Add("Weed29");
        possibleMounts.Add("Weed30");
        possibleMounts.Add("Weed31");
        possibleMounts.Add("Weed32");
        possibleMounts.Add("Weed33");
        possibleMounts.Add("Weed34");
        possibleMounts.Add("Weed35");
        possibleMounts.Add("Weed36");
        possibleMounts.Add("Weed37");
        possibleMounts.Add("Weed38");
        possibleMounts.Add("Weed39");
        possibleMounts.Add("Weed40");
        possibleMounts.Add("Weed41");
        possibleMounts.Add("Weed42");

        // Count is 42 here, so 42 is passed as the upper bound and index 41 ("Weed42") is the
        // largest possible draw.
        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Nine entries in three groups: four plain, two morel and three big. A "BigMushroom" name
    /// therefore comes up 3 times in 9, and a morel 2 times in 9.
    /// </summary>
    public string Return_Environment_MushroomName()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Mushroom1");
        possibleMounts.Add("Mushroom2");
        possibleMounts.Add("Mushroom3");
        possibleMounts.Add("Mushroom4");
        possibleMounts.Add("MorelMushroom1");
        possibleMounts.Add("MorelMushroom2");
        possibleMounts.Add("BigMushroom1");
        possibleMounts.Add("BigMushroom2");
        possibleMounts.Add("BigMushroom3");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Nine names, six of which contain "HollowLog", so about two thirds of results are hollow
    /// logs. Each single name is 1 in 9.
    /// </summary>
    public string Return_Environment_StumpName()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small_HollowLog1");
        possibleMounts.Add("Small_HollowLog2");
        possibleMounts.Add("Medium_HollowLog1");
        possibleMounts.Add("Medium_HollowLog2");
        possibleMounts.Add("Large_HollowLog1");
        possibleMounts.Add("Large_HollowLog2");
        possibleMounts.Add("Small_Log1");
        possibleMounts.Add("Medium_Log1");
        possibleMounts.Add("Large_Log1");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Five names at 20% each; "FallenPalm" is the only one without a size prefix.
    /// </summary>
    public string Return_Environment_BeachStumpName()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Medium_BeachLog1");
        possibleMounts.Add("Medium_BeachLog2");
        possibleMounts.Add("Large_BeachLog1");
        possibleMounts.Add("Large_BeachLog2");
        possibleMounts.Add("FallenPalm");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Six names at about 16.7% each.
    /// </summary>
    public string Return_Environment_RandomTreeName()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Spruce Tree");
        possibleMounts.Add("Birch Tree");
        possibleMounts.Add("Ash Tree");
        possibleMounts.Add("Oak Tree");
        possibleMounts.Add("Elm Tree");
        possibleMounts.Add("Holly Tree");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three names, each returned one third of the time.
    /// </summary>
    public string Return_Environment_RandomWildFruitTreeName()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Apple Tree");
        possibleMounts.Add("Pear Tree");
        possibleMounts.Add("Orange Tree");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// One entry, so this always returns "Pine Tree". Return_Environment_Forest_Tree below returns
    /// a weighted mix that includes this name.
    /// </summary>
    public string Return_Environment_Forest_RandomTreeName()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Pine Tree");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Twenty names by size class: 3 very small, 9 small, 3 medium and 5 large. Each is 5%, so a
    /// small rock comes up 45% of the time and a large one 25%.
    /// </summary>
    public string Return_Environment_ForestMines_Rock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Gray_VerySmall_Rock1");
        possibleMounts.Add("Gray_VerySmall_Rock2");
        possibleMounts.Add("Gray_VerySmall_Rock3");
        possibleMounts.Add("Gray_Small_Rock1");
        possibleMounts.Add("Gray_Small_Rock2");
        possibleMounts.Add("Gray_Small_Rock3");
        possibleMounts.Add("Gray_Small_Rock4");
        possibleMounts.Add("Gray_Small_Rock5");
        possibleMounts.Add("Gray_Small_Rock6");
        possibleMounts.Add("Gray_Small_Rock7");
        possibleMounts.Add("Gray_Small_Rock8");
        possibleMounts.Add("Gray_Small_Rock9");
        possibleMounts.Add("Gray_Medium_Rock1");
        possibleMounts.Add("Gray_Medium_Rock2");
        possibleMounts.Add("Gray_Medium_Rock3");
        possibleMounts.Add("Gray_Large_Rock1");
        possibleMounts.Add("Gray_Large_Rock2");
        possibleMounts.Add("Gray_Large_Rock3");
        possibleMounts.Add("Gray_Large_Rock4");
        possibleMounts.Add("Gray_Large_Rock5");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Eight names at 12.5% each.
    /// </summary>
    public string Return_Environment_ForestMines_Grass()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("ForestMines_Grass1");
        possibleMounts.Add("ForestMines_Grass2");
        possibleMounts.Add("ForestMines_Grass3");
        possibleMounts.Add("ForestMines_Grass4");
        possibleMounts.Add("ForestMines_Grass5");
        possibleMounts.Add("ForestMines_Grass6");
        possibleMounts.Add("ForestMines_Grass7");
        possibleMounts.Add("ForestMines_Grass8");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Sixteen entries, twelve regular and four large. A large mushroom is therefore returned on 4
    /// draws in 16, a quarter of calls.
    /// </summary>
    public string Return_Environment_ForestMines_Mushroom()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("ForestMines_Mushroom1");
        possibleMounts.Add("ForestMines_Mushroom2");
        possibleMounts.Add("ForestMines_Mushroom3");
        possibleMounts.Add("ForestMines_Mushroom4");
        possibleMounts.Add("ForestMines_Mushroom5");
        possibleMounts.Add("ForestMines_Mushroom6");
        possibleMounts.Add("ForestMines_Mushroom7");
        possibleMounts.Add("ForestMines_Mushroom8");
        possibleMounts.Add("ForestMines_Mushroom9");
        possibleMounts.Add("ForestMines_Mushroom10");
        possibleMounts.Add("ForestMines_Mushroom11");
        possibleMounts.Add("ForestMines_Mushroom12");
        possibleMounts.Add("ForestMines_LargeMushroom1");
        possibleMounts.Add("ForestMines_LargeMushroom2");
        possibleMounts.Add("ForestMines_LargeMushroom3");
        possibleMounts.Add("ForestMines_LargeMushroom4");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three names with the "_Iron" suffix, one small and two large. A large rock is returned two
    /// thirds of the time.
    /// </summary>
    public string Return_Environment_ForestMines_SpecialRock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Gray_Small_Rock1_Iron");
        possibleMounts.Add("Gray_Large_Rock1_Iron");
        possibleMounts.Add("Gray_Large_Rock2_Iron");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Twenty entries: 3 very small, 9 small, 3 small-tall, 4 large and 1 huge. Each is 1 in 20, so
    /// "Huge_Forest_Rock1" makes up 5% of results.
    /// </summary>
    public string Return_Environment_Forest_Rock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("VerySmall_Forest_Rock1");
        possibleMounts.Add("VerySmall_Forest_Rock2");
        possibleMounts.Add("VerySmall_Forest_Rock3");
        possibleMounts.Add("Small_Forest_Rock1");
        possibleMounts.Add("Small_Forest_Rock2");
        possibleMounts.Add("Small_Forest_Rock3");
        possibleMounts.Add("Small_Forest_Rock4");
        possibleMounts.Add("Small_Forest_Rock5");
        possibleMounts.Add("Small_Forest_Rock6");
        possibleMounts.Add("Small_Forest_Rock7");
        possibleMounts.Add("Small_Forest_Rock8");
        possibleMounts.Add("Small_Forest_Rock9");
        possibleMounts.Add("SmallTall_Forest_Rock1");
        possibleMounts.Add("SmallTall_Forest_Rock2");
        possibleMounts.Add("SmallTall_Forest_Rock3");
        possibleMounts.Add("Large_Forest_Rock1");
        possibleMounts.Add("Large_Forest_Rock2");
        possibleMounts.Add("Large_Forest_Rock3");
        possibleMounts.Add("Large_Forest_Rock4");
        possibleMounts.Add("Huge_Forest_Rock1");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// One entry, so this always returns "Bush2".
    /// </summary>
    public string Return_Environment_Random_Bush()
    {
        List<string> possibleMounts = new List<string>();


        possibleMounts.Add("Bush2");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three names, one third each.
    /// </summary>
    public string Return_Environment_Forest_Bush()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Forest_Bush1");
        possibleMounts.Add("Forest_Bush2");
        possibleMounts.Add("Forest_Bush3");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Repeats act as weights. Of 39 entries, "Pine Tree" is listed 11 times, so Pine comes up
    /// 11/39, about 28%. Ten other names appear twice (about 5% each) and eight appear once (about
    /// 2.6% each).
    /// </summary>
    public string Return_Environment_Forest_Tree()
    {
        List<string> possibleMounts = new List<string>();

        // Adding or removing a duplicate line changes the odds. For example, dropping this run of
        // nine lines would cut Pine to 2 in 30.
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Oak Tree");
        possibleMounts.Add("Maple Tree");
        possibleMounts.Add("Birch Tree");
        possibleMounts.Add("Elm Tree");
        possibleMounts.Add("Ash Tree");
        possibleMounts.Add("Dogwood Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Cedar Tree");
        possibleMounts.Add("Spruce Tree");
        possibleMounts.Add("Larch Tree");
        possibleMounts.Add("Ash Tree");
        possibleMounts.Add("Aspen Tree");
        possibleMounts.Add("Birch Tree");
        possibleMounts.Add("Buckthorn Tree");
        possibleMounts.Add("Cedar Tree");
        possibleMounts.Add("Dogwood Tree");
        possibleMounts.Add("Elm Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Hemlock Tree");
        possibleMounts.Add("Holly Tree");
        possibleMounts.Add("Larch Tree");
        possibleMounts.Add("Maple Tree");
        possibleMounts.Add("Oak Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Poplar Tree");
        possibleMounts.Add("Spruce Tree");
        possibleMounts.Add("Walnut Tree");
        possibleMounts.Add("Willow Tree");
        possibleMounts.Add("Yew Tree");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// 43 entries. "Fir Tree" appears 10 times (about 23%). Pine, Spruce, Hemlock, Larch and Cedar
    /// appear 4 times each (about 9.3%). Thirteen other names appear once (about 2.3%).
    /// </summary>
    public string Return_Environment_Mountain_Tree()
    {
        List<string> possibleMounts = new List<string>();

        // Only how many times a name appears affects its chance; where an entry sits in the list
        // does not, so the three repeated blocks could be regrouped without changing results.
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Spruce Tree");
        possibleMounts.Add("Hemlock Tree");
        possibleMounts.Add("Larch Tree");
        possibleMounts.Add("Cedar Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Spruce Tree");
        possibleMounts.Add("Hemlock Tree");
        possibleMounts.Add("Larch Tree");
        possibleMounts.Add("Cedar Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Spruce Tree");
        possibleMounts.Add("Hemlock Tree");
        possibleMounts.Add("Larch Tree");
        possibleMounts.Add("Cedar Tree");
        possibleMounts.Add("Ash Tree");
        possibleMounts.Add("Aspen Tree");
        possibleMounts.Add("Birch Tree");
        possibleMounts.Add("Buckthorn Tree");
        possibleMounts.Add("Cedar Tree");
        possibleMounts.Add("Dogwood Tree");
        possibleMounts.Add("Elm Tree");
        possibleMounts.Add("Fir Tree");
        possibleMounts.Add("Hemlock Tree");
        possibleMounts.Add("Holly Tree");
        possibleMounts.Add("Larch Tree");
        possibleMounts.Add("Maple Tree");
        possibleMounts.Add("Oak Tree");
        possibleMounts.Add("Pine Tree");
        possibleMounts.Add("Poplar Tree");
        possibleMounts.Add("Spruce Tree");
        possibleMounts.Add("Walnut Tree");
        possibleMounts.Add("Willow Tree");
        possibleMounts.Add("Yew Tree");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Single entry; always "Palm Tree".
    /// </summary>
    public string Return_Environment_Beach_Tree()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Palm Tree");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Single entry; always "Beach Bush A".
    /// </summary>
    public string Return_Environment_Beach_Bush()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Beach Bush A");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Six names, 1 in 6 each.
    /// </summary>
    public string Return_Environment_Forest_Flower()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Forest_Flower1");
        possibleMounts.Add("Forest_Flower2");
        possibleMounts.Add("Forest_Flower3");
        possibleMounts.Add("Forest_Flower4");
        possibleMounts.Add("Forest_Flower5");
        possibleMounts.Add("Forest_Flower6");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Three names, one third each.
    /// </summary>
    public string Return_Environment_Mushroom()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Mushroom 1");
        possibleMounts.Add("Small Mushroom 2");
        possibleMounts.Add("Small Mushroom 3");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Sixteen names: eight small, four regular and four large. A small one is returned half the
    /// time, and each of the other two sizes a quarter of the time.
    /// </summary>
    public string Return_Environment_UndergroundMushroom()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Small Underground Mushroom 1");
        possibleMounts.Add("Small Underground Mushroom 2");
        possibleMounts.Add("Small Underground Mushroom 3");
        possibleMounts.Add("Small Underground Mushroom 4");
        possibleMounts.Add("Small Underground Mushroom 5");
        possibleMounts.Add("Small Underground Mushroom 6");
        possibleMounts.Add("Small Underground Mushroom 7");
        possibleMounts.Add("Small Underground Mushroom 8");
        possibleMounts.Add("Underground Mushroom 1");
        possibleMounts.Add("Underground Mushroom 2");
        possibleMounts.Add("Underground Mushroom 3");
        possibleMounts.Add("Underground Mushroom 4");
        possibleMounts.Add("Large Underground Mushroom 1");
        possibleMounts.Add("Large Underground Mushroom 2");
        possibleMounts.Add("Large Underground Mushroom 3");
        possibleMounts.Add("Large Underground Mushroom 4");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Eight names at 12.5% each.
    /// </summary>
    public string Return_Environment_Forest_Mushroom()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Forest_Mushroom1");
        possibleMounts.Add("Forest_Mushroom2");
        possibleMounts.Add("Forest_Mushroom3");
        possibleMounts.Add("Forest_Mushroom4");
        possibleMounts.Add("Forest_Mushroom5");
        possibleMounts.Add("Forest_Mushroom6");
        possibleMounts.Add("Forest_Mushroom7");
        possibleMounts.Add("Forest_Mushroom8");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Ten names, each 10%; draw k gives "Forest_Grass" followed by k+1.
    /// </summary>
    public string Return_Environment_Forest_Grass()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("Forest_Grass1");
        possibleMounts.Add("Forest_Grass2");
        possibleMounts.Add("Forest_Grass3");
        possibleMounts.Add("Forest_Grass4");
        possibleMounts.Add("Forest_Grass5");
        possibleMounts.Add("Forest_Grass6");
        possibleMounts.Add("Forest_Grass7");
        possibleMounts.Add("Forest_Grass8");
        possibleMounts.Add("Forest_Grass9");
        possibleMounts.Add("Forest_Grass10");

        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    /// <summary>
    /// Nineteen names: 3 very small, 9 small, 3 small-tall, 3 large and 1 huge. Unlike the forest
    /// rock list there is no fourth large entry, so each name is 1/19, about 5.3%.
    /// </summary>
    public string Return_Environment_Mountain_Rock()
    {
        List<string> possibleMounts = new List<string>();

        possibleMounts.Add("VerySmall_Mountain_Rock1");
        possibleMounts.Add("VerySmall_Mountain_Rock2");
        possibleMounts.Add("VerySmall_Mountain_Rock3");
        possibleMounts.Add("Small_Mountain_Rock1");
        possibleMounts.Add("Small_Mountain_Rock2");
        possibleMounts.Add("Small_Mountain_Rock3");
        possibleMounts.Add("Small_Mountain_Rock4");
        possibleMounts.Add("Small_Mountain_Rock5");
        possibleMounts.Add("Small_Mountain_Rock6");
        possibleMounts.Add("Small_Mountain_Rock7");
        possibleMounts.Add("Small_Mountain_Rock8");
        possibleMounts.Add("Small_Mountain_Rock9");
        possibleMounts.Add("SmallTall_Mountain_Rock1");
        possibleMounts.Add("SmallTall_Mountain_Rock2");
        possibleMounts.Add("SmallTall_Mountain_Rock3");
        possibleMounts.Add("Large_Mountain_Rock1");
        possibleMounts.Add("Large_Mountain_Rock2");
        possibleMounts.Add("Large_Mountain_Rock3");
        possibleMounts.Add("Huge_Mountain_Rock1");

        // With Count 19 the draw ranges from 0 to 18.
        int mountRand = Random.Range(0, possibleMounts.Count);

        return possibleMounts[mountRand];
    }

    #endregion
}
