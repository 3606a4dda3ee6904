/*
 * Returns the game to a starting state when the player leaves for the title screen. It does this
 * in one long method on the partial Inventory component. First it switches the global state and
 * raises OnReturnToTitleScreen. It then clears per-session counters, flags, UI and held or spawned
 * objects. Next it makes each scene in ListOfScenesToDestroy_ReturnToTitle active in turn to empty
 * its containers, then makes Farm active again. Later steps restore defaults for time, skills,
 * festivals, cutscenes and character customisation. inProcessOfDestroyingEverything is raised
 * partway through and handed to a coroutine started as the final step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using KinematicCharacterController;

public partial class Inventory : MonoBehaviour {



    /// <summary>
    /// Runs synchronously in a single call. Only the bait and auction steps are wrapped in try
    /// blocks; an exception anywhere else, such as a GetChild index that does not exist or an
    /// unassigned reference, ends the remaining resets. Values are generally zeroed before the
    /// refresh calls that display them. Objects passed to Destroy stay in place until the end of
    /// the frame, so later childCount checks in this method still see them.
    /// </summary>
    public void DestroyAllGameData_WhenReturnToTitleScreen()
    {
        // The state changes before anything else, so any code that queries GlobalState during the
        // rest of this method, including OnReturnToTitleScreen subscribers, sees ManinMenu.
        GameUtility.ChangeState(GlobalState.ManinMenu); // Set the game state to main menu

        // The null-conditional call does nothing when there are no subscribers. Subscribers run
        // before any field below is reset, so they still see the previous session's values.
        GameUtility.OnReturnToTitleScreen?.Invoke();

        MonthlyDeathCounter = 0;
        playerStatsReference.SavedNewPlayersFromLowHPDeath = 0;

        // The held item is a child of the picked-up holder. GetComponentInChildren also checks the
        // holder itself, and without an includeInactive argument it only finds active objects. An
        // inactive held item is therefore left in place here. SetAsNotItemIsPickedUp further down
        // clears the picked-up state itself.
        if (itemIsPickedUp)
        {
            ItemData pickedUpItem = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
            if (pickedUpItem != null)
            {
                Destroy(pickedUpItem.gameObject);
            }
        }

        // Set to true at the start of the teardown; nothing in this method sets it back to false.
        canNotDoCutScene = true;
        // Health listeners receive 1f directly through the event. The value is pushed before
        // NewGame_ResetStats runs on the next line, not read back from it.
        playerStats.OnHealthChanged.Invoke(1f);
        playerStatsReference.NewGame_ResetStats();

        // The trigger, the completion flag and the plant count are reset together, so the crop
        // cutscene starts with no trigger, not completed, and a count of 0.
        CanTrigger_GrowAndHarvestVegetables = false;
        completed_Cutscene_AderlyGrowsYourCropsWithMagic = false;
        numberOfPlantsInCurrentScene_ForAderlyCutscene = 0;
        TimesLeftAutionInTheLastMonth = 0;
        TimesWaterCupReciviedToday = 0;

        // Both calls go through the shared MungerCatchController.inst instance, which must exist
        // at this point. The stats are reset before the catching state itself.
        MungerCatchController.inst.ResetMungerCatchingStats();
        MungerCatchController.inst.ResetMungerCatching();
        RetrieveThrownItem();
        ResetFireWorkStuff();
        // Halts only coroutines started on this component, including any that the two calls just
        // above may have started. It runs before the coroutine started at the end of the method,
        // so that one is not affected.
        StopAllCoroutines();

        TransferTheShitOver();

        // A new array of false values, sized from the NPC list's current count, so its length
        // follows the list even if characters were added during play. A list of 40 names, for
        // example, gives 40 unchecked entries.
        checkedNPCArray = new bool[ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Count];


        //Reset recipes

        SetAllCraftingRecipesAsNotUnlocked_ForReturningToMenu();

        // The shipping bin is reset through the same routine used for a new game.
        NewGame_ResetShippingBin();

        // Cleared here; the game speed itself is set back to 1.0 a few steps further down.
        InsideFishingGUISlowTime = false;

        daysSinceWatchedRegularRandomNPCCutscene = 0;

        RacesWon = 0;

        //Reset custom npc names:

        CustomName_ForYourDog = "";
        CustomName_ForYourBaby = "";

        Gave_HaveABabyGift = false;

        //Extra resets. Sometimes these cant be done within this script becuase it is going through a loop, so set them here instead of there
        PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();


        // Scene objects altered for the fireworks, chicken and fishing festivals are put back
        // before the scene-by-scene teardown below destroys scene contents.
        SetBackToNormal_SceneDataThatCollidesWith_FireworksCelebration();
        SetBackToNormal_SceneDataThatCollidesWith_ChickenFestival();
        SetBackToNormal_SceneDataThatCollidesWith_FishingFestival();

        ToggleBeingMountedRidingPet(true);

        // Speed goes back to 1.0, so the title screen and the next session do not inherit a
        // changed game speed.
        SetGameSpeed_Loading(1.0f);

        // The hidden items are destroyed and cleared first. Lowering the flag afterwards marks
        // them as not yet created for the next chicken festival.
        DestroyAndClear_ChickenFestivalHiddenItems();
        hasCreated_ChickenFestivalHiddenItems = false;



        //Remove fishing bait while i cant fix it from script
        try
        {
            // Only child 0 of the bait slot is destroyed, and the bait name is cleared only in
            // that case; an empty slot leaves both unchanged. Any exception here, for example from
            // an unassigned BaitSlotRef, is logged as an error and the reset carries on.
            if (BaitSlotRef.transform.childCount > 0)
            {
                fishingBaitName = "";

                GameObject baitInSlotChild = BaitSlotRef.transform.GetChild(0).gameObject;
                GameObject.Destroy(baitInSlotChild);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("An error occurred while removing fishing bait: " + e.Message);
        }


        DeleteDancingChickens();
        ChickenPoseMinigameInArcadeRef.SetActive(false);

        // The spendable buff count is zeroed before the button refresh, so the button reflects
        // that there are 0 buffs to spend.
        amountOfSkillLevelUpBuffsReadyToSpend = 0;
        UpdateButtonFor_ChooseSkillLevelUpBuff();

        //Used for optional cutscenes
        OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        // Clearing the last trigger and the in-range flag, together with hiding the indicator
        // above, keeps the optional-cutscene prompt tied to no trigger from the old session.
        Last_CutsceneTrigger_Ref = null;
        CurrentlyWithinOptionalCutsceneRange = false;

        BaitSlotBG_ImageRef.sprite = BaitSlotBGs[0]; // Empty
        Debug.Log("BaitSlotBG_ImageRef.sprite = BaitSlotBGs[0]; // Empty");

        // Every mailbox in the array has its rummage-today state cleared. There is no null check,
        // so each element must be assigned.
        for (int i = 0; i < ListOfNPCMailbox_RepairThisRefs.Length; i++)
        {
            ListOfNPCMailbox_RepairThisRefs[i].SetRummageTodayToFalse();
        }

        // The flag is lowered and only the first child under the holder is destroyed. A holder
        // with no children just gets the flag change.
        GiantLogOnFarm_HasBeenDestroyed = false;

        if (HoldsTheGiantLogOnFarmRef.transform.childCount > 0)
        {

            //This should only ever have 1

            GameObject giantLog_Child = HoldsTheGiantLogOnFarmRef.transform.GetChild(0).gameObject;


            GameObject.Destroy(giantLog_Child);

        }

        completed_Cutscene_PlayerBirthday = false;

        InPlayerBirthdayScene = false;

        // The rejected and chosen partner names and all ten couple names, two for each of five
        // couples, become empty strings, and the chosen-partner flag is lowered.
        RejectedPartner_BeachDance = "";
        YourBeachDancePartner_Name = "";
        YouChoseYourDancePartner = false;
        DanceCouple1AName = "";
        DanceCouple1BName = "";
        DanceCouple2AName = "";
        DanceCouple2BName = "";
        DanceCouple3AName = "";
        DanceCouple3BName = "";
        DanceCouple4AName = "";
        DanceCouple4BName = "";
        DanceCouple5AName = "";
        DanceCouple5BName = "";

        // The journal icon is hidden and the active buff name cleared. Each birthday buff flag
        // listed below is then turned off one by one.
        BirthdayIconBuff_InJournalRef.SetActive(false);
        CurrentBirthdayBuffName = "";

        BirthdayBuff_WalkingSpeed = false;
        BirthdayBuff_HPRegen = false;
        BirthdayBuff_EnergyRegen = false;
        BirthdayBuff_AnimalHappinessBoost = false;
        BirthdayBuff_FishingLuck = false;
        BirthdayBuff_BetterMailRummaging = false;
        BirthdayBuff_FasterSkillups = false;
        BirthdayBuff_MoreHeartsFromGifts = false;
        BirthdayBuff_MoreRainyWeather = false;
        BirthdayBuff_ChanceOfMoreVegetableYield = false;
        BirthdayBuff_ChanceOfMoreFruitYield = false;
        BirthdayBuff_ReducedRefiningTime = false;
        BirthdayBuff_FasterToolTpGain = false;
        BirthdayBuff_ChanceOfFasterVegetablePlantGrowth = false;
        BirthdayBuff_ChanceOfFasterTreeGrowth = false;
        BirthdayBuff_FasterPetSkillups = false;
        BirthdayBuff_IncreasedCritChance = false;
        BirthdayBuff_HigherBedBouncing = false;
        BirthdayBuff_ReducedEnemyHP = false;
        BirthdayBuff_ReducedEnemyDamage = false;
        BirthdayBuff_ReducedBossHP = false;


        try
        {
            // The auction holders are emptied only when currentZoneNumber is 210. This check reads
            // the zone number before it is set to 0 near the end of the method, so it sees the
            // zone the player was in. Each holder has only its first child destroyed. Any
            // exception is logged with Debug.Log and swallowed so the reset continues.
            if (currentZoneNumber == 210)
            {
                if (referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount > 0)
                {

                    // This should only ever have 1
                    // Delete the child holding the auction item

                    GameObject itemToBeAuctioned = referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject;

                    GameObject.Destroy(itemToBeAuctioned);
                }

                //This should only ever have 1
                // Delete the child holding the auctio livestock
                if (referenceToAuctionLogic.HolderOfUptoBatLivestockRef.transform.childCount > 0)
                {

                    // Same pattern as the item holder above: first child only, and only when the
                    // holder is not empty.
                    GameObject batLivestockToBeAuctioned = referenceToAuctionLogic.HolderOfUptoBatLivestockRef.transform.GetChild(0).gameObject;
                    GameObject.Destroy(batLivestockToBeAuctioned);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.Log("An error occurred: " + ex.Message);
        }

        refToPetThatWasFollowingPlayerBeforeSave = null; //fix so player can get pet to follow again


        // Both day and progress flags go back to false, so the magnifying glass counts as not
        // obtained and evening music can start again.
        gotMagnifyingGlass = false;
        startedEveningMusicToday = false;


        PickleBombsForSaleRef.SetActive(false);


        //Resetting progression flavor
        SpiderBossDoorExitRef.SetActive(false);
        // Each boss door exit listed here is hidden, along with the spider boss exit just above.
        SquidBossDoorExitRef.SetActive(false);
        SlimeBossDoorExitRef.SetActive(false);
        LavaCrabBossDoorExitRef.SetActive(false);
        OgreBossDoorExitRef.SetActive(false);





        // Every building project listed has three requirement counters, Req1 to Req3, and each is
        // zeroed. The RepairThis displays are then reset with 0, 0, 0 to match those counters.
        BeachBridge_Req1 = 0;
        UpgradePlayerHouseToTier2_Req1 = 0;
        UpgradePlayerHouseToTier3_Req1 = 0;
        UpgradeBarnToTier2_Req1 = 0;
        UpgradeChickenCoopToTier2_Req1 = 0;
        UpgradeGreenhouseToTier2_Req1 = 0;
        UpgradeStorageShedToTier2_Req1 = 0;

        BeachBridge_Req2 = 0;
        UpgradePlayerHouseToTier2_Req2 = 0;
        UpgradePlayerHouseToTier3_Req2 = 0;
        UpgradeBarnToTier2_Req2 = 0;
        UpgradeChickenCoopToTier2_Req2 = 0;
        UpgradeGreenhouseToTier2_Req2 = 0;
        UpgradeStorageShedToTier2_Req2 = 0;

        BeachBridge_Req3 = 0;
        UpgradePlayerHouseToTier2_Req3 = 0;
        UpgradePlayerHouseToTier3_Req3 = 0;
        UpgradeBarnToTier2_Req3 = 0;
        UpgradeChickenCoopToTier2_Req3 = 0;
        UpgradeGreenhouseToTier2_Req3 = 0;
        UpgradeStorageShedToTier2_Req3 = 0;

        Reset_SetRepairThisInfo(BeachBridge_RepairThis, 0, 0, 0);
        Reset_SetRepairThisInfo(UpgradePlayerHouseToTier2_RepairThis, 0, 0, 0);
        Reset_SetRepairThisInfo(UpgradePlayerHouseToTier3_RepairThis, 0, 0, 0);
        Reset_SetRepairThisInfo(UpgradeBarnToTier2_RepairThis, 0, 0, 0);
        Reset_SetRepairThisInfo(UpgradeChickenCoopToTier2_RepairThis, 0, 0, 0);
        Reset_SetRepairThisInfo(UpgradeGreenhouseToTier2_RepairThis, 0, 0, 0);
        Reset_SetRepairThisInfo(UpgradeBathHouse_RepairThis, 0, 0, 0);
        Reset_SetRepairThisInfo(UpgradeStorageShedToTier2_RepairThis, 0, 0, 0);


        // The bath house flags and its three requirement counters are zeroed before
        // SetBathHouse_Loading runs, so whatever that method reads from them is already the reset
        // state.
        BathHouseIsUnlocked = false;
        BathHouseMiniModelUnlocked = false;
        UpgradeBathHouse_Req1 = 0;
        UpgradeBathHouse_Req2 = 0;
        UpgradeBathHouse_Req3 = 0;
        SetBathHouse_Loading();


        // The bowl fields are pointed back at the tier 1 objects before child 1 of each is hidden,
        // so the hidden child belongs to the tier 1 bowls. Each bowl needs at least two children,
        // otherwise GetChild throws and the reset stops.
        MungerWaterBowl = MungerWaterBowlT1;
        MungerFoodBowl = MungerFoodBowlT1;

        WateredYourDogToday = false;
        FedYourDogToday = false;
        MungerWaterBowl.transform.GetChild(1).gameObject.SetActive(false);
        MungerFoodBowl.transform.GetChild(1).gameObject.SetActive(false);

        // Feeding days restart at 0, along with the watered and fed flags above.
        DaysSinceMungerWasFed = 0;

        // The restaurant goes back to its non-festival version, and the festival submission point
        // and map marker are hidden.
        SimonsRestaurant_NotFestivalRef.SetActive(true);
        SimonsRestaurant_FestivalRef.SetActive(false);
        SubmitToCookingFestivalRef.SetActive(false);
        CookingFestival_FestivalOnMapRef.SetActive(false);

        SimonsRestaurant_NotFestivalRef.SetActive(true);
        SimonsRestaurant_FestivalRef.SetActive(false);
        // Each competitor's dish is hidden through its gameObject.
        CookingCompetitor1_Food.gameObject.SetActive(false);
        CookingCompetitor2_Food.gameObject.SetActive(false);
        CookingCompetitor3_Food.gameObject.SetActive(false);

        // The three festival cutscene signs listed are hidden.
        Start_SpringPlantingFestival_CutsceneSignRef.SetActive(false);
        Start_CherryBlossomFestival_CutsceneSignRef.SetActive(false);
        Start_CookingFestival_CutsceneSignRef.SetActive(false);

        // The fishing competition weight and length are zeroed. The church shows its normal
        // interior rather than the wedding one, and the submitted cooking recipe name is cleared.
        FishingCompetition_Player_Weight = 0;
        FishingCompetition_Player_Length = 0;
        ChurchInteriorRef.SetActive(true);
        ChurchInteriorRef_Wedding.SetActive(false);
        ReferenceToGumaBedroomDoorInShippingBin.SetActive(false);
        CookingFestivalRecipeSubmitted = "";

        // The three house signs are shown again.
        BeachVilla_SignRef.SetActive(true);
        Treehouse_SignRef.SetActive(true);
        PineHideaway_SignRef.SetActive(true);

        // Each discovered_ flag listed in this block goes back to false.
        discovered_WaterwheelCottage = false;
        discovered_JapaneseHome = false;

        discovered_AndresClinic = false;
        discovered_SierrasBakery = false;
        discovered_GeneralStore = false;
        discovered_GardeningShop = false;
        discovered_Greenhouse = false;
        discovered_Granary = false;
        discovered_Auction = false;
        discovered_Church = false;
        discovered_SimonsSaveur = false;
        discovered_BellTowerResidencies = false;
        discovered_Library = false;
        discovered_JapaneseRestaurant = false;
        discovered_FishMarket = false;
        discovered_Arcade = false;
        discovered_Racetrack = false;
        discovered_Hotel = false;
        discovered_Bar = false;
        discovered_Lodge = false;
        discovered_StargazersSummit = false;
        discovered_BathHouse = false;
        discovered_RogersCarpentery = false;
        discovered_WizardsWindmill = false;
        discovered_FishingShop = false;
        discovered_TheNereid = false;
        discovered_TheNereidNavRoom = false;
        discovered_KappaHome = false;
        discovered_WineShop = false;
        discovered_Mansion = false;
        discovered_BarnShop = false;
        discovered_SunflowerFarmHome = false;

        discovered_NaomisSecretHideout = false;
        discovered_SecretBonusArea = false;

        discovered_PlayerMailbox = false;
        discovered_OldMines = false;
        discovered_BeachCaves = false;
        discovered_SlimeArea = false;
        discovered_LavaCaves = false;
        discovered_FrozenCaves = false;

        discovered_PlayerHome = false;
        discovered_PlayerBarn = false;
        discovered_PlayerChickenCoop = false;
        discovered_PlayerGreenhouse = false;
        discovered_MountainHome = false;
        discovered_Treehouse = false;
        discovered_BeachVilla = false;

        // The tools popup flag and the intro-done flag are both cleared for this playthrough.
        watched82_UsingToolsPopup = false;
        OnThisPlaythroughPlayerDidIntro = false;


        ResetAllGemstoneDoorsOnNewGame();

        // The prize counters for crane spots 0 to 3 are zeroed. Below, the holder's children 0 to
        // 3 each lose only their first prize.
        TicketCraneSpot0_PrizesRedeemed = 0;
        TicketCraneSpot1_PrizesRedeemed = 0;
        TicketCraneSpot2_PrizesRedeemed = 0;
        TicketCraneSpot3_PrizesRedeemed = 0;


        // GetChild throws on an index that does not exist, so TicketcranePrizesHolderRef must have
        // at least four children. These blocks have no try, so a throw here ends the rest of the
        // reset.
        if (TicketcranePrizesHolderRef.transform.GetChild(0).childCount > 0)
        {
            GameObject.Destroy(TicketcranePrizesHolderRef.transform.GetChild(0).transform.GetChild(0).gameObject);
        }
        if (TicketcranePrizesHolderRef.transform.GetChild(1).childCount > 0)
        {
            GameObject.Destroy(TicketcranePrizesHolderRef.transform.GetChild(1).transform.GetChild(0).gameObject);
        }
        if (TicketcranePrizesHolderRef.transform.GetChild(2).childCount > 0)
        {
            GameObject.Destroy(TicketcranePrizesHolderRef.transform.GetChild(2).transform.GetChild(0).gameObject);
        }
        if (TicketcranePrizesHolderRef.transform.GetChild(3).childCount > 0)
        {
            GameObject.Destroy(TicketcranePrizesHolderRef.transform.GetChild(3).transform.GetChild(0).gameObject);
        }


        // The torch holder is turned back on and the truck blocker cube hidden.
        playerTorchHolderForWeirdCutscenes.SetActive(true);
        CantJumpOnTruckCubeRef.SetActive(false);


        introBombProcessing = false;


        // Clears the flag that blocks opening the inventory, so it does not carry into the next
        // session.
        forced_IfTrueCantOpenInventoryToFixBugs = false;

        PetThatStoppedFollowingOverNightRef = null;


        // Raised just before the dictionary reset, and still true for the rest of this method. The
        // coroutine started at the very end, TurnOffInProcessOfDestroyingEverything, is the only
        // step here that handles it afterwards.
        inProcessOfDestroyingEverything = true;
        ChangeAllDictionaryItem_Reset_BackToTitleScreen();


        DestroyFollowingPet();

        // Called with null to clear the picked-up state after the held item was destroyed near the
        // top.
        SetAsNotItemIsPickedUp(null);

        // GameObject.Find only returns active objects with that exact name. If System is missing
        // or inactive, this line or the scene loop below throws.
        SavedGameData sgd = GameObject.Find("System").GetComponentInChildren<SavedGameData>();


        //Need to remove all the stuff in these Minetops before i reset
        foreach (GameObject mmC in ListOf_MinesModules)
        {
            // Destroy is deferred to the end of the frame, so destroying each module does not
            // change the list while the foreach runs. The list is then replaced with an empty one.
            Destroy(mmC.gameObject);
        }
        ListOf_MinesModules = new List<GameObject>();

        // Each position and zone list is cleared before it is replaced. Any other holder of the
        // same list object therefore also sees it empty.
        ListOf_MinesModules_ZoneNumber.Clear();
        ListOf_MinesModules_ZoneNumber = new List<int>();
        ListOf_MinesModules_ModuleNumber.Clear();
        ListOf_MinesModules_ModuleNumber = new List<int>();
        ListOf_MinesModules_XPos.Clear();
        ListOf_MinesModules_XPos = new List<float>();
        ListOf_MinesModules_ZPos.Clear();
        ListOf_MinesModules_ZPos = new List<float>();

        // Every checked-since-last-save flag is set to false, whatever the array length.
        for (int i = 0; i < ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave.Length; i++)
        {
            ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave[i] = false;
        }



        //Need to remove all the stuff in All other scenes
        for (int i = 0; i < ListOfScenesToDestroy_ReturnToTitle.Count; i++)
        {
            // Each pass hides all zones, makes one named scene active, and rebinds the scene
            // reference fields with 1, before the clears below read those fields. With two names,
            // for example, the first scene is cleared and then the second; the Farm switch after
            // the loop leaves Farm active.
            DeactivateAllZones();

            sgd.SetSceneAsActive(ListOfScenesToDestroy_ReturnToTitle[i]);
            SetCurrentSceneReferences_SaveLoad(1);

            // Soil patches are removed for the scene that is active in this pass.
            refDecalManager.RemoveAllSoilPatches();

            int snowCount;
            // snowInSceneRefs is emptied first and then refilled in the loop below. Entries that
            // are not refilled stay null.
            for (int k = 0; k < snowInSceneRefs.Length; k++)
            {
                snowInSceneRefs[k] = null;
            }
            snowCount = 0;
            // Only direct children of the current zone named exactly Snow are stored, and each is
            // hidden as it is found. Children Snow, Tree, Snow fill entries 0 and 1 and leave
            // snowCount at 2. More Snow children than the array length would throw.
            for (int k = 0; k < Current_ZoneReference.transform.childCount; k++)
            {
                if (Current_ZoneReference.transform.GetChild(k).name.Equals("Snow"))
                {
                    snowInSceneRefs[snowCount] = Current_ZoneReference.transform.GetChild(k).gameObject;
                    snowInSceneRefs[snowCount].SetActive(false);
                    snowCount++;
                }
            }

            // Enumerating a Transform yields its direct children as objects, hence the cast.
            // Because Destroy is deferred, the children stay in place while the loop runs.
            foreach (var child in referenceToSceneData.transform)
            {
                Destroy(((Transform)child).gameObject);
            }
            foreach (var child in creaturesInSceneReference.transform)
            {
                Destroy(((Transform)child).gameObject);
            }
            foreach (var child in npcsInSceneReference.transform)
            {
                Destroy(((Transform)child).gameObject);
            }
            foreach (Transform child in enemiesInSceneReference.transform)
            {
                // Spawners are kept. Any direct child whose name contains Monster Spawner,
                // including one with a suffix such as a number, survives; every other enemy child
                // is destroyed.
                if (!child.name.Contains("Monster Spawner"))
                {
                    Destroy(child.gameObject);
                }
            }
            foreach (var child in decalsReference.transform)
            {
                Destroy(((Transform)child).gameObject);
            }
            foreach (var child in toBeDestroyedReference.transform)
            {
                Destroy(((Transform)child).gameObject);
            }
            foreach (var child in ThreeDInSceneReference.transform)
            {
                Destroy(((Transform)child).gameObject);
            }


            //Reset Grids
            groundGridReference.gridMapSimplified = null;
            // The simplified grid is nulled on the line above, so createGridData runs for this
            // scene with no simplified grid left over from before.
            groundGridReference.createGridData();

        }

        // After the loop, Farm is made active and the references are rebound with 0 instead of 1,
        // leaving the world on Farm for the next session.
        DeactivateAllZones();
        sgd.SetSceneAsActive("Farm");
        SetCurrentSceneReferences_SaveLoad(0);


        //set player inventory to nothing
        clearPlayerInventory();

        //set BAckpack to nothing
        backPackLevel = 0;
        // backPackLevel is zeroed before the slots are deleted and the background refreshed, so
        // the refresh works from level 0.
        DeleteBackpackSlots();
        SetBackpackBG_ForUpgrades();

        //set refidgereators to nothing
        clearFridgeInventory();

        //set shippingbin to nothing
        clearShippingBinInventory();

        //set cookingPot to nothing
        clearCookingIngredients();
        // Storage bins are cleared along with the inventory, fridge, shipping bin and cooking
        // ingredients above.
        clearStorageBinInventory();
        //destroy pot stuff if any
        if (referenceTo_ScalingCanvasCookingPotSlot.transform.GetChild(0).transform.childCount >= 1)
        {
            // Only the first item inside the pot slot's first child is destroyed. The slot must
            // have a child at index 0, or GetChild throws.
            Destroy(referenceTo_ScalingCanvasCookingPotSlot.transform.GetChild(0).transform.GetChild(0).gameObject);
        }

        waterTap_WaterScale = 0;
        waterTapOn = false;

        CookingPotNameInSlot = "";
        cookingTemp = 0;
        cookingOn = false;
        // Cooking fuel restarts at 100, while the other cooking values go to 0, empty or off.
        cookingFuelAmt = 100;
        cookingFuelCounter = 0;
        recipeBookOpen = false;

        // Every cooking pot model in the array is hidden, along with the pot water after the loop.
        for (int i = 0; i < referenceTo_ArrayOfCookingPots.Length; i++)
        {
            referenceTo_ArrayOfCookingPots[i].SetActive(false);
        }
        referenceToCookingPotWater.SetActive(false);

        // The customisation choices go back to index 0 through the selection screen's own setter
        // and click methods rather than by writing fields directly.
        CharacterSelectionScreen_SetBirthday(0);
        CharacterSelectionScreen_SetFace(0);
        CharacterSelectionScreen_SetEyeColor(0);
        CharacterSelectionScreen_SetHairType(0);


        ClickOnPremadeSkinColor(0);
        ClickOnPremadeHairColor(0);
        ClickOnPremadeShirtColor(0);
        ClickOnPremadePantsColor(0);
        ClickOnPremadeShoesColor(0);

        // Only quest texts whose toggle is false are passed to QuestTextToggle with their number,
        // 1 to 4. Toggles that are already true are left alone.
        if (Quest1TextToggle == false)
        {
            QuestTextToggle(1);
        }
        if (Quest2TextToggle == false)
        {
            QuestTextToggle(2);
        }
        if (Quest3TextToggle == false)
        {
            QuestTextToggle(3);
        }
        if (Quest4TextToggle == false)
        {
            QuestTextToggle(4);
        }

        // Starts at 1, not 0.
        RegularCutscenesWatchedToday = 1;

        //reset player skills
        playerStatsReference.NewGame_ResetStats();
        // Tick, experience and level are zeroed for each of the ten skills. NewGame_ResetStats is
        // called again just before.
        miningSkillTick = 0;
        loggingSkillTick = 0;
        tillingSkillTick = 0;
        wateringCanSkillTick = 0;
        scytheSkillTick = 0;
        fishingSkillTick = 0;
        brushSkillTick = 0;
        combatSkillTick = 0;
        bombSkillTick = 0;
        gardeningSkillTick = 0;
        miningSkillExp = 0;
        loggingSkillExp = 0;
        tillingSkillExp = 0;
        wateringCanSkillExp = 0;
        scytheSkillExp = 0;
        fishingSkillExp = 0;
        brushSkillExp = 0;
        combatSkillExp = 0;
        bombSkillExp = 0;
        gardeningSkillExp = 0;

        miningSkillLevel = 0;
        loggingSkillLevel = 0;
        tillingSkillLevel = 0;
        wateringCanSkillLevel = 0;
        scytheSkillLevel = 0;
        fishingSkillLevel = 0;
        brushSkillLevel = 0;
        combatSkillLevel = 0;
        bombSkillLevel = 0;
        gardeningSkillLevel = 0;


        //reset time/ climate
        timeTickCounter = 0;
        // The clock restarts at 6:00 on day 1 of year 1, with a tick length of 60. rawTime is set
        // to 6.0 near the end to agree with timeHour 6.
        timeTickCounterLength = 60;
        timeMinute = 0;
        timeHour = 6;
        timeDay = 1;
        timeYear = 1;
        dayOfTheWeek = "";
        dayOfTheWeek_Full = "";
        // Today's, yesterday's and tomorrow's weather values and the season all go to 0.
        weather = 0;
        previousDaysWeather = 0;
        weatherTmw = 0;
        currentSeason = 0;

        nextSongNumber = 0;
        nextEveningSongNumber = 0;

        // Runs after currentSeason is set to 0, so the terrain is switched using the reset season.
        ChangeSeasonOfAllTerrain();


        PlayTime = 0;


        InsideTheArcade = false;
        StoredArcadeTickets = 0;
        // Arcade credits restart at 100, while stored tickets go to 0.
        ArcadeCredits = 100;

        InsideTheAuction = false;

        // Each festival listed has its complete and attended flags cleared, and then its completed
        // cutscene flag below.
        InsideSimonsRestaurant = false;
        SpringPlantingFestival_Complete = false;
        CherryBlossomFestival_Complete = false;
        ChickenFestival_Complete = false;
        FireworksCelebration_Complete = false;
        FishingFestival_Complete = false;
        BeachDance_Complete = false;
        CowFestival_Complete = false;
        CookingFestival_Complete = false;
        PumpkinFestival_Complete = false;
        RareLivestockAuction_Complete = false;
        RamenEatingCompetition_Complete = false;
        WinterFestival_Complete = false;
        NewYearsCelebration_Complete = false;
        SpringPlantingFestival_Attended = false;
        CherryBlossomFestival_Attended = false;
        ChickenFestival_Attended = false;
        FireworksCelebration_Attended = false;
        FishingFestival_Attended = false;
        BeachDance_Attended = false;
        CowFestival_Attended = false;
        CookingFestival_Attended = false;
        PumpkinFestival_Attended = false;
        RareLivestockAuction_Attended = false;
        RamenEatingCompetition_Attended = false;
        WinterFestival_Attended = false;
        NewYearsCelebration_Attended = false;

        completed_Cutscene_SpringPlantingFestival = false;
        completed_Cutscene_CherryBlossomFestival = false;
        completed_Cutscene_ChickenFestival = false;
        completed_Cutscene_FireworksCelebration = false;
        completed_Cutscene_FishingFestival = false;
        completed_Cutscene_BeachDance = false;
        completed_Cutscene_CowFestival = false;
        completed_Cutscene_CookingFestival = false;
        completed_Cutscene_PumpkinFestival = false;
        completed_Cutscene_RareLivestockAuction = false;
        completed_Cutscene_RamenEatingCompetition = false;
        completed_Cutscene_WinterFestival = false;
        completed_Cutscene_NewYearsCelebration = false;

        // The barn, chicken coop, beach bridge and ship are put back through their own reset
        // helpers.
        ResetBarnAndChickenCoopToDefault_Disable();

        RepairRepairableBeachBridge_ResetToDefault();

        RepairRepairableArgusShip_ResetToDefault();

        // The tier is set to 1 and then passed to SetPlayerHouseTierLevel, so the house objects
        // match the stored tier.
        PlayerHouseTierLevel = 1;
        SetPlayerHouseTierLevel(PlayerHouseTierLevel);


        // The tier 2 and 3 mini models are hidden and flagged as not displayed.
        PlayerMouseMiniModelTier2_DisplayedForSaveLoad = false;
        PlayerMouseMiniModelTier3_DisplayedForSaveLoad = false;
        PlayerMouseMiniModelTier2.SetActive(false);
        PlayerMouseMiniModelTier3.SetActive(false);

        // Each of the three houses for sale shows its sign again and is marked not owned.
        HouseForSale1SignRef.SetActive(true);
        HouseForSale1_Owned = false;

        HouseForSale2SignRef.SetActive(true);
        HouseForSale2_Owned = false;

        HouseForSale3SignRef.SetActive(true);
        HouseForSale3_Owned = false;

        // Each gemstone placed flag listed goes back to false.
        AppleGemstonePlaced = false;
        BananasGemstonePlaced = false;
        OrangeGemstonePlaced = false;
        StrawberryGemstonePlaced = false;
        PineappleGemstonePlaced = false;
        PearGemstonePlaced = false;
        LemonGemstonePlaced = false;
        CherryGemstonePlaced = false;
        GrapeGemstonePlaced = false;
        BlackberryGemstonePlaced = false;
        PeachGemstonePlaced = false;
        BlueberryGemstonePlaced = false;
        FigGemstonePlaced = false;
        GoldenStrawGemstonePlaced = false;



        //reset cards
        //Card Inventory
        for (int i = 0; i < referenceTo_CardSlots.transform.childCount; i++)
        {
            // The loop destroys children while indexing them. Destroy is deferred, so childCount
            // and GetChild(i) do not shift during the loop and every slot is visited. Only a
            // slot's first card is removed.
            if (referenceTo_CardSlots.transform.GetChild(i).transform.childCount >= 1)
            {
                Destroy(referenceTo_CardSlots.transform.GetChild(i).transform.GetChild(0).gameObject);
            }
        }
        //Active Card Slots
        for (int i = 0; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
        {
            if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount >= 1)
            {
                Destroy(referenceTo_ActiveCardSlots.transform.GetChild(i).transform.GetChild(0).gameObject);
            }
        }
        //Card Holder
        for (int i = 0; i < referenceTo_PickedUpCardHolder.transform.childCount; i++)
        {
            // Every child of the picked-up card holder is destroyed, not just the first.
            Destroy(referenceTo_PickedUpCardHolder.transform.GetChild(i).gameObject);
        }
        //Card Calendar Event Information
        for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
        {
            // Every calendar event entry is destroyed.
            Destroy(referenceToCalendarEventInfo.transform.GetChild(i).transform.gameObject);
        }


        //reset NPCs list
        for (int i = 0; i < npcLocations.Count; i++)
        {
            npcLocations.Clear();
        }

        //reset recipe list
        for (int i = 0; i < referenceToRecipeListInfo.transform.childCount; i++)
        {
            // Every recipe list entry is destroyed.
            Destroy(referenceToRecipeListInfo.transform.GetChild(i).transform.gameObject);
        }

        DestroyGrandpasOldJournal_NPCInformationSectionFullBody();
        DestroyGrandpasOldJournal_NPCInformationSection();

        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            // The NPC reference slots are set to null, and the array keeps its length.
            npcReferencesArray[i] = null;
        }


        // The player and all pets are placed at the same fixed start point. The player is moved
        // through the character motor's SetPosition.
        Vector3 homeStartCoords = new Vector3(68.20f, 10f, 24.36f);
        playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(homeStartCoords); // Should be home
        SetAllPetsPosition(homeStartCoords);

        for (int i = 0; i < referenceToBodiesOfWater.Length; i++)
        {
            // Null entries in the water array are skipped; every other body of water is hidden.
            if (referenceToBodiesOfWater[i] != null)
            {
                referenceToBodiesOfWater[i].SetActive(false);
            }
        }

        // The underwater timers return to 0 and the underwater GUI and ambience are hidden.
        underWaterLength = 0;
        underWaterLengthDamageCounter = 0;
        referenceTo_UnderwaterGUI.gameObject.SetActive(false);
        referenceToUnderwaterWeatherAmbience.SetActive(false);



        //These are the starting objects, i want em back
        titleScreenObjects.SetActive(false);
        characterCustomizationScreenObjects.SetActive(true);

        // New Game Stuff Man

        hasSentLetterFromRufusAboutChick1 = false;

        // NPC updating is no longer held by a cutscene, and the intro is marked as not running.
        doingCutsceneStopUpdatingNPCs = false;
        currentlyDoingIntro = false;

        completed_Cutscene_FrozenInIce1 = false;
        In_Cutscene_FrozenInIce1 = false;

        completed_IntroMinesCollapse = false;
        JunctionIntroRelatedRef.SetActive(false);


        // The player's sprite renderer is enabled whatever its previous state.
        playerAnimationReference.GetComponent<SpriteRenderer>().enabled = true;



        // The intro truck is moved to a fixed position, and the train is sent to its title-screen
        // position.
        introCutsceneTruckRef.transform.position = new Vector3(63.94f, 10.00f, 16.65f);

        Set_TrainPosTo_TitleScreen();
        PenelopeQuestSeedOnCountertopRef.SetActive(false);



        StanleyTakingPhoto1Finished = false;
        NaomiTakingPhoto1Finished = false;
        NaomiTakingPhoto2Finished = false;
        NaomiTakingPhoto3Finished = false;
        NaomiTakingPhoto4Finished = false;
        NaomiTakingPhoto5Finished = false;
        NaomiTakingPhoto6Finished = false;

        // The intro cutscene run, completed and active flags are cleared as a group, so none is
        // left set for the next session.
        doingIntroCutscene = false;
        doingIntroCutscene2 = false;
        doingIntroCutscene3 = false;
        completed_Cutscene_Rufus_2 = false;
        completed_Cutscene_Intro_0 = false;
        completed_Cutscene_Intro_1 = false;
        completed_Cutscene_Intro_2 = false;
        completed_Cutscene_Intro_3 = false;
        completed_Cutscene_Intro_4 = false;
        completed_Cutscene_Intro_5 = false;
        completed_Cutscene_Intro_6 = false;
        completed_Cutscene_Intro_7 = false;
        completed_Cutscene_Intro_8 = false;
        completed_Cutscene_Intro_9 = false;

        Cutscene_Intro_0_Active = false;
        Cutscene_Intro_1_Active = false;
        Cutscene_Intro_3_Active = false;
        Cutscene_Intro_4_Active = false;
        Cutscene_Intro_6_Active = false;
        Cutscene_Intro_7_Active = false;
        Cutscene_Intro_8_Active = false;
        Cutscene_Intro_9_Active = false;
        Cutscene_Intro_YouCanGetIntoRufusTruckForSecondTime = false;


        completed_IntroMinesCollapse = false;
        
        // Character cutscene completion flags are cleared in the blocks that follow.
        completed_Cutscene_PenelopeCamelliaFight1 = false;
        completed_Cutscene_RufusRogerTaruFight1 = false;
        completed_Cutscene_ChickenCoop = false;
        completed_Cutscene_HaroldCamelliaFight1 = false;
        completed_Cutscene_TsuyoshiOrderingForHarold = false;
        
        completed_Cutscene_PenelopeCamelliaFight2 = false;
        completed_Cutscene_PenelopeCamellia1 = false;
        completed_Cutscene_RogerSellingSlimeToTsuyoshi = false;
        completed_Cutscene_RufusCamelliaPenelope1 = false;
        completed_Cutscene_TaruLookingForPenelope0 = false;
        
        completed_Cutscene_TaruLookingForPenelope1 = false;
        completed_Cutscene_TaruLookingForPenelope2 = false;
        completed_Cutscene_TaruLookingForPenelope_BackUpstairs = false;
        completed_Cutscene_TaruLookingForPenelope4 = false;
        completed_Cutscene_TaruLookingForPenelope5 = false;
        completed_Cutscene_PenelopeTaruMeet1 = false;
        completed_Cutscene_RoseStanley1 = false;
        completed_Cutscene_RufusStanley1 = false;
        completed_Cutscene_RoseRoger1 = false;
        completed_Cutscene_TaruHarold1 = false;
        completed_Cutscene_RufusRoseRoger1 = false;

        completed_Cutscene_Rufus_2 = false;
        // Progress milestones, such as breaking the web, reaching level 10 and defeating bosses,
        // are reset together with the cutscene flags.
        completed_BrokeTheSpiderWeb = false;
        completed_ReachedLevel10OfTheOldMines = false;
        completed_DefeatedSpiderBoss = false;
        completed_Cutscene_BriannaLost2 = false;
        completed_Cutscene_BriannaLost3 = false;
        completed_Cutscene_BriannaLost4 = false;
        completed_Cutscene_BriannaLost5 = false;
        completed_Cutscene_BananasGemstoneFruitQuest = false;
        completed_Cutscene_BananasGemstoneFruitQuest2 = false;
        completed_Cutscene_BananasGemstoneFruitQuest3 = false;
        completed_Cutscene_BananasGemstoneFruitQuest4 = false;
        completed_Cutscene_BananasGemstoneFruitQuest5 = false;
        completed_Cutscene_BananasGemstoneFruitQuest6 = false;
        completed_Cutscene_BananasGemstoneFruitQuest7 = false;
        completed_Cutscene_BananasGemstoneFruitQuest8 = false;
        completed_Cutscene_BananasGemstoneFruitQuest9 = false;
        completed_Cutscene_BananasGemstoneFruitQuest10 = false;
        completed_Cutscene_OrangeGemstoneFruitQuest1 = false;
        completed_Cutscene_OrangeGemstoneFruitQuest2 = false;
        completed_Cutscene_OrangeGemstoneFruitQuest3 = false;
        completed_Cutscene_NaomiStory1 = false;
        completed_Cutscene_NaomiStory2 = false;
        completed_Cutscene_NaomiStory3 = false;
        completed_Cutscene_NaomiStory4 = false;
        completed_Cutscene_Roger_0 = false;
        completed_Cutscene_Roger_1 = false;
        completed_Cutscene_Roger_2 = false;
        completed_Cutscene_Roger_3 = false;
        completed_Cutscene_Roger_4 = false;
        completed_Cutscene_Winter_0 = false;
        completed_Cutscene_Winter_1 = false;
        completed_Cutscene_Winter_10 = false;
        completed_Cutscene_Winter_11 = false;
        completed_Cutscene_AppleGemstoneFruitQuest0 = false;
        completed_Cutscene_AppleGemstoneFruitQuest0B = false;
        completed_Cutscene_AppleGemstoneFruitQuest1 = false;
        completed_Cutscene_AppleGemstoneFruitQuest2 = false;
        completed_Cutscene_AppleGemstoneFruitQuest3 = false;
        completed_Cutscene_AppleGemstoneFruitQuest4 = false;
        completed_Cutscene_AppleGemstoneFruitQuest5 = false;
        completed_Cutscene_AppleGemstoneFruitQuest6 = false;
        completed_Cutscene_AppleGemstoneFruitQuest7 = false;
        completed_Cutscene_NaomiMentoring1 = false;
        completed_Cutscene_NaomiMentoring2 = false;
        completed_Cutscene_NaomiMentoring3 = false;
        completed_Cutscene_NaomiMentoring4 = false;
        completed_Cutscene_NaomiMentoring10 = false;
        completed_Cutscene_NaomiMentoring11 = false;
        completed_Cutscene_NaomiMentoring20 = false;
        completed_Cutscene_NaomiMentoring21 = false;
        completed_Cutscene_NaomiMentoring30 = false;
        completed_Cutscene_NaomiMentoring31 = false;
        completed_Cutscene_NaomiMentoring32 = false;

        completed_Cutscene_BathHouse1 = false;
        completed_Cutscene_BathHouse2 = false;
        // The slime area block and the lift and tractor state are reset through their own helpers.
        // The arcade fig gemstone prize is hidden and both fig gemstone flags are cleared.
        BlockToSlimeArea();
        DisableTheLiftAndHideTheTractor_ForReturnToMenu();
        ArcadePrize_FigGemstone.SetActive(false);
        FigGemstoneIsActive = false;
        boughtFigGemstone = false;

        completed_Cutscene_BriannaLost4 = false;



        completed_Cutscene_SpawnSquidBoss = false;
        completed_Cutscene_SpawnSlimeBoss = false;
        completed_Cutscene_SpawnLavaCrabBoss = false;
        completed_Cutscene_SpawnOgreBoss = false;
        completed_Cutscene_Winter_23 = false;
        completed_DefeatedLavaCrabBoss = false;
        completed_DefeatedSlimeBoss = false;
        completed_DefeatedSquidBoss = false;
        completed_DefeatedOgreBoss = false;
        completed_ReachedLevel10OfTheLavaArea = false;
        completed_ReachedLevel10OfTheSlimeArea = false;
        completed_ReachedLevel10OfTheBeachCaves = false;
        completed_ReachedLevel10OfTheFrozenCaves = false;
        completed_Cutscene_StrawberryGemstoneFruitQuest1 = false;
        completed_Cutscene_StrawberryGemstoneFruitQuest2 = false;
        completed_Cutscene_StrawberryGemstoneFruitQuest3 = false;
        // Shipping bin access is restored here, in the middle of the strawberry quest flags.
        GumaWontLetYouUseShippingBin = false;
        completed_Cutscene_StrawberryGemstoneFruitQuest4 = false;
        completed_Cutscene_StrawberryGemstoneFruitQuest6 = false;
        completed_Cutscene_PearGemstoneFruitQuest1 = false;
        // The quest counters tierOfCucumberGiven and lettucePoints sit among the pear quest flags
        // and also restart at 0.
        tierOfCucumberGiven = 0;
        completed_Cutscene_PearGemstoneFruitQuest2 = false;
        completed_Cutscene_PearGemstoneFruitQuest3 = false;
        lettucePoints = 0;
        completed_Cutscene_PearGemstoneFruitQuest4 = false;
        completed_Cutscene_PineappleGemstoneFruitQuest1 = false;
        completed_Cutscene_PineappleGemstoneFruitQuest2 = false;
        completed_Cutscene_ClearingEntranceToSlimeCaves1 = false;
        completed_Cutscene_ClearingEntranceToSlimeCaves2 = false;
        In_Cutscene_ClearingEntranceToSlimeCaves2 = false;
        completed_Cutscene_LemonGemstoneFruitQuest1 = false;
        completed_Cutscene_LemonGemstoneFruitQuest2 = false;
        DisplayGeishaSpiritPortrait = false;
        completed_Cutscene_CherryGemstoneFruitQuest1 = false;
        completed_Cutscene_CherryGemstoneFruitQuest2 = false;
        completed_Cutscene_CherryGemstoneFruitQuest4 = false;
        completed_Cutscene_CherryGemstoneFruitQuest5 = false;
        completed_Cutscene_CherryGemstoneFruitQuest6 = false;
        completed_Cutscene_CherryGemstoneFruitQuest7 = false;
        completed_Cutscene_BlackberryGemstoneFruitQuest1 = false;
        completed_Cutscene_BlackberryGemstoneFruitQuest2 = false;
        completed_Cutscene_BlackberryGemstoneFruitQuest3 = false;
        completed_Cutscene_TractorRepairingLift1 = false;
        completed_Cutscene_TractorRepairingLift2 = false;
        completed_Cutscene_TractorRepairingLift3 = false;
        In_Cutscene_TractorRepairingLift3 = false;
        completed_Cutscene_GrapeGemstoneFruitQuest1 = false;
        completed_Cutscene_GrapeGemstoneFruitQuest2 = false;
        completed_Cutscene_GrapeGemstoneFruitQuest3 = false;
        completed_Cutscene_GrapeGemstoneFruitQuest4 = false;
        completed_Cutscene_GrapeGemstoneFruitQuest5 = false;
        completed_Cutscene_GrapeGemstoneFruitQuest6 = false;
        completed_Cutscene_PeachGemstoneFruitQuest1 = false;
        completed_Cutscene_PeachGemstoneFruitQuest2 = false;
        completed_Cutscene_PeachGemstoneFruitQuest3 = false;
        completed_Cutscene_PeachGemstoneFruitQuest4 = false;
        completed_Cutscene_PeachGemstoneFruitQuest5 = false;
        completed_Cutscene_PeachGemstoneFruitQuest6 = false;
        completed_Cutscene_BlueberryGemstoneFruitQuest1 = false;
        completed_Cutscene_BlueberryGemstoneFruitQuest2 = false;
        completed_Cutscene_BlueberryGemstoneFruitQuest3 = false;
        completed_Cutscene_BlueberryGemstoneFruitQuest4 = false;
        completed_Cutscene_BlueberryGemstoneFruitQuest5 = false;
        completed_Cutscene_BlueberryGemstoneFruitQuest6 = false;
        FigGemstoneIsActive = false;
        boughtFigGemstone = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuestZ = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuestA = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuest0 = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuest1 = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuest2 = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuest3 = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuest4 = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuest5 = false;
        completed_Cutscene_GoldenStrawGemstoneFruitQuest6 = false;
        // The ice blocking the frozen caves is turned back on.
        IceBlockingFrozenCavesRef.SetActive(true);

        completed_Cutscene_Winter_20 = false;
        completed_Cutscene_Winter_21 = false;
        completed_Cutscene_Winter_22 = false;
        completed_Cutscene_Winter_23 = false;
        completed_Cutscene_Winter_24 = false;
        completed_Cutscene_Winter_25 = false;
        completed_Cutscene_AfterAuctionKerrin = false;
        completed_Cutscene_Stork1 = false;
        completed_Cutscene_Marriage1 = false;
        completed_Cutscene_WinterVisitsFarm1 = false;
        completed_Cutscene_KappaEncounter1 = false;

        // Both partner names become empty, and each child stage flag and day counter is cleared.
        NameOfNPCPlayerIsMarriedTo = "";
        NameOfNPCPlayerIsEngagedTo = "";

        YouHaveABaby = false;
        YouHaveAToddler = false;
        YouHaveAChild = false;
        DaysYouHaveHadABaby = 0;
        DaysYouHaveHadAToddler = 0;
        DaysYouHaveHadAChild = 0;

        // The in-cutscene flags listed here are turned off, so none of those cutscenes is left
        // running.
        In_Cutscene_TaruLookingForPenelope1 = false;
        In_Cutscene_TaruLookingForPenelope2 = false;
        In_Cutscene_TaruLookingForPenelope_BackUpstairs = false;
        In_Cutscene_TaruLookingForPenelope4 = false;
        In_Cutscene_TaruLookingForPenelope5 = false;
        In_Cutscene_BananasGemstoneFruitQuest = false;
        In_Cutscene_BananasGemstoneFruitQuest2 = false;
        In_Cutscene_BananasGemstoneFruitQuest3 = false;
        In_Cutscene_OrangeGemstoneFruitQuest1 = false;
        In_Cutscene_OrangeGemstoneFruitQuest2 = false;
        In_Cutscene_OrangeGemstoneFruitQuest3 = false;
        In_Cutscene_NaomiStory1 = false;
        In_Cutscene_NaomiStory2 = false;
        In_Cutscene_NaomiStory3 = false;
        In_Cutscene_NaomiStory4 = false;
        In_Cutscene_BriannaLost2 = false;
        In_Cutscene_BriannaLost3 = false;

        PenelopeAddsSlimeToTheSpecialFlowerSoil_ResetToDefault();


        daysSinceDidBananasGemstonePlantGrowthCutscene = 0;
        // The plant's age goes to 0 before the sprite refresh, so the displayed sprite matches an
        // age of 0.
        PenelopesSpecialPlantDaysOld = 0;
        SetPenelopesSpecialPlantDaysOldSprite();


        // Clears the record of which kinds of cutscene ran today.
        ResetDidSpecificTypeOfCutsceneToday();

        // The movement tutorial popup is hidden and its flag cleared.
        MovementTutorialPopupRef.SetActive(false);
        isMovementTutorials = false;

        // The road NPC holder and both intro blockade holders lose all their direct children, and
        // the two blockade boundaries are switched back on.
        foreach (var child in RoadZoneNPCsInSceneRef.transform)
        {
            Destroy(((Transform)child).gameObject);
        }

        foreach (var child in introCutsceneRoadBlockadeRef.transform)
        {
            Destroy(((Transform)child).gameObject);
        }

        foreach (var child in introCutsceneRoadBlockadeRef2.transform)
        {
            Destroy(((Transform)child).gameObject);
        }


        RoadBlockadeBoundaryRef.SetActive(true);
        RoadBlockadeBoundary2Ref.SetActive(true);


        // Every completed popup tutorial entry is set to false, whatever the array length.
        for (int i = 0; i < CompletedPopupTutorialsBool.Length; i++)
        {
            CompletedPopupTutorialsBool[i] = false;
        }

        // The tutorial quest line counters for growing and processing all restart at 0.
        GrowingTutorialQuestLine_PlantFiber = 0;
        GrowingTutorialQuestLine_Seeds = 0;
        GrowingTutorialQuestLine_AlreadyVegetablesShipped = 0;
        GrowingTutorialQuestLine_VegetablesShipped = 0;
        ProcessingTutorialQuestLine_Stone = 0;
        ProcessingTutorialQuestLine_Log = 0;
        ProcessingTutorialQuestLine_FishingBait = 0;

        // All mail is removed from the player's mailbox, and the lost package and its map hint are
        // hidden.
        RemoveAllMailFromPlayerMailBox();

        RichardsLostPackageRef.SetActive(false);
        StanleysLostPackageHintOnMapRef.SetActive(false);

        // The deepest level reached restarts at 1, not 0, for each cave area listed.
        DeepestLevelReached_SpiderCaves = 1;
        DeepestLevelReached_BeachCaves = 1;
        DeepestLevelReached_SlimeArea = 1;
        DeepestLevelReached_LavaArea = 1;
        DeepestLevelReached_FrozenCaves = 1;
        DeepestLevelReached_ForestCaves = 1;

        // Hidden chests are removed and reset, a farm name is randomised for the customisation
        // screen, and the camera field of view is reset.
        ResetAndRemove_AllHiddenChests();
        
        RandomizeCharCustomizationFarmNameOnReset();

        ResetCameraFOV();

        // Time stuff //

        currentZoneNumber = 0;
        // currentZoneNumber is set to 0 just above. That happens only here, after the zone 210
        // check earlier has already used the old value.
        rawTime = 6.0f;
        // The clock display is refreshed after rawTime is set to 6.0, which matches the timeHour
        // of 6 set earlier.
        updateClockDisplay();
        SetSunIntensityBasedOnTimeOfDay(-1); // Force an update since we are on the title screen



        // Started after the StopAllCoroutines call near the top, so that call does not stop it. It
        // is the only step in this method that runs beyond this call.
        StartCoroutine(TurnOffInProcessOfDestroyingEverything());

    }
}
