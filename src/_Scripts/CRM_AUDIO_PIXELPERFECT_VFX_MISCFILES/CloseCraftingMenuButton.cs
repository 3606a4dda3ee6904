/*
 * Each frame, while the left mouse button is held over a square area around this object, calls
 * openCloseCraftingMenu(true) and resets the inventory click delay counter. Start caches the main
 * camera and the Inventory and derives mouseOffset from the inventory offsets.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class CloseCraftingMenuButton : MonoBehaviour
{
    public Inventory inv;
    Vector3 mouseOffset = new Vector3(0, -400, 0);
    Vector3 clickedMousePosition = new Vector3(0, 0, 0);
    int clickSize = 24;
    public Camera mainCamera;

    void Start()
    {
        mainCamera = Camera.main;
        inv = GameLoopHelper.inst.GetInventory();
        mouseOffset.x = -inv.invXOffset + 135 - 40;
        mouseOffset.y = -inv.invYOffset - 50;
    }

    void Update()
    {
        // transform.position is compared directly with mouse pixel coordinates, so this object is
        // taken to be in screen space. The box is ±24 px: a button at (500,300) accepts x 476–524
        // and y 276–324.
        if (Mouse.current.leftButton.IsPressed() &&
            transform.position.x - clickSize <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x &&
            transform.position.x + clickSize >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x &&

            transform.position.y - clickSize <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y &&
            transform.position.y + clickSize >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y)

        {
            inv.openCloseCraftingMenu(true);
            inv.clickDelayCounter = 0;
        }
    }
}
