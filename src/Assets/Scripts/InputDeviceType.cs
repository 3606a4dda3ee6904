/// <summary>
/// Device numbering stored in ExtraSettings.inputDevice6 and cast back on load.
/// </summary>
public enum InputDeviceType
{
    KeyboardMouse =0,
    Android = 1,
    SteamDeck = 2,
    GamePad = 3,
}
