/*
 * Tells the player's character controller that it entered water when this object is enabled, and
 * that it left when disabled.
 */
using UnityEngine;

public class PlayerWaterDetector : MonoBehaviour
{
    private void OnEnable()
    {
        Inventory inv = GameLoopHelper.inst.GetInventory();
        inv.ExampleCharacterControllerRef.EnterWater();
    }

    private void OnDisable()
    {
        Inventory inv = GameLoopHelper.inst.GetInventory();
        inv.ExampleCharacterControllerRef.LeaveWater();

    }
}
