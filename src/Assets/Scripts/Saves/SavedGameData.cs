/*
 * Saves and loads the items in one storage-bin tab, builds the title-screen list of save slots,
 * deletes a save, and picks the save path root from the product SKU. Awake calls setReferences,
 * which caches the Inventory in inv; every public method here dereferences inv, so none of them
 * can run before Awake. Saving and loading a tab share two rules that must stay in step: at shed
 * tier level 1 tabs 2 and up are skipped, and tab 1 uses the base storage-bin key while other tabs
 * append their number. A saved tab is an ObjectToSave holding one "Inventory" entry whose items
 * each record the slot index they came from, so loading can put them back in the same slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Pathfinding;

public partial class SavedGameData : MonoBehaviour
{
    /// <summary>
    /// Built fresh on each DoSavePlayerInventory_StorageBin call; the load method declares a local
    /// of the same name, so loading never touches this field.
    /// </summary>
    private ObjectToSave ObjectToSavePlayerInventory_StorageBin;


    #region References
    
    /// <summary>
    /// Found by the object name "SceneData" in setReferences; stays null when no active object has
    /// that name.
    /// </summary>
    private GameObject sceneDataReference;
    private GameObject creaturesInSceneReference;
    private GameObject npcsInSceneReference;

    /// <summary>
    /// Taken from GameLoopHelper.inst in setReferences and used by every method below for slot
    /// containers, prefabs, canvases and the shed tier level.
    /// </summary>
    private Inventory inv;

    #endregion

    #region Old Code Not In Use

    private ObjectToSave objectToSave1;

    /// <summary>
    /// These three, along with objectToSave1 and the storage-bin field, are given empty instances
    /// in setReferences.
    /// </summary>
    private ObjectToSave ObjectToSavePlayerInventory; //For Fast Saving
    private ObjectToSave ObjectToSavePlayerInventory_ShippingBin; //For Fast Saving
    private ObjectToSave ObjectToSavePlayerInventory_Fridge;  //For Fast Saving
    #endregion Player Inventory

    #region GlobalGameInformation
    private GlobalGameInformationToSave GlobalGameInformationToSave1;
    private GlobalGameInformationAcrossEntireGameOnTitleScreen GlobalGameInformationAcrossEntireGameOnTitleScreen1;
    #endregion

    #region CookingStove
    private ObjectToSave ObjectToSaveCookingStoveObjects;
    #endregion

    #region ItemCrafting
    private ObjectToSave ObjectToSaveCookingSlotObjects;
    private ObjectToSave ObjectToSaveBaitSlotObjects;
    #endregion

    #region CardObjects
    private ObjectToSave ObjectToSaveCardObjects;
    #endregion

    #region CalendarObjects
    private ObjectToSave ObjectToSaveCalendarObjects;
    #endregion

    #region RecipeObjects
    private ObjectToSave ObjectToSaveRecipeObjects;
    #endregion

    #region NPCLocationsAndInteractions
    private ObjectToSave ObjectToSaveNpcLocationObjects;
    #endregion NPCLocationsAndInteractions

    #region Saves/Data Handle

    /// <summary>
    /// The save slot that DeleteSaveFile removes.
    /// </summary>
    public int tSaveNumber;

    //Used For Keybindings
    private string[] savedKeyBindings;
    #endregion Saves/Data Handle

    //We need to check if these counts are the same - as if the AI were destroyed and we save, then we load, there will be issues with the loaded NPC count
    public int savedNPCCount;
    public int loadedNPCCount;

    /// <summary>
    /// Writes one storage tab to disk by walking that tab's slot container, recording each occupied
    /// slot as a SavedItemData under a single "Inventory" entry, then handing the whole object to
    /// the file manager under a per-tab key.
    /// </summary>
    public void DoSavePlayerInventory_StorageBin(string saveFileNumber, int storageTabNumber)
    {

        // A tier 1 shed only has tab 1 in use, so for tabs 2 and up nothing is built or written.
        // DoLoadPlayerInventory_StorageBin checks the same condition, and the two checks must
        // match.
        if (inv.PlayerStorageShedTierLevel == 1
            && storageTabNumber >= 2)
        {

            //Do Not Save Anything

            return;
        }

        // A new object on every call keeps items from a previously saved tab out of this tab's
        // file.
        ObjectToSavePlayerInventory_StorageBin = new ObjectToSave();
        ObjectToSavePlayerInventory_StorageBin.objects = new List<SavedObjectData>();

        SavedObjectData sod = new SavedObjectData();
        ObjectToSavePlayerInventory_StorageBin.objects.Add(sod);
        ObjectToSavePlayerInventory_StorageBin.objects[0].spawnType = 0; //0 - Normal Object (Base object or a Clone).  Cant currently clone an object here, anyways.
        // Load reads objects[0] only, so this must stay the single entry.
        ObjectToSavePlayerInventory_StorageBin.objects[0].name = "Inventory";
        ObjectToSavePlayerInventory_StorageBin.objects[0].items = new List<SavedItemData>();

        //Loop all inventory slots

        GameObject GO = null;

        // Only tab numbers 1 to 6 map to a slot container on the inventory.
        if (storageTabNumber == 1)
        {
            GO = inv.StorageBin_InventorySlotsRef;
        }
        else if (storageTabNumber == 2)
        {
            GO = inv.StorageBin_InventorySlotsRef_Tab2;
        }
        else if (storageTabNumber == 3)
        {
            GO = inv.StorageBin_InventorySlotsRef_Tab3;
        }
        else if (storageTabNumber == 4)
        {
            GO = inv.StorageBin_InventorySlotsRef_Tab4;
        }
        else if (storageTabNumber == 5)
        {
            GO = inv.StorageBin_InventorySlotsRef_Tab5;
        }
        else if (storageTabNumber == 6)
        {
            GO = inv.StorageBin_InventorySlotsRef_Tab6;
        }

        // The child index i is the slot number written below, so slot order in the hierarchy
        // defines storedInSlotNumber.
        for (int i = 0; i < GO.transform.childCount; i++)
        {

            // An empty slot has no children and is skipped, so only occupied slots are saved; gaps
            // are kept through the stored slot index, not through placeholder entries.
            if (GO.transform.GetChild(i).transform.childCount > 0)
            {

                SavedItemData data = new SavedItemData();

                // GetComponentInChildren searches the slot and its descendants and returns the
                // first ItemData found, which is the item sitting in the slot.
                ItemData itd = GO.transform.GetChild(i).GetComponentInChildren<ItemData>();

                data.name = itd.itemName;
                data.stackAmt = itd.stackAmt;
                // Keeping the original index means slots 0 and 3 holding items produce two entries
                // with slot numbers 0 and 3, and loading puts them back there instead of packing
                // them into 0 and 1.
                data.storedInSlotNumber = i;

                data.durabilityAmt = itd.durabilityAmt; //Used for the Recharge Bar
                data.durabilityAmtMax = itd.durabilityAmtMax;//Used for the Recharge Bar
                data.durabilityAmt2 = itd.durabilityAmt2; //Used for the Stamina Bar
                data.durabilityAmtMax2 = itd.durabilityAmtMax2;//Used for the Stamina Bar

                // The remaining fields are copied one for one; DoLoadPlayerInventory_StorageBin
                // passes them back in this same order, so any field added here needs the matching
                // argument there.
                data.fuelAmt = itd.fuelAmt;

                data.gender = itd.gender;

                // Chicken colours are kept as separate R, G and B values for beak, head, body and
                // feet, followed by a type per part.
                data.chickenBeakColorR = itd.chickenBeakColorR;
                data.chickenBeakColorG = itd.chickenBeakColorG;
                data.chickenBeakColorB = itd.chickenBeakColorB;
                data.chickenHeadColorR = itd.chickenHeadColorR;
                data.chickenHeadColorG = itd.chickenHeadColorG;
                data.chickenHeadColorB = itd.chickenHeadColorB;
                data.chickenBodyColorR = itd.chickenBodyColorR;
                data.chickenBodyColorG = itd.chickenBodyColorG;
                data.chickenBodyColorB = itd.chickenBodyColorB;
                data.chickenFeetColorR = itd.chickenFeetColorR;
                data.chickenFeetColorG = itd.chickenFeetColorG;
                data.chickenFeetColorB = itd.chickenFeetColorB;

                data.chickenBeakType = itd.chickenBeakType;
                data.chickenHeadType = itd.chickenHeadType;
                data.chickenBodyType = itd.chickenBodyType;
                data.chickenFeetType = itd.chickenFeetType;
                data.SpecialItemValueModifier = itd.SpecialItemValueModifier;


                // Items are appended in slot order, so the list is ordered by storedInSlotNumber.
                ObjectToSavePlayerInventory_StorageBin.objects[0].items.Add(data);


            }

        }

        //Save the data
        if (storageTabNumber == 1)
        {
            // Tab 1 keeps the plain key; every other tab appends its number, so tab 3 saves under
            // DATA_INVENTORYSTORAGEBIN followed by "3". The load method builds the same keys.
            CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_INVENTORYSTORAGEBIN, saveFileNumber, ObjectToSavePlayerInventory_StorageBin);
        }
        else
        {
            CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_INVENTORYSTORAGEBIN + storageTabNumber.ToString(), saveFileNumber, ObjectToSavePlayerInventory_StorageBin);
        }

    }


    /// <summary>
    /// Reads one storage tab back and re-adds each saved item to its recorded slot through the
    /// inventory's loading entry point, mirroring DoSavePlayerInventory_StorageBin.
    /// </summary>
    public void DoLoadPlayerInventory_StorageBin(string saveFileNumber, int storageTabNumber)
    {




        // Any exception in the whole load is caught and only logged with the tab number; items
        // already added before the failure stay in the inventory.
        try
        {

            // Mirrors the save-side tier check, since no file was written for these tabs at tier
            // 1.
            if (inv.PlayerStorageShedTierLevel == 1
                && storageTabNumber >= 2)
            {

                //Do Not Have Saved Anything

                return;
            }

            // Local on purpose: it shadows the class field, so loading leaves the save-side field
            // as it was.
            ObjectToSave ObjectToSavePlayerInventory_StorageBin;

            // The key is built the same way as in the save method, base key for tab 1 and base key
            // plus the number for the others.
            if (storageTabNumber == 1)
            {
                //Load the saved game and data
                CornucopiaFileManager.LoadSaveGameData(SkuType, CornucopiaFileManager.DATA_INVENTORYSTORAGEBIN, saveFileNumber, out ObjectToSavePlayerInventory_StorageBin);
            }
            else
            {
                //Load the saved game and data
                CornucopiaFileManager.LoadSaveGameData(SkuType, CornucopiaFileManager.DATA_INVENTORYSTORAGEBIN + storageTabNumber.ToString(), saveFileNumber, out ObjectToSavePlayerInventory_StorageBin);

            }
            // When the load gives back null, the tab is left as it is and nothing is added.
            if (ObjectToSavePlayerInventory_StorageBin != null)
            {
                // Only the first entry is read, matching the single "Inventory" entry the save
                // method writes.
                for (int i = 0; i < ObjectToSavePlayerInventory_StorageBin.objects[0].items.Count; i++)
                {
                    // Set inside the loop, so the value is in place for every
                    // AddItemToInventoryForLoading call whatever that call does with it.
                    inv.AddingItemToInventoryVariation = 3;

                   


                    // Arguments follow the same field order the save method copied out of
                    // ItemData, with the tab number passed last.
                    inv.AddItemToInventoryForLoading(ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].name,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].stackAmt,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].storedInSlotNumber,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].durabilityAmt,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].durabilityAmtMax,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].durabilityAmt2,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].durabilityAmtMax2,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].fuelAmt,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].gender,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBeakColorR,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBeakColorG,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBeakColorB,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenHeadColorR,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenHeadColorG,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenHeadColorB,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBodyColorR,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBodyColorG,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBodyColorB,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenFeetColorR,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenFeetColorG,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenFeetColorB,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBeakType,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenHeadType,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenBodyType,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].chickenFeetType,
                        ObjectToSavePlayerInventory_StorageBin.objects[0].items[i].SpecialItemValueModifier,
                        storageTabNumber);

                }
            }


        }
        catch (Exception)
        {
            // The exception itself is discarded; only the tab number reaches the log.
            Debug.Log("DoLoadPlayerInventory_StorageBin -> An error occurred: storageTabNumber: " + storageTabNumber);
        }

    }

    /// <summary>
    /// Returns the root path chosen by set_stringPath_Start.
    /// </summary>
    public string return_stringPath_Start() { return stringPath_Start; }

    /// <summary>
    /// Stores the SKU used as the first argument of every file manager call in this class, then
    /// picks the matching path root.
    /// </summary>
    public void set_stringPath_Start(ProductSKUType type)
    {
        SkuType = type;

        // Only Demo and Full are handled; any other value updates SkuType but leaves
        // stringPath_Start as it was.
        switch (type)
        {
            case ProductSKUType.Demo:
                stringPath_Start = stringPath_Demo;
                break;
            case ProductSKUType.Full:
                stringPath_Start = stringPath_Full;
                break;
        }
    }

    /// <summary>
    /// Deletes a save file.  Save files are set as a certain number (1, 2, 3, etc), so we can check for the existence of a given save number based upon whatever number the player picks to save to.
    /// </summary>
    public void DeleteSaveFile()
    {
        // Deletes the slot held in tSaveNumber, then rebuilds the slot list so the deleted save's
        // widget disappears.
        CornucopiaFileManager.DeleteData(SkuType, tSaveNumber);

        CheckIfSaveGameExists();
    }

    /// <summary>
    /// Loads the save data and other data, which ultimately populates each save slot on the main title screen that the player can click to load their save.
    /// </summary>
    public void CheckIfSaveGameExists()
    {

        // Clears the old slot widgets before rebuilding so repeated calls do not stack duplicates.
        // Unity's Destroy takes effect at the end of the frame, so the old children are still
        // present while the new ones are added.
        foreach (Transform child in inv.LoadingCanvasRef.transform)
        {
            GameObject.Destroy(child.gameObject);
        }

        // The post-decrement test counts down from ENTRY_LIMIT minus 1 to 0. With ENTRY_LIMIT of 3
        // it visits 2, 1, 0, and clones are parented in that order, highest save number first.
        for (int saveNumber = ENTRY_LIMIT; saveNumber-- > 0;)
        {
            GlobalGameInformationToSave loadedGlobalGameInformationToSave;
            // Only slots whose global information loads get a widget; missing saves are skipped.
            if (CornucopiaFileManager.LoadSaveGameData(SkuType, CornucopiaFileManager.DATA_GLOBALGAMEINFORMATION, saveNumber.ToString(), out loadedGlobalGameInformationToSave))
            {


                // One shared playerStats on the sprite-building object is overwritten for each
                // save in turn before that save's character image is built.
                playerStats pstats = inv.UsedForCreatingPlayerLoadingSpriteRef.GetComponent<playerStats>();

                #region Set PlayerStats account for apps
                // The saved appearance is copied onto pstats so the character image matches the
                // save.
                pstats.gender = loadedGlobalGameInformationToSave.gender;
                pstats.otherGender = loadedGlobalGameInformationToSave.otherGender;
                pstats.wearingShirt = loadedGlobalGameInformationToSave.wearingShirt;
                pstats.wearingPantsShoes = loadedGlobalGameInformationToSave.wearingPantsShoes;

                pstats.faceType = loadedGlobalGameInformationToSave.faceType;
                pstats.hatType = loadedGlobalGameInformationToSave.hatType;
                pstats.hairType = loadedGlobalGameInformationToSave.hairType;
                pstats.eyeType = loadedGlobalGameInformationToSave.eyeType;
                pstats.eyebrowsType = loadedGlobalGameInformationToSave.eyebrowsType;
                pstats.mouthType = loadedGlobalGameInformationToSave.mouthType;
                pstats.headType = loadedGlobalGameInformationToSave.headType;
                pstats.bodyType = loadedGlobalGameInformationToSave.bodyType;

                pstats.bodySkinType = loadedGlobalGameInformationToSave.bodySkinType;
                pstats.bodyShirtType = loadedGlobalGameInformationToSave.bodyShirtType;
                pstats.pantsType = loadedGlobalGameInformationToSave.pantsType;
                pstats.shoesType = loadedGlobalGameInformationToSave.shoesType;

                pstats.skinColorR = loadedGlobalGameInformationToSave.skinColorR;
                pstats.skinColorG = loadedGlobalGameInformationToSave.skinColorG;
                pstats.skinColorB = loadedGlobalGameInformationToSave.skinColorB;

                pstats.skinColorR = loadedGlobalGameInformationToSave.skinColorR;
                pstats.skinColorG = loadedGlobalGameInformationToSave.skinColorG;
                pstats.skinColorB = loadedGlobalGameInformationToSave.skinColorB;
                pstats.hatColorR = loadedGlobalGameInformationToSave.hatColorR;
                pstats.hatColorG = loadedGlobalGameInformationToSave.hatColorG;
                pstats.hatColorB = loadedGlobalGameInformationToSave.hatColorB;
                pstats.hairColorR = loadedGlobalGameInformationToSave.hairColorR;
                pstats.hairColorG = loadedGlobalGameInformationToSave.hairColorG;
                pstats.hairColorB = loadedGlobalGameInformationToSave.hairColorB;
                pstats.eyeColorR = loadedGlobalGameInformationToSave.eyeColorR;
                pstats.eyeColorG = loadedGlobalGameInformationToSave.eyeColorG;
                pstats.eyeColorB = loadedGlobalGameInformationToSave.eyeColorB;
                pstats.eyebrowsColorR = loadedGlobalGameInformationToSave.eyebrowsColorR;
                pstats.eyebrowsColorG = loadedGlobalGameInformationToSave.eyebrowsColorG;
                pstats.eyebrowsColorB = loadedGlobalGameInformationToSave.eyebrowsColorB;
                pstats.mouthColorR = loadedGlobalGameInformationToSave.mouthColorR;
                pstats.mouthColorG = loadedGlobalGameInformationToSave.mouthColorG;
                pstats.mouthColorB = loadedGlobalGameInformationToSave.mouthColorB;
                pstats.bodyColorR = loadedGlobalGameInformationToSave.bodyColorR;
                pstats.bodyColorG = loadedGlobalGameInformationToSave.bodyColorG;
                pstats.bodyColorB = loadedGlobalGameInformationToSave.bodyColorB;
                pstats.bodyShirtColorR = loadedGlobalGameInformationToSave.bodyShirtColorR;
                pstats.bodyShirtColorG = loadedGlobalGameInformationToSave.bodyShirtColorG;
                pstats.bodyShirtColorB = loadedGlobalGameInformationToSave.bodyShirtColorB;
                pstats.pantsColorR = loadedGlobalGameInformationToSave.pantsColorR;
                pstats.pantsColorG = loadedGlobalGameInformationToSave.pantsColorG;
                pstats.pantsColorB = loadedGlobalGameInformationToSave.pantsColorB;
                pstats.clothingDetailsColorR = loadedGlobalGameInformationToSave.clothingDetailsColorR;
                pstats.clothingDetailsColorG = loadedGlobalGameInformationToSave.clothingDetailsColorG;
                pstats.clothingDetailsColorB = loadedGlobalGameInformationToSave.clothingDetailsColorB;
                pstats.shoesColorR = loadedGlobalGameInformationToSave.shoesColorR;
                pstats.shoesColorG = loadedGlobalGameInformationToSave.shoesColorG;
                pstats.shoesColorB = loadedGlobalGameInformationToSave.shoesColorB;

                //Temporary Hair For Loading Screen Sprite Hair Additions
                inv.YouHaveTemporaryHairstyle = loadedGlobalGameInformationToSave.YouHaveTemporaryHairstyle;
                // The temporary hair and skin values go onto the inventory, not onto pstats.
                inv.savedDefaultHairstyleNumber = loadedGlobalGameInformationToSave.savedDefaultHairstyleNumber;
                inv.savedDefaultHairColor_hairColorR = loadedGlobalGameInformationToSave.savedDefaultHairColor_hairColorR;
                inv.savedDefaultHairColor_hairColorG = loadedGlobalGameInformationToSave.savedDefaultHairColor_hairColorG;
                inv.savedDefaultHairColor_hairColorB = loadedGlobalGameInformationToSave.savedDefaultHairColor_hairColorB;

                //Temporary Skin Color For Loading Screen Sprite Skin Additions
                inv.YouHaveTemporarySkinColor = loadedGlobalGameInformationToSave.YouHaveTemporarySkinColor;
                inv.savedDefaultSkinColor_skinColorR = loadedGlobalGameInformationToSave.savedDefaultSkinColor_skinColorR;
                inv.savedDefaultSkinColor_skinColorG = loadedGlobalGameInformationToSave.savedDefaultSkinColor_skinColorG;
                inv.savedDefaultSkinColor_skinColorB = loadedGlobalGameInformationToSave.savedDefaultSkinColor_skinColorB;
                #endregion                    


                //This will create the character images!
                StartCoroutine(inv.UsedForCreatingPlayerLoadingSpriteRef.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator2(pstats, 2));

                // Each loaded save gets its own widget from SaveFilePrefab, placed under the
                // loading canvas.
                GameObject SaveFileClone = Instantiate(inv.SaveFilePrefab, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
                SaveFileClone.transform.SetParent(inv.LoadingCanvasRef.transform);

                RectTransform test = SaveFileClone.GetComponent<RectTransform>();
                // The scale is set by hand after parenting so the widget sits at the intended size
                // on the loading canvas.
                test.localScale = new Vector3(0.05f, 0.05f, 1);

                // The first child holds the visible panel; its texts and images are reached by
                // fixed child indices (0, 2, 4, 6, 7, 9, 10, 11), so reordering the prefab's
                // children breaks this method.
                RectTransform test1 = SaveFileClone.transform.GetChild(0).GetComponent<RectTransform>();
                test1.localScale = new Vector3(1.0005f, 1.018f, 0.05f);


                ((UnityEngine.UI.Image)SaveFileClone.transform.GetChild(0).transform.GetChild(2).GetComponent<UnityEngine.UI.Image>()).sprite = inv.LoadingCharacterSprite;


                ((SaveFile)SaveFileClone.transform.GetComponent<SaveFile>()).saveNumber = loadedGlobalGameInformationToSave.saveNumber;
                ((SaveFile)SaveFileClone.transform.GetComponent<SaveFile>()).SaveVersion = loadedGlobalGameInformationToSave.SaveVersion;

                //Highlight Saves Made In A Previous Game Version
                if (!(loadedGlobalGameInformationToSave.SaveVersion >= inv.ReturnLastCompatible_SaveVersion()))
                {
                    // Saves with a SaveVersion below the last compatible version get a light red
                    // tint on the panel.
                    SaveFileClone.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 0.8f, 0.8f);
                }


                ((TMP_Text)SaveFileClone.transform.GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>()).text = (loadedGlobalGameInformationToSave.saveNumber).ToString();
                ((TMP_Text)SaveFileClone.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>()).text = loadedGlobalGameInformationToSave.PlayerName;
                ((TMP_Text)SaveFileClone.transform.GetChild(0).transform.GetChild(6).GetComponent<TextMeshProUGUI>()).text = loadedGlobalGameInformationToSave.FarmName;

                // Stays empty for any currentSeason outside 0 to 3, and the empty string is then
                // passed to the translator.
                string seasonName = "";
                int AssignSeason = loadedGlobalGameInformationToSave.currentSeason;
                // Season indices are 0 Spring, 1 Summer, 2 Autumn, 3 Winter, and the English name
                // is used as the translation key.
                switch (AssignSeason)
                {
                    case 0:
                        seasonName = "Spring";
                        break;
                    case 1:
                        seasonName = "Summer";
                        break;
                    case 2:
                        seasonName = "Autumn";
                        break;
                    case 3:
                        seasonName = "Winter";
                        break;
                }

                ((TMP_Text)SaveFileClone.transform.GetChild(0).transform.GetChild(7).GetComponent<TextMeshProUGUI>()).text = (loadedGlobalGameInformationToSave.timeDay).ToString() + " " + inv.TRRef.T(seasonName, (SaveFileClone.transform.GetChild(0).transform.GetChild(7).GetComponent<TextMeshProUGUI>()), true) + " " + inv.TRRef.T("Year", true) + " " + (loadedGlobalGameInformationToSave.timeYear).ToString();
                ((TMP_Text)SaveFileClone.transform.GetChild(0).transform.GetChild(9).GetComponent<TextMeshProUGUI>()).text = "$" + (loadedGlobalGameInformationToSave.money).ToString();
                ((TMP_Text)SaveFileClone.transform.GetChild(0).transform.GetChild(10).GetComponent<TextMeshProUGUI>()).text = loadedGlobalGameInformationToSave.DateOfSave;



                // Play time is rounded to whole seconds first; 3725.4 becomes 3725, which shows as
                // "01h:02m:05s".
                TimeSpan t = TimeSpan.FromSeconds(Mathf.RoundToInt(loadedGlobalGameInformationToSave.PlayTime));
                // D2 pads each part to two digits, so 5 seconds shows as "05s".
                string PlayTimeString = string.Format("{0:D2}h:{1:D2}m:{2:D2}s", t.Hours, t.Minutes, t.Seconds);
                ((TMP_Text)SaveFileClone.transform.GetChild(0).transform.GetChild(11).GetComponent<TextMeshProUGUI>()).text = (PlayTimeString).ToString();


            }

        }
    }

    /// <summary>
    /// Caches references here so they exist before any other script calls the save and load
    /// methods.
    /// </summary>
    void Awake()
    {
        

        setReferences();



       





    }

    /// <summary>
    /// Fills the cached references and gives the ObjectToSave fields empty instances; the
    /// storage-bin one is replaced again on each save.
    /// </summary>
    private void setReferences()
    {
        // GameLoopHelper.inst must already be set up when this Awake runs, or the inventory lookup
        // cannot succeed.
        inv = GameLoopHelper.inst.GetInventory();
        sceneDataReference = GameObject.Find("SceneData");
        // Found by name like SceneData, and null when no active object has that name.
        creaturesInSceneReference = GameObject.Find("Creatures In Scene");
        objectToSave1 = new ObjectToSave();
            
        ObjectToSavePlayerInventory = new ObjectToSave(); //FastSave
        ObjectToSavePlayerInventory_ShippingBin = new ObjectToSave();//FastSave                
        ObjectToSavePlayerInventory_Fridge = new ObjectToSave();  //FastSave
        // Gives the field a value before the first save call builds its own.
        ObjectToSavePlayerInventory_StorageBin = new ObjectToSave(); //FastSave
    }
}
