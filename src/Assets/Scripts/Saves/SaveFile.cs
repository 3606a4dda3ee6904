using UnityEngine;

/// <summary>
/// One save slot of the load menu (a clone of the save file prefab). SavedGameData fills it in from the
/// slot's GlobalGameInformation file: which save number it loads and the game version that wrote it.
/// </summary>
public class SaveFile : MonoBehaviour
{
    public int saveNumber;
    public float SaveVersion;
}
