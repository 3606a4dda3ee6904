/*
 * Holds the lookup data and nested types that the partial Inventory class shares: two fixed sets
 * of zone ids that sort zones by how game time behaves there, enums that name reaction effects,
 * dialog scenes and fishing minigame states, and plain records for saved times and seed, item and
 * recipe data. None of these types holds any logic, so they are only read or filled in by code
 * elsewhere in the class. The standalone sortFishingReward class pairs a reward name with an
 * amount.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Pathfinding;
using System.Diagnostics.Tracing;
using IngameDebugConsole;
using TMPro;
using Newtonsoft.Json.Bson;
using UnityEngine.Events;
using static Inventory;
using System;


using Steamworks;

using MoreMountains.Feedbacks;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// A HashSet makes each zone membership test constant time. No id here is in the slow set, so a
    /// zone never counts as both, and each id sits just after one of the slow blocks, as 410
    /// follows 399 to 409.
    /// </summary>
    private static readonly HashSet<int> ZonesWhereTimeDoesntPass = new() { 410, 1110, 1210, 1310, 1410 };
    /// <summary>
    /// Five blocks of ids: 399 to 409 is eleven ids, and 1100, 1200, 1300 and 1400 each start a
    /// block of ten.
    /// </summary>
    private static readonly HashSet<int> ZonesWhereTimeIsSlow = new() { 399, 400, 401, 402, 403, 404, 405, 406, 407, 408, 409, 1100, 1101, 1102, 1103, 1104, 1105, 1106, 1107, 1108, 1109, 1200, 1201, 1202, 1203, 1204, 1205, 1206, 1207, 1208, 1209, 1300, 1301, 1302, 1303, 1304, 1305, 1306, 1307, 1308, 1309, 1400, 1401, 1402, 1403, 1404, 1405, 1406, 1407, 1408, 1409 };

    /// <summary>
    /// The members get the implicit values 0 to 3 in the order they are declared, so inserting or
    /// reordering members changes the stored number for each effect.
    /// </summary>
    [System.Serializable]
    public enum ReactionEffectTypes
    {
        ExclamationMark,
        QuestionMark,
        Heart,
        Mating
    }

    /// <summary>
    /// Nothing is implicitly 0. The other values are set by hand in blocks of ten or more, so the
    /// steps of one scene are consecutive numbers and their ids do not depend on member order.
    /// </summary>
    public enum DialogChoice_Scene
    {
        Nothing,

        Winter_VisitsFarm_1 = 1,
        Winter_VisitsFarm_2 = 2,
        Winter_VisitsFarm_3 = 3,

        Stanley_LostPackage_1 = 10,
        Stanley_LostPackage_2 = 11,
        Stanley_LostPackage_3 = 12,

        HelpNaomi_1 = 20,
        HelpNaomi_2 = 21,
        HelpNaomi_3 = 22,
        HelpNaomi_4 = 23,
        HelpNaomi_5 = 24,
        HelpNaomi_6 = 25,

        /// <summary>
        /// Continues the HelpNaomi block at 26, in the same run of twenties.
        /// </summary>
        HelpNaomi_7 = 26,

        Vincent_PickupLine0 = 30,
        Vincent_PickupLine1 = 31,
        Vincent_PickupLine2 = 32,
        Argus_AfterMagnusPerformance1 = 40,
        Andre_Collect5Slime_1 = 50,

        Simon_FavoriteFlavor = 60,


        RufusRoseRoger1 = 70,
        RufusRoseRoger2 = 71,

        GiftedBabyChick = 80,
        KerrinGivesYouAMilker1 = 90,
        KerrinGivesYouAMilker2 = 91,


        TaruAsksForAdviceForPenelope1 = 100,

        TaruAsksForAdviceForPenelope2 = 101,

        TaruAsksForAdviceForPenelope3 = 102,

        MoneyFromRufus1 = 110,

        RufusOutsideMinesTeachingYouDialog1 = 120,

        RufusOutsideMinesTeachingYouDialog2 = 121,

        RufusOutsideMinesTeachingYouDialog3 = 122,


        BriannaVincentInLibrary1 = 130,

        BriannaPracticeKissingDialog1 = 140,

        BriannaPracticeKissingDialog2 = 141,

        BriannaPracticeKissingDialog3 = 142,

        BriannaPracticeKissingDialog4 = 143,

        BriannaPracticeKissingDialog5 = 144,

        BriannaPracticeKissingDialog6 = 145,

        BriannaPracticeKissingDialog7 = 146,

        BriannaPracticeKissingDialog8 = 147,

        /// <summary>
        /// The numbering jumps from 147 to 200 here.
        /// </summary>
        FrozenInIceIntroDialog1 = 200,
        FrozenInIceIntroDialog2 = 201,

        // Aderly
        AderlyGrowsYourCropsWithMagic_1 = 250,
        AderlyGrowsYourCropsWithMagic_2 = 251,
        AderlyGrowsYourCropsWithMagic_3 = 252,
        AderlyGrowsYourCropsWithMagic_4 = 253,

        AderlyStuckAsASnail1 = 300,
        AderlyStuckAsASnail2 = 301,
        AderlyStuckAsASnail3 = 302
    }

    #region Time since last in scene we arrived in

    /// <summary>
    /// Five separate ints, from minute up to year, store one point in game time.
    /// </summary>
    [System.Serializable]
    public class SavedTimeSinceInScene
    {

        public int timeMinuteSavedCurrent;
        public int timeHourSavedCurrent;
        public int timeDaySavedCurrent;
        public int timeSeasonSavedCurrent;
        public int timeYearSavedCurrent;
    }

    #endregion

    #region Dictionaries







    /// <summary>
    /// As a struct this is copied whenever it is read out of a dictionary, so changing a read copy
    /// leaves the stored entry as it was.
    /// </summary>
    public struct SeedDictionaryInfo
    {
        public int nitrogenReq;
        public int potassiumReq;
        public int phosphorusReq;

        public int ageOfMaturityInDays;

    }

    public struct ItemDictionaryInfo
    {
        public int value;
        public string description;
        public int maxStackAmt;
        public bool isFood;
        public int healHpAmt;
        public int healEnergyAmt;
        public bool hasBar;
        public string description2;
        public bool discoveredItem;
        public int discoveredWeightAmt;
        public int discoveredLengthAmt;

        public int ageOfMaturityInDays;
    }

    public struct RecipeDictionaryInfo
    {
        public string item2;
        public string itemResult;
        public string description;
    }




    #endregion

    /// <summary>
    /// Nothing is 0, and the other two states have the explicit values 20 and 30.
    /// </summary>
    public enum fishingMinigameStates
    {
        Nothing,
        Playing = 20,
        Reward = 30
    }

}

/// <summary>
/// rewardName starts as an empty string, not null, and amt starts at 0.
/// </summary>
public class sortFishingReward
{
    public string rewardName = "";
    public int amt;
}
