/*
 * Caches the first child as the on-screen keyboard and shows it only when OnInputDeviceChanged
 * reports a controller.
 */
using UnityEngine;

public class DisableSnappingInput : MonoBehaviour
{
    private GameObject onScrrenKeybaord;
    private void Awake()
    {
        onScrrenKeybaord = transform.GetChild(0).gameObject;
    }
    private void OnEnable()
    {
    }
    private void OnDisable()
    {
    }
    private void OnInputDeviceChanged(bool isController)
    {
        onScrrenKeybaord.SetActive(isController);
    }
}
