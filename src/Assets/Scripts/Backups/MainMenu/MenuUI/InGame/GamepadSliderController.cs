/*
 * Lets the gamepad d-pad drive a UI Slider or Scrollbar on this object, while the mouse keeps
 * normal interaction. Pointer enter and exit track whether the cursor is over the bar. With a
 * controller active, hovering turns off the slider's own interaction and shows or hides slider
 * hints. Update turns the d-pad into a signed step along the bar's axis and applies it to the
 * scrollbar, and to the slider when hovered or when IsOnAtAllTime is set. Holding the west button
 * over the handle shifts the cursor by the handle's screen movement, so the cursor stays on the
 * handle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;

public class GamepadSliderController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    private enum SliderType
    {
        Vertical, Horizontal
    }
    /// <summary>
    /// Picks which d-pad axis Update reads: Vertical uses up and down, Horizontal uses left and
    /// right.
    /// </summary>
    [SerializeField] private SliderType sliderType;
    [SerializeField] private Slider slider;
    [SerializeField] private Scrollbar scroll;

    [SerializeField] private ControllerSnapingItem HandleSnapping;

    /// <summary>
    /// With a slider, keeps d-pad control active regardless of hover and shows hints as soon as the
    /// object is enabled.
    /// </summary>
    [SerializeField] private bool IsOnAtAllTime = false;

    /// <summary>
    /// For always-on sliders, chooses in OnEnable between a side popup hint and the slider-hint
    /// event for this rect.
    /// </summary>
    [SerializeField] private bool ShowHintsBelow = false;

    private bool isCursorOverBar = false;

    /// <summary>
    /// Set only through OnHandlePointer and cleared in OnDisable. Together with the west button, it
    /// enables cursor following in Update.
    /// </summary>
    private bool isHandlePointerEnter;

    #region OnEnable & OnDisable
    private void OnEnable()
    {
        ControllerDetector.OnControllerChanged += OnControllerChanged;
        // Called once straight away, so the interactable state matches the current input device
        // without waiting for a change event.
        OnControllerChanged(ControllerDetector.isController);

        if(IsOnAtAllTime && slider)
        {
            if (ShowHintsBelow)
                InputUtility.DisplaySidePopup(ControllerKeyType.HorizantalDepad, "Slider");
            else
            {
                RectTransform rect = transform as RectTransform;
                InputUtility.OnShowSliderHints?.Invoke(rect);
            }
        }
    }
    private void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= OnControllerChanged;
        InputUtility.HideAllControllerSprites();

        if (slider)
        {
            // Restores the slider and clears the hover flags when hints may have been shown, so
            // disabling the object doesn't leave the slider non-interactable or the hints visible.
            if(isCursorOverBar || IsOnAtAllTime)
            {
                slider.interactable = true;
                isHandlePointerEnter = false;
                isCursorOverBar = false;
                InputUtility.OnHideSliderHints?.Invoke();
            }
        }
    }
    #endregion

    private void OnControllerChanged(bool isController)
    {
        if (scroll)
            scroll.interactable = isController ? !isCursorOverBar : true;

        if (slider)
            slider.interactable = isController ? !isCursorOverBar : true;
    }

    private void OnHandlePointer(bool isEnter)
    {
        isHandlePointerEnter = isEnter;
    }

    [ContextMenu("Inject stuff")]
    void setupo()
    {
        if (TryGetComponent<Slider>(out slider))
            sliderType = SliderType.Horizontal;

        if (TryGetComponent<Scrollbar>(out scroll))
            sliderType = SliderType.Vertical;

        HandleSnapping = GetComponentInChildren<ControllerSnapingItem>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        onPointerOverBar(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        onPointerOverBar(false);
    }

    private void onPointerOverBar(bool isEnter)
    {
        // The hover flag is recorded even without a controller, so it is already correct when
        // OnControllerChanged runs later.
        isCursorOverBar = isEnter;

        if(!ControllerDetector.isController) return;

        // Always-on sliders keep the state set in OnEnable, so hovering changes nothing for them.
        if(IsOnAtAllTime && slider) return;

        if (slider)
        {
            slider.interactable = !isEnter;

            if (isEnter)
            {
                RectTransform rect = transform as RectTransform;
                InputUtility.OnShowSliderHints?.Invoke(rect);
            }
            else
                InputUtility.OnHideSliderHints?.Invoke();
        }
    }

    void Update()
    {
        if (!ControllerDetector.isController) return;

        float input = 0;
        // A d-pad press along the bar's axis gives ±0.7 and anything else gives 0. For example,
        // Right on a horizontal bar gives 0.7 and Up gives 0.
        if (sliderType == SliderType.Vertical)
        {
            switch (NewInputSecondAttempt.inst.DepadDirection)
            {
                case Direction.Up:
                    input = 0.7f;
                    break;
                case Direction.Down:
                    input = -0.7f;
                    break;
                default:
                    input = 0;
                    break;
            }
        }
        else
        {
            switch (NewInputSecondAttempt.inst.DepadDirection)
            {
                case Direction.Left:
                    input = -0.7f;
                    break;
                case Direction.Right:
                    input = 0.7f;
                    break;
                default:
                    input = 0;
                    break;
            }
        }

        if(IsOnAtAllTime && slider)
        {
            if (input != 0)
            {
                if (input > 0.1f || input < -0.1f)
                {
                    if (slider)
                        applyChangeToSlider(input);
                }
            }
            return;
        }

        if (scroll)
            applyChangeToScrollBar(input);

        if(isCursorOverBar || isHandlePointerEnter)
        {
            // Holding west over the handle moves the slider and drags the cursor with it.
            // Otherwise only the slider moves.
            if(Gamepad.current.buttonWest.IsPressed() && isHandlePointerEnter)
            {
                if (input != 0)
                {
                    // Screen position of the handle before the change, compared with its new
                    // position in appyOffsetTocursor.
                    Vector2 orginalPos = ControllerSnapingManager.inst.UIcam.WorldToScreenPoint(HandleSnapping.transform.position);
                    if (input > 0.1f || input < -0.1f)
                    {
                        if (slider)
                            applyChangeToSlider(input);

                        appyOffsetTocursor(orginalPos);
                    }
                }
            }
            else
            {
                if (input != 0)
                {
                    if (input > 0.1f || input < -0.1f)
                    {
                        if (slider)
                            applyChangeToSlider(input);
                    }
                }
            }
        }
    }

    void applyChangeToScrollBar(float input)
    {
        // The step is input × 0.008, so 0.7 moves the value by 0.0056 per frame, clamped to 0..1.
        float val = scroll.value + (input * 0.008f);
        scroll.value = Mathf.Clamp01(val);
    }

    void applyChangeToSlider(float input)
    {
        // Works in normalized 0..1 space, so the step is the same fraction for any range. With min
        // 0, max 10 and value 5: 0.5 + 0.0056 = 0.5056, which becomes 5.056. Mathf.Lerp clamps t,
        // so the value stays within min..max.
        float val = Mathf.InverseLerp(slider.minValue, slider.maxValue, slider.value) + (input * 0.008f);
        slider.value = Mathf.Lerp(slider.minValue, slider.maxValue, val);
    }

    void appyOffsetTocursor(Vector2 orginalPos)
    {
        if(IsOnAtAllTime && slider) return;

        // Shifts the cursor only along the bar's axis, by how far the handle moved on screen.
        Vector2 handlePost = ControllerSnapingManager.inst.UIcam.WorldToScreenPoint(HandleSnapping.transform.position);
        if (sliderType == SliderType.Vertical)
        {
            ControllerSnapingManager.inst.offsetTheCurser(0, handlePost.y - orginalPos.y);
        }
        else
        {
            ControllerSnapingManager.inst.offsetTheCurser(handlePost.x - orginalPos.x, 0);
        }
    }
}
