/*
 * Runs one slot of the card inventory UI. Clicking moves cards between the slot and the shared
 * picked-up-card holder. Hovering fills and shows the card information popup. A consume input
 * while hovering triggers a card's one-time effect. Every method works through the Inventory
 * fetched in Awake, which owns the picked-up holder, the popup objects, audio, translation and the
 * game-state calls the effects make. A card is in a slot only by being its child transform, so the
 * child counts of the slot and the holder decide most branches. OnMouseDown_C, OnMouseOver_C and
 * OnMouseExit_C are the entry points, and OnMouseOver_C calls CheckPressedToUseCard whenever the
 * slot holds a card; that method destroys the consumed card and, for scratch cards, builds and
 * opens the scratch card panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Two kinds of slot share this class, chosen by isActiveCardSlot. Placing into an active slot
/// refreshes active card bonuses and the quest display, refuses consumables and scratch cards, and
/// won't give the card back by clicking. A normal slot allows pick-up and swap.
/// </summary>
public class CardSlot : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. CheckPressedToUseCard fetches it again when it is null; the other methods
    /// assume Awake has already run.
    /// </summary>
    Inventory inv;

    /// <summary>
    /// Taken from the inventory in Awake and read only by the Lover effect. The list picked from
    /// must be non-empty, because an index is drawn from 0 up to its Count.
    /// </summary>
    List<string> ListOf_NPCNames_FemaleDateable;
    List<string> ListOf_NPCNames_MaleDateable;

    /// <summary>
    /// Only ever compared with 3 in PlaceCardInSlot. Numbers above 3 hide a nested child of the
    /// placed card, and in active slots numbers 3 and below show it.
    /// </summary>
    public int slotNumber;
    /// <summary>
    /// Decides which placement rules, sounds and popup title suffix apply. It is read on every
    /// click, placement and hover, so it can be changed at runtime.
    /// </summary>
    public bool isActiveCardSlot;

    /// <summary>
    /// Set true by OnMouseOver_C and false by OnMouseExit_C.
    /// </summary>
    public bool hovering;

    private void Awake()
    {
        // GameLoopHelper.inst must already exist when this slot wakes, or every later call on inv
        // fails.
        inv = GameLoopHelper.inst.GetInventory();

        ListOf_NPCNames_FemaleDateable = inv.ReturnList_ListOf_NPCNames_FemaleDateable();
        ListOf_NPCNames_MaleDateable = inv.ReturnList_ListOf_NPCNames_MaleDateable();
    }

    /// <summary>
    /// Outcomes by state. Empty slot and a held card: place it, unless the slot refuses that card.
    /// Empty slot and empty hand: click sound only. Full normal slot and empty hand: pick up. Full
    /// normal slot and a held card: swap. Full active slot: refusal sound.
    /// </summary>
    public void ClickedOnSlot()
    {
        // Only zero or one child in the slot is handled; with more children the click does
        // nothing.
        if (gameObject.transform.childCount == 0)
        {
            //there isn't a card in the card slot
            if (inv.referenceTo_PickedUpCardHolder.transform.childCount == 1)
            {
                //there is a card in the picked up card slot
                GameObject pickedUpCard = inv.referenceTo_PickedUpCardHolder.transform.GetChild(0).gameObject;

                Card card = pickedUpCard.GetComponent<Card>();

                // The refusal checks below run only for active slots, so a normal slot accepts
                // every card.
                if (isActiveCardSlot)
                {
                    // Names are matched by substring, so any name containing "Warp" or "Festival"
                    // is refused here. The same list is repeated in OnMouseOver_C and
                    // CheckPressedToUseCard, so a new consumable name must be added to all three
                    // places to behave the same everywhere.
                    if(card.cardName.Contains("Change Outfit") || card.cardName.Contains("Random Burger") ||
                        card.cardName.Contains("Receive Random Building Materials") || card.cardName.Contains("Restore Hp") || card.cardName.Contains("Restore Energy") || card.cardName.Contains("Gain Status Shield") ||
                        card.cardName.Contains("Gain Status Prickly")|| card.cardName.Contains("Free Fishing Bait")|| card.cardName.Contains("Spawn Pots")|| card.cardName.Contains("Spawn Random Enemy")||
                        card.cardName.Contains("Lover")|| card.cardName.Contains("Free Loafs") || card.cardName.Contains("Free Money") || card.cardName.Contains("Free Poops") ||
                        card.cardName.Contains("Musical Card") || card.cardName.Contains("Cause Random Weather") || card.cardName.Contains("Obtain Crafting Ingredients") ||
                        card.cardName.Contains("More Affection") || card.cardName.Contains("Cornucopia Piece") || card.cardName.Contains("Change Birthday") || card.cardName.Contains("Change Weather") ||
                        card.cardName.Contains("Warp") || card.cardName.Contains("Festival")
                        ||
                        card.cardName.Contains("Charge All Electrical Fixtures") || card.cardName.Contains("Receive Gift")
                        || card.cardName.Contains("Name Your Child") || card.cardName.Contains("Name Your Dog"))
                    {
                        // Returning here leaves the card in the holder, so the player keeps
                        // holding it.
                        inv.referenceAudioScript.PlaySFX("Cannot Place Card");
                        return;
                    }

                }

                // Scratch cards are refused by active slots too. They are tested apart from the
                // list above because they have their own consume branch and popup.
                if (pickedUpCard.GetComponent<Card>().cardName.Contains("Scratch Card") && isActiveCardSlot)
                {
                    inv.referenceAudioScript.PlaySFX("Cannot Place Card");
                    return;
                }

                // The checks above have passed, so the held card moves into this slot.
                PlaceCardInSlot();
            }
            else
            {
                //there isn't a card on the mouse
                inv.referenceAudioScript.PlaySFX("Click On Empty Card Slot");
            }
        }
        else if (gameObject.transform.childCount == 1)
        {
            //there is a card in the card slot
            if (!isActiveCardSlot)
            {
                //its not the active slot
                if (inv.referenceTo_PickedUpCardHolder.transform.childCount == 0)
                {
                    //there isn't a card on the mouse

                    //pick up the card and put it on the mouse
                    gameObject.transform.GetChild(0).SetParent(inv.referenceTo_PickedUpCardHolder.transform);

                    if (isActiveCardSlot)
                    {
                        inv.Update_ActiveCardBonuses();
                    }

                    // The card keeps whatever child visibility PlaceCardInSlot last gave it; only
                    // its parent changes.
                    inv.referenceAudioScript.PlaySFX("Pickup Card");
                }
                else
                {
                    //there is a card on the mouse

                    //swap the cards
                    GameObject cardInSlot = gameObject.transform.GetChild(0).gameObject;

                    // Order matters for the swap. After this line the holder has two children: the
                    // card already held is at index 0 and the old slot card is at index 1.
                    // PlaceCardInSlot takes child 0, so the held card goes into the slot and the
                    // old slot card is left held.
                    cardInSlot.transform.SetParent(inv.referenceTo_PickedUpCardHolder.transform);

                    PlaceCardInSlot();

                    if (isActiveCardSlot)
                    {
                        inv.Update_ActiveCardBonuses();
                    }

                    // The swap sound plays after the PlaceCardInSlot sound, so both play for one
                    // swap.
                    inv.referenceAudioScript.PlaySFX("Swap Card");
                }
            }
            else
            {
                // A card in an active slot can neither be picked up nor swapped from here.
                inv.referenceAudioScript.PlaySFX("Cannot Place Card");
            }
        }
    }

    /// <summary>
    /// Needs at least one child in the holder; GetChild(0) throws on an empty holder. Callers in
    /// this class check the holder's child count first.
    /// </summary>
    public void PlaceCardInSlot()
    {
        // Always the holder's first child, which in a swap is the card held before the click.
        GameObject pickedUpCard = inv.referenceTo_PickedUpCardHolder.transform.GetChild(0).gameObject;

        RectTransform rect = pickedUpCard.GetComponent<RectTransform>();

        // SetParent keeps the world position by default, so the local position is reset next to
        // center the card in the slot.
        pickedUpCard.transform.SetParent(gameObject.transform);
        // Zeroing the local position puts the card at the slot's pivot, whatever its old position
        // was.
        rect.localPosition = new Vector3(0, 0, 0);

        // Active placement rebuilds bonuses, plays the lock sound, shows the card's first child,
        // and sets a nested child's visibility by slot number.
        if (isActiveCardSlot)
        {
            // Runs after the card is reparented, so the card is already a child of this slot when
            // the bonuses are rebuilt.
            inv.Update_ActiveCardBonuses();

            inv.referenceAudioScript.PlaySFX("Lock Card In Active Slot");

            // The card's first child is shown in active slots and hidden in normal slots, so
            // moving a card between slot kinds toggles it both ways.
            pickedUpCard.transform.GetChild(0).transform.gameObject.SetActive(true);
            // GetChild throws when an index is missing, so a slot or card without the expected
            // nesting logs an error instead of stopping the placement.
            try
            {
                // The slot was empty before this placement (or was emptied first in a swap), so
                // this.transform.GetChild(0) is the card just placed.
                if (slotNumber > 3)
                {
                    this.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
                }
                else if (slotNumber <= 3)
                {
                    this.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                }
            }
            catch (Exception ex)
            {
                // Handle any other exceptions that may occur during the process
                Debug.LogError("An error occurred: " + ex.Message);
            }
            // Refreshes the quest display after bonuses, so it reflects the card now in the active
            // slot.
            inv.UpdateGUICardQuestDisplay();
        }
        else
        {
            // Normal slots play the drop sound instead of the lock sound.
            inv.referenceAudioScript.PlaySFX("Drop Card");
            // Hides the same first child that active placement shows.
            pickedUpCard.transform.GetChild(0).transform.gameObject.SetActive(false);
            try
            {
                // Normal slots only ever hide this nested child for slot numbers above 3; for 3
                // and below its visibility is left as it was.
                if (slotNumber > 3)
                {
                    pickedUpCard.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
                }
            }
            catch (Exception ex)
            {
                // Handle any other exceptions that may occur during the process
                Debug.LogError("An error occurred: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Gates clicks only. Hovering and consuming still work when it is false.
    /// </summary>
    public bool canPlaceHere = true;

    /// <summary>
    /// Click entry point. All placement logic sits in ClickedOnSlot, so turning canPlaceHere off
    /// blocks every click outcome, pick-up included.
    /// </summary>
    public void OnMouseDown_C()
    {
        if (canPlaceHere)
        {
            ClickedOnSlot();
        }
    }

    /// <summary>
    /// Only acts when the slot holds a card. The popup is filled in order, and later steps
    /// overwrite earlier ones: first the time and description layout, then the title, then the
    /// Quest override. It is shown only at the end.
    /// </summary>
    public void OnMouseOver_C()
    {
        // Set before the child check, so it becomes true even over an empty slot.
        hovering = true;

        if(gameObject.transform.childCount > 0)
        {
            // Takes the first Card found on this object or its children, which here is the card
            // held in the slot.
            Card card = GetComponentInChildren<Card>();

            //convert minutes remaining to days hours minutes

            int minutes = card.minutesRemaining;

            // Calculate days, hours, and remaining minutes
            int days = minutes / 1440; // 1440 minutes in a day
            // Example: 1575 minutes gives 1 day (1575 / 1440), 135 minutes left, then 2 hours (135
            // / 60) and 15 minutes (135 % 60).
            int remainingMinutes = minutes % 1440;
            // Always between 0 and 23, because remainingMinutes is below 1440.
            int hours = remainingMinutes / 60; // 60 minutes in an hour
            // Always between 0 and 59; this is the only part that is always shown.
            int remainingMinutes2 = remainingMinutes % 60;

            // Build the formatted string
            string formattedString = "";

            // The days part appears only when days is above zero.
            if (days > 0)
            {
                formattedString = days.ToString() + " " + inv.TRRef.TRCS("Days", true);
            }

            string formattedString2 = "";

            // Hours appear whenever days appear, even at zero. So 1440 minutes reads as 1 day, 0
            // hours, 0 minutes, while 45 minutes shows only the minutes part.
            if (hours > 0 || days > 0)
            {
                formattedString2 = hours.ToString() + " " + inv.TRRef.TRCS("Hours", true);
            }

            string formattedString3 = "";

            formattedString3 = remainingMinutes2.ToString() + " " + inv.TRRef.TRCS("Minutes", true);

            // The separators are fixed, so an empty days or hours part still leaves its spaces in
            // the string.
            string cardTimeString = inv.TRRef.TRCS("Effect Time Remaining:", true) + "   " + formattedString + "  " + formattedString2 + "  " + formattedString3;

            // DisableActions is called on popup child 0 before its text is set for this card.
            InputUtility.DisableActions(inv.cardPopupInformationTextReference.transform.GetChild(0).transform, 0);

            // 100 days is 144000 minutes. At that value or above the time line is blanked, and the
            // general branch then hides child 0.
            if (days >= 100)
            {
                cardTimeString = "";
            }

            // Children 1 to 3 are cleared on each hover, so text from the previously hovered card
            // never stays on them.
            inv.cardPopupInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
            inv.cardPopupInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";

            inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";

            // Scratch cards show only child 0 and the title child 4. Child 0 gets a key prompt for
            // Alpha3 from SetAction instead of the remaining time.
            if (card.cardName.Contains("Scratch Card"))
            {
                inv.cardPopupInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
                inv.cardPopupInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                inv.cardPopupInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                inv.cardPopupInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                inv.cardPopupInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);

                InputUtility.SetAction(KeyCode.Alpha3, "to Consume Scratch Card",
                inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), 0);
            }
            else if (card.cardName.Contains("Change Outfit") || card.cardName.Contains("Random Burger") ||
                        card.cardName.Contains("Receive Random Building Materials") || card.cardName.Contains("Restore Hp") || card.cardName.Contains("Restore Energy") || card.cardName.Contains("Gain Status Shield") ||
                        card.cardName.Contains("Gain Status Prickly") || card.cardName.Contains("Free Fishing Bait") || card.cardName.Contains("Spawn Pots") || card.cardName.Contains("Spawn Random Enemy") ||
                        card.cardName.Contains("Lover") || card.cardName.Contains("Free Loafs") || card.cardName.Contains("Free Money") || card.cardName.Contains("Free Poops") ||
                        card.cardName.Contains("Musical Card") || card.cardName.Contains("Cause Random Weather") || card.cardName.Contains("Obtain Crafting Ingredients") ||
                        card.cardName.Contains("More Affection") || card.cardName.Contains("Cornucopia Piece") || card.cardName.Contains("Change Birthday") || card.cardName.Contains("Change Weather") ||
                        card.cardName.Contains("Warp") || card.cardName.Contains("Festival") ||
                        card.cardName.Contains("Charge All Electrical Fixtures") || card.cardName.Contains("Receive Gift")
                        || card.cardName.Contains("Name Your Child") || card.cardName.Contains("Name Your Dog"))
            {
                // Consumables use exactly the scratch card layout and the same prompt text, so the
                // remaining time isn't shown for them.
                inv.cardPopupInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
                inv.cardPopupInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                inv.cardPopupInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                inv.cardPopupInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                inv.cardPopupInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);

                InputUtility.SetAction(KeyCode.Alpha3, "to Consume Scratch Card",
                inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), 0);

            }
            else
            {
                // Other cards with a quest description show children 0 and 1: the remaining time
                // and then the description.
                if (!card.questDescription.Equals(""))
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
                    inv.cardPopupInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
                    inv.cardPopupInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);

                    // Child 0 gets the translated time line, and the same text component is passed
                    // so its font can be set.
                    inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text =
                        inv.TRRef.GetTranslationAndSetFont(cardTimeString, inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, true, 1);

                    // Descriptions containing "Talk to" are rebuilt from translated pieces around
                    // the card name, instead of translating the whole description string.
                    if (card.questDescription.Contains("Talk to"))
                    {
                        inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text =
                        inv.TRRef.GetTranslationAndSetFont("Talk to", inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0) + " "
                        + inv.TRRef.T(card.cardName, true) + " " + inv.TRRef.GetTranslationAndSetFont("for a Reward", inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true,
                        false, 0);
                    }
                    else
                    {
                        // Any other description is translated whole into child 1.
                        inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text =
                            inv.TRRef.GetTranslationAndSetFont(card.questDescription, inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0);
                    }

                }
                else
                {
                    // Without a description only the time line and the title are shown.
                    inv.cardPopupInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
                    inv.cardPopupInformationTextReference.transform.GetChild(1).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);

                    inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text =
                        inv.TRRef.GetTranslationAndSetFont(cardTimeString, inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, true, 1);

                }

                // A blank time string, from 100 days or more, hides child 0. This happens only in
                // this branch; scratch cards and consumables keep child 0 for their prompt.
                if (cardTimeString.Equals(""))
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(0).gameObject.SetActive(false);

                }
            }

            // The title goes on child 4. Names found in the NPC list are shown verbatim, other
            // names are translated, and active slots add a translated "(Active)" suffix.
            if (isActiveCardSlot)
            {
                if (inv.ReturnList_ListOf_NPCNames().Contains(card.cardName))
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = card.cardName + " " + inv.TRRef.T("(Active)", true);
                }
                else
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T(card.cardName,
                        inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>(), false, false, 0) + " " + inv.TRRef.T("(Active)", true);
                }

            }
            else if (card.minutesRemaining > 0 && card.minutesRemaining <= 92160)
            {
                // Cards with 1 to 92160 minutes left and all other non-active cards get the same
                // title text.
                if (inv.ReturnList_ListOf_NPCNames().Contains(card.cardName))
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = card.cardName;
                }
                else
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont(card.cardName,
                        inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>(), false, false, 0);
                }

            }
            else
            {
                if (inv.ReturnList_ListOf_NPCNames().Contains(card.cardName))
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = card.cardName;
                }
                else
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont(card.cardName,
                        inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>(), false, false, 0);
                }

            }

            // Quest cards overwrite children 0 and 1 set above. Child 1 gets the translated
            // description plus progress, so questValue 3 and questReq 10 add ": 3/10". Child 0 is
            // shown again even when the time string is blank.
            if (card.cardName.Contains("Quest"))
            {
                // Both sub-branches set the same layout and text.
                if (card.cardName.Contains("Monster"))
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
                    inv.cardPopupInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
                    inv.cardPopupInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);

                    inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text =
                        inv.TRRef.GetTranslationAndSetFont(cardTimeString, inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);

                    inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text =
                        inv.TRRef.GetTranslationAndSetFont(card.questDescription, inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0) + ": " +
                        card.questValue.ToString() + "/" + card.questReq.ToString();
                }
                else
                {
                    inv.cardPopupInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
                    inv.cardPopupInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
                    inv.cardPopupInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
                    inv.cardPopupInformationTextReference.transform.GetChild(4).gameObject.SetActive(true);

                    inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text =
                        inv.TRRef.GetTranslationAndSetFont(cardTimeString, inv.cardPopupInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);

                    inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text =
                        inv.TRRef.GetTranslationAndSetFont(card.questDescription, inv.cardPopupInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0) + ": " +
                        card.questValue.ToString() + "/" + card.questReq.ToString();
                }


                // The title is rewritten here too, so Quest cards get the same
                // verbatim-or-translated and "(Active)" rules.
                if (isActiveCardSlot)
                {

                    if (inv.ReturnList_ListOf_NPCNames().Contains(card.cardName))
                    {
                        inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = card.cardName + " " + inv.TRRef.T("(Active)", true);
                    }
                    else
                    {
                        inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T(card.cardName,
                            inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>(), false, false, 0) + " " + inv.TRRef.T("(Active)", true);
                    }


                }
                else
                {

                    if (inv.ReturnList_ListOf_NPCNames().Contains(card.cardName))
                    {
                        inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = card.cardName;
                    }
                    else
                    {
                        inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T(card.cardName,
                            inv.cardPopupInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>(), true, false, 0);
                    }

                }
            }

            // Shown only after all text is set, so the popup never appears half filled.
            inv.cardPopupInformationTextReference.SetActive(true);

            // Called each time the hover handler runs, so pressing the consume input while over a
            // filled slot uses a card. That is the held card when one is held, otherwise this
            // slot's card.
            CheckPressedToUseCard();
        }
    }

    /// <summary>
    /// Only hides the popup; its text stays until the next hover overwrites it.
    /// </summary>
    public void OnMouseExit_C()
    {
        hovering = false;

        inv.cardPopupInformationTextReference.SetActive(false);
    }

    /// <summary>
    /// Picks a birthday season from 0 to 3 that differs from the current one, shows a matching
    /// popup and stores it on the player stats.
    /// </summary>
    private void ChangeBirthday()
    {
        int futureSeason = 0;
        int currentSeason = inv.playerStatsReference.birthdaySeason;
        // With the current season at 0, Random.Range(1, 4) returns 1, 2 or 3, because the integer
        // upper bound is exclusive.
        if (currentSeason == 0)
        {
            futureSeason = UnityEngine.Random.Range(1, 4);
        }
        else if (currentSeason == 1)
        {
            // Each rand value from 0 to 2 maps to one of the other three seasons in ascending
            // order. Example: current 2 and rand 1 gives season 1.
            int rand = UnityEngine.Random.Range(0, 3);
            if (rand == 0)
            {
                futureSeason = 0;
            }
            else if (rand == 1)
            {
                futureSeason = 2;
            }
            else if (rand == 2)
            {
                futureSeason = 3;
            }
        }
        else if (currentSeason == 2)
        {
            int rand = UnityEngine.Random.Range(0, 3);
            if (rand == 0)
            {
                futureSeason = 0;
            }
            else if (rand == 1)
            {
                futureSeason = 1;
            }
            else if (rand == 2)
            {
                futureSeason = 3;
            }
        }
        else if (currentSeason == 3)
        {
            int rand = UnityEngine.Random.Range(0, 3);
            if (rand == 0)
            {
                futureSeason = 0;
            }
            else if (rand == 1)
            {
                futureSeason = 1;
            }
            else if (rand == 2)
            {
                futureSeason = 2;
            }
        }

        // A current value outside 0 to 3 leaves futureSeason at 0, so the season becomes 0 and the
        // spring popup shows.
        if (futureSeason == 0)
        {
            inv.addPopUpToList("Card Pack", 0, true, "Birthday Set To Spring.");
        }
        else if (futureSeason == 1)
        {
            inv.addPopUpToList("Card Pack", 0, true, "Birthday Set To Summer.");
        }
        else if (futureSeason == 2)
        {
            inv.addPopUpToList("Card Pack", 0, true, "Birthday Set To Fall.");
        }
        else if (futureSeason == 3)
        {
            inv.addPopUpToList("Card Pack", 0, true, "Birthday Set To Winter.");
        }

        // Stored only after the popup, directly on the stats object.
        inv.playerStatsReference.birthdaySeason = futureSeason;
    }

    /// <summary>
    /// Consumes the held card or this slot's card when the consume input is set and the click delay
    /// has elapsed. Scratch cards open the scratch panel; the listed consumables run their effects.
    /// Early returns keep the card, and reaching the end of either branch destroys it.
    /// </summary>
    public void CheckPressedToUseCard()
    {
        // The input is read here, not passed in, so every hovered slot that calls this checks the
        // same input.
        if (NewInputSecondAttempt.inst.ConsumeCardInput)
        {
            // Covers a call made while inv is still unset, which would otherwise fail at the next
            // line.
            if(inv == null)
            {
                inv = GameLoopHelper.inst.GetInventory();
            }

            // The counter must be strictly above the delay. Every call with the input set ends by
            // resetting it, so a second use needs the counter to climb past the delay again.
            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
            {
                Card card;

                // A held card takes priority over the slot's own card, so hovering any filled slot
                // while holding a card consumes the held one.
                if(inv.referenceTo_PickedUpCardHolder != null && inv.referenceTo_PickedUpCardHolder.transform.childCount > 0)
                {
                    card = inv.referenceTo_PickedUpCardHolder.transform.GetChild(0).GetComponent<Card>();
                }
                else
                {
                    // May be null when nothing is held and the slot is empty; both branches below
                    // test for null.
                    card = GetComponentInChildren<Card>();
                }

                // The same substring list that active slots refuse. Effects below are independent
                // if-blocks, so one card name that matches several of them runs each matching
                // effect in order.
                if (card != null && (card.cardName.Contains("Change Outfit") || card.cardName.Contains("Random Burger") || card.cardName.Contains("Receive Random Building Materials") 
                    || card.cardName.Contains("Restore Hp") || 
                    card.cardName.Contains("Restore Energy") || card.cardName.Contains("Gain Status Shield") || card.cardName.Contains("Gain Status Prickly")
                    || card.cardName.Contains("Free Fishing Bait") || card.cardName.Contains("Spawn Pots") || card.cardName.Contains("Spawn Random Enemy")
                    || card.cardName.Contains("Lover")|| card.cardName.Contains("Free Loafs") || card.cardName.Contains("Free Money") || card.cardName.Contains("Free Poops") ||
                        card.cardName.Contains("Musical Card") || card.cardName.Contains("Cause Random Weather") || card.cardName.Contains("Obtain Crafting Ingredients") ||
                        card.cardName.Contains("More Affection") || card.cardName.Contains("Cornucopia Piece") || card.cardName.Contains("Change Birthday") || card.cardName.Contains("Change Weather") ||
                        card.cardName.Contains("Warp") || card.cardName.Contains("Festival")
                        || card.cardName.Contains("Charge All Electrical Fixtures") || card.cardName.Contains("Receive Gift")
                        || card.cardName.Contains("Name Your Child") || card.cardName.Contains("Name Your Dog")))
                {
                    // In the demo only warps whose names contain Farm, Home or Town go on. Others
                    // show a popup, set the counter to -10 instead of the usual 0 and return, so
                    // the card is kept.
                    if (inv.isDemo && card.cardName.Contains("Warp") && !card.cardName.Contains("Farm") && !card.cardName.Contains("Home") && !card.cardName.Contains("Town")
                        && inv.clickDelayCounter >= inv.clickDelayCounterDelay)
                    {
                        inv.addPopUpToList("Card Pack", 1, true, "This isn't available in the Demo.", true);
                        Debug.Log("This isn't available in the Demo..");
                        inv.clickDelayCounter = -10;
                        return;
                    }

                    // One block per season, using the season numbers 0 to 3 in the order spring,
                    // summer, fall, winter that the popups name.
                    if (card.cardName.Contains("Change Birthday To Spring"))
                    {
                        int season = 0;
                        inv.addPopUpToList(card.cardName, 0, true, "Birthday Set To Spring.", true);
                        inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        inv.ChangeCalendarBirthday(season);
                    }
                    if (card.cardName.Contains("Change Birthday To Summer"))
                    {
                        int season = 1;
                        inv.addPopUpToList(card.cardName, 0, true, "Birthday Set To Summer.", true);
                        inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        inv.ChangeCalendarBirthday(season);
                    }
                    if (card.cardName.Contains("Change Birthday To Fall"))
                    {
                        int season = 2;
                        inv.addPopUpToList(card.cardName, 0, true, "Birthday Set To Fall.", true);
                        inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        inv.ChangeCalendarBirthday(season);
                    }
                    if (card.cardName.Contains("Change Birthday To Winter"))
                    {
                        int season = 3;
                        inv.addPopUpToList(card.cardName, 0, true, "Birthday Set To Winter.", true);
                        inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        inv.ChangeCalendarBirthday(season);
                    }

                    // All weather blocks are independent, so a name that also contains a shorter
                    // weather name runs both. "Change Weather To Cloudy Rainy" first sets 1, then
                    // 3, and shows two popups; the last block that matches decides the value.
                    if (card.cardName.Contains("Change Weather"))
                    {
                        if (card.cardName.Contains("Change Weather To Sunny"))
                        {
                            inv.weather = 0;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Sunny.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }
                        if (card.cardName.Contains("Change Weather To Sunny Snowy"))
                        {
                            inv.weather = 10;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Sunny Snowy.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }
                        if (card.cardName.Contains("Change Weather To Cloudy"))
                        {
                            inv.weather = 1;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Cloudy.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }
                        if (card.cardName.Contains("Change Weather To Cloudy Snowy"))
                        {
                            inv.weather = 12;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Cloudy Snowy.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }
                        if (card.cardName.Contains("Change Weather To Rainy"))
                        {
                            inv.weather = 2;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Rainy.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }
                        if (card.cardName.Contains("Change Weather To Cloudy Rainy"))
                        {
                            inv.weather = 3;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Cloudy Rainy.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }
                        if (card.cardName.Contains("Change Weather To Thunder Storm"))
                        {
                            inv.weather = 20;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Thunder Storm.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }
                        if (card.cardName.Contains("Change Weather To Blizzard"))
                        {
                            inv.weather = 25;
                            inv.addPopUpToList(card.cardName, 0, true, "Weather Set To Blizzard.", true);
                            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                        }

                            // Called once, after all matching blocks have set the value.
                            inv.UpdateWeather();
                    }


                    // Warps are refused during the intro. The demo reaches only three
                    // destinations, and the full game has eight, one of which needs a completed
                    // condition.
                    if (card.cardName.Contains("Warp"))
                    {
                        // During the intro a popup shows and the counter is reset, and no zone
                        // change is started.
                        if(inv.currentlyDoingIntro)
                        {
                            inv.addPopUpToList("Player Face", 1, true, "I can't do that now.", true, 215, false);
                            inv.clickDelayCounter = 0;
                        }
                        else if (inv.isDemo)
                        {

                            if (card.cardName.Contains("Farm Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Farm...", true), true);
                                // Menus close before the zone change is scheduled. Each
                                // destination passes its own zone arguments and the same 1f last
                                // argument.
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 1f));
                            }
                            if (card.cardName.Contains("Home Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Home...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(200, 0, 1f));
                            }
                            if (card.cardName.Contains("Town Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Town...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(10, 0, 1f));
                            }

                            // Runs for any warp card that reaches this branch, whether or not a
                            // destination name matched.
                            inv.Turn_TriggerDisablersBackOn();
                            inv.referenceAudioScript.PlaySFX("Player Level Up");
                        }
                        else
                        {
                            if (card.cardName.Contains("Farm Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Farm...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(0, 0, 1f));
                            }
                            if (card.cardName.Contains("Home Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Home...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(200, 0, 1f));
                            }
                            if (card.cardName.Contains("Town Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Town...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(10, 0, 1f));
                            }
                            if (card.cardName.Contains("Barn Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Barn...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(200, 2, 1f));
                            }
                            if (card.cardName.Contains("Beach Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Beach...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(15, 0, 1f));
                            }
                            // Needs completed_DefeatedSpiderBoss. Without it a popup shows, the
                            // counter is reset and the method returns, so the card is kept and the
                            // trigger and sound calls below don't run.
                            if (card.cardName.Contains("Beach Caves Warp"))
                            {
                                if(inv.completed_DefeatedSpiderBoss)
                                {
                                    inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Beach Caves...", true), true);
                                    inv.closeAllMenus(true);
                                    inv.StartCoroutine(inv.SetActiveZoneDelay(1100, 0, 1f));
                                }
                                else
                                {
                                    inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("I can't do that, yet...", true), true);
                                    inv.clickDelayCounter = 0;
                                    return;
                                }
                            }
                            if (card.cardName.Contains("Forest Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Forest...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(31, 0, 1f));
                            }
                            if(card.cardName.Contains("Mountain Warp"))
                            {
                                inv.addPopUpToList(card.cardName, 0, true, " " + inv.TRRef.T("Warping To Mountain...", true), true);
                                inv.closeAllMenus(true);
                                inv.StartCoroutine(inv.SetActiveZoneDelay(40, 0, 1f));
                            }

                            // Same follow-up as in the demo branch, run once after whichever
                            // destination matched.
                            inv.Turn_TriggerDisablersBackOn();
                            inv.referenceAudioScript.PlaySFX("Player Level Up");
                        }
                    }

                    // Only a popup and a sound are issued here; no inventory method is called for
                    // this card.
                    if (card.cardName.Contains("Charge All Electrical Fixtures"))
                    {
                        inv.addPopUpToList(card.cardName, 0, true, "Charged All Electrical Fixtures...", true);

                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // The item name comes from ReturnFavoriteGiftItemName and is used both for the
                    // popup text and for adding one item.
                    if (card.cardName.Contains("Receive Gift"))
                    {
                        string itemName = inv.ReturnFavoriteGiftItemName();

                        inv.addPopUpToList(itemName, 0, true, inv.TRRef.T("Received Gift:", true) + " " + inv.TRRef.T(itemName, true) + inv.TRRef.T(".", true), true, 215, false);

                        inv.AddItemToInventory(itemName, 1, "Loading");

                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Each festival name maps to one fixed item. The checks are independent, so if
                    // a name matched several, the last match would set the item. One item is
                    // added.
                    if (card.cardName.Contains("Festival"))
                    {

                        string itemName = "";

                        if (card.cardName.Contains("Cherry Blossom Festival"))
                        {
                            itemName = "Cherry Blossom Petit Fours";
                        }

                        if (card.cardName.Contains("Spring Planting Festival"))
                        {
                            itemName = "Decorate Loaf";
                        }

                        if (card.cardName.Contains("Fireworks Festival"))
                        {
                            itemName = "Beer Can Chicken";
                        }

                        if (card.cardName.Contains("Summer Beach Dance Festival"))
                        {
                            itemName = "Kiwi Watermelon Creampop";
                        }

                        if (card.cardName.Contains("Rare Animal Auction Festival"))
                        {
                            itemName = "Galaxy Mirror Cake";
                        }

                        if (card.cardName.Contains("Racing Tournament Festival"))
                        {
                            itemName = "Deep Fried Chocolate Bar";
                        }

                        if (card.cardName.Contains("Cow Festival"))
                        {
                            itemName = "Moo Cupcake";
                        }

                        if (card.cardName.Contains("Sunflower Harvest Dance Festival"))
                        {
                            itemName = "Baked Cornucopia";
                        }

                        if (card.cardName.Contains("Christmas Festival"))
                        {
                            itemName = "Festive Cake";
                        }
                        if (card.cardName.Contains("New Years Festival"))
                        {
                            itemName = "Fortune Cookie";
                        }

                        if (card.cardName.Contains("Ramen Eating Festival"))
                        {
                            itemName = "Squid Ink Ramen";
                        }

                        if (card.cardName.Contains("Winter Festival"))
                        {
                            itemName = "Maple Taffy on Snow";
                        }
                        if (card.cardName.Contains("Secret Festival"))
                        {
                            itemName = "Hot Chocolate";
                        }
                        if (card.cardName.Contains("Fishing Festival"))
                        {
                            itemName = "Killer Ramen";
                        }
                        if (card.cardName.Contains("Chicken Festival"))
                        {
                            itemName = "Turducken";
                        }

                        inv.addPopUpToList(itemName, 0, true, inv.TRRef.T("Received Gift:", true) + " " + inv.TRRef.T(itemName, true) + inv.TRRef.T(".", true));

                        inv.AddItemToInventory(itemName, 1, "Loading");

                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Always gives one base reward, each with a one-in-three chance: Lumber,
                    // Blocks or a Builder's Voucher. Then come independent extras: Lumber at 1 in
                    // 3, Blocks at 1 in 3 and a voucher at 1 in 6, so several can arrive at once.
                    if (card.cardName.Contains("Receive Random Building Materials"))
                    {
                        int rand = UnityEngine.Random.Range(0, 3);

                        if(rand == 0)
                        {
                            // Random.Range(2, 5) gives 2, 3 or 4, since the upper bound is
                            // exclusive.
                            inv.AddItemToInventory("Lumber", UnityEngine.Random.Range(2, 5));
                        }
                        else if(rand == 1)
                        {
                            inv.AddItemToInventory("Blocks", UnityEngine.Random.Range(2, 5));
                        }
                        else if (rand == 2)
                        {
                            inv.AddItemToInventory("Builder's Voucher", 1);
                        }

                        if (UnityEngine.Random.Range(0, 3) == 0)
                        {
                            // The extra amounts use Range(1, 5), so 1 to 4 items.
                            inv.AddItemToInventory("Lumber", UnityEngine.Random.Range(1, 5));
                        }

                        if (UnityEngine.Random.Range(0, 3) == 0)
                        {
                            inv.AddItemToInventory("Blocks", UnityEngine.Random.Range(1, 5));
                        }

                        if (UnityEngine.Random.Range(0, 6) == 0)
                        {
                            inv.AddItemToInventory("Builder's Voucher", 1);
                        }

                        inv.addPopUpToList("Card Pack", 0, true, "Receive Random Building Materials.");

                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Random.Range(0, 6) gives 0 to 5, so each of the six burgers has a one-in-six
                    // chance and exactly one is added.
                    if (card.cardName.Contains("Random Burger"))
                    {

                        int rand = UnityEngine.Random.Range(0, 6);

                        if (rand == 0)
                        {

                            inv.AddItemToInventory("Sloppy Joe", 1);

                        }
                        else if (rand == 1)
                        {

                            inv.AddItemToInventory("Beer Battered Fish Burger", 1);

                        }
                        else if (rand == 2)
                        {

                            inv.AddItemToInventory("Crispy Chicken Burger", 1);

                        }
                        else if (rand == 3)
                        {

                            inv.AddItemToInventory("Mini Burgers", 1);

                        }
                        else if (rand == 4)
                        {

                            inv.AddItemToInventory("Breakfast Burger", 1);

                        }
                        else if (rand == 5)
                        {

                            inv.AddItemToInventory("Miners Burger", 1);

                        }
                        inv.addPopUpToList("Card Pack", 0, true, "Random Burger.");

                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Pots spawn only outdoors, on grid cells around the player's truncated
                    // position.
                    if (card.cardName.Contains("Spawn Pots"))
                    {
                        if (!inv.ReturnTrueIfIndoors())
                        {
                            inv.addPopUpToList(card.cardName, 0, true, "Spawn Pots.", true);

                            inv.referenceAudioScript.PlaySFX("Player Level Up");

                            // The int cast truncates toward zero, so an x of 3.8 gives cell 3 and
                            // -2.7 gives -2.
                            int spawnX = (int)inv.playerReference.transform.position.x;

                            int spawnZ = (int)inv.playerReference.transform.position.z;

                            //8 pots around, randomized

                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX, spawnZ);
                            // Eight cells in all: the player's cell, its left and right
                            // neighbours, the three cells at z + 1, and the two diagonal cells at
                            // z - 1. Each pot is drawn from variants 1 to 13.
                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX - 1, spawnZ);
                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX + 1, spawnZ);
                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX, spawnZ + 1);
                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX - 1, spawnZ + 1);
                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX + 1, spawnZ + 1);
                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX - 1, spawnZ - 1);
                            inv.spawnFixtureOnGrid("Destructible Pot " + UnityEngine.Random.Range(1, 14), spawnX + 1, spawnZ - 1);
                        }
                        else
                        {
                            // Indoors the popup, sound and counter reset happen only when the
                            // counter is above 60. Both paths return before the destroy step, so
                            // the card is kept.
                            if (inv.clickDelayCounter > 60)
                            {
                                inv.addPopUpToList(card.cardName, 0, true, "Can't Use Spawn Pots Indoors.", true);

                                inv.referenceAudioScript.PlaySFX("Cant Craft Item");
                                inv.clickDelayCounter = 0;
                                return;
                            }

                            return;
                        }
                    }

                    // The enemy type is fixed, so this always spawns a Slime at the player's
                    // position.
                    if (card.cardName.Contains("Spawn Random Enemy"))
                    {
                        string enemyType = "Slime";

                        inv.addPopUpToList(card.cardName, 0, true, inv.TRRef.TRCS("Spawned Enemy", true) + " " + inv.TRRef.TRCS(enemyType, true) + inv.TRRef.TRCS(".", true) , true);

                        inv.referenceAudioScript.PlaySFX("Player Level Up");

                        inv.SpawnEnemyAtPosition(enemyType, inv.playerReference.transform.position);
                    }

                    // The popup is queued before ChangeOutfit is called.
                    if (card.cardName.Contains("Change Outfit"))
                    {
                        inv.addPopUpToList(card.cardName, 0, true, "Choose a new style!", true, 350);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");

                        inv.ChangeOutfit();
                    }

                    // Needs a baby, toddler or child. Otherwise a popup shows, the counter is
                    // reset and the method returns, so the card is kept.
                    if (card.cardName.Contains("Name Your Child"))
                    {
                        if (inv.YouHaveABaby || inv.YouHaveAToddler || inv.YouHaveAChild)
                        {
                            inv.StartCoroutine(inv.NameYourBaby_Coroutine(0.1f));
                            inv.referenceAudioScript.PlaySFX("Player Level Up");
                        }
                        else
                        {
                            inv.addPopUpToList(card.cardName, 0, true, "  " + inv.TRRef.TRCS("Your family's journey is still being written.", true), true);
                            inv.clickDelayCounter = 0;
                            return;
                        }

                    }

                    // Starts the naming coroutine with no precondition checked here.
                    if (card.cardName.Contains("Name Your Dog"))
                    {
                        inv.StartCoroutine(inv.NameYourDog_Coroutine());
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // With otherGender set, the female and male dateable lists are chosen 50/50.
                    // Otherwise a gender of exactly "Male" picks from the female list, and any
                    // other value picks from the male list.
                    if (card.cardName.Contains("Lover"))
                    {
                        string randomLover = "";

                        if (inv.playerStatsReference.otherGender)
                        {
                            if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                // Random.Range(0, Count) gives a valid index only for a non-empty
                                // list; with an empty list it returns 0 and indexing throws.
                                randomLover = ListOf_NPCNames_FemaleDateable[UnityEngine.Random.Range(0, ListOf_NPCNames_FemaleDateable.Count)];
                            }
                            else
                            {
                                randomLover = ListOf_NPCNames_MaleDateable[UnityEngine.Random.Range(0, ListOf_NPCNames_MaleDateable.Count)];
                            }
                        }
                        else
                        {
                            if (inv.playerStatsReference.gender.Equals("Male"))
                            {
                                randomLover = ListOf_NPCNames_FemaleDateable[UnityEngine.Random.Range(0, ListOf_NPCNames_FemaleDateable.Count)];
                            }
                            else
                            {
                                randomLover = ListOf_NPCNames_MaleDateable[UnityEngine.Random.Range(0, ListOf_NPCNames_MaleDateable.Count)];
                            }
                        }

                        // The affection increase is applied before the popup names the NPC.
                        inv.IncreaseAffectionOfNPCFromCard(randomLover);

                        inv.addPopUpToList(randomLover, 0, true, randomLover + " " + inv.TRRef.TRCS("Likes You More.", true));
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Adds 3 Bread with no popup, only the sound.
                    if (card.cardName.Contains("Free Loafs"))
                    {
                        string item = "Bread";//ITEM NAME

                        inv.AddItemToInventory(item, 3);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // A fixed 500 is added, matching the popup text.
                    if (card.cardName.Contains("Free Money"))
                    {
                        inv.playerStatsReference.addMoney(500);

                        inv.addPopUpToList(card.cardName, 0, true, "Received 500 Gold.", true);

                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Adds 3 Cow Manure with no popup.
                    if (card.cardName.Contains("Free Poops"))
                    {
                        string item = "Cow Manure";

                        inv.AddItemToInventory(item, 3);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // The bait item name comes from ReturnLargeWormItemName; three are added.
                    if (card.cardName.Contains("Free Fishing Bait"))
                    {
                        string item = inv.ReturnLargeWormItemName();

                        inv.AddItemToInventory(item, 3);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Plays a random song from the music children that have a clip. It counts
                    // those children first, then walks them again to turn the random pick into a
                    // child index.
                    if (card.cardName.Contains("Musical Card"))
                    {
                        int i = 0; //count valid songs
                        // Children without a clip are skipped, so only children with a clip count
                        // toward i.
                        for (int k = 0; k < inv.referenceAudioScript.musicRef.transform.childCount; k++)
                        {
                            if (inv.referenceAudioScript.musicRef.transform.GetChild(k).GetComponent<AudioSource>().clip != null)
                            {
                                i++;
                            }
                        }
                        // Example: clips at children 0, 2 and 5 give i = 3. A randomSong of 1
                        // passes child 0 (count goes to 1), then matches at child 2, so
                        // trueRandomSong is 2.
                        int randomSong = UnityEngine.Random.Range(0, i);
                        int randomSongTryCount = 0;
                        // Stays 0 when no child has a clip, since the second loop then never
                        // matches.
                        int trueRandomSong = 0;
                        for (int k = 0; k < inv.referenceAudioScript.musicRef.transform.childCount; k++)
                        {
                            if (inv.referenceAudioScript.musicRef.transform.GetChild(k).GetComponent<AudioSource>().clip != null)
                            {
                                if (randomSong == randomSongTryCount)
                                {
                                    trueRandomSong = k;
                                    break;
                                }
                                else
                                {
                                    randomSongTryCount++;
                                }
                            }
                        }

                        // Receives the child index k, not the position among children that have
                        // clips.
                        inv.referenceAudioScript.PlaySong(trueRandomSong);

                        inv.addPopUpToList(card.cardName, 0, true, "Playing Random Song.", true);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");

                    }

                    if (card.cardName.Contains("Cause Random Weather"))
                    {
                        inv.RandomizeWeatherFromCard();

                        inv.addPopUpToList(card.cardName, 0, true, "Caused Random Weather.", true);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Adds 3 Blocks and 3 Lumber with no popup.
                    if (card.cardName.Contains("Obtain Crafting Ingredients"))
                    {
                        string item = "Blocks";//ITEM NAME

                        inv.AddItemToInventory(item, 3);

                        item = "Lumber";//ITEM NAME

                        inv.AddItemToInventory(item, 3);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Picks from the full NPC name list rather than the dateable lists used by
                    // Lover; that list must be non-empty for the index to be valid.
                    if (card.cardName.Contains("More Affection"))
                    {
                        string randomLover = inv.ReturnList_ListOf_NPCNames()[UnityEngine.Random.Range(0, inv.ReturnList_ListOf_NPCNames().Count)];

                        inv.IncreaseAffectionOfNPCFromCard(randomLover);

                        inv.addPopUpToList(randomLover, 0, true, randomLover + " " + inv.TRRef.TRCS("Likes You More.", true));
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // The item name is built from translated text plus a number from 1 to 16
                    // (Range(1, 17)), so the item looked up depends on the translation output.
                    if (card.cardName.Contains("Cornucopia Piece"))
                    {
                        string item = inv.TRRef.TRCS("Cornucopia Fragment", true) + " " + UnityEngine.Random.Range(1, 17);//ITEM NAME

                        inv.AddItemToInventory(item, 1);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Gives the player 999 HP. If the pet holder has at least one child, only its
                    // first child's CreatureStats is restored, HP only.
                    if (card.cardName.Contains("Restore Hp"))
                    {
                        inv.playerStatsReference.gainHP(999);

                        if(inv.petsReference.transform.childCount >= 1)
                        {
                            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().restore(999, 0, 0);
                        }

                        inv.addPopUpToList(card.cardName, 0, true, "Restored HP.", true);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");

                    }

                    // Same pattern as Restore Hp, with 999 passed as the second restore argument.
                    if (card.cardName.Contains("Restore Energy"))
                    {
                        inv.playerStatsReference.gainEnergy(999);

                        if (inv.petsReference.transform.childCount >= 1)
                        {
                            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().restore(0, 999, 0);
                        }

                        inv.addPopUpToList(card.cardName, 0, true, "Restored Energy.", true);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // The Shield status goes to the player and, when present, to the first pet.
                    if (card.cardName.Contains("Gain Status Shield"))
                    {
                        inv.playerStatsReference.CauseStatusEffect("Shield");

                        if (inv.petsReference.transform.childCount >= 1)
                        {
                            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Shield");
                        }

                        inv.addPopUpToList(card.cardName, 0, true, "Gain Status Shield.", true);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }
                    // The Prickly status goes to the player and, when present, to the first pet.
                    if (card.cardName.Contains("Gain Status Prickly"))
                    {
                        inv.playerStatsReference.CauseStatusEffect("Prickly");

                        if (inv.petsReference.transform.childCount >= 1)
                        {
                            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().CauseStatusEffect("Prickly");
                        }

                        inv.addPopUpToList(card.cardName, 0, true, "Gain Status Prickly.", true);
                        inv.referenceAudioScript.PlaySFX("Player Level Up");
                    }

                    // Destroy the scratch card in the item get panel, if any
                    if (inv.scratchCardHolderRef.transform.childCount > 0)
                    {
                        // Destroy takes effect at the end of the frame, so the old child still
                        // counts as a child until then.
                        Destroy(inv.scratchCardHolderRef.transform.GetChild(0).gameObject);
                    }


                    // Logs every consumed card name for debugging.
                    Debug.Log("Card Name: " + card.cardName);

                    // Reached only when no earlier return ran, so refused effects above leave the
                    // card in place.
                    Destroy(card.gameObject);
                }//handle Scratch Cards
                else if (card != null && card.cardName.Contains("Scratch Card"))
                {
                    // Scratch cards are consumed on any consume press past the delay, whether held
                    // or in a normal slot.
                    inv.addPopUpToList(card.cardName, 0, true, "Scratch Card Consumed", true);

                    // Destroy the scratch card in the item get panel, if any
                    if (inv.scratchCardHolderRef.transform.childCount > 0)
                    {
                        Destroy(inv.scratchCardHolderRef.transform.GetChild(0).gameObject);
                    }


                    Debug.Log("Card Name: " + card.cardName);



                    // All nine backgrounds are hidden first, so only the one matching this card is
                    // shown afterwards.
                    inv.ScratchCard_RegularCardBG_DigAndWin_Ref.SetActive(false);
                    inv.ScratchCard_RegularCardBG_FunInTheWoods_Ref.SetActive(false);
                    inv.ScratchCard_RegularCardBG_FarmingFantasy_Ref.SetActive(false);
                    inv.ScratchCard_RegularCardBG_BigHaul_Ref.SetActive(false);
                    inv.ScratchCard_RegularCardBG_TropicalEscape_Ref.SetActive(false);
                    inv.ScratchCard_RegularCardBG_SnowyParadise_Ref.SetActive(false);
                    inv.ScratchCard_RegularCardBG_CornucopiaOfAbundance_Ref.SetActive(false);
                    inv.ScratchCard_PickAShellCardBG_Ref.SetActive(false);
                    inv.ScratchCard_RecipeCardBG_Ref.SetActive(false);

                    // Recipe cards get bonus mini areas only, Pick a Shell cards get none, and the
                    // seven regular types get both.
                    bool shouldHaveMiniCardPlates = false;

                    bool shouldHaveMiniCardBonusPlates = false;

                    // Spawn the appropriate ScratchCardPrefab as a child RectTransform, centered in the ScratchCardHolder

                    if (card.cardName.Contains("Cooking Recipe"))
                    {
                        // Created at the origin and then parented. SetParent keeps the world
                        // position, so the local position is zeroed to center the card in the
                        // holder. The card name is assigned before SetScratchCard runs.
                        GameObject scratchCardPrefab = Instantiate(inv.recipeScratchCardPrefab, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_RecipeCardBG_Ref.SetActive(true);
                        shouldHaveMiniCardBonusPlates = true;

                        // Each type marks its own entry: 0 for recipe, 1 for Pick a Shell, and 2
                        // to 8 for the regular types in the order checked here. The array needs at
                        // least nine entries.
                        inv.TRYEVERYSCRATCHCARD[0] = true;
                    }

                    else if (card.cardName.Contains("Pick a Shell"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.pickAShellScratchCardPrefab, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_PickAShellCardBG_Ref.SetActive(true);
               
                        // Pick a Shell sets neither mini-area flag, so no mini areas are created
                        // for it.
                        inv.TRYEVERYSCRATCHCARD[1] = true;
                    }

                    else if (card.cardName.Contains("Dig And Win"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.scratchCardPrefab_DigAndWin, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        // The regular types repeat this pattern with their own prefab, background
                        // and array entry.
                        inv.ScratchCard_RegularCardBG_DigAndWin_Ref.SetActive(true);
                        shouldHaveMiniCardPlates = true;
                        shouldHaveMiniCardBonusPlates = true;

                        inv.TRYEVERYSCRATCHCARD[2] = true;
                    }

                    else if (card.cardName.Contains("Fun In The Woods"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.scratchCardPrefab_FunInTheWoods, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_RegularCardBG_FunInTheWoods_Ref.SetActive(true);
                        shouldHaveMiniCardPlates = true;
                        shouldHaveMiniCardBonusPlates = true;

                        inv.TRYEVERYSCRATCHCARD[3] = true;
                    }

                    else if (card.cardName.Contains("Farming Fantasy"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.scratchCardPrefab_FarmingFantasy, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_RegularCardBG_FarmingFantasy_Ref.SetActive(true);
                        shouldHaveMiniCardPlates = true;
                        shouldHaveMiniCardBonusPlates = true;

                        inv.TRYEVERYSCRATCHCARD[4] = true;
                    }

                    else if (card.cardName.Contains("Big Haul"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.scratchCardPrefab_BigHaul, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_RegularCardBG_BigHaul_Ref.SetActive(true);
                        shouldHaveMiniCardPlates = true;
                        shouldHaveMiniCardBonusPlates = true;

                        inv.TRYEVERYSCRATCHCARD[5] = true;
                    }

                    else if (card.cardName.Contains("Tropical Escape"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.scratchCardPrefab_TropicalEscape, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_RegularCardBG_TropicalEscape_Ref.SetActive(true);
                        shouldHaveMiniCardPlates = true;
                        shouldHaveMiniCardBonusPlates = true;

                        inv.TRYEVERYSCRATCHCARD[6] = true;
                    }

                    else if (card.cardName.Contains("Snowy Paradise"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.scratchCardPrefab_SnowyParadise, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_RegularCardBG_SnowyParadise_Ref.SetActive(true);
                        shouldHaveMiniCardPlates = true;
                        shouldHaveMiniCardBonusPlates = true;

                        inv.TRYEVERYSCRATCHCARD[7] = true;
                    }

                    else if (card.cardName.Contains("Cornucopia Of Abundance"))
                    {
                        GameObject scratchCardPrefab = Instantiate(inv.scratchCardPrefab_CornucopiaOfAbundance, Vector3.zero, Quaternion.identity);
                        scratchCardPrefab.transform.SetParent(inv.scratchCardHolderRef.transform);

                        scratchCardPrefab.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

                        scratchCardPrefab.GetComponent<SetupScratchCard>().cardName = card.cardName;
                        scratchCardPrefab.GetComponent<SetupScratchCard>().SetScratchCard();

                        inv.ScratchCard_RegularCardBG_CornucopiaOfAbundance_Ref.SetActive(true);
                        shouldHaveMiniCardPlates = true;
                        shouldHaveMiniCardBonusPlates = true;

                        inv.TRYEVERYSCRATCHCARD[8] = true;
                    }

                    //Check if all scratch cards have been done
                    bool hasDoneAllScratchCards = true;

                    // Check each element of the boolean array
                    for (int i = 0; i < inv.TRYEVERYSCRATCHCARD.Length; i++)
                    {
                        // The flag stays true only if every entry is true; the first false entry
                        // clears it and ends the loop.
                        if (!inv.TRYEVERYSCRATCHCARD[i])
                        {
                            // If any element is false, set flag to false and break out of the loop
                            hasDoneAllScratchCards = false;
                            break;
                        }
                    }

                    // Follows shouldHaveMiniCardPlates directly.
                    bool showMiniCards = false;

                    // Check if the scratch card is different from Recipe and Pick a Shell
                    if (shouldHaveMiniCardPlates)
                    {
                        showMiniCards = true;
                    }

                    // Removes only the first existing mini-area child. Destroy is deferred, so the
                    // old instance and the new one coexist until the end of the frame.
                    if (inv.scratchCardMiniAreasHolderRef.transform.childCount > 0)
                    {
                        Destroy(inv.scratchCardMiniAreasHolderRef.transform.GetChild(0).gameObject);
                    }

                    if (showMiniCards)
                    {
                        // Centered in its holder the same way as the scratch card prefab above.
                        GameObject go = Instantiate(inv.MiniScratchAreasPrefabRef, Vector3.zero, Quaternion.identity);
                        go.transform.SetParent(inv.scratchCardMiniAreasHolderRef.transform);

                        go.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                    }

                    // Follows shouldHaveMiniCardBonusPlates directly.
                    bool showMiniCardsBonus = false;

                    if (shouldHaveMiniCardBonusPlates)
                    {
                        showMiniCardsBonus = true;
                    }

                    // Same replace-then-create step for the bonus mini areas.
                    if (inv.scratchCardMiniAreasHolderRef_Bonus.transform.childCount > 0)
                    {
                        Destroy(inv.scratchCardMiniAreasHolderRef_Bonus.transform.GetChild(0).gameObject);
                    }

                    if (showMiniCardsBonus)
                    {
                        GameObject go = Instantiate(inv.MiniScratchAreasPrefabRef_Bonus, Vector3.zero, Quaternion.identity);
                        go.transform.SetParent(inv.scratchCardMiniAreasHolderRef_Bonus.transform);

                        go.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                    }


                    inv.referenceAudioScript.PlaySFX("Consume Scratch Card");


                    // The inventory card is destroyed only after the scratch panel is built from
                    // its name.
                    Destroy(card.gameObject);


                    // The panel is opened first, then the close button is hidden and the auto
                    // button shown.
                    inv.OpenCloseScratchCardMenu(true);

                    inv.CloseScratchCardGUIButtonRef.SetActive(false);
                    inv.ScratchCardAutoButtonRef.SetActive(true);
                }

            }

            // Runs on every call with the consume input set, even when the counter was still below
            // the delay or no card matched. Early returns above skip it and set the counter
            // themselves.
            inv.clickDelayCounter = 0;
        }
    }
}
