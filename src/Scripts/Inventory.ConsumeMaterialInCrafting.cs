/*
 * Removes crafting ingredients from a container of UI slots for a recipe with up to three
 * requirements, each a name and an amount. Each pass walks the slots in child order and tests the
 * item in each slot against requirement 1, then 2, then 3. A match counts one unit toward that
 * requirement's used counter, and the unit is either kept through a recycle-card roll, kept
 * through a recovery-skill roll, or taken from the stack. The method reads the requirement fields,
 * the amtMat used counters and its own pass counter, and resets none of them, so they must hold
 * the recipe and starting counts before the first call. It calls itself for another pass until all
 * three counters reach their amounts or the pass counter passes 30.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Counts calls to ConsumeMaterialInCrafting, recursive ones included, and limits how many
    /// passes the method makes; it is only incremented here.
    /// </summary>
    int timesLooped_ConsumeMaterialInCrafting;
    /// <summary>
    /// refTempSlotsToCheck is the parent whose direct children are slots, and a slot's first child
    /// is the item object carrying ItemData and a TextMeshProUGUI count label. Each pass takes at
    /// most one unit per requirement from a slot, so a need of 3 from one stack takes three passes.
    /// </summary>
    public void ConsumeMaterialInCrafting(GameObject refTempSlotsToCheck)
    {
        // Counted before the slots are scanned, so the first call already raises the counter to 1;
        // if it started at 0, at most 31 calls run.
        timesLooped_ConsumeMaterialInCrafting += 1;
        for (int i = 0; i < refTempSlotsToCheck.transform.childCount; i += 1)
        {

            //each child represents an individual slot.
            if (refTempSlotsToCheck.transform.GetChild(i).transform.childCount > 0)
            {

                // Only child 0 is read, so each slot is assumed to hold at most one item object.
                ItemData ItemIn = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();

                // Skips empty stacks, including items whose stack reached 0 earlier in the frame:
                // Unity's Destroy takes effect later, so the object is still a child when the
                // method recurses.
                if (ItemIn.stackAmt >= 1)
                {
                    //check craftingrequirement 1
                    //if  craftingrequirement =  "Stone" then if (listOf_StonesForCrafting.Contains( ItemIn.itemName))
                    //if itemIn's name == craftingreq name
                    if (craftingReq1Name.Equals("Stone"))
                    {
                        // Stops matching once the used counter reaches the amount, so a
                        // requirement of 0 is never matched and is treated as already met.
                        if ((ListOf_StonesForCrafting.Contains(ItemIn.itemName) && amtMat1Used < craftingReq1Amt))
                        {
                            // Random.Range with integer bounds excludes the upper bound, so
                            // Range(0, 5) returns 0 to 4 and == 0 gives a 1 in 5 chance. Any card
                            // value of 1 or more gives that same chance.
                            if (CardBonus_ChanceToRecycleCraftingIngredients >= 1 && UnityEngine.Random.Range(0, 5) == 0)
                            {
                                if (craftingReq1Amt > 0)
                                {
                                    // Queues two pop-ups, the card notice and a translated
                                    // "Recovered" line with the material's name, and counts the
                                    // unit as used while the stack stays the same.
                                    addPopUpToList(craftingReq1Name, 1, true, "Chance To Recycle Crafting Ingredients.", true, 215, false);
                                    addPopUpToList(craftingReq1Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq1Name, true), false, 215, false);

                                    amtMat1Used += 1;
                                }
                            }
                            else if (playerSkill_RecoveredMaterials <= 0 || UnityEngine.Random.Range(0, 100) >= playerSkill_RecoveredMaterials * 4)
                            {
                                // Reached when the card branch did not fire. The unit is consumed
                                // when the player has no recovery skill or when a roll from 0 to
                                // 99 is at least skill times 4. With skill 5 a roll of 20 or more
                                // consumes, so 20 percent of units are kept; with skill 25 or more
                                // no roll can reach the limit, so nothing is consumed here.
                                ItemIn.stackAmt -= 1;
                                // The label is updated from a fresh ItemData lookup on the same
                                // object, which reads the value just decremented on ItemIn.
                                refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                                // A count of 1 is shown as empty text, so single items show no
                                // number. The check compares the label text, not the integer.
                                if (refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                {
                                    refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                                }
                                amtMat1Used += 1;
                                // When the stack is empty the item object is destroyed and the
                                // slot becomes empty from the next frame.
                                if (ItemIn.stackAmt <= 0)
                                {
                                    Destroy(refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).gameObject);
                                }
                            }
                            else
                            {
                                // Skill recovery: the unit counts as used and only the "Recovered"
                                // pop-up is queued, without the card notice.
                                if (craftingReq1Amt > 0)
                                {

                                    addPopUpToList(craftingReq1Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq1Name, true), false, 215, false);
                                    amtMat1Used += 1;
                                }

                            }

                        }

                    }
                    else if (craftingReq1Name == (ItemIn.itemName) && amtMat1Used < craftingReq1Amt)
                    {


                        // Same three outcomes as the Stone branch above, for a requirement matched
                        // by exact item name.
                        if (CardBonus_ChanceToRecycleCraftingIngredients >= 1 && UnityEngine.Random.Range(0, 5) == 0)
                        {
                            if (craftingReq1Amt > 0)
                            {
                                addPopUpToList(craftingReq1Name, 1, true, "Chance To Recycle Crafting Ingredients.", true, 215, false);
                                addPopUpToList(craftingReq1Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq1Name, true), false, 215, false);

                                amtMat1Used += 1;
                            }
                        }
                        else if (playerSkill_RecoveredMaterials <= 0 || UnityEngine.Random.Range(0, 100) >= playerSkill_RecoveredMaterials * 4)
                        {
                            // Same consumption steps as for a Stone match: decrement, relabel,
                            // hide a count of 1, count the unit, destroy at zero.
                            ItemIn.stackAmt -= 1;
                            refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                            if (refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                            {
                                refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }
                            amtMat1Used += 1;
                            if (ItemIn.stackAmt <= 0)
                            {
                                Destroy(refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).gameObject);
                            }
                        }
                        else
                        {

                            // Skill recovery for an exact-name match: the unit counts but stays in
                            // the stack.
                            if (craftingReq1Amt > 0)
                            {

                                addPopUpToList(craftingReq1Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq1Name, true), false, 215, false);
                                amtMat1Used += 1;
                            }
                        }
                    }
                    //check craftingrequirement 1

                    //check craftingrequirement 2
                    //if  craftingrequirement =  "Stone" then if (listOf_StonesForCrafting.Contains( ItemIn.itemName))
                    //if itemIn's name == craftingreq name
                    if (craftingReq2Name.Equals("Stone"))
                    {
                        // Requirement 2 is tested against the same ItemIn after requirement 1 may
                        // already have decremented it in this pass.
                        if ((ListOf_StonesForCrafting.Contains(ItemIn.itemName) && amtMat2Used < craftingReq2Amt))
                        {
                            // Each requirement makes its own card roll, so one item matching two
                            // requirements gets two independent 1 in 5 chances.
                            if (CardBonus_ChanceToRecycleCraftingIngredients >= 1 && UnityEngine.Random.Range(0, 5) == 0)
                            {
                                if (craftingReq2Amt > 0)
                                {
                                    addPopUpToList(craftingReq2Name, 1, true, "Chance To Recycle Crafting Ingredients.", true, 215, false);
                                    addPopUpToList(craftingReq2Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq2Name, true), false, 215, false);

                                    amtMat2Used += 1;
                                }
                            }
                            else if (playerSkill_RecoveredMaterials <= 0 || UnityEngine.Random.Range(0, 100) >= playerSkill_RecoveredMaterials * 4)
                            {
                                // Consumes one unit for requirement 2 with the same relabel and
                                // destroy steps as requirement 1.
                                ItemIn.stackAmt -= 1;
                                refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                                if (refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                {
                                    refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                                }
                                amtMat2Used += 1;
                                if (ItemIn.stackAmt <= 0)
                                {
                                    Destroy(refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).gameObject);
                                }
                            }
                            else
                            {
                                // Skill recovery for a Stone match on requirement 2.
                                if (craftingReq2Amt > 0)
                                {

                                    addPopUpToList(craftingReq2Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq2Name, true), false, 215, false);
                                    amtMat2Used += 1;
                                }

                            }

                        }

                    }
                    else if (craftingReq2Name == (ItemIn.itemName) && amtMat2Used < craftingReq2Amt)
                    {


                        // Exact-name match on requirement 2, using the same 1 in 5 card roll.
                        if (CardBonus_ChanceToRecycleCraftingIngredients >= 1 && UnityEngine.Random.Range(0, 5) == 0)
                        {
                            if (craftingReq2Amt > 0)
                            {
                                addPopUpToList(craftingReq2Name, 1, true, "Chance To Recycle Crafting Ingredients.", true, 215, false);
                                addPopUpToList(craftingReq2Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq2Name, true), false, 215, false);

                                amtMat2Used += 1;
                            }
                        }
                        else if (playerSkill_RecoveredMaterials <= 0 || UnityEngine.Random.Range(0, 100) >= playerSkill_RecoveredMaterials * 4)
                        {
                            // Consumes one unit for an exact-name match on requirement 2.
                            ItemIn.stackAmt -= 1;
                            refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                            if (refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                            {
                                refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }
                            amtMat2Used += 1;
                            if (ItemIn.stackAmt <= 0)
                            {
                                Destroy(refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).gameObject);
                            }
                        }
                        else
                        {

                            // Skill recovery for an exact-name match on requirement 2.
                            if (craftingReq2Amt > 0)
                            {
                                addPopUpToList(craftingReq2Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq2Name, true), false, 215, false);

                                amtMat2Used += 1;
                            }

                        }
                    }
                    //check craftingrequirement 2

                    //check craftingrequirement 3
                    //if  craftingrequirement =  "Stone" then if (listOf_StonesForCrafting.Contains( ItemIn.itemName))
                    //if itemIn's name == craftingreq name
                    if (craftingReq3Name.Equals("Stone"))
                    {
                        // Requirement 3 follows the same pattern and sees any decrements made by
                        // requirements 1 and 2 earlier in this pass.
                        if ((ListOf_StonesForCrafting.Contains(ItemIn.itemName) && amtMat3Used < craftingReq3Amt))
                        {
                            // Card roll for a Stone match on requirement 3.
                            if (CardBonus_ChanceToRecycleCraftingIngredients >= 1 && UnityEngine.Random.Range(0, 5) == 0)
                            {
                                if (craftingReq3Amt > 0)
                                {
                                    addPopUpToList(craftingReq3Name, 1, true, "Chance To Recycle Crafting Ingredients.", true, 215, false);
                                    addPopUpToList(craftingReq3Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq3Name, true), false, 215, false);

                                    amtMat3Used += 1;
                                }
                            }
                            else if (playerSkill_RecoveredMaterials <= 0 || UnityEngine.Random.Range(0, 100) >= playerSkill_RecoveredMaterials * 4)
                            {
                                // Consumes one unit for a Stone match on requirement 3.
                                ItemIn.stackAmt -= 1;
                                refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                                if (refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                {
                                    refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                                }
                                amtMat3Used += 1;
                                if (ItemIn.stackAmt <= 0)
                                {
                                    Destroy(refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).gameObject);
                                }
                            }
                            else
                            {
                                // Skill recovery for a Stone match on requirement 3.
                                if (craftingReq3Amt > 0)
                                {

                                    addPopUpToList(craftingReq3Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq3Name, true), false, 215, false);
                                    amtMat3Used += 1;
                                }

                            }

                        }

                    }
                    else if (craftingReq3Name == (ItemIn.itemName) && amtMat3Used < craftingReq3Amt)
                    {


                        // Card roll for an exact-name match on requirement 3.
                        if (CardBonus_ChanceToRecycleCraftingIngredients >= 1 && UnityEngine.Random.Range(0, 5) == 0)
                        {
                            if (craftingReq3Amt > 0)
                            {
                                addPopUpToList(craftingReq3Name, 1, true, "Chance To Recycle Crafting Ingredients.", true, 215, false);
                                addPopUpToList(craftingReq3Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq3Name, true), false, 215, false);

                                amtMat3Used += 1;
                            }
                        }
                        else if (playerSkill_RecoveredMaterials <= 0 || UnityEngine.Random.Range(0, 100) >= playerSkill_RecoveredMaterials * 4)
                        {
                            // Consumes one unit for an exact-name match on requirement 3.
                            ItemIn.stackAmt -= 1;
                            refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                            if (refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                            {
                                refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }
                            amtMat3Used += 1;
                            if (ItemIn.stackAmt <= 0)
                            {
                                Destroy(refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).gameObject);
                            }
                        }
                        else
                        {
                            // Skill recovery for an exact-name match on requirement 3.
                            if (craftingReq3Amt > 0)
                            {

                                addPopUpToList(craftingReq3Name, 1, true, TRRef.T("Recovered", true) + " " + TRRef.T(craftingReq3Name, true), false, 215, false);
                                amtMat3Used += 1;
                            }

                        }
                    }


                    //check craftingrequirement 3
                }
            }
        }
        // All three requirements are met, so the pass ends without recursing. A requirement with
        // amount 0 passes this check whenever its counter is 0 or more.
        if (amtMat1Used >= craftingReq1Amt && amtMat2Used >= craftingReq2Amt && amtMat3Used >= craftingReq3Amt)
        {
            return;

        }
        // The pass limit ends the recursion when the slots cannot satisfy the recipe, for example
        // when too few matching items are present. In that case the method returns with some
        // counters still below their amounts and reports nothing to the caller.
        if (timesLooped_ConsumeMaterialInCrafting <= 30)
        {
            if (amtMat1Used < craftingReq1Amt || amtMat2Used < craftingReq2Amt || amtMat3Used < craftingReq3Amt)
            {
                // Another pass over the same slots; any recycle or skill roll that kept a unit did
                // not reduce a stack, so the next pass can match those stacks again.
                ConsumeMaterialInCrafting(refTempSlotsToCheck);
            }
        }

    }

    
    /// <summary>
    /// Recovery skill level. Each point adds 4 percent to the chance that a matched unit counts
    /// without leaving its stack, 0 or less disables the roll, and 25 or more makes every unit that
    /// reaches the skill roll free.
    /// </summary>
    public int playerSkill_RecoveredMaterials = 0;

}
