/*
 * Polls either the gamepad or the keyboard and mouse once per frame and publishes the result as
 * read-only flags, axes, directions and UnityEvent/Action callbacks, which other scripts reach
 * through the static inst. Update first clears the per-frame keyboard flags, then takes exactly
 * one path, chosen by ControllerDetector.isController. The controller path also folds D-pad
 * directions back into the keyboard flags, so callers can test F_Input or Q_Input without caring
 * which device is active. Trigger and D-pad presses become Down/Press/Up states by comparing
 * against a status kept from earlier frames or calls. Separate lookup methods turn a KeyCode or
 * ControllerKeyType into hint text or sprites for on-screen prompts.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;
using UnityEngine.Events;

public class NewInputSecondAttempt : MonoBehaviour
{
    /// <summary>
    /// Source of controller button icons, used by GetInputInfo and both controller sprite getters.
    /// </summary>
    [SerializeField]
    private ControllerSprite Xbox;
    /// <summary>
    /// Source of keyboard and mouse key icons for the keyboard slot of inputInfo.
    /// </summary>
    [SerializeField]
    private keySprites keyboard;

    /// <summary>
    /// Edge memory for the D-pad cases of GetControllerInput(ControllerKeyType). None means the
    /// direction was not held at the last query, and Down means it was. Each field changes only
    /// when that method is asked about its own direction.
    /// </summary>
    private ButtonStatus cachedDepadLeft;
    private ButtonStatus cachedDepadRight;
    private ButtonStatus cachedDepadUp;
    private ButtonStatus cachedDepadDown;

    /// <summary>
    /// Assigned in Awake, so it points at whichever instance awoke last.
    /// </summary>
    public static NewInputSecondAttempt inst { get; private set; }

    /// <summary>
    /// Raised on the frame Escape goes down on keyboard, or the east face button goes down on a
    /// controller.
    /// </summary>
    public UnityEvent OnCloseEvent;

    /// <summary>
    /// Raised only in the controller path, on the frame the D-pad moves from neutral to Up.
    /// </summary>
    public UnityEvent ONControllerUseSpecial;
    /// <summary>
    /// Raised when V goes down on keyboard, or when the D-pad moves from neutral to Down on a
    /// controller.
    /// </summary>
    public UnityEvent OnOptionalDialogPressed;

    /// <summary>
    /// Invoked at most once per frame when the north or south face button goes down; the keyboard
    /// path never invokes it.
    /// </summary>
    public Action OnDialogNextDown { get; set; }
    /// <summary>
    /// Invoked after the inventory key binding has been called for the Start button.
    /// </summary>
    public Action OnControllerStartButton;
    /// <summary>
    /// On a controller, F_Input, Q_Input, Z_Input, H_Input, G_Input and B_Input are true while the
    /// matching D-pad direction is held (see DepadWithFuctionKeyInput); on keyboard they follow the
    /// held key.
    /// </summary>
    public bool F_Input { get; private set; }
    /// <summary>
    /// True while F is held on keyboard, but on a controller only on the frame the north button
    /// goes down.
    /// </summary>
    public bool ConsumeCardInput { get; private set; }
    public bool Q_Input { get; private set; }
    public bool Z_Input { get; private set; }
    public bool H_Input { get; private set; }
    public bool G_Input { get; private set; }
    public bool B_Input { get; private set; }
    /// <summary>
    /// True only on the frame Space or the south button goes down, not while held.
    /// </summary>
    public bool Jump_Input { get; private set; }
    public bool Close_Input { get; private set; }
    public bool RightClick_Input { get; private set; }
    public bool Gifting_Input { get; private set; }
    public bool LeftClick_Input { get; private set; }
    public Vector2 LeftJoystickInput { get; private set; }
    public Vector2 RightJoystickInput { get; private set; }
    /// <summary>
    /// Mouse wheel y on keyboard. On a controller it is +0.1 while the D-pad is held left, -0.1
    /// while held right, and otherwise the 0 written by resetInput.
    /// </summary>
    public float ScrollDelta_y { get; private set; }

    public bool Y_Controller_Down_Input { get; private set; }
    public bool X_Controller_Down_Input { get; private set; }
    public bool X_Controller_Up_Input { get; private set; }
    public bool X_Controller_Input { get; private set; }
    public bool B_Controller_Input { get; private set; }
    public bool LeftBumper_Controller_Press_Input { get; private set; }
    public bool RightBumper_Controller_Press_Input { get; private set; }
    public bool LeftTrigger_Controller_Press_Input { get; private set; }
    public bool RightTrigger_Controller_Press_Input { get; private set; }
    public bool TurnFixtureIntoBlueprint_Input { get; private set; }
    public bool LeftJoystickPress_Input { get; private set; }
    public bool RightJoystickPress_Input { get; private set; }
    /// <summary>
    /// Holds last frame's D-pad direction until getControllerInput overwrites it, which is what
    /// lets the neutral-to-Up/Down edge be detected.
    /// </summary>
    public Direction DepadDirection { get; private set; }
    /// <summary>
    /// Last non-neutral left stick direction. It is left unchanged while the stick is centred, so
    /// it always holds a real direction.
    /// </summary>
    public Direction CachedLeftJoyStickDirection { get; private set; }
    public Direction LeftJoyStickDirection { get; private set; }
    public Direction RightJoyStickDirection { get; private set; }
    /// <summary>
    /// Down on the first frame the trigger value passes 0.1, Press while it stays above, Up on the
    /// frame it drops back, then None; see OnGetButtonStatus.
    /// </summary>
    public ButtonStatus LeftTriggerButton { get; private set; }
    public ButtonStatus RightTriggerButton { get; private set; }

    /// <summary>
    /// North button down on a controller, right mouse held on keyboard.
    /// </summary>
    public bool OpenShipingSecondary { get; private set; }

    void Awake()
    {
        inst = this;
    }
    private void OnEnable()
    {
        // Gives CachedLeftJoyStickDirection a usable default before the stick is first tilted,
        // reapplied every time the component is enabled.
        CachedLeftJoyStickDirection = Direction.Right;
    }
    // Update is called once per frame
    void Update()
    {
        // Must run before the device read. On a controller, the F/Q/Z/H/G/B flags and
        // ScrollDelta_y are only ever set true or non-zero, so without this clear they would stay
        // set after the D-pad is released. Fields not cleared here are assigned directly each
        // frame by the path that reads them.
        resetInput();
        // Only one device is read per frame, so keyboard and gamepad input are never combined in
        // the same frame.
        if (ControllerDetector.isController)
        {
            getControllerInput();
        }
        else
        {
            KetKeyboardInput();
        }
    }

    void getControllerInput()
    {
        // Passing the previous status back in lets OnGetButtonStatus turn the analog trigger value
        // into an edge state across frames.
        LeftTriggerButton = OnGetButtonStatus(Gamepad.current.leftTrigger.ReadValue(), LeftTriggerButton);
        RightTriggerButton = OnGetButtonStatus(Gamepad.current.rightTrigger.ReadValue(), RightTriggerButton);

        LeftBumper_Controller_Press_Input = Gamepad.current.leftShoulder.isPressed;
        RightBumper_Controller_Press_Input = Gamepad.current.rightShoulder.isPressed;
        LeftJoystickInput = Gamepad.current.leftStick.ReadValue();
        RightJoystickInput = Gamepad.current.rightStick.ReadValue();

        Jump_Input = Gamepad.current.buttonSouth.wasPressedThisFrame;

        Y_Controller_Down_Input = Gamepad.current.buttonNorth.wasPressedThisFrame;
        ConsumeCardInput = Gamepad.current.buttonNorth.wasPressedThisFrame;
        OpenShipingSecondary = Y_Controller_Down_Input;

        float gamepad_leftTrig = Gamepad.current.leftTrigger.ReadValue();

        // The east button stands in for right mouse: while held it also drives B_Controller_Input
        // and TurnFixtureIntoBlueprint_Input below.
        RightClick_Input = Gamepad.current.buttonEast.isPressed;

        // The press edge alone raises OnCloseEvent, so holding the button does not repeat the
        // event.
        if (Gamepad.current.buttonEast.wasPressedThisFrame)
        {
            OnCloseEvent?.Invoke();
        }
        // The west button stands in for left mouse and for the gifting action while it is held.
        Gifting_Input = Gamepad.current.buttonWest.isPressed;
        X_Controller_Down_Input = Gamepad.current.buttonWest.wasPressedThisFrame;
        X_Controller_Input = Gamepad.current.buttonWest.isPressed;
        X_Controller_Up_Input = Gamepad.current.buttonWest.wasReleasedThisFrame;
        LeftClick_Input = Gamepad.current.buttonWest.isPressed;

        if (Gamepad.current.startButton.wasPressedThisFrame)
        {
            // The inventory binding runs before any OnControllerStartButton listener.
            GameLoopHelper.inst.GetInventory().CallKeyBinding_OpenInventory();
            OnControllerStartButton?.Invoke();
        }
        Close_Input = Gamepad.current.selectButton.wasPressedThisFrame;


        // The else branch means pressing north and south in the same frame still invokes
        // OnDialogNextDown only once.
        if (Gamepad.current.buttonNorth.wasPressedThisFrame)
        {
            OnDialogNextDown?.Invoke();
        }
        else if (Gamepad.current.buttonSouth.wasPressedThisFrame)
        {
            OnDialogNextDown?.Invoke();
        }

        B_Controller_Input = Gamepad.current.buttonEast.isPressed;
        TurnFixtureIntoBlueprint_Input = Gamepad.current.buttonEast.isPressed;
        LeftJoystickPress_Input = Gamepad.current.leftStickButton.wasPressedThisFrame;
        RightJoystickPress_Input = Gamepad.current.rightStickButton.wasPressedThisFrame;



        // set cached joystick direction
        Direction leftjoystickDir = GetLeftInputInputDirection();
        // Raw stick direction for this frame, including None when the stick is inside the 0.2 dead
        // zone.
        LeftJoyStickDirection = leftjoystickDir;
        if (leftjoystickDir != Direction.None)
        {
            CachedLeftJoyStickDirection = leftjoystickDir;
        }

        // get dpad input
        Direction dpadDir = getDpadInputDirection();
        // DepadDirection still holds last frame's value here, so the events fire only when the
        // D-pad leaves neutral. For example, None to Up fires ONControllerUseSpecial once, holding
        // Up fires nothing more, and sliding from Left to Up without passing through None fires
        // nothing.
        if (DepadDirection == Direction.None && dpadDir != DepadDirection)
        {
            if (dpadDir == Direction.Up)
            {
                ONControllerUseSpecial?.Invoke();
            }
            if (dpadDir == Direction.Down)
            {
                OnOptionalDialogPressed?.Invoke();
            }
        }
        // Stored after the comparison above so that the next frame compares against this frame's
        // direction.
        DepadDirection = dpadDir;
        // fill input variable based on direction
        DepadWithFuctionKeyInput(DepadDirection);
    }

    /// <summary>
    /// Despite the name, this queries a keyboard or mouse key through the legacy Input class. Down
    /// takes priority over Press on the first frame. The separate Up check runs last, so a key
    /// reported both down and up in one frame returns Up. An idle key returns false with status
    /// None.
    /// </summary>
    public bool GetControllerInput(KeyCode key, out ButtonStatus status)
    {
        bool hasInput = false;
        status = ButtonStatus.None;
        if (Input.GetKeyDown(key))
        {
            status = ButtonStatus.Down;
            hasInput = true;
        }
        else if (Input.GetKey(key))
        {
            status = ButtonStatus.Press;
            hasInput = true;
        }
        if (Input.GetKeyUp(key))
        {
            status = ButtonStatus.Up;
            hasInput = true;
        }
        return hasInput;
    }

    /// <summary>
    /// Per-button query against the Input System's Gamepad.current, tested in the order Down,
    /// Press, Up, so the first frame of a press reports Down even though isPressed is also true.
    /// None, and any type without a case here, returns false with status None.
    /// </summary>
    public bool GetControllerInput(ControllerKeyType controllerKeyType, out ButtonStatus status)
    {
        status = ButtonStatus.None;
        switch (controllerKeyType)
        {
            case ControllerKeyType.None:
                return false;
            case ControllerKeyType.buttonWest:
                if (Gamepad.current.buttonWest.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.buttonWest.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.buttonWest.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.buttonEast:
                if (Gamepad.current.buttonEast.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.buttonEast.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.buttonEast.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.buttonNorth:
                if (Gamepad.current.buttonNorth.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.buttonNorth.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.buttonNorth.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.buttonSouth:
                if (Gamepad.current.buttonSouth.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.buttonSouth.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.buttonSouth.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.leftBumper:
                if (Gamepad.current.leftShoulder.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.leftShoulder.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.leftShoulder.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.rightBumper:
                if (Gamepad.current.rightShoulder.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.rightShoulder.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.rightShoulder.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.leftJoystickPress:
                if (Gamepad.current.leftStickButton.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.leftStickButton.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.leftStickButton.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.rightJoystickPress:
                if (Gamepad.current.rightStickButton.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.rightStickButton.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.rightStickButton.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.back:
                if (Gamepad.current.selectButton.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.selectButton.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.selectButton.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.depadLeft:
                // The D-pad has no per-frame press edge of its own here, so Down comes from
                // cachedDepadLeft. The first call while held returns Down and marks the cache, and
                // later calls return Press. When it is not held, the cache is cleared and false is
                // returned, so a D-pad direction never reports Up. Since the cache updates per
                // call, two calls in one frame while held see Down, then Press.
                if (getDpadInputDirection() == Direction.Left)
                {
                    if (cachedDepadLeft == ButtonStatus.None)
                    {
                      cachedDepadLeft = ButtonStatus.Down;
                        status = ButtonStatus.Down;
                        return true;
                    }
                    else
                    {
                        status = ButtonStatus.Press;
                        return true;
                    }
                }
                else
                {
                    cachedDepadLeft = ButtonStatus.None;
                }
                break;
            case ControllerKeyType.depadRight:
                // Same caching scheme as depadLeft, using cachedDepadRight.
                if (getDpadInputDirection() == Direction.Right)
                {
                    if (cachedDepadRight == ButtonStatus.None)
                    {
                        cachedDepadRight = ButtonStatus.Down;
                        status = ButtonStatus.Down;
                        return true;
                    }
                    else
                    {
                        status = ButtonStatus.Press;
                        return true;
                    }
                }
                else
                {
                    cachedDepadRight = ButtonStatus.None;
                }
                break;
            case ControllerKeyType.depadDown:
                // Same caching scheme as depadLeft, using cachedDepadDown.
                if (getDpadInputDirection() == Direction.Down)
                {
                    if (cachedDepadDown == ButtonStatus.None)
                    {
                        cachedDepadDown = ButtonStatus.Down;
                        status = ButtonStatus.Down;
                        return true;
                    }
                    else
                    {
                        status = ButtonStatus.Press;
                        return true;
                    }
                }
                else
                { cachedDepadDown = ButtonStatus.None; }
                break;
            case ControllerKeyType.depadUp:
                // Same caching scheme as depadLeft, using cachedDepadUp.
                if (getDpadInputDirection() == Direction.Up)
                {
                    if (cachedDepadUp == ButtonStatus.None)
                    {
                        cachedDepadUp = ButtonStatus.Down;
                        status = ButtonStatus.Down;
                        return true;
                    }
                    else
                    {
                        status = ButtonStatus.Press;
                        return true;
                    }
                }
                else
                {
                    cachedDepadUp = ButtonStatus.None;
                }
                break;
            case ControllerKeyType.rightTriger:
                // The trigger's pressed state here uses the control's own Input System press
                // point, not the 0.1 threshold used by OnGetButtonStatus, so the two can disagree
                // for a partial pull.
                if (Gamepad.current.rightTrigger.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.rightTrigger.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.rightTrigger.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
            case ControllerKeyType.leftTriger:
                if (Gamepad.current.leftTrigger.wasPressedThisFrame)
                {
                    status = ButtonStatus.Down;
                    return true;
                }
                if (Gamepad.current.leftTrigger.isPressed)
                {
                    status = ButtonStatus.Press;
                    return true;
                }
                if (Gamepad.current.leftTrigger.wasReleasedThisFrame)
                {
                    status = ButtonStatus.Up;
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Reads keys through the legacy Input class and mouse buttons through the Input System's
    /// Mouse.current.
    /// </summary>
    void KetKeyboardInput()
    {
        F_Input = Input.GetKey(KeyCode.F);
        // A held F drives both F_Input and ConsumeCardInput.
        ConsumeCardInput = Input.GetKey(KeyCode.F);
        Q_Input = Input.GetKey(KeyCode.Q);
        Z_Input = Input.GetKey(KeyCode.Z);
        H_Input = Input.GetKey(KeyCode.H);
        G_Input = Input.GetKey(KeyCode.G);
        B_Input = Input.GetKey(KeyCode.B);
        Jump_Input = Input.GetKeyDown(KeyCode.Space);
        Close_Input = Input.GetKeyDown(KeyCode.Escape);
        // Escape sets Close_Input and raises OnCloseEvent in the same frame.
        if (Close_Input)
        {
            OnCloseEvent?.Invoke();
        }

        if (Input.GetKeyDown(KeyCode.V))
        {
            OnOptionalDialogPressed?.Invoke();
        }

        ScrollDelta_y = Input.mouseScrollDelta.y;
        // A held right mouse button drives four flags at once: RightClick_Input,
        // OpenShipingSecondary, TurnFixtureIntoBlueprint_Input and Gifting_Input.
        RightClick_Input = Mouse.current.rightButton.IsPressed();
        OpenShipingSecondary = RightClick_Input;
        TurnFixtureIntoBlueprint_Input = Mouse.current.rightButton.IsPressed();
        Gifting_Input = Mouse.current.rightButton.IsPressed();
        LeftClick_Input = Mouse.current.leftButton.IsPressed();


    }

    /// <summary>
    /// Clears only the flags that the controller path sets conditionally; see the note in Update on
    /// why this must come first.
    /// </summary>
    void resetInput()
    {
        F_Input = false;
        Q_Input = false;
        Z_Input = false;
        H_Input = false;
        G_Input = false;
        B_Input = false;
        Close_Input = false;
        Gifting_Input = false;
        ScrollDelta_y = 0f;
        RightClick_Input = false;
        LeftClick_Input = false;
        TurnFixtureIntoBlueprint_Input = false;
    }

    /// <summary>
    /// Builds hint text for the active device, and every label ends in a space. For example,
    /// KeyCode.Q gives "Press DPAD Right " on a controller and "Press Q Key " on keyboard. A key
    /// without a case yields just "Press ".
    /// </summary>
    public string getHoveringInput(KeyCode key)
    {
        string result = "";
        bool isController = ControllerDetector.isController;

        switch (key)
        {
            case KeyCode.F:
                result += isController ? "DPAD Up " : "F Key ";
                break;
            case KeyCode.Q:
                result += isController ? "DPAD Right " : "Q Key ";
                break;
            case KeyCode.Z:
                result += isController ? "DPAD Left " : "Z Key ";
                break;
            case KeyCode.H:
                result += isController ? "Left Trigger + DPAD Right " : "H Key ";
                break;
            case KeyCode.G:
                result += isController ? "DPAD Down " : "G Key ";
                break;
            case KeyCode.LeftControl:
                result += isController ? "DPAD Down " : "CTRL ";
                break;
            case KeyCode.B:
                result += isController ? "Left Trigger + DPAD Up " : "B Key ";
                break;
            case KeyCode.Mouse0:
                result += isController ? "'X' Button " : "Left Mouse Click ";
                break;
            case KeyCode.Mouse1:
                result += isController ? "'B' Button " : "Right Mouse Click ";
                break;
            case KeyCode.Mouse2:
                result += isController ? "Left Trigger + DPAD Right/Left " : "Middle Mouse Scroll ";
                break;
            case KeyCode.Tab:
                result += isController ? "Left Joystick Press " : "Tab Key ";
                break;
            case KeyCode.I:
                result += isController ? "Start Button " : "I Key ";
                break;
            case KeyCode.Mouse3:
                result += isController ? "Left/Right Bumpers " : "Middle Mouse Scroll Wheel ";
                break;
            default:
                break;
        }

        return "Press " + result;
    }

    /// <summary>
    /// Covers only LeftControl, which maps to DPAD Up on a controller here, unlike
    /// getHoveringInput. It adds no "Press " prefix and returns an empty string for every other
    /// key.
    /// </summary>
    public string getHoveringInput_IxmelixEdit(KeyCode key)
    {
        string result = "";
        bool isController = ControllerDetector.isController;
        switch (key)
        {
            case KeyCode.LeftControl:
                result += isController ? "DPAD Up " : "CTRL ";
                break;
            default:
                break;
        }

        return result;
    }

    /// <summary>
    /// Maps a KeyCode to one keyboard sprite plus up to two controller sprites; the third
    /// controller slot is null in every case. Some keys borrow other sprites: Alpha3 shows the F
    /// key with the north button, Mouse4 shows right mouse with the north button, and Alpha1/Alpha2
    /// have no keyboard sprite. An unlisted key returns the default struct with all sprites null.
    /// </summary>
    public inputInfo GetInputInfo(KeyCode key)
    {
        inputInfo info = new inputInfo();
      
        switch (key)
        {
            case KeyCode.F:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadUp), null, null);

                break;
            case KeyCode.Alpha3:
                info = new inputInfo(keyboard.GetKeySprite(KeyCode.F), Xbox.GetKeySprite(ControllerKeyType.buttonNorth), null, null);

                break;
            case KeyCode.Q:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadRight), null, null);
               
                break;
            case KeyCode.Z:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadLeft), null, null);

                break;
            case KeyCode.H:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadRight), null, null);

                break;
            case KeyCode.G:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadDown), null, null);

                break;
            case KeyCode.LeftControl:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadUp), null, null);

                break;
            case KeyCode.B:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadUp), null, null);

                break;
            case KeyCode.Mouse0:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.buttonWest), null, null);

                break;
            case KeyCode.Mouse1:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.buttonEast), null, null);

                break;
            case KeyCode.Mouse2:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadLeft), Xbox.GetKeySprite(ControllerKeyType.depadRight), null);
                break;
            case KeyCode.Tab:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.leftBumper), Xbox.GetKeySprite(ControllerKeyType.rightBumper), null);
                break;
            case KeyCode.I:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.start), null, null);

                break;
            case KeyCode.Mouse3:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.leftTriger), Xbox.GetKeySprite(ControllerKeyType.rightTriger), null);

                break;
            case KeyCode.Mouse4:
                info = new inputInfo(keyboard.GetKeySprite(KeyCode.Mouse1), Xbox.GetKeySprite(ControllerKeyType.buttonNorth), null, null);

                break;
            case KeyCode.Alpha1:
                info = new inputInfo(null, Xbox.GetKeySprite(ControllerKeyType.leftJoystickPress), null, null);

                break;
            case KeyCode.Alpha2:
                info = new inputInfo(null, Xbox.GetKeySprite(ControllerKeyType.rightJoystickPress), null, null);

                break;
            case KeyCode.V:
                info = new inputInfo(keyboard.GetKeySprite(key), Xbox.GetKeySprite(ControllerKeyType.depadDown), null, null);

                break;
            default:
                break;
        }
        


        return info; 
    }
    /// <summary>
    /// Controller-only overload that returns the icon directly instead of an inputInfo.
    /// </summary>
    public Sprite GetInputInfo(ControllerKeyType key)
    {
        return Xbox.GetKeySprite(key);
    }




    /// <summary>
    /// Lets D-pad directions stand in for keyboard keys, so the same F/Q/Z/H/G/B checks work on
    /// both devices. Left and Right also fake a small scroll step of +0.1 and -0.1. Only sets
    /// values, so it relies on resetInput having cleared them earlier in the frame.
    /// </summary>
    void DepadWithFuctionKeyInput( Direction dir)
    {
        switch (dir)
        {
            case Direction.None:
                break;
            case Direction.Left:
                Z_Input = true;
                ScrollDelta_y = 0.1f;
                break;
            case Direction.Right:
                Q_Input = true;
                H_Input = true;
                ScrollDelta_y = -0.1f;
                break;
            case Direction.Up:
                F_Input = true;
                B_Input = true;
                break;
            case Direction.Down:
                G_Input = true;
                break;
        }
    }
    /// <summary>
    /// Uses a 0.1 threshold and tests x before y, so a diagonal resolves to the horizontal
    /// direction. For example, (-1, 1) returns Left and (0, 0.05) returns None.
    /// </summary>
    Direction getDpadInputDirection()
    {
        Vector2 DpadInput = Gamepad.current.dpad.ReadValue();
        if (DpadInput.x < -0.1f)
        {
            return Direction.Left;
        }
        if (DpadInput.x > 0.1f)
        {
            return Direction.Right;
        }
        if (DpadInput.y < -0.1f)
        {
            return Direction.Down;
        }
        if (DpadInput.y > 0.1f)
        {
            return Direction.Up;
        }
        return Direction.None;
    }

    /// <summary>
    /// Same ordering as getDpadInputDirection but with a wider 0.2 dead zone. For example, (0.15,
    /// -0.5) returns Down because x stays inside the dead zone.
    /// </summary>
    public Direction GetLeftInputInputDirection()
    {
        Vector2 DpadInput = Gamepad.current.leftStick.ReadValue();
        if (DpadInput.x < -0.2f)
        {
            return Direction.Left;
        }
        if (DpadInput.x > 0.2f)
        {
            return Direction.Right;
        }
        if (DpadInput.y < -0.2f)
        {
            return Direction.Down;
        }
        if (DpadInput.y > 0.2f)
        {
            return Direction.Up;
        }
        return Direction.None;
    }

    /// <summary>
    /// Same thresholds and horizontal-first ordering as GetLeftInputInputDirection, applied to the
    /// right stick.
    /// </summary>
    public Direction GetRightInputInputDirection()
    {
        Vector2 DpadInput = Gamepad.current.rightStick.ReadValue();
        if (DpadInput.x < -0.2f)
        {
            return Direction.Left;
        }
        if (DpadInput.x > 0.2f)
        {
            return Direction.Right;
        }
        if (DpadInput.y < -0.2f)
        {
            return Direction.Down;
        }
        if (DpadInput.y > 0.2f)
        {
            return Direction.Up;
        }
        return Direction.None;
    }

    // conveinence method
    public Sprite GetControllerSprite(ControllerKeyType controllerKeyType)
    {
        return Xbox.GetKeySprite(controllerKeyType);
    }
    /// <summary>
    /// Despite the name, this overload returns the keyboard sprite for the key.
    /// </summary>
    public Sprite GetControllerSprite(KeyCode key)
    {
        return keyboard.GetKeySprite(key);
    }
    /// <summary>
    /// Edge detector for an analog value, where current must be the status this method returned
    /// last frame. Above 0.1, None becomes Down and any other status, including Up, becomes Press.
    /// At or below 0.1, Down or Press becomes Up, and anything else becomes None. For values 0.5,
    /// 0.5, 0, 0 it returns Down, Press, Up, None; re-pressing on the frame right after Up gives
    /// Press, skipping Down.
    /// </summary>
    public ButtonStatus OnGetButtonStatus(float val, ButtonStatus current)
    {
        if (val > 0.1f) // if something is holding in 
        {
            if (current == ButtonStatus.None)
            {
                return ButtonStatus.Down;
            }
            else
            {
                return ButtonStatus.Press;
            }
        }


        if (val <= 0.1f) // if nothing is holding
        {
            if (current == ButtonStatus.Down || current == ButtonStatus.Press)
            {
                return ButtonStatus.Up;
            }
        }

        return ButtonStatus.None;
    }
}
/// <summary>
/// Sprite bundle for one input prompt: a keyboard icon and up to three controller icons, any of
/// which may be null.
/// </summary>
public struct inputInfo
{
    public Sprite keyboard;
    public Sprite controllerKeyType1;
    public Sprite controllerKeyType2;
    public Sprite controllerKeyType3;
    public inputInfo(Sprite keyboard, Sprite controllerKeyType1, Sprite controllerKeyType2, Sprite controllerKeyType3)
    {
        this.keyboard = keyboard;
        this.controllerKeyType1 = controllerKeyType1;
        this.controllerKeyType2 = controllerKeyType2;
        this.controllerKeyType3 = controllerKeyType3;
    }

}
