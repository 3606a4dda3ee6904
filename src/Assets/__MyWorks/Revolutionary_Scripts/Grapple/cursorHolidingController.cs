/*
 * Moves and scales this object to one of two preset layouts, one for controller input and one for
 * mouse and keyboard. It applies the layout when enabled and again on each ControllerDetector
 * change.
 */
using UnityEngine;

public class cursorHolidingController : MonoBehaviour
{
    [SerializeField] Vector3 MoseKeyboardPostion;
    [SerializeField] Vector3 MoseKeyboardScale;

    [SerializeField] Vector3 ControllerPostion;
    [SerializeField] Vector3 ControllerScale;

    private void OnEnable()
    {
        transform.localPosition = ControllerDetector.isController ? ControllerPostion : MoseKeyboardPostion;
        transform.localScale = ControllerDetector.isController ? ControllerScale : MoseKeyboardScale;
        ControllerDetector.OnControllerChanged += OnControllerChanged;
    }

    /// <summary>
    /// Reads the static ControllerDetector.isController rather than the parameter, so both paths
    /// use the same source.
    /// </summary>
    private void OnControllerChanged(bool isController)
    {
        transform.localPosition = ControllerDetector.isController ? ControllerPostion : MoseKeyboardPostion;
        transform.localScale = ControllerDetector.isController ? ControllerScale : MoseKeyboardScale;
    }

    private void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= OnControllerChanged;
    }
}
