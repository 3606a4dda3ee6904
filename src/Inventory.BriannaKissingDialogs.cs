/*
 * Holds the branching dialog scenes for Brianna and Rufus, plus the code that moves a held item
 * into the six storage-shed tabs and the checks that decide whether a slot container is full. Each
 * DialogChoice_ method queues a three-option choice node on NPCDialogRef, tagged with a
 * DialogChoice_Scene value, and then queues a wait node. The DialogChoice_NPCResponse_ method of
 * the same name passes three replies to DialogNPCResponseLogic with that same scene value. For
 * storage, DropItemHereToSendToStorageBin calls AddToStorageBin2, which runs
 * CheckIfInventoryIsFull_ReturnsTrueIfFull_Z before moving anything. The full checks share four
 * private counter fields, so each check must reset them before it scans any slots.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Pathfinding;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using System;


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Total free stack room, maxStackAmt minus stackAmt, over all matching stacks found by
    /// Z_CountNumberOfItems_ForFullInventory. Only the _Z check resets it. For example, matching
    /// stacks at 7/10 and 9/10 give 4.
    /// </summary>
    private int numberOfStackAmtAvailable;
    /// <summary>
    /// Number of occupied slots whose itemName equals the incoming item's name. Each full check
    /// resets it once, and it then adds up across every container scanned in that check.
    /// </summary>
    private int numberOfItemsThatWereTheSame;
    /// <summary>
    /// The part of the matching slots that still have room below maxStackAmt. The _Q check reads
    /// only this value.
    /// </summary>
    private int numberOfItemsThatWereTheSame_WithStackRoom;
    /// <summary>
    /// The part of the matching slots that are already at maxStackAmt.
    /// </summary>
    private int numberOfItemsThatWereTheSame_WithNoStackRoom;












    


    #region NPC DialogEvents


    #region Brianna Practice Kissing Dialog 2
    /// <summary>
    /// Queues the choice at the default position. Dialog2 and the library and Rufus choices pass
    /// only false to WaitForChoiceNode, while Dialog3 to Dialog7 can place both nodes at a custom
    /// child position.
    /// </summary>
    public void DialogChoice_BriannaPracticeKissingDialog2()
    {
        // The DialogChoice_Scene value at the end names the scene this choice belongs to. The
        // matching response method passes the same value to DialogNPCResponseLogic.
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Surprised, "On someone you hardly know!", NPCDialog.dialogChoice_SpriteType.Happy, "On a trusted friend!", NPCDialog.dialogChoice_SpriteType.Sad, "On your teddy bear!", Inventory.DialogChoice_Scene.BriannaPracticeKissingDialog2);
        NPCDialogRef.WaitForChoiceNode(false);
    }

    /// <summary>
    /// Lists the replies in the same order as the three options, and DialogNPCResponseLogic uses
    /// dialogChoiceNumber to pick one of them.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaPracticeKissingDialog2(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1 = "Well... That's an interesting response!";
        string NPCResponse2;
        // The player's name goes into the sentence only for English. Every other language gets a
        // fixed sentence without the name.
        if (TRRef.isEnglish())
        {
            NPCResponse2 = "Are we friends " + PlayerName + "?";
        }
        else
        {
            NPCResponse2 = "Are we friends?";
        }
        string NPCResponse3 = "You know... I've tried that. But it just doesn't feel real...";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.BriannaPracticeKissingDialog2);

    }
    #endregion

    #region Brianna Practice Kissing Dialog 3
    /// <summary>
    /// When setAtCustomChildPosition is true, the choice node goes at CustomChildPosition and the
    /// wait node one past it. For example, a choice at 4 gets its wait node at 5.
    /// </summary>
    public void DialogChoice_BriannaPracticeKissingDialog3(bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        // The middle option's percentage comes from the int overload of UnityEngine.Random.Range,
        // so it falls between 50 and 94 inclusive. It is rolled again each time this choice is
        // queued.
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Happy, "With your life!", NPCDialog.dialogChoice_SpriteType.Surprised, "There's a " + UnityEngine.Random.Range(50, 95).ToString() + "% chance!", NPCDialog.dialogChoice_SpriteType.Normal, "Uh.... Maybe.", Inventory.DialogChoice_Scene.BriannaPracticeKissingDialog3, setAtCustomChildPosition, CustomChildPosition);

        // The +1 keeps the wait node directly after the choice node added just above.
        NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);
    }

    /// <summary>
    /// Like the other responses, only the second reply has a name-free version for other languages.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaPracticeKissingDialog3(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1 = "Perfect.";
        string NPCResponse2;
        if (TRRef.isEnglish())
        {
            NPCResponse2 = "I didn't know you had such a great sense of humour, " + PlayerName + "!";
        }
        else
        {
            NPCResponse2 = "I didn't know you had such a great sense of humour!";
        }
        string NPCResponse3 = "That's good enough for me!";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.BriannaPracticeKissingDialog3);

    }
    #endregion

    #region Brianna Practice Kissing Dialog 4
    /// <summary>
    /// Uses the same custom-position handling as Dialog3: the choice at CustomChildPosition, the
    /// wait at the next index.
    /// </summary>
    public void DialogChoice_BriannaPracticeKissingDialog4(bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Sad, "Absolutely not!", NPCDialog.dialogChoice_SpriteType.Angry, "In your dreams, Brianna!", NPCDialog.dialogChoice_SpriteType.Happy, "Yes, you can practice on me!", Inventory.DialogChoice_Scene.BriannaPracticeKissingDialog4, setAtCustomChildPosition, CustomChildPosition);

        NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);
    }

    /// <summary>
    /// Here the first reply is the one that depends on language, because it addresses the player by
    /// name.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaPracticeKissingDialog4(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1;
        if (TRRef.isEnglish())
        {
            NPCResponse1 = "I'm really sorry " + PlayerName + "! I'm just really mixed up right now and was looking for someone to practice on.";
        }
        else
        {
            NPCResponse1 = "I'm really sorry! I'm just really mixed up right now and was looking for someone to practice on.";
        }
        string NPCResponse2 = "Ughh... That hurts! Just so you know I was just looking to get some experience...";
        string NPCResponse3 = "Okay! Just remember, this is only so I can practice! Here goes nothing...";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.BriannaPracticeKissingDialog4);

    }

    #endregion


    #region Brianna Practice Kissing Dialog 5
    /// <summary>
    /// Queues the reaction choice with optional custom placement and the wait node one index after
    /// it.
    /// </summary>
    public void DialogChoice_BriannaPracticeKissingDialog5(bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Sad, "Really gross!", NPCDialog.dialogChoice_SpriteType.Happy, "Really good!", NPCDialog.dialogChoice_SpriteType.Surprised, "I'm not sure... Can we try again?", Inventory.DialogChoice_Scene.BriannaPracticeKissingDialog5, setAtCustomChildPosition, CustomChildPosition);

        NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);

    }
    #endregion

    #region Brianna Practice Kissing Dialog 5
    /// <summary>
    /// Moves one unit, or the whole stack when fullStack is set, from d into the storage shed. It
    /// tops up an existing matching stack when FindStackableSlot returns one, and otherwise creates
    /// a new entry through AddItemToInventory.
    /// </summary>
    public void AddToStorageBin2(ItemData d, bool fullStack = false)
    {
        // Variation 3 runs the capacity check over all six storage tabs. When they are full, a
        // pop-up is shown, the click delay is reset and nothing is moved.
        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(3, d))
        {
            addPopUpToList(d.itemName, 1, true, "Storage Shed is Full.", true, 215, false);
            clickDelayCounter = 0;
            return;
        }

        // With fullStack false only a single unit is moved, whatever the size of d's stack.
        int amt = fullStack ? d.stackAmt : 1;

        // A null result sends the item down the new-entry path below.
        GameObject slot = FindStackableSlot(d, amt);

        if (slot != null)
        {
            ItemData itemData = slot.GetComponentInChildren<ItemData>();
            // The transfer is limited to the target stack's free room. For example, moving 8 onto
            // a 7/10 stack moves 3, which leaves the target at 10/10 and d holding 5.
            int transfer = Math.Min(amt, itemData.maxStackAmt - itemData.stackAmt);
            itemData.stackAmt += transfer;
            d.stackAmt -= transfer;
            // The target's count label must be updated by hand, because only the ItemData value
            // changed.
            itemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();

        }
        else
        {
            // Sets the variation field to 3, the same value the capacity check uses for the
            // storage tabs, before handing off to AddItemToInventory.
            AddingItemToInventoryVariation = 3;
            
            // Passes every stored attribute of d, including durability, fuel, gender, chicken
            // colours and part types, and the special value modifier, so the storage copy matches
            // the held item.
            AddItemToInventory(d.itemName, amt, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, 0, false, d.SpecialItemValueModifier);

            // On this path the whole amt leaves d, so a full-stack move always empties it.
            d.stackAmt -= amt;
        }

        // The held item is released and destroyed only when nothing remains. After a partial
        // top-up, d stays picked up with its smaller count.
        if (d.stackAmt <= 0)
        {
            // The picked-up state is cleared before Destroy so that nothing keeps pointing at the
            // destroyed object.
            SetAsNotItemIsPickedUp(null);
            Destroy(d.gameObject);
        }
        referenceAudioScript.PlaySFX("Ship Item");
        // The pop-up and sound run only on the paths that did not return early at the capacity
        // check.
        addPopUpToList(d.itemName, amt, true, TRRef.T(d.itemName) + " " + TRRef.T("was added to Storage Shed."), false, 215, false);
        clickDelayCounter = 0;
        updateHotbarInfo();

        // Re-sorts the storage tabs after each deposit.
        SetAllItemsToOverrideSort_StorageBin();
    }

    /// <summary>
    /// The three replies follow the order of the options queued by
    /// DialogChoice_BriannaPracticeKissingDialog5.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaPracticeKissingDialog5(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1 = "I'm so embarassed!";
        string NPCResponse2 = "Wonderful!";
        string NPCResponse3 = "Okay!";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.BriannaPracticeKissingDialog5);

    }

    #endregion

    #region Brianna Practice Kissing Dialog 6
    /// <summary>
    /// Queues the consent choice with optional custom placement and the wait node right after it.
    /// </summary>
    public void DialogChoice_BriannaPracticeKissingDialog6(bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Happy, "Of course, Brianna.", NPCDialog.dialogChoice_SpriteType.InLove, "Yes but only if you put your heart into it!", NPCDialog.dialogChoice_SpriteType.Sad, "Sorry Brianna... This is a bit too much for me...", Inventory.DialogChoice_Scene.BriannaPracticeKissingDialog6, setAtCustomChildPosition, CustomChildPosition);

        NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);
    }

    /// <summary>
    /// All three replies are picked together by language. Only the first and third change, because
    /// they address the player by name.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaPracticeKissingDialog6(int dialogChoiceNumber, int CustomChildPosition)
    {

        string NPCResponse1;
        string NPCResponse2;
        string NPCResponse3;
        if (TRRef.isEnglish())
        {
            NPCResponse1 = "Okay, thanks " + PlayerName + "! Close your eyes!";
            NPCResponse2 = "Okay! Look out! Here I come!";
            NPCResponse3 = "I'm really sorry I put you up to this, " + PlayerName + "...";

        }
        else
        {
            NPCResponse1 = "Okay, thanks! Close your eyes!";
            NPCResponse2 = "Okay! Look out! Here I come!";
            NPCResponse3 = "I'm really sorry I put you up to this...";
        }

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.BriannaPracticeKissingDialog6);

    }
    #endregion

    #region Brianna Practice Kissing Dialog 7
    /// <summary>
    /// Two of the options use the same Surprised sprite type.
    /// </summary>
    public void DialogChoice_BriannaPracticeKissingDialog7(bool setAtCustomChildPosition = false, int CustomChildPosition = 0)
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Surprised, "I can be anyone you want me to, Brianna!", NPCDialog.dialogChoice_SpriteType.Surprised, "Vincent?", NPCDialog.dialogChoice_SpriteType.Scared, "Brianna you're losing it! I'm not Vincent!", Inventory.DialogChoice_Scene.BriannaPracticeKissingDialog7, setAtCustomChildPosition, CustomChildPosition);

        NPCDialogRef.WaitForChoiceNode(setAtCustomChildPosition, CustomChildPosition + 1);
    }

    /// <summary>
    /// In the non-English set the third reply also drops the leading action text, not just the
    /// name.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaPracticeKissingDialog7(int dialogChoiceNumber, int CustomChildPosition)
    {

        string NPCResponse1;
        string NPCResponse2;
        string NPCResponse3;
        if (TRRef.isEnglish())
        {
            NPCResponse1 = "Wait? What!? Oh my goodness, I'm sorry " + PlayerName + "! I forgot it was you.";
            NPCResponse2 = "I'm so sorry " + PlayerName + ". I lost touch bad for a second there!";
            NPCResponse3 = "*Snaps back to reality* Oh my god! I'm so sorry " + PlayerName + "! I got lost in the moment.";


        }
        else
        {
            NPCResponse1 = "Wait? What!? Oh my goodness, I'm sorry! I forgot it was you.";
            NPCResponse2 = "I'm so sorry... I lost touch bad for a second there!";
            NPCResponse3 = "Oh my god! I'm so sorry! I got lost in the moment.";
        }

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.BriannaPracticeKissingDialog7);

    }
    #endregion

    /// <summary>
    /// Walks each child slot of the container and counts occupied slots holding an item with the
    /// same name. It returns false at the first empty slot, meaning there is space, and leaves the
    /// counters partly filled. It returns true only when every slot is occupied, and a container
    /// with no children also returns true.
    /// </summary>
    private bool Z_CountNumberOfItems_ForFullInventory(GameObject tempSlotsRef, ItemData tempItemDataZ)
    {
        // Adds to the shared counters without resetting them, so the caller sets them to zero
        // before the first container.
        for (int i = 0; i < tempSlotsRef.transform.childCount; i++)
        {
            if (tempSlotsRef.transform.GetChild(i).transform.childCount > 0)
            {
                // Reads the ItemData of an occupied slot and then its itemName, so tempItemDataZ
                // must not be null once an occupied slot is reached.
                ItemData tempItemDataTemp = tempSlotsRef.transform.GetChild(i).GetComponentInChildren<ItemData>();
                if (tempItemDataTemp.itemName.Equals(tempItemDataZ.itemName))
                {
                    numberOfItemsThatWereTheSame++;
                    // Only stacks below their maximum add their free room to
                    // numberOfStackAmtAvailable.
                    if (tempItemDataTemp.stackAmt < tempItemDataTemp.maxStackAmt)
                    {
                        numberOfItemsThatWereTheSame_WithStackRoom++;
                        numberOfStackAmtAvailable += (tempItemDataTemp.maxStackAmt - tempItemDataTemp.stackAmt);
                    }
                    else
                    {
                        numberOfItemsThatWereTheSame_WithNoStackRoom++;
                    }


                }
                else
                {
                    continue;
                }
            }
            else
            {// Slot is empty.

                // One empty slot is enough to accept the item, so the rest of the container is not
                // scanned.
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true when the chosen container can't take tempItemDataZ's full stack. Variation 1
    /// scans the shipping bin, 2 the fridge, 3 all six storage tabs, and any other value the player
    /// inventory. The result is false when any scanned slot is empty, or when the free room in
    /// matching stacks is at least the item's stackAmt.
    /// </summary>
    public bool CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(int AddingItemToInventoryVariation = 0, ItemData tempItemDataZ = null)
    {
        Debug.Log("CheckIfInventoryIsFull_ReturnsTrueIfFull");
        // Any variation other than 1, 2 or 3 keeps the player inventory slots.
        GameObject tempSlotsRef = referenceTo_InventorySlots;
        if (AddingItemToInventoryVariation == 1)
        {// Check for Shipping Bin space.
            tempSlotsRef = ShippingBin_InventorySlotsRef;
        }
        else if (AddingItemToInventoryVariation == 2)
        {// Check for Fridge Space Space
            tempSlotsRef = Fridge_InventorySlotsRef;
        }


        // The counters are reset once here and not between tabs, so the totals for variation 3
        // cover all six tabs together.
        numberOfItemsThatWereTheSame = 0;
        numberOfItemsThatWereTheSame_WithStackRoom = 0;
        numberOfItemsThatWereTheSame_WithNoStackRoom = 0;
        numberOfStackAmtAvailable = 0;
        // For the storage shed the tabs are checked in order, and an empty slot in any tab ends
        // the check as not full.
        if (AddingItemToInventoryVariation != 3)
        {
            if (!Z_CountNumberOfItems_ForFullInventory(tempSlotsRef, tempItemDataZ))
                return false;
        }
        else
        {

            if (!Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef, tempItemDataZ))
                return false;

            if (!Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab2, tempItemDataZ))
                return false;

            if (!Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab3, tempItemDataZ))
                return false;

            if (!Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab4, tempItemDataZ))
                return false;

            if (!Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab5, tempItemDataZ))
                return false;

            if (!Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab6, tempItemDataZ))
                return false;
        }


        // Reached only when every scanned slot is occupied. For example, an incoming stack of 6
        // against matching stacks with 2 and 5 free gives 7, which is at least 6, so the result is
        // not full. A stack of 8 would be full.
        if (numberOfItemsThatWereTheSame_WithStackRoom > 0)
        {// There are matching items that could possibly take your amount and then be fine.
            if (tempItemDataZ.stackAmt <= numberOfStackAmtAvailable)
            {// You're trying to add a stack amount that seems like it can combine with other matching items and all will be fine!


                return false;
            }
        }
        // Also returned when no matching stack has room at all.
        return true;
    }

    /// <summary>
    /// Uses the same container choice and early exits as the _Z check, but counts through
    /// CountNumberOfItems_ForFullInventory. It treats any matching stack with room as enough and
    /// never compares the item's stackAmt.
    /// </summary>
    public bool CheckIfInventoryIsFull_ReturnsTrueIfFull_Q(int AddingItemToInventoryVariation = 0, ItemData tempItemDataQ = null)
    {
        GameObject tempSlotsRef = referenceTo_InventorySlots;
        if (AddingItemToInventoryVariation == 1)
        {// Check for Shipping Bin space.
            tempSlotsRef = ShippingBin_InventorySlotsRef;
        }
        else if (AddingItemToInventoryVariation == 2)
        {// Check for Fridge Space Space
            tempSlotsRef = Fridge_InventorySlotsRef;
        }

        // numberOfStackAmtAvailable is left untouched here, because this check never reads it.
        numberOfItemsThatWereTheSame = 0;
        numberOfItemsThatWereTheSame_WithStackRoom = 0;
        numberOfItemsThatWereTheSame_WithNoStackRoom = 0;
        if (AddingItemToInventoryVariation != 3)
        {

            if (!CountNumberOfItems_ForFullInventory(tempSlotsRef, tempItemDataQ))
                return false;
        }
        else
        {

            if (!CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef, tempItemDataQ))
                return false;

            if (!CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab2, tempItemDataQ))
                return false;

            if (!CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab3, tempItemDataQ))
                return false;

            if (!CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab4, tempItemDataQ))
                return false;

            if (!CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab5, tempItemDataQ))
                return false;

            if (!CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab6, tempItemDataQ))
                return false;
        }


        // One matching stack with room is enough for a not-full result, however large the incoming
        // stack is.
        if (numberOfItemsThatWereTheSame_WithStackRoom > 0)
        {// There are matching items that could possibly take your amount and then be fine.

            return false;
        }
        return true;
    }

    #region Brianna In Library
    /// <summary>
    /// Queues the library choice at the default position, with the wait node placed without a
    /// custom index.
    /// </summary>
    public void DialogChoice_BriannaVincentInLibrary1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Scared, "Say nothing...", NPCDialog.dialogChoice_SpriteType.Surprised, "Make a cough!", NPCDialog.dialogChoice_SpriteType.Surprised, "Make a rooster call!", Inventory.DialogChoice_Scene.BriannaVincentInLibrary1);
        NPCDialogRef.WaitForChoiceNode(false);
    }

    /// <summary>
    /// Sends the held stack to storage only while an item is picked up and the click delay has run
    /// out.
    /// </summary>
    public void DropItemHereToSendToStorageBin()
    {
        if (itemIsPickedUp)
        {
            if (clickDelayCounter >= clickDelayCounterDelay)
            {
                // The passed true makes AddToStorageBin2 move the whole held stack.
                AddToStorageBin2(selectedInventoryItemReference, true); // For now... Fullstack is always true.
                // Runs after AddToStorageBin2 has set the counter to 0, so -12 wins. That makes
                // the next click wait 12 counts longer than a normal reset.
                clickDelayCounter = -12;
            }
        }
    }

    /// <summary>
    /// Always creates a new storage entry through AddItemToInventory, with no top-up of existing
    /// stacks. Unlike AddToStorageBin2, it changes d's own count label and does not call
    /// SetAsNotItemIsPickedUp.
    /// </summary>
    public void AddToStorageBin(ItemData d, bool fullStack = false)
    {
        if (CheckIfInventoryIsFull_ReturnsTrueIfFull_Z(3, d))
        {
            addPopUpToList(d.itemName, 1, true, "Storage Shed is Full.", true, 215, false);
            clickDelayCounter = 0;
            return;
        }

        // Defaults to a single unit, and fullStack raises it to d's whole stackAmt.
        int amt = 1;

        if (fullStack)
        {
            amt = d.stackAmt;
        }


        AddingItemToInventoryVariation = 3;
        AddItemToInventory(d.itemName, amt, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, 0, false, d.SpecialItemValueModifier);

        d.stackAmt -= amt;
        
        // Shows the remaining count on the source item's label.
        d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = d.stackAmt.ToString();

        // A single remaining unit shows a blank label instead of "1".
        if (d.stackAmt == 1)
        {
            d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
        }

        // A full-stack move always reaches zero, so the source object is destroyed.
        if (d.stackAmt <= 0)
        {
            Destroy(d.gameObject);
        }
        referenceAudioScript.PlaySFX("Ship Item");
        addPopUpToList(d.itemName, amt, true, TRRef.T(d.itemName) + " " + TRRef.T("was added to Storage Shed."), false, 215, false);
        clickDelayCounter = 0;
        updateHotbarInfo();

        SetAllItemsToOverrideSort_StorageBin();
    }

    /// <summary>
    /// Only the first option gets a spoken reply; the other two reply with an ellipsis.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaVincentInLibrary1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1 = "Are we alone? I feel like someone is watching us!";
        string NPCResponse2 = "...";
        string NPCResponse3 = "...";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.BriannaVincentInLibrary1);
    }
    #endregion

    #region Rufus Outside Mines Dialog
    /// <summary>
    /// Builds Rufus's whole mines tutorial by queuing actions, expressions and lines on
    /// NPCDialogRef in call order. The choice methods are called partway through so their nodes
    /// land between specific lines. Actions named after items, with an empty speaker, are queued
    /// where Rufus hands over the worm, apple, torch and crystals.
    /// </summary>
    public void RufusOutsideMinesTeachingYouDialog()
    {

        // Turns Rufus toward the player before any line is shown, using empty option text and the
        // Nothing scene.
        NPCDialogRef.AddNPCDialogAction("Rotate Toward Player", "Rufus", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);

        // Only hours 5 to 9 inclusive get the morning greeting and the worm. Hours 10 and 13 to 21
        // match no branch and go straight to the shared lines.
        if (timeHour >= 5 && timeHour <= 9)
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
            NPCDialogRef.AddLineOfDialog("Rufus", "Ah! You're up bright and early!");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
            NPCDialogRef.AddLineOfDialog("Rufus", "The early bird catches the <wiggle>Worm!</wiggle>");

            NPCDialogRef.AddNPCDialogAction("Large Red Wiggler", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);

        }
        else if ((timeHour >= 22 && timeHour < 24) || (timeHour >= 0 && timeHour < 5))
        {
            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Angry, "Rufus", false);
            NPCDialogRef.AddLineOfDialog("Rufus", "Blimey! It's too late for you to be out!");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
            NPCDialogRef.AddLineOfDialog("Rufus", "But there's just no stopping a young whipper-snapper like yourself, is there?");
        }
        else if (timeHour >= 11 && timeHour <= 12)
        {

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
            NPCDialogRef.AddLineOfDialog("Rufus", "This is the perfect time to be out and about...");

            NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
            NPCDialogRef.AddLineOfDialog("Rufus", "<shake>*Tosses you a Fuji Apple*</shake>");

            NPCDialogRef.AddNPCDialogAction("Fuji Apple", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        }









        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
        NPCDialogRef.AddLineOfDialog("Rufus", "After what happened, you're still eager to get back in the mines, eh?");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Rufus", false);
        NPCDialogRef.AddLineOfDialog("Rufus", "I know you don't remember anything from your previous life but...");


        // No expression is set here, so the Scared expression from the line before stays.
        NPCDialogRef.AddLineOfDialog("Rufus", "You should know that the mines are <shake><red>beyond dangerous...</red></shake>");

        // Queued here so the first choice follows the danger warning and comes before the ladder
        // tips.
        DialogChoice_RufusOutsideMinesTeachingYouDialog1();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rufus", false);
        NPCDialogRef.AddLineOfDialog("Rufus", "Break rocks until you find the <bounce><rainb>ladder</bounce></rainb> to the next level of the mines. You can go deeper until you reach the bottom!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
        NPCDialogRef.AddLineOfDialog("Rufus", "Also keep an eye out for <rainb><bounce>Bonus Rooms!</bounce></rainb> They are filled with <bounce><rainb>treasure!</bounce></rainb>");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
        NPCDialogRef.AddLineOfDialog("Rufus", "This <yellow>torch</yellow> can be used as a weapon! Its <bounce><rainb>special attack</bounce></rainb> causes <red><shake>burning!</shake></red>");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Rufus", false);
        // Gets the prompt text for the key bound to LeftControl. The code then strips its "Press "
        // prefix, because the sentence already starts with a translated "Just press".
        string inputName = NewInputSecondAttempt.inst.getHoveringInput(KeyCode.LeftControl);
        NPCDialogRef.AddLineOfDialog("Rufus", TRRef.T("Just press") + " " + inputName.Replace("Press ","") + TRRef.T("once the meter under the tool is fully charged to unleash your fury!"));
        // The torch action comes after the line that explains its special attack.
        NPCDialogRef.AddNPCDialogAction("Torch", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);


        // These two lines keep the Normal expression set before the key prompt.
        NPCDialogRef.AddLineOfDialog("Rufus", "If you see a <red><bounce>Skeleton</bounce></red>, be sure to give it a good <shake>thump</shake> on the head for me!");

        NPCDialogRef.AddLineOfDialog("Rufus", "Make sure to <green>click directly on the Enemy</green>, not just towards its direction. You'll get the hang of it quickly!");

        // The second choice asks about the torch, so it has to come after the torch is handed
        // over.
        DialogChoice_RufusOutsideMinesTeachingYouDialog2();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
        NPCDialogRef.AddLineOfDialog("Rufus", "Here's a couple Crystals to Warp Home, and back from the Mines. They are one-time use, so use them wisely!");
        // Two separate actions, one for each crystal, match the line about a couple of crystals.
        NPCDialogRef.AddNPCDialogAction("Wind Crystal", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);
        NPCDialogRef.AddNPCDialogAction("Fire Crystal", "", true, NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", NPCDialog.dialogChoice_SpriteType.Normal, "", Inventory.DialogChoice_Scene.Nothing);

        // The third choice reacts to the crystals, so it follows both crystal actions.
        DialogChoice_RufusOutsideMinesTeachingYouDialog3();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Rufus", false);
        NPCDialogRef.AddLineOfDialog("Rufus", "Stay safe because if you get <bounce>knocked out.</bounce> You'll be penalized and <shake><red>lose items and money!</red></shake>");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Rufus", false);
        // The closing lines keep the Happy expression set just above.
        NPCDialogRef.AddLineOfDialog("Rufus", "Oh and just so you know, time passes a bit slower in the mines. Must be <rainb><bounce>magic</rainb></bounce> or something.");
        NPCDialogRef.AddLineOfDialog("Rufus", "<green><bounce>Good luck!</bounce></green>");


    }



    /// <summary>
    /// Unlike the Brianna choices from Dialog3 on, the three Rufus choices take no custom position.
    /// </summary>
    public void DialogChoice_RufusOutsideMinesTeachingYouDialog1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Rufus", true, NPCDialog.dialogChoice_SpriteType.Happy, "I'm ready as ever, Rufus! Adventure is what I live for!", NPCDialog.dialogChoice_SpriteType.Scared, "That sounds more serious than I thought. Is it really safe to go down there?", NPCDialog.dialogChoice_SpriteType.Angry, "Danger? Ha! A little danger just adds to the excitement!", Inventory.DialogChoice_Scene.RufusOutsideMinesTeachingYouDialog1);

        NPCDialogRef.WaitForChoiceNode(false);
    }

    /// <summary>
    /// The replies follow the order of the options: eager, worried, then dismissive.
    /// </summary>
    public void DialogChoice_NPCResponse_RufusOutsideMinesTeachingYouDialog1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1 = "Adventure, eh? Just remember, the best adventurers are the ones who come back in one piece!";
        string NPCResponse2 = "A bit of concern never hurt anyone. It's the reckless who end up in trouble. Stay sharp, and you'll be fine.";
        string NPCResponse3 = "Laughing at danger, huh? Just make sure danger doesn't get the last laugh. Stay cautious.";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.RufusOutsideMinesTeachingYouDialog1);
    }

    /// <summary>
    /// The torch choice queued partway through the tutorial.
    /// </summary>
    public void DialogChoice_RufusOutsideMinesTeachingYouDialog2()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Rufus", true, NPCDialog.dialogChoice_SpriteType.Happy, "Thanks for the tips, Rufus. I'll put that torch to good use!", NPCDialog.dialogChoice_SpriteType.Surprised, "A torch as a weapon? That's quite unconventional.", NPCDialog.dialogChoice_SpriteType.Angry, "A torch? I was expecting something... more.", Inventory.DialogChoice_Scene.RufusOutsideMinesTeachingYouDialog2);

        NPCDialogRef.WaitForChoiceNode(false);
    }

    /// <summary>
    /// Replies matched to thanks, surprise and disappointment about the torch.
    /// </summary>
    public void DialogChoice_NPCResponse_RufusOutsideMinesTeachingYouDialog2(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1 = "That's the spirit! Remember, sometimes the simplest tools can be the most effective.";
        string NPCResponse2 = "Unconventional, yes, but surprisingly effective. You'll see!";
        string NPCResponse3 = "Ha! Always expecting the grand and mighty, eh? Sometimes, it's the humble things that save your neck.";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.RufusOutsideMinesTeachingYouDialog2);
    }

    /// <summary>
    /// The crystal choice, queued after both crystal actions.
    /// </summary>
    public void DialogChoice_RufusOutsideMinesTeachingYouDialog3()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Rufus", true, NPCDialog.dialogChoice_SpriteType.Happy, "Warp crystals? That sounds like a lifesaver. Thanks!", NPCDialog.dialogChoice_SpriteType.Surprised, "Really? Warp crystals exist? That's amazing!", NPCDialog.dialogChoice_SpriteType.Angry, "I don't plan on running away, but I'll take them just in case.", Inventory.DialogChoice_Scene.RufusOutsideMinesTeachingYouDialog3);

        NPCDialogRef.WaitForChoiceNode(false);
    }

    /// <summary>
    /// The last response set in the tutorial, still sent through DialogNPCResponseLogic with its
    /// own scene value.
    /// </summary>
    public void DialogChoice_NPCResponse_RufusOutsideMinesTeachingYouDialog3(int dialogChoiceNumber, int CustomChildPosition)
    {
        string NPCResponse1 = "Always good to have an escape plan. Just use them wisely!";
        string NPCResponse2 = "Yes, they do! Not your everyday find, but they can get you out of a tight spot in a blink!";
        string NPCResponse3 = "It's not about running away, it's about living to fight another day.";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, NPCResponse1, NPCResponse2, NPCResponse3, DialogChoice_Scene.RufusOutsideMinesTeachingYouDialog3);
    }
    #endregion

    #endregion




}
