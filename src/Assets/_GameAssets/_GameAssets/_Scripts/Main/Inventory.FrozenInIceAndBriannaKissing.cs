/*
 * Gathers several pieces of the game's intro and dialog flow on the shared Inventory component.
 * These are crafting-material counting, moving every zone's creatures to the origin, and the wheel
 * animation of the steam train. It also stages two cutscenes: the frozen-in-ice intro with its
 * dynamite coroutine, and Brianna's kissing-practice scene. The DialogChoice_* methods queue a
 * three-option choice on NPCDialogRef and then a wait-for-choice node. When the player picks,
 * ChooseDialogChoice echoes the pick as a popup, clears the choice buttons, runs
 * GenerateDialogChoiceCode and finishes the current VN node. ShakeInIce depends on IntroCowRef2,
 * which StartCutscene_FrozenInIce1 sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using VNEngine;
using Newtonsoft.Json;
using KinematicCharacterController;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.Audio;
using UnityEngine.InputSystem;
using UnityEngine.Rendering;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Set to true as the last step of StartCutscene_BriannaPracticeKissing.
    /// </summary>
    bool ManuallyFadeToBlackTemporarilyAfterCutscene;

    /// <summary>
    /// Adds the stack size of every item found in the slot children to amtMat1Found, amtMat2Found
    /// and amtMat3Found, one counter per crafting requirement. The counters are only added to and
    /// never reset here, so repeated calls keep accumulating. Each requirement is checked on its
    /// own, so one item can count toward more than one of them. Example: requirement 1 is "Stone"
    /// and two slots hold items listed in ListOf_StonesForCrafting with stacks 3 and 4, so
    /// amtMat1Found grows by 7.
    /// </summary>
    public void CountItemsAvailableForCraftingInRefInventory(GameObject refTempSlotsToCheck)
    {
        for (int i = 0; i < refTempSlotsToCheck.transform.childCount; i++)
        {
            // A slot with no child is empty and is skipped. Otherwise its first child must carry
            // ItemData.
            if (refTempSlotsToCheck.transform.GetChild(i).transform.childCount > 0)
            {
                string itemName = refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().itemName;
                // A requirement named "Stone" acts as a group: any item whose name is in
                // ListOf_StonesForCrafting counts, not just an item literally named "Stone".
                if (craftingReq1Name == "Stone")
                {
                    if (ListOf_StonesForCrafting.Contains(itemName)) { amtMat1Found = amtMat1Found + refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; }
                }
                else
                {
                    // Any other requirement needs an exact, case-sensitive name match.
                    if (craftingReq1Name == itemName)
                    {
                        amtMat1Found = amtMat1Found + refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                    }
                }

                if (craftingReq2Name == "Stone")
                {
                    if (ListOf_StonesForCrafting.Contains(itemName)) { amtMat2Found = amtMat2Found + refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; }
                }
                else
                {
                    if (craftingReq2Name == itemName)
                    {
                        amtMat2Found = amtMat2Found + refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                    }
                }

                if (craftingReq3Name == "Stone")
                {
                    if (ListOf_StonesForCrafting.Contains(itemName)) { amtMat3Found = amtMat3Found + refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt; }
                }
                else
                {
                    if (craftingReq3Name == itemName)
                    {
                        amtMat3Found = amtMat3Found + refTempSlotsToCheck.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>().stackAmt;
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each non-null entry in ZoneReferences, finds a direct child named "Creatures In Scene"
    /// and moves every creature under it to world position (0,0,0). Only direct children of the
    /// zone are searched, and only the creatures' own transforms are moved, not their descendants.
    /// </summary>
    public void SetPetPositionsInAllScenesToZero()
    {
        // Indexed by zone position, so each zone records at most one "Creatures In Scene"
        // container. The fixed size of 5000 limits how many zones can be indexed.
        GameObject[] foundCreaturesInScenes = new GameObject[5000];
        for (int i = 0; i < ZoneReferences.Length; i++)
        {
            if (ZoneReferences[i] != null)
            {
                foreach (Transform child in ZoneReferences[i].transform)
                {
                    // The null check means that if a zone has two children with this name, only
                    // the first is processed.
                    if (child.name.Equals("Creatures In Scene") && foundCreaturesInScenes[i] == null)
                    {
                        foundCreaturesInScenes[i] = child.gameObject;

                        for (int j = 0; j < child.gameObject.transform.childCount; j++)
                        {
                            child.gameObject.transform.GetChild(j).transform.position = new Vector3(0, 0, 0);
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Queues a three-option choice spoken by Naomi, each option paired with a portrait sprite type
    /// and tagged HelpNaomi_6. A wait-for-choice node is queued right after it.
    /// </summary>
    public void DialogChoice_HelpNaomi_6()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Naomi", true, NPCDialog.dialogChoice_SpriteType.Scared, "Naomi! I'm so mad at you right now. You literally knocked me out!", NPCDialog.dialogChoice_SpriteType.Surprised, "What did you drop on my head!?", NPCDialog.dialogChoice_SpriteType.Happy, "So... what am I doing here?", DialogChoice_Scene.HelpNaomi_6);
        NPCDialogRef.WaitForChoiceNode();
    }

    /// <summary>
    /// Supplies Naomi's reply for each of the three options and passes DialogChoice_Scene.Nothing
    /// as the scene argument.
    /// </summary>
    public void DialogChoice_NPCResponse_HelpNaomi_6(int dialogChoiceNumber, int customChildPosition)
    {
        string DialogLine1 = "My apologies!";
        string DialogLine2 = "The mysterious box? Purely for show, darling. Nothing says 'secret hideout' like some grand stage props!";
        string DialogLine3 = "I thought you'd never ask!";

        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, DialogLine1, DialogLine2, DialogLine3, DialogChoice_Scene.Nothing);
    }

    /// <summary>
    /// Same pattern as HelpNaomi_6, tagged HelpNaomi_7.
    /// </summary>
    public void DialogChoice_HelpNaomi_7()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Naomi", true, NPCDialog.dialogChoice_SpriteType.Happy, "I'm ready to start the adventure!", NPCDialog.dialogChoice_SpriteType.Surprised, "Giant spider???", NPCDialog.dialogChoice_SpriteType.Angry, "Can you let me go now? I'm not your prisoner!", DialogChoice_Scene.HelpNaomi_7);
        NPCDialogRef.WaitForChoiceNode();
    }

    /// <summary>
    /// Unlike HelpNaomi_6, all three replies are "..." and the scene argument is HelpNaomi_7 itself
    /// rather than Nothing.
    /// </summary>
    public void DialogChoice_NPCResponse_HelpNaomi_7(int dialogChoiceNumber, int customChildPosition)
    {
        string DialogLine1 = "...";
        string DialogLine2 = "...";
        string DialogLine3 = "...";

        DialogNPCResponseLogic(dialogChoiceNumber, customChildPosition, DialogLine1, DialogLine2, DialogLine3, DialogChoice_Scene.HelpNaomi_7);
    }


    public GameObject IntroRoger_DynamiteExplosionRef;

    /// <summary>
    /// Guards StartCutscene_FrozenInIce1 so its body runs once. The method sets it to true itself.
    /// </summary>
    public bool completed_Cutscene_FrozenInIce1;
    bool In_Cutscene_FrozenInIce1;
    /// <summary>
    /// A random entry from this list, or from the _F list for female players, becomes the NPC who
    /// walks up and starts the intro dialog.
    /// </summary>
    List<string> ListOf_rngNPCName_FrozenInIce1 = new List<string> { "Naomi", "Pickle", "Mr. Mochi" };
    List<string> ListOf_rngNPCName_FrozenInIce1_F = new List<string> { "Naomi", "Pickle", "Mr. Mochi" };
    /// <summary>
    /// Text shown as the player's popup when option 1 or 2 is picked during the frozen intro.
    /// </summary>
    List<string> FrozenInIce1_SilentPopup = new List<string> { "...", "......" };
    public string rngNPCName_FrozenInIce1;
    /// <summary>
    /// Holds "Aderly" when the 1-in-10 roll succeeds, otherwise an empty string.
    /// </summary>
    public string rngNPCName2_FrozenInIce1;
    public GameObject IntroIceBlockRef;

    public bool completed_Cutscene_BriannaPracticeKissing;
    public GameObject NaomiCreeperEyesInsideMinesEntranceDuringIntroCutsceneRef;

    #region Train Continue Cutscene
    public MoveInCircle WheelAccessory_SteamTrainRef;
    public GameObject RoadZone_EntireSteamTrainRef;

    /// <summary>
    /// Turns on or stops every LocalRotation under the train whose object name contains "Wheel".
    /// Speeds scale by savedTrainContinueXSpeed / 7. Example: a saved speed of 3.5 gives factor
    /// 0.5, so front wheels spin at -150 about Z, other wheels at 150 about Y, and the wheel
    /// accessory at 3.5. Stopping zeroes the speeds but leaves the components enabled. The
    /// accessory is only changed if at least one wheel is found.
    /// </summary>
    public void UpdateRotationComponents(bool WheelsShouldMove = false)
    {
        foreach (LocalRotation rotation in RoadZone_EntireSteamTrainRef.GetComponentsInChildren<LocalRotation>())
        {
            if (rotation != null && rotation.gameObject.name.Contains("Wheel"))
            {
                if (WheelsShouldMove)
                {
                    rotation.enabled = true;
                    // Front wheels rotate about Z and the rest about Y, with opposite signs at the
                    // same magnitude.
                    if (rotation.gameObject.name.Contains("Front"))
                    {
                        rotation.m_RotationSpeed = new Vector3(0f, 0f, -300f * (savedTrainContinueXSpeed / 7f));
                    }
                    else
                    {
                        rotation.m_RotationSpeed = new Vector3(0f, 300f * (savedTrainContinueXSpeed / 7f), 0f);
                    }
                    // Set once per wheel, but the value is the same each time.
                    WheelAccessory_SteamTrainRef.RotateSpeed = 7f * (savedTrainContinueXSpeed / 7f);
                }
                else
                {
                    rotation.m_RotationSpeed = new Vector3(0f, 0f, 0f);
                    WheelAccessory_SteamTrainRef.RotateSpeed = 0f;
                }
            }
        }
    }

    #endregion



    public GameObject DialogChoicesRef;
    public GameObject DialogChoices_ChoiceHolderRef;

    /// <summary>
    /// The texts of the three on-screen options. ChooseDialogChoice compares them to spot the
    /// frozen intro and echoes the chosen one back as a popup.
    /// </summary>
    public string dialogChoice1;
    public string dialogChoice2;
    public string dialogChoice3;





    /// <summary>
    /// Shifts Brianna's walk target along x in the kissing cutscene. The target x is 213.72 +
    /// (distance - 0.28), so a value of 0.28 puts her at the player's x and 0.4 lower in z.
    /// </summary>
    float distanceForDatingKiss;
    public GameObject creaturesInSceneReference_JunctionForIntro;
    public GameObject IntroCowRef2;

    /// <summary>
    /// Must carry a ShakeObject component, because ShakeInIce fetches it without a null check.
    /// </summary>
    public SpriteRenderer FrozenCharacterSpriteRendererRef;



    /// <summary>
    /// Coroutine for the intro explosion. The fuse sound plays at 0.1 s and the first blast at
    /// about 1.9 s (0.1 + 0.1 + 1.7). That blast spawns one explosion at a fixed point and two more
    /// jittered up to 7 units on x and z. Every NPC is knocked into HitByBomb. Then 36 further
    /// explosions follow, 0.05 s apart.
    /// </summary>
    public IEnumerator RogerIntroExplosion_IEnumerator()
    {
        yield return new WaitForSeconds(0.1f);
        referenceAudioScript.PlaySFX("Dynamite Fuse", new Vector3(), 0.5f, 1f);
        yield return new WaitForSeconds(0.1f);

        yield return new WaitForSeconds(1.7f);

        referenceAudioScript.PlaySFX("Dynamite", new Vector3(), 0.5f, 1f);
        RumbleManager.inst.DoMaxRumble(1f, false);
        Instantiate(IntroRoger_DynamiteExplosionRef, new Vector3(248.21f, 0f, 32.34f), Quaternion.identity);

        Instantiate(IntroRoger_DynamiteExplosionRef, new Vector3(248.21f + UnityEngine.Random.Range(-7f, 7f), 0f, 32.34f + UnityEngine.Random.Range(-7f, 7f)), Quaternion.identity);
        Instantiate(IntroRoger_DynamiteExplosionRef, new Vector3(248.21f + UnityEngine.Random.Range(-7f, 7f), 0f, 32.34f + UnityEngine.Random.Range(-7f, 7f)), Quaternion.identity);
        for (int i = 0; i < npcsInSceneReference.transform.childCount; i++)
        {
            // Each child of npcsInSceneReference must have an npcAnimation somewhere beneath it,
            // and that animation needs at least 26 sprites for index 25.
            npcAnimation tempNPCAnimationRef = npcsInSceneReference.transform.GetChild(i).GetComponentInChildren<npcAnimation>();
            tempNPCAnimationRef.ChangeAIState(npcAnimation.aiStates.HitByBomb);
            tempNPCAnimationRef.spriteRendererReference.sprite = tempNPCAnimationRef.sprites[25];
        }

        // Of the 36 iterations, those with i % 3 equal to 1 or 2 (24 of them) also play the blast
        // sound and rumble. Every iteration spawns an explosion.
        for (int i = 0; i < 6 * 6; i++)
        {
            if (i % 3 == 2 || i % 3 == 1) 
            { 
                referenceAudioScript.PlaySFX("Dynamite", new Vector3(), 0.5f, 1f); 
                RumbleManager.inst.DoMaxRumble(1f, false); 
            }
            Instantiate(IntroRoger_DynamiteExplosionRef, new Vector3(248.21f + UnityEngine.Random.Range(-7f, 7f), 0f, 32.34f + UnityEngine.Random.Range(-7f, 7f)), Quaternion.identity);
            yield return new WaitForSeconds(0.05f);
        }

        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Stages the frozen-in-ice intro in the Junction Zone. It switches to dialog state, locks NPC
    /// walking and hides the skip button. It then places Munger, Nancy, Rufus, Winter, Andre, a
    /// randomly chosen speaker and sometimes Aderly. Finally it spawns a frozen chicken and resets
    /// creature positions. The speaker walks to the player and triggers dialog 300100. Everything
    /// is skipped once completed_Cutscene_FrozenInIce1 is true.
    /// </summary>
    public void StartCutscene_FrozenInIce1()
    {
        if (completed_Cutscene_FrozenInIce1 == false)
        {
            Debug.Log("Started Cutscene Frozen in Ice!");
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            this.MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(false);

            // Rufus stands here and Winter 1.5 units to the left, at x 246.3.
            Vector3 newLocationOfBlock = new Vector3(247.8f, 0f, 31.7f);

            //Spawn Munger
            this.MakeItSoNPCCanWalk("Munger");
            this.MakeNPCSwitchToZone("Munger", "Junction Zone", new Vector3(249.5f, 0f, 31.2f), true, false, 0);

            // Each NPC is moved into the zone first and then turned. rotateTo 0 faces one way and
            // 1 the other, and AlignRotation applies the new value.
            ReturnNPCStatsOfSpecificNPC("Munger").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Munger").animationRef.AlignRotation();

            //Spawn Nancy
            this.MakeItSoNPCCanWalk("Nancy");
            this.MakeNPCSwitchToZone("Nancy", "Junction Zone", new Vector3(252.13f, 0.1219f, 33.62f), true, false, 0);
            ReturnNPCStatsOfSpecificNPC("Nancy").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Nancy").animationRef.AlignRotation();

            // The comparison is exact and case-sensitive, so any other gender string falls through
            // to the default list.
            if (playerStatsReference.gender.Equals("Female"))
            {
                rngNPCName_FrozenInIce1 = ListOf_rngNPCName_FrozenInIce1_F[UnityEngine.Random.Range(0, ListOf_rngNPCName_FrozenInIce1_F.Count)];
            }
            else
            {
                rngNPCName_FrozenInIce1 = ListOf_rngNPCName_FrozenInIce1[UnityEngine.Random.Range(0, ListOf_rngNPCName_FrozenInIce1.Count)];
            }

            // The creeper-eyes object stays visible unless Naomi is the one who walks up.
            if (rngNPCName_FrozenInIce1.Equals("Naomi"))
            {
                NaomiCreeperEyesInsideMinesEntranceDuringIntroCutsceneRef.SetActive(false);
            }
            else
            {
                NaomiCreeperEyesInsideMinesEntranceDuringIntroCutsceneRef.SetActive(true);
            }

            this.MakeItSoNPCCanWalk(rngNPCName_FrozenInIce1);
            this.MakeNPCSwitchToZone(rngNPCName_FrozenInIce1, "Junction Zone", new Vector3(240.9f, 0f, 33.2f), true, false, 0);

            ReturnNPCStatsOfSpecificNPC(rngNPCName_FrozenInIce1).animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC(rngNPCName_FrozenInIce1).animationRef.AlignRotation();

            // The speaker starts at x 240.9 and walks about 4.2 units along x to 245.1 before
            // dialog 300100 fires.
            this.MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(rngNPCName_FrozenInIce1, new Vector3(245.09999f, 0f, 33.2f), 300100);

            this.MakeItSoNPCCanWalk("Winter");
            this.MakeItSoNPCCanWalk("Rufus");
            this.MakeItSoNPCCanWalk("Andre");
            this.MakeNPCSwitchToZone("Rufus", "Junction Zone", newLocationOfBlock, true, false, 0);
            this.MakeNPCSwitchToZone("Winter", "Junction Zone", newLocationOfBlock + new Vector3(-1.5f, 0, 0), true, false, 0);
            this.MakeNPCSwitchToZone("Andre", "Junction Zone", new Vector3(250.18f, 0f, 31.32f), true, false, 0);

            //1 in 10 chance to spawn Aderly
            if (UnityEngine.Random.Range(0, 10) == 0)
            {
                rngNPCName2_FrozenInIce1 = "Aderly";
                ReturnNPCStatsOfSpecificNPC("Aderly").animationRef.SetSnailForm(false);
                this.MakeItSoNPCCanWalk("Aderly");
                this.MakeNPCSwitchToZone("Aderly", "Junction Zone", new Vector3(255.6f, 0f, 36.8f), true, false, 0);
                ReturnNPCStatsOfSpecificNPC("Aderly").animationRef.rotateTo = 0;
                ReturnNPCStatsOfSpecificNPC("Aderly").animationRef.AlignRotation();
                this.MakeNPCSwitchToZone("Rufus", "Junction Zone", new Vector3(247.45f, 0f, 31.7f), true, false, 0);
                this.MakeNPCSwitchToZone("Winter", "Junction Zone", new Vector3(246.1f, 0f, 31.7f), true, false, 0);
            }
            else
            {
                rngNPCName2_FrozenInIce1 = "";
            }

            // Guards against an empty creature container. The first creature is placed at x 253.17
            // (247.36 + 5.81).
            if (creaturesInSceneReference_JunctionForIntro.transform.childCount > 0)
            {
                creaturesInSceneReference_JunctionForIntro.transform.GetChild(0).transform.position = new Vector3(247.36f + 5.81f, 0f, 30.7f);
            }

            // Set before the scene plays, so a repeated call during the cutscene does nothing.
            completed_Cutscene_FrozenInIce1 = true;
            In_Cutscene_FrozenInIce1 = true;

            ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Rufus").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Winter").animationRef.rotateTo = 1;
            ReturnNPCStatsOfSpecificNPC("Winter").animationRef.AlignRotation();
            ReturnNPCStatsOfSpecificNPC("Andre").animationRef.rotateTo = 0;
            ReturnNPCStatsOfSpecificNPC("Andre").animationRef.AlignRotation();

            string Name = "Chicken";
            Vector3 Pos = new Vector3(0, 0, 0);
            // Loads the Chicken prefab from "Creatures/Pets/" and freezes it for the scene.
            // Pathfinding and its sphere collider are off, its genetics are randomized as a
            // female, its sprite is fixed to frame 14 and its animation is disabled. It is
            // instantiated with no parent, so SetPetPositionsInAllScenesToZero does not move it.
            GameObject tempPet = Instantiate(Spawn.Load("Creatures/Pets/" + Name) as GameObject, Pos, Quaternion.identity);
            tempPet.transform.position = new Vector3(247.36f, 1.74f, 31.96f);
            tempPet.GetComponent<Pathfinding.AIDestinationSetter>().enabled = false;
            tempPet.GetComponent<Pathfinding.AIPath>().enabled = false;
            tempPet.GetComponent<SphereCollider>().enabled = false;
            CreatureStats tempCS = tempPet.GetComponent<CreatureStats>();
            CreatureSpriteConstruction tempCSC = tempPet.GetComponentInChildren<CreatureSpriteConstruction>();
            tempCSC.CreatureStatsReference = tempCS;
            tempCS.gender = "Female";
            tempCSC.RandomizeGenetics(true, 0);
            tempCSC.GenerateAllVisualGenetics();
            tempPet.GetComponentInChildren<SpriteRenderer>().sprite = tempPet.GetComponentInChildren<creatureAnimation>().sprites[14];
            tempPet.GetComponentInChildren<creatureAnimation>().enabled = false;
            tempPet.name = "Pet Frozen for Intro";
            // Added here so ShakeInIce can shake the chicken along with the ice block.
            tempPet.AddComponent<ShakeObject>();
            IntroCowRef2 = tempPet;


            SetPetPositionsInAllScenesToZero();

            HideDialogPortaitAndDialogGUI();
        }
    }

    public void DialogChoice_FrozenInIceIntroDialog1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Nancy", true, NPCDialog.dialogChoice_SpriteType.Sad, "I can't remember anything... Who am I?", NPCDialog.dialogChoice_SpriteType.Scared, "It's so cold... How long have I been trapped in here? I can't move...", NPCDialog.dialogChoice_SpriteType.Surprised, "Try shaking!", DialogChoice_Scene.FrozenInIceIntroDialog1);
        NPCDialogRef.WaitForChoiceNode();
    }

    public void DialogChoice_NPCResponse_FrozenInIceIntroDialog1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string DialogLine1 = "...";
        string DialogLine2 = "...";
        string DialogLine3 = "...";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, DialogLine1, DialogLine2, DialogLine3, DialogChoice_Scene.FrozenInIceIntroDialog1);
    }

    /// <summary>
    /// Shakes the frozen character, the ice block and, if the intro has spawned it, the chicken,
    /// all for 1.5. The character shakes harder (0.055) than the block and chicken (0.02).
    /// </summary>
    public void ShakeInIce()
    {
        FrozenCharacterSpriteRendererRef.GetComponent<ShakeObject>().StartShaking(1.5f, 0.055f);
        IntroIceBlockRef.GetComponent<ShakeObject>().StartShaking(1.5f, 0.02f);
        if (IntroCowRef2 != null) { IntroCowRef2.GetComponent<ShakeObject>().StartShaking(1.5f, 0.02f); }
    }



    /// <summary>
    /// Handles a click on a dialog option; 0 is the default. Clicks are ignored until
    /// clickDelayCounter reaches clickDelayCounterDelay, and the counter is reset to 0 after a
    /// handled pick. The order is: echo the pick, hide and destroy the choice buttons, restore the
    /// dialog GUI, run GenerateDialogChoiceCode, then finish the current VN node.
    /// </summary>
    public void ChooseDialogChoice(int dialogChoiceNumber = 0)
    {
        if (clickDelayCounter >= clickDelayCounterDelay)
        {
            referenceAudioScript.PlaySFX("Oxygen Bubble Pop", new Vector3(), 0.5f, 1f);

            int maxCharactersPerBox = 325;
            // The frozen intro is recognised by the exact text of option 1 or 2. In that case
            // options 1 and 2 show a random silent "..." popup, and option 3 shows no popup at
            // all.
            if (dialogChoice1.Equals("I can't remember anything... Who am I?")
                || dialogChoice2.Equals("It's so cold... How long have I been trapped in here? I can't move..."))
            {
                if (dialogChoiceNumber != 3)
                {
                    addPopUpToList("Player Face", 1, true, FrozenInIce1_SilentPopup[UnityEngine.Random.Range(0, FrozenInIce1_SilentPopup.Count)], true, maxCharactersPerBox, false);
                }
            }
            else if (dialogChoiceNumber == 1) { addPopUpToList("Player Face", 1, true, dialogChoice1, true, maxCharactersPerBox, false); }
            else if (dialogChoiceNumber == 2) { addPopUpToList("Player Face", 1, true, dialogChoice2, true, maxCharactersPerBox, false); }
            else if (dialogChoiceNumber == 3) { addPopUpToList("Player Face", 1, true, dialogChoice3, true, maxCharactersPerBox, false); }
            DialogChoicesRef.SetActive(false);

            // Unity's Destroy takes effect at the end of the frame, so childCount stays fixed
            // while this loop runs.
            for (int i = DialogChoices_ChoiceHolderRef.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(DialogChoices_ChoiceHolderRef.transform.GetChild(i).gameObject);
            }


            UnHideDialogPortaitAndDialogGUI();

            GenerateDialogChoiceCode(dialogChoiceNumber);

            // Relies on a conversation being active in VNSceneManager.current_conversation.
            VNSceneManager.current_conversation.Get_Current_Node().Finish_Node();
            clickDelayCounter = 0;
        }
    }

    /// <summary>
    /// Stages Brianna's kissing-practice scene once. It puts the game in dialog state and places
    /// the player in the Town Zone facing direction 1. Brianna appears nearby and walks up to
    /// trigger dialog 50508. It also starts song 28, plays a door sound and runs
    /// FadeScreenOffThenOnForCutscene. Brianna's introduction dialog is skipped.
    /// </summary>
    public void StartCutscene_BriannaPracticeKissing()
    {
        if (completed_Cutscene_BriannaPracticeKissing == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            this.MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(false);

            //Place Player on Right Spot
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(213.72f, 5f, 48.194f));
            // The player is moved through KinematicCharacterMotor.SetPosition so the character
            // motor itself registers the new position.
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            this.MakeItSoNPCCanWalk("Brianna");
            this.MakeNPCSwitchToZone("Brianna", "Town Zone", new Vector3(216.876f, 5.25f, 51.3593f), true, false, 0);
            // The target is 0.4 lower in z than the player's spot. Its x depends on
            // distanceForDatingKiss.
            this.MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Brianna", new Vector3(213.72f + (distanceForDatingKiss - 0.28f), 5f, 47.794f), 50508);
            ManuallyRotatePlayerTowardsNPC_Now("Brianna");

            referenceAudioScript.PlaySong(28);

            referenceAudioScript.PlaySFX("Exit Door", new Vector3(), 0.5f, 1f);

            completed_Cutscene_BriannaPracticeKissing = true;
            // Cleared so the NPC location switch after this cutscene is not suppressed.
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
            ReturnNPCStatsOfSpecificNPC("Brianna").SkipIntroductionDialog();

            ManuallyFadeToBlackTemporarilyAfterCutscene = true;
        }
    }

    /// <summary>
    /// Queues Brianna's lines in order, each preceded by a portrait expression. Two choice nodes
    /// are inserted: one after she asks permission to ask a question, and one at the end after the
    /// kissing question.
    /// </summary>
    public void BriannaPracticeKissingDialog()
    {
        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Brianna");
        // Only the English text includes the player's name. Other languages get the same line
        // without it.
        if (TRRef.isEnglish()) { NPCDialogRef.AddLineOfDialog("Brianna", "Hey! Wait up " + PlayerName + "!"); }
        else { NPCDialogRef.AddLineOfDialog("Brianna", "Hey! Wait up!"); }

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "Still thawing out from your big freeze?");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "Umm... have you seen Vincent around? He's usually by the Taiyaki Stand around this time.");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "You're kind of like one of my favorite mystery books, and that makes me feel comfortable...");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Happy, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "You know, apart from Roger my Dad, you're one of the only people I feel comfortable talking to about this... Mostly because hardly anyone knows you yet...");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "Do you think I can ask you a question?");
        DialogChoice_BriannaPracticeKissingDialog1();

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Surprised, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "Let's just say, I don't have much experience with dating...");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Scared, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "And by much... I mean zero!");

        NPCDialogRef.AddSetPortraitExpression(NPCDialog.PortraitExpressions.Normal, "Brianna");
        NPCDialogRef.AddLineOfDialog("Brianna", "What do you think the best way to practice kissing is?");
        DialogChoice_BriannaPracticeKissingDialog2();
    }

    /// <summary>
    /// Queues Brianna's first choice (Happy, Normal and Scared options), answered by
    /// DialogChoice_NPCResponse_BriannaPracticeKissingDialog1.
    /// </summary>
    public void DialogChoice_BriannaPracticeKissingDialog1()
    {
        NPCDialogRef.AddNPCDialogAction("Dialog Choice", "Brianna", true, NPCDialog.dialogChoice_SpriteType.Happy, "Yes, of course Brianna!", NPCDialog.dialogChoice_SpriteType.Normal, "I guess so...", NPCDialog.dialogChoice_SpriteType.Scared, "Huh!?", DialogChoice_Scene.BriannaPracticeKissingDialog1);
        NPCDialogRef.WaitForChoiceNode();
    }

    /// <summary>
    /// Maps each option to Brianna's reply. Option 3's "Huh!?" gets an apology, and the scene
    /// argument is this same choice's tag.
    /// </summary>
    public void DialogChoice_NPCResponse_BriannaPracticeKissingDialog1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string DialogLine1 = "Oh wonderful! Thank you.";
        string DialogLine2 = "... Okay, thank you.";
        string DialogLine3 = "Sorry this is intrusive because we hardly know each other...";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, DialogLine1, DialogLine2, DialogLine3, DialogChoice_Scene.BriannaPracticeKissingDialog1);
    }
}
