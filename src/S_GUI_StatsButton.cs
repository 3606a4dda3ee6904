/*
 * Toggles the large stats window of the first pet under the Inventory's pet container, playing an
 * open or close sound. The pet is cached in Awake, so it must already exist then, and a later
 * change of pet is not picked up.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class S_GUI_StatsButton : MonoBehaviour
{
    private Camera cam;
    private Inventory inv;
    private Vector2 offset;

    public CreatureStats creatureStatsRef;

    // Use this for initialization
    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        creatureStatsRef = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
    }

    public void ClickedOn()
    {
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {
            
            // A null window reference means the stats window is closed.
            if (creatureStatsRef.referencePetGUILarge == null)
            {
                inv.referenceAudioScript.PlaySFX("Open Pet Stats GUI",new Vector3(),0.5f,1);
                creatureStatsRef.openFullPetGUI();
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Close Pet Stats Menu",new Vector3(),0.5f,1);
                creatureStatsRef.referencePetGUILarge.GetComponentInChildren<closeFullPetGUI>().Close();

            }
            inv.clickDelayCounter = 0;
            inv.miningClickDelayCounter = 0;
        }
    }
}
