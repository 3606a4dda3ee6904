/*
 * Moves the player from one numbered zone to another as a coroutine. SetActiveZoneDelay does the
 * work and is guarded by the changingZone flag. Before the wait, it chooses music from the old and
 * new zone numbers, mails back certain items left behind, resets boss exits and fades the screen.
 * After waiting, it clears leftovers from the old zone and only then overwrites currentZoneNumber.
 * It then rebuilds water, lighting, generated caves, player position, pathfinding grid and GUI for
 * the new zone. StartCoroutineSetActiveZoneDelay and PreSetActiveZoneDelay are thin wrappers that
 * start it with preset arguments or after an extra wait.
 */
using System;
using System.Collections;
using UnityEngine;


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Returns true in two cases. In zone 210, the player's x must lie between 1096 and 1126
    /// inclusive. Otherwise the zone must be 350 or any number from 399 up. For example, zone 1205
    /// returns true, and zone 210 at x 1100 returns true, but zone 210 at x 1000 returns false.
    /// </summary>
    public bool InSpecialZone()
    {
        if (currentZoneNumber == 210 && playerReference.transform.position.x >= 1096 && playerReference.transform.position.x <= 1126)
        {
            return true;
        }
        else if ((currentZoneNumber >= 399) || (currentZoneNumber == 350))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Starts the transition with kickedOutOfZone set to true. The main coroutine only performs the
    /// real switch when beingKickedOutOfZone is already true at that point; otherwise it just
    /// restores the player GUI and quest display.
    /// </summary>
    public void StartCoroutineSetActiveZoneDelay(int changeToZoneNumber, int playerPositionVariation=0, float delayAmt=0.01f, string petName="")
    {
        StartCoroutine(SetActiveZoneDelay(changeToZoneNumber, playerPositionVariation, delayAmt, true, petName));
    }

    /// <summary>
    /// Waits preDelayAmt seconds, then launches SetActiveZoneDelay as a separate coroutine. Because
    /// of that, this coroutine finishes without waiting for the transition itself. justDied,
    /// turnTransitionScreenOff and sleepInBed are not forwarded, so they keep their defaults.
    /// </summary>
    public IEnumerator PreSetActiveZoneDelay(float preDelayAmt = 0.0f, int changeToZoneNumber = 0, int playerPositionVariation = 0, float delayAmt = 0.01f, bool kickedOutOfZone = false, string petName = "", bool doFading = true, bool setCameraToPlayer = true, bool specialEvent = false, int specialEventType = 0)
    {
        //set a pre delay, like 5 seconds, for the fade to black SPECIAL BLACK so the tv var can play
        yield return new WaitForSeconds(preDelayAmt);

        StartCoroutine(SetActiveZoneDelay(changeToZoneNumber, playerPositionVariation, delayAmt, kickedOutOfZone, petName, doFading, setCameraToPlayer, specialEvent, specialEventType));
    }


    //Checks to Reveal/Remove the Furnitured Edit Mode during a zone change
    public void CheckToRevealFurnitureEditMode()
    {
        // When the new zone does not allow furniture edit mode, the mode is both switched off and
        // hidden. Hiding alone would leave it still active.
        if (ReturnTrueIfInFurnitureEditModeZone() == false)
        {
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
        }
        else
        {
            Reveal_FurnitureEditMode();
        }
    }



    /// <summary>
    /// Main zone-change coroutine. It does all its work in one pass with waits in between. The
    /// first wait is delayAmt / 2 seconds and the second is delayAmt / 2 + 1 seconds, so with the
    /// default 0.01 the total pause is about 1.01 seconds. When kicked out while
    /// beingKickedOutOfZone is false, it stops after the fade and leaves currentZoneNumber as it
    /// was.
    /// </summary>
    public IEnumerator SetActiveZoneDelay(int changeToZoneNumber, int playerPositionVariation=0, float delayAmt = 0.01f, 
        bool kickedOutOfZone = false, string petName = "", bool doFading = true, bool setCameraToPlayer = true, 
        bool specialEvent = false, int specialEventType = 0, bool justDied = false, bool turnTransitionScreenOff = true, bool sleepInBed = false)
    {



        //Optional Cutscenes/Step Check
        RetrieveThrownItem();

        // The optional-cutscene prompt and the range flag are cleared on every call, even one that
        // changingZone later turns away.
        OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        Last_CutsceneTrigger_Ref = null;
        CurrentlyWithinOptionalCutsceneRange = false;


        playerStatsReference.SavedNewPlayersFromLowHPDeath = 0;






        // A call made while another transition is in progress does nothing beyond the resets
        // above. changingZone is set true only after the auction check, so an aborted attempt does
        // not block later calls.
        if (changingZone == false)
        {
            PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();

            //SWITCHING ZONES
            StartCoroutine(FadeDepthOfFieldOn());


            //DETERMINE MUSIC
            PlayMusicForFestivalDay(changeToZoneNumber);
            // Runs only when leaving 210 for a zone other than 210 or 350. The same test guards
            // the next check too, so both songs are examined on the same exits.
            if (currentZoneNumber == 210 && changeToZoneNumber != 210 && changeToZoneNumber != 350)
            {
                referenceAudioScript.CheckIfArcadeSongIsPlayingAndIfSoPlaySeasonalSong();
            }

            if (currentZoneNumber == 210 && changeToZoneNumber != 210 && changeToZoneNumber != 350)
            {
                referenceAudioScript.CheckIfSimonSaveurSongIsPlayingAndIfSoPlaySeasonalSong();
            }

            if (currentZoneNumber == 232 && changeToZoneNumber != 232)
            {
                referenceAudioScript.CheckIfBathHouseSongIsPlayingAndIfSoPlaySeasonalSong();
            }
            //IS NOT AN INSTANCE ROOM - RESUME FARM MUSIC
            if (changeToZoneNumber < 399)
            {

                //STOP INSTANCE ROOM MUSIC
                if (currentZoneNumber >= 399 && currentZoneNumber <= 410)
                {
                    referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
                }
                //STOP BEACH CAVES MUSIC                                        
                if (currentZoneNumber >= 1100 && currentZoneNumber <= 1110)                 //BEACH CAVES
                {
                    referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
                }
                if (currentZoneNumber >= 1200 && currentZoneNumber <= 1210)                 //SLIME CAVES
                {
                    referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
                }
                if (currentZoneNumber >= 1300 && currentZoneNumber <= 1310)                 //LAVA CAVES
                {
                    referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
                }
                if (currentZoneNumber >= 1400 && currentZoneNumber <= 1410)                 //FROZEN CAVES
                {
                    referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
                }
            }
            //INSTANCE ROOMS
            else if (changeToZoneNumber >= 400)
            {
                //STARTING MUSIC
                if (changeToZoneNumber == 400)             //OLD MINES
                {
                    // The song starts only when arriving from outside the 400–410 family. Going
                    // 401 → 400 keeps the current track running, while going 200 → 400 starts song
                    // 71.
                    if ((currentZoneNumber < 400) || (currentZoneNumber > 410))
                    {
                        referenceAudioScript.PlaySong(71);
                    }
                }



                //Start/Stop Beach Caves Music
                if (changeToZoneNumber == 1100)             //BEACH CAVES
                {
                    if ((currentZoneNumber < 1100) || (currentZoneNumber > 1110))
                    {
                        referenceAudioScript.PlaySong(73);
                    }
                }

                //Start/Stop Slime Caves Music
                if (changeToZoneNumber == 1200)             //SLIME CAVES
                {
                    if ((currentZoneNumber < 1200) || (currentZoneNumber > 1210))
                    {
                        referenceAudioScript.PlaySong(74);
                    }
                }

                //Start/Stop Lava Caves Music
                if (changeToZoneNumber == 1300)             //LAVA CAVES
                {
                    if ((currentZoneNumber < 1300) || (currentZoneNumber > 1310))
                    {
                        referenceAudioScript.PlaySong(68);
                    }
                }

                //Start/Stop Frozen Caves Music
                if (changeToZoneNumber == 1400)             //FROZEN CAVES
                {
                    if ((currentZoneNumber < 1400) || (currentZoneNumber > 1410))
                    {
                        referenceAudioScript.PlaySong(27);
                    }
                }
            }

            //LEAVING THE BONUS ROOM
            if (currentZoneNumber == 399)
            {
                //STOP ALL OLD MINES MUSIC
                if (changeToZoneNumber < 399)     //1 to Farm
                {
                    referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
                }

                //STARTING MUSIC
                else if (BonusRoomEntryZoneNumber >= 400 && BonusRoomEntryZoneNumber <= 410)             //OLD MINES
                {
                    referenceAudioScript.PlaySong(71);
                }



                //STARTING MUSIC
                else if (BonusRoomEntryZoneNumber >= 1100 && BonusRoomEntryZoneNumber <= 1110)             //BEACH CAVES
                {
                    referenceAudioScript.PlaySong(73);
                }
                else if (BonusRoomEntryZoneNumber >= 1200 && BonusRoomEntryZoneNumber <= 1210)             //SLIME CAVES
                {
                    referenceAudioScript.PlaySong(74);
                }
                else if (BonusRoomEntryZoneNumber >= 1300 && BonusRoomEntryZoneNumber <= 1310)             //LAVA CAVES
                {
                    referenceAudioScript.PlaySong(68);
                }
                else if (BonusRoomEntryZoneNumber >= 1400 && BonusRoomEntryZoneNumber <= 1410)             //FROZEN CAVES
                {
                    referenceAudioScript.PlaySong(27);
                }
            }

            //MAIL BACK THE STARTING GUN IF LEFT IN THE SPIDER CAVES
            if (currentZoneNumber == 410)
            {
                // Searches the scene data for the first child that has its own children, has
                // ItemData, and is named "Starting Gun". That item is turned into mail and
                // destroyed, and the break ensures at most one item is handled. This check runs on
                // any exit from 410, including 410 → 410.
                foreach (Transform child in referenceToSceneData.transform)
                {
                    int childs = child.transform.childCount;
                    ItemData itemDataOfItem = child.transform.GetComponent<ItemData>();
                    if (childs > 0 && itemDataOfItem != null && itemDataOfItem.itemName.Equals("Starting Gun"))
                    {
                        AddMailToPlayerMailBox("Letter From Left Starting Gun");
                        Destroy(child.gameObject);
                        break;
                    }
                }
            }

            //MAIL BACK THE SLIMY TRACTOR OIL IF LEFT IN THE SLIME CAVES
            if (currentZoneNumber == 1210)
            {
                // Same search as above when leaving zone 1210, this time for "Slimy Tractor Oil".
                foreach (Transform child in referenceToSceneData.transform)
                {
                    int childs = child.transform.childCount;
                    ItemData itemDataOfItem = child.transform.GetComponent<ItemData>();
                    if (childs > 0 && itemDataOfItem != null && itemDataOfItem.itemName.Equals("Slimy Tractor Oil"))
                    {
                        AddMailToPlayerMailBox("Letter From Left Slimy Tractor Oil");
                        Destroy(child.gameObject);
                        break;
                    }
                }
            }



            //FADE OUT ENTER OLD MINES
            if (changeToZoneNumber >= 401 && changeToZoneNumber <= 409)
            {
                // Entering mine levels 401–409 cuts straight to black and sets doFading to false,
                // so the normal fade below is skipped. Level 401 also shows the special black
                // screen, which is removed after 2 seconds.
                FADESCREEN_STRAIGHT_TO_BLACK();

                //OLD MINES LVL 1
                if (changeToZoneNumber == 401)
                {
                    FADESCREEN_STRAIGHT_TO_BLACK_SPECIAL();
                    StartCoroutine(TurnOffFadeScreenAfterSpecificTimeSpecial(2f));
                }

                doFading = false;
            }











            //Desert Oasis Special Events
            if (changeToZoneNumber == 301)
            {
            }
            //BARN
            else if (changeToZoneNumber == 230)
            {
            }
            //ITEM SHOP CUTSCENE OVER DECK
            else if (changeToZoneNumber == 231 && playerPositionVariation == 510)
            {
            }
            //SAM SPECIAL CUTSCENE THROUGH DOOR OF TOWN HALL
            else if (changeToZoneNumber == 210 && playerPositionVariation == 104)
            {
            }
            //ASCEND DEVIL TRIANGLE
            else if (changeToZoneNumber == 210 && (playerPositionVariation == 102 || playerPositionVariation == 103 || playerPositionVariation == 111 || playerPositionVariation == 112 || playerPositionVariation == 113 || playerPositionVariation == 110))
            {
            }
            else if (isDemo && changeToZoneNumber != 0 && changeToZoneNumber != 200 && changeToZoneNumber != 5 && changeToZoneNumber != 10 && changeToZoneNumber != 210
                    && changeToZoneNumber < 399 && doingCutsceneStopUpdatingNPCs == false)
            {
                // In the demo, only targets 0, 5, 10, 200 and 210, anything 399 or above, and any
                // change during a cutscene skip this notice. After the popup it waits one frame
                // and then carries on with the transition.
                addPopUpToList("Player Face", 1, true, "This isn't available in the Demo..", true, 215, false);
                yield return null;
            }




            //RESET BOSS ROOM DOOR EXITS AND BOSS CUTSCENES
            try
            {
                // Entering a boss level (410, 1110, 1210, 1310 or 1410) hides that boss room's
                // exit door and clears its spawn-cutscene flag, so the encounter can trigger
                // again. A missing door reference only skips the SetActive call.
                if (changeToZoneNumber == 410)
                {
                    if (SpiderBossDoorExitRef != null)
                    {
                        SpiderBossDoorExitRef.SetActive(false);
                    }
                    completed_Cutscene_BriannaLost4 = false;        //STILL CHANGED THIS AS A BACKUP
                }
                if (changeToZoneNumber == 1110)
                {
                    if (SquidBossDoorExitRef != null)
                    {
                        SquidBossDoorExitRef.SetActive(false);
                    }
                    completed_Cutscene_SpawnSquidBoss = false;
                }
                if (changeToZoneNumber == 1210)
                {
                    if (SlimeBossDoorExitRef != null)
                    {
                        SlimeBossDoorExitRef.SetActive(false);
                    }
                    completed_Cutscene_SpawnSlimeBoss = false;
                }
                if (changeToZoneNumber == 1310)
                {
                    if (LavaCrabBossDoorExitRef != null)
                    {
                        LavaCrabBossDoorExitRef.SetActive(false);
                    }
                    completed_Cutscene_SpawnLavaCrabBoss = false;
                }
                if (changeToZoneNumber == 1410)
                {
                    if (OgreBossDoorExitRef != null)
                    {
                        OgreBossDoorExitRef.SetActive(false);
                    }
                    completed_Cutscene_SpawnOgreBoss = false;
                }
            }
            catch (Exception e)
            {
                // Any exception in the boss resets is only logged, and the transition continues.
                UnityEngine.Debug.Log("An unexpected error occurred: " + e.Message);
            }




            if (inAuction)
            {
                addPopUpToList("Player Face", 1, true, "I can't leave while Auction is in progress..", true, 215, false);
                // Ends the coroutine without changing zones. Music, mail and boss resets above
                // have already been applied by this point.
                yield break;
            }








            // Clears water and lava movement effects before the wait, so the player does not carry
            // them into the fade.
            ExampleCharacterControllerRef.LeaveWater();
            additionalInformationTextReference.SetActive(false);
            inLava = false;           //THIS IS SUPPOSED TO BE HERE TO TURN OFF THE HAND FX
            inWaterPlayerWalkingSpeedMultiplier = 1;
            UpdatePlayerMovementSpeed();
            gameState = 25;
            // WaitForSeconds runs on scaled time. If timeScale were left at 0, the waits below
            // would never finish.
            Time.timeScale = 1;
            // Zone 0 is the only place the shipping bin is closed on exit.
            if (currentZoneNumber == 0)
            {
                ShippingBinDetectionRef.CloseShippingBin(false);
            }
            changingZone = true;

            if (doFading)
            {

                // A kick-out that is not already being handled fades from black. Every other
                // transition fades to black.
                if (kickedOutOfZone && beingKickedOutOfZone == false)
                {
                    FADESCREEN_FROM_BLACK();
                }
                else
                {
                    FADESCREEN_TO_BLACK(0);
                }
            }
            yield return new WaitForSeconds(delayAmt / 2);






            //FADE SPECIAL
            if (specialEvent && specialEventType == 0)
            {
                // Special event type 0 turns the TV off, restores the cutscene GUI and moves Rose
                // into the town zone at a fixed position during the black screen.
                Story_TurnOffTV();
                RestoreGUIWhenCutscene();
                MakeNPCSwitchToZone("Rose", "Town Zone", new Vector3(5.811f, 10f, 3.7f), true);
            }

            yield return new WaitForSeconds(delayAmt / 2 + 1);



            //SHOW BAIT DURING TOWN ZONE
            if (hotbarItemName.Contains("Fishing Rod"))
            {
                // Any hotbar item whose name contains "Fishing Rod" shows the bait slot everywhere
                // except zones 200 and 231, where it is hidden. The activeInHierarchy checks avoid
                // redundant SetActive calls.
                if ((changeToZoneNumber != 200 && changeToZoneNumber != 231))
                {
                    if (!BaitSlotParent.activeInHierarchy)
                    {
                        BaitSlotParent.SetActive(true);
                    }
                }
                else
                {
                    if (BaitSlotParent.activeInHierarchy)
                    {
                        BaitSlotParent.SetActive(false);
                    }
                }
            }
            //SHOW BAIT DURING TOWN ZONE - END


            if (justDied)
            {
                if (playerStatsReference.playerIsInProcessOfDying)
                {
                    // The integer Random.Range excludes its upper bound, so the result is 0 to 8.
                    // Each of the nine sayings has a one-in-nine chance.
                    int randomNumOfSayings = UnityEngine.Random.Range(0, 9);
                    if (randomNumOfSayings == 0)
                    {
                        addPopUpToList("PlayerDied", 1, true, "Lights out!", false, 215, false);
                    }
                    else if (randomNumOfSayings == 1)
                    {
                        addPopUpToList("PlayerDied", 1, true, "Why does my back hurt...", false, 215, false);
                    }
                    else if (randomNumOfSayings == 2)
                    {
                        addPopUpToList("PlayerDied", 1, true, "My head hurts!", false, 215, false);
                    }
                    else if (randomNumOfSayings == 3)
                    {
                        addPopUpToList("PlayerDied", 1, true, "Bump on my head...", false, 215, false);
                    }
                    else if (randomNumOfSayings == 4)
                    {
                        addPopUpToList("PlayerDied", 1, true, "Knocked out..", false, 215, false);
                    }
                    else if (randomNumOfSayings == 5)
                    {
                        addPopUpToList("PlayerDied", 1, true, "Ouch!", false, 215, false);
                    }
                    else if (randomNumOfSayings == 6)
                    {
                        addPopUpToList("PlayerDied", 1, true, "So painful..", false, 215, false);
                    }
                    else if (randomNumOfSayings == 7)
                    {
                        addPopUpToList("PlayerDied", 1, true, "I need to be careful..", false, 215, false);
                    }
                    else if (randomNumOfSayings == 8)
                    {
                        addPopUpToList("PlayerDied", 1, true, "K.O.", false, 215, false);
                    }

                    // Clearing the dying flag here means the death message is shown only once per
                    // death. Passing out gets the same reset but no message.
                    playerStatsReference.playerIsInProcessOfDying = false;
                    playerAnimationReference.ResetAllAnimations();
                }
                else if (playerStatsReference.playerIsInProcessOfPassingOut)
                {
                    playerStatsReference.playerIsInProcessOfPassingOut = false;
                    playerAnimationReference.ResetAllAnimations();
                }
            }



            if (setCameraToPlayer)
            {
                SetCameraTargetBackToPlayer();
            }
            // changingZone is released here. Everything after this runs in the same frame with no
            // yield until the end, so no second transition can start partway through the scene
            // swap.
            changingZone = false;

            if (kickedOutOfZone == true && beingKickedOutOfZone == false)
            {
                referenceToPlayerGUI.SetActive(true);
                referenceToQuestDisplay.SetActive(true);
                // Kicked-out path: only the player GUI and quest display are restored. Zone, water
                // and grid all stay as they were.
                yield return null;
            }
            else
            {
                //DESTROY BOMBS, BULLETS ETC THAT ARE IN THE ZONE
                if (referenceToSceneData != null)
                {
                    // Destroy is deferred to the end of the frame, so childCount and the
                    // GetChild(i) indexes stay valid while this loop removes bombs and timed
                    // objects.
                    for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
                    {
                        GameObject checkThis = referenceToSceneData.transform.GetChild(i).gameObject;

                        if (checkThis.GetComponent<bomb>() != null)
                        {
                            Destroy(checkThis.gameObject);
                        }
                        else if (checkThis.GetComponent<DestroyThisAfterTime>() != null)
                        {
                            //THIS IS A POTENTIAL SPIDER SILK, SO JUST DESTROY
                            Destroy(referenceToSceneData.transform.GetChild(i).gameObject);
                        }
                    }
                }





                //REMOVE AGGRO ON MOBS THAT WERE AGGRO (THIS WAS MAKING THE GAME LAG)
                if (enemiesInSceneReference != null && enemiesInSceneReference.transform.childCount >= 1)
                {
                    // Clears aggro so enemies left behind stop tracking the player. Children
                    // without enemyStats are checked as monster spawners, and their own children
                    // are cleared one level deep.
                    for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++)
                    {
                        enemyStats enemyCheck = enemiesInSceneReference.transform.GetChild(i).GetComponent<enemyStats>();
                        if (enemyCheck != null)
                        {
                            if (enemyCheck.aggroed)
                            {
                                enemyCheck.aggroed = false;
                                enemyCheck.aggroTarget = null;
                                enemyCheck.referenceToAggroTargets.Clear();
                                enemyCheck.referenceToAggroTargetsDmg.Clear();
                            }
                        }
                        //Edge Case if it is a monster spawner
                        else if (enemiesInSceneReference.transform.GetChild(i).GetComponent<monsterSpawner>() != null)
                        {
                            for (int j = 0; j < enemiesInSceneReference.transform.GetChild(i).childCount; j++)
                            {
                                enemyStats enemyChildCheck = enemiesInSceneReference.transform.GetChild(i).GetChild(j).GetComponent<enemyStats>();
                                if (enemyChildCheck != null)
                                {
                                    if (enemyChildCheck.aggroed)
                                    {
                                        enemyChildCheck.aggroed = false;
                                        enemyChildCheck.aggroTarget = null;
                                        enemyChildCheck.referenceToAggroTargets.Clear();
                                        enemyChildCheck.referenceToAggroTargetsDmg.Clear();
                                    }
                                }
                            }
                        }
                    }
                }








                // Called while currentZoneNumber still holds the zone being left. Its counterpart,
                // SwitchingScenes_UpdateGrowthBasedOnTimePassedSinceInScene, runs after the
                // switch.
                SwitchingScenes_TempSaveTimeSinceLastInScene();


                // From here on, currentZoneNumber is the new zone.
                currentZoneNumber = changeToZoneNumber;




                //TURN OFF ALL OTHER BODIES OF WATER
                for (int i = 0; i < referenceToBodiesOfWater.Length; i++)
                {
                    if (referenceToBodiesOfWater[i] != null)
                    {
                        referenceToBodiesOfWater[i].SetActive(false);
                    }
                }
                //TURN ON THIS ZONE'S BODY OF WATER
                if (referenceToBodiesOfWater[(currentZoneNumber)] != null)
                {
                    referenceToBodiesOfWater[(currentZoneNumber)].transform.gameObject.SetActive(true);
                }




                //SET LIGHTING TO ZONE
                if (currentZoneNumber == 3 || currentZoneNumber == 8 || currentZoneNumber == 10 || currentZoneNumber == 201)
                    maxSunIntensityInScene = 1;
                else if (currentZoneNumber == 301 || currentZoneNumber >= 1000)     //Desert Bazaar or Other Dungeon Levels
                    maxSunIntensityInScene = 0.2f;
                else
                    maxSunIntensityInScene = 1;

                // All zones are deactivated before any generated cave content is built for the new
                // one.
                DeactivateAllZones();








                // Only the numbered levels are generated: 401–409, 1101–1109 and so on. Hubs such
                // as 400 and boss levels such as 410 are left as authored.
                if (changeToZoneNumber >= 401 && changeToZoneNumber <= 409)
                {
                    NewGame_Create_SpiderCavesGeneratedZone_Custom_CreateWhenEnterEmptyZone(changeToZoneNumber);
                }







                //Customs For Beach Caves
                if (changeToZoneNumber >= 1101 && changeToZoneNumber <= 1109)
                {
                    NewGame_Create_BeachCavesGeneratedZone_Custom(changeToZoneNumber);
                }
                //Customs For Slime Caves
                if (changeToZoneNumber >= 1201 && changeToZoneNumber <= 1209)
                {
                    NewGame_Create_SlimeAreaGeneratedZone_Custom(changeToZoneNumber);
                }
                //Customs For Lava Caves
                if (changeToZoneNumber >= 1301 && changeToZoneNumber <= 1309)
                {
                    NewGame_Create_LavaAreaGeneratedZone_Custom(changeToZoneNumber);
                }
                //Customs For Frozen Caves
                if (changeToZoneNumber >= 1401 && changeToZoneNumber <= 1409)
                {
                    NewGame_Create_FrozenCavesGeneratedZone_Custom(changeToZoneNumber);
                }




                //UNLOCK OLD MINES ACHIEVEMENT
                if (changeToZoneNumber == 400)
                {
                    // The achievement is unlocked only while the achievements object is active.
                    // Entry 87 is taken from the list that object returns.
                    if (SteamStatsAndAchievementsRef.gameObject.activeSelf)
                    {
                        SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[87]);
                    }
                }
                


                // The player is placed using playerPositionVariation before scene references and
                // NPC locations are refreshed. NPC relocation is skipped during cutscenes.
                SetZonePos(playerPositionVariation);
                SetCurrentSceneReferences();
                if (doingCutsceneStopUpdatingNPCs == false)
                {
                    CheckFor_SwitchingNPCLocation_MASTER();
                }
                // FindObjectsOfType returns only active objects, so this must run after the new
                // zone has been activated.
                CutsceneTriggers = (CutsceneTrigger[])FindObjectsOfType(typeof(CutsceneTrigger));     //USED TO BE in new zone beginn but that was stopping npc coroutines for switching fromm interrupting
                CheckToRevealFurnitureEditMode();
                if (currentZoneNumber == 399)
                {
                    SetupBonusRoomGame();
                }





                avalancheIsOn = false;
                avalancheCounter = 0;

                UpdateWeather();
                SwitchingScenes_UpdateGrowthBasedOnTimePassedSinceInScene();


                // Each child of the creatures container is expected to carry CreatureStats. Every
                // creature has its targets reset on entry.
                if (creaturesInSceneReference.transform.childCount > 0)
                {
                    for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++)
                    {
                        creaturesInSceneReference.transform.GetChild(i).gameObject.GetComponent<CreatureStats>().EnteredScene_ResetTargets();
                    }
                }


                //have to do coroutine to wait a couple seconds for main game loop to run once so that the PLANTLOGIC awake method runs first to set the plants as loaded scene data
                if (referenceToSceneData.transform.childCount > 0)
                {
                    // Only the first grandchild of each scene-data child is tested for PlantLogic.
                    for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
                    {
                        Transform child1 = referenceToSceneData.transform.GetChild(i);
                        if (child1.childCount > 0)
                        {
                            PlantLogic itemCheckPlant1 = child1.GetChild(0).GetComponent<PlantLogic>();
                            if (itemCheckPlant1 != null)
                            {
                                StartCoroutine(Delay_CheckToTurnOffOnParticleSystemForRipeVegetables(itemCheckPlant1));
                            }
                        }
                    }
                }

                // Passing true forces a weather roll on every zone change, using the current
                // weather value.
                RandomizeWeatherOnNewDay(true, weather);



                if (turnTransitionScreenOff)
                {
                    // The transition screen is removed in a separate coroutine. When
                    // turnTransitionScreenOff is false, that is left to the caller.
                    StartCoroutine(SetActiveZoneDelayAfter());
                }

                if (kickedOutOfZone == true)
                {
                    addPopUpToList("Kicked Out Of Zone", 1, true, "Kicked out of Zone.", true, 215, false);
                }
                beingKickedOutOfZone = false;


                //DETERMINE DEPTH
                underWaterLength = 0;

                //FIND THE ZONE WATER AMOUNT
                zoneHasBodyOfWater = false;
                // The water surface comes from the Water2D_Simulation on the first child of the
                // zone's water object. Every branch of the chain below then replaces the value
                // read here. Zone 15 gives 48.446, zone 32 gives 8.8, and any other zone with
                // water gives -50.
                if (referenceToBodiesOfWater[(currentZoneNumber)] != null)
                {
                    //GET THE WATER SURFACE BY FINDING THE PARENT 2D-WATER OBJ THAT HAS THE CHILD WATER....
                    referenceTo_Water2D_Simulation_ForZone = referenceToBodiesOfWater[(currentZoneNumber)].transform.GetChild(0).GetComponent<Water2DTool.Water2D_Simulation>();
                    if (referenceTo_Water2D_Simulation_ForZone != null)
                    {
                        waterLine = referenceTo_Water2D_Simulation_ForZone.waterLineCurrentWorldPos.y;
                        zoneHasBodyOfWater = true;

                        //Change water lines accordigny for the Barn and Caves
                        if (currentZoneNumber == 5)
                        {
                            waterLine = -50;
                        }

                        //Change water lines accordigny for the Beach
                        else if (currentZoneNumber == 10)
                        {
                            waterLine = -50;
                        }

                        //Change water lines accordigny for the Campsite
                        else if (currentZoneNumber == 15)
                        {
                            waterLine = 48.446f;
                        }

                        //Change water lines accordigny for the WaterBarrel
                        else if (currentZoneNumber == 32)
                        {
                            waterLine = 8.8f;
                        }

                        //Change water lines accordigny for the Bath House
                        else
                        {
                            waterLine = -50;        //for getting closer to check water in bath
                        }
                    }
                }


                //SET ARCADE TEXT
                referenceToPlayerGUI_UndergroundLevelText.color = Color.white;
                if (InsideTheArcade)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    UpdateArcadeTicketOnPlayerGUI();
                }
                else if (InsideTheAuction)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    referenceToPlayerGUI_UndergroundLevelText.text = "";
                    referenceToPlayerGUI_UndergroundLevelText.color = Color.black;
                }
                else if (currentZoneNumber == 400)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    referenceToPlayerGUI_UndergroundLevelText.text = "Old Mines";
                }
                else if (currentZoneNumber == 1100)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    referenceToPlayerGUI_UndergroundLevelText.text = "Beach Caves";
                }
                else if (currentZoneNumber == 1200)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    referenceToPlayerGUI_UndergroundLevelText.text = "Slime Caves";
                }
                else if (currentZoneNumber == 1300)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    referenceToPlayerGUI_UndergroundLevelText.text = "Lava Caves";
                }
                else if (currentZoneNumber == 1400)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    referenceToPlayerGUI_UndergroundLevelText.text = "Frozen Caves";
                }
                else if (currentZoneNumber == 1500)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    referenceToPlayerGUI_UndergroundLevelText.text = "Forest Caves";
                }
                else if (currentZoneNumber >= 401 && currentZoneNumber <= 409)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    int levelNumber = currentZoneNumber - 400;
                    referenceToPlayerGUI_UndergroundLevelText.text = "Old Mines Level " + levelNumber;
                }
                else if (currentZoneNumber == 410)
                {
                    if (playerReference.transform.position.y >= 49f)
                    {
                        referenceToPlayerGUI_UndergroundLevelText.text = "Spider's Antechamber";
                    }
                    else
                    {
                        referenceToPlayerGUI_UndergroundLevelText.text = "Boss Room";
                    }
                }
                else if (currentZoneNumber >= 1101 && currentZoneNumber <= 1110)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    int levelNumber = currentZoneNumber - 1100;
                    referenceToPlayerGUI_UndergroundLevelText.text = "Beach Caves Level " + levelNumber;
                }
                else if (currentZoneNumber >= 1201 && currentZoneNumber <= 1210)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    int levelNumber = currentZoneNumber - 1200;
                    referenceToPlayerGUI_UndergroundLevelText.text = "Slime Caves Level " + levelNumber;
                }
                else if (currentZoneNumber >= 1301 && currentZoneNumber <= 1310)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    int levelNumber = currentZoneNumber - 1300;
                    referenceToPlayerGUI_UndergroundLevelText.text = "Lava Caves Level " + levelNumber;
                }
                else if (currentZoneNumber >= 1401 && currentZoneNumber <= 1410)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    int levelNumber = currentZoneNumber - 1400;
                    referenceToPlayerGUI_UndergroundLevelText.text = "Frozen Caves Level " + levelNumber;
                }
                else if (currentZoneNumber >= 1501 && currentZoneNumber <= 1510)
                {
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(true);
                    int levelNumber = currentZoneNumber - 1500;
                    referenceToPlayerGUI_UndergroundLevelText.text = "Forest Caves Level " + levelNumber;
                }
                else
                {
                    // Any other zone keeps its number as text but hides the label.
                    referenceToPlayerGUI_UndergroundLevelText.text = "" + currentZoneNumber;
                    referenceToPlayerGUI_UndergroundLevelText.gameObject.SetActive(false);
                }



                //AGRID START GENERATE - People without amazing computers may notice long load times...
                if (currentZoneNumber == 0)
                {
                    AStarGridGraphSizeForThisZone = 512;        //Farm
                    AstarPath.active.data.gridGraph.SetDimensions(512, 512, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }
                else if (currentZoneNumber == 5)
                {
                    AStarGridGraphSizeForThisZone = 700;        //Backwater            
                    AstarPath.active.data.gridGraph.SetDimensions(700, 512, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }
                else if (currentZoneNumber == 10)                                                                       //Beach
                {
                    AStarGridGraphSizeForThisZone = 950;
                    AstarPath.active.data.gridGraph.SetDimensions(950, 512, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }
                else if (currentZoneNumber == 25)                                                                       //Desert
                {
                    AStarGridGraphSizeForThisZone = 700;
                    AstarPath.active.data.gridGraph.SetDimensions(700, 512, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }
                else if (currentZoneNumber == 200)                                                                      //Garden/Graveyard
                {
                    AStarGridGraphSizeForThisZone = 512;
                    AstarPath.active.data.gridGraph.SetDimensions(512, 128, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }
                else if (currentZoneNumber == 210)                                                                      //Arcade to Cliff Town (Wide For Cutscene)
                {
                    AStarGridGraphSizeForThisZone = 1000;       //Town            
                    AstarPath.active.data.gridGraph.SetDimensions(1000, 128, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }
                else if (currentZoneNumber == 230 || currentZoneNumber == 231 || currentZoneNumber == 232)        //Texas Shed Asian Restaurant
                {
                    AStarGridGraphSizeForThisZone = 700;        //Restaurant
                    AstarPath.active.data.gridGraph.SetDimensions(700, 128, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }
                else
                {
                    AStarGridGraphSizeForThisZone = 512;
                    AstarPath.active.data.gridGraph.SetDimensions(512, 512, AstarPath.active.data.gridGraph.nodeSize);
                    AstarPath.active.data.gridGraph.Scan();
                }






                // Movement, underwater timers and input held from before the switch are cleared
                // again, now that the player is placed in the new zone.
                gameState = 50;
                inLava = false;            //THIS IS SUPPOSED TO BE HERE TO TURN OFF THE HAND FX
                inWaterPlayerWalkingSpeedMultiplier = 1;
                UpdatePlayerMovementSpeed();
                underWaterLength = 0;
                underWaterLengthDamageCounter = 0;
                referenceTo_UnderwaterGUI.gameObject.SetActive(false);
                referenceToUnderwaterWeatherAmbience.SetActive(false);
                playerReference.SetActive(true);
                PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                UpdateStoryQuestCardDescription();





                // When sleepInBed is set, sleeping starts only after the new zone is fully set up.
                if (sleepInBed)
                {
                    SleepInBed(false, false, false);
                }



                UpdateTelevisionChannel();
                refDecalManager.UpdateCellsArrayData();


                //STOP NPC MOVEMENT DURING FESTIVAL IN CASE SOME MAY SKITTER INTO THE FESTIVAL 
                if (ReturnTrueIfInAFestivalRightNow())
                {
                    UnityEngine.Debug.Log("Turning All NPCs In Scene During Festival to AIStateNothing!");
                    for (int i = 0; i < npcsInSceneReference.transform.childCount; i++)
                    {
                        npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>().animationRef.ChangeAIStateToNothing();
                    }

                    ResetTheseAfterSwitchingSceneTestToFixNotWarping();
                }





                //TURN OFF INDIVIDUAL FESTIVALS IF NOT GOING TO THEM
                if (currentZoneNumber == 41)
                {
                    if (FireworksCelebrationRef.gameObject.activeSelf)
                    {
                        HideSceneDataThatCollidesWith_FireworksCelebration();
                    }
                }

                else if (currentZoneNumber == 15)
                {
                    if (FishingFestivalRef.gameObject.activeSelf)
                    {
                        HideSceneDataThatCollidesWith_FishingFestival();
                    }
                }

                else if (currentZoneNumber == 20)
                {
                    if (ChickenFestivalRef.gameObject.activeSelf)
                    {
                        HideSceneDataThatCollidesWith_ChickenFestival();
                    }
                }



                // Waits one frame before the coroutine ends.
                yield return null;
            }




        }





    }
}
