/*
 * Stages a chain of one-time scripted scenes on the shared Inventory partial class: ten for the
 * Bananas Gemstone quest, three for the Orange Gemstone quest and one Naomi story scene. Each
 * public method first checks its own completed flag. It then puts the game into dialog state,
 * hides the skip button and places the player and a named cast of NPCs. Finally one NPC walks to a
 * spot and triggers a dialog with the player. The methods share state through class fields:
 * InACutscene, the completed and In_Cutscene flags, dontTryToSwitchNPCLocation_AfterNextCutscene,
 * and the plant age and day counters. In every method except the second Bananas scene,
 * FadeScreenOffThenOnForCutscene is the last call, after all staging and flag updates.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    // Sweetwater Valley >>

    public void StartCutscene_BananasGemstoneFruitQuest()
    {
        // The completed flag is set to true further down in this same block. Once the scene has
        // run, later calls skip everything while the flag stays true. Every method in this file
        // opens with the same guard on its own flag.
        if (completed_Cutscene_BananasGemstoneFruitQuest == false)
        {
            // These four steps open every method here in the same order. The no-argument
            // MakeItSoNPCCantWalk always comes before the per-name MakeItSoNPCCanWalk calls
            // further down, so the calls naming the cast always act after it.
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force no skippable cutscene by hiding skip button 
            SkipCutsceneButtonRef.SetActive(false);

            // In the early shop and library scenes, the player is hidden in place rather than
            // moved. GetChild(0) assumes the player has at least one child, because Unity throws
            // when the index is out of range.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            // The pet is optional, so childCount is checked before GetChild(0). Calling
            // GetChild(0) on a transform with no children would throw.
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            // The player is turned with CustomRotateTo and then toward
            // Path_GardeningShop_ToVisitingStore1, which is the spot Stanley walks to further
            // down.
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            RotateTowardsObjectV3(Path_GardeningShop_ToVisitingStore1);

            MakeItSoNPCCanWalk("Stanley");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Penelope");

            // The last boolean is true only for Stanley, who is the NPC later passed to the
            // dialog-trigger call. In every method here, that argument is true only for the NPC
            // handed to MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer.
            MakeNPCSwitchToZone("Stanley", "Shop Zone", Path_GardeningShop_ToJunction, true, true);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShop_ToBehindCounter2, true, false);

            // Camellia and Penelope are sent to wander to the same behind-counter vectors they
            // were just switched to. The same vector fills both position arguments.
            MakeNPCWanderToSpecificLocation("Camellia", Path_GardeningShop_ToBehindCounter, "Shop Zone", Path_GardeningShop_ToBehindCounter);
            MakeNPCWanderToSpecificLocation("Penelope", Path_GardeningShop_ToBehindCounter2, "Shop Zone", Path_GardeningShop_ToBehindCounter2);
            // Stanley starts at Path_GardeningShop_ToJunction, set above, walks to
            // ToVisitingStore1, and triggers the dialog with the number 50500. The second scene
            // reverses this route.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Stanley", Path_GardeningShop_ToVisitingStore1, 50500);
            // Song number 31 is played again in the library scene and in every greenhouse scene.
            referenceAudioScript.PlaySong(31);
            RotateNPC("Camellia", 1);
            RotateNPC("Penelope", 1);

            if (completed_Cutscene_BananasGemstoneFruitQuest == false)
            {
                // StartCoroutine returns at the coroutine's first yield. Any part of the card
                // grant after that point runs after this method has already set the flags below.
                StartCoroutine(AddSpecificCard_IEnumerator(1f, "Bananas Gemstone", true));
            }

            // The completed flag only blocks repeats. In_Cutscene_BananasGemstoneFruitQuest
            // separately marks this scene for any code that reads it.
            // dontTryToSwitchNPCLocation_AfterNextCutscene is set to true here and in the second,
            // third and Naomi scenes; every other method sets it to false.
            completed_Cutscene_BananasGemstoneFruitQuest = true;
            In_Cutscene_BananasGemstoneFruitQuest = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Second gardening-shop scene, with the same cast as the first. Stanley is placed at
    /// ToVisitingStore1 and walks back to ToJunction to trigger dialog 50501. This method plays no
    /// song, makes no CustomRotateTo call and ends without a fade call.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest2()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest2 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force no skippable cutscene by hiding skip button 
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            // Here the player is oriented only by RotateTowardsObjectV3, toward Penelope's
            // behind-counter spot.
            RotateTowardsObjectV3(Path_GardeningShop_ToBehindCounter2);

            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Stanley");

            // Stanley is placed at the end point of the first scene's walk, so his route at the
            // dialog trigger below runs the opposite way.
            MakeNPCSwitchToZone("Stanley", "Shop Zone", Path_GardeningShop_ToVisitingStore1, true, true);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShop_ToBehindCounter2, true, false);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Stanley", Path_GardeningShop_ToJunction, 50501);
            RotateNPC("Camellia", 1);
            RotateNPC("Penelope", 1);

            completed_Cutscene_BananasGemstoneFruitQuest2 = true;
            In_Cutscene_BananasGemstoneFruitQuest2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;
        }
    }

    /// <summary>
    /// Third shop scene, with no Stanley. Penelope is the speaker, and her spawn and target vectors
    /// are both ToBehindCounter2. The dialog number 50500 is the same one the first scene passes.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest3()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest3 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            
            // Det's force no skippable cutscene by hiding skip button 
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            RotateTowardsObjectV3(Path_GardeningShop_ToBehindCounter2);

            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Penelope");

            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GardeningShop_ToBehindCounter, true, false);
            // Penelope now has the true flag, because she is the speaker. Camellia keeps false, as
            // in the earlier shop scenes.
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GardeningShop_ToBehindCounter2, true, true);

            MakeNPCWanderToSpecificLocation("Camellia", Path_GardeningShop_ToBehindCounter, "Shop Zone", Path_GardeningShop_ToBehindCounter);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GardeningShop_ToBehindCounter2, 50500);
            RotateNPC("Camellia", 1);
            // Penelope gets rotation 0 while Camellia keeps 1. In the first two scenes both were
            // given 1.
            RotateNPC("Penelope", 0);

            completed_Cutscene_BananasGemstoneFruitQuest3 = true;
            In_Cutscene_BananasGemstoneFruitQuest3 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Moves the quest to the library. Brianna is placed behind the counter and sent to that same
    /// spot. Penelope starts at Path_Library_ToTown and walks to a fixed point, (312.85, 10, 5.15),
    /// where dialog 50502 starts.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest4()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest4 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force no skippable cutscene by hiding skip button 
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }

            RotateTowardsObjectV3(Path_Library_BehindCounter);

            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Penelope");

            MakeNPCSwitchToZone("Brianna", "Shop Zone", Path_Library_BehindCounter, true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_Library_ToTown, true, true);

            MakeNPCWanderToSpecificLocation("Brianna", Path_Library_BehindCounter, "Shop Zone", Path_Library_BehindCounter);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", new Vector3(312.85f, 10f, 5.15f), 50502);
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_BananasGemstoneFruitQuest4 = true;
            // From this scene on, the Bananas methods set
            // dontTryToSwitchNPCLocation_AfterNextCutscene to false and no longer set any
            // In_Cutscene flag.
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // The age is raised before the sprite setter is called, so the setter runs with the
            // new value. For example, an age of 0 becomes 1 before
            // SetPenelopesSpecialPlantDaysOldSprite is called.
            PenelopesSpecialPlantDaysOld++;
            SetPenelopesSpecialPlantDaysOldSprite();

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// First greenhouse scene. From here on, the player is moved rather than hidden, and no sprite,
    /// torch or pet is switched off. The cast lines up on x around
    /// Path_GreenHouseLV2_ToSpotSpecialPlant, and Penelope's spawn and walk target are the same
    /// spot.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest5()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest5 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;
            
            // Det's force a non skippable cutscene by hiding skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            // SetPosition is called on the KinematicCharacterMotor with true as the second
            // argument. In that library, true bypasses interpolation, so the character is placed
            // at the point at once.
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(159.58f, 10f, 5f), true);
            // The player is turned toward the plant object itself rather than toward a path
            // vector.
            RotateTowardsObject(PenelopesSpecialPlantRef);

            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");

            // Helpers stand on either side of Penelope along x. For example, if the spot's x is
            // 10, Brianna stands at 11.5, Camellia at 8.5 and Penelope at 10.
            MakeNPCSwitchToZone("Brianna", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(1.5f,0f,0f), true, false);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant, true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GreenHouseLV2_ToSpotSpecialPlant, 50503);
            referenceAudioScript.PlaySong(31);

            // This scene and the five after it each reset
            // daysSinceDidBananasGemstonePlantGrowthCutscene to 0. The counter therefore always
            // counts from the latest of these scenes, not the first.
            completed_Cutscene_BananasGemstoneFruitQuest5 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // We start the day at 0 because we are planting a plant literally after this scene ends. Then right when a new day starts, it has 1 added to it.
            daysSinceDidBananasGemstonePlantGrowthCutscene = 0;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Same greenhouse layout as the fifth scene, with Kerrin at -2.5 and Tsuyoshi at +2.5 on x.
    /// They stand outside Camellia and Brianna at ∓1.5, making a single row of five around
    /// Penelope. The dialog number is 50504.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest6()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest6 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force a non skippable cutscene by hiding skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(159.58f, 10f, 5f), true);
            RotateTowardsObject(PenelopesSpecialPlantRef);

            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Kerrin");
            MakeItSoNPCCanWalk("Tsuyoshi");

            MakeNPCSwitchToZone("Brianna", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-1.5f, 0f, 0f), true, false);
            // The ±2.5 offsets keep Kerrin and Tsuyoshi one unit beyond the ±1.5 pair, so no two
            // NPCs in the row get the same point.
            MakeNPCSwitchToZone("Kerrin", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-2.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Tsuyoshi", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(2.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant, true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GreenHouseLV2_ToSpotSpecialPlant, 50504);
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_BananasGemstoneFruitQuest6 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // We start the day at 0 because we are planting a plant literally after this scene ends. Then right when a new day starts, it has 1 added to it.
            daysSinceDidBananasGemstonePlantGrowthCutscene = 0;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Seventh scene: the same row as the fifth, plus Andre at -2.5 on x on Camellia's side. The
    /// dialog number is 50505.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest7()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest7 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force a non skippable cutscene by hiding skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(159.58f, 10f, 5f), true);
            RotateTowardsObject(PenelopesSpecialPlantRef);

            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Andre");

            MakeNPCSwitchToZone("Brianna", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-1.5f, 0f, 0f), true, false);
            // In this scene Andre takes the -2.5 slot. The next scene moves him to +2.5, on
            // Brianna's side.
            MakeNPCSwitchToZone("Andre", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-2.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant, true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GreenHouseLV2_ToSpotSpecialPlant, 50505);
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_BananasGemstoneFruitQuest7 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // We start the day at 0 because we are planting a plant literally after this scene ends. Then right when a new day starts, it has 1 added to it.
            daysSinceDidBananasGemstonePlantGrowthCutscene = 0;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Eighth scene: the same cast as the seventh, with Andre mirrored to +2.5 on x. The scene also
    /// takes Slime from the inventory and triggers dialog 50506.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest8()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest8 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force a non skippable cutscene by hiding skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(159.58f, 10f, 5f), true);
            RotateTowardsObject(PenelopesSpecialPlantRef);

            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Andre");

            MakeNPCSwitchToZone("Brianna", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Andre", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(2.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant, true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GreenHouseLV2_ToSpotSpecialPlant, 50506);
            // The popup text says five Slime, and the loop below calls
            // ConsumeItemInInventory("Slime") once per pass for five passes. The text and the loop
            // count must be changed together. Nothing here checks the stock before consuming.
            addPopUpToList("Player Face", 1, true, "You Give Penelope 5 Slime..", true, 215);
            for (int i = 0; i < 5; i++)
            {
                ConsumeItemInInventory("Slime");
            }
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_BananasGemstoneFruitQuest8 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // We start the day at 0 because we are planting a plant literally after this scene ends. Then right when a new day starts, it has 1 added to it.
            daysSinceDidBananasGemstonePlantGrowthCutscene = 0;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Ninth scene, with a cast of eight in two rows. The front row is at z offset 0 (Camellia at
    /// +1.5, Brianna at -1.5, Rose at +2.5, Magnus at -2.5). The back row is at z offset +3 (Andre
    /// at 2.3, Argus at -2.2, Kerrin at 3.5). The player stands at x 160 here, against 159.58 in
    /// the other greenhouse scenes.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest9()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest9 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force a non skippable cutscene by hiding skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(160f, 10f, 5f), true);
            RotateTowardsObject(PenelopesSpecialPlantRef);

            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Magnus");
            MakeItSoNPCCanWalk("Andre");
            MakeItSoNPCCanWalk("Argus");
            MakeItSoNPCCanWalk("Kerrin");


            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Brianna", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Rose", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(2.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Magnus", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-2.5f, 0f, 0f), true, false);
            // Andre's x of 2.3 is close to Rose's 2.5, but he sits 3 units further along z, so the
            // two don't share a spot. The same holds for Argus at -2.2 behind Magnus at -2.5.
            MakeNPCSwitchToZone("Andre", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(2.3f, 0f, 3f), true, false);
            MakeNPCSwitchToZone("Argus", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-2.2f, 0f, 3f), true, false);
            MakeNPCSwitchToZone("Kerrin", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(3.5f, 0f, 3f), true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant, true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GreenHouseLV2_ToSpotSpecialPlant, 50507);
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_BananasGemstoneFruitQuest9 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // We start the day at 0 because we are planting a plant literally after this scene ends. Then right when a new day starts, it has 1 added to it.
            daysSinceDidBananasGemstonePlantGrowthCutscene = 0;
            // Of the greenhouse scenes, only this one also posts mail to the player's mailbox.
            AddMailToPlayerMailBox("Penelope Bananas Gemstone");

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Tenth scene, with a cast of twelve. The front row of four is at z offset 0. Andre, Argus and
    /// Kerrin stand at z +3, and Phillip, Simon, Richard and Daphne at z +2.5. Penelope at the spot
    /// triggers dialog 50508.
    /// </summary>
    public void StartCutscene_BananasGemstoneFruitQuest10()
    {
        if (completed_Cutscene_BananasGemstoneFruitQuest10 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force a non skippable cutscene by hiding skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(159.58f, 10f, 5f), true);
            RotateTowardsObject(PenelopesSpecialPlantRef);

            MakeItSoNPCCanWalk("Penelope");
            MakeItSoNPCCanWalk("Camellia");
            MakeItSoNPCCanWalk("Brianna");
            MakeItSoNPCCanWalk("Rose");
            MakeItSoNPCCanWalk("Magnus");
            MakeItSoNPCCanWalk("Andre");
            MakeItSoNPCCanWalk("Argus");
            MakeItSoNPCCanWalk("Kerrin");
            MakeItSoNPCCanWalk("Phillip");
            MakeItSoNPCCanWalk("Simon");
            MakeItSoNPCCanWalk("Richard");
            MakeItSoNPCCanWalk("Daphne");


            MakeNPCSwitchToZone("Camellia", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Brianna", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-1.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Rose", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(2.5f, 0f, 0f), true, false);
            MakeNPCSwitchToZone("Magnus", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-2.5f, 0f, 0f), true, false);
            // In this scene Andre and Argus move in to ±2. Kerrin moves out to 4.2, wider than the
            // 2.3, -2.2 and 3.5 used in the ninth scene.
            MakeNPCSwitchToZone("Andre", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(2f, 0f, 3f), true, false);
            MakeNPCSwitchToZone("Argus", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-2f, 0f, 3f), true, false);
            MakeNPCSwitchToZone("Kerrin", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(4.2f, 0f, 3f), true, false);
            MakeNPCSwitchToZone("Phillip", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(3.0f, 0f, 2.5f), true, false);
            MakeNPCSwitchToZone("Simon", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-0.75f, 0f, 2.5f), true, false);
            MakeNPCSwitchToZone("Richard", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(-3.0f, 0f, 2.5f), true, false);
            // In the z +2.5 row the x offsets are -3, -0.75, 0.5 and 3. The closest pair is 1.25
            // apart (Simon at -0.75 and Daphne at 0.5).
            MakeNPCSwitchToZone("Daphne", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant + new Vector3(0.5f, 0f, 2.5f), true, false);
            MakeNPCSwitchToZone("Penelope", "Shop Zone", Path_GreenHouseLV2_ToSpotSpecialPlant, true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Penelope", Path_GreenHouseLV2_ToSpotSpecialPlant, 50508);
            referenceAudioScript.PlaySong(31);

            completed_Cutscene_BananasGemstoneFruitQuest10 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // We start the day at 0 because we are planting a plant literally after this scene ends. Then right when a new day starts, it has 1 added to it.
            daysSinceDidBananasGemstonePlantGrowthCutscene = 0;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Opens the orange quest at the junction. The player is placed at
    /// Path_JunctionZone_CrossroadTurn1 plus 2 on x, and Stanley at the same point minus 6 on x.
    /// Stanley walks 6 units to the crossroad point itself, ending 2 units from the player, and
    /// triggers dialog 50510.
    /// </summary>
    public void StartCutscene_OrangeGemstoneFruitQuest1()
    {
        if (completed_Cutscene_OrangeGemstoneFruitQuest1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force no skippable cutscene by hiding skip button 
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(Path_JunctionZone_CrossroadTurn1 + new Vector3(2f, 0f, 0f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Stanley");

            MakeNPCSwitchToZone("Stanley", "Junction Zone", Path_JunctionZone_CrossroadTurn1 + new Vector3(-6f, 0f, 0f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Stanley", Path_JunctionZone_CrossroadTurn1, 50510);

            referenceAudioScript.PlaySong(89);   // Forgotten Creek, 89

            if (completed_Cutscene_OrangeGemstoneFruitQuest1 == false)
            {
                // As in the first Bananas scene, the card coroutine is started before the
                // completed flag is set below. Anything after its first yield runs after this
                // method returns.
                StartCoroutine(AddSpecificCard_IEnumerator(1f, "Orange Gemstone", true));
            }

            completed_Cutscene_OrangeGemstoneFruitQuest1 = true;
            In_Cutscene_OrangeGemstoneFruitQuest1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // The package object and its map hint are switched on in the same step, so this scene
            // turns on both together.
            RichardsLostPackageRef.SetActive(true);
            StanleysLostPackageHintOnMapRef.SetActive(true);

            ReturnNPCStatsOfSpecificNPC("Stanley").SkipIntroductionDialog();   // Prevent intro messages, don't need them.

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// The player is placed at (222.3, 4, 29.07). Stanley spawns at (218.3, 4, 23) and walks to
    /// (219.80, 4, 29.07), which has the player's y and z and is 2.5 less on x, then triggers
    /// dialog 50511.
    /// </summary>
    public void StartCutscene_OrangeGemstoneFruitQuest2()
    {
        if (completed_Cutscene_OrangeGemstoneFruitQuest2 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force no skippable cutscene by hiding skip button 
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(222.3f, 4f, 29.07f), true);

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);


            MakeItSoNPCCanWalk("Stanley");

            MakeNPCSwitchToZone("Stanley", "Town Zone", new Vector3(218.3f, 4f, 23f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Stanley", new Vector3(219.80f, 4.0f, 29.07f), 50511);

            referenceAudioScript.PlaySong(89);   // Forgotten Creek, 89

            completed_Cutscene_OrangeGemstoneFruitQuest2 = true;
            In_Cutscene_OrangeGemstoneFruitQuest2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Richard spawns at (189.65, 0, -2.03) and walks 2.41 along z to (189.65, 0, 0.38). That point
    /// has the player's z and is 2 less on x than the player's 191.65. He then triggers dialog
    /// 50500.
    /// </summary>
    public void StartCutscene_OrangeGemstoneFruitQuest3()
    {
        if (completed_Cutscene_OrangeGemstoneFruitQuest3 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force a non skippable cutscene by hiding skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            // Unlike the first two orange scenes, the rotation here is applied before the player
            // is moved.
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);


            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(191.65f, 0f, 0.38f), true);

            MakeItSoNPCCanWalk("Richard");

            MakeNPCSwitchToZone("Richard", "Junction Zone", new Vector3(189.65f, 0f, -2.03f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Richard", new Vector3(189.65f, 0, 0.38f), 50500);

            referenceAudioScript.PlaySong(63);   // Happy Meadows, 63

            completed_Cutscene_OrangeGemstoneFruitQuest3 = true;
            In_Cutscene_OrangeGemstoneFruitQuest3 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // The mail posted here carries Stanley's name, while the speaker in this scene is
            // Richard. The mail name string must match whatever the mailbox code expects.
            AddMailToPlayerMailBox("Stanley Orange Gemstone");

            ReturnNPCStatsOfSpecificNPC("Richard").SkipIntroductionDialog();   // Prevent intro messages, don't need them.

            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Naomi's switch position and walk target are the same vector, (229.66, -0.31, 19.1). That is
    /// 1.16 more on x than the player and close in y and z.
    /// </summary>
    public void StartCutscene_NaomiStory1()
    {
        if (completed_Cutscene_NaomiStory1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            // Det's force no skippable cutscene by hiding skip button 
            SkipCutsceneButtonRef.SetActive(false);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(228.50f,-0.334f, 19.14f), true);

            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Naomi");

            MakeNPCSwitchToZone("Naomi", "Junction Zone", new Vector3(229.66f, -0.31f, 19.1f), true, true);

            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Naomi", new Vector3(229.66f, -0.31f, 19.1f), 50500);
            // The direct rotation toward Naomi comes after CustomRotateTo(1) above, so the turn
            // toward her is the one applied last.
            ManuallyRotatePlayerTowardsNPC_Now("Naomi");

            referenceAudioScript.PlaySong(52);

            // TurnOnOrOffNaomiSprite is passed false during this scene, and the call comes after
            // Naomi's staging calls above.
            TurnOnOrOffNaomiSprite(false);

            completed_Cutscene_NaomiStory1 = true;
            In_Cutscene_NaomiStory1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = true;

            ReturnNPCStatsOfSpecificNPC("Naomi").SkipIntroductionDialog(); // Prevent intro messages, don't need them

            FadeScreenOffThenOnForCutscene();
        }
    }

    // Sweetwater Valley <<
}
