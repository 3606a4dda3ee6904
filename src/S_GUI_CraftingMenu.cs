/*
 * Serves the HUD buttons named by buttonType, opening or toggling the settings, inventory,
 * calendar, journal, card and map menus through the shared Inventory. Update also maps the close
 * input to opening settings, but only on the "Settings" button and only when no other blocking
 * menu is showing. ClickedOn is gated by the click delay and treats "Inventory" specially. When a
 * storage shed, fridge or shipping bin window is open, or hidden behind the backpack, and in
 * range, it swaps between that container and the backpack instead of a plain toggle.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class S_GUI_CraftingMenu : MonoBehaviour
{
    /// <summary>
    /// Compared as exact strings. A value that matches nothing makes a click only reset
    /// miningClickDelayCounter.
    /// </summary>
    public string buttonType = "";
    private Inventory inv;
    private float gracePeriod = 0;
    private bool isCloseInventoryWindow;

    // Use this for initialization
    private void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnEnable()
    {
        // Close input is ignored for half a second after each time this object is enabled.
        gracePeriod = Time.time + 0.5f;
    }

    private void Update()
    {
        // The nested ifs work as one AND: the outfit change, birthday buff menu, in-game settings
        // menu, backpack, shipping bin, storage bin and fridge must all be inactive.
        if(NewInputSecondAttempt.inst.Close_Input)
        {
            if(!inv.ChangingOutfit)
            if (!inv.ChooseBirthdayBuffMenuRef.activeInHierarchy)
                if (!inv.SettingsMenu_OnlyForInGame2Ref.activeInHierarchy)
            if (!inv.inventoryOpen)
            if (!inv.ShippingBinInventoryRef.activeInHierarchy)
            if (!inv.StorageBinInventoryRef.activeInHierarchy)
            if (!inv.FridgeInventoryRef.activeInHierarchy)
            if(buttonType.Equals("Settings"))
            if (gracePeriod < Time.time)
            {
                        if (!inv.IsNotAlowedToOpenSettings)
                        {
                            inv.OpenCloseEscapeSettingsMenu(true);
                            // Re-arms the grace window for 0.3 s. The negative click counter has
                            // to climb 15 further than after a normal reset to 0 before clicks are
                            // accepted again.
                            gracePeriod = Time.time + 0.3f;
                            inv.clickDelayCounter = -15;
                        }
                        else
                        {
                            // While settings are blocked, one close press is used up clearing the
                            // flag, so the next press can open them.
                            inv.IsNotAlowedToOpenSettings = false;
                        }

            }
        }
    }

    public void ClickedOn()
    {
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {
            if (buttonType.Equals("Settings"))
            {
                inv.OpenCloseEscapeSettingsMenu(true);
            }
            else if (buttonType.Equals("Inventory"))
            {
                // The background flag keeps this branch reachable after the container window was
                // hidden to show the backpack. If the player is out of range, control falls
                // through to the next container and finally to the plain toggle.
                if (inv.StorageBinInventoryRef.activeSelf || inv.StorageBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen)
                {
                    if (inv.inRangeOfStorageBin)
                    {
                        if (!inv.inventoryOpen)
                        {
                            // Opens the backpack and hides the container window, and the flag
                            // remembers to bring it back.
                            inv.openInventory(true, true);
                            Debug.Log("Opened Backpack Inventory while Storage Shed was Open");
                            inv.StorageBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = true;
                            inv.StorageBinInventoryRef.SetActive(false);
                            inv.miningClickDelayCounter = 0;
                            // Each return skips the shared reset at the end, which is why every
                            // branch resets miningClickDelayCounter itself.
                            return;
                        }
                        else
                        {
                            inv.closeInventory(true, true);
                            Debug.Log("Closed Backpack Inventory while Storage Shed was Open");
                            inv.StorageBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = false;
                            // Closing the backpack reopens the container it was hiding.
                            inv.OpenStorageBin();
                            inv.miningClickDelayCounter = 0;
                            return;
                        }
                    }
                }

                // The same swap as for the storage shed, applied to the fridge.
                if (inv.FridgeInventoryRef.activeSelf || inv.FridgeOpenInBackgroundAtSameTimeAsBackpackInventoryOpen)
                {
                    if (inv.inRangeOfFridge)
                    {
                        if (!inv.inventoryOpen)
                        {
                            inv.openInventory(true, true);
                            Debug.Log("Opened Backpack Inventory while Fridge was Open");
                            inv.FridgeOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = true;
                            inv.FridgeInventoryRef.SetActive(false);
                            inv.miningClickDelayCounter = 0;
                            return;
                        }
                        else
                        {
                            inv.closeInventory(true, true);
                            Debug.Log("Closed Backpack Inventory while Fridge was Open");
                            inv.FridgeOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = false;
                            inv.OpenFridge();
                            inv.miningClickDelayCounter = 0;
                            return;
                        }
                    }
                }

                // The same swap again, applied to the shipping bin.
                if (inv.ShippingBinInventoryRef.activeSelf || inv.ShippingBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen)
                {
                    if (inv.inRangeOfShippingBin)
                    {
                        if (!inv.inventoryOpen)
                        {
                            inv.openInventory(true, true);
                            Debug.Log("Opened Backpack Inventory while ShippingBin was Open");
                            inv.ShippingBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = true;
                            inv.ShippingBinInventoryRef.SetActive(false);
                            inv.miningClickDelayCounter = 0;
                            return;
                        }
                        else
                        {
                            inv.closeInventory(true, true);
                            Debug.Log("Closed Backpack Inventory while ShippingBin was Open");
                            inv.ShippingBinOpenInBackgroundAtSameTimeAsBackpackInventoryOpen = false;
                            inv.OpenShippingBin();
                            inv.miningClickDelayCounter = 0;
                            return;
                        }
                    }
                }

                //Open regular inventory if nothing above was satisfied
                if (inv.inventoryOpen)
                {
                    inv.closeInventory(true, true);
                }
                else
                {
                    // Other menus close first so the backpack opens alone. gameState 50 is the
                    // value WarpWithinZone checks before a fall-off warp.
                    inv.closeAllMenus(true);
                    inv.openInventory(true, true);
                    inv.gameState = 50;
                }
            }
            else if (buttonType.Equals("Calendar"))
            {
                inv.OpenCloseCalendarMenu(true);
            }
            else if (buttonType.Equals("Grandpas Journal"))
            {
                inv.OpenCloseGrandpasJournalMenu(true);
            }
            else if (buttonType.Equals("Card Menu"))
            {
                inv.OpenCloseCardMenu(true);
            }
            else if (buttonType.Equals("Crafting"))
            {
                // Crafting and map open the journal and then switch it to a tab by index: 5 for
                // crafting, 3 for map.
                inv.OpenCloseGrandpasJournalMenu(true);
                inv.ClickOnGrandpasOldJournalTabButton(5);
            }
            else if (buttonType.Equals("Map"))
            {
                inv.OpenCloseGrandpasJournalMenu(true);
                inv.ClickOnGrandpasOldJournalTabButton(3);
            }
            else if (buttonType.Equals("Crafting"))
            {
                inv.OpenCloseGrandpasJournalMenu(true);
                inv.ClickOnGrandpasOldJournalTabButton(4);
            }

            inv.miningClickDelayCounter = 0;
        }
    }
}
