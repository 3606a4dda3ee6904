/*
 * One input-hint widget that shows a key or button icon, translated text and an optional action
 * icon for a KeyCodeContentPair. It hides itself unless it is refreshed. OnSetIcon or
 * OnSetUpDynamicHint fill it and set a 0.1 s expiry. UpdateTimer must keep being called, because
 * each call extends the expiry by only 0.04 s, and LateUpdate hides the widget once that time
 * passes. Dynamic hints follow a world transform by projecting through the main camera and then
 * back through the UI camera.
 */
using UnityEngine;
using Steamworks;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class SingleControllerIcon : MonoBehaviour
{
    public bool IsEnabled;
    public InputUtility.KeyCodeContentPair code;
    /// <summary>
    /// Looked up again on every access.
    /// </summary>
    Inventory inv { get { return GameLoopHelper.inst.GetInventory(); } }

    [SerializeField] TextMeshProUGUI text;
    [SerializeField] Image ControllerKeyIcon;
    [SerializeField] Image ActionIcon;
    void Awake()
    {
        if (ActionIcon)
        {


            scale = ActionIcon.transform.localScale;
        }
    }

    Vector3 scale = Vector3.zero;
    float c_timer;

    public void OnSetIcon(InputUtility.KeyCodeContentPair code)
    {
        // An explicit controller key is used whatever the device is. Otherwise the inputInfo for
        // the key code supplies a controller or keyboard sprite, depending on the current device
        // and code.type; if that filter excludes both, the previous sprite stays.
        if (code.keyCode != ControllerKeyType.None)
        {
            ControllerKeyIcon.sprite = NewInputSecondAttempt.inst.GetInputInfo(code.keyCode);
        }
        else
        {
            inputInfo i = NewInputSecondAttempt.inst.GetInputInfo(code.MKKeyCode);
            if (ControllerDetector.isController)
            {
                if (code.type == InputUtility.PopupDisplayType.Both || code.type == InputUtility.PopupDisplayType.Controller)
                {
                    ControllerKeyIcon.sprite = i.controllerKeyType1;

                }
            }
            else
            {
                if (code.type == InputUtility.PopupDisplayType.Both || code.type == InputUtility.PopupDisplayType.MNK)
                {
                    ControllerKeyIcon.sprite = i.keyboard;
                }
            }

        }


        text.text = inv.TRRef.T(code.content, text);

        IsEnabled = true;
        this.code = code;
        c_timer = Time.time + 0.1f;
        if (ActionIcon)
        {

            if (code.icon == null)
            {
                ActionIcon.gameObject.SetActive(false);
            }
            else
            {
                ActionIcon.gameObject.SetActive(true);
                ActionIcon.sprite = code.icon;
            }
        }
        // A code whose MKKeyCode is KeyCode.Break shows no key image.
        ControllerKeyIcon.gameObject.SetActive(code.MKKeyCode != KeyCode.Break);
    }
    public void UpdateTimer()
    {
        // Hints meant for the other device are not refreshed, so they run out within their window.
        if (code.type == InputUtility.PopupDisplayType.Controller && !ControllerDetector.isController)
        {
            return;
        }
        if (code.type == InputUtility.PopupDisplayType.MNK && ControllerDetector.isController)
        {
            return;
        }
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        // 0.04 s covers about two frames at 60 fps, so callers must refresh nearly every frame.
        c_timer = Time.time + 0.04f;
        text.text = inv.TRRef.T(code.content, text);
        if (ActionIcon)
        {

            if (code.icon == null)
            {
                ActionIcon.gameObject.SetActive(false);
            }
            else
            {
                ActionIcon.gameObject.SetActive(true);
                ActionIcon.sprite = code.icon;
            }
        }
        ControllerKeyIcon.gameObject.SetActive(code.MKKeyCode != KeyCode.Break);
        // A visible key image with no sprite triggers OnSetIcon, which also extends the timer to
        // 0.1 s.
        if (ControllerKeyIcon.gameObject.activeInHierarchy && ControllerKeyIcon.sprite == null)
        {
            OnSetIcon(code);
        }
    }

    bool isDynamic;
    public void OnSetUpDynamicHint(InputUtility.KeyCodeContentPair code, float offset)
    {

        // Unlike OnSetIcon, hints for the other device are rejected before anything is changed.
        if (code.type == InputUtility.PopupDisplayType.Controller && !ControllerDetector.isController)
        {
            return;
        }
        if (code.type == InputUtility.PopupDisplayType.MNK && ControllerDetector.isController)
        {
            return;
        }

        if (code.keyCode != ControllerKeyType.None)
        {
            ControllerKeyIcon.sprite = NewInputSecondAttempt.inst.GetInputInfo(code.keyCode);
        }
        else
        {
            inputInfo i = NewInputSecondAttempt.inst.GetInputInfo(code.MKKeyCode);
            if (ControllerDetector.isController)
            {
                if (code.type == InputUtility.PopupDisplayType.Both || code.type == InputUtility.PopupDisplayType.Controller)
                {
                    ControllerKeyIcon.sprite = i.controllerKeyType1;

                }
            }
            else
            {
                if (code.type == InputUtility.PopupDisplayType.Both || code.type == InputUtility.PopupDisplayType.MNK)
                {
                    ControllerKeyIcon.sprite = i.keyboard;
                }
            }

        }

        text.text = inv.TRRef.T(code.content, text);
        if (code.icon == null)
        {
            ActionIcon.gameObject.SetActive(false);
        }
        else
        {
            ActionIcon.gameObject.SetActive(true);
            ActionIcon.sprite = code.icon;
        }
        code.NormalScale = false;
        this.code = code;
        isDynamic = true;
        IsEnabled = true;
        c_timer = Time.time + 0.1f;
        yOffset = offset;
    }

    void LateUpdate()
    {
        if (isDynamic)
        {
            // A cleared or destroyed target (Unity's null check) hides the hint.
            if (code.dynamicTarget == null)
            {
                ForceHide();
            }
            else
            {
                // The target's screen point is mapped into UI world space, then offset: with
                // offsetMultilayer 0.5 and yOffset 0.2 the hint sits at x+0.5, y+1.2, with z set
                // to 0.
                var screenPos = GameLoopHelper.inst.MainCam.WorldToScreenPoint(code.dynamicTarget.position);

                // Convert screen point to world point for UI
                Vector3 worldPos = GameLoopHelper.inst.UiCam.ScreenToWorldPoint(screenPos);

                // Offset the hint UI position slightly
                transform.position = new Vector3(worldPos.x + 1 * code.offsetMultilayer, worldPos.y + 2 * code.offsetMultilayer + yOffset);
            }
        }
        // Expiry applies to both dynamic and static hints and is checked after positioning.
        if (c_timer < Time.time)
        {
            ForceHide();
        }

    }
    float yOffset;
    /// <summary>
    /// Clears the dynamic mode and the hint data before deactivating; LateUpdate stops running
    /// while inactive.
    /// </summary>
    public void ForceHide()
    {
        isDynamic = false;
        IsEnabled = false;
        code.icon = null;
        code.gameState = InputUtility.InputActionNames.NONE;
        code.NormalScale = false;
        gameObject.SetActive(false);
    }
}
