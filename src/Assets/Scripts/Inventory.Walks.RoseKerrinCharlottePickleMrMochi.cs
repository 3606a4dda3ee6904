/*
 * Builds the work-day walking schedules of five NPCs by passing fixed Vector3 waypoints, zone
 * labels and times to AddNPCLocationToInfoArray, AddNPCLocationToInfoArrayWarp and their STAY_
 * variants. Each AddWalk_ method first writes the day into typeOfDay and the start time into the
 * shared fields rHour and rMin. It then places the NPC at its bedroom spot with a STAY_ warp and
 * records an outing whose return leg largely retraces the outbound waypoints in reverse. Plain
 * entries are points within one zone, and a warp entry carries the label of the zone being
 * entered. rHour and rMin are read from the fields at every call, between CalculateFinalTime steps
 * that take a minute count, so entries must keep their order relative to those steps.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Pathfinding;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Waypoints in Junction Zone, shared by the Charlotte and Pickle walks. ToOtherFarm is where
    /// both enter Junction Zone from OtherFarm Zone and where they leave it again.
    /// </summary>
    Vector3 Path_JunctionZone_OtherFarmCrossroad = new Vector3(167, 14, 195);
    Vector3 Path_JunctionZone_PickleChillingNearOtherFarm = new Vector3(219, 15, 254);
    Vector3 Path_JunctionZone_ToOtherFarm = new Vector3(166, 13, 252);
    Vector3 Path_JunctionZone_ToGranaryCrossroad = new Vector3(261, 15, 265);
    Vector3 Path_JunctionZone_ToGranaryLV2 = new Vector3(265, 21, 261);
    Vector3 Path_JunctionZone_ToAuctionHouseCrossroad = new Vector3(261, 13, 195);
    Vector3 Path_JunctionZone_ToAuctionHouse = new Vector3(262, 10, 195);

    /// <summary>
    /// Waypoints in OtherFarm Zone. ToJunction pairs with Path_JunctionZone_ToOtherFarm as the two
    /// sides of the same crossing, and ToPickleHome is where Pickle arrives on leaving the bedroom.
    /// </summary>
    Vector3 Path_OtherFarmZone_ToJunction = new Vector3(131f, 13.5f, 267f);
    Vector3 Path_OtherFarmZone_ToJunctionCrossroad = new Vector3(132.5f, 13.0f, 196.5f);
    Vector3 Path_OtherFarmZone_ToPickleHomeCrossroad = new Vector3(97, 14, 224);
    Vector3 Path_OtherFarmZone_ToPickleHome = new Vector3(97, 15, 257);
    Vector3 Path_OtherFarmZone_ToBarnShopCrossroad = new Vector3(96, 14, 196);
    Vector3 Path_OtherFarmZone_ToBarnShop = new Vector3(95, 13, 167);
    /// <summary>
    /// Bedroom door points in NPC Homes2 Zone. Each walk reaches its NPC's point here before
    /// warping out, and warps back to it at the end of the day.
    /// </summary>
    Vector3 Path_NearDoor_Inside_RoseBedroom = new Vector3(331.85f, -8f, 1.1f);
    Vector3 Path_NearDoor_Inside_PickleBedroom = new Vector3(367.65f, -8f, 14.8f);
    Vector3 Path_NearDoor_Inside_MrMochiBedroom = new Vector3(403.65f, -8f, -2.15f);
    Vector3 Path_NearDoor_Inside_CharlotteBedroom = new Vector3(367.65f, -8f, -16.855f);
    Vector3 Path_NearDoor_Inside_KerrinBedroom = new Vector3(331.5f, -8f, -14.175f);
    /// <summary>
    /// Bedroom spots where each walk begins, through the opening STAY_ warp, and ends, through its
    /// final entry. Changing one value moves both ends of that NPC's day.
    /// </summary>
    Vector3 Path_ToGatherPointA_Inside_RoseBedroom = new Vector3(314f, -10f, 0.5f);
    Vector3 Path_ToGatherPointA_Inside_PickleBedroom = new Vector3(362f, -10f, 22.51f);
    Vector3 Path_ToGatherPointA_Inside_MrMochiBedroom = new Vector3(411.78f, -10f, 8.38f);
    Vector3 Path_ToGatherPointA_Inside_KerrinBedroom = new Vector3(311f, -10f, -20.14f);
    Vector3 Path_ToGatherPointA_Inside_CharlotteBedroom = new Vector3(396.76f, -10f, -26f);
    /// <summary>
    /// Door points on the NPC Homes Zone side, used as warp targets after leaving a bedroom. There
    /// is no Pickle entry because Pickle's bedroom leads into OtherFarm Zone instead.
    /// </summary>
    Vector3 Path_NearDoor_Outside_KerrinBedroom = new Vector3(312.4f, -8f, -15.199f);
    Vector3 Path_NearDoor_Outside_RoseBedroom = new Vector3(333.8f, -7.7f, -6.95f);
    Vector3 Path_NearDoor_Outside_CharlotteBedroom = new Vector3(336.5f, -8f, -40);
    Vector3 Path_NearDoor_Outside_MrMochiBedroom = new Vector3(344, -8f, -39);

    /// <summary>
    /// Point where Kerrin is warped into Shop Zone on entering the barn shop.
    /// </summary>
    Vector3 Path_Inside_BarnShop_ToOtherFarm = new Vector3(44f, 5.43f, -67.9f);

    /// <summary>
    /// Kerrin's three stopping points inside the barn shop, visited in turn by the STAY_ entries of
    /// AddWalk_Kerrin_WorkDayA.
    /// </summary>
    Vector3 Path_Inside_BarnShop_ToGatherPointA_Kerrin = new Vector3(32f, -2f, -54f);
    Vector3 Path_Inside_BarnShop_ToGatherPointB_Kerrin = new Vector3(65.55f, -2f, -66f);
    Vector3 Path_Inside_BarnShop_ToGatherPointC_Kerrin = new Vector3(54.3f, -2f, -94.6f);



    /// <summary>
    /// Rose's kitchen stops B, C and D. Rose's walk cycles through them in that order four times.
    /// </summary>
    Vector3 Path_Inside_SunflowerHome_ToGatherPointB_Kitchen_Rose = new Vector3(0.8f, -10f, 12.79f);
    Vector3 Path_Inside_SunflowerHome_ToGatherPointC_Kitchen_Rose = new Vector3(-12f, -10f, 0.8f);
    Vector3 Path_Inside_SunflowerHome_ToGatherPointD_Kitchen_Rose = new Vector3(0.8f, -10f, -13f);
    /// <summary>
    /// These two points form a same-zone jump: walks reach SunflowerHomeLV2_ToLV1 and then warp to
    /// SunflowerHome_ToLV2 without changing zone label, and the return leg swaps the two.
    /// </summary>
    Vector3 Path_Inside_SunflowerHome_ToLV2 = new Vector3(-32f, -6f, -10f);
    Vector3 Path_Inside_SunflowerHomeLV2_ToLV1 = new Vector3(-7.1f, 35f, 4.07f);

    /// <summary>
    /// Upper-granary points used only by AddWalk_Pickle_WorkDayB. ToJunction serves as both the
    /// entry warp target and the last point walked to before leaving.
    /// </summary>
    Vector3 Path_Inside_GranaryUpper_ToGatherPointG_PickleSellingBombs = new Vector3(67f, 28f, 5.1f);
    Vector3 Path_Inside_GranaryUpper_ToJunction = new Vector3(96.6f, 31.1f, 0f);
    /// <summary>
    /// Auction-house points in Shop Zone for Charlotte: an entry/exit point and three stops visited
    /// in rotation.
    /// </summary>
    Vector3 Path_Inside_AuctionHouse_ToJunction = new Vector3(50f, -0.315f, -32f);
    Vector3 Path_Inside_AuctionHouse_ToGatherPointA_Charlotte = new Vector3(51f, -2f, -52.3f);
    Vector3 Path_Inside_AuctionHouse_ToGatherPointB_Charlotte = new Vector3(89f, -2f, -66.5f);
    Vector3 Path_Inside_AuctionHouse_ToGatherPointC_Charlotte = new Vector3(76.75f, -2f, -92.09f);


    /// <summary>
    /// Keeps Rose inside the home all day. After the opening bedroom warp, a 420-minute step (7:00
    /// counted from the default 0:00) comes before she walks to the door and warps to NPC Homes
    /// Zone. She then makes 12 STAY_ kitchen stops, cycling B, C, D four times, each followed by a
    /// 60-minute step, and finally walks and warps back to her bedroom spot. The steps total 420 +
    /// 12 × 60 = 1140 minutes, which is 19:00 from 0:00.
    /// </summary>
    void AddWalk_Rose_WorkDayA(int tDay, string tNPCName = "Rose", int tHour = 0, int tMin = 0)
    {
        // Zone label given to every helper call. Each entry receives whatever label is current
        // when it is added, so the label must be reassigned before the first entry in a new zone.
        string currentZoneName = "";
        // typeOfDay, rHour and rMin are class fields shared by every AddWalk_ method, so each
        // method overwrites them with its own arguments before adding entries. tDay is also passed
        // directly to each helper.
        typeOfDay = tDay;
        string tName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        currentZoneName = "NPC Homes2 Zone";
        // The opening entry gets neither a time nor the trailing flag. It sets the NPC's starting
        // spot before any CalculateFinalTime step runs.
        STAY_AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_ToGatherPointA_Inside_RoseBedroom);

        // 420 minutes is 7 hours, the wait given before Rose leaves her bedroom.
        CalculateFinalTime(rHour, rMin, 420);
        // Last point inside NPC Homes2 Zone before the zone changes. It is passed the rHour and
        // rMin current after the 420-minute step.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Inside_RoseBedroom, true);

        currentZoneName = "NPC Homes Zone";
        // Warp into NPC Homes Zone at the outside door that matches
        // Path_NearDoor_Inside_RoseBedroom.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Outside_RoseBedroom, true);
        // No CalculateFinalTime call sits between the door entries and this first kitchen stop, so
        // all three are passed the same rHour and rMin.
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointB_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointC_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointD_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointB_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointC_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointD_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointB_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointC_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointD_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointB_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointC_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToGatherPointD_Kitchen_Rose, true);
        CalculateFinalTime(rHour, rMin, 60);

        // Comes right after the twelfth 60-minute step, so the walk home is passed the time as it
        // stands at the end of the kitchen rotation.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Outside_RoseBedroom, true);

        currentZoneName = "NPC Homes2 Zone";
        // Back in NPC Homes2 Zone. The last entry returns Rose to the spot the opening warp used,
        // closing the day where it began.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Inside_RoseBedroom, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_ToGatherPointA_Inside_RoseBedroom, true);
    }

    /// <summary>
    /// Sends Kerrin from the bedroom down through the SunflowerHome levels, across OtherFarm Zone
    /// and into the barn shop. There Kerrin makes nine STAY_ stops in the order A, B, C, A, B, C,
    /// A, C, A, each followed by a 60-minute step, and then returns the same way. The steps total
    /// 420 + 9 × 60 = 960 minutes, which is 16:00 from 0:00.
    /// </summary>
    void AddWalk_Kerrin_WorkDayA(int tDay, string tNPCName = "Kerrin", int tHour = 0, int tMin = 0)
    {
        string currentZoneName = "";
        typeOfDay = tDay;
        string tName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        currentZoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_ToGatherPointA_Inside_KerrinBedroom);

        CalculateFinalTime(rHour, rMin, 420);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Inside_KerrinBedroom, true);

        currentZoneName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Outside_KerrinBedroom, true);
        // Walks to the LV2 stair point and then warps to the LV1 point under the same zone label.
        // The return leg reverses this pair.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHomeLV2_ToLV1, true);
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_SunflowerHome_ToLV2, true);
        // Exit point of the home toward OtherFarm Zone. The next warp places Kerrin at its
        // OtherFarm-side counterpart.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToOtherFarm, true);

        currentZoneName = "OtherFarm Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToSunflowerHome, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToBarnShopCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToBarnShop, true);

        currentZoneName = "Shop Zone";
        // Entry into Shop Zone at the barn shop door point. The first STAY_ stop directly follows,
        // with no time step in between.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_BarnShop_ToOtherFarm, true);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointA_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointB_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointC_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointA_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointB_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointC_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointA_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointC_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_BarnShop_ToGatherPointA_Kerrin, true);
        CalculateFinalTime(rHour, rMin, 60);

        currentZoneName = "OtherFarm Zone";
        // The warp out of the shop follows the last STAY_ stop (gather point A) and its 60-minute
        // step. No walk back to Path_Inside_BarnShop_ToOtherFarm comes first.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToBarnShop, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToBarnShopCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToSunflowerHome, true);

        currentZoneName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_SunflowerHome_ToOtherFarm, true);
        // The stair jump from the outbound leg is replayed with its two points swapped, going from
        // LV1 up to LV2.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToLV2, true);
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_SunflowerHomeLV2_ToLV1, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Outside_KerrinBedroom, true);

        currentZoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Inside_KerrinBedroom, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_ToGatherPointA_Inside_KerrinBedroom, true);
    }

    /// <summary>
    /// Charlotte follows Kerrin's route out of the home but turns toward Junction Zone and the
    /// auction house. The first step is 420+60 = 480 minutes, one hour later than the other walks
    /// (8:00 counted from 0:00). She makes seven STAY_ stops cycling A, B, C and ending on A, each
    /// followed by 60 minutes, for 480 + 420 = 900 minutes in total, which is 15:00 from 0:00.
    /// </summary>
    void AddWalk_Charlotte_WorkDayA(int tDay, string tNPCName = "Charlotte", int tHour = 0, int tMin = 0)
    {
        string currentZoneName = "";
        typeOfDay = tDay;
        string tName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        currentZoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_ToGatherPointA_Inside_CharlotteBedroom);

        CalculateFinalTime(rHour, rMin, 420+60);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Inside_CharlotteBedroom, true);

        currentZoneName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Outside_CharlotteBedroom, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHomeLV2_ToLV1, true);
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_SunflowerHome_ToLV2, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToOtherFarm, true);
        currentZoneName = "OtherFarm Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToSunflowerHome, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunctionCrossroad, true);

        // Walks to the OtherFarm side of the Junction crossing. The following warp sets the zone
        // label to Junction Zone.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunction, true);
        currentZoneName = "Junction Zone";
        // Every warp that crosses between OtherFarm Zone and Junction Zone in these methods passes
        // false as its last argument. Every other trailing flag passed here is true.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_JunctionZone_ToOtherFarm, false);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_OtherFarmCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToAuctionHouseCrossroad, true);

        // Last Junction point before the auction house. The next warp enters Shop Zone at
        // Path_Inside_AuctionHouse_ToJunction.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToAuctionHouse, true);
        currentZoneName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_AuctionHouse_ToJunction, true);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToGatherPointA_Charlotte, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToGatherPointB_Charlotte, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToGatherPointC_Charlotte, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToGatherPointA_Charlotte, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToGatherPointB_Charlotte, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToGatherPointC_Charlotte, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToGatherPointA_Charlotte, true);
        CalculateFinalTime(rHour, rMin, 60);
        // Walks back to the auction-house entry point after the last 60-minute step, before
        // warping out to Junction Zone.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_AuctionHouse_ToJunction, true);

        currentZoneName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_JunctionZone_ToAuctionHouse, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToAuctionHouseCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_OtherFarmCrossroad, true);

        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToOtherFarm, true);
        currentZoneName = "OtherFarm Zone";
        // Return crossing into OtherFarm Zone, also passing false like the outbound crossing.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToJunction, false);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToSunflowerHome, true);

        currentZoneName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_SunflowerHome_ToOtherFarm, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_SunflowerHome_ToLV2, true);
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_SunflowerHomeLV2_ToLV1, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Outside_CharlotteBedroom, true);

        currentZoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Inside_CharlotteBedroom, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_ToGatherPointA_Inside_CharlotteBedroom, true);
    }

    /// <summary>
    /// Pickle's bedroom door leads straight into OtherFarm Zone at Path_OtherFarmZone_ToPickleHome,
    /// skipping NPC Homes Zone. From there Pickle walks through both crossroads to Junction Zone
    /// and makes a single STAY_ stop near the OtherFarm crossing. A step of 60 * 10 = 600 minutes
    /// follows the stop, before the same route is retraced home. The steps total 420 + 600 = 1020
    /// minutes, which is 17:00 from 0:00.
    /// </summary>
    void AddWalk_Pickle_WorkDayA(int tDay, string tNPCName = "Pickle", int tHour = 0, int tMin = 0)
    {
        string currentZoneName = "";
        typeOfDay = tDay;
        string tName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        currentZoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_ToGatherPointA_Inside_PickleBedroom);

        CalculateFinalTime(rHour, rMin, 420);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Inside_PickleBedroom, true);

        currentZoneName = "OtherFarm Zone";
        // The bedroom's outside counterpart here is an OtherFarm Zone point, unlike the other
        // NPCs, whose bedrooms lead into NPC Homes Zone.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToPickleHome, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToPickleHomeCrossroad, true);

        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunction, true);
        currentZoneName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_JunctionZone_ToOtherFarm, false);
        // The only STAY_ entry of this walk. It gets the time current when Pickle reaches Junction
        // Zone, because no step has run since the 420-minute one.
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_PickleChillingNearOtherFarm, true);

        // 600 minutes (10 hours) separate the stop from the walk home.
        CalculateFinalTime(rHour, rMin, 60 * 10);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToOtherFarm, true);

        currentZoneName = "OtherFarm Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToJunction, false);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToPickleHomeCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToPickleHome, true);


        currentZoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Inside_PickleBedroom, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_ToGatherPointA_Inside_PickleBedroom, true);
    }

    /// <summary>
    /// Matches AddWalk_Pickle_WorkDayA up to Junction Zone, then goes through the granary crossroad
    /// to the granary's second level and warps into Shop Zone. Pickle makes one STAY_ stop at
    /// GatherPointG followed by a 600-minute step, then returns by the reverse route. The steps
    /// again total 1020 minutes, or 17:00 from 0:00.
    /// </summary>
    void AddWalk_Pickle_WorkDayB(int tDay, string tNPCName = "Pickle", int tHour = 0, int tMin = 0)
    {
        string currentZoneName = "";
        typeOfDay = tDay;
        string tName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        currentZoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_ToGatherPointA_Inside_PickleBedroom);

        CalculateFinalTime(rHour, rMin, 420);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Inside_PickleBedroom, true);

        currentZoneName = "OtherFarm Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToPickleHome, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToPickleHomeCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunction, true);
        currentZoneName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_JunctionZone_ToOtherFarm, false);
        // Crossroad, then the raised granary entrance point, walked in that order before the warp
        // into Shop Zone.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToGranaryCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToGranaryLV2, true);

        currentZoneName = "Shop Zone";
        // Enters the upper granary at the same point that the walk later returns to before
        // leaving.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_Inside_GranaryUpper_ToJunction, true);
        STAY_AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_GranaryUpper_ToGatherPointG_PickleSellingBombs, true);
        CalculateFinalTime(rHour, rMin, 60 * 10);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_Inside_GranaryUpper_ToJunction, true);

        currentZoneName = "Junction Zone";
        // The Junction warp back out lands on the granary entrance point, not on the crossroad,
        // mirroring the outbound order.
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_JunctionZone_ToGranaryLV2, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToGranaryCrossroad, true);

        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_JunctionZone_ToOtherFarm, true);
        currentZoneName = "OtherFarm Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_OtherFarmZone_ToJunction, false);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToPickleHomeCrossroad, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_OtherFarmZone_ToPickleHome, true);


        currentZoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Inside_PickleBedroom, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_ToGatherPointA_Inside_PickleBedroom, true);
    }

    /// <summary>
    /// Mr. Mochi goes only from the bedroom into NPC Homes Zone and back. After the 420-minute step
    /// he warps to his outside door point, walks to one fixed point and then gets a 480-minute
    /// (8-hour) step before walking home. The steps total 420 + 480 = 900 minutes, which is 15:00
    /// from 0:00.
    /// </summary>
    void AddWalk_MrMochi_WorkDayA(int tDay, string tNPCName = "Mr. Mochi", int tHour = 0, int tMin = 0)
    {
        string currentZoneName = "";
        typeOfDay = tDay;
        string tName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        currentZoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_ToGatherPointA_Inside_MrMochiBedroom);

        CalculateFinalTime(rHour, rMin, 420);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Inside_MrMochiBedroom, true);

        currentZoneName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Outside_MrMochiBedroom, true);
        // Adds a plain entry at the same point the preceding warp placed him on, with the same
        // rHour and rMin.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Outside_MrMochiBedroom, true);
        // The only waypoint in these walks given inline instead of through a Path_ field, so
        // changes to it must be made here.
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, new Vector3(355.05f, 10, 8.15f), true);

        // Unlike the other walks, Mr. Mochi's single long wait follows a plain entry, not a STAY_
        // entry.
        CalculateFinalTime(rHour, rMin, 480);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_NearDoor_Outside_MrMochiBedroom, true);

        // Reverses the exit: warp to the inside door, then walk to the bedroom spot used by the
        // opening entry.
        currentZoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tName, tDay, currentZoneName, Path_NearDoor_Inside_MrMochiBedroom, true);
        AddNPCLocationToInfoArray(tName, tDay, rHour, rMin, currentZoneName, Path_ToGatherPointA_Inside_MrMochiBedroom, true);
    }
}
