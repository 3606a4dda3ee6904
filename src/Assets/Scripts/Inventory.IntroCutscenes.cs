/*
 * Runs the game's scripted story scenes: a chained intro (a truck ride, a roadblock, a bomb step,
 * arrival at the farm) and several one-off NPC cutscenes. Each StartCutscene method checks a
 * completed_ flag and sets it so the scene plays once. It then puts the game into dialog state,
 * places NPCs with zone switches, and walks one NPC to a spot that starts a numbered dialog with
 * the player. Timed steps start three coroutines together: a fade to black, a scene change one
 * second later while the screen is black, and a fade back in after two or three seconds. To ride
 * the truck the player is parented to it, and on leaving is parented back to SystemRef.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;
using TMPro;
using Newtonsoft.Json;
using KinematicCharacterController;
using UnityEngine.Video;
using Steamworks;
using UnityEngine.InputSystem;
using IngameDebugConsole;
using Pathfinding;
using LeTai.Asset.TranslucentImage.Demo;


public partial class Inventory : MonoBehaviour
{  
    
    /// <summary>
    /// SetParent keeps each camera's world position by default, so the view does not jump, but from
    /// now on both cameras move with the given object.
    /// </summary>
    public void SetCameraTargetWithoutChangingView(GameObject tempGameObject){
      cam.transform.SetParent(tempGameObject.transform);

      cam2.transform.SetParent(tempGameObject.transform);
    }
    /// <summary>
    /// Delayed fade-in. It is started beside FADESCREEN_TO_BLACK, so the screen stays black until t
    /// and hides any teleport or reparenting done before then.
    /// </summary>
    public IEnumerator TurnOffFadeScreenAfterSpecificTime(float t){
      yield return new WaitForSeconds(t);
      FADESCREEN_FROM_BLACK();
    }

    /// <summary>
    /// Same timing as TurnOffFadeScreenAfterSpecificTime, but ends with the special fade-in
    /// variant.
    /// </summary>
    public IEnumerator TurnOffFadeScreenAfterSpecificTimeSpecial(float t){
      yield return new WaitForSeconds(t);
      FADESCREEN_FROM_BLACK_SPECIAL();
    }

    /// <summary>
    /// The three coroutines run in parallel, so their delays all count from this call: the player
    /// is moved at 1s while the screen is black, the fade lifts at 2s, and the tutorial card
    /// arrives at 2.1s, just after the scene is visible again.
    /// </summary>
    private void SetPlayerOutsideOfTruckForFirstTime(){
      FADESCREEN_TO_BLACK(0);
      StartCoroutine(StartCutscene_Intro_SetPlayerOutsideOfTruckForFirstTime_IEnumerator(1f));
      StartCoroutine(TurnOffFadeScreenAfterSpecificTime(2f));
      StartCoroutine(AddSpecificCard_IEnumerator(2.1f, "Roadblock Tutorial Quest", true));
      
    }
    
    /// <summary>
    /// Ends the first truck ride by clearing the intro-0 active flag and detaching the player from
    /// the truck. It restores the default camera and places the player and pets behind the truck.
    /// </summary>
    public IEnumerator StartCutscene_Intro_SetPlayerOutsideOfTruckForFirstTime_IEnumerator(float t){
      
      yield return new WaitForSeconds(t);
      Cutscene_Intro_0_Active = false;
      playerReference.transform.SetParent(SystemRef.transform);
      SetCameraTargetBackToPlayer();
      SetCustomCameraZoomAndYOffset(playerDefaultCameraZoom, playerDefaultCameraYOffset);
      // The fixed offset puts the player about 3.08 units along -z from the truck's origin. For
      // example, a truck at (60, 10, 80) gives (59.983, 10, 76.92).
      Vector3 tempLocation = introCutsceneTruckRef.transform.position+new Vector3(-0.017f, 0f, -3.08f);
      // The move goes through the KinematicCharacterMotor rather than the transform, so the
      // character controller takes the new position.
      playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(tempLocation);
      SetAllPetsPosition(tempLocation);
      SetGameStateToPlaying();
      Intro_SwitchToNormalView();
    }

    /// <summary>
    /// First roadside talk with Rufus. He is placed in the Road Zone, the camera is set to the
    /// fixed Rufus view after 0.11s, and reaching (61.37, 10, 68.91) starts dialog 51001.
    /// </summary>
    public void StartCutscene_Intro_1(){
      if (!completed_Cutscene_Intro_1){
          SetGameStateToDialog(true);
          MakeNPCSwitchToZone("Rufus", "Road Zone", new Vector3(62.44f, 10f, 85.44f), true, true, 0.1f, true, false);
          StartCoroutine(IEnumerator_SetSpecificCameraView(0.11f, RufusCutsceneCameraPosition, RufusCutsceneCameraRotation));
          MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(61.37f, 10f, 68.91f), 51001);
          // The active flag marks the scene as running; the exit coroutine clears it later.
          Cutscene_Intro_1_Active = true;
          completed_Cutscene_Intro_1 = true;
      }
      
    }

    /// <summary>
    /// Truck departure. Items lying in the scene are pulled in before the fade. The completed flag
    /// is set inside the coroutine, one second after this call.
    /// </summary>
    public void StartCutscene_Intro_2(){
      if (!completed_Cutscene_Intro_2){
          SetGameStateToDialog(true);
          referenceAudioScript.PlaySFX("Truck Engine Starting", default(Vector3), 0.5f, 1f);
          SuctionPickupAllItemsInScene();
          FADESCREEN_TO_BLACK(0);
          StartCoroutine(StartCutscene_Intro_2_IEnumerator(1f));
          StartCoroutine(TurnOffFadeScreenAfterSpecificTime(3f));
          
      }
      
    }
    /// <summary>
    /// The truck starts moving by giving its AutoMoveAndRotate a z speed of 3 units per second. The
    /// movement tutorial is hidden for good.
    /// </summary>
    public IEnumerator StartCutscene_Intro_2_IEnumerator(float t){
      yield return new WaitForSeconds(t);
      introCutsceneTruckRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value.z = 3f;
      completed_Cutscene_Intro_2 = true;
      MovementTutorialPopupRef.SetActive(false);
      isMovementTutorials = false;
      SetCameraTargetBackToPlayer();
      // The order matters: the camera is first set back on the player, then reparented to the
      // exhaust, so it rides along with the truck from that framing without a jump.
      SetCameraTargetWithoutChangingView(introCutsceneTruckExhaustRef);
      // Parenting the player to the truck's first child carries the character along as the truck
      // moves.
      playerReference.transform.SetParent(introCutsceneTruckRef.transform.GetChild(0).transform);
      
      Intro_SwitchToIntroSideViewOfTruck();
    }

    /// <summary>
    /// Truck reaches the roadblock. The wheel spin components are disabled so the wheels stop while
    /// the truck halts.
    /// </summary>
    public void StartCutscene_Intro_3(){
      if (!completed_Cutscene_Intro_3){
          referenceTo_Intro_Truck_FrontWheels.GetComponent<LocalRotation>().enabled = false;
          referenceTo_Intro_Truck_BackWheels.GetComponent<LocalRotation>().enabled = false;
          completed_Cutscene_Intro_3 = true;
          doingIntroCutscene2 = true;
          SetGameStateToDialog(true);
          referenceAudioScript.PlaySFX("Open Truck Door", default(Vector3), 0.5f, 1f);
          FADESCREEN_TO_BLACK(0);
          StartCoroutine(StartCutscene_Intro_3_IEnumerator(1f));
          StartCoroutine(TurnOffFadeScreenAfterSpecificTime(2f));
          
      }
      
    }

    /// <summary>
    /// The first road boundary is swapped for the second and the truck speed goes to zero. Rufus
    /// spawns at z 104.17 and walks to z 113.51, which starts dialog 51002.
    /// </summary>
    public IEnumerator StartCutscene_Intro_3_IEnumerator(float t){
      
      yield return new WaitForSeconds(t);
      RoadBlockadeBoundaryRef.SetActive(false);
      RoadBlockadeBoundary2Ref.SetActive(true);
      
      introCutsceneTruckRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value.z = 0f;
      MakeNPCSwitchToZone("Rufus", "Road Zone", new Vector3(61.5f, 10f, 104.17f), true, true, 0.1f, true, false);
      StartCoroutine(IEnumerator_SetSpecificCameraView(0.11f, RufusCutsceneCameraPosition, RufusCutsceneCameraRotation));
      MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(62.43f, 10f, 113.51f), 51002);
      Cutscene_Intro_3_Active = true;
      // The second roadblock object appears only from this step on.
      introCutsceneRoadBlockadeRef2.SetActive(true);
      Intro_SwitchToNormalView();
      
    }

    /// <summary>
    /// introBombProcessing is set before the wait, so it reads true during the delay;
    /// StartCutscene_Intro_4 clears it when it runs.
    /// </summary>
    public IEnumerator StartCutscene_Intro_4_IEnumerator(float t){
      introBombProcessing = true;
      yield return new WaitForSeconds(t);
      StartCutscene_Intro_4();
    }

    /// <summary>
    /// Uses the same two points as intro 3 in reverse: Rufus spawns at z 113.51 and walks back to z
    /// 104.17, which starts dialog 51003.
    /// </summary>
    public void StartCutscene_Intro_4(){
      if (!completed_Cutscene_Intro_4){
          introBombProcessing = false;
          SetGameStateToDialog(true);
          MakeNPCSwitchToZone("Rufus", "Road Zone", new Vector3(62.43f, 10f, 113.51f), true, true, 0.1f, true, false);
          StartCoroutine(IEnumerator_SetSpecificCameraView(0.11f, RufusCutsceneCameraPosition, RufusCutsceneCameraRotation));


          MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(61.5f, 10f, 104.17f), 51003);
          Cutscene_Intro_4_Active = true;
          completed_Cutscene_Intro_4 = true;
      }
      
    }

    /// <summary>
    /// Same timing as the first exit (move at 1s, fade-in at 2s, card at 2.1s), but it grants the
    /// bomb tutorial quest.
    /// </summary>
    private void SetPlayerOutsideOfTruckForSecondTime(){
      FADESCREEN_TO_BLACK(0);
      StartCoroutine(StartCutscene_Intro_SetPlayerOutsideOfTruckForSecondTime_IEnumerator(1f));
      StartCoroutine(TurnOffFadeScreenAfterSpecificTime(2f));
      StartCoroutine(AddSpecificCard_IEnumerator(2.1f, "Bombs Tutorial Quest", true));
      
    }

    /// <summary>
    /// Same placement as the first exit, but it clears the intro-3 flag and turns on the cube that
    /// blocks jumping onto the truck. There is no view switch here because intro 3's coroutine
    /// already switched to the normal view.
    /// </summary>
    public IEnumerator StartCutscene_Intro_SetPlayerOutsideOfTruckForSecondTime_IEnumerator(float t){
      yield return new WaitForSeconds(t);
      
        Cutscene_Intro_3_Active = false;
        playerReference.transform.SetParent(SystemRef.transform);
        SetCameraTargetBackToPlayer();
        SetCustomCameraZoomAndYOffset(playerDefaultCameraZoom, playerDefaultCameraYOffset);
        Vector3 tempLocation = introCutsceneTruckRef.transform.position+new Vector3(-0.017f, 0f, -3.08f);
        playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(tempLocation);
        SetAllPetsPosition(tempLocation);
      CantJumpOnTruckCubeRef.SetActive(true);
      SetGameStateToPlaying();
    }


    /// <summary>
    /// Second departure. Unlike intro 2, the completed flag is set at once, before any delay.
    /// </summary>
    public void StartCutscene_Intro_5(){
      if (!completed_Cutscene_Intro_5){
          
          completed_Cutscene_Intro_5 = true;
          SetGameStateToDialog(true);
          referenceAudioScript.PlaySFX("Truck Engine Starting", default(Vector3), 0.5f, 1f);
          SuctionPickupAllItemsInScene();
          
          FADESCREEN_TO_BLACK(0);
          StartCoroutine(StartCutscene_Intro_5_IEnumerator(1f));
          StartCoroutine(TurnOffFadeScreenAfterSpecificTime(3f));
          
      }
      
    }

    /// <summary>
    /// Both road boundaries are turned off, opening the road. The rest mirrors intro 2's ride
    /// setup: speed 3, camera on the exhaust, and the player parented to the truck.
    /// </summary>
    public IEnumerator StartCutscene_Intro_5_IEnumerator(float t){
      
      
      yield return new WaitForSeconds(t);
      RoadBlockadeBoundaryRef.SetActive(false);   
      RoadBlockadeBoundary2Ref.SetActive(false);
      introCutsceneTruckRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value.z = 3f;
      
      MovementTutorialPopupRef.SetActive(false);
      isMovementTutorials = false;
      SetCameraTargetBackToPlayer();
      SetCameraTargetWithoutChangingView(introCutsceneTruckExhaustRef);
      playerReference.transform.SetParent(introCutsceneTruckRef.transform.GetChild(0).transform);
      Intro_SwitchToIntroSideViewOfTruck();
      yield return new WaitForSeconds(2f);

    }
    
    /// <summary>
    /// Starts the farm arrival behind a black screen; nothing here fades it back in.
    /// </summary>
    public void CallingStartCutscene_Intro_6_IEnumerator(){
      FADESCREEN_TO_BLACK(0);
      StartCoroutine(StartCutscene_Intro_6_IEnumerator0(1f));
    }

    /// <summary>
    /// While the screen is black, this restores the normal view and sets a fixed sun angle of Euler
    /// (45, 23, 0). It detaches the player from the truck and activates zone 0, then starts intro 6
    /// after another 0.1s.
    /// </summary>
    public IEnumerator StartCutscene_Intro_6_IEnumerator0(float delayTime2 = 0.1f){
      
      yield return new WaitForSeconds(1f);
      Intro_SwitchToNormalView();
      sunLightReference.transform.rotation = Quaternion.Euler(new Vector3(45f, 23f, 0f));
      playerReference.transform.SetParent(SystemRef.transform);
      SetActiveZone(0, 201, 0f, false, true, false, 0, false, true);
      StartCoroutine(StartCutscene_Intro_6_IEnumerator(0.1f));
    }

    /// <summary>
    /// A short delay, which lets the zone switch from the previous step happen before NPCs are
    /// placed.
    /// </summary>
    public IEnumerator StartCutscene_Intro_6_IEnumerator(float delayTime2 = 0.1f){
      yield return new WaitForSeconds(delayTime2);
      StartCutscene_Intro_6();

    }
    /// <summary>
    /// Sets the arrival state. Random.Range with ints excludes the upper bound, so energy becomes
    /// 60 to 65. HP is set to 100, weather to 0 and the clock to 22, and then each display is
    /// refreshed.
    /// </summary>
    public void StartCutscene_Intro_6(){
      if (!completed_Cutscene_Intro_6){
          playerStatsReference.energy = 60+UnityEngine.Random.Range(0, 6);
          playerStatsReference.updateEnergyDisplayGUI();
          playerStatsReference.hp = 100;
          playerStatsReference.updateHealthDisplayGUI();
          weather = 0;
          rawTime = 22f;
          updateClockDisplay();
          UpdateWeather();
          SetSunIntensityBasedOnTimeOfDay(-1);
          referenceAudioScript.PlaySong(3);
          float tempFloat = 6f;
          float tempFloat2 = 70f;
          // With tempFloat2 = 70 and tempFloat = 6, Rufus spawns at (70, 10, 20) and Munger at
          // (71.5, 10, 19.5), beside him.
          MakeNPCSwitchToZone("Rufus", "Farm Zone", new Vector3(tempFloat2, 10f, 14f+tempFloat), true, true, 0.1f, true, false);
          SetCustomCameraZoomAndYOffset(playerDefaultCameraZoom, playerDefaultCameraYOffset);
          MakeNPCSwitchToZone("Munger", "Farm Zone", new Vector3(tempFloat2+1.5f, 10f, 13.5f+tempFloat), true, true, 0.1f, true, false);
          
          // The walk target equals Rufus's spawn point, so dialog 51004 starts with almost no
          // walking.
          MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(tempFloat2, 10f, 14f+tempFloat), 51004);
          
          // Both NPCs are turned to facing 0 and snapped there by AlignRotation, so they face the
          // same way when the dialog opens.
          ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.rotateTo = 0;
          ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.AlignRotation();
          ReturnNPCStatsOfSpecificNPC("Munger").animationRef.rotateTo = 0;
          ReturnNPCStatsOfSpecificNPC("Munger").animationRef.AlignRotation();
          Cutscene_Intro_6_Active = true;
          completed_Cutscene_Intro_6 = true;
          TurnOffAllBlockingTreesForIntroCutscene2();


      }
    }

    public void StartCutscene_Intro_7(){ 
      if (!completed_Cutscene_Intro_7){
          SetGameStateToDialog(true);
          // A WanderingPrefab instance acts as a walk target. Turning on the player's
          // AIDestinationSetter and AIPath makes the pathfinding system move the player to (76.4,
          // 10, 33.3).
          GameObject tempGameobject = Instantiate(WanderingPrefab, new Vector3(76.4f, 10f, 33.3f), Quaternion.identity);

          playerReference.GetComponent<AIDestinationSetter>().enabled = true;
          playerReference.GetComponent<AIDestinationSetter>().target = tempGameobject.transform;
          playerReference.GetComponent<AIPath>().enabled = true;
          MakeNPCWanderToSpecificLocation("Munger", new Vector3(74.9f, 10f, 32.8f), "Farm Zone", new Vector3(74.9f, 10f, 32.8f));
          // The target height of 10.75 matches the point where intro 8 respawns Rufus, so he
          // appears to go through a door there. Dialog 51005 follows.
          MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(78f, 10.75f, 35.8f), 51005);
          
          Cutscene_Intro_7_Active = true;
          completed_Cutscene_Intro_7 = true;
      }
      
    }

    /// <summary>
    /// Waits 4.5s by default. Player input is switched off after StartCutscene_Intro_8 has run.
    /// </summary>
    public IEnumerator StartCutscene_Intro_8_IEnumerator(float delayTime2 = 4.5f){
      yield return new WaitForSeconds(delayTime2);
      StartCutscene_Intro_8();
      InputUtility.IsPlayerTakingInput = false;

    }

    /// <summary>
    /// Rufus reappears at (78, 10.75, 35.8), the point intro 7 sent him to, with the door sound. He
    /// steps down to (78, 10, 34) for dialog 51006 while the player is turned to facing 1.
    /// </summary>
    public void StartCutscene_Intro_8(){ 
      if (!completed_Cutscene_Intro_8){
          SetGameStateToDialog(true);
          referenceAudioScript.PlaySFX("Enter Door", default(Vector3), 0.5f, 1f);
          playerStatsReference.CharAnimationRef.CustomRotateTo(1);
          MakeNPCSwitchToZone("Rufus", "Farm Zone", new Vector3(78f, 10.75f, 35.8f), true, false, 0f, true, false);
          MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(78f, 10f, 34f), 51006);
          Cutscene_Intro_8_Active = true;
          completed_Cutscene_Intro_8 = true;
      }
      
    }

    public void StartCutscene_Intro_9(){ 
      if (!completed_Cutscene_Intro_9){
          SetGameStateToDialog(true);
          // Undoes intro 7's pathfinding walk. The setter is disabled, its target is cleared and
          // AIPath is turned off, so normal control of the player can resume.
          playerReference.GetComponent<AIDestinationSetter>().enabled = false;
          playerReference.GetComponent<AIDestinationSetter>().target = null;
          playerReference.GetComponent<AIPath>().enabled = false;
          
          
          MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(86f, 10f, 27f), 51007);
          Cutscene_Intro_9_Active = true;
          completed_Cutscene_Intro_9 = true;

          // Closing step of the intro: the blocking trees return, currentlyDoingIntro is cleared
          // and the junction object tied to the intro is hidden.
          TurnOnAllBlockingTreesForIntroCutscene();
          currentlyDoingIntro = false;
          JunctionIntroRelatedRef.SetActive(false);

      }
      
    }

    /// <summary>
    /// Pattern for the regular NPC scenes. MakeItSoNPCCantWalk stops the NPCs, and only the cast is
    /// let walk again by name. The player's sprite (first child), torch and first pet are hidden,
    /// the skip button is shown, and the day counters are updated.
    /// </summary>
    public void StartCutscene_PenelopeCamelliaFight1(){ 
      if (!completed_Cutscene_PenelopeCamelliaFight1){
        SetGameStateToDialog(true);

        canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
        MakeItSoNPCCantWalk();

        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(true);
        FadeScreenOffThenOnForCutscene_ForNormalCutscene();
        playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
        playerTorchRef.transform.gameObject.SetActive(false);
        // The childCount check keeps GetChild(0) from being called when the player has no pet.
        if (petsReference.transform.childCount > 0){
          petsReference.transform.GetChild(0).gameObject.SetActive(false);
        }
        playerStatsReference.CharAnimationRef.CustomRotateTo(1);
        MakeItSoNPCCanWalk("Penelope");
        MakeItSoNPCCanWalk("Camellia");
        MakeNPCSwitchToZone("Penelope", "Junction Zone", new Vector3(140.68f, 4.2f, 23.14f), true, false, 0f, true, false);
        MakeNPCSwitchToZone("Camellia", "Junction Zone", new Vector3(141.62f, 4.2f, 23.14f), true, true, 0f, true, false);
        MakeNPCWanderToSpecificLocation("Penelope", new Vector3(140.68f, 4.2f, 23.14f), "Junction Zone", new Vector3(140.68f, 4.2f, 23.14f));
        // Dialog 50000 is also started by the Harold–Camellia and Tsuyoshi scenes, each time with
        // a different NPC walking.
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Camellia",  new Vector3(141.62f, 4.2f, 23.14f), 50000);
        referenceAudioScript.PlaySong(32);
        completed_Cutscene_PenelopeCamelliaFight1 = true;
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;
      }
      
    }

    /// <summary>
    /// Each of the three NPCs spawns and then walks 8 units along -x. For example, Roger goes from
    /// x 94.31 to 86.31 and Taru from 91.31 to 83.31, so their spacing is kept. Rufus's arrival at
    /// x 85.31 starts dialog 52000.
    /// </summary>
    public void StartCutscene_RufusRogerTaruFight1(){ 
      if (!completed_Cutscene_RufusRogerTaruFight1){
        SetGameStateToDialog(true);

        canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
        MakeItSoNPCCantWalk();
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;

        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(true);
        FadeScreenOffThenOnForCutscene_ForNormalCutscene();
        playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
        playerTorchRef.transform.gameObject.SetActive(false);
        if (petsReference.transform.childCount > 0){
          petsReference.transform.GetChild(0).gameObject.SetActive(false);
        }

        MakeItSoNPCCanWalk("Roger");
        MakeItSoNPCCanWalk("Taru");
        MakeItSoNPCCanWalk("Rufus");
        MakeNPCSwitchToZone("Roger", "Junction Zone", new Vector3(94.31f, 0.00f, 3.97f), true, true, 0.5f, true, false);
        MakeNPCSwitchToZone("Taru", "Junction Zone", new Vector3(91.31f, 0.00f, 3.97f), true, false, 0f, true, false);
        MakeNPCSwitchToZone("Rufus", "Junction Zone", new Vector3(93.31f, 0.00f, 3.97f), true, false, 0f, true, false);
        MakeNPCWanderToSpecificLocation("Roger", new Vector3(86.31f, 0.00f, 3.97f), "Junction Zone", new Vector3(86.31f, 0.00f, 3.97f));
        MakeNPCWanderToSpecificLocation("Taru", new Vector3(83.31f, 0.00f, 3.97f), "Junction Zone", new Vector3(83.31f, 0.00f, 3.97f));
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus",  new Vector3(85.31f, 0.00f, 3.97f), 52000);
        referenceAudioScript.PlaySong(31);
        completed_Cutscene_RufusRogerTaruFight1 = true;
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;
      }
      
    }

    /// <summary>
    /// Picks one of two stagings, and both set the completed flag, so only one ever plays. In zone
    /// 0 from day 3 on it plays at the coop with dialog 52020; otherwise it plays in the player's
    /// home with dialog 52010. Neither branch shows the skip button, hides the player or updates
    /// the day counters.
    /// </summary>
    public void StartCutscene_ChickenCoop(){
      if (!completed_Cutscene_ChickenCoop){
          if (currentZoneNumber == 0 && timeDay >= 3){
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            InACutscene = true;

            // The player is teleported beside the coop so they stand where the cast walks in.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(76.97f, 10f, 31.91f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Pickle");
            MakeNPCSwitchToZone("Rufus", "Farm Zone", new Vector3(82.28f, 10.00f, 32.41f), true, true, 0f, true, false);
            MakeNPCSwitchToZone("Rose", "Farm Zone", new Vector3(82.9f, 10.00f, 31.88f), true, false, 0f, true, false);
            MakeNPCSwitchToZone("Pickle", "Farm Zone", new Vector3(84.385f, 10.00f, 30.82f), true, false, 0f, true, false);
            // Pickle, Rose and Rufus each spawn 3 units along +x of their mark and walk in. For
            // example, Pickle goes from 84.385 to 81.385.
            MakeNPCWanderToSpecificLocation("Pickle", new Vector3(81.385f, 10.00f, 30.82f), "Farm Zone", new Vector3(81.385f, 10.00f, 30.82f));
            MakeNPCWanderToSpecificLocation("Rose", new Vector3(79.9f, 10.00f, 31.88f), "Farm Zone", new Vector3(79.9f, 10.00f, 31.88f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus",  new Vector3(79.28f, 10.00f, 32.41f), 52020);
            referenceAudioScript.PlaySong(62);

            // Marks Rose's dialogs 500 and 501 as read.
            ReturnNPCStatsOfSpecificNPC("Rose").dialogsReadBool[500] = true;
            ReturnNPCStatsOfSpecificNPC("Rose").dialogsReadBool[501] = true;

            ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Rose").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Rose").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Pickle").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Pickle").animationRef.AlignRotation();

            completed_Cutscene_ChickenCoop = true;
          }else{
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            InACutscene = true;
            // Only the home branch plays the door sound, matching Rufus and Rose spawning together
            // at the same doorway point.
            referenceAudioScript.PlaySFX("Enter Door", default(Vector3), 0.5f, 1f);

            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Rose");
            MakeNPCSwitchToZone("Rufus", "Player Home Zone", new Vector3(70.55f, 10.00f, 3.098f), true, true, 0.5f, true, false);
            MakeNPCSwitchToZone("Rose", "Player Home Zone", new Vector3(70.55f, 10.00f, 3.098f), true, false, 0f, true, false);
            MakeNPCWanderToSpecificLocation("Rose", new Vector3(71.7f, 10.00f, 5.55f), "Player Home Zone", new Vector3(71.7f, 10.00f, 5.55f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus",  new Vector3(73.31f, 10.00f, 4.49f), 52010);
            referenceAudioScript.PlaySong(62);

            // Turns both NPCs to facing 0 through RotateNPC, where the coop branch sets
            // animationRef directly.
            RotateNPC("Rufus", 0);
            RotateNPC("Rose", 0);
            ReturnNPCStatsOfSpecificNPC("Rose").dialogsReadBool[500] = true;
            ReturnNPCStatsOfSpecificNPC("Rose").dialogsReadBool[501] = true;

            completed_Cutscene_ChickenCoop = true;
          }
      }
      
    }
    
    /// <summary>
    /// Harold spawns at the gardening shop's junction path point and walks to the visiting spot for
    /// dialog 50000, while Camellia stands behind the counter. The door sound plays as he enters.
    /// </summary>
    public void StartCutscene_HaroldCamelliaFight1(){ 
      if (!completed_Cutscene_HaroldCamelliaFight1){
        SetGameStateToDialog(true);

        canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
        MakeItSoNPCCantWalk();
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;

        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(true);
        FadeScreenOffThenOnForCutscene_ForNormalCutscene();
        playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
        playerTorchRef.transform.gameObject.SetActive(false);
        if (petsReference.transform.childCount > 0){
          petsReference.transform.GetChild(0).gameObject.SetActive(false);
        }

        referenceAudioScript.PlaySFX("Enter Door", default(Vector3), 0.5f, 1f);

        MakeItSoNPCCanWalk("Harold");
        MakeItSoNPCCanWalk("Camellia");
        MakeNPCSwitchToZone("Harold", "Shop Zone", Path_GardeningShop_ToJunction, true, true, 0f, true, false);
        MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0f, true, false);
        MakeNPCWanderToSpecificLocation("Harold", Path_GardeningShop_ToVisitingStore1, "Shop Zone", Path_GardeningShop_ToVisitingStore1);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Harold",  Path_GardeningShop_ToVisitingStore1, 50000);
        referenceAudioScript.PlaySong(53);
        completed_Cutscene_HaroldCamelliaFight1 = true;
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;
      }
      
    }

    

    /// <summary>
    /// Harold starts at the general store's second-floor bedroom point and walks to the spot by
    /// Tsuyoshi, who stands behind the counter, for dialog 50001.
    /// </summary>
    public void StartCutscene_HaroldTsuyoshiFight1(){ 
      if (!completed_Cutscene_HaroldTsuyoshiFight1){
        SetGameStateToDialog(true);

        canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
        MakeItSoNPCCantWalk();
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;

        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(true);
        FadeScreenOffThenOnForCutscene_ForNormalCutscene();
        playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
        playerTorchRef.transform.gameObject.SetActive(false);
        if (petsReference.transform.childCount > 0){
          petsReference.transform.GetChild(0).gameObject.SetActive(false);
        }

        referenceAudioScript.PlaySFX("Enter Door", default(Vector3), 0.5f, 1f);

        MakeItSoNPCCanWalk("Harold");
        MakeItSoNPCCanWalk("Tsuyoshi");
        MakeNPCSwitchToZone("Harold", "Shop Zone", Path_GeneralStore_ToHaroldsBedroomSecondFloor, true, true, 0f, true, false);
        MakeNPCSwitchToZone("Tsuyoshi", "Shop Zone", Path_GeneralStore_ToBehindCounter, true, false, 0f, true, false);
        MakeNPCWanderToSpecificLocation("Harold", Path_GeneralStore_ToHaroldPesteringTsuyoshiSpot, "Shop Zone", Path_GeneralStore_ToHaroldPesteringTsuyoshiSpot);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Harold",  Path_GeneralStore_ToHaroldPesteringTsuyoshiSpot, 50001);
        referenceAudioScript.PlaySong(53);
        completed_Cutscene_HaroldTsuyoshiFight1 = true;
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;
      }
      
    }

    /// <summary>
    /// Uses the same gardening-shop points, song and dialog ID as the Harold–Camellia scene, with
    /// Tsuyoshi walking in from the junction point in Harold's place.
    /// </summary>
    public void StartCutscene_TsuyoshiOrderingForHarold(){ 
      if (!completed_Cutscene_TsuyoshiOrderingForHarold){
        SetGameStateToDialog(true);

        canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
        MakeItSoNPCCantWalk();
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;

        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(true);
        FadeScreenOffThenOnForCutscene_ForNormalCutscene();
        playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
        playerTorchRef.transform.gameObject.SetActive(false);
        if (petsReference.transform.childCount > 0){
          petsReference.transform.GetChild(0).gameObject.SetActive(false);
        }

        referenceAudioScript.PlaySFX("Enter Door", default(Vector3), 0.5f, 1f);

        MakeItSoNPCCanWalk("Tsuyoshi");
        MakeItSoNPCCanWalk("Camellia");
        MakeNPCSwitchToZone("Tsuyoshi", "Shop Zone", Path_GardeningShop_ToJunction, true, true, 0f, true, false);
        MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0f, true, false);
        MakeNPCWanderToSpecificLocation("Tsuyoshi", Path_GardeningShop_ToVisitingStore1, "Shop Zone", Path_GardeningShop_ToVisitingStore1);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Tsuyoshi",  Path_GardeningShop_ToVisitingStore1, 50000);
        referenceAudioScript.PlaySong(53);
        completed_Cutscene_TsuyoshiOrderingForHarold = true;
        RegularCutscenesWatchedToday+=1;
        daysSinceWatchedRegularRandomNPCCutscene = 0;
      }
      
    }
}
