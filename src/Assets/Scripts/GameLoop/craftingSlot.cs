/*
 * Turns one crafting-recipe slot into a hover-and-click control. Update hit-tests the mouse
 * against a fixed box around the slot. While the slot is hovered, Update reads the recipe from the
 * slot's child ItemData, totals matching stacks across the inventory, and fills the shared tooltip
 * with counts and colors for each requirement. FixedUpdate reads the hovering flag that Update
 * sets and eases the slot's scale up or down. A left click after the inventory's click delay, with
 * every requirement met, calls consumeMaterialInCrafting to take the ingredients from inventory
 * slots and then adds the crafted item, reusing the recipe fields written by the hover scan
 * earlier in the same Update.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.InputSystem;

public class craftingSlot : MonoBehaviour
{
    [Header("Slot Attributes")]
    public int id;

    public Inventory inv;

    public Sprite inventoryslotSpriteSaved;
    public Sprite hotbarSpriteSaved;
    /// <summary>
    /// Half the width of the square hit box, in pixels, around transform.position; with 30 the slot
    /// reacts anywhere in a 60 by 60 area.
    /// </summary>
    public int clickOffsetSizeHalfX = 30; //I think the weird offsets is because our items are not exactly at the center we need a bigger surface to detect its a mouse click
    public int clickOffsetSizeHalfY = 30;
    Vector3 clickedMousePosition = new Vector3(0f,0f,0f);

    private float minHoverScaleSize = 1.5f;//This is dumb but prolly need it same float value as mine in each slot in inventory
    /// <summary>
    /// Current scale; it starts at the minimum, so the first hovered physics step plays the select
    /// sound.
    /// </summary>
    private float hoverScale = 1.5f;
    private float maxHoverScaleSize = 1.65f;
    private float hoverScaleRate = 0.2f;

    /// <summary>
    /// Written by Update every frame and read by FixedUpdate, so the scale animation follows the
    /// most recent hit test.
    /// </summary>
    private bool hovering = false;

    /// <summary>
    /// Tooltip offset from the cursor, set in Awake to (50, -50).
    /// </summary>
    Vector3 mouseOffset = new Vector3();

    public Camera mainCamera;

    private bool justHovered;

    GameObject refToChild;
    /// <summary>
    /// Recipe of the hovered slot, copied from its child's ItemData; a requirement with amount 0
    /// shows an empty line and never blocks crafting.
    /// </summary>
    string hoveredCraftingName = "";
    string craftingReq1Name = "";
    string craftingReq2Name = "";
    string craftingReq3Name = "";
    int craftingReq1Amt = 0;
    int craftingReq2Amt = 0;
    int craftingReq3Amt = 0;

    /// <summary>
    /// Set only by the hover scan; the click branch in Update requires it to be true.
    /// </summary>
    private bool youHaveMaterialToCraft = false;
    /// <summary>
    /// Found counts are totals of matching stack sizes across the inventory, used for display and
    /// the craft check. Used counts track how many units the consume passes have taken or recovered
    /// for each requirement.
    /// </summary>
    private int amtMat1Found = 0;
    private int amtMat2Found = 0;
    private int amtMat3Found = 0;
    private int amtMat1Used = 0;
    private int amtMat2Used = 0;
    private int amtMat3Used = 0;

    /// <summary>
    /// Item names that satisfy a requirement named exactly "Stone".
    /// </summary>
    List<string> ListOf_StonesForCrafting;
   
    void Awake()
    {
        mainCamera = Camera.main;
        inv = GameLoopHelper.inst.GetInventory();
        mouseOffset.x = 50;
        mouseOffset.y = -50;
        // Cached once; requirements named Stone are matched against this list in both the hover
        // count and the consume pass.
        ListOf_StonesForCrafting = inv.ReturnList_ListOf_StonesForCrafting();
    }

    private void FixedUpdate()
    {
        if(hovering)
        {
            // With rate 0.2, one step takes the scale from 1.5 to 1.7, past the 1.65 cap, so
            // growing finishes in a single physics step and this check stops any further growth.
            if (hoverScale < maxHoverScaleSize)
            {
                // The sound plays only while the scale still sits at its resting value, which is
                // the first growing step of a hover.
                if (hoverScale == minHoverScaleSize)
                {
                    inv.referenceAudioScript.PlaySFX("Title Select");
                }
                    hoverScale = hoverScale + hoverScaleRate;
                GetComponent<RectTransform>().localScale = new Vector3(hoverScale,hoverScale,1f);
            }
        }
        else
        {
            // Shrinking steps back down by the same rate until the scale is no longer above the
            // minimum.
            if (hoverScale > minHoverScaleSize)
            {
            hoverScale = hoverScale - hoverScaleRate;
            GetComponent<RectTransform>().localScale = new Vector3(hoverScale, hoverScale, 1f);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Cleared every frame so that hovering is true only in frames where the hit test below
        // passes.
        hovering = false;

        // Compares the mouse's screen-pixel position directly with the slot's transform position,
        // giving a box clickOffsetSizeHalfX and clickOffsetSizeHalfY pixels either side of the
        // slot on each axis.
        if(transform.position.x - clickOffsetSizeHalfX <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x
            && transform.position.x + clickOffsetSizeHalfX >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x
            && transform.position.y - clickOffsetSizeHalfY <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y
            && transform.position.y + clickOffsetSizeHalfY >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y)
        {
            hovering = true;
            clickedMousePosition = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());
                // The recipe and counts are read only when the slot holds an item as its first
                // child.
                if (transform.childCount > 0)
                {
                    // Reset every hovered frame, so totals come from a fresh scan instead of
                    // piling up across frames.
                    youHaveMaterialToCraft = false;
                    amtMat1Found = 0;
                    amtMat2Found = 0;
                    amtMat3Found = 0;
                    refToChild = transform.GetChild(0).gameObject;
                    hoveredCraftingName = refToChild.GetComponent<ItemData>().itemName;
                    craftingReq1Name = refToChild.GetComponent<ItemData>().craftingReq1Name;
                    craftingReq2Name = refToChild.GetComponent<ItemData>().craftingReq2Name;
                    craftingReq3Name = refToChild.GetComponent<ItemData>().craftingReq3Name;
                    craftingReq1Amt = refToChild.GetComponent<ItemData>().craftingReq1Amt;
                    craftingReq2Amt = refToChild.GetComponent<ItemData>().craftingReq2Amt;
                    craftingReq3Amt = refToChild.GetComponent<ItemData>().craftingReq3Amt;

                    // Scans every child of the inventory's slot container. The three requirement
                    // checks run independently of one another, so one stack can add to more than
                    // one total if two requirements match it.
                    for (int i = 0; i < inv.referenceTo_InventorySlots.transform.childCount; i++) 
                    {
                        if(inv.referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
                        {
                            string itemToCheck = inv.referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().itemName;
                            // A Stone requirement accepts any name in the stone list; for example,
                            // stacks of 2 and 3 of two listed stones give amtMat1Found 5.
                            if (craftingReq1Name == "Stone")
                            {
                                if (ListOf_StonesForCrafting.Contains(itemToCheck))
                                {
                                    amtMat1Found = amtMat1Found + inv.referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                                }
                            }
                            else if (craftingReq1Name == itemToCheck)
                            {
                                amtMat1Found = amtMat1Found + inv.referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                            }
                            if (craftingReq2Name == "Stone")
                            {
                                if (ListOf_StonesForCrafting.Contains(itemToCheck))
                                {
                                    amtMat2Found = amtMat2Found + inv.referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                                }
                            }
                            else if (craftingReq2Name == itemToCheck)
                            {
                                amtMat2Found = amtMat2Found + inv.referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                            }
                            if (craftingReq3Name == "Stone")
                            {
                                if (ListOf_StonesForCrafting.Contains(itemToCheck))
                                {
                                    amtMat3Found = amtMat3Found + inv.referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                                }
                            }
                           else if (craftingReq3Name == itemToCheck)
                            {
                                amtMat3Found = amtMat3Found + inv.referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                            }
                        }
                    }
                    // An unused requirement has amount 0, and a found count is never below 0, so
                    // it always passes this test.
                    if (amtMat1Found >= craftingReq1Amt && amtMat2Found >= craftingReq2Amt && amtMat3Found >= craftingReq3Amt)
                    {
                        youHaveMaterialToCraft = true;
                        // Child 1 of the tooltip is the title line; it turns cyan (0, 200/255, 1)
                        // when every requirement is met and black otherwise.
                        inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = new Vector4(0f,200f/255f,1f,1f);
                    }
                    else
                    {
                        inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.black;
                    }

                inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition =  (Vector3)new Vector2(Mouse.current.position.x.ReadValue(),Mouse.current.position.y.ReadValue()) + mouseOffset;
                inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = hoveredCraftingName;
                    // Children 2 to 4 show requirements 1 to 3; for example, Wood needing 3 with 5
                    // found reads "    Wood  5/3", and a requirement with amount 0 gets an empty
                    // line.
                    if(craftingReq1Amt > 0)
                    {
                        inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "    " + craftingReq1Name + "  " + amtMat1Found.ToString() + "/" + craftingReq1Amt.ToString();
                    }
                    else
                    {
                        inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
                    }
                    if (craftingReq2Amt > 0)
                    {
                        inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "    " + craftingReq2Name + "  " + amtMat2Found.ToString() + "/" + craftingReq2Amt.ToString();
                    }
                    else
                    {
                        inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
                    }
                    if (craftingReq3Amt > 0)
                    {
                        inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "    " + craftingReq3Name + "  " + amtMat3Found.ToString() + "/" + craftingReq3Amt.ToString();
                    }
                    else
                    {
                        inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
                    }

                    // Each requirement line is colored on its own, so the player can see which
                    // material is short even when the title stays black.
                    if (amtMat1Found >= craftingReq1Amt)
                    {
                        inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = new Vector4(0f, 200f / 255f, 1f, 1f);
                    }
                    else
                    {
                        inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.black;
                    }
                    if (amtMat2Found >= craftingReq2Amt)
                    {
                        inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color = new Vector4(0f, 200f / 255f, 1f, 1f);
                    }
                    else
                    {
                        inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color = Color.black;
                    }
                    if (amtMat3Found >= craftingReq3Amt)
                    {
                        inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().color = new Vector4(0f, 200f / 255f, 1f, 1f);
                    }
                    else
                    {
                        inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().color = Color.black;
                    }
                }
        }

        // A craft needs a hover in this frame, the inventory's shared click counter past its
        // delay, the left button held, and the requirement result from the hover scan above.
        if(hovering == true && inv.clickDelayCounter > inv.clickDelayCounterDelay && UnityEngine.InputSystem.Mouse.current.leftButton.IsPressed() && youHaveMaterialToCraft == true)
        {
            // Resetting the shared counter stops a held button from crafting again until
            // clickDelayCounter exceeds clickDelayCounterDelay once more.
            inv.clickDelayCounter = 0;
            inv.referenceAudioScript.PlaySFX("Craft Item");

            // Used counts must start at zero because consumeMaterialInCrafting keeps calling
            // itself until they reach the required amounts.
            amtMat1Used = 0;
            amtMat2Used = 0;
            amtMat3Used = 0;
            amtMat1Found = 0;
            amtMat2Found = 0;
            amtMat3Found = 0;
            consumeMaterialInCrafting();
            // The pickup message joins the translated word Crafted with the translated item name,
            // both passed through inv.TRRef.TRCS.
            inv.AddItemToInventory(hoveredCraftingName,1, inv.TRRef.TRCS("Crafted") + " " + inv.TRRef.TRCS(hoveredCraftingName)) ; 

            // With the card bonus active, 3 more of the item are added on top of the one above,
            // along with a pop-up and a card quest update.
            if (inv.CardBonus_TripleCraftingYield >= 1)
            {
                inv.addPopUpToList("Uncommon Card Pack",1, true, "Triple Crafting Yield.", true);
                inv.AddItemToInventory(hoveredCraftingName, 3, inv.TRRef.TRCS("Crafted") + " " + inv.TRRef.TRCS(hoveredCraftingName));
                inv.AddToCardQuestValue("Triple Crafting Yield");
            }



            // Crafting this item marks the extra quest check as met, but only while quest 1 is the
            // quest on display.
            if(hoveredCraftingName.Equals("Furnace Blueprint"))
            {
                if(inv.questToDisplay == 1)
                {
                    inv.SetAdditionalQuestVerificationStatus(true);
                }
            }

        }
    }

    /// <summary>
    /// Removes at most one unit from each matching slot per pass over inv.slots, then calls itself
    /// again while any requirement is still short. For example, needing 3 Wood from a single stack
    /// of 5 takes three passes and leaves 2.
    /// </summary>
    void consumeMaterialInCrafting()
    {
        for (int i = 0; i < inv.slotAmount; i++)
        {
            // The stackAmt check skips items already at 0. Unity delays Destroy until after the
            // current update, so an emptied item is still the slot's child during later passes in
            // the same call.
            if (inv.slots[i].transform.childCount > 0 && inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt > 0)
            {
                // The else-if chain assigns each slot to the first requirement it matches, whereas
                // the hover count checks a stack against all three.
                if (craftingReq1Name == "Stone" ? ListOf_StonesForCrafting.Contains(inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().itemName) : craftingReq1Name == inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().itemName)
                {
                    // Once a requirement has its full amount, further matching slots are left
                    // untouched for it.
                    if(amtMat1Used < craftingReq1Amt)
                    {
                        // Random.Range with ints returns 0 to 99, so the recovery chance is
                        // playerSkill_RecoveredMaterials times 4 percent. For example, skill 5
                        // recovers on rolls 0 to 19 (20 percent), and skill 25 or more always
                        // recovers.
                        if (!(inv.playerSkill_RecoveredMaterials > 0 && Random.Range(0, 100) < inv.playerSkill_RecoveredMaterials * 4))
                        {
                            inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt--;
                            // The label shows the new stack size, except that a stack of 1 shows
                            // no number.
                            inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                            if (inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text == "1")
                            {
                                inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = "";
                            }
                            amtMat1Used++;
                            if (inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt <= 0)
                            {
                                // The emptied item is destroyed, but its slot stays in inv.slots
                                // and is skipped by the stackAmt check on later passes.
                                Destroy(inv.slots[i].transform.GetChild(0).gameObject);
                            }
                        }
                        else if (craftingReq1Amt > 0)
                        {
                            // A recovered unit still counts as used, so the requirement moves
                            // toward its amount without taking from the stack.
                            inv.addPopUpToList(craftingReq1Name,1, true, "Recovered " + craftingReq1Name);
                            amtMat1Used++;
                        }
                    }
                }
                else if (craftingReq2Name == "Stone" ? ListOf_StonesForCrafting.Contains(inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().itemName) : craftingReq2Name == inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().itemName)
                {
                    // Same removal and recovery steps as for requirement 1, applied to requirement
                    // 2.
                    if (amtMat2Used < craftingReq2Amt)
                    {
                        if (!(inv.playerSkill_RecoveredMaterials > 0 && Random.Range(0, 100) < inv.playerSkill_RecoveredMaterials * 4))
                        {
                            inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt--;
                            inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                            if (inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text == "1")
                            {
                                inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = "";
                            }
                            amtMat2Used++;
                            if (inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt <= 0)
                            {
                                Destroy(inv.slots[i].transform.GetChild(0).gameObject);
                            }
                        }
                        else if (craftingReq2Amt > 0)
                        {
                            inv.addPopUpToList(craftingReq2Name, 1, true, "Recovered " + craftingReq2Name);
                            amtMat2Used++;
                        }
                    }
                }
                else if (craftingReq3Name == "Stone" ? ListOf_StonesForCrafting.Contains(inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().itemName) : craftingReq3Name == inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().itemName)
                {
                    // Same removal and recovery steps, applied to requirement 3.
                    if (amtMat3Used < craftingReq3Amt)
                    {
                        if (!(inv.playerSkill_RecoveredMaterials > 0 && Random.Range(0, 100) < inv.playerSkill_RecoveredMaterials * 4))
                        {
                            inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt--;
                            inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                            if (inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text == "1")
                            {
                                inv.slots[i].transform.GetChild(0).GetComponentInChildren<TextMeshPro>().text = "";
                            }
                            amtMat3Used++;
                            if (inv.slots[i].transform.GetChild(0).GetComponent<ItemData>().stackAmt <= 0)
                            {
                                Destroy(inv.slots[i].transform.GetChild(0).gameObject);
                            }
                        }
                        else if (craftingReq3Amt > 0)
                        {
                            inv.addPopUpToList(craftingReq3Name, 1,true, "Recovered " + craftingReq3Name);
                            amtMat3Used++;
                        }
                    }
                }
            }   
        }
        // Because each pass takes at most one unit per slot, a requirement needing more units than
        // there are matching slots is finished by further passes.
        if(amtMat1Used < craftingReq1Amt || amtMat2Used < craftingReq2Amt || amtMat3Used < craftingReq3Amt)
        {
            consumeMaterialInCrafting();
        }
    }


}
