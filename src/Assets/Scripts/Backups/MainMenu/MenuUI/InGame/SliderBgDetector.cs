/*
 * Forwards pointer enter and exit on this UI element to subscribers as OnPointer(true) and
 * OnPointer(false).
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;

public class SliderBgDetector : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public event Action<bool> OnPointer;
    public void OnPointerEnter(PointerEventData eventData)
    {
        OnPointer?.Invoke(true);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        OnPointer?.Invoke(false);
    }
}
