public partial class InputTextUpdater
{
    // One prompt of the text (set in the inspector).
    [System.Serializable]
    public class prompt
    {
    }
}
