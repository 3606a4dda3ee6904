/*
 * Handles the title-screen and pause-menu buttons for the partial Inventory class. UseMenuButton
 * takes a button name and runs the matching branch: it starts a new or continued game, switches
 * between the title, character customization and loading menus, saves, sleeps, deletes a save,
 * quits or opens an external page. The branches toggle shared scene objects and flags.
 * AlreadyReturnedToTitleScreen is set on the return paths and read by the character selection
 * branch. DestroyingAllGameData is raised only before the full teardown on return from settings.
 * Short coroutines hide screen objects 1.5 seconds after a new game begins, once the fade has
 * covered them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Rendering.PostProcessing;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using System;
using MoreMountains.Tools;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// On New Game every entry is deactivated and one is then enabled at random, so the array needs
    /// at least one element or the index lookup fails.
    /// </summary>
    public GameObject[] LoadingImageOptions;
    /// <summary>
    /// Set to 7 when a new game starts, just before the train is moved to its intro position.
    /// </summary>
    private float savedTrainContinueXSpeed;


    public GameObject characterCustomizationScreenObjects;
    public GameObject loadingScreenObjects;

    public bool hasResetZonesForMissingSceneDataBug1;




    public GameObject LoadLoadingScreenRef;

    public TextMeshProUGUI PlayerName_Ref;
    /// <summary>
    /// Must be non-empty for New Game to go past validation.
    /// </summary>
    public string FarmName;

    /// <summary>
    /// Reset to 1 whenever a new game starts.
    /// </summary>
    public int nextSongNumber;

    /// <summary>
    /// These weather objects and the ambience objects below are all deactivated when returning to
    /// the title from the settings menu.
    /// </summary>
    public GameObject referenceToSunnyWeather;
    public GameObject referenceToCloudyWeather;
    public GameObject referenceToRainyWeather;
    public GameObject referenceToThunderWeather;
    public GameObject referenceToWindyWeather;
    public GameObject referenceToSnowyWeather;
    public GameObject referenceToHeatwaveWeather;


    /// <summary>
    /// Indexed with Random.Range(0, 2), whose integer upper bound is exclusive, so only elements 0
    /// and 1 are used and at least two are needed.
    /// </summary>
    public Sprite[] DemoTitleScreenSprites;
    public Image DemoIconTitleScreen;

    public GameObject DialogMailLetterImage;

    public GameObject WelroRexIntroLogoRef;

    public bool AderlyIsInSnailForm;

    /// <summary>
    /// Enabled when a new game starts and disabled by every return-to-title branch.
    /// </summary>
    public GameObject OnFarmButNotOnTitleScreen;

    /// <summary>
    /// Raised on New Game; this file never clears it.
    /// </summary>
    public bool NoAmbientWhileBooting;

    [Header("Weather Prefabs")]
    public GameObject referenceToSunnyWeatherAmbience;
    public GameObject referenceToCloudyWeatherAmbience;
    public GameObject referenceToRainyWeatherAmbience;
    public GameObject referenceToThunderWeatherAmbience;
    public GameObject referenceToWindyWeatherAmbience;
    public GameObject referenceToSnowyWeatherAmbience;
    public GameObject referenceToHeatwaveWeatherAmbience;

    public GameObject referenceToUnderwaterWeatherAmbience;
    public GameObject referenceToCaveWeatherAmbience;
    public GameObject referenceToBeachCavesWeatherAmbience;
    public GameObject referenceToBeachWeatherAmbience;
    public GameObject referenceToWaterDropsWeatherAmbience;
    public GameObject referenceToSlimeCavesWeatherAmbience;
    public GameObject referenceToLavaCavesWeatherAmbience;
    public GameObject referenceToFrozenCavesWeatherAmbience;
    public GameObject referenceToForestCavesWeatherAmbience;


    [Header("Light References")]
    public Light sunLightReference;
    /// <summary>
    /// Reset to 1.0 on return from settings, and both ambient light and sun intensity are derived
    /// as half of it, e.g. 1.0 gives a 0.5 grey ambient and a 0.5 light intensity.
    /// </summary>
    public float sunIntensity;



    /// <summary>
    /// True only in the settings-return branch, where it is raised before
    /// DestroyAllGameData_WhenReturnToTitleScreen runs. New Game and Loading Menu clear it.
    /// </summary>
    public bool DestroyingAllGameData;

    public GameObject LoadingMenuRef;

    public GameObject SystemRef;

    public MMProgressBar referenceToEnemyHPBar_MMProgressBar;

    public GameObject mainGUIReference;

    /// <summary>
    /// Dispatches on an exact, case-sensitive string match. A name that matches no branch does
    /// nothing, and a null name throws on the first Equals call.
    /// </summary>
    public void UseMenuButton(string buttonName)
    {
        if(buttonName.Equals("Continue Game"))
        {
            // Unlike New Game, this path is not gated by clickDelayCounter.
            StartCoroutine(ContinueGame_IEnumerator());
        }
        else if(buttonName.Equals("New Game"))
        {
            // Click gate: after a successful start the counter is set to -50, so further clicks
            // are ignored until it again exceeds clickDelayCounterDelay.
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                // The name counts as unset if it is empty, equals the untranslated placeholder, or
                // if the label still shows the translated placeholder. In that case a popup is
                // queued and nothing else happens.
                if (PlayerName.Equals("") || PlayerName.Equals("What's your name?") || PlayerName_Ref.text.Equals(TRRef.GetTranslation_Quest_NoFont("What's your name?", PlayerName_Ref, false, false)))
                {
                    addPopUpToList("NamePlayer", 1, true, "You must set your name.");
                    return;
                }
                else if (FarmName.Equals(""))
                {
                    addPopUpToList("NameFarm", 1, true, "You must name your farm.");
                    return;
                }
                else
                {
                    // Train speed, position and rotation are set for the intro before the screen
                    // goes black.
                    savedTrainContinueXSpeed = 7;
                    Set_TrainPosTo_Intro();
                    UpdateRotationComponents_Intro();
                                        
                    hasResetZonesForMissingSceneDataBug1 = true;
                    // The screen cuts straight to black, and the coroutine turns this special fade
                    // off again after 1 second.
                    FADESCREEN_STRAIGHT_TO_BLACK_SPECIAL();
                    StartCoroutine(FADESCREEN_SPECIAL_TURNBACKOFFINSECONDS_IEnumerator(1.0f));

                    OnFarmButNotOnTitleScreen.SetActive(true);
                    referenceToStartingMenuScreen.SetActive(false);
                    titleScreenObjects.SetActive(false);
                    FarmMountainBackgrounds.SetActive(true);
                    BarnRef.SetActive(true);
                    OnFarmButNotOnTitleScreen.SetActive(true);
                    NoAmbientWhileBooting = true;
                    AderlyIsInSnailForm = false;
                    if (!PlayerName.Equals("") && !FarmName.Equals(""))
                    {
                        DestroyingAllGameData = false;
                        // Runs only after DestroyingAllGameData has been cleared above.
                        DetermineAvailableSaveNumber();
                                            
                                            
                        // Both coroutines wait 1.5 seconds, so the title and customization objects
                        // are hidden again after the 1-second special fade has ended.
                        StartCoroutine(TurnOff_TitleScreenObjects_IEnumerator());
                        StartCoroutine(TurnOff_CharacterCustomizationScreenObjects_IEnumerator());

                        nextSongNumber = 1;
                        referenceToCharacterSelectionScreen.SetActive(false);
                        // Same fixed sun angle, (45, 23, 0), that the title-screen branches use.
                        sunLightReference.transform.rotation = Quaternion.Euler(new Vector3(45, 23, 0));

                        for (int i = 0; i < LoadingImageOptions.Length; i++)
                        {
                            LoadingImageOptions[i].SetActive(false);
                        }
                        // The integer Random.Range excludes its upper bound, so any index from 0
                        // to Length - 1 can be picked.
                        LoadingImageOptions[Random.Range(0, LoadingImageOptions.Length)].SetActive(true);

                        LoadLoadingScreenRef.SetActive(true);
                        FADESCREEN_TO_BLACK(100);

                    }
                    
                    // Closes the click gate. Validation failures return before this line and leave
                    // the counter unchanged.
                    clickDelayCounter = -50;
                }


            }
        }
        else if(buttonName.Equals("Quit Game"))
        {
            QuitGame();
        }
        else if(buttonName.Equals("Character Selection Screen"))
        {
            referenceToStartingMenuScreen.SetActive(false);
            
            // Customization opens on tab 0 each time this screen is entered.
            ChangeToCharacterCustomizationTab(0);
            referenceToCharacterSelectionScreen.SetActive(true);  

            // The defaults are reset and the player sprite is rebuilt only on the first visit.
            // After any return to the title, the existing customization is kept.
            if(!AlreadyReturnedToTitleScreen)
            {
                CharacterSelectionScreen_ResetToDefault();

                StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
            }

            referenceToStartingMenuScreen.SetActive(false);
            titleScreenObjects.SetActive(false);
            FarmMountainBackgrounds.SetActive(true);
            characterCustomizationScreenObjects.SetActive(true);
            WelroRexIntroLogoRef.SetActive(false);

        }
        else if(buttonName.Equals("Title Screen"))
        {
            // Unlike the two return branches, this one does not set AlreadyReturnedToTitleScreen,
            // and it also hides the customization objects.
            Debug.Log("Title Screen");

            BarnRef.SetActive(false);

            SetCameraToTitleScreen();
            OnFarmButNotOnTitleScreen.SetActive(false);
            titleScreenObjects.SetActive(true);
            FarmMountainBackgrounds.SetActive(false);
            characterCustomizationScreenObjects.SetActive(false);
            referenceToStartingMenuScreen.SetActive(true);
            referenceToCharacterSelectionScreen.SetActive(false);
            LoadingMenuRef.SetActive(false);

            SavedGameData referenceToSavedGameDataScript = GameObject.Find("System").GetComponentInChildren<SavedGameData>();

            // Re-caches the player's stats and animation components from the current player
            // object.
            playerStatsReference = playerReference.GetComponent<playerStats>();
            playerAnimationReference = playerReference.GetComponentInChildren<CharAnimation>();

            TurnBloomOff();

            sunLightReference.transform.rotation = Quaternion.Euler(new Vector3(45, 23, 0));

            UpdateSteamTrainVolume();


        }
        else if(buttonName.Equals("Return To Title Screen"))
        {
            Debug.Log("Return To Title Screen");
            // The null-conditional call does nothing when there are no subscribers. Otherwise
            // listeners receive a health value of 1.
            playerStats.OnHealthChanged?.Invoke((float)1);

            BarnRef.SetActive(false);

            // Hides the whole enemy HP bar by deactivating the bar's parent object.
            referenceToEnemyHPBar_MMProgressBar.gameObject.transform.parent.gameObject.SetActive(false);

            SetCameraToTitleScreen();
            OnFarmButNotOnTitleScreen.SetActive(false);
            titleScreenObjects.SetActive(true);
            FarmMountainBackgrounds.SetActive(false);     
            referenceToStartingMenuScreen.SetActive(true);
            referenceToCharacterSelectionScreen.SetActive(false);
            LoadingMenuRef.SetActive(false);

            // Makes a later visit to Character Selection skip its reset and sprite rebuild.
            AlreadyReturnedToTitleScreen = true;

            TurnBloomOff();

            sunLightReference.transform.rotation = Quaternion.Euler(new Vector3(45, 23, 0));

            UpdateSteamTrainVolume();

        }
        else if(buttonName.Equals("Return To Title Screen From Settings Menu"))
        {
            // Full teardown path: it ends the current game, clears world effects and restores
            // title-screen lighting.
            Debug.Log("Return To Title Screen From Settings Menu");

            DemoIconTitleScreen.sprite = DemoTitleScreenSprites[Random.Range(0, 2)];

            BarnRef.SetActive(false);


            DialogMailLetterImage.SetActive(false);
            InsideOpenMailCutscene = false;

            DestroyingAllGameData = true;


            // The player is moved under SystemRef before the teardown call runs.
            playerReference.transform.SetParent(SystemRef.transform);
            DestroyAllGameData_WhenReturnToTitleScreen();

            // Every weather and ambience object is deactivated after this call, so none of them
            // stays visible on the title screen even if the call enables some.
            RandomizeWeatherOnNewDay(true, 0);

            // Switches the music to song 29 for the title screen.
            referenceAudioScript.PlaySong(29);
            closeAllMenus(true);
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();

            petGUIReference.gameObject.SetActive(false);
            mainGUIReference.gameObject.SetActive(false);
            referenceToQuestDisplay.gameObject.SetActive(false);
            referenceTo_ScalableInventory.gameObject.SetActive(false);

            referenceToSunnyWeather.SetActive(false);
            referenceToCloudyWeather.SetActive(false);
            referenceToRainyWeather.SetActive(false);
            referenceToThunderWeather.SetActive(false);
            referenceToWindyWeather.SetActive(false);
            referenceToSnowyWeather.SetActive(false);
            referenceToHeatwaveWeather.SetActive(false);

            referenceToSunnyWeatherAmbience.SetActive(false);
            referenceToCloudyWeatherAmbience.SetActive(false);
            referenceToRainyWeatherAmbience.SetActive(false);
            referenceToThunderWeatherAmbience.SetActive(false);
            referenceToWindyWeatherAmbience.SetActive(false);
            referenceToSnowyWeatherAmbience.SetActive(false);
            referenceToHeatwaveWeatherAmbience.SetActive(false);

            referenceToUnderwaterWeatherAmbience.SetActive(false);
            referenceToCaveWeatherAmbience.SetActive(false);
            referenceToBeachCavesWeatherAmbience.SetActive(false);
            referenceToBeachWeatherAmbience.SetActive(false);
            referenceToWaterDropsWeatherAmbience.SetActive(false);
            referenceToSlimeCavesWeatherAmbience.SetActive(false);
            referenceToLavaCavesWeatherAmbience.SetActive(false);
            referenceToFrozenCavesWeatherAmbience.SetActive(false);
            referenceToForestCavesWeatherAmbience.SetActive(false);


            // referenceToBodiesOfWater must have an entry at currentZoneNumber. Rain ripples are
            // switched off only if that entry exists and has a Water2D_Ripple child.
            if(referenceToBodiesOfWater[currentZoneNumber] != null && referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2DTool.Water2D_Ripple>() != null) 
            {
                referenceToBodiesOfWater[currentZoneNumber].transform.GetComponentInChildren<Water2DTool.Water2D_Ripple>().rainDrops = false;
            }

            SetCameraToTitleScreen();
            OnFarmButNotOnTitleScreen.SetActive(false);
            titleScreenObjects.SetActive(true);
            FarmMountainBackgrounds.SetActive(false);
            referenceToStartingMenuScreen.SetActive(true);
            referenceToCharacterSelectionScreen.SetActive(false);
            LoadingMenuRef.SetActive(false);

            AlreadyReturnedToTitleScreen = true;

            // Resets gameState to 0 as part of returning to the title.
            gameState = 0;
            TurnBloomOff();


            sunIntensity = 1.0f;
            // Ambient grey at half the sun intensity, with alpha 0.
            RenderSettings.ambientLight = new Color(sunIntensity * 0.5f, sunIntensity * 0.5f, sunIntensity * 0.5f, 0);
            sunLightReference.intensity = sunIntensity * 0.5f;

            CheckIfUnderwaterForMovementAfterCutscene();

            UpdateSteamTrainVolume();
        }
        else if(buttonName.Equals("Loading Menu"))
        {
            // Clears the teardown flag before the loading menu opens.
            DestroyingAllGameData = false;
            OpenLoadingMenu();
            TurnBloomOff();
            WelroRexIntroLogoRef.SetActive(false);
        }
        else if (buttonName.Equals("Wishlist On Steam"))
        {
            // These link buttons only call Application.OpenURL, which hands the address to the
            // platform's default handler.
            Application.OpenURL("https://store.steampowered.com/app/STEAM_APP_ID/Cornucopia/");
        }
        else if (buttonName.Equals("Discord"))
        {
            Application.OpenURL("https://discord.gg/DISCORD_INVITE_CODE");
        }
        else if (buttonName.Equals("Twitter"))
        {
            Application.OpenURL("https://twitter.com/ExampleGameAccount");
        }
        else if (buttonName.Equals("Feedback"))
        {
            Application.OpenURL("https://forms.gle/FEEDBACK_FORM_ID");
        }
        else if (buttonName.Equals("Save"))
        {
            // Save and Sleep differ only in the first SleepInBed argument, and both close every
            // menu afterwards.
            SleepInBed(true, false, false, false);
            closeAllMenus(true);
        }
        else if (buttonName.Equals("Sleep"))
        {
            SleepInBed(false, false, false, false);
            closeAllMenus(true);
        }
        else if(buttonName.Equals("Yes Delete File"))
        {
            // The save is deleted through the SavedGameData found under the object named "System",
            // then the loading menu is reopened.
            referenceAudioScript.PlaySFX("Trash Can");
            GameObject.Find("System").GetComponentInChildren<SavedGameData>().DeleteSaveFile();
            OpenLoadingMenu();
        }

    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so a time scale of 0 would delay these hides indefinitely.
    /// </summary>
    private IEnumerator TurnOff_TitleScreenObjects_IEnumerator()
    {
        yield return new WaitForSeconds(1.5f);
        titleScreenObjects.SetActive(false);
        FarmMountainBackgrounds.SetActive(true);
    }

    private IEnumerator TurnOff_CharacterCustomizationScreenObjects_IEnumerator()
    {
        yield return new WaitForSeconds(1.5f);
        characterCustomizationScreenObjects.SetActive(false);
    }

    /// <summary>
    /// Follows the same 1.5-second delay pattern for the loading screen objects.
    /// </summary>
    private IEnumerator TurnOff_LoadingScreenObjects_IEnumerator()
    {
        yield return new WaitForSeconds(1.5f);
        loadingScreenObjects.SetActive(false);
    }


    /// <summary>
    /// False until one of the return-to-title branches sets it. Character Selection reads it.
    /// </summary>
    private bool AlreadyReturnedToTitleScreen;
    private bool canNotDoCutScene;




    /// <summary>
    /// Exposes canNotDoCutScene to other code as a read-only value.
    /// </summary>
    public bool CanNotDoCutScene()
    {
        return canNotDoCutScene;
    }


}
