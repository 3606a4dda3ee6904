using UnityEngine;

/// <summary>
/// One save slot of the load menu (a clone of the save file prefab). SavedGameData fills it in from the
/// slot's GlobalGameInformation file: which save number it loads and the game version that wrote it.
/// </summary>
public class SaveFile : MonoBehaviour
{
    public int saveNumber;
    public float SaveVersion;

    /// <summary>The slot's button: loads this save.</summary>
    public void LoadThisSaveFile()
    {
        Inventory inv = GameLoopHelper.inst.GetInventory();
        inv.saveNumber = saveNumber;
        inv.ReferenceToSaveFileLastUsed = gameObject;
        inv.LoadGameFunction();
    }

    /// <summary>The slot's delete button: asks to confirm deleting this save.</summary>
    public void DeleteThisSaveFile()
    {
        Inventory inv = GameLoopHelper.inst.GetInventory();
        inv.ReferenceToSaveFileLastUsed = gameObject;
        inv.Open_ConfirmDeleteFileScreen(saveNumber);
    }
}
