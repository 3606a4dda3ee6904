/*
 * Places game cards into inventory or active card slots and fills in their data. AddSpecificCard
 * drives the flow. It first refuses a card that an active cardList9 card or a completion flag
 * blocks, then starts a tutorial popup for certain names. It looks for the first empty slot, picks
 * a bonus of 5 or 1 from list membership, and hands off to LoadCardToSlot. LoadCardToSlot
 * instantiates CardPrefab under the chosen slot, copies the values onto its Card component, and
 * overrides the quest fields for known names when the slot is active. Both methods rely on the
 * slot containers' child order, where child index is the slot number, and on the three name lists
 * declared here.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using MoreMountains.Feedbacks;
using UnityEngine.UI;
using TMPro;
using Pathfinding;
using IngameDebugConsole;
using Steamworks;
using System;
using Newtonsoft.Json;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Flags read by AddSpecificCard. While any active slot holds a cardList9 card, a set flag
    /// makes a request for the matching gemstone card return without adding anything.
    /// </summary>
    public bool completed_Cutscene_GrapeGemstoneFruitQuest6;
    public bool completed_Cutscene_BlackberryGemstoneFruitQuest3;
    public bool completed_Cutscene_PearGemstoneFruitQuest4;
    /// <summary>
    /// Checked by AddSpecificCard against the name "Fig Gemstone" in the same way as the completion
    /// flags.
    /// </summary>
    public bool boughtFigGemstone;
    public bool completed_Cutscene_LemonGemstoneFruitQuest2;
    public bool completed_Cutscene_PineappleGemstoneFruitQuest2;
    public bool completed_Cutscene_StrawberryGemstoneFruitQuest6;



    /// <summary>
    /// Builds one card under child slotNumber of either referenceTo_ActiveCardSlots or
    /// referenceTo_CardSlots. The caller must pick an empty slot, because nothing here checks for
    /// an existing card. The optional quest arguments are stored as given. For active slots,
    /// recognised names then overwrite questDescription, questReq and minutesRemaining.
    /// </summary>
    public void LoadCardToSlot(int slotNumber, bool isActiveCardSlot, string cardName, float bonusValue, int minutesRemaining, string packName, int imageNumber, string questDescription = "", int questValue = 0, int questReq = 1, int questType = 0)
    {
        // Any exception is logged and swallowed, so the caller gets no signal. If the failure
        // happens after Instantiate, for example from a bad sprite index, the new card object
        // stays under the slot with only part of its data set.
        try
        {
            GameObject cardSlot;
            // slotNumber is a child index of the chosen container. An index past its child count
            // makes GetChild throw, which lands in the outer catch.
            if (!isActiveCardSlot)
            {
                cardSlot = referenceTo_CardSlots.transform.GetChild(slotNumber).gameObject;
            }
            else
            {
                cardSlot = referenceTo_ActiveCardSlots.transform.GetChild(slotNumber).gameObject;
            }
            // The card is parented to the slot at creation. AddSpecificCard's empty-slot search
            // later treats a slot with any child as occupied.
            GameObject G = Instantiate(CardPrefab, Vector3.zero, Quaternion.identity, cardSlot.transform);
            RectTransform rt = G.GetComponent<RectTransform>();
            // Position and scale are reset after parenting so the card sits at the slot's origin
            // at unit size.
            rt.localPosition = new Vector3(0, 0, 0);
            rt.localScale = new Vector3(1, 1, 1);
            // imageNumber indexes cardSprites directly, so it must be within that array's bounds.
            G.GetComponent<Image>().sprite = cardSprites[imageNumber];
            Card cardComponent = G.GetComponent<Card>(); ;
            // The rename happens before the name is stored and before the active-slot comparisons
            // below. A card passed as "Octopus Boss Monster Quest" therefore ends up stored and
            // matched as "Squid Boss Monster Quest".
            if (cardName.Equals("Octopus Boss Monster Quest"))
            {
                // Replace on Fly
                cardName = "Squid Boss Monster Quest";
            }
            cardComponent.cardName = cardName;
            cardComponent.bonusValue = bonusValue;
            cardComponent.minutesRemaining = minutesRemaining;
            cardComponent.packName = packName;
            cardComponent.imageNumber = imageNumber;
            cardComponent.questDescription = questDescription;
            cardComponent.questValue = questValue;
            cardComponent.questReq = questReq;
            cardComponent.questType = questType;
            // Quest overrides and badge visibility apply only to active slots. Inventory cards
            // keep exactly the values passed in.
            if (isActiveCardSlot)
            {
                // The comparisons are exact and case-sensitive, and the first match wins. A name
                // matching no branch keeps the caller's questDescription, questReq and
                // minutesRemaining. For example, an active "Growing Tutorial A" always gets
                // questReq 12 with the long duration, whatever questReq was passed.
                if (cardName.Equals("Demo Quest"))
                {
                    cardComponent.questDescription = "Gold Earned";
                    cardComponent.questReq = 2500;
                    cardComponent.minutesRemaining = 14400; // 10 Days
                }
                else if (cardName.Equals("Roadblock Tutorial Quest"))
                {
                    cardComponent.questDescription = "Obstacles Cleared";
                    // The requirement is read from the live scene, so it equals the blockade
                    // object's child count at load time. With 6 children, the quest needs 6.
                    cardComponent.questReq = introCutsceneRoadBlockadeRef.transform.childCount; // replaces white segments
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Bombs Tutorial Quest"))
                {
                    cardComponent.questDescription = "Obstacles Exploded";
                    // Same rule as the roadblock quest, counted on the second blockade object.
                    cardComponent.questReq = introCutsceneRoadBlockadeRef2.transform.childCount; // replaces white segments
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial A"))//FIRST QUEST
                {
                    cardComponent.questDescription = "Gather Plant Fibre using Scythe";
                    cardComponent.questReq = 12;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial B"))
                {
                    cardComponent.questDescription = "Place Compost Bin";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial C"))
                {
                    cardComponent.questDescription = "Process 4 Plant Fibre in Compost Bin";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial D"))
                {
                    cardComponent.questDescription = "Till the Soil";
                    cardComponent.questReq = 5;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial E"))
                {
                    cardComponent.questDescription = "Use Compost on Tilled Soil";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial F"))
                {
                    cardComponent.questDescription = "Plant Seeds on Tilled Soil";
                    cardComponent.questReq = 5;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial G"))
                {
                    cardComponent.questDescription = "Water the Soil";
                    cardComponent.questReq = 5;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial H"))
                {
                    cardComponent.questDescription = "Grow and Harvest Vegetables";
                    cardComponent.questReq = 5;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Growing Tutorial I"))
                {
                    cardComponent.questDescription = "Sell Vegetables in Shipping Bin";
                    cardComponent.questReq = 5;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Produce Tutorial A"))
                {
                    cardComponent.questDescription = "Gather 12 Stone";
                    cardComponent.questReq = 12;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Special Ability Tutorial"))
                {
                    // An empty description is set explicitly, which replaces any text the caller
                    // passed.
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Produce Tutorial B"))
                {
                    cardComponent.questDescription = "Place Furnace Blueprint from Inventory";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Produce Tutorial C"))
                {
                    cardComponent.questDescription = "Process 4 Any Stones in Furnace";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Produce Tutorial D"))
                {
                    cardComponent.questDescription = "Gather 12 Logs";
                    cardComponent.questReq = 12;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Produce Tutorial E"))
                {
                    cardComponent.questDescription = "Place Saw";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Produce Tutorial F"))
                {
                    cardComponent.questDescription = "Process 4 Logs in Saw";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Produce Tutorial G"))
                {
                    cardComponent.questDescription = "Repair the Shipping Bin";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Fishing Tutorial X"))
                {
                    cardComponent.questDescription = "Find Bait from Tilling Soil";
                    cardComponent.questReq = 3;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Fishing Tutorial Y"))
                {
                    cardComponent.questDescription = "Catch Fish";
                    cardComponent.questReq = 3;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Fishing Tutorial B"))
                {
                    cardComponent.questDescription = "Catch a Treasure Chest";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Bananas Gemstone"))
                {
                    // This branch and the Orange and Pear branches set the same values as the
                    // general "Gemstone" branch below.
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Orange Gemstone"))
                {
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Mystery of the Cornucopia"))
                {
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Pear Gemstone"))
                {
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Contains("Gemstone"))
                {
                    // Catches every other name containing "Gemstone", including "Golden Straw
                    // Gemstone". That name stops here before reaching the "Golden Straw" check,
                    // which sets the same values.
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Contains("Golden Straw"))
                {
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("That's not Dynamite!"))
                {
                    cardComponent.questDescription = "";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                else if (cardName.Equals("Get Married"))
                {
                    // This is the only active override that keeps a non-empty description among
                    // the non-tutorial cards.
                    cardComponent.questDescription = "Visit the Church";
                    cardComponent.questReq = 1;
                    cardComponent.minutesRemaining = 1440000;
                }
                // The first child of the card prefab is shown for every active card.
                G.transform.GetChild(0).transform.gameObject.SetActive(true);
                try
                {
                    // The CardSlot component is read from the parent slot. If it is missing, the
                    // resulting exception is caught by the inner handler, so the visibility step
                    // is skipped and the rest of the card stays loaded.
                    if (G.transform.parent.GetComponent<CardSlot>().slotNumber > 3)
                    {
                        // For slot numbers 4 and up, that child's own first child is hidden.
                        G.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
                    }
                }
                catch (Exception e)
                {
                    Debug.Log("An error occurred: " + e.Message);
                }
            }
        }
        catch (Exception e)
        {
            // Only the exception message is logged. There is no stack trace and no retry.
            Debug.Log("Error while loading card to slot: " + e.Message);
        }
    }

    /// <summary>
    /// Membership in cardList6, cardList7 or cardList9 gives a card the 5F bonus in AddSpecificCard
    /// instead of 1F. Lookups use List.Contains, so they are exact, case-sensitive and linear in
    /// the list length.
    /// </summary>
    List<string> cardList6 = new List<string> //120 Pool
    {
        "Small Card Packs", "Medium Card Packs", "x2 Bells", "x3 Bells", "x4 Dec",
        "x4 PP", "x2 FOD", "x3 FOD", "x3 SPD", "x10 SPD", "x2 SPD",
        "Energy Card", "Health Card",
        "x2 MPY", "x3 MPY", "x10 MPY", "Bakery Card", "-1 Compost",
        "Bed Card", "Commerce Card", "x3 Crops", "x3 Market Custom Orders",
    };
    /// <summary>
    /// Used only for the bonus decision. It does not affect which slot a card may take.
    /// </summary>
    List<string> cardList7 = new List<string> //240 Pool
    {
        "Mining Quest", "Foraging Quest", "Tilling Quest", "Logging Quest", "Watering Quest", "Gardening Quest", "Animal Quest",
        "Fishing Quest", "Monster Quest", "Bomb Quest", "Racing Quest", "Cooking Quest", "Refining Quest", "Minigame Quest",
        "Social Quest", "Shop Quest", "Auction Quest", "Crafting Quest", "Shipping Quest", "Misc Quest",
    };
    /// <summary>
    /// Has three roles in AddSpecificCard. It sets the bonus value. It makes new cards start their
    /// slot search at index 4. An active card from this list also blocks another copy of itself and
    /// enables the gemstone flag checks. Both the Octopus and Squid names are listed, and
    /// LoadCardToSlot stores the Octopus card under the Squid name.
    /// </summary>
    List<string> cardList9 = new List<string> //480 Pool
    {
        "Villagers Card", "Old Card Packs", "Mysterious Card Packs", "Large Card Packs", "Vintage Card Packs", "Fossil Pack", "Gold Card Packs", "Memory Card Packs",
        "Toolbox Pack", "Police Pack", "Function Pack", "Grow Pack", "Automatic Harvester Card", "Sapling Remover Card", "Proof of Reading Card", "Sword Card Pack",
        "Archaeo Card", "Penguin Card", "Equipment Workshop", "Stinky Cheese Card", "Rubber Card", "Sticky Nest Card", "Geothermal Hatchery", "Sandals Card", "Deep Sea Fishing FOMO", "Feuereck Card", "Feuereck's Goods",
        "Automatic Harvester Core", "Sage Sal Card", "Hay Box Card",
        "Strawberry Gemstone", "Grape Gemstone", "Blackberry Gemstone","Blueberry Gemstone","Peach Gemstone",
        "Apple Gemstone", "Cherry Gemstone","Lemon Gemstone","Pineapple Gemstone", "Pear Gemstone","Bananas Gemstone", "Orange Gemstone",
        "Demo Quest", "Get Married", "Grapes Nursery", "Golden Straw Gemstone", "Goldreed Nursery", "Special Ability Tutorial", "Scifi Pack", "Groovy Pack", "Soul Pack", "Pirates Pack", "Shop Pack", 
        "Red Wings Card", "Green Ear Card", "Archaeo Key Card", "Story Pack", "Spruced Up Card", "Scroll Unwrapper", "Fishing Hut Core",
        "Roadblock Tutorial Quest", "Bombs Tutorial Quest", 
        "Produce Tutorial A", "Produce Tutorial B", "Produce Tutorial C", "Produce Tutorial D", "Produce Tutorial E", "Produce Tutorial F", "Produce Tutorial G", "Produce Tutorial H", "Produce Tutorial I", "Produce Tutorial J", 
        "Fishing Tutorial X", "Fishing Tutorial Y", "Fishing Tutorial B",
        "Growing Tutorial A", "Growing Tutorial B", "Growing Tutorial C", "Growing Tutorial D", "Growing Tutorial E", "Growing Tutorial F", "Growing Tutorial G", "Growing Tutorial H", "Growing Tutorial I", "Growing Tutorial J",
        "Squid Boss Monster Quest", "Boss Monster Cards", "Favour Card", "Rescue Dog Card", "The Doghouse", "Lockpicking Set", "Frogger Card", "Verification Card", "Octopus Boss Monster Quest",
        "Wallpaper Card Pack", "Automatic Shingler", "Vegetable Alchemist Card", "Disco Parlour Card", "Roller Skates", "Chub Gallery Pileup", "That's not Dynamite!", "Lithium Machine", "Cactus Card", "Cleaning Card Pack", "Cyclone Card", "Cyclone Mist Card", "Birds Island", "Fly Bomb Card", "X2 Bombs Card", "Save and Load Card", "Translate Card", "Monster in the Mist Card", "Mistificial Bag", "Compost Sludge Card", "Level 1 Public Prime Card", "Level 2 Public Prime Card", "Level 1 Private Prime Card", "Level 2 Private Prime Card",
        "Artifacts Pack", "Graymalkin Pack", "Kiddie Pool Bomb", "Sunken Reed Card", "Windchime House",
        "Cornucopia Card", "Apple Harvester", "Archaeo Earth Card",
        "Missing", "Cobblestone Card", "RV Card", "Orb of Friendship", "Metcetera Slate Card", "Academy Card", "Student Quarry Card", "Exchange Market Card", "Signboard Card", "Rusty Card",
        "Sin Card", "Station Pass","Burning Question Card","Matrimony Machine","Temple Card",
        "Clouds Card","Abyss Card","Seance Set","Cult of the Frog","Nest Egg","Farm Key Card",
    };

    /// <summary>
    /// Same role as the completion flags above, for the Bananas and Orange gemstone cards.
    /// </summary>
    public bool completed_Cutscene_BananasGemstoneFruitQuest9;
    public bool completed_Cutscene_OrangeGemstoneFruitQuest3;

    /// <summary>
    /// Adds one card by name to the first free inventory slot, or to the first free active slot
    /// when placeAsActive is true. It fills bonus, duration, pack name and image for
    /// LoadCardToSlot. If no free slot exists the card is dropped without any message, though a
    /// tutorial popup may already have been started. The displayPopup argument affects only the
    /// inventory path.
    /// </summary>
    public void AddSpecificCard(string cardName, bool placeAsActive = false, bool displayPopup = true)
    {
        // The generic "Card Pack" name never becomes a card here.
        if (cardName.Equals("Card Pack")) { return; } // BEFORE OPENING CARD PACK
        // Scans only the active slots, and only occupied ones. Inventory slots are not checked for
        // duplicates.
        for (int i = 0; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
        {
            if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount > 0)
            {
                Card targetCard = referenceTo_ActiveCardSlots.transform.GetChild(i).GetChild(0).GetComponent<Card>();

                // The refusals below apply only while the active card under inspection is in
                // cardList9. If no active slot holds such a card, none of the flags are consulted.
                if (cardList9.Contains(targetCard.cardName))
                {
                    // A cardList9 card already in an active slot is never added a second time.
                    if (targetCard.cardName.Equals(cardName))
                    {
                        return;
                    }
                    else if (cardName.Equals("Orange Gemstone") && completed_Cutscene_OrangeGemstoneFruitQuest3)
                    {
                        // Each branch refuses one named gemstone once its flag is true. The check
                        // is repeated for every qualifying active card, but the result does not
                        // depend on which one triggers it.
                        return;
                    }
                    else if (cardName.Equals("Bananas Gemstone") && completed_Cutscene_BananasGemstoneFruitQuest9)
                    {
                        return;
                    }
                    else if (cardName.Equals("Apple Gemstone") && completed_Cutscene_AppleGemstoneFruitQuest7)
                    {
                        return;
                    }
                    else if (cardName.Equals("Strawberry Gemstone") && completed_Cutscene_StrawberryGemstoneFruitQuest6)
                    {
                        return;
                    }
                    else if (cardName.Equals("Pineapple Gemstone") && completed_Cutscene_PineappleGemstoneFruitQuest2)
                    {
                        return;
                    }
                    else if (cardName.Equals("Pear Gemstone") && completed_Cutscene_PearGemstoneFruitQuest4)
                    {
                        return;
                    }
                    else if (cardName.Equals("Lemon Gemstone") && completed_Cutscene_LemonGemstoneFruitQuest2)
                    {
                        return;
                    }
                    else if (cardName.Equals("Cherry Gemstone") && completed_Cutscene_CherryGemstoneFruitQuest7)
                    {
                        return;
                    }
                    else if (cardName.Equals("Blackberry Gemstone") && completed_Cutscene_BlackberryGemstoneFruitQuest3)
                    {
                        return;
                    }
                    else if (cardName.Equals("Grape Gemstone") && completed_Cutscene_GrapeGemstoneFruitQuest6)
                    {
                        return;
                    }
                    else if (cardName.Equals("Peach Gemstone") && completed_Cutscene_PeachGemstoneFruitQuest6)
                    {
                        return;
                    }
                    else if (cardName.Equals("Blueberry Gemstone") && completed_Cutscene_GrapeGemstoneFruitQuest6)
                    {
                        return;
                    }
                    else if (cardName.Equals("Fig Gemstone") && boughtFigGemstone)
                    {
                        return;
                    }
                    else if (cardName.Equals("Golden Straw") && completed_Cutscene_GoldenStrawGemstoneFruitQuest6)
                    {
                        return;
                    }
                }

            }
        }
        // The tutorial popup coroutine starts before the slot search. It runs even when the card
        // is later dropped for lack of a free slot. Each name passes its own number to
        // OpenPopupTutorial_IEnumerator.
        if (cardName.Equals("Roadblock Tutorial Quest"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 0));
        }
        else if (cardName.Equals("Bombs Tutorial Quest"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 10));
        }
        else if (cardName.Equals("Produce Tutorial B"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 20));
        }
        else if (cardName.Equals("Produce Tutorial C"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 30));
        }
        else if (cardName.Equals("Produce Tutorial G"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 40));
        }
        else if (cardName.Equals("Growing Tutorial D"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 50));
        }
        else if (cardName.Equals("Growing Tutorial E"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 60));
        }
        else if (cardName.Equals("Growing Tutorial F"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 70));
        }
        else if (cardName.Equals("Fishing Tutorial Y"))
        {
            StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 110));
        }
        // EMPTY_CARDSLOTNUMBER holds 0 until a slot is found. foundEmptySlot is what guards every
        // later use of it.
        int EMPTY_CARDSLOTNUMBER = 0;
        bool foundEmptySlot = false;
        bool targetCardInList = false;
        // cardList9 cards skip slots 0 through 3 even when those are empty. For example, with slot
        // 2 free and slot 4 taken, such a card goes to the next free slot from index 5 onward.
        if (cardList9.Contains(cardName)) // Find from 4 or 5 and above otherwise, same as 180 cap
        {
            targetCardInList = true;
        }
        if (targetCardInList)
        {
            if (!placeAsActive)
            {
                // Takes the first slot with no children. The break keeps the lowest free index.
                for (int i = 4; i < referenceTo_CardSlots.transform.childCount; i++)
                {
                    if (referenceTo_CardSlots.transform.GetChild(i).transform.childCount == 0)
                    {
                        foundEmptySlot = true;
                        EMPTY_CARDSLOTNUMBER = i;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 4; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
                {
                    if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount == 0)
                    {
                        foundEmptySlot = true;
                        EMPTY_CARDSLOTNUMBER = i;
                        break;
                    }
                }
            }
        }
        else
        {
            if (!placeAsActive)
            {
                // Cards outside cardList9 may use any slot starting from index 0.
                for (int i = 0; i < referenceTo_CardSlots.transform.childCount; i++)
                {
                    if (referenceTo_CardSlots.transform.GetChild(i).transform.childCount == 0)
                    {
                        foundEmptySlot = true;
                        EMPTY_CARDSLOTNUMBER = i;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
                {
                    if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount == 0)
                    {
                        foundEmptySlot = true;
                        EMPTY_CARDSLOTNUMBER = i;
                        break;
                    }
                }
            }
        }
        // Any of the three lists makes the card use bonus 5F. Every other name gets 1F.
        int targetCardImageNumber = 0;
        bool triple120PointBonusCard = false;
        if (cardList6.Contains(cardName))
        {
            triple120PointBonusCard = true;
        }
        if (cardList7.Contains(cardName))
        {
            triple120PointBonusCard = true;
        }
        if (cardList9.Contains(cardName))
        {
            triple120PointBonusCard = true;
        }
        // The returned index goes into cardSprites inside LoadCardToSlot. An out-of-range value
        // ends up in that method's catch, after the card object has been created.
        targetCardImageNumber = ReturnCardImageNumber(cardName);
        if (!placeAsActive)
        {
            if (foundEmptySlot)
            {
                if (triple120PointBonusCard)
                {
                    // Every card placed here gets 1440 minutes and the pack name "Card Pack". The
                    // quest fields take LoadCardToSlot's defaults.
                    LoadCardToSlot(EMPTY_CARDSLOTNUMBER, false, cardName, 5F, 1440, "Card Pack", targetCardImageNumber);
                }
                else
                {
                    LoadCardToSlot(EMPTY_CARDSLOTNUMBER, false, cardName, 1F, 1440, "Card Pack", targetCardImageNumber);
                }
                // Bonuses are recomputed after each placement so the new card is counted.
                Update_ActiveCardBonuses();

                if (displayPopup)
                {
                    // The suffix avoids doubling the word "Card". "Bed Card" reads "Bed Card
                    // Received.", while "Fossil Pack" reads "Fossil Pack Card Received.", with
                    // each part passed through TRRef.TRCS.
                    if (cardName.Contains("card") || cardName.Contains("Card"))
                    {
                        CreateNewPopup(cardName, 1, true, TRRef.TRCS(cardName) + " " + TRRef.TRCS("Received."), true, 215, true);
                    }
                    else
                    {
                        CreateNewPopup(cardName, 1, true, TRRef.TRCS(cardName) + " " + TRRef.TRCS("Card Received."), true, 215, true);
                    }
                }
            }
        }
        else
        {
            if (foundEmptySlot)
            {
                if (triple120PointBonusCard)
                {
                    // Placed as active, so LoadCardToSlot applies the quest overrides for
                    // recognised names on top of these values.
                    LoadCardToSlot(EMPTY_CARDSLOTNUMBER, true, cardName, 5F, 1440, "Card Pack", targetCardImageNumber);
                }
                else
                {
                    LoadCardToSlot(EMPTY_CARDSLOTNUMBER, true, cardName, 1F, 1440, "Card Pack", targetCardImageNumber);
                }
                Update_ActiveCardBonuses();

                // Only the active path plays the sound, and it does so regardless of displayPopup.
                if (!muteOpeningCardSFX)
                {
                    referenceAudioScript.PlaySFX("Open Card Pack", Vector3.zero);
                }
                // These tutorial and marriage names never get the "Card Activated." popup. Only
                // the names with a branch below call AddToCardQuestValue with 0. "Get Married",
                // "Fishing Tutorial Y" and "Fishing Tutorial B" match the outer test but no
                // branch, so they get neither the popup nor that call.
                if (cardName.Contains("Special Ability Tutorial") || cardName.Contains("Produce Tutorial") || cardName.Contains("Growing Tutorial") || cardName.Contains("Fishing Tutorial") || cardName.Contains("Get Married"))
                {
                    if (cardName.Equals("Produce Tutorial A"))
                    {
                        // Each call passes the card's own name and a value of 0 right after it is
                        // placed.
                        AddToCardQuestValue("Produce Tutorial A", 0);
                    }
                    else if (cardName.Equals("Special Ability Tutorial"))
                    {
                        AddToCardQuestValue("Special Ability Tutorial", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial B"))
                    {
                        AddToCardQuestValue("Produce Tutorial B", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial C"))
                    {
                        AddToCardQuestValue("Produce Tutorial C", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial D"))
                    {
                        AddToCardQuestValue("Produce Tutorial D", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial E"))
                    {
                        AddToCardQuestValue("Produce Tutorial E", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial F"))
                    {
                        AddToCardQuestValue("Produce Tutorial F", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial G"))
                    {
                        AddToCardQuestValue("Produce Tutorial G", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial H"))
                    {
                        AddToCardQuestValue("Produce Tutorial H", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial I"))
                    {
                        AddToCardQuestValue("Produce Tutorial I", 0);
                    }
                    else if (cardName.Equals("Produce Tutorial J"))
                    {
                        AddToCardQuestValue("Produce Tutorial J", 0);
                    }
                    else if (cardName.Equals("Fishing Tutorial X"))
                    {
                        AddToCardQuestValue("Fishing Tutorial X", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial A"))
                    {
                        AddToCardQuestValue("Growing Tutorial A", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial B"))
                    {
                        AddToCardQuestValue("Growing Tutorial B", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial C"))
                    {
                        AddToCardQuestValue("Growing Tutorial C", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial D"))
                    {
                        AddToCardQuestValue("Growing Tutorial D", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial E"))
                    {
                        AddToCardQuestValue("Growing Tutorial E", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial F"))
                    {
                        AddToCardQuestValue("Growing Tutorial F", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial G"))
                    {
                        AddToCardQuestValue("Growing Tutorial G", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial H"))
                    {
                        AddToCardQuestValue("Growing Tutorial H", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial I"))
                    {
                        AddToCardQuestValue("Growing Tutorial I", 0);
                    }
                    else if (cardName.Equals("Growing Tutorial J"))
                    {
                        AddToCardQuestValue("Growing Tutorial J", 0);
                    }
                }
                else if (!cardName.Contains("Roadblock Tutorial Quest") && !cardName.Contains("Bombs Tutorial Quest"))
                {

                    // Reached by every other active card except the roadblock and bomb tutorial
                    // quests, which show no popup here.
                    CreateNewPopup(cardName, 1, true, " " + TRRef.T("Card Activated."), true, 215, true);
                }

            }
        }
    }
}
