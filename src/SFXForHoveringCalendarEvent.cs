/*
 * Plays a pop sound at half volume when the pointer enters this element; the exit and press
 * handlers do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SFXForHoveringCalendarEvent : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler
{
    Inventory inv;

    void Awake()
    {
        // The inventory is cached once here, so each hover reaches the shared audio script
        // directly.
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop", default, 0.5f);
    }

    public void OnPointerExit(PointerEventData eventData)
    {

    }

    public void OnPointerDown(PointerEventData eventData)
    {

    }
}
