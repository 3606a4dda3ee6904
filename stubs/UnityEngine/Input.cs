// Stand-in for Unity's input: one device state (keyboard, mouse, gamepad) that the start feeds, read by the
// legacy Input class and by the Input System's Keyboard, Mouse and Gamepad. Key-down is true on the press frame only.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Key, mouse and axis queries read one shared InputState. A driver fills it through Press,
    /// Release, PressPad, MoveMouse and Type. ClearFrame at the end of each frame empties the down,
    /// up, typed, scroll and delta values.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Percent = 37, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        LeftCurlyBracket = 123, Pipe = 124, RightCurlyBracket = 125, Tilde = 126, Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightWindows = 312, AltGr = 313,
        Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
        JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
        JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13, JoystickButton14, JoystickButton15, JoystickButton16, JoystickButton17, JoystickButton18, JoystickButton19,
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public partial struct Touch { public Vector2 position; public TouchPhase phase; public int fingerId; public Vector2 deltaPosition; }

    public static partial class Input
    {
        static StandIn.InputState S => StandIn.InputState.Current;
        public static bool GetKey(KeyCode key) => S.Held(key);
        public static bool GetKeyDown(KeyCode key) => S.Down(key);
        public static bool GetKeyUp(KeyCode key) => S.Up(key);
        public static bool GetKey(string name) => S.Held(StandIn.InputState.KeyFromName(name));
        public static bool GetKeyDown(string name) => S.Down(StandIn.InputState.KeyFromName(name));
        public static bool GetKeyUp(string name) => S.Up(StandIn.InputState.KeyFromName(name));
        public static bool GetMouseButton(int button) => S.Held(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => S.Down(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => S.Up(KeyCode.Mouse0 + button);
        public static Vector3 mousePosition => S.mousePosition;
        public static Vector2 mouseScrollDelta => S.scroll;
        /// <summary>
        /// This is true whatever is attached. Unity reports whether a mouse is actually present.
        /// </summary>
        public static bool mousePresent => true;
        public static string inputString => S.typed;
        public static bool anyKey => S.held.Count > 0;
        public static bool anyKeyDown => S.down.Count > 0;
        public static int touchCount => 0;
        public static bool touchSupported => false;
        public static Touch GetTouch(int i) => throw new ArgumentException("Index out of bounds.");
        public static Touch[] touches => new Touch[0];
        public static bool multiTouchEnabled { get; set; }
        public static Vector3 acceleration => Vector3.zero;
        /// <summary>
        /// This lists one name only once PressPad has run, since no code here sets gamepadConnected
        /// back to false. Unity lists the joysticks that are actually connected.
        /// </summary>
        public static string[] GetJoystickNames() => S.gamepadConnected ? new[] { "Gamepad" } : new string[0];
        /// <summary>
        /// This only ends the frame early: held keys stay held, so GetKey and GetAxisRaw still see
        /// them. Unity makes every button and axis read zero for one frame.
        /// </summary>
        public static void ResetInputAxes() => S.ClearFrame();

        static readonly Dictionary<string, (KeyCode[] pos, KeyCode[] neg)> axes = new Dictionary<string, (KeyCode[], KeyCode[])>
        {
            ["Horizontal"] = (new[] { KeyCode.D, KeyCode.RightArrow }, new[] { KeyCode.A, KeyCode.LeftArrow }),
            ["Vertical"] = (new[] { KeyCode.W, KeyCode.UpArrow }, new[] { KeyCode.S, KeyCode.DownArrow }),
            ["Fire1"] = (new[] { KeyCode.LeftControl, KeyCode.Mouse0 }, new KeyCode[0]),
            ["Fire2"] = (new[] { KeyCode.LeftAlt, KeyCode.Mouse1 }, new KeyCode[0]),
            ["Fire3"] = (new[] { KeyCode.LeftShift, KeyCode.Mouse2 }, new KeyCode[0]),
            ["Jump"] = (new[] { KeyCode.Space }, new KeyCode[0]),
            ["Submit"] = (new[] { KeyCode.Return, KeyCode.KeypadEnter, KeyCode.JoystickButton0 }, new KeyCode[0]),
            ["Cancel"] = (new[] { KeyCode.Escape, KeyCode.JoystickButton1 }, new KeyCode[0]),
            // The game's own axis: its tools' special ability, shown as "Left Alt for Tool Special".
            ["Tool Special"] = (new[] { KeyCode.LeftAlt }, new KeyCode[0]),
        };
        static (KeyCode[] pos, KeyCode[] neg) Axis(string name) =>
            axes.TryGetValue(name, out var a) ? a : throw new ArgumentException("Input Axis " + name + " is not setup.");
        public static float GetAxisRaw(string axisName)
        {
            if (axisName == "Mouse ScrollWheel") return S.scroll.y;
            if (axisName == "Mouse X") return S.mouseDelta.x;
            if (axisName == "Mouse Y") return S.mouseDelta.y;
            var (pos, neg) = Axis(axisName);
            float v = (pos.Any(S.Held) ? 1 : 0) - (neg.Any(S.Held) ? 1 : 0);
            if (axisName == "Horizontal" && v == 0) v = S.leftStick.x;
            if (axisName == "Vertical" && v == 0) v = S.leftStick.y;
            return v;
        }
        /// <summary>
        /// There is no smoothing here, so keys give the same -1, 0 or 1 as GetAxisRaw. Unity eases
        /// the value toward its target by the axis's gravity and sensitivity.
        /// </summary>
        public static float GetAxis(string axisName) => GetAxisRaw(axisName);
        public static bool GetButton(string buttonName) => Axis(buttonName).pos.Any(S.Held);
        public static bool GetButtonDown(string buttonName) => Axis(buttonName).pos.Any(S.Down);
        public static bool GetButtonUp(string buttonName) => Axis(buttonName).pos.Any(S.Up);
    }
}

namespace UnityEngine.StandIn
{
    /// <summary>The one device state: what is held, what went down or up this frame, the pointer, the sticks.</summary>
    public partial class InputState
    {
        public static InputState Current = new InputState();
        internal readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal readonly HashSet<string> padHeld = new HashSet<string>(), padDown = new HashSet<string>(), padUp = new HashSet<string>();
        public Vector3 mousePosition;
        public Vector2 mouseDelta, scroll, leftStick, rightStick;
        public string typed = "";
        public bool gamepadConnected;
        /// <summary>Characters typed this frame, for text fields that listen.</summary>
        public event Action<char> TextInput;

        public bool Held(KeyCode k) => held.Contains(k);
        public bool Down(KeyCode k) => down.Contains(k);
        public bool Up(KeyCode k) => up.Contains(k);
        public bool PadHeld(string b) => padHeld.Contains(b);
        public bool PadDown(string b) => padDown.Contains(b);
        public bool PadUp(string b) => padUp.Contains(b);

        public void Press(KeyCode k)
        {
            if (!held.Add(k)) return;
            down.Add(k);
            // As Unity's inputString has them: a backspace and a return are typed characters too.
            if (k == KeyCode.Backspace) Type("\b");
            else if (k == KeyCode.Return || k == KeyCode.KeypadEnter) Type("\n");
        }
        public void Release(KeyCode k) { if (held.Remove(k)) up.Add(k); }
        public void PressPad(string b) { gamepadConnected = true; if (padHeld.Add(b)) padDown.Add(b); Tilt(); }
        public void ReleasePad(string b) { if (padHeld.Remove(b)) padUp.Add(b); Tilt(); }
        public void MoveMouse(Vector3 p) { mouseDelta = p - mousePosition; mousePosition = p; }
        public void Type(string text)
        {
            typed += text;
            foreach (var c in text)
                foreach (Action<char> listener in TextInput?.GetInvocationList() ?? new Delegate[0])
                    try { listener(c); } catch (Exception e) { Debug.LogException(e); }
        }
        /// <summary>Ends the frame: what went down or up this frame is forgotten.</summary>
        public void ClearFrame() { down.Clear(); up.Clear(); padDown.Clear(); padUp.Clear(); typed = ""; scroll = Vector2.zero; mouseDelta = Vector2.zero; }

        public static KeyCode KeyFromName(string name)
        {
            name = name.Trim().ToLowerInvariant();
            switch (name)
            {
                case "space": return KeyCode.Space;
                case "return": case "enter": return KeyCode.Return;
                case "escape": return KeyCode.Escape;
                case "tab": return KeyCode.Tab;
                case "backspace": return KeyCode.Backspace;
                case "delete": return KeyCode.Delete;
                case "left shift": return KeyCode.LeftShift;
                case "right shift": return KeyCode.RightShift;
                case "left ctrl": return KeyCode.LeftControl;
                case "right ctrl": return KeyCode.RightControl;
                case "left alt": return KeyCode.LeftAlt;
                case "right alt": return KeyCode.RightAlt;
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
            }
            if (name.Length == 1 && char.IsLetter(name[0])) return KeyCode.A + (name[0] - 'a');
            if (name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
            if (name.StartsWith("[") && name.Length == 3 && char.IsDigit(name[1])) return KeyCode.Keypad0 + (name[1] - '0');
            if (name.StartsWith("mouse ") && int.TryParse(name.Substring(6), out var m)) return KeyCode.Mouse0 + m;
            if (name.StartsWith("f") && int.TryParse(name.Substring(1), out var f)) return KeyCode.F1 + (f - 1);
            if (Enum.TryParse<KeyCode>(name, true, out var k)) return k;
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }
    }
}
