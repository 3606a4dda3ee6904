using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;
using TMPro;

#region Scroll



#endregion
public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Builds one NPC's day as an ordered list of stops, where each Add call appends the next one,
    /// so the call order is the route. typeOfDay, rHour and rMin are shared fields and are reset
    /// here from the arguments, so no values carry over from the previous NPC. Passing another name
    /// reuses Taru's paths under that name.
    /// </summary>
    void AddWalk_Taru_WorkDayA(int tDay, string tNPCName = "Taru", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start at target house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_TaruBedroom, false);
        // Minutes spent at the stop just added: 5 * 60 = 300.
        CalculateFinalTime(rHour, rMin, 5 * 60);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_TaruBedroom);

        // Go outside of home
        zoneName = "NPC Homes3 Zone";
        // zoneName is set before each warp so that the warp records the zone being entered. The
        // path is the arrival point there, the counterpart of the exit point just walked to.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Outside_TaruBedroom);

        // Go to town
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_CommunityCenterLV1_ToTown);

        // Warp to town
        zoneName = "Town Zone";
        // This arrival pairs with leaving through Path_Inside_CommunityCenterLV1_ToTown. The
        // evening trip uses the same pair in reverse, so renaming either side affects both legs.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_TownZone_ToCommunityCenter);

        // Go to junction crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_CommunityCenterCrossroad);

        // Go to junction
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToJunction);

        // Warp to junction
        zoneName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_JunctionZone_ToTown, false);
        
        // Go to forest crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_JunctionZone_TownCrossroad);
        // Go to forest
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_JunctionZone_ToForest);

        // Warp to forest
        zoneName = "Forest Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ForestZone_ToJunction, false);
        // Go to carpenters shop crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ForestZone_ToCarpentersShopCrossroad);
        // Go to carpenters shop
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ForestZone_ToCarpentersShop);

        // Warp to carpenters shop
        zoneName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_CarpentersShop_ToForest1);
        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_CarpentersShop_ToGatherPointD_BehindCounter);
        // 360 minutes behind the carpenter's counter. The route below retraces the morning in
        // reverse: forest, junction, town, hostel, bedroom.
        CalculateFinalTime(rHour, rMin, 6 * 60);

        // 12pm wake up Time ==========================================================

        // Go back outside
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_CarpentersShop_ToForest1);

        // Warp outside
        zoneName = "Forest Zone";
        // Lands on the forest-side shop path, the same point walked to before entering.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ForestZone_ToCarpentersShop);
        // Go to carpenterss hop crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ForestZone_ToCarpentersShopCrossroad);
        // Go to junction
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ForestZone_ToJunction);

        // Warp to junction
        zoneName = "Junction Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_JunctionZone_ToForest, false);

        // Go to town crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_JunctionZone_TownCrossroad);

        // Go to town
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_JunctionZone_ToTown);

        // Warp to Town
        zoneName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_TownZone_ToJunction, false);

        // Go to base crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_CommunityCenterCrossroad);
        // Go to base
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToCommunityCenter);

        // Warp to hostel
        zoneName = "NPC Homes3 Zone";
        // Arrives at the same community centre point Taru walked to in the morning before warping
        // to town.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_CommunityCenterLV1_ToTown);

        // Go to near door
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_TaruBedroom);

        // Warp inside room
        zoneName = "NPC Homes2 Zone";
        // The day ends at the bedroom gather point with a plain walk entry and no stay time after
        // it.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_TaruBedroom);

        // Go to gather point
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_TaruBedroom);

        // Sleep
    }
    /// <summary>
    /// Vincent's route: bedroom, through the community centre to the taiyaki stand, one hour back
    /// in the community centre, then bedroom.
    /// </summary>
    void AddWalk_Vincent_WorkDayA(int tDay, string tNPCName = "Vincent", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start at target house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_VincentBedroom, false);
        // The stay follows TaiyakiStand_OpeningTime read as hours. An opening hour of 10 gives 10
        // * 60 - 30 = 570 minutes, so changing the opening time moves this departure with it.
        CalculateFinalTime(rHour, rMin, TaiyakiStand_OpeningTime * 60 - 30);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_VincentBedroom);

        // Go outside of home
        zoneName = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Outside_VincentBedroom);

        // Go to town
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_CommunityCenterLV1_ToTown);

        // Warp to town
        zoneName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_TownZone_ToCommunityCenter);

        // Go to taiyaki stand corner
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToTaiyakiStand);

        // Warp inside taiyaki stand
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_TownZone_InsideTaiyakiStand_MustWarpHereCantWalk, false);
        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_InsideTaiyakiStand_MustWarpHereCantWalk);
        // The stand's inner point is reached only by warp, and the same path is then the STAY
        // target, so he stays where he lands for 480 minutes. Leaving is a warp inside Town Zone,
        // so zoneName is not changed for it.
        CalculateFinalTime(rHour, rMin, 8 * 60);

        // 4pm wake up Time ==========================================================

        // Warp back outside
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_TownZone_ToTaiyakiStand, false);

        // Go to base
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToCommunityCenter);

        // Warp to hostel
        zoneName = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_CommunityCenterLV1_ToTown);

        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_CommunityCenterLV1_ToGatherPointC_Vincent);
        // 60 minutes at Vincent's community centre gather point before he heads to his room.
        CalculateFinalTime(rHour, rMin, 1 * 60);

        // 5pm wake up Time ==========================================================

        // Go to near door
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_VincentBedroom);

        // Warp inside room
        zoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_VincentBedroom);

        // Go to gather point
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_VincentBedroom);

        // Sleep
    }
    /// <summary>
    /// A day that never leaves the bedroom. One warp-stay of 360 minutes is followed by two more
    /// entries at the same gather point, so later entries exist but the position never changes.
    /// </summary>
    void AddWalk_Vincent_StayInBedroom(int tDay, string tNPCName = "Vincent", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start inside house
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_VincentBedroom, false);
        CalculateFinalTime(rHour, rMin, 6 * 60);

        // Stay where you are
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_VincentBedroom);

        // 12pm wake up Time ==========================================================

        // Sleep
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_VincentBedroom);
    }
    /// <summary>
    /// Noela stays inside the community centre building all day. She goes from her bedroom in NPC
    /// Homes2 Zone to the LV1 gather point in NPC Homes3 Zone and back, with no town legs.
    /// </summary>
    void AddWalk_Noela_WorkDayA(int tDay, string tNPCName = "Noela", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start at target house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_NoelaBedroom, false);
        // 9 * 60 = 540 minutes in the bedroom.
        CalculateFinalTime(rHour, rMin, 9 * 60);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_NoelaBedroom);

        // Go outside of home
        zoneName = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Outside_NoelaBedroom);

        // Walk upstairs to lv1
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_CommunityCenterLV1_ToGatherPointA_Noela);
        // 8 * 60 = 480 minutes at the LV1 gather point.
        CalculateFinalTime(rHour, rMin, 8 * 60);

        // 5pm wake up Time ==========================================================

        // Move to near door but outside room
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_NoelaBedroom);

        // Warp inside room
        zoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_NoelaBedroom);

        // Go to gather point
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_NoelaBedroom);

        // Sleep
    }

    /// <summary>
    /// Gertrude's route: bedroom, through town to the church, three stays inside, then the same way
    /// back.
    /// </summary>
    void AddWalk_Gertrude_WorkDayA(int tDay, string tNPCName = "Gertrude", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start at target house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_GertrudeBedroom, false);
        CalculateFinalTime(rHour, rMin, 9 * 60);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_GertrudeBedroom);

        // Go outside of home
        zoneName = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Outside_GertrudeBedroom);

        // Go to town
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_CommunityCenterLV1_ToTown);

        // Warp to town
        zoneName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_TownZone_ToCommunityCenter);

        // Go to crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToChurchCrossroad);

        // Go to church
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToChurch);

        // Warp into church
        zoneName = "Shop Zone";
        // The church interior is in Shop Zone. Path_Inside_Church_ToTown is both the arrival point
        // here and the point walked to when leaving.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_Church_ToTown);

        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_Church_ToGatherPointA_Gertrude);
        // Three back-to-back 180-minute stays at gather points A, B and C make 540 minutes inside.
        // Reordering them changes only where she stands, not the total.
        CalculateFinalTime(rHour, rMin, 3 * 60);

        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_Church_ToGatherPointB_Gertrude);
        CalculateFinalTime(rHour, rMin, 3 * 60);

        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_Church_ToGatherPointC_Gertrude);
        CalculateFinalTime(rHour, rMin, 3 * 60);

        // 5pm wake up Time ==========================================================

        // Go back to town
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_Church_ToTown);

        // Warp back to town
        zoneName = "Town Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_TownZone_ToChurch);

        // Go to church crossroad
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToChurchCrossroad);

        // Go to base
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_TownZone_ToCommunityCenter);

        // Warp to hostel
        zoneName = "NPC Homes3 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_CommunityCenterLV1_ToTown);

        // Go to near door
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_GertrudeBedroom);

        // Warp inside room
        zoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_GertrudeBedroom);

        // Go to gather point
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_GertrudeBedroom);

        // Sleep
    }
    /// <summary>
    /// Wyatt has no walking route. Both trips between his bedroom and the bar are direct warps.
    /// </summary>
    void AddWalk_Wyatt_WorkDayA(int tDay, string tNPCName = "Wyatt", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start inside house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_WyattBedroom, false);
        CalculateFinalTime(rHour, rMin, 11 * 60);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_WyattBedroom);

        // Warp behind the bar
        zoneName = "Shop Zone";
        // The only STAY warp in these routes that passes true as its last argument. All the others
        // pass false.
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_BarRoom_ToGatherPointA_BehindBar_Wyatt, true);
        // 660 minutes behind the bar. Together with the 660-minute bedroom stay, that is 1320
        // minutes of stays.
        CalculateFinalTime(rHour, rMin, 11 * 60);

        // 7pm wake up Time ==========================================================

        // Go back home
        zoneName = "NPC Homes2 Zone";
        // Warps straight to the near-door point inside the bedroom, with none of the outside-door
        // step the others use.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_WyattBedroom);

        // Go to gather point
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_WyattBedroom);

        // Sleep

    }
    /// <summary>
    /// Versailles's door opens onto the wine shop. The warp out lands in Shop Zone, and the route
    /// has no town legs.
    /// </summary>
    void AddWalk_Versailles_WorkDayA(int tDay, string tNPCName = "Versailles", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start inside house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_VersaillesBedroom, false);
        // The stay follows VineyardStore_OpeningTime read as hours, less 15 minutes. An opening
        // hour of 9 gives 525 minutes.
        CalculateFinalTime(rHour, rMin, VineyardStore_OpeningTime * 60 - 15);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_VersaillesBedroom);

        // Go outside of home
        zoneName = "Shop Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Outside_VersaillesBedroom);

        // Go behind the counter
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_WineShop_ToGatherPointB_BehindCounter_Versailles);
        // 480 minutes behind the counter.
        CalculateFinalTime(rHour, rMin, 8 * 60);

        // 5pm wake up Time ==========================================================

        // Go to near door
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_VersaillesBedroom);

        // Warp inside room
        zoneName = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_VersaillesBedroom);

        // Go to gather point
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_VersaillesBedroom);

        // Sleep


    }
    /// <summary>
    /// Richard spends the day inside the mansion, which is in NPC Homes Zone rather than NPC Homes2
    /// or NPC Homes3 Zone. Stairs and room doors are warps that keep zoneName.
    /// </summary>
    void AddWalk_Richard_WorkDayA(int tDay, string tNPCName = "Richard", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start at target house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_RichardBedroom, false);
        CalculateFinalTime(rHour, rMin, 9 * 60);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_RichardBedroom);

        // Go outside of home
        zoneName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Outside_RichardBedroom);

        // Walk inside mansion level 2
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV2_NearStairs);

        // Go down stairs
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV2_ToLV1);

        // Level 1

        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionLV1_ToLV2);

        // Go downstairs (mid point)
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToMidBottomStairs);

        // Walk around
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToGatherPointA);
        // Six one-hour stays follow: LV1 points A, B and C, then the lounge points A, B and C, for
        // 360 minutes in all.
        CalculateFinalTime(rHour, rMin, 1 * 60);

        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToGatherPointB);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        // Return to the middle
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToGatherPointC);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        // Go to lounge
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToLounge);
        // The lounge is entered by a warp within the same zone. The way out reverses this pair.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionLounge_ToLevel1);

        // Do some action
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLounge_ToGatherPointA);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLounge_ToGatherPointB);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLounge_ToGatherPointC);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        // Back to lv1

        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLounge_ToLevel1);

        // Leaving the lounge lands at the LV1 lounge door, the same point walked to on the way in.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionLV1_ToLounge);

        // Back
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToMidBottomStairs);
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToLV2);

        // Lv2

        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionLV2_ToLV1);

        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV2_NearStairs);

        // 5pm wake up Time ==========================================================

        // Move to near door but outside room
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_RichardBedroom);

        // Warp inside room
        zoneName = "NPC Homes2 Zone";
        // Back in the bedroom, the arrival and the gather point are both STAY entries, and no stay
        // time follows either.
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_RichardBedroom, false);

        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_RichardBedroom);

        // Sleep

    }
    /// <summary>
    /// Daphne follows Richard's mansion layout, with the dining room in place of the lounge and no
    /// mid-stairs stop. Her first stay is 360 minutes rather than 540.
    /// </summary>
    void AddWalk_Daphne_WorkDayA(int tDay, string tNPCName = "Daphne", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";

        typeOfDay = tDay;
        string currentNPCName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // Start at target house
        // Possibly leave home first
        zoneName = "NPC Homes2 Zone";

        // Wake up, Move to gathering point inside home
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_ToGatherPointA_Inside_DaphneBedroom, false);
        // 6 * 60 = 360 minutes in the bedroom.
        CalculateFinalTime(rHour, rMin, 6 * 60);

        // Move to near door but inside house
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_DaphneBedroom);

        // Go outside of home
        zoneName = "NPC Homes Zone";
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Outside_DaphneBedroom);

        // Walk inside mansion level 2
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV2_NearStairs);

        // Go down stairs
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV2_ToLV1);

        // Level 1

        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionLV1_ToLV2);

        // Walk around
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToGatherPointA);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToGatherPointB);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        // Return to the middle
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToGatherPointC);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        // Go to dinning room
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToDiningRoom);

        // The dining room is entered by a warp within the same zone. The way out reverses this
        // pair.
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionDiningRoom_ToLevel1);

        // Do some action
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionDiningRoom_ToGatherPointA);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionDiningRoom_ToGatherPointB);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionDiningRoom_ToGatherPointC);
        CalculateFinalTime(rHour, rMin, 1 * 60);

        // Back to level 1
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionDiningRoom_ToLevel1);

        // Back to level 2
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionLV1_ToDiningRoom);
        // From the dining room door she walks straight to the stairs, with no mid-stairs stop.
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV1_ToLV2);

        // back at level 2
        AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_Inside_MansionLV2_ToLV1);

        // Back at starting point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_Inside_MansionLV2_NearStairs);

        // 5pm wake up Time ==========================================================

        // Move to near door but outside room
        AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_DaphneBedroom);

        // Warp inside room
        zoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(currentNPCName, tDay, zoneName, Path_NearDoor_Inside_DaphneBedroom, false);

        // Go to gather point
        STAY_AddNPCLocationToInfoArray(currentNPCName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_DaphneBedroom);

        // Sleep
    }
}
