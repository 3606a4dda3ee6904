/*
 * Saves and restores the item in the bait slot, and restores the item in the cooking pot slot,
 * using the partial SavedGameData class. Each slot is stored as one SavedObjectData record whose
 * items list holds at most one item. Saving builds a fresh ObjectToSave with that single record,
 * adds the bait slot's first child if there is one, and passes it to CornucopiaFileManager under
 * the bait-slot data key. Loading reads the record for the given save file and instantiates
 * inv.inventoryItem. It then copies the saved name, stack and modifier onto the item's ItemData,
 * parents the item to the slot and refreshes the related inventory state.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public partial class SavedGameData : MonoBehaviour
{
     #region Cooking Pot Slot Save and Load STARTS here
     /// <summary>
     /// Reads only the first item of the first record, so the loaded file must contain at least one
     /// record.
     /// </summary>
     public void DoLoadCookingSlotObjects(string saveFileNumber)
     {
          ObjectToSave objectToLoad = null;
          // The result comes back through the out parameter; if it stays null the method does
          // nothing.
          CornucopiaFileManager.LoadSaveGameData(SkuType, CornucopiaFileManager.DATA_COOKINGSTOVESLOTOBJECTS, saveFileNumber, out objectToLoad);
          if (objectToLoad != null)
          {
               // An empty items list means the pot slot was empty when saved, so no object is
               // created.
               if (objectToLoad.objects[0].items.Count > 0)
               {
                    GameObject obj = Instantiate(inv.inventoryItem);
                    obj.name = objectToLoad.objects[0].items[0].name;

                    ItemData data = obj.GetComponent<ItemData>();
                    data.itemName = objectToLoad.objects[0].items[0].name;
                    data.stackAmt = objectToLoad.objects[0].items[0].stackAmt;

                    // FAILSAFE: In case of old save files where SpecialItemValueModifier was not supported yet.
                    try
                    {
                         // Any exception here is logged and loading continues, so the item still
                         // appears with the modifier's default value.
                         data.SpecialItemValueModifier = objectToLoad.objects[0].items[0].SpecialItemValueModifier;
                    }
                    catch (System.Exception ex)
                    {
                         Debug.Log("An error occurred: " + ex.Message);
                    }
                    // setSprite must run before the Image is assigned below, because that line
                    // reads data.Sprite.
                    data.setSprite();
                    // The item goes under the first child of the cooking pot canvas, not under the
                    // canvas itself.
                    obj.transform.SetParent(inv.referenceTo_ScalingCanvasCookingPotSlot.transform.GetChild(0).transform);

                    obj.GetComponent<Image>().sprite = obj.GetComponent<ItemData>().Sprite;

                    obj.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = data.stackAmt.ToString();

                    // A stack of one or less shows no count. For example, stackAmt 1 gives an
                    // empty label and stackAmt 5 shows "5".
                    if (data.stackAmt <= 1)
                    {
                         obj.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }

                    RectTransform itemT = obj.GetComponent<RectTransform>();
                    itemT.localScale = new Vector3(inv.inventoryItemRescaledSize, inv.inventoryItemRescaledSize, 1);
                    itemT.localPosition = new Vector3(8, -8, 0);
                    // The saved water height and pot name are set before UpdateCookingPot and
                    // UpdateWaterLevel run, so both work from the restored values.
                    inv.referenceTo_CookingWaterManager.cookingWaterHeight = objectToLoad.objects[0].items[0].cookingWaterHeight;
                    inv.CookingPotNameInSlot = objectToLoad.objects[0].items[0].name;

                    inv.UpdateCookingPot();
                    inv.referenceTo_CookingWaterManager.UpdateWaterLevel();
               }

          }
     }

     // Save Bait Slot inventory holder objects
     public void DoSaveBaitSlotObjects(string saveFileNumber)
     {
          // A new wrapper is built on every save, so items from an earlier save are not carried
          // over.
          ObjectToSaveBaitSlotObjects = new ObjectToSave();
          ObjectToSaveBaitSlotObjects.objects = new List<SavedObjectData>();

          SavedObjectData newData = new SavedObjectData();
          ObjectToSaveBaitSlotObjects.objects.Add(newData);
          // These header fields are fixed values; the loaders here read only the items list.
          ObjectToSaveBaitSlotObjects.objects[0].spawnType = SpawnObjectType.FruitTreePickableItem;
          ObjectToSaveBaitSlotObjects.objects[0].name = "Inventory"; // Just a random name...
          ObjectToSaveBaitSlotObjects.objects[0].stackAmt = 1;
          ObjectToSaveBaitSlotObjects.objects[0].items = new List<SavedItemData>();

          //Add Item to Items list
          Debug.Log("~~~ SAVING Bait SLOT OBJECTS ~~~");

          // Only the slot's first child is saved, which matches the loader creating a single item.
          if (inv.BaitSlotRef.transform.childCount > 0)
          {
               SavedItemData childData = new SavedItemData();
               ItemData childItem = inv.BaitSlotRef.transform.GetChild(0).GetComponent<ItemData>();
               childData.name = childItem.itemName;
               // World position is stored, but the loaders place the item at a fixed local offset
               // instead.
               childData.position = childItem.transform.position;
               childData.stackAmt = childItem.stackAmt;

               // FAILSAFE: In case of old save files where SpecialItemValueModifier was not supported yet.
               try
               {
                    childData.SpecialItemValueModifier = childItem.SpecialItemValueModifier;
               }
               catch (System.Exception ex)
               {
                    Debug.Log("An error occurred: " + ex.Message);
               }
               ObjectToSaveBaitSlotObjects.objects[0].items.Add(childData);
               Debug.Log("Saving Bait Slot Object -> " + childData.name);
          }

          // The file is written even when items is empty, so a later load finds an empty list and
          // leaves the slot empty.
          CornucopiaFileManager.SaveGameData(SkuType, CornucopiaFileManager.DATA_BAITSLOTOBJECTS, saveFileNumber, ObjectToSaveBaitSlotObjects);

     }

     // Now the BAIT SLOT item gets loaded
     public void DoLoadBaitSlotObjects(string saveFileNumber)
     {
          // The whole load runs inside this try, so a missing file or a bad record is logged as an
          // error and any partly built item stays as it is.
          try
          {
               ObjectToSave objectToLoad = null;
               CornucopiaFileManager.LoadSaveGameData(SkuType, CornucopiaFileManager.DATA_BAITSLOTOBJECTS, saveFileNumber, out objectToLoad);


               if (objectToLoad != null)
               {
                    if (objectToLoad.objects[0].items.Count > 0)
                    {
                         GameObject obj = Instantiate(inv.inventoryItem);
                         obj.name = objectToLoad.objects[0].items[0].name;

                         ItemData data = obj.GetComponent<ItemData>();
                         data.itemName = objectToLoad.objects[0].items[0].name;
                         data.stackAmt = objectToLoad.objects[0].items[0].stackAmt;

                         // FAILSAFE: In case of old save files where SpecialItemValueModifier was not supported yet.
                         try
                         {
                              data.SpecialItemValueModifier = objectToLoad.objects[0].items[0].SpecialItemValueModifier;
                         }
                         catch (System.Exception ex)
                         {
                              Debug.Log("An error occurred: " + ex.Message);
                         }

                         data.setSprite();
                         // Unlike the cooking pot load, this also calls setExtraItemInfo with the
                         // restored item name.
                         data.setExtraItemInfo(data.itemName);
                         obj.transform.SetParent(inv.BaitSlotRef.transform);

                         obj.GetComponent<Image>().sprite = obj.GetComponent<ItemData>().Sprite;

                         obj.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = data.stackAmt.ToString();

                         if (data.stackAmt <= 1)
                         {
                              obj.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                         }

                         // Records the loaded bait's name on the inventory so other code can tell
                         // which bait is equipped.
                         inv.fishingBaitName = objectToLoad.objects[0].items[0].name;

                         RectTransform itemT = obj.GetComponent<RectTransform>();
                         // The scale here is a fixed 0.2, whereas the cooking pot uses
                         // inv.inventoryItemRescaledSize.
                         itemT.localScale = new Vector3(0.2f, 0.2f, 1);
                         itemT.localPosition = new Vector3(8, -8, -0);
                         inv.BaitSlotBG_ImageRef.sprite = inv.BaitSlotBGs[1]; // Occupied
                         Debug.Log("inv.BaitSlotBG_ImageRef.sprite = inv.BaitSlotBGs[1]; // Occupied");
                    }
               }
          }
          catch (System.Exception ex)
          {
               Debug.LogError("An error occurred while loading bait slot objects: " + ex.Message);
          }

     }
     #endregion Bait Slot Save and Load ENDS here
}
