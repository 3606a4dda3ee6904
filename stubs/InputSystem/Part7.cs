// Stand-in for Input System members that the player and world scripts (part 7) call and the core lacks:
// ButtonControl.IsPressed.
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
