/*
 * Saves and restores title-screen settings: windowed mode, VSYNC, lost-focus notifications and the
 * character customization slider text flag. Saving copies them from `inv` into a new
 * GlobalGameInformationAcrossEntireGameOnTitleScreen and hands it to CornucopiaFileManager under
 * SkuType and a save file number. Loading reads the same key back and pushes each value into `inv`
 * through its loading setters.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;
using MoreMountains.Tools;
using TMPro;
using Newtonsoft.Json;

public partial class SavedGameData : MonoBehaviour
{
    private readonly string stringPath_Demo = "/Demo";
    private readonly string stringPath_Full = "/Full";
    /// <summary>
    /// Both the save and load calls pass this value, so save and load must agree on it for a load
    /// to find what was saved.
    /// </summary>
    ProductSKUType SkuType = ProductSKUType.Full;
    string stringPath_Start = "/Full";

    private static readonly int ENTRY_LIMIT = 1000;

    private int currentZoneNumber = -1;


    public void DoSaveGlobalGameInformationAcrossEntireGameOnTitleScreen(string saveFileNumber = "0")
    {
        // A new instance is built on every save, so only the four fields copied below are written.
        GlobalGameInformationAcrossEntireGameOnTitleScreen1 = new GlobalGameInformationAcrossEntireGameOnTitleScreen();

        GlobalGameInformationAcrossEntireGameOnTitleScreen1.windowedMode = inv.windowedMode;
        GlobalGameInformationAcrossEntireGameOnTitleScreen1.VSYNC = inv.ReturnVSYNCValue();
        GlobalGameInformationAcrossEntireGameOnTitleScreen1.LostFocusNotificationsEnabled = inv.LostFocusNotificationsEnabled;
        GlobalGameInformationAcrossEntireGameOnTitleScreen1.SettingsOption_CharacterCustomizationAdditionalSliderText = inv.SettingsOption_CharacterCustomizationAdditionalSliderText;

        CornucopiaFileManager.SaveGameData<GlobalGameInformationAcrossEntireGameOnTitleScreen>(SkuType, CornucopiaFileManager.DATA_GLOBALGAMEINFORMATIONACROSSENTIREGAMEONTITLESCREEN, saveFileNumber, GlobalGameInformationAcrossEntireGameOnTitleScreen1);
    }

    public void DoLoadGlobalGameInformationAcrossEntireGameOnTitleScreen(string saveFileNumber = "0")
    {
        CornucopiaFileManager.LoadSaveGameData<GlobalGameInformationAcrossEntireGameOnTitleScreen>(SkuType, CornucopiaFileManager.DATA_GLOBALGAMEINFORMATIONACROSSENTIREGAMEONTITLESCREEN, saveFileNumber, out GlobalGameInformationAcrossEntireGameOnTitleScreen GlobalGameInformationAcrossEntireGameOnTitleScreen);

        // When nothing is read back, `inv` keeps its current settings untouched.
        if (GlobalGameInformationAcrossEntireGameOnTitleScreen != null)
        {
            inv.windowedMode = GlobalGameInformationAcrossEntireGameOnTitleScreen.windowedMode;
            inv.SetVSYNCBOOLForLoading(GlobalGameInformationAcrossEntireGameOnTitleScreen.VSYNC);
            // windowedMode is applied twice: once to the field above and once through the
            // title-screen button setter.
            inv.ManuallySetTitleScreenWindowedButtonForLoadingDontSave(GlobalGameInformationAcrossEntireGameOnTitleScreen.windowedMode);
            inv.SetLostFocusNotificationsEnabledBOOLForLoading(GlobalGameInformationAcrossEntireGameOnTitleScreen.LostFocusNotificationsEnabled);

            inv.SettingsOption_CharacterCustomizationAdditionalSliderText = GlobalGameInformationAcrossEntireGameOnTitleScreen.SettingsOption_CharacterCustomizationAdditionalSliderText;
            // Assigning the field alone is not enough; this call applies the loaded value.
            inv.Loading_Set_Settings_CharacterCustomizationAdditionalSliderText();
        }
    }
}

/// <summary>
/// Adding a field here also needs matching lines in both the save and the load method, or it is
/// never written or never applied.
/// </summary>
[Serializable()]
public class GlobalGameInformationAcrossEntireGameOnTitleScreen
{
    public bool windowedMode;
    public bool VSYNC;
    public bool LostFocusNotificationsEnabled;

    public bool SettingsOption_CharacterCustomizationAdditionalSliderText;
}
