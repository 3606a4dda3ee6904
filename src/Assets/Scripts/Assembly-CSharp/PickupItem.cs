/*
 * Caches the game's Inventory in Start and does nothing else.
 */
using UnityEngine;

public class PickupItem : MonoBehaviour
{

    private void Start()
    {
        this.inv = GameLoopHelper.inst.GetInventory();
    }


    private Inventory inv;
}
