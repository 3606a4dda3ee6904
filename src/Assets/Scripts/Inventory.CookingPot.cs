/*
 * Part of the Inventory MonoBehaviour. It covers character-creation buttons, hiding the GUI for
 * cutscenes, starting solo dialogs, and a cooking mini-game. In the cooking part, the container
 * name in CookingPotNameInSlot picks which pot model is shown and sets up the shared water
 * manager, and the water tap and power toggles need that name to be non-empty before they switch
 * on. Ingredients move between three places: the cursor (itemIsPickedUp and
 * selectedInventoryItemReference), the referenceToCookingIngredients container and the inventory.
 * referenceToCookingPotWater and waterTap_WaterScale are shared by UpdateCookingPot,
 * UpdateCookingContainerSlot and SetScaleOfCookingWater, so whichever of them ran last decides
 * which water object later scaling calls change.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using VNEngine;
using Torvatra.WelroRex;
using Water2DTool;
using Random = UnityEngine.Random;


public partial class Inventory : MonoBehaviour
{
    #region CharacterCustomization

    /// <summary>
    /// Only changes which hair-type button is highlighted; unlike the other setters here it writes
    /// no playerStats field and does not call CharacterSelectionScreen_SetColorsBasedOnType.
    /// hairTypeNumber must be a valid index into CharacterCustomization_HairTypeButtons, otherwise
    /// the array access throws IndexOutOfRangeException.
    /// </summary>
    public void CharacterSelectionScreen_SetHairTypeButtonOnly(int hairTypeNumber = 0)
    {
        // Lazily caches the playerStats component from playerReference on first use; each setter
        // in this region repeats this check so it works whichever one the UI calls first.
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }
        // Resets every button to white so that exactly one button ends up highlighted, even when
        // the same index is picked twice in a row.
        for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
        {
            CharacterCustomization_HairTypeButtons[i].GetComponent<Image>().color = new Color(1, 1, 1);
        }
        // Black marks the selected button; with the default argument 0, the first button is
        // selected.
        CharacterCustomization_HairTypeButtons[hairTypeNumber].GetComponent<Image>().color = new Color(0, 0, 0);
    }

    /// <summary>
    /// Highlights the chosen hair-color button and stores its index in
    /// playerStatsReference.hairColorType. The index must be within
    /// CharacterCustomization_HairColorButtons, or the indexing throws.
    /// </summary>
    public void CharacterSelectionScreen_SetHairColor(int hairColorNumber = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        for (int i = 0; i < CharacterCustomization_HairColorButtons.Length; i++)
        {
            CharacterCustomization_HairColorButtons[i].GetComponent<Image>().color = new Color(1, 1, 1);
        }

        CharacterCustomization_HairColorButtons[hairColorNumber].GetComponent<Image>().color = new Color(0, 0, 0);
        // The index is stored before CharacterSelectionScreen_SetColorsBasedOnType runs, so that
        // call sees the new choice.
        playerStatsReference.hairColorType = hairColorNumber;
        CharacterSelectionScreen_SetColorsBasedOnType();
    }

    /// <summary>
    /// Same pattern as the hair-color setter: highlight one button, store the index in
    /// bodyShirtType, then call CharacterSelectionScreen_SetColorsBasedOnType.
    /// </summary>
    public void CharacterSelectionScreen_SetShirtType(int shirtTypeNumber = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        for (int i = 0; i < CharacterCustomization_ShirtTypeButtons.Length; i++)
        {
            CharacterCustomization_ShirtTypeButtons[i].GetComponent<Image>().color = new Color(1, 1, 1);
        }

        CharacterCustomization_ShirtTypeButtons[shirtTypeNumber].GetComponent<Image>().color = new Color(0, 0, 0);

        // The stored value is the button index itself; e.g. clicking the third shirt button with
        // shirtTypeNumber 2 stores 2.
        playerStatsReference.bodyShirtType = shirtTypeNumber;
        CharacterSelectionScreen_SetColorsBasedOnType();
    }

    /// <summary>
    /// Highlights the chosen shirt-color button, writes bodyShirtColorType and then calls
    /// CharacterSelectionScreen_SetColorsBasedOnType.
    /// </summary>
    public void CharacterSelectionScreen_SetShirtColor(int shirtColorNumber = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        for (int i = 0; i < CharacterCustomization_ShirtColorButtons.Length; i++)
        {
            CharacterCustomization_ShirtColorButtons[i].GetComponent<Image>().color = new Color(1, 1, 1);
        }
        CharacterCustomization_ShirtColorButtons[shirtColorNumber].GetComponent<Image>().color = new Color(0, 0, 0);

        playerStatsReference.bodyShirtColorType = shirtColorNumber;
        CharacterSelectionScreen_SetColorsBasedOnType();
    }
    
    /// <summary>
    /// Highlights the chosen pants-type button, writes pantsType and calls
    /// CharacterSelectionScreen_SetColorsBasedOnType; the index must be within
    /// CharacterCustomization_PantsTypeButtons.
    /// </summary>
    public void CharacterSelectionScreen_SetPantsType(int pantsTypeNumber = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        for (int i = 0; i < CharacterCustomization_PantsTypeButtons.Length; i++)
        {
            CharacterCustomization_PantsTypeButtons[i].GetComponent<Image>().color = new Color(1, 1, 1);
        }

        CharacterCustomization_PantsTypeButtons[pantsTypeNumber].GetComponent<Image>().color = new Color(0, 0, 0);

        playerStatsReference.pantsType = pantsTypeNumber;
        CharacterSelectionScreen_SetColorsBasedOnType();
    }
    
    /// <summary>
    /// Highlights the chosen pants-color button, writes pantsColorType and calls
    /// CharacterSelectionScreen_SetColorsBasedOnType; the index must be within
    /// CharacterCustomization_PantsColorButtons.
    /// </summary>
    public void CharacterSelectionScreen_SetPantsColor(int pantsColorNumber = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        for (int i = 0; i < CharacterCustomization_PantsColorButtons.Length; i++)
        {
            CharacterCustomization_PantsColorButtons[i].GetComponent<Image>().color = new Color(1, 1, 1);
        }
        CharacterCustomization_PantsColorButtons[pantsColorNumber].GetComponent<Image>().color = new Color(0, 0, 0);

        playerStatsReference.pantsColorType = pantsColorNumber;
        CharacterSelectionScreen_SetColorsBasedOnType();
    }

    #endregion

    /// <summary>
    /// Deactivates the pet GUI, the main GUI and the scalable inventory; RestoreGUIWhenCutscene
    /// reactivates the same three objects.
    /// </summary>
    public void HideGUIForCutscene()
    {
        petGUIReference.gameObject.SetActive(false);
        mainGUIReference.gameObject.SetActive(false);
        referenceTo_ScalableInventory.gameObject.SetActive(false);
    }

    /// <summary>
    /// Turns back on exactly the three objects HideGUIForCutscene turned off.
    /// </summary>
    public void RestoreGUIWhenCutscene()
    {
        petGUIReference.gameObject.SetActive(true);
        mainGUIReference.gameObject.SetActive(true);
        referenceTo_ScalableInventory.gameObject.SetActive(true);
    }

    /// <summary>
    /// Plays the exhausted animation on the first CharAnimation found under the player.
    /// </summary>
    public void MakePlayerPassOut()
    {
        playerReference.GetComponentInChildren<CharAnimation>().DoExhaustedAnimation_ForStory();
    }

    /// <summary>
    /// Starts the conversation stored as child number dialogNumber of defaultConversationsWithSelf.
    /// dialogNumber must be below that object's child count, otherwise GetChild throws.
    /// </summary>
    public void StartSoloDialog(int dialogNumber)
    {
        // Sets gameState to 100 before the conversation starts; referenceConversation and
        // conversation_to_start keep the chosen conversation for other code to read.
        gameState = 100;
        referenceConversation = defaultConversationsWithSelf.transform.GetChild(dialogNumber).gameObject;
        conversation_to_start = defaultConversationsWithSelf.transform.GetChild(dialogNumber).GetComponent<ConversationManager>();
        // Looks through the conversation's direct child nodes by exact name and sets the image of
        // each "Change Player Image" or "Change Pet Image" node before Start_Conversation runs, so
        // the nodes already hold the current sprites when they execute.
        for (int i = 0; i < referenceConversation.transform.childCount; i++)
        {
            if (referenceConversation.transform.GetChild(i).name.Equals("Change Player Image"))
            {
                referenceConversation.transform.GetChild(i).GetComponent<ChangeActorImageNode>().new_image = playerReference.GetComponentInChildren<CharAnimation>().sprites[29];
            }
            if (referenceConversation.transform.GetChild(i).name.Equals("Change Pet Image"))
            {
                // A pet image is set only when petsReference has at least one child, and it comes
                // from the first pet's sprites[29], matching the player's index 29; with no pet,
                // the node keeps whatever image it already had.
                if (petsReference.transform.childCount > 0)
                {
                    referenceConversation.transform.GetChild(i).GetComponent<ChangeActorImageNode>().new_image = petsReference.transform.GetChild(0).transform.GetComponentInChildren<creatureAnimation>().sprites[29];
                }
            }
            
        }
        // Runs after the images are set.
        conversation_to_start.Start_Conversation();
    }

    #region cookingSystemGames
    
    
    
    /// <summary>
    /// Shows the cooking container model whose name is in CookingPotNameInSlot and points
    /// referenceTo_CookingWaterManager at that model's water and steam. It also sets per-container
    /// limits: maximum water height, heat blend range and bubble opacity.
    /// </summary>
    public void UpdateCookingPot()
    {
        // Every pot model is hidden first, so at most one stays visible after the name match
        // below.
        for (int i = 0; i < referenceTo_ArrayOfCookingPots.Length; i++)
        {
            referenceTo_ArrayOfCookingPots[i].SetActive(false);
        }
        
        // Hides the water object from the previous call before referenceToCookingPotWater is
        // reassigned.
        referenceToCookingPotWater.SetActive(false);

        // Each known name maps to a fixed index in referenceTo_ArrayOfCookingPots, from "Cooking
        // Pot" at 0 to "Fusion Cooker" at 8. If no name matches, all models stay hidden and the
        // code after the chain still wires the manager to the water object assigned earlier.
        if (CookingPotNameInSlot.Equals("Cooking Pot"))
        {
            referenceTo_ArrayOfCookingPots[0].SetActive(true);
            // Each pot prefab is laid out with the water object as child 0 and the steam particle
            // system as child 1.
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[0].transform.GetChild(0).gameObject;
            // Both the ParticleSystem and its ParticleSystemRenderer come from child 1 and are
            // handed to the water manager.
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[0].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[0].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            // Deep containers such as this pot get a larger maximum water height (2.84) than
            // shallow pans (1.02); TurnCookingWaterTapOnOff compares against this limit.
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 2.84f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.35f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.6f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.1f;
        }
        else if (CookingPotNameInSlot.Equals("Frying Pan"))
        {
            referenceTo_ArrayOfCookingPots[1].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[1].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[1].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[1].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 1.02f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.15f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.2f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.2f;
        }
        else if (CookingPotNameInSlot.Equals("Pressure Cooker"))
        {
            referenceTo_ArrayOfCookingPots[2].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[2].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[2].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[2].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 2.69f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.35f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.6f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.1f;
        }
        else if (CookingPotNameInSlot.Equals("Wok"))
        {
            referenceTo_ArrayOfCookingPots[3].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[3].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[3].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[3].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 1.02f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.25f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.35f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.2f;
        }
        else if (CookingPotNameInSlot.Equals("Sauce Pot"))
        {
            referenceTo_ArrayOfCookingPots[4].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[4].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[4].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[4].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 2.1f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.25f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.35f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.1f;
        }
        else if (CookingPotNameInSlot.Equals("Bain Marie"))
        {
            referenceTo_ArrayOfCookingPots[5].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[5].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[5].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[5].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 1.02f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.35f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.6f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.1f;
        }
        else if (CookingPotNameInSlot.Equals("Crystal Frying Pan"))
        {
            referenceTo_ArrayOfCookingPots[6].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[6].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[6].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[6].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 1.02f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.2f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.35f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.1f;
        }
        else if (CookingPotNameInSlot.Equals("Stove Top Oven"))
        {
            referenceTo_ArrayOfCookingPots[7].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[7].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[7].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[7].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            // The stove-top oven and fusion cooker allow almost no water (0.1); the oven also
            // shows no bubbles (opacity 0) and has the widest heat blend range, 0.2 to 0.9.
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 0.1f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.2f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.9f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.0f;
        }
        else if (CookingPotNameInSlot.Equals("Fusion Cooker"))
        {
            referenceTo_ArrayOfCookingPots[8].SetActive(true);
            referenceToCookingPotWater = referenceTo_ArrayOfCookingPots[8].transform.GetChild(0).gameObject;
            referenceTo_CookingWaterManager.waterSteam = referenceTo_ArrayOfCookingPots[8].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>();
            referenceTo_CookingWaterManager.waterSteamRenderer = referenceTo_ArrayOfCookingPots[8].transform.GetChild(1).gameObject.GetComponent<ParticleSystemRenderer>();
            referenceToCookingPotWater.SetActive(true);
            referenceTo_CookingWaterManager.maxCookingWaterHeight = 0.1f;
            referenceTo_CookingWaterManager.heatBlendEndMin = 0.2f;
            referenceTo_CookingWaterManager.heatBlendEndMax = 0.35f;
            referenceTo_CookingWaterManager.bubblesMaxOpacity = 0.1f;
        }

        // Switching containers always empties the water. The renderer and simulation are assigned
        // before UpdateWaterLevel runs, so the level is applied to the newly shown pot.
        referenceTo_CookingWaterManager.cookingWaterHeight = 0;
        referenceTo_CookingWaterManager.waterMeshRendeer = referenceToCookingPotWater.GetComponent<MeshRenderer>();
        // Reads the Water2D_Simulation on the active water object.
        referenceTo_CookingWaterManager.simulation = referenceToCookingPotWater.GetComponent<Water2D_Simulation>();
        referenceTo_CookingWaterManager.UpdateWaterLevel();
        referenceTo_CookingWaterManager.waterData = referenceToCookingPotWater.GetComponent<CookingWater_Data>();
    }

    /// <summary>
    /// Has an empty body; TurnCookingOnOff, TurnCookingOff and UpdateCookingContainerSlot still
    /// call it after each state change.
    /// </summary>
    public void UpdateCookingContainerSFXLoop()
    {
    }

    /// <summary>
    /// Refreshes the big container display from the container inventory slot. With an item in the
    /// slot, it shows the matching model and resets its water scale. With an empty slot, it hides
    /// all models and returns the ingredients to the inventory. In both cases cooking power is
    /// switched off afterwards.
    /// </summary>
    public void UpdateCookingContainerSlot()
    {
        // Set the cooking container here

        if (referenceToCookingContainerInventorySlot.transform.childCount >= 1)
        {
            // HIDE them all FIRST, then SHOW the 1
            for (int i = 0; i < referenceToBigCookingContainers.transform.childCount; i++)
            {
                referenceToBigCookingContainers.transform.GetChild(i).gameObject.SetActive(false);
            }

            // Uses the first ItemData found under the slot; only "Cooking Pot" and "Frying Pan"
            // are handled, and any other name leaves every container hidden with the earlier water
            // object and max scale.
            string tString =  referenceToCookingContainerInventorySlot.GetComponentInChildren<ItemData>().itemName;

                if (tString.Equals("Cooking Pot"))
                {
                    // In these big containers the water is child 1, unlike the pot models in
                    // UpdateCookingPot where it is child 0; both write the same
                    // referenceToCookingPotWater field.
                    referenceToCookingPotWater = referenceToBigCookingContainers.transform.GetChild(0).GetChild(1).gameObject;
                    referenceToBigCookingContainers.transform.GetChild(0).gameObject.SetActive(true);
                    waterTap_MaxYScale = 0.56f;
                    typeOfCookingContainer = 0;
                }
                else if (tString.Equals("Frying Pan"))
                {
                    referenceToCookingPotWater = referenceToBigCookingContainers.transform.GetChild(1).GetChild(1).gameObject;
                    referenceToBigCookingContainers.transform.GetChild(1).gameObject.SetActive(true);
                    waterTap_MaxYScale = 0.2f;
                    typeOfCookingContainer = 1;
                }
            // Resetting the scale to 0 and applying it right away shows an empty container after
            // each swap.
            waterTap_WaterScale = 0;
            SetScaleOfCookingWater();
        }
        else
        {
            // HIDE them all, THEN expel the cooking items
            for (int i = 0; i < referenceToBigCookingContainers.transform.childCount; i++)
            {
                referenceToBigCookingContainers.transform.GetChild(i).gameObject.SetActive(false);
            }
            // Once the container is removed, ingredients in it go back to the inventory.
            ExpelCookingItems();
        }
        
        // Power is turned off whether a container was added or removed, so cooking never keeps
        // running across a container change.
        TurnCookingOff();
        UpdateCookingContainerSFXLoop();
    }

    /// <summary>
    /// Moves every ingredient under referenceToCookingIngredients back into the inventory as one
    /// item each, keeping its name, durability and SpecialItemValueModifier. cookedAmt is not
    /// passed on here; only 0 is sent in those positions.
    /// </summary>
    public void ExpelCookingItems()
    {
        if (referenceToCookingIngredients.transform.childCount >= 1)
        {
            // Unity's Destroy is deferred to the end of the frame, so childCount and GetChild(i)
            // stay stable during this loop and every child is visited once.
            for (int i = 0; i < referenceToCookingIngredients.transform.childCount; i++)
            {
                string cookingIngredientName = referenceToCookingIngredients.transform.GetChild(i).GetComponent<ItemData>().itemName;
                ItemData tItemData = (referenceToCookingIngredients.transform.GetChild(i).GetComponent<ItemData>());
                
                // Each ingredient object holds one unit, so the amount passed is 1.
                AddItemToInventory(cookingIngredientName,1, "", tItemData.durabilityAmt, tItemData.durabilityAmtMax, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, tItemData.SpecialItemValueModifier);
                Destroy(referenceToCookingIngredients.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Drain button: plays a click sound, returns all ingredients to the inventory and empties the
    /// water through the water manager.
    /// </summary>
    public void ClickedOnCookingDrain()
    {
        referenceAudioScript.PlaySFX("Pickup Item", Vector3.zero, 0.5f, 1);
        ExpelCookingItems();
        // UpdateWaterLevel is called after the height reset so the visual level follows it.
        referenceTo_CookingWaterManager.cookingWaterHeight = 0;
        referenceTo_CookingWaterManager.UpdateWaterLevel();
    }

    /// <summary>
    /// Adds waterTap_IncreaseScaleSpeed per call with no upper limit; the cap is applied later in
    /// SetScaleOfCookingWater.
    /// </summary>
    public void IncreaseHeightOfWater()
    {
        waterTap_WaterScale += waterTap_IncreaseScaleSpeed;
    }

    /// <summary>
    /// Each unit of oil raises the same waterTap_WaterScale as water, by 0.05; the value is not
    /// capped here.
    /// </summary>
    public void CookingSystem_AddOil()
    {
        waterTap_WaterScale += 0.05f;
    }
    /// <summary>
    /// Caps waterTap_WaterScale at waterTap_MaxYScale and applies it as the Y scale of the water
    /// RectTransform, keeping X at 0.343. For example, with a frying pan (max 0.2) and a scale of
    /// 0.25, the stored scale becomes 0.2.
    /// </summary>
    public void SetScaleOfCookingWater()
    {
        if (waterTap_WaterScale >= waterTap_MaxYScale)
        {
            waterTap_WaterScale = waterTap_MaxYScale;
        }
        // Changes the object in referenceToCookingPotWater, so whichever of UpdateCookingPot or
        // UpdateCookingContainerSlot ran last decides what gets scaled.
        referenceToCookingPotWater.GetComponent<RectTransform>().localScale = new Vector3(0.343f, waterTap_WaterScale, 1);
    }

    /// <summary>
    /// Toggles the tap. Turning it off always works. Turning it on needs a container name and a
    /// water height below the container's maximum. Sprites 0 and 2 show the on state; 1 and 3 show
    /// the off state.
    /// </summary>
    public void TurnCookingWaterTapOnOff()
    {
        // TURN OFF
        if (waterTapOn == true)
        {
            referenceAudioScript.PlaySFX("Pickup Item", Vector3.zero, 0.5f, 1);
            waterTapOn = false;
            referenceToCookingWaterTap.GetComponent<SpriteRenderer>().sprite = CookingWaterTapSprites[1];
            referenceTo_WaterTapIndicator.GetComponent<SpriteRenderer>().sprite = CookingWaterTapSprites[3];
        }
        // TURN ON
        else
        {
            // When the pot is full or no container is set, the click does nothing and plays no
            // sound.
            if (!CookingPotNameInSlot.Equals("") && (referenceTo_CookingWaterManager.cookingWaterHeight < referenceTo_CookingWaterManager.maxCookingWaterHeight))
            {
                referenceAudioScript.PlaySFX("Pickup Item", Vector3.zero, 0.5f, 1);
                waterTapOn = true;
                referenceToCookingWaterTap.GetComponent<SpriteRenderer>().sprite = CookingWaterTapSprites[0];
                referenceTo_WaterTapIndicator.GetComponent<SpriteRenderer>().sprite = CookingWaterTapSprites[2];
            }
        }
    }

    /// <summary>
    /// Turns the tap off only if it is on, with the same sound and off sprites as the toggle;
    /// calling it again does nothing.
    /// </summary>
    public void TurnCookingWaterTapOff()
    {
        if(waterTapOn == true)
        {
            referenceAudioScript.PlaySFX("Pickup Item", Vector3.zero, 0.5f, 1);
            waterTapOn = false;
            referenceToCookingWaterTap.GetComponent<SpriteRenderer>().sprite = CookingWaterTapSprites[1];
            referenceTo_WaterTapIndicator.GetComponent<SpriteRenderer>().sprite = CookingWaterTapSprites[3];
        }
    }

    /// <summary>
    /// Toggles cooking power. Turning it on needs a non-empty CookingPotNameInSlot; turning it off
    /// goes through TurnCookingOff. cookingButtonSprites 0 and 2 show on, 1 and 3 show off.
    /// </summary>
    public void TurnCookingOnOff()
    {
        if (cookingOn == true)
        {
            TurnCookingOff();
            
        }
        else
        {
            // With no container set, the click does nothing, plays no sound and cookingOn stays
            // false.
            if (!CookingPotNameInSlot.Equals(""))
            {
                referenceAudioScript.PlaySFX("Pickup Item", Vector3.zero, 0.5f, 1);
                cookingOn = true;
                referenceToCookingButton.GetComponent<SpriteRenderer>().sprite = cookingButtonSprites[0];
                referenceTo_PowerIndicator.GetComponent<SpriteRenderer>().sprite = cookingButtonSprites[2];
            }
        }

        UpdateCookingContainerSFXLoop();
    }

    /// <summary>
    /// Switches power off and shows the off sprites only when it is currently on, so calling it
    /// repeatedly plays no extra sound; UpdateCookingContainerSFXLoop runs either way.
    /// </summary>
    public void TurnCookingOff()
    {
        if (cookingOn == true)
        {
            referenceAudioScript.PlaySFX("Pickup Item", Vector3.zero, 0.5f, 1);
            cookingOn = false;
            referenceToCookingButton.GetComponent<SpriteRenderer>().sprite = cookingButtonSprites[1];
            referenceTo_PowerIndicator.GetComponent<SpriteRenderer>().sprite = cookingButtonSprites[3];
        }
        
        UpdateCookingContainerSFXLoop();
    }

    // Check to see if an item is picked up, and if it is a food item, if it is, then drop it
    public  void DropCookingItem()
    {
        // Runs only while a food item is held on the cursor. Cooking Oil is used up on drop. Other
        // foods are split off as a one-unit ingredient at the mouse position inside the container.
        if (itemIsPickedUp && selectedInventoryItemReference.isFood)
        {
            if (itemIsPickedUp)
            {
                // Oil is matched by exact name, spends one unit from the held stack and raises the
                // water scale instead of creating an ingredient object.
                if (selectedInventoryItemReference.itemName.Equals("Cooking Oil"))
                {
                    CookingSystem_AddOil();
                    SetScaleOfCookingWater();
                    // When the last unit is used, the cursor is cleared before the held object is
                    // destroyed, so nothing refers to it afterwards.
                    selectedInventoryItemReference.stackAmt -= 1;
                    if (selectedInventoryItemReference.stackAmt <= 0)
                    {
                        SetAsNotItemIsPickedUp(null);
                        selectedInventoryItemReference.SetAsNotItemIsPickedUp();
                        Destroy(selectedInventoryItemReference.gameObject);
                    }
                    
                    referenceAudioScript.PlaySFX("Drop Item On Ground", Vector3.zero, 0.5f, 1);
                    return;
                }
                
                // Converts the current mouse screen position to world space through the
                // orthographic cooking camera.
                Vector3 worldPos = referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue()));
                // Ingredients dropped here get a fixed z of -43, while AddCustomCookingItem places
                // them at z 0.
                Vector3 tTransform = new Vector3(worldPos.x, worldPos.y, -43);
                GameObject tNewItem = Instantiate(cookingIngredientPrefab, tTransform, Quaternion.identity);
                tNewItem.transform.SetParent(referenceToCookingIngredients.transform);
                
                
                ItemData tQuickSlotItemData = tNewItem.GetComponent<ItemData>();
                tNewItem.name = selectedInventoryItemReference.itemName;
                tQuickSlotItemData.itemName = selectedInventoryItemReference.itemName;
                // The new ingredient always holds one unit; cooked amount, fish and seed flags,
                // and durability are copied from the held stack.
                tQuickSlotItemData.stackAmt = 1;
                tQuickSlotItemData.maxStackAmt = 99;
                tQuickSlotItemData.canBeSeeds = selectedInventoryItemReference.canBeSeeds;
                tQuickSlotItemData.cookedAmt = selectedInventoryItemReference.cookedAmt;
                tQuickSlotItemData.isFish = selectedInventoryItemReference.isFish;
                tQuickSlotItemData.durabilityAmt = selectedInventoryItemReference.durabilityAmt;
                tQuickSlotItemData.durabilityAmtMax = selectedInventoryItemReference.durabilityAmtMax;
                // The sprite is taken from the held item's UI Image, so the ingredient looks the
                // same as the item on the cursor.
                tNewItem.GetComponent<SpriteRenderer>().sprite = selectedInventoryItemReference.gameObject.GetComponent<UnityEngine.UI.Image>().sprite;
                
                // then, get rid of the item we grabbed
                selectedInventoryItemReference.stackAmt -= 1;
                // Updates the count label: for example, dropping from a stack of 3 leaves 2 and
                // shows "2", dropping from 2 leaves 1 and shows an empty label, and dropping from
                // 1 leaves 0.
                if (selectedInventoryItemReference.stackAmt > 1)
                {
                    // USE the ORG inventory one
                    selectedInventoryItemReference.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = selectedInventoryItemReference.gameObject.GetComponent<ItemData>().stackAmt.ToString();
                }
                else
                {
                    // USE the ORG inventory one
                    selectedInventoryItemReference.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }

                // At 0 the held item is released from the cursor and destroyed, the same as in the
                // oil branch.
                if (selectedInventoryItemReference.stackAmt <= 0)
                {
                    SetAsNotItemIsPickedUp(null);
                    selectedInventoryItemReference.SetAsNotItemIsPickedUp();
                    Destroy(selectedInventoryItemReference.gameObject);
                }

                referenceAudioScript.PlaySFX("Drop Item On Ground", Vector3.zero, 0.5f, 1);
            }
        }
    }

    /// <summary>
    /// Places a named ingredient directly into the container near (tx, ty), for example when
    /// restoring saved cooking state. It sets durability and value modifier, resets cookedAmt to 0,
    /// and sets the cooking timer and burnt flag.
    /// </summary>
    public void AddCustomCookingItem(string cookingIngredientName, float tx, float ty, float timePassed = 0, bool isBurnt = false, int durabilityAmt = 0, int durabilityAmtMax = 0, float SpecialItemValueModifier = 1)
    {
        float tRandAmt = 0.1f;
        // Adds a random offset of up to ±0.1 on each axis so items placed at the same point don't
        // overlap exactly; the Vector2 becomes a Vector3 with z 0.
        Vector2 tTransform = new Vector2( tx + Random.Range(-tRandAmt,tRandAmt), ty + Random.Range(-tRandAmt,tRandAmt));
        GameObject tNewItem = Instantiate(cookingIngredientPrefab, tTransform, Quaternion.identity);
        tNewItem.transform.SetParent(referenceToCookingIngredients.transform);
        
        ItemData tQuickSlotItemData = tNewItem.GetComponent<ItemData>();
        tNewItem.name = cookingIngredientName;
        tQuickSlotItemData.itemName = cookingIngredientName;
        tQuickSlotItemData.setSprite();
        tQuickSlotItemData.stackAmt = 1;
        tQuickSlotItemData.maxStackAmt = 99;
        // cookedAmt is always 0 here; how far cooking has progressed is held in the
        // CookingIngredientData fields set below.
        tQuickSlotItemData.cookedAmt = 0;
        tQuickSlotItemData.durabilityAmt = durabilityAmt;
        tQuickSlotItemData.durabilityAmtMax = durabilityAmtMax;
        tQuickSlotItemData.SpecialItemValueModifier = SpecialItemValueModifier;

        // The prefab must carry a CookingIngredientData component; if it does not, GetComponent
        // returns null and the next assignment throws.
        Torvatra.WelroRex.CookingIngredientData tCookingIngredientData = tQuickSlotItemData.GetComponent<CookingIngredientData>();
        tCookingIngredientData.timePassed = timePassed;
        tCookingIngredientData.isBurnt = isBurnt;
    }
    
    /// <summary>
    /// Lifts a clicked ingredient out of the container onto the cursor as a new one-unit inventory
    /// item, then destroys the ingredient object. Nothing happens while another item is already
    /// held.
    /// </summary>
    public  void TryToPickupCookingItem(GameObject tGameObject)
    {
        // This check keeps a second pickup from replacing the item already on the cursor.
        if (itemIsPickedUp == false)
        {
            ItemData tItemData = tGameObject.GetComponent<ItemData>();
            
            
            // If the item is NOT picked up, then PICK IT UP AND ATTACH IT TO YOUR CURSOR

            string nameThis = tItemData.itemName;
            // make a copy of the gameobject
            GameObject newItem = Instantiate(inventoryItem);

            // set the new item copied to have the values of the item we picked up
            newItem.GetComponent<ItemData>().setExtraItemInfo(nameThis);
            // Only name, stack size, cooked amount and durability are carried onto the cursor
            // item; setSprite is then called and its Sprite is copied into the UI Image.
            newItem.GetComponent<ItemData>().itemName = nameThis;
            newItem.GetComponent<ItemData>().stackAmt = 1;
            newItem.GetComponent<ItemData>().maxStackAmt = 99;
            newItem.GetComponent<ItemData>().cookedAmt = tItemData.cookedAmt;
            newItem.GetComponent<ItemData>().durabilityAmt = tItemData.durabilityAmt;
            newItem.GetComponent<ItemData>().durabilityAmtMax = tItemData.durabilityAmtMax;
            newItem.GetComponent<ItemData>().setSprite();
            newItem.GetComponent<Image>().sprite = newItem.GetComponent<ItemData>().Sprite;
            newItem.name = nameThis;
        
            // The inventory is marked as holding an item before selectedInventoryItemReference is
            // pointed at the new copy, which DropCookingItem later reads.
            SetAsItemIsPickedUp();
            selectedInventoryItemReference = newItem.GetComponent<ItemData>();
            selectedInventoryItemReference.SetAsItemIsPickedUp();
            // set the parent to the picked up inventory transform
            newItem.transform.SetParent(referenceTo_PickedUpInventoryHolder.transform);
            // The count label is a single space, so no number shows for the one-unit item.
            newItem.GetComponentInChildren<TextMeshProUGUI>().text = " ";

            // Delete item from the ground
            Destroy(tGameObject);
        }
    }

    #endregion

}
