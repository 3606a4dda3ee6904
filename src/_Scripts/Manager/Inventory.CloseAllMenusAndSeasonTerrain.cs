/*
 * Closes every open menu, overlay and minigame and restores the gameplay HUD, with early exits for
 * menus that must stay up or that lead back to the title screen. The other methods call it first
 * and then open the next screen: the escape key toggle, and the naming coroutines that bring up
 * the on-screen keyboard. It also fills and restores the dog bowls and shows or hides the bath
 * house models. It swaps the terrain textures for the current season by loading materials and
 * textures from Resources. It keeps the game speed multiplier, its slider and label, and the NPC
 * move speeds in step, and does small time sums for NPC walking.
 */
using System.Collections;
using Pathfinding.RVO;
using Pathfinding;
using System.Collections.Generic;
using Steamworks;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using UnityEngine.UI;
using TMPro;
using MoreMountains.Feedbacks;
using Newtonsoft.Json;
using UnityEngine.InputSystem;
using UnityEngine.Events;

/// <summary>
/// Main inventory system + GUI system.  Handles menu's, general GUI, user input, and more.
/// </summary>
public partial class Inventory : MonoBehaviour
{
    #region //WELCOME TO MY MESS...

    /// <summary>
    /// Four cases leave early: the language chooser, an open buff choice, the tutorial replay menu,
    /// and the About or credits screen. Only the last path ends with the gameplay HUD restored and
    /// gameState set to NormalGameplay. The tPauseIt flag only decides whether UnPauseEverything
    /// runs; passing false keeps the current pause state.
    /// </summary>
    public void closeAllMenus(bool tPauseIt = true)
    {
        // The language chooser takes priority. Only it is closed, and the return comes before the
        // settings save below, so that call does nothing else.
        if (ChooseLanguageGUIRef.activeSelf == true)
        {
            CloseChooseLanguageGUI();
            return;
        }

        // Runs on every call that gets past the language check, including calls that then return
        // early because of a buff or tutorial menu.
        GameSettingsExtention.inst.SaveExtraSettingsIfChanged();

        // The flag is cleared right after the save, so later calls skip this scene search and save
        // until something sets it again.
        if (GlobalGameInformationHasChanged == true)
        {
            UnityEngine.GameObject.Find("System").GetComponentInChildren<SavedGameData>().DoSaveGlobalGameInformationAcrossEntireGameOnTitleScreen("0");
            GlobalGameInformationHasChanged = false;
        }


        // An open buff choice blocks closing completely: nothing is reset or unpaused, and the
        // player has to finish the choice first.
        if (ChooseBirthdayBuffMenuRef.activeSelf == true || ChooseBuffMenuRef.activeSelf == true)
        {
            return;
        }


        // This condition reduces to the replay menu being active; the first half only adds a case
        // that the second half already covers.
        if (TutorialReplayMenuRef.activeSelf == true && PopupTutorialMenuRef.activeSelf == true ||
            TutorialReplayMenuRef.activeSelf == true)
        {
            // Each close step here waits for the click delay, then resets the counter to 0. One
            // call closes only one layer: first the popup, then on a later call the replay menu.
            if (clickDelayCounter >= clickDelayCounterDelay)
            {
                // Closing the popup brings back the three tutorial backgrounds and leaves the
                // replay menu open underneath.
                if (PopupTutorialMenuRef.activeSelf == true)
                {
                    PopupTutorialMenuRef.SetActive(false);
                    TutorialPopupBG_0.SetActive(true);
                    TutorialPopupBG_1.SetActive(true);
                    TutorialPopupBG_2.SetActive(true);
                }
                else if (TutorialReplayMenuRef.activeSelf == true)
                {
                    // The replay menu goes back to the settings menu it was opened from, using the
                    // title screen variant when the global state is TitleScreen.
                    if (GameUtility.GlobalState == GameState.TitleScreen)
                    {
                        TutorialReplayMenuRef.SetActive(false);
                        OpenSettingsMenu_FromTitle();
                    }
                    else
                    {
                        TutorialReplayMenuRef.SetActive(false);
                        OpenSettingsMenu();
                    }
                }

                clickDelayCounter = 0;
            }

            // Returns whether or not the delay allowed a step, so tutorial menus never reach the
            // general reset below.
            return;
        }

        // Clears the optional cutscene prompt, the scratch input and the hover state, so no
        // tooltip or prompt stays over the next screen.
        OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        Last_CutsceneTrigger_Ref = null;
        CurrentlyWithinOptionalCutsceneRange = false;
        InsideFishingGUISlowTime = false;
        PlayerInputControllerRef.WestForScratch = false;
        PlayerInputControllerRef.WestForScratchOneFrame = false;
        hoveringInventorySlot = false;
        hoverInfoBGCounter = 0;
        justHoveredNewInventorySlot = false;
        informationText.SetActive(false);
        // The information panels are moved off screen to (-1000, 1000) instead of being disabled.
        informationTextRectTransform.anchoredPosition = new Vector2(-1000, 1000);
        additionalInformationTextReference.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1000, 1000);
        petInformationTextReference.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1000, 1000);
        craftingInformationTextReference.SetActive(false);
        repairingInformationTextReference.SetActive(false);
        cardPopupInformationTextReference.SetActive(false);
        MagnifyingGlassInformationTextReference.SetActive(false);
        GoldGUIForArcadeRef.SetActive(false);


        // RESET THE STATES
        StorageBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = false;
        FridgeOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = false;
        ShippingBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = false;
        PausedScreenRef.SetActive(false);
        IntroScreenLogoRef.SetActive(false);


        // With the default true, the game is unpaused before the remaining menus are closed.
        if (tPauseIt == true)
        {
            UnPauseEverything();
        }


        // Each festival or event confirmation dialog is checked and hidden on its own, so any
        // number of them can be closed in one call.
        if (ConfirmYesAuctionOffPetSettingsMenuRef.activeSelf == true)
        {
            ConfirmYesAuctionOffPetSettingsMenuRef.SetActive(false);
        }


        if (ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.SetActive(false);
        }


        if (ConfirmYes_CherryBlossomFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_CherryBlossomFestivalCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_ChickenFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_ChickenFestivalCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_FireworksCelebrationCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_FireworksCelebrationCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_FishingFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_FishingFestivalCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_BeachDanceCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_BeachDanceCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_CowFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_CowFestivalCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_CookingFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_CookingFestivalCutscene_MenuRef.SetActive(false);
        }

        // Halloween
        if (ConfirmYes_PumpkinFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_PumpkinFestivalCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_RareLivestockAuctionCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_RareLivestockAuctionCutscene_MenuRef.SetActive(false);
        }


        if (ConfirmYes_RamenEatingCompetitionCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_RamenEatingCompetitionCutscene_MenuRef.SetActive(false);
        }


        // Christmas
        if (ConfirmYes_WinterFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_WinterFestivalCutscene_MenuRef.SetActive(false);
        }

        if (ConfirmYes_NewYearsCelebrationCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_NewYearsCelebrationCutscene_MenuRef.SetActive(false);
        }




        // The About screen and credits lead back to the title screen. This branch skips the
        // gameplay HUD restore and leaves gameState unchanged.
        if (inSettingsMenuState == SettingMenuState.AboutScreen || CreditsScreenRef.activeSelf == true)
        {
            if (CreditsScreenRef.activeSelf)
            {
                CreditsScreenRef.SetActive(false);
            }

            inSettingsMenuState = SettingMenuState.NotInAnyMenu;
            EscapeSettingsMenuReference.SetActive(false);
            refTo_TitleScreen.SetActive(true);
            Debug.Log(message: "CLOSEALLMENUS CALLED FROM HERE");
            titleScreenObjects.SetActive(true);
            ConfirmGotoTitleScreenFromSettingsMenuRef.SetActive(false);
            return;
        }
        else
        {
            // Gameplay path: the camera zoom is reset to size 5 and the HUD parts are switched
            // back on before the overlays are hidden.
            referenceTo_OrthoCamera.GetComponent<Camera>().orthographicSize = 5;
            referenceTo_ScalableInventory.transform.gameObject.SetActive(true);
            referenceToPlayerGUI.SetActive(true);
            referenceToQuestDisplay.SetActive(true);
            petGUIReference.SetActive(true);
            craftingInformationTextReference.SetActive(false);
            referenceToQuestDisplayParent.SetActive(true); // card display quest lines
            // The quest cards are refreshed after their parent has been re-enabled a line above.
            UpdateGUICardQuestDisplay();
            CheckToRevealFurnitureEditMode();

            SleepInBedGUIRef.SetActive(false);
            CreditsScreenRef.SetActive(false);
            cardPopupInformationTextReference.SetActive(false);
            // The picked-up popups go back to their stored normal position.
            PickedUpPopupsReference.GetComponent<RectTransform>().position = Stored_PickedUpPopupsPosition_Normal;


            if (SelectFloorLevelGUIRef.activeSelf == true)
            {
                SelectFloorLevelGUIRef.SetActive(false);
            }

            EscapeSettingsMenuReference.SetActive(false);
            ConfirmGotoTitleScreenFromSettingsMenuRef.SetActive(false);

            craftingMenuReference.SetActive(false);

            CardsMenuReference.SetActive(false);

            GrandpasJournalReference.SetActive(false);

            referenceToCalendar.SetActive(false);
            // Stops the tutorial video and clears its clip along with the popup that shows it.
            VideoPlayerRef.Stop();
            VideoPlayerRef.clip = null;
            referenceToPopupTutorial.SetActive(false);
            // The movement tutorial popup comes back whenever movement tutorials are flagged as
            // running.
            if (isMovementTutorials == true)
            {
                MovementTutorialPopupRef.SetActive(true);
            }

            referenceToCookingSystemGUI.SetActive(false);
            referenceTo_ScalingCanvasCookingPotSlot.SetActive(false);

            referenceToRecipeBookGUI.SetActive(false);

            referenceToScratchCardMenu.SetActive(false);
            referenceToFishingMinigameGUI.SetActive(false);
            ShippingBinInventoryRef.SetActive(false);
            FridgeInventoryRef.SetActive(false);
            StorageBinInventoryRef.SetActive(false);

            // Each active minigame is hidden and then told to close. GetComponentInChildren(true)
            // also searches inactive objects, which is needed because the root was just
            // deactivated. The coin pusher uses a cached logic reference, and snowboarding is only
            // hidden.
            if (SlotMachineRef.activeSelf == true)
            {
                SlotMachineRef.SetActive(false);
                SlotMachineRef.GetComponentInChildren<SlotMachineLogic>(true).CloseMinigame();
            }

            if (PrizeWheelRef.activeSelf == true)
            {
                PrizeWheelRef.SetActive(false);
                PrizeWheelRef.GetComponentInChildren<SpinToWinLogic>(true).CloseMinigame();
            }

            if (SlimeHoopsRef.activeSelf == true)
            {
                SlimeHoopsRef.SetActive(false);
                SlimeHoopsRef.GetComponentInChildren<BasketballLogic>(true).CloseMinigame();
            }

            if (CoinPusherRef.activeSelf == true)
            {
                CoinPusherRef.SetActive(false);
                CoinPusherLogicRef.CloseMinigame();
            }

            if (TargetShootingRef.activeSelf == true)
            {
                TargetShootingRef.SetActive(false);
                TargetShootingRef.GetComponentInChildren<TargetShootingLogic>(true).CloseMinigame();
            }

            if (TargetShooting2Ref.activeSelf == true)
            {
                TargetShooting2Ref.SetActive(false);
                TargetShooting2Ref.GetComponentInChildren<TargetShootingLogic>(true).CloseMinigame();
            }


            if (CraneGameRef.activeSelf == true)
            {
                CraneGameRef.SetActive(false);
                CraneGameRef.GetComponentInChildren<CraneGameLogic>(true).CloseMinigame();
            }

            if (HungryCowsRef.activeSelf == true)
            {
                HungryCowsRef.SetActive(false);
                HungryCowsRef.GetComponentInChildren<HungryCowsLogic>(true).CloseMinigame();
            }

            if (PickaxePowerRef.activeSelf == true)
            {
                PickaxePowerRef.SetActive(false);
                PickaxePowerRef.GetComponentInChildren<PickaxePowerLogic>(true).CloseMinigame();
            }

            if (PickaxePower2Ref.activeSelf == true)
            {
                PickaxePower2Ref.SetActive(false);
                PickaxePower2Ref.GetComponentInChildren<PickaxePowerLogic>(true).CloseMinigame();
            }

            if (ChopperRef.activeSelf == true)
            {
                ChopperRef.SetActive(false);
                ChopperRef.GetComponentInChildren<ChopperLogic>(true).CloseMinigame();
            }

            if (Chopper2Ref.activeSelf == true)
            {
                Chopper2Ref.SetActive(false);
                Chopper2Ref.GetComponentInChildren<ChopperLogic>(true).CloseMinigame();
            }

            if (ChickenDanceMinigameRef.activeSelf == true)
            {
                ChickenDanceMinigameRef.SetActive(false);
                ChickenDanceMinigameRef.GetComponentInChildren<ChickenDanceMinigameLogic>(true).CloseMinigame();
            }

            if (SnowboardingRef.activeSelf == true)
            {
                SnowboardingRef.SetActive(false);
            }

            // Only the first child under the pets object is checked for pet stats.
            if (petsReference != null && petsReference.transform.childCount > 0)
            {
                CreatureStats tPetStats = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                // If the pet naming panel is open, the on-screen keyboard is opened again, so
                // closing menus does not cut off pet naming.
                if (NameYourPetGUIRef.activeSelf == true)
                {
                    OpenOnScreenKeyboardWithNameYourPetActive();
                }


                // The large pet panel is destroyed, not hidden, and both click counters are reset
                // with it.
                if (tPetStats.referencePetGUILarge != null)
                {
                    clickDelayCounter = 0;
                    miningClickDelayCounter = 0;
                    Destroy(tPetStats.referencePetGUILarge.gameObject);
                }
            }

            // Clears the open flags that other code reads to know which menu is up.
            recipeBookOpen = false;
            audioSettingsMenuOpen = false;
            craftingMenuOpen = false;
            cardMenuOpen = false;
            grandpasJournalMenuOpen = false;
            scratchCardMenuOpen = false;

            // The cursor goes back to the normal sprite, and the controller cursor copies that
            // same sprite, with cursor type 0.
            MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.normalCursor;
            ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
            ControllerCursor_Script_MouseCursorRef.cursorType = 0;
            TurnOff_Blur();
            closeInventory(false, false);
            gameState = GameState.NormalGameplay;
            // Sets the counter 30 further below the threshold than the 0 used elsewhere, so a
            // click right after closing does not pass the clickDelayCounterDelay checks at once.
            clickDelayCounter = -30;
        }
    }

    /// <summary>
    /// Passes the item in the selected hotbar slot to the bowl, or null when that slot has no
    /// child. RepairThis decides whether that item fills the bowl.
    /// </summary>
    public void FillMungersFoodDish()
    {
        RepairThis DogBowl = MungerFoodBowl.GetComponentInChildren<RepairThis>();

        // Cleared first so that an empty slot never reuses the item from an earlier call.
        DogBowl.tItemData = null;

        if (referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.childCount > 0)
        {
            DogBowl.tItemData = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.GetComponentInChildren<ItemData>();
        }

        DogBowl.TryToFillDogBowl_Food();
    }

    /// <summary>
    /// Filling the water bowl needs no held item.
    /// </summary>
    public void FillMungersWaterDish()
    {
        RepairThis DogBowl = MungerWaterBowl.GetComponentInChildren<RepairThis>();

        DogBowl.TryToFillDogBowl_Water();
    }

    /// <summary>
    /// After loading, child 1 of each bowl shows whether it was filled today. A fed dog resets the
    /// days-since-fed count to 0; an unfed one leaves the count as loaded.
    /// </summary>
    public void Loading_UpdateDogBowlAndDogWaterDish()
    {
        if (WateredYourDogToday)
        {
            MungerWaterBowl.transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            MungerWaterBowl.transform.GetChild(1).gameObject.SetActive(false);
        }

        if (FedYourDogToday)
        {
            MungerFoodBowl.transform.GetChild(1).gameObject.SetActive(true);
            DaysSinceMungerWasFed = 0;
        }
        else
        {
            MungerFoodBowl.transform.GetChild(1).gameObject.SetActive(false);
        }
    }


    #endregion

    /// <summary>
    /// Unity calls this on quit, and the body is empty, so nothing is done here at quit.
    /// </summary>
    private void OnApplicationQuit()
    {
    }


    #region // SEASON STUFF

    /// <summary>
    /// Spring and Summer share the Spring textures, while Fall and Winter each have their own set.
    /// Any other season value changes nothing. Each branch swaps the same ten materials, using
    /// paths relative to a Resources folder.
    /// </summary>
    private void ChangeSeasonOfAllTerrain()
    {
        Debug.Log("ChangeSeasonOfAllTerrain()");

        if (currentSeason == SeasonState.Spring || currentSeason == SeasonState.Summer)
        {
            ChangeDaTexture("Terrain/Materials/NotTransparent/Terrain1_", "Terrain/Textures/Spring/Terrain1");
            ChangeDaTexture("Terrain/Materials/NotTransparent/Path_", "Terrain/Textures/Spring/Terrain_Path");
            ChangeDaTexture("Terrain/Materials/NotTransparent/Soil_", "Terrain/Textures/Spring/Terrain_Soil");

            ChangeDaTexture("Terrain/Materials/Transparent/Path_S__Transparent", "Terrain/Textures/Spring/Terrain_Path");
            ChangeDaTexture("Terrain/Materials/Transparent/Terrain4_Transparent", "Terrain/Textures/Spring/Terrain4");
            ChangeDaTexture("Terrain/Materials/Transparent/Terrain Cobblestone Material",
                "Terrain/Textures/Spring/Terrain-Cobblestone");
            ChangeDaTexture("Terrain/Materials/Transparent/IxmelixMaterialTerrain", "Terrain/Textures/Spring/TheTerrain2");
            ChangeDaTexture("Terrain/Materials/Transparent/TerrainSoilVineyardMat",
                "Terrain/Textures/Spring/Terrain_SoilVineyard");
            ChangeDaTexture("Terrain/Materials/Transparent/IxmelixMaterialTerrainSoil",
                "Terrain/Textures/Spring/IxmelixTextureTerrainSoil");
            ChangeDaTexture("Terrain/Materials/Transparent/BeachMat", "Terrain/Textures/Spring/BeachTerrain 1");
        }
        else if (currentSeason == SeasonState.Fall)
        {
            ChangeDaTexture("Terrain/Materials/NotTransparent/Terrain1_", "Terrain/Textures/Fall/Terrain1");
            ChangeDaTexture("Terrain/Materials/NotTransparent/Path_", "Terrain/Textures/Fall/Terrain_Path");
            ChangeDaTexture("Terrain/Materials/NotTransparent/Soil_", "Terrain/Textures/Fall/Terrain_Soil");


            ChangeDaTexture("Terrain/Materials/Transparent/Path_S__Transparent", "Terrain/Textures/Fall/Terrain_Path");
            ChangeDaTexture("Terrain/Materials/Transparent/Terrain4_Transparent", "Terrain/Textures/Fall/Terrain4");
            ChangeDaTexture("Terrain/Materials/Transparent/Terrain Cobblestone Material",
                "Terrain/Textures/Fall/Terrain-Cobblestone");
            ChangeDaTexture("Terrain/Materials/Transparent/IxmelixMaterialTerrain", "Terrain/Textures/Fall/TheTerrain2");
            ChangeDaTexture("Terrain/Materials/Transparent/TerrainSoilVineyardMat",
                "Terrain/Textures/Fall/Terrain_SoilVineyard");
            ChangeDaTexture("Terrain/Materials/Transparent/IxmelixMaterialTerrainSoil",
                "Terrain/Textures/Fall/IxmelixTextureTerrainSoil");
            ChangeDaTexture("Terrain/Materials/Transparent/BeachMat", "Terrain/Textures/Fall/BeachTerrain 1");
        }
        else if (currentSeason == SeasonState.Winter)
        {
            ChangeDaTexture("Terrain/Materials/NotTransparent/Terrain1_", "Terrain/Textures/Winter/Terrain1_Winter");
            ChangeDaTexture("Terrain/Materials/NotTransparent/Path_", "Terrain/Textures/Winter/Terrain_Path_Winter");
            ChangeDaTexture("Terrain/Materials/NotTransparent/Soil_", "Terrain/Textures/Winter/Terrain_Soil_Winter");

            ChangeDaTexture("Terrain/Materials/Transparent/Path_S__Transparent",
                "Terrain/Textures/Winter/Terrain_Path_Winter");
            ChangeDaTexture("Terrain/Materials/Transparent/Terrain4_Transparent", "Terrain/Textures/Winter/Terrain4_Winter");
            ChangeDaTexture("Terrain/Materials/Transparent/Terrain Cobblestone Material",
                "Terrain/Textures/Winter/Terrain-Cobblestone_Winter");
            ChangeDaTexture("Terrain/Materials/Transparent/IxmelixMaterialTerrain",
                "Terrain/Textures/Winter/TheTerrain2_Winter");
            ChangeDaTexture("Terrain/Materials/Transparent/TerrainSoilVineyardMat",
                "Terrain/Textures/Winter/Terrain_SoilVineyard_Winter");
            ChangeDaTexture("Terrain/Materials/Transparent/IxmelixMaterialTerrainSoil",
                "Terrain/Textures/Winter/IxmelixTextureTerrainSoil_Winter");
            ChangeDaTexture("Terrain/Materials/Transparent/BeachMat", "Terrain/Textures/Winter/BeachTerrain_Winter");
        }
    }

    /// <summary>
    /// Both assets are loaded by path. Each missing one is logged on its own, and the texture is
    /// assigned only when both exist, so a failed load leaves the material's previous texture. The
    /// loaded Material is the shared asset, so every renderer using it changes together.
    /// </summary>
    private void ChangeDaTexture(string materialName, string textureName)
    {
        Debug.LogWarning("3 ChangeSeasonOfAllTerrain() ChangeTexture    materialName: " + materialName + "   textureName: " + textureName);
        
        Material material = Resources.Load<Material>(materialName);
        Texture newTexture = Resources.Load<Texture>(textureName);


        // Unity's bool conversion treats a missing or destroyed object as false.
        if (!material)
        {
            Debug.Log("NO MAT + " + materialName);
        }


        if (!newTexture)
        {
            Debug.Log("NO NEWTEXTURE + " + textureName);
        }

        if (material && newTexture)
        {
            material.mainTexture = newTexture;
        }
        else
        {
            Debug.LogWarning("2 ChangeSeasonOfAllTerrain() Material or Texture not found in Resources folder!");
        }
    }

    #endregion
    
    /// <summary>
    /// While the on-screen keyboard is naming a baby or dog, escape is ignored and only the click
    /// counter is reset. Otherwise, if an inventory may open now, the settings menu is toggled,
    /// with the open and close sounds only when sfx is true.
    /// </summary>
    public void OpenCloseEscapeSettingsMenu(bool sfx = false)
    {
        if (GamepadKeyboardRef.gameObject.transform.parent.gameObject.activeSelf)
        {
            OnscreenKeyboardManager keyboardManager = GamepadKeyboardRef.GetComponentInParent<OnscreenKeyboardManager>();
            if (keyboardManager.isNamingBabyRightNow || keyboardManager.isNamingDogRightNow)
            {
                clickDelayCounter = 0;
                return;
            }
        }


        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (EscapeSettingsMenuReference.activeSelf == true)
            {
                if (sfx == true)
                {
                    referenceAudioScript.PlaySFX("GUI_Close_Calendar");
                }

                closeAllMenus();
            }
            else
            {
                if (sfx == true)
                {
                    referenceAudioScript.PlaySFX("GUI_Open_Calendar");
                }

                // Everything else is closed before the settings menu opens. OpenSettingsMenu still
                // runs when closeAllMenus returns early, for example while a buff choice is open.
                closeAllMenus();
                OpenSettingsMenu();
            }

            clickDelayCounter = 0;
        }
    }

    #region //NAME YOUR BABY/DOG/CHILD
    
    /// <summary>
    /// Stores the chosen name in CustomName_ForYourBaby for other code to read.
    /// </summary>
    public void SetNameOfYourBaby(string tempNameYourBaby)
    {
        CustomName_ForYourBaby = tempNameYourBaby;
        Debug.Log("ReturnNPCGameObjectAnyBaby() -> " + tempNameYourBaby);
    }

    /// <summary>
    /// Stores the chosen name in CustomName_ForYourDog for other code to read.
    /// </summary>
    public void SetNameOfYourDog(string tempNameYourDog)
    {
        CustomName_ForYourDog = tempNameYourDog;
        Debug.Log("ReturnNPCGameObjectAnyDog() -> " + tempNameYourDog);
    }

    /// <summary>
    /// Waits the given seconds (0.1 by default), closes all menus, and then on later frames shows
    /// the keyboard, sets the baby naming flag and starts input into the baby name text. Each yield
    /// null puts one frame between steps. While the flag is set, OpenCloseEscapeSettingsMenu
    /// ignores escape.
    /// </summary>
    public IEnumerator NameYourBaby_Coroutine(float time = 0.1f)
    {
        yield return new WaitForSeconds(time);
        closeAllMenus();
        yield return null;
        SetAsActive_OnScreenKeyboard();
        yield return null;
        GamepadKeyboardRef.GetComponentInParent<OnscreenKeyboardManager>().isNamingBabyRightNow = true;
        yield return null;
        GamepadKeyboardRef.GetComponentInParent<OnscreenKeyboardManager>().OnStartInput(TextMeshProUGUI_NameBaby);
        yield return null;
    }

    /// <summary>
    /// Same sequence as the baby version, without the first delay, using the dog flag and the dog
    /// name text.
    /// </summary>
    public IEnumerator NameYourDog_Coroutine()
    {
        closeAllMenus();
        yield return null;
        SetAsActive_OnScreenKeyboard();
        yield return null;
        GamepadKeyboardRef.GetComponentInParent<OnscreenKeyboardManager>().isNamingDogRightNow = true;
        yield return null;
        GamepadKeyboardRef.GetComponentInParent<OnscreenKeyboardManager>().OnStartInput(TextMeshProUGUI_NameDog);
        yield return null;
    }

    /// <summary>
    /// Shows the keyboard's parent and hides the same HUD parts that closeAllMenus switches back on
    /// in its gameplay path.
    /// </summary>
    public void SetAsActive_OnScreenKeyboard()
    {
        GamepadKeyboardRef.transform.parent.gameObject.SetActive(true);
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
        referenceToQuestDisplayParent.SetActive(false);
    }

    /// <summary>
    /// Clears the pet name text before input starts, so typing begins from empty. This reads the
    /// keyboard manager from the parent directly rather than searching upward.
    /// </summary>
    public void OpenOnScreenKeyboardWithNameYourPetActive()
    {
        TextMeshProUGUI_PetNameRef.text = "";
        SetAsActive_OnScreenKeyboard();
        GamepadKeyboardRef.transform.parent.GetComponent<OnscreenKeyboardManager>()
            .OnStartInput(TextMeshProUGUI_PetNameRef);
    }
    #endregion

    #region //BATH HOUSE
    /// <summary>
    /// The mini model follows its own unlock flag, but a fully unlocked bath house overrides it.
    /// With both flags true, only the full bath house is shown.
    /// </summary>
    public void SetBathHouse_Loading()
    {
        if (BathHouseMiniModelUnlocked == true)
        {
            BathHouseMiniModelRef.SetActive(true);
        }
        else
        {
            BathHouseMiniModelRef.SetActive(false);
        }

        if (BathHouseIsUnlocked == true)
        {
            BathHouseRef.SetActive(true);
            BathHouseMiniModelRef.SetActive(false);
        }
        else
        {
            BathHouseRef.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the unlock flag, swaps the mini model for the full building, then resets the NPC
    /// location events.
    /// </summary>
    public void UnlockBathHouse()
    {
        BathHouseIsUnlocked = true;
        BathHouseMiniModelRef.SetActive(false);
        BathHouseRef.SetActive(true);
        DestroyNPCLocationEventsAndReset();
    }

    #endregion

    #region //GAME SPEED
    /// <summary>
    /// Runs when the slider is released. It is the one setter that also updates every NPC's move
    /// speed; SetGameSpeed only changes the value and the label.
    /// </summary>
    public void ReleasedGameSpeedSlider()
    {
        GameSpeedMultiplier = GameSpeedSliderRef.value;
        ChangeAllNPCForGameSpeed();
        Set_SettingGameSpeedText();
    }

    /// <summary>
    /// Scales distance by 0.45 and truncates toward zero. For example, a distance of 20 gives 9,
    /// and any distance under about 2.23 gives 0.
    /// </summary>
    private int CalculateSecondsToWalkBetween2Points(Vector3 p1, Vector3 p2)
    {
        float Dist = Vector3.Distance(p1, p2);
        float ScrnToUnitRatio = 0.45f;
        return (int) (Dist * ScrnToUnitRatio);
    }

    /// <summary>
    /// Skips null slots. Every non-null entry must carry NPCStats, or the call fails.
    /// </summary>
    public void ChangeAllNPCForGameSpeed()
    {
        for (int A = 0; A < npcReferencesArray.Length; A++)
        {
            if (npcReferencesArray[A] != null)
            {
                npcReferencesArray[A].GetComponent<NPCStats>().SetNPCMoveSpeedBasedOnGameSpeed();
            }
        }
    }

    /// <summary>
    /// On load, the NPC location events are rebuilt for the new speed instead of adjusting each
    /// NPC. Assigning Slider.value also fires the slider's onValueChanged listeners.
    /// </summary>
    public void SetGameSpeed_Loading(float tempGameSpeed)
    {
        GameSpeedSliderRef.value = tempGameSpeed;
        GameSpeedMultiplier = tempGameSpeed;
        NewDayCallNewNPCLocationEvents();
        Set_SettingGameSpeedText();
    }

    private void Set_SettingGameSpeedText()
    {
        // The label shows the multiplier as a whole percentage, cut off toward zero. For example,
        // 1.5 shows "Game Speed 150%".
        TextMeshProUGUI_GameSpeed_SettingsRef.text = "Game Speed " + ((int)(GameSpeedMultiplier * 100)).ToString() + "%";
    }

    public void SetGameSpeed()
    {
        GameSpeedMultiplier = GameSpeedSliderRef.value;
        Set_SettingGameSpeedText();
    }

    /// <summary>
    /// Adds the minutes to the start time as a TimeSpan. Hours is only the hour part, so it wraps
    /// after a full day: 23:30 plus 45 minutes gives 0 hours and 15 minutes. isQ decides whether
    /// the result goes to the q fields or the r fields.
    /// </summary>
    private void CalculateFinalTime(int startHour, int startMinute, int hourMinsAsMins, bool isQ = false)
    {
        startTime = new System.TimeSpan(hours: startHour, minutes: startMinute, seconds: 0);
        resultTime = startTime.Add(System.TimeSpan.FromMinutes(hourMinsAsMins));
        if (isQ == true)
        {
            qHour = resultTime.Hours;
            qMin = resultTime.Minutes;
        }
        else
        {
            rHour = resultTime.Hours;
            rMin = resultTime.Minutes;
        }
    }

    /// <summary>
    /// Needs at least two recorded locations; with fewer, w1, w2, wMin and the r fields keep their
    /// old values. The walk value from the last two positions is added as minutes to the last
    /// location's time. For example, 14:50 with a distance of 40 gives 18, so 15:08.
    /// </summary>
    private void CalculateR()
    {
        int count = npcLocations.Count;
        if (count >= 2)
        {
            NPCLocation lastLocation = npcLocations[index: count - 1];
            NPCLocation previousLocation = npcLocations[index: count - 2];
            w2 = lastLocation.Position;
            w1 = previousLocation.Position;
            wMin = CalculateSecondsToWalkBetween2Points(p1: w1, p2: w2);
            CalculateFinalTime(startHour: lastLocation.time, lastLocation.timeMin, hourMinsAsMins: wMin);
        }
    }

    /// <summary>
    /// Converts hours and minutes into minutes since zero. For example, 2 and 30 gives 150.
    /// </summary>
    private int findMinutes(int tHours, int tMinutes)
    {
        return tHours * 60 + tMinutes;
    }
    #endregion
}
