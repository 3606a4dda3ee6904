/*
 * Shows a red vignette when the health reported by playerStats falls below a threshold, and clears
 * it when health recovers or the player switches the low-health option off. It keeps the last
 * health value it received. When the low-health toggle in GameSettingsExtention is switched back
 * on, it uses that stored value to decide again, without waiting for a new health event. The
 * Vignette settings are fetched from the volume profile in Awake, before the event subscriptions
 * made in OnEnable can fire.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class CameraVignetteController : MonoBehaviour
{
    [Header("Low Health")]
    [SerializeField] private float LowHeathThershold = 0.2f;
    [SerializeField] private float intencityMultiplayer = 1f;
    [SerializeField] private Color LowHealth = Color.red;
    bool isLowHealth = false;

    [Header("Others")]
    [SerializeField] PostProcessVolume postProcess;
    private Vignette vignette;

    void Awake()
    {
        postProcess.profile.TryGetSettings(out vignette);
    }
    private void OnEnable()
    {
        playerStats.OnHealthChanged += OnHealthChanged;
        GameSettingsExtention.OnHealthVigChanged += healthToggleChanged;
    }
    float currentHealth;
    private void healthToggleChanged(bool isOn)
    {

        // Turning the option off clears the vignette only if it is showing. Any other case re-runs
        // the health check with the stored value. When the option is off, that check exits at
        // once.
        if (!isOn && isLowHealth)
        {

            isLowHealth = false;
            vignette.intensity.value = 0f;
        }
        else
            OnHealthChanged(currentHealth);
    }

    private void OnHealthChanged(float t)
    {
        currentHealth = t;
        if (!GameSettingsExtention.isLowHealthEnabled)
            return;
        // With the default threshold 0.2 and multiplier 1, a health of 0.1 gives intensity (1 -
        // 0.1) * 1 = 0.9. The color is written only on entering the low state.
        if (t < LowHeathThershold)
        {
            float remap = 1 - t;
            vignette.intensity.value = remap * intencityMultiplayer;

            if (!isLowHealth)
            {
                vignette.color.value = LowHealth;
                isLowHealth = true;
            }


        }
        else if (isLowHealth)
        {
            isLowHealth = false;
            vignette.intensity.value = 0f;
        }
    }

    private void OnDisable()
    {
        playerStats.OnHealthChanged -= OnHealthChanged;
        GameSettingsExtention.OnHealthVigChanged -= healthToggleChanged;
    }
    private void OnDestroy()
    {
        Debug.Log("Camera Destroy");
    }
}
