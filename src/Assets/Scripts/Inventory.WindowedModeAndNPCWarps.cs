/*
 * Drives the title screen's windowed-mode toggle, the two-frame loading-screen flicker, camera
 * parenting and scripted NPC moves for the Inventory component. The windowed setters flip
 * windowedMode, restyle four title-screen buttons from titleScreenGUIButtonSprites and switch
 * Screen.fullScreenMode. Only the click handler also plays a sound and resizes the screen.
 * AnimateLoadingScreenIEnumerator repeatedly calls AnimateLoadingScreen, which keeps its counter
 * and state in fields between calls. The NPC helpers find an NPC by exact name in
 * npcReferencesArray and a zone holder by a substring of its parent's name, then reparent and move
 * the NPC and its pet. MakeNPCSwitchToZone can finish by passing the NPC to SetCameraTarget_Delay,
 * which parents both cameras to it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using TMPro;
using Steamworks;
using System.IO.Compression;
using MoreMountains.Feedbacks;
using IngameDebugConsole;
using MoreMountains.Tools;
using UnityEngine.InputSystem;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Read by MakeNPCSwitchToZone: when true and completed_DefeatedSpiderBoss is false, any zone
    /// request for Brianna is replaced by a fixed zone and position.
    /// </summary>
    public bool completed_Cutscene_BriannaLost2;
    public Image titleScreenWindowedButtonImageReference;
    public Image titleScreen2WindowedButtonImageReference;
    public Image titleScreen4WindowedButtonImageReference;
    public Image titleScreen5WindowedButtonImageReference;
    /// <summary>
    /// Only indices 4 to 7 are used here. Indices 6 and 7 style the buttons when windowed, and 4
    /// and 5 when full screen, so the array needs at least eight entries or the setters throw
    /// IndexOutOfRangeException partway through.
    /// </summary>
    public Sprite[] titleScreenGUIButtonSprites;


    /// <summary>
    /// Reparented together with cam in SetCameraTarget and SetCameraTargetBackToPlayer, so both
    /// cameras follow the same object.
    /// </summary>
    public Camera cam2;
    /// <summary>
    /// Checked by SetCameraTarget_Delay after its wait. When true, the delayed call shows the intro
    /// side view instead of following the given object.
    /// </summary>
    bool setCameraToSidewaysIntroView;

    [Header("Loading Screen")]
    public Sprite[] loadingScreenAnimationSprites;
    public Image referenceToLoadingScreenImage;
    /// <summary>
    /// Counts AnimateLoadingScreen calls since the last sprite swap and returns to 0 on every swap.
    /// </summary>
    int loadingScreenImageCounter = 0;
    /// <summary>
    /// Index of the loading sprite currently shown. AnimateLoadingScreen toggles it between 0 and
    /// 1.
    /// </summary>
    int loadingScreenImageState = 0;


    /// <summary>
    /// The object both cameras are currently parented to, set in SetCameraTarget and
    /// SetCameraTargetBackToPlayer.
    /// </summary>
    GameObject currentCameraTarget;

    /// <summary>
    /// Toggles windowedMode from its current value and restyles all four title-screen windowed
    /// buttons to match. It then plays a click sound, calls ApplyScreenSizeChange, starts
    /// SetForScreenRatioDelay_IEnumerator with a one-second delay, and marks global information as
    /// changed.
    /// </summary>
    public void ClickOnTitleScreenWindowedButton()
    {
        if (windowedMode == false)
        {
            windowedMode = true;
            // The resting image uses sprite 7. Hover, press and disabled use sprite 6, and the
            // selected state also uses 7, so a selected button looks the same as an idle one.
            titleScreenWindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef = titleScreenWindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState = new SpriteState();
            // The freshly built SpriteState is replaced at once by a copy of the button's current
            // state. Fields not assigned below keep the values they already had.
            spriteState = buttonRef.spriteState;
            spriteState.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState.disabledSprite = titleScreenGUIButtonSprites[6];
            // SpriteState is a struct, so the edits above change only a local copy. They reach the
            // button only when this assignment writes the copy back.
            buttonRef.spriteState = spriteState;

            // The same styling is repeated for the second, fourth and fifth title-screen buttons,
            // so every copy of the toggle shows the same state.
            titleScreen2WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef2 = titleScreen2WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState2 = new SpriteState();
            spriteState2 = buttonRef2.spriteState;
            spriteState2.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState2.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState2.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState2.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef2.spriteState = spriteState2;

            titleScreen4WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef4 = titleScreen4WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState4 = new SpriteState();
            spriteState4 = buttonRef4.spriteState;
            spriteState4.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState4.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState4.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState4.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef4.spriteState = spriteState4;

            titleScreen5WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef5 = titleScreen5WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState5 = new SpriteState();
            spriteState5 = buttonRef5.spriteState;
            spriteState5.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState5.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState5.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState5.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef5.spriteState = spriteState5;

            // Fullscreen mode is assigned only when it differs, so a repeat click in the same mode
            // does not request a redundant display change.
            if (!Screen.fullScreenMode.Equals(FullScreenMode.Windowed))
            {
                Screen.fullScreenMode = FullScreenMode.Windowed;
            }

        }
        else
        {
            windowedMode = false;
            // The full-screen styling mirrors the windowed branch, using sprite 5 at rest and when
            // selected and sprite 4 for hover, press and disabled.
            titleScreenWindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef = titleScreenWindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState = new SpriteState();
            spriteState = buttonRef.spriteState;
            spriteState.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef.spriteState = spriteState;

            titleScreen2WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef2 = titleScreen2WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState2 = new SpriteState();
            spriteState2 = buttonRef2.spriteState;
            spriteState2.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState2.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState2.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState2.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef2.spriteState = spriteState2;

            titleScreen4WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef4 = titleScreen4WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState4 = new SpriteState();
            spriteState4 = buttonRef4.spriteState;
            spriteState4.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState4.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState4.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState4.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef4.spriteState = spriteState4;

            titleScreen5WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef5 = titleScreen5WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState5 = new SpriteState();
            spriteState5 = buttonRef5.spriteState;
            spriteState5.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState5.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState5.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState5.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef5.spriteState = spriteState5;

            // Leaving windowed mode always selects exclusive full screen, never borderless,
            // regardless of the mode that was active before windowed.
            if (!Screen.fullScreenMode.Equals(FullScreenMode.ExclusiveFullScreen))
            {
                Screen.fullScreenMode = FullScreenMode.ExclusiveFullScreen;
            }
        }

        // Only this click handler plays the sound and runs the resize steps. The two ManuallySet
        // methods below change the same state silently.
        referenceAudioScript.PlaySFX("Fishing Plink 1", new Vector3(), 0.5f, 1);

        ApplyScreenSizeChange();
        // The screen-ratio update runs again one second later, after the display mode change
        // requested above has had time to take effect.
        StartCoroutine(SetForScreenRatioDelay_IEnumerator(1f));

        // Raised after the toggle so that the new windowed setting is treated as changed global
        // game information.
        GlobalGameInformationHasChanged = true;
    }

    /// <summary>
    /// Forces the toggle to a given state instead of flipping it. It applies the same sprites and
    /// fullscreen mode as ClickOnTitleScreenWindowedButton but plays no sound and does not call
    /// ApplyScreenSizeChange. The parameter shadows the field, which is why the field is written
    /// through this.
    /// </summary>
    public void ManuallySetTitleScreenWindowedButton(bool windowedMode = false)
    {
        if (windowedMode == true)
        {
            this.windowedMode = true;
            titleScreenWindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef = titleScreenWindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState = new SpriteState();
            spriteState = buttonRef.spriteState;
            spriteState.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef.spriteState = spriteState;

            titleScreen2WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef2 = titleScreen2WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState2 = new SpriteState();
            spriteState2 = buttonRef2.spriteState;
            spriteState2.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState2.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState2.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState2.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef2.spriteState = spriteState2;

            titleScreen4WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef4 = titleScreen4WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState4 = new SpriteState();
            spriteState4 = buttonRef4.spriteState;
            spriteState4.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState4.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState4.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState4.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef4.spriteState = spriteState4;

            titleScreen5WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef5 = titleScreen5WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState5 = new SpriteState();
            spriteState5 = buttonRef5.spriteState;
            spriteState5.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState5.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState5.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState5.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef5.spriteState = spriteState5;

            if (!Screen.fullScreenMode.Equals(FullScreenMode.Windowed))
            {
                Screen.fullScreenMode = FullScreenMode.Windowed;
            }

        }
        else
        {
            this.windowedMode = false;
            titleScreenWindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef = titleScreenWindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState = new SpriteState();
            spriteState = buttonRef.spriteState;
            spriteState.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef.spriteState = spriteState;

            titleScreen2WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef2 = titleScreen2WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState2 = new SpriteState();
            spriteState2 = buttonRef2.spriteState;
            spriteState2.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState2.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState2.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState2.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef2.spriteState = spriteState2;

            titleScreen4WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef4 = titleScreen4WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState4 = new SpriteState();
            spriteState4 = buttonRef4.spriteState;
            spriteState4.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState4.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState4.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState4.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef4.spriteState = spriteState4;

            titleScreen5WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef5 = titleScreen5WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState5 = new SpriteState();
            spriteState5 = buttonRef5.spriteState;
            spriteState5.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState5.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState5.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState5.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef5.spriteState = spriteState5;

            if (!Screen.fullScreenMode.Equals(FullScreenMode.ExclusiveFullScreen))
            {
                Screen.fullScreenMode = FullScreenMode.ExclusiveFullScreen;
            }
        }

        // Unlike the loading variant below, this setter marks global game information as changed.
        GlobalGameInformationHasChanged = true;
    }

    /// <summary>
    /// Identical to ManuallySetTitleScreenWindowedButton except that it never sets
    /// GlobalGameInformationHasChanged. Applying a setting read from saved data this way therefore
    /// does not mark it as changed again.
    /// </summary>
    public void ManuallySetTitleScreenWindowedButtonForLoadingDontSave(bool windowedMode = false)
    {

        if (windowedMode == true)
        {
            this.windowedMode = true;
            titleScreenWindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef = titleScreenWindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState = new SpriteState();
            spriteState = buttonRef.spriteState;
            spriteState.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef.spriteState = spriteState;

            titleScreen2WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef2 = titleScreen2WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState2 = new SpriteState();
            spriteState2 = buttonRef2.spriteState;
            spriteState2.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState2.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState2.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState2.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef2.spriteState = spriteState2;

            titleScreen4WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef4 = titleScreen4WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState4 = new SpriteState();
            spriteState4 = buttonRef4.spriteState;
            spriteState4.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState4.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState4.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState4.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef4.spriteState = spriteState4;

            titleScreen5WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[7];
            Button buttonRef5 = titleScreen5WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState5 = new SpriteState();
            spriteState5 = buttonRef5.spriteState;
            spriteState5.highlightedSprite = titleScreenGUIButtonSprites[6];
            spriteState5.pressedSprite = titleScreenGUIButtonSprites[6];
            spriteState5.selectedSprite = titleScreenGUIButtonSprites[7];
            spriteState5.disabledSprite = titleScreenGUIButtonSprites[6];
            buttonRef5.spriteState = spriteState5;

            if (!Screen.fullScreenMode.Equals(FullScreenMode.Windowed))
            {
                Screen.fullScreenMode = FullScreenMode.Windowed;
            }

        }
        else
        {
            this.windowedMode = false;
            titleScreenWindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef = titleScreenWindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState = new SpriteState();
            spriteState = buttonRef.spriteState;
            spriteState.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef.spriteState = spriteState;

            titleScreen2WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef2 = titleScreen2WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState2 = new SpriteState();
            spriteState2 = buttonRef2.spriteState;
            spriteState2.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState2.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState2.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState2.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef2.spriteState = spriteState2;

            titleScreen4WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef4 = titleScreen4WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState4 = new SpriteState();
            spriteState4 = buttonRef4.spriteState;
            spriteState4.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState4.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState4.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState4.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef4.spriteState = spriteState4;

            titleScreen5WindowedButtonImageReference.sprite = titleScreenGUIButtonSprites[5];
            Button buttonRef5 = titleScreen5WindowedButtonImageReference.GetComponent<Button>();
            SpriteState spriteState5 = new SpriteState();
            spriteState5 = buttonRef5.spriteState;
            spriteState5.highlightedSprite = titleScreenGUIButtonSprites[4];
            spriteState5.pressedSprite = titleScreenGUIButtonSprites[4];
            spriteState5.selectedSprite = titleScreenGUIButtonSprites[5];
            spriteState5.disabledSprite = titleScreenGUIButtonSprites[4];
            buttonRef5.spriteState = spriteState5;

            if (!Screen.fullScreenMode.Equals(FullScreenMode.ExclusiveFullScreen))
            {
                Screen.fullScreenMode = FullScreenMode.ExclusiveFullScreen;
            }
        }


    }


    /// <summary>
    /// Swaps the loading image only on every second call. For example, starting from counter 0 and
    /// state 0, the first call raises the counter to 1 and changes nothing. The second call raises
    /// it to 2, which is over 1, so the counter resets to 0, the state flips to 1 and sprite 1 is
    /// shown.
    /// </summary>
    public void AnimateLoadingScreen()
    {
        loadingScreenImageCounter += 1;
        if(loadingScreenImageCounter > 1)
        {
            loadingScreenImageCounter = 0;
            // The else-if form toggles only the values 0 and 1. Any other state value would be
            // left unchanged and used as the index as it is.
            if(loadingScreenImageState == 0)
            {
                loadingScreenImageState = 1;
            }
            else if (loadingScreenImageState == 1)
            {
                loadingScreenImageState = 0;
            }

            // Assigned inside the swap branch only, so calls that just advance the counter leave
            // the image untouched.
            referenceToLoadingScreenImage.sprite = loadingScreenAnimationSprites[loadingScreenImageState];
        }

    }

    /// <summary>
    /// Maps the distance from the player to pos into a shake strength. Up to 1.5 units returns 1.5,
    /// and up to 7 units returns 1. Beyond that it falls as 1 minus distance/15, floored at 0. For
    /// example, 10 units gives about 0.33 and 15 or more gives 0. The curve drops from 1 to about
    /// 0.53 just past 7 units. The default pos is the world origin.
    /// </summary>
    public float CalculateShakeIntensityBasedOnDistanceToPlayer(Vector3 pos = new Vector3())
    {
        float distance = Vector3.Distance(playerReference.transform.position, pos);

        if(distance <= 1.5f)
        {
            return 1.5f;
        }
        else if (distance <= 7f)
        {
            return 1f;
        }
        else
        {
            float returnShakeValue = 1f - (distance / 15f);
            if(returnShakeValue < 0f)
            {
                returnShakeValue = 0;
            }
            return returnShakeValue;

        }

    }

    /// <summary>
    /// Waits delayTime seconds once and then finishes, leaving the caller's time scale and pos
    /// untouched.
    /// </summary>
    public IEnumerator SlowTimeIEnumerator(float delayTime = 0.001f, Vector3 pos = new Vector3())
    {
        yield return new WaitForSeconds(delayTime);

    }

    /// <summary>
    /// Same single wait as SlowTimeIEnumerator.
    /// </summary>
    public IEnumerator SlowTimeIEnumeratorBomb(float delayTime = 0.001f, Vector3 pos = new Vector3())
    {
        yield return new WaitForSeconds(delayTime);

    }


    /// <summary>
    /// Same single wait as SlowTimeIEnumerator.
    /// </summary>
    public IEnumerator SlowTimeIEnumeratorBomb2(float delayTime = 0.001f, Vector3 pos = new Vector3())
    {
        yield return new WaitForSeconds(delayTime);

    }

    /// <summary>
    /// Calls AnimateLoadingScreen after each wait of at least 0.01 seconds, and so swaps sprites at
    /// most every second wait. Disabling this component does not stop a running coroutine in Unity,
    /// so the enabled check is what ends the loop. Deactivating the GameObject stops it outright.
    /// </summary>
    public IEnumerator AnimateLoadingScreenIEnumerator()
    {
        while (enabled)
        {
            yield return new WaitForSeconds(0.01f);
            this.AnimateLoadingScreen();
        }
    }

    /// <summary>
    /// Waits delay seconds before focusing the camera. The intro flag is read after the wait, so a
    /// change made during the delay decides which branch runs.
    /// </summary>
    public IEnumerator SetCameraTarget_Delay(GameObject tempGameObject, float delay = 0)
    {
        yield return new WaitForSeconds(delay);

        if (setCameraToSidewaysIntroView == false)
        {
            SetCameraTarget(tempGameObject);
        }
        else
        {
            Intro_SwitchToIntroSideViewOfTruck();
        }
    }


    /// <summary>
    /// SetParent keeps the cameras' world pose at the moment of reparenting, and from then on they
    /// move with the target's transform. currentCameraTarget is recorded before UpdateCameraZoom(0,
    /// 0) runs.
    /// </summary>
    public void SetCameraTarget(GameObject tempGameObject)
    {
        cam.transform.SetParent(tempGameObject.transform);
        cam2.transform.SetParent(tempGameObject.transform);
        currentCameraTarget = tempGameObject;

        UpdateCameraZoom(0, 0);
    }

    /// <summary>
    /// Same steps as SetCameraTarget, with the player object as the target.
    /// </summary>
    public void SetCameraTargetBackToPlayer()
    {
        cam.transform.SetParent(playerReference.transform);
        cam2.transform.SetParent(playerReference.transform);
        currentCameraTarget = playerReference;

        UpdateCameraZoom(0, 0);
    }

    /// <summary>
    /// Refreshes npcReferencesArray and then raises the heart level by 1.1 on the first NPC whose
    /// object name exactly equals tNPCName. With no match nothing happens. The match is stored in
    /// the shared tempNPCRef field, overwriting any earlier value.
    /// </summary>
    public void IncreaseAffectionOfNPCFromCard(string tNPCName)
    {
        SetAllNPCReferencesForArray();
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                if (npcReferencesArray[i].name.Equals(tNPCName))
                {
                    tempNPCRef = npcReferencesArray[i].gameObject;
                    tempNPCRef.GetComponent<NPCStats>().IncreaseHeartLevel(1.1f, false);
                    break;
                }
            }
        }
    }


    /// <summary>
    /// Moves the named NPC into the zone whose name contains zoneName, placing it at tempPos and
    /// optionally turning it, playing a door sound and focusing the camera on it. The step is
    /// skipped when the NPC's current zone already has exactly that name, unless
    /// moveToPositionEvenIfInZone is set. Any exception is logged and swallowed, and changes made
    /// before the failure stay in place.
    /// </summary>
    public void MakeNPCSwitchToZone(string npcName, string zoneName, Vector3 tempPos, bool moveToPositionEvenIfInZone = false, bool setNPCAsCameraTarget = false, float switchCameraFocusDelayTime = 0, bool alignRotation = true, bool openDoorWhenExitArea = false, bool canWalkDespiteScene = false, bool Dont_Need_ToWaitForYPos = false, float delayBeforeMoving = 0f, bool canStopMoving_IfThereIsADelay = false)
    {
        try
        {
            // Brianna's request is overridden after BriannaLost2 until the spider boss is
            // defeated. Her zone and position are replaced, and the move is forced even if she is
            // already there.
            if(npcName.Equals("Brianna"))
            {
                if(completed_Cutscene_BriannaLost2 == true)
                {
                        if(completed_DefeatedSpiderBoss == false)
                        {
                        //move to outside the workshop
                        zoneName = ("NPC Homes3 Zone");
                        tempPos = new Vector3(1010f, 10f, 5.1f);
                        moveToPositionEvenIfInZone = true;
                        }

                }
            }
            // The zone holder is the first non-null entry whose parent's name contains zoneName as
            // a substring. A short zoneName can therefore match a different zone listed earlier in
            // the array.
            GameObject tempNPCActualZoneRef = null;
            for (int i = 0; i < NPCsInSceneGameObjectArray.Length; i++)
            {
                if (NPCsInSceneGameObjectArray[i] != null)
                {
                    if (NPCsInSceneGameObjectArray[i].transform.parent.name.Contains(zoneName))
                    {
                        tempNPCActualZoneRef = NPCsInSceneGameObjectArray[i].gameObject;
                        break;
                    }
                }
            }

            // This writes the shared class field, not a local, so after the call tempNPCRef holds
            // this NPC, or null if no name matched.
            tempNPCRef = null;
            SetAllNPCReferencesForArray();
            for (int i = 0; i < npcReferencesArray.Length; i++)
            {
                if (npcReferencesArray[i] != null)
                {
                    if (npcReferencesArray[i].name.Equals(npcName))
                    {
                        tempNPCRef = npcReferencesArray[i].gameObject;
                        //continue moving
                        tempNPCRef.GetComponentInChildren<npcAnimation>().freezeAllActions = false;
                        break;
                    }
                }
            }

            if (tempNPCActualZoneRef != null && tempNPCRef != null)
            {
                // An NPC sits under a zone holder whose parent is the zone, so the grandparent's
                // name identifies its current zone. This check uses exact equality, unlike the
                // substring match used to find the holder.
                string ZoneNameCheck = tempNPCRef.transform.parent.transform.parent.name;
                if (ZoneNameCheck.Equals(zoneName) == false || moveToPositionEvenIfInZone == true)
                {
                    //continue if not in that zone already

                    NPCStats myStats = tempNPCRef.GetComponent<NPCStats>();
                    npcAnimation myAnimation = myStats.animationRef;
                    // Any pathing walk is stopped before the NPC is teleported, so it does not
                    // keep walking toward a target from its old position.
                    myAnimation.ReachedPathingTarget_StopWalking();

                    // The door sound plays only on a forced move inside the NPC's current zone,
                    // and only when the NPC is within 10 units of the player.
                    if(openDoorWhenExitArea == true && ZoneNameCheck.Equals(zoneName) == true)
                    {
                        if(Vector3.Distance(myStats.transform.position, playerReference.transform.position) <= 10f)
                        {
                        referenceAudioScript.PlaySFX("NPC Enter Door", myStats.transform.position, 0.5f, 1);
                        }
                    }


                    //remove from other zone
                    tempNPCRef.transform.SetParent(tempNPCActualZoneRef.transform);

                    //move to position in zone
                    tempNPCRef.transform.position = tempPos;

                    //pets
                    NPCStats tempNPCStats = tempNPCRef.GetComponent<NPCStats>();
                    // The pet is reparented under a "Creatures In Scene" object that is a sibling
                    // of the zone holder. If that child is missing, Find returns null, the
                    // .gameObject access throws, and the NPC stays moved while its pet does not.
                    if(tempNPCStats.npcPetReference != null)
                    {
                        GameObject tempNPCPetBallRef = tempNPCStats.npcPetReference;
                        GameObject tempCreaturesInSceneRef = tempNPCActualZoneRef.transform.parent.Find("Creatures In Scene").gameObject;
                        tempNPCPetBallRef.transform.SetParent(tempCreaturesInSceneRef.transform);
                        // The pet is offset 0.2 units in x and z from the NPC. The x offset is
                        // positive when rotateTo is 0 and negative for any other value.
                        if (myAnimation.rotateTo == 0){
                            tempNPCPetBallRef.transform.position = tempNPCRef.transform.position + new Vector3(0.2f, 0, 0.2f);
                        }
                        else{
                            tempNPCPetBallRef.transform.position = tempNPCRef.transform.position + new Vector3(-0.2f, 0, 0.2f);
                        }
                    }

                    // Facing is set after the position change, so it is aligned using the NPC's
                    // new place in the zone.
                    if (alignRotation == true)
                    {
                        myAnimation.AlignFacingDirection_WithZoneExit();
                    }

                    if (setNPCAsCameraTarget == true)
                    {
                        // Started as a coroutine so that switchCameraFocusDelayTime can pass
                        // before the cameras are reparented to the NPC.
                        StartCoroutine(SetCameraTarget_Delay(tempNPCRef, switchCameraFocusDelayTime));
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("Error in  " + e.Message);
        }
    }

    /// <summary>
    /// The counterpart of MakeNPCSwitchToZone: it acts only when the NPC's current zone name
    /// exactly equals zoneName. It re-seats the NPC under the matching holder at tempPos, sets its
    /// AI state to Nothing and brings its pet along. It applies no override, sound, rotation or
    /// camera change.
    /// </summary>
    public void MakeNPCWarpToPositionButNotChangeZones(string npcName, string zoneName, Vector3 tempPos)
    {
        try
        {
            GameObject tempNPCActualZoneRef = null;
            for (int i = 0; i < NPCsInSceneGameObjectArray.Length; i++)
            {
                if (NPCsInSceneGameObjectArray[i] != null)
                {
                    if (NPCsInSceneGameObjectArray[i].transform.parent.name.Contains(zoneName))
                    {
                        tempNPCActualZoneRef = NPCsInSceneGameObjectArray[i].gameObject;
                        break;
                    }
                }
            }

            // A local shadows the shared tempNPCRef field, so this method leaves that field
            // unchanged.
            GameObject tempNPCRef = null;
            SetAllNPCReferencesForArray();
            for (int i = 0; i < npcReferencesArray.Length; i++)
            {
                if (npcReferencesArray[i] != null)
                {
                    if (npcReferencesArray[i].name.Equals(npcName))
                    {
                        tempNPCRef = npcReferencesArray[i].gameObject;
                        tempNPCRef.GetComponentInChildren<npcAnimation>().freezeAllActions = false;
                        break;
                    }
                }
            }

            if (tempNPCActualZoneRef != null && tempNPCRef != null)
            {
                string ZoneNameCheck = tempNPCRef.transform.parent.transform.parent.name;
                // The inverse of the check in MakeNPCSwitchToZone. An NPC found in any other zone
                // is left where it is, though it has already been unfrozen.
                if (ZoneNameCheck.Equals(zoneName))
                {
                    npcAnimation myAnimation = tempNPCRef.GetComponent<NPCStats>().animationRef;

                    tempNPCRef.transform.SetParent(tempNPCActualZoneRef.transform);

                    //move to position in zone
                    tempNPCRef.transform.position = tempPos;

                    //set to nothing
                    myAnimation.ChangeAIState(npcAnimation.aiStates.Nothing);

                    //pets
                    NPCStats tempNPCStats = tempNPCRef.GetComponent<NPCStats>();
                    // Same pet handling as in MakeNPCSwitchToZone, including the 0.2-unit offset
                    // chosen by rotateTo.
                    if (tempNPCStats.npcPetReference != null)
                    {
                        GameObject tempNPCPetBallRef = tempNPCStats.npcPetReference;
                        GameObject tempCreaturesInSceneRef = tempNPCActualZoneRef.transform.parent.Find("Creatures In Scene").gameObject;
                        tempNPCPetBallRef.transform.SetParent(tempCreaturesInSceneRef.transform);
                        if (myAnimation.rotateTo == 0)
                        {
                            tempNPCPetBallRef.transform.position = tempNPCRef.transform.position + new Vector3(0.2f, 0, 0.2f);
                        }
                        else
                        {
                            tempNPCPetBallRef.transform.position = tempNPCRef.transform.position + new Vector3(-0.2f, 0, 0.2f);
                        }
                    }


                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("Error in  " + e.Message);
        }
    }

    /// <summary>
    /// Arranges a custom facing for the named NPC's next dialog. The normal dialog rotation is
    /// suppressed and customDialogRotateTo is used instead. npcReferencesArray is not refreshed
    /// here, so the search uses whatever the last SetAllNPCReferencesForArray call filled in.
    /// </summary>
    public void ManuallyRotateNPCOnNextDialog(string npcName, int customDialogRotateTo)
    {
        try
        {
            GameObject tempNPCRef = null;
            for (int i = 0; i < npcReferencesArray.Length; i++)
            {
                if (npcReferencesArray[i] != null)
                {
                    if (npcReferencesArray[i].name.Equals(npcName))
                    {
                        tempNPCRef = npcReferencesArray[i].gameObject;
                        break;
                    }
                }
            }

            // With no match nothing is set. A null npcReferencesArray throws, and the catch below
            // logs and swallows the exception.
            if (tempNPCRef != null)
            {
                tempNPCRef.GetComponent<NPCStats>().dontRotateOnNextDialog = true;
                tempNPCRef.GetComponent<NPCStats>().doCustomRotate = true;
                tempNPCRef.GetComponent<NPCStats>().customDialogRotateTo = customDialogRotateTo;
            }
        }
        catch (Exception e)
        {
            Debug.Log("Error in  " + e.Message);
        }
    }

    /// <summary>
    /// Turns the named NPC to customDialogRotateTo right away through NPCStats.CustomRotateTo. Like
    /// the method above, it searches npcReferencesArray without refreshing it.
    /// </summary>
    public void ManuallyRotateNPC_Now(string npcName, int customDialogRotateTo)
    {
        try
        {
            GameObject tempNPCRef = null;
            for (int i = 0; i < npcReferencesArray.Length; i++)
            {
                if (npcReferencesArray[i] != null)
                {
                    if (npcReferencesArray[i].name.Equals(npcName))
                    {
                        tempNPCRef = npcReferencesArray[i].gameObject;
                        break;
                    }
                }
            }

            if (tempNPCRef != null)
            {
                tempNPCRef.GetComponent<NPCStats>().CustomRotateTo(customDialogRotateTo);
            }
        }
        catch (Exception e)
        {
            Debug.Log("Error in  " + e.Message);
        }
    }

}
