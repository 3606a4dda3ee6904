/*
 * Runs one-time scripted scenes for the Blueberry, Apple, Cherry and Lemon gemstone fruit quest
 * steps, and counts Icy Root items in the inventory slots. Each StartCutscene method runs its body
 * only while its own completed flag is false. The body follows one pattern: set the dialog game
 * state, set InACutscene, call MakeItSoNPCCantWalk with no argument and hide the skip button. It
 * then re-enables the named NPCs, moves them into a zone and sends one to a spot where it starts a
 * dialog with the player. Every body sets its flag, clears
 * dontTryToSwitchNPCLocation_AfterNextCutscene and calls FadeScreenOffThenOnForCutscene.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Pathfinding;
using UnityEngine;
using UnityEngine.UI; 
using TMPro;
using MoreMountains.Feedbacks;
using KinematicCharacterController;
 

public partial class Inventory : MonoBehaviour
{

    // Put the cutscene related stuff in here 

         
    public bool completed_Cutscene_AppleGemstoneFruitQuest1;
    /// <summary>
    /// There is one flag per quest cutscene. The matching StartCutscene method runs only while its
    /// flag is false and sets it to true inside that body, so any later call does nothing until
    /// something clears the flag. As public fields they are serialized by Unity and can be set from
    /// the inspector.
    /// </summary>
    public bool completed_Cutscene_BlueberryGemstoneFruitQuest4;
    public bool completed_Cutscene_BlueberryGemstoneFruitQuest5;
    public bool completed_Cutscene_BlueberryGemstoneFruitQuest6;
    public bool completed_Cutscene_AppleGemstoneFruitQuest2;
    /// <summary>
    /// Private flag set to true at the end of the Apple quest 2 and quest 3 cutscenes, after their
    /// fade call. No other method here sets or reads it.
    /// </summary>
    bool doDestroyNPCLocationEventsAndReset_ForVincentHiding_AfterCutscene;
    public bool completed_Cutscene_AppleGemstoneFruitQuest3; 
    public bool completed_Cutscene_AppleGemstoneFruitQuest4;
    public bool completed_Cutscene_AppleGemstoneFruitQuest5;
    public bool completed_Cutscene_AppleGemstoneFruitQuest6;
    public bool completed_Cutscene_AppleGemstoneFruitQuest7;
    public bool completed_Cutscene_CherryGemstoneFruitQuest1;
    public bool completed_Cutscene_CherryGemstoneFruitQuest2;
    public bool completed_Cutscene_CherryGemstoneFruitQuest4;
    public bool completed_Cutscene_CherryGemstoneFruitQuest5;
    public bool completed_Cutscene_CherryGemstoneFruitQuest6;
    public bool completed_Cutscene_CherryGemstoneFruitQuest7;
    public bool completed_Cutscene_LemonGemstoneFruitQuest1;



    /// <summary>
    /// Stages Rufus and Rose in OtherFarm Zone at the same z, 1.3 units apart on x (88.30 and 87).
    /// Rose then wanders to her own placement point and starts the dialog with 50500. Like the
    /// other Blueberry scenes, it neither hides nor moves the player, torch or pet.
    /// </summary>
    public void StartCutscene_BlueberryGemstoneFruitQuest4()
    {
        if (completed_Cutscene_BlueberryGemstoneFruitQuest4 == false)
        {
            // This is the prologue shared by every cutscene here. The per-name MakeItSoNPCCanWalk
            // calls below run after the argument-less MakeItSoNPCCantWalk, so they act on whatever
            // state that call leaves; keep that order when editing.
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Rose");
            // Only the NPC that later starts the dialog gets the extra trailing true, and its
            // wander target below repeats this same point.
            MakeNPCSwitchToZone("Rufus", "OtherFarm Zone", new Vector3(88.30f, 0f, 6.65f), true);
            MakeNPCSwitchToZone("Rose", "OtherFarm Zone", new Vector3(87f, 0f, 6.65f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rose", new Vector3(87f, 0f, 6.65f), 50500);
            // Song 31 is used by all three Blueberry scenes.
            referenceAudioScript.PlaySong(31);

            // In all three Blueberry scenes, the partner on the larger x gets 0 and the other gets
            // 1.
            RotateNPC("Rufus", 0);
            RotateNPC("Rose", 1);

            // The flag is set before the fade call, so the guard is already closed when the fade
            // begins.
            completed_Cutscene_BlueberryGemstoneFruitQuest4 = true;
            // Every cutscene start resets this to false, paired with
            // canSwitchNPCLocation_AfterCutsceneVSRegularDialog being set to true in the prologue.
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Same staging as Blueberry quest 4, with Bradley and Byron in Town Zone 1.5 units apart on x
    /// (295.90 and 294.40). Byron wanders to his placement point and starts the dialog with 50504.
    /// </summary>
    public void StartCutscene_BlueberryGemstoneFruitQuest5()
    {
        if (completed_Cutscene_BlueberryGemstoneFruitQuest5 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            MakeItSoNPCCanWalk("Bradley");
            MakeItSoNPCCanWalk("Byron");
            MakeNPCSwitchToZone("Bradley", "Town Zone", new Vector3(295.90f, 0f, 21.77f), true);
            MakeNPCSwitchToZone("Byron", "Town Zone", new Vector3(294.40f, 0f, 21.77f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Byron", new Vector3(294.40f, 0f, 21.77f), 50504);
            referenceAudioScript.PlaySong(31);

            RotateNPC("Bradley", 0);
            RotateNPC("Byron", 1);

            completed_Cutscene_BlueberryGemstoneFruitQuest5 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Rose and Byron are placed in Forest Zone, 1.5 units apart on x (126.72 and 125.22), with
    /// Byron starting the dialog with 50505. This final Blueberry scene also removes the Blueberry
    /// Gemstone card and then runs the lava crab boss check.
    /// </summary>
    public void StartCutscene_BlueberryGemstoneFruitQuest6()
    {
        if (completed_Cutscene_BlueberryGemstoneFruitQuest6 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Byron");
            MakeNPCSwitchToZone("Rose", "Forest Zone", new Vector3(126.72f, 0f, 49.21f), true);
            MakeNPCSwitchToZone("Byron", "Forest Zone", new Vector3(125.22f, 0f, 49.21f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Byron", new Vector3(125.22f, 0f, 49.21f), 50505);
            referenceAudioScript.PlaySong(31);

            RotateNPC("Rose", 0);
            RotateNPC("Byron", 1);

            // The card is removed before the flag is set and before the boss check at the end.
            DestroySpecificActiveCard("Blueberry Gemstone");

            completed_Cutscene_BlueberryGemstoneFruitQuest6 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            // Runs last, after the Blueberry Gemstone card is destroyed and the flag is set, so
            // whatever it inspects already reflects both.
            LavaCrabBoss_CheckForQuestCardAfterGemstones();
        }
    }

    /// <summary>
    /// First Apple scene: it hides the player and brings Vincent and Brianna into Shop Zone at
    /// height 10. Brianna is placed at x 303.9 but sent to 304.3, so unlike most scenes here her
    /// wander target is 0.4 units past her placement point. She then starts the dialog with 50500,
    /// the same value the Blueberry quest 4 scene passes.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest1()
    {
        if (completed_Cutscene_AppleGemstoneFruitQuest1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            // Child 0 of the player object must carry a SpriteRenderer. Only that renderer is
            // disabled, while the torch object is deactivated as a whole.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            // The pet container may have no children, and Transform.GetChild(0) throws when there
            // is none, so this check keeps a player without a pet from breaking the cutscene. Only
            // the first pet is hidden.
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Vincent");
            MakeNPCSwitchToZone("Vincent", "Shop Zone", new Vector3(302.5f, 10f, 15f), true);
            MakeNPCSwitchToZone("Brianna", "Shop Zone", new Vector3(303.9f, 10f, 15f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(304.3f, 10f, 15f), 50500);
            referenceAudioScript.PlaySong(28);

            // Here Brianna, on the larger x, gets 1 and Vincent gets 0, the reverse of the
            // Blueberry scenes.
            RotateNPC("Brianna", 1);
            RotateNPC("Vincent", 0); 

            completed_Cutscene_AppleGemstoneFruitQuest1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Only Brianna is staged, in Shop Zone at height 18, with the player hidden as in quest 1. No
    /// RotateNPC call is made, and the method ends by setting
    /// doDestroyNPCLocationEventsAndReset_ForVincentHiding_AfterCutscene.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest2()
    {
        if (completed_Cutscene_AppleGemstoneFruitQuest2 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 
            MakeItSoNPCCanWalk("Brianna");
            MakeNPCSwitchToZone("Brianna", "Shop Zone", new Vector3(289.10f, 18f, 11.8f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(289.10f, 18f, 11.8f), 50501);
            referenceAudioScript.PlaySong(53);
            
            completed_Cutscene_AppleGemstoneFruitQuest2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
            // Set after the fade call, unlike the completed flag; quest 3 sets it the same way.
            doDestroyNPCLocationEventsAndReset_ForVincentHiding_AfterCutscene = true;
        }
    }

    /// <summary>
    /// Vincent goes to a separate Town Zone spot at (202.09, 5, 57.22), about 15.7 units away on x
    /// and 28.4 on z from Thomas and Brianna. Those two stand 1.4 apart at height 4, and Brianna
    /// starts the dialog with 50502.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest3()
    { 
        if (completed_Cutscene_AppleGemstoneFruitQuest3 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);


            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Vincent");
            // Vincent is enabled and moved before Brianna and Thomas, and without the trailing
            // true.
            MakeNPCSwitchToZone("Vincent", "Town Zone", new Vector3(202.09f, 5f, 57.22f), true);
            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Thomas");
            MakeNPCSwitchToZone("Thomas", "Town Zone", new Vector3(186.40f, 4f, 28.80f), true);
            MakeNPCSwitchToZone("Brianna", "Town Zone", new Vector3(185f, 4f, 28.80f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(185f, 4f, 28.80f), 50502);
            referenceAudioScript.PlaySong(28);
            
            completed_Cutscene_AppleGemstoneFruitQuest3 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
            doDestroyNPCLocationEventsAndReset_ForVincentHiding_AfterCutscene = true;
        }
    }

    /// <summary>
    /// Five NPCs are placed in a tight Town Zone cluster spanning x 185.71 to 189.31 and z 30.92 to
    /// 32.42. Brianna is passed last, with the trailing true, and starts the dialog with 50503. The
    /// player is hidden and no NPC is rotated.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest4()
    {
        if (completed_Cutscene_AppleGemstoneFruitQuest4 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Thomas");
            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Magnus");
            MakeItSoNPCCanWalk("Phillip");
            MakeItSoNPCCanWalk("Brianna");
            MakeNPCSwitchToZone("Thomas", "Town Zone", new Vector3(186.21f, 4f, 32.42f), true);
            MakeNPCSwitchToZone("Taru", "Town Zone", new Vector3(185.71f, 4f, 31.92f), true);
            MakeNPCSwitchToZone("Magnus", "Town Zone", new Vector3(187.81f, 4f, 31.42f), true);
            MakeNPCSwitchToZone("Phillip", "Town Zone", new Vector3(187.01f, 4f, 30.92f), true);
            MakeNPCSwitchToZone("Brianna", "Town Zone", new Vector3(189.31f, 4f, 31.42f), true, true);
           
            MakePetFollowingNPCMoveToSpecificLocation("Phillip", new Vector3(0, 10f, 0));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(189.31f, 4f, 31.42f), 50503);
            referenceAudioScript.PlaySong(52);
            
            completed_Cutscene_AppleGemstoneFruitQuest4 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Six NPCs gather in Junction Zone at y 0. Brianna, passed last with the trailing true, starts
    /// the dialog with 50504. This scene also moves Phillip's pet and is the only scene here that
    /// calls TurnOffTreesForCutscene.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest5()
    {
        if (completed_Cutscene_AppleGemstoneFruitQuest5 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Thomas");
            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Magnus");
            MakeItSoNPCCanWalk("Phillip");
            MakeItSoNPCCanWalk("Vincent");
            MakeItSoNPCCanWalk("Brianna");
            MakeNPCSwitchToZone("Thomas", "Junction Zone", new Vector3(208.50f, 0f, 28.30f), true);
            MakeNPCSwitchToZone("Taru", "Junction Zone", new Vector3(209.50f, 0f, 29.30f), true);
            MakeNPCSwitchToZone("Magnus", "Junction Zone", new Vector3(210.50f, 0f, 27.8f), true);
            MakeNPCSwitchToZone("Phillip", "Junction Zone", new Vector3(211.30f, 0f, 27.30f), true);
            MakeNPCSwitchToZone("Vincent", "Junction Zone", new Vector3(205.40f, 0f, 29.30f), true);
            MakeNPCSwitchToZone("Brianna", "Junction Zone", new Vector3(207f, 0f, 29.30f), true, true);
            // The pet target (211.22, 1.02, 31.60) is 0.08 lower on x than Phillip, 1.02 higher,
            // and 4.3 further on z.
            MakePetFollowingNPCMoveToSpecificLocation("Phillip", new Vector3(211.22f, 1.02f, 31.60f));

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(207f, 0f, 29.30f), 50504);
            referenceAudioScript.PlaySong(28);
            TurnOffTreesForCutscene();
            
            completed_Cutscene_AppleGemstoneFruitQuest5 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Roger and Brianna are placed in Shop Zone at height 18, 1.7 apart on x (290.68 and 288.98).
    /// Roger gets the wander call that takes a zone and a second position but starts no dialog,
    /// while Brianna's call starts the dialog with 50505. Roger's pet is then sent 1 unit past him
    /// on x.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest6()
    {
        if (completed_Cutscene_AppleGemstoneFruitQuest6 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Roger");
            MakeNPCSwitchToZone("Roger", "Shop Zone", new Vector3(290.680020f, 18f, 13.920000f), true);
            MakeNPCSwitchToZone("Brianna", "Shop Zone", new Vector3(288.98000f, 18f, 13.92f), true, true);
            MakeNPCWanderToSpecificLocation("Roger", new Vector3(290.680020f, 18f, 13.920000f), "Shop Zone", new Vector3(290.680020f, 18f, 13.920000f)); //no dialog
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(288.98000f, 18f, 13.92f), 50505);
            MakePetFollowingNPCMoveToSpecificLocation("Roger", new Vector3(291.680020f, 18f, 13.92f));
            referenceAudioScript.PlaySong(37);

            
            completed_Cutscene_AppleGemstoneFruitQuest6 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Last Apple scene: the player is not hidden but moved to (78.07, 10.76, 35.50) and turned to
    /// 0. Brianna stands 1.4 lower on x at the same height and z and is turned to 1, and the Apple
    /// Gemstone card is removed.
    /// </summary>
    public void StartCutscene_AppleGemstoneFruitQuest7()
    {
        if (completed_Cutscene_AppleGemstoneFruitQuest7 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            // The move goes through the KinematicCharacterMotor's SetPosition rather than
            // transform.position, since the motor keeps its own position and drives the transform
            // from it.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(78.07f, 10.76f, 35.50f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
              
           
            MakeItSoNPCCanWalk("Brianna");
            MakeNPCSwitchToZone("Brianna", "Farm Zone", new Vector3(76.67f, 10.76f, 35.50f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(76.67f, 10.76f, 35.50f), 50506);
            referenceAudioScript.PlaySong(32);

            RotateNPC("Brianna", 1);
 
            // The card is removed before the flag and fade, as the Blueberry and Cherry final
            // scenes do with their own gemstones.
            DestroySpecificActiveCard("Apple Gemstone");
            completed_Cutscene_AppleGemstoneFruitQuest7 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// First Cherry scene: the player is hidden and four NPCs are placed in NPC Homes Zone between
    /// x 1507.4 and 1511.4. Kyoko starts the dialog with 50500. Rotations are written straight to
    /// each NPC's animationRef instead of through RotateNPC, and the Cherry Gemstone card is
    /// granted through a coroutine.
    /// </summary>
    public void StartCutscene_CherryGemstoneFruitQuest1()
    {
        if (completed_Cutscene_CherryGemstoneFruitQuest1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Sakura");
            MakeItSoNPCCanWalk("Tsuyoshi");
            MakeItSoNPCCanWalk("Kaho");
            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Sakura", "NPC Homes Zone", new Vector3(1507.40f, 10f, 6.11f), true);
            MakeNPCSwitchToZone("Tsuyoshi", "NPC Homes Zone", new Vector3(1511.40f, 10f, 7f), true);
            MakeNPCSwitchToZone("Kaho", "NPC Homes Zone", new Vector3(1510f, 10f, 6f), true);
            MakeNPCSwitchToZone("Kyoko", "NPC Homes Zone", new Vector3(1508.60f, 10f, 6.49f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(1508.60f, 10f, 6.49f), 50500);
            
            // AlignRotation is called right after rotateTo is written, so the new value is in
            // place when it runs. Each line looks the NPC up again through
            // ReturnNPCStatsOfSpecificNPC. Sakura gets 1 and the other three get 0.
            ReturnNPCStatsOfSpecificNPC("Sakura").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Sakura").animationRef.AlignRotation();

            ReturnNPCStatsOfSpecificNPC("Kyoko").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Kyoko").animationRef.AlignRotation();

            ReturnNPCStatsOfSpecificNPC("Tsuyoshi").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Tsuyoshi").animationRef.AlignRotation();

            ReturnNPCStatsOfSpecificNPC("Kaho").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Kaho").animationRef.AlignRotation();

            referenceAudioScript.PlaySong(39);
            // StartCoroutine returns once the coroutine first yields, so the card may be added on
            // a later frame, after the flag and fade below have already run.
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Cherry Gemstone", true));
            completed_Cutscene_CherryGemstoneFruitQuest1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }


    /// <summary>
    /// Only Kyoko is staged, in Shop Zone at height 18, with the player hidden and the same song
    /// number as Cherry quest 1. No rotation is applied.
    /// </summary>
    public void StartCutscene_CherryGemstoneFruitQuest2()
    {
        if (completed_Cutscene_CherryGemstoneFruitQuest2 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Shop Zone", new Vector3(298.40f, 18f, 15.54f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(298.40f, 18f, 15.54f), 50501);
            referenceAudioScript.PlaySong(39);
            
            completed_Cutscene_CherryGemstoneFruitQuest2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }




    /// <summary>
    /// Mr. Fuji and Kyoko are placed in Forest2 Zone at the same z, 1.72 apart on x (102.81 and
    /// 101.09), and Kyoko starts the dialog with 50502. As in Cherry quest 1, rotations go straight
    /// through animationRef: Kyoko gets 1 and Mr. Fuji gets 0.
    /// </summary>
    public void StartCutscene_CherryGemstoneFruitQuest4()
    {
        if (completed_Cutscene_CherryGemstoneFruitQuest4 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Mr. Fuji");
            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Mr. Fuji", "Forest2 Zone", new Vector3(102.81f, 10f, 47.297f), true);
            MakeNPCSwitchToZone("Kyoko", "Forest2 Zone", new Vector3(101.09f, 10f, 47.297f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(101.09f, 10f, 47.297f), 50502);
            
             ReturnNPCStatsOfSpecificNPC("Kyoko").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Kyoko").animationRef.AlignRotation();

            ReturnNPCStatsOfSpecificNPC("Mr. Fuji").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Mr. Fuji").animationRef.AlignRotation();

            referenceAudioScript.PlaySong(39);
            
            completed_Cutscene_CherryGemstoneFruitQuest4 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Kyoko and Sayaka are placed in Forest3 Zone at height 40, 2 apart on x (154.19 and 156.19).
    /// Only Kyoko's wander call starts a dialog, with 50503, and RotateNPC turns her to 1 and
    /// Sayaka to 0.
    /// </summary>
    public void StartCutscene_CherryGemstoneFruitQuest5()
    {
        if (completed_Cutscene_CherryGemstoneFruitQuest5 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 
 
            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Forest3 Zone", new Vector3(154.19f, 40f, 11.54f), true, true);

            MakeItSoNPCCanWalk("Sayaka");
            // Sayaka gets the same trailing true as Kyoko. In every other scene with more than one
            // NPC, only the NPC that starts the dialog does.
            MakeNPCSwitchToZone("Sayaka", "Forest3 Zone", new Vector3(156.19f, 40f, 11.54f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(154.19f, 40f, 11.54f), 50503);

            referenceAudioScript.PlaySong(39);

            RotateNPC("Kyoko", 1);
            RotateNPC("Sayaka", 0);
            
            completed_Cutscene_CherryGemstoneFruitQuest5 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Only Kyoko is staged, in Forest3 Zone at (170.04, 40, 1.30), about 15.85 further on x than
    /// her quest 5 spot. She starts the dialog with 50504, and this scene makes no PlaySong call
    /// and applies no rotation.
    /// </summary>
    public void StartCutscene_CherryGemstoneFruitQuest6()
    {
        if (completed_Cutscene_CherryGemstoneFruitQuest6 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            } 


            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Forest3 Zone", new Vector3(170.04f, 40f, 1.30f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(170.04f, 40f, 1.30f), 50504);
            
            completed_Cutscene_CherryGemstoneFruitQuest6 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }


    /// <summary>
    /// Final Cherry scene: Kyoko is placed at the same Farm Zone point Brianna uses in Apple quest
    /// 7, (76.67, 10.76, 35.50). The player is only turned to 0, not moved or hidden. The scene
    /// removes the Cherry Gemstone card and then runs the slime boss check.
    /// </summary>
    public void StartCutscene_CherryGemstoneFruitQuest7()
    {
        if (completed_Cutscene_CherryGemstoneFruitQuest7 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
 
            MakeItSoNPCCanWalk("Kyoko");
            MakeNPCSwitchToZone("Kyoko", "Farm Zone", new Vector3(76.67f, 10.76f, 35.50f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyoko", new Vector3(76.67f, 10.76f, 35.50f), 50505);

            referenceAudioScript.PlaySong(54);
            
            DestroySpecificActiveCard("Cherry Gemstone");
            completed_Cutscene_CherryGemstoneFruitQuest7 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            // Runs last, after the card is destroyed and the flag is set, matching the lava crab
            // check at the end of Blueberry quest 6.
            SlimeBoss_CheckForQuestCardAfterGemstones();
        }
    }



    /// <summary>
    /// Sums stackAmt over every inventory slot whose first child's ItemData name contains "Icy
    /// Root" and does not contain "Seeds". For example, slots holding Icy Root x3, Icy Root Seeds
    /// x5, nothing, and Icy Root x2 give 3 + 2 = 5. Returns 0 when there are no slots or none
    /// match.
    /// </summary>
    public int CountIcyRootsInInventory()
    {
        int total = 0;
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            // Empty slots have no child and are skipped. Only child 0 of an occupied slot is read,
            // and it must carry ItemData.
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                var currentCard = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();
                // string.Contains is ordinal and case-sensitive, so "icy root" would not match.
                // Any name containing "Icy Root" anywhere counts unless it also contains "Seeds".
                if (currentCard.itemName.Contains("Icy Root") && currentCard.itemName.Contains("Seeds") == false)
                {
                    total += currentCard.stackAmt;
                }
            }
        }
        return total;
    }

    /// <summary>
    /// Moves the player to (4006.25, 10, 13.03), turned to 0, and places Simon in Shop Zone 2 lower
    /// on x, turned to 1. Simon starts the dialog with 50500. As in Cherry quest 1, the Lemon
    /// Gemstone card is granted through a coroutine, and this is the only scene here with no
    /// PlaySong call.
    /// </summary>
    public void StartCutscene_LemonGemstoneFruitQuest1()
    {
         if (completed_Cutscene_LemonGemstoneFruitQuest1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
             
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(4006.25f, 10f, 13.03f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Simon");
            MakeNPCSwitchToZone("Simon", "Shop Zone", new Vector3(4004.25f, 10f, 13.03f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Simon", new Vector3(4004.25f, 10f, 13.03f), 50500);

            // Simon is turned through animationRef directly: rotateTo is written first, then
            // AlignRotation is called, each after a fresh lookup.
            ReturnNPCStatsOfSpecificNPC("Simon").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Simon").animationRef.AlignRotation();

            StartCoroutine(AddSpecificCard_IEnumerator(1, "Lemon Gemstone", true));
            completed_Cutscene_LemonGemstoneFruitQuest1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }

  
}
