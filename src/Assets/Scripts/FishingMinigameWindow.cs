/*
 * Lets a UI window be dragged by the pointer and brought to the front. Pointer-down, begin-drag
 * and drag each move it to the end of its sibling order, which draws it on top, and zero both
 * click-delay counters on the shared inventory. Pointer-down and drag also raise its parent.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public class FishingMinigameWindow : MonoBehaviour, IBeginDragHandler, IDragHandler, IPointerDownHandler
{
    public Inventory inv;
    private Camera cam;
    private Vector2 offset;
    private bool pointerDown;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        this.offset.x = transform.position.x - new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x;
        this.offset.y = transform.position.y - new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y;
        transform.SetAsLastSibling();
        inv.clickDelayCounter = 0;
        inv.miningClickDelayCounter = 0;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Keeps the grab point fixed: a window at (500, 300) grabbed at (520, 310) has offset
        // (-20, -10), so a pointer at (600, 400) puts it at (580, 390).
        transform.gameObject.transform.position = (eventData.position + offset);
        inv.clickDelayCounter = 0;
        inv.miningClickDelayCounter = 0;
        transform
            .parent.SetAsLastSibling();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        this.pointerDown = true;
        transform.SetAsLastSibling();
        inv.clickDelayCounter = 0;
        inv.miningClickDelayCounter = 0;
        transform
            .parent.SetAsLastSibling();
    }
}
