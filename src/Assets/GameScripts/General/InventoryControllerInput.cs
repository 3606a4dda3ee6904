/*
 * Drives controller navigation between the inventory hotbar and a row of utility UI items, and
 * keeps the on-screen bumper and switch-key hint icons in step with whichever of the two has
 * focus. Events from the controller detector, the hint setting, the close button and the start
 * button arrive through OnEnable, while Update polls the input singleton each frame when a
 * controller is active. Focus lives in isUtilitySelected; every change to it is copied into
 * GameLoopHelper.inst.IsUtilitySelected and passed through SwitchSelection so the hint sprites
 * follow. D-pad, trigger and bumper steps all share one cooldown, c_timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryControllerInput : MonoBehaviour
{
    /// <summary>
    /// True while the utility row has controller focus instead of the hotbar; other classes can
    /// read it but only this class sets it.
    /// </summary>
    public bool isUtilitySelected { get; private set; }

    [Header("Settings")]
    [SerializeField, Range(0, 1)] float Timer = 0.2f;
    /// <summary>
    /// Seconds the hotbar hover stays up after the first input that follows a hotbar change.
    /// </summary>
    [SerializeField, Range(0, 2)] float HoverTimer = 0.5f;

    [Header("Keys")]
    [SerializeField] ControllerKeyType leftKey = ControllerKeyType.leftBumper;
    [SerializeField] ControllerKeyType rightKey = ControllerKeyType.rightBumper;
    [SerializeField] ControllerKeyType SwitchingKey = ControllerKeyType.buttonNorth;

    [SerializeField] Image HotbarLeft;
    [SerializeField] Image HotbarRight;
    [SerializeField] Image UtilityLeft;
    [SerializeField] Image UtilityRight;

    /// <summary>
    /// Utility items in navigation order; UtilityMenu snaps to the entry at currentUtilityIndex, so
    /// the index must stay within 0 to Length - 1.
    /// </summary>
    [SerializeField] ControllerSnapingItem[] UIsSnapping;

    [SerializeField] Camera mainCam;

    /// <summary>
    /// isCheckingForAnyInput is true while the selected hotbar slot is shown as hovered and waiting
    /// to time out; isController caches the last value passed to OnControllerChanged.
    /// </summary>
    bool isCheckingForAnyInput, isController;
    bool hoverTimerSet;
    /// <summary>
    /// c_timer is the Time.time after which the next navigation step is accepted; hovering_timer is
    /// the time at which the hotbar hover ends.
    /// </summary>
    float c_timer, hovering_timer;

    int currentUtilityIndex = 0;

    Inventory inv;

    void OnEnable()
    {
        inv = GameLoopHelper.inst.GetInventory();
        ControllerDetector.OnControllerChanged += OnControllerChanged;
        // Called once directly so the hint icons match the current device immediately, without
        // waiting for the next change event.
        OnControllerChanged(ControllerDetector.isController);
        GameSettingsExtention.OnControllerHintsChanged += OnControllerHintChanged;
        NewInputSecondAttempt.inst.OnCloseEvent.AddListener(OnClosePressed);
        NewInputSecondAttempt.inst.OnControllerStartButton += onOpenInventoryFromKey;

        // If the utility row still had focus from a previous enable, focus returns to the hotbar
        // unless the inventory is open.
        if (isUtilitySelected && !inv.inventoryOpen)
        {
            isUtilitySelected = false;
            GameLoopHelper.inst.IsUtilitySelected = isUtilitySelected;
            SwitchSelection(isUtilitySelected);
        }
    }

    void OnClosePressed()
    {
        // Closing returns focus to the hotbar; nothing happens if the hotbar already has it.
        if (isUtilitySelected)
        {
            isUtilitySelected = false;
            GameLoopHelper.inst.IsUtilitySelected = isUtilitySelected;
            SwitchSelection(isUtilitySelected);
        }
    }

    void OnControllerHintChanged()
    {
    }

    void OnDisable()
    {
        GameSettingsExtention.OnControllerHintsChanged -= OnControllerHintChanged;
        ControllerDetector.OnControllerChanged -= OnControllerChanged;
        NewInputSecondAttempt.inst.OnCloseEvent.RemoveListener(OnClosePressed);
        NewInputSecondAttempt.inst.OnControllerStartButton -= onOpenInventoryFromKey;
    }

    void onOpenInventoryFromKey()
    {
        // The start button snaps to utility item 0 only while the hotbar has focus, and it leaves
        // isUtilitySelected unchanged.
        if(!isUtilitySelected)
        {
            currentUtilityIndex = 0;
            UtilityMenu(currentUtilityIndex);
        }
    }

    void OnControllerChanged(bool isController)
    {
        UpdateImage(HotbarLeft, leftKey);
        // Hotbar bumper hints show only with a controller and hints enabled; the utility left hint
        // starts hidden, and only SwitchSelection turns it on.
        HotbarLeft.gameObject.SetActive(isController && GameSettingsExtention.IsControllerHints);
        UpdateImage(HotbarRight, rightKey);
        HotbarRight.gameObject.SetActive(isController && GameSettingsExtention.IsControllerHints);
        UpdateImage(UtilityLeft, leftKey);
        UtilityLeft.gameObject.SetActive(false);
        UpdateImage(UtilityRight, SwitchingKey);
        UtilityRight.gameObject.SetActive(isController && GameSettingsExtention.IsControllerHints);

        this.isController = isController;

        // A controller becoming active ends any hover wait in progress.
        if (isController && isCheckingForAnyInput)
            isCheckingForAnyInput = false;
    }

    void Update()
    {
        if (isController)
        {
            // Re-evaluated every frame so the switch-key hint stays hidden while furniture edit
            // mode is on.
            UtilityRight.gameObject.SetActive(!inv.FurnitureEditMode && GameSettingsExtention.IsControllerHints);

            if (isCheckingForAnyInput)
            {
                // The first qualifying input after a hover starts shortens the wait from 10
                // seconds to HoverTimer, and hoverTimerSet limits this to once. Example: the hover
                // starts at t=3 and X is pressed at t=4 with HoverTimer 0.5, so hovering_timer
                // becomes 4.5; on the first frame after 4.5 the hover ends and the cursor returns
                // to default.
                if ((NewInputSecondAttempt.inst.X_Controller_Down_Input || NewInputSecondAttempt.inst.LeftJoystickInput.sqrMagnitude > 0 || NewInputSecondAttempt.inst.Jump_Input || NewInputSecondAttempt.inst.B_Controller_Input) && hoverTimerSet)
                {
                    hovering_timer = HoverTimer + Time.time;
                    hoverTimerSet = false;
                }
                else if (hovering_timer < Time.time)
                {
                    isCheckingForAnyInput = false;
                    ControllerSnapingManager.inst.SetCursorToDefault();
                }
            }
            // Y toggles focus between the hotbar and the utility row; the toggle is blocked in
            // furniture edit mode.
            if (NewInputSecondAttempt.inst.Y_Controller_Down_Input && !inv.FurnitureEditMode)
            {
                isUtilitySelected = !isUtilitySelected;
                GameLoopHelper.inst.IsUtilitySelected = isUtilitySelected;
                SwitchSelection(isUtilitySelected);

                if (isUtilitySelected)
                {
                    // The cursor position is stored before the snap moves it, and only when the
                    // cursor is on.
                    if (!ControllerCursor.IsCursorOff)
                    {
                        InputUtility.OnRememberLastCursorPos?.Invoke();
                    }
                    currentUtilityIndex = 0;
                    UtilityMenu(currentUtilityIndex);
                }

                // Fires for both directions, carrying the new focus state.
                InputUtility.OnChangeCursorStatus?.Invoke(isUtilitySelected);

            }
            listenForInput();
            listenForButtonInput();


            // Published after both listeners have run, so other scripts read this frame's hover
            // state.
            InputUtility.IsHotBarHoveringIsOn = isCheckingForAnyInput;
        }


    }

    void listenForButtonInput()
    {
    }

    void listenForInput()
    {
        if (isUtilitySelected)
        {
            // Right stick beyond 0.1 squared magnitude (about 0.32 in length) hands focus back to
            // the hotbar; the D-pad checks below still run in this same call.
            if (NewInputSecondAttempt.inst.RightJoystickInput.sqrMagnitude > 0.1f)
            {
                isUtilitySelected = false;
                GameLoopHelper.inst.IsUtilitySelected = isUtilitySelected;
                SwitchSelection(isUtilitySelected);
            }

            if (NewInputSecondAttempt.inst.DepadDirection == Direction.Left)
            {
                // With Timer 0.2, a step at t=5.0 sets c_timer to 5.2, so a held direction repeats
                // at most every 0.2 seconds.
                if (c_timer < Time.time)
                {
                    c_timer = Time.time + Timer;
                    // Wrapping left from 0 lands on the last item when UIsSnapping[7] is active in
                    // the hierarchy, and on the second-to-last otherwise. With 8 items that gives
                    // index 7 or 6. Wrapping right from Length - 1 to 0 has no such check.
                    if (currentUtilityIndex == 0)
                    {
                        if (UIsSnapping[7].gameObject.activeInHierarchy)
                        {
                            currentUtilityIndex = UIsSnapping.Length - 1;
                        }
                        else
                        {
                            currentUtilityIndex = UIsSnapping.Length - 2;
                        }
                    }
                    else
                    {
                        currentUtilityIndex--;
                    }
                    UtilityMenu(currentUtilityIndex);
                }
            }
            else if (NewInputSecondAttempt.inst.DepadDirection == Direction.Right)
            {
                if (c_timer < Time.time)
                {
                    c_timer = Time.time + Timer;
                    if (currentUtilityIndex == UIsSnapping.Length - 1)
                    {
                        currentUtilityIndex = 0;
                    }
                    else
                    {
                        currentUtilityIndex++;
                    }
                    UtilityMenu(currentUtilityIndex);
                }
            }

        }
  


        // Triggers step through utility items while the utility row has focus, wrapping at both
        // ends. Otherwise they go to the inventory's shoulder handlers and re-show the hotbar
        // hover. Left is checked first, so with both held only left acts.
        if (NewInputSecondAttempt.inst.LeftTriggerButton == ButtonStatus.Down || NewInputSecondAttempt.inst.LeftTriggerButton == ButtonStatus.Press) //C_Timer implemented
        {
            if (c_timer < Time.time)
            {
                c_timer = Time.time + Timer;
                if (isUtilitySelected)
                {
                    if (currentUtilityIndex == 0)
                    {
                        currentUtilityIndex = UIsSnapping.Length - 1;
                    }
                    else
                    {
                        currentUtilityIndex--;
                    }
                    UtilityMenu(currentUtilityIndex);

                }
                else
                {
                    inv.CustomInput_LeftShoulder();
                    ShowSelectedHotbarHovering();
                }
            }
        }
        else if (NewInputSecondAttempt.inst.RightTriggerButton == ButtonStatus.Down || NewInputSecondAttempt.inst.RightTriggerButton == ButtonStatus.Press)
        {
            if (c_timer < Time.time)
            {
                c_timer = Time.time + Timer;
                if (isUtilitySelected)
                {

                    if (currentUtilityIndex == UIsSnapping.Length - 1)
                    {
                        currentUtilityIndex = 0;
                    }
                    else
                    {
                        currentUtilityIndex++;
                    }
                    UtilityMenu(currentUtilityIndex);

                }
                else
                {
                    inv.CustomInput_RightShoulder();
                    ShowSelectedHotbarHovering();
                }
            }
        }

        // Bumpers always call inv.CustomInput_LeftTrigger, with true for left and false for right,
        // whichever side has focus. They share c_timer, so a trigger step also delays a bumper
        // step.
        if (NewInputSecondAttempt.inst.LeftBumper_Controller_Press_Input) //C_Timer implemented
        {
            if (c_timer < Time.time)
            {
                c_timer = Time.time + Timer;
                inv.CustomInput_LeftTrigger(true);
            }
        }
        else if (NewInputSecondAttempt.inst.RightBumper_Controller_Press_Input)
        {
            if (c_timer < Time.time)
            {
                c_timer = Time.time + Timer;
                inv.CustomInput_LeftTrigger(false);
            }
        }
    }

    void SwitchSelection(bool isUtilitySelected)
    {
        // Any hover wait is cleared first; on the hotbar path, ShowSelectedHotbarHovering may
        // start a new one if the cursor is off.
        if (isCheckingForAnyInput)
        {
            isCheckingForAnyInput = false;
        }
        // The two right-hand hint icons swap sprites: the side with focus shows rightKey and the
        // other shows SwitchingKey.
        if (isUtilitySelected)
        {
            UpdateImage(UtilityRight, rightKey);
            UpdateImage(HotbarRight, SwitchingKey);
        }
        else
        {
            UpdateImage(UtilityRight, SwitchingKey);
            UpdateImage(HotbarRight, rightKey);
            ShowSelectedHotbarHovering();
        }

        UtilityLeft.gameObject.SetActive(isUtilitySelected && GameSettingsExtention.IsControllerHints);
        HotbarLeft.gameObject.SetActive(!isUtilitySelected && GameSettingsExtention.IsControllerHints);
    }

    void UpdateImage(Image image, ControllerKeyType key)
    {
        image.sprite = NewInputSecondAttempt.inst.GetControllerSprite(key);
    }

    void UtilityMenu(int index)
    {
        // Plays the selection sound, then snaps the controller cursor to the item; the index is
        // not range-checked here.
        inv.referenceAudioScript.PlaySFX2("Oxygen Bubble Pop");
        ControllerSnapingManager.inst.SnapToSnappingItem(UIsSnapping[index]);
    }

    void ShowSelectedHotbarHovering()
    {
        // Acts only while the controller cursor is off. It snaps to the selected hotbar slot's
        // ControllerSnapingItem and starts a 10-second hover wait, which the next input in Update
        // shortens.
        if (ControllerCursor.IsCursorOff)
        {
            ControllerSnapingItem t = inv.selectedHotbarGameObject.GetComponent<ControllerSnapingItem>();
            ControllerSnapingManager.inst.SnapToSnappingItem(t);
            isCheckingForAnyInput = true;
            hovering_timer = Time.time + 10;
            hoverTimerSet = true;
        }
    }
}
