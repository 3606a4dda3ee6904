/*
 * Builds the completionist pages of a journal by creating one item slot for each name in a set of
 * category lists. It also keeps the item dictionary whose discovery fields those slots stand for.
 * Section generation walks the lists into two columns, and PlaceCompletionistItem moves the shared
 * tcount/tyCount grid cursor forward after each slot it places. AddItemToDictionary works out
 * prices and heal amounts as entries are registered. Discovery state is then set by finds,
 * exported as parallel arrays for saving, restored by name on load, and cleared by reading names
 * back from the placed slots, so clearing needs the journal built first. The rest covers NPC
 * lookups by partial name, a title-screen confirm menu, pulling scene items in, fridge slot layout
 * and cooking-list getters.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public partial class Inventory : MonoBehaviour
{
    #region Completionist

    /// <summary>
    /// Fills one journal section, numbered 0 to 6, with a slot for every name in that section's
    /// lists; any other number places nothing. Positions are local to the section's container, and
    /// each section keeps a left and a right column that are laid out one after the other.
    /// </summary>
    public void GenerateGrandpasOldJournal_CompletionistSection(int tSectionNumber = 0)
    {
        // Row 0 sits at local y 498, each later row is 20 units lower, and each slot in a row is
        // 20 units to the right of the one before.
        float topY = 498f;
        float leftColumnX = -103f;
        float rightColumnX = 6f;
        float slotSpacingX = 20f;
        float slotSpacingY = 20f;

        // Resets tcount so every list starts at the column's left edge, but leaves tyCount alone
        // so the list continues from the current row. The loop only reads the cursor;
        // PlaceCompletionistItem advances it. For example, 7 items in the left column starting at
        // row 0 land at x -103, -83, -63, -43 and -23 on y 498, then at x -103 and -83 on y 478.
        void PlaceListInJournal(List<string> itemList, float columnX)
        {
            tcount = 0;
            for (int i = 0; i < itemList.Count; i++)
            {
                Vector3 startPos = new Vector3(columnX + tcount * slotSpacingX, topY - tyCount * slotSpacingY, 34.5f);
                PlaceCompletionistItem(startPos, itemList, i, tSectionNumber);
            }
        }

        if (tSectionNumber == 0)
        {
            // Each column starts again from the top row, so the right column resets tyCount to 0
            // before its first list.
            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_NormalFish_Small, leftColumnX);
            PlaceListInJournal(Collectionist_ListOf_NormalFish_Medium, leftColumnX);
            PlaceListInJournal(Collectionist_ListOf_NormalFish_Large, leftColumnX);
            PlaceListInJournal(Collectionist_ListOf_FishWithWeight, leftColumnX);
            PlaceListInJournal(Collectionist_ListOf_MiscFishing, leftColumnX);

            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_FishingBait, rightColumnX);
            // A list that stops partway through a row leaves tyCount on that row, so this
            // increment starts the next list on a fresh row. If the previous list filled its last
            // row exactly, the wrap has already moved down, and this step leaves one empty row
            // between the lists.
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_RareFish, rightColumnX);
        }
        else if (tSectionNumber == 1)
        {
            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_Vegetables, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_FruitAndBerries, leftColumnX);

            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_VegetableSeeds, rightColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_Trees, rightColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_SoilRelated, rightColumnX);
        }
        else if (tSectionNumber == 2)
        {
            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_WildHerbs, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_Flowers, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_Medicine, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_Mushrooms, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_Nuts, leftColumnX);

            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_MiscGather, rightColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_AnimalRelated, rightColumnX);
        }
        else if (tSectionNumber == 3)
        {
            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_Mining, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_RefinedMining, leftColumnX);

            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_Bombs, rightColumnX);
        }
        else if (tSectionNumber == 4)
        {
            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_Tools, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_CardPacks, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_Misc, leftColumnX);

            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_Blueprints, rightColumnX);
        }
        else if (tSectionNumber == 5)
        {
            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_MiscFood, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_CookingContainers, leftColumnX);
            tyCount++;
            PlaceListInJournal(Collectionist_ListOf_Artisan, leftColumnX);

            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_CookedFood, rightColumnX);
        }
        else if (tSectionNumber == 6)
        {
            tyCount = 0;
            PlaceListInJournal(Collectionist_ListOf_SpecialItems, leftColumnX);
        }
    }

    /// <summary>
    /// Creates one slot from the inventoryCompletionistItem prefab, places it in the section
    /// container at the given local position, names it after tempList[tListIndex], and then moves
    /// the shared grid cursor on by one cell.
    /// </summary>
    private void PlaceCompletionistItem(Vector3 tStartPos, List<string> tempList, int tListIndex, int tSectionNumber)
    {
        GameObject completionistItem = Instantiate(inventoryCompletionistItem, Vector3.zero, Quaternion.identity);
        // This child path to the section container is repeated in
        // ResetAllCompletionistForTabNumber and ChangeAllDictionaryItem_Reset_BackToTitleScreen. A
        // change to the journal hierarchy must be made in all three places.
        completionistItem.transform.SetParent(GrandpasOldJournal_TabsRef.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(1).GetChild(tSectionNumber));
        // SetParent without a second argument keeps the world transform, which can change the
        // local scale, so the scale is set back to 1 here, and the position is set as a local one.
        completionistItem.transform.localScale = new Vector3(1f, 1f, 1f);
        completionistItem.transform.localPosition = tStartPos;

        // The slot's ItemData sits on the first child of the new instance. The reset code later
        // reads the item name from that same child.
        ItemData itemData = completionistItem.transform.GetChild(0).GetComponent<ItemData>();
        itemData.itemName = tempList[tListIndex];
        itemData.setSprite();

        // Five slots fit in a row. The fifth slot makes tcount 5, which is more than 4, so the
        // cursor wraps to column 0 of the next row.
        tcount++;
        if (tcount > 4)
        {
            tcount = 0;
            tyCount++;
        }
    }
    #endregion

    #region Item Dictionary

    /// <summary>
    /// Registers an item under its name, deriving its price and heal values from the branch the
    /// name falls into, and starts it as undiscovered with no recorded weight or length.
    /// </summary>
    public void AddItemToDictionary(string itemName, int value, string description, int maxStackAmt, bool isFood = false, int healHpAmt = 0, int healEnergyAmt = 0, bool hasBar = false, string description2 = "", int ageOfMaturityInDays = 0)
    {
        float healMultiplier = 1.5f;
        ItemDictionaryInfo itemInfo = new ItemDictionaryInfo();

        // Any name containing "Seeds" must already have an entry in seedDictionary before this
        // call. Its price is (maturity days + nitrogen + potassium + phosphorus) × 0.33,
        // truncated. For example, 10 days with requirements 2, 1 and 1 gives 14 × 0.33 = 4.62, so
        // the price is 4.
        if (itemName.Contains("Seeds"))
        {
            float seedValueMultiplier = 0.33f;
            SeedDictionaryInfo seedInfo = seedDictionary[itemName];
            // A seed with 0 maturity days is priced as if it took 3 days. With requirements 2, 1
            // and 1 that gives (3 + 4) × 0.33 = 2.31, which becomes 2.
            if (seedInfo.ageOfMaturityInDays == 0)
                value = (int)((3 + seedInfo.nitrogenReq + seedInfo.potassiumReq + seedInfo.phosphorusReq) * seedValueMultiplier);
            else
                value = (int)((seedInfo.ageOfMaturityInDays + seedInfo.nitrogenReq + seedInfo.potassiumReq + seedInfo.phosphorusReq) * seedValueMultiplier);
        }
        else if (Collectionist_ListOf_Vegetables.Equals(itemName))
        {
            int sizeMultiplier = 16;
            string baseVegetableName = itemName;
            if (baseVegetableName.Contains("Large "))
            {
                baseVegetableName = baseVegetableName.Replace("Large ", "");
                sizeMultiplier = 32;
            }
            else if (baseVegetableName.Contains("Small "))
            {
                baseVegetableName = baseVegetableName.Replace("Small ", "");
                sizeMultiplier = 8;
            }

            SeedDictionaryInfo seedInfo = seedDictionary[baseVegetableName + " Seeds"];
            value = seedInfo.ageOfMaturityInDays * sizeMultiplier * (seedInfo.nitrogenReq + seedInfo.potassiumReq + seedInfo.phosphorusReq);
            healHpAmt = (int)(value * 0.5f * healMultiplier);
            healEnergyAmt = (int)(value * 0.75f * healMultiplier);
        }
        else if (Collectionist_ListOf_CookedFood.Contains(itemName))
        {
            // For cooked food, both heal values equal the value × 1.5, truncated, and replace any
            // amounts the caller passed. A value of 20 gives 30 HP and 30 energy.
            healHpAmt = (int)(value * healMultiplier);
            healEnergyAmt = (int)(value * healMultiplier);
        }
        else
        {
            // For other items, HP is value × 0.6 and energy is value × 0.75, truncated and raised
            // to at least 3. A value of 10 gives 6 and 7, while a value of 2 gives 1 and 1, both
            // raised to 3.
            healHpAmt = EnsurePositiveNumberGreater3((int)(value * 0.4f * healMultiplier));
            healEnergyAmt = EnsurePositiveNumberGreater3((int)(value * 0.5f * healMultiplier));
        }

        // Seed entries arrive here with the heal amounts the caller passed, because only the other
        // branches overwrite them.
        itemInfo.value = value;
        itemInfo.description = description;
        itemInfo.maxStackAmt = maxStackAmt;
        itemInfo.isFood = isFood;
        itemInfo.healHpAmt = healHpAmt;
        itemInfo.healEnergyAmt = healEnergyAmt;
        itemInfo.hasBar = hasBar;
        itemInfo.description2 = description2;
        // Discovery fields always start cleared. Only ChangeDictionaryItem_ForCompletionist,
        // ChangeDictionaryItem_ForLoading and the reset methods change them afterwards.
        itemInfo.discoveredItem = false;
        itemInfo.discoveredWeightAmt = 0;
        itemInfo.discoveredLengthAmt = 0;
        itemInfo.ageOfMaturityInDays = 0;
        itemDictionary.Add(itemName, itemInfo);
    }

    /// <summary>
    /// Gives back any number below 3, negatives included, as 3, and any other number unchanged.
    /// </summary>
    public int EnsurePositiveNumberGreater3(int number)
    {
        if (number < 3)
            return 3;
        return number;
    }

    /// <summary>
    /// Marks a registered item as discovered and records the weight and length it was found with. A
    /// name that is not registered is ignored. Omitted arguments store 0, which replaces any
    /// earlier record.
    /// </summary>
    public void ChangeDictionaryItem_ForCompletionist(string tempName, int tWeight = 0, int tLength = 0)
    {
        if (itemDictionary.ContainsKey(tempName))
        {
            ItemDictionaryInfo itemInfo = itemDictionary[tempName];
            itemInfo.discoveredItem = true;
            itemInfo.discoveredWeightAmt = tWeight;
            itemInfo.discoveredLengthAmt = tLength;
            // The edited entry is written back into the dictionary, the step that is required when
            // the stored type is a struct.
            itemDictionary[tempName] = itemInfo;
        }
    }
    #endregion

    #region Menus And Scene

    /// <summary>
    /// Hides every other menu and the HUD panels, shows the confirm dialog, switches gameState to
    /// 900 and sets the click delay counter to -15. It also turns furniture edit mode off and hides
    /// it so nothing stays active behind the dialog.
    /// </summary>
    public void Open_ConfirmGotoTitleScreenFromSettingsMenu()
    {
        closeAllMenus(false);
        ConfirmGotoTitleScreenFromSettingsMenuRef.SetActive(true);
        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
        gameState = 900;
        clickDelayCounter = -15;
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }

    /// <summary>
    /// Only the direct children of the scene data object are checked. Every child that has ItemData
    /// must also carry a suctionPickup component, because that component is read without a null
    /// check.
    /// </summary>
    public void SuctionPickupAllItemsInScene()
    {
        foreach (Transform sceneChild in referenceToSceneData.transform)
        {
            if (sceneChild.gameObject.GetComponent<ItemData>() != null)
                sceneChild.gameObject.GetComponent<suctionPickup>().suction = true;
        }
    }

    /// <summary>
    /// Clears three per-day cutscene flags so that each of those cutscenes can play again.
    /// </summary>
    private void ResetDidSpecificTypeOfCutsceneToday()
    {
        didPenelopeCutsceneToday = false;
        didHaroldCutsceneToday = false;
        didRoseCutsceneToday = false;
    }
    #endregion

    #region NPC

    /// <summary>
    /// Only the first non-null NPC whose object name contains tempNPCName decides the result; later
    /// matches are never checked. A partial name can also match a longer name. The distance test is
    /// inclusive, so with the default range an NPC exactly 2 units away counts as near.
    /// </summary>
    public bool CheckThatNPCIsNearSpecificPosition(string tempNPCName, Vector3 positionMustBeCloseTo, float range = 2f)
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                NPCStats npcStats = npcReferencesArray[i].GetComponent<NPCStats>();
                if (npcStats.name.Contains(tempNPCName))
                {
                    if (Mathf.Abs(Vector3.Distance(npcStats.transform.position, positionMustBeCloseTo)) <= range)
                        return true;
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// An NPC counts as present only if its name matches and the object two levels above it is
    /// active. Matches that fail either test are skipped, and the search goes on to later entries.
    /// </summary>
    public bool ReturnTrueIfThisNPCIsInThisZone(string tempNPCName)
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                NPCStats npcStats = npcReferencesArray[i].GetComponent<NPCStats>();
                if (npcStats.name.Contains(tempNPCName) && npcStats.transform.parent.parent.gameObject.activeSelf)
                {
                    if (ReturnTrueIfIndoors())
                    {
                        // Indoors, only the horizontal gap to the player is tested. A player at x
                        // 10 and an NPC at x 30 are 20 apart, which is under 25, so the result is
                        // true.
                        if (Mathf.Abs(playerReference.transform.position.x - npcStats.transform.position.x) < 25f)
                            return true;
                        return false;
                    }
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Raises the heart level of only the first NPC whose name contains tempNPCName, and stops
    /// there. If no name matches, nothing changes.
    /// </summary>
    public void IncreaseHeartLevelOfSpecificNPC(string tempNPCName, float increaseBy = 0.1f)
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                NPCStats npcStats = npcReferencesArray[i].GetComponent<NPCStats>();
                if (npcStats.name.Contains(tempNPCName))
                {
                    npcStats.IncreaseHeartLevel(increaseBy, false);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Runs for every NPC object that is active itself. It re-enables its NPCStats, sets its AI
    /// state to nothing, ends its dialog, and zeroes its arrival type and dialog number. Each NPC
    /// must have an npcAnimation somewhere under it.
    /// </summary>
    public void SkippingCutsceneNPC()
    {
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null && npcReferencesArray[i].activeSelf)
            {
                NPCStats npcStats = npcReferencesArray[i].GetComponent<NPCStats>();
                npcStats.enabled = true;
                npcStats.GetComponentInChildren<npcAnimation>().ChangeAIStateToNothing();
                npcStats.FinishedDialog();
                npcStats.GetComponentInChildren<npcAnimation>().arrivedType = 0;
                npcStats.GetComponentInChildren<npcAnimation>().dialogNumber = 0;
            }
        }
    }
    #endregion

    #region Inventory Slots

    /// <summary>
    /// Lays 66 fridge slots out as 6 rows of 11, starting from the backpack's start position, which
    /// is read in world space.
    /// </summary>
    public void AlignFridgeInventorySlots()
    {
        Vector3 startPosition = BackpackInventorySlotStartingPositionReference.GetComponent<RectTransform>().position;
        float offsetX = -9.35f;
        float offsetY = 0.85f;
        int column = 0;
        for (int i = 0; i < 66; i++)
        {
            int row = i / 11;
            // The column count never resets; instead, subtracting (row - 1) × 11 × 0.85 cancels it
            // out. For slot 0 this gives x = 9.35 - 9.35 = 0 and y = -0.85 + 0.85 = 0. For slot
            // 11, row 1 and column 11, it gives x = 0 and y = 0.85, so each new row starts at the
            // left edge one step higher.
            Fridge_InventorySlotsRef.transform.GetChild(i).GetComponent<RectTransform>().position = startPosition + new Vector3(0.85f * column - 0.85f * ((row - 1) * 11) + offsetX, 0.85f * (row - 1) + offsetY, 0f);
            column++;
        }
    }

    public void AlignShippingBinInventorySlots()
    {
    }
    #endregion

    #region Save And Load

    /// <summary>
    /// This method and the three that follow each walk itemDictionaryKeys in the same order. Index
    /// i therefore refers to the same item in all four arrays, which only holds if the keys are not
    /// changed between the calls.
    /// </summary>
    public string[] Return_Dictionary_Name()
    {
        string[] names = new string[itemDictionaryKeys.Count];
        int index = 0;
        foreach (string key in itemDictionaryKeys)
        {
            names[index] = key;
            index++;
        }
        return names;
    }

    public bool[] Return_Dictionary_Discovered()
    {
        bool[] discovered = new bool[itemDictionaryKeys.Count];
        int index = 0;
        foreach (string key in itemDictionaryKeys)
        {
            ItemDictionaryInfo itemInfo = itemDictionary[key];
            discovered[index] = itemInfo.discoveredItem;
            index++;
        }
        return discovered;
    }

    public int[] Return_Dictionary_DiscoveredWeight()
    {
        int[] weights = new int[itemDictionaryKeys.Count];
        int index = 0;
        foreach (string key in itemDictionaryKeys)
        {
            ItemDictionaryInfo itemInfo = itemDictionary[key];
            weights[index] = itemInfo.discoveredWeightAmt;
            index++;
        }
        return weights;
    }

    public int[] Return_Dictionary_DiscoveredLength()
    {
        int[] lengths = new int[itemDictionaryKeys.Count];
        int index = 0;
        foreach (string key in itemDictionaryKeys)
        {
            ItemDictionaryInfo itemInfo = itemDictionary[key];
            lengths[index] = itemInfo.discoveredLengthAmt;
            index++;
        }
        return lengths;
    }

    /// <summary>
    /// Restores the saved discovery state for one item by name. Unlike the completionist setter, it
    /// can also set the flag back to false. Names that are not registered are skipped, so entries
    /// from an older save do no harm.
    /// </summary>
    public void ChangeDictionaryItem_ForLoading(string tempName, bool tDiscovered, int tWeight = 0, int tLength = 0)
    {
        if (itemDictionary.ContainsKey(tempName))
        {
            ItemDictionaryInfo itemInfo = itemDictionary[tempName];
            itemInfo.discoveredItem = tDiscovered;
            itemInfo.discoveredWeightAmt = tWeight;
            itemInfo.discoveredLengthAmt = tLength;
            itemDictionary[tempName] = itemInfo;
        }
    }

    /// <summary>
    /// Resets each section container of the journal. Only items that have a placed slot are
    /// cleared, so the journal sections must have been generated first.
    /// </summary>
    public void ChangeAllDictionaryItem_Reset_BackToTitleScreen()
    {
        int sectionCount = GrandpasOldJournal_TabsRef.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(1).childCount;
        for (int i = 0; i < sectionCount; i++)
            ResetAllCompletionistForTabNumber(i);
    }

    /// <summary>
    /// Reads the item name from each slot in the section and clears that item's discovery flag,
    /// weight and length. Dictionary entries that have no slot in this section keep their state.
    /// </summary>
    public void ResetAllCompletionistForTabNumber(int tSectionNumber)
    {
        GameObject section = GrandpasOldJournal_TabsRef.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(1).GetChild(tSectionNumber).gameObject;
        for (int i = 0; i < section.transform.childCount; i++)
        {
            string tItemName = section.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().itemName;
            Debug.Log("tItemName " + tItemName);
            // Every slot's name must be registered in itemDictionary, because it is looked up
            // without a ContainsKey check.
            ItemDictionaryInfo itemInfo = itemDictionary[tItemName];
            itemInfo.discoveredItem = false;
            itemInfo.discoveredWeightAmt = 0;
            itemInfo.discoveredLengthAmt = 0;
            itemDictionary[tItemName] = itemInfo;
        }
    }
    #endregion

    #region Cooking Lists

    /// <summary>
    /// This getter and every one below it returns the field's own list object, so a caller that
    /// changes the returned list changes the one kept here.
    /// </summary>
    public List<string> ReturnList_Cooking_ListOf_Fish()
    {
        return Cooking_ListOf_Fish;
    }

    public List<string> ReturnList_Cooking_ListOf_Egg()
    {
        return Cooking_ListOf_Egg;
    }

    public List<string> ReturnList_Cooking_ListOf_DuckEgg()
    {
        return Cooking_ListOf_DuckEgg;
    }

    public List<string> ReturnList_Cooking_ListOf_EdibleSeafood()
    {
        return Cooking_ListOf_EdibleSeafood;
    }

    public List<string> ReturnList_Cooking_ListOf_Berries()
    {
        return Cooking_ListOf_Berries;
    }

    public List<string> ReturnList_Cooking_ListOf_Fruit()
    {
        return Cooking_ListOf_Fruit;
    }

    public List<string> ReturnList_Cooking_ListOf_AnyLargeVegetable()
    {
        return Cooking_ListOf_AnyLargeVegetable;
    }

    public List<string> ReturnList_Cooking_ListOf_AnyVegetable()
    {
        return Cooking_ListOf_AnyVegetable;
    }

    public List<string> ReturnList_Cooking_ListOf_AnySmallVegetable()
    {
        return Cooking_ListOf_AnySmallVegetable;
    }

    public List<string> ReturnList_Cooking_ListOf_Herb()
    {
        return Cooking_ListOf_Herb;
    }

    public List<string> ReturnList_Cooking_ListOf_Cheese()
    {
        return Cooking_ListOf_Cheese;
    }

    public List<string> ReturnList_Cooking_ListOf_Meat()
    {
        return Cooking_ListOf_Meat;
    }

    public List<string> ReturnList_Cooking_ListOf_Nut()
    {
        return Cooking_ListOf_Nut;
    }

    public List<string> ReturnList_Cooking_ListOf_Mushroom()
    {
        return Cooking_ListOf_Mushroom;
    }

    public List<string> ReturnList_Cooking_ListOf_Octopus()
    {
        return Cooking_ListOf_Octopus;
    }

    public List<string> ReturnList_Cooking_ListOf_Crab()
    {
        return Cooking_ListOf_Crab;
    }

    public List<string> ReturnList_Cooking_ListOf_Milk()
    {
        return Cooking_ListOf_Milk;
    }

    public List<string> ReturnList_Cooking_ListOf_Clam()
    {
        return Cooking_ListOf_Clam;
    }

    public List<string> ReturnList_Cooking_ListOf_NigiriSushi()
    {
        return Cooking_ListOf_NigiriSushi;
    }

    public List<string> ReturnList_Cooking_ListOf_Gumball()
    {
        return Cooking_ListOf_Gumball;
    }

    public List<string> ReturnList_Cooking_ListOf_Grapes()
    {
        return Cooking_ListOf_Grapes;
    }

    public List<string> ReturnList_Cooking_ListOf_Grain()
    {
        return Cooking_ListOf_Grain;
    }

    public List<string> ReturnList_Cooking_ListOf_Shrimp()
    {
        return Cooking_ListOf_Shrimp;
    }

    public List<string> ReturnList_Cooking_ListOf_Snail()
    {
        return Cooking_ListOf_Snail;
    }

    public List<string> ReturnList_Cooking_ListOf_Salmon()
    {
        return Cooking_ListOf_Salmon;
    }

    public List<string> ReturnList_Cooking_ListOf_Squid()
    {
        return Cooking_ListOf_Squid;
    }

    public List<string> ReturnList_Cooking_ListOf_SweetPotato()
    {
        return Cooking_ListOf_SweetPotato;
    }

    public List<string> ReturnList_Cooking_ListOf_Lettuce()
    {
        return Cooking_ListOf_Lettuce;
    }

    public List<string> ReturnList_Cooking_ListOf_Celery()
    {
        return Cooking_ListOf_Celery;
    }

    public List<string> ReturnList_Cooking_ListOf_Potato()
    {
        return Cooking_ListOf_Potato;
    }

    public List<string> ReturnList_Cooking_ListOf_Onion()
    {
        return Cooking_ListOf_Onion;
    }

    public List<string> ReturnList_Cooking_ListOf_Tomato()
    {
        return Cooking_ListOf_Tomato;
    }

    public List<string> ReturnList_Cooking_ListOf_Beet()
    {
        return Cooking_ListOf_Beet;
    }

    public List<string> ReturnList_Cooking_ListOf_Garlic()
    {
        return Cooking_ListOf_Garlic;
    }

    public List<string> ReturnList_Cooking_ListOf_Carrot()
    {
        return Cooking_ListOf_Carrot;
    }

    public List<string> ReturnList_Cooking_ListOf_Spinach()
    {
        return Cooking_ListOf_Spinach;
    }

    public List<string> ReturnList_Cooking_ListOf_BellPepper()
    {
        return Cooking_ListOf_BellPepper;
    }

    public List<string> ReturnList_Cooking_ListOf_Eggplant()
    {
        return Cooking_ListOf_Eggplant;
    }

    public List<string> ReturnList_Cooking_ListOf_Corn()
    {
        return Cooking_ListOf_Corn;
    }

    public List<string> ReturnList_Cooking_ListOf_Cabbage()
    {
        return Cooking_ListOf_Cabbage;
    }

    public List<string> ReturnList_Cooking_ListOf_Cucumber()
    {
        return Cooking_ListOf_Cucumber;
    }

    public List<string> ReturnList_Cooking_ListOf_ChiliPepper()
    {
        return Cooking_ListOf_ChiliPepper;
    }

    public List<string> ReturnList_Cooking_ListOf_Bean()
    {
        return Cooking_ListOf_Bean;
    }

    public List<string> ReturnList_Cooking_ListOf_Radish()
    {
        return Cooking_ListOf_Radish;
    }

    public List<string> ReturnList_Cooking_ListOf_Pumpkin()
    {
        return Cooking_ListOf_Pumpkin;
    }

    public List<string> ReturnList_Cooking_ListOf_Strawberry()
    {
        return Cooking_ListOf_Strawberry;
    }

    public List<string> ReturnList_Cooking_ListOf_Zucchini()
    {
        return Cooking_ListOf_Zucchini;
    }

    public List<string> ReturnList_Cooking_ListOf_Watermelon()
    {
        return Cooking_ListOf_Watermelon;
    }
    #endregion
}
