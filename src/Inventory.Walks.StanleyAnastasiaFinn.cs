/*
 * Builds daily walking schedules for three townsfolk, one method per day plan, by appending a
 * timed sequence of waypoints for one NPC and day. Each method resets the shared fields typeOfDay,
 * rHour and rMin. It then runs a fixed list of calls: a warp call each time tLocationName changes
 * zone, an AddNPCLocationToInfoArray call per waypoint, STAY_ variants for stops, and
 * CalculateFinalTime calls whose minute counts space the schedule out. Because the clock lives in
 * rHour and rMin rather than in locals, the calls must run in the order written, and one method
 * must finish before another starts. Every route ends on the bed waypoint it began on.
 */
using UnityEngine;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Stanley's work-day route. He starts in the bedroom and leaves home at a fixed 7:30 call,
    /// then walks to the OtherFarm barn shop and back. He then crosses into Vineyard Zone to the
    /// wine store and up both ramps to the mansion, and retraces those steps. After a stop at a
    /// Junction gather point and the Farm Zone shipping bin, he returns to bed. tHour and tMin set
    /// the start clock and default to 0:00.
    /// </summary>
    private void AddWalk_Stanley_WorkDayA(int tDay, string tNPCName = "Stanley", int tHour = 0, int tMin = 0)
    {
        // Holds the zone that every following call records; it is reassigned just before each
        // warp, so the warp and the waypoints after it share the new zone name.
        string tLocationName = "";

        // These fields are the state the helper calls share, so they are overwritten here; without
        // this, the first steps would be passed whatever rHour and rMin an earlier schedule left
        // behind.
        typeOfDay = tDay;
        rHour = tHour;
        rMin = tMin;
        // Durations below are written as 60 * hours + minutes, so each value is a minute count;
        // for example 60 * 0 + 48 gives 48.
        int timeRequired = 0;

        tLocationName = "NPC Homes2 Zone";
        // The first entry places Stanley on the bed waypoint with a warp rather than a walk, as a
        // STAY_ step; like every STAY_ step in these methods, it is followed by a
        // CalculateFinalTime call before the next waypoint is added.
        STAY_AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_ToGatherPointA_Inside_StanleyBedroom, false);

        //Go to toilet.
        timeRequired = 60 * 6;
        // 60 * 6 gives 360 minutes counted from rHour and rMin; the return value of
        // CalculateFinalTime is not read, so any effect reaches the next calls only through shared
        // state such as rHour and rMin.
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        // This waypoint and the next warp form a doorway pair: the inside bedroom door in NPC
        // Homes2 Zone, then the matching outside door in NPC Homes Zone.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Inside_StanleyBedroom, true);

        //You exit the Stanley WaterwheelHome, taking the door that goes outside the house.
        tLocationName = "NPC Homes Zone";
        // Warps take no hour or minute. Their last flag is true, as for every other
        // AddNPCLocationToInfoArrayWarp call here that passes through a building door, and false
        // for the outdoor zone-to-zone warps.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Outside_StanleyBedroom, true);

        //Go to the door.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_WaterwheelHome_ToGatherPointB_FrontOfFireplace_Stanley, true);

        //Go to the door.
        CalculateFinalTime(7, 30, 1, false);
        // The CalculateFinalTime call above is given a fixed clock of 7:30 plus 1 minute rather
        // than rHour and rMin, so its inputs do not depend on tHour, tMin or the earlier waits.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_WaterwheelHome_ToJunction, true);


        //Go back out.
        tLocationName = "Junction Zone";
        // On each zone change, the arrival waypoint is the path facing back toward the zone just
        // left; the same pairing holds for the farm, town and vineyard crossings.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToNPCWaterwheelCottage, true);


        // Crossroads are listed one by one, so adding or removing a Junction node means editing
        // both the outward and the return lists.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_NPCWaterwheelCottageCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_OtherFarmCrossroad, true);


        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToOtherFarm, true);

        tLocationName = "OtherFarm Zone"; //OtherFarm
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_OtherFarmZone_ToJunction, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_OtherFarmZone_ToSunflowerHome, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_OtherFarmZone_ToBarnShopCrossroad, true);
        // The barn shop visit is there and back, with the crossroad listed before and after it; no
        // CalculateFinalTime call follows, so no wait is scheduled at the shop.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_OtherFarmZone_ToBarnShop, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_OtherFarmZone_ToBarnShopCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_OtherFarmZone_ToJunction, true);



        //Go back out.
        tLocationName = "Junction Zone";
        // Back in Junction Zone on the OtherFarm path, the route continues past the orchard
        // crossroad instead of heading home.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToOtherFarm, false);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_OtherFarmCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_OrchardCrossroad, true);

        // He leaves Junction Zone along Path_JunctionZone_ToOrchard and arrives in Vineyard Zone;
        // the later return warp comes back on this same orchard path, so the two must change
        // together.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToOrchard, true);



        //Go wander.
        //Go to wine shop.
        tLocationName = "Vineyard Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_VineyardZone_ToJunction, false);

        // This is the outward half of the vineyard walk; the return half below lists these
        // crossroads again in reverse order.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToWineStoreCrossroad, true);
        // The wine store is another there-and-back visit with no wait of its own.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToWineStore, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToWineStoreCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad2, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad3, true);

        //Go get drinks
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad4, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad5, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad6, true);
        // Ramp A and then ramp B are climbed, bottom then top, to reach the mansion crossroad.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToBottomOfRampA, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToTopOfRampA, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToBottomOfRampB, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToTopOfRampB, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToMansionCrossroad, true);
        // The mansion is the turning point of the vineyard walk; no CalculateFinalTime call
        // follows it, so nothing here adds time to the schedule.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToMansion, true); //Wine
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToMansionCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToTopOfRampB, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToBottomOfRampB, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToTopOfRampA, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToBottomOfRampA, true);

        //Go back.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad6, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad5, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad4, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad3, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad2, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunctionCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_VineyardZone_ToJunction, true);


        tLocationName = "Junction Zone";
        // Back in Junction Zone on the orchard path used to leave it.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToOrchard, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_OrchardCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_TownCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_NPCWaterwheelCottageCrossroad, true);


        // The two CrossroadTurn waypoints lead to the beach crossroad beside the gather point; the
        // trip home later walks them in the opposite order.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_CrossroadTurn2, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_CrossroadTurn1, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_BeachCrossroad, true);

        // A STAY_ stop at the Junction gather point; the 48 minutes below space it before the walk
        // to the farm.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToGatherPointA, true);
        //Public: JunctionZone_ToGatherPointA.

        //Go home.
        timeRequired = 60 * 0 + 48;
        // 60 * 0 + 48 gives 48 minutes, counted from the rHour and rMin that hold after the gather
        // stop.
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToFarm, true);





        //Arrive Home.
        tLocationName = "Farm Zone";
        // Farm Zone is entered on its Junction path, and the shipping bin is the only stop there.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_FarmZone_ToJunction, false);

        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_FarmZone_NearShippingBin, true);

        // A 10-minute stay at the shipping bin, then straight back out by the same path.
        timeRequired = 10;
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_FarmZone_ToJunction, true);




        tLocationName = "Junction Zone";
        // The return through Junction Zone walks the beach-side crossroads in the opposite order
        // to the trip out, ending at the cottage path.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToFarm, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_BeachCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_CrossroadTurn1, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_CrossroadTurn2, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_NPCWaterwheelCottageCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToNPCWaterwheelCottage, true);


        //You arrive Home in Waterwheel Cottage.
        tLocationName = "NPC Homes Zone";
        // He re-enters the cottage by the inside path used to leave it that morning; no time is
        // added on the way home, so these steps pass the rHour and rMin left after the farm stay.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_Inside_WaterwheelHome_ToJunction, true);


        //You exit the Stanley WaterwheelHome, taking the door that goes outside.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Outside_StanleyBedroom, true);


        //You enter Stanley bedroom.
        tLocationName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Inside_StanleyBedroom, true);


        //Go to sleep.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_ToGatherPointA_Inside_StanleyBedroom, true);


    }

    /// <summary>
    /// Stanley's day-off plan. It repeats the work-day wake-up and fireplace steps, but starts
    /// after 60 * 9 minutes and leaves the fireplace on a fixed 8:30 call. From there he goes back
    /// through the bedroom door, and the route never leaves the NPC Homes zones.
    /// </summary>
    private void AddWalk_Stanley_WorkDayB_DayOff(int tDay, string tNPCName = "Stanley", int tHour = 0, int tMin = 0)
    {
        string tLocationName = "";

        // Resetting the shared fields here keeps this plan independent of whichever schedule was
        // built last.
        typeOfDay = tDay;
        rHour = tHour;
        rMin = tMin;
        int timeRequired = 0;


        tLocationName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_ToGatherPointA_Inside_StanleyBedroom, false);


        //Go to toilet.
        timeRequired = 60 * 9;
        // 60 * 9 gives 540 minutes from the start clock, against 360 on the work day.
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Inside_StanleyBedroom, true);

        //You exit the Stanley WaterwheelHome, taking the door that goes outside the house.
        tLocationName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Outside_StanleyBedroom, true);

        //Go to the door.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_WaterwheelHome_ToGatherPointB_FrontOfFireplace_Stanley, true);

        //Go to the door.
        CalculateFinalTime(8, 30, 1, false);
        // The call above uses a fixed 8:30 plus 1 minute; from the fireplace, the route turns back
        // to the bedroom door instead of toward the Junction exit.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Outside_StanleyBedroom, true);


        //You enter Stanley bedroom.
        tLocationName = "NPC Homes2 Zone";
        // He re-enters NPC Homes2 Zone by the inside bedroom door, the reverse of the morning
        // warp.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Inside_StanleyBedroom, true);


        //Go to sleep.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_ToGatherPointA_Inside_StanleyBedroom, true);


    }

    /// <summary>
    /// Anastasia's work-day route. She prepares in her bedroom, stops in the cottage kitchen, and
    /// leaves at a fixed 10:30 call to walk through Junction Zone to Town Zone. There she stays at
    /// the Taiyaki stand for an hour, moves to Town gather point D, and walks home to bed the way
    /// she came.
    /// </summary>
    private void AddWalk_Anastasia_WorkDayA(int tDay, string tNPCName = "Anastasia", int tHour = 0, int tMin = 0)
    {
        string tLocationName = "";

        typeOfDay = tDay;
        rHour = tHour;
        rMin = tMin;
        int timeRequired = 0;


        tLocationName = "NPC Homes2 Zone";
        // Starts on the bed waypoint in NPC Homes2 Zone, like the other plans here.
        STAY_AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_ToGatherPointA_Inside_AnastasiaBedroom, false);

        //Prepare
        timeRequired = 60 * 8;
        // 60 * 8 gives 480 minutes of preparation before she walks to the bedroom door.
        CalculateFinalTime(rHour, rMin, timeRequired, false);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Inside_AnastasiaBedroom, true);

        //You exit the Anastasia WaterwheelHome, taking the door that goes outside the house.
        tLocationName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Outside_AnastasiaBedroom, true);

        //Go to the door.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_WaterwheelHome_ToGatherPointD_Kitchen_Anastasia, true);


        //Go to the door.
        CalculateFinalTime(10, 30, 1, false);
        // Departure comes from the fixed clock of 10:30 plus 1 minute passed in the call above,
        // after the kitchen STAY_ stop.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_WaterwheelHome_ToJunction, true);

        //Go back out.
        tLocationName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToNPCWaterwheelCottage, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_NPCWaterwheelCottageCrossroad, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_TownCrossroad, true);
        // On this route, only the town crossroad lies between the cottage crossroad and the town
        // exit.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToTown, true);



        //Go to town.
        tLocationName = "Town Zone";
        // She arrives in Town Zone on the path facing back to Junction Zone.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_TownZone_ToJunction, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_JunctionCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_RightOfStairs1, true);

        //Work.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_ToTaiyakiStand, true); //work

        // The Taiyaki stand stop above lasts 60 * 1 = 60 minutes, after which she moves to Town
        // gather point D.
        timeRequired = 60 * 1;
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        // Gather point D gets no wait of its own; the walk home follows at once, passing the
        // stairs and crossroad in reverse.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_ToGatherPointD, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_RightOfStairs1, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_JunctionCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_ToJunction, true);

        //Go back out.
        tLocationName = "Junction Zone";
        // Back in Junction Zone on the town path, retracing the morning crossroads.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToTown, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_TownCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_NPCWaterwheelCottageCrossroad, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToNPCWaterwheelCottage, true);


        //You arrive Home in Waterwheel Cottage.
        tLocationName = "NPC Homes Zone";
        // She enters the cottage by the inside Junction path, a door crossing, so the flag is
        // true.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_Inside_WaterwheelHome_ToJunction, true);


        //You exit the Anastasia WaterwheelHome, taking the door that goes outside.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Outside_AnastasiaBedroom, true);


        //You enter Anastasia bedroom.
        tLocationName = "NPC Homes2 Zone";
        // The inside bedroom door, then the bed waypoint, close the loop.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Inside_AnastasiaBedroom, true);


        //Go to sleep.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_ToGatherPointA_Inside_AnastasiaBedroom, true);

    }

    /// <summary>
    /// Finn's work-day route. He wakes after a delay set by Arcade_OpeningTime and spends an hour
    /// at the cottage TV stop. He then walks to Town Zone, waits an hour outside the arcade, and
    /// enters it in Shop Zone. Inside, he moves between the ticket counter and gather point B on
    /// timed stops, then walks home to bed.
    /// </summary>
    private void AddWalk_Finn_WorkDayA(int tDay, string tNPCName = "Finn", int tHour = 0, int tMin = 0)
    {
        string tLocationName = "";

        typeOfDay = tDay;
        rHour = tHour;
        rMin = tMin;
        int timeRequired = 0;

        tLocationName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_ToGatherPointA_Inside_FinnBedroom, false);

        //Prepare
        timeRequired = 60 * Arcade_OpeningTime;
        // Arcade_OpeningTime is multiplied by 60, so it is counted in whole hours; if it were 9,
        // this would be 540 minutes.
        CalculateFinalTime(rHour, rMin, timeRequired, false);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Inside_FinnBedroom, true);

        //You exit the Finn WaterwheelHome, taking the door that goes outside the house.
        tLocationName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Outside_FinnBedroom, true);

        //Go to the door.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_WaterwheelHome_ToGatherPointA_FrontOfTV_Finn, true);

        //Go to the door.
        timeRequired = 60 * 1;
        // Unlike the other work-day plans, Finn leaves the TV stop after a relative 60 minutes
        // rather than at a fixed clock, so his departure shifts with Arcade_OpeningTime.
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_WaterwheelHome_ToJunction, true);

        //Go back out.
        tLocationName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToNPCWaterwheelCottage, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_NPCWaterwheelCottageCrossroad, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_TownCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToTown, true);

        //Go to town.
        tLocationName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_TownZone_ToJunction, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_JunctionCrossroad, true);
        // The way into town passes the junction crossroad; the way out passes the arcade crossroad
        // instead.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_RightOfStairs1, true);

        //Work.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_ChillingOutsideArcade2, true);

        // He waits one hour outside the arcade, then goes in through its door.
        timeRequired = 60 * 1;
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_ToArcade, true);




        // Shop Zone holds the arcade interior; this warp's flag is true, as with the other door
        // crossings.
        tLocationName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_Inside_ArcadeLV1_ToTown, true);

        // The first of three timed stops inside the arcade.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_ArcadeLV1_ToGatherPointC_InFrontOfTicketCounter_Finn, true); //work

        //Teach the office worker.
        timeRequired = 60 * 1;
        // The shift runs 60 minutes at the counter, then 60 at gather point B, then a final
        // counter stop.
        CalculateFinalTime(rHour, rMin, timeRequired, false);

        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_ArcadeLV1_ToGatherPointB_Finn, true);

        //Go back to counter
        timeRequired = 60 * 1;
        CalculateFinalTime(rHour, rMin, timeRequired, false);

        // Back at the counter; the 15 minutes below end the shift.
        STAY_AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_ArcadeLV1_ToGatherPointC_InFrontOfTicketCounter_Finn, true); //work


        //Leave
        timeRequired = 15;
        // 15 minutes at the counter before leaving, so the timed waits inside total 60 + 60 + 15 =
        // 135 minutes.
        CalculateFinalTime(rHour, rMin, timeRequired, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_Inside_ArcadeLV1_ToTown, true);

        tLocationName = "Town Zone";
        // Back in Town Zone at the arcade door, he leaves through the arcade crossroad rather than
        // the junction crossroad used on the way in.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_TownZone_ToArcade, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_ToArcadeCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_RightOfStairs1, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_TownZone_ToJunction, true);


        //Go back out.
        tLocationName = "Junction Zone";
        // Back in Junction Zone, the crossroads are walked in the reverse of the morning order.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_JunctionZone_ToTown, false);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_TownCrossroad, true);
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_NPCWaterwheelCottageCrossroad, true);

        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_JunctionZone_ToNPCWaterwheelCottage, true);


        //You arrive Home in Waterwheel Cottage.
        tLocationName = "NPC Homes Zone";
        // He enters the cottage by the inside Junction path, with no added time.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_Inside_WaterwheelHome_ToJunction, true);


        //You exit the Finn WaterwheelHome, taking the door that goes outside.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_NearDoor_Outside_FinnBedroom, true);


        //You enter Finn bedroom.
        tLocationName = "NPC Homes2 Zone";
        // The inside bedroom door, then the bed waypoint, end the schedule where it began.
        AddNPCLocationToInfoArrayWarp(tNPCName, tDay, tLocationName, Path_NearDoor_Inside_FinnBedroom, true);


        //Go to sleep.
        AddNPCLocationToInfoArray(tNPCName, tDay, rHour, rMin, tLocationName, Path_ToGatherPointA_Inside_FinnBedroom, true);

    }
}
