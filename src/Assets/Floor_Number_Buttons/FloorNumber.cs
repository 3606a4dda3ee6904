/*
 * Sends a click on a ladder floor button to the inventory, along with the floor number set on the
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloorNumber : MonoBehaviour
{
    public int FloorNumberToGoto = 1;

    public Inventory inv;

    public void ClickOnLadderFloorNumber()
    {
        inv.ClickOnLadderFloorNumber(FloorNumberToGoto);
    }

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
