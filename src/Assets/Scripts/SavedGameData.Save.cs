/*
 * Captures the state of the scene being saved into one ObjectToSave snapshot and passes it to
 * CornucopiaFileManager.SaveDataForBatchIfNeeded. DoSave first flattens every per-cell soil layer
 * of the terrain's groundGrid into 1D arrays. It then walks the scene-data children, the 3D
 * furniture (for two zone numbers only), the NPCs, the creatures and, for a non-transition
 * PlayerHome save, the pets, appending one SavedObjectData per object, most of them tagged with a
 * spawnType. Every section writes through objects[i + accumulativeChildCount], so that counter
 * must equal the list's count when each section starts. The method depends on inv and overwrites
 * shared fields such as sceneDataReference, npcsInSceneReference, creaturesInSceneReference and
 * objectToSave1 as it runs.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using MoreMountains.Feedbacks;
using UnityEngine.EventSystems;
using Pathfinding;
using Newtonsoft.Json;
using System.Linq;
using UnityEngine.Rendering.PostProcessing;
using Torvatra.WelroRex;
using UnityEngine.Rendering;
using static PlantLogic;
using System.Linq.Expressions;

public partial class SavedGameData : MonoBehaviour
{


    /// <summary>
    /// tempName names the scene being saved. It selects the scene to activate and the file path,
    /// and it decides whether pets are included, which happens only for "PlayerHome".
    /// savingForSwitchingScene defaults to false; when it is true the pet section is skipped even
    /// for PlayerHome. Nothing is returned: the result is the objectToSave1 field and the save call
    /// at the end.
    /// </summary>
    public void DoSave(String tempName, bool savingForSwitchingScene = false)
    {
        Debug.Log("~~~~~~~~~~~~~~~~~~~ Saving    " + tempName);

        // Three inventory calls run in this order before anything is read: zones are deactivated,
        // the named scene is made active, and then scene references are set through
        // SetCurrentSceneReferences_SaveLoad(0).
        inv.DeactivateAllZones();
        SetSceneAsActive(tempName);
        inv.SetCurrentSceneReferences_SaveLoad(0);

        // Read only after SetCurrentSceneReferences_SaveLoad(0) has run, so the container walked
        // below is whatever that call left in inv.referenceToSceneData.
        sceneDataReference = inv.referenceToSceneData;
        // A fresh snapshot replaces any earlier one held in this field, so nothing from a previous
        // save, including one of another scene, carries into this one.
        objectToSave1 = new ObjectToSave();
        objectToSave1.objects = new List<SavedObjectData>();
        // The zone number stored in the file comes from inv.currentZoneNumber. The 3D and NPC
        // sections further down branch on this class's own currentZoneNumber field instead.
        objectToSave1.currentZoneNumber = inv.currentZoneNumber;

        // gridMapSimplifiedFor1D
        // Check reference
        if (inv.t == null) Debug.Log("Terrain was null.");

        // The terrain's groundGrid supplies both the grid size and every per-cell array copied
        // below. The null check just above only logs; it does not stop the save.
        groundGrid groundGridReference = inv.t.GetComponent<groundGrid>();

        // Set 1D version to terrain size
        int terrainWidth = groundGridReference.w;
        int terrainHeight = groundGridReference.h;
        // totalLength is the cell count. For example, a 128 by 96 grid gives 12288 entries in
        // every flat array.
        int totalLength = terrainWidth * terrainHeight;
        // All eleven flat arrays share this length, so one index addresses the same cell in each.
        // The int arrays start at 0 and the soil texture strings at null until the copy loop fills
        // them.
        objectToSave1.gridMapSimplified1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedTillDepth1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedWaterAmt1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedNitrogenLevels1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedPotassiumLevels1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedPhosphorusLevels1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedBioactivityLevels1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedSandLevels1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedClayLevels1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedSiltLevels1D = new int[totalLength];
        objectToSave1.gridMapSimplifiedSoilTexture1D = new string[totalLength];



        // Check reference
        if (groundGridReference == null)
        {
            // Logs and refreshes inv.groundGridReference from the terrain. The local
            // groundGridReference that the copy loop reads is not reassigned here.
            Debug.Log("SAVING groundGridReference was null");
            inv.groundGridReference = inv.t.GetComponent<groundGrid>();
        }

        // When the grid has not been built, this builds new grid data through
        // inv.groundGridReference and randomizes its NPK and sand/clay/silt levels before the copy
        // loop runs.
        if (groundGridReference.gridMapSimplified == null)
        {
            Debug.Log("SAVING groundGridReference.gridMapSimplified was null");
            Debug.Log("gridMapSimplified was Null - Creating New Grid Data!");
            inv.groundGridReference.createGridData();
            inv.groundGridReference.RandomizeNPKLevels();
            inv.groundGridReference.RandomizeSandClaySiltLevels();
        }

        Debug.Log("~~~ SAVING ~~~ " + tempName);
        Debug.Log("terrainWidth: " + terrainWidth.ToString() + " terrainHeight: " + terrainHeight.ToString());
        // Both log lines print the same width and height, since terrainWidth and terrainHeight
        // were read from groundGridReference.w and .h.
        Debug.Log("Simplified -> terrainWidth: " + groundGridReference.w.ToString() + " terrainHeight: " + groundGridReference.h.ToString());

        // Flattens each 2D [x, z] grid into row-major 1D order with z as the row: index = z *
        // terrainWidth + x. With a width of 100, cell (x 3, z 2) lands at 203. The last cell (w-1,
        // h-1) lands at w*h-1, so the loop bounds keep every index inside the arrays. The inverse
        // is x = index % width and z = index / width.
        for (int x = 0; x < terrainWidth; x++)
        {
            for (int z = 0; z < terrainHeight; z++)
            {
                // The bool layer is stored as 1 for true and 0 for false, so every numeric layer
                // shares the same int-array form in the file.
                if (groundGridReference.gridMapSimplified[x, z] == true) objectToSave1.gridMapSimplified1D[z * terrainWidth + x] = 1;
                else objectToSave1.gridMapSimplified1D[z * terrainWidth + x] = 0;

                // Simple tilled areas
                objectToSave1.gridMapSimplifiedTillDepth1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedTillDepth[x, z];

                // Tilled Water
                objectToSave1.gridMapSimplifiedWaterAmt1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedWaterAmt[x, z];

                // Soil Nitrogen
                objectToSave1.gridMapSimplifiedNitrogenLevels1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedNitrogenLevels[x, z];
                // Potassium, phosphorus, bioactivity and the sand, clay and silt fractions are
                // copied cell for cell with no scaling, so saved values keep the grid's own
                // ranges.
                objectToSave1.gridMapSimplifiedPotassiumLevels1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedPotassiumLevels[x, z];
                objectToSave1.gridMapSimplifiedPhosphorusLevels1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedPhosphorusLevels[x, z];
                objectToSave1.gridMapSimplifiedBioactivityLevels1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedBioactivityLevels[x, z];
                objectToSave1.gridMapSimplifiedSandLevels1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedSandLevels[x, z];
                objectToSave1.gridMapSimplifiedClayLevels1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedClayLevels[x, z];
                objectToSave1.gridMapSimplifiedSiltLevels1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedSiltLevels[x, z];

                // Soil texture is the only string layer. A null cell in the grid stays null in the
                // flat array.
                objectToSave1.gridMapSimplifiedSoilTexture1D[z * terrainWidth + x] = groundGridReference.gridMapSimplifiedSoilTexture[x, z];
            }
        }

        // One SavedObjectData is added for each scene-data child before any branch runs. That way
        // objects[i] always points at this child's entry, and after the loop the list count equals
        // the child count whichever branch is taken. No try/catch surrounds this loop, so a
        // missing component in any branch throws and ends the save.
        for (int i = 0; i < sceneDataReference.transform.childCount; i++)
        {
            SavedObjectData newObject = new SavedObjectData();
            objectToSave1.objects.Add(newObject);
            // The ItemData lookup runs twice, once stored and once in the test. An ItemData on the
            // child itself wins over every other branch. The remaining branches only look at the
            // child's first child, each guarded by childCount > 0.
            ItemData tempItemDataReference = sceneDataReference.transform.GetChild(i).GetComponent<ItemData>();
            if (sceneDataReference.transform.GetChild(i).GetComponent<ItemData>() != null)
            {
                // spawnType 0 marks a loose item. Unlike the other branches, its saved name comes
                // from itemName rather than the GameObject name.
                objectToSave1.objects[i].spawnType = 0;
                objectToSave1.objects[i].name = tempItemDataReference.itemName;
                objectToSave1.objects[i].stackAmt = tempItemDataReference.stackAmt;

                // Both durability pairs and the fuel amount are copied for every item, whether or
                // not that item uses them.
                objectToSave1.objects[i].durabilityAmt = tempItemDataReference.durabilityAmt;
                objectToSave1.objects[i].durabilityAmtMax = tempItemDataReference.durabilityAmtMax;
                objectToSave1.objects[i].durabilityAmt2 = tempItemDataReference.durabilityAmt2;
                objectToSave1.objects[i].durabilityAmtMax2 = tempItemDataReference.durabilityAmtMax2;
                objectToSave1.objects[i].fuelAmt = tempItemDataReference.fuelAmt;

                // Animals? (Eggs)
                objectToSave1.objects[i].hasAlreadyTriedToAutoPickup = tempItemDataReference.hasAlreadyTriedToAutoPickup;
                // Gender and the chicken genetics below are copied for every ItemData entry. For
                // items that carry no such data, the entry gets whatever the component holds.
                objectToSave1.objects[i].gender = tempItemDataReference.gender;

                // Each body part (beak, head, body, feet) is saved as three separate R, G and B
                // fields rather than a single colour value.
                objectToSave1.objects[i].chickenBeakColorR = tempItemDataReference.chickenBeakColorR;
                objectToSave1.objects[i].chickenBeakColorG = tempItemDataReference.chickenBeakColorG;
                objectToSave1.objects[i].chickenBeakColorB = tempItemDataReference.chickenBeakColorB;
                objectToSave1.objects[i].chickenHeadColorR = tempItemDataReference.chickenHeadColorR;
                objectToSave1.objects[i].chickenHeadColorG = tempItemDataReference.chickenHeadColorG;
                objectToSave1.objects[i].chickenHeadColorB = tempItemDataReference.chickenHeadColorB;
                objectToSave1.objects[i].chickenBodyColorR = tempItemDataReference.chickenBodyColorR;
                objectToSave1.objects[i].chickenBodyColorG = tempItemDataReference.chickenBodyColorG;
                objectToSave1.objects[i].chickenBodyColorB = tempItemDataReference.chickenBodyColorB;
                objectToSave1.objects[i].chickenFeetColorR = tempItemDataReference.chickenFeetColorR;
                objectToSave1.objects[i].chickenFeetColorG = tempItemDataReference.chickenFeetColorG;
                objectToSave1.objects[i].chickenFeetColorB = tempItemDataReference.chickenFeetColorB;

                // The part types go alongside the colours, matching the same set copied for
                // incubators and creatures further down.
                objectToSave1.objects[i].chickenBeakType = tempItemDataReference.chickenBeakType;
                objectToSave1.objects[i].chickenHeadType = tempItemDataReference.chickenHeadType;
                objectToSave1.objects[i].chickenBodyType = tempItemDataReference.chickenBodyType;
                objectToSave1.objects[i].chickenFeetType = tempItemDataReference.chickenFeetType;

                // Item Special Modifier
                objectToSave1.objects[i].SpecialItemValueModifier = tempItemDataReference.SpecialItemValueModifier;
            }
            else if (sceneDataReference.transform.GetChild(i).childCount > 0 && sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<ClickToOpen>() != null)
            {
            }
            else if (sceneDataReference.transform.GetChild(i).childCount > 0 && sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<InteractableRock>() != null)
            {
                // spawnType 1 marks a rock. Its name is the GameObject name, and the only state
                // kept is totalDamageTaken from the InteractableRock on its first child, so
                // partial damage is recorded.
                objectToSave1.objects[i].spawnType = 1;
                objectToSave1.objects[i].name = sceneDataReference.transform.GetChild(i).name; ;

                objectToSave1.objects[i].totalDamageTaken = sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<InteractableRock>().totalDamageTaken;
            }
            else if (sceneDataReference.transform.GetChild(i).childCount > 0 && sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<InteractableStump>() != null)
            {
                // spawnType 1337 tags this branch. The InteractableStump on the first child is
                // fetched once and reused for all ten fields.
                objectToSave1.objects[i].spawnType = 1337;
                objectToSave1.objects[i].name = sceneDataReference.transform.GetChild(i).name; ;

                InteractableStump stumpReference = sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<InteractableStump>();

                // The tapping state, age, ripe fruit count and growth stage are copied together
                // with the four kind flags. This lets one entry shape describe a tree, bush, fruit
                // tree or berry bush.
                objectToSave1.objects[i].isTapped = stumpReference.isTapped;
                objectToSave1.objects[i].tappedAge = stumpReference.tappedAge;
                objectToSave1.objects[i].hp = stumpReference.hp;
                objectToSave1.objects[i].totalAgeInDays = stumpReference.totalAgeInDays;
                objectToSave1.objects[i].numberOfFruitRipe = stumpReference.numberOfFruitRipe;
                objectToSave1.objects[i].treeGrowthStage = stumpReference.treeGrowthStage;
                objectToSave1.objects[i].isTree = stumpReference.isTree;
                objectToSave1.objects[i].isBush = stumpReference.isBush;
                objectToSave1.objects[i].isFruitTree = stumpReference.isFruitTree;
                objectToSave1.objects[i].isBerryBush = stumpReference.isBerryBush;
            }
            else
            {
                // spawnType 2 covers everything else. The sub-branches below choose by substring
                // of the GameObject name and the first match wins, so a name containing both
                // "Plant" and a later keyword is saved as a plant only. A name matching none of
                // them keeps just spawnType, name and position.
                objectToSave1.objects[i].spawnType = 2;
                objectToSave1.objects[i].name = sceneDataReference.transform.GetChild(i).name;

                // Save Plant Data
                if (objectToSave1.objects[i].name.Contains("Plant"))
                {
                    // Requires a PlantLogic on the object's first child. Without one, GetComponent
                    // returns null and the next read throws, ending the save.
                    PlantLogic plantLogicScript = sceneDataReference.transform.GetChild(i).transform.GetChild(0).GetComponent<PlantLogic>();
                    objectToSave1.objects[i].hp = plantLogicScript.hp;
                    objectToSave1.objects[i].hpMax = plantLogicScript.hpMax;
                    objectToSave1.objects[i].totalAgeInHours = plantLogicScript.totalAgeInHours;
                    objectToSave1.objects[i].totalAgeInDays = plantLogicScript.totalAgeInDays;
                    objectToSave1.objects[i].totalAgeInHoursNotWatered = plantLogicScript.totalAgeInHoursNotWatered;
                    objectToSave1.objects[i].totalAgeInDaysNotWatered = plantLogicScript.totalAgeInDaysNotWatered;

                    // Stored as an int flag: 1 when the plant can no longer produce. Otherwise the
                    // new entry's default value is left untouched.
                    if (plantLogicScript.cantProduceVegetablesAnymore == true)
                    {
                        objectToSave1.objects[i].cantProduceVegetablesAnymore = 1;
                    }
                    // The vegetable count, the bonus from starting soil, the vegetable name and
                    // whether harvesting destroys the plant are copied as they are.
                    objectToSave1.objects[i].numberOfVegetablesAttached = plantLogicScript.numberOfVegetablesAttached;
                    objectToSave1.objects[i].BonusAmtOfVegetablesFromStartingSoilConditions = plantLogicScript.BonusAmtOfVegetablesFromStartingSoilConditions;

                    objectToSave1.objects[i].vegetableName = plantLogicScript.vegetableName;
                    objectToSave1.objects[i].harvestingDestroysPlant = plantLogicScript.harvestingDestroysPlant;
                }
                else if (objectToSave1.objects[i].name.Contains("Temporary Tent")
                    || objectToSave1.objects[i].name.Contains("Sewing Wheel")
                    || objectToSave1.objects[i].name.Contains("Seed Extractor")
                    || objectToSave1.objects[i].name.Contains("Tumbler")
                    || objectToSave1.objects[i].name.Contains("Furnace")
                    || objectToSave1.objects[i].name.Contains("Saw")
                    || objectToSave1.objects[i].name.Contains("Compost Bin")
                    || objectToSave1.objects[i].name.Contains("Worm Composter")
                    || objectToSave1.objects[i].name.Contains("Incubator")
                    || objectToSave1.objects[i].name.Contains("Lantern")
                    || objectToSave1.objects[i].name.Contains("Fence")
                    || objectToSave1.objects[i].name.Contains("Sprinkler")
                    || objectToSave1.objects[i].name.Contains("Scarecrow")
                    || objectToSave1.objects[i].name.Contains("Compactor")
                    || objectToSave1.objects[i].name.Contains("Mayonizer")
                    || objectToSave1.objects[i].name.Contains("Crystallizer")
                    || objectToSave1.objects[i].name.Contains("Gourmet Processor")
                    || objectToSave1.objects[i].name.Contains("Aging Barrel")
                    || objectToSave1.objects[i].name.Contains("Mushroom Bag")
                    || objectToSave1.objects[i].name.Contains("Bee Colony")
                    || objectToSave1.objects[i].name.Contains("Honey Centrifuge")
                    || objectToSave1.objects[i].name.Contains("Worm Composter")
                    || objectToSave1.objects[i].name.Contains("Butter Churn")
                    || objectToSave1.objects[i].name.Contains("Dairy Densifier")
                    || objectToSave1.objects[i].name.Contains("Yogurt Maker")
                    || objectToSave1.objects[i].name.Contains("Icecream Maker")
                    || objectToSave1.objects[i].name.Contains("Fish Trap")
                    || objectToSave1.objects[i].name.Contains("Tapping Bucket")
                    || objectToSave1.objects[i].name.Contains("Storm Spike"))
                {
                    // The InteractableFixture is read from the first child. Because matching uses
                    // Contains, any name holding one of the listed keywords anywhere qualifies,
                    // whatever else the name contains.
                    InteractableFixture fixtureReference = sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<InteractableFixture>();
                    // Names that also contain "Boundary" skip every fixture field and keep only
                    // spawnType, name and position. For every other fixture, fixtureReference must
                    // be non-null.
                    if (objectToSave1.objects[i].name.Contains("Boundary") == false)
                    {
                        objectToSave1.objects[i].hp = fixtureReference.hp;
                        objectToSave1.objects[i].hpMax = fixtureReference.hp_max;

                        // Fuel (This could be for Fireplace or Furnace)
                        objectToSave1.objects[i].fuelLevel = fixtureReference.fuelLevel;
                        // Fuel level and its maximum are saved as a pair for every fixture, not
                        // only those that burn fuel.
                        objectToSave1.objects[i].maxFuelLevel = fixtureReference.maxFuelLevel;

                        // Storm Spikes
                        objectToSave1.objects[i].isStormSpike = fixtureReference.isStormSpike;

                        // Fish Trap Occupancy
                        objectToSave1.objects[i].isFishTrap = fixtureReference.isFishTrap;
                        // The storm spike and fish trap flags come from the component's own
                        // fields, not from the name match above.
                        objectToSave1.objects[i].FishTrapFull = fixtureReference.FishTrapFull;

                        // Processing Objects
                        objectToSave1.objects[i].processingItem = fixtureReference.processingItem;
                        // Four input slots are each saved as a name plus an int occupied flag. A
                        // flag is written as 1 only when that slot is occupied; otherwise the
                        // default stays.
                        objectToSave1.objects[i].itemName1 = fixtureReference.itemName1;

                        if (fixtureReference.item1Occupied == true)
                        {
                            objectToSave1.objects[i].item1Occupied = 1;
                        }

                        objectToSave1.objects[i].itemName2 = fixtureReference.itemName2;
                        if (fixtureReference.item2Occupied == true)
                        {
                            objectToSave1.objects[i].item2Occupied = 1;
                        }

                        objectToSave1.objects[i].itemName3 = fixtureReference.itemName3;
                        if (fixtureReference.item3Occupied == true)
                        {
                            objectToSave1.objects[i].item3Occupied = 1;
                        }

                        objectToSave1.objects[i].itemName4 = fixtureReference.itemName4;
                        if (fixtureReference.item4Occupied == true)
                        {
                            objectToSave1.objects[i].item4Occupied = 1;
                        }

                        // The processing counter and its length in hours are saved together,
                        // alongside the name of the item to spawn, so the progress through the
                        // current job is recorded.
                        objectToSave1.objects[i].processingMaterialCounter = fixtureReference.processingMaterialCounter;
                        objectToSave1.objects[i].processingMaterialCounterLengthInHours = fixtureReference.processingMaterialCounterLengthInHours;

                        objectToSave1.objects[i].spawnItemName = fixtureReference.spawnItemName;

                        // gateOpen and permanent are copied for every matched fixture, not only
                        // for gates.
                        objectToSave1.objects[i].gateOpen = fixtureReference.gateOpen;

                        objectToSave1.objects[i].permanent = fixtureReference.permanent;

                        // Incubators
                        if (objectToSave1.objects[i].name.Contains("Incubator"))
                        {
                            // Only incubators also carry the chicken gender, colours and part
                            // types held by the fixture, in the same per-part layout used for
                            // items.
                            objectToSave1.objects[i].gender = fixtureReference.gender;

                            objectToSave1.objects[i].chickenBeakColorR = fixtureReference.chickenBeakColorR;
                            objectToSave1.objects[i].chickenBeakColorG = fixtureReference.chickenBeakColorG;
                            objectToSave1.objects[i].chickenBeakColorB = fixtureReference.chickenBeakColorB;
                            objectToSave1.objects[i].chickenHeadColorR = fixtureReference.chickenHeadColorR;
                            objectToSave1.objects[i].chickenHeadColorG = fixtureReference.chickenHeadColorG;
                            objectToSave1.objects[i].chickenHeadColorB = fixtureReference.chickenHeadColorB;
                            objectToSave1.objects[i].chickenBodyColorR = fixtureReference.chickenBodyColorR;
                            objectToSave1.objects[i].chickenBodyColorG = fixtureReference.chickenBodyColorG;
                            objectToSave1.objects[i].chickenBodyColorB = fixtureReference.chickenBodyColorB;
                            objectToSave1.objects[i].chickenFeetColorR = fixtureReference.chickenFeetColorR;
                            objectToSave1.objects[i].chickenFeetColorG = fixtureReference.chickenFeetColorG;
                            objectToSave1.objects[i].chickenFeetColorB = fixtureReference.chickenFeetColorB;

                            objectToSave1.objects[i].chickenBeakType = fixtureReference.chickenBeakType;
                            objectToSave1.objects[i].chickenHeadType = fixtureReference.chickenHeadType;
                            objectToSave1.objects[i].chickenBodyType = fixtureReference.chickenBodyType;
                            objectToSave1.objects[i].chickenFeetType = fixtureReference.chickenFeetType;
                        }
                    }
                }
                else if (objectToSave1.objects[i].name.Contains("Wooden") || objectToSave1.objects[i].name.Contains("Sofa"))
                {
                    // Furniture matches on "Wooden" or "Sofa" anywhere in the name. Only hp,
                    // permanent and flipped are saved, and an InteractableFurniture on the first
                    // child is required.
                    InteractableFurniture furnitureReference = sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<InteractableFurniture>();

                    // States
                    objectToSave1.objects[i].hp = furnitureReference.hp;
                    objectToSave1.objects[i].permanent = furnitureReference.permanent;
                    objectToSave1.objects[i].flipped = furnitureReference.flipped;
                }
                else if (objectToSave1.objects[i].name.Contains("Crafting Station")
                    || objectToSave1.objects[i].name.Contains("Repairable Damage")
                    || objectToSave1.objects[i].name.Contains("Shipping Bin")
                    || objectToSave1.objects[i].name.Contains("Kitchen")
                    || objectToSave1.objects[i].name.Contains("Television")
                    || (objectToSave1.objects[i].name.Contains("Fireplace") && objectToSave1.objects[i].name.Contains("Pokers") == false)
                    || objectToSave1.objects[i].name.Contains("Bridge")
                    || objectToSave1.objects[i].name.Contains("Hot Springs"))
                {
                    // Repairable objects save their info and using texts, the repaired flag and
                    // three repair-material slots. A "Fireplace" name that also contains "Pokers"
                    // is not matched here.
                    RepairThis repairThisReference = sceneDataReference.transform.GetChild(i).GetChild(0).GetComponent<RepairThis>();
                    objectToSave1.objects[i].infoText = repairThisReference.infoText;
                    objectToSave1.objects[i].usingText = repairThisReference.usingText;
                    objectToSave1.objects[i].repaired = repairThisReference.repaired;

                    // The amount supplied and the maximum are stored separately. For example, a
                    // slot with 3 of 5 materials supplied saves as 3 and 5.
                    objectToSave1.objects[i].requiredRepairMaterial1Name = repairThisReference.requiredRepairMaterial1Name;
                    objectToSave1.objects[i].requiredRepairMaterial1Amt = repairThisReference.requiredRepairMaterial1Amt;
                    objectToSave1.objects[i].requiredRepairMaterial1AmtMax = repairThisReference.requiredRepairMaterial1AmtMax;

                    objectToSave1.objects[i].requiredRepairMaterial2Name = repairThisReference.requiredRepairMaterial2Name;
                    objectToSave1.objects[i].requiredRepairMaterial2Amt = repairThisReference.requiredRepairMaterial2Amt;
                    objectToSave1.objects[i].requiredRepairMaterial2AmtMax = repairThisReference.requiredRepairMaterial2AmtMax;

                    objectToSave1.objects[i].requiredRepairMaterial3Name = repairThisReference.requiredRepairMaterial3Name;
                    objectToSave1.objects[i].requiredRepairMaterial3Amt = repairThisReference.requiredRepairMaterial3Amt;
                    objectToSave1.objects[i].requiredRepairMaterial3AmtMax = repairThisReference.requiredRepairMaterial3AmtMax;
                }
                else if (objectToSave1.objects[i].name.Equals("Sparkling Bonus Wall Rock"))
                {
                    // This is an exact name match, unlike the Contains tests.
                    // GetComponentInChildren also finds an ItemData on the object itself. The
                    // found item's name is kept in itemName1.
                    Transform tempTransformReference = sceneDataReference.transform.GetChild(i).GetComponentInChildren<ItemData>().transform;
                    objectToSave1.objects[i].itemName1 = tempTransformReference.GetComponent<ItemData>().itemName;
                }
                else if (objectToSave1.objects[i].name.Contains("Pot"))
                {
                    objectToSave1.objects[i].position = sceneDataReference.transform.GetChild(i).transform.position;
                }
            }
            // Every scene-data entry gets its world position, including entries that received no
            // other data from the branches above.
            objectToSave1.objects[i].position = sceneDataReference.transform.GetChild(i).position;
        }

        // Save 3D Objects
        int accumulativeChildCount = sceneDataReference.transform.childCount;

        // Regular and Cave Areas
        if (currentZoneNumber == 200 || currentZoneNumber == 231)
        {
            // Only children carrying ObjectData become entries, tagged 10000 with position and
            // rotation. When a child lacks it, accumulativeChildCount is decremented so that i +
            // accumulativeChildCount still equals the list count. Example: with 5 scene entries
            // and 3D children A (ObjectData), B (none) and C (ObjectData), A goes to index 0+5=5,
            // B lowers the counter to 4, and C goes to 2+4=6.
            for (int i = 0; i < inv.ThreeDInSceneReference.transform.childCount; i++)
            {
                GameObject newGameObjectCreation = inv.ThreeDInSceneReference.transform.GetChild(i).gameObject;
                if (newGameObjectCreation.GetComponent<ObjectData>() != null)
                {
                    SavedObjectData newObject = new SavedObjectData();
                    objectToSave1.objects.Add(newObject);

                    // Save all objects as the "3D Objects Type
                    objectToSave1.objects[i + accumulativeChildCount].spawnType = 10000;
                    // The name and the transform are saved. Rotation is kept here, whereas
                    // scene-data entries store position only.
                    objectToSave1.objects[i + accumulativeChildCount].name = newGameObjectCreation.name;

                    // Level Position
                    objectToSave1.objects[i + accumulativeChildCount].position = newGameObjectCreation.transform.position;
                    objectToSave1.objects[i + accumulativeChildCount].rotation = newGameObjectCreation.transform.rotation;

                    // Specific Items
                    try
                    {
                        // The fireplace test is a separate if from the television/lamp chain. A
                        // name matching both is handled by both, while the television and lamp
                        // tests exclude each other.
                        if (newGameObjectCreation.name.Contains("Fireplace") && newGameObjectCreation.name.Contains("Pokers") == false)
                        {
                            // Fuel comes from the first RepairThis under the first child. A
                            // missing child or component throws and is caught below.
                            objectToSave1.objects[i + accumulativeChildCount].fuelAmt = newGameObjectCreation.transform.GetChild(0).GetComponentInChildren<RepairThis>().fuelAmt;
                        }


                        if (newGameObjectCreation.name.Contains("Television"))
                        {
                            // GetComponentInChildren searches the object and its descendants. A
                            // null result leaves the three television fields at their defaults.
                            RepairThis componentReference = newGameObjectCreation.transform.GetComponentInChildren<RepairThis>();
                            if (componentReference != null)
                            {
                                objectToSave1.objects[i + accumulativeChildCount].tvTurnedOn = componentReference.tvTurnedOn;
                                objectToSave1.objects[i + accumulativeChildCount].currentTelevisionChannel = componentReference.currentTelevisionChannel;
                                objectToSave1.objects[i + accumulativeChildCount].turnedOn = componentReference.turnedOn;
                            }
                        }
                        else if (newGameObjectCreation.name.Contains("Lamp"))
                        {
                            // The lamp state is isOn of the LightControllerForFurniture on the
                            // first child. If that component is missing, the read throws and is
                            // caught below.
                            objectToSave1.objects[i + accumulativeChildCount].turnedOn = newGameObjectCreation.transform.GetChild(0).GetComponent<LightControllerForFurniture>().isOn;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure in the fireplace, television or lamp lookups ends up here
                        // with the same message, whichever item failed. The save then continues
                        // with the fields already set.
                        Debug.Log("Failed to save Television data: " + e.Message);
                    }


                    // Direct children with ObjectData are saved one level deep as sub-entries.
                    // Deeper descendants and children without ObjectData are not recorded, and
                    // sub-entries are given no spawnType.
                    objectToSave1.objects[i + accumulativeChildCount].ListOf3DChildren = new List<SavedObjectData>();
                    for (int k = 0; k < newGameObjectCreation.transform.childCount; k++)
                    {
                        Transform saveTransformReference = newGameObjectCreation.transform.GetChild(k);
                        if (saveTransformReference.GetComponent<ObjectData>() != null)
                        {
                            Debug.Log(string.Format("Saving {0} on {1}", saveTransformReference.name, newGameObjectCreation.name));
                            SavedObjectData newSubObject = new SavedObjectData();
                            newSubObject.name = saveTransformReference.name;

                            // World position and rotation are stored, not values relative to the
                            // parent.
                            newSubObject.position = saveTransformReference.position;
                            newSubObject.rotation = saveTransformReference.rotation;

                            // Specific Items
                            try
                            {
                                // Applies the same fireplace, television and lamp handling as for
                                // top-level objects, this time to the nested object.
                                if (saveTransformReference.name.Contains("Fireplace") && saveTransformReference.name.Contains("Pokers") == false)
                                {
                                    newSubObject.fuelAmt = saveTransformReference.transform.GetChild(0).GetComponentInChildren<RepairThis>().fuelAmt;
                                }

                                if (saveTransformReference.name.Contains("Television"))
                                {
                                    RepairThis componentReference = saveTransformReference.transform.GetComponentInChildren<RepairThis>();
                                    if (componentReference != null)
                                    {
                                        newSubObject.tvTurnedOn = componentReference.tvTurnedOn;
                                        newSubObject.currentTelevisionChannel = componentReference.currentTelevisionChannel;
                                        newSubObject.turnedOn = componentReference.turnedOn;
                                    }
                                }
                                else if (saveTransformReference.name.Contains("Lamp"))
                                {
                                    newSubObject.turnedOn = saveTransformReference.transform.GetChild(0).GetComponent<LightControllerForFurniture>().isOn;
                                }
                            }
                            catch (Exception e)
                            {
                                // Nested failures are logged with the same message. The sub-entry
                                // is still added afterwards with whatever fields were set before
                                // the exception.
                                Debug.Log("Failed to save Television data: " + e.Message);
                            }

                            objectToSave1.objects[i + accumulativeChildCount].ListOf3DChildren.Add(newSubObject);
                        }
                    }
                }
                else
                {
                    accumulativeChildCount--;
                }
            }
        }


        // The shared field is refreshed from inv for this save and keeps that value after the
        // method returns.
        npcsInSceneReference = inv.npcsInSceneReference;
        // Recomputes the start index for NPCs. In the two 3D zones, adding the 3D child count to
        // the decremented counter gives the scene children plus the 3D entries actually added.
        // With 5 scene entries and 3 children of which 1 was skipped, that is 4 + 3 = 7, the list
        // count. In other zones no 3D entries exist, so the start is just the scene child count.
        if (currentZoneNumber == 200 || currentZoneNumber == 231)
        {
            accumulativeChildCount += inv.ThreeDInSceneReference.transform.childCount;
        }
        else
        {
            accumulativeChildCount = sceneDataReference.transform.childCount;
        }
        // One spawnType 600 entry is made per NPC child. Each is added to the list before it is
        // filled, so i + accumulativeChildCount indexes it.
        for (int i = 0; i < npcsInSceneReference.transform.childCount; i++)
        {

            SavedObjectData newObject = new SavedObjectData();
            objectToSave1.objects.Add(newObject);
            // NPCStats must be on the child itself. A child without it makes the next access
            // throw.
            NPCStats tempCreatureStatsReference = npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>();

            objectToSave1.objects[i + accumulativeChildCount].spawnType = 600;
            // Component.name returns the owning GameObject's name, so this is the NPC child's
            // name.
            objectToSave1.objects[i + accumulativeChildCount].name = tempCreatureStatsReference.name;

            // Counting number of NPCs
            savedNPCCount++;

            objectToSave1.objects[i + accumulativeChildCount].position = npcsInSceneReference.transform.GetChild(i).position;

            objectToSave1.objects[i + accumulativeChildCount].typeOfChild = tempCreatureStatsReference.typeOfChild;

            // The dating progress, the six pending date cutscene flags and today's conversation
            // and gift counters are copied as they stand at save time.
            objectToSave1.objects[i + accumulativeChildCount].numberOfDatingCutscenesComplete = tempCreatureStatsReference.numberOfDatingCutscenesComplete;
            objectToSave1.objects[i + accumulativeChildCount].didDatingCutsceneToday = tempCreatureStatsReference.didDatingCutsceneToday;
            objectToSave1.objects[i + accumulativeChildCount].pendingCutscene_Date1 = tempCreatureStatsReference.pendingCutscene_Date1;
            objectToSave1.objects[i + accumulativeChildCount].pendingCutscene_Date2 = tempCreatureStatsReference.pendingCutscene_Date2;
            objectToSave1.objects[i + accumulativeChildCount].pendingCutscene_Date3 = tempCreatureStatsReference.pendingCutscene_Date3;
            objectToSave1.objects[i + accumulativeChildCount].pendingCutscene_Date4 = tempCreatureStatsReference.pendingCutscene_Date4;
            objectToSave1.objects[i + accumulativeChildCount].pendingCutscene_Date5 = tempCreatureStatsReference.pendingCutscene_Date5;
            objectToSave1.objects[i + accumulativeChildCount].pendingCutscene_Date6 = tempCreatureStatsReference.pendingCutscene_Date6;
            objectToSave1.objects[i + accumulativeChildCount].regularConversationsDoneToday = tempCreatureStatsReference.regularConversationsDoneToday;
            objectToSave1.objects[i + accumulativeChildCount].giftsGivenToday = tempCreatureStatsReference.giftsGivenToday;

            // The read-state arrays are copied element by element into new arrays sized to the
            // NPC's own, so the snapshot does not share the live arrays. A zero-length array saves
            // as zero-length.
            objectToSave1.objects[i + accumulativeChildCount].regularConversationsRead = new bool[tempCreatureStatsReference.regularConversationsRead.Length];
            for (int k = 0; k < tempCreatureStatsReference.regularConversationsRead.Length; k++)
            {
                objectToSave1.objects[i + accumulativeChildCount].regularConversationsRead[k] = tempCreatureStatsReference.regularConversationsRead[k];
            }

            objectToSave1.objects[i + accumulativeChildCount].dialogsReadBool = new bool[tempCreatureStatsReference.dialogsReadBool.Length];
            for (int k = 0; k < tempCreatureStatsReference.dialogsReadBool.Length; k++)
            {
                objectToSave1.objects[i + accumulativeChildCount].dialogsReadBool[k] = tempCreatureStatsReference.dialogsReadBool[k];
            }

            // NPCStats.gender is saved into genderString, which is separate from the gender field
            // that items and creatures fill.
            objectToSave1.objects[i + accumulativeChildCount].heartLevel = tempCreatureStatsReference.heartLevel;
            objectToSave1.objects[i + accumulativeChildCount].genderString = tempCreatureStatsReference.gender;
            objectToSave1.objects[i + accumulativeChildCount].timesTalkedToToday = tempCreatureStatsReference.timesTalkedToToday;
            objectToSave1.objects[i + accumulativeChildCount].playerHasMet = tempCreatureStatsReference.playerHasMet;
            objectToSave1.objects[i + accumulativeChildCount].npcDialogIndex = tempCreatureStatsReference.npcDialogIndex;

            // Four recipe slots are saved, each as an unlocked flag and a name.
            objectToSave1.objects[i + accumulativeChildCount].recipe1Unlocked = tempCreatureStatsReference.recipe1Unlocked;
            objectToSave1.objects[i + accumulativeChildCount].recipe1Name = tempCreatureStatsReference.recipe1Name;
            objectToSave1.objects[i + accumulativeChildCount].recipe2Unlocked = tempCreatureStatsReference.recipe2Unlocked;
            objectToSave1.objects[i + accumulativeChildCount].recipe2Name = tempCreatureStatsReference.recipe2Name;
            objectToSave1.objects[i + accumulativeChildCount].recipe3Unlocked = tempCreatureStatsReference.recipe3Unlocked;
            objectToSave1.objects[i + accumulativeChildCount].recipe3Name = tempCreatureStatsReference.recipe3Name;
            objectToSave1.objects[i + accumulativeChildCount].recipe4Unlocked = tempCreatureStatsReference.recipe4Unlocked;
            objectToSave1.objects[i + accumulativeChildCount].recipe4Name = tempCreatureStatsReference.recipe4Name;

            // The birthday, favourite gifts, home location and relationship status each come with
            // their own unlocked flag. All values are copied regardless of whether the flag is
            // set.
            objectToSave1.objects[i + accumulativeChildCount].birthdayDay = tempCreatureStatsReference.birthdayDay;
            objectToSave1.objects[i + accumulativeChildCount].birthdaySeason = tempCreatureStatsReference.birthdaySeason;
            objectToSave1.objects[i + accumulativeChildCount].birthdayUnlockedOnCalendar = tempCreatureStatsReference.birthdayUnlockedOnCalendar;

            objectToSave1.objects[i + accumulativeChildCount].favoriteGift1Unlocked = tempCreatureStatsReference.favoriteGift1Unlocked;
            objectToSave1.objects[i + accumulativeChildCount].favoriteGift1Name = tempCreatureStatsReference.favoriteGift1Name;
            objectToSave1.objects[i + accumulativeChildCount].favoriteGift2Unlocked = tempCreatureStatsReference.favoriteGift2Unlocked;
            objectToSave1.objects[i + accumulativeChildCount].favoriteGift2Name = tempCreatureStatsReference.favoriteGift2Name;

            objectToSave1.objects[i + accumulativeChildCount].homeLocationUnlocked = tempCreatureStatsReference.homeLocationUnlocked;
            objectToSave1.objects[i + accumulativeChildCount].homeLocation = tempCreatureStatsReference.homeLocation;
            objectToSave1.objects[i + accumulativeChildCount].relationshipStatusUnlocked = tempCreatureStatsReference.relationshipStatusUnlocked;
            objectToSave1.objects[i + accumulativeChildCount].relationshipStatus = tempCreatureStatsReference.relationshipStatus;
            objectToSave1.objects[i + accumulativeChildCount].profession = tempCreatureStatsReference.profession;
            objectToSave1.objects[i + accumulativeChildCount].age = tempCreatureStatsReference.age;

            objectToSave1.objects[i + accumulativeChildCount].isSnailForm = tempCreatureStatsReference.isSnailForm;

            // Animation States
            objectToSave1.objects[i + accumulativeChildCount].faceType = tempCreatureStatsReference.faceType;
            // Appearance is saved as one type value per part (face, hat, hair, eyes, eyebrows,
            // mouth, head, body, skin, shirt, pants, shoes), plus the wearingHat flag.
            objectToSave1.objects[i + accumulativeChildCount].hatType = tempCreatureStatsReference.hatType;
            objectToSave1.objects[i + accumulativeChildCount].hairType = tempCreatureStatsReference.hairType;
            objectToSave1.objects[i + accumulativeChildCount].eyeType = tempCreatureStatsReference.eyeType;
            objectToSave1.objects[i + accumulativeChildCount].eyebrowsType = tempCreatureStatsReference.eyebrowsType;
            objectToSave1.objects[i + accumulativeChildCount].mouthType = tempCreatureStatsReference.mouthType;

            objectToSave1.objects[i + accumulativeChildCount].headType = tempCreatureStatsReference.headType;
            objectToSave1.objects[i + accumulativeChildCount].bodyType = tempCreatureStatsReference.bodyType;
            objectToSave1.objects[i + accumulativeChildCount].bodySkinType = tempCreatureStatsReference.bodySkinType;
            objectToSave1.objects[i + accumulativeChildCount].bodyShirtType = tempCreatureStatsReference.bodyShirtType;
            objectToSave1.objects[i + accumulativeChildCount].pantsType = tempCreatureStatsReference.pantsType;
            objectToSave1.objects[i + accumulativeChildCount].shoesType = tempCreatureStatsReference.shoesType;

            objectToSave1.objects[i + accumulativeChildCount].wearingHat = tempCreatureStatsReference.wearingHat;

            // Colors
            objectToSave1.objects[i + accumulativeChildCount].skinColorR = tempCreatureStatsReference.skinColorR;
            // Every appearance colour is stored as three fields, R, G and B, for skin, hair, eyes,
            // eyebrows, mouth, body, shirt, pants and shoes.
            objectToSave1.objects[i + accumulativeChildCount].skinColorG = tempCreatureStatsReference.skinColorG;
            objectToSave1.objects[i + accumulativeChildCount].skinColorB = tempCreatureStatsReference.skinColorB;

            objectToSave1.objects[i + accumulativeChildCount].hairColorR = tempCreatureStatsReference.hairColorR;
            objectToSave1.objects[i + accumulativeChildCount].hairColorG = tempCreatureStatsReference.hairColorG;
            objectToSave1.objects[i + accumulativeChildCount].hairColorB = tempCreatureStatsReference.hairColorB;

            objectToSave1.objects[i + accumulativeChildCount].eyeColorR = tempCreatureStatsReference.eyeColorR;
            objectToSave1.objects[i + accumulativeChildCount].eyeColorG = tempCreatureStatsReference.eyeColorG;
            objectToSave1.objects[i + accumulativeChildCount].eyeColorB = tempCreatureStatsReference.eyeColorB;

            objectToSave1.objects[i + accumulativeChildCount].eyebrowsColorR = tempCreatureStatsReference.eyebrowsColorR;
            objectToSave1.objects[i + accumulativeChildCount].eyebrowsColorG = tempCreatureStatsReference.eyebrowsColorG;
            objectToSave1.objects[i + accumulativeChildCount].eyebrowsColorB = tempCreatureStatsReference.eyebrowsColorB;

            objectToSave1.objects[i + accumulativeChildCount].mouthColorR = tempCreatureStatsReference.mouthColorR;
            objectToSave1.objects[i + accumulativeChildCount].mouthColorG = tempCreatureStatsReference.mouthColorG;
            objectToSave1.objects[i + accumulativeChildCount].mouthColorB = tempCreatureStatsReference.mouthColorB;

            objectToSave1.objects[i + accumulativeChildCount].bodyColorR = tempCreatureStatsReference.bodyColorR;
            objectToSave1.objects[i + accumulativeChildCount].bodyColorG = tempCreatureStatsReference.bodyColorG;
            objectToSave1.objects[i + accumulativeChildCount].bodyColorB = tempCreatureStatsReference.bodyColorB;

            objectToSave1.objects[i + accumulativeChildCount].bodyShirtColorR = tempCreatureStatsReference.bodyShirtColorR;
            objectToSave1.objects[i + accumulativeChildCount].bodyShirtColorG = tempCreatureStatsReference.bodyShirtColorG;
            objectToSave1.objects[i + accumulativeChildCount].bodyShirtColorB = tempCreatureStatsReference.bodyShirtColorB;

            objectToSave1.objects[i + accumulativeChildCount].pantsColorR = tempCreatureStatsReference.pantsColorR;
            objectToSave1.objects[i + accumulativeChildCount].pantsColorG = tempCreatureStatsReference.pantsColorG;
            objectToSave1.objects[i + accumulativeChildCount].pantsColorB = tempCreatureStatsReference.pantsColorB;

            objectToSave1.objects[i + accumulativeChildCount].shoesColorR = tempCreatureStatsReference.shoesColorR;
            objectToSave1.objects[i + accumulativeChildCount].shoesColorG = tempCreatureStatsReference.shoesColorG;
            objectToSave1.objects[i + accumulativeChildCount].shoesColorB = tempCreatureStatsReference.shoesColorB;
        }

        // Scene creatures come next. The counter is advanced by the NPC count so the first
        // creature follows the last NPC: for example, 7 entries before the NPCs plus 2 NPCs put
        // the first creature at index 9.
        creaturesInSceneReference = inv.creaturesInSceneReference;
        accumulativeChildCount += npcsInSceneReference.transform.childCount;
        for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++)
        {

            SavedObjectData newObject = new SavedObjectData();
            objectToSave1.objects.Add(newObject);
            // spawnType 10 marks a creature. The pet block below uses the same tag.
            objectToSave1.objects[i + accumulativeChildCount].spawnType = 10;
            objectToSave1.objects[i + accumulativeChildCount].name = creaturesInSceneReference.transform.GetChild(i).name;
            // CreatureStats must be on the child itself. Unlike the name, it is fetched after the
            // entry is created.
            CreatureStats tempCreatureStatsReference = creaturesInSceneReference.transform.GetChild(i).GetComponent<CreatureStats>();

            // Core vitals are copied as value and maximum pairs: hp, energy, hunger and happiness,
            // followed by experience and the tamed flag.
            objectToSave1.objects[i + accumulativeChildCount].CreatureType = tempCreatureStatsReference.CreatureType;
            objectToSave1.objects[i + accumulativeChildCount].creatureName = tempCreatureStatsReference.creatureName;
            objectToSave1.objects[i + accumulativeChildCount].age = tempCreatureStatsReference.age;
            objectToSave1.objects[i + accumulativeChildCount].gender = tempCreatureStatsReference.gender;
            objectToSave1.objects[i + accumulativeChildCount].hp = tempCreatureStatsReference.hp;
            objectToSave1.objects[i + accumulativeChildCount].hp_max = tempCreatureStatsReference.hp_max;
            objectToSave1.objects[i + accumulativeChildCount].energy = tempCreatureStatsReference.energy;
            objectToSave1.objects[i + accumulativeChildCount].energy_max = tempCreatureStatsReference.energy_max;
            objectToSave1.objects[i + accumulativeChildCount].hunger = tempCreatureStatsReference.hunger;
            objectToSave1.objects[i + accumulativeChildCount].hunger_max = tempCreatureStatsReference.hunger_max;
            objectToSave1.objects[i + accumulativeChildCount].happiness = tempCreatureStatsReference.happiness;
            objectToSave1.objects[i + accumulativeChildCount].happiness_max = tempCreatureStatsReference.happiness_max;
            objectToSave1.objects[i + accumulativeChildCount].exp = tempCreatureStatsReference.exp;
            objectToSave1.objects[i + accumulativeChildCount].expToLevel = tempCreatureStatsReference.expToLevel;
            objectToSave1.objects[i + accumulativeChildCount].tamed = tempCreatureStatsReference.tamed;
            // PetWasFollowingWhenSaved is copied in this block only; the pet block does not write
            // it.
            objectToSave1.objects[i + accumulativeChildCount].PetWasFollowingWhenSaved = tempCreatureStatsReference.PetWasFollowingWhenSaved;

            // Five trained stats (power, speed, skill, bond, racing rank) each have a tick, an
            // experience value and a level, and all three are copied.
            objectToSave1.objects[i + accumulativeChildCount].powerSkillTick = tempCreatureStatsReference.powerSkillTick;
            objectToSave1.objects[i + accumulativeChildCount].speedSkillTick = tempCreatureStatsReference.speedSkillTick;
            objectToSave1.objects[i + accumulativeChildCount].skillSkillTick = tempCreatureStatsReference.skillSkillTick;
            objectToSave1.objects[i + accumulativeChildCount].bondSkillTick = tempCreatureStatsReference.bondSkillTick;
            objectToSave1.objects[i + accumulativeChildCount].racingRankSkillTick = tempCreatureStatsReference.racingRankSkillTick;

            objectToSave1.objects[i + accumulativeChildCount].powerSkillExp = tempCreatureStatsReference.powerSkillExp;
            objectToSave1.objects[i + accumulativeChildCount].speedSkillExp = tempCreatureStatsReference.speedSkillExp;
            objectToSave1.objects[i + accumulativeChildCount].skillSkillExp = tempCreatureStatsReference.skillSkillExp;
            objectToSave1.objects[i + accumulativeChildCount].bondSkillExp = tempCreatureStatsReference.bondSkillExp;
            objectToSave1.objects[i + accumulativeChildCount].racingRankSkillExp = tempCreatureStatsReference.racingRankSkillExp;
            objectToSave1.objects[i + accumulativeChildCount].powerSkillLevel = tempCreatureStatsReference.powerSkillLevel;
            objectToSave1.objects[i + accumulativeChildCount].speedSkillLevel = tempCreatureStatsReference.speedSkillLevel;
            objectToSave1.objects[i + accumulativeChildCount].skillSkillLevel = tempCreatureStatsReference.skillSkillLevel;
            objectToSave1.objects[i + accumulativeChildCount].bondSkillLevel = tempCreatureStatsReference.bondSkillLevel;
            objectToSave1.objects[i + accumulativeChildCount].racingRankSkillLevel = tempCreatureStatsReference.racingRankSkillLevel;

            // Two favourite and two disliked foods are saved, each with its own discovered flag,
            // followed by today's favourite-eaten and disliked-eaten markers.
            objectToSave1.objects[i + accumulativeChildCount].favoriteFood1 = tempCreatureStatsReference.favoriteFood1;
            objectToSave1.objects[i + accumulativeChildCount].favoriteFood2 = tempCreatureStatsReference.favoriteFood2;
            objectToSave1.objects[i + accumulativeChildCount].dislikedFood1 = tempCreatureStatsReference.dislikedFood1;
            objectToSave1.objects[i + accumulativeChildCount].dislikedFood2 = tempCreatureStatsReference.dislikedFood2;

            objectToSave1.objects[i + accumulativeChildCount].favoriteFood1Discovered = tempCreatureStatsReference.favoriteFood1Discovered;
            objectToSave1.objects[i + accumulativeChildCount].favoriteFood2Discovered = tempCreatureStatsReference.favoriteFood2Discovered;
            objectToSave1.objects[i + accumulativeChildCount].dislikedFood1Discovered = tempCreatureStatsReference.dislikedFood1Discovered;
            objectToSave1.objects[i + accumulativeChildCount].dislikedFood2Discovered = tempCreatureStatsReference.dislikedFood2Discovered;

            objectToSave1.objects[i + accumulativeChildCount].daily_favoriteFoodEaten = tempCreatureStatsReference.daily_favoriteFoodEaten;
            objectToSave1.objects[i + accumulativeChildCount].daily_dislikedFoodEaten = tempCreatureStatsReference.daily_dislikedFoodEaten;

            objectToSave1.objects[i + accumulativeChildCount].level = tempCreatureStatsReference.level;
            objectToSave1.objects[i + accumulativeChildCount].attack = tempCreatureStatsReference.attack;
            objectToSave1.objects[i + accumulativeChildCount].defense = tempCreatureStatsReference.defense;
            objectToSave1.objects[i + accumulativeChildCount].skillTreePoints = tempCreatureStatsReference.skillTreePoints;
            objectToSave1.objects[i + accumulativeChildCount].totalAgeInHours = tempCreatureStatsReference.totalAgeInHours;

            // The birth date is stored as minute, hour and day, alongside setBirthDate and the
            // number of days aged.
            objectToSave1.objects[i + accumulativeChildCount].setBirthDate = tempCreatureStatsReference.setBirthDate;
            objectToSave1.objects[i + accumulativeChildCount].dateOfBirthMinute = tempCreatureStatsReference.dateOfBirthMinute;
            objectToSave1.objects[i + accumulativeChildCount].dateOfBirthHour = tempCreatureStatsReference.dateOfBirthHour;
            objectToSave1.objects[i + accumulativeChildCount].dateOfBirthDay = tempCreatureStatsReference.dateOfBirthDay;
            objectToSave1.objects[i + accumulativeChildCount].daysAged = tempCreatureStatsReference.daysAged;

            objectToSave1.objects[i + accumulativeChildCount].timesTrainedToday = tempCreatureStatsReference.timesTrainedToday;

            // Skill flags are copied one by one. A skill added to CreatureStats is saved only if
            // it is also added here and in the pet block.
            objectToSave1.objects[i + accumulativeChildCount].skill_LayEggs = tempCreatureStatsReference.skill_LayEggs;
            objectToSave1.objects[i + accumulativeChildCount].skill_MoreEggs = tempCreatureStatsReference.skill_MoreEggs;
            objectToSave1.objects[i + accumulativeChildCount].skill_DropFeather = tempCreatureStatsReference.skill_DropFeather;
            objectToSave1.objects[i + accumulativeChildCount].skill_MilkingLevel = tempCreatureStatsReference.skill_MilkingLevel;
            objectToSave1.objects[i + accumulativeChildCount].skill_NumberOfTimesMilkable = tempCreatureStatsReference.skill_NumberOfTimesMilkable;
            objectToSave1.objects[i + accumulativeChildCount].skill_NumberOfTimesCanLayEgg = tempCreatureStatsReference.skill_NumberOfTimesCanLayEgg;
            objectToSave1.objects[i + accumulativeChildCount].skill_Mating = tempCreatureStatsReference.skill_Mating;
            objectToSave1.objects[i + accumulativeChildCount].skill_Lumberjack = tempCreatureStatsReference.skill_Lumberjack;
            objectToSave1.objects[i + accumulativeChildCount].skill_Miner = tempCreatureStatsReference.skill_Miner;
            objectToSave1.objects[i + accumulativeChildCount].skill_Gourmand = tempCreatureStatsReference.skill_Gourmand;
            objectToSave1.objects[i + accumulativeChildCount].skill_BombProof = tempCreatureStatsReference.skill_BombProof;
            objectToSave1.objects[i + accumulativeChildCount].skill_GlowInTheDark = tempCreatureStatsReference.skill_GlowInTheDark;
            objectToSave1.objects[i + accumulativeChildCount].skill_TreasureHunter = tempCreatureStatsReference.skill_TreasureHunter;
            objectToSave1.objects[i + accumulativeChildCount].skill_EquipmentSlot = tempCreatureStatsReference.skill_EquipmentSlot;
            objectToSave1.objects[i + accumulativeChildCount].skill_RacingRecovery = tempCreatureStatsReference.skill_RacingRecovery;
            objectToSave1.objects[i + accumulativeChildCount].skill_SlashSkill = tempCreatureStatsReference.skill_SlashSkill;
            objectToSave1.objects[i + accumulativeChildCount].skill_HealSkill = tempCreatureStatsReference.skill_HealSkill;

            // The buff, enemy debuff and special attack ability names are strings copied as they
            // are.
            objectToSave1.objects[i + accumulativeChildCount].BuffAbility_Name = tempCreatureStatsReference.BuffAbility_Name;
            objectToSave1.objects[i + accumulativeChildCount].DebuffAbility_Name_Enemy = tempCreatureStatsReference.DebuffAbility_Name_Enemy;
            objectToSave1.objects[i + accumulativeChildCount].PetSpecialAttackAbility_Name = tempCreatureStatsReference.PetSpecialAttackAbility_Name;

            // Daily care counters, purchase and ownership state, breeding and pregnancy state and
            // the sick flag follow. fedToday is copied here but not in the pet block.
            objectToSave1.objects[i + accumulativeChildCount].brushedAmountToday = tempCreatureStatsReference.brushedAmountToday;
            objectToSave1.objects[i + accumulativeChildCount].milkedToday = tempCreatureStatsReference.milkedToday;
            objectToSave1.objects[i + accumulativeChildCount].eggsLayedToday = tempCreatureStatsReference.eggsLayedToday;
            objectToSave1.objects[i + accumulativeChildCount].fedToday = tempCreatureStatsReference.fedToday;
            objectToSave1.objects[i + accumulativeChildCount].canBuy = tempCreatureStatsReference.canBuy;
            objectToSave1.objects[i + accumulativeChildCount].canBuyCost = tempCreatureStatsReference.canBuyCost;
            objectToSave1.objects[i + accumulativeChildCount].playerOwnsPet = tempCreatureStatsReference.playerOwnsPet;
            objectToSave1.objects[i + accumulativeChildCount].inHeat = tempCreatureStatsReference.inHeat;
            objectToSave1.objects[i + accumulativeChildCount].nutUsed = tempCreatureStatsReference.nutUsed;
            objectToSave1.objects[i + accumulativeChildCount].isPregnant = tempCreatureStatsReference.isPregnant;
            objectToSave1.objects[i + accumulativeChildCount].daysPregnant = tempCreatureStatsReference.daysPregnant;
            objectToSave1.objects[i + accumulativeChildCount].lengthOfPregnancy = tempCreatureStatsReference.lengthOfPregnancy;

            objectToSave1.objects[i + accumulativeChildCount].isSick = tempCreatureStatsReference.isSick;

            // Check for Child Textures
            // cowType, textureOffsetX, textureOffsetY

            // Cow Types
            objectToSave1.objects[i + accumulativeChildCount].bodyPatternType = tempCreatureStatsReference.bodyPatternType;
            // The adult appearance covers cow type, texture offset and the head pattern, body
            // pattern and base genetic colours, each split into R, G and B.
            objectToSave1.objects[i + accumulativeChildCount].cowType = tempCreatureStatsReference.cowType;
            objectToSave1.objects[i + accumulativeChildCount].textureOffsetX = tempCreatureStatsReference.textureOffsetX;
            objectToSave1.objects[i + accumulativeChildCount].textureOffsetY = tempCreatureStatsReference.textureOffsetY;
            objectToSave1.objects[i + accumulativeChildCount].genetics_head_patternColorR = tempCreatureStatsReference.genetics_head_patternColorR;
            objectToSave1.objects[i + accumulativeChildCount].genetics_head_patternColorG = tempCreatureStatsReference.genetics_head_patternColorG;
            objectToSave1.objects[i + accumulativeChildCount].genetics_head_patternColorB = tempCreatureStatsReference.genetics_head_patternColorB;
            objectToSave1.objects[i + accumulativeChildCount].genetics_body_patternColorR = tempCreatureStatsReference.genetics_body_patternColorR;
            objectToSave1.objects[i + accumulativeChildCount].genetics_body_patternColorG = tempCreatureStatsReference.genetics_body_patternColorG;
            objectToSave1.objects[i + accumulativeChildCount].genetics_body_patternColorB = tempCreatureStatsReference.genetics_body_patternColorB;
            objectToSave1.objects[i + accumulativeChildCount].geneticBodyColorR = tempCreatureStatsReference.geneticBodyColorR;
            objectToSave1.objects[i + accumulativeChildCount].geneticBodyColorG = tempCreatureStatsReference.geneticBodyColorG;
            objectToSave1.objects[i + accumulativeChildCount].geneticBodyColorB = tempCreatureStatsReference.geneticBodyColorB;

            // The baby_ fields hold a second appearance set with the same layout plus horse mane
            // and mouth colours, copied next to the creature's own.
            objectToSave1.objects[i + accumulativeChildCount].baby_bodyPatternType = tempCreatureStatsReference.baby_bodyPatternType;
            objectToSave1.objects[i + accumulativeChildCount].baby_textureOffsetX = tempCreatureStatsReference.baby_textureOffsetX;
            objectToSave1.objects[i + accumulativeChildCount].baby_textureOffsetY = tempCreatureStatsReference.baby_textureOffsetY;
            objectToSave1.objects[i + accumulativeChildCount].baby_cowType = tempCreatureStatsReference.baby_cowType;
            objectToSave1.objects[i + accumulativeChildCount].baby_genetics_head_patternColorR = tempCreatureStatsReference.baby_genetics_head_patternColorR;
            objectToSave1.objects[i + accumulativeChildCount].baby_genetics_head_patternColorG = tempCreatureStatsReference.baby_genetics_head_patternColorG;
            objectToSave1.objects[i + accumulativeChildCount].baby_genetics_head_patternColorB = tempCreatureStatsReference.baby_genetics_head_patternColorB;
            objectToSave1.objects[i + accumulativeChildCount].baby_genetics_body_patternColorR = tempCreatureStatsReference.baby_genetics_body_patternColorR;
            objectToSave1.objects[i + accumulativeChildCount].baby_genetics_body_patternColorG = tempCreatureStatsReference.baby_genetics_body_patternColorG;
            objectToSave1.objects[i + accumulativeChildCount].baby_genetics_body_patternColorB = tempCreatureStatsReference.baby_genetics_body_patternColorB;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticBodyColorR = tempCreatureStatsReference.baby_geneticBodyColorR;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticBodyColorG = tempCreatureStatsReference.baby_geneticBodyColorG;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticBodyColorB = tempCreatureStatsReference.baby_geneticBodyColorB;

            objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseManeColorR = tempCreatureStatsReference.baby_geneticHorseManeColorR;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseManeColorG = tempCreatureStatsReference.baby_geneticHorseManeColorG;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseManeColorB = tempCreatureStatsReference.baby_geneticHorseManeColorB;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseMouthColorR = tempCreatureStatsReference.baby_geneticHorseMouthColorR;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseMouthColorG = tempCreatureStatsReference.baby_geneticHorseMouthColorG;
            objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseMouthColorB = tempCreatureStatsReference.baby_geneticHorseMouthColorB;

            // Chicken colours and part types follow the same per-part layout used for items and
            // incubators.
            objectToSave1.objects[i + accumulativeChildCount].chickenBeakColorR = tempCreatureStatsReference.chickenBeakColorR;
            objectToSave1.objects[i + accumulativeChildCount].chickenBeakColorG = tempCreatureStatsReference.chickenBeakColorG;
            objectToSave1.objects[i + accumulativeChildCount].chickenBeakColorB = tempCreatureStatsReference.chickenBeakColorB;
            objectToSave1.objects[i + accumulativeChildCount].chickenHeadColorR = tempCreatureStatsReference.chickenHeadColorR;
            objectToSave1.objects[i + accumulativeChildCount].chickenHeadColorG = tempCreatureStatsReference.chickenHeadColorG;
            objectToSave1.objects[i + accumulativeChildCount].chickenHeadColorB = tempCreatureStatsReference.chickenHeadColorB;
            objectToSave1.objects[i + accumulativeChildCount].chickenBodyColorR = tempCreatureStatsReference.chickenBodyColorR;
            objectToSave1.objects[i + accumulativeChildCount].chickenBodyColorG = tempCreatureStatsReference.chickenBodyColorG;
            objectToSave1.objects[i + accumulativeChildCount].chickenBodyColorB = tempCreatureStatsReference.chickenBodyColorB;
            objectToSave1.objects[i + accumulativeChildCount].chickenFeetColorR = tempCreatureStatsReference.chickenFeetColorR;
            objectToSave1.objects[i + accumulativeChildCount].chickenFeetColorG = tempCreatureStatsReference.chickenFeetColorG;
            objectToSave1.objects[i + accumulativeChildCount].chickenFeetColorB = tempCreatureStatsReference.chickenFeetColorB;

            objectToSave1.objects[i + accumulativeChildCount].chickenBeakType = tempCreatureStatsReference.chickenBeakType;
            objectToSave1.objects[i + accumulativeChildCount].chickenHeadType = tempCreatureStatsReference.chickenHeadType;
            objectToSave1.objects[i + accumulativeChildCount].chickenBodyType = tempCreatureStatsReference.chickenBodyType;
            objectToSave1.objects[i + accumulativeChildCount].chickenFeetType = tempCreatureStatsReference.chickenFeetType;

            objectToSave1.objects[i + accumulativeChildCount].horseManeColorR = tempCreatureStatsReference.horseManeColorR;
            objectToSave1.objects[i + accumulativeChildCount].horseManeColorG = tempCreatureStatsReference.horseManeColorG;
            objectToSave1.objects[i + accumulativeChildCount].horseManeColorB = tempCreatureStatsReference.horseManeColorB;
            objectToSave1.objects[i + accumulativeChildCount].horseMouthColorR = tempCreatureStatsReference.horseMouthColorR;
            objectToSave1.objects[i + accumulativeChildCount].horseMouthColorG = tempCreatureStatsReference.horseMouthColorG;
            objectToSave1.objects[i + accumulativeChildCount].horseMouthColorB = tempCreatureStatsReference.horseMouthColorB;

            // Six food-category totals are copied; the parentheses do not change the value.
            objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory1Fed = (tempCreatureStatsReference.totalFoodCategory1Fed);
            objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory2Fed = (tempCreatureStatsReference.totalFoodCategory2Fed);
            objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory3Fed = (tempCreatureStatsReference.totalFoodCategory3Fed);
            objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory4Fed = (tempCreatureStatsReference.totalFoodCategory4Fed);
            objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory5Fed = (tempCreatureStatsReference.totalFoodCategory5Fed);
            objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory6Fed = (tempCreatureStatsReference.totalFoodCategory6Fed);



            // Follow state: whether the creature follows the player or an NPC, that NPC's name,
            // and the refollow tag.
            objectToSave1.objects[i + accumulativeChildCount].followingPlayer = tempCreatureStatsReference.followingPlayer;
            objectToSave1.objects[i + accumulativeChildCount].followingNPC = tempCreatureStatsReference.followingNPC;
            objectToSave1.objects[i + accumulativeChildCount].nameOfNPCToFollow = tempCreatureStatsReference.nameOfNPCToFollow;
            objectToSave1.objects[i + accumulativeChildCount].PetIsTaggedToRefollowAfterSaveOrLoading = tempCreatureStatsReference.PetIsTaggedToRefollowAfterSaveOrLoading;

            objectToSave1.objects[i + accumulativeChildCount].position = creaturesInSceneReference.transform.GetChild(i).position;

            // SKills
            objectToSave1.objects[i + accumulativeChildCount].skillTreeArray = new List<SkillTreeData>();
            for (int j = 0; j < tempCreatureStatsReference.skillTreeArray.Count; j++)
            {
                SkillTreeData newSkillData = new SkillTreeData();
                newSkillData.skillPositionNumber = tempCreatureStatsReference.skillTreeArray[j].skillPositionNumber;
                newSkillData.skillName = tempCreatureStatsReference.skillTreeArray[j].skillName;
                newSkillData.skillDescription = tempCreatureStatsReference.skillTreeArray[j].skillDescription;
                newSkillData.skillPointsToUnlock = tempCreatureStatsReference.skillTreeArray[j].skillPointsToUnlock;
                newSkillData.unlockedSkill = tempCreatureStatsReference.skillTreeArray[j].unlockedSkill;

                objectToSave1.objects[i + accumulativeChildCount].skillTreeArray.Add(newSkillData);
            }
        }




        // Save Pets
        // Only done for PlayerHome, and not when switching scenes
        if (savingForSwitchingScene == false && "PlayerHome" == tempName)
        {
            // Advanced by the scene creature count before creaturesInSceneReference is reassigned.
            // Doing it afterwards would add the pet count and break the index alignment. For
            // example, 9 entries before the creatures and 3 creatures start the pets at 12.
            accumulativeChildCount += creaturesInSceneReference.transform.childCount;
            // The shared field now points at the pets container and stays that way after the
            // method returns.
            creaturesInSceneReference = inv.petsReference;
            for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++)
            {
                SavedObjectData newObject = new SavedObjectData();
                objectToSave1.objects.Add(newObject);
                objectToSave1.objects[i + accumulativeChildCount].spawnType = 10;
                objectToSave1.objects[i + accumulativeChildCount].name = creaturesInSceneReference.transform.GetChild(i).name;
                CreatureStats tempCreatureStatsReference = creaturesInSceneReference.transform.GetChild(i).GetComponent<CreatureStats>();

                // Pets are copied with the same fields as scene creatures, except
                // PetWasFollowingWhenSaved and fedToday.
                objectToSave1.objects[i + accumulativeChildCount].CreatureType = tempCreatureStatsReference.CreatureType;
                objectToSave1.objects[i + accumulativeChildCount].creatureName = tempCreatureStatsReference.creatureName;
                objectToSave1.objects[i + accumulativeChildCount].age = tempCreatureStatsReference.age;
                objectToSave1.objects[i + accumulativeChildCount].gender = tempCreatureStatsReference.gender;
                objectToSave1.objects[i + accumulativeChildCount].hp = tempCreatureStatsReference.hp;
                objectToSave1.objects[i + accumulativeChildCount].hp_max = tempCreatureStatsReference.hp_max;
                objectToSave1.objects[i + accumulativeChildCount].energy = tempCreatureStatsReference.energy;
                objectToSave1.objects[i + accumulativeChildCount].energy_max = tempCreatureStatsReference.energy_max;
                objectToSave1.objects[i + accumulativeChildCount].hunger = tempCreatureStatsReference.hunger;
                objectToSave1.objects[i + accumulativeChildCount].hunger_max = tempCreatureStatsReference.hunger_max;
                objectToSave1.objects[i + accumulativeChildCount].happiness = tempCreatureStatsReference.happiness;
                objectToSave1.objects[i + accumulativeChildCount].happiness_max = tempCreatureStatsReference.happiness_max;
                objectToSave1.objects[i + accumulativeChildCount].exp = tempCreatureStatsReference.exp;
                objectToSave1.objects[i + accumulativeChildCount].expToLevel = tempCreatureStatsReference.expToLevel;
                objectToSave1.objects[i + accumulativeChildCount].tamed = tempCreatureStatsReference.tamed;
                objectToSave1.objects[i + accumulativeChildCount].PetIsTaggedToRefollowAfterSaveOrLoading = tempCreatureStatsReference.PetIsTaggedToRefollowAfterSaveOrLoading;

                objectToSave1.objects[i + accumulativeChildCount].level = tempCreatureStatsReference.level;
                objectToSave1.objects[i + accumulativeChildCount].attack = tempCreatureStatsReference.attack;
                objectToSave1.objects[i + accumulativeChildCount].defense = tempCreatureStatsReference.defense;
                objectToSave1.objects[i + accumulativeChildCount].skillTreePoints = tempCreatureStatsReference.skillTreePoints;
                objectToSave1.objects[i + accumulativeChildCount].totalAgeInHours = tempCreatureStatsReference.totalAgeInHours;

                objectToSave1.objects[i + accumulativeChildCount].setBirthDate = tempCreatureStatsReference.setBirthDate;
                objectToSave1.objects[i + accumulativeChildCount].dateOfBirthMinute = tempCreatureStatsReference.dateOfBirthMinute;
                objectToSave1.objects[i + accumulativeChildCount].dateOfBirthHour = tempCreatureStatsReference.dateOfBirthHour;
                objectToSave1.objects[i + accumulativeChildCount].dateOfBirthDay = tempCreatureStatsReference.dateOfBirthDay;
                objectToSave1.objects[i + accumulativeChildCount].daysAged = tempCreatureStatsReference.daysAged;

                objectToSave1.objects[i + accumulativeChildCount].timesTrainedToday = tempCreatureStatsReference.timesTrainedToday;

                // Skills, ability names, daily counters and breeding state mirror the scene
                // creature block line for line.
                objectToSave1.objects[i + accumulativeChildCount].skill_LayEggs = tempCreatureStatsReference.skill_LayEggs;
                objectToSave1.objects[i + accumulativeChildCount].skill_MoreEggs = tempCreatureStatsReference.skill_MoreEggs;
                objectToSave1.objects[i + accumulativeChildCount].skill_DropFeather = tempCreatureStatsReference.skill_DropFeather;
                objectToSave1.objects[i + accumulativeChildCount].skill_MilkingLevel = tempCreatureStatsReference.skill_MilkingLevel;
                objectToSave1.objects[i + accumulativeChildCount].skill_NumberOfTimesMilkable = tempCreatureStatsReference.skill_NumberOfTimesMilkable;
                objectToSave1.objects[i + accumulativeChildCount].skill_NumberOfTimesCanLayEgg = tempCreatureStatsReference.skill_NumberOfTimesCanLayEgg;
                objectToSave1.objects[i + accumulativeChildCount].skill_Mating = tempCreatureStatsReference.skill_Mating;
                objectToSave1.objects[i + accumulativeChildCount].skill_Lumberjack = tempCreatureStatsReference.skill_Lumberjack;
                objectToSave1.objects[i + accumulativeChildCount].skill_Miner = tempCreatureStatsReference.skill_Miner;
                objectToSave1.objects[i + accumulativeChildCount].skill_Gourmand = tempCreatureStatsReference.skill_Gourmand;
                objectToSave1.objects[i + accumulativeChildCount].skill_BombProof = tempCreatureStatsReference.skill_BombProof;
                objectToSave1.objects[i + accumulativeChildCount].skill_GlowInTheDark = tempCreatureStatsReference.skill_GlowInTheDark;
                objectToSave1.objects[i + accumulativeChildCount].skill_TreasureHunter = tempCreatureStatsReference.skill_TreasureHunter;
                objectToSave1.objects[i + accumulativeChildCount].skill_EquipmentSlot = tempCreatureStatsReference.skill_EquipmentSlot;
                objectToSave1.objects[i + accumulativeChildCount].skill_RacingRecovery = tempCreatureStatsReference.skill_RacingRecovery;
                objectToSave1.objects[i + accumulativeChildCount].skill_SlashSkill = tempCreatureStatsReference.skill_SlashSkill;
                objectToSave1.objects[i + accumulativeChildCount].skill_HealSkill = tempCreatureStatsReference.skill_HealSkill;

                objectToSave1.objects[i + accumulativeChildCount].BuffAbility_Name = tempCreatureStatsReference.BuffAbility_Name;
                objectToSave1.objects[i + accumulativeChildCount].DebuffAbility_Name_Enemy = tempCreatureStatsReference.DebuffAbility_Name_Enemy;
                objectToSave1.objects[i + accumulativeChildCount].PetSpecialAttackAbility_Name = tempCreatureStatsReference.PetSpecialAttackAbility_Name;

                objectToSave1.objects[i + accumulativeChildCount].brushedAmountToday = tempCreatureStatsReference.brushedAmountToday;
                objectToSave1.objects[i + accumulativeChildCount].milkedToday = tempCreatureStatsReference.milkedToday;
                objectToSave1.objects[i + accumulativeChildCount].eggsLayedToday = tempCreatureStatsReference.eggsLayedToday;
                objectToSave1.objects[i + accumulativeChildCount].canBuy = tempCreatureStatsReference.canBuy;
                objectToSave1.objects[i + accumulativeChildCount].canBuyCost = tempCreatureStatsReference.canBuyCost;
                objectToSave1.objects[i + accumulativeChildCount].playerOwnsPet = tempCreatureStatsReference.playerOwnsPet;
                objectToSave1.objects[i + accumulativeChildCount].inHeat = tempCreatureStatsReference.inHeat;
                objectToSave1.objects[i + accumulativeChildCount].nutUsed = tempCreatureStatsReference.nutUsed;
                objectToSave1.objects[i + accumulativeChildCount].isPregnant = tempCreatureStatsReference.isPregnant;
                objectToSave1.objects[i + accumulativeChildCount].daysPregnant = tempCreatureStatsReference.daysPregnant;
                objectToSave1.objects[i + accumulativeChildCount].lengthOfPregnancy = tempCreatureStatsReference.lengthOfPregnancy;

                objectToSave1.objects[i + accumulativeChildCount].isSick = tempCreatureStatsReference.isSick;

                // Check for Child Textures
                // cowType, textureOffsetX, textureOffsetY

                // Cow Types
                objectToSave1.objects[i + accumulativeChildCount].bodyPatternType = tempCreatureStatsReference.bodyPatternType;
                // The adult, baby, chicken and horse appearance fields follow the same layout as
                // in the scene creature block.
                objectToSave1.objects[i + accumulativeChildCount].cowType = tempCreatureStatsReference.cowType;
                objectToSave1.objects[i + accumulativeChildCount].textureOffsetX = tempCreatureStatsReference.textureOffsetX;
                objectToSave1.objects[i + accumulativeChildCount].textureOffsetY = tempCreatureStatsReference.textureOffsetY;
                objectToSave1.objects[i + accumulativeChildCount].genetics_head_patternColorR = tempCreatureStatsReference.genetics_head_patternColorR;
                objectToSave1.objects[i + accumulativeChildCount].genetics_head_patternColorG = tempCreatureStatsReference.genetics_head_patternColorG;
                objectToSave1.objects[i + accumulativeChildCount].genetics_head_patternColorB = tempCreatureStatsReference.genetics_head_patternColorB;
                objectToSave1.objects[i + accumulativeChildCount].genetics_body_patternColorR = tempCreatureStatsReference.genetics_body_patternColorR;
                objectToSave1.objects[i + accumulativeChildCount].genetics_body_patternColorG = tempCreatureStatsReference.genetics_body_patternColorG;
                objectToSave1.objects[i + accumulativeChildCount].genetics_body_patternColorB = tempCreatureStatsReference.genetics_body_patternColorB;
                objectToSave1.objects[i + accumulativeChildCount].geneticBodyColorR = tempCreatureStatsReference.geneticBodyColorR;
                objectToSave1.objects[i + accumulativeChildCount].geneticBodyColorG = tempCreatureStatsReference.geneticBodyColorG;
                objectToSave1.objects[i + accumulativeChildCount].geneticBodyColorB = tempCreatureStatsReference.geneticBodyColorB;

                objectToSave1.objects[i + accumulativeChildCount].baby_bodyPatternType = tempCreatureStatsReference.baby_bodyPatternType;
                objectToSave1.objects[i + accumulativeChildCount].baby_textureOffsetX = tempCreatureStatsReference.baby_textureOffsetX;
                objectToSave1.objects[i + accumulativeChildCount].baby_textureOffsetY = tempCreatureStatsReference.baby_textureOffsetY;
                objectToSave1.objects[i + accumulativeChildCount].baby_cowType = tempCreatureStatsReference.baby_cowType;
                objectToSave1.objects[i + accumulativeChildCount].baby_genetics_head_patternColorR = tempCreatureStatsReference.baby_genetics_head_patternColorR;
                objectToSave1.objects[i + accumulativeChildCount].baby_genetics_head_patternColorG = tempCreatureStatsReference.baby_genetics_head_patternColorG;
                objectToSave1.objects[i + accumulativeChildCount].baby_genetics_head_patternColorB = tempCreatureStatsReference.baby_genetics_head_patternColorB;
                objectToSave1.objects[i + accumulativeChildCount].baby_genetics_body_patternColorR = tempCreatureStatsReference.baby_genetics_body_patternColorR;
                objectToSave1.objects[i + accumulativeChildCount].baby_genetics_body_patternColorG = tempCreatureStatsReference.baby_genetics_body_patternColorG;
                objectToSave1.objects[i + accumulativeChildCount].baby_genetics_body_patternColorB = tempCreatureStatsReference.baby_genetics_body_patternColorB;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticBodyColorR = tempCreatureStatsReference.baby_geneticBodyColorR;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticBodyColorG = tempCreatureStatsReference.baby_geneticBodyColorG;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticBodyColorB = tempCreatureStatsReference.baby_geneticBodyColorB;

                objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseManeColorR = tempCreatureStatsReference.baby_geneticHorseManeColorR;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseManeColorG = tempCreatureStatsReference.baby_geneticHorseManeColorG;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseManeColorB = tempCreatureStatsReference.baby_geneticHorseManeColorB;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseMouthColorR = tempCreatureStatsReference.baby_geneticHorseMouthColorR;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseMouthColorG = tempCreatureStatsReference.baby_geneticHorseMouthColorG;
                objectToSave1.objects[i + accumulativeChildCount].baby_geneticHorseMouthColorB = tempCreatureStatsReference.baby_geneticHorseMouthColorB;

                objectToSave1.objects[i + accumulativeChildCount].chickenBeakColorR = tempCreatureStatsReference.chickenBeakColorR;
                objectToSave1.objects[i + accumulativeChildCount].chickenBeakColorG = tempCreatureStatsReference.chickenBeakColorG;
                objectToSave1.objects[i + accumulativeChildCount].chickenBeakColorB = tempCreatureStatsReference.chickenBeakColorB;
                objectToSave1.objects[i + accumulativeChildCount].chickenHeadColorR = tempCreatureStatsReference.chickenHeadColorR;
                objectToSave1.objects[i + accumulativeChildCount].chickenHeadColorG = tempCreatureStatsReference.chickenHeadColorG;
                objectToSave1.objects[i + accumulativeChildCount].chickenHeadColorB = tempCreatureStatsReference.chickenHeadColorB;
                objectToSave1.objects[i + accumulativeChildCount].chickenBodyColorR = tempCreatureStatsReference.chickenBodyColorR;
                objectToSave1.objects[i + accumulativeChildCount].chickenBodyColorG = tempCreatureStatsReference.chickenBodyColorG;
                objectToSave1.objects[i + accumulativeChildCount].chickenBodyColorB = tempCreatureStatsReference.chickenBodyColorB;
                objectToSave1.objects[i + accumulativeChildCount].chickenFeetColorR = tempCreatureStatsReference.chickenFeetColorR;
                objectToSave1.objects[i + accumulativeChildCount].chickenFeetColorG = tempCreatureStatsReference.chickenFeetColorG;
                objectToSave1.objects[i + accumulativeChildCount].chickenFeetColorB = tempCreatureStatsReference.chickenFeetColorB;

                objectToSave1.objects[i + accumulativeChildCount].chickenBeakType = tempCreatureStatsReference.chickenBeakType;
                objectToSave1.objects[i + accumulativeChildCount].chickenHeadType = tempCreatureStatsReference.chickenHeadType;
                objectToSave1.objects[i + accumulativeChildCount].chickenBodyType = tempCreatureStatsReference.chickenBodyType;
                objectToSave1.objects[i + accumulativeChildCount].chickenFeetType = tempCreatureStatsReference.chickenFeetType;

                objectToSave1.objects[i + accumulativeChildCount].horseManeColorR = tempCreatureStatsReference.horseManeColorR;
                objectToSave1.objects[i + accumulativeChildCount].horseManeColorG = tempCreatureStatsReference.horseManeColorG;
                objectToSave1.objects[i + accumulativeChildCount].horseManeColorB = tempCreatureStatsReference.horseManeColorB;
                objectToSave1.objects[i + accumulativeChildCount].horseMouthColorR = tempCreatureStatsReference.horseMouthColorR;
                objectToSave1.objects[i + accumulativeChildCount].horseMouthColorG = tempCreatureStatsReference.horseMouthColorG;
                objectToSave1.objects[i + accumulativeChildCount].horseMouthColorB = tempCreatureStatsReference.horseMouthColorB;


                objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory1Fed = (tempCreatureStatsReference.totalFoodCategory1Fed);
                objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory2Fed = (tempCreatureStatsReference.totalFoodCategory2Fed);
                objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory3Fed = (tempCreatureStatsReference.totalFoodCategory3Fed);
                objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory4Fed = (tempCreatureStatsReference.totalFoodCategory4Fed);
                objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory5Fed = (tempCreatureStatsReference.totalFoodCategory5Fed);
                objectToSave1.objects[i + accumulativeChildCount].totalFoodCategory6Fed = (tempCreatureStatsReference.totalFoodCategory6Fed);


                // Save Animal Replacement Information
                objectToSave1.objects[i + accumulativeChildCount].followingPlayer = tempCreatureStatsReference.followingPlayer;
                // Pets keep the same follow state as scene creatures: player, NPC, NPC name and
                // refollow tag.
                objectToSave1.objects[i + accumulativeChildCount].followingNPC = tempCreatureStatsReference.followingNPC;
                objectToSave1.objects[i + accumulativeChildCount].nameOfNPCToFollow = tempCreatureStatsReference.nameOfNPCToFollow;
                objectToSave1.objects[i + accumulativeChildCount].PetIsTaggedToRefollowAfterSaveOrLoading = tempCreatureStatsReference.PetIsTaggedToRefollowAfterSaveOrLoading;

                // World position of the pet child.
                objectToSave1.objects[i + accumulativeChildCount].position = creaturesInSceneReference.transform.GetChild(i).position;

                // SKills
                objectToSave1.objects[i + accumulativeChildCount].skillTreeArray = new List<SkillTreeData>();
                // The skill tree is rebuilt into new entries exactly as for scene creatures.
                for (int j = 0; j < tempCreatureStatsReference.skillTreeArray.Count; j++)
                {
                    SkillTreeData newSkillData = new SkillTreeData();
                    newSkillData.skillPositionNumber = tempCreatureStatsReference.skillTreeArray[j].skillPositionNumber;
                    newSkillData.skillName = tempCreatureStatsReference.skillTreeArray[j].skillName;
                    newSkillData.skillDescription = tempCreatureStatsReference.skillTreeArray[j].skillDescription;
                    newSkillData.skillPointsToUnlock = tempCreatureStatsReference.skillTreeArray[j].skillPointsToUnlock;
                    newSkillData.unlockedSkill = tempCreatureStatsReference.skillTreeArray[j].unlockedSkill;

                    objectToSave1.objects[i + accumulativeChildCount].skillTreeArray.Add(newSkillData);
                }
            }
        }


        // The path is resolved from SkuType, the scene name and inv.saveNumber as text. The
        // finished snapshot is then passed with true as the third argument. Nothing is handed over
        // before this call, so an exception anywhere above means this method never reaches it.
        CornucopiaFileManager.SaveDataForBatchIfNeeded(CornucopiaFileManager.ResolveSceneDataPath(SkuType, tempName, inv.saveNumber.ToString()), objectToSave1, true);

    }
}
