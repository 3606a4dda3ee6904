/*
 * Restores a saved slot as a coroutine on the partial Inventory component, spreading the work over
 * many frames. After an optional delay it switches the global state to loading. It then has the
 * SavedGameData component under the System object read global info, inventories, storage, cards,
 * calendar, recipes and every listed scene, in that order. A one-time pass guarded by a flag
 * strips rocks, stumps, plants, weeds and fixtures from ten named zones and rebuilds them. Later
 * steps activate the saved zone, place the player and pets, rebuild NPC references, give back
 * tools and quest items the save lacks, and rescan the pathfinding grid around the player, while
 * TurnOffLoadLoadingScreen hides the loading screen on its own timer.
 */
using KinematicCharacterController;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Read near the end of loading: when true and the check for a Milker fails, a Milker is added.
    /// </summary>
    public bool completed_Cutscene_AfterAuctionKerrin;


    /// <summary>
    /// Enabled on load once the date reaches ChickenFestival_Day in season 0 of year 1, in any
    /// later season of year 1, or in any year other than 1.
    /// </summary>
    public GameObject ChickenPoseMinigameInArcadeRef;

    /// <summary>
    /// Compared against timeDay with &gt;= while currentSeason is 0 and timeYear is 1.
    /// </summary>
    private int ChickenFestival_Day = 6; // day 7

    /// <summary>
    /// Parent whose children are destroyed before SetupRecipeList rebuilds the list and saved
    /// recipe info is applied on top.
    /// </summary>
    public GameObject referenceToRecipeListInfo;

    /// <summary>
    /// Copied into currentZoneNumber after all scenes load, so SetActiveZone opens this zone.
    /// </summary>
    public int zoneToChangeToAfterLoadingIn;



    /// <summary>
    /// When true during load, the Blueberry Gemstone card is removed inside a try block.
    /// </summary>
    public bool BlueberryGemstoneBossDoorRefUnlocked;


    /// <summary>
    /// When true and the check for a Magnifying Glass fails, one is added during load.
    /// </summary>
    public bool gotMagnifyingGlass;

    /// <summary>
    /// Passed with true to RandomizeWeatherOnNewDay during load.
    /// </summary>
    public int weather;

    /// <summary>
    /// Hidden by TurnOffLoadLoadingScreen once the loading delay ends, after the underwater
    /// counters are zeroed.
    /// </summary>
    public GameObject referenceTo_UnderwaterGUI;

    /// <summary>
    /// Shown on load unless completed_Cutscene_GoldenStrawGemstoneFruitQuestA is true.
    /// </summary>
    public GameObject IceBlockingFrozenCavesRef;

    public GameObject ArcadePrize_FigGemstone;
    /// <summary>
    /// Mirrored onto ArcadePrize_FigGemstone's active state during load.
    /// </summary>
    public bool FigGemstoneIsActive;

    /// <summary>
    /// Chooses between UnblockToSlimeArea_Loading and BlockToSlimeArea on load.
    /// </summary>
    public bool completed_Cutscene_ClearingEntranceToSlimeCaves2;


    /// <summary>
    /// Both of these objects are hidden on load when completed_Cutscene_NaomiStory2 is true;
    /// otherwise loading leaves them as they are.
    /// </summary>
    public GameObject NaomiFootStuckRef;
    public GameObject NaomiFootReleasedRef;



    /// <summary>
    /// When true, RepairTheLiftAndHideTheTractor_Loading runs on load; when false, nothing is
    /// called.
    /// </summary>
    public bool completed_Cutscene_TractorRepairingLift3;



    /// <summary>
    /// Both underwater counters are set to 0 when the loading screen is turned off.
    /// </summary>
    public int underWaterLength;
    public int underWaterLengthDamageCounter;







    /// <summary>
    /// Each owned house gets its warp item back on load if the check for that warp fails.
    /// </summary>
    public bool HouseForSale1_Owned;
    public bool HouseForSale2_Owned;
    public bool HouseForSale3_Owned;



    /// <summary>
    /// Gates giving back a Brush on load.
    /// </summary>
    public bool completed_Cutscene_ChickenCoop;

    /// <summary>
    /// Gates giving back a Torch on load.
    /// </summary>
    public bool completed_Cutscene_Rufus_2;

    /// <summary>
    /// Gates hiding both Naomi foot objects on load.
    /// </summary>
    public bool completed_Cutscene_NaomiStory2;

    /// <summary>
    /// Read about a second after TurnOffLoadLoadingScreen starts and applied to the player and all
    /// pets, replacing the earlier placement at V3.
    /// </summary>
    public Vector3 PlayerV3ForLoading;



    /// <summary>
    /// Steps run in this order because later ones read state that earlier ones set, for example the
    /// NPC reference array and the active zone. Each yield return null waits one frame between
    /// groups.
    /// </summary>
    private IEnumerator LoadGameIEnumerator(float delay)
    {

        // A Steam write batch is opened here and closed near the end; any exception from either
        // call is swallowed so loading goes on.
        try
        {
            Steamworks.SteamRemoteStorage.BeginFileWriteBatch();
        }
        catch { }

        yield return new WaitForSeconds(delay);
        GameUtility.ChangeState(GlobalState.LoadGame);

        preSetupGameForLoading();

        yield return null;

        // Looked up by name on each load; later steps all go through this component.
        SavedGameData SavedGameDataReference = GameObject.Find("System").GetComponentInChildren<SavedGameData>();

        // Every load call gets the slot number as a string, so slot 3 is read as "3".
        SavedGameDataReference.DoLoadGlobalGameInformation(saveNumber.ToString());

        yield return null;

        setupGame();

        OnFarmButNotOnTitleScreen.SetActive(true);

        yield return null;


        // Zeroed before any loading and logged after the scenes have been read.
        SavedGameDataReference.loadedNPCCount = 0;


        SavedGameDataReference.DoLoadPlayerInventory(saveNumber.ToString());


        yield return null;


        SavedGameDataReference.DoLoadPlayerInventory_ShippingBin(saveNumber.ToString());


        yield return null;


        SavedGameDataReference.DoLoadPlayerInventory_Fridge(saveNumber.ToString());

        // Bins are numbered 1 to 6 inclusive, so six storage loads run.
        for (int i = 1; i <= 6; i++)
        {
            SavedGameDataReference.DoLoadPlayerInventory_StorageBin(saveNumber.ToString(), i);
        }

        yield return null;


        SavedGameDataReference.DoLoadCards(saveNumber.ToString());


        yield return null;


        SavedGameDataReference.DoLoadCookingStoveObjects(saveNumber.ToString());

        SavedGameDataReference.DoLoadCookingSlotObjects(saveNumber.ToString());

        SavedGameDataReference.DoLoadBaitSlotObjects(saveNumber.ToString());

        yield return null;


        SavedGameDataReference.DoLoadCalendarEventInfo(saveNumber.ToString());


        yield return null;


        // Called only after the saved calendar has been read, then holiday events are set on top.
        RemoveCalendarEvents_ThatAreNotNPCBirthdays();
        SetAllCalendarHolidayEvents();

        yield return null;


        // Destroy is deferred to the end of the frame in Unity, so old entries still exist while
        // SetupRecipeList adds new ones in this frame.
        foreach (Transform childFromTransform in referenceToRecipeListInfo.transform)
        {
            Destroy(childFromTransform.gameObject);
        }

        SetupRecipeList();



        SavedGameDataReference.DoLoadRecipeListInfo(saveNumber.ToString());


        yield return null;



        DestroyNPCLocationEventsAndAddForMarriage();


        yield return null;


        // The starting menu is hidden before the scenes are loaded.
        referenceToStartingMenuScreen.SetActive(false);


        // Scenes load in list order. Pets are moved after each scene found in
        // ListOf_ZoneNamesToRecoverPetFrom, and horse deletion runs right after Player Home has
        // loaded.
        for (int i = 0; i < ListOfScenesToSaveLoadDestroy.Count; i++)
        {

            SavedGameDataReference.DoLoad(ListOfScenesToSaveLoadDestroy[i]);

            if (ListOf_ZoneNamesToRecoverPetFrom.Contains(ListOfScenesToSaveLoadDestroy[i]))
            {
                MoveAllPetsToAppropriateLocationsOnSavingOrLoading(true);
            }


            if (ListOfScenesToSaveLoadDestroy[i].Equals("Player Home"))
            {
                Debug.Log("Load " + ListOfScenesToSaveLoadDestroy[i]);

                // WAIT UNTIL DONE LOADING PLAYER HOME, THEN DELETE ALL HORSES
                DeleteAllHorsesThatSpawnedInPlayerBarnFollowingNPC();
            }

        }

        yield return null;


        // The flag is set before the pass, so once it is true this whole block is skipped.
        if (!hasResetZonesForMissingSceneDataBug1)
        {
            hasResetZonesForMissingSceneDataBug1 = true;

            for (int i = 0; i < ListOfScenesToSaveLoadDestroy.Count; i++)
            {
                string scenename = ListOfScenesToSaveLoadDestroy[i];

                Debug.Log("~ " + scenename);

                // Only these ten zones are reset; other scenes in the list pass through untouched.
                if (scenename.Equals("Forest")   ||   scenename.Equals("Forest2")   ||    scenename.Equals("Forest3")  || scenename.Equals("Farm") || scenename.Equals("Junction") || scenename.Equals("Town") || scenename.Equals("Beach") || scenename.Equals("Player Home") || scenename.Equals("Mountain") || scenename.Equals("Mountain2"))
                {
                    Debug.Log("Doing Reset for " + scenename);

                    // Each zone is set active on its own and its references are set before
                    // referenceToSceneData is walked, so each walk follows that zone's setup.
                    DeactivateAllZones();

                    SavedGameDataReference.SetSceneAsActive(ListOfScenesToSaveLoadDestroy[i]);

                    SetCurrentSceneReferences_SaveLoad(1);

                    // Create a list to hold the GameObjects to delete
                    List<GameObject> objectsToDelete = new List<GameObject>();

                    // Iterate through the children of the referenceToSceneData GameObject
                    foreach (Transform child in referenceToSceneData.transform)
                    {

                        // Only the first child of each object is checked. Any exception from the
                        // check is logged, and the object is kept.
                        try
                        {
                            // Check if the child has any of the specified components and add it to the deletion list if it does
                            if (child.GetChild(0).GetComponent<InteractableRock>() != null ||
                                child.GetChild(0).GetComponent<InteractableStump>() != null ||
                                child.GetChild(0).GetComponent<PlantLogic>() != null ||
                                child.GetChild(0).GetComponent<Weed>() != null ||
                                child.GetChild(0).GetComponent<InteractableFixture>() != null)
                            {
                                objectsToDelete.Add(child.gameObject);
                            }

                        }
                        catch (System.ArgumentOutOfRangeException ex)
                        {
                            Debug.LogWarning("No child found for " + child.name + ". Error: " + ex.Message);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Debug.LogError("Error checking components for " + child.name + ". Error: " + ex.Message);
                            continue;
                        }

                    }

                    // Delete the GameObjects in the list
                    foreach (GameObject obj in objectsToDelete)
                    {
                        // DestroyImmediate removes the objects at once, so the create call below
                        // runs on the zone without them.
                        DestroyImmediate(obj);
                    }



                    // Forest, Forest2, Forest3, Mountain and Mountain2 are created with true; the
                    // other five calls take no argument.
                    if (scenename.Equals("Forest"))
                    {
                        NewGame_Create_ForestZone(true);
                    }
                    else if (scenename.Equals("Forest2"))
                    {
                        NewGame_Create_Forest2Zone(true);
                    }
                    else if (scenename.Equals("Forest3"))
                    {
                        NewGame_Create_Forest3Zone(true);
                    }
                    else if (scenename.Equals("Mountain"))
                    {
                        NewGame_Create_MountainZone(true);
                    }
                    else if (scenename.Equals("Mountain2"))
                    {
                        NewGame_Create_Mountain2Zone(true);
                    }
                    else if (scenename.Equals("Farm"))
                    {
                        NewGame_Create_FarmZone();
                    }
                    else if (scenename.Equals("Junction"))
                    {
                        NewGame_Create_JunctionZone();
                    }
                    else if (scenename.Equals("Town"))
                    {
                        NewGame_Create_TownZone();
                    }
                    else if (scenename.Equals("Beach"))
                    {
                        NewGame_Create_BeachZone();
                    }
                    else if (scenename.Equals("Player Home"))
                    {
                        NewGame_Create_PlayerHomeZone();
                    }
                }
            }
        }

       

        // Set after the reset pass and used by SetActiveZone further down.
        currentZoneNumber = zoneToChangeToAfterLoadingIn;


        SetAllGemstonesOnDoorsForLoading();

        yield return null;


        Debug.Log("NPCBUG: ~~~ loadedNPCCount ~~~ " + SavedGameDataReference.loadedNPCCount.ToString());


        // The ice is shown or hidden from the quest flag on every load, not only when it changes.
        if (completed_Cutscene_GoldenStrawGemstoneFruitQuestA)
        {
            IceBlockingFrozenCavesRef.SetActive(false);
        }
        else
        {
            IceBlockingFrozenCavesRef.SetActive(true);
        }


        if (completed_Cutscene_ClearingEntranceToSlimeCaves2)
        {
            UnblockToSlimeArea_Loading();
        }
        else
        {
            BlockToSlimeArea();
        }

        yield return null;

        if (completed_Cutscene_TractorRepairingLift3)
        {
            RepairTheLiftAndHideTheTractor_Loading();
        }



        if (FigGemstoneIsActive)
        {
            ArcadePrize_FigGemstone.SetActive(true);
        }
        else
        {
            ArcadePrize_FigGemstone.SetActive(false);
        }

        // Sized to match the scene list, so every scene starts out unchecked.
        ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave = new bool[ListOfScenesToSaveLoadDestroy.Count];



        yield return null;


        // The saved zone is activated first, and the scene references are read again for it.
        SetActiveZone(currentZoneNumber, 0, 0.01f, true, true, false, 0, false, true);
        SetCurrentSceneReferences();


        yield return null;


        playerStatsReference.CreateAllSprites();

        // First placement at V3; the player is moved again to PlayerV3ForLoading after the
        // one-second wait below.
        playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(V3, true);


        UpdatePlayerSkillsIconImage();


        gameState = 50;

        RandomizeWeatherOnNewDay(true, weather);

        mainGUIReference.SetActive(true);
        petGUIReference.SetActive(true);

        yield return null;


        // NPC references are gathered before and again after CheckForMissingNPCs, so the array
        // reflects its result before birthdays and relationships are set.
        SetAllNPCReferencesForArray();

        yield return null;


        CheckForMissingNPCs();

        yield return null;



        SetAllNPCReferencesForArray();

        yield return null;


        SetAllNPCBirthdaysAndFavoriteItems_Loading_ForMissingNPCs();

        yield return null;


        ForUpdatesFixRelationshipsOfNPCs();

        yield return null;



        // Closes the write batch opened at the start; a failure is ignored.
        try
        {
            Steamworks.SteamRemoteStorage.EndFileWriteBatch();
        }
        catch { }


        if (completed_Cutscene_NaomiStory2)
        {
            NaomiFootStuckRef.SetActive(false);
            NaomiFootReleasedRef.SetActive(false);
        }


        PlayMusicForNewSeasonalDay(false);


        FindAllSmartInteractionObjects();

        MoveAllNPCsToTheirBedrooms();



        // A tool is given back only when the check for its base name fails. Skill 10 or more gives
        // the Orichalcum tier, 5 to 9 gives Iron, and below 5 gives the basic tool, so mining
        // level 7 yields an Iron Pickaxe.
        if (!CheckIfItemInAnyInventoryOrStorage("Pickaxe"))
        {
            if (miningSkillLevel >= 10)
            {
                AddItemToInventory("Orichalcum Pickaxe", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else if (miningSkillLevel >= 5)
            {
                AddItemToInventory("Iron Pickaxe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else
            {
                AddItemToInventory("Pickaxe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
        }

        if (!CheckIfItemInAnyInventoryOrStorage("Scythe"))
        {
            if (scytheSkillLevel >= 10)
            {
                AddItemToInventory("Orichalcum Scythe", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else if (scytheSkillLevel >= 5)
            {
                AddItemToInventory("Iron Scythe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else
            {
                AddItemToInventory("Scythe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
        }

        if (!CheckIfItemInAnyInventoryOrStorage("Hoe"))
        {
            if (tillingSkillLevel >= 10)
            {
                AddItemToInventory("Orichalcum Hoe", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else if (tillingSkillLevel >= 5)
            {
                AddItemToInventory("Iron Hoe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else
            {
                AddItemToInventory("Hoe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
        }

        if (!CheckIfItemInAnyInventoryOrStorage("Axe"))
        {
            if (loggingSkillLevel >= 10)
            {
                AddItemToInventory("Orichalcum Axe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else if (loggingSkillLevel >= 5)
            {
                AddItemToInventory("Iron Axe", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else
            {
                AddItemToInventory("Axe", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
        }

        if (!CheckIfItemInAnyInventoryOrStorage("Watering Can"))
        {
            if (wateringCanSkillLevel >= 10)
            {
                AddItemToInventory("Orichalcum Watering Can", 1, "Loading", 0, 100, 50, 50, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else if (wateringCanSkillLevel >= 5)
            {
                AddItemToInventory("Iron Watering Can", 1, "Loading", 0, 100, 50, 50, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
            else
            {
                AddItemToInventory("Watering Can", 1, "Loading", 0, 100, 50, 50, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            }
        }


        // The fishing rod has no tier and is given back whenever the check fails.
        if (!CheckIfItemInAnyInventoryOrStorage("Fishing Rod"))
        {
            AddItemToInventory("Fishing Rod", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
        }


        // The letter is sent at most once because the flag is set right after it is mailed, even
        // if no ball is ever picked up.
        if (!CheckIfItemInAnyInventoryOrStorage("Throwing Ball") && !MungerCatchController.inst.HasSentThrowingBallLetter)
        {
            AddMailToPlayerMailBox("Throwing Ball Letter");

            MungerCatchController.inst.HasSentThrowingBallLetter = true;
        }


        if (completed_Cutscene_Rufus_2 && !CheckIfItemInAnyInventoryOrStorage("Torch"))
        {
            AddItemToInventory("Torch", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
        }

        // Each house warp depends on its ownership flag and is added with an empty source string
        // and 0 where tools pass "Loading" and 100.
        if (HouseForSale1_Owned && !CheckIfItemInAnyInventoryOrStorage("Pine Hideaway Warp"))
        {
            AddItemToInventory("Pine Hideaway Warp", 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            Debug.Log("Tool was missing upon load.");
        }

        if (HouseForSale2_Owned && !CheckIfItemInAnyInventoryOrStorage("Beach Villa Warp"))
        {
            AddItemToInventory("Beach Villa Warp", 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            Debug.Log("Tool was missing upon load.");
        }

        if (HouseForSale3_Owned && !CheckIfItemInAnyInventoryOrStorage("Treehouse Warp"))
        {
            AddItemToInventory("Treehouse Warp", 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
            Debug.Log("Tool was missing upon load.");
        }

        if (gotMagnifyingGlass && !CheckIfItemInAnyInventoryOrStorage("Magnifying Glass"))
        {
            AddItemToInventory("Magnifying Glass", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
        }


        if (completed_Cutscene_ChickenCoop && !CheckIfItemInAnyInventoryOrStorage("Brush"))
        {
            AddItemToInventory("Brush", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
        }

        if (completed_Cutscene_AfterAuctionKerrin && !CheckIfItemInAnyInventoryOrStorage("Milker"))
        {
            AddItemToInventory("Milker", 1, "Loading", 0, 100, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
        }




        // Wrapped in a try so a failure removing the card is logged and loading continues.
        try
        {
            if (BlueberryGemstoneBossDoorRefUnlocked) // this only matters for current save files. new save files will never have this flag set to true when this function is called on load.
            {
                DestroySpecificActiveCard("Blueberry Gemstone");
            }
        }
        catch (Exception ex)
        {
            Debug.Log("An error occurred: " + ex.Message);
        }


        // Started without waiting: the screen hides 1.5 seconds from now while this coroutine
        // continues, so the one-second wait and repositioning below happen under it.
        StartCoroutine(TurnOffLoadLoadingScreen(1.5f));


        yield return null;



        yield return new WaitForSeconds(1);


        // The player and pets are moved together to the saved position after the scenes have
        // settled.
        Vector3 tempV3 = PlayerV3ForLoading;

        playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(tempV3, true);
        SetAllPetsPosition(tempV3);


        yield return null;

        CheckIfBabyToddlerChildIsMissingForLoading();

        yield return null;

        Recreate_NPCPathList_ForBabyToddlerChild();

        yield return null;


        // References are gathered once more after the baby, toddler and child checks.
        SetAllNPCReferencesForArray();


        yield return null;

        TransferTheShitOver();


        yield return null;


        // Sized from the NPC name list after the references have been rebuilt, so every entry
        // starts false.
        checkedNPCArray = new bool[ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Count];

        yield return null;


        ChangeAllNPCForGameSpeed();

        yield return null;


        ChangeSeasonOfAllTerrain();


        yield return null;




        // Aderly's snail form follows the quest 5 flag: not completed turns it on, completed turns
        // it off. A missing NPC logs an error, and any exception is caught so the later steps
        // still run.
        try
        {

            // For Save Data 11


            if (!completed_Cutscene_GoldenStrawGemstoneFruitQuest5)
            {
                NPCStats tempNPCStatsAderly = ReturnNPCStatsOfSpecificNPC("Aderly");

                if (tempNPCStatsAderly != null)
                {
                    tempNPCStatsAderly.isSnailForm = true;

                    tempNPCStatsAderly.animationRef.SetSnailForm(true);

                    AderlyIsInSnailForm = true;
                }
                else
                {
                    Debug.LogError("tempNPCStatsAderly is null");
                }
            }
            else
            {
                NPCStats tempNPCStatsAderly = ReturnNPCStatsOfSpecificNPC("Aderly");

                if (tempNPCStatsAderly != null)
                {
                    tempNPCStatsAderly.isSnailForm = false;

                    tempNPCStatsAderly.animationRef.SetSnailForm(false);

                    AderlyIsInSnailForm = false;
                }
                else
                {
                    Debug.LogError("tempNPCStatsAderly is null");
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("An error occurred: " + ex.Message);
        }



        try
        {
            // If the bin is not marked repaired and none of the seven Produce Tutorial cards A
            // through G is active, the bin is marked repaired and its repaired state is applied.
            if (ShippingBinRepaired == false && CheckIfCardIsActive_SpecificCard("Produce Tutorial A") == false && CheckIfCardIsActive_SpecificCard("Produce Tutorial B") == false && CheckIfCardIsActive_SpecificCard("Produce Tutorial C") == false && CheckIfCardIsActive_SpecificCard("Produce Tutorial D") == false && CheckIfCardIsActive_SpecificCard("Produce Tutorial E") == false && CheckIfCardIsActive_SpecificCard("Produce Tutorial F") == false && CheckIfCardIsActive_SpecificCard("Produce Tutorial G") == false)
            {
                ShippingBinRepaired = true; // just in case

                Load_ShippingBinRepairedState();
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("An error occurred: " + ex.Message);
        }



        yield return null;

        // Runs after the NPC array, the child checks and the season changes above.
        CheckFor_SwitchingNPCLocation_MASTER(false, false, "", false, true, true);


        SetCustomCameraYOffsetFromSlider();

        SetCustomCameraZoomFromSlider();

        SetCameraFOV();


        // For example, year 1, season 0, day 6 or later turns it on, while day 3 of season 0 makes
        // no call and leaves it as it was.
        if (timeYear == 1)
        {
            if (currentSeason >= 1)
            {
                ChickenPoseMinigameInArcadeRef.SetActive(true);
            }
            else if (timeDay >= ChickenFestival_Day && currentSeason == 0)
            {
                ChickenPoseMinigameInArcadeRef.SetActive(true);
            }
        }
        else
        {
            // Past the first year
            ChickenPoseMinigameInArcadeRef.SetActive(true);
        }


        TurnOnFestivalStuff();


        yield return null;

        SetSeasonSprite();


        // Only the grid center's x is moved to the player's x; y and z keep their values before
        // the graph is scanned.
        AstarPath.active.data.gridGraph.center = new Vector3(playerReference.transform.position.x, AstarPath.active.data.gridGraph.center.y, AstarPath.active.data.gridGraph.center.z);
        AstarPath.active.data.gridGraph.Scan(); // scan again!!


        // Cleared only at the very end, after every step above has run.
        canNotDoCutScene = false;
    }


    /// <summary>
    /// For each non-null NPC named Gertrude, Sakura or Harold, a relationship status containing
    /// "Widow" becomes "Single"; any other status is kept.
    /// </summary>
    public void ForUpdatesFixRelationshipsOfNPCs()
    {
        // For Save Data 10
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                if (npcReferencesArray[i].transform.name == "Gertrude" || npcReferencesArray[i].transform.name == "Sakura" || npcReferencesArray[i].transform.name == "Harold")
                {
                    NPCStats tempnpcStatsReference = npcReferencesArray[i].GetComponent<NPCStats>();

                    if (tempnpcStatsReference.relationshipStatus.Contains("Widow"))
                    {
                        tempnpcStatsReference.relationshipStatus = "Single";
                    }


                }

            }
        }
    }

    /// <summary>
    /// Started without waiting from the load coroutine. After the delay it zeroes both underwater
    /// counters, hides the underwater GUI and ambience, then hides the loading screen.
    /// </summary>
    private IEnumerator TurnOffLoadLoadingScreen(float delay)
    {

        yield return new WaitForSeconds(delay);

        underWaterLength = 0;
        underWaterLengthDamageCounter = 0;
        referenceTo_UnderwaterGUI.SetActive(false);
        referenceToUnderwaterWeatherAmbience.SetActive(false);

        LoadLoadingScreenRef.SetActive(false);

    }

    /// <summary>
    /// Runs NewGameIEnumerator with a 0.1 second delay in place of loading a slot.
    /// </summary>
    public void StartANewGameForDebug()
    {
        StartCoroutine(NewGameIEnumerator(0.1f));
    }

}
