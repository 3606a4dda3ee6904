/*
 * Rearranges and re-sorts item objects inside UI slot containers by moving each item's transform
 * between slot children, then re-centers each moved item in its slot. Holds smaller game helpers:
 * spawning terrain fixtures on the ground grid with an occupancy check, timed coroutines that
 * launch pet ability projectiles, clearing temporary hair or skin looks, starting a one-time
 * cutscene, and a seeded-exclusion random number picker. The sort methods share one pattern:
 * collect the items in the chosen slot container, sort the list, then hand items out to slots in
 * order. For the player inventory, the first eleven slots are left out; the shipping bin, fridge
 * and storage shed include every slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
using UnityEngine.UI;
using KinematicCharacterController;
using TMPro;

public partial class Inventory : MonoBehaviour
{
    //save/reload options

    public void TabToSwitchBetweenHotbarInventoryRows()//When you tap TAB
    {
        // Move items from the inventory slots to the holding object
        GameObject inventoryCanvas = referenceTo_InventorySlots;
        // The slot count is read once and also serves as the wrap limit for the shifted slot
        // numbers below.
        int inventoryChildCount = inventoryCanvas.transform.childCount;

        for (int i = 0; i < inventoryChildCount; i++)
        {
            // Each item records its current slot index before being moved, because its position in
            // the holding object no longer tells where it came from.
            Transform child = inventoryCanvas.transform.GetChild(i);
            if (child.childCount > 0)
            {
                Transform itemChild = child.GetChild(0);
                itemChild.GetComponent<ItemData>().storedInSlotNumber = i;
                itemChild.SetParent(InventoryItemHoldingGameObject.transform);
            }
        }

        // Move items from the holding object to their new slots
        for (int i = 0; i < InventoryItemHoldingGameObject.transform.childCount; i++)
        {
            ItemData tempItemData = InventoryItemHoldingGameObject.transform.GetChild(i).GetComponent<ItemData>();
            // Shifts every item eleven slots forward, wrapping past the end. With 33 slots, an
            // item from slot 25 gets 36, which is at least 33, so it becomes 33 - 36 = -3.
            // Math.Abs below turns that into slot 3, the same result as 36 - 33.
            tempItemData.storedInSlotNumber += 11;
            if (tempItemData.storedInSlotNumber >= inventoryChildCount)
            {
                tempItemData.storedInSlotNumber = inventoryChildCount - (tempItemData.storedInSlotNumber);
            }
        }

        // SetParent removes the item from the holding object, so child 0 is always the next one
        // still waiting. A for loop over the shrinking child list would skip items.
        while (InventoryItemHoldingGameObject.transform.childCount > 0)
        {
            Transform itemChild = InventoryItemHoldingGameObject.transform.GetChild(0);
            ItemData tempItemData = itemChild.GetComponent<ItemData>();
            // Math.Abs turns the negative wrapped values from the loop above into valid slot
            // indices.
            itemChild.SetParent(inventoryCanvas.transform.GetChild(Math.Abs(tempItemData.storedInSlotNumber)).transform);
        }

        // Reset item positions in the inventory slots
        foreach (Transform slot in inventoryCanvas.transform)
        {
            // Re-centers each item in its new slot. Items keep their old anchored offset after
            // reparenting.
            if (slot.childCount > 0)
            {
                Transform itemChild = slot.GetChild(0);
                itemChild.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            }
        }

        // Update UI elements and button states
        setHotBarInfo(hotbarLocation, false);
        updateHotbarInfo();
        referenceAudioScript.PlaySFX("Naomi Remote Control For Box");
        // Runs after the items have been moved.
        SetAllItemsToOverrideSort();
    }
    /// <summary>
    /// For each occupied slot, turns off overrideSorting on the item's Canvas and on the Canvas of
    /// the item's first child. Both objects must carry a Canvas, or GetComponent returns null and
    /// the assignment throws.
    /// </summary>
    public void SetAllItemsToOverrideSort_ShippingBin()
    {
        for (int i = 0; i < ShippingBin_InventorySlotsRef.transform.childCount; i++)
        {
            if (ShippingBin_InventorySlotsRef.transform.GetChild(i).childCount > 0)
            {
                ShippingBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).GetComponent<Canvas>().overrideSorting = false;
                ShippingBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).transform.GetChild(0).GetComponent<Canvas>().overrideSorting = false;
            }
        }
    }
    /// <summary>
    /// Same pass as the shipping bin version, applied to the fridge slot container.
    /// </summary>
    public void SetAllItemsToOverrideSort_Fridge()
    {
        for (int i = 0; i < Fridge_InventorySlotsRef.transform.childCount; i++)
        {
            if (Fridge_InventorySlotsRef.transform.GetChild(i).childCount > 0)
            {
                Fridge_InventorySlotsRef.transform.GetChild(i).GetChild(0).GetComponent<Canvas>().overrideSorting = false;
                Fridge_InventorySlotsRef.transform.GetChild(i).GetChild(0).transform.GetChild(0).GetComponent<Canvas>().overrideSorting = false;
            }
        }
    }
    /// <summary>
    /// Same pass as the shipping bin version, applied to the storage bin slot container.
    /// </summary>
    public void SetAllItemsToOverrideSort_StorageBin()
    {
        for (int i = 0; i < StorageBin_InventorySlotsRef.transform.childCount; i++)
        {
            if (StorageBin_InventorySlotsRef.transform.GetChild(i).childCount > 0)
            {
                StorageBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).GetComponent<Canvas>().overrideSorting = false;
                StorageBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).transform.GetChild(0).GetComponent<Canvas>().overrideSorting = false;
            }
        }
    }
    /// <summary>
    /// Returns true only when every slot in tempSlotsRef holds an item. While it scans, it tallies
    /// items whose itemName matches tempItemDataQ, split into stacks below maxStackAmt and full
    /// stacks. The tallies go into shared fields that this method only increments and never resets.
    /// It stops at the first empty slot, so the counts then cover only the slots before it.
    /// </summary>
    private bool CountNumberOfItems_ForFullInventory(GameObject tempSlotsRef, ItemData tempItemDataQ)
    {
        for (int i = 0; i < tempSlotsRef.transform.childCount; i++)
        {
            if (tempSlotsRef.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData tempItemData = tempSlotsRef.transform.GetChild(i).GetComponentInChildren<ItemData>();

                if (tempItemData.itemName.Equals(tempItemDataQ.itemName))
                {
                    numberOfItemsThatWereTheSame++;
                    if (tempItemData.stackAmt < tempItemData.maxStackAmt)
                    {
                        numberOfItemsThatWereTheSame_WithStackRoom++;
                    }
                    else
                    {
                        numberOfItemsThatWereTheSame_WithNoStackRoom++;
                    }
                }
            }
            else
            {
                return false; // Return false if one of the slots is empty
            }
        }
        return true; // Return true if all slots are filled
    }
    /// <summary>
    /// Prefab that SpawnItemDanglingFromRoof instantiates as the holder for a dangling item.
    /// </summary>
    public GameObject ItemHangingPrefab;
    private void ResetHairStyleToDefault_WhenSleep()
    {
        // Acts only while a temporary hairstyle is set. It copies the saved default style and
        // color back into the player stats, then rebuilds the player sprite with a coroutine.
        if (YouHaveTemporaryHairstyle == true)
        {
            playerStatsReference.hairType = savedDefaultHairstyleNumber;
            playerStatsReference.hairColorR = savedDefaultHairColor_hairColorR;
            playerStatsReference.hairColorG = savedDefaultHairColor_hairColorG;
            playerStatsReference.hairColorB = savedDefaultHairColor_hairColorB;
            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(0));
            // Clears the flag and zeroes the saved values, so a later temporary style saves fresh
            // defaults.
            YouHaveTemporaryHairstyle = false;
            savedDefaultHairstyleNumber = 0;
            savedDefaultHairColor_hairColorR = 0;
            savedDefaultHairColor_hairColorG = 0;
            savedDefaultHairColor_hairColorB = 0;
            addPopUpToList("Player Face", 1, true, "Your temporary hairstyle wore off!", true, 10 * 60);
        }
    }
    private void ResetSkinToDefault_WhenSleep()
    {
        // Mirrors the hairstyle reset: it restores the saved skin color, rebuilds the sprite,
        // clears the flag and zeroes the saved values.
        if (YouHaveTemporarySkinColor == true)
        {
            playerStatsReference.skinColorR = savedDefaultSkinColor_skinColorR;
            playerStatsReference.skinColorG = savedDefaultSkinColor_skinColorG;
            playerStatsReference.skinColorB = savedDefaultSkinColor_skinColorB;
            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(0));
            YouHaveTemporarySkinColor = false;
            savedDefaultSkinColor_skinColorR = 0;
            savedDefaultSkinColor_skinColorG = 0;
            savedDefaultSkinColor_skinColorB = 0;
            addPopUpToList("Player Face", 1, true, "Your temporary skin tone wore off!", true, 10 * 60);
        }
    }
    /// <summary>
    /// Waits tempWaitTime seconds, then raises the given pet skill with popups suppressed.
    /// </summary>
    public IEnumerator IncreasePetLevelOfSkill_IEnumerator(float tempWaitTime, CreatureStats tempS, int tempSkillType = 0)
    {
        yield return new WaitForSeconds(tempWaitTime);
        // The creature is checked after the wait because it can be gone by the time the delay
        // ends.
        if (tempS != null)
        {
            tempS.dontShowPopups = true;
            tempS.IncreasePetSkill(tempSkillType);
        }
    }
    /// <summary>
    /// Returns true only when a fixture was instantiated. Any exception, such as an out-of-range
    /// grid index, is caught and turned into false.
    /// </summary>
    public bool spawnFixtureOnGrid_ReturnFalseIfTileOccupied(string name, int xPosS, int zPosS, int onlySpawnIfFlatGround = 0, int daysOld = -1, int specialPlacement = 0, bool specialParent = false, GameObject specialParentGameObject = null)
    {
        try
        {
            groundGrid Cachedgrid = t.GetComponent<groundGrid>();
            bool isPositionValid = false;
            // The footprint depends on the name. "Massive" covers four tiles, from xPosS - 1 to
            // xPosS + 2. "Large" covers xPosS and xPosS + 1. Anything else covers one tile.
            // "Massive" is tested first, so a name containing both words uses four tiles. A false
            // entry in gridMapSimplified means the tile is free.
            if (name.Contains("Massive"))
            {
                // Only the x range is bounds-checked against the grid width w. A z out of range
                // throws and ends in the catch block.
                if (xPosS - 1 >= 0 && xPosS + 2 < Cachedgrid.w && Cachedgrid.gridMapSimplified[xPosS - 1, zPosS] == false && Cachedgrid.gridMapSimplified[xPosS, zPosS] == false && Cachedgrid.gridMapSimplified[xPosS + 1, zPosS] == false && Cachedgrid.gridMapSimplified[xPosS + 2, zPosS] == false)
                {
                    isPositionValid = true;
                }
            }
            else if (name.Contains("Large") || name.Contains("Large_FallenStump"))
            {
                if (xPosS + 1 < Cachedgrid.w && Cachedgrid.gridMapSimplified[xPosS, zPosS] == false && Cachedgrid.gridMapSimplified[xPosS + 1, zPosS] == false)
                {
                    isPositionValid = true;
                }
            }
            else if (Cachedgrid.gridMapSimplified[xPosS, zPosS] == false)
            {
                isPositionValid = true;
            }

            if (isPositionValid)
            {
                bool proceedWithSpawn = true;
                // Casts straight down from height 300 over 310 units against the terrain mask. The
                // hit point's height becomes the spawn height.
                ray = new Ray(new Vector3(xPosS + 0.5f, 300, zPosS + 0.5f), new Vector3(0, -1, 0));
                Physics.Raycast(ray, out Cachedhit, 310, terrainMask);
                float tempTreeYAdder = 0;

                if (onlySpawnIfFlatGround == 1)
                {
                    proceedWithSpawn = true;
                }

                if (proceedWithSpawn)
                {
                    // Special placement 1 uses a single tile, a spacing rule against existing
                    // scarecrows, and an optional custom parent.
                    if (specialPlacement == 1)
                    {
                        for (int i = 0; i < tempScarecrowsInScene.Count; i++)
                        {
                            // The spawn is rejected when it lies within 8 units of any scarecrow
                            // on the x axis or on the z axis, whichever matches first. A match on
                            // either axis alone is enough.
                            if (Math.Abs(xPosS - tempScarecrowsInScene[i].transform.position.x) < 8)
                            {
                                return false;
                            }
                            if (Math.Abs(zPosS - tempScarecrowsInScene[i].transform.position.z) < 8)
                            {
                                return false;
                            }
                        }
                        // Marks the tile occupied before instantiating, so later spawn checks see
                        // it taken.
                        SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                        Vector3 tempScarecrowSpawnPos = new Vector3(xPosS + 0.5f, Cachedhit.point.y + tempTreeYAdder, zPosS + 0.5f);

                        // A small random z offset of up to ±0.09 so that neighboring fixtures
                        // don't sit in an exact line.
                        tempScarecrowSpawnPos += new Vector3(0, 0, UnityEngine.Random.Range(-0.09f, 0.09f));
                        GameObject tempScarecrow = Instantiate(Spawn.Load(ReturnEnvironmentalFixturePath(name)) as GameObject, tempScarecrowSpawnPos, Quaternion.identity, specialParent ? specialParentGameObject.transform : referenceToSceneData.transform);
                        tempScarecrow.name = name;
                        tempScarecrow.transform.Rotate(0f, -0.5f, 0f);
                        // Tells the pathfinding graph about the new fixture so that routing
                        // accounts for it.
                        referenceToAstarPath.UpdatePlacedFixture(tempScarecrow);
                    }
                    else
                    {
                        Vector3 tempTreeSpawnPos;

                        if (name.Contains("Massive"))
                        {
                            // Every tile of the four-wide footprint is marked occupied.
                            SetGroundTileData(xPosS - 1, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS + 1, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS + 2, zPosS, 0, 0, true, true, false, false);
                            // x + 1 is the midpoint of the four tiles spanning xPosS - 1 to xPosS
                            // + 3. For the two-tile Large footprint, xPosS to xPosS + 2 also
                            // centers at x + 1.
                            tempTreeSpawnPos = new Vector3(xPosS + 1f, Cachedhit.point.y + tempTreeYAdder, zPosS + 0.5f);
                        }
                        else if (name.Contains("Large"))
                        {
                            SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS + 1, zPosS, 0, 0, true, true, false, false);
                            tempTreeSpawnPos = new Vector3(xPosS + 1f, Cachedhit.point.y + tempTreeYAdder, zPosS + 0.5f);
                        }
                        else
                        {
                            SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                            tempTreeSpawnPos = new Vector3(xPosS + 0.5f, Cachedhit.point.y + tempTreeYAdder, zPosS + 0.5f);
                        }
                        tempTreeSpawnPos += new Vector3(0, 0, UnityEngine.Random.Range(-0.09f, 0.09f));
                        GameObject tempTree = Instantiate(Spawn.Load(ReturnEnvironmentalFixturePath(name)) as GameObject, tempTreeSpawnPos, Quaternion.identity, referenceToSceneData.transform);
                        tempTree.name = name;
                        if (name.Contains("Tree") || name.Contains("Bush"))
                        {
                            // With daysOld left at -1, a new tree or bush gets a random age from
                            // 10 to 15, since the integer Random.Range excludes its upper bound.
                            if (daysOld == -1)
                            {
                                tempTree.transform.GetComponentInChildren<InteractableStump>().ManuallySetAgeOfNewTree(UnityEngine.Random.Range(10, 16));
                            }
                            else
                            {
                                tempTree.transform.GetComponentInChildren<InteractableStump>().ManuallySetAgeOfNewTree(daysOld);
                            }
                        }

                        tempTree.transform.Rotate(0f, -0.5f, 0f);
                        referenceToAstarPath.UpdatePlacedFixture(tempTree);
                    }
                }
                else
                {
                    return false;
                }
                
                return true;
            }
            else
            {
                return false;
            }

        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Closes the buff menu before activating buff option 2.
    /// </summary>
    public void ChooseBuff2()//your 2nd buff option
    {
        string buffChoice = TextRef_BuffChoice2.text;
        Close_ChooseBuffMenu();
        ActivateBuff_Step1(2);
    }
    public void ChooseBuff3()//your 3rd buff option
    {

        string buffChoice = TextRef_BuffChoice3.text;
        Close_ChooseBuffMenu();
        ActivateBuff_Step1(3);

    }
    /// <summary>
    /// Returns true when currentZoneNumber falls in one of these spans, each upper bound exclusive:
    /// 401–409, 1101–1109, 1201–1209, 1301–1309, 1401–1409, 1501–1509 or 1000–1008.
    /// </summary>
    public bool ReturnTrue_IfInZoneWhereCanSpawnBonusRoomOrLadder()
    {
        if ((currentZoneNumber >= 401 && currentZoneNumber < 410)
                    || (currentZoneNumber >= 1101 && currentZoneNumber < 1110)
                    || (currentZoneNumber >= 1201 && currentZoneNumber < 1210)
                    || (currentZoneNumber >= 1301 && currentZoneNumber < 1310)
                    || (currentZoneNumber >= 1401 && currentZoneNumber < 1410)
                    || (currentZoneNumber >= 1501 && currentZoneNumber < 1510)
                    || (currentZoneNumber >= 1000 && currentZoneNumber < 1009))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Type 0 sorts the player inventory and skips its first eleven slots. Types 1, 2 and 3 sort
    /// the shipping bin, the fridge and the storage shed tab currently shown, using all their
    /// slots. Any other value falls back to type 0.
    /// </summary>
    public void SortInventoryByValueAndItemName(int type = 0)
    {
        referenceAudioScript.PlaySFX("Naomi Remote Control For Box");

        bool includeFirstElevenSlots = false;
        GameObject inventorySlots = referenceTo_InventorySlots;

        switch (type)
        {
            case 1:
                includeFirstElevenSlots = true;
                inventorySlots = ShippingBin_InventorySlotsRef;
                break;
            case 2:
                includeFirstElevenSlots = true;
                inventorySlots = Fridge_InventorySlotsRef;
                break;
            case 3:
                includeFirstElevenSlots = true;
                inventorySlots = ReturnStorageShedInventorySlotsRefBasedOnActiveTab();
                break;
        }

        // Sorting happens on a detached list. The slots are rewritten in one pass afterward, so
        // the comparer never sees a half-moved state.
        List<Transform> inventoryItemList = GetInventoryItemList(inventorySlots, includeFirstElevenSlots);
        SortInventoryItemList(inventoryItemList);
        UpdateInventorySlots(inventorySlots, inventoryItemList, includeFirstElevenSlots);
    }

    private List<Transform> GetInventoryItemList(GameObject inventorySlots, bool includeFirstElevenSlots)
    {
        List<Transform> inventoryItemList = new List<Transform>();

        for (int i = 0; i < inventorySlots.transform.childCount; i++)
        {
            Transform inventorySlot = inventorySlots.transform.GetChild(i);

            // Takes only the first child of each occupied slot, and skips slots 0–10 unless they
            // are included.
            if (inventorySlot.transform.childCount > 0 && (includeFirstElevenSlots || i >= 11))
            {
                inventoryItemList.Add(inventorySlot.transform.GetChild(0));
            }
        }

        return inventoryItemList;
    }

    private void SortInventoryItemList(List<Transform> inventoryItemList)
    {
        // Higher value comes first, and ties are broken by itemName ascending. With values 50, 50
        // and 20 named Plum, Apple and Fig, the order is Apple, Plum, Fig.
        inventoryItemList.Sort((x, y) =>
        {
            ItemData xItemData = x.GetComponentInChildren<ItemData>();
            ItemData yItemData = y.GetComponentInChildren<ItemData>();
            int valueComparison = yItemData.value.CompareTo(xItemData.value);
            return valueComparison == 0 ? xItemData.itemName.CompareTo(yItemData.itemName) : valueComparison;
        });
    }

    /// <summary>
    /// Fills eligible slots in order with the sorted items, packing them into the lowest indices.
    /// Moving an item into a slot that still holds another item is harmless, because that other
    /// item is itself moved later in the pass.
    /// </summary>
    private void UpdateInventorySlots(GameObject inventorySlots, List<Transform> inventoryItemList, bool includeFirstElevenSlots)
    {
        int inventoryItemListIndex = 0;

        for (int i = 0; i < inventorySlots.transform.childCount; i++)
        {
            Transform childSlot = inventorySlots.transform.GetChild(i);

            if (includeFirstElevenSlots || i >= 11)
            {
                if (inventoryItemListIndex < inventoryItemList.Count)
                {
                    // worldPositionStays is false, so the item keeps its local layout relative to
                    // the new slot.
                    inventoryItemList[inventoryItemListIndex].SetParent(childSlot, false);
                    inventoryItemListIndex++;
                }
                else
                {
                    // Eligible slots beyond the last sorted item have any remaining children
                    // detached.
                    childSlot.DetachChildren();
                }
            }
        }

        // Zeroes the anchored position of each slot's first item so that moved items sit centered.
        foreach (Transform slot in inventorySlots.transform)
        {
            if (slot.childCount > 0)
            {
                slot.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            }
        }
    }
    /// <summary>
    /// Follows the same container selection and slot rules as SortInventoryByValueAndItemName, but
    /// orders by itemName alone.
    /// </summary>
    public void SortInventoryByItemName(int type = 0)
    {
        referenceAudioScript.PlaySFX("Naomi Remote Control For Box");

        bool includeFirstElevenSlots = false;
        GameObject inventorySlots = referenceTo_InventorySlots;

        switch (type)
        {
            case 1:
                includeFirstElevenSlots = true;
                inventorySlots = ShippingBin_InventorySlotsRef;
                break;
            case 2:
                includeFirstElevenSlots = true;
                inventorySlots = Fridge_InventorySlotsRef;
                break;
            case 3:
                includeFirstElevenSlots = true;
                inventorySlots = ReturnStorageShedInventorySlotsRefBasedOnActiveTab();
                break;
        }

        List<Transform> inventoryItemList = new List<Transform>();

        for (int i = 0; i < inventorySlots.transform.childCount; i++)
        {
            Transform inventorySlot = inventorySlots.transform.GetChild(i);

            if (inventorySlot.transform.childCount > 0)
            {
                if (includeFirstElevenSlots || i >= 11)
                {
                    inventoryItemList.Add(inventorySlot.transform.GetChild(0));
                }
            }
        }

        inventoryItemList.Sort((x, y) =>
        {
            ItemData xItemData = x.GetComponentInChildren<ItemData>();
            ItemData yItemData = y.GetComponentInChildren<ItemData>();
            // String.Compare orders the names alphabetically, ignoring value.
            return String.Compare(xItemData.itemName, yItemData.itemName);
        });

        int inventoryItemListIndex = 0;

        for (int i = 0; i < inventorySlots.transform.childCount; i++)
        {
            Transform childSlot = inventorySlots.transform.GetChild(i);

            if (includeFirstElevenSlots || i >= 11)
            {
                if (inventoryItemListIndex < inventoryItemList.Count)
                {
                    inventoryItemList[inventoryItemListIndex].SetParent(childSlot, false);
                    inventoryItemListIndex++;
                }
                else
                {
                    childSlot.DetachChildren();
                }
            }
        }
    
        foreach (Transform slot in inventorySlots.transform)
        {
            if (slot.childCount > 0)
            {
                slot.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            }
        }
    }
    /// <summary>
    /// Stores the exclusion settings that GenerateRandomNumber reads. A null list becomes an empty
    /// one.
    /// </summary>
    public void RandomNumberGenerator(List<int> excludedNumbers, bool includeExcludedNumbers)
    {
        this.excludedNumbers = excludedNumbers ?? new List<int>();
        this.includeExcludedNumbers = includeExcludedNumbers;
    }
    /// <summary>
    /// The integer Random.Range excludes max, so max + 1 makes max reachable. With min 1, max 3 and
    /// excluded {2}, it draws from 1 to 3 and redraws any 2. When includeExcludedNumbers is true,
    /// the first draw is returned as is.
    /// </summary>
    public int GenerateRandomNumber(int min, int max)
    {
        int randomNumber;

        do
        {
            randomNumber = UnityEngine.Random.Range(min, max + 1);
        } while (!includeExcludedNumbers && excludedNumbers.Contains(randomNumber));

        return randomNumber;
    }

    /// <summary>
    /// Plays the charge sound, waits half a second, then spawns the charging projectile slightly
    /// toward the camera on z.
    /// </summary>
    public IEnumerator PetAbility_ChargingSlimeCow_IEnumerator(Vector3 tempPos, int rotateTo, Vector3 tempTargetPos)
    {
        referenceAudioScript.PlaySFX("SlimeBoss_CowCharging", transform.position, 0.5f);
        yield return new WaitForSeconds(0.5f);
        GameObject tempProjectile = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/Charging Slime Cow"), tempPos + new Vector3(0, 0, -0.01f), Quaternion.identity);
        // rotateTo 0 keeps the projectile's second child facing as authored. Any other value
        // mirrors it on x.
        if (rotateTo == 0)
        {
            tempProjectile.transform.GetChild(1).transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            tempProjectile.transform.GetChild(1).transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        var pos1 = (Vector3)tempPos;
        Vector3 direction = (tempTargetPos - pos1).normalized;
        // The y component is dropped so the projectile travels flat toward the target.
        tempProjectile.GetComponent<LavaCrabProjectile>().direction = new Vector3(direction.x, 0f, direction.z);
    }
    /// <summary>
    /// Uses the same timing and facing as the charging version, but with its own sound and prefab.
    /// </summary>
    public IEnumerator PetAbility_WalkingSlimeBomb_IEnumerator(Vector3 tempPos, int rotateTo, Vector3 tempTargetPos)
    {
        referenceAudioScript.PlaySFX("SlimeBoss_BirthWalkingSlimeBomb", tempPos, 0.5f);
        yield return new WaitForSeconds(0.5f);
        GameObject tempProjectile = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/Walking Slime Bomb"), tempPos + new Vector3(0, 0, -0.01f), Quaternion.identity);
        if (rotateTo == 0)
        {
            tempProjectile.transform.GetChild(1).transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            tempProjectile.transform.GetChild(1).transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        Vector3 pos1 = tempPos + new Vector3(0, 0, 0); //Position of 1st guy
        Vector3 pos2 = tempTargetPos + new Vector3(0, 0, 0);  //Position of 2nd guy
        // Direction is normalized from the x and z differences only, so the bomb moves flat at
        // unit direction regardless of height gaps.
        Vector3 direction = Vector3.Normalize(new Vector3(pos2.x - pos1.x, 0, pos2.z - pos1.z));
        direction = new Vector3(direction.x, 0, direction.z);
        tempProjectile.GetComponent<LavaCrabProjectile>().direction = direction;
    }

    /// <summary>
    /// The completed flag makes this run at most once. Later calls do nothing.
    /// </summary>
    public void StartCutscene_FireworksCelebration()
    {
        if (completed_Cutscene_FireworksCelebration == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            // Counts toward today's cutscene tally and resets the days-since counter.
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            // The player is teleported to the cutscene spot with its sprite, torch and first pet
            // hidden, so only the NPC walk-up is visible.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(140.2f, 80f, 160.78f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            //Make Rufus Switch Zones and Walk To You
            MakeItSoNPCCanWalk("Rufus");
            MakeNPCSwitchToZone("Rufus", "Mountain2 Zone", new Vector3(140.2f, 55f, 145.0f), true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(140.2f, 55f, 145.0f), (10 * 60) + (15 * 3600));
            // Moves the clock forward to at least 23. A later time is kept.
            if (rawTime <= 23)
            {
                rawTime = 23;
            }
            updateClockDisplay();
            // Set last, after all cutscene setup calls have been made.
            completed_Cutscene_FireworksCelebration = true;
        }
    }
    /// <summary>
    /// After delayTime2 seconds, spawns an explosion at tempPos that is turned 180 degrees on z and
    /// moves upward at speed 10.
    /// </summary>
    public IEnumerator SlimeRocketReturn_IEnumerator(float delayTime2, Vector3 tempPos)
    {
        yield return new WaitForSeconds(delayTime2);
        GameObject tempProjectile = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/Slime Rocket Explosion"), tempPos, Quaternion.identity);
        tempProjectile.transform.rotation = Quaternion.Euler(0, 0, 180);
        tempProjectile.GetComponent<LavaCrabProjectile>().direction = Vector3.up;
        tempProjectile.GetComponent<LavaCrabProjectile>().projectileSpeed = 10f;
    }
    /// <summary>
    /// True when current is at most half of max. For example, 50/100 gives true and 51/100 gives
    /// false. With max 0, float division gives infinity or NaN, which both compare false, so the
    /// result is false.
    /// </summary>
    private bool CheckLowHpOrEnergy(int current, int max)
    {
        return (((float)current / (float)max) <= 0.5f);
    }
    /// <summary>
    /// Same as the slime rocket return, with its own prefab, speed 7 and a sound played at this
    /// object's position.
    /// </summary>
    public IEnumerator RocketClawReturn_IEnumerator(float delayTime2, Vector3 tempPos)
    {
        yield return new WaitForSeconds(delayTime2);
        GameObject tempProjectile = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/Rocket Claw Explosion"), tempPos, Quaternion.identity);
        tempProjectile.transform.rotation = Quaternion.Euler(0, 0, 180);
        tempProjectile.GetComponent<LavaCrabProjectile>().direction = Vector3.up;
        tempProjectile.GetComponent<LavaCrabProjectile>().projectileSpeed = 7f;
        referenceAudioScript.PlaySFX("LavaCrabBoss_RetrieveClawExplosion", transform.position, 0.5f);
    }
    /// <summary>
    /// Spawns the hanger prefab under toBeDestroyedReference, then builds a random dangling item
    /// and attaches it to the hanger.
    /// </summary>
    public void SpawnItemDanglingFromRoof(Vector3 tempPos)
    {
        GameObject tempItemObject = Instantiate(ItemHangingPrefab, tempPos, Quaternion.identity);
        tempItemObject.transform.SetParent(toBeDestroyedReference.transform);
        // The item is created at the origin and only positioned after it is parented. Its final
        // spot is set by the local position below.
        GameObject tempItemToSpawn = Instantiate(Spawn.Load("Items/Default Item 2") as GameObject, new Vector3(0, 0, 0), Quaternion.identity);
        ItemData tempItemData = tempItemToSpawn.GetComponent<ItemData>();
        tempItemData.itemName = ReturnRandomDanglingItem();
        // itemName must be set first, because the extra info and sprite are both looked up from
        // it.
        tempItemData.setExtraItemInfo(tempItemData.itemName);
        tempItemData.setSprite();
        tempItemData.isDanglyItem = true;
        tempItemToSpawn.transform.parent = tempItemObject.transform;
        tempItemToSpawn.name = tempItemData.itemName;
        tempItemToSpawn.transform.localPosition = new Vector3(-0.033f, 0.392f, -0.005f);
        tempItemToSpawn.transform.localScale = new Vector3(1, 1, 1);
    }







    //Scenedata stuff


    public bool completed_Cutscene_FireworksCelebration = false;
    /// <summary>
    /// Reset to 0 when the fireworks cutscene starts.
    /// </summary>
    public int daysSinceWatchedRegularRandomNPCCutscene = 0;

    /// <summary>
    /// Incremented each time the fireworks cutscene starts.
    /// </summary>
    public int RegularCutscenesWatchedToday = 0;

}
