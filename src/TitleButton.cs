/*
 * Caches the shared Inventory in Start and receives UI clicks through IPointerClickHandler. The
 * click handler body is empty, so clicks change nothing.
 */
using UnityEngine.EventSystems;
using UnityEngine;

using UnityEngine.UI;
using TMPro;

public class TitleButton : MonoBehaviour, IPointerClickHandler
{
    public string buttonName = "";
    private Inventory inv;
    // Use this for initialization
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        
    }
}
