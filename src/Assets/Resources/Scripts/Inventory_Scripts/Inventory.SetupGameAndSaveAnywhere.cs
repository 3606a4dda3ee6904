/*
 * Sets up the game once at startup, runs the save-anywhere flow, handles pets and horses around
 * saving, and cycles the quest display. newSetupGame loads sprite sets from Resources, builds
 * lookup tables (icon sprites by name, seed-to-soil, plant prefabs by name), and prepares the
 * title screen. SaveAnywhere checks whether saving is allowed, then starts DelaySaveGame, which
 * fades out, writes the save through SavedGameData across several frames, and puts zone, player
 * and pet back. DelaySaveGame records NumberOfZoneYouStartedTheSaveIn, which
 * MoveAllPetsToAppropriateLocationsOnSavingONLY later compares against the current zone.
 * newSetupGame must run before anything reads itemDictionary, plantPrefabByName or the sprite
 * arrays.
 */
using KinematicCharacterController;
using KinematicCharacterController.Examples;
using Torvatra.WelroRex;
using Steamworks;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Random = UnityEngine.Random;
using MoreMountains.Feedbacks;
using Pathfinding;
using static Inventory;


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// When true, SaveAnywhere refuses to save and shows a popup instead.
    /// </summary>
    public bool inAuction;
    /// <summary>
    /// This array and the other sprite arrays below are filled by Resources.LoadAll in
    /// newSetupGame, so they are empty or null until it runs.
    /// </summary>
    public Sprite[] FruitTreesSprites_TitleScreen;

    public Sprite[] VegetablePlantGrowthStagesSprites_TitleScreen;

    public Sprite[] VegetablePlantGrowthStagesSprites;

    public Sprite[] Snowy_EnvironmentalSprites;

    public GameObject FarmMountainBackgrounds;

    public Sprite[] EnvironmentalSprites;

    public Sprite[] Autumn_EnvironmentalSprites;

    public Sprite[] Snowy_FruitTreesSprites;

    public Sprite[] FruitTreesSprites;

    public Sprite[] Snowy_VegetablePlantGrowthStagesSprites;

    /// <summary>
    /// When true, SaveAnywhere refuses to save, just as it does when gameState is 100.
    /// </summary>
    public bool InACutscene = false;

    public GameObject titleScreenObjects;


    /// <summary>
    /// Runs its body only on the first call, because gameHasBeenSetup is checked here and then set.
    /// Later calls do nothing. Together with that guard, this keeps the Dictionary.Add calls below
    /// from meeting keys that a previous run already added.
    /// </summary>
    public void newSetupGame()
    {
        if (gameHasBeenSetup == false)
        {
            // Resources.LoadAll reads every Sprite under the given path inside a Resources folder.
            // It returns an empty array if there are none.
            referenceIconAtlas_itemSprites = Resources.LoadAll<Sprite>("Items/InventorySprites/itemSprites/");

            referenceIconAtlas_otherIcons = Resources.LoadAll<Sprite>("GUI/Player GUI/otherIcons/");

            // The array reference is assigned, not copied, so both fields point to the same sprite
            // array.
            referenceIconAtlas_itemSpritesInventory = this.referenceIconAtlas_itemSprites;

            // Clear followed by Add means the dictionary holds exactly the loaded item sprites.
            // Add throws if two sprites in that folder share a name, so item sprite names must be
            // unique.
            referenceIconAtlas_itemSpritesInventoryDictionary.Clear();

            foreach (var item in referenceIconAtlas_itemSpritesInventory)
            {
                referenceIconAtlas_itemSpritesInventoryDictionary.Add(item.name, item);
            }

            referenceSprites_BlueprintVisualization = Resources.LoadAll<Sprite>("Environment/Fixture Sprites/");
            // The flag is set here, before the rest of the setup. If a later step throws, the next
            // call still returns at once and the remaining setup is not retried.
            gameHasBeenSetup = true;
            Snowy_EnvironmentalSprites = Resources.LoadAll<Sprite>("Environment/Snowy_EnvironmentalSprites");
            EnvironmentalSprites = Resources.LoadAll<Sprite>("Environment/EnvironmentalSprites");
            Autumn_EnvironmentalSprites = Resources.LoadAll<Sprite>("Environment/Autumn_EnvironmentalSprites");

            Snowy_FruitTreesSprites = Resources.LoadAll<Sprite>("Environment/Snowy_FruitTreesSprites");
            FruitTreesSprites = Resources.LoadAll<Sprite>("Environment/FruitTreesSprites");

            Snowy_VegetablePlantGrowthStagesSprites = Resources.LoadAll<Sprite>("Environment/Snowy_VegetablePlantGrowthStagesSprites");
            VegetablePlantGrowthStagesSprites = Resources.LoadAll<Sprite>("Environment/VegetablePlantGrowthStagesSprites");

            FruitTreesSprites_TitleScreen = Resources.LoadAll<Sprite>("Environment/FruitTreesSprites_TitleScreen");
            VegetablePlantGrowthStagesSprites_TitleScreen = Resources.LoadAll<Sprite>("Environment/VegetablePlantGrowthStagesSprites_TitleScreen");

            // playerReference must already carry an ExampleCharacterController. GetComponent
            // returns null if it does not.
            ExampleCharacterControllerRef = playerReference.GetComponent<ExampleCharacterController>();

            // Maps seed item names to the soil type each one needs. For example, "Tomato Seeds"
            // gives "Clay Soil" and "Rice Seeds" gives "Loamy Sand Soil". Names are matched
            // exactly and are case-sensitive, and adding the same seed twice would throw.
            seedToSoilMap = new Dictionary<string, string>();
            seedToSoilMap.Add("Wild Root Seeds", "Loamy Soil");
            seedToSoilMap.Add("Rooted Seeds", "Loamy Soil");
            seedToSoilMap.Add("Carrot Seeds", "Loamy Soil");
            seedToSoilMap.Add("Potato Seeds", "Loamy Soil");
            seedToSoilMap.Add("Onion Seeds", "Loamy Soil");
            seedToSoilMap.Add("Turnip Seeds", "Loamy Soil");
            seedToSoilMap.Add("Sweet Potato Seeds", "Loamy Soil");
            seedToSoilMap.Add("Garlic Seeds", "Loamy Soil");
            seedToSoilMap.Add("Radish Seeds", "Loamy Soil");
            seedToSoilMap.Add("Beet Seeds", "Loamy Soil");
            seedToSoilMap.Add("Ginger Seeds", "Loamy Soil");
            seedToSoilMap.Add("Icy Root Seeds", "Loamy Soil");
            seedToSoilMap.Add("Leafy Seeds", "Sandy Soil");
            seedToSoilMap.Add("Lettuce Seeds", "Sandy Soil");
            seedToSoilMap.Add("Celery Seeds", "Sandy Soil");
            seedToSoilMap.Add("Broccoli Seeds", "Sandy Soil");
            seedToSoilMap.Add("Spinach Seeds", "Sandy Soil");
            seedToSoilMap.Add("Bok Choy Seeds", "Sandy Soil");
            seedToSoilMap.Add("Cauliflower Seeds", "Sandy Soil");
            seedToSoilMap.Add("Kale Seeds", "Sandy Soil");
            seedToSoilMap.Add("Cabbage Seeds", "Sandy Soil");
            seedToSoilMap.Add("Kohlrabi Seeds", "Sandy Soil");
            seedToSoilMap.Add("Dinosaur Kale Seeds", "Sandy Soil");
            seedToSoilMap.Add("Plump Seeds", "Clay Soil");
            seedToSoilMap.Add("Tomato Seeds", "Clay Soil");
            seedToSoilMap.Add("Zucchini Seeds", "Clay Soil");
            seedToSoilMap.Add("Bell Pepper Seeds", "Clay Soil");
            seedToSoilMap.Add("Cantaloupe Seeds", "Clay Soil");
            seedToSoilMap.Add("Squash Seeds", "Clay Soil");
            seedToSoilMap.Add("Chili Pepper Seeds", "Clay Soil");
            seedToSoilMap.Add("Watermelon Seeds", "Clay Soil");
            seedToSoilMap.Add("Eggplant Seeds", "Clay Soil");
            seedToSoilMap.Add("Artichoke Seeds", "Clay Soil");
            seedToSoilMap.Add("Cherry Tomato Seeds", "Clay Soil");
            seedToSoilMap.Add("Strawberry Seeds", "Clay Soil");
            seedToSoilMap.Add("Honeydew Melon Seeds", "Clay Soil");
            seedToSoilMap.Add("Jalapeno Pepper Seeds", "Clay Soil");
            seedToSoilMap.Add("Fibrous Seeds", "Silty Soil");
            seedToSoilMap.Add("Bean Seeds", "Silty Soil");
            seedToSoilMap.Add("Cucumber Seeds", "Silty Soil");
            seedToSoilMap.Add("Herb Seeds", "Silty Soil");
            seedToSoilMap.Add("Pea Seeds", "Silty Soil");
            seedToSoilMap.Add("Gourd Seeds", "Silty Soil");
            seedToSoilMap.Add("Asparagus Seeds", "Silty Soil");
            seedToSoilMap.Add("Corn Seeds", "Silty Soil");
            seedToSoilMap.Add("Pumpkin Seeds", "Silty Soil");
            seedToSoilMap.Add("Rhubarb Seeds", "Silty Soil");
            seedToSoilMap.Add("Hops Seeds", "Silty Soil");
            seedToSoilMap.Add("Sunflower Seeds", "Silty Soil");
            seedToSoilMap.Add("Rice Seeds", "Loamy Sand Soil");
            seedToSoilMap.Add("Wheat Seeds", "Loamy Sand Soil");
            seedToSoilMap.Add("Barley Seeds", "Loamy Sand Soil");
            seedToSoilMap.Add("Rye Seeds", "Loamy Sand Soil");
            seedToSoilMap.Add("Oats Seeds", "Loamy Sand Soil");
            seedToSoilMap.Add("Millet Seeds", "Loamy Sand Soil");

            // The barn object is hidden at startup.
            BarnRef.SetActive(false);

            // Makes one false flag per entry in ListOf_NPCNames2. The list must already be filled
            // at this point.
            checkedNPCArray = new bool[ListOf_NPCNames2.Count];

            testingTerrain = false;

            // When this flag is true, the setup goes straight into a playable state: it runs
            // preSetupGameForLoading and setupGame, sets gameState to 50 and adds the default
            // inventory, and skips the title and character screens.
            if (testingTerrain)
            {
                timeDay = 1;

                preSetupGameForLoading();

                setupGame();

                gameState = 50;

                UnityEngine.Cursor.lockState = CursorLockMode.None;

                ItemHighlightManagerRef.applyHighlight = true;

                AddDictionarySeeds();
                AddDictionaryItems();
                AddDictionaryRecipes();
                // Dictionary.KeyCollection is a live view, so itemDictionaryKeys also shows any
                // items added to itemDictionary later.
                itemDictionaryKeys = itemDictionary.Keys;

                playerStatsReference = playerReference.GetComponent<playerStats>();

                SetBuildingHours();

                Set_PitchBlackValue();

                foreach (var item in plantPrefabs)
                {
                    if (item != null)
                    {
                        // Keys drop every " Plant" substring from the prefab name. For example, a
                        // prefab named "Carrot Plant" is stored under "Carrot". Null entries are
                        // skipped, and two prefabs that reduce to the same key make Add throw.
                        plantPrefabByName.Add(item.name.Replace(" Plant", ""), item);
                    }
                }

                SetCalendarIconState();

                referenceTo_DialogCanvas.SetActive(true);

                for (int i = 0; i < ZoneReferences.Length; i++)
                {
                    if (ZoneReferences[i] != null)
                    {

                        for (int j = 0; j < ZoneReferences[i].transform.childCount; j++)
                        {
                            Transform child = ZoneReferences[i].transform.GetChild(j); // Get the child
                            // NPCsInSceneGameObjectArray is indexed in parallel with
                            // ZoneReferences, so it must be at least as long. Only a child named
                            // exactly "NPCs In Scene" is taken, and a slot that is already filled
                            // is never overwritten, so the first match wins.
                            if (child.name.Equals("NPCs In Scene") && NPCsInSceneGameObjectArray[i] == null)
                            {
                                NPCsInSceneGameObjectArray[i] = child.gameObject;
                            }
                        }

                    }
                }

                // Player sprites are built in a coroutine, so they finish over later frames rather
                // than within this call.
                StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(0));
                closeAllMenus(true);

                AddDefaultItemsToInventory();
            }
            else
            {
                // The normal path starts on the title screen with the starting menu shown and the
                // character selection screen hidden.
                timeDay = 1;

                UnityEngine.Cursor.lockState = CursorLockMode.None;
                // The cursor is unlocked but hidden.
                Cursor.visible = false;

                ItemHighlightManagerRef.applyHighlight = true;

                AddDictionarySeeds();
                AddDictionaryItems();
                AddDictionaryRecipes();
                itemDictionaryKeys = itemDictionary.Keys;

                SetBuildingHours();

                referenceToStartingMenuScreen.SetActive(true);
                referenceToCharacterSelectionScreen.SetActive(false);

                referenceTo_ScalingCanvasCookingPotSlot.SetActive(false);

                // The hour is set to 6 before Set_PitchBlackValue runs, so that call sees hour 6
                // and not whatever value came before.
                timeHour = 6;
                Set_PitchBlackValue();

                foreach (var item in plantPrefabs)
                {
                    if (item != null)
                    {
                        plantPrefabByName.Add(item.name.Replace(" Plant", ""), item);
                    }
                }

                SetCalendarIconState();

                referenceTo_DialogCanvas.SetActive(true);

                for (int i = 0; i < ZoneReferences.Length; i++)
                {
                    if (ZoneReferences[i] != null)
                    {

                        for (int j = 0; j < ZoneReferences[i].transform.childCount; j++)
                        {
                            Transform child = ZoneReferences[i].transform.GetChild(j); // Get the child
                            if (child.name.Equals("NPCs In Scene") && NPCsInSceneGameObjectArray[i] == null)
                            {
                                NPCsInSceneGameObjectArray[i] = child.gameObject;
                            }
                        }

                    }
                }

                // The title-screen scenery is turned on and the farm mountain backgrounds are
                // turned off.
                titleScreenObjects.SetActive(true);

                FarmMountainBackgrounds.SetActive(false);

                referenceAudioScript.PlaySong((int)AudioScript.MusicNames.TitleScreenMusic);

                // Resets the character creator to its first tab and to option 0 for birthday, eye
                // colour, face and hair type, with the male button selected.
                ChangeToCharacterCustomizationTab(0);

                CharacterSelectionScreen_SetBirthday(0);

                CharacterSelectionScreen_MakeMaleButtonOnly();
                CharacterSelectionScreen_SetEyeColor(0);

                CharacterSelectionScreen_SetFace(0);
                CharacterSelectionScreen_SetHairTypeButtonOnly(0);
                playerStatsReference = playerReference.GetComponent<playerStats>();
            }

            // Process 7 Slots of Grandpa's Old Journal
            for (int i = 0; i <= 6; i++)
            {
                // Runs once for each index from 0 to 6, which is seven calls in total.
                GenerateGrandpasOldJournal_CompletionistSection(i);
            }

            // Both branches then share these steps: train position, clock at rawTime 6, sun
            // intensity, bloom off, and loading the global data.
            Set_TrainPosTo_TitleScreen();

            rawTime = 6;

            updateClockDisplay();
            SetSunIntensityBasedOnTimeOfDay(-1);

            TurnBloomOff();

            // The scene must contain an object named "System" with a SavedGameData in its
            // children. Otherwise the next lines throw a null reference. Global information is
            // loaded under the key "0".
            GameObject systemobj = GameObject.Find("System");
            SavedGameData sgd = systemobj.GetComponentInChildren<SavedGameData>();
            sgd.DoLoadGlobalGameInformationAcrossEntireGameOnTitleScreen("0");


            Cornucopia.Log(LogType.Log, "Setup game");
        }

    }
    /// <summary>
    /// Walks every creature under creaturesInSceneReference. For each one that is tamed, owned by
    /// the player and not following an NPC, it asks the creature to send itself to the barn or
    /// coop. Unlike the SavingONLY variant, it applies no check on zone or distance.
    /// </summary>
    public void MoveAllPetsToAppropriateLocationsOnSavingOrLoading(bool hasPopupForLoading = false)
    {
        // Any exception is caught and logged, so one failing creature ends the loop without
        // stopping the caller.
        try
        {
            // Check if creaturesInSceneReference is null and return early if it is
            if (creaturesInSceneReference == null)
            {
                return;
            }

            // Collect child objects in a temporary list for safe iteration
            List<Transform> childObjects = new List<Transform>();
            // Children are first copied into a list, so the loop is not affected if the called
            // methods reparent or remove children and shift the hierarchy indices.
            for (var i = 0; i < creaturesInSceneReference.transform.childCount; i++)
            {
                childObjects.Add(creaturesInSceneReference.transform.GetChild(i));
            }

            // Iterate through each child and call the relevant method if CreatureStats is found
            foreach (Transform childTransform in childObjects)
            {
                // A destroyed Unity object compares equal to null, so such entries are skipped.
                if (childTransform == null)
                {
                    continue;
                }

                CreatureStats creatureStatsRef = childTransform.GetComponent<CreatureStats>();
                if (creatureStatsRef != null && !creatureStatsRef.followingNPC && creatureStatsRef.tamed && creatureStatsRef.playerOwnsPet)
                {
                    creatureStatsRef.IfNotInBarnCoopOrHome_SendToBarnOrCoop_ForSavingOrLoading(hasPopupForLoading);
                }
            }
        }
        catch (Exception e)
        {
            // Log any exceptions that occur
            Debug.LogError($"An error occurred: {e.Message}");
        }
    }
    /// <summary>
    /// Destroys every child whose CreatureStats type is Horse, whoever owns it or whatever it is
    /// following. Destroy takes effect at the end of the frame, so the snapshot list still holds
    /// the objects during the loop.
    /// </summary>
    public void DeleteAllHorsesThatSpawnedInPlayerBarnFollowingNPC()
    {
        Debug.Log("DeleteAllHorsesThatSpawnedInPlayerBarnFollowingNPC()");
        try
        {
            // Check if creaturesInSceneReference is null and return early if it is
            if (creaturesInSceneReference == null)
            {
                return;
            }

            // Collect child objects in a temporary list for safe iteration
            List<Transform> childObjects = new List<Transform>();
            for (var i = 0; i < creaturesInSceneReference.transform.childCount; i++)
            {
                childObjects.Add(creaturesInSceneReference.transform.GetChild(i));
            }

            // Iterate through each child and call the relevant method if CreatureStats is found
            foreach (Transform childTransform in childObjects)
            {
                if (childTransform == null)
                {
                    continue;
                }

                CreatureStats creatureStatsRef = childTransform.GetComponent<CreatureStats>();
                if (creatureStatsRef != null && creatureStatsRef.CreatureType.Equals(CreatureStats.CreatureTypes.Horse))
                {
                    Debug.Log("Destroyed Horse");
                    Destroy(creatureStatsRef.gameObject);
                }
            }
        }
        catch (Exception e)
        {
            // Log any exceptions that occur
            Debug.LogError($"An error occurred: {e.Message}");
        }
    }
    /// <summary>
    /// Same filter as MoveAllPetsToAppropriateLocationsOnSavingOrLoading, plus one more condition.
    /// A pet is sent home only if the current zone differs from the zone recorded at the last save,
    /// or if the pet is more than 20 units from the player. For example, a pet 25 units away in the
    /// same zone is sent, while one 10 units away stays.
    /// </summary>
    public void MoveAllPetsToAppropriateLocationsOnSavingONLY(bool hasPopupForLoading = false)
    {
        Debug.Log("MoveAllPetsToAppropriateLocationsOnSavingONLY");
        try
        {
            // Check if creaturesInSceneReference is null and return early if it is
            if (creaturesInSceneReference == null)
            {
                return;
            }

            // Collect child objects in a temporary list for safe iteration
            List<Transform> childObjects = new List<Transform>();
            for (var i = 0; i < creaturesInSceneReference.transform.childCount; i++)
            {
                childObjects.Add(creaturesInSceneReference.transform.GetChild(i));
            }

            // Iterate through each child and call the relevant method if CreatureStats is found
            foreach (Transform childTransform in childObjects)
            {
                if (childTransform == null)
                {
                    continue;
                }

                CreatureStats creatureStatsRef = childTransform.GetComponent<CreatureStats>();
                if (creatureStatsRef != null && !creatureStatsRef.followingNPC && creatureStatsRef.tamed && creatureStatsRef.playerOwnsPet)
                {
                    // NumberOfZoneYouStartedTheSaveIn is written by DelaySaveGame. It is 0 until
                    // the first save.
                    if (NumberOfZoneYouStartedTheSaveIn != currentZoneNumber || Vector3.Distance(creatureStatsRef.transform.position, playerReference.transform.position) > 20)
                    {
                        Debug.Log("Calling for Pet -> " + creatureStatsRef.creatureName);
                        creatureStatsRef.IfNotInBarnCoopOrHome_SendToBarnOrCoop_ForSavingOrLoading(hasPopupForLoading);
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Log any exceptions that occur
            Debug.LogError($"An error occurred: {e.Message}");
        }
    }
    /// <summary>
    /// Checks the refusal cases in this order: festival area, auction, intro, blocked zone,
    /// cutscene. The first one that matches queues a one-second-delayed popup, plays the cancel
    /// sound and returns. If none match, the success popup is queued before saving starts, and the
    /// save runs on the same one-second delay.
    /// </summary>
    public void SaveAnywhere()
    {
        if (ReturnTrueIf_FestivalToday_AndInFestivalArea())
        {
            StartCoroutine(
        AddPopupToListAfterDelay(1f,
            "Kyuri",
        (int)PopupState.Text,
            true,
            "I can't save inside a Festival Area.",
            true, 350));
            referenceAudioScript.PlaySFX("Cancel Pet Target");
            return;
        }
        if (inAuction)
        {
            StartCoroutine(
        AddPopupToListAfterDelay(1f,
            "Kyuri",
        (int)PopupState.Text,
            true,
            "Auction in progress! I can't multitask and save right now.",
            true, 350));
            referenceAudioScript.PlaySFX("Cancel Pet Target");
            return;
        }
        if (currentlyDoingIntro)
        {
            StartCoroutine(
        AddPopupToListAfterDelay(1f,
            "Kyuri",
        (int)PopupState.Text,
            true,
            "Hold on! Let's finish the intro first before making memories.",
            true, 350));
            referenceAudioScript.PlaySFX("Cancel Pet Target");
            return;
        }
        // Zone numbers of 399 and above, and zone 350, are refused.
        if (currentlyDoingIntro || currentZoneNumber >= 399 || currentZoneNumber == 350)
        {
            StartCoroutine(
        AddPopupToListAfterDelay(1f,
            "Kyuri",
        (int)PopupState.Text,
            true,
            "This place seems risky! Let's find a cozy corner to save.",
            true, 350));
            referenceAudioScript.PlaySFX("Cancel Pet Target");
            return;
        }
        // A gameState of 100 is refused in the same way as an active cutscene.
        if (InACutscene || gameState == 100)
        {
            StartCoroutine(
        AddPopupToListAfterDelay(1f,
            "Kyuri",
        (int)PopupState.Text,
            true,
            "Hold on! Let's finish this cut scene first",
            true, 350));
            referenceAudioScript.PlaySFX("Cancel Pet Target");
            return;
        }
        StartCoroutine(AddPopupToListAfterDelay(1f,
            "Kyuri",
        (int)PopupState.Text,
            true,
            "Hooray! Your game is saved!",
            true, 350));

        // The true flag makes DelaySaveGame close menus, set gameState to 5000 while saving, and
        // set gameState back to 50 at the end.
        StartCoroutine(DelaySaveGame(1f, true));

    }
    /// <summary>
    /// A coroutine that spreads the save over several frames with "yield return null" between
    /// groups of writes. It fades to black, waits waitTime, undoes festival changes to scenes,
    /// saves global data, inventories, containers and every scene in ListOfScenesToSaveLoadDestroy,
    /// restores zone, player position and the following pet, reapplies the festival changes and
    /// fades back in.
    /// </summary>
    IEnumerator DelaySaveGame(float waitTime, bool WasSaveAnywhere = false)
    {

        ToggleBeingMountedRidingPet(true);

        if (WasSaveAnywhere)
        {
            closeAllMenus(true);
            gameState = 5000;
        }
        // The fade is started before the wait, so the save work happens behind a black screen.
        FADESCREEN_TO_BLACK();

        yield return new WaitForSeconds(waitTime);

        // Scene data changed by festivals is put back to normal before saving, so saved scenes
        // hold the normal state. The matching Hide calls after saving apply the festival changes
        // again.
        SetBackToNormal_SceneDataThatCollidesWith_FireworksCelebration();
        SetBackToNormal_SceneDataThatCollidesWith_ChickenFestival();
        SetBackToNormal_SceneDataThatCollidesWith_FishingFestival();

        yield return null;


        try
        {
            // Steam remote storage batching is wrapped in try/catch, so saving goes on if the
            // Steam call throws. EndFileWriteBatch below is guarded in the same way.
            SteamRemoteStorage.BeginFileWriteBatch();
        }
        catch
        {

        }


        try
        {
            // In zone 210, the first child of each auction holder is destroyed before saving.
            // Because Destroy is deferred, the object still exists until the end of the frame.
            if (currentZoneNumber == 210)
            {
                if (referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount > 0)
                {
                    Destroy(referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject);
                }

                if (referenceToAuctionLogic.HolderOfUptoBatLivestockRef.transform.childCount > 0)
                {
                    Destroy(referenceToAuctionLogic.HolderOfUptoBatLivestockRef.transform.GetChild(0).gameObject);
                }
            }
        }
        catch (Exception e)
        {
            // Log any exceptions that occur
            Debug.Log($"An error occurred: {e.Message}");
        }


        // The zone and the interpolated player position are captured here and restored after the
        // per-scene saves through SetActiveZoneForSleeping and SetPosition.
        int tempCurrentZone = currentZoneNumber;

        V3 = playerReference.GetComponent<KinematicCharacterMotor>().InterpolatedPosition;

        if (petsReference.transform.childCount > 0)
        {
            // Only the first child of petsReference is treated as the following pet. It is
            // remembered and told to stop following, so the reload after saving can make it follow
            // again.
            refToPetThatWasFollowingPlayerBeforeSave = petsReference.transform.GetChild(0).gameObject;
            petsReference.transform.GetChild(0).GetComponent<CreatureStats>().stopFollowingPlayerForSaving();
        }

        // Stays Vector3.zero when no pet is following. SetAllPetsPosition later receives that
        // value.
        V3_FollowingPet = Vector3.zero;
        if (petsReference.transform.childCount > 0)
        {
            V3_FollowingPet = petsReference.transform.GetChild(0).transform.position;
        }

        yield return null;

        GameObject tempObj = GameObject.Find("System");
        SavedGameData SavedGameDataRef = tempObj.GetComponentInChildren<SavedGameData>();
        // The NPC counter is reset so the log after the scene saves shows only the NPCs written
        // during this save.
        SavedGameDataRef.savedNPCCount = 0;
        SavedGameDataRef.DoSaveGlobalGameInformation(saveNumber.ToString());
        yield return null;
        SavedGameDataRef.DoSavePlayerInventory(saveNumber.ToString());
        yield return null;
        SavedGameDataRef.DoSavePlayerInventory_ShippingBin(saveNumber.ToString());
        SavedGameDataRef.DoSavePlayerInventory_Fridge(saveNumber.ToString());
        yield return null;
        // Storage bins are saved with indices 1 through 6, which is six calls.
        for (int i = 1; i <= 6; i++)
        {
            SavedGameDataRef.DoSavePlayerInventory_StorageBin(saveNumber.ToString(), i);
        }

        SavedGameDataRef.DoSaveCards(saveNumber.ToString());
        yield return null;
        SavedGameDataRef.DoSaveCookingStoveObjects(saveNumber.ToString());
        SavedGameDataRef.DoSaveCookingSlotObjects(saveNumber.ToString());
        SavedGameDataRef.DoSaveBaitSlotObjects(saveNumber.ToString());
        yield return null;
        SavedGameDataRef.DoSaveCalendarEventInfo(saveNumber.ToString());
        SavedGameDataRef.DoSaveRecipeListInfo(saveNumber.ToString());
        yield return null;

        string createdPath = Application.persistentDataPath + SavedGameDataRef.return_stringPath_Start() +
            "Farm_" + saveNumber.ToString() + ".json";


        // This zone number is recorded for MoveAllPetsToAppropriateLocationsOnSavingONLY to
        // compare against.
        NumberOfZoneYouStartedTheSaveIn = currentZoneNumber;
        // Each scene name is saved in list order. There are 21 names, from "Farm" through "Frozen
        // Caves".
        for (int i = 0; i < ListOfScenesToSaveLoadDestroy.Count; i++)
        {
            SavedGameDataRef.DoSave(ListOfScenesToSaveLoadDestroy[i]);
        }
        yield return null;
        Debug.Log("NPCBUG: ~~~ savedNPCCount ~~~ " + SavedGameDataRef.savedNPCCount);
        // If the remembered pet is no longer under petsReference after saving, it is told to
        // follow the player again.
        if (petsReference.transform.childCount == 0 && refToPetThatWasFollowingPlayerBeforeSave != null)
        {
            refToPetThatWasFollowingPlayerBeforeSave.GetComponent<CreatureStats>().followPlayer(true);
        }
        yield return null;

        // A new array of the same length as the scene list starts with every flag false, so each
        // scene counts as unchecked since this save.
        ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave = new bool[ListOfScenesToSaveLoadDestroy.Count];
        SetActiveZoneForSleeping(tempCurrentZone);
        playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(V3);

        // Pets are placed at the position the following pet had before saving.
        SetAllPetsPosition(V3_FollowingPet);
        try
        {
            SteamRemoteStorage.EndFileWriteBatch();
        }
        catch
        {

        }
        MakePetFollowAgain_ThatStoppedOverNight();
        yield return null;
        // Festival scene changes are applied again now that the save is written.
        HideSceneDataThatCollidesWith_FireworksCelebration();
        HideSceneDataThatCollidesWith_FishingFestival();
        HideSceneDataThatCollidesWith_ChickenFestival();
        // A save-anywhere waits another waitTime before fading the loading screen, so a one-second
        // save spends about two seconds of waits in total.
        if (WasSaveAnywhere)
        {
            yield return new WaitForSeconds(waitTime);
            StartCoroutine(FadeLoadingScreen());
        }
        else
        {
            StartCoroutine(FadeLoadingScreen());
        }
        if (WasSaveAnywhere)
        {
            // gameState goes back to 50 right after FadeLoadingScreen is started, not after the
            // fade finishes.
            gameState = 50;
        }
    }

    /// <summary>
    /// Guards newSetupGame so its body runs only once per Inventory instance.
    /// </summary>
    bool gameHasBeenSetup = false;
    private List<string> ListOf_ZoneNamesToRecoverPetFrom = new List<string> { "Spider Caves", "Beach Caves", "Slime Area", "Lava Area", "Frozen Caves" };
    /// <summary>
    /// Scene names saved by DelaySaveGame. Their order sets the save order and the index into
    /// ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave.
    /// </summary>
    private List<string> ListOfScenesToSaveLoadDestroy = new List<string> { "Farm", "Player Home", "OtherFarm", "Shop", "NPC Homes", "NPC Homes2", "NPC Homes3", "Junction", "Town", "Beach", "Cliff", "Forest", "Forest2", "Forest3", "Mountain", "Mountain2", "Spider Caves", "Beach Caves", "Slime Area", "Lava Area", "Frozen Caves" };
    public Sprite[] referenceSprites_BlueprintVisualization;
    /// <summary>
    /// Zone number recorded during the last save, or 0 before any save.
    /// </summary>
    private int NumberOfZoneYouStartedTheSaveIn;
    /// <summary>
    /// The pet that was following the player when a save began. After the save it is used to make
    /// that pet follow again.
    /// </summary>
    private GameObject refToPetThatWasFollowingPlayerBeforeSave;
    public HoveringInformation HoveringInformation_QuestToggle;

    /// <summary>
    /// Set to 6 at setup, before the clock display is updated.
    /// </summary>
    public float rawTime;

    /// <summary>
    /// Filled only in newSetupGame, so it is null before setup.
    /// </summary>
    private Dictionary<string, string> seedToSoilMap;

    public GameObject referenceTo_DialogCanvas;
    public GameObject referenceToQuestDisplayParent;

    public ExampleCharacterController ExampleCharacterControllerRef;

    public GameObject BarnRef;



    public int questDisplayState;
    /// <summary>
    /// Icon sprites by sprite name. It is rebuilt from the loaded item sprites in newSetupGame.
    /// </summary>
    public Dictionary<string, Sprite> referenceIconAtlas_itemSpritesInventoryDictionary = new Dictionary<string, Sprite>();

    public bool currentlyDoingIntro = false;
    /// <summary>
    /// One flag per entry in ListOfScenesToSaveLoadDestroy. It is replaced with an all-false array
    /// after each save.
    /// </summary>
    public bool[] ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave;

    public GameObject QuestDisplayToggleIconImageGameObjectRef;

    public Dictionary<string, ItemDictionaryInfo> itemDictionary = new Dictionary<string, ItemDictionaryInfo>();

    public GameObject referenceTo_ScalingCanvasCookingPotSlot;
    /// <summary>
    /// Every file SavedGameData writes during a save is keyed by this number, converted to a
    /// string.
    /// </summary>
    public int saveNumber;


    public AuctionLogic referenceToAuctionLogic;

    [Header("Vegetables/Growth")]
    public GameObject[] plantPrefabs;
    /// <summary>
    /// Plant prefabs keyed by prefab name without " Plant". It is filled once in newSetupGame.
    /// </summary>
    Dictionary<string, GameObject> plantPrefabByName = new Dictionary<string, GameObject>();

    [Header("Misc")]
    public ItemHighlightManager ItemHighlightManagerRef;

    [Header("Character Selection Screen")]
    public GameObject referenceToCharacterSelectionScreen;
    public GameObject referenceToStartingMenuScreen;

    /// <summary>
    /// Adds two tutorial quest cards and shows the current quest display. referenceToQuestDisplay
    /// must already be assigned.
    /// </summary>
    public void BeginTutorialQuests()
    {
        AddSpecificCard("Produce Tutorial A", true, true);
        AddSpecificCard("Special Ability Tutorial", true, true);

        referenceToQuestDisplay.gameObject.SetActive(true);
    }


    /// <summary>
    /// Cycles questDisplayState from 0 to 1 to 2 and back to 0. Any other value is left unchanged,
    /// so none of the panels below is switched. It then refreshes the cards, plays a sound, updates
    /// the hover text and reapplies screen-ratio layout.
    /// </summary>
    public void ToggleQuestDisplay()
    {
        if (questDisplayState == 0)
        {
            questDisplayState = 1;
        }
        else if (questDisplayState == 1)
        {
            questDisplayState = 2;
        }
        else if (questDisplayState == 2)
        {
            questDisplayState = 0;
        }
        // State 0 shows child 0, state 1 shows child 1, and state 2 hides both. In state 2
        // referenceToQuestDisplay is not reassigned, so it still points to child 1.
        if (questDisplayState == 0)
        {

            referenceToQuestDisplayParent.transform.GetChild(0).gameObject.SetActive(true);
            referenceToQuestDisplayParent.transform.GetChild(1).gameObject.SetActive(false);
            referenceToQuestDisplay = referenceToQuestDisplayParent.transform.GetChild(0).gameObject;
            // The icon colour marks each state. State 0 uses about (0.40, 0.10, 0), from 102/255
            // and 25/255, state 1 uses green and state 2 uses red.
            this.QuestDisplayToggleIconImageGameObjectRef.GetComponent<Image>().color = new Color(
               (102.0f / 255f),
               (25.0f / 255f),
               0 / 255f);
        }
        else if (questDisplayState == 1)
        {
            referenceToQuestDisplayParent.transform.GetChild(0).gameObject.SetActive(false);
            referenceToQuestDisplayParent.transform.GetChild(1).gameObject.SetActive(true);
            referenceToQuestDisplay = referenceToQuestDisplayParent.transform.GetChild(1).gameObject;
            this.QuestDisplayToggleIconImageGameObjectRef.GetComponent<Image>().color = new Color(
               0,
               1,
               0);
        }
        else if (questDisplayState == 2)
        {
            referenceToQuestDisplayParent.transform.GetChild(0).gameObject.SetActive(false);
            referenceToQuestDisplayParent.transform.GetChild(1).gameObject.SetActive(false);
            this.QuestDisplayToggleIconImageGameObjectRef.GetComponent<Image>().color = new Color(
               1,
               0,
               0);
        }
        // Called after the panel switch, so the cards are refreshed on whichever panel is now
        // active.
        UpdateGUICardQuestDisplay();
        referenceAudioScript.PlaySFX("Oxygen Bubble Pop");

        HoveringInformation_QuestToggle.UpdateInfo();

        SetForScreenRatio();
    }




    /// <summary>
    /// Live key view of itemDictionary, set in newSetupGame.
    /// </summary>
    public Dictionary<string, ItemDictionaryInfo>.KeyCollection itemDictionaryKeys;

    bool testingTerrain = false;
    /// <summary>
    /// Player position captured at the start of a save and restored once the scene saves are done.
    /// </summary>
    public Vector3 V3;
    public Vector3 V3_FollowingPet;
}
