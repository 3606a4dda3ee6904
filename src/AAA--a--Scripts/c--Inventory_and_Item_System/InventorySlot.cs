/*
 * Handles one UI inventory slot, whose item card sits at child 0. It moves cards between the slot
 * and the Inventory's picked-up holder, which carries the card on the mouse. A left click picks up
 * a whole stack, splits it with Ctrl, or takes one with Alt. It also places, merges or swaps
 * cards, and bait, cooking-pot, shipping-bin and fridge slots refuse unsuitable items. A right
 * click moves a card between hotbar and backpack through Inventory helpers. Hover publishes the
 * slot's item to shared Inventory fields for the info display, and Update republishes it when the
 * card under the mouse changes.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;

public class InventorySlot : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler
{
    private Inventory inv;
    /// <summary>
    /// When set, clicks neither pick up nor place, but hovering still shows item info.
    /// </summary>
    public bool isCompletionistDisplayItem;
    /// <summary>
    /// Awake overwrites this with the sibling index. It is then stamped onto a card's slot field
    /// when the card is placed or hovered.
    /// </summary>
    public int slotNumber;
    public bool isCookingPotSlot;
    public bool isBaitSlot;
    public bool addComponentMMFeedbackScale;
    /// <summary>
    /// The name of the item last published on hover. Update compares it with the current card to
    /// detect a change.
    /// </summary>
    private string itemName;
    private bool isMouseOver;
    Vector3 mouseOffset = new Vector3(0f, -400, 0f);

    /// <summary>
    /// JsonUtility serializes this into a card pack's description2, with a trailing "@", to
    /// describe the key that opens it.
    /// </summary>
    public struct keyDiscriptionPair
    {
        public KeyCode key;
        public string discription;
    }

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        // The order of slots under their parent defines their numbers, so reordering siblings
        // renumbers them.
        slotNumber = this.transform.GetSiblingIndex();
    }

    /// <summary>
    /// Acts on whichever mouse button is held at pointer-down. Left-click handling can return early
    /// on a rejection, skipping the hotbar refresh at the end. Right-click handling runs only while
    /// no fridge, shipping bin or storage panel is open.
    /// </summary>
    public void ClickedOnSlot()
    {
        if (!isCompletionistDisplayItem)
        {
            if (Mouse.current.leftButton.IsPressed(0))
            {
                if (transform.name.Contains("Hotbar"))
                {
                    // Together with the inner test, this treats a hotbar click as selecting the
                    // active hotbar slot only when the inventory is closed, nothing is held, and
                    // no cooking, shipping, fridge or storage panel is open. Otherwise the click
                    // falls through to normal moving.
                    if (inv.inventoryOpen || !inv.itemIsPickedUp)
                    {
                        if (!inv.inventoryOpen && !inv.referenceToCookingSystemGUI.activeSelf && !inv.ShippingBinInventoryRef.activeSelf && !inv.FridgeInventoryRef.activeSelf && !inv.StorageBinInventoryRef.activeSelf)
                        {
                            inv.referenceAudioScript.PlaySFX("Drop Card Active Slot");
                            inv.setHotBarInfo(slotNumber);
                            return;
                        }
                    }
                }

                // These checks run before anything moves. A held item worth 0 or less can't enter
                // a shipping-bin slot, and a non-food item can't enter a fridge slot; the click
                // then only plays a denial sound and shows a popup.
                if (gameObject.name.Contains("Shipping Bin"))
                {
                    if (inv.referenceTo_PickedUpInventoryHolder.transform.childCount > 0 && inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>().value <= 0)
                    {
                        inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
                        inv.addPopUpToList(inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, "Can't be placed in Shipping Bin.", true, 215);
                        return;
                    }
                }
                else if (gameObject.name.Contains("Fridge"))
                {
                    if (inv.referenceTo_PickedUpInventoryHolder.transform.childCount > 0 && !inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>().isFood)
                    {
                        inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
                        inv.addPopUpToList(inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, "Can't be placed in Fridge.", true, 215);
                        return;
                    }
                }

                inv.TurnOffTileIndicators();
                // An empty slot accepts a card only when exactly one is held; with an empty hand
                // the click just plays a sound.
                if (transform.childCount == 0)
                {
                    if (inv.referenceTo_PickedUpInventoryHolder.transform.childCount == 1)
                    {
                        PlaceCardInSlot();
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("GUI_Click");
                    }
                }
                else if (transform.childCount == 1)
                {
                    // The slot holds a card and the hand is empty, so the click is a pick-up in
                    // one of three forms.
                    if (inv.referenceTo_PickedUpInventoryHolder.transform.childCount == 0)
                    {
                        int giveSFX = 1;
                        // Lifting the pot out of the cooking slot clears the pot name, resets
                        // water time and height, and turns both the tap and cooking off.
                        if (isCookingPotSlot)
                        {
                            inv.CookingPotNameInSlot = "";
                            inv.UpdateCookingPot();
                            inv.referenceTo_CookingWaterManager.timePassed = 0f;
                            inv.referenceTo_CookingWaterManager.cookingWaterHeight = 0f;
                            inv.referenceTo_CookingWaterManager.UpdateWaterLevel();
                            inv.TurnCookingWaterTapOff();
                            inv.TurnCookingOff();
                        }

                        if (giveSFX == 1)
                        {
                            // Shows the empty-bait background, since the bait card is leaving.
                            if (isBaitSlot)
                            {
                                inv.BaitSlotBG_ImageRef.sprite = inv.BaitSlotBGs[0];
                            }

                            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
                            {
                                //** split stack in half
                                ItemData tempRef = transform.GetChild(0).GetComponent<ItemData>();
                                // Stacks of 1 are left alone. The original card moves to the mouse
                                // with the rounded-down half, and the rest is rebuilt through
                                // AddItemToInventoryForLoading with all the same item properties.
                                // For example, a stack of 7 puts 3 on the mouse and rebuilds 4.
                                if (tempRef.stackAmt > 1)
                                {
                                    // The parent name is read before reparenting, because after
                                    // SetParent it would name the holder instead.
                                    string prevInvHolder = tempRef.transform.parent.name;
                                    int leftOverAmount = tempRef.stackAmt / 2;
                                    int holderAmt = tempRef.stackAmt - leftOverAmount;
                                    transform.GetChild(0).SetParent(inv.referenceTo_PickedUpInventoryHolder.transform);
                                    inv.SetAsItemIsPickedUp();
                                    inv.selectedInventoryItemReference = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                                    inv.selectedInventoryItemReference.stackAmt = leftOverAmount;
                                    inv.selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = leftOverAmount.ToString();
                                    // A count of 1 is shown as a blank label, a rule kept
                                    // throughout this class.
                                    if (leftOverAmount == 1) { inv.selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = ""; }
                                    inv.referenceAudioScript.PlaySFX("Inventory Click");
                                    inv.hoveringInventorySlot = false;
                                    inv.hoverInfoBGCounter = 0;
                                    // Picks which container receives the rebuilt remainder. A card
                                    // from the hotbar slot goes back with 0. Otherwise the open
                                    // panel decides: shipping bin 1, fridge 2, storage 3, or 0
                                    // when none is open.
                                    if (prevInvHolder == "Inventory Slot - Hotbar")
                                    {
                                        inv.AddingItemToInventoryVariation = 0;
                                    }
                                    else if (inv.ShippingBinInventoryRef.activeSelf)
                                    {
                                        inv.AddingItemToInventoryVariation = 1;
                                    }
                                    else if (inv.FridgeInventoryRef.activeSelf)
                                    {
                                        inv.AddingItemToInventoryVariation = 2;
                                    }
                                    else if (inv.StorageBinInventoryRef.activeSelf)
                                    {
                                        inv.AddingItemToInventoryVariation = 3;
                                    }
                                    else
                                    {
                                        inv.AddingItemToInventoryVariation = 0;
                                    }
                                    inv.AddItemToInventoryForLoading(tempRef.itemName, holderAmt, tempRef.slot, tempRef.durabilityAmt, tempRef.durabilityAmtMax, tempRef.durabilityAmt2, tempRef.durabilityAmtMax2, tempRef.fuelAmt, tempRef.gender, tempRef.chickenBeakColorR, tempRef.chickenBeakColorG, tempRef.chickenBeakColorB, tempRef.chickenHeadColorR, tempRef.chickenHeadColorG, tempRef.chickenHeadColorB, tempRef.chickenBodyColorR, tempRef.chickenBodyColorG, tempRef.chickenBodyColorB, tempRef.chickenFeetColorR, tempRef.chickenFeetColorG, tempRef.chickenFeetColorB, tempRef.chickenBeakType, tempRef.chickenHeadType, tempRef.chickenBodyType, tempRef.chickenFeetType, tempRef.SpecialItemValueModifier, inv.ReturnWhichStorageShedTabNumberIsOpen());
                                    inv.SetAllItemsToOverrideSort();
                                }
                            }
                            else if (Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt))
                            {
                                //** Take 1 from stack
                                ItemData tempRef = transform.GetChild(0).GetComponent<ItemData>();
                                // Stacks of 1 are left alone. Exactly one moves to the mouse and
                                // the rest is rebuilt with the same properties and container
                                // choice as the split above; for example, 5 puts 1 on the mouse
                                // and rebuilds 4.
                                if (tempRef.stackAmt > 1)
                                {
                                    string prevInvHolder = tempRef.transform.parent.name;
                                    int leftOverAmount = 1;
                                    int holderAmt = tempRef.stackAmt - leftOverAmount;
                                    transform.GetChild(0).SetParent(inv.referenceTo_PickedUpInventoryHolder.transform);
                                    inv.SetAsItemIsPickedUp();
                                    inv.selectedInventoryItemReference = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                                    inv.selectedInventoryItemReference.stackAmt = leftOverAmount;
                                    inv.selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = leftOverAmount.ToString();
                                    if (leftOverAmount == 1) { inv.selectedInventoryItemReference.GetComponentInChildren<TextMeshProUGUI>().text = ""; }
                                    inv.referenceAudioScript.PlaySFX("Inventory Click");
                                    inv.hoveringInventorySlot = false;
                                    inv.hoverInfoBGCounter = 0;
                                    if (prevInvHolder == "Inventory Slot - Hotbar")
                                    {
                                        inv.AddingItemToInventoryVariation = 0;
                                    }
                                    else if (inv.ShippingBinInventoryRef.activeSelf)
                                    {
                                        inv.AddingItemToInventoryVariation = 1;
                                    }
                                    else if (inv.FridgeInventoryRef.activeSelf)
                                    {
                                        inv.AddingItemToInventoryVariation = 2;
                                    }
                                    else if (inv.StorageBinInventoryRef.activeSelf)
                                    {
                                        inv.AddingItemToInventoryVariation = 3;
                                    }
                                    else
                                    {
                                        inv.AddingItemToInventoryVariation = 0;
                                    }
                                    inv.AddItemToInventoryForLoading(tempRef.itemName, holderAmt, tempRef.slot, tempRef.durabilityAmt, tempRef.durabilityAmtMax, tempRef.durabilityAmt2, tempRef.durabilityAmtMax2, tempRef.fuelAmt, tempRef.gender, tempRef.chickenBeakColorR, tempRef.chickenBeakColorG, tempRef.chickenBeakColorB, tempRef.chickenHeadColorR, tempRef.chickenHeadColorG, tempRef.chickenHeadColorB, tempRef.chickenBodyColorR, tempRef.chickenBodyColorG, tempRef.chickenBodyColorB, tempRef.chickenFeetColorR, tempRef.chickenFeetColorG, tempRef.chickenFeetColorB, tempRef.chickenBeakType, tempRef.chickenHeadType, tempRef.chickenBodyType, tempRef.chickenFeetType, tempRef.SpecialItemValueModifier, inv.ReturnWhichStorageShedTabNumberIsOpen());
                                    inv.SetAllItemsToOverrideSort();
                                }
                            }
                            else
                            {
                                // Without a modifier key, the whole card moves to the mouse.
                                transform.GetChild(0).SetParent(inv.referenceTo_PickedUpInventoryHolder.transform);
                                inv.SetAsItemIsPickedUp();
                                inv.selectedInventoryItemReference = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                                inv.referenceAudioScript.PlaySFX("Inventory Click");
                                inv.hoveringInventorySlot = false;
                                inv.hoverInfoBGCounter = 0;
                            }
                        }
                        inv.clickDelayCounter = 0;
                    }
                    else
                    {
                        // Both the hand and the slot hold a card, so the click either merges
                        // same-named stacks or swaps the two cards.
                        ItemData tempRefOnMouse = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                        ItemData tempRefSlot = GetComponentInChildren<ItemData>();
                        if (tempRefOnMouse.itemName.Equals(tempRefSlot.itemName))
                        {
                            // A stack of exactly 99 is treated as full and swapped. The slot's
                            // card is appended to the holder as child 1, PlaceCardInSlot moves
                            // child 0 (the held card) into the slot, and the former slot card
                            // becomes child 0 and the new held item.
                            if (tempRefSlot.stackAmt == 99)
                            {
                                transform.GetChild(0).SetParent(inv.referenceTo_PickedUpInventoryHolder.transform);
                                PlaceCardInSlot();
                                inv.selectedInventoryItemReference = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                                inv.SetAsItemIsPickedUp();
                                inv.referenceAudioScript.PlaySFX("Inventory Click");
                            }
                            else
                            {
                                // Fills the slot up to maxStackAmt and keeps any excess on the
                                // mouse. For example, slot 80 plus held 30 with max 99 leaves 99
                                // in the slot and 11 held. If everything fits, the held card is
                                // destroyed and the hand is cleared.
                                int totalStackAmt = (tempRefSlot.stackAmt + tempRefOnMouse.stackAmt);
                                if (totalStackAmt > tempRefSlot.maxStackAmt)
                                {
                                    int currentStackAmt = totalStackAmt - tempRefSlot.maxStackAmt;
                                    totalStackAmt = tempRefSlot.maxStackAmt;
                                    tempRefOnMouse.stackAmt = currentStackAmt;
                                    tempRefOnMouse.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tempRefOnMouse.stackAmt.ToString();
                                    if (tempRefOnMouse.stackAmt == 1) { tempRefOnMouse.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = ""; }
                                    tempRefOnMouse.setExtraItemInfo(tempRefOnMouse.itemName);
                                }
                                else
                                {
                                    inv.SetAsNotItemIsPickedUp(gameObject);
                                    inv.selectedInventoryItemReference = null;
                                    Destroy(inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject);
                                }

                                tempRefSlot.stackAmt = totalStackAmt;
                                tempRefSlot.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tempRefSlot.stackAmt.ToString();
                                if (tempRefSlot.stackAmt == 1) { tempRefSlot.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = ""; }
                                tempRefSlot.setExtraItemInfo(tempRefSlot.itemName);
                                inv.referenceAudioScript.PlaySFX("Inventory Click");
                            }
                        }
                        else
                        {
                            // Different items swap, but a bait slot refuses a non-bait card and a
                            // cooking-pot slot accepts only the listed cookware. A refusal returns
                            // before any change or hotbar refresh.
                            if (isBaitSlot)
                            {
                                if (!inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>().isBait)
                                {
                                    return;
                                }
                            }
                            if (isCookingPotSlot)
                            {
                                if (tempRefOnMouse.itemName.Equals("Cooking Pot") || tempRefOnMouse.itemName.Equals("Frying Pan") || tempRefOnMouse.itemName.Equals("Pressure Cooker") || tempRefOnMouse.itemName.Equals("Wok") || tempRefOnMouse.itemName.Equals("Sauce Pot") || tempRefOnMouse.itemName.Equals("Bain Marie") || tempRefOnMouse.itemName.Equals("Crystal Frying Pan") || tempRefOnMouse.itemName.Equals("Stove Top Oven") || tempRefOnMouse.itemName.Equals("Fusion Cooker"))
                                {
                                    // The new pot is registered and the water reset before the
                                    // swap, so the cooking state matches the incoming pot.
                                    inv.CookingPotNameInSlot = tempRefOnMouse.itemName;
                                    inv.UpdateCookingPot();
                                    inv.referenceTo_CookingWaterManager.timePassed = 0f;
                                    inv.referenceTo_CookingWaterManager.cookingWaterHeight = 0f;
                                    inv.referenceTo_CookingWaterManager.UpdateWaterLevel();
                                }
                                else
                                {
                                    return;
                                }
                            }

                            // Uses the same holder-ordering swap as the full-stack case above.
                            transform.GetChild(0).SetParent(inv.referenceTo_PickedUpInventoryHolder.transform);
                            PlaceCardInSlot();
                            inv.selectedInventoryItemReference = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                            inv.SetAsItemIsPickedUp();
                            inv.referenceAudioScript.PlaySFX("Inventory Click");
                        }
                        inv.clickDelayCounter = 0;
                    }
                }
                // Refreshes the hotbar after any left click that didn't return early, and
                // recomputes the shipping total when this slot belongs to the shipping bin.
                inv.updateHotbarInfo();
                if (gameObject.name.Contains("Shipping Bin")) { inv.CalculateTotalShippingBinValue(); }
            }
            else if (Mouse.current.rightButton.IsPressed(0) && !inv.FridgeInventoryRef.activeSelf && !inv.ShippingBinInventoryRef.activeSelf && !inv.StorageBinInventoryRef.activeSelf)
            {
                // The slot name decides direction: a hotbar card is sent to the backpack, and any
                // other slot's card to the hotbar. Empty slots do nothing.
                if (transform.name.Contains("Hotbar"))
                {
                    if (transform.childCount > 0)
                    {
                        inv.TryToMoveItemOnHotbarToBackpack(transform.GetChild(0).gameObject);
                    }
                }
                else
                {
                    if (transform.childCount > 0)
                    {
                        inv.TryToMoveItemInBackpackToHotbar(transform.GetChild(0).gameObject);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Moves child 0 of the picked-up holder into this slot, so a card is expected to be held. A
    /// bait slot accepts bait, or listed bombs when the bomb-as-bait bonus is at least 1. A
    /// cooking-pot slot accepts only the nine cookware names. A refused card stays on the mouse,
    /// but the click delay is still reset.
    /// </summary>
    public void PlaceCardInSlot()
    {
        if (!isCompletionistDisplayItem)
        {
            bool moveItem = true;
            if (isBaitSlot)
            {
                ItemData itemData = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                if (itemData != null && itemData.isBait)
                {
                    inv.BaitSlotBG_ImageRef.sprite = inv.BaitSlotBGs[1];
                    Debug.Log("inv.BaitSlotBG_ImageRef.sprite = inv.BaitSlotBGs[1]; // Occupied");
                    inv.addPopUpToList(itemData.itemName, 1, true, "Is now being used as bait!", true, 215);
                }
                else if (itemData != null && inv.CardBonus_BombAsBait >= 1)
                {
                    if (inv.ReturnList_ListOf_Bombs().Contains(itemData.itemName))
                    {
                        inv.BaitSlotBG_ImageRef.sprite = inv.BaitSlotBGs[1];
                        inv.addPopUpToList(itemData.itemName, 1, true, "Is now being used as bait!", true, 215);
                    }
                    else
                    {
                        moveItem = false;
                    }
                }
                else
                {
                    inv.addPopUpToList(itemData.itemName, 1, true, "Isn't Bait.", true, 215);
                    moveItem = false;
                }
            }
            else if (isCookingPotSlot)
            {
                string tempHolder = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>().itemName;
                if (tempHolder.Equals("Cooking Pot") || tempHolder.Equals("Frying Pan") || tempHolder.Equals("Pressure Cooker") || tempHolder.Equals("Wok") || tempHolder.Equals("Sauce Pot") || tempHolder.Equals("Bain Marie") || tempHolder.Equals("Crystal Frying Pan") || tempHolder.Equals("Stove Top Oven") || tempHolder.Equals("Fusion Cooker"))
                {
                    inv.CookingPotNameInSlot = tempHolder;
                    inv.UpdateCookingPot();
                    inv.referenceTo_CookingWaterManager.timePassed = 0f;
                    inv.referenceTo_CookingWaterManager.cookingWaterHeight = 0f;
                    inv.referenceTo_CookingWaterManager.UpdateWaterLevel();
                }
                else
                {
                    moveItem = false;
                }
            }

            if (moveItem)
            {
                // Copy over Info
                GameObject itemToPlace = inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject;
                RectTransform itemRectTransform = itemToPlace.GetComponent<RectTransform>();

                // Place Item
                itemToPlace.transform.SetParent(this.transform);
                itemRectTransform.localPosition = new Vector3(0f, 0f, 0f);

                inv.referenceAudioScript.PlaySFX("Inventory Click");

                // Clears the held state, passing this slot so the Inventory knows where the card
                // landed.
                inv.SetAsNotItemIsPickedUp(gameObject);

                // Setup Hover
                if (transform.childCount > 0)
                {
                    inv.hoveringInventorySlot = true;
                    inv.referenceToHoveringItemData = transform.GetChild(0).GetComponent<ItemData>();
                    transform.GetChild(0).GetComponent<ItemData>().slot = slotNumber;
                }

                itemRectTransform.localPosition = new Vector3(8, -8, 0f);
            }

            inv.clickDelayCounter = 0;
        }
    }

    //** Interface Method - Item is CLICKED -> PointerEventData click = THE OBJECT THAT WAS CLICKED
    public void OnPointerDown(PointerEventData eventData)
    {
        ClickedOnSlot();
    }


    /// <summary>
    /// Publishes the hovered card to the shared hover fields and marks the info display for
    /// refresh. Card packs also get a JSON hint for the F key. The controller-change subscription
    /// is added even for an empty slot, and disableHovering removes it.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (transform.childCount > 0) // if not empty
        {
            inv.hoveringInventorySlot = true; // if mouse enters the slot and interacts -> hoveringInventorySlot is true
            inv.referenceToHoveringItemData = transform.GetChild(0).GetComponent<ItemData>();
            inv.referenceToHoveringInventoryGameObject = transform.GetChild(0).gameObject;
            itemName = inv.referenceToHoveringItemData.itemName;
            transform.GetChild(0).GetComponent<ItemData>().slot = slotNumber;// finds out what items enters that slot
            if (inv.referenceToHoveringItemData.itemName.Contains("Card Pack"))
            {
                string jsonObj = JsonUtility.ToJson(new keyDiscriptionPair { key = KeyCode.F, discription = "to open and find out what's inside." });
                inv.referenceToHoveringItemData.description2 = jsonObj + "@";
            }
            inv.justHoveredNewInventorySlot = true;
            isMouseOver = true;
        }
        ControllerDetector.OnControllerChanged += controllerChanged;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        disableHovering();
    }

    /// <summary>
    /// Clears the shared hover flags, hides the info text and unsubscribes. It runs on pointer
    /// exit, on disable, and when Update finds the hovered slot empty.
    /// </summary>
    private void disableHovering()
    {
        inv.hoveringInventorySlot = false;
        inv.hoverInfoBGCounter = 0;
        inv.justHoveredNewInventorySlot = false;
        ControllerDetector.OnControllerChanged -= controllerChanged;
        inv.informationText.SetActive(false);
        isMouseOver = false;

    }

    /// <summary>
    /// A controller change re-marks the slot as freshly hovered so the info display is rebuilt.
    /// </summary>
    private void controllerChanged(bool v)
    {
        inv.justHoveredNewInventorySlot = true;
    }

    /// <summary>
    /// While hovered, a new card under the cursor (for example after a swap) is detected by a name
    /// change and republished. Same-named cards are not detected. If the slot empties, hovering
    /// ends.
    /// </summary>
    void Update()
    {
        if (isMouseOver)
        {
            if (transform.childCount > 0)
            {
                var currentItem = transform.GetChild(0).GetComponent<ItemData>();
                if (itemName != currentItem.itemName) // if names dont match, there is probably more info
                {
                    inv.justHoveredNewInventorySlot = true;
                    inv.referenceToHoveringItemData = currentItem;
                    inv.referenceToHoveringInventoryGameObject = transform.GetChild(0).gameObject;
                    itemName = currentItem.itemName;
                }
            }
            else
            {
                disableHovering();
            }
        }
    }

    /// <summary>
    /// Ends hovering so a hidden slot doesn't leave info text shown or the event subscribed.
    /// </summary>
    void OnDisable()
    {
        disableHovering();
    }
}
