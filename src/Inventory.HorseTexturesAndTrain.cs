/*
 * Builds the horse texture path table and loads the textures, and manages the steam train on the
 * title screen and in the intro: the train's parent, position, speed and volume, the NPCs riding
 * it, and the scenery sprites shown beside it. It also handles vending machine purchases, the
 * Kerrin cutscene after the auction, fishing festival catch sizes, mounting and unmounting the
 * lead pet, searches across all item containers, and the character customization outfit pages. The
 * horse texture path setup must run before the texture load, because the load reads the path array
 * that setup creates. The title screen scenery lookups are built lazily on the first randomize
 * call.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static CreatureStats;

public partial class Inventory : MonoBehaviour
{


    //-- New Texture And Image Storage Variables: Used For Swapping Character Textures, And Storing Textures in Arrays Or Lists For Optimization
    public string[] HorseTexturePaths; //Has All The File Paths For Textures, Stored As Strings
    /// <summary>
    /// Same indexing as HorseTexturePaths, so a texture sits at the index of its path, and empty
    /// slots stay null.
    /// </summary>
    public Texture2D[] HorseStorageTextureArray; //Holds Loaded Texture2D. Takes 1 Int As Input Which Represents The Texture Number.

    /// <summary>
    /// Each child is one NPC that can appear on the title screen train.
    /// </summary>
    public GameObject NPCsForTrainHolder_TitleScreen;
    /// <summary>
    /// Each child is a spot an NPC can be placed on. Each spot is used at most once per randomize
    /// call.
    /// </summary>
    public GameObject NPCPositionsOnTrainHolder_TitleScreen;

    int gs; //Stores Gamestate As Int.
    /// <summary>
    /// Every element must carry a SteamTrainLogic component, because UpdateSteamTrainVolume fetches
    /// it without a null check.
    /// </summary>
    public GameObject[] AllReferencesTo_SteamTrainLogic;
    public GameObject HoldsRandomTitleScreenSprites;
    /// <summary>
    /// Keyed by sprite name, so sprites with the same name keep only the last one added. Built from
    /// the vegetable growth-stage sprites.
    /// </summary>
    Dictionary<string, Sprite> spriteLookup; // Holds The Sprites Added
    /// <summary>
    /// Same as spriteLookup, but filled from the fruit tree sprites.
    /// </summary>
    Dictionary<string, Sprite> spriteLookup2; // Holds The Sprites Added
    public GameObject HoldsRandomTitleScreenSprites2;
    public GameObject RoadZoneRef;

    float TitleScreen_SteamTrainVolume;

    //----
    public int gameState
    {
        // Returns the cached value and does not ask GameUtility.
        get
        {
            return gs;
        }
        set
        {
            // GameUtility is told about the new state before the local cache changes.
            GameUtility.SetGameState(value);
            gs = value;
        }
    }

    public int Temp_FishingCompetition_Weight;
    public int Temp_FishingCompetition_Length;

    public bool mountedPet; 
    public int mountedPetType; // 0 = Cow, 1 = Chicken, 2 = Horse

    public GameObject CharacterCustomizationTabsButtons;
    public GameObject Switch_MaleCustomizationOutfitPageTypeRef;
    public GameObject Switch_FemaleCustomizationOutfitPageTypeRef;



    /// <summary>
    /// Must run after HorseTexturePaths_Setup, since it reads HorseTexturePaths. Only non-null
    /// paths are loaded. If a load does not return a Texture2D, the "as" cast leaves that slot
    /// null.
    /// </summary>
    public void HorseLoadAllTextures_Setup()
    {
        HorseStorageTextureArray = new Texture2D[30000]; 
        for (int i = 0; i < HorseTexturePaths.Length; i++)
        {
            if (HorseTexturePaths[i] != null)
            {
                HorseStorageTextureArray[i] = Spawn.Load(HorseTexturePaths[i]) as Texture2D;
            }
        }
    }

    /// <summary>
    /// Runs amt + 1 times, so the range includes both ends. For example, (6000, 16, dir) fills
    /// indices 6000 to 6016 with "dir6000" to "dir6016". The file name is just the index number.
    /// </summary>
    private void LoadHorseTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            HorseTexturePaths[startingNumber + i] = filePath + (startingNumber + i);
        }
    }

    /// <summary>
    /// Creates a 30000-slot array and fills six blocks: index 0 alone, then 17 entries each from
    /// 6000, 7000, 8000, 14000 and 17000. Every other slot stays null, and the loader skips those.
    /// </summary>
    public void HorseTexturePaths_Setup()
    {
        string fileDirectory = "Animal Textures/Horse Textures/";
        HorseTexturePaths = new string[30000];
        LoadHorseTextures_Manually(0, 0, fileDirectory);
        LoadHorseTextures_Manually(6000, 16, fileDirectory);
        LoadHorseTextures_Manually(7000, 16, fileDirectory);
        LoadHorseTextures_Manually(8000, 16, fileDirectory);
        LoadHorseTextures_Manually(14000, 16, fileDirectory);
        LoadHorseTextures_Manually(17000, 16, fileDirectory);
    }

    /// <summary>
    /// Looks at active train NPCs only, and cancels their LoadingIconAnimation only while it is
    /// animating. Each active NPC must have that component.
    /// </summary>
    public void CancelAnyActiveNPCOnTrain()
    {
        for (int i = 0; i < NPCsForTrainHolder_TitleScreen.transform.childCount; i++)
        {
            GameObject curNPC = NPCsForTrainHolder_TitleScreen.transform.GetChild(i).gameObject;
            if (curNPC.activeSelf)
            {
                LoadingIconAnimation curLoadingIconAnim = curNPC.GetComponent<LoadingIconAnimation>();
                if (curLoadingIconAnim.doAnimation)
                {
                    curLoadingIconAnim.CancelAction();
                }
            }
        }
    }

    /// <summary>
    /// Deals out the spots without repeats. Each NPC takes a random remaining spot, and that spot
    /// is removed from the pool. If there are more NPCs than spots, the extra ones are hidden. For
    /// example, with 5 NPCs and 3 spots, children 0 to 2 are shown and children 3 and 4 are
    /// deactivated.
    /// </summary>
    public void RandomizePositionsOfNPCsOnTrain()
    {
        List<Transform> availablePositions = new List<Transform>();

        for (int i = 0; i < NPCPositionsOnTrainHolder_TitleScreen.transform.childCount; i++)
        {
            availablePositions.Add(NPCPositionsOnTrainHolder_TitleScreen.transform.GetChild(i));
        }

        for (int i = 0; i < NPCsForTrainHolder_TitleScreen.transform.childCount; i++)
        {
            GameObject curNPC = NPCsForTrainHolder_TitleScreen.transform.GetChild(i).gameObject;
            if (availablePositions.Count > 0)
            {
                curNPC.SetActive(true);

                int randIndex = UnityEngine.Random.Range(0, availablePositions.Count);
                Transform randomPosition = availablePositions[randIndex];
                availablePositions.RemoveAt(randIndex);
                curNPC.transform.position = randomPosition.position;


                // The integer Random.Range excludes its upper bound, so this is a 50/50 choice
                // between facing -180 and facing 0 on Y.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    curNPC.transform.eulerAngles = new Vector3(0, -180, 0);
                }
                else
                {
                    curNPC.transform.eulerAngles = new Vector3(0, 0, 0);
                }
            }
            else
            {
                curNPC.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Sets the move speed to zero but leaves the component in place.
    /// UpdateRotationComponents(false) then turns off the rotation side as well.
    /// </summary>
    public void StopTrainMoving()
    {
        LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate curMoveAndRotateScript = RoadZone_EntireSteamTrainRef.GetComponent<LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate>();
        if (curMoveAndRotateScript != null)
        {
            curMoveAndRotateScript.moveUnitsPerSecond.value = new Vector3(0, 0, 0);
        }
        UpdateRotationComponents(false);
    }

    /// <summary>
    /// Moves the train again at savedTrainContinueXSpeed along X only, and turns rotation back on.
    /// This is the counterpart to StopTrainMoving.
    /// </summary>
    public void StartTrainMoving_AfterCancelNPC()
    {
        LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate curMoveAndRotateScript = RoadZone_EntireSteamTrainRef.GetComponent<LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate>();
        if (curMoveAndRotateScript != null)
        {
            curMoveAndRotateScript.moveUnitsPerSecond.value = new Vector3(savedTrainContinueXSpeed, 0, 0);
        }
        UpdateRotationComponents(true);
    }

    void SetCameraToTitleScreen()
    {
        // Fixed camera position and angle for the title screen, passed on to
        // SetSpecificCameraView.
        SetSpecificCameraView(new Vector3(-13.62f, 5.391f, 11.97f), new Vector3(-6.81f, 0, 0));
    }

    private void InitializeSpriteLookup()
    {
        spriteLookup = new Dictionary<string, Sprite>();

        foreach (var sprite in VegetablePlantGrowthStagesSprites_TitleScreen)
        {
            spriteLookup[sprite.name] = sprite;
        }
    }

    private void InitializeSpriteLookup2()
    {
        spriteLookup2 = new Dictionary<string, Sprite>();

        foreach (var sprite in FruitTreesSprites_TitleScreen)
        {
            spriteLookup2[sprite.name] = sprite;
        }
    }

    /// <summary>
    /// Builds both lookups on first use. Randomize_RandomTitleScreenSprites2 does not build
    /// spriteLookup2 itself, so this method has to run first.
    /// </summary>
    void Randomize_RandomTitleScreenSprites()
    {
        if (spriteLookup == null)
        {
            InitializeSpriteLookup();
        }

        if (spriteLookup2 == null)
        {
            InitializeSpriteLookup2();
        }

        // Lookups keep no order, so the list order is whatever the dictionary gives. That is fine,
        // because the index is random anyway.
        List<Sprite> spriteArray = spriteLookup.Select(pair => pair.Value).ToList();

        if (spriteArray.Count == 0)
            return;

        // One index is picked for each call, so every child under the holder gets the same sprite.
        int randomSprite = UnityEngine.Random.Range(0, spriteArray.Count);

        for (int c = 0; c < HoldsRandomTitleScreenSprites.transform.childCount; c++)
        {
            Sprite curSpriteToedit = spriteArray[randomSprite];

            SpriteRenderer curSpriteRenderer = HoldsRandomTitleScreenSprites.transform.GetChild(c).GetComponent<SpriteRenderer>();
            curSpriteRenderer.sprite = curSpriteToedit;
            // Each child needs a SpriteWind component. It is refreshed after the sprite changes.
            curSpriteRenderer.GetComponent<Torvatra.WelroRex.SpriteWind>().UpdateMaterialPropertyBlock();
        }
    }

    /// <summary>
    /// Depends on spriteLookup2 already being built by Randomize_RandomTitleScreenSprites. Returns
    /// early if that lookup is empty.
    /// </summary>
    void Randomize_RandomTitleScreenSprites2()
    {
        List<Sprite> spriteArray = spriteLookup2.Select(pair => pair.Value).ToList();

        if (spriteArray.Count == 0)
            return;

        int randomSprite = UnityEngine.Random.Range(0, spriteArray.Count);

        for (int c = 0; c < HoldsRandomTitleScreenSprites2.transform.childCount; c++)
        {
            Sprite curSpriteToedit = spriteArray[randomSprite];

            SpriteRenderer curSpriteRenderer = HoldsRandomTitleScreenSprites2.transform.GetChild(c).GetComponent<SpriteRenderer>();
            curSpriteRenderer.sprite = curSpriteToedit;
            curSpriteRenderer.GetComponent<Torvatra.WelroRex.SpriteWind>().UpdateMaterialPropertyBlock();
        }
    }

    /// <summary>
    /// A coroutine. Every branch waits 1 second between the insert and retrieve sounds, then 0.65
    /// seconds more, for 1.65 seconds in total. In the card and item branches, the reward is given
    /// only after both waits.
    /// </summary>
    public IEnumerator BuyFromVendingMachine (string itemName, bool IsAnimalVendingMachine, int genderOption = 0)
    {
        if (IsAnimalVendingMachine)
        {
            // For animals, the pet spawns right away, before any sound. It appears near the player
            // at x + 0.2 and z - 0.2, each moved by up to ±0.15.
            SpawnPetFromVendingMachine(itemName, playerReference.transform.position.x + 0.2f + UnityEngine.Random.Range(-0.15f, 0.15f), playerReference.transform.position.y, playerReference.transform.position.z - 0.2f + UnityEngine.Random.Range(-0.15f, 0.15f), genderOption);
            float delayTime = 1f;

            referenceAudioScript.PlaySFX("Insert Coins Into Vending Machine", new Vector3(), 0.5f, 1f);
            yield return new WaitForSeconds(delayTime);
            referenceAudioScript.PlaySFX("Retrieve Item From Vending Machine", new Vector3(), 0.5f, 1f);

            // Only "Calf" and "Chick" get an extra animal sound. Other animal names get the
            // vending sounds only.
            if (itemName.Equals("Calf"))
            {
                referenceAudioScript.PlaySFX("Cow", new Vector3(), 0.5f, 1f);
            }
            else if (itemName.Equals("Chick"))
            {
                referenceAudioScript.PlaySFX("Chick", new Vector3(), 0.5f, 1f);
            }

            yield return new WaitForSeconds(delayTime * 0.65f);
        }
        else if (itemName.Equals("Change Outfit Card"))
        {
            float delayTime = 1f;

            referenceAudioScript.PlaySFX("Insert Coins Into Vending Machine", new Vector3(), 0.5f, 1f);
            yield return new WaitForSeconds(delayTime);
            referenceAudioScript.PlaySFX("Retrieve Item From Vending Machine", new Vector3(), 0.5f, 1f);

            yield return new WaitForSeconds(delayTime * 0.65f);
            // The card is added under the name "Change Outfit". The popup still uses the full
            // itemName.
            AddSpecificCard("Change Outfit", false, false);
            addPopUpToList(itemName, 1, true, " Added to Card Inventory!");
        }
        else
        {
            float delayTime = 1f;

            referenceAudioScript.PlaySFX("Insert Coins Into Vending Machine", new Vector3(), 0.5f, 1f);
            yield return new WaitForSeconds(delayTime);
            referenceAudioScript.PlaySFX("Retrieve Item From Vending Machine", new Vector3(), 0.5f, 1f);

            yield return new WaitForSeconds(delayTime * 0.65f);
            // The popup text is the translated word "Bought" followed by the translated item name.
            AddItemToInventory(itemName, 1, TRRef.T("Bought") + " " + TRRef.T(itemName));
        }
    }

    /// <summary>
    /// Runs only once. It shares completed_Cutscene_AfterAuctionKerrin with the Wizard's House
    /// version, so whichever version runs first blocks the other.
    /// </summary>
    public void StartCutscene_AfterAuctionKerrin()
    {
        if (!completed_Cutscene_AfterAuctionKerrin)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            // The blanket no-walk call comes before MakeItSoNPCCanWalk("Kerrin"), so Kerrin is the
            // one NPC re-enabled for the walk that follows.
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(1013.8f, 10f, 8.54f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Kerrin");
            MakeNPCSwitchToZone("Kerrin", "Shop Zone", new Vector3(1010.9f, 10f, -0.52f));
            // Kerrin is moved into Shop Zone first and then walks to a point 2 units along X from
            // the player's spot. The 50500 is passed through to the dialog trigger as given.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kerrin", new Vector3(1011.8f, 10f, 8.54f), 50500);

            referenceAudioScript.PlaySong(57);
            RotateNPC("Kerrin", 1);

            completed_Cutscene_AfterAuctionKerrin = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// The "Large" check comes first, so a name containing both "Large" and "Small" counts as
    /// large. The checks are case-sensitive.
    /// </summary>
    public void GenerateFishWeightAndLength_FishingFestival(string tempItemName)
    {
        if (tempItemName.Contains("Large"))
        {
            // Integer ranges exclude the upper bound: large gives 20 to 60, small gives 1 to 9,
            // and everything else gives 10 to 19.
            Temp_FishingCompetition_Weight = UnityEngine.Random.Range(20, 61);
        }
        else if (tempItemName.Contains("Small"))
        {
            Temp_FishingCompetition_Weight = UnityEngine.Random.Range(1, 10);
        }
        else
        {
            Temp_FishingCompetition_Weight = UnityEngine.Random.Range(10, 20);
        }

        float randomVariation = UnityEngine.Random.Range(1.5f, 2.3f);
        // The length is the weight times a float in [1.5, 2.3], with the decimal part cut off. For
        // example, weight 20 with a factor of 2.07 gives 41.4, stored as 41.
        Temp_FishingCompetition_Length = (int)((float)Temp_FishingCompetition_Weight * randomVariation);
    }

    /// <summary>
    /// The ridden pet is always child 0 of petsReference. When UnmountOnly is true and nothing is
    /// mounted, the method enters the first branch and returns at the inner check, so it never
    /// mounts.
    /// </summary>
    public void ToggleBeingMountedRidingPet(bool UnmountOnly = false)
    {
        // Uses the non-short-circuit "|". Both booleans are simple fields, so it gives the same
        // result as "||".
        if (mountedPet | UnmountOnly)
        {
            if (petsReference.transform.childCount > 0 && mountedPet)
            {
                Debug.Log("Toggled Mount Off");
            }
            else
            {
                return;
            }

            CreatureStats petBeingRidden = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();

            // No mounting or unmounting happens while the player is inside the balloon.
            if (petBeingRidden.isPlayerIsInsideTheBalloon)
            {
                return;
            }

            mountedPet = false;
            addPopUpToList("Player Face", 1, true, TRRef.T("Un-Mounted") + " " + petBeingRidden.creatureName);
            UpdatePlayerMovementSpeed();

            petBeingRidden.UnMount();
            playerAnimationReference.SetDefaultSprite();

            // The pet object was hidden while ridden. It is shown again and placed 0.5 units along
            // +Z from the player.
            petsReference.transform.GetChild(0).gameObject.SetActive(true);
            SetAllPetsPosition(playerReference.transform.position + new Vector3(0, 0, 0.5f));
        }
        else
        {
            if (petsReference.transform.childCount > 0)
            {
                Debug.Log("Toggled Mount On");
            }
            else
            {
                return;
            }

            CreatureStats petBeingRidden = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();

            if (petBeingRidden.isPlayerIsInsideTheBalloon)
            {
                return;
            }

            mountedPet = true;           
            addPopUpToList("Player Face", 1, true, TRRef.T("Mounted") + " " + petBeingRidden.creatureName);

            // The first test lists the cattle types and the horse types. Any of these sets 0, and
            // every other creature type falls to the last branch and sets 1.
            if (petBeingRidden.CreatureType.Equals(CreatureTypes.Cow) || petBeingRidden.CreatureType.Equals(CreatureTypes.Bull)
                || petBeingRidden.CreatureType.Equals(CreatureTypes.Calf) || petBeingRidden.CreatureType.Equals(CreatureTypes.Horse)
                || petBeingRidden.CreatureType.Equals(CreatureTypes.Colt) || petBeingRidden.CreatureType.Equals(CreatureTypes.Mare)
                || petBeingRidden.CreatureType.Equals(CreatureTypes.Stallion) || petBeingRidden.CreatureType.Equals(CreatureTypes.Filly))
            {
                mountedPetType = 0;
            }
            else if (petBeingRidden.CreatureType.Equals(CreatureTypes.Horse) || petBeingRidden.CreatureType.Equals(CreatureTypes.Filly)
                || petBeingRidden.CreatureType.Equals(CreatureTypes.Mare) || petBeingRidden.CreatureType.Equals(CreatureTypes.Stallion)
                || petBeingRidden.CreatureType.Equals(CreatureTypes.Colt))
            {
                mountedPetType = 2;
            }
            else
            {
                mountedPetType = 1;
            }

            // mountedPet and mountedPetType are both set before the speed update and before the
            // riding animations are built.
            UpdatePlayerMovementSpeed();
            playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAllRidingAnimations();

            petBeingRidden.Mount();
            // The pet object is hidden while ridden, and the unmount branch shows it again.
            petsReference.transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the player inventory, shipping bin, fridge and storage bin, in that order. It stops
    /// at the first container that has the item and returns false if none does.
    /// </summary>
    public bool CheckIfItemInAnyInventoryOrStorage(string itemName)
    {
        if (IsItemInInventory(referenceTo_InventorySlots, itemName))
        {
            return true;
        }

        if (IsItemInInventory(ShippingBin_InventorySlotsRef, itemName))
        {
            return true;
        }

        if (IsItemInInventory(Fridge_InventorySlotsRef, itemName))
        {
            return true;
        }

        if (IsItemInInventory(StorageBin_InventorySlotsRef, itemName))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The page index toggles between 0 and 1. Page 0 shows tabs 3 and 4 and hides tab 7, and page
    /// 1 does the reverse. After that the player sprite colors are reapplied and the sprite is
    /// rebuilt in a coroutine.
    /// </summary>
    public void Switch_MaleCustomizationOutfitPageType()
    {
        Switch_MaleCustomizationOutfitPageTypeRef.SetActive(true);
        Switch_FemaleCustomizationOutfitPageTypeRef.SetActive(false);

        MaleCustomizationOutfitPageType++;
        if (MaleCustomizationOutfitPageType > 1)
        {
            MaleCustomizationOutfitPageType = 0;
        }

        if (MaleCustomizationOutfitPageType == 0)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(true);
            CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(true);
            CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(false);
        }
        else if (MaleCustomizationOutfitPageType == 1)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(false);
            CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(false);
            CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(true);
        }

        playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
    }

    /// <summary>
    /// Same toggle as the male version, but the tab mapping is reversed: female page 0 hides tabs 3
    /// and 4 and shows tab 7. This version also plays a pickup sound.
    /// </summary>
    public void Switch_FemaleCustomizationOutfitPageType()
    {
        referenceAudioScript.PlaySFX("Pickup Item", new Vector3(), 0.5f, 1f);
        Switch_MaleCustomizationOutfitPageTypeRef.SetActive(false);
        Switch_FemaleCustomizationOutfitPageTypeRef.SetActive(true);

        FemaleCustomizationOutfitPageType++;
        if (FemaleCustomizationOutfitPageType > 1)
        {
            FemaleCustomizationOutfitPageType = 0;
        }

        if (FemaleCustomizationOutfitPageType == 0)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(false);
            CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(false);
            CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(true);
        }
        else if (FemaleCustomizationOutfitPageType == 1)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(true);
            CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(true);
            CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(false);
        }

        playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
    }

    public float Return_TitleScreen_SteamTrainVolume()
    {
        return TitleScreen_SteamTrainVolume;
    }

    /// <summary>
    /// Tells each listed train to refresh its own audio level.
    /// </summary>
    public void UpdateSteamTrainVolume()
    {
        for (int i = 0; i < AllReferencesTo_SteamTrainLogic.Length; i++)
        {
            AllReferencesTo_SteamTrainLogic[i].GetComponent<SteamTrainLogic>().UpdateAudioLevel();
        }
    }

    /// <summary>
    /// Moves the train under the title screen objects and randomizes both scenery sets. It places
    /// the train at a local X from 30 to 54 (the integer range excludes 25), then updates the
    /// volume and starts it moving with the flag set to true.
    /// </summary>
    public void Set_TrainPosTo_TitleScreen()
    {
        // The parent changes before the local position and scale are set, so those values are
        // measured against the title screen object.
        RoadZone_EntireSteamTrainRef.transform.SetParent(titleScreenObjects.transform);

        Randomize_RandomTitleScreenSprites();
        Randomize_RandomTitleScreenSprites2();

        RoadZone_EntireSteamTrainRef.transform.localPosition = new Vector3(30f + UnityEngine.Random.Range(0, 25), -12.01f, -54.6f);
        HoldsRandomTitleScreenSprites2.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        HoldsRandomTitleScreenSprites2.transform.localPosition = new Vector3(0f, 2.6f, 0f);

        RoadZone_EntireSteamTrainRef.transform.eulerAngles = new Vector3(0, -180f, 0);

        RoadZone_EntireSteamTrainRef.transform.localScale = new Vector3(25, 25, 30);
        UpdateSteamTrainVolume();
        StartTrainMoving(true);
    }

    /// <summary>
    /// Moves the train back under the road zone, using a world position and a -90 Y rotation. It
    /// starts the train without the title screen flag and hides every title screen train NPC.
    /// </summary>
    public void Set_TrainPosTo_Intro()
    {
        RoadZone_EntireSteamTrainRef.transform.SetParent(RoadZoneRef.transform);

        RoadZone_EntireSteamTrainRef.transform.position = new Vector3(138.4f, 16.8f, -673.39f);

        RoadZone_EntireSteamTrainRef.transform.eulerAngles = new Vector3(0, -90f, 0);

        RoadZone_EntireSteamTrainRef.transform.localScale = new Vector3(25, 25, 30);
        UpdateSteamTrainVolume();
        StartTrainMoving();

        for (int i = 0; i < NPCsForTrainHolder_TitleScreen.transform.childCount; i++)
        {
            NPCsForTrainHolder_TitleScreen.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same flow as StartCutscene_AfterAuctionKerrin, but set near the Wizard's House: Kerrin
    /// switches into NPC Homes Zone, the player faces direction 1 instead of 0, and Kerrin gets no
    /// RotateNPC call.
    /// </summary>
    public void StartCutscene_AfterAuctionKerrin_WizardsHouseVersion()
    {
        if (!completed_Cutscene_AfterAuctionKerrin)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(360.6f, 10f, 12));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Kerrin");
            MakeNPCSwitchToZone("Kerrin", "NPC Homes Zone", new Vector3(359f, 10f, -0.16f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kerrin", new Vector3(362f, 10f, 11.83f), 50500);

            referenceAudioScript.PlaySong(57);

            completed_Cutscene_AfterAuctionKerrin = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }
}
