/*
 * Runs the storage shed screen: one slot grid at tier 1, or six tabbed slot grids at higher tiers,
 * plus helpers that move items into it and rebuild its contents during loading. No field records
 * which tab is open; the code reads it back from the tab buttons, where the lit button has a red
 * channel of 1 and the others 0.5. Each tab keeps its own saved value for the single shared
 * scrollbar, written when the tab is left and restored when it is entered.
 * AddToStorageBin3_SpecificTab sets the shared AddingItemToInventoryVariation field just before it
 * calls AddItemToInventory. AddItemToInventoryForLoading reads that field to pick its target grid
 * and then resets it to 0. OpenStorageBin prepares the screen and always lands on tab 1.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;
using Steamworks;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;
using Application = UnityEngine.Application;

public partial class Inventory : MonoBehaviour
{

 /// <summary>
 /// OpenStorageBin tests for exactly 1, so any other value shows the six tab buttons and hides the
 /// click-anywhere-to-close area.
 /// </summary>
 public int PlayerStorageShedTierLevel = 1; //1=Storage Box with 1 Tab (Basic Inventory), 2=Storage Shed with 6 Tabs
    /// <summary>
    /// Active only at tier 1, where it takes the place of the tab buttons.
    /// </summary>
    public GameObject ClickAnywhereToCloseStorageShedTier1OnlyRef;
    /// <summary>
    /// Slot grids for tabs 2 to 6; tab 1 uses StorageBin_InventorySlotsRef. Each child is one slot,
    /// and loading addresses slots by child index.
    /// </summary>
    public GameObject StorageBin_InventorySlotsRef_Tab2;
    public GameObject StorageBin_InventorySlotsRef_Tab3;
    public GameObject StorageBin_InventorySlotsRef_Tab4;
    public GameObject StorageBin_InventorySlotsRef_Tab5;
    public GameObject StorageBin_InventorySlotsRef_Tab6;
    /// <summary>
    /// Children 0 to 5 are the tab buttons in tab order. Their Image colour is the only record of
    /// the open tab: a red channel of 0.9 or more means selected.
    /// </summary>
    public GameObject StorageBin_TabButtonsRef;


    //For multipurpose "AddItemToInventory" function..
    //AddingItemToInventoryVariation == 0 means use regular inventory property,
    //AddingItemToInventoryVariation == 1 means use ShippingBin,
    //AddingItemToInventoryVariation == 2 means use Fridge properties (Loading).
    //AddingItemToInventoryVariation == 3 means use StorageBin property (Loading).
    //set variable to 0 when not in use.
    public int AddingItemToInventoryVariation = 0;



/// <summary>
/// Prefab instantiated for each new stack during loading. Its root needs ItemData and Image, and it
/// needs a TextMeshProUGUI on itself or a child for the count label.
/// </summary>
public GameObject inventoryItem;


    /// <summary>
    /// One scrollbar serves every tab, so its value is copied into the matching saved field before
    /// a tab switch and copied back afterwards.
    /// </summary>
    public Scrollbar StorageShed_ScrollbarRef;
    /// <summary>
    /// Per-tab scroll positions. Each is written only while its tab button is lit and the user
    /// switches away.
    /// </summary>
    public float StorageShed_Tab1_Scrollbar_SavedValue;
    public float StorageShed_Tab2_Scrollbar_SavedValue;
    public float StorageShed_Tab3_Scrollbar_SavedValue;

    /// <summary>
    /// Root of the storage screen, activated by OpenStorageBin.
    /// </summary>
    public GameObject StorageBinInventoryRef;
    public GameObject StorageBin_InventorySlotsRef;

    public float StorageShed_Tab4_Scrollbar_SavedValue;
    public float StorageShed_Tab5_Scrollbar_SavedValue;
    public float StorageShed_Tab6_Scrollbar_SavedValue;

    /// <summary>
    /// OpenStorageBin shows this only when ShippingBinRepaired is true and
    /// GumaWontLetYouUseShippingBin is false.
    /// </summary>
    public GameObject SendFromStorageBinToShippingBinButtonRef;
   

    public GameObject referenceToQuestDisplay;

    /// <summary>
    /// Items are checked against this array by exact sprite name with Single, which needs exactly
    /// one match, so a duplicated name counts as missing too.
    /// </summary>
    public Sprite[] referenceIconAtlas_itemSprites;
    public Sprite[] abilityIconsAtlas;


    //DEPRECIATED. Sprites are now preloaded in sprite arrays. Using Inventory icon atlas references to set original inventory icon version (uncoloured).
    [Obsolete]
    public Sprite [] referenceIconAtlas_itemSpritesInventory;

    /// <summary>
    /// While true, OpenStorageBin does nothing.
    /// </summary>
    public bool FurnitureEditMode = false;

public GameObject Fridge_InventorySlotsRef;

    /// <summary>
    /// When true, OpenStorageBin hides the send-to-shipping-bin button even if the shipping bin is
    /// repaired.
    /// </summary>
    public bool GumaWontLetYouUseShippingBin = false;

    /// <summary>
    /// petGUIReference is hidden while the storage screen is open.
    /// </summary>
    [Header("Pet GUI")]
    public GameObject petGUIReference;

    /// <summary>
    /// Switches the visible grid to tabNumber (1 to 6). It saves the scroll value of the tab being
    /// left, hides every grid, dims every button, lights the chosen one, then shows its grid and
    /// restores its scroll value.
    /// </summary>
    public void OpenStorageBinTab(int tabNumber = 1)
    {
        //Save the current slot scrollbar value..
        if (StorageBin_TabButtonsRef.transform.GetChild(0).GetComponent<Image>(). color.r >= 0.9f)
        {

     

            StorageShed_Tab1_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(1).GetComponent<Image>().color.r >= 0.9f)
        {

          
            StorageShed_Tab2_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(2).GetComponent<Image>().color.r >= 0.9f)
        {


            StorageShed_Tab3_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(3).GetComponent<Image>().color.r >= 0.9f)
        {

      

            StorageShed_Tab4_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(4).GetComponent<Image>().color.r >= 0.9f)
        {

  

            StorageShed_Tab5_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(5).GetComponent<Image>().color.r >= 0.9f)
        {

  

            StorageShed_Tab6_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }


        // All six grids are hidden first so that exactly one is visible after the branch below,
        // whichever tab was open before.
        StorageBin_InventorySlotsRef.SetActive(false);


        StorageBin_InventorySlotsRef_Tab2.SetActive(false);


        StorageBin_InventorySlotsRef_Tab3.SetActive(false);


        StorageBin_InventorySlotsRef_Tab4.SetActive(false);


        StorageBin_InventorySlotsRef_Tab5.SetActive(false);


        StorageBin_InventorySlotsRef_Tab6.SetActive(false);



        float currentTabAlpha = 0.5f; //dim.
        // Dims every child of the button row, not only the first six, to the 0.5 grey that the
        // checks above treat as unselected.
        for (int i = 0; i < StorageBin_TabButtonsRef.transform.childCount; i++)
        {
            StorageBin_TabButtonsRef.transform.GetChild(i).GetComponent<Image>().color = new Color(currentTabAlpha, currentTabAlpha, currentTabAlpha, 1.0f);
        }
        // A tabNumber outside the button count makes GetChild throw here, after the grids are
        // already hidden.
        StorageBin_TabButtonsRef.transform.GetChild(tabNumber - 1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1.0f);




        // The grid is activated before its scroll value is restored. A value outside 1 to 6 that
        // gets past the line above leaves every grid hidden.
        if (tabNumber == 1) //item scrollbar index 0
            {
            StorageBin_InventorySlotsRef.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab1_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef, false);
        }
        else if (tabNumber == 2) //item scrollbar index 1
        {
            StorageBin_InventorySlotsRef_Tab2.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab2_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab2, false);
        }
        else if (tabNumber == 3) //item scrollbar index 2
        {
            StorageBin_InventorySlotsRef_Tab3.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab3_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab3, false);
        }
        else if (tabNumber == 4) //item scrollbar index 3
        {
            StorageBin_InventorySlotsRef_Tab4.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab4_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab4, false);
        }else if (tabNumber == 5) //item scrollbar index 4
        {
            StorageBin_InventorySlotsRef_Tab5.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab5_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab5, false);
        }
        else if (tabNumber == 6) //item scrollbar index 5
        {
            StorageBin_InventorySlotsRef_Tab6.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab6_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab6, false);
        }


    }

    /// <summary>
    /// Set while the player is dragging an item; the dragged item sits as child 0 of
    /// referenceTo_PickedUpInventoryHolder.
    /// </summary>
    [Header("Inventory")]
    public bool itemIsPickedUp = false;
    public GameObject referenceTo_PickedUpInventoryHolder;
    public GameObject referenceTo_ScalableInventory;
    public GameObject referenceTo_InventorySlots;
    public ItemData selectedInventoryItemReference;

   /// <summary>
   /// Clicks are acted on only once clickDelayCounter reaches this value; the methods below lower
   /// the counter after an action.
   /// </summary>
   public int clickDelayCounterDelay = 10;

    public GameObject ShippingBin_InventorySlotsRef;
    public GameObject referenceToPlayerGUI;

    [Header("Audio")]
    public AudioScript referenceAudioScript;
    /// <summary>
    /// Local scale given to every item created during loading.
    /// </summary>
    public float inventoryItemRescaledSize;

    /// <summary>
    /// Scans the slots of tab 1, then tab 2, and returns the first slot whose item has the same
    /// name and room for amountToAdd more; returns null if none fits.
    /// </summary>
    private GameObject FindStackableSlot(ItemData item, int amountToAdd) {
        // list every bin we care about; order matters only if you want them preferred.
        GameObject[] binSlots = {
            StorageBin_InventorySlotsRef,
            StorageBin_InventorySlotsRef_Tab2,
        };

        foreach (GameObject bin in binSlots) {
            foreach (Transform slot in bin.transform) {
                ItemData existing = slot.GetComponentInChildren<ItemData>();
                // A slot with no ItemData below it is empty and cannot take a stack.
                if (existing == null) continue; // empty slot
    
                // Example: an existing stack of 95 with a max of 99 accepts 4 but not 10, since 95
                // + 10 = 105 exceeds 99.
                if (existing.itemName == item.itemName &&
                    existing.stackAmt + amountToAdd <= existing.maxStackAmt) {
                    return slot.gameObject;   // first compatible stack found
                }
            }
        }
        return null; // no match
    }


    /// <summary>
    /// Tab click handler. With Shift or Alt held, it sends the whole held stack into the clicked
    /// tab instead of switching to it. Otherwise it behaves exactly like OpenStorageBinTab.
    /// </summary>
    public void OpenStorageBinTab_ClickTab(int tabNumber = 1)
    {
        // Either side's Shift or Alt key counts.
        if (Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightAlt) || Input.GetKey(KeyCode.LeftAlt))
        {
            if (itemIsPickedUp && referenceTo_PickedUpInventoryHolder.transform.childCount > 0)
            {
                //moves the entire full stack at once.
                ItemData tempItemDataRef = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();
                if (tabNumber == 1) {
                    // A false result from Z_CountNumberOfItems_ForFullInventory is the only case
                    // that moves the stack; the tab number also becomes the tab argument for
                    // AddToStorageBin3_SpecificTab.
                    if (Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef, tempItemDataRef) == false) {
                        AddToStorageBin3_SpecificTab(tempItemDataRef, true, tabNumber); return;
                    }
                } else if (tabNumber == 2) {
                    if (Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab2, tempItemDataRef) == false) {
                        AddToStorageBin3_SpecificTab(tempItemDataRef, true, tabNumber); return;
                    }
                } else if (tabNumber == 3) {
                    if (Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab3, tempItemDataRef) == false) {
                        AddToStorageBin3_SpecificTab(tempItemDataRef, true, tabNumber); return;
                    }
                } else if (tabNumber == 4) {
                    if (Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab4, tempItemDataRef) == false) {
                        AddToStorageBin3_SpecificTab(tempItemDataRef, true, tabNumber); return;
                    }
                } else if (tabNumber == 5) {
                    if (Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab5, tempItemDataRef) == false) {
                        AddToStorageBin3_SpecificTab(tempItemDataRef, true, tabNumber); return;
                    }
                } else if (tabNumber == 6) {
                    if (Z_CountNumberOfItems_ForFullInventory(StorageBin_InventorySlotsRef_Tab6, tempItemDataRef) == false) {
                        AddToStorageBin3_SpecificTab(tempItemDataRef, true, tabNumber); return;
                    }
                }

                // the chosen tab has no room – show the familiar “Tab N is Full.” pop‑up
                if (tabNumber >= 1 && tabNumber <= 6)
                {
                    // Reached when the chosen tab returned true above. The return keeps the view
                    // on the current tab. A tabNumber outside 1 to 6 skips this and falls through
                    // to the normal tab switch.
                    addPopUpToList("Player Face",
                                1,
                                true,
                                TRRef.T("Tab", true) + " " +
                                tabNumber + " " +
                                TRRef.T("is Full.", true),
                                true,
                                215,
                                false);
                    return;
                }
            } else {
                // Modifier held but nothing in the holder: the message shows and no tab switch
                // happens.
                addPopUpToList("Player Face", 1, true, "Not holding an item to send.", true, 215, false);
                return;
            }
        }


        //Save the current slot scrollbar value..
        if (StorageBin_TabButtonsRef.transform.GetChild(0).GetComponent<Image>().color.r >= 0.9f)
        {
         

            StorageShed_Tab1_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(1).GetComponent<Image>().color.r >= 0.9f)
        {
         

            StorageShed_Tab2_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(2).GetComponent<Image>().color.r >= 0.9f)
        {

    

            StorageShed_Tab3_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(3).GetComponent<Image>().color.r >= 0.9f)
        {

 

            StorageShed_Tab4_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(4).GetComponent<Image>().color.r >= 0.9f)
        {

 

            StorageShed_Tab5_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(5).GetComponent<Image>().color.r >= 0.9f)
        {

  

            StorageShed_Tab6_Scrollbar_SavedValue = StorageShed_ScrollbarRef.value;
        }


        // From here the steps match OpenStorageBinTab: the open tab's scroll value has just been
        // saved, so every grid is hidden and button dimmed before the clicked tab is shown.
        StorageBin_InventorySlotsRef.SetActive(false);


        StorageBin_InventorySlotsRef_Tab2.SetActive(false);


        StorageBin_InventorySlotsRef_Tab3.SetActive(false);


        StorageBin_InventorySlotsRef_Tab4.SetActive(false);


        StorageBin_InventorySlotsRef_Tab5.SetActive(false);


        StorageBin_InventorySlotsRef_Tab6.SetActive(false);



        float currentTabAlpha = 0.5f; //dim.
        for (int i = 0; i < StorageBin_TabButtonsRef.transform.childCount; i++)
        {
            StorageBin_TabButtonsRef.transform.GetChild(i).GetComponent<Image>().color = new Color(currentTabAlpha, currentTabAlpha, currentTabAlpha, 1.0f);
        }
        StorageBin_TabButtonsRef.transform.GetChild(tabNumber - 1).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1.0f);




        if (tabNumber == 1) //item scrollbar index 0
        {
            StorageBin_InventorySlotsRef.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab1_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef, false);
        }
        else if (tabNumber == 2) //item scrollbar index 1
        {
            StorageBin_InventorySlotsRef_Tab2.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab2_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab2, false);
        }
        else if (tabNumber == 3) //item scrollbar index 2
        {
            StorageBin_InventorySlotsRef_Tab3.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab3_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab3, false);
        }
        else if (tabNumber == 4) //item scrollbar index 3
        {
            StorageBin_InventorySlotsRef_Tab4.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab4_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab4, false);
        }
        else if (tabNumber == 5) //item scrollbar index 4
        {
            StorageBin_InventorySlotsRef_Tab5.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab5_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab5, false);
        }
        else if (tabNumber == 6) //item scrollbar index 5
        {
            StorageBin_InventorySlotsRef_Tab6.SetActive(true);
            StorageShed_ScrollbarRef.value = StorageShed_Tab6_Scrollbar_SavedValue;
            SetOverrideSorting(StorageBin_InventorySlotsRef_Tab6, false);
        }


    }

    /// <summary>
    /// Drop target for the fridge. It acts only while an item is held and the click delay has
    /// elapsed, passing selectedInventoryItemReference to AddToFridge2.
    /// </summary>
    public void DropItemHereToSendToFridge()
    {
        if (itemIsPickedUp && clickDelayCounter >= clickDelayCounterDelay)
        {
             // The counter is then set to -12, which is 22 below the default threshold of 10,
             // compared with 10 below after the reset to 0 in AddToStorageBin3_SpecificTab.
             AddToFridge2(selectedInventoryItemReference, true);

            //Prevent Dropped item from going through the Inventory New/Second Grid Slots..
            clickDelayCounter = -12;
         
        }
    }








    /// <summary>
    /// Moves one item, or the whole stack when fullStack is true, from d into storage tab
    /// TempAddingItemToInventoryVariation. It then shrinks or destroys d, plays a sound, shows a
    /// message and refreshes hotbar and sorting.
    /// </summary>
    public void AddToStorageBin3_SpecificTab (ItemData d, bool fullStack = false, int TempAddingItemToInventoryVariation = 1)
    {

        // One item per call unless fullStack is true, in which case the whole current stack is
        // sent.
        int amountSent = 1;

        if (fullStack)
        {
            amountSent = d.stackAmt;
        }

        // Offset by 2 before AddItemToInventory runs: tab 1 stores 3 and tab 6 stores 8, so the
        // values 0 to 2 are never produced here.
        AddingItemToInventoryVariation = TempAddingItemToInventoryVariation + 2;

        // Every attribute of d is passed along, so the stored copy keeps durability, fuel, gender,
        // chicken colours and types, and the value modifier.
        AddItemToInventory(d.itemName, amountSent, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2,  d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, 0, false, d.SpecialItemValueModifier);

        // The source is reduced after the add. Example: a stack of 7 becomes 6 for a single send,
        // or 0 for a full-stack send.
        d.stackAmt -= amountSent;

        d.gameObject.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = d.stackAmt.ToString();

        // A stack of exactly 1 shows no number, as elsewhere in the inventory.
        if (d.stackAmt == 1)
        {
            d.gameObject.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = "";
        }

        // At 0 or below, the held state is cleared and the object is destroyed. Unity defers
        // Destroy to the end of the frame, so d.itemName is still readable in the message below.
        if (d.stackAmt <= 0)
        {
            SetAsNotItemIsPickedUp();
            Destroy(d.gameObject);
        }



        referenceAudioScript.PlaySFX("Ship Item");
        // The message names the tab number as passed in, not the offset value stored above.
        addPopUpToList(d.itemName, amountSent, true, TRRef.T(d.itemName, true) + " " + TRRef.T("was added to Storage Shed, Tab", true) + " " + TempAddingItemToInventoryVariation.ToString() + TRRef.T(".", true), false);


        //reset click delay..
        clickDelayCounter = 0;

        // Runs on every call, whether or not the source stack was used up.
        updateHotbarInfo();
        SetAllItemsToOverrideSort_StorageBin();

    }


    /// <summary>
    /// Rebuilds one saved stack at slot index slotPosition of a grid. The grid is chosen from
    /// AddingItemToInventoryVariation and, for variation 3, from
    /// AddingItemToInventoryVariation_StorageBin (tab 1 to 6). An equal-named item there is topped
    /// up; an empty slot gets a new item.
    /// </summary>
    public void AddItemToInventoryForLoading(string tempName, int stackAmt, int slotPosition,
        int durabilityAmt, int durabilityAmtMax, int durabilityAmt2, int durabilityAmtMax2,
        int fuelAmt = 0, string gender = "",
        float chickenBeakColorR = 1f, float chickenBeakColorG = 1f, float chickenBeakColorB = 1f,
        float chickenHeadColorR = 1f, float chickenHeadColorG = 1f, float chickenHeadColorB = 1f,
        float chickenBodyColorR = 1f, float chickenBodyColorG = 1f, float chickenBodyColorB = 1f,
        float chickenFeetColorR = 1f, float chickenFeetColorG = 1f, float chickenFeetColorB = 1f,
        int chickenBeakType = 0, int chickenHeadType = 0, int chickenBodyType = 0, int chickenFeetType = 0, float SpecialItemValueModifier = 1f,
        int AddingItemToInventoryVariation_StorageBin = 1)
    {

        // Any name containing "Cocoa" is loaded as "Cocoa Beans".
        if (tempName.Contains("Cocoa"))
        {
            tempName = "Cocoa Beans";
        }


        // The player inventory is the default. With variation 3, a tab argument outside 1 to 6
        // also leaves it as the target.
        GameObject tempInventorySlotsRef = referenceTo_InventorySlots;
        if (AddingItemToInventoryVariation == 1)
        {
            tempInventorySlotsRef = ShippingBin_InventorySlotsRef;
        }
        //AddingItemToInventoryVariation == 2 has never been used to save/load Fridge. i.e. Fridge Not getting saved/loaded.
        else if (AddingItemToInventoryVariation == 2)
        {
            tempInventorySlotsRef = Fridge_InventorySlotsRef;
        }else if (AddingItemToInventoryVariation == 3)
        {
            if (AddingItemToInventoryVariation_StorageBin == 1)
            {
                tempInventorySlotsRef = StorageBin_InventorySlotsRef;
            }else if(AddingItemToInventoryVariation_StorageBin == 2)
            {
                tempInventorySlotsRef = StorageBin_InventorySlotsRef_Tab2;
            }
            else if (AddingItemToInventoryVariation_StorageBin == 3)
            {
                tempInventorySlotsRef = StorageBin_InventorySlotsRef_Tab3;
            }
            else if (AddingItemToInventoryVariation_StorageBin == 4)
            {
                tempInventorySlotsRef = StorageBin_InventorySlotsRef_Tab4;
            }
            else if (AddingItemToInventoryVariation_StorageBin == 5)
            {
                tempInventorySlotsRef = StorageBin_InventorySlotsRef_Tab5;
            }
            else if (AddingItemToInventoryVariation_StorageBin == 6)
            {
                tempInventorySlotsRef = StorageBin_InventorySlotsRef_Tab6;
            }
        }




        // Cleared before the sprite check, so the field is back to 0 even when the check below
        // returns early.
        AddingItemToInventoryVariation = 0;


        abilityIconsAtlas = referenceIconAtlas_itemSpritesInventory;

        //make sure the item sprite exists before loading it..
        if (tempName.Contains("Interior") && tempName.Contains("Blueprint"))
        {
            // Any name containing both "Interior" and "Blueprint" is checked against the one
            // shared "Interior Blueprint" sprite. This lookup has no catch, so its exception goes
            // up to the caller.
            referenceIconAtlas_itemSprites.Single(s => s.name == "Interior Blueprint"); //in case of making an interior blueprint collectible version seperate to peek
        }
        else
        {
            // Single throws for zero or several matches; either case is reported as a missing
            // item.
            try
            {
                referenceIconAtlas_itemSprites.Single(s => s.name == tempName);
            }
            catch
            {
                // The method returns here with nothing added and the hotbar not refreshed.
                addPopUpToList("Blobfish", stackAmt, true, TRRef.T(tempName, true) + " " + TRRef.T("does not exist.", true));
                return;
            }
        }




        bool itemAdded = false;

        if (itemAdded == false)
        {

            // slotPosition must be a valid child index of the grid, or GetChild throws.
            if (tempInventorySlotsRef.transform.GetChild(slotPosition).transform.childCount > 0)
            {
                if (tempName == tempInventorySlotsRef.transform.GetChild(slotPosition).transform.GetComponentInChildren<ItemData>().itemName)
                {
                    // The sum is not capped here: 40 loaded onto an existing 30 gives 70 whatever
                    // maxStackAmt holds. The label always shows the new total.
                    tempInventorySlotsRef.transform.GetChild(slotPosition).transform.GetComponentInChildren<ItemData>().stackAmt += stackAmt;
                    tempInventorySlotsRef.transform.GetChild(slotPosition).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = tempInventorySlotsRef.transform.GetChild(slotPosition).transform.GetComponentInChildren<ItemData>().stackAmt.ToString();
                    itemAdded = true;
                }
            }
        }



        // If the slot holds a differently named item, neither branch adds anything and no message
        // is shown.
        if (itemAdded == false)
        {
            Transform emptySlot = tempInventorySlotsRef.transform.GetChild(slotPosition);

            if (emptySlot.childCount == 0)
            {
                GameObject newGO = Instantiate(inventoryItem);
                ItemData data = newGO.GetComponent<ItemData>();
                data.itemName = tempName;
                // Called before the saved values are copied, so the fields set below overwrite
                // anything it may set for them.
                data.setExtraItemInfo(tempName);
                data.stackAmt = stackAmt;
                data.slot = slotPosition;
                data.durabilityAmt = durabilityAmt;
                data.durabilityAmtMax = durabilityAmtMax;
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

                data.SpecialItemValueModifier = SpecialItemValueModifier;

                // Parented first so that the item belongs to the slot; the position set here is
                // replaced by the local position further down.
                newGO.transform.SetParent(emptySlot);
                newGO.transform.position = emptySlot.position;

                // setSprite fills data.Sprite, which the Image needs.
                data.setSprite();
                newGO.gameObject.GetComponent<Image>().sprite = data.Sprite;

                newGO.gameObject.name = tempName;


                // Runs after every field, including SpecialItemValueModifier, has been copied.
                data.CalculateValue();

                // The slot was empty, so child 0 is the item just created; its count and label are
                // set from stackAmt.
                Component text1 = emptySlot.GetChild(0);
                text1.GetComponent<ItemData>().stackAmt = stackAmt;
                TextMeshProUGUI textComp = text1.GetComponentInChildren<TextMeshProUGUI>();
                textComp.text = stackAmt.ToString();

                // A substring match, so any name containing these words counts, such as "Pickaxe"
                // matching both "Pickaxe" and "Axe".
                if ((data.itemName.Contains("Pickaxe") || data.itemName.Contains("Scythe")
                || data.itemName.Contains("Hoe") || data.itemName.Contains("Axe") || data.itemName.Contains("Watering Can") || data.itemName.Contains("Torch")))
                {
                    emptySlot.GetComponentInChildren<ItemData>().EnableDurabilityVisualization(false);
                }




                itemAdded = true;





                // Example: 1 shows an empty label and 5 shows "5".
                if (stackAmt <= 1)
                {
                    textComp.text = "";
                }

                // Set after parenting, so (8, -8) is an offset inside the slot.
                RectTransform tempRect = newGO.GetComponent<RectTransform>();
                tempRect.localScale = new Vector3(inventoryItemRescaledSize, inventoryItemRescaledSize, 1f);
                tempRect.localPosition = new Vector3(8, -8, 0);
            }
        }



        // Reached on every path that passed the sprite check, whether or not an item was placed.
        updateHotbarInfo();


        if (AddingItemToInventoryVariation == 1)
        {
            AddingItemToInventoryVariation = 0;
        }
    }


    /// <summary>
    /// Tab number whose button is lit, checking buttons 0 to 5 in order. Returns 1 when none is
    /// lit.
    /// </summary>
    public int ReturnWhichStorageShedTabNumberIsOpen()
    {
        if (StorageBin_TabButtonsRef.transform.GetChild(0).GetComponent<Image>().color.r >= 0.9f)
        {
            return 1;
        }else if (StorageBin_TabButtonsRef.transform.GetChild(1).GetComponent<Image>().color.r >= 0.9f)
        {
            return 2;
        } else if (StorageBin_TabButtonsRef.transform.GetChild(2).GetComponent<Image>().color.r >= 0.9f)
        {
            return 3;
        } else if (StorageBin_TabButtonsRef.transform.GetChild(3).GetComponent<Image>().color.r >= 0.9f)
        {
            return 4;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(4).GetComponent<Image>().color.r >= 0.9f)
        {
            return 5;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(5).GetComponent<Image>().color.r >= 0.9f)
        {
            return 6;
        }
        else
        {
            return 1;
        }
    }



    /// <summary>
    /// Slot grid of the lit tab. Unlike the number lookup above, it returns null when no button is
    /// lit, so callers must handle null.
    /// </summary>
    public GameObject ReturnStorageShedInventorySlotsRefBasedOnActiveTab()
    {
        if (StorageBin_TabButtonsRef.transform.GetChild(0).GetComponent<Image>().color.r >= 0.9f)
        {
            return StorageBin_InventorySlotsRef;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(1).GetComponent<Image>().color.r >= 0.9f)
        {
            return StorageBin_InventorySlotsRef_Tab2;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(2).GetComponent<Image>().color.r >= 0.9f)
        {
            return StorageBin_InventorySlotsRef_Tab3;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(3).GetComponent<Image>().color.r >= 0.9f)
        {
            return StorageBin_InventorySlotsRef_Tab4;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(4).GetComponent<Image>().color.r >= 0.9f)
        {
            return StorageBin_InventorySlotsRef_Tab5;
        }
        else if (StorageBin_TabButtonsRef.transform.GetChild(5).GetComponent<Image>().color.r >= 0.9f)
        {
            return StorageBin_InventorySlotsRef_Tab6;
        }
        else
        {
            return null;
        }
    }


    /// <summary>
    /// Maps 1 to 6 onto the six slot grids; any other number gives null.
    /// </summary>
    public GameObject ReturnStorageShedInventorySlotsRefBasedOnTabNumber(int tempTabNumber = 1)
    {
        if (tempTabNumber == 1)
        {
            return StorageBin_InventorySlotsRef;
        }
        else if (tempTabNumber == 2)
        {
            return StorageBin_InventorySlotsRef_Tab2;
        }
        else if (tempTabNumber == 3)
        {
            return StorageBin_InventorySlotsRef_Tab3;
        }
        else if (tempTabNumber == 4)
        {
            return StorageBin_InventorySlotsRef_Tab4;
        }
        else if (tempTabNumber == 5)
        {
            return StorageBin_InventorySlotsRef_Tab5;
        }
        else if (tempTabNumber == 6)
        {
            return StorageBin_InventorySlotsRef_Tab6;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Opens the storage screen when an inventory may be opened now and furniture edit mode is off.
    /// It closes other menus, pauses, sets up tier-dependent controls, selects tab 1 and hides the
    /// player, quest and pet displays.
    /// </summary>
    public void OpenStorageBin()
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() == true)
        {
            if (FurnitureEditMode == false)
            {
                closeAllMenus();
                PauseEverything();
                StorageBinInventoryRef.SetActive(true);

                // Tier 1 has a single grid, so the tab row is hidden and the
                // click-anywhere-to-close area replaces it.
                if (PlayerStorageShedTierLevel == 1)
                {
                    StorageBin_TabButtonsRef.SetActive(false);
                    ClickAnywhereToCloseStorageShedTier1OnlyRef.SetActive(true);
                }
                else
                {
                    StorageBin_TabButtonsRef.SetActive(true);
                    ClickAnywhereToCloseStorageShedTier1OnlyRef.SetActive(false);
                }

                // With the default argument this always selects tab 1. First it saves the scroll
                // value of whichever tab button is still lit from the last visit.
                OpenStorageBinTab();

                // Settings stay blocked while the storage screen is open.
                IsNotAlowedToOpenSettings = true;
                referenceTo_ScalableInventory.transform.gameObject.SetActive(true);

                referenceToPlayerGUI.SetActive(false);
                referenceToQuestDisplay.SetActive(false);
                petGUIReference.SetActive(false); //updated 1.7.3

                gameState = 900;

                // The send button needs both a repaired shipping bin and
                // GumaWontLetYouUseShippingBin false; in every other case it is hidden.
                if (ShippingBinRepaired == true)
                {
                    if (GumaWontLetYouUseShippingBin == true)
                    {
                        SendFromStorageBinToShippingBinButtonRef.SetActive(false);
                    }
                    else
                    {
                        SendFromStorageBinToShippingBinButtonRef.SetActive(true);
                    }
                }
                else
                {
                    SendFromStorageBinToShippingBinButtonRef.SetActive(false);
                }

                // Furniture edit mode is turned off and its UI hidden on each successful open.
                TurnOff_FurnitureEditMode();
                Hide_FurnitureEditMode();

                SetAllItemsToOverrideSort();
            }
        }
    }





}
