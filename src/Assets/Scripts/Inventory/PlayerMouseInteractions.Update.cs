/*
 * Handles the player's pointer each frame. Update casts a ray from the mouse into the 2D colliders
 * and picks the cursor sprite, the cursorType and the top info panel for whatever lies under it.
 * On left click, right click, a pet command or a special-attack press it then runs the matching
 * action: buying, gifting, talking, tool use, fishing, watering, auctions or pet orders. Nearly
 * all shared state lives on inv, and inv.clickDelayCounter is the common throttle that each action
 * checks and resets. Order matters: the hover pass writes cursorType first, and later click
 * handlers read it back; furniture pick-up in edit mode runs last and uses a 3D raycast.
 */
using Torvatra.WelroRex;
using Pathfinding;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using Water2DTool;

public partial class PlayerMouseInteractions : MonoBehaviour
{
    /// <summary>
    /// Runs once per frame. The first steps reset parts of the UI to hidden, so anything still
    /// visible at the end of the frame was shown again by a branch in this same frame. The two
    /// early returns (no game focus, and a running gift hold timer) skip everything below,
    /// including the pick-up visualization, the hotbar tool call and furniture pick-up at the end.
    /// Many inner branches also return early after a one-off action, so later sections of the
    /// method do not react to the same input.
    /// </summary>
    void Update()
    {
        // The timer background is hidden at the start of every frame and only the
        // running-gift-timer branch below turns it back on. So it is visible exactly while the
        // hold timer runs and the game has focus. If focus is lost during a gift hold, the early
        // return below leaves it hidden.
        inv.TimerBG.SetActive(false);

        // The three top info panels are switched off every frame unless the journal menu is open,
        // which leaves the journal free to keep its own panels up. Hover branches further down
        // call setGUIAsActive again, so a panel only stays on screen while the pointer is still
        // over something that fills it this frame. This means no branch has to hide the panel when
        // the pointer moves away.
        if (!inv.grandpasJournalMenuOpen)
        {
            inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsInActive();
            inv.repairingInformationTextReference2.GetComponent<GUITopInfoLogic>().setGUIAsInActive();
            inv.MagnifyingGlassInformationTextReference.GetComponent<GUITopLogicMagnifyingGlass>().setGUIAsInActive();
        }

        // Without game focus nothing else runs this frame. The panels were already hidden above,
        // so losing focus leaves no stale hover text on screen. Hotbar tools and the furniture
        // pick-up at the end are skipped as well.
        if (!isGameFocus)
        {
            return;
        }

        // While a gift hold is in progress the cursor is pinned to the gift sprite, using the
        // controller variant when a controller is detected, and the rest of Update is skipped.
        // This blocks new hover changes, clicks, right clicks and hotbar tool use until the timer
        // ends. The timer is started from the right-click NPC branch further down.
        if (this.HoldTimerController.IsTimerStarted)
        {
            // The controller-detection flag picks between the button-hint sprite and the plain
            // mouse sprite. The same choice is made in the NPC hover branch, so the cursor does
            // not change when the hold begins.
            inv.MainMouseCursor_ImageRef.sprite = ControllerDetector.isController ? inv.ControllerCursor_Script_MouseCursorRef.giftCursor_Xbox_Gift_Y : inv.ControllerCursor_Script_MouseCursorRef.giftCursor;
            inv.TimerBG.SetActive(true);
            // cursorType 19 is the same value the NPC hover branch writes next to the gift sprite,
            // so code that reads cursorType sees one value for the hover and the hold.
            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 19;
            return;
        }

        // Every pointer action is gated here. The pointer must not be over UI, and no crafting,
        // journal, scratch-card or inventory menu may be open. gameState must equal 50, the player
        // state must be Nothing, the pathfinding destination setter must have no target, and no
        // auction may be running. If any check fails, only the bookkeeping after this block runs:
        // the pick-up visualization, the hotbar tools and the furniture edit. Because fishing sets
        // the player state to Fishing, hover and click handling stop on their own once a cast
        // begins.
        if (!inv.OverUI && !inv.craftingMenuOpen && !inv.grandpasJournalMenuOpen && !inv.scratchCardMenuOpen && !inv.inventoryOpen && (inv.gameState == 50) && inv.playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && AIDestinationSetterRef.target == null && !inv.inAuction)
        {
            // Builds a screen-space ray through the current mouse position and stores it in the
            // ray field. The right-click pass below rebuilds it the same way before its own cast.
            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            // Collects every 2D collider that the ray crosses within 40 units. The hover pass and
            // both left-click passes walk this same array. The right-click pass casts again into
            // the same hits field, so after it runs the array holds the newer result.
            hits = Physics2D.GetRayIntersectionAll(ray, 40);

            // Hover pass. For each hit inside the player's interaction range, this picks the
            // cursor and fills the info panel. Several branches break, so the first hit that
            // matches an NPC, a creature for sale, an affordable or unaffordable shop item, a fed
            // creature or an auction listing decides the result. Hits further along the ray are
            // not considered for that frame. Branches that do not break can be overwritten by
            // later hits in the same loop, because the last assignment to the cursor wins.
            for (var i = 0; i < hits.Length; i++)
            {
                // Hits outside RayWithinPlayerInteractionRange get no hover cursor at all. The
                // throwing-ball check after this if still runs for them, because it sits outside
                // this range test.
                if (inv.RayWithinPlayerInteractionRange(hits[i]))
                {
                    // NPC branch. The npcAnimation component must sit on the hit transform itself,
                    // while NPCStats is looked up on a parent further down.
                    if (hits[i].transform.GetComponent<npcAnimation>())
                    {
                        // Reads the ItemData under the currently selected hotbar slot. It is null
                        // when the slot is empty, and the condition below tolerates that through
                        // its null check.
                        ItemData itemDataReference = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();

                        // Gifting is offered if either the item held on the mouse or the item in
                        // the selected hotbar slot has canBeGifted set. With both present, either
                        // one is enough.
                        if ((inv.itemIsPickedUp && inv.selectedInventoryItemReference.canBeGifted) || (itemDataReference != null && itemDataReference.canBeGifted))
                        {
                            // The gift cursor is shown only if the NPC has received no gift today,
                            // has not been hit by a tool today, and neither intro cutscene is
                            // running. Otherwise the dialog cursor is shown instead, so the player
                            // can still see that a conversation is possible.
                            if (hits[i].transform.GetComponentInParent<NPCStats>().giftsGivenToday <= 0 && !inv.doingIntroCutscene && !inv.doingIntroCutscene2 && hits[i].transform.GetComponentInParent<NPCStats>().timesNpcWasHitByToolToday <= 0)
                            {
                                // Controller players get the sprite with the button hint.
                                // cursorType is set to 19, the same value the gift-timer branch
                                // uses.
                                inv.MainMouseCursor_ImageRef.sprite = ControllerDetector.isController ? inv.ControllerCursor_Script_MouseCursorRef.giftCursor_Xbox_Gift_Y : inv.ControllerCursor_Script_MouseCursorRef.giftCursor;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 19;
                            }
                            else
                            {
                                // Fallback dialog cursor for a giftable item the NPC cannot take
                                // today. cursorType 5 is also written by the door hover, and the
                                // fishing-rod click below refuses to cast while it is set.
                                inv.MainMouseCursor_ImageRef.sprite = ControllerDetector.isController ? inv.ControllerCursor_Script_MouseCursorRef.npcCursor_Xbox_Dialog_Y : inv.ControllerCursor_Script_MouseCursorRef.npcCursor;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 5;
                            }
                        }
                        else
                        {
                            // Neither the held item nor the hotbar item can be gifted, so only the
                            // dialog cursor applies. It uses the same sprite choice and cursorType
                            // 5 as the branch above.
                            inv.MainMouseCursor_ImageRef.sprite = ControllerDetector.isController ? inv.ControllerCursor_Script_MouseCursorRef.npcCursor_Xbox_Dialog_Y : inv.ControllerCursor_Script_MouseCursorRef.npcCursor;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 5;
                        }

                        // With the Brush on the hotbar, inside the tool range and not already
                        // brushing, the brush cursor replaces the gift or dialog cursor set just
                        // above, because it is written later in the same frame. The npcAnimation
                        // null test repeats the branch condition, so the other conditions are what
                        // decide.
                        if (inv.hotbarItemName.Equals("Brush") && inv.CheckIfCanInteract() && inv.RayWithinPlayerInteractionRange_Tools(hits[i]) && (hits[i].transform.GetComponent<npcAnimation>() != null) && !(inv.charAnimationReference.doActionBrushingAnimation))
                        {
                            // Both outcomes of this parent-name test set the brush cursor, copy it
                            // to the controller image and brush on click. So any NPC that gets
                            // this far behaves the same way here.
                            if (hits[i].transform.parent.name.Equals("Munger") || hits[i].transform.parent.name.Equals("Pickle") || hits[i].transform.parent.name.Equals("Mr. Mochi"))
                            {
                                // The controller cursor image copies the main cursor sprite, so
                                // both show the brush. The NPC gift and dialog branches above only
                                // set the main image.
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.brushCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 14;

                                // Brushing from the hover pass fires on a left click once
                                // clickDelayCounter is greater than clickDelayCounterDelay.
                                // UseBrush receives the hit object and the exact 2D hit point.
                                // This path does not reset the counter itself.
                                if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        UseBrush(hits[i].transform.gameObject, hits[i].point);
                                    }
                                }
                            }
                            else
                            {
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.brushCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 14;

                                if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        UseBrush(hits[i].transform.gameObject, hits[i].point);
                                    }
                                }
                            }
                        }

                        // Stops scanning at the first NPC in range, so objects behind it cannot
                        // change the cursor or fill the panel this frame.
                        break;
                    }
                    else if (hits[i].transform.GetComponentInParent<CreatureStats>() != null && !inv.itemIsPickedUp && inv.CheckIfCanInteract() && hits[i].transform.GetComponentInParent<CreatureStats>().canBuy && !hits[i].transform.GetComponentInParent<CreatureStats>().playerOwnsPet)
                    {
                        // Creature for sale. This is reached only when no item is on the mouse,
                        // CheckIfCanInteract passes, the CreatureStats on a parent has canBuy, and
                        // the player does not already own it. The info panel has five text
                        // children, indexed 0 to 4. Here children 4 and 3 are shown for the title
                        // and the price, and children 2 to 0 are hidden.
                        inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);
                        inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(true);
                        inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(false);

                        // The title is the translated gender, a space, then the translated
                        // creature type. Each part goes through GetTranslationAndSetFont with the
                        // target text object, so the font matches the language of the translation.
                        inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont(hits[i].transform.GetComponentInParent<CreatureStats>().gender, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(hits[i].transform.GetComponentInParent<CreatureStats>().CreatureType.ToString(), inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());
                        // The whole string, including the price digits, is sent to the translator.
                        // For example, canBuyCost 300 sends "Price: $300".
                        inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Price: $" + hits[i].transform.GetComponentInParent<CreatureStats>().canBuyCost, inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>());

                        // Clears leftover text from earlier hovers in the three hidden children,
                        // so that stale lines cannot show if another branch reactivates them.
                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";

                        // Shows the panel again after it was hidden at the top of Update; it stays
                        // only while this creature is hovered.
                        inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();

                        // Affordability picks between the buy cursor and the can't-buy cursor.
                        // With exactly canBuyCost in money the buy cursor is shown, because the
                        // test is >=.
                        if (inv.playerStatsReference.money >= hits[i].transform.GetComponentInParent<CreatureStats>().canBuyCost)
                        {
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.buyCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 7;

                            // A purchase needs a left click and CheckIfCurrentlyDoingAnimation
                            // returning true. The counter is reset to 0 after the purchase.
                            if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                            {
                                if (inv.charAnimationReference.CheckIfCurrentlyDoingAnimation())
                                {
                                    // The component is looked up once here, so every following
                                    // step updates the same CreatureStats.
                                    CreatureStats creatureStatsReference = hits[i].transform.GetComponentInParent<CreatureStats>();
                                    // Money is spent before the ownership flags change. Setting
                                    // canBuy to false and playerOwnsPet to true makes the outer
                                    // condition fail next frame, so the same creature cannot be
                                    // bought twice.
                                    inv.playerStatsReference.spendMoney(creatureStatsReference.canBuyCost);
                                    creatureStatsReference.canBuy = false;
                                    creatureStatsReference.playerOwnsPet = true;
                                    // Advances the "Shop Quest" card quest by 1; the third
                                    // argument is 2 here, while shop item purchases further down
                                    // pass 1.
                                    inv.AddToCardQuestValue("Shop Quest", 1, 2);
                                    // The popup is anchored to the creature's parent object. Its
                                    // text is built from translated pieces plus the untranslated
                                    // numeric price.
                                    inv.addPopUpToList3(hits[i].transform.parent.gameObject, "BoughtChicken", 1, true, inv.TRRef.TRCS("Bought", true) + " " + inv.TRRef.TRCS(creatureStatsReference.CreatureType.ToString(), true) + " " + inv.TRRef.TRCS("for $", true) + creatureStatsReference.canBuyCost, false, 215);
                                    // Starts the buying animation from its first frame and
                                    // restarts the click throttle.
                                    inv.charAnimationReference.doActionBuyingItemAnimation = true;
                                    inv.charAnimationReference.doActionBuyingItemCounter = 0;
                                    inv.clickDelayCounter = 0;
                                }
                            }
                        }
                        else
                        {
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.cantbuyCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 8;
                        }

                        // A creature for sale claims the hover for this frame, whether or not it
                        // is affordable.
                        break;
                    }
                    else if (hits[i].transform.GetComponent<InteractableFixture>() != null)
                    {
                        // Fixture hover. The fixture first shows its own information, then checks
                        // for an interaction itself. This branch does not break, so later hits can
                        // still change the cursor.
                        if (!inv.OverUI && !inv.inventoryOpen)
                        {
                            hits[i].transform.GetComponent<InteractableFixture>().ShowInformation();
                            hits[i].transform.GetComponent<InteractableFixture>().CheckForInteractionWithFixture();
                        }
                    }
                    else if (hits[i].transform.GetComponent<InteractableFurniture>() != null)
                    {
                        // Furniture runs its own interaction check only when CheckIfCanInteract
                        // passes. Unlike fixtures, it shows no information here.
                        if (inv.CheckIfCanInteract())
                        {
                            hits[i].transform.GetComponent<InteractableFurniture>().CheckForInteractionWithFixture();
                        }
                    }
                    else if (hits[i].transform.GetComponent<ChannelButton>() != null)
                    {
                        // Switching channels needs a left click, and a longer wait than most
                        // clicks: clickDelayCounter must be greater than the delay plus 15.
                        if (inv.CheckIfCanInteract() && NewInputSecondAttempt.inst.LeftClick_Input == true)
                        {
                            // This branch does not reset clickDelayCounter, so any throttling
                            // after the switch comes from outside this method.
                            if (inv.clickDelayCounter > inv.clickDelayCounterDelay + 15)
                            {
                                hits[i].transform.GetComponent<ChannelButton>().SwitchChannel();
                            }
                            // The break runs on any qualifying click over the button, even one
                            // that the delay ignored. So nothing behind the button reacts to that
                            // frame.
                            break;
                        }
                    }
                    else if (hits[i].transform.GetComponent<RepairThis>() != null)
                    {
                        // Repairable objects check for an interaction themselves, but only outside
                        // furniture edit mode.
                        if (!inv.FurnitureEditMode)
                        {
                            hits[i].transform.GetComponent<RepairThis>().CheckForInteractionWithRepairableFixture();
                        }
                    }

                    // A second if/else chain starts here, separate from the one above. A hit that
                    // already matched a fixture, furniture, channel button or repair branch can
                    // still reach it. Buyable shop items are tested first, so the pet, feed, tool
                    // and name-based cursors below only apply when the hit is not a buyable
                    // ItemData.
                    if (hits[i].transform.GetComponent<ItemData>() != null && hits[i].transform.GetComponent<ItemData>().canBuy)
                    {
                        // Shop hover needs CheckIfCanInteract. If it fails, none of the other
                        // branches in this chain run for this hit, because this outer if already
                        // took it.
                        if (inv.CheckIfCanInteract())
                        {
                            // Affordability is judged on the undiscounted price, taken from the
                            // ItemData on the hit or its nearest parent.
                            if (inv.playerStatsReference.money >= hits[i].transform.GetComponentInParent<ItemData>().price)
                            {
                                // Buy cursor. cursorType 7 is the same value the affordable
                                // creature branch uses.
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.buyCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 7;

                                // Children 4, 3 and 2 are shown for the title, description and
                                // price; 1 and 0 are hidden. InputUtility.DisableActions is also
                                // called on child 2 with the argument 0.
                                inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);
                                inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(true);
                                inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(true);
                                InputUtility.DisableActions(inv.repairingInformationTextReference.transform.GetChild(2), 0);
                                inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                                inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(false);

                                // All the panel text below comes from this one reference, found on
                                // the hit or its nearest ancestor.
                                ItemData hitItemDataReference = hits[i].transform.GetComponentInParent<ItemData>();

                                // Looks up the description in itemDictionary by item name.
                                // Indexing a dictionary with a name that is not a key throws
                                // KeyNotFoundException.
                                string itsDescription = inv.itemDictionary[hitItemDataReference.itemName].description;

                                // Animal vending machines put the gender in front of the name:
                                // genderOption 0 reads Male, and any other value reads Female.
                                if (hitItemDataReference.IsAnimalVendingMachine)
                                {
                                    if (hitItemDataReference.genderOption == 0)
                                    {
                                        inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont("Male", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(hitItemDataReference.itemName, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());
                                    }
                                    else
                                    {
                                        inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont("Female", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(hitItemDataReference.itemName, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());
                                    }
                                }
                                else
                                {
                                    // Interior furniture blueprints show a shorter name. For
                                    // example, "Interior Sofa Blueprint" becomes "Sofa". The
                                    // replacements only run when the name contains "Interior". The
                                    // furniture pick-up at the end of Update builds names in
                                    // exactly this "Interior ... Blueprint" form.
                                    string its_name = hitItemDataReference.itemName;
                                    if (its_name.Contains("Interior"))
                                    {
                                        its_name = its_name.Replace("Interior ", "");
                                        its_name = its_name.Replace(" Blueprint", "");
                                    }
                                    inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(its_name, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());
                                }

                                // The translated description goes into child 3.
                                inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont(itsDescription, inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>());

                                // Hover discounts are added up in percentage points and applied
                                // once. A shop discount gives 25, or 35 if the store-discount card
                                // is also valid. The store card alone gives 10. The sapling card
                                // adds 35 more for names containing "Sapling", but only in the
                                // gardening-shop and store-card branches or on its own. The shop
                                // checks run in order, so only the first valid shop discount
                                // counts.
                                int tempItemPrice = hitItemDataReference.price;
                                float discountAmt = 0;

                                // Example: price 200 with the general-store discount and no store
                                // card gives 25, and (int)(200 * 0.75) = 150. With the store card
                                // it is 35, giving 130. The cast truncates, so 199 at 25% shows
                                // 149.
                                if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
                                {
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }
                                    // In this branch discountAmt is a float, so (100 -
                                    // discountAmt) / 100 keeps its fraction instead of doing
                                    // integer division. The label prints the points first, for
                                    // example "25% Discount Price $150", with only the middle text
                                    // translated.
                                    tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
                                {
                                    // The barn shop discount follows the same 25 or 35 rule as the
                                    // general store, with the same label.
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }
                                    tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
                                {
                                    // The bakery discount follows the same 25 or 35 rule and uses
                                    // the same label.
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }
                                    tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
                                {
                                    // The gardening shop starts with the same 25 or 35 points
                                    // before the sapling check below.
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }

                                    // Saplings in the gardening shop with the sapling card add
                                    // another 35 points before the single multiply. 25 + 35 = 60
                                    // takes price 200 to 80, and 35 + 35 = 70 takes it to 60. The
                                    // label then switches to the sapling wording.
                                    if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                    {
                                        discountAmt = discountAmt + 35;
                                        tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                    else
                                    {
                                        tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                }
                                else if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                {
                                    // The store card alone is worth 10 points. With the sapling
                                    // card on a sapling it becomes 45, so 200 drops to 110;
                                    // otherwise 200 drops to 180.
                                    discountAmt = discountAmt + 10;

                                    if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                    {
                                        discountAmt = discountAmt + 35;
                                        tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                    else
                                    {
                                        tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                }
                                else if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                {
                                    // The sapling card alone is worth 35 points, so 200 drops to
                                    // 130.
                                    discountAmt = discountAmt + 35;
                                    tempItemPrice = (int)(tempItemPrice * ((100 - discountAmt) / 100));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt.ToString() + inv.TRRef.GetTranslationAndSetFont("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else
                                {
                                    // No discount applies, so the plain price is shown with the
                                    // "Price: $" label.
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }

                                // Children 1 and 0 stay hidden, and their text is cleared.
                                inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
                                inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";

                                inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
                                // An affordable shop item ends the hover scan, after the panel has
                                // been turned back on.
                                break;
                            }
                            else
                            {
                                // Can't-afford branch. It uses the same panel layout and discount
                                // order as the branch above, with the can't-buy cursor and
                                // cursorType 8, which is also set for creatures the player cannot
                                // afford.
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.cantbuyCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 8;

                                inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);
                                inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(true);
                                inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(true);
                                InputUtility.DisableActions(inv.repairingInformationTextReference.transform.GetChild(2), 0);
                                inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                                inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(false);

                                // This branch looks up its own ItemData and description the same
                                // way as the affordable one, because the earlier local variables
                                // are scoped to that block.
                                ItemData hitItemDataReference = hits[i].transform.GetComponentInParent<ItemData>();
                                string itsDescription = inv.itemDictionary[hitItemDataReference.itemName].description;

                                // Animal vending machines put the gender in front of the name here
                                // too: genderOption 0 reads Male, and any other value reads
                                // Female.
                                if (hitItemDataReference.IsAnimalVendingMachine)
                                {
                                    if (hitItemDataReference.genderOption == 0)
                                    {
                                        inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont("Male", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(hitItemDataReference.itemName, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());
                                    }
                                    else
                                    {
                                        inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont("Female", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(hitItemDataReference.itemName, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());
                                    }
                                }
                                else
                                {
                                    // Here the raw item name is translated, so interior blueprint
                                    // names are not shortened in this branch.
                                    inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(hitItemDataReference.itemName, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());
                                }

                                inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont(itsDescription, inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>());

                                int tempItemPrice = hitItemDataReference.price;
                                // Here discountAmt is an int, so the float literals 100f below
                                // keep the result as a fraction.
                                int discountAmt = 0;

                                if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
                                {
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }
                                    // The arithmetic is the same as above with float literals: 200
                                    // at 35 points gives (int)(200 * 0.65f) = 130. These labels
                                    // print no percentage, only "Discount Price: $" followed by
                                    // the value.
                                    tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
                                {
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }
                                    tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
                                {
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }
                                    tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
                                {
                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                    {
                                        discountAmt = discountAmt + 35;
                                    }
                                    else
                                    {
                                        discountAmt = discountAmt + 25;
                                    }

                                    // Saplings with the sapling card use the sapling label. 25 +
                                    // 35 points takes 200 to 80, and 35 + 35 points takes it to
                                    // 60.
                                    if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                    {
                                        discountAmt = discountAmt + 35;
                                        tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Saplings Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                    else
                                    {
                                        tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                }
                                else if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                {
                                    // The store card alone is 10 points here as well.
                                    discountAmt = discountAmt + 10;

                                    if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                    {
                                        discountAmt = discountAmt + 35;
                                        tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                        // This branch prints the points in front of the label
                                        // again, for example "45% Discount Sapling Price $110" for
                                        // price 200.
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt + inv.TRRef.GetTranslationAndSetFont("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                    else
                                    {
                                        tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = discountAmt + inv.TRRef.GetTranslationAndSetFont("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                    }
                                }
                                else if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                {
                                    // The sapling card alone is 35 points, so 200 drops to 130,
                                    // shown with the "Saplings Discount Price: $" label.
                                    discountAmt = discountAmt + 35;
                                    tempItemPrice = (int)(tempItemPrice * ((100f - discountAmt) / 100f));
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Saplings Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }
                                else
                                {
                                    inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + tempItemPrice.ToString();
                                }

                                inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
                                inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";

                                inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
                                // Reaching either price branch ends the hover scan for this frame.
                                break;
                            }
                        }
                    }
                    else if (petsReference.transform.childCount > 0 && hits[i].transform.parent != null && hits[i].transform.parent.GetComponent<enemyStats>() != null)
                    {
                        // Pet-attack cursor over an enemy, meaning enemyStats is on the hit's
                        // parent. It only applies while petsReference has at least one child. Only
                        // the first child's enemyTarget is checked. The cursor is shown when that
                        // pet has no target or a different one, so hovering the enemy it is
                        // already attacking shows nothing new.
                        if (inv.CheckIfCanInteract())
                        {
                            if (petsReference.transform.GetChild(0).GetComponent<CreatureStats>().enemyTarget == null)
                            {
                                // The controller variant shows the button hint; cursorType 3 marks
                                // the pet-attack cursor for later readers.
                                inv.MainMouseCursor_ImageRef.sprite = ControllerDetector.isController ? inv.ControllerCursor_Script_MouseCursorRef.attackCursor_Xbox_PetAttack_Y : inv.ControllerCursor_Script_MouseCursorRef.attackCursor;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 3;
                            }
                            else
                            {
                                if (!petsReference.transform.GetChild(0).GetComponent<CreatureStats>().enemyTarget.Equals(hits[i].transform.parent.gameObject))
                                {
                                    inv.MainMouseCursor_ImageRef.sprite = ControllerDetector.isController ? inv.ControllerCursor_Script_MouseCursorRef.attackCursor_Xbox_PetAttack_Y : inv.ControllerCursor_Script_MouseCursorRef.attackCursor;
                                    inv.ControllerCursor_Script_MouseCursorRef.cursorType = 3;
                                }
                            }
                        }
                    }
                    else if (hits[i].transform.GetComponent<InteractableFixture>() != null && inv.itemIsPickedUp)
                    {
                        // A fixture hovered with an item on the mouse gets the creature cursor
                        // sprite and cursorType 2. This is reached only when the hit is not a
                        // buyable item and no pet-attack case matched.
                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.creatureCursor;
                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 2;
                    }
                    else if (hits[i].transform.GetComponent<RepairThis>() != null)
                    {
                        // Fishing treasure chests get their own cursor and cursorType 31. The
                        // fishing-rod click further down checks for 31, so clicking a chest does
                        // not cast the line.
                        if (hits[i].transform.GetComponent<RepairThis>().Type.Equals(RepairThis.Types.FishingTreasureChest))
                        {
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.treasureChestCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 31;
                        }
                        else
                        {
                            // Every other repairable gets the same creature sprite and cursorType
                            // 2 as the fixture branch above.
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.creatureCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 2;
                        }
                    }
                    else if (hits[i].transform.name.Equals("Player") && inv.itemIsPickedUp && inv.selectedInventoryItemReference.isFood)
                    {
                        // Self-feeding cursor when the player object itself is hovered while
                        // holding food. It is not shown while questToDisplay is 104 or 105.
                        if (inv.questToDisplay < 104 || inv.questToDisplay > 105)
                        {
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.feedCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 9;
                        }
                    }
                    else if (inv.itemIsPickedUp && inv.selectedInventoryItemReference.isFood && hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                    {

                        // Holding food over any creature shows the feed cursor, cursorType 9. That
                        // value stops the picked-up-item click handler at the end of the main
                        // block from also placing the held item on the same click.
                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.feedCursor;
                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 9;
                    }

                    else if (inv.itemIsPickedUp && inv.selectedInventoryItemReference.itemName.Equals("Brush") && hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                    {
                        // These three branches take the hit but change nothing. They keep the
                        // held-brush and held-milker cases from falling through to the later
                        // cursor branches in this chain.
                        if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                        {

                        }
                    }
                    else if (inv.itemIsPickedUp && inv.selectedInventoryItemReference.itemName.Equals("Brush") && hits[i].transform.GetComponentInParent<NPCStats>() != null)
                    {
                        if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                        {

                        }
                    }
                    else if (!inv.charAnimationReference.doActionMilkingAnimation && inv.itemIsPickedUp && inv.selectedInventoryItemReference.itemName.Equals("Milker") && hits[i].transform.GetComponentInParent<CreatureStats>() != null && hits[i].transform.GetComponentInParent<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Cow))
                    {
                        if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                        {
                        }
                    }
                    else if (hits[i].transform.GetComponent<InteractableFixture>() != null && hits[i].transform.GetComponent<InteractableFixture>().fixtureName.Equals("Lantern"))
                    {
                        // Lantern toggle: the off cursor shows while lit and the on cursor while
                        // dark. A left click past the delay plus 15 toggles it. This branch does
                        // not reset clickDelayCounter itself.
                        if (inv.CheckIfCanInteract() && inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                        {
                            if (hits[i].transform.GetComponent<InteractableFixture>().lanternOn == true)
                            {
                                // The off cursor uses cursorType 16, the same value written by the
                                // harvest and fruit highlight branches below; the on cursor uses
                                // 15.
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.offCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 16;
                            }
                            else
                            {
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.onCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 15;
                            }

                            if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                            {
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay + 15)
                                {
                                    hits[i].transform.GetComponent<InteractableFixture>().ToggleLanternOnOff();
                                }
                            }
                        }
                    }

                    // auctions
                    else if (hits[i].transform.GetComponent<PlaceAuctionItem>() != null)
                    {
                        // Auction drop spot for items. Only child 4 of the panel is shown. Its
                        // prompt is replaced with "Click to Auction <item>." when the hotbar slot
                        // holds an item that is allowed to ship.
                        inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);
                        inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(false);

                        inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Place Item to Auction Here.", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());

                        inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";

                        inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();

                        // selectedHotbarGameObject is refreshed from the current hotbar slot here.
                        // The throwing-ball check after the per-hit range test also reads this
                        // field.
                        inv.selectedHotbarGameObject = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
                        if (inv.selectedHotbarGameObject != null)
                        {
                            // A hotbar slot with no child holds no item, so the generic prompt
                            // stays.
                            if (inv.selectedHotbarGameObject.transform.childCount > 0)
                            {
                                ItemData itemDataReference = inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
                                // Items with rejectShipping keep the generic prompt and cannot be
                                // listed by the click below.
                                if (!itemDataReference.rejectShipping)
                                {
                                    inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Click to Auction", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.GetTranslationAndSetFont(itemDataReference.itemName, inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + ".";
                                }
                            }
                        }

                        if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                        {
                            // Listing requires the normal delay to have passed, nothing currently
                            // waiting in the auction holder, and fewer than 3 listings today. A
                            // full day shows a popup. A busy holder ignores the click without any
                            // message.
                            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                            {
                                // forbid clicking if there is any children
                                if (inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount == 0)
                                {
                                    // max 3 per day
                                    if (inv.referenceToAuctionLogic.itemsListedForAuctionToday < 3)
                                    {
                                        // The slot is read again at click time, so the item listed
                                        // is whatever the hotbar slot holds in this frame.
                                        inv.selectedHotbarGameObject = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
                                        if (inv.selectedHotbarGameObject != null)
                                        {
                                            if (inv.selectedHotbarGameObject.transform.childCount > 0)
                                            {
                                                ItemData itemDataReference = inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
                                                if (!itemDataReference.rejectShipping)
                                                {
                                                    // Hands the ItemData's object to the auction logic,
                                                    // then removes one item from the hotbar stack.
                                                    inv.referenceToAuctionLogic.PlayerAddItemToBeAuctioned(itemDataReference.gameObject);
                                                    bool transferredItem = true;
                                                    if (transferredItem)
                                                    {
                                                        // The stack count text is blanked at 1 or less,
                                                        // which is how a single item is shown. At 0 the slot
                                                        // object is destroyed. For example, a stack of 2
                                                        // drops to 1 and shows no number, and a stack of 1
                                                        // drops to 0 and is destroyed.
                                                        itemDataReference.stackAmt = itemDataReference.stackAmt - 1;
                                                        itemDataReference.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemDataReference.stackAmt.ToString();
                                                        if (itemDataReference.stackAmt <= 1)
                                                        {
                                                            itemDataReference.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                                        }
                                                    }
                                                    if (itemDataReference.stackAmt <= 0)
                                                    {
                                                        Destroy(itemDataReference.gameObject);
                                                    }
                                                    // The negative reset means the counter has further
                                                    // to climb before the next click passes its check,
                                                    // so one press lists one item. The break then ends
                                                    // the hover scan.
                                                    inv.clickDelayCounter = -10;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        inv.addPopUpToList("Player Face", 1, true, "Sorry! You can only list 3 Items for Auction in a day.", true, 215);
                                        // The refusal also sets the counter negative, so the popup
                                        // is not queued again every frame while the button is
                                        // held.
                                        inv.clickDelayCounter = -10;
                                    }
                                }
                            }
                        }
                    }
                    else if (hits[i].transform.GetComponent<PlaceAuctionLivestock>() != null)
                    {
                        // The livestock auction spot only shows its prompt on hover. The listing
                        // itself goes through a confirmation menu opened in the left-click pass
                        // below.
                        inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);
                        inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                        inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(false);

                        inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Click to Auction Following Pet.", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>());

                        inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
                        inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";

                        inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
                    }

                    else if (hits[i].transform.name.Contains("Water Source"))
                    {
                        // Water sources show the feed cursor, cursorType 9, when within tool range
                        // and interaction is allowed. The refill itself is done by the
                        // watering-can click code after this loop, which uses a 3D raycast.
                        if (inv.CheckIfCanInteract() && inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                        {
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.feedCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 9;
                        }
                    }
                    else if (hits[i].transform.name.Contains("Door"))
                    {
                        // Any object whose name contains "Door" gets the door cursor. Its
                        // cursorType 5 also stops the fishing rod from casting on a click.
                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.doorCursor;
                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 5;
                    }
                    else if (hits[i].transform.name.Contains("Bed"))
                    {
                        // The bed cursor is shown only when no placement ghost object is active,
                        // which matches the rule of the bed click below.
                        if (inv.CheckIfCanInteract() && !inv.referenceTo_ObjectPlacement.ghostObjectSpawned)
                        {
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.bedCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 20;
                        }
                    }
                    else if (hits[i].transform.GetComponent<PlantLogic>() != null && hits[i].transform.GetComponent<PlantLogic>().numberOfVegetablesAttached > 0 && !hits[i].transform.GetComponent<PlantLogic>().vegetableName.Equals("Random Mushroom") && !inv.hotbarItemName.Contains("Scythe"))
                    {
                        // Harvestable plant: it has vegetables attached, it is not a "Random
                        // Mushroom", and the hotbar item is not a scythe, since scythes have their
                        // own branch. This uses the dedicated harvesting range instead of the tool
                        // range.
                        if (inv.CheckIfCanInteract())
                        {
                            if (inv.RayWithinPlayerInteractionRange_VegetableHarvesting(hits[i]))
                            {
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.highlightedCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 16;
                            }
                        }
                    }
                    else if (hits[i].transform.GetComponent<InteractableStump>() != null && hits[i].transform.GetComponent<InteractableStump>().numberOfFruitRipe > 0)
                    {
                        // Trees with ripe fruit: the stump must also be interactable and within
                        // tool range.
                        if (inv.CheckIfCanInteract())
                        {
                            if (hits[i].transform.gameObject.GetComponent<InteractableStump>().isInteractable)
                            {
                                if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                {
                                    inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.highlightedCursor;
                                    inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                    inv.ControllerCursor_Script_MouseCursorRef.cursorType = 16;
                                }
                            }
                        }
                    }
                    else if (hits[i].transform.GetComponent<DestructableFixture>() != null)
                    {
                        // Breakable pots get the pot cursor with cursorType 19, the same value the
                        // gift cursor uses.
                        if (inv.CheckIfCanInteract())
                        {
                            if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                            {
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.potCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 19;
                            }
                        }
                    }
                    else if (inv.hotbarItemName.Contains("Pickaxe"))
                    {
                        // Tool cursors depend on the hotbar item name, matched with Contains in
                        // this order: Pickaxe, Axe, Hoe, Scythe. Brush and Milker are matched
                        // exactly. A pickaxe targets children of objects whose name contains
                        // "Rock". Objects with no parent only count when their own name contains
                        // "Wall Bonus".
                        if (inv.CheckIfCanInteract())
                        {
                            if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                            {
                                if (hits[i].transform.parent != null)
                                {
                                    if (hits[i].transform.parent.name.Contains("Rock"))
                                    {
                                        if (hits[i].transform.name.Contains("Bonus"))
                                        {
                                            // Bonus rocks set the main cursor and cursorType 1;
                                            // the controller image is not copied in this branch.
                                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.pickaxeCursor;
                                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 1;
                                        }
                                        else
                                        {
                                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.pickaxeCursor;
                                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (hits[i].transform.name.Contains("Wall Bonus"))
                                    {
                                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.pickaxeCursor;
                                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 1;
                                    }
                                }
                            }
                        }
                    }
                    else if (inv.hotbarItemName.Contains("Axe"))
                    {
                        // The axe cursor needs a parent, because the axe range check takes the
                        // parent's name. It also needs an interactable stump while the player is
                        // not riding a pet.
                        if (inv.CheckIfCanInteract())
                        {
                            if (hits[i].transform.parent != null)
                            {
                                if (inv.RayWithinPlayerInteractionRange_Tools_Axe(hits[i], hits[i].transform.parent.name))
                                {
                                    if (hits[i].transform.GetComponent<InteractableStump>() != null && !inv.mountedPet)
                                    {
                                        if (hits[i].transform.gameObject.GetComponent<InteractableStump>().isInteractable)
                                        {
                                            if (hits[i].transform.name.Contains("Bonus"))
                                            {
                                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.axeCursor;
                                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 6;
                                            }
                                            else
                                            {
                                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.axeCursor;
                                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 6;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (inv.hotbarItemName.Contains("Hoe"))
                    {
                        // The hoe cursor shows on objects whose parent name contains "Mound".
                        // cursorType 17 is the value the hoe special attack later requires before
                        // it fires.
                        if (inv.CheckIfCanInteract())
                        {
                            if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                            {
                                if (hits[i].transform.parent.name.Contains("Mound"))
                                {
                                    if (hits[i].transform.name.Contains("Bonus"))
                                    {
                                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.hoeCursor;
                                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 17;
                                    }
                                    else
                                    {
                                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.hoeCursor;
                                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 17;
                                    }
                                }
                            }
                        }
                    }
                    else if (inv.hotbarItemName.Contains("Scythe"))
                    {
                        // The scythe cursor shows on interactable weeds or on any PlantLogic
                        // object in range; plants have no interactable check.
                        if (inv.CheckIfCanInteract())
                        {
                            if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                            {
                                if (hits[i].transform.GetComponent<Weed>() != null)
                                {
                                    if (hits[i].transform.GetComponent<Weed>().isInteractable)
                                    {
                                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.scytheCursor;
                                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 10;
                                    }
                                }
                                else if (hits[i].transform.GetComponent<PlantLogic>() != null)
                                {
                                    inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.scytheCursor;
                                    inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                    inv.ControllerCursor_Script_MouseCursorRef.cursorType = 10;
                                }
                            }
                        }
                    }
                    else if (inv.hotbarItemName.Equals("Brush"))
                    {
                        // The brush works on creatures that are not glitched, petrified or asleep,
                        // and only while no brushing animation runs. A click past the delay
                        // brushes right away from this hover pass.
                        if (inv.CheckIfCanInteract())
                        {
                            if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                            {
                                if (hits[i].transform.GetComponentInParent<CreatureStats>() != null && !inv.charAnimationReference.doActionBrushingAnimation)
                                {
                                    CreatureStats creatureStatsReference = hits[i].transform.GetComponentInParent<CreatureStats>();
                                    if (!creatureStatsReference.status_glitched && !creatureStatsReference.status_petrified && !creatureStatsReference.status_zzz)
                                    {
                                        inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.brushCursor;
                                        inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                        inv.ControllerCursor_Script_MouseCursorRef.cursorType = 14;

                                        if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                                        {
                                            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                            {
                                                UseBrush(hits[i].transform.gameObject, hits[i].point);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (inv.hotbarItemName.Equals("Milker"))
                    {
                        // The milker works on cows milked fewer times today than
                        // skill_NumberOfTimesMilkable, while no milking animation runs. A click
                        // also needs CheckIfCurrentlyDoingAnimation to return true, the delay to
                        // have passed, and the cow not to be asleep.
                        if (inv.CheckIfCanInteract())
                        {
                            if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                            {
                                if (hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                                {
                                    CreatureStats hitObject = hits[i].transform.GetComponentInParent<CreatureStats>();
                                    if (hitObject.CreatureType.Equals(CreatureStats.CreatureTypes.Cow))
                                    {
                                        if (hitObject.milkedToday < hitObject.skill_NumberOfTimesMilkable && !inv.charAnimationReference.doActionMilkingAnimation)
                                        {
                                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.milkerCursor;
                                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 13;

                                            if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                                            {
                                                if (inv.charAnimationReference.CheckIfCurrentlyDoingAnimation())
                                                {
                                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                                    {
                                                        if (!hitObject.status_zzz)
                                                        {
                                                            UseMilker(hits[i].transform.gameObject);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // feeding a pet with food from the hotbar
                    if (hits[i].transform.GetComponentInParent<CreatureStats>() != null && inv.CheckIfCanInteract() && inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                    {
                        // Feeding from the hotbar works without picking the item up. Any creature
                        // in tool range, with food in the selected slot, shows the feed cursor,
                        // and a click feeds it. This check runs for every hit in range after the
                        // chain above, so food on the hotbar overrides whatever cursor an earlier
                        // branch set for that creature.
                        inv.selectedHotbarGameObject = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
                        // The slot must exist, hold a child, and that child's ItemData must be
                        // food; the checks short-circuit in that order.
                        if (inv.selectedHotbarGameObject != null && inv.selectedHotbarGameObject.transform.childCount > 0 && inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().isFood)
                        {
                            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.feedCursor;
                            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 9;

                            if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                            {
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                {
                                    FeedingPetWithFunction(hits[i].transform.gameObject, inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>());
                                    // -30 is a longer pause than the usual reset, so one click
                                    // feeds once. The break ends the scan.
                                    inv.clickDelayCounter = -30;
                                    break;
                                }
                            }
                        }
                    }
                }

                // This runs for every hit, in range or not. With a usable Throwing Ball on the
                // hotbar, the first enemy hit (enemyStats on the parent) is passed to
                // MungerCatchController and the scan ends. It reads selectedHotbarGameObject,
                // which is last set by one of the slot lookups above.
                if (inv.hotbarItemName.Equals("Throwing Ball") && !inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().IsNotUsable)
                {
                    if (hits[i].transform.parent != null && hits[i].transform.parent.GetComponent<enemyStats>() != null)
                    {
                        MungerCatchController.inst.MouseIsOverEnemy(hits[i]);
                        break;
                    }
                }
            }

            // Left-click pass. The watering can and the fishing rod both need the player state
            // Nothing, nothing on the mouse, CheckIfCurrentlyDoingAnimation returning true, and no
            // fishing in progress.
            if (NewInputSecondAttempt.inst.LeftClick_Input == true)
            {
                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                {
                    if (inv.playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && !inv.itemIsPickedUp && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.playerStatsReference.fishingState == playerStats.fishingStates.Nothing)
                    {
                        // The watering can only refills from a click while the pointer is not over
                        // UI.
                        if (inv.hotbarItemName.Contains("Watering Can") && !inv.OverUI)
                        {
                            GameObject tempHolder = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;

                            // A refill happens only when the can is not full, meaning
                            // durabilityAmt2 differs from durabilityAmtMax2.
                            if (tempHolder.transform.GetComponentInChildren<ItemData>().durabilityAmt2 != tempHolder.transform.GetComponentInChildren<ItemData>().durabilityAmtMax2)
                            {
                                RaycastHit tempHit;
                                bool hitTerrain = false;
                                Vector3 hitTerrainV3 = new Vector3(0, 0, 0);
                                // A 3D raycast from the mouse, up to 100 units against
                                // wateringCanAndFishingMask. The hit point must also lie inside
                                // the hoe and watering-can range.
                                if (Physics.Raycast(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), out tempHit, 100, inv.wateringCanAndFishingMask))
                                {
                                    if (inv.RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(tempHit.point))
                                    {
                                        hitTerrain = true;
                                        hitTerrainV3 = tempHit.point;
                                    }
                                }
                                if (hitTerrain == true)
                                {
                                    bool turnOnWaterHitBox = false;
                                    float tempY = 0;

                                    RaycastHit tempHit2;
                                    // Casts straight down from 5 units above the water hit,
                                    // against terrainMask, to find the ground under it.
                                    if (Physics.Raycast(new Ray(hitTerrainV3 + new Vector3(0, 5, 0), Vector3.down), out tempHit2, 100, inv.terrainMask))
                                    {
                                        turnOnWaterHitBox = true;
                                        tempY = tempHit2.point.y;
                                    }

                                    // The water point must sit at least 0.1 above the ground found
                                    // below it. For example, a surface at y 1.0 over ground at 0.7
                                    // passes, since 1.0 >= 0.8. If no ground was hit, the refill
                                    // is skipped.
                                    if ((hitTerrainV3.y >= tempY + 0.1f) && turnOnWaterHitBox == true)
                                    {
                                        inv.RefillWateringCan(hitTerrainV3);
                                        // The reset after a refill keeps a held button from
                                        // refilling on every frame.
                                        inv.clickDelayCounter = 0;
                                    }
                                }
                            }
                        }
                        // Fishing cast. The pointer must not be over UI, and the cursor must not
                        // be the treasure-chest type 31 or the dialog and door type 5 set by the
                        // hover pass. The player also needs more than 4 energy.
                        if (inv.hotbarItemName.Contains("Fishing Rod"))
                        {
                            if (!inv.OverUI)
                            {
                                if (inv.ControllerCursor_Script_MouseCursorRef.cursorType != 31)
                                {
                                    if (inv.ControllerCursor_Script_MouseCursorRef.cursorType != 5)
                                    {
                                        // This uses >= where most other click checks use >, so the
                                        // cast can fire one counter step earlier.
                                        if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
                                        {
                                            // Energy of 4 or less refuses the cast with a popup.
                                            // The counter reset stops the popup from repeating on
                                            // every frame.
                                            if (inv.playerStatsReference.energy <= 4)
                                            {
                                                inv.addPopUpToList("Player Face", 1, true, "Out of Energy...", true, 215);
                                                inv.clickDelayCounter = 0;
                                            }
                                            else
                                            {
                                                // No new cast starts while the character is
                                                // rotating.
                                                if (!inv.charAnimationReference.doRotate)
                                                {
                                                    RaycastHit tempHit;
                                                    bool hitTerrain = false;
                                                    Vector3 hitTerrainV3 = new Vector3(0, 0, 0);
                                                    if (Physics.Raycast(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), out tempHit, 100, inv.wateringCanAndFishingMask))
                                                    {
                                                        // Stores the Water2D ripple component found above
                                                        // the hit's parent, for the fishing code that runs
                                                        // after the cast.
                                                        inv.ripple = tempHit.transform.parent.GetComponentInParent<Water2D_Ripple>();
                                                        hitTerrain = true;
                                                        hitTerrainV3 = tempHit.point;

                                                        // Turns the player toward the cast. A hit left of
                                                        // the player with rotation >= 180 sets rotateTo to
                                                        // 1. A hit at or to the right of the player with
                                                        // rotation <= 0 sets rotateTo to 0. AlignRotation
                                                        // applies the change.
                                                        if (tempHit.point.x < playerReference.transform.position.x)
                                                        {
                                                            if (inv.charAnimationReference.rotation >= 180)
                                                            {
                                                                inv.charAnimationReference.rotateTo = 1;
                                                                inv.charAnimationReference.AlignRotation();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (inv.charAnimationReference.rotation <= 0)
                                                            {
                                                                inv.charAnimationReference.rotateTo = 0;
                                                                inv.charAnimationReference.AlignRotation();
                                                            }
                                                        }
                                                    }

                                                    if (hitTerrain == true)
                                                    {
                                                        bool turnOnFishingHitBox = false;
                                                        float tempY = 0;

                                                        RaycastHit tempHit2;
                                                        // Ground probe: the same downward ray from 5 units
                                                        // up as the watering can, but with a range of 1100.
                                                        if (Physics.Raycast(new Ray(hitTerrainV3 + new Vector3(0, 5, 0), Vector3.down), out tempHit2, 1100, inv.terrainMask))
                                                        {
                                                            turnOnFishingHitBox = true;
                                                            tempY = tempHit2.point.y;
                                                        }

                                                        // The water point may be up to 0.2 below the ground
                                                        // found under it. This is looser than the watering
                                                        // can's +0.1 rule.
                                                        if ((hitTerrainV3.y >= tempY - 0.2f) && turnOnFishingHitBox == true)
                                                        {
                                                            // Distance is checked on each axis separately, so
                                                            // the allowed area is a square. With a casting
                                                            // distance of 5, a hit 4 away on x and 4 away on z
                                                            // passes, even though it is about 5.66 away in a
                                                            // straight line.
                                                            float xDifference = Mathf.Abs(hitTerrainV3.x - inv.playerReference.transform.position.x);
                                                            float zDifference = Mathf.Abs(hitTerrainV3.z - inv.playerReference.transform.position.z);

                                                            float fishingCastingDistance = inv.Return_FishingCastingDistance();

                                                            if (xDifference <= fishingCastingDistance && zDifference <= fishingCastingDistance)
                                                            {
                                                                // Reset before searching, so a hotspot from an
                                                                // earlier cast does not carry over.
                                                                inv.inFishingHotSpot = false;
                                                                float radius = 1.3f;

                                                                // Any FishingHotspot collider within 1.3 of the hit
                                                                // marks this cast as being in a hotspot. The first
                                                                // one found is kept as the current hotspot.
                                                                Collider[] hitColliders = Physics.OverlapSphere(hitTerrainV3, radius);
                                                                for (int i = 0; i < hitColliders.Length; i++)
                                                                {
                                                                    if (hitColliders[i].transform.GetComponent<FishingHotspot>() != null)
                                                                    {
                                                                        inv.inFishingHotSpot = true;
                                                                        inv.referenceToCurrentFishingHotspot = hitColliders[i].gameObject;
                                                                        break;
                                                                    }
                                                                }

                                                                // The popup wording is picked from two facts:
                                                                // whether the cast is in a hotspot, and whether
                                                                // ReturnFishingBaitBeingUsed returned a non-empty
                                                                // name.
                                                                inv.fishingBaitName = inv.ReturnFishingBaitBeingUsed();

                                                                if (inv.inFishingHotSpot)
                                                                {
                                                                    if (!inv.fishingBaitName.Equals(""))
                                                                    {
                                                                        inv.addPopUpToList(inv.fishingBaitName, 0, true, inv.TRRef.TRCS("Hotspot: Using", true) + " " + inv.TRRef.TRCS(inv.fishingBaitName, true) + " " + inv.TRRef.TRCS("as Bait.", true), false, 215);
                                                                    }
                                                                    else
                                                                    {
                                                                        inv.addPopUpToList("Fishing Rod", 0, true, "Hotspot: Not Using Bait...", false, 215);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (!inv.fishingBaitName.Equals(""))
                                                                    {
                                                                        inv.addPopUpToList(inv.fishingBaitName, 0, true, inv.TRRef.TRCS("Using", true) + " " + inv.TRRef.TRCS(inv.fishingBaitName, true) + " " + inv.TRRef.TRCS("as Bait.", true), false, 215);
                                                                    }
                                                                    else
                                                                    {
                                                                        inv.addPopUpToList("Fishing Rod", 0, true, "Not Using Bait...", false, 215);
                                                                    }
                                                                }

                                                                // begin fishing state

                                                                inv.positionToPlaceBobberInWater = hitTerrainV3;

                                                                // Straight-line distance from the player to the
                                                                // bobber, used for the casting delay below.
                                                                inv.playerToBobberDistance = Vector3.Distance(hitTerrainV3, inv.playerReference.transform.position);

                                                                // The delay is the distance times 2.8, truncated and
                                                                // clamped to the range 12 to 25. For example,
                                                                // distance 3 gives 8, raised to 12; distance 6 gives
                                                                // 16; distance 10 gives 28, capped at 25.
                                                                inv.playerToBobberDistanceIntCastingDelay = (int)(inv.playerToBobberDistance * 2.8f);

                                                                if (inv.playerToBobberDistanceIntCastingDelay < 12)
                                                                {
                                                                    inv.playerToBobberDistanceIntCastingDelay = 12;
                                                                }
                                                                if (inv.playerToBobberDistanceIntCastingDelay > 25)
                                                                {
                                                                    inv.playerToBobberDistanceIntCastingDelay = 25;
                                                                }

                                                                // Switches the player into Fishing with the
                                                                // CastingLine state, starting from counter 0. From
                                                                // the next frame the main gate fails because
                                                                // playerState is no longer Nothing, so hover and
                                                                // clicks stop while fishing.
                                                                inv.clickDelayCounter = 0;
                                                                inv.playerStatsReference.playerState = playerStats.playerStates.Fishing;
                                                                inv.playerStatsReference.fishingState = playerStats.fishingStates.CastingLine;
                                                                inv.playerStatsReference.fishingStateCounter = 0;

                                                                // The cursor goes back to normal with type 0, so no
                                                                // stale hover value carries into fishing.
                                                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.normalCursor;
                                                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 0;

                                                                // Closes the inventory with the arguments false and
                                                                // true as the cast starts.
                                                                inv.closeInventory(false, true);

                                                                // The fishing line width is set to 0.05 at both ends
                                                                // for this cast.
                                                                inv.referenceToFishingLine.GetComponent<LineRenderer>().startWidth = 0.05f;
                                                                inv.referenceToFishingLine.GetComponent<LineRenderer>().endWidth = 0.05f;

                                                                // Cleared for casts started from this click path.
                                                                inv.EnteredFishingFromSmartInteraction = false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Left click with an item on the mouse. The hits are scanned again inside the
                    // interaction range for brush, milker, auction and food targets. Holding a
                    // status item skips the CheckIfCurrentlyDoingAnimation test.
                    if (inv.itemIsPickedUp)
                    {
                        for (int i = 0; i < hits.Length; i++)
                        {
                            if (inv.RayWithinPlayerInteractionRange(hits[i]))
                            {
                                if (inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() || inv.ReturnTrueIfHoldingStatusItem(inv.selectedInventoryItemReference))
                                {
                                    // Brushing a creature, or one of three NPCs matched by name,
                                    // when no brushing animation is running. The break ends the
                                    // scan even when the delay held the brush back.
                                    if (inv.selectedInventoryItemReference.itemName.Equals("Brush"))
                                    {
                                        if (hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                                        {
                                            if (!(inv.charAnimationReference.doActionBrushingAnimation))
                                            {
                                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                                {
                                                    // brushing the pet, carry out the action
                                                    UseBrush(hits[i].transform.gameObject, hits[i].point);
                                                }
                                                break;
                                            }
                                        }
                                        else if (hits[i].transform.GetComponentInParent<NPCStats>() != null && (hits[i].transform.GetComponentInParent<NPCStats>().name.Equals("Munger") || hits[i].transform.GetComponentInParent<NPCStats>().name.Equals("Pickle") || hits[i].transform.GetComponentInParent<NPCStats>().name.Equals("Mr. Mochi")) && !(inv.charAnimationReference.doActionBrushingAnimation))
                                        {
                                            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                            {
                                                // brushing the bird, carry out the action
                                                UseBrush(hits[i].transform.gameObject, hits[i].point);
                                            }
                                            break;
                                        }
                                    }
                                    else if (inv.selectedInventoryItemReference.itemName.Equals("Milker"))
                                    {
                                        // Milker: the target must be a cow, no milking may be
                                        // running, and it must be under its daily milking limit.
                                        if (hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                                        {
                                            if (hits[i].transform.GetComponentInParent<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Cow) && !inv.charAnimationReference.doActionMilkingAnimation)
                                            {
                                                if (hits[i].transform.GetComponentInParent<CreatureStats>().milkedToday < hits[i].transform.GetComponentInParent<CreatureStats>().skill_NumberOfTimesMilkable)
                                                {
                                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                                    {
                                                        UseMilker(hits[i].transform.gameObject);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    else if (hits[i].transform.GetComponent<PlaceAuctionItem>() != null)
                                    {
                                        // forbid clicking if there is any children
                                        if (inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount == 0)
                                        {
                                            // max 3 per day
                                            if (inv.referenceToAuctionLogic.itemsListedForAuctionToday < 3)
                                            {
                                                // Same listing rules as the hotbar path above, but
                                                // using the item on the mouse. When the stack runs
                                                // out, the item is destroyed and the picked-up state
                                                // is cleared with SetAsNotItemIsPickedUp(null).
                                                inv.referenceToAuctionLogic.PlayerAddItemToBeAuctioned(inv.selectedInventoryItemReference.gameObject);

                                                bool transferredItem = true;
                                                if (transferredItem)
                                                {
                                                    // One item leaves the held stack. The count text is
                                                    // blanked at 1 or less, the same as in the hotbar
                                                    // path.
                                                    inv.selectedInventoryItemReference.stackAmt = inv.selectedInventoryItemReference.stackAmt - 1;
                                                    inv.selectedInventoryItemReference.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = inv.selectedInventoryItemReference.stackAmt.ToString();
                                                    if (inv.selectedInventoryItemReference.stackAmt <= 1)
                                                    {
                                                        inv.selectedInventoryItemReference.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                                    }
                                                }
                                                if (inv.selectedInventoryItemReference.stackAmt <= 0)
                                                {
                                                    Destroy(inv.selectedInventoryItemReference.gameObject);
                                                    inv.SetAsNotItemIsPickedUp(null);
                                                }
                                                inv.clickDelayCounter = -10;
                                                break;
                                            }
                                            else
                                            {
                                                inv.addPopUpToList("Player Face", 1, true, "Sorry! You can only list 3 Items for Auction in a day.", true, 215);
                                                inv.clickDelayCounter = -10;
                                            }
                                        }
                                    }

                                    else if (inv.selectedInventoryItemReference.isFood)
                                    {
                                        // Food: creatures that are not in the Eating state are
                                        // fed. If the hit has playerStats on a parent instead, the
                                        // player eats with FeedPlayer(-1).
                                        if (hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                                        {
                                            if (hits[i].transform.GetComponentInChildren<creatureAnimation>().aiState != creatureAnimation.aiStates.Eating)
                                            {
                                                FeedingPetWithFunction(hits[i].transform.gameObject, inv.selectedInventoryItemReference);
                                            }
                                        }
                                        else if (hits[i].transform.GetComponentInParent<playerStats>() != null)
                                        {
                                            FeedPlayer(-1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Left click with nothing on the mouse. For each hit in range, this checks in
                    // order: harvesting, tapping, fruit, livestock auction, bugs, pots, doors,
                    // beds, stork bags, shop purchases or suction, fixtures, pet follow, combat,
                    // and tool use. Most of these steps are separate ifs, so one hit can trigger
                    // several of them unless a break ends the scan.
                    if (!inv.itemIsPickedUp)
                    {
                        for (int i = 0; i < hits.Length; i++)
                        {
                            if (inv.RayWithinPlayerInteractionRange(hits[i]))
                            {
                                if (inv.charAnimationReference.CheckIfCurrentlyDoingAnimation())
                                {
                                    // Vegetable harvest: only when not holding a scythe, with no
                                    // scythe swing and no pick-up animation running. The target is
                                    // stored for the picking-up animation to use.
                                    if (hits[i].transform.GetComponent<PlantLogic>() != null && hits[i].transform.GetComponent<PlantLogic>().numberOfVegetablesAttached > 0 && !inv.hotbarItemName.Contains("Scythe") && !inv.charAnimationReference.doActionScytheAnimation && !inv.playerAnimationReference.doActionPickingUpAnimation)
                                    {
                                        if (inv.RayWithinPlayerInteractionRange_VegetableHarvesting(hits[i]))
                                        {
                                            if (!hits[i].transform.GetComponent<PlantLogic>().vegetableName.Equals("Random Mushroom") || (!inv.hotbarItemName.Contains("Scythe")))
                                            {
                                                // found a vegetable plant to harvest
                                                inv.vegetableToHarvestReference = hits[i].transform.gameObject;

                                                inv.playerAnimationReference.doActionPickingUpAnimation = true;
                                                inv.playerAnimationReference.doActionPickingUpAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                // The counter is set to 5 instead of 0, so the wait
                                                // is a little shorter.
                                                inv.clickDelayCounter = 5;
                                            }
                                        }
                                    }
                                    if (hits[i].transform.parent != null)
                                    {
                                        if (hits[i].transform.GetComponent<InteractableStump>() != null)
                                        {
                                            if (hits[i].transform.gameObject.GetComponent<InteractableStump>().isInteractable)
                                            {
                                                // A tapping bucket goes on a maple whose
                                                // totalAgeInDays is at least growthRate * 4; for
                                                // example, growthRate 5 needs 20 days. Trees that
                                                // are already tapped are skipped.
                                                if (inv.hotbarItemName.Contains("Tapping Bucket"))
                                                {
                                                    if (hits[i].transform.gameObject.GetComponent<InteractableStump>().TreeType.Equals(InteractableStump.TreeTypes.Maple))
                                                    {
                                                        if ((hits[i].transform.gameObject.GetComponent<InteractableStump>().totalAgeInDays >= hits[i].transform.gameObject.GetComponent<InteractableStump>().growthRate * 4))
                                                        {
                                                            if (!hits[i].transform.gameObject.GetComponent<InteractableStump>().isTapped)
                                                            {
                                                                hits[i].transform.gameObject.GetComponent<InteractableStump>().isTapped = true;
                                                                // Refreshes the tree's sprite now that isTapped is
                                                                // set.
                                                                hits[i].transform.gameObject.GetComponent<InteractableStump>().LoadingSetSpriteBasedOnAge();
                                                                inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(0, 0, 0), 0.5f, 1f);
                                                                inv.addPopUpToList("Tapping Bucket", 0, true, "Placed Tapping Bucket!", true, 215);
                                                                ItemData tempItem = null;
                                                                // Uses up one bucket from the hotbar stack. The last
                                                                // bucket destroys the slot item. Otherwise the count
                                                                // text drops and is blanked when it reads "1".
                                                                tempItem = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();
                                                                if (tempItem.stackAmt <= 1)
                                                                {
                                                                    Destroy(tempItem.gameObject);
                                                                }
                                                                else
                                                                {
                                                                    tempItem.stackAmt = tempItem.stackAmt - 1;
                                                                    tempItem.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempItem.stackAmt.ToString();
                                                                    if (tempItem.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                                                    {
                                                                        tempItem.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                                                    }
                                                                }
                                                                inv.clickDelayCounter = 0;
                                                                // Ends the scan, so one click places one bucket.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Fruit collection runs for interactable trees with
                                                // ripe fruit whether or not a bucket was checked,
                                                // and only when the collecting animation is idle.
                                                if (hits[i].transform.GetComponent<InteractableStump>().numberOfFruitRipe > 0 && !inv.playerAnimationReference.doActionCollectingFruitAnimation)
                                                {
                                                    inv.fruitToCollectReference = hits[i].transform.gameObject;

                                                    inv.playerAnimationReference.doActionCollectingFruitAnimation = true;
                                                    inv.playerAnimationReference.doActionCollectingFruitAnimationCounter = 0;
                                                    inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                    inv.clickDelayCounter = 0;
                                                }
                                            }
                                        }
                                    }

                                    // Livestock auction: the auction holder must be empty,
                                    // petsReference must have at least one child, and there must
                                    // be fewer than 3 livestock listings today. The listing
                                    // happens after the player confirms in the menu that opens.
                                    if (hits[i].transform.GetComponent<PlaceAuctionLivestock>() != null)
                                    {
                                        // forbid clicking if there is any children
                                        if (inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount == 0)
                                        {
                                            // a pet must be followed
                                            if (petsReference.transform.childCount > 0)
                                            {
                                                // max 3 per day
                                                if (inv.referenceToAuctionLogic.itemsListedForAuctionToday < 3)
                                                {
                                                    inv.Open_ConfirmYesAuctionOffPetSettingsMenu();
                                                    inv.clickDelayCounter = -10;
                                                }
                                                else
                                                {
                                                    inv.addPopUpToList("Player Face", 1, true, "Sorry! You can only list 3 Livestock in a day.", true, 215);
                                                    inv.clickDelayCounter = -10;
                                                }
                                            }
                                        }
                                    }

                                    if (hits[i].transform.parent != null)
                                    {
                                        // Bug catching on Butterfly objects that have a parent. A
                                        // new catch only starts when the bug-net animation is
                                        // idle, and the break ends the scan.
                                        if (hits[i].transform.GetComponent<Butterfly>() != null)
                                        {
                                            if (!inv.playerAnimationReference.doActionBugNetAnimation)
                                            {
                                                // found a bug to catch

                                                inv.bugToCollectReference = hits[i].transform.gameObject;

                                                inv.playerAnimationReference.doActionBugNetAnimation = true;
                                                inv.playerAnimationReference.doActionBugNetAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                inv.clickDelayCounter = 0;
                                                break;
                                            }
                                        }
                                    }

                                    // Pots can be broken with any swinging tool. Each tool stores
                                    // the hit point, with z set 0.15 below the object's z, and the
                                    // target object, then starts its own animation. The animation
                                    // side reads savedInteractionV3 and
                                    // savedInteractionGameObject.
                                    if (hits[i].transform.GetComponent<DestructableFixture>() != null)
                                    {
                                        if (inv.hotbarItemName.Contains("Pickaxe"))
                                        {
                                            if (!(inv.charAnimationReference.doActionPickaxeAnimation))
                                            {
                                                // found a pot to destroy with pickaxe

                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                // The saved point keeps the 2D hit x and y but uses
                                                // a z just below the target's.
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.attackingEnemy = false;
                                                inv.charAnimationReference.doActionPickaxeAnimation = true;
                                                inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                inv.clickDelayCounter = 0;
                                            }
                                        }
                                        else if (inv.hotbarItemName.Contains("Axe"))
                                        {
                                            if (!(inv.charAnimationReference.doActionAxeAnimation))
                                            {
                                                // found a pot to destroy with axe

                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.attackingEnemy = false;
                                                inv.charAnimationReference.doActionAxeAnimation = true;
                                                inv.charAnimationReference.doActionAxeAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                inv.clickDelayCounter = 0;
                                            }
                                        }
                                        else if (inv.hotbarItemName.Contains("Scythe"))
                                        {
                                            if (!(inv.charAnimationReference.doActionScytheAnimation))
                                            {
                                                // found a pot to destroy with scythe

                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.attackingEnemy = false;
                                                inv.charAnimationReference.doActionScytheAnimation = true;
                                                inv.charAnimationReference.doActionScytheAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                inv.clickDelayCounter = 0;
                                            }
                                        }
                                        else if (inv.hotbarItemName.Contains("Hoe"))
                                        {
                                            if (!(inv.charAnimationReference.doActionHoeAnimation))
                                            {
                                                // found a pot to destroy with hoe

                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.attackingEnemy = false;
                                                // The hoe swing on a pot uses the mound animation
                                                // flags.
                                                inv.charAnimationReference.doActionHoeMoundAnimation = true;
                                                inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                inv.clickDelayCounter = 0;
                                            }
                                        }
                                        else if (inv.hotbarItemName.Contains("Fishing Rod"))
                                        {
                                            if (!(inv.charAnimationReference.doActionSwingFishingRodAnimation))
                                            {
                                                // found a pot to destroy with fishing rod

                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.attackingEnemy = false;
                                                inv.charAnimationReference.doActionSwingFishingRodAnimation = true;
                                                inv.charAnimationReference.doActionSwingFishingRodAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                inv.clickDelayCounter = 0;
                                            }
                                        }
                                        else if (inv.hotbarItemName.Contains("Torch"))
                                        {
                                            if (!(inv.charAnimationReference.doActionSwingTorchAnimation))
                                            {
                                                // found a pot to destroy with torch

                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.attackingEnemy = false;
                                                inv.charAnimationReference.doActionSwingTorchAnimation = true;
                                                inv.charAnimationReference.doActionSwingTorchAnimationCounter = 0;
                                                inv.RotateTowardsObject(hits[i].transform.gameObject);
                                                inv.clickDelayCounter = 0;
                                            }
                                        }
                                    }


                                    // Door names are matched with Contains, so any object whose
                                    // name includes "Door" goes through DoorLogic once the delay
                                    // has passed.
                                    if (hits[i].transform.name.Contains("Door"))
                                    {
                                        // clicked on door

                                        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                        {
                                            DoorLogic(hits[i].transform.gameObject);
                                        }

                                        // end clicked on door
                                    }
                                    else if (hits[i].transform.name.Contains("Bed"))
                                    {
                                        // open the bed gui

                                        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                        {
                                            // The bed GUI opens unless a placement ghost is
                                            // active, the same rule as the bed hover.
                                            if (!inv.referenceTo_ObjectPlacement.ghostObjectSpawned)
                                            {
                                                inv.clickDelayCounter = 0;
                                                inv.OpenSleepInBedGUI();
                                            }
                                        }
                                        // end open the bed gui
                                    }
                                    // Stork bag. A confetti effect and a sound play, and child 0
                                    // is moved to the bag's position and shown. It is then
                                    // re-parented under creaturesInSceneReference before the bag's
                                    // parent is destroyed, so the revealed object survives the
                                    // destroy.
                                    if (hits[i].transform.GetComponent<ClickToOpen>())
                                    {
                                        // if found gnome stork bag

                                        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                        {
                                            // instantiate confetti
                                            Instantiate(inv.OpenStorkBagEffect, hits[i].transform.position, Quaternion.identity);
                                            // sfx
                                            inv.referenceAudioScript.PlaySFX("Open Stork Bag", new Vector3(0, 0, 0), 0.5f, 1f);
                                            // show gnome
                                            hits[i].transform.GetChild(0).transform.position = hits[i].transform.position;
                                            hits[i].transform.GetChild(0).gameObject.SetActive(true);
                                            hits[i].transform.GetChild(0).SetParent(inv.creaturesInSceneReference.gameObject.transform);
                                            // destroy bag
                                            Destroy(hits[i].transform.parent.gameObject);

                                            inv.clickDelayCounter = 0;
                                        }

                                        // end if found gnome stork bag
                                    }

                                    // Shop purchase or suction pickup: there must be an ItemData
                                    // on the hit or its parents, and the hit's name must not
                                    // contain "Bonus".
                                    if (hits[i].transform.GetComponentInParent<ItemData>() && !hits[i].transform.name.Contains("Bonus"))
                                    {
                                        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                        {
                                            if (hits[i].transform.GetComponentInParent<ItemData>().canBuy)
                                            {
                                                // Buying needs 15 more than the normal delay.
                                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay + 15)
                                                {
                                                    // The purchase price multiplies the factors one
                                                    // after another instead of adding up points. In the
                                                    // gardening shop the first factor is 0.75 or 0.65,
                                                    // followed by 0.65 for saplings with the sapling
                                                    // card. For example, 200 with both cards becomes
                                                    // (int)(200 * 0.65) = 130, then (int)(130 * 0.65) =
                                                    // 84.
                                                    int finalPrice = hits[i].transform.GetComponentInParent<ItemData>().price;
                                                    if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
                                                    {
                                                        if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.65f);
                                                        }
                                                        else
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.75f);
                                                        }
                                                    }
                                                    else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
                                                    {
                                                        if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.65f);
                                                        }
                                                        else
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.75f);
                                                        }
                                                    }
                                                    else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
                                                    {
                                                        if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.65f);
                                                        }
                                                        else
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.75f);
                                                        }
                                                    }
                                                    else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
                                                    {
                                                        if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.65f);
                                                        }
                                                        else
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.75f);
                                                        }

                                                        if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.65f);
                                                        }
                                                    }
                                                    else if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                    {
                                                        // With the store card alone the factor is 0.9, or
                                                        // 0.55 for saplings with the sapling card, so 200
                                                        // becomes 110.
                                                        if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.55f);
                                                        }
                                                        else
                                                        {
                                                            finalPrice = (int)(finalPrice * 0.9f);
                                                        }
                                                    }
                                                    else if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                                    {
                                                        // With the sapling card alone, saplings are
                                                        // multiplied by 0.65, so 200 becomes 130.
                                                        finalPrice = (int)(finalPrice * 0.65f);
                                                    }

                                                    // In the demo, items on the cooking-container
                                                    // collection list are refused with a popup and a
                                                    // sound, before any money check.
                                                    if (inv.isDemo && inv.Return_Collectionist_ListOf_CookingContainers().Contains(hits[i].transform.GetComponentInParent<ItemData>().itemName))
                                                    {
                                                        inv.addPopUpToList(hits[i].transform.GetComponentInParent<ItemData>().itemName, 1, true, "Not available in the Demo.", true, 215);
                                                        inv.referenceAudioScript.PlaySFX("Pickaxe Denied", new Vector3(0, 0, 0), 0.5f, 1f);
                                                        inv.clickDelayCounter = 0;
                                                    }
                                                    else if (inv.playerStatsReference.money >= finalPrice)
                                                    {
                                                        // Taiyaki stand items are refused when the flag for
                                                        // today's weekday or for the current hour is false;
                                                        // the arrays are indexed by dayOfTheWeek_Number and
                                                        // timeHour. The break leaves the scan before any
                                                        // money is spent.
                                                        if (hits[i].transform.GetComponentInParent<ItemData>().isFromTaiyakiStand)
                                                        {
                                                            if (!inv.TaiyakiStand_Week_Array[inv.dayOfTheWeek_Number])
                                                            {
                                                                inv.addPopUpToList("Vincent", 1, true, inv.TRRef.TRCS("The Taiyaki Stand is Closed on", true) + " " + inv.TRRef.TRCS(inv.dayOfTheWeek_Full, true), true, 215);
                                                                inv.clickDelayCounter = 0;
                                                                break;
                                                            }
                                                            else if (!inv.TaiyakiStand_Hours_Array[inv.timeHour])
                                                            {
                                                                // The closing time is stored as a 24-hour value and
                                                                // printed minus 12, so 20 shows as 8pm.
                                                                inv.addPopUpToList("Vincent", 1, true, inv.TRRef.TRCS("The Taiyaki Stand is Open from", true) + " " + inv.TaiyakiStand_OpeningTime + inv.TRRef.TRCS("am, to", true) + " " + (inv.TaiyakiStand_ClosingTime - 12) + inv.TRRef.TRCS("pm.", true), true, 215);
                                                                inv.clickDelayCounter = 0;
                                                                break;
                                                            }
                                                        }
                                                        // backpack upgrade 1
                                                        if (hits[i].transform.GetComponent<ItemData>().itemName.Contains("Backpack Upgrade 1"))
                                                        {
                                                            // Backpack upgrades set backPackLevel directly to 1,
                                                            // 2 or 3, resize the inventory, hide the shop object
                                                            // and add a longer -40 wait. GetComponent here needs
                                                            // the ItemData on the hit object itself, not on a
                                                            // parent.
                                                            inv.playerStatsReference.spendMoney(finalPrice);
                                                            inv.backPackLevel = 1;
                                                            inv.UpdateBackpackSize();

                                                            inv.referenceAudioScript.PlaySFX("Upgrade Backpack", new Vector3(0, 0, 0), 0.5f, 1f);
                                                            inv.addPopUpToList(hits[i].transform.GetComponent<ItemData>().itemName, 1, true, "Upgraded Backpack!", false, 215);
                                                            hits[i].transform.gameObject.SetActive(false);

                                                            inv.clickDelayCounter = -40;
                                                        }
                                                        // backpack upgrade 2
                                                        else if (hits[i].transform.GetComponent<ItemData>().itemName.Contains("Backpack Upgrade 2"))
                                                        {
                                                            // Levels 2 and 3 return from Update in the demo,
                                                            // before any money is spent.
                                                            if (inv.isDemo)
                                                            {
                                                                inv.addPopUpToList("Player Face", 1, true, "This Upgrade isn't available in the Demo..", true, 215);
                                                                return;
                                                            }
                                                            else
                                                            {
                                                                inv.playerStatsReference.spendMoney(finalPrice);
                                                                inv.backPackLevel = 2;
                                                                inv.UpdateBackpackSize();

                                                                inv.referenceAudioScript.PlaySFX("Upgrade Backpack", new Vector3(0, 0, 0), 0.5f, 1f);
                                                                inv.addPopUpToList(hits[i].transform.GetComponent<ItemData>().itemName, 1, true, "Upgraded Backpack!", false, 215);
                                                                hits[i].transform.gameObject.SetActive(false);

                                                                inv.clickDelayCounter = -40;
                                                            }
                                                        }
                                                        // backpack upgrade 3
                                                        else if (hits[i].transform.GetComponent<ItemData>().itemName.Contains("Backpack Upgrade 3"))
                                                        {
                                                            if (inv.isDemo)
                                                            {
                                                                inv.addPopUpToList("Player Face", 1, true, "This Upgrade isn't available in the Demo...", true, 215);
                                                                return;
                                                            }
                                                            else
                                                            {
                                                                inv.playerStatsReference.spendMoney(finalPrice);
                                                                inv.backPackLevel = 3;
                                                                inv.UpdateBackpackSize();

                                                                inv.referenceAudioScript.PlaySFX("Upgrade Backpack", new Vector3(0, 0, 0), 0.5f, 1f);
                                                                inv.addPopUpToList(hits[i].transform.GetComponent<ItemData>().itemName, 1, true, "Fully Upgraded Backpack!", false, 215);
                                                                hits[i].transform.gameObject.SetActive(false);

                                                                inv.clickDelayCounter = -40;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Every item that is not a backpack upgrade is paid
                                                            // for here at finalPrice.
                                                            inv.playerStatsReference.spendMoney(finalPrice);
                                                        }

                                                        // buy item, add to inventory, remove currency
                                                        int tempStackAmt = 0;
                                                        // amountOfItemsBought counts the first item, which
                                                        // is already paid for; a shift-buy may change it
                                                        // below.
                                                        int amountOfItemsBought = 1;

                                                        // Each shop purchase advances the "Shop Quest" card
                                                        // quest by 1, whatever the item.
                                                        inv.AddToCardQuestValue("Shop Quest", 1, 1);


                                                        // Vending machines are recognised by their parent's
                                                        // name containing "Vending".
                                                        if (hits[i].transform.parent != null && hits[i].transform.parent.name.Contains("Vending"))
                                                        {
                                                            if (inv.CardBonus_VendingMachinePartialRefunds >= 1)
                                                            {
                                                                inv.addPopUpToList("Card Pack", 1, true, "Vending Machine Partial Refunds.", true, 215);
                                                                if (hits[i].transform.parent != null && hits[i].transform.parent.name.Contains("Vending"))
                                                                {
                                                                    // The partial refund is a quarter of the
                                                                    // undiscounted price, truncated, so price 30 returns
                                                                    // 7.
                                                                    inv.playerStatsReference.addMoney((int)(hits[i].transform.GetComponentInParent<ItemData>().price * 0.25f));
                                                                }
                                                            }

                                                            // Counts vending machine uses. The unlock also needs
                                                            // the achievement object to be active in the scene.
                                                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used + 1;
                                                            if (inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used >= 1 && inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
                                                            {
                                                                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[9]); // 10th achievement
                                                            }
                                                        }
                                                        // Card packs from vending machines go through
                                                        // BuyFromVendingMachineCardPack. Other vending items
                                                        // go through BuyFromVendingMachine with the animal
                                                        // flag and gender option. Both run as coroutines, so
                                                        // the delivery finishes after this frame.
                                                        string payerItemsReferenceNameTemp = hits[i].transform.GetComponent<ItemData>().itemName;
                                                        if (hits[i].transform.GetComponent<ItemData>().itemName.Contains("Card Pack") && hits[i].transform.parent.name.Contains("Vending"))
                                                        {
                                                            if (hits[i].transform.GetComponent<ItemData>().itemName.Contains(payerItemsReferenceNameTemp))
                                                            {
                                                                // With the double card, the coroutine is started
                                                                // once inside this if and once after it, which gives
                                                                // two deliveries.
                                                                if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
                                                                {
                                                                    inv.addPopUpToList(payerItemsReferenceNameTemp, 1, true, "Get Double From Next Vending Machine.", false, 215);
                                                                    inv.AddToCardQuestValue("Get Double From Next Vending Machine", 1, 0);
                                                                    StartCoroutine(inv.BuyFromVendingMachineCardPack(payerItemsReferenceNameTemp));
                                                                }
                                                                StartCoroutine(inv.BuyFromVendingMachineCardPack(payerItemsReferenceNameTemp));
                                                            }
                                                        }
                                                        else if (hits[i].transform.parent != null && hits[i].transform.parent.name.Contains("Vending"))
                                                        {
                                                            // The double card has the same effect for other
                                                            // vending items: one start inside the if and one
                                                            // after it.
                                                            if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
                                                            {
                                                                inv.addPopUpToList(payerItemsReferenceNameTemp, 1, true, "Get Double From Next Vending Machine.", true, 215);
                                                                inv.AddToCardQuestValue("Get Double From Next Vending Machine", 1, 0);
                                                                StartCoroutine(inv.BuyFromVendingMachine(payerItemsReferenceNameTemp, hits[i].transform.GetComponent<ItemData>().IsAnimalVendingMachine, hits[i].transform.GetComponent<ItemData>().genderOption));
                                                            }
                                                            StartCoroutine(inv.BuyFromVendingMachine(payerItemsReferenceNameTemp, hits[i].transform.GetComponent<ItemData>().IsAnimalVendingMachine, hits[i].transform.GetComponent<ItemData>().genderOption));
                                                        }
                                                        else
                                                        {
                                                            // Ordinary shop items go into the inventory with a
                                                            // popup naming the discount. The labels are fixed
                                                            // strings; for saplings they read 70%, 60% and 45%,
                                                            // the summed points used by the hover panel.
                                                            if (!hits[i].transform.GetComponent<ItemData>().itemName.Contains("Backpack Upgrade"))
                                                            {
                                                                if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
                                                                {
                                                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(35% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                    else
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(25% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                }
                                                                else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
                                                                {
                                                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(35% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                    else
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(25% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                }
                                                                else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
                                                                {
                                                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(35% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                    else
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(25% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                }
                                                                else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
                                                                {
                                                                    if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                                    {
                                                                        if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                                                        {
                                                                            inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(70% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                        }
                                                                        else
                                                                        {
                                                                            inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(35% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                                                        {
                                                                            inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(60% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                        }
                                                                        else
                                                                        {
                                                                            inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(25% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                        }
                                                                    }
                                                                }
                                                                else if (inv.CheckForValidity_CardBonus_StoreDiscount())
                                                                {
                                                                    if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(45% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                    else
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(10% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (hits[i].transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("(35% Discount) Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                    else
                                                                    {
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, 1, inv.TRRef.TRCS("Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }
                                                                }

                                                                // Holding Shift buys as many more as money and stock
                                                                // allow. The loop adds finalPrice for each unit
                                                                // while the running total fits in the money left
                                                                // after the first purchase, for up to
                                                                // itemForSaleStockedAmt units. For example, with
                                                                // price 10, 35 left and stock 5, the totals 10, 20
                                                                // and 30 fit, so amountOfItemsBought becomes 3 and
                                                                // 20 more is spent for 2 extra items.
                                                                if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
                                                                {
                                                                    tempStackAmt = 0;
                                                                    amountOfItemsBought = 0;
                                                                    for (int kk = 0; kk < hits[i].transform.GetComponent<ItemData>().itemForSaleStockedAmt; kk++)
                                                                    {
                                                                        if (tempStackAmt + finalPrice <= inv.playerStatsReference.money)
                                                                        {
                                                                            tempStackAmt = tempStackAmt + finalPrice;
                                                                            amountOfItemsBought++;

                                                                            // purchase items
                                                                        }
                                                                    }

                                                                    if (amountOfItemsBought > 1)
                                                                    {
                                                                        // Pays and adds amountOfItemsBought - 1 items,
                                                                        // because the item paid for above is part of the
                                                                        // count.
                                                                        inv.playerStatsReference.spendMoney(finalPrice * (amountOfItemsBought - 1));
                                                                        inv.AddItemToInventory(hits[i].transform.GetComponent<ItemData>().itemName, amountOfItemsBought - 1, inv.TRRef.TRCS("Bought", true) + " " + inv.TRRef.TRCS(hits[i].transform.GetComponent<ItemData>().itemName, true), hits[i].transform.GetComponent<ItemData>().durabilityAmt, hits[i].transform.GetComponent<ItemData>().durabilityAmtMax);
                                                                    }

                                                                    // Small refund card: a random 5 to 10% of the
                                                                    // undiscounted price, at least 1, multiplied by
                                                                    // amountOfItemsBought. For example, price 50 gives 2
                                                                    // to 5 per item.
                                                                    if (inv.CardBonus_SmallRefundOnAllPurchases >= 1)
                                                                    {
                                                                        int tempRefundAmount = (int)(hits[i].transform.GetComponentInParent<ItemData>().price * Random.Range(0.05f, 0.1f));
                                                                        if (tempRefundAmount < 1)
                                                                        {
                                                                            tempRefundAmount = 1;
                                                                        }

                                                                        inv.playerStatsReference.addMoney(tempRefundAmount * amountOfItemsBought);
                                                                        inv.addPopUpToList("Card Pack", 1, true, inv.TRRef.TRCS("$", true) + (tempRefundAmount * amountOfItemsBought) + " " + inv.TRRef.TRCS("Small Refund On All Purchases.", true), false, 215);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A single purchase gets one refund of the same
                                                                    // size; a refund below 1 is raised to 1, so a price
                                                                    // of 10 always refunds 1.
                                                                    if (inv.CardBonus_SmallRefundOnAllPurchases >= 1)
                                                                    {
                                                                        int tempRefundAmount = (int)(hits[i].transform.GetComponentInParent<ItemData>().price * Random.Range(0.05f, 0.1f));
                                                                        if (tempRefundAmount < 1)
                                                                        {
                                                                            tempRefundAmount = 1;
                                                                        }

                                                                        inv.playerStatsReference.addMoney(tempRefundAmount);
                                                                        inv.addPopUpToList("Card Pack", 1, true, inv.TRRef.TRCS("$", true) + tempRefundAmount + " " + inv.TRRef.TRCS("Small Refund On All Purchases.", true), true, 215);
                                                                    }
                                                                }
                                                            }
                                                            // The purchase sound and restocking below only apply
                                                            // to purchases that are not from vending machines.
                                                            inv.referenceAudioScript.PlaySFX("Buy Item 2", new Vector3(0, 0, 0), 0.5f, 1f);


                                                            // array for restocking
                                                            ItemData tempRef = hits[i].transform.GetComponent<ItemData>();
                                                            // Stocked items lose amountOfItemsBought units and
                                                            // are hidden once the count reaches 0 or less.
                                                            if (tempRef.isStockedItem)
                                                            {
                                                                tempRef.itemForSaleStockedAmt -= amountOfItemsBought;

                                                                if (tempRef.itemForSaleStockedAmt <= 0)
                                                                {
                                                                    hits[i].transform.gameObject.SetActive(false);
                                                                }
                                                            }
                                                        }

                                                        // One-off items disappear after any purchase,
                                                        // including vending purchases.
                                                        if (hits[i].transform.GetComponent<ItemData>().becomesUnavailableWhenBought)
                                                        {
                                                            hits[i].transform.gameObject.SetActive(false);
                                                        }

                                                        // Starts the buying animation, resets the throttle
                                                        // and ends the scan, so one click buys once.
                                                        inv.charAnimationReference.doActionBuyingItemAnimation = true;
                                                        inv.charAnimationReference.doActionBuyingItemCounter = 0;
                                                        inv.clickDelayCounter = 0;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (hits[i].transform.parent != null)
                                            {
                                                // Items that cannot be bought but have a
                                                // suctionPickup on a parent start being pulled in
                                                // when canSuction is set.
                                                if (hits[i].transform.GetComponentInParent<suctionPickup>() != null)
                                                {
                                                    if (hits[i].transform.GetComponentInParent<suctionPickup>().canSuction)
                                                    {
                                                        hits[i].transform.GetComponentInParent<suctionPickup>().suction = true;
                                                        inv.clickDelayCounter = 0;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (hits[i].transform.GetComponent<InteractableFixture>() != null)
                                    {
                                        // Only fixtures whose bookTitle equals "" run their
                                        // interaction check on this click.
                                        if (hits[i].transform.GetComponent<InteractableFixture>().bookTitle.Equals(""))
                                        {
                                            hits[i].transform.GetComponent<InteractableFixture>().CheckForInteractionWithFixture();
                                        }
                                    }
                                    else if (hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                                    {
                                        // An owned creature clicked while petsReference has no
                                        // children. If it is not already following and
                                        // CheckIfPetCanDoAction passes, it is told to follow. The
                                        // scan then ends either way.
                                        CreatureStats creatureStatsReference = hits[i].transform.GetComponentInParent<CreatureStats>();
                                        if (creatureStatsReference.playerOwnsPet)
                                        {
                                            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                            {
                                                if (inv.petsReference.transform.childCount == 0)
                                                {
                                                    if (!(creatureStatsReference.followingPlayer))
                                                    {
                                                        // command it to follow the player

                                                        if (creatureStatsReference.CheckIfPetCanDoAction())
                                                        {
                                                            inv.referenceAudioScript.PlaySFX("Set Pet Target Player", new Vector3(0, 0, 0), 0.5f, 1f);

                                                            creatureStatsReference.followPlayer(false);
                                                            // ChekEditModeToggle runs right after the pet starts
                                                            // following.
                                                            inv.ChekEditModeToggle();
                                                        }

                                                        inv.clickDelayCounter = 0;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Combat. When the hit's parent has enemyStats and a swinging
                                    // tool is on the hotbar within combat range, every free pet is
                                    // sent after the enemy and the tool's attack animation starts.
                                    if (hits[i].transform.parent != null)
                                    {
                                        // is enemy
                                        if (hits[i].transform.parent.gameObject.GetComponent<enemyStats>() != null)
                                        {
                                            if (inv.hotbarItemName.Contains("Pickaxe") || inv.hotbarItemName.Contains("Axe") || inv.hotbarItemName.Contains("Scythe") || inv.hotbarItemName.Contains("Hoe") || inv.hotbarItemName.Contains("Fishing Rod") || inv.hotbarItemName.Contains("Torch"))
                                            {
                                                if (inv.charAnimationReference.CheckIfCurrentlyDoingAnimation())
                                                {
                                                    if (!inv.OverUI)
                                                    {
                                                        if (inv.RayWithinPlayerCombatRange(hits[i]))
                                                        {
                                                            // target pets
                                                            if (inv.petsReference.transform.childCount > 0)
                                                            {
                                                                for (int k = 0; k < inv.petsReference.transform.childCount; k++)
                                                                {
                                                                    CreatureStats temp = inv.petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                                                    // Only pets without an enemy target, and for which
                                                                    // CheckIfPetCanDoAction passes, are assigned. Each
                                                                    // one's pathfinding AIDestinationSetter is pointed
                                                                    // at the enemy's transform.
                                                                    if (temp.enemyTarget == null)
                                                                    {
                                                                        if (temp.CheckIfPetCanDoAction())
                                                                        {
                                                                            temp.enemyTarget = hits[i].transform.parent.gameObject;
                                                                            inv.petsReference.transform.GetChild(k).GetComponent<AIDestinationSetter>().target = hits[i].transform.parent;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // end target pets

                                                            // attack animation
                                                            inv.charAnimationReference.attackingNPC = false;
                                                            inv.charAnimationReference.attackingEnemy = true;

                                                            if (inv.hotbarItemName.Contains("Pickaxe"))
                                                            {
                                                                inv.charAnimationReference.doActionPickaxeAnimation = true;
                                                                inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;

                                                                // Pickaxe attacks switch variant between 0 and 1 on
                                                                // each swing.
                                                                if (inv.charAnimationReference.variant == 0)
                                                                {
                                                                    inv.charAnimationReference.variant = 1;
                                                                }
                                                                else
                                                                {
                                                                    inv.charAnimationReference.variant = 0;
                                                                }
                                                            }
                                                            else if (inv.hotbarItemName.Contains("Axe"))
                                                            {
                                                                inv.charAnimationReference.doActionAxeAnimation = true;
                                                                inv.charAnimationReference.doActionAxeAnimationCounter = 0;
                                                            }
                                                            else if (inv.hotbarItemName.Contains("Scythe"))
                                                            {
                                                                inv.charAnimationReference.doActionScytheAnimation = true;
                                                                inv.charAnimationReference.doActionScytheAnimationCounter = 0;
                                                            }
                                                            else if (inv.hotbarItemName.Contains("Hoe"))
                                                            {
                                                                inv.charAnimationReference.doActionHoeMoundAnimation = true;
                                                                inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;

                                                                // Only the hoe plays its hit sound here; the other
                                                                // tools start their animations silently from this
                                                                // branch.
                                                                inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithHoe", new Vector3(0, 0, 0), 0.5f, 1f);
                                                            }
                                                            else if (inv.hotbarItemName.Contains("Fishing Rod"))
                                                            {
                                                                inv.charAnimationReference.doActionSwingFishingRodAnimation = true;
                                                                inv.charAnimationReference.doActionSwingFishingRodAnimationCounter = 0;
                                                            }
                                                            else if (inv.hotbarItemName.Contains("Torch"))
                                                            {
                                                                inv.charAnimationReference.doActionSwingTorchAnimation = true;
                                                                inv.charAnimationReference.doActionSwingTorchAnimationCounter = 0;
                                                            }
                                                            // end attack animation

                                                            inv.RotateTowardsObject(hits[i].transform.parent.gameObject);

                                                            // The combat target goes into
                                                            // savedInteractionGameObject_Combat, a separate
                                                            // field from the one used for tool targets.
                                                            inv.savedInteractionGameObject_Combat = hits[i].transform.parent.gameObject;

                                                            // Each attack costs one energy tick through the
                                                            // static playerStats.loseEnergyTick.
                                                            playerStats.loseEnergyTick();
                                                            inv.clickDelayCounter = 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Hitting an NPC with a tool. The swing is the same as in
                                        // combat, but it sets attackingNPC, leaves pets alone,
                                        // skips the CheckIfCurrentlyDoingAnimation test and ends
                                        // the scan.
                                        if (hits[i].transform.GetComponent<npcAnimation>() != null)
                                        {
                                            if (inv.hotbarItemName.Contains("Pickaxe") || inv.hotbarItemName.Contains("Axe") || inv.hotbarItemName.Contains("Scythe") || inv.hotbarItemName.Contains("Hoe") || inv.hotbarItemName.Contains("Fishing Rod") || inv.hotbarItemName.Contains("Torch"))
                                            {
                                                if (!inv.OverUI)
                                                {
                                                    if (inv.RayWithinPlayerCombatRange(hits[i]))
                                                    {
                                                        // attack animation
                                                        inv.charAnimationReference.attackingNPC = true;
                                                        inv.charAnimationReference.attackingEnemy = false;

                                                        if (inv.hotbarItemName.Contains("Pickaxe"))
                                                        {
                                                            inv.charAnimationReference.doActionPickaxeAnimation = true;
                                                            inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;

                                                            if (inv.charAnimationReference.variant == 0)
                                                            {
                                                                inv.charAnimationReference.variant = 1;
                                                            }
                                                            else
                                                            {
                                                                inv.charAnimationReference.variant = 0;
                                                            }
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Axe"))
                                                        {
                                                            inv.charAnimationReference.doActionAxeAnimation = true;
                                                            inv.charAnimationReference.doActionAxeAnimationCounter = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Scythe"))
                                                        {
                                                            inv.charAnimationReference.doActionScytheAnimation = true;
                                                            inv.charAnimationReference.doActionScytheAnimationCounter = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Hoe"))
                                                        {
                                                            inv.charAnimationReference.doActionHoeMoundAnimation = true;
                                                            inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Fishing Rod"))
                                                        {
                                                            inv.charAnimationReference.doActionSwingFishingRodAnimation = true;
                                                            inv.charAnimationReference.doActionSwingFishingRodAnimationCounter = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Torch"))
                                                        {
                                                            inv.charAnimationReference.doActionSwingTorchAnimation = true;
                                                            inv.charAnimationReference.doActionSwingTorchAnimationCounter = 0;
                                                        }
                                                        // end attack animation

                                                        inv.RotateTowardsObject(hits[i].transform.parent.gameObject);

                                                        inv.savedInteractionGameObject_Combat = hits[i].transform.parent.gameObject;

                                                        playerStats.loseEnergyTick();
                                                        inv.clickDelayCounter = 0;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Tool use on world objects, only while playerCanMove is true.
                                    // The pickaxe targets children of a "Rock", or any object
                                    // named "Bonus" that has a parent and is in tool range.
                                    if (inv.hotbarItemName.Contains("Pickaxe"))
                                    {
                                        if (inv.playerCanMove)
                                        {
                                            if (hits[i].transform.parent != null)
                                            {
                                                if (hits[i].transform.parent.name.Contains("Rock") || hits[i].transform.name.Contains("Bonus"))
                                                {
                                                    if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                                    {
                                                        Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                        inv.savedInteractionV3 = temp;
                                                        inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                        inv.charAnimationReference.attackingEnemy = false;
                                                        inv.charAnimationReference.doActionPickaxeAnimation = true;
                                                        inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;

                                                        inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                        // Conserve card: Random.Range(0, 4) returns 0 to 3,
                                                        // so one swing in four costs no energy and shows a
                                                        // popup instead.
                                                        if (inv.CardBonus_PickaxeConserveEnergy >= 1)
                                                        {
                                                            int conserveChance = Random.Range(0, 4);
                                                            if (conserveChance == 0)
                                                            {
                                                                inv.addPopUpToList("Pickaxe", 1, true, "Pickaxe Conserve Energy.", true, 215);
                                                            }
                                                            else
                                                            {
                                                                playerStats.loseEnergyTick();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            playerStats.loseEnergyTick();
                                                        }

                                                        // Pets help only on rocks whose name does not
                                                        // contain "Sparkling", when auto-help is on and the
                                                        // player is not riding. Each pet with energy, able
                                                        // to act and without an interaction target, is sent
                                                        // to the rock's parent object.
                                                        if (!hits[i].transform.parent.name.Contains("Sparkling"))
                                                        {
                                                            if (inv.petHelpPlayerInteractAutomatically && !inv.mountedPet)
                                                            {
                                                                if (petsReference.transform.childCount > 0)
                                                                {
                                                                    for (int k = 0; k < petsReference.transform.childCount; k++)
                                                                    {
                                                                        CreatureStats temp2 = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                                                        if (temp2.energy > 0 && temp2.CheckIfPetCanDoAction())
                                                                        {
                                                                            if (temp2.interactionTarget == null)
                                                                            {
                                                                                temp2.interactionTarget = hits[i].transform.parent.gameObject;
                                                                                temp2.setAStarPathTarget();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        inv.clickDelayCounter = 0;
                                                        // The pickaxe path ends the scan after one rock.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (inv.hotbarItemName.Contains("Axe"))
                                    {
                                        if (inv.playerCanMove)
                                        {
                                            // Axe: the target must be an interactable stump or a
                                            // "Bonus" object. The range check passes the parent's
                                            // name.
                                            if (hits[i].transform.gameObject.GetComponent<InteractableStump>() != null || hits[i].transform.name.Contains("Bonus"))
                                            {
                                                bool doAxe = false;

                                                if (hits[i].transform.gameObject.GetComponent<InteractableStump>() != null)
                                                {
                                                    if (hits[i].transform.gameObject.GetComponent<InteractableStump>().isInteractable)
                                                    {
                                                        doAxe = true;
                                                    }
                                                }
                                                if (hits[i].transform.name.Contains("Bonus"))
                                                {
                                                    doAxe = true;
                                                }

                                                if (doAxe)
                                                {
                                                    if (inv.RayWithinPlayerInteractionRange_Tools_Axe(hits[i], hits[i].transform.parent.name))
                                                    {
                                                        Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                        inv.savedInteractionV3 = temp;
                                                        inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                        inv.charAnimationReference.attackingEnemy = false;
                                                        inv.charAnimationReference.doActionAxeAnimation = true;
                                                        inv.charAnimationReference.doActionAxeAnimationCounter = 0;

                                                        inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                        // The axe conserve card uses the same one-in-four
                                                        // roll as the pickaxe.
                                                        if (inv.CardBonus_AxeConserveEnergy >= 1)
                                                        {
                                                            int conserveChance = Random.Range(0, 4);
                                                            if (conserveChance == 0)
                                                            {
                                                                inv.addPopUpToList("Axe", 1, true, "Axe Conserve Energy.", true, 215);
                                                            }
                                                            else
                                                            {
                                                                playerStats.loseEnergyTick();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            playerStats.loseEnergyTick();
                                                        }

                                                        if (inv.petHelpPlayerInteractAutomatically && !inv.mountedPet)
                                                        {
                                                            if (petsReference.transform.childCount > 0)
                                                            {
                                                                for (int k = 0; k < petsReference.transform.childCount; k++)
                                                                {
                                                                    CreatureStats temp2 = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                                                    if (temp2.energy > 0 && temp2.CheckIfPetCanDoAction())
                                                                    {
                                                                        // assign interaction target
                                                                        if (temp2.interactionTarget == null)
                                                                        {
                                                                            temp2.interactionTarget = hits[i].transform.parent.gameObject;
                                                                            temp2.setAStarPathTarget();
                                                                        }
                                                                        //pet gain exp
                                                                        if (Random.Range(0, 10) == 0)
                                                                        {
                                                                            // Each helping pet has one chance in ten to gain 1
                                                                            // exp, and its GUI is refreshed when it does.
                                                                            temp2.gainExp(1);
                                                                            temp2.UpdateCreatureGUI();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        inv.clickDelayCounter = 0;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (inv.hotbarItemName.Contains("Scythe"))
                                    {
                                        // Scythe: weeds must be interactable. Mushroom weeds set
                                        // variationTargetedForSFX to 1 for the swing sound, and
                                        // other weeds set it to 0.
                                        if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                        {
                                            if (hits[i].transform.GetComponent<Weed>() != null)
                                            {
                                                if (hits[i].transform.GetComponent<Weed>().isInteractable)
                                                {
                                                    Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                    inv.savedInteractionV3 = temp;
                                                    inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                    inv.charAnimationReference.attackingEnemy = false;
                                                    inv.charAnimationReference.doActionScytheAnimation = true;
                                                    inv.charAnimationReference.doActionScytheAnimationCounter = 0;

                                                    inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                    if (inv.CardBonus_ScytheConserveEnergy >= 1)
                                                    {
                                                        int conserveChance = Random.Range(0, 4);
                                                        if (conserveChance == 0)
                                                        {
                                                            inv.addPopUpToList("Scythe", 1, true, "Scythe Conserve Energy.", true, 215);
                                                        }
                                                        else
                                                        {
                                                            playerStats.loseEnergyTick();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        playerStats.loseEnergyTick();
                                                    }

                                                    if (hits[i].transform.GetComponent<Weed>().weedType.Contains("Mushroom"))
                                                    {
                                                        inv.charAnimationReference.variationTargetedForSFX = 1;
                                                    }
                                                    else
                                                    {
                                                        inv.charAnimationReference.variationTargetedForSFX = 0;
                                                    }

                                                    inv.clickDelayCounter = 0;
                                                    break;
                                                }
                                            }
                                            else if (hits[i].transform.GetComponent<PlantLogic>() != null)
                                            {
                                                // A scythe on a plant always costs an energy tick
                                                // and does not end the scan.
                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.variationTargetedForSFX = 0;
                                                inv.charAnimationReference.attackingEnemy = false;
                                                inv.charAnimationReference.doActionScytheAnimation = true;
                                                inv.charAnimationReference.doActionScytheAnimationCounter = 0;

                                                inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                playerStats.loseEnergyTick();

                                                inv.clickDelayCounter = 0;
                                            }
                                        }
                                    }
                                    else if (inv.hotbarItemName.Contains("Hoe"))
                                    {
                                        // Hoe: "Bonus" objects are hoed directly, otherwise
                                        // children of a "Mound". Only mound hoeing recruits helper
                                        // pets.
                                        if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                        {
                                            if (hits[i].transform.name.Contains("Bonus"))
                                            {
                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                inv.savedInteractionV3 = temp;
                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                inv.charAnimationReference.attackingEnemy = false;
                                                inv.charAnimationReference.doActionHoeMoundAnimation = true;
                                                inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;

                                                inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                if (inv.CardBonus_HoeConserveEnergy >= 1)
                                                {
                                                    int conserveChance = Random.Range(0, 4);
                                                    if (conserveChance == 0)
                                                    {
                                                        inv.addPopUpToList("Hoe", 1, true, "Hoe Conserve Energy.", true, 215);
                                                    }
                                                    else
                                                    {
                                                        playerStats.loseEnergyTick();
                                                    }
                                                }
                                                else
                                                {
                                                    playerStats.loseEnergyTick();
                                                }

                                                inv.clickDelayCounter = 0;
                                            }
                                            else
                                            {
                                                if (hits[i].transform.parent.name.Contains("Mound"))
                                                {
                                                    Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                    inv.savedInteractionV3 = temp;
                                                    inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                    inv.charAnimationReference.attackingEnemy = false;
                                                    inv.charAnimationReference.doActionHoeMoundAnimation = true;
                                                    inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;

                                                    inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                    if (inv.CardBonus_HoeConserveEnergy >= 1)
                                                    {
                                                        int conserveChance = Random.Range(0, 4);
                                                        if (conserveChance == 0)
                                                        {
                                                            inv.addPopUpToList("Hoe", 1, true, "Hoe Conserve Energy.", true, 215);
                                                        }
                                                        else
                                                        {
                                                            playerStats.loseEnergyTick();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        playerStats.loseEnergyTick();
                                                    }

                                                    if (inv.petHelpPlayerInteractAutomatically && !inv.mountedPet)
                                                    {
                                                        if (petsReference.transform.childCount > 0)
                                                        {
                                                            for (int k = 0; k < petsReference.transform.childCount; k++)
                                                            {
                                                                CreatureStats temp2 = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                                                if (temp2.energy > 0 && temp2.CheckIfPetCanDoAction())
                                                                {
                                                                    // assign interaction target
                                                                    if (temp2.interactionTarget == null)
                                                                    {
                                                                        temp2.interactionTarget = hits[i].transform.parent.gameObject;
                                                                        temp2.setAStarPathTarget();
                                                                    }
                                                                    //pet gain exp
                                                                    if (Random.Range(0, 10) == 0)
                                                                    {
                                                                        temp2.gainExp(1);
                                                                        temp2.UpdateCreatureGUI();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    inv.clickDelayCounter = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Right-click and command pass. It is entered on right mouse, the controller
            // west-button hold, a special-attack press, or a pet command while not riding. It is
            // also entered whenever furniture edit mode is off. The actions inside check the
            // specific inputs again, so with no input pressed the loop finds nothing to do.
            if ((Mouse.current.rightButton.IsPressed()) || inv.PlayerInputControllerRef.holdWestButtonON || inv.isPressed_SPAttack || (inv.isPressed_CommandPet && !inv.mountedPet) || inv.FurnitureEditMode == false)
            {
                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                {
                    ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));

                    // Casts again into the shared hits array for this pass.
                    hits = Physics2D.GetRayIntersectionAll(ray, 40);

                    for (var i = 0; i < hits.Length; i++)
                    {
                        if ((Mouse.current.rightButton.IsPressed()) || inv.isPressed_CommandPet || inv.PlayerInputControllerRef.holdWestButtonON)
                        {
                            // Talking or gifting needs both transition screens at alpha 0.25 or
                            // below, no menu or auction open, and the player on the ground.
                            if ((hits[i].transform.GetComponent<npcAnimation>()) && inv.clickDelayCounter > inv.clickDelayCounterDelay)
                            {
                                if (inv.transitionScreenSpecial_Alpha <= 0.25f && inv.transitionScreen_Alpha <= 0.25f)
                                {
                                    if (!(inv.craftingMenuOpen || inv.grandpasJournalMenuOpen || inv.scratchCardMenuOpen || inv.inventoryOpen || inv.inAuction))
                                    {
                                        if ((inv.charAnimationReference.onGround))
                                        {
                                            if (this.HoldTimerController.IsTimerStarted) return;

                                            // Stops the walking animation and shows sprite 0
                                            // before the conversation or gift starts.
                                            inv.playerAnimationReference.doWalkingAnimation = false;
                                            inv.playerAnimationReference.GetComponent<SpriteRenderer>().sprite = inv.playerAnimationReference.sprites[0];

                                            // A giftable item on the mouse starts the hold-to-gift
                                            // timer if the NPC has had no gift and no tool hit
                                            // today. Update returns, and the following frames are
                                            // held by the timer branch at the top.
                                            if (inv.itemIsPickedUp && inv.selectedInventoryItemReference.canBeGifted && hits[i].transform.GetComponentInParent<NPCStats>().giftsGivenToday <= 0 && hits[i].transform.GetComponentInParent<NPCStats>().timesNpcWasHitByToolToday <= 0)
                                            {
                                                this.HoldTimerController.StartGiftingTimerForNPC(inv.selectedInventoryItemReference, hits[i].transform.gameObject);
                                                return;
                                            }

                                            // Otherwise the hotbar item is tried under the same
                                            // rules.
                                            if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.childCount > 0)
                                            {
                                                if (this.HoldTimerController.IsTimerStarted) return;

                                                ItemData tempItemDataReference = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.GetComponentInChildren<ItemData>();
                                                if (tempItemDataReference.canBeGifted)
                                                {
                                                    if (hits[i].transform.GetComponentInParent<NPCStats>().giftsGivenToday <= 0 && hits[i].transform.GetComponentInParent<NPCStats>().timesNpcWasHitByToolToday <= 0)
                                                    {
                                                        this.HoldTimerController.StartGiftingTimerForNPC(tempItemDataReference, hits[i].transform.gameObject);
                                                        return;
                                                    }
                                                }
                                            }

                                            // In the demo, NPCs with hasDialogInDemo talk
                                            // normally; the others take the alternate call below.
                                            if (inv.isDemo)
                                            {
                                                if (hits[i].transform.GetComponentInParent<NPCStats>().hasDialogInDemo)
                                                {
                                                    hits[i].transform.GetComponentInParent<NPCStats>().TalkToNPC(false, "", null, false, 0);
                                                }
                                                else
                                                {
                                                    // use dialog dictionary index on the index after the last dialog index
                                                    hits[i].transform.GetComponentInParent<NPCStats>().TalkToNPC(false, "", null, true, 9);
                                                }
                                            }
                                            else
                                            {
                                                hits[i].transform.GetComponentInParent<NPCStats>().TalkToNPC(false, "", null, false, 0);
                                            }
                                            // Sets a -15 wait and returns from Update, so nothing
                                            // else reacts to this right click.
                                            inv.clickDelayCounter = -15;
                                            return;
                                        }
                                    }
                                }
                            }

                            // The pet-command flag is cleared on the first hit that reaches here,
                            // so only that hit is handled as a command. Later hits in the same
                            // loop go through the else-if chain below.
                            if (inv.isPressed_CommandPet)
                            {
                                inv.isPressed_CommandPet = false;
                                if (hits[i].transform.parent != null && (hits[i].transform.parent.GetComponent<enemyStats>()) && !inv.mountedPet)
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        for (int k = 0; k < petsReference.transform.childCount; k++)
                                        {
                                            CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                            // A pet is retargeted unless it is already on this
                                            // enemy with interactionTargetType 2. Setting
                                            // enemyTarget also clears interactionTarget, so the
                                            // pet has a single goal before setAStarPathTarget
                                            // runs.
                                            if ((temp.enemyTarget != hits[i].transform.parent.gameObject) || (temp.interactionTargetType != 2))
                                            {
                                                if (temp.CheckIfPetCanDoAction())
                                                {
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target", new Vector3(0, 0, 0), 0.5f, 1f);

                                                    temp.enemyTarget = hits[i].transform.parent.gameObject;
                                                    temp.interactionTarget = null;

                                                    temp.setAStarPathTarget();
                                                }
                                            }
                                        }

                                        inv.clickDelayCounter = 0;
                                    }
                                }
                                else if ((hits[i].transform.GetComponent<InteractableRock>() != null) && !inv.mountedPet)
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        for (int k = 0; k < petsReference.transform.childCount; k++)
                                        {
                                            CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                            // Gathering orders target the hit's parent, which is
                                            // the rock object itself, and skip pets already on it.
                                            // Setting the target clears enemyTarget.
                                            if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                            {
                                                if (temp.CheckIfPetCanDoAction())
                                                {
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                    temp.interactionTarget = hits[i].transform.parent.gameObject;
                                                    temp.enemyTarget = null;
                                                    temp.setAStarPathTarget();
                                                }
                                            }
                                        }

                                        inv.clickDelayCounter = 0;
                                    }
                                }
                                else if ((hits[i].transform.GetComponent<InteractableStump>() != null) && !inv.mountedPet)
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        for (int k = 0; k < petsReference.transform.childCount; k++)
                                        {
                                            CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                            if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                            {
                                                if (temp.CheckIfPetCanDoAction())
                                                {
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                    temp.interactionTarget = hits[i].transform.parent.gameObject;
                                                    temp.enemyTarget = null;

                                                    temp.setAStarPathTarget();
                                                }
                                            }
                                        }

                                        inv.clickDelayCounter = 0;
                                    }
                                }
                                else if ((hits[i].transform.GetComponent<InteractableMound>() != null) && !inv.mountedPet)
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        for (int k = 0; k < petsReference.transform.childCount; k++)
                                        {
                                            CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                            if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                            {
                                                if (temp.CheckIfPetCanDoAction())
                                                {
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                    temp.interactionTarget = hits[i].transform.parent.gameObject;
                                                    temp.enemyTarget = null;
                                                    temp.setAStarPathTarget();
                                                }
                                            }
                                        }

                                        inv.clickDelayCounter = 0;
                                    }
                                }
                                else if ((hits[i].transform.name.Equals("Barn - Door") || hits[i].transform.name.Equals("Chicken Coop - Door")))
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        // Door orders only use the first child of petsReference.
                                        // Barn doors accept Cow, Bull, Calf, Stallion, Mare, Colt
                                        // and Filly, and coop doors accept every other type. A
                                        // refused pet gets a popup and a cancel sound.
                                        if (inv.petsReference.transform.childCount > 0)
                                        {
                                            CreatureStats creatureStatsReference = inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();
                                            if (creatureStatsReference.CheckIfPetCanDoAction() && creatureStatsReference.interactionTarget != hits[i].transform.gameObject)
                                            {
                                                if (hits[i].transform.name.Equals("Barn - Door"))
                                                {
                                                    if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf)
                                                        || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                                                    {
                                                        inv.referenceAudioScript.PlaySFX("Set Pet Target Door", new Vector3(0, 0, 0), 0.5f, 1f);
                                                        creatureStatsReference.interactionTarget = hits[i].transform.gameObject;
                                                        creatureStatsReference.setAStarPathTarget();
                                                    }
                                                    else
                                                    {
                                                        inv.addPopUpToList3(creatureStatsReference.gameObject, "BoughtChicken", 1, true, creatureStatsReference.creatureName + " " + inv.TRRef.TRCS("doesn't want to enter the Barn.", true), true, 215);
                                                        inv.referenceAudioScript.PlaySFX("Set Pet Target Player Cancel", new Vector3(0, 0, 0), 0.5f, 1f);
                                                    }
                                                }
                                                if (hits[i].transform.name.Equals("Chicken Coop - Door"))
                                                {
                                                    if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf)
                                                        || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                                                    {
                                                        inv.addPopUpToList3(creatureStatsReference.gameObject, "BoughtChicken", 1, true, creatureStatsReference.creatureName + " " + inv.TRRef.TRCS("doesn't want to enter the Coop.", true), true, 215);
                                                        inv.referenceAudioScript.PlaySFX("Set Pet Target Player Cancel", new Vector3(0, 0, 0), 0.5f, 1f);
                                                    }
                                                    else
                                                    {
                                                        inv.referenceAudioScript.PlaySFX("Set Pet Target Door", new Vector3(0, 0, 0), 0.5f, 1f);
                                                        creatureStatsReference.interactionTarget = hits[i].transform.gameObject;
                                                        creatureStatsReference.setAStarPathTarget();
                                                    }
                                                }
                                            }
                                        }

                                        // Every door order attempt is followed by a long -50 wait.
                                        inv.clickDelayCounter = -50;
                                    }
                                }
                                else if ((hits[i].transform.GetComponent<DestructableFixture>() != null) && !inv.mountedPet)
                                {
                                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                    {
                                        for (int k = 0; k < petsReference.transform.childCount; k++)
                                        {
                                            CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                            if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                            {
                                                if (temp.CheckIfPetCanDoAction())
                                                {
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                    petsReference.transform.GetChild(k).GetComponent<CreatureStats>().interactionTarget = hits[i].transform.parent.gameObject;
                                                    petsReference.transform.GetChild(k).GetComponent<CreatureStats>().enemyTarget = null;
                                                    petsReference.transform.GetChild(k).GetComponent<CreatureStats>().setAStarPathTarget();
                                                }
                                            }
                                        }

                                        inv.clickDelayCounter = 0;
                                    }
                                }
                            }
                            else if (hits[i].transform.parent != null && hits[i].transform.parent.GetComponent<enemyStats>() && !inv.mountedPet)
                            {
                                // A right click or the west button over an enemy orders every able
                                // pet to attack it, using the same rule as the command branch.
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                {
                                    for (int k = 0; k < petsReference.transform.childCount; k++)
                                    {
                                        CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                        if ((temp.enemyTarget != hits[i].transform.parent.gameObject) || (temp.interactionTargetType != 2))
                                        {
                                            if (temp.CheckIfPetCanDoAction())
                                            {
                                                inv.referenceAudioScript.PlaySFX("Set Pet Target", new Vector3(0, 0, 0), 0.5f, 1f);

                                                temp.enemyTarget = hits[i].transform.parent.gameObject;
                                                temp.interactionTarget = null;

                                                temp.setAStarPathTarget();
                                            }
                                        }
                                    }

                                    inv.clickDelayCounter = 0;
                                }
                            }
                            else if (hits[i].transform.GetComponentInParent<CreatureStats>() != null)
                            {
                                // Right-clicking a creature that is following the player makes it
                                // stop; this branch has no delay check.
                                if (hits[i].transform.GetComponentInParent<CreatureStats>().followingPlayer)
                                {
                                    hits[i].transform.GetComponentInParent<CreatureStats>().stopFollowingPlayer();
                                    inv.clickDelayCounter = 0;
                                }
                            }
                            else if ((hits[i].transform.GetComponent<InteractableRock>() != null) && !inv.mountedPet)
                            {
                                // Without a pet command, right clicks on rocks, stumps, mounds,
                                // doors and pots give the same gathering and door orders as the
                                // command branch.
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                {
                                    for (int k = 0; k < petsReference.transform.childCount; k++)
                                    {
                                        CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                        if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                        {
                                            if (temp.CheckIfPetCanDoAction())
                                            {
                                                inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                temp.interactionTarget = hits[i].transform.parent.gameObject;
                                                temp.enemyTarget = null;
                                                temp.setAStarPathTarget();
                                            }
                                        }
                                    }

                                    inv.clickDelayCounter = 0;
                                }
                            }
                            else if ((hits[i].transform.GetComponent<InteractableStump>() != null) && !inv.mountedPet)
                            {
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                {
                                    for (int k = 0; k < petsReference.transform.childCount; k++)
                                    {
                                        CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                        if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                        {
                                            if (temp.CheckIfPetCanDoAction())
                                            {
                                                inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                temp.interactionTarget = hits[i].transform.parent.gameObject;
                                                temp.enemyTarget = null;
                                                temp.setAStarPathTarget();
                                            }
                                        }
                                    }

                                    inv.clickDelayCounter = 0;
                                }
                            }
                            else if ((hits[i].transform.GetComponent<InteractableMound>() != null) && !inv.mountedPet)
                            {
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                {
                                    for (int k = 0; k < petsReference.transform.childCount; k++)
                                    {
                                        CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                        if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                        {
                                            if (temp.CheckIfPetCanDoAction())
                                            {
                                                inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                temp.interactionTarget = hits[i].transform.parent.gameObject;
                                                temp.enemyTarget = null;
                                                temp.setAStarPathTarget();
                                            }
                                        }
                                    }

                                    inv.clickDelayCounter = 0;
                                }
                            }
                            else if (hits[i].transform.name.Equals("Barn - Door") || hits[i].transform.name.Equals("Chicken Coop - Door"))
                            {
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                {
                                    if (inv.petsReference.transform.childCount > 0)
                                    {
                                        CreatureStats creatureStatsReference = inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();
                                        if (creatureStatsReference.CheckIfPetCanDoAction() && creatureStatsReference.interactionTarget != hits[i].transform.gameObject)
                                        {
                                            if (hits[i].transform.name.Equals("Barn - Door"))
                                            {
                                                if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf)
                                                    || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                                                {
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Door", new Vector3(0, 0, 0), 0.5f, 1f);
                                                    creatureStatsReference.interactionTarget = hits[i].transform.gameObject;
                                                    creatureStatsReference.setAStarPathTarget();
                                                }
                                                else
                                                {
                                                    inv.addPopUpToList3(creatureStatsReference.gameObject, "BoughtChicken", 1, true, creatureStatsReference.creatureName + " " + inv.TRRef.TRCS("doesn't want to enter the Barn.", true), true, 215);
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Player Cancel", new Vector3(0, 0, 0), 0.5f, 1f);
                                                }
                                            }
                                            if (hits[i].transform.name.Equals("Chicken Coop - Door"))
                                            {
                                                if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf)
                                                    || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                                                {
                                                    inv.addPopUpToList3(creatureStatsReference.gameObject, "BoughtChicken", 1, true, creatureStatsReference.creatureName + " doesn't want to enter the Coop.", true, 215);
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Player Cancel", new Vector3(0, 0, 0), 0.5f, 1f);
                                                }
                                                else
                                                {
                                                    inv.referenceAudioScript.PlaySFX("Set Pet Target Door", new Vector3(0, 0, 0), 0.5f, 1f);
                                                    creatureStatsReference.interactionTarget = hits[i].transform.gameObject;
                                                    creatureStatsReference.setAStarPathTarget();
                                                }
                                            }
                                        }
                                    }

                                    inv.clickDelayCounter = -50;
                                }
                            }
                            else if ((hits[i].transform.GetComponent<DestructableFixture>() != null) && !inv.mountedPet)
                            {
                                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                                {
                                    for (int k = 0; k < petsReference.transform.childCount; k++)
                                    {
                                        CreatureStats temp = petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                        if (temp.interactionTarget != hits[i].transform.parent.gameObject)
                                        {
                                            if (temp.CheckIfPetCanDoAction())
                                            {
                                                inv.referenceAudioScript.PlaySFX("Set Pet Target Gathering", new Vector3(0, 0, 0), 0.5f, 1f);

                                                petsReference.transform.GetChild(k).GetComponent<CreatureStats>().interactionTarget = hits[i].transform.parent.gameObject;
                                                petsReference.transform.GetChild(k).GetComponent<CreatureStats>().enemyTarget = null;
                                                petsReference.transform.GetChild(k).GetComponent<CreatureStats>().setAStarPathTarget();
                                            }
                                        }
                                    }

                                    inv.clickDelayCounter = 0;
                                }
                            }
                        }

                        // Special attack. The player must not be silenced and the hotbar item
                        // needs durabilityAmt of at least 100; the attack spends 100 of it. With
                        // the conserve card, 50 is given back and Update returns at once, which
                        // skips the hotbar refresh and the rest of the frame. For example, 230
                        // becomes 130, then 180.
                        if (inv.isPressed_SPAttack)
                        {
                            if (!inv.playerReference.GetComponent<playerStats>().status_silenced)
                            {
                                if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.childCount > 0)
                                {
                                    if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                                    {
                                        // Pickaxe special on "Bonus" objects or children of a
                                        // "Rock" in tool range, while neither pickaxe animation
                                        // runs. Setting the special flag stops a second pickaxe
                                        // special on a later hit in the same loop.
                                        if (inv.hotbarItemName.Contains("Pickaxe") && inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100 && !inv.charAnimationReference.doActionPickaxeAnimationSpecial && !inv.charAnimationReference.doActionPickaxeAnimation)
                                        {
                                            if (inv.playerCanMove)
                                            {
                                                if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                                {
                                                    if (hits[i].transform.name.Contains("Bonus"))
                                                    {
                                                        Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                        inv.savedInteractionV3 = temp;
                                                        inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                        // specialTempPos passes the same saved point to the
                                                        // special animation.
                                                        inv.charAnimationReference.specialTempPos = temp;

                                                        inv.charAnimationReference.attackingEnemy = false;
                                                        inv.charAnimationReference.doActionPickaxeAnimationSpecial = true;
                                                        inv.charAnimationReference.doActionPickaxeAnimationCounterSpecial = 0;

                                                        inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                        inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                        inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                        if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                        {
                                                            inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                            return;
                                                        }
                                                        else
                                                        {
                                                            // Without the card, the hotbar display is refreshed
                                                            // and the second durability image is set with 0.
                                                            inv.updateHotbarInfo();
                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
                                                        }

                                                        inv.clickDelayCounter = 0;
                                                    }
                                                    else if (hits[i].transform.parent != null && hits[i].transform.parent.name.Contains("Rock"))
                                                    {
                                                        Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                        inv.savedInteractionV3 = temp;
                                                        inv.savedInteractionGameObject = hits[i].transform.parent.gameObject;
                                                        // While questToDisplay is 102, each rock special
                                                        // adds one to specialAmtQuestReq1.
                                                        if (inv.questToDisplay == 102)
                                                        {
                                                            inv.specialAmtQuestReq1++;
                                                        }
                                                        inv.charAnimationReference.specialTempPos = temp;

                                                        inv.charAnimationReference.attackingEnemy = false;
                                                        inv.charAnimationReference.doActionPickaxeAnimationSpecial = true;
                                                        inv.charAnimationReference.doActionPickaxeAnimationCounterSpecial = 0;

                                                        inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                        inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                        inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                        if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                        {
                                                            inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                            return;
                                                        }
                                                        else
                                                        {
                                                            inv.updateHotbarInfo();
                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
                                                        }

                                                        inv.clickDelayCounter = 0;
                                                    }
                                                }
                                            }
                                        }
                                        // Special attack on an enemy with a Torch, Pickaxe, Axe,
                                        // Scythe or Hoe in combat range. Free pets are set on the
                                        // enemy, and each able pet has one chance in 30 to gain
                                        // exp.
                                        if (hits[i].transform.parent != null)
                                        {
                                            if (hits[i].transform.parent.GetComponent<enemyStats>() != null)
                                            {
                                                if (inv.hotbarItemName.Contains("Torch") || inv.hotbarItemName.Contains("Pickaxe") || inv.hotbarItemName.Contains("Axe") || inv.hotbarItemName.Contains("Scythe") || inv.hotbarItemName.Contains("Hoe"))
                                                {
                                                    if (inv.RayWithinPlayerCombatRange(hits[i]))
                                                    {
                                                        // target pets
                                                        if (inv.petsReference.transform.childCount > 0)
                                                        {
                                                            for (int k = 0; k < inv.petsReference.transform.childCount; k++)
                                                            {
                                                                CreatureStats temp = inv.petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
                                                                {
                                                                    if (temp.CheckIfPetCanDoAction())
                                                                    {
                                                                        if (temp.enemyTarget == null)
                                                                        {
                                                                            temp.enemyTarget = hits[i].transform.parent.gameObject;
                                                                            inv.petsReference.transform.GetChild(k).GetComponent<AIDestinationSetter>().target = hits[i].transform.parent;
                                                                        }

                                                                        // pet gain exp
                                                                        if (Random.Range(0, 30) == 0)
                                                                        {
                                                                            temp.gainExp(1);
                                                                            temp.UpdateCreatureGUI();
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                        // end target pets

                                                        // attack animation
                                                        inv.charAnimationReference.attackingEnemy = true;
                                                        inv.charAnimationReference.attackingNPC = false;

                                                        if (inv.hotbarItemName.Contains("Pickaxe"))
                                                        {
                                                            inv.charAnimationReference.doActionPickaxeAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionPickaxeAnimationCounterSpecial = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Axe"))
                                                        {
                                                            inv.charAnimationReference.doActionAxeAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionAxeAnimationCounterSpecial = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Scythe"))
                                                        {
                                                            inv.charAnimationReference.doActionScytheAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionScytheAnimationCounterSpecial = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Hoe"))
                                                        {
                                                            inv.charAnimationReference.doActionHoeAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionHoeAnimationCounterSpecial = 0;
                                                        }
                                                        else if (inv.hotbarItemName.Contains("Torch"))
                                                        {
                                                            inv.charAnimationReference.doActionSwingTorchAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionSwingTorchAnimationCounterSpecial = 0;
                                                        }

                                                        inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                        inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                        if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                        {
                                                            inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                            return;
                                                        }
                                                        else
                                                        {
                                                            inv.updateHotbarInfo();
                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
                                                        }

                                                        // end attack animation

                                                        inv.RotateTowardsObject(hits[i].transform.parent.gameObject);

                                                        inv.savedInteractionGameObject_Combat = hits[i].transform.parent.gameObject;

                                                        inv.clickDelayCounter = 0;
                                                    }
                                                }
                                            }
                                        }

                                        // Axe special on "Bonus" objects or interactable stumps.
                                        // Stumps save their parent as the target, while Bonus
                                        // objects save themselves.
                                        if (inv.hotbarItemName.Contains("Axe") && inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                                        {
                                            if (!inv.charAnimationReference.doActionAxeAnimationSpecial && !inv.charAnimationReference.doActionAxeAnimation)
                                            {
                                                if (inv.playerCanMove)
                                                {
                                                    if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                                    {
                                                        if (hits[i].transform.name.Contains("Bonus"))
                                                        {
                                                            Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                            inv.savedInteractionV3 = temp;
                                                            inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                            inv.charAnimationReference.specialTempPos = temp;

                                                            inv.charAnimationReference.attackingEnemy = false;
                                                            inv.charAnimationReference.doActionAxeAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionAxeAnimationCounterSpecial = 0;

                                                            inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                            inv.RotateTowardsObject(hits[i].transform.gameObject);


                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                            if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                            {
                                                                inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                                inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                                return;
                                                            }
                                                            else
                                                            {
                                                                inv.updateHotbarInfo();
                                                                inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
                                                                // Only the Bonus path plays the "Axe Bonus" sound,
                                                                // at the parent's position.
                                                                inv.referenceAudioScript.PlaySFX("Axe Bonus", hits[i].transform.parent.transform.position, 0.5f, 1f);
                                                            }

                                                            inv.clickDelayCounter = 0;
                                                        }
                                                        else
                                                        {
                                                            if (hits[i].transform.gameObject.GetComponent<InteractableStump>() != null)
                                                            {
                                                                if (hits[i].transform.gameObject.GetComponent<InteractableStump>().isInteractable)
                                                                {
                                                                    Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                                    inv.savedInteractionV3 = temp;
                                                                    inv.savedInteractionGameObject = hits[i].transform.parent.gameObject;

                                                                    inv.charAnimationReference.specialTempPos = temp;

                                                                    inv.charAnimationReference.attackingEnemy = false;
                                                                    inv.charAnimationReference.doActionAxeAnimationSpecial = true;
                                                                    inv.charAnimationReference.doActionAxeAnimationCounterSpecial = 0;

                                                                    inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                                    inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                                    inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                                    if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                                    {
                                                                        inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                                        inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                                        return;
                                                                    }

                                                                    inv.clickDelayCounter = 0;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (inv.hotbarItemName.Contains("Scythe") && inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                                        {
                                            // Scythe special on interactable weeds or on plants.
                                            // Plants also spawn the mining sparkle effect at the
                                            // hit point.
                                            if (!inv.charAnimationReference.doActionScytheAnimation && !inv.charAnimationReference.doActionScytheAnimationSpecial)
                                            {
                                                if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                                {
                                                    if (hits[i].transform.GetComponent<Weed>() != null)
                                                    {
                                                        if (hits[i].transform.GetComponent<Weed>().isInteractable)
                                                        {
                                                            Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                            inv.savedInteractionV3 = temp;
                                                            inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                            if (hits[i].transform.GetComponent<Weed>().weedType.Contains("Mushroom"))
                                                            {
                                                                inv.charAnimationReference.variationTargetedForSFX = 1;
                                                            }
                                                            else
                                                            {
                                                                inv.charAnimationReference.variationTargetedForSFX = 0;
                                                            }

                                                            inv.charAnimationReference.specialTempPos = temp;

                                                            inv.charAnimationReference.attackingEnemy = false;
                                                            inv.charAnimationReference.doActionScytheAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionScytheAnimationCounterSpecial = 0;

                                                            inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                            inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                            if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                            {
                                                                inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                                inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                                return;
                                                            }

                                                            inv.clickDelayCounter = 0;
                                                        }
                                                    }
                                                    else if (hits[i].transform.GetComponent<PlantLogic>() != null)
                                                    {
                                                        Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                        inv.savedInteractionV3 = temp;
                                                        inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                        Instantiate(inv.miningSparkleClickEffectPrefab, temp, Quaternion.identity);

                                                        inv.charAnimationReference.variationTargetedForSFX = 0;
                                                        inv.charAnimationReference.specialTempPos = temp;

                                                        inv.charAnimationReference.attackingEnemy = false;
                                                        inv.charAnimationReference.doActionScytheAnimationSpecial = true;
                                                        inv.charAnimationReference.doActionScytheAnimationCounterSpecial = 0;

                                                        inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                        inv.RotateTowardsObject(hits[i].transform.gameObject);


                                                        inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                        if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                        {
                                                            inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special TP. Conserved Half of Tool TP.", true, 215);
                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                            return;
                                                        }

                                                        inv.clickDelayCounter = 0;
                                                    }
                                                }
                                            }
                                        }
                                        else if (inv.hotbarItemName.Contains("Hoe") && inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                                        {
                                            if (!inv.charAnimationReference.doActionHoeAnimation && !inv.charAnimationReference.doActionHoeAnimationSpecial && !inv.charAnimationReference.doActionHoeMoundAnimation && !inv.charAnimationReference.doActionHoeMoundAnimationSpecial && !inv.charAnimationReference.doActionEatingAnimation)
                                            {
                                                // The hoe special only fires when the hover pass
                                                // left cursorType at 17, which it sets for mounds
                                                // the hoe can work. Bonus objects also raise
                                                // aboutToUseMoundSpecial and play the hoe sound.
                                                if (inv.ControllerCursor_Script_MouseCursorRef.cursorType == 17)
                                                {
                                                    if (inv.RayWithinPlayerInteractionRange_Tools(hits[i]))
                                                    {
                                                        if (hits[i].transform.name.Contains("Bonus"))
                                                        {
                                                            inv.referenceAudioScript.PlaySFX("Hoe", hits[i].transform.parent.transform.position, 0.5f, 1f);

                                                            Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                            inv.savedInteractionV3 = temp;
                                                            inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                            inv.charAnimationReference.aboutToUseMoundSpecial = true;
                                                            inv.charAnimationReference.specialTempPos = temp;

                                                            inv.charAnimationReference.attackingEnemy = false;
                                                            inv.charAnimationReference.doActionHoeMoundAnimationSpecial = true;
                                                            inv.charAnimationReference.doActionHoeMoundAnimationCounterSpecial = 0;

                                                            inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                            inv.RotateTowardsObject(hits[i].transform.gameObject);


                                                            inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                            if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                            {
                                                                inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                                inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                                return;
                                                            }
                                                            else
                                                            {
                                                                inv.updateHotbarInfo();
                                                                inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
                                                            }

                                                            inv.clickDelayCounter = 0;
                                                            // The Bonus path ends the scan after one special.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if (hits[i].transform.parent.name.Contains("Mound"))
                                                            {
                                                                Vector3 temp = new Vector3(hits[i].point.x, hits[i].point.y, hits[i].transform.position.z - 0.15f);
                                                                inv.savedInteractionV3 = temp;
                                                                inv.savedInteractionGameObject = hits[i].transform.gameObject;

                                                                inv.charAnimationReference.specialTempPos = temp;

                                                                inv.charAnimationReference.attackingEnemy = false;
                                                                inv.charAnimationReference.doActionHoeMoundAnimationSpecial = true;
                                                                inv.charAnimationReference.doActionHoeMoundAnimationCounterSpecial = 0;

                                                                inv.AddToCardQuestValue("Special Ability Tutorial", 1, 0);

                                                                inv.RotateTowardsObject(hits[i].transform.gameObject);

                                                                inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt - 100;
                                                                if (inv.CardBonus_ConserveToolSpecialTp >= 1)
                                                                {
                                                                    inv.addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.", true, 215);
                                                                    inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt + 50;
                                                                    return;
                                                                }
                                                                else
                                                                {
                                                                    inv.updateHotbarInfo();
                                                                    inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
                                                                }

                                                                inv.clickDelayCounter = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }



            // Using the item held on the mouse. This needs a left click,
            // CheckIfCurrentlyDoingAnimation returning true, a cursor that is not the feed type 9,
            // and the delay to have passed. The feed type check lets feeding take priority. The
            // first matching name test wins.
            if (inv.itemIsPickedUp)
            {
                bool ItemToolActivated = false;

                if (NewInputSecondAttempt.inst.LeftClick_Input == true)
                {
                    if (inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.ControllerCursor_Script_MouseCursorRef.cursorType != 9)
                    {
                        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                        {
                            // Any exception in this block is caught and logged, so a missing
                            // ItemData under the picked-up holder does not stop the rest of the
                            // frame.
                            try
                            {
                                string pickedUpItemName = inv.referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>().itemName;
                                // "Seed Extractor Blueprint" is tested before " Seeds" and "
                                // Sapling". It calls useBlueprint with the same arguments as the
                                // other blueprints.
                                if (pickedUpItemName.Equals("Seed Extractor Blueprint") && !inv.playerAnimationReference.doActionPlacingFixtureAnimation)
                                {
                                    inv.useBlueprint(true, false);
                                    inv.clickDelayCounter = 0;
                                    ItemToolActivated = true;
                                }
                                else if (pickedUpItemName.Contains(" Seeds") && !inv.playerAnimationReference.doActionSowingSeedsAnimation)
                                {
                                    inv.plantSeeds(true, false);
                                    inv.clickDelayCounter = 0;
                                    ItemToolActivated = true;
                                }
                                else if (pickedUpItemName.Contains(" Sapling") && !inv.playerAnimationReference.doActionPlantingSaplingAnimation)
                                {
                                    inv.plantSapling(true, false);
                                    inv.clickDelayCounter = 0;
                                    ItemToolActivated = true;
                                }
                                else if (pickedUpItemName.Contains(" Blueprint") && !inv.playerAnimationReference.doActionPlacingFixtureAnimation)
                                {
                                    inv.useBlueprint(true, false);
                                    inv.clickDelayCounter = 0;
                                    ItemToolActivated = true;
                                }
                                else if ((pickedUpItemName.Contains("Compost") || pickedUpItemName.Contains("compost")) && !inv.playerAnimationReference.doActionPlantingSaplingAnimation)
                                {
                                    inv.useCompost(true, false);
                                    inv.clickDelayCounter = 0;
                                    ItemToolActivated = true;
                                }
                                else if (pickedUpItemName.Contains("Bag of ") && !inv.playerAnimationReference.doActionPlantingSaplingAnimation)
                                {
                                    // The bag contents map to AddSandClaySilt indexes: 0 for sand,
                                    // 1 for clay, 2 for silt. A bag matching none of these still
                                    // resets the delay.
                                    if (pickedUpItemName.Contains("Sand"))
                                    {
                                        inv.AddSandClaySilt(0, true, false);
                                    }
                                    else if (pickedUpItemName.Contains("Clay"))
                                    {
                                        inv.AddSandClaySilt(1, true, false);
                                    }
                                    else if (pickedUpItemName.Contains("Silt"))
                                    {
                                        inv.AddSandClaySilt(2, true, false);
                                    }
                                    inv.clickDelayCounter = 0;
                                    ItemToolActivated = true;
                                }
                                else if (inv.CheckIfItemIsBomb(pickedUpItemName))
                                {
                                    // The two-bombs card calls UseBomb one extra time before the
                                    // normal call.
                                    if (inv.CardBonus_ToDropTwoBombsAsOne >= 1)
                                    {
                                        inv.addPopUpToList("Card Pack", 1, true, "To Drop Two Bombs As One.", true, 215);
                                        inv.UseBomb(false, false);
                                    }
                                    inv.UseBomb(false, false);
                                    inv.clickDelayCounter = 0;
                                    ItemToolActivated = true;
                                }
                            }
                            catch (System.Exception error)
                            {
                                Debug.Log("Error: " + error);
                            }
                        }
                    }
                }
                else
                {
                    // Without a click, a bomb held outside the placement range shows the
                    // can't-place cursor with type 29.
                    if (inv.itemIsPickedUp)
                    {
                        if (inv.CheckIfItemIsBomb(inv.selectedInventoryItemReference.itemName))
                        {
                            if (!inv.ReturnTrueIfCanPlaceBombRange())
                            {
                                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.cantPlaceCursor;
                                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 29;
                            }
                        }
                    }
                }
            }
        }

        // Cleared on every frame before PickedUpItem_Visualization, which may set it again. Hotbar
        // tools only run when nothing is being held with the mouse. These lines run even when the
        // main gate failed.
        inv.holdingWithMouse = false;

        inv.PickedUpItem_Visualization();

        if (!inv.holdingWithMouse)
            inv.UseHotbarTools();

        // Furniture edit mode: a right click picks up a placed interior object through a 3D
        // raycast of up to 50 units. This only happens when nothing is on the mouse and no ghost
        // exists.
        if (Mouse.current.rightButton.wasPressedThisFrame && inv.FurnitureEditMode)
        {
            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
            {
                if (!inv.itemIsPickedUp)
                {
                    if (!inv.referenceTo_ObjectPlacement.ghostObjectSpawned)
                    {
                        RaycastHit[] hits;
                        Ray furnitureRay = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));

                        hits = Physics.RaycastAll(furnitureRay, 50);

                        for (var i = 0; i < hits.Length; i++)
                        {
                            if (hits[i].transform.GetComponent<ObjectData>() != null)
                            {
                                // Top and kitchen cabinets stop the scan, unless the name also
                                // contains "Sink" or "Hood", so they cannot be picked up this way.
                                if (!hits[i].transform.name.Contains("Sink") && !hits[i].transform.name.Contains("Hood"))
                                {
                                    if (hits[i].transform.name.Contains("Top Cabinet") || hits[i].transform.name.Contains("Kitchen Cabinet"))
                                    {
                                        break;
                                    }
                                }

                                // An object with any child carrying ObjectData is skipped.
                                bool HasChildContainingObject = false;
                                if (hits[i].transform.childCount > 0)
                                {
                                    for (int k = 0; k < hits[i].transform.childCount; k++)
                                    {
                                        if (hits[i].transform.GetChild(k).GetComponent<ObjectData>())
                                        {
                                            HasChildContainingObject = true;
                                            break;
                                        }
                                    }
                                }

                                if (!HasChildContainingObject)
                                {
                                    inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(0, 0, 0), 0.5f, 1f);

                                    inv.referenceTo_ObjectPlacement.fixtureName = hits[i].transform.name;
                                    // The blueprint name is rebuilt as "Interior <name>
                                    // Blueprint", the same form the shop hover shortens.
                                    inv.referenceTo_ObjectPlacement.blueprintName = "Interior " + hits[i].transform.name + " Blueprint";

                                    // Fireplaces, except poker objects, pass their fuel to the
                                    // ghost through the RepairThis under child 0. Every other
                                    // object resets the fuel to 0.
                                    if (hits[i].transform.name.Contains("Fireplace") && !hits[i].transform.name.Contains("Pokers"))
                                    {
                                        inv.referenceTo_ObjectPlacement.fuelAmt = hits[i].transform.GetChild(0).transform.GetComponentInChildren<RepairThis>().fuelAmt;
                                    }
                                    else
                                    {
                                        inv.referenceTo_ObjectPlacement.fuelAmt = 0;
                                    }


                                    // Set3dInteriorObjectReference is called with the object's
                                    // name before the ghost is created.
                                    inv.Set3dInteriorObjectReference(hits[i].transform.name);

                                    // The ghost is flagged, created and given the original's
                                    // rotation before the original object is destroyed. Update
                                    // then returns, so only one object is picked up per click.
                                    inv.referenceTo_ObjectPlacement.ghostObjectSpawned = true;

                                    inv.referenceTo_ObjectPlacement.SG_InstantiateGhostObject();
                                    inv.referenceTo_ObjectPlacement.ghostObject.transform.rotation = hits[i].transform.rotation;

                                    Destroy(hits[i].transform.gameObject);

                                    inv.clickDelayCounter = 0;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
