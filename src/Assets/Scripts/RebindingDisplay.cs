/*
 * Every path changes only binding 0 of the referenced action, then refreshes the label.
 * StartRebinding disables the action and waits for the player's next non-mouse key, with Escape
 * cancelling. Completing and cancelling both run RebindComplete, which re-enables the action and
 * restores the two indicator objects. The two ManuallySet methods write an override directly,
 * without waiting for input.
 */
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;

// One row of the keyboard rebinding menu: the action it rebinds, the text showing the key bound to it, and the
// rebinding itself (by the player's next key press, or set from a saved path; "R" resets it to its default).
public class RebindingDisplay : MonoBehaviour
{
    public InputActionReference tempInputActionRef;
    public TMP_Text bindingDisplayNameText;
    public GameObject startRebindObject;
    public GameObject waitingForInputObject;

    private InputAction.RebindingOperation rebindingOperation;

    private void Start()
    {
        UpdateBindingDisplay();
    }

    public void StartRebinding()
    {
        if (startRebindObject != null) startRebindObject.SetActive(false);
        if (waitingForInputObject != null) waitingForInputObject.SetActive(true);

        // The action is disabled for the whole interactive rebind, and RebindComplete enables it
        // again.
        tempInputActionRef.action.Disable();
        // After a matching key, the operation waits 0.1 s for a better match before completing.
        rebindingOperation = tempInputActionRef.action.PerformInteractiveRebinding(0)
            .WithControlsExcluding("Mouse")
            .WithCancelingThrough("<Keyboard>/escape")
            .OnMatchWaitForAnother(0.1f)
            .OnComplete(operation => RebindComplete())
            .OnCancel(operation => RebindComplete())
            .Start();
    }

    private void RebindComplete()
    {
        // The operation is disposed once per rebind, whether it completed or was cancelled.
        rebindingOperation.Dispose();
        tempInputActionRef.action.Enable();
        UpdateBindingDisplay();

        if (startRebindObject != null) startRebindObject.SetActive(true);
        if (waitingForInputObject != null) waitingForInputObject.SetActive(false);
    }

    public void ManuallySetNewRebind(string newRebind)
    {
        if (newRebind == "R")
        {
            // "R" removes the overrides on all of the action's bindings and returns them to their
            // defaults.
            tempInputActionRef.action.RemoveAllBindingOverrides();
        }
        else
        {
            // For example, "Space" becomes "<Keyboard>/space".
            tempInputActionRef.action.ApplyBindingOverride(0, "<Keyboard>/" + newRebind.ToLower());
        }
        UpdateBindingDisplay();
    }

    public void Loading_ManuallySetNewRebind(string newTargetRebindingPath)
    {
        // A null or empty saved path keeps the current binding.
        if (string.IsNullOrEmpty(newTargetRebindingPath))
        {
            return;
        }
        tempInputActionRef.action.ApplyBindingOverride(0, newTargetRebindingPath);
        UpdateBindingDisplay();
    }

    private void UpdateBindingDisplay()
    {
        if (bindingDisplayNameText == null || tempInputActionRef == null || tempInputActionRef.action == null || tempInputActionRef.action.bindings.Count == 0)
        {
            return;
        }
        // effectivePath is the override if there is one, otherwise the default, and OmitDevice
        // leaves out the device name.
        bindingDisplayNameText.text = InputControlPath.ToHumanReadableString(tempInputActionRef.action.bindings[0].effectivePath, InputControlPath.HumanReadableStringOptions.OmitDevice);
    }
}
