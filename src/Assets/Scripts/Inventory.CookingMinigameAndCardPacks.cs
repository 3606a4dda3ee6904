/*
 * Opens and closes the cooking pot screen and turns card pack items into cards.
 * OpenCookingMinigame and CloseCookingMinigame swap the cooking GUI for the normal player GUI and
 * set gameState; calling open while the screen is already shown closes it instead. OpenCardPack
 * counts opened packs for achievements and finds the lowest-index empty child of
 * referenceTo_CardSlots. It instantiates CardPrefab there, fills the Card from one of the name
 * lists (by a weighted roll or by pack type), and then removes one pack from the item's stack.
 * ReturnCardDescription and ReturnCardQuestReq map a card name to its progress label and target
 * count, and OpenCardPack reads both while filling quest cards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using System.Security.Cryptography;
using Random = UnityEngine.Random;
using System.Linq;
using System.Linq.Expressions;
using Torvatra.WelroRex;

public partial class Inventory : MonoBehaviour
{


    /// <summary>
    /// Only OpenCardPack uses this reference, and achievements are unlocked only while its
    /// GameObject is active.
    /// </summary>
    public SteamStatsAndAchievements SteamStatsAndAchievementsRef;
    /// <summary>
    /// Name of the pot placed in the cooking slot. When it is non-empty, OpenCookingMinigame shows
    /// the pot water and positions its line.
    /// </summary>
    public string CookingPotNameInSlot = "";
    /// <summary>
    /// Parent whose direct children are the card slots. A slot counts as free when it has no child
    /// of its own, and OpenCardPack parents each new card to one free slot.
    /// </summary>
    public GameObject referenceTo_CardSlots;
    /// <summary>
    /// Raised at the very start of each OpenCardPack call, before the free-slot check. A call
    /// refused because the card inventory is full still counts toward the 10, 25 and 100
    /// thresholds.
    /// </summary>
    public int NumberOfCardPacksOpened = 0;
    public GameObject RecipePageNormalGoBackButton;
    /// <summary>
    /// OpenCookingMinigame shows this normal close button and the normal go-back button, and hides
    /// both back-to-NPC-info variants, so the recipe book leads back to the cooking screen.
    /// </summary>
    public GameObject CloseRecipeBookButtonRef;
    public GameObject CloseRecipeBookButtonRef_BackToNPCINFO;
    public GameObject CloseRecipeBookButtonRef_BackToNPCINFO_FromSecondPage;
    /// <summary>
    /// When true, OpenCardPack skips the pack-opening sound but still shows its popup. Nothing in
    /// this file sets it away from false.
    /// </summary>
    bool muteOpeningCardSFX = false;




    /// <summary>
    /// Toggles the cooking screen. Opening it hides the player, quest and pet GUIs and switches off
    /// and hides furniture edit mode. A call while the cooking GUI is already active closes it
    /// instead, and any call is ignored unless clickDelayCounter is above 15.
    /// </summary>
    public void OpenCookingMinigame()
    {
        if (clickDelayCounter > 15)
        {
            if (isDemo == true)
            {
                // In the demo only a popup is shown. Setting clickDelayCounter to -30 puts it well
                // under the gate of 15, so further calls do nothing until it exceeds 15 again.
                addPopUpToList("Player Face", 1, true, "This isn't available in the Demo..", true, 215, false);
                clickDelayCounter = -30;
                return;
            }

            // The active state of the cooking GUI is the only thing that decides between opening
            // and closing.
            if (referenceToCookingSystemGUI.activeSelf)
            {
                CloseCookingMinigame();
                return;
            }

            closeAllMenus(false);

            referenceToCookingSystemGUI.SetActive(true);
            UpdateCookingContainerSFXLoop();

            // gameState 900 is set while the cooking screen is open; CloseCookingMinigame puts it
            // back to 50.
            gameState = 900;
            referenceTo_ScalingCanvasCookingPotSlot.SetActive(true);
            // With a pot name stored, the water object is shown and its line is placed 0.1 above
            // cookingWaterHeight. For example, a height of 1.5 puts the line at local y 1.6. With
            // no pot name, the water is left as it was.
            if (CookingPotNameInSlot.Equals("") == false)
            {
                referenceToCookingPotWater.transform.gameObject.SetActive(true);
                referenceTo_CookingWaterManager.referenceTo_waterLine.transform.localPosition = new Vector3(0, referenceTo_CookingWaterManager.cookingWaterHeight + 0.1f, 0);
            }
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);
            CloseRecipeBookButtonRef.SetActive(true);
            CloseRecipeBookButtonRef_BackToNPCINFO.SetActive(false);
            CloseRecipeBookButtonRef_BackToNPCINFO_FromSecondPage.SetActive(false);
            RecipePageNormalGoBackButton.SetActive(true);
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
        }
    }

    /// <summary>
    /// Reverses OpenCookingMinigame: restores gameState 50 and re-shows the player, quest and pet
    /// GUIs. Unlike the open path, it has no click-delay check, and it neither hides the water
    /// object nor touches furniture edit mode or the recipe book buttons.
    /// </summary>
    public void CloseCookingMinigame()
    {
        closeAllMenus(true);
        referenceToCookingSystemGUI.SetActive(false);
        gameState = 50;
        referenceTo_ScalingCanvasCookingPotSlot.SetActive(false);
        referenceToPlayerGUI.SetActive(true);
        referenceToQuestDisplay.SetActive(true);
        petGUIReference.SetActive(true);
    }

    /// <summary>
    /// Uses one pack from tempItemData's stack to create one card in the first free card slot.
    /// cardPackType 0 rolls across every card group by weight, 1 draws any scratch card, 2 any
    /// quest from cardList7, and 10 always the scratch card at index 3. No branch here gives a name
    /// or sprite for other values. With no free slot, a failure sound and popup play and the stack
    /// is left untouched.
    /// </summary>
    public void OpenCardPack(ItemData tempItemData, int cardPackType = 0)
    {
        //When the player opens a cardpac
        NumberOfCardPacksOpened++;
        // These checks run on every call, not just when a threshold is first crossed. Once the
        // count reaches 10, every later open calls UnlockAchievement again, and from 100 onward
        // all three calls are made each time.
        if (NumberOfCardPacksOpened >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[31]);
        }
        if (NumberOfCardPacksOpened >= 25 && SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[32]);
        }
        if (NumberOfCardPacksOpened >= 100 && SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[33]);
        }

        bool cardFound = false;
        Transform targetCardSlotTransform = null;
        // Walking from the last child down to the first and overwriting the target at each empty
        // slot leaves the lowest-index empty slot. For example, with slots 0 and 1 filled and
        // slots 2 and 4 empty, the loop sets slot 4 and then slot 2, so slot 2 is used.
        for (int i = referenceTo_CardSlots.transform.childCount - 1; i >= 0; i--)
        {
            if (referenceTo_CardSlots.transform.GetChild(i).transform.childCount <= 0)
            {
                targetCardSlotTransform = referenceTo_CardSlots.transform.GetChild(i);
                cardFound = true;
            }
        }

        if (cardFound == true)
        {
            // The card is spawned at the world origin and then parented. Its local position and
            // scale are reset afterwards so it sits centred at unit scale inside the slot,
            // whatever the parent's transform.
            GameObject newCard = Instantiate(CardPrefab, Vector3.zero, Quaternion.identity);
            newCard.transform.SetParent(targetCardSlotTransform);
            var currentTransform = newCard.GetComponent<RectTransform>();
            currentTransform.localPosition = new Vector3(0f, 0f, 0f);
            currentTransform.localScale = new Vector3(1f, 1f, 1f);

            // Default lifetime of 10080 minutes, which is seven days. Some branches below override
            // it, and branches that do not set it keep this value.
            newCard.GetComponent<Card>().minutesRemaining = 10080;
            // Each count is both the weight of its group in the roll and the index range drawn
            // from its list. A name added to a list without raising its count here is never drawn,
            // and a count larger than its list would index past its end.
            int totalCardNumberRarity1 = 141;
            int totalCardNumberRarity2 = 35;
            int totalCardNumberRarity3 = 9;
            int totalCardNumberRarity4 = 50;
            int totalCardNumberRarity5 = 48;

            int totalCardNumberRarityQuest1 = 12;
            int totalCardNumberRarityQuest2 = 20;
            int totalCardNumberRarityQuest3 = 5;
            if (cardPackType == 0)
            {
                // The roll runs from 0 to 319, because the eight counts sum to 320 and
                // Random.Range excludes its upper bound for integers. As the checks are written,
                // the bands are: 0–140 first list, 141–175 second, 176–185 scratch cards, 186–235
                // villagers, 236–283 strongest bonuses, 284–295 cardList6, 296–315 cardList7 and
                // 316–319 boss quests. For example, a roll of 200 fails the first three checks and
                // lands in the villager band.
                int randCard = Random.Range(0, totalCardNumberRarity1 + totalCardNumberRarity2 + totalCardNumberRarity3 + totalCardNumberRarity4 + totalCardNumberRarity5 + totalCardNumberRarityQuest1 + totalCardNumberRarityQuest2 + totalCardNumberRarityQuest3);
                if (randCard < totalCardNumberRarity1)
                {
                    int tempImageNumber = 0;
                    // A second, uniform roll picks the card within the chosen group. In this group
                    // the sprite index equals the list index.
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarity1);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList[rand];
                    tempCard.bonusValue = 0;
                    tempImageNumber = rand;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                    newCard.GetComponent<Card>().minutesRemaining = 10080;
                }
                else if (randCard < totalCardNumberRarity1 + totalCardNumberRarity2)
                {
                    int tempImageNumber = 0;
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarity2);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList2[rand];
                    tempCard.bonusValue = 0;
                    // Each group's sprites sit at a fixed offset in cardSprites: 0, 200, 300, 400,
                    // 500, 600, 650 and 700. For example, cardList2 index 5 uses sprite 305, so
                    // cardSprites must hold every group at its offset.
                    tempImageNumber = rand + 300;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                    // For this one card, the label from ReturnCardDescription ("Enemies Defeated")
                    // is replaced with "Monsters Defeated".
                    if (tempCard.cardName.Equals("Monster Slaying Quest"))
                    {
                        tempCard.questDescription = "Monsters Defeated";
                    }
                    newCard.GetComponent<Card>().minutesRemaining = 10080;
                }
                else if (randCard <= totalCardNumberRarity1 + totalCardNumberRarity2 + totalCardNumberRarity3)
                {
                    int tempImageNumber = 0;
                    // Scratch cards drawn by the roll keep the seven-day default, since this
                    // branch sets no lifetime.
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarity3);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList3[rand];
                    tempCard.bonusValue = 0;
                    tempImageNumber = rand + 400;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                }
                else if (randCard <= totalCardNumberRarity1 + totalCardNumberRarity2 + totalCardNumberRarity3 + totalCardNumberRarity4)
                {
                    int tempImageNumber = 0;
                    // Villager cards get their description from the cardList4 fallback in
                    // ReturnCardDescription: a translated sentence asking the player to talk to
                    // that villager.
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarity4);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList4[rand];
                    tempCard.bonusValue = 0;
                    tempImageNumber = rand + 500;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                    newCard.GetComponent<Card>().minutesRemaining = 10080;
                }
                else if (randCard <= totalCardNumberRarity1 + totalCardNumberRarity2 + totalCardNumberRarity3 + totalCardNumberRarity4 + totalCardNumberRarity5)
                {
                    int tempImageNumber = 0;
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarity5);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList5[rand];
                    tempCard.bonusValue = 0;
                    tempImageNumber = rand + 200;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                    // Two bonus cards in this group last one day (1440 minutes). Every other card
                    // in the group lasts seven days.
                    if (tempCard.cardName.Equals("Infinite Energy"))
                    {
                        tempCard.minutesRemaining = 1440;
                    }
                    else if (tempCard.cardName.Equals("Pet Has Infinite Interaction Energy"))
                    {
                        tempCard.minutesRemaining = 1440;
                    }
                    else
                    {
                        tempCard.minutesRemaining = 10080;
                    }
                }
                else if (randCard <= totalCardNumberRarity1 + totalCardNumberRarity2 + totalCardNumberRarity3 + totalCardNumberRarity4 + totalCardNumberRarity5 + totalCardNumberRarityQuest1)
                {
                    int tempImageNumber = 0;
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarityQuest1);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList6[rand];
                    tempCard.bonusValue = 0;
                    tempImageNumber = rand + 600;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    // The final quest target comes from ReturnCardQuestReq, which returns 1 for
                    // any name it does not list. The progress label comes from
                    // ReturnCardDescription, which returns an empty string for unlisted names.
                    tempCard.questReq = 1;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                    tempCard.questReq = ReturnCardQuestReq(tempCard.cardName);
                    newCard.GetComponent<Card>().minutesRemaining = 10080;
                }
                else if (randCard <= totalCardNumberRarity1 + totalCardNumberRarity2 + totalCardNumberRarity3 + totalCardNumberRarity4 + totalCardNumberRarity5 + totalCardNumberRarityQuest1 + totalCardNumberRarityQuest2)
                {
                    int tempImageNumber = 0;
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarityQuest2);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList7[rand];
                    tempCard.bonusValue = 0;
                    tempImageNumber = rand + 700;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    tempCard.questReq = 1;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                    tempCard.questReq = ReturnCardQuestReq(tempCard.cardName);
                    newCard.GetComponent<Card>().minutesRemaining = 10080;
                }
                else if (randCard <= totalCardNumberRarity1 + totalCardNumberRarity2 + totalCardNumberRarity3 + totalCardNumberRarity4 + totalCardNumberRarity5 + totalCardNumberRarityQuest1 + totalCardNumberRarityQuest2 + totalCardNumberRarityQuest3)
                {
                    int tempImageNumber = 0;
                    int rand = UnityEngine.Random.Range(0, totalCardNumberRarityQuest3);
                    Card tempCard = newCard.GetComponent<Card>();
                    tempCard.cardName = cardList8[rand];
                    tempCard.bonusValue = 0;
                    tempImageNumber = rand + 650;
                    newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                    tempCard.imageNumber = tempImageNumber;
                    tempCard.packName = tempItemData.itemName;
                    tempCard.questValue = 0;
                    tempCard.questReq = 1;
                    tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                    tempCard.questReq = ReturnCardQuestReq(tempCard.cardName);
                    // Boss quest cards last four times the default, 40320 minutes.
                    newCard.GetComponent<Card>().minutesRemaining = 10080 * 4;
                }
            }
            else if (cardPackType == 1)
            {
                int tempImageNumber = 0;
                // Pack type 1 draws any of the nine scratch cards with equal chance, unlike their
                // small band in the weighted roll. No description is set, and the seven-day
                // default lifetime is kept.
                int rand = UnityEngine.Random.Range(0, totalCardNumberRarity3);
                Card tempCard = newCard.GetComponent<Card>();
                tempCard.cardName = cardList3[rand];
                tempCard.bonusValue = 0;
                tempImageNumber = rand + 400;
                newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                tempCard.imageNumber = tempImageNumber;
                tempCard.packName = tempItemData.itemName;
                tempCard.questValue = 0;
            }
            else if (cardPackType == 2)
            {
                int tempImageNumber = 0;
                // Pack type 2 draws uniformly among the 20 quest entries. It uses the same sprite
                // offset of 700 and the same description and target lookups as the weighted quest
                // branch, and keeps the default lifetime.
                int rand = UnityEngine.Random.Range(0, totalCardNumberRarityQuest2);
                Card tempCard = newCard.GetComponent<Card>();
                tempCard.cardName = cardList7[rand];
                tempCard.bonusValue = 0;
                tempImageNumber = rand + 700;
                newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                tempCard.imageNumber = tempImageNumber;
                tempCard.packName = tempItemData.itemName;
                tempCard.questValue = 0;
                tempCard.questReq = 1;
                tempCard.questDescription = ReturnCardDescription(tempCard.cardName);
                tempCard.questReq = ReturnCardQuestReq(tempCard.cardName);
            }
            else if (cardPackType == 10)
            {
                int tempImageNumber = 0;
                // Pack type 10 always gives list index 3, so it uses sprite 403, with no random
                // draw.
                int rand = 3;
                Card tempCard = newCard.GetComponent<Card>();
                tempCard.cardName = cardList3[rand];
                tempCard.bonusValue = 0;
                tempImageNumber = rand + 400;
                newCard.GetComponent<Image>().sprite = cardSprites[tempImageNumber + 0];
                tempCard.imageNumber = tempImageNumber;
                tempCard.packName = tempItemData.itemName;
                tempCard.questValue = 0;
            }

            // The sound and the popup below run only when a card was actually placed.
            if (muteOpeningCardSFX == false)
            {
                referenceAudioScript.PlaySFX("Open Card Pack", default, 0.5f, 1f);
            }

            // Scratch card names contain "Scratch Card", so their popup reads the name plus
            // "Received."; every other card gets "Card Received." The name and the suffix are
            // translated separately through TRRef.TRCS and then joined with a space.
            if (newCard.GetComponent<Card>().cardName.Contains("Scratch Card"))
            {
                CreateNewPopup(newCard.GetComponent<Card>().cardName, 1, true, TRRef.TRCS(newCard.GetComponent<Card>().cardName, true) + " " + TRRef.TRCS("Received.", true), true, 215, true);
            }
            else
            {
                CreateNewPopup(newCard.GetComponent<Card>().cardName, 1, true, TRRef.TRCS(newCard.GetComponent<Card>().cardName, true) + " " + TRRef.TRCS("Card Received.", true), true, 215, true);
            }

            // The count label is shown while 2 or more packs remain and cleared at 1. For example,
            // 3 becomes 2 and shows "2"; 2 becomes 1 and shows nothing; 1 becomes 0, which
            // destroys the item object and calls SetAsNotItemIsPickedUp(null).
            tempItemData.stackAmt--;
            tempItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempItemData.stackAmt.ToString();
            if (tempItemData.stackAmt <= 1)
            {
                tempItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
            }

            if (tempItemData.stackAmt <= 0)
            {
                Destroy(tempItemData.transform.gameObject);
                SetAsNotItemIsPickedUp(null);
            }
        }
        else
        {
            // With no free slot, no card is created and the stack is unchanged, but
            // NumberOfCardPacksOpened has already been raised.
            referenceAudioScript.PlaySFX("Cannot Place Card", default, 0.5f, 1f);
            CreateNewPopup(tempItemData.itemName, 1, true, "Card Inventory is Full.", true, 215, true);
        }
    }


    /// <summary>
    /// Returns the progress label shown for a quest card. The checks run top to bottom and the
    /// first matching name wins. Fixed labels come back untranslated, while a villager name from
    /// cardList4 yields a "Talk to &lt;name&gt; for a Reward" sentence built from translated parts.
    /// Any other name, including every bonus and scratch card, gives an empty string.
    /// </summary>
    string ReturnCardDescription(string tCardName)
    {
        if (tCardName.Equals("Monster Quest"))
        {
            return "Enemies Defeated";
        }
        if (tCardName.Equals("Monster Slaying Quest"))
        {
            return "Enemies Defeated";
        }
        if (tCardName.Equals("Mining Quest"))
        {
            return "Rocks Broken";
        }
        if (tCardName.Equals("Foraging Quest"))
        {
            return "Weeds Scythed";
        }
        if (tCardName.Equals("Tilling Quest"))
        {
            return "Used Hoe";
        }
        if (tCardName.Equals("Logging Quest"))
        {
            return "Trees Chopped";
        }
        if (tCardName.Equals("Watering Quest"))
        {
            return "Soil Watered";
        }
        if (tCardName.Equals("Gardening Quest"))
        {
            return "Harvested";
        }
        if (tCardName.Equals("Animal Quest"))
        {
            return "Animals Cared For";
        }
        if (tCardName.Equals("Fishing Quest"))
        {
            return "Fish Caught";
        }
        if (tCardName.Equals("Monster Quest"))
        {
            return "Enemies Beaten";
        }
        if (tCardName.Equals("Bomb Quest"))
        {
            return "Blown Up";
        }
        if (tCardName.Equals("Racing Quest"))
        {
            return "Races Won";
        }
        if (tCardName.Equals("Cooking Quest"))
        {
            return "Recipes Cooked";
        }
        if (tCardName.Equals("Refining Quest"))
        {
            return "Refined";
        }
        if (tCardName.Equals("Minigame Quest"))
        {
            return "Minigames Played";
        }
        if (tCardName.Equals("Social Quest"))
        {
            return "Characters Chatted With";
        }
        if (tCardName.Equals("Shop Quest"))
        {
            return "Items Purchased";
        }
        if (tCardName.Equals("Auction Quest"))
        {
            return "Auctioned";
        }
        if (tCardName.Equals("Crafting Quest"))
        {
            return "Items Crafted";
        }
        if (tCardName.Equals("Shipping Quest"))
        {
            return "Items Shipped";
        }
        if (tCardName.Equals("Misc Quest"))
        {
            return "Actions Completed";
        }
        if (tCardName.Equals("Bat Eye Monster Quest"))
        {
            return "Bat Eyes Defeated";
        }
        if (tCardName.Equals("Crab Monster Quest"))
        {
            return "Crabs Defeated";
        }
        if (tCardName.Equals("Spider Monster Quest"))
        {
            return "Spiders Defeated";
        }
        if (tCardName.Equals("Mucker Monster Quest"))
        {
            return "Muckers Defeated";
        }
        if (tCardName.Equals("Ogre Monster Quest"))
        {
            return "Ogres Defeated";
        }
        if (tCardName.Equals("Rock Tender Monster Quest"))
        {
            return "Rock Tenders Defeated";
        }
        if (tCardName.Equals("Slime Monster Quest"))
        {
            return "Slimes Defeated";
        }
        if (tCardName.Equals("Squid Monster Quest"))
        {
            return "Squids Defeated";
        }
        if (tCardName.Equals("Walking Stump Monster Quest"))
        {
            return "Walking Stumps Defeated";
        }
        if (tCardName.Equals("Spooky Stump Monster Quest"))
        {
            return "Spooky Stumps Defeated";
        }
        if (tCardName.Equals("Magic Skeleton Monster Quest"))
        {
            return "Magic Skeletons Defeated";
        }
        if (tCardName.Equals("Skeleton Monster Quest"))
        {
            return "Skeletons Defeated";
        }

        if (tCardName.Equals("Spider Boss Monster Quest"))
        {
            return "Spider Boss Defeated";
        }
        if (tCardName.Equals("Lava Crab Boss Monster Quest"))
        {
            return "Lava Crab Boss Defeated";
        }
        if (tCardName.Equals("Slime Boss Monster Quest"))
        {
            return "Slime Boss Defeated";
        }
        if (tCardName.Equals("Ogre Boss Monster Quest"))
        {
            return "Ogre Boss Defeated";
        }
        if (tCardName.Equals("Squid Boss Monster Quest"))
        {
            return "Squid Boss Defeated";
        }
        // The villager lookup is reached only after every fixed quest name has failed to match.
        if (cardList4.Contains(tCardName))
        {
            return TRRef.TRCS("Talk to", true) + " " + TRRef.TRCS(tCardName, true) + " " + TRRef.TRCS("for a Reward", true);
        }
        return "";
    }

    /// <summary>
    /// Returns how many actions a quest card needs. General quests need 1, 3, 10, 25 or 50;
    /// single-monster quests need 5; boss quests need 1. Any name not listed also gets 1, so the
    /// boss entries return the same value as the fallback.
    /// </summary>
    int ReturnCardQuestReq(string tCardName)
    {
        if (tCardName.Equals("Mining Quest"))
        {
            return 25;
        }
        if (tCardName.Equals("Foraging Quest"))
        {
            return 25;
        }
        if (tCardName.Equals("Tilling Quest"))
        {
            return 25;
        }
        if (tCardName.Equals("Logging Quest"))
        {
            return 25;
        }
        if (tCardName.Equals("Watering Quest"))
        {
            return 25;
        }
        if (tCardName.Equals("Gardening Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Animal Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Fishing Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Monster Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Bomb Quest"))
        {
            return 25;
        }
        if (tCardName.Equals("Racing Quest"))
        {
            return 1;
        }
        if (tCardName.Equals("Cooking Quest"))
        {
            return 3;
        }
        if (tCardName.Equals("Refining Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Minigame Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Social Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Shop Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Auction Quest"))
        {
            return 3;
        }
        if (tCardName.Equals("Crafting Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Shipping Quest"))
        {
            return 10;
        }
        if (tCardName.Equals("Misc Quest"))
        {
            return 50;
        }
        if (tCardName.Equals("Bat Eye Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Crab Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Eight Leg Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Mucker Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Ogre Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Rock Tender Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Slime Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Squeaker Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Squid Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Walking Stump Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Spooky Stump Monster Quest"))
        {
            return 5;
        }
        if (tCardName.Equals("Spider Boss Monster Quest"))
        {
            return 1;
        }
        if (tCardName.Equals("Lava Crab Boss Monster Quest"))
        {
            return 1;
        }
        if (tCardName.Equals("Slime Boss Monster Quest"))
        {
            return 1;
        }
        if (tCardName.Equals("Squid Boss Monster Quest"))
        {
            return 1;
        }
        if (tCardName.Equals("Ogre Boss Monster Quest"))
        {
            return 1;
        }
        return 1;
    }

    /// <summary>
    /// Each instance must carry RectTransform, Card and Image components, because OpenCardPack
    /// reads all three from every new card.
    /// </summary>
    public GameObject CardPrefab;



    /// <summary>
    /// Root of the cooking screen. Its active state tells OpenCookingMinigame whether to open or
    /// close.
    /// </summary>
    public GameObject referenceToCookingSystemGUI;
    /// <summary>
    /// Supplies the water line transform and cookingWaterHeight used to place that line when the
    /// screen opens.
    /// </summary>
    public CookingWater_Manager referenceTo_CookingWaterManager;
    /// <summary>
    /// Shown by OpenCookingMinigame only when a pot name is stored. CloseCookingMinigame does not
    /// hide it.
    /// </summary>
    public GameObject referenceToCookingPotWater;

    /// <summary>
    /// List index i uses sprite i, and the roll draws from this list only for values 0 to 140.
    /// </summary>
    List<string> cardList = new List<string> // 141: the lasting bonuses (Update_ActiveCardBonuses) and the plain one-use cards
    {
        "Jump Higher", "Run Faster", "Jump Further", "Less Gravity", "More Pickaxe Drops", "Increased Pickaxe Speed", "Pickaxe Conserve Energy",
        "More Mining Drops", "More Pickaxe Bonus Items", "More Bonus Gems", "Player Glow", "Find More Gold", "Random Torch Color", "Brighter Torch",
        "More Axe Bonus Items", "More Axe Drops", "Increased Axe Speed", "Axe Conserve Energy", "More Logging Drops", "More Scythe Drops",
        "Scythe Conserve Energy", "Increased Scythe Speed", "Find More Rare Herbs", "Chance To Find Better Seeds", "Find More Herbs",
        "Watering Can Conserve Energy", "Increased Watering Can Speed", "Watering Can Conserve Water", "Increased Hoe Speed", "Hoe Conserve Energy",
        "Hoe Find More Worms", "Hoe Find More Insects", "More Mound Bonus Items", "Hoe More Beetles", "Hoe More Fossils", "Conserve Tool Special Tp",
        "Bonus Tool Tp Gain", "More Items From Pots", "More Gold From Pots", "Player Recover Energy When Passing Out", "More Rare Items From Pots",
        "Underwater Air Bubbles Last Longer", "Drop Tiny Bombs With Bombs", "Slot Machines Half Price Per Spin", "Chance To Conserve Energy",
        "Fishing Conserve Energy", "Increased Fish Biting Chance", "More Fishing Treasure", "Larger Fish Chance", "Less Chance Losing Bait",
        "Larger Fish", "Greater Chance Of Rare Fish", "Night Fishing Bonus", "More Rare Fish", "Glowing Fishing Bait", "More Game Fish",
        "More Sharks", "More Jellies", "Chance To Catch Extra Fishing Bait", "Bigger Fishing Bearings", "Catch Metallic Items Fishing",
        "Free Fishing Bait", "More Enemy Damage More Drops", "More Enemy Drops", "Weaker Enemies", "Attack Damage", "Chance Of Bonus Attack Damage",
        "Critical Hit Chance", "Critical Hit Damage", "Restore Hp", "Restore Energy", "Gain Status Shield", "Chance To Take No Damage",
        "Bomb Resistant", "Gain Status Prickly", "Animal Brush Is More Effective", "Milking More Effective", "Farm Animal Poops More",
        "Pets Are Weather Resistant Overnight", "Higher Chance Of Rare Racing Competitor", "Pets Gains Skill Ups Faster", "Larger Milk",
        "Racing Restore Energy", "Racing Recover Energy Faster", "Racing Faster Sprint", "Racing Better Prizes", "Pet Racing Speed",
        "Increased Bomb Damage", "Increased Bomb Radius", "Bomb Recycle Chance", "To Drop Two Bombs As One", "Chance To Find Bombs With Bonus",
        "Take Less Bomb Damage", "Chance At Larger Vegetable Harvesting", "Chance To Conserve Seeds", "Chance For Trees To Age Faster",
        "Chance For Bushes To Age Faster", "Chance For Vegetables To Age Faster", "Harvest More Berries", "Compost Is More Effective",
        "Chance To Earn Money When Harvesting Crops", "Plant Growth Increases Compost Levels", "Faster Refining Time",
        "Chance To Recycle Crafting Ingredients", "Chance To Conserve All Crafting Ingredients", "Refine Ingots Faster",
        "Receive Random Building Materials", "Store Discount", "General Store Discount", "Barn Shop Discount", "Bakery Discount",
        "Gardening Shop Discount", "Saplings Cost Less", "Auctioned Items Sell For More", "Less Competition Bidding On Auctions",
        "Earn More Tickets From Arcade Games", "Cheaper Arcade Prizes", "Small Refund On All Purchases", "Vending Machine Partial Refunds",
        "More Effective Food", "More Valuable Cooked Dishes", "Chance to Increase Compost Quality", "Shield", "Change Weather To Sunny",
        "Change Weather To Sunny Snowy", "Change Weather To Cloudy", "Change Weather To Cloudy Snowy", "Change Weather To Rainy",
        "Change Weather To Cloudy Rainy", "Change Weather To Thunder Storm", "Change Weather To Blizzard", "Change Outfit", "Random Burger",
        "Spawn Pots", "Spawn Random Enemy", "Free Loafs", "Free Money", "Free Poops", "Musical Card", "Cause Random Weather",
        "Obtain Crafting Ingredients",
    };
    /// <summary>
    /// Entries use sprites 300 onward. The first entry also gets its description replaced after
    /// lookup.
    /// </summary>
    List<string> cardList2 = new List<string> // 35: the rarer one-use cards (warps, festivals, birthdays, family) and the monster slaying quest
    {
        "Monster Slaying Quest", "Cherry Blossom Festival", "Spring Planting Festival", "Fireworks Festival", "Summer Beach Dance Festival",
        "Rare Animal Auction Festival", "Racing Tournament Festival", "Cow Festival", "Sunflower Harvest Dance Festival", "Christmas Festival",
        "New Years Festival", "Ramen Eating Festival", "Winter Festival", "Secret Festival", "Fishing Festival", "Chicken Festival", "Farm Warp",
        "Home Warp", "Town Warp", "Barn Warp", "Beach Warp", "Beach Caves Warp", "Forest Warp", "Mountain Warp", "Change Birthday To Spring",
        "Change Birthday To Summer", "Change Birthday To Fall", "Change Birthday To Winter", "Name Your Child", "Name Your Dog", "Lover",
        "Cornucopia Piece", "More Affection", "Receive Gift", "Charge All Electrical Fixtures",
    };
    /// <summary>
    /// Entry i uses sprite 400 + i. Pack types 1 and 10 draw only from this list.
    /// </summary>
    List<string> cardList3 = new List<string> // 9: the scratch cards (the cooking recipe card is the cooking pack's, number 3)
    {
        "Pick a Shell Scratch Card", "Dig And Win Scratch Card", "Fun In The Woods Scratch Card", "Cooking Recipe Scratch Card",
        "Farming Fantasy Scratch Card", "Big Haul Scratch Card", "Tropical Escape Scratch Card", "Snowy Paradise Scratch Card",
        "Cornucopia Of Abundance Scratch Card",
    };
    /// <summary>
    /// Entries use sprites 500 onward. Membership in this list is also what makes
    /// ReturnCardDescription return its talk-to sentence.
    /// </summary>
    List<string> cardList4 = new List<string> // 50: talk to a villager for a reward (the villagers of the collection list)
    {
        "Kyoko", "Brianna", "Rees", "Penelope", "Versailles", "Sierra", "Naomi", "Kerrin", "Andre", "Phillip", "Thomas", "Byron", "Eugene", "Magnus",
        "Taru", "Vincent", "Richard", "Tsuyoshi", "Simon", "Roger", "Aderly", "Rufus", "Stanley", "Wyatt", "Mr. Fuji", "Argus", "Harold", "Finn",
        "Camellia", "Daphne", "Noela", "Gertrude", "Anastasia", "Sakura", "Kaho", "Lindsay", "Rose", "Kyuri", "Guma", "Winter", "Quinn", "Nancy",
        "Boo", "Charlotte", "Bradley", "Mia", "Munger", "Sayaka", "Pickle", "Hanako",
    };
    /// <summary>
    /// Entries use sprites 200 onward. Two of them, the infinite energy cards, get a one-day
    /// lifetime instead of seven days.
    /// </summary>
    List<string> cardList5 = new List<string> // 48: the strongest bonuses
    {
        "Double Jump", "Twin Mining Bonus Drops", "Twin Logging Bonus Drops", "Next Herb Found Is Rare", "Plants Automatically Watered Overnight",
        "Infinite Energy", "Bottle Of Luck", "Lucky Clover", "Breathe Underwater", "Next Fishing Catch Bonus Item",
        "Next Fishing Catch Bonus Treasure", "Instantly Snag", "Instakill Regular Enemy", "Auto Revive", "Lots Of Critical Hits On Regular Enemies",
        "Lava Proof", "Revive At Full Hp", "Revive At Full Energy", "Pet Has Infinite Interaction Energy", "Double Poop",
        "Racing Double Consolation Prizes", "Luckier Racing", "Harvest Next Fruit At 5x Yield", "Harvest Next Berry At 5x Yield",
        "Chance At Double Vegetable Harvesting", "Chance At Double Fruit Harvesting", "Chance At Double Berry Harvesting",
        "Chance At Triple Vegetable Harvesting", "Chance At Triple Fruit Harvesting", "Chance At Triple Berry Harvesting",
        "Harvest Next Vegetable At 5x Yield", "Vegetables Skip Sprout Phase", "Plants Skip Next Growth Phase", "Conserve Next Crafting Ingredients",
        "Chance For Double Refining Yield", "Chance For Triple Refining Yield", "Get Double From Next Vending Machine", "Recycle Next Food Eaten",
        "Earn Money After Cooking Next Meal", "Halved Refining Time", "Triple Crystallizer Yield", "Triple Fishing Yield", "Triple Crafting Yield",
        "Double Refining Yield", "Triple Refining Yield", "Slime Slayer", "Bomb As Bait", "Player Gains Skill Ups Faster",
    };
    /// <summary>
    /// Entries use sprites 650 onward and last four times the default lifetime. ReturnCardQuestReq
    /// gives each of them a target of 1.
    /// </summary>
    List<string> cardList8 = new List<string> // 5: the boss monster quests
    {
        "Spider Boss Monster Quest", "Lava Crab Boss Monster Quest", "Slime Boss Monster Quest", "Ogre Boss Monster Quest",
        "Squid Boss Monster Quest",
    };
}
