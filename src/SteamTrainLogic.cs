using UnityEngine;

// The steam train's sound (on the road zone and behind the title screen). Inventory.UpdateSteamTrainVolume calls
// UpdateAudioLevel on every train when the audio settings change or the train is moved.
public class SteamTrainLogic : MonoBehaviour
{
    public Inventory inv;
    public float maxVolume = 1f;

    private AudioSource[] referenceToAudioSources;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        referenceToAudioSources = GetComponentsInChildren<AudioSource>(true);
        UpdateAudioLevel();
    }

    public void UpdateAudioLevel()
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        if (referenceToAudioSources == null)
        {
            referenceToAudioSources = GetComponentsInChildren<AudioSource>(true);
        }
        for (int i = 0; i < referenceToAudioSources.Length; i++)
        {
            if (referenceToAudioSources[i] != null)
            {
                referenceToAudioSources[i].volume = maxVolume * inv.referenceAudioScript.ambientVolume * inv.referenceAudioScript.masterVolume;
            }
        }
    }
}
