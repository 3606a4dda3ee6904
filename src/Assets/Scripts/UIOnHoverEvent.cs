/*
 * Plays UI sound effects through the shared Inventory's audio script when the pointer enters or
 * presses this element, but only when hasSFX is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIOnHoverEvent : MonoBehaviour, IPointerEnterHandler, IPointerDownHandler
{
    private Inventory inv;

    private Vector3 cachedScale;

    public float maxScale = 1.05f;
    public float growthRate = 0.1f;
    public float currentScale = 0.05f;

    public bool hasSFX;

    private bool pointerHovering;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (hasSFX)
        {
            // Objects whose name contains this text get a different hover sound; the match is
            // case-sensitive and can fall anywhere in the name.
            if (transform.name.Contains("Click To Load This"))
            {
                inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop", default(Vector3), 0.5f, 1f);
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Title GUI - Hover Enter", default(Vector3), 0.5f, 1f);
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (hasSFX)
        {
            inv.referenceAudioScript.PlaySFX("Title GUI - Select", default(Vector3), 0.5f, 1f);
        }
    }
}
