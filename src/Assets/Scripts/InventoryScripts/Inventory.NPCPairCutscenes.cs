/*
 * Runs one-time cutscenes in which a pair or group of NPCs meet. Each public method checks its own
 * completed flag and puts the game into dialog mode. It then stops NPC walking, re-enables only
 * the cast by name, places them in a zone and sends one of them walking to a point where it opens
 * dialog with the player. Each method either hides the player's sprite, torch and first pet or
 * moves the player into the scene, and most also start a song. Two identical fade helpers black
 * out the screen and lift it 0.75 seconds later through a coroutine. The Taru looking for Penelope
 * methods form a chain that sets per-step In_Cutscene flags and
 * dontTryToSwitchNPCLocation_AfterNextCutscene, which StartCutscene_Rufus_2 sets back to false.
 */
using UnityEngine;

public partial class Inventory : MonoBehaviour
{

    //Restaurant went to player: Penelope, Camellia
    #region 
    public void StartCutscene_PenelopeCamelliaFight2()
    {
        // The completed flag makes this a one-time cutscene. It is set to true near the end of the
        // body, so every later call skips the whole block. Every method in this file follows the
        // same guard pattern with its own flag.
        if (completed_Cutscene_PenelopeCamelliaFight2 == false)
        {
            // The no-argument MakeItSoNPCCantWalk call comes before the named MakeItSoNPCCanWalk
            // calls further down. If it were moved after them, it would run last and could undo
            // those per-name calls.
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            // This method sets InACutscene and shows the skip button together. The Taru looking
            // for Penelope chain and StartCutscene_Rufus_2 set InACutscene too but deactivate the
            // button instead, so those cutscenes offer no skip button.
            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            // The fade starts before the NPCs are placed. All the teleports and zone switches
            // below run in this same call, so they take effect while the screen is black.
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            // Only the SpriteRenderer on the player's first child is disabled, so the player
            // object itself stays active. The torch object is deactivated outright.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            // GetChild(0) on a transform with no children throws, so the pet is hidden only when
            // at least one exists. If there are several children, only the first is hidden.
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");

            // Each method places its NPCs with MakeNPCSwitchToZone. The first NPC placed always
            // gets true, true and every other NPC gets true, false, a pattern kept in all methods
            // here.
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShopLV2_ToPenelopeBedroom, true, true, 0);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", new Vector3(107, 10.05f, 7f), true, false, 0);

            // Penelope walks to x 108.5, 1.5 units along x from Camellia's fixed spot at x 107, on
            // the same y of 10.05 and z of 7. The two therefore end up side by side.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", new Vector3(108.5f, 10.05f, 7), 50000);

            //AUDIO
            referenceAudioScript.PlaySong(32);

            completed_Cutscene_PenelopeCamelliaFight2 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //First ever met Camellia and Penelope, no talk beforehand at all (probably bad end or chain events)
    public void StartCutscene_PenelopeCamellia1()
    {
        // Setup, cast and coordinates are the same as in StartCutscene_PenelopeCamelliaFight2. The
        // two methods differ only in the completed flag they check and set, and in the last
        // argument of the wander call: 50001 here against 50000 there.
        if (completed_Cutscene_PenelopeCamellia1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShopLV2_ToPenelopeBedroom, true, true, 0);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", new Vector3(107, 10.05f, 7f), true, false, 0);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", new Vector3(108.5f, 10.05f, 7), 50001);

            //AUDIO
            referenceAudioScript.PlaySong(32);

            completed_Cutscene_PenelopeCamellia1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //Penelope and Taru meet eachother
    public void StartCutscene_PenelopeTaruMeet1()
    {
        if (completed_Cutscene_PenelopeTaruMeet1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            // Unlike the Penelope and Camellia cutscenes, this method and the following Junction
            // Zone ones do not call CustomRotateTo on the player's animation.
            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Penelope");
            // Taru starts at x 218, z 18.85 and Penelope at x 228.13, z 18.18. Both wander calls
            // below send Taru to x 226.97, z 18.18, which leaves Taru 1.16 units short of Penelope
            // on x and on her z line.
            MakeNPCSwitchToZone("Taru", "Junction Zone", new Vector3(218, 0, 18.85f), true, true, 0);
            MakeNPCSwitchToZone("Penelope", "Junction Zone", new Vector3(228.13f, -0.33f, 18.18f), true, false, 0);
            // Taru gets two wander orders in a row with the same target. The first is the plain
            // version, which also takes the zone name and a second point with y of -0.3. The
            // second adds the dialog trigger with the player.
            MakeNPCWanderToSpecificLocation("Taru", new Vector3(226.97f, 0, 18.18f), "Junction Zone", new Vector3(226.97f, -0.3f, 18.18f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Taru", new Vector3(226.97f, 0, 18.18f), 50000);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_PenelopeTaruMeet1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //Rose and Stanley join Farmland
    public void StartCutscene_RoseStanley1()
    {
        if (completed_Cutscene_RoseStanley1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Stanley");
            // Rose enters at x 82.5 and Stanley at x 100, both on the z 18.83 line. Stanley walks
            // down to x 94.79 and Rose up to x 92.7, so they meet 2.09 units apart with Rose on
            // the lower-x side.
            MakeNPCSwitchToZone("Rose", "Junction Zone", new Vector3(82.5f, 0, 18.83f), true, true, 0);
            MakeNPCSwitchToZone("Stanley", "Junction Zone", new Vector3(100, 0, 18.83f), true, false, 0);
            MakeNPCWanderToSpecificLocation("Stanley", new Vector3(94.79f, 0, 18.83f), "Junction Zone", new Vector3(94.79f, 0, 18.83f));
            // Rose, the NPC entering from the lower x, is the one whose arrival opens the dialog.
            // Stanley only uses the plain wander call.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rose", new Vector3(92.7f, 0, 18.83f), 50000);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_RoseStanley1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //Rufus and Stanley join Farmland
    public void StartCutscene_RufusStanley1()
    {
        if (completed_Cutscene_RufusStanley1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            // The coordinates and walk targets are the same as in StartCutscene_RoseStanley1.
            // Stanley now takes the lower-x entry role that triggers the dialog, and Rufus walks
            // in from x 100.
            MakeItSoNPCCanWalk("Stanley");
            MakeItSoNPCCanWalk("Rufus");
            MakeNPCSwitchToZone("Stanley", "Junction Zone", new Vector3(82.5f, 0, 18.83f), true, true, 0);
            MakeNPCSwitchToZone("Rufus", "Junction Zone", new Vector3(100, 0, 18.83f), true, false, 0);
            MakeNPCWanderToSpecificLocation("Rufus", new Vector3(94.79f, 0, 18.83f), "Junction Zone", new Vector3(94.79f, 0, 18.83f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Stanley", new Vector3(92.7f, 0, 18.83f), 50000);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_RufusStanley1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //Rose and Roger join Farmland
    public void StartCutscene_RoseRoger1()
    {
        if (completed_Cutscene_RoseRoger1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Roger");
            // The positions are again those of StartCutscene_RoseStanley1, with Roger walking in
            // from x 100 and Rose triggering the dialog. The last argument here is 50001.
            MakeNPCSwitchToZone("Rose", "Junction Zone", new Vector3(82.5f, 0, 18.83f), true, true, 0);
            MakeNPCSwitchToZone("Roger", "Junction Zone", new Vector3(100, 0, 18.83f), true, false, 0);
            MakeNPCWanderToSpecificLocation("Roger", new Vector3(94.79f, 0, 18.83f), "Junction Zone", new Vector3(94.79f, 0, 18.83f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rose", new Vector3(92.7f, 0, 18.83f), 50001);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_RoseRoger1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //Taru and Harold join Farmland
    public void StartCutscene_TaruHarold1()
    {
        if (completed_Cutscene_TaruHarold1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Harold");
            MakeItSoNPCCanWalk("Taru");
            // The same Junction Zone positions are used with Harold entering at x 82.5 and Taru at
            // x 100. Harold triggers the dialog with the last argument 50002.
            MakeNPCSwitchToZone("Harold", "Junction Zone", new Vector3(82.5f, 0, 18.83f), true, true, 0);
            MakeNPCSwitchToZone("Taru", "Junction Zone", new Vector3(100, 0, 18.83f), true, false, 0);
            MakeNPCWanderToSpecificLocation("Taru", new Vector3(94.79f, 0, 18.83f), "Junction Zone", new Vector3(94.79f, 0, 18.83f));
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Harold", new Vector3(92.7f, 0, 18.83f), 50002);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_TaruHarold1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }
    #endregion

    //Regular Cutscenes (Places us on the Farmzone then changes to the dialog)
    #region
    //Rufus, Rose and Roger join Farmland
    public void StartCutscene_RufusRoseRoger1()
    {
        if (completed_Cutscene_RufusRoseRoger1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            // The player stays visible here and is instead teleported through the kinematic
            // motor's SetPosition. Passing true bypasses interpolation so the move is immediate.
            // With P as Path_FarmZone_NearShippingBin, the player lands at P + (-0.4, 0, 1.5).
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(Path_FarmZone_NearShippingBin + new Vector3(-0.4f, 0, 1.5f), true);
            // This method rotates the player with 1, while the Penelope and Camellia cutscenes and
            // StartCutscene_Rufus_2 pass 0.
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Roger");

            // The three NPCs enter 1.5 units apart on x, at x 100.93, 102.43 and 103.93, and at
            // slightly decreasing z. Rufus is the first placed and so the one given true, true.
            MakeNPCSwitchToZone("Rufus", "Farm Zone", new Vector3(100.93f, 10, 27.84f), true, true, 0);
            MakeNPCSwitchToZone("Rose", "Farm Zone", new Vector3(102.43f, 10, 27.09f), true, false, 0);
            MakeNPCSwitchToZone("Roger", "Farm Zone", new Vector3(103.93f, 10, 26.59f), true, false, 0);
            // Rufus heads to P + (1.5, 0, 1.5), which is 1.9 units from the player along x on the
            // same z. Rose heads to P + (-1.5, 0, -1.5), which is 1.1 units from the player on x
            // and 3 units on z.
            MakeNPCWanderToSpecificLocation("Rufus", Path_FarmZone_NearShippingBin + new Vector3(1.5f, 0, 1.5f), "Farm Zone", Path_FarmZone_NearShippingBin + new Vector3(1.5f, 0, 1.5f));
            MakeNPCWanderToSpecificLocation("Rose", Path_FarmZone_NearShippingBin + new Vector3(-1.5f, 0, -1.5f), "Farm Zone", Path_FarmZone_NearShippingBin + new Vector3(-1.5f, 0, -1.5f));
            // Roger is sent to a fixed farm coordinate rather than a point relative to P. His
            // arrival is what opens the dialog.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(91.17f, 10, 24.27f), 50101);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            // This marks entries 500 and 501 of dialogsReadBool as read for Rose and Roger, and
            // leaves Rufus's entries unchanged. Both indices must lie inside each NPC's array, or
            // the assignment throws IndexOutOfRangeException. Each line repeats the
            // ReturnNPCStatsOfSpecificNPC lookup, so four lookups run.
            ReturnNPCStatsOfSpecificNPC("Rose").dialogsReadBool[500] = true;
            ReturnNPCStatsOfSpecificNPC("Rose").dialogsReadBool[501] = true;
            ReturnNPCStatsOfSpecificNPC("Roger").dialogsReadBool[500] = true;
            ReturnNPCStatsOfSpecificNPC("Roger").dialogsReadBool[501] = true;

            completed_Cutscene_RufusRoseRoger1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }
    #endregion

    //General Store went to player
    #region
    //Roger asks Tsuyoshi about the slimes
    public void StartCutscene_RogerSellingSlimeToTsuyoshi()
    {
        if (completed_Cutscene_RogerSellingSlimeToTsuyoshi == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            // The door sound is played at the world origin, before either NPC is placed.
            referenceAudioScript.PlaySFX("Enter Door", new Vector3(0, 0, 0), 0.5f, 1f);
            MakeItSoNPCCanWalk("Roger");
            MakeItSoNPCCanWalk("Tsuyoshi");

            // Roger starts at the Path_GeneralStore_ToJunction point and walks to
            // Path_GeneralStore_ToHaroldPesteringTsuyoshiSpot, where the dialog opens. Tsuyoshi is
            // placed straight at Path_GeneralStore_ToBehindCounter and given no walk order.
            MakeNPCSwitchToZone("Roger", "Shop Zone", Path_GeneralStore_ToJunction, true, true, 0);
            MakeNPCSwitchToZone("Tsuyoshi", "Shop Zone", Path_GeneralStore_ToBehindCounter, true, false, 0);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", Path_GeneralStore_ToHaroldPesteringTsuyoshiSpot, 50100);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_RogerSellingSlimeToTsuyoshi = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }
    #endregion

    //Garden Shop went to player
    #region
    //Rufus asks Camellia, Penelope about the potions I make
    public void StartCutscene_RufusCamelliaPenelope1()
    {
        if (completed_Cutscene_RufusCamelliaPenelope1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            referenceAudioScript.PlaySFX("Enter Door", new Vector3(0, 0, 0), 0.5f, 1f);
            MakeItSoNPCCanWalk("Rufus");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Penelope");

            // Camellia and Penelope are placed at two separate behind-counter points and stay
            // there. Only Rufus walks, from the junction entry point to
            // Path_GardeningShop_ToVisitingStore1, where the dialog opens with the last argument
            // 52001.
            MakeNPCSwitchToZone("Rufus", "Shop Zone", Path_GardeningShop_ToJunction, true, true, 0);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShop_ToBehindCounter2, true, false, 0);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", Path_GardeningShop_ToVisitingStore1, 52001);

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_RufusCamelliaPenelope1 = true;
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //Taru Looking For Penelope
    //Taru visits Shop Zone, Taru leaves after finds out Penelope went back inside 
    public void StartCutscene_TaruLookingForPenelope1()
    {
        if (completed_Cutscene_TaruLookingForPenelope1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            // From this method through StartCutscene_Rufus_2, the skip button is deactivated
            // rather than shown.
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            referenceAudioScript.PlaySFX("Enter Door", new Vector3(0, 0, 0), 0.5f, 1f);
            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Camellia");

            // Taru enters at the junction point and walks to Path_GardeningShop_ToVisitingStore1.
            // Later steps of this chain start Taru at that same point, and step 5 sends Taru back
            // to the junction point.
            MakeNPCSwitchToZone("Taru", "Shop Zone", Path_GardeningShop_ToJunction, true, true, 0f);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0);

            // The rotation request for Taru is queued before the wander call that starts the
            // dialog. Placing it after that call would put it after the point where the dialog is
            // triggered.
            ManuallyRotateNPCOnNextDialog("Taru", 0);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Taru", Path_GardeningShop_ToVisitingStore1, 50001);

            //AUDIO
            referenceAudioScript.PlaySong(52);

            completed_Cutscene_TaruLookingForPenelope1 = true;

            // The per-step In_Cutscene flag and dontTryToSwitchNPCLocation_AfterNextCutscene are
            // set only in this chain. Both are left true when the method returns.
            In_Cutscene_TaruLookingForPenelope1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;

            // This is a second fade in the same call, after the one started near the top. The two
            // helpers have identical bodies, so this blacks the screen again and starts another
            // 0.75 second coroutine from the same frame.
            FadeScreenOffThenOnForCutscene();

            RegularCutscenesWatchedToday += 1;
            daysSinceWatchedRegularRandomNPCCutscene = 0;
        }
    }

    //Taru Looking For Penelope 2
    public void StartCutscene_TaruLookingForPenelope2()
    {
        // Steps 2, BackUpstairs and 4 of the chain skip the fade, the song and the per-day
        // cutscene counters that step 1 updates. They also leave the skip button hidden.
        if (completed_Cutscene_TaruLookingForPenelope2 == false)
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

            referenceAudioScript.PlaySFX("Enter Door", new Vector3(0, 0, 0), 0.5f, 1f);
            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Camellia");

            // Penelope moves from Path_GardeningShop_ToGardeningShopLV2 to
            // Path_GardeningShop_ToPathToBehindCounter1, and
            // StartCutscene_TaruLookingForPenelope_BackUpstairs uses the same two points in
            // reverse. Taru is placed at Path_GardeningShop_ToVisitingStore1, where step 1's walk
            // ended.
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShop_ToGardeningShopLV2, true, true, 0);
            MakeNPCSwitchToZone("Taru", "Shop Zone", Path_GardeningShop_ToVisitingStore1, true, false, 0);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0);

            // Penelope's arrival opens the dialog with the last argument 50002. Taru and Camellia
            // are only placed.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GardeningShop_ToPathToBehindCounter1, 50002);

            completed_Cutscene_TaruLookingForPenelope2 = true;

            In_Cutscene_TaruLookingForPenelope2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;
        }
    }

    //Taru Looking For Penelope - Penelope goes back upstairs while Taru and Camellia stay in the shop
    public void StartCutscene_TaruLookingForPenelope_BackUpstairs()
    {
        if (completed_Cutscene_TaruLookingForPenelope_BackUpstairs == false)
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

            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Camellia");

            // Penelope starts where step 2 left her and walks back up to
            // Path_GardeningShop_ToGardeningShopLV2. Taru and Camellia are placed at the same
            // spots as in step 2.
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShop_ToPathToBehindCounter1, true, true, 0);
            MakeNPCSwitchToZone("Taru", "Shop Zone", Path_GardeningShop_ToVisitingStore1, true, false, 0);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GardeningShop_ToGardeningShopLV2, 50003);

            completed_Cutscene_TaruLookingForPenelope_BackUpstairs = true;

            In_Cutscene_TaruLookingForPenelope_BackUpstairs = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;
        }
    }

    //Taru Looking For Penelope 4
    public void StartCutscene_TaruLookingForPenelope4()
    {
        if (completed_Cutscene_TaruLookingForPenelope4 == false)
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

            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Camellia");

            // Taru's starting point and wander target are both
            // Path_GardeningShop_ToVisitingStore1, so the walk target equals the spawn point.
            MakeNPCSwitchToZone("Taru", "Shop Zone", Path_GardeningShop_ToVisitingStore1, true, true, 0);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Taru", Path_GardeningShop_ToVisitingStore1, 50002);

            completed_Cutscene_TaruLookingForPenelope4 = true;

            In_Cutscene_TaruLookingForPenelope4 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;
        }
    }

    //Taru Looking For Penelope 5 - Taru Leaves so the Player can follow Taru
    public void StartCutscene_TaruLookingForPenelope5()
    {
        if (completed_Cutscene_TaruLookingForPenelope5 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            // Step 5 brings the fade back, unlike steps 2 to 4. It still leaves the per-day
            // cutscene counters untouched.
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            MakeItSoNPCCanWalk("Taru");
            MakeItSoNPCCanWalk("Camellia");

            MakeNPCSwitchToZone("Taru", "Shop Zone", Path_GardeningShop_ToVisitingStore1, true, true, 0);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false, 0);

            // Taru walks from Path_GardeningShop_ToVisitingStore1 back to the junction entry point
            // that step 1 started from, reversing that first walk.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Taru", Path_GardeningShop_ToJunction, 50003);

            completed_Cutscene_TaruLookingForPenelope5 = true;

            In_Cutscene_TaruLookingForPenelope5 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;
        }
    }
    #endregion

    #region
    //Rufus leaves Farm zone and goes to the Junction Zone
    public void StartCutscene_Rufus_2()
    {
        if (completed_Cutscene_Rufus_2 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);

            // As in StartCutscene_RufusRoseRoger1, the player is teleported through the motor
            // instead of being hidden. The player lands at x 250.45, z 34.88 in the Junction Zone.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(250.45f, 0, 34.88f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Rufus");

            // Rufus enters 3 units lower on x, at 247.45, and walks to 248.95. That is the
            // midpoint, leaving 1.5 units between Rufus and the player on the same z.
            MakeNPCSwitchToZone("Rufus", "Junction Zone", new Vector3(247.45f, 0, 34.88f), true, true, 0);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(248.95f, 0, 34.88f), 50000);
            // The player is turned toward Rufus right after Rufus has been placed and given his
            // walk order.
            ManuallyRotatePlayerTowardsNPC_Now("Rufus");

            //AUDIO
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_Rufus_2 = true;

            // This is the only method here that sets dontTryToSwitchNPCLocation_AfterNextCutscene
            // to false, the opposite of what the Taru chain sets.
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // Here the fade comes last, after the teleports, whereas the other fading methods
            // start it first. Everything in the method still runs in the same call, so the
            // placement happens before any new frame is drawn.
            FadeScreenOffThenOnForCutscene();
        }

    }
    #endregion

    /// <summary>
    /// The screen is turned fully black at once, then TurnOffFadeScreenAfterSpecificTime is started
    /// with 0.75 seconds on this component. Because StartCoroutine ties the coroutine to this
    /// MonoBehaviour, the fade will not be lifted by it if this GameObject is deactivated or
    /// destroyed before the delay ends.
    /// </summary>
    private void FadeScreenOffThenOnForCutscene()
    {
        FADESCREEN_STRAIGHT_TO_BLACK();
        StartCoroutine(TurnOffFadeScreenAfterSpecificTime(0.75f));
    }

    /// <summary>
    /// The body is identical to FadeScreenOffThenOnForCutscene. Most cutscenes here call this
    /// helper, StartCutscene_Rufus_2 calls only the other one, and
    /// StartCutscene_TaruLookingForPenelope1 calls both.
    /// </summary>
    private void FadeScreenOffThenOnForCutscene_ForNormalCutscene()
    {
        FADESCREEN_STRAIGHT_TO_BLACK();
        StartCoroutine(TurnOffFadeScreenAfterSpecificTime(0.75f));
    }

}
