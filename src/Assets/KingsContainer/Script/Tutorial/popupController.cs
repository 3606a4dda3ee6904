/*
 * Fills the tutorial panel from a popup asset: translated title, heading and description, the
 * video clip, and one action row per KeyUsed group. OnUpdateActions hides every row, then
 * re-enables the first ActionsInPopup.Length rows, so singleActions must have at least that many
 * entries.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Video;

public class popupController : MonoBehaviour
{

    [SerializeField] VideoPlayer videoPlayer;
    [SerializeField] TextMeshProUGUI Title;
    [SerializeField] TextMeshProUGUI Description;
    [SerializeField] TextMeshProUGUI Actions;

    [SerializeField] TextMeshProUGUI ActionTitleText;


    [SerializeField] singleAction[] singleActions;
    Inventory inv { get { return GameLoopHelper.inst.GetInventory(); } }


    public void OnStartTutorial(popup popup)
    {
        Title.text = inv.TRRef.T(popup.PopupTitle, Title);
        ActionTitleText.text = inv.TRRef.T("Actions", ActionTitleText);
        Description.text = inv.TRRef.T(popup.Description, Description);

        videoPlayer.clip = popup.clip;

        OnUpdateActions(popup);
    }
    public void OnUpdateActions(popup popup)
    {
        foreach (var item in singleActions)
        {
            item.gameObject.SetActive(false);
        }

        for (int i = 0; i < popup.ActionsInPopup.Length; i++)
        {
            // Every key of a group calls OnSetAction on the same row, one after another, with the
            // input info of that key.
            foreach (var item in popup.ActionsInPopup[i].KeysUsed)
            {
                singleActions[i].OnSetAction(NewInputSecondAttempt.inst.GetInputInfo(item), popup.ActionsInPopup[i].KeyAction);
            }

            singleActions[i].gameObject.SetActive(true);
        }
    }
}
