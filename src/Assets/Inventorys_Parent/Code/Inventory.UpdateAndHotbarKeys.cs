/*
 * Routes the close key, the hotbar keys and the per-frame checks of the inventory object, and
 * spawns dropped items onto the ground after a short delay. Almost every handler shares
 * clickDelayCounter as a debounce: an action runs only once the counter has passed
 * clickDelayCounterDelay (or a fixed threshold), then sets it to 0 or a negative value so the next
 * action has to wait longer. The close handler walks a priority chain of open screens and closes
 * only the first match. Update advances the clock, keeps dragged items and cards under the cursor,
 * moves the fishing bobber, and reads camera, hotbar and cheat-console keys. Item spawning starts
 * a coroutine, so the item appears only after the method has returned.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using UnityEngine.InputSystem;
using TMPro;
using Pathfinding;
using IngameDebugConsole;
using MoreMountains.Feedbacks;
using UnityEngine.Video;
using Steamworks;
using MoreMountains.Tools;
using static UnityEngine.UI.GridLayoutGroup;
using static Player;
using KinematicCharacterController;
using Newtonsoft.Json;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Handles the close/back binding. Two buff menus only push the debounce counter back.
    /// Otherwise, once the counter passes clickDelayCounterDelay, an open on-screen keyboard
    /// submits its text. If that keyboard is not open and an inventory may be opened now, a held
    /// item is first put back or the inventory closed, and then the first open screen in the
    /// else-if chain below is closed. Later branches run only when every earlier screen is shut, so
    /// the order of the chain sets the priority.
    /// </summary>
    public void CallKeyBinding_Close()
    {

        // While the birthday buff menu is open, closing is refused: a pop-up asks for a choice and
        // the counter drops to -15, so a second close press in quick succession is also ignored.
        if (ChooseBirthdayBuffMenuRef.activeSelf)
        {
            addPopUpToList("Player Face", 1, true, "I have to make a wish!", true, 215, false); //I have to make a wish!


            //THIS DELAY IS SO YOU CANT WHIFF AND CLOSE NEXT DIALOGUE MENU
            clickDelayCounter = -15;
        }
        else if (ChooseBuffMenuRef.activeSelf)
        {
            clickDelayCounter = -15;
        }
        else if (clickDelayCounter > clickDelayCounterDelay && clickDelayCounter > clickDelayCounterDelay && clickDelayCounter > clickDelayCounterDelay)
        {
            // The keyboard's parent object decides whether it is on screen. Submitting the name
            // here also ends typing mode, so Update stops sending keys to the cheat-console
            // branch.
            if (GamepadKeyboardRef.transform.parent.gameObject.activeSelf)
            {
                GamepadKeyboardRef.transform.parent.gameObject.GetComponent<OnscreenKeyboardManager>().PressedEnterProcessTheName(false);
                clickDelayCounter = -15;
                isTyping = false;
            }
            else if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
            {
                // Returns before any close action while the intro dialogue is up, the player's
                // KinematicCharacterSystem is disabled, the view is sideways or a cutscene runs.
                if (IntroDialogueRef.activeSelf || playerReference.GetComponent<KinematicCharacterSystem>().enabled == false || viewIsSideways || InACutscene) { return; }
                    
                

                //Puts item back in inventory if you are holding one
                if (itemIsPickedUp == true && inventoryOpen == false && FridgeInventoryRef.activeSelf == false && ShippingBinInventoryRef.activeSelf == false && StorageBinInventoryRef.activeSelf == false)
                {
                    if (clickDelayCounter >= clickDelayCounterDelay)
                    {
                        //These lines are all you need to return an item in the latest version.
                        AddItemToInventory(selectedInventoryItemReference.itemName, selectedInventoryItemReference.stackAmt, "", selectedInventoryItemReference.durabilityAmt, selectedInventoryItemReference.durabilityAmtMax, selectedInventoryItemReference.durabilityAmt2, selectedInventoryItemReference.durabilityAmtMax2, selectedInventoryItemReference.fuelAmt, selectedInventoryItemReference.gender, selectedInventoryItemReference.chickenBeakColorR, selectedInventoryItemReference.chickenBeakColorG, selectedInventoryItemReference.chickenBeakColorB, selectedInventoryItemReference.chickenHeadColorR, selectedInventoryItemReference.chickenHeadColorG, selectedInventoryItemReference.chickenHeadColorB, selectedInventoryItemReference.chickenBodyColorR, selectedInventoryItemReference.chickenBodyColorG, selectedInventoryItemReference.chickenBodyColorB, selectedInventoryItemReference.chickenFeetColorR, selectedInventoryItemReference.chickenFeetColorG, selectedInventoryItemReference.chickenFeetColorB, selectedInventoryItemReference.chickenBeakType, selectedInventoryItemReference.chickenHeadType, selectedInventoryItemReference.chickenBodyType, selectedInventoryItemReference.chickenFeetType, false, true, 0, false, selectedInventoryItemReference.SpecialItemValueModifier);
                        Destroy(selectedInventoryItemReference.gameObject);
                        SetAsNotItemIsPickedUp(null);
                        referenceAudioScript.PlaySFX("GUI_Grab_Item");
                        clickDelayCounter = -12;
                        // IsNotAlowedToOpenSettings is set after each close that comes from this
                        // key, so the same press is not taken as a request for the settings menu.
                        IsNotAlowedToOpenSettings = true;
                        
                    }
                }
                else if (itemIsPickedUp == true && inventoryOpen == true)
                {
                    if (clickDelayCounter >= clickDelayCounterDelay)
                    {
                        // With an item held and the inventory open, the inventory is closed with
                        // false as its first argument, where a plain close below passes true.
                        closeInventory(false,true);
                        clickDelayCounter = -12;
                        IsNotAlowedToOpenSettings = true;
                    }
                }


                // On the title screen the counter is reset to 0 and nothing else happens, because
                // the chain stops at this branch.
                if (refTo_TitleScreen.activeSelf)
                {
                    clickDelayCounter = 0;
                }


                //Closes character select screen
                else if (referenceToCharacterSelectionScreen.activeSelf && ChangingOutfit == false)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        // The character select and load screens both return to the title screen
                        // through the same menu-button path that the UI buttons use, and wait 30
                        // ticks plus the delay before the next close.
                        UseMenuButton("Return To Title Screen");
                        clickDelayCounter = -30;
                    }
                }
                //turns off load file screen
                else if (LoadingMenuRef.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        UseMenuButton("Return To Title Screen");
                        clickDelayCounter = -30;
                    }
                }

                //Close the inventory
                else if (inventoryOpen)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        closeInventory(true,true);
                        IsNotAlowedToOpenSettings = true;
                        clickDelayCounter = -30;
                    }
                }

                //Close the settings menu
                else if (EscapeSettingsMenuReference.activeSelf && SettingsMenu_OnlyForInGame2Ref.activeSelf == false)
                {
                    // The in-game settings menu is closed only when the second in-game settings
                    // panel is not shown. Time is then resumed, since this menu pauses the game.
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        closeAllMenus(true);
                        UnPauseEverything(); // Sets time scale back to 1
                        clickDelayCounter = -30;
                    }
                }

                //Close the credits menu
                else if (CreditsScreenRef.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        closeAllMenus(true);
                        UnPauseEverything(); // Sets time scale back to 1
                        clickDelayCounter = -30;
                    }
                }
                else if (ConfirmDeleteFileScreenRef.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        // Backing out of the delete confirmation returns to the load menu, not the
                        // title screen.
                        UseMenuButton("Loading Menu");
                        clickDelayCounter = -30;
                    }
                }

                //Undo pet name gui
                else if (NameYourPetGUIRef.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        referenceAudioScript.PlaySFX("Close Name Pet GUI");
                        // Closing the pet naming GUI goes through
                        // OpenOnScreenKeyboardWithNameYourPetActive, after the close sound plays.
                        OpenOnScreenKeyboardWithNameYourPetActive();
                        clickDelayCounter = -30;
                    }
                }

                //Close pet stats menu
                else if (petsReference.transform.childCount > 0 && petsReference.transform.GetChild(0).GetComponent<CreatureStats>().referencePetGUILarge != null)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        referenceAudioScript.PlaySFX("Close Pet Stats Menu");
                        clickDelayCounter = -30;
                        closeAllMenus(true);
                    }
                }

                //Minigame gui (not handling picking up and starting it)
                else if (PickaxePowerRef.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        // Each minigame in the chain closes through its own logic component. The
                        // two pickaxe and two chopper screens share the same logic types.
                        PickaxePowerRef.GetComponentInChildren<PickaxePowerLogic>().CloseMinigame();
                        clickDelayCounter = -30;
                    }
                }
                else if (PickaxePower2Ref.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        PickaxePower2Ref.GetComponentInChildren<PickaxePowerLogic>().CloseMinigame();
                        clickDelayCounter = -30;
                    }

                }
                else if (ChopperRef.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        ChopperRef.GetComponentInChildren<ChopperLogic>().CloseMinigame();
                        clickDelayCounter = -30;
                    }

                }
                else if (Chopper2Ref.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        Chopper2Ref.GetComponentInChildren<ChopperLogic>().CloseMinigame();
                        clickDelayCounter = -30;
                    }

                }
                else if (ChickenDanceMinigameRef.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        ChickenDanceMinigameRef.GetComponentInChildren<ChickenDanceMinigameLogic>().CloseMinigame();
                        clickDelayCounter = -30;
                    }

                }
                else if (CraneGameRef.activeSelf || CoinPusherRef.activeSelf || TargetShootingRef.activeSelf || HungryCowsRef.activeSelf || SlimeHoopsRef.activeSelf || TargetShooting2Ref.activeSelf)
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        // The arcade minigames share one branch. Each logic's CloseMinigame is
                        // guarded by its screen being active, and then every one of these screens
                        // is deactivated. The camera then follows the player again, and gameState
                        // returns to 50, the value the ground-storage branch and Update's clock
                        // test for.
                        if (SlimeHoopsRef.activeSelf) { SlimeHoopsRef.GetComponentInChildren<BasketballLogic>().CloseMinigame(); }
                        SlimeHoopsRef.SetActive(false);
                        if (CraneGameRef.activeSelf) { CraneGameRef.GetComponentInChildren<CraneGameLogic>().CloseMinigame(); }
                        CraneGameRef.SetActive(false);
                        CoinPusherLogicRef.CloseMinigame();
                        CoinPusherRef.SetActive(false);
                        if (TargetShootingRef.activeSelf) { TargetShootingLogicRef.CloseMinigame(); }
                        TargetShootingRef.SetActive(false);
                        if (TargetShooting2Ref.activeSelf) { TargetShooting2LogicRef.CloseMinigame(); }
                        TargetShooting2Ref.SetActive(false);
                        if (HungryCowsRef.activeSelf) { HungryCowsLogicRef.CloseMinigame(); }
                        HungryCowsRef.SetActive(false);

                        SetCameraTargetBackToPlayer();
                        closeAllMenus(true);
                        gameState = 50;
                        clickDelayCounter = -30;
                    }

                }
                else if (playerStatsReference.playerState.Equals(playerStats.playerStates.Fishing))
                {
                    if (clickDelayCounter > clickDelayCounterDelay)
                    {
                        // Cancels fishing, and clears miningClickDelayCounter as well as the main
                        // counter so the next tool use is not held back.
                        playerAnimationReference.StopFishing(0);
                        clickDelayCounter = -30;
                        miningClickDelayCounter = 0;
                    }
                }

                //press any button(other than the cheat console button) to close fridge, bin, and storage bin
                else if (gameState == 50 && InACutscene == false && FurnitureEditMode == false)
                {
                    if (ShippingBinInventoryRef.activeSelf || StorageBinInventoryRef.activeSelf || FridgeInventoryRef.activeSelf)
                    {
                        if (clickDelayCounter > clickDelayCounterDelay)
                        {
                            IsNotAlowedToOpenSettings = true;
                            referenceAudioScript.PlaySFX("Close Pet Stats Menu");
                            closeAllMenus(false);
                            clickDelayCounter = -30;
                        }
                    }
                }


                //(Everything else menu and overworld wise)
                else if (gameState == 900)
                {
                    if (isTyping == false)
                    {
                        if (clickDelayCounter > clickDelayCounterDelay)
                        {
                            if (CardsMenuReference || FridgeInventoryRef.activeSelf || StorageBinInventoryRef.activeSelf || ShippingBinInventoryRef.activeSelf || referenceToCalendar.activeSelf || GrandpasJournalReference.activeSelf || inventoryOpen || craftingMenuReference.activeSelf || chestInventoryReference.activeSelf 
                                || referenceToCookingSystemGUI.activeSelf || EscapeSettingsMenuReference.activeSelf)
                            {
                                if (ChangingOutfit == false)
                                {
                                    closeAllMenus(true);
                                    clickDelayCounter = -30;
                                }
                                
                            }
                        }

                    }

                }



            }






        }

    }




    #region Hotbar presses
    /// <summary>
    /// Key 1 selects hotbar slot 0. The ten keys in this region map 1–9, 0 and minus to slots 0–10,
    /// which matches the 0–10 wrap of the mouse wheel in Update. Each one checks
    /// ForKeyBinding_CanOpenMenu first.
    /// </summary>
    public void CallKeyBinding_Hotbar1()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            // The click sound plays only when the slot changes, but setHotBarInfo is called even
            // when the same slot is pressed again, so the slot info is refreshed either way.
            if (hotbarLocation != 0)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(0);
        }
    }
    public void CallKeyBinding_Hotbar2()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 1)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(1);
        }
    }
    public void CallKeyBinding_Hotbar3()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 2)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(2);
        }
    }
    public void CallKeyBinding_Hotbar4()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 3)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(3);
        }
    }
    public void CallKeyBinding_Hotbar5()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 4)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(4);
        }
    }

    public void CallKeyBinding_Hotbar6()
    {
        if (ForKeyBinding_CanOpenMenu())
        {

            if (hotbarLocation != 5)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(5);
        }
    }
    public void CallKeyBinding_Hotbar7()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 6)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(6);
        }
    }
    public void CallKeyBinding_Hotbar8()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 7)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(7);
        }
    }
    public void CallKeyBinding_Hotbar9()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 8)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(8);
        }
    }
    /// <summary>
    /// The 0 key is the tenth slot, index 9, not slot 0.
    /// </summary>
    public void CallKeyBinding_Hotbar0()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 9)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(9);
        }
    }
    /// <summary>
    /// Minus selects index 10, the last slot.
    /// </summary>
    public void CallKeyBinding_HotbarMinus()
    {
        if (ForKeyBinding_CanOpenMenu())
        {
            if (hotbarLocation != 10)
            {
                referenceAudioScript.PlaySFX("Drop Card Active Slot");
            }
            setHotBarInfo(10);
        }
    }

    #endregion





    //This stuff checks every frame
    private void Update()
    {

        //Sets time
        if (gameState == 50 && paused == false)
        {
            // Advances the in-game clock only while gameState is 50 and the game is not paused.
            // The first matching case sets the rate: quarter speed while the fishing GUI is open
            // or a festival is on, half speed in slow zones, full speed elsewhere, and nothing in
            // zones where time does not pass. A zone in both lists runs at half speed. PlayTime
            // advances by real time whenever the clock moves at all. For example, with both
            // multipliers at 1, a 0.02 s frame adds 0.02 hours normally, 0.01 in a slow zone and
            // 0.005 while fishing.
            if (InsideFishingGUISlowTime == true)
            {
                rawTime += Time.deltaTime * rawTimeSpeedMultiplier* 0.25f * GameSpeedMultiplier;
                PlayTime += Time.deltaTime;
            }
            else if (ReturnTrueIfInAFestivalRightNow() == true)
            {
                rawTime += Time.deltaTime * rawTimeSpeedMultiplier * 0.25f * GameSpeedMultiplier;
                PlayTime += Time.deltaTime;
            }
            else if (ZonesWhereTimeIsSlow.Contains(currentZoneNumber))
            {
                rawTime += Time.deltaTime * rawTimeSpeedMultiplier * 0.5f * GameSpeedMultiplier;
                PlayTime += Time.deltaTime;
            }
            else if (ZonesWhereTimeDoesntPass.Contains(currentZoneNumber) == false)
            {
                rawTime += Time.deltaTime * rawTimeSpeedMultiplier * GameSpeedMultiplier;
                PlayTime += Time.deltaTime;
            }
        }
        // Runs every frame, even when paused, so rawTime stays below 24. For example, 24.3 becomes
        // 0.3.
        rawTime = rawTime % 24; //When time gets over 23.99 go back to 0
        // The skybox takes the time of day as a fraction of the day: rawTime 6 gives 0.25 and 18
        // gives 0.75.
        referenceTo_SkyboxDayNightCycle.UpdateSkyboxColors(rawTime / 24);


        //This box moves on the screen with the mouse
        if (referenceTo_PickedUpInventoryHolder.transform.childCount != 0)
        {
            // The dragged inventory item is the first child of the holder. Its screen position is
            // moved 35 pixels left and up before conversion, so it sits beside the cursor rather
            // than under it, and z is zeroed so it stays on the UI plane.
            RectTransform temp = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).gameObject.GetComponent<RectTransform>();
            Vector3 tempV3_mpos = referenceTo_OrthoCamera.ScreenToWorldPoint((Vector3)new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()) + new Vector3(-35, 35, 0));
            tempV3_mpos.z = 0;

            temp.position = tempV3_mpos;
        }
        if (referenceTo_PickedUpCardHolder.transform.childCount != 0)
        {
            GameObject temp = referenceTo_PickedUpCardHolder.transform.GetChild(0).gameObject;
            // A dragged card follows the cursor without an offset. The converted world point is
            // assigned as the card's local position.
            Vector3 tempV3_mpos = referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            tempV3_mpos = new Vector3(tempV3_mpos.x, tempV3_mpos.y, 0);
            temp.GetComponent<RectTransform>().localPosition = tempV3_mpos;

            // Pressing F while a card is dragged and the debounce has passed asks a CardSlot to
            // check for card use. The counter is reset to 0 even when no card was handled.
            if (NewInputSecondAttempt.inst.F_Input && clickDelayCounter > clickDelayCounterDelay)
            {
                if (referenceTo_PickedUpCardHolder.transform.childCount != 0)
                {
                    CardSlot c = new CardSlot();
                    c.CheckPressedToUseCard();

                }
                clickDelayCounter = 0;
            }
        }

        //Moves bobber
        if (playerStatsReference.fishingState.Equals(playerStats.fishingStates.WaitingForFishToBite) && ripple != null)
        {

            // While waiting for a bite, the bait is pulled toward the cast point's x and z, with y
            // taken from the ripple's water surface at that point so it rides the waves. The blend
            // factor is 25 × deltaTime: about 0.42 of the remaining distance per frame at 60 fps.
            // Vector3.Lerp clamps it to 1 on frames longer than 0.04 s, so the bait then snaps to
            // the target.
            Vector3 tempV3_p = positionToPlaceBobberInWater;
            Vector3 tempV3_cur = referenceToBaitInWater.transform.position;
            Vector3 tempV3 = new Vector3(tempV3_p.x, ripple.GetWaterSurfaceWorldPosOnYAxis(tempV3_p), tempV3_p.z);

            referenceToBaitInWater.transform.position = Vector3.Lerp(tempV3_cur, tempV3, 1000 * 0.025f * Time.deltaTime);
        }




        // Camera, hotbar and console keys are read only when the player is doing nothing and
        // gameState is 50 or 777. Opening the console sets 777, so this block keeps running while
        // it is open.
        if (playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && (gameState == 50 || gameState == 777))
        {
            //Option for switching hotbar with mouse and getting rid of an item
            if (isTyping == false)
            {
                // When not typing, wheel and key input applies only with the hotbar parent shown,
                // no placement ghost, and the inventory, storage, calendar, journal, crafting and
                // settings screens all closed.
                if (inventoryOpen == false && ShippingBinInventoryRef.activeSelf == false && FridgeInventoryRef.activeSelf == false && StorageBinInventoryRef.activeSelf == false && referenceTo_InventoryParent.activeSelf && referenceTo_ObjectPlacement.ghostObjectSpawned == false && referenceToCalendar.activeSelf == false && GrandpasJournalReference.activeSelf == false && inventoryOpen == false && craftingMenuReference.activeSelf == false && EscapeSettingsMenuReference.activeSelf == false)
                {
                    // These keys are read through the legacy Input class, while the cursor
                    // position comes from the new Input System's Mouse.current.
                    bool shiftClicked = (UnityEngine.Input.GetKey(KeyCode.LeftShift) || UnityEngine.Input.GetKey(KeyCode.RightShift));
                    bool altClicked = (UnityEngine.Input.GetKey(KeyCode.LeftAlt) || UnityEngine.Input.GetKey(KeyCode.RightAlt));

                    bool upArrowClicked = (UnityEngine.Input.GetKey(KeyCode.N));
                    bool downArrowClicked = (UnityEngine.Input.GetKey(KeyCode.M));
                    // The scroll axis is positive for wheel up and negative for wheel down. The
                    // else-if chain below lets each frame take only one camera or hotbar action.
                    float mouseWheelAmount = UnityEngine.Input.GetAxis("Mouse ScrollWheel");

                    bool leftSlashClicked = (UnityEngine.Input.GetKey(KeyCode.Slash));
                    bool zClicked = UnityEngine.Input.GetKey(KeyCode.Z);
                    bool xClicked = UnityEngine.Input.GetKey(KeyCode.X);


                    // The N and M keys stand in for the wheel at 0.35 of its speed: shift with N
                    // or M zooms, and alt with N or M changes the angle.
                    if ((shiftClicked && upArrowClicked)) //if holding shift while hitting N, M
                    {
                        UpdateCameraZoom(cameraZoomInOutSpeed * 0.35f, 0);
                    }
                    else if (shiftClicked && downArrowClicked)
                    {
                        UpdateCameraZoom(-cameraZoomInOutSpeed * 0.35f, 0);
                    }
                    else if (altClicked && upArrowClicked)
                    {
                        UpdateCameraZoom(0, cameraAngleInOutSpeed * 0.35f);
                    }
                    else if (altClicked && downArrowClicked)
                    {
                        UpdateCameraZoom(0, -cameraAngleInOutSpeed * 0.35f);
                    }
                    else if (altClicked && shiftClicked && mouseWheelAmount > 0)
                    {
                        UpdateCameraZoom(-cameraAngleInOutSpeed * 0.35f, 0);
                    }
                    else if (altClicked && shiftClicked && mouseWheelAmount < 0)
                    {
                        UpdateCameraZoom(cameraAngleInOutSpeed * 0.35f, 0);
                    }
                    else if (altClicked && mouseWheelAmount > 0)
                    {
                        UpdateCameraZoom(0, -cameraAngleInOutSpeed);
                    }
                    else if (altClicked && mouseWheelAmount < 0)
                    {
                        UpdateCameraZoom(0, cameraAngleInOutSpeed);
                    }
                    else if (shiftClicked && mouseWheelAmount > 0)
                    {
                        UpdateCameraZoom(-cameraZoomInOutSpeed, 0);
                    }
                    else if (shiftClicked && mouseWheelAmount < 0)
                    {
                        UpdateCameraZoom(cameraZoomInOutSpeed, 0);
                    }
                    else if (mouseWheelAmount < 0)
                    {
                        //Spam clicks mouse
                        if (clickDelayCounter >= 2 && referenceTo_InventoryParent.activeSelf)
                        {
                            // A wheel step with no modifier moves the hotbar. The counter check
                            // (at least 2) limits this to one slot per couple of ticks, and
                            // resetting the counter to 0 starts that wait again. The blueprint
                            // preview is hidden because the selected item changes.
                            referenceAudioScript.PlaySFX("Cycle Through Hotbar");
                            blueprintVisualizationReference.transform.gameObject.SetActive(false);
                            // Wheel down moves to the next slot and wraps from 10 to 0, so 11
                            // slots are cycled.
                            int num = hotbarLocation + 1;
                            if (num >= 11)
                            {
                                num = 0;
                            }
                            setHotBarInfo(num);
                            clickDelayCounter = 0;
                        }
                    }
                    else if (mouseWheelAmount > 0)
                    {
                        if (clickDelayCounter >= 2 && referenceTo_InventoryParent.activeSelf)
                        {
                            referenceAudioScript.PlaySFX("Cycle Through Hotbar");
                            blueprintVisualizationReference.transform.gameObject.SetActive(false);
                            // Wheel up moves to the previous slot and wraps from 0 to 10.
                            int num = hotbarLocation - 1;
                            if (num < 0)
                            {
                                num = 10;
                            }
                            setHotBarInfo(num);
                            clickDelayCounter = 0;
                        }
                    }


                    // The cheat console opens only while slash, Z and X are all held and the
                    // counter is above 30. gameState becomes 777 and isTyping becomes true, so
                    // later frames use the typing branch below. The input field is cleared before
                    // the toggle, and the scalable inventory is hidden.
                    if (leftSlashClicked && zClicked && xClicked && clickDelayCounter > 30)//When in a menu or item is picked up....
                    {
                        gameState = 777;
                        isTyping = true;
                        debugControllerRef.gameObject.SetActive(true);
                        debugControllerRef.InputFieldRef.text = "";
                        debugControllerRef.OnToggleDebug();
                        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
                        clickDelayCounter = 0;

                    }
                }

            }
            else
            {
                // This branch runs whenever isTyping is true, not only for the console. Any
                // exception here is logged with its message only, and the frame goes on.
                try
                {
                    //Enter
                    bool enterClicked = (UnityEngine.Input.GetKey(KeyCode.Return));
                    // GetKey is true for every frame the key is held, so OnReturn runs on each
                    // frame Enter stays down.
                    bool leftSlashClicked = UnityEngine.Input.GetKey(KeyCode.Slash);

                    if (enterClicked)
                    {
                        debugControllerRef.OnReturn();
                    }
                    else if (leftSlashClicked && clickDelayCounter > 30) //When in a menu or item is picked up....
                    {
                        // Slash closes the console once the counter is above 30. Closing resets
                        // the counter to 0, so the same slash press cannot reopen it at once.
                        CloseCheatConsole();
                        clickDelayCounter = 0;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError("Error: " + e.Message);
                }
            }


        }
    }


    /// <summary>
    /// Puts the state back to normal play: gameState 50, typing off, help hidden, input cleared and
    /// console deactivated. It then closes every menu, which also covers the scalable inventory
    /// that was hidden when the console opened.
    /// </summary>
    public void CloseCheatConsole()
    {
        gameState = 50;
        isTyping = false;
        debugControllerRef.showHelp = false;
        debugControllerRef.InputFieldRef.text = "";
        debugControllerRef.gameObject.SetActive(false);
        closeAllMenus(true);
        clickDelayCounter = 0;
    }


    /// <summary>
    /// Starts a coroutine that spawns a ground item after a random delay of 0 to 0.15 seconds, so
    /// the item does not exist yet when this method returns. The many default arguments give a
    /// plain stack of one with no durability, white chicken colours and a value modifier of 1.
    /// </summary>
    public void spawnItemOnTerrainOnly(string spawnName, Vector3 tempVec3, bool spawnInCircleAroundPosition = false, float spawnCircleRadius = 1, bool suction = false, int stackAmt = 1, int durabilityAmt = 0, int durabilityAmtMax = 0, int durabilityAmt2 = 0, int durabilityAmtMax2 = 0, int fuelAmt = 0, bool atExactPosition = false,
        string gender = "", float chickenBeakColorR = 1, float chickenBeakColorG = 1, float chickenBeakColorB = 1, float chickenHeadColorR = 1, float chickenHeadColorG = 1, float chickenHeadColorB = 1, float chickenBodyColorR = 1, float chickenBodyColorG = 1, float chickenBodyColorB = 1, float chickenFeetColorR = 1, float chickenFeetColorG = 1, float chickenFeetColorB = 1,
        int chickenBeakType = 0, int chickenHeadType = 0, int chickenBodyType = 0, int chickenFeetType = 0, float customBounceHeight = 0, bool hasAlreadyTriedToAutoPickup = false, float SpecialItemValueModifier = 1)
    {



        //Just coding this one code that helps this not run at the same time as when you destroy an item to make it.
        float randomValue = UnityEngine.Random.Range(0f, 0.15f);
        // A custom bounce height removes the delay, so items thrown with their own bounce appear
        // on the same frame the coroutine starts.
        if (customBounceHeight > 0)
        {
            randomValue = 0;
        }
        // Every argument is forwarded in the same order. Adding an item field means extending both
        // signatures and this call together.
        StartCoroutine(SpawnItemOnTerrainOnly_Delay(randomValue, spawnName, tempVec3, spawnInCircleAroundPosition, spawnCircleRadius, suction, stackAmt, durabilityAmt, durabilityAmtMax, durabilityAmt2, durabilityAmtMax2, fuelAmt, atExactPosition, gender, chickenBeakColorR, chickenBeakColorG, chickenBeakColorB, chickenHeadColorR, chickenHeadColorG, chickenHeadColorB, chickenBodyColorR, chickenBodyColorG, chickenBodyColorB, chickenFeetColorR, chickenFeetColorG, chickenFeetColorB, chickenBeakType, chickenHeadType, chickenBodyType, chickenFeetType, customBounceHeight, hasAlreadyTriedToAutoPickup, SpecialItemValueModifier));


    }

    /// <summary>
    /// Finds a spot on the terrain (or next to the player), creates the default item object there,
    /// plays its drop animation, and then copies every passed value onto its ItemData.
    /// </summary>
    IEnumerator SpawnItemOnTerrainOnly_Delay(float delayAmt, string spawnName, Vector3 tempVec3, bool spawnInCircleAroundPosition = false, float spawnCircleRadius = 1, bool suction = false, int stackAmt = 1, int durabilityAmt = 0, int durabilityAmtMax = 0, int durabilityAmt2 = 0, int durabilityAmtMax2 = 0, int fuelAmt = 0, bool atExactPosition = false,
        string gender = "", float chickenBeakColorR = 1, float chickenBeakColorG = 1, float chickenBeakColorB = 1, float chickenHeadColorR = 1, float chickenHeadColorG = 1, float chickenHeadColorB = 1, float chickenBodyColorR = 1, float chickenBodyColorG = 1, float chickenBodyColorB = 1, float chickenFeetColorR = 1, float chickenFeetColorG = 1, float chickenFeetColorB = 1,
        int chickenBeakType = 0, int chickenHeadType = 0, int chickenBodyType = 0, int chickenFeetType = 0, float customBounceHeight = 0, bool hasAlreadyTriedToAutoPickup = false, float SpecialItemValueModifier = 1)
    {

        // With a delay of 0, WaitForSeconds still yields, so the spawn happens on a later frame.
        yield return new WaitForSeconds(delayAmt);

        Vector3 circlePosition = new Vector3(0, 0, 0);
        if (spawnInCircleAroundPosition)
        {
            //Circle you can stand in to be able to spawn items on your head
            Vector2 randomPosAroundPlayer = UnityEngine.Random.insideUnitCircle;
            // Normalising a random point inside the unit circle keeps only its direction. If the
            // random point is exactly the origin, Normalize leaves it at zero and the offset is
            // zero.
            randomPosAroundPlayer.Normalize();
            // The direction is scaled to a length between the radius and the radius plus 0.2. With
            // radius 1, the item lands 1 to 1.2 units away horizontally.
            randomPosAroundPlayer *= UnityEngine.Random.Range(spawnCircleRadius, spawnCircleRadius + 0.2f);
            // The offset also lifts the ray start 50 units, so the downward ray begins above
            // anything the player stands under. Without the circle option, the ray starts at the
            // given position itself.
            circlePosition = new Vector3(randomPosAroundPlayer.x, 50, randomPosAroundPlayer.y);
        }




        //Gets y height of spawn position
        Vector3 pos = tempVec3 + circlePosition;
        Vector3 posOrigin = tempVec3 + circlePosition;
        bool foundTerrainHeightToSpawn = false;
        // Casts 100 units straight down against terrainMask only. A miss leaves
        // foundTerrainHeightToSpawn false, and the item then spawns at the player.
        if (Physics.Raycast(new Ray(pos, Vector3.down), out RaycastHit hit, 100, terrainMask))
        {
            posOrigin.y = hit.point.y;
            foundTerrainHeightToSpawn = true;
        }



        // Added to the chosen height in every case except an exact position.
        float heightAboveStructure = 0.42f; //This moves item slightly down the y axis so it isn't in the air every time it spawns


        //Spawns item(s)

        Vector3 pos2 = new Vector3(0, 0, 0);
        if (foundTerrainHeightToSpawn == true)
        {
            // A hit 0.5 or more above the player's feet counts as the top of a structure, so the
            // item spawns at the player instead. For example, with the player at y 2, a hit at 2.6
            // spawns at the player, while a hit at 2.4 spawns at 2.4 + 0.42.
            if (hit.point.y >= playerReference.transform.position.y + 0.5f) //If the structure you are supposed to be spawning on is higher than you, just spawn it around the player
            {
                pos2 = playerReference.transform.position; //Spawning it from his head!
                pos2.y += heightAboveStructure;
                pos2.z += -0.1f; //This is to get the item to not be in him
            }
            else
            {
                pos2 = hit.point;
                pos2.y += heightAboveStructure; //This moves item slightly down the y axis so it isn't in the air every time it spawns
            }


        }
        else
        {
            pos2 = playerReference.transform.position; //Spawning it from his head!
            pos2.y += heightAboveStructure; //This moves item slightly down the y axis so it isn't in the air every time it spawns
            pos2.z += -0.1f; //This is to get the item to not be in him
        }

        // An exact position overrides every result above: no circle offset, no terrain height and
        // no 0.42 lift.
        if (atExactPosition)
        {
            pos2 = tempVec3;
        }

        GameObject newObj;
        // Every spawn uses the same default item prefab. What the item is comes only from the
        // ItemData fields set below.
        newObj = Instantiate(Spawn.Load("Items/Default Item") as GameObject, pos2, Quaternion.identity);

        // With a custom bounce, the drop animation on the first child starts from that height.
        // Otherwise the root's animation starts 0.25 up. In both cases TransitionIn must come
        // after the start position is set.
        if (customBounceHeight > 0)
        {
            newObj.transform.GetChild(0).GetComponent<TransitionMove>().InConfig.StartPosition = new Vector3(0, customBounceHeight, 0);
            newObj.transform.GetChild(0).GetComponent<TransitionMove>().TransitionIn();
        }
        else
        {
            newObj.GetComponent<TransitionMove>().InConfig.StartPosition = new Vector3(0, 0.25f, 0);//This moves item slightly down the y axis so it isn't in the air every time it spawns
            newObj.GetComponent<TransitionMove>().TransitionIn();
        }

        // The name is set first because setExtraItemInfo and setSprite take the item's look and
        // details from it.
        ItemData data = newObj.GetComponent<ItemData>();
        data.itemName = spawnName;
        data.setExtraItemInfo(spawnName);
        data.setSprite();


        // The object is placed under the scene data object and renamed to the item name, so it can
        // be found by that name in the hierarchy.
        newObj.transform.parent = referenceToSceneData.transform;
        newObj.name = spawnName;



        data.stackAmt = stackAmt;
        data.durabilityAmt = durabilityAmt;
        data.durabilityAmtMax = durabilityAmtMax;
        // CalculateValue runs after the stack and the first durability pair are set, but before
        // the second durability pair, fuel, the chicken fields and SpecialItemValueModifier.
        // Anything it reads from those later fields still has the prefab's values.
        data.CalculateValue();
        data.durabilityAmt2 = durabilityAmt2;
        data.durabilityAmtMax2 = durabilityAmtMax2;
        data.fuelAmt = fuelAmt;
        data.gender = gender;
        data.chickenBeakColorR = chickenBeakColorR;
        data.chickenBeakColorG = chickenBeakColorG;
        data.chickenBeakColorB = chickenBeakColorB;
        data.chickenHeadColorR = chickenHeadColorR;
        data.chickenHeadColorG = chickenHeadColorG;
        data.chickenHeadColorB = chickenHeadColorB;
        data.chickenBodyColorR = chickenBodyColorR;
        data.chickenBodyColorG = chickenBodyColorG;
        data.chickenBodyColorB = chickenBodyColorB;
        data.chickenFeetColorR = chickenFeetColorR;
        data.chickenFeetColorG = chickenFeetColorG;
        data.chickenFeetColorB = chickenFeetColorB;
        data.chickenBeakType = chickenBeakType;
        data.chickenHeadType = chickenHeadType;
        data.chickenBodyType = chickenBodyType;
        data.chickenFeetType = chickenFeetType;
        data.hasAlreadyTriedToAutoPickup = hasAlreadyTriedToAutoPickup;
        data.SpecialItemValueModifier = SpecialItemValueModifier;

        if (customBounceHeight > 0)
        {
            suction = false;
        }
        suction = false;
        //Get suction component
        if (suction == true)
        {
            newObj.transform.GetComponent<suctionPickup>().suction = true;
        }

    }

}
