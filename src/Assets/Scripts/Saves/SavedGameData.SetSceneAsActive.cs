using UnityEngine;

public partial class SavedGameData : MonoBehaviour
{
    /// <summary>
    /// Makes the zone of the given scene the current one before it is saved, loaded or cleared: the zone object of
    /// that name (or that name and " Zone", as the zone objects are named) among inv.ZoneReferences becomes
    /// inv.Current_ZoneReference, is activated, and its index becomes the current zone number (callers then run inv.SetCurrentSceneReferences_SaveLoad).
    /// </summary>
    public void SetSceneAsActive(string sceneName)
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        for (int i = 0; i < inv.ZoneReferences.Length; i++)
        {
            if (inv.ZoneReferences[i] != null && (inv.ZoneReferences[i].name.Equals(sceneName) || inv.ZoneReferences[i].name.Equals(sceneName + " Zone")))
            {
                currentZoneNumber = i;
                inv.currentZoneNumber = i;
                inv.Current_ZoneReference = inv.ZoneReferences[i];
                inv.ZoneReferences[i].SetActive(true);
                return;
            }
        }

        Debug.LogWarning("SetSceneAsActive: no zone named " + sceneName);
    }
}
