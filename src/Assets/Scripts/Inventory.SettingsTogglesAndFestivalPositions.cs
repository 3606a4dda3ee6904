/*
 * Part of the Inventory component that gathers several unrelated jobs: it keeps the two
 * text-effects toggles and the popup-tutorial toggle in step with their saved booleans, closes one
 * open menu or minigame per controller close press, spawns short-lived debug markers, announces
 * locations as the player enters them, and stages the Cooking Festival cutscene. The five festival
 * GeneratePosition methods share one pattern. Each draws a random point in fixed world-space
 * regions, rejects it while it lies within a minimum distance of any point already in that
 * festival's list, and then appends the accepted point to that list. Because each list only grows
 * here, every later call for the same festival keeps clear of all earlier results.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using System.Linq;
using System;
using Pathfinding;
using static System.Net.Mime.MediaTypeNames;
using MoreMountains.Tools;
using UnityEngine.InputSystem;
using Newtonsoft.Json;
using MoreMountains.Feedbacks;
using UnityEngine.Audio;
using KinematicCharacterController;
using UnityEngine.Video;
using System.Security.Policy;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Meant to run as the name input changes: it copies the input field's text into PlayerName and
    /// onto the journal label, and plays a key-press sound on every call.
    /// </summary>
    public void Set_PlayerName_Text()
    {
        PlayerName = PlayerName_Ref.text;
        PlayerName_GrandpasJournalRef.text = PlayerName;

        referenceAudioScript.PlaySFX("Dialog Input Key Press", default, 0.5f, 1f);
    }

    /// <summary>
    /// Two toggles show the same text-effects setting, one in the settings menu and one elsewhere.
    /// The type argument names which toggle the player changed. That toggle's state becomes the
    /// stored value and is then pushed onto the other toggle, so the two never disagree.
    /// </summary>
    public void Toggle_SettingsOption_textEffects(int type)
    {
        // Type 0 means the settings-menu toggle is the source. Any other value, including negative
        // ones, treats the other toggle as the source.
        if (type == 0)
        {
            SettingsOption_textEffects = SettingsOption_textEffects_ToggleSettingsMenu.isOn;
            // Unity's Toggle raises onValueChanged when isOn is set to a different value, so this
            // assignment can fire listeners on the mirrored toggle.
            SettingsOption_textEffects_Toggle.isOn = SettingsOption_textEffects;
        }
        else
        {
            SettingsOption_textEffects = SettingsOption_textEffects_Toggle.isOn;
            SettingsOption_textEffects_ToggleSettingsMenu.isOn = SettingsOption_textEffects;
        }
    }

    /// <summary>
    /// Run after loading, to push the saved text-effects boolean onto both toggles. Both must be
    /// set, or the settings menu and the other toggle would show different states.
    /// </summary>
    public void Loading_Set_Settings_TextEffects()
    {
        if (SettingsOption_textEffects == true)
        {
            SettingsOption_textEffects_Toggle.isOn = true;
            SettingsOption_textEffects_ToggleSettingsMenu.isOn = true;
        }
        else
        {
            SettingsOption_textEffects_Toggle.isOn = false;
            SettingsOption_textEffects_ToggleSettingsMenu.isOn = false;
        }
    }

    /// <summary>
    /// The loading counterpart for popup tutorials. It copies the saved boolean onto its single
    /// toggle.
    /// </summary>
    public void Loading_Set_PopupTutorialSetting()
    {
        if (SettingsOption_PopupTutorials == true)
        {
            SettingsOption_PopupTutorials_Toggle.isOn = true;
        }
        else
        {
            SettingsOption_PopupTutorials_Toggle.isOn = false;
        }
    }

    /// <summary>
    /// Closes at most one window per call. The branches are checked in order and only the first
    /// active object found is closed, so confirmation dialogs for festival cutscenes and the
    /// auction go before the floor selector, menus, containers and minigames. Repeated presses peel
    /// off open layers one at a time. If nothing listed is active, the call does nothing.
    /// </summary>
    public void PressedCloseButtonOnControllerLogic()
    {
        if (ConfirmYesAuctionOffPetSettingsMenuRef.activeSelf == true)
        {
            ConfirmYesAuctionOffPetSettingsMenuRef.SetActive(false);
        }
        else if (ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_CherryBlossomFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_CherryBlossomFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_ChickenFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_ChickenFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_FireworksCelebrationCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_FireworksCelebrationCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_FishingFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_FishingFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_BeachDanceCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_BeachDanceCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_CowFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_CowFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_CookingFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_CookingFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_PumpkinFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_PumpkinFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_RareLivestockAuctionCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_RareLivestockAuctionCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_RamenEatingCompetitionCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_RamenEatingCompetitionCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_WinterFestivalCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_WinterFestivalCutscene_MenuRef.SetActive(false);
        }
        else if (ConfirmYes_NewYearsCelebrationCutscene_MenuRef.activeSelf == true)
        {
            ConfirmYes_NewYearsCelebrationCutscene_MenuRef.SetActive(false);
        }
        else if (SelectFloorLevelGUIRef.activeSelf == true)
        {
            SelectFloorLevelGUIRef.SetActive(false);
        }

        else if (craftingMenuReference.activeSelf == true)
        {
            craftingMenuReference.SetActive(false);
        }
        else if (CardsMenuReference.activeSelf == true)
        {
            CardsMenuReference.SetActive(false);
        }
        else if (GrandpasJournalReference.activeSelf == true)
        {
            GrandpasJournalReference.SetActive(false);
        }
        else if (referenceToCalendar.activeSelf == true)
        {
            referenceToCalendar.SetActive(false);
        }
        else if (referenceToPopupTutorial.activeSelf == true)
        {
            VideoPlayerRef.Stop();
            VideoPlayerRef.clip = null;

            referenceToPopupTutorial.SetActive(false);
            // When the movement tutorials are in progress, closing a popup brings the movement
            // tutorial panel back instead of leaving the screen empty.
            if(isMovementTutorials == true)
            {
                MovementTutorialPopupRef.SetActive(true);
            }
        }
        else if (referenceToCookingSystemGUI.activeSelf == true)
        {
            // The cooking GUI has a separate scaled pot-slot canvas that must be hidden with it,
            // or the slot would stay on screen.
            referenceToCookingSystemGUI.SetActive(false);
            referenceTo_ScalingCanvasCookingPotSlot.SetActive(false);
        }
        else if (referenceToRecipeBookGUI.activeSelf == true)
        {
            referenceToRecipeBookGUI.SetActive(false);
        }
        else if (referenceToScratchCardMenu.activeSelf == true)
        {
            referenceToScratchCardMenu.SetActive(false);
        }
        else if (referenceToFishingMinigameGUI.activeSelf == true)
        {
            referenceToFishingMinigameGUI.SetActive(false);
        }
        else if (ShippingBinInventoryRef.activeSelf == true)
        {
            ShippingBinInventoryRef.SetActive(false);
        }
        else if (FridgeInventoryRef.activeSelf == true)
        {
            FridgeInventoryRef.SetActive(false);
        }
        else if (StorageBinInventoryRef.activeSelf == true)
        {
            StorageBinInventoryRef.SetActive(false);
        }
        else if (SlotMachineRef.activeSelf == true)
        {
            // Each minigame root is deactivated first. GetComponentInChildren is then called with
            // includeInactive true, because after SetActive(false) its children are inactive and
            // would otherwise be skipped. CloseMinigame runs its own shutdown.
            SlotMachineRef.SetActive(false);

            SlotMachineRef.GetComponentInChildren<SlotMachineLogic>(true).CloseMinigame();
        }
        else if (PrizeWheelRef.activeSelf == true)
        {
            PrizeWheelRef.SetActive(false);

            PrizeWheelRef.GetComponentInChildren<SpinToWinLogic>(true).CloseMinigame();
        }
        else if (SlimeHoopsRef.activeSelf == true)
        {
            SlimeHoopsRef.SetActive(false);

            SlimeHoopsRef.GetComponentInChildren<BasketballLogic>(true).CloseMinigame();
        }
        else if (CoinPusherRef.activeSelf == true)
        {
            CoinPusherRef.SetActive(false);

            // The coin pusher uses a stored logic reference instead of searching under its root.
            CoinPusherLogicRef.CloseMinigame();
        }
        else if (TargetShootingRef.activeSelf == true)
        {
            TargetShootingRef.SetActive(false);

            TargetShootingRef.GetComponentInChildren<TargetShootingLogic>(true).CloseMinigame();
        }
        else if (TargetShooting2Ref.activeSelf == true)
        {
            TargetShooting2Ref.SetActive(false);

            TargetShooting2Ref.GetComponentInChildren<TargetShootingLogic>(true).CloseMinigame();
        }
        else if (CraneGameRef.activeSelf == true)
        {
            CraneGameRef.SetActive(false);

            CraneGameRef.GetComponentInChildren<CraneGameLogic>(true).CloseMinigame();
        }
        else if (HungryCowsRef.activeSelf == true)
        {
            HungryCowsRef.SetActive(false);

            HungryCowsRef.GetComponentInChildren<HungryCowsLogic>(true).CloseMinigame();
        }
        else if (PickaxePowerRef.activeSelf == true)
        {
            PickaxePowerRef.SetActive(false);

            PickaxePowerRef.GetComponentInChildren<PickaxePowerLogic>(true).CloseMinigame();
        }
        else if (PickaxePower2Ref.activeSelf == true)
        {
            PickaxePower2Ref.SetActive(false);

            PickaxePower2Ref.GetComponentInChildren<PickaxePowerLogic>(true).CloseMinigame();
        }
        else if (ChopperRef.activeSelf == true)
        {
            ChopperRef.SetActive(false);

            ChopperRef.GetComponentInChildren<ChopperLogic>(true).CloseMinigame();
        }
        else if (Chopper2Ref.activeSelf == true)
        {
            Chopper2Ref.SetActive(false);

            Chopper2Ref.GetComponentInChildren<ChopperLogic>(true).CloseMinigame();
        }
        else if (ChickenDanceMinigameRef.activeSelf == true)
        {
            ChickenDanceMinigameRef.SetActive(false);

            ChickenDanceMinigameRef.GetComponentInChildren<ChickenDanceMinigameLogic>(true).CloseMinigame();
        }
    }

    /// <summary>
    /// Debug helper that places a face marker at a world position with a uniform scale. It can also
    /// label the marker with a zone name.
    /// </summary>
    public void SpawnNPCFaceForDebuggingAtPos(string debugNPCFaceName, Vector3 tempLocationForDebug, float scale, string zoneNameForDebugNPCPath, bool showZoneNameForDebugNPCPath = false)
    {
        // Overwrites the shared abilityIconsAtlas field with the other-icons atlas as a side
        // effect. Any later code that reads abilityIconsAtlas sees this atlas.
        abilityIconsAtlas = referenceIconAtlas_otherIcons;

        Sprite debugNPCSprite;

        // Looks up the sprite by exact name. If no sprite has that name, it falls back to the
        // sprite named "Error". LINQ's Single throws if that fallback is not in the atlas.
        if (abilityIconsAtlas.SingleOrDefault(q => q.name == debugNPCFaceName) != null)
        {
            debugNPCSprite = abilityIconsAtlas.Single(q => q.name == debugNPCFaceName);
        }
        else
        {
            debugNPCSprite = abilityIconsAtlas.Single(q => q.name == "Error");
        }


        GameObject debugNPCInstance = Instantiate(NPCDebugFaceRef, tempLocationForDebug, Quaternion.identity);

        debugNPCInstance.GetComponent<SpriteRenderer>().sprite = debugNPCSprite;
        // Scale is applied equally on all three axes. For example, scale 2 gives a localScale of
        // (2, 2, 2).
        debugNPCInstance.transform.localScale = new Vector3(scale, scale, scale); ;

        // The label is only written when asked for. Otherwise the marker's TextMeshPro keeps
        // whatever text the prefab had.
        if (showZoneNameForDebugNPCPath == true)
        {
            debugNPCInstance.GetComponentInChildren<TextMeshPro>().text = zoneNameForDebugNPCPath;
        }
    }

    /// <summary>
    /// Coroutine, so it must be started with StartCoroutine. It shows a green capsule-shaped sphere
    /// at a position for three seconds and then destroys it.
    /// </summary>
    public IEnumerator CreateTempSphereGreen(Vector3 tempSphereLocation)
    {
        GameObject sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        // (1, 2, 1) × 0.25 × 2 gives a scale of (0.5, 1, 0.5), a sphere stretched to twice its
        // width in height.
        sphere.transform.localScale = new Vector3(1, 2, 1) * 0.25f * 2;

        sphere.transform.position = tempSphereLocation;

        sphere.GetComponent<Renderer>().material.color = Color.green;

        // Accessing Renderer.material creates a per-object material instance, so the colour change
        // affects only this sphere.
        yield return new WaitForSeconds(3f);

        Destroy(sphere);
    }

    /// <summary>
    /// Same as the green version, but red. The two differ only in colour, so callers can mark two
    /// kinds of position side by side.
    /// </summary>
    public IEnumerator CreateTempSphereRed(Vector3 tempSphereLocation)
    {
        GameObject sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        sphere.transform.localScale = new Vector3(1, 2, 1) * 0.25f * 2;

        sphere.transform.position = tempSphereLocation;

        sphere.GetComponent<Renderer>().material.color = Color.red;

        yield return new WaitForSeconds(3f);

        Destroy(sphere);
    }

    /// <summary>
    /// Schedules every child of the parent for destruction. A parent with no children is left
    /// untouched.
    /// </summary>
    public void DestroyAllChildren(GameObject parent)
    {
        if (parent.transform.childCount > 0)
        {
            // Iterates from the last index down. Unity's Destroy takes effect at the end of the
            // frame, so the children, and childCount, stay in place during this loop. Code that
            // reads childCount right after the call in the same frame still sees the old count.
            for (int i = parent.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(parent.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Refills every child slot under the first bar shop container with a random item from
    /// ForSaleInShop_Bar_ItemsForSaleRef1. Items are drawn with replacement, so two slots can get
    /// the same item. The list must not be empty: Random.Range(0, 0) returns 0, and indexing an
    /// empty list throws.
    /// </summary>
    void SetNew_Bar_ItemsForSaleRef1()
    {
        for (int i = 0; i < Bar_ItemsForSaleRef1.transform.childCount; i++)
        {
            ItemData tempItemForSaleData = Bar_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();

            //Choose a random item
            int q = UnityEngine.Random.Range(0, ForSaleInShop_Bar_ItemsForSaleRef1.Count);

            // The name is set first, because setSprite and setExtraItemInfo both work from the
            // item name.
            tempItemForSaleData.itemName = ForSaleInShop_Bar_ItemsForSaleRef1[q];
            tempItemForSaleData.setSprite();
            tempItemForSaleData.setExtraItemInfo(tempItemForSaleData.itemName);
            // Price is the item's value after the two setup calls, raised by 5% and truncated
            // toward zero. A value of 100 gives 105; a value of 10 gives 10.5, which truncates to
            // 10.
            tempItemForSaleData.price = (int)(tempItemForSaleData.value * 1.05f);
            // Each refreshed slot offers one unit and is marked as stocked before it is shown.
            tempItemForSaleData.itemForSaleStockedAmt = 1;
            tempItemForSaleData.isStockedItem = true;

            tempItemForSaleData.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// True for timeHour 6 through 15 inclusive. For example, 15 returns true and 16 returns false.
    /// </summary>
    bool IsNormalWakingTime()
    {
        if (timeHour >= 6 && timeHour <= 15)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shows the popup for entering an enemy area. discoveredLocation is passed by ref so the
    /// caller's own flag flips to true on the first visit, and later calls take the shorter
    /// "Entered" path.
    /// </summary>
    void Entered_Location_Popup_EnemyArea(string locationName, ref bool discoveredLocation)
    {
        if (discoveredLocation == false)
        {
            // Old Mines opens tutorial popup 80 after a 0.2-second delay in place of the
            // achievement sound. Every other location plays the sound.
            if (locationName.Equals("Old Mines"))
            {
                StartCoroutine(OpenPopupTutorial_IEnumerator(0.2f, 80)); //Old Mines Tutorial
            }
            else
            {
                referenceAudioScript.PlaySFX("Unlocked Achievement 3", default, 0.5f, 1f);
            }

            // Locations listed in LocationNamesWithPopupIcons use their own name as the popup
            // icon. The rest fall back to the magnifying-glass icon. The first-visit popup passes
            // 350 as its last argument, against 150 for later entries.
            if (LocationNamesWithPopupIcons.Contains(locationName))
            {
                addPopUpToList(locationName, 1, true, TRRef.TRCS("Discovered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 350);
            }
            else
            {
                addPopUpToList("Magnifying Glass", 1, true, TRRef.TRCS("Discovered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 350);
            }

            // Each first discovery also grants 3 card packs.
            AddItemToInventory("Card Pack", 3, "");

            discoveredLocation = true;
        }
        else
        {
            // On re-entry, locations without their own icon use the "Backpack Upgrade 3" icon
            // rather than the magnifying glass used on discovery.
            if (LocationNamesWithPopupIcons.Contains(locationName))
            {
                addPopUpToList(locationName, 1, true, TRRef.TRCS("Entered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 150);
            }
            else
            {
                addPopUpToList("Backpack Upgrade 3", 1, true, TRRef.TRCS("Entered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 150);
            }
        }
    }

    /// <summary>
    /// Turns each NPC named in ListOf_NPCS_ForRotating to face a target, judged only by the x axis.
    /// Names that are null or empty, names with no NPCStats, and inactive NPCs are skipped.
    /// </summary>
    public void RotateNPCs(Vector3 targetPosition)
    {
        foreach (string NPCNameInList in ListOf_NPCS_ForRotating)
        {
            if (!string.IsNullOrEmpty(NPCNameInList))
            {
                NPCStats npcCharacter = ReturnNPCStatsOfSpecificNPC(NPCNameInList);

                if (npcCharacter != null)
                {
                    if (npcCharacter.gameObject.activeSelf == true) //Check if NPC is active
                    {
                        int rotateToNumber;

                        // Compare the x positions
                        if (npcCharacter.transform.position.x < targetPosition.x)
                        {
                            // An NPC whose x equals the target's x goes to the else branch and
                            // faces left.
                            rotateToNumber = 1; //"right"
                        }
                        else
                        {
                            rotateToNumber = 0; //"left";
                        }

                        // AlignRotation applies the new rotateTo value, so it must run after the
                        // assignment.
                        npcCharacter.animationRef.rotateTo = rotateToNumber; //0 = left, 1 = right
                        npcCharacter.animationRef.AlignRotation();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns a spawn point for the Cooking Festival at least a minimum distance from all points
    /// it returned before. It picks one of seven rectangles on the plane y = 10, then a point
    /// inside it. Each rectangle is equally likely whatever its size, so smaller rectangles fill up
    /// more densely.
    /// </summary>
    public Vector3 GeneratePosition_CookingFestival()
    {
        Vector3 randomPosition = Vector3.zero;

        float newMinDistance = 2.7f; // Minimum distance between positions

        // Counts draws since the distance threshold was last lowered.
        int tries = 0;

        do
        {
            // Unity's integer Random.Range excludes its upper bound, so this yields 0 to 6, one
            // index for each of the seven cases.
            int randomIndex = UnityEngine.Random.Range(0, 7);

            switch (randomIndex)
            {
                case 0:
                    // Position 1
                    randomPosition = new Vector3(
                            UnityEngine.Random.Range(4189f, 4195f),

                            10f,

                            UnityEngine.Random.Range(11.58f, 18.11f)
                        );
                    break;

                case 1:
                    // Position 1
                    randomPosition = new Vector3(
                            UnityEngine.Random.Range(4193.6f, 4196f),

                            10f,

                            UnityEngine.Random.Range(16.88f, 20.11f)
                        );
                    break;

                case 2:
                    // Position 2
                    randomPosition = new Vector3(
                            UnityEngine.Random.Range(4201f, 4212.89f),

                            10f,

                            UnityEngine.Random.Range(16.88f, 20.11f)
                        );
                    break;

                case 3:
                    // Position 2
                    randomPosition = new Vector3(
                            UnityEngine.Random.Range(4196.2f, 4206.4f),

                            10f,

                            UnityEngine.Random.Range(16.98f, 20.24f)
                        );
                    break;

                case 4:
                    // Position 1
                    randomPosition = new Vector3(
                            UnityEngine.Random.Range(4188.5f, 4196.3f),

                            10f,

                            UnityEngine.Random.Range(10.24f, 12.72f)
                        );
                    break;

                case 5:
                    // Position 1
                    randomPosition = new Vector3(
                            UnityEngine.Random.Range(4204.5f, 4212.8f),

                            10f,

                            UnityEngine.Random.Range(10.24f, 12.9f)
                        );
                    break;
                case 6:
                    // Center
                    randomPosition = new Vector3(
                            UnityEngine.Random.Range(4206.4f, 4213.2f),

                            10f,

                            UnityEngine.Random.Range(12.58f, 18.1f)
                        );
                    break;
            }

            tries += 1;
            // After every 1000 draws that fail the distance check, the threshold drops by 0.1 and
            // the counter restarts. Starting from 2.7, it takes on the order of 27 such rounds to
            // approach zero.
            if (tries > 1000)
            {
                newMinDistance -= 0.1f;

                tries = 0;

                if (newMinDistance < 0)
                {
                    // Once the threshold goes below zero, the method gives up and returns
                    // Vector3.zero. This result is not added to the list, so callers get a world
                    // origin that no spacing check covers.
                    return Vector3.zero;
                }
            }
        }
        while (IsPositionTooClose_CookingFestival(randomPosition, newMinDistance) == true);

        // Only accepted points are recorded. This list is what gives every later call for this
        // festival its spacing.
        generatedPositionsCookingFestival.Add(randomPosition);

        return randomPosition;
    }

    /// <summary>
    /// True when any recorded Cooking Festival point is strictly closer than the given distance.
    /// With an empty list it returns false, so the first call always accepts its first draw.
    /// </summary>
    private bool IsPositionTooClose_CookingFestival(Vector3 newPosition, float distance)
    {
        foreach (Vector3 generatedPosition in generatedPositionsCookingFestival)
        {
            if (Vector3.Distance(generatedPosition, newPosition) < distance)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Same retry and spacing scheme as the Cooking Festival, for three regions at y = 4, with its
    /// own list of recorded points.
    /// </summary>
    public Vector3 GeneratePosition_SpringPlantingFestival()
    {
        Vector3 randomPosition = Vector3.zero;

        float newMinDistance = 2.7f; // Minimum distance between positions

        int tries = 0;

        do
        {
            // Random.Range(0, 3) gives 0, 1 or 2. The default branch handles 2.
            int randomIndex = UnityEngine.Random.Range(0, 3);

            switch (randomIndex)
            {
                case 0:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(160f, 180.5f), 4f, UnityEngine.Random.Range(34f, 31.5f));
                    break;

                case 1:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(210f, 200f), 4f, UnityEngine.Random.Range(38.8f, 28f));
                    break;
                default:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(171.4f, 181.73f), 4f, UnityEngine.Random.Range(21.43f, 20.74f));
                    break;
            }

            tries += 1;
            if (tries > 1000)
            {
                newMinDistance -= 0.1f;

                tries = 0;

                if (newMinDistance < 0)
                {
                    return Vector3.zero;
                }
            }
        }
        while (IsPositionTooClose_SpringPlantingFestival(randomPosition, newMinDistance) == true);

        generatedPositionsSpringPlanting.Add(randomPosition);

        return randomPosition;
    }

    /// <summary>
    /// Checks the new point against every point already recorded for the Spring Planting Festival.
    /// It returns true when any of them is closer than the given distance.
    /// </summary>
    private bool IsPositionTooClose_SpringPlantingFestival(Vector3 newPosition, float distance)
    {
        foreach (Vector3 generatedPosition in generatedPositionsSpringPlanting)
        {
            if (Vector3.Distance(generatedPosition, newPosition) < distance)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Cherry Blossom Festival points at y = 4, using the same retry and spacing scheme with their
    /// own list.
    /// </summary>
    public Vector3 GeneratePosition_CherryBlossomFestival()
    {
        Vector3 randomPosition = Vector3.zero;

        float newMinDistance = 2.7f; // Minimum distance between positions

        int tries = 0;

        do
        {
            // All three branches below use the same ranges, so in effect each point is drawn from
            // one region whatever index is picked.
            int randomIndex = UnityEngine.Random.Range(0, 3);

            switch (randomIndex)
            {
                case 0:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(159.8f, 210.81f), 4f, UnityEngine.Random.Range(38.5f, 29.38f));
                    break;

                case 1:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(159.8f, 210.81f), 4f, UnityEngine.Random.Range(38.5f, 29.38f));
                    break;
                default:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(159.8f, 210.81f), 4f, UnityEngine.Random.Range(38.5f, 29.38f));
                    break;
            }

            tries += 1;
            if (tries > 1000)
            {
                newMinDistance -= 0.1f;

                tries = 0;

                if (newMinDistance < 0)
                {
                    return Vector3.zero;
                }
            }
        }
        while (IsPositionTooClose_CherryBlossomFestival(randomPosition, newMinDistance) == true);

        generatedPositionsCherryBlossom.Add(randomPosition);

        return randomPosition;
    }

    /// <summary>
    /// Distance check for the Cherry Blossom Festival against its own recorded points. It returns
    /// false when none are recorded yet.
    /// </summary>
    private bool IsPositionTooClose_CherryBlossomFestival(Vector3 newPosition, float distance)
    {
        foreach (Vector3 generatedPosition in generatedPositionsCherryBlossom)
        {
            if (Vector3.Distance(generatedPosition, newPosition) < distance)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Chicken Festival points on the plane y = 0, drawn from five regions with the shared retry
    /// and spacing scheme.
    /// </summary>
    public Vector3 GeneratePosition_ChickenFestival()
    {
        Vector3 randomPosition = Vector3.zero;

        float newMinDistance = 2.7f; // Minimum distance between positions

        int tries = 0;

        do
        {
            // Yields 0 to 4, matching the five cases.
            int randomIndex = UnityEngine.Random.Range(0, 5);

            switch (randomIndex)
            {
                case 0:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(177f, 214.2f), 0, UnityEngine.Random.Range(0.87f, 11.11f));
                    break;
                case 1:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(141.4f, 144.7f), 0, UnityEngine.Random.Range(3.996f, 6.48f));
                    break;
                case 2:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(215.5f, 243.4f), 0, UnityEngine.Random.Range(0.308f, 2.24f));
                    break;
                case 3:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(158.8f, 162f), 0, UnityEngine.Random.Range(0.65f, 6.14f));
                    break;
                case 4:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(166f, 169f), 0, UnityEngine.Random.Range(0.65f, 6.14f));
                    break;
            }

            tries += 1;
            if (tries > 1000)
            {
                newMinDistance -= 0.1f;

                tries = 0;

                if (newMinDistance < 0)
                {
                    return Vector3.zero;
                }
            }
        }
        while (IsPositionTooClose_ChickenFestival(randomPosition, newMinDistance) == true);

        generatedPositionsChickenFestival.Add(randomPosition);

        return randomPosition;
    }

    /// <summary>
    /// Distance check for the Chicken Festival against its own recorded points. Points are compared
    /// in full 3D, though all of them share y = 0.
    /// </summary>
    private bool IsPositionTooClose_ChickenFestival(Vector3 newPosition, float distance)
    {
        foreach (Vector3 generatedPosition in generatedPositionsChickenFestival)
        {
            if (Vector3.Distance(generatedPosition, newPosition) < distance)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fireworks Celebration points come from a single rectangle at y = 36, so there is no region
    /// index. The retry and spacing logic matches the other festivals.
    /// </summary>
    public Vector3 GeneratePosition_FireworksCelebration()
    {
        Vector3 randomPosition = Vector3.zero;

        float newMinDistance = 2.7f; // Minimum distance between positions

        int tries = 0;

        do
        {
            // This rectangle is roughly 5.4 by 5.3 units. With a spacing of 2.7, only a few points
            // fit before draws start failing and the threshold begins to drop.
            randomPosition = new Vector3(UnityEngine.Random.Range(186.6f, 192f), 36f, UnityEngine.Random.Range(123.57f, 128.9f));

            tries += 1;
            if (tries > 1000)
            {
                newMinDistance -= 0.1f;

                tries = 0;

                if (newMinDistance < 0)
                {
                    return Vector3.zero;
                }
            }
        }
        while (IsPositionTooClose_FireworksCelebration(randomPosition, newMinDistance) == true);

        generatedPositionsFireworksCelebration.Add(randomPosition);

        return randomPosition;
    }

    /// <summary>
    /// Distance check for the Fireworks Celebration against its own recorded points.
    /// </summary>
    private bool IsPositionTooClose_FireworksCelebration(Vector3 newPosition, float distance)
    {
        foreach (Vector3 generatedPosition in generatedPositionsFireworksCelebration)
        {
            if (Vector3.Distance(generatedPosition, newPosition) < distance)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Fishing Festival points drawn from seven regions with the shared retry and spacing scheme.
    /// Most regions sit at y = 50.
    /// </summary>
    public Vector3 GeneratePosition_FishingFestival()
    {
        Vector3 randomPosition = Vector3.zero;

        float newMinDistance = 2.7f; // Minimum distance between positions

        int tries = 0;

        do
        {
            // Yields 0 to 6, one index for each of the seven cases.
            int randomIndex = UnityEngine.Random.Range(0, 7);

            switch (randomIndex)
            {
                case 0:
                    randomPosition = new Vector3(UnityEngine.Random.Range(71.75f, 85.26f), 50f, UnityEngine.Random.Range(30.26f, 44.34f));
                    break;
                case 1:
                    // Position 1
                    randomPosition = new Vector3(UnityEngine.Random.Range(70.75f, 86.2f), 50f, UnityEngine.Random.Range(46.4f, 51.64f));
                    break;
                case 2:
                    // Position 1
                    randomPosition = new Vector3(UnityEngine.Random.Range(95.34f, 97.48f), 50f, UnityEngine.Random.Range(29.94f, 33.49f));
                    break;
                // Cases 3 and 5 fix both y and z, so they place points along a line in x rather
                // than in a rectangle, at a lower height than the other cases.
                case 3:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(59.35f, 98.9f), 48.36f, 27.74f);
                    break;
                case 4:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(56.01f, 60.01f), 50f, UnityEngine.Random.Range(38.9f, 44.55f));
                    break;
                case 5:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(59.1f, 98.9f), 49.24f, 28.95f);
                    break;
                case 6:
                    // Position 2
                    randomPosition = new Vector3(UnityEngine.Random.Range(57.87f, 86.59f), 50f, UnityEngine.Random.Range(51.51f, 57f));
                    break;
            }

            tries += 1;
            if (tries > 1000)
            {
                newMinDistance -= 0.1f;

                tries = 0;

                if (newMinDistance < 0)
                {
                    return Vector3.zero;
                }
            }
        }
        while (IsPositionTooClose_FishingFestival(randomPosition, newMinDistance) == true);

        generatedPositionsFishingFestival.Add(randomPosition);

        return randomPosition;
    }

    /// <summary>
    /// Distance check for the Fishing Festival against its own recorded points.
    /// </summary>
    private bool IsPositionTooClose_FishingFestival(Vector3 newPosition, float distance)
    {
        foreach (Vector3 generatedPosition in generatedPositionsFishingFestival)
        {
            if (Vector3.Distance(generatedPosition, newPosition) < distance)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Stages the Cooking Festival results cutscene. The completed flag set at the end means it
    /// runs at most once until that flag is reset. The layout depends on whether the player's entry
    /// won: a winning player stands in the third spot as a competitor, while otherwise three NPC
    /// finalists fill all three spots and the player watches from the side.
    /// </summary>
    public void StartCutscene_CookingFestival()
    {
        if (completed_Cutscene_CookingFestival == false)
        {
            // Enters dialog state and stops NPCs from walking before anything moves. The named
            // NPCs below are then released one at a time, so only they walk into place.
            this.SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();

            // Counts this as a regular cutscene watched today and resets the counter of days since
            // one was watched.
            RegularCutscenesWatchedToday += 1;

            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(false);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            SubmitToCookingFestivalRef.SetActive(false);
            CookingFestival_FestivalOnMapRef.SetActive(false);

            // Cleared before judging so that a stale result from an earlier run cannot carry over.
            // JudgeYourCookingFestivalSubmission is expected to set it, and the branch below reads
            // it right after, so these two lines must stay in this order.
            WonCookingFestival = false;

            JudgeYourCookingFestivalSubmission();

            CookingCompetitor1_Food.gameObject.SetActive(true);
            CookingCompetitor2_Food.gameObject.SetActive(true);
            CookingCompetitor3_Food.gameObject.SetActive(true);
            Start_CookingFestival_CutsceneSignRef.SetActive(false);

            // Both branches use the same three spots at x 4199.35, 4201.15 and 4202.98.
            // CookingCompetitor1–3 food items line up with those spots in the same order.
            if (WonCookingFestival == true)
            {
                // Uses this year's theme, looked up by ThisYearsCookingFestivalTheme_IndexNumber,
                // and the player's submitted recipe. Only the first two returned dishes are used,
                // because the third spot shows the player's own recipe.
                selectedDishes = SelectThreeDishes(GetThemes(), Return_FestivalThemes()[ThisYearsCookingFestivalTheme_IndexNumber], CookingFestivalRecipeSubmitted);

                firstDish = selectedDishes[0];
                secondDish = selectedDishes[1];
                thirdDish = CookingFestivalRecipeSubmitted;

                competitorNames = ReturnThreeRandomNames();

                firstCompetitor = competitorNames[0];
                secondCompetitor = competitorNames[1];
                // Only two NPCs are moved. The player takes the third spot, placed there directly
                // through the character motor and turned with CustomRotateTo(0).
                thirdCompetitor = PlayerName;

                MakeItSoNPCCanWalk(firstCompetitor);
                MakeNPCSwitchToZone(firstCompetitor, "Shop Zone", new Vector3(4199.35f, 10.75f, 14.67f), true, false); //switch Npc to the Shop Zone and play game

                MakeItSoNPCCanWalk(secondCompetitor);
                MakeNPCSwitchToZone(secondCompetitor, "Shop Zone", new Vector3(4201.15f, 10.75f, 14.67f), true, false); //switch Npc to the Shop Zone and play game

                playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(4202.98f, 10.75f, 14.67f));
                playerStatsReference.CharAnimationRef.CustomRotateTo(0);

                CookingCompetitor1_Food.itemName = firstDish;
                CookingCompetitor1_Food.setSprite();

                CookingCompetitor2_Food.itemName = secondDish;
                CookingCompetitor2_Food.setSprite();

                CookingCompetitor3_Food.itemName = thirdDish;
                CookingCompetitor3_Food.setSprite();
            }
            else
            {
                // When the player's entry does not win, all three returned dishes and three random
                // NPC names fill the spots.
                finalistDishes = SelectThreeDishes(GetThemes(), Return_FestivalThemes()[ThisYearsCookingFestivalTheme_IndexNumber], CookingFestivalRecipeSubmitted);

                dishOne = finalistDishes[0];
                dishTwo = finalistDishes[1];
                dishThree = finalistDishes[2];

                finalistNames = ReturnThreeRandomNames();

                finalistOne = finalistNames[0];
                finalistTwo = finalistNames[1];
                finalistThree = finalistNames[2];

                MakeItSoNPCCanWalk(finalistOne);
                MakeNPCSwitchToZone(finalistOne, "Shop Zone", new Vector3(4199.35f, 10.75f, 14.67f), true, false); //switch Npc to the Shop Zone and play game

                MakeItSoNPCCanWalk(finalistTwo);
                MakeNPCSwitchToZone(finalistTwo, "Shop Zone", new Vector3(4201.15f, 10.75f, 14.67f), true, false); //switch Npc to the Shop Zone and play game

                MakeItSoNPCCanWalk(finalistThree);
                MakeNPCSwitchToZone(finalistThree, "Shop Zone", new Vector3(4202.98f, 10.75f, 14.67f), true, false); //switch Npc to the Shop Zone and play game

                // The player is moved off to the side at (4194.07, 10, 12.79) to watch rather than
                // standing among the finalists.
                playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(4194.07f, 10f, 12.79f));
                playerStatsReference.CharAnimationRef.CustomRotateTo(0);

                CookingCompetitor1_Food.itemName = dishOne;
                CookingCompetitor1_Food.setSprite();

                CookingCompetitor2_Food.itemName = dishTwo;
                CookingCompetitor2_Food.setSprite();

                CookingCompetitor3_Food.itemName = dishThree;
                CookingCompetitor3_Food.setSprite();
            }

            // The last argument differs from the competitor moves, which pass false. Simon is then
            // sent to the judging spot.
            MakeItSoNPCCanWalk("Simon");
            MakeNPCSwitchToZone("Simon", "Shop Zone", new Vector3(4201.07f, 10f, 11.16f), true, true); //switch Npc to the Shop Zone and play game

            // Simon walks to the judging spot and starts dialog 50600 with the player on arrival.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Simon", new Vector3(4201.07f, 10f, 11.16f), 50600); //Go to the Cooking Festival judging pot location, then trigger after dialog

            // Turns the NPCs in the rotation list toward the judging spot, so they face Simon by x
            // position.
            RotateNPCs(new Vector3(4201.07f, 10f, 11.16f));

            referenceAudioScript.PlaySong(58);

            // Set last, so this method starts the cutscene at most once.
            completed_Cutscene_CookingFestival = true;
        }
    }

    /// <summary>
    /// Forwards the speed to the text animator. With no argument, 1 is used.
    /// </summary>
    public void ChangeTextPrintingSpeed(float textPrintingSpeedValue = 1f)
    {
        TextAnimatorPlayerRef.ChangeTextPrintingSpeed(textPrintingSpeedValue);
    }

    /// <summary>
    /// Used on load. It sets the slider first and then applies the value directly. Setting
    /// Slider.value raises onValueChanged only when the value changes, so the explicit call makes
    /// sure the speed is applied even if the slider already held it.
    /// </summary>
    public void SetDialogScrollingSpeed_Loading(float tempDialogScrollingSpeed)
    {
        DialogScrollingSpeedSliderRef.value = tempDialogScrollingSpeed;
        SetDialogScrollingSpeed();
    }

    public void SetDialogScrollingSpeed()
    {
        ChangeTextPrintingSpeed(DialogScrollingSpeedSliderRef.value);
    }

    /// <summary>
    /// Scans every child under the recipe list for a RecipeInfo whose name matches exactly, using
    /// case-sensitive ordinal comparison. It returns true as soon as a matching entry is unlocked.
    /// A matching entry that is locked does not stop the scan, so a later entry with the same name
    /// can still give true. With no match it returns false.
    /// </summary>
    public bool ReturnTrueIfRecipeIsUnlocked(string RecipeToCheck = "")
    {
        for (int i = 0; i < referenceToRecipeListInfo.transform.childCount; i++)
        {
            RecipeInfo currentRecipeInfo = referenceToRecipeListInfo.transform.GetChild(i).GetComponent<RecipeInfo>();

            if (currentRecipeInfo.recipeName.Equals(RecipeToCheck))
            {
                if (currentRecipeInfo.unlocked == true)
                {
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Plain accessor for CookingFestival_Day.
    /// </summary>
    public int Return_CookingFestival_Day()
    {
        return CookingFestival_Day;
    }
}
