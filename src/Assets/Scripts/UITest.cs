using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class UITest : MonoBehaviour
{
    private EventSystem eventSystem;
    private int UILayer;

    public Inventory inv;

    private void Start()
    {
        eventSystem = EventSystem.current; // gets current active even system, no need to manually assign it
        // NameToLayer gives -1 when no layer is named "UI", and then no hit can match.
        UILayer = LayerMask.NameToLayer("UI");
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void Update()
    {
        // Refreshed every frame, so OverUI follows the current pointer position.
        inv.OverUI = IsPointerOverUIElement();
    }

    //Returns 'true' if we touched or hovering on Unity UI element.
    public bool IsPointerOverUIElement()
    {
        return IsPointerOverUIElement(GetEventSystemRaycastResults());
    }


    //Returns 'true' if we touched or hovering on Unity UI element.
    private bool IsPointerOverUIElement(List<RaycastResult> eventSystemRaycastResults)
    {
        for (int index = 0; index < eventSystemRaycastResults.Count; index++)
        {
            RaycastResult curRaycastResult = eventSystemRaycastResults[index];
            // Only hits on the UI layer count; hits on any other layer are ignored.
            if (curRaycastResult.gameObject.layer == UILayer)
                return true;
        }
        return false;
    }


    //Gets all event system raycast results of current mouse or touch position.
    private List<RaycastResult> GetEventSystemRaycastResults()
    {
        PointerEventData eventData = new PointerEventData(eventSystem);
        // Position is read from Mouse.current alone, which must be non-null, so a mouse device has
        // to be present.
        eventData.position = new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue());

        List<RaycastResult> raycastResults = new List<RaycastResult>();
        eventSystem.RaycastAll(eventData, raycastResults);
        return raycastResults;
    }
}
