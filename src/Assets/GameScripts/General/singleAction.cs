/*
 * Fills one row of a controls list with a title prefix, up to three button icons from an
 * inputInfo, and a translated action description. English rows put a translated "Press" before the
 * icons, add separators between them, and move the icons to x = -13.9. Other languages leave the
 * title empty and move the icons to x = -35. Without a controller, only the keyboard sprite is
 * set, on the first icon.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class singleAction : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI actionTittle;
    [SerializeField] TextMeshProUGUI actionDescription;

    [SerializeField] Image controllerSprite1, controllerSprite2, controllerSprite3;
    /// <summary>
    /// Looked up through GameLoopHelper on every access instead of being cached.
    /// </summary>
    private Inventory inv => GameLoopHelper.inst.GetInventory();

    public void OnSetAction(inputInfo input, string action)
    {
        if (inv.TRRef.Return_CurrentLanguage().Equals(TranslationManager.Language.English))
        {
            if (ControllerDetector.isController)
            {
                actionTittle.text = inv.TRRef.T("Press", actionTittle) + " ";
                // Uses Unity's null comparison, so an unassigned sprite hides its icon.
                if (input.controllerKeyType1 != null)
                {
                    controllerSprite1.gameObject.SetActive(true);
                    controllerSprite1.sprite = input.controllerKeyType1;
                    controllerSprite1.transform.localPosition = new Vector3(-13.9f, controllerSprite1.transform.localPosition.y, controllerSprite1.transform.localPosition.z);
                }
                else
                    controllerSprite1.gameObject.SetActive(false);
                if (input.controllerKeyType2 != null)
                {
                    // Separator text is appended only when the matching icon is present: "+"
                    // before the second icon and "/" before the third.
                    actionTittle.text += "     + ";
                    controllerSprite2.sprite = input.controllerKeyType2;
                    controllerSprite2.gameObject.SetActive(true);
                    controllerSprite2.transform.localPosition = new Vector3(-13.9f, controllerSprite2.transform.localPosition.y, controllerSprite2.transform.localPosition.z);
                }
                else
                    controllerSprite2.gameObject.SetActive(false);
                if (input.controllerKeyType3 != null)
                {
                    actionTittle.text += "     /";
                    controllerSprite3.sprite = input.controllerKeyType3;
                    controllerSprite3.gameObject.SetActive(true);
                    controllerSprite3.transform.localPosition = new Vector3(-13.9f, controllerSprite3.transform.localPosition.y, controllerSprite3.transform.localPosition.z);
                }
                else
                    controllerSprite3.gameObject.SetActive(false);
            }
            else
            {
                // The keyboard path sets the first icon's sprite but not its active state, so that
                // stays as the last call left it; the other two icons are hidden.
                actionTittle.text = inv.TRRef.T("Press", actionTittle) + " ";
                controllerSprite1.sprite = input.keyboard;
                controllerSprite2.gameObject.SetActive(false);
                controllerSprite3.gameObject.SetActive(false);
                controllerSprite1.transform.localPosition = new Vector3(-13.9f, controllerSprite1.transform.localPosition.y, controllerSprite1.transform.localPosition.z);
                controllerSprite2.transform.localPosition = new Vector3(-13.9f, controllerSprite2.transform.localPosition.y, controllerSprite2.transform.localPosition.z);
            }
            // The description is translated the same way for controller and keyboard.
            actionDescription.text = inv.TRRef.T(action, actionDescription);
        }
        else
        {
            if (ControllerDetector.isController)
            {
                // The title is emptied, with no "Press" prefix or separators, and the icons sit
                // further left at -35.
                actionTittle.text = "";
                if (input.controllerKeyType1 != null)
                {
                    controllerSprite1.gameObject.SetActive(true);
                    controllerSprite1.sprite = input.controllerKeyType1;
                    controllerSprite1.transform.localPosition = new Vector3(-35f, controllerSprite1.transform.localPosition.y, controllerSprite1.transform.localPosition.z);
                }
                else
                    controllerSprite1.gameObject.SetActive(false);
                if (input.controllerKeyType2 != null)
                {
                    controllerSprite2.sprite = input.controllerKeyType2;
                    controllerSprite2.gameObject.SetActive(true);
                    controllerSprite2.transform.localPosition = new Vector3(-35f, controllerSprite2.transform.localPosition.y, controllerSprite2.transform.localPosition.z);
                }
                else
                    controllerSprite2.gameObject.SetActive(false);
                if (input.controllerKeyType3 != null)
                {
                    controllerSprite3.sprite = input.controllerKeyType3;
                    controllerSprite3.gameObject.SetActive(true);
                    controllerSprite3.transform.localPosition = new Vector3(-35f, controllerSprite3.transform.localPosition.y, controllerSprite3.transform.localPosition.z);
                }
                else
                    controllerSprite3.gameObject.SetActive(false);
            }
            else
            {
                // Same keyboard handling as the English path, except that all three icons are
                // moved.
                actionTittle.text = "";
                controllerSprite1.sprite = input.keyboard;
                controllerSprite2.gameObject.SetActive(false);
                controllerSprite3.gameObject.SetActive(false);
                controllerSprite1.transform.localPosition = new Vector3(-35f, controllerSprite1.transform.localPosition.y, controllerSprite1.transform.localPosition.z);
                controllerSprite2.transform.localPosition = new Vector3(-35f, controllerSprite2.transform.localPosition.y, controllerSprite2.transform.localPosition.z);
                controllerSprite3.transform.localPosition = new Vector3(-35f, controllerSprite3.transform.localPosition.y, controllerSprite3.transform.localPosition.z);
            }
            actionDescription.text = inv.TRRef.T(action, actionDescription);
        }
    }
}
