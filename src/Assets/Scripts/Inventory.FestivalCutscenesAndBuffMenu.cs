/*
 * Sets up the beach dance, chicken festival and fishing festival cutscenes, runs the birthday and
 * skill buff choice menus, and moves festival-area scenery out of the way and back. Each
 * StartCutscene method runs once, guarded by its completed flag. It puts the game in dialog state,
 * freezes every NPC through MakeItSoNPCCantWalk, and places the player. It then frees one host NPC
 * and sends it walking to a mark where it starts dialog with the player. The Hide methods reparent
 * scenery children inside a coordinate box under a storage holder, and the SetBackToNormal methods
 * move every stored child back. The portrait toggle and DialogPortraitVersion (2 when on, 1 when
 * off) are kept in step by the settings methods, and ReturnSpriteFromNPCName reads that version.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using System;
using UnityEngine.Events;
using Pathfinding;


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Plays the confirm sound, hides the birthday menu, then lets closeAllMenus restore the normal
    /// menu state. ChooseBirthdayBuff1–3 call this before they apply the buff.
    /// </summary>
    public void Close_ChooseBirthdayBuffMenu()
    {
        referenceAudioScript.PlaySFX("Slot Machine Bonus 5", Vector3.zero);
        ChooseBirthdayBuffMenuRef.SetActive(false);
        closeAllMenus();
    }

    /// <summary>
    /// Picks a portrait sprite at index npcDialogIndex + SpriteTypeInt, reading npcDialogIndex
    /// right after SetNPCDialogIndex is called with the name. The array for the current
    /// DialogPortraitVersion is tried first, and the other array is the fallback when that slot is
    /// null. For example, with version 2, a base of 10 and an offset of 3, it reads V2[13], or
    /// DialogPortrait_Sprites[13] if that slot is empty. Any version other than 1 or 2 returns
    /// null.
    /// </summary>
    public Sprite ReturnSpriteFromNPCName(string npcName, int SpriteTypeInt)
    {
        SetNPCDialogIndex(npcName);
        if (DialogPortraitVersion == 2)
        {
            if (DialogPortrait_Sprites_V2[npcDialogIndex + SpriteTypeInt] != null)
                return DialogPortrait_Sprites_V2[npcDialogIndex + SpriteTypeInt];
            else
                return DialogPortrait_Sprites[npcDialogIndex + SpriteTypeInt];
        }
        else if (DialogPortraitVersion == 1)
        {
            if (DialogPortrait_Sprites[npcDialogIndex + SpriteTypeInt] != null)
                return DialogPortrait_Sprites[npcDialogIndex + SpriteTypeInt];
            else
                return DialogPortrait_Sprites_V2[npcDialogIndex + SpriteTypeInt];
        }

        return null;
    }

    /// <summary>
    /// Runs only while completed_Cutscene_BeachDance is false and sets that flag at the end, so
    /// later calls do nothing.
    /// </summary>
    public void StartCutscene_BeachDance()
    {
        if (completed_Cutscene_BeachDance == false)
        {
            SetGameStateToDialog();


            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            // Freezes every NPC (NPCStats and AIPath disabled) before anything is moved. Only the
            // host is unfrozen below.
            MakeItSoNPCCantWalk();


            // Counts this toward today's cutscenes and resets the number of days since the last
            // one.
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            // The skip button stays hidden for this cutscene.
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //begin story for this cutscene

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(410.5f, 10f, (18.44f - 11f)));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            // Called at cutscene start. MakeAllNPCs_DanceForBeachDanceFestival later reads
            // YourBeachDancePartner_Name and the four DanceCouple name pairs.
            DetermineDancePartners();

            // The host must be unfrozen after MakeItSoNPCCantWalk; otherwise its AIPath stays
            // disabled and it cannot walk to its mark.
            MakeItSoNPCCanWalk("Kerrin");
            // Puts the host into the zone at the same point it is then told to walk to. On arrival
            // it starts dialog with the player, using the number passed as the last argument.
            MakeNPCSwitchToZone("Kerrin", "Shop Zone", new Vector3(412.2f, 10f, 6.6f), true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kerrin", new Vector3(412.2f, 10f, 6.6f), 50600);


            // Turns the NPCs toward the host's mark, then resets the host itself to rotation 0 and
            // aligns it.
            RotateNPCs(new Vector3(412.2f, 10f, 6.6f));
            ReturnNPCStatsOfSpecificNPC("Kerrin").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Kerrin").animationRef.AlignRotation();

            completed_Cutscene_BeachDance = true;
        }
    }

    /// <summary>
    /// Stages the final dance. It starts the music and sets the player dancing, then lines up the
    /// NPCs at the back. Next it places the player's partner and four couples around x
    /// 410.5–411.57, z 8.44, and finally puts all nine named NPCs into Dance_Final.
    /// </summary>
    public void MakeAllNPCs_DanceForBeachDanceFestival()
    {
        referenceAudioScript.PlaySong(70);
        playerStatsReference.CharAnimationRef.doActionDancingAnimation = true;
        playerStatsReference.CharAnimationRef.doActionDancingAnimationCounter = 0;

        //Ig first move all npcs except spouse out of the way
        ReturnNPCGameObject("Kerrin").transform.position = new Vector3(402.7f, 10f, 13f);
        // Every NPC child at z >= 12 is moved into a row near z 13.6 with a random ±1 z offset.
        // The row is spaced 0.5 per child index, so child 4 lands at x 404.78. Each of these NPCs
        // is unlocked and set to the Nothing AI state.
        for (int i = 0; i < npcsInSceneReference.transform.childCount; i++)
        {
            if (npcsInSceneReference.transform.GetChild(i).transform.position.z >= 12)
            {
                npcsInSceneReference.transform.GetChild(i).transform.position = new Vector3(402.78f + ((float)(i) * 0.5f), 10f, 13.6f + UnityEngine.Random.Range(-1f, 1f));
                npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>().cantMoveInThisParticularCutscene = false;
                npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>().animationRef.ChangeAIState(npcAnimation.aiStates.Nothing);
            }
        }
        // paused is cleared once the back row has been placed.
        paused = false;

        float xSpawnAdd;
        float zSpawnAdd;

        //iterate through dance participants, grab dancerB and move him, have him face the opposite direction of the partner, and dance them all.
        //check whos your beach dance partner rn -_- Target that NPC aka your marriage candidate whoever he/she be.

        float offsetvar = 0.1f;
        // The partner stands at x 411.57 and z 8.44 + 0.1 − 1 = 7.54, with rotation 0. The player
        // was placed at x 410.5, z 7.44 in StartCutscene_BeachDance.
        ReturnNPCGameObject(YourBeachDancePartner_Name).transform.position = new Vector3(411.57f, 10f, 8.44f + offsetvar + -1f);
        ReturnNPCStatsOfSpecificNPC(YourBeachDancePartner_Name).animationRef.rotateTo = 0;
        ReturnNPCStatsOfSpecificNPC(YourBeachDancePartner_Name).animationRef.AlignRotation();

        // Every couple follows the player-and-partner pattern. Member A sits at x 410.5 +
        // xSpawnAdd, and member B sits 1.07 further along x and 0.1 further in z. A gets rotation
        // 1 and B gets rotation 0. Couple 1 lands at A (413, 9.94) and B (414.07, 10.04).
        xSpawnAdd = 2.5f;
        zSpawnAdd = 1.5f;
        ReturnNPCGameObject(DanceCouple1AName).transform.position = new Vector3(410.5f + xSpawnAdd, 10f, 8.44f + zSpawnAdd);
        ReturnNPCGameObject(DanceCouple1BName).transform.position = new Vector3(411.57f + xSpawnAdd, 10f, 8.44f + zSpawnAdd + offsetvar);

        ReturnNPCStatsOfSpecificNPC(DanceCouple1AName).animationRef.rotateTo = 1;
        ReturnNPCStatsOfSpecificNPC(DanceCouple1AName).animationRef.AlignRotation();
        ReturnNPCStatsOfSpecificNPC(DanceCouple1BName).animationRef.rotateTo = 0;
        ReturnNPCStatsOfSpecificNPC(DanceCouple1BName).animationRef.AlignRotation();

        // Couple 2 mirrors couple 1 across x: A is at x 408 and B at x 409.07, at the same z.
        xSpawnAdd = -2.5f;
        zSpawnAdd = 1.5f;
        ReturnNPCGameObject(DanceCouple2AName).transform.position = new Vector3(410.5f + xSpawnAdd, 10f, 8.44f + zSpawnAdd);
        ReturnNPCGameObject(DanceCouple2BName).transform.position = new Vector3(411.57f + xSpawnAdd, 10f, 8.44f + zSpawnAdd + offsetvar);

        ReturnNPCStatsOfSpecificNPC(DanceCouple2AName).animationRef.rotateTo = 1;
        ReturnNPCStatsOfSpecificNPC(DanceCouple2AName).animationRef.AlignRotation();
        ReturnNPCStatsOfSpecificNPC(DanceCouple2BName).animationRef.rotateTo = 0;
        ReturnNPCStatsOfSpecificNPC(DanceCouple2BName).animationRef.AlignRotation();

        // Couples 3 and 4 sit further out (±4.5 in x) but closer in z (8.94 instead of 9.94), so
        // the outer pairs end up nearer the player's row.
        xSpawnAdd = 4.5f;
        zSpawnAdd = 0.5f;
        ReturnNPCGameObject(DanceCouple3AName).transform.position = new Vector3(410.5f + xSpawnAdd, 10f, 8.44f + zSpawnAdd);
        ReturnNPCGameObject(DanceCouple3BName).transform.position = new Vector3(411.57f + xSpawnAdd, 10f, 8.44f + zSpawnAdd + offsetvar);

        ReturnNPCStatsOfSpecificNPC(DanceCouple3AName).animationRef.rotateTo = 1;
        ReturnNPCStatsOfSpecificNPC(DanceCouple3AName).animationRef.AlignRotation();
        ReturnNPCStatsOfSpecificNPC(DanceCouple3BName).animationRef.rotateTo = 0;
        ReturnNPCStatsOfSpecificNPC(DanceCouple3BName).animationRef.AlignRotation();

        xSpawnAdd = -4.5f;
        zSpawnAdd = 0.5f;
        ReturnNPCGameObject(DanceCouple4AName).transform.position = new Vector3(410.5f + xSpawnAdd, 10f, 8.44f + zSpawnAdd);
        ReturnNPCGameObject(DanceCouple4BName).transform.position = new Vector3(411.57f + xSpawnAdd, 10f, 8.44f + zSpawnAdd + offsetvar);

        ReturnNPCStatsOfSpecificNPC(DanceCouple4AName).animationRef.rotateTo = 1;
        ReturnNPCStatsOfSpecificNPC(DanceCouple4AName).animationRef.AlignRotation();
        ReturnNPCStatsOfSpecificNPC(DanceCouple4BName).animationRef.rotateTo = 0;
        ReturnNPCStatsOfSpecificNPC(DanceCouple4BName).animationRef.AlignRotation();

        //Make all dance then

        ReturnNPCStatsOfSpecificNPC(YourBeachDancePartner_Name).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        // Dance_Final is set on the partner and all eight couple members. The player was already
        // set dancing at the top of the method.
        ReturnNPCStatsOfSpecificNPC(DanceCouple1AName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        ReturnNPCStatsOfSpecificNPC(DanceCouple1BName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        ReturnNPCStatsOfSpecificNPC(DanceCouple2AName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        ReturnNPCStatsOfSpecificNPC(DanceCouple2BName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        ReturnNPCStatsOfSpecificNPC(DanceCouple3AName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        ReturnNPCStatsOfSpecificNPC(DanceCouple3BName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        ReturnNPCStatsOfSpecificNPC(DanceCouple4AName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);
        ReturnNPCStatsOfSpecificNPC(DanceCouple4BName).animationRef.ChangeAIState(npcAnimation.aiStates.Dance_Final);

        // NPCIsDancingInAFestival is raised on the same nine NPCs that were given Dance_Final.
        ReturnNPCStatsOfSpecificNPC(YourBeachDancePartner_Name).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple1AName).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple1BName).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple2AName).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple2BName).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple3AName).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple3BName).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple4AName).animationRef.NPCIsDancingInAFestival = true;
        ReturnNPCStatsOfSpecificNPC(DanceCouple4BName).animationRef.NPCIsDancingInAFestival = true;
    }


    public bool Return_YourBirthday_HasBeenAddedToTheGame()
    {
        return YourBirthday_HasBeenAddedToTheGame;
    }



    /// <summary>
    /// Same once-only setup as the beach dance, but here the host walks in the OtherFarm zone, and
    /// the player sprite, torch and first pet are hidden.
    /// </summary>
    public void StartCutscene_ChickenFestival()
    {
        if (completed_Cutscene_ChickenFestival == false)
        {
            SetGameStateToDialog();

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;


            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //begin story for this cutscene

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(204f, 1f, (15f)));
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            // Turns off the renderer on the player's first child, then the torch, then the first
            // pet.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            playerTorchRef.transform.gameObject.SetActive(false);
            // GetChild(0) is only valid when at least one pet exists.
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);
            }


            MakeItSoNPCCanWalk("Rufus");
            MakeNPCSwitchToZone("Rufus", "OtherFarm Zone", new Vector3(201.1f, 1f, 15.1f), true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Rufus", new Vector3(201.1f, 1f, 15.1f), 54500);


            // The flag is set before the chickens spawn; the rest of the setup still runs in this
            // same call.
            completed_Cutscene_ChickenFestival = true;



            // Three chickens form a V: the center one at x 204, z 14, and the two sides at x 202
            // and 206, half a unit further in z.
            SpawnDancingChicken(new Vector3(204f, 1f, 14f));
            SpawnDancingChicken(new Vector3(202f, 1f, 14.5f));
            SpawnDancingChicken(new Vector3(206f, 1f, 14.5f));
            ChickenFestivalCutsceneThingyRef.SetActive(false);



            // The newly spawned chickens are made idle straight away.
            MakeAllDancingChickens_Idle();

            // referenceToSceneData is switched off entirely while this cutscene runs.
            referenceToSceneData.SetActive(false);

            // NPCs turn toward the center chicken's spot, which is one unit in z from the player
            // at z 15.
            RotateNPCs(new Vector3(204f, 1f, 14f));
        }
    }

    /// <summary>
    /// Waits delayTime seconds (0.05 by default) before calling
    /// IncreaseSkillLevelUpBuffsReadyToSpend. It has to be started with StartCoroutine, because
    /// calling the iterator on its own runs none of its body.
    /// </summary>
    public IEnumerator OpenAndGenerate_ChooseABuffMenu_IEnumerator(float delayTime = 0.05f)
    {
        yield return new WaitForSeconds(delayTime);

        IncreaseSkillLevelUpBuffsReadyToSpend();
    }


    /// <summary>
    /// Plays the confirm sound, hides the skill buff menu and returns to the normal menu state
    /// through closeAllMenus.
    /// </summary>
    public void Close_ChooseBuffMenu()
    {
        referenceAudioScript.PlaySFX("Slot Machine Bonus 5", Vector3.zero);
        ChooseBuffMenuRef.SetActive(false);
        closeAllMenus();
    }

    /// <summary>
    /// Maps the clicked button (1–3) to the buff id stored for that slot and applies it through
    /// ActivateBuff_Step2. Any other number is ignored.
    /// </summary>
    public void ActivateBuff_Step1(int tempChoiceNumber)
    {
        if (tempChoiceNumber == 1)
        {
            ActivateBuff_Step2(ChoiceNumber_BuffChoice1);
        }
        else if (tempChoiceNumber == 2)
        {
            ActivateBuff_Step2(ChoiceNumber_BuffChoice2);
        }
        else if (tempChoiceNumber == 3)
        {
            ActivateBuff_Step2(ChoiceNumber_BuffChoice3);
        }
    }


    /// <summary>
    /// Reverses MakeItSoNPCCantWalk: it re-enables NPCStats and AIPath and clears the cutscene lock
    /// on every non-null entry. It does not call SetAllNPCReferencesForArray first, so it works on
    /// the array as it was last filled.
    /// </summary>
    private void MakeItSoAllNPCCanWalk()
    {
        Debug.Log("MakeItSoAllNPCCanWalk()");
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                GameObject tempObject = npcReferencesArray[i].gameObject;
                NPCStats tempScript = tempObject.GetComponent<NPCStats>();
                tempScript.enabled = true;
                tempObject.GetComponent<AIPath>().enabled = true;
                tempScript.cantMoveInThisParticularCutscene = false;
            }
        }
    }

    /// <summary>
    /// Clears the after-cutscene relocation list and calls SetAllNPCReferencesForArray. It then
    /// disables NPCStats and the AIPath pathfinder on each non-null NPC and marks that NPC as
    /// locked. Each StartCutscene calls this before freeing its host with MakeItSoNPCCanWalk.
    /// </summary>
    private void MakeItSoNPCCantWalk()
    {
        Debug.Log("MakeItSoNPCCantWalk()");
        ListOf_NPCsToSwitchLocation_AfterCutscene.Clear();
        SetAllNPCReferencesForArray();

        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                GameObject tempObject = npcReferencesArray[i].gameObject;
                NPCStats tempScript = tempObject.GetComponent<NPCStats>();
                tempScript.enabled = false;
                tempObject.GetComponent<AIPath>().enabled = false;
                tempScript.cantMoveInThisParticularCutscene = true;
            }
        }
    }

   
    /// <summary>
    /// Sets the flag, then moves every beach scenery child whose position lies in the inclusive box
    /// x 57–99, z 26–57 under the fishing storage holder. The objects are reparented, not
    /// deactivated.
    /// </summary>
    public void HideSceneDataThatCollidesWith_FishingFestival()
    {
        Debug.Log("Z% HideSceneDataThatCollidesWith_FishingFestival()");
        FishingFestival_HasDisabledSceneData = true;

        //These are actually beach zone scenedata, go through all scene data.

        GameObject tempObject;

        //need to do it backwards to conserve the indexes and children
        for (int i = RefToBeachSceneData.transform.childCount - 1; i >= 0; i--)
        {
            tempObject = RefToBeachSceneData.transform.GetChild(i).gameObject;
            // An object at exactly x 57 or x 99 counts as inside the box.
            if (tempObject.transform.position.x >= 57f && tempObject.transform.position.x <= 99f
                && tempObject.transform.position.z >= 26f && tempObject.transform.position.z <= 57f)
            {
                // The restore method moves back every child of this holder, so anything else
                // parented here would also end up in the beach scene data.
                tempObject.transform.SetParent(StoredSceneDataForFishingFestivalRef.transform);
            }
        }
    }

    public void SetBackToNormal_SceneDataThatCollidesWith_FishingFestival()
    {
        // When the holder is empty this does nothing, and FishingFestival_HasDisabledSceneData
        // stays as it was.
        if (StoredSceneDataForFishingFestivalRef.transform.childCount > 0)
        {
            FishingFestival_HasDisabledSceneData = false;
            for (int i = StoredSceneDataForFishingFestivalRef.transform.childCount - 1; i >= 0; i--)
            {
                // SetParent appends each child as the last sibling, so restored objects do not
                // return to their old sibling order.
                StoredSceneDataForFishingFestivalRef.transform.GetChild(i).gameObject.transform.SetParent(RefToBeachSceneData.transform);
            }
        }
    }


    /// <summary>
    /// Uses two inclusive boxes on the other-farm scenery: the main area x 157–249, z 2–33, and a
    /// strip x 136–157, z 4–18.
    /// </summary>
    public void HideSceneDataThatCollidesWith_ChickenFestival()
    {
        Debug.Log("Z% HideSceneDataThatCollidesWith_ChickenFestival()");
        ChickenFestival_HasDisabledSceneData = true;

        GameObject tempObject;

        //need to do it backwards to conserve the indexes and children
        for (int i = RefToOtherFarmSceneData.transform.childCount - 1; i >= 0; i--)
        {
            tempObject = RefToOtherFarmSceneData.transform.GetChild(i).gameObject;
            if (tempObject.transform.position.x >= 157f && tempObject.transform.position.x <= 249f
                && tempObject.transform.position.z >= 2f && tempObject.transform.position.z <= 33f)
            {
                tempObject.transform.SetParent(StoredSceneDataForChickenFestivalRef.transform);
            }
            else if (tempObject.transform.position.x >= 136f && tempObject.transform.position.x <= 157f
                && tempObject.transform.position.z >= 4f && tempObject.transform.position.z <= 18f)
            {
                tempObject.transform.SetParent(StoredSceneDataForChickenFestivalRef.transform);
            }
        }
    }

    public void SetBackToNormal_SceneDataThatCollidesWith_ChickenFestival()
    {
        // Empty storage leaves the flag unchanged. Otherwise every stored child goes back under
        // the other-farm scene data.
        if (StoredSceneDataForChickenFestivalRef.transform.childCount > 0)
        {
            ChickenFestival_HasDisabledSceneData = false;
            for (int i = StoredSceneDataForChickenFestivalRef.transform.childCount - 1; i >= 0; i--)
            {
                StoredSceneDataForChickenFestivalRef.transform.GetChild(i).gameObject.transform.SetParent(RefToOtherFarmSceneData.transform);
            }
        }
    }

    /// <summary>
    /// Moves mountain scenery with z &gt;= 90 and x in 108.2–207 into storage. There is no upper
    /// bound on z.
    /// </summary>
    public void HideSceneDataThatCollidesWith_FireworksCelebration()
    {
        Debug.Log("Z% HideSceneDataThatCollidesWith_FireworksCelebration()");
        FireworksCelebration_HasDisabledSceneData = true;

        GameObject tempObject;
        for (int i = RefToMountain2SceneData.transform.childCount - 1; i >= 0; i--)
        {
            tempObject = RefToMountain2SceneData.transform.GetChild(i).gameObject;
            if (tempObject.transform.position.z >= 90f && tempObject.transform.position.x >= 108.2f && tempObject.transform.position.x <= 207f)
            {
                tempObject.transform.SetParent(StoredSceneDataForFireworksCelebrationRef.transform);
            }
        }
        
    }

    public bool Return_SettingsOption_DialogPortraitVersion()
    {
        return SettingsOption_DialogPortraitVersion;
    }

    public void Set_SettingsOption_DialogPortraitVersion(bool passedInValue)
    {
        SettingsOption_DialogPortraitVersion = passedInValue;
    }

    /// <summary>
    /// Reads the settings toggle's current isOn and maps it to the portrait version: on gives 2,
    /// off gives 1.
    /// </summary>
    public void Toggle_SettingsOption_DialogPortraitVersion()
    {
        SettingsOption_DialogPortraitVersion = SettingsOption_DialogPortraitVersion_ToggleSettingsMenu.isOn;
        if (SettingsOption_DialogPortraitVersion == true)
            DialogPortraitVersion = 2;
        else
            DialogPortraitVersion = 1;
    }

    /// <summary>
    /// After loading, pushes the saved bool into both the toggle and DialogPortraitVersion. Setting
    /// isOn on a Unity Toggle raises its onValueChanged event when the value changes.
    /// </summary>
    public void Loading_Set_Settings_DialogPortraitVersion()
    {
        if (SettingsOption_DialogPortraitVersion == true)
        {
            SettingsOption_DialogPortraitVersion_ToggleSettingsMenu.isOn = true;
            DialogPortraitVersion = 2;
        }
        else
        {
            SettingsOption_DialogPortraitVersion_ToggleSettingsMenu.isOn = false;
            DialogPortraitVersion = 1;
        }
    }

    /// <summary>
    /// Creates the giant log prefab under HoldsTheGiantLogOnFarmRef, then zeroes its local position
    /// and rotation so it sits exactly on the holder. The InteractableStump on its first child gets
    /// hpOfGiantStump, which is 350 by default.
    /// </summary>
    public void SpawnGiantLogOnFarm(int hpOfGiantStump = 350)
    {
        GameObject spawnedGiantLog = Instantiate(Spawn.Load("Environment/Logs/Giant Logs/Giant Log On Farm") as GameObject, Vector3.zero, Quaternion.identity, HoldsTheGiantLogOnFarmRef.transform);
        spawnedGiantLog.transform.localEulerAngles = Vector3.zero;
        spawnedGiantLog.transform.localPosition = Vector3.zero;
        spawnedGiantLog.transform.GetChild(0).GetComponent<InteractableStump>().hp = hpOfGiantStump;
    }

    /// <summary>
    /// Hides the inventory, player, quest and pet GUI, sets gameState to 900 and clickDelayCounter
    /// to −15, and turns off furniture editing. It then shows the menu, clears the journal icon and
    /// every birthday buff flag, and fills the three choices.
    /// </summary>
    public void OpenAndGenerate_ChooseBirthdayBuffMenu()
    {
        inSettingsMenuState = 0;

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);

        gameState = 900;
        clickDelayCounter = -15;

        //Just in case, isn't really necessary but whatever
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();

        ChooseBirthdayBuffMenuRef.SetActive(true);

        // All 21 birthday buff flags are reset here, so none from an earlier pick stays on once
        // the menu opens.
        BirthdayIconBuff_InJournalRef.SetActive(false);
        BirthdayBuff_WalkingSpeed = false;
        BirthdayBuff_HPRegen = false;
        BirthdayBuff_EnergyRegen = false;
        BirthdayBuff_AnimalHappinessBoost = false;
        BirthdayBuff_FishingLuck = false;
        BirthdayBuff_BetterMailRummaging = false;
        BirthdayBuff_FasterSkillups = false;
        BirthdayBuff_MoreHeartsFromGifts = false;
        BirthdayBuff_MoreRainyWeather = false;
        BirthdayBuff_ChanceOfMoreVegetableYield = false;
        BirthdayBuff_ChanceOfMoreFruitYield = false;
        BirthdayBuff_ReducedRefiningTime = false;
        BirthdayBuff_FasterToolTpGain = false;
        BirthdayBuff_ChanceOfFasterVegetablePlantGrowth = false;
        BirthdayBuff_ChanceOfFasterTreeGrowth = false;
        BirthdayBuff_FasterPetSkillups = false;
        BirthdayBuff_IncreasedCritChance = false;
        BirthdayBuff_HigherBedBouncing = false;
        BirthdayBuff_ReducedEnemyHP = false;
        BirthdayBuff_ReducedEnemyDamage = false;
        BirthdayBuff_ReducedBossHP = false;

        // Each slot's text comes from SetBirthdayBuffType using its slot number.
        // ChooseBirthdayBuff1–3 later read that text back to build their pop-up.
        SetBirthdayBuffType(TextRef_BirthdayBuffChoice1, 1);
        SetBirthdayBuffType(TextRef_BirthdayBuffChoice2, 2);
        SetBirthdayBuffType(TextRef_BirthdayBuffChoice3, 3);

    }

    /// <summary>
    /// Delays OpenAndGenerate_ChooseBirthdayBuffMenu by delayTime seconds. It must be run with
    /// StartCoroutine.
    /// </summary>
    public IEnumerator OpenAndGenerate_ChooseBirthdayBuffMenu_IEnumerator(float delayTime = 0.05f)
    {
        yield return new WaitForSeconds(delayTime);

        OpenAndGenerate_ChooseBirthdayBuffMenu();
    }


    /// <summary>
    /// Sets the hover text to CurrentBirthdayBuffName, and shows the journal icon only when that
    /// name is not "".
    /// </summary>
    public void ForLoading_SetBirthdayBuffIconAndDescription()
    {
        BirthdayIconBuff_HoveringInformationRef.CustomText = CurrentBirthdayBuffName;
        if (CurrentBirthdayBuffName == "")
        {
            BirthdayIconBuff_InJournalRef.SetActive(false);
        }
        else
        {
            BirthdayIconBuff_InJournalRef.SetActive(true);
        }
    }



    /// <summary>
    /// Same once-only setup as the other cutscenes. The host is moved into the Beach Zone with an
    /// extra true argument, and DetermineWhoWonFishingFestival is called before the four
    /// FishingCompetition_NPC names are read.
    /// </summary>
    public void StartCutscene_FishingFestival()
    {
        if (completed_Cutscene_FishingFestival == false)
        {
            SetGameStateToDialog();

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();

            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            //begin story for this cutscene

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(63.1f, 50f, (40.3f - 0.04f) + UnityEngine.Random.Range(-0.3f, 0.3f)));
            // The player stands at x 63.1 with a random z between 39.96 and 40.56, just beside the
            // host's mark at x 61.8.
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Mr. Fuji");
            //Make sure you move the host
            MakeNPCSwitchToZone("Mr. Fuji", "Beach Zone", new Vector3(61.8f, 50f, 40.26f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Mr. Fuji", new Vector3(61.8f, 50f, 40.26f), 50600);

            //Add all participants randomly now-
            DetermineWhoWonFishingFestival();
            // Contestants line up at x 64.4, 65.7, 67 and 60.5, each with its own random z between
            // 39.96 and 40.56, on either side of the host.
            MakeNPCSwitchToZone(FishingCompetition_NPC1, "Beach Zone", new Vector3(64.4f, 50f, (40.3f - 0.04f) + UnityEngine.Random.Range(-0.3f, 0.3f)));
            MakeNPCSwitchToZone(FishingCompetition_NPC2, "Beach Zone", new Vector3(65.7f, 50f, (40.3f - 0.04f) + UnityEngine.Random.Range(-0.3f, 0.3f)));
            MakeNPCSwitchToZone(FishingCompetition_NPC3, "Beach Zone", new Vector3(67f, 50f, (40.3f - 0.04f) + UnityEngine.Random.Range(-0.3f, 0.3f)));
            MakeNPCSwitchToZone(FishingCompetition_NPC4, "Beach Zone", new Vector3(60.5f, 50f, (40.3f - 0.04f) + UnityEngine.Random.Range(-0.3f, 0.3f)));

            // NPCs turn toward the host's mark; the host is then given rotation 1 and aligned.
            RotateNPCs(new Vector3(61.8f, 50f, 40.26f));
            //NPC in charge of festival is called Fuji~!

            ReturnNPCStatsOfSpecificNPC("Mr. Fuji").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Mr. Fuji").animationRef.AlignRotation();

            completed_Cutscene_FishingFestival = true;
        }
    }





    /// <summary>
    /// Reads slot 1's menu text before the menu closes, translates it with TRRef.T into a pop-up
    /// and queues it. It then closes the menu and applies the buff stored for slot 1.
    /// </summary>
    public void ChooseBirthdayBuff1()
    {
        string statNameToRead = TextRef_BirthdayBuffChoice1.GetComponent<TextMeshProUGUI>().text;
        string popUpAboutLevelUp = TRRef.T("Birthday Wish Selected:",true) + " " + TRRef.T(statNameToRead, true) + TRRef.T(". Enjoy your special day!",true);  //No matter what category the stat is in, the pop up will display when you unlock the buff.
        addPopUpToList("Birthday", 1, true, popUpAboutLevelUp);
        Close_ChooseBirthdayBuffMenu();
        ActivateBirthdayBuff_Step1(1);
    }

    /// <summary>
    /// Same flow as ChooseBirthdayBuff1 for slot 2, with a different closing line in the pop-up.
    /// </summary>
    public void ChooseBirthdayBuff2()
    {


        string statNameToRead = TextRef_BirthdayBuffChoice2.GetComponent<TextMeshProUGUI>().text;
        string popUpAboutLevelUp = TRRef.T("Birthday Wish Selected:", true) + " " + TRRef.T(statNameToRead, true) + TRRef.T(". May your birthday be as wonderful as your choice!",true);  //No matter what category the stat is in, the pop up will display when you unlock the buff.
        addPopUpToList("Birthday", 1, true, popUpAboutLevelUp);
        Close_ChooseBirthdayBuffMenu();
        ActivateBirthdayBuff_Step1(2);
    }

    /// <summary>
    /// Same flow for slot 3, with its own closing line.
    /// </summary>
    public void ChooseBirthdayBuff3()
    {
        string statNameToRead = TextRef_BirthdayBuffChoice3.GetComponent<TextMeshProUGUI>().text;
        string popUpAboutLevelUp = TRRef.T("Birthday Wish Selected:", true) + " " + TRRef.T(statNameToRead, true) + TRRef.T(". Wishing you a fantastic birthday with this special buff!",true);  //No matter what category the stat is in, the pop up will display when you unlock the buff.
        addPopUpToList("Birthday", 1, true, popUpAboutLevelUp);
        Close_ChooseBirthdayBuffMenu();
        ActivateBirthdayBuff_Step1(3);
    }

    /// <summary>
    /// Maps slot 1–3 to the birthday buff id stored for that slot and passes it to
    /// ActivateBirthdayBuff_Step2. Any other number does nothing.
    /// </summary>
    public void ActivateBirthdayBuff_Step1(int tempChoiceNumber)
    {
        if (tempChoiceNumber == 1)
        {
            ActivateBirthdayBuff_Step2(ChoiceNumber_BirthdayBuffChoice1);
        }
        else if (tempChoiceNumber == 2)
        {
            ActivateBirthdayBuff_Step2(ChoiceNumber_BirthdayBuffChoice2);
        }
        else if (tempChoiceNumber == 3)
        {
            ActivateBirthdayBuff_Step2(ChoiceNumber_BirthdayBuffChoice3);
        }
    }

}
