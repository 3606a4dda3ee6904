/*
 * Runs one-shot scripted cutscenes (the slime-cave tractor and lift sequence, a Mia scene and four
 * Peach Gemstone scenes), the ladder floor-select menu, tree hiding around the player and camera,
 * and a timed fireworks show. Each StartCutscene method is guarded by its own completed flag and
 * sets that flag. Each one follows the same pattern: enter dialog state, freeze every NPC,
 * unfreeze only the cast, then teleport or hide the player. It then places the cast in a zone,
 * sends one NPC to a point with a dialog id, and fades the screen. The tractor helpers share the
 * cutscene tractor, its wheel objects, a walk blocker and the elevator, and keep the blocker and
 * the elevator in opposite states. The floor menu reads the DeepestLevelReached counters to decide
 * how many floor buttons to show.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering.PostProcessing;
using TMPro;
using MoreMountains.Feedbacks;
using LeTai.Asset.TranslucentImage.Demo;

public partial class Inventory : MonoBehaviour {







    /// <summary>
    /// Each completed_Cutscene flag is checked at the top of its StartCutscene method and set
    /// inside it, so each cutscene plays at most once while the flag stays true.
    /// </summary>
    public bool completed_Cutscene_PeachGemstoneFruitQuest1;
    public bool completed_Cutscene_PeachGemstoneFruitQuest2;
    public bool completed_Cutscene_PeachGemstoneFruitQuest3;
    public bool completed_Cutscene_PeachGemstoneFruitQuest4;


    /// <summary>
    /// The two wheel objects carry LocalRotation components that StartMovingTractor and
    /// StopMovingTractor switch on and off, so the wheels spin only while the tractor is moving.
    /// </summary>
    public GameObject TractorSlimeCavesLargeWheelsRef;
    public GameObject TractorSlimeCavesSmallWheelsRef;
    public GameObject referenceTo_SlimeCaves_Elevator1;

    /// <summary>
    /// Walk blocker that is always switched to the opposite state of
    /// referenceTo_SlimeCaves_Elevator1 by the three lift methods below.
    /// </summary>
    public GameObject PlayerCantWalkHereSlimeCavesTractorRelated;

    public bool completed_Cutscene_TractorRepairingLift1;
    public bool completed_Cutscene_TractorRepairingLift2;
    /// <summary>
    /// Set to true when the third lift cutscene starts; nothing in these methods sets it back to
    /// false.
    /// </summary>
    public bool In_Cutscene_TractorRepairingLift3;
    public GameObject TractorforCutsceneInSlimeCavesRef;

    /// <summary>
    /// Gate between the two tree methods: TurnOnAllTreesForCutscene does nothing unless
    /// TurnOffTreesForCutscene has set this since the last turn-on.
    /// </summary>
    private bool TreesWereDisabled;

    /// <summary>
    /// Per-area floor counts; OpenSelectFloorLevelGUI shows this many floor buttons, starting from
    /// the panel's first child, for the area matching the current zone number.
    /// </summary>
    public int DeepestLevelReached_SpiderCaves;
    public int DeepestLevelReached_BeachCaves;
    public int DeepestLevelReached_SlimeArea;
    public int DeepestLevelReached_LavaArea;
    public int DeepestLevelReached_FrozenCaves;
    public int DeepestLevelReached_ForestCaves;
    /// <summary>
    /// The panel's children are the floor buttons in order, so child i is the button for floor i +
    /// 1.
    /// </summary>
    public GameObject SelectFloorLevelGUIRef;
    public GameObject SelectFloorLevelGUI_PanelRef;

    public bool completed_Cutscene_MiaCutscene1;

    //Just for some player Specific things....









    public void StartCutscene_TractorRepairingLift1(){ 
        // Setup order matters: dialog state is entered and all NPCs are frozen first, and only the
        // cast is then unfrozen, so no other NPC can wander into the scene.
        if (!completed_Cutscene_TractorRepairingLift1) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // KinematicCharacterMotor.SetPosition with true bypasses interpolation, so the player
            // appears at the mark instantly instead of sliding there.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(20.29f, 50f, 9.6f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            
            MakeItSoNPCCanWalk("Rufus");

            // Rufus is placed at the same point he is then sent to, 1.7 units along x from the
            // player's mark (20.29 - 18.59), with dialog id 53000.
            MakeNPCSwitchToZone("Rufus", "Slime Area Zone", new Vector3(18.59f, 50f, 9.6f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(18.59f, 50f, 9.6f), 53000);

            RotateNPC("Rufus", 1);

            // The flag is set only after all setup calls have run; if one of them throws, the flag
            // stays false and the cutscene can be started again.
            completed_Cutscene_TractorRepairingLift1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }

    }


    public void StartCutscene_TractorRepairingLift2() {
        if (!completed_Cutscene_TractorRepairingLift2) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(132.93f, 0f, 4.44f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Rufus");

            // This scene takes place in OtherFarm Zone rather than the slime caves, with Rufus
            // again 1.7 units from the player (132.93 - 131.23).
            MakeNPCSwitchToZone("Rufus", "OtherFarm Zone", new Vector3(131.23f, 0f, 4.44f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(131.23f, 0f, 4.44f), 53001);

            referenceAudioScript.PlaySong(38);

            // The oil is consumed and the popup is shown here unconditionally, so the caller must
            // already have checked that the player holds the item.
            ConsumeItemInInventory_Contains("Slimy Tractor Oil");
            addPopUpToList("Slimy Tractor Oil", 1, true, "You Gave the Slimy Tractor Oil to Rufus.", true, 215, false);

            RotateNPC("Rufus", 1);

            completed_Cutscene_TractorRepairingLift2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }
    }

    public void StartCutscene_TractorRepairingLift3() {
        // Uses completed_Cutscene_TractorRepairingLift3 as its guard and also raises
        // In_Cutscene_TractorRepairingLift3, which marks that this scene is in progress.
        if (!completed_Cutscene_TractorRepairingLift3) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(21.5f, 50f, 9.6f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Roger");

            // Roger is placed next to the player's mark, while Rufus is placed and sent about 23
            // units further along x (44.95 vs 21.5), so he walks off instead of starting beside
            // the player.
            MakeNPCSwitchToZone("Roger", "Slime Area Zone", new Vector3(20f, 50f, 10.1f), true, false);
            MakeNPCSwitchToZone("Rufus", "Slime Area Zone", new Vector3(44.95f, 46.54f, 6.1f), true, false);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(44.95f, 46.54f, 6.1f), 53002);

            referenceAudioScript.PlaySong(38);

            TractorforCutsceneInSlimeCavesRef.SetActive(true);
            // This is the same start point that DisableTheLiftAndHideTheTractor_ForReturnToMenu
            // restores, so each run of the scene starts the tractor in the same place.
            TractorforCutsceneInSlimeCavesRef.transform.position = new Vector3(18.29f, 49.92f, 11.62f);

            completed_Cutscene_TractorRepairingLift3 = true;
            In_Cutscene_TractorRepairingLift3 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Drives the tractor at 1 unit per second along z through AutoMoveAndRotate and starts both
    /// wheel rotations; it keeps moving until StopMovingTractor is called.
    /// </summary>
    public void StartMovingTractor() {
        TractorforCutsceneInSlimeCavesRef.SetActive(true);
        TractorforCutsceneInSlimeCavesRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value = new Vector3(0f, 0f, 1f);

        TractorSlimeCavesLargeWheelsRef.GetComponent<LocalRotation>().enabled = true;
        TractorSlimeCavesSmallWheelsRef.GetComponent<LocalRotation>().enabled = true;
    }

    /// <summary>
    /// Zeroes the speed and stops the wheels, but leaves the tractor active where it stopped.
    /// </summary>
    public void StopMovingTractor() {
        TractorforCutsceneInSlimeCavesRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value = new Vector3(0f, 0f, 0f);

        TractorSlimeCavesLargeWheelsRef.GetComponent<LocalRotation>().enabled = false;
        TractorSlimeCavesSmallWheelsRef.GetComponent<LocalRotation>().enabled = false;
    }

    /// <summary>
    /// Hides the tractor, opens the way by removing the blocker, and enables the elevator, with a
    /// popup and sound.
    /// </summary>
    public void RepairTheLiftAndHideTheTractor() {
        TractorforCutsceneInSlimeCavesRef.SetActive(false);
        addPopUpToList("Rufus", 1, true, "The Lift is Operational!", true, 300, false);
        referenceAudioScript.PlaySFX("ReceivedGemstone", default(Vector3), 0.5f);
        PlayerCantWalkHereSlimeCavesTractorRelated.SetActive(false);
        referenceTo_SlimeCaves_Elevator1.SetActive(true);
    }

    /// <summary>
    /// Makes the same three world changes as RepairTheLiftAndHideTheTractor, without the popup or
    /// the sound effect.
    /// </summary>
    public void RepairTheLiftAndHideTheTractor_Loading() {
        TractorforCutsceneInSlimeCavesRef.SetActive(false);
        PlayerCantWalkHereSlimeCavesTractorRelated.SetActive(false);
        referenceTo_SlimeCaves_Elevator1.SetActive(true);
    }

    /// <summary>
    /// Reverses every lift change: the tractor is hidden and moved back to its cutscene start
    /// point, the blocker is shown again and the elevator is disabled.
    /// </summary>
    public void DisableTheLiftAndHideTheTractor_ForReturnToMenu() {
        TractorforCutsceneInSlimeCavesRef.SetActive(false);
        TractorforCutsceneInSlimeCavesRef.transform.position = new Vector3(18.29f, 49.92f, 11.62f);
        PlayerCantWalkHereSlimeCavesTractorRelated.SetActive(true);
        referenceTo_SlimeCaves_Elevator1.SetActive(false);
    }




    //------ End of the TractorRepairingLift1 --------------------------







    public void TurnOffTreesForCutscene() {
        // Half-width of the x window; for a player at x = 10, z = 5, a tree is hidden if its x is
        // between 3 and 17 and its z is at most 6.
        var ConstDistanceFromPlayer = 7f;
        TreesWereDisabled = true;

        //Turning Off All trees within 7 units of the player
        for (int i = 0; i < referenceToSceneData.transform.childCount; i++) {
            GameObject child = referenceToSceneData.transform.GetChild(i).gameObject;

            // The window is open toward lower z, with no lower bound, so everything in the x strip
            // from one unit past the player back to the far edge of the scene is hit.
            if (child.transform.position.x >= playerReference.transform.position.x - ConstDistanceFromPlayer && child.transform.position.x <= playerReference.transform.position.x + ConstDistanceFromPlayer &&
                child.transform.position.z <= playerReference.transform.position.z + 1) { //this is a cutscene that happens to be in front of the player, //really is quite conicish
                // A child qualifies only if its first child has an InteractableStump and its own
                // name contains "Tree"; other stumps in the window are left alone.
                if (child.transform.childCount >= 1 && child.transform.GetChild(0).GetComponent<InteractableStump>() != null) {//if the thing is both a tall havent been broken stump AND ALSO A TREE, then disable it
                    if (child.gameObject.name.Contains("Tree")) {
                        child.SetActive(false);
                    }
                }

            }
        }

        //doing the same thign within The Camera

        GameObject YUsedtohaveguessesbutnowihavecameraRefs = cam.transform.parent.gameObject;

        //Turning Off All trees within 7 units of the camera
        for (int i = 0; i < referenceToSceneData.transform.childCount; i++) {
            // Runs the same filter again around the camera rig, the parent of cam, because the
            // camera can frame trees outside the player's strip.
            GameObject child = referenceToSceneData.transform.GetChild(i).gameObject;

            if (child.transform.position.x >= YUsedtohaveguessesbutnowihavecameraRefs.transform.position.x - ConstDistanceFromPlayer && child.transform.position.x <= YUsedtohaveguessesbutnowihavecameraRefs.transform.position.x + ConstDistanceFromPlayer &&
                child.transform.position.z <= YUsedtohaveguessesbutnowihavecameraRefs.transform.position.z + 1) { //this is a cutscene that happens to be in front of the player, //really is quite conicish
                if (child.transform.childCount >= 1 && child.transform.GetChild(0).GetComponent<InteractableStump>() != null) {//if the thing is both a tall havent been broken stump AND ALSO A TREE, then disable it
                    if (child.gameObject.name.Contains("Tree")) {
                        child.SetActive(false);
                    }
                }

            }
        }


    }


    /// <summary>
    /// Clears TreesWereDisabled first, so a second call does nothing until trees are turned off
    /// again.
    /// </summary>
    public void TurnOnAllTreesForCutscene() {

        if (TreesWereDisabled) {
            TreesWereDisabled = false;

            for (int i = 0; i < referenceToSceneData.transform.childCount; i++) {
                GameObject child = referenceToSceneData.transform.GetChild(i).gameObject;

                // Re-enables every scene child whose first child has an InteractableStump,
                // regardless of name or distance, and not only those the last turn-off hid.
                if (child.transform.childCount >= 1 && child.transform.GetChild(0).GetComponent<InteractableStump>() != null) {//if the thing is a tall havent been broken stump, then enable it
                    child.SetActive(true);
                }
            }
        }
    }


    //For Floors

    public void ClickOnLadderFloorNumber(int floorNumberPassedIn) { // this is the main command that decides current Zone...
        referenceAudioScript.PlaySFX("ClimbingDownLadder", default(Vector3), 0.5f);
        // The target zone is the current zone plus the passed offset, e.g. 1200 + 3 = 1203; the
        // menus are closed after the coroutine has been started.
        StartCoroutine(SetActiveZoneDelay(currentZoneNumber + floorNumberPassedIn, 0, 0.01f, false, "", true, true, false, 0, false, true));

        closeAllMenus(true);
    }

    public void OpenSelectFloorLevelGUI() {
        // In zone 400 with at most one spider floor reached, the menu is skipped and the player
        // goes straight to zone 401.
        if (currentZoneNumber.Equals(400) && DeepestLevelReached_SpiderCaves <= 1) {
            SelectFloorLevelGUIRef.SetActive(false);
            ClickOnLadderFloorNumber(1); //can be skiped
        }
        else {
            closeAllMenus(false);
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);


            // Game state 900 is set while the floor menu is open; the inventory, player GUI, quest
            // display and pet GUI are hidden first.
            gameState = 900;
            SelectFloorLevelGUIRef.SetActive(true);
            SelectFloorLevelGUIRef.transform.GetChild(0).GetComponentInChildren<Scrollbar>().value = 1; //Reset the scrollbar position

            // Every floor button is hidden first, so a zone number not matched below leaves the
            // menu with no buttons.
            for (int i = 0; i < SelectFloorLevelGUI_PanelRef.transform.childCount; i++) {
                SelectFloorLevelGUI_PanelRef.transform.GetChild(i).transform.gameObject.SetActive(false);
            }

            if (currentZoneNumber.Equals(400)) {
                // Shows buttons 0 to N - 1; e.g. N = 3 shows floors 1 to 3. GetChild throws if N
                // is larger than the panel's child count, so each counter must not exceed the
                // number of buttons.
                for (int i = 0; i < DeepestLevelReached_SpiderCaves; i++) {
                    SelectFloorLevelGUI_PanelRef.transform.GetChild(i).transform.gameObject.SetActive(true);
                }
            }
            if (currentZoneNumber.Equals(1100)) {
                for (int i = 0; i < DeepestLevelReached_BeachCaves; i++) {
                    SelectFloorLevelGUI_PanelRef.transform.GetChild(i).transform.gameObject.SetActive(true);
                }
            }
            if (currentZoneNumber.Equals(1200)) {
                for (int i = 0; i < DeepestLevelReached_SlimeArea; i++) {
                    SelectFloorLevelGUI_PanelRef.transform.GetChild(i).transform.gameObject.SetActive(true);
                }
            }
            if (currentZoneNumber.Equals(1300)) {
                for (int i = 0; i < DeepestLevelReached_LavaArea; i++) {
                    SelectFloorLevelGUI_PanelRef.transform.GetChild(i).transform.gameObject.SetActive(true);
                }
            }
            if (currentZoneNumber.Equals(1400)) {
                for (int i = 0; i < DeepestLevelReached_FrozenCaves; i++) {
                    SelectFloorLevelGUI_PanelRef.transform.GetChild(i).transform.gameObject.SetActive(true);
                }
            }
            if (currentZoneNumber.Equals(1500)) {
                for (int i = 0; i < DeepestLevelReached_ForestCaves; i++) {
                    SelectFloorLevelGUI_PanelRef.transform.GetChild(i).transform.gameObject.SetActive(true);
                }
            }


        }
    }


    // Special Magnus's Performance...
    public IEnumerator MagnusFireworksDisplay_IEnumerator() {
        // Must be run through StartCoroutine for the waits to apply; it fires two fireworks after
        // each of 11 five-second waits, 22 in total, from 5 to 55 seconds.
        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

        yield return new WaitForSeconds(5);

        SpawnMagnusPerformanceFirework();
        SpawnMagnusPerformanceFirework();

    }
    void SpawnMagnusPerformanceFirework() {
        // Only x varies, by up to 3 units either way (183.41 to 189.41); the sound plays at the
        // same spot as the explosion.
        Vector3 locToSpawn = new Vector3(186.41f + UnityEngine.Random.Range(-3f, 3f), 4.91f, 47.94f);
        Instantiate(TinyBombExplosionAndFireworks, locToSpawn, Quaternion.identity);

        referenceAudioScript.PlaySFX("Firework", locToSpawn, 0.5f);
    }






    //-------------- Mia-Gong Cutscene ---------------------

    public void StartCutscene_MiaCutscene1() { //ummm this is just the first one


        if (!completed_Cutscene_MiaCutscene1) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            // The player is teleported and turned to rotation 1, unlike the lift scenes, which use
            // 0.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(36.2f, 0.922f, 23.1f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Naomi");
            MakeItSoNPCCanWalk("Mia");

            MakeNPCSwitchToZone("Naomi", "Lava Area Generated10 Zone", new Vector3(39.8f, 0.922f, 23.1f), true, false);
            // Mia stands 1.8 units from the player (38 vs 36.2) and is the NPC who is then sent
            // with dialog id 50501; Naomi is placed a further 1.8 units along x.
            MakeNPCSwitchToZone("Mia", "Lava Area Generated10 Zone", new Vector3(38f, 0.922f, 23.1f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Mia", new Vector3(38f, 0.922f, 23.1f), 50501);



            referenceAudioScript.PlaySong(35);



            completed_Cutscene_MiaCutscene1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }

    }





    //Ok well are we going to put all of the cutscenes in the class..? yes it looks like

    public void StartCutscene_PeachGemstoneFruitQuest1() { //ummm this is just the first one


        if (!completed_Cutscene_PeachGemstoneFruitQuest1) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // Instead of teleporting, the player is hidden by disabling the sprite on their first
            // child and hiding the torch and the first pet, if one exists.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false; //don't have a different way of turning off the character yet...
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Argus");
            MakeItSoNPCCanWalk("Rees");
            MakeItSoNPCCanWalk("Magnus");

            MakeNPCSwitchToZone("Argus", "Shop Zone", new Vector3(1059.85f, 10, 7.27f), true, false);
            MakeNPCSwitchToZone("Rees", "Shop Zone", new Vector3(1062, 10, 7.27f), true, false);
            // Magnus is placed at 1063.5 but sent to 1065, so he walks 1.5 units before the dialog
            // with id 50500.
            MakeNPCSwitchToZone("Magnus", "Shop Zone", new Vector3(1063.5f, 10f, 7.27f), true, true);


            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Magnus", new Vector3(1065f, 10, 7.27f), 50500);

            // Each NPC is turned by setting rotateTo and calling AlignRotation at once, so all
            // three face their marks when the fade ends.
            ReturnNPCStatsOfSpecificNPC("Magnus").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Magnus").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Argus").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Argus").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Rees").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Rees").animationRef.AlignRotation();

            referenceAudioScript.PlaySong(46);


            completed_Cutscene_PeachGemstoneFruitQuest1 = true;

            // The card is added by a coroutine that is started here, so the card is granted on
            // this call and not when the scene ends.
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Peach Gemstone", true));

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    public void StartCutscene_PeachGemstoneFruitQuest2() {
        //Technically these cutscenes can happen without seeing the other ones
        if (!completed_Cutscene_PeachGemstoneFruitQuest2) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false; //don't have a different way of turning off the character yet...
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Mr. Fuji");
            MakeItSoNPCCanWalk("Magnus");

            MakeNPCSwitchToZone("Mr. Fuji", "Beach Zone", new Vector3(224.9f, 52.748f, 21.77f), true, false);
            // Magnus is placed at his wander target, 1.3 units from Mr. Fuji along x.
            MakeNPCSwitchToZone("Magnus", "Beach Zone", new Vector3(223.6f, 52.748f, 21.77f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Magnus", new Vector3(223.6f, 52.748f, 21.77f), 50501);


            referenceAudioScript.PlaySong(31);

            ReturnNPCStatsOfSpecificNPC("Magnus").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Magnus").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Mr. Fuji").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Mr. Fuji").animationRef.AlignRotation();


            completed_Cutscene_PeachGemstoneFruitQuest2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    public void StartCutscene_PeachGemstoneFruitQuest3() {

        //Technically these cutscenes can happen without seeing the other ones
        if (!completed_Cutscene_PeachGemstoneFruitQuest3) {
            // The flag is set before any setup runs, so a call that reaches this method again
            // during setup finds it true and does nothing.
            completed_Cutscene_PeachGemstoneFruitQuest3 = true;
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false; //don't have a different way of turning off the character yet...
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Mr. Fuji");
            MakeItSoNPCCanWalk("Argus");
            MakeItSoNPCCanWalk("Magnus");

            MakeNPCSwitchToZone("Mr. Fuji", "Shop Zone", new Vector3(511.4f, 10, 3.56f), true, false);
            MakeNPCSwitchToZone("Argus", "Shop Zone", new Vector3(512.6f, 10, 2.56f), true, false);
            // Magnus starts and is sent to 510, with Mr. Fuji 1.4 units away and Argus a further
            // 1.2 units along x, one unit lower in z.
            MakeNPCSwitchToZone("Magnus", "Shop Zone", new Vector3(510f, 10f, 3.56f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Magnus", new Vector3(510f, 10, 3.56f), 50502);

            referenceAudioScript.PlaySong(52);


            RotateNPC("Mr. Fuji", 1);
            RotateNPC("Argus", 0);
            RotateNPC("Magnus", 1);

            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    public void StartCutscene_PeachGemstoneFruitQuest4() {

        //Technically these cutscenes can happen without seeing the other ones
        if (!completed_Cutscene_PeachGemstoneFruitQuest4) {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false; //don't have a different way of turning off the character yet...
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0) {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Stanley");
            MakeItSoNPCCanWalk("Magnus");

            MakeNPCSwitchToZone("Stanley", "Junction Zone", new Vector3(81.05f, 0f, 18.8f), true, false);
            MakeNPCSwitchToZone("Magnus", "Junction Zone", new Vector3(79.45f, 0f, 18.8f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Magnus", new Vector3(79.45f, 0f, 18.8f), 50503);

            // Stanley's pet is sent 1.4 units past Stanley along x, so it stands clear of Magnus,
            // who is 1.6 units away on the other side.
            MakePetFollowingNPCMoveToSpecificLocation("Stanley", new Vector3(82.45f, 0f, 18.9f));

            referenceAudioScript.PlaySong(31);


            RotateNPC("Stanley", 0);
            RotateNPC("Magnus", 1);

            completed_Cutscene_PeachGemstoneFruitQuest4 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }



}
