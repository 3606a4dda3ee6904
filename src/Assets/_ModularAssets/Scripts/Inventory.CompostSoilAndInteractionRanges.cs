/*
 * Handles four jobs for the player inventory: checking the player's reach, emptying inventory
 * containers, changing soil on the ground grid, and picking random bomb names. The reach checks
 * compare only the x and z offsets between the player and a target against per-action limits, so
 * they test a box and ignore height. The clear methods destroy the item objects held inside UI
 * slot hierarchies and leave the slots themselves in place. useCompost and AddSandClaySilt follow
 * the same steps: raycast to the shared tempV3, truncate it to grid indices, check and update
 * groundGridReference arrays, use up one item, then turn the player and start the planting
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using MoreMountains.Feedbacks;
using Random = UnityEngine.Random;
using System.Collections.Generic;

using UnityEngine.InputSystem;

public partial class Inventory : MonoBehaviour
{





    /// <summary>
    /// Holder whose direct children are the ingredient objects themselves; clearCookingIngredients
    /// destroys those children, not the first child of each slot as the other clear methods do.
    /// </summary>
    public GameObject referenceToCookingIngredients;

    // Fridge Inventory

    public int hotbarLocation = 0;





    /// <summary>
    /// Base tool reach along x; along z the checks add interactionRangeZBonus, so with these values
    /// a tool target passes at up to 1 unit in x and 5 in z.
    /// </summary>
    private float toolsInteractionRange = 1f;
    /// <summary>
    /// Harvesting reach, combined with interactionRangeZBonus the same way as the tool reach;
    /// changing it alters harvesting without touching tools.
    /// </summary>
    private float vegetableHarvestingInteractionRange = 1f;
    /// <summary>
    /// Extra allowance added to the z limit of the tool, axe, harvesting and combat checks, and to
    /// both axes of the hoe and watering can check.
    /// </summary>
    private float interactionRangeZBonus = 4f;
    /// <summary>
    /// Half-width of the square drop area: both the x and z offsets from the player must be at most
    /// 5.
    /// </summary>
    private float dropItemInteractionRange = 5f;
    /// <summary>
    /// Base for the hoe and watering can check; with the bonus added on both axes it gives a 5 by 5
    /// half-width square.
    /// </summary>
    private float toolsInteractionRange_HoeWateringCan = 1f;






    /// <summary>
    /// Box test on the x and z offsets between the hit object's transform and the player, ignoring
    /// y; both must be at most 4.1, so offsets (4, -4.1) pass and an x offset of 4.2 fails.
    /// </summary>
    public bool RayWithinPlayerInteractionRange(RaycastHit2D hit)
    {
        if (Mathf.Abs(hit.transform.position.z - playerReference.transform.position.z) <= 4.1f
            && Mathf.Abs(hit.transform.position.x - playerReference.transform.position.x) <= 4.1f)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Uses the hit object's transform position, not the contact point. With the current fields the
    /// limits are 1 in x and 1 + 4 = 5 in z, so a target 0.8 to the side and 4.5 ahead passes,
    /// while one 1.2 to the side fails.
    /// </summary>
    public bool RayWithinPlayerInteractionRange_Tools(RaycastHit2D hit)
    {
        if (Mathf.Abs(hit.transform.position.z - playerReference.transform.position.z) <= (toolsInteractionRange + interactionRangeZBonus)
            && Mathf.Abs(hit.transform.position.x - playerReference.transform.position.x) <= toolsInteractionRange)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// The name match is a case-sensitive substring test. Names containing "Giant" get 4 more on
    /// both axes, giving 5 in x and 9 in z. Any other name, including the default, gets the
    /// ordinary tool limits of 1 in x and 5 in z.
    /// </summary>
    public bool RayWithinPlayerInteractionRange_Tools_Axe(RaycastHit2D hit, string tempTargetName = "")
    {
        if (tempTargetName.Contains("Giant"))
        {
            if (Mathf.Abs(hit.transform.position.z - playerReference.transform.position.z) <= (toolsInteractionRange + interactionRangeZBonus + 4f)
                && Mathf.Abs(hit.transform.position.x - playerReference.transform.position.x) <= (toolsInteractionRange + 4f))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            if (Mathf.Abs(hit.transform.position.z - playerReference.transform.position.z) <= (toolsInteractionRange + interactionRangeZBonus)
                && Mathf.Abs(hit.transform.position.x - playerReference.transform.position.x) <= toolsInteractionRange)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }


    /// <summary>
    /// Same shape as the tool check but reads vegetableHarvestingInteractionRange, so the current
    /// limits are 1 in x and 5 in z.
    /// </summary>
    public bool RayWithinPlayerInteractionRange_VegetableHarvesting(RaycastHit2D hit)
    {
        if (Mathf.Abs(hit.transform.position.z - playerReference.transform.position.z) <= (vegetableHarvestingInteractionRange + interactionRangeZBonus)
            && Mathf.Abs(hit.transform.position.x - playerReference.transform.position.x) <= vegetableHarvestingInteractionRange)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Takes a world point instead of a raycast hit, such as a stored hit point, and applies the
    /// same 1 in x and 5 in z limits as the tool check.
    /// </summary>
    public bool RayWithinPlayerInteractionRange_ToolsV3(Vector3 tempV3)
    {
        if (Mathf.Abs(tempV3.z - playerReference.transform.position.z) <= (toolsInteractionRange + interactionRangeZBonus)
            && Mathf.Abs(tempV3.x - playerReference.transform.position.x) <= toolsInteractionRange)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Unlike the other tool checks, the bonus is added on both axes, giving 5 in x and 5 in z; a
    /// tile 3 units to the side passes here but fails the plain tool check.
    /// </summary>
    public bool RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Vector3 tempV3)
    {
        if (Mathf.Abs(tempV3.z - playerReference.transform.position.z) <= (toolsInteractionRange_HoeWateringCan + interactionRangeZBonus)
            && Mathf.Abs(tempV3.x - playerReference.transform.position.x) <= (toolsInteractionRange_HoeWateringCan + interactionRangeZBonus))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Reuses the tool fields, so changing toolsInteractionRange or interactionRangeZBonus also
    /// changes combat reach (currently 1 in x, 5 in z).
    /// </summary>
    public bool RayWithinPlayerCombatRange(RaycastHit2D hit)
    {
        if (Mathf.Abs(hit.transform.position.z - playerReference.transform.position.z) <= (toolsInteractionRange + interactionRangeZBonus)
            && Mathf.Abs(hit.transform.position.x - playerReference.transform.position.x) <= toolsInteractionRange)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 3D variant: measures from the ray's contact point hit.point, not the hit object's transform,
    /// within a square of half-width 5 on x and z.
    /// </summary>
    public bool RayWithinPlayerDropItemRange(RaycastHit hit)
    {
        if (Mathf.Abs(hit.point.z - playerReference.transform.position.z) <= dropItemInteractionRange
            && Mathf.Abs(hit.point.x - playerReference.transform.position.x) <= dropItemInteractionRange)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 2D variant of the drop check, measured from the hit object's transform position with the
    /// same 5-unit half-width.
    /// </summary>
    public bool RayWithinPlayerDropItemRange2D(RaycastHit2D hit)
    {
        if (Mathf.Abs(hit.transform.position.z - playerReference.transform.position.z) <= dropItemInteractionRange
            && Mathf.Abs(hit.transform.position.x - playerReference.transform.position.x) <= dropItemInteractionRange)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Each child of referenceTo_InventorySlots is a slot, and only its first child, the item
    /// object, is destroyed. Empty slots are skipped and the slots stay. Destroy takes effect at
    /// the end of the frame, so childCount and indexes stay stable during the loop.
    /// </summary>
    public void clearPlayerInventory()
    {
        // should iterate over the player inventory, clean everything.
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).childCount > 0)
            {
                GameObject t = referenceTo_InventorySlots.transform.GetChild(i).GetChild(0).gameObject;

                Destroy(t);
            }
        }
    }

    /// <summary>
    /// Same slot-by-slot clearing as the player inventory, applied to the fridge slot container.
    /// </summary>
    public void clearFridgeInventory()
    {
        // should iterate over the fridge inventory, clean everything.
        for (int i = 0; i < Fridge_InventorySlotsRef.transform.childCount; i++)
        {
            if (Fridge_InventorySlotsRef.transform.GetChild(i).childCount > 0)
            {
                GameObject t = Fridge_InventorySlotsRef.transform.GetChild(i).GetChild(0).gameObject;

                Destroy(t);
            }
        }
    }

    /// <summary>
    /// Same slot-by-slot clearing, applied to the shipping bin slot container.
    /// </summary>
    public void clearShippingBinInventory()
    {
        // should iterate over the shipping bin inventory, clean everything.
        for (int i = 0; i < ShippingBin_InventorySlotsRef.transform.childCount; i++)
        {
            if (ShippingBin_InventorySlotsRef.transform.GetChild(i).childCount > 0)
            {
                GameObject t = ShippingBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).gameObject;

                Destroy(t);
            }
        }
    }

    /// <summary>
    /// Destroys every direct child, with no slot level in between. Counting upward while destroying
    /// works because Destroy defers removal, so childCount does not shrink inside this loop.
    /// </summary>
    public void clearCookingIngredients()
    {
        // should iterate over the cooking inventory, clean everything.
        for (int i = 0; i < referenceToCookingIngredients.transform.childCount; i++)
        {
            GameObject t = referenceToCookingIngredients.transform.GetChild(i).gameObject;

            Destroy(t);
        }
    }

    /// <summary>
    /// The first tab's slots are always cleared; tabs 2 to 6 are cleared only under the tier
    /// condition below.
    /// </summary>
    public void clearStorageBinInventory()
    {
        // should iterate over the storage bin inventory, clean everything.

        for (int i = 0; i < StorageBin_InventorySlotsRef.transform.childCount; i++)
        {
            if (StorageBin_InventorySlotsRef.transform.GetChild(i).childCount > 0)
            {
                GameObject t = StorageBin_InventorySlotsRef.transform.GetChild(i).GetChild(0).gameObject;

                Destroy(t);
            }
        }

        // Only a tier of exactly 2 clears tabs 2 to 6; at any other tier the items in those tabs
        // are left in place.
        if (PlayerStorageShedTierLevel == 2)
        {
            // Tab 2
            GameObject tempGameObject = StorageBin_InventorySlotsRef_Tab2;
            for (int j = 0; j < tempGameObject.transform.childCount; j++)
            {
                if (tempGameObject.transform.GetChild(j).childCount > 0)
                {
                    GameObject t = tempGameObject.transform.GetChild(j).GetChild(0).gameObject;

                    Destroy(t);
                }
            }

            // Tab 3
            tempGameObject = StorageBin_InventorySlotsRef_Tab3;
            for (int j = 0; j < tempGameObject.transform.childCount; j++)
            {
                if (tempGameObject.transform.GetChild(j).childCount > 0)
                {
                    GameObject t = tempGameObject.transform.GetChild(j).GetChild(0).gameObject;

                    Destroy(t);
                }
            }

            // Tab 4
            tempGameObject = StorageBin_InventorySlotsRef_Tab4;
            for (int j = 0; j < tempGameObject.transform.childCount; j++)
            {
                if (tempGameObject.transform.GetChild(j).childCount > 0)
                {
                    GameObject t = tempGameObject.transform.GetChild(j).GetChild(0).gameObject;

                    Destroy(t);
                }
            }

            // Tab 5
            tempGameObject = StorageBin_InventorySlotsRef_Tab5;
            for (int j = 0; j < tempGameObject.transform.childCount; j++)
            {
                if (tempGameObject.transform.GetChild(j).childCount > 0)
                {
                    GameObject t = tempGameObject.transform.GetChild(j).GetChild(0).gameObject;

                    Destroy(t);
                }
            }

            // Tab 6
            tempGameObject = StorageBin_InventorySlotsRef_Tab6;
            for (int j = 0; j < tempGameObject.transform.childCount; j++)
            {
                if (tempGameObject.transform.GetChild(j).childCount > 0)
                {
                    GameObject t = tempGameObject.transform.GetChild(j).GetChild(0).gameObject;

                    Destroy(t);
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when compost was applied to a tilled tile. It returns false on a missed
    /// raycast, a tile that fails the plant or till test, fully maxed NPK, or a caught exception.
    /// holdingCompost picks the item from the picked-up holder instead of the selected hotbar slot.
    /// </summary>
    public bool useCompost(bool holdingCompost = false, bool IsSmartInteraction = false)
    {
        bool raycasthitSuccess = false;

        if (IsSmartInteraction)
        {
            // Cast straight down onto the smart interaction tile.
            ray = new Ray(UseCompost_SmartInteractionV3 + new Vector3(0f, 0.5f, 0f), Vector3.down);
            // The ray starts 0.5 above the stored smart-interaction point and goes 3 units down
            // against terrainMask, so terrain up to 2.5 below that point is still hit.
            if (Physics.Raycast(ray, out Cachedhit, 3f, terrainMask))
            {
                tempV3 = Cachedhit.point;

                raycasthitSuccess = true;
            }
        }
        else
        {
            // First, keep the mouse raycast, and set it to tempeV3.
            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            // The ray runs from the camera through the cursor for up to 100 units. ray, Cachedhit
            // and tempV3 are shared members, so each call overwrites them.
            if (Physics.Raycast(ray, out Cachedhit, 100, terrainMask))
            {
                tempV3 = Cachedhit.point;

                raycasthitSuccess = true;
            }
        }

        try
        {
            if (raycasthitSuccess)
            {
                // The cast truncates toward zero, so a hit at x 3.7, z 5.2 addresses cell (3, 5).
                // An index outside the grid throws, and the catch below handles it.
                int x = (int)tempV3.x;
                int z = (int)tempV3.z;

                // The flag becomes true when the tile is not marked in gridMapSimplified, or when
                // it is marked and a scene-data child with PlantLogic lies within 0.5 in x and z
                // of the hit. A marked tile with no such child leaves it false, and the method
                // ends with false.
                bool doesNOTHaveAPlantOnTile = false;

                if (groundGridReference.gridMapSimplified[x, z])
                {
                    // Scans each direct child of referenceToSceneData. GetComponentInChildren also
                    // checks the child itself, and the break stops at the first match.
                    for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
                    {
                        if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null)
                        {
                            if (Math.Abs(tempV3.x - referenceToSceneData.transform.GetChild(i).transform.position.x) < 0.5f &&
                                    Math.Abs(tempV3.z - referenceToSceneData.transform.GetChild(i).transform.position.z) < 0.5f)
                            {
                                doesNOTHaveAPlantOnTile = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    doesNOTHaveAPlantOnTile = true;
                }

                // Also requires a till depth above zero; an untilled tile returns false without a
                // pop-up or using up an item.
                if (doesNOTHaveAPlantOnTile && groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                {

                    ///////////////
                    /// FIRST: CHECK  IF THE QUANTITIES ARE MAXED OUT ALREADY

                    if (groundGridReference.gridMapSimplifiedNitrogenLevels[x, z] >= 100 &&
                        groundGridReference.gridMapSimplifiedPotassiumLevels[x, z] >= 100 &&
                        groundGridReference.gridMapSimplifiedPhosphorusLevels[x, z] >= 100)
                    {
                        // Found the item.
                        ItemData idScript = null;

                        // Reached only when nitrogen, potassium and phosphorus are all at least
                        // 100. The item is looked up only to name the pop-up, and nothing is used
                        // up. A tile with just one nutrient at 100 still accepts compost.
                        if (holdingCompost)
                        {
                            idScript = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
                        }
                        else
                        {
                            idScript = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();
                        }

                        addPopUpToList(idScript.itemName, 1, true, "NPK levels are maxed out!", true, 215);

                        referenceAudioScript.PlaySFX("Can't Place");
                        // Set to -10 on this rejection, while success sets it to 0.
                        clickDelayCounter = -10;
                        return false;
                    }

                    /////////////

                    // Found the item.
                    ItemData itemData = null;

                    // Fetched again for the application path; which holder is read must match
                    // where the player actually holds the compost.
                    if (holdingCompost)
                    {
                        itemData = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
                    }
                    else
                    {
                        itemData = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();
                    }

                    // N, K, P and B are added to nitrogen, potassium, phosphorus and bioactivity.
                    // The integer Random.Range excludes its maximum, so Green Compost gives N 5 or
                    // 6, K and P 0 to 2, and B 0 or 1. Names must match exactly; any other name
                    // leaves all four at zero, yet the tile is still updated and one item is used
                    // up.
                    int N = 0;
                    int K = 0;
                    int P = 0;
                    int B = 0;

                    if (itemData.itemName.Equals("Green Compost"))
                    {
                        N = Random.Range(5, 7);
                        K = Random.Range(0, 3);
                        P = Random.Range(0, 3);
                        B = Random.Range(0, 2);
                    }
                    else if (itemData.itemName.Equals("Quality Green Compost"))
                    {
                        // Quality Green Compost roughly doubles the nitrogen roll to 10 to 12,
                        // with K and P 0 to 4 and B 0 to 2.
                        N = Random.Range(10, 13);
                        K = Random.Range(0, 5);
                        P = Random.Range(0, 5);
                        B = Random.Range(0, 3);
                    }
                    else if (itemData.itemName.Equals("Brown Compost"))
                    {
                        // Brown Compost mirrors Green Compost with potassium as the main nutrient:
                        // K 5 or 6.
                        N = Random.Range(0, 3);
                        K = Random.Range(5, 7);
                        P = Random.Range(0, 3);
                        B = Random.Range(0, 2);
                    }
                    else if (itemData.itemName.Equals("Quality Brown Compost"))
                    {
                        N = Random.Range(0, 5);
                        K = Random.Range(10, 13);
                        P = Random.Range(0, 5);
                        B = Random.Range(0, 3);
                    }
                    else if (itemData.itemName.Equals("Compost"))
                    {
                        // Plain Compost favours phosphorus: P 5 or 6, N 0 to 2, and K and B each 0
                        // or 1.
                        N = Random.Range(0, 3);
                        K = Random.Range(0, 2);
                        P = Random.Range(5, 7);
                        B = Random.Range(0, 2);
                    }
                    else if (itemData.itemName.Equals("Quality Compost"))
                    {
                        N = Random.Range(0, 5);
                        K = Random.Range(0, 5);
                        P = Random.Range(10, 13);
                        B = Random.Range(0, 3);
                    }
                    else if (itemData.itemName.Equals("Vermicompost"))
                    {
                        // Vermicompost is balanced: each of N, K and P is 2 to 4, and B is 2 or 3.
                        N = Random.Range(2, 5);
                        K = Random.Range(2, 5);
                        P = Random.Range(2, 5);
                        B = Random.Range(2, 4);
                    }
                    else if (itemData.itemName.Equals("Quality Vermicompost"))
                    {
                        // The quality version gives 4 to 8 for each of N, K and P, and 2 to 6 for
                        // B.
                        N = Random.Range(4, 9);
                        K = Random.Range(4, 9);
                        P = Random.Range(4, 9);
                        B = Random.Range(2, 7);
                    }
                    else if (itemData.itemName.Equals("Special Compost"))
                    {
                        // Special Compost gives 5 to 10 to all four values.
                        N = Random.Range(5, 11);
                        K = Random.Range(5, 11);
                        P = Random.Range(5, 11);
                        B = Random.Range(5, 11);
                    }
                    else if (itemData.itemName.Equals("Poor Compost"))
                    {
                        // Poor Compost gives 0 or 1 to each value, so it can add nothing at all.
                        N = Random.Range(0, 2);
                        K = Random.Range(0, 2);
                        P = Random.Range(0, 2);
                        B = Random.Range(0, 2);
                    }

                    // Card Bonus E
                    if (CardBonus_CompostIsMoreEffective >= 1)
                    {
                        // While the card counter is at least 1, every use shows this pop-up and
                        // adds another 1 or 2 to each of the four values, whatever the compost
                        // type.
                        addPopUpToList("Card Pack", 1, true, "Compost Is More Effective.", true, 215);

                        N += Random.Range(1, 3);
                        K += Random.Range(1, 3);
                        P += Random.Range(1, 3);
                        B += Random.Range(1, 3);
                    }

                    // Card Bonus END

                    AddToCardQuestValue("Growing Tutorial E", 1, 0);

                    // The raw sums are written before normalizeNPKRangedLevel runs, so nitrogen at
                    // 98 plus a roll of 6 briefly holds 104 until that call.
                    groundGridReference.gridMapSimplifiedNitrogenLevels[x, z] += N;
                    groundGridReference.gridMapSimplifiedPotassiumLevels[x, z] += K;
                    groundGridReference.gridMapSimplifiedPhosphorusLevels[x, z] += P;
                    groundGridReference.gridMapSimplifiedBioactivityLevels[x, z] += B;

                    groundGridReference.normalizeNPKRangedLevel(x, z);


                    referenceAudioScript.PlaySFX("Plants Seeds", tempV3);
                    clickDelayCounter = 0;

                    int tempN = groundGridReference.gridMapSimplifiedNitrogenLevels[x, z];
                    int tempK = groundGridReference.gridMapSimplifiedPotassiumLevels[x, z];
                    int tempP = groundGridReference.gridMapSimplifiedPhosphorusLevels[x, z];

                    // One item is used per application. At a stack of 1 or less the object is
                    // destroyed, and when it came from the picked-up holder
                    // SetAsNotItemIsPickedUp(null) is called. Otherwise the count drops and the
                    // label is rewritten, so 3 becomes "2" and 2 becomes a blank label, because a
                    // single item shows no number.
                    if (itemData.stackAmt <= 1)
                    {
                        Destroy(itemData.gameObject);

                        if (holdingCompost)
                        {
                            SetAsNotItemIsPickedUp(null);
                        }
                    }
                    else
                    {
                        itemData.stackAmt--;

                        itemData.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();

                        if (itemData.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                        {
                            itemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                        }
                    }

                    // Ensure the player faces the target tile as the animation plays.
                    RotateTowardsObjectV3(tempV3);

                    // Reuses the sapling planting animation flags; resetting the counter to 0
                    // restarts that animation.
                    playerAnimationReference.doActionPlantingSaplingAnimation = true;
                    playerAnimationReference.doActionPlantingSaplingAnimationCounter = 0;

                    return true;
                }
            }
        }
        catch (Exception e)
        {
            // Any exception in the block above, such as an out-of-range grid index or a missing
            // ItemData, is logged and the method falls through to return false.
            Debug.LogError("An error occurred: " + e.Message);
        }

        return false;
    }


    /// <summary>
    /// type 0 adds sand, 1 clay and 2 silt. Any other type value skips the max check, the
    /// rebalancing and the pop-up, but still uses up an item and returns true. There is no
    /// try/catch here, so an out-of-range grid index propagates to the caller.
    /// </summary>
    public bool AddSandClaySilt(int type = 0, bool holdingDirtBag = false, bool IsSmartInteraction = false)
    {
        bool raycasthitSuccess = false;

        if (IsSmartInteraction)
        {
            // Cast straight down onto the smart interaction tile.
            ray = new Ray(AddSandClaySilt_SmartInteractionV3 + new Vector3(0f, 0.5f, 0f), Vector3.down);
            if (Physics.Raycast(ray, out Cachedhit, 3f, terrainMask))
            {
                tempV3 = Cachedhit.point;

                raycasthitSuccess = true;
            }
        }
        else
        {
            // First, keep the mouse raycast, and set it to tempeV3.
            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            if (Physics.Raycast(ray, out Cachedhit, 100, terrainMask))
            {
                tempV3 = Cachedhit.point;

                raycasthitSuccess = true;
            }
        }


        if (raycasthitSuccess)
        {
            int x = (int)tempV3.x;
            int z = (int)tempV3.z;

            // Remember Decals.
            string rememberDecalName = ReturnDecalNameAtPosition(x, z);

            // The tile test is the reverse of useCompost's: the tile must not be marked in
            // gridMapSimplified, and it must be tilled.
            if (!groundGridReference.gridMapSimplified[x, z] && groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
            {
                // First Check if the quantity is maxed out already.

                if (type == 0)
                {
                    // Sand at 99 or more blocks the action with a pop-up and sound;
                    // clickDelayCounter goes to 0 and no item is used.
                    if (groundGridReference.gridMapSimplifiedSandLevels[x, z] >= 99)
                    {
                        addPopUpToList("Sand on Soil", 1, true, "Sand levels are maxed out!", true, 215);

                        referenceAudioScript.PlaySFX("Can't Place");
                        clickDelayCounter = 0;
                        return false;
                    }
                }
                else if (type == 1)
                {
                    // Same 99 cap and rejection path for clay.
                    if (groundGridReference.gridMapSimplifiedClayLevels[x, z] >= 99)
                    {
                        addPopUpToList("Clay on Soil", 1, true, "Clay levels are maxed out!", true, 215);

                        referenceAudioScript.PlaySFX("Can't Place");
                        clickDelayCounter = 0;
                        return false;
                    }
                }
                else if (type == 2)
                {
                    // Same 99 cap and rejection path for silt.
                    if (groundGridReference.gridMapSimplifiedSiltLevels[x, z] >= 99)
                    {
                        addPopUpToList("Silt on Soil", 1, true, "Silt levels are maxed out!", true, 215);

                        referenceAudioScript.PlaySFX("Can't Place");
                        clickDelayCounter = 0;
                        return false;
                    }
                }


                // DO THE FUNCTION
                int recipeRandomAmount = 10;

                // Do the rebalanced logic calculations.
                if (type == 0)
                {
                    // Up to 10 steps each raise sand by 1 and lower clay or silt by 1, so the sum
                    // of the three is unchanged. From sand 40, clay 30, silt 30, ten steps give
                    // sand 50 with clay plus silt 50. The loop stops early if sand reaches 99.
                    for (int i = 0; i < recipeRandomAmount; i++)
                    {
                        if (groundGridReference.gridMapSimplifiedSandLevels[x, z] < 99)
                        {
                            groundGridReference.gridMapSimplifiedSandLevels[x, z]++;
                        }
                        else
                        {
                            break;
                        }

                        // Each step picks clay or silt with equal odds. If the picked one is at 1
                        // or below, the other is lowered instead.
                        int getRandomLess = Random.Range(0, 2);
                        if (getRandomLess == 0)
                        {
                            if (groundGridReference.gridMapSimplifiedClayLevels[x, z] > 1)
                            {
                                groundGridReference.gridMapSimplifiedClayLevels[x, z]--;
                            }
                            else
                            {
                                groundGridReference.gridMapSimplifiedSiltLevels[x, z]--;
                            }
                        }
                        else if (getRandomLess == 1)
                        {
                            if (groundGridReference.gridMapSimplifiedSiltLevels[x, z] > 1)
                            {
                                groundGridReference.gridMapSimplifiedSiltLevels[x, z]--;
                            }
                            else
                            {
                                groundGridReference.gridMapSimplifiedClayLevels[x, z]--;
                            }
                        }
                    }
                }
                else if (type == 1)
                {
                    // Clay follows the same pattern, with sand and silt as the components lowered.
                    for (int i = 0; i < recipeRandomAmount; i++)
                    {
                        if (groundGridReference.gridMapSimplifiedClayLevels[x, z] < 99)
                        {
                            groundGridReference.gridMapSimplifiedClayLevels[x, z]++;
                        }
                        else
                        {
                            break;
                        }

                        int getRandomLess = Random.Range(0, 2);
                        if (getRandomLess == 0)
                        {
                            if (groundGridReference.gridMapSimplifiedSandLevels[x, z] > 1)
                            {
                                groundGridReference.gridMapSimplifiedSandLevels[x, z]--;
                            }
                            else
                            {
                                groundGridReference.gridMapSimplifiedSiltLevels[x, z]--;
                            }
                        }
                        else if (getRandomLess == 1)
                        {
                            if (groundGridReference.gridMapSimplifiedSiltLevels[x, z] > 1)
                            {
                                groundGridReference.gridMapSimplifiedSiltLevels[x, z]--;
                            }
                            else
                            {
                                groundGridReference.gridMapSimplifiedSandLevels[x, z]--;
                            }
                        }
                    }
                }
                else if (type == 2)
                {
                    // Silt follows the same pattern, with clay and sand as the components lowered.
                    for (int i = 0; i < recipeRandomAmount; i++)
                    {
                        if (groundGridReference.gridMapSimplifiedSiltLevels[x, z] < 99)
                        {
                            groundGridReference.gridMapSimplifiedSiltLevels[x, z]++;
                        }
                        else
                        {
                            break;
                        }

                        int getRandomLess = Random.Range(0, 2);
                        if (getRandomLess == 0)
                        {
                            if (groundGridReference.gridMapSimplifiedClayLevels[x, z] > 1)
                            {
                                groundGridReference.gridMapSimplifiedClayLevels[x, z]--;
                            }
                            else
                            {
                                groundGridReference.gridMapSimplifiedSandLevels[x, z]--;
                            }
                        }
                        else if (getRandomLess == 1)
                        {
                            if (groundGridReference.gridMapSimplifiedSandLevels[x, z] > 1)
                            {
                                groundGridReference.gridMapSimplifiedSandLevels[x, z]--;
                            }
                            else
                            {
                                groundGridReference.gridMapSimplifiedClayLevels[x, z]--;
                            }
                        }
                    }
                }

                /////////////

                groundGridReference.SetSoilTextureName(x, z);

                // Texture change to soil.
                string rememberDecalName2 = ReturnDecalNameAtPosition(x, z);

                // The decal is redrawn only when the soil texture name changed. The old decal is
                // removed, the soil decal is placed, and then the water decal is placed again from
                // the tile's water amount, since removing the decal at that position would
                // otherwise leave no water decal.
                if (!rememberDecalName.Equals(rememberDecalName2))
                {
                    if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                    {
                        RemoveDecalAtPosition(x, z);
                        placeSoilDecalForLoading(x, z, groundGridReference);

                        // Remember water..
                        placeWaterDecalForLoading(x, z, groundGridReference.gridMapSimplifiedWaterAmt[x, z]);
                    }
                }


                // Success path: the planting sound plays at the tile and clickDelayCounter is
                // reset to 0.
                referenceAudioScript.PlaySFX("Plants Seeds", tempV3);
                clickDelayCounter = 0;

                ItemData itemData = null;

                if (holdingDirtBag)
                {
                    itemData = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
                }
                else
                {
                    itemData = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();
                }

                // Uses up one item the same way as useCompost: destroy at 1, and clear the
                // picked-up state when held; otherwise decrement, blanking the label at 1.
                if (itemData.stackAmt <= 1)
                {
                    Destroy(itemData.gameObject);

                    if (holdingDirtBag)
                    {
                        SetAsNotItemIsPickedUp(null);
                    }
                }
                else
                {
                    itemData.stackAmt--;

                    itemData.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();

                    if (itemData.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        itemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }
                }

                /// Pop up adding
                if (type == 0)
                {
                    // The success pop-up is chosen by type; other type values show none.
                    addPopUpToList("Sand on Soil", 1, true, "Added Sand to Soil.", true, 215);
                }
                else if (type == 1)
                {
                    addPopUpToList("Clay on Soil", 1, true, "Added Clay to Soil.", true, 215);
                }
                else if (type == 2)
                {
                    addPopUpToList("Silt on Soil", 1, true, "Added Silt to Soil.", true, 215);
                }

                // Ensure the player faces the target tile as the animation plays.
                RotateTowardsObjectV3(tempV3);

                playerAnimationReference.doActionPlantingSaplingAnimation = true;
                playerAnimationReference.doActionPlantingSaplingAnimationCounter = 0;

                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Builds a new list of 24 names on each call. The integer Random.Range excludes its maximum,
    /// so indexes 0 to 23 are drawn and each name has a 1 in 24 chance.
    /// </summary>
    public string Return_RandomBombName()
    {
        List<string> myStringList = new List<string>();

        myStringList.Add("Tiny Bomb");
        myStringList.Add("Bomb");
        myStringList.Add("Fast Bomb");
        myStringList.Add("Magic Bomb");
        myStringList.Add("Fireworks");
        myStringList.Add("Magnetic Bomb");
        myStringList.Add("Dynamite");
        myStringList.Add("Ice Bomb");
        myStringList.Add("Star Bomb");
        myStringList.Add("Soil Bomb");

        myStringList.Add("Cake Bomb");
        myStringList.Add("Egg Bomb");
        myStringList.Add("Enchanted Bomb");
        myStringList.Add("Sticky Bomb");
        myStringList.Add("Cherry Bomb");
        myStringList.Add("Toxic Bomb");
        myStringList.Add("Plastic Explosive");
        myStringList.Add("Magnetic Dynamite");
        myStringList.Add("Offtune Bomb");
        myStringList.Add("Spooky Bomb");
        myStringList.Add("Time Bomb");
        myStringList.Add("Menacing Bomb");

        myStringList.Add("Golden Bomb");
        myStringList.Add("Nuclear Bomb");


        // Generate a random index
        int randomIndex = Random.Range(0, myStringList.Count);

        // Return the string at the random index
        return myStringList[randomIndex];
    }

    /// <summary>
    /// A 20-name subset of Return_RandomBombName without Dynamite, Plastic Explosive, Magnetic
    /// Dynamite and Nuclear Bomb; each remaining name has a 1 in 20 chance.
    /// </summary>
    public string Return_RandomNormalBombName()
    {
        List<string> myStringList = new List<string>();

        myStringList.Add("Tiny Bomb");
        myStringList.Add("Bomb");
        myStringList.Add("Fast Bomb");
        myStringList.Add("Magic Bomb");
        myStringList.Add("Fireworks");
        myStringList.Add("Magnetic Bomb");
        myStringList.Add("Ice Bomb");
        myStringList.Add("Star Bomb");
        myStringList.Add("Soil Bomb");

        myStringList.Add("Cake Bomb");
        myStringList.Add("Egg Bomb");
        myStringList.Add("Enchanted Bomb");
        myStringList.Add("Sticky Bomb");
        myStringList.Add("Cherry Bomb");
        myStringList.Add("Toxic Bomb");
        myStringList.Add("Offtune Bomb");
        myStringList.Add("Spooky Bomb");
        myStringList.Add("Time Bomb");
        myStringList.Add("Menacing Bomb");

        myStringList.Add("Golden Bomb");


        // Generate a random index
        int randomIndex = Random.Range(0, myStringList.Count);

        // Return the string at the random index
        return myStringList[randomIndex];
    }

    /// <summary>
    /// Returns true for every input without reading its arguments, so any check built on it always
    /// passes.
    /// </summary>
    private bool CheckIfSeedTypeCanBePlantedOnTile(int x, int z, bool holdingSeeds = false)
    {
        return true;
    }

}
