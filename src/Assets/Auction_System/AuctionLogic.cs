/*
 * Runs the game's auction house. Between auctions, FixedUpdate steps through a five-step countdown
 * that announces and prepares the next lot: either a random item name or a newly spawned livestock
 * creature parked under HolderOfUptoBatLivestockRef. It then hands that lot to an
 * Add...ToBeAuctioned method. Those methods are also used when the player lists an item or pet;
 * they make the lot child 0 of referenceToItemsToBeAuctioned, set AuctionType and call
 * StartAuction, which appraises the lot, sets the first asking bid, draws NPC bidders and switches
 * auctionState to Bidding. While bidding, each call to UpdateAuctionLogic handles the player's B
 * input, lets a random NPC outbid at random intervals with odds tied to the price, and counts down
 * to EndAuction after a quiet stretch. EndAuction settles money and goods by who bid last
 * (lastBidType), tears the board down and clears inv.inAuction, the flag that switches the
 * countdown back on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using Pathfinding;


/// <summary>
/// One lot at a time: code everywhere reads child 0 of referenceToItemsToBeAuctioned as the lot,
/// reading ItemData when AuctionType is 0 and CreatureStats when it is 1.
/// </summary>
public class AuctionLogic : MonoBehaviour
{
    /// <summary>
    /// Nothing is the default value 0, so a fresh component starts idle. StartAuction moves to
    /// Bidding, and EndAuction and EndAuctionExitZone move back. Bidding input and
    /// UpdateAuctionLogic act only in Bidding.
    /// </summary>
    private enum auctionStates
    {
        Nothing = 0, Bidding = 10
    }

    // Dynamic Data
    List<string> auction_bid_nameList = new List<string>();
    /// <summary>
    /// Parallel to auction_bid_nameList: index i in both lists is one bid, appended in bid order by
    /// AddBid or AddBidPlayer. ClearAllBids empties both together so the indexes stay aligned.
    /// </summary>
    public List<int> auction_bid_amtList = new List<int>();
    /// <summary>
    /// Filled by the NPC draw in StartAuction. CheckForNPCBid picks bidders from it, and both end
    /// methods clear it.
    /// </summary>
    public List<GameObject> auction_NPCsParticipatingList = new List<GameObject>();

    /// <summary>
    /// Bid-key prompt: StartAuction fills it through InputUtility only when the lot is not the
    /// player's, and EndAuction and EndAuctionExitZone blank it and disable its actions.
    /// </summary>
    public TextMeshPro ToBidTextRef;


    
    /// <summary>
    /// Reset for each lot in StartAuction and then raised by CalculateNextBid after every bid. The
    /// player's bid must be covered by money at or above this value.
    /// </summary>
    public int nextBid = 5;//What amount will there be if someone bid next
    /// <summary>
    /// Set per lot in StartAuction, from ItemData.value (times 1.25 with the card bonus) or from
    /// CreatureStats.auctionValue. It sets the bid step in CalculateNextBid and picks the NPC
    /// bid-odds band in UpdateAuctionLogic.
    /// </summary>
    public int appraisedValue = 100;//How much is the item worth

    /// <summary>
    /// Only the first NPC bid check of a session uses 200. Each check rerolls it to 25..299
    /// (Random.Range with int arguments excludes the max). It is not reset between auctions.
    /// </summary>
    int averageBidLength = 200;//Give a random time that an NPC will bid for an item.
    /// <summary>
    /// UpdateAuctionLogic announces at endAuctionCounter 300, 400 and 500 and ends the auction at
    /// 600. Any bid resets endAuctionCounter to 0, so the whole going-once sequence starts over.
    /// </summary>
    int timeoutLength = 600;//Assume after 600 ticks, no one will bid.

    //PreFabs
    public GameObject ListOfNPCsOnDisplayRef;//A list of the NPCs part of this auction.

    /// <summary>
    /// Replaced in Awake by the shared inventory instance. Almost every method reads it for popups,
    /// money, audio, translation and game state.
    /// </summary>
    public Inventory inv;

    /// <summary>
    /// Name of the NPC who bid most recently. CheckForNPCBid keeps that NPC from being picked
    /// again, and EndAuction uses the no-NPC case to detect an unsold lot.
    /// </summary>
    string lastNPCName = "";

    /// <summary>
    /// Chosen at countdown step 1, shown on the board at step 2, and passed to
    /// NPCAddNewItemToBeAuctioned at step 4.
    /// </summary>
    string upNextItemName = "";

    /// <summary>
    /// 0 means an item lot and 1 means a livestock lot. Each of the four Add...ToBeAuctioned
    /// methods sets it before calling StartAuction.
    /// </summary>
    int AuctionType;

    int AuctionTypeForExitingZone;

    /// <summary>
    /// Holds the creature spawned at countdown step 1 until step 4 hands it to
    /// NPCAddNewLivestockToBeAuctioned, which re-parents it onto the stand.
    /// </summary>
    public GameObject HolderOfUptoBatLivestockRef;

    /// <summary>
    /// Incremented only by PlayerAddItemToBeAuctioned; player livestock listings do not add to it.
    /// </summary>
    public int itemsListedForAuctionToday;

    /// <summary>
    /// Root of the bid board: StartAuction shows it, and EndAuction and EndAuctionExitZone hide it.
    /// </summary>
    public GameObject referenceToAuctionGUI;
    public TextMeshPro referenceToAuctionGUI_BidText;
    public TextMeshPro referenceToAuctionGUI_nextBidText;
    public TextMeshPro referenceToAuctionGUI_AdditionalInfoText;
    public TextMeshPro referenceToAuctionGUI_BidsTitle;
    public TextMeshPro referenceToAuctionGUI_UptoBatTitle;
    /// <summary>
    /// EndAuction writes the outcome here after hiding referenceToAuctionGUI. Clear_BoardInfo and
    /// the two up-next setters blank it.
    /// </summary>
    public TextMeshPro referenceToAuctionGUI_SoldText;
    /// <summary>
    /// Item preview: SetUptoBat_BoardInfo sets its sprite through the ItemData on the same object,
    /// while the livestock setter and the clear methods set it to null.
    /// </summary>
    public SpriteRenderer UptoBatSpriteRef;
    /// <summary>
    /// Creature preview, filled from the first animation frame by SetUptoBat_BoardInfoLivestock and
    /// nulled by the other setters.
    /// </summary>
    public SpriteRenderer UptoBatLivestockSpriteRef;
    public GameObject referenceToAuctionStand;
    /// <summary>
    /// Stand parent for the current lot. The countdown destroys any leftover child before the next
    /// lot is made, so the new lot ends up as child 0.
    /// </summary>
    public GameObject referenceToItemsToBeAuctioned;

    /// <summary>
    /// Amount of the latest bid, overwritten by each AddBid or AddBidPlayer call rather than
    /// compared. It is 0 until someone bids, and EndAuction pays or charges exactly this amount.
    /// </summary>
    public int highestBid;

    auctionStates auctionState;

    /// <summary>
    /// Ticks since the last NPC bid check or any bid; NPC bidding fires only when it equals
    /// averageBidLength exactly.
    /// </summary>
    int stateCounter;
    /// <summary>
    /// Ticks since the last bid. It drives the going-once, twice and going-going announcements and
    /// the final call to EndAuction.
    /// </summary>
    int endAuctionCounter;

    /// <summary>
    /// Set inside EndAuction when the player wins a female calf, and read at the end of that same
    /// call to start the cutscene after all auction state is reset.
    /// </summary>
    bool boughtFemaleCalf;

    /// <summary>
    /// True when the lot came from the player. It blocks the player's bids, hides the prompt, adds
    /// 10 points to NPC bid odds, and in EndAuction pays NPC money to the player or returns an
    /// unsold lot.
    /// </summary>
    public bool playerListedAuctionItem;

    GameObject tempPetGameObject;

    /// <summary>
    /// Blanks every portrait slot on the board at load. Each slot child needs a SpriteRenderer, and
    /// its first child needs a TextMeshPro, or the writes throw.
    /// </summary>
    private void Awake()
    {
        // inv is taken from GameLoopHelper.inst, so that instance must exist by the time this
        // component awakes.
        inv = GameLoopHelper.inst.GetInventory();
        //clear list of NPC in sceen on start of game.

        for (int i = 0; i < ListOfNPCsOnDisplayRef.transform.childCount; i++)
        {
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = null;
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetChild(0).GetComponent<TextMeshPro>().text = "";
        }
    }


    //Confirm YES/NO to Auction off!
    public void YesAuctionOffPet()
    {
        // Lists the first child of inv.petsReference through the AuctionLogic that inv references.
        // That call re-parents the pet onto the stand and starts the auction before the menus
        // close.
        inv.referenceToAuctionLogic.PlayerAddNewLivestockToBeAuctioned(inv.petsReference.transform.GetChild(0).gameObject);

        inv.closeAllMenus(true);
    }

    /// <summary>
    /// Only hides the confirmation menu. Both the FixedUpdate countdown and the bidding counters
    /// stay paused while that menu is active.
    /// </summary>
    public void NoAuctionOffPet()
    {
        inv.ConfirmYesAuctionOffPetSettingsMenuRef.SetActive(false);
    }


    /// <summary>
    /// Opens bidding for the lot that the caller has already parented under
    /// referenceToItemsToBeAuctioned with AuctionType set. It does nothing unless the state is
    /// Nothing, so a second call during bidding is ignored.
    /// </summary>
    public void StartAuction()
    {
        if (auctionState == auctionStates.Nothing)
        {
            Clear_BoardInfo();
            timesPlayerHasBidDuringThisAuction = 0;

            //Set their info on the text
            if (playerListedAuctionItem)
            {
                referenceToAuctionGUI_AdditionalInfoText.text = inv.TRRef.T("Listed by:", referenceToAuctionGUI_AdditionalInfoText) + " " + inv.PlayerName;
                inv.referenceToPlayerGUI_UndergroundLevelText.text = "";
                ToBidTextRef.text = "";
                InputUtility.DisableActions(ToBidTextRef.transform);
                ControllerDetector.OnControllerChanged -= setAuctionTextControllerChange;
            }
            else
            {
                referenceToAuctionGUI_AdditionalInfoText.text = inv.TRRef.T("Listed by:", referenceToAuctionGUI_AdditionalInfoText) + " " + inv.TRRef.T("Auction House", true);
                inv.referenceToPlayerGUI_UndergroundLevelText.text = "";
                InputUtility.SetAction(KeyCode.B, "to Bid", ToBidTextRef);
                ControllerDetector.OnControllerChanged += setAuctionTextControllerChange;
            }



            // Setting inAuction stops the FixedUpdate countdown. tick and tickState are zeroed so
            // the countdown restarts from step 0 once this auction ends.
            inv.inAuction = true;
            tick = 0;
            tickState = 0;

            // The item lot is switched on and its suctionPickup disabled while on the stand. With
            // the card bonus, value 80 appraises at (int)(80 * 1.25) = 100, and the cast
            // truncates, so value 81 gives 101.
            if (AuctionType == 0)
            {
                referenceToItemsToBeAuctioned.transform.GetChild(0).transform.gameObject.SetActive(true);
                referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<suctionPickup>().enabled = false;

                if (inv.CardBonus_AuctionedItemsSellForMore >= 1)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Auctioned Items Sell For More.");
                    appraisedValue = (int)(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().value * 1.25f); //Percentage AMount
                }
                else
                {
                    appraisedValue = referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().value;//How much is the item worth
                }
            }
            else if (AuctionType == 1)
            {
               // CalculateAuctionValue runs first so that auctionValue is current when it is read.
               CreatureStats tempStats = referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<CreatureStats>();
               tempStats.CalculateAuctionValue();
               appraisedValue = tempStats.auctionValue;
            }



            highestBid = 0; //If no one bids, the winning bid is 0. If NPC bids, we take NPC bid data. 

            nextBid = appraisedValue / 2; //For now just 1/2 of the appraised Value.
            // With highestBid at 0, CalculateNextBid sets nextBid to appraisedValue / 10 with a
            // floor of 1. For example, appraised 100 opens at 10 and appraised 5 opens at 1.
            CalculateNextBid();

            //Activate the Interface
            referenceToAuctionGUI.SetActive(true);


            //Clear bid data
            ClearAllBids();

            // lastBidType 0 means no bids yet. AddBid sets it to 1 for an NPC and AddBidPlayer
            // sets it to 2, and the player may bid only while it is 0 or 1, so never twice in a
            // row.
            lastBidType = 0;
            // An empty name lets EndAuction tell that no NPC has bid in this auction.
            lastNPCName = "";


            //Make NPC's in the area bid.
            stateCounter = 0;
            endAuctionCounter = 0;


            // The first 2 eligible NPCs in list order join. After that, each eligible NPC joins
            // only on a 1 in 7 roll (Random.Range(0, 7) returns 0..6), and the draw stops once 8
            // have joined.
            int NPCCounter = 0;
            int Min = 2;
            int Max = 8;


            // Portrait slot for the next NPC that joins, always equal to NPCCounter.
            // ListOfNPCsOnDisplayRef needs as many children as NPCs that join, up to 8, or
            // GetChild throws.
            int displayImageNum = 0;


               // Skips a name that appears more than once in inv's NPC name list, so an NPC cannot
               // join or take a portrait slot twice.
               HashSet<string> addedNPCNames = new HashSet<string>();
                auction_NPCsParticipatingList.Clear();

                foreach (var npcName in inv.ReturnList_ListOf_NPCNames())
                {
                    NPCStats s = inv.ReturnNPCStatsOfSpecificNPC(npcName);

                    if (!addedNPCNames.Contains(npcName))
                    {


                        if (CheckEligibilityForAuction(inv, s))
                        {
                            if (NPCCounter < Min || UnityEngine.Random.Range(0, 7) == 0)
                            {

                                AddNPCToAuction(inv, npcName, s, addedNPCNames, auction_NPCsParticipatingList, ListOfNPCsOnDisplayRef, displayImageNum);
                                NPCCounter++;
                                displayImageNum++;
                            }

                        }

                        // Checked after every non-duplicate name, so the loop ends right after the
                        // eighth NPC joins.
                        if (NPCCounter >= Max)
                        {
                            break;
                        }

                    }



                }




            //Show popup
            if (AuctionType == 0)
            {
                inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, "Started The Auction!");
            }
            else if (AuctionType == 1)
            {
                // The livestock announcement icon follows uptobatAuctionType, the countdown's last
                // roll, rather than AuctionType.
                if (uptobatAuctionType == 0)
                {
                    inv.addPopUpToList("Gavel", 1, true, "Started The Auction!");
                }
                else if (uptobatAuctionType == 1)
                {
                    inv.addPopUpToList("Gavel2", 1, true, "Started The Auction!");
                }
            }
            inv.referenceAudioScript.PlaySFX("Auction_StartedAuction");


            // Switched last, so TryToBid and UpdateAuctionLogic act only once the appraisal, bid
            // step and bidders are in place.
            auctionState = auctionStates.Bidding;
        }
    }

    /// <summary>
    /// An NPC qualifies by age and by its GameObject name not being in the exclusion list. Once
    /// completed_DefeatedOgreBoss is set, the age floor drops from 18 to 13 and the list shrinks
    /// from eight names to four.
    /// </summary>
    bool CheckEligibilityForAuction(Inventory inv, NPCStats s)
    {
        // Define a list of names that are not allowed in the auction
        if (inv.completed_DefeatedOgreBoss)
        {
            List<string> excludedNames = new List<string> { "Pickle", "Mr. Mochi", "Munger", "Boo" };

            // Check if NPCStats is in the list and not in the excluded names
            return (s.age >= 13) && !excludedNames.Contains(s.gameObject.name);
        }
        else
        {
            List<string> excludedNames = new List<string> { "Guma", "Pickle", "Mr. Mochi", "Munger", "Mia", "Sayaka", "Aderly", "Boo" };

            // Check if NPCStats is in the list and not in the excluded names
            return (s.age >= 18) &&  !excludedNames.Contains(s.gameObject.name);
        }

        
    }


    /// <summary>
    /// The parameters share names with fields; StartAuction passes those same fields, so the adds
    /// land in the class's own set, list and board. The NPC is recorded in the guard set, added as
    /// a bidder, announced, and shown in portrait slot counter.
    /// </summary>
    void AddNPCToAuction(Inventory inv, string npcName, NPCStats s, HashSet<string> addedNPCNames, List<GameObject> auction_NPCsParticipatingList, GameObject ListOfNPCsOnDisplayRef, int counter)
    {
        addedNPCNames.Add(npcName);
        auction_NPCsParticipatingList.Add(inv.ReturnNPCGameObject(npcName));
        inv.addPopUpToList(npcName, 1, true, npcName + " " + inv.TRRef.T("logged into the Auction.", true));
        // Set Image
        UpdateNPCDisplay(ListOfNPCsOnDisplayRef, counter, s);
    }

    void UpdateNPCDisplay(GameObject ListOfNPCsOnDisplayRef, int counter, NPCStats s)
    {
        // Finds the portrait by NPC name in inv's icon atlas and falls back to the sprite named
        // Error. Single throws unless exactly one sprite has that name.
        Sprite tempImage = inv.referenceIconAtlas_otherIcons.FirstOrDefault(q => q.name == s.name) ??
                           inv.referenceIconAtlas_otherIcons.Single(q => q.name == "Error");
        Sprite sprite1 = tempImage;

        Transform npcTransform = ListOfNPCsOnDisplayRef.transform.GetChild(counter);
        npcTransform.GetComponent<SpriteRenderer>().sprite = sprite1;
        npcTransform.GetChild(0).GetComponent<TextMeshPro>().text = s.name;
    }






    /// <summary>
    /// Between auctions, tick counts fixed steps, and each time it reaches 300, tickState chooses
    /// the step to run. Step 0 gives the 15-second warning, 1 picks and prepares the lot, 2 shows
    /// it on the board, 3 gives the 5-second warning, and 4 starts the auction.
    /// </summary>
    void FixedUpdate()
    {
        if (inv.inAuction == false)
        {
            // The countdown pauses while the pet confirmation menu is open or while inv.gameState
            // is anything other than 50.
            if (inv.ConfirmYesAuctionOffPetSettingsMenuRef.activeSelf == false && inv.gameState == 50)
            {
                tick++;
            }

            // An equality test: tick is zeroed after every step, so it cannot run past 300.
            if (tick == 300)
            {
                //15s
                if (tickState == 0)
                {
                    if (uptobatAuctionType == 0)
                    {
                        inv.addPopUpToList("Gavel", 1, true, "The Next Auction will be starting in 15 Seconds..");
                        inv.referenceAudioScript.PlaySFX("Auction_IndicatorAuctionWillStartSoon");
                    }
                    else if (uptobatAuctionType == 1)
                    {
                        inv.addPopUpToList("Gavel2", 1, true, "The Next Auction will be starting in 15 Seconds..");
                        inv.referenceAudioScript.PlaySFX("Auction_IndicatorAuctionWillStartSoon");
                    }
                }
                else if (tickState == 1)
                {
                    // Rolls 0 for an item lot or 1 for a livestock lot, 50/50.
                    uptobatAuctionType = UnityEngine.Random.Range(0, 2);


                    if (uptobatAuctionType == 0)
                    {
                        //Clear Up to Bat Deposit Box
                        if (referenceToItemsToBeAuctioned.transform.childCount > 0)
                        {
                            // Clears the stand so that the lot added at step 4 becomes child 0.
                            Destroy(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject);
                        }


                        //Generate a RANDOM item that should be up to bat!

                        upNextItemName = inv.ReturnAuctionItemName();
                    }
                    else if (uptobatAuctionType == 1)
                    {


                        //Clear Up to Bat Deposit Box
                        if (referenceToItemsToBeAuctioned.transform.childCount > 0)
                        {
                            Destroy(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject);
                        }

                        //Clear Up to Bat Livestock Mini Display
                        if (HolderOfUptoBatLivestockRef.transform.childCount > 0)
                        {
                            // Removes a creature left in the holder from an earlier cycle before a
                            // new one is spawned.
                            Destroy(HolderOfUptoBatLivestockRef.transform.GetChild(0).gameObject);
                        }

                        Vector3 temp = new Vector3(0, 0, 0);

                        string tempA = "";
                        string tempB = "Female";

                        // Only on the day returned by Return_RareLivestockAuction_Day and in
                        // season 3 can any of six species be drawn, each at 1 in 6. Calf and chick
                        // get a coin-flip gender, and every other species has a fixed gender.
                        if (inv.Return_RareLivestockAuction_Day() == inv.timeDay && inv.currentSeason == 3)
                        {//If new Rare Livestock is generated.

                            int LivestockAuctionType = UnityEngine.Random.Range(0, 6);
                            if (LivestockAuctionType == 0)
                            {
                                tempA = "Cow";
                                tempB = "Female";
                            }
                            else if (LivestockAuctionType == 1)
                            {
                                tempA = "Bull";
                                tempB = "Male";
                            }
                            else if (LivestockAuctionType == 2)
                            {
                                tempA = "Calf";
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    tempB = "Female";
                                }
                                else
                                {
                                    tempB = "Male";
                                }
                            }
                            else if (LivestockAuctionType == 3)
                            {
                                tempA = "Chicken";
                                tempB = "Female";
                            }
                            else if (LivestockAuctionType == 4)
                            {
                                tempA = "Rooster";
                                tempB = "Male";
                            }
                            else if (LivestockAuctionType == 5)
                            {
                                tempA = "Chick";
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    tempB = "Female";
                                }
                                else
                                {
                                    tempB = "Male";
                                }
                            }



                        }
                        else
                        {
                            // On other days the draw is a chick or a calf, 50/50 with a coin-flip
                            // gender. A further 1 in 10 roll then replaces it with a filly or a
                            // colt, also 50/50.
                            int LivestockAuctionType = UnityEngine.Random.Range(0, 2);
                            if (LivestockAuctionType == 0)
                            {
                                tempA = "Chick";
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    tempB = "Female";
                                }
                                else
                                {
                                    tempB = "Male";
                                }
                            }
                            else if (LivestockAuctionType == 1)
                            {
                                tempA = "Calf";
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    tempB = "Female";
                                }
                                else
                                {
                                    tempB = "Male";
                                }
                            }


                            if (UnityEngine.Random.Range(0, 10) == 0)
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    tempA = "Filly";
                                    tempB = "Female";
                                }
                                else
                                {
                                    tempA = "Colt";
                                    tempB = "Male";
                                }
                        
                            }
                        }







                        // Spawns the prefab from Creatures/Pets/ plus the species name at the
                        // origin, names it after the species, and disables its path-following so
                        // it stays put in the holder.
                        GameObject tempPet = (GameObject)Instantiate(Spawn.Load("Creatures/Pets/" + tempA) as GameObject, temp, Quaternion.identity);
                        tempPet.name = tempA;

                        tempPet.GetComponent<AIPath>().enabled = false;
                        tempPet.GetComponent<AIDestinationSetter>().enabled = false;
                        tempPet.GetComponent<CreatureStats>().gender = tempB;


                        tempPet.transform.SetParent(HolderOfUptoBatLivestockRef.transform);

                        tempPetGameObject = tempPet;
                        tempPet.transform.localPosition = Vector3.zero;

                        // Genetics level 2 on the rare day in season 3, otherwise 1. Gender is set
                        // above before genetics are randomized, and the visuals are generated
                        // after.
                        CreatureSpriteConstruction tempGeneticsClass = tempPet.GetComponentInChildren<CreatureSpriteConstruction>();
                        int tempLevel = 1;
                        if (inv.Return_RareLivestockAuction_Day() == inv.timeDay && inv.currentSeason == 3) {
                            tempLevel = 2;
                        }
                        tempGeneticsClass.RandomizeGenetics(false, tempLevel);
                        tempGeneticsClass.GenerateAllVisualGenetics();



                  

                    }

                }
                else if (tickState == 2)
                {


                    if (uptobatAuctionType == 0)
                    {
                        inv.addPopUpToList("Gavel", 1, true, inv.TRRef.T("The Next Item for Auction is", true) + " " + inv.TRRef.T(upNextItemName, true));
                        SetUptoBat_BoardInfo();
                    }
                    else if (uptobatAuctionType == 1)
                    {
                        // Reads the creature spawned at step 1, which is still child 0 of the
                        // holder at this point.
                        inv.addPopUpToList("Gavel2", 1, true, inv.TRRef.T("The Next Livestock for Auction is a", true) + " " + HolderOfUptoBatLivestockRef.transform.GetChild(0).GetComponent<CreatureStats>().creatureName);
                        SetUptoBat_BoardInfoLivestock();
                    }

                }
                else if (tickState == 3)
                {
                    //5s
                    if (uptobatAuctionType == 0)
                    {
                        inv.addPopUpToList("Gavel", 1, true, "The Next Auction will be starting in 5 Seconds..");
                    }
                    else if (uptobatAuctionType == 1)
                    {
                        inv.addPopUpToList("Gavel2", 1, true, "The Next Auction will be starting in 5 Seconds..");
                    }
                }
                else if (tickState == 4)
                {
                    if (uptobatAuctionType == 0)
                    {
                        // Step 4 hands off the lot; the called method runs StartAuction, which
                        // sets inv.inAuction and so stops this countdown.
                        NPCAddNewItemToBeAuctioned(upNextItemName);
                    }
                    else if (uptobatAuctionType == 1)
                    {
                        // Passes the holder's creature itself rather than a copy; the called
                        // method re-parents it onto the stand.
                        NPCAddNewLivestockToBeAuctioned(HolderOfUptoBatLivestockRef.transform.GetChild(0).gameObject);
                    }
                }

                // Runs after step 4 as well, so the tickState that StartAuction zeroed becomes 1
                // here. EndAuction sets it back to 0 before the next countdown.
                tick = 0;
                tickState++;
            }
        }
    }

    /// <summary>
    /// Up-next view for an item: it clears the bid texts and shows the title and an item preview.
    /// The preview sprite comes from ItemData.setSprite after itemName is replaced.
    /// </summary>
    void SetUptoBat_BoardInfo()
    {
        referenceToAuctionGUI_BidText.text = "";
        referenceToAuctionGUI_nextBidText.text = "";
        referenceToAuctionGUI_AdditionalInfoText.text = "";
        referenceToAuctionGUI_BidsTitle.text = "";
        referenceToAuctionGUI_UptoBatTitle.text = inv.TRRef.T("Up Next:", referenceToAuctionGUI_UptoBatTitle) + " " + inv.TRRef.T(upNextItemName, true);
        referenceToAuctionGUI_SoldText.text = "";
        UptoBatSpriteRef.GetComponent<ItemData>().itemName = upNextItemName;
        UptoBatSpriteRef.GetComponent<ItemData>().setSprite();
        UptoBatLivestockSpriteRef.sprite = null;
    }
    void SetUptoBat_BoardInfoLivestock()
    {
        referenceToAuctionGUI_BidText.text = "";
        referenceToAuctionGUI_nextBidText.text = "";
        referenceToAuctionGUI_AdditionalInfoText.text = "";
        referenceToAuctionGUI_BidsTitle.text = "";
        // Title is built from the creature's translated gender and its creatureName, both read
        // from child 0 of the holder.
        referenceToAuctionGUI_UptoBatTitle.text = inv.TRRef.T("Up Next:", referenceToAuctionGUI_UptoBatTitle) + inv.TRRef.T(HolderOfUptoBatLivestockRef.transform.GetChild(0).GetComponent<CreatureStats>().gender, true) + " " + HolderOfUptoBatLivestockRef.transform.GetChild(0).GetComponent<CreatureStats>().creatureName;
        referenceToAuctionGUI_SoldText.text = "";
        UptoBatSpriteRef.sprite = null;
        // First frame of the creature's animation sprites is used as a still preview.
        UptoBatLivestockSpriteRef.sprite = HolderOfUptoBatLivestockRef.transform.GetChild(0).gameObject.GetComponentInChildren<creatureAnimation>().sprites[0];
    }





    /// <summary>
    /// Same as TotallyClear_BoardInfo except that the bids heading is filled in. StartAuction calls
    /// it at the start of bidding.
    /// </summary>
    public void Clear_BoardInfo()
    {
        referenceToAuctionGUI_BidText.text = "";
        referenceToAuctionGUI_nextBidText.text = "";
        referenceToAuctionGUI_AdditionalInfoText.text = "";
        referenceToAuctionGUI_BidsTitle.text = inv.TRRef.T("Bids", referenceToAuctionGUI_BidsTitle);
        referenceToAuctionGUI_UptoBatTitle.text = "";
        referenceToAuctionGUI_SoldText.text = "";

        UptoBatSpriteRef.sprite = null;
        UptoBatLivestockSpriteRef.sprite = null;

        for (int i = 0; i < ListOfNPCsOnDisplayRef.transform.childCount; i++)
        {
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = null;
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetChild(0).GetComponent<TextMeshPro>().text = "";
        }
    }

    //Auctioneer sees full blank interface.
    public void TotallyClear_BoardInfo()
    {
        referenceToAuctionGUI_BidText.text = "";
        referenceToAuctionGUI_nextBidText.text = "";
        referenceToAuctionGUI_AdditionalInfoText.text = "";
        referenceToAuctionGUI_BidsTitle.text = "";
        referenceToAuctionGUI_UptoBatTitle.text = "";
        referenceToAuctionGUI_SoldText.text = "";
        UptoBatSpriteRef.sprite = null;
        UptoBatLivestockSpriteRef.sprite = null;

        for (int i = 0; i < ListOfNPCsOnDisplayRef.transform.childCount; i++)
        {
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = null;
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetChild(0).GetComponent<TextMeshPro>().text = "";
        }
    }



    //Player  will bid on NextBid, is player has enough money.
    //If Player has enough money, do the following:
    //* Set highest amount = NextBid
    //* Calculate the NextBid 
    //* Add player to list, as last bidder.

    public void TryToBid()
    {
        // Mirrors the B-key path in UpdateAuctionLogic. A bid needs the Bidding state, a lot not
        // listed by the player, a last bid that was not the player's, and money of at least
        // nextBid. No money is taken here; EndAuction charges highestBid if the player is still
        // the last bidder.
        if (auctionState == auctionStates.Bidding)
        {
            if (playerListedAuctionItem == false)
            {
                // When the player already holds the last bid, nothing happens and no popup is
                // shown.
                if (lastBidType == 0 || lastBidType == 1)
                {
                    if (inv.playerStatsReference.money >= nextBid)
                    {
                        inv.AddToCardQuestValue("Auction Quest",1,0);
                        AddBidPlayer(inv.PlayerName, nextBid);
                        inv.playerReference.GetComponentInChildren<CharAnimation>().doActionAuctionBidAnimation = true;
                        inv.playerReference.GetComponentInChildren<CharAnimation>().doActionAuctionBidAnimationCounter = 0;
                        // Zeroing both counters puts off the next NPC bid check and restarts the
                        // going-once sequence.
                        stateCounter = 0;
                        endAuctionCounter = 0;
                    }
                    else
                    {
                        inv.addPopUpToList("Player Face", 1, true, "Insufficient Funds");
                    }
                }
            }
            else
            {
                inv.addPopUpToList("Player Face", 1, true, "Can't bid on your own listing.");
            }
        }
        else
        {
            inv.addPopUpToList("Player Face", 1, true, "I can't bid right now.");
        }

    }




    /// <summary>
    /// Advances bidding by one tick per call. It handles a B press, redraws the latest three bids,
    /// counts ticks, may trigger an NPC bid, makes the going announcements or ends the auction, and
    /// refreshes the next-bid text. It does nothing outside Bidding.
    /// </summary>
    public void UpdateAuctionLogic()
    {



        if (auctionState == auctionStates.Bidding)
        {
            // The B key takes effect only while inv.gameState is 50; the checks below match
            // TryToBid.
            if (NewInputSecondAttempt.inst.B_Input && inv.gameState == 50)
            {
                   if (playerListedAuctionItem == false)
                    {
                        if (lastBidType == 0 || lastBidType == 1)
                        {
                            if (inv.playerStatsReference.money >= nextBid)
                            {
                                inv.AddToCardQuestValue("Auction Quest", 1, 0);
                                AddBidPlayer(inv.PlayerName, nextBid);
                                inv.playerReference.GetComponentInChildren<CharAnimation>().doActionAuctionBidAnimation = true;
                                inv.playerReference.GetComponentInChildren<CharAnimation>().doActionAuctionBidAnimationCounter = 0;
                                stateCounter = 0;
                                endAuctionCounter = 0;
                            }
                            else
                            {
                                inv.addPopUpToList("Player Face", 1, true, "Insufficient Funds");
                            }

                        }
                    }
                    else
                    {
                        inv.addPopUpToList("Player Face", 1, true, "Can't bid on your own listing.");
                    }

            }



            referenceToAuctionGUI_BidText.text = "";
            int Counter = 0;
            // Walks the parallel lists from the end and stops after 3. For example, bids of 10,
            // 20, 30 and 40 show 40, 30 and 20, newest first.
            for (int i = auction_bid_nameList.Count - 1; i >= 0; i--)
            {

                referenceToAuctionGUI_BidText.text += auction_bid_nameList[i] + " " + auction_bid_amtList[i].ToString() + "\n";
                Counter++;
                if (Counter == 3)
                {
                    break;
                }
            }

            // Both counters freeze while the pet confirmation menu is open or gameState is not 50,
            // which pauses NPC bidding and the going announcements together.
            if (inv.ConfirmYesAuctionOffPetSettingsMenuRef.activeSelf == false && inv.gameState == 50)
            {
                stateCounter++;
                endAuctionCounter++;
            }


            // Random.Range(0, 100) returns 0..99 and the test uses <=, so the chance is
            // tempRangeNum plus 1 percent. That gives 16% at or above the appraised value, 51%
            // from 75% of it, and 71% below. The card bonus lowers these to 6%, 36% and 56%, and a
            // player-listed lot adds 10 points to any of them.
            if (stateCounter == averageBidLength)
            {
                averageBidLength = UnityEngine.Random.Range(25, 300); //0.416 second to 5 seconds.

                if (highestBid >= appraisedValue)
                {
                    int tempRangeNum = 15;
                    if (inv.CardBonus_LessCompetitionBiddingOnAuctions >= 1)
                    {
                        inv.addPopUpToList("Card Pack", 1, true, "Less Competition Bidding On Auctions.");
                        tempRangeNum = 5;
                    }
                    else
                    {
                        tempRangeNum = 15;
                    }

                    if (playerListedAuctionItem)
                    {
                        tempRangeNum = tempRangeNum + 10;
                    }

                    if (UnityEngine.Random.Range(0, 100) <= tempRangeNum)
                    {
                        // A successful roll makes an NPC bid, which resets both counters; a failed
                        // roll resets only stateCounter, so the going sequence keeps running.
                        CheckForNPCBid();

                        //Check for NPC Bid
                    }
                    else
                    {
                        UnityEngine.Debug.Log("No one Bid.");
                        stateCounter = 0;
                    }
                }
                else if (highestBid >= (int)(appraisedValue * 0.75f))
                {
                    //50% chance to bid.

                    int tempRangeNum = 50;
                    if (inv.CardBonus_LessCompetitionBiddingOnAuctions >= 1)
                    {
                        inv.addPopUpToList("Card Pack", 1, true, "Less Competition Bidding On Auctions.");
                        tempRangeNum = 35;
                    }
                    else
                    {
                        tempRangeNum = 50;
                    }

                    if (playerListedAuctionItem)
                    {
                        tempRangeNum = tempRangeNum + 10;
                    }

                    if (UnityEngine.Random.Range(0, 100) <= tempRangeNum)
                    {
                        CheckForNPCBid();
                    }
                    else
                    {
                        UnityEngine.Debug.Log("No one Bid.");
                        stateCounter = 0;
                    }
                }
                else
                {
                    int tempRangeNum = 70;
                    if (inv.CardBonus_LessCompetitionBiddingOnAuctions >= 1)
                    {
                        inv.addPopUpToList("Card Pack", 1, true, "Less Competition Bidding On Auctions.");
                        tempRangeNum = 55;
                    }
                    else
                    {
                        tempRangeNum = 70;
                    }

                    if (playerListedAuctionItem)
                    {
                        tempRangeNum = tempRangeNum + 10;
                    }

                    if (UnityEngine.Random.Range(0, 100) <= tempRangeNum)
                    {
                        CheckForNPCBid();
                    }
                    else
                    {
                        UnityEngine.Debug.Log("No one Bid.");
                        stateCounter = 0;
                    }
                }
            }

            // Each announcement fires once on an exact count. With timeoutLength 600 they come at
            // 300, 400 and 500, and after a bid the counter restarts from 0.
            if (endAuctionCounter == timeoutLength - 300)
            {
                inv.referenceAudioScript.PlaySFX("Auction Gavel");

                if (AuctionType == 0)
                {
                    inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, "Going Once..");
                }
                else if (AuctionType == 1)
                {
                    inv.addPopUpToList3(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject, "BoughtChicken", 1, true, "Going Once..");
                }
            }
            else if (endAuctionCounter == timeoutLength - 200)
            {
                inv.referenceAudioScript.PlaySFX("Auction Gavel");
                if (AuctionType == 0)
                {
                    inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, "Going Twice..");
                }
                else if (AuctionType == 1)
                {
                    inv.addPopUpToList3(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject, "BoughtChicken", 1, true, "Going Twice..");
                }
            }
            else if (endAuctionCounter == timeoutLength - 100)
            {
                inv.referenceAudioScript.PlaySFX("Auction Gavel");
                if (AuctionType == 0)
                {
                    inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, "Going Going...");
                }
                else if (AuctionType == 1)
                {
                    inv.addPopUpToList3(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject, "BoughtChicken", 1, true, "Going Going...");
                }
            }
            else if (endAuctionCounter == timeoutLength)
            {
                //Change to sold text.
                UnityEngine.Debug.Log("Ended Auction");
                // EndAuction switches the state back to Nothing, so the next call here does
                // nothing.
                EndAuction();
            }

            // Shows the lot name, the next asking bid and the appraised value; for a livestock lot
            // the name comes from creatureName.
            if (referenceToItemsToBeAuctioned.transform.childCount > 0)
            {
                if (AuctionType == 0)
                {
                    referenceToAuctionGUI_nextBidText.text = inv.TRRef.T(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, true) + "\n" + inv.TRRef.T("Next Bid ->", referenceToAuctionGUI_nextBidText) + " " + nextBid.ToString() + "\n" + inv.TRRef.T("Appraised Value ->", true) + " " + appraisedValue.ToString();
                }
                else if (AuctionType == 1)
                {
                    referenceToAuctionGUI_nextBidText.text = referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<CreatureStats>().creatureName + "\n" + inv.TRRef.T("Next Bid ->", referenceToAuctionGUI_nextBidText) + " " + nextBid.ToString() + "\n" + inv.TRRef.T("Appraised Value ->", true) + " " + appraisedValue.ToString();
                }

            }

        }
    }

    //Pick a random participating NPC, other than the last bidder, to bid.
    public void CheckForNPCBid()
    {
        // Picks a random participant and calls itself again when the pick matches lastNPCName. A
        // player bid does not change lastNPCName, so the NPC who bid last stays excluded even
        // after the player bids in between.
        int randomInt = UnityEngine.Random.Range(0, auction_NPCsParticipatingList.Count);
        if (lastNPCName.Equals(auction_NPCsParticipatingList[randomInt].GetComponent<NPCStats>().name) == false)
        {
            // inv.tempPopupNPCRef is set before AddBid raises the bid popup.
            inv.tempPopupNPCRef = auction_NPCsParticipatingList[randomInt].gameObject;
            AddBid(auction_NPCsParticipatingList[randomInt].GetComponent<NPCStats>().name, nextBid);
            lastNPCName = auction_NPCsParticipatingList[randomInt].GetComponent<NPCStats>().name;
            stateCounter = 0;
            endAuctionCounter = 0;
        }
        else
        {
            CheckForNPCBid();
        }
    }


    /// <summary>
    /// Records an NPC bid. It appends to both lists, announces it, marks lastBidType 1, makes the
    /// amount the highestBid, and raises nextBid from there.
    /// </summary>
    public void AddBid(string biddersName, int amtBid)
    {
        auction_bid_nameList.Add(biddersName);
        auction_bid_amtList.Add(amtBid);
        inv.addPopUpToList(biddersName, 1, true, biddersName + " " + inv.TRRef.T("bid for $",true) + amtBid.ToString());
        inv.referenceAudioScript.PlaySFX("Auction_SomeoneMadeABid");
        lastBidType = 1;
        highestBid = amtBid;
        CalculateNextBid();
    }

    /// <summary>
    /// Same as AddBid for the player, but it also counts the bid, marks lastBidType 2, and keeps
    /// the amount in lastPlayerBidAmount for the leave penalty.
    /// </summary>
    public void AddBidPlayer(string biddersName, int amtBid)
    {
        timesPlayerHasBidDuringThisAuction++;
        auction_bid_nameList.Add(biddersName);
        auction_bid_amtList.Add(amtBid);
        inv.addPopUpToList("Player Face", 1, true, biddersName + " " + inv.TRRef.T("bid for $", true) + amtBid.ToString());
        inv.referenceAudioScript.PlaySFX("Auction_SomeoneMadeABid");
        lastBidType = 2;
        highestBid = amtBid;
        lastPlayerBidAmount = amtBid;
        CalculateNextBid();
    }

    /// <summary>
    /// The asking bid is the latest bid plus one tenth of the appraised value, using integer
    /// division with a floor of 1. For example, appraised 250 and highestBid 75 give 75 + 25 = 100,
    /// and appraised 9 steps by 1.
    /// </summary>
    public void CalculateNextBid()
    {
        int Min = appraisedValue / UnityEngine.Random.Range(10, 20);
        if (Min <= 0)
        {
            Min = 1;
        }

        int Min2 = nextBid;

        int Min3 = appraisedValue / 10;
        if (Min3 <= 0)
        {
            Min3 = 1;
        }

        nextBid = highestBid + Min3;
    }


    /// <summary>
    /// Empties both bid lists together and blanks every portrait slot.
    /// </summary>
    public void ClearAllBids()
    {
        auction_bid_nameList.Clear();
        auction_bid_amtList.Clear();

        for (int i = 0; i < ListOfNPCsOnDisplayRef.transform.childCount; i++)
        {
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = null;
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetChild(0).GetComponent<TextMeshPro>().text = "";
        }
    }

    /// <summary>
    /// Handler for ControllerDetector.OnControllerChanged: it ignores the flag and sets the B-key
    /// prompt again each time the controller changes.
    /// </summary>
    void setAuctionTextControllerChange(bool isController)
    {
        InputUtility.SetAction(KeyCode.B, "to Bid", ToBidTextRef);
    }

    /// <summary>
    /// Closes bidding and settles the lot. If no NPC bid and the player was not last, the lot is
    /// unsold; lastBidType 1 means the last NPC wins, and 2 means the player wins. Cleanup then
    /// destroys any lot left on the stand, blanks the portraits, resets the countdown and clears
    /// inAuction so FixedUpdate resumes.
    /// </summary>
    public void EndAuction()
    {

        timesPlayerHasBidDuringThisAuction = 0;

        boughtFemaleCalf = false;

        inv.referenceToPlayerGUI_UndergroundLevelText.text = "";
        ToBidTextRef.text = "";
        InputUtility.DisableActions(ToBidTextRef.transform);
        ControllerDetector.OnControllerChanged -= setAuctionTextControllerChange;
        inv.playerStatsReference.playerState = playerStats.playerStates.Nothing;
       referenceToAuctionGUI.SetActive(false);
       auctionState = auctionStates.Nothing;

        inv.referenceAudioScript.PlaySFX("Auction_WillEndSoon");


        auction_NPCsParticipatingList.Clear();


        //Check who won!
        if (lastNPCName.Equals("") && lastBidType != 2)
        {
            // Reached only with lastBidType 0, because any NPC bid sets lastNPCName and only a
            // player bid sets 2.
            if (AuctionType == 0)
            {
                inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, "Item was not Sold...");
            }
            else if (AuctionType == 1)
            {
                inv.addPopUpToList3(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject, "BoughtChicken", 1, true, "Livestock was not Sold...");
            }


            // A player's unsold item goes back into the inventory as a new entry carrying its name
            // and both durability pairs. A player's unsold creature gets path-following turned
            // back on and is told to follow the player.
            if (playerListedAuctionItem)
            {

                if (AuctionType == 0)
                {
                    ItemData itemData = referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>();
                    inv.addPopUpToList("Player Face", 1, true, inv.TRRef.T("Returning", true) + " " + inv.TRRef.T(itemData.itemName, true) + " " + inv.TRRef.T("to",true) + " " + inv.PlayerName + inv.TRRef.T(".",true));
                    inv.AddItemToInventory(itemData.itemName, 1, "", itemData.durabilityAmt, itemData.durabilityAmtMax, itemData.durabilityAmt2, itemData.durabilityAmtMax2, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
                }
                else if (AuctionType == 1){
                    inv.addPopUpToList("Player Face", 1, true, inv.TRRef.T("Returning", true) + " " + referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<CreatureStats>().creatureName + " " + inv.TRRef.T("to", true) + " " + inv.PlayerName + inv.TRRef.T(".", true));
                    CreatureStats tempLivestock = referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<CreatureStats>();
                    tempLivestock.GetComponent<AIPath>().enabled = true;
                    tempLivestock.GetComponent<AIDestinationSetter>().enabled = true;
                    tempLivestock.followPlayer();

                }
                
            }

            referenceToAuctionGUI_SoldText.text = inv.TRRef.T("Was not Sold.", referenceToAuctionGUI_SoldText);
        }
        else
        {
            if (playerListedAuctionItem)
            {
                // Any player-listed lot that sells counts toward the quest with third argument 2.
                // A player win on another lot passes 1, and each player bid passes 0.
                inv.AddToCardQuestValue("Auction Quest", 1, 2);
            }

            if (lastBidType == 1)
            {


                if (playerListedAuctionItem)
                {
                    // The seller receives the full highestBid from the NPC win.
                    inv.playerStatsReference.addMoney(highestBid);
                    if (AuctionType == 0)
                    {
                        inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, inv.TRRef.T("Gone! Your Item Sold to", true) + " " + lastNPCName + inv.TRRef.T(". You earned $", true) + highestBid.ToString());
                    }
                    else if (AuctionType == 1)
                    {
                        inv.addPopUpToList3(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Gone! Your Livestock Sold to", true) + " " + lastNPCName + inv.TRRef.T(". You earned $", true) + highestBid.ToString());
                    }
                }
                else
                {
                    if (AuctionType == 0)
                    {
                        inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, inv.TRRef.T("Gone! Item Sold to", true) + " " + lastNPCName + " " + inv.TRRef.T("for $",true) + highestBid.ToString());
                    }
                    else if (AuctionType == 1)
                    {
                        inv.addPopUpToList3(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Gone! Livestock Sold to", true) + " " + lastNPCName + " " + inv.TRRef.T("for $", true) + highestBid.ToString());
                    }
                }


                // Sold text names lastNPCName, the NPC who placed the winning bid.
                referenceToAuctionGUI_SoldText.text = inv.TRRef.T("Sold to", referenceToAuctionGUI_SoldText) + " " + lastNPCName + inv.TRRef.T(".",true);


                Destroy(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject);


               
                if (playerListedAuctionItem)
                {
                    // Counts toward the achievement only when the player was the seller.
                    inv.ForAchievement_NumberOfAuctionsSoldAt();
                }

            }
            else if (lastBidType == 2)
            {


                // Money was checked only when the bid was placed, and the full highestBid is taken
                // here.
                inv.playerStatsReference.spendMoney(highestBid);

                if (AuctionType == 0)
                {
                    ItemData itemData = referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>();
                    // The won item enters the inventory with the lot's name and both durability
                    // pairs; the remaining arguments are fixed values.
                    inv.AddItemToInventory(itemData.itemName, 1, "", itemData.durabilityAmt, itemData.durabilityAmtMax, itemData.durabilityAmt2, itemData.durabilityAmtMax2, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
                    inv.addPopUpToList(referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<ItemData>().itemName, 1, true, inv.TRRef.T("Congratulations!", true) + " " + inv.PlayerName + " " + inv.TRRef.T("won the auction! for $", true) + highestBid.ToString());
                }
                else if (AuctionType == 1)
                {
                    inv.addPopUpToList("Player Face", 1, true, inv.TRRef.T("Congratulations!", true) + " " + inv.PlayerName + " " + inv.TRRef.T("won the auction! for $", true) + highestBid.ToString());
                    // Path-following is re-enabled on the creature before it is handed to
                    // WonLivestockSendToBarnAndCoop.
                    CreatureStats tempLivestock = referenceToItemsToBeAuctioned.transform.GetChild(0).GetComponent<CreatureStats>();
                    tempLivestock.GetComponent<AIPath>().enabled = true;
                    tempLivestock.GetComponent<AIDestinationSetter>().enabled = true;

                    // Only a female calf sets the flag that starts the cutscene at the end of this
                    // method.
                    if (tempLivestock.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) && tempLivestock.gender.Equals("Female"))
                    { //If Kerrin gets purchased, she becomes a calf.
                        boughtFemaleCalf = true;
                    }
                    tempLivestock.WonLivestockSendToBarnAndCoop();

                }


                
                referenceToAuctionGUI_SoldText.text = inv.TRRef.T("Sold to", referenceToAuctionGUI_SoldText) + " " + inv.PlayerName + inv.TRRef.T(".",true);

                if (playerListedAuctionItem == false)
                {
                    inv.AddToCardQuestValue("Auction Quest", 1, 1);
                }
                    


                //If player didn't list the item, track that they have purchased an item.
                if (playerListedAuctionItem == false)
                {
                    inv.ForAchievement_NumberOfAuctionsWon();
                }
            }
        }

        // Shared cleanup for every branch: the lot is destroyed if it is still under the stand
        // parent. Items that went to the player were already re-created in the inventory.
        if (referenceToItemsToBeAuctioned.transform.childCount > 0)
        {
            Destroy(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject);
        }

        for (int i = 0; i < ListOfNPCsOnDisplayRef.transform.childCount; i++)
        {
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = null;
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetChild(0).GetComponent<TextMeshPro>().text = "";
        }

        // Zeroing tick and tickState restarts the countdown from the 15-second warning once
        // inAuction is cleared.
        tick = 0;
        tickState = 0;

        inv.inAuction = false;

        // The cutscene starts last, after bidding, the board and inAuction are fully reset.
        if (boughtFemaleCalf)
        {
            //Start The Cutscene
            inv.StartCutscene_AfterAuctionKerrin();
        }
    }

    /// <summary>
    /// Aborts the auction without settlement. It does the same teardown as EndAuction but picks no
    /// winner, moves no money and counts no quest or achievement, and the lot is destroyed even
    /// when the player listed it.
    /// </summary>
    public void EndAuctionExitZone()
    {

        timesPlayerHasBidDuringThisAuction = 0;

        boughtFemaleCalf = false;

        inv.referenceToPlayerGUI_UndergroundLevelText.text = "";
        ToBidTextRef.text = "";
        InputUtility.DisableActions(ToBidTextRef.transform);
        ControllerDetector.OnControllerChanged -= setAuctionTextControllerChange;
        inv.playerStatsReference.playerState = playerStats.playerStates.Nothing;
        referenceToAuctionGUI.SetActive(false);
        auctionState = auctionStates.Nothing;

        auction_NPCsParticipatingList.Clear();

        if (referenceToItemsToBeAuctioned.transform.childCount > 0)
        {
            Destroy(referenceToItemsToBeAuctioned.transform.GetChild(0).gameObject);
        }

        for (int i = 0; i < ListOfNPCsOnDisplayRef.transform.childCount; i++)
        {
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = null;
            ListOfNPCsOnDisplayRef.transform.GetChild(i).GetChild(0).GetComponent<TextMeshPro>().text = "";
        }

        tick = 0;
        tickState = 0;

        inv.inAuction = false;
    }


    /// <summary>
    /// Builds an item lot from the Items/Default Item prefab, names it, fills it through setSprite
    /// and setExtraItemInfo, and puts it on the stand at 4x scale. It marks the lot as not the
    /// player's and starts the auction, whose appraisal reads this new ItemData's value.
    /// </summary>
    public void NPCAddNewItemToBeAuctioned(string itemName)
    {
        timesPlayerHasBidDuringThisAuction = 0;


        AuctionType = 0;

        GameObject tempGameItem = (GameObject)Instantiate(Spawn.Load("Items/Default Item"), new Vector3(0, 0, 0), Quaternion.identity);
        tempGameItem.transform.GetComponent<ItemData>().itemName = itemName;
        tempGameItem.transform.GetComponent<ItemData>().setSprite();
        tempGameItem.transform.GetComponent<ItemData>().setExtraItemInfo(itemName);
        tempGameItem.transform.SetParent(referenceToItemsToBeAuctioned.transform);

        //Make it Pop up and look cool. (You could even slam on it like the Vugnus Hummer from Street Fighter!)
        tempGameItem.transform.localScale = new Vector3(4, 4, 4);
        tempGameItem.transform.localPosition = Vector3.zero;

        playerListedAuctionItem = false;


        StartAuction();
    }

    /// <summary>
    /// Copies name, stack, both durability pairs and value from the given item onto a new Default
    /// Item lot, so StartAuction appraises it at the player's item value. The passed object itself
    /// is not changed or destroyed here.
    /// </summary>
    public void PlayerAddItemToBeAuctioned(GameObject tempAuctionItemToAddReference)
    {
        timesPlayerHasBidDuringThisAuction = 0;



        AuctionType = 0;

        ItemData tempItemData = tempAuctionItemToAddReference.GetComponent<ItemData>();

        GameObject tempGameItem = (GameObject)Instantiate(Spawn.Load("Items/Default Item"), new Vector3(0, 0, 0), Quaternion.identity);
        tempGameItem.transform.GetComponent<ItemData>().itemName = tempItemData.itemName;
        tempGameItem.transform.GetComponent<ItemData>().setSprite();
        tempGameItem.transform.GetComponent<ItemData>().stackAmt = tempItemData.stackAmt;
        tempGameItem.transform.GetComponent<ItemData>().durabilityAmt = tempItemData.durabilityAmt;
        tempGameItem.transform.GetComponent<ItemData>().durabilityAmtMax = tempItemData.durabilityAmtMax;
        tempGameItem.transform.GetComponent<ItemData>().durabilityAmt2 = tempItemData.durabilityAmt2;
        tempGameItem.transform.GetComponent<ItemData>().durabilityAmtMax2 = tempItemData.durabilityAmtMax2;
        tempGameItem.transform.GetComponent<ItemData>().value = tempItemData.value;
        tempGameItem.transform.SetParent(referenceToItemsToBeAuctioned.transform);
        tempGameItem.name = tempItemData.itemName;

        //Make it Pop up and look cool. (You could even slam on it like the Vugnus Hummer from Street Fighter!)
        tempGameItem.transform.localScale = new Vector3(4, 4, 4);
        tempGameItem.transform.localPosition = Vector3.zero;

        playerListedAuctionItem = true;

        itemsListedForAuctionToday++;

        StartAuction();
    }

    /// <summary>
    /// Moves the given creature itself, not a copy, onto the stand. It stops following, loses
    /// path-following, is re-parented under referenceToItemsToBeAuctioned, and is given its stand
    /// sprite before the auction starts.
    /// </summary>
    public void NPCAddNewLivestockToBeAuctioned(GameObject tempAuctionItemToAddReference)
    {

        timesPlayerHasBidDuringThisAuction = 0;



        AuctionType = 1;

        CreatureStats tempStats = tempAuctionItemToAddReference.GetComponent<CreatureStats>();
        tempStats.stopFollowingPlayer();
        tempStats.GetComponent<AIPath>().enabled = false;
        tempStats.GetComponent<AIDestinationSetter>().enabled = false;
        tempAuctionItemToAddReference.transform.SetParent(referenceToItemsToBeAuctioned.transform);

        tempPetGameObject = tempAuctionItemToAddReference;
        tempAuctionItemToAddReference.transform.localPosition = Vector3.zero; //Position on the stand

        // The final local position on the stand is this offset from the stand parent.
        tempAuctionItemToAddReference.transform.localPosition = new Vector3(0f, -1.563f,-1f);

        playerListedAuctionItem = false;

        tempStats.GetComponentInChildren<creatureAnimation>().SetSpriteForAuctionStand();

        StartAuction();
    }

    /// <summary>
    /// Same steps as the NPC version, but the lot is marked as the player's. NPC money therefore
    /// goes to the player and an unsold creature is handed back, and itemsListedForAuctionToday is
    /// left unchanged.
    /// </summary>
    public void PlayerAddNewLivestockToBeAuctioned(GameObject tempAuctionItemToAddReference)
    {

        timesPlayerHasBidDuringThisAuction = 0;



        AuctionType = 1;


        CreatureStats tempStats = tempAuctionItemToAddReference.GetComponent<CreatureStats>();
        tempStats.stopFollowingPlayer();
        tempStats.GetComponent<AIPath>().enabled = false;
        tempStats.GetComponent<AIDestinationSetter>().enabled = false;
        tempAuctionItemToAddReference.transform.SetParent(referenceToItemsToBeAuctioned.transform);

        tempPetGameObject = tempAuctionItemToAddReference;
        tempAuctionItemToAddReference.transform.localPosition = Vector3.zero; //Position on the stand

        tempAuctionItemToAddReference.transform.localPosition = new Vector3(0f, -1.563f, -1f);

        playerListedAuctionItem = true;





        tempStats.GetComponentInChildren<creatureAnimation>().SetSpriteForAuctionStand();

        StartAuction();
    }

 
    private void OnDisable()
    {
        
    }




    /// <summary>
    /// 0 means no bid yet, 1 means an NPC bid last and 2 means the player did. It decides who pays
    /// in EndAuction and whether the player may bid.
    /// </summary>
    public int lastBidType;


    /// <summary>
    /// Counts fixed steps toward the next countdown step; FixedUpdate zeroes it at 300.
    /// </summary>
    public int tick = 0;


    /// <summary>
    /// Picks which countdown step (0..4) runs the next time tick reaches 300.
    /// </summary>
    public int tickState = 0;


    /// <summary>
    /// 0 for an item lot and 1 for a livestock lot; rolled at countdown step 1, it also picks the
    /// popup icon.
    /// </summary>
    int uptobatAuctionType;


    /// <summary>
    /// Set only by AddBidPlayer, and used by PlayerIsLeavingTheAction to size the penalty.
    /// </summary>
    int lastPlayerBidAmount;

    //Player changes the Bid, but also it's a great metric for seeing if an item is valuable or not.
    public int timesPlayerHasBidDuringThisAuction;


    /// <summary>
    /// Applies an escalating penalty when the player walks out, but only if the NPC child with the
    /// matched name stands within 20 units on x of the fixed 1011. Otherwise the player gets a
    /// relief line. The method itself checks neither auction state nor whether the player bid.
    /// </summary>
    public void PlayerIsLeavingTheAction()
    {
        bool isCharlotteInScene = false;

        int childCount = inv.npcsInSceneReference.transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            if (inv.npcsInSceneReference.transform.GetChild(i).name == "Charlotte")
            {
                GameObject tempNPC = inv.npcsInSceneReference.transform.GetChild(i).gameObject;

                float tempRange = 20f;
                float tempX = 1011f;
                if ((tempNPC.transform.position.x >= (tempX - tempRange)) && (tempNPC.transform.position.x <= (tempX + tempRange)))
                {
                    isCharlotteInScene = true;
                }
                // Stops at the first child with that name, whether or not it is within range.
                break;
            }
        }


        bool temp4 = true;

        if (isCharlotteInScene == false)
        {
            temp4 = false;
        }


        if (temp4)
        {


            // The counter is raised before the checks. The first walkout warns, the second costs
            // lastPlayerBidAmount / 10, and later ones cost / 4, each truncated with a floor of 1.
            // For example, a last bid of 85 costs 8 and then 21.
            inv.TimesLeftAutionInTheLastMonth++;


            if (inv.TimesLeftAutionInTheLastMonth == 1)
            {
                inv.addPopUpToList("Charlotte", 1, true, "Next time, I'll penalize you for bidding and leaving early!", false, 400, false);
            }
            else if (inv.TimesLeftAutionInTheLastMonth == 2)
            {
                int tempNum = (int)(lastPlayerBidAmount / 10f);
                if (tempNum <= 0)
                {
                    tempNum = 1;
                }
                inv.playerStatsReference.spendMoney(tempNum);
                inv.addPopUpToList("Charlotte", 1, true, inv.TRRef.T("$", true) + tempNum.ToString() + " " + inv.TRRef.T("Penalty for forfeiting bid!",true), false, 400, false);
            }
            else if (inv.TimesLeftAutionInTheLastMonth >= 3)
            {
                int tempNum = (int)(lastPlayerBidAmount / 4f);
                if (tempNum <= 0)
                {
                    tempNum = 1;
                }
                inv.playerStatsReference.spendMoney(tempNum);
                inv.addPopUpToList("Charlotte", 1, true, inv.TRRef.T("$", true) + tempNum.ToString() + " " + inv.TRRef.T("Penalty for forfeiting bid!", true), false, 400, false);
            }
            else if (inv.TimesLeftAutionInTheLastMonth >= 100)
            {
                int tempNum = (int)(lastPlayerBidAmount / 2f);
                if (tempNum <= 0)
                {
                    tempNum = 1;
                }
                inv.playerStatsReference.spendMoney(tempNum);
                inv.addPopUpToList("Charlotte", 1, true, inv.TRRef.T("$", true) + tempNum.ToString() + " " + inv.TRRef.T("Penalty for forfeiting bid. Maybe you should stop doing that!", true), false, 400, false);
            }
            else if (inv.TimesLeftAutionInTheLastMonth == 200)
            {
                int tempNum = (int)(lastPlayerBidAmount / 2f);
                inv.playerStatsReference.spendMoney(lastPlayerBidAmount);
                inv.addPopUpToList("Charlotte", 1, true, "I'm claiming the entire sum you bid, I am getting mad!", false, 400, false);
            }
        }
        else
        {
            inv.addPopUpToList("Player Face", 1, true, "I can't believe I got away with it.", false, 400, false);
        }
    }
}
