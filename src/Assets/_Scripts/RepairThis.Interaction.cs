/*
 * Builds the information panel and the click behaviour for the fixture under the cursor, and then
 * carries out whatever a left or right click on that fixture should do. Each call clears the five
 * text lines of inv.repairingInformationTextReference2 and stores the item the player holds in the
 * shared field tItemData. It then fills the lines in one of two ways: with repair progress, or
 * with a prompt chosen by this.Type. Input is handled later in the same call. Right click takes
 * precedence over left click, and most actions wait on inv.clickDelayCounter and set it back to 0
 * once they fire. A final step for gemstone fruit slots runs after all of this and overrides the
 * panel whether or not the fixture is repaired.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering.PostProcessing;
using System;
using Random = UnityEngine.Random;

public partial class RepairThis : MonoBehaviour
{
	/// <summary>
	/// The whole panel is rebuilt on every call, and the click checks read the current flags of
	/// NewInputSecondAttempt.inst, so each call reflects the input of that moment only. The method
	/// assumes repairingInformationTextReference2 has at least five children, indexed 0 to 4, each
	/// holding a TextMeshPro. GetChild throws for a missing index, and GetComponent returns null
	/// for a missing text component. Children 0 to 2 normally hold repair rows or secondary lines,
	/// child 3 the main prompt and child 4 a heading. Several branches rearrange these roles.
	/// </summary>
	public void CheckForInteractionWithRepairableFixture()
	{
		// Input prompts bound to the five lines in an earlier call are removed first. Without
		// this, a binding from another fixture or another branch would stay on a line that this
		// call leaves alone or fills with plain text.
		InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(0), 0);
        InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(1), 0);
        InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(2), 0);
        InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(3), 0);
        InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(4), 0);

		// tItemData is a field, not a local. The held item found here is therefore what the sell,
		// burn and add popups and all the click handlers later in this call read. Resetting it to
		// null means "holding nothing" whenever neither source below gives an item.
		tItemData = null;
		// Branches that show a world-space popup, or a GUI of their own, set this to true. While
		// it stays false, the top panel is activated once the type branches are done.
		bool popupDisplayed = false;

		// An item picked up with the cursor wins over the hotbar. The selected hotbar slot counts
		// only when nothing is picked up, and only if that slot has a child, so an empty slot
		// leaves tItemData null.
		if (inv.itemIsPickedUp == true)
		{
			// The reference is used directly, with no copy. When the handlers below destroy the
			// item or change its stack, they act on the very object the player is holding.
			tItemData = inv.selectedInventoryItemReference;
		}
		else
		{
			// hotbarLocation indexes the children of referenceTo_InventorySlots, so it must lie
			// between 0 and that child count minus 1, or GetChild throws.
			if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.childCount > 0)
			{
				// GetComponentInChildren searches the slot object and then its descendants, so the
				// first ItemData found under the slot becomes the held item.
				tItemData = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.GetComponentInChildren<ItemData>();
			}	
		}
		// A general store shipping bin skips the repair stage and shows its sale prompt even while
		// repaired is false. Any other unrepaired fixture falls through to the repair-requirements
		// branch further down.
		if (repaired == true || this.isGeneralStoreShippingBin == true)
		{
			// A repaired fixture with turnedOn true fills nothing in this branch, so the panel is
			// neither filled nor activated for it in this call. The general store bin passes this
			// check whatever turnedOn holds.
			if (turnedOn == false || this.isGeneralStoreShippingBin == true)
			{
				// This is the default layout for a working fixture. Only the main line, child 3,
				// is visible, and the heading and the three lower lines are hidden. Branches
				// further down switch lines back on when they need more than one.
				inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);
				inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
				inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(false);
				inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(false);
				inv.repairingInformationTextReference2.transform.GetChild(0).gameObject.SetActive(false);

                // The heading takes the name of this object's parent, not of this object. The
                // parent's GameObject name is therefore what the fixture is called on screen, and
                // it is also the name that the Crafting Station, Television and Kitchen Stove
                // click cases test.
                inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T(this.transform.parent.name, inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());

                // A usingText that contains "Click" becomes a left-mouse key prompt once the word
                // is removed. For example, "Click to Sit" becomes SetAction(Mouse0, "to Sit").
                // Only "Click " with its trailing space is removed. Any other usingText is shown
                // as plain text with no key binding. Many type branches below overwrite child 3
                // afterwards.
                if (usingText.Contains("Click"))
				{
					InputUtility.SetAction(KeyCode.Mouse0, usingText.Replace("Click ", ""), inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
                }
                else
                {
                    // Plain lines pass through inv.TRRef.T together with the TextMeshPro they end
                    // up in. Every plain-text line in this method uses the same pattern.
                    inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(usingText, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                }	

				// The lower three lines are emptied so that repair rows from an earlier fixture
				// cannot show through. Branches that need these lines refill and reactivate them
				// after this point.
				inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
				inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
				inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";

				// The chain below picks at most one branch by this.Type, and types not listed keep
				// the default usingText prompt. The chain ends at the MineLadder case. The
				// Fireplace case, the popup check and the shipping bin hover that follow are
				// separate ifs and always get evaluated.
				if (this.Type.Equals(Types.ShippingBin))
				{
                    // The general store bin sells at a store multiplier and calls the result a
                    // sale. The regular bin ships at the item's own value. Both show a right-click
                    // popup and the per-item price on child 3. The item is only taken in by the
                    // right-click handler further down.
                    if (this.isGeneralStoreShippingBin == true)
                    {
                        // When nothing is held, the general store bin keeps only its usingText
                        // prompt. No open-bin prompt is set for it, because it has no left-click
                        // action.
                        if (tItemData != null)
                        {
                            // tItemData2 is an alias of the same ItemData, used only for the price
                            // text. Both names point to one object.
                            ItemData tItemData2 = tItemData;

                            // rejectShipping is tested before the price, so a flagged item is
                            // reported as "can't be sold" whatever its value or the multiplier.
                            if (tItemData2.rejectShipping == true)
                            {
                                inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T("can't be sold.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                            }
                            else
                            {
                                // The item counts as sellable only when the multiplier lowers its
                                // value: value > value * multiplier holds for a positive value
                                // with a multiplier below 1. With value 100 and multiplier 0.5,
                                // 100 > 50 passes. A multiplier of 1 or more, or a value of 0,
                                // falls to the "can't be sold" text.
                                if (tItemData2.value > (float)tItemData2.value * inv.Return_GeneralStoreShippingBinSaleMultiplier())
                                {
                                    // The per-item price is value times the store multiplier times
                                    // the item's SpecialItemValueModifier, truncated by the int
                                    // cast. With value 100, multiplier 0.5 and modifier 1.2, the
                                    // price is 100 * 0.5 * 1.2 = 60.
                                    int itemBonusValue = (int)((float)tItemData2.value * inv.Return_GeneralStoreShippingBinSaleMultiplier() * tItemData2.SpecialItemValueModifier);

                                    // Truncation can bring a small price down to 0. For example,
                                    // value 1 at multiplier 0.5 gives 0.5, which the cast makes 0,
                                    // so every sellable item is raised to at least $1.
                                    if (itemBonusValue <= 0) { itemBonusValue = 1; }

                                    if (tItemData != null)
                                    {
                                        // The popup advertises Mouse1, the right button, which
                                        // matches the right-click handler that actually puts the
                                        // item into the bin. Its position comes from the
                                        // FirePlaceMultilayer offset in IngameSettings.
                                        InputUtility.DisplayPopup(this.transform, KeyCode.Mouse1, inv.TRRef.T("Sell", true) + " " + inv.TRRef.T(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.FirePlaceMultilayer);
                                    }

                                    // The shown amount is per item, followed by "each". No total
                                    // is computed for a stack here.
                                    inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T("will sell for $", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + itemBonusValue.ToString() + " " + inv.TRRef.T("each.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                                }
                                else
                                {
                                    // This branch is reached for a value of 0 or less, or whenever
                                    // the multiplier is 1 or more, since the price would then not
                                    // be below the item's value.
                                    inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T("can't be sold.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                                }
                            }
                        }
                    }
                    else if (tItemData != null)
					{
						// The regular bin accepts any held item with a positive value. A value of
						// 0 or less shows "can't ship", and the right-click handler plays the
						// denied sound instead of taking the item.
						ItemData tItemData2 = tItemData;

						// Unlike the general store bin, rejectShipping is not consulted here. Only
						// the item's value decides the text.
						if (tItemData2.value > 0)
						{
                            // The shipping price ignores any store multiplier. Value 40 with
                            // modifier 1.5 gives 60, and any price that truncates to 0 is raised
                            // to 1.
                            int itemBonusValue = (int)((float)tItemData2.value * tItemData2.SpecialItemValueModifier);

                            if (itemBonusValue <= 0) { itemBonusValue = 1; }

                            if (tItemData != null)
                            {
                                InputUtility.DisplayPopup(this.transform, KeyCode.Mouse1, inv.TRRef.T("Sell", true) + " " + inv.TRRef.T(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.FirePlaceMultilayer);
                            }

                            // The price shown is per item, as at the general store. The text ends
                            // with "." in place of "each.".
                            inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T("will ship for $", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + itemBonusValue.ToString() + inv.TRRef.T(".", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                        }
						else
						{
							// Items worth 0 or less get this line instead of a price, and the
							// open-bin prompt still follows on child 2.
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T("can't ship.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}

						// With an item held, child 3 carries the shipping price, so the open-bin
						// prompt moves down to child 2. That line is switched on again because the
						// default layout hid it.
						InputUtility.SetAction(KeyCode.Mouse0, "to Open Shipping Bin.", inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>(), 0, "");
						inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(true);
					}
					else
					{
						// With nothing held, the open-bin prompt takes the main line and child 2
						// stays hidden.
						InputUtility.SetAction(KeyCode.Mouse0, "to Open Shipping Bin.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
					}
				}
				else if (this.Type.Equals(Types.TicketMachine))
				{
					// Holding nothing shows a general invitation. Holding anything other than the
					// four ticket names shows a refusal.
					if (tItemData != null)
					{
						ItemData tItemData2 = tItemData;

						// Each ticket colour is worth a fixed number of plain tickets: 1, 25, 50
						// or 100. The text shows the stack size and, for coloured tickets, the
						// total; 4 Green Arcade Tickets show 4 and then 100. The left-click
						// handler repeats the same table when it credits the tickets, so the two
						// must be changed together. Names are compared exactly and are
						// case-sensitive.
						if (tItemData2.itemName.Equals("Arcade Ticket"))
						{
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Insert", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + "" + tItemData2.stackAmt.ToString() + " " + inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + inv.TRRef.T("s.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
						else if (tItemData2.itemName.Equals("Green Arcade Ticket"))
						{
							// The total is stackAmt * 25, computed as an int. A stack of 3 Green
							// tickets shows 75.
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Insert", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + "" + tItemData2.stackAmt.ToString() + " " + inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + inv.TRRef.T("s", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + "" + (tItemData2.stackAmt * 25).ToString() + inv.TRRef.T(".", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
						else if (tItemData2.itemName.Equals("Purple Arcade Ticket"))
						{
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Insert", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + "" + tItemData2.stackAmt.ToString() + " " + inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + inv.TRRef.T("s", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + "" + (tItemData2.stackAmt * 50).ToString() + inv.TRRef.T(".", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
						else if (tItemData2.itemName.Equals("Gold Arcade Ticket"))
						{
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Insert", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + "" + tItemData2.stackAmt.ToString() + " " + inv.TRRef.T(tItemData2.itemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + inv.TRRef.T("s", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + "" + (tItemData2.stackAmt * 100).ToString() + inv.TRRef.T(".", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
						else
						{
							// Any other held item only gets a refusal here. Clicking with it plays
							// the denied sound and shows a "Can't Insert" popup in the handler
							// below.
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Arcade Tickets only please.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
					}
					else
					{
						// This is the resting text when no item is held at all; a left click in
						// this state does nothing.
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Insert Arcade Tickets Here.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
				}
				else if (this.Type.Equals(Types.TicketCraneButton))
				{
					// Purchases are offered only while the crane's GameState is 0. Any other value
					// shows the busy text, and the click handler makes the same test first, so no
					// tickets are spent while it is not 0.
					if (inv.TicketCraneLogicRef.GameState == 0)
					{
						// This button's stock is the child count of the PrizesRef child at index
						// TicketCraneButtonNumber. The number must be a valid child index, or
						// GetChild throws.
						if (inv.TicketCraneLogicRef.PrizesRef.transform.GetChild(this.TicketCraneButtonNumber).transform.childCount > 0)
						{
							// Only tickets already stored count here. Tickets still sitting in the
							// inventory are not added, unlike the BuyWithTickets purchase check.
							if (inv.StoredArcadeTickets >= this.TicketCraneButtonCost)
							{
								// The text only switches between an offer and a requirement. The
								// tickets are removed by the click handler.
								inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Buy Prize for", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + this.TicketCraneButtonCost.ToString() + " " + inv.TRRef.T("Arcade Tickets.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
							}
							else
							{
								inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = this.TicketCraneButtonCost.ToString() + " " + inv.TRRef.T("Arcade Tickets Required.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
							}
						}
						else
						{
							// An empty prize slot takes precedence over the ticket count, so the
							// out-of-stock text shows even when the player could afford the prize.
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Prize Is Out Of Stock!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
					}
					else
					{
						// The busy text replaces every other crane message while GameState is not
						// 0.
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Prize Crane is Busy.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
				}
				else if (this.Type.Equals(Types.BuyWithTickets))
				{
					// The prize for sale is the ItemData under this fixture, not the held item.
					// Its itemName becomes the heading and its price is the ticket cost. The
					// fixture must have such a child; otherwise tItemData2 is null and the next
					// lines throw.
					ItemData tItemData2 = this.GetComponentInChildren<ItemData>();

					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					// The heading takes the raw itemName, without passing through TRRef, unlike
					// most other lines.
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = tItemData2.itemName;

					if (inv.CardBonus_CheaperArcadePrizes >= 1)
					{
						// A CardBonus_CheaperArcadePrizes of 1 or more gives a flat 25% off,
						// truncated: price 30 becomes (int)22.5 = 22. The click handler computes
						// the same figure, so the shown and charged amounts agree.
						int discountedPrice = (int)((float)tItemData2.price * 0.75f);

						if (inv.StoredArcadeTickets >= tItemData2.price)
						{
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("(25% Discount) Costs", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + discountedPrice.ToString() + " " + inv.TRRef.T("Arcade Tickets.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
						else
						{
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("(25% Discount) Requires", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + discountedPrice.ToString() + " " + inv.TRRef.T("Arcade Tickets.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
					}
					else
					{
						if (inv.StoredArcadeTickets >= tItemData2.price)
						{
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Costs", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + tItemData2.price.ToString() + " " + inv.TRRef.T("Arcade Tickets.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
						else
						{
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Requires", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + tItemData2.price.ToString() + " " + inv.TRRef.T("Arcade Tickets.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
						}
					}
				}
				else if (this.Type.Equals(Types.Fridge))
				{
					// The fridge tells a cursor pick-up apart from a hotbar selection. Only a
					// picked-up food item gets the add prompt, and a hotbar item, even food, gets
					// the open prompt from the else branch.
					if (tItemData != null && inv.itemIsPickedUp == true)
					{
						ItemData tItemData2 = tItemData;

						// isFood is the only test. Any picked-up item flagged as food can go in,
						// whatever its name.
						if (tItemData2.isFood)
						{
							// The add prompt is built from three TRCS parts: "to Add", the item
							// name and "to Fridge.". The item is actually stored by AddToFridge in
							// the click handler.
							InputUtility.SetAction(KeyCode.Mouse0, inv.TRRef.TRCS("to Add", true) + " " + inv.TRRef.TRCS(tItemData2.itemName, true) + " " + inv.TRRef.TRCS("to Fridge.", true), inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
						}
						else
						{
							InputUtility.SetAction(KeyCode.Mouse0, "to Open Fridge", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
                        }
						inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(true);
					}
					else
					{
						// With nothing picked up, the prompt only offers to open the fridge. The
						// click handler then needs the counter above 25 before it opens.
						InputUtility.SetAction(KeyCode.Mouse0, "to Open Fridge", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
					}
				}
				else if (this.Type.Equals(Types.StorageBin))
				{
					// Storage bins keep no state in this method. The prompt is fixed, and
					// OpenStorageBin runs on click.
					InputUtility.SetAction(KeyCode.Mouse0, "to Open Storage Shed.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.Well))
				{
					// Matching is by substring of inv.hotbarItemName, so any selected item whose
					// name contains "Watering Can" counts. The durability tested below is read
					// from the selected hotbar slot, not from a picked-up item.
					if (inv.hotbarItemName.Contains("Watering Can"))
					{
						GameObject tempChild = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
						// While the refill animation runs, the line loses its key binding and
						// shows "...".
						if (inv.playerAnimationReference.doActionWateringCanRefillAnimation == true)
						{
                            InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(3), 0);
							
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = "...";
						}
						else if (tempChild.transform.GetComponentInChildren<ItemData>().durabilityAmt2 < tempChild.transform.GetComponentInChildren<ItemData>().durabilityAmtMax2)
						{
							InputUtility.SetAction(KeyCode.Mouse0, inv.TRRef.TRCS("to Refill", true) + " " + inv.TRRef.TRCS(inv.hotbarItemName, true) + inv.TRRef.TRCS(".", true), inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
						}
						else
						{
                            InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(3), 0);
							// A full can also loses the key binding, so the text is informational
							// only.
							inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.TRCS("'Watering Can is Full'", true);
						}
					}
					else
					{
                        InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(3), 0);
						// Without a watering can in the selected slot, the well only shows a hint
						// line with no binding.
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.TRCS("Refill your Watering Can Here.", true);
					}
				}
				else if (this.Type.Equals(Types.InfoSign))
				{
					// Info signs show their own infoText field through TRCS instead of usingText.
					// The text is the fixture's only content and has no key binding.
					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.TRCS(this.infoText, true);
				}
				else if (this.Type.Equals(Types.SlotMachine))
				{
					// Each cabinet prompt states its price in fixed text: $10, $150, $50 or $100.
					// The click handlers write a separate cost label when the game opens (10, 150,
					// 50, 100), so a price change has to be made in both places.
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $10.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.PrizeWheel))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.SlimeHoops))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $150.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.CraneGame))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $150.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
                else if (this.Type.Equals(Types.BidOnAuction))
                {
                    InputUtility.SetAction(KeyCode.Mouse0, "To Bid", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
                }
				else if (this.Type.Equals(Types.RedeemGumball))
				{
					// This check does not use tItemData. It reads the first child of the picked-up
					// holder directly, or else the selected hotbar slot. Holding a Prize Gumball
					// decides only whether the text is bound to a click, since both cases show the
					// same words.
					bool holdingPrizeGumball = false;

					if (inv.itemIsPickedUp == true)
					{
						// referenceTo_PickedUpInventoryHolder must have a child with an ItemData
						// while itemIsPickedUp is true, or this lookup throws.
						if (inv.referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>().itemName.Equals("Prize Gumball") == true)
						{
							holdingPrizeGumball = true;
						}
					}
					else
					{
						if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.childCount > 0)
						{
							if(inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>().itemName.Equals("Prize Gumball") == true)
							{
								holdingPrizeGumball = true;
							}
						}
					}

					if (holdingPrizeGumball == true)
					{
						// Holding a Prize Gumball binds the text to left click. The click handler
						// calls inv.DestroyGumball whenever the counter is above 3.
						InputUtility.SetAction(KeyCode.Mouse0, "Redeem Prize Gumball's Here", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
					}
					else
					{
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Redeem Prize Gumball's Here", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
				}
				else if (this.Type.Equals(Types.PlaySFXWhenClicked))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "to Interact!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.EarlyAccessWIP))
				{
					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Early Access! This area is awaiting a makeover, but it's fully operational!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
				}
				else if (this.Type.Equals(Types.EarlyAccessWIP2))
				{
					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Early Access! This zone isn't finished yet!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
				}
				else if (this.Type.Equals(Types.CookingFestivalSubmission))
				{
					// The prompt changes once inv.CookingFestivalRecipeSubmitted holds any
					// non-empty string. null and "" both count as nothing submitted.
					if (string.IsNullOrEmpty(inv.CookingFestivalRecipeSubmitted))
					{
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Submit your culinary gem to the Chef here!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
					else
					{
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Voila! Your delectable creation has been whisked away for the Chef's Simons judgement!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
				}
				else if (this.Type.Equals(Types.FishingFestivalSubmission))
				{
					// Either measurement being 0 counts as no entry yet. Both weight and length
					// must be non-zero for the submitted text to show.
					if (inv.FishingCompetition_Player_Weight == 0 || inv.FishingCompetition_Player_Length == 0)
					{
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Submit your Prize Anglerfish Here!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
					else
					{
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Your Anglerfish has been Submitted!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
				}
				else if (this.Type.Equals(Types.CoinPusher))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $10.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.TargetShooting))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $150.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.TargetShooting2))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.ChickenDance))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.ChickenDance2))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $100.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.SpringPlantingFestival_CutsceneTrigger))
				{
					// Every festival trigger shows the same heading on child 4, switches that line
					// back on and binds the open prompt to child 3. The festivals differ only in
					// which confirm menu the click handler opens.
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.CherryBlossomFestival_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.ChickenFestival_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.FireworksCelebration_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.FishingFestival_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.BeachDance_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.CowFestival_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.CookingFestival_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.PumpkinFestival_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.RareLivestockAuction_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.RamenEatingCompetition_CutsceneTrigger))
				{
                    inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
                    InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.WinterFestival_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.NewYearsCelebration_CutsceneTrigger))
				{
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Tap into the Festival Spirit", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(true);
					InputUtility.SetAction(KeyCode.Mouse0, "to Open the Cutscene GUI!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.HungryCows))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $150.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.PickaxePower))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $50.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.PickaxePower2))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.Chopper))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $50.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.Chopper2))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.Snowboarding))
				{
					InputUtility.SetAction(KeyCode.Mouse0, "To Play. Each Game Costs $150.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.Racing))
				{
					// Racing and training always use the first child of petsReference and its
					// CreatureStats. With no pets, nothing is set for this fixture, and the panel
					// keeps its usingText prompt.
					if (inv.petsReference.transform.childCount > 0)
					{
						CreatureStats tCStats = inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();

						// Training is told apart from racing by the order of the
						// RacingLogic.raceTypes enum. Every value at or after
						// Training_Pulling_FlatGround counts as training, and values before it
						// count as races. A new value inserted out of this order takes the wrong
						// branch here and in the click handler. A pet may train 3 times a day:
						// timesTrainedToday values of 0, 1 and 2 pass.
						if (this.raceType >= RacingLogic.raceTypes.Training_Pulling_FlatGround && tCStats.timesTrainedToday < 3)
						{
							// The money test only chooses between "for $" and "requires $"
							// wording. Popups exist for flat ground and uphill only, so other
							// training values in this range set no popup and leave popupDisplayed
							// false.
							if (inv.playerReference.GetComponent<playerStats>().money >= costToRaceOrTrain)
							{
								if (raceType.Equals(RacingLogic.raceTypes.Training_Pulling_FlatGround))
								{
									popupDisplayed = true;
									// Racing popups use the EditModePickup offset and set
									// popupDisplayed, so the top panel stays off for them.
									InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.T("Train on Flat Ground for $", true) + costToRaceOrTrain.ToString(), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
								}
								else if (raceType.Equals(RacingLogic.raceTypes.Training_Pulling_UpHill))
								{
									popupDisplayed = true;
									InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.T("Train on Hill for $", true) + costToRaceOrTrain.ToString(), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
								}
							}
							else
							{
								if (raceType.Equals(RacingLogic.raceTypes.Training_Pulling_FlatGround))
								{
									popupDisplayed = true;
									InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.T("Train on Flat Ground requires $", true) + costToRaceOrTrain.ToString(), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
								}
								else if (raceType.Equals(RacingLogic.raceTypes.Training_Pulling_UpHill))
								{
									popupDisplayed = true;
									InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.T("Train on Hill requires $", true) + costToRaceOrTrain.ToString(), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
								}
							}
						}
						else if (this.raceType >= RacingLogic.raceTypes.Training_Pulling_FlatGround)
						{
							if (raceType.Equals(RacingLogic.raceTypes.Training_Pulling_FlatGround))
							{
								// The pet's creatureName passes through TRRef like any other text.
								inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(tCStats.creatureName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T("can't train more today.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
							}
							else if (raceType.Equals(RacingLogic.raceTypes.Training_Pulling_UpHill))
							{
								inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(tCStats.creatureName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T("can't train more today.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
							}
						}
						else if (raceType.Equals(RacingLogic.raceTypes.Standard))
						{
							if (inv.playerReference.GetComponent<playerStats>().money >= costToRaceOrTrain)
							{
								popupDisplayed = true;
								// Race popups use TRCS where training popups use T. Either way,
								// the cost is appended as a plain number.
								InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Enter Standard Race for $", true) + costToRaceOrTrain.ToString(), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
							}
							else
							{
								popupDisplayed = true;
								InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Enter Standard Race Requires $", true) + costToRaceOrTrain.ToString(), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
							}
						}
					}
				}
                else if (this.Type.Equals(Types.LandForSale1))
                {
                    // In these property branches the money threshold only chooses between a "buy"
                    // wording and a price-only wording. The amounts must match what the click
                    // handlers test and deduct: 1000, 150000, 15000 and 75000.
                    if (inv.playerReference.GetComponent<playerStats>().money >= 1000)
                    {
						InputUtility.SetAction(KeyCode.Mouse0, "To Buy for $1000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
					}
					else
                    {
						// Below $1000 the sign shows the price without a key binding. The click
						// handler makes its own money test anyway.
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Selling for $1000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
                }
                else if (this.Type.Equals(Types.HouseForSale1))
                {
                    if (inv.playerReference.GetComponent<playerStats>().money >= 150000)
                    {
                        // Houses never bind a key prompt in either money case. Buying still
                        // happens through the left-click handler.
                        inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Pine Hideaway Awaits! Buy Now for $150,000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                    }
                    else
                    {
                        inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Pine Hideaway! Available for $150,000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                    }
                }
                else if (this.Type.Equals(Types.HouseForSale2))
                {
                    if (inv.playerReference.GetComponent<playerStats>().money >= 15000)
                    {
                        inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("(Limited-Time Deal) Own a Beach Villa! Buy Now for $15,000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                    }
                    else
                    {
                        inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("(Limited-Time Deal) Beach Villa Awaits! Available for $15,000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                    }
                }
                else if (this.Type.Equals(Types.HouseForSale3))
                {
                    if (inv.playerReference.GetComponent<playerStats>().money >= 75000)
                    {
                        inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Treehouse Dream! Buy Now for $75,000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                    }
                    else
                    {
                        inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Treehouse! Yours for $75,000.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
                    }
                }
                else if (this.Type.Equals(Types.FishingTreasureChest))
				{
					// The chest itself is opened by FishingTreasureChest() in the click handler.
					// Only the prompt is set here.
					InputUtility.SetAction(KeyCode.Mouse0, "To Open.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
				}
				else if (this.Type.Equals(Types.DogBowl_Food))
				{
					// The bowl's fill state is the active flag of the parent's child at index 1:
					// inactive means empty. The food bowl offers a popup only for held food. The
					// bowl is filled by TryToFillDogBowl_Food or TryToFillDogBowl_Water.
					if (this.transform.parent.GetChild(1).gameObject.activeSelf == false)
					{
						if (tItemData != null)
						{
							if (tItemData.isFood == true)
							{
								// The popup appears only when the held item's isFood is true. The
								// "Add Food." line shows in every empty-bowl case, with or without
								// food in hand.
								InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Add", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.MoungerBowlOffset);
							}
						}

						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Food.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
					else
					{
						// A filled bowl shows only this text, and no popup is offered.
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("It's Filled.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
				}
				else if (this.Type.Equals(Types.DogBowl_Water))
				{
					if (this.transform.parent.GetChild(1).gameObject.activeSelf == false)
					{
						if (inv.hotbarItemName.Contains("Watering Can"))
						{
							InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Add", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.MoungerBowlOffset);
						}

						// The hint names the watering can for every empty water bowl, whatever the
						// player holds.
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Use Watering Can.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
					else
					{
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("It's Filled.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
				}
                else if (this.Type.Equals(Types.GumballMachine))
                {
                    // The machine costs $100. The click handler deducts it and shows "Insufficient
                    // Funds." when money is short.
                    if (inv.playerReference.GetComponent<playerStats>().money >= 100)
                    {
                        InputUtility.SetAction(KeyCode.Mouse0, "To Buy Gumball for $100.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
                    }
                    else
                    {
						InputUtility.SetAction(KeyCode.Mouse0, "To Buy Gumball for $100.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
					}
                }
                else if (this.Type.Equals(Types.GumballMachine_Festival))
                {
                    // The festival machine costs $50, and its purchase runs through the same steps
                    // as the $100 machine in the click handler.
                    if (inv.playerReference.GetComponent<playerStats>().money >= 50)
                    {
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Click To Buy Gumball for $50.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
                    else
                    {
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Click To Buy Gumball for $50.", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}
                }
                else if (this.Type.Equals(Types.GroundFirework))
                {
                    // Fireworks use only a world-space popup. The main line loses its binding, and
                    // popupDisplayed becomes true before the isLive test, so the top panel stays
                    // off even when no popup is shown.
                    InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(3), 0);

                    popupDisplayed = true;

                    if (this.GetComponentInParent<newFireworkController>().isLive == true)
                    {
						// GetComponentInParent checks this object first and then its ancestors, so
						// the controller may sit on this object or above it. isLive only decides
						// whether the popup appears.
						InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, "Launch Firework", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
                    }
                }
                else if (this.Type.Equals(Types.HotAirBalloon))
                {
                    InputUtility.DisableActions(inv.repairingInformationTextReference2.transform.GetChild(3), 0);

                    popupDisplayed = true;

					// The balloon's own GUI is drawn only while its controller reports
					// CanTakeInput. The same test guards both balloon click handlers below, and
					// the top panel stays off either way.
					var airBalloonWightController = this.GetComponentInParent<AirBalloonWightController>();

					if (airBalloonWightController.CanTakeInput())
					{
						airBalloonWightController.DisplayGUI();
					}
				}
				else if (this.Type.Equals(Types.InteriorInteractables))
				{
					// interiorItems must be set on this fixture. It draws its own GUI in place of
					// the panel.
					popupDisplayed = true;

					this.interiorItems.DisplayGUI();
				}
				else if (this.Type.Equals(Types.PlayerMailBox))
				{
					// Mailboxes and hidden items set the default layout again and also empty child
					// 4, so the heading taken from the parent's name does not show.
					inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);

					inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";

					// The player mailbox always binds the read prompt. Whether any mail exists is
					// decided only when it is clicked.
					InputUtility.SetAction(KeyCode.Mouse0, "to Read Mail!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");

					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
				}
				else if (this.Type.Equals(Types.NPCMailbox))
				{
					inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);

					inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";

					// rummagedMailboxToday is a field on this fixture, so each NPC mailbox tracks
					// its own state. When it is true, the line shows "Empty!" with no binding.
					if (this.rummagedMailboxToday == false)
					{
						InputUtility.SetAction(KeyCode.Mouse0, "to Rummage Mailbox!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>(), 0, "");
					}
					else
					{
						inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Empty!", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
					}

					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
				}
				else if (this.Type.Equals(Types.HiddenFestivalItem))
				{
					inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);

					inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";

					// Hidden items name themselves from HiddenFestivalItemName, the same string
					// the click handler adds to the inventory.
					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("Gather Hidden", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T(HiddenFestivalItemName, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());

					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
				}
				else if (this.Type.Equals(Types.DirectionSign))
				{
					// Direction signs use three lines at once, children 1 to 3, and hide the
					// heading. Child 0 keeps the empty text set earlier.
					inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);

					inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T("West: Junction", inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("East: Old Mines", inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("South: Vineyard", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
				}
				else if (this.Type.Equals(Types.DirectionSign2))
				{
					inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);

					// The west line of the second sign is built from "West:" and inv.FarmName, so
					// it follows the farm's current name.
					inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T("West:", inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T(inv.FarmName, inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("East: Old Mines", inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T("North: Town", inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());
				}
				else if (this.Type.Equals(Types.MineLadderToTop))
				{
					// Ladders show a world popup with usingText and hide the main line. The offset
					// is WallLadderOffset for wall ladders and FloorLaderOffset for the floor
					// select GUI. popupDisplayed keeps the top panel off.
					InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, usingText, InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.WallLadderOffset);

					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(false);
					popupDisplayed = true;
				}
				else if (this.Type.Equals(Types.MineLadderGUI))
				{
					InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, usingText, InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.FloorLaderOffset);

					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(false);
					popupDisplayed = true;
				}
				else if (this.Type.Equals(Types.MineLadder))
				{
					InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, usingText, InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.WallLadderOffset);

					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(false);
					popupDisplayed = true;
				}
				// This if is separate from the chain above and runs after it for fireplaces. It
				// shows only child 1 with "Add Fuel..." and clears the other four lines. It
				// activates the panel itself, and because popupDisplayed stays false, the check
				// below activates it a second time.
				if (this.Type.Equals(Types.Fireplace))
				{
                    inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(true);
					inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(false);
					inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);

					inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Fuel...", inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>());
					inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
					inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";

					// A burn popup is offered only for a held item whose ReturnFuelAmtOfItem is
					// above 0, the same test the click handler uses before burning.
					if (tItemData != null && inv.ReturnFuelAmtOfItem(tItemData.itemName) > 0)
					{
						InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Burn", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.FirePlaceMultilayer);
					}

					inv.repairingInformationTextReference2.GetComponent<GUITopInfoLogic>().setGUIAsActive();
				}
				// Every branch that leaves popupDisplayed false gets the panel turned on here,
				// including branches that only set plain text.
				if (popupDisplayed == false)
				{
					inv.repairingInformationTextReference2.GetComponent<GUITopInfoLogic>().setGUIAsActive();
				}
				// Hovering a shipping bin sets currentlyHovering on every call. The sprite swap to
				// hoverAnimationSprites[1] happens only while hoveringIndex is 0, so it runs once
				// per change rather than every call.
				if (this.Type.Equals(Types.ShippingBin))
				{
					currentlyHovering = true;

					if (hoveringIndex == 0)
					{
						// hoverAnimationSprites must hold at least two entries, and index 1 is the
						// hover frame. The SpriteRenderer must sit on this same object.
						this.GetComponent<SpriteRenderer>().sprite = hoverAnimationSprites[1];
						hoveringIndex = 1;
					}
				}
			}
		}
		else
		{
			// This is the unrepaired layout. All four lower lines are visible, and the heading is
			// hidden after its text is set. Child 3 carries infoText. Up to three material rows
			// follow: material 1 on child 2, material 2 on child 1, material 3 on child 0.
			inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Repair Requirements", inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>());
			inv.repairingInformationTextReference2.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(true);
			inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(true);
			inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference2.transform.GetChild(0).gameObject.SetActive(true);

			inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(infoText, inv.repairingInformationTextReference2.transform.GetChild(3).GetComponent<TextMeshPro>());

			// A material with a maximum of 0 is not required, and its row is emptied. Each row
			// reads three spaces, the name, then have/need; a material named Wood at 3 of 10 shows
			// "   Wood 3/10". The add popup appears only while the row is still short and the held
			// item's name matches the material name exactly.
			if (requiredRepairMaterial1AmtMax > 0)
			{
				if (requiredRepairMaterial1Amt < requiredRepairMaterial1AmtMax)
				{
					if (tItemData != null && tItemData.itemName == requiredRepairMaterial1Name)
					{
						// Repair popups use a fixed offset of 1f instead of an IngameSettings
						// value. The material is added by TryToAddItem on left click.
						InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Add", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, 1f);
					}
				}
				// The count stays visible after the row is complete, for example 10/10, so the
				// player can see the requirement is met.
				inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = "   " + inv.TRRef.T(requiredRepairMaterial1Name, inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>()) + " " + requiredRepairMaterial1Amt.ToString() + "/" + String.Format("{0}", requiredRepairMaterial1AmtMax);
			}
			else
			{
				inv.repairingInformationTextReference2.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			}
			if (requiredRepairMaterial2AmtMax > 0)
			{
				if (requiredRepairMaterial2Amt < requiredRepairMaterial2AmtMax)
				{
					if (tItemData != null && tItemData.itemName == requiredRepairMaterial2Name)
					{
						InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Add", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, 1f);
					}
				}
				// Material 2 follows the same rule as material 1, on child 1.
				inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = "   " + inv.TRRef.T(requiredRepairMaterial2Name, inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>()) + " " + requiredRepairMaterial2Amt.ToString() + "/" + String.Format("{0}", requiredRepairMaterial2AmtMax);
			}
			else
			{
				inv.repairingInformationTextReference2.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
			}

			if (requiredRepairMaterial3AmtMax > 0)
			{
				if (requiredRepairMaterial3Amt < requiredRepairMaterial3AmtMax)
				{
					if (tItemData != null && tItemData.itemName == requiredRepairMaterial3Name)
					{
						InputUtility.DisplayPopup(this.transform, KeyCode.Mouse0, inv.TRRef.TRCS("Add", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true), InputUtility.PopupDisplayType.Both, 1f);
					}

					// Only the third row is set to white while incomplete. The colours of the
					// other rows are not touched in this method.
					inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().color = new Color(1f, 1f, 1f);
				}
				// Material 3 follows the same rule, on child 0.
				inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().text = "   " + inv.TRRef.T(requiredRepairMaterial3Name, inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>()) + " " + requiredRepairMaterial3Amt.ToString() + "/" + String.Format("{0}", requiredRepairMaterial3AmtMax);
			}
			else
			{
				inv.repairingInformationTextReference2.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
			}

			// The repair panel is always activated. Popups for matching materials do not suppress
			// it, unlike the working-fixture branch.
			inv.repairingInformationTextReference2.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}

		// Right click is tested first and rules out left click in the same call, so a call with
		// both pressed runs only the right-click action. Right-click actions require repaired to
		// be true. This holds for the general store bin too, even though its prompt shows without
		// repair.
		if (NewInputSecondAttempt.inst.RightClick_Input)
		{
			if (repaired == true)
			{
				// Selling has no clickDelayCounter gate: a right click with a held item is acted
				// on at once, and each outcome resets the counter. The order matters. The
				// quest-blocking flag is tested before the bomb case, and the bomb case before
				// value, so a blocked player ships nothing and a qualifying bomb is dropped
				// instead of sold.
				if (this.Type.Equals(Types.ShippingBin))
				{
					if (tItemData != null)
					{
						// While GumaWontLetYouUseShippingBin is true, a regular bin starts the
						// cutscene coroutine in place of taking the item. A general store bin does
						// nothing at all, and the counter is not reset.
						if (inv.GumaWontLetYouUseShippingBin == true)
                        {
                            if (this.isGeneralStoreShippingBin == false)
                            {
                                // The coroutine is given a 0.5 delay and is started on this
                                // component, so it stops if this fixture's GameObject is
                                // deactivated or destroyed before it finishes.
                                StartCoroutine(inv.StartCutscene_StrawberryGemstoneFruitQuest5Delay(0.5f));
                            }
                        }
						else if (tItemData.itemName.Contains("Bomb") == true && inv.completed_Cutscene_StrawberryGemstoneFruitQuest1 == true && inv.completed_Cutscene_StrawberryGemstoneFruitQuest6 == false)
						{
                            if (this.isGeneralStoreShippingBin == false)
                            {
                                // The held ItemData goes to DropLiveBombOverShippingBin, and no
                                // payment or counter reset happens in this branch.
                                inv.DropLiveBombOverShippingBin(tItemData);
                            }
						}
						else if (tItemData.value > 0)
						{
                            if (this.isGeneralStoreShippingBin == true)
                            {
                                // AddingItemToInventoryVariation is set to 1 immediately before
                                // each shipping-bin add, just as the fridge sets 2 before
                                // AddToFridge.
                                inv.AddingItemToInventoryVariation = 1;
                                // The general store path calls AddToShippingBin_GeneralStore and
                                // the regular path AddToShippingBin, both with false. Apart from
                                // that the two paths are identical.
                                inv.AddToShippingBin_GeneralStore(tItemData, false);
                                inv.clickDelayCounter = 0;
                                inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                            }
                            else
                            {
                                inv.AddingItemToInventoryVariation = 1;
                                inv.AddToShippingBin(tItemData, false);
                                inv.clickDelayCounter = 0;
                                inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                            }
                        }
						else
                        {
                            if (this.isGeneralStoreShippingBin == true)
                            {
                                // Items worth 0 or less are refused with the denied sound and a
                                // popup naming the item. The text says "Can't Sell" at the general
                                // store and "Can't Ship" at the regular bin.
                                inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
                                inv.addPopUpToList(tItemData.itemName, 1, true, inv.TRRef.TRCS("Can't Sell", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true));
                                inv.clickDelayCounter = 0;
                                inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                            }
                            else
                            {
                                inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
                                inv.addPopUpToList(tItemData.itemName, 1, true, inv.TRRef.TRCS("Can't Ship", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true));
                                inv.clickDelayCounter = 0;
                                inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                            }
                        }
                    }
                }
				else if (this.Type.Equals(Types.HotAirBalloon))
                {
					// A right click on a balloon lowers its fire only when the controller both
					// accepts input and reports IsFire. The counter is reset whenever it was above
					// 5, whether or not fire was lowered.
					if(inv.clickDelayCounter > 5)
                    {
						var airBalloonWightController = this.GetComponentInParent<AirBalloonWightController>();

						if (airBalloonWightController.CanTakeInput() && airBalloonWightController.IsFire)
						{
							airBalloonWightController.DecreaseFire();
						}

						inv.clickDelayCounter = 0;
					}
                }
			}
        }
		else
		{
			// A left click on an unrepaired fixture always goes to TryToAddItem. On a repaired
			// fixture, the action is picked by Type. Three cases test the parent's name (Crafting
			// Station, Television, Kitchen Stove), and they are reached only if none of the Type
			// cases before them matched.
			if (NewInputSecondAttempt.inst.LeftClick_Input)
			{
				if (repaired==true)
				{
					if (this.Type.Equals(Types.ShippingBin))
					{
						// Left click opens only a regular bin. General store bins have no
						// left-click action and are used through right click alone.
						if (inv.clickDelayCounter>3 && this.isGeneralStoreShippingBin == false)
						{
							inv.OpenShippingBin();

							inv.clickDelayCounter=0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
					}
					else if (this.Type.Equals(Types.TicketMachine))
					{
						// A deposit uses the same conversion as the panel: ticketAmount is
						// stackAmt times 1, 25, 50 or 100, so 3 Purple Arcade Tickets add 150. The
						// whole stack is credited, and its object destroyed, in a single click.
						if (inv.clickDelayCounter>3)
						{
							if (tItemData!=null)
							{
								ItemData tItemData2 = tItemData;

                                bool isArcadeTicket = false;
                                int ticketAmount = 0;

								if (tItemData2.itemName.Equals("Arcade Ticket"))
								{
                                    isArcadeTicket = true;
                                    ticketAmount = tItemData2.stackAmt;
								}
								else if (tItemData2.itemName.Equals("Green Arcade Ticket"))
								{
                                    isArcadeTicket = true;
                                    ticketAmount = tItemData2.stackAmt * 25;
								}
								else if (tItemData2.itemName.Equals("Purple Arcade Ticket"))
								{
                                    isArcadeTicket = true;
                                    ticketAmount = tItemData2.stackAmt * 50;
								}
								else if (tItemData2.itemName.Equals("Gold Arcade Ticket"))
								{
                                    isArcadeTicket = true;
                                    ticketAmount = tItemData2.stackAmt * 100;
								}

                                // Only the four ticket names set isArcadeTicket. Anything else
                                // goes to the denial branch with its counter reset.
                                if (isArcadeTicket == true)
                                {
									inv.referenceAudioScript.PlaySFX("Pet Level Up");
									inv.ChangeStoredArcadeTickets(ticketAmount, tItemData2.itemName);
                                    // Unity's Destroy removes the stack's GameObject at the end of
                                    // the frame, while SetAsNotItemIsPickedUp(null) clears the
                                    // picked-up state at once. Both lines run even when the
                                    // tickets came from the hotbar rather than the cursor.
                                    Destroy(tItemData2.gameObject);
                                    inv.SetAsNotItemIsPickedUp(null);

                                    inv.clickDelayCounter = 0;
                                    inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                                }
								else
								{
									inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
									inv.addPopUpToList(tItemData2.itemName, 1, true, inv.TRRef.TRCS("Can't Insert", true) + " " + inv.TRRef.TRCS(tItemData2.itemName, true) + inv.TRRef.TRCS(".", true));
									inv.clickDelayCounter = 0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								}
							}
						}
					}
                    else if (this.Type.Equals(Types.TicketCraneButton))
                    {
                        // This mirrors the panel's checks in the same order: GameState 0, the
                        // counter above 10, prize stock above 0, then enough stored tickets. Only
                        // then are tickets removed and the crane started for this button's number.
                        // Missing stock or tickets gives a popup and resets the counter. A
                        // GameState other than 0, or a low counter, does nothing.
                        if (inv.TicketCraneLogicRef.GameState == 0)
                        {
                            if (inv.clickDelayCounter > 10)
                            {
                                if (inv.TicketCraneLogicRef.PrizesRef.transform.GetChild(this.TicketCraneButtonNumber).transform.childCount > 0)
                                {
									if (inv.StoredArcadeTickets >= this.TicketCraneButtonCost)
									{
										inv.referenceAudioScript.PlaySFX("Pet Level Up");
										// The deduction goes through ChangeStoredArcadeTickets
										// with a negative amount under the plain "Arcade Ticket"
										// name. PressedPrizeButton_StartCrane runs after the
										// tickets are removed.
										inv.ChangeStoredArcadeTickets(-this.TicketCraneButtonCost, "Arcade Ticket");

										inv.TicketCraneLogicRef.PressedPrizeButton_StartCrane(this.TicketCraneButtonNumber);

										inv.clickDelayCounter = 0;
										inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
									}
									else
									{
										inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
										inv.addPopUpToList("Arcade Ticket", 1, true, "Not enough Arcade Tickets.");

										inv.clickDelayCounter = 0;
										inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
									}
                                }
								else
								{
									inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
									inv.addPopUpToList("Arcade Ticket", 1, true, "Prize Out Of Stock!");

									inv.clickDelayCounter = 0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								}
                            }
                        }
                    }
                    else if (this.Type.Equals(Types.BuyWithTickets))
                    {
						// Ticket purchases need the counter above 15. The cost is the full price,
						// or 75% of it truncated with the card bonus. The card-bonus popup is
						// added before the affordability check, so it also appears when the
						// purchase is refused.
						if (inv.clickDelayCounter > 15)
						{
							ItemData tItemData2 = this.GetComponentInChildren<ItemData>();

							int ticketCost = tItemData2.price;

							if (inv.CardBonus_CheaperArcadePrizes >= 1)
							{
								ticketCost = (int)((float)tItemData2.price * 0.75f);

								inv.addPopUpToList("Card Pack", 1, true, "Cheaper Arcade Prizes.");
							}

							// Affordability counts stored tickets plus the tickets
							// CountArcadeTicketsInInventory reports, while the deduction goes
							// through ChangeStoredArcadeTickets with the negative cost. With 10
							// stored and 25 in the inventory, a cost of 30 passes.
							if(inv.StoredArcadeTickets + inv.CountArcadeTicketsInInventory() >= ticketCost)
							{
								inv.referenceAudioScript.PlaySFX("Pet Level Up");
								inv.ChangeStoredArcadeTickets(-ticketCost, "Arcade Ticket");

								// One unit of the prize is added by name. The fixture's own
								// ItemData stays where it is.
								inv.AddItemToInventory(tItemData2.itemName, 1, "");

								inv.clickDelayCounter = 0;
								inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();

								// Buying the Fig Gemstone also sets its two flags, hides its
								// arcade display object, checks the ogre boss quest card and
								// removes the matching active card. Other prizes only land in the
								// inventory.
								if (tItemData2.itemName.Equals("Fig Gemstone"))
								{
									inv.FigGemstoneIsActive = true;
									inv.boughtFigGemstone = true;
									inv.ArcadePrize_FigGemstone.SetActive(false);

									inv.OgreBoss_CheckForQuestCardAfterGemstones();

									inv.referenceAudioScript.PlaySFX("ReceivedGemstone");
									inv.DestroySpecificActiveCard("Fig Gemstone");
								}
							}
							else
							{
								inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
								inv.addPopUpToList(tItemData2.itemName, 1, true, "Not enough Arcade Tickets.");
								inv.clickDelayCounter = 0;
								inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							}
						}
                    }
                    else if (this.Type.Equals(Types.Fridge))
					{
						// With a picked-up item, the fridge acts once the counter is above 3: food
						// is stored through AddToFridge, and anything else opens the fridge.
						// Without a picked-up item, opening waits for the counter to pass 25.
						if (inv.clickDelayCounter>3)
						{
							if (tItemData!=null && inv.itemIsPickedUp == true)
							{
								ItemData tItemData2 = tItemData;

								if (tItemData2.isFood)
								{
									inv.AddingItemToInventoryVariation = 2;
									// The held ItemData is passed directly with true. Whatever
									// AddToFridge does with the stack, this handler only resets
									// the counter and the held buttons afterwards.
									inv.AddToFridge(tItemData2, true);
									inv.clickDelayCounter=0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								}
								else
								{
									inv.OpenFridge();

									inv.clickDelayCounter=0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								}
							}
							else if(inv.clickDelayCounter > 25)
							{
								inv.OpenFridge();

								inv.clickDelayCounter=0;
								inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							}
						}
					}
					else if (this.Type.Equals(Types.StorageBin))
					{
						// The storage bin opens only once the counter is above 25.
						if (inv.clickDelayCounter>3 && inv.clickDelayCounter > 25)
						{
							inv.OpenStorageBin();

							inv.clickDelayCounter=0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
					}
					else if (this.Type.Equals(Types.Well))
					{
						// Well() is called on every left click without a counter test in this
						// branch.
						Well();
					}
					else if (this.Type.Equals(Types.SlotMachine))
					{
						// Arcade cabinets share one opening sequence. It closes menus, shows the
						// game object, hides the inventory, player GUI, quest display and pet GUI,
						// sets inv.gameState to 900, resets the counter and the walking animation,
						// then calls OpenArcadeGUI and writes the cost label. These cabinets take
						// no money in this method, since the label only displays the price. Each
						// game switches the points-and-timer GUI on or off.
						if (inv.clickDelayCounter > 3)
                        {
							inv.closeAllMenus(true);

							inv.SlotMachineRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							// Every cabinet in this chain sets inv.gameState to 900, and
							// Snowboarding does so after it has taken payment.
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							// OpenArcadeGUI runs after the game object is activated and the
							// regular GUI is hidden. The cost label and the points-and-timer GUI
							// are set after it.
							inv.OpenArcadeGUI();
							inv.ArcadePointsAndTimerGUIRef.SetActive(false);

                            // With the half-price card the slot machine label reads "5" instead of
                            // "10". The label is text only.
                            if (inv.CardBonus_SlotMachinesHalfPricePerSpin >= 1)
                            {
								inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "5";
                            }
							else
                            {
								inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "10";
							}
						}
					}
					else if (this.Type.Equals(Types.PrizeWheel))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.PrizeWheelRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							// The prize wheel shows "?" as its cost and hides the points-and-timer
							// GUI.
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "?";

                            inv.ArcadePointsAndTimerGUIRef.SetActive(false);
                        }
					}
					else if (this.Type.Equals(Types.SlimeHoops))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.SlimeHoopsRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "150";

                            inv.ArcadePointsAndTimerGUIRef.SetActive(true);
                        }
					}
					else if (this.Type.Equals(Types.CraneGame))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.CraneGameRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "150";

                            inv.ArcadePointsAndTimerGUIRef.SetActive(false);
                        }
					}
					else if (this.Type.Equals(Types.CoinPusher))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.CoinPusherRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "10";

                            inv.ArcadePointsAndTimerGUIRef.SetActive(false);
                        }
					}
					else if (this.Type.Equals(Types.TargetShooting))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.TargetShootingRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "150";

                            inv.ArcadePointsAndTimerGUIRef.SetActive(true);
                        }
					}
					else if (this.Type.Equals(Types.TargetShooting2))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.TargetShooting2Ref.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							// Free cabinets write the "FREE" text through TRRef.T into the cost
							// label. Paid cabinets write a bare number.
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = inv.TRRef.T("FREE", inv.referenceToPlayerGUI_CostPerPlayArcade);

                            inv.ArcadePointsAndTimerGUIRef.SetActive(true);
                        }
					}
					else if (this.Type.Equals(Types.ChickenDance))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.ChickenDanceMinigameRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = inv.TRRef.T("FREE", inv.referenceToPlayerGUI_CostPerPlayArcade);

                            inv.ArcadePointsAndTimerGUIRef.SetActive(true);
							// ChickenDance and ChickenDance2 open the same minigame object.
							// TypeOfChickenDanceMinigame, 0 or 1, tells them apart, and it is set
							// after OpenArcadeGUI.
							inv.ChickenDanceMinigameLogicRef.TypeOfChickenDanceMinigame = 0;
						}
					}
					else if (this.Type.Equals(Types.ChickenDance2))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.ChickenDanceMinigameRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "100";

                            inv.ArcadePointsAndTimerGUIRef.SetActive(true);
                            inv.ChickenDanceMinigameLogicRef.TypeOfChickenDanceMinigame = 1;
						}
					}
					else if (this.Type.Equals(Types.SpringPlantingFestival_CutsceneTrigger))
					{
						// Each festival trigger closes all menus and opens the confirm menu for
						// its own festival. No cutscene is started directly in this branch.
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_SpringPlantingFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.CherryBlossomFestival_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_CherryBlossomFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.ChickenFestival_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_ChickenFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.FireworksCelebration_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_FireworksCelebrationCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.FishingFestival_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_FishingFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.BeachDance_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_BeachDanceCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.CowFestival_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_CowFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.CookingFestival_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_CookingFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.PumpkinFestival_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_PumpkinFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.RareLivestockAuction_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_RareLivestockAuctionCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.RamenEatingCompetition_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_RamenEatingCompetitionCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.WinterFestival_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_WinterFestivalCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.NewYearsCelebration_CutsceneTrigger))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Open_ConfirmYes_NewYearsCelebrationCutscene_Menu();

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.HungryCows))
					{
						// Hungry Cows follows the cabinet sequence with a label of "150" and the
						// points-and-timer GUI shown.
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.HungryCowsRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "150";

							inv.ArcadePointsAndTimerGUIRef.SetActive(true);
						}
					}
					else if (this.Type.Equals(Types.PickaxePower))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.PickaxePowerRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "50";

							inv.ArcadePointsAndTimerGUIRef.SetActive(false);
						}
					}
					else if (this.Type.Equals(Types.PickaxePower2))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.PickaxePower2Ref.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = inv.TRRef.T("FREE", inv.referenceToPlayerGUI_CostPerPlayArcade);

							inv.ArcadePointsAndTimerGUIRef.SetActive(true);
						}
					}
					else if (this.Type.Equals(Types.Chopper))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.ChopperRef.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = "50";

							inv.ArcadePointsAndTimerGUIRef.SetActive(true);
						}
					}
					else if (this.Type.Equals(Types.Chopper2))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.closeAllMenus(true);

							inv.Chopper2Ref.SetActive(true);
							inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
							inv.referenceToPlayerGUI.SetActive(false);
							inv.referenceToQuestDisplay.SetActive(false);
							inv.petGUIReference.SetActive(false);
							inv.gameState = 900;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;

							inv.OpenArcadeGUI();
							inv.referenceToPlayerGUI_CostPerPlayArcade.GetComponent<TextMeshProUGUI>().text = inv.TRRef.T("FREE", inv.referenceToPlayerGUI_CostPerPlayArcade);

							inv.ArcadePointsAndTimerGUIRef.SetActive(true);
						}
					}
					else if (this.Type.Equals(Types.Snowboarding))
					{
						// Snowboarding is the only cabinet that charges in this method. It
						// requires no picked-up item, a non-demo build and at least 150 money, and
						// it deducts 150 before anything else. Refusal popups also wait for
						// inv.clickDelayCounterDelay, so holding the button does not repeat them
						// every call.
						if (inv.clickDelayCounter > 3 && inv.itemIsPickedUp == false)
						{
							if (inv.isDemo == false)
							{
								if (inv.playerReference.GetComponent<playerStats>().money >= 150)
								{
									// Money is removed throughout this method by calling addMoney
									// with a negative amount.
									inv.playerReference.GetComponent<playerStats>().addMoney(-150);

									inv.referenceAudioScript.PlaySFX("Spend Money");

									inv.AddToCardQuestValue("Minigame Quest", 1, 0);
									inv.AddToCardQuestValue("Minigame Quest", 1, 12);

									inv.closeAllMenus(true);

									inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(false);
									inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(false);
									inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(false);
									inv.repairingInformationTextReference2.transform.GetChild(0).gameObject.SetActive(false);

									inv.SnowboardingRef.SetActive(true);
									inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
									inv.referenceToPlayerGUI.SetActive(false);
									inv.referenceToQuestDisplay.SetActive(false);
									inv.petGUIReference.SetActive(false);
									inv.gameState = 900;

									// Snowboarding switches off GameRef and switches on
									// SnowboardingGameRef. The other cabinets leave GameRef
									// unchanged.
									inv.referenceAudioScript.PlaySong(64);
									inv.GameRef.SetActive(false);
									inv.SnowboardingGameRef.SetActive(true);

									inv.clickDelayCounter = 0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
									inv.playerAnimationReference.doWalkingAnimation = false;

									// Marks snowboarding as played for the all-arcade-games
									// achievement and runs the completion check right away.
									inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Snowboard = true;
									inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
								}
								else
								{
									if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
									{
										inv.addPopUpToList("Player Face", 1, true, "Not enough money to play...");
										inv.clickDelayCounter = 0;
										inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
									}
								}
							}
							else
							{
								if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
								{
									inv.addPopUpToList("Player Face", 1, true, "Not available in the Demo...");

									inv.clickDelayCounter = 0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								}
							}
						}
					}
                    else if (this.Type.Equals(Types.BidOnAuction))
                    {
						// TryToBid runs on every left click with no counter test, and the counter
						// is reset afterwards.
						inv.TryToBid();

						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						inv.playerAnimationReference.doWalkingAnimation = false;
                    }
					else if (this.Type.Equals(Types.RedeemGumball))
					{
						// Gumball redemption and the two festival submissions reset the held
						// buttons and the walking animation but do not reset clickDelayCounter in
						// this method.
						if (inv.clickDelayCounter > 3)
						{
							inv.DestroyGumball();

							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
                    else if (this.Type.Equals(Types.PlaySFXWhenClicked))
                    {
						if (inv.clickDelayCounter > 7)
						{
							// Only the sound named "TownBell" counts rings in inv.qrydbxgjs. The
							// counter is incremented before the switch, so the first ring makes it
							// 1. A reward fires only on the click that brings the counter to
							// exactly 50, 500, 5000 and so on up to 100000000. Values between or
							// beyond these cases play the bell alone.
							if (this.PlaySFXWhenClickedName.Equals("TownBell"))
                            {
								// The town bell plays with the arguments Vector3.zero, 1.5f and
								// 0.2f. Each milestone case replays it with 3f and 0.1f before its
								// reward.
								inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 1.5f, 0.2f);

								inv.qrydbxgjs++;

								switch (inv.qrydbxgjs)
								{
									case 50:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "You must really love the sound of bells, huh?", true, 350);
										inv.AddItemToInventory("Card Pack", 1, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 500:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "Maybe you won't need to tell them about your talking dog to get taken away...", true, 350);
										inv.AddItemToInventory("Card Pack", 3, "");
										inv.AddItemToInventory("Golden Bomb", 1, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 5000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "Wait, are you just doing this for the rewards?", true, 350);
										inv.AddItemToInventory("Card Pack", 10, "");
										inv.AddItemToInventory("Magnetic Dynamite", 3, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 50000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "Please drop this, and end my misery.", true, 350);
										inv.AddItemToInventory("Nuclear Bomb", 1, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 100000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "You just woke Harold from his 500-year nap! He's not happy.", true, 350);
										inv.AddItemToInventory("Card Pack", 15, "");
										inv.AddItemToInventory("Scratch Card Pack", 15, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 500000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "You must feel pretty good about yourself right now...", true, 350);
										inv.AddItemToInventory("Card Pack", 30, "");
										inv.AddItemToInventory("Scratch Card Pack", 30, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 1000000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "1,000,000 Bell Rings?!", true, 350);
										inv.AddItemToInventory("Scratch Card Pack", 50, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 5000000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "5,000,000 Bell Rings? You're a bad boy, have a lump of coal!", true, 350);
										inv.AddItemToInventory("Coal", 1, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 10000000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "Okay. You Win, that's 10,000,000. STOP!", true, 350);
										inv.AddItemToInventory("Card Pack", 99, "");
										inv.AddItemToInventory("Scratch Card Pack", 99, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;

									case 100000000:
										inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 3f, 0.1f);
										inv.addPopUpToList("Bell Tower Residencies", 1, true, "To reward 100,000,000 - Eat this Old Boot.", true, 350);
										inv.AddItemToInventory("Old Boot", 99, "");
										inv.referenceAudioScript.PlaySFX("Victory Fanfare 2");
										break;
								}
                            }
							else
                            {
								// Any other sound name is played once with 0.5f and 1f, and no
								// counter changes.
								inv.referenceAudioScript.PlaySFX(this.PlaySFXWhenClickedName, Vector3.zero, 0.5f, 1f);
							}

							// The counter reset applies to every sound, so a ring needs the
							// counter above 7 again before the next one counts.
							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.CookingFestivalSubmission))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.DestroyHeldCookingFestivalItem();
							
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.FishingFestivalSubmission))
					{
						if (inv.clickDelayCounter > 3)
						{
							inv.DestroyHeldFishingFestivalItem();

							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							inv.playerAnimationReference.doWalkingAnimation = false;
						}
					}
					else if (this.Type.Equals(Types.Racing))
					{
						// Four conditions are tested together: the counter above 3, no picked-up
						// item, money of at least costToRaceOrTrain, and at least one pet. If any
						// fails, the click is ignored without a message, even when the panel shows
						// a "requires $" popup.
						if (inv.clickDelayCounter > 3 && inv.itemIsPickedUp == false && inv.playerReference.GetComponent<playerStats>().money >= costToRaceOrTrain && inv.petsReference.transform.childCount > 0)
						{
                            // A mounted player only gets a message. Its wording depends on whether
                            // raceType is Standard, and the counter is reset.
                            if (inv.mountedPet == true)
                            {
								if (this.raceType.Equals(RacingLogic.raceTypes.Standard))
								{
									inv.addPopUpToList("Player Face", 1, true, "Can't Race when Mounted.", true, 500);
								}
								else
								{
									inv.addPopUpToList("Player Face", 1, true, "Can't Train when Mounted.", true, 500);
								}

								inv.clickDelayCounter = 0;
							}
							else
							{
								CreatureStats tCStats = inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();

								// This uses the same enum ordering and the same 3-per-day rule as
								// the panel. A training value charges and starts only while
								// timesTrainedToday is below 3, and a race value always does. A
								// training value at the limit matches neither branch, so nothing
								// is charged and the counter keeps climbing.
								if (this.raceType >= RacingLogic.raceTypes.Training_Pulling_FlatGround && tCStats.timesTrainedToday < 3)
								{
									inv.playerReference.GetComponent<playerStats>().addMoney(-costToRaceOrTrain);

									inv.referenceAudioScript.PlaySFX("Spend Money");

									// RacingLogic.ClickedOn receives this fixture's raceType, so
									// one racing component serves every race and training point.
									inv.referenceTo_RacingLogic.ClickedOn(this.raceType);

									westButtonInput.IgnoreEverything = true;

									inv.clickDelayCounter = 0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								}
								else if (this.raceType < RacingLogic.raceTypes.Training_Pulling_FlatGround)
                                {
									inv.playerReference.GetComponent<playerStats>().addMoney(-costToRaceOrTrain);

									inv.referenceAudioScript.PlaySFX("Spend Money");

									westButtonInput.IgnoreEverything = true;

									inv.referenceTo_RacingLogic.ClickedOn(this.raceType);

									inv.clickDelayCounter = 0;
									inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								}
							}
						}
					}
					else if (this.Type.Equals(Types.LandForSale1))
					{
						// Buying land or a house tests the counter and the same money amount the
						// panel names, then deducts it, activates the bought object and sets its
						// owned flag. Disabling this fixture's parent also disables this fixture,
						// so it stops offering the sale.
						if (inv.clickDelayCounter > 3 && inv.playerReference.GetComponent<playerStats>().money >= 1000)
						{
							inv.playerReference.GetComponent<playerStats>().addMoney(-1000);
							inv.referenceAudioScript.PlaySFX("Spend Money");

							inv.LandForSale1Ref.transform.gameObject.SetActive(true);
							inv.LandForSale1_Owned = true;

							this.transform.parent.transform.gameObject.SetActive(false);
							inv.addPopUpToList("Player Face", 1, true, "You now own more Farm Land.", true, 500);

							inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
							
							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
					}
                    else if (this.Type.Equals(Types.HouseForSale1))
                    {
                        if (inv.clickDelayCounter > 3 && inv.playerReference.GetComponent<playerStats>().money >= 150000)
                        {
                            inv.playerReference.GetComponent<playerStats>().addMoney(-150000);
                            inv.referenceAudioScript.PlaySFX("Spend Money");

                            inv.HouseForSale1Ref.transform.gameObject.SetActive(true);
                            inv.HouseForSale1_Owned = true;

                            this.transform.parent.transform.gameObject.SetActive(false);
							inv.addPopUpToList("Pine Hideaway", 1, true, "Congratulations! You're now the proud owner of the 'Pine Hideaway'!", true, 500);
							
							// Each house also grants a warp item by name, plays an achievement
							// sound, launches fireworks and hides its own sign object.
							inv.AddItemToInventory("Pine Hideaway Warp", 1, "");
							inv.referenceAudioScript.PlaySFX("Unlocked Achievement 3");

                            // Three fireworks are spawned one unit along z from the player, at x
                            // offsets of 0, -0.5 and 0.5.
                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(0, 0, 1));
                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(-0.5f, 0, 1));
                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(0.5f, 0, 1));

							inv.PineHideaway_SignRef.SetActive(false);

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                        }
                    }
                    else if (this.Type.Equals(Types.HouseForSale2))
                    {
                        if (inv.clickDelayCounter > 3 && inv.playerReference.GetComponent<playerStats>().money >= 15000)
                        {
                            inv.playerReference.GetComponent<playerStats>().addMoney(-15000);
                            inv.referenceAudioScript.PlaySFX("Spend Money");

                            inv.HouseForSale2Ref.transform.gameObject.SetActive(true);
                            inv.HouseForSale2_Owned = true;

                            this.transform.parent.transform.gameObject.SetActive(false);
							inv.addPopUpToList("Beach Villa", 1, true, "You're now the proud owner of a splendid Beach Villa!", true, 500);
							
							inv.AddItemToInventory("Beach Villa Warp", 1, "");
							inv.referenceAudioScript.PlaySFX("Unlocked Achievement 3");

                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(0, 0, 1));
                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(-0.5f, 0, 1));
                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(0.5f, 0, 1));

							inv.BeachVilla_SignRef.SetActive(false);

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                        }
                    }
                    else if (this.Type.Equals(Types.HouseForSale3))
                    {
                        if (inv.clickDelayCounter > 3 && inv.playerReference.GetComponent<playerStats>().money >= 75000)
                        {
                            inv.playerReference.GetComponent<playerStats>().addMoney(-75000);
                            inv.referenceAudioScript.PlaySFX("Spend Money");

                            inv.HouseForSale3Ref.transform.gameObject.SetActive(true);
                            inv.HouseForSale3_Owned = true;

                            this.transform.parent.transform.gameObject.SetActive(false);
							inv.addPopUpToList("Treehouse", 1, true, "Hooray! You're now the proud owner of the enchanting Treehouse!", true, 500);
							
							inv.AddItemToInventory("Treehouse Warp", 1, "");
							inv.referenceAudioScript.PlaySFX("Unlocked Achievement 3");

                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(0, 0, 1));
                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(-0.5f, 0, 1));
                            inv.SpawnFireworkAtPos(inv.playerReference.transform.position + new Vector3(0.5f, 0, 1));

							inv.Treehouse_SignRef.SetActive(false);

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                        }
                    }
                    else if (this.Type.Equals(Types.FishingTreasureChest))
					{
						if (inv.clickDelayCounter > 3)
						{
							// The chest and the two bowls need the counter above 3 and then hand
							// over to their own methods. The counter is not reset in these
							// branches.
							FishingTreasureChest();
						}
					}
					else if (this.Type.Equals(Types.DogBowl_Food))
					{
						if (inv.clickDelayCounter > 3)
						{
							TryToFillDogBowl_Food();
						}
					}
					else if (this.Type.Equals(Types.DogBowl_Water))
					{
						if (inv.clickDelayCounter > 3)
						{
							TryToFillDogBowl_Water();
						}
					}
                    else if (this.Type.Equals(Types.GumballMachine))
                    {
                        // Gumball machines need the counter at 50 or more, much longer than most
                        // fixtures. Integer Random.Range excludes its upper bound, so
                        // Random.Range(0, 30) == 0 is a 1 in 30 chance of prefab 0; the festival
                        // machine uses 1 in 20. Otherwise Random.Range(1, Length) picks among
                        // indices 1 to Length - 1, so GumballPrefabs needs at least two entries.
                        if (inv.clickDelayCounter >= 50)
                        {
                            if (inv.playerReference.GetComponent<playerStats>().money >= 100)
                            {
								inv.playerReference.GetComponent<playerStats>().addMoney(-100);
								inv.referenceAudioScript.PlaySFX("Spend Money");

								// Each successful purchase adds 1 to the "Minigame Quest" card
								// value before the gumball is spawned.
								inv.AddToCardQuestValue("Minigame Quest", 1, 9);
                                inv.addPopUpToList("Player Face", 1, true, "Inserted Money.");

                                GameObject tObject2;

								if (Random.Range(0, 30) == 0)
								{
									tObject2 = Instantiate(inv.GumballPrefabs[0], Vector3.zero, Quaternion.identity);

									inv.referenceAudioScript.PlaySFX("Pet Level Up");
								}
								else
								{
									tObject2 = Instantiate(inv.GumballPrefabs[Random.Range(1, inv.GumballPrefabs.Length)], Vector3.zero, Quaternion.identity);

									inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
								}

                                // The gumball is parented under the child at index 2 of the
                                // fixture's parent and placed at that child's local origin with no
                                // rotation.
                                tObject2.transform.SetParent(this.transform.parent.transform.GetChild(2).transform);
                                
                                Vector3 angles = tObject2.transform.localRotation.eulerAngles;
                                angles.Set(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));

                                tObject2.transform.localPosition = new Vector3(0f, 0f, 0f);
                                tObject2.transform.localRotation = Quaternion.identity;
                            }
                            else
                            {
                                inv.addPopUpToList("Player Face", 1, true, "Insufficient Funds.");
                            }

                            // The counter and the held buttons are reset whether the purchase
                            // succeeded or not, so a refused click also has to wait out the 50
                            // again.
                            inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
                    }
                    else if (this.Type.Equals(Types.GroundFirework))
                    {
                        // Ground fireworks launch through StartFireWork on the parent controller
                        // once the counter reaches 15.
                        if (inv.clickDelayCounter >= 15)
                        {
							this.GetComponentInParent<newFireworkController>().StartFireWork();

							inv.clickDelayCounter = 0;
						}
                    }
                    else if (this.Type.Equals(Types.HotAirBalloon))
                    {
						// A balloon is released only while its controller accepts input. The
						// counter resets once it reaches 15 either way.
						if (inv.clickDelayCounter >= 15)
						{
							var airBalloonWightController = this.GetComponentInParent<AirBalloonWightController>();

							if (airBalloonWightController.CanTakeInput())
							{
								airBalloonWightController.ReLease();
							}
							
							inv.clickDelayCounter = 0;
						}
					}
					else if (this.Type.Equals(Types.InteriorInteractables))
					{
						// A successful TryInteracting sets the counter to -20 instead of 0. With
						// the threshold above 5, it must climb 26 steps (from -20 to 6) before the
						// next interaction, instead of 6.
						if (inv.clickDelayCounter > 5)
                        {
							if(this.interiorItems.TryInteracting() == true)
                            {
								inv.clickDelayCounter = -20;
                            }
                        }
					}
					else if (this.Type.Equals(Types.GumballMachine_Festival))
					{
						if (inv.clickDelayCounter >= 50)
						{
							if (inv.playerReference.GetComponent<playerStats>().money >= 50)
							{
								inv.playerReference.GetComponent<playerStats>().addMoney(-50);
								inv.referenceAudioScript.PlaySFX("Spend Money");

								inv.AddToCardQuestValue("Minigame Quest", 1, 9);
								inv.addPopUpToList("Player Face", 1, true, "Inserted Money.");

								GameObject tObject2;

								if (Random.Range(0, 20) == 0)
								{
									tObject2 = Instantiate(inv.GumballPrefabs[0], Vector3.zero, Quaternion.identity);

									inv.referenceAudioScript.PlaySFX("Pet Level Up");
								}
								else
								{
									tObject2 = Instantiate(inv.GumballPrefabs[Random.Range(1, inv.GumballPrefabs.Length)], Vector3.zero, Quaternion.identity);

									inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
								}

								tObject2.transform.SetParent(this.transform.parent.transform.GetChild(2).transform);

								Vector3 angles = tObject2.transform.localRotation.eulerAngles;
								angles.Set(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));

								tObject2.transform.localPosition = new Vector3(0f, 0f, 0f);
								tObject2.transform.localRotation = Quaternion.identity;
							}
							else
							{
								inv.addPopUpToList("Player Face", 1, true, "Insufficient Funds.");
							}

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
					}
                    else if (this.Type.Equals(Types.PlayerMailBox))
                    {
                        if (inv.clickDelayCounter >= 15)
                        {
                            // The achievement is unlocked only when there is mail and the
                            // achievement object is active, using entry 96 of the list it returns.
                            // Both the opening and the "no mail" outcome reset the counter.
                            if (inv.ListOfMailInPlayerMailBox.Count > 0)
                            {
                                if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
                                {
                                    inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[96]);
                                }

                                inv.addPopUpToList("Your Mailbox", 1, true, "Opening Mailbox.");

                                inv.OpenMailFromPlayerMailBox();
                            }
                            else
                            {
                                inv.addPopUpToList("Your Mailbox", 1, true, "No mail to be found!");
                            }

                            inv.clickDelayCounter = 0;
                            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                        }
                    }
                    else if (this.Type.Equals(Types.NPCMailbox))
                    {
                        if (inv.clickDelayCounter >= 15)
                        {
                            // CheckNPCMailboxInteraction handles the rummaging. Only the counter
                            // is reset here, once it reaches 15.
                            CheckNPCMailboxInteraction();

                            inv.clickDelayCounter = 0;
                        }
                    }
                    else if (this.Type.Equals(Types.HiddenFestivalItem))
                    {
                        // A found hidden item is added with a discovery text. Its discovered flag
                        // is set at the index equal to its holder's sibling index, and then this
                        // object is destroyed. The flag array must follow the same order as the
                        // holders under their parent and be at least as long as the holder array
                        // that bounds the loop.
                        if (inv.clickDelayCounter >= 15)
                        {
                            Debug.Log("HiddenFestivalItemName: " + HiddenFestivalItemName);

                            // Unlike the other grants in this method, this call passes a
                            // "Discovered Hidden" text as the third argument in place of "".
                            inv.AddItemToInventory(HiddenFestivalItemName, 1, inv.TRRef.TRCS("Discovered Hidden", true) + " " + inv.TRRef.TRCS(HiddenFestivalItemName, true));
                            inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", Vector3.zero, 0.5f, 1.5f);

							inv.clickDelayCounter = 0;

							int itemIndex = this.gameObject.transform.parent.GetSiblingIndex();

							inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered[itemIndex] = true;

							bool allItemsDiscovered = true;

                            // The loop checks every holder's flag. Only when all are true does a
                            // treasure chest spawn at the player's position, with 100 as its
                            // second argument. The chest therefore comes from whichever item
                            // completes the set.
                            for (int i = 0; i < inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length; i++)
                            {
								if (inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered[i] == false)
                                {
									allItemsDiscovered = false;
								}
							}

							if (allItemsDiscovered == true)
							{
								inv.SpawnTreasureChestOnTerrain(inv.playerReference.transform.position, 100);
							}

                            // Destroy removes this fixture's GameObject at the end of the frame,
                            // so the item cannot be clicked again in later calls. The holder
                            // parent stays in place.
                            Destroy(this.gameObject);
                        }
                    }
                    else if(this.transform.parent.name.Equals("Crafting Station"))
                    {
						// The crafting menu opens on every left click, with no counter test. The
						// counter is set to 100 for the openCloseCraftingMenu call and to 0 after
						// it.
						inv.clickDelayCounter = 100;

						inv.openCloseCraftingMenu(false);

						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                    }
					else if (this.transform.parent.name.Contains("Television"))
                    {
                        // Television and Kitchen Stove are matched by substring of the parent's
                        // name, so any parent whose name contains those words qualifies. The
                        // television waits for a counter of 20. The stove opens the cooking
                        // minigame without a counter test.
                        if (inv.clickDelayCounter >= 20)
                        {
							this.ClickedOnTelevision(true);

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}						
                    }
					else if (this.transform.parent.name.Contains("Kitchen Stove"))
					{
						inv.OpenCookingMinigame();

						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
					}
					else if (this.Type.Equals(Types.MineElevatorButton1))
					{
						// buttonPressed on this fixture blocks repeat presses while it is true.
						// The elevator coroutine starts with a 0.7 delay, and elevatorDirection is
						// 1 for the first button and 0 for the second. No counter test applies.
						if (buttonPressed == false)
						{
							StartCoroutine(DelayPressedElevator1(0.7f));

							inv.referenceAudioScript.PlaySFX("Mine Elevator Start Button");
							// All pets are placed at the player's position when the ride starts.
							inv.SetAllPetsPosition(inv.playerReference.transform.position);
							inv.referenceTo_SlimeCaves_Elevator1.transform.GetChild(1).transform.gameObject.SetActive(true);

							buttonPressed = true;
							elevatorDirection = 1;
							elevatorMovingType = 0;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
					}
					else if (this.Type.Equals(Types.MineElevatorButton2))
					{
						if (buttonPressed == false)
						{
							StartCoroutine(DelayPressedElevator2(0.7f));

							inv.referenceAudioScript.PlaySFX("Mine Elevator Start Button");
							inv.SetAllPetsPosition(inv.playerReference.transform.position);
							inv.referenceTo_SlimeCaves_Elevator1.transform.GetChild(1).transform.gameObject.SetActive(true);
							// The second button also activates child 1 of the second elevator. The
							// first button activates only the first elevator's child.
							inv.referenceTo_SlimeCaves_Elevator2.transform.GetChild(1).transform.gameObject.SetActive(true);

							buttonPressed = true;
							elevatorDirection = 0;
							elevatorMovingType = 0;

							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
					}
					else if (this.Type.Equals(Types.MineLadder))
					{
						// Ladders, boss doors and bonus rooms hand over to methods of this class.
						// The ladders and boss doors are called without a counter test here. The
						// floor select GUI and the bonus rooms wait for clickDelayCounterDelay.
						MineLadder();
					}
					else if (this.Type.Equals(Types.MineLadderGUI))
					{
						if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
						{
							inv.OpenSelectFloorLevelGUI();
							inv.clickDelayCounter = 0;
							inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
						}
					}
					else if (this.Type.Equals(Types.MineLadderToTop))
					{
						MineLadderToTop();
					}
					else if (this.Type.Equals(Types.SpiderBossDoor))
					{
						SpiderBossDoor();
					}
					else if (this.Type.Equals(Types.SquidBossDoor))
					{
						SquidBossDoor();
					}
					else if (this.Type.Equals(Types.SlimeBossDoor))
					{
						SlimeBossDoor();
					}
					else if (this.Type.Equals(Types.LavaCrabBossDoor))
					{
						LavaCrabBossDoor();
					}
					else if (this.Type.Equals(Types.OgreBossDoor))
					{
						OgreBossDoor();
					}
					else if (this.Type.Equals(Types.BonusRoom))
					{
						if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
						{
							BonusRoom();
							inv.clickDelayCounter = 0;
						}
					}
					else if (this.Type.Equals(Types.BonusRoomExit))
					{
						if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
						{
							BonusRoomExit();
							inv.clickDelayCounter = 0;
						}
					}
					else if (this.Type.Equals(Types.SpiderBossDoorExit))
					{
						// Each boss exit warps through inv.SetActiveZoneDelay with its own zone
						// number and a delay of 0.01. The coroutine is started on this component,
						// and Unity stops it if this GameObject is deactivated or destroyed first.
						inv.referenceAudioScript.PlaySFX("WarpingToBossZone");
						StartCoroutine(inv.SetActiveZoneDelay(400, 1, 0.01f, false, ""));
						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
					}
					else if (this.Type.Equals(Types.SquidBossDoorExit))
					{
						inv.referenceAudioScript.PlaySFX("WarpingToBossZone");
						StartCoroutine(inv.SetActiveZoneDelay(1100, 1, 0.01f, false, ""));
						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
					}
					else if (this.Type.Equals(Types.SlimeBossDoorExit))
					{
						inv.referenceAudioScript.PlaySFX("WarpingToBossZone");
						StartCoroutine(inv.SetActiveZoneDelay(1200, 1, 0.01f, false, ""));
						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
					}
					else if (this.Type.Equals(Types.LavaCrabBossDoorExit))
					{
						inv.referenceAudioScript.PlaySFX("WarpingToBossZone");
						StartCoroutine(inv.SetActiveZoneDelay(1300, 1, 0.01f, false, ""));
						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
					}
					else if (this.Type.Equals(Types.OgreBossDoorExit))
					{
						inv.referenceAudioScript.PlaySFX("WarpingToBossZone");
						StartCoroutine(inv.SetActiveZoneDelay(1400, 1, 0.01f, false, ""));
						inv.clickDelayCounter = 0;
						inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
					}
					else if (this.Type.Equals(Types.Fireplace))
					{
						// Burning needs a held item and a counter above 3. The fuel value comes
						// from ReturnFuelAmtOfItem by item name, and 0 or less means the item
						// cannot be burned.
						if (inv.clickDelayCounter>3 && tItemData!=null)
						{
							if (inv.ReturnFuelAmtOfItem(tItemData.itemName)>0)
							{
								// One item burns per click. Fuel rises by the item's fuel amount
								// and the stack drops by 1. A stack of 3 then shows "2". A stack
								// of 2 drops to 1 and the count label is cleared, since single
								// items show no number. A stack of 1 drops to 0, so its object is
								// destroyed and the picked-up state is cleared.
								fuelAmt = fuelAmt + inv.ReturnFuelAmtOfItem(tItemData.itemName);
								
								tItemData.stackAmt = tItemData.stackAmt - 1;
								tItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();

								if (tItemData.stackAmt <= 1)
								{
									tItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
								}

								if (tItemData.stackAmt <= 0)
								{
									Destroy(tItemData.gameObject);
									inv.GetComponent<Inventory>().SetAsNotItemIsPickedUp(null);
								}

								inv.referenceAudioScript.PlaySFX("Added Fuel To Fireplace");

								// A FireplaceFlicks effect is spawned under this fixture's parent.
								// If this object's own name contains "Starter Fireplace", the
								// effect sits at local z 0; any other fireplace puts it at z 0.5.
								GameObject tObject2 = Instantiate(inv.FireplaceFlicks, Vector3.zero, Quaternion.identity);
								tObject2.transform.SetParent(this.transform.parent.transform);
								tObject2.transform.localRotation = Quaternion.identity;

                                if (transform.name.Contains("Starter Fireplace"))
                                {
									tObject2.transform.localPosition = new Vector3(0f, 0f, 0f);
								}
                                else
                                {
									tObject2.transform.localPosition = new Vector3(0f, 0f, 0.5f);
								}

								// The confirmation popup names the burned item. It is built before
								// the destroyed stack is gone, since Destroy takes effect only at
								// the end of the frame.
								inv.addPopUpToList(tItemData.itemName, 1, true, inv.TRRef.TRCS("Added", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true) + " " + inv.TRRef.TRCS("to the fireplace.", true), false);
								inv.clickDelayCounter = 0;
								inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
							}
							else
							{
								inv.clickDelayCounter = 0;
								inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
								
								// A non-burnable item gets the denied sound and popup only when it
								// is picked up with the cursor, not when it is merely selected in
								// the hotbar. The counter is reset in both cases.
								if (inv.itemIsPickedUp == true)
								{
									inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
									inv.addPopUpToList(tItemData.itemName, 1, true, inv.TRRef.TRCS("Can't Burn", true) + " " + inv.TRRef.TRCS(tItemData.itemName, true), false);
								}
							}
						}
					}
				}
				else
				{
					// An unrepaired fixture takes materials through TryToAddItem on every left
					// click, with no counter test in front of it. The counter and held buttons are
					// reset afterwards.
					TryToAddItem();

					inv.clickDelayCounter=0;
					inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
				}
			}
		}
		if (this.Type.Equals(Types.GemstoneFruitSlot))
		{
			inv.repairingInformationTextReference2.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.TRCS(requiredRepairMaterial1Name, true) + " " + requiredRepairMaterial1Amt.ToString() + "/" + String.Format("{0}", requiredRepairMaterial1AmtMax);

			inv.repairingInformationTextReference2.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference2.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference2.transform.GetChild(1).gameObject.SetActive(false);
			inv.repairingInformationTextReference2.transform.GetChild(0).gameObject.SetActive(false);

			inv.repairingInformationTextReference2.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}
	}
}
