/*
 * Builds a work-day schedule for four NPCs by calling the shared location helpers in route order,
 * one call per waypoint or stay. Each method copies its day, start hour and start minute into the
 * shared typeOfDay, rHour and rMin fields. It then places the NPC by warp at a bedroom point,
 * walks them through zone changes to their work spots and back, and ends at the same bedroom point
 * where it began. Walk and stay calls receive the current rHour and rMin. Warp calls receive only
 * zone and position. CalculateFinalTime's return value is never used, so later timestamps can only
 * be affected through state it shares with these calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Newtonsoft.Json;
using Pathfinding;
using static YourCommonTools.CleanString;
using Newtonsoft.Json.Linq;
using static YourCommonTools.TilemapExtensions;



public partial class Inventory : MonoBehaviour{
    
    /// <summary>
    /// Naomi's route runs from the bedroom in NPC Homes2 Zone to the community center's second
    /// level in NPC Homes3 Zone, cycles through three gather points, then retraces the same
    /// waypoints home. The name defaults to "Naomi" and the start time defaults to 0:00.
    /// </summary>
    private void AddWalk_Naomi_WorkDayA(int tDay, string tNPCName = "Naomi", int tHour = 0, int tMin = 0)
    {
        // Reassigned before every block of calls, so each helper call is tagged with the zone its
        // position belongs to.
        string tCurrentZone = "";


        // typeOfDay is stored as a field rather than passed along, so any helper that reads it
        // sees the day of the walk currently being built.
        typeOfDay = tDay;
        string tNPC = tNPCName;
        // rHour and rMin are shared fields, not locals, so the start time set here is what the
        // first walk and stay calls below receive.
        rHour = tHour;
        rMin = tMin;
        
        tCurrentZone = "NPC Homes2 Zone";
        // The opening entry is a stay placed by warp with a false flag, unlike the true used on
        // most later warps; it puts the NPC at the bedroom gather point at the start time.
        STAY_AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_ToGatherPointA_Inside_NaomiBedroom, false);
        // 480 minutes follows the opening stay. With the default 0:00 start, that is the gap
        // before the walk to the door.
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 480);
        // The bedroom door and the hallway point just outside it come as an inside/outside pair
        // across two zones. The warp that follows switches zones between them.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Inside_NaomiBedroom, true);
        tCurrentZone = "NPC Homes3 Zone";
        // Warp entries take no hour or minute, so crossing zones is recorded as a position jump
        // rather than a timed step.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Outside_NaomiBedroom, true);
        // The stair midpoint is walked through before the first gather point and again on the way
        // back, giving a fixed entry and exit to the level.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_RightMidpointToStairs, true);
        
        // The gather points cycle A, B, C three times: nine stays, each followed by 60 minutes.
        // That is 540 minutes in all, or nine hours of work after leaving home.
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointA_Naomi, true);
        // Each stay is paired with its own CalculateFinalTime call. Dropping one would leave that
        // stay without its 60-minute span.
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointB_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointC_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointA_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointB_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointC_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointA_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointB_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToGatherPointC_Naomi, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        
        // The return path repeats the outbound waypoints in reverse: stair midpoint, outside door,
        // warp, inside door, bedroom.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_RightMidpointToStairs, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Outside_NaomiBedroom, true);
        tCurrentZone = "NPC Homes2 Zone";
        // The zone is switched back to NPC Homes2 Zone before this warp so the inside door point
        // is tagged with the bedroom's zone.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Inside_NaomiBedroom, true);
        // The walk ends at the same point it started from, so a schedule built this way finishes
        // where the next one begins.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_ToGatherPointA_Inside_NaomiBedroom, true);
    }


    /// <summary>
    /// Thomas's route leaves the bedroom, goes down the community center to the town, crosses the
    /// town to the mountain, and gathers there. He stops at one town gather point on the way home,
    /// then returns through the same connectors.
    /// </summary>
    private void AddWalk_Thomas_WorkDayA(int tDay, string tNPCName = "Thomas", int tHour = 0, int tMin = 0)
    {
        string tCurrentZone = "";


        typeOfDay = tDay;
        string tNPC = tNPCName;
        rHour = tHour;
        rMin = tMin;
        
        tCurrentZone = "NPC Homes2 Zone";
        // Same bedroom start as the others, but followed by 420 minutes, an hour less than Naomi's
        // 480.
        STAY_AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_ToGatherPointA_Inside_ThomasBedroom, false);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 420);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Inside_ThomasBedroom, true);
        // The zone is passed as a literal on this outbound leg instead of through tCurrentZone,
        // which stays "NPC Homes2 Zone" until it is reassigned later.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, "NPC Homes3 Zone", Path_NearDoor_Outside_ThomasBedroom, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV2_LeftMidpointToStairs, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV2_ToLV1, true);
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV1_ToLV2, true);
        // A point offset by +2 on z from the town-door point is walked first, so the NPC reaches
        // the door from that side. The return trip uses the same offset point in reverse.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV1_ToTown + new Vector3(0, 0, 2), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV1_ToTown, true);
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, "Town Zone", Path_TownZone_ToCommunityCenter, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_CommunityCenterCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_LeftOfStairs2, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_ToRightOfBridge, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_ToMountainCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_ToMountain, true);
        // This warp into the mountain uses false as its last argument, like the warp back to town.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, "Mountain Zone", Path_MountainZone_ToTown, false);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Mountain Zone", Path_MountainZone_ToTownCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Mountain Zone", Path_MountainZone_ToBottomOfRampA, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Mountain Zone", Path_MountainZone_ToTopOfRampA, true);

        // tCurrentZone is set here so the remaining calls can use the variable. Some stays in this
        // block still pass the literal, which names the same zone.
        tCurrentZone = "Mountain Zone";
        // Gather points E and F alternate three times, each held 15 minutes: six stays, 90 minutes
        // on the mountain.
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Mountain Zone", Path_MountainZone_ToGatherPointE, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 15);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_MountainZone_ToGatherPointF, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 15);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Mountain Zone", Path_MountainZone_ToGatherPointE, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 15);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_MountainZone_ToGatherPointF, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 15);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, "Mountain Zone", Path_MountainZone_ToGatherPointE, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 15);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_MountainZone_ToGatherPointF, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 15);

        // The mountain exit retraces the ramp top, ramp bottom and crossroad in reverse before the
        // zone exit point.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_MountainZone_ToTopOfRampA, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_MountainZone_ToBottomOfRampA, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_MountainZone_ToTownCrossroad, true);

        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_MountainZone_ToTown, true);

        tCurrentZone = "Town Zone";
        // Entering the town at the mountain connector point, the waypoints are visited in reverse
        // of the outbound leg until the community center.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_TownZone_ToMountain, false);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToMountainCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToRightOfBridge, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_LeftOfStairs2, true);



        // The single town gather stop is held for 15 minutes before the walk home continues.
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToGatherPointC_Thomas, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 15);


        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_CommunityCenterCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToCommunityCenter, true);
        tCurrentZone = "NPC Homes3 Zone";
        // Inside the community center, the inbound route mirrors the outbound one: door, offset
        // point, stairs down to up, then left midpoint and bedroom door.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown + new Vector3(0, 0, 2), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV1_ToLV2, true);
        // Reassigning the same zone value has no effect on the calls that follow.
        tCurrentZone = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_CommunityCenterLV2_ToLV1, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_LeftMidpointToStairs, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Outside_ThomasBedroom, true);
        tCurrentZone = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Inside_ThomasBedroom, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_ToGatherPointA_Inside_ThomasBedroom, true);
    }


    /// <summary>
    /// Byron's route starts late, walks through the town to the arcade, and moves through its
    /// gather points on two levels and a third area. He then comes back by the same connectors to
    /// the bedroom.
    /// </summary>
    private void AddWalk_Byron_WorkDayA(int tDay, string tNPCName = "Byron", int tHour = 0, int tMin = 0)
    {
        string tCurrentZone = ""; 


        typeOfDay = tDay;
        string tNPC = tNPCName;

        rHour = tHour;
        rMin = tMin;
        

        tCurrentZone = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_ToGatherPointA_Inside_ByronBedroom, false);
        // 60 * 14 is 840 minutes, written as hours times 60. The wait is twice Thomas's 420 and
        // the longest of the four.
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: (60 * 14));
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Inside_ByronBedroom, true);

        tCurrentZone = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Outside_ByronBedroom, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown, true);
        
        tCurrentZone = "Town Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_TownZone_ToCommunityCenter, true);
        // The crossroad is offset +5 on x, so Byron passes to one side of the shared crossroad
        // point. The return leg uses the same offset.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_CommunityCenterCrossroad + new Vector3(5, 0, 0), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToArcadeCrossroad, true);
        // The stay outside the arcade is held 60 minutes before he enters.
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ChillingOutsideArcade1, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToArcade, true);

        tCurrentZone = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_ArcadeLV1_ToTown, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV1_ToLV2, true);
        // Arriving on the arcade's second level uses a false flag on this warp. The warp back down
        // to level one also passes false.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_ArcadeLV2_ToLV1, false);
        // Four timed stays on level two: 30, 30, 45 and 30 minutes, 135 minutes in all, ending at
        // gather point D again.
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV2_ToGatherPointD_NearSnowboardGame, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 30);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV2_ToGatherPointC_FoodCourt, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 30);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV2_ToGatherPointB_InFrontOfVendingMachines, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 45);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV2_ToGatherPointD_NearSnowboardGame, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 30);
        // This stay at the exit toward area three has no CalculateFinalTime after it. The warp
        // into area three follows at once.
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV2_ToArea3, true);
        
        // In area three he stays 30 minutes at each of two gather points, then walks to the
        // connector back to level two.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_ArcadeArea3_ToLV2, true);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeArea3_ToGatherPointA_NearCraneGame, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 30);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeArea3_ToGatherPointB_NearCoinPusher, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 30);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeArea3_ToLV2, true);
            
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_ArcadeLV2_ToArea3, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV2_ToLV1, true);
        
        // Going down uses the mirror pair: warp to the level-one stairs point, then walk to the
        // town door.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_ArcadeLV1_ToLV2, false);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_ArcadeLV1_ToTown, true);
        
        tCurrentZone = "Town Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_TownZone_ToArcade, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToArcadeCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_CommunityCenterCrossroad + new Vector3(5, 0, 0), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToCommunityCenter, true);

        tCurrentZone = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Outside_ByronBedroom, true);
        
        tCurrentZone = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Inside_ByronBedroom, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_ToGatherPointA_Inside_ByronBedroom, true);
    }


    /// <summary>
    /// Eugene's route goes from the bedroom down through the community center and across the town
    /// to the bar. He stays at the reception spot and moves between fixed positions inside, then
    /// returns home the same way.
    /// </summary>
    private void AddWalk_Eugene_WorkDayA(int tDay, string tNPCName = "Eugene", int tHour = 0, int tMin = 0)
    {
        string tCurrentZone = ""; 


        typeOfDay = tDay;
        string tNPC = tNPCName;

        rHour = tHour;
        rMin = tMin;


        tCurrentZone = "NPC Homes2 Zone";
        // The existing tag marks this opening stay as the wake-up entry. 360 minutes follows it,
        // the shortest start gap of the four.
        STAY_AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_ToGatherPointA_Inside_EugeneBedroom, false); //WAKE TIME
        // With the default 0:00 start this puts leaving the bedroom at 6:00, two hours before
        // Naomi's 480-minute gap would end.
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 360);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Inside_EugeneBedroom, true);
        tCurrentZone = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Outside_EugeneBedroom, true);
        // One-minute calls follow several early waypoints, each adding a separate one-minute step
        // after the door, the offset point, the stair midpoint and the stair top.
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 1);
        
        // A point offset by -2 on z from the outside door is walked first. The return leg warps to
        // this same offset point before walking to the door.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Outside_EugeneBedroom + new Vector3(0, 0, -2), true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 1);
        
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_LeftMidpointToStairs, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 1);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_ToLV1, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 1);

        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_CommunityCenterLV1_ToLV2, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown + new Vector3(0, 0, 2), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown, true);
        
        tCurrentZone = "Town Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_TownZone_ToCommunityCenter, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_CommunityCenterCrossroad + new Vector3(5, 0, 0), true);
        // The bar crossroad is approached from a point offset -9 on z. The return leg repeats this
        // detour in reverse.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToBarCrossroad + new Vector3(0, 0, -9), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToBarCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToBar, true);

        tCurrentZone = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_BarHotel_ToTown, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 1);
        STAY_AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_BarHotel_ToGatherPointA_EugeneReceptionSpot, true);
        // The reception stay is held 120 minutes, per the existing tag on work time. The moves
        // that follow are plain walk entries with spans of their own.
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 120); //Eugene WORK TIME
        
        // These literal Shop Zone coordinates are positions inside the bar building. The spans
        // after them are 30, 60, 30, 60, 60 and 60 minutes, 300 in all, with one return to the
        // reception spot in between.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, new Vector3(1215.25f, 10, 1.05f), true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 30);

        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, new Vector3(1209.13f, 10, 1.96f), true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);

        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, new Vector3(1210f, 10, 13.33f), true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 30);

        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, new Vector3(1209.13f, 10, 1.96f), true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);

        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_BarHotel_ToGatherPointA_EugeneReceptionSpot, true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);

        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, new Vector3(1209.13f, 10, 1.96f), true);
        CalculateFinalTime(rHour, rMin, hourMinsAsMins: 60);

        // After the last 60-minute span he walks to the bar's town door, and the route home
        // reverses the outbound path.
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_BarHotel_ToTown, true);

        tCurrentZone = "Town Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_TownZone_ToBar, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToBarCrossroad, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToBarCrossroad + new Vector3(0, 0, -9), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_CommunityCenterCrossroad + new Vector3(5, 0, 0), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_TownZone_ToCommunityCenter, true);

        tCurrentZone = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV1_ToTown + new Vector3(0, 0, 2), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV1_ToLV2, true);

        tCurrentZone = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_Inside_CommunityCenterLV2_ToLV1, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_Inside_CommunityCenterLV2_LeftMidpointToStairs, true);
        // This warp places him at the -2 z offset point outside the bedroom. The walk then goes to
        // the door point itself, the reverse of the outbound order.
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Outside_EugeneBedroom + new Vector3(0, 0, -2), true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_NearDoor_Outside_EugeneBedroom, true);
        
        tCurrentZone = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tNPC, tDay, tCurrentZone, Path_NearDoor_Inside_EugeneBedroom, true);
        AddNPCLocationToInfoArray(tNPC, tDay, rHour, rMin, tCurrentZone, Path_ToGatherPointA_Inside_EugeneBedroom, true);
    }


}
