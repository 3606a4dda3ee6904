// Stand-in for Unity's Input System control member InputControl.IsPressed, which Inventory's pieces of part 2 call:
// a control counts as pressed when its actuation reaches the press point, as in Unity.
using System;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public abstract partial class InputControl
    {
        // buttonPressPoint 0 or less: the control's own press point (a button's pressPoint, else Unity's default 0.5).
        public bool IsPressed(float buttonPressPoint = 0)
        {
            if (buttonPressPoint <= 0)
            {
                buttonPressPoint = this is ButtonControl button ? button.pressPoint : 0.5f;
            }
            object value = ReadValueAsObject();
            float magnitude = value is float f ? Math.Abs(f) : value is Vector2 v ? v.magnitude : 0f;
            return magnitude >= buttonPressPoint;
        }
    }
}
