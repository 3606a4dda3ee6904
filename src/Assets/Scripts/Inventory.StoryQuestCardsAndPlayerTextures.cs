/*
 * Rewrites the objective text of each story quest card in the active card slots from the player's
 * progress flags, and builds the index-to-resource-path tables that player textures are loaded
 * from. Quest text is chosen per card name by testing completion flags from the latest stage back,
 * so the furthest stage reached wins; two cases remove the card and end the pass. The path setup
 * fills a 25000-slot string array through helpers that each write a contiguous run of indices. The
 * matching load method must run afterwards, because it walks that path array and loads every
 * non-null entry into a Texture2D array at the same index. Three short coroutines delay a card
 * grant or an NPC speed change by a fraction of a second.
 */
using Pathfinding;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Runs over every active card slot and overwrites questDescription on the card each one holds,
    /// reading only the progress flags. Each card name is tested by its own independent if, so a
    /// card enters only the block whose name matches it exactly (string.Equals is ordinal and
    /// case-sensitive). Cards matching no block are left untouched. The method can return early,
    /// and any later slots then wait for the next call.
    /// </summary>
    public void UpdateStoryQuestCardDescription()
    {


        // Slots are the direct children of referenceTo_ActiveCardSlots, visited in sibling order.
        for (int i = 0;  i < referenceTo_ActiveCardSlots.transform.childCount;  i++)
        {
            // A slot with no child holds no card and is skipped, so GetChild(0) is only reached
            // when a child exists.
            if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount > 0)
            {

               

                // Only the first child of a slot is read, and it is expected to carry a Card
                // component.
                Card currentAnalyzedCard = referenceTo_ActiveCardSlots.transform.GetChild(i).GetChild(0).GetComponent<Card>();



                

                // Stages are tested from the highest flag down, so the first true flag decides the
                // text. For example, with Quest5 and Quest6 both set the Quest6 branch wins and
                // the text asks for the daily flower check.
                if (currentAnalyzedCard.cardName.Equals("Bananas Gemstone"))
                {

                    if(completed_Cutscene_BananasGemstoneFruitQuest10)
                    {
                        // Stages 9 and 10 share the same mailbox text.
                        currentAnalyzedCard.questDescription = "Check your Mail Box";
                    }
                    else if(completed_Cutscene_BananasGemstoneFruitQuest9)
                    {
                        currentAnalyzedCard.questDescription = "Check your Mail Box";
                    }
                    else if (completed_Cutscene_BananasGemstoneFruitQuest8)
                    {
                        currentAnalyzedCard.questDescription = "Check on the Special Plants Progress";
                    }
                    else if (completed_Cutscene_BananasGemstoneFruitQuest7)
                    {
                        currentAnalyzedCard.questDescription = "Return to the Special Plant with 5 Slime";
                    }
                    else if (completed_Cutscene_BananasGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription = "Check Up on the Special Flowers Progress Each Day";
                    }
                    else if (completed_Cutscene_BananasGemstoneFruitQuest5)
                    {
                        currentAnalyzedCard.questDescription = "Check Up on the Special Seeds Progress Each Day";
                    }
                    else if (completed_Cutscene_BananasGemstoneFruitQuest4)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Sprouts & Sprigs Greenhouse on Level 2";
                    }
                    else if(completed_Cutscene_BananasGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Library";
                    }
                    else if (completed_Cutscene_BananasGemstoneFruitQuest2)
                    {

                        // Finishing the first two stages leaves the text the same as before the
                        // quest starts.
                        currentAnalyzedCard.questDescription = "Search for Clues at Sprouts & Sprigs";
                    }
                    else if (completed_Cutscene_BananasGemstoneFruitQuest)
                    {
                        currentAnalyzedCard.questDescription = "Search for Clues at Sprouts & Sprigs";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Search for Clues at Sprouts & Sprigs";
                    }

                }


                // Uses the same latest-stage-first pattern over three flags, and falls back to the
                // starting hint when none is set.
                if (currentAnalyzedCard.cardName.Equals("Orange Gemstone"))
                {
                    if (completed_Cutscene_OrangeGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Check your Mail Box";
                    }
                    else if (completed_Cutscene_OrangeGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Deliver the Package to the Cliffside Mansion";
                    }
                    else if (completed_Cutscene_OrangeGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Find Stanley's Lost Package in Town";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Search for Clues near Stanley's House";
                    }

                }



                // This is the main story card. Before the spider boss it follows the Naomi
                // cutscene chain. After that, the first undefeated boss in the order squid, slime,
                // lava crab, ogre decides the text.
                if (currentAnalyzedCard.cardName.Equals("Mystery of the Cornucopia"))
                {
                    if (completed_DefeatedSpiderBoss == true)
                    {

                        // In a demo build nothing past the spider boss is shown, whatever the
                        // later flags say.
                        if (isDemo)
                        {
                            currentAnalyzedCard.questDescription = "You Beat the Demo!";
                        }
                        else if (completed_DefeatedSquidBoss == false)
                        {

                            // Worked case: with the bridge repaired and deepest beach level 6, the
                            // text is the level-10 goal. With the bridge unrepaired but level 12
                            // already reached, both tests fail and the text asks for the squid
                            // boss.
                            if (BeachBridgeIsRepaired == false && completed_DefeatedSquidBoss == false && DeepestLevelReached_BeachCaves < 10)
                            {
                                currentAnalyzedCard.questDescription = "Repair the Spider Silk Bridge";
                            }
                            else if (completed_DefeatedSquidBoss == false && DeepestLevelReached_BeachCaves < 10)
                            {
                                currentAnalyzedCard.questDescription = "Reach level 10 in the Beach Caves";
                            }
                            else if (completed_DefeatedSquidBoss == false)
                            {
                                currentAnalyzedCard.questDescription = "Defeat the Squid Boss";
                            }

                        }
                        else if (completed_DefeatedSlimeBoss == false)
                        {

                            // Until the Roger cutscene has played, the blockade is the goal
                            // regardless of slime cave depth.
                            if (completed_Cutscene_Roger_3 == false)
                            {
                                currentAnalyzedCard.questDescription = "Remove the Old Mines Blockade";
                            }
                            else if (completed_DefeatedSlimeBoss == false && DeepestLevelReached_SlimeArea < 10)
                            {
                                currentAnalyzedCard.questDescription = "Reach level 10 in the Slime Caves";
                            }
                            else if (completed_DefeatedSlimeBoss == false)
                            {
                                currentAnalyzedCard.questDescription = "Defeat the Slime Boss";
                            }
                            else if (completed_DefeatedSlimeBoss == true)
                            {

                            }
                        }
                        else if (completed_DefeatedLavaCrabBoss == false)
                        {

                            // Both tractor cutscenes must have played before cave depth matters.
                            // The Lift2 flag is checked first, then Lift3.
                            if (completed_Cutscene_TractorRepairingLift2 == false)
                            {
                                currentAnalyzedCard.questDescription = "Take Tractor Oil to Rufus's Farm";
                            }
                            else if (completed_Cutscene_TractorRepairingLift3 == false)
                            {
                                currentAnalyzedCard.questDescription = "Meet Rufus at the Mine Elevator";
                            }
                            else if (completed_DefeatedLavaCrabBoss == false && DeepestLevelReached_LavaArea < 10)
                            {
                                currentAnalyzedCard.questDescription = "Reach level 10 in the Lava Area";
                            }
                            else if (completed_DefeatedLavaCrabBoss == false)
                            {
                                currentAnalyzedCard.questDescription = "Defeat the Lava Crab Boss";
                            }
                            else if (completed_DefeatedLavaCrabBoss == true)
                            {

                            }
                        }
                        else if (completed_DefeatedOgreBoss == false)
                        {

                            // The ogre is the last boss in the chain. Once it is defeated, no
                            // branch above writes anything, so the card keeps the text it already
                            // had.
                            if (completed_DefeatedOgreBoss == false && DeepestLevelReached_FrozenCaves < 10)
                            {
                                currentAnalyzedCard.questDescription = "Reach level 10 in the Frozen Caves";
                            }
                            else if (completed_DefeatedOgreBoss == false)
                            {
                                currentAnalyzedCard.questDescription = "Defeat the Ogre Boss";
                            }
                            else if (completed_DefeatedOgreBoss == true)
                            {

                            }
                        }
                    }
                    else if (completed_DefeatedSpiderBoss == false)
                    {
                        // Tested from the latest Naomi step back. If not even NaomiStory1 is set,
                        // nothing is written here.
                        if (completed_ReachedLevel10OfTheOldMines == true)
                        {
                            currentAnalyzedCard.questDescription = "Defeat the Spider Boss";
                        }
                        else if (completed_Cutscene_NaomiStory4 == true)
                        {
                            currentAnalyzedCard.questDescription = "Reach level 10 in the Old Mines";
                        }
                        else if (completed_Cutscene_NaomiStory3 == true)
                        {
                            currentAnalyzedCard.questDescription = "Investigate the Hideout";
                        } else if (completed_Cutscene_NaomiStory2 == true)
                        {
                            currentAnalyzedCard.questDescription = "Meet Naomi Outside the Second Level of the Granary, Past 8PM";
                        }
                        else if (completed_Cutscene_NaomiStory1 == true)
                        {
                            currentAnalyzedCard.questDescription = "NaomiStory1";
                        }

                    }

                    
                    // Reached for every story card, but it acts only when the description is
                    // empty. That happens when no branch above wrote text and none was left from
                    // an earlier call, including the case where every boss is defeated.
                    if (currentAnalyzedCard.questDescription.Equals(""))
                    {

                        if (completed_DefeatedOgreBoss == true)
                        {
                            // The card is destroyed, so currentAnalyzedCard must not be touched
                            // again. The return also stops the loop, so cards in later slots are
                            // updated only on the next call.
                            DestroySpecificActiveCard("Mystery of the Cornucopia");
                            return;
                        }

                        // This fallback is shown while the story card has no concrete step, for
                        // example before the spider boss when no Naomi cutscene has played yet.
                        currentAnalyzedCard.questDescription = "Search for more Clues...";
                    }

                }

                // Text is written only once the cutscene has played; before that the card keeps
                // its existing description.
                if (currentAnalyzedCard.cardName.Equals("That's not Dynamite!"))
                {
                    if (completed_Cutscene_ClearingEntranceToSlimeCaves1 == true)
                    {
                        currentAnalyzedCard.questDescription = "Bring Roger a Burger in the Old Mines";
                    }
                }


                // Fixed text with no progress check.
                if (currentAnalyzedCard.cardName.Equals("Fig Gemstone"))
                {
                    currentAnalyzedCard.questDescription = "Redeem from Arcade";
                }

                if (currentAnalyzedCard.cardName.Equals("Pineapple Gemstone"))
                {
                    // A single race win overrides every cutscene flag; otherwise Quest2 is checked
                    // before Quest1. Example: with no wins, Quest1 set and Quest2 not set, the
                    // text asks the player to win a race.
                    if(RacesWon >= 1)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Racing Area!";
                    }
                    else if(completed_Cutscene_PineappleGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Racing Area!";
                    }
                    else if(!completed_Cutscene_PineappleGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Take the Starting Gun to the Arcade Racetrack!";
                    }
                    else if(completed_Cutscene_PineappleGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Win a Race!";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Explore the Racing Area!";
                    }
                    
                }

                if (currentAnalyzedCard.cardName.Equals("Pear Gemstone"))
                {

                    // Latest-stage-first chain over three Pear flags, with a starting hint when
                    // none is set.
                    if(completed_Cutscene_PearGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Grow and Bring Kappa's 5 Lettuce";
                    }
                    else if(completed_Cutscene_PearGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Enter Kappa House";
                    }
                    else if(completed_Cutscene_PearGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Bring Kyuri a Cucumber";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Visit the Kappas";
                    }
                }

                if (currentAnalyzedCard.cardName.Equals("Cherry Gemstone"))
                {

                    // Quest6 down to Quest4 are tested, then Quest2 and Quest1. The Quest3 flag is
                    // not consulted here, so setting it alone does not change the text.
                    if (completed_Cutscene_CherryGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription = "Return Home.";
                    }
                    else if (completed_Cutscene_CherryGemstoneFruitQuest5)
                    {
                        currentAnalyzedCard.questDescription = "Explore near Spirit's Steep";
                    }
                    else if(completed_Cutscene_CherryGemstoneFruitQuest4)
                    {
                        currentAnalyzedCard.questDescription = "Explore near Spirit's Steep";
                    }
                    else if (completed_Cutscene_CherryGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Explore near Wizard's Wash";
                    }
                    else if (completed_Cutscene_CherryGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Explore the 2nd Floor of the Library";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Visit the Japanese Home";
                    }
                }

                if (currentAnalyzedCard.cardName.Equals("Strawberry Gemstone"))
                {

                    // Stages are tested from Quest6 down, and the Quest5 flag is not consulted.
                    if (completed_Cutscene_StrawberryGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription = "Not Used.";
                    }
                    else if (completed_Cutscene_StrawberryGemstoneFruitQuest4 && PlayerHouseTierLevel >= 2)
                    {
                        // Quest4 splits on the house tier. At tier 2 or above the player is sent
                        // home; below it, upgrading the home is the goal.
                        currentAnalyzedCard.questDescription = "Return Home.";
                    }
                    else if (completed_Cutscene_StrawberryGemstoneFruitQuest4)
                    {
                        currentAnalyzedCard.questDescription = "Upgrade your Home";
                    }
                    else if (completed_Cutscene_StrawberryGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Bring Guma some Cooked Cuisine";
                    }
                    else if (completed_Cutscene_StrawberryGemstoneFruitQuest2)
                    {
                        // Stages 1 and 2 share the same test: the bin must be repaired before the
                        // bomb step is offered.
                        if (ShippingBinRepaired)
                        {
                            currentAnalyzedCard.questDescription = "Drop a bomb in the Shipping Bin..";
                        }
                        else
                        {
                            currentAnalyzedCard.questDescription = "Repair the Shipping Bin..";
                        }
                    }
                    else if (completed_Cutscene_StrawberryGemstoneFruitQuest1)
                    {
                        if (ShippingBinRepaired)
                        {
                            currentAnalyzedCard.questDescription = "Drop a bomb in the Shipping Bin..";
                        }
                        else
                        {
                            currentAnalyzedCard.questDescription = "Repair the Shipping Bin..";
                        }
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Examine your Shipping Bin";
                    }
                }

                if (currentAnalyzedCard.cardName.Equals("Apple Gemstone"))
                {

                    // Quest0B is tested ahead of Quest3 down to Quest0. Once it is set it outranks
                    // those stages even though its number is lower.
                    if (completed_Cutscene_AppleGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription =  "Return Home.";
                    } else if(completed_Cutscene_AppleGemstoneFruitQuest5)
                    {
                        currentAnalyzedCard.questDescription =  "Explore the Second Floor of the Library";
                    } else if(completed_Cutscene_AppleGemstoneFruitQuest4)
                    {
                        currentAnalyzedCard.questDescription = "Visit Livestock Auction House";
                    }
                    else if (completed_Cutscene_AppleGemstoneFruitQuest0B)
                    {
                        // Example: Quest0B and Quest3 both set, but not Quest4, gives the town
                        // exploration text rather than the Taiyaki Stand.
                        currentAnalyzedCard.questDescription = "Explore Town";
                    } else if (completed_Cutscene_AppleGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Taiyaki Stand";
                    } else if (completed_Cutscene_AppleGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Explore Town";
                    } else if(completed_Cutscene_AppleGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Second Floor of the Library";
                    } else if(completed_Cutscene_AppleGemstoneFruitQuest0)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Library";
                    } else
                    {
                        currentAnalyzedCard.questDescription = "Search for Clues at the Library";
                    }
                }


                if (currentAnalyzedCard.cardName.Equals("Lemon Gemstone"))
                {
                    // Two-stage chain, with Simon's restaurant as the starting hint.
                    if (completed_Cutscene_LemonGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Not Used.";
                    } else if (completed_Cutscene_LemonGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Grow and Bring Simon 3 Icy Roots";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Visit Simon's Restaurant";
                    }
                }

                if (currentAnalyzedCard.cardName.Equals("Blueberry Gemstone"))
                {
                    // Finishing the last Blueberry stage removes the card and returns at once.
                    // Like the Cornucopia removal, this skips the rest of this pass.
                    if (completed_Cutscene_BlueberryGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription = "Not Used.";
                        DestroySpecificActiveCard("Blueberry Gemstone");
                        return;
                    } else if (completed_Cutscene_BlueberryGemstoneFruitQuest5)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Forest";
                    } else if (completed_Cutscene_BlueberryGemstoneFruitQuest4)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Arcade";
                    }
                    else if (completed_Cutscene_BlueberryGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Sunflower Farm";
                    }
                    else if (completed_Cutscene_BlueberryGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Arcade";
                    }
                    else if (completed_Cutscene_BlueberryGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Sunflower Farm Home";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Visit the Arcade";
                    }
                }

                if (currentAnalyzedCard.cardName.Equals("Blackberry Gemstone"))
                {
                    // Latest-stage-first chain over three Blackberry flags.
                    if (completed_Cutscene_BlackberryGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Not Used.";
                    }
                    else if (completed_Cutscene_BlackberryGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Deliver Potion to Snail";
                    }
                    else if (completed_Cutscene_BlackberryGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Get Magic Potion from Wizard's Windmill";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Find the Wizard Snail";
                    }
                }
                
                if (currentAnalyzedCard.cardName.Equals("Grape Gemstone"))
                {
                    // Quest1, Quest2 and no flag at all give the same winery text; the text only
                    // changes from Quest3 on.
                    if (completed_Cutscene_GrapeGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription = "Check your Mailbox";
                    } else if (completed_Cutscene_GrapeGemstoneFruitQuest5)
                    {
                        currentAnalyzedCard.questDescription = "Explore Junction";
                    }
                    else if (completed_Cutscene_GrapeGemstoneFruitQuest4)
                    {
                        currentAnalyzedCard.questDescription = "Explore the Beach";
                    }
                    else if (completed_Cutscene_GrapeGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Return Home.";
                    }
                    else if (completed_Cutscene_GrapeGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Visit Crop & Cork Winery";
                    }
                    else if (completed_Cutscene_GrapeGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Visit Crop & Cork Winery";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Visit Crop & Cork Winery";
                    }
                }


                if (currentAnalyzedCard.cardName.Equals("Golden Straw"))
                {
                    // This card uses the GoldenStraw flag names and has a stage 0 between the
                    // unstarted state and Quest1.
                    if (completed_Cutscene_GoldenStrawGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription = "6Not Used";
                    }else if(completed_Cutscene_GoldenStrawGemstoneFruitQuest5)
                    {
                        currentAnalyzedCard.questDescription = "Return to your Farm";
                    } else if(completed_Cutscene_GoldenStrawGemstoneFruitQuest4)
                    {
                        currentAnalyzedCard.questDescription = "Visit Mia's New Home";
                    } else if (completed_Cutscene_GoldenStrawGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Explore Town";
                    }else if (completed_Cutscene_GoldenStrawGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Return Home.";
                    } else if (completed_Cutscene_GoldenStrawGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Perverted Snail's Cave";
                    } else if (completed_Cutscene_GoldenStrawGemstoneFruitQuest0)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Wizard's Windmill";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Visit your Greenhouse";
                    }
                }

                if(currentAnalyzedCard.cardName.Equals("Peach Gemstone"))
                {
                    // Latest-stage-first chain over six Peach flags.
                    if (completed_Cutscene_PeachGemstoneFruitQuest6)
                    {
                        currentAnalyzedCard.questDescription = "Not Used.";
                    }
                    else if (completed_Cutscene_PeachGemstoneFruitQuest5)
                    {
                        currentAnalyzedCard.questDescription = "";
                    }else if (completed_Cutscene_PeachGemstoneFruitQuest4)
                    {
                        // The Quest4 step cannot be finished while ReturnTrueIf_FestivalToday
                        // reports a festival, so on that day the text becomes a notice instead.
                        if(ReturnTrueIf_FestivalToday() == false)
                        {
                            currentAnalyzedCard.questDescription = "Watch the Performance in Town";
                        }
                        else
                        {
                            currentAnalyzedCard.questDescription = "Can't complete during Festival Day";
                        }
                    } else if (completed_Cutscene_PeachGemstoneFruitQuest3)
                    {
                        currentAnalyzedCard.questDescription = "Explore Junction";
                    }else if (completed_Cutscene_PeachGemstoneFruitQuest2)
                    {
                        currentAnalyzedCard.questDescription = "Visit Mr. Fuji's Seaside Supplies";
                    } else if (completed_Cutscene_PeachGemstoneFruitQuest1)
                    {
                        currentAnalyzedCard.questDescription = "Visit the Beach";
                    }
                    else
                    {
                        currentAnalyzedCard.questDescription = "Explore the Nereid Ship";
                    }
                }

            }
        }
    }

    /// <summary>
    /// Coroutine that waits delayTime2 seconds of scaled game time, then grants the named card
    /// through AddSpecificCard. It runs only when started with StartCoroutine. With the defaults it
    /// waits 0.1 s and passes an empty name.
    /// </summary>
    public IEnumerator AddSpecificCard_IEnumerator(float delayTime2 = 0.1f, string cardName = "", bool placeAsActive = false)
    {
        yield return new WaitForSeconds(delayTime2);
        // The third argument is fixed to true on this path; the name and placement flag pass
        // through unchanged.
        AddSpecificCard(cardName, placeAsActive, true);
    }



    /// <summary>
    /// Waits 0.1 s, then sets Naomi's AIPath top speed to 4.2. Any speed written to that AIPath
    /// during the wait is overwritten.
    /// </summary>
    public IEnumerator ChangeNaomiSpeed()
    {
        yield return new WaitForSeconds(0.1f);

        // If the lookup yields no object, or the object has no AIPath, this assignment throws and
        // the coroutine ends.
        ReturnNPCGameObject("Naomi").GetComponent<AIPath>().maxSpeed = 4.2f;
    }

    /// <summary>
    /// Same pattern as ChangeNaomiSpeed, but with a 0.05 s wait and a top speed of 3.3 for Rufus.
    /// </summary>
    public IEnumerator ChangeRufusSpeed()
    {
        yield return new WaitForSeconds(0.05f);

        ReturnNPCGameObject("Rufus").GetComponent<AIPath>().maxSpeed = 3.3f;
    }

    /// <summary>
    /// Allocates a fresh 25000-slot texture array and loads the texture for every non-null path at
    /// the same index. PlayerFemale_TexturePaths_Setup must have run first, or the path array is
    /// null and the loop throws.
    /// </summary>
    public void PlayerFemale_LoadAllTextures_Setup()
    {
        // Reallocating discards any textures from an earlier call. Indices are shared with the
        // path array, so that array must not exceed these 25000 slots.
        playerFemaleStorageTextureArray = new Texture2D[25000];
        for (int i = 0; i < playerFemaleTexturePaths.Length; i++)
        {
            // Null paths mark unused indices; their texture slots stay null.
            if (playerFemaleTexturePaths[i] != null)
            {
                // The result is converted to object and cast with as, so an asset of another type
                // yields null instead of an exception.
                playerFemaleStorageTextureArray[i] = ((object)Spawn.Load(playerFemaleTexturePaths[i])) as Texture2D;
            }
        }
    }
    /// <summary>
    /// Writes amt + 1 consecutive entries, from startingNumber through startingNumber + amt
    /// inclusive, each pointing at the file named after its own index. Example: (1000, 53, female
    /// root) fills indices 1000 to 1053 with Player Textures/Female/1000 to /1053. The top index
    /// must stay below the array length.
    /// </summary>
    private void LoadFemaleTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerFemaleTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Same run as LoadFemaleTextures_Manually, but stored 10000 slots higher while the file name
    /// keeps the unshifted number. For example, (14000, 29) fills indices 24000 to 24029 with files
    /// 14000 to 14029.
    /// </summary>
    private void LoadFemaleTextures_ManuallyHairFace(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerFemaleTexturePaths[startingNumber + i + 10000] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Male counterpart of the shifted run. It writes into playerMaleTexturePaths, which must
    /// already hold at least startingNumber + amt + 10001 slots.
    /// </summary>
    private void LoadMaleTextures_ManuallyHairFace(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerMaleTexturePaths[startingNumber + i + 10000] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Stores files from filePath into the female table at startingNumber + pathNumberOffset + i,
    /// so another folder's files sit beside the female ones. Example: (3400, 42, male root, 600)
    /// fills indices 4000 to 4042 with Player Textures/Male/3400 to /3442.
    /// </summary>
    private void LoadFemaleTextures_Manually_ButMale(int startingNumber, int amt, string filePath, int pathNumberOffset = 0)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerFemaleTexturePaths[startingNumber + i + pathNumberOffset] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Builds the whole female path table from scratch; each entry's index is the number used to
    /// pick its texture, and unwritten indices stay null. The folder switches matter, because every
    /// helper reads rootPathTo as it stands at the moment of the call.
    /// </summary>
    public void PlayerFemale_TexturePaths_Setup()
    {
        // This first value is replaced before it is used.
        string rootPathTo = "Player Textures";

        // Sized to match the 25000-slot texture array built by PlayerFemale_LoadAllTextures_Setup.
        playerFemaleTexturePaths = new string[25000];

        rootPathTo = "Player Textures/Female/";

        // Indices 0, 2000, 17000 and 20000 are single entries that all point at file 0 of the
        // female folder.
        playerFemaleTexturePaths[0] = rootPathTo + 0;
        LoadFemaleTextures_Manually(1000, 53, rootPathTo);
        playerFemaleTexturePaths[2000] = rootPathTo + 0;
        // Twelve blocks spaced 50 apart, each of 43 files (3000 to 3042, 3050 to 3092, up to 3550
        // to 3592). The last seven indices of each block stay null.
        LoadFemaleTextures_Manually(3000, 42, rootPathTo);
        LoadFemaleTextures_Manually(3050, 42, rootPathTo);
        LoadFemaleTextures_Manually(3100, 42, rootPathTo);
        LoadFemaleTextures_Manually(3150, 42, rootPathTo);
        LoadFemaleTextures_Manually(3200, 42, rootPathTo);
        LoadFemaleTextures_Manually(3250, 42, rootPathTo);
        LoadFemaleTextures_Manually(3300, 42, rootPathTo);
        LoadFemaleTextures_Manually(3350, 42, rootPathTo);
        LoadFemaleTextures_Manually(3400, 42, rootPathTo);
        LoadFemaleTextures_Manually(3450, 42, rootPathTo);
        LoadFemaleTextures_Manually(3500, 42, rootPathTo);
        LoadFemaleTextures_Manually(3550, 42, rootPathTo);
        //--Male
        rootPathTo = "Player Textures/Male/";
        // Offset 600 places these male files at 4000 to 4042 and 4100 to 4142, clear of the female
        // 3000 to 3592 range.
        LoadFemaleTextures_Manually_ButMale(3400, 42, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(3500, 42, rootPathTo, 600);
        //---Female
        rootPathTo = "Player Textures/Female/";
        LoadFemaleTextures_Manually(5000, 55, rootPathTo);
        LoadFemaleTextures_Manually(6000, 5, rootPathTo);
        LoadFemaleTextures_Manually(7000, 54, rootPathTo);
        LoadFemaleTextures_Manually(8000, 53, rootPathTo);
        LoadFemaleTextures_Manually(8100, 53, rootPathTo);
        LoadFemaleTextures_Manually(9000, 53, rootPathTo);
        // Fills only indices 10000 to 10032. The shifted hair and face helper later writes from
        // 24000 up, so the two never collide.
        LoadFemaleTextures_Manually(10000, 32, rootPathTo);
        LoadFemaleTextures_Manually(11000, 28, rootPathTo);
        // Each group from 11050 to 11300 holds three files, since amt 2 covers n to n + 2.
        LoadFemaleTextures_Manually(11050, 2, rootPathTo);
        LoadFemaleTextures_Manually(11100, 2, rootPathTo);
        LoadFemaleTextures_Manually(11150, 2, rootPathTo);
        LoadFemaleTextures_Manually(11200, 2, rootPathTo);
        LoadFemaleTextures_Manually(11250, 2, rootPathTo);
        LoadFemaleTextures_Manually(11300, 2, rootPathTo);
        LoadFemaleTextures_Manually(12000, 22, rootPathTo);
        LoadFemaleTextures_Manually(12250, 2, rootPathTo);
        // Twelve female blocks of 44 files each, from 13000 to 13043 up to 13550 to 13593.
        LoadFemaleTextures_Manually(13000, 43, rootPathTo);
        LoadFemaleTextures_Manually(13050, 43, rootPathTo);
        LoadFemaleTextures_Manually(13100, 43, rootPathTo);
        LoadFemaleTextures_Manually(13150, 43, rootPathTo);
        LoadFemaleTextures_Manually(13200, 43, rootPathTo);
        LoadFemaleTextures_Manually(13250, 43, rootPathTo);
        LoadFemaleTextures_Manually(13300, 43, rootPathTo);
        LoadFemaleTextures_Manually(13350, 43, rootPathTo);
        LoadFemaleTextures_Manually(13400, 43, rootPathTo);
        LoadFemaleTextures_Manually(13450, 43, rootPathTo);
        LoadFemaleTextures_Manually(13500, 43, rootPathTo);
        LoadFemaleTextures_Manually(13550, 43, rootPathTo);
        //--Male
        rootPathTo = "Player Textures/Male/";
        // The matching male files land 600 higher, at 13600 to 14193, just after the last female
        // block ends at 13593.
        LoadFemaleTextures_Manually_ButMale(13000, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13050, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13100, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13150, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13200, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13250, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13300, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13350, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13400, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13450, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13500, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(13550, 43, rootPathTo, 600);
        //---Female
        rootPathTo = "Player Textures/Female/";
        // These go through the 10000 shift, so the female hair and face files occupy 24000 to
        // 24029 and the three-file groups 24050 to 24302.
        LoadFemaleTextures_ManuallyHairFace(14000, 29, rootPathTo);
        LoadFemaleTextures_ManuallyHairFace(14050, 2, rootPathTo);
        LoadFemaleTextures_ManuallyHairFace(14100, 2, rootPathTo);
        LoadFemaleTextures_ManuallyHairFace(14150, 2, rootPathTo);
        LoadFemaleTextures_ManuallyHairFace(14200, 2, rootPathTo);
        LoadFemaleTextures_ManuallyHairFace(14250, 2, rootPathTo);
        LoadFemaleTextures_ManuallyHairFace(14300, 2, rootPathTo);
        // Twelve more female blocks of 44 files, 15000 to 15593.
        LoadFemaleTextures_Manually(15000, 43, rootPathTo);
        LoadFemaleTextures_Manually(15050, 43, rootPathTo);
        LoadFemaleTextures_Manually(15100, 43, rootPathTo);
        LoadFemaleTextures_Manually(15150, 43, rootPathTo);
        LoadFemaleTextures_Manually(15200, 43, rootPathTo);
        LoadFemaleTextures_Manually(15250, 43, rootPathTo);
        LoadFemaleTextures_Manually(15300, 43, rootPathTo);
        LoadFemaleTextures_Manually(15350, 43, rootPathTo);
        LoadFemaleTextures_Manually(15400, 43, rootPathTo);
        LoadFemaleTextures_Manually(15450, 43, rootPathTo);
        LoadFemaleTextures_Manually(15500, 43, rootPathTo);
        LoadFemaleTextures_Manually(15550, 43, rootPathTo);
        //--Male
        rootPathTo = "Player Textures/Male/";
        // The male blocks are again shifted by 600, to 15600 to 16193.
        LoadFemaleTextures_Manually_ButMale(15000, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15050, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15100, 43, rootPathTo, 600);
        // This block goes through the REMOVED helper. Indices 15750 to 15793 therefore all hold
        // the male folder's file 0 instead of files 15150 to 15193.
        LoadFemaleTextures_Manually_REMOVED(15150, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15200, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15250, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15300, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15350, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15400, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15450, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15500, 43, rootPathTo, 600);
        LoadFemaleTextures_Manually_ButMale(15550, 43, rootPathTo, 600);
        //---Female
        rootPathTo = "Player Textures/Female/";
        playerFemaleTexturePaths[17000] = rootPathTo + 0;
        // Two single runs, 18000 to 18054 and 19000 to 19053.
        LoadFemaleTextures_Manually(18000, 54, rootPathTo);
        LoadFemaleTextures_Manually(19000, 53, rootPathTo);
        playerFemaleTexturePaths[20000] = rootPathTo + 0;
        //---Male
        rootPathTo = "Player Textures/Male/";
        // Offset 0 stores male files 21000 to 21084 at their own numbers inside the female table.
        LoadFemaleTextures_Manually_ButMale(21000, 84, rootPathTo, 0);

        // The folder must be switched back here, or the final blocks would resolve into the male
        // folder.
        rootPathTo = "Player Textures/Female/";
        // The last female range is twelve blocks of 43 files, 22000 to 22592, below the 25000
        // limit.
        LoadFemaleTextures_Manually(22000, 42, rootPathTo);
        LoadFemaleTextures_Manually(22050, 42, rootPathTo);
        LoadFemaleTextures_Manually(22100, 42, rootPathTo);
        LoadFemaleTextures_Manually(22150, 42, rootPathTo);
        LoadFemaleTextures_Manually(22200, 42, rootPathTo);
        LoadFemaleTextures_Manually(22250, 42, rootPathTo);
        LoadFemaleTextures_Manually(22300, 42, rootPathTo);
        LoadFemaleTextures_Manually(22350, 42, rootPathTo);
        LoadFemaleTextures_Manually(22400, 42, rootPathTo);
        LoadFemaleTextures_Manually(22450, 42, rootPathTo);
        LoadFemaleTextures_Manually(22500, 42, rootPathTo);
        LoadFemaleTextures_Manually(22550, 42, rootPathTo);
    }

    /// <summary>
    /// Male twin of the female loader: it allocates 25000 texture slots and loads each non-null
    /// male path at its own index. playerMaleTexturePaths must be built beforehand and be no longer
    /// than 25000, because both arrays share the index i.
    /// </summary>
    public void PlayerMale_LoadAllTextures_Setup()
    {
        playerMaleStorageTextureArray = new Texture2D[25000];
        for (int i = 0; i < playerMaleTexturePaths.Length; i++)
        {

            // Null entries mark unused indices and are skipped, leaving the texture slot null.
            if (playerMaleTexturePaths[i] != null)
            {
                playerMaleStorageTextureArray[i] = ((object)Spawn.Load(playerMaleTexturePaths[i])) as Texture2D;
            }
        }
    }
    /// <summary>
    /// Fills playerMaleTexturePaths from startingNumber through startingNumber + amt inclusive,
    /// each entry pointing at the file named after its index.
    /// </summary>
    private void LoadMaleTextures_Manually(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerMaleTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }
    /// <summary>
    /// Like LoadFemaleTextures_Manually_ButMale but for the male table: entries sit at
    /// startingNumber + pathNumberOffset + i, while the file number stays startingNumber + i.
    /// </summary>
    private void LoadMaleTextures_Manually_ButFemale(int startingNumber, int amt, string filePath, int pathNumberOffset = 0)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerMaleTexturePaths[startingNumber + i + pathNumberOffset] = filePath + (startingNumber + i).ToString();
        }
    }

    /// <summary>
    /// Covers the same index run as LoadMaleTextures_Manually, but every slot gets file 0 of
    /// filePath.
    /// </summary>
    private void LoadMaleTextures_Manually_REMOVED(int startingNumber, int amt, string filePath)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerMaleTexturePaths[startingNumber + i] = filePath + 0.ToString(); //just uses first texture
        }
    }

    /// <summary>
    /// Female-table version with the offset. For example, (15150, 43, male root, 600) writes Player
    /// Textures/Male/0 into indices 15750 to 15793.
    /// </summary>
    private void LoadFemaleTextures_Manually_REMOVED(int startingNumber, int amt, string filePath, int pathNumberOffset = 0)
    {
        for (int i = 0; i < amt + 1; i++)
        {
            playerFemaleTexturePaths[startingNumber + i + pathNumberOffset] = filePath + 0.ToString(); //just uses first texture
        }
    }
}
