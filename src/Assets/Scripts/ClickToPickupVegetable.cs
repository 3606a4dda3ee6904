/*
 * Harvests a plant's produce while the left mouse button is held over it, adding one of the parent
 * plant's vegetables to the shared inventory before destroying itself.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class ClickToPickupVegetable : MonoBehaviour
{
    Inventory inv;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnMouseOver()
    {
        // The extra 5 ticks are added on top of the inventory's own click delay.
        if (UnityEngine.InputSystem.Mouse.current.leftButton.IsPressed() && inv.clickDelayCounter > (inv.clickDelayCounterDelay + 5))
        {
            spawnVegetableOnGround();
            // After this reset, the next pickup must wait until the counter again passes the delay
            // plus 5.
            inv.clickDelayCounter = 0;
        }
    }

    public void spawnVegetableOnGround()
    {
        string vegetableToSpawn = transform.parent.GetComponent<PlantLogic>().vegetableName;
        Vector3 locationToSpawn = transform.parent.transform.position;
        inv.AddItemToInventory(vegetableToSpawn, 1);
        inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(0,0,0), 0.5f, 1f);
        Destroy(this.gameObject);
    }
}
