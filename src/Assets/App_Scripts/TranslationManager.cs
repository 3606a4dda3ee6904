/*
 * Loads a CSV translation table from Resources, keyed by source phrase with one column per
 * language code, and answers lookups for the language held in currentLanguage, whose enum number
 * indexes LanguageSymbols to pick the column. Awake starts a coroutine that parses the table and
 * snapshots the source text of the settings, tutorial, customization and misc components. It then
 * translates those components and applies per-language fonts. Most lookups also restyle the shared
 * dialog component: a hit gives it the language's font, alignment and right-to-left setting, and a
 * miss resets it to English. Further methods stage new phrases, append them to a CSV file, and
 * validate or clean such files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// Every lookup and font method reads currentLanguage at the moment it is called. Changing the
/// language therefore has no visible effect until texts and fonts are re-applied, which
/// Button_SetTranslationLanguage and the loading coroutine do in a fixed sequence.
/// </summary>
public class TranslationManager : MonoBehaviour
{
    /// <summary>
    /// Gates almost all logging in this class; SetQuestTextFont and ExportTMPTextsToCSV log
    /// regardless of it.
    /// </summary>
    public bool showDebug = false;
    /// <summary>
    /// Its integer value indexes LanguageSymbols, so the enum members English through Vietnamese
    /// line up with the array entries in order. For example, SpanishSpain is 4 and selects the
    /// "es-ES" column.
    /// </summary>
    [SerializeField] private Language currentLanguage = Language.SpanishSpain;
    private bool doExtractions = false;
    /// <summary>
    /// Paired by index with settingsTextUGUI_Misc. SaveEnglishStringsForExtra overwrites that array
    /// with these components' text at load, and TranslateAllExtra uses entry i as the lookup key
    /// for component i, so the string array must be at least as long as this one.
    /// </summary>
    [SerializeField] public TextMeshProUGUI[] tmpComponentsUGUI_Misc;
    [SerializeField] public String[] settingsTextUGUI_Misc;
    private bool didSetup = false;
    /// <summary>
    /// These three labels are translated in SetQuestTextFont using their own current text as the
    /// key, and they are given the CharacterCustomization font mapping.
    /// </summary>
    public TextMeshProUGUI NextDialogCustomTextRef;
    public TextMeshProUGUI CloseDialogCustomTextRef;
    public TextMeshProUGUI CloseKeyboardCustomTextRef;
    /// <summary>
    /// Each entry gets SetFontForThisTextMeshPro (the current language's font plus a 40 or 50 size
    /// cap) on load and on every language change; its text is left as it is.
    /// </summary>
    public TextMeshProUGUI[] ArrayOfTextMeshProUGUI_ToSetWhenChangingFont;

    public TextMeshProUGUI[] ArrayOfTextMeshProUGUI_Furniture;
    public TextMeshProUGUI ArrayOfTextMeshProUGUI_Furniture0,
        ArrayOfTextMeshProUGUI_Furniture1, ArrayOfTextMeshProUGUI_Furniture2, ArrayOfTextMeshProUGUI_Furniture3,
        ArrayOfTextMeshProUGUI_Furniture4, ArrayOfTextMeshProUGUI_Furniture5, ArrayOfTextMeshProUGUI_Furniture6,
        ArrayOfTextMeshProUGUI_Furniture7, ArrayOfTextMeshProUGUI_Furniture8, ArrayOfTextMeshProUGUI_Furniture9,
        ArrayOfTextMeshProUGUI_Furniture10, ArrayOfTextMeshProUGUI_Furniture11;
    /// <summary>
    /// Root objects scanned by GetAllTMPComponentsUGUI in the loader; the components found beneath
    /// them replace the arrays below.
    /// </summary>
    public GameObject TutorialReplayGameObjectRef;
    public GameObject CharacterCustomizationGameObjectRef;

    /// <summary>
    /// Must carry a TextMeshPro component, which SetQuestTextFont gives the pet-hover font.
    /// </summary>
    public GameObject PetHoverTextRef;
    public GameObject SettingsGameObjectRef;
    /// <summary>
    /// Overwritten by the loader with the components found under SettingsGameObjectRef, so values
    /// assigned in the Inspector do not survive loading. The hierarchy order of these components is
    /// what pairs them with settingsText.
    /// </summary>
    public TextMeshPro[] tmpComponents_Settings;
    public TextMeshProUGUI[] tmpComponentsUGUI_Settings;
    public TextMeshProUGUI[] tmpComponentsUGUI_TutorialReplay;
    public TextMeshProUGUI[] tmpComponentsUGUI_CharacterCustomization;
    /// <summary>
    /// Source strings paired by index with the component arrays above. SaveEnglishStringsForExtra
    /// replaces them with the components' text at load, and TranslateAllExtra always translates
    /// from these rather than from what the components currently show.
    /// </summary>
    [SerializeField] public String[] settingsText;
    [SerializeField] public String[] settingsTextUGUI;
    [SerializeField] public String[] settingsTextUGUI_TutorialReplay;
    [SerializeField] public String[] settingsTextUGUI_CharacterCustomization;
    /// <summary>
    /// Staging area for phrases not yet in translationsCSV, filled by AddTranslationIfNotExists.
    /// SaveTranslationsCSV and its coroutine form append it to the file, merge it into
    /// translationsCSV and clear it.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> newTranslations = new Dictionary<string, Dictionary<string, string>>();
    /// <summary>
    /// Maps the first CSV column, untrimmed, to a dictionary from trimmed header name to trimmed
    /// cell. The coroutine assigns an empty dictionary during Awake, before its first yield, so
    /// until parsing finishes lookups find no key and fall back to returning it.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> translationsCSV;
    private bool translationsLoadedCSV = false;
    /// <summary>
    /// Column codes that lookups expect in the CSV header row after trimming. A header spelled
    /// differently leaves that language without translations, and every lookup for it falls back to
    /// the key.
    /// </summary>
    private string[] LanguageSymbols =
    {
        "en", "fr", "it", "de", "es-ES", "ar", "bg", "cs", "da", "nl", "fi", "el", "hu", "id", "ja", "ko", "no", "pl", "pt-BR", "pt-PT", "ro", "ru", "zh-CN", "es", "sv", "th", "zh-TW", "tr", "uk", "vi"
    };

    /// <summary>
    /// Fonts chosen by the language switches below. Only languages with a case get their own font;
    /// the rest, such as Italian or Polish, use Extended_Font. English gets a different font per
    /// context: EnglishAmerican_Font generally, EnglishQuest_Font for quest, normal and pet text,
    /// Settings_Font for settings, and English_Font for customization text and for the dialog
    /// reset.
    /// </summary>
    public TMP_FontAsset English_Font, Spanish_Font, French_Font, German_Font, Russian_Font, Chinese_Font, Japanese_Font, Arabic_Font, Korean_Font, EnglishAmerican_Font, EnglishBritish_Font, Extended_Font,
        Thai_Font, Ukrainian_Font, TraditionalChinese_Font, English2_Font, EnglishQuest_Font, Settings_Font;
    /// <summary>
    /// Shared dialog component that most lookups mutate as a side effect: its font, size cap,
    /// alignment, right-to-left flag, typewriter flag, and through FormatArabicText even its text.
    /// A lookup made for another component therefore still restyles this one.
    /// </summary>
    public TextMeshProUGUI TextMeshProUGUI_Dialog;
    private bool forLoadingWaitToTranslate = false;

    /// <summary>
    /// Passed without extension to Resources.LoadAsync. The writing methods pass the same string to
    /// File.AppendText and File.WriteAllText, where it is a filesystem path relative to the working
    /// directory rather than a Resources asset.
    /// </summary>
    string translationsFilePath => "Translations/Translation Data/CornucopiaTranslation_Output_7";
    /// <summary>
    /// Set by the loader once the resource finishes loading; LoadTranslationsCSV reads its text.
    /// </summary>
    TextAsset textAsset;
    /// <summary>
    /// Taken from GameLoopHelper.inst in DoSetup, or fetched on demand in
    /// Button_SetTranslationLanguage if that runs first.
    /// </summary>
    Inventory inv;
    /// <summary>
    /// Runs DoSetup, which fetches the inventory and starts the loader; the didSetup flag makes
    /// later calls do nothing.
    /// </summary>
    void Awake()
    {
        DoSetup();
    }
    
    /// <summary>
    /// Order matters because lookups cast the member to an int index. System.Enum.GetNames of this
    /// enum, which includes Croatian and UNDEFINED, names the columns of rows built by
    /// AddTranslationIfNotExists, SaveTranslationsCSV and CreateNewCSVFile, while reading uses
    /// LanguageSymbols. Members without a case in a font switch fall to Extended_Font.
    /// </summary>
    public enum Language
    {
        English,
        French,
        Italian,
        German,
        SpanishSpain,
        Arabic,
        Bulgarian,
        Czech,
        Danish,
        Dutch,
        Finnish,
        Greek,
        Hungarian,
        Indonesian,
        Japanese,
        Korean,
        Norwegian,
        Polish,
        PortugueseBrazil,
        PortuguesePortugal,
        Romanian,
        Russian,
        SimplifiedChinese,
        SpanishLatinAmerica,
        Swedish,
        Thai,
        TraditionalChinese,
        Turkish,
        Ukrainian,
        Vietnamese,
        Croatian,
        UNDEFINED
    }
    /// <summary>
    /// Stores the language number on the inventory and switches currentLanguage. It does not set
    /// hasManuallySetLanguage or re-apply fonts and texts. inv must already be set, which DoSetup
    /// does in Awake.
    /// </summary>
    public void SetLanguageFormSettings(int tEnumInt)
    {
        inv.hasManuallySetLanguage_Language = tEnumInt;
        currentLanguage = (Language)tEnumInt;
    }
    /// <summary>
    /// Full language switch. It fetches inv if Awake has not run yet, records and saves the choice,
    /// queues a popup with popupDescription as given, and plays a sound. It then re-applies the
    /// dialog font, the listed fonts, the quest text layout and all snapshot texts. The language
    /// must be assigned first because each of those steps reads currentLanguage.
    /// </summary>
    public void Button_SetTranslationLanguage(int tEnumInt, string popupDescription)
    {
        LogDebug(String.Format("Button_SetTranslationLanguage(tEnumInt {0},popupDescription {1},fromGameExtension)", tEnumInt, popupDescription));
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        inv.hasManuallySetLanguage = true;
        inv.hasManuallySetLanguage_Language = tEnumInt;

        currentLanguage = (Language)tEnumInt;
        GameSettingsExtention.inst.SaveLanguageState(tEnumInt);
        GameSettingsExtention.inst.SaveExtraSettingsIfChanged();

        inv.addPopUpToList("Kyuri", 1, true, popupDescription, true, 300, false);

        inv.referenceAudioScript.PlaySFX("Pickup Item", default(Vector3), 0.5f, 1f);
        // From here on the order is the same as in FunctionForLoadingWaitToTranslate: dialog font,
        // listed fonts, quest panels, snapshot texts, then the inventory update call.
        SetTranslationLanguage();
        for (int i = 0; i < ArrayOfTextMeshProUGUI_ToSetWhenChangingFont.Length; i++)
        {
            SetFontForThisTextMeshPro(ArrayOfTextMeshProUGUI_ToSetWhenChangingFont[i]);
        }
        SetQuestTextFont();
        TranslateAllExtra();
        inv.Set_NewVersionForUpdates();
    }
    /// <summary>
    /// Without the didSetup guard, a second call would start a second loader, which would parse the
    /// table and translate everything again.
    /// </summary>
    void DoSetup()
    {
        if (didSetup) return;
        didSetup = true;
        inv = GameLoopHelper.inst.GetInventory();
        StartCoroutine(LoadTranslationsInBackground());
    }
    /// <summary>
    /// Loads the table asset without blocking, polling handler each frame and logging its progress.
    /// After parsing, the order is fixed: component arrays are gathered, their current text is
    /// snapshotted as source keys, and only then are texts translated and fonts set. Reversing the
    /// snapshot and translation steps would store translated text as keys.
    /// </summary>
    private IEnumerator LoadTranslationsInBackground()
    {
        translationsCSV = new Dictionary<string, Dictionary<string, string>>();
        // LoadAsync takes the Resources path without a file extension; the asset is not available
        // until isDone turns true.
        ResourceRequest handler = Resources.LoadAsync<TextAsset>(translationsFilePath);
        while (!handler.isDone)
        {
            LogDebug(String.Format("loading translationsFilePath: {0}", handler.progress));
            yield return null;
        }
        // The resource must exist as a TextAsset. Otherwise the as-cast gives null, textAsset.text
        // on the next line throws, and the coroutine ends before any text is translated.
        textAsset = handler.asset as TextAsset;
        LogDebug(textAsset.text);
        LoadTranslationsCSV();
        SetQuestTextFont();
        inv.Set_NewVersionForUpdates();
        // Inactive children are included and names starting with "NO" are skipped; the hierarchy
        // order of the results defines which snapshot string belongs to which component.
        tmpComponents_Settings = GetAllTMPComponents(SettingsGameObjectRef);
        tmpComponentsUGUI_Settings = GetAllTMPComponentsUGUI(SettingsGameObjectRef);
        tmpComponentsUGUI_TutorialReplay = GetAllTMPComponentsUGUI(TutorialReplayGameObjectRef);
        tmpComponentsUGUI_CharacterCustomization = GetAllTMPComponentsUGUI(CharacterCustomizationGameObjectRef);
        // Must follow the four gathering calls above and precede TranslateAllExtra, which
        // overwrites the same components' text.
        SaveEnglishStringsForExtra();

        TranslateAllExtra();
        SetFontForThisTextMeshPro_Normal(inv.PressToStartOptionalCutsceneTextRef);
        // With forceOverrideLanguage false, a missing "Ingredients" row returns the word unchanged
        // without touching the header's font. SetQuestTextFont repeats this assignment inside a
        // try block.
        inv.CookingIngredientsHeaderTextRef.text = inv.TRRef.T("Ingredients", inv.CookingIngredientsHeaderTextRef, false);
        Set_ArrayOfTextMeshProUGUI_Furniture();
        // Repeats the dialog font, listed fonts, quest layout and TranslateAllExtra. Because
        // TranslateAllExtra reads the snapshot strings, the second pass produces the same texts as
        // the first.
        FunctionForLoadingWaitToTranslate();
        for (int i = 0; i < ArrayOfTextMeshProUGUI_ToSetWhenChangingFont.Length; i++)
        {
            SetFontForThisTextMeshPro(ArrayOfTextMeshProUGUI_ToSetWhenChangingFont[i]);
        }
        yield break;
    }
    /// <summary>
    /// Splits on '\n' only. CRLF therefore leaves '\r' on each line's last cell, which the Trim
    /// calls below remove, and a quoted cell containing a line break is parsed as two broken lines.
    /// Example: header "Key,en,fr" and line "Hello,Hello,Bonjour" give translationsCSV["Hello"] =
    /// {en: "Hello", fr: "Bonjour"}. A trailing empty line parses to one empty value and is skipped
    /// as short.
    /// </summary>
    private void LoadTranslationsCSV()
    {

        string[] lines = textAsset.text.Split('\n');
        var headers = ParseCSVLine(lines[0]);

        // Lines with more values than headers are kept and the extras ignored, so an unquoted
        // comma inside a cell shifts every later cell one column to the right.
        foreach (string line in lines.Skip(1))
        {
            var values = ParseCSVLine(line);

            // Assicurati che la linea abbia sufficienti valori per evitare eccezioni
            if (values.Count < headers.Count)
            {
                if (showDebug) UnityEngine.Debug.LogWarning("Skipping line with insufficient data: " + line);
                continue;
            }

            // The key is not trimmed, so leading or trailing spaces in the first cell become part
            // of it and lookups must match them exactly.
            string originalPhrase = values[0]; // La stringa originale è nella prima colonna

            // Crea un dizionario nidificato per questa stringa nella tabella della loca.
            if (!translationsCSV.ContainsKey(originalPhrase))
            {
                // Only the first row for a repeated key is stored; later duplicates are ignored
                // rather than overwriting it.
                var translationEntry = new Dictionary<string, string>();

                // Itera su tutti i linguaggi nell'intestazione e assegna la traduzione corrispondente se disponibile
                for (int i = 1; i < headers.Count; i++)
                { // Iniziando da 1 per saltare la stringa originale
                    translationEntry[headers[i].Trim()] = i < values.Count ? values[i].Trim() : "";
                }

                translationsCSV[originalPhrase] = translationEntry;
            }
        }
    }
    /// <summary>
    /// Drops every character from 『 through the next 』, brackets included, without tracking
    /// nesting. Examples: "ab『x』c" gives "abc"; an unclosed 『 drops the rest of the string;
    /// "a『b『c』d』e" gives "ade", since the first 』 already ends the skip; a stray 』 is removed on
    /// its own.
    /// </summary>
    public string RemoveInvalidTags(string input)
    {
        bool insideTag = false;
        StringBuilder cleanText = new StringBuilder();

        foreach (char c in input)
        {
            if (c == (char)12300) // '『'
            {
                insideTag = true;
            }
            else if (c == (char)12301) // '』'
            {
                insideTag = false;
            }
            else if (!insideTag)
            {
                cleanText.Append(c);
            }
        }

        return cleanText.ToString();
    }
    public Language Return_CurrentLanguage()
    {
        return currentLanguage;
    }

    public bool isEnglish()
    {
        if (currentLanguage.Equals(Language.English))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null or empty input unchanged. Through FormatArabicText it also writes the shaped
    /// text into TextMeshProUGUI_Dialog.text, so calling it for any string replaces what the dialog
    /// shows.
    /// </summary>
    public string FixArabicText(string inputText, bool showTashkeel = false, bool useHinduNumbers = false)
    {
        if (string.IsNullOrEmpty(inputText))
            return inputText;

        string text = inputText;

        // First apply the Arabic shaping fix
        text = ArabicSupport.Fix(text, showTashkeel, useHinduNumbers);

        // Then reverse lines
        text = FormatArabicText(text);

        return text;
    }
    /// <summary>
    /// Includes inactive objects, and the root itself if it has the component. It drops objects
    /// whose name starts with "NO", case-sensitively, so "NOTE" is dropped but "No" is kept. The
    /// result follows hierarchy order, which the snapshot pairing depends on.
    /// </summary>
    public TextMeshPro[] GetAllTMPComponents(GameObject root)
    {
        return root.GetComponentsInChildren<TextMeshPro>(true)
            .Where(c => !c.gameObject.name.StartsWith("NO"))
            .ToArray();
    }
    /// <summary>
    /// Same filter and ordering as GetAllTMPComponents, for UI text components.
    /// </summary>
    public TextMeshProUGUI[] GetAllTMPComponentsUGUI(GameObject root)
    {
        return root.GetComponentsInChildren<TextMeshProUGUI>(true)
            .Where(c => !c.gameObject.name.StartsWith("NO"))
            .ToArray();
    }
    public void Set_ArrayOfTextMeshProUGUI_Furniture()
    {
    }
    /// <summary>
    /// Plain lookup that changes no font or dialog state. English returns the key at once.
    /// Otherwise the key is looked up as given, angle-bracket tags included, and a missing row or
    /// missing language column returns it unchanged. SetQuestTextFont uses it to recognise the
    /// translated name prompt.
    /// </summary>
    public string GetTranslation_Quest_NoFont(string key, TextMeshProUGUI textComponent, bool forceOverrideLanguage = false, bool forceAlignment = false, int alignment = 0)
    {
        if (showDebug) Debug.Log("Searching for translation of key: '" + key + "'.");
        string tempKey = key;

        if (currentLanguage.Equals(Language.English))
        {
            return key;
        }

        // Check if the key exists in the dictionary
        Dictionary<string, string> translationEntry;
        if (translationsCSV.TryGetValue(key, out translationEntry))
        {
            // Check if the translation for the current language exists
            string translation;
            if (translationEntry.TryGetValue(LanguageSymbols[(int)currentLanguage], out translation))
            {
                LogDebug("Translation found: '" + translation + "'.");
                return translation;
            }
        }
        else
        {
            if (forceOverrideLanguage)
            {
                if (showDebug) Debug.Log("forceOverrideLanguage -> Exact translation not found for key: '" + key + "'.");
                return tempKey;
            }
            LogDebug("Exact translation not found for key: '" + key + "'.");
            return tempKey;
        }

        // If no translation found, return the key
        return key;
    }
    /// <summary>
    /// Font for quest text: English uses EnglishQuest_Font, both Spanish variants share
    /// Spanish_Font, and languages without a case use Extended_Font. UpdateFontAsset is called
    /// after the assignment on every path.
    /// </summary>
    public void SetFontForThisTextMeshPro_Quest(TextMeshProUGUI textMesh)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = EnglishQuest_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break; 
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }

    /// <summary>
    /// Same mapping as SetFontForThisTextMeshPro_Quest, except that English gets Settings_Font.
    /// </summary>
    public void SetFontForThisTextMeshPro_Settings(TextMeshProUGUI textMesh)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = Settings_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }

    /// <summary>
    /// Same mapping except that English gets English_Font. It is also used for the misc texts and
    /// the three dialog button labels.
    /// </summary>
    public void SetFontForThisTextMeshPro_CharacterCustomization(TextMeshProUGUI textMesh)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = English_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }

    /// <summary>
    /// World-space overload of the settings mapping, for the TextMeshPro components gathered from
    /// SettingsGameObjectRef.
    /// </summary>
    public void SetFontForThisTextMeshPro_Settings(TextMeshPro textMesh)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = Settings_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }
    /// <summary>
    /// Same mapping as the quest version, with EnglishQuest_Font for English; the loader uses it
    /// for the optional cutscene prompt.
    /// </summary>
    public void SetFontForThisTextMeshPro_Normal(TextMeshProUGUI textMesh)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = EnglishQuest_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }
    /// <summary>
    /// Same mapping as the quest version, for the world-space pet hover text.
    /// </summary>
    public void SetFontForThisTextMeshPro_PetHover(TextMeshPro textMesh)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = EnglishQuest_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }
    /// <summary>
    /// Dialog lookup. The key is stripped of angle-bracket tags for matching, but every fallback
    /// returns the original tempKey with its tags intact and resets the dialog to English.
    /// forceOverrideLanguage only skips the first ContainsKey exit; a missing key then reaches the
    /// final else branch with the same result.
    /// </summary>
    public string TRCS(string key, bool forceOverrideLanguage = false)
    {

        if (showDebug) Debug.Log("Searching for translation of key: '" + key + "'.");
        string tempKey = key;
        key = RemoveTextWithinAngleBrackets(key);
        if (showDebug) Debug.Log("Checking translation for key: " + key);
        // Null only if Awake has not run, since the loader assigns the dictionary before its first
        // yield.
        if (translationsCSV == null)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("translationsCSV is not initialized.");
            return tempKey;
        }

        if (!translationsCSV.ContainsKey(key) && !forceOverrideLanguage)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("Key '" + key + "' not found in translationsCSV.");
            return tempKey;
        }
        Dictionary<string, string> translations;
        if (translationsCSV.TryGetValue(key, out translations))
        {
            // The enum number picks the column code; for example, French is 1 and gives "fr".
            string languageKey = LanguageSymbols[(int)currentLanguage];
            if (showDebug) Debug.Log("Key found. Looking for translation in language: " + languageKey + ".");

            string translation;
            if (translations.TryGetValue(languageKey, out translation))
            {
                // An empty cell counts as missing, so an untranslated row shows the source text in
                // the English dialog style instead of a blank line.
                if (string.IsNullOrEmpty(translation))
                {
                    SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
                    if (showDebug) Debug.Log("Translation for '" + key + "' is empty. Returning key as translation.");
                    return tempKey;
                }
                // Applies the current language's dialog font and size cap before the per-language
                // adjustments below.
                SetTranslationLanguage();

                // English text keeps its tags. Other languages pass through I2Utils.RemoveTags and
                // then RemoveInvalidTags. For example, key "<b>Hi</b>" matches row "Hi", and with
                // French the fr cell is returned without the key's <b> markup.
                if (!currentLanguage.Equals(Language.English))
                {
                    translation = I2.Loc.I2Utils.RemoveTags(translation);
                    translation = RemoveInvalidTags(translation);
                }
                // Check if the currentLanguage is Arabic
                if (currentLanguage.Equals(Language.Arabic))
                {
                    TextMeshProUGUI_Dialog.GetComponent<Febucci.UI.TextAnimatorPlayer>().useTypeWriter = false;
                    TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Right;
                    translation = RemoveTextWithinAngleBrackets(translation);
                    translation = FixArabicText(translation);
                    TextMeshProUGUI_Dialog.isRightToLeftText = true;
                    translation = I2.Loc.I2Utils.ReverseText(translation);
                    translation = RemoveInvalidTags(translation);
                }
                else
                {
                    // Any non-Arabic hit clears the right-to-left flag. The alignment stays
                    // whatever an earlier call left, for example Right after an Arabic line.
                    TextMeshProUGUI_Dialog.isRightToLeftText = false;
                }

                if (showDebug) Debug.Log("Translation found: '" + translation + "'.");
                return translation;
            }
            else
            {
                // The row exists but has no column named by the current code, for example when the
                // header lacks "vi"; this falls back the same way as a missing row.
                SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
                if (showDebug) Debug.Log("Translation for '" + key + "' found, but not in " + languageKey + ".");
                return tempKey;
            }
        }
        else
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.Log("Exact translation not found for key: '" + key + "'.");
            return tempKey;
        }
    }
    /// <summary>
    /// Same steps as TRCS, with forceOverrideLanguage defaulting to true; the two give identical
    /// results for the same arguments.
    /// </summary>
    public string T(string key, bool forceOverrideLanguage = true)
    {

        if (showDebug) Debug.Log("Searching for translation of key: '" + key + "'.");
        string tempKey = key;
        key = RemoveTextWithinAngleBrackets(key);
        if (showDebug) Debug.Log("Checking translation for key: " + key);
        if (translationsCSV == null)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("translationsCSV is not initialized.");
            return tempKey;
        }

        if (!translationsCSV.ContainsKey(key) && !forceOverrideLanguage)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("Key '" + key + "' not found in translationsCSV.");
            return tempKey;
        }
        Dictionary<string, string> translations;
        if (translationsCSV.TryGetValue(key, out translations))
        {
            string languageKey = LanguageSymbols[(int)currentLanguage];
            if (showDebug) Debug.Log("Key found. Looking for translation in language: " + languageKey + ".");
            
            string translation;
            if (translations.TryGetValue(languageKey, out translation))
            {
                if (string.IsNullOrEmpty(translation))
                {
                    SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
                    if (showDebug) Debug.Log("Translation for '" + key + "' is empty. Returning key as translation.");
                    return tempKey;
                }
                SetTranslationLanguage();

                if (!currentLanguage.Equals(Language.English))
                {
                    translation = I2.Loc.I2Utils.RemoveTags(translation);
                    translation = RemoveInvalidTags(translation);
                }
                    // Check if the currentLanguage is Arabic
                    if (currentLanguage.Equals(Language.Arabic))
                {
                       TextMeshProUGUI_Dialog.GetComponent<Febucci.UI.TextAnimatorPlayer>().useTypeWriter = false;
                       TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Right;
                   translation = RemoveTextWithinAngleBrackets(translation);
                       translation = FixArabicText(translation);
                    TextMeshProUGUI_Dialog.isRightToLeftText = true;
                    translation = I2.Loc.I2Utils.ReverseText(translation);
                    translation = RemoveInvalidTags(translation);
                }
                   else
                   {
                    TextMeshProUGUI_Dialog.isRightToLeftText = false;
                   }

                if (showDebug) Debug.Log("Translation found: '" + translation + "'.");
                    return translation;
            }
            else
            {
                SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
                if (showDebug) Debug.Log("Translation for '" + key + "' found, but not in " + languageKey + ".");
                return tempKey;
            }
        }
        else
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.Log("Exact translation not found for key: '" + key + "'.");
            return tempKey;
        }
    }
    /// <summary>
    /// Lookup for a UI component. Unlike T(string), English returns before reading the table: the
    /// component gets EnglishAmerican_Font via index 0 and the dialog is reset. A hit sets fonts
    /// through DoTranslationLogic, keeps tags in the returned text, and for Arabic shapes and
    /// line-reverses it. If the row lacks the language column, the final return gives the
    /// tag-stripped key rather than tempKey.
    /// </summary>
    public string T(string key, TextMeshProUGUI textComponent, bool forceOverrideLanguage = true, bool forceAlignment = false, int alignment = 0)
    {
        if (showDebug) Debug.Log("Searching for translation of key: '" + key + "'.");
        if (translationsCSV == null)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("translationsCSV is not initialized.");
            return key;
        }
        string tempKey = key;
        key = RemoveTextWithinAngleBrackets(key);
        if (!translationsCSV.ContainsKey(key) && !forceOverrideLanguage)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("Key '" + key + "' not found in translationsCSV.");
            return tempKey;
        }

        if (currentLanguage.Equals(Language.English))
        {
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            return tempKey;
        }

        // Check if the key exists in the dictionary
        Dictionary<string, string> translationEntry;
        if (translationsCSV.TryGetValue(key, out translationEntry))
        {
            // Check if the translation for the current language exists
            string translation;
            if (translationEntry.TryGetValue(LanguageSymbols[(int)currentLanguage], out translation))
            {
                // forceAlignment and alignment act on TextMeshProUGUI_Dialog, not on
                // textComponent. For Arabic, FixArabicText runs twice: once inside
                // DoTranslationLogic, which leaves the shaped text in the dialog, and once here
                // for the returned value.
                DoTranslationLogic(translation, textComponent, forceAlignment, alignment);
                if (currentLanguage.Equals(Language.Arabic)) translation = FixArabicText(translation);
                LogDebug("Translation found: '" + translation + "'.");
                return translation;
            }
        }
        else
        {
            // With forceOverrideLanguage true, a missing key still gets the current language's
            // fonts and dialog flags, while the original key is returned with its tags.
            if (forceOverrideLanguage)
            {
                DoTranslationLogic(tempKey, textComponent, forceAlignment, alignment);
                if (showDebug) Debug.Log("forceOverrideLanguage -> Exact translation not found for key: '" + key + "'.");
                return tempKey;
            }
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            LogDebug("Exact translation not found for key: '" + key + "'.");
            return tempKey;
        }

        // If no translation found, return the key
        return key;
    }
    /// <summary>
    /// World-space counterpart of the UI overload, with forceOverrideLanguage defaulting to false;
    /// TranslateAllExtra passes true for the settings texts.
    /// </summary>
    public string T(string key, TextMeshPro textComponent, bool forceOverrideLanguage = false, bool forceAlignment = false, int alignment = 0)
    {
        if (showDebug) Debug.Log("Searching for translation of key: '" + key + "'.");
        if (translationsCSV == null)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("translationsCSV is not initialized.");
            return key;
        }
        string tempKey = key;
        key = RemoveTextWithinAngleBrackets(key);
        if (!translationsCSV.ContainsKey(key) && !forceOverrideLanguage)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("Key '" + key + "' not found in translationsCSV.");
            return tempKey;
        }

        if (currentLanguage.Equals(Language.English))
        {
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            return tempKey;
        }

        // Check if the key exists in the dictionary
        Dictionary<string, string> translationEntry;
        if (translationsCSV.TryGetValue(key, out translationEntry))
        {
            // Check if the translation for the current language exists
            string translation;
            if (translationEntry.TryGetValue(LanguageSymbols[(int)currentLanguage], out translation))
            {
                DoTranslationLogic(translation, textComponent, forceAlignment, alignment);
                if (currentLanguage.Equals(Language.Arabic)) translation = FixArabicText(translation);
                LogDebug("Translation found: '" + translation + "'.");
                return translation;
            }
        }
        else
        {
            if (forceOverrideLanguage)
            {
                DoTranslationLogic(tempKey, textComponent, forceAlignment, alignment);
                if (showDebug) Debug.Log("forceOverrideLanguage -> Exact translation not found for key: '" + key + "'.");
                return tempKey;
            }
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            LogDebug("Exact translation not found for key: '" + key + "'.");
            return tempKey;
        }

        // If no translation found, return the key
        return key;
    }

    /// <summary>
    /// Maps lowercase platform language names to the enum; any other string, including different
    /// capitalisation, gives English. The regional pairs are "spanish" and "latam", "portuguese"
    /// and "brazilian", and "schinese" and "tchinese". No name maps to Croatian or UNDEFINED.
    /// </summary>
    public Language GetSteamLanguageEnum(string steamLang)
    {
        switch (steamLang)
        {
            case "english":
                return Language.English;
            case "french":
                return Language.French;
            case "italian":
                return Language.Italian;
            case "german":
                return Language.German;
            case "spanish":
                return Language.SpanishSpain;
            case "arabic":
                return Language.Arabic;
            case "bulgarian":
                return Language.Bulgarian;
            case "czech":
                return Language.Czech;
            case "danish":
                return Language.Danish;
            case "dutch":
                return Language.Dutch;
            case "finnish":
                return Language.Finnish;
            case "greek":
                return Language.Greek;
            case "hungarian":
                return Language.Hungarian;
            case "indonesian":
                return Language.Indonesian;
            case "japanese":
                return Language.Japanese;
            case "korean":
                return Language.Korean;
            case "norwegian":
                return Language.Norwegian;
            case "polish":
                return Language.Polish;
            case "brazilian":
                return Language.PortugueseBrazil;
            case "portuguese":
                return Language.PortuguesePortugal;
            case "romanian":
                return Language.Romanian;
            case "russian":
                return Language.Russian;
            case "schinese":
                return Language.SimplifiedChinese;
            case "latam":
                return Language.SpanishLatinAmerica;
            case "swedish":
                return Language.Swedish;
            case "thai":
                return Language.Thai;
            case "tchinese":
                return Language.TraditionalChinese;
            case "turkish":
                return Language.Turkish;
            case "ukrainian":
                return Language.Ukrainian;
            case "vietnamese":
                return Language.Vietnamese;
            default:
                return Language.English;
        }
    }

    /// <summary>
    /// Works like SetFontForThisTextMeshPro(TextMeshProUGUI, int): the caller passes the language
    /// number and currentLanguage is ignored. 0 gives EnglishAmerican_Font, and numbers outside the
    /// listed cases give Extended_Font.
    /// </summary>
    public void SetFontForThisTextMeshPro_Custom(TextMeshProUGUI tempTextUGUI, int tempLanguageNum)
    {
        TMP_FontAsset fontAsset;
        switch ((Language)tempLanguageNum)
        {
            case Language.English:
                fontAsset = EnglishAmerican_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        tempTextUGUI.font = fontAsset;
        tempTextUGUI.UpdateFontAsset();
    }

    /// <summary>
    /// Skips the table entirely: it returns key unchanged, gives the component the English font and
    /// resets the dialog to English.
    /// </summary>
    public string ForceEnglish_GetTranslation(string key, TextMeshPro tempTextUGUI)
    {
        SetFontForThisTextMeshPro(tempTextUGUI, 0);
        SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
        return key;
    }

    /// <summary>
    /// Differs from T(key, TextMeshPro) in its returns. The null-table case returns the original
    /// key, while the not-found and English exits return the tag-stripped key, and a hit also runs
    /// RemoveInvalidTags on the result. Example: in English, with "Hi" in the table,
    /// "&lt;b&gt;Hi&lt;/b&gt;" returns "Hi".
    /// </summary>
    public string GetTranslationAndSetFont(string key, TextMeshPro textComponent, bool forceOverrideLanguage = false, bool forceAlignment = false, int alignment = 0)
    {
        if (showDebug) Debug.Log("Searching for translation of key: '" + key + "'.");
        if (translationsCSV == null)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("translationsCSV is not initialized.");
            return key;
        }
        string tempKey = key;
        key = RemoveTextWithinAngleBrackets(key);
        if (!translationsCSV.ContainsKey(key) && !forceOverrideLanguage)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("Key '" + key + "' not found in translationsCSV.");
            return key;
        }

        if (currentLanguage.Equals(Language.English))
        {
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            return key;
        }

        // Check if the key exists in the dictionary
        Dictionary<string, string> translationEntry;
        if (translationsCSV.TryGetValue(key, out translationEntry))
        {
            // Check if the translation for the current language exists
            string translation;
            if (translationEntry.TryGetValue(LanguageSymbols[(int)currentLanguage], out translation))
            {
                DoTranslationLogic(translation, textComponent, forceAlignment, alignment);
                if (currentLanguage.Equals(Language.Arabic)) translation = FixArabicText(translation);
                translation = RemoveInvalidTags(translation);
                LogDebug("Translation found: '" + translation + "'.");
                return translation;
            }
        }
        else
        {
            // forceOverrideLanguage true keeps the target-language fonts even though the text
            // stays in the source language.
            if (forceOverrideLanguage)
            {
                DoTranslationLogic(tempKey, textComponent, forceAlignment, alignment);
                if (showDebug) Debug.Log("forceOverrideLanguage -> Exact translation not found for key: '" + key + "'.");
                return tempKey;
            }
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            LogDebug("Exact translation not found for key: '" + key + "'.");
            return tempKey;
        }

        // If no translation found, return the key
        return key;
    }
    /// <summary>
    /// UI counterpart of the overload above, with the same return rules.
    /// </summary>
    public string GetTranslationAndSetFont(string key, TextMeshProUGUI textComponent, bool forceOverrideLanguage = false, bool forceAlignment = false, int alignment = 0)
    {
        if (showDebug) Debug.Log("Searching for translation of key: '" + key + "'.");
        if (translationsCSV == null)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("translationsCSV is not initialized.");
            return key;
        }
        string tempKey = key;
        key = RemoveTextWithinAngleBrackets(key);
        if (!translationsCSV.ContainsKey(key) && !forceOverrideLanguage)
        {
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            if (showDebug) Debug.LogError("Key '" + key + "' not found in translationsCSV.");
            return key;
        }

        if (currentLanguage.Equals(Language.English))
        {
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            return key;
        }

        // Check if the key exists in the dictionary
        Dictionary<string, string> translationEntry;
        if (translationsCSV.TryGetValue(key, out translationEntry))
        {
            // Check if the translation for the current language exists
            string translation;
            if (translationEntry.TryGetValue(LanguageSymbols[(int)currentLanguage], out translation))
            {
                DoTranslationLogic(translation, textComponent, forceAlignment, alignment);
                if (currentLanguage.Equals(Language.Arabic)) translation = FixArabicText(translation);
                translation = RemoveInvalidTags(translation);
                LogDebug("Translation found: '" + translation + "'.");
                return translation;
            }
        }
        else
        {
            if (forceOverrideLanguage)
            {
                DoTranslationLogic(tempKey, textComponent, forceAlignment, alignment);
                if (showDebug) Debug.Log("forceOverrideLanguage -> Exact translation not found for key: '" + key + "'.");
                return tempKey;
            }
            SetFontForThisTextMeshPro(textComponent, 0);
            SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog();
            LogDebug("Exact translation not found for key: '" + key + "'.");
            return tempKey;
        }

        // If no translation found, return the key
        return key;
    }
    /// <summary>
    /// Removes every span from '&lt;' to the next '&gt;', whether it is markup or not.
    /// "&lt;color=red&gt;Hi&lt;/color&gt;" gives "Hi", and "a &lt; b &gt; c" gives "a  c". A '&lt;'
    /// with no later '&gt;' is kept. Null input makes Regex.Replace throw ArgumentNullException.
    /// </summary>
    public static string RemoveTextWithinAngleBrackets(string input)
    {
        string pattern = @"<[^>]*>"; // This regex matches anything enclosed in < ... >
        return Regex.Replace(input, pattern, string.Empty); // Replaces all matches with an empty string
    }
    /// <summary>
    /// Picks a font from an explicit language number instead of currentLanguage. Callers pass 0 to
    /// force English (EnglishAmerican_Font), or DoTranslationLogic passes (int)currentLanguage.
    /// </summary>
    public void SetFontForThisTextMeshPro(TextMeshPro textMesh, int tempLanguageNum)
    {
        TMP_FontAsset fontAsset;
        switch ((Language)tempLanguageNum)
        {
            case Language.English:
                fontAsset = EnglishAmerican_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }

    /// <summary>
    /// UI counterpart with the same mapping.
    /// </summary>
    public void SetFontForThisTextMeshPro(TextMeshProUGUI textMesh, int tempLanguageNum)
    {
        TMP_FontAsset fontAsset;
        switch ((Language)tempLanguageNum)
        {
            case Language.English:
                fontAsset = EnglishAmerican_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
             
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }

    /// <summary>
    /// Returns the same array instance, so a caller writing into it changes the column codes used
    /// by every lookup.
    /// </summary>
    public string[] Return_LanguageSymbols(){
        return LanguageSymbols;
    }

    /// <summary>
    /// Trims the phrase and stages it once. It is skipped if translationsCSV already has it as an
    /// exact key or it is already staged. The new entry maps every Language enum name to an empty
    /// string. translationsCSV must not be null.
    /// </summary>
    public void AddTranslationIfNotExists(string text)
    {
        string cleanText = text.Trim();
        if (!translationsCSV.ContainsKey(cleanText) && !newTranslations.ContainsKey(cleanText))
        {
            var translationEntry = new Dictionary<string, string>();
            foreach (var langName in System.Enum.GetNames(typeof(Language)))
            {
                translationEntry[langName] = "";
            }
            newTranslations[cleanText] = translationEntry;
        }
    }

    /// <summary>
    /// Picks a font from currentLanguage, plus a size cap: 40 for English and 50 for every other
    /// language, since both branches below set 50. Used for the dialog via SetTranslationLanguage
    /// and for ArrayOfTextMeshProUGUI_ToSetWhenChangingFont.
    /// </summary>
    public void SetFontForThisTextMeshPro(TextMeshProUGUI tempTextUGUI)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = EnglishAmerican_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        tempTextUGUI.font = fontAsset;
        if (currentLanguage.Equals(Language.English))
        {
            tempTextUGUI.fontSizeMax = 40;
        }
        else if (currentLanguage.Equals(Language.SimplifiedChinese) || currentLanguage.Equals(Language.TraditionalChinese) || currentLanguage.Equals(Language.Japanese))
        {
            tempTextUGUI.fontSizeMax = 50;
        }
        else
        {
            tempTextUGUI.fontSizeMax = 50;
        }
        tempTextUGUI.UpdateFontAsset();
    }
    /// <summary>
    /// Gives the dialog the current language's font and size cap; alignment, right-to-left and
    /// typewriter flags are left as they are.
    /// </summary>
    public void SetTranslationLanguage()
    {
        SetFontForThisTextMeshPro(TextMeshProUGUI_Dialog);
    }
    /// <summary>
    /// Called on every lookup miss, so an untranslated line shows in English style even while
    /// another language is selected: typewriter on, left alignment, English_Font with a 40 cap,
    /// left-to-right. English_Font is not the EnglishAmerican_Font that SetTranslationLanguage
    /// gives English.
    /// </summary>
    public void SetTranslationLanguage_SetToEnglishTemporarilyForMissingDialog()
    {
        TextMeshProUGUI_Dialog.GetComponent<Febucci.UI.TextAnimatorPlayer>().useTypeWriter = true;
        TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Left;
        TextMeshProUGUI_Dialog.font = English_Font;
        TextMeshProUGUI_Dialog.fontSizeMax = 40;
        TextMeshProUGUI_Dialog.isRightToLeftText = false;
        TextMeshProUGUI_Dialog.UpdateFontAsset();
    }
    /// <summary>
    /// Unity calls OnValidate in the editor when the script loads or an Inspector value changes, so
    /// editing currentLanguage there re-applies the dialog font. TextMeshProUGUI_Dialog must be
    /// assigned for this to succeed.
    /// </summary>
    void OnValidate()
    {
        SetTranslationLanguage();
    }
    /// <summary>
    /// Quotes a field only when it contains a comma, a quote or '\n', doubling inner quotes: a"b
    /// becomes "a""b", while plain text passes unchanged.
    /// </summary>
    private string EscapeCsvField(string field)
    {
        if (field.Contains(",") || field.Contains("\"") || field.Contains("\n"))
        {
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }
        return field;
    }

    /// <summary>
    /// Reverses line order for right-to-left display: "L1\nL2\nL3" becomes "L3\nL2\nL1". The text
    /// is first written into TextMeshProUGUI_Dialog.text and read back, which leaves it displayed
    /// there.
    /// </summary>
    private string FormatArabicText(string text)
    {
        // Split text into lines
        TextMeshProUGUI_Dialog.text = text;
        string[] lines = TextMeshProUGUI_Dialog.text.Split('\n');

        // Reverse the order of lines
        Array.Reverse(lines);

        // Rejoin the lines with the newline character
        return string.Join("\n", lines);
    }
    /// <summary>
    /// Re-translates five groups of components from their snapshot strings, so it always starts
    /// from source text rather than the current translation. The counter pairs component i with
    /// string i, so each string array must be at least as long as its component array. After T sets
    /// a font, the settings mapping (settings, tutorial) or the customization mapping
    /// (customization, misc) replaces it.
    /// </summary>
    void TranslateAllExtra()
    {
        int counter = 0;
        foreach (TextMeshPro text in tmpComponents_Settings)
        {
            text.text = T(settingsText[counter], text, true);
            SetFontForThisTextMeshPro_Settings(text);
            counter++;
        }
        counter = 0;
        
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_Settings)
        {
            text.text = T(settingsTextUGUI[counter], text);
            SetFontForThisTextMeshPro_Settings(text);
            counter++;
        }

        counter = 0;
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_TutorialReplay)
        {
            text.text = T(settingsTextUGUI_TutorialReplay[counter], text);
            SetFontForThisTextMeshPro_Settings(text);
            counter++;
        }

        counter = 0;
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_CharacterCustomization)
        {
            text.text = T(settingsTextUGUI_CharacterCustomization[counter], text);
            SetFontForThisTextMeshPro_CharacterCustomization(text);
            counter++;
        }

        counter = 0;
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_Misc)
        {
            text.text = T(settingsTextUGUI_Misc[counter], text);
            SetFontForThisTextMeshPro_CharacterCustomization(text);
            counter++;
        }
    }

    /// <summary>
    /// Snapshots each component's current text as its source key. It must run while the components
    /// still show source text; if it ran after a translation, the translated text would become the
    /// key that later language changes look up.
    /// </summary>
    void SaveEnglishStringsForExtra()
    {
        settingsText = new string[tmpComponents_Settings.Length];
        int j = 0;
        foreach (TextMeshPro text in tmpComponents_Settings)
        {
            settingsText[j] = text.text;
            j++;
        }

        settingsTextUGUI = new string[tmpComponentsUGUI_Settings.Length];
        j = 0;
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_Settings)
        {
            settingsTextUGUI[j] = text.text;
            j++;
        }

        settingsTextUGUI_TutorialReplay = new string[tmpComponentsUGUI_TutorialReplay.Length];
        j = 0;
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_TutorialReplay)
        {
            settingsTextUGUI_TutorialReplay[j] = text.text;
            j++;
        }

        settingsTextUGUI_CharacterCustomization = new string[tmpComponentsUGUI_CharacterCustomization.Length];
        j = 0;
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_CharacterCustomization)
        {
            settingsTextUGUI_CharacterCustomization[j] = text.text;
            j++;
        }

        settingsTextUGUI_Misc = new string[tmpComponentsUGUI_Misc.Length];
        j = 0;
        foreach (TextMeshProUGUI text in tmpComponentsUGUI_Misc)
        {
            settingsTextUGUI_Misc[j] = text.text;
            j++;
        }
    }

    /// <summary>
    /// Final step of the loader: the same sequence that Button_SetTranslationLanguage runs after a
    /// manual switch.
    /// </summary>
    void FunctionForLoadingWaitToTranslate()
    {
        SetTranslationLanguage();
        for (int i = 0; i < ArrayOfTextMeshProUGUI_ToSetWhenChangingFont.Length; i++)
        {
            SetFontForThisTextMeshPro(ArrayOfTextMeshProUGUI_ToSetWhenChangingFont[i]);
        }
        SetQuestTextFont();
        TranslateAllExtra();
        inv.Set_NewVersionForUpdates();
    }
    /// <summary>
    /// Splits one CSV line into fields. Each match is an optional leading comma followed by either
    /// a quoted field, which may hold commas and doubled quotes, or a run of non-commas. Examples:
    /// "a,,b" gives a, empty and b; a line "x,y",z gives x,y and z; "a," gives a and empty. Empty
    /// input yields one empty field.
    /// </summary>
    private List<string> ParseCSVLine(string line)
    {
        var columns = new List<string>();
        var pattern = @"(?:^|,)(""(?:[^""]+|"""")*""|[^,]*)";
        var regex = new Regex(pattern, RegexOptions.Compiled);
        var matches = regex.Matches(line);

        foreach (Match match in matches)
        {
            // Every match after the first begins with the separating comma, which is dropped here.
            string value = match.Value.StartsWith(",") ? match.Value.Substring(1) : match.Value;

            // Only a field that both starts and ends with a quote is unquoted; a field such as a"b
            // keeps its characters as written.
            if (value.StartsWith("\"") && value.EndsWith("\""))
            {
                // Remove first and last character and replace double double quotes with a single one
                value = value.Substring(1, value.Length - 2).Replace("\"\"", "\"");
            }

            columns.Add(value);
        }
        return columns;
    }
    /// <summary>
    /// Appends one row per staged phrase: the key first, then a cell per enum name in GetNames
    /// order, all escaped. It then merges the staged entries into translationsCSV and clears the
    /// stage. File.AppendText creates the file if it is missing. Merged entries hold only empty
    /// strings keyed by enum names, not by LanguageSymbols codes.
    /// </summary>
    void SaveTranslationsCSV()
    {
        if (newTranslations.Count > 0)
        {
            using (StreamWriter writer = File.AppendText((translationsFilePath)))
            {
                foreach (var entry in newTranslations)
                {
                    string key = EscapeCsvField(entry.Key);
                    var translation = entry.Value;
                    var values = new List<string> { key };
                    foreach (var langName in System.Enum.GetNames(typeof(Language)))
                    {
                        values.Add(EscapeCsvField(translation.GetValueOrDefault(langName, "")));
                    }
                    writer.WriteLine(string.Join(",", values));
                }
            }
            foreach (var entry in newTranslations)
            {
                translationsCSV[entry.Key] = entry.Value;
            }
            newTranslations.Clear();
        }
    }
    /// <summary>
    /// Lays out two quest panels, children 0 and 1 of referenceToQuestDisplayParent. In each, child
    /// 0 holds groups at indices 0, 2, 4 and 6, each with header, subheader and main text at
    /// children 0, 1 and 2. The hierarchy must have exactly this shape or GetChild and GetComponent
    /// fail. Sizes are set first, then the quest font, then further labels are translated.
    /// </summary>
    void SetQuestTextFont()
    {
        Debug.Log("SetQuestTextFont()");
        GameObject goTemp = inv.referenceToQuestDisplayParent.transform.GetChild(0).gameObject;
        if (currentLanguage.Equals(TranslationManager.Language.English))
        {
            // English: every text gets 10 + 0 = 10.
            float sizeDiff = 10;
            float diffToHeader = 0;
            float diffToSubHeader = 0;
            float diffToMain = 0;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;

        }
        else
        {
            // Other languages: header 8 + 0 = 8, subheader and main 8 - 1 = 7.
            float sizeDiff = 8;
            float diffToHeader = 0;
            float diffToSubHeader = -1;
            float diffToMain = -1;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
        }
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>());

        // Second panel, with the same layout and sizes as the first.
        goTemp = inv.referenceToQuestDisplayParent.transform.GetChild(1).gameObject;
        if (currentLanguage.Equals(TranslationManager.Language.English))
        {
            float sizeDiff = 10;
            float diffToHeader = 0;
            float diffToSubHeader = 0;
            float diffToMain = 0;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
        }
        else
        {
            float sizeDiff = 8;
            float diffToHeader = 0;
            float diffToSubHeader = -1;
            float diffToMain = -1;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToSubHeader;
            goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>().fontSize = sizeDiff + diffToMain;
        }
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_Quest(goTemp.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
        // Any exception from this assignment is swallowed, so the remaining labels are still
        // handled.
        try
        {
            inv.CookingIngredientsHeaderTextRef.text = inv.TRRef.T("Ingredients", inv.CookingIngredientsHeaderTextRef, false);
        }
        catch { }

        Set_ArrayOfTextMeshProUGUI_Furniture();
        SetFontForThisTextMeshPro_PetHover(PetHoverTextRef.GetComponent<TextMeshPro>());
        SetFontForThisTextMeshPro_CharacterCustomization(NextDialogCustomTextRef.GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_CharacterCustomization(CloseDialogCustomTextRef.GetComponent<TextMeshProUGUI>());
        SetFontForThisTextMeshPro_CharacterCustomization(CloseKeyboardCustomTextRef.GetComponent<TextMeshProUGUI>());
        // Each label's current text is the key, so this translates only while the label still
        // shows a phrase present in the table. A miss keeps the text and resets the dialog to
        // English.
        NextDialogCustomTextRef.text = inv.TRRef.T(NextDialogCustomTextRef.text, false);
        CloseDialogCustomTextRef.text = inv.TRRef.T(CloseDialogCustomTextRef.text, false);
        CloseKeyboardCustomTextRef.text = inv.TRRef.T(CloseKeyboardCustomTextRef.text, false);
        // Resets the name field when the player has no name, still has the English prompt, or the
        // field shows the prompt's translation; a real name is left alone. The reset forces centre
        // alignment (1), which applies to the dialog, and then the settings font is applied to the
        // field.
        if (inv.PlayerName.Equals("") || inv.PlayerName.Equals("What's your name?") || inv.PlayerName_Ref.text.Equals(GetTranslation_Quest_NoFont("What's your name?", inv.PlayerName_Ref)))
        {
            inv.PlayerName_Ref.text = T("What's your name?", inv.PlayerName_Ref, true, true, 1);
            SetFontForThisTextMeshPro_Settings(inv.PlayerName_Ref);
        }
    }
    /// <summary>
    /// Applies styling for a found translation: the dialog font and size cap, the component's font
    /// for the current language, and the Arabic or non-Arabic dialog flags. The shaped Arabic text
    /// is assigned only to the local parameter, so its lasting effect is the copy FixArabicText
    /// writes into the dialog.
    /// </summary>
    private void DoTranslationLogic(string translation, TextMeshPro textMesh, bool forceAlignment = false, int alignment = 0)
    {
        SetTranslationLanguage();
        SetFontForThisTextMeshPro(textMesh, (int)currentLanguage);
        if (currentLanguage.Equals(TranslationManager.Language.Arabic))
        {
            TextMeshProUGUI_Dialog.GetComponent<Febucci.UI.TextAnimatorPlayer>().useTypeWriter = false;
            TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Right;
            translation = FixArabicText(translation);
            TextMeshProUGUI_Dialog.isRightToLeftText = true;
        }
        else
        {
            TextMeshProUGUI_Dialog.isRightToLeftText = false;
        }

        // Forced alignment goes to TextMeshProUGUI_Dialog: 0 is left, 1 centre, 2 right. Any other
        // number keeps the alignment set above.
        if (forceAlignment)
        {
            if (alignment == 0)
            {
                TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Left;
                return;
            }
            else if (alignment == 1)
            {
                TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Center;
                return;
            }
            else if (alignment == 2)
            {
                TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Right;
                return;
            }
        }
    }
    /// <summary>
    /// UI counterpart with identical steps.
    /// </summary>
    private void DoTranslationLogic(string translation, TextMeshProUGUI textMesh, bool forceAlignment = false, int alignment = 0)
    {
        SetTranslationLanguage();
        SetFontForThisTextMeshPro(textMesh, (int)currentLanguage);
        if (currentLanguage.Equals(TranslationManager.Language.Arabic))
        {
            TextMeshProUGUI_Dialog.GetComponent<Febucci.UI.TextAnimatorPlayer>().useTypeWriter = false;
            TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Right;
            translation = FixArabicText(translation);
            TextMeshProUGUI_Dialog.isRightToLeftText = true;
        }
        else
        {
            TextMeshProUGUI_Dialog.isRightToLeftText = false;
        }

        if (forceAlignment)
        {
            if (alignment == 0)
            {
                TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Left;
                return;
            }
            else if (alignment == 1)
            {
                TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Center;
                return;
            }
            else if (alignment == 2)
            {
                TextMeshProUGUI_Dialog.horizontalAlignment = HorizontalAlignmentOptions.Right;
                return;
            }
        }
    }
    private void LogDebug(string message)
    {
        if (showDebug)
        {
            Debug.Log(message);
        }
    }
    /// <summary>
    /// World-space counterpart of SetFontForThisTextMeshPro_Normal.
    /// </summary>
    public void SetFontForThisTextMeshPro_Normal(TextMeshPro textMesh)
    {
        TMP_FontAsset fontAsset;
        switch (currentLanguage)
        {
            case Language.English:
                fontAsset = EnglishQuest_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        textMesh.font = fontAsset;
        textMesh.UpdateFontAsset();
    }
    private IEnumerator ExtractAndAddDialoguesCoroutine()
    {
        if (showDebug) Debug.Log("Coroutine started: ExtractAndAddDialoguesCoroutine");
        if (showDebug) Debug.Log("Waiting 1 second...");
        yield return new WaitForSeconds(1);

        if (showDebug) Debug.Log("Loading existing translations...");
        translationsCSV = new Dictionary<string, Dictionary<string, string>>();
        yield return new WaitForSeconds(1);

        if (showDebug) Debug.Log("Extracting dialogues from text file...");
        if (showDebug) Debug.Log("Coroutine completed: ExtractAndAddDialoguesCoroutine");
        yield return null;
    }
    /// <summary>
    /// Creates or overwrites filePath with a "Text" header and one quoted line per element, in
    /// array order.
    /// </summary>
    public void ExportTMPTextsToCSV(TMP_Text[] tmpTexts, string filePath)
    {
        using (StreamWriter sw = new StreamWriter(filePath))
        {
            // Write a CSV header
            sw.WriteLine("Text");

            foreach (var tmpText in tmpTexts)
            {
                sw.WriteLine("\"" + tmpText.text + "\""); // Wrap text in quotes to handle potential commas in the text
            }
        }
        UnityEngine.Debug.Log("Exported TMP_Texts to CSV at " + filePath);
    }
    /// <summary>
    /// Unlike GetAllTMPComponents, returns both world-space and UI text through TMP_Text and keeps
    /// objects whose names start with "NO".
    /// </summary>
    private TMP_Text[] GetAllTMPComponents2(GameObject root)
    {
        return root.GetComponentsInChildren<TMP_Text>(true);
    }
    /// <summary>
    /// Same mapping as SetFontForThisTextMeshPro_Custom, from an explicit language number.
    /// </summary>
    public void SetFontForThisTextMeshPro_CustomNormalTM(TextMeshProUGUI tempTextUGUI, int tempLanguageNum)
    {
        TMP_FontAsset fontAsset;
        switch ((Language)tempLanguageNum)
        {
            case Language.English:
                fontAsset = EnglishAmerican_Font;
                break;
            case Language.SpanishSpain:
            case Language.SpanishLatinAmerica:
                fontAsset = Spanish_Font;
                break;
            case Language.French:
                fontAsset = French_Font;
                break;
            case Language.German:
                fontAsset = German_Font;
                break;
            case Language.Russian:
                fontAsset = Russian_Font;
                break;
            case Language.Ukrainian:
                fontAsset = Ukrainian_Font;
                break;
            case Language.SimplifiedChinese:
                fontAsset = Chinese_Font;
                break;
            case Language.TraditionalChinese:
                fontAsset = TraditionalChinese_Font;
                break;
            case Language.Japanese:
                fontAsset = Japanese_Font;
                break;
            case Language.Arabic:
                fontAsset = Arabic_Font;
                break;
            case Language.Thai:
                fontAsset = Thai_Font;
                break;
            case Language.Korean:
                fontAsset = Korean_Font;
                break;
            default:
                fontAsset = Extended_Font;
                break;
        }
        tempTextUGUI.font = fontAsset;
        tempTextUGUI.UpdateFontAsset();
    }
    /// <summary>
    /// Collects every double-quoted literal in a text file, allowing backslash escapes inside,
    /// which are kept as written. For example, a file containing say("Hi &lt;b&gt;there&lt;/b&gt;")
    /// stages "Hi there". Each phrase is trimmed and tag-stripped, empty ones are dropped, and one
    /// save runs after the whole file.
    /// </summary>
    void ExtractAndAddDialogues(string filePath)
    {
        string text = File.ReadAllText(filePath);
        Regex regex = new Regex(@"""([^""\\]*(?:\\.[^""\\]*)*)""", RegexOptions.Singleline);
        foreach (Match match in regex.Matches(text))
        {
            string phrase = match.Groups[1].Value.Trim();
            phrase = RemoveTextWithinAngleBrackets(phrase);
            if (!string.IsNullOrEmpty(phrase))
            {
                AddTranslationIfNotExists(phrase);
            }
        }
        SaveTranslationsCSV(); // Save after processing all new entries
    }
    /// <summary>
    /// Overwrites the file with a header of "Key" plus the escaped LanguageSymbols codes, such as
    /// Key,en,fr,it, followed by a newline, in UTF-8.
    /// </summary>
    void CreateNewCSVFileWithHeaders()
    {
        var languages = LanguageSymbols;
        var headers = "Key," + string.Join(",", languages.Select(EscapeCsvField));

        File.WriteAllText(translationsFilePath, headers + Environment.NewLine, Encoding.UTF8);
        if (showDebug) Debug.Log("New CSV file created with headers.");
    }
    /// <summary>
    /// Frame-spread variant of SaveTranslationsCSV. It builds one line per staged entry, yielding a
    /// frame after each, then appends all lines in one write, merges them into translationsCSV and
    /// clears the stage. newTranslations must not change while it runs, because its enumeration
    /// spans frames and a modified Dictionary makes the enumerator throw.
    /// </summary>
    private IEnumerator SaveTranslationsCSVCoroutine()
    {
        if (newTranslations.Count > 0)
        {
            var allLines = new System.Text.StringBuilder(); // Using StringBuilder for potentially large strings
            foreach (var entry in newTranslations)
            {
                string key = EscapeCsvField(entry.Key);
                var translation = entry.Value;
                var values = new List<string> { key };
                foreach (var langName in System.Enum.GetNames(typeof(Language)))
                {
                    values.Add(EscapeCsvField(translation.GetValueOrDefault(langName, "")));
                }

                string line = string.Join(",", values);
                allLines.AppendLine(line);

                // Yield control back to Unity to allow the rest of the game to run
                yield return null;
                if (showDebug) Debug.Log("Processed translation for key: " + key);
            }

            using (StreamWriter writer = File.AppendText(translationsFilePath))
            {
                writer.Write(allLines.ToString());
            }

            foreach (var entry in newTranslations)
            {
                translationsCSV[entry.Key] = entry.Value;
            }
            newTranslations.Clear();

            if (showDebug) Debug.Log("Translations successfully saved to CSV.");
        }
        else
        {
            if(showDebug) Debug.Log("No new translations to save.");
        }
    }

    /// <summary>
    /// Overwrites the file with a header of "Key" plus every enum name, Croatian and UNDEFINED
    /// included, with no line ending after it.
    /// </summary>
    void CreateNewCSVFile()
    {
        var languages = System.Enum.GetNames(typeof(Language));
        var headers = "Key," + string.Join(",", languages);

        File.WriteAllText(translationsFilePath, headers, Encoding.UTF8);
    }

    /// <summary>
    /// Removes data rows whose first field is empty or whitespace, walking backwards so RemoveAt
    /// never shifts a row not yet checked; row 0 is never examined or removed. ReadAllLines splits
    /// on any line break, so the parts of a multi-line quoted cell are judged as separate rows. The
    /// file is rewritten only when something was removed.
    /// </summary>
    void CleanCSVRows(string filePath)
    {
        if (!File.Exists(filePath))
        {
            if (showDebug) Debug.LogError("CSV file not found: " + filePath);
            return;
        }

        var lines = File.ReadAllLines(filePath, Encoding.UTF8).ToList();
        bool anyRowRemoved = false;

        for (int i = lines.Count - 1; i >= 1; i--)
        {
            var values = ParseCSVLine(lines[i]);
            string key = values.FirstOrDefault()?.Trim();
            if (string.IsNullOrEmpty(key))
            {
                lines.RemoveAt(i);
                anyRowRemoved = true;
            }
        }

        if (anyRowRemoved)
        {
            File.WriteAllLines(filePath, lines, Encoding.UTF8);
            if (showDebug) Debug.Log("CSV file cleaned and updated.");
        }
        else
        {
            if (showDebug) Debug.Log("No changes made to the CSV file.");
        }
    }

    /// <summary>
    /// Compares every row's field count with the header's and logs each mismatch with its array
    /// index, where 1 is the first data row. Results appear only under showDebug, and the method
    /// returns nothing.
    /// </summary>
    void ValidateCSV(string filePath)
    {
        if (!File.Exists(filePath))
        {
            if (showDebug) Debug.LogError("CSV file not found: " + filePath);
            return;
        }

        var lines = File.ReadAllLines(filePath);

        if (lines.Length == 0)
        {
            if (showDebug) Debug.LogError("CSV file is empty.");
            return;
        }

        var headerValues = ParseCSVLine(lines[0]);
        int expectedColumnCount = headerValues.Count;
        bool validationPassed = true;

        for (int i = 1; i < lines.Length; i++)
        {
            var values = ParseCSVLine(lines[i]);
            if (values.Count != expectedColumnCount)
            {
                if (showDebug) Debug.LogError($"Incorrect number of columns in line {i}: {lines[i]}");
                validationPassed = false;
            }
        }

        if (validationPassed)
        {
            if (showDebug) Debug.Log("CSV validation passed.");
        }
        else
        {
            if (showDebug) Debug.LogError("CSV validation failed.");
        }
    }
}
