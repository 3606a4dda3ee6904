/*
 * Shows the gamepad or mouse-and-keyboard outline sprite on this Image. The sprite is set on
 * enable from ControllerDetector.isController and again on every OnControllerChanged while
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovementOutlineSetter : MonoBehaviour
{
    [SerializeField] private Sprite MouseAndKeyboardOutline;
    [SerializeField] private Sprite GamepadOutline;
    private Image image;

    private void OnEnable()
    {
        image = GetComponent<Image>();
        // Applied on enable so the sprite matches the current device before any change event
        // arrives.
        image.sprite = ControllerDetector.isController ? GamepadOutline : MouseAndKeyboardOutline;
        ControllerDetector.OnControllerChanged += OnControllerChanged;
    }

    private void OnControllerChanged(bool isController)
    {
        image.sprite = isController ? GamepadOutline : MouseAndKeyboardOutline;
    }

    private void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= OnControllerChanged;
    }
}
