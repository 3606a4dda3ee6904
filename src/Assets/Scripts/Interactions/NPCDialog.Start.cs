/*
 * On start, caches the inventory and, if an NPCStats component exists, its stats, child animation
 * and name, then adds regular dialog.
 */
using UnityEngine;

public partial class NPCDialog : MonoBehaviour
{
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        if (GetComponent<NPCStats>() != null)
        {
            referenceTo_NPCStats = GetComponent<NPCStats>();
            referenceTo_npcAnimation = GetComponentInChildren<npcAnimation>();
            npcName = referenceTo_NPCStats.name;
        }
        else
        {
            npcName = "";
        }


        // Runs last, after either branch has set npcName.
        AddRegularDialog();
    }
}
