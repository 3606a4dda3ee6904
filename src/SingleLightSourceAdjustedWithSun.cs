/*
 * Dims a child light as the shared sun intensity rises, scaled by power, but only while isOn is
 * set.
 */
using UnityEngine;

public class SingleLightSourceAdjustedWithSun : MonoBehaviour
{
    Inventory inv;

    public float power = 1;

    Light LightRef0;

    public bool isOn = true;

    void Awake()
    {
        SetReferences();
    }

    void SetReferences()
    {
        inv = GameLoopHelper.inst.GetInventory();

        LightRef0 = GetComponentInChildren<Light>();
    }


    void FixedUpdate()
    {
        if(isOn)
        {
            float currentSunIntensity = inv.sunIntensity;

            // At 0.85 or above the light holds a floor of 0.1 times power. Below that, a sun of
            // 0.4 with power 2 gives an intensity of 1.2.
            if(currentSunIntensity >= 0.85f)
            {
                LightRef0.intensity = 0.1f * power;
            }
            else
            {
                LightRef0.intensity = (1 - currentSunIntensity) * power;
            }
        }
    }
}
