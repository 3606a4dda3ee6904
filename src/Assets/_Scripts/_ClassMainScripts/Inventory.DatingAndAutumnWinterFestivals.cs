/*
 * Handles context-driven player actions and scripted scenes on the shared Inventory component. The
 * smart-interaction helpers raycast into the world to decide whether a fishing cast, a
 * watering-can refill or a tool swing at an enemy can happen. Each returns true only after it has
 * changed player, animation or cursor state and reset clickDelayCounter to 0. The dating cutscenes
 * move the player and one named partner to a fixed meeting point, start a dialog and enable one
 * prop set, each at most once per completion flag. Each festival has a confirmation menu that
 * hides the HUD and sets gameState to 900, a start method that stages a fixed cutscene, and a
 * getter for its day.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

using UnityEngine.SceneManagement;
using KinematicCharacterController;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using Pathfinding;
using MoreMountains.Feedbacks;
using MoreMountains.Tools;

public partial class Inventory : MonoBehaviour {
    #region Fishing 
    /// <summary>
    /// Finds a water spot below a point offset from the player, checks that it lies on or just
    /// below terrain, then switches the player into the line-casting state. tempOffsetX and
    /// tempOffsetZ are world-space offsets from the player's position. Returns false and changes
    /// nothing if either raycast misses or the height check fails.
    /// </summary>
    public bool SmartCastFishingRod(float tempOffsetX, float tempOffsetZ) {
        //ONLY ACCCEPT CERTAINT LAYERS
        //ONCE HIT, SHOT RAY DOWN AT DETECTED POSITION
        //IF HIT WATERINGCAN OR FISHING MASK THEN
        Vector3 bobberSpot = new Vector3(0, 0, 0);
        Ray ray;
        bool hitResourceToWater = false;
        // The ray starts 5 units above the offset point and looks straight down for 100 units, so
        // it can find water a little above the player as well as below. Only colliders on
        // wateringCanAndFishingMask count.
        ray = new Ray(playerReference.transform.position + new Vector3(tempOffsetX, 5, tempOffsetZ), Vector3.down);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100, (int)wateringCanAndFishingMask))
        {
            hitResourceToWater = true;
            // The first surface hit becomes the bobber position that every later step uses.
            bobberSpot = hit.point;
            //CHECK IF THERE IS A LOWERED TERRAIN LEVEL UNDER THE RESOURCE
        }
        if (hitResourceToWater) {
            bool isNearTerrain = false;
            float heightOfNearTerrain = 0;
            RaycastHit terrainHit;
            // A second ray measures the terrain height under the bobber spot, starting 5 units
            // above it and reaching 50 units down. terrainHit only holds a real point when this
            // succeeds, and the condition below requires isNearTerrain before it reads terrainHit.
            if (Physics.Raycast(new Ray(bobberSpot + new Vector3(0, 5, 0), Vector3.down), out terrainHit, 50, terrainMask)) {
                isNearTerrain = true;
                heightOfNearTerrain = terrainHit.point.y;
            }

            // Accepts the spot only when the water surface is at most 0.2 below the terrain
            // height. Example: terrain at 3.0 gives a limit of 2.8, so a surface at 2.9 passes and
            // one at 2.7 makes the method return false.
            if (bobberSpot.y >= (heightOfNearTerrain - .2f) && isNearTerrain) {
                //ROTATE THE PLAYER TOWARDS THE OBJECTS X POSITION
                if (terrainHit.point.x < playerReference.transform.position.x) {
                    //ROTATE TO RIGHT, SINCE RIGHT ORIENTATION VALUE IS 0
                    if (charAnimationReference.rotation >= 180) {
                        // Turns only when the current rotation is 180 or more and the terrain
                        // point has a smaller x than the player. AlignRotation applies the new
                        // rotateTo at once.
                        charAnimationReference.rotateTo = 1;
                        charAnimationReference.AlignRotation();
                    }
                } else {
                    //ROTATE TO LEFT, SINCE LEFT ORIENTATION VALUE IS 180
                    if (charAnimationReference.rotation <= 0) {
                        // Mirror case for a terrain point at or beyond the player's x, applied
                        // only when rotation is 0 or less.
                        charAnimationReference.rotateTo = 0;
                        charAnimationReference.AlignRotation();
                    }
                }

                //SET FISHING HOTSPOT IF THERE IS ONE NEARBY
                bool nearHotspot = false;
                // Any collider carrying FishingHotspot within 1.3 units of the bobber spot counts.
                // The first one in the overlap results is kept and the loop stops.
                float distanceFromHotspotRadius = 1.3f;
                Collider[] hitColliders = Physics.OverlapSphere(bobberSpot, distanceFromHotspotRadius);
                for (int i = 0; i < hitColliders.Length; i++) {
                    if (hitColliders[i].transform.GetComponent<FishingHotspot>() != null) {
                        nearHotspot = true;
                        referenceToCurrentFishingHotspot = hitColliders[i].gameObject;
                        break;
                    }
                }
                //DETECT WHICH BAIT THE PLAYER IS USING
                fishingBaitName = ReturnFishingBaitBeingUsed();
                if (nearHotspot) {
                    if (!fishingBaitName.Equals("")) {
                        // Four pop-up variants cover hotspot or not, and bait or not. In the bait
                        // cases each part of the text goes through TRRef.T; the no-bait texts are
                        // passed as fixed strings.
                        addPopUpToList(fishingBaitName, 0, true, TRRef.T("Hotspot: Using", true) + " " + TRRef.T(fishingBaitName, true) + " " + TRRef.T("as Bait.", true), false, 215);
                    } else {
                        addPopUpToList("Fishing Rod", 0, true, "Hotspot: Not Using Bait..", false, 215);
                    }
                } else {
                    if (!fishingBaitName.Equals("")) {
                        addPopUpToList(fishingBaitName, 0, true, TRRef.T("Using", true) + " " + TRRef.T(fishingBaitName, true) + " " + TRRef.T("as Bait.", true), false, 215);
                    } else {
                        addPopUpToList("Fishing Rod", 0, true, "Not Using Bait...", false, 215);
                    }
                }


                // Saved for the later fishing steps that place the bobber in the water.
                positionToPlaceBobberInWater = bobberSpot;
                playerToBobberDistance = Vector3.Distance(bobberSpot, playerReference.transform.position);
                //BETWEEN 12-25
                playerToBobberDistanceIntCastingDelay = (int)((playerToBobberDistance) * 2.8f);
                if (playerToBobberDistanceIntCastingDelay < 12) {
                    playerToBobberDistanceIntCastingDelay = 12;
                } else if (playerToBobberDistanceIntCastingDelay > 25) {
                    playerToBobberDistanceIntCastingDelay = 25;
                }

                //CHANGE PLAYER STATS
                playerStatsReference.playerState = playerStats.playerStates.Fishing;
                //CHANGE TO LINE CASTING STATE
                playerStatsReference.fishingState = playerStats.fishingStates.CastingLine;
                //RESET COUNTER
                playerStatsReference.fishingStateCounter = 0;
                // Both the mouse and the controller cursor get the normal sprite, and cursor type
                // 0 is set, before the inventory closes.
                MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.normalCursor;
                ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                ControllerCursor_Script_MouseCursorRef.cursorType = 0;
                closeInventory(false, true);
                // The fishing line renderer is set to a width of 0.05 at both ends for the cast.
                referenceToFishingLine.GetComponent<LineRenderer>().startWidth = 0.05f;
                referenceToFishingLine.GetComponent<LineRenderer>().endWidth = 0.05f;
                // Records that fishing began through this smart path. clickDelayCounter is then
                // reset like every other successful smart action.
                EnteredFishingFromSmartInteraction = true;
                clickDelayCounter = 0;
                return true;
            }
        }
        // Reached when either raycast misses or the terrain height check fails.
        return false;
    }
    #endregion

    #region SmartInteraction
    /// <summary>
    /// Casts a ray from the camera through a point near the screen centre. If it meets the water
    /// mask on or just below terrain, the method turns the player and refills the watering can.
    /// tempOffsetX and tempOffsetY are pixel offsets.
    /// </summary>
    public bool SmartWateringCan(float tempOffsetX, float tempOffsetY) {
        //SHOOT RAY AT CAMERA
        //IF HIT MASK LIQUID THEN
        Ray ray;
        bool hitResourceToWater = false;
        Vector3 waterSpot = new Vector3(0, 0, 0);
        // Screen y grows upward, so subtracting 75 aims 75 pixels below centre. Example: on a 1920
        // by 1080 screen with zero offsets the point is (960, 465).
        ray = cam.ScreenPointToRay(new Vector2((Screen.width / 2f) + tempOffsetX, (Screen.height / 2f) - 75 + tempOffsetY));
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100, (int)wateringCanAndFishingMask)) {
            hitResourceToWater = true;
            waterSpot = hit.point;
        }
        bool isNearTerrain = false;
        float heightOfNearTerrain = 0;
        // The terrain probe runs only after a hit. Without one, isNearTerrain stays false and the
        // check below fails, so hit is only read after a successful cast.
        if (hitResourceToWater) {
            RaycastHit terrainHit;
            if (Physics.Raycast(new Ray(waterSpot + new Vector3(0, 5, 0), Vector3.down), out terrainHit, 50, terrainMask)) {
                isNearTerrain = true;
                heightOfNearTerrain = terrainHit.point.y;
            }

        }
        // Uses the same 0.2 tolerance as the fishing cast: the water point may sit at most 0.2
        // below the terrain beneath it.
        if (waterSpot.y >= (heightOfNearTerrain - .2f) && isNearTerrain) {
            //ROTATE THE PLAYER TOWARDS THE OBJECTS X POSITION
            if (hit.point.x < playerReference.transform.position.x) {
                //ROTATE TO RIGHT, SINCE RIGHT ORIENTATION VALUE IS 0
                if (charAnimationReference.rotation >= 180) {
                    // Here the turn is decided by the first raycast's hit x, whereas the fishing
                    // cast uses the terrain hit x. Both use the same rotation thresholds.
                    charAnimationReference.rotateTo = 1;
                    charAnimationReference.AlignRotation();
                }
            } else {
                //ROTATE TO LEFT, SINCE LEFT ORIENTATION VALUE IS 180
                if (charAnimationReference.rotation <= 0) {
                    charAnimationReference.rotateTo = 0;
                    charAnimationReference.AlignRotation();
                }
            }
            // The refill is given this component's own transform position, not waterSpot.
            RefillWateringCan(transform.position);
            clickDelayCounter = 0;
            return true;
        }
        // Nothing valid was under the aimed point, so no rotation or refill happened.
        return false;
    }

    /// <summary>
    /// Starts an attack on t if it has enemyStats and the hotbar item name contains one of six tool
    /// words. The words are tested in the order written with case-sensitive Contains, and the first
    /// match wins. For non-enemies or any other held item it returns false with no side effects.
    /// </summary>
    public bool CheckForSmartInteraction_HitEnemy(GameObject t) {
        if (t.GetComponent<enemyStats>() != null) {
            bool can = false;
            if (hotbarItemName.Contains("Pickaxe")) {
                charAnimationReference.doActionPickaxeAnimation = true;
                charAnimationReference.doActionPickaxeAnimationCounter = 0;
                // Each pickaxe swing flips variant between 0 and 1, so consecutive hits alternate
                // between two animation variants.
                if (charAnimationReference.variant == 0) {
                    charAnimationReference.variant = 1;
                } else {
                    charAnimationReference.variant = 0;
                }
                can = true;
            } else if (hotbarItemName.Contains("Axe")) {
                charAnimationReference.doActionAxeAnimation = true;
                charAnimationReference.doActionAxeAnimationCounter = 0;
                can = true;
            } else if (hotbarItemName.Contains("Scythe")) {
                charAnimationReference.doActionScytheAnimation = true;
                charAnimationReference.doActionScytheAnimationCounter = 0;
                can = true;
            } else if (hotbarItemName.Contains("Hoe")) {
                charAnimationReference.doActionHoeMoundAnimation = true;
                charAnimationReference.doActionHoeMoundAnimationCounter = 0;
                // Of the six tools, only the hoe branch plays a hit sound from here.
                referenceAudioScript.PlaySFX("Player_HittingEnemyWithHoe", new Vector3(), .5f);
                can = true;
            } else if (hotbarItemName.Contains("Fishing Rod")) {
                charAnimationReference.doActionSwingFishingRodAnimation = true;
                charAnimationReference.doActionSwingFishingRodAnimationCounter = 0;
                can = true;
            } else if (hotbarItemName.Contains("Torch")) {
                charAnimationReference.doActionSwingTorchAnimation = true;
                charAnimationReference.doActionSwingTorchAnimationCounter = 0;
                can = true;
            }


            if (can) {
                // t must have at least one child, or GetChild(0) fails.
                // focusTarget.transform.parent leads back to t, so pets, the rotation and the
                // saved combat target all receive t itself.
                GameObject focusTarget = t.transform.GetChild(0).gameObject;
                //SEND EVERY PET WITHOUT A TARGET THAT CAN ACT AFTER THE ENEMY
                if (petsReference.transform.childCount > 0) {
                    for (int i = 0; i < petsReference.transform.childCount; i++) {
                        CreatureStats tempPet = petsReference.transform.GetChild(i).GetComponent<CreatureStats>();
                        // A pet is sent only if it has no target and CheckIfPetCanDoAction allows
                        // it, so pets already chasing something keep their target. Both the stats
                        // target and the AIDestinationSetter target are set, so pathing follows
                        // the same enemy. Each pet child is expected to carry CreatureStats.
                        if (tempPet.enemyTarget == null && tempPet.CheckIfPetCanDoAction()) {
                            tempPet.enemyTarget = focusTarget.transform.parent.gameObject;
                            petsReference.transform.GetChild(i).GetComponent<AIDestinationSetter>().target = focusTarget.transform.parent;
                        }
                    }
                }
                // Marks the swing as aimed at an enemy rather than an NPC.
                charAnimationReference.attackingNPC = false;
                charAnimationReference.attackingEnemy = true;
                RotateTowardsObject(focusTarget.transform.parent.gameObject);
                savedInteractionGameObject_Combat = focusTarget.transform.parent.gameObject;
                // Each successful swing costs one energy tick before the click delay resets.
                playerStatsReference.loseEnergyTick();
                clickDelayCounter = 0;
                return true;
            }
        }
        return false;
    }
    #endregion

    #region Dating Cutscenes
    /// <summary>
    /// Turns off all six date prop sets. Each start method below switches one set on and never
    /// turns the others off, so this is the call that clears them.
    /// </summary>
    public void DisableAllDatingObjects() {
        DatingObjectsBarRef.SetActive(false);
        DatingObjectsRiverRef.SetActive(false);
        DatingObjectsBeachRef.SetActive(false);
        DatingObjectsCandlelitDinnerRef.SetActive(false);
        DatingObjectsStarlitSummitRef.SetActive(false);
        DatingObjectsJapaneseRestaurantRef.SetActive(false);
    }
    /// <summary>
    /// First date. It runs at most once, guarded by completed_Cutscene_Date1, with tempName as the
    /// partner. It stages a dialog-state scene in the Shop Zone, moves the partner to a fixed point
    /// to start dialog 481 on arrival, plays song 28 and enables DatingObjectsBarRef.
    /// </summary>
    public void StartCutscene_Date1(string tempName) {
        if (!completed_Cutscene_Date1) {
            //SET GAME STATE TO DIALOG BUT DISABLE THE TOP DOWN MOUSE RAY
            SetGameStateToDialog(true);

            // Set together with dontTryToSwitchNPCLocation_AfterNextCutscene = false further down.
            // Both are flags about moving the NPC's location once the scene is over.
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //DISABLE COMBAT
            MakeItSoNPCCantWalk();

            InACutscene = true;
            // Dates hide the skip button, while the festival scenes show it.
            SkipCutsceneButtonRef.SetActive(false);
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(2497.6f, 10, 3.57f + distanceZForDatingKiss));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            //MAKE THE NPC MOVE ACROSS THE VALLEY TOOLS TO THE PLAYER
            MakeItSoNPCCanWalk(tempName);
            // The no-argument MakeItSoNPCCantWalk runs before MakeItSoNPCCanWalk(tempName), so the
            // partner's walking is enabled last, just before it is switched into the zone at the
            // meeting point.
            MakeNPCSwitchToZone(tempName, "Shop Zone", new Vector3(2497.6f + distanceForDatingKiss, 10, 3.57f),
            true, true, 0, true, false);

            // Keeps the partner's name in shared state, next to insideADatingCutscene which is set
            // at the end.
            tempNPCNameUsedForDatingCutscene = tempName;
            // The destination matches the zone-switch position above. The NPC walks there and then
            // opens dialog 481 with the player.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(tempName, new Vector3(2497.6f + distanceForDatingKiss, 10, 3.57f), 481);
            ManuallyRotatePlayerTowardsNPC_Now(tempName);
            referenceAudioScript.PlaySong(28);
            RotateNPC(tempName, 0);
            completed_Cutscene_Date1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            // Increments the completed-date count on the partner's own stats, so
            // ReturnNPCStatsOfSpecificNPC must resolve tempName.
            ReturnNPCStatsOfSpecificNPC(tempName).numberOfDatingCutscenesComplete++;
            insideADatingCutscene = true;
            DatingObjectsBarRef.SetActive(true);
        }
    }
    /// <summary>
    /// Second date, the same sequence with its own flag: Town Zone at height 0, dialog 482, song 60
    /// and DatingObjectsRiverRef.
    /// </summary>
    public void StartCutscene_Date2(string tempName) {
        if (!completed_Cutscene_Date2) {
            //SET GAME STATE TO DIALOG BUT DISABLE THE TOP DOWN MOUSE RAY
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //DISABLE COMBAT
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(92.71f, 0, 29.13f + distanceZForDatingKiss));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            //MAKE THE NPC MOVE ACROSS THE VALLEY TOOLS TO THE PLAYER
            MakeItSoNPCCanWalk(tempName);
            MakeNPCSwitchToZone(tempName, "Town Zone", new Vector3(92.71f + distanceForDatingKiss, 0, 29.13f),
            true, true, 0, true, false);

            tempNPCNameUsedForDatingCutscene = tempName;
            // The wander destination repeats the zone-switch vector, so both must be changed
            // together.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(tempName, new Vector3(92.71f + distanceForDatingKiss, 0, 29.13f), 482);
            ManuallyRotatePlayerTowardsNPC_Now(tempName);
            referenceAudioScript.PlaySong(60);
            RotateNPC(tempName, 0);
            completed_Cutscene_Date2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            ReturnNPCStatsOfSpecificNPC(tempName).numberOfDatingCutscenesComplete++;
            insideADatingCutscene = true;
            DatingObjectsRiverRef.SetActive(true);
        }
    }
    /// <summary>
    /// Third date, the same sequence in the Beach Zone at height 50, with dialog 483, song 60 and
    /// DatingObjectsBeachRef. Here RotateNPC is called before the song starts.
    /// </summary>
    public void StartCutscene_Date3(string tempName) {
        if (!completed_Cutscene_Date3) {
            //SET GAME STATE TO DIALOG BUT DISABLE THE TOP DOWN MOUSE RAY
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //DISABLE COMBAT
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(60.12f, 50, 45.8f + distanceZForDatingKiss));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            //MAKE THE NPC MOVE ACROSS THE VALLEY TOOLS TO THE PLAYER
            MakeItSoNPCCanWalk(tempName);
            MakeNPCSwitchToZone(tempName, "Beach Zone", new Vector3(60.12f + distanceForDatingKiss, 50, 45.8f),
            true, true, 0, true, false);

            tempNPCNameUsedForDatingCutscene = tempName;
            // As in the other dates, the meeting point is the base position plus
            // distanceForDatingKiss on x.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(tempName, new Vector3(60.12f + distanceForDatingKiss, 50, 45.8f), 483);
            ManuallyRotatePlayerTowardsNPC_Now(tempName);
            RotateNPC(tempName, 0);
            referenceAudioScript.PlaySong(60);
            completed_Cutscene_Date3 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            ReturnNPCStatsOfSpecificNPC(tempName).numberOfDatingCutscenesComplete++;
            insideADatingCutscene = true;
            DatingObjectsBeachRef.SetActive(true);
        }
    }
    /// <summary>
    /// Fourth date, the same sequence in the Shop Zone, with dialog 484, song 28 and
    /// DatingObjectsCandlelitDinnerRef.
    /// </summary>
    public void StartCutscene_Date4(string tempName) {
        if (!completed_Cutscene_Date4) {
            //SET GAME STATE TO DIALOG BUT DISABLE THE TOP DOWN MOUSE RAY
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //DISABLE COMBAT
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(3992.77f, 10, 10.93f + distanceZForDatingKiss));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            //MAKE THE NPC MOVE ACROSS THE VALLEY TOOLS TO THE PLAYER
            MakeItSoNPCCanWalk(tempName);
            MakeNPCSwitchToZone(tempName, "Shop Zone", new Vector3(3992.77f + distanceForDatingKiss, 10, 10.93f),
            true, true, 0, true, false);

            tempNPCNameUsedForDatingCutscene = tempName;
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(tempName, new Vector3(3992.77f + distanceForDatingKiss, 10, 10.93f), 484);
            ManuallyRotatePlayerTowardsNPC_Now(tempName);
            RotateNPC(tempName, 0);
            referenceAudioScript.PlaySong(28);
            completed_Cutscene_Date4 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            // The partner's count rises once per date, because the completion flag blocks any
            // repeat.
            ReturnNPCStatsOfSpecificNPC(tempName).numberOfDatingCutscenesComplete++;
            insideADatingCutscene = true;
            DatingObjectsCandlelitDinnerRef.SetActive(true);
        }
    }
    /// <summary>
    /// Fifth date, the same sequence in the Mountain2 Zone at height 52, with dialog 485, song 28
    /// and DatingObjectsStarlitSummitRef.
    /// </summary>
    public void StartCutscene_Date5(string tempName) {
        if (!completed_Cutscene_Date5) {
            //SET GAME STATE TO DIALOG BUT DISABLE THE TOP DOWN MOUSE RAY
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //DISABLE COMBAT
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(138.87f, 52, 146.46f + distanceZForDatingKiss));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            //MAKE THE NPC MOVE ACROSS THE VALLEY TOOLS TO THE PLAYER
            MakeItSoNPCCanWalk(tempName);
            MakeNPCSwitchToZone(tempName, "Mountain2 Zone", new Vector3(138.87f + distanceForDatingKiss, 52, 146.46f),
            true, true, 0, true, false);

            tempNPCNameUsedForDatingCutscene = tempName;
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(tempName, new Vector3(138.87f + distanceForDatingKiss, 52, 146.46f), 485);
            ManuallyRotatePlayerTowardsNPC_Now(tempName);
            RotateNPC(tempName, 0);
            referenceAudioScript.PlaySong(28);
            completed_Cutscene_Date5 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            ReturnNPCStatsOfSpecificNPC(tempName).numberOfDatingCutscenesComplete++;
            insideADatingCutscene = true;
            // Only this date's prop set is enabled. DisableAllDatingObjects is the method that
            // switches all six off.
            DatingObjectsStarlitSummitRef.SetActive(true);
        }
    }
    /// <summary>
    /// Sixth date, the same sequence in the Shop Zone, with dialog 486, song 60 and
    /// DatingObjectsJapaneseRestaurantRef.
    /// </summary>
    public void StartCutscene_Date6(string tempName) {
        if (!completed_Cutscene_Date6) {
            //SET GAME STATE TO DIALOG BUT DISABLE THE TOP DOWN MOUSE RAY
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //DISABLE COMBAT
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            // The player is placed at z 2.62 plus distanceZForDatingKiss, facing the partner's
            // approach point at x 559.9 plus distanceForDatingKiss.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(559.9f, 10, 2.62f + distanceZForDatingKiss));
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            //MAKE THE NPC MOVE ACROSS THE VALLEY TOOLS TO THE PLAYER
            MakeItSoNPCCanWalk(tempName);
            MakeNPCSwitchToZone(tempName, "Shop Zone", new Vector3(559.9f + distanceForDatingKiss, 10, 2.62f),
            true, true, 0, true, false);

            tempNPCNameUsedForDatingCutscene = tempName;
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(tempName, new Vector3(559.9f + distanceForDatingKiss, 10, 2.62f), 486);
            ManuallyRotatePlayerTowardsNPC_Now(tempName);
            referenceAudioScript.PlaySong(60);
            RotateNPC(tempName, 0);
            completed_Cutscene_Date6 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            ReturnNPCStatsOfSpecificNPC(tempName).numberOfDatingCutscenesComplete++;
            insideADatingCutscene = true;
            DatingObjectsJapaneseRestaurantRef.SetActive(true);
        }
    }
    #endregion

    #region Big Festival Cutscenes
    /// <summary>
    /// Returns the stored CowFestival_Day value unchanged.
    /// </summary>
    public int Return_CowFestival_Day() {
        return CowFestival_Day;
    }
    /// <summary>
    /// Opens the yes/no prompt shown before the cow festival cutscene. It closes other menus, shows
    /// and translates the prompt, hides the inventory, player GUI, quest display and pet GUI,
    /// leaves furniture editing, and puts the game into state 900.
    /// </summary>
    public void Open_ConfirmYes_CowFestivalCutscene_Menu() {
        closeAllMenus();
        // The question text lives in child 4 of the menu's child 0, so the prefab must keep that
        // layout for the translation to land.
        ConfirmYes_CowFestivalCutscene_MenuRef.SetActive(true);
        //TRANSLATE TEXT
        ConfirmYes_CowFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?",
        ConfirmYes_CowFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>());
        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);

        // gameState 900 is set only after the HUD pieces are hidden. clickDelayCounter starts at
        // -15 here instead of the 0 used after smart interactions.
        gameState = 900;
        clickDelayCounter = -15;
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }
    /// <summary>
    /// Stages the cow festival scene at most once. It enters dialog state, counts a skippable
    /// regular cutscene, places the player at a fixed town spot facing rotation 0, and sends a
    /// fixed NPC to a set point to open dialog 52011.
    /// </summary>
    public void StartCutscene_CowFestival() {
        if (!completed_Cutscene_CowFestival) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();
            // Adds to today's regular cutscene count and resets the days-since counter to 0.
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            // Unlike the dates, the skip button is shown and the normal-cutscene fade is used.
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4, 15.4f)); //moved in front of bar to not clip with doorway model
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            // As in the dates, all walking is stopped first and then only this NPC is enabled
            // before its zone switch.
            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Town Zone", new Vector3(186.27f, 4.93f, 44.43f),
            true, true, 0, true, false);
            // The wander destination equals the zone-switch position two lines above.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(186.27f, 4.93f, 44.43f), 52011);
            completed_Cutscene_CowFestival = true;
        }
    }
    /// <summary>
    /// Returns the stored PumpkinFestival_Day value unchanged.
    /// </summary>
    public int Return_PumpkinFestival_Day() {
        return PumpkinFestival_Day;
    }
    /// <summary>
    /// The same prompt setup as the cow festival, on the pumpkin festival's own menu object, ending
    /// in gameState 900.
    /// </summary>
    public void Open_ConfirmYes_PumpkinFestivalCutscene_Menu() {
        closeAllMenus();
        ConfirmYes_PumpkinFestivalCutscene_MenuRef.SetActive(true);
        //TRANSLATE TEXT
        ConfirmYes_PumpkinFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?",
        ConfirmYes_PumpkinFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>());
        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);

        gameState = 900;
        clickDelayCounter = -15;
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }
    /// <summary>
    /// Reuses the cow festival staging exactly, including positions, NPC and dialog 52011. Only
    /// completed_Cutscene_PumpkinFestival differs.
    /// </summary>
    public void StartCutscene_PumpkinFestival() {
        if (!completed_Cutscene_PumpkinFestival) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4, 15.4f)); //moved in front of bar to not clip with doorway model
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Town Zone", new Vector3(186.27f, 4.93f, 44.43f),
            true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(186.27f, 4.93f, 44.43f), 52011);
            // The flag is set last, inside the guard, so a second call does nothing.
            completed_Cutscene_PumpkinFestival = true;
        }
    }
    /// <summary>
    /// Returns the stored RareLivestockAuction_Day value unchanged.
    /// </summary>
    public int Return_RareLivestockAuction_Day() {
        return RareLivestockAuction_Day;
    }
    /// <summary>
    /// The same prompt setup on the auction's menu object, again reading the text from child 4 of
    /// child 0.
    /// </summary>
    public void Open_ConfirmYes_RareLivestockAuctionCutscene_Menu() {
        closeAllMenus();
        ConfirmYes_RareLivestockAuctionCutscene_MenuRef.SetActive(true);
        //TRANSLATE TEXT
        ConfirmYes_RareLivestockAuctionCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?",
        ConfirmYes_RareLivestockAuctionCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>());
        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);

        gameState = 900;
        clickDelayCounter = -15;
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }
    /// <summary>
    /// The same staging and dialog 52011 as the other festivals, guarded by
    /// completed_Cutscene_RareLivestockAuction.
    /// </summary>
    public void StartCutscene_RareLivestockAuction() {
        if (!completed_Cutscene_RareLivestockAuction) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4, 15.4f)); //moved in front of bar to not clip with doorway model
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Town Zone", new Vector3(186.27f, 4.93f, 44.43f),
            true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(186.27f, 4.93f, 44.43f), 52011);
            completed_Cutscene_RareLivestockAuction = true;
        }
    }
    /// <summary>
    /// Returns the stored RamenEatingCompetition_Day value unchanged.
    /// </summary>
    public int Return_RamenEatingCompetition_Day() {
        return RamenEatingCompetition_Day;
    }
    /// <summary>
    /// The same prompt setup on the ramen competition's menu object.
    /// </summary>
    public void Open_ConfirmYes_RamenEatingCompetitionCutscene_Menu() {
        closeAllMenus();
        ConfirmYes_RamenEatingCompetitionCutscene_MenuRef.SetActive(true);
        //TRANSLATE TEXT
        ConfirmYes_RamenEatingCompetitionCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?",
        ConfirmYes_RamenEatingCompetitionCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>());
        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);

        gameState = 900;
        clickDelayCounter = -15;
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }
    /// <summary>
    /// The same staging and dialog 52011, guarded by completed_Cutscene_RamenEatingCompetition.
    /// </summary>
    public void StartCutscene_RamenEatingCompetition() {
        if (!completed_Cutscene_RamenEatingCompetition) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4, 15.4f)); //moved in front of bar to not clip with doorway model
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Town Zone", new Vector3(186.27f, 4.93f, 44.43f),
            true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(186.27f, 4.93f, 44.43f), 52011);
            completed_Cutscene_RamenEatingCompetition = true;
        }
    }
    /// <summary>
    /// Returns the stored WinterFestival_Day value unchanged.
    /// </summary>
    public int Return_WinterFestival_Day() {
        return WinterFestival_Day;
    }
    /// <summary>
    /// The same prompt setup on the winter festival's menu object, including the -15 click delay.
    /// </summary>
    public void Open_ConfirmYes_WinterFestivalCutscene_Menu() {
        closeAllMenus();
        ConfirmYes_WinterFestivalCutscene_MenuRef.SetActive(true);
        //TRANSLATE TEXT
        ConfirmYes_WinterFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?",
        ConfirmYes_WinterFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>());
        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);

        gameState = 900;
        clickDelayCounter = -15;
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }
    /// <summary>
    /// The same staging and dialog 52011, guarded by completed_Cutscene_WinterFestival.
    /// </summary>
    public void StartCutscene_WinterFestival() {
        if (!completed_Cutscene_WinterFestival) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //SET PLAYER POSITION NEAR NPC, BUT DON'T SET THEIR ROTATION SO YOU CAN GUARANTEE THE SHAMEIMAGE RENDERER ALWAYS ROTATES TOWARDS THE PLAYER
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(200.4f, 4, 15.4f)); //moved in front of bar to not clip with doorway model
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Town Zone", new Vector3(186.27f, 4.93f, 44.43f),
            true, true, 0, true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(186.27f, 4.93f, 44.43f), 52011);
            completed_Cutscene_WinterFestival = true;
        }
    }
    /// <summary>
    /// Returns the stored NewYearsCelebration_Day value unchanged.
    /// </summary>
    public int Return_NewYearsCelebration_Day() {
        return NewYearsCelebration_Day;
    }
    #endregion
}
