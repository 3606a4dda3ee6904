/*
 * Drives scripted quest cutscenes for the grape and blackberry gemstone chains plus one other,
 * lets the player skip a running cutscene, and holds assorted game-wide helpers. Each
 * StartCutscene method runs once, guarded by its completed flag. It switches to dialog state,
 * releases the named NPCs through MakeItSoNPCCanWalk, places them in a zone, has one of them walk
 * up and open a numbered dialog, then starts music and a screen fade. SkipCutscene unwinds that
 * state and restores what the cutscenes hid. The other helpers pause AI, test whether a festival
 * is running, rebuild NPC schedules, reset, save and load keyboard rebinds through the
 * RebindingDisplay children, and apply two settings.
 */
using System;
using TMPro;
using MoreMountains.Feedbacks;
using Pathfinding;
using KinematicCharacterController;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.Tools;
using Newtonsoft.Json;
using Steamworks;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using VNEngine;
using UnityEngine.Rendering.PostProcessing;

public partial class Inventory : MonoBehaviour {
    /// <summary>
    /// Tears down whatever cutscene is running and hands control back to the player. The final
    /// block of plain field assignments runs after every helper call, so those values win over
    /// anything the helpers set earlier, including the state set by SetGameStateToPlaying.
    /// </summary>
    public void SkipCutscene() {
        referenceAudioScript.PlaySFX("Cow", Vector3.zero);
        // Cleared first, so the flag is already false when CheckFor_SwitchingNPCLocation_MASTER
        // runs further down; Grape quests 1 and 2 set it to true.
        dontTryToSwitchNPCLocation_AfterNextCutscene = false;

        // Finish_Conversation is only called while the dialogue panel is showing; otherwise the
        // text fields are still blanked below.
        if (DialogueTextPanelRef.activeSelf == true) {
            VNSceneManager.current_conversation.Finish_Conversation();
        }

        UIManager.ui_manager.text_panel.text = "";
        UIManager.ui_manager.speaker_panel.text = "";

        // Walks the actor list from the end, so if Remove_Actor drops entries from
        // actors_on_scene, the remaining indexes still point at actors that have not been visited
        // yet.
        for (int i = ActorManager.actors_on_scene.Count - 1; i >= 0; i--) {
            ActorManager.Remove_Actor(ActorManager.actors_on_scene[i]);
        }

        bool tempBool = false;
        VNSceneManager.scene_manager.Show_UI(tempBool);

        SetCameraTargetBackToPlayer();
        SetGameStateToPlaying();
        CheckFor_SwitchingNPCLocation_MASTER();
        SkipCutsceneButtonRef.SetActive(false);

        SkippingCutsceneNPC();
        CheckToContinueCutscene(true);
        addPopUpToList("Player Face", 1, true, "Skipped Cutscene..", true, 215);

        FadeScreenOffThenOnForCutscene_ForNormalCutscene();

        // Undoes the hiding done by the Grape quest 1 to 4 cutscenes: the torch, the first pet
        // child (only if a pet exists) and the player sprite on the player's first child.
        playerTorchRef.transform.gameObject.SetActive(true);
        if (petsReference.transform.childCount > 0) {petsReference.transform.GetChild(0).gameObject.SetActive(true);}
        playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
        
        // Zones 399 through 410 and any zone of 1000 or above keep their current music; every
        // other zone stops all songs and picks a seasonal one, for example zone 12 reshuffles and
        // zone 405 does not.
        if ((currentZoneNumber >= 399 && currentZoneNumber <= 410) || currentZoneNumber >= 1000) {
            //do nothing!
        }else {
            referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
        }
        
        
        UnPauseEverything();
        gameState = 50;
        paused = false;
        InACutscene = false;
        isTyping = false;
        GameHasFocus = true;
    }
    //start of cutscenes
    public void StartCutscene_GrapeGemstoneFruitQuest1() {
        if (completed_Cutscene_GrapeGemstoneFruitQuest1 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // Hides the player sprite, torch and first pet for the length of the cutscene;
            // SkipCutscene turns them back on.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {petsReference.transform.GetChild(0).gameObject.SetActive(false);}
            
            // Each named NPC is released from the general freeze applied by MakeItSoNPCCantWalk
            // and queued in ListOf_NPCsToSwitchLocation_AfterCutscene, before it is moved into the
            // zone.
            MakeItSoNPCCanWalk("Anastasia");
            MakeItSoNPCCanWalk("Lindsay");
            MakeItSoNPCCanWalk("Andre");
            MakeItSoNPCCanWalk("Versailles");

            MakeNPCSwitchToZone("Anastasia", "Shop Zone", new Vector3(953.37f, 10f, 4.54f), true, false, 0f, true);
            MakeNPCSwitchToZone("Lindsay", "Shop Zone", new Vector3(952.3f, 10f, 4.258f), true, false, 0f, true);
            MakeNPCSwitchToZone("Andre", "Shop Zone", new Vector3(958.75f, 10f, 8.89f), true, false, 0f, true);
            MakeNPCSwitchToZone("Versailles", "Shop Zone", new Vector3(954.37f, 10f, 6.45f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Versailles", new Vector3(954.37f, 10f, 6.45f), 50500);
            referenceAudioScript.PlaySong(63);
            // The card is granted through a coroutine with a 1 second argument rather than
            // directly, so it arrives after this method has returned.
            StartCoroutine(AddSpecificCard_IEnumerator(1f, "Grape Gemstone"));

            // Setting rotateTo alone does not turn the NPC; AlignRotation applies it. Anastasia
            // and Lindsay get facing 1, Andre and Versailles facing 0.
            ReturnNPCStatsOfSpecificNPC("Anastasia").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Anastasia").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Lindsay").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Lindsay").animationRef.AlignRotation();

            ReturnNPCStatsOfSpecificNPC("Andre").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Andre").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.AlignRotation();

            completed_Cutscene_GrapeGemstoneFruitQuest1 = true;
            In_Cutscene_GrapeGemstoneFruitQuest1= true;
            // Left true after this cutscene; only SkipCutscene clears it back to false.
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Freezes world simulation by disabling NPC, enemy, pet and creature behaviours and their
    /// pathfinding, and hides the enemy HP bar's parent. It does nothing when gameState is 0, not
    /// even raising OnPause.
    /// </summary>
    public void PauseEverything() {
        if (gameState == 0) {
            return;
        }

        GameUtility.OnPause?.Invoke();
        paused = true;
        referenceToEnemyHPBar_MMProgressBar.gameObject.transform.parent.gameObject.SetActive(false);

        // If any NPC child lacks NPCStats or AIPath, the null component throws, the catch logs it
        // and the loop ends there, so NPCs after that child keep running while the rest of the
        // pause still happens.
        try {
            for (int i = 0; i < npcsInSceneReference.transform.childCount; i++) {
                npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>().enabled = false;
                npcsInSceneReference.transform.GetChild(i).GetComponent<AIPath>().enabled = false;
            }
        } catch (System.Exception e) {
            Debug.LogError("An error occurred: " + e.Message);
        }

        for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++) {
            enemyStats tempEnemyHolder = enemiesInSceneReference.transform.GetChild(i).GetComponent<enemyStats>();

            // Enemies are skipped unless they have enemyStats and a pathfinding reference;
            // AlignRotation snaps their facing as they stop.
            if (tempEnemyHolder != null && tempEnemyHolder.AIPathRef != null) {
                tempEnemyHolder.AIPathRef.enabled = false;
                tempEnemyHolder.enabled = false;
                tempEnemyHolder.enemyAnimationRef.AlignRotation();
            }
          }

        // Unlike the enemy loop, pets and creatures are not null-checked, so every child here is
        // expected to carry CreatureStats and AIPath.
        for (int i = 0; i < petsReference.transform.childCount; i++) {
           CreatureStats tempCreature = petsReference.transform.GetChild(i).GetComponent<CreatureStats>();
           tempCreature.GetComponent<AIPath>().enabled = false;
           tempCreature.enabled = false;
        }

        for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++) {
           CreatureStats tempCreature = creaturesInSceneReference.transform.GetChild(i).GetComponent<CreatureStats>();
           tempCreature.GetComponent<AIPath>().enabled = false;
           tempCreature.enabled = false;
        }
        
        referenceAudioScript.PausePlayingFuseAndBombSFX();
    }

    /// <summary>
    /// Second grape cutscene: Andre and Versailles in the Shop Zone. Versailles spawns at x 959.6
    /// but walks to x 955.6 before dialog 50501 starts.
    /// </summary>
    public void StartCutscene_GrapeGemstoneFruitQuest2() {
        if (completed_Cutscene_GrapeGemstoneFruitQuest2 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {petsReference.transform.GetChild(0).gameObject.SetActive(false);}
            
            MakeItSoNPCCanWalk("Andre");
            MakeItSoNPCCanWalk("Versailles");

            MakeNPCSwitchToZone("Andre", "Shop Zone", new Vector3(954.55f, 10f, 4.16f), true, false, 0f, true);
            MakeNPCSwitchToZone("Versailles", "Shop Zone", new Vector3(959.6f, 10f, 4.13f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Versailles", new Vector3(955.6f, 10f, 4.13f), 50501);
            ReturnNPCStatsOfSpecificNPC("Andre").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Andre").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.AlignRotation();
            
            referenceAudioScript.PlaySong(28);

            completed_Cutscene_GrapeGemstoneFruitQuest2 = true;
            In_Cutscene_GrapeGemstoneFruitQuest2= true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Closes every menu, zeroes both transition screen alphas and clears the auction and cutscene
    /// flags, so a warp after a scene switch doesn't start with a faded screen or a stale flag.
    /// </summary>
    void ResetTheseAfterSwitchingSceneTestToFixNotWarping() {
        Debug.Log("ResetTheseAfterSwitchingSceneTestToFixNotWarping()");

        closeAllMenus();
        transitionScreenSpecial_Alpha = 0;
        transitionScreen_Alpha = 0;
        inAuction = false;
        InACutscene = false;
    }

    /// <summary>
    /// Third grape cutscene: Versailles alone, walking from x 962.31 to x 969.54 in the Shop Zone
    /// for dialog 50502. It is the first of the chain to clear the skip-switch flag.
    /// </summary>
    public void StartCutscene_GrapeGemstoneFruitQuest3() {
        if (completed_Cutscene_GrapeGemstoneFruitQuest3 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // This calls both fade helpers, the normal-cutscene fade here and
            // FadeScreenOffThenOnForCutscene at the end.
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {petsReference.transform.GetChild(0).gameObject.SetActive(false);}
            
            MakeItSoNPCCanWalk("Versailles");

            MakeNPCSwitchToZone("Versailles", "Shop Zone", new Vector3(962.31f, 10f, 9.08f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Versailles", new Vector3(969.54f, 10f, 9.08f), 50502);
            referenceAudioScript.PlaySong(37);

            completed_Cutscene_GrapeGemstoneFruitQuest3 = true;
            In_Cutscene_GrapeGemstoneFruitQuest3= true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Returns true as soon as any one of the thirteen festival objects is active in the hierarchy,
    /// that is, it and all its parents are active. Otherwise it returns false.
    /// </summary>
    public bool ReturnTrueIfInAFestivalRightNow() {
        if (SpringPlantingFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (CherryBlossomFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (ChickenFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (FireworksCelebrationRef.activeInHierarchy == true) {
            return true;
        }
        if (FishingFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (BeachDanceRef.activeInHierarchy == true) {
            return true;
        }
        if (CowFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (CookingFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (PumpkinFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (RareLivestockAuctionRef.activeInHierarchy == true) {
            return true;
        }
        if (RamenEatingCompetitionRef.activeInHierarchy == true) {
            return true;
        }
        if (WinterFestivalRef.activeInHierarchy == true) {
            return true;
        }
        if (NewYearsCelebrationRef.activeInHierarchy == true) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same thirteen festivals, but each must be active in the hierarchy and also have its own
    /// active flag set; the first match returns true.
    /// </summary>
    public bool ReturnTrueIfInAFestivalRightNow_AndInThatFestivalsZone() {
        if (SpringPlantingFestivalRef.activeInHierarchy == true && SpringPlantingFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (CherryBlossomFestivalRef.activeInHierarchy == true && CherryBlossomFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (ChickenFestivalRef.activeInHierarchy == true && ChickenFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (FireworksCelebrationRef.activeInHierarchy == true && FireworksCelebrationRef.gameObject.activeSelf == true) {
            return true;
        }
        if (FishingFestivalRef.activeInHierarchy == true && FishingFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (BeachDanceRef.activeInHierarchy == true && BeachDanceRef.gameObject.activeSelf == true) {
            return true;
        }
        if (CowFestivalRef.activeInHierarchy == true && CowFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (CookingFestivalRef.activeInHierarchy == true && CookingFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (PumpkinFestivalRef.activeInHierarchy == true && PumpkinFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (RareLivestockAuctionRef.activeInHierarchy == true && RareLivestockAuctionRef.gameObject.activeSelf == true) {
            return true;
        }
        if (RamenEatingCompetitionRef.activeInHierarchy == true && RamenEatingCompetitionRef.gameObject.activeSelf == true) {
            return true;
        }
        if (WinterFestivalRef.activeInHierarchy == true && WinterFestivalRef.gameObject.activeSelf == true) {
            return true;
        }
        if (NewYearsCelebrationRef.activeInHierarchy == true && NewYearsCelebrationRef.gameObject.activeSelf == true) {
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Fourth grape cutscene, moved to the Farm Zone with Munger. Versailles opens dialog 50503 at
    /// its spawn point, and the two NPCs are turned to face 0 and 1.
    /// </summary>
    public void StartCutscene_GrapeGemstoneFruitQuest4() {
        if (completed_Cutscene_GrapeGemstoneFruitQuest4 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {petsReference.transform.GetChild(0).gameObject.SetActive(false);}
            
            MakeItSoNPCCanWalk("Munger");
            MakeItSoNPCCanWalk("Versailles");

            // Only Versailles passes true as the fifth argument, in this and every other zone
            // switch in these cutscenes; that NPC is also the one that triggers the dialog.
            MakeNPCSwitchToZone("Munger", "Farm Zone", new Vector3(86.84f, 10f, 38.63f), true, false, 0f, true);
            MakeNPCSwitchToZone("Versailles", "Farm Zone", new Vector3(85.54f, 10f, 38.53f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Versailles", new Vector3(85.54f, 10f, 38.53f), 50503);
            referenceAudioScript.PlaySong(31);

            ReturnNPCStatsOfSpecificNPC("Munger").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Munger").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.AlignRotation();

            completed_Cutscene_GrapeGemstoneFruitQuest4 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Finds the first non-null entry in npcReferencesArray whose NPCStats object name equals
    /// tempNPCName. It queues that NPC to switch location after the cutscene, turns its NPCStats
    /// and AIPath back on, clears its cutscene lock and resets its AI state. An unknown name
    /// changes nothing. Calling it twice for one NPC adds it to the list twice.
    /// </summary>
    void MakeItSoNPCCanWalk(string tempNPCName) {
        for (int i = 0; i < npcReferencesArray.Length; i++) {
            if (npcReferencesArray[i] != null) {
                GameObject tempGameObject = npcReferencesArray[i].gameObject;
                NPCStats tempNPCStats = tempGameObject.GetComponent<NPCStats>();
                
                if (tempNPCStats.name.Equals(tempNPCName)) {
                    ListOf_NPCsToSwitchLocation_AfterCutscene.Add(tempGameObject);
                    tempNPCStats.enabled = true;
                    tempGameObject.GetComponent<AIPath>().enabled = true;
                    // During the intro the NPC is released without being marked as met.
                    if (currentlyDoingIntro == false) {
                        tempNPCStats.playerHasMet = true;
                    }
                    tempNPCStats.cantMoveInThisParticularCutscene = false;
                    tempNPCStats.animationRef.ChangeAIState(npcAnimation.aiStates.Nothing);
                    
                    return;
                }
            }
        }  
    }

    /// <summary>
    /// Fifth grape cutscene on the Beach Zone at height 49.535; Versailles opens dialog 50504.
    /// Unlike quests 1 to 4, the player sprite, torch and pet are not hidden.
    /// </summary>
    public void StartCutscene_GrapeGemstoneFruitQuest5() {
        if (completed_Cutscene_GrapeGemstoneFruitQuest5 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            
            MakeItSoNPCCanWalk("Versailles");

            MakeNPCSwitchToZone("Versailles", "Beach Zone", new Vector3(59.95f, 49.535f, 29.368f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Versailles", new Vector3(59.95f, 49.535f, 29.368f), 50504);
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_GrapeGemstoneFruitQuest5 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Last grape cutscene in the Junction Zone. Stanley walks to its own spawn point and
    /// Versailles opens dialog 50505. Stanley's following pet is sent one unit further along z, to
    /// z 26.19.
    /// </summary>
    public void StartCutscene_GrapeGemstoneFruitQuest6() {
        if (completed_Cutscene_GrapeGemstoneFruitQuest6 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            
            MakeItSoNPCCanWalk("Versailles");
            MakeItSoNPCCanWalk("Stanley");

            MakeNPCSwitchToZone("Stanley", "Junction Zone", new Vector3(61.18f, 1f, 25.19f), true, false, 0f, true);
            MakeNPCSwitchToZone("Versailles", "Junction Zone", new Vector3(60.29f, 1f, 25.14f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation("Stanley", new Vector3(61.18f, 1f, 25.19f), "Junction Zone", new Vector3(61.18f, 1f, 25.19f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Versailles", new Vector3(60.29f, 1f, 25.14f), 50505);
            MakePetFollowingNPCMoveToSpecificLocation("Stanley", new Vector3(61.18f, 1f, 26.19f));
            referenceAudioScript.PlaySong(31);

            ReturnNPCStatsOfSpecificNPC("Stanley").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Stanley").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Versailles").animationRef.AlignRotation();

            // Queues the grape gemstone mail, and song 38 is started after song 31 was started
            // above.
            AddMailToPlayerMailBox("Versailles Grape Gemstone");
            referenceAudioScript.PlaySong(38);
            completed_Cutscene_GrapeGemstoneFruitQuest6 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
            
            // Runs only after completed_Cutscene_GrapeGemstoneFruitQuest6 has been set true, so
            // the lava crab check runs with this whole chain already marked done.
            LavaCrabBoss_CheckForQuestCardAfterGemstones();
        }
    }

    /// <summary>
    /// Plain accessor for the saving and loading artwork setting. Set_ stores the value without
    /// touching the toggle or the background.
    /// </summary>
    public bool Return_SettingsOption_OGSavingLoadingArtwork() {
        return SettingsOption_OGSavingLoadingArtwork;
    }

    public void Set_SettingsOption_OGSavingLoadingArtwork(bool passedInValue) {
        SettingsOption_OGSavingLoadingArtwork = passedInValue;
    }

    /// <summary>
    /// First blackberry cutscene in the Slime Area Zone. The player is teleported through the
    /// character motor to x 39 and turned to face 1. Aderly spawns at x 43.7 and walks to x 40.48,
    /// next to the player, for dialog 50500.
    /// </summary>
    public void StartCutscene_BlackberryGemstoneFruitQuest1() {
        if (completed_Cutscene_BlackberryGemstoneFruitQuest1 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // SetPosition on the KinematicCharacterMotor moves the player directly instead of
            // walking, so the player stands in place before the NPC arrives.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(39f, 50f, 22.16f)); 
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            
            MakeItSoNPCCanWalk("Aderly");

            MakeNPCSwitchToZone("Aderly", "Slime Area Zone", new Vector3(43.7f, 50f, 18.49f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Aderly", new Vector3(40.48f, 50f, 21.01f), 50500);
            referenceAudioScript.PlaySong(51);
            // Grants the Blackberry Gemstone card that quest 3 later removes with
            // DestroySpecificActiveCard.
            StartCoroutine(AddSpecificCard_IEnumerator(1f, "Blackberry Gemstone"));

            completed_Cutscene_BlackberryGemstoneFruitQuest1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Second blackberry cutscene in NPC Homes2 Zone. The player is placed 2 units along x from
    /// Naomi, at x 2645.64 against Naomi's 2643.64, and faces 0 while Naomi faces 1. Naomi opens
    /// dialog 50504.
    /// </summary>
    public void StartCutscene_BlackberryGemstoneFruitQuest2() {
        if (completed_Cutscene_BlackberryGemstoneFruitQuest2 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(2645.64f, 10f, 6.9f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            
            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "NPC Homes2 Zone", new Vector3(2643.64f, 10f, 6.9f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(2643.64f, 10f, 6.9f), 50504);
            referenceAudioScript.PlaySong(52);

            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            completed_Cutscene_BlackberryGemstoneFruitQuest2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Reads the settings menu toggle into the field, then applies the matching saving and loading
    /// background: original artwork when on, the vector version when off.
    /// </summary>
    public void Toggle_SettingsOption_OGSavingLoadingArtwork() {
        SettingsOption_OGSavingLoadingArtwork = SettingsOption_OGSavingLoadingArtwork_ToggleSettingsMenu.isOn;
        if (SettingsOption_OGSavingLoadingArtwork) {
            SavingLoadingBG_SetAsOG();
        }else { SavingLoadingBG_SetAsVector();}
    }

    /// <summary>
    /// The reverse direction of Toggle_: pushes the stored field into the toggle and applies the
    /// same background. It is used when the value comes from loaded data rather than from the UI.
    /// </summary>
    public void Loading_Set_Settings_OGSavingLoadingArtwork() {
        if (SettingsOption_OGSavingLoadingArtwork) {
            SettingsOption_OGSavingLoadingArtwork_ToggleSettingsMenu.isOn = true;
            SavingLoadingBG_SetAsOG();
        }else { SettingsOption_OGSavingLoadingArtwork_ToggleSettingsMenu.isOn = false; SavingLoadingBG_SetAsVector();}
    }

    /// <summary>
    /// Final blackberry cutscene. Aderly opens dialog 50501 two units from the player at x 2408.
    /// The method consumes a Magic Potion, removes the Blackberry Gemstone card granted in quest 1,
    /// then runs the slime boss check after the completed flag is set.
    /// </summary>
    public void StartCutscene_BlackberryGemstoneFruitQuest3() {
        if (completed_Cutscene_BlackberryGemstoneFruitQuest3 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(2408f, 10f, 1.78f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Aderly");

            MakeNPCSwitchToZone("Aderly", "NPC Homes2 Zone", new Vector3(2410f, 10f, 1.78f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Aderly", new Vector3(2410f, 10f, 1.78f), 50501);
            
            ConsumeItemInInventory_Contains("Magic Potion");
            
            referenceAudioScript.PlaySong(51);

            DestroySpecificActiveCard("Blackberry Gemstone");
            RotateNPC("Aderly", 0);
            
            completed_Cutscene_BlackberryGemstoneFruitQuest3 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
            
            SlimeBoss_CheckForQuestCardAfterGemstones();
        }
    }
    /// <summary>
    /// Regular NPC cutscene with Roger in the Spider Caves Zone. It counts toward
    /// RegularCutscenesWatchedToday and resets the days-since counter to 0. Roger spawns at x 38.35
    /// and walks to x 31.17 beside the player at x 29.55 for dialog 50105.
    /// </summary>
    public void StartCutscene_BriannaLost2() {
        if (completed_Cutscene_BriannaLost2 == false) {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(29.55f, 50f, 22.62f)); 
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            
            MakeItSoNPCCanWalk("Roger");

            MakeNPCSwitchToZone("Roger", "Spider Caves Zone", new Vector3(38.35f, 50f, 22.62f), true, true, 0f, true);           
            
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(31.17f, 50f, 22.62f), 50105);

            // Unlike the quest cutscenes, this one sets no music, no end fade and no skip-switch
            // flag.
            completed_Cutscene_BriannaLost2 = true;
        }
    }

    /// <summary>
    /// Rebuilds every NPC schedule from scratch. npcLocations is emptied before
    /// SetAllNPCLocationEvents refills it, so old events are not kept alongside new ones, and then
    /// every NPC is sent to its bedroom. The transition coroutine starts first; its code up to its
    /// first yield runs before the reset.
    /// </summary>
    public void DestroyNPCLocationEventsAndReset() {
        StartCoroutine(IEnumerator_DoTransitionScreenONSpecial_AfterFestival());

        npcLocations.Clear();
        SetAllNPCLocationEvents();
        MoveAllNPCsToTheirBedrooms();
    }

    /// <summary>
    /// Same reset as DestroyNPCLocationEventsAndReset without starting the transition screen
    /// coroutine.
    /// </summary>
    public void DestroyNPCLocationEventsAndReset_ForVincentHiding() {
        Debug.Log("DestroyNPCLocationEventsAndReset_ForVincentHiding()");
        npcLocations.Clear();
        SetAllNPCLocationEvents();
        MoveAllNPCsToTheirBedrooms();
    }

    /// <summary>
    /// This is if the player doesn't like the settings they put and want to reset all of them back to default.
    /// </summary>
    public void ResetAllRebinds () {
        // Without the holder object there are no rebinding rows to reset, so it only logs.
        if (HoldsKeyboardRebindingDisplaysRef == null) {
            Debug.Log("HoldsKeyboardRebindingDisplaysRef is not set!");
            return;
        }

        // Defaults are assigned by child position, so the order of the RebindingDisplay rows under
        // the holder decides which key each row gets. Children with no RebindingDisplay are logged
        // and skipped.
        for (int i = 0; i < HoldsKeyboardRebindingDisplaysRef.transform.childCount; i++) {
            RebindingDisplay tempRebinder = HoldsKeyboardRebindingDisplaysRef.transform.GetChild(i).GetComponent<RebindingDisplay>();
            if (tempRebinder == null) {
                Debug.Log("RebindingDisplay not found on child: " + i);
                continue;
            }

            // Paths use the Input System control path form, device in angle brackets then the
            // control name, for example the third row gets <Keyboard>/m.
            string newTargetRebindingPath = "";
            switch (i) {
                case 0:
                    newTargetRebindingPath = "<Keyboard>/i";
                    break;
                case 1:
                    newTargetRebindingPath = "<Keyboard>/c";
                    break;
                case 2:
                    newTargetRebindingPath = "<Keyboard>/m";
                    break;
                case 3:
                    newTargetRebindingPath = "<Keyboard>/y";
                    break;
                case 4:
                    newTargetRebindingPath = "<Keyboard>/j";
                    break;
                case 5:
                    newTargetRebindingPath = "<Keyboard>/t";
                    break;
                case 6:
                    newTargetRebindingPath = "<Keyboard>/escape";
                    break;
                case 7:
                    newTargetRebindingPath = "<Keyboard>/space";
                    break;
                case 8:
                    newTargetRebindingPath = "<Keyboard>/leftCtrl";
                    break;
                case 9:
                    newTargetRebindingPath = "<Keyboard>/leftAlt";
                    break;

                // Only rows 0 to 9 have defaults. A row at index 10 or later is logged, and
                // continue moves on to the next child, skipping the rebind call for that row.
                default: Debug.Log("Unexpected index: " + i);
                continue;
            }

            Debug.Log("Setting new binding for child " + i + ": " + newTargetRebindingPath);
            // Uses the Loading_ variant of the rebind call, the same one the save loader uses, for
            // each row that received a default path.
            tempRebinder.Loading_ManuallySetNewRebind(newTargetRebindingPath);
        }
        
        referenceAudioScript.PlaySFX("Chicken", Vector3.zero);
    }

    /// <summary>
    /// Passes "R" to ManuallySetNewRebind on every row. Every child must carry a RebindingDisplay,
    /// since the result of GetComponent is used without a null check.
    /// </summary>
    public void ResetDefaultBindings() {
        for (int i = 0; i < HoldsKeyboardRebindingDisplaysRef.transform.childCount; i++) {
            HoldsKeyboardRebindingDisplaysRef.transform.GetChild(i).GetComponent<RebindingDisplay>().ManuallySetNewRebind("R");
        }
        referenceAudioScript.PlaySFX("Cow", Vector3.zero);
    }

    /// <summary>
    /// Collects each row's first binding in child order for saving. effectivePath returns the
    /// override path when one is set and the default path otherwise. The array always has 25 slots;
    /// slots past the child count stay null.
    /// </summary>
    public string[] Return_Keyboard_EffectivePaths() {
        string[] tempString = new string[25];
        
        for (int i = 0; i < HoldsKeyboardRebindingDisplaysRef.transform.childCount; i++) {
            RebindingDisplay tempRebindingDisplayHolder = HoldsKeyboardRebindingDisplaysRef.transform.GetChild(i).GetComponent<RebindingDisplay>();
            tempString[i] = tempRebindingDisplayHolder.tempInputActionRef.action.bindings[0].effectivePath;
        }

        return tempString;
    }

    /// <summary>
    /// Applies saved paths by child index. s must have at least as many entries as there are
    /// rebinding rows, and it pairs with the array built by Return_Keyboard_EffectivePaths.
    /// </summary>
    public void Loading_SetKeyboard_Bindings(string[] s) {
        for (int i = 0; i < HoldsKeyboardRebindingDisplaysRef.transform.childCount; i++) {
            HoldsKeyboardRebindingDisplaysRef.transform.GetChild(i).GetComponent<RebindingDisplay>().Loading_ManuallySetNewRebind(s[i]);
        }
    }

    /// <summary>
    /// Copies the typed farm name into FarmName and mirrors it onto the journal label, then plays
    /// the key press sound.
    /// </summary>
    public void Set_FarmName_Text() {
        FarmName = FarmName_Ref.text;
        FarmName_GrandpasJournalRef.text = FarmName;
        referenceAudioScript.PlaySFX("Dialog Input Key Press", Vector3.zero);
    }
}
