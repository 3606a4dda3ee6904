/*
 * Hands other code the saved keyboard rebinding paths held by this partial class.
 */
using UnityEngine;

public partial class SavedGameData: MonoBehaviour
{
    public string[] GetArrayOf_Keyboard_Rebinding_EffectivePaths()
    {
        return savedKeyBindings;
    }
}
