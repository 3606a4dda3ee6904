/*
 * Decides whether the game is played with a gamepad or with keyboard and mouse. The answer goes
 * into the static isController, and OnControllerChanged is raised when it flips. A settings value
 * can force either device. Otherwise, once a debounce has passed, each frame polls the gamepad,
 * then the keyboard, then the mouse through the Input System. Each check records
 * LastInputTypePressed, and SetInputType commits the change. Steam Deck detection through
 * Steamworks happens on enable or on request.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using System;
using Steamworks;
using UnityEngine.UI;

public class ControllerDetector : MonoBehaviour
{
    public static bool isController;
    /// <summary>
    /// Instance copy of the last committed state; SetInputType compares against it so the event
    /// fires only on a real change.
    /// </summary>
    public bool Testing_isController;
    public InputType CurrentInputType;
    public InputType LastInputTypePressed;
    public static bool isSteamDeck;

    public static event Action<bool> OnControllerChanged;
    public static event Action<InputType> OnInputTypeChanged;
    /// <summary>
    /// Suspends automatic detection only; forced device modes still apply.
    /// </summary>
    public static bool ignoreChange { get; set; }
    [SerializeField] private PlayerInput playerInput = default;

    public bool ShowDebug;

    public string LastControlNamePressed = "";
    public string LastControlNamePressed_Saved = "";

    private float lastInputTime;
    /// <summary>
    /// After a committed switch, polling pauses for this many seconds; lastInputTime is set only on
    /// enable and in SetInputType(InputType).
    /// </summary>
    private float debounceTime = 0.5f;

    private Vector3 lastMousePos;
    private Vector3 calcultedPos;
    private Inventory inv;
    private bool isfourcing;
    void Awake()
    {

        inv = GameLoopHelper.inst.GetInventory();
    }
    void OnEnable()
    {
        if (ShowDebug)
        {

            Debug.Log("Controller Detector - On Enable");
        }
        // Without an initialised Steam manager, isSteamDeck keeps whatever value it already had.
        if (!inv.SteamManagerRef.m_bInitialized)
        {

            Debug.Log("Fail! Called STEAM CONTROLLER SETUP FROM ControllerDetector, but Steam wasn't Initialized!");
        }
        else if (SteamUtils.IsSteamRunningOnSteamDeck())
        {
            isSteamDeck = true;

        }

        lastInputTime = Time.time;
    }
    public static bool IsRunningSteamDeck()
    {
        // Calls SteamAPI.Init on each use; if that fails the cached flag is returned.
        if (SteamAPI.Init())
        {
            isSteamDeck = SteamUtils.IsSteamRunningOnSteamDeck();
        }
        return isSteamDeck;
    }
    void Update()
    {
        // Forced gamepad: the event fires only if the static flag was false, the detection state
        // is cleared and polling is skipped.
        if (GameSettingsExtention.inst.InputDeviceType == InputDeviceType.GamePad)
        {
            if (!isController)
            {
                OnControllerChanged?.Invoke(true);
            }
            LastInputTypePressed = InputType.None;
            CurrentInputType = InputType.None;
            LastControlNamePressed_Saved = "";
            isController = true;
            Testing_isController = true;
            return;
        }

        if (GameSettingsExtention.inst.InputDeviceType == InputDeviceType.KeyboardMouse)
        {
            if (isController)
            {
                OnControllerChanged?.Invoke(false);
            }
            LastInputTypePressed = InputType.None;
            CurrentInputType = InputType.None;
            LastControlNamePressed_Saved = "";
            isController = false;

            Testing_isController = false;
            return;
        }

        // Poll order matters: a gamepad hit is committed first, and the keyboard or mouse can
        // overwrite it later in the same frame.
        if (!ignoreChange && Time.time - lastInputTime >= debounceTime)
        {
            LastControlNamePressed = "";
            if (Gamepad.current != null)
            {
                var gamepad = Gamepad.current;
                if (CheckGamepadInputs(gamepad))
                {

                    SetInputType();

                }

                // When the right stick is the pressed control, the keyboard and mouse checks are
                // skipped this frame, so mouse movement in that frame cannot switch the device
                // back.
                if (LastControlNamePressed.Equals("rightStick"))
                {
                    if (ShowDebug)
                    {
                        Debug.Log("Won't reach Mouse/Keyboard Detection (When using Right Controller Analog Stick)");
                    }
                    return;
                }
            }



            if (Keyboard.current != null)
            {
                var keyboard = Keyboard.current;
                if (CheckKeyboardInputs(keyboard))
                {

                    SetInputType();

                }
            }

            if (Mouse.current != null)
            {
                var mouse = Mouse.current;
                if (CheckMouseInputs(mouse))
                {

                    SetInputType();

                }

            }

        }
    }

    private bool CheckGamepadInputs(Gamepad gamepad)
    {
        // The first held control in allControls order wins; IsPressed counts held controls, unlike
        // the keyboard's wasPressedThisFrame.
        foreach (var control in gamepad.allControls)
        {
            if (control.IsPressed())
            {
                LastControlNamePressed = control.name;
                if (ShowDebug)
                {

                    Debug.Log("Gamepad! input detected: " + LastControlNamePressed);
                }
                LastInputTypePressed = InputType.Gamepad;
                // Baseline for the mouse movement threshold; it is updated only when gamepad input
                // is seen.
                lastMousePos = Input.mousePosition;
                return true;
            }
        }
        return false;
    }

    private bool CheckKeyboardInputs(Keyboard keyboard)
    {
        foreach (var key in keyboard.allKeys)
        {
            if (key.wasPressedThisFrame)
            {
                LastControlNamePressed = key.name;
                if (ShowDebug)
                {

                    Debug.Log("Keyboard! input detected: " + LastControlNamePressed);
                }
                LastInputTypePressed = InputType.KeyboardMouse;
                return true;
            }
        }
        return false;
    }

    private bool CheckMouseInputs(Mouse mouse)
    {
        if (mouse.leftButton.wasPressedThisFrame)
        {
            if (ShowDebug)
            {

                Debug.Log("Mouse! Left Button Pressed");
            }
            LastInputTypePressed = InputType.KeyboardMouse;
            return true;
        }

        if (mouse.rightButton.wasPressedThisFrame)
        {
            if (ShowDebug)
            {

                Debug.Log("Mouse! Right Button Pressed");
            }
            LastInputTypePressed = InputType.KeyboardMouse;
            return true;
        }

        if (mouse.middleButton.wasPressedThisFrame)
        {
            if (ShowDebug)
            {

                Debug.Log("Mouse! Middle Button Pressed");
            }
            LastInputTypePressed = InputType.KeyboardMouse;
            return true;
        }

        // Movement is measured from the baseline taken at the last gamepad input: from (100,100),
        // (103,103) gives 18 and keeps the current type, while (104,103) gives 25 and switches.
        // Any delta returns true, so SetInputType still runs below the threshold but finds no type
        // change.
        if (mouse.delta.ReadValue() != Vector2.zero)
        {
            calcultedPos = Input.mousePosition;

            float Threshold = (Input.mousePosition - lastMousePos).sqrMagnitude;
            if (ShowDebug)
            {

                Debug.Log("Mouse Threshold " + Threshold);
            }
            if (Threshold > 20)
            {

                if (ShowDebug)
                {

                    Debug.Log("Mouse Movement Detected: " + mouse.delta.ReadValue());
                }
                // don't set last control name, we don't care about mouse movement
                LastInputTypePressed = InputType.KeyboardMouse;
            }
            return true;
        }
        return false;
    }

    private void SetInputType()
    {

        // The name is saved on every commit, even when the type stays the same.
        LastControlNamePressed_Saved = LastControlNamePressed;

        if (CurrentInputType != LastInputTypePressed)
        {
            SetInputType(LastInputTypePressed);
        }
    }

    /// <summary>
    /// Commits the type, restarts the debounce and raises OnControllerChanged only when
    /// Testing_isController disagrees.
    /// </summary>
    private void SetInputType(InputType inputType)
    {
        CurrentInputType = inputType;
        LastInputTypePressed = CurrentInputType;
        lastInputTime = Time.time;
        if (CurrentInputType.Equals(InputType.Gamepad))
        {

            isController = true;
            if (!Testing_isController)
            {
                OnControllerChanged?.Invoke(true);
            }
            Testing_isController = true;
            return;
        }

        isController = false;

        if (Testing_isController)
        {

            OnControllerChanged?.Invoke(false);

        }
        Testing_isController = false;
    }
}
