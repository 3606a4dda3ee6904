/*
 * A hold-to-activate button for controller UI. While it is selected, holding left click fires
 * OnClickDown once, and letting go fires OnClickUp and empties the fill image. The fill amount is
 * set from outside through SetValue, and the first child is a highlight shown while selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class ControllerHolderUIButtno : MonoBehaviour
{
    [SerializeField] float HoldTimer = 1;
    [SerializeField] Image timerImage;

    public UnityEvent OnClickDown;
    public UnityEvent OnClickUp;

    bool isSelected;
    float c_timmer;

    bool isTimerStarted;
    void OnEnable()
    {
        isSelected = false;
        transform.GetChild(0).gameObject.SetActive(false);
    }
    public void OnSelected(bool isEnter)
    {
        isSelected = isEnter;
        transform.GetChild(0).gameObject.SetActive(isEnter);
        // Deselecting in the middle of a hold ends it like a release, so listeners always get a
        // matching OnClickUp.
        if (!isEnter && isTimerStarted)
        {
            OnClickUp?.Invoke();

            c_timmer = HoldTimer;
            isTimerStarted = false;
            timerImage.fillAmount = 0;
        }
    }

    void Update()
    {
        if(!isSelected)
        {
            return;
        }
        if (NewInputSecondAttempt.inst.LeftClick_Input)
        {
            if(!isTimerStarted)
            {
                isTimerStarted = true;
                OnClickDown?.Invoke();
            }
        }
        else if(isTimerStarted)
        {
            OnClickUp?.Invoke();
            c_timmer = HoldTimer;
            isTimerStarted = false;
            timerImage.fillAmount = 0;
        }
    }

    void OnDisable()
    {

    }

    public void SetValue(float value)
    {
        // A value sent while not selected clears the fill instead of showing it.
        if (!isSelected)
        {
            timerImage.fillAmount = 0;

            return;
        }
        timerImage.fillAmount = value;
    }
}
