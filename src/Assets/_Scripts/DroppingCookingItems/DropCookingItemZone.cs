/*
 * Drops the currently held cooking item through the inventory whenever a pointer is pressed on
 * this UI element.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropCookingItemZone : MonoBehaviour, IPointerDownHandler
{
    private Inventory inv;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        inv.DropCookingItem();
    }
}
