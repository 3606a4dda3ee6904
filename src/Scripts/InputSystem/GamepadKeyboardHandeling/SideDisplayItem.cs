/*
 * Shows one prompt row: the icon NewInputSecondAttempt returns for the given key type, beside the
 * given text.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SideDisplayItem : MonoBehaviour
{
    [SerializeField] private TextMeshPro text;
    [SerializeField] private Image ControllerKeyIcon;
    public void SetInfo(ControllerKeyType keyCode, string content)
    {
        ControllerKeyIcon.sprite = NewInputSecondAttempt.inst.GetInputInfo(keyCode);
        text.text = content;
    }
}
