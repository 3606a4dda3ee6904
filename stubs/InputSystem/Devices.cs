// Stand-in for Unity's Input System devices (UnityEngine.InputSystem): Keyboard, Mouse and Gamepad read the
// one device state that the legacy Input class reads too (UnityEngine.StandIn.InputState).
using System;
using UnityEngine.StandIn;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public enum Key
    {
        None, Space, Enter, Tab, Backquote, Quote, Semicolon, Comma, Period, Slash, Backslash, LeftBracket, RightBracket, Minus, Equals,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Digit1, Digit2, Digit3, Digit4, Digit5, Digit6, Digit7, Digit8, Digit9, Digit0,
        LeftShift, RightShift, LeftAlt, RightAlt, AltGr = RightAlt, LeftCtrl, RightCtrl, LeftMeta, RightMeta, LeftWindows = LeftMeta, RightWindows = RightMeta,
        LeftApple = LeftMeta, RightApple = RightMeta, LeftCommand = LeftMeta, RightCommand = RightMeta, ContextMenu, Escape,
        LeftArrow, RightArrow, UpArrow, DownArrow, Backspace, PageDown, PageUp, Home, End, Insert, Delete, CapsLock, NumLock, PrintScreen, ScrollLock, Pause,
        NumpadEnter, NumpadDivide, NumpadMultiply, NumpadPlus, NumpadMinus, NumpadPeriod, NumpadEquals,
        Numpad0, Numpad1, Numpad2, Numpad3, Numpad4, Numpad5, Numpad6, Numpad7, Numpad8, Numpad9,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    }

    public abstract partial class InputControl
    {
        public string name { get; internal set; } = "";
        /// <summary>
        /// The display name is just the control name in this stub, while the Input System gives a
        /// readable label from the layout, such as "Left Shift".
        /// </summary>
        public string displayName => name;
        public string path => "/" + (device?.name ?? "") + "/" + name;
        public InputDevice device { get; internal set; }
        public abstract object ReadValueAsObject();
        public override string ToString() => path;
    }
    public abstract partial class InputControl<TValue> : InputControl where TValue : struct
    {
        public abstract TValue ReadValue();
        public override object ReadValueAsObject() => ReadValue();
    }

    public partial class InputDevice : InputControl<float>
    {
        /// <summary>
        /// Both flags are fixed to true in this stub, while the Input System reports whether the
        /// device has really been added and enabled.
        /// </summary>
        public bool added => true;
        public bool enabled => true;
        /// <summary>
        /// Every device in this stub reports id 1, while the Input System gives each added device
        /// its own id.
        /// </summary>
        public int deviceId { get; } = 1;
        public string layout => name;
        public override float ReadValue() => 0;
        public static InputDevice[] all => new InputDevice[0];
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public partial class AxisControl : InputControl<float>
    {
        internal Func<float> read = () => 0;
        public override float ReadValue() => read();
    }
    public partial class ButtonControl : AxisControl
    {
        internal Func<bool> held = () => false, down = () => false, up = () => false;
        public ButtonControl() { read = () => held() ? 1 : 0; }
        public bool isPressed => held();
        public bool wasPressedThisFrame => down();
        public bool wasReleasedThisFrame => up();
        /// <summary>
        /// pressPoint is ignored in this stub, because isPressed reads the held state directly. The
        /// Input System counts a button as pressed only once its value reaches the press point.
        /// </summary>
        public float pressPoint = 0.5f;
    }
    public partial class KeyControl : ButtonControl
    {
        public Key keyCode { get; internal set; }
    }
    public partial class Vector2Control : InputControl<Vector2>
    {
        internal Func<Vector2> read = () => Vector2.zero;
        public override Vector2 ReadValue() => read();
        /// <summary>
        /// This stub builds a new child control on each read, unlike the Input System, which
        /// returns the same control every time. Comparing references between two reads therefore
        /// fails here.
        /// </summary>
        public AxisControl x => new AxisControl { read = () => read().x };
        public AxisControl y => new AxisControl { read = () => read().y };
    }
    public partial class StickControl : Vector2Control
    {
        internal Func<string, ButtonControl> button;
        public ButtonControl up => button("up");
        public ButtonControl down => button("down");
        public ButtonControl left => button("left");
        public ButtonControl right => button("right");
    }
    public partial class DpadControl : StickControl { }
}

namespace UnityEngine.InputSystem
{
    public partial class Keyboard : InputDevice
    {
        static readonly Keyboard instance = new Keyboard { name = "Keyboard" };
        public static Keyboard current => instance;
        static InputState S => InputState.Current;

        public static KeyCode ToKeyCode(Key key)
        {
            switch (key)
            {
                case Key.Enter: return KeyCode.Return;
                case Key.Backquote: return KeyCode.BackQuote;
                case Key.LeftCtrl: return KeyCode.LeftControl;
                case Key.RightCtrl: return KeyCode.RightControl;
                case Key.LeftMeta: return KeyCode.LeftCommand;
                case Key.RightMeta: return KeyCode.RightCommand;
                case Key.ContextMenu: return KeyCode.Menu;
                case Key.NumLock: return KeyCode.Numlock;
                case Key.PrintScreen: return KeyCode.Print;
                case Key.NumpadEnter: return KeyCode.KeypadEnter;
                case Key.NumpadDivide: return KeyCode.KeypadDivide;
                case Key.NumpadMultiply: return KeyCode.KeypadMultiply;
                case Key.NumpadPlus: return KeyCode.KeypadPlus;
                case Key.NumpadMinus: return KeyCode.KeypadMinus;
                case Key.NumpadPeriod: return KeyCode.KeypadPeriod;
                case Key.NumpadEquals: return KeyCode.KeypadEquals;
            }
            var n = key.ToString();
            if (n.StartsWith("Digit")) return KeyCode.Alpha0 + (n[5] - '0');
            if (n.StartsWith("Numpad")) return KeyCode.Keypad0 + (n[6] - '0');
            return Enum.TryParse<KeyCode>(n, out var k) ? k : KeyCode.None;
        }

        public KeyControl this[Key key]
        {
            get
            {
                var code = ToKeyCode(key);
                // Unity names the digit keys' controls by their digit ("<Keyboard>/1").
                var name = key >= Key.Digit1 && key <= Key.Digit0 ? key.ToString().Substring(5) : key.ToString();
                // This stub creates a new KeyControl on every lookup, while the Input System's
                // keyboard returns the one control it holds for that key.
                return new KeyControl { name = name, device = this, keyCode = key, held = () => S.Held(code), down = () => S.Down(code), up = () => S.Up(code) };
            }
        }
        public ButtonControl anyKey => new ButtonControl { name = "anyKey", device = this, held = () => S.held.Count > 0, down = () => S.down.Count > 0, up = () => S.up.Count > 0 };
        public KeyControl spaceKey => this[Key.Space];
        public KeyControl enterKey => this[Key.Enter];
        public KeyControl escapeKey => this[Key.Escape];
        public KeyControl tabKey => this[Key.Tab];
        public KeyControl backspaceKey => this[Key.Backspace];
        public KeyControl leftShiftKey => this[Key.LeftShift];
        public KeyControl rightShiftKey => this[Key.RightShift];
        public KeyControl leftCtrlKey => this[Key.LeftCtrl];
        public KeyControl leftAltKey => this[Key.LeftAlt];
        public KeyControl upArrowKey => this[Key.UpArrow];
        public KeyControl downArrowKey => this[Key.DownArrow];
        public KeyControl leftArrowKey => this[Key.LeftArrow];
        public KeyControl rightArrowKey => this[Key.RightArrow];
        public KeyControl aKey => this[Key.A]; public KeyControl bKey => this[Key.B]; public KeyControl cKey => this[Key.C]; public KeyControl dKey => this[Key.D];
        public KeyControl eKey => this[Key.E]; public KeyControl fKey => this[Key.F]; public KeyControl gKey => this[Key.G]; public KeyControl hKey => this[Key.H];
        public KeyControl iKey => this[Key.I]; public KeyControl jKey => this[Key.J]; public KeyControl kKey => this[Key.K]; public KeyControl lKey => this[Key.L];
        public KeyControl mKey => this[Key.M]; public KeyControl nKey => this[Key.N]; public KeyControl oKey => this[Key.O]; public KeyControl pKey => this[Key.P];
        public KeyControl qKey => this[Key.Q]; public KeyControl rKey => this[Key.R]; public KeyControl sKey => this[Key.S]; public KeyControl tKey => this[Key.T];
        public KeyControl uKey => this[Key.U]; public KeyControl vKey => this[Key.V]; public KeyControl wKey => this[Key.W]; public KeyControl xKey => this[Key.X];
        public KeyControl yKey => this[Key.Y]; public KeyControl zKey => this[Key.Z];
        public KeyControl digit0Key => this[Key.Digit0]; public KeyControl digit1Key => this[Key.Digit1]; public KeyControl digit2Key => this[Key.Digit2];
        public KeyControl digit3Key => this[Key.Digit3]; public KeyControl digit4Key => this[Key.Digit4]; public KeyControl digit5Key => this[Key.Digit5];
        public KeyControl digit6Key => this[Key.Digit6]; public KeyControl digit7Key => this[Key.Digit7]; public KeyControl digit8Key => this[Key.Digit8];
        public KeyControl digit9Key => this[Key.Digit9];
        public KeyControl f1Key => this[Key.F1];
        public event Action<char> onTextInput { add => S.TextInput += value; remove => S.TextInput -= value; }
    }

    public partial class Mouse : InputDevice
    {
        static readonly Mouse instance = new Mouse { name = "Mouse" };
        public static Mouse current => instance;
        static InputState S => InputState.Current;
        ButtonControl Button(KeyCode k, string n) => new ButtonControl { name = n, device = this, held = () => S.Held(k), down = () => S.Down(k), up = () => S.Up(k) };
        public Vector2Control position => new Vector2Control { name = "position", device = this, read = () => S.mousePosition };
        public Vector2Control delta => new Vector2Control { name = "delta", device = this, read = () => S.mouseDelta };
        public Vector2Control scroll => new Vector2Control { name = "scroll", device = this, read = () => S.scroll };
        public ButtonControl leftButton => Button(KeyCode.Mouse0, "leftButton");
        public ButtonControl rightButton => Button(KeyCode.Mouse1, "rightButton");
        public ButtonControl middleButton => Button(KeyCode.Mouse2, "middleButton");
        /// <summary>The pointer moves to a screen point: the UI under it gets its pointer enter and exit.</summary>
        public void WarpCursorPosition(Vector2 position)
        {
            EventSystems.EventSystem.PointerTarget = null;
            S.MoveMouse(position);
            Pointer.Moved();
        }
    }

    public partial class Gamepad : InputDevice
    {
        static readonly Gamepad instance = new Gamepad { name = "Gamepad" };
        /// <summary>Null until the start has used a gamepad button: no pad is plugged in before that.</summary>
        public static Gamepad current => InputState.Current.gamepadConnected ? instance : null;
        public static Gamepad[] all => current == null ? new Gamepad[0] : new[] { instance };
        static InputState S => InputState.Current;
        ButtonControl Button(string n) => new ButtonControl { name = n, device = this, held = () => S.PadHeld(n), down = () => S.PadDown(n), up = () => S.PadUp(n) };
        StickControl Stick(string n, Func<Vector2> read) => new StickControl { name = n, device = this, read = read, button = d => Button(n + "/" + d) };
        public ButtonControl buttonSouth => Button("buttonSouth");
        public ButtonControl buttonNorth => Button("buttonNorth");
        public ButtonControl buttonEast => Button("buttonEast");
        public ButtonControl buttonWest => Button("buttonWest");
        public ButtonControl aButton => buttonSouth;
        public ButtonControl bButton => buttonEast;
        public ButtonControl xButton => buttonWest;
        public ButtonControl yButton => buttonNorth;
        public ButtonControl startButton => Button("start");
        public ButtonControl selectButton => Button("select");
        public ButtonControl leftShoulder => Button("leftShoulder");
        public ButtonControl rightShoulder => Button("rightShoulder");
        public ButtonControl leftTrigger => Button("leftTrigger");
        public ButtonControl rightTrigger => Button("rightTrigger");
        public ButtonControl leftStickButton => Button("leftStickPress");
        public ButtonControl rightStickButton => Button("rightStickPress");
        public StickControl leftStick => Stick("leftStick", () => S.leftStick);
        public StickControl rightStick => Stick("rightStick", () => S.rightStick);
        public DpadControl dpad => new DpadControl { name = "dpad", device = this, button = d => Button("dpad/" + d),
            read = () => new Vector2((S.PadHeld("dpad/right") ? 1 : 0) - (S.PadHeld("dpad/left") ? 1 : 0), (S.PadHeld("dpad/up") ? 1 : 0) - (S.PadHeld("dpad/down") ? 1 : 0)) };
        public float lowFrequencyMotorSpeed { get; private set; }
        public float highFrequencyMotorSpeed { get; private set; }
        public void SetMotorSpeeds(float low, float high) { lowFrequencyMotorSpeed = low; highFrequencyMotorSpeed = high; }
        public void ResetHaptics() => SetMotorSpeeds(0, 0);
        /// <summary>
        /// Pausing and resuming do nothing in this stub. The Input System stops the motors on pause
        /// and restores the last set speeds on resume.
        /// </summary>
        public void PauseHaptics() { }
        public void ResumeHaptics() { }
    }
}

namespace UnityEngine.StandIn
{
    public partial class InputState
    {
        /// <summary>The sticks lean fully toward their held directions (pad:leftStick/up, pad:rightStick/left...).</summary>
        void Tilt()
        {
            leftStick = Lean("leftStick");
            rightStick = Lean("rightStick");
        }
        Vector2 Lean(string stick) => new Vector2((PadHeld(stick + "/right") ? 1 : 0) - (PadHeld(stick + "/left") ? 1 : 0),
            (PadHeld(stick + "/up") ? 1 : 0) - (PadHeld(stick + "/down") ? 1 : 0));
    }
}
