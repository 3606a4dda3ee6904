/*
 * Writes a "Press … description" line with button sprites for one KeyCode. It refreshes on enable
 * and whenever ControllerDetector reports a device change. Runs of spaces in the text leave gaps
 * where the sprite images sit.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SingleLineAction : MonoBehaviour
{
    [SerializeField] string Statring = "Press";
    [SerializeField] string desscription;
    [SerializeField] KeyCode key;
    [SerializeField] TextMeshProUGUI text;
    [SerializeField] Image[] controllerSprites;
    void OnEnable()
    {
        ControllerDetector.OnControllerChanged += onController;
        OnSetAction(NewInputSecondAttempt.inst.GetInputInfo(key));
    }

    void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= onController;
    }

    void onController(bool isController)
    {
        OnSetAction(NewInputSecondAttempt.inst.GetInputInfo(key));
    }

    /// <summary>
    /// On a controller, up to three sprites are shown: the second adds "+" and the third adds "/",
    /// so sprites 1 and 2 give "Press     +     desc". On keyboard all images are hidden, then the
    /// first shows the keyboard sprite, and the text uses a fixed "Press" instead of Statring. The
    /// array needs an entry for each sprite slot used.
    /// </summary>
    public void OnSetAction(inputInfo input)
    {

        if (ControllerDetector.isController)
        {
            if (text)
            {
                text.text = Statring + "     ";
            }
            if (input.controllerKeyType1 != null)
            {
                controllerSprites[0].gameObject.SetActive(true);
                controllerSprites[0].sprite = input.controllerKeyType1;
            }
            if (input.controllerKeyType2 != null)
            {
                if (text)
                {
                    text.text += "+     ";
                }
                controllerSprites[1].sprite = input.controllerKeyType2;
                controllerSprites[1].gameObject.SetActive(true);

            }
            if (input.controllerKeyType3 != null)
            {
                if (text)
                {
                    text.text += "/     ";
                }
                controllerSprites[2].sprite = input.controllerKeyType3;
                controllerSprites[2].gameObject.SetActive(true);

            }
            if (text)
            {
                text.text += desscription;
            }

        }
        else
        {
            if (text)
            {
                text.text = "Press     " + desscription;

            }
            foreach (Image i in controllerSprites)
            {
                i.gameObject.SetActive(false);

            }

            controllerSprites[0].gameObject.SetActive(true);
            controllerSprites[0].sprite = input.keyboard;

        }


    }
}
