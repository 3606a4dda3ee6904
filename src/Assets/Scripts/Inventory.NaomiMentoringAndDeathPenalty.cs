/*
 * Runs one-shot story cutscenes and applies the penalty for the player passing out, as part of the
 * Inventory MonoBehaviour. Each StartCutscene method returns at once if its completed flag is set.
 * Otherwise it puts the game into dialog state, stops NPC walking, and re-enables only the NPCs it
 * stages. It moves them into a named zone, has one walk up and open a dialog id with the player,
 * then sets the flag and fades the screen. PlayerDiedPenalty picks a lenient or full penalty from
 * the calendar fields and MonthlyDeathCounter, and applies money, item and HP/energy losses
 * through delayed coroutines. The drop helpers pick a random name from fixed lists, and
 * RayCastForY_ToSetPosition snaps a point onto terrain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using KinematicCharacterController;
using TMPro;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;

public partial class Inventory : MonoBehaviour
{


    #region Cutscene Events


    /// <summary>
    /// Read only by PlayerDiedPenalty, where a value of 0 is one of the conditions for the lenient
    /// early-game branch; nothing in this code changes it.
    /// </summary>
    public int MonthlyDeathCounter;
    /// <summary>
    /// RestoredCornucopiaEffectRef is cloned as a prefab by StartCutscene_NaomiMentoring32_IE;
    /// SpiderBossDoorExitRef is switched on by the BriannaLost5 cutscene.
    /// </summary>
    public GameObject RestoredCornucopiaEffectRef, SpiderBossDoorExitRef;
    /// <summary>
    /// One flag per cutscene. Each StartCutscene method does nothing once its flag is true, so each
    /// cutscene plays at most once for as long as the flag keeps its value.
    /// </summary>
    public bool
        completed_Cutscene_BriannaLost5, completed_Cutscene_NaomiMentoring1,
        completed_Cutscene_NaomiMentoring2, completed_Cutscene_NaomiMentoring3,
        completed_Cutscene_NaomiMentoring4, completed_Cutscene_NaomiMentoring10,
        completed_Cutscene_NaomiMentoring11, completed_Cutscene_NaomiMentoring20,
        completed_Cutscene_NaomiMentoring21,
        completed_Cutscene_NaomiMentoring30, completed_Cutscene_NaomiMentoring31,
        completed_Cutscene_NaomiMentoring32, completed_Cutscene_Argus1;





    /// <summary>
    /// Stages four NPCs around the player in the spider caves zone and has Roger open dialog 50107
    /// on arrival. It also enables the door exit, sends a letter, and removes every enemy in the
    /// scene.
    /// </summary>
    public void StartCutscene_BriannaLost5()
    {
        if (!completed_Cutscene_BriannaLost5)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            // Blocks NPC walking; the MakeItSoNPCCanWalk calls below re-enable only the named
            // NPCs, so this call has to come before them.
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            Vector3 startingPoint = new Vector3(64.67f, 0, 7.78f);

            // The player is placed one unit past the starting point along z, at (64.67, 0, 8.78).
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(startingPoint + new Vector3(0, 0, 1));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            SpiderBossDoorExitRef.SetActive(true);

            MakeItSoNPCCanWalk("Naomi");
            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Roger");
            MakeItSoNPCCanWalk("Brianna");

            // Extra z distance added to each spawn point, so each NPC appears 1.5 units beyond its
            // final spot and visibly walks into place.
            float stepAside = 1.5f;

            // The trailing flags vary between calls (Quinn and Mia get false, false); their
            // meaning is set inside MakeNPCSwitchToZone.
            MakeNPCSwitchToZone("Naomi", "Spider Caves Generated10 Zone", startingPoint + new Vector3(-1.5f, 0, 2f + stepAside), true, false);
            MakeNPCSwitchToZone("Rufus", "Spider Caves Generated10 Zone", startingPoint + new Vector3(-2.5f, 0, 2.5f + stepAside), true, false);
            MakeNPCSwitchToZone("Roger", "Spider Caves Generated10 Zone", startingPoint + new Vector3(1.5f, 0, 1.5f + stepAside), true, false);
            MakeNPCSwitchToZone("Brianna", "Spider Caves Generated10 Zone", startingPoint + new Vector3(2.5f, 0, 1.5f+ stepAside), true, false);

            // Read after SetPosition, so the walk targets are relative to the player's transform
            // at this moment. If it already reports (64.67, 0, 8.78), Naomi spawns at z 11.28 and
            // walks to (63.17, 0, 10.78).
            Vector3 palTransform = playerReference.transform.position;

            MakeNPCWanderToSpecificLocation("Naomi", palTransform + new Vector3(-1.5f, 0, 2f), "Spider Caves Generated10 Zone", palTransform);
            MakeNPCWanderToSpecificLocation("Rufus", palTransform + new Vector3(-2.5f, 0, 2.5f), "Spider Caves Generated10 Zone", palTransform);
            MakeNPCWanderToSpecificLocation("Brianna", palTransform + new Vector3(2.5f, 0, 1.5f), "Spider Caves Generated10 Zone", palTransform);
            // Only Roger's arrival triggers the dialog; the other three just walk to their places.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", palTransform + new Vector3(1.5f, 0, 1.5f), 50107);

            // rotateTo is assigned before AlignRotation so the alignment uses the new value; the
            // pair is repeated for each NPC.
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Roger").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Roger").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Brianna").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Brianna").animationRef.AlignRotation();

            AddMailToPlayerMailBox("Letter From Roger 1");

            referenceAudioScript.PlaySong(35);

            completed_Cutscene_BriannaLost5 = true;

            // Destroy takes effect at the end of the frame, so the children stay in place while
            // the loop walks over them and none are skipped.
            foreach (Transform t in enemiesInSceneReference.transform)
            {
                Destroy(t.gameObject);
            }

            // The fade is the last step, after every position, NPC and flag has been set.
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// The player stands at x 41.36 and Naomi 1.7 units west at x 39.66 on the same y and z. Naomi
    /// walks there and opens dialog 50601.
    /// </summary>
    public void StartCutscene_NaomiMentoring1()
    {
        if (!completed_Cutscene_NaomiMentoring1)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(41.36f, 50, 16.15f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Beach Caves Zone", new Vector3(39.66f, 50, 16.15f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(39.66f, 50, 16.15f), 50601);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();


            completed_Cutscene_NaomiMentoring1 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Reuses the placement from mentoring 10 and 20: player at (96.2, 52, 46.99) and Naomi 1.7
    /// units west. It opens dialog 50602 and grants three gemstone cards.
    /// </summary>
    public void StartCutscene_NaomiMentoring2()
    {
        if (!completed_Cutscene_NaomiMentoring2)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(96.2f, 52, 46.99f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Beach Caves Generated10 Zone", new Vector3(94.5f, 52, 46.99f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(94.5f, 52, 46.99f), 50602);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            // Each card is added by its own coroutine, all started in the same frame, one card per
            // call.
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Strawberry Gemstone", true));
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Pineapple Gemstone", true));
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Pear Gemstone", true));

            completed_Cutscene_NaomiMentoring2 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Reuses the placement from mentoring 11 and 21: player at (34.2, 0, 28.23) and Naomi at x
    /// 32.5. It opens dialog 50603 and plays song 35.
    /// </summary>
    public void
        StartCutscene_NaomiMentoring3()
    {
        if (!completed_Cutscene_NaomiMentoring3)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(34.2f, 0, 28.23f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Beach Caves Generated10 Zone", new Vector3(32.5f, 0, 28.23f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(32.5f, 0, 28.23f), 50603);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            referenceAudioScript.PlaySong(35);

            completed_Cutscene_NaomiMentoring3 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Leaves the player where they are and stages Kyuri and Quinn in the Beach Zone, with Quinn
    /// 1.8 units east of Kyuri. Kyuri's arrival opens the dialog, and song 52 plays.
    /// </summary>
    public void
        StartCutscene_NaomiMentoring4()
    {
        if (!completed_Cutscene_NaomiMentoring4)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            MakeItSoNPCCanWalk("Kyuri");
            MakeItSoNPCCanWalk("Quinn");

            // Quinn is placed and rotated but gets no walk order, so only Kyuri moves.
            MakeNPCSwitchToZone("Quinn", "Beach Zone", new Vector3(108.62f, 42f, 53.51f), false, false);
            MakeNPCSwitchToZone("Kyuri", "Beach Zone", new Vector3(106.82f, 42f, 53.51f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(106.82f, 42f, 53.51f), 50107);
            ReturnNPCStatsOfSpecificNPC("Kyuri").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Kyuri").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Quinn").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Quinn").animationRef.AlignRotation();
            referenceAudioScript.PlaySong(52);

            completed_Cutscene_NaomiMentoring4 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Same layout as mentoring 2 but in the slime area zone. It opens dialog 50610 and grants the
    /// Lemon, Cherry and Blackberry gemstones.
    /// </summary>
    public void StartCutscene_NaomiMentoring10()
    {
        if (!completed_Cutscene_NaomiMentoring10)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(96.2f, 52, 46.99f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Slime Area Generated10 Zone", new Vector3(94.5f, 52, 46.99f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(94.5f, 52, 46.99f), 50610);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            StartCoroutine(AddSpecificCard_IEnumerator(1, "Lemon Gemstone", true));
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Cherry Gemstone", true));
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Blackberry Gemstone", true));

            completed_Cutscene_NaomiMentoring10 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }
    /// <summary>
    /// Same layout as mentoring 3 but in the slime area zone, with dialog 50611 and song 35.
    /// </summary>
    public void StartCutscene_NaomiMentoring11()
    {
        if (!completed_Cutscene_NaomiMentoring11)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(34.2f, 0, 28.23f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Slime Area Generated10 Zone", new Vector3(32.5f, 0, 28.23f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(32.5f, 0, 28.23f), 50611);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            referenceAudioScript.PlaySong(35);

            completed_Cutscene_NaomiMentoring11 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Same layout as mentoring 2 but in the lava area zone. It opens dialog 50620 and grants the
    /// Grape, Peach and Blueberry gemstones.
    /// </summary>
    public void StartCutscene_NaomiMentoring20()
    {
        if (!completed_Cutscene_NaomiMentoring20)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(96.2f, 52, 46.99f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Lava Area Generated10 Zone", new Vector3(94.5f, 52, 46.99f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(94.5f, 52, 46.99f), 50620);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            StartCoroutine(AddSpecificCard_IEnumerator(1, "Grape Gemstone", true));
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Peach Gemstone", true));
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Blueberry Gemstone", true));

            completed_Cutscene_NaomiMentoring20 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }
    /// <summary>
    /// Same layout as mentoring 3 but in the lava area zone, with dialog 50621 and song 35.
    /// </summary>
    public void StartCutscene_NaomiMentoring21()
    {
        if (!completed_Cutscene_NaomiMentoring21)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(0, 0, 1));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            // This second placement and rotation are the ones in effect when the cutscene plays,
            // matching mentoring 3 and 11.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(34.2f, 0, 28.23f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Lava Area Generated10 Zone", new Vector3(32.5f, 0, 28.23f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(32.5f, 0, 28.23f), 50621);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            referenceAudioScript.PlaySong(35);

            completed_Cutscene_NaomiMentoring21 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// In the Frozen Caves Zone the player stands at x 43.07 and Naomi 1.8 units west at x 41.27.
    /// She opens dialog 50630; no music or cards are involved.
    /// </summary>
    public void StartCutscene_NaomiMentoring30()
    {
        if (!completed_Cutscene_NaomiMentoring30)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(43.07f, 50, 10.83f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Frozen Caves Zone", new Vector3(41.27f, 50, 10.83f), true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(41.27f, 50, 10.83f), 50630);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            completed_Cutscene_NaomiMentoring30 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// The sides are swapped here: the player is at x 94.5 facing 1, and Naomi is 2 units east at x
    /// 96.5. She opens dialog 50631, and a Fig Gemstone and a Golden Straw card are granted.
    /// </summary>
    public void StartCutscene_NaomiMentoring31()
    {
        if (!completed_Cutscene_NaomiMentoring31)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(94.5f, 52, 46.99f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Frozen Caves Generated10 Zone", new Vector3(96.5f, 52, 46.99f), true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(96.5f, 52, 46.99f), 50631);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();

            StartCoroutine(AddSpecificCard_IEnumerator(1, "Fig Gemstone", true));
            StartCoroutine(AddSpecificCard_IEnumerator(1, "Golden Straw", true));

            completed_Cutscene_NaomiMentoring31 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }


    /// <summary>
    /// Spawns the restored-cornucopia effect at a fixed point, waits delayTime2 seconds (2 by
    /// default), then starts mentoring 32. The completed check lives inside the called method, so
    /// the effect still spawns on a repeat call even though the cutscene will not.
    /// </summary>
    public IEnumerator StartCutscene_NaomiMentoring32_IE(float delayTime2 = 2)
    {
        Instantiate(RestoredCornucopiaEffectRef, new Vector3(39.03f, 2.5f, 36.38f), Quaternion.identity);

        yield return new WaitForSeconds(delayTime2);
        StartCutscene_NaomiMentoring32();
    }

    /// <summary>
    /// Every position is shifted by movedTransform (3, 0, -5). The player ends at (41.25, 0,
    /// 28.36), Mia at (43.25, 0, 28.36) and Naomi at (44.75, 0, 28.66). Naomi walks there and opens
    /// dialog 50635.
    /// </summary>
    public void StartCutscene_NaomiMentoring32()
    {
        if (!completed_Cutscene_NaomiMentoring32)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            Vector3 movedTransform = new Vector3(3, 0, -5);

            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(movedTransform + new Vector3(38.25f, 0, 33.36f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Naomi");
            MakeItSoNPCCanWalk("Mia");

            MakeNPCSwitchToZone("Mia", "Frozen Caves Generated10 Zone", movedTransform + new Vector3(40.25f, 0, 33.36f), false, false);
            MakeNPCSwitchToZone("Naomi", "Frozen Caves Generated10 Zone", movedTransform + new Vector3(41.75f, 0, 33.66f), true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", movedTransform + new Vector3(41.75f, 0, 33.66f), 50635);
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Naomi").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Mia").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Mia").animationRef.AlignRotation();

            // Removes the active card by name and repairs the ship before the dialog plays out, so
            // both changes are already in place when the screen fades back in.
            DestroySpecificActiveCard("Mystery of the Cornucopia");
            RepairRepairableArgusShip();

            referenceAudioScript.PlaySong(26);

            completed_Cutscene_NaomiMentoring32 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Leaves the player where they are and stages Argus and Mia 2.5 units apart in the Beach Zone.
    /// Argus walks in and opens dialog 50500, and song 88 plays.
    /// </summary>
    public void StartCutscene_Argus1()
    {
        if (!completed_Cutscene_Argus1)
        {
            SetGameStateToDialog();
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            MakeItSoNPCCanWalk("Argus");
            MakeItSoNPCCanWalk("Mia");

            MakeNPCSwitchToZone("Argus", "Beach Zone", new Vector3(42.87f, 50.38f, 25.51f));
            MakeNPCSwitchToZone("Mia", "Beach Zone", new Vector3(45.37f, 50.38f, 25.51f), true, false);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Argus", new Vector3(42.87f, 50.38f, 25.51f), 50500);
            ReturnNPCStatsOfSpecificNPC("Argus").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Argus").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Mia").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Mia").animationRef.AlignRotation();
            referenceAudioScript.PlaySong(88);


            completed_Cutscene_Argus1 = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Picks one of five compost names. The integer Random.Range excludes its upper bound, so the
    /// index is 0 to 4 and each name has a 1-in-5 chance.
    /// </summary>
    public string ReturnUncommonEnemyItemName()
    {
        List<string> creatureUncommonDropableMaterials = new List<string>();
        creatureUncommonDropableMaterials.Add("Poor Compost");
        creatureUncommonDropableMaterials.Add("Green Compost");
        creatureUncommonDropableMaterials.Add("Brown Compost");
        creatureUncommonDropableMaterials.Add("Compost");
        creatureUncommonDropableMaterials.Add("Vermicompost");

        int Index = UnityEngine.Random.Range(0, creatureUncommonDropableMaterials.Count);
        return creatureUncommonDropableMaterials[Index];

    }
    /// <summary>
    /// Same uniform 1-in-5 pick over five names; Vermicompost is also in the uncommon list, so it
    /// can come from either tier.
    /// </summary>
    public string ReturnRareEnemyItemName()
    {
        List<string> creatureRareDropableMaterials = new List<string>();
        creatureRareDropableMaterials.Add("Vermicompost");
        creatureRareDropableMaterials.Add("Quality Green Compost");
        creatureRareDropableMaterials.Add("Quality Brown Compost");
        creatureRareDropableMaterials.Add("Quality Compost");
        creatureRareDropableMaterials.Add("Quality Vermicompost");

        int Index = UnityEngine.Random.Range(0, creatureRareDropableMaterials.Count);
        return creatureRareDropableMaterials[Index];

    }
    /// <summary>
    /// The list has 17 Special Compost entries and 16 fragments, 33 in all. Duplicates weight the
    /// pick: Special Compost comes up 17/33 of the time (about 52%), and each fragment 1/33 (about
    /// 3%).
    /// </summary>
    public string ReturnLegendaryEnemyItemName()
    {
        List<string> creatureLegendaryDropableMaterials = new List<string>();
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Special Compost");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 1");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 2");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 3");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 4");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 5");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 6");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 7");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 8");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 9");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 10");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 11");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 12");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 13");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 14");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 15");
        creatureLegendaryDropableMaterials.Add("Cornucopia Fragment 16");




        // Index runs from 0 to 32, because the upper bound equals Count and is excluded.
        int Index = UnityEngine.Random.Range(0, creatureLegendaryDropableMaterials.Count);
        return creatureLegendaryDropableMaterials[Index];
    }

    /// <summary>
    /// Casts straight down from 0.5 above the point, up to 10 units, against terrainMask, so ground
    /// between 0.5 above and 9.5 below is found. For a start of (10, 3, 5) over ground at y 1, the
    /// result is (10, 1, 5). With no hit, the input comes back unchanged.
    /// </summary>
    public Vector3 RayCastForY_ToSetPosition(Vector3 V3Start)
    {
        RaycastHit hit;
        if (Physics.Raycast(new Ray(V3Start + new Vector3(0, 0.5f, 0), Vector3.down), out hit, 10, terrainMask))
        {

            return hit.point;
        }
        else
        {
            return V3Start;
        }
    }

    /// <summary>
    /// Penalty for passing out; energy selects the exhaustion variant. The loss sound is scheduled
    /// for 1.25 s in every case.
    /// </summary>
    public void PlayerDiedPenalty(bool energy=false)
    {
        StartCoroutine(PlaySFXDelay(1.25f, "LostMoneyItemsDying"));
        // Lenient case: year 1, season 0, day 14 or earlier, and MonthlyDeathCounter at 0. Here
        // nothing is taken; HP and energy are only reset, and creatures are not told to reset
        // targets.
        if (timeYear == 1 && currentSeason == 0 && timeDay <= 14 && MonthlyDeathCounter == 0)
        {
            // Integer ranges exclude the top, so HP lands at 45 to 55 percent and energy at 70 to
            // 80 percent of their maximums, applied after 1 s.
            StartCoroutine(HPEnergyPenaltyPercent(1, UnityEngine.Random.Range(45, 56), UnityEngine.Random.Range(70, 81)));

            // This message only appears for a non-energy pass-out.
            if(!energy)
            StartCoroutine(AddPopupToListAfterDelay(1.51f, "Andre", 1, true, "Found you unconscious and retrieved your items. I won't be able to do this again.", true, 600));
        }
        else
        {
            if (!energy)
            {
                // Takes 9 to 11 percent of money, truncated to an int and capped at 2500. At
                // 10,000 money and 0.10 this is 1000; at 30,000 it would be 3000, capped to 2500.
                // Below about 10 money it truncates to 0, so nothing is spent and no popup
                // appears.
                int MoneyTaken = (int)(playerStatsReference.money * UnityEngine.Random.Range(0.09f, 0.11f));
                if (MoneyTaken > 2500) 
                { 
                    MoneyTaken = 2500;
                }
                if (MoneyTaken > 0)
                { 
                    playerStatsReference.spendMoney(MoneyTaken);
                    StartCoroutine(AddPopupToListAfterDelay(1.51f, "Money4", 1, true, TRRef.T("Lost $") + MoneyTaken.ToString(), true, 400)); 
                }
                // Item loss starts at 1.5 s, just before the 1.51 s money popup.
                StartCoroutine(LoseRandomItemsInInventoryOnDeath(1.5f));
                StartCoroutine(HPEnergyPenaltyPercent(1, UnityEngine.Random.Range(45, 56), UnityEngine.Random.Range(70, 81)));
            } else
            {
                // The exhaustion variant takes only 4 to 6 percent, with the same 2500 cap and the
                // same skip when the result is 0.
                int MoneyTaken = (int)(playerStatsReference.money * UnityEngine.Random.Range(0.04f, 0.06f));
                if (MoneyTaken > 2500)
                {
                    MoneyTaken = 2500;
                }
                if (MoneyTaken > 0)
                {
                    playerStatsReference.spendMoney(MoneyTaken);
                    StartCoroutine(AddPopupToListAfterDelay(1.51f, "Money4", 1, true, TRRef.T("Lost $") + MoneyTaken.ToString(), true, 400));
                }
                StartCoroutine(LoseRandomItemsInInventoryOnEnergy(1.5f));
                // Unlike the death branch, HP is also restored to 70 to 80 percent here.
                StartCoroutine(HPEnergyPenaltyPercent(1, UnityEngine.Random.Range(70, 81), UnityEngine.Random.Range(70, 81)));
            }

            // Only the first child of creaturesInSceneReference is sent
            // PlayerPassedOut_ResetTargets, and only when that child exists.
            if (creaturesInSceneReference.transform.childCount>0)
            {
                creaturesInSceneReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().PlayerPassedOut_ResetTargets();
            }
        }
        
    }

    /// <summary>
    /// After the delay, subtracts random whole amounts from HP and energy, with each upper bound
    /// excluded. With the defaults both ranges are (0, 0), which Unity resolves to 0, so nothing is
    /// subtracted.
    /// </summary>
    public IEnumerator HPEnergyPenalty(float delayTime = 2, int hpBottom= 0, int hpTop=0, int energyBottom=0, int energyTop=0)
    {
        yield return new WaitForSeconds(delayTime);
        playerStatsReference.gainHP(-UnityEngine.Random.Range(hpBottom, hpTop));
        playerStatsReference.gainEnergy(-UnityEngine.Random.Range(energyBottom, energyTop));
    }

    /// <summary>
    /// Sets HP and energy to a percentage of their maximums rather than subtracting from them. For
    /// example, maxhp 150 at 55 percent gives gainHP(82), because 82.5 is truncated.
    /// </summary>
    public IEnumerator HPEnergyPenaltyPercent(float delayTime = 2, int hpPercent = 0, int energyPercent = 0)
    {
        yield return new WaitForSeconds(delayTime);
        // Both stats are zeroed first, so the result does not depend on how much HP or energy the
        // player had before.
        playerStatsReference.hp = 0;
        playerStatsReference.energy = 0;
        playerStatsReference.gainHP((int)(playerStatsReference.maxhp * (hpPercent*0.01f)));
        playerStatsReference.gainEnergy((int)(playerStatsReference.maxenergy * (energyPercent * 0.01f)), true);
    }
    /// <summary>
    /// Plays the named sound after the delay, at a maximum volume of 0.5.
    /// </summary>
    public IEnumerator PlaySFXDelay(float delayTime = 2, string tempName ="")
    {
        yield return new WaitForSeconds(delayTime);
        referenceAudioScript.PlaySFX(tempName,maxVolume:0.5f);
    }

    /// <summary>
    /// After the delay, gives every occupied inventory slot a 1-in-21 chance to lose one unit of
    /// its item. Items marked rejectShipping, or whose names contain Interior or Blueprint, are
    /// never taken.
    /// </summary>
    public IEnumerator LoseRandomItemsInInventoryOnDeath(float delayTime = 2)
    {
        yield return new WaitForSeconds(delayTime);
        
        // Each child of referenceTo_InventorySlots is a slot, and an item is that slot's first
        // child. The loop indexes slots, so destroying an item does not shift it.
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {

                // Range(0, 21) yields 0 to 20, and only 0 triggers a loss.
                if (UnityEngine.Random.Range(0, 21) == 0)
                {
                    ItemData ItemData = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();
                    if (!ItemData.rejectShipping && !ItemData.itemName.Contains("Interior") && !ItemData.itemName.Contains("Blueprint"))
                    {
                        // The popup is queued before the decrement, so it reports the item even
                        // when the stack is about to be destroyed.
                        addPopUpToList(ItemData.itemName, 1, true, TRRef.T("Lost") + " " + TRRef.T(ItemData.itemName), true);
                        ItemData.stackAmt -= 1;
                        referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = ItemData.stackAmt.ToString();
                        // A stack of exactly 1 shows no number: going from 2 to 1 blanks the
                        // label.
                        if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                        {
                            referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                        }
                        // Going from 1 to 0 destroys the item object. Destroy is deferred to the
                        // end of the frame, so the slot keeps its child during the rest of the
                        // loop.
                        if (ItemData.stackAmt <= 0)
                        {
                            Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                        }
                    }
                }
            }
        }
    }

    #endregion
}
