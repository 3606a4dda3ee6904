using UnityEngine;
using UnityEngine.EventSystems;

// One answer of the dialog choices (made by NPCDialogActionScript "Dialog Choice"): clicking it chooses it, and the
// conversation goes on with the NPC's response to that choice (Inventory.ChooseDialogChoice).
public class SelectChoiceForDialog : MonoBehaviour, IPointerClickHandler
{
    public int dialogChoiceNumber;

    public void OnPointerClick(PointerEventData eventData)
    {
        SelectChoice();
    }

    public void SelectChoice()
    {
        GameLoopHelper.inst.GetInventory().ChooseDialogChoice(dialogChoiceNumber);
    }
}
