/*
 * Makes a group of toggles behave as a single-choice picker that reports the chosen index through
 * OnOptionChanged. OnSetValue selects the toggle whose GameObject name equals the number as text,
 * without raising events.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomOptionInput : MonoBehaviour
{
    [SerializeField]
    Toggle[] Toggles;
    [SerializeField]
    int textVal;
    public System.Action<int> OnOptionChanged;
    [ContextMenu("Test")]
    void test()
    {
        OnSetValue(textVal);
    }

    void Awake()
    {
        OnAddListeners();
    }
    int value;
    public void OnSetValue(int val)
    {
        foreach (var item in Toggles)
        {
            item.SetIsOnWithoutNotify(item.name == val.ToString());
        }
        value = val;
    }

    void OnAddListeners()
    {
        foreach (var item in Toggles)
        {
            item.onValueChanged.AddListener(OnToggleChanged);
        }
    }

    /// <summary>
    /// Switching the current toggle off turns it straight back on, so one option always stays
    /// selected. Switching another toggle on clears the old one and picks the other. For example,
    /// with value 0, turning on toggle 2 clears toggle 0, sets holdVal to 2 and raises
    /// OnOptionChanged(2).
    /// </summary>
    private void OnToggleChanged(bool isOn)
    {
        if (!isOn)
        {
            Toggles[value].SetIsOnWithoutNotify(true);
        }
        else
        {
            int holdVal = 0;
            //second pass check to see which one is not equal and set to off
            for (int i = 0; i < Toggles.Length; i++)
            {
                if (Toggles[i].isOn)
                {
                    if (i == value)
                    {
                        Toggles[value].SetIsOnWithoutNotify(false);
                    }
                    else
                        holdVal = i;
                }
            }

            value = holdVal;
            OnOptionChanged?.Invoke(value);
        }


    }


    void OnReset()
    {
        foreach (var item in Toggles)
        {
            item.isOn = false;
        }
    }
}
