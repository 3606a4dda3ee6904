/*
 * Builds the daily movement schedules that walk Kyuri, Quinn, Boo and Sayaka between their
 * bedrooms and daytime spots, and parks every listed NPC at its bedroom gather point. Each walk
 * method resets the shared typeOfDay, rHour and rMin fields, then adds location entries in order.
 * Entries are either warps or walks, and some are STAY variants. Between steps, CalculateFinalTime
 * is called with an offset, and the following entries use the rHour and rMin values it leaves
 * behind. Zone changes happen by warping between a matched pair of inside and outside door points.
 */
using System.Collections.Generic;
using UnityEngine.Video;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Pathfinding;
using UnityEngine.Events;
using MoreMountains.Feedbacks;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Spots just inside each bedroom door in the NPC Homes2 Zone; a walk reaches one of these
    /// right before it warps to the matching outside door, and starts from one right after warping
    /// back.
    /// </summary>
    Vector3 Path_NearDoor_Inside_KyuriBedroom = new Vector3(-29.738f, -0.913f, 33.393f);
    Vector3 Path_NearDoor_Inside_QuinnBedroom = new Vector3(-43.533f, -0.372f, 30.853f);
    Vector3 Path_NearDoor_Inside_BooBedroom = new Vector3(-57.681f, -0.256f, 30.771f);

    Vector3 Path_ToGatherPointA_Inside_KyuriBedroom = new Vector3(-31.775f, -0.913f, 30.418f);
    Vector3 Path_ToGatherPointA_Inside_QuinnBedroom = new Vector3(-45.791f, -0.372f, 27.887f);
    Vector3 Path_ToGatherPointA_Inside_BooBedroom = new Vector3(-60.098f, -0.256f, 31.351f);

    // The gather point inside each bedroom, by the names of ListOf_NPCNames_PathingInsideBedrooms (no point is set for the Twins, Amu and Hanako).
    Dictionary<string, Vector3> npcPathsDictionaryInsideBedroomGatherPointA => new Dictionary<string, Vector3> { ["Kyuri"] = Path_ToGatherPointA_Inside_KyuriBedroom, ["Quinn"] = Path_ToGatherPointA_Inside_QuinnBedroom, ["Boo"] = Path_ToGatherPointA_Inside_BooBedroom, ["Twins"] = Vector3.zero, ["Amu"] = Vector3.zero, ["Sayaka"] = Path_ToGatherPointA_Inside_SayakaBedroom, ["Hanako"] = Vector3.zero };

    Vector3 Path_ToGatherPointA_Inside_SayakaBedroom = new Vector3(0.8414f, 1.2071f, 5.2988f);



    /// <summary>
    /// Outside-door counterparts in the NPC Homes Zone; each pairs with the inside-door spot of the
    /// same bedroom, so the warp between them is the only link between the two zones.
    /// </summary>
    Vector3 Path_NearDoor_Outside_KyuriBedroom = new Vector3(-21.49f, 2.371f, 33.22f);
    Vector3 Path_NearDoor_Outside_QuinnBedroom = new Vector3(-36.49f, 2.381f, 31.22f);
    Vector3 Path_NearDoor_Outside_BooBedroom = new Vector3(-50.47f, -0.114f, 32.731f);


    /// <summary>
    /// Daytime standing spots in the Kappa home, with a separate point per NPC (A for Kyuri, B for
    /// Quinn, C for Boo), so the three do not end up on the same point.
    /// </summary>
    Vector3 Path_Inside_KappaHome_ToGatherPointA_Kyuri = new Vector3(-23.531f, 2.371f, -10.619f);
    Vector3 Path_Inside_KappaHome_ToGatherPointB_Quinn = new Vector3(-24.851f, 2.371f, -11.94f);
    Vector3 Path_Inside_KappaHome_ToGatherPointC_Boo = new Vector3(-25.724f, -0.114f, -9.431f);

    /// <summary>
    /// Set from currentSeason by SetAllNPCLocationEvents just before
    /// Process_SetAllNPCLocationEvents is called.
    /// </summary>
    int ForSettingNPCLocationEvents_SeasonToSetTo;

    /// <summary>
    /// Every name here must also be a key of npcPathsDictionaryInsideBedroomGatherPointA, because
    /// MoveAllNPCsToTheirBedrooms indexes it directly and a missing key would throw
    /// KeyNotFoundException.
    /// </summary>
    List<string> ListOf_NPCNames_PathingInsideBedrooms = new List<string> { "Kyuri", "Quinn", "Boo", "Twins", "Amu", "Sayaka", "Hanako" };

    //KYURI WORK DAY A
    void AddWalk_Kyuri_WorkDayA(int tDay, string tNPCName = "Kyuri", int tHour = 0, int tMin = 0)
    {
        // These assignments overwrite class-wide fields, so each call restarts the shared clock at
        // tHour:tMin and must finish adding its entries before another walk method runs.
        string zoneName = "";
        typeOfDay = tDay;
        string npcName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        zoneName = "NPC Homes2 Zone";
        // The day opens with a STAY warp to the bedroom gather point; this is the only entry here
        // with false as its last argument.
        STAY_AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_ToGatherPointA_Inside_KyuriBedroom, false);

        // From a 0:00 start, this offset moves the clock to the departure time, and the walk to
        // the inside door is stamped with that time.
        CalculateFinalTime(rHour, rMin, 480, false);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_KyuriBedroom, true);

        zoneName = "NPC Homes Zone";

        // The warp to the outside door and the stay at the Kappa point take no new offset, so they
        // reuse the same departure time.
        AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_NearDoor_Outside_KyuriBedroom, true);
        STAY_AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_Inside_KappaHome_ToGatherPointA_Kyuri, true);

        // The offset of 720 is added on top of the already advanced time rather than to
        // tHour:tMin, so the return trip starts after a further 720 from departure.
        CalculateFinalTime(rHour, rMin, 720, false);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_KyuriBedroom, true);

        zoneName = "NPC Homes2 Zone";

        // The return mirrors the outbound route in reverse: warp back inside, then walk to the
        // gather point.
        AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_NearDoor_Inside_KyuriBedroom, true);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_KyuriBedroom, true);

    }

    //QUINN WORK DAY A
    void AddWalk_Quinn_WorkDayA(int tDay, string tNPCName = "Quinn", int tHour = 0, int tMin = 0)
    {
        // Follows the same route and timings as Kyuri's walk, using Quinn's door points and Kappa
        // gather point B.
        string zoneName = "";
        typeOfDay = tDay;
        string npcName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        zoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_ToGatherPointA_Inside_QuinnBedroom, false);

        CalculateFinalTime(rHour, rMin, 480, false);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_QuinnBedroom, true);

        zoneName = "NPC Homes Zone";

        AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_NearDoor_Outside_QuinnBedroom, true);
        STAY_AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_Inside_KappaHome_ToGatherPointB_Quinn, true);

        CalculateFinalTime(rHour, rMin, 720, false);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_QuinnBedroom, true);

        zoneName = "NPC Homes2 Zone";

        AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_NearDoor_Inside_QuinnBedroom, true);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_QuinnBedroom, true);
    }

    //BOO WORK DAY A
    void AddWalk_Boo_WorkDayA(int tDay, string tNPCName = "Boo", int tHour = 0, int tMin = 0)
    {
        // Follows the same route and timings as Kyuri's walk, using Boo's door points and Kappa
        // gather point C.
        string zoneName = "";
        typeOfDay = tDay;
        string npcName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        zoneName = "NPC Homes2 Zone";
        STAY_AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_ToGatherPointA_Inside_BooBedroom, false);

        CalculateFinalTime(rHour, rMin, 480, false);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_NearDoor_Inside_BooBedroom, true);

        zoneName = "NPC Homes Zone";

        AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_NearDoor_Outside_BooBedroom, true);
        STAY_AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_Inside_KappaHome_ToGatherPointC_Boo, true);

        CalculateFinalTime(rHour, rMin, 720, false);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_NearDoor_Outside_BooBedroom, true);

        zoneName = "NPC Homes2 Zone";

        AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_NearDoor_Inside_BooBedroom, true);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_BooBedroom, true);
    }

    void AddWalk_Sayaka_WorkDayA(int tDay, string tNPCName = "Sayaka", int tHour = 0, int tMin = 0)
    {
        string zoneName = "";
        typeOfDay = tDay;
        string npcName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        zoneName = "NPC Homes2 Zone";
        // Sayaka never leaves the bedroom. Every entry targets the same point, so the schedule
        // only marks times, two steps of 540 apart.
        STAY_AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, Path_ToGatherPointA_Inside_SayakaBedroom, false);

        CalculateFinalTime(rHour, rMin, 540, false);
        STAY_AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_SayakaBedroom, true);

        CalculateFinalTime(rHour, rMin, 540, false);
        AddNPCLocationToInfoArray(npcName, tDay, rHour, rMin, zoneName, Path_ToGatherPointA_Inside_SayakaBedroom, true);
    }

    void SetAllNPCLocationEvents()
    {
        ForSettingNPCLocationEvents_SeasonToSetTo = currentSeason;
        Process_SetAllNPCLocationEvents(timeDay);
    }

    //BedroomGatherPointA
    void AddWalk_Default_InsideBedroom(int tDay, string tNPCName, int tHour, int tMin)
    {
        string zoneName = "NPC Homes2 Zone";
        string npcName = tNPCName;
        // The dictionary is rebuilt on every access because it is an expression-bodied property.
        // For Twins, Amu and Hanako this lookup yields Vector3.zero.
        Vector3 setBedroomPoint = npcPathsDictionaryInsideBedroomGatherPointA[npcName];
        int rHour2 = tHour;
        int rMin2 = tMin;

        // Unlike the named walks, this method keeps its time in locals and never writes typeOfDay,
        // rHour or rMin before starting.
        STAY_AddNPCLocationToInfoArrayWarp(npcName, tDay, zoneName, setBedroomPoint, false);

        // CalculateFinalTime takes the locals but reports through rHour and rMin, so the result is
        // copied back before the next entry. Starting at 7:30, the entries land one step later
        // each time.
        CalculateFinalTime(rHour2, rMin2, 1, false);
        rHour2 = rHour; rMin2 = rMin;
        STAY_AddNPCLocationToInfoArray(npcName, tDay, rHour2, rMin2, zoneName, setBedroomPoint, true);

        CalculateFinalTime(rHour2, rMin2, 1, false);
        rHour2 = rHour; rMin2 = rMin;
        STAY_AddNPCLocationToInfoArray(npcName, tDay, rHour2, rMin2, zoneName, setBedroomPoint, true);

        // This final advance leaves rHour and rMin one step past the last entry, where any caller
        // reading the shared fields will find them.
        CalculateFinalTime(rHour2, rMin2, 1, false);
    }

    public void MoveAllNPCsToTheirBedrooms()
    {
        string zoneName = "NPC Homes2 Zone";

        foreach(string npcName in ListOf_NPCNames_PathingInsideBedrooms)
        {
            // Switches each NPC straight to its gather point in the NPC Homes2 Zone without adding
            // schedule entries.
            MakeNPCSwitchToZone(npcName, zoneName, npcPathsDictionaryInsideBedroomGatherPointA[npcName]);
        }
    }
}
