/*
 * Rerolls what several overworld shops offer, adjusts NPC schedule entries, toggles repaired or
 * broken states for a beach bridge and a ship, and re-checks whether the player is underwater
 * after a cutscene. Each restock method walks the children of one container GameObject and gives
 * every child's ItemData a name drawn at random from a matching string pool. It then refreshes the
 * item, sets the price as the item's value times a shop markup, sets a stock amount (sometimes
 * raised by chance rolls) and activates the slot. Each repairable object has three methods: an
 * in-game repair, a load-time variant that only restores visuals and the flag, and a reset back to
 * broken. The underwater check runs after a 0.25 second coroutine delay and drives both the
 * underwater effects flag and the character controller's water state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using KinematicCharacterController.Examples;

public partial class Inventory : MonoBehaviour
{


    /// <summary>
    /// Receives the underwater result through its waterObjectDetected flag in
    /// CheckIfUnderwaterForMovementAfterCutscene.
    /// </summary>
    public Torvatra.WelroRex.UnderwaterEffects UnderwaterEffectsRef;
    /// <summary>
    /// Container whose children SetNew_SimonRestaurant_ItemsForSaleRef3 restocks from
    /// ForSaleInShop_SimonRestaurant_ItemsForSaleRef3.
    /// </summary>
    public GameObject SimonRestaurant_ItemsForSaleRef3;

    /// <summary>
    /// Adds two schedule entries for the same NPC, zone and position. The time comes from
    /// rHour/rMin as they stand on entry, so the caller must already have left them set.
    /// CalculateFinalTime reads them and writes its result back into them, the same way the bomb
    /// repath below reads its result.
    /// </summary>
    public void STAY_AddNPCLocationToInfoArrayWarp(string NPCName, int tDay, string zoneName, Vector3 Position, bool openDoorWhenExitArea = false)
    {
        //STAY at location
        CalculateFinalTime(rHour, rMin, 2, false);
        // Both entries share the adjusted rHour/rMin. This one passes zoneName twice and forwards
        // the door flag.
        AddNPCLocationToInfoArray(NPCName, tDay, rHour, rMin, zoneName, Position, false, false, false, zoneName, null, openDoorWhenExitArea);

        //then RETURN on next day
        AddNPCLocationToInfoArray(NPCName, tDay, rHour, rMin, zoneName, Position, true, false, false, "", null, false);
    }




    /// <summary>
    /// Shifts today's schedule for one NPC and then re-evaluates where that NPC should be.
    /// </summary>
    public void NPCWasHitByBomb_RecalculatePathForToday(string tNPCName)
    {
        Debug.Log("~~~ " + tNPCName + " NPCWasHitByBomb_RecalculatePathForToday - Current Hour: " + timeHour.ToString() + "    Current Min: " + timeMinute.ToString());

        //loop through all scheduled events for NPC, > bumps down
        for (int i = 0; i < npcLocations.Count; i++)
        {
            NPCLocation temp = npcLocations[i];
            // An entry matches only on the same day, season and NPC name. Entries for other days
            // are left alone. No time filter is applied, so entries earlier today than the current
            // time are shifted as well.
            if (timeDay == temp.timeDay && currentSeason == temp.timeSeason && temp.NPCName == tNPCName)
            {
                //got to NPC location

                CalculateFinalTime(temp.time, temp.timeMin, 3, false);

                temp.time = rHour;
                temp.timeMin = rMin;
            }
        }


        // Runs after every matching entry has been shifted, limited to this NPC, with the bomb
        // repath flag set.
        CheckFor_SwitchingNPCLocation_MASTER(tempOnlyWorksForThisNPC: true, tempOnlyWorksForThisNPC_Name: tNPCName, wasBombRepath: true);
    }

    /// <summary>
    /// Looks the NPC up by name, sets its target rotation and aligns it at once rather than waiting
    /// for the animation to turn it.
    /// </summary>
    void RotateNPC(string tNPCName, int tRotDir)
    {
        NPCStats tNPC = ReturnNPCStatsOfSpecificNPC(tNPCName);
        tNPC.animationRef.rotateTo = tRotDir;
        tNPC.animationRef.AlignRotation();
    }




    public GameObject BarnShop_ItemsForSaleRef1;
    public GameObject BarnShop_ItemsForSaleRef2;
    /// <summary>
    /// Name pools start empty. Random.Range(0, 0) returns 0, so restocking from an empty pool
    /// indexes element 0 and throws.
    /// </summary>
    List<string> ForSaleInShop_BarnShop_ItemsForSaleRef1 = new List<string>();
    List<string> ForSaleInShop_BarnShop_ItemsForSaleRef2 = new List<string>();
    /// <summary>
    /// Names are drawn independently for each slot, so two slots can show the same item. Price
    /// example: value 40 gives 40 × 1.25 = 50, and value 7 gives 8.75, truncated to 8.
    /// </summary>
    void SetNew_BarnShop_ItemsForSaleRef1()
    {
        for (int i = 0; i < BarnShop_ItemsForSaleRef1.transform.childCount; i++)
        {
            // Every child must carry an ItemData; otherwise tempID is null and the following lines
            // throw.
            ItemData tempID = BarnShop_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_BarnShop_ItemsForSaleRef1.Count);
            tempID.itemName = ForSaleInShop_BarnShop_ItemsForSaleRef1[randNum];
            // The price is computed only after the item has been refreshed for its new name, so it
            // uses the value current at that point.
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            // A 1 in 56 chance replaces the single unit with 1 to 12 units, because
            // Random.Range(0, 12) yields 0 to 11.
            if (UnityEngine.Random.Range(0, 56) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 12);
            }
            tempID.isStockedItem = true;
            // Every slot is reactivated whatever its previous state.
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same rules as SetNew_BarnShop_ItemsForSaleRef1, using the second container and pool.
    /// </summary>
    void SetNew_BarnShop_ItemsForSaleRef2()
    {
        for (int i = 0; i < BarnShop_ItemsForSaleRef2.transform.childCount; i++)
        {
            ItemData tempID = BarnShop_ItemsForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_BarnShop_ItemsForSaleRef2.Count);
            tempID.itemName = ForSaleInShop_BarnShop_ItemsForSaleRef2[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            if (UnityEngine.Random.Range(0, 56) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 12);
            }
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }



    public GameObject referenceTo_BeachBridge;
    public bool BeachBridgeIsRepaired = false;
    /// <summary>
    /// Relies on the bridge's child order: 0 is the broken mesh, 1 the fixed mesh and 2 the beams.
    /// Reordering them in the scene changes what is shown.
    /// </summary>
    public void RepairRepairableBeachBridge()
    {
        referenceTo_BeachBridge.transform.GetChild(0).gameObject.SetActive(false);  //1910_old_broken_bridge_2
        referenceTo_BeachBridge.transform.GetChild(1).gameObject.SetActive(true);  //1910_old_broken_bridge_2 fixed
        referenceTo_BeachBridge.transform.GetChild(2).gameObject.SetActive(false);  //1910_old_broken_bridge_2 beams


        // new Vector3() is the world origin, passed as the sound position.
        referenceAudioScript.PlaySFX("Player Level Up", new Vector3(), .5f);

        // Runs after child 1 is active, so the pathfinding update sees the fixed bridge.
        referenceToAstarPath.UpdatePlacedFixture(referenceTo_BeachBridge.transform.GetChild(1).gameObject);

        BeachBridgeIsRepaired = true;


        addPopUpToList("Quest", 0, true, "You Repaired the Spider Silk Bridge.", true, 215);

        // Hard-coded world position. It must be updated if the bridge is moved in the scene.
        RepairedSomethingEffectsAtSpecificPosition(new Vector3(85.55f, 39.91f, 38.46f));

    }

    /// <summary>
    /// Restores the same visuals, pathfinding update and flag as RepairRepairableBeachBridge, but
    /// with no sound, popup or effects, so loading a save does not replay them.
    /// </summary>
    public void RepairRepairableBeachBridge_Loading()
    {
        referenceTo_BeachBridge.transform.GetChild(0).gameObject.SetActive(false);  //1910_old_broken_bridge_2
        referenceTo_BeachBridge.transform.GetChild(1).gameObject.SetActive(true);  //1910_old_broken_bridge_2 fixed
        referenceTo_BeachBridge.transform.GetChild(2).gameObject.SetActive(false);  //1910_old_broken_bridge_2 beams

        referenceToAstarPath.UpdatePlacedFixture(referenceTo_BeachBridge.transform.GetChild(1).gameObject);


        BeachBridgeIsRepaired = true;
    }

    /// <summary>
    /// Reverses the three children to the broken layout and clears the flag.
    /// </summary>
    public void RepairRepairableBeachBridge_ResetToDefault()
    {
        referenceTo_BeachBridge.transform.GetChild(0).gameObject.SetActive(true);  //1910_old_broken_bridge_2
        referenceTo_BeachBridge.transform.GetChild(1).gameObject.SetActive(false);  //1910_old_broken_bridge_2 fixed
        referenceTo_BeachBridge.transform.GetChild(2).gameObject.SetActive(true);  //1910_old_broken_bridge_2 beams

        // Still passes child 1 to the pathfinding update, although that child is now inactive.
        referenceToAstarPath.UpdatePlacedFixture(referenceTo_BeachBridge.transform.GetChild(1).gameObject);


        BeachBridgeIsRepaired = false;
    }


    public GameObject Granary_ItemsForSaleRef1;
    List<string> ForSaleInShop_Granary_ItemsForSaleRef1 = new List<string>();
    /// <summary>
    /// Restocks the granary with a 1.25 markup, plus a rare item override and a two-stage stock
    /// roll.
    /// </summary>
    void SetNew_Granary_ItemsForSaleRef1()
    {
        for (int i = 0; i < Granary_ItemsForSaleRef1.transform.childCount; i++)
        {
            ItemData tempID = Granary_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_Granary_ItemsForSaleRef1.Count);
            tempID.itemName = ForSaleInShop_Granary_ItemsForSaleRef1[randNum];


            // A 1 in 501 chance replaces the drawn name before the item is refreshed, so the
            // sprite, info and price all follow the replacement.
            if (UnityEngine.Random.Range(0, 501) == 0)
            {
                tempID.itemName = "Nuclear Bomb";
            }


            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            // First roll, 1 in 13: stock becomes 1 to 12.
            if (UnityEngine.Random.Range(0, 13) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 12);
            }
            else if (UnityEngine.Random.Range(0, 101) == 0)
            {
                tempID.itemForSaleStockedAmt = 0 + UnityEngine.Random.Range(3, 13);
            }

            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }






    public GameObject SimonRestaurant_ItemsForSaleRef1;
    public GameObject SimonRestaurant_ItemsForSaleRef2;
    public GameObject JapaneseRestaurant_ItemsForSaleRef1;
    public GameObject JapaneseRestaurant_ItemsForSaleRef2;
    public GameObject FishMarket_ItemsForSaleRef1;
    public GameObject FishMarket_ItemsForSaleRef2;
    public GameObject FishSupplies_ItemsForSaleRef1;
    public GameObject FishSupplies_ItemsForSaleRef2;
    public GameObject WineStore_ItemsForSaleRef1;
    public GameObject WineStore_ItemsForSaleRef2;



    /// <summary>
    /// One pool per shop container, each read only by its matching SetNew method.
    /// </summary>
    List<string> ForSaleInShop_SimonRestaurant_ItemsForSaleRef1 = new List<string>();
    List<string> ForSaleInShop_SimonRestaurant_ItemsForSaleRef2 = new List<string>();
    List<string> ForSaleInShop_SimonRestaurant_ItemsForSaleRef3 = new List<string>();
    List<string> ForSaleInShop_JapaneseRestaurant_ItemsForSaleRef1 = new List<string>();
    List<string> ForSaleInShop_JapaneseRestaurant_ItemsForSaleRef2 = new List<string>();
    List<string> ForSaleInShop_FishMarket_ItemsForSaleRef1 = new List<string>();
    List<string> ForSaleInShop_FishMarket_ItemsForSaleRef2 = new List<string>();
    List<string> ForSaleInShop_WineStore_ItemsForSaleRef1 = new List<string>();
    List<string> ForSaleInShop_WineStore_ItemsForSaleRef2 = new List<string>();
    List<string> ForSaleInShop_FishSupplies_ItemsForSaleRef1 = new List<string>();
    List<string> ForSaleInShop_FishSupplies_ItemsForSaleRef2 = new List<string>();
    /// <summary>
    /// Markup 1.5 with no bonus stock roll. Value 10 gives a price of 15.
    /// </summary>
    void SetNew_SimonRestaurant_ItemsForSaleRef1()
    {
        for (int i = 0; i < SimonRestaurant_ItemsForSaleRef1.transform.childCount; i++)
        {
            ItemData tempID = SimonRestaurant_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_SimonRestaurant_ItemsForSaleRef1.Count);
            tempID.itemName = ForSaleInShop_SimonRestaurant_ItemsForSaleRef1[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.5f);
            tempID.itemForSaleStockedAmt = 1;            
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same rules as SetNew_SimonRestaurant_ItemsForSaleRef1, using the second container and pool.
    /// </summary>
    void SetNew_SimonRestaurant_ItemsForSaleRef2()
    {
        for (int i = 0; i < SimonRestaurant_ItemsForSaleRef2.transform.childCount; i++)
        {
            ItemData tempID = SimonRestaurant_ItemsForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_SimonRestaurant_ItemsForSaleRef2.Count);
            tempID.itemName = ForSaleInShop_SimonRestaurant_ItemsForSaleRef2[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.5f);
            tempID.itemForSaleStockedAmt = 1;
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Markup 1.05. After truncation, any value below 20 sells at its own value: 19 × 1.05 = 19.95,
    /// which becomes 19.
    /// </summary>
    void SetNew_SimonRestaurant_ItemsForSaleRef3()
    {
        for (int i = 0; i < SimonRestaurant_ItemsForSaleRef3.transform.childCount; i++)
        {
            ItemData tempID = SimonRestaurant_ItemsForSaleRef3.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_SimonRestaurant_ItemsForSaleRef3.Count);
            tempID.itemName = ForSaleInShop_SimonRestaurant_ItemsForSaleRef3[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.05f);
            tempID.itemForSaleStockedAmt = 1;
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Markup 1.25, stock always 1.
    /// </summary>
    void SetNew_JapaneseRestaurant_ItemsForSaleRef1()
    {
        for (int i = 0; i < JapaneseRestaurant_ItemsForSaleRef1.transform.childCount; i++)
        {
            ItemData tempID = JapaneseRestaurant_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_JapaneseRestaurant_ItemsForSaleRef1.Count);
            tempID.itemName = ForSaleInShop_JapaneseRestaurant_ItemsForSaleRef1[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same rules as SetNew_JapaneseRestaurant_ItemsForSaleRef1, using the second container and
    /// pool.
    /// </summary>
    void SetNew_JapaneseRestaurant_ItemsForSaleRef2()
    {
        for (int i = 0; i < JapaneseRestaurant_ItemsForSaleRef2.transform.childCount; i++)
        {
            ItemData tempID = JapaneseRestaurant_ItemsForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_JapaneseRestaurant_ItemsForSaleRef2.Count);
            tempID.itemName = ForSaleInShop_JapaneseRestaurant_ItemsForSaleRef2[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Markup 1.25, stock always 1.
    /// </summary>
    void SetNew_FishMarket_ItemsForSaleRef1()
    {
        for (int i = 0; i < FishMarket_ItemsForSaleRef1.transform.childCount; i++)
        {
            ItemData tempID = FishMarket_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_FishMarket_ItemsForSaleRef1.Count);
            tempID.itemName = ForSaleInShop_FishMarket_ItemsForSaleRef1[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Scratch outputs written by GenerateFishWeightAndLength and read straight after the call. A
    /// later call overwrites them, so read them before calling it again.
    /// </summary>
    public int tempFishWeight;
    public int tempFishLength;


    /// <summary>
    /// Fish get a fresh weight and length instead of setExtraItemInfo, and their value is
    /// recomputed from those before pricing.
    /// </summary>
    void SetNew_FishMarket_ItemsForSaleRef2()
    {
        for (int i = 0; i < FishMarket_ItemsForSaleRef2.transform.childCount; i++)
        {
            ItemData tempID = FishMarket_ItemsForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_FishMarket_ItemsForSaleRef2.Count);
            tempID.itemName = ForSaleInShop_FishMarket_ItemsForSaleRef2[randNum];
            tempID.setSprite();


            GenerateFishWeightAndLength(tempID.itemName);

            // Fish store weight in durabilityAmt and length in durabilityAmtMax.
            tempID.durabilityAmt = tempFishWeight;
            tempID.durabilityAmtMax = tempFishLength;
            // Must run before the price line, which reads the recomputed value.
            tempID.CalculateValue();

            tempID.price = (int)(tempID.value * 1.25f);



            tempID.itemForSaleStockedAmt = 1;
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Four bonus rolls, each tried only if the ones before it failed: 1 in 113 gives 1 to 12, 1 in
    /// 1111 gives 3 to 12, 1 in 10111 gives 1 to 38, and 1 in 1011101 gives 100 to 999.
    /// </summary>
    void SetNew_FishSupplies_ItemsForSaleRef1()
    {
        for (int i = 0; i < FishSupplies_ItemsForSaleRef1.transform.childCount; i++)
        {
            ItemData tempID = FishSupplies_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_FishSupplies_ItemsForSaleRef1.Count);
            tempID.itemName = ForSaleInShop_FishSupplies_ItemsForSaleRef1[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            if (UnityEngine.Random.Range(0, 113) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 12);
            }
            else if (UnityEngine.Random.Range(0, 1111) == 0)
            {
                tempID.itemForSaleStockedAmt = 0 + UnityEngine.Random.Range(3, 13);
            }
            else if (UnityEngine.Random.Range(0, 10111) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 38);
            }
            else if (UnityEngine.Random.Range(0, 1011101) == 0)
            {
                // Range(99, 999) yields 99 to 998, so adding 1 gives 100 to 999.
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(99, 999);
            }



            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same as SetNew_FishSupplies_ItemsForSaleRef1, except the last roll's odds are 1 in 101101.
    /// </summary>
    void SetNew_FishSupplies_ItemsForSaleRef2()
    {
        for (int i = 0; i < FishSupplies_ItemsForSaleRef2.transform.childCount; i++)
        {
            ItemData tempID = FishSupplies_ItemsForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_FishSupplies_ItemsForSaleRef2.Count);
            tempID.itemName = ForSaleInShop_FishSupplies_ItemsForSaleRef2[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            tempID.itemForSaleStockedAmt = 1;
            if (UnityEngine.Random.Range(0, 113) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 12);
            }
            else if (UnityEngine.Random.Range(0, 1111) == 0)
            {
                tempID.itemForSaleStockedAmt = 0 + UnityEngine.Random.Range(3, 13);
            }
            else if (UnityEngine.Random.Range(0, 10111) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 38);
            }
            else if (UnityEngine.Random.Range(0, 101101) == 0)
            {
                tempID.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(99, 999);
            }


            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Markup 1.75 with a base stock of 12. Value 20 gives a price of 35. Bonus rolls in order: 1
    /// in 13 gives 12 to 23, 1 in 1101 gives 12 to 49, and 1 in 11001 gives 111 to 1010.
    /// </summary>
    void SetNew_WineStore_ItemsForSaleRef1()
    {
        for (int i = 0; i < WineStore_ItemsForSaleRef1.transform.childCount; i++)
        {
            ItemData tempID = WineStore_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_WineStore_ItemsForSaleRef1.Count);
            tempID.itemName = ForSaleInShop_WineStore_ItemsForSaleRef1[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.75f);
            tempID.itemForSaleStockedAmt = 12;

            if (UnityEngine.Random.Range(0, 13) == 0)
            {
                tempID.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(0, 12);
            }
            else if (UnityEngine.Random.Range(0, 111) == 0)
            {
                tempID.itemForSaleStockedAmt = 0 + UnityEngine.Random.Range(3, 13);
            }
            else if (UnityEngine.Random.Range(0, 1101) == 0)
            {
                tempID.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(0, 38);
            }
            else if (UnityEngine.Random.Range(0, 11001) == 0)
            {
                tempID.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(99, 999);
            }


            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same as SetNew_WineStore_ItemsForSaleRef1, except the last roll's odds are 1 in 10101.
    /// </summary>
    void SetNew_WineStore_ItemsForSaleRef2()
    {
        for (int i = 0; i < WineStore_ItemsForSaleRef2.transform.childCount; i++)
        {
            ItemData tempID = WineStore_ItemsForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, ForSaleInShop_WineStore_ItemsForSaleRef2.Count);
            tempID.itemName = ForSaleInShop_WineStore_ItemsForSaleRef2[randNum];
            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.75f);
            tempID.itemForSaleStockedAmt = 12;

            if (UnityEngine.Random.Range(0, 13) == 0)
            {
                tempID.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(0, 12);
            }
            else if (UnityEngine.Random.Range(0, 111) == 0)
            {
                tempID.itemForSaleStockedAmt = 0 + UnityEngine.Random.Range(3, 13);
            }
            else if (UnityEngine.Random.Range(0, 1101) == 0)
            {
                tempID.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(0, 38);
            }
            else if (UnityEngine.Random.Range(0, 10101) == 0)
            {
                tempID.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(99, 999);
            }


            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Forwards to the auction logic with no checks here.
    /// </summary>
    public void TryToBid()
    {
        referenceToAuctionLogic.TryToBid();
    }


    public int Return_buildType_Full_Beta_Demo()
    {
        return buildType_Full_Beta_Demo;
    }


    public GameObject referenceTo_ArgusShip_Broken;
    public GameObject referenceTo_ArgusShip_Fixed;

    public bool ArgusShipIsRepaired = false;
    /// <summary>
    /// Swaps the two ship objects and sets the flag. Unlike the bridge, there is no pathfinding
    /// update, sound or popup.
    /// </summary>
    public void RepairRepairableArgusShip()
    {
        referenceTo_ArgusShip_Broken.SetActive(false);
        referenceTo_ArgusShip_Fixed.SetActive(true);
        ArgusShipIsRepaired = true;
    }

    /// <summary>
    /// Has the same effect as RepairRepairableArgusShip.
    /// </summary>
    public void RepairRepairableArgusShip_Loading()
    {
        referenceTo_ArgusShip_Broken.SetActive(false);
        referenceTo_ArgusShip_Fixed.SetActive(true);


        ArgusShipIsRepaired = true;
    }

    /// <summary>
    /// Shows the broken ship again and clears the flag.
    /// </summary>
    public void RepairRepairableArgusShip_ResetToDefault()
    {
        referenceTo_ArgusShip_Broken.SetActive(true);
        referenceTo_ArgusShip_Fixed.SetActive(false);

        ArgusShipIsRepaired = false;
    }


    public GameObject FurnitureItemsForSaleRef;
    List<string> FurnitureThatCanBeBought = new List<string>();
    /// <summary>
    /// Pool entries are bare furniture names, wrapped here as "Interior &lt;name&gt; Blueprint".
    /// </summary>
    void SetNew_CarpentersShop_FurnitureForSale()
    {
        for (int i = 0; i < FurnitureItemsForSaleRef.transform.childCount; i++)
        {
            ItemData tempID = FurnitureItemsForSaleRef.transform.GetChild(i).GetComponent<ItemData>();
            int randNum = UnityEngine.Random.Range(0, FurnitureThatCanBeBought.Count);
            tempID.itemName = "Interior " + FurnitureThatCanBeBought[randNum] + " Blueprint";


            // A 1 in 50 chance replaces the blueprint with shampoo.
            if (UnityEngine.Random.Range(0, 50) == 0)
            {
                tempID.itemName = "Slime Repelling Shampoo";
            }

            tempID.setSprite();
            tempID.setExtraItemInfo(tempID.itemName);
            tempID.price = (int)(tempID.value * 1.25f);
            // The fixed price of 99 overrides the markup computed just above, so it must stay
            // after that line.
            if (tempID.itemName.Equals("Slime Repelling Shampoo"))
            {
                tempID.price = 99;
            }


            tempID.itemForSaleStockedAmt = 1;
            tempID.isStockedItem = true;
            tempID.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// World height compared against the player's y position, with a 1.25 offset, in the underwater
    /// check.
    /// </summary>
    public float waterLine;


    /// <summary>
    /// StartCoroutine needs this component enabled on an active GameObject, or the check never
    /// runs.
    /// </summary>
    public void Call_CheckIfUnderwaterForMovementAfterCutscene()
    {
        StartCoroutine(CheckIfUnderwaterForMovementAfterCutsceneIE());
    }

    IEnumerator CheckIfUnderwaterForMovementAfterCutsceneIE()
    {
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 the check does not run
        // until time resumes.
        yield return new WaitForSeconds(.25f);

        CheckIfUnderwaterForMovementAfterCutscene();
    }


    /// <summary>
    /// Only zone 15 can count as underwater. With waterLine 10, a player at y 8.7 gives 9.95, which
    /// is below 10, so in water. At y 8.75 the sum is exactly 10, which is not below, so out of
    /// water.
    /// </summary>
    public void CheckIfUnderwaterForMovementAfterCutscene()
    {
        if (currentZoneNumber == 15)
        {
            if (playerReference.transform.position.y + 1.25f < waterLine)
            {
                //in water
                UnderwaterEffectsRef.waterObjectDetected = true;


                // The effects flag and the controller are always set as a pair, so visuals and
                // movement agree.
                ExampleCharacterControllerRef.EnterWater();

            }
            else
            {
                //NOT in water
                UnderwaterEffectsRef.waterObjectDetected = false;
                ExampleCharacterControllerRef.LeaveWater();
            }
        }
        else
        {
            //NOT in water
            UnderwaterEffectsRef.waterObjectDetected = false;
            // Every other zone forces the out-of-water state.
            ExampleCharacterControllerRef.LeaveWater();
        }
    }







}
