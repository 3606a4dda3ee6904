public partial class Inventory : UnityEngine.MonoBehaviour
{
    //WorkdayA
    private void AddWalk_Brianna_WorkDayA(int tDay, string tNPCName="Brianna", int tHour=0,int tMin=0)
    {
        // fLocationName is overwritten before its first use. Each call takes the zone named by the
        // last assignment, so walking steps inside one zone reuse that value until the next zone
        // change.
        string fLocationName = "";
        // typeOfDay, rHour and rMin are Inventory fields shared by every AddWalk method. Each
        // method sets them at entry from its own arguments instead of relying on values left by a
        // previous schedule.
        typeOfDay = tDay;
        var fNPCName = tNPCName;
        
        // With the default tHour and tMin the clock fields start at hour 0, minute 0. Every later
        // AddNPCLocationToInfoArray call reads rHour and rMin at the moment it runs, so the order
        // of the calls decides which times the entries receive.
        rHour=tHour;
        rMin=tMin;

        //going to the library
        fLocationName = "NPC Homes2 Zone";
        // The opening entry is a STAY Warp onto the bedroom gather point. Like every Warp variant
        // here, it receives no rHour or rMin, only the name, day, zone, path and a flag.
        STAY_AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName, Path_ToGatherPointA_Inside_BriannaBedroom, false);
        // The third argument is a minute count: Library_OpeningTime*60-60, so an opening value of
        // 9 gives 540-60 = 480. rHour and rMin are passed without ref, so CalculateFinalTime
        // cannot change these fields through its arguments. Any advance must come from its own
        // writes to fields, and it must stay after the STAY entry it times.
        CalculateFinalTime(rHour, rMin, (Library_OpeningTime*60)-60);
        // Every walking step from here to the library stay passes the current rHour and rMin. No
        // CalculateFinalTime call falls between them.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Inside_BriannaBedroom, true);
        // Leaving the bedroom door lands in Shop Zone. As throughout this file, a zone change is
        // recorded as a Warp onto the path at the new zone's entrance, followed by walking steps
        // in that zone.
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Outside_BriannaBedroom, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_CarpentersShop_ToForest1, true);
        fLocationName = "Forest Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_ForestZone_ToCarpentersShop, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToCarpentersShopCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToJunction, true); 
        fLocationName = "Junction Zone";
        // Every Warp onto a path that links to Junction Zone, from either side, passes false. The
        // other zone-entry warps pass true, so copy the matching flag when adding a leg through
        // the junction.
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_JunctionZone_ToForest, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_TownCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_ToTown, true);
        // The town leg goes junction crossroad, library crossroad, library. The back-home block
        // walks the same path names in reverse, so changing one direction means checking the
        // mirror.
        fLocationName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_TownZone_ToJunction, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_JunctionCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_LibraryCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_ToLibrary, true); 
        fLocationName = "Shop Zone";
        // The path name marks it as warp-only. This Warp places the NPC on it, and the STAY entry
        // that follows reuses the same path with the current clock values.
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName, 
        Path_Inside_Library_ToGatherPointA_BehindCounter_MustWarpNotWalkHere, true);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_Library_ToGatherPointA_BehindCounter_MustWarpNotWalkHere, true);
        // 480 minutes, eight hours, times the library stay. The return walk below reads rHour and
        // rMin after this call, so moving it would shift every back-home entry.
        CalculateFinalTime(rHour, rMin, 480);

        //back home
        fLocationName = "Town Zone";
        // Leaving the library starts with a Warp onto Path_TownZone_ToLibrary, the same path that
        // ended the outbound town leg.
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_TownZone_ToLibrary, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_LibraryCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_JunctionCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_ToJunction, true);
        fLocationName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_JunctionZone_ToTown, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_TownCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_ToForest, true); 
        fLocationName = "Forest Zone";
        // Entering Forest Zone from the junction passes false. The outbound entry at the
        // carpenter's shop side passed true.
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_ForestZone_ToJunction, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToCarpentersShopCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToCarpentersShop, true);
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_CarpentersShop_ToForest1, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Outside_BriannaBedroom, true);
        fLocationName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Inside_BriannaBedroom, true);
        // The day ends on the bedroom gather point where the opening STAY Warp placed the NPC.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ToGatherPointA_Inside_BriannaBedroom, true);
    }

    //WorkdayA
    private void AddWalk_Roger_WorkDayA(int tDay, string tNPCName="Roger", int tHour=0,int tMin=0)
    {
        string fLocationName = "";
        typeOfDay = tDay;
        var fNPCName = tNPCName;
        
        rHour=tHour;
        rMin=tMin;

        //going to Carpenter's shop
        fLocationName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName, Path_ToGatherPointA_Inside_RogerBedroom, false);
        // 540 minutes, nine hours, in the bedroom before leaving.
        CalculateFinalTime(rHour, rMin, 540);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Inside_RogerBedroom, true);
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Outside_RogerBedroom, true);
        // The first stop is inside the carpenter's shop. Both the outside bedroom door and this
        // gather point are in Shop Zone, so no warp separates them.
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_CarpentersShop_ToGatherPointC_Roger, true);
        // One hour at the shop gather point, then out through the shop's forest door.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_CarpentersShop_ToForest1, true);
        fLocationName = "Forest Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_ForestZone_ToCarpentersShop, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToCarpentersShopCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToBottomOfRampA, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToTopOfRampA, true); 
        // The Offpath ramp B steps leave the main forest route after ramp A. The gather point E
        // stay at their end is timed at 120 minutes.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_Offpath_ToBottomOfRampB, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_Offpath_ToTopOfRampB, true); 
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_Offpath_ToGatherPointE, true); 
        // No fLocationName assignment is needed for the way back. The value is still "Forest Zone"
        // from the outbound leg, and the steps below retrace ramp B, then ramp A, in reverse.
        CalculateFinalTime(rHour, rMin, 120);

        //back home
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_Offpath_ToTopOfRampB, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_Offpath_ToBottomOfRampB, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToTopOfRampA, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToBottomOfRampA, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToCarpentersShopCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ForestZone_ToCarpentersShop, true);
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_CarpentersShop_ToForest1, true);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_CarpentersShop_ToGatherPointC_Roger, true);
        // 360 minutes, six hours, at the shop gather point on the way home. The minute counts for
        // this schedule add to 540 + 60 + 120 + 360 = 1080.
        CalculateFinalTime(rHour, rMin, 360);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Outside_RogerBedroom, true);
        fLocationName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Inside_RogerBedroom, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ToGatherPointA_Inside_RogerBedroom, true);

    }

    //WorkdayA
    private void AddWalk_Rees_WorkDayA(int tDay, string tNPCName="Rees", int tHour=0,int tMin=0)
    {
        string fLocationName = "";
        typeOfDay = tDay;
        var fNPCName = tNPCName;
        
        rHour=tHour;
        rMin=tMin;

        //going to the arcade
        fLocationName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_ToGatherPointA_Inside_ReesBedroom, false);
        // One hour is taken off the opening time here, and the 60-minute stay outside the arcade
        // below adds it back. The two waits total Arcade_OpeningTime*60 minutes, so a value of 10
        // gives 540 + 60 = 600.
        CalculateFinalTime(rHour, rMin, (Arcade_OpeningTime*60)-60);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Inside_ReesBedroom, true);
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Outside_ReesBedroom, true);
        // This bedroom door leads into the ship's right room, and Beach Zone is entered at the
        // ship's right door.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipRightRoom_ToBeach, true);
        fLocationName = "Beach Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_BeachZone_ToShip_RightDoor, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_BeachZone_ToShipCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_BeachZone_ToJunctionCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_BeachZone_ToJunction, true); 
        fLocationName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_JunctionZone_ToBeach, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_BeachCrossroad, true); 
        // Two turn paths sit between the beach and town crossroads of Junction Zone. The return
        // walks them as CrossroadTurn2 then CrossroadTurn1.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_CrossroadTurn1, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_CrossroadTurn2, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_TownCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_ToTown, true);
        fLocationName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_TownZone_ToJunction, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_JunctionCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_RightOfStairs1, true); 
        // The wait outside the arcade is on the town side, before the arcade door.
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_ChillingOutsideArcade2, true); 
        CalculateFinalTime(rHour, rMin, 60);

        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_ToArcade, true); 
        fLocationName = "Shop Zone";
        // Entering the arcade is a STAY Warp with false, the same call as the opening bedroom
        // entry, because the gather point is warp-only. The 480-minute count that follows times
        // the shift.
        STAY_AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_ArcadeLV2_ToGatherPointE_BehindFoodCounterOnBox_MustWarpNotWalkHere, false);
        CalculateFinalTime(rHour, rMin, 480);

        //back home
        fLocationName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_TownZone_ToArcade, true);
        // The return adds Path_TownZone_ToArcadeCrossroad, which the outbound town leg does not
        // use, and drops the stay outside the arcade.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_ToArcadeCrossroad, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_RightOfStairs1, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_TownZone_ToJunction, true); 
        fLocationName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_JunctionZone_ToTown, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_TownCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_CrossroadTurn2, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_CrossroadTurn1, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_BeachCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_JunctionZone_ToBeach, true); 
        fLocationName = "Beach Zone";
        // Entering Beach Zone from the junction passes false. The earlier beach entry from the
        // ship passed true.
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_BeachZone_ToJunction, false);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_BeachZone_ToJunctionCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_BeachZone_ToShipCrossroad, true); 
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_BeachZone_ToShip_RightDoor, true); 
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_ShipRightRoom_ToBeach, true);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipRightRoom_ToGatherPointC, true);
        // One hour in the ship's right room before the bedroom door. This schedule's counts total
        // Arcade_OpeningTime*60 - 60 + 60 + 480 + 60.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Outside_ReesBedroom, true);
        fLocationName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Inside_ReesBedroom, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ToGatherPointA_Inside_ReesBedroom, true);
    }

    //WorkdayA
    private void AddWalk_Magnus_WorkDayA(int tDay, string tNPCName="Magnus", int tHour=0,int tMin=0)
    {
        string fLocationName = "";
        typeOfDay = tDay;
        var fNPCName = tNPCName;
        
        rHour=tHour;
        rMin=tMin;

        fLocationName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_ToGatherPointA_Inside_MagnusBedroom, false);
        // 540 minutes in the bedroom. After that the schedule never leaves Shop Zone and the
        // bedroom, so no junction or zone-to-zone warps appear.
        CalculateFinalTime(rHour, rMin, 540);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Inside_MagnusBedroom, true);
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Outside_MagnusBedroom, true);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipRightRoom_ToGatherPointB_Magnus, true);
        // 600 minutes, ten hours, at the ship right room gather point. Together with the bedroom
        // stay the counts total 1140.
        CalculateFinalTime(rHour, rMin, 600);
        // The walk back goes straight from the gather point to the outside bedroom door, the path
        // the outbound step started from.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Outside_MagnusBedroom, true);

        fLocationName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Inside_MagnusBedroom, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ToGatherPointA_Inside_MagnusBedroom, true);

    }

    //WorkdayA
    private void AddWalk_Argus_WorkDayA(int tDay, string tNPCName="Argus", int tHour=0,int tMin=0)
    {
        string fLocationName = "";
        typeOfDay = tDay;
        var fNPCName = tNPCName;
        
        rHour=tHour;
        rMin=tMin;

        fLocationName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_ToGatherPointA_Inside_ArgusBedroom, false);
        // 360 minutes in the bedroom. The shop part then cycles through the ship left room gather
        // points with a 60-minute count after each stay.
        CalculateFinalTime(rHour, rMin, 360);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Inside_ArgusBedroom, true);
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Outside_ArgusBedroom, true);
        // The stays run A, B, C, A, B, C, A, then C under back home: eight one-hour stays, 480
        // minutes, for 840 with the bedroom stay. The last one moves from A to C, skipping B.
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointA_Argus, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointB_Argus, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointC_Argus, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointA_Argus, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointB_Argus, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointC_Argus, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointA_Argus, true);
        CalculateFinalTime(rHour, rMin, 60);

        //back home
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_ShipLeftRoom_ToGatherPointC_Argus, true);
        // fLocationName has stayed "Shop Zone" since the bedroom door, so all stays and this walk
        // to the door share that zone.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Outside_ArgusBedroom, true);

        fLocationName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Inside_ArgusBedroom, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ToGatherPointA_Inside_ArgusBedroom, true);

    }

    //WorkdayA
    private void AddWalk_Simon_WorkDayA(int tDay, string tNPCName="Simon", int tHour=0,int tMin=0)
    {
        string fLocationName = "";
        typeOfDay = tDay;
        var fNPCName = tNPCName;
        
        rHour=tHour;
        rMin=tMin;

        fLocationName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_ToGatherPointA_Inside_SimonBedroom, false);
        // 660 minutes, eleven hours, in the bedroom before the restaurant.
        CalculateFinalTime(rHour, rMin, 660);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Inside_SimonBedroom, true);
        fLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Outside_SimonBedroom, true);
        // Inside the restaurant, the floors and the kitchen are joined by Warp calls that keep
        // fLocationName as "Shop Zone". A warp is used here even though the zone does not change.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantLV2_ToLV1, true); 
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_SimonsRestaurant_ToLV2, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurant_ToKitchen, true); 
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToLV1, true);
        // Six kitchen stays rotate A, B, C, A, B, C, each followed by 30 minutes, 180 in all.
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToGatherPointA, true);
        CalculateFinalTime(rHour, rMin, 30);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToGatherPointB, true);
        CalculateFinalTime(rHour, rMin, 30);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToGatherPointC, true);
        CalculateFinalTime(rHour, rMin, 30);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToGatherPointA, true);
        CalculateFinalTime(rHour, rMin, 30);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToGatherPointB, true);
        CalculateFinalTime(rHour, rMin, 30);
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToGatherPointC, true);
        CalculateFinalTime(rHour, rMin, 30);
        // Leaving the kitchen mirrors the way in: walk to the connecting path, then warp onto the
        // one on the other side.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurantKitchen_ToLV1, true);
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_SimonsRestaurant_ToKitchen, true); 
        // A 120-minute stay behind the bar follows the kitchen. The counts for this schedule add
        // to 660 + 180 + 120 = 960.
        STAY_AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurant_ToGatherPointC_BehindBar, true);
        CalculateFinalTime(rHour, rMin, 120);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_Inside_SimonsRestaurant_ToLV2, true); 
        // The way up repeats the pairing used coming down: walk to the stairs path, then warp onto
        // the matching path of the other floor.
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_Inside_SimonsRestaurantLV2_ToLV1, true);
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_NearDoor_Outside_SimonBedroom, true);
        
        fLocationName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(fNPCName, tDay, fLocationName,
        Path_NearDoor_Inside_SimonBedroom, true);
        // As in every schedule here, the last entry returns to the bedroom gather point the
        // opening STAY Warp used.
        AddNPCLocationToInfoArray(fNPCName, tDay, rHour, rMin, fLocationName,
        Path_ToGatherPointA_Inside_SimonBedroom, true);

    }


}
