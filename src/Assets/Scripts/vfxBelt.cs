// Stack amounts shown on a popup (addPopUpToList's second argument) by the pet feeding and curing popups:
// 1 for a card bonus notice, 0 (no count) for a cured status.
public static class vfxBelt
{
    /// <summary>
    /// Both values are passed unchanged as the popup's stack amount; no other meaning is attached
    /// here.
    /// </summary>
    public const int GreenTriangleGlow = 1;
    public const int YellowButtonBoxBlack = 0;
}
