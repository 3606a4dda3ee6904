/*
 * Keeps a TextMeshProUGUI label refreshed. On enable it falls back to the component on the same
 * object, rewrites the text, and subscribes to ControllerDetector so each device switch rewrites
 * it again. It unsubscribes on disable.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using static InputTextUpdater;

public partial class InputTextUpdater : MonoBehaviour
{
    [SerializeField]private TextMeshProUGUI text;
    [SerializeField] private List<prompt> prompts = new List<prompt>();

    private void OnEnable()
    {
        if (!text)
        {
            text = GetComponent<TextMeshProUGUI>();
        }
        updatePrompts();
        ControllerDetector.OnControllerChanged += controllerChanged;
    }

    private void controllerChanged(bool b)
    {
        updatePrompts();
    }

    private void updatePrompts()
    {
        string t = "";
        text.text = t;
    }

    private void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= controllerChanged;
    }
}
