/*
 * Extends the player-side Inventory component with the mailbox, a box-drop knockout cutscene,
 * inventory and card lookups, intro tree hiding, post-processing and darkness sliders, and fixed
 * item name lists for the collection journal. Mail names build up in ListOfMailInPlayerMailBox,
 * and each click of the open button hands one recognised entry's index to
 * AddPopupToListAfterDelay. The box cutscene is a fixed chain: a drop method freezes the player
 * and spawns the box, NaomiBoxHitYourHead starts the faint, and BoxHitHeadSwitchScenes restores
 * control and chooses the follow-up lines. The list getters return the stored list objects
 * themselves, so any caller that edits one changes it for every later caller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.Rendering;
using System.Linq;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Prefab spawned above the player by both box-drop methods.
    /// </summary>
    public GameObject BoxNaomiDropsPrefab;

    /// <summary>
    /// Read only by BoxHitHeadSwitchScenes: the value 3 swaps the post-cutscene remark for one of
    /// two complaining lines.
    /// </summary>
    public int HelpNaomi_7_DialogOptionSelected = 0;




    /// <summary>
    /// Per-hour sun intensity table rewritten by Set_PitchBlackValue, which writes indices 0
    /// through 23, so it must hold at least 24 entries.
    /// </summary>
    public float[] sunAtTimeOfDayArray;

    /// <summary>
    /// Darkness level copied from PitchBlackValueSlider and written into the night hours of
    /// sunAtTimeOfDayArray.
    /// </summary>
    public float pitchBlackValue;


    /// <summary>
    /// Hidden the moment the box hits and shown again at the end of BoxHitHeadSwitchScenes.
    /// </summary>
    public GameObject playerTorchHolderForWeirdCutscenes;

    /// <summary>
    /// Only ever set back to false in this file, at the very end of BoxHitHeadSwitchScenes.
    /// </summary>
    bool forced_IfTrueCantOpenInventoryToFixBugs = false;


    /// <summary>
    /// Child 4 of this object holds the completionist section that
    /// DestroyGrandpasOldJournal_CompletionistSection empties.
    /// </summary>
    public GameObject GrandpasOldJournal_TabsRef;

    /// <summary>
    /// Searched front to back when opening mail, so an earlier entry is handled before a later one;
    /// duplicates are allowed.
    /// </summary>
    public List<string> ListOfMailInPlayerMailBox; // WHEN YOU ADD A NEW MAIL HERE, MAKE SURE YOU ADD IT TO A MAILBOX AND LOOK AT THE LOGIC/CODE
    /// <summary>
    /// While true, OpenMailFromPlayerMailBox does nothing beyond resetting the click counter.
    /// </summary>
    public bool InsideOpenMailCutscene = false;

    /// <summary>
    /// Each photo object below pairs with a flag that its Call_NaomiTakingPhotoN method sets to
    /// true once it has started the transition.
    /// </summary>
    public GameObject NaomiTakingPhoto1Ref;
    public bool NaomiTakingPhoto1Finished = false;
    public GameObject NaomiTakingPhoto2Ref;
    public bool NaomiTakingPhoto2Finished = false;
    public GameObject NaomiTakingPhoto3Ref;
    public bool NaomiTakingPhoto3Finished = false;
    public GameObject NaomiTakingPhoto4Ref;
    public bool NaomiTakingPhoto4Finished = false;
    public GameObject NaomiTakingPhoto5Ref;
    public bool NaomiTakingPhoto5Finished = false;
    public GameObject NaomiTakingPhoto6Ref;
    public bool NaomiTakingPhoto6Finished = false;

    /// <summary>
    /// Handles one click on the mailbox: debounced by clickDelayCounter, skipped during a mail
    /// cutscene or when the box is empty.
    /// </summary>
    public void OpenMailFromPlayerMailBox()
    {
        // The counter is shared with other click handlers in the class; setting it to -30 means no
        // click passes this check until it again exceeds clickDelayCounterDelay.
        if (clickDelayCounter > clickDelayCounterDelay)
        {
            clickDelayCounter = -30;

            // Once past the debounce the counter is already reset, so a click that finds no mail
            // still uses up the delay.
            if (InsideOpenMailCutscene == false)
            {
                if (ListOfMailInPlayerMailBox.Count > 0)
                {


                    // Walks the mail list in order and stops at the first name that appears in the
                    // chain below; entries with names not in the chain are skipped and the loop
                    // moves on.
                    for (int x = 0; x < ListOfMailInPlayerMailBox.Count; x++)
                    {

                        // Each branch passes the entry's list index to AddPopupToListAfterDelay
                        // and returns at once, so exactly one mail is handled per click; this
                        // method never removes the entry from the list.
                        if (ListOfMailInPlayerMailBox[x].Equals("Penelope Bananas Gemstone"))
                        {

                            StartCoroutine(AddPopupToListAfterDelay(x));


                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Munger 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Throwing Ball Letter"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }
                        if (ListOfMailInPlayerMailBox[x].Equals("Stanley Orange Gemstone"))
                        {

                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Versailles Grape Gemstone"))
                        {

                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Winter 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Roger 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Library 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }


                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Gardening Shop 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }


                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Old Mines 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }


                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Stanley 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }


                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Rufus 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Munger 2"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Winter 2"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From General Store 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Rufus About Chick 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Quinn 10"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Thomas 10"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Sakura 10"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Rufus 2"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Left Starting Gun"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Left Slimy Tractor Oil"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Simon for Cooking Festival"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Simon for Cooking Festival2"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Fuji 1"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }

                        if (ListOfMailInPlayerMailBox[x].Equals("Letter From Kerrin for Barn Dance"))
                        {
                            StartCoroutine(AddPopupToListAfterDelay(x));

                            return;
                        }



                    }
                }
            }
        }
    }

    /// <summary>
    /// Removes every active card whose cardName matches, not just the first, by scanning each
    /// slot's first child.
    /// </summary>
    public void DestroySpecificActiveCard(string cardName)
    {

        for (int x = 0; x < referenceTo_ActiveCardSlots.transform.childCount; x++)
        {
            // Empty slots are skipped, since GetChild(0) on a slot with no children would throw.
            if (referenceTo_ActiveCardSlots.transform.GetChild(x).childCount != 0)
            {
                Card tempCardData = referenceTo_ActiveCardSlots.transform.GetChild(x).GetChild(0).GetComponent<Card>();
                if (tempCardData.cardName.Equals(cardName))
                {
                    // Unity's Destroy takes effect at the end of the frame, so the card still
                    // shows up in slot child counts for the rest of this frame.
                    Destroy(tempCardData.gameObject);
                }
            }
        }
    }
    /// <summary>
    /// Same slot scan as DestroySpecificActiveCard, but it returns true at the first matching card
    /// and false when none match or all slots are empty.
    /// </summary>
    public bool CheckIfCardIsActive_SpecificCard(string cardName)
    {

        for (int x = 0; x < referenceTo_ActiveCardSlots.transform.childCount; x++)
        {
            if (referenceTo_ActiveCardSlots.transform.GetChild(x).childCount != 0)
            {
                Card tempCardData = referenceTo_ActiveCardSlots.transform.GetChild(x).GetChild(0).GetComponent<Card>();
                if (tempCardData.cardName.Equals(cardName))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Appends without checking for duplicates, then calls SetMailBoxState after the change, as
    /// RemoveAllMailFromPlayerMailBox also does.
    /// </summary>
    public void AddMailToPlayerMailBox(string mailName)
    {

        ListOfMailInPlayerMailBox.Add(mailName);

        SetMailBoxState();
    }

    public void RemoveAllMailFromPlayerMailBox()
    {
        ListOfMailInPlayerMailBox.Clear();

        SetMailBoxState();
    }

    /// <summary>
    /// Linear search of npcReferencesArray that skips null slots and matches on the component's
    /// name, which in Unity is the name of the GameObject that holds the NPCStats.
    /// </summary>
    public NPCStats ReturnNPCStatsOfSpecificNPC(string tNPCNameToFind)
    {
        for (int x = 0; x < npcReferencesArray.Length; x++)
        {
            if (npcReferencesArray[x] != null)
            {
                if (npcReferencesArray[x].GetComponent<NPCStats>().name.Equals(tNPCNameToFind))
                {
                    return npcReferencesArray[x].GetComponent<NPCStats>();
                }
            }
        }

        // Reached only when nothing matched; callers get null and must check for it before using
        // the result.
        Debug.Log("ReturnNPCStatsOfSpecificNPC Returned Null for " + tNPCNameToFind);

        return null;

    }

    




    /// <summary>
    /// Cleared by both box-drop methods and set back to true by BoxHitHeadSwitchScenes once the
    /// faint sprites have played.
    /// </summary>
    public bool playerCanMove = true;

    /// <summary>
    /// Uses up one unit of the named item from the first inventory slot that holds it with a
    /// positive stack, then stops.
    /// </summary>
    public void ConsumeItemInInventory(string tItemNameToConsume)
    {
        for (int x = 0; x < (referenceTo_InventorySlots.transform.childCount); x++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(x).transform.childCount > 0)
            {
                // A slot whose item has a matching name but a stack of 0 or less is passed over,
                // so the search moves on to later slots.
                if (tItemNameToConsume == referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponent<ItemData>().itemName
                    && referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponent<ItemData>().stackAmt > 0)
                {
                    referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponent<ItemData>().stackAmt -= 1;

                    // The visible count is refreshed from stackAmt right after the decrement; e.g.
                    // a stack of 3 becomes 2 and shows "2".
                    referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponent<ItemData>().stackAmt.ToString();

                    // A stack of exactly one shows no number, so the label "1" is blanked; e.g. 2
                    // drops to 1 and the text becomes empty.
                    if (referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }


                    // When the last unit is used (1 drops to 0) the item object is destroyed,
                    // which leaves the slot empty.
                    if (referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).GetComponent<ItemData>().stackAmt <= 0)
                    {
                        Destroy(referenceTo_InventorySlots.transform.GetChild(x).transform.GetChild(0).gameObject);
                    }
                    // The break limits each call to one unit; consuming several units takes
                    // several calls.
                    break;
                }
            }
        }
    }


    /// <summary>
    /// Each photo method plays the TransitionIn move on its object, plays a photo sound at half
    /// volume and marks that photo finished; photos 4 to 6 reuse the sounds of photos 1 to 3.
    /// </summary>
    public void Call_NaomiTakingPhoto1()
    {
        NaomiTakingPhoto1Ref.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionMove>().TransitionIn();

        referenceAudioScript.PlaySFX("Naomi Photo 1", Vector3.zero, 0.5f);

        NaomiTakingPhoto1Finished = true;
    }

    public void Call_NaomiTakingPhoto2()
    {
        NaomiTakingPhoto2Ref.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionMove>().TransitionIn();

        referenceAudioScript.PlaySFX("Naomi Photo 2", Vector3.zero, 0.5f);

        NaomiTakingPhoto2Finished = true;
    }

    public void Call_NaomiTakingPhoto3()
    {
        NaomiTakingPhoto3Ref.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionMove>().TransitionIn();

        referenceAudioScript.PlaySFX("Naomi Photo 3", Vector3.zero, 0.5f);

        NaomiTakingPhoto3Finished = true;
    }

    public void Call_NaomiTakingPhoto4()
    {
        NaomiTakingPhoto4Ref.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionMove>().TransitionIn();

        referenceAudioScript.PlaySFX("Naomi Photo 1", Vector3.zero, 0.5f);

        NaomiTakingPhoto4Finished = true;
    }

    public void Call_NaomiTakingPhoto5()
    {
        NaomiTakingPhoto5Ref.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionMove>().TransitionIn();

        referenceAudioScript.PlaySFX("Naomi Photo 2", Vector3.zero, 0.5f);

        NaomiTakingPhoto5Finished = true;
    }

    public void Call_NaomiTakingPhoto6()
    {
        NaomiTakingPhoto6Ref.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionMove>().TransitionIn();

        referenceAudioScript.PlaySFX("Naomi Photo 3", Vector3.zero, 0.5f);

        NaomiTakingPhoto6Finished = true;
    }

    /// <summary>
    /// Chooses the branch in BoxHitHeadSwitchScenes: false runs the intro follow-up, true runs the
    /// return-home follow-up.
    /// </summary>
    public bool completed_Cutscene_NaomiStory4 = false;

    /// <summary>
    /// Freezes the player and stops the player animation script, then spawns the box 8 units above
    /// the player with an x and z offset of at most 0.01 either way.
    /// </summary>
    public void NaomiDropsBoxOnYourHead()
    {
        playerCanMove = false;
        playerAnimationReference.enabled = false;

        var randomX = Random.Range(-0.01f, 0.01f);
        var randomZ = Random.Range(-0.01f, 0.01f);

        GameObject item = Instantiate(BoxNaomiDropsPrefab, playerReference.transform.position + new Vector3(randomX, 8f, randomZ), new Quaternion(5f, 5f, 5f, 5f)); ;

        // Sets the spawned box to unit scale whatever the prefab's own scale is.
        item.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Same as NaomiDropsBoxOnYourHead except the box is placed straight above the player with no
    /// random offset.
    /// </summary>
    public void NaomiDropsBoxesOnYourHead()
    {
        playerCanMove = false;
        playerAnimationReference.enabled = false;

        var tempNewPos = playerReference.transform.position + new Vector3(0f, 8f, 0f);

        GameObject item = Instantiate(BoxNaomiDropsPrefab, tempNewPos, new Quaternion(5f, 5f, 5f, 5f)); ;

        item.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Starts the knockout: hides the torch holder, plays the hit sound, shows the damage effect,
    /// clears the player state and begins the fainting animation from frame counter 0.
    /// </summary>
    public void NaomiBoxHitYourHead()
    {
        playerTorchHolderForWeirdCutscenes.SetActive(false);

        referenceAudioScript.PlaySFX("FallingBoxHitsPlayersHead", Vector3.zero, 0.5f);

        AddDamageEffectV3(playerReference.transform.position, 99, 200);

        playerStatsReference.playerState = playerStats.playerStates.Nothing;

        // Animations are reset before the fainting flag is set so that no earlier animation keeps
        // running over the faint.
        playerAnimationReference.ResetAllAnimations();

        playerAnimationReference.doActionFaintingHitByBoxAnimation = true;
        playerAnimationReference.doActionFaintingHitByBoxAnimationCounter = 0;

        // The rest of the sequence runs over time in BoxHitHeadSwitchScenes.
        StartCoroutine(BoxHitHeadSwitchScenes());
    }

    /// <summary>
    /// Shows two fixed faint frames for 0.75 s and then 1.25 s (2 s in all), gives control back,
    /// picks the follow-up, and 1.1 s later restores the torch and clears the inventory lock flag.
    /// </summary>
    public IEnumerator BoxHitHeadSwitchScenes()
    {

        // Sprite indices 81 and 84 must exist in playerAnimationReference.sprites or these lines
        // throw.
        playerAnimationReference.spriteRendererReference.sprite = playerAnimationReference.sprites[81];
        yield return new WaitForSeconds(0.75f);
        playerAnimationReference.spriteRendererReference.sprite = playerAnimationReference.sprites[84];
        yield return new WaitForSeconds(1.25f);

        playerCanMove = true;
        // The animation script was disabled by the drop methods; it is turned back on only now,
        // after the hand-set faint frames have been shown.
        playerAnimationReference.enabled = true;


        if (completed_Cutscene_NaomiStory4 == false)
        {
            // Intro branch: zone change and a "My head hurts.." popup after 1 s, with
            // currentlyDoingIntro set to true.
            StartCoroutine(SetActiveZoneDelay(210, 256, 0.01f));

            StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", destructionCounterLength: 215, specialCase: true, stringToDisplaySpecialCase: "My head hurts..", noStackAmt: true));

            currentlyDoingIntro = true;
        }
        else
        {

            StartCoroutine(SetActiveZoneDelay(0, 0, 0.01f));


            // Random.Range with int arguments excludes the upper bound, so this draws 0 or 1 and
            // each of the two lines has an even chance.
            if (HelpNaomi_7_DialogOptionSelected == 3)
            {
                if (Random.Range(0, 2) == 0)
                {

                    StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", destructionCounterLength: 215, specialCase: true, stringToDisplaySpecialCase: "Ouch, was that really necessary?", noStackAmt: true));
                }
                else
                {
                    StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", destructionCounterLength: 215, specialCase: true, stringToDisplaySpecialCase: "Owie, was that really necessary?", noStackAmt: true));
                }
            }
            else
            {
                // Any option value other than 3 gets the relieved line instead.
                StartCoroutine(AddPopupToListAfterDelay(1f, "Player Face", destructionCounterLength: 215, specialCase: true, stringToDisplaySpecialCase: "Phew! Back safe and sound.", noStackAmt: true));
            }

            currentlyDoingIntro = false;
        }

        // Waits 1.1 s before showing the torch and clearing the flag, so these two steps come just
        // after the 1 s popups fire.
        yield return new WaitForSeconds(1.1f);

        playerTorchHolderForWeirdCutscenes.SetActive(true);
        forced_IfTrueCantOpenInventoryToFixBugs = false;
    }

    /// <summary>
    /// Waits delayTime seconds, then passes every argument unchanged to addPopUpToList; the
    /// defaults give a 2 s wait, a stack of 1 and a destruction length of 215.
    /// </summary>
    public IEnumerator AddPopupToListAfterDelay(float delayTime = 2f, string tempName = "", int stackAmt = 1, bool specialCase = false, string stringToDisplaySpecialCase = "SpecialCaseDefault", bool noStackAmt = false, int destructionCounterLength = 215)
    {
        yield return new WaitForSeconds(delayTime);
        addPopUpToList(tempName, stackAmt, specialCase, stringToDisplaySpecialCase, noStackAmt, destructionCounterLength);
    }

    /// <summary>
    /// Flips testingBackwardsWalking on every non-null NPC's animation script; it runs only while
    /// clickDelayCounter is above 15 and leaves the counter unchanged.
    /// </summary>
    public void Toggle_NPCWalkBackwards()
    {

        if (clickDelayCounter > 15)
        {
            for (int x = 0; x < npcReferencesArray.Length; x++)
            {
                if (npcReferencesArray[x] != null)
                {
                    var tempNPCStats = npcReferencesArray[x].GetComponent<NPCStats>();


                    if (tempNPCStats.animationRef.testingBackwardsWalking == true)
                    {
                        tempNPCStats.animationRef.testingBackwardsWalking = false;
                    }
                    else
                    {
                        tempNPCStats.animationRef.testingBackwardsWalking = true;
                    }

                }
            }
        }
    }

    /// <summary>
    /// Waits 0.2 s and then runs the immediate version below.
    /// </summary>
    public IEnumerator TurnOffAllBlockingTreesForIntroCutscene()
    {
        yield return new WaitForSeconds(0.2f);

        TurnOffAllBlockingTreesForIntroCutscene2();
    }

    /// <summary>
    /// Disables farm scene children that are trees with an InteractableStump on their first child
    /// and that lie in the hiding area.
    /// </summary>
    public void TurnOffAllBlockingTreesForIntroCutscene2()
    {

        for (int x = 0; x < referenceToSceneData_Farm.transform.childCount; x++)
        {
            var tempVar_gameObjectToCheck = referenceToSceneData_Farm.transform.GetChild(x).gameObject;

            // The && pair binds tighter than ||, so the test is z < 21, or else 60 < x < 79 with z
            // < 33; e.g. (70, 30) is hidden while (50, 30) is kept.
            if (tempVar_gameObjectToCheck.transform.position.z < 21 ||
                tempVar_gameObjectToCheck.transform.position.x > 60 && tempVar_gameObjectToCheck.transform.position.x < 79 && tempVar_gameObjectToCheck.transform.position.z < 33)
            {
                // The child count check comes first so GetChild(0) is only called on objects that
                // have a child; the name must also contain "Tree".
                if (tempVar_gameObjectToCheck.transform.childCount >= 1 && tempVar_gameObjectToCheck.transform.GetChild(0).GetComponent<InteractableStump>() != null && tempVar_gameObjectToCheck.gameObject.name.Contains("Tree"))
                {
                    tempVar_gameObjectToCheck.SetActive(false);
                }
            }
        }


    }

    /// <summary>
    /// Re-enables every farm child whose first child has an InteractableStump, with no position or
    /// name test, so it can switch on objects the method above left alone.
    /// </summary>
    public void TurnOnAllBlockingTreesForIntroCutscene()
    {

        for (int x = 0; x < referenceToSceneData_Farm.transform.childCount; x++)
        {
            var tempVar_gameObjectToCheck = referenceToSceneData_Farm.transform.GetChild(x).gameObject;


            if (tempVar_gameObjectToCheck.transform.childCount >= 1 && tempVar_gameObjectToCheck.transform.GetChild(0).GetComponent<InteractableStump>() != null)
            {
                tempVar_gameObjectToCheck.SetActive(true);
            }
        }

    }

    


    public Slider DOFFocalLengthSlider;
    public Slider DOFApertureSlider;

    public Slider DOFFocusDistanceSlider;

    public Slider BloomSlider;

    public Slider PitchBlackValueSlider;

    /// <summary>
    /// Each depth-of-field setter fetches the DepthOfField settings from the camera's
    /// PostProcessVolume profile and writes one slider value into the matching parameter.
    /// </summary>
    public void Set_DepthOfField_FocalLength()
    {

        DepthOfField dof;
        cam.GetComponent<PostProcessVolume>().profile.TryGetSettings<DepthOfField>(out dof);

        dof.focalLength.value = DOFFocalLengthSlider.value;
    }

    public void Set_DepthOfField_Aperture()
    {

        DepthOfField dof;
        cam.GetComponent<PostProcessVolume>().profile.TryGetSettings<DepthOfField>(out dof);

        dof.aperture.value = DOFApertureSlider.value;
    }

    public void Set_DepthOfField_FocusDistance()
    {

        DepthOfField dof;
        cam.GetComponent<PostProcessVolume>().profile.TryGetSettings<DepthOfField>(out dof);

        dof.focusDistance.value = DOFFocusDistanceSlider.value;
    }

    /// <summary>
    /// Same pattern as the depth-of-field setters, writing BloomSlider into the bloom intensity.
    /// </summary>
    public void Set_BloomLevel()
    {

        Bloom temp_Bloom;
        cam.GetComponent<PostProcessVolume>().profile.TryGetSettings<Bloom>(out temp_Bloom);

        temp_Bloom.intensity.value = BloomSlider.value;
    }

    /// <summary>
    /// Rebuilds the 24-hour sun table around the slider's darkness value and then calls
    /// SetSunIntensityBasedOnTimeOfDay with -1.
    /// </summary>
    public void Set_PitchBlackValue()
    {
        pitchBlackValue = PitchBlackValueSlider.value;

        // Hours 0 to 5 all take the darkness value; 6 is 0.95, 7 to 16 are full 1.0, and 17 to 20
        // fall through 0.9, 0.8, 0.7 and 0.5.
        for (int x = 0; x < 6; x++)
        {
            sunAtTimeOfDayArray[x] = pitchBlackValue;
        }



        sunAtTimeOfDayArray[6] = 0.95f;
        sunAtTimeOfDayArray[7] = 1f;
        sunAtTimeOfDayArray[8] = 1f;
        sunAtTimeOfDayArray[9] = 1f;
        sunAtTimeOfDayArray[10] = 1f;
        sunAtTimeOfDayArray[11] = 1f;
        sunAtTimeOfDayArray[12] = 1f;
        sunAtTimeOfDayArray[13] = 1f;
        sunAtTimeOfDayArray[14] = 1f;
        sunAtTimeOfDayArray[15] = 1f;
        sunAtTimeOfDayArray[16] = 1f;
        sunAtTimeOfDayArray[17] = 0.9f;
        sunAtTimeOfDayArray[18] = 0.8f;
        sunAtTimeOfDayArray[19] = 0.7f;
        sunAtTimeOfDayArray[20] = 0.5f;

        // Index 21 never goes below 0.3: a slider value of 0.1 gives 0.3, while 0.5 gives 0.5.
        if (pitchBlackValue > 0.3f)
        {
            sunAtTimeOfDayArray[21] = pitchBlackValue;
        }
        else
        {
            sunAtTimeOfDayArray[21] = 0.3f;
        }

        // The last two hours go back to the plain darkness value, even when it is below the 0.3
        // used for index 21.
        sunAtTimeOfDayArray[22] = pitchBlackValue;
        sunAtTimeOfDayArray[23] = pitchBlackValue;




        SetSunIntensityBasedOnTimeOfDay(-1);
    }

    /// <summary>
    /// Fixed name lists for the collection journal, reached through the Return_ methods below;
    /// several names appear in more than one list, such as the worms and Blue Butterfly in both
    /// their own list and the special items.
    /// </summary>
    List<string> Collectionist_ListOf_FishingBait = new List<string>()
    {
        /// Tackle Shop
        "Worm",
        "Octopus",
        "Glow Worm"

    };

    List<string> Collectionist_ListOf_WormComposterWorms = new List<string>()
    {
        /// Worm Composter
        "Life Force Worm",
        "Stamina Worm",
        "Speed Worm",
        "Watering Range Worm",
        "Tap Stamina Worm"
    };

    List<string> Collectionist_ListOf_CookingContainers = new List<string>()
    {
        /// Cooking
        "Oven Dish",
        "Pan",
        "Pot",
        "Kettle"
    };

    /// <summary>
    /// Fifteen gem names handed out by Return_ListOf_GemsYouCanCrystallize.
    /// </summary>
    List<string> ListOf_GemsYouCanCrystallize = new List<string>()
    {
        "Garnet",
        "Coral",
        "Amethyst",
        "Topaz",
        "Emerald",
        "Herkimer Diamond",
        "Ruby",
        "Aquamarine",
        "Diamond",
        "Pearl",
        "White Opal",
        "Turquoise",
        "Sapphire",
        "Tiger's Eye",
        "Peridot"
    };

    /// <summary>
    /// Besides fruit this list also holds Ginger, Butterfly, Aging Barrel and the berry tree
    /// artisan items, so it is not fruit only.
    /// </summary>
    List<string> Collectionist_ListOf_FruitAndBerriesAndAgingBarrel = new List<string>()
    {
        /// Fruits and Berries
        "Apple",
        "Apricot",
        "Banana",
        "Blackberries",
        "Blueberries",
        "Cherry",
        "Grape",
        "Kiwi",
        "Mango",
        "Orange",
        "Peach",
        "Raspberry",
        "Strawberry",


        /// Wild Ginger
        "Ginger",
        "Butterfly",
        /// Aging
        "Aging Barrel",


        /// Berry Tree Artisan Items
        "Dried Cinnamon",
        "Mango Seeds",
        "Sweet Rice",
        "Glutinous Rice Flour",
        "Dried Mango Chunk"
    };

    /// <summary>
    /// Purple Mushroom and Red Cap Mushroom are also in the mushroom list.
    /// </summary>
    List<string> Collectionist_ListOf_WildHerbs = new List<string>()
    {
        /// Wild Herbs

        //default ones
        "Cinnamon",
        "Holly",
        "Lavender",
        "Purple Mushroom",
        "Red Cap Mushroom",
        "Dyed Leaves",
        "Nutmeg",
        "Sage",
        "Mistletoe",


        //secret ones
        "Sand Clover",
        "Tulip Bush Offspring"
    };

    /// <summary>
    /// The first 20 names match the list in ReturnFlowerItemName and the next two match
    /// ReturnFlowerItemName_Rare; fish shop items and two special items follow.
    /// </summary>
    List<string> Collectionist_ListOf_Flowers = new List<string>()
    {
        /// Flowers & Rare Butterflies
        "Bergamot",
        "Bluebells",
        "Crocus",
        "Daffodil",
        "Daisy",
        "Hyacinth",
        "Hydrangea",
        "Iris",
        "Lilac",
        "Lily",
        "Marigold",
        "Peony",
        "Poppy",
        "Primrose",
        "Red Rose",
        "Snapdragon",
        "Snowdrop",
        "Helianthus",
        "Sweetpea",
        "Tulip",
        /// Rare Butterflies 
        "Blue Butterfly",
        "Monarch Butterfly",

        "Artificial Dyed Flower",

        /// Fish Shop
        "Aquatic Seeds",
        "Kelp",
        "Crab",
        "Insect Larvae",
        "Algae",
        "Squid",
        "Gold Crab",

        /// Special But Not Ultra Special
        "Betty's Bonsai",
        "Rustling Tree Seedling"
    };

    List<string> Collectionist_ListOf_Mushrooms = new List<string>()
    {
        /// Variety of Mushrooms
        "Purple Mushroom",
        "Red Cap Mushroom",
        "Red Mushroom",
        "White Mushroom",
        "Glowing Mushroom",
        "Webcap",
        "Golden Mushroom",
        /// Wild Caps
        "Wild Cap",
        /// Shrooms
        "Straw Hat",
        "Dark Wizard",
        "Egg Cap",
        "Splashcap",
        "Death Cap",
        "Stippled Shiitake",
        "Speck Cap"
    };

    /// <summary>
    /// Entries here repeat names from the worm, flower and raspberry groups as well as adding ones
    /// of their own.
    /// </summary>
    List<string> Collectionist_ListOf_SpecialItems = new List<string>()
    {
        /// Special Items
        /// Allows you to plant sand to grow the rare Sand Clover
        "Desert Dust",
        /// A rare variant of the basic carrot
        "Golden Carrot",
        /// a rare variant of the basic monarch butterfly
        "Blue Butterfly",
        /// Gives you life force to help at the farm
        "Life Force Worm",
        /// Gives you a small amount of stamina
        "Stamina Worm",
        /// Helps you run a little bit faster
        "Speed Worm",
        /// Helps the water can shoot water that does more damage
        "Power Worm",
        /// Extends the watering range of the water can
        "Watering Range Worm",
        /// Recovers 25 stamina every time you press the interact button
        "Tap Stamina Worm",
        /// A wish giving worm
        "Wish Worm",
        /// A rarer variant of the raspberry
        "Blue Raspberry",
        /// A variant of dug rare minerals
        "Purple Pebble",
        /// A variant of dug rare minerals
        "Tiny Diamond",
        /// A rare variant of the Topaz
        "Yellow Topaz",
        /// A rare variant of obtainable fish
        "Goldfish",
        /// A variant of flower to brighten up the farm
        "Artificial Dyed Flower",
        /// Butterfly that looks like sprite of the player
        "Player Face Butterfly",
        /// A little tree that shakes near where it is planted
        "Rustling Tree Seedling",
        /// A cute bonsai plant
        "Betty's Bonsai"
    };

    /// <summary>
    /// Large vegetable names returned by Return_ListOf_LargeVegetables; the artisan list below
    /// holds the single name "Keys".
    /// </summary>
    List<string> ListOf_LargeVegetables = new List<string>()
    {

        "Astronaut's Asparagus",
        "Beaucoup Broccoli",
        "Cauliflower Castle",
        "Leviathan Leek",
        "Do Nut Eat the Dutch Rainbow Carrot",
        "Kind Hearted Kale",
        "Selfish Cabbage",
        "Caliber Chili",
    };

    List<string> ListOf_LargeVegetables_Artisan = new List<string>()
    {
        /// Artisan resource name
        "Keys"
    };

    /// <summary>
    /// Carrot and Cabbage each appear twice, so this list's Count of 22 includes the repeats.
    /// </summary>
    List<string> Collectionist_ListOf_Vegetables = new List<string>()
    {
        /// Farm Crops & Vegetables & Seeds
        "Turnip",
        "Eggplant",
        "Zucchini",
        "Soybeans",
        "Green Pepper",
        "Tomato",
        "Orange Pumpkin",
        "Corn",
        "Sunflower",
        "Potato",
        "Carrot",
        "Cabbage",
        "Onion",
        "Lettuce",
        "Asparagus",
        "Broccoli",
        "Cauliflower",
        "Leek",
        "Carrot",
        "Kale",
        "Cabbage",
        "Chili Pepper"
    };

    /// <summary>
    /// Combines the two bomb names with the album favour foods in one list.
    /// </summary>
    List<string> Collectionist_ListOf_Bombs_WinterFavors = new List<string>()
    {
        /// Bombs
        "Small Bomb",
        "Large Bomb",

        /// Album Favors
        "Iced Artichoke",
        "Ice Cream",
        "Tea",
        "Meringue Cookies",
        "Candy Cane"
    };

    List<string> Collectionist_ListOf_CookedFood = new List<string>()
    {
        "Raw Egg",
        "Chocolate Bar",
        "Bread Roll",
        "Burger",
        "Popcorn",
        "Fish and Chips",
        "Porridge",
        "Pie",
        "French Toast",
        "Sunflower Cookie",
        "Pumpkin Roll",
        "Corn Chowder",
        "Garden Summer Salad",
        "Garden Summer Salad Deluxe",
        "Egg Starter",
        "Cookie Box",
        "Special Bento",
        "Seafood Pasta",
        "Turkey",
        "Cherry Pie",
        "Olive Bread",
        "Popped Corn",
        "Glass Pie",
        "Honey"
    };


    



    /// <summary>
    /// Every getter below returns the stored list itself, not a copy, so adding or removing through
    /// the result changes the list for every later caller.
    /// </summary>
    public List<string> Return_Collectionist_ListOf_FishingBait()
    {
        return Collectionist_ListOf_FishingBait;
    }

    public List<string> Return_Collectionist_ListOf_WormComposterWorms()
    {
        return Collectionist_ListOf_WormComposterWorms;
    }

    public List<string> Return_Collectionist_ListOf_CookingContainers()
    {
        return Collectionist_ListOf_CookingContainers;
    }

    public List<string> Return_ListOf_GemsYouCanCrystallize()
    {
        return ListOf_GemsYouCanCrystallize;
    }

    public List<string> Return_Collectionist_ListOf_FruitAndBerriesAndAgingBarrel()
    {
        return Collectionist_ListOf_FruitAndBerriesAndAgingBarrel;
    }

    public List<string> Return_Collectionist_ListOf_WildHerbs()
    {
        return Collectionist_ListOf_WildHerbs;
    }

    public List<string> Return_Collectionist_ListOf_Flowers()
    {
        return Collectionist_ListOf_Flowers;
    }

    /// <summary>
    /// Builds a new list of the 20 flower names on each call and returns one of them at random.
    /// </summary>
    public string ReturnFlowerItemName()
    {
        

        List<string> tempList = new List<string>()
        {
            "Bergamot",
            "Bluebells",
            "Crocus",
            "Daffodil",
            "Daisy",
            "Hyacinth",
            "Hydrangea",
            "Iris",
            "Lilac",
            "Lily",
            "Marigold",
            "Peony",
            "Poppy",
            "Primrose",
            "Red Rose",
            "Snapdragon",
            "Snowdrop",
            "Helianthus",
            "Sweetpea",
            "Tulip",
        };

        // The int overload of Random.Range excludes the upper bound, so indices 0 to 19 are
        // equally likely and the index is always in range.
        int randomNumber = Random.Range(0, tempList.Count);

        return tempList[randomNumber];
    }

    /// <summary>
    /// Picks one of the two rare names, each with an even chance, in the same way.
    /// </summary>
    public string ReturnFlowerItemName_Rare()
    {
        List<string> tempList = new List<string>()
        {
            "Blue Butterfly",
            "Monarch Butterfly",
        };

        int randomNumber = Random.Range(0, tempList.Count);

        return tempList[randomNumber];
    }

    public List<string> Return_Collectionist_ListOf_Mushrooms()
    {
        return Collectionist_ListOf_Mushrooms;
    }

    public List<string> Return_Collectionist_ListOf_SpecialItems()
    {
        return Collectionist_ListOf_SpecialItems;
    }

    public List<string> Return_ListOf_LargeVegetables()
    {
        return ListOf_LargeVegetables;
    }

    public List<string> Return_ListOf_LargeVegetables_Artisan()
    {
        return ListOf_LargeVegetables_Artisan;
    }

    public List<string> Return_Collectionist_ListOf_Vegetables()
    {
        return Collectionist_ListOf_Vegetables;
    }

    public List<string> Return_Collectionist_ListOf_Bombs_WinterFavors()
    {
        return Collectionist_ListOf_Bombs_WinterFavors;
    }

    public List<string> Return_Collectionist_ListOf_CookedFood()
    {
        return Collectionist_ListOf_CookedFood;
    }


    /// <summary>
    /// Passes the section number, 0 by default, straight to UpdateAndOpenCompletionistSection.
    /// </summary>
    public void OpenCompletionistSection(int tSectionNumber = 0)
    {
        UpdateAndOpenCompletionistSection(tSectionNumber);
    }

    /// <summary>
    /// Removes every entry from the completionist section under journal tab 4, found by the fixed
    /// path 4, 0, 0, 1; nothing happens when tab 4 has no children.
    /// </summary>
    public void DestroyGrandpasOldJournal_CompletionistSection()
    {
      if (GrandpasOldJournal_TabsRef.transform.GetChild(4).childCount > 0)
        {

            var tempInt = 0;
            // The children are first copied into an array sized to the child count, because
            // DestroyImmediate detaches each child at once, and removing them while walking the
            // transform would shift the indices and skip some.
            GameObject[] tempArray = new GameObject[GrandpasOldJournal_TabsRef.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(1).transform.childCount];

            foreach (Transform child in GrandpasOldJournal_TabsRef.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(1).transform)
            {

                tempArray[tempInt] = child.gameObject;

                tempInt++;
            }

            for (int x = 0; x < tempArray.Length; x++)
            {
                // DestroyImmediate removes the objects in this same call, so a rebuild started
                // right after this method sees an empty container.
                DestroyImmediate(tempArray[x].gameObject);
            }
        }

    }
}
