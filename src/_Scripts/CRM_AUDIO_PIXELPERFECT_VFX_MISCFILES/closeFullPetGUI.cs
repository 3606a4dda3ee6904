/*
 * Close resets the inventory click delay and destroys the parent object, closing the whole panel
 * that holds this control.
 */
using UnityEngine;

public class closeFullPetGUI : MonoBehaviour
{
    public Inventory inv;
    Vector3 mouseOffset = new Vector3(0, -400, 0);
    Vector3 clickedMousePosition = new Vector3(0, 0, 0);
    int clickSize = 24;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void Close()
    {
        inv.clickDelayCounter = 0;

        transform.parent.name.Contains("Full");
        transform.parent.name.Contains("Name");
        Destroy(transform.parent.gameObject);
    }
}
