/*
 * On pointer press, not on release, closes the escape settings menu through the Inventory cached
 * at Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Button_ReturnToGame : MonoBehaviour, IPointerDownHandler
{
    Inventory inv;
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        inv.OpenCloseEscapeSettingsMenu(false);
    }
}
