using UnityEngine;

// Colours the skybox material by the time of day; Inventory calls UpdateSkyboxColors(rawTime / 24) every frame
// and switches the material's fog keyword and values itself.
public class SkyboxDayNightCycle : MonoBehaviour
{
    public Material skyboxMat;

    // Sky colours over the day (0 = midnight, 0.5 = noon, 1 = midnight).
    public Gradient skyTopColor = new Gradient();
    public Gradient skyHorizonColor = new Gradient();

    private void Awake()
    {
        if (skyboxMat == null)
            skyboxMat = RenderSettings.skybox;
    }

    public void UpdateSkyboxColors(float timeOfDay)
    {
        if (skyboxMat == null)
            return;
        // Wraps the time into 0..1, so 1.25 is treated as 0.25.
        timeOfDay = Mathf.Repeat(timeOfDay, 1f);
        // Brightest at noon, darkest at midnight.
        float daylight = Mathf.Clamp01(0.5f - 0.5f * Mathf.Cos(timeOfDay * 2f * Mathf.PI));
        // Daylight scales both colours and the exposure: it is 0 at midnight, 0.5 at 0.25 and 1 at
        // noon, so the sky turns black at midnight.
        skyboxMat.SetColor("_SkyColor", skyTopColor.Evaluate(timeOfDay) * daylight);
        skyboxMat.SetColor("_HorizonColor", skyHorizonColor.Evaluate(timeOfDay) * daylight);
        skyboxMat.SetFloat("_Exposure", daylight);
    }
}
