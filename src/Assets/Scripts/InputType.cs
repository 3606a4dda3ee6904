// The kind of device the player last used (ControllerDetector).
public enum InputType
{
    /// <summary>
    /// This is the first member, so the default value and any unset field read as None.
    /// </summary>
    None,
    KeyboardMouse,
    Gamepad,
}
