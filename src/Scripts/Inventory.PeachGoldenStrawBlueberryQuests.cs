using System;
using System.Collections;//ienumerator
using System.Collections.Generic; //dictionary, list, hashset
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;//Scenes


using MoreMountains.Feedbacks;//User Interface Feedback



using Random=UnityEngine.Random; //Had to do this to avoid having an error with MoreMountains where it says Random is both a part of System and UnityEngine

public partial class Inventory : MonoBehaviour{
	/// <summary>
	/// Child order is fixed. Children 0 to 24 are the standing spots for the Peach quest 5 concert
	/// cast, and child 25 holds the camera pose, so this transform needs at least 26 children.
	/// Child 20 is Mia's spot and stays unused unless the Lava Crab boss is beaten.
	/// </summary>
	public Transform MagnusPreformanceNPCLocations;
	public bool canSwitchNPCLocation_AfterCutsceneVSRegularDialog = false;
	public bool dontTryToSwitchNPCLocation_AfterNextCutscene = false;
    /// <summary>
    /// Each completed_Cutscene_ flag is the once-only guard for its StartCutscene_ method. Once it
    /// is true, a repeat call does nothing.
    /// </summary>
    public bool completed_Cutscene_BlueberryGemstoneFruitQuest1 = false;
    public GameObject NotInTownFestivalsRef;
    public bool completed_Cutscene_PeachGemstoneFruitQuest5 = false;
    public bool completed_Cutscene_PeachGemstoneFruitQuest6 = false;
    /// <summary>
    /// Each In_ flag is set true together with its matching completed flag. Nothing here sets it
    /// back to false.
    /// </summary>
    public bool In_Cutscene_PeachGemstoneFruitQuest5 = false;
    public bool In_Cutscene_PeachGemstoneFruitQuest6 = false;
    public bool completed_DefeatedLavaCrabBoss = false;
    public GameObject MagnusConcertRef;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuestZ = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuestA = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuest0 = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuest1 = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuest2 = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuest3 = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuest4 = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuest5 = false;
    public bool completed_Cutscene_GoldenStrawGemstoneFruitQuest6 = false;
    public bool completed_Cutscene_BlueberryGemstoneFruitQuest2 = false;
    public bool completed_Cutscene_BlueberryGemstoneFruitQuest3 = false;
    


#region Cutscenes
    /// <summary>
    /// Peach quest 5 concert. It hides the festival object, shows the concert, and places 24
    /// townsfolk on spots 0 to 24 (plus Mia on 20 after the Lava Crab boss). Argus and Magnus go to
    /// fixed points, and Magnus then triggers dialog 50504.
    /// </summary>
    public void StartCutscene_PeachGemstoneFruitQuest5(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_PeachGemstoneFruitQuest5 == false){
            // Peach quest 5 switches this object off and MagnusConcertRef on. Peach quest 6
            // toggles neither object.
            NotInTownFestivalsRef.SetActive(false);
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            // This blanket call comes before the per-name MakeItSoNPCCanWalk calls, so only the
            // named cast moves. NPC and zone names are plain strings that must match exactly,
            // including "Mr. Fuji" with its period, and a typo is not caught at compile time.
            MakeItSoNPCCantWalk();
            InACutscene = true;
            // The skip button is hidden at the start of every cutscene here.
            SkipCutsceneButtonRef.SetActive(false);

            // In both Peach cutscenes the fade call comes before the player, camera and NPCs are
            // placed. Every other cutscene here calls FadeScreenOffThenOnForCutscene as its last
            // step, after all placement and flags.
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            MagnusConcertRef.SetActive(true);

            // The player is placed 2 units short of Magnus's x (184.17 against 186.17) and given
            // rotation 1, the value used for the smaller x.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(184.17f, 4, 38.15f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1); //Rotates sprite of player to spot

            // Both position and eulerAngles come from child 25, the one child not given to an NPC.
            SetSpecificCameraView_NotLocal(MagnusPreformanceNPCLocations.GetChild(25).position, MagnusPreformanceNPCLocations.GetChild(25).eulerAngles);


            MakeItSoNPCCanWalk("Byron");
            MakeItSoNPCCanWalk("Versailles");
            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Harold");
            MakeItSoNPCCanWalk("Simon");
            MakeItSoNPCCanWalk("Gertrude");
            MakeItSoNPCCanWalk("Thomas");
            MakeItSoNPCCanWalk("Mr. Fuji");
            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Tsuyoshi");
            MakeItSoNPCCanWalk("Mr. Mochi");
            MakeItSoNPCCanWalk("Pickle");
            MakeItSoNPCCanWalk("Winter");
            MakeItSoNPCCanWalk("Kaho");
            MakeItSoNPCCanWalk("Daphne");
            MakeItSoNPCCanWalk("Bradley");
            MakeItSoNPCCanWalk("Vincent");
            MakeItSoNPCCanWalk("Sakura");
            MakeItSoNPCCanWalk("Brianna"); //Spot 21
            MakeItSoNPCCanWalk("Eugene");
            MakeItSoNPCCanWalk("Kerrin");
            MakeItSoNPCCanWalk("Naomi");

            if(completed_DefeatedLavaCrabBoss){ //If player defeated Lava Crab, then Mia will now be in her original locating thus she is walkable
                MakeItSoNPCCanWalk("Mia");
            }

            MakeItSoNPCCanWalk("Argus");
            MakeItSoNPCCanWalk("Magnus");

            
            MakeNPCSwitchToZone("Byron", "Town Zone", MagnusPreformanceNPCLocations.GetChild(0).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Versailles", "Town Zone", MagnusPreformanceNPCLocations.GetChild(1).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Rufus", "Town Zone", MagnusPreformanceNPCLocations.GetChild(2).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Harold", "Town Zone", MagnusPreformanceNPCLocations.GetChild(3).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Simon", "Town Zone", MagnusPreformanceNPCLocations.GetChild(4).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Gertrude", "Town Zone", MagnusPreformanceNPCLocations.GetChild(5).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Thomas", "Town Zone", MagnusPreformanceNPCLocations.GetChild(6).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Mr. Fuji", "Town Zone", MagnusPreformanceNPCLocations.GetChild(7).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Penelope", "Town Zone", MagnusPreformanceNPCLocations.GetChild(8).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Camellia", "Town Zone", MagnusPreformanceNPCLocations.GetChild(9).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Taru", "Town Zone", MagnusPreformanceNPCLocations.GetChild(10).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Tsuyoshi", "Town Zone", MagnusPreformanceNPCLocations.GetChild(11).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Mr. Mochi", "Town Zone", MagnusPreformanceNPCLocations.GetChild(12).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Pickle", "Town Zone", MagnusPreformanceNPCLocations.GetChild(13).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Winter", "Town Zone", MagnusPreformanceNPCLocations.GetChild(14).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Kaho", "Town Zone", MagnusPreformanceNPCLocations.GetChild(15).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Daphne", "Town Zone", MagnusPreformanceNPCLocations.GetChild(16).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Bradley", "Town Zone", MagnusPreformanceNPCLocations.GetChild(17).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Vincent", "Town Zone", MagnusPreformanceNPCLocations.GetChild(18).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Sakura", "Town Zone", MagnusPreformanceNPCLocations.GetChild(19).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            // Index 20 is skipped here because it belongs to Mia below; renumbering these calls
            // would put Brianna on Mia's spot.
            MakeNPCSwitchToZone("Brianna", "Town Zone", MagnusPreformanceNPCLocations.GetChild(21).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true); //spot 21
            MakeNPCSwitchToZone("Eugene", "Town Zone", MagnusPreformanceNPCLocations.GetChild(22).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Kerrin", "Town Zone", MagnusPreformanceNPCLocations.GetChild(23).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Naomi", "Town Zone", MagnusPreformanceNPCLocations.GetChild(24).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);

            if(completed_DefeatedLavaCrabBoss){
                // Must stay under the same condition as Mia's MakeItSoNPCCanWalk call above.
                // Moving her without that call, or enabling her without moving her, leaves the two
                // steps out of step.
                MakeNPCSwitchToZone("Mia", "Town Zone", MagnusPreformanceNPCLocations.GetChild(20).transform.position, canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            }
            MakeNPCSwitchToZone("Argus", "Town Zone", new Vector3(173.3f, 4f, 25.94f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Magnus", "Town Zone", new Vector3(186.17f, 4.92f, 44.98f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            // Magnus triggers the dialog but, unlike the dialog NPCs in the other cutscenes, he is
            // switched with Dont_Need_ToWaitForYPos false. The wander target matches his switch
            // target exactly.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Magnus", new Vector3(186.17f, 4.92f, 44.98f), dialogNumber: 50504);
            
	        completed_Cutscene_PeachGemstoneFruitQuest5 = true; //To only do this cutscene once
            In_Cutscene_PeachGemstoneFruitQuest5 = true;
	        // Only the two Peach cutscenes set this true. Every other cutscene here sets it false,
	        // so whichever cutscene started last decides its value.
	        dontTryToSwitchNPCLocation_AfterNextCutscene = true; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            // The point passed here is (186.11, 4, 40.86), which is 4.12 units short of Magnus's
            // spot on z (44.98 minus 40.86). It runs only after every NPC has been given its
            // target.
            RotateNPCsWithRandomIdleCounter(new Vector3(186.11f, 4, 40.86f));
        }
    }




    /// <summary>
    /// Peach quest 6. It moves eight townsfolk around Magnus's spot, puts Argus beside the player,
    /// and has Magnus trigger dialog 50505. Unlike quest 5, it sets no camera view and leaves the
    /// concert objects as they are.
    /// </summary>
    public void StartCutscene_PeachGemstoneFruitQuest6(){ //Magnus Fake-Out
        if(completed_Cutscene_PeachGemstoneFruitQuest6 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();


            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(174.900010f, 4, 25.94f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0); //Rotates sprite of player to spots


            MakeItSoNPCCanWalk("Byron");
            MakeItSoNPCCanWalk("Versailles");
            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Harold");
            MakeItSoNPCCanWalk("Simon");
            MakeItSoNPCCanWalk("Gertrude");
            MakeItSoNPCCanWalk("Thomas");
            MakeItSoNPCCanWalk("Mr. Fuji");
            MakeItSoNPCCanWalk("Argus");
            MakeItSoNPCCanWalk("Magnus");
            

            MakeNPCSwitchToZone("Byron", "Town Zone", new Vector3(185.369995f, 4, 42.150002f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Versailles", "Town Zone", new Vector3(187.669998f, 4, 40.950001f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Rufus", "Town Zone", new Vector3(184.169998f, 4, 41.950001f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Harold", "Town Zone", new Vector3(188.669998f, 4, 40.350002f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Simon", "Town Zone", new Vector3(190.669998f, 4, 39.350002f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Gertrude", "Town Zone", new Vector3(183.169998f, 4, 40.050003f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Thomas", "Town Zone", new Vector3(189.470001f, 4, 38.350002f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Mr. Fuji", "Town Zone", new Vector3(182.770004f, 4, 37.050003f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);

            // Argus is the only NPC here switched with Dont_Need_ToWaitForYPos true, yet Magnus
            // triggers the dialog. This is the same point as Argus's quest 5 spot, (173.3, 4,
            // 25.94). The player is placed at x 174.9, which is 1.6 units away on the same z.
            MakeNPCSwitchToZone("Argus", "Town Zone", new Vector3(173.300003f, 4, 25.940000f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Magnus", "Town Zone", new Vector3(186.17f, 4.92f, 44.98f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            // Dialog numbers are not unique to one cutscene. 50505 is also passed with Aderly in
            // Golden Straw quest 5, and 50500 with Finn, Noela, Mia and Byron.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Magnus", new Vector3(186.17f, 4.92f, 44.98f), dialogNumber: 50505);


            referenceAudioScript.PlaySong(46);
            DestroySpecificActiveCard("Peach Gemstone"); //Player purchased fruit from Mr. Mochi, so it can be removed from the card menu (cards still stay in inventory, but block player from seeing which objectives have been completed, which doesn't feel as rewarding since you can't see that you've completed something)

	        completed_Cutscene_PeachGemstoneFruitQuest6 = true; //To only do this cutscene once
            In_Cutscene_PeachGemstoneFruitQuest6 = true;
	        dontTryToSwitchNPCLocation_AfterNextCutscene = true; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.
            

            // Runs after the Peach Gemstone card is removed and the completed flag is set, so both
            // changes are already in place when it runs.
            LavaCrabBoss_CheckForQuestCardAfterGemstones();
        }
    }














    public void StartCutscene_GoldenStrawGemstoneFruitQuestZ(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuestZ == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            // Freezes every NPC first; the per-name calls below re-enable only this scene's cast.
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // Every spot in this scene is an offset from this point, so moving it moves the whole
            // group. Player (140, 36, 89.17), Bradley (142.2, 36, 88.87), Finn (144, 36, 89.17),
            // Thomas (146.3, 36, 89.17), Pickle (149, 36, 89.17).
            Vector3 tempCmdHolder = new Vector3(144f, 36f, 89.17f);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(tempCmdHolder + new Vector3(-4f, 0, 0));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1); //Rotates sprite of player to spots



            MakeItSoNPCCanWalk("Bradley");
            MakeItSoNPCCanWalk("Finn");
            MakeItSoNPCCanWalk("Thomas");
            MakeItSoNPCCanWalk("Pickle");

            
            //These 3 need to resume walking once the scene is done
            MakeNPCSwitchToZone("Pickle", "Mountain2 Zone", tempCmdHolder + new Vector3(5f, 0, 0), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Bradley", "Mountain2 Zone", tempCmdHolder + new Vector3(-1.8f, 0, -0.3f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Thomas", "Mountain2 Zone", tempCmdHolder + new Vector3(2.3f, 0, 0), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);

            MakeNPCSwitchToZone("Finn", "Mountain2 Zone", tempCmdHolder + new Vector3(0, 0, 0), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            // The wander target equals Finn's switch target above. The NPC who triggers the dialog
            // is the one switched with Dont_Need_ToWaitForYPos true. This pattern holds in every
            // Golden Straw and Blueberry cutscene.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Finn", tempCmdHolder + new Vector3(0, 0, 0), dialogNumber: 50500);

            // In every cutscene here the NPC at the larger x gets rotation 0 and the one at the
            // smaller x gets 1. For example, Pickle at x 149 gets 0 and Bradley at x 142.2 gets 1;
            // Thomas at 146.3 gets 0 and Finn at 144 gets 1. Change a rotation whenever a spot
            // crosses another's x.
            RotateNPC("Pickle", 0);
            RotateNPC("Bradley", 1);
            RotateNPC("Thomas", 0);
            RotateNPC("Finn", 1);

            referenceAudioScript.PlaySong(31);
            
	        completed_Cutscene_GoldenStrawGemstoneFruitQuestZ = true; //To only do this cutscene once
	        // Set false here, unlike the Peach cutscenes, even though this cutscene also moves
	        // NPCs with MakeNPCSwitchToZone.
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }































    public void StartCutscene_GoldenStrawGemstoneFruitQuestA(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuestA == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // Same base point as quest Z, with the player again at x 140. Mia goes to (142.2, 36,
            // 88.87), Noela to x 144, Naomi to x 146.3 and Roger to (147.3, 36, 89.47).
            Vector3 tempCmdHolder = new Vector3(144f, 36f, 89.17f);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(tempCmdHolder + new Vector3(-4f, 0, 0));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1); //Rotates sprite of player to spots



            MakeItSoNPCCanWalk("Mia");
            MakeItSoNPCCanWalk("Noela");
            MakeItSoNPCCanWalk("Naomi");
            MakeItSoNPCCanWalk("Roger");
            
            //These 3 need to resume walking once the scene is done
            MakeNPCSwitchToZone("Mia", "Mountain2 Zone", tempCmdHolder + new Vector3(-1.8f, 0, -0.3f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Naomi", "Mountain2 Zone", tempCmdHolder + new Vector3(2.3f, 0, 0), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Roger", "Mountain2 Zone", tempCmdHolder + new Vector3(3.3f, 0, 0.3f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);

            MakeNPCSwitchToZone("Noela", "Mountain2 Zone", tempCmdHolder + new Vector3(0, 0, 0), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Noela", tempCmdHolder + new Vector3(0, 0, 0), dialogNumber: 50502);
            
            referenceAudioScript.PlaySong(31);

	        completed_Cutscene_GoldenStrawGemstoneFruitQuestA = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }

    public void StartCutscene_GoldenStrawGemstoneFruitQuest0(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuest0 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // The player is not moved in this cutscene, so the Farm Zone spots are fixed points
            // independent of where the player is.
            MakeItSoNPCCanWalk("Mia");
            MakeItSoNPCCanWalk("Noela");
            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Mia", "Farm Zone", new Vector3(10.29f, 17f, 39.170002f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Naomi", "Farm Zone", new Vector3(6.29f, 17f, 39.470001f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Noela", "Farm Zone", new Vector3(7.79f, 17f, 39.270001f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Noela", new Vector3(7.79f, 17f, 39.270001f), dialogNumber: 50501);

            RotateNPC("Mia", 0);
            RotateNPC("Naomi", 1);
            RotateNPC("Noela", 1);

            referenceAudioScript.PlaySong(31);
            
	        completed_Cutscene_GoldenStrawGemstoneFruitQuest0 = true; //To only do this cutscene once
            // Started as a coroutine, so it runs alongside the rest of this method rather than
            // completing inside it. This is the card that Golden Straw quest 6 later takes off the
            // card menu.
            StartCoroutine(AddSpecificCard_IEnumerator(1f, "Golden Straw", true)); //Player gets info from cutscene (gets fruit quest info)
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }





    public void StartCutscene_GoldenStrawGemstoneFruitQuest1(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuest1 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // As in quest 0, the player keeps its current position. Mia and Noela are 1.6 units
            // apart on x (138.11 against 139.71).
            MakeItSoNPCCanWalk("Mia");
            MakeItSoNPCCanWalk("Noela");

            MakeNPCSwitchToZone("Mia", "Forest2 Zone", new Vector3(138.110001f, 14f, 67.55f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Noela", "Forest2 Zone", new Vector3(139.710007f, 14f, 67.55f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Noela", new Vector3(139.710007f, 14f, 67.55f), dialogNumber: 50500);
            referenceAudioScript.PlaySong(31);

            RotateNPC("Mia", 1);
            RotateNPC("Noela", 0);

	        completed_Cutscene_GoldenStrawGemstoneFruitQuest1 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }
    
    public void StartCutscene_GoldenStrawGemstoneFruitQuest2(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuest2 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);


            // The player sits 2 units short of Aderly on x (2408 against 2410), with the same y
            // and z. The player gets rotation 1 and Aderly gets 0.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(2408f, 10f, 1.78f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1); //Rotates sprite of player to spot




            MakeItSoNPCCanWalk("Aderly");

            MakeNPCSwitchToZone("Aderly", "NPC Homes2 Zone", new Vector3(2410, 10, 1.78f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Aderly", new Vector3(2410, 10, 1.78f), dialogNumber: 50502);

            referenceAudioScript.PlaySong(51);

            RotateNPC("Aderly", 0);

	        completed_Cutscene_GoldenStrawGemstoneFruitQuest2 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }


    public void StartCutscene_GoldenStrawGemstoneFruitQuest3(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuest3 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            ((Renderer)playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>()).enabled = false; //To disable player from being seen
            playerTorchRef.transform.gameObject.SetActive(false);
            // Only the first child of petsReference is hidden. With no pets the guard skips it,
            // and any pet past index 0 stays active. The sprite, torch and pet are not restored by
            // this method.
            if(petsReference.transform.childCount > 0){
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Munger");
            MakeItSoNPCCanWalk("Aderly");

            MakeNPCSwitchToZone("Munger", "Farm Zone", new Vector3(88.42f, 10, 38.3f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Aderly", "Farm Zone", new Vector3(85.92f, 10, 38.3f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Aderly", new Vector3(85.92f, 10, 38.3f), dialogNumber: 50503);
            
            referenceAudioScript.PlaySong(51);

            RotateNPC("Munger", 0);
            RotateNPC("Aderly", 1);

	        completed_Cutscene_GoldenStrawGemstoneFruitQuest3 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }





    public void StartCutscene_GoldenStrawGemstoneFruitQuest4(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuest4 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // The player is not moved. Gertrude and Aderly stand 2 units apart on x at the same y
            // and z.
            MakeItSoNPCCanWalk("Gertrude");
            MakeItSoNPCCanWalk("Aderly");

            MakeNPCSwitchToZone("Gertrude", "Town Zone", new Vector3(135f, 8, 38.18f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Aderly", "Town Zone", new Vector3(137, 8, 38.18f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Aderly", new Vector3(137, 8, 38.18f), dialogNumber: 50504);

            referenceAudioScript.PlaySong(51);


            RotateNPC("Gertrude", 1);
            RotateNPC("Aderly", 0);

	        completed_Cutscene_GoldenStrawGemstoneFruitQuest4 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }








    public void StartCutscene_GoldenStrawGemstoneFruitQuest5(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuest5 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // The player is not moved. Aderly stands 1.8 units from Noela on x (137.43 against
            // 139.23).
            MakeItSoNPCCanWalk("Noela");
            MakeItSoNPCCanWalk("Aderly");

            MakeNPCSwitchToZone("Noela", "Forest2 Zone", new Vector3(139.23f, 14f, 66.85f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Aderly", "Forest2 Zone", new Vector3(137.43f, 14f, 66.85f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Aderly", new Vector3(137.43f, 14, 66.85f), dialogNumber: 50505);
            
            referenceAudioScript.PlaySong(51);

            RotateNPC("Noela", 0);
            RotateNPC("Aderly", 1);

	        completed_Cutscene_GoldenStrawGemstoneFruitQuest5 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }






    public void StartCutscene_GoldenStrawGemstoneFruitQuest6(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_GoldenStrawGemstoneFruitQuest6 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // Only the player's facing is set here. The position is left as it is, so Mia goes to
            // the fixed point (76.51, 10.76, 35.55) wherever the player stands.
            playerStatsReference.CharAnimationRef.CustomRotateTo(0); //Rotates sprite of player to spot

            MakeItSoNPCCanWalk("Mia");

            MakeNPCSwitchToZone("Mia", "Farm Zone", new Vector3(76.51f, 10.76f, 35.55f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Mia", new Vector3(76.51f, 10.76f, 35.55f), dialogNumber: 50500);
            referenceAudioScript.PlaySong(31);

            RotateNPC("Mia", 1);

            DestroySpecificActiveCard("Golden Straw"); //Player purchased fruit from Noela, so it can be removed from the card menu (cards still stay in inventory, but block player from seeing which objectives have been completed, which doesn't feel as rewarding since you can't see that you've completed something)

	        completed_Cutscene_GoldenStrawGemstoneFruitQuest6 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();

            // Runs after the Golden Straw card is removed, the completed flag is set and the fade
            // is started, so all of those are in place when it runs.
            OgreBoss_CheckForQuestCardAfterGemstones();
        }
    }































    public void StartCutscene_BlueberryGemstoneFruitQuest1(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_BlueberryGemstoneFruitQuest1 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            MakeItSoNPCCanWalk("Bradley");
            MakeItSoNPCCanWalk("Byron");

            MakeNPCSwitchToZone("Bradley", "Town Zone", new Vector3(295.899994f, 0, 21.77f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Byron", "Town Zone", new Vector3(294.399994f, 0, 21.77f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Byron", new Vector3(294.399994f, 0, 21.77f), dialogNumber: 50500);

            referenceAudioScript.PlaySong(31);

            RotateNPC("Bradley", 0);
            RotateNPC("Byron", 1);
            
            // Started as a coroutine alongside the rest of the setup. None of the cutscenes here
            // removes this card.
            StartCoroutine(AddSpecificCard_IEnumerator(1f, "Blueberry Gemstone", true)); //Player gets info from cutscene (gets fruit quest info)

	        completed_Cutscene_BlueberryGemstoneFruitQuest1 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }





    public void StartCutscene_BlueberryGemstoneFruitQuest2(){ //Also for spoiler timing and scene starting, this is to start the fade to black, buffer, then cutscene (instead of cutscene starting before a fade is complete)
        if(completed_Cutscene_BlueberryGemstoneFruitQuest2 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            ((Renderer)playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>()).enabled = false; //To disable player from being seen
            playerTorchRef.gameObject.SetActive(false);
            // Same hiding as Golden Straw quest 3. Only pet index 0 is affected, the guard covers
            // having no pets, and nothing here turns them back on.
            if(petsReference.transform.childCount > 0){
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Byron");

            MakeNPCSwitchToZone("Rufus", "NPC Homes Zone", new Vector3(161.100006f, 10, 2.249f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Rose", "NPC Homes Zone", new Vector3(161.990005f, 10f, 1.5f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Byron", "NPC Homes Zone", new Vector3(159.440002f, 10, 1.72f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Byron", new Vector3(159.440002f, 10, 1.72f), dialogNumber: 50501);

            referenceAudioScript.PlaySong(31);

            RotateNPC("Rufus", 0);
            RotateNPC("Rose", 0);
            RotateNPC("Byron", 1);

	        completed_Cutscene_BlueberryGemstoneFruitQuest2 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }


    
    /// <summary>
    /// Blueberry quest 3 in the Shop Zone. Bradley stands 1.5 units from Byron on x (691.19 against
    /// 689.69), and Byron triggers dialog 50502.
    /// </summary>
    public void StartCutscene_BlueberryGemstoneFruitQuest3(){
        if(completed_Cutscene_BlueberryGemstoneFruitQuest3 == false){
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true; //Would cause NPCs to fall to the ground since they're mid "SwitchesToSpecificZone" and the cutscene happens after the fade to black, but before the NPCs finish moving
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            MakeItSoNPCCanWalk("Bradley");
            MakeItSoNPCCanWalk("Byron");

            MakeNPCSwitchToZone("Bradley", "Shop Zone", new Vector3(691.190002f, 10, 5.68f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: false, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCSwitchToZone("Byron", "Shop Zone", new Vector3(689.69f, 10, 5.68f), canWalkDespiteScene: true, Dont_Need_ToWaitForYPos: true, delayBeforeMoving: 0f, canStopMoving_IfThereIsADelay: true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Byron", new Vector3(689.69f, 10, 5.68f), dialogNumber: 50502);

            referenceAudioScript.PlaySong(31);

            RotateNPC("Bradley", 0);
            RotateNPC("Byron", 1);

	        completed_Cutscene_BlueberryGemstoneFruitQuest3 = true; //To only do this cutscene once
	        dontTryToSwitchNPCLocation_AfterNextCutscene = false; //Otherwise, becasue the cutscene does MakeNPCSwitchToSpecificLocation, it would delete this action.

            FadeScreenOffThenOnForCutscene();
        }
    }
#endregion
}
