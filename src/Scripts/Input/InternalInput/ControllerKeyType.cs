// The gamepad's buttons, sticks and triggers as the game names them (icons, prompts, remapping).
public enum ControllerKeyType
{
    None,
    buttonSouth,
    buttonEast,
    buttonWest,
    buttonNorth,
    leftBumper,
    rightBumper,
    leftTriger,
    rightTriger,
    leftJoystickPress,
    rightJoystickPress,
    leftJoystick,
    rightJoystick,
    depadUp,
    depadDown,
    depadLeft,
    depadRight,
    HorizantalDepad,
    start,
    back,
}
