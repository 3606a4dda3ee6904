/*
 * Festival cutscene entry points, a pet recall, and achievement tracking for the Inventory class.
 * Each festival has two parts: a confirmation opener swaps the HUD for a yes/no panel, and a start
 * method runs once, guarded by a completed flag. The start method moves the player and the
 * scripted NPCs into the town and hands off to an NPC walk-then-dialog call. The Spring Planting
 * coroutine plays timed seed-bomb effects and puts every NPC into a hit state. The achievement
 * methods raise counters or scan recipe and skill state, then unlock tiered achievements through
 * SteamStatsAndAchievementsRef only while its GameObject is active; counters still grow while it
 * is inactive, so the next call catches up on every tier already passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
using TMPro;
using UnityEngine.UI;
using System;

using UnityEngine.Video;
using UnityEngine.Rendering.PostProcessing;

using UnityEngine.Events;

using KinematicCharacterController;

using Newtonsoft.Json;


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Shows the New Year's confirmation panel in place of the HUD. closeAllMenus runs first, so
    /// the panel opens over a cleared UI. The prompt goes to the TextMeshProUGUI at child 4 of the
    /// panel's first child, so the prefab must keep that layout or GetChild throws. The same text
    /// component is also passed to TRRef.T along with the source string.
    /// </summary>
    public void Open_ConfirmYes_NewYearsCelebrationCutscene_Menu()
    {
        closeAllMenus();
        ConfirmYes_NewYearsCelebrationCutscene_MenuRef.SetActive(true);
        
        ConfirmYes_NewYearsCelebrationCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?", ConfirmYes_NewYearsCelebrationCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>()); 


        inSettingsMenuState = 0; //Blocks going into settings menu

        // The inventory, player GUI, quest display and pet GUI are all hidden while the
        // confirmation panel is showing.
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false); 
       
		gameState = 900; //900 = Catches character when a menu is open and destroyed.

		clickDelayCounter = -15;

        // Leaves furniture edit mode turned off and its UI hidden while the panel is open.
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();

    }


    /// <summary>
    /// Runs the New Year's cutscene at most once. completed_Cutscene_NewYearsCelebration is checked
    /// on entry and set at the end of the same call, so later calls do nothing while the flag stays
    /// true.
    /// </summary>
    public void StartCutscene_NewYearsCelebration()
    {
        if(completed_Cutscene_NewYearsCelebration == false)
        {
            SetGameStateToDialog(true);

            // The cutscene counts toward the daily tally and resets the days-since counter to 0,
            // the same bookkeeping the other two festival cutscenes do.
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            
            InACutscene = true;

            // This cutscene shows the skip button, while the Cherry Blossom and Spring Planting
            // cutscenes hide it.
            SkipCutsceneButtonRef.SetActive(true);


            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            //Cutscene Tweaks

            
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4f, 15.4f), true);
            // The player was teleported to (200.4, 4, 15.4) through the KinematicCharacterMotor on
            // the line above and is now turned with CustomRotateTo(0). All three festival
            // cutscenes use this same spot and turn.
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            
            
            //Cutscene Playing
            
            
            MakeItSoNPCCanWalk("Kyoko");
            // The no-argument MakeItSoNPCCantWalk call runs earlier, so Kyoko's walk setting here
            // is applied after it. The same coordinates go to the zone switch and to the
            // walk-then-dialog call below, and 52011 is passed through as given.
            MakeNPCSwitchToZone("Kyoko", "Town Zone", new Vector3(186.27f, 4.93f, 44.43f), true, true); 
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(186.27f, 4.93f, 44.43f), 52011);
            

            // Set last, so the whole setup above runs once per false-to-true change of this flag.
            completed_Cutscene_NewYearsCelebration = true;
        }
        
        
    }

    /// <summary>
    /// Plain getter for CherryBlossomFestival_Day.
    /// </summary>
    public int Return_CherryBlossomFestival_Day()
    {
        return CherryBlossomFestival_Day;
    }

    /// <summary>
    /// Same panel layout, prompt text and HUD handling as the New Year's opener, here for the
    /// Cherry Blossom confirmation panel.
    /// </summary>
    public void Open_ConfirmYes_CherryBlossomFestivalCutscene_Menu()
    {
        closeAllMenus();
        ConfirmYes_CherryBlossomFestivalCutscene_MenuRef.SetActive(true);
        
        ConfirmYes_CherryBlossomFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?", ConfirmYes_CherryBlossomFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>()); 


        inSettingsMenuState = 0; //Blocks going into settings menu

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false); 
       
		gameState = 900; //900 = Catches character when a menu is open and destroyed.

		clickDelayCounter = -15;

        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }


    /// <summary>
    /// One-shot like the New Year's cutscene. It also hides the skip button and the festival start
    /// sign, and brings Tsuyoshi into town beside Kyoko.
    /// </summary>
    public void StartCutscene_CherryBlossomFestival1()
    {
        if(completed_Cutscene_CherryBlossomFestival == false)
        {
            SetGameStateToDialog(true);
            
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(false);


            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            //Cutscene Tweaks

            
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4f, 15.4f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            
            
            // The start sign for this cutscene is deactivated once the cutscene begins.
            Start_CherryBlossomFestival_CutsceneSignRef.SetActive(false);

            //Cutscene Playing
            
            
            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Town Zone", new Vector3(186.27f, 4.93f, 44.43f), true, true); 
            
            MakeItSoNPCCanWalk("Tsuyoshi");
            // Tsuyoshi is placed 1.5 units lower on x and 1 unit higher on z than Kyoko (184.77 vs
            // 186.27, 45.43 vs 44.43). He gets false for the last flag where Kyoko gets true, and
            // only Kyoko is given the walk-then-dialog call.
            MakeNPCSwitchToZone("Tsuyoshi", "Town Zone", new Vector3(184.77f, 4.93f, 45.43f), true, false); 
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(186.27f, 4.93f, 44.43f), 52011);
            

            completed_Cutscene_CherryBlossomFestival = true;
        }
        
        
    }

    /// <summary>
    /// Plain getter for SpringPlantingFestival_Day.
    /// </summary>
    public int Return_SpringPlantingFestival_Day()
    {
        return SpringPlantingFestival_Day;
    }







    /// <summary>
    /// Moves every tamed, player-owned pet that is not following an NPC to the player's position
    /// and re-parents it under creaturesInSceneReference. It searches the 'Creatures In Scene'
    /// child of each non-null zone. A popup is raised only when no pet was moved.
    /// </summary>
    public void CallAllPetsToPlayer()
    {

        int countPets = 0;
        // Slot x holds the first 'Creatures In Scene' holder found under zone x. A second holder
        // with that name in the same zone is skipped, and only indices below ZoneReferences.Length
        // are ever used.
        GameObject[] tempCreatureHolderParents = new GameObject[5000];
        for(int x = 0; x < ZoneReferences.Length; x++)
        {
            if(ZoneReferences[x] != null)
            {
                foreach(Transform child in ZoneReferences[x].transform)
                {
                    if(child.name.Equals("Creatures In Scene"))
                    {
                        if(tempCreatureHolderParents[x] == null)
                        {
                            tempCreatureHolderParents[x] = child.gameObject;
                            // The loop runs from the last child down because SetParent removes the
                            // pet from this holder's child list. On a forward loop that removal
                            // would shift the indices of the children not yet visited.
                            for(int i = child.gameObject.transform.childCount - 1; i >= 0; i--)
                            {
                                //If pet is tamed, owned by the player and not following an NPC
                                var tempCreat = child.gameObject.transform.GetChild(i).GetComponent<CreatureStats>();
                                // Every child of the holder needs a CreatureStats component,
                                // because its fields are read without a null check.
                                if(tempCreat.followingNPC == false && tempCreat.tamed == true && tempCreat.playerOwnsPet == true)
                                {
                                    child.gameObject.transform.GetChild(i).transform.position = playerReference.transform.position;
                                    child.gameObject.transform.GetChild(i).SetParent(creaturesInSceneReference.transform);
                                    
                                    // Wandering is stopped and path targets are cleared, so the
                                    // pet starts at the player's position with no pending
                                    // movement.
                                    tempCreat.StopWandering();

                                    tempCreat.CancelAllPathTargets();



                                    countPets++;
                                }
                            }
                        }
                    }
                }
            }
        }


        // countPets stays 0 when no holder has a qualifying pet, and also when every zone
        // reference is null.
        if(countPets == 0)
        {
            CreateNewPopup("Lost Pet Whistle", 0, true, "Sorry, no pets to call...", true, 215);
        }

    }


    /// <summary>
    /// Timed seed-bomb sequence for the Spring Planting cutscene, which has to be started with
    /// StartCoroutine. From start to the NPC reaction it waits 0.5 + 0.25 + 0.75 + 0.2 = 1.7
    /// seconds of scaled time.
    /// </summary>
    public IEnumerator SpringPlantingFestival_RufusIgnitesSeedBomb()
    {
        yield return new WaitForSeconds (0.5f);

        referenceAudioScript.PlaySFX("Fuse");
        yield return new WaitForSeconds (0.25f);
        // Enabling the crate's AutoMoveAndRotate component lets it move during the 0.75-second
        // wait before the explosion.
        SpringPlantingFestivalCrateRef.GetComponent<LeTai.Asset.TranslucentImage.Demo.AutoMoveAndRotate>().enabled = true;
        yield return new WaitForSeconds (0.75f);
        // The explosion, the rumble and both sounds read the crate's position, so the crate is
        // deactivated only after all of them.
        Instantiate(NuclearExplosion, SpringPlantingFestivalCrateRef.transform.position, Quaternion.identity);
        RumbleManager.inst.DoMaxRumble(0.8f);
        referenceAudioScript.PlaySFX("Bomb Explosion Nuclear Bomb", SpringPlantingFestivalCrateRef.transform.position);
        referenceAudioScript.PlaySFX("Bomb", SpringPlantingFestivalCrateRef.transform.position);
        SpringPlantingFestivalCrateRef.SetActive(false);

        yield return new WaitForSeconds (0.2f);

        // Every child of npcsInSceneReference needs an npcAnimation on itself or below it, or
        // tempAnim is null. Each NPC is switched to HitByBomb and then given sprites[25], so its
        // sprites array needs at least 26 entries. The sprite is assigned after the state change,
        // so it is the one in place when the loop ends.
        for(int x = 0; x < npcsInSceneReference.transform.childCount; x++)
        {
            //Set all characters to the hit by bomb state

            npcAnimation tempAnim = npcsInSceneReference.transform.GetChild(x).GetComponentInChildren<npcAnimation>();
            
            tempAnim.ChangeAIState(npcAnimation.aiStates.HitByBomb);

            
            tempAnim.spriteRendererReference.sprite = tempAnim.sprites[25];
            

        }

    }



    /// <summary>
    /// Same panel layout, prompt text and HUD handling as the other festival openers, here for the
    /// Spring Planting panel.
    /// </summary>
    public void Open_ConfirmYes_SpringPlantingFestivalCutscene_Menu()
    {
        closeAllMenus();
        ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.SetActive(true);
        
        ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?", ConfirmYes_SpringPlantingFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>()); 


        inSettingsMenuState = 0; //Blocks going into settings menu

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false); 
       
		gameState = 900; //900 = Catches character when a menu is open and destroyed.

		clickDelayCounter = -15;

        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }


    /// <summary>
    /// One-shot like the other festival cutscenes. It hides the skip button and the Spring Planting
    /// start sign, then brings Roger and Rufus into town.
    /// </summary>
    public void StartCutscene_SpringPlantingFestival1()
    {
        if(completed_Cutscene_SpringPlantingFestival == false)
        {
            SetGameStateToDialog(true);
            
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(false);


            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            //Cutscene Tweaks
            Start_SpringPlantingFestival_CutsceneSignRef.SetActive(false);
            
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4f, 15.4f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            

            //Cutscene Playing
            
            
            MakeItSoNPCCanWalk("Roger");
            MakeNPCSwitchToZone("Roger", "Town Zone", new Vector3(186.62f, 4f, 27.01f), true, false); 
            
            MakeItSoNPCCanWalk("Rufus");
            // Rufus gets true for the last flag and Roger gets false. As in the other cutscenes,
            // only the NPC given the walk-then-dialog call gets true.
            MakeNPCSwitchToZone("Rufus", "Town Zone", new Vector3(189f, 4f, 22.2f), true, true); 
            
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(189f, 4f, 22.2f), 52011);
            

            // Both NPCs are turned with RotateNPC(…, 1) in the same call, right after Rufus's
            // walk-then-dialog call.
            RotateNPC("Rufus", 1);
            RotateNPC("Roger", 1);



            completed_Cutscene_SpringPlantingFestival = true;
        }
        
        
    }




    /// <summary>
    /// The prompt appends the creatureName of petsReference's first child, so at least one pet must
    /// sit under petsReference or GetChild(0) throws. The text is built as the translated question,
    /// a space, the pet name and a translated period, for example "...your pet Biscuit." HUD hiding
    /// matches the festival openers.
    /// </summary>
    public void Open_ConfirmYesAuctionOffPetSettingsMenu()
    {
        closeAllMenus();
        ConfirmYesAuctionOffPetSettingsMenuRef.SetActive(true);
        
        ConfirmYesAuctionOffPetSettingsMenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you sure you want to Auction off your pet", ConfirmYesAuctionOffPetSettingsMenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>()) + " " + petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().creatureName + TRRef.T(".", true); 


        inSettingsMenuState = 0; //Blocks going into settings menu

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false); 
       
		gameState = 900; //900 = Catches character when a menu is open and destroyed.

		clickDelayCounter = -15;

        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }




    //Achievement Stuff
    public void ForAchievement_NumberOfAnimalsBred()
    {
        // The bred-animal counter goes up on every call, and index 79 is requested from the tenth
        // call on. Because each check uses >=, every call past a threshold calls UnlockAchievement
        // again. A tier reached while the Steam object was inactive is unlocked on the first call
        // after it becomes active; this holds for every achievement method below.
        ForAchievement_NumberOfAnimalsBredCount++;
        if(ForAchievement_NumberOfAnimalsBredCount >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[79]);
        }
            
        
    }

    /// <summary>
    /// Tiers at 1 and 25 bombings. On the 25th call both checks pass, so that one call makes two
    /// UnlockAchievement requests, for 94 and 77.
    /// </summary>
    public void ForAchievement_BombAnNPC()
    {
        ForAchievement_NumberOfTimesBombedAnNPC++;
        if(ForAchievement_NumberOfTimesBombedAnNPC >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[94]);
        }
        if(ForAchievement_NumberOfTimesBombedAnNPC >= 25 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[77]);
        }
        
    }

    /// <summary>
    /// Increments two counters. ForAchievement_NumberOfRacesWon drives the tiers at 1, 10 and 50
    /// wins; RacesWon is not checked here.
    /// </summary>
    public void ForAchievement_WonRace()
    {
        ForAchievement_NumberOfRacesWon++;
        RacesWon++;
        if(ForAchievement_NumberOfRacesWon >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[60]);
        }
        if(ForAchievement_NumberOfRacesWon >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[61]);
        }
        if(ForAchievement_NumberOfRacesWon >= 50 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[62]);
        }
        
    }

    /// <summary>
    /// Single tier: after the increment the counter is at least 1, so any call requests index 75
    /// while the Steam object is active.
    /// </summary>
    public void ForAchievement_NumberOfAuctionsSoldAt()
    {
        NumberOfAuctionsSoldAt++;

        if(NumberOfAuctionsSoldAt >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[75]);
        }
        
    }

    /// <summary>
    /// Single tier at the first auction won: any call requests index 74 while the Steam object is
    /// active.
    /// </summary>
    public void ForAchievement_NumberOfAuctionsWon()
    {
        NumberOfAuctionsWon++;

        if(NumberOfAuctionsWon >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[74]);
        }
        
    }


    /// <summary>
    /// Four tiers at 10, 50, 250 and 1000 defeats. For example, the 250th call passes three checks
    /// and requests 67, 68 and 69.
    /// </summary>
    public void ForAchievement_NumberOfEnemiesDefeated()
    {
        NumberOfEnemiesDefeated++;

        if(NumberOfEnemiesDefeated >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[67]);
        }
        if(NumberOfEnemiesDefeated >= 50 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[68]);
        }
        if(NumberOfEnemiesDefeated >= 250 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[69]);
        }
        if(NumberOfEnemiesDefeated >= 1000 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[70]);
        }
        
    }


    /// <summary>
    /// Tiers at 1 and 25 crafted items, requesting 63 and 64.
    /// </summary>
    public void ForAchievement_CraftedAnItem()
    {
        NumberOfItemsCrafted++;

        if(NumberOfItemsCrafted >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[63]);
        }
        if(NumberOfItemsCrafted >= 25 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[64]);
        }
        
    }

    /// <summary>
    /// Counts how many of the ten skill levels reach 3, 5 and 10, and unlocks tiers from those
    /// counts. Nothing is stored between calls, so each run reflects the current levels. Example:
    /// mining at 10 and every other skill at 4 gives 10 skills at 3+, 1 at 5+ and 1 at 10. That
    /// requests 58, 56 and 57 but not 59.
    /// </summary>
    public void CountPlayerSkillsForAchievements()
    {
        int levelThreeOrHigherCounter = 0;
        int levelFiveOrHigherCounter = 0;
        int levelTenCounter = 0;

        if (miningSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (loggingSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (tillingSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (wateringCanSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (scytheSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (fishingSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (brushSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (combatSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (bombSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }
        if (gardeningSkillLevel >= 3)
        {
            levelThreeOrHigherCounter++;
        }

        
        // Exactly ten checks feed this counter, so all ten skills must be at level 3 or more.
        if(levelThreeOrHigherCounter >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[58]);
        }




        if (miningSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (loggingSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (tillingSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (wateringCanSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (scytheSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (fishingSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (brushSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (combatSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (bombSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }
        if (gardeningSkillLevel >= 5)
        {
            levelFiveOrHigherCounter++;
        }

        
        // One skill at level 5 or more is enough for this tier.
        if(levelFiveOrHigherCounter >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[56]);
        }





        
        if (miningSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (loggingSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (tillingSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (wateringCanSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (scytheSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (fishingSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (brushSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (combatSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (bombSkillLevel >= 10)
        {
            levelTenCounter++;
        }
        if (gardeningSkillLevel >= 10)
        {
            levelTenCounter++;
        }

        
        if(levelTenCounter >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[57]);
        }
        // Needs five of the ten skills at level 10. Whenever this passes, the check for 57 above
        // has already passed too.
        if(levelTenCounter >= 5 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[59]);
        }


    }







    /// <summary>
    /// Five tiers at 1, 10, 25, 50 and 500 fish. The indices are not consecutive (91, then 36 to
    /// 39), so the index for a new tier cannot be inferred from its neighbours.
    /// </summary>
    public void IncreaseNumberOfFishCaught()
    {
        NumberOfFishCaught++;

        
        if(NumberOfFishCaught >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[91]);
        }
        if(NumberOfFishCaught >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[36]);
        }
        if(NumberOfFishCaught >= 25 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[37]);
        }
        if(NumberOfFishCaught >= 50 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[38]);
        }
        if(NumberOfFishCaught >= 500 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[39]);
        }
        
    }

    /// <summary>
    /// Single tier at the tenth treasure chest, requesting index 40.
    /// </summary>
    public void IncreaseNumberOfTreasureChestsCaught()
    {
        NumberOfTreasureChestsCaught++;

        if(NumberOfTreasureChestsCaught >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[40]);
        }
        
    }


    /// <summary>
    /// Tiers at 1 and 15 completed card quests, requesting 34 and 35.
    /// </summary>
    public void IncreaseNumberOfCardQuestsComplete()
    {
        NumberOfCardQuestsComplete++;

        if(NumberOfCardQuestsComplete >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[34]);
        }
        if(NumberOfCardQuestsComplete >= 15 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[35]);
        }
        
    }


    /// <summary>
    /// Scans every RecipeInfo under referenceToRecipeListInfo and handles each one whose name
    /// matches recipeName. In the same pass it counts unlocked recipes for tiers at 10, 50, 100 and
    /// 200. An unmatched name unlocks nothing but still re-checks the tiers. A typeUnlock other
    /// than 0 or 1 changes no recipe. Every child must carry a RecipeInfo.
    /// </summary>
    public void UnlockCookingRecipe(string recipeName, int typeUnlock = 0, string tempNPCName3 = "")
    {
        int recipesUnlockedCounter = 0;
        for(int x = 0; x < referenceToRecipeListInfo.transform.childCount; x++)
        {
            var tempRInfo = referenceToRecipeListInfo.transform.GetChild(x).GetComponent<RecipeInfo>();

            if(tempRInfo.recipeName.Equals(recipeName))
            {
                // With typeUnlock 0, the demo case and the already-unlocked case each show a popup
                // and add one copy of the recipe item instead. Otherwise the recipe is unlocked
                // with a popup. In the demo the unlocked flag is left as it was.
                if(typeUnlock == 0)
                {
                    if(isDemo == true)
                    {
                        addPopUpToList("Player Face", 1, true, "Recipe isn't available in the Demo..", true, 400);
                        AddItemToInventory(recipeName, 1, TRRef.TRCS("Received:", true) + " " + TRRef.TRCS(recipeName, true) + " " + TRRef.TRCS("instead.", true));
                    }
                    else if(tempRInfo.unlocked == true)
                    {
                        addPopUpToList("Player Face", 1, true, "Recipe already unlocked..", true, 400);
                        AddItemToInventory(recipeName, 1, TRRef.TRCS("Received:", true) + " " + TRRef.TRCS(recipeName, true));
                    }
                    else
                    {
                        addPopUpToList(recipeName, 1, true, TRRef.TRCS("Unlocked Cooking Recipe:", true) + " " + TRRef.TRCS(recipeName, true), true, 400);
                        tempRInfo.unlocked = true;
                    }
                }
                else if(typeUnlock == 1)
                {
                    // With typeUnlock 1, the demo case is the same as for 0. For an
                    // already-unlocked recipe, only the item is added, with 400 passed to
                    // AddItemToInventory and no extra popup. The unlock popup puts tempNPCName3
                    // before the "'s Recipe:" text.
                    if(isDemo == true)
                    {
                        addPopUpToList("Player Face", 1, true, "Recipe isn't available in the Demo..", true, 400);
                        AddItemToInventory(recipeName, 1, TRRef.TRCS("Received:", true) + " " + TRRef.TRCS(recipeName, true) + " " + TRRef.TRCS("instead.", true));
                    }
                    else if(tempRInfo.unlocked == true)
                    {
                        AddItemToInventory(recipeName, 1, TRRef.TRCS("Received:", true) + " " + TRRef.TRCS(recipeName, true), 400);
                    }
                    else
                    {
                        
                        addPopUpToList(recipeName, 1, true, TRRef.TRCS("Unlocked", true) + " " + tempNPCName3 + TRRef.TRCS("'s Recipe:", true) + " " + TRRef.TRCS(recipeName, true), true, 400);
                        tempRInfo.unlocked = true;
                    }
                }

            }
            
            // Runs for every recipe, matched or not, after any unlock above. A recipe unlocked in
            // this call is therefore counted toward the tiers.
            if(tempRInfo.unlocked == true)
            {
                recipesUnlockedCounter++;
            }

        }

        if(recipesUnlockedCounter >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[19]);
        }
        if(recipesUnlockedCounter >= 50 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[20]);
        }
        if(recipesUnlockedCounter >= 100 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[21]);
        }
        if(recipesUnlockedCounter >= 200 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[22]);
        }
        

    }

    /// <summary>
    /// Unlocks the named recipe with no popup and no demo check. Returns true only if at least one
    /// matching recipe was still locked before this call; an already-unlocked or unknown name
    /// returns false. The same four recipe tiers as in UnlockCookingRecipe are re-checked either
    /// way.
    /// </summary>
    public bool UnlockCookingRecipeWhenCooked(string recipeName)
    {
        int recipesUnlockedCounter = 0;
        bool newRecipeFound = false;
        for(int x = 0; x < referenceToRecipeListInfo.transform.childCount; x++)
        {
            var tempRInfo = referenceToRecipeListInfo.transform.GetChild(x).GetComponent<RecipeInfo>();

            if(tempRInfo.recipeName.Equals(recipeName) && tempRInfo.unlocked == false)
            {
                tempRInfo.unlocked = true;
                newRecipeFound = true;

            }
            
            if(tempRInfo.unlocked == true)
            {
                recipesUnlockedCounter++;
            }

        }

        if(recipesUnlockedCounter >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[19]);
        }
        if(recipesUnlockedCounter >= 50 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[20]);
        }
        if(recipesUnlockedCounter >= 100 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[21]);
        }
        if(recipesUnlockedCounter >= 200 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[22]);
        }


        // newRecipeFound is returned as is: true only when the loop flipped a locked match.
        if(newRecipeFound == true)
        {
            return true;
        }
        else
        {
            return false;
        }
       

    }

    /// <summary>
    /// Marks the named recipe as successfullyCookedBefore and returns true only when that flag was
    /// newly set. It then counts every recipe with the flag, after the update, for tiers at 1, 10,
    /// 25 and 100. Example: cooking a new dish while 9 others are already marked gives a count of
    /// 10 and requests 23 and 24.
    /// </summary>
    public bool AddRecipeToYouCookedThisBefore(string CookedRecipeName)
    {

        int recipesInList = 0;
        bool successfullyAdded = false;
        for(int x = 0; x < referenceToRecipeListInfo.transform.childCount; x++)
        {
            var tempRInfo = referenceToRecipeListInfo.transform.GetChild(x).GetComponent<RecipeInfo>();

            if(tempRInfo.recipeName.Equals(CookedRecipeName) && tempRInfo.successfullyCookedBefore == false)
            {
                tempRInfo.successfullyCookedBefore = true;
                successfullyAdded = true;
            }

            if(tempRInfo.successfullyCookedBefore == true)
            {
                recipesInList++;
            }

        }

        if(recipesInList >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[23]);
        }
        if(recipesInList >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[24]);
        }
        if(recipesInList >= 25 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[25]);
        }
        if(recipesInList >= 100 && SteamStatsAndAchievementsRef.gameObject.activeSelf)
        {
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[26]);
        }

        // Logs the cooked-before count on every call, whether or not anything was added.
        Debug.Log("amtOfCookedRecipesBefore: " + recipesInList.ToString());

        if(successfullyAdded == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }




}
