/*
 * Builds the tooltip shown while an inventory item is hovered, reading everything from
 * referenceToHoveringItemData and the Inventory's own state. It runs in a fixed order. First it
 * resets every tooltip row and writes the item's name and descriptions. Then it turns on icon rows
 * for each property flag, fills compost nutrient pips, and, unless a locked completionist item
 * stops it, adds durability, seed, value and container or food key prompts. At the end it shows
 * only the text rows that hold text and picks the background sprite. Several later steps check
 * whether informationSubText_Text2 is still empty, so what earlier steps write there changes which
 * row a later prompt lands on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using TMPro;

public partial class Inventory : MonoBehaviour
{
	/// <summary>
	/// Has no parameters and returns nothing; it works on the Inventory's tooltip fields and
	/// referenceToHoveringItemData, which must already point at the hovered item's data before the
	/// call. Each call rebuilds the whole tooltip from scratch, so it can run again for a new item
	/// without leftover rows from the last one.
	/// </summary>
	void HoverInventorySlotLogic()
    {
        // Resets justHoveredCounter to zero each time a slot is hovered; other code that counts up
        // from this value treats the hover as fresh.
        justHoveredCounter = 0;

        // The main panel is switched on here, but later steps can turn it off again, such as the
        // cooking pot slot branch further down.
        informationText.SetActive(true);
        // With the journal menu open, the panel is moved to (-1000, 1000) only on the first call,
        // while hoverInfoBGCounter is still 0. The increment right after makes later calls skip
        // this move until something else resets the counter.
        if (grandpasJournalMenuOpen && hoverInfoBGCounter == 0)
        {
            informationTextRectTransform.anchoredPosition = new Vector2(-1000f, 1000f);
        }
        hoverInfoBGCounter++;
        
        // Works on a local copy so that the item's own itemName stays untouched. Only the copy
        // shown as the title loses its blueprint suffix.
        string tempItemName = referenceToHoveringItemData.itemName;
        // The longer suffix is removed first. For "Table Interior Blueprint" this gives "Table".
        // If " Blueprint" were stripped first, the result would be "Table Interior" and the second
        // Replace would no longer match.
        if (tempItemName.Contains("Blueprint"))
        {
            tempItemName = tempItemName.Replace(" Interior Blueprint", "");
            tempItemName = tempItemName.Replace(" Blueprint", "");
        }
        // The stripped name is passed through TRRef.GetTranslationAndSetFont with the title's
        // TextMeshPro component, and the result becomes the title text.
        informationText2.GetComponent<TextMeshPro>().text = TRRef.GetTranslationAndSetFont(tempItemName, informationText2.GetComponent<TextMeshPro>(), true);

        // Clears action index 0 and the text on all five sub-text lines. A prompt or description
        // left from the previously hovered item would otherwise still show, because the rows are
        // re-shown further down whenever their text is not empty.
        InputUtility.DisableActions(informationSubText_Text.transform, 0);
        informationSubText_Text.text = "";
        InputUtility.DisableActions(informationSubText_Text2.transform, 0);
        informationSubText_Text2.text = "";
        InputUtility.DisableActions(informationSubText_Text3.transform, 0);
        informationSubText_Text3.text = "";
        InputUtility.DisableActions(informationSubText_Text4.transform, 0);
        informationSubText_Text4.text = "";
        InputUtility.DisableActions(informationSubText_Text5.transform, 0);
        informationSubText_Text5.text = "";

        // Both descriptions are translated against the line they will appear on, so each call can
        // set the font for that line.
        string tempDescription_Translated = TRRef.GetTranslationAndSetFont(referenceToHoveringItemData.description, informationSubText_Text, true);
        string tempDescription2_Translated = TRRef.GetTranslationAndSetFont(referenceToHoveringItemData.description2, informationSubText_Text2, true);
        
        // The already translated first description goes through GetTranslationAndSetFont a second
        // time before it is written to the first sub-text line.
        informationSubText_Text.text = TRRef.GetTranslationAndSetFont(tempDescription_Translated, informationSubText_Text, true);
        if (tempDescription2_Translated.Contains("@"))
        {
            InventorySlot.keyDiscriptionPair tempKeyDiscriptionPair = JsonUtility.FromJson<InventorySlot.keyDiscriptionPair>(tempDescription2_Translated.Remove(tempDescription2_Translated.Length-1, 1));
            InputUtility.SetAction(tempKeyDiscriptionPair.key, tempKeyDiscriptionPair.discription, informationSubText_Text2);
        }
        else
        {
            InputUtility.DisableActions(informationSubText_Text2.transform, 0);
            informationSubText_Text2.text = tempDescription2_Translated;
        }

        // Hides all five text rows, all twenty-three icon rows and the pip children of rows 3 to
        // 6. The blocks below then switch on only what applies to this item. Without this reset,
        // rows from an earlier item would stay visible.
        informationSubText.SetActive(false);
        informationSubText2.SetActive(false);
        informationSubText3.SetActive(false);
        informationSubText4.SetActive(false);
        informationSubText5.SetActive(false);

        informationSubTextWithIcon.SetActive(false);
        informationSubTextWithIcon2.SetActive(false);
        informationSubTextWithIcon3.SetActive(false);
        informationSubTextWithIcon4.SetActive(false);
        informationSubTextWithIcon5.SetActive(false);
        informationSubTextWithIcon6.SetActive(false);
        informationSubTextWithIcon7.SetActive(false);
        informationSubTextWithIcon8.SetActive(false);
        informationSubTextWithIcon9.SetActive(false);
        informationSubTextWithIcon10.SetActive(false);
        informationSubTextWithIcon11.SetActive(false);
        informationSubTextWithIcon12.SetActive(false);
        informationSubTextWithIcon13.SetActive(false);
        informationSubTextWithIcon14.SetActive(false);
        informationSubTextWithIcon15.SetActive(false);
        informationSubTextWithIcon16.SetActive(false);
        informationSubTextWithIcon17.SetActive(false);
        informationSubTextWithIcon18.SetActive(false);
        informationSubTextWithIcon19.SetActive(false);
        informationSubTextWithIcon20.SetActive(false);
        informationSubTextWithIcon21.SetActive(false);
        informationSubTextWithIcon22.SetActive(false);
        informationSubTextWithIcon23.SetActive(false);

        informationSubTextWithIcon3_Child1.SetActive(false);
        informationSubTextWithIcon3_Child2.SetActive(false);
        informationSubTextWithIcon4_Child1.SetActive(false);
        informationSubTextWithIcon4_Child2.SetActive(false);
        informationSubTextWithIcon5_Child1.SetActive(false);
        informationSubTextWithIcon5_Child2.SetActive(false);
        informationSubTextWithIcon6_Child1.SetActive(false);
        informationSubTextWithIcon6_Child2.SetActive(false);

        // Seed items need an entry in seedDictionary under their exact itemName, because both this
        // block and the soil block further down index it directly.
        if (referenceToHoveringItemData.itemName.Contains("Seeds"))
        {
            int tempSeedMaturityDays = seedDictionary[referenceToHoveringItemData.itemName].ageOfMaturityInDays;
            // A maturity of 0 days is shown as "?". For example, 0 displays "Matures in ? Days",
            // while 5 displays "Matures in 5 Days".
            string tempMaturityText = tempSeedMaturityDays == 0 ? "?" : tempSeedMaturityDays.ToString();
            
            informationSubTextWithIcon7.SetActive(true);
            informationSubTextWithIcon7_Text.text = "         " + "Matures in " + tempMaturityText + " Days";
            
            // The vegetable name picks the icon for the maturity row. "Wild" is first widened to
            // "Wild Root", so the sprite looked up is "Large Wild Root". Names containing Rooted,
            // Fibrous, Leafy or Plump use the "Unknown Vegetable" sprite instead. Every other name
            // is prefixed with "Large ", so "Carrot" looks up "Large Carrot". The chosen sprite is
            // also stored in the shared tempSprite field.
            string fullvegetableName = referenceToHoveringItemData.vegetable;
            if (fullvegetableName.Equals("Wild")) { fullvegetableName = "Wild Root"; }
            
            if (fullvegetableName.Contains("Rooted") || fullvegetableName.Contains("Fibrous") || fullvegetableName.Contains("Leafy") || fullvegetableName.Contains("Plump"))
            {
                informationSubTextWithIcon7.GetComponentInChildren<Image>().sprite = tempSprite = GetItemSprite("Unknown Vegetable");
            }
            else
            {
                string temp = "Large " + fullvegetableName;
                informationSubTextWithIcon7.GetComponentInChildren<Image>().sprite = tempSprite = GetItemSprite(temp);
            }
        }

        // Compostable items show the "Compostable" row in two cases. The first is when the data
        // component's object name is one of the six listed sea plants, whether or not it is food.
        // The second is when the item is not food, drink or soup. Compostable food that matches
        // neither case gets no row.
        if (referenceToHoveringItemData.canCompost)
        {
            bool tempCondition0 = referenceToHoveringItemData.name == "Kelp" || referenceToHoveringItemData.name == "Seaweed" || referenceToHoveringItemData.name == "Sea Moss"
            || referenceToHoveringItemData.name == "Nori" || referenceToHoveringItemData.name == "Sea Grapes" || referenceToHoveringItemData.name == "Algae";

            bool tempCondition1 = !referenceToHoveringItemData.isFood && !referenceToHoveringItemData.isDrink && !referenceToHoveringItemData.isSoup;
            if (tempCondition0 || tempCondition1)
            {
                informationSubTextWithIcon10.SetActive(true);
                informationSubTextWithIcon10_Text.text = "         " + TRRef.GetTranslationAndSetFont("Compostable", informationSubTextWithIcon10_Text);
            }
        }

        if (referenceToHoveringItemData.canFurnace)
        {
            informationSubTextWithIcon9.SetActive(true);
            informationSubTextWithIcon9_Text.text = "         " + TRRef.GetTranslationAndSetFont("Refinable", informationSubTextWithIcon9_Text);
        }

        // Bait is left out here even if it is also flagged as food, so bait never shows the
        // Edible, Health and Energy rows.
        if ((referenceToHoveringItemData.isFood || referenceToHoveringItemData.isDrink || referenceToHoveringItemData.isSoup) && !referenceToHoveringItemData.isBait)
        {
            informationSubTextWithIcon8.SetActive(true);
            informationSubTextWithIcon8_Text.text = "         " + TRRef.GetTranslationAndSetFont("Edible", informationSubTextWithIcon8_Text);

            informationSubTextWithIcon21.SetActive(true);
            informationSubTextWithIcon22.SetActive(true);

            int tempHBonusAmtHP = 0;
            int tempHBonusAmtEnergy = 0;
            // With the MoreEffectiveFood card bonus, half of each heal amount is added on top,
            // using integer division. For example, healHPAmt 15 gives a bonus of 7 and displays "+
            // 22", and healEnergyAmt 1 gives a bonus of 0 and stays "+ 1".
            if (CardBonus_MoreEffectiveFood >= 1)
            {
                tempHBonusAmtHP = referenceToHoveringItemData.healHPAmt / 2;
                tempHBonusAmtEnergy = referenceToHoveringItemData.healEnergyAmt / 2;
            }
            informationSubTextWithIcon21_Text.text = "         " + "+ " + (referenceToHoveringItemData.healHPAmt + tempHBonusAmtHP).ToString() + " " + TRRef.GetTranslationAndSetFont("Health", informationSubTextWithIcon21_Text);
            informationSubTextWithIcon22_Text.text = "         " + "+ " + (referenceToHoveringItemData.healEnergyAmt + tempHBonusAmtEnergy).ToString() + " " + TRRef.GetTranslationAndSetFont("Energy", informationSubTextWithIcon22_Text);
        }

        if (referenceToHoveringItemData.canTumble)
        {
            informationSubTextWithIcon11.SetActive(true);
            informationSubTextWithIcon11_Text.text = "         " + TRRef.GetTranslationAndSetFont("Can Tumble", informationSubTextWithIcon11_Text);
        }

        if (referenceToHoveringItemData.canSpin)
        {
            informationSubTextWithIcon12.SetActive(true);
            informationSubTextWithIcon12_Text.text = "         " + TRRef.GetTranslationAndSetFont("Weavable", informationSubTextWithIcon12_Text);
        }

        // Bait key prompts are only added when none of the four container range flags is set. Near
        // a container, the container prompts further down take over. The "Fishing Bait" row itself
        // is shown in every case.
        if (referenceToHoveringItemData.isBait)
        {
            informationSubTextWithIcon13.SetActive(true);
            informationSubTextWithIcon13_Text.text = "         " + TRRef.GetTranslationAndSetFont("Fishing Bait", informationSubTextWithIcon13_Text);

            if (!inRangeOfShippingBin && !inRangeOfShippingBin_GeneralStore && !inRangeOfStorageBin && !inRangeOfFridge)
            {
                // The slot is identified by the name of the item's grandparent transform. An item
                // under a "Bait Slot" gets the remove prompt, and any other item gets the add
                // prompt. Both paths add a Z prompt for the pet at child 0 of petsReference when
                // at least one pet exists.
                if (referenceToHoveringItemData.transform.parent.parent.name.Contains("Bait Slot"))
                {
                    InputUtility.SetAction(KeyCode.Q, "to remove to bait slot", informationSubText_Text2);

                    if (petsReference.transform.childCount > 0)
                    {
                        CreatureStats tempSelectedPetStats = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                        InputUtility.SetAction(KeyCode.Z, "Feed" + tempSelectedPetStats.creatureName, informationSubText_Text3);
                    }
                }
                else
                {
                    InputUtility.SetAction(KeyCode.Q, "to add to bait slot", informationSubText_Text2);
                    
                    if (petsReference.transform.childCount > 0)
                    {
                        CreatureStats tempSelectedPetStats = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                        InputUtility.SetAction(KeyCode.Z, "Feed" + tempSelectedPetStats.creatureName, informationSubText_Text3);
                    }
                }
            }
        }

        // When the BombAsBait card bonus is active, items whose name is in ListOf_Bombs get the
        // same Q bait-slot prompt as bait. Unlike the bait block above, this happens without any
        // container range check and without a pet prompt.
        if ((CardBonus_BombAsBait >= 1) && ListOf_Bombs.Contains(referenceToHoveringItemData.name))
        {
            if (referenceToHoveringItemData.transform.parent.parent.name.Contains("Bait Slot"))
            {
                InputUtility.SetAction(KeyCode.Q, "to remove to bait slot", informationSubText_Text2);
            }
            else
            {
                InputUtility.SetAction(KeyCode.Q, "to add to bait slot", informationSubText_Text2);
            }
        }

        if (referenceToHoveringItemData.isKeyItem)
        {
            informationSubTextWithIcon14.SetActive(true);
            informationSubTextWithIcon14_Text.text = "         " + TRRef.GetTranslationAndSetFont("Key Item", informationSubTextWithIcon14_Text);
        }

        if (referenceToHoveringItemData.canSaw)
        {
            informationSubTextWithIcon15.SetActive(true);
            informationSubTextWithIcon15_Text.text = "         " + TRRef.GetTranslationAndSetFont("Millable", informationSubTextWithIcon15_Text);
        }

        if (referenceToHoveringItemData.itemName.Contains("Sapling"))
        {
            informationSubTextWithIcon16.SetActive(true);
            informationSubTextWithIcon16_Text.text = "         " + TRRef.GetTranslationAndSetFont("Plantable", informationSubTextWithIcon16_Text);
        }

        // Compactable seeds are left out, so only compactable items whose name lacks "Seeds" get
        // this row.
        if (referenceToHoveringItemData.canCompact)
        {
            if (!referenceToHoveringItemData.itemName.Contains("Seeds"))
            {
                informationSubTextWithIcon17.SetActive(true);
                informationSubTextWithIcon17_Text.text = "         " + TRRef.GetTranslationAndSetFont("Compactable", informationSubTextWithIcon17_Text);
            }
        }

        // The special ability row shows a charge hint while durabilityAmt is below 100, and action
        // index 1 on that row is cleared. From 100 up, LeftControl is bound as index 1 on the same
        // row, with nine spaces passed as the prefix.
        if (referenceToHoveringItemData.hasSpecialAbility)
        {
            informationSubTextWithIcon18.SetActive(true);
            if (referenceToHoveringItemData.durabilityAmt < 100)
            {
                informationSubTextWithIcon18_Text.text = "         " + TRRef.GetTranslationAndSetFont("Use Tool to Charge Special", informationSubTextWithIcon18_Text);
                InputUtility.DisableActions(informationSubTextWithIcon18_Text.transform, 1);
            }
            else
            {
                InputUtility.SetAction(KeyCode.LeftControl, "     " + TRRef.GetTranslationAndSetFont("to Use Special Ability", informationSubTextWithIcon18_Text), informationSubTextWithIcon18_Text, 1, "         ");
            }
            
        }

        // "Interior Blueprint" must be tested before plain "Blueprint", because every interior
        // blueprint name also contains "Blueprint". Swapping the two tests would label furnishings
        // "Can Place Object".
        if (referenceToHoveringItemData.itemName.Contains("Interior Blueprint"))
        {
            informationSubTextWithIcon19.SetActive(true);
            informationSubTextWithIcon19_Text.text = "         " + TRRef.GetTranslationAndSetFont("Furnishing", informationSubTextWithIcon19_Text);
        }
        else if (referenceToHoveringItemData.itemName.Contains("Blueprint"))
        {
            informationSubTextWithIcon20.SetActive(true);
            informationSubTextWithIcon20_Text.text = "         " + TRRef.GetTranslationAndSetFont("Can Place Object", informationSubTextWithIcon20_Text);
        }
        

        // Both name tests are needed because Contains is case-sensitive, and "Vermicompost" does
        // not contain "Compost" with a capital C. Inside, only the exact names below set nutrient
        // rows 3 to 6. Any other name that contains "Compost" leaves these rows hidden from the
        // reset.
        if (referenceToHoveringItemData.itemName.Contains("Compost") || referenceToHoveringItemData.itemName.Contains("Vermicompost"))
        {
            // Each compost type lights 0, 1 or 2 pip children on its nutrient rows. The label's
            // leading spaces grow with the pip count: 8 spaces for none, 16 for one, 24 for two.
            // Green Compost, for example, shows one Nitrogen pip with 16 spaces, while Potassium,
            // Phosphorus and Bioactivity show no pips with 8 spaces.
            if (referenceToHoveringItemData.itemName.Equals("Green Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "                " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(true);
                informationSubTextWithIcon3_Child2.SetActive(false);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(false);
                informationSubTextWithIcon4_Child2.SetActive(false);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(false);
                informationSubTextWithIcon5_Child2.SetActive(false);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(false);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Quality Green Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(true);
                informationSubTextWithIcon3_Child2.SetActive(true);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(false);
                informationSubTextWithIcon4_Child2.SetActive(false);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(false);
                informationSubTextWithIcon5_Child2.SetActive(false);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(false);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Brown Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(false);
                informationSubTextWithIcon3_Child2.SetActive(false);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "                " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(true);
                informationSubTextWithIcon4_Child2.SetActive(false);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(false);
                informationSubTextWithIcon5_Child2.SetActive(false);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(false);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Quality Brown Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(false);
                informationSubTextWithIcon3_Child2.SetActive(false);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(true);
                informationSubTextWithIcon4_Child2.SetActive(true);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(false);
                informationSubTextWithIcon5_Child2.SetActive(false);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(false);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(false);
                informationSubTextWithIcon3_Child2.SetActive(false);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(false);
                informationSubTextWithIcon4_Child2.SetActive(false);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "                " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(true);
                informationSubTextWithIcon5_Child2.SetActive(false);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(false);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Quality Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(false);
                informationSubTextWithIcon3_Child2.SetActive(false);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(false);
                informationSubTextWithIcon4_Child2.SetActive(false);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(true);
                informationSubTextWithIcon5_Child2.SetActive(true);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(false);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Vermicompost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "                " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(true);
                informationSubTextWithIcon3_Child2.SetActive(false);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "                " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(true);
                informationSubTextWithIcon4_Child2.SetActive(false);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "                " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(true);
                informationSubTextWithIcon5_Child2.SetActive(false);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "                " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(true);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Quality Vermicompost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(true);
                informationSubTextWithIcon3_Child2.SetActive(true);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(true);
                informationSubTextWithIcon4_Child2.SetActive(true);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(true);
                informationSubTextWithIcon5_Child2.SetActive(true);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(true);
                informationSubTextWithIcon6_Child2.SetActive(true);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Special Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(true);
                informationSubTextWithIcon3_Child2.SetActive(true);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(true);
                informationSubTextWithIcon4_Child2.SetActive(true);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(true);
                informationSubTextWithIcon5_Child2.SetActive(true);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "                        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(true);
                informationSubTextWithIcon6_Child2.SetActive(true);
            }
            else if (referenceToHoveringItemData.itemName.Equals("Poor Compost"))
            {
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "        " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon3_Child1.SetActive(false);
                informationSubTextWithIcon3_Child2.SetActive(false);

                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "        " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon4_Child1.SetActive(false);
                informationSubTextWithIcon4_Child2.SetActive(false);

                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "        " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
                informationSubTextWithIcon5_Child1.SetActive(false);
                informationSubTextWithIcon5_Child2.SetActive(false);

                informationSubTextWithIcon6.SetActive(true);
                informationSubTextWithIcon6_Text.text = "        " + TRRef.GetTranslationAndSetFont("Bioactivity", informationSubTextWithIcon6_Text);
                informationSubTextWithIcon6_Child1.SetActive(false);
                informationSubTextWithIcon6_Child2.SetActive(false);
            }
        }
        
        // A completionist item that is not yet unlocked shows only "???" as its description and a
        // cleared second line. Every step in the else branch is skipped for it, including
        // durability, seed, value and container prompts.
        if (referenceToHoveringItemData.isCompletionist && !referenceToHoveringItemData.CompletionistUnlocked)
        {
            informationSubText_Text.text = "???";
            InputUtility.DisableActions(informationSubText_Text2.transform, 0);
            informationSubText_Text2.text = "";
        }
        else
        {
            // Slot-specific prompts apply only to ordinary items; completionist items skip
            // straight to the durability block.
            if (!referenceToHoveringItemData.isCompletionist)
            {
                // If the item sits directly under a "Cooking Pot - Slot" parent, the whole panel
                // is hidden, and moved off-screen when the journal is open. The rest of the method
                // still fills the rows while the panel is hidden.
                if (referenceToHoveringItemData.transform.parent.name.Contains("Cooking Pot - Slot"))
                {
                    if (grandpasJournalMenuOpen)
                    {
                        informationTextRectTransform.anchoredPosition = new Vector2(-1000f, 1000f);
                    }
                    informationText.SetActive(false);
                }
                else if (referenceToHoveringItemData.itemName.Equals("Bell"))
                {
                    if (currentZoneNumber == 0)
                    {
                        InputUtility.SetAction(KeyCode.F, "to Summon Pets to Your Location.", informationSubText_Text2);
                        InputUtility.SetAction(KeyCode.G, "to Direct Pets to the Barn/Coop.", informationSubText_Text3);
                        InputUtility.SetAction(KeyCode.H, "to Retrieve Pets from Barn/Coop.", informationSubText_Text4);
                    }
                    else if (currentZoneNumber == 200 && playerReference.transform.position.x >= 2000f)
                    {
                        InputUtility.SetAction(KeyCode.F, "to Summon Pets to Your Location.", informationSubText_Text2);
                        InputUtility.DisableActions(informationSubText_Text3.transform, 0);
                        InputUtility.DisableActions(informationSubText_Text4.transform, 0);
                        informationSubText_Text4.text = "";
                    }
                    else if (currentZoneNumber == 200 && playerReference.transform.position.x <= 95f)
                    {
                        InputUtility.SetAction(KeyCode.F, "to Summon Pets to Your Location.", informationSubText_Text2);
                        InputUtility.SetAction(KeyCode.G, "to Direct Pets to the Farm.", informationSubText_Text3);
                        InputUtility.SetAction(KeyCode.H, "to Invite Pets into the Coop.", informationSubText_Text4);
                    }
                    else if (currentZoneNumber == 200 && playerReference.transform.position.x >= 95f && playerReference.transform.position.x <= 158f)
                    {
                        InputUtility.SetAction(KeyCode.F, "to Summon Pets to Your Location.", informationSubText_Text2);
                        InputUtility.SetAction(KeyCode.G, "to Direct Pets to the Farm.", informationSubText_Text3);
                        InputUtility.SetAction(KeyCode.H, "to Invite Pets into the Barn.", informationSubText_Text4);
                    }
                    else
                    {
                        InputUtility.SetAction(KeyCode.F, "to Summon Pets to Your Location.", informationSubText_Text2);
                    }
                }
                else if (referenceToHoveringItemData.itemName.Equals("Lost Pet Whistle"))
                {
                    InputUtility.SetAction(KeyCode.Q, "to Call all Pets to you...", informationSubText_Text, 0, "Single-use: ");
                }
            }
            
            // Items flagged rejectShipping get no durability rows at all. For completionist items,
            // durabilityAmt and durabilityAmtMax are labelled as record weight and record length;
            // for other items the bare numbers are shown.
            if (!referenceToHoveringItemData.rejectShipping)
            {
                if (referenceToHoveringItemData.durabilityAmt > 0 && referenceToHoveringItemData.durabilityAmtMax > 0)
                {
                    informationSubTextWithIcon.SetActive(true);
                    informationSubTextWithIcon2.SetActive(true);

                    if (referenceToHoveringItemData.isCompletionist)
                    {
                        informationSubTextWithIcon_Text.text = "         " + TRRef.GetTranslationAndSetFont("Record Weight:", informationSubTextWithIcon_Text) + " " + referenceToHoveringItemData.durabilityAmt.ToString();
                        informationSubTextWithIcon2_Text.text = "         " + TRRef.GetTranslationAndSetFont("Record Length:", informationSubTextWithIcon2_Text) + " " + referenceToHoveringItemData.durabilityAmtMax.ToString();
                    }
                    else
                    {
                        informationSubTextWithIcon_Text.text = "         " + referenceToHoveringItemData.durabilityAmt.ToString();
                        informationSubTextWithIcon2_Text.text = "         " + referenceToHoveringItemData.durabilityAmtMax.ToString();
                    }
                }
                else if (referenceToHoveringItemData.durabilityAmt > 0)
                {
                    informationSubTextWithIcon.SetActive(true);
                    informationSubTextWithIcon2.SetActive(false);

                    if (referenceToHoveringItemData.isCompletionist)
                    {
                        informationSubTextWithIcon_Text.text = "         " + TRRef.GetTranslationAndSetFont("Record Weight:", informationSubTextWithIcon_Text) + " " + referenceToHoveringItemData.durabilityAmt.ToString();
                        informationSubTextWithIcon2_Text.text = "";
                    }
                    else
                    {
                        informationSubTextWithIcon_Text.text = "         " + referenceToHoveringItemData.durabilityAmt.ToString();
                        informationSubTextWithIcon2_Text.text = "";
                    }
                }
                else if (referenceToHoveringItemData.durabilityAmtMax > 0)
                {
                    informationSubTextWithIcon2.SetActive(true);

                    if (referenceToHoveringItemData.isCompletionist)
                    {
                        informationSubTextWithIcon2_Text.text = "         " + TRRef.GetTranslationAndSetFont("Record Length:", informationSubTextWithIcon2_Text) + " " + referenceToHoveringItemData.durabilityAmtMax.ToString();
                    }
                    else
                    {
                        informationSubTextWithIcon2_Text.text = "         " + referenceToHoveringItemData.durabilityAmtMax.ToString();
                    }
                }
            }

            if (referenceToHoveringItemData.itemName.Contains("Seeds"))
            {
                informationSubText_Text5.text = TRRef.GetTranslationAndSetFont("Recommended Soil Conditions", informationSubText_Text5);
                SeedDictionaryInfo tempSeedInfo = seedDictionary[referenceToHoveringItemData.itemName];
                informationSubText2.SetActive(true);
                var tempSeedItemName = referenceToHoveringItemData.itemName;
                if (seedToSoilMap.ContainsKey(tempSeedItemName))
                {
                    InputUtility.DisableActions(informationSubText_Text2.transform, 0);
                    informationSubText_Text2.text = TRRef.GetTranslationAndSetFont("Prefers", informationSubText_Text2) + " " + TRRef.GetTranslationAndSetFont(seedToSoilMap[tempSeedItemName], informationSubText_Text2);
                }
                else
                {
                    informationSubText2.SetActive(false);
                }
                informationSubTextWithIcon3.SetActive(true);
                informationSubTextWithIcon3_Text.text = "         " + tempSeedInfo.nitrogenReq.ToString() + " " + TRRef.GetTranslationAndSetFont("Nitrogen", informationSubTextWithIcon3_Text);
                informationSubTextWithIcon4.SetActive(true);
                informationSubTextWithIcon4_Text.text = "         " + tempSeedInfo.potassiumReq.ToString() + " " + TRRef.GetTranslationAndSetFont("Potassium", informationSubTextWithIcon4_Text);
                informationSubTextWithIcon5.SetActive(true);
                informationSubTextWithIcon5_Text.text = "         " + tempSeedInfo.phosphorusReq.ToString() + " " + TRRef.GetTranslationAndSetFont("Phosphorus", informationSubTextWithIcon5_Text);
            }

            // The displayed value is value times SpecialItemValueModifier, truncated to an int.
            // When the base value is positive, a result of 0 or less is raised to 1. For example,
            // value 3 with modifier 0.25 gives 0.75, which truncates to 0 and is shown as 1.
            int tempValueAmt = (int)(referenceToHoveringItemData.value * referenceToHoveringItemData.SpecialItemValueModifier);
            if (referenceToHoveringItemData.value > 0)
            {
                if (tempValueAmt <= 0) { tempValueAmt = 1; }
                // Completionist items that carry a weight or length get the "Record:" label.
                // CalculateValue is called before the text is written, but the number shown is
                // tempValueAmt, which was computed above and is not recomputed after the call.
                if (referenceToHoveringItemData.isCompletionist)
                {
                    if (referenceToHoveringItemData.durabilityAmt > 0 || referenceToHoveringItemData.durabilityAmtMax > 0)
                    {
                        informationSubTextWithIcon23.SetActive(true);
                        referenceToHoveringItemData.CalculateValue();
                        informationSubTextWithIcon23TextMeshPro.text = "         " + TRRef.GetTranslationAndSetFont("Record:", informationSubTextWithIcon23TextMeshPro) + " " + tempValueAmt.ToString();
                    }
                    else
                    {
                        informationSubTextWithIcon23.SetActive(true);
                        informationSubTextWithIcon23TextMeshPro.text = "         " + tempValueAmt.ToString();
                    }
                }
                else
                {
                    informationSubTextWithIcon23.SetActive(true);
                    informationSubTextWithIcon23TextMeshPro.text = "         " + tempValueAmt.ToString();
                }
            }

            // Only one context prompt set is chosen, in this priority: the repaired shipping bin,
            // the general store bin, the fridge (food only), the storage bin, then eating or
            // feeding food. If the player is in range of the shipping bin while it is unrepaired,
            // the chain falls through to the later options.
            if (!referenceToHoveringItemData.isCompletionist)
            {
                if (ShippingBinRepaired && (referenceToHoveringItemData.value > 0) && inRangeOfShippingBin)
                {
                    // An item whose parent is named "Shipping Bin" gets remove prompts, except in
                    // zone 210. Both inner branches bind the same keys to the same lines.
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Shipping Bin"))
                    {
                        if (currentZoneNumber != 210)
                        {
                            if (informationSubText_Text2.text.Equals(""))
                            {
                                InputUtility.SetAction(KeyCode.Q, "to Remove from Shipping Bin.", informationSubText_Text2);

                                if (referenceToHoveringItemData.stackAmt > 1)
                                {
                                    InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Shipping Bin.", informationSubText_Text3);
                                }

                                InputUtility.DisableActions(informationSubText_Text4.transform, 0);

                                // The shipping estimate is the per-unit value times the stack
                                // size. For example, tempValueAmt 5 with a stack of 4 shows "Will
                                // Ship for 20.".
                                informationSubText_Text4.text = TRRef.GetTranslationAndSetFont("Will Ship for ", informationSubText_Text4) + ((tempValueAmt) * referenceToHoveringItemData.stackAmt).ToString() + ".";
                            }
                            else
                            {
                                InputUtility.SetAction(KeyCode.Q, "to Remove from Shipping Bin.", informationSubText_Text2);

                                if (referenceToHoveringItemData.stackAmt > 1)
                                {
                                    InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Shipping Bin.", informationSubText_Text3);
                                }

                                InputUtility.DisableActions(informationSubText_Text4.transform, 0);

                                informationSubText_Text4.text = TRRef.GetTranslationAndSetFont("Will Ship for ", informationSubText_Text4) + ((tempValueAmt) * referenceToHoveringItemData.stackAmt).ToString() + ".";
                            }
                        }
                    }
                    else
                    {
                        if (informationSubText_Text2.text.Equals(""))
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Add to Shipping Bin for " + (tempValueAmt).ToString() + ".", informationSubText_Text3);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Add Stack to Shipping Bin for " + ((tempValueAmt) * referenceToHoveringItemData.stackAmt).ToString() + ".", informationSubText_Text4);
                            }
                        }
                        else
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Add to Shipping Bin for " + (tempValueAmt).ToString() + ".", informationSubText_Text2);
                            
                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                string tempString = "to Add Stack to Shipping Bin for " + ((tempValueAmt) * referenceToHoveringItemData.stackAmt).ToString() + ".";
                                InputUtility.SetAction(KeyCode.Z, tempString, informationSubText_Text3);
                            }
                        }
                    }
                }
                else if (inRangeOfShippingBin_GeneralStore)
                {
                    // The outer test already confirmed the range flag, so value greater than 0 is
                    // what gates these prompts. Fast Cash Bin removal prompts only appear in zone
                    // 210.
                    if ((referenceToHoveringItemData.value > 0) && inRangeOfShippingBin_GeneralStore)
                    {
                        if (referenceToHoveringItemData.transform.parent.name.Contains("Fast Cash Bin"))
                        {
                            if (currentZoneNumber == 210)
                            {
                                if (informationSubText_Text2.text.Equals(""))
                                {
                                    InputUtility.SetAction(KeyCode.Q, "to Remove from Fast Cash Bin.", informationSubText_Text2);

                                    if (referenceToHoveringItemData.stackAmt > 1)
                                    {
                                        InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Fast Cash Bin.", informationSubText_Text3);
                                    }

                                    InputUtility.DisableActions(informationSubText_Text4.transform, 0);

                                    // The estimate applies
                                    // Return_GeneralStoreShippingBinSaleMultiplier to a single
                                    // unit and truncates. For example, tempValueAmt 7 with a
                                    // multiplier of 1.5 gives 10.5, shown as 10. This removal
                                    // estimate is not multiplied by stackAmt.
                                    informationSubText_Text4.text = TRRef.GetTranslationAndSetFont("Will Ship for ", informationSubText_Text4) + ((int)((tempValueAmt) * Return_GeneralStoreShippingBinSaleMultiplier())).ToString() + ".";
                                }
                                else
                                {
                                    InputUtility.SetAction(KeyCode.Q, "to Remove from Fast Cash Bin.", informationSubText_Text2);

                                    if (referenceToHoveringItemData.stackAmt > 1)
                                    {
                                        InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Fast Cash Bin.", informationSubText_Text3);
                                    }

                                    InputUtility.DisableActions(informationSubText_Text4.transform, 0);

                                    informationSubText_Text4.text = TRRef.GetTranslationAndSetFont("Will Ship for ", informationSubText_Text4) + ((int)((tempValueAmt) * Return_GeneralStoreShippingBinSaleMultiplier())).ToString() + ".";
                                }
                            }
                        }
                        else
                        {
                            if (informationSubText_Text2.text.Equals(""))
                            {
                                // The stack price truncates the per-unit price first and then
                                // multiplies by the stack. Using the same 7 and 1.5 with a stack
                                // of 3, the single price is 10 and the stack price is 30, not 31.
                                string tempString = "to Add to Fast Cash Bin for " + ((int)((tempValueAmt) * Return_GeneralStoreShippingBinSaleMultiplier())).ToString() + ".";
                                InputUtility.SetAction(KeyCode.Q, tempString, informationSubText_Text3);

                                if (referenceToHoveringItemData.stackAmt > 1)
                                {
                                    string temp = "to Add Stack to Fast Cash Bin for " + ((int)((tempValueAmt) * Return_GeneralStoreShippingBinSaleMultiplier()) * referenceToHoveringItemData.stackAmt).ToString() + ".";
                                    InputUtility.SetAction(KeyCode.Z, temp, informationSubText_Text4);
                                }
                            }
                            else
                            {
                                string tempString = "to Add to Fast Cash Bin for " + ((int)((tempValueAmt) * Return_GeneralStoreShippingBinSaleMultiplier())).ToString() + ".";
                                InputUtility.SetAction(KeyCode.Q, tempString, informationSubText_Text2);

                                if (referenceToHoveringItemData.stackAmt > 1)
                                {
                                    string temp = "to Add Stack to Fast Cash Bin for " + ((int)((tempValueAmt) * Return_GeneralStoreShippingBinSaleMultiplier()) * referenceToHoveringItemData.stackAmt).ToString() + ".";

                                    InputUtility.SetAction(KeyCode.Z, temp, informationSubText_Text3);
                                }
                            }
                        }
                    }
                }
                else if (referenceToHoveringItemData.isFood && inRangeOfFridge)
                {
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Fridge"))
                    {
                        if (informationSubText_Text2.text.Equals(""))
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Remove from Fridge.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Fridge.", informationSubText_Text3);
                            }
                        }
                        else
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Remove from Fridge.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Fridge.", informationSubText_Text3);
                            }
                        }
                    }
                    else
                    {
                        if (informationSubText_Text2.text.Equals(""))
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Add to Fridge.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Add Stack to Fridge.", informationSubText_Text3);
                            }
                        }
                        else
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Add to Fridge.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Add Stack to Fridge.", informationSubText_Text3);
                            }
                        }
                    }
                }
                else if (inRangeOfStorageBin)
                {
                    if (referenceToHoveringItemData.transform.parent.name.Contains("Storage"))
                    {
                        if (informationSubText_Text2.text.Equals(""))
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Remove from Storage Bin.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Storage Bin.", informationSubText_Text3);
                            }
                        }
                        else
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Remove from Storage Bin.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Remove Stack from Storage Bin.", informationSubText_Text3);
                            }
                        }
                    }
                    else
                    {
                        if (informationSubText_Text2.text.Equals(""))
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Add to Storage Bin.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Add Stack to Storage Bin.", informationSubText_Text3);
                            }
                        }
                        else
                        {
                            InputUtility.SetAction(KeyCode.Q, "to Add to Storage Bin.", informationSubText_Text2);

                            if (referenceToHoveringItemData.stackAmt > 1)
                            {
                                InputUtility.SetAction(KeyCode.Z, "to Add Stack to Storage Bin.", informationSubText_Text3);
                            }
                        }
                    }
                }
                else if (referenceToHoveringItemData.isFood)
                {
                    if (referenceToHoveringItemData.isBait)
                    {
                        if (petsReference.transform.childCount > 0)
                        {
                            CreatureStats tempSelectedPetStats = petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();

                            InputUtility.SetAction(KeyCode.Z, (TRRef.T("to feed to", true) + " " + tempSelectedPetStats.creatureName + TRRef.T(".", true)), informationSubText_Text3);
                        }
                    }
                    else
                    {
                        InputUtility.SetAction(KeyCode.Q, "to Eat.", informationSubText_Text2);

                        if (petsReference.transform.childCount > 0)
                        {
                            CreatureStats tempSelectedPetStats = petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();

                            InputUtility.SetAction(KeyCode.Z, (TRRef.T("to Feed to", true) + " " + tempSelectedPetStats.creatureName + TRRef.T(".", true)), informationSubText_Text3);
                        }
                    }
                }
            }
        }

        // This is where text rows become visible again after the reset at the top. A row shows
        // only if its text is not empty, so a row whose text was cleared stays hidden, even if an
        // earlier step switched it on.
        if (!informationSubText_Text.text.Equals("")) { informationSubText.SetActive(true); }
        if (!informationSubText_Text2.text.Equals("")) { informationSubText2.SetActive(true); }
        if (!informationSubText_Text3.text.Equals("")) { informationSubText3.SetActive(true); }
        if (!informationSubText_Text4.text.Equals("")) { informationSubText4.SetActive(true); }
        if (!informationSubText_Text5.text.Equals("")) { informationSubText5.SetActive(true); }

        // Background sprite index 0 is used when either of the first two text rows is showing, and
        // index 1 otherwise. popupBGSprites needs at least two entries.
        if (informationSubText.activeSelf || informationSubText2.activeSelf)
        {
            popupBGImageRef.sprite = popupBGSprites[0];
        }
        else
        {
            popupBGImageRef.sprite = popupBGSprites[1];
        }
    }
}
