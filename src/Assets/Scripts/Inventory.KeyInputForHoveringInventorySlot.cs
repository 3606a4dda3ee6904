/*
 * Turns the action keys pressed over a hovered inventory slot into item moves and item uses. Each
 * key flag read from NewInputSecondAttempt.inst (Q, Z, F, G, H) is tested by its own block, in
 * order. Q and Z move the item between the inventory and whichever container the player stands
 * near (shipping bin, general store bin, fridge, storage). With no container in range, Q fills or
 * empties the bait slot or uses or eats the item, and Z feeds it to the first pet. F opens card
 * packs or rings the bell, and G and H send animals to buildings or call pets out of them. All
 * blocks share referenceToHoveringItemData and the clickDelayCounter cooldown, which every
 * accepted action resets so one press does not also fire the blocks that follow.
 */
using UnityEngine;
using TMPro;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// The key blocks are separate ifs, not an else-if chain, so one call can enter several of
    /// them. What stops a second action is mostly the reset of clickDelayCounter: a later block
    /// requires clickDelayCounter &gt; clickDelayCounterDelay, which fails after a reset to 0 or
    /// below as long as clickDelayCounterDelay is not negative. The early returns end the whole
    /// method. referenceToHoveringItemData is used without null checks, so it must point at a live
    /// item whenever one of these keys is set.
    /// </summary>
    private void KeyInputForHoveringInventorySlotLogic()
	{
        // Covers every zone except 210. Zone 210 uses the general store block below, so for a
        // given zone at most one of the two shipping blocks can match. The bin must also be
        // repaired and in range.
        if (NewInputSecondAttempt.inst.Q_Input && inRangeOfShippingBin == true && ShippingBinRepaired == true && currentZoneNumber != 210)
        {
            //Add item to shipping bin
            if (GumaWontLetYouUseShippingBin == true)
            {
                // The cutscene replaces the transfer. No item moves, and clickDelayCounter is not
                // reset on this path.
                StartCoroutine(StartCutscene_StrawberryGemstoneFruitQuest5Delay(0.1f));
            }
            else if (clickDelayCounter > clickDelayCounterDelay)
            {
                // Only items with value above zero can go into or come out of the shipping bin
                // with Q. Items with value 0 or less fall through here, and the counter is left
                // untouched.
                if (referenceToHoveringItemData.value > 0)
                {
                    // The direction comes from the slot's parent name. A parent whose name
                    // contains "Shipping Bin" means the item is being taken out, so the inventory
                    // is checked. Anything else means it is being put in, so the bin is checked.
                    // In this method, 0 always goes with "Inventory is Full" and 1 with "Shipping
                    // Bin is Full".
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Shipping Bin"))
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Q(0, referenceToHoveringItemData) == true)
                        {
                            // After the popup, the counter reset plus return end the whole method,
                            // so no later key block runs on this press.
                            addPopUpToList("Player Face", 1, true, "Inventory is Full.", true, 215, false);
                            clickDelayCounter = 0;
                            return;
                        }
                    }
                    else
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Q(1, referenceToHoveringItemData) == true)
                        {
                            addPopUpToList("Player Face", 1, true, "Shipping Bin is Full.", true, 215, false);
                            clickDelayCounter = 0;
                            return;
                        }
                    }

                    //Logic for taking out an item from shipping bin
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Shipping Bin"))
                    {
                        // The same parent-name test picks the move once capacity has passed. Q
                        // always passes false as the second argument here, and the Z block below
                        // passes true for the same two calls.
                        RemoveItemFromShippingBin(referenceToHoveringItemData, false);
                    }
                    else
                    {
                        AddToShippingBin(referenceToHoveringItemData,false);
                    }
                    // Reached only after a transfer. It sets the counter back to 0, which blocks
                    // the bait and use blocks further down in this same call.
                    clickDelayCounter = 0;
                }
            }
        }


        // Zone 210 counterpart of the shipping block. There is only an add call here: an item
        // already in the Fast Cash Bin is never moved back by this code.
        if (NewInputSecondAttempt.inst.Q_Input && inRangeOfShippingBin_GeneralStore == true && currentZoneNumber == 210)
        {
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                if (referenceToHoveringItemData.value > 0)
                {
                    // An item already sitting in the Fast Cash Bin is skipped, but the counter is
                    // still reset at the end of this block, so the press is used up either way.
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Fast Cash Bin") == false)
                    {
                        // This is set before the call so that AddToShippingBin_GeneralStore, and
                        // anything it calls, sees the value 1. The Z version of this block does
                        // not set it.
                        AddingItemToInventoryVariation = 1;
                        AddToShippingBin_GeneralStore(referenceToHoveringItemData, false);
                        clickDelayCounter = 0;
                    }

                    clickDelayCounter = 0;
                }
            }
        }

        // Only items with isFood set move in or out of the fridge. For any other item the counter
        // is not reset, so the same press can still reach the use/eat block below.
        if (NewInputSecondAttempt.inst.Q_Input && inRangeOfFridge == true)
        {
            //Add item to fridge
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                if (referenceToHoveringItemData.isFood == true)
                {
                    // Same capacity pattern as the shipping bin, with 2 paired with "Fridge is
                    // Full". Taking food out checks the inventory (0), and putting food in checks
                    // the fridge.
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Fridge"))
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Q(0, referenceToHoveringItemData) == true)
                        {
                            addPopUpToList("Player Face", 1, true, "Inventory is Full.", true, 215, false);
                            clickDelayCounter = 0;
                            return;
                        }
                    }
                    else
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Q(2, referenceToHoveringItemData) == true)
                        {
                            addPopUpToList("Player Face", 1, true, "Fridge is Full.", true, 215, false);
                            clickDelayCounter = 0;
                            return;
                        }
                    }

                    //Logic for taking out an item from fridge
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Fridge"))
                    {
                        // Q passes false here, and the Z fridge block passes true to these same
                        // calls.
                        RemoveItemFromFridge(referenceToHoveringItemData, false);
                    }
                    else
                    {
                        AddToFridge(referenceToHoveringItemData, false);
                    }
                    clickDelayCounter = 0;
                }
            }
        }

        // The storage bin has no value or type filter, so any hovered item can be stored or taken
        // back.
        if (NewInputSecondAttempt.inst.Q_Input && inRangeOfStorageBin == true)
        {
            //Add item to storage
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                // This is a substring match, so any parent whose name contains "Storage" counts as
                // the storage side.
                if (referenceToHoveringItemData.transform.parent.name.Contains("Storage"))
                {
                    if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Q(0, referenceToHoveringItemData) == true)
                    {
                        addPopUpToList("Player Face", 1, true, "Inventory is Full.", true, 215, false);
                        clickDelayCounter = 0;
                        return;
                    }
                }
                else
                {
                    // 3 is paired with "Storage is Full" and is checked only when putting an item
                    // into storage.
                    if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Q(3, referenceToHoveringItemData) == true)
                    {
                        addPopUpToList("Player Face", 1, true, "Storage is Full.", true, 215, false);
                        clickDelayCounter = 0;
                        return;
                    }
                }

                //Logic for taking out an item from storage
                if (referenceToHoveringItemData.transform.parent.name.Contains("Storage"))
                {
                    // Q passes false, and the Z storage block passes true to the same pair of
                    // calls.
                    RemoveItemFromStorageBin(referenceToHoveringItemData, false);
                }
                else
                {
                    AddToStorageBin(referenceToHoveringItemData, false);
                }
                clickDelayCounter = 0;
            }
        }

        //BAIT SLOT
        if (NewInputSecondAttempt.inst.Q_Input)
        {
            // The bait slot handles only items with isBait set. A separate block below lets bombs
            // use the slot as well.
            if (referenceToHoveringItemData.isBait == true)
            {
                // When the journal object is active, the bait slot is left alone.
                if (GrandpasJournalReference.activeSelf == false)
                {
                    // Needing every container flag to be false keeps Q at a bin, fridge or storage
                    // box from also moving the item into the bait slot.
                    if (inRangeOfShippingBin == false && inRangeOfShippingBin_GeneralStore == false && inRangeOfStorageBin == false && inRangeOfFridge == false)
                    {
                        if (clickDelayCounter > clickDelayCounterDelay)
                        {
                            // This tests the grandparent's name, not the parent's. When the name
                            // contains "Bait Slot", the press takes the bait back out (else
                            // branch). Otherwise it puts the hovered item in.
                            if (referenceToHoveringItemData.transform.parent.parent.name.Contains("Bait Slot") == false)
                            {
                                // Because of operator precedence this reads as (childCount > 0) ==
                                // true, which is the same as childCount > 0.
                                if (BaitSlotRef.transform.childCount > 0 == true)
                                {
                                    // GetComponentInChildren returns the first ItemData on the
                                    // slot object or below it, which is taken as the item already
                                    // in the slot.
                                    ItemData itemToCheckAgainst = BaitSlotRef.GetComponentInChildren<ItemData>();

                                    // When the names match, the stacks merge. When they differ,
                                    // the two items swap places.
                                    if (referenceToHoveringItemData.itemName == itemToCheckAgainst.itemName)
                                    {
                                        //Only add it if the item  can handle more stacks
                                        if (itemToCheckAgainst.stackAmt < 99)
                                        {
                                            Debug.Log("Add " + referenceToHoveringItemData.itemName + " to bait slot");

                                            // One unit moves per press, and the slot stack is
                                            // capped at 99. For example, a slot at 98 goes to 99
                                            // on this press, and the next press only shows "Bait
                                            // slot is full".
                                            referenceToHoveringItemData.stackAmt--;
                                            itemToCheckAgainst.stackAmt++;
                                            itemToCheckAgainst.GetComponentInChildren<TextMeshProUGUI>().text = itemToCheckAgainst.stackAmt.ToString();

                                            // The label shows a count only above 1. Source stack 3
                                            // → 2 shows "2", 2 → 1 clears the text, and 1 → 0
                                            // destroys the item.
                                            if (referenceToHoveringItemData.stackAmt == 0)
                                            {
                                                // Unity's Destroy waits until the end of the frame,
                                                // so the popup below can still read itemName from
                                                // this object.
                                                Destroy(referenceToHoveringItemData.gameObject);
                                            }
                                            else if (referenceToHoveringItemData.stackAmt == 1)
                                            {
                                                referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                            }
                                            else
                                            {
                                                referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                                            }

                                            addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Is added to bait slot!", true, 215, false);
                                        }
                                        else
                                        {
                                            addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Bait slot is full", true, 215, false);
                                        }
                                    }
                                    else
                                    {
                                        //move whats in the slot to the inventory
                                        Transform itemCurrentlyInTheSlot = BaitSlotRef.GetComponentInChildren<ItemData>().transform;

                                        // Swap: the item in the slot moves to the hovered item's
                                        // parent, which is its slot in the inventory, and then the
                                        // hovered item moves under BaitSlotRef. This must happen
                                        // before the hovered item is re-parented, because that
                                        // parent is read from the hovered item.
                                        itemCurrentlyInTheSlot.transform.SetParent(referenceToHoveringItemData.transform.parent);

                                        //Move the item we are currently hovering to the slot
                                        referenceToHoveringItemData.transform.SetParent(BaitSlotRef.transform);
                                        // After re-parenting, both items get the same local
                                        // offset, so each one sits in the same place inside its
                                        // new parent.
                                        referenceToHoveringItemData.transform.localPosition = new Vector3(8, -8, 0);
                                        itemCurrentlyInTheSlot.localPosition = new Vector3(8, -8, 0);

                                        addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Is added to bait slot!", true, 215, false);

                                        // This refreshes the moved stack's label with the same
                                        // rule: a number only when stackAmt is above 1.
                                        if (referenceToHoveringItemData.stackAmt > 1)
                                        {
                                            referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                                        }
                                        else
                                        {
                                            referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                        }
                                    }
                                }
                                else
                                {
                                    // With the slot empty, the whole hovered object is cloned into
                                    // the slot and the original is destroyed. The full stack
                                    // moves, and the clone carries the copied component values,
                                    // stackAmt included.
                                    GameObject newClone = Instantiate(referenceToHoveringItemData.gameObject, BaitSlotRef.transform);
                                    ItemData newData = BaitSlotRef.GetComponentInChildren<ItemData>();

                                    addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Is added to bait slot!", true, 215, false);

                                    // The label is written on the original, which the Destroy
                                    // below then removes.
                                    if (referenceToHoveringItemData.stackAmt > 1)
                                    {
                                        referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                                    }
                                    else
                                    {
                                        referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                    }

                                    Destroy(referenceToHoveringItemData.gameObject);
                                }

                                // This runs after every outcome of the filled-slot branch,
                                // including the "Bait slot is full" case, and after the empty-slot
                                // fill. Sprite index 1 is the background whenever an item is being
                                // put toward the slot.
                                BaitSlotBG_ImageRef.sprite = BaitSlotBGs[1];
                            }
                            else
                            {
                                //Add the item back to the inventory and remove it from the bait slot
                                ItemData itemDataInBaitSlot = BaitSlotRef.GetComponentInChildren<ItemData>();

                                // Taking bait out rebuilds it in the inventory from every stored
                                // field: the full stackAmt, both durability pairs, fuel, gender,
                                // the chicken colours and part types, and the value modifier. The
                                // trailing literals are the same for every call here.
                                AddItemToInventory(itemDataInBaitSlot.itemName, itemDataInBaitSlot.stackAmt, "", itemDataInBaitSlot.durabilityAmt, itemDataInBaitSlot.durabilityAmtMax, itemDataInBaitSlot.durabilityAmt2, itemDataInBaitSlot.durabilityAmtMax2, itemDataInBaitSlot.fuelAmt,
                                    itemDataInBaitSlot.gender, itemDataInBaitSlot.chickenBeakColorR, itemDataInBaitSlot.chickenBeakColorG, itemDataInBaitSlot.chickenBeakColorB, itemDataInBaitSlot.chickenHeadColorR, itemDataInBaitSlot.chickenHeadColorG, itemDataInBaitSlot.chickenHeadColorB,
                                    itemDataInBaitSlot.chickenBodyColorR, itemDataInBaitSlot.chickenBodyColorG, itemDataInBaitSlot.chickenBodyColorB, itemDataInBaitSlot.chickenFeetColorR, itemDataInBaitSlot.chickenFeetColorG, itemDataInBaitSlot.chickenFeetColorB,
                                    itemDataInBaitSlot.chickenBeakType, itemDataInBaitSlot.chickenHeadType, itemDataInBaitSlot.chickenBodyType, itemDataInBaitSlot.chickenFeetType, false, true, 0, false, itemDataInBaitSlot.SpecialItemValueModifier);

                                // The slot copy is removed only after AddItemToInventory has read
                                // every field from it.
                                Destroy(itemDataInBaitSlot.gameObject);

                                // Background index 0 goes with the slot being emptied.
                                BaitSlotBG_ImageRef.sprite = BaitSlotBGs[0];
                            }

                            // -10 sets the counter further below the threshold than the 0 used by
                            // the container blocks. It also blocks the bomb block that follows,
                            // which would otherwise see this same press.
                            clickDelayCounter = -10;
                        }
                    }
                }
            }
        }


        // Bombs can go into the bait slot when CardBonus_BombAsBait is at least 1. The match is
        // against the GameObject's name, not itemName, and there is no isBait or journal check.
        // Apart from that, this block follows the bait slot steps above.
        if (NewInputSecondAttempt.inst.Q_Input)
        {
            // Check if the sticker card is active, the item is in the list of explosives, and the player is not in range of any designated bins
            if (CardBonus_BombAsBait >= 1 && ListOf_Bombs.Contains(referenceToHoveringItemData.name) && inRangeOfShippingBin == false && inRangeOfShippingBin_GeneralStore == false && inRangeOfStorageBin == false && inRangeOfFridge == false)
            {
                // If the bait block above already acted on this press, it set the counter to -10,
                // so this test fails.
                if (clickDelayCounter > clickDelayCounterDelay)
                {
                    // Check if the hovered item is not already in the bait slot
                    if (referenceToHoveringItemData.transform.parent.parent.name.Contains("Bait Slot") == false)
                    {
                        // Check if there's an item already in the bait slot
                        if (BaitSlotRef.transform.childCount > 0)
                        {
                            // This is the item already in the slot, compared by itemName to choose
                            // between merging and swapping.
                            ItemData itemToCheckAgainst = BaitSlotRef.GetComponentInChildren<ItemData>();

                            // Check if the hovered item name matches the bait slot item
                            if (referenceToHoveringItemData.itemName == itemToCheckAgainst.itemName)
                            {
                                // Add more to the stack if possible
                                if (itemToCheckAgainst.stackAmt < 99)
                                {
                                    Debug.Log("Add " + referenceToHoveringItemData.itemName + " to bait slot");

                                    // This moves one unit toward the 99 cap. For example, a
                                    // hovered stack of 2 and a slot stack of 5 become 1 and 6, and
                                    // the hovered label is cleared.
                                    referenceToHoveringItemData.stackAmt--;
                                    itemToCheckAgainst.stackAmt++;
                                    itemToCheckAgainst.GetComponentInChildren<TextMeshProUGUI>().text = itemToCheckAgainst.stackAmt.ToString();

                                    // Handle when the item becomes depleted or single
                                    if (referenceToHoveringItemData.stackAmt == 0)
                                    {
                                        // The deferred Destroy keeps the object readable for the
                                        // popup call below.
                                        Destroy(referenceToHoveringItemData.gameObject);
                                    }
                                    else if (referenceToHoveringItemData.stackAmt == 1)
                                    {
                                        referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                    }
                                    else
                                    {
                                        referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                                    }

                                    addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Is added to bait slot!", true, 215, false);
                                }
                                else
                                {
                                    addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Bait slot is full", true, 215, false);
                                }
                            }
                            else
                            {
                                // Swap items in the bait slot and inventory
                                Transform itemCurrentlyInTheSlot = BaitSlotRef.GetComponentInChildren<ItemData>().transform;

                                // The item in the slot takes the hovered item's parent first. That
                                // parent must be read before the hovered item moves under
                                // BaitSlotRef.
                                itemCurrentlyInTheSlot.transform.SetParent(referenceToHoveringItemData.transform.parent);

                                referenceToHoveringItemData.transform.SetParent(BaitSlotRef.transform);
                                // This gives the swapped items the same local offset used in the
                                // bait block.
                                referenceToHoveringItemData.transform.localPosition = new Vector3(8, -8, 0);
                                itemCurrentlyInTheSlot.localPosition = new Vector3(8, -8, 0);

                                addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Is added to bait slot!", true, 215, false);

                                if (referenceToHoveringItemData.stackAmt > 1)
                                {
                                    referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                                }
                                else
                                {
                                    referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                }
                            }
                        }
                        else
                        {
                            // Add new item to the bait slot
                            GameObject newClone = Instantiate(referenceToHoveringItemData.gameObject, BaitSlotRef.transform);
                            // The clone is now the only child of the slot, so this lookup finds
                            // the clone.
                            ItemData newData = BaitSlotRef.GetComponentInChildren<ItemData>();

                            addPopUpToList(referenceToHoveringItemData.itemName, 1, true, "Is added to bait slot!", true, 215, false);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                            }
                            else
                            {
                                referenceToHoveringItemData.GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }

                            // The original is removed, and the cloned copy in the slot keeps the
                            // whole stack.
                            Destroy(referenceToHoveringItemData.gameObject);
                        }

                        // Background index 1 after any add, merge, full or swap outcome, as in the
                        // bait block.
                        BaitSlotBG_ImageRef.sprite = BaitSlotBGs[1];
                    }
                    else
                    {
                        // Move item from bait slot back to the inventory
                        ItemData itemDataInBaitSlot = BaitSlotRef.GetComponentInChildren<ItemData>();

                        // This rebuilds the slot's item in the inventory with every stored field
                        // and the same fixed trailing literals as the bait block.
                        AddItemToInventory(itemDataInBaitSlot.itemName, itemDataInBaitSlot.stackAmt, "", itemDataInBaitSlot.durabilityAmt, itemDataInBaitSlot.durabilityAmtMax, itemDataInBaitSlot.durabilityAmt2, itemDataInBaitSlot.durabilityAmtMax2, itemDataInBaitSlot.fuelAmt,
                            itemDataInBaitSlot.gender, itemDataInBaitSlot.chickenBeakColorR, itemDataInBaitSlot.chickenBeakColorG, itemDataInBaitSlot.chickenBeakColorB, itemDataInBaitSlot.chickenHeadColorR, itemDataInBaitSlot.chickenHeadColorG, itemDataInBaitSlot.chickenHeadColorB,
                            itemDataInBaitSlot.chickenBodyColorR, itemDataInBaitSlot.chickenBodyColorG, itemDataInBaitSlot.chickenBodyColorB, itemDataInBaitSlot.chickenFeetColorR, itemDataInBaitSlot.chickenFeetColorG, itemDataInBaitSlot.chickenFeetColorB,
                            itemDataInBaitSlot.chickenBeakType, itemDataInBaitSlot.chickenHeadType, itemDataInBaitSlot.chickenBodyType, itemDataInBaitSlot.chickenFeetType, false, true, 0, false, itemDataInBaitSlot.SpecialItemValueModifier);

                        Destroy(itemDataInBaitSlot.gameObject);

                        // The background goes back to index 0 once the slot's item has been
                        // returned.
                        BaitSlotBG_ImageRef.sprite = BaitSlotBGs[0];
                    }

                    // The counter is reset only when the cooldown test passed, whatever branch
                    // ran.
                    clickDelayCounter = -10;
                }
            }
        }

        //USE / EAT
        if (NewInputSecondAttempt.inst.Q_Input && clickDelayCounter > clickDelayCounterDelay)
        {
            // Items whose parent name contains "CompletionistItem" or "Bait Slot" are never used
            // or eaten from here.
            if (referenceToHoveringItemData.transform.parent.name.Contains("CompletionistItem") == false)
            {
                if (referenceToHoveringItemData.transform.parent.name.Contains("Bait Slot") == false)
                {
                    // During the intro, nothing is used. The counter is set to 0 here, but the
                    // food check below still runs and then sets the counter to -20.
                    if (currentlyDoingIntro == true)
                    {
                        addPopUpToList("Player Face", 1, true, "I can't do that now.", true, 215, false);
                        clickDelayCounter = 0;
                    }
                    else if (transitionScreenSpecial_Alpha <= 0 && transitionScreen_Alpha <= 0 &&
                        craftingMenuOpen == false && grandpasJournalMenuOpen == false && scratchCardMenuOpen == false &&
                        inAuction == false && charAnimationReference.onGround == true && referenceAudioScript.inProcessOfFadingInMusic == false)
                    {
                        //Use the lost pet whistle item. Which calls your active pets to you
                        if (string.Equals("Lost Pet Whistle", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // Special items are matched by ordinal, case-insensitive comparison,
                            // so "lost pet whistle" also matches. The whistle refuses in zone 350
                            // and in every zone numbered 399 or above, with a -20 cooldown and a
                            // return.
                            if (currentZoneNumber >= 399 || currentZoneNumber == 350)
                            {
                                CreateNewPopup("Player Face", 0, true, "I can't do that here...", false, 215, false);
                                referenceAudioScript.PlaySFX("Cancel Pet Target");
                                clickDelayCounter = -20;
                                return;
                            }
                            else
                            {
                                // The popup name comes from
                                // referenceToHoveringInventoryGameObject, so that field must point
                                // at the same hovered item as referenceToHoveringItemData.
                                CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Calling Animals to You...", false, 215, false);
                                referenceAudioScript.PlaySFX("Lost Pet Whistle");
                                // One whistle is consumed. The label is set to the new count and
                                // then cleared at 1 or below. For example, 3 → 2 shows "2", 2 → 1
                                // shows nothing, and 1 → 0 also destroys the item.
                                referenceToHoveringItemData.stackAmt--;
                                referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                                if (referenceToHoveringItemData.stackAmt <= 1)
                                {
                                    referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                }

                                if (referenceToHoveringItemData.stackAmt <= 0)
                                {
                                    Destroy(referenceToHoveringItemData.transform.gameObject);

                                    // Both hover references are cleared once the item is
                                    // destroyed. The return below stops any later code in this
                                    // call from using them.
                                    referenceToHoveringInventoryGameObject = null;
                                    referenceToHoveringItemData = null;
                                }

                                referenceAudioScript.PlaySFX("Player Level Up");

                                //Clean up
                                updateHotbarInfo();
                                // Cleanup order is: refresh the hotbar, close the menus, call the
                                // pets, then re-enable the trigger disablers.
                                closeAllMenus(true);
                                CallAllPetsToPlayer();

                                Turn_TriggerDisablersBackOn();

                                clickDelayCounter = 0;
                                return;
                            }
                        }
                        else if (string.Equals("Wind Crystal", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // The Wind Crystal is consumed just like the whistle, but with no zone
                            // restriction. The warp is started as a coroutine, so it runs after
                            // this method has returned.
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping Home...", false, 215, false);
                            referenceToHoveringItemData.stackAmt--;
                            referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                            if (referenceToHoveringItemData.stackAmt <= 1)
                            {
                                referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }

                            if (referenceToHoveringItemData.stackAmt <= 0)
                            {
                                Destroy(referenceToHoveringItemData.transform.gameObject);

                                referenceToHoveringInventoryGameObject = null;
                                referenceToHoveringItemData = null;
                            }

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            updateHotbarInfo();
                            closeAllMenus(true);
                            // The crystal warps differ only in popup text and the first two
                            // arguments: (0,120) here, then (400,20), (15,0), (10,0), (41,700) and
                            // (32,100). All of them pass 2.5f and false.
                            StartCoroutine(SetActiveZoneDelay(0, 120, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                        else if (string.Equals("Fire Crystal", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // The Fire Crystal follows the same consume, clean-up and coroutine
                            // steps as the Wind Crystal, with its own pair of zone arguments.
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to Old Mines...", false, 215, false);
                            referenceToHoveringItemData.stackAmt--;
                            referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                            if (referenceToHoveringItemData.stackAmt <= 1)
                            {
                                referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }

                            if (referenceToHoveringItemData.stackAmt <= 0)
                            {
                                Destroy(referenceToHoveringItemData.transform.gameObject);

                                referenceToHoveringInventoryGameObject = null;
                                referenceToHoveringItemData = null;
                            }

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            updateHotbarInfo();
                            closeAllMenus(true);
                            StartCoroutine(SetActiveZoneDelay(400, 20, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                        else if (string.Equals("Water Crystal", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            //Warp to Beach
                            if (isDemo == false)
                            {
                                // The Water Crystal works only when isDemo is false. The demo
                                // branch below shows a popup and returns without consuming
                                // anything.
                                CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to Beach...", false, 215, false);
                                referenceToHoveringItemData.stackAmt--;
                                referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                                if (referenceToHoveringItemData.stackAmt <= 1)
                                {
                                    referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                }

                                if (referenceToHoveringItemData.stackAmt <= 0)
                                {
                                    Destroy(referenceToHoveringItemData.transform.gameObject);

                                    referenceToHoveringInventoryGameObject = null;
                                    referenceToHoveringItemData = null;
                                }

                                referenceAudioScript.PlaySFX("Player Level Up");

                                //Clean up
                                updateHotbarInfo();
                                closeAllMenus(true);
                                StartCoroutine(SetActiveZoneDelay(15, 0, 2.5f, false));
                                Turn_TriggerDisablersBackOn();

                                clickDelayCounter = 0;
                                return;
                            }
                            else
                            {
                                // In the demo, the crystal keeps its stack and only the counter is
                                // reset.
                                addPopUpToList(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 1, true, "Not available in the Demo.", true, 215, false);

                                clickDelayCounter = 0;
                                return;
                            }
                        }
                        else if (string.Equals("Earth Crystal", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // The Earth Crystal uses the same consume-and-warp steps as the other
                            // crystals.
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to Town...", false, 215, false);
                            referenceToHoveringItemData.stackAmt--;
                            referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                            if (referenceToHoveringItemData.stackAmt <= 1)
                            {
                                referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }

                            if (referenceToHoveringItemData.stackAmt <= 0)
                            {
                                Destroy(referenceToHoveringItemData.transform.gameObject);

                                referenceToHoveringInventoryGameObject = null;
                                referenceToHoveringItemData = null;
                            }

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            updateHotbarInfo();
                            closeAllMenus(true);
                            StartCoroutine(SetActiveZoneDelay(10, 0, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                        else if (string.Equals("Ice Crystal", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // The Ice Crystal uses the same consume-and-warp steps as the other
                            // crystals.
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to Frozen Caves...", false, 215, false);
                            referenceToHoveringItemData.stackAmt--;
                            referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                            if (referenceToHoveringItemData.stackAmt <= 1)
                            {
                                referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }

                            if (referenceToHoveringItemData.stackAmt <= 0)
                            {
                                Destroy(referenceToHoveringItemData.transform.gameObject);

                                referenceToHoveringInventoryGameObject = null;
                                referenceToHoveringItemData = null;
                            }

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            updateHotbarInfo();
                            closeAllMenus(true);
                            StartCoroutine(SetActiveZoneDelay(41, 700, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                        else if (string.Equals("Light Crystal", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // The Light Crystal uses the same consume-and-warp steps as the other
                            // crystals.
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to Wizard's Windmill...", false, 215, false);
                            referenceToHoveringItemData.stackAmt--;
                            referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = referenceToHoveringItemData.stackAmt.ToString();
                            if (referenceToHoveringItemData.stackAmt <= 1)
                            {
                                referenceToHoveringItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }

                            if (referenceToHoveringItemData.stackAmt <= 0)
                            {
                                Destroy(referenceToHoveringItemData.transform.gameObject);

                                referenceToHoveringInventoryGameObject = null;
                                referenceToHoveringItemData = null;
                            }

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            updateHotbarInfo();
                            closeAllMenus(true);
                            StartCoroutine(SetActiveZoneDelay(32, 100, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                        else if (string.Equals("Beach Villa Warp", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // The home warp items are not consumed: stackAmt is never changed and
                            // updateHotbarInfo is not called. Only menus close before the
                            // coroutine starts.
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to your Beach Villa...", false, 215, false);

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            closeAllMenus(true);
                            StartCoroutine(SetActiveZoneDelay(200, 100, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                        else if (string.Equals("Treehouse Warp", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to your Treehouse...", false, 215, false);

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            closeAllMenus(true);
                            // The Treehouse warp uses the same unconsumed pattern as the Beach
                            // Villa warp, with 150 as its second argument.
                            StartCoroutine(SetActiveZoneDelay(200, 150, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                        else if (string.Equals("Pine Hideaway Warp", referenceToHoveringItemData.itemName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            CreateNewPopup(referenceToHoveringInventoryGameObject.GetComponent<ItemData>().itemName, 0, true, "Warping to your Pine Hideaway...", false, 215, false);

                            referenceAudioScript.PlaySFX("Player Level Up");

                            //Clean up
                            closeAllMenus(true);
                            // The Pine Hideaway warp uses the same unconsumed pattern, with 50 as
                            // its second argument.
                            StartCoroutine(SetActiveZoneDelay(200, 50, 2.5f, false));
                            Turn_TriggerDisablersBackOn();

                            clickDelayCounter = 0;
                            return;
                        }
                    }

                    // Any item the chain above did not match and return on reaches this check. It
                    // is also reached when the intro or state checks failed. Only food that is not
                    // bait is eaten, through FeedPlayer with the item's slot.
                    if (referenceToHoveringItemData.GetComponent<ItemData>().isFood == true && referenceToHoveringItemData.GetComponent<ItemData>().isBait == false)
                    {
                        PlayerMouseInteractionsRef.FeedPlayer(referenceToHoveringItemData.slot);
                    }
                    // Any Q press that gets here leaves the longest cooldown of -20, whether or
                    // not anything was eaten.
                    clickDelayCounter = -20;
                }
            }
        }

        //SELL
        //Sell item if all valid parameters are met
        if (NewInputSecondAttempt.inst.Z_Input && inRangeOfShippingBin == true && ShippingBinRepaired == true && currentZoneNumber != 210)
        {
            // Z counterpart of the Q shipping block. It has the same zone, repair, range and value
            // rules, but uses the _Z capacity checks and passes true.
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                if (referenceToHoveringItemData.value > 0)
                {
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Shipping Bin"))
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(0, referenceToHoveringItemData) == true)
                        {
                            addPopUpToList("Player Face", 1, true, "Inventory is Full.", true, 215, false);

                            clickDelayCounter = 0;
                            return;
                        }
                    }
                    else
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(1, referenceToHoveringItemData) == true)
                        {
                            addPopUpToList("Player Face", 1, true, "Shipping Bin is Full.", true, 215, false);

                            clickDelayCounter = 0;
                            return;
                        }
                    }

                    //Logic for taking out an item from shipping bin
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Shipping Bin"))
                    {
                        // The second argument is true, where the Q block passes false in the same
                        // place.
                        RemoveItemFromShippingBin(referenceToHoveringItemData, true);
                    }
                    else
                    {
                        AddToShippingBin(referenceToHoveringItemData, true);
                    }
                    clickDelayCounter = 0;
                }
            }
        }

        //SELL
        //Sell item if all valid parameters are met
        if (NewInputSecondAttempt.inst.Z_Input && inRangeOfShippingBin_GeneralStore == true && currentZoneNumber == 210 && clickDelayCounter > clickDelayCounterDelay)
        {
            // The cooldown test sits in the outer condition here. Items already in the Fast Cash
            // Bin are skipped, but the counter is still reset.
            if (referenceToHoveringItemData.value > 0)
            {
                if (referenceToHoveringItemData.transform.parent.name.Contains("Fast Cash Bin") == false)
                {
                    AddToShippingBin_GeneralStore(referenceToHoveringItemData, true);
                }

                clickDelayCounter = 0;
            }
        }

        //Fridge
        if (NewInputSecondAttempt.inst.Z_Input && inRangeOfFridge == true)
        {
            // Z counterpart of the Q fridge block. Only food moves, and capacity uses the _Z check
            // with 0 or 2.
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                if (referenceToHoveringItemData.isFood == true)
                {
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Fridge"))
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(0, referenceToHoveringItemData) == true)
                        {
                            addPopUpToList("Player Face", 1, true, "Inventory is Full.", true, 215, false);

                            clickDelayCounter = 0;
                            return;
                        }
                    }
                    else
                    {
                        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(2, referenceToHoveringItemData) == true)
                        {
                            addPopUpToList("Player Face", 1, true, "Fridge is Full.", true, 215, false);

                            clickDelayCounter = 0;
                            return;
                        }
                    }

                    //Logic for taking out an item from fridge
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Fridge"))
                    {
                        // True here, where the Q fridge block passes false.
                        RemoveItemFromFridge(referenceToHoveringItemData, true);
                    }
                    else
                    {
                        AddToFridge(referenceToHoveringItemData, true);
                    }
                    clickDelayCounter = 0;
                }
            }
        }

        //Storage Box
        if (NewInputSecondAttempt.inst.Z_Input && inRangeOfStorageBin == true)
        {
            // Z counterpart of the Q storage block, with no item filter. Capacity uses the _Z
            // check with 0 or 3.
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                if (referenceToHoveringItemData.transform.parent.name.Contains("Storage"))
                {
                    if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(0, referenceToHoveringItemData) == true)
                    {
                        addPopUpToList("Player Face", 1, true, "Inventory is Full.", true, 215, false);

                        clickDelayCounter = 0;
                        return;
                    }
                }
                else
                {
                    if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(3, referenceToHoveringItemData) == true)
                    {
                        addPopUpToList("Player Face", 1, true, "Storage is Full.", true, 215, false);

                        clickDelayCounter = 0;
                        return;
                    }
                }

                //Logic for taking out an item from storage
                if (referenceToHoveringItemData.transform.parent.name.Contains("Storage"))
                {
                    // True here, where the Q storage block passes false.
                    RemoveItemFromStorageBin(referenceToHoveringItemData, true);
                }
                else
                {
                    AddToStorageBin(referenceToHoveringItemData, true);
                }
                clickDelayCounter = 0;
            }
        }

        if (NewInputSecondAttempt.inst.Z_Input)
        {
            //Feed the animal
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                // Feeding needs at least one child under petsReference and no pet held by
                // SpiderBoss_GrabbedPet. Only food is fed.
                if (petsReference.transform.childCount > 0 && SpiderBoss_GrabbedPet == false)
                {
                    ItemData itemDataHovering = referenceToHoveringItemData.GetComponent<ItemData>();
                    if (itemDataHovering.isFood == true)
                    {
                        // The pet fed is always the first child's first child, so only one pet can
                        // be fed per press.
                        FeedPet(petsReference.transform.GetChild(0).transform.GetChild(0).transform.gameObject, itemDataHovering);
                    }
                }

                // -20 is applied whenever the cooldown passed, even when no pet existed or the
                // item was not food.
                clickDelayCounter = -20;
            }
        }

        //USE ITEM / OPEN PACK
        if (NewInputSecondAttempt.inst.F_Input)
        {
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                // The pack names below are compared with exact, case-sensitive Equals, unlike the
                // case-insensitive matching in the use block.
                if (referenceToHoveringItemData.transform.parent.name.Contains("CompletionistItem") == false)
                {
                    // Pack tiers turn into call counts: base 1, Uncommon 2, Rare 3, Mega 5. Each
                    // family shares one second argument: 0 for plain packs, 2 for quest packs, 1
                    // for scratch packs and 10 for cooking scratch packs.
                    if (referenceToHoveringItemData.itemName.Equals("Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 0);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Uncommon Card Pack"))
                    {
                        // Each call gets the same ItemData. How the pack is used up over repeated
                        // calls is decided inside OpenCardPack.
                        OpenCardPack(referenceToHoveringItemData, 0);
                        OpenCardPack(referenceToHoveringItemData, 0);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Rare Card Pack"))
                    {
                        // Rare tier: three calls with the plain-pack argument 0.
                        OpenCardPack(referenceToHoveringItemData, 0);
                        OpenCardPack(referenceToHoveringItemData, 0);
                        OpenCardPack(referenceToHoveringItemData, 0);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Mega Card Pack"))
                    {
                        // Mega tier: five calls in a row.
                        OpenCardPack(referenceToHoveringItemData, 0);
                        OpenCardPack(referenceToHoveringItemData, 0);
                        OpenCardPack(referenceToHoveringItemData, 0);
                        OpenCardPack(referenceToHoveringItemData, 0);
                        OpenCardPack(referenceToHoveringItemData, 0);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Quest Card Pack"))
                    {
                        // The quest family uses 2 for every tier, with the same counts 1, 2, 3 and
                        // 5.
                        OpenCardPack(referenceToHoveringItemData, 2);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Uncommon Quest Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 2);
                        OpenCardPack(referenceToHoveringItemData, 2);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Rare Quest Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 2);
                        OpenCardPack(referenceToHoveringItemData, 2);
                        OpenCardPack(referenceToHoveringItemData, 2);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Mega Quest Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 2);
                        OpenCardPack(referenceToHoveringItemData, 2);
                        OpenCardPack(referenceToHoveringItemData, 2);
                        OpenCardPack(referenceToHoveringItemData, 2);
                        OpenCardPack(referenceToHoveringItemData, 2);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Scratch Card Pack"))
                    {
                        // The scratch family uses 1 for every tier.
                        OpenCardPack(referenceToHoveringItemData, 1);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Uncommon Scratch Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 1);
                        OpenCardPack(referenceToHoveringItemData, 1);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Rare Scratch Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 1);
                        OpenCardPack(referenceToHoveringItemData, 1);
                        OpenCardPack(referenceToHoveringItemData, 1);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Mega Scratch Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 1);
                        OpenCardPack(referenceToHoveringItemData, 1);
                        OpenCardPack(referenceToHoveringItemData, 1);
                        OpenCardPack(referenceToHoveringItemData, 1);
                        OpenCardPack(referenceToHoveringItemData, 1);
                        clickDelayCounter = -10;
                    }

                    else if (referenceToHoveringItemData.itemName.Equals("Cooking Scratch Card Pack"))
                    {
                        // The cooking scratch family uses 10 for every tier.
                        OpenCardPack(referenceToHoveringItemData, 10);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Uncommon Cooking Scratch Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 10);
                        OpenCardPack(referenceToHoveringItemData, 10);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Rare Cooking Scratch Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 10);
                        OpenCardPack(referenceToHoveringItemData, 10);
                        OpenCardPack(referenceToHoveringItemData, 10);
                        clickDelayCounter = -10;
                    }
                    else if (referenceToHoveringItemData.itemName.Equals("Mega Cooking Scratch Card Pack"))
                    {
                        OpenCardPack(referenceToHoveringItemData, 10);
                        OpenCardPack(referenceToHoveringItemData, 10);
                        OpenCardPack(referenceToHoveringItemData, 10);
                        OpenCardPack(referenceToHoveringItemData, 10);
                        OpenCardPack(referenceToHoveringItemData, 10);
                        clickDelayCounter = -10;
                    }

                    else if (referenceToHoveringItemData.itemName.Equals("Bell"))
                    {
                        //Call animals to the player
                        if (referenceToHoveringItemData.itemName.Equals("Bell"))
                        {
                            // The inner name check repeats the outer one, so the sound always
                            // plays once this branch is reached.
                            referenceAudioScript.PlaySFX("Bell");

                            if (creaturesInSceneReference.transform.childCount > 0)
                            {
                                // Every child of creaturesInSceneReference is retargeted at the
                                // player. The steps run in order: AI state to Nothing, cancel
                                // paths, set the target, request a new path.
                                for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++)
                                {
                                    // Each child must carry CreatureStats, because the result is
                                    // used without a null check.
                                    CreatureStats creatureRef = creaturesInSceneReference.transform.GetChild(i).gameObject.GetComponent<CreatureStats>();

                                    //Stop previous target
                                    creatureRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing);
                                    creatureRef.CancelAllPathTargets();

                                    //Restart Path Finding
                                    creatureRef.interactionTarget = playerReference;
                                    creatureRef.setAStarPathTarget();
                                }
                            }
                            clickDelayCounter = -10;
                        }
                        // The counter ends at -10 whether or not any creatures were present.
                        clickDelayCounter = -10;
                    }
                }
            }
        }

        //Call animals to the house!
        if (NewInputSecondAttempt.inst.G_Input)
        {
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                if (referenceToHoveringItemData.transform.parent.name.Contains("CompletionistItem") == false)
                {
                    if (referenceToHoveringItemData.itemName.Equals("Bell"))
                    {
                        // The G bell sends animals toward doors instead of toward the player.
                        referenceAudioScript.PlaySFX("Bell");

                        // The cooldown is set before the loop, so it applies even when the scene
                        // has no creatures.
                        clickDelayCounter = -10;

                        if (creaturesInSceneReference.transform.childCount > 0)
                        {
                            for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++)
                            {
                                GameObject newCreature = creaturesInSceneReference.transform.GetChild(i).gameObject;
                                CreatureStats creatureRef = newCreature.GetComponent<CreatureStats>();

                                // Creatures already following the player or an NPC are left alone
                                // completely.
                                if (creatureRef.followingPlayer == false && creatureRef.followingNPC == false)
                                {
                                    //Stop previous target
                                    creatureRef.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing);
                                    creatureRef.CancelAllPathTargets();

                                    // In zone 0, cows, bulls, calves, stallions, mares, colts and
                                    // fillies head for the barn door. Every other creature type
                                    // heads for the coop door.
                                    if (currentZoneNumber == 0)
                                    {
                                        //Restart Path Find
                                        if (creatureRef.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) ||
                                        creatureRef.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) ||
                                        creatureRef.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) ||
                                        creatureRef.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) ||
                                        creatureRef.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) ||
                                        creatureRef.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) ||
                                        creatureRef.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                                        {
                                            //Set the cow/horse inside barn if they decide to go to the barn
                                            creatureRef.interactionTarget = referenceToBarnDoor;
                                        }
                                        else
                                        {
                                            //Set the chicken inside the coop if they decide to go to the coop
                                            creatureRef.interactionTarget = referenceToCoopDoor;
                                        }

                                    }
                                    else if (currentZoneNumber == 200 && newCreature.transform.position.x >= 95 && newCreature.transform.position.x <= 158)
                                    {
                                        // In zone 200 the choice is by x position. x from 95 to
                                        // 158 uses the barn-to-farm door, and x below 95 uses the
                                        // coop-to-farm door. x exactly 95 matches the first test,
                                        // because it is checked first.
                                        creatureRef.interactionTarget = referenceToBarnToFarmDoor;
                                    }
                                    else if (currentZoneNumber == 200 && newCreature.transform.position.x <= 95)
                                    {
                                        creatureRef.interactionTarget = referenceToCoopToFarmDoor;
                                    }

                                    // This runs for every creature that is not following anyone,
                                    // even when no branch set a new target. That happens in other
                                    // zones or at x above 158, and such a creature keeps its
                                    // previous interactionTarget.
                                    creatureRef.setAStarPathTarget();
                                }
                            }
                        }
                    }
                }
            }
        }

        //SEND PETS TO SHELTER
        if (NewInputSecondAttempt.inst.H_Input)
        {
            if (clickDelayCounter > clickDelayCounterDelay)
            {
                // The outer test only needs the name to contain "Bell". The inner test needs it to
                // equal "Bell", so other bell-named items reach only the cooldown reset.
                if (referenceToHoveringItemData.transform.parent.name.Contains("CompletionistItem") == false && referenceToHoveringItemData.itemName.Contains("Bell"))
                {
                    // Calling pets out of the barn and coop is limited to zones 0 and 200.
                    if (currentZoneNumber == 0 || currentZoneNumber == 200)
                    {
                        if (referenceToHoveringItemData.itemName.Equals("Bell"))
                        {
                            referenceAudioScript.PlaySFX("Bell");

                            // CallPetsFromBarnAndCoop runs after the bell sound, and the cooldown
                            // is set right after.
                            CallPetsFromBarnAndCoop();

                            clickDelayCounter = -10;
                        }
                        // This applies the -10 cooldown even when the name only contains "Bell",
                        // so such an item still uses up the press.
                        clickDelayCounter = -10;
                    }
                }
            }
        }
    }
}
