using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Rendering;
using System;
using Torvatra.WelroRex;


public partial class SavedGameData : MonoBehaviour
{
    public void DoLoadGlobalGameInformationTitleScreenForCharacter(string saveFileNumber)
    {
        GlobalGameInformationToSave ObjectToLoadGlobalGameInfo;

        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<GlobalGameInformationToSave>(SkuType, CornucopiaFileManager.DATA_GLOBALGAMEINFORMATION, saveFileNumber, out ObjectToLoadGlobalGameInfo);




        if (ObjectToLoadGlobalGameInfo != null)
        {
            // Global game settings

            inv.SettingsOption_PopupTutorials = ObjectToLoadGlobalGameInfo.SettingsOption_PopupTutorials;
            // Each setting is written to inv first and only then is its matching Loading_Set_ call
            // made, so that call runs with the loaded value already in place; swapping the two
            // lines would apply whatever value inv held before the load.
            inv.Loading_Set_PopupTutorialSetting();


            // Same two-step pattern as the popup tutorial option: plain field assignment first,
            // then the Loading_Set_ call that uses it.
            inv.SettingsOption_textEffects = ObjectToLoadGlobalGameInfo.SettingsOption_textEffects;
            inv.Loading_Set_Settings_TextEffects();

            // This option and the portrait version below go through setter methods instead of
            // direct field writes, but the Loading_Set_ call after each one still has to come
            // second.
            inv.Set_SettingsOption_OGSavingLoadingArtwork(ObjectToLoadGlobalGameInfo.SettingsOption_OGSavingLoadingArtwork);
            inv.Loading_Set_Settings_OGSavingLoadingArtwork();


            inv.Set_SettingsOption_DialogPortraitVersion(ObjectToLoadGlobalGameInfo.SettingsOption_DialogPortraitVersion);
            inv.Loading_Set_Settings_DialogPortraitVersion();


            // Copied as it stands with no follow-up call, so any effect it has shows only when
            // other code reads inv.qrydbxgjs.
            inv.qrydbxgjs = ObjectToLoadGlobalGameInfo.qrydbxgjs;


            // Only this one copy is guarded. An exception here is logged and loading carries on.
            // An exception in any other copy in this block would end the method, skipping the
            // sprite rebuild and the settings UI refresh.
            try
            {
                inv.daysSinceWatchedRegularRandomNPCCutscene = ObjectToLoadGlobalGameInfo.daysSinceWatchedRegularRandomNPCCutscene;
            }
            catch (Exception ex)
            {
                Debug.Log("An error occurred while updating RacesWon: " + ex.Message);
            }


            // Character customizaton  
            playerStats playerStatsRef = inv.playerStatsReference;

            // The loaded appearance splits across two targets. Gender, part types and colour
            // channels go to playerStats. Names, save metadata, play time and the hair and skin
            // backups go to inv.
            playerStatsRef.gender = ObjectToLoadGlobalGameInfo.gender;
            playerStatsRef.otherGender = ObjectToLoadGlobalGameInfo.otherGender;
            inv.FarmName = ObjectToLoadGlobalGameInfo.FarmName;
            inv.PlayerName = ObjectToLoadGlobalGameInfo.PlayerName;
            // The save number comes from the record's contents, not from the saveFileNumber
            // argument used to find the record.
            inv.saveNumber = ObjectToLoadGlobalGameInfo.saveNumber;
            inv.DateOfSave = ObjectToLoadGlobalGameInfo.DateOfSave;
            inv.PlayTime = ObjectToLoadGlobalGameInfo.PlayTime;
            // Each colourable part is stored as three separate channel fields rather than one
            // colour value. Adding a part therefore means adding three fields on the saved record,
            // on playerStats and here.
            playerStatsRef.wearingShirt = ObjectToLoadGlobalGameInfo.wearingShirt;
            playerStatsRef.wearingPantsShoes = ObjectToLoadGlobalGameInfo.wearingPantsShoes;
            playerStatsRef.faceType = ObjectToLoadGlobalGameInfo.faceType;
            playerStatsRef.hatType = ObjectToLoadGlobalGameInfo.hatType;
            playerStatsRef.hairType = ObjectToLoadGlobalGameInfo.hairType;
            playerStatsRef.eyeType = ObjectToLoadGlobalGameInfo.eyeType;
            playerStatsRef.eyebrowsType = ObjectToLoadGlobalGameInfo.eyebrowsType;
            playerStatsRef.mouthType = ObjectToLoadGlobalGameInfo.mouthType;
            playerStatsRef.headType = ObjectToLoadGlobalGameInfo.headType;
            playerStatsRef.bodyType = ObjectToLoadGlobalGameInfo.bodyType;
            playerStatsRef.bodySkinType = ObjectToLoadGlobalGameInfo.bodySkinType;
            playerStatsRef.bodyShirtType = ObjectToLoadGlobalGameInfo.bodyShirtType;
            playerStatsRef.pantsType = ObjectToLoadGlobalGameInfo.pantsType;
            playerStatsRef.shoesType = ObjectToLoadGlobalGameInfo.shoesType;
            playerStatsRef.skinColorR = ObjectToLoadGlobalGameInfo.skinColorR;
            playerStatsRef.skinColorG = ObjectToLoadGlobalGameInfo.skinColorG;
            playerStatsRef.skinColorB = ObjectToLoadGlobalGameInfo.skinColorB;
            playerStatsRef.skinColorR = ObjectToLoadGlobalGameInfo.skinColorR;
            playerStatsRef.skinColorG = ObjectToLoadGlobalGameInfo.skinColorG;
            playerStatsRef.skinColorB = ObjectToLoadGlobalGameInfo.skinColorB;
            playerStatsRef.hatColorR = ObjectToLoadGlobalGameInfo.hatColorR;
            playerStatsRef.hatColorG = ObjectToLoadGlobalGameInfo.hatColorG;
            playerStatsRef.hatColorB = ObjectToLoadGlobalGameInfo.hatColorB;
            playerStatsRef.hairColorR = ObjectToLoadGlobalGameInfo.hairColorR;
            playerStatsRef.hairColorG = ObjectToLoadGlobalGameInfo.hairColorG;
            playerStatsRef.hairColorB = ObjectToLoadGlobalGameInfo.hairColorB;
            playerStatsRef.eyeColorR = ObjectToLoadGlobalGameInfo.eyeColorR;
            playerStatsRef.eyeColorG = ObjectToLoadGlobalGameInfo.eyeColorG;
            playerStatsRef.eyeColorB = ObjectToLoadGlobalGameInfo.eyeColorB;
            playerStatsRef.eyebrowsColorR = ObjectToLoadGlobalGameInfo.eyebrowsColorR;
            playerStatsRef.eyebrowsColorG = ObjectToLoadGlobalGameInfo.eyebrowsColorG;
            playerStatsRef.eyebrowsColorB = ObjectToLoadGlobalGameInfo.eyebrowsColorB;
            playerStatsRef.mouthColorR = ObjectToLoadGlobalGameInfo.mouthColorR;
            playerStatsRef.mouthColorG = ObjectToLoadGlobalGameInfo.mouthColorG;
            playerStatsRef.mouthColorB = ObjectToLoadGlobalGameInfo.mouthColorB;
            playerStatsRef.bodyColorR = ObjectToLoadGlobalGameInfo.bodyColorR;
            playerStatsRef.bodyColorG = ObjectToLoadGlobalGameInfo.bodyColorG;
            playerStatsRef.bodyColorB = ObjectToLoadGlobalGameInfo.bodyColorB;
            playerStatsRef.bodyShirtColorR = ObjectToLoadGlobalGameInfo.bodyShirtColorR;
            playerStatsRef.bodyShirtColorG = ObjectToLoadGlobalGameInfo.bodyShirtColorG;
            playerStatsRef.bodyShirtColorB = ObjectToLoadGlobalGameInfo.bodyShirtColorB;
            playerStatsRef.pantsColorR = ObjectToLoadGlobalGameInfo.pantsColorR;
            playerStatsRef.pantsColorG = ObjectToLoadGlobalGameInfo.pantsColorG;
            playerStatsRef.pantsColorB = ObjectToLoadGlobalGameInfo.pantsColorB;
            playerStatsRef.clothingDetailsColorR = ObjectToLoadGlobalGameInfo.clothingDetailsColorR;
            playerStatsRef.clothingDetailsColorG = ObjectToLoadGlobalGameInfo.clothingDetailsColorG;
            playerStatsRef.clothingDetailsColorB = ObjectToLoadGlobalGameInfo.clothingDetailsColorB;
            playerStatsRef.shoesColorR = ObjectToLoadGlobalGameInfo.shoesColorR;
            playerStatsRef.shoesColorG = ObjectToLoadGlobalGameInfo.shoesColorG;
            playerStatsRef.shoesColorB = ObjectToLoadGlobalGameInfo.shoesColorB;


            // The temporary-hairstyle flag is restored together with the saved default hairstyle
            // number and its three colour channels, so the live hair fields above and these
            // defaults always come from the same record.
            inv.YouHaveTemporaryHairstyle = ObjectToLoadGlobalGameInfo.YouHaveTemporaryHairstyle;
            inv.savedDefaultHairstyleNumber = ObjectToLoadGlobalGameInfo.savedDefaultHairstyleNumber;
            inv.savedDefaultHairColor_hairColorR = ObjectToLoadGlobalGameInfo.savedDefaultHairColor_hairColorR;
            inv.savedDefaultHairColor_hairColorG = ObjectToLoadGlobalGameInfo.savedDefaultHairColor_hairColorG;
            inv.savedDefaultHairColor_hairColorB = ObjectToLoadGlobalGameInfo.savedDefaultHairColor_hairColorB;

            // The skin block mirrors the hair block: a temporary flag plus a saved default RGB
            // triple, all copied from the same record.
            inv.YouHaveTemporarySkinColor = ObjectToLoadGlobalGameInfo.YouHaveTemporarySkinColor;
            inv.savedDefaultSkinColor_skinColorR = ObjectToLoadGlobalGameInfo.savedDefaultSkinColor_skinColorR;
            inv.savedDefaultSkinColor_skinColorG = ObjectToLoadGlobalGameInfo.savedDefaultSkinColor_skinColorG;
            inv.savedDefaultSkinColor_skinColorB = ObjectToLoadGlobalGameInfo.savedDefaultSkinColor_skinColorB;



            // This runs last in the loaded branch, after every appearance field is set, so the
            // sprite is built from the loaded values. PlayerSpriteConstruction is looked up under
            // the player object on each call. The coroutine is started on this component, so it
            // keeps running across frames after this method has returned.
            StartCoroutine(inv.playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
        }
        // This sits outside the null check, so the settings UI is refreshed even when no global
        // record was found, using whatever values inv already held.
        GameSettingsExtention.inst.applySettingsToUI();
    }











    // Inventory

    public void DoSavePlayerInventory(string saveFileNumber)
    {
        // The saved graph is built into a class field that is replaced on every call. It always
        // has exactly one SavedObjectData at index 0, which is the shape DoLoadPlayerInventory
        // reads back through objects[0].
        ObjectToSavePlayerInventory = new ObjectToSave();
        ObjectToSavePlayerInventory.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSavePlayerInventory.objects.Add(so);
        // spawnType 0 and the name "Inventory" are written on the wrapper. The load methods in
        // this class never read either value back.
        ObjectToSavePlayerInventory.objects[0].spawnType = 0;
        ObjectToSavePlayerInventory.objects[0].name = "Inventory";
        ObjectToSavePlayerInventory.objects[0].items = new List<SavedItemData>();

        // Walks every slot child in hierarchy order, and the child index i becomes the saved slot
        // number. Reordering the slot children in the scene therefore changes which slot each item
        // reloads into.
        for (int i = 0; i < inv.referenceTo_InventorySlots.transform.childCount; i++)
        {
            // A slot counts as occupied when it has any child, and empty slots produce no entry.
            // Example: with eight slots and items only in slots 0 and 3, the list gets two
            // entries, carrying slot numbers 0 and 3.
            if (inv.referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                SavedItemData si = new SavedItemData();
                // GetComponentInChildren also checks the slot object itself. The code assumes an
                // occupied slot yields an ItemData; if it does not, reading itemName on the next
                // line throws.
                ItemData itemRef = inv.referenceTo_InventorySlots.transform.GetChild(i).GetComponentInChildren<ItemData>();
                si.name = itemRef.itemName;
                // Two item names are rewritten at save time with exact, case-sensitive matches. Of
                // the save methods in this file, only this one renames items, so shipping bin and
                // fridge entries keep the names they have.
                if (si.name.Equals("Oats of Glory"))//180+ update name changes
                {
                    si.name = "High Level Oat Snack";
                }
                else if (si.name.Equals("Ricey Delights"))//180+ update name changes
                {
                    si.name = "Mega Rice Bites";
                }
                // The stack size and the slot index are what let the load put the same amount back
                // into the same position.
                si.stackAmt = itemRef.stackAmt;
                si.storedInSlotNumber = i;

                //durability stuff
                si.durabilityAmt = itemRef.durabilityAmt;
                // All four durability values, fuel and gender are copied for every item, whether
                // or not that kind of item uses them. This keeps every entry the same shape.
                si.durabilityAmtMax = itemRef.durabilityAmtMax;
                si.durabilityAmt2 = itemRef.durabilityAmt2;
                si.durabilityAmtMax2 = itemRef.durabilityAmtMax2;
                si.fuelAmt = itemRef.fuelAmt;
                si.gender = itemRef.gender;
                //chickens
                si.chickenBeakColorR = itemRef.chickenBeakColorR;
                // Chicken appearance is saved per item as four colour triples plus four type
                // numbers. The load passes each of these back by parameter name, so a field added
                // here must also be added to the load call.
                si.chickenBeakColorG = itemRef.chickenBeakColorG;
                si.chickenBeakColorB = itemRef.chickenBeakColorB;
                si.chickenHeadColorR = itemRef.chickenHeadColorR;
                si.chickenHeadColorG = itemRef.chickenHeadColorG;
                si.chickenHeadColorB = itemRef.chickenHeadColorB;
                si.chickenBodyColorR = itemRef.chickenBodyColorR;
                si.chickenBodyColorG = itemRef.chickenBodyColorG;
                si.chickenBodyColorB = itemRef.chickenBodyColorB;
                si.chickenFeetColorR = itemRef.chickenFeetColorR;
                si.chickenFeetColorG = itemRef.chickenFeetColorG;
                si.chickenFeetColorB = itemRef.chickenFeetColorB;
                si.chickenBeakType = itemRef.chickenBeakType;
                si.chickenHeadType = itemRef.chickenHeadType;
                si.chickenBodyType = itemRef.chickenBodyType;
                si.chickenFeetType = itemRef.chickenFeetType;
                // The value modifier is the last per-item field. The cooking stove and pot saves
                // below also carry it, in their case alongside position.
                si.SpecialItemValueModifier = itemRef.SpecialItemValueModifier;

                // Entries are appended in slot order, so the saved list is sorted by
                // storedInSlotNumber.
                ObjectToSavePlayerInventory.objects[0].items.Add(si);
            }
        }
        // Writes the whole wrapper as one record under the inventory data key for this save
        // number. DoLoadPlayerInventory reads the same key.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_INVENTORY, saveFileNumber, ObjectToSavePlayerInventory);
    }
    /// <summary>
    /// Rebuilds the player inventory by calling AddItemToInventoryForLoading once per saved entry.
    /// It then activates the scalable inventory panel whether or not a record was found.
    /// </summary>
    public void DoLoadPlayerInventory(string saveFileNumber)
    {
        // Filled only through the out parameter. A null result skips the whole loop.
        ObjectToSave ObjectToLoadPlayerInventory;

        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_INVENTORY, saveFileNumber, out ObjectToLoadPlayerInventory);



        if (ObjectToLoadPlayerInventory != null)
        {
            // Reads only objects[0]. A record whose objects list is empty would throw here, while
            // an empty items list simply adds nothing.
            for (int i = 0; i < ObjectToLoadPlayerInventory.objects[0].items.Count; ++i)
            {
                // Every saved field is passed by parameter name, so argument order does not matter
                // but each name must match the method's parameters. The saved slot index goes in
                // as slotPosition. Unlike the shipping bin and fridge loads, this loop does not
                // set inv.AddingItemToInventoryVariation first.
                inv.AddItemToInventoryForLoading(ObjectToLoadPlayerInventory.objects[0].items[i].name,
                                                                            stackAmt: ObjectToLoadPlayerInventory.objects[0].items[i].stackAmt,
                                                                            slotPosition: ObjectToLoadPlayerInventory.objects[0].items[i].storedInSlotNumber,
                                                                            durabilityAmt: ObjectToLoadPlayerInventory.objects[0].items[i].durabilityAmt,
                                                                            durabilityAmtMax: ObjectToLoadPlayerInventory.objects[0].items[i].durabilityAmtMax,
                                                                            durabilityAmt2: ObjectToLoadPlayerInventory.objects[0].items[i].durabilityAmt2,
                                                                            durabilityAmtMax2: ObjectToLoadPlayerInventory.objects[0].items[i].durabilityAmtMax2,
                                                                            fuelAmt: ObjectToLoadPlayerInventory.objects[0].items[i].fuelAmt,
                                                                            gender: ObjectToLoadPlayerInventory.objects[0].items[i].gender,
                                                                            chickenBeakColorR: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBeakColorR,
                                                                            chickenBeakColorG: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBeakColorG,
                                                                            chickenBeakColorB: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBeakColorB,
                                                                            chickenHeadColorR: ObjectToLoadPlayerInventory.objects[0].items[i].chickenHeadColorR,
                                                                            chickenHeadColorG: ObjectToLoadPlayerInventory.objects[0].items[i].chickenHeadColorG,
                                                                            chickenHeadColorB: ObjectToLoadPlayerInventory.objects[0].items[i].chickenHeadColorB,
                                                                            chickenBodyColorR: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBodyColorR,
                                                                            chickenBodyColorG: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBodyColorG,
                                                                            chickenBodyColorB: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBodyColorB,
                                                                            chickenFeetColorR: ObjectToLoadPlayerInventory.objects[0].items[i].chickenFeetColorR,
                                                                            chickenFeetColorG: ObjectToLoadPlayerInventory.objects[0].items[i].chickenFeetColorG,
                                                                            chickenFeetColorB: ObjectToLoadPlayerInventory.objects[0].items[i].chickenFeetColorB,
                                                                            chickenBeakType: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBeakType,
                                                                            chickenHeadType: ObjectToLoadPlayerInventory.objects[0].items[i].chickenHeadType,
                                                                            chickenBodyType: ObjectToLoadPlayerInventory.objects[0].items[i].chickenBodyType,
                                                                            chickenFeetType: ObjectToLoadPlayerInventory.objects[0].items[i].chickenFeetType,
                                                                            SpecialItemValueModifier: ObjectToLoadPlayerInventory.objects[0].items[i].SpecialItemValueModifier,
                                                                            //one of the few times we do it like this
                                                                            AddingItemToInventoryVariation_StorageBin: 1);
            }
        }

        // This sits outside the null check, so the panel is switched on even for a save with no
        // inventory record.
        inv.referenceTo_ScalableInventory.SetActive(true);
    }



    // Shipping Bin

    public void DoSavePlayerInventory_ShippingBin(string saveFileNumber)
    {
        // Same single-wrapper layout as the player inventory, built from the shipping bin slot
        // container and stored under its own data key.
        ObjectToSavePlayerInventory_ShippingBin = new ObjectToSave();
        ObjectToSavePlayerInventory_ShippingBin.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSavePlayerInventory_ShippingBin.objects.Add(so);
        ObjectToSavePlayerInventory_ShippingBin.objects[0].spawnType = 0;
        ObjectToSavePlayerInventory_ShippingBin.objects[0].name = "Inventory";
        ObjectToSavePlayerInventory_ShippingBin.objects[0].items = new List<SavedItemData>();

        // The slot index i is relative to the shipping bin container, so it is only meaningful
        // when loaded back into that same container.
        for (int i = 0; i < inv.ShippingBin_InventorySlotsRef.transform.childCount; i++)
        {
            if (inv.ShippingBin_InventorySlotsRef.transform.GetChild(i).transform.childCount > 0)
            {
                SavedItemData si = new SavedItemData();
                ItemData itemRef = inv.ShippingBin_InventorySlotsRef.transform.GetChild(i).GetComponentInChildren<ItemData>();
                // No renaming happens here, unlike the player inventory save, so the item name is
                // stored exactly as the item carries it.
                si.name = itemRef.itemName;
                si.stackAmt = itemRef.stackAmt;
                si.storedInSlotNumber = i;

                //durability stuff
                si.durabilityAmt = itemRef.durabilityAmt;
                si.durabilityAmtMax = itemRef.durabilityAmtMax;
                si.durabilityAmt2 = itemRef.durabilityAmt2;
                si.durabilityAmtMax2 = itemRef.durabilityAmtMax2;
                si.fuelAmt = itemRef.fuelAmt;
                si.gender = itemRef.gender;
                //chickens
                si.chickenBeakColorR = itemRef.chickenBeakColorR;
                si.chickenBeakColorG = itemRef.chickenBeakColorG;
                si.chickenBeakColorB = itemRef.chickenBeakColorB;
                si.chickenHeadColorR = itemRef.chickenHeadColorR;
                si.chickenHeadColorG = itemRef.chickenHeadColorG;
                si.chickenHeadColorB = itemRef.chickenHeadColorB;
                si.chickenBodyColorR = itemRef.chickenBodyColorR;
                si.chickenBodyColorG = itemRef.chickenBodyColorG;
                si.chickenBodyColorB = itemRef.chickenBodyColorB;
                si.chickenFeetColorR = itemRef.chickenFeetColorR;
                si.chickenFeetColorG = itemRef.chickenFeetColorG;
                si.chickenFeetColorB = itemRef.chickenFeetColorB;
                si.chickenBeakType = itemRef.chickenBeakType;
                si.chickenHeadType = itemRef.chickenHeadType;
                si.chickenBodyType = itemRef.chickenBodyType;
                si.chickenFeetType = itemRef.chickenFeetType;
                si.SpecialItemValueModifier = itemRef.SpecialItemValueModifier;

                // Entries are appended in slot order. Empty bin slots leave no gap in the list,
                // only in the slot numbers.
                ObjectToSavePlayerInventory_ShippingBin.objects[0].items.Add(si);
            }
        }
        // Stored under the shipping bin data key, which is the only key
        // DoLoadPlayerInventory_ShippingBin reads.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_SHIPPINGBIN, saveFileNumber, ObjectToSavePlayerInventory_ShippingBin);
    }
    /// <summary>
    /// Loads shipping bin entries the same way as the player inventory, but sets
    /// inv.AddingItemToInventoryVariation to 1 before each add. Nothing in this method resets it,
    /// so it is still 1 when the method returns.
    /// </summary>
    public void DoLoadPlayerInventory_ShippingBin(string saveFileNumber)
    {
        ObjectToSave ObjectToLoadShippingBin;

        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_SHIPPINGBIN, saveFileNumber, out ObjectToLoadShippingBin);



        // With no record, the method returns without touching the inventory field or adding any
        // items.
        if (ObjectToLoadShippingBin != null)
        {
            for (int i = 0; i < ObjectToLoadShippingBin.objects[0].items.Count; ++i)
            {
                // Set inside the loop before every call, so each add begins with the field at 1
                // even if AddItemToInventoryForLoading changes it.
                inv.AddingItemToInventoryVariation = 1;

                // The argument list matches the player inventory load field for field, including
                // StorageBin set to 1. The inventory field set just above is what separates the
                // two calls.
                inv.AddItemToInventoryForLoading(ObjectToLoadShippingBin.objects[0].items[i].name,
                                                                            stackAmt: ObjectToLoadShippingBin.objects[0].items[i].stackAmt,
                                                                            slotPosition: ObjectToLoadShippingBin.objects[0].items[i].storedInSlotNumber,
                                                                            durabilityAmt: ObjectToLoadShippingBin.objects[0].items[i].durabilityAmt,
                                                                            durabilityAmtMax: ObjectToLoadShippingBin.objects[0].items[i].durabilityAmtMax,
                                                                            durabilityAmt2: ObjectToLoadShippingBin.objects[0].items[i].durabilityAmt2,
                                                                            durabilityAmtMax2: ObjectToLoadShippingBin.objects[0].items[i].durabilityAmtMax2,
                                                                            fuelAmt: ObjectToLoadShippingBin.objects[0].items[i].fuelAmt,
                                                                            gender: ObjectToLoadShippingBin.objects[0].items[i].gender,
                                                                            chickenBeakColorR: ObjectToLoadShippingBin.objects[0].items[i].chickenBeakColorR,
                                                                            chickenBeakColorG: ObjectToLoadShippingBin.objects[0].items[i].chickenBeakColorG,
                                                                            chickenBeakColorB: ObjectToLoadShippingBin.objects[0].items[i].chickenBeakColorB,
                                                                            chickenHeadColorR: ObjectToLoadShippingBin.objects[0].items[i].chickenHeadColorR,
                                                                            chickenHeadColorG: ObjectToLoadShippingBin.objects[0].items[i].chickenHeadColorG,
                                                                            chickenHeadColorB: ObjectToLoadShippingBin.objects[0].items[i].chickenHeadColorB,
                                                                            chickenBodyColorR: ObjectToLoadShippingBin.objects[0].items[i].chickenBodyColorR,
                                                                            chickenBodyColorG: ObjectToLoadShippingBin.objects[0].items[i].chickenBodyColorG,
                                                                            chickenBodyColorB: ObjectToLoadShippingBin.objects[0].items[i].chickenBodyColorB,
                                                                            chickenFeetColorR: ObjectToLoadShippingBin.objects[0].items[i].chickenFeetColorR,
                                                                            chickenFeetColorG: ObjectToLoadShippingBin.objects[0].items[i].chickenFeetColorG,
                                                                            chickenFeetColorB: ObjectToLoadShippingBin.objects[0].items[i].chickenFeetColorB,
                                                                            chickenBeakType: ObjectToLoadShippingBin.objects[0].items[i].chickenBeakType,
                                                                            chickenHeadType: ObjectToLoadShippingBin.objects[0].items[i].chickenHeadType,
                                                                            chickenBodyType: ObjectToLoadShippingBin.objects[0].items[i].chickenBodyType,
                                                                            chickenFeetType: ObjectToLoadShippingBin.objects[0].items[i].chickenFeetType,
                                                                            SpecialItemValueModifier: ObjectToLoadShippingBin.objects[0].items[i].SpecialItemValueModifier,
                                                                            //one of the few times we do it like this
                                                                            AddingItemToInventoryVariation_StorageBin: 1);
            }
        }
    }



    // Fridge

    public void DoSavePlayerInventory_Fridge(string saveFileNumber)
    {
        // Fridge contents use the same single-wrapper layout and per-item fields as the other two
        // containers, under the fridge data key.
        ObjectToSavePlayerInventory_Fridge = new ObjectToSave();
        ObjectToSavePlayerInventory_Fridge.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSavePlayerInventory_Fridge.objects.Add(so);
        ObjectToSavePlayerInventory_Fridge.objects[0].spawnType = 0;
        ObjectToSavePlayerInventory_Fridge.objects[0].name = "Inventory";
        ObjectToSavePlayerInventory_Fridge.objects[0].items = new List<SavedItemData>();

        // Slot indexes here are relative to the fridge slot container, so they line up with
        // positions in that container on reload.
        for (int i = 0; i < inv.Fridge_InventorySlotsRef.transform.childCount; i++)
        {
            if (inv.Fridge_InventorySlotsRef.transform.GetChild(i).transform.childCount > 0)
            {
                SavedItemData si = new SavedItemData();
                ItemData itemRef = inv.Fridge_InventorySlotsRef.transform.GetChild(i).GetComponentInChildren<ItemData>();
                si.name = itemRef.itemName;
                si.stackAmt = itemRef.stackAmt;
                // As with the other containers, the child index is the stored slot. Example: an
                // item in the fifth fridge slot is saved with storedInSlotNumber 4.
                si.storedInSlotNumber = i;

                //durability stuff
                si.durabilityAmt = itemRef.durabilityAmt;
                si.durabilityAmtMax = itemRef.durabilityAmtMax;
                si.durabilityAmt2 = itemRef.durabilityAmt2;
                si.durabilityAmtMax2 = itemRef.durabilityAmtMax2;
                si.fuelAmt = itemRef.fuelAmt;
                si.gender = itemRef.gender;
                //chickens
                si.chickenBeakColorR = itemRef.chickenBeakColorR;
                si.chickenBeakColorG = itemRef.chickenBeakColorG;
                si.chickenBeakColorB = itemRef.chickenBeakColorB;
                si.chickenHeadColorR = itemRef.chickenHeadColorR;
                si.chickenHeadColorG = itemRef.chickenHeadColorG;
                si.chickenHeadColorB = itemRef.chickenHeadColorB;
                si.chickenBodyColorR = itemRef.chickenBodyColorR;
                si.chickenBodyColorG = itemRef.chickenBodyColorG;
                si.chickenBodyColorB = itemRef.chickenBodyColorB;
                si.chickenFeetColorR = itemRef.chickenFeetColorR;
                si.chickenFeetColorG = itemRef.chickenFeetColorG;
                si.chickenFeetColorB = itemRef.chickenFeetColorB;
                si.chickenBeakType = itemRef.chickenBeakType;
                si.chickenHeadType = itemRef.chickenHeadType;
                si.chickenBodyType = itemRef.chickenBodyType;
                si.chickenFeetType = itemRef.chickenFeetType;
                si.SpecialItemValueModifier = itemRef.SpecialItemValueModifier;

                // Only occupied fridge slots add entries, so an empty fridge produces a wrapper
                // with an empty items list.
                ObjectToSavePlayerInventory_Fridge.objects[0].items.Add(si);
            }
        }
        // Writes under the fridge data key, which DoLoadPlayerInventory_Fridge reads back.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_INVENTORYFRIDGE, saveFileNumber, ObjectToSavePlayerInventory_Fridge);
    }
    /// <summary>
    /// Mirrors the shipping bin load but sets inv.AddingItemToInventoryVariation to 2. As in every
    /// container load in this file, the named StorageBin argument stays 1.
    /// </summary>
    public void DoLoadPlayerInventory_Fridge(string saveFileNumber)
    {
        ObjectToSave ObjectToLoadFridge;
        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_INVENTORYFRIDGE, saveFileNumber, out ObjectToLoadFridge);



        // A missing fridge record leaves the fridge as it is and leaves the inventory field
        // unchanged.
        if (ObjectToLoadFridge != null)
        {
            for (int i = 0; i < ObjectToLoadFridge.objects[0].items.Count; ++i)
            {
                // The value 2 here, against 1 for the shipping bin, is the only difference between
                // those two load loops apart from the data key. The field is set again before each
                // item.
                inv.AddingItemToInventoryVariation = 2;

                inv.AddItemToInventoryForLoading(ObjectToLoadFridge.objects[0].items[i].name,
                                                                            stackAmt: ObjectToLoadFridge.objects[0].items[i].stackAmt,
                                                                            slotPosition: ObjectToLoadFridge.objects[0].items[i].storedInSlotNumber,
                                                                            durabilityAmt: ObjectToLoadFridge.objects[0].items[i].durabilityAmt,
                                                                            durabilityAmtMax: ObjectToLoadFridge.objects[0].items[i].durabilityAmtMax,
                                                                            durabilityAmt2: ObjectToLoadFridge.objects[0].items[i].durabilityAmt2,
                                                                            durabilityAmtMax2: ObjectToLoadFridge.objects[0].items[i].durabilityAmtMax2,
                                                                            fuelAmt: ObjectToLoadFridge.objects[0].items[i].fuelAmt,
                                                                            gender: ObjectToLoadFridge.objects[0].items[i].gender,
                                                                            chickenBeakColorR: ObjectToLoadFridge.objects[0].items[i].chickenBeakColorR,
                                                                            chickenBeakColorG: ObjectToLoadFridge.objects[0].items[i].chickenBeakColorG,
                                                                            chickenBeakColorB: ObjectToLoadFridge.objects[0].items[i].chickenBeakColorB,
                                                                            chickenHeadColorR: ObjectToLoadFridge.objects[0].items[i].chickenHeadColorR,
                                                                            chickenHeadColorG: ObjectToLoadFridge.objects[0].items[i].chickenHeadColorG,
                                                                            chickenHeadColorB: ObjectToLoadFridge.objects[0].items[i].chickenHeadColorB,
                                                                            chickenBodyColorR: ObjectToLoadFridge.objects[0].items[i].chickenBodyColorR,
                                                                            chickenBodyColorG: ObjectToLoadFridge.objects[0].items[i].chickenBodyColorG,
                                                                            chickenBodyColorB: ObjectToLoadFridge.objects[0].items[i].chickenBodyColorB,
                                                                            chickenFeetColorR: ObjectToLoadFridge.objects[0].items[i].chickenFeetColorR,
                                                                            chickenFeetColorG: ObjectToLoadFridge.objects[0].items[i].chickenFeetColorG,
                                                                            chickenFeetColorB: ObjectToLoadFridge.objects[0].items[i].chickenFeetColorB,
                                                                            chickenBeakType: ObjectToLoadFridge.objects[0].items[i].chickenBeakType,
                                                                            chickenHeadType: ObjectToLoadFridge.objects[0].items[i].chickenHeadType,
                                                                            chickenBodyType: ObjectToLoadFridge.objects[0].items[i].chickenBodyType,
                                                                            chickenFeetType: ObjectToLoadFridge.objects[0].items[i].chickenFeetType,
                                                                            SpecialItemValueModifier: ObjectToLoadFridge.objects[0].items[i].SpecialItemValueModifier,
                                                                            //one of the few times we do it like this
                                                                            AddingItemToInventoryVariation_StorageBin: 1);
            }
        }
    }



    // Cards

    public void DoSaveCards(string saveFileNumber)
    {
        // The card wrapper uses spawnType 20 where the other saves here use 0. DoLoadCards does
        // not read that value.
        ObjectToSaveCardObjects = new ObjectToSave();
        ObjectToSaveCardObjects.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSaveCardObjects.objects.Add(so);
        ObjectToSaveCardObjects.objects[0].spawnType = 20;
        ObjectToSaveCardObjects.objects[0].name = "Inventory";
        ObjectToSaveCardObjects.objects[0].items = new List<SavedItemData>();

        // The first pass covers the regular card slots, saving each card with isActiveCardSlot set
        // to false.
        for (int i = 0; i < inv.referenceTo_CardSlots.transform.childCount; i++)
        {
            // The != 0 test treats any child as an occupied slot, the same rule as the > 0 tests
            // in the item saves.
            if (inv.referenceTo_CardSlots.transform.GetChild(i).transform.childCount != 0)
            {
                SavedItemData si = new SavedItemData();
                // The code assumes an occupied slot yields a Card component; a null here would
                // throw when cardName is read.
                Card myCard = inv.referenceTo_CardSlots.transform.GetChild(i).GetComponentInChildren<Card>();
                si.cardName = myCard.cardName;
                si.bonusValue = myCard.bonusValue;
                si.minutesRemaining = myCard.minutesRemaining;
                si.packName = myCard.packName;
                // The index restarts at 0 in each pass, so a regular card and an active card can
                // share a slotNumber, and the flag is what tells them apart. Example: cards in
                // regular slot 2 and active slot 2 are both saved with slotNumber 2, one with the
                // flag false and one true.
                si.slotNumber = i;
                si.isActiveCardSlot = false;
                si.imageNumber = myCard.imageNumber;//for some reason I didn't finish that there is an image number and another follow up column, it may not be used on the baseline game version but it should be stored for possibly future use
                // The quest value, requirement, type and description travel with each card, so a
                // card's quest state is restored with it.
                si.questValue = myCard.questValue;
                si.questReq = myCard.questReq;
                si.questType = myCard.questType;
                si.questDescription = myCard.questDescription;
                ObjectToSaveCardObjects.objects[0].items.Add(si);
            }
        }
        // The second pass covers the active slots. Its entries come after all regular ones in the
        // list.
        for (int i = 0; i < inv.referenceTo_ActiveCardSlots.transform.childCount; i++)
        {
            if (inv.referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount != 0)
            {
                SavedItemData si = new SavedItemData();
                Card myCard = inv.referenceTo_ActiveCardSlots.transform.GetChild(i).GetComponentInChildren<Card>();
                si.cardName = myCard.cardName;
                si.bonusValue = myCard.bonusValue;
                si.minutesRemaining = myCard.minutesRemaining;
                si.packName = myCard.packName;
                si.slotNumber = i;
                // True marks the entry for the active container, and the load hands this flag to
                // LoadCardToSlot to choose where it goes.
                si.isActiveCardSlot = true;
                si.imageNumber = myCard.imageNumber;//for some reason I didn't finish that there is an image number and another follow up column, it may not be used on the baseline game version but it should be stored for possibly future use
                si.questValue = myCard.questValue;
                si.questReq = myCard.questReq;
                si.questType = myCard.questType;
                si.questDescription = myCard.questDescription;
                ObjectToSaveCardObjects.objects[0].items.Add(si);
            }
        }
        // Both passes land in the one list, which is written under the card data key.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_CARDOBJECTS, saveFileNumber, ObjectToSaveCardObjects);
    }
    /// <summary>
    /// Restores cards by passing each saved entry, with its slot number and active flag, to
    /// inv.LoadCardToSlot.
    /// </summary>
    public void DoLoadCards(string saveFileNumber)
    {
        ObjectToSave ObjectToLoadCardObjects;

        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_CARDOBJECTS, saveFileNumber, out ObjectToLoadCardObjects);

        // With no record, no card slots are touched.
        if (ObjectToLoadCardObjects != null)
        {
            for (int i = 0; i < ObjectToLoadCardObjects.objects[0].items.Count; ++i)
            {

                // Arguments are positional. questDescription is passed before questValue, questReq
                // and questType, an order that differs from the save, so any change must follow
                // LoadCardToSlot's parameter order exactly.
                inv.LoadCardToSlot(ObjectToLoadCardObjects.objects[0].items[i].slotNumber,
                                    ObjectToLoadCardObjects.objects[0].items[i].isActiveCardSlot,
                                    ObjectToLoadCardObjects.objects[0].items[i].cardName,
                                    ObjectToLoadCardObjects.objects[0].items[i].bonusValue,
                                    ObjectToLoadCardObjects.objects[0].items[i].minutesRemaining,
                                    ObjectToLoadCardObjects.objects[0].items[i].packName,
                                    ObjectToLoadCardObjects.objects[0].items[i].imageNumber,
                                    ObjectToLoadCardObjects.objects[0].items[i].questDescription,
                                    ObjectToLoadCardObjects.objects[0].items[i].questValue,
                                    ObjectToLoadCardObjects.objects[0].items[i].questReq,
                                    ObjectToLoadCardObjects.objects[0].items[i].questType);


            }
        }
    }





    // Calendar


    public void DoSaveCalendarEventInfo(string saveFileNumber)
    {
        // The calendar uses the same one-wrapper layout, with one entry per calendar info child.
        ObjectToSaveCalendarObjects = new ObjectToSave();
        ObjectToSaveCalendarObjects.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSaveCalendarObjects.objects.Add(so);
        ObjectToSaveCalendarObjects.objects[0].spawnType = 0;
        ObjectToSaveCalendarObjects.objects[0].name = "Inventory";
        ObjectToSaveCalendarObjects.objects[0].items = new List<SavedItemData>();

        // Unlike the item containers, every child is saved with no occupancy check. Each child
        // must carry a CalendarInfo on itself, because GetComponent does not search children, or
        // the next lines throw.
        for (int i = 0; i < inv.referenceToCalendarEventInfo.transform.childCount; i++)
        {
            SavedItemData si = new SavedItemData();
            CalendarInfo myCalendarObject = inv.referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();
            si.spriteNumber = myCalendarObject.spriteNumber;
            si.day = myCalendarObject.day;
            si.season = myCalendarObject.season;
            // The unlocked flag is saved alongside the event's sprite, day, season, name and
            // location, so the whole entry is rebuilt from the file.
            si.unlockedOnCalendar = myCalendarObject.unlockedOnCalendar;
            si.eventName = myCalendarObject.eventName;
            si.location = myCalendarObject.location;

            ObjectToSaveCalendarObjects.objects[0].items.Add(si);
        }
        // Stored under the calendar data key, which DoLoadCalendarEventInfo reads.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_CALENDAROBJECTS, saveFileNumber, ObjectToSaveCalendarObjects);
    }
    /// <summary>
    /// Recreates calendar entries by calling AddCalendarEventToInfoArray once per saved item. The
    /// saved order is the child order at save time.
    /// </summary>
    public void DoLoadCalendarEventInfo(string saveFileNumber)
    {
        ObjectToSave ObjectToLoadCalendarObjects;

        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_CALENDAROBJECTS, saveFileNumber, out ObjectToLoadCalendarObjects);

        if (ObjectToLoadCalendarObjects != null)
        {
            for (int i = 0; i < ObjectToLoadCalendarObjects.objects[0].items.Count; ++i)
            {
                // All six saved fields are passed positionally, in the same order they were
                // written.
                inv.AddCalendarEventToInfoArray(
                    ObjectToLoadCalendarObjects.objects[0].items[i].spriteNumber,
                    ObjectToLoadCalendarObjects.objects[0].items[i].day,
                    ObjectToLoadCalendarObjects.objects[0].items[i].season,
                    ObjectToLoadCalendarObjects.objects[0].items[i].unlockedOnCalendar,
                    ObjectToLoadCalendarObjects.objects[0].items[i].eventName,
                    ObjectToLoadCalendarObjects.objects[0].items[i].location);
            }
        }
    }




    //Recipes



    public void DoSaveRecipeListInfo(string saveFileNumber)
    {
        // Recipe list data goes into one wrapper, with one entry per recipe info child.
        ObjectToSaveRecipeObjects = new ObjectToSave();
        ObjectToSaveRecipeObjects.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSaveRecipeObjects.objects.Add(so);
        ObjectToSaveRecipeObjects.objects[0].spawnType = 0;
        ObjectToSaveRecipeObjects.objects[0].name = "Inventory";
        ObjectToSaveRecipeObjects.objects[0].items = new List<SavedItemData>();

        // Every child of the recipe list is saved, and each must have a RecipeInfo on itself.
        for (int i = 0; i < inv.referenceToRecipeListInfo.transform.childCount; i++)
        {
            SavedItemData si = new SavedItemData();
            RecipeInfo myRecipeListObject = inv.referenceToRecipeListInfo.transform.GetChild(i).GetComponent<RecipeInfo>();
            si.recipeName = myRecipeListObject.recipeName;
            si.description = myRecipeListObject.description;
            si.unlocked = myRecipeListObject.unlocked;
            si.recipeNumber = myRecipeListObject.recipeNumber;
            si.portraitNumber = myRecipeListObject.portraitNumber;
            // All nine ingredient name fields are written even when a recipe uses fewer; the
            // unused ones are copied as they are.
            si.ingredient1Name = myRecipeListObject.ingredient1Name;
            si.ingredient2Name = myRecipeListObject.ingredient2Name;
            si.ingredient3Name = myRecipeListObject.ingredient3Name;
            si.ingredient4Name = myRecipeListObject.ingredient4Name;
            si.ingredient5Name = myRecipeListObject.ingredient5Name;
            si.ingredient6Name = myRecipeListObject.ingredient6Name;
            si.ingredient7Name = myRecipeListObject.ingredient7Name;
            si.ingredient8Name = myRecipeListObject.ingredient8Name;
            si.ingredient9Name = myRecipeListObject.ingredient9Name;
            si.successfullyCookedBefore = myRecipeListObject.successfullyCookedBefore;

            ObjectToSaveRecipeObjects.objects[0].items.Add(si);
        }
        // Stored under the recipe data key read by DoLoadRecipeListInfo.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_RECIPEOBJECTS, saveFileNumber, ObjectToSaveRecipeObjects);
    }
    /// <summary>
    /// Only the name and the unlocked and cooked-before flags are handed back. The description,
    /// numbers and ingredient names are written to the file but not read here, so editing them in
    /// the file has no effect through this method.
    /// </summary>
    public void DoLoadRecipeListInfo(string saveFileNumber)
    {
        ObjectToSave ObjectToLoadRecipeObjects;

        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_RECIPEOBJECTS, saveFileNumber, out ObjectToLoadRecipeObjects);

        if (ObjectToLoadRecipeObjects != null)
        {
            for (int i = 0; i < ObjectToLoadRecipeObjects.objects[0].items.Count; ++i)
            {
                // Each call gets one recipe's name and its two flags, in saved order.
                inv.SetRecipeDataIntoRecipeList(
                    ObjectToLoadRecipeObjects.objects[0].items[i].recipeName,
                    ObjectToLoadRecipeObjects.objects[0].items[i].unlocked,
                    ObjectToLoadRecipeObjects.objects[0].items[i].successfullyCookedBefore);
            }
        }
    }




    /// <summary>
    /// Saves the loose ingredients on the stove. Each child of the cooking ingredient container
    /// gives its name, world position, durability and value modifier, plus timePassed and isBurnt
    /// from its CookingIngredientData.
    /// </summary>
    public void DoSaveCookingStoveObjects(string saveFileNumber)
    {
        ObjectToSaveCookingStoveObjects = new ObjectToSave();
        ObjectToSaveCookingStoveObjects.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSaveCookingStoveObjects.objects.Add(so);
        ObjectToSaveCookingStoveObjects.objects[0].spawnType = 0;
        ObjectToSaveCookingStoveObjects.objects[0].name = "Inventory";
        ObjectToSaveCookingStoveObjects.objects[0].items = new List<SavedItemData>();


        // With zero children the loop is skipped, but the empty wrapper is still written, so a
        // later load finds a record with no entries.
        if (inv.referenceToCookingIngredients.transform.childCount >= 1)
        {
            for (int i = 0; i < inv.referenceToCookingIngredients.transform.childCount; i++)
            {
                SavedItemData si = new SavedItemData();
                // GetComponent is used on the child itself, so ItemData and CookingIngredientData
                // must both sit on the same object or a null dereference follows.
                ItemData objectRef = inv.referenceToCookingIngredients.transform.GetChild(i).GetComponent<ItemData>();
                si.name = objectRef.itemName;
                // The world position is stored, not the local one, as a full Vector3.
                si.position = objectRef.transform.position;
                si.durabilityAmt = objectRef.durabilityAmt;
                si.durabilityAmtMax = objectRef.durabilityAmtMax;
                si.SpecialItemValueModifier = objectRef.SpecialItemValueModifier;

                // The cook timer and burnt state come from this second component on the same
                // object.
                CookingIngredientData ccd = objectRef.GetComponent<CookingIngredientData>();
                si.timePassed = ccd.timePassed;
                si.isBurnt = ccd.isBurnt;
                ObjectToSaveCookingStoveObjects.objects[0].items.Add(si);
            }
        }

        // Written under the cooking stove data key.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_COOKINGSTOVEOBJECTS, saveFileNumber, ObjectToSaveCookingStoveObjects);
    }
    /// <summary>
    /// Recreates each stove ingredient with inv.AddCustomCookingItem, passing the saved name, x and
    /// y. The saved z is not passed on.
    /// </summary>
    public void DoLoadCookingStoveObjects(string saveFileNumber)
    {
        ObjectToSave ObjectToLoadCookingStoveObjects;

        // First determine the save set via the SKU Type and loading screen
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_COOKINGSTOVEOBJECTS, saveFileNumber, out ObjectToLoadCookingStoveObjects);

        if (ObjectToLoadCookingStoveObjects != null)
        {
            for (int i = 0; i < ObjectToLoadCookingStoveObjects.objects[0].items.Count; ++i)
            {
                // The name is pulled into a local only for the first positional argument; every
                // other value is read straight from the entry.
                string name = ObjectToLoadCookingStoveObjects.objects[0].items[i].name;

                // Position goes in positionally as x then y, and the rest go by name. Example: an
                // ingredient saved at (3.5, -1.2, 0) is recreated from 3.5 and -1.2 alone.
                inv.AddCustomCookingItem(name,
                                ObjectToLoadCookingStoveObjects.objects[0].items[i].position.x,
                                ObjectToLoadCookingStoveObjects.objects[0].items[i].position.y,
                                timePassed: ObjectToLoadCookingStoveObjects.objects[0].items[i].timePassed,
                                isBurnt: ObjectToLoadCookingStoveObjects.objects[0].items[i].isBurnt,
                                durabilityAmt: ObjectToLoadCookingStoveObjects.objects[0].items[i].durabilityAmt,
                                durabilityAmtMax: ObjectToLoadCookingStoveObjects.objects[0].items[i].durabilityAmtMax,
                                SpecialItemValueModifier: ObjectToLoadCookingStoveObjects.objects[0].items[i].SpecialItemValueModifier);
            }
        }
    }



    /// <summary>
    /// Saves the single item in the cooking pot slot, if there is one, together with the current
    /// cooking water height.
    /// </summary>
    public void DoSaveCookingSlotObjects(string saveFileNumber)
    {
        ObjectToSaveCookingSlotObjects = new ObjectToSave();
        ObjectToSaveCookingSlotObjects.objects = new List<SavedObjectData>();

        SavedObjectData so = new SavedObjectData();
        ObjectToSaveCookingSlotObjects.objects.Add(so);
        ObjectToSaveCookingSlotObjects.objects[0].spawnType = 0;
        ObjectToSaveCookingSlotObjects.objects[0].name = "Inventory";
        // Among the saves here, only this one sets stackAmt on the wrapper itself, to 1.
        ObjectToSaveCookingSlotObjects.objects[0].stackAmt = 1;
        ObjectToSaveCookingSlotObjects.objects[0].items = new List<SavedItemData>();


        // Looks only at the first child of the pot slot container and counts it occupied when it
        // has any child. Other children of the container are ignored.
        if (inv.referenceTo_ScalingCanvasCookingPotSlot.transform.GetChild(0).childCount > 0)
        {
            SavedItemData si = new SavedItemData();
            // Takes the first child of that first child, using GetComponent on it directly.
            ItemData itemRef = inv.referenceTo_ScalingCanvasCookingPotSlot.transform.GetChild(0).transform.GetChild(0).GetComponent<ItemData>();
            si.name = itemRef.itemName;
            // World position and stack size are stored along with the name.
            si.position = itemRef.transform.position;
            si.stackAmt = itemRef.stackAmt;

            // Guarded so that an exception while reading the modifier is logged and the entry is
            // still saved without it.
            try
            {
                si.SpecialItemValueModifier = itemRef.SpecialItemValueModifier;
            }
            catch (Exception ex)
            {
                Debug.Log("An error occurred: " + ex.Message);
            }

            // The water height is stored inside the item entry, so it is written only when the pot
            // slot holds an item. With an empty slot, the record has no entries and no water
            // height.
            si.cookingWaterHeight = inv.referenceTo_CookingWaterManager.cookingWaterHeight;

            ObjectToSaveCookingSlotObjects.objects[0].items.Add(si);
        }
        // Written even when the slot is empty, under the pot slot data key.
        CornucopiaFileManager.SaveGameData<ObjectToSave>(SkuType, CornucopiaFileManager.DATA_COOKINGSTOVESLOTOBJECTS, saveFileNumber, ObjectToSaveCookingSlotObjects);
    }
}
