// Stand-in for Input System members that the player and world scripts call and the core lacks:
// ButtonControl.IsPressed, InputSystem.ResetDevice.
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine.InputSystem.Controls
{
    public partial class ButtonControl
    {
        /// <summary>Whether the button is held now (Unity's method form of isPressed); 0 means its own press point.</summary>
        public bool IsPressed(float buttonPressPoint = 0) => buttonPressPoint <= 0 ? isPressed : ReadValue() >= buttonPressPoint;
    }
}

namespace UnityEngine.InputSystem
{
    public static partial class InputSystem
    {
        /// <summary>Puts a device back to its default state: whatever of it was held is released.</summary>
        public static void ResetDevice(InputDevice device, bool alsoResetDontResetControls = false)
        {
            // This stub ignores alsoResetDontResetControls, which Unity uses for controls marked
            // dontReset.
            var s = InputState.Current;
            if (device is Mouse)
                foreach (var k in s.held.Where(k => k >= KeyCode.Mouse0 && k <= KeyCode.Mouse6).ToList()) s.Release(k);
            else if (device is Keyboard)
                foreach (var k in s.held.Where(k => k < KeyCode.Mouse0 || k > KeyCode.Mouse6).ToList()) s.Release(k);
            else if (device is Gamepad)
            {
                foreach (var b in s.padHeld.ToList()) s.ReleasePad(b);
                s.leftStick = s.rightStick = Vector2.zero;
            }
        }
    }
}
