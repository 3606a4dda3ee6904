/*
 * Runs the game's opening sequence inside the shared Inventory component and also holds a few
 * small scene helpers. Both Old Mines generators place nine prefab modules and log each one in
 * five parallel lists. The intro and hospital sequences are chains of coroutines: a Start method
 * fills introDialogueTexts and starts a timed text coroutine, which hands off to a text fade, then
 * a full-screen fade, then popups or the truck intro. These coroutines share the two alpha fields
 * and introDialogueTexts, so a sequence must begin with its Start method, not with the IE_
 * coroutine. The mines collapse, credits screen, opening-card mute and mailbox toggle are
 * standalone entry points.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System.Linq;
using TMPro;
using Pathfinding;

using UnityEngine.Video;
using UnityEngine.EventSystems;
using MoreMountains.Feedbacks;
using Random = UnityEngine.Random;
using MoreMountains.Tools;
using UnityEngine.SceneManagement;
using LeTai.Asset.TranslucentImage.Demo;
using UnityEngine.InputSystem;
using Steamworks;

public partial class Inventory : MonoBehaviour
{

    #region Screens



    #endregion

    #region Title screen animation


    #endregion

    #region Settings


    /// <summary>
    /// When true, StartIntroDialogue_Hospital uses the versions of its four lines with effect tags
    /// such as wave, bounce and shake; when false it uses the same sentences without tags.
    /// </summary>
    public bool SettingsOption_textEffects;

    #endregion

    #region Misc


    /// <summary>
    /// StartTruckIntro sets the z component of this object's AutoMoveAndRotate speed to 3 units per
    /// second.
    /// </summary>
    public GameObject introCutsceneTruckRef;


    /// <summary>
    /// SetMailBoxState keeps exactly one of these two objects active.
    /// </summary>
    public GameObject PlayerMailboxRef_HasMail, PlayerMailboxRef_NoMail;

    /// <summary>
    /// OpenCreditsScreen hides this before it shows the credits.
    /// </summary>
    public GameObject ConfirmGotoTitleScreenFromSettingsMenuRef;

    #endregion

    #region Generating level terrain

    /// <summary>
    /// Both generators index these arrays from 0 to 6: index 0 and 1 are fixed placements and 2 to
    /// 6 are random fills, so each array needs at least seven prefabs or Instantiate gets an
    /// out-of-range index.
    /// </summary>
    public GameObject[] OldMines_ProceduralModules_SpiderFloor;
    public GameObject[] OldMines_ProceduralModules_SlimeFloor;

    /// <summary>
    /// Places nine modules at height 50 with x values of 177, 193, 1, -31 and then 17, 49, 81, 113
    /// and 145 from the loop. Each module is recorded in the same order in the five
    /// ListOf_MinesModules lists. totalOffSet stays 0, so every x is the literal shown.
    /// </summary>
    public void Generate_OldMines_LevelTerrain_SpiderFloor()
    {
        float totalOffSet = 0;

        int choice = 0;

        // SetParent with one argument keeps the world position and scale, so the module stays
        // where Instantiate put it. The rotation is set after parenting, so it is relative to the
        // parent.
        GameObject temp1 = Instantiate(OldMines_ProceduralModules_SpiderFloor[choice], new Vector3(177 + totalOffSet, 50, 6), Quaternion.identity) as GameObject;
        temp1.transform.localScale = new Vector3(1, 1, 1);
        temp1.transform.SetParent(referenceToSceneData.transform.parent);
        // Only this first module is turned 270 degrees about Y. Every other module uses 180.
        temp1.transform.localRotation = Quaternion.Euler(0, 270f, 0);
        temp1.name = "Mines Module";

        // The five lists are parallel: entry i in each list describes the same module, so entries
        // must always be added to all five together. The positions stored are world positions,
        // read after parenting.
        ListOf_MinesModules.Add(temp1);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice);
        ListOf_MinesModules_XPos.Add(temp1.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp1.transform.position.z);


        //************************ Module 2

        int choice2 = UnityEngine.Random.Range(2, 7);

        // The integer Random.Range excludes its upper bound, so this picks a prefab index from 2
        // to 6.
        GameObject temp2 = Instantiate(OldMines_ProceduralModules_SpiderFloor[choice2], new Vector3(193 + totalOffSet, 50, 2), Quaternion.identity) as GameObject;
        temp2.transform.localScale = new Vector3(1, 1, 1);
        temp2.transform.SetParent(referenceToSceneData.transform.parent);
        temp2.transform.localRotation = Quaternion.Euler(0, 180, 0);
        temp2.name = "Mines Module";

        ListOf_MinesModules.Add(temp2);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice2);
        ListOf_MinesModules_XPos.Add(temp2.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp2.transform.position.z);

        //************************ Module 1

        int choice3 = 1;

        // Index 1 is always placed at x = 1. The next fixed module sits 32 units to its left, at 1
        // - 32 = -31.
        GameObject temp3 = Instantiate(OldMines_ProceduralModules_SpiderFloor[choice3], new Vector3(1 + totalOffSet, 50, 6), Quaternion.identity) as GameObject;
        temp3.transform.localScale = new Vector3(1, 1, 1);
        temp3.transform.SetParent(referenceToSceneData.transform.parent);
        temp3.transform.localRotation = Quaternion.Euler(0, 180, 0);
        temp3.name = "Mines Module";

        ListOf_MinesModules.Add(temp3);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice3);
        ListOf_MinesModules_XPos.Add(temp3.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp3.transform.position.z);

        //************************ Module 3

        int choice4 = UnityEngine.Random.Range(2, 7);

        // This is the only module placed at z = 10. The others use z = 6, except the one at x =
        // 193, which uses z = 2.
        GameObject temp4 = Instantiate(OldMines_ProceduralModules_SpiderFloor[choice4], new Vector3(-31 + totalOffSet, 50, 10), Quaternion.identity) as GameObject;
        temp4.transform.localScale = new Vector3(1, 1, 1);
        temp4.transform.SetParent(referenceToSceneData.transform.parent);
        temp4.transform.localRotation = Quaternion.Euler(0, 180, 0);
        temp4.name = "Mines Module";

        ListOf_MinesModules.Add(temp4);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice4);
        ListOf_MinesModules_XPos.Add(temp4.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp4.transform.position.z);

        // The loop places five random modules 32 units apart: for i = 4, x = 17 + 128 = 145. The
        // fixed module at 177 is the next 32-unit step after that.
        for (int i = 0; i < 5; i++)
        {
            int choice5 = UnityEngine.Random.Range(2, 7);

            GameObject temp5 = Instantiate(OldMines_ProceduralModules_SpiderFloor[choice5], new Vector3(17 + (i * 32) + totalOffSet, 50, 6), Quaternion.identity) as GameObject;
            temp5.transform.localScale = new Vector3(1, 1, 1);
            temp5.transform.SetParent(referenceToSceneData.transform.parent);
            temp5.transform.localRotation = Quaternion.Euler(0, 180, 0);
            temp5.name = "Mines Module";

            ListOf_MinesModules.Add(temp5);
            ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
            ListOf_MinesModules_ModuleNumber.Add(choice5);
            ListOf_MinesModules_XPos.Add(temp5.transform.position.x);
            ListOf_MinesModules_ZPos.Add(temp5.transform.position.z);
        }
    }

    /// <summary>
    /// Mirrors the spider-floor layout exactly, with the same positions, rotations and index rules,
    /// but draws its prefabs from OldMines_ProceduralModules_SlimeFloor.
    /// </summary>
    public void Generate_OldMines_LevelTerrain_SlimeFloor()
    {
        float totalOffSet = 0;

        int choice = 0;

        GameObject temp1 = Instantiate(OldMines_ProceduralModules_SlimeFloor[choice], new Vector3(177 + totalOffSet, 50, 6), Quaternion.identity) as GameObject;
        temp1.transform.localScale = new Vector3(1, 1, 1);
        temp1.transform.SetParent(referenceToSceneData.transform.parent);
        temp1.transform.localRotation = Quaternion.Euler(0, 270f, 0);
        temp1.name = "Mines Module";

        ListOf_MinesModules.Add(temp1);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice);
        ListOf_MinesModules_XPos.Add(temp1.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp1.transform.position.z);

        //************************ Module 2

        int choice2 = UnityEngine.Random.Range(2, 7);

        GameObject temp2 = Instantiate(OldMines_ProceduralModules_SlimeFloor[choice2], new Vector3(193 + totalOffSet, 50, 2), Quaternion.identity) as GameObject;
        temp2.transform.localScale = new Vector3(1, 1, 1);
        temp2.transform.SetParent(referenceToSceneData.transform.parent);
        temp2.transform.localRotation = Quaternion.Euler(0, 180, 0);
        temp2.name = "Mines Module";

        ListOf_MinesModules.Add(temp2);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice2);
        ListOf_MinesModules_XPos.Add(temp2.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp2.transform.position.z);

        //************************ Module 1

        int choice3 = 1;

        GameObject temp3 = Instantiate(OldMines_ProceduralModules_SlimeFloor[choice3], new Vector3(1 + totalOffSet, 50, 6), Quaternion.identity) as GameObject;
        temp3.transform.localScale = new Vector3(1, 1, 1);
        temp3.transform.SetParent(referenceToSceneData.transform.parent);
        temp3.transform.localRotation = Quaternion.Euler(0, 180, 0);
        temp3.name = "Mines Module";

        ListOf_MinesModules.Add(temp3);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice3);
        ListOf_MinesModules_XPos.Add(temp3.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp3.transform.position.z);

        //************************ Module 3

        int choice4 = UnityEngine.Random.Range(2, 7);

        GameObject temp4 = Instantiate(OldMines_ProceduralModules_SlimeFloor[choice4], new Vector3(-31 + totalOffSet, 50, 10), Quaternion.identity) as GameObject;
        temp4.transform.localScale = new Vector3(1, 1, 1);
        temp4.transform.SetParent(referenceToSceneData.transform.parent);
        temp4.transform.localRotation = Quaternion.Euler(0, 180, 0);
        temp4.name = "Mines Module";

        ListOf_MinesModules.Add(temp4);
        ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
        ListOf_MinesModules_ModuleNumber.Add(choice4);
        ListOf_MinesModules_XPos.Add(temp4.transform.position.x);
        ListOf_MinesModules_ZPos.Add(temp4.transform.position.z);

        for (int i = 0; i < 5; i++)
        {
            int choice5 = UnityEngine.Random.Range(2, 7);

            GameObject temp5 = Instantiate(OldMines_ProceduralModules_SlimeFloor[choice5], new Vector3(17 + (i * 32) + totalOffSet, 50, 6), Quaternion.identity) as GameObject;
            temp5.transform.localScale = new Vector3(1, 1, 1);
            temp5.transform.SetParent(referenceToSceneData.transform.parent);
            temp5.transform.localRotation = Quaternion.Euler(0, 180, 0);
            temp5.name = "Mines Module";

            ListOf_MinesModules.Add(temp5);
            ListOf_MinesModules_ZoneNumber.Add(currentZoneNumber);
            ListOf_MinesModules_ModuleNumber.Add(choice5);
            ListOf_MinesModules_XPos.Add(temp5.transform.position.x);
            ListOf_MinesModules_ZPos.Add(temp5.transform.position.z);
        }
    }

    #endregion

    #region Intro Dialog

    /// <summary>
    /// Chooses a pronoun, fills three intro lines and starts the timed display. otherGender is
    /// checked first. After that, only the exact string "Male" gives "his", and any other value,
    /// including an empty one, gives "her".
    /// </summary>
    public void StartIntroDialogue()
    {
        string genderChoice = "";
        if (playerStatsReference.otherGender)
        {
            genderChoice = "their";
        }
        else if (playerStatsReference.gender.Equals("Male"))
        {
            genderChoice = "his";
        }
        else
        {
            genderChoice = "her";
        }

        // A new array replaces any lines left from an earlier call. IE_StartIntroDialogue reads
        // indices 0 to 2.
        introDialogueTexts = new string[3];

        introDialogueTexts[0] = "There are Legends of a Golden Age when the Cornucopia blessed the Town with Bounty, Kindness and Love..";

        introDialogueTexts[1] = "But that time has passed long ago... And it became merely a Legend known by a select few..";

        // Only the English branch inserts PlayerName, the chosen pronoun and the markup tags.
        // Other languages get one fixed neutral sentence, so genderChoice is unused in that
        // branch.
        if (TRRef.isEnglish())
        {
            introDialogueTexts[2] = "Our story begins with <bounce>" + PlayerName + "</bounce> seeking out the rumored gemstone treasure of the Cornucopia. Deep in the mines with " + genderChoice + " best friend by his side, <wiggle><red>tragedy strikes.</red></wiggle>";
        }
        else
        {
            introDialogueTexts[2] = "Our story begins with our adventurer seeking out the rumored gemstone treasure of the Cornucopia. Deep in the mines with their best friend by his side, tragedy strikes.";
        }

        StartCoroutine(IE_StartIntroDialogue());
    }

    public IEnumerator IE_StartIntroDialogue()
    {
        IntroDialogueRef.SetActive(true);

        introDialogueScreen_Alpha = 1;
        introDialogueScreenText_Alpha = 1;
        // Child 0 of IntroDialogueRef must carry a SpriteRenderer. It is the backdrop whose alpha
        // the screen fade lowers.
        IntroDialogueRef.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, introDialogueScreen_Alpha);

        // The text is switched on just long enough to reset its colour to opaque white, then
        // hidden until the first line is due.
        IntroDialogueTextRef.gameObject.SetActive(true);
        IntroDialogueTextRef.color = new Color(1, 1, 1, introDialogueScreenText_Alpha);
        IntroDialogueTextRef.gameObject.SetActive(false);

        gameState = 500;
        playerStatsReference.playerState = playerStats.playerStates.IntroDialog;

        yield return new WaitForSeconds(0.1f);
        // gameState is set to 500 again after the first 0.1 s wait, so any value other code writes
        // in that short window is overwritten.
        gameState = 500;
        yield return new WaitForSeconds(0.9f);

        IntroDialogueTextRef.gameObject.SetActive(true);
        IntroDialogueTextRef.text = TRRef.GetTranslationAndSetFont(introDialogueTexts[0], IntroDialogueTextRef, false, false, 0);
        yield return new WaitForSeconds(10f);

        IntroDialogueTextRef.text = TRRef.GetTranslationAndSetFont(introDialogueTexts[1], IntroDialogueTextRef, false, false, 0);
        yield return new WaitForSeconds(10f);

        IntroDialogueTextRef.text = TRRef.GetTranslationAndSetFont(introDialogueTexts[2], IntroDialogueTextRef, false, false, 0);
        yield return new WaitForSeconds(12f);

        // The fade runs in parallel with this coroutine. The five-second wait below is measured
        // from the start of the fade, not from its end.
        StartCoroutine(IE_Fade_IntroDialogueText());

        yield return new WaitForSeconds(5f);
        // This can run while IE_Fade_IntroDialogue is still fading the backdrop. That coroutine
        // also sets gameState to 50 when it finishes.
        gameState = 50;
        playerStatsReference.playerState = playerStats.playerStates.Nothing;
    }

    /// <summary>
    /// Waits one second, plays song 0, then sets nextSongNumber to 1.
    /// </summary>
    public IEnumerator PlaySongInstantlyDelay()
    {
        yield return new WaitForSeconds(1f);
        referenceAudioScript.PlaySong(0);
        nextSongNumber = 1;
    }

    public GameObject IntroDialogueRef;
    public TextMeshProUGUI IntroDialogueTextRef;
    /// <summary>
    /// Both intro sequences share these alphas. Each Start coroutine resets them to 1 and the fade
    /// coroutines count them down.
    /// </summary>
    float introDialogueScreen_Alpha, introDialogueScreenText_Alpha;
    /// <summary>
    /// Both StartIntroDialogue and StartIntroDialogue_Hospital overwrite this array, so only one
    /// sequence can use it at a time.
    /// </summary>
    string[] introDialogueTexts;

    /// <summary>
    /// Lowers the text alpha by 0.005 per frame until it drops below zero, which takes about 200
    /// frames, or roughly 3.3 s at 60 fps, so the speed depends on the frame rate. It then hides
    /// the text, plays song 41, moves the cow next to the player, sets the avalanche fields and
    /// starts the backdrop fade.
    /// </summary>
    public IEnumerator IE_Fade_IntroDialogueText()
    {
        do
        {
            // The last pass can leave the alpha slightly below zero. The loop ends only once the
            // alpha is under zero, not when it reaches zero.
            introDialogueScreenText_Alpha -= 0.005f;
            IntroDialogueTextRef.color = new Color(1, 1, 1, introDialogueScreenText_Alpha);
            yield return null;
        } while (introDialogueScreenText_Alpha >= 0);

        yield return new WaitForSeconds(2f);
        IntroDialogueTextRef.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.5f);

        referenceAudioScript.PlaySong(41);

        // The cow is placed 2.5 units along negative x from the player, so it stands beside the
        // player when the backdrop fades.
        Vector3 spawnPos = playerReference.transform.position + new Vector3(-2.5f, 0, 0);

        IntroCowRef.transform.position = spawnPos;

        yield return new WaitForSeconds(1.5f);
        // These values differ from the ones in Start_IntroMinesCollapse: type 101, strength 5 and
        // length 50000 here, against type 100, strength 0 and length 1000 there. All of them are
        // set before UpdateWeather is called.
        avalancheIsOn = true;
        avalancheCounter = 0;
        avalancheCounterLength = 50000;
        avalancheStrength = 5;
        avalancheType = 101;

        UpdateWeather();

        StartCoroutine(IE_Fade_IntroDialogue());
    }

    /// <summary>
    /// Lowers the backdrop alpha by 0.004 per frame, about 250 frames from 1. It then waits one
    /// second, sets gameState to 50, hides the overlay and starts the closing popups.
    /// </summary>
    public IEnumerator IE_Fade_IntroDialogue()
    {
        do
        {
            introDialogueScreen_Alpha -= 0.004f;
            IntroDialogueRef.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, introDialogueScreen_Alpha);
            yield return null;
        } while (introDialogueScreen_Alpha >= 0);

        yield return new WaitForSeconds(1f);

        gameState = 50;

        IntroDialogueRef.SetActive(false);

        StartCoroutine(IE_Fade_IntroDialogue_Popups());
    }

    /// <summary>
    /// IE_Fade_IntroDialogueText moves this object beside the player. The intro popups and both cow
    /// lines in IntroMinesCollapsePart2 use it as their anchor.
    /// </summary>
    public GameObject IntroCowRef;

    /// <summary>
    /// One second after the overlay closes, a player popup appears. Three seconds later the cow
    /// gets its own popup and sound.
    /// </summary>
    public IEnumerator IE_Fade_IntroDialogue_Popups()
    {
        yield return new WaitForSeconds(1f);

        addPopUpToList("Player Face", 1, true, "That doesn't sound good!", true, 215, false);

        yield return new WaitForSeconds(3f);

        addPopUpToList3(IntroCowRef, "BoughtChicken", 1, true, "Moo!", true, 215);
        referenceAudioScript.PlaySFX("Cow");
    }

    #endregion

    #region Intro Dialog 2 - Hospital

    /// <summary>
    /// Stops the ambient sound and fills four hospital lines, then starts their timed display.
    /// Unlike StartIntroDialogue, it chooses between tagged and plain text from the settings flag,
    /// not from the language.
    /// </summary>
    public void StartIntroDialogue_Hospital()
    {
        referenceAudioScript.StopAmbient();

        introDialogueTexts = new string[4];

        if (SettingsOption_textEffects)
        {
            introDialogueTexts[0] = "<wave>Emerging from the grip of the profound freeze, we now find ourselves revived in the hospital of a neighboring town.</wave>";

            introDialogueTexts[1] = "<bounce><green>Doctor</green>, it's not looking good.</bounce> We must act, and fast!";

            introDialogueTexts[2] = "<shake>Wait!</shake> Do you hear that? A <red><bounce>heartbeat</bounce></red>, faint but unmistakable. Hang on, there's still hope!";

            introDialogueTexts[3] = "Can you hear us? Wake up, we need you to fight for us. <shake>Don't give up, we're not ready to lose you yet.</shake>";
        }
        else
        {
            introDialogueTexts[0] = "Emerging from the grip of the profound freeze, we now find ourselves revived in the hospital of a neighboring town.";

            introDialogueTexts[1] = "Doctor, it's not looking good. We must act, and fast!";

            introDialogueTexts[2] = "Wait! Do you hear that? A heartbeat, faint but unmistakable. Hang on, there's still hope!";

            introDialogueTexts[3] = "Can you hear us? Wake up, we need you to fight for us. Don't give up, we're not ready to lose you yet.";
        }

        StartCoroutine(IE_StartIntroDialogue_Hospital());
    }

    public IEnumerator IE_StartIntroDialogue_Hospital()
    {
        // The second cow object is removed before the hospital overlay appears.
        Destroy(IntroCowRef2);

        IntroDialogueRef.SetActive(true);

        introDialogueScreen_Alpha = 1;
        introDialogueScreenText_Alpha = 1;
        IntroDialogueRef.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, introDialogueScreen_Alpha);

        IntroDialogueTextRef.gameObject.SetActive(true);
        IntroDialogueTextRef.color = new Color(1, 1, 1, introDialogueScreenText_Alpha);
        IntroDialogueTextRef.gameObject.SetActive(false);

        gameState = 100;

        yield return new WaitForSeconds(3f);

        IntroDialogueTextRef.gameObject.SetActive(true);
        IntroDialogueTextRef.text = TRRef.GetTranslationAndSetFont(introDialogueTexts[0], IntroDialogueTextRef, false, false, 0);
        yield return new WaitForSeconds(9.1f);

        IntroDialogueTextRef.text = TRRef.GetTranslationAndSetFont(introDialogueTexts[1], IntroDialogueTextRef, false, false, 0);
        yield return new WaitForSeconds(5.5f);

        referenceAudioScript.PlaySFX("Heart Beats");
        yield return new WaitForSeconds(1.9f);

        IntroDialogueTextRef.text = TRRef.GetTranslationAndSetFont(introDialogueTexts[2], IntroDialogueTextRef, false, false, 0);
        yield return new WaitForSeconds(3f);

        referenceAudioScript.PlaySFX("Heart Beats");
        yield return new WaitForSeconds(3f);

        referenceAudioScript.PlaySFX("Heart Beats");
        yield return new WaitForSeconds(3.8f);

        IntroDialogueTextRef.text = TRRef.GetTranslationAndSetFont(introDialogueTexts[3], IntroDialogueTextRef, false, false, 0);
        yield return new WaitForSeconds(3f);

        referenceAudioScript.PlaySFX("Heart Beats");
        yield return new WaitForSeconds(3.25f);

        referenceTo_DialogCanvas_GotoNextDialogImage.SetActive(false);

        StartCoroutine(IE_Fade_IntroDialogueText_Hospital());
    }

    /// <summary>
    /// Uses the same 0.005 per-frame text fade as the first intro but without its two-second pause.
    /// StartTruckIntro runs before the backdrop fade, so the truck scene is already set up under
    /// the overlay as it clears.
    /// </summary>
    public IEnumerator IE_Fade_IntroDialogueText_Hospital()
    {
        do
        {
            introDialogueScreenText_Alpha -= 0.005f;
            IntroDialogueTextRef.color = new Color(1, 1, 1, introDialogueScreenText_Alpha);
            yield return null;
        } while (introDialogueScreenText_Alpha >= 0);

        IntroDialogueTextRef.gameObject.SetActive(false);
        referenceTo_DialogCanvas_GotoNextDialogImage.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        StartTruckIntro();

        StartCoroutine(IE_Fade_IntroDialogue_Hospital());
    }

    /// <summary>
    /// Fades the backdrop at 0.004 per frame, then deactivates the overlay. The wait at the end
    /// comes after all the work, so nothing depends on it.
    /// </summary>
    public IEnumerator IE_Fade_IntroDialogue_Hospital()
    {
        do
        {
            introDialogueScreen_Alpha -= 0.004f;
            IntroDialogueRef.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, introDialogueScreen_Alpha);
            yield return null;
        } while (introDialogueScreen_Alpha >= 0);

        IntroDialogueRef.SetActive(false);

        yield return new WaitForSeconds(0.5f);
    }

    #endregion

    #region Truck Intro

    /// <summary>
    /// Sets up the truck cutscene. It stops NPC updates, switches to zone 0, disables the player's
    /// AIPath so pathfinding cannot move the player, sets the truck speed, enters the dialog state,
    /// fades straight to black with a clear scheduled after 3.5 s, and shows the player sprite that
    /// Start_IntroMinesCollapse hid.
    /// </summary>
    public void StartTruckIntro()
    {
        doingCutsceneStopUpdatingNPCs = true;
        // currentZoneNumber is set before SetActiveZone is called.
        currentZoneNumber = 0;
        SetActiveZone(100, 0, 0, false, true, false, 0, false, false);

        playerReference.GetComponent<AIPath>().enabled = false;
        introCutsceneTruckRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value.z = 3f;

        SetGameStateToDialog(true);

        FADESCREEN_STRAIGHT_TO_BLACK_SPECIAL();
        StartCoroutine(TurnOffFadeScreenAfterSpecificTimeSpecial(3.5f));


        referenceTo_DialogCanvas_GotoNextDialogImage.SetActive(false);
        playerAnimationReference.GetComponent<SpriteRenderer>().enabled = true;
        JustStartedTruckScene();
    }

    #endregion

    #region OpenCreditsScreen

    public GameObject CreditsScreenRef;

    /// <summary>
    /// Hides every menu, HUD element, title-screen object and the furniture edit mode, then shows
    /// the credits panel. inSettingsMenuState is reset to 0, gameState becomes 900 and
    /// clickDelayCounter is set to -15.
    /// </summary>
    public void OpenCreditsScreen()
    {
        closeAllMenus(true);
        ConfirmGotoTitleScreenFromSettingsMenuRef.SetActive(false);

        inSettingsMenuState = 0;

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);

        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);

        gameState = 900;
        clickDelayCounter = -15;
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();

        refTo_TitleScreen.SetActive(false);
        titleScreenObjects.SetActive(false);

        CreditsScreenRef.SetActive(true);
    }

    #endregion

    #region MUTE OPENING CARD SFX (Update City Sound)


    /// <summary>
    /// Holds muteOpeningCardSFX true for ten seconds. If a second call starts while one is running,
    /// the first one to finish clears the flag before the second one's ten seconds are up.
    /// </summary>
    public IEnumerator IE_muteOpeningCardSFX()
    {
        muteOpeningCardSFX = true;
        yield return new WaitForSeconds(10f);
        muteOpeningCardSFX = false;
    }

    #endregion

    #region Intro Mines Collapse

    /// <summary>
    /// Starts the collapse with a player popup and the type-100 avalanche, then runs the rest on a
    /// timer in IntroMinesCollapsePart2.
    /// </summary>
    public void Start_IntroMinesCollapse()
    {
        addPopUpToList("Player Face", 1, true, "Uh oh!", true, 215, false);

        // The completion flag is set right away, before the timed second part has run.
        completed_IntroMinesCollapse = true;
        avalancheIsOn = true;
        avalancheCounter = 0;
        avalancheCounterLength = 1000;
        avalancheStrength = 0;
        avalancheType = 100;

        UpdateWeather();

        StartCoroutine(IntroMinesCollapsePart2());
    }

    /// <summary>
    /// The cow moos at 1.5 s and again at 6 s. At 8.5 s the coroutine removes the pet, freezes the
    /// player sprite, attaches a chicken, switches zone, wipes the inventory and money, and refills
    /// HP and energy.
    /// </summary>
    public IEnumerator IntroMinesCollapsePart2()
    {
        Debug.Log("!IntroMinesCollapsePart2()");

        yield return new WaitForSeconds(1.5f);

        addPopUpToList3(IntroCowRef, "BoughtChicken", 1, true, "Mooooooo!", true, 215);
        referenceAudioScript.PlaySFX("Cow 2");

        yield return new WaitForSeconds(4.5f);

        addPopUpToList3(IntroCowRef, "BoughtChicken", 1, true, "Moooooooooooo!", true, 215);
        referenceAudioScript.PlaySFX("Cow 2");

        yield return new WaitForSeconds(2.5f);

        DestroyFollowingPet();

        // Only the first child of the creatures container is destroyed, and only if there is at
        // least one.
        if (creaturesInSceneReference.transform.childCount > 0)
        {
            Destroy(creaturesInSceneReference.transform.GetChild(0).gameObject);
        }

        // Integer ranges exclude the top value, so the odds are: sprite 40 at 1/2 × 1/10 = 5%,
        // sprite 45 at 4.5%, and sprites 90 and 121 at about 0.04% each. Sprite 10 covers the
        // remaining 90.4% or so. The sprites list needs at least 122 entries.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            FrozenCharacterSpriteRendererRef.sprite = playerAnimationReference.sprites[10];
        }
        else
        {
            if (UnityEngine.Random.Range(0, 10) == 0)
            {
                FrozenCharacterSpriteRendererRef.sprite = playerAnimationReference.sprites[40];
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) == 0)
                {
                    FrozenCharacterSpriteRendererRef.sprite = playerAnimationReference.sprites[45];
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 1001) == 0)
                    {
                        FrozenCharacterSpriteRendererRef.sprite = playerAnimationReference.sprites[90];
                    }
                    else
                    {
                        if (UnityEngine.Random.Range(0, 1001) == 0)
                        {
                            FrozenCharacterSpriteRendererRef.sprite = playerAnimationReference.sprites[121];
                        }
                        else
                        {
                            FrozenCharacterSpriteRendererRef.sprite = playerAnimationReference.sprites[10];
                        }
                    }
                }
            }
        }

        Vector3 spawnPos = new Vector3(0, 0, 0);
        // The chicken is created as a child of the frozen sprite, so its local position places it
        // beside the sprite and it moves with it.
        GameObject temp1 = Instantiate(Spawn.Load("Creatures/Pets/Chicken") as GameObject, spawnPos, Quaternion.identity, FrozenCharacterSpriteRendererRef.transform) as GameObject;
        temp1.transform.localPosition = new Vector3(-1.08f, 1.2f, 0.02f);

        // The gender is set before the genetics are randomized. Visual genetics are generated only
        // after the randomization, so the appearance matches the new genes.
        temp1.GetComponent<CreatureStats>().gender = "Female";
        CreatureSpriteConstruction tempPartsRef = temp1.GetComponentInChildren<CreatureSpriteConstruction>();
        tempPartsRef.RandomizeGenetics(true);
        tempPartsRef.GenerateAllVisualGenetics();

        // Disabling the creatureAnimation component stops its Update, so the chicken no longer
        // animates.
        temp1.GetComponentInChildren<creatureAnimation>().enabled = false;
        temp1.name = "Pet Frozen for Intro";

        // SetActiveZone runs before UpdateWeather, and the junction objects are shown before the
        // frozen-in-ice cutscene starts.
        SetActiveZone(5, 1000, 0.01f, true, true, false, 0, false, true);
        UpdateWeather();
        JunctionIntroRelatedRef.SetActive(true);

        StartCutscene_FrozenInIce1();

        clearPlayerInventory();

        // The player sprite stays hidden until StartTruckIntro turns it back on.
        playerAnimationReference.GetComponent<SpriteRenderer>().enabled = false;

        // Money is cleared and its display refreshed. totalMoneyEarned is zeroed as well, but no
        // display is refreshed for it here.
        playerStatsReference.money = 0;
        playerStatsReference.UpdateMoneyTextDisplay();

        playerStatsReference.totalMoneyEarned = 0;

        playerStatsReference.gainHP(playerStatsReference.maxhp, false);
        playerStatsReference.gainEnergy(playerStatsReference.maxenergy);
        playerStatsReference.updateHealthDisplayGUI();
    }

    /// <summary>
    /// Set to true by Start_IntroMinesCollapse; no code here sets it back to false.
    /// </summary>
    public bool completed_IntroMinesCollapse;
    public GameObject JunctionIntroRelatedRef;

    #endregion

    #region Mail Box Related


    /// <summary>
    /// Shows the has-mail object when ListOfMailInPlayerMailBox holds at least one item, and the
    /// no-mail object when it is empty.
    /// </summary>
    public void SetMailBoxState()
    {
        if (ListOfMailInPlayerMailBox.Count > 0)
        {
            PlayerMailboxRef_HasMail.SetActive(true);
            PlayerMailboxRef_NoMail.SetActive(false);
        }
        else
        {
            PlayerMailboxRef_HasMail.SetActive(false);
            PlayerMailboxRef_NoMail.SetActive(true);
        }
    }

    #endregion

    #region Misc






    #endregion

    #region PetGUI
    #endregion

    #region Scrollables


    #endregion




    #region Audio


    #endregion




    #region References

    #endregion
}
