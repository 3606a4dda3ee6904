/*
 * Advances and settles quests on the cards in the active card slots when gameplay reports progress
 * for a card name. The method first refreshes card bonuses, then walks the slots in child order
 * and acts only on a matching card that is not already flagged, picking a path by its name. The
 * paths are one-shot bonus cards that finish on a single report, tutorial chains that read
 * progress from inventory or world state and queue the next tutorial card, accumulating tutorial
 * and special quests, NPC cards, monster quests and generic quests. A finished card is flagged,
 * often moved under toBeDestroyedReference, and destroyed, so it cannot pay out twice before Unity
 * removes it. Every path except the early returns ends by starting a delayed second bonus refresh.
 */
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using MoreMountains.Feedbacks;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Called with the exact name of a card whose condition just happened and the amount of
    /// progress it made. questValueToAdd defaults to 1, and that value alone lets the one-shot
    /// bonus cards below finish without checking questReq. Leaving the slot loop with break still
    /// reaches the delayed bonus refresh after the loop. Leaving with return skips it.
    /// </summary>
    public void AddToCardQuestValue(string cardName, int questValueToAdd = 1, int questType = 0)
    {
        // While the camera's parent object name lacks "Character", any "Misc Quest" card is
        // dropped before any work, including both bonus refreshes. With the camera under such an
        // object these cards go through the normal checks and usually end in the generic "Quest"
        // branch at the bottom.
        if (!cam.transform.parent.name.Contains("Character") && cardName.Contains("Misc Quest"))
        {
            return;
        }

        // While DestroyingAllGameData is set, nothing happens at all: no card is scanned, rewarded
        // or destroyed, and no delayed refresh is started.
        if (!DestroyingAllGameData)
        {
            // Recomputes the active card bonuses from the slots as they are before this call
            // removes anything. The delayed refresh after the loop is the one that sees the result
            // of this call.
            Update_ActiveCardBonuses();

            // Each child of referenceTo_ActiveCardSlots is a slot holding a card as its first
            // child. Cards destroyed inside the loop stay in the hierarchy until Unity processes
            // Destroy later in the frame, so childCount does not shrink during the scan. Every
            // branch that destroys a card is followed by break or return, so at most one card is
            // completed per call, even when two slots hold the same name.
            for (int i = 0; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
            {


                // Empty slots are skipped, and only the first child of a filled slot is read.
                if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount != 0)
                {
                    // Every field used below lives on this Card component: cardName, questValue,
                    // questReq, questDescription and the destroy flag.
                    var CardInHand = referenceTo_ActiveCardSlots.transform.GetChild(i).transform.GetChild(0).GetComponent<Card>();

                    // Matching is exact and case-sensitive on cardName. The flag excludes a card
                    // that an earlier call in the same frame already completed and destroyed but
                    // that Unity has not yet removed. Without it, that card would be matched and
                    // rewarded again.
                    if (CardInHand.cardName.Equals(cardName) && !CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards)
                    {

                        // A call with the default amount of 1 finishes any card in the list below
                        // at once, without comparing against questReq or touching questValue. For
                        // other amounts these names go on to the questReq comparison. Several of
                        // them have no branch there, for example Restore Hp, Restore Energy,
                        // Shield, the Triple and Double yield cards, and Vegetables Skip Sprout
                        // Phase.
                        if (questValueToAdd == 1)
                        {

                            // Names are matched exactly. A one-shot card that is not in this list,
                            // such as "Drop Tiny Bombs With Bombs", can only finish through the
                            // questReq comparison further down.
                            if (cardName.Equals("Harvest Next Fruit At 5x Yield")
                                || cardName.Equals("Harvest Next Berry At 5x Yield")
                                || cardName.Equals("Harvest Next Vegetable At 5x Yield")
                                || cardName.Equals("Conserve Next Crafting Ingredients")
                                || cardName.Equals("Next Fishing Catch Bonus Item")
                                || cardName.Equals("Next Fishing Catch Bonus Treasure")
                                || cardName.Equals("Next Herb Found Is Rare")
                                || cardName.Equals("Earn Money After Cooking Next Meal")
                                || cardName.Equals("Recycle Next Food Eaten")
                                || cardName.Equals("Get Double From Next Vending Machine")
                                || cardName.Equals("Plants Skip Next Growth Phase")
                                || cardName.Equals("Plants Automatically Watered Overnight")
                                || cardName.Equals("Restore Hp")
                                || cardName.Equals("Restore Energy")
                                || cardName.Equals("Shield")
                                || cardName.Equals("Instakill Regular Enemy")
                                || cardName.Equals("Auto Revive")
                                || cardName.Equals("Vegetables Skip Sprout Phase")
                                || cardName.Equals("Conserve Next Crafting Ingredients")
                                || cardName.Equals("Recycle Next Food Eaten")
                                || cardName.Equals("Revive At Full Hp")
                                || cardName.Equals("Revive At Full Energy")
                                || cardName.Equals("Plants Skip Next Growth Phase")
                                || cardName.Equals("Instantly Snag")
                                || cardName.Equals("Triple Crystallizer Yield")
                                || cardName.Equals("Triple Fishing Yield")
                                || cardName.Equals("Triple Crafting Yield")
                                || cardName.Equals("Double Refining Yield")
                                || cardName.Equals("Triple Refining Yield"))
                            {
                                // This is the completion feedback shared by the bonus paths: the
                                // "Completed Card Quest" sound, then a popup keyed by the card
                                // name.
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                // Each piece goes through TRRef.T separately and the pieces are
                                // joined with spaces, so the order "Completed, name, Card." stays
                                // the same in every language.
                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                // The flag is set before Destroy because Destroy takes effect only
                                // later in the frame. Until then the card is still a child of its
                                // slot and could be matched again.
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                // break ends the slot scan, so later slots are not examined, but
                                // the delayed bonus refresh after the loop still runs.
                                break;
                            }
                        }

                        //Normal
                        if (questValueToAdd >= CardInHand.questReq)
                        {

                            //Every Card Will Go HERE
                            //Do Individual Card Stuff, Play Card SFX, Play Animation, etc...
                            //Then Destroy The Card Afterwards

                            if (CardInHand.cardName.Equals("Next Herb Found Is Rare"))
                            {
                                // This branch and the ones after it, through the vending machine
                                // card, sit inside a check that the single amount passed in
                                // already reaches questReq. questValue is neither read nor
                                // increased there. With questReq 2, a call with 2 completes the
                                // card at once, while a call with 1 skips this whole group. Every
                                // name here except "Special Ability Tutorial", "Player Recover
                                // Energy When Passing Out" and "Drop Tiny Bombs With Bombs" also
                                // appears in the amount-1 list above. So for those listed names
                                // this group matters only when the amount is not 1.
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            //Reward: Bomb Item
                            if (CardInHand.cardName.Equals("Special Ability Tutorial"))
                            {
                                // "Special Ability Tutorial" is not in the amount-1 list, so it
                                // finishes here only when one report meets questReq. Otherwise its
                                // name, which contains "Tutorial", sends it on to the tutorial
                                // accumulation block further down.
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                // Unlike the translated messages around it, this message is a
                                // fixed English string that is not passed through TRRef.T.
                                string MessageText = "Great job using your Special Ability!";
                                addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                // The same random bomb name is used for the inventory grant and
                                // for the reward popup that follows, so the two always agree.
                                string itemName = Return_RandomNormalBombName();
                                AddItemToInventory(itemName, 1);

                                //Print MESSAGE
                                addPopUpToList(itemName, 1, true, TRRef.T("Rewarded") + " " + TRRef.T(itemName) + TRRef.T("!"), true, 500, false);

                                // No follow-up tutorial card is queued on this path, so this
                                // tutorial ends when the card is destroyed.
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            // This name is also in the amount-1 list, so this branch only sees the
                            // card when a single report larger than 1 meets questReq. An example
                            // is an amount of 2 against a questReq of 2.
                            if (CardInHand.cardName.Equals("Plants Automatically Watered Overnight"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            // "Player Recover Energy When Passing Out" and the tiny bombs card
                            // below are not in the amount-1 list. These two branches are the only
                            // places in this method that name them.
                            if (CardInHand.cardName.Equals("Player Recover Energy When Passing Out"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Drop Tiny Bombs With Bombs"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            // The branches from here down to the vending machine card repeat names
                            // from the amount-1 list. They finish the same way, sound, popup,
                            // flag, destroy and break, but only when a single report of a
                            // different amount meets questReq.
                            if (CardInHand.cardName.Equals("Next Fishing Catch Bonus Item"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Next Fishing Catch Bonus Treasure"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Instantly Snag"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            // The order of these checks does not change the result: each name
                            // matches one branch here, and every branch ends with break.
                            if (CardInHand.cardName.Equals("Instakill Regular Enemy"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Auto Revive"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            //Revive At Full Hp
                            if (CardInHand.cardName.Equals("Revive At Full Hp"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            //Revive At Full Energy
                            if (CardInHand.cardName.Equals("Revive At Full Energy"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Harvest Next Vegetable At 5x Yield"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Harvest Next Fruit At 5x Yield"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Harvest Next Berry At 5x Yield"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Plants Skip Next Growth Phase"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Conserve Next Crafting Ingredients"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Recycle Next Food Eaten"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            if (CardInHand.cardName.Equals("Earn Money After Cooking Next Meal"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }

                            // If no name in this group matches, or the amount is below questReq,
                            // control falls through to the tutorial checks with the card still in
                            // its slot and questValue unchanged.
                            if (CardInHand.cardName.Equals("Get Double From Next Vending Machine"))
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);
                                break;
                            }
                        }


                        // Growing Tutorial A takes its progress from the inventory, not from the
                        // amount reported. questValue is overwritten with the exact count of
                        // "Plant Fibre", so each call only triggers a recount. With questReq 5 and
                        // 3 fibres held the card shows 3/5. After picking up two more it completes
                        // on the next call.
                        if (CardInHand.cardName.Equals("Growing Tutorial A"))
                        {
                            GrowingTutorialQuestLine_PlantFiber = ReturnNumberOfExactItemInInventory("Plant Fibre");

                            CardInHand.questValue = GrowingTutorialQuestLine_PlantFiber;

                            // DebugText prints progress as "name: description value/req." after
                            // every recount, whether or not the card completes.
                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                // Tutorial steps use the "Unlocked Achievement 4" sound, while the
                                // bonus and quest cards use "Completed Card Quest".
                                referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                string MessageText = "Well done! You've gathered enough Plant Fibre!";
                                addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                // The blueprint is both shown above the player's head and added to
                                // the inventory. The next step, "Growing Tutorial B", is started
                                // as a coroutine with AddSpecificCardDelayTime rather than being
                                // added directly inside this slot scan.
                                AddItemAboveHead("Compost Bin Blueprint");
                                AddItemToInventory("Compost Bin Blueprint", 1);
                                StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial B", true));

                                // Moving the card under toBeDestroyedReference takes effect
                                // immediately, whereas Destroy waits until later in the frame.
                                // After the move the card is no longer a child of any active slot,
                                // so code that walks the slots in the meantime does not find it.
                                CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);

                                break;
                            }
                        }

                        if (CardInHand.cardName.Equals("Growing Tutorial I"))
                        {

                            GrowingTutorialQuestLine_VegetablesShipped = ReturnNumberOfVegetablesShipped() + GrowingTutorialQuestLine_AlreadyVegetablesShipped;

                            CardInHand.questValue = GrowingTutorialQuestLine_VegetablesShipped;

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                referenceAudioScript.PlaySFX("Unlocked Achievement 4");
                                string MessageText = "Amazing! You've shipped enough vegetables!";

                                addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                AddItemToInventory("Apple Tree Sapling", 1);
                                AddItemToInventory("Card Pack", 1);
                                AddItemToInventory("Scratch Card Pack", 1);

                                StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Fishing Tutorial X", true));
                                StartCoroutine(OpenPopupTutorial_IEnumerator(0.2f, 120));

                                CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);

                                break;
                            }
                        }


                        // Produce Tutorial A counts "Stone" with ReturnNumberOfItemInInventory,
                        // whereas the Plant Fibre and Log steps use
                        // ReturnNumberOfExactItemInInventory. questValue again becomes the held
                        // count, not a running total.
                        if (CardInHand.cardName.Equals("Produce Tutorial A"))
                        {
                            ProcessingTutorialQuestLine_Stone = ReturnNumberOfItemInInventory("Stone");

                            CardInHand.questValue = ProcessingTutorialQuestLine_Stone;

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                referenceAudioScript.PlaySFX("Unlocked Achievement 4");
                                string MessageText = "Furnace Blueprint has been added to you backpack!";
                                AddItemAboveHead("Furnace Blueprint");
                                AddItemToInventory("Furnace Blueprint", 1);
                                // Here the popup is keyed by "Furnace Blueprint" instead of the
                                // card name, and it passes 600 rather than 500 as its fifth
                                // argument.
                                addPopUpToList("Furnace Blueprint", 1, true, MessageText, true, 600);

                                StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Produce Tutorial B", true));

                                CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);

                                break;
                            }
                        }


                        // Produce Tutorial D repeats the inventory-count pattern with the exact
                        // "Log" count. On success it grants the saw blueprint and queues "Produce
                        // Tutorial E".
                        if (CardInHand.cardName.Equals("Produce Tutorial D"))
                        {

                            ProcessingTutorialQuestLine_Log = ReturnNumberOfExactItemInInventory("Log");

                            CardInHand.questValue = ProcessingTutorialQuestLine_Log;

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                referenceAudioScript.PlaySFX("Unlocked Achievement 4");
                                string MessageText = "Great work! Now, where shall we place that saw?";

                                addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                AddItemAboveHead("Saw Blueprint");
                                AddItemToInventory("Saw Blueprint", 1);
                                StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Produce Tutorial E", true));

                                CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);

                                break;
                            }
                        }


                        // Fishing Tutorial X measures progress by the bait count from
                        // ReturnNumberOfFishingBaitInInventory. Its completion grants no item and
                        // only queues "Fishing Tutorial Y".
                        if (CardInHand.cardName.Equals("Fishing Tutorial X"))
                        {
                            ProcessingTutorialQuestLine_FishingBait = ReturnNumberOfFishingBaitInInventory();

                            CardInHand.questValue = ProcessingTutorialQuestLine_FishingBait;

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                referenceAudioScript.PlaySFX("Unlocked Achievement 4");
                                string MessageText = "Excellent! You've found the perfect bait. Let's go fishing!";

                                addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Fishing Tutorial Y", true));

                                CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);

                                break;
                            }
                        }

                        // Produce Tutorial G reads world state instead of a count. questValue
                        // becomes 1 once ShippingBinRepaired is true, and otherwise keeps its
                        // stored value. With questReq 1, the card therefore finishes on the first
                        // call after the repair.
                        if (CardInHand.cardName.Equals("Produce Tutorial G"))
                        {
                            if (ShippingBinRepaired)
                            {
                                CardInHand.questValue = 1;
                            }

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                referenceAudioScript.PlaySFX("Unlocked Achievement 4");
                                string MessageText = "Incredible! You've repaired the Shipping Bin! Our operations are now in full swing!";

                                addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                // Completing G hands over to the growing chain by queuing "Growing
                                // Tutorial A". The chains run in this order: produce A to G, then
                                // growing A to I, then fishing X and Y.
                                StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial A", true));

                                AddItemToInventory("Card Pack", 1);
                                AddItemToInventory("Scratch Card Pack", 1);

                                clickDelayCounter = -100;

                                CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);

                                break;
                            }
                        }



                        // These cards accumulate progress across calls: names containing "Get
                        // Married", "Tutorial" or "Shipping Bin", or containing both "Demo" and
                        // "Quest". Because this test comes before the generic "Quest" branch,
                        // names such as "Roadblock Tutorial Quest" and "Demo Quest" are handled
                        // here and never reach it.
                        if (cardName.Contains("Get Married") ||
                            cardName.Contains("Tutorial") ||
                            cardName.Contains("Shipping Bin") ||
                            (cardName.Contains("Demo") && cardName.Contains("Quest")))

                        {


                            // The running total is kept on the Card component between calls. For
                            // example, with questReq 4 and questValue 3, a report of 1 brings it
                            // to 4 and the card completes below.
                            CardInHand.questValue += questValueToAdd;

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");


                            // When the total is met, only the exact names checked below produce a
                            // completion. If it is met but no name matches, the card stays in its
                            // slot and execution continues to the NPC, monster and generic checks.
                            if (CardInHand.questValue >= CardInHand.questReq)
                            {


                                // Demo Quest and the tutorial chain steps leave with break, so the
                                // delayed bonus refresh still runs for them.
                                if (CardInHand.cardName.Equals("Demo Quest"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Masterfully Conquered the Demo! The real adventure begins now...";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                // Roadblock, Bombs and Get Married leave with return instead of
                                // break. That skips the delayed Update_ActiveCardBonuses after the
                                // loop, so only the refresh at the start has run for these.
                                if (CardInHand.cardName.Equals("Roadblock Tutorial Quest"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Bravo! You've successfully cleared all obstacles!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    return;
                                }

                                if (CardInHand.cardName.Equals("Bombs Tutorial Quest"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Explosively awesome! All obstacles are cleared!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    return;
                                }

                                // Get Married plays "Unlocked Achievement 3" instead of the
                                // "Unlocked Achievement 4" sound the tutorial steps use.
                                if (CardInHand.cardName.Equals("Get Married"))
                                {

                                    referenceAudioScript.PlaySFX("Unlocked Achievement 3");


                                    string MessageText = "Warmest Congratulations! You're married now! Isn't love beautiful?";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    return;
                                }

                                // Growing Tutorial B through H form a chain in which each
                                // completion queues the next letter, from C up to I, after
                                // AddSpecificCardDelayTime. Progress for these steps comes only
                                // from the amounts reported to this method, not from inventory
                                // counts.
                                if (CardInHand.cardName.Equals("Growing Tutorial B"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Fantastic Job! You've placed your first compost bin!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial C", true));


                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Growing Tutorial C"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Your first compost batch is good to go!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial D", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Growing Tutorial D"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Look at that soil! Beautifully tilled and ready for seeds!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial E", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                // Besides queuing F, step E grants 5 "Wild Root Seeds" and a
                                // "Magnifying Glass" and sets gotMagnifyingGlass.
                                if (CardInHand.cardName.Equals("Growing Tutorial E"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Soil's enriched. Let the planting begin!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);
                                    AddItemToInventory("Wild Root Seeds", 5);
                                    AddItemToInventory("Magnifying Glass", 1);
                                    gotMagnifyingGlass = true;
                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial F", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Growing Tutorial F"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Your seeds are nestled in the earth, ready to sprout!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial G", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Growing Tutorial G"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Soil's soaked! Ready for growth.";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial H", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Growing Tutorial H"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Taste success! You've harvested your hard-earned bounty.";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Growing Tutorial I", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                // Produce Tutorial B, C, E and F queue C, D, F and G respectively.
                                // Steps A and D complete earlier in this method through inventory
                                // counts.
                                if (CardInHand.cardName.Equals("Produce Tutorial B"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Furnace ready! Let the melting begin.";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Produce Tutorial C", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Produce Tutorial C"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    // "4 Stones" is fixed message text. The actual requirement is
                                    // the card's questReq.
                                    string MessageText = "Stone Master! You've expertly processed 4 Stones!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Produce Tutorial D", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Produce Tutorial E"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Blueprint Wonder! Your saw is ready to slice and dice!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Produce Tutorial F", true));

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                if (CardInHand.cardName.Equals("Produce Tutorial F"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Got lumber. Now, let's fix that bin.";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    StartCoroutine(AddSpecificCard_IEnumerator(AddSpecificCardDelayTime, "Produce Tutorial G", true));

                                    // ShippingBinRepairAllowed is set before
                                    // Load_ShippingBinRepairAllowedState is called, so that call
                                    // runs with the flag already true. Step G then waits for
                                    // ShippingBinRepaired.
                                    ShippingBinRepairAllowed = true;

                                    Load_ShippingBinRepairAllowedState();

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                // Fishing Tutorial Y ends the fishing chain: it grants two card
                                // packs and queues no further card.
                                if (CardInHand.cardName.Equals("Fishing Tutorial Y"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Fishing Phenomenon! You've caught 3 fish!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    AddItemToInventory("Card Pack", 1);
                                    AddItemToInventory("Scratch Card Pack", 1);

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }

                                // Fishing Tutorial B completes with a message only, with no item
                                // reward and no next card.
                                if (CardInHand.cardName.Equals("Fishing Tutorial B"))
                                {
                                    referenceAudioScript.PlaySFX("Unlocked Achievement 4");

                                    string MessageText = "Treasure Hunter! You've reeled in a treasure chest!";
                                    addPopUpToList(CardInHand.cardName, 1, true, MessageText, true, 500);

                                    CardInHand.transform.SetParent(toBeDestroyedReference.transform);
                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }
                            }
                            else
                            {
                                // Reached when the running total is still below questReq. The scan
                                // stops here, so no later slot is examined on this call and the
                                // NPC, monster and generic checks are skipped for this card.
                                break;
                            }
                        }


                        /// NPCS
                        if (ListOf_NPCNames2.Contains(cardName))
                        {
                            // Cards whose name is in ListOf_NPCNames2 complete on any call,
                            // whatever questReq is. questValue is increased just before the card
                            // is destroyed.
                            CardInHand.questValue += questValueToAdd;

                            referenceAudioScript.PlaySFX("Completed Card Quest");

                            string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                            addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                            // The reward is a treasure chest spawned at the player's current
                            // position, followed by an increase of the completed card quest count.
                            SpawnTreasureChestOnTerrain(playerReference.transform.position, 100);

                            IncreaseNumberOfCardQuestsComplete();

                            CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                            Destroy(CardInHand.gameObject);
                            break;
                        }


                        //Card Quest
                        if (cardName.Contains("Monster") && cardName.Contains("Quest"))
                        {
                            // Monster quests, named with both "Monster" and "Quest", accumulate
                            // like the tutorial cards. For example, with questReq 10 and
                            // questValue 9, a report of 2 gives 11 and completes the card. The
                            // block always ends with break, whether or not the card completed.
                            CardInHand.questValue += questValueToAdd;

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                // "Monster Slaying Quest" does not contain the substring "Monster
                                // Quest", so at most one of these two branches runs for a given
                                // name. This first branch has no break of its own and relies on
                                // the break after the block.
                                if (cardName.Equals("Monster Slaying Quest"))
                                {
                                    referenceAudioScript.PlaySFX("Completed Card Quest");

                                    string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                    addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                    SpawnTreasureChestOnTerrain(playerReference.transform.position, 100);

                                    IncreaseNumberOfCardQuestsComplete();

                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);
                                }

                                if (cardName.Contains("Monster Quest"))
                                {
                                    referenceAudioScript.PlaySFX("Completed Card Quest");

                                    string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                    // For names containing "Monster Quest" the popup is keyed by
                                    // "Quest" rather than the card name, and it passes 215 and an
                                    // extra false argument.
                                    addPopUpToList("Quest", 1, true, CardQuestMessage, true, 215, false);

                                    SpawnTreasureChestOnTerrain(playerReference.transform.position, 100);

                                    IncreaseNumberOfCardQuestsComplete();

                                    CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                    Destroy(CardInHand.gameObject);

                                    break;
                                }
                            }

                            break;
                        }

                        // Any other name containing "Quest" lands here once the earlier categories
                        // have passed it, for example a "Misc Quest" card when the camera sits
                        // under a Character object. Progress accumulates, completion gives the
                        // same sound, popup, chest and counter as the NPC path, and the block
                        // breaks either way.
                        if (cardName.Contains("Quest"))
                        {
                            CardInHand.questValue += questValueToAdd;

                            DebugText(cardName + ": " + CardInHand.questDescription + " " + CardInHand.questValue + "/" + CardInHand.questReq + ".");

                            if (CardInHand.questValue >= CardInHand.questReq)
                            {
                                referenceAudioScript.PlaySFX("Completed Card Quest");

                                string CardQuestMessage = TRRef.T("Completed") + " " + TRRef.T(cardName) + " " + TRRef.T("Card.");
                                addPopUpToList(cardName, 1, true, CardQuestMessage, true, 500);

                                SpawnTreasureChestOnTerrain(playerReference.transform.position, 100);

                                IncreaseNumberOfCardQuestsComplete();

                                CardInHand.flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = true;
                                Destroy(CardInHand.gameObject);

                                break;
                            }

                            break;
                        }
                    }

                }
            }
            // This second refresh runs through Delay_Update_ActiveCardBonuses with 0.1f instead of
            // immediately, because Destroy does not remove cards until later in the frame. The
            // refresh at the start ran before any card was removed.
            StartCoroutine(Delay_Update_ActiveCardBonuses(0.1f));
        }
    }

}
