/*
 * Shows one serialized tab object at a time, steps forward or back with wraparound, and plays a
 * sound on each switch. Enabling the component reopens tab index 2.
 */
using UnityEngine;

public class UITabController : MonoBehaviour
{
    [SerializeField]
    private GameObject[] tabs;
    private int currentOpen;

    private void OnEnable() {
        currentOpen = 2; // Start on the Sound Settings
        OpenTab(currentOpen);
    }

    [ContextMenu("Next")]
    public void nextTab() {
        // Wraps past the last tab back to 0; with 4 tabs, index 3 goes to 0.
        if (currentOpen < tabs.Length - 1) {  // -1 for index
            currentOpen++;
        } else {
            currentOpen = 0;
        }
        OpenTab(currentOpen);
    }

    [ContextMenu("Previous")]
    public void PreviousTab() {
        if (currentOpen == 0) {
            currentOpen = tabs.Length - 1;
        } else {
            currentOpen--;
        }
        OpenTab(currentOpen);
    }

    /// <summary>
    /// Expects index to be within tabs; every tab is closed first, so only the chosen one stays
    /// active.
    /// </summary>
    public void OpenTab(int index) {
        CloseAll();
        currentOpen = index;
        tabs[index].SetActive(true);
        GameLoopHelper.inst.GetInventory().referenceAudioScript.PlaySFX2("Oxygen Bubble Pop");
    }

    private void CloseAll() {
        foreach (GameObject tab in tabs) {
            if (tab.activeSelf) {
                tab.SetActive(false);
            }
        }
    }
}
