/*
 * Adds items to one of several slot containers: the player's slots, the shipping bin, the fridge
 * or a storage shed tab. The shared field AddingItemToInventoryVariation selects the container: 0
 * for player slots, 1 for the shipping bin, 2 for the fridge, and 3 or more for shed tab (value
 * minus 2). AddItemToInventory first tops up existing stacks, then fills empty slots. If the item
 * still does not fit, it calls itself with a new variation, counted by timesTriedToAddToInventory,
 * or drops the item on the ground. The file also starts the intro train's wheels and changes its
 * speed, handles the ball-throw minigame from the selected hotbar slot, and queues a random line
 * plus a choice from one NPC.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Steamworks;
using TMPro;
using UnityEngine.SceneManagement;
using System.Linq;
//
//This is the inventory script. This controls all inventory and player status related processes.
//It also controls popups, ascensions, some dialogue (though not actual dialogue),
//hotbar / inventory slot mechanics, location tracking, the train for the PC intro, etc. 
//

public partial class Inventory : MonoBehaviour {
    /// <summary>
    /// Pool used by GetRandomDialogue. It must be assigned and non-empty before that method is
    /// called.
    /// </summary>
    string[] dialogues;
    /// <summary>
    /// Counts fallback attempts within one add. It is raised before each recursive
    /// AddItemToInventory call and set back to 0 once a fallback returns or the item is dropped.
    /// While a recursive call is running, it holds the number of the attempt in progress.
    /// </summary>
    int timesTriedToAddToInventory;

    
    /// <summary>
    /// Callers set AddingItemToInventoryVariation before calling, to choose the target container.
    /// The method sets it back to 0 on the normal exit path. Parameters after stackAmt only fill in
    /// per-item data on newly created slots; merging into an existing stack ignores them, apart
    /// from hasAlreadyTriedToAutoPickup.
    /// </summary>
    public void AddItemToInventory(string tempName, int stackAmt = 1, string customName = "", int specialItemAmt = 0, int specialItemAmtMax = 0, int specialItemAmt2 = 0, int specialItemAmtMax2 = 0, int fuelAmt = 0, string gender = "", float chickenBeakColorR = 1, float chickenBeakColorG = 1, float chickenBeakColorB = 1, float chickenHeadColorR = 1, float chickenHeadColorG = 1, float chickenHeadColorB = 1, float chickenBodyColorR = 1, float chickenBodyColorG = 1, float chickenBodyColorB = 1, float chickenFeetColorR = 1, float chickenFeetColorG = 1, float chickenFeetColorB = 1, int chickenBeakType = 0, int chickenHeadType = 0, int chickenBodyType = 0, int chickenFeetType = 0, bool nothingImportant = false, bool hasAlreadyTriedToAutoPickup = true, int startingSlot = 0, bool sentToBackpack = false, float SpecialItemValueModifier = 1f) {
        
        // This runs before the demo and existence checks, so a name rejected below has still been
        // passed to the completionist tracking.
        ChangeDictionaryItem_ForCompletionist(tempName,specialItemAmt,specialItemAmtMax);


        // In the demo, any name containing either bomb string is refused with a popup before any
        // slot is touched.
        if (isDemo) {
            if (tempName.Contains("Nuclear Bomb") || tempName.Contains("Enchanted Bomb")) {
                addPopUpToList(tempName, 1, true, "Not available in the Demo.", true,215, false);
                    return;
            }
        }

        // Example: a variation of 5 selects storage shed tab 3 (5 minus 2). A value of 0, or any
        // negative value, stays on the player's slots.
        GameObject size = referenceTo_InventorySlots;
        if (AddingItemToInventoryVariation == 1) {
            size = ShippingBin_InventorySlotsRef;
        } else if (AddingItemToInventoryVariation == 2) {
            size = Fridge_InventorySlotsRef;
        } else if (AddingItemToInventoryVariation >= 3) {
            size = ReturnStorageShedInventorySlotsRefBasedOnTabNumber(AddingItemToInventoryVariation - 2);
        }

        // checks to make sure the item is on the item list
        if (tempName.Contains("Interior") == true && tempName.Contains("Blueprint") == true) {
            Sprite spriteH = referenceIconAtlas_itemSprites.Single(s => s.name == "Interior Blueprint");
        } else {
			    // Single throws unless exactly one sprite has this name. The catch turns any such
			    // exception into a translated "does not exist" popup and leaves the inventory
			    // unchanged.
			    try {
                Sprite spriteH = referenceIconAtlas_itemSprites.Single(s => s.name == tempName);           
			    } catch {
                    addPopUpToList("Blobfish", stackAmt, true, TRRef.T(tempName,true) + " " + TRRef.T("does not exist.",true), false,215, false);
                    return;
                }
        }

        bool alreadyAddedItem = false;
        int maxStackAmt = ReturnMaxStackAmtForItem(tempName);

       if (alreadyAddedItem == false) {
            // first search for a duplicate item in the inventory that hasn't been maxed out
            for (int i = 0; i < size.transform.childCount; i++) {
                if (size.transform.GetChild(i).transform.childCount > 0) {
                    GameObject child = size.transform.GetChild(i).transform.gameObject;
                    if (tempName == child.GetComponentInChildren<ItemData>().itemName) {
                        if (child.GetComponentInChildren<ItemData>().stackAmt < maxStackAmt) {
                            int amountOfItems = child.GetComponentInChildren<ItemData>().stackAmt + (stackAmt);
                            // Example with a maximum of 99: a 95 stack given 10 becomes 99 and
                            // stackAmt drops to 6, which later stacks or pass 2 receive. The same
                            // stack given 3 becomes 98 and the add ends here.
                            if (amountOfItems > maxStackAmt) {
                                child.GetComponentInChildren<ItemData>().stackAmt = maxStackAmt;
                                int tempItemAdd = amountOfItems - maxStackAmt;
                                child.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = child.GetComponentInChildren<ItemData>().stackAmt.ToString();
                                stackAmt = tempItemAdd;
                            }
                            else {
                                // On a full merge the existing stack takes the caller's
                                // auto-pickup flag. A partial top-up leaves that flag unchanged.
                                child.GetComponentInChildren<ItemData>().hasAlreadyTriedToAutoPickup = hasAlreadyTriedToAutoPickup;
                                child.GetComponentInChildren<ItemData>().stackAmt = amountOfItems;
                                child.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = child.GetComponentInChildren<ItemData>().stackAmt.ToString();
                                alreadyAddedItem = true;
                                break;
                            }
                
                        }
                    }
                }


            }

       }

        
        if (alreadyAddedItem == false) {

            // Pass 2 starts at startingSlot and fills empty slots in order, one new item object
            // per slot, until the remainder fits or the slots run out.
            for (int i = startingSlot; i < size.transform.childCount; i++) {
                if (size.transform.GetChild(i).transform.childCount == 0) {
                    // create new item
                    GameObject z = Instantiate(inventoryItem);
                    //starting slot will be 0 most of the time.
                    // set item data using class in order to edit sprite
                    z.GetComponent<ItemData>().itemName = tempName;

                    // setExtraItemInfo runs first, so the explicit values set below override
                    // whatever it filled in.
                    z.GetComponent<ItemData>().setExtraItemInfo(tempName);
                    // The durability pair is copied only when either value is above 0, and only
                    // this first pair triggers CalculateValue. The second pair is copied under the
                    // same rule but without a value recalculation.
                    if (specialItemAmt > 0 || specialItemAmtMax > 0) {
                        z.GetComponent<ItemData>().durabilityAmt = specialItemAmt;
                        z.GetComponent<ItemData>().durabilityAmtMax = specialItemAmtMax;
                        z.GetComponent<ItemData>().CalculateValue();
                    }
                    if (specialItemAmt2 > 0 || specialItemAmtMax2 > 0) {
                        z.GetComponent<ItemData>().durabilityAmt2 = specialItemAmt2;
                        z.GetComponent<ItemData>().durabilityAmtMax2 = specialItemAmtMax2;
                    }
                    
                    z.GetComponent<ItemData>().fuelAmt = fuelAmt;
                    z.GetComponent<ItemData>().hasAlreadyTriedToAutoPickup = hasAlreadyTriedToAutoPickup;

                    // for Egg Gender
                    z.GetComponent<ItemData>().gender = gender;

                    // for Chicken Stuff
                    z.GetComponent<ItemData>().chickenBeakColorR = chickenBeakColorR;
                    z.GetComponent<ItemData>().chickenBeakColorG = chickenBeakColorG;
                    z.GetComponent<ItemData>().chickenBeakColorB = chickenBeakColorB;

                    z.GetComponent<ItemData>().chickenHeadColorR = chickenHeadColorR;
                    z.GetComponent<ItemData>().chickenHeadColorG = chickenHeadColorG;
                    z.GetComponent<ItemData>().chickenHeadColorB = chickenHeadColorB;

                    z.GetComponent<ItemData>().chickenBodyColorR = chickenBodyColorR;
                    z.GetComponent<ItemData>().chickenBodyColorG = chickenBodyColorG;
                    z.GetComponent<ItemData>().chickenBodyColorB = chickenBodyColorB;

                    z.GetComponent<ItemData>().chickenFeetColorR = chickenFeetColorR;
                    z.GetComponent<ItemData>().chickenFeetColorG = chickenFeetColorG;
                    z.GetComponent<ItemData>().chickenFeetColorB = chickenFeetColorB;

                    z.GetComponent<ItemData>().chickenBeakType = chickenBeakType;
                    z.GetComponent<ItemData>().chickenHeadType = chickenHeadType;
                    z.GetComponent<ItemData>().chickenBodyType = chickenBodyType;
                    z.GetComponent<ItemData>().chickenFeetType = chickenFeetType;

                    z.GetComponent<ItemData>().SpecialItemValueModifier = SpecialItemValueModifier;
                    // done setting item data

                    // give item a slot to reference
                    z.GetComponent<ItemData>().slot = i;

                // break the pref connection thing that's been annoying me this whole time (so that only the instanced item's slot changes after join)
                z.transform.SetParent(size.transform.GetChild(i).transform);

                z.transform.position = size.transform.GetChild(i).transform.position;
                z.GetComponent<ItemData>().setSprite();
                z.GetComponent<Image>().sprite = z.GetComponent<ItemData>().Sprite;
                z.name = tempName;
                RectTransform RT = z.GetComponent<RectTransform>();
                // The fixed scale and the (8, -8) local offset position the icon inside its slot
                // after reparenting.
                RT.localScale = new Vector3(inventoryItemRescaledSize, inventoryItemRescaledSize, 1);
                RT.localPosition = new Vector3(8, -8, 0);

                // Example with a maximum of 99 and 250 to add to empty slots: the first slot gets
                // 99 with 151 left, the second 99 with 52 left, and the third takes 52 and ends
                // the loop.
                if (stackAmt > maxStackAmt) {
                    int tempItemAdd = stackAmt - maxStackAmt;
                    z.GetComponent<ItemData>().stackAmt = maxStackAmt;
                    size.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = z.GetComponent<ItemData>().stackAmt.ToString();
                    // A stack of 1 or less shows no number, so single items appear without a
                    // count.
                    if (size.transform.GetChild(i).GetComponentInChildren<ItemData>().stackAmt <= 1) {
                        size.transform.GetChild(i).GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }
                    size.transform.GetChild(i).GetComponentInChildren<ItemData>().EnableDurabilityVisualization(true);
                    stackAmt = tempItemAdd;
                } else {
                    z.GetComponent<ItemData>().stackAmt = stackAmt;
                    size.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = z.GetComponent<ItemData>().stackAmt.ToString();
                    if (size.transform.GetChild(i).GetComponentInChildren<ItemData>().stackAmt <= 1) {
                        size.transform.GetChild(i).GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }
                    size.transform.GetChild(i).GetComponentInChildren<ItemData>().EnableDurabilityVisualization(true);
                    // item found a slot for itself, end the loop
                    alreadyAddedItem = true;
                    break;
                }
                }
            }
        }


        // When the add succeeded on the storage shed tier 2, the counter tells which fallback
        // placed it. Inside the recursive call it is 1 for tab 1 through 6 for tab 6, so the popup
        // names that tab. In a direct add with the counter at 0, no popup is shown here.
        if (alreadyAddedItem == true) {
            if (PlayerStorageShedTierLevel == 2) {
                //will yell at the player for the first 6 times only
                if (timesTriedToAddToInventory == 1) {
                    addPopUpToList(tempName, 1, true, "Full, Sent to Storage Shed.", true,215, false);
                } else if (timesTriedToAddToInventory == 2) {
                    addPopUpToList(tempName, 1, true, "Full, Sent to Storage Shed Tab 2.", true,215, false);
                } else if (timesTriedToAddToInventory == 3) {
                    addPopUpToList(tempName, 1, true, "Full, Sent to Storage Shed Tab 3.", true,215, false);
                } else if (timesTriedToAddToInventory == 4) {
                    addPopUpToList(tempName, 1, true, "Full, Sent to Storage Shed Tab 4.", true,215, false);
                } else if (timesTriedToAddToInventory == 5) {
                    addPopUpToList(tempName, 1, true, "Full, Sent to Storage Shed Tab 5.", true,215, false);
                } else if (timesTriedToAddToInventory == 6) {
                    addPopUpToList(tempName, 1, true, "Full, Sent to Storage Shed Tab 6.", true,215, false);
                }
            }

            updateHotbarInfo();
            // An empty customName gives the default popup, while "Loading" suppresses the popup
            // entirely. Any other text is shown as the popup label. In both shown cases,
            // sentToBackpack replaces the label with "To Backpack".
            if (customName.Equals("")) {
                if (sentToBackpack == true) {
                    customName = "To Backpack";
                    // stackAmt here is the amount placed in the last slot filled, not the total
                    // requested. In the 95-plus-10 example above, the popup receives 6.
                    addPopUpToList(tempName, stackAmt, true, customName, false,215, false);
                }else{
                    addPopUpToList(tempName, stackAmt, false, "SpecialCaseDefault", false,215, false);
                }
            } else if (!customName.Equals("Loading")) {
                if (sentToBackpack == true) {
                    customName = "To Backpack";
                    addPopUpToList(tempName, stackAmt, true, customName, false,215, false);
                }else{
                    addPopUpToList(tempName, stackAmt, true, customName, false,215, false);
                }
            }

        }

        // Failure path: the container-full popup depends on the variation. Then, depending on the
        // shed tier, the item is retried in the shed, dropped on the ground, or both.
        if (alreadyAddedItem == false) {
            bool triedStorageShed = false;
            //print inventory full message instead
            if (AddingItemToInventoryVariation == 1) {
                addPopUpToList(tempName, 1, true, "Shipping Bin is Full", true,215, false);
            } else if (AddingItemToInventoryVariation == 2) {
                addPopUpToList(tempName, 1, true, "Fridge is Full", true,215, false);
            } else if (AddingItemToInventoryVariation == 3) {
                addPopUpToList(tempName, 1, true, "Storage Shed is Full", true,215, false);
            }

            // Tier 1 example: player slots full, so the counter becomes 1 and the item is retried
            // in shed tab 1. If that also fails, the inner call raises the counter to 2, drops the
            // item and resets the counter. The outer call then still adds its "Sent to Storage
            // Shed" popup before returning.
            if (AddingItemToInventoryVariation == 0 || AddingItemToInventoryVariation == 3) {
                //if tier 1 and failed, send it to the storage shed, or drop it on the ground if that is full too
                if (PlayerStorageShedTierLevel == 1) {
                    triedStorageShed = true;
                    try {
                        timesTriedToAddToInventory++;
                        if (timesTriedToAddToInventory >= 2) {
                            //if at 2, drop the item now.
                            addPopUpToList(tempName, 1, true, "Storage Shed is Full. Item Dropped on Ground!", true,215, false);
                            spawnItemOnTerrainOnly(tempName, playerReference.transform.position, true, 0.5f, false, stackAmt, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, 0f, hasAlreadyTriedToAutoPickup, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        } else {
                            //else try adding it to the storage shed.
                            AddingItemToInventoryVariation = 3;
                            AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, nothingImportant, hasAlreadyTriedToAutoPickup, startingSlot, sentToBackpack, SpecialItemValueModifier);
                            //create a new popup for tier 1
                            addPopUpToList("Player Face", 1, true, "Full, Sent to Storage Shed.", true,215, false);
                            timesTriedToAddToInventory = 0;
                            return;
                        }
                    } catch (Exception) {
                        //pass
                    }
                }
            }

            // Tier 2 steps through tabs one per recursion. Failing variation 0 gives counter 1 and
            // tab 1 (variation 3), failing that gives counter 2 and tab 2, and so on up to counter
            // 6 and tab 6 (variation 8). The seventh failure drops the item on the ground. Each
            // level resets the counter and returns once its inner call comes back.
            if (AddingItemToInventoryVariation == 0 || (AddingItemToInventoryVariation >= 3 && AddingItemToInventoryVariation <= 8)) {
                //if tier 2 and failed, this will increase the tab variation by 1 and try again, if it fails again, it will do it again, until all tabs are full.
                //until it gets there, it just says 'full' and auto sends it to the storage shed
                //this works for the backpack and the storage shed
                if (PlayerStorageShedTierLevel == 2) {
                    triedStorageShed = true;
                    try {
                        timesTriedToAddToInventory++;
                        if (timesTriedToAddToInventory == 1 ) {
                            AddingItemToInventoryVariation = 3;
                            AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, nothingImportant, hasAlreadyTriedToAutoPickup, startingSlot, sentToBackpack, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        } else if (timesTriedToAddToInventory == 2) {
                            AddingItemToInventoryVariation = 4;
                            AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, nothingImportant, hasAlreadyTriedToAutoPickup, startingSlot, sentToBackpack, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        } else if (timesTriedToAddToInventory == 3) {
                            AddingItemToInventoryVariation = 5;
                            AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, nothingImportant, hasAlreadyTriedToAutoPickup, startingSlot, sentToBackpack, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        } else if (timesTriedToAddToInventory == 4) {
                            AddingItemToInventoryVariation = 6;
                            AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, nothingImportant, hasAlreadyTriedToAutoPickup, startingSlot, sentToBackpack, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        } else if (timesTriedToAddToInventory == 5) {
                            AddingItemToInventoryVariation = 7;
                            AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, nothingImportant, hasAlreadyTriedToAutoPickup, startingSlot, sentToBackpack, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        } else if (timesTriedToAddToInventory == 6) {
                            AddingItemToInventoryVariation = 8;
                            AddItemToInventory(tempName, stackAmt, customName, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, nothingImportant, hasAlreadyTriedToAutoPickup, startingSlot, sentToBackpack, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        } else if (timesTriedToAddToInventory >= 7){
                            addPopUpToList(tempName, 1, true, "Storage Shed tabs are Full. Item Dropped on Ground!", true, 215, false);
                            spawnItemOnTerrainOnly(tempName, playerReference.transform.position, true, 0.5f, false, stackAmt, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, 0f, hasAlreadyTriedToAutoPickup, SpecialItemValueModifier);
                            timesTriedToAddToInventory = 0;
                            return;
                        }
                    } catch (Exception) {
                        //pass
                    }
                }
            }

            // This is reached when no shed tier applied, such as a full shipping bin or fridge, or
            // tier 0. In that case the item is spawned at the player's position instead of being
            // lost.
            if (triedStorageShed == false) {
                spawnItemOnTerrainOnly(tempName, playerReference.transform.position, true, 0.5f, false, stackAmt, specialItemAmt, specialItemAmtMax, specialItemAmt2, specialItemAmtMax2, fuelAmt, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, 0f, hasAlreadyTriedToAutoPickup, SpecialItemValueModifier);         
            }
        }

        // Shipping bin adds recompute the bin total, and both bin and fridge adds set the
        // variation back to 0 here. That makes the tutorial checks below run for them too.
        updateHotbarInfo();
        if (AddingItemToInventoryVariation == 1) {
            CalculateTotalShippingBinValue();
            AddingItemToInventoryVariation = 0;
        } else if (AddingItemToInventoryVariation == 2) {
            AddingItemToInventoryVariation = 0;
        }

        // Tutorial progress is counted only once the variation is 0. Contains is case-sensitive,
        // so only names with a capital "Stone" count for the produce tutorial.
        if (AddingItemToInventoryVariation == 0) {
            if (tempName.Equals("Plant Fibre")) {
                AddToCardQuestValue("Growing Tutorial A",0,0);
            } else if (tempName.Contains("Stone")) {
                AddToCardQuestValue("Produce Tutorial A",0,0);
            } else if (tempName.Equals("Log")) {
                AddToCardQuestValue("Produce Tutorial D",0,0);
            }
            // A throwaway ItemData is filled from the name only to read its bait flag. It is never
            // added to any slot.
            ItemData tempItemData = new ItemData();
            tempItemData.itemName = tempName;
            tempItemData.setExtraItemInfo(tempName);   
            if(tempItemData.isBait){
                AddToCardQuestValue("Fishing Tutorial X",0,0);
            }  
        }   
        // The final reset ensures the next caller starts from the player's slots unless it sets
        // the variation again.
        AddingItemToInventoryVariation = 0;
    }

    public void UpdateRotationComponents_Intro() {
        // Only LocalRotation components on objects whose name contains "Wheel" are enabled. Front
        // wheels spin at -300 around z, and all other wheels at 300 around y.
        foreach (LocalRotation tempLR in RoadZone_EntireSteamTrainRef.GetComponentsInChildren<LocalRotation>()) {
            if (tempLR != null && tempLR.gameObject.name.Contains("Wheel")) {
                tempLR.enabled = true;
                if (tempLR.gameObject.name.Contains("Front")) {
                    tempLR.m_RotationSpeed = new Vector3 (0, 0.0f, -300f);
                } else {
                    tempLR.m_RotationSpeed = new Vector3 (0, 300f, 0);
                }
                // This is set inside the loop, so it is assigned once per matching wheel, always
                // to the same 7.
                WheelAccessory_SteamTrainRef.RotateSpeed = 7f;
            }
        }
    }

    //
    // ------------  Extra Minigame code goes down here to save space above.
    //

    public bool TryThrowingBall(bool isSpecial = false) {
        // Becomes true only when every check below passes and a throw is made. The caller can use
        // it to run end-of-throw handling once.
        bool onlyRunEndOnce = false;
        // The selected hotbar slot must hold an ItemData, since its IsNotUsable flag is read
        // immediately.
        ItemData SelectedSlotItem = selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
        if (SelectedSlotItem.IsNotUsable == false) {
            // A throw needs the catch controller to be ready for either kind of throw, no
            // sapling-planting animation in progress, and the click cooldown to have passed.
            if (MungerCatchController.inst.IsReadyToThrow || MungerCatchController.inst.IsReadyToThrowAtEnemy) {
                if (playerAnimationReference.doActionPlantingSaplingAnimation == false) {
                    if (clickDelayCounter > clickDelayCounterDelay) {
                        IncreaseToolTP();
                        onlyRunEndOnce = true;
                        MungerCatchController.inst.ThrowItem(playerReference.transform, isSpecial);
                        // The thrown item stays in its slot. It is recorded in thrownItems, given
                        // the "Thrown Ball" sprite and marked unusable, so it cannot be thrown
                        // again until something clears that flag.
                        thrownItems.Add(SelectedSlotItem);

                        Sprite spriteH = referenceIconAtlas_itemSprites.Single(s => s.name == "Thrown Ball");
                        SelectedSlotItem.GetComponent<Image>().sprite = spriteH;
                        SelectedSlotItem.IsNotUsable = true;
                        this.updateHotbarInfo();
                        clickDelayCounter = -5; //must be a number LOWER than 0.
                    }
                }
            }
        }
        return onlyRunEndOnce;
    }

    public void ResetTrain_TitleScreen() {
        // Random.Range with ints excludes its upper bound, so x lands between 50 and 74, while y
        // and z stay fixed.
        RoadZone_EntireSteamTrainRef.transform.localPosition = new Vector3(50 + UnityEngine.Random.Range(0,25), -12.01f, -54.6f);
    }

    public void IncreaseTrainSpeed() {
        // Both speed methods do nothing when the train has no AutoMoveAndRotate component.
        LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate ROT = RoadZone_EntireSteamTrainRef.GetComponent<LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate>();

        if (ROT != null) {
            addPopUpToList("Wyatt", 1, true, "Increased Train Speed!", true, 215, false);
            // Each call adds 0.5 to the x speed and sets y and z to 0. The new x is stored in
            // savedTrainContinueXSpeed.
            ROT.moveUnitsPerSecond.value = new Vector3 (ROT.moveUnitsPerSecond.value.x + 0.5f, 0, 0);
            savedTrainContinueXSpeed = ROT.moveUnitsPerSecond.value.x;
            this.UpdateRotationComponents(true);
        }
    }

    public void DecreaseTrainSpeed() {
        LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate ROT = RoadZone_EntireSteamTrainRef.GetComponent<LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate>();

        if (ROT != null) {
            // Speeds below 0.5 are left alone with no popup. Otherwise 0.5 is subtracted and the
            // result is held at no less than 0.5; for example, 0.7 gives 0.2, which is raised to
            // 0.5.
            if (ROT.moveUnitsPerSecond.value.x >= 0.5f) {
                addPopUpToList("Wyatt", 1, true, "Decreased Train Speed!", true, 215, false);
                float T = ROT.moveUnitsPerSecond.value.x - 0.5f;
                if (T < 0.5f) {
                    T = 0.5f;
                }
                ROT.moveUnitsPerSecond.value = new Vector3 (T, 0, 0);
                savedTrainContinueXSpeed = ROT.moveUnitsPerSecond.value.x;
                this.UpdateRotationComponents(true);
            }
        }
    }



    //
    // NPC shizzle
    //
    public string GetRandomDialogue() {
        // The upper bound is exclusive, so any index from 0 to Length - 1 can be picked. An empty
        // array would make the index 0 out of range.
        int RD = UnityEngine.Random.Range(0,dialogues.Length);
        return dialogues[RD];
    }
    
    /// <summary>
    /// A random line is queued before the choice, so it is shown first and the choice follows it.
    /// </summary>
    public void MoneyFromRufus1Dialog() {
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus");
        NPCDialogRef.AddLineOfDialog("Rufus", GetRandomDialogue());
        DialogChoice_MoneyFromRufus1();

    }

    public void DialogChoice_MoneyFromRufus1() {
        // The trailing comments name the result of each option. Option 3 uses the Angry sprite
        // type, and the choice is tagged MoneyFromRufus1.
        NPCDialogRef.AddNPCDialogAction("Dialog Choice",
        "Rufus",
            true,
            NPCDialog.dialogChoice_SpriteType.Happy,
            "That's incredibly kind of you, Rufus! Thank you so much!", // result_thanks
            NPCDialog.dialogChoice_SpriteType.Surprised,
            "You're too generous, Rufus, but I've got my start covered!", // result_generous
            NPCDialog.dialogChoice_SpriteType.Angry,
            "I don't need any more handouts, old man!", // result_noneed
            Inventory.DialogChoice_Scene.MoneyFromRufus1);
        // Queued immediately after the choice action, as in the other choice helpers, so the
        // conversation waits for the player's pick.
        NPCDialogRef.WaitForChoiceNode();
    }

    // previous variables



    [Header("demo2024")]
    public bool isDemo;
}
