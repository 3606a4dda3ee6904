/*
 * Routes gamepad buttons to hotbar selection, menu cycling, pet commands and special attacks, and
 * builds the seasonal calendar view. With no menu open, the shoulder buttons step the hotbar
 * through 11 slots via setHotBarInfo; otherwise they walk a fixed ring of menus. setHotBarInfo
 * swaps the slot highlight sprites, shows the bait slot and tool popups, then calls
 * updateHotbarInfo to light or put out the held torch. Most handlers check gameState and share
 * clickDelayCounter as a debounce, resetting it after they act. Calendar events are stored as
 * CalendarInfo children under referenceToCalendarEventInfo, and OpenCalendar and the toggle
 * rebuild the current season's icons from that store.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using System;

public partial class Inventory : MonoBehaviour {



	/// <summary>
	/// Template for the icons shown on the open calendar; each copy is parented to the current
	/// season page's event container.
	/// </summary>
	public GameObject CalendarEventPrefab;
    /// <summary>
    /// Indexed by each event's spriteNumber, so every stored spriteNumber must lie within this
    /// array.
    /// </summary>
    public Sprite[] CalendarEventSprites;
    /// <summary>
    /// Template for the data-only objects that hold one calendar entry each under
    /// referenceToCalendarEventInfo.
    /// </summary>
    public GameObject StoredCalendarInfoGameObjectPrefab;

	/// <summary>
	/// Shows the weekday plus the HUD's day-of-month text, or stays blank while dayOfTheWeek is
	/// empty or "NOT SET".
	/// </summary>
	public TextMeshProUGUI Calendar_DateSummaryTextRef;
	/// <summary>
	/// All four season highlight markers get the same anchored position, so whichever season page
	/// is visible shows today's cell.
	/// </summary>
	public GameObject CalendarHighlightedSpringDateRef;
	public GameObject CalendarHighlightedSummerDateRef;
	public GameObject CalendarHighlightedFallDateRef;
	public GameObject CalendarHighlightedWinterDateRef;

	private NPCLocation info;



	public GameObject BaitSlotParent;

	/// <summary>
	/// Receives the right-stick press, forwarded as its L3 right-mouse action.
	/// </summary>
	public KinematicCharacterController.Examples.PlayerInputController PlayerInputControllerRef;


	/// <summary>
	/// Read by OpenCalendar; "NOT SET" and the empty string both leave the date summary blank.
	/// </summary>
	public string dayOfTheWeek;

	public GameObject playerTorchRef2;

	/// <summary>
	/// Background for the selected hotbar slot; the default sprite below is put back on the slot
	/// being left.
	/// </summary>
	public Sprite hotbarSpriteSaved;
    public Sprite hotbarSpriteSavedDefault;

	/// <summary>
	/// Reset to 0 when the furniture placement popup is shown.
	/// </summary>
	private int InteriorBlueprintPopupInfoCounter;

	/// <summary>
	/// While true, selecting a tool does not show the "Using" popup.
	/// </summary>
	public bool inProcessOfQuittingGame;

	/// <summary>
	/// Required by CanDoInput and by the trigger and stick handlers before they act.
	/// </summary>
	public bool GameHasFocus;




	public Light PlayerTorchShadowSpotlight_LightRef;


	//INVENTORY





    //Crafting
    public GameObject referenceToFishingMinigameGUI;

	//Calendar 
	public TextMeshProUGUI referenceToPlayerGUI_DayOfMonthText;
	/// <summary>
	/// Parent whose children each carry a CalendarInfo record; the calendar view is rebuilt from
	/// these, not from the displayed icons.
	/// </summary>
	public GameObject referenceToCalendarEventInfo;

    /// <summary>
    /// Not read in the code shown here.
    /// </summary>
    public List<GameObject> slots;

	//Inventory Shortcuts


	//Audio

	public int handLanternActive;



	/// <summary>
	/// Together with the cutscene 9 flag, decides whether tool popups may appear while
	/// currentlyDoingIntro is true.
	/// </summary>
	public bool completed_Cutscene_Intro_6;
	public bool completed_Cutscene_Intro_9;

	/// <summary>
	/// Latches after the torch-lighting sound plays so it plays once per lighting; cleared whenever
	/// the light is turned off.
	/// </summary>
	private bool torchIsOut;
	/// <summary>
	/// Set to true just before the special attack coroutine starts.
	/// </summary>
	public bool DoForSpecialSnowflakes2;
	/// <summary>
	/// Held true between the press and release calls, which the left stick coroutine spaces 0.5
	/// seconds apart by default.
	/// </summary>
	public bool isPressed_CommandPet;

	/// <summary>
	/// Calendar filter: 0 shows ordinary events, 1 only the two auctions and the races, 2
	/// everything unlocked for the season.
	/// </summary>
	int calendarState;
	bool Calendar_AuctionRacingEvents_Bool;
	/// <summary>
	/// Set when the fishing GUI opens.
	/// </summary>
	private bool InsideFishingGUISlowTime;

	/// <summary>
	/// Selects hotbar slot hotbarLocationIn. If an item is being carried with the inventory closed,
	/// it first returns that item to the inventory with all its fields copied and destroys the
	/// carried object. It then moves the highlight sprite from the old slot to the new one. Only
	/// when the selected item's name differs from the previous one does it update the bait slot and
	/// show the tool and placement popups. It ends with updateHotbarInfo so the lights match the
	/// new slot.
	/// </summary>
	public void setHotBarInfo(int hotbarLocationIn, bool noSFX = false) {
        //Place item down
        if (itemIsPickedUp && !inventoryOpen && selectedInventoryItemReference != null) {

			//If we have an item IN our hand, put it in the slot we selected.
            AddItemToInventory(selectedInventoryItemReference.itemName, selectedInventoryItemReference.stackAmt, "",
			selectedInventoryItemReference.durabilityAmt, selectedInventoryItemReference.durabilityAmtMax, selectedInventoryItemReference.durabilityAmt2, selectedInventoryItemReference.durabilityAmtMax2, selectedInventoryItemReference.fuelAmt,
			selectedInventoryItemReference.gender,
			selectedInventoryItemReference.chickenBeakColorR, selectedInventoryItemReference.chickenBeakColorG, selectedInventoryItemReference.chickenBeakColorB,
			selectedInventoryItemReference.chickenHeadColorR, selectedInventoryItemReference.chickenHeadColorG, selectedInventoryItemReference.chickenHeadColorB,
			selectedInventoryItemReference.chickenBodyColorR, selectedInventoryItemReference.chickenBodyColorG, selectedInventoryItemReference.chickenBodyColorB,
			selectedInventoryItemReference.chickenFeetColorR, selectedInventoryItemReference.chickenFeetColorG, selectedInventoryItemReference.chickenFeetColorB,
			selectedInventoryItemReference.chickenBeakType, selectedInventoryItemReference.chickenHeadType, selectedInventoryItemReference.chickenBodyType, selectedInventoryItemReference.chickenFeetType,
			false, true, 0, false, selectedInventoryItemReference.SpecialItemValueModifier);

			//Delete the attached data with the item to keep information about the item if it returns you back here later on. Shouldn't be needed but just in case!
			Destroy(selectedInventoryItemReference.gameObject);

			// Clears the carried state; without this the item would be dropped again on the next
			// selection.
			SetAsNotItemIsPickedUp(null);

			// noSFX lets callers place the item silently.
			if(!noSFX) { referenceAudioScript.PlaySFX("GUI_Grab_Item", default(Vector3), 0.5f, 1f); }

			// A negative value sits further below the >=12 and >10 checks used by the input
			// handlers than a plain reset to 0 would.
			clickDelayCounter = -10;
        }

        //Highlight Slot, and change the original slot's GUI back to normal.
        GameObject tempOldSlot = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject; //Not the actual slot saved. Just parent
        // The old slot must be restored before hotbarLocation is overwritten, or its index is lost
        // and two slots stay highlighted.
        tempOldSlot.GetComponent<Image>().sprite = hotbarSpriteSavedDefault;
        hotbarLocation = hotbarLocationIn;

        GameObject tempNewSlot = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject; //Not the actual slot saved. Just parent
        selectedHotbarGameObject = tempNewSlot;

        // The slot's child is the item object; an empty slot falls through to the "No Item In
        // Hotbar" name.
        if (tempNewSlot.transform.childCount > 0) {

            // Saved so popups and bait slot changes run only when moving to a different item, not
            // when reselecting the same one or another slot holding the same item.
            string oldHotBarItemName = hotbarItemName;

            ItemData data = tempNewSlot.transform.GetComponentInChildren<ItemData>();
            hotbarItemName = data.itemName;

			if(oldHotBarItemName != hotbarItemName) {

                // Substring matches, so for example "Pickaxe" also satisfies the "Axe" test and
                // any name containing "Blueprint" counts as a tool.
                if(data.itemName.Contains("Sapling") || data.itemName.Contains("Seeds") || data.itemName.Contains("Blueprint") || data.itemName.Contains("Pickaxe") ||
                data.itemName.Contains("Axe") || data.itemName.Contains("Scythe") || data.itemName.Contains("Hoe") || data.itemName.Contains("Watering Can") || data.itemName.Contains("Torch") ||
                data.itemName.Contains("Fishing Rod") || data.itemName.Contains("Magnifying Glass") || data.itemName.Contains("Brush") || data.itemName.Contains("Milker")) {

                    // The bait slot is shown for a fishing rod in every zone except 200 and 231.
                    if(data.itemName.Contains("Fishing Rod") && currentZoneNumber != 200 && currentZoneNumber != 231) {
                        BaitSlotParent.SetActive(true);

                        // Background index 0 marks an empty bait slot and index 1 a filled one.
                        if(BaitSlotRef.transform.childCount < 1) {
                            BaitSlotBG_ImageRef.sprite = BaitSlotBGs[0];
							Debug.Log("BaitSlotBG_ImageRef.sprite = BaitSlotBGs[0]; // Empty");
                        } else {
                            BaitSlotBG_ImageRef.sprite = BaitSlotBGs[1];
                        }
                    } else {
                        if(BaitSlotParent.activeInHierarchy) { BaitSlotParent.SetActive(false); }
                    }

					// During the intro, the popup shows only once cutscene 9 is done or while
					// cutscene 6 is not done yet; it never shows while quitting.
					if((currentlyDoingIntro == false || completed_Cutscene_Intro_9 == true || completed_Cutscene_Intro_6 == false) && inProcessOfQuittingGame == false) {
                        addPopUpToList(data.itemName, 1, true, TRRef.T("Using", true) + " " + TRRef.T(data.itemName, true), true, 100, false);
                    }
                } else {
                    if(BaitSlotParent.activeInHierarchy) { BaitSlotParent.SetActive(false); }
                }
                
                // Interior items only prompt inside a furniture-edit zone with edit mode on, and
                // blueprints only outside such a zone with edit mode off.
                if(FurnitureEditMode == true && hotbarItemName.Contains("Interior") == true && ReturnTrueIfInFurnitureEditModeZone() == true) {
                    InteriorBlueprintPopupInfoCounter = 0;
                    addPopUpToList("Kyuri", 1, true, "Click Anywhere to Place Furniture.", true, 215, false);
                } else if(FurnitureEditMode == false && hotbarItemName.Contains("Blueprint") == true && ReturnTrueIfInFurnitureEditModeZone() == false) {
                    addPopUpToList("Kyuri", 1, true, "Click Anywhere to Place Blueprint.", true, 215, false);
                }
            }
        } else {
            // Sentinel name that updateHotbarInfo also uses, and that never matches the torch or
            // lantern names.
            hotbarItemName = "No Item In Hotbar";
        }

        tempNewSlot.GetComponent<Image>().sprite = hotbarSpriteSaved;

        updateHotbarInfo();
    }

    /// <summary>
    /// Moves forward through the menu ring. The journal tabs are visited in child order 0, 1, 4, 3,
    /// 5, then come the card menu, settings, inventory, calendar and back to journal tab 0. The
    /// first open menu in the else-if chain decides the step, so order matters. With only the
    /// hotbar visible, it advances the selected slot instead.
    /// </summary>
    public void CustomInput_RightShoulder() {
        try {
            if(gameState == 0) { return; }

            // 12 is the debounce threshold; it is reset here and again in each branch.
            if(clickDelayCounter >= 12) {
                clickDelayCounter = 0;

                if(GrandpasJournalReference.activeSelf == true) { //Oldest Notebook of Grandpa Future Tellings Tab

                    if(GrandpasOldJournal_TabsRef.transform.GetChild(0).gameObject.activeSelf == true) { ClickOnGrandpasOldJournalTabButton(1); clickDelayCounter = 0; } //Treasure Page
                    else if(GrandpasOldJournal_TabsRef.transform.GetChild(1).gameObject.activeSelf == true) { ClickOnGrandpasOldJournalTabButton(4); clickDelayCounter = 0; } //Settings Tab
                    else if(GrandpasOldJournal_TabsRef.transform.GetChild(4).gameObject.activeSelf == true) { ClickOnGrandpasOldJournalTabButton(3); clickDelayCounter = 0; } //Credits Tab
                    else if(GrandpasOldJournal_TabsRef.transform.GetChild(3).gameObject.activeSelf == true) { ClickOnGrandpasOldJournalTabButton(5); clickDelayCounter = 0; } //Cards Tab
                    else if(GrandpasOldJournal_TabsRef.transform.GetChild(5).gameObject.activeSelf == true) { closeAllMenus(true); OpenCardMenu(); clickDelayCounter = 0; }

                } else if(CardsMenuReference.activeSelf == true && scratchCardMenuOpen == false) { closeAllMenus(true); OpenSettingsMenu(); clickDelayCounter = 0; } //Settings Menu
                else if(EscapeSettingsMenuReference.activeSelf == true) { closeAllMenus(true); openInventory(false, true); clickDelayCounter = 0; } //inventory
                else if(inventoryOpen == true) { closeAllMenus(true);  OpenCalendar(); clickDelayCounter = 0; } //calendar
                else if(referenceToCalendar.activeSelf == true) { closeAllMenus(true); OpenGrandpasJournal(); ClickOnGrandpasOldJournalTabButton(0); clickDelayCounter = 0; } // Oldest Notebook of Grandpa Future Tellings Tab
                else if(referenceTo_InventoryParent.activeSelf == true) { //Hotbar
                    // The blueprint preview is hidden before switching because it belongs to the
                    // previously held item.
                    referenceAudioScript.PlaySFX("Cycle Through Hotbar", default(Vector3), 0.5f, 1f);
                    blueprintVisualizationReference.transform.gameObject.SetActive(false);

                    // Wraps over 11 slots: from slot 10, 10 + 1 = 11 goes back to 0.
                    int locationNum = hotbarLocation + 1;
                    if(locationNum >= 11) { locationNum = 0; }

                    setHotBarInfo(locationNum);

                    clickDelayCounter = 0;
                }
            }
        } catch (Exception ex) {
            Debug.Log($"Error occurred in updateHotbarInfo: {ex.Message}");
        }
    }

    /// <summary>
    /// Mirror of the right shoulder: the same ring walked backwards, with journal tab 0 going to
    /// the calendar and the hotbar stepping down one slot.
    /// </summary>
    public void CustomInput_LeftShoulder() {
        try {
            if(gameState == 0) { return; }

            if(clickDelayCounter >= 12) {
                clickDelayCounter = 0;

                if(GrandpasJournalReference.activeSelf == true) { //Oldest Notebook of Grandpa Future Tellings Tab

                    if(GrandpasOldJournal_TabsRef.transform.GetChild(0).gameObject.activeSelf == true) { //Treasure Page
                        closeAllMenus(true); OpenCalendar(); clickDelayCounter = 0; 
                    } else if(GrandpasOldJournal_TabsRef.transform.GetChild(1).gameObject.activeSelf == true) { //Settings Tab
                        ClickOnGrandpasOldJournalTabButton(0); clickDelayCounter = 0; 
                    } else if(GrandpasOldJournal_TabsRef.transform.GetChild(4).gameObject.activeSelf == true) { //Credits Tab
                        ClickOnGrandpasOldJournalTabButton(1); clickDelayCounter = 0; 
                    } else if(GrandpasOldJournal_TabsRef.transform.GetChild(3).gameObject.activeSelf == true) { //Cards Tab
                        ClickOnGrandpasOldJournalTabButton(4); clickDelayCounter = 0; 
                    } else if(GrandpasOldJournal_TabsRef.transform.GetChild(5).gameObject.activeSelf == true) { //Statistics Tab
                        ClickOnGrandpasOldJournalTabButton(3); clickDelayCounter = 0; 
                    }

                } else if(CardsMenuReference.activeSelf == true && scratchCardMenuOpen == false) { 
                    closeAllMenus(true); OpenGrandpasJournal(); ClickOnGrandpasOldJournalTabButton(5); clickDelayCounter = 0;
                } else if(EscapeSettingsMenuReference.activeSelf == true) { //Settings Menu
                    closeAllMenus(true); OpenCardMenu(); clickDelayCounter = 0;
                } else if(inventoryOpen == true) {
                    closeAllMenus(true); OpenSettingsMenu(); clickDelayCounter = 0;
                } else if(referenceToCalendar.activeSelf == true) { //inventory
                    closeAllMenus(true); openInventory(false, true); clickDelayCounter = 0;
                } else if(referenceTo_InventoryParent.activeSelf == true) { //Hotbar
                    referenceAudioScript.PlaySFX("Cycle Through Hotbar", default(Vector3), 0.5f, 1f);
                    blueprintVisualizationReference.transform.gameObject.SetActive(false);

                    // Wraps the other way: from slot 0, 0 - 1 = -1 becomes slot 10.
                    int locationNum = hotbarLocation - 1;
                    if(locationNum < 0) { locationNum = 10; }

                    setHotBarInfo(locationNum);

                    clickDelayCounter = 0;
                }
            }
        } catch (Exception ex) {
            Debug.Log($"Error occurred in updateHotbarInfo: {ex.Message}");
        }
    }

	/// <summary>
	/// Starts the special attack only when the held item's durabilityAmt is at least 100. With an
	/// empty hotbar slot the ItemData lookup is null, so the condition throws and ends in the
	/// catch. StopAllCoroutines also cancels a pending pet-command release, so the flag is cleared
	/// by hand first.
	/// </summary>
	public void CustomInput_RightTrigger() {
		try {
			if(CanDoInput() && GameHasFocus && referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100) {
				StopAllCoroutines();
				ReleaseButton_CommandPet();
				DoForSpecialSnowflakes2 = true;
				StartCoroutine(PressSPAttackButton_IEnumerator(0.5f));
			}
		} catch(Exception ex) { Debug.Log($"Error occurred in updateHotbarInfo: {ex.Message}"); }
	}

    /// <summary>
    /// True only when the game has focus, gameState is 50, the player can move, no text is being
    /// typed and the player state is Nothing.
    /// </summary>
    public bool CanDoInput() {
        if(GameHasFocus == true && gameState == 50 && playerCanMove == true && isTyping == false && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)) { return true; }
        return false;
    }

    /// <summary>
    /// Switches the inventory row shown in the hotbar, forwards or backwards. It acts either during
    /// normal play with the player idle, or whenever the cooking, storage bin, shipping bin or
    /// fridge GUI is open. The debounce here uses a strict &gt; 10.
    /// </summary>
    public void CustomInput_LeftTrigger(bool isBackward) {

        try {
            if((gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)) || 
            (referenceToCookingSystemGUI.activeSelf == true || StorageBinInventoryRef.activeSelf == true || ShippingBinInventoryRef.activeSelf == true || FridgeInventoryRef.activeSelf == true)) { 
                if(clickDelayCounter > 10) {

                    if(isBackward == true) { TabToSwitchBetweenHotbarInventoryRowsBackwards(); }
                    else  { TabToSwitchBetweenHotbarInventoryRows(); }

                    clickDelayCounter = 0;
                }
            }
    
        } catch (Exception ex) {
            Debug.Log($"Error occurred in updateHotbarInfo: {ex.Message}");
        }
    }

	/// <summary>
	/// Emulates a short press: the flag is true for delayTime seconds and then cleared.
	/// </summary>
	private IEnumerator PressCommandPetButton_IEnumerator(float delayTime = 0.5f) {
		PressButton_CommandPet();
		yield return new WaitForSeconds(delayTime);
		ReleaseButton_CommandPet();
	}

	public void PressButton_CommandPet() {
		isPressed_CommandPet = true;
	}

	public void ReleaseButton_CommandPet() {
		isPressed_CommandPet = false;
	}

	/// <summary>
	/// Sets the counter to 30, already past every debounce threshold in this class, so the next
	/// debounced input is accepted immediately. Restarting the coroutine after StopAllCoroutines
	/// means a repeated press extends the hold rather than stacking releases.
	/// </summary>
	public void CustomInput_LeftAnalogStickPress() {
		clickDelayCounter = 30;

        if(CanDoInput() && GameHasFocus) {
			StopAllCoroutines(); 
			StartCoroutine(PressCommandPetButton_IEnumerator(0.5f));
		}
	}

    /// <summary>
    /// Works only in gameState 50 with the player idle and after at least 10 counts of debounce.
    /// </summary>
    public void CustomInput_RightAnalogStickPress() {
        if(gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && clickDelayCounter >= 10) {
            PlayerInputControllerRef.CustomInput_RightMouseForL3();

            clickDelayCounter = 0;
        }
    }

    /// <summary>
    /// Toggles the inventory: opens it when closed, otherwise closes every menu.
    /// </summary>
    public void CustomInput_Start() {
        if(gameState == 0) { return; }

        if(clickDelayCounter >= 12) {
            if(inventoryOpen == false) { openInventory(false, true); }
            else { closeAllMenus(true); }
            
            clickDelayCounter = 0;
        }
    }

    /// <summary>
    /// Toggles the settings menu in the same way.
    /// </summary>
    public void CustomInput_Select() {
        if(gameState == 0) { return; }

        if(clickDelayCounter >= 12) {
            if(EscapeSettingsMenuReference.activeSelf == true) { closeAllMenus(true); }
            else { OpenSettingsMenu(); }
            
            clickDelayCounter = 0;
        }
    }
    
	/// <summary>
	/// Re-reads the name of the item in the selected slot and turns the torch light and shadow
	/// spotlight on or off. Every reference is null-checked, and a missing slot index returns early
	/// without changing the lights.
	/// </summary>
	public void updateHotbarInfo() {
        try {
            // Check inventory slots reference
            if(referenceTo_InventorySlots == null || referenceTo_InventorySlots.transform.childCount <= hotbarLocation) {
                Debug.LogWarning("Inventory slots reference is missing or has insufficient children.");
                return;
            }

            // Get hotbar item
            GameObject hotbarSlot = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;
            if(hotbarSlot != null && hotbarSlot.transform.childCount > 0) {
                ItemData itemData = hotbarSlot.transform.GetComponentInChildren<ItemData>();
                if(itemData != null) {
                    hotbarItemName = itemData.itemName;
                } else {
                    Debug.LogWarning("ItemData component not found on slotsHotBarLocation.");
                    hotbarItemName = "No Item In Hotbar";
                }
            } else {
                hotbarItemName = "No Item In Hotbar";
            }


			// Check player animation reference
			if(playerAnimationReference == null) {
				Debug.LogWarning("playerAnimationReference is null.");
				return;
			}

			// The light stays on only while none of the listed action animations is playing, so
			// eating, milking and so on hide it even with a torch selected.
			if((hotbarItemName.Equals("Hand Lantern") || hotbarItemName.Equals("Torch")) && playerAnimationReference.doActionPetrifiedAnimation == false && playerAnimationReference.doActionZzzAnimation == false &&
			playerAnimationReference.doActionGlitchedAnimation == false && playerAnimationReference.doActionFaintingAnimation == false && playerAnimationReference.doActionExhaustedAnimation == false &&
			playerAnimationReference.doActionDisgustedAnimation == false && playerAnimationReference.doActionAuctionBidAnimation == false && playerAnimationReference.doActionSowingSeedsAnimation == false &&
			playerAnimationReference.doActionPickingUpAnimation == false && playerAnimationReference.doActionPlacingFixtureAnimation == false && playerAnimationReference.doActionPlantingSaplingAnimation == false &&
			playerAnimationReference.doActionDrinkingAnimation == false && playerAnimationReference.doActionDrinkingSoupAnimation == false && playerAnimationReference.doActionEatingAnimation == false &&
			playerAnimationReference.doActionBrushingAnimation == false && playerAnimationReference.doActionMilkingAnimation == false) {

				if(hotbarSlot != null) {
					ItemData itemData = hotbarSlot.transform.GetComponentInChildren<ItemData>();
					// Only "Torch" plays the lighting sound, and only on the change from unlit, so
					// a hand lantern lights silently.
					if(itemData != null && itemData.itemName.Equals("Torch") && torchIsOut == false && referenceAudioScript != null) {
						referenceAudioScript.PlaySFX("Light Torch", default(Vector3), 0.5f, 1f);
						torchIsOut = true;
					}
				}

				// The torch object stays hidden during a cutscene, but the shadow spotlight and
				// handLanternActive are still turned on.
				if(InACutscene == false && playerTorchRef2 != null) { playerTorchRef2.SetActive(true); }
				if(PlayerTorchShadowSpotlight_LightRef != null) { PlayerTorchShadowSpotlight_LightRef.gameObject.SetActive(true); }
				handLanternActive = 1;
			} else {
				if(playerTorchRef2 != null) { playerTorchRef2.SetActive(false); }
				if(PlayerTorchShadowSpotlight_LightRef != null) { PlayerTorchShadowSpotlight_LightRef.gameObject.SetActive(false); }
				handLanternActive = 0;
				torchIsOut = false;
			}
        } catch (Exception ex) {
            Debug.Log($"Error occurred in updateHotbarInfo: {ex.Message}");
        }
    }

    //GUI Values
    public void OpenFishingGUI () {
        InsideFishingGUISlowTime = true;
        referenceToFishingMinigameGUI.SetActive(true);
        referenceTo_OrthoCamera.GetComponent<Camera>().orthographicSize = 5f;

		referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
		petGUIReference.SetActive(false);

		TurnOff_FurnitureEditMode();
		Hide_FurnitureEditMode();

		referenceToQuestDisplayParent.SetActive(false);
    }

    /// <summary>
    /// Hides the crafting menu and clears its open flag so other code sees it closed.
    /// </summary>
    public void CloseCraftingMenu () {

        craftingMenuReference.SetActive(false);
        craftingMenuOpen = false;

    }

	/// <summary>
	/// Opens the calendar only when an inventory may open now. It shows the current season's page,
	/// rebuilds its event icons and highlight, then sets gameState to 900 and pauses.
	/// </summary>
	public void OpenCalendar() {
		
		if(ReturnTrue_IfYouCanOpenAnInventoryRightNow() == true) {

			closeAllMenus(true);

			if(dayOfTheWeek.Equals("NOT SET") || dayOfTheWeek.Equals("")) { Calendar_DateSummaryTextRef.text = ""; }
			else { Calendar_DateSummaryTextRef.text = dayOfTheWeek + " " + referenceToPlayerGUI_DayOfMonthText.text; }
			
			referenceToCalendar.SetActive(true);
			// Pages 0 to 3 are one per season; all are hidden before the current one is shown, so
			// currentSeason must lie in 0..3.
			referenceToCalendar.transform.GetChild(0).gameObject.SetActive(false);
			referenceToCalendar.transform.GetChild(1).gameObject.SetActive(false);
			referenceToCalendar.transform.GetChild(2).gameObject.SetActive(false);
			referenceToCalendar.transform.GetChild(3).gameObject.SetActive(false);
			referenceToCalendar.transform.GetChild(currentSeason).gameObject.SetActive(true);
			
			referenceTo_ScalableInventory.transform.gameObject.SetActive(false);

			SetCalendarEventsType();
			
			SetCalendarHighlightedPosition();
			
			referenceToPlayerGUI.SetActive(false);
			referenceToQuestDisplay.SetActive(false);
			petGUIReference.SetActive(false);

			gameState = 900; //Stop player control.
			TurnOff_FurnitureEditMode();
			Hide_FurnitureEditMode();

			PauseEverything();
			PauseGameBlur();
		}
	}

	/// <summary>
	/// Switches between calendarState 0 and 1 and rebuilds the icons; it never selects state 2.
	/// </summary>
	public void Toggle_Calendar_AuctionRacingEvents() {
		if(Calendar_AuctionRacingEvents_Bool == true) { Calendar_AuctionRacingEvents_Bool = false; calendarState = 0; SetCalendarEventsType(); }
		else { Calendar_AuctionRacingEvents_Bool = true; calendarState = 1; SetCalendarEventsType(); }
	}

	/// <summary>
	/// Clears the current season's displayed icons and re-creates them from the stored records
	/// through AddCalendarEvent. Each state applies its own name filter, and every state shows only
	/// unlocked records for the current season. A calendarState outside 0..2 leaves the page empty.
	/// </summary>
	public void SetCalendarEventsType() {
		//Destroy Old
		if(referenceToCalendar.transform.GetChild(currentSeason).transform.GetChild(1).transform.childCount > 0) {
			// Destroy is deferred to the end of the frame, so the children stay in place and the
			// index loop over childCount stays valid.
			for(int childIndex = 0; childIndex < referenceToCalendar.transform.GetChild(currentSeason).transform.GetChild(1).transform.childCount; childIndex++) {
				Destroy(referenceToCalendar.transform.GetChild(currentSeason).transform.GetChild(1).transform.GetChild(childIndex).gameObject);
			}
		}

		//Add New
		if(calendarState == 0) {
			for(int childIndex = 0; childIndex < referenceToCalendarEventInfo.transform.childCount; childIndex++) {

				CalendarInfo tempInfo = referenceToCalendarEventInfo.transform.GetChild(childIndex).GetComponent<CalendarInfo>();
				if(tempInfo.unlockedOnCalendar == true && currentSeason == tempInfo.season && (!tempInfo.eventName.Equals("Livestock Auction") && !tempInfo.eventName.Equals("Item Auction") && !tempInfo.eventName.Equals("Races"))) {
					AddCalendarEvent(tempInfo.spriteNumber, tempInfo.eventName, tempInfo.day, tempInfo.season, tempInfo.location);
				}
			}
		}

		if(calendarState == 1) {
			for(int childIndex = 0; childIndex < referenceToCalendarEventInfo.transform.childCount; childIndex++) {

				CalendarInfo tempInfo = referenceToCalendarEventInfo.transform.GetChild(childIndex).GetComponent<CalendarInfo>();
				if(tempInfo.unlockedOnCalendar == true && currentSeason == tempInfo.season) {

					if(tempInfo.eventName.Equals("Livestock Auction") || tempInfo.eventName.Equals("Item Auction") || tempInfo.eventName.Equals("Races")) {
						AddCalendarEvent(tempInfo.spriteNumber, tempInfo.eventName, tempInfo.day, tempInfo.season, tempInfo.location);
					}
				}
			}
		}

		if(calendarState == 2) {
			for(int childIndex = 0; childIndex < referenceToCalendarEventInfo.transform.childCount; childIndex++) {

				CalendarInfo tempInfo = referenceToCalendarEventInfo.transform.GetChild(childIndex).GetComponent<CalendarInfo>();
				if(tempInfo.unlockedOnCalendar == true && currentSeason == tempInfo.season) {
					AddCalendarEvent(tempInfo.spriteNumber, tempInfo.eventName, tempInfo.day, tempInfo.season, tempInfo.location);
				}
			}
		}
	}

	/// <summary>
	/// Moves the today markers onto a 7-column grid of 16-unit cells, one row per week. For
	/// example, day 10 gives x = (10 - 8) * 16 = 32 and y = -16. A day outside 1..31 leaves the
	/// markers at (0, 0).
	/// </summary>
	void SetCalendarHighlightedPosition() {
		float xDif = 0;
		float yDif = 0;

		int day = timeDay;
		if(day >= 1 && day <= 7) { xDif = (day - 1) * 16; yDif = 0; }
		else if(day >= 8 && day <= 14) { xDif = (day - 8) * 16; yDif = -16; }
		else if(day >= 15 && day <= 21) { xDif = (day - 15) * 16; yDif = -32; }
		else if(day >= 22 && day <= 28) { xDif = (day - 22) * 16; yDif = -48; }
		else if(day >= 29 && day <= 31) { xDif = (day - 29) * 16; yDif = -64; }

		CalendarHighlightedSpringDateRef.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(xDif, yDif, 0);
		CalendarHighlightedSummerDateRef.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(xDif, yDif, 0);
		CalendarHighlightedFallDateRef.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(xDif, yDif, 0);
		CalendarHighlightedWinterDateRef.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(xDif, yDif, 0);
	}

    /// <summary>
    /// Creates one icon on the current season page from a stored record. It sets the sprite, the
    /// heading, "Date: season day" and the location, then places the icon on the same grid as the
    /// today marker. For example, day 23 gives x = (23 - 22) * 16 = 16 and y = -48.
    /// </summary>
    void AddCalendarEvent(int spriteNumber, string eventName, int day, int season, string location) {
        GameObject newCardEvent = Instantiate (CalendarEventPrefab, Vector3.zero, Quaternion.identity);
        
        // Assigning parent keeps the world transform, which is why the scale is reset to 1 below.
        newCardEvent.transform.parent = referenceToCalendar.transform.GetChild(currentSeason).transform.GetChild(1).transform;
        newCardEvent.GetComponent<Image>().sprite = CalendarEventSprites[spriteNumber];

        CalendarInfo tempInfoStorage = newCardEvent.GetComponent<CalendarInfo>();

        tempInfoStorage.headingText = eventName;

		string seasonType = "";
		// Season names follow page order: 0 spring, 1 summer, 2 autumn, 3 winter; any other value
		// leaves the name blank.
		if(currentSeason == 0) { seasonType = "Spring"; }
		else if(currentSeason == 1) { seasonType = "Summer"; }
		else if(currentSeason == 2) { seasonType = "Autumn"; }
		else if(currentSeason == 3) { seasonType = "Winter"; }

        tempInfoStorage.info = "Date: " + seasonType + " " + day;
        tempInfoStorage.infoSubtext = location;

        newCardEvent.transform.localScale = new Vector3(1, 1, 1);

		//Set Position on Calendar
		float xDif = 0;
		float yDif = 0;

		if(day >= 1 && day <= 7) { xDif = (day - 1) * 16; yDif = 0; }
		else if(day >= 8 && day <= 14) { xDif = (day - 8) * 16; yDif = -16; }
		else if(day >= 15 && day <= 21) { xDif = (day - 15) * 16; yDif = -32; }
		else if(day >= 22 && day <= 28) { xDif = (day - 22) * 16; yDif = -48; }
		else if(day >= 29 && day <= 31) { xDif = (day - 29) * 16; yDif = -64; }

		newCardEvent.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(xDif, yDif, 0);
    }

	/// <summary>
	/// Adds a data-only record under referenceToCalendarEventInfo. SetCalendarEventsType reads
	/// these records, and ChangeCalendarBirthday adds through this method, so new events appear
	/// only once the calendar is rebuilt.
	/// </summary>
	public void AddCalendarEventToInfoArray(int spriteNumber, int day, int season, bool unlockedOnCalendar, string eventName, string location) {
		GameObject newCardEvent = Instantiate(StoredCalendarInfoGameObjectPrefab, Vector3.zero, Quaternion.identity);

		newCardEvent.transform.SetParent(referenceToCalendarEventInfo.transform);

		CalendarInfo tempInfoStorage = newCardEvent.GetComponent<CalendarInfo>();
		tempInfoStorage.spriteNumber = spriteNumber;
		tempInfoStorage.day = day;
		tempInfoStorage.season = season;
		tempInfoStorage.unlockedOnCalendar = unlockedOnCalendar;
		
		tempInfoStorage.eventName = eventName;
		tempInfoStorage.location = location;
	}
	
	/// <summary>
	/// Moves the birthday to tempBirthdaySeason. It removes every record named "Your Birthday",
	/// including duplicates, then adds a single unlocked one on day 19 of the new season with
	/// sprite 0. Because the destroyed records remain children until the end of the frame, a
	/// rebuild in the same frame would still list them.
	/// </summary>
	public void ChangeCalendarBirthday(int tempBirthdaySeason) {
		playerStatsReference.birthdaySeason = tempBirthdaySeason;

		for(int childIndex = 0; childIndex < referenceToCalendarEventInfo.transform.childCount; childIndex++) {
			if(referenceToCalendarEventInfo.transform.GetChild(childIndex).GetComponent<CalendarInfo>().eventName.Equals("Your Birthday")) {
				Destroy(referenceToCalendarEventInfo.transform.GetChild(childIndex).gameObject);
			}
		}

		AddCalendarEventToInfoArray(0, 19, playerStatsReference.birthdaySeason, true, "Your Birthday", "Your Farm");
	}
}
