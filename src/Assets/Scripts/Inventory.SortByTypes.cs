/*
 * Regroups the items in one slot grid so that items of the same category sit together, each
 * category following the order of its reference name list, with all items packed toward the front.
 * SortInventoryByTypes first chooses one of four slot containers. It then lifts each slot's item
 * object into one of 32 category buckets, using an if-chain with a fixed priority to match the
 * item name against the reference lists. Each bucket is sorted by list position, and the buckets
 * are dealt back into the slots in a separate display order, starting at the first eligible slot.
 * Items are only reparented between slot Transforms, so the number of filled slots stays the same
 * and empty slots end up after the sorted block. In the player inventory, the first 11 slots take
 * no part in either gathering or placement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreMountains.Feedbacks;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// The type argument picks the container: 0 is the player inventory from slot index 11 up, 1
    /// the shipping bin, 2 the fridge, and 3 whichever storage-shed grid
    /// ReturnStorageShedInventorySlotsRefBasedOnActiveTab returns. There is no else branch, so any
    /// other value keeps the defaults and behaves exactly like 0. The work is done in two passes
    /// over the same slots: one collects items into buckets, the other refills the slots in bucket
    /// order. A final pass snaps every placed item to its slot's anchor.
    /// </summary>
    public void SortInventoryByTypes(int type = 0) 
    {
        // The sound plays before any checks, so it is heard even when the chosen container has no
        // items to move.
        referenceAudioScript.PlaySFX("Naomi Remote Control For Box", Vector3.zero, 0.5f,1f);
        // These two defaults match the type 0 branch, which is why an unrecognised type sorts the
        // player inventory rather than doing nothing.
        bool normalInventory = false;
        GameObject inventory = referenceTo_InventorySlots;
        
        // Each bucket stores item Transforms, meaning the first child of a slot, not the slots
        // themselves; the later SetParent calls move these objects. The order of these
        // declarations has no effect. Classification priority comes from the if-chain below, and
        // placement order comes from the itemTransforms array.
        List<Transform> toolsList = new List<Transform>();
        List<Transform> packsList = new List<Transform>();
        List<Transform> craftingList = new List<Transform>();
        // Bombs are tested late in the classification chain but placed fifth, right after card
        // packs.
        List<Transform> bombsList = new List<Transform>();
        // The three fish size buckets are sorted independently, but they sit next to each other in
        // itemTransforms, so small, medium and large fish form one run in that order.
        List<Transform> normalFishS = new List<Transform>();
        List<Transform> normalFishM = new List<Transform>();
        List<Transform> normalFishL = new List<Transform>();
        List<Transform> weightFish = new List<Transform>();
        List<Transform> fishing = new List<Transform>();
        List<Transform> bait = new List<Transform>();
        List<Transform> rareList = new List<Transform>();
        List<Transform> vegetables = new List<Transform>();
        List<Transform> fruit = new List<Transform>();
        List<Transform> seeds = new List<Transform>();
        List<Transform> trees = new List<Transform>();
        List<Transform> soil = new List<Transform>();
        List<Transform> flowers = new List<Transform>();
        List<Transform> wildHerbs = new List<Transform>();
        List<Transform> medicine = new List<Transform>();
        List<Transform> mushrooms = new List<Transform>();
        List<Transform> nuts = new List<Transform>();
        List<Transform> gathering = new List<Transform>();
        List<Transform> animals = new List<Transform>();
        List<Transform> mining = new List<Transform>();
        List<Transform> refinedMining = new List<Transform>();
        List<Transform> miscList = new List<Transform>();
        // Misc food is placed after the misc bucket and before artisan goods, even though it is
        // declared among the late buckets here.
        List<Transform> foodList = new List<Transform>();
        List<Transform> cookingContainersList = new List<Transform>();
        // Blueprints are tested near the end of the chain but placed third, after tools and
        // cooking containers.
        List<Transform> blueprintsList = new List<Transform>();
        List<Transform> artisanList = new List<Transform>();
        List<Transform> cookedList = new List<Transform>();
        List<Transform> specialItems = new List<Transform>();
        // Items whose name matches none of the reference lists land here. This bucket is never
        // sorted, so junk keeps the relative slot order it had before the call and is always
        // placed last.
        List<Transform> junk = new List<Transform>();

        // Type 0 restates the defaults; the player inventory is the only container whose leading
        // slots are reserved.
        if (type == 0)
        {
            normalInventory = false;
            inventory = referenceTo_InventorySlots;
        }
        else if (type == 1) 
        {
            // normalInventory true means every slot index takes part, because the shipping bin,
            // fridge and storage grids have no reserved leading slots.
            normalInventory = true;
            inventory = ShippingBin_InventorySlotsRef;
        }
        else if (type == 2)
        {
            normalInventory = true;
            inventory = Fridge_InventorySlotsRef;
        }
        else if (type == 3) 
        {
            normalInventory = true;
            // Only the tab active at call time is sorted; the other shed tabs need their own calls
            // after switching tabs.
            inventory = ReturnStorageShedInventorySlotsRefBasedOnActiveTab();
        }

        //Iterate over each item in the inventory
        for (int i = 0; i < inventory.transform.childCount; i++)
        {
            // Slots are visited in child-index order, and that same order later defines where the
            // sorted block begins.
            Transform currentInventory = inventory.transform.GetChild(i);
            // Empty slots add nothing to any bucket and later take no rank. This is what packs the
            // items together with no gaps between categories.
            if (currentInventory.transform.childCount > 0) 
            {
                // For the player inventory, slots 0 to 10 are skipped here and in the placement
                // loop, so their items are neither collected nor overwritten. Both loops must use
                // the same test so that exactly the slots that gave up items are the ones
                // refilled.
                if (normalInventory == true || (normalInventory == false && i >= 11))
                {
                    // This assumes the first child of each occupied slot carries an ItemData on
                    // itself or a descendant. Only itemName is used as the key, and any further
                    // children of the slot are not examined.
                    ItemData itemDataFromItemInInventory =currentInventory.transform.GetChild(0).GetComponentInChildren<ItemData>();
                    
                    // The first list that contains the name wins. A name that appears in two lists
                    // goes to whichever is tested earlier here; for example, a name in both
                    // MiscFishing and Tools ends up in the fishing bucket. This test order differs
                    // from the display order in itemTransforms, so moving a test changes which
                    // bucket an item joins but not where that bucket is placed.
                    if (Collectionist_ListOf_NormalFish_Small.Contains(itemDataFromItemInInventory.itemName)){normalFishS.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_NormalFish_Medium.Contains(itemDataFromItemInInventory.itemName)) {normalFishM.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_NormalFish_Large.Contains(itemDataFromItemInInventory.itemName)) {normalFishL.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_FishWithWeight.Contains(itemDataFromItemInInventory.itemName)) {weightFish.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_MiscFishing.Contains(itemDataFromItemInInventory.itemName)) { fishing.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_FishingBait.Contains(itemDataFromItemInInventory.itemName)) {bait.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_RareFish.Contains(itemDataFromItemInInventory.itemName)) { rareList.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Vegetables.Contains(itemDataFromItemInInventory.itemName)) {vegetables.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_FruitAndBerries.Contains(itemDataFromItemInInventory.itemName)) { fruit.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_VegetableSeeds.Contains(itemDataFromItemInInventory.itemName)) { seeds.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Trees.Contains(itemDataFromItemInInventory.itemName)) { trees.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_SoilRelated.Contains(itemDataFromItemInInventory.itemName)) { soil.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Flowers.Contains(itemDataFromItemInInventory.itemName)) {flowers.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_WildHerbs.Contains(itemDataFromItemInInventory.itemName)) { wildHerbs.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Medicine.Contains(itemDataFromItemInInventory.itemName)) { medicine.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Mushrooms.Contains(itemDataFromItemInInventory.itemName)) { mushrooms.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Nuts.Contains(itemDataFromItemInInventory.itemName)) {nuts.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_MiscGather.Contains(itemDataFromItemInInventory.itemName)) { gathering.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_AnimalRelated.Contains(itemDataFromItemInInventory.itemName)) { animals.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Mining.Contains(itemDataFromItemInInventory.itemName)) {mining.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_RefinedMining.Contains(itemDataFromItemInInventory.itemName)) { refinedMining.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Bombs.Contains(itemDataFromItemInInventory.itemName)) { bombsList.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Tools.Contains(itemDataFromItemInInventory.itemName)) {toolsList.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_CardPacks.Contains(itemDataFromItemInInventory.itemName)) { packsList.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Misc.Contains(itemDataFromItemInInventory.itemName)) { miscList.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Blueprints.Contains(itemDataFromItemInInventory.itemName)) {blueprintsList.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_MiscFood.Contains(itemDataFromItemInInventory.itemName)) { foodList.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_CookingContainers.Contains(itemDataFromItemInInventory.itemName)) { cookingContainersList.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_Artisan.Contains(itemDataFromItemInInventory.itemName)) {artisanList.Add(currentInventory.transform.GetChild(0)); }
                    else if (Collectionist_ListOf_CookedFood.Contains(itemDataFromItemInInventory.itemName)) { cookedList.Add(currentInventory.transform.GetChild(0));}
                    else if (Collectionist_ListOf_SpecialItems.Contains(itemDataFromItemInInventory.itemName)) { specialItems.Add(currentInventory.transform.GetChild(0));}
                    else { junk.Add(currentInventory.transform.GetChild(0)); }
                }
            }
        }
        // Each comparator orders items by their index in the same list used to classify them.
        // Every item in the bucket passed Contains on that list, so IndexOf never returns -1 here.
        // Example: with reference list [A, B, C] and bucket [C, A, C], the indices are 2, 0, 2 and
        // the result is [A, C, C]. List.Sort is not stable, so items with equal names may swap,
        // which changes nothing visible in the order of names.
        normalFishS.Sort(delegate (Transform x, Transform y)
        {
            // ItemData is looked up from the item root here, while classification looked it up
            // through the slot's first child. Both resolve from the same object, so the name used
            // to sort is the one used to classify. Each comparison repeats the component lookup
            // and a linear IndexOf scan.
            return Collectionist_ListOf_NormalFish_Small.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_NormalFish_Small.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        normalFishM.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_NormalFish_Medium.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_NormalFish_Medium.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        normalFishL.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_NormalFish_Large.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_NormalFish_Large.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        // Fish with weight are ordered by name position only; nothing in this comparator reads a
        // weight, so two fish with the same name but different weights may appear in either order.
        weightFish.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_FishWithWeight.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_FishWithWeight.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        fishing.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_MiscFishing.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_MiscFishing.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        bait.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_FishingBait.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_FishingBait.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        rareList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_RareFish.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_RareFish.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
         // Vegetables, fruit, seeds, trees and soil are sorted here as five separate buckets, but
         // they are placed consecutively, so each keeps its own internal order within one farming
         // run.
         vegetables.Sort(delegate (Transform x, Transform y)
         {
             return Collectionist_ListOf_Vegetables.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Vegetables.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
         });
        fruit.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_FruitAndBerries.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_FruitAndBerries.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        seeds.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_VegetableSeeds.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_VegetableSeeds.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        trees.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Trees.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Trees.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        soil.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_SoilRelated.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_SoilRelated.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        flowers.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Flowers.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Flowers.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        wildHerbs.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_WildHerbs.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_WildHerbs.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        medicine.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Medicine.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Medicine.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        mushrooms.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Mushrooms.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Mushrooms.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        nuts.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Nuts.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Nuts.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        gathering.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_MiscGather.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_MiscGather.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        animals.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_AnimalRelated.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_AnimalRelated.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        mining.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Mining.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Mining.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        refinedMining.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_RefinedMining.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_RefinedMining.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        // Bombs are ordered by the bomb list here, yet they appear in the inventory after tools,
        // cooking containers, blueprints and card packs because of their position in
        // itemTransforms.
        bombsList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Bombs.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Bombs.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        // Tools are the first bucket placed, so after a sort the tool with the smallest index in
        // the tools list occupies the first eligible slot: slot 11 for the player inventory, slot
        // 0 for the others.
        toolsList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Tools.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Tools.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        packsList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_CardPacks.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_CardPacks.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        miscList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Misc.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Misc.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        blueprintsList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Blueprints.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Blueprints.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        foodList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_MiscFood.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_MiscFood.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        cookingContainersList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_CookingContainers.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_CookingContainers.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        artisanList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_Artisan.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_Artisan.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        cookedList.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_CookedFood.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_CookedFood.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });
        // Special items are the last sorted bucket; only junk is placed after them, and junk has
        // no comparator.
        specialItems.Sort(delegate (Transform x, Transform y)
        {
            return Collectionist_ListOf_SpecialItems.IndexOf(x.GetComponentInChildren<ItemData>().itemName).CompareTo(Collectionist_ListOf_SpecialItems.IndexOf(y.GetComponentInChildren<ItemData>().itemName));
        });


        //start adding items to slot list
        
        List<Transform>[] itemTransforms = new List<Transform>[]
        {
            toolsList,
            cookingContainersList,
            blueprintsList,
            packsList,
            bombsList,
            normalFishS, normalFishM, normalFishL,
            weightFish,
            fishing,
            bait,
            rareList,
            vegetables, fruit, seeds, trees, soil,
            flowers, wildHerbs, medicine, mushrooms, nuts,
            gathering, animals, mining, refinedMining, miscList,
            foodList, artisanList, cookedList, specialItems, junk
        };
        
        // These counts are captured before anything moves, and their sum N equals the number of
        // items collected. That means the first N eligible slots will be filled and the rest left
        // empty.
        int[] countOfType = new int[itemTransforms.Length];
        
        // The counts must match the order of itemTransforms, because the prefix sums below assume
        // index 0 is tools, index 31 is junk, and so on.
        for (int i = 0; i < itemTransforms.Length; ++i)
        {
            countOfType[i] = itemTransforms[i].Count;
        }

        // delta is the rank of the next item across all buckets laid end to end. It increases only
        // when an item is placed, so skipped reserved slots do not consume a rank.
        int delta = 0;
        
        // This second pass walks the same container in the same index order as the gathering pass.
        // Once delta reaches N, every collected item has already been reparented into an earlier
        // slot, so the slot's own item has already left; the final else branch then calls
        // DetachChildren to unparent anything still under that slot.
        for (int i = 0; i < inventory.transform.childCount; ++i)
        {
            // newSlot is the target for the item of rank delta, whatever that slot held before.
            Transform newSlot = inventory.transform.GetChild(i);
            // This is the same eligibility test as in the gathering loop. Reserved player slots
            // fall through with no change and no increase of delta.
            if (normalInventory == true || (normalInventory == false && i >= 11))
            {
                // Each branch compares delta with a running prefix sum of the counts to find the
                // bucket, then subtracts the previous prefix to index into it. Example: with 2
                // tools, 0 cooking containers and 1 blueprint, deltas 0 and 1 take tools[0] and
                // tools[1]. Delta 2 fails < 2 and < 2+0, passes < 3, and takes blueprints[2-2].
                // Empty buckets have zero-width ranges and are skipped. A slot may briefly hold
                // two children, since its own item moves only when its rank comes up; afterwards
                // each of the first N eligible slots holds one item.
                if (delta < countOfType[0]) { itemTransforms[0][delta].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1]) { itemTransforms[1][delta - countOfType[0]].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2]) { itemTransforms[2][delta - (countOfType[0] + countOfType[1])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3]) { itemTransforms[3][delta - (countOfType[0] + countOfType[1] + countOfType[2])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4]) { itemTransforms[4][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5]) { itemTransforms[5][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4])].SetParent(newSlot, false); delta++;}
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6]) { itemTransforms[6][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5])].SetParent(newSlot, false); delta++;}
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7]) { itemTransforms[7][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8]) { itemTransforms[8][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9]) { itemTransforms[9][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10]) { itemTransforms[10][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11]) { itemTransforms[11][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12]) { itemTransforms[12][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13]) { itemTransforms[13][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14]) { itemTransforms[14][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15]) { itemTransforms[15][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16]) { itemTransforms[16][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17]) { itemTransforms[17][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18]) { itemTransforms[18][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19]) { itemTransforms[19][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20]) { itemTransforms[20][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21]) { itemTransforms[21][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22]) { itemTransforms[22][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] +countOfType[23]) { itemTransforms[23][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] +countOfType[23] + countOfType[24]) { itemTransforms[24][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25]) { itemTransforms[25][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] +countOfType[23] + countOfType[24])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26]) { itemTransforms[26][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] + countOfType[27]) { itemTransforms[27][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] + countOfType[27] + countOfType[28]) { itemTransforms[28][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] +countOfType[27])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] + countOfType[27] + countOfType[28] + countOfType[29]) { itemTransforms[29][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] + countOfType[27]+ countOfType[28])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] + countOfType[27] + countOfType[28] + countOfType[29] + countOfType[30]) { itemTransforms[30][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] +countOfType[27]+countOfType[28]+countOfType[29])].SetParent(newSlot, false); delta++; }
                else if (delta < countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] + countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] + countOfType[27] + countOfType[28] + countOfType[29] + countOfType[30] + countOfType[31]) { itemTransforms[31][delta - (countOfType[0] + countOfType[1] + countOfType[2] + countOfType[3] + countOfType[4] + countOfType[5] + countOfType[6] + countOfType[7] + countOfType[8] + countOfType[9] + countOfType[10] + countOfType[11] + countOfType[12] + countOfType[13] + countOfType[14] + countOfType[15] + countOfType[16] + countOfType[17] + countOfType[18] + countOfType[19] + countOfType[20] + countOfType[21] + countOfType[22] +countOfType[23] + countOfType[24] + countOfType[25] + countOfType[26] + countOfType[27] + countOfType[28] + countOfType[29] + countOfType[30])].SetParent(newSlot, false); delta++; }
                else newSlot.DetachChildren();
            }
        }
        // This pass covers every slot in the container, including reserved player slots, so their
        // items are also recentred even though they were not moved.
        foreach (Transform child in inventory.transform)
        {
            // Slots left empty after placement are skipped, since there is no child to position.
            if (child.childCount > 0)
            {
                // SetParent with worldPositionStays false keeps the item's local values, so an
                // item would otherwise keep whatever offset it had under its old slot. Zeroing
                // anchoredPosition3D puts it on the new slot's anchor. Child 0 is the placed item
                // because each filled slot ends with exactly one child. The item must have a
                // RectTransform for this line to work.
                child.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
            }
        }
    }
}
