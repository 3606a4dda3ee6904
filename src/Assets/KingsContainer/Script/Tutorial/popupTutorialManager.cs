/*
 * Opens tutorial popups when Inventory.OnStartPopup fires. The first popup whose PopupId equals
 * the number is handed to the controller, and the controller's object is activated half a second
 * later. While it is active, a controller change rebuilds its action rows for the current popup,
 * and an unknown ID only logs an error.
 */
using UnityEngine;

public class popupTutorialManager : MonoBehaviour
{
    [SerializeField] popupController popupController;
    [SerializeField] popup[] popups;


    popup currentPopup;
    private void OnStartPopupTutorial(int number)
    {
        foreach (var item in popups)
        {
            if (number == item.PopupId)
            {
                currentPopup = item;
                popupController.OnStartTutorial(item);
                // Invoke finds the method by its name string, so renaming startPlaying needs this
                // string to change as well.
                Invoke("startPlaying", 0.5f);
                return;
            }
        }

        Debug.LogError("Popup Tutorial Index : " + number + " does not exist");
    }

    Inventory inv { get { return GameLoopHelper.inst.GetInventory(); } }


    /// <summary>
    /// Inspector context-menu entry that opens the popup whose ID is set in debugID.
    /// </summary>
    [ContextMenu("Play Popup")]
    void test()
    {
        OnStartPopupTutorial(debugID);
    }

    private void OnEnable()
    {
        Inventory.OnStartPopup += OnStartPopupTutorial;
        ControllerDetector.OnControllerChanged += OnControllerChanaged;
    }

    private void OnControllerChanaged(bool val)
    {
        if (popupController.gameObject.activeInHierarchy)
        {
            popupController.OnUpdateActions(currentPopup);
        }
    }

    void startPlaying()
    {
        popupController.gameObject.SetActive(true);
    }

    private void OnDisable()
    {
        Inventory.OnStartPopup -= OnStartPopupTutorial;
        ControllerDetector.OnControllerChanged -= OnControllerChanaged;
    }


    [SerializeField] int debugID;
}
