/*
 * Binds five volume sliders, their on/off toggles and a set of mute buttons to the ExtraSettings
 * from GameSettingsExtention, and pushes those settings into the AudioScript. Initialize copies
 * the stored settings into the widgets. OnAudioStart applies the settings to the game and then
 * attaches the listeners. After that, any slider or toggle change copies all ten widget values
 * into the settings, reapplies the volumes and notifies GameSettingsExtention; toggle changes also
 * refresh the mute button sprites.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A serializable plain class, not a component, so its references are set in the Inspector of
/// whichever object holds it.
/// </summary>
[System.Serializable]
public class AudioSettings
{
    [SerializeField] private AudioScript audioScript;

    [SerializeField] private Slider MasterAudio_Slider;
    [SerializeField] private Toggle MasterAudio_Toggle;

    [SerializeField] private Slider EffectsAudio_Slider;
    [SerializeField] private Toggle EffectsAudio_Toggle;

    [SerializeField] private Slider DialogAudio_Slider;
    [SerializeField] private Toggle DialogAudio_Toggle;

    [SerializeField] private Slider MusicAudio_Slider;
    [SerializeField] private Toggle MusicAudio_Toggle;

    [SerializeField] private Slider AmbientsAudio_Slider;
    [SerializeField] private Toggle AmbientsAudio_Toggle;

    /// <summary>
    /// Every one of these buttons shows and flips the master toggle's state.
    /// </summary>
    [Space(10)]
    [SerializeField] private Button[] MuteButtons;

    [Space(10)]
    [SerializeField] private Sprite UnuteSelected_Sprite;
    [SerializeField] private Sprite MuteSelected_Sprite;
    [SerializeField] private Sprite MuteNormal_Sprite;
    [SerializeField] private Sprite UnuteNormal_Sprite;

    public void Initialize()
    {
        applySettingsToUI(GameSettingsExtention.inst.GetExtraSettings());
    }

    public void OnAudioStart()
    {
        ApplySettingsToGame();
        // Listeners are added after the settings are applied, so values set by applySettingsToUI
        // before this call don't reach the handlers.
        setupListeners();
    }

    private void setupListeners()
    {
        // All toggles share one handler and all sliders share another, because each handler
        // rereads every widget rather than only the one that changed.
        MasterAudio_Toggle.onValueChanged.AddListener(AudioValueToggleChanged);
        EffectsAudio_Toggle.onValueChanged.AddListener(AudioValueToggleChanged);
        DialogAudio_Toggle.onValueChanged.AddListener(AudioValueToggleChanged);
        MusicAudio_Toggle.onValueChanged.AddListener(AudioValueToggleChanged);
        AmbientsAudio_Toggle.onValueChanged.AddListener(AudioValueToggleChanged);

        MasterAudio_Slider.onValueChanged.AddListener(AudioValueSliderChanged);
        EffectsAudio_Slider.onValueChanged.AddListener(AudioValueSliderChanged);
        DialogAudio_Slider.onValueChanged.AddListener(AudioValueSliderChanged);
        MusicAudio_Slider.onValueChanged.AddListener(AudioValueSliderChanged);
        AmbientsAudio_Slider.onValueChanged.AddListener(AudioValueSliderChanged);

        foreach (Button itm in MuteButtons)
            itm.onClick.AddListener(OnMuteButnPressed);
    }

    private void AudioValueSliderChanged(float val)
    {
        // Reads all widgets into the settings before applying them, so ApplySettingsToGame sees
        // the new value.
        getAudioSettings();
        ApplySettingsToGame();
        GameSettingsExtention.inst.NotifySettingsChanged();
    }

    private void AudioValueToggleChanged(bool val)
    {
        getAudioSettings();
        ApplySettingsToGame();
        applyMuteStatuesToButtonUI();
        GameSettingsExtention.inst.NotifySettingsChanged();
    }

    private void OnMuteButnPressed()
    {
        // Once listeners are attached, flipping isOn fires the master toggle's handler, which
        // saves, applies and updates the buttons.
        MasterAudio_Toggle.isOn = !MasterAudio_Toggle.isOn;
    }

    private void applySettingsToUI(ExtraSettings setings)
    {
        MasterAudio_Slider.value = setings.masterSound;
        MasterAudio_Toggle.isOn = setings.isMasterOn;
        // Refreshed right after the master toggle is set, because its listener may not yet be
        // attached to do it.
        applyMuteStatuesToButtonUI();

        EffectsAudio_Slider.value = setings.effectSound;
        EffectsAudio_Toggle.isOn = setings.isEffectOn;

        DialogAudio_Slider.value = setings.dialoigSound;
        DialogAudio_Toggle.isOn = setings.isDialogOn;

        MusicAudio_Slider.value = setings.musicSound;
        MusicAudio_Toggle.isOn = setings.isMusicOn;

        AmbientsAudio_Slider.value = setings.ambientSound;
        AmbientsAudio_Toggle.isOn = setings.isAmbientOn;
    }

    public void applyMuteStatuesToButtonUI()
    {
        // With master on, the buttons use the unmute sprites, otherwise the mute ones. The Normal
        // variants serve the resting and selected images; the Selected variants serve highlighted,
        // pressed and disabled.
        var state = new SpriteState();
        state.highlightedSprite = MasterAudio_Toggle.isOn ? UnuteSelected_Sprite : MuteSelected_Sprite;
        state.pressedSprite = MasterAudio_Toggle.isOn ? UnuteSelected_Sprite : MuteSelected_Sprite;
        state.selectedSprite = MasterAudio_Toggle.isOn ? UnuteNormal_Sprite : MuteNormal_Sprite;
        state.disabledSprite = MasterAudio_Toggle.isOn ? UnuteSelected_Sprite : MuteSelected_Sprite;

        foreach (Button itm in MuteButtons)
        {
            itm.spriteState = state;
            // Each mute button needs an Image component here.
            itm.GetComponent<Image>().sprite = MasterAudio_Toggle.isOn ? UnuteNormal_Sprite : MuteNormal_Sprite;
        }
    }

    private void getAudioSettings()
    {
        var extra = GameSettingsExtention.inst.GetExtraSettings();
        // Copies every widget into the object returned by GetExtraSettings, not just the one that
        // changed.
        extra.isMasterOn = MasterAudio_Toggle.isOn;
        extra.isEffectOn = EffectsAudio_Toggle.isOn;
        extra.isMusicOn = MusicAudio_Toggle.isOn;
        extra.isDialogOn = DialogAudio_Toggle.isOn;
        extra.isAmbientOn = AmbientsAudio_Toggle.isOn;
        extra.masterSound = MasterAudio_Slider.value;
        extra.effectSound = EffectsAudio_Slider.value;
        extra.dialoigSound = DialogAudio_Slider.value;
        extra.musicSound = MusicAudio_Slider.value;
        extra.ambientSound = AmbientsAudio_Slider.value;
    }

    private void ApplySettingsToGame()
    {
        var extra = GameSettingsExtention.inst.GetExtraSettings();
        // Passes each volume with its on/off flag, in the order master, effect, dialog, music,
        // ambient.
        audioScript.VolumeChanged(extra.masterSound, extra.isMasterOn, extra.effectSound, extra.isEffectOn, extra.dialoigSound, extra.isDialogOn, extra.musicSound, extra.isMusicOn, extra.ambientSound, extra.isAmbientOn);
    }
}
