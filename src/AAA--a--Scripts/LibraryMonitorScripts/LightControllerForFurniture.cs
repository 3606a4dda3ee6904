/*
 * Sets the brightness of a lamp's two child lights every physics step from the inventory's sun
 * intensity, using a separate curve for street lights. Intensities change only while isOn is true.
 * Toggle records the new state, enables or disables both lights, and plays an optional switch
 * sound.
 */
using UnityEngine;

public class LightControllerForFurniture : MonoBehaviour
{
    Inventory inv;
    Light LightRef0;
    Light LightRef1;
    public bool isOn = true;
    public bool isStreetLight = false;

    private void Awake()
    {
        SetReferences();

        // The street-light curve is chosen by object name, so renaming the object changes how it
        // lights.
        if (name.Contains("Street Light"))
        {
            isStreetLight = true;
        }
    }

    private void SetReferences()
    {
        inv = GameLoopHelper.inst.GetInventory();
        // Expects the first two children to carry Light components; the intensity and toggle code
        // uses both.
        LightRef0 = transform.GetChild(0).GetComponent<Light>();
        LightRef1 = transform.GetChild(1).GetComponent<Light>();
    }

    private void FixedUpdate()
    {
        if (isOn)
        {
            float tempInt = inv.sunIntensity;
            // At sun intensity 0.85 or more, street lights go fully dark and other lamps keep a
            // faint 0.04 on the second light. Below that, brightness scales with (1 - sun): for
            // example, sun 0.4 gives street lights 0.63 on each light and lamps 0.51 and 0.09.
            if (tempInt >= .85f)
            {
                if (isStreetLight)
                {
                    LightRef0.intensity = 0f;
                    LightRef1.intensity = 0f;
                }
                else
                {
                    LightRef0.intensity = 0f;
                    LightRef1.intensity = .04f;
                }
            }
            else
            {
                if (isStreetLight)
                {
                    LightRef0.intensity = (1f - tempInt) * 1.05f;
                    LightRef1.intensity = (1f - tempInt) * 1.05f;
                }
                else
                {
                    LightRef0.intensity = (1f - tempInt) * 0.85f;
                    LightRef1.intensity = (1f - tempInt) * 0.15f;
                }
            }
        }
    }

    public void Toggle(bool makeSwitch, bool hasSFX = true)
    {
        // Toggle can be called before Awake has filled the references, so they are fetched here if
        // they are still missing.
        if (LightRef0 == null)
        {
            SetReferences();
        }
        isOn = makeSwitch;
        if (isOn == false)
        {
            LightRef0.enabled = false;
            LightRef1.enabled = false;
            if (hasSFX)
            {
                inv.referenceAudioScript.PlaySFX("Switch Lamp Off");
            }
        }
        else
        {
            LightRef0.enabled = true;
            LightRef1.enabled = true;
            if (hasSFX)
            {
                inv.referenceAudioScript.PlaySFX("Switch Lamp On");
            }
        }
    }
}
