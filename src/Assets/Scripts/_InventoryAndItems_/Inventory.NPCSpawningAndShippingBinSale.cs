/*
 * Applies each NPC's daily schedule to the scene, sells the shipping bin, updates shipping and
 * arcade achievement counters, draws skill bars, and keeps the NPC reference array and its
 * parallel name list in step. SetAllNPCReferencesForArray builds npcReferencesArray from the
 * children of NPCsInSceneGameObjectArray and resolves duplicate names. The name list is rebuilt
 * from that array so index j in both refers to the same NPC. CheckFor_SwitchingNPCLocation_MASTER
 * relies on that alignment to place each NPC at most once per pass. SellTheShippingBinContents
 * reads the bin slots for quest and achievement counts before destroying the items and paying the
 * player.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using System.Reflection.Emit;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Translates the sale popup text built in SellTheShippingBinContents.
    /// </summary>
    [Header("References")]
    public TranslationManager TRRef;

    #region Variables
    #region NPC_GiftAndWanderVariables
    /// <summary>
    /// One flag per entry of the name list, reset at the start of every schedule pass. Once an NPC
    /// has been handled, any other schedule entry with the same name is skipped for the rest of
    /// that pass.
    /// </summary>
    bool[] loggedNPCArray;
    /// <summary>
    /// info3 is the schedule entry just before the matched wander entry in npcLocations and info2
    /// the one just after. They are copied into infoBefore and infoAfter for the interpolation.
    /// These are fields, not locals, so they keep the values from the last pass.
    /// </summary>
    NPCLocation info3;
    NPCLocation info2;
    NPCLocation infoBefore;
    NPCLocation infoNow;
    NPCLocation infoAfter;
    /// <summary>
    /// Result of CalculateSecondsToWalkBetween2Points for the previous and current nodes, which is
    /// then passed to CalculateFinalTime.
    /// </summary>
    int minutesItShouldTakeToWanderBetweenNodes;
    /// <summary>
    /// Minute totals from findMinutes for the game clock, the current node and the next node. The
    /// differences between them drive the walking ratio.
    /// </summary>
    int INGAME_TotalMins;
    int infoNOW_TotalMins;
    int infoAfter_TotalMins;
    int totalMinutesBetweenPaths;
    int totalMinutesBetweenCurrentTimeAndFirstNowNode;
    /// <summary>
    /// Elapsed minutes since the current node divided by the minutes between the current and next
    /// node. With totals of 480, 540 and a clock at 495, the ratio is 15 / 60 = 0.25.
    /// </summary>
    float walkingProgressRatio;
    /// <summary>
    /// The before-to-now displacement scaled by walkingProgressRatio. ResultingV3 adds it to the
    /// previous node's position, so a ratio of 0.25 lands a quarter of the way from the previous
    /// node to the current one.
    /// </summary>
    Vector3 walkingProgressRatioV3;
    Vector3 ResultingV3;
    NPCStats tempNPCStatsRef_Path;
    /// <summary>
    /// Name of the NPC's transform grandparent, which the schedule pass compares with a schedule
    /// entry's zone name to decide whether a zone switch is needed.
    /// </summary>
    string npcsCurrentZoneName;
    string currentZoneRefName;
    #endregion
    #region Achievements
    /// <summary>
    /// Running totals that persist across sales. The Calculate_ methods add each sale's stack
    /// counts and check the 10 and 250 thresholds.
    /// </summary>
    [HideInInspector]
    public int ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped;
    [HideInInspector]
    public int ForACHIEVEMENT_NumberOfCropsShipped;
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_CaveRescue;
    /// <summary>
    /// Each arcade flag only matters once all eight are true.
    /// CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES tests them together.
    /// </summary>
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper;
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower;
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine;
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows;
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane;
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball;
    [HideInInspector]
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher;
    #endregion
    #region NPC_Account
    /// <summary>
    /// ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart has to be in SAME ORDER as npcReferencesArray. It is a FLAT listing of all npcs active in the game.
    /// </summary>
    [HideInInspector]
    public List<string> ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart = new List<string>();

    /// <summary>
    /// Filled and trimmed by SetAllNPCReferencesForArray. Lookups by name scan it in order and
    /// return the first match.
    /// </summary>
    [HideInInspector]
    public GameObject[] npcReferencesArray;

    /// <summary>
    /// This hold the ready data of where npc will end up at in current time.
    /// </summary>
    [HideInInspector]
    public List<NPCLocation> npcLocations = new List<NPCLocation>();

    /// <summary>
    /// Names are appended only the first time they are seen in SetAllNPCReferencesForArray.
    /// ReturnList_ListOf_NPCNames hands out this same list instance.
    /// </summary>
    [HideInInspector]
    List<string> ListOf_NPCNames2 = new List<string>();

    /// <summary>
    /// Chooses which prefab family SpawnNPC uses for a baby, toddler or child. An empty or
    /// unmatched name falls through to the plain Male/Female prefabs.
    /// </summary>
    [HideInInspector]
    public string NameOfNPCPlayerIsMarriedTo = "";
    /// <summary>
    /// Set at the very end of SpawnNPC, after the new NPC has been named and set up.
    /// </summary>
    GameObject refToLastSpawnedNPC;
    /// <summary>
    /// Together with timeHour, this is compared against each schedule entry's time and timeMin to
    /// decide whether the entry has started.
    /// </summary>
    [HideInInspector]
    public int timeMinute;
    [HideInInspector]
    public int timeHour;
    [HideInInspector]
    /// <summary>
    /// This holds a reference to the parent object of each sub-groups of npcs.
    /// </summary>
    public GameObject[] NPCsInSceneGameObjectArray;
    /// <summary>
    /// Parent for NPCs spawned with spawnInMissingNPC set, instead of the object tagged
    /// NPCsInScene.
    /// </summary>
    [HideInInspector]
    public GameObject ForMissingNpcsInSceneReference;
    /// <summary>
    /// Reallocated in Recreate_NPCPathList_ForBabyToddlerChild so its length matches the name list
    /// after a young NPC is appended.
    /// </summary>
    [HideInInspector]
    public bool[] checkedNPCArray;
    #endregion
    [Header("Inventory Stuff")]
    public TextMeshProUGUI ShippingBinTotalValueText;
    /// <summary>
    /// Only chooses which popup message is shown when a sale finds nothing to sell.
    /// </summary>
    public bool ShippingBinRepaired = false;
    /// <summary>
    /// Overwritten, not accumulated, with the current bin's vegetable count at each sale.
    /// </summary>
    public int GrowingTutorialQuestLine_AlreadyVegetablesShipped = 0;
    /// <summary>
    /// Expected to have one child per skill. SetBarLevel reads child 2 of each skill for the bar
    /// pips and child 3 for the level text.
    /// </summary>
    public GameObject PlayerSkillsGUI_PlayerSkillBarsRef;
    [HideInInspector]
    public int totalShippingBinValue;
    [HideInInspector]
    public int npcDialogIndex;
    [SerializeField]
    public GameObject playerReference;
    /// <summary>
    /// Scratch counter for ReturnNumberOfVegetablesShipped. It is reset at the start of every call.
    /// </summary>
    int numberOfItemInInventory;
    #endregion

    #region NPC_LocationAndPathAndWandering
    /// <summary>
    /// Walks npcLocations from last to first, so the highest-index started entry for each NPC is
    /// the one applied. Entries must match the current season and day and, optionally, the current
    /// zone or one named NPC. Wander entries get an interpolated position and a walk target. Fixed
    /// entries switch zone or warp in place. wasBombRepath skips the zone and warp corrections, and
    /// switchPositionWarpALWAYSFORAFTERCUTSCENE forces a warp to the interpolated point.
    /// </summary>
    public void CheckFor_SwitchingNPCLocation_MASTER(bool onlyWorksForCurrentZone = false, bool tempOnlyWorksForThisNPC = false, string tempOnlyWorksForThisNPC_Name = "", bool wasBombRepath = false, bool switchPositionWarpALWAYSFORAFTERCUTSCENE = false, bool doItEvenIfInAFestival = false)
    {
        try
        {
            // During a festival the whole pass is skipped unless doItEvenIfInAFestival is set.
            if (!ReturnTrueIfInAFestivalRightNow() || doItEvenIfInAFestival)
            {
                currentZoneRefName = Current_ZoneReference.name;
                // Sized from the name list, so an NPC missing from that list can never match in
                // the inner loop and is left untouched.
                loggedNPCArray = new bool[ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Count];
                for (int check = 0; check < loggedNPCArray.Length; check++)
                {
                    loggedNPCArray[check] = false;
                }
                // Iterating backward means that, among entries that have already started, the one
                // stored later in the list claims the NPC first.
                for (int a = npcLocations.Count - 1; a >= 0; a--)
                {
                    NPCLocation npcLocation = npcLocations[a];

                    if (currentSeason == npcLocation.timeSeason && timeDay == npcLocation.timeDay)
                    {
                        // Parsed as (onlyWorksForCurrentZone && zone matches) ||
                        // !onlyWorksForCurrentZone: with the flag off, every zone passes.
                        if (onlyWorksForCurrentZone && npcLocation.zoneName.Equals(currentZoneRefName) || !onlyWorksForCurrentZone)
                        {
                            for (int j = 0; j < ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Count; j++)
                            {
                                // The name's index j in the name list is the slot in
                                // loggedNPCArray, which is why that list must stay aligned with
                                // the NPC array.
                                if (npcLocation.NPCName.Equals(ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart[j]) && loggedNPCArray[j] == false)
                                {
                                    // When restricted to one NPC, the others fall to the else
                                    // branch, which only marks them as logged so no other entry
                                    // moves them this pass.
                                    if (tempOnlyWorksForThisNPC && tempOnlyWorksForThisNPC_Name.Equals(npcLocation.NPCName) || !tempOnlyWorksForThisNPC)
                                    {

                                        // An entry counts only once its start time has passed. At
                                        // 14:45, an entry for 14:30 qualifies; at 14:20 it does
                                        // not, and an entry stored earlier in the list is used
                                        // instead.
                                        if (npcLocation.time < timeHour ||
                            (npcLocation.time == timeHour && npcLocation.timeMin <= timeMinute))
                                        {
                                            // Wander entries read their neighbours at a - 1 and a
                                            // + 1, so a wander entry is expected to sit between
                                            // two other entries in npcLocations.
                                            if (npcLocation.wanderToPosition)
                                            {
                                                //Go to previous node
                                                info3 = npcLocations[a - 1];

                                                //Go to next node
                                                info2 = npcLocations[a + 1];

                                                //Lerp movement between NOW and NEXT node
                                                infoBefore = info3;
                                                infoNow = npcLocation;
                                                infoAfter = info2;

                                                //how long should movement time be?
                                                minutesItShouldTakeToWanderBetweenNodes =
                                                CalculateSecondsToWalkBetween2Points(infoBefore.Position,
                                                infoNow.Position);

                                                //1 calculate final time
                                                CalculateFinalTime(npcLocation.time, npcLocation.timeMin, minutesItShouldTakeToWanderBetweenNodes, true);

                                                //2. calculate time take between points.
                                                INGAME_TotalMins = findMinutes(timeHour, timeMinute);
                                                // Interpolation timing uses the current and next
                                                // nodes, while the positions used below come from
                                                // the previous and current nodes.
                                                infoNOW_TotalMins = findMinutes(infoNow.time, infoNow.timeMin);
                                                infoAfter_TotalMins = findMinutes(infoAfter.time, infoAfter.timeMin);

                                                totalMinutesBetweenPaths = infoAfter_TotalMins - infoNOW_TotalMins;
                                                totalMinutesBetweenCurrentTimeAndFirstNowNode = INGAME_TotalMins - infoNOW_TotalMins;

                                                //3. calculate ratio
                                                walkingProgressRatio = (float)totalMinutesBetweenCurrentTimeAndFirstNowNode / (float)totalMinutesBetweenPaths;

                                                //4. calculate path then move.
                                                walkingProgressRatioV3 = new Vector3((infoNow.Position.x - infoBefore.Position.x) * walkingProgressRatio, (infoNow.Position.y - infoBefore.Position.y) * walkingProgressRatio, (infoNow.Position.z - infoBefore.Position.z) * walkingProgressRatio);

                                                ResultingV3 = infoBefore.Position + walkingProgressRatioV3;
                                                // Marked before the schedule-ignore check, so an NPC
                                                // that ignores its schedule is still claimed and
                                                // skipped by any other entries this pass.
                                                loggedNPCArray[j] = true;

                                                // The stats object is assumed to be found. A null
                                                // here throws, and the catch below ends the whole
                                                // pass.
                                                tempNPCStatsRef_Path = ReturnNPCStatsOfSpecificNPC(npcLocation.NPCName);

                                                // NPCs flagged to ignore their normal schedule are
                                                // not moved or retargeted at all.
                                                if (tempNPCStatsRef_Path.IsIgnoringNormalSchedule == false)
                                                {
                                                    // Used after cutscenes: the NPC is put at the
                                                    // interpolated point whatever zone it is in. A
                                                    // normal pass then may switch it again below.
                                                    if (switchPositionWarpALWAYSFORAFTERCUTSCENE)
                                                    {
                                                        MakeNPCSwitchToZone(npcLocation.NPCName, npcLocation.zoneName, ResultingV3, true, false);
                                                    }

                                                    // Bomb repaths skip the zone and distance
                                                    // corrections and only refresh the wander target
                                                    // further down.
                                                    if (wasBombRepath == false)
                                                    {
                                                        // The zone is taken as the NPC's grandparent name,
                                                        // so NPCs must sit two levels below their zone
                                                        // object.
                                                        npcsCurrentZoneName =
                                                        tempNPCStatsRef_Path.transform.parent.transform.parent.name;

                                                        // If the NPC is in another zone, it is moved into
                                                        // the scheduled zone at the interpolated point.
                                                        if (npcsCurrentZoneName.Equals(npcLocation.zoneName) == false)
                                                        {
                                                            MakeNPCSwitchToZone(npcLocation.NPCName, npcLocation.zoneName, ResultingV3, true, false);

                                                        }
                                                        else if (Vector3.Distance(tempNPCStatsRef_Path.transform.position, ResultingV3) >= 20.0f && info3.wanderToPosition == false)
                                                        {
                                                            // Same zone but 20 units or more from the
                                                            // interpolated point, and the previous node is not
                                                            // itself a wander node: warp rather than walk the
                                                            // whole distance.
                                                            MakeNPCSwitchToZone(npcLocation.NPCName, npcLocation.zoneName, ResultingV3, true, false);
                                                        }
                                                    }

                                                    // A new walk is issued only when the current target
                                                    // is more than 0.1 units from the node. This keeps
                                                    // repeated passes from restarting a walk that is
                                                    // already heading there.
                                                    if (tempNPCStatsRef_Path.wanderingTarget != null)
                                                    {
                                                        if (Vector3.Distance(tempNPCStatsRef_Path.wanderingTarget.transform.position, npcLocation.Position) > 0.1f)
                                                        {
                                                            MakeNPCWanderToPosition(npcLocation.NPCName, npcLocation.Position, npcLocation.whenReachPositionExitArea, npcLocation.zoneName2, npcLocation.Position);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MakeNPCWanderToPosition(npcLocation.NPCName, npcLocation.Position, npcLocation.whenReachPositionExitArea, npcLocation.zoneName2, npcLocation.Position);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Fixed entries place the NPC directly at its
                                                // scheduled position. Bomb repaths leave them alone
                                                // entirely.
                                                if (wasBombRepath == false)
                                                {
                                                    if (ReturnNPCStatsOfSpecificNPC(npcLocation.NPCName).IsIgnoringNormalSchedule == false)
                                                    {
                                                        loggedNPCArray[j] = true;

                                                        // An empty NPC name is skipped, but its slot has
                                                        // already been marked as logged above.
                                                        if (npcLocation.NPCName.Equals("") == false)
                                                        {
                                                            // Compares the grandparent zone name again: a
                                                            // different zone needs a full zone switch, the same
                                                            // zone only needs a warp.
                                                            if (ReturnNPCStatsOfSpecificNPC(npcLocation.NPCName).transform.parent.transform.parent.name.Equals(npcLocation.zoneName) == false)
                                                            {
                                                                MakeNPCSwitchToZone(npcLocation.NPCName, npcLocation.zoneName, npcLocation.Position);
                                                            }
                                                            else
                                                            {
                                                                MakeNPCWarpToPositionButNotChangeZones(npcLocation.NPCName, npcLocation.zoneName, npcLocation.Position);
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        loggedNPCArray[j] = true;
                                    }
                                }
                            }
                        }
                    }
                }


            }
        }
        catch (System.Exception e)
        {
            // Any exception stops the remaining entries for this pass. The flags are rebuilt on
            // the next call.
            Debug.LogError("An error occurred in switching NPC location: " + e);
        }
    }
    #endregion

    #region Achievements
    /// <summary>
    /// Adds the stack sizes of bin items flagged isFruit to the lifetime counter. It must run
    /// before the sale destroys the bin items.
    /// </summary>
    public void Calculate_NumberOfFruitsAndBerriesShipped()
    {
        //do per stackAmt
        int j = 0;
        GameObject inventoryParent = ShippingBin_InventorySlotsRef;
        for (int i = 0; i < inventoryParent.transform.childCount; i++)
        {

            // Empty slots have no children and are skipped; occupied slots are assumed to carry an
            // ItemData component.
            if (inventoryParent.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemRef = inventoryParent.transform.GetChild(i).transform.GetComponentInChildren<ItemData>();

                if (itemRef.isFruit)
                {
                    j += itemRef.stackAmt;
                }
            }
        }
        // Accumulates across sales. A counter at 5 followed by a sale of 7 fruit reaches 12 and
        // passes the first threshold.
        ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped += j;

        // Both thresholds are checked on every call, so one large sale can unlock both
        // achievements at once. Nothing is unlocked while the achievements object is inactive.
        if (ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[49]);
        }
        if (ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped >= 250 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[52]);
        }
    }
    /// <summary>
    /// Same pattern as the fruit count, but it counts items whose canBeSeeds flag is set.
    /// </summary>
    public void Calculate_NumberOfCropsShipped()
    {
        //do per stackAmt
        int j = 0;
        GameObject inventoryParent = ShippingBin_InventorySlotsRef;
        for (int i = 0; i < inventoryParent.transform.childCount; i++)
        {

            if (inventoryParent.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemRef = inventoryParent.transform.GetChild(i).transform.GetComponentInChildren<ItemData>();

                if (itemRef.canBeSeeds)
                {
                    j += itemRef.stackAmt;
                }
            }
        }
        ForACHIEVEMENT_NumberOfCropsShipped += j;

        if (ForACHIEVEMENT_NumberOfCropsShipped >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[50]);
        }
        if (ForACHIEVEMENT_NumberOfCropsShipped >= 250 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[51]);
        }
    }
    /// <summary>
    /// Unlocks only when all eight arcade flags are true and the achievements object is active. It
    /// can be called again after each win.
    /// </summary>
    public void CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES()
    {
        if (ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_CaveRescue &&
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper &&
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower &&
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine &&
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows &&
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane &&
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball &&
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher &&
        SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[6]);
        }
    }
    #endregion

    #region SHIPPING BIN
    /// <summary>
    /// Recomputes the total from scratch from the bin slots and writes it to the UI text.
    /// </summary>
    public void CalculateTotalShippingBinValue()
    {
        totalShippingBinValue = 0;
        GameObject inventoryParent = ShippingBin_InventorySlotsRef;
        for (int i = 0; i < inventoryParent.transform.childCount; i++)
        {

            if (inventoryParent.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData tempItemData = inventoryParent.transform.GetChild(i).transform.GetComponentInChildren<ItemData>();
                // Each slot adds value × stack × modifier, truncated to an int. For example, 25 ×
                // 3 × 1.5 = 112.5 adds 112.
                totalShippingBinValue += (int)(tempItemData.value * tempItemData.stackAmt * tempItemData.SpecialItemValueModifier);

                // Clamped after every occupied slot, so a bin holding anything always totals at
                // least 1. The sale branch therefore runs whenever any slot is occupied.
                if (totalShippingBinValue <= 0)
                {
                    totalShippingBinValue = 1;
                }
            }
        }

        ShippingBinTotalValueText.text = totalShippingBinValue.ToString();
    }
    /// <summary>
    /// Recalculates the total, and if anything is there, shows a popup, updates quest and
    /// achievement counts, destroys the bin items and pays the player. Otherwise it only explains
    /// why nothing sold. soldWhileAsleep chooses the message wording and a longer popup duration.
    /// </summary>
    public void SellTheShippingBinContents(bool shownPopupText = true, bool soldWhileAsleep = false)
    {
        CalculateTotalShippingBinValue();
        // Because of the clamp in CalculateTotalShippingBinValue, this is true exactly when at
        // least one slot is occupied.
        if (totalShippingBinValue > 0)
        {

            if (shownPopupText)
            {
                if (soldWhileAsleep)
                {
                    addPopUpToList("Shipping Bin", 0, true, TRRef.T("Your Shipment was Sold for $", true) + totalShippingBinValue.ToString() + TRRef.T(", while you were Asleep.", true), true, 500);
                }
                else
                {
                    addPopUpToList("Shipping Bin", 0, true, TRRef.T("Your Shipment was Sold for $", true) + totalShippingBinValue.ToString() + TRRef.T(".", true), true, 215);
                }
            }

            // The vegetable count, fruit count and crop count all read the bin slots, so they must
            // run before the loop below destroys the items.
            GrowingTutorialQuestLine_AlreadyVegetablesShipped = ReturnNumberOfVegetablesShipped();

            Calculate_NumberOfFruitsAndBerriesShipped();
            Calculate_NumberOfCropsShipped();

            int TotalNumberOfItemsShipped = 0;
            GameObject inventoryParent = ShippingBin_InventorySlotsRef;
            for (int i = 0; i < inventoryParent.transform.childCount; i++)
            {

                if (inventoryParent.transform.GetChild(i).transform.childCount > 0)
                {
                    ItemData tempItemData = inventoryParent.transform.GetChild(i).transform.GetComponentInChildren<ItemData>();
                    TotalNumberOfItemsShipped += tempItemData.stackAmt;
                    // Items named in any of the three burnable vegetable lists also advance the
                    // growing tutorial quest by their stack size.
                    if (ListOf_Burnable_SmallVegetables.Contains(tempItemData.itemName) ||
                    ListOf_Burnable_MediumVegetables.Contains(tempItemData.itemName) ||
                    ListOf_Burnable_LargeVegetables.Contains(tempItemData.itemName))
                    {
                        Debug.Log("Vegetable Sold in Shipping Bin. -> " + tempItemData.itemName);
                        AddToCardQuestValue("Growing Tutorial I", tempItemData.stackAmt);
                    }

                    // Unity's Destroy removes the object at the end of the frame rather than
                    // immediately.
                    Destroy(tempItemData.transform.gameObject);
                }
            }
            // The shipping quest advances by the total number of items shipped, counting each item
            // in a stack.
            AddToCardQuestValue("Shipping Quest", TotalNumberOfItemsShipped, 1);
            // The player is paid the total computed at the start, including any clamped value.
            playerReference.GetComponent<playerStats>().addMoney(totalShippingBinValue);
        }
        else
        {
            if (shownPopupText)
            {
                // Only the wording depends on the repair state; nothing else happens when the bin
                // is empty.
                if (ShippingBinRepaired)
                {
                    if (soldWhileAsleep)
                    {
                        addPopUpToList("Shipping Bin", 0, true, "Nothing sold while you were asleep.", true, 215);
                    }
                    else
                    {
                        addPopUpToList("Shipping Bin", 0, true, "You didn't Ship anything today.", true, 215);
                    }
                }
                else
                {
                    addPopUpToList("Shipping Bin", 0, true, "Shipping Bin isn't repaired.", true, 215);
                }
            }
        }
        CalculateTotalShippingBinValue();
    }
    /// <summary>
    /// Sums the stacks of slot items whose name contains one of five vegetable substrings, so
    /// longer names that contain them also match. Only the first child of each slot is read.
    /// </summary>
    public int ReturnNumberOfVegetablesShipped()
    {
        numberOfItemInInventory = 0;
        for (int i = 0; i < ShippingBin_InventorySlotsRef.transform.childCount; i++)
        {
            if (ShippingBin_InventorySlotsRef.transform.GetChild(i).childCount > 0)
            {
                string itemName = ShippingBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().itemName;
                if (itemName.Contains("Wild Root") || itemName.Contains("Carrot") ||
                itemName.Contains("Lettuce") || itemName.Contains("Tomato") ||
                 itemName.Contains("Bean"))
                {
                    numberOfItemInInventory += ShippingBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().stackAmt;
                }
            }
        }
        return numberOfItemInInventory;
    }
    #endregion

    #region PlayerSkillsBars
    /// <summary>
    /// number selects a skill row under PlayerSkillsGUI_PlayerSkillBarsRef. The first skillExp pips
    /// are shown and the level is written as text. With skillExp 3 and 10 pips, pips 0 to 2 show. A
    /// value of 0 or less hides all, and any value above the pip count shows all.
    /// </summary>
    private void SetBarLevel(int number, int skillExp, int skillLevel)
    {
        try
        {
            // Child 2 of the skill row holds the pips and child 3 holds the level text. A missing
            // child throws, and the catch below logs it.
            GameObject PlayerSkillsBarHolder = PlayerSkillsGUI_PlayerSkillBarsRef.transform.GetChild(number).transform.GetChild(2).gameObject;

            //First turn all invisible
            for (int i = 0; i < PlayerSkillsBarHolder.transform.childCount; i++)
            {
                PlayerSkillsBarHolder.transform.GetChild(i).transform.gameObject.SetActive(false);
            }
            //Then make visible based on exp
            for (int i = 0; i < PlayerSkillsBarHolder.transform.childCount; i++)
            {
                if (i < skillExp)
                {
                    PlayerSkillsBarHolder.transform.GetChild(i).transform.gameObject.SetActive(true);
                }
            }

            PlayerSkillsGUI_PlayerSkillBarsRef.transform.GetChild(number).transform.GetChild(3).gameObject.GetComponent<TextMeshProUGUI>().text = skillLevel.ToString();
        }
        catch (System.Exception e)
        {
            Debug.LogError("An error occurred: " + e.Message);
        }
    }
    #endregion

    #region NPC_Creation_Related
    /// <summary>
    /// Checks baby, then toddler, then child, and uses the first young NPC found. It rebuilds the
    /// name list from npcReferencesArray, appends that NPC's name and resizes checkedNPCArray to
    /// the new count.
    /// </summary>
    private void Recreate_NPCPathList_ForBabyToddlerChild()
    {
        GameObject tempGO = null;
        bool YouMustAddToArray = false;
        if (YouHaveABaby)
        {
            YouMustAddToArray = true;
            tempGO = ReturnNPCGameObjectAnyBaby();
        }
        else if (YouHaveAToddler)
        {
            YouMustAddToArray = true;
            tempGO = ReturnNPCGameObjectAnyToddler();
        }
        else if (YouHaveAChild)
        {
            YouMustAddToArray = true;
            tempGO = ReturnNPCGameObjectAnyChild();
        }

        if (YouMustAddToArray && tempGO != null)
        {
            // The rebuild comes first so the appended name lands after all the names from the
            // array.
            TransferTheShitOver();
            ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Add(tempGO.gameObject.name);
            checkedNPCArray = new bool[ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Count];
            Debug.Log("Added -> " + tempGO.gameObject.name);
        }
    }
    /// <summary>
    /// Replaces the name list with the names in npcReferencesArray, in array order. Null entries,
    /// including destroyed objects that Unity reports as null, are skipped.
    /// </summary>
    void TransferTheShitOver()
    {
        ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart = new List<string>();

        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Add(npcReferencesArray[i].gameObject.name);
            }
        }
    }
    /// <summary>
    /// Checks in the order child, toddler, baby, the reverse of
    /// Recreate_NPCPathList_ForBabyToddlerChild. It spawns at most one missing young NPC, at a
    /// fixed point that SpawnNPC then snaps to the terrain.
    /// </summary>
    void CheckIfBabyToddlerChildIsMissingForLoading()
    {
        if (YouHaveAChild)
        {
            if (ReturnNPCGameObjectAnyChild() == null)
            {
                SpawnNPC("Child", new Vector3(2504.86f, 10.0f, 13.14f), true);
                Debug.Log("Child Was Missing ~ Spawning for Loading!");
            }
        }
        else if (YouHaveAToddler)
        {
            if (ReturnNPCGameObjectAnyToddler() == null)
            {
                SpawnNPC("Toddler", new Vector3(2504.86f, 10.0f, 13.14f), true);
                Debug.Log("Toddler Was Missing ~ Spawning for Loading!");
            }
        }
        else if (YouHaveABaby)
        {
            if (ReturnNPCGameObjectAnyBaby() == null)
            {
                SpawnNPC("Baby", new Vector3(2504.86f, 10.0f, 13.14f), true);
                Debug.Log("Baby Was Missing ~ Spawning for Loading!");
            }
        }
    }
    /// <summary>
    /// ONLY USE THIS ONCE ON AWAKE! ~ This is to make the initial View of NPCs array. Has issues with duplicates inside NPCsInSceneGameObjectArray which is NOT FIXABLE
    /// </summary>
    public void SetAllNPCReferencesForArray()
    {
        // Fixed capacity of 60 slots. More unique child names than that would throw on the index
        // write below.
        npcReferencesArray = new GameObject[60]; // 60 --> Will be more than enough to hold all stuff.

        int index = 0;
        // Keyed by object name, so two NPCs with the same name are treated as duplicates even if
        // they are in different groups.
        Dictionary<string, GameObject> npcDictionary = new Dictionary<string, GameObject>();

        // Loop through each element in the array
        for (int i = 0; i < NPCsInSceneGameObjectArray.Length; i++)
        {
            if (NPCsInSceneGameObjectArray[i] != null)
            {
                // Loop through each child game object in the element
                Transform transform = NPCsInSceneGameObjectArray[i].transform;
                for (int j = 0; j < transform.childCount; j++)
                {
                    GameObject child = transform.GetChild(j).gameObject;
                    //Check for duplicates.
                    if (npcDictionary.TryGetValue(child.name, out GameObject existingObject))
                    {
                        // Of two duplicates, the one with the higher heartLevel survives and takes
                        // over the array slot. On a tie, the one found first is kept and the newer
                        // one is destroyed.
                        float existingHeartLevel = existingObject.GetComponent<NPCStats>().heartLevel;
                        float newHeartLevel = child.GetComponent<NPCStats>().heartLevel;

                        if (existingHeartLevel < newHeartLevel)
                        {
                            // The array is searched because the dictionary stores only the object,
                            // not its slot index.
                            int indexToRemove = System.Array.IndexOf(npcReferencesArray, existingObject);
                            if (indexToRemove != -1)
                            {
                                npcReferencesArray[indexToRemove] = child; // Replace the object at the specified index
                            }

                            Debug.Log("Destroyed Duplicate NPC in SetAllNPCReferencesForArray() -> " + existingObject.name + "    Zone: " + existingObject.transform.parent.transform.parent.name);
                            Destroy(existingObject);
                            npcDictionary[child.name] = child;   // Replace the old one with the new one                 
                        }
                        else
                        {

                            Debug.Log("Destroyed Duplicate NPC in SetAllNPCReferencesForArray() -> " + child.name + "    Zone: " + child.transform.parent.transform.parent.name);
                            Destroy(child);
                        }
                    }
                    else
                    {
                        npcDictionary.Add(child.name, child);
                        npcReferencesArray[index] = child;
                        index += 1;
                        // Only the first sighting of a name is added here, so surviving duplicates
                        // never add a second entry.
                        if (!ListOf_NPCNames2.Contains(child.name)) ListOf_NPCNames2.Add(child.name);
                    }
                }
            }
        }

        // Trim the array to the required length
        GameObject[] tempList = new GameObject[index];
        // Copies the first index slots, which hold every unique NPC, into an array of exactly that
        // length.
        for (int k = 0; k < index; k++)
        {
            tempList[k] = npcReferencesArray[k];
        }

        // Update the references list with the unique GameObjects
        npcReferencesArray = tempList;

    }
    /// <summary>
    /// Returns the list itself, so changes made by a caller show up here.
    /// </summary>
    public List<string> ReturnList_ListOf_NPCNames()
    {
        return ListOf_NPCNames2;
    }
    /// <summary>
    /// Snaps the spawn point to the terrain, turns Baby/Toddler/Child into a family-specific prefab
    /// name with a random sex, and instantiates the prefab from the NPCs/ path. It then parents the
    /// object, builds its sprite if it has one, names it and resets its NPCStats. randomizeBody is
    /// not read in this method.
    /// </summary>
    public void SpawnNPC(string name, Vector3 pos, bool randomizeBody = false, bool spawnInMissingNPC = false)
    {
        // Starts 2 units above the point and casts 100 units down on terrainMask. If nothing is
        // hit, the NPC stays at the raised point.
        Vector3 posTemp = pos + new Vector3(0, 2.0f, 0);

        RaycastHit hit;
        if (Physics.Raycast(new Ray(posTemp, Vector3.down), out hit, 100, terrainMask))
        {
            posTemp.y = hit.point.y;
        }

        // Only the three exact age words are remapped. Names that already include a family, such
        // as "Male Kappa Toddler", pass through unchanged.
        if (name.Equals("Baby") || name.Equals("Toddler") || name.Equals("Child"))
        {
            string ageAdd = "";//age will ALWAYS be Baby, Toddler or Child at this point.
            if (name.Equals("Baby"))
            {
                ageAdd = " Baby";
            }
            if (name.Equals("Toddler"))
            {
                ageAdd = " Toddler";
            }
            if (name.Equals("Child"))
            {
                ageAdd = " Child";
            }

            if (NameOfNPCPlayerIsMarriedTo.Equals("Kyuri") || NameOfNPCPlayerIsMarriedTo.Equals("Quinn"))
            {
                // Random.Range with int bounds excludes the upper bound, so this returns 0 or 1:
                // an even chance of the male or female prefab.
                if (Random.Range(0, 2) == 0)
                {
                    name = "Male Kappa" + ageAdd;
                }
                else
                {
                    name = "Female Kappa" + ageAdd;
                }
            }
            else if (NameOfNPCPlayerIsMarriedTo.Equals("Sayaka"))
            {
                if (Random.Range(0, 2) == 0)
                {
                    name = "Male Spirit" + ageAdd;
                }
                else
                {
                    name = "Female Spirit" + ageAdd;
                }
            }
            else if (NameOfNPCPlayerIsMarriedTo.Equals("Mia"))
            {
                if (Random.Range(0, 2) == 0)
                {
                    name = "Male Goddess" + ageAdd;
                }
                else
                {
                    name = "Female Goddess" + ageAdd;
                }
            }
            else if (NameOfNPCPlayerIsMarriedTo.Equals("Aderly"))
            {
                if (Random.Range(0, 2) == 0)
                {
                    name = "Male Magic" + ageAdd;
                }
                else
                {
                    name = "Female Magic" + ageAdd;
                }
            }
            else
            {
                if (Random.Range(0, 2) == 0)
                {
                    name = "Male" + ageAdd;
                }
                else
                {
                    name = "Female" + ageAdd;
                }
            }
        }

        GameObject tempGO = (GameObject)GameObject.Instantiate(Spawn.Load("NPCs/" + name) as GameObject, posTemp, Quaternion.identity);

        if (spawnInMissingNPC)
        {
            // NPCs spawned as missing go under their own parent, not the NPCsInScene object.
            tempGO.transform.parent = ForMissingNpcsInSceneReference.transform;
        }
        else
        {
            // The tagged parent is looked up lazily and then cached for later spawns.
            if (npcsInSceneReference == null)
            {
                npcsInSceneReference = GameObject.FindWithTag("NPCsInScene");
            }
            tempGO.transform.parent = npcsInSceneReference.transform;
        }

        if (tempGO.GetComponentInChildren<PlayerSpriteConstruction>() != null)
        {
            tempGO.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player(0);
        }
        // The object name is set to the prefab name, which later name-based lookups and the zone
        // logic depend on.
        tempGO.name = name;

        NPCStats NS = tempGO.GetComponent<NPCStats>();

        // A new NPC starts with 1000 unread dialog flags and a heartLevel of -0.1.
        // HaveAToddlerAtPos overwrites these values from the baby afterwards.
        NS.dialogsReadBool = new bool[1000];
        NS.heartLevel = -0.1f;

        // Registers the new NPC with the repathing controller's static instance.
        Obvetor.NPCWalkingUp.RepathingController.inst.NPCSpawned(NS);

        //Make Sure baby,toddler,child has this assigned
        if (name.Contains("Baby") || name.Contains("Toddler") || name.Contains("Child"))
        {
            // Young NPCs get both favourite gift names from ReturnFavoriteGiftItemName, which is
            // called twice.
            NS.favoriteGift1Name = ReturnFavoriteGiftItemName();
            NS.favoriteGift2Name = ReturnFavoriteGiftItemName();
        }
        refToLastSpawnedNPC = tempGO;
    }
    /// <summary>
    /// Exact name match, returning the first hit in array order, or null if none.
    /// </summary>
    public GameObject ReturnNPCGameObject(string ttNPCName)
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if ((npcReferencesArray[i] != null) && (ttNPCName.Equals(npcReferencesArray[i].gameObject.name)))
            {
                return npcReferencesArray[i].gameObject;
            }
        }
        return null;
    }
    /// <summary>
    /// Matches any name containing "Baby", so it returns whichever baby variant comes first in the
    /// array.
    /// </summary>
    public GameObject ReturnNPCGameObjectAnyBaby()
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if ((npcReferencesArray[i] != null) && (npcReferencesArray[i].gameObject.name.Contains("Baby")))
            {
                return npcReferencesArray[i].gameObject;
            }
        }
        return null;
    }
    /// <summary>
    /// Matches any name containing "Toddler" and returns the first one in array order.
    /// </summary>
    public GameObject ReturnNPCGameObjectAnyToddler()
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if ((npcReferencesArray[i] != null) && (npcReferencesArray[i].gameObject.name.Contains("Toddler")))
            {
                return npcReferencesArray[i].gameObject;
            }
        }
        return null;
    }
    /// <summary>
    /// Matches any name containing "Child" and returns the first one in array order.
    /// </summary>
    public GameObject ReturnNPCGameObjectAnyChild()
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if ((npcReferencesArray[i] != null) && (npcReferencesArray[i].gameObject.name.Contains("Child")))
            {
                return npcReferencesArray[i].gameObject;
            }
        }
        return null;
    }
    #endregion

    #region NPC_EvolveScenarios
    /// <summary>
    /// Replaces the current baby with the matching toddler prefab at tAtPos. The new NPC inherits
    /// the baby's relationship, recipe, birthday, gift, home and profile data, and its dialog index
    /// is reset. The baby object is destroyed last, after its stats have been read.
    /// </summary>
    public void HaveAToddlerAtPos(Vector3 tAtPos)
    {
        Debug.Log("HaveAToddlerAtPos");

        try
        {
            // The first baby found in npcReferencesArray is the one promoted.
            GameObject tempGO = ReturnNPCGameObjectAnyBaby();
            string ToddlerName = "";

            if (tempGO.name.Equals("Male Baby"))
            {
                ToddlerName = "Male Toddler";
            }
            if (tempGO.name.Equals("Female Baby"))
            {
                ToddlerName = "Female Toddler";
            }

            if (tempGO.name.Equals("Male Kappa Baby"))
            {
                ToddlerName = "Male Kappa Toddler";
            }
            if (tempGO.name.Equals("Female Kappa Baby"))
            {
                ToddlerName = "Female Kappa Toddler";
            }

            if (tempGO.name.Equals("Male Spirit Baby"))
            {
                ToddlerName = "Male Spirit Toddler";
            }
            if (tempGO.name.Equals("Female Spirit Baby"))
            {
                ToddlerName = "Female Spirit Toddler";
            }

            if (tempGO.name.Equals("Male Goddess Baby"))
            {
                ToddlerName = "Male Goddess Toddler";
            }
            if (tempGO.name.Equals("Female Goddess Baby"))
            {
                ToddlerName = "Female Goddess Toddler";
            }

            if (tempGO.name.Equals("Male Magic Baby"))
            {
                ToddlerName = "Male Magic Toddler";
            }
            if (tempGO.name.Equals("Female Magic Baby"))
            {
                ToddlerName = "Female Magic Toddler";
            }

            // The array is rebuilt right after spawning so the new toddler can be found by name
            // below.
            SpawnNPC(ToddlerName, tAtPos, true);
            SetAllNPCReferencesForArray();
            YouHaveAToddler = true;
            Recreate_NPCPathList_ForBabyToddlerChild();

            NPCStats NS = ReturnNPCStatsOfSpecificNPC(ToddlerName);

            NPCStats NSFromOld = tempGO.GetComponent<NPCStats>();

            NS.heartLevel = NSFromOld.heartLevel;
            NS.playerHasMet = NSFromOld.playerHasMet;
            // Dialog progress restarts at 0, while all other profile fields are copied from the
            // baby.
            NS.npcDialogIndex = 0;
            NS.recipe1Unlocked = NSFromOld.recipe1Unlocked;
            NS.recipe1Name = NSFromOld.recipe1Name;
            NS.recipe2Unlocked = NSFromOld.recipe2Unlocked;
            NS.recipe2Name = NSFromOld.recipe2Name;
            NS.recipe3Unlocked = NSFromOld.recipe3Unlocked;
            NS.recipe3Name = NSFromOld.recipe3Name;
            NS.recipe4Unlocked = NSFromOld.recipe4Unlocked;
            NS.recipe4Name = NSFromOld.recipe4Name;
            NS.birthdayDay = NSFromOld.birthdayDay;
            NS.birthdaySeason = NSFromOld.birthdaySeason;
            NS.birthdayUnlockedOnCalendar = NSFromOld.birthdayUnlockedOnCalendar;
            NS.favoriteGift1Unlocked = NSFromOld.favoriteGift1Unlocked;
            NS.favoriteGift1Name = NSFromOld.favoriteGift1Name;
            NS.favoriteGift2Unlocked = NSFromOld.favoriteGift2Unlocked;
            NS.favoriteGift2Name = NSFromOld.favoriteGift2Name;
            NS.homeLocationUnlocked = NSFromOld.homeLocationUnlocked;
            NS.homeLocation = NSFromOld.homeLocation;
            NS.relationshipStatusUnlocked = NSFromOld.relationshipStatusUnlocked;
            NS.relationshipStatus = NSFromOld.relationshipStatus;
            NS.profession = NSFromOld.profession;
            NS.gender = NSFromOld.gender;
            NS.age = NSFromOld.age;
            NS.daysAged = NSFromOld.daysAged;

            YouHaveABaby = false;

            // Destroyed only after its stats have been copied into the toddler.
            Destroy(tempGO.gameObject);
        }
        catch (System.Exception ex)
        {
            //Handle the exception
            System.Console.WriteLine("An error occurred: " + ex.Message);
        }
    }
    #endregion
}
