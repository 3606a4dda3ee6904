/*
 * Quits the game through the shared Inventory when this element is clicked; Start caches that
 * Inventory.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Button_QuitGame : MonoBehaviour, IPointerClickHandler
{
    Inventory inv;
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        inv.QuitGame();
    }
}
