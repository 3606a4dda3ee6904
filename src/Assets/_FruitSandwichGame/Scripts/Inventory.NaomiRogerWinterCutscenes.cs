/*
 * Runs scripted cutscenes and decides what follows each one. Every StartCutscene_ method returns
 * at once if its completed_ flag is set. Otherwise it puts the game into dialog state, places the
 * player and one NPC, and sends that NPC walking to a point where a numbered dialog with the
 * player fires. It then sets its completed_ flag and usually an In_ or _Active flag. When
 * CheckToContinueCutscene runs, it reads those flags in a fixed order, clears the first one it
 * finds, and either starts the next cutscene in that chain or does clean-up such as restoring NPC
 * locations, fading the screen or changing music. SetNPCDialogIndex separately maps an NPC name to
 * a base dialog index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Steamworks;
using Pathfinding;
using Newtonsoft;
using Newtonsoft.Json;
using UnityEngine.InputSystem;
using MoreMountains.Tools;
using TMPro;
using UnityEngine.SceneManagement;
using MoreMountains.Feedbacks;
using UnityEngine.EventSystems;
using static KinematicCharacterController.KinematicCharacterMotor;
using static KinematicCharacterController.KinematicCharacterSystem;
using KinematicCharacterController;
using Pathfinding.RVO;

public partial class Inventory : MonoBehaviour
{
	
/// <summary>
/// Runs once, because of the completed_ guard. It sets In_Cutscene_NaomiStory2 so that
/// CheckToContinueCutscene can run this scene's follow-up after dialog 50501 fires.
/// </summary>
public void StartCutscene_NaomiStory2(){

    if(!completed_Cutscene_NaomiStory2){

        SetGameStateToDialog(true);
        canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

        // The call without a name runs before the call naming "Naomi", so Naomi's walk setting is
        // the last one applied.
        MakeItSoNPCCantWalk();
        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(false);

        MakeItSoNPCCanWalk("Naomi");
        // Naomi is placed at x 229.66 and walks to x 238.00, about 8.3 units along x at the same
        // z, where dialog 50501 is triggered.
        MakeNPCSwitchToZone("Naomi", "Junction Zone", new Vector3(229.66f, -0.31F, 19.10f), true, false, 0, true, false);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(238.00f, 0.00F, 19.10f), 50501);
        StartCoroutine(ChangeNaomiSpeed());

        // Both foot objects are hidden and Naomi's sprite is switched back on, so the scene starts
        // with neither foot state showing.
        NaomiFootStuckRef.SetActive(false);
        NaomiFootReleasedRef.SetActive(false);
        TurnOnOrOffNaomiSprite(true);

        completed_Cutscene_NaomiStory2 = true;
        In_Cutscene_NaomiStory2 = true;
        dontTryToSwitchNPCLocation_AfterNextCutscene = true;

    }

}

/// <summary>
/// Scans npcReferencesArray for the first non-null entry whose name is exactly "Naomi" and sets the
/// enabled state of the SpriteRenderer on its first child. It stops at the first match and does
/// nothing if no entry matches. As a side effect it overwrites the shared tempNPCRef field.
/// </summary>
public void TurnOnOrOffNaomiSprite(bool OnOrOff){

	for(int i = 0; i < npcReferencesArray.Length; i++){

		if(npcReferencesArray[i] != null){
			if(npcReferencesArray[i].name.Equals("Naomi")){
				tempNPCRef = npcReferencesArray[i].gameObject;

				tempNPCRef.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = OnOrOff;
				return;

			}
		}

	}

}

/// <summary>
/// The player is teleported and turned, and Naomi is placed on the same point she is then told to
/// walk to. Her walk is therefore zero length, and dialog 50502 can fire without any travel.
/// </summary>
public void StartCutscene_NaomiStory3(){

    if(!completed_Cutscene_NaomiStory3){

        SetGameStateToDialog(true);
		canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

        MakeItSoNPCCantWalk();
        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(false);

		// Moves the player through KinematicCharacterMotor instead of the transform, so the
		// character controller's own position state matches the new spot.
		playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(167.68f, 3.50f, 21.43f), true);
		playerStatsReference.CharAnimationRef.CustomRotateTo(1);

        MakeItSoNPCCanWalk("Naomi");
        MakeNPCSwitchToZone("Naomi", "Junction Zone", new Vector3(168.52f, 0.00F, 30.54f), true, false, 0, true, false);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(168.52f, 0.00f, 30.54f), 50502);

        referenceAudioScript.PlaySong(52);

        completed_Cutscene_NaomiStory3 = true;
        In_Cutscene_NaomiStory3 = true;

		// This runs after the zone switch, which places Naomi first, so her AIPath maxSpeed of 5
		// applies to the NPC object that was just placed.
		ReturnNPCGameObject("Naomi").GetComponent<AIPath>().maxSpeed = 5;

        dontTryToSwitchNPCLocation_AfterNextCutscene = true;

		// A fade hides the teleport of the player and Naomi.
		FadeScreenOffThenOnForCutscene();

    }

}

/// <summary>
/// Same pattern as the third scene but in "Shop Zone". The player stands at x 1110.94 and Naomi at
/// x 1109.34 with the same y and z, 1.6 units apart. The player is then rotated to face her, and
/// dialog 50503 fires.
/// </summary>
public void StartCutscene_NaomiStory4(){

    if(!completed_Cutscene_NaomiStory4){

        SetGameStateToDialog(true);
		canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

        MakeItSoNPCCantWalk();
        InACutscene = true;
        SkipCutsceneButtonRef.SetActive(false);

		playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(1110.94f, 10, 2.83f), true);
		playerStatsReference.CharAnimationRef.CustomRotateTo(0);

        MakeItSoNPCCanWalk("Naomi");
        MakeNPCSwitchToZone("Naomi", "Shop Zone", new Vector3(1109.34f, 10.00f, 2.83f), true, true, 0, true, false);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(1109.34f, 10.00f, 2.83f), 50503);
		ManuallyRotatePlayerTowardsNPC_Now("Naomi");

        referenceAudioScript.PlaySong(32);

        completed_Cutscene_NaomiStory4 = true;
        In_Cutscene_NaomiStory4 = true;

        dontTryToSwitchNPCLocation_AfterNextCutscene = true;

		FadeScreenOffThenOnForCutscene();

    }

}

/// <summary>
/// Sets npcDialogIndex to the base index of the named NPC, using exact, case-sensitive matches.
/// Most names are 30 apart: "Brianna" 30, "Rees" 60, "Penelope" 90, and so on up to "Mr. Mochi"
/// 2400. "Geisha Spirit" at 10 is an exception. tNPCName must not be null, because Equals is called
/// on it.
/// </summary>
public void SetNPCDialogIndex(string tNPCName){

	if(tNPCName.Equals("Kyoko")){
		npcDialogIndex = 0;
	}else if(tNPCName.Equals("Geisha Spirit")){
        npcDialogIndex = 10;
    }else if(tNPCName.Equals("Brianna")){
		npcDialogIndex = 30;
	}else if(tNPCName.Equals("Rees")){
		npcDialogIndex = 60;
	}else if(tNPCName.Equals("Penelope")){
		npcDialogIndex = 90;
	}else if(tNPCName.Equals("Versailles")){
		npcDialogIndex = 120;
	}else if(tNPCName.Equals("Sierra")){
		npcDialogIndex = 150;
	}else if(tNPCName.Equals("Naomi")){
		npcDialogIndex = 180;
	}else if(tNPCName.Equals("Kerrin")) {
		npcDialogIndex = 210;
    }else if(tNPCName.Equals("Andre")){
		npcDialogIndex = 240;
	}else if(tNPCName.Equals("Phillip")){
		npcDialogIndex = 270;
	}else if(tNPCName.Equals("Thomas")){
		npcDialogIndex = 300;
	}else if(tNPCName.Equals("Byron")){
		npcDialogIndex = 330;
	}else if(tNPCName.Equals("Eugene")){
		npcDialogIndex = 360;
	}else if(tNPCName.Equals("Magnus")){
		npcDialogIndex = 390;
	}else if(tNPCName.Equals("Taru")){
		npcDialogIndex = 420;
	}else if(tNPCName.Equals("Vincent")){
		npcDialogIndex = 450;
	}else if(tNPCName.Equals("Richard")){
		npcDialogIndex = 480;
	}else if(tNPCName.Equals("Tsuyoshi")){
		npcDialogIndex = 510;
	}else if(tNPCName.Equals("Simon")){
		npcDialogIndex = 540;
	}else if(tNPCName.Equals("Roger")){
		npcDialogIndex = 570;
	}else if(tNPCName.Equals("Aderly")){
		// The "Aderly" index depends on AderlyIsInSnailForm. In snail form it is 610, the same
		// value "Perverted Snail" gets, and otherwise it is 600.
		if(AderlyIsInSnailForm){
			npcDialogIndex = 610;
		}else{
			npcDialogIndex = 600;
		}
	}else if(tNPCName.Equals("Perverted Snail")){
		npcDialogIndex = 610;
	}else if(tNPCName.Equals("Rufus")){
		npcDialogIndex = 630;
	}else if(tNPCName.Equals("Stanley")){
		npcDialogIndex = 660;
	}else if(tNPCName.Equals("Wyatt")){
		npcDialogIndex = 690;
	}else if(tNPCName.Equals("Mr. Fuji")){
		npcDialogIndex = 720;
	}else if(tNPCName.Equals("Argus")){
		npcDialogIndex = 750;
	}else if(tNPCName.Equals("Harold")){
		npcDialogIndex = 780;
	}else if(tNPCName.Equals("Finn")){
		npcDialogIndex = 810;
	}else if(tNPCName.Equals("Camellia")){
		npcDialogIndex = 840;
	}else if(tNPCName.Equals("Daphne")){
		npcDialogIndex = 870;
	}else if(tNPCName.Equals("Noela")){
		npcDialogIndex = 900;
	}else if(tNPCName.Equals("Gertrude")){
		npcDialogIndex = 930;
	}else if(tNPCName.Equals("Anastasia")){
		npcDialogIndex = 960;
	}else if(tNPCName.Equals("Sakura")){
		npcDialogIndex = 990;
	}else if(tNPCName.Equals("Kaho")){
		npcDialogIndex = 1020;
	}else if(tNPCName.Equals("Lindsay")){
		npcDialogIndex = 1050;
	}else if(tNPCName.Equals("Rose")){
		npcDialogIndex = 1080;
	}else if(tNPCName.Equals("Kyuri")){
		npcDialogIndex = 1110;
	}else if(tNPCName.Equals("Guma")){
		npcDialogIndex = 1140;
	}else if(tNPCName.Equals("Winter")){
		npcDialogIndex = 1170;
	}else if(tNPCName.Equals("Quinn")){
		npcDialogIndex = 1200;
	}else if(tNPCName.Equals("Charlotte")){
		npcDialogIndex = 1230;
	}else if(tNPCName.Equals("Nancy")){
		npcDialogIndex = 1260;
	}else if(tNPCName.Equals("Munger")){
		npcDialogIndex = 1290;
	}else if(tNPCName.Equals("Mia")){
		npcDialogIndex = 1320;
	}else if(tNPCName.Equals("Bradley")){
		npcDialogIndex = 1350;
	}else if(tNPCName.Equals("Boo")){
		npcDialogIndex = 1380;
	}else if(tNPCName.Equals("Sayaka")){
		npcDialogIndex = 1410;
	}else if(tNPCName.Equals("Nini")){
		npcDialogIndex = 1440;
	}else if(tNPCName.Equals("Pickle")){
		npcDialogIndex = 1470;
	}else if(tNPCName.Equals("Male Baby")){
		npcDialogIndex = 1500;
	}else if(tNPCName.Equals("Male Toddler")){
		npcDialogIndex = 1530;
	}else if(tNPCName.Equals("Female Baby")){
		npcDialogIndex = 1560;
	}else if(tNPCName.Equals("Male Kappa Baby")){
		npcDialogIndex = 1590;
	}else if(tNPCName.Equals("Female Kappa Baby")){
		npcDialogIndex = 1620;
	}else if(tNPCName.Equals("Female Toddler")){
		npcDialogIndex = 1650;
	}else if(tNPCName.Equals("Male Kappa Toddler")){
		npcDialogIndex = 1680;
	}else if(tNPCName.Equals("Female Kappa Toddler")){
		npcDialogIndex = 1710;
	}else if(tNPCName.Equals("Male Child")){
		npcDialogIndex = 1740;
	}else if(tNPCName.Equals("Female Child")){
		npcDialogIndex = 1770;
	}else if(tNPCName.Equals("Male Kappa Child")){
		npcDialogIndex = 1800;
	}else if(tNPCName.Equals("Female Kappa Child")){
		npcDialogIndex = 1830;
	}else if(tNPCName.Equals("Male Spirit Baby")){
		npcDialogIndex = 1860;
	}else if(tNPCName.Equals("Male Spirit Toddler")){
		npcDialogIndex = 1890;
	}else if(tNPCName.Equals("Male Spirit Child")){
		npcDialogIndex = 1920;
	}else if(tNPCName.Equals("Female Spirit Baby")){
		npcDialogIndex = 1950;
	}else if(tNPCName.Equals("Female Spirit Toddler")){
		npcDialogIndex = 1980;
	}else if(tNPCName.Equals("Female Spirit Child")){
		npcDialogIndex = 2010;
	}else if(tNPCName.Equals("Male Goddess Baby")){
		npcDialogIndex = 2040;
	}else if(tNPCName.Equals("Male Goddess Toddler")){
		npcDialogIndex = 2070;
	}else if(tNPCName.Equals("Male Goddess Child")){
		npcDialogIndex = 2100;
	}else if(tNPCName.Equals("Female Goddess Baby")){
		npcDialogIndex = 2130;
	}else if(tNPCName.Equals("Female Goddess Toddler")){
		npcDialogIndex = 2160;
	}else if(tNPCName.Equals("Female Goddess Child")){
		npcDialogIndex = 2190;
	}else if(tNPCName.Equals("Male Magic Baby")){
		npcDialogIndex = 2220;
	}else if(tNPCName.Equals("Male Magic Toddler")){
		npcDialogIndex = 2250;
	}else if(tNPCName.Equals("Male Magic Child")){
		npcDialogIndex = 2280;
	}else if(tNPCName.Equals("Female Magic Baby")){
		npcDialogIndex = 2310;
	}else if(tNPCName.Equals("Female Magic Toddler")){
		npcDialogIndex = 2340;
	}else if(tNPCName.Equals("Female Magic Child")){
		npcDialogIndex = 2370;
	}else if(tNPCName.Equals("Mr. Mochi")){
		npcDialogIndex = 2400;
	}else{
		npcDialogIndex = 0;
	}

}

/// <summary>
/// Sets only its completed flag. CheckToContinueCutscene has no branch for this scene, so nothing
/// chains from it.
/// </summary>
public void StartCutscene_Roger_0(){

    if(!completed_Cutscene_Roger_0){

		SetGameStateToDialog(true);
        referenceAudioScript.PlaySong(67);

        // Roger is placed at x 15.00 and walks 17.7 units along x to x 32.70, where dialog 50000
        // fires.
        MakeNPCSwitchToZone("Roger", "Mountain Zone", new Vector3(15.00f, 10.00f, 13.00f), true, true, 2f, true, false);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(32.70f, 10.00f, 13.00f), 50000);

		completed_Cutscene_Roger_0 = true;

    }

}

/// <summary>
/// Roger walks from (38.8, 72.6) to (15.2, 78.4) on the x–z plane. That is dx −23.6 and dz 5.8,
/// about 24.3 units. Dialog ids 50000 and 50001 are also used by the Winter scenes, but each is
/// passed together with a different NPC name.
/// </summary>
public void StartCutscene_Roger_1(){

    if(!completed_Cutscene_Roger_1){

		SetGameStateToDialog(true);
        referenceAudioScript.PlaySong(66);

        MakeNPCSwitchToZone("Roger", "Mountain Zone", new Vector3(38.8f, 10.00f, 72.6f), true, true, 2f, true, false);
        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(15.2f, 10.00f, 78.40f), 50001);

		completed_Cutscene_Roger_1 = true;

    }

}

/// <summary>
/// Either clears the Taru chain (Skipped true) or advances whichever cutscene just finished
/// (Skipped false). The two blocks never both run.
/// </summary>
public void CheckToContinueCutscene(bool Skipped = false){

	if(Skipped){

		// A skip clears all five Taru flags at once, so a later non-skipped call cannot resume
		// that chain partway through. Other In_ flags are left as they are.
		if(In_Cutscene_TaruLookingForPenelope1 || In_Cutscene_TaruLookingForPenelope2 || In_Cutscene_TaruLookingForPenelope_BackUpstairs
		|| In_Cutscene_TaruLookingForPenelope4 || In_Cutscene_TaruLookingForPenelope5){
			In_Cutscene_TaruLookingForPenelope1 = false;
			In_Cutscene_TaruLookingForPenelope2 = false;
			In_Cutscene_TaruLookingForPenelope_BackUpstairs = false;
			In_Cutscene_TaruLookingForPenelope4 = false;
			In_Cutscene_TaruLookingForPenelope5 = false;
		}

	}

	// This is a single else-if chain, so each call handles only the first flag that is set, in
	// this order. Each branch clears its own flag before starting the next scene, so the next
	// scene's start method can set its own flag without that flag being wiped.
	if(!Skipped){

		// Becomes true when a branch hands straight over to another scene or step. The fade check
		// further down reads it, so no fade plays between linked scenes.
		bool L_DidStartNewCutscene = false;

		// Banana chain: scene 1 starts scene 2, scene 2 starts scene 3, and scene 3 only restores
		// NPC locations.
		if(In_Cutscene_BananasGemstoneFruitQuest){
			In_Cutscene_BananasGemstoneFruitQuest = false;
			StartCutscene_BananasGemstoneFruitQuest2();
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_BananasGemstoneFruitQuest2){
			CheckFor_SwitchingNPCLocation_MASTER();
			referenceAudioScript.PlaySFX("Exit Door", default, 0.5f);
			In_Cutscene_BananasGemstoneFruitQuest2 = false;
			StartCutscene_BananasGemstoneFruitQuest3();
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_BananasGemstoneFruitQuest3){
			In_Cutscene_BananasGemstoneFruitQuest3 = false;
			CheckFor_SwitchingNPCLocation_MASTER();
		}else if(In_Cutscene_Marriage1){
			In_Cutscene_Marriage1 = false;
			ChurchInteriorRef.SetActive(true);
			ChurchInteriorRef_Wedding.SetActive(false);
		}else if(In_Cutscene_Winter_22){
			In_Cutscene_Winter_22 = false;
		}else if(In_Cutscene_Winter_24){
			In_Cutscene_Winter_24 = false;
			CheckFor_SwitchingNPCLocation_MASTER();
			StartCoroutine(StartCutscene_NaomiMentoring32_IE(2f));
		}else if(In_Cutscene_Stork1){
			In_Cutscene_Stork1 = false;
			WarpBabyToHome();
		}else if(In_Cutscene_TaruLookingForPenelope1){
			In_Cutscene_TaruLookingForPenelope1 = false;
			StartCutscene_TaruLookingForPenelope2();
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_TaruLookingForPenelope2){
			In_Cutscene_TaruLookingForPenelope2 = false;
			StartCutscene_TaruLookingForPenelope_BackUpstairs();
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_TaruLookingForPenelope_BackUpstairs){
			referenceAudioScript.PlaySFX("Exit Door", default, 0.5f);
			In_Cutscene_TaruLookingForPenelope_BackUpstairs = false;
			StartCutscene_TaruLookingForPenelope4();
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_TaruLookingForPenelope4){
			In_Cutscene_TaruLookingForPenelope4 = false;
			StartCutscene_TaruLookingForPenelope5();
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_TaruLookingForPenelope5){
			In_Cutscene_TaruLookingForPenelope5 = false;
			referenceAudioScript.PlaySFX("Exit Door", default, 0.5f);
			CheckFor_SwitchingNPCLocation_MASTER();
		}else if(In_Cutscene_TractorRepairingLift3){
			In_Cutscene_TractorRepairingLift3 = false;
			RepairTheLiftAndHideTheTractor();
			L_DidStartNewCutscene = false;
		}else if(In_Cutscene_OrangeGemstoneFruitQuest1){
			In_Cutscene_OrangeGemstoneFruitQuest1 = false;
		}else if(In_Cutscene_OrangeGemstoneFruitQuest2){
			In_Cutscene_OrangeGemstoneFruitQuest2 = false;
			RichardsLostPackageRef.SetActive(false);
			StanleysLostPackageHintOnMapRef.SetActive(false);
		}else if(In_Cutscene_OrangeGemstoneFruitQuest3){
			In_Cutscene_OrangeGemstoneFruitQuest3 = false;
		}else if(In_Cutscene_PeachGemstoneFruitQuest5){
			In_Cutscene_PeachGemstoneFruitQuest5 = false;
			StartCutscene_PeachGemstoneFruitQuest6();	
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_PeachGemstoneFruitQuest6){
			In_Cutscene_PeachGemstoneFruitQuest6 = false;
			CheckFor_SwitchingNPCLocation_MASTER();	
		}else if(In_Cutscene_NaomiStory1){
			In_Cutscene_NaomiStory1 = false;
			StartCutscene_NaomiStory2();
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_NaomiStory2){
			In_Cutscene_NaomiStory2 = false;
			CheckFor_SwitchingNPCLocation_MASTER();
			// Waits 1 second, then adds the "Mystery of the Cornucopia" card. The flag is set to
			// true here even though no scene starts, which suppresses the end-of-cutscene fade.
			StartCoroutine(AddSpecificCard_IEnumerator(1f, "Mystery of the Cornucopia", true));
			L_DidStartNewCutscene = true;
		}else if(In_Cutscene_NaomiStory3){
			In_Cutscene_NaomiStory3 = false;
			L_DidStartNewCutscene = true;
			// Intro mode is turned on and inventory opening is blocked before the box drop plays
			// out.
			currentlyDoingIntro = true;
			NaomiDropsBoxOnYourHead();
			forced_IfTrueCantOpenInventoryToFixBugs = true;

		}else if(In_Cutscene_NaomiStory4){
			In_Cutscene_NaomiStory4 = false;
			L_DidStartNewCutscene = true;
			// An option value of 3 runs the version with several boxes. Any other value runs the
			// no-box hit.
			if(HelpNaomi_7_DialogOptionSelected == 3){ NaomiDropsBoxesOnYourHead(); }else{ NaomiBoxHitYourHead_NoBox(); }
			forced_IfTrueCantOpenInventoryToFixBugs = true;

		}else if(In_Cutscene_FrozenInIce1){

			In_Cutscene_FrozenInIce1 = false;

			// Every child of npcsInSceneReference must have an npcAnimation somewhere beneath it
			// and a non-empty sprites array. Each one is set to the Nothing AI state and shown
			// with its first sprite.
			for(int i = 0; i < npcsInSceneReference.transform.childCount; i++){
				npcAnimation tNPCAnimation = npcsInSceneReference.transform.GetChild(i).GetComponentInChildren<npcAnimation>();
				tNPCAnimation.ChangeAIState(npcAnimation.aiStates.Nothing); 
				tNPCAnimation.spriteRendererReference.sprite = tNPCAnimation.sprites[0];
			}

			// Switching Aderly to snail form also changes the index SetNPCDialogIndex returns for
			// "Aderly" from 600 to 610.
			ReturnNPCStatsOfSpecificNPC("Aderly").animationRef.SetSnailForm(true);

			StartIntroDialogue_Hospital();

		}else if(In_Cutscene_GrapeGemstoneFruitQuest1){

			In_Cutscene_GrapeGemstoneFruitQuest1 = false;
			CheckFor_SwitchingNPCLocation_MASTER();
			StartCutscene_GrapeGemstoneFruitQuest2();
			L_DidStartNewCutscene = true;

		}else if(In_Cutscene_GrapeGemstoneFruitQuest2){

			In_Cutscene_GrapeGemstoneFruitQuest2 = false;
			CheckFor_SwitchingNPCLocation_MASTER();
			StartCutscene_GrapeGemstoneFruitQuest3();
			L_DidStartNewCutscene = true;

		}else if(In_Cutscene_GrapeGemstoneFruitQuest3){

			In_Cutscene_GrapeGemstoneFruitQuest3 = false;
			CheckFor_SwitchingNPCLocation_MASTER();

		}else if(Cutscene_Roger_2_Active){

			Cutscene_Roger_2_Active = false;

			StartCutscene_Roger_3();
			L_DidStartNewCutscene = true;

		}else if(Cutscene_Roger_3_Active){

			Cutscene_Roger_3_Active = false;

			StartCutscene_Roger_4();
			L_DidStartNewCutscene = true;

		}else if(Cutscene_Roger_4_Active){

			Cutscene_Roger_4_Active = false;

			StartCoroutine(SetActiveZoneDelay(BonusRoomEntryZoneNumber));

		}else if(Cutscene_Winter_0_Active){

			Cutscene_Winter_0_Active = false;

			StartCutscene_Winter_1();
			L_DidStartNewCutscene = true;

		}else if(Cutscene_Intro_0_Active){
			SetPlayerOutsideOfTruckForFirstTime(); //Don't set "Cutscene_Intro_0_Active" to false
		}else if(Cutscene_Intro_1_Active){
			
			// Intro step 1 ends with the truck door sound, moves Rufus to "Road Zone" and clears
			// doingIntroCutscene.
			Cutscene_Intro_1_Active = false;

			referenceAudioScript.PlaySFX("Open Truck Door", default, 0.5f);
			MakeNPCSwitchToZone("Rufus", "Road Zone", new Vector3(10f, 10f, 10f), true, false, 0, true, false);
			doingIntroCutscene = false;
			
		}else if(Cutscene_Intro_3_Active){
			SetPlayerOutsideOfTruckForSecondTime();  //Don't set "Cutscene_Intro_3_Active" to false
		}else if(Cutscene_Intro_4_Active){

			Cutscene_Intro_4_Active = false;

			referenceAudioScript.PlaySFX("Open Truck Door", default, 0.5f);
			MakeNPCSwitchToZone("Rufus", "Road Zone", new Vector3(10f, 10f, 10f), true, false, 0, true, false);
			doingIntroCutscene2 = false;
			doingIntroCutscene3 = true;

			Cutscene_Intro_YouCanGetIntoRufusTruckForSecondTime = true;

		}else if(Cutscene_Intro_6_Active){

			Cutscene_Intro_6_Active = false;
			StartCutscene_Intro_7();
			L_DidStartNewCutscene = true;
			// Player input is turned back on after step 7 starts.
			InputUtility.IsPlayerTakingInput = true;

		}else if(Cutscene_Intro_7_Active){

			Cutscene_Intro_7_Active = false;
			
			L_DidStartNewCutscene = true;

			// Marked as chained because EndOfIntro_7_IEnumerator goes on to start step 8.
			StartCoroutine(EndOfIntro_7_IEnumerator());

		}else if(Cutscene_Intro_8_Active){

			Cutscene_Intro_8_Active = false;
			StartCutscene_Intro_9();
			L_DidStartNewCutscene = true;

		}else if(Cutscene_Intro_9_Active){

			Cutscene_Intro_9_Active = false;

			MakeNPCSwitchToZone("Rufus", "OtherFarm Zone", new Vector3(50f, 10f, 50f), true, false, 0, true, false);
			// Step 9 ends by moving Rufus to "OtherFarm Zone" and setting hotbar info after 0.5
			// seconds.
			StartCoroutine(SetHotBarInfoDelay(0.5f));

		}else if(In_Cutscene_WinterVisitsFarm1){
			In_Cutscene_WinterVisitsFarm1 = false;
			StartCoroutine(OpenPopupTutorial_IEnumerator(0.2F, 145));
		}else if(InACutscene){
			CheckFor_SwitchingNPCLocation_MASTER();

			if(currentZoneNumber < 399){
				referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
			}
		}


		// Checked apart from the chain, so it also runs after a branch above has fired.
		if(insideCutscene_AderlyGrowsYourCropsWithMagic){
			insideCutscene_AderlyGrowsYourCropsWithMagic = false;
			addPopUpToList("Player Face", 1, true, "Where'd he go?", true, 300);
		}
		
		// A fade plays when a cutscene ended without chaining into another, or when
		// ManuallyFadeToBlackTemporarilyAfterCutscene forces it. Resetting that flag makes a
		// forced fade happen once. For example, the end of NaomiStory2 sets L_DidStartNewCutscene,
		// so no fade plays even though InACutscene is still true.
		if((!L_DidStartNewCutscene && InACutscene) || ManuallyFadeToBlackTemporarilyAfterCutscene){
			FadeScreenOffThenOnForCutscene();
			ManuallyFadeToBlackTemporarilyAfterCutscene = false;
		}

		// A one-shot deferred reset. The flag is cleared before the reset runs.
		if(doDestroyNPCLocationEventsAndReset_ForVincentHiding_AfterCutscene){
			doDestroyNPCLocationEventsAndReset_ForVincentHiding_AfterCutscene = false;
			DestroyNPCLocationEventsAndReset_ForVincentHiding();
		}

	}

}

/// <summary>
/// Waits delayTime2 seconds (0.5 by default), gives the camera back to the player, re-enters dialog
/// state, and moves Rufus to "Junction Zone". It then starts the step 8 coroutine with 4.5.
/// </summary>
public IEnumerator EndOfIntro_7_IEnumerator(float delayTime2 = 0.5f){

	yield return new WaitForSeconds(delayTime2);
	SetCameraTargetBackToPlayer();
	SetGameStateToDialog(true);

	referenceAudioScript.PlaySFX("Enter Door", default, 0.5f);
	MakeNPCSwitchToZone("Rufus", "Junction Zone", new Vector3(26f, 10f, 94f), true, false, 0.3f, true, false);

	StartCoroutine(StartCutscene_Intro_8_IEnumerator(4.5f));

}


/// <summary>
/// Adds a delay (1.5 seconds by default) before the Roger 2 scene. Because of that scene's
/// completed_ guard, extra calls do nothing.
/// </summary>
public IEnumerator StartCutscene_Roger_2_IEnumerator(float delayTime2 = 1.5f){

    yield return new WaitForSeconds(delayTime2);
    StartCutscene_Roger_2();

}

/// <summary>
/// Rather than teleporting, the player is walked by pathfinding: a WanderingPrefab instance is
/// spawned, the player's AIPath is enabled, and AIDestinationSetter is pointed at the instance.
/// Setting Cutscene_Roger_2_Active makes CheckToContinueCutscene start Roger 3 next.
/// </summary>
public void StartCutscene_Roger_2(){

    if(!completed_Cutscene_Roger_2){

    	SetGameStateToDialog(true);

    	GameObject tWanderingPrefab1 = Instantiate(WanderingPrefab, new Vector3(18.7f, 10f, 77.0f), Quaternion.identity);
        playerReference.GetComponent<AIPath>().enabled = true;
        playerReference.GetComponent<AIDestinationSetter>().target = tWanderingPrefab1.transform;

        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(15.2f, 10.00f, 78f), 50002);

		Cutscene_Roger_2_Active = true;
		completed_Cutscene_Roger_2 = true;

    }

}

/// <summary>
/// Same player-walk pattern as Roger 2, here to (15.7, 75) with dialog 50003. The flags are set
/// before any calls, and Cutscene_Roger_3_Active chains to Roger 4.
/// </summary>
public void StartCutscene_Roger_3(){

    if(!completed_Cutscene_Roger_3){

		Cutscene_Roger_3_Active = true;
		completed_Cutscene_Roger_3 = true;

    	SetGameStateToDialog(true);

    	GameObject tWanderingPrefab1 = Instantiate(WanderingPrefab, new Vector3(15.7f, 10f, 75f), Quaternion.identity);
        playerReference.GetComponent<AIPath>().enabled = true;
        playerReference.GetComponent<AIDestinationSetter>().target = tWanderingPrefab1.transform;

        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(11.3f, 10.00f, 77.6f), 50003);

    }

}

/// <summary>
/// Last scene of the Roger chain. The player walks to (15.7, 69.5) and Roger to (12.7, 69), dialog
/// 50004 fires, and Cutscene_Roger_4_Active leads to activation of the bonus room zone.
/// </summary>
public void StartCutscene_Roger_4(){

    if(!completed_Cutscene_Roger_4){

		Cutscene_Roger_4_Active = true;
		completed_Cutscene_Roger_4 = true;

    	SetGameStateToDialog(true);

    	GameObject tWanderingPrefab1 = Instantiate(WanderingPrefab, new Vector3(15.7f, 10f, 69.5f), Quaternion.identity);
        playerReference.GetComponent<AIPath>().enabled = true;
        playerReference.GetComponent<AIDestinationSetter>().target = tWanderingPrefab1.transform;

        MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(12.7f, 10f, 69f), 50004);

    }

}

/// <summary>
/// Winter starts at x 71 in "Mines Zone" and walks 17 units along x to x 54 for dialog 50000.
/// Cutscene_Winter_0_Active makes CheckToContinueCutscene start Winter 1.
/// </summary>
public void StartCutscene_Winter_0(){

    if(!completed_Cutscene_Winter_0){

		SetGameStateToDialog(true);

		canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

    	MakeItSoNPCCantWalk();

		referenceAudioScript.PlaySong(67);
		MakeItSoNPCCanWalk("Winter");
		MakeNPCSwitchToZone("Winter", "Mines Zone", new Vector3(71.00f, 50.00f, 112), true, true, 2f, true, false);
    	MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", new Vector3(54.00F, 50.00f, 112), 50000);

		Cutscene_Winter_0_Active = true;
		completed_Cutscene_Winter_0 = true;

    }

}

/// <summary>
/// Reverses the previous walk: Winter goes from x 54 back to x 71 for dialog 50001. No _Active flag
/// is set, so CheckToContinueCutscene has no Winter 1 branch.
/// </summary>
public void StartCutscene_Winter_1(){

    if(!completed_Cutscene_Winter_1){

		SetGameStateToDialog(true);

		canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

		MakeItSoNPCCantWalk();
		
		MakeItSoNPCCanWalk("Winter");
		MakeNPCSwitchToZone("Winter", "Mines Zone", new Vector3(54.00f, 50.00f, 112), true, true, 0, true, false);
		MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", new Vector3(71.00F, 50.00f, 112), 50001);

		completed_Cutscene_Winter_1 = true;

    }

}




}
