// How long a popup stays up (addPopUpToList's destructionCounterLength), as for the quest-item success popups.
public static class vfxRef
{
    /// <summary>
    /// This is the same 215 that the wake-up thought popups pass as their last argument.
    /// </summary>
    public const int Questitem_SuccessSound = 215;
}
