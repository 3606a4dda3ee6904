// Stand-in for Unity's Input System InputControlExtensions (UnityEngine.InputSystem): IsPressed reads the
// control's current state from the one device state.
namespace UnityEngine.InputSystem
{
    public static partial class InputControlExtensions
    {
        public static bool IsPressed(this InputControl control, float buttonPressPoint = 0)
        {
            if (control is Controls.ButtonControl button && buttonPressPoint <= 0) return button.isPressed;
            // Fixed 0.5, where Unity reads its settings.
            float point = buttonPressPoint > 0 ? buttonPressPoint : 0.5f;
            object value = control.ReadValueAsObject();
            if (value is float f) return f >= point;
            if (value is Vector2 v) return v.magnitude >= point;
            return false;
        }
    }
}
