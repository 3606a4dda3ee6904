/*
 * Shows an input prompt icon and turns one button into UnityEvents. With a controller, Update
 * hides the icon while a chosen check applies; otherwise it shows the icon and reads key through
 * NewInputSecondAttempt. With mouse and keyboard, only components marked IsMNK react, and they
 * read MNKKey. In both cases a Down status fires OnDown, Press fires OnPress and nudges the
 * optional slider, and Up fires OnUp. The icon sprite is swapped on each ControllerDetector
 * change.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIControllerRemapper : MonoBehaviour
{
    /// <summary>
    /// Slider units per second while the button is held.
    /// </summary>
    [SerializeField]private float speed = 1;
    [SerializeField] private bool HideCursor = true; 
    [SerializeField]private Image buttonSprite;
    [SerializeField]private Slider slider;
    [SerializeField]private ControllerKeyType key;
    /// <summary>
    /// When true, holding lowers the slider instead of raising it.
    /// </summary>
    [SerializeField] private bool isOpposite=false;

    [Header("Checks")]
    [SerializeField] private bool HideWhenInventoryisOn;
    [SerializeField] private bool HideWhenInEditMode;
    [SerializeField] private bool HideWhenNotInEditMode;

    [Header("MNK")]
    [SerializeField] private bool IsMNK=false;
    [SerializeField] private KeyCode MNKKey;

    public UnityEvent OnDown, OnPress, OnUp;
    bool isPresed = false;

    private Inventory inv;
    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    private void OnEnable()
    {
        ControllerDetector.OnControllerChanged += ControllerChanged;
        // Applies the current device now instead of waiting for the next change event.
        ControllerChanged(ControllerDetector.isController);
    
    }

    private void ControllerChanged(bool isController)
    {
        // Non-MNK prompts are shown only for a controller; MNK prompts keep whatever active state
        // they already have.
        if(!IsMNK)
            buttonSprite.gameObject.SetActive(isController);

        if (isController)
        {
            buttonSprite.sprite =NewInputSecondAttempt.inst.GetControllerSprite(key);
        }
        else if(IsMNK)
        {
            buttonSprite.sprite=NewInputSecondAttempt.inst.GetControllerSprite(MNKKey);
        }
    }

    void Update()
    {
        // Mouse and keyboard path: it skips the hide checks and does nothing unless IsMNK is set.
        if (!ControllerDetector.isController)
        {
            ButtonStatus status;
            if (IsMNK && NewInputSecondAttempt.inst.GetControllerInput(MNKKey, out status))
            {
                if (status == ButtonStatus.Down)
                {
                    OnDown?.Invoke();
                    isPresed = true;
                }
                else if (status == ButtonStatus.Press)
                {
                    isPresed = true;
                    if (slider)
                    {
                        if (isOpposite)
                        {
                            // The change is scaled by frame time, so speed 1 moves the value about
                            // 0.0167 per frame at 60 fps, or one unit per second; Slider keeps the
                            // value within its own range.
                            slider.value -= Time.deltaTime * speed;
                        }
                        else
                        {
                            slider.value += Time.deltaTime * speed;
                        }
                        
                    }
                    OnPress?.Invoke();
                }
                else if (status == ButtonStatus.Up)
                {
                    isPresed = false;
                    OnUp?.Invoke();
                }
            }
        }
        else
        {
            // The hide checks are tried in this order; while any one applies, the icon stays
            // hidden and controller input is not read at all.
            if (HideWhenInventoryisOn && inv.inventoryOpen)
            {
                if (buttonSprite.gameObject.activeSelf)
                    buttonSprite.gameObject.SetActive(false);
            }
            else if (HideWhenInEditMode && inv.FurnitureEditMode)
            {
                if (buttonSprite.gameObject.activeSelf)
                    buttonSprite.gameObject.SetActive(false);

            }
            else if (HideWhenNotInEditMode && !inv.FurnitureEditMode)
            {
                if (buttonSprite.gameObject.activeSelf)
                    buttonSprite.gameObject.SetActive(false);
            }
            
            else
            {
                // Re-shows the icon when no hide check applies, since an earlier frame may have
                // hidden it.
                if (!buttonSprite.gameObject.activeSelf)
                    buttonSprite.gameObject.SetActive(true);
                
                ButtonStatus status;
                if ( NewInputSecondAttempt.inst.GetControllerInput(key,out status))
                {
                    if(status==ButtonStatus.Down)
                    {
                        OnDown?.Invoke();
                        isPresed = true;
                    }
                    else if(status==ButtonStatus.Press)
                    {
                        isPresed = true;
                        if(slider)
                        {
                            if (isOpposite)
                            {
                                slider.value -= Time.deltaTime * speed;
                            }
                            else
                            {
                                slider.value += Time.deltaTime * speed;
                            }

                        }
                        OnPress?.Invoke();
                    }
                    else if(status==ButtonStatus.Up)
                    {
                        isPresed = false;
                        OnUp?.Invoke();
                    }
                }
            }

           

        }
    }

    private void OnDisable()
    {
        ControllerDetector.OnControllerChanged -= ControllerChanged;
    }
}
