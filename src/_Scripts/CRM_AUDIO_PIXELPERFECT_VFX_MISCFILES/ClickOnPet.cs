/*
 * At Start, caches the shared Inventory and the parent's CreatureStats; the parent must carry that
 * component.
 */
using UnityEngine;

public class ClickOnPet : MonoBehaviour
{
    public Inventory inv;
    CreatureStats referenceToCreatureStats;
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        referenceToCreatureStats = transform.parent.GetComponent<CreatureStats>();
    }
}
