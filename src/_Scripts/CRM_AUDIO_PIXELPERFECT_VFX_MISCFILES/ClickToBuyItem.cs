/*
 * While the cursor is over this collider, swaps the cursor to the door sprite and resets the
 * inventory click delay on a press.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class ClickToBuyItem : MonoBehaviour
{
    Inventory inv;
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnMouseOver()
    {
        // Only a cursor of type 0 is switched; setting type 5 stops this from repeating every
        // frame until something resets it.
        if (inv.ControllerCursor_Script_MouseCursorRef.cursorType == 0)
        {
            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.doorCursor;
            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 5;
        }

        // The click counter must exceed its delay by more than 5 before a press resets it to 0.
        if (Mouse.current.leftButton.IsPressed() && inv.clickDelayCounter > (inv.clickDelayCounterDelay + 5))
        {
            inv.clickDelayCounter = 0;
        }
    }
}
