/*
 * Drives one slot of a pet's skill tree in screen-space UI. Each frame it tests whether the mouse
 * is inside a square around the slot, then fills in and positions a shared tooltip from the
 * Inventory with the skill's name, description and cost. On a left click it spends the pet's skill
 * points to unlock the skill. The pet is the parent PetInventoryWindow's petReferenceForThisMenu,
 * whose CreatureStats holds the points, the per-position skillTreeArray and the skill flags.
 * Sibling slots are reached by child index on the shared parent, so the order of slots in the
 * hierarchy defines the prerequisite chain.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;

public class SkillTreeSlot : MonoBehaviour
{
    [Header("Slot Attributes")]
    public int id;
    public Inventory inv;
    public Sprite inventoryslotSpriteSaved;
    public Sprite hotbarSpriteSaved;
    bool hovering = false;

    Vector3 clickedMousePosition = new Vector3(0, 0, 0);

    private Vector3 mouseOffset;

    /// <summary>
    /// skillName picks both the unlocked icon, a sprite named skillName plus " Unlocked", and the
    /// effect applied on unlock by exact, case-sensitive comparison in Update.
    /// </summary>
    public string skillName = "";
    public string skillDescription = "";
    /// <summary>
    /// Points spent on unlock; a value of exactly 1 also switches the tooltip wording from "Points"
    /// to "Point".
    /// </summary>
    public int skillPointsToUnlock = 1;
    /// <summary>
    /// Half the side of the square hover area in screen pixels around transform.position; with 30
    /// and a slot at (400, 300), the mouse counts as over it for x 370 to 430 and y 270 to 330,
    /// edges included.
    /// </summary>
    public int clickOffsetSizeHalf = 30;

    public Camera mainCamera;

    bool justHovered = false;

    /// <summary>
    /// Index into the pet's skillTreeArray, which is written on unlock; positions 0 to 3 and 12
    /// unlock without a prerequisite.
    /// </summary>
    public int skillPositionNumber = 0;
    /// <summary>
    /// 1 once unlocked, 0 before; the click branch only runs while this is 0, so holding the button
    /// down unlocks the skill a single time.
    /// </summary>
    public int unlockedSkill = 0;

    GameObject refToChild;
    bool youHaveMaterialToCraft = false;

    /// <summary>
    /// This slot's child index under the parent window; the index minus 4 is the prerequisite slot,
    /// and the index plus 4 is the slot whose arrow is revealed on unlock.
    /// </summary>
    public int positionAsChildOfParentObject;
    void Start()
    {
        mainCamera = Camera.main;
        // Update reads inv every frame, so Start has to set it before the first Update.
        inv = GameLoopHelper.inst.GetInventory();
        // Places the tooltip 50 pixels to the right of the cursor and 50 pixels below it.
        mouseOffset.x = 50;
        mouseOffset.y = -50;
       
    }
    void Update()
    {
        
        // Reset every frame so the click test below only sees a hover detected in this same frame.
        hovering = false;

        // Hover and click handling are both skipped while the inventory reports OverUI.
        if (!inv.OverUI)
        {
            // Compares the transform position directly with the pointer's screen-pixel position,
            // reading the pointer once for each of the four bounds.
            if ( (this.transform.position.x - clickOffsetSizeHalf <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x
           && this.transform.position.x + clickOffsetSizeHalf >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x
           && this.transform.position.y - clickOffsetSizeHalf <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y
           && this.transform.position.y + clickOffsetSizeHalf >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y))
            {
                hovering = true;
                clickedMousePosition = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());

                // The tooltip text is only rewritten when the slot has a child, its icon; the
                // popup is repositioned below in either case.
                if (this.transform.childCount > 0)
                {
                    youHaveMaterialToCraft = false;
                    refToChild = this.transform.GetChild(0).gameObject;

                    // Children 1 to 4 of the shared tooltip hold the name, description, cost line
                    // and an extra line; the colours are reset on every hover so a colour set
                    // earlier, such as a green cost line, does not carry over.
                    inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TMPro.TextMeshPro>().color = new Vector4(0f, 200f / 255f, 1f, 1f);

                    inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TMPro.TextMeshPro>().color = new Vector4(1f, 1f, 1f, 1f);

                    inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().color = new Vector4(1f, 1f, 1f, 1f);

                    inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TMPro.TextMeshPro>().color = new Vector4(1f, 1f, 1f, 1f);

                    inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TMPro.TextMeshPro>().text = skillName;
                    inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TMPro.TextMeshPro>().text = skillDescription;

                    // An unlocked skill shows "(Active)" after its name and an empty cost line.
                    if (unlockedSkill == 1)
                    {
                        inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TMPro.TextMeshPro>().text = skillName + " (Active)";
                        inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().text = "";
                    }
                    else
                    {
                        // The cost line turns cyan when the pet has enough points and green when
                        // it does not.
                        if (this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skillTreePoints >= skillPointsToUnlock)
                        {
                            if (skillPointsToUnlock == 1)
                            {
                                inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().text = "Click to Spend " + skillPointsToUnlock + " Point to Unlock.";
                            }
                            else
                            {
                                inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().text = "Click to Spend " + skillPointsToUnlock + " Points to Unlock.";
                            }
                            inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().color = new Vector4(0f, 200f / 255f, 1f, 1f);
                        }
                        else
                        {
                            if(skillPointsToUnlock == 1)
                            {
                                inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().text = "Requires " + skillPointsToUnlock + " Point to Unlock.";
                            }
                            else
                            {
                                inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().text = "Requires " + skillPointsToUnlock + " Points to Unlock.";
                            }
                            inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().color = new Vector4(0f, 1f, 0f, 1f);
                        }
                        
                    }
                    
                    // The fourth tooltip line is always cleared for skill slots.
                    inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TMPro.TextMeshPro>().text = "";
                }
                
                // The tooltip anchor is the cursor plus mouseOffset, which is then clamped to the
                // screen.
                float newX = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x + mouseOffset.x;

                float popupWidth = inv.craftingInformationTextReference.GetComponent<RectTransform>().rect.width;
                float screenWidth = Screen.width;

                float newY = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y + mouseOffset.y;
                float popupHeight = inv.craftingInformationTextReference.GetComponent<RectTransform>().rect.height;

                // Keeps the popup's right edge on screen: with a 1920-pixel screen, a 300-wide
                // popup and the cursor at x 1700, newX is 1750, and 1750 + 300 ≥ 1920, so newX
                // becomes 1620.
                if ((newX + popupWidth) >= screenWidth)
                {
                    newX = screenWidth - popupWidth;
                }

                // Treats newY as the popup's top and keeps its bottom above 0: a cursor at y 100
                // gives newY 50, and with a height of 200, 50 − 200 ≤ 0, so newY becomes 200.
                if ((newY - popupHeight) <= 0)
                {
                    newY = (popupHeight);
                }

                Vector3 newVec = new Vector3(newX, newY, 0);

                inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = newVec;


            }
            // An unlock needs the left button held this frame, a hover detected this frame, the
            // skill still locked, and enough points on the pet; IsPressed stays true on every held
            // frame, but unlockedSkill turning to 1 stops any repeat.
            if ((Mouse.current.leftButton.IsPressed())
                     && hovering == true && unlockedSkill == 0 && this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skillTreePoints >= skillPointsToUnlock)
            {
                // Any position other than 0 to 3 and 12 needs the sibling four child indices
                // earlier to be unlocked; the || short-circuits, so that sibling is only looked up
                // when skillPositionNumber is above 3.
                if(skillPositionNumber <= 3 || this.transform.parent.transform.GetChild(positionAsChildOfParentObject - 4).GetComponent<SkillTreeSlot>().unlockedSkill == 1 || skillPositionNumber == 12)
                {

                    //Unlock This Skill and use up the skill points
                    inv.referenceAudioScript.PlaySFX("Unlocked Pet Skill", default(Vector3), 0.5f, 1.0f);
                    // Points are deducted, then clamped so the stored count never ends below 0.
                    this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skillTreePoints -= skillPointsToUnlock;
                    if (this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skillTreePoints < 0)
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skillTreePoints = 0;
                    }

                    unlockedSkill = 1;

                    // Copies the unlock into the pet's skillTreeArray at skillPositionNumber, so
                    // the pet carries the unlocked state and not only this slot.
                    this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skillTreeArray[skillPositionNumber].unlockedSkill = 1;

                    //Change the Skill Tree image to show this skill is unlocked now
                    Sprite[] loadedSpr = Resources.LoadAll<Sprite>("Items/InventorySprites/SkillTreeImages/");
                    string tempString = skillName + " Unlocked";
                    // Single throws unless exactly one sprite in the folder has this name. A throw
                    // here leaves the points spent and the skill flagged, but skips the arrow, the
                    // effect and the GUI refresh that follow.
                    Sprite sp = loadedSpr.Single(s => s.name == tempString);
                    this.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = sp;

                    // Reveals the down arrow, child 1, on the slot four indices later unless that
                    // slot's name contains "Mating". Any exception inside the try, such as a
                    // missing child, component or sprite, is swallowed so the unlock carries on.
                    if (this.transform.parent.transform.childCount >= positionAsChildOfParentObject + 4)
                    {
                        try
                        {
                            if (!this.transform.parent.transform.GetChild(positionAsChildOfParentObject + 4).GetComponent<SkillTreeSlot>().skillName.Contains("Mating"))
                            {
                                this.transform.parent.transform.GetChild(positionAsChildOfParentObject + 4).GetChild(1).gameObject.SetActive(true);

                                Sprite[] loadedSpr2 = Resources.LoadAll<Sprite>("Items/InventorySprites/SkillTreeImages/");
                                string tempString2 = "ArrowDown Unlocked";
                                Sprite sp2 = loadedSpr2.Single(s => s.name == tempString2);
                                this.transform.parent.transform.GetChild(positionAsChildOfParentObject + 4).GetChild(1).gameObject.GetComponentInChildren<UnityEngine.UI.Image>().sprite = sp2;
                            }
                            
                        }
                        catch(Exception)
                        {
                        }
                    }

                    //Space where each skill does its actual thing
                    if (skillName.Equals("Lay Egg"))
                    {
                        // Effects are chosen by exact, case-sensitive name, and a name with no
                        // branch unlocks with no stat change; Lay Egg allows one egg, and More
                        // Eggs raises that to two.
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_NumberOfTimesCanLayEgg = 1;
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_LayEggs = 1;
                    }
                    else if (skillName.Equals("More Eggs"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_NumberOfTimesCanLayEgg = 2;
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_MoreEggs = 1;
                    }
                    else if (skillName.Equals("Drop Feather"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_DropFeather = 1;
                    }
                    else if (skillName.Equals("Bond"))
                    {
                        // Bond and Speed raise a level and add 3 to hp_max or energy_max, so every
                        // slot with that name adds again; the other branches assign fixed values.
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().bondSkillLevel += 1;
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().hp_max += 3;
                    }
                    else if (skillName.Equals("Speed"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().speedSkillLevel += 1;
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().energy_max += 3;
                    }
                    else if (skillName.Equals("Power"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().powerSkillLevel += 1;
                    }
                    else if (skillName.Equals("Small Milk"))
                    {
                        // The milk levels are assigned rather than added, so the last milk skill
                        // unlocked decides skill_MilkingLevel.
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_MilkingLevel = 1;
                    }
                    else if (skillName.Equals("Medium Milk"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_MilkingLevel = 2;
                    }
                    else if (skillName.Equals("Large Milk"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_MilkingLevel = 3;
                    }
                    else if (skillName.Equals("Milky Overflow"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_NumberOfTimesMilkable = 2;
                    }
                    else if (skillName.Equals("Mating"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_Mating = 1;
                    }
                    else if (skillName.Equals("Lumberjack"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_Lumberjack = 1;
                    }
                    else if (skillName.Equals("Miner"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_Miner = 1;
                    }
                    else if (skillName.Equals("Gourmand"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_Gourmand = 1;
                    }
                    else if (skillName.Equals("Bomb Proof"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_BombProof = 1;
                    }
                    else if (skillName.Equals("Glow In The Dark"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_GlowInTheDark = 1;
                    }
                    else if (skillName.Equals("Treasure Hunter"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_TreasureHunter = 1;
                    }
                    else if (skillName.Equals("Equipment Slot"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_EquipmentSlot = 1;
                    }
                    else if (skillName.Equals("Racing Recovery"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_RacingRecovery = 1;
                    }
                    else if (skillName.Equals("Slash Skill"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_SlashSkill = 1;
                    }
                    else if (skillName.Equals("Heal Skill"))
                    {
                        this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().skill_HealSkill = 1;
                    }


                    // Refreshes the pet's GUI and pushes the changed skill settings back onto the
                    // pet after every unlock.
                    this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().UpdateCreatureGUI();
                    this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().UpdateSmallPetGUIBG();
                    this.transform.parent.GetComponent<PetInventoryWindow>().petReferenceForThisMenu.GetComponent<CreatureStats>().UpdatePetSkillTreeSettingsOnPet();

                }

            }
        }
        
    }
}
