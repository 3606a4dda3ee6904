using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Builds and resolves JSON save and settings paths. Save files are named
/// persistentDataPath/&lt;SKU prefix&gt;&lt;data name&gt;_&lt;slot&gt;.json. For example, Full,
/// Inventory and slot 3 give ".../FullInventory_3.json".
/// </summary>
public static class CornucopiaFileManager
{
    public static readonly string LEGACY_GRAPHIC_SETTINGS_FILE;

    public static readonly string LEGACY_GAME_SETTINGS_FILE;

    public static readonly string LEGACY_SETTINGS_FILE;

    public static readonly int SAVE_SLOT_LIMIT;

    public static readonly string DATA_GLOBALGAMEINFORMATION;

    public static readonly string DATA_INVENTORY;

    public static readonly string DATA_SHIPPINGBIN;

    public static readonly string DATA_INVENTORYFRIDGE;

    public static readonly string DATA_INVENTORYSTORAGEBIN;

    public static readonly string DATA_CARDOBJECTS;

    public static readonly string DATA_CALENDAROBJECTS;

    public static readonly string DATA_RECIPEOBJECTS;

    public static readonly string DATA_NPCLOCATIONOBJECTS;

    public static readonly string DATA_COOKINGSTOVEOBJECTS;

    public static readonly string DATA_COOKINGSTOVESLOTOBJECTS;

    public static readonly string DATA_BAITSLOTOBJECTS;

    public static readonly string DATA_GLOBALGAMEINFORMATIONACROSSENTIREGAMEONTITLESCREEN;



    #region Legacy Support

    /// <summary>
    /// Loads data from the desired path using a 'best effort' approach.
    /// This is most likely to be used in settings files, however in no way should D2. or D3's data be loaded using this.
    /// </summary>
    /// <param name="path">Path to the file to load from.</param>
    /// <param name="outLoadedFile">The loaded data. Can return null.</param>
    /// <typeparam name="T">The type of settings entry file.</typeparam>
    /// <returns>boolean indicating if the request was succesful.</returns>
    [System.Obsolete("LEGACY: Do not use this method.")]
    public static bool LoadDataFromArbitraryPath<T>(string path, out T outLoadedFile)
    {
        // Parse errors from JsonUtility are not caught here and go to the caller. False means only
        // that the file is missing.
        if (File.Exists(path))
        {
            string dataAsJson = File.ReadAllText(path);
            outLoadedFile = JsonUtility.FromJson<T>(dataAsJson);
            return true;
        }

        outLoadedFile = default(T);
        return false;
    }

    #endregion


    /// <summary>
    /// Loads data from an air quote safe path. CornucopiaFileManager handles this for us. We should never touch the paths directly.
    /// </summary>
    /// <param name="dataType">The type of dataset to load.</param>
    /// <param name="outLoadedFile">The data that is loaded. Can be null.</param>
    /// <typeparam name="T">The of data in question.</typeparam>
    /// <returns>Boolean indicating if the request was succesful.</returns>
    public static bool LoadData<T>(CornucopiaDataType dataType, out T outLoadedFile)
    {
        // This throws FileNotFoundException for any data type outside the three settings types, so
        // it never returns false for those.
        string FilePath = GetDataFilePath(dataType);
        if (System.IO.File.Exists(FilePath))
        {
            Cornucopia.Log(LogType.Log, string.Format("Load File: {0}", FilePath));
            string dataAsJson = File.ReadAllText(FilePath);
            // Unlike LoadSaveGameData, malformed JSON here throws to the caller instead of
            // returning false.
            outLoadedFile = JsonUtility.FromJson<T>(dataAsJson);
            return true;
        }

        Cornucopia.Log(LogType.Log, $"Could not load file: {FilePath}");
        outLoadedFile = default(T);
        return false;
    }



    /// <summary>
    /// Loads the save game data.
    /// </summary>
    /// <param name="skuType">The sku type to target.</param>
    /// <param name="gameDataType">Game data type.</param>
    /// <param name="saveFileNumber">Save file number.</param>
    /// <param name="outData">Out data.</param>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public static bool LoadSaveGameData<T>(ProductSKUType skuType, string gameDataType, string saveFileNumber, out T outData)
    {
        // PREFIXMAP has no entry for Undefined, so that SKU makes this indexer throw
        // KeyNotFoundException.
        string path = Application.persistentDataPath + "/" + PREFIXMAP[skuType] + gameDataType + "_" + saveFileNumber + ".json";

        //if the file exists, load it
        if (File.Exists(path))
        {
            Cornucopia.Log(LogType.Log, string.Format("LOAD - Global Game INFO: {0}", path));
            string dataAsJson = File.ReadAllText(path);

            try
            {
                outData = JsonUtility.FromJson<T>(dataAsJson);
            }
            catch (System.Exception Ex)
            {
                DebugUtility.LogException("Can't be parsed", Ex);
                outData = default(T);
                return false;
            }

            return true;
        }

        outData = default(T);
        return false;
    }




    #region Legacy Methods

    /// <summary>
    /// Legacy: This will overwrite a file at the given path with the data provided. If createIfNotExist is set to true; 
    /// the specified file will be created if it does not exist.
    /// </summary>
    /// <param name="path">The destination path for the game data. This path will be overwritten with the newly fed data.</param>
    /// <param name="gameData">The specific dataset to write to the specified file.</param>
    /// <param name="createIfNotExist">If true, we will create the file if it does not exist.</param>
    /// <typeparam name="T">The type of data to serialize.</typeparam>
    /// <returns>Boolean indicating if the save was successful.</returns>
    public static bool SaveDataForBatchIfNeeded<T>(string path, T gameData, bool createIfNotExist = true)
    {
        string gameDataAsJson = JsonUtility.ToJson(gameData);

        // Logged as an error on every call, even though the write below still happens.
        Cornucopia.Log(LogType.Error, "Deprecated method! We must remove the use of this!", LogOption.None);

        if (!File.Exists(path))
        {
            if (createIfNotExist)
            {
                // Close releases the handle returned by File.Create, so WriteAllText can open the
                // file next.
                File.Create(path).Close();
            }
        }

        if (File.Exists(path))
        {
            Cornucopia.Log(LogType.Log, $"Write Path: {path}, Length: {gameDataAsJson.Length}");
            File.WriteAllText(path, gameDataAsJson);
            return true;
        }

        Cornucopia.Log(LogType.Warning, string.Format("Target file path {0} does not exist!", path));
        return false;
    }

    #endregion Legacy Methods



    /// <summary>
    /// Save Data about the game that is useful for settings, determining very choice minutia.
    /// </summary>
    public static bool SaveData<T>(CornucopiaDataType dataType, T gameData, bool createIfNotExist = true)
    {
        string gameDataAsJson = JsonUtility.ToJson(gameData);

        string FilePath = GetDataFilePath(dataType);
        // With createIfNotExist false, a missing file stays missing and the method returns false
        // without writing.
        if (!File.Exists(FilePath))
        {
            if (createIfNotExist)
            {
                File.Create(FilePath).Close();
            }
        }

        if (File.Exists(FilePath))
        {
            Cornucopia.Log(LogType.Log, $"Write Path: {FilePath}");
            File.WriteAllText(FilePath, gameDataAsJson);
            return true;
        }

        Cornucopia.Log(LogType.Warning, string.Format("Target file path {0} does not exist!", FilePath));
        return false;
    }

    /// <summary>
    /// Saves the game data.
    /// </summary>
    /// <param name="skuType">The target SKU.</param>
    /// <param name="gameDataType">The type of data we want to access.</param>
    /// <param name="saveFileNumber">The save file number.</param>
    /// <param name="gameData">Game data.</param>
    /// <typeparam name="T">The data type we want to save.</typeparam>
    /// <exception cref="System.Exception">Thrown when the sku type is Undefined.</exception>
    public static bool SaveGameData<T>(ProductSKUType skuType, string gameDataType, string saveFileNumber, T gameData)
    {
        if (skuType == ProductSKUType.Undefined)
        {
            throw new System.Exception("Attempted to save game data with SkuType of Undefined! You did not initialize the sku type!");
        }

        // WriteAllText creates or overwrites the file. IO exceptions propagate, so a normal return
        // always reports true.
        string path = Application.persistentDataPath + "/" + PREFIXMAP[skuType] + gameDataType + "_" + saveFileNumber + ".json";
        Cornucopia.Log(LogType.Log, string.Format("Write Path: {0}", path));
        File.WriteAllText(path, JsonUtility.ToJson(gameData));

        return true;
    }



    /// <summary>
    /// Gets a file based on enumeration value.
    /// </summary>
    /// <returns>The data file path.</returns>
    /// <param name="dataType">Data type.</param>
    public static string GetDataFilePath(CornucopiaDataType dataType)
    {
        // Only the three settings types have a file. The others throw, which affects FileExists
        // and DeleteData as well.
        switch (dataType)
        {
            case CornucopiaDataType.Settings:
                return LEGACY_SETTINGS_FILE;
            case CornucopiaDataType.GameSettings:
                return LEGACY_GAME_SETTINGS_FILE;
            case CornucopiaDataType.GraphicSettings:
                return LEGACY_GRAPHIC_SETTINGS_FILE;
        }

        throw new FileNotFoundException($"File for type: {dataType} not found!");
    }


    /// <summary>
    /// Resolves the paths for The Demo, Beta, and Full builds of cornucopia. 
    /// These get generated according to CornucopiaFileManager and the SKUTYPE of the build.
    /// </summary>
    /// <example>resolveScenePath("Assets/Data1.json", "3");</example>
    /// <param name="skuType">The sku type.</param>
    /// <param name="inPath">In path.</param>
    /// <param name="saveNumber">Save number.</param>
    public static string ResolveSceneDataPath(ProductSKUType skuType, string inPath, string saveNumber)
    {
        if (skuType == ProductSKUType.Undefined)
        {
            throw new System.Exception("Attempted to save game data with SkuType of Undefined! You did not initialize the sku type!");
        }

        // inPath is used whole, so the example in the summary yields persistentDataPath +
        // "/FullAssets/Data1.json_3.json" for the Full SKU.
        return Application.persistentDataPath + "/" + PREFIXMAP[skuType] + inPath + "_" + saveNumber + ".json";
    }



    /// <summary>
    /// Does the data exist on our system?
    /// </summary>
    /// <param name="type">The type of dataset to check.</param>
    /// <returns>The status of our request.</returns>
    public static bool FileExists(CornucopiaDataType type)
    {
        return File.Exists(GetDataFilePath(type));
    }



    /// <summary>
    /// Deletes the data.
    /// </summary>
    /// <param name="skuType">Sku type.</param>
    /// <param name="type">Type.</param>
    public static void DeleteData(ProductSKUType skuType, CornucopiaDataType type)
    {
        // The skuType argument is not used. Settings files are shared across SKUs.
        File.Delete(GetDataFilePath(type));
    }


    /// <summary>
    /// Deletes the data.
    /// </summary>
    /// <param name="skuType">Sku type.</param>
    /// <param name="path">Path.</param>
    [System.Obsolete("We should avoid using arbitrary paths. CornucopiaFileManager should be handling the paths for us.")]
    public static void DeleteData(ProductSKUType skuType, string path)
    {
        File.Delete(path);
    }



    /// <summary>
    /// This function will delete data in save file N exclusivelly.
    /// </summary>
    /// <param name="skuType">SKU type.</param>
    /// <param name="saveNumber">Save number.</param>
    public static void DeleteData(ProductSKUType skuType, int saveNumber)
    {
        // Files are matched by substring, and the slot is taken from the text after the last '_'.
        // For example, "FullInventory_Fridge_12.json" gives 12. Every matching file must end in a
        // number there, or int.Parse throws and stops the scan.
        foreach (string allFile in Directory.GetFiles(Application.persistentDataPath))
        {
            if (allFile.Contains(PREFIXMAP[skuType]) && allFile.Contains("_") && allFile.Contains(".json"))
            {
                string str = allFile;
                string valAsString = str.Split('_').Last().Replace(".json", string.Empty);
                if (saveNumber.Equals(int.Parse(valAsString)))
                {
                    DeleteData(skuType, str);
                }
            }
        }
    }


    /// <summary>
    /// This function will scan for unused save slots, and select the first available slot.
    /// 
    /// This does NOT delete or override data if save slots are full. 
    /// </summary>
    /// <returns>SAVE_SLOT_LIMIT if there are no open slots, otherwise the first available slot.</returns>
    public static int GetUnusedSaveSlot()
    {
        // Requires a scene object named "System" with a SavedGameData child. If it is absent,
        // GameObject.Find returns null and the next line throws.
        SavedGameData SGD = GameObject.Find("System").GetComponentInChildren<SavedGameData>();


        // A slot counts as used only if its GlobalGameInformation file exists. This can take up to
        // SAVE_SLOT_LIMIT (1000) File.Exists calls.
        for (int i = 0; i < SAVE_SLOT_LIMIT; i++)
        {
            if (!File.Exists(Application.persistentDataPath + SGD.return_stringPath_Start() + DATA_GLOBALGAMEINFORMATION + "_" + i.ToString() + ".json"))
            {
                return i;
            }
        }

        return SAVE_SLOT_LIMIT;
    }


    static CornucopiaFileManager()
    {

        LEGACY_GRAPHIC_SETTINGS_FILE = Application.dataPath + "/Obvetor/gameGraphicSettingsData.txt";
        LEGACY_GAME_SETTINGS_FILE = Application.dataPath + "/Obvetor/ingameSettingsData.txt";
        LEGACY_SETTINGS_FILE = Application.persistentDataPath + "/settingsData.txt";
        SAVE_SLOT_LIMIT = 1000;
        DATA_GLOBALGAMEINFORMATION = "GlobalGameInformation";
        DATA_INVENTORY = "Inventory";
        DATA_SHIPPINGBIN = "Inventory_ShippingBin";
        DATA_INVENTORYFRIDGE = "Inventory_Fridge";
        DATA_INVENTORYSTORAGEBIN = "Inventory_StorageBin";
        DATA_CARDOBJECTS = "CardObjects";
        DATA_CALENDAROBJECTS = "CalendarObjects";
        DATA_RECIPEOBJECTS = "RecipeObjects";
        DATA_NPCLOCATIONOBJECTS = "NpcLocationObjects";
        DATA_COOKINGSTOVEOBJECTS = "CookingStoveObjects";
        DATA_COOKINGSTOVESLOTOBJECTS = "CookingStoveSlotObjects";
        DATA_BAITSLOTOBJECTS = "BaitSlotObjects";
        DATA_GLOBALGAMEINFORMATIONACROSSENTIREGAMEONTITLESCREEN = "GlobalGameInformationAcrossEntireGameOnTitleScreen";

        // The keys are Demo, Beta and Full only. These prefixes keep each build's save files apart
        // in the shared persistentDataPath.
        PREFIXMAP = new Dictionary<ProductSKUType, string>
         {
            {ProductSKUType.Demo, "Demo" },
             {ProductSKUType.Beta, "Beta" },
             {ProductSKUType.Full, "Full" }
         };
    }


    /// <summary>
    /// Maps the product sku to an acronym.
    /// 
    /// Good for prefixing save data on project branches.
    /// </summary>
    private static Dictionary<ProductSKUType, string> PREFIXMAP;
}
