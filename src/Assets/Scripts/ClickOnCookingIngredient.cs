using UnityEngine;
using UnityEngine.EventSystems;

public class ClickOnCookingIngredient : MonoBehaviour,  IPointerClickHandler
{

    public Inventory inv; //reference
    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    /// <summary>
    /// Clicks are received here but ignored.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
    }
}
