/*
 * Handles three jobs for the inventory: timed coroutines that take single items out of inventory
 * slots, weed and plant harvesting, and building the Old Mines level out of prefab modules. The
 * loss coroutines each wait, then walk every slot's first child, decrement its stack, fix the
 * label and destroy it at zero. HarvestWeed rolls up to eight item slots based on substrings of
 * the weed type. It then either adds the items to the inventory with staggered pop-ups or spawns
 * them on the terrain, and finally rolls extra drops for active card bonuses.
 * Generate_OldMines_LevelTerrain places nine modules and records each one in four parallel lists.
 * Load_MineModulesForZone rebuilds modules from those lists, reading them as blocks of nine per
 * zone starting at zone 401, so entries must stay aligned and in order.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using TMPro;
using UnityEngine.InputSystem;
using Newtonsoft.Json;
using System;
using UnityEngine.EventSystems;
using MoreMountains.Tools;

public partial class Inventory : MonoBehaviour
{


    /// <summary>
    /// Live module instances. Both the generate and load methods append to this list, and nothing
    /// here removes from it.
    /// </summary>
    public List<GameObject> ListOf_MinesModules;
    /// <summary>
    /// Parallel to the module-number, x and z lists: index i in all four describes the same module.
    /// Generate adds one entry to each per module, nine per call.
    /// </summary>
    public List<int> ListOf_MinesModules_ZoneNumber;
    /// <summary>
    /// Index into OldMines_ProceduralModules. Generate uses 0 for the first room, 1 for the final
    /// room and 2 to 6 for random rooms, since the int overload of Random.Range excludes its upper
    /// bound.
    /// </summary>
    public List<int> ListOf_MinesModules_ModuleNumber;
    /// <summary>
    /// World x read back after placement. Height is always 50 when generating and loading, so it is
    /// not stored.
    /// </summary>
    public List<float> ListOf_MinesModules_XPos;
    /// <summary>
    /// World z, stored the same way as x.
    /// </summary>
    public List<float> ListOf_MinesModules_ZPos;
    /// <summary>
    /// Module prefabs, indexed by the stored module number. The indices used here reach 6, so at
    /// least seven prefabs are needed.
    /// </summary>
    public GameObject[] OldMines_ProceduralModules;



    /// <summary>
    /// Gives each occupied slot an independent 1-in-18 chance (Range(0,18) yields 0 to 17) to lose
    /// one item. Items flagged rejectShipping, and names containing "Interior" or "Blueprint", are
    /// spared.
    /// </summary>
    public System.Collections.IEnumerator LoseRandomItemsInInventoryOnEnergy(float delayTime = 2f)
    {
        // WaitForSeconds runs on scaled time, so a zero Time.timeScale holds the removal back.
        yield return new WaitForSeconds(delayTime);

        // Each child of the slots container is one slot; an occupied slot holds its item as its
        // first child.
        for(int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            //not empty and energy has hit zero
            if(referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0 && UnityEngine.Random.Range(0,18) == 0)
            {
                // The ItemData sits on the slot's first child, and its stack label is a
                // TextMeshProUGUI somewhere beneath that child.
                ItemData itemData = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();

                //only destroy some items
                if (itemData.rejectShipping == false && itemData.itemName.Contains("Interior") == false && itemData.itemName.Contains("Blueprint") == false)
                {
                    //pop ups
                    addPopUpToList(itemData.itemName, 1, true, TRRef.T("Lost", true) + " " + TRRef.T(itemData.itemName, true), true, 400);

                    //remove
                    itemData.stackAmt--;
                    // The label is rewritten from the decremented stack before the checks below,
                    // so a stack going from 1 to 0 briefly shows "0" until the destroy takes
                    // effect.
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();

                    // A stack of exactly one shows no number: a stack of 2 drops to 1 and its
                    // label becomes empty.
                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }

                    //If it's 0, destroy it
                    if (itemData.stackAmt <= 0)
                    {
                        // Destroy takes effect at the end of the frame, so the loop can keep
                        // reading later slots without the child indices shifting.
                        Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes one item from every slot whose item name exactly equals tItemNameToConsume, so two
    /// stacks of the same item each lose one. With the default empty name, only items whose name is
    /// empty match.
    /// </summary>
    public System.Collections.IEnumerator LoseItemInInventoryOnDeath(float delayTime = 2f, string tItemNameToConsume = "")
    {
        // The wait runs on scaled time, so nothing is removed before delayTime passes.
        yield return new WaitForSeconds(delayTime);

        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            //not empty
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                // Same slot layout as in the random loss coroutine: the item is the slot's first
                // child.
                ItemData itemData = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();

                // An exact, case-sensitive string comparison; partial names do not match.
                if(tItemNameToConsume == itemData.itemName)
                {
                    //pop ups
                    addPopUpToList(itemData.itemName, 1, true, TRRef.T("Lost", true) + " " + TRRef.T(itemData.itemName, true), true, 215);

                    //remove
                    itemData.stackAmt--;
                    // Same label handling as the random loss: the new count is written first, then
                    // an empty label for 1 and a destroy at 0.
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();

                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }

                    //If it's 0, destroy it
                    if (itemData.stackAmt <= 0)
                    {
                        // The object goes at the end of the frame, so later slots in this loop are
                        // unaffected.
                        Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rolls the drops, plays a pull-out sound, delivers each filled slot, then applies the card
    /// bonuses. When isBeingPulledOut is true, drops go straight into the inventory; otherwise they
    /// spawn on the terrain at tPos.
    /// </summary>
    public void HarvestWeed(string weedType, Vector3 tPos, bool isBeingPulledOut = false)
    {
        //Determine weed harvest
        bool flag_harvest1 = false;
        // Each slot holds at most one item. A later successful roll for the same slot replaces the
        // earlier item rather than adding to it.
        string harvestItem1 = "";
        bool flag_harvest2 = false;
        string harvestItem2 = "";
        bool flag_harvest3 = false;
        string harvestItem3 = "";
        bool flag_harvest4 = false;
        string harvestItem4 = "";
        bool flag_harvest5 = false;
        string harvestItem5 = "";
        bool flag_harvest6 = false;
        string harvestItem6 = "";
        bool flag_harvest7 = false;
        string harvestItem7 = "";
        bool flag_harvest8 = false;
        string harvestItem8 = "";

        //Custom seed names and odds
        if (weedType.Contains("Mushroom"))
        {
            // The weed-type branches are an else-if chain matched by substring, so order decides
            // the branch: a type containing both "Mushroom" and "Flower" takes this branch.
            AddToCardQuestValue("Foraging Quest", 1, 1);


            flag_harvest1 = true;
            // Slot 1 is filled unconditionally for mushrooms.
            harvestItem1 = "Spongy Material";

            // Range(0, 5) returns 0 to 4, so each of these checks succeeds one time in five, a 20%
            // chance.
            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest2 = true; harvestItem2 = ReturnMushroomItemName();
            }

            // The else-if rolls again only when the first roll fails: Spongy Material lands in
            // slot 3 with a chance of 4/5 × 1/5 = 16%.
            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest3 = true; harvestItem3 = "Common Mushroom";
            }
            else if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest3 = true; harvestItem3 = "Spongy Material";
            }

            if (UnityEngine.Random.Range(0, 6) == 0)
            {
                flag_harvest4 = true; harvestItem4 = "Spongy Material";
            }

            // Big mushrooms get a second, 1-in-2 roll on slot 4. Slot 4 is then filled with a
            // chance of 1 − (5/6 × 1/2) = 7/12, about 58%.
            if (weedType.Contains("Big") == true && UnityEngine.Random.Range(0, 2) == 0)
            {
                flag_harvest4 = true; harvestItem4 = "Spongy Material";
            }
        }
        else if (weedType.Contains("Flower"))
        {
            AddToCardQuestValue("Foraging Quest", 1, 1);


            flag_harvest1 = true;
            // Slot 1 is filled unconditionally for flowers, as with mushrooms.
            harvestItem1 = "Plant Fibre";

            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest2 = true; harvestItem2 = ReturnFlowerItemName();
            }

            // The rare roll comes after the common one, so when both succeed the rare flower
            // replaces the common one in slot 2.
            if (UnityEngine.Random.Range(0, 50) == 0)
            {
                flag_harvest2 = true; harvestItem2 = ReturnFlowerItemName_Rare();
            }

            // Same two-step roll as the mushroom branch: the flower item has a 20% chance and
            // Plant Material 16%.
            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest3 = true; harvestItem3 = ReturnFlowerItemName();
            }
            else if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest3 = true; harvestItem3 = "Plant Material";
            }

            if (UnityEngine.Random.Range(0, 6) == 0)
            {
                flag_harvest4 = true; harvestItem4 = "Plant Material";
            }

            // Same as for mushrooms: Big flowers fill slot 4 about 58% of the time.
            if (weedType.Contains("Big") == true && UnityEngine.Random.Range(0, 2) == 0)
            {
                flag_harvest4 = true; harvestItem4 = "Plant Material";
            }
        }
        else if (weedType.Contains("Puffytail"))
        {
            AddToCardQuestValue("Foraging Quest", 1, 1);

            // Puffytail has a single 1-in-4 roll and can yield nothing.
            if (UnityEngine.Random.Range(0, 4) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Spongy Material";
            }
        }
        else if (weedType.Contains("Underwater"))
        {
            // The Underwater and Cactus branches call AddToCardQuestValue at no point, unlike the
            // other weed types.
            if (UnityEngine.Random.Range(0, 8) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Seaweed";
            }

            if (UnityEngine.Random.Range(0, 8) == 0)
            {
                flag_harvest2 = true; harvestItem2 = "Algae";
            }

            if (UnityEngine.Random.Range(0, 12) == 0)
            {
                flag_harvest3 = true; harvestItem3 = "Nori";
            }
        }
        else if (weedType.Contains("Cactus"))
        {
            if (UnityEngine.Random.Range(0, 4) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Spongy Material";
            }

            if(UnityEngine.Random.Range(0, 4) == 0)
            {
                flag_harvest2 = true; harvestItem2 = "Cactus Meat";
            }
        }
        else if (weedType.Contains("Beach Weed"))
        {
            // "Beach Weed" has to be tested before the plain "Weed" branch below, because any type
            // containing it also contains "Weed".
            AddToCardQuestValue("Foraging Quest", 1);


            if (UnityEngine.Random.Range(0, 4) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Plant Fibre";
            }

            if (UnityEngine.Random.Range(0, 4) == 0)
            {
                flag_harvest2 = true; harvestItem2 = "Plant Material";
            }

            // Range(0, 299) gives a 1-in-299 chance. A success replaces any Plant Material already
            // rolled into slot 2.
            if (UnityEngine.Random.Range(0, 299) == 0)
            {
                flag_harvest2 = true; harvestItem2 = "Dung Ball";
            }
        }
        else if (weedType.Contains("Weed"))
        {
            AddToCardQuestValue("Foraging Quest", 1);


            // Ordinary weeds give Plant Fibre half the time.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Plant Fibre";
            }

            // Slot 2 is shared with the sapling roll further down; if both succeed, the sapling
            // replaces the herb.
            if (UnityEngine.Random.Range(0, 30) == 0)
            {
                flag_harvest2 = true; harvestItem2 = ReturnHerbName();
            }

            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest3 = true; harvestItem3 = "";
                // The values 0 to 4 each map to one of five common seed names with equal odds, so
                // each seed has a 20% × 20% = 4% chance per harvest.
                int tRandomNum = UnityEngine.Random.Range(0, 5);
                if (tRandomNum == 0) { harvestItem3 = "Leafy Seeds"; }
                else if (tRandomNum == 1) { harvestItem3 = "Rooted Seeds"; }
                else if (tRandomNum == 2) { harvestItem3 = "Plump Seeds"; }
                else if (tRandomNum == 3) { harvestItem3 = "Fibrous Seeds"; }
                else if (tRandomNum == 4) { harvestItem3 = "Wild Root Seeds"; }
            }

            if (UnityEngine.Random.Range(0, 30) == 0)
            {
                flag_harvest2 = true; harvestItem2 = ReturnCommonTreeSaplingItemName();
            }

            if (UnityEngine.Random.Range(0, 50) == 0)
            {
                // The uncommon seed (1 in 50) can be replaced by the rare seed roll below (1 in
                // 500), which writes the same slot.
                flag_harvest4 = true; harvestItem4 = ReturnRandomUncommonSeedNameFromWeed();
            }

            if (UnityEngine.Random.Range(0, 500) == 0)
            {
                flag_harvest4 = true; harvestItem4 = ReturnRandomRareSeedNameFromWeed();
            }
        }
        else if (weedType.Contains("Wild Sunflower"))
        {
            // This branch is reached only when the type contains none of the earlier substrings,
            // including "Weed".
            AddToCardQuestValue("Foraging Quest", 1);


            if (UnityEngine.Random.Range(0, 10) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Sunflower Seeds";
            }

            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                flag_harvest2 = true; harvestItem2 = "Plant Fibre";
            }

            if (UnityEngine.Random.Range(0, 30) == 0)
            {
                flag_harvest3 = true; harvestItem3 = ReturnHerbName();
            }

            // Uses the same five-way seed pick as the weed branch, but puts the result in slot 4.
            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                flag_harvest4 = true; harvestItem4 = "";
                int tRandomNum = UnityEngine.Random.Range(0, 5);
                if (tRandomNum == 0) { harvestItem4 = "Leafy Seeds"; }
                else if (tRandomNum == 1) { harvestItem4 = "Rooted Seeds"; }
                else if (tRandomNum == 2) { harvestItem4 = "Plump Seeds"; }
                else if (tRandomNum == 3) { harvestItem4 = "Fibrous Seeds"; }
                else if (tRandomNum == 4) { harvestItem4 = "Wild Root Seeds"; }
            }
        }


        //Small chance of extra material when nothing was found
        if (weedType.Contains("Mushroom"))
        {
            // Only slots 1 to 4 are tested here. On a 1-in-100 roll, all eight slots are filled
            // with the same material.
            if(!flag_harvest1 && !flag_harvest2 && !flag_harvest3 && !flag_harvest4 && UnityEngine.Random.Range(0,100) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Spongy Material";
                flag_harvest2 = true; harvestItem2 = "Spongy Material";
                flag_harvest3 = true; harvestItem3 = "Spongy Material";
                flag_harvest4 = true; harvestItem4 = "Spongy Material";
                // Slots 5 to 8 are written only in these two fallback blocks.
                flag_harvest5 = true; harvestItem5 = "Spongy Material";
                flag_harvest6 = true; harvestItem6 = "Spongy Material";
                flag_harvest7 = true; harvestItem7 = "Spongy Material";
                flag_harvest8 = true; harvestItem8 = "Spongy Material";
            }
        }

        //Small chance of extra material when nothing was found
        if (weedType.Contains("Flower"))
        {
            if(!flag_harvest1 && !flag_harvest2 && !flag_harvest3 && !flag_harvest4 && UnityEngine.Random.Range(0,100) == 0)
            {
                flag_harvest1 = true; harvestItem1 = "Plant Material";
                flag_harvest2 = true; harvestItem2 = "Plant Material";
                flag_harvest3 = true; harvestItem3 = "Plant Material";
                flag_harvest4 = true; harvestItem4 = "Plant Material";
                flag_harvest5 = true; harvestItem5 = "Plant Material";
                flag_harvest6 = true; harvestItem6 = "Plant Material";
                flag_harvest7 = true; harvestItem7 = "Plant Material";
                flag_harvest8 = true; harvestItem8 = "Plant Material";
            }
        }



        //Sound when pulled out
        if (isBeingPulledOut)
        {
            // The non-short-circuit | gives the same result as ||. The success sound plays when
            // any of slots 1 to 4 holds an item.
            if (flag_harvest1 | flag_harvest2 | flag_harvest3 | flag_harvest4)
            {
                referenceAudioScript.PlaySFX("MiscFX_PullingMushroomOutOfGround_Success");
            }
            else
            {
                referenceAudioScript.PlaySFX("MiscFX_PullingMushroomOutOfGround_Failure");
            }
        }


        // Counts items already delivered in this harvest. The n-th item (from 0) waits 0.1 + 0.25n
        // seconds and passes 0.2 + 0.2n as the last argument; for the third item, n = 2 gives 0.6
        // and 0.6.
        int tCounter = 0;

        //Items
        if (flag_harvest1 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem1, 0.2f + (tCounter * 0.2f)));
                // The inventory gets the item right away, whatever the delay passed to the pop-up
                // coroutine.
                AddItemToInventory(harvestItem1, 1); tCounter++;
            }
            else
            {
                // Terrain drops appear 3 units above tPos and do not advance tCounter, because
                // only the pop-ups are staggered.
                spawnItemOnTerrainOnly(harvestItem1, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        if (flag_harvest2 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem2, 0.2f + (tCounter * 0.2f)));
                AddItemToInventory(harvestItem2, 1); tCounter++;
            }
            else
            {
                spawnItemOnTerrainOnly(harvestItem2, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        if (flag_harvest3 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem3, 0.2f + (tCounter * 0.2f)));
                AddItemToInventory(harvestItem3, 1); tCounter++;
            }
            else
            {
                spawnItemOnTerrainOnly(harvestItem3, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        if (flag_harvest4 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem4, 0.2f + (tCounter * 0.2f)));
                AddItemToInventory(harvestItem4, 1); tCounter++;
            }
            else
            {
                spawnItemOnTerrainOnly(harvestItem4, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        // Slots 5 to 8 follow exactly the same delivery rule as slots 1 to 4.
        if (flag_harvest5 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem5, 0.2f + (tCounter * 0.2f)));
                AddItemToInventory(harvestItem5, 1); tCounter++;
            }
            else
            {
                spawnItemOnTerrainOnly(harvestItem5, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        if (flag_harvest6 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem6, 0.2f + (tCounter * 0.2f)));
                AddItemToInventory(harvestItem6, 1); tCounter++;
            }
            else
            {
                spawnItemOnTerrainOnly(harvestItem6, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        if (flag_harvest7 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem7, 0.2f + (tCounter * 0.2f)));
                AddItemToInventory(harvestItem7, 1); tCounter++;
            }
            else
            {
                spawnItemOnTerrainOnly(harvestItem7, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        if (flag_harvest8 == true)
        {
            if (isBeingPulledOut)
            {
                StartCoroutine(AddItemAboveHeadDelay_Normal(0.1f + (tCounter * 0.25f), harvestItem8, 0.2f + (tCounter * 0.2f)));
                AddItemToInventory(harvestItem8, 1); tCounter++;
            }
            else
            {
                spawnItemOnTerrainOnly(harvestItem8, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        //Card upgrades
        if (CardBonus_MoreScytheDrops >= 1 && UnityEngine.Random.Range(0, 7) == 0)
        {
            addPopUpToList("Scythe", 1, true, "More Scythe Drops.", true, 215);

            if (flag_harvest1 == true)
            {
                spawnItemOnTerrainOnly(harvestItem1, tPos + new Vector3(0, 3f, 0), true);
            }

            if (flag_harvest2 == true)
            {
                spawnItemOnTerrainOnly(harvestItem2, tPos + new Vector3(0, 3f, 0), true);
            }

            if (flag_harvest3 == true)
            {
                spawnItemOnTerrainOnly(harvestItem3, tPos + new Vector3(0, 3f, 0), true);
            }

            if (flag_harvest4 == true)
            {
                spawnItemOnTerrainOnly(harvestItem4, tPos + new Vector3(0, 3f, 0), true);
            }
        }

        // No random roll here. While the bonus is 1 or more, every harvest spawns three rare herbs
        // and adds to the quest value; the bonus counter itself is not changed in this method.
        if (CardBonus_NextHerbFoundIsRare >= 1)
        {
            addPopUpToList("Scythe", 1, true, "Next Herb Found Is Rare.", true, 215);

            spawnItemOnTerrainOnly(ReturnRareHerbName(), tPos + new Vector3(0, 3f, 0), true);
            spawnItemOnTerrainOnly(ReturnRareHerbName(), tPos + new Vector3(0, 3f, 0), true);
            spawnItemOnTerrainOnly(ReturnRareHerbName(), tPos + new Vector3(0, 3f, 0), true);

            AddToCardQuestValue("Next Herb Found Is Rare", 1);
        }

        // A 1-in-15 chance of one rare seed, spawned 3 units above tPos like the other bonus
        // drops.
        if (CardBonus_ChanceToFindBetterSeeds >= 1 && UnityEngine.Random.Range(0, 15) == 0)
        {
            addPopUpToList("Scythe", 1, true, "Chance To Find Better Seeds.", true, 215);

            spawnItemOnTerrainOnly(ReturnRareSeedItemName(), tPos + new Vector3(0, 3f, 0), true);
        }

        // A 1-in-7 chance of an ordinary herb; the rare herb bonus below is a separate 1-in-13
        // roll, so both can fire on the same harvest.
        if (CardBonus_FindMoreHerbs >= 1 && UnityEngine.Random.Range(0, 7) == 0)
        {
            addPopUpToList("Scythe", 1, true, "Find More Herbs.", true, 215);

            spawnItemOnTerrainOnly(ReturnHerbName(), tPos + new Vector3(0, 3f, 0), true);
        }

        if (CardBonus_FindMoreRareHerbs >= 1 && UnityEngine.Random.Range(0, 13) == 0)
        {
            addPopUpToList("Scythe", 1, true, "Find More Rare Herbs.", true, 215);

            spawnItemOnTerrainOnly(ReturnRareHerbName(), tPos + new Vector3(0, 3f, 0), true);
        }

        //Bottle of Luck
        if(CardBonus_BottleOfLuck >= 1 && UnityEngine.Random.Range(0, 30) == 0)
        {
            // The herb name is picked once so that the pop-up text and the spawned item match.
            string tHerbName = ReturnHerbName();
            addPopUpToList("Card Pack", 1, true, TRRef.T("Bottle Of Luck. Found",true) + " " + TRRef.T(tHerbName, true) + TRRef.T(".", true), true, 215);
            // Luck drops spawn lower and slightly back, at offset (0, 1, −0.5), and pass an extra
            // 1f argument that the other spawns leave out.
            spawnItemOnTerrainOnly(tHerbName, tPos + new Vector3(0, 1f, -0.5f), true, 1f);
        }
        //Lucky Clover
        if (CardBonus_LuckyClover >= 1 && UnityEngine.Random.Range(0, 20) == 0)
        {
            string tHerbName = "Clover";
            addPopUpToList("Card Pack", 1, true, TRRef.T("Lucky Clover. Found", true) + " " + TRRef.T(tHerbName, true) + TRRef.T(".", true), true, 215);
            spawnItemOnTerrainOnly(tHerbName, tPos + new Vector3(0, 1f, -0.5f), true, 1f);
        }
    }

    /// <summary>
    /// Assigns list entry i to zone 401 + i / 9 (integer division), so entries 0 to 8 map to zone
    /// 401 and entries 9 to 17 to zone 402. An entry is instantiated only when its stored zone
    /// number equals that computed zone.
    /// </summary>
    public void Load_MineModulesForZone()
    {
        int tCounter = 0;
        int tZone = 401;

        //Every 9 stored modules belong to the next zone
        for(int i = 0; i < ListOf_MinesModules_ZoneNumber.Count; i++)
        {
            // Equals on a boxed int compares values, so this behaves like ==.
            if (ListOf_MinesModules_ZoneNumber[i].Equals(tZone))
            {
                //The Mines
                GameObject tNewMinesModule = Instantiate(OldMines_ProceduralModules[ListOf_MinesModules_ModuleNumber[i]], new Vector3(ListOf_MinesModules_XPos[i], 50.0f, ListOf_MinesModules_ZPos[i]), Quaternion.identity);
                tNewMinesModule.transform.localScale = new Vector3(1f, 1f, 1f);
                // SetParent keeps the world position by default, so the module stays at its stored
                // coordinates under the zone object, which ZoneReferences looks up by zone number.
                tNewMinesModule.transform.SetParent(ZoneReferences[tZone].transform);

                // Module 0 gets 270 degrees and every other module 180, the same angles Generate
                // uses. Here they are set relative to the zone object.
                if(ListOf_MinesModules_ModuleNumber[i] == 0)
                {
                    tNewMinesModule.transform.localRotation = Quaternion.Euler(0, 270, 0);
                }
                else
                {
                    tNewMinesModule.transform.localRotation = Quaternion.Euler(0, 180, 0);
                }

                tNewMinesModule.name = "Mines Module";
                ListOf_MinesModules.Add(tNewMinesModule);
            }

            // The counter advances for every entry, matched or not, so which zone an entry belongs
            // to depends only on its position in the list.
            tCounter++;

            if(tCounter >= 9)
            {
                tZone++;
                tCounter = 0;
            }
        }
    }

    /// <summary>
    /// Places nine modules at fixed spots along x, all at height 50: the first room (module 0) at x
    /// 177, one random room at x 193, the final room (module 1) at x 1, one random room at x −31,
    /// and five random rooms in the loop. Each entry is tagged with currentZoneNumber. Nine entries
    /// per call is exactly the block size Load_MineModulesForZone expects.
    /// </summary>
    public void Generate_OldMines_LevelTerrain()
    {
        // Set to 0, so every position below is exactly the literal sum shown.
        float tOverallZOffset = 0f;

        //First Room
        int generateFirstSpecificModule = 0;
        GameObject newModule_TEST = Instantiate(OldMines_ProceduralModules[generateFirstSpecificModule], new Vector3(177, 50.0f, 6 + tOverallZOffset), Quaternion.identity);
        newModule_TEST.transform.localScale = new Vector3(1f, 1f, 1f);
        // Parented under the scene data's parent while keeping world position, so the x and z read
        // back below match the spawn position.
        newModule_TEST.transform.SetParent(referenceToSceneData.transform.parent);
        // Only the first room is turned to 270 degrees; all other modules use 180.
        newModule_TEST.transform.localRotation = Quaternion.Euler(0, 270, 0);
        newModule_TEST.name = "Mines Module";
        ListOf_MinesModules.Add(newModule_TEST);

        // One entry goes into each of the four parallel lists in the same order, keeping index i
        // aligned across them.
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(generateFirstSpecificModule);
        ListOf_MinesModules_XPos.Add(newModule_TEST.transform.position.x);
        ListOf_MinesModules_ZPos.Add(newModule_TEST.transform.position.z);


        //Additional rooms
        int generateFirstProceduralModule = UnityEngine.Random.Range(2, 7);
        // The first random room is placed at x 193 and z 2, offset from the first room's z of 6.
        GameObject newModule_1 = Instantiate(OldMines_ProceduralModules[generateFirstProceduralModule], new Vector3(177 + 16, 50.0f, 2 + tOverallZOffset), Quaternion.identity);
        newModule_1.transform.localScale = new Vector3(1f, 1f, 1f);
        newModule_1.transform.SetParent(referenceToSceneData.transform.parent);
        newModule_1.transform.localRotation = Quaternion.Euler(0, 180, 0);
        newModule_1.name = "Mines Module";
        ListOf_MinesModules.Add(newModule_1);

        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(generateFirstProceduralModule);
        ListOf_MinesModules_XPos.Add(newModule_1.transform.position.x);
        ListOf_MinesModules_ZPos.Add(newModule_1.transform.position.z);


        //Final Room
        int generateFinalSpecificModule = 1;
        // The final room, module 1, sits at the low end of the row at x 1 and z 6.
        GameObject newModule_Final = Instantiate(OldMines_ProceduralModules[generateFinalSpecificModule], new Vector3(1 + tOverallZOffset, 50.0f, 6 + tOverallZOffset), Quaternion.identity);
        newModule_Final.transform.localScale = new Vector3(1f, 1f, 1f);
        newModule_Final.transform.SetParent(referenceToSceneData.transform.parent);
        newModule_Final.transform.localRotation = Quaternion.Euler(0, 180, 0);
        newModule_Final.name = "Mines Module";
        ListOf_MinesModules.Add(newModule_Final);

        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(generateFinalSpecificModule);
        ListOf_MinesModules_XPos.Add(newModule_Final.transform.position.x);
        ListOf_MinesModules_ZPos.Add(newModule_Final.transform.position.z);

        //Back a bit room
        int generateSecondProceduralModule = UnityEngine.Random.Range(2, 7);
        // The extra room is placed at x −31 and z 10, past the final room.
        GameObject newModule_2 = Instantiate(OldMines_ProceduralModules[generateSecondProceduralModule], new Vector3(-16- 15 + tOverallZOffset, 50.0f, 7 + 3 + tOverallZOffset), Quaternion.identity);
        newModule_2.transform.localScale = new Vector3(1f, 1f, 1f);
        newModule_2.transform.SetParent(referenceToSceneData.transform.parent);
        newModule_2.transform.localRotation = Quaternion.Euler(0, 180, 0);
        newModule_2.name = "Mines Module";
        ListOf_MinesModules.Add(newModule_2);

        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(generateSecondProceduralModule);
        ListOf_MinesModules_XPos.Add(newModule_2.transform.position.x);
        ListOf_MinesModules_ZPos.Add(newModule_2.transform.position.z);

        //Extra Rooms Center
        for (int i = 0; i < 5; i++)
        {
            int generateNewProceduralModule = UnityEngine.Random.Range(2, 7);
            // Each step of i moves 32 units along x, giving x = 17, 49, 81, 113 and 145 at z 6
            // between the final and first rooms.
            GameObject tMineModule_DynamicGo = Instantiate(OldMines_ProceduralModules[generateNewProceduralModule], new Vector3(16 + 1 + (i * 32) + tOverallZOffset, 50.0f, 6 + tOverallZOffset), Quaternion.identity);
            tMineModule_DynamicGo.transform.localScale = new Vector3(1f, 1f, 1f);
            tMineModule_DynamicGo.transform.SetParent(referenceToSceneData.transform.parent);
            tMineModule_DynamicGo.transform.localRotation = Quaternion.Euler(0, 180.0f, 0.0f);
            tMineModule_DynamicGo.name = "Mines Module";
            ListOf_MinesModules.Add(tMineModule_DynamicGo);

            ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
            ListOf_MinesModules_ModuleNumber.Add(generateNewProceduralModule);
            ListOf_MinesModules_XPos.Add(tMineModule_DynamicGo.transform.position.x);
            ListOf_MinesModules_ZPos.Add(tMineModule_DynamicGo.transform.position.z);
        }
    }







    //Inventory


}
