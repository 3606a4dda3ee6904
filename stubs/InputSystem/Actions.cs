// Stand-in for Unity's Input System beyond the devices (UnityEngine.InputSystem): controls read as pressed,
// the devices' control lists, control paths ("<Keyboard>/i"), input actions with their bindings and binding
// overrides, interactive rebinding (waits for the next key or button), PlayerInput,
// LowLevel.InputState.Change (moves the pointer) and the UI input module. All read the one device state
// (UnityEngine.StandIn.InputState) that Keyboard, Mouse and Gamepad read.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.InputSystem.Controls;
using UnityEngine.StandIn;

namespace UnityEngine.InputSystem
{
    public abstract partial class InputControl
    {
        /// <summary>How far the control is actuated: 0 at rest, 1 fully (a button held, a stick pushed all the way).</summary>
        public float EvaluateMagnitude()
        {
            switch (ReadValueAsObject())
            {
                case float f: return Math.Abs(f);
                case Vector2 v: return Mathf.Clamp01(v.magnitude);
                case bool b: return b ? 1 : 0;
                default: return 0;
            }
        }
        /// <summary>
        /// With no press point given, the threshold is fixed at 0.5 in this stub; the Input System
        /// instead uses InputSettings.defaultButtonPressPoint, which is 0.5 unless changed.
        /// </summary>
        public bool IsPressed(float buttonPressPoint = 0) => EvaluateMagnitude() >= (buttonPressPoint > 0 ? buttonPressPoint : 0.5f);
        /// <summary>The control's path as bindings write it, e.g. "&lt;Keyboard&gt;/leftCtrl".</summary>
        public string bindingPath => "<" + (device?.name ?? "") + ">/" + InputControlPath.LowerFirst(name);
    }

    public partial class Keyboard
    {
        IReadOnlyList<KeyControl> keys;
        public IReadOnlyList<KeyControl> allKeys => keys ??=
            ((Key[])Enum.GetValues(typeof(Key))).Where(k => k != Key.None).Distinct().Select(k => this[k]).Select(c => { c.name = InputControlPath.LowerFirst(c.name); return c; }).ToList();
    }

    public partial class Mouse
    {
        public IReadOnlyList<InputControl> allControls => new InputControl[] { position, delta, scroll, leftButton, rightButton, middleButton };
    }

    public partial class Gamepad
    {
        public IReadOnlyList<InputControl> allControls => new InputControl[]
        {
            buttonSouth, buttonNorth, buttonEast, buttonWest, startButton, selectButton, leftShoulder, rightShoulder,
            leftTrigger, rightTrigger, leftStickButton, rightStickButton, leftStick, rightStick, dpad,
        };
    }

    public static partial class InputControlPath
    {
        [Flags] public enum HumanReadableStringOptions { None = 0, OmitDevice = 1, UseShortNames = 2 }

        internal static string LowerFirst(string s) => string.IsNullOrEmpty(s) ? s : char.ToLowerInvariant(s[0]) + s.Substring(1);

        /// <summary>"&lt;Keyboard&gt;/leftCtrl" reads "LeftCtrl [Keyboard]" (or "LeftCtrl" without the device).</summary>
        public static string ToHumanReadableString(string path, HumanReadableStringOptions options = HumanReadableStringOptions.None)
        {
            if (string.IsNullOrEmpty(path)) return "";
            string device = "", control = path;
            int slash = path.IndexOf('/');
            if (path.StartsWith("<") && slash > 0)
            {
                device = path.Substring(1, path.IndexOf('>') - 1);
                control = path.Substring(slash + 1);
            }
            // This stub only capitalizes each path part, so "<Keyboard>/leftCtrl" reads
            // "LeftCtrl"; the Input System builds this text from the controls' display names
            // instead.
            control = string.Join("/", control.Split('/').Select(p => p.Length > 0 ? char.ToUpperInvariant(p[0]) + p.Substring(1) : p));
            if (device.Length == 0 || (options & HumanReadableStringOptions.OmitDevice) != 0) return control;
            return control + " [" + device + "]";
        }

        /// <summary>The control a path names on the current devices, or null.</summary>
        public static InputControl TryFindControl(string path)
        {
            if (string.IsNullOrEmpty(path) || !path.StartsWith("<")) return null;
            int close = path.IndexOf('>');
            if (close < 0 || close + 2 > path.Length) return null;
            string device = path.Substring(1, close - 1), control = path.Substring(close + 2);
            IEnumerable<InputControl> controls;
            if (device == "Keyboard") controls = Keyboard.current.allKeys;
            else if (device == "Mouse") controls = Mouse.current.allControls;
            else if (device == "Gamepad") controls = Gamepad.current?.allControls ?? new InputControl[0];
            else return null;
            return controls.FirstOrDefault(c => string.Equals(c.name, control, StringComparison.OrdinalIgnoreCase));
        }
    }

    [Serializable]
    public partial struct InputBinding
    {
        public string name;
        public string path;
        public string overridePath;
        public string groups;
        public string action;
        public string effectivePath => string.IsNullOrEmpty(overridePath) ? path : overridePath;
        public bool hasOverrides => !string.IsNullOrEmpty(overridePath);
        public InputBinding(string path, string action = null) { name = ""; this.path = path; overridePath = null; groups = ""; this.action = action; }
        public override string ToString() => effectivePath;
    }

    public partial class InputAction
    {
        [SerializeField] string m_Name = "";
        [SerializeField] List<InputBinding> m_Bindings = new List<InputBinding>();
        [NonSerialized] bool m_Enabled;
        public string name => m_Name;
        public bool enabled => m_Enabled;
        public IReadOnlyList<InputBinding> bindings => m_Bindings;

        public InputAction(string name = null, string binding = null)
        {
            m_Name = name ?? "";
            if (!string.IsNullOrEmpty(binding)) AddBinding(binding);
        }
        public void AddBinding(string path) => m_Bindings.Add(new InputBinding(path, m_Name));
        public void Enable() => m_Enabled = true;
        public void Disable() => m_Enabled = false;

        /// <summary>
        /// In this stub only the first binding gets the override, whereas the Input System's
        /// ApplyBindingOverride with no group or path overrides every binding of the action.
        /// </summary>
        public void ApplyBindingOverride(string path) => ApplyBindingOverride(0, path);
        public void ApplyBindingOverride(int bindingIndex, string path)
        {
            var b = m_Bindings[bindingIndex];
            b.overridePath = path;
            m_Bindings[bindingIndex] = b;
        }
        public void RemoveBindingOverride(int bindingIndex) => ApplyBindingOverride(bindingIndex, null);
        public void RemoveAllBindingOverrides() { for (int i = 0; i < m_Bindings.Count; i++) RemoveBindingOverride(i); }

        /// <summary>The controls that the bindings' effective paths name.</summary>
        public IReadOnlyList<InputControl> controls => m_Bindings.Select(b => InputControlPath.TryFindControl(b.effectivePath)).Where(c => c != null).ToList();
        public bool IsPressed() => m_Enabled && controls.Any(c => c.IsPressed());
        public bool WasPressedThisFrame() => m_Enabled && controls.OfType<ButtonControl>().Any(c => c.wasPressedThisFrame);
        public bool WasReleasedThisFrame() => m_Enabled && controls.OfType<ButtonControl>().Any(c => c.wasReleasedThisFrame);
        public bool triggered => WasPressedThisFrame();

        public string GetBindingDisplayString(int bindingIndex = 0) =>
            bindingIndex < m_Bindings.Count ? InputControlPath.ToHumanReadableString(m_Bindings[bindingIndex].effectivePath, InputControlPath.HumanReadableStringOptions.OmitDevice) : "";

        public RebindingOperation PerformInteractiveRebinding(int bindingIndex = 0) => new RebindingOperation().WithAction(this).WithTargetBinding(bindingIndex);

        /// <summary>Waits, frame by frame, for the next key or button pressed, and binds the action to it.</summary>
        public sealed partial class RebindingOperation : IDisposable
        {
            InputAction m_Action;
            int m_BindingIndex;
            readonly List<string> excluded = new List<string>(), cancelPaths = new List<string>();
            Action<RebindingOperation> onComplete, onCancel;
            bool started;
            public InputAction action => m_Action;
            public InputControl selectedControl { get; private set; }
            public bool completed { get; private set; }
            public bool canceled { get; private set; }

            public RebindingOperation WithAction(InputAction action) { m_Action = action; return this; }
            public RebindingOperation WithTargetBinding(int bindingIndex) { m_BindingIndex = bindingIndex; return this; }
            public RebindingOperation WithControlsExcluding(string path) { excluded.Add(path); return this; }
            public RebindingOperation WithCancelingThrough(string path) { cancelPaths.Add(path); return this; }
            /// <summary>
            /// The delay is ignored here, and the first button pressed completes the rebind at
            /// once; the Input System waits the given seconds for a better match.
            /// </summary>
            public RebindingOperation OnMatchWaitForAnother(float seconds) => this;
            public RebindingOperation OnComplete(Action<RebindingOperation> callback) { onComplete = callback; return this; }
            public RebindingOperation OnCancel(Action<RebindingOperation> callback) { onCancel = callback; return this; }

            public RebindingOperation Start()
            {
                if (!started) { started = true; Engine.FrameStart += Poll; }
                return this;
            }
            public void Cancel()
            {
                if (!started) return;
                Stop();
                canceled = true;
                onCancel?.Invoke(this);
            }
            public void Dispose() => Stop();
            void Stop() { if (started) { started = false; Engine.FrameStart -= Poll; } }

            bool Matches(string pattern, string path) =>
                path.StartsWith(pattern, StringComparison.OrdinalIgnoreCase) || path.IndexOf(pattern.Trim('<', '>'), StringComparison.OrdinalIgnoreCase) == 1;

            void Poll()
            {
                IEnumerable<InputControl> candidates = Keyboard.current.allKeys.Cast<InputControl>().Concat(Mouse.current.allControls);
                if (Gamepad.current != null) candidates = candidates.Concat(Gamepad.current.allControls);
                foreach (var c in candidates.OfType<ButtonControl>())
                {
                    if (!c.wasPressedThisFrame) continue;
                    string path = c.bindingPath;
                    if (cancelPaths.Any(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase))) { Cancel(); return; }
                    if (excluded.Any(p => Matches(p, path))) continue;
                    Stop();
                    selectedControl = c;
                    m_Action.ApplyBindingOverride(m_BindingIndex, path);
                    completed = true;
                    onComplete?.Invoke(this);
                    return;
                }
            }
        }
    }

    /// <summary>A project asset that points at one input action.</summary>
    public partial class InputActionReference : ScriptableObject
    {
        [SerializeField] InputAction m_Action;
        public InputAction action => m_Action;
        public static InputActionReference Create(InputAction action)
        {
            var r = CreateInstance<InputActionReference>();
            r.m_Action = action;
            return r;
        }
    }

    public partial class PlayerInput : MonoBehaviour { }
}

namespace UnityEngine.InputSystem.LowLevel
{
    public static partial class InputState
    {
        /// <summary>Writes a new state into a control; the pointer's position moves the one pointer.</summary>
        public static void Change<TValue>(InputControl<TValue> control, TValue value) where TValue : struct
        {
            // Only a change to the mouse position has an effect here, by warping the pointer; the
            // Input System writes the value into the state of any control.
            if (control.device is Mouse mouse && control.name == "position" && value is Vector2 p)
                mouse.WarpCursorPosition(p);
        }
    }
}

namespace UnityEngine.InputSystem.UI
{
    /// <summary>The EventSystem's input module for the Input System: pointer events come from the one device state.</summary>
    public partial class InputSystemUIInputModule : UnityEngine.EventSystems.StandaloneInputModule { }
}

namespace UnityEngine.InputSystem.Interactions
{
    public partial class HoldInteraction
    {
        public float duration;
        public float pressPoint;
    }
}

namespace UnityEngine.InputSystem.OnScreen
{
    public partial class OnScreenButton : MonoBehaviour
    {
        public string controlPath = "";
    }
}
