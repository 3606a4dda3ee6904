/*
 * Runs the one-time quest cutscenes for the lemon, pineapple, pear and strawberry gemstone chains,
 * and provides the inventory scans and single-unit consumption those quests use. Most cutscene
 * starters follow one sequence: a completion flag guard, dialog game state, NPCs frozen, cutscene
 * mode on and the skip button hidden. One named NPC is then released, placed in a zone and sent
 * walking to a point where it opens a numbered dialog, followed by music, gemstone card changes,
 * the completion flag and a screen fade. The inventory helpers walk the children of
 * referenceTo_InventorySlots and treat each slot's first child as the held item, with an ItemData
 * and a TextMeshProUGUI stack label. The consumption helpers take one unit from the first matching
 * slot and feed the shared lettucePoints and burgerPoints scores.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using MoreMountains.Tools;
using System.Collections;
using System;
using Pathfinding;
using Newtonsoft.Json;
using KinematicCharacterController;
using System.Linq;

public partial class Inventory : MonoBehaviour
{

    #region Squid Boss Objects

    /// <summary>
    /// Plays the second lemon scene. The player is placed at x 4006.25, and Simon appears and stops
    /// at x 4004.25, two units away, where he opens dialog 50501. The lemon card is then removed
    /// and three Icy Root units are taken.
    /// </summary>
    public void StartCutscene_LemonGemstoneFruitQuest2()
    {

        // The completion flag is set inside this block, so every call after the first does
        // nothing.
        if (!completed_Cutscene_LemonGemstoneFruitQuest2)
        {



            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(4006.25f, 10, 13.03f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            MakeItSoNPCCanWalk("Simon");
            MakeNPCSwitchToZone("Simon", "Shop Zone", new Vector3(4004.25f, 10, 13.03f), true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Simon", new Vector3(4004.25f, 10, 13.03f), 50501);
            referenceAudioScript.PlaySong(58);
            DestroySpecificActiveCard("Lemon Gemstone");
            ReturnNPCStatsOfSpecificNPC("Simon").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Simon").animationRef.AlignRotation();
            // lettucePoints is zeroed so that it scores only the three Icy Root units taken below.
            // Each call adds 0 for a name containing "Small", 2 for "Large" and 1 otherwise, so
            // three plain Icy Roots leave it at 3.
            lettucePoints = 0;
            // Three separate calls remove three units, possibly from different stacks. A stack
            // emptied by an earlier call is skipped by the stackAmt > 0 test, even though Unity's
            // Destroy has not removed its object yet this frame.
            ConsumeItemInInventory_Contains("Icy Root");
            ConsumeItemInInventory_Contains("Icy Root");
            ConsumeItemInInventory_Contains("Icy Root");

            completed_Cutscene_LemonGemstoneFruitQuest2 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();

            // Runs after the completion flag is set, because this check reads
            // completed_Cutscene_LemonGemstoneFruitQuest2.
            SlimeBoss_CheckForQuestCardAfterGemstones();
        }
  
    }

    #endregion


    #region Burger Objects

    /// <summary>
    /// Reports whether any slot holds a name containing "Burger" or "Sloppy Joe". As a side effect
    /// it sets burgerPoints from the first such slot in child order, without looking at that slot's
    /// stackAmt.
    /// </summary>
    public bool CheckIfItemInInventory_Burger()
    {

        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemInInventorySlot = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();


                // "Mini Burgers" also contains "Burger", so every slot that enters this block also
                // passes the return test below, and the method returns on the first one.
                if (itemInInventorySlot.itemName.Contains("Burger") 
                            || itemInInventorySlot.itemName.Contains("Sloppy Joe")
                    || itemInInventorySlot.itemName.Contains("Mini Burgers"))
                {
                    // burgerPoints is zeroed on each match so it scores only this item: Sloppy Joe
                    // 5, Beer Battered Fish Burger 4, Crispy Chicken Burger or Mini Burgers 3,
                    // Breakfast Burger 2, Miners Burger 0, and 2 for any other name containing
                    // "Burger". For example, slots holding Miners Burger and then Sloppy Joe give
                    // 0, because the first slot decides.
                    burgerPoints = 0;
                    if (itemInInventorySlot.itemName.Equals("Sloppy Joe"))
                    {
                        burgerPoints += 5;
                    }
                    else if (itemInInventorySlot.itemName.Equals("Beer Battered Fish Burger"))
                    {
                        burgerPoints += 4;
                    }
                    else if (itemInInventorySlot.itemName.Equals("Crispy Chicken Burger"))
                    {
                        burgerPoints += 3;
                    }
                    else if (itemInInventorySlot.itemName.Equals("Mini Burgers"))
                    {
                        burgerPoints += 3;
                    }
                    else if (itemInInventorySlot.itemName.Equals("Breakfast Burger"))
                    {
                        burgerPoints += 2;
                    }
                    else if (itemInInventorySlot.itemName.Equals("Miners Burger"))
                    {
                        // Miners Burger keeps the 0 set above.
                        burgerPoints = burgerPoints;
                    }
                    else
                    {
                        burgerPoints += 2;
                    }
                }

                if (itemInInventorySlot.itemName.Contains("Burger")
                  || itemInInventorySlot.itemName.Contains("Sloppy Joe"))
                {
                    return true;
                    
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Takes one unit from the first slot whose item name contains "Burger" or "Sloppy Joe" and
    /// refreshes that slot's label. An inventory with no such item is left unchanged.
    /// </summary>
    public void ConsumeItemInInventoryBurger()
    {


        // burgerPoints is zeroed on entry and nothing is added here, so a score from
        // CheckIfItemInInventory_Burger must be read before this call.
        burgerPoints = 0;

        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemInInventorySlot = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();


                if (itemInInventorySlot.itemName.Contains("Burger") || itemInInventorySlot.itemName.Contains("Sloppy Joe")
                    || itemInInventorySlot.itemName.Contains("Mini Burgers"))
                {


                    itemInInventorySlot.stackAmt--;
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                    // The label is blanked when one unit remains, so a count shows only for stacks
                    // of two or more. A stack at zero shows "0" until its object is gone.
                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";

                    }

                    // Unity's Destroy takes effect at the end of the frame, so this slot still
                    // reports the child until then.
                    if (itemInInventorySlot.stackAmt <= 0)
                    {
                        //Itens to remove from inventory
                        Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                    }
                    
                    // Only one unit is taken per call, even when later slots also match.
                    return;
                }

            }

            

        }




    }


    /// <summary>
    /// Simplified Utility Method for Consuming Items from Player Inventory that Contain the specific word.
    /// </summary>
    /// <param name="tItemNameToConsume">Word the consumed item's name must contain.</param>
    public void ConsumeItemInInventory_Contains(string tItemNameToConsume)
    {

        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemInInventorySlot = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();

                // Names containing "Seeds" never match. The stackAmt > 0 test skips an item
                // emptied earlier in the same frame whose deferred Destroy has not run, which lets
                // back-to-back calls move on to the next stack.
                if (itemInInventorySlot.itemName.Contains(tItemNameToConsume) 
                    && !itemInInventorySlot.itemName.Contains("Seeds")
                    && itemInInventorySlot.stackAmt > 0)
                {
                    // Every consumed item scores into lettucePoints, whatever word was searched
                    // for. "Small" is tested first, so a name containing both "Small" and "Large"
                    // scores 0.
                    if (itemInInventorySlot.itemName.Contains("Small"))
                    {
                        lettucePoints += 0;
                    }
                    else if (itemInInventorySlot.itemName.Contains("Large")){
                        lettucePoints += 2;
                    }
                    else
                    {
                        lettucePoints += 1;
                    }

                    // Example: slot 0 holds three "Large Lettuce" and slot 1 holds two "Lettuce".
                    // Five calls after zeroing lettucePoints take 2+2+2 from slot 0 and then 1+1
                    // from slot 1, ending at 8.
                    itemInInventorySlot.stackAmt--;
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();
                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";

                    }

                    if (itemInInventorySlot.stackAmt <= 0)
                    {
                        //Itens to remove from inventory
                        Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                    }
                    // One unit per call. When nothing matches, both the inventory and
                    // lettucePoints stay unchanged.
                    return;
                }

            }



        }



    }

    /// <summary>
    /// Uses an exact, case-sensitive name comparison against each slot and ignores stackAmt. An
    /// item whose count reached zero but whose Destroy has not run this frame still counts as held.
    /// </summary>
    public bool CheckIfItemInInventory(string itemName)
    {

        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemInInventorySlot = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();

                if (itemInInventorySlot.itemName == itemName)
                {
                    return true;
                }

            }



        }

        return false;
    }

    /// <summary>
    /// Sums stackAmt across every slot whose name contains "Lettuce" but not "Seeds", so all sizes
    /// count equally. For example, stacks of 3 Large Lettuce and 2 Small Lettuce total 5 and pass.
    /// The fourth pear cutscene takes five lettuce units, one call each.
    /// </summary>
    public bool CheckIfHoldingFiveLettuce()
    {
        int amtOfLettuceInInventory = 0;
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemInInventorySlot = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();
                
                if (itemInInventorySlot.itemName.Contains("Lettuce") && !itemInInventorySlot.itemName.Contains("Seeds"))
                {
                    amtOfLettuceInInventory += itemInInventorySlot.stackAmt;
                }

            }



        }

        // Five is the threshold, so any larger total also returns true.
        if(amtOfLettuceInInventory >= 5)
        {
            return true;
        }

        return false;
    }
    #endregion


    #region Pineapple Boss Objects

    /// <summary>
    /// Plays the first pineapple scene. The player is placed at x 725.32, and Phillip appears at
    /// 721.26 and walks to 722.76, stopping 2.56 units short of the player, where he opens dialog
    /// 50500. A Starting Gun unit is then taken and the Pineapple Gemstone card is added.
    /// </summary>
    public void StartCutscene_PineappleGemstoneFruitQuest1()
    {

        if (!completed_Cutscene_PineappleGemstoneFruitQuest1)
        {



            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(725.32f, 10f, 7.27f));
            MakeItSoNPCCanWalk("Phillip");
            MakeNPCSwitchToZone("Phillip", "Shop Zone", new Vector3(721.26f, 10, 7.27f), true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Phillip", new Vector3(722.76f, 10, 7.27f), 50500);
            referenceAudioScript.PlaySong(70);
            // lettucePoints is not zeroed here, so this unit's size score is added onto whatever
            // total it already held.
            ConsumeItemInInventory_Contains("Starting Gun");
            // Runs as a coroutine, so AddSpecificCard_IEnumerator adds the card on its own
            // schedule after this method returns.
            StartCoroutine(AddSpecificCard_IEnumerator(1f, "Pineapple Gemstone", true));

            completed_Cutscene_PineappleGemstoneFruitQuest1 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();

        }
   
    }

    /// <summary>
    /// Plays the second pineapple scene in the Racing Zone. The player is placed at x 21.2, and Mr.
    /// Fuji appears at 18.2 and walks to 19.2 to open dialog 50500. The pineapple card is then
    /// removed.
    /// </summary>
    public void StartCutscene_PineappleGemstoneFruitQuest2()
    {

        if (!completed_Cutscene_PineappleGemstoneFruitQuest2)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(21.2f, 10, 11.81f));
            MakeItSoNPCCanWalk("Mr. Fuji");
            MakeNPCSwitchToZone("Mr. Fuji", "Racing Zone", new Vector3(18.2f, 10, 11.81f), true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Mr. Fuji", new Vector3(19.2f, 10, 11.81f), 50500);
            referenceAudioScript.PlaySong(70);
            DestroySpecificActiveCard("Pineapple Gemstone");
 
            completed_Cutscene_PineappleGemstoneFruitQuest2 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();

            // Runs after the completion flag is set, because this check reads
            // completed_Cutscene_PineappleGemstoneFruitQuest2.
            SquidBoss_CheckForQuestCardAfterGemstones();
        }
   
    }

    #endregion

    #region Pear Boss Objects

    /// <summary>
    /// Plays the first pear scene on the beach. Kyuri is placed at the same point she is sent to
    /// and opens dialog 50500. The player is not moved, and the Pear Gemstone card is added.
    /// </summary>
    public void StartCutscene_PearGemstoneFruitQuest1()
    {

        if (!completed_Cutscene_PearGemstoneFruitQuest1)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            MakeItSoNPCCanWalk("Kyuri");
            MakeNPCSwitchToZone("Kyuri", "Beach Zone", new Vector3(105.81f, 42.06f, 56.228f), true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(105.81f, 42.06f, 56.228f), 50500);
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_PearGemstoneFruitQuest1 = true;

            // The player is turned toward Kyuri directly, because this scene does not reposition
            // the player.
            ManuallyRotatePlayerTowardsNPC_Now("Kyuri");
            StartCoroutine(AddSpecificCard_IEnumerator(1f, "Pear Gemstone", true));

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }

    }

    /// <summary>
    /// Plays the second pear scene. Kyuri's dialog depends on how tierOfCucumberGiven stands when
    /// the scene starts.
    /// </summary>
    public void StartCutscene_PearGemstoneFruitQuest2()
    {

        if (!completed_Cutscene_PearGemstoneFruitQuest2)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            MakeItSoNPCCanWalk("Kyuri");
            MakeNPCSwitchToZone("Kyuri", "Beach Zone", new Vector3(105.81f, 42.06f, 56.228f), true, true, 0, true, false);
            // Tiers 0, 1 and 2 map to dialogs 50501, 50502 and 50503. Any other value makes no
            // wander-and-dialog call, while the turn, music, flag and fade below still run.
            if (tierOfCucumberGiven == 0)
            {
                MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(105.81f, 42.06f, 56.228f), 50501);
            }
            else if (tierOfCucumberGiven == 1)
            {
                MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(105.81f, 42.06f, 56.228f), 50502);
            }
            else if (tierOfCucumberGiven == 2)
            {
                MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(105.81f, 42.06f, 56.228f), 50503);
            }


            ManuallyRotatePlayerTowardsNPC_Now("Kyuri");
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_PearGemstoneFruitQuest2 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }

    }

    /// <summary>
    /// Plays the third pear scene in the NPC Homes Zone. The player stands at x 663.62, with Quinn
    /// at 665.76 and Boo at 667.26. Kyuri starts at 657.96 and walks to 662.17, 1.45 units short of
    /// the player, where she opens dialog 50504.
    /// </summary>
    public void StartCutscene_PearGemstoneFruitQuest3()
    {

        if (!completed_Cutscene_PearGemstoneFruitQuest3)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(663.62f, 10f, 9.96f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Kyuri");
            MakeItSoNPCCanWalk("Quinn");
            MakeItSoNPCCanWalk("Boo");

            // Quinn and Boo are placed with the fifth argument false, while Kyuri gets true. Only
            // Kyuri is then sent walking.
            MakeNPCSwitchToZone("Quinn", "NPC Homes Zone", new Vector3(665.76f, 10, 9.96f), true, false, 0, true, false);
            MakeNPCSwitchToZone("Boo", "NPC Homes Zone", new Vector3(667.26f, 10, 10.46f), true, false, 0, true, false);

            MakeNPCSwitchToZone("Kyuri", "NPC Homes Zone", new Vector3(657.96f, 10, 9.96f), true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(662.17f, 10, 9.96f), 50504);



            referenceAudioScript.PlaySong(32);

            // Quinn and Boo get facing 0, the same value given to the player, and Kyuri gets 1.
            // Each value is applied with AlignRotation right after it is set.
            ReturnNPCStatsOfSpecificNPC("Quinn").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Quinn").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Boo").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Boo").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Kyuri").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Kyuri").animationRef.AlignRotation();

            
            // Clears both underwater flags directly on UnderwaterEffectsRef, as the fourth pear
            // scene also does.
            UnderwaterEffectsRef.waterObjectDetected = false;
            UnderwaterEffectsRef.applyUnderwaterEffects = false;



            completed_Cutscene_PearGemstoneFruitQuest3 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }

    }



    /// <summary>
    /// Plays the fourth pear scene with the same staging as the third, except that Quinn stands one
    /// unit closer at 664.76 and the dialog is 50505. It then removes the pear card and takes five
    /// lettuce units.
    /// </summary>
    public void StartCutscene_PearGemstoneFruitQuest4()
    {

        if (!completed_Cutscene_PearGemstoneFruitQuest4)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(663.62f, 10f, 9.96f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Kyuri");
            MakeItSoNPCCanWalk("Quinn");
            MakeItSoNPCCanWalk("Boo");

            MakeNPCSwitchToZone("Quinn", "NPC Homes Zone", new Vector3(664.76f, 10, 9.96f), true, false, 0, true, false);
            MakeNPCSwitchToZone("Boo", "NPC Homes Zone", new Vector3(667.26f, 10, 10.46f), true, false, 0, true, false);

            MakeNPCSwitchToZone("Kyuri", "NPC Homes Zone", new Vector3(657.96f, 10, 9.96f), true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(662.17f, 10, 9.96f), 50505);


            ReturnNPCStatsOfSpecificNPC("Quinn").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Quinn").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Boo").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Boo").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Kyuri").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Kyuri").animationRef.AlignRotation();


            referenceAudioScript.PlaySong(31);
            DestroySpecificActiveCard("Pear Gemstone");
            // lettucePoints is zeroed and then scored by the five calls, for example 5 for five
            // plain Lettuce. If fewer than five non-seed lettuce units are held, the extra calls
            // take nothing and add nothing.
            lettucePoints = 0;
            ConsumeItemInInventory_Contains("Lettuce");
            ConsumeItemInInventory_Contains("Lettuce");
            ConsumeItemInInventory_Contains("Lettuce");
            ConsumeItemInInventory_Contains("Lettuce");
            ConsumeItemInInventory_Contains("Lettuce");

            UnderwaterEffectsRef.waterObjectDetected = false;
            UnderwaterEffectsRef.applyUnderwaterEffects = false;


            completed_Cutscene_PearGemstoneFruitQuest4 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }

    }


    private void SquidBoss_CheckForQuestCardAfterGemstones()
    {
        if (completed_Cutscene_PearGemstoneFruitQuest4 && completed_Cutscene_PineappleGemstoneFruitQuest2)
        {
            if (completed_Cutscene_StrawberryGemstoneFruitQuest6)
            {
            }
        }
    }

    private void SlimeBoss_CheckForQuestCardAfterGemstones()
    {
        if (completed_Cutscene_LemonGemstoneFruitQuest2 && completed_Cutscene_CherryGemstoneFruitQuest7)
        {
            if (completed_Cutscene_BlackberryGemstoneFruitQuest3)
            {
            }
        }
    }

    private void LavaCrabBoss_CheckForQuestCardAfterGemstones()
    {
        if (completed_Cutscene_GrapeGemstoneFruitQuest6 && completed_Cutscene_PeachGemstoneFruitQuest6)
        {
            if (completed_Cutscene_BlueberryGemstoneFruitQuest6)
            {

            }
        }
    }

    public void OgreBoss_CheckForQuestCardAfterGemstones()
    {
        if (boughtFigGemstone)
        {
            if (completed_Cutscene_GoldenStrawGemstoneFruitQuest6){

            }
        }
    }


    #endregion

    #region Guma Stuff (Strawberry Gemstone)
    /// <summary>
    /// Looks up each held item's exact name in Collectionist_ListOf_CookedFood and ignores
    /// stackAmt.
    /// </summary>
    public bool CheckIfHoldingCookedItem()
    {
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemInInventorySlot = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();

                if (Collectionist_ListOf_CookedFood.Contains(itemInInventorySlot.itemName))
                {
                    return true;
                }
            }

        }

        return false;
    }

    /// <summary>
    /// Waits delayTime seconds before scanning, so it takes the first cooked item held when the
    /// wait ends, not when the coroutine began. It only runs when started with StartCoroutine.
    /// </summary>
    public IEnumerator ConsumeCookedItemFromInventoryForGumaQuest(float delayTime = 2f)
    {
        yield return new WaitForSeconds(delayTime);

        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData itemInInventorySlot = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();

                if (Collectionist_ListOf_CookedFood.Contains(itemInInventorySlot.itemName))
                {
                    // The popup is queued before the count changes. Its text joins the translated
                    // "Lost" with the translated item name.
                    addPopUpToList(itemInInventorySlot.itemName, 1, true, TRRef.T("Lost") + " " + TRRef.T(itemInInventorySlot.itemName), true, 400, false);
                    itemInInventorySlot.stackAmt--;
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = itemInInventorySlot.stackAmt.ToString();
                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";

                    }

                    if (itemInInventorySlot.stackAmt <= 0)
                    {
                        //Itens to remove from inventory
                        Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                    }

                    // Ends after taking one unit. If no cooked item is held, the loop finishes and
                    // the coroutine ends with nothing changed.
                    yield break;
                }

            }

        }


    }


    #endregion

    #region Strawberry Gemstone (Guma Quest) Stuff


    /// <summary>
    /// Plays the first strawberry scene. Stanley appears at Path_FarmZone_NearShippingBin and walks
    /// two units right to open dialog 50512. The strawberry card is then added.
    /// </summary>
    public void StartCutscene_StrawberryGemstoneFruitQuest1()
    {

        if (!completed_Cutscene_StrawberryGemstoneFruitQuest1)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(false);
            // Vector3.left is (-1,0,0), so the player stands 1.5 units left of the point, which
            // leaves Stanley 3.5 units away at his stop.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(Path_FarmZone_NearShippingBin + Vector3.left * 1.5f);
            MakeItSoNPCCanWalk("Stanley");
            MakeNPCSwitchToZone("Stanley", "Farm Zone", Path_FarmZone_NearShippingBin, true, true, 0f, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Stanley", Path_FarmZone_NearShippingBin + (Vector3.right * 2f), 50512);
            referenceAudioScript.PlaySong(52);

            StartCoroutine(AddSpecificCard_IEnumerator(1f, "Strawberry Gemstone", true));

            completed_Cutscene_StrawberryGemstoneFruitQuest1 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }

    }

    /// <summary>
    /// Each of these three wrappers waits delayTime seconds and then calls its cutscene, whose own
    /// guards still apply at that moment.
    /// </summary>
    public IEnumerator StartCutscene_StrawberryGemstoneFruitQuest2Delay(float delayTime = 2f)
    {
        yield return new WaitForSeconds(delayTime);
        StartCutscene_StrawberryGemstoneFruitQuest2();
    }

    public IEnumerator StartCutscene_StrawberryGemstoneFruitQuest3Delay(float delayTime = 2f)
    {
        yield return new WaitForSeconds(delayTime);
        StartCutscene_StrawberryGemstoneFruitQuest3();
    }

    public IEnumerator StartCutscene_StrawberryGemstoneFruitQuest5Delay(float delayTime = 0.1f)
    {
        yield return new WaitForSeconds(delayTime);
        StartCutscene_StrawberryGemstoneFruitQuest5();
    }

    public void StartCutscene_StrawberryGemstoneFruitQuest2()
    {

        if (!completed_Cutscene_StrawberryGemstoneFruitQuest2)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            MakeItSoNPCCanWalk("Guma");
            MakeNPCSwitchToZone("Guma", "Farm Zone", Path_FarmZone_NearShippingBin, true, true, 0f, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Guma", Path_FarmZone_NearShippingBin + (Vector3.right * 2f), 50500);
            referenceAudioScript.PlaySong(52);

            completed_Cutscene_StrawberryGemstoneFruitQuest2 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }

    }

    /// <summary>
    /// Plays Guma's dialog 50501, but only once the second strawberry scene has played.
    /// </summary>
    public void StartCutscene_StrawberryGemstoneFruitQuest3()
    {

        if (!completed_Cutscene_StrawberryGemstoneFruitQuest3)
        {
            // If the second scene has not played, the call does nothing and this scene stays
            // playable later.
            if(completed_Cutscene_StrawberryGemstoneFruitQuest2)
            {
                SetGameStateToDialog(true);
                canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
                MakeItSoNPCCantWalk();
                InACutscene = true;
                SkipCutsceneButtonRef.SetActive(false);
                MakeItSoNPCCanWalk("Guma");
                MakeNPCSwitchToZone("Guma", "Farm Zone", Path_FarmZone_NearShippingBin, true, true, 0f, true, false);
                MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Guma", Path_FarmZone_NearShippingBin + (Vector3.right * 2f), 50501);
                referenceAudioScript.PlaySong(52);

                completed_Cutscene_StrawberryGemstoneFruitQuest3 = true;

                dontTryToSwitchNPCLocation_AfterNextCutscene = false;

                FadeScreenOffThenOnForCutscene();
            }
            
        }

    }

    /// <summary>
    /// Plays Guma's dialog 50502. It then blocks the shipping bin and shows the tier 2 mouse model
    /// in place of tier 3.
    /// </summary>
    public void StartCutscene_StrawberryGemstoneFruitQuest4()
    {

        if (!completed_Cutscene_StrawberryGemstoneFruitQuest4)
        {
            
                SetGameStateToDialog(true);
                canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
                MakeItSoNPCCantWalk();
                InACutscene = true;
                SkipCutsceneButtonRef.SetActive(false);
                MakeItSoNPCCanWalk("Guma");
                MakeNPCSwitchToZone("Guma", "Farm Zone", Path_FarmZone_NearShippingBin, true, true, 0f, true, false);
                MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Guma", Path_FarmZone_NearShippingBin + (Vector3.right * 2f), 50502);
                referenceAudioScript.PlaySong(52);

                completed_Cutscene_StrawberryGemstoneFruitQuest4 = true;

                dontTryToSwitchNPCLocation_AfterNextCutscene = false;

                FadeScreenOffThenOnForCutscene();
            // Set here and cleared again by the sixth strawberry scene.
            GumaWontLetYouUseShippingBin = true;

            // Each _DisplayedForSaveLoad flag is set to match the SetActive call for the same
            // model below.
            PlayerMouseMiniModelTier2_DisplayedForSaveLoad = true;
            PlayerMouseMiniModelTier3_DisplayedForSaveLoad = false;
            PlayerMouseMiniModelTier2.SetActive(true);
            PlayerMouseMiniModelTier3.SetActive(false);

        }

    }

    /// <summary>
    /// Has no completion guard and sets no flag, so every call replays dialog 50503. This includes
    /// each run of StartCutscene_StrawberryGemstoneFruitQuest5Delay.
    /// </summary>
    public void StartCutscene_StrawberryGemstoneFruitQuest5()
    {

     
        SetGameStateToDialog(true);
        canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
        MakeItSoNPCCantWalk();
        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(false);
        MakeItSoNPCCanWalk("Guma");
        MakeNPCSwitchToZone("Guma", "Farm Zone", Path_FarmZone_NearShippingBin, true, true, 0f, true, false);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Guma", Path_FarmZone_NearShippingBin + (Vector3.right * 2f), 50503);
        referenceAudioScript.PlaySong(52);


        dontTryToSwitchNPCLocation_AfterNextCutscene = false;

        FadeScreenOffThenOnForCutscene();


    }

    /// <summary>
    /// Plays the final strawberry scene. The player is turned in place, and Guma appears at
    /// (86,10,29.22) and walks to (80,10,31.47) to open dialog 50504. The scene then removes the
    /// card, reopens the shipping bin and enables the bedroom door object.
    /// </summary>
    public void StartCutscene_StrawberryGemstoneFruitQuest6()
    {

        if (!completed_Cutscene_StrawberryGemstoneFruitQuest6)
        {

            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            MakeItSoNPCCanWalk("Guma");
            MakeNPCSwitchToZone("Guma", "Farm Zone", new Vector3(86, 10, 29.22f), true, true, 0f, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Guma", new Vector3(80, 10, 31.47f), 50504);
            referenceAudioScript.PlaySong(52);
            RotateNPC("Guma", 0);
            DestroySpecificActiveCard("Strawberry Gemstone");
 

            completed_Cutscene_StrawberryGemstoneFruitQuest6 = true;

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
      
            // Undoes the block set by the fourth strawberry scene.
            GumaWontLetYouUseShippingBin = false;


            // Runs after the completion flag is set, because this check reads
            // completed_Cutscene_StrawberryGemstoneFruitQuest6.
            SquidBoss_CheckForQuestCardAfterGemstones();
            ReturnNPCStatsOfSpecificNPC("Guma").SkipIntroductionDialog();

            ReferenceToGumaBedroomDoorInShippingBin.SetActive(true);
        }

    }



    #endregion




}
