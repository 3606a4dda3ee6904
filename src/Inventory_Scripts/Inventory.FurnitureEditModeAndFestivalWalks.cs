using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using TMPro;
using Pathfinding;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;

public partial class Inventory : MonoBehaviour
{
    public void OpenLoadingMenu()
    {
        ConfirmDeleteFileScreenRef.SetActive(false);
        // Only the seventh child (index 6) is destroyed, and only once per call. The first six
        // children are kept whenever this screen opens.
        if (ConfirmDeleteFileScreenRef.transform.childCount >= 7)
        {
            Destroy(ConfirmDeleteFileScreenRef.transform.GetChild(6).gameObject);
        }
        referenceToStartingMenuScreen.SetActive(false);
        ManuallySetTitleScreenWindowedButton(windowedMode);
        titleScreenObjects.SetActive(false);
        FarmMountainBackgrounds.SetActive(true);
        LoadingMenuRef.SetActive(true);
        // Needs an active object named "System" with a SavedGameData in its children. Otherwise
        // Find or the component lookup gives null and this line throws.
        GameObject.Find("System").GetComponentInChildren<SavedGameData>().CheckIfSaveGameExists();
    }

    public void TurnOnVignette()
    {
        // Despite the name, this only chooses which explanation text to show. The children hidden
        // in TurnOffVignette are not re-enabled here.
        DetermineFurnitureEditTextDisplayed();
    }

    public void TurnOffVignette()
    {
        // Children 2 and 3 of FurnitureEditModeRef are addressed by index. Child 1 is the panel
        // toggled by Hide and Reveal, so reordering children changes what each call affects.
        FurnitureEditModeRef.transform.GetChild(2).gameObject.SetActive(false);
        FurnitureEditModeRef.transform.GetChild(3).gameObject.SetActive(false);
    }

    public void OpenSleepInBedGUI()
    {
        // Sleeping is only allowed in zone 200. Everywhere else a popup is shown instead.
        if (currentZoneNumber == 200)
        {
            closeAllMenus(false);
            SleepInBedGUIRef.SetActive(true);
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);
            gameState = 900;
            // Turning edit mode off turns any ghost object into a blueprint and clears the
            // explanation texts before the sleep screen takes over at gameState 900.
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
            return;
        }
        addPopUpToList("Player Face", 1, true, "I can't sleep here.", true, 215, false);
        // Resetting the counter makes Toggle_FurnitureEditMode ignore clicks until it passes
        // clickDelayCounterDelay again.
        clickDelayCounter = 0;
    }

    public void DetermineFurnitureEditTextDisplayed()
    {
        // Both texts are cleared first, so at most one explanation shows, chosen by whether a
        // ghost object is spawned.
        furnitureEditModeExplanation1.SetActive(false);
        furnitureEditModeExplanation2.SetActive(false);
        if (referenceTo_ObjectPlacement.ghostObjectSpawned)
        {
            furnitureEditModeExplanation2.SetActive(true);
            return;
        }
        furnitureEditModeExplanation1.SetActive(true);
    }

    public void Hide_FurnitureEditMode()
    {
        FurnitureEditModeRef.transform.GetChild(1).gameObject.SetActive(false);
    }

    public void Reveal_FurnitureEditMode()
    {
        FurnitureEditModeRef.transform.GetChild(1).gameObject.SetActive(true);
    }

    public void TurnOn_FurnitureEditMode()
    {
        FurnitureEditMode = true;
        TurnOnVignette();
        FurnitureEditModeStatusTextRef.text = "ON";
        // Dark green from byte values: 1/255 ≈ 0.004, 125/255 ≈ 0.49, 32/255 ≈ 0.125.
        FurnitureEditModeStatusTextRef.color = new Color(1f / 255f, 125f / 255f, 32f / 255f);
        FurniturePopupTutorialRef.SetActive(false);
        // Any switch into edit mode marks the furniture tutorial done and hides its popup.
        completedFurniturePopupTutorial = true;
    }

    public void TurnOff_FurnitureEditMode()
    {
        FurnitureEditMode = false;
        TurnOffVignette();
        FurnitureEditModeStatusTextRef.text = "OFF";
        FurnitureEditModeStatusTextRef.color = Color.black;
        // A ghost being placed is kept as a blueprint when edit mode ends.
        referenceTo_ObjectPlacement.TurnGhostIntoBlueprint();
        furnitureEditModeExplanation1.SetActive(false);
        furnitureEditModeExplanation2.SetActive(false);
    }

    public void Toggle_FurnitureEditMode()
    {
        // Strictly greater: with the counter equal to the delay the click is ignored. The reset
        // below applies only when a toggle happened.
        if (clickDelayCounter > clickDelayCounterDelay)
        {
            if (FurnitureEditMode)
            {
                TurnOff_FurnitureEditMode();
            }
            else
            {
                TurnOn_FurnitureEditMode();
                // Turning edit mode on stops the pet from following. Turning it off does not
                // restart following.
                StopPetFromFollowing();
                if (ControllerDetector.isController)
                {
                    ControllerSnapingManager.inst.SetCursorToCenter();
                }
            }
            clickDelayCounter = 0;
        }
    }

    /// <summary>
    /// Only ever turns edit mode off, and without the click delay. It does nothing when edit mode
    /// is already off.
    /// </summary>
    public void ChekEditModeToggle()
    {
        if (FurnitureEditMode)
        {
            TurnOff_FurnitureEditMode();
        }
    }

    public void StopPetFromFollowing()
    {
        // Dismounts before telling the pet to stop following.
        if (mountedPet)
        {
            ToggleBeingMountedRidingPet(false);
        }
        if (petsReference.transform.childCount > 0)
        {
            // Only the first child of petsReference is stopped, and it needs a CreatureStats
            // component. With no children nothing happens.
            petsReference.transform.GetChild(0).GetComponent<CreatureStats>().stopFollowingPlayer();
        }
    }

    #region NPC DAILY WALK DESTINATIONS
    //CHARACTER ROUTING ALGORITHM USED TO ADD DAILY DESTINATIONS
    void AddWalk_Spouse_WorkDayA(int tDay, string tNPCName = "", int tHour = 00, int tMin = 00)
    {
        //Spouses wake up and go into the kitchen. They then rotate every 2 hours between gather spots A, B and C

        string tZone = "";
        // typeOfDay, rHour and rMin are shared fields that each builder resets, so one NPC's
        // schedule has to be finished before another builder is called.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;


        //----------------------------6:00AM - 10:45AM		HOUSE

        //Spouse has already woken up (can be earlier if player wants to rush and they are spousedorm or almost at their morning timeslot),
        //Player has unlimited free time to chill before resetting schedule
        tZone = "Player Home Zone";

        //MOTHER should always come out of the kitchen on warp and walk towards GatherpointA in Kitchen after warping
        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, tZone, Path_Inside_PlayerHome_ToGatherPointA_Spouse, false);

        //Spouse walks to B and stays there for 5 hours
        CalculateFinalTime(rHour, rMin, 300);
        // Stops are timed by the cumulative minutes passed to CalculateFinalTime: B at start+300,
        // then every 120 (C +420, A +540, B +660, C +780, A +900, B +1020, C +1140). With a 6:00
        // start, B is at 11:00 and the first C at 13:00.
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointB_Spouse, true);

        //Spouse walks to C and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointC_Spouse, true);

        //Spouse walks to A and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointA_Spouse, true);

        //Spouse walks to B and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointB_Spouse, true);

        //Spouse walks to C and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointC_Spouse, true);

        //Spouse walks to A and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointA_Spouse, true);

        //Spouse walks to B and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointB_Spouse, true);

        //Spouse walks to C and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointC_Spouse, true);
        CalculateFinalTime(rHour, rMin, 120);
    }
    void AddWalk_Child_WorkDayA(int tDay, string tNPCName = "", int tHour = 00, int tMin = 00)
    {
        //Children wake up and go into the kitchen. They then rotate every 2 hours between gather spots A, B and C

        string tZone = "";
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;


        //----------------------------6:00AM - 10:45AM		HOUSE

        //Children have already woken up (almost always in Dorm),
        //Player has unlimited free time to chill before resetting schedule
        tZone = "Player Home Zone";

        //CHILD should always come out of the dorm on warp and walk towards GatherpointA in Kitchen after warping
        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, tZone, Path_Inside_PlayerHome_ToGatherPointA_Child, false);

        //Child walks to B and stays there for 5 hours
        CalculateFinalTime(rHour, rMin, 300);
        // Same timing as the spouse builder, only with the child paths: B at start+300, then a new
        // gather point every 120 minutes, the last C at start+1140.
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointB_Child, true);

        //Child walks to C and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointC_Child, true);

        //Child walks to A and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointA_Child, true);

        //Child walks to B and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointB_Child, true);

        //Child walks to C and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointC_Child, true);

        //Child walks to A and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointA_Child, true);

        //Child walks to B and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointB_Child, true);

        //Child walks to C and stays there for 2 hours
        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_Inside_PlayerHome_ToGatherPointC_Child, true);
        CalculateFinalTime(rHour, rMin, 120);
    }
    /// <summary>
    /// tNPCName defaults to "Munger", but callers may pass another name for the same route.
    /// </summary>
    void AddWalk_Munger(int tDay, string tNPCName = "Munger", int tHour = 00, int tMin = 00)
    {
        //Munger wakes up and goes to the door of bedroom.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;
        string tZone = "NPC Homes2 Zone";


        //-----------------------6:00AM - 7:00AM		HOUSE

        //Munger has already woken up and is in the bedroom
        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, tZone, Path_ToGatherPointA_Inside_MungerBedroom, false);

        //Spends five hours having a morning routine
        CalculateFinalTime(rHour, rMin, 300);

        //Walks to door
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_NearDoor_Inside_MungerBedroom, true);

        //------------------------------WARP TO OUTSIDE--------------------------------------

        //Outside, walks to porch spot
        tZone = "Farm Zone";
        // Warp entries take no hour or minute. The porch stay below reuses the time of the walk to
        // the door, start+300.
        AddNPCLocationToInfoArrayWarp(rName, tDay, tZone, Path_NearDoor_Outside_MungerBedroom, true);

        //Waits on porch for 1 hour
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_NearDoor_Outside_MungerBedroom, true);

        //-----------------------------8am - 11:30am----------------------

        //Moves from porch spot periodically
        CalculateFinalTime(rHour, rMin, 60);
        // Porch-area offsets from the start time: porch +360, dog house +480, spot 3 +540, porch
        // +600, spot 4 +660, spot 2 +720, dog house +780, spot 5 +840, spot 4 +900, porch +960.
        // Changing one wait shifts every later stop.
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpotOnPorch, true);

        CalculateFinalTime(rHour, rMin, 120);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_NearDogHouse, true);

        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpot3, true);

        //Moves from porch spot periodically
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpotOnPorch, true);

        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpot4, true);

        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpot2, true);

        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_NearDogHouse, true);

        //Moves from porch spot periodically
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpot5, true);

        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpot4, true);

        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_FarmZone_DogSpotOnPorch, true);

        //Waits on porch for 5 hour
        CalculateFinalTime(rHour, rMin, 300);
        // After the last porch stop at start+960, this adds 300 minutes, so the walk back to the
        // door is at start+1260.
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_NearDoor_Outside_MungerBedroom, true);

        //------------------------WARP BACK INSIDE------------------------

        //Inside, walks to the door
        tZone = "NPC Homes2 Zone";
        AddNPCLocationToInfoArrayWarp(rName, tDay, tZone, Path_NearDoor_Inside_MungerBedroom, true);

        //Walks to gather point A in bedroom and stays there
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, tZone, Path_ToGatherPointA_Inside_MungerBedroom, true);
    }
    void AddWalk_SpringPlantingFestival(int tDay, string tNPCName, int tHour, int tMin, Vector3 tempV3)
    {
        //These walk to gather points inside farm so that its easier to attend. If you arent towards the EXACT schedule time when entering they want this too giving you more time.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        // All three entries use the same point tempV3, so for this block the NPC only warps there
        // and stays. The first entry takes no time, and the second is at the given start.
        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "Town Zone", tempV3, false);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Town Zone", tempV3, true);

        //At a specific time, can warp away when they are offscreen until you enter the zone. After, go back to normal schedule.
        CalculateFinalTime(rHour, rMin, 60);
        // Second entry 60 minutes after the start, for example 14:00 gives 15:00, at the same
        // point.
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Town Zone", tempV3, true);
    }

    /// <summary>
    /// Same three-entry pattern as the planting festival. Across these festival builders only the
    /// zone string changes, and the Cooking and Beach Dance ones both use Shop Zone.
    /// </summary>
    void AddWalk_CherryBlossomFestival(int tDay, string tNPCName, int tHour, int tMin, Vector3 tempV3)
    {
        //These walk to gather points inside farm so that its easier to attend. If you arent towards the EXACT schedule time when entering they want this too giving you more time.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "Town Zone", tempV3, false);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Town Zone", tempV3, true);

        //At a specific time, can warp away when they are offscreen until you enter the zone. After, go back to normal schedule.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Town Zone", tempV3, true);
    }

    void AddWalk_ChickenFestival(int tDay, string tNPCName, int tHour, int tMin, Vector3 tempV3)
    {
        //These walk to gather points inside farm so that its easier to attend. If you arent towards the EXACT schedule time when entering they want this too giving you more time.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "OtherFarm Zone", tempV3, false);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "OtherFarm Zone", tempV3, true);

        //At a specific time, can warp away when they are offscreen until you enter the zone. After, go back to normal schedule.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "OtherFarm Zone", tempV3, true);
    }

    void AddWalk_CookingFestival(int tDay, string tNPCName, int tHour, int tMin, Vector3 tempV3)
    {
        //These walk to gather points inside farm so that its easier to attend. If you arent towards the EXACT schedule time when entering they want this too giving you more time.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", tempV3, false);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", tempV3, true);

        //At a specific time, can warp away when they are offscreen until you enter the zone. After, go back to normal schedule.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", tempV3, true);
    }

    void AddWalk_FireworksCelebration(int tDay, string tNPCName, int tHour, int tMin, Vector3 tempV3)
    {
        //These walk to gather points inside farm so that its easier to attend. If you arent towards the EXACT schedule time when entering they want this too giving you more time.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "Mountain2 Zone", tempV3, false);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Mountain2 Zone", tempV3, true);

        //At a specific time, can warp away when they are offscreen until you enter the zone. After, go back to normal schedule.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Mountain2 Zone", tempV3, true);
    }

    void AddWalk_FishingFestival(int tDay, string tNPCName, int tHour, int tMin, Vector3 tempV3)
    {
        //These walk to gather points inside farm so that its easier to attend. If you arent towards the EXACT schedule time when entering they want this too giving you more time.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "Beach Zone", tempV3, false);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Beach Zone", tempV3, true);

        //At a specific time, can warp away when they are offscreen until you enter the zone. After, go back to normal schedule.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Beach Zone", tempV3, true);
    }

    void AddWalk_BeachDanceFestival(int tDay, string tNPCName, int tHour, int tMin, Vector3 tempV3)
    {
        //These walk to gather points inside farm so that its easier to attend. If you arent towards the EXACT schedule time when entering they want this too giving you more time.
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", tempV3, false);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", tempV3, true);

        //At a specific time, can warp away when they are offscreen until you enter the zone. After, go back to normal schedule.
        CalculateFinalTime(rHour, rMin, 60);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", tempV3, true);
    }

    /// <summary>
    /// Builds Sierra's day as one chain of timed stops. Every later stop depends on the cumulative
    /// minutes before it.
    /// </summary>
    void AddWalk_Sierra_WorkDayA(int tDay, string tNPCName = "Sierra", int tHour = 00, int tMin = 00)
    {
        //Sierra wakes up, walks down to the bakery kitchen, then routines between the kitchen and the bakery gather points.
        //Player can interact with her then.
        //Between routines she goes back to her bedroom and waits a bit before returning.

        //Sierra will GatherPointA on reset
        typeOfDay = tDay;
        string rName = tNPCName;
        rHour = tHour;
        rMin = tMin;

        //-----------------------6:00AM - 7:00AM----------------

        //Sierra has already woken up and is in the bedroom
        STAY_AddNPCLocationToInfoArrayWarp(rName, tDay, "NPC Homes2 Zone", Path_ToGatherPointA_Inside_SierraBedroom, false);

        //Spends five hours having a morning routine
        CalculateFinalTime(rHour, rMin, 300);

        //---------------------7:00am - 7:20am--------------------

        //Walks to door
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "NPC Homes2 Zone", Path_NearDoor_Inside_SierraBedroom, true);

        //------------------------WARP OUTSIDE-----------------------------
        //Outside, walks to porch spot
        AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", Path_NearDoor_Outside_SierraBedroom, true);

        //Outside her house walks in bakery kitchen and goes to spot
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointD_BottomOfBedroomStairs, true);

        //First routine
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointC_NearCake, true);
        // First kitchen routine is short: cake at start+300, appliances +310, mixers +315, bakery
        // +325.
        CalculateFinalTime(rHour, rMin, 10);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointB_NearAppliances, true);
        CalculateFinalTime(rHour, rMin, 5);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointA_NearMixers, true);

        //----------------------8:00am - 12:00am-------------------

        //Reset timer, walk into the bakery
        CalculateFinalTime(rHour, rMin, 10);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToBakery, true);
        // The walk ends at the kitchen-side exit and this warp lands on the bakery-side path.
        // After the first warp, every warp in these schedules comes right after a walk to the
        // matching door on the side being left, so move or remove such pairs together.
        AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", Path_Inside_Bakery_ToBakeryKitchen, true);

        //Second routine - She spends time behind the counter and visiting
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointC_BehindCounter, true);
        // Bakery cycle offsets: counter C at start+325, D +385, visiting A +420, visiting B +485,
        // C +520, D +580. The waits total 290 minutes, ending at start+615.
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointD_BehindCounter, true);

        CalculateFinalTime(rHour, rMin, 35);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointA_Visiting, true);
        CalculateFinalTime(rHour, rMin, 65);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointB_Visiting, true);
        CalculateFinalTime(rHour, rMin, 35);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointC_BehindCounter, true);
        CalculateFinalTime(rHour, rMin, 60);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointD_BehindCounter, true);

        CalculateFinalTime(rHour, rMin, 35);
        // Leaves the counter at start+615. The kitchen, stairs, door and bedroom entries that
        // follow all share that time.
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToBakeryKitchen, true);
        AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", Path_Inside_BakeryKitchen_ToBakery, true);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointD_BottomOfBedroomStairs, true);

        //------------------------WARP BACK INSIDE------------------------
        //Inside, walks to door, walks to bedroom, pauses, then heads back out to the bakery kitchen.
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_NearDoor_Outside_SierraBedroom, true);
        AddNPCLocationToInfoArrayWarp(rName, tDay, "NPC Homes2 Zone", Path_NearDoor_Inside_SierraBedroom, true);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "NPC Homes2 Zone", Path_ToGatherPointA_Inside_SierraBedroom, true);
        // Bedroom pause at start+615 lasts 20 minutes. She is back at the bakery kitchen stairs at
        // start+635, and the walk, warp, walk chain between keeps the same time.
        CalculateFinalTime(rHour, rMin, 20);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "NPC Homes2 Zone", Path_NearDoor_Inside_SierraBedroom, true);
        AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", Path_NearDoor_Outside_SierraBedroom, true);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointD_BottomOfBedroomStairs, true);

        //First routine
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointC_NearCake, true);
        // Second kitchen routine: cake at start+635, appliances +650, mixers +685, then the bakery
        // at +725. That is 90 minutes against 25 the first time.
        CalculateFinalTime(rHour, rMin, 15);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointB_NearAppliances, true);
        CalculateFinalTime(rHour, rMin, 35);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointA_NearMixers, true);
        CalculateFinalTime(rHour, rMin, 40);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToBakery, true);
        AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", Path_Inside_Bakery_ToBakeryKitchen, true);

        //Second routine - She spends time behind the counter
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointC_BehindCounter, true);
        // Counter routine waits add up to 75 minutes (20+25+10+5+10+5), alternating C and D from
        // start+725 to start+800.
        CalculateFinalTime(rHour, rMin, 20);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointD_BehindCounter, true);
        CalculateFinalTime(rHour, rMin, 25);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointC_BehindCounter, true);
        CalculateFinalTime(rHour, rMin, 10);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointD_BehindCounter, true);
        CalculateFinalTime(rHour, rMin, 5);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointC_BehindCounter, true);
        CalculateFinalTime(rHour, rMin, 10);
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToGatherPointD_BehindCounter, true);
        CalculateFinalTime(rHour, rMin, 5);

        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_Bakery_ToBakeryKitchen, true);
        AddNPCLocationToInfoArrayWarp(rName, tDay, "Shop Zone", Path_Inside_BakeryKitchen_ToBakery, true);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_Inside_BakeryKitchen_ToGatherPointD_BottomOfBedroomStairs, true);
        AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "Shop Zone", Path_NearDoor_Outside_SierraBedroom, true);
        AddNPCLocationToInfoArrayWarp(rName, tDay, "NPC Homes2 Zone", Path_NearDoor_Inside_SierraBedroom, true);
        // The day ends here in the bedroom at start+800, for example 19:20 with a 6:00 start. No
        // CalculateFinalTime follows, so this is the last timed stop.
        STAY_AddNPCLocationToInfoArray(rName, tDay, rHour, rMin, "NPC Homes2 Zone", Path_ToGatherPointA_Inside_SierraBedroom, true);
    }
	#endregion
}
