/*
 * Builds the work-day schedules of seven NPCs, one method per NPC, by appending waypoint entries
 * that carry a name, day, zone string, position and, for timed entries, the current rHour and
 * rMin. Each method resets that shared clock from its tHour and tMin arguments and warps the NPC
 * to a bedroom point. It then alternates CalculateFinalTime calls, which take a minute count, with
 * calls that record the next position. The zone string tTemp must be reassigned before the first
 * entry in a new zone, because every later entry is tagged with whatever it holds. Each schedule
 * ends with a walk back to the bedroom point it opened with.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Hour half of the running clock read by every timed entry in the walk methods. Each method
    /// overwrites it from tHour before use, so one NPC's schedule does not carry over the previous
    /// NPC's end time. Unity serializes public MonoBehaviour fields and shows them in the
    /// Inspector, but a value set there is replaced at the start of each method here.
    /// </summary>
    public int rHour;
    /// <summary>
    /// Minute half of the clock, reset from tMin alongside rHour and passed with it both to
    /// CalculateFinalTime and to each timed entry.
    /// </summary>
    public int rMin;



    //Junction Zone
    private Vector3 Path_JunctionZone_ToJapaneseHouseCrossroad = new Vector3(7.16f, 4.25f, 134.47f);
    /// <summary>
    /// These and the crossroad point above are walked only by Kaho: outbound in the order house
    /// point, house crossroad, town crossroad, town exit, and in the reverse order on the way back.
    /// </summary>
    private Vector3 Path_JunctionZone_ToJapaneseHouse = new Vector3(18.53f, 4.25f, 143.68f);
    private Vector3 Path_JunctionZone_TownCrossroad = new Vector3(9.14f, 4.25f, 79.92f);
    /// <summary>
    /// Last Junction point before the Town Zone. Leaving here is followed by a warp to
    /// Path_TownZone_ToJunction, and the return trip warps from that town point back to this one,
    /// so the two act as a matched pair across the zone change.
    /// </summary>
    private Vector3 Path_JunctionZone_ToTown = new Vector3(18.11f, 4.25f, 72.9f);

    //Town Zone
    private Vector3 Path_TownZone_ToMountain = new Vector3(444.49f, 14.38f, 368.49f);
    /// <summary>
    /// Town points are used only in Kaho's schedule, in the order junction exit, junction
    /// crossroad, right of bridge, left of bridge, mountain crossroad, mountain exit, and reversed
    /// on the way back.
    /// </summary>
    private Vector3 Path_TownZone_ToMountainCrossroad = new Vector3(437.24f, 10.75f, 124.58f);
    private Vector3 Path_TownZone_ToLeftOfBridge = new Vector3(175.0f, 10.72f, 111.35f);
    private Vector3 Path_TownZone_ToRightOfBridge = new Vector3(207.32f, 10.74f, 76.61f);
    /// <summary>
    /// Arrival point when coming from Path_JunctionZone_ToTown, and the last town point before
    /// warping back to it.
    /// </summary>
    private Vector3 Path_TownZone_ToJunction = new Vector3(388f, 9.2f, -1.05f);
    private Vector3 Path_TownZone_JunctionCrossroad = new Vector3(334.64f, 11.71f, 76.43f);

    //Mountain Zone
    private Vector3 Path_MountainZone_ToTown = new Vector3(123.75f, 11.88f, 119.75f);
    /// <summary>
    /// The mountain route enters at Path_MountainZone_ToTown, passes this crossroad, holds at
    /// Kaho's gather point through a 120-minute step, and returns through the crossroad to the town
    /// exit.
    /// </summary>
    private Vector3 Path_MountainZone_ToTownCrossroad = new Vector3(106.41f, 4.45f, 355.59f);
    private Vector3 Path_MountainZone_ToGatherPointA_Kaho = new Vector3(78.38f, 45.53f, 751.61f);


    //OtherFarmZone
    private Vector3 Path_OtherFarmZone_ToSunflowerHome = new Vector3(848.09f, 18.59f, 204.54f);
    /// <summary>
    /// Rufus visits these field points in the order A, B, C, D after entering from
    /// Path_OtherFarmZone_ToSunflowerHome, and each hold is followed by a 60-minute step.
    /// </summary>
    private Vector3 Path_OtherFarmZone_ToGatherPointA_ToRight_Rufus = new Vector3(854.9f, 19.25f, 287.1f);
    private Vector3 Path_OtherFarmZone_ToGatherPointB_ToRight_Rufus = new Vector3(858.15f, 18.53f, 482.34f);
    private Vector3 Path_OtherFarmZone_ToGatherPointC_Rufus = new Vector3(963.49f, 20.26f, 476.3f);
    private Vector3 Path_OtherFarmZone_ToGatherPointD_Rufus = new Vector3(1042f, 20.24f, 472.61f);

    // NPC Homes2
    private Vector3 Path_NearDoor_Inside_CamelliaBedroom = new Vector3(12.6f, 1f, -12.51f);
    /// <summary>
    /// Every walk method walks to its NPC's door point here before warping to the matching outside
    /// door. It also warps back to this point at the end of the day, so each inside and outside
    /// door point forms a pair.
    /// </summary>
    private Vector3 Path_NearDoor_Inside_KahoBedroom = new Vector3(20.44f, 1f, -12.4f);
    private Vector3 Path_NearDoor_Inside_AndreBedroom = new Vector3(28.31f, 1f, -12.42f);
    private Vector3 Path_NearDoor_Inside_HaroldBedroom = new Vector3(12.65f, 1f, -5.19f);
    private Vector3 Path_NearDoor_Inside_PenelopeBedroom = new Vector3(20.65f, 1f, -5.54f);
    private Vector3 Path_NearDoor_Inside_NancyBedroom = new Vector3(28.19f, 1f, -5.25f);
    private Vector3 Path_NearDoor_Inside_RufusBedroom = new Vector3(28.3f, 1f, 7.37f);

    /// <summary>
    /// Each walk method starts with an untimed warp to its NPC's point here and ends with a timed
    /// walk back to the same point, so a day's schedule closes where it opened.
    /// </summary>
    private Vector3 Path_ToGatherPointA_Inside_CamelliaBedroom = new Vector3(-13.15f, 1.11f, -0.14f);
    private Vector3 Path_ToGatherPointA_Inside_KahoBedroom = new Vector3(-4.87f, 1.17f, 0.11f);
    private Vector3 Path_ToGatherPointA_Inside_AndreBedroom = new Vector3(3.33f, 1.28f, 0.01f);
    private Vector3 Path_ToGatherPointA_Inside_HaroldBedroom = new Vector3(-13.3f, 1.07f, 7.18f);
    private Vector3 Path_ToGatherPointA_Inside_PenelopeBedroom = new Vector3(-4.62f, 1.15f, 7.27f);
    private Vector3 Path_ToGatherPointA_Inside_NancyBedroom = new Vector3(3.2f, 1.07f, 7.21f);
    private Vector3 Path_ToGatherPointA_Inside_RufusBedroom = new Vector3(3.26f, 1.07f, 20.24f);

    // NPC Homes Zone
    private Vector3 Path_NearDoor_Outside_PenelopeBedroom = new Vector3(314.19f, 11.11f, 64.51f);
    /// <summary>
    /// Outside door points, reached by a warp from the matching inside door point. Kaho's and
    /// Rufus's schedules tag theirs NPC Homes Zone, and the other five schedules tag theirs Shop
    /// Zone.
    /// </summary>
    private Vector3 Path_NearDoor_Outside_AndreBedroom = new Vector3(336.9f, 10.3f, 77.08f);
    private Vector3 Path_NearDoor_Outside_RufusBedroom = new Vector3(345.04f, 10.99f, 118.94f);
    private Vector3 Path_NearDoor_Outside_HaroldBedroom = new Vector3(300.49f, 10.23f, 85.36f);
    private Vector3 Path_NearDoor_Outside_CamelliaBedroom = new Vector3(314.84f, 10.23f, 90.23f);
    private Vector3 Path_NearDoor_Outside_KahoBedroom = new Vector3(301.03f, 10.18f, 65.58f);
    private Vector3 Path_NearDoor_Outside_NancyBedroom = new Vector3(335.9f, 10.23f, 89.03f);

    /// <summary>
    /// Rufus's exit from home to the OtherFarm Zone and his arrival point on return; its partner
    /// across the zone change is Path_OtherFarmZone_ToSunflowerHome.
    /// </summary>
    private Vector3 Path_Inside_SunflowerHome_ToOtherFarm = new Vector3(7.23f, 0.35f, 16.02f);
    /// <summary>
    /// Rufus holds here inside his home both before leaving for the farm and through the 480-minute
    /// rest after he returns.
    /// </summary>
    private Vector3 Path_Inside_SunflowerHome_ToGatherPointA_Rufus = new Vector3(7.55f, 0.35f, 13.24f);
    /// <summary>
    /// Kaho's exit toward the Junction Zone and her warp arrival point on return, paired with
    /// Path_JunctionZone_ToJapaneseHouse.
    /// </summary>
    private Vector3 Path_Inside_JapaneseHome_ToJunction = new Vector3(-69.73f, 1.36f, 35.44f);
    // Kaho
    private Vector3 Path_Inside_JapaneseHome_ToGatherPointB_DiningRoom_Kaho = new Vector3(-88.08f, 0.35f, 11f);
    /// <summary>
    /// Nancy's work position. She holds here from her arrival until the 720-minute step that sends
    /// her home.
    /// </summary>
    private Vector3 Path_Inside_Clinic_ToGatherPointB_BehindCounter = new Vector3(-88.07f, 1.61f, -37.42f);




    // Andres.   This may require more zone management than I'd wanted since the office is in another zone
    private Vector3 Path_Inside_Clinic_ToGatherPointE_NearComputer_Andre = new Vector3(-89.65f, 1f, -34.3f);
    /// <summary>
    /// Andre alternates between this office point and the computer point above through his work
    /// block. His schedule tags both points Shop Zone, like the rest of his trip outside the
    /// bedroom zone.
    /// </summary>
    private Vector3 Path_Inside_Clinic_ToGatherPointF_Office_Andre = new Vector3(-143.34f, 1f, -0.77f);

    // Harold
    private Vector3 Path_Inside_GeneralStore_ToGatherPointA_InFrontOfCounter_Harold = new Vector3(-107.84f, 1f, -42.04f);
    /// <summary>
    /// Harold's day in the store visits the cash bin, front of counter, behind counter, front again
    /// and the cash bin again before he leaves.
    /// </summary>
    private Vector3 Path_Inside_GeneralStore_ToGatherPointG_BehindCounter_Harold = new Vector3(-108.69f, 1f, -47.76f);
    private Vector3 Path_Inside_GeneralStore_ToGatherPointH_FastCashBin_Harold = new Vector3(-98.22f, 1f, -24.47f);

    // Penelope
    private Vector3 Path_Inside_GardeningShop_ToGatherPointF_BehindCounterRight_Penelope = new Vector3(-56.87f, 9.6f, -60.67f);
    /// <summary>
    /// Camellia's counter point is the counterpart of Penelope's right-counter point above. Both
    /// gardeners walk to the bottom-of-stairs point below before holding at their counters.
    /// </summary>
    private Vector3 Path_Inside_GardeningShop_ToGatherPointG_BehindCounterLeft_Camellia = new Vector3(-109.13f, 9.57f, -60.72f);
    private Vector3 Path_Inside_GardeningShop_ToGatherPointH_BottomOfStairs = new Vector3(-82.72f, 9.7f, -77.41f);
    /// <summary>
    /// Entry pair used by both gardeners. Going in, they walk to
    /// Path_GardeningShopLV2_ToGardeningShop, warp to this point and walk down; going out, they
    /// walk to this point and warp back to the other one. Both warps keep the Shop Zone tag, so the
    /// zone string does not change here.
    /// </summary>
    private Vector3 Path_GardeningShop_ToGardeningShopLV2 = new Vector3(-83.51f, 8.27f, -62.61f);
    private Vector3 Path_GardeningShopLV2_ToGardeningShop = new Vector3(-117.23f, 4.83f, -78.75f);



    /// <summary>
    /// Each walk method overwrites this with its tDay argument; the entries themselves receive tDay
    /// directly.
    /// </summary>
    private int typeOfDay;

    /// <summary>
    /// Opening hour read only by Camellia's schedule, which starts her departure one hour before
    /// it. As a public MonoBehaviour field, an Inspector value replaces this default. Penelope's
    /// start uses a fixed minute count and does not follow this field.
    /// </summary>
    public int GardeningShop_OpeningTime = 9;

    /// <summary>
    /// Kaho's day takes her from the bedroom to her dining-room point, then across the Junction,
    /// Town and Mountain zones to her mountain gather point and back the same way. There are only
    /// three CalculateFinalTime steps (480, 60 and 120 minutes), so all walking entries between two
    /// steps carry the same rHour and rMin.
    /// </summary>
    private void AddWalk_Kaho_WorkDayA(int tDay, string tNPCName = "Kaho", int tHour = 0, int tMin = 0)
    {

        // Zone string attached to every entry; each block below reassigns it before the first
        // entry in its zone.
        string tTemp = "";
        typeOfDay = tDay;
        string NPCAssignedName = tNPCName;
        // Reset the shared clock from the arguments; with the defaults 0 and 0 the schedule counts
        // from midnight.
        rHour = tHour;
        rMin = tMin;
        // INSIDE Kaho's house to the gathering point
        {
            tTemp = "NPC Homes2 Zone";
            // The opening warp passes false as its last argument, while every later call in these
            // methods passes true or omits it. Like all warp calls, it takes no hour or minute.
            STAY_AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_ToGatherPointA_Inside_KahoBedroom, false);

            // INITIAL KAHO TIME ACT DEPENDENT for time 830
            CalculateFinalTime(rHour, rMin, 8 * 60, false);
            // NearDoor_Inside_KahoBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Inside_KahoBedroom, true);

            // OUTSIDE KAHO'S HOUSE
            tTemp = "NPC Homes Zone";
            // NearDoor_Outside_KahoBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_KahoBedroom, true);


            // KAHO GATHERING POINT B IN-PLACE for time 900
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_JapaneseHome_ToGatherPointB_DiningRoom_Kaho, true);
            // JapaneseHome to destination
            CalculateFinalTime(rHour, rMin, 60, false);
            // The walk to the house exit is stamped after the 60-minute step, so it is the first
            // entry whose clock reading comes after the dining-room hold.
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_JapaneseHome_ToJunction, true);


            // JUNCTION ZONE for time 1000
            tTemp = "Junction Zone";
            // JunctionZone_ToJapaneseHouse
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_JunctionZone_ToJapaneseHouse, true);
            // JunctionZone_ToJapaneseHouseCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_JunctionZone_ToJapaneseHouseCrossroad, true);
            // JunctionZone_TownCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_JunctionZone_TownCrossroad, true);
            // JunctionZone_ToTown
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_JunctionZone_ToTown, true);

            // TOWN ZONE for time 1018
            tTemp = "Town Zone";
            // TownZone_ToJunction
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_TownZone_ToJunction);
            // TownZone_JunctionCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_JunctionCrossroad, true);
            // TownZone_ToRightOfBridge
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToRightOfBridge, true);
            // TownZone_ToLeftOfBridge
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToLeftOfBridge, true);
            // TownZone_ToMountainCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToMountainCrossroad, true);
            // TownZone_ToMountain
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToMountain, true);

            // MOUNTAIN ZONE for time 1036
            tTemp = "Mountain Zone";
            //MountainZone_ToTown
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_MountainZone_ToTown);
            //MountainZone_ToTownCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_MountainZone_ToTownCrossroad, true);
            //MountainZone_ToGatherPointA_Kaho
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_MountainZone_ToGatherPointA_Kaho, true);
            // Mountain explicit to gather point quickness at 1130
            CalculateFinalTime(rHour, rMin, 120, false);
            // The return leg retraces the outbound points in reverse, stamped after the 120-minute
            // hold. That is 480 + 60 + 120 = 660 minutes after the starting time, and every
            // remaining entry reads this same value.
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_MountainZone_ToTownCrossroad, true);
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_MountainZone_ToTown, true);




            // TOWN ZONE for time 1218
            tTemp = "Town Zone";
            // TownZone_ToMountain
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_TownZone_ToMountain);
            // TownZone_ToMountainCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToMountainCrossroad, true);
            // TownZone_ToLeftOfBridge
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToLeftOfBridge, true);
            // TownZone_ToRightOfBridge
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToRightOfBridge, true);
            // TownZone_JunctionCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_JunctionCrossroad, true);
            // TownZone_ToJunction
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_TownZone_ToJunction, true);


            // JUNCTION ZONE for time 1236
            tTemp = "Junction Zone";
            // JunctionZone_ToTown
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_JunctionZone_ToTown);
            // JunctionZone_TownCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_JunctionZone_TownCrossroad, true);
            // JunctionZone_ToJapaneseHouseCrossroad
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_JunctionZone_ToJapaneseHouseCrossroad, true);
            // JunctionZone_ToJapaneseHouse
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_JunctionZone_ToJapaneseHouse, true);


            // NPCHomesZone for time 1254
            tTemp = "NPC Homes Zone";
            // NPCHomesZone_ToJunction
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_Inside_JapaneseHome_ToJunction, true);
            // NPCHomesZone_NearDoor_Outside_KahoBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Outside_KahoBedroom, true);

            // Back in the bedroom zone. This warp to the inside door point is the counterpart of
            // the warp out at the start of the day.
            tTemp = "NPC Homes2 Zone";
            // NPCHomes2Zone_NearDoor_Inside_KahoBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Inside_KahoBedroom, true);
            // NPCHomes2Zone_ToGatherPointA_Inside_KahoBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_ToGatherPointA_Inside_KahoBedroom, true);

        }

    }

    // ANDRE
    private void AddWalk_Andre_WorkDayA(int tDay, string tNPCName = "Andre", int tHour = 0, int tMin = 0)
    {

        // Andre's day runs from his bedroom into the Shop Zone, through three intermediate points
        // at one-minute steps, then alternates between the clinic computer and office points. He
        // returns home through the same points in reverse. After the 420-minute start, the minute
        // arguments add 4 + 495 + 4 = 503.
        string tTemp = "";
        typeOfDay = tDay;
        string NPCAssignedName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // INSIDE Andre's house to the gathering point
        {
            tTemp = "NPC Homes2 Zone";
            STAY_AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_ToGatherPointA_Inside_AndreBedroom, false);

            // 7 * 60 = 420 minutes, one hour less than Kaho's 480 and one hour more than Nancy's
            // 360.
            CalculateFinalTime(rHour, rMin, 7 * 60, false);
            // NearDoor_Inside_AndreBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Inside_AndreBedroom, true);

            // OUTSIDE ANDRE'S HOUSE
            tTemp = "Shop Zone";
            // NearDoor_Outside_AndreBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_AndreBedroom, true);

            // Andre clinic transition.
            CalculateFinalTime(rHour, rMin, 1, false);
            // Three intermediate points given as literals, each preceded by a one-minute step, so
            // consecutive holds are one minute apart. The same coordinates are visited in reverse
            // order on the way out of the clinic.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, new Vector3(257.3f, 10.04f, 7.77f), true);

            CalculateFinalTime(rHour, rMin, 1, false);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, new Vector3(256.81f, 10f, 1.79f), true);

            CalculateFinalTime(rHour, rMin, 1, false);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, new Vector3(252f, 10.04f, 1.79f), true);

            // This step stamps the first computer-point hold at 420 + 4 = 424 minutes after the
            // starting time, because the warp to the outside door adds no time.
            CalculateFinalTime(rHour, rMin, 1, false);

            // Work days replication - the hours are 9 - 5pm
            {
                // Andre clinic transition.
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointE_NearComputer_Andre, true);

                // around 10AM
                CalculateFinalTime(rHour, rMin, 60, false);
                // Each hold in this block is stamped after its own step, moving between the
                // computer point and the office point; the steps in the block add 60 + 45 + 30 +
                // 60 + 45 + 30 + 45 + 60 + 30 + 60 + 30 = 495 minutes.
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointF_Office_Andre, true);

                CalculateFinalTime(rHour, rMin, 45, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointE_NearComputer_Andre, true);

                // around 11AM
                CalculateFinalTime(rHour, rMin, 30, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointF_Office_Andre, true);

                CalculateFinalTime(rHour, rMin, 60, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointE_NearComputer_Andre, true);

                // around 12PM
                CalculateFinalTime(rHour, rMin, 45, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointF_Office_Andre, true);

                CalculateFinalTime(rHour, rMin, 30, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointE_NearComputer_Andre, true);
                // around 1PM
                CalculateFinalTime(rHour, rMin, 45, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointF_Office_Andre, true);

                CalculateFinalTime(rHour, rMin, 60, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointF_Office_Andre, true);

                CalculateFinalTime(rHour, rMin, 30, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointE_NearComputer_Andre, true);

                CalculateFinalTime(rHour, rMin, 60, false);
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointF_Office_Andre, true);

                CalculateFinalTime(rHour, rMin, 30, false);
                // The last hold of the work block reuses the third intermediate point, which
                // starts the reverse trip to the door.
                STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, new Vector3(252f, 10f, 1.79f), true);
            }


            CalculateFinalTime(rHour, rMin, 1, false);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, new Vector3(256.81f, 10f, 1.79f), true);

            CalculateFinalTime(rHour, rMin, 1, false);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, new Vector3(257.3f, 10f, 7.77f), true);

            CalculateFinalTime(rHour, rMin, 1, false);

            // Andre clinic transition.
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Outside_AndreBedroom, true);

            // One more minute before the warp home. The warp itself is untimed, so the final walk
            // to the bedroom point reads the clock as it stands after this step.
            CalculateFinalTime(rHour, rMin, 1, false);

            // INSIDE HOUSE
            tTemp = "NPC Homes2 Zone";
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Inside_AndreBedroom, true);
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_ToGatherPointA_Inside_AndreBedroom, true);
        }
    }

    // NANCY
    private void AddWalk_Nancy_WorkDayA(int tDay, string tNPCName = "Nancy", int tHour = 0, int tMin = 0)
    {

        // Nancy's day goes from the bedroom and door straight to the clinic counter, then through
        // a single 6 * 60 * 2 = 720-minute hold. After that she warps directly from the counter
        // back to her inside door, with no outside-door entry on the way home.
        string tTemp = "";
        typeOfDay = tDay;
        string NPCAssignedName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // INSIDE Nancy's house to the gathering point
        {
            tTemp = "NPC Homes2 Zone";
            // The 6 * 60 = 360-minute step that follows gives the same opening wait as Rufus's
            // schedule.
            STAY_AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_ToGatherPointA_Inside_NancyBedroom, false);

            // INITIAL NANCY TIME  for time 9am
            CalculateFinalTime(rHour, rMin, 6 * 60, false);
            // NearDoor_Inside_NancyBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Inside_NancyBedroom, true);

            // OUTSIDE Nancy's CLINIC
            tTemp = "Shop Zone";
            // NearDoor_Outside_NancyBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_NancyBedroom, true);

            // At work, just waiting at the work station
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_Clinic_ToGatherPointB_BehindCounter, true);

            // after work she goes home - it's been 12 hours total
            CalculateFinalTime(rHour, rMin, 6 * 60 * 2, false);


            // INSIDE Nancy's house at homewards bound
            tTemp = "NPC Homes2 Zone";
            // NearDoor_Inside_NancyBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Inside_NancyBedroom, true);

            // ToGatherPointA_Inside_NancyBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_ToGatherPointA_Inside_NancyBedroom, true);
        }

    }

    // HAROLD
    private void AddWalk_Harold_WorkDayA(int tDay, string tNPCName = "Harold", int tHour = 0, int tMin = 0)
    {

        // Harold's day enters the Shop Zone and has five holds inside the general store, separated
        // by steps of 30, 30, 120 and 30 minutes. A final 30-minute step comes before he walks to
        // his outside door and warps home. After the 540-minute start, the steps add 240 minutes.
        string tTemp = "";
        typeOfDay = tDay;
        string NPCAssignedName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // INSIDE Harold's house to the gathering point
        {
            tTemp = "NPC Homes2 Zone";
            // 9 * 60 = 540 minutes follows, the longest of the fixed opening waits in these
            // schedules.
            STAY_AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_ToGatherPointA_Inside_HaroldBedroom, false);

            // INITIAL Harold TIME  for time 9 am
            CalculateFinalTime(rHour, rMin, 9 * 60, false);

            // NearDoor_Inside_HaroldBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Inside_HaroldBedroom, true);

            // OUTSIDE HaroldS HOUSE
            tTemp = "Shop Zone";
            // NearDoor_Outside_HaroldBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_HaroldBedroom, true);
            // Inside General Store set - they need the bottom of the store. Start the day by cashing in.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GeneralStore_ToGatherPointH_FastCashBin_Harold, true);


            // time passes 30mins
            CalculateFinalTime(rHour, rMin, 30, false);
            // Each store hold reads the clock right after its step: the cash bin at start + 540
            // minutes, then the front of the counter at start + 570.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GeneralStore_ToGatherPointA_InFrontOfCounter_Harold, true);


            // time passes 30mins
            CalculateFinalTime(rHour, rMin, 30, false);
            // Behind the counter at start + 600, held through the 120-minute step below.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GeneralStore_ToGatherPointG_BehindCounter_Harold, true);


            // between 1030 -- 1230, then back to point A around  1230
            CalculateFinalTime(rHour, rMin, 2 * 60, false);
            // Front of the counter again at start + 720; the cash bin follows at + 750 and the
            // walk to the door at + 780.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GeneralStore_ToGatherPointA_InFrontOfCounter_Harold, true);

            // END THE DAY

            // 30 mins
            CalculateFinalTime(rHour, rMin, 30, false);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GeneralStore_ToGatherPointH_FastCashBin_Harold, true);


            // 30 mins -  Around this time he's ready to leave the shop and go back to his house
            CalculateFinalTime(rHour, rMin, 30, false);

            // OUTSIDE HAROLD'S HOUSE
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Outside_HaroldBedroom, true);

            // INSIDE HOUSE
            tTemp = "NPC Homes2 Zone";
            // The walk to the outside door above keeps the Shop Zone tag; the zone string changes
            // only for this warp inside.
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Inside_HaroldBedroom, true);
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_ToGatherPointA_Inside_HaroldBedroom, true);
        }
    }

    // PENELOPE - GARDENER
    private void AddWalk_Penelope_WorkDayA(int tDay, string tNPCName = "Penelope", int tHour = 0, int tMin = 0)
    {

        // Penelope's day runs through the shop's two-level entry: outside door, entry point, warp,
        // bottom of stairs, right counter, one 480-minute hold, then the same points in reverse.
        // The only clock steps are the 375-minute start and the 480-minute hold, so every timed
        // entry reads one of two clock values.
        string tTemp = "";
        typeOfDay = tDay;
        string NPCAssignedName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // INSIDE Penelope's house to the gathering point
        {
            tTemp = "NPC Homes2 Zone";
            // The 6 * 60 + 15 = 375-minute step that follows is fixed and does not read
            // GardeningShop_OpeningTime.
            STAY_AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_ToGatherPointA_Inside_PenelopeBedroom, false);

            // INITIAL PENELOPE TIME for time 9:15
            CalculateFinalTime(rHour, rMin, 6 * 60 + 15, false);
            // NearDoor_Inside_PenelopeBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Inside_PenelopeBedroom, true);

            // OUTSIDE Penelope'S HOUSE
            tTemp = "Shop Zone";
            // NearDoor_Outside_PenelopeBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_PenelopeBedroom, true);
            // PATH to the store, enter warp, then walk into gardening shop lv2 area entrance
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_GardeningShopLV2_ToGardeningShop, true);
            // This warp keeps Shop Zone and uses the call form without the trailing bool, like the
            // matching warp on the way out.
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_GardeningShop_ToGardeningShopLV2);
            // Let them wander down the stairs, then set the target after participating downstairs
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GardeningShop_ToGatherPointH_BottomOfStairs, true);

            // Inside Gardening Shop set - they need the bottom of the store. Start the day with checking out boxes right.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GardeningShop_ToGatherPointF_BehindCounterRight_Penelope, true);

            // 8 hours checking out boxes right
            CalculateFinalTime(rHour, rMin, 8 * 60, false);
            // End the day by heading back up the stairs
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GardeningShop_ToGatherPointH_BottomOfStairs, true);
            // She walks to the entry point, then warps back to the outdoor-side point. The next
            // warp to the outside door also keeps Shop Zone, so the exit uses two warps in a row.
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_GardeningShop_ToGardeningShopLV2, true);
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_GardeningShopLV2_ToGardeningShop);

            // OUTSIDE PENELOPE'S HOUSE
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_PenelopeBedroom, true);
            // INSIDE HOUSE
            tTemp = "NPC Homes2 Zone";
            // The zone string changes here for the first time since morning, as she warps into the
            // bedroom zone.
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Inside_PenelopeBedroom, true);
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_ToGatherPointA_Inside_PenelopeBedroom, true);
        }
    }

    // CAMELLIA - GARDENER
    private void AddWalk_Camellia_WorkDayA(int tDay, string tNPCName = "Camellia", int tHour = 0, int tMin = 0)
    {

        // Camellia's route matches Penelope's except for the counter point and the start time,
        // which comes from GardeningShop_OpeningTime. With the default of 9, the step is 60 * 9 -
        // 60 = 480 minutes. An opening hour of 1 gives a step of 0, and 0 gives -60.
        string tTemp = "";
        typeOfDay = tDay;
        string NPCAssignedName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // INSIDE Camellia's house to the gathering point
        {
            tTemp = "NPC Homes2 Zone";
            STAY_AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_ToGatherPointA_Inside_CamelliaBedroom, false);

            // INITIAL CAMELLIA TIME configured automatically based on the shop opening time
            CalculateFinalTime(rHour, rMin, 60 * GardeningShop_OpeningTime - 60, false);
            // NearDoor_Inside_CamelliaBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Inside_CamelliaBedroom, true);


            // OUTSIDE CAMELLIA'S HOUSE
            tTemp = "Shop Zone";
            // NearDoor_Outside_CamelliaBedroom
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_CamelliaBedroom, true);
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_GardeningShopLV2_ToGardeningShop, true);
            // Entry into the shop: she walks to the outdoor-side point, warps inside, then walks
            // down to the stairs, and the zone string stays Shop Zone throughout.
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_GardeningShop_ToGardeningShopLV2);
            // Let them wander down the stairs, then set the target after participating downstairs
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GardeningShop_ToGatherPointH_BottomOfStairs, true);
            // Inside Gardening Shop set - they need the bottom of the store. Start the day behind the left counter.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GardeningShop_ToGatherPointG_BehindCounterLeft_Camellia, true);

            // 8 hours behind the counter
            CalculateFinalTime(rHour, rMin, 8 * 60, false);
            // End the day by heading back up the stairs
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_GardeningShop_ToGatherPointH_BottomOfStairs, true);
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_GardeningShop_ToGardeningShopLV2, true);
            // Two consecutive warps take her back through the shop entry pair and then to her
            // outside door, with no walk in between.
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_GardeningShopLV2_ToGardeningShop);
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_CamelliaBedroom, true);

            // INSIDE HOUSE
            tTemp = "NPC Homes2 Zone";
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Inside_CamelliaBedroom, true);
            // The final walk to her bedroom point is stamped at start + 480 + 480 with the default
            // opening hour.
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_ToGatherPointA_Inside_CamelliaBedroom, true);
        }
    }

    // RUFUS - FARM SIMS DUDE
    private void AddWalk_Rufus_WorkDayA(int tDay, string tNPCName = "Rufus", int tHour = 0, int tMin = 0)
    {

        // Rufus's day goes from the bedroom to his outside door, then a hold inside his home, then
        // into the OtherFarm Zone for four field holds, each followed by a 60-minute step. He then
        // returns home for a 480-minute rest before going to his door and bedroom. After the
        // 360-minute start, the steps add 60 * 5 + 480 = 780 minutes, so the bedroom entry comes
        // 1140 minutes after the starting time.
        string tTemp = "";
        typeOfDay = tDay;
        string NPCAssignedName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // INSIDE HOUSE to the gathering point
        {
            tTemp = "NPC Homes2 Zone";
            STAY_AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_ToGatherPointA_Inside_RufusBedroom, false);

            // INITIAL Rufus TIME inside house
            CalculateFinalTime(rHour, rMin, 6 * 60, false);
            // NearDoor_Inside_RufusBedroom
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Inside_RufusBedroom, true);

            // His outside door and home interior points share the NPC Homes Zone tag, so no zone
            // change separates them.
            tTemp = "NPC Homes Zone";

            // OUTSIDE RufusS HOUSE
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Outside_RufusBedroom, true);

            // Inside House 
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_SunflowerHome_ToGatherPointA_Rufus, true);

            // after preparing his stuff, takes an hour to go to the other farm day 1
            CalculateFinalTime(rHour, rMin, 60, false);
            // INSIDE HOUSE
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_SunflowerHome_ToOtherFarm, true);


            // other farm zone!
            tTemp = "OtherFarm Zone";
            // This arrival warp matches the Path_Inside_SunflowerHome_ToOtherFarm exit. The first
            // field hold is stamped at 360 + 60 = 420 minutes after the start, because no step
            // comes between the exit walk and that hold.
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_OtherFarmZone_ToSunflowerHome, true);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_OtherFarmZone_ToGatherPointA_ToRight_Rufus, true);

            // after hunting, takes an hour to leave the forest and heads to the small farm for harvesting.
            CalculateFinalTime(rHour, rMin, 60, false);
            // Each further field hold is stamped after a 60-minute step: B at start + 480, C at +
            // 540 and D at + 600.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_OtherFarmZone_ToGatherPointB_ToRight_Rufus, true);

            // harvesting takes an hour, bt the n he's done and heads back to regroup with maria.
            CalculateFinalTime(rHour, rMin, 60, false);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_OtherFarmZone_ToGatherPointC_Rufus, true);

            // after regroup with maria, heads home.
            CalculateFinalTime(rHour, rMin, 60, false);
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_OtherFarmZone_ToGatherPointD_Rufus, true);

            // back home, he's exhausted after a tough day out in the field.
            CalculateFinalTime(rHour, rMin, 60, false); // sleepy time :3
            // The walk back to the farm's home-side point comes at start + 660 and is still tagged
            // OtherFarm Zone.
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_OtherFarmZone_ToSunflowerHome, true);


            // Back home at the farm
            tTemp = "NPC Homes Zone";
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_Inside_SunflowerHome_ToOtherFarm, true);
            // Home hold at start + 660; the 480-minute rest below moves the last two entries to
            // start + 1140.
            STAY_AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_Inside_SunflowerHome_ToGatherPointA_Rufus, true);

            // rest for the entire day...
            CalculateFinalTime(rHour, rMin, 8 * 60, false); // good morning :3

            // START THE NEXT DAY
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_NearDoor_Outside_RufusBedroom, true);

            // INSIDE HOUSE
            tTemp = "NPC Homes2 Zone";
            AddNPCLocationToInfoArrayWarp(NPCAssignedName, tDay, tTemp, Path_NearDoor_Inside_RufusBedroom, true);
            // This closes the schedule at the same bedroom point the opening warp used.
            AddNPCLocationToInfoArray(NPCAssignedName, tDay, rHour, rMin, tTemp, Path_ToGatherPointA_Inside_RufusBedroom, true);
        }
    }


}
