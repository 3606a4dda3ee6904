/*
 * Builds a one-day movement schedule for each of five NPCs by making ordered calls into the shared
 * location helpers of this class. Each method first copies its arguments into the shared fields
 * typeOfDay, rHour and rMin. It then adds waypoints zone by zone, setting tLocationToAdd to a zone
 * label before the calls that belong to that zone. Warp calls take no hour or minute, while the
 * plain and STAY_ calls are handed the current rHour and rMin. CalculateFinalTime is called
 * between them with a minute count, so every later waypoint's time depends on what it leaves in
 * those fields. The order of calls is the route itself, and outbound and return legs list the same
 * waypoints mirrored, so a change on one leg usually needs the matching change on the other.
 */
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Phillip's route starts in his bedroom, goes down both mansion floors and through the
    /// vineyard, junction and town into the arcade, then returns along the same waypoints in
    /// reverse. tHour and tMin set the clock the first timed waypoints receive, and tNPCName,
    /// "Phillip" by default, is passed as the name to every call.
    /// </summary>
    void AddWalk_Phillip_WorkDayA(int tDay, string tNPCName = "Phillip", int tHour = 0, int tMin = 0)
    {
        //Add NPC
        string tLocationToAdd = "";
        // tDay is also passed to every call, so typeOfDay and the argument hold the same value for
        // the rest of the method.
        typeOfDay = tDay;
        string npc_Name_Temp = tNPCName;
        // rHour and rMin are shared fields, not locals, and every timed call below reads them
        // again, so they must be assigned before the first waypoint.
        rHour = tHour;
        rMin = tMin;
        //------
        //Add NPC
        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        // The opening placement uses the warp form, which takes no time, with the flag false like
        // the outdoor zone borders further down.
        STAY_AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_ToGatherPointA_Inside_PhillipBedroom, false);

        // 420 minutes is 7 hours, so from the default start of 0:00 the leave time is 7:00. No
        // return value is kept, so the next waypoint gets whatever CalculateFinalTime leaves in
        // rHour and rMin.
        CalculateFinalTime(rHour, rMin, 420);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_NearDoor_Inside_PhillipBedroom);

        tLocationToAdd = "NPC Homes Zone"; //CHANGE FROM HERE

        // In this method the warp flag is true at every door and stair crossing and false at every
        // outdoor zone border, so keep that pattern when adding crossings.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_NearDoor_Outside_PhillipBedroom, true);

        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV2_NearStairs);

        // Going down the stairs, the walk ends on the LV2 path toward LV1 and the warp lands on
        // the LV1 path toward LV2. Each floor change pairs a path with its opposite on the other
        // floor.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV2_ToLV1);

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_MansionLV1_ToLV2, true);

        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV1_ToMidBottomStairs);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV1_ToVineyard);

        tLocationToAdd = "Vineyard Zone"; //CHANGE FROM HERE

        // Entering the vineyard uses the path named for the mansion, the same pairing of opposite
        // paths used at each zone border.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_VineyardZone_ToMansion, false);

        // The twelve vineyard waypoints run from the mansion side to the junction side; the return
        // leg lists the same twelve in reverse, with ToJunction and ToMansion swapping roles as
        // warp target and last step.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToMansionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad6);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad5);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad4);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad3);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad2);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunction);

        tLocationToAdd = "Junction Zone"; //CHANGE FROM HERE

        // The junction is entered on the orchard-side path, and the walk heads for the town
        // crossroad.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_JunctionZone_ToOrchard, false);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_OrchardCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_ToTown);

        tLocationToAdd = "Town Zone"; //CHANGE FROM HERE

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_TownZone_ToJunction, false);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_TownZone_JunctionCrossroad);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_TownZone_ToArcadeCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_TownZone_ToArcade);

        tLocationToAdd = "Shop Zone"; //CHANGE FROM HERE

        // The arcade stop is a STAY_ warp with flag true, and its path name states it must be
        // warped to, not walked. The second 420-minute call follows it, putting 7 hours between
        // this stop and the walk home.
        STAY_AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_ArcadeLV1_ToGatherPointD_BehindRaceCounter_MustWarpNotWalkHere, true);

        CalculateFinalTime(rHour, rMin, 420);

        // The label goes back to Town Zone without the marker comment, which starts the return
        // leg.
        tLocationToAdd = "Town Zone";

        // Leaving the arcade lands on Path_TownZone_ToArcade, the last outbound town waypoint, so
        // the return begins exactly where the walk in ended.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_TownZone_ToArcade, true);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_TownZone_ToArcadeCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_TownZone_JunctionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_TownZone_ToJunction);

        tLocationToAdd = "Junction Zone"; //CHANGE FROM HERE

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_JunctionZone_ToTown, false);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_OrchardCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_ToOrchard);

        tLocationToAdd = "Vineyard Zone"; //CHANGE FROM HERE

        // The vineyard is re-entered on the junction-side path, and the following waypoints mirror
        // the morning list.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_VineyardZone_ToJunction, false);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad2);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad3);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad4);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad5);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad6);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToMansionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToMansion);

        tLocationToAdd = "NPC Homes Zone"; //CHANGE FROM HERE

        // Inside the mansion the morning stair pairing is reversed: LV1 toward LV2, then a warp
        // onto LV2 toward LV1.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_MansionLV1_ToVineyard, true);

        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV1_ToMidBottomStairs);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV1_ToLV2);
        
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_MansionLV2_ToLV1, true);

        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV2_NearStairs);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_NearDoor_Outside_PhillipBedroom);

        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        // The day ends on the same bedroom gather point the schedule started from, so the next
        // day's opening warp is continuous with it.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_NearDoor_Inside_PhillipBedroom, true);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_ToGatherPointA_Inside_PhillipBedroom);
    }
    /// <summary>
    /// Winter's route goes from the bedroom through the mansion lounge and first floor, the
    /// vineyard and the junction to the old mines entrance. She then warps into the holding area,
    /// waits there, and walks back the same way.
    /// </summary>
    void AddWalk_Winter_WorkDayA(int tDay, string tNPCName = "Winter", int tHour = 0, int tMin = 0)
    {
        //Add NPC
        string tLocationToAdd = "";
        typeOfDay = tDay;
        string npc_Name_Temp = tNPCName;
        rHour = tHour;
        rMin = tMin;
        //------
        //Add NPC
        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        STAY_AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_ToGatherPointA_Inside_WinterBedroom, false);

        // 360 minutes is 6 hours, one hour less than Phillip's 420, so with equal tHour and tMin
        // Winter's leave time comes first.
        CalculateFinalTime(rHour, rMin, 360);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_NearDoor_Inside_WinterBedroom);

        tLocationToAdd = "NPC Homes Zone"; //CHANGE FROM HERE

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_NearDoor_Outside_WinterBedroom, true);

        // Winter goes through the lounge rather than the stairs Phillip uses. The walk ends on the
        // lounge path toward level 1 and the warp lands on the level 1 path toward the lounge.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLounge_ToLevel1);

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_MansionLV1_ToLounge, true);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV1_ToVineyard);

        tLocationToAdd = "Vineyard Zone"; //CHANGE FROM HERE

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_VineyardZone_ToMansion, false);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToMansionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad6);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad5);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad4);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad3);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad2);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunction);

        tLocationToAdd = "Junction Zone"; //CHANGE FROM HERE

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_JunctionZone_ToOrchard, false);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_OrchardCrossroad);
        // At the orchard crossroad the route turns toward the old mines instead of the town
        // crossroad.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_ToOldMinesCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_ToOldMines);

        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        // At the old mines entrance the label changes to NPC Homes2 Zone. The warp and the STAY_
        // entry after it use the same holding-area path, so both entries sit at one point.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_NearDoor_Inside_HoldingAreaForNPCs, true);

        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_NearDoor_Inside_HoldingAreaForNPCs);

        // 480 minutes, 8 hours, separates the holding-area stay from the walk back. The Junction
        // Zone label is restored only after this call.
        CalculateFinalTime(rHour, rMin, 480);
        tLocationToAdd = "Junction Zone"; //CHANGE FROM HERE

        // The return warp lands on Path_JunctionZone_ToOldMines, the last outbound junction
        // waypoint, and the junction steps after it are the outbound ones reversed.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_JunctionZone_ToOldMines, true);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_ToOldMinesCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_OrchardCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_JunctionZone_ToOrchard);

        tLocationToAdd = "Vineyard Zone"; //CHANGE FROM HERE

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_VineyardZone_ToJunction, false);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad2);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad3);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad4);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad5);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToJunctionCrossroad6);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampA);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToBottomOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToTopOfRampB);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToMansionCrossroad);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_VineyardZone_ToMansion);

        tLocationToAdd = "NPC Homes Zone"; //CHANGE FROM HERE

        // The return through the mansion mirrors the morning: the level 1 path toward the lounge,
        // then a warp onto the lounge path toward level 1.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_MansionLV1_ToVineyard, true);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_MansionLV1_ToLounge);

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_MansionLounge_ToLevel1, true);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_NearDoor_Outside_WinterBedroom);

        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        // Winter also finishes on her starting bedroom gather point.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_NearDoor_Inside_WinterBedroom, true);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_ToGatherPointA_Inside_WinterBedroom);
    }

    /// <summary>
    /// Aderly's whole day keeps one zone label, moving between snail cave gather points A to D in a
    /// repeating cycle with no walk to or from a bedroom.
    /// </summary>
    void AddWalk_Aderly_WorkDayA(int tDay, string tNPCName = "Aderly", int tHour = 0, int tMin = 0)

    {
        //Add NPC
        string tLocationToAdd = "";
        typeOfDay = tDay;
        string npc_Name_Temp = tNPCName;
        rHour = tHour;
        rMin = tMin;
        //------
        //Add NPC
        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        // Unlike the other methods, the opening placement uses the plain warp, not STAY_, and the
        // STAY_ entry right after it names the same gather point A.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_Inside_SnailCave_GatherPointA_Aderly, false);
        //  Add NPC Loop IDLE----------------------------------------
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointA_Aderly);
        // The gaps between stops are 480, then 120 and 180, then four more of 120 minutes, for
        // 1260 minutes or 21 hours in all. Each gather point is added after the gap before it, so
        // the longest gap follows the first entry at A.
        CalculateFinalTime(rHour, rMin, 480);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointB_Aderly);
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointC_Aderly);
        CalculateFinalTime(rHour, rMin, 180);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointD_Aderly);
        CalculateFinalTime(rHour, rMin, 120);
        // From the second A onward the cycle repeats with 120-minute gaps only, and every entry is
        // the plain form.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointA_Aderly);
        CalculateFinalTime(rHour, rMin, 120);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointB_Aderly);
        CalculateFinalTime(rHour, rMin, 120);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointC_Aderly);
        CalculateFinalTime(rHour, rMin, 120);
        // No gap follows this last D, so it is the final entry of Aderly's day.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_SnailCave_GatherPointD_Aderly);
    }
    /// <summary>
    /// Mia's schedule never leaves her bedroom gather point A. It has three entries on the same
    /// path, separated by two gaps.
    /// </summary>
    void AddWalk_Mia_WorkDayA(int tDay, string tNPCName = "Mia", int tHour = 0, int tMin = 0)
    {
        //Add NPC
        string tLocationToAdd = "";
        typeOfDay = tDay;
        string npc_Name_Temp = tNPCName;
        rHour = tHour;
        rMin = tMin;
        //------
        //Add NPC
        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE
        STAY_AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_ToGatherPointA_Inside_MiaBedroom, false);
        // 540 minutes is 9 hours, and the two gaps total 1080 minutes or 18 hours. Both the start
        // and the middle entries are STAY_ forms, and only the last entry is plain.
        CalculateFinalTime(rHour, rMin, 540);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_ToGatherPointA_Inside_MiaBedroom);
        CalculateFinalTime(rHour, rMin, 540);
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_ToGatherPointA_Inside_MiaBedroom);

    }
    /// <summary>
    /// Mr. Fuji's day goes from his bedroom door into the fishing shop and cycles through gather
    /// points A, B and C with 60-minute gaps, then returns to the bedroom. His leave time is
    /// derived from FishingStore_OpeningTime.
    /// </summary>
    void AddWalk_MrFuji_WorkDayA(int tDay, string tNPCName = "Mr. Fuji", int tHour = 0, int tMin = 0)
    {
        //Add NPC
        string tLocationToAdd = "";
        typeOfDay = tDay;
        string npc_Name_Temp = tNPCName;
        rHour = tHour;
        rMin = tMin;
        //------
        //Add NPC
        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        STAY_AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_ToGatherPointA_Inside_MrFujiBedroom, false);

        // FishingStore_OpeningTime is treated as hours, converted to minutes and reduced by one
        // hour, so with an opening time of 9 the gap is 60 * 9 - 60 = 480 minutes. Multiplication
        // binds before subtraction, so no parentheses are needed, and an opening time of 1 gives a
        // gap of 0.
        CalculateFinalTime(rHour, rMin, 60 * FishingStore_OpeningTime - 60);

        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_NearDoor_Inside_MrFujiBedroom);

        tLocationToAdd = "Shop Zone"; //CHANGE FROM HERE

        // The label jumps straight from the bedroom to Shop Zone, so the outside-door path and the
        // shop points share the Shop Zone label.
        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_NearDoor_Outside_MrFujiBedroom, true);

        // Twelve STAY_ entries cycle A, B, C four times. A 60-minute call sits between each pair
        // and one more follows the last C, making twelve calls, 720 minutes or 12 hours; with an
        // opening time of 9 that brings the total from the start to 1200 minutes.
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointA_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointB_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointC_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointA_MrFuji);

        CalculateFinalTime(rHour, rMin, 60);

        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointB_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointC_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointA_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointB_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointC_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointA_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointB_MrFuji);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_Inside_FishingShop_ToGatherPointC_MrFuji);
        // This last 60-minute call comes after the final C, so the walk out of the shop is handed
        // rHour and rMin as they stand after it.
        CalculateFinalTime(rHour, rMin, 60);

        // The walk back starts on the outside-door path, still under Shop Zone. The label then
        // returns to NPC Homes2 Zone for the inside door, mirroring the morning crossing.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_NearDoor_Outside_MrFujiBedroom);


        tLocationToAdd = "NPC Homes2 Zone"; //CHANGE FROM HERE

        AddNPCLocationToInfoArrayWarp(npc_Name_Temp, tDay, tLocationToAdd, Path_NearDoor_Inside_MrFujiBedroom, true);

        // Mr. Fuji ends on the bedroom gather point his opening warp used.
        AddNPCLocationToInfoArray(npc_Name_Temp, tDay, rHour, rMin, tLocationToAdd, Path_ToGatherPointA_Inside_MrFujiBedroom);

    }
}
