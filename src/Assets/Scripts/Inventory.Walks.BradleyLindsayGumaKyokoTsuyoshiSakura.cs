/*
 * Builds fixed NPC schedules: each method appends an ordered list of location entries for one
 * named NPC on the day slot `tDay`, tagging every entry with the zone label held in `tOut`. Timed
 * entries go through `AddNPCLocationToInfoArray` or its `STAY_` variant and read the `rHour` and
 * `rMin` fields at the moment of the call, so the `CalculateFinalTime` calls placed between them
 * are what separate one timed point from the next. Warp entries take no time arguments and open
 * each new zone section. Because `typeOfDay`, `rHour` and `rMin` are class fields shared by every
 * walk, each method resets them before its first entry, and the calls inside a method must keep
 * their written order. Most walks leave a bedroom gather point, visit a workplace or the beach,
 * and retrace their route back to that same point.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;

using MoreMountains.Feedbacks;
using Newtonsoft.Json.Linq;


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// The route is fixed in code. `tNPCName` only sets the name that every entry is filed under,
    /// and `tHour`/`tMin` seed the start time, which defaults to 0:00. The first time step here is
    /// derived from `Arcade_OpeningTime` rather than being a literal.
    /// </summary>
    private void AddWalk_Bradley_WorkDayA(int tDay, string tNPCName = "Bradley", int tHour = 0, int tMin = 0)
    {
        string tOut = "";

        // These three fields are shared by all the walk methods in this class, so they are
        // overwritten here. Any reader of them after this point sees this walk's day and start
        // time.
        typeOfDay = tDay;
        string tApplyToName = tNPCName;
        rHour = tHour; rMin = tMin;

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        // The walk opens with a `STAY` warp that has no time arguments, which places the NPC at
        // the bedroom gather point. The `false` fills a trailing flag that several later warps in
        // this walk leave out.
        STAY_AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_ToGatherPointA_Inside_BradleyBedroom, false);

        // The third argument is computed from the opening hour: with `Arcade_OpeningTime` at 10 it
        // is 60 * 10 - 20 = 580. `rHour` and `rMin` are passed by value, so this call cannot
        // change them through its parameters. The entry below is stamped with whatever the fields
        // hold once this call returns.
        CalculateFinalTime(rHour, rMin, 60 * Arcade_OpeningTime - 20);
        // This is the first timed entry, at the inside of the bedroom door, which is where the
        // walk leaves the bedroom zone.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Inside_BradleyBedroom);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        // Each zone section begins with a warp to the new zone's counterpart of the exit point
        // used just before: the outside of the door follows the inside.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Outside_BradleyBedroom);
        // A `STAY` entry takes the current time like a plain entry. It is followed here by
        // `CalculateFinalTime` with 60 before the next timed point, so that step falls between the
        // dining-room point and the walk to the junction.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_WaterwheelHome_ToGatherPointC_NearDiningRoom_Bradley);
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_WaterwheelHome_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToNPCWaterwheelCottage);
        // No `CalculateFinalTime` call runs between these consecutive entries, and this method
        // passes them the same unchanged fields. Any difference in their times would have to come
        // from the called methods themselves.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_NPCWaterwheelCottageCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToTown);

        // Town Zone

        tOut = "Town Zone";
        // This warp passes `false` for the trailing flag, unlike the warp that opened the junction
        // section.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_TownZone_ToJunction, false);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_JunctionCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_RightOfStairs1);
        // The only pause on the outbound town leg is here, outside the arcade, with a step of 60
        // before the walk continues into the arcade.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ChillingOutsideArcade5);
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToArcade);

        // Arcade

        tOut = "Shop Zone";
        // The arcade interior is labelled "Shop Zone", not with a name of its own.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_ArcadeLV1_ToTown);
        // Inside, the NPC goes from its own gather point to a spot by the ticket counter and back.
        // Steps of 60, 60 and then 15 separate these points before the exit entry.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_ArcadeLV1_ToGatherPointA_Bradley);
        CalculateFinalTime(rHour, rMin, 60);
        // The target is another gather point shifted two units along negative x. Changing the
        // offset moves this stop without touching the shared point it is based on.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_ArcadeLV1_ToGatherPointC_InFrontOfTicketCounter_Finn + new Vector3(-2, 0, 0));
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_ArcadeLV1_ToGatherPointA_Bradley);
        CalculateFinalTime(rHour, rMin, 15);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_ArcadeLV1_ToTown);

        // Town Zone

        tOut = "Town Zone";
        // The return leg replays the outbound town and junction points in reverse order. As on the
        // way out, it warps into each zone at the point it left the previous one.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_TownZone_ToArcade);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToArcadeCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_RightOfStairs1);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        // As on the outbound crossing, the town-to-junction warp passes `false`.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToTown, false);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_NPCWaterwheelCottageCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToNPCWaterwheelCottage);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_WaterwheelHome_ToJunction);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Outside_BradleyBedroom);

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Inside_BradleyBedroom);
        // The walk ends where it began, at the bedroom gather point, so the first and last entries
        // of the day name the same position.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_ToGatherPointA_Inside_BradleyBedroom);
    }
    /// <summary>
    /// This walk has the same overall shape as the arcade walk but goes to the beach. Its first
    /// step is the fixed 60 * 9 = 540, not a value derived from an opening time.
    /// </summary>
    private void AddWalk_Lindsay_WorkDayA(int tDay, string tNPCName = "Lindsay", int tHour = 0, int tMin = 0)
    {
        string tOut = "";

        typeOfDay = tDay;
        string tApplyToName = tNPCName;
        rHour = tHour; rMin = tMin;

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_ToGatherPointA_Inside_LindsayBedroom, false);

        // The step is a literal, so this walk's morning departure does not follow any shop's
        // opening-time field.
        CalculateFinalTime(rHour, rMin, 60 * 9);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Inside_LindsayBedroom);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Outside_LindsayBedroom);
        // This pause is at the kitchen point, followed by a step of 60 before the exit toward the
        // junction.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_WaterwheelHome_ToGatherPointE_Kitchen_Lindsay);
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_WaterwheelHome_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToNPCWaterwheelCottage);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_NPCWaterwheelCottageCrossroad);
        // The beach route runs through both crossroad turns between the cottage crossroad and the
        // beach crossroad. The return leg lists the same points in reverse.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_CrossroadTurn2);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_CrossroadTurn1);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_BeachCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToBeach);

        // Beachzone

        tOut = "Beach Zone";
        // Entering the beach zone passes `false`, like the other warps that come from the
        // junction's outbound exits.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_BeachZone_ToJunction, false);
        // Two `STAY` points each get a step of 120, so the beach visit spans two 120 steps before
        // the exit entry toward the junction.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_BeachZone_ToGatherPointA);
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_BeachZone_ToGatherPointB);
        CalculateFinalTime(rHour, rMin, 120);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_BeachZone_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        // Coming back from the beach also passes `false`. The remaining junction points mirror the
        // outbound list from the beach end.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToBeach, false);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_BeachCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_CrossroadTurn1);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_CrossroadTurn2);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_NPCWaterwheelCottageCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToNPCWaterwheelCottage);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_WaterwheelHome_ToJunction);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Outside_LindsayBedroom);

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Inside_LindsayBedroom);
        // The walk closes at the bedroom gather point it started from.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_ToGatherPointA_Inside_LindsayBedroom);
    }
    /// <summary>
    /// This walk never leaves the bedroom zone. After the opening `STAY` warp it records two timed
    /// entries at the same inside-door point, the first after a step of 60 * 6 = 360 and the second
    /// after a further 60.
    /// </summary>
    private void AddWalk_Guma_WorkDayA(int tDay, string tNPCName = "Guma", int tHour = 0, int tMin = 0)
    {
        string tOut = "";

        typeOfDay = tDay;
        string tApplyToName = tNPCName;
        rHour = tHour; rMin = tMin;

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_ToGatherPointA_Inside_GumaBedroom, false);

        CalculateFinalTime(rHour, rMin, 60 * 6);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Inside_GumaBedroom);
        CalculateFinalTime(rHour, rMin, 60);
        // This entry repeats the point of the one above. Only the 60 step between them tells the
        // two apart.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Inside_GumaBedroom);
    }
    /// <summary>
    /// The first step is tied to `FishMarket_OpeningTime` minus 30: an opening time of 7 gives 60 *
    /// 7 - 30 = 390.
    /// </summary>
    private void AddWalk_Kyoko_WorkDayA(int tDay, string tNPCName = "Kyoko", int tHour = 0, int tMin = 0)
    {
        string tOut = "";

        typeOfDay = tDay;
        string tApplyToName = tNPCName;
        rHour = tHour; rMin = tMin;

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_ToGatherPointA_Inside_KyokoBedroom, false);

        CalculateFinalTime(rHour, rMin, 60 * FishMarket_OpeningTime - 30);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Inside_KyokoBedroom);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Outside_KyokoBedroom);
        // This walk uses the other home and its junction exit, pausing in the living room with a
        // step of 60 before leaving.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseHome_ToGatherPointA_LivingRoom_Kyoko);
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseHome_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        // The route to town goes through the house's own crossroad and then the town crossroad.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToJapaneseHouse);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouseCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToTown);

        // Town Zone

        tOut = "Town Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_TownZone_ToJunction, false);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_JunctionCrossroad);
        // The town leg turns off at the fish-market crossroad, and the return leg takes the same
        // two points in reverse.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToFishMarketCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToFishMarket);

        // Shop Zone

        tOut = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_FishMarket_ToTown);
        // The stay behind the counter is followed by a step of 60 * 8 = 480. No timed exit entry
        // comes after it, so the next timed entry is stamped with the fields as they stand after
        // that step.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_FishMarket_ToGatherPointA_KyokoBehindCounter);
        CalculateFinalTime(rHour, rMin, 60 * 8);

        // Town Zone

        tOut = "Town Zone";
        // The return begins with a warp back to the market's town-side door, then retraces the
        // crossroad points to the junction.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_TownZone_ToFishMarket);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToFishMarketCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_JunctionCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToTown, false);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouseCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouse);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_JapaneseHome_ToJunction);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Outside_KyokoBedroom);

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        // The last two entries bring the NPC back through the bedroom door to its starting gather
        // point.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Inside_KyokoBedroom);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_ToGatherPointA_Inside_KyokoBedroom);
    }
    /// <summary>
    /// This walk goes from the junction straight to the general store with no town leg. Its first
    /// step is `GeneralStore_OpeningTime` minus 30 in the same minute form: an opening time of 9
    /// gives 510.
    /// </summary>
    private void AddWalk_Tsuyoshi_WorkDayA(int tDay, string tNPCName = "Tsuyoshi", int tHour = 0, int tMin = 0)
    {
        string tOut = "";

        typeOfDay = tDay;
        string tApplyToName = tNPCName;
        rHour = tHour; rMin = tMin;

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_ToGatherPointA_Inside_TsuyoshiBedroom, false);

        CalculateFinalTime(rHour, rMin, 60 * GeneralStore_OpeningTime - 30);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Inside_TsuyoshiBedroom);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Outside_TsuyoshiBedroom);
        // The pause in the living room is followed by a step of 60 before the walk heads to the
        // junction.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseHome_ToGatherPointD_LivingRoom_Tsuyoshi);
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseHome_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToJapaneseHouse);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouse);
        // The store is reached from the junction zone through its own crossroad, and the store's
        // interior is warped into from its junction-side door.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToGeneralStoreCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToGeneralStore);

        // Shop Zone

        tOut = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_GeneralStore_ToJunction);
        // A `STAY` behind the counter gets a step of 480 (60 * 8). The next timed entry, on the
        // junction side after the warp, takes its time from the fields as they are after that
        // step.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_GeneralStore_ToGatherPointF_BehindCounter_Tsuyoshi);
        CalculateFinalTime(rHour, rMin, 60 * 8);

        // Junction Zone

        tOut = "Junction Zone";
        // The return leg reverses the junction points and re-enters the home through the same
        // junction exit.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToGeneralStore);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToGeneralStoreCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouse);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouse);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_JapaneseHome_ToJunction);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Outside_TsuyoshiBedroom);

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Inside_TsuyoshiBedroom);
        // The walk closes at the starting bedroom point.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_ToGatherPointA_Inside_TsuyoshiBedroom);
    }
    /// <summary>
    /// This is the longest walk: home to town, then a stay at the restaurant counter, three kitchen
    /// points, a pass back through the dining room, and home again. The first step is
    /// `JapaneseRestaurant_OpeningTime` minus 30 in minutes.
    /// </summary>
    private void AddWalk_Sakura_WorkDayA(int tDay, string tNPCName = "Sakura", int tHour = 0, int tMin = 0)
    {
        string tOut = "";

        typeOfDay = tDay;
        string tApplyToName = tNPCName;
        rHour = tHour; rMin = tMin;

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_ToGatherPointA_Inside_SakuraBedroom, false);

        CalculateFinalTime(rHour, rMin, 60 * JapaneseRestaurant_OpeningTime - 30);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Inside_SakuraBedroom);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Outside_SakuraBedroom);
        // This pause is at the kitchen point in the shared home, followed by a step of 60 before
        // the exit to the junction.
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseHome_ToGatherPointC_Kitchen_Sakura);
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseHome_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToJapaneseHouse);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouseCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToTown);

        // Town Zone

        tOut = "Town Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_TownZone_ToJunction, false);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_JunctionCrossroad);
        // The town leg turns off at the restaurant crossroad, and the return leg lists the same
        // points in reverse.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToJapaneseRestaurantCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToJapaneseRestaurant);

        // Shop Zone

        tOut = "Shop Zone";
        // The restaurant is entered with a `STAY` warp straight to the behind-counter point, with
        // no timed arrival entry and no door-side warp first. A step of 180 follows before the
        // kitchen section.
        STAY_AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_JapaneseRestaurant_ToGatherPointC_BehindCounter_MustWarpNotWalkHere, false);
        CalculateFinalTime(rHour, rMin, 180);

        // Inside Japanese Restaurant Kitchen

        tOut = "Shop Zone";
        // The kitchen keeps the "Shop Zone" label and opens with a warp at its restaurant-side
        // door. Its three gather points are separated by steps of 45.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_JapaneseRestaurantKitchen_ToJapaneseRestaurant);
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseRestaurantKitchen_ToGatherPointA_Sakura);
        CalculateFinalTime(rHour, rMin, 45);
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseRestaurantKitchen_ToGatherPointB_Sakura);
        CalculateFinalTime(rHour, rMin, 45);
        STAY_AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseRestaurantKitchen_ToGatherPointC_Sakura);


        // Inside Japanese Restaurant
        CalculateFinalTime(rHour, rMin, 45);
        // The 45 step just above divides the last kitchen point from this restaurant section. The
        // warp below returns to the restaurant at its kitchen-side door.
        tOut = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_JapaneseRestaurant_ToKitchen);
        // Two gather points are passed on the way out, then the exit to town. These entries have
        // no steps between them, so no `CalculateFinalTime` in this method separates their times.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseRestaurant_ToGatherPointB_Sakura);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseRestaurant_ToGatherPointA_Sakura);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_Inside_JapaneseRestaurant_ToTown);

        // Town Zone

        tOut = "Town Zone";
        // The trip home mirrors the outbound town and junction points in reverse, warping in at
        // each zone's exit point.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_TownZone_ToJapaneseRestaurant);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToJapaneseRestaurantCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_JunctionCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_TownZone_ToJunction);

        // Junction Zone

        tOut = "Junction Zone";
        // As on the way out, the town-to-junction warp passes `false`.
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_JunctionZone_ToTown, false);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_TownCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouseCrossroad);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_JunctionZone_ToJapaneseHouse);

        // NPC Homes Zone

        tOut = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_Inside_JapaneseHome_ToJunction);
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_NearDoor_Outside_SakuraBedroom);

        // NPC Homes2 Zone

        tOut = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(tApplyToName, tDay, tOut, Path_NearDoor_Inside_SakuraBedroom);
        // The walk ends back at the bedroom gather point the first entry used.
        AddNPCLocationToInfoArray(tApplyToName, tDay, rHour, rMin, tOut, Path_ToGatherPointA_Inside_SakuraBedroom);
    }
}
