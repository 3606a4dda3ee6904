// Stand-in for Kinematic Character Controller's example player input (KinematicCharacterController.Examples), with
// the game's gamepad additions: it reads the move axes and the jump key each frame for the character, and keeps the
// gamepad buttons that the game treats as held mouse buttons (the west button as the right mouse button, the
// stick press as a right click).
using UnityEngine;
using UnityEngine.StandIn;

namespace KinematicCharacterController.Examples
{
    public partial class PlayerInputController : MonoBehaviour
    {
        public ExampleCharacterController Character;
        public bool holdWestButtonON;
        public bool holdNorthButtonON;
        public bool WestForScratch;
        public bool WestForScratchOneFrame;

        bool rightClickPressed;
        int rightClickFrame;

        void Update()
        {
            var s = InputState.Current;
            if (rightClickPressed && Time.frameCount > rightClickFrame)
            {
                s.Release(KeyCode.Mouse1);
                rightClickPressed = false;
            }
            if (holdWestButtonON && !s.PadHeld("buttonWest")) holdWestButtonON = false;
            if (holdNorthButtonON && !s.PadHeld("buttonNorth")) holdNorthButtonON = false;
            WestForScratchOneFrame = false;

            if (Character == null) Character = GetComponent<ExampleCharacterController>();
            if (Character == null) return;
            Character.SetInputs(new Vector3(Input.GetAxisRaw("Horizontal"), 0, Input.GetAxisRaw("Vertical")), Input.GetKeyDown(KeyCode.Space));
        }

        /// <summary>The stick press does what a right click does: the right mouse button goes down for a frame.</summary>
        public void CustomInput_RightMouseForL3()
        {
            var s = InputState.Current;
            if (s.Held(KeyCode.Mouse1)) return;
            s.Press(KeyCode.Mouse1);
            rightClickPressed = true;
            rightClickFrame = Time.frameCount;
        }

        /// <summary>The west button is held: the game reads it as the right mouse button held (holdWestButtonON).</summary>
        public void CustomInput_WestButtonHold() => holdWestButtonON = true;

        public void CustomInput_NorthButtonHold() => holdNorthButtonON = true;

        /// <summary>Forgets every button the controller holds for the game, so that nothing fires again.</summary>
        public void ManuallyTurnOffButtonsHeldDown()
        {
            holdWestButtonON = false;
            holdNorthButtonON = false;
            WestForScratch = false;
            WestForScratchOneFrame = false;
            if (rightClickPressed)
            {
                InputState.Current.Release(KeyCode.Mouse1);
                rightClickPressed = false;
            }
        }
    }
}
