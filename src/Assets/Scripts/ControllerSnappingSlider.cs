/*
 * Registers UI elements as snap targets for the controller cursor. Each ControllerSnapingItem
 * builds a SelectablItem with a detection rect and a snapping rect, adds it to
 * ControllerSnapingManager on enable and removes it on disable. For slider handles, the detection
 * rect is the slider background. An item reports itself unsnappable while the pointer is over it
 * or when it lies outside its mask's vertical band. An initially selected item keeps snapping the
 * cursor to itself for SnapTimer seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class SelectablItem
{
    public RectTransform DetectionRect;
    public RectTransform SnappingRect;
    public bool IsNotSelectable;

    public Vector2 DetectionScreenPosition()
    {

        // Rect centre goes local to world to screen through the UI camera.
        return ControllerSnapingManager.inst.UIcam.WorldToScreenPoint( DetectionRect.TransformPoint( DetectionRect.rect.center));
    }
    public Vector2 SnappingScreenPosition()
    {
        // Sliders snap to the background's centre rather than the handle.
        if(isSlider)
        {
            return ControllerSnapingManager.inst.UIcam.WorldToScreenPoint(DetectionRect.TransformPoint(DetectionRect.rect.center));
        }
        return ControllerSnapingManager.inst.UIcam.WorldToScreenPoint(SnappingRect.TransformPoint(SnappingRect.rect.center));
    }
    public maskItem maskItem;
    /// <summary>
    /// Returns true when the item should be skipped: it is flagged, or it is outside its mask.
    /// </summary>
    public bool IsotSnappable()
    {
        if(IsNotSelectable)
        {
            return true;
        }
        if (maskItem != null)
        {
           return checkMask();
        }
        return false;
    }
    public bool isSlider;

    bool checkMask()
    {

        float yValue =  ControllerSnapingManager.inst.UIcam.WorldToScreenPoint (DetectionRect.TransformPoint( DetectionRect.rect.center)).y;

        // Strict comparison: a centre exactly on a mask edge counts as outside and is skipped.
        if (yValue < maskItem.MaskYMax() && yValue > maskItem.MaskYMin())
        {
            return false;
        }
        return true;
    }
}
public class ControllerSnapingItem : MonoBehaviour,IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField] float SnapTimer =0.3f;
    [SerializeField] bool isInitailSelected;
    [SerializeField] bool CenterCursor;
    [SerializeField] GameObject SliderBg;


    public event Action<bool> OnPointer;

    SelectablItem selectablItem = new SelectablItem();
    public SelectablItem getItemSelectable()
    {
        return selectablItem;
    }
    bool isSnaped;
    float c_timer;
    bool isSlider;
    void OnEnable()
    {
        // Relies on Unity's default slider hierarchy, Slider > Background, …, Handle Slide Area >
        // Handle.
        if (name.Equals("Handle") && transform.parent.parent.GetChild(0).name.Equals("Background"))
        {
            SliderBg = transform.parent.parent.GetChild(0).gameObject;
            isSlider = true;
            selectablItem.isSlider = true;
        }

        if(SliderBg)
        {

            selectablItem.DetectionRect = SliderBg.GetComponent<RectTransform>();
        }
        else
        {
            selectablItem.DetectionRect = GetComponent<RectTransform>();
        }
        selectablItem.SnappingRect = GetComponent<RectTransform>();

        ControllerSnapingManager.inst.AddToSnapping(selectablItem);
        if (ControllerDetector.isController)
        {

            if (isInitailSelected)
            {
                isSnaped = true;

                // The snapping window ends SnapTimer seconds after enable.
                c_timer = SnapTimer + Time.time;
            }
            else
            {
                if (CenterCursor)
                {

                    ControllerSnapingManager.inst.SetCursorToCenter();
                }
            }
        }
        // The mask is looked up 0.4 s later; until then maskItem is null and the mask test is
        // skipped.
        Invoke("getMaskParent", 0.4f);
    }
    void getMaskParent()
    {

        selectablItem.maskItem = GetComponentInParent<maskItem>();
    }

    void OnDisable()
    {
        // A failure here, for example when the manager is unavailable during teardown, is logged
        // rather than thrown.
        try
        {

            ControllerSnapingManager.inst.Remove(selectablItem);
            // Cleared so a re-enabled item is not left flagged if no pointer exit arrived.
            selectablItem.IsNotSelectable = false;
        }
        catch (Exception e)
        {
            DebugUtility.LogException("Trying To remove Snapping item", e);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        OnPointer?.Invoke(true);
        // The hovered item reports itself unsnappable through IsotSnappable; slider hover also
        // tells the manager the slider's screen centre.
        selectablItem.IsNotSelectable = true;
        if (isSlider)
        {
        ControllerSnapingManager.inst.IsCurrentlyonASlider = true;
        ControllerSnapingManager.inst.SliderScreenPos = selectablItem.DetectionScreenPosition();

        }
        else
        {
        ControllerSnapingManager.inst.IsCurrentlyonASlider = false;

        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        OnPointer?.Invoke(false);
        selectablItem.IsNotSelectable = false;
        if (isSlider)
        {
        ControllerSnapingManager.inst.IsCurrentlyonASlider = false;
        }
    }

    void Update()
    {
        // During the snap window, the cursor is pulled to this item each frame, but only in
        // controller mode.
        if (isSnaped)
        {
            if (ControllerDetector.isController)
            {

            ControllerSnapingManager.inst.SnapToSnappingItem(this);
            }
            if (c_timer < Time.time)
            {
                isSnaped = false;
            }
        }
    }
}
