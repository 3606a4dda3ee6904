/*
 * Shows a single input hint line: icons for the binding of key, plus a translated action caption
 * chosen by type. It redraws when enabled and whenever ControllerDetector reports a device change.
 * It subscribes in OnEnable and unsubscribes in OnDisable, so a disabled hint gets no updates.
 * OnSetAction takes the inputInfo that NewInputSecondAttempt returns and picks controller or
 * keyboard sprites from it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SingleLineAction_V2 : MonoBehaviour
{
    Inventory inv;

    [SerializeField] string desscription;
    [SerializeField] KeyCode key;
    [SerializeField] TextMeshProUGUI text;

    [SerializeField] string Statring = "";

    [SerializeField] Image[] controllerSprites;
    public int type;


    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    private void OnEnable()
    {
        ControllerDetector.OnControllerChanged += onController;

        OnSetAction(NewInputSecondAttempt.inst.GetInputInfo(key));
        
    }
    private void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= onController;
    }


    void onController(bool isController)
    {
        OnSetAction(NewInputSecondAttempt.inst.GetInputInfo(key));
    }

    public void OnSetAction(inputInfo input)
    {
        if(ControllerDetector.isController)
        {
            // In controller mode each of the three slots is only switched on when its sprite
            // exists, and the other slots keep whatever active state they already had.
            if(input.controllerKeyType1 != null)
            {
                controllerSprites[0].gameObject.SetActive(true);
                controllerSprites[0].sprite = input.controllerKeyType1 as Sprite;
            }

            if(input.controllerKeyType2 != null)
            {

                controllerSprites[1].sprite = input.controllerKeyType2 as Sprite;
                controllerSprites[1].gameObject.SetActive(true);
            }

            if(input.controllerKeyType3 != null)
            {
                controllerSprites[2].sprite = input.controllerKeyType3 as Sprite;
                controllerSprites[2].gameObject.SetActive(true);
            }

            // The leading spaces and the "+ /" pattern are part of the caption. Type values
            // without a branch, such as 4, leave the previous text unchanged.
            if(type == 1)
            {
                text.text = "     " + inv.TRRef.T("to Place Furniture", text);
            }
            else if(type == 2)
            {
                text.text = "     +     /      " + inv.TRRef.T("to Rotate", text);
            }
            else if(type == 3)
            {
                text.text = "     " + inv.TRRef.T("to Turn into Blueprint", text);
            }
            else if(type == 5)
            {
                text.text = "" + inv.TRRef.T("to Pickup Furniture", text);
            }
          

        }
        else
        {
            // The keyboard path hides every slot and then shows only the first, so
            // controllerSprites needs at least one entry.
            foreach (var icon in controllerSprites)
            {
                icon.gameObject.SetActive(false);
            }

            controllerSprites[0].gameObject.SetActive(true);
            controllerSprites[0].sprite = input.keyboard;
            
            if(type == 1)
            {
                text.text = "     " + inv.TRRef.T("to Place Furniture", text);
            }
            else if(type == 2)
            {
                // Only one key icon is shown here, so type 2 uses the plain spacing with no "+ /".
                text.text = "     " + inv.TRRef.T("to Rotate", text);
            }
            else if(type == 3)
            {
                text.text = "     " + inv.TRRef.T("to Turn into Blueprint", text);
            }
            else if(type == 5)
            {
                text.text = "" + inv.TRRef.T("to Pickup Furniture", text);
            }
        }

        
    }
   
}
