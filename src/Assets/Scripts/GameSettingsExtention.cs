/*
 * Loads the player's settings, or builds recommended ones, then pushes them into the settings menu
 * controls and into the running game. Whenever a control changes, the matching field in the shared
 * ExtraSettings object is updated, along with any static flag. A static event notifies listeners
 * such as scalable UI and the vignette. A dirty flag is set, and SaveExtraSettingsIfChanged later
 * writes the file. In Awake, the UI is filled before setupListiners runs in Start, so filling it
 * does not trigger the change handlers. Water objects register themselves so that water quality
 * changes reach each of them.
 */
using System.Collections.Generic;
using System.IO;
using IngameDebugConsole;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Audio;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;
using Water2DTool;

public class GameSettingsExtention : MonoBehaviour
{


    /// <summary>
    /// Raised after a scale field is stored, so handlers that call getScale read the new value.
    /// </summary>
    public static System.Action<ScaleType> OnScaleChanged;
    public static System.Action<bool> OnSparklesChanged;
    /// <summary>
    /// Raised after isLowHealthEnabled has been updated, so subscribers see the new flag.
    /// </summary>
    public static System.Action<bool> OnHealthVigChanged;

    public static System.Action OnControllerHintsChanged;

    //list of Unity objects.

    Inventory inv;
    /// <summary>
    /// Set in Awake; scalableItem and waterQualitySetting read it when enabled, so this component
    /// must already be awake.
    /// </summary>
    public static GameSettingsExtention inst { get; private set; }
    /// <summary>
    /// Each registered water object appears once here; applySettingsToGame pushes the water quality
    /// settings to every entry.
    /// </summary>
    HashSet<waterQualitySetting> WaterQualitySettingsList = new HashSet<waterQualitySetting>();

    #region Serialization Fields
    [SerializeField] TMP_Dropdown shadowQuality_dropdown;
    [SerializeField] TMP_Dropdown WaterQuality_dropdown;

    /// <summary>
    /// Holds the input device choice as an integer, using the numbering of InputDeviceType.
    /// </summary>
    [SerializeField] CustomOptionInput InputDevice_dropdown;
    [SerializeField] Slider WaterRefectionQuality_slider;
    [SerializeField] Slider QuestCardScaling_slider;
    [SerializeField] Slider SidePopUpsScaling_slider;

    [SerializeField] Slider SideControllerSpritesScaling_slider;

    [SerializeField] Toggle OnscreenKeyboard_toggle;
    [SerializeField] Toggle DepthOfField_toggle;
    [SerializeField] Toggle Antialiasing_toggle;
    [SerializeField] Slider Hovering_slider;

    [SerializeField] Toggle InteriorsSparkle_toggle;
    [SerializeField] Toggle Rumble_toggle;
    [SerializeField] Toggle LowHealth_toggle;

    [SerializeField] Toggle ControllerHints_toggle;
    [SerializeField] Toggle ControllerTargetIndicator_toggle;
    [SerializeField] Toggle ChromaticAberration_toggle;



    [SerializeField] DebugLogManager DebugLogManager;

    [SerializeField] AudioSettings AudioSettings;

    [SerializeField] GameObject startupLogo;
    #endregion


    PostProcessLayer postprocessing;

    public GameObject StartupLogo => startupLogo;

    public static bool isOnScreenKeyboardOn;
    public static bool isRumbleEnable;
    public static bool isLowHealthEnabled;
    public static bool IsControllerHints;

    public static bool IsIndicatorOn;

    public InputDeviceType InputDeviceType;

    ExtraSettings extraSettings;
    int currentVersion = 1;
    /// <summary>
    /// Set only by GetRecomendedPressets on a low-memory, non-Steam-Deck machine; Start then lowers
    /// the resolution one second later.
    /// </summary>
    bool setLowResolution;
    bool isLogConsoleOn;
    bool isMigrate;
    public static bool IsSparklesOn { get; private set; }

    private void Awake()
    {
        // GameLoopHelper must already exist. inv is used below for the demo flag and, later, for
        // the camera and depth of field.
        inv = GameLoopHelper.inst.GetInventory();
        inst = this;

        var t = Application.persistentDataPath + "/" + (ControllerDetector.isSteamDeck ? "steamDecksettingsData.txt" : "pcsettingsData.txt");
        var product = inv.isDemo ? ProductSKUType.Demo : ProductSKUType.Full;

        // If a file exists at the older per-platform path, it is copied to the current settings
        // path and then deleted. This happens before the load below, so the load picks up the
        // migrated data.
        if (ControllerDetector.isSteamDeck)
        {
            var loc = Application.persistentDataPath + "/steamDeck" + "settingsData.txt";

            if (System.IO.File.Exists(loc))
            {
                migrateSettings(product, loc, CornucopiaFileManager.GetDataFilePath(CornucopiaDataType.Settings));
            }
        }
        else
        {
            var loc = Application.persistentDataPath + "/pc" + "settingsData.txt";
            if (System.IO.File.Exists(loc))
            {
                migrateSettings(product, loc, CornucopiaFileManager.GetDataFilePath(CornucopiaDataType.Settings));
            }
        }

        // When nothing can be loaded, recommended presets are built from the hardware and saved
        // immediately.
        if (!CornucopiaFileManager.LoadData<ExtraSettings>(CornucopiaDataType.Settings, out extraSettings))
        {
            extraSettings = GetRecomendedPressets();
            CornucopiaFileManager.SaveData<ExtraSettings>(CornucopiaDataType.Settings, extraSettings, true);
        }

        checkNewSettigsInitialization();
        applySettingsToUI();

        AudioSettings.Initialize();
        // postprocessing is only assigned here, at the end of Awake. applySettingsToGame and the
        // antialiasing and chromatic aberration handlers depend on it, so they must run after
        // Awake.
        postprocessing = inv.cam.GetComponent<PostProcessLayer>();
    }
    void Start()
    {
        AudioSettings.OnAudioStart();
        // The settings are applied to the game before listeners are attached, so this pass does
        // not mark anything as changed.
        applySettingsToGame(extraSettings);
        setupListiners();

        if (ControllerDetector.isSteamDeck)
        {
            // On a Steam Deck, exclusive fullscreen is forced at the current size and the
            // resolution dropdown is locked.
            Screen.SetResolution(Screen.width, Screen.height, FullScreenMode.ExclusiveFullScreen);
            inv.ScreenResolutionDropDownRef.interactable = false;
        }
        if (setLowResolution)
            Invoke("setlowResolution", 1);

    }
    /// <summary>
    /// Returns the stored scale value for the given kind. An unlisted kind returns 0, which makes
    /// scalableItem use its MinScale.
    /// </summary>
    public float getScale(ScaleType type)
    {
        switch (type)
        {
            case ScaleType.QuestCard:
                return extraSettings.questCardsScale;

            case ScaleType.SidePopup:
                return extraSettings.sidePopupsScale;

            case ScaleType.HoveringUI:
                return extraSettings.hoveringScale;

            case ScaleType.SideControllerSprite:
                return extraSettings.controllerSpriteScales;
        }
        return 0;
    }

    //v2 of In game console
    private void Update()
    {
        // The console opens while X and V are held and P is pressed. While it is open, Escape also
        // closes it.
        if (Input.GetKey(KeyCode.X) && Input.GetKey(KeyCode.V) && Input.GetKeyDown(KeyCode.P))
            toggleIngameConsole();
        if (isLogConsoleOn)
            if (Input.GetKeyDown(KeyCode.Escape))
                toggleIngameConsole();
    }
    void setlowResolution()
    {
        inv.ScreenResolutionDropDownRef.value = 1;
    }


    /// <summary>
    /// The value 3 is inputDevice6's initializer in ExtraSettings. Here it becomes 2 (SteamDeck) on
    /// a Steam Deck or 0 (KeyboardMouse) elsewhere, and the result is saved. A stored 3 (GamePad)
    /// is therefore never kept through a load.
    /// </summary>
    void checkNewSettigsInitialization()
    {
        if (extraSettings.inputDevice6 == 3)
        {
            if (ControllerDetector.IsRunningSteamDeck())
                extraSettings.inputDevice6 = 2;
            else
                extraSettings.inputDevice6 = 0;

            HasSettingsChanged = true;
        }

        SaveExtraSettingsIfChanged();
    }
    /// <summary>
    /// Builds first-run defaults. A Steam Deck gets fixed low-cost values. Elsewhere, graphics
    /// memory in MB picks the tier: 8192 gives shadow 2, water 2, reflection 10; 4096 gives 1, 1,
    /// 5; 2048 gives 0, 0, 0 and flags a lower resolution. Exactly 6200 matches no branch and keeps
    /// the ExtraSettings defaults. inv.doWalkingPuffs is also set here, but it is not part of
    /// ExtraSettings.
    /// </summary>
    ExtraSettings GetRecomendedPressets()
    {
        ExtraSettings gameSettings = new ExtraSettings();

        if (ControllerDetector.IsRunningSteamDeck())
        {
            gameSettings.questCardsScale = 0.75f;
            gameSettings.sidePopupsScale = 0.75f;
            gameSettings.hoveringScale = 1f;



            gameSettings.controllerSpriteScales = 1f;

            gameSettings.ShadowQuality = 0;
            gameSettings.waterQuality = 0;
            gameSettings.waterReflectionQuality = 0;
            inv.doWalkingPuffs = false;

            gameSettings.inputDevice6 = 2;
        }
        else
        {
            var memory = SystemInfo.graphicsMemorySize;
            if (memory > 6200)
            {
                //high endpc
                gameSettings.ShadowQuality = 2;
                gameSettings.waterQuality = 2;
                gameSettings.waterReflectionQuality = 10;
                inv.doWalkingPuffs = true;
            }
            else if (memory < 6200 && memory > 3100)
            {
                //mid end
                gameSettings.ShadowQuality = 1;
                gameSettings.waterQuality = 1;
                gameSettings.waterReflectionQuality = 5;
                inv.doWalkingPuffs = false;
            }
            else if (memory <= 3100)
            {
                //low end
                setLowResolution = true;
                gameSettings.ShadowQuality = 0;
                gameSettings.waterQuality = 0;
                gameSettings.waterReflectionQuality = 0;
                inv.doWalkingPuffs = false;
            }

            gameSettings.inputDevice6 = 0;
        }

        return gameSettings;
    }
    /// <summary>
    /// Copies settings from an old file location to the new one, then deletes the old file.
    /// </summary>
    void migrateSettings(ProductSKUType skuType, string path, string newPath)
    {
        ExtraSettings data;
        CornucopiaFileManager.LoadDataFromArbitraryPath(path, out data);

        CornucopiaFileManager.SaveDataForBatchIfNeeded(newPath, data, true);
        CornucopiaFileManager.DeleteData(skuType, path);
    }

    /// <summary>
    /// Writes every stored value into its menu control. The input device picker is set through
    /// OnSetValue, which does not raise its change event.
    /// </summary>
    public void applySettingsToUI()
    {
        shadowQuality_dropdown.value = extraSettings.ShadowQuality;
        WaterQuality_dropdown.value = extraSettings.waterQuality;

        WaterRefectionQuality_slider.value = (float)extraSettings.waterReflectionQuality;


        QuestCardScaling_slider.value = (float)extraSettings.questCardsScale;
        SidePopUpsScaling_slider.value = (float)extraSettings.sidePopupsScale;
        SideControllerSpritesScaling_slider.value = (float)extraSettings.controllerSpriteScales;

        OnscreenKeyboard_toggle.isOn = (bool)(extraSettings.isScreenKeyboardOn);
        DepthOfField_toggle.isOn = extraSettings.depthoffield;
        Antialiasing_toggle.isOn = extraSettings.antialiasing;



        Hovering_slider.value = extraSettings.hoveringScale;
        InteriorsSparkle_toggle.isOn = extraSettings.isInteriorSparkleOn;
        Rumble_toggle.isOn = extraSettings.isRumbleEnabled;
        LowHealth_toggle.isOn = extraSettings.islowHealthEnabled;
        ControllerHints_toggle.isOn = extraSettings.isControllerHints;
        ControllerTargetIndicator_toggle.isOn = extraSettings.isIndicatorOn;
        ChromaticAberration_toggle.isOn = extraSettings.chromaticAberration;

        InputDevice_dropdown.OnSetValue(extraSettings.inputDevice6);
    }
    public void SetDepthOfFieldToNormal()
    {

        inv.SetDepthOfField(extraSettings.depthoffield);
    }
    /// <summary>
    /// Pushes the settings into engine and game state, and refreshes the static flags read by other
    /// scripts. The shadow quality integer is cast to Unity's ShadowResolution, so 0, 1 and 2 map
    /// to Low, Medium and High. The shadow, water and reflection handlers call this whole method
    /// again, which reapplies every setting, not just the one that changed.
    /// </summary>
    void applySettingsToGame(ExtraSettings extraSettings)
    {
        QualitySettings.shadowResolution = (ShadowResolution)extraSettings.ShadowQuality;

        isOnScreenKeyboardOn = extraSettings.isScreenKeyboardOn;
        isRumbleEnable = extraSettings.isRumbleEnabled;
        isLowHealthEnabled = extraSettings.islowHealthEnabled;
        IsControllerHints = extraSettings.isControllerHints;
        IsSparklesOn = extraSettings.isInteriorSparkleOn;

        IsIndicatorOn = extraSettings.isIndicatorOn;

        inv.SetDepthOfField(extraSettings.depthoffield);
        // Every registered water object receives both the reflection and the water quality. Each
        // setter skips the work when its value is unchanged.
        foreach(waterQualitySetting water in WaterQualitySettingsList)
        {
            water.SetReflectionQuality(extraSettings.waterReflectionQuality);
            water.SetWaterQuality(extraSettings.waterQuality);
        }


        // Antialiasing is either FXAA or off; no other mode is chosen.
        postprocessing.antialiasingMode = extraSettings.antialiasing ? PostProcessLayer.Antialiasing.FastApproximateAntialiasing : PostProcessLayer.Antialiasing.None;

        setChromaticAberration(extraSettings.chromaticAberration);

        InputDeviceType = (InputDeviceType)extraSettings.inputDevice6;

        inv.hasManuallySetLanguage_Language = extraSettings.hasManuallySetLanguage_Language;
        inv.TRRef.SetLanguageFormSettings(extraSettings.hasManuallySetLanguage_Language);
    }

    /// <summary>
    /// Attaches a handler to each control. It runs in Start, after the controls were filled in
    /// Awake, so that filling does not count as a user change.
    /// </summary>
    void setupListiners()
    {

        Cornucopia.Log(LogType.Log, "Setup Listeners", LogOption.NoStacktrace);
        shadowQuality_dropdown.onValueChanged.AddListener(shadowQualityChanged);
        WaterQuality_dropdown.onValueChanged.AddListener(waterQualityChanged);
        WaterRefectionQuality_slider.onValueChanged.AddListener(waterReflectiuonQualityChanged);

        QuestCardScaling_slider.onValueChanged.AddListener(onQuestCardScaleSliderChanged);
        SidePopUpsScaling_slider.onValueChanged.AddListener(onSidePopupsSliderChanged);

        SideControllerSpritesScaling_slider.onValueChanged.AddListener(onSideSideControllerSpriteSliderChanged);

        OnscreenKeyboard_toggle.onValueChanged.AddListener(onScreenToggleValeChanged);
        DepthOfField_toggle.onValueChanged.AddListener(onDepthOfFieldChanged);
        Antialiasing_toggle.onValueChanged.AddListener(onAntialiasingChanged);
        Hovering_slider.onValueChanged.AddListener(onHoveringScaleChanged);

        InteriorsSparkle_toggle.onValueChanged.AddListener(OnSparklesValueChanged);
        Rumble_toggle.onValueChanged.AddListener(OnRumbeChanged);
        LowHealth_toggle.onValueChanged.AddListener(OnLowHealthVigChanged);
        ControllerHints_toggle.onValueChanged.AddListener(onControllerHintsChanged);
        ControllerTargetIndicator_toggle.onValueChanged.AddListener(OnControllerTargetIndicatorChanged);
        ChromaticAberration_toggle.onValueChanged.AddListener(chromaticaberrationChanged);

        InputDevice_dropdown.OnOptionChanged += OnInputDeviceTypeChanged;

    }

    #region Eventhandler
    /// <summary>
    /// Dirty flag. Every handler sets it, and only SaveExtraSettingsIfChanged clears it, when it
    /// writes the file.
    /// </summary>
    bool HasSettingsChanged = false;
    public void SaveLanguageState(int hasManuallySetLanguage_Language)
    {
        extraSettings.hasManuallySetLanguage_Language = hasManuallySetLanguage_Language;
        HasSettingsChanged = true;
    }

    private void OnInputDeviceTypeChanged(int type)
    {
        extraSettings.inputDevice6 = type;
        InputDeviceType = (InputDeviceType)type;
        HasSettingsChanged = true;
    }

    private void OnControllerTargetIndicatorChanged(bool isOn)
    {
        extraSettings.isIndicatorOn = isOn;
        IsIndicatorOn = isOn;
        HasSettingsChanged = true;
    }

    private void onControllerHintsChanged(bool isOn)
    {
        extraSettings.isControllerHints = isOn;
        IsControllerHints = isOn;
        OnControllerHintsChanged?.Invoke();
        HasSettingsChanged = true;
    }

    /// <summary>
    /// The static flag must be set before the event is raised: CameraVignetteController's handler
    /// reads isLowHealthEnabled to decide whether to show the vignette.
    /// </summary>
    private void OnLowHealthVigChanged(bool isOn)
    {
        extraSettings.islowHealthEnabled = isOn;
        isLowHealthEnabled = isOn;
        OnHealthVigChanged?.Invoke(isOn);
        HasSettingsChanged = true;
    }

    private void OnRumbeChanged(bool isOn)
    {
        extraSettings.isRumbleEnabled = isOn;
        isRumbleEnable = isOn;
        HasSettingsChanged = true;
    }

    private void OnSparklesValueChanged(bool isOn)
    {
        IsSparklesOn = isOn;

        extraSettings.isInteriorSparkleOn = isOn;
        OnSparklesChanged?.Invoke(isOn);
        HasSettingsChanged = true;
    }

    /// <summary>
    /// Each scale handler stores the slider value before raising OnScaleChanged with its ScaleType.
    /// Only scalableItems of that type react.
    /// </summary>
    private void onHoveringScaleChanged(float val)
    {
        extraSettings.hoveringScale = val;
        OnScaleChanged?.Invoke(ScaleType.HoveringUI);
        HasSettingsChanged = true;
    }

    private void onDepthOfFieldChanged(bool val)
    {
        extraSettings.depthoffield = val;
        inv.SetDepthOfField(val);
        HasSettingsChanged = true;
    }

    private void onAntialiasingChanged(bool val)
    {
        extraSettings.antialiasing = val;
        postprocessing.antialiasingMode = extraSettings.antialiasing ? PostProcessLayer.Antialiasing.FastApproximateAntialiasing : PostProcessLayer.Antialiasing.None;
        HasSettingsChanged = true;
    }


    private void onScreenToggleValeChanged(bool isOn)
    {
        isOnScreenKeyboardOn = isOn;
        extraSettings.isScreenKeyboardOn = isOn;
        HasSettingsChanged = true;

    }

    private void onQuestCardScaleSliderChanged(float val)
    {
        extraSettings.questCardsScale = val;
        OnScaleChanged?.Invoke(ScaleType.QuestCard);
        HasSettingsChanged = true;
    }

    private void onSideSideControllerSpriteSliderChanged(float val)
    {
        extraSettings.controllerSpriteScales = val;
        OnScaleChanged?.Invoke(ScaleType.SideControllerSprite);
        HasSettingsChanged = true;

    }

    private void onSidePopupsSliderChanged(float val)
    {
        extraSettings.sidePopupsScale = val;
        OnScaleChanged?.Invoke(ScaleType.SidePopup);
        HasSettingsChanged = true;
    }
    #endregion



    void shadowQualityChanged(int val)
    {
        extraSettings.ShadowQuality = val;

        applySettingsToGame(extraSettings);
        HasSettingsChanged = true;
    }

    void waterQualityChanged(int val)
    {
        extraSettings.waterQuality = val;
        applySettingsToGame(extraSettings);
        HasSettingsChanged = true;
    }

    //call from UI
    void chromaticaberrationChanged(bool isOn)
    {
        extraSettings.chromaticAberration = isOn;
        setChromaticAberration(isOn);
        HasSettingsChanged = true;
    }
    /// <summary>
    /// Reads the ChromaticAberration effect from the PostProcessVolume on the same object as the
    /// post-process layer, and switches it on or off.
    /// </summary>
    void setChromaticAberration(bool isOn)
    {
        postprocessing.GetComponent<PostProcessVolume>().profile.TryGetSettings(out ChromaticAberration chromaticAberration);
        chromaticAberration.active = isOn;
    }
    /// <summary>
    /// The slider value is truncated to an integer, so 5.7 is stored as reflection quality 5.
    /// </summary>
    void waterReflectiuonQualityChanged(float val)
    {
        extraSettings.waterReflectionQuality = (int)val;
        applySettingsToGame(extraSettings);
        HasSettingsChanged = true;
    }

    /// <summary>
    /// The cursor, the console canvas and its raycaster all follow the one isLogConsoleOn flag, so
    /// they stay in step on each toggle.
    /// </summary>
    void toggleIngameConsole()
    {
        isLogConsoleOn = !isLogConsoleOn;
        Cursor.visible = isLogConsoleOn;

        DebugLogManager.GetComponent<Canvas>().enabled = isLogConsoleOn;
        DebugLogManager.GetComponent<GraphicRaycaster>().enabled = isLogConsoleOn;

        if (isLogConsoleOn)
            DebugLogManager.ShowLogWindow();
        else
            DebugLogManager.HideLogWindow();
    }
    public AudioSettings GetAudioSettings()
    {
        return AudioSettings;
    }

    /// <summary>
    /// Writes at most once per batch of changes: the flag is cleared before saving, and later calls
    /// do nothing until another change sets it.
    /// </summary>
    public void SaveExtraSettingsIfChanged()
    {
        if (HasSettingsChanged)
        {
            HasSettingsChanged = false;
            CornucopiaFileManager.SaveData<ExtraSettings>(CornucopiaDataType.Settings, extraSettings, true);
        }
    }

    public ExtraSettings GetExtraSettings()
    {
        return extraSettings;
    }

    public void NotifySettingsChanged()
    {
        HasSettingsChanged = true;
    }
    /// <summary>
    /// Called by waterQualitySetting in both Awake and OnEnable. The set keeps a single entry per
    /// object.
    /// </summary>
    public void RegisterWater(waterQualitySetting waterObject)
    {
        if (!WaterQualitySettingsList.Contains(waterObject))
            WaterQualitySettingsList.Add(waterObject);
    }
    public void UnregisterWater(waterQualitySetting waterObject)
    {
        if (WaterQualitySettingsList.Contains(waterObject))
            WaterQualitySettingsList.Remove(waterObject);
    }
}
/// <summary>
/// Serialized settings record. The initial values here act as defaults when no saved data supplies
/// them.
/// </summary>
[System.Serializable]
public class ExtraSettings
{
    public int ShadowQuality;
    public int waterQuality;
    public int ver = 1;
    public int waterReflectionQuality;
    //steam deck settings

    public float questCardsScale = 0.5f;
    public float sidePopupsScale = 0.5f;
    public float hoveringScale = 0.5f; //for camera objects


    public float controllerSpriteScales = 0.5f;

    /// <summary>
    /// 0 Master
    /// 1 effects
    /// 2 Dialog
    /// 3 Music
    /// 4 ambient
    /// </summary>
    //my updated Volume Settings
    public float masterSound = 1;
    public bool isMasterOn = true;

    public float effectSound = .5f;
    public bool isEffectOn = true;

    public float dialoigSound = .5f;
    public bool isDialogOn = true;

    public float musicSound = .5f;
    public bool isMusicOn = true;

    public float ambientSound = .5f;
    public bool isAmbientOn = true;



    public bool depthoffield;
    public bool antialiasing;


    public bool isInteriorSparkleOn = true;
    public bool isRumbleEnabled = true;
    public bool islowHealthEnabled = true;

    public bool isControllerHints = true;
    public bool isIndicatorOn = true;

    public bool isScreenKeyboardOn;

    public bool chromaticAberration = true;


    public bool hasManuallySetLanguage = false;
    public int hasManuallySetLanguage_Language = 0;

    /// <summary>
    /// 3 marks the value as not yet chosen; checkNewSettigsInitialization replaces it on load.
    /// </summary>
    public int inputDevice6 = 3;

}

/// <summary>
/// Scales its transform between MinScale and MaxScale using the saved scale value for its
/// ScaleType.
/// </summary>
public class scalableItem : MonoBehaviour
{
    [SerializeField] ScaleType Type;
    [SerializeField] float MinScale = 0.5f;
    [SerializeField] float MaxScale = 1.5f;

    private void OnEnable()
    {
        // The scale is applied on enable and again one second later. It also follows later
        // OnScaleChanged events for its own type.
        GameSettingsExtention.OnScaleChanged += OnscaleChanged;
        ApplayScaleChange();
        Invoke(nameof(applySavedScale), 1);
    }

    void applySavedScale()
    {
        ApplayScaleChange();
    }

    private void OnscaleChanged(ScaleType t)
    {
        if (t == Type)
        {
            ApplayScaleChange();
        }
    }

    void ApplayScaleChange()
    {
        // With the defaults 0.5 to 1.5 and a saved value of 0.5, the scale is 1.0. Mathf.Lerp
        // clamps values outside 0 to 1. The z scale is set to 0.
        float scale = Mathf.Lerp(MinScale, MaxScale, GameSettingsExtention.inst.getScale(Type));
        transform.localScale = new Vector3(scale, scale, 0);

    }
    private void OnDisable()
    {
        GameSettingsExtention.OnScaleChanged -= OnscaleChanged;
    }

}

/// <summary>
/// Adapts one Water2D object's mesh density and planar reflection to the saved quality values.
/// </summary>
public class waterQualitySetting : MonoBehaviour
{
    [SerializeField] Water2DTool.Water2D_PlanarReflection Water2D_PlanarReflection;
    [SerializeField] GameObject Water;
    Water2DTool.Water2D_Tool Water2DTool;
    Water2DTool.Water2D_Ripple Water2DRipple;
    private void OnEnable()
    {
        Water2DTool = Water.GetComponent<Water2DTool.Water2D_Tool>();
        Water2DRipple = Water.GetComponent<Water2DTool.Water2D_Ripple>();
        GameSettingsExtention.inst.RegisterWater(this);
        // -1 means no quality has been applied yet. On the first enable, the saved water and
        // reflection quality are read and applied directly.
        if (WaterQuality == -1)
        {


            SetWaterQuality(GameSettingsExtention.inst.GetExtraSettings().waterQuality);
            SetReflectionQuality(GameSettingsExtention.inst.GetExtraSettings().waterReflectionQuality);
        }

    }
    private void OnDisable()
    {
        GameSettingsExtention.inst.UnregisterWater(this);
    }
    private void Awake()
    {
        Water2DTool = Water.GetComponent<Water2DTool.Water2D_Tool>();
        GameSettingsExtention.inst.RegisterWater(this);

    }
    private void OnDestroy()
    {
        GameSettingsExtention.inst.UnregisterWater(this);
    }
    /// <summary>
    /// Skips the work when the quality is unchanged. 0 switches to a quad mesh and leaves
    /// segmentsPerUnit as it was. A value above 0 uses it as segments per unit, so 2 gives 2
    /// segments. The mesh is then rebuilt.
    /// </summary>
    public void SetWaterQuality(int quality)
    {
        if (WaterQuality != quality)
        {
            WaterQuality = quality;
            Water2DTool.quadMesh = quality==0;
            if(quality>0)
                Water2DTool.segmentsPerUnit = quality;
            Water2DTool.OnAwakeMeshRebuild();
        }
    }
    int WaterQuality = -1;
    /// <summary>
    /// Reflection is enabled only for values above 0, and the component's own current quality is
    /// used as the change check.
    /// </summary>
    public void SetReflectionQuality(int quality)
    {
        if (Water2D_PlanarReflection.reflectionQuality != quality)
        {

            Water2D_PlanarReflection.enabled = quality > 0;
            Water2D_PlanarReflection.reflectionQuality = quality;
        }
    }


}
