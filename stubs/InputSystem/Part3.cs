// Stand-in for the Input System's IsPressed() on a button control: true while the button is held.
namespace UnityEngine.InputSystem.Controls
{
    public partial class ButtonControl
    {
        public bool IsPressed(float buttonPressPoint = 0) => isPressed;
    }
}
