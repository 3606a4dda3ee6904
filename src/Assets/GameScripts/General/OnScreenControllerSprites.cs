/*
 * Shows controller button hints: pooled icon lists for static side hints, multipurpose hints and
 * dynamic hints, plus fixed Next, Close and slider-arrow objects. All requests arrive through
 * static events subscribed in OnEnable and removed in OnDisable. Each pooled display method first
 * looks for an enabled icon already showing the same hint and refreshes its timer, and otherwise
 * takes the first disabled icon. If every icon is busy, the hint is not shown. The controllers
 * array remembers which fixed hints were requested, so device or setting changes can show them
 * again.
 */
using UnityEngine;

public class OnScreenControllerSprites : MonoBehaviour
{
    /// <summary>
    /// Slots 0, 1 and 2 record that the Next hint, the Close hint and the slider arrows have been
    /// requested.
    /// </summary>
    [SerializeField] bool[] controllers = new bool[6];
    [SerializeField] GameObject NextDialog, Close, SliderLeft, SliderRight;

    [SerializeField] System.Collections.Generic.List<SingleControllerIcon> StaticSideHints = new System.Collections.Generic.List<SingleControllerIcon>();
    [SerializeField] System.Collections.Generic.List<SingleControllerIcon> SingleControllerIcons = new System.Collections.Generic.List<SingleControllerIcon>();
    [SerializeField] System.Collections.Generic.List<SingleControllerIcon> DynamicHints = new System.Collections.Generic.List<SingleControllerIcon>();

    Inventory inv;

    private void Awake()
    {
        // Cached in Awake because the hint handlers read inv.gameState.
        inv = GameLoopHelper.inst.GetInventory();
    }

    void OnEnable()
    {
        ControllerDetector.OnControllerChanged += OnControllerChanged;
        InputUtility.OnControllerDisplayUpdate += OnUpdateControllerSprites;
        GameSettingsExtention.OnControllerHintsChanged += onHintToggleChanged;
        InputUtility.OnDisplayMultiHint += OnDisplayMultiperposeHint;
        InputUtility.OnDisplayDynamicHint += DisplayDynamicHint;
        InputUtility.OnShowSliderHints += onShowSliderHints;
        InputUtility.OnHideSliderHints += onHideSilderHints;
        InputUtility.OnDisplayStaticSideHint += onDisplaySideStaticHint;
    }

    void onDisplaySideStaticHint(InputUtility.KeyCodeContentPair pair)
    {
        if (!GameSettingsExtention.IsControllerHints)
            return;
        foreach (SingleControllerIcon singleController in StaticSideHints)
        {
            if (singleController.IsEnabled)
            {
                // Matches on both key and ordinal content. A repeat refreshes the timer only
                // outside Dialog and BedScene, but the method returns either way, so the same hint
                // is never placed twice.
                if (pair.keyCode == singleController.code.keyCode && pair.content.Equals(singleController.code.content, System.StringComparison.Ordinal))
                {
                    if (inv.gameState != Inventory.GameState.Dialog && inv.gameState != Inventory.GameState.BedScene)
                        singleController.UpdateTimer();
                    return;
                }
            }
        }
        foreach (SingleControllerIcon singleController in StaticSideHints)
        {
            if (!singleController.IsEnabled)
            {
                singleController.OnSetIcon(pair);
                singleController.gameObject.SetActive(true);
                return;
            }
        }
    }

    void HandleSpecial(InputUtility.KeyCodeContentPair pair)
    {
        // Each flag is set once, so repeat requests are skipped until OnUpdateControllerSprites
        // clears it; the object is shown only with hints on and a controller active.
        if (pair.keyCode == ControllerKeyType.buttonWest && pair.content == "Next" && !controllers[0])
        {
            controllers[0] = true;
            NextDialog.SetActive(GameSettingsExtention.IsControllerHints && ControllerDetector.isController);
        }
        if (pair.keyCode == ControllerKeyType.buttonEast && pair.content == "Close" && !controllers[1])
        {
            controllers[1] = true;
            Close.SetActive(GameSettingsExtention.IsControllerHints && ControllerDetector.isController);
        }
    }

    void OnDisplayMultiperposeHint(InputUtility.KeyCodeContentPair code)
    {
        if (!GameSettingsExtention.IsControllerHints)
            return;

        foreach (SingleControllerIcon singleController in SingleControllerIcons)
        {
            // Matches on key alone, so two hints on the same button with different text share one
            // icon. The timer refreshes only when the current game state equals the one the hint
            // was sent with.
            if (singleController.IsEnabled && code.keyCode == singleController.code.keyCode)
            {
                if (inv.gameState == code.gameState)
                    singleController.UpdateTimer();
                return;
            }
        }

        foreach (SingleControllerIcon singleController in SingleControllerIcons)
        {
            if (!singleController.IsEnabled)
            {
                singleController.OnSetIcon(code);
                singleController.gameObject.SetActive(true);
                return;
            }
        }
    }

    void DisplayDynamicHint(InputUtility.KeyCodeContentPair code)
    {
        // Counts the enabled icons checked before a match; when nothing matches, this is every
        // enabled icon.
        int activeCount = 0;
        foreach (SingleControllerIcon singleController in DynamicHints)
        {
            if (singleController.IsEnabled)
            {
                activeCount++;
                // Matches by controller key or by mouse-keyboard key, each test skipped when that
                // key is None, and requires identical content; the timer refreshes only in
                // BedScene.
                if (code.keyCode != ControllerKeyType.None && code.keyCode == singleController.code.keyCode && code.content.Equals(singleController.code.content, System.StringComparison.Ordinal))
                {
                    if (inv.gameState == Inventory.GameState.BedScene)
                        singleController.UpdateTimer();
                    return;
                }
                else if (code.MKKeyCode != KeyCode.None && code.MKKeyCode == singleController.code.MKKeyCode && code.content.Equals(singleController.code.content, System.StringComparison.Ordinal))
                {
                    if (inv.gameState == Inventory.GameState.BedScene)
                        singleController.UpdateTimer();
                    return;
                }
            }
        }

        foreach (SingleControllerIcon singleController in DynamicHints)
        {
            if (!singleController.IsEnabled)
            {
                // A new icon gets 0.5 for each icon already showing, so 2 active icons give 1.0,
                // which is passed to OnSetUpDynamicHint.
                float t = activeCount * 0.5f;
                singleController.OnSetUpDynamicHint(code, t);
                singleController.gameObject.SetActive(true);
                return;
            }
        }
    }

    void onHintToggleChanged()
    {
        OnControllerChanged(ControllerDetector.isController);
    }

    void OnUpdateControllerSprites()
    {
        // Pins this object to the UI camera's bottom-left screen corner at depth 10.
        transform.position = ControllerSnapingManager.inst.UIcam.ScreenToWorldPoint(new Vector3(0, 0, 10));
        foreach (SingleControllerIcon singleController in StaticSideHints)
        {
            if (singleController.IsEnabled)
                singleController.ForceHide();
        }

        // Next and Close are reset here and requested again only from items flagged IsSpacial,
        // using the first hint of each.
        NextDialog.SetActive(false);
        controllers[0] = false;
        Close.SetActive(false);
        controllers[1] = false;

        foreach (ControllerIconDisplayItem controllerIconDisplayItem in InputUtility.controllerIconDisplayItems)
        {
            if (controllerIconDisplayItem.IsSpacial)
            {
                HandleSpecial(controllerIconDisplayItem.hints[0]);
            }
        }
    }

    void OnControllerChanged(bool isController)
    {
        // Each object returns only if its flag is still set, so a hint requested while hints were
        // off appears once they are switched on.
        NextDialog.SetActive(ControllerDetector.isController && GameSettingsExtention.IsControllerHints && controllers[0]);
        Close.SetActive(ControllerDetector.isController && GameSettingsExtention.IsControllerHints && controllers[1]);
        SliderLeft.SetActive(GameSettingsExtention.IsControllerHints && ControllerDetector.isController && controllers[2]);
        SliderRight.SetActive(GameSettingsExtention.IsControllerHints && ControllerDetector.isController && controllers[2]);
    }

    void onHideSilderHints()
    {
        controllers[2] = false;
        SliderLeft.SetActive(false);
        SliderRight.SetActive(false);
    }
    void onShowSliderHints(RectTransform t)
    {
        // GetWorldCorners fills bottom-left, top-left, top-right and bottom-right, so corners[0].x
        // and corners[2].x are the rect's left and right edges. The arrows go 0.3 world units
        // outside each edge, at the rect's pivot height and z 0.
        Vector3[] corners = new Vector3[4];
        t.GetWorldCorners(corners);
        float Left = corners[0].x;
        float right = (corners[2].x);

        SliderLeft.transform.position = new Vector3(Left - 0.3f, t.position.y, 0);
        SliderRight.transform.position = new Vector3(right + 0.3f, t.position.y, 0);
        // The flag is set even when hints are off, so a later toggle can reveal the arrows.
        controllers[2] = true;
        SliderLeft.SetActive(GameSettingsExtention.IsControllerHints && ControllerDetector.isController);
        SliderRight.SetActive(GameSettingsExtention.IsControllerHints && ControllerDetector.isController);
    }

    void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= OnControllerChanged;
        InputUtility.OnControllerDisplayUpdate -= OnUpdateControllerSprites;
        GameSettingsExtention.OnControllerHintsChanged -= onHintToggleChanged;
        InputUtility.OnDisplayMultiHint -= OnDisplayMultiperposeHint;
        InputUtility.OnDisplayDynamicHint -= DisplayDynamicHint;
        InputUtility.OnShowSliderHints -= onShowSliderHints;
        InputUtility.OnHideSliderHints -= onHideSilderHints;
        InputUtility.OnDisplayStaticSideHint -= onDisplaySideStaticHint;
    }
}
