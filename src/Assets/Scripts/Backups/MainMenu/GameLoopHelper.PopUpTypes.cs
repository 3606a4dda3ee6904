using UnityEngine;

public partial class GameLoopHelper : MonoBehaviour
{
    /// <summary>
    /// Popup kinds passed to Inventory.addPopUpToList in place of a stack amount (shown without one).
    /// </summary>
    public static class PopUpTypes
    {
        public const int pickleInfo = 1;
    }
}
