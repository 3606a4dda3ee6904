/*
 * Rebuilds one scene from a save slot. It resets zones and scene references, then reads the
 * scene's ObjectToSave record through CornucopiaFileManager. From that record it writes the saved
 * soil layers back into the live ground grid and recreates the saved entities by their spawnType:
 * pets, NPCs, dropped items, rocks, trees, plants, fixtures, furniture and repairables each take
 * their own branch. The type 2 branches that check gridMapSimplified also claim their cell, so an
 * earlier entry blocks a later one on the same cell. The grid is restored before any object is
 * spawned, and the closing setup calls run even when no record was read.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using System.Xml.Serialization;
using System;
using Pathfinding;
using Obvetor.NPCWalkingUp;



public partial class SavedGameData : MonoBehaviour
{
    /// <summary>
    /// The scene name is used twice: as part of the save file key and for the exact "Beach" checks.
    /// Nothing is returned. Saved objects are added to whatever the scene already holds; only
    /// decals are destroyed first, and only when a record was read.
    /// </summary>
    public void DoLoad(string tempName)
    {
        // These three calls run before any inv scene reference is read. Everything below uses
        // inv.groundGridReference, referenceToSceneData and the scene containers only after zones
        // are deactivated, the named scene is made active and its references are set.
        inv.DeactivateAllZones();
        SetSceneAsActive(tempName);


        // sceneDataReference caches inv.referenceToSceneData as soon as the references are set.
        // Fixtures spawned below are parented to inv.referenceToSceneData directly, not through
        // this cache.
        inv.SetCurrentSceneReferences_SaveLoad(0);
        sceneDataReference = inv.referenceToSceneData;


        // If this stays null after the load call, the whole restore block is skipped, but the
        // closing setup calls at the end still run.
        ObjectToSave saveGame;


        // The file is keyed by SKU type, scene name and save slot number as text. For example,
        // slot 3 of "Beach" is read with "Beach" and "3".
        CornucopiaFileManager.LoadSaveGameData<ObjectToSave>(SkuType, tempName, inv.saveNumber.ToString(), out saveGame);






        // Beach repairs depend only on flags held in inv and on the scene name, not on the save
        // record, so they run even when saveGame is null. The name match is exact and
        // case-sensitive, so "beach" would not match.
        if (inv.BeachBridgeIsRepaired && tempName.Equals("Beach"))
        {
            inv.RepairRepairableBeachBridge_Loading();
        }

        // This check is independent of the bridge check above, so one load can apply both repairs.
        if (inv.ArgusShipIsRepaired && tempName.Equals("Beach"))
        {
            inv.RepairRepairableArgusShip_Loading();
        }


        // Only a loaded record restores the grid and spawns objects. With null, the scene keeps
        // its current grid and objects, and execution drops straight to setReferences and the
        // other closing calls.
        if (saveGame != null)
        {

            // The grid shape comes from the live ground grid, not from the save, and every saved
            // flat array is read through this shape. For example, w 100 and h 80 expect 8000
            // entries per layer.
            int gridWidth = inv.groundGridReference.w;
            int gridHeight = inv.groundGridReference.h;
            // When the saved occupancy array length differs from w × h (say 7500 saved against
            // 8000 live), createGridData runs before anything is copied. When the lengths match,
            // the current grid data stays. The soil copy below runs either way, bounded by each
            // saved layer's own length.
            if (!saveGame.gridMapSimplified1D.Length.Equals(gridWidth * gridHeight))
            {
                inv.groundGridReference.createGridData();
            }

            // Each soil layer is allocated as a w × h array only when it is null. An existing
            // array is kept as it is and is overwritten below only at the cells the save covers.
            if (inv.groundGridReference.gridMapSimplifiedWaterAmt == null)
            {
                inv.groundGridReference.gridMapSimplifiedWaterAmt = new int[inv.groundGridReference.w, inv.groundGridReference.h];
            }

            int w = gridWidth;
            int h = gridHeight;

            if (inv.groundGridReference.gridMap == null)
            {
                inv.groundGridReference.gridMap = new bool[w, h];
            }

            if (inv.groundGridReference.gridMapSimplified == null)
            {
                inv.groundGridReference.gridMapSimplified = new bool[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedCantPlaceHere == null)
            {
                inv.groundGridReference.gridMapSimplifiedCantPlaceHere = new bool[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedTillDepth == null)
            {
                inv.groundGridReference.gridMapSimplifiedTillDepth = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedWaterAmt == null)
            {
                inv.groundGridReference.gridMapSimplifiedWaterAmt = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedValidSoil == null)
            {
                inv.groundGridReference.gridMapSimplifiedValidSoil = new bool[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedNitrogenLevels == null)
            {
                inv.groundGridReference.gridMapSimplifiedNitrogenLevels = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedPotassiumLevels == null)
            {
                inv.groundGridReference.gridMapSimplifiedPotassiumLevels = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedPhosphorusLevels == null)
            {
                inv.groundGridReference.gridMapSimplifiedPhosphorusLevels = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedBioactivityLevels == null)
            {
                inv.groundGridReference.gridMapSimplifiedBioactivityLevels = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedSandLevels == null)
            {
                inv.groundGridReference.gridMapSimplifiedSandLevels = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedClayLevels == null)
            {
                inv.groundGridReference.gridMapSimplifiedClayLevels = new int[w, h];
            }

            if (inv.groundGridReference.gridMapSimplifiedSiltLevels == null)
            {
                inv.groundGridReference.gridMapSimplifiedSiltLevels = new int[w, h];
            }

            // The texture layer is a string grid, so newly allocated cells start as null rather
            // than a number. They stay null wherever the save holds no texture entry.
            if (inv.groundGridReference.gridMapSimplifiedSoilTexture == null)
            {
                inv.groundGridReference.gridMapSimplifiedSoilTexture = new string[w, h];
            }






            // Saved layers are flat arrays in z-major order: index = z × gridWidth + x. With
            // gridWidth 100, cell x 3, z 2 reads index 203. Because the outer loop runs over x,
            // consecutive reads step by gridWidth.
            int index = 0;
            for (int x = 0; x < gridWidth; x++)
            {
                for (int z = 0; z < gridHeight; z++)
                {
                    index = (z * gridWidth + x);
                    // Each layer is bounded by its own saved length. A shorter array fills only
                    // its first cells and leaves the rest at their current values; for example,
                    // 5000 entries on a 100 × 80 grid fill rows z 0 to 49. The index is built from
                    // non-negative x and z, so the >= 0 test always holds.
                    if (index >= 0 && index < saveGame.gridMapSimplifiedTillDepth1D.Length)
                    {
                        inv.groundGridReference.gridMapSimplifiedTillDepth[x, z] = saveGame.gridMapSimplifiedTillDepth1D[index];
                    }

                    if (index >= 0 && index < saveGame.gridMapSimplifiedWaterAmt1D.Length)
                    {
                        inv.groundGridReference.gridMapSimplifiedWaterAmt[x, z] = saveGame.gridMapSimplifiedWaterAmt1D[index];
                    }


                    if (index >= 0 && index < saveGame.gridMapSimplifiedNitrogenLevels1D.Length)
                    {
                        inv.groundGridReference.gridMapSimplifiedNitrogenLevels[x, z] = saveGame.gridMapSimplifiedNitrogenLevels1D[index];
                    }

                    if (index >= 0 && index < saveGame.gridMapSimplifiedPotassiumLevels1D.Length)
                    {
                        inv.groundGridReference.gridMapSimplifiedPotassiumLevels[x, z] = saveGame.gridMapSimplifiedPotassiumLevels1D[index];
                    }

                    if (index >= 0 && index < saveGame.gridMapSimplifiedPhosphorusLevels1D.Length)
                    {
                        inv.groundGridReference.gridMapSimplifiedPhosphorusLevels[x, z] = saveGame.gridMapSimplifiedPhosphorusLevels1D[index];
                    }

                    if (index >= 0 && index < saveGame.gridMapSimplifiedBioactivityLevels1D.Length)
                    {
                        inv.groundGridReference.gridMapSimplifiedBioactivityLevels[x, z] = saveGame.gridMapSimplifiedBioactivityLevels1D[index];
                    }

                    // A save without a sand layer calls RandomizeSandClaySiltLevels instead of
                    // copying sand, clay, silt and texture. Because the test sits inside the cell
                    // loop, it is evaluated per cell. Clay, silt and texture are copied only in
                    // the else branch, so the sand array alone decides whether they load.
                    if (saveGame.gridMapSimplifiedSandLevels1D == null)
                    {
                        inv.groundGridReference.RandomizeSandClaySiltLevels();
                    }
                    else
                    {

                        if (index >= 0 && index < saveGame.gridMapSimplifiedSandLevels1D.Length)
                        {
                            inv.groundGridReference.gridMapSimplifiedSandLevels[x, z] = saveGame.gridMapSimplifiedSandLevels1D[index];
                        }

                        if (index >= 0 && index < saveGame.gridMapSimplifiedClayLevels1D.Length)
                        {
                            inv.groundGridReference.gridMapSimplifiedClayLevels[x, z] = saveGame.gridMapSimplifiedClayLevels1D[index];
                        }

                        if (index >= 0 && index < saveGame.gridMapSimplifiedSiltLevels1D.Length)
                        {
                            inv.groundGridReference.gridMapSimplifiedSiltLevels[x, z] = saveGame.gridMapSimplifiedSiltLevels1D[index];
                        }

                        if (index >= 0 && index < saveGame.gridMapSimplifiedSoilTexture1D.Length)
                        {
                            inv.groundGridReference.gridMapSimplifiedSoilTexture[x, z] = saveGame.gridMapSimplifiedSoilTexture1D[index];
                        }
                    }
                }
            }


            // Decals are destroyed and respawned after the soil grid is restored and before any
            // saved object is spawned. The destroy call always runs first.
            inv.DestroyAllDecalsInScene();
            inv.SpawnSceneDecalsOnLoading();

            // Entries are handled in list order and dispatched on spawnType. Values other than
            // 10000, 10, 600, 0, 1, 1337 and 2 match no branch and are ignored. Order matters for
            // the branches that claim grid cells: of two type 2 entries on one cell, the earlier
            // one is placed.
            for (int i = 0; i < saveGame.objects.Count; ++i)
            {

                // These entries are rebuilt by LoadIn3D_Object at their saved position and
                // rotation. They then get per-kind state chosen by name, and their saved children
                // are spawned after them.
                if (saveGame.objects[i].spawnType == 10000)
                {
                    GameObject tempSpawn = inv.LoadIn3D_Object(saveGame.objects[i].name, saveGame.objects[i].position, saveGame.objects[i].rotation);
                    // The try covers only the extra state. A missing child or component throws,
                    // the message is logged, and the loop carries on, so this object's children
                    // still load.
                    try
                    {
                        // Fireplace needs an exact name match and gets fuelAmt on the first
                        // RepairThis under child 0. Television and Lamp match by substring, so
                        // "Floor Lamp" counts as a lamp. A name containing both "Television" and
                        // "Lamp" takes the Television branch.
                        if (saveGame.objects[i].name.Equals("Fireplace") && !saveGame.objects[i].name.Equals("Pokers"))
                        {
                            tempSpawn.transform.GetChild(0).GetComponentInChildren<RepairThis>().fuelAmt = saveGame.objects[i].fuelAmt;
                        }
                        else if (saveGame.objects[i].name.Contains("Television"))
                        {
                            // The first RepairThis anywhere under the object receives the three
                            // television fields before Loading_UpdateTelevision is called, so the
                            // update runs with the saved values. If no script is found, the object
                            // is skipped without throwing.
                            RepairThis repairScript = tempSpawn.transform.GetComponentInChildren<RepairThis>();
                            if (repairScript != null)
                            {
                                repairScript.tvTurnedOn = saveGame.objects[i].tvTurnedOn;
                                repairScript.currentTelevisionChannel = saveGame.objects[i].currentTelevisionChannel;
                                repairScript.turnedOn = saveGame.objects[i].turnedOn;
                                repairScript.Loading_UpdateTelevision();
                            }
                        }
                        else if (saveGame.objects[i].name.Contains("Lamp"))
                        {
                            // isOn is written first, then Toggle receives the same saved value
                            // with false as its second argument. Both go to the
                            // LightControllerForFurniture on child 0.
                            tempSpawn.transform.GetChild(0).GetComponent<LightControllerForFurniture>().isOn = saveGame.objects[i].turnedOn;
                            tempSpawn.transform.GetChild(0).GetComponent<LightControllerForFurniture>().Toggle(saveGame.objects[i].turnedOn, false);
                        }
                    }
                    catch (System.Exception e)
                    {
                        Debug.Log("Failed to save extra data: " + e.Message);
                    }


                    // Each child is spawned at its own saved pose and then parented. SetParent
                    // with one argument keeps world position, so the child stays where it was
                    // saved instead of being offset by the parent's transform.
                    if (saveGame.objects[i].ListOf3DChildren.Count > 0)
                    {
                        for (int j = 0; j < saveGame.objects[i].ListOf3DChildren.Count; ++j)
                        {
                            SavedObjectData child3D = saveGame.objects[i].ListOf3DChildren[j];
                            GameObject tempChildSpawn = inv.LoadIn3D_Object(child3D.name, child3D.position, child3D.rotation);
                            tempChildSpawn.transform.SetParent(tempSpawn.transform);

                            try
                            {
                                // Children are matched on the spawned object's name rather than on
                                // the saved name. Unlike the parent branch, the Television lookup
                                // starts under child 0.
                                if (tempChildSpawn.name.Equals("Fireplace") && !tempChildSpawn.name.Equals("Pokers"))
                                {
                                    tempChildSpawn.transform.GetChild(0).GetComponentInChildren<RepairThis>().fuelAmt = child3D.fuelAmt;
                                }
                                else if (tempChildSpawn.name.Contains("Television"))
                                {
                                    RepairThis repairScript = tempChildSpawn.transform.GetChild(0).GetComponentInChildren<RepairThis>();
                                    if (repairScript != null)
                                    {
                                        repairScript.tvTurnedOn = child3D.tvTurnedOn;
                                        repairScript.currentTelevisionChannel = child3D.currentTelevisionChannel;
                                        repairScript.turnedOn = child3D.turnedOn;
                                        repairScript.Loading_UpdateTelevision();
                                    }
                                }
                                else if (tempChildSpawn.name.Contains("Lamp"))
                                {
                                    tempChildSpawn.transform.GetChild(0).GetComponent<LightControllerForFurniture>().isOn = child3D.turnedOn;
                                    tempChildSpawn.transform.GetChild(0).GetComponent<LightControllerForFurniture>().Toggle(child3D.turnedOn, false);
                                }
                            }
                            catch (System.Exception e)
                            {
                                Debug.Log("Failed to save extra data: " + e.Message);
                            }
                        }
                    }

                }
                else if (saveGame.objects[i].spawnType == 10)
                {
                    // Pets are grounded by a ray cast straight down from 2 units above the saved
                    // point, for 100 units on terrainMask. For example, saved y 5 starts the ray
                    // at 7; ground hit at 4.8 places the pet at 4.8; with no hit the pet stays at
                    // 7.
                    Vector3 posCorrect2 = saveGame.objects[i].position + new Vector3(0f, 2f, 0f);
                    RaycastHit hitInfo2;
                    if (Physics.Raycast(new Ray(posCorrect2, Vector3.down), out hitInfo2, 100f, inv.terrainMask))
                    {
                        posCorrect2.y = hitInfo2.point.y;
                    }


                    // The prefab path is "Creatures/Pets/" plus the enum name. The instance is
                    // renamed to that same name, so it drops the "(Clone)" suffix Instantiate
                    // adds. It spawns with identity rotation, and the saved rotation is not used
                    // here.
                    GameObject newCreature = Instantiate(Spawn.Load("Creatures/Pets/" + saveGame.objects[i].CreatureType.ToString()) as GameObject, posCorrect2, Quaternion.identity);
                    newCreature.transform.SetParent(inv.creaturesInSceneReference.transform);
                    newCreature.name = saveGame.objects[i].CreatureType.ToString();


                    // Each assignment below replaces the prefab's own CreatureStats value with the
                    // saved one. Values are taken exactly as stored, with no clamping against
                    // their max counterparts.
                    CreatureStats cs = newCreature.GetComponent<CreatureStats>();
                    cs.CreatureType = saveGame.objects[i].CreatureType;
                    cs.creatureName = saveGame.objects[i].creatureName;
                    cs.age = saveGame.objects[i].age;
                    cs.gender = saveGame.objects[i].gender;
                    cs.hp = saveGame.objects[i].hp;
                    cs.hp_max = saveGame.objects[i].hp_max;
                    cs.energy = saveGame.objects[i].energy;
                    cs.energy_max = saveGame.objects[i].energy_max;
                    cs.hunger = saveGame.objects[i].hunger;
                    cs.hunger_max = saveGame.objects[i].hunger_max;
                    cs.exp = saveGame.objects[i].exp;
                    cs.expToLevel = saveGame.objects[i].expToLevel;
                    cs.tamed = saveGame.objects[i].tamed;
                    cs.PetIsTaggedToRefollowAfterSaveOrLoading = saveGame.objects[i].PetIsTaggedToRefollowAfterSaveOrLoading;
                    cs.PetWasFollowingWhenSaved = saveGame.objects[i].PetWasFollowingWhenSaved;
                    cs.powerSkillTick = saveGame.objects[i].powerSkillTick;
                    cs.speedSkillTick = saveGame.objects[i].speedSkillTick;
                    cs.skillSkillTick = saveGame.objects[i].skillSkillTick;
                    cs.bondSkillTick = saveGame.objects[i].bondSkillTick;
                    cs.racingRankSkillTick = saveGame.objects[i].racingRankSkillTick;
                    cs.powerSkillExp = saveGame.objects[i].powerSkillExp;
                    cs.speedSkillExp = saveGame.objects[i].speedSkillExp;
                    cs.skillSkillExp = saveGame.objects[i].skillSkillExp;
                    cs.bondSkillExp = saveGame.objects[i].bondSkillExp;
                    cs.racingRankSkillExp = saveGame.objects[i].racingRankSkillExp;
                    cs.powerSkillLevel = saveGame.objects[i].powerSkillLevel;
                    cs.speedSkillLevel = saveGame.objects[i].speedSkillLevel;
                    cs.skillSkillLevel = saveGame.objects[i].skillSkillLevel;
                    cs.bondSkillLevel = saveGame.objects[i].bondSkillLevel;
                    cs.racingRankSkillLevel = saveGame.objects[i].racingRankSkillLevel;
                    cs.favoriteFood1 = saveGame.objects[i].favoriteFood1;
                    cs.favoriteFood2 = saveGame.objects[i].favoriteFood2;
                    cs.dislikedFood1 = saveGame.objects[i].dislikedFood1;
                    cs.dislikedFood2 = saveGame.objects[i].dislikedFood2;
                    cs.favoriteFood1Discovered = saveGame.objects[i].favoriteFood1Discovered;
                    cs.favoriteFood2Discovered = saveGame.objects[i].favoriteFood2Discovered;
                    cs.dislikedFood1Discovered = saveGame.objects[i].dislikedFood1Discovered;
                    cs.dislikedFood2Discovered = saveGame.objects[i].dislikedFood2Discovered;
                    cs.daily_favoriteFoodEaten = saveGame.objects[i].daily_favoriteFoodEaten;
                    cs.daily_dislikedFoodEaten = saveGame.objects[i].daily_dislikedFoodEaten;
                    cs.level = saveGame.objects[i].level;
                    cs.attack = saveGame.objects[i].attack;
                    cs.defense = saveGame.objects[i].defense;
                    cs.skillTreePoints = saveGame.objects[i].skillTreePoints;
                    cs.totalAgeInHours = saveGame.objects[i].totalAgeInHours;
                    cs.setBirthDate = saveGame.objects[i].setBirthDate;
                    cs.dateOfBirthMinute = saveGame.objects[i].dateOfBirthMinute;
                    cs.dateOfBirthHour = saveGame.objects[i].dateOfBirthHour;
                    cs.dateOfBirthDay = saveGame.objects[i].dateOfBirthDay;
                    cs.daysAged = saveGame.objects[i].daysAged;
                    cs.timesTrainedToday = saveGame.objects[i].timesTrainedToday;
                    cs.skill_LayEggs = saveGame.objects[i].skill_LayEggs;
                    cs.skill_MoreEggs = saveGame.objects[i].skill_MoreEggs;
                    cs.skill_DropFeather = saveGame.objects[i].skill_DropFeather;
                    cs.skill_MilkingLevel = saveGame.objects[i].skill_MilkingLevel;
                    cs.skill_NumberOfTimesMilkable = saveGame.objects[i].skill_NumberOfTimesMilkable;
                    cs.skill_NumberOfTimesCanLayEgg = saveGame.objects[i].skill_NumberOfTimesCanLayEgg;
                    cs.skill_Mating = saveGame.objects[i].skill_Mating;
                    cs.brushedAmountToday = saveGame.objects[i].brushedAmountToday;
                    cs.milkedToday = saveGame.objects[i].milkedToday;
                    cs.eggsLayedToday = saveGame.objects[i].eggsLayedToday;
                    cs.fedToday = saveGame.objects[i].fedToday;
                    cs.canBuy = saveGame.objects[i].canBuy;
                    cs.canBuyCost = saveGame.objects[i].canBuyCost;
                    cs.playerOwnsPet = saveGame.objects[i].playerOwnsPet;
                    cs.inHeat = saveGame.objects[i].inHeat;
                    // The in-heat marker is the creature's second child (index 1). This code only
                    // switches it on and never switches it off.
                    if (cs.inHeat)
                    {
                        newCreature.transform.GetChild(1).gameObject.SetActive(true);
                    }
                    cs.nutUsed = saveGame.objects[i].nutUsed;
                    cs.BuffAbility_Name = saveGame.objects[i].BuffAbility_Name;
                    cs.DebuffAbility_Name_Enemy = saveGame.objects[i].DebuffAbility_Name_Enemy;
                    cs.PetSpecialAttackAbility_Name = saveGame.objects[i].PetSpecialAttackAbility_Name;
                    cs.isPregnant = saveGame.objects[i].isPregnant;
                    cs.daysPregnant = saveGame.objects[i].daysPregnant;
                    cs.lengthOfPregnancy = saveGame.objects[i].lengthOfPregnancy;
                    cs.isSick = saveGame.objects[i].isSick;
                    //pet genetics load
                    cs.bodyPatternType = saveGame.objects[i].bodyPatternType;
                    cs.cowType = saveGame.objects[i].cowType;
                    cs.textureOffsetX = saveGame.objects[i].textureOffsetX;
                    cs.textureOffsetY = saveGame.objects[i].textureOffsetY;
                    cs.genetics_head_patternColorR = saveGame.objects[i].genetics_head_patternColorR;
                    cs.genetics_head_patternColorG = saveGame.objects[i].genetics_head_patternColorG;
                    cs.genetics_head_patternColorB = saveGame.objects[i].genetics_head_patternColorB;
                    cs.genetics_body_patternColorR = saveGame.objects[i].genetics_body_patternColorR;
                    cs.genetics_body_patternColorG = saveGame.objects[i].genetics_body_patternColorG;
                    cs.genetics_body_patternColorB = saveGame.objects[i].genetics_body_patternColorB;
                    cs.geneticBodyColorR = saveGame.objects[i].geneticBodyColorR;
                    cs.geneticBodyColorG = saveGame.objects[i].geneticBodyColorG;
                    cs.geneticBodyColorB = saveGame.objects[i].geneticBodyColorB;
                    cs.baby_bodyPatternType = saveGame.objects[i].baby_bodyPatternType;
                    cs.baby_textureOffsetX = saveGame.objects[i].baby_textureOffsetX;
                    cs.baby_textureOffsetY = saveGame.objects[i].baby_textureOffsetY;
                    cs.baby_cowType = saveGame.objects[i].baby_cowType;
                    cs.baby_genetics_head_patternColorR = saveGame.objects[i].baby_genetics_head_patternColorR;
                    cs.baby_genetics_head_patternColorG = saveGame.objects[i].baby_genetics_head_patternColorG;
                    cs.baby_genetics_head_patternColorB = saveGame.objects[i].baby_genetics_head_patternColorB;
                    cs.baby_genetics_body_patternColorR = saveGame.objects[i].baby_genetics_body_patternColorR;
                    cs.baby_genetics_body_patternColorG = saveGame.objects[i].baby_genetics_body_patternColorG;
                    cs.baby_genetics_body_patternColorB = saveGame.objects[i].baby_genetics_body_patternColorB;
                    cs.baby_geneticBodyColorR = saveGame.objects[i].baby_geneticBodyColorR;
                    cs.baby_geneticBodyColorG = saveGame.objects[i].baby_geneticBodyColorG;
                    cs.baby_geneticBodyColorB = saveGame.objects[i].baby_geneticBodyColorB;
                    cs.baby_geneticHorseManeColorR = saveGame.objects[i].baby_geneticHorseManeColorR;
                    cs.baby_geneticHorseManeColorG = saveGame.objects[i].baby_geneticHorseManeColorG;
                    cs.baby_geneticHorseManeColorB = saveGame.objects[i].baby_geneticHorseManeColorB;
                    cs.baby_geneticHorseMouthColorR = saveGame.objects[i].baby_geneticHorseMouthColorR;
                    cs.baby_geneticHorseMouthColorG = saveGame.objects[i].baby_geneticHorseMouthColorG;
                    cs.baby_geneticHorseMouthColorB = saveGame.objects[i].baby_geneticHorseMouthColorB;
                    cs.chickenBeakColorR = saveGame.objects[i].chickenBeakColorR;
                    cs.chickenBeakColorG = saveGame.objects[i].chickenBeakColorG;
                    cs.chickenBeakColorB = saveGame.objects[i].chickenBeakColorB;
                    cs.chickenHeadColorR = saveGame.objects[i].chickenHeadColorR;
                    cs.chickenHeadColorG = saveGame.objects[i].chickenHeadColorG;
                    cs.chickenHeadColorB = saveGame.objects[i].chickenHeadColorB;
                    cs.chickenBodyColorR = saveGame.objects[i].chickenBodyColorR;
                    cs.chickenBodyColorG = saveGame.objects[i].chickenBodyColorG;
                    cs.chickenBodyColorB = saveGame.objects[i].chickenBodyColorB;
                    cs.chickenFeetColorR = saveGame.objects[i].chickenFeetColorR;
                    cs.chickenFeetColorG = saveGame.objects[i].chickenFeetColorG;
                    cs.chickenFeetColorB = saveGame.objects[i].chickenFeetColorB;
                    cs.chickenBeakType = saveGame.objects[i].chickenBeakType;
                    cs.chickenHeadType = saveGame.objects[i].chickenHeadType;
                    cs.chickenBodyType = saveGame.objects[i].chickenBodyType;
                    cs.chickenFeetType = saveGame.objects[i].chickenFeetType;
                    cs.horseManeColorR = saveGame.objects[i].horseManeColorR;
                    cs.horseManeColorG = saveGame.objects[i].horseManeColorG;
                    cs.horseManeColorB = saveGame.objects[i].horseManeColorB;
                    cs.horseMouthColorR = saveGame.objects[i].horseMouthColorR;
                    cs.horseMouthColorG = saveGame.objects[i].horseMouthColorG;
                    cs.horseMouthColorB = saveGame.objects[i].horseMouthColorB;
                    // Follow targets are restored here only as data. The closing call
                    // Loading_MakeThePetsFollowTheNPC runs after every NPC in the record has been
                    // spawned.
                    cs.followingPlayer = saveGame.objects[i].followingPlayer;
                    cs.followingNPC = saveGame.objects[i].followingNPC;
                    cs.nameOfNPCToFollow = saveGame.objects[i].nameOfNPCToFollow;
                    cs.PetIsTaggedToRefollowAfterSaveOrLoading = saveGame.objects[i].PetIsTaggedToRefollowAfterSaveOrLoading;


                    // Types with a fixed sex override the saved gender: Cow, Chicken, Mare and
                    // Filly become "Female"; Bull, Rooster, Stallion and Colt become "Male". Any
                    // other type keeps the saved string. The four if/else pairs are independent,
                    // but a type can match at most one of them.
                    if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Cow))
                    {
                        cs.gender = "Female";
                    }
                    else if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Bull))
                    {
                        cs.gender = "Male";
                    }
                    if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken))
                    {
                        cs.gender = "Female";
                    }
                    else if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster))
                    {
                        cs.gender = "Male";
                    }
                    if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Mare))
                    {
                        cs.gender = "Female";
                    }
                    else if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion))
                    {
                        cs.gender = "Male";
                    }
                    if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                    {
                        cs.gender = "Female";
                    }
                    else if (cs.CreatureType.Equals(CreatureStats.CreatureTypes.Colt))
                    {
                        cs.gender = "Male";
                    }


                    // The skill tree is rebuilt as a new list of freshly made SkillTreeData
                    // entries, so the creature shares neither list nor entries with saveGame. An
                    // empty saved list leaves an empty, non-null list.
                    cs.skillTreeArray = null;
                    cs.skillTreeArray = new List<SkillTreeData>();
                    for (int j = 0; j < saveGame.objects[i].skillTreeArray.Count; ++j)
                    {
                        SkillTreeData tempData = new SkillTreeData();
                        tempData.skillPositionNumber = saveGame.objects[i].skillTreeArray[j].skillPositionNumber;
                        tempData.skillName = saveGame.objects[i].skillTreeArray[j].skillName;
                        tempData.skillDescription = saveGame.objects[i].skillTreeArray[j].skillDescription;
                        tempData.skillPointsToUnlock = saveGame.objects[i].skillTreeArray[j].skillPointsToUnlock;
                        tempData.unlockedSkill = saveGame.objects[i].skillTreeArray[j].unlockedSkill;
                        cs.skillTreeArray.Add(tempData);
                    }

                    // Status visuals and the genetics sprite build run only after every stat,
                    // colour and pattern field above has been assigned.
                    cs.AddRemoveAllStatusEffectsVisuals();

                    newCreature.GetComponentInChildren<CreatureSpriteConstruction>().GenerateAllVisualGenetics();

                    // Following resumes only when petsReference has no children at this moment and
                    // the saved tag is set. Once anything sits under petsReference, later tagged
                    // pets are not told to follow here.
                    if (inv.petsReference.transform.childCount == 0)
                    {
                        if (saveGame.objects[i].PetIsTaggedToRefollowAfterSaveOrLoading)
                        {
                            cs.followPlayer(true);
                        }
                    }

                    // Pregnancy is re-applied as a status effect after the visuals refresh, driven
                    // by the saved isPregnant flag. daysPregnant and lengthOfPregnancy were
                    // already copied above.
                    if (cs.isPregnant)
                    {
                        cs.CauseStatusEffect("Pregnant");
                    }


                }
                else if (saveGame.objects[i].spawnType == 600)
                {
                    // loadedNPCCount is a field of this class and is incremented before the NPC is
                    // spawned. It is not reset in this method, so repeated loads keep adding to
                    // it.
                    loadedNPCCount++;

                    Vector3 posCorrect2 = saveGame.objects[i].position + new Vector3(0f, 2f, 0f);
                    RaycastHit hitInfo2;
                    if (Physics.Raycast(new Ray(posCorrect2, Vector3.down), out hitInfo2, 100f, inv.terrainMask))
                    {
                        posCorrect2.y = hitInfo2.point.y;
                    }

                    // The saved name is the prefab key under "NPCs/". The instance is parented
                    // under npcsInSceneReference and renamed to the saved name, so it carries no
                    // "(Clone)" suffix. Saved rotation is not used.
                    GameObject newNPC = Instantiate(Spawn.Load("NPCs/" + saveGame.objects[i].name) as GameObject, posCorrect2, Quaternion.identity);
                    newNPC.transform.parent = inv.npcsInSceneReference.transform;
                    newNPC.name = saveGame.objects[i].name;

                    // The NPCStats on the root object is overwritten field by field, starting with
                    // relationship and dating-cutscene progress.
                    NPCStats stats = newNPC.GetComponent<NPCStats>();
                    stats.name = saveGame.objects[i].name;
                    stats.typeOfChild = saveGame.objects[i].typeOfChild;
                    stats.numberOfDatingCutscenesComplete = saveGame.objects[i].numberOfDatingCutscenesComplete;
                    stats.didDatingCutsceneToday = saveGame.objects[i].didDatingCutsceneToday;
                    stats.pendingCutscene_Date1 = saveGame.objects[i].pendingCutscene_Date1;
                    stats.pendingCutscene_Date2 = saveGame.objects[i].pendingCutscene_Date2;
                    stats.pendingCutscene_Date3 = saveGame.objects[i].pendingCutscene_Date3;
                    stats.pendingCutscene_Date4 = saveGame.objects[i].pendingCutscene_Date4;
                    stats.pendingCutscene_Date5 = saveGame.objects[i].pendingCutscene_Date5;
                    stats.pendingCutscene_Date6 = saveGame.objects[i].pendingCutscene_Date6;
                    stats.regularConversationsDoneToday = saveGame.objects[i].regularConversationsDoneToday;
                    stats.giftsGivenToday = saveGame.objects[i].giftsGivenToday;

                    // Both flag arrays are recreated at the saved length and copied element by
                    // element, so the NPC takes the saved size even when the prefab's arrays
                    // differ. For example, a save with 12 dialog flags gives a 12-entry array.
                    stats.regularConversationsRead = new bool[saveGame.objects[i].regularConversationsRead.Length];
                    for (int j = 0; j < saveGame.objects[i].regularConversationsRead.Length; ++j)
                    {
                        stats.regularConversationsRead[j] = saveGame.objects[i].regularConversationsRead[j];
                    }
                    stats.dialogsReadBool = new bool[saveGame.objects[i].dialogsReadBool.Length];
                    for (int j = 0; j < saveGame.objects[i].dialogsReadBool.Length; ++j)
                    {
                        stats.dialogsReadBool[j] = saveGame.objects[i].dialogsReadBool[j];
                    }

                    stats.heartLevel = saveGame.objects[i].heartLevel;
                    stats.gender = saveGame.objects[i].genderString;
                    stats.timesTalkedToToday = saveGame.objects[i].timesTalkedToToday;
                    stats.playerHasMet = saveGame.objects[i].playerHasMet;
                    stats.npcDialogIndex = saveGame.objects[i].npcDialogIndex;

                    stats.recipe1Unlocked = saveGame.objects[i].recipe1Unlocked;
                    stats.recipe1Name = saveGame.objects[i].recipe1Name;
                    stats.recipe2Unlocked = saveGame.objects[i].recipe2Unlocked;
                    stats.recipe2Name = saveGame.objects[i].recipe2Name;
                    stats.recipe3Unlocked = saveGame.objects[i].recipe3Unlocked;
                    stats.recipe3Name = saveGame.objects[i].recipe3Name;
                    stats.recipe4Unlocked = saveGame.objects[i].recipe4Unlocked;
                    stats.recipe4Name = saveGame.objects[i].recipe4Name;
                    stats.birthdayDay = saveGame.objects[i].birthdayDay;
                    stats.birthdaySeason = saveGame.objects[i].birthdaySeason;
                    stats.birthdayUnlockedOnCalendar = saveGame.objects[i].birthdayUnlockedOnCalendar;
                    stats.favoriteGift1Unlocked = saveGame.objects[i].favoriteGift1Unlocked;
                    stats.favoriteGift1Name = saveGame.objects[i].favoriteGift1Name;
                    stats.favoriteGift2Unlocked = saveGame.objects[i].favoriteGift2Unlocked;
                    stats.favoriteGift2Name = saveGame.objects[i].favoriteGift2Name;
                    stats.homeLocationUnlocked = saveGame.objects[i].homeLocationUnlocked;
                    stats.homeLocation = saveGame.objects[i].homeLocation;
                    stats.relationshipStatusUnlocked = saveGame.objects[i].relationshipStatusUnlocked;
                    stats.relationshipStatus = saveGame.objects[i].relationshipStatus;
                    stats.profession = saveGame.objects[i].profession;
                    stats.age = saveGame.objects[i].age;

                    //default favorite gift 1 name and 2 name
                    if (stats.favoriteGift1Name.Equals(""))
                    {
                        // An empty saved name gets a gift from inv.ReturnFavoriteGiftItemName and
                        // is locked. The two gifts come from separate calls, so whether they match
                        // depends on that method.
                        stats.favoriteGift1Name = inv.ReturnFavoriteGiftItemName();
                        stats.favoriteGift1Unlocked = false;
                    }
                    if (stats.favoriteGift2Name.Equals(""))
                    {
                        stats.favoriteGift2Name = inv.ReturnFavoriteGiftItemName();
                        stats.favoriteGift2Unlocked = false;
                    }

                    // Heart level only ever unlocks here: 4 or more unlocks both gifts, 2 or 3
                    // unlocks only the first, and below 2 keeps the saved or just-reset flags. For
                    // example, heartLevel 3 with an empty first name picks a gift, locks it above,
                    // and then unlocks it here.
                    if (stats.heartLevel >= 4)
                    {
                        stats.favoriteGift1Unlocked = true;
                        stats.favoriteGift2Unlocked = true;
                    }
                    else if (stats.heartLevel >= 2)
                    {
                        stats.favoriteGift1Unlocked = true;
                    }


                    // Snail form is stored on the stats and also pushed to
                    // npcAnimation.SetSnailForm. The animator is found with
                    // GetComponentInChildren, so it can sit on any child.
                    stats.isSnailForm = saveGame.objects[i].isSnailForm;
                    newNPC.GetComponentInChildren<npcAnimation>().SetSnailForm(saveGame.objects[i].isSnailForm);

                    // Appearance part types, the hat flag and the RGB channel values for each part
                    // are copied exactly as saved.
                    stats.faceType = saveGame.objects[i].faceType;
                    stats.hatType = saveGame.objects[i].hatType;
                    stats.hairType = saveGame.objects[i].hairType;
                    stats.eyeType = saveGame.objects[i].eyeType;
                    stats.eyebrowsType = saveGame.objects[i].eyebrowsType;
                    stats.mouthType = saveGame.objects[i].mouthType;
                    stats.headType = saveGame.objects[i].headType;
                    stats.bodyType = saveGame.objects[i].bodyType;
                    stats.bodySkinType = saveGame.objects[i].bodySkinType;
                    stats.bodyShirtType = saveGame.objects[i].bodyShirtType;
                    stats.pantsType = saveGame.objects[i].pantsType;
                    stats.shoesType = saveGame.objects[i].shoesType;

                    stats.wearingHat = saveGame.objects[i].wearingHat;
                    stats.skinColorR = saveGame.objects[i].skinColorR;
                    stats.skinColorG = saveGame.objects[i].skinColorG;
                    stats.skinColorB = saveGame.objects[i].skinColorB;
                    stats.hatColorR = saveGame.objects[i].hatColorR;
                    stats.hatColorG = saveGame.objects[i].hatColorG;
                    stats.hatColorB = saveGame.objects[i].hatColorB;
                    stats.hairColorR = saveGame.objects[i].hairColorR;
                    stats.hairColorG = saveGame.objects[i].hairColorG;
                    stats.hairColorB = saveGame.objects[i].hairColorB;
                    stats.eyeColorR = saveGame.objects[i].eyeColorR;
                    stats.eyeColorG = saveGame.objects[i].eyeColorG;
                    stats.eyeColorB = saveGame.objects[i].eyeColorB;
                    stats.eyebrowsColorR = saveGame.objects[i].eyebrowsColorR;
                    stats.eyebrowsColorG = saveGame.objects[i].eyebrowsColorG;
                    stats.eyebrowsColorB = saveGame.objects[i].eyebrowsColorB;
                    stats.mouthColorR = saveGame.objects[i].mouthColorR;
                    stats.mouthColorG = saveGame.objects[i].mouthColorG;
                    stats.mouthColorB = saveGame.objects[i].mouthColorB;
                    stats.bodyColorR = saveGame.objects[i].bodyColorR;
                    stats.bodyColorG = saveGame.objects[i].bodyColorG;
                    stats.bodyColorB = saveGame.objects[i].bodyColorB;
                    stats.bodyShirtColorR = saveGame.objects[i].bodyShirtColorR;
                    stats.bodyShirtColorG = saveGame.objects[i].bodyShirtColorG;
                    stats.bodyShirtColorB = saveGame.objects[i].bodyShirtColorB;
                    stats.pantsColorR = saveGame.objects[i].pantsColorR;
                    stats.pantsColorG = saveGame.objects[i].pantsColorG;
                    stats.pantsColorB = saveGame.objects[i].pantsColorB;
                    stats.shoesColorR = saveGame.objects[i].shoesColorR;
                    stats.shoesColorG = saveGame.objects[i].shoesColorG;
                    stats.shoesColorB = saveGame.objects[i].shoesColorB;


                    // The repathing controller receives the NPC only after every stat and
                    // appearance field has been set.
                    RepathingController.inst.NPCSpawned(stats);

                    PlayerSpriteConstruction psc = newNPC.transform.GetComponentInChildren<PlayerSpriteConstruction>();

                }
                else if (saveGame.objects[i].spawnType == 0)
                {
                    // Dropped items come back only in zones 0 and 200; in any other zone, type 0
                    // entries are skipped. The literal arguments (false, 0, false, true, 0f) are
                    // the same for every loaded item, and only the saved values vary.
                    if (currentZoneNumber == 0 || currentZoneNumber == 200)
                    {
                        inv.SpawnItemOnTerrainOnlyForLoading(saveGame.objects[i].name, saveGame.objects[i].position, false, 0, false, saveGame.objects[i].stackAmt, saveGame.objects[i].durabilityAmt, saveGame.objects[i].durabilityAmtMax, saveGame.objects[i].durabilityAmt2, saveGame.objects[i].durabilityAmtMax2, saveGame.objects[i].fuelAmt, true, saveGame.objects[i].gender, saveGame.objects[i].chickenBeakColorR, saveGame.objects[i].chickenBeakColorG, saveGame.objects[i].chickenBeakColorB, saveGame.objects[i].chickenHeadColorR, saveGame.objects[i].chickenHeadColorG, saveGame.objects[i].chickenHeadColorB, saveGame.objects[i].chickenBodyColorR, saveGame.objects[i].chickenBodyColorG, saveGame.objects[i].chickenBodyColorB, saveGame.objects[i].chickenFeetColorR, saveGame.objects[i].chickenFeetColorG, saveGame.objects[i].chickenFeetColorB, saveGame.objects[i].chickenBeakType, saveGame.objects[i].chickenHeadType, saveGame.objects[i].chickenBodyType, saveGame.objects[i].chickenFeetType, 0f, saveGame.objects[i].hasAlreadyTriedToAutoPickup, saveGame.objects[i].SpecialItemValueModifier);
                    }
                }
                else if (saveGame.objects[i].spawnType == 1)
                {
                    // Rocks are placed from saved x and z plus the damage already taken. The saved
                    // height is not passed, so the height is left to spawnRockFixtureForLoading.
                    inv.spawnRockFixtureForLoading(saveGame.objects[i].name, saveGame.objects[i].position.x, saveGame.objects[i].position.z, saveGame.objects[i].totalDamageTaken);

                }
                else if (saveGame.objects[i].spawnType == 1337) //Trees / Stumps
                {
                    // Any one of the four growth flags sends the entry to the stump loader, with
                    // hp, age in days, ripe fruit count, growth stage and tapping state. With all
                    // four false, it is placed as a plain grid fixture with a null last argument.
                    if (saveGame.objects[i].isTree || saveGame.objects[i].isFruitTree || saveGame.objects[i].isBush || saveGame.objects[i].isBerryBush)
                    {
                        inv.spawnInteractableStumpFixtureForLoading(saveGame.objects[i].name, saveGame.objects[i].position.x, saveGame.objects[i].position.z, saveGame.objects[i].hp, saveGame.objects[i].totalAgeInDays, saveGame.objects[i].numberOfFruitRipe, saveGame.objects[i].treeGrowthStage, saveGame.objects[i].isTapped, saveGame.objects[i].tappedAge);
                    }
                    else
                    {
                        inv.spawnFixtureOnGridUsingRawPosition(saveGame.objects[i].name, saveGame.objects[i].position.x, saveGame.objects[i].position.z, null);
                    }
                }
                else if (saveGame.objects[i].spawnType == 2)
                {
                    // Type 2 names are tested by substring in a fixed order: "Plant", then the
                    // processing-fixture list, then "Wooden" or "Sofa", then the repairable list,
                    // then the generic grid placer. A name matching several lists goes to the
                    // earliest, so "Wooden Fence" lands in the fixture list through "Fence".
                    if (saveGame.objects[i].name.Contains("Plant"))
                    {
                        float posXPlant = saveGame.objects[i].position.x;
                        float posZPlant = saveGame.objects[i].position.z;

                        // The cell is gridMapSimplified at the floored saved x and z; for example,
                        // x 12.7 and z 3.2 check [12, 3]. An occupied cell skips the plant
                        // entirely. This branch sets the cell to true once placed, so a second
                        // plant saved on the same cell is dropped.
                        if (inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant), Mathf.FloorToInt(posZPlant)] == false)
                        {

                            // Height comes from a ray that starts at y 300 and travels 310 units
                            // down, reaching y −10. The result lands in inv.Cachedhit, which the
                            // next lines read for y. The Raycast return value is not checked.
                            inv.ray = new Ray(new Vector3(posXPlant, 300f, posZPlant), new Vector3(0f, -1f, 0f));
                            Physics.Raycast(inv.ray, out inv.Cachedhit, 310f, inv.terrainMask);


                            float paddingToAddToY = 0;
                            Vector3 posCorrect3D = new Vector3(posXPlant, inv.Cachedhit.point.y + paddingToAddToY, posZPlant);


                            GameObject spawnedObj;
                            if (saveGame.objects[i].name.Contains("Plant"))
                            {
                                spawnedObj = Instantiate(Spawn.Load("Plants/" + saveGame.objects[i].name) as GameObject, posCorrect3D, Quaternion.identity);
                            }
                            else
                            {
                                spawnedObj = Instantiate(Spawn.Load("Rocks/" + saveGame.objects[i].name) as GameObject, posCorrect3D, Quaternion.identity);
                            }

                            spawnedObj.transform.parent = inv.referenceToSceneData.transform;
                            spawnedObj.name = saveGame.objects[i].name;
                            // Each plant is turned half a degree about Y after spawning. The
                            // processing fixtures below get the same turn; furniture and
                            // repairables do not.
                            spawnedObj.transform.Rotate(0f, -0.5f, 0f);

                            // The plant's logic component sits on the first child, and every plant
                            // field below is written to it.
                            PlantLogic tempsScript = spawnedObj.transform.GetChild(0).GetComponent<PlantLogic>();

                            tempsScript.hp = saveGame.objects[i].hp;
                            tempsScript.hpMax = saveGame.objects[i].hpMax;
                            // The saved flag is an int: only 1 sets the bool true, and any other
                            // value leaves the prefab's default.
                            if (saveGame.objects[i].cantProduceVegetablesAnymore == 1)
                            {
                                tempsScript.cantProduceVegetablesAnymore = true;
                            }
                            tempsScript.totalAgeInHours = saveGame.objects[i].totalAgeInHours;
                            tempsScript.totalAgeInDays = saveGame.objects[i].totalAgeInDays;
                            tempsScript.totalAgeInHoursNotWatered = saveGame.objects[i].totalAgeInHoursNotWatered; // difference between total age, is the amount of hours since watered
                            tempsScript.totalAgeInDaysNotWatered = saveGame.objects[i].totalAgeInDaysNotWatered; // difference between total age, is the amount of hours since watered

                            // Each optional field is copied inside its own try, so a failure is
                            // logged and the remaining fields still load. A null saved value
                            // leaves the prefab's value in place.
                            try
                            {
                                if (saveGame.objects[i] != null && saveGame.objects[i].BonusAmtOfVegetablesFromStartingSoilConditions != null)
                                {
                                    tempsScript.BonusAmtOfVegetablesFromStartingSoilConditions = saveGame.objects[i].BonusAmtOfVegetablesFromStartingSoilConditions;
                                }
                            }
                            catch (System.Exception e)
                            {
                                Debug.Log("An error occurred: " + e.Message);
                            }

                            try
                            {
                                if (saveGame.objects[i] != null && saveGame.objects[i].numberOfVegetablesAttached != null)
                                {
                                    tempsScript.numberOfVegetablesAttached = saveGame.objects[i].numberOfVegetablesAttached;
                                }
                            }
                            catch (System.Exception e)
                            {
                                Debug.Log("An error occurred: " + e.Message);
                            }

                            try
                            {
                                if (saveGame.objects[i] != null && saveGame.objects[i].vegetableName != null)
                                {
                                    tempsScript.vegetableName = saveGame.objects[i].vegetableName;
                                }
                            }
                            catch (System.Exception e)
                            {
                                Debug.Log("An error occurred: " + e.Message);
                            }


                            // With no vegetable name restored, one is derived from the object
                            // name. "Potato Plant" without "Sweet" gives "Potato", "Sweet Potato
                            // Plant" gives "Sweet Potato", and any other plant gives "Blobfish".
                            // The Sweet exclusion is needed because "Sweet Potato Plant" also
                            // contains "Potato Plant".
                            if (tempsScript.vegetableName.Equals(""))
                            {
                                if (saveGame.objects[i].name.Contains("Potato Plant") && !saveGame.objects[i].name.Contains("Sweet Potato Plant"))
                                {
                                    tempsScript.vegetableName = "Potato";
                                }
                                else if (saveGame.objects[i].name.Contains("Sweet Potato Plant"))
                                {
                                    tempsScript.vegetableName = "Sweet Potato";
                                }
                                else if (saveGame.objects[i].name.Contains("Plant"))
                                {
                                    tempsScript.vegetableName = "Blobfish";
                                }

                            }



                            // The age-based sprite is set only after ages and vegetable name are
                            // restored. The cell is then marked occupied so later entries on it
                            // are skipped.
                            tempsScript.LoadingSetSpriteBasedOnAge();


                            inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant), Mathf.FloorToInt(posZPlant)] = true;


                        }

                    }
                    else if (saveGame.objects[i].name.Contains("Starting Box") || saveGame.objects[i].name.Contains("Temporary Tent") || saveGame.objects[i].name.Contains("Sewing Wheel") || saveGame.objects[i].name.Contains("Seed Extractor") || saveGame.objects[i].name.Contains("Tumbler") || saveGame.objects[i].name.Contains("Furnace") || saveGame.objects[i].name.Contains("Saw") || saveGame.objects[i].name.Contains("Compost Bin") || saveGame.objects[i].name.Contains("Worm Composter") || saveGame.objects[i].name.Contains("Incubator") || saveGame.objects[i].name.Contains("Lantern") || saveGame.objects[i].name.Contains("Fence") || saveGame.objects[i].name.Contains("Sprinkler") || saveGame.objects[i].name.Contains("Scarecrow") || saveGame.objects[i].name.Contains("Compactor") || saveGame.objects[i].name.Contains("Mayonizer") || saveGame.objects[i].name.Contains("Crystallizer") || saveGame.objects[i].name.Contains("Gourmet Processor") || saveGame.objects[i].name.Contains("Aging Barrel") || saveGame.objects[i].name.Contains("Mushroom Bag") || saveGame.objects[i].name.Contains("Bee Colony") || saveGame.objects[i].name.Contains("Honey Centrifuge") || saveGame.objects[i].name.Contains("Worm Composter") || saveGame.objects[i].name.Contains("Butter Churn") || saveGame.objects[i].name.Contains("Dairy Densifier") || saveGame.objects[i].name.Contains("Yogurt Maker") || saveGame.objects[i].name.Contains("Icecream Maker") || saveGame.objects[i].name.Contains("Fish Trap") || saveGame.objects[i].name.Contains("Tapping Bucket") || saveGame.objects[i].name.Contains("Storm Spike"))
                    {
                        // Fixtures go through the same floored-cell check and terrain ray as
                        // plants. An entry already placed on the cell blocks this one.
                        float posXPlant__ = saveGame.objects[i].position.x;
                        float posZPlant__ = saveGame.objects[i].position.z;
                        if (inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant__), Mathf.FloorToInt(posZPlant__)] == false)
                        {
                            inv.ray = new Ray(new Vector3(posXPlant__, 300f, posZPlant__), new Vector3(0f, -1f, 0f));
                            Physics.Raycast(inv.ray, out inv.Cachedhit, 310f, inv.terrainMask);


                            float paddingToAddToY = 0;
                            Vector3 posCorrect3D = new Vector3(posXPlant__, inv.Cachedhit.point.y + paddingToAddToY, posZPlant__);


                            //fish trap check for placement on water 
                            if (saveGame.objects[i].name.Contains("Fish Trap"))
                            {
                                // Fish traps replace the terrain height with a hit on
                                // wateringCanAndFishingMask and sit 0.81 units below it. For
                                // example, a water hit at y 1.5 places the trap at 0.69.
                                inv.ray = new Ray(new Vector3(posXPlant__, 300f, posZPlant__), new Vector3(0f, -1f, 0f));
                                Physics.Raycast(inv.ray, out inv.Cachedhit, 310f, inv.wateringCanAndFishingMask);
                                posCorrect3D = new Vector3(posXPlant__, inv.Cachedhit.point.y - 0.81f, posZPlant__);
                            }




                            // The prefab is loaded from "Fixtures/" plus the full saved name,
                            // parented to the scene data object, and renamed to the saved name.
                            // The later Gate and Storm Spike checks read that name.
                            GameObject spawnedObj2 = Instantiate(Spawn.Load("Fixtures/" + saveGame.objects[i].name) as GameObject, posCorrect3D, Quaternion.identity);
                            spawnedObj2.transform.parent = inv.referenceToSceneData.transform;
                            spawnedObj2.name = saveGame.objects[i].name;
                            spawnedObj2.transform.Rotate(0f, -0.5f, 0f);



                            // The InteractableFixture on child 0 receives the saved state. Names
                            // containing "Boundary" skip all of it and keep the prefab's values,
                            // but still mark their cell and update pathfinding.
                            InteractableFixture ifs = spawnedObj2.transform.GetChild(0).GetComponent<InteractableFixture>();
                            if (!saveGame.objects[i].name.Contains("Boundary"))
                            {
                                ifs.hp = saveGame.objects[i].hp;
                                ifs.hp = saveGame.objects[i].hpMax;
                                ifs.fuelLevel = saveGame.objects[i].fuelLevel;
                                ifs.maxFuelLevel = saveGame.objects[i].maxFuelLevel;
                                ifs.isStormSpike = saveGame.objects[i].isStormSpike;
                                ifs.isFishTrap = saveGame.objects[i].isFishTrap;
                                ifs.FishTrapFull = saveGame.objects[i].FishTrapFull;

                                ifs.processingItem = saveGame.objects[i].processingItem;
                                ifs.itemName1 = saveGame.objects[i].itemName1;
                                ifs.itemName2 = saveGame.objects[i].itemName2;
                                ifs.itemName3 = saveGame.objects[i].itemName3;
                                ifs.itemName4 = saveGame.objects[i].itemName4;
                                ifs.processingMaterialCounter = saveGame.objects[i].processingMaterialCounter;
                                ifs.processingMaterialCounterLengthInHours = saveGame.objects[i].processingMaterialCounterLengthInHours;
                                ifs.spawnItemName = saveGame.objects[i].spawnItemName;
                                ifs.gateOpen = saveGame.objects[i].gateOpen;
                                ifs.permanent = saveGame.objects[i].permanent;

                                // Only incubators also receive a sex plus chicken colours and part
                                // types, copied from the same record fields that dropped items
                                // use.
                                if (saveGame.objects[i].name.Contains("Incubator"))
                                {
                                    ifs.gender = saveGame.objects[i].gender;
                                    ifs.chickenBeakColorR = saveGame.objects[i].chickenBeakColorR;
                                    ifs.chickenBeakColorG = saveGame.objects[i].chickenBeakColorG;
                                    ifs.chickenBeakColorB = saveGame.objects[i].chickenBeakColorB;
                                    ifs.chickenHeadColorR = saveGame.objects[i].chickenHeadColorR;
                                    ifs.chickenHeadColorG = saveGame.objects[i].chickenHeadColorG;
                                    ifs.chickenHeadColorB = saveGame.objects[i].chickenHeadColorB;
                                    ifs.chickenBodyColorR = saveGame.objects[i].chickenBodyColorR;
                                    ifs.chickenBodyColorG = saveGame.objects[i].chickenBodyColorG;
                                    ifs.chickenBodyColorB = saveGame.objects[i].chickenBodyColorB;
                                    ifs.chickenFeetColorR = saveGame.objects[i].chickenFeetColorR;
                                    ifs.chickenFeetColorG = saveGame.objects[i].chickenFeetColorG;
                                    ifs.chickenFeetColorB = saveGame.objects[i].chickenFeetColorB;
                                    ifs.chickenBeakType = saveGame.objects[i].chickenBeakType;
                                    ifs.chickenHeadType = saveGame.objects[i].chickenHeadType;
                                    ifs.chickenBodyType = saveGame.objects[i].chickenBodyType;
                                    ifs.chickenFeetType = saveGame.objects[i].chickenFeetType;

                                }

                                // These visual refreshes run after the saved flags are set. A full
                                // trap shows ProcessingSprite3 on SpriteRendererRef, and gates and
                                // storm spikes refresh from the gateOpen and isStormSpike values
                                // already copied.
                                if (ifs.FishTrapFull)
                                {
                                    ifs.SpriteRendererRef.sprite = ifs.ProcessingSprite3;
                                }

                                if (spawnedObj2.name.Contains("Gate"))
                                {
                                    ifs.UpdateGateSprite();
                                }

                                if (spawnedObj2.name.Contains("Storm Spike"))
                                {
                                    ifs.SetStormSpikeForLoading();
                                }

                                // item occupied
                                if (saveGame.objects[i].item1Occupied == 1)
                                {
                                    // Slot flags are ints, and only 1 means occupied. Slot sprites
                                    // live on the first four children of child 0 and are set only
                                    // while nothing is processing. A fish trap's first slot gets
                                    // no sprite instead of an item image.
                                    if (saveGame.objects[i].name.Contains("Fish Trap"))
                                    {
                                        ifs.item1Occupied = true;
                                        if (!ifs.processingItem)
                                        {
                                            spawnedObj2.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
                                        }
                                    }
                                    else
                                    {
                                        ifs.item1Occupied = true;
                                        if (!ifs.processingItem)
                                        {
                                            spawnedObj2.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite(ifs.itemName1);
                                        }
                                    }

                                }
                                if (saveGame.objects[i].item2Occupied == 1)
                                {
                                    ifs.item2Occupied = true;
                                    if (!ifs.processingItem)
                                    {
                                        spawnedObj2.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite(ifs.itemName1);
                                    }

                                }
                                if (saveGame.objects[i].item3Occupied == 1)
                                {
                                    ifs.item3Occupied = true;
                                    if (!ifs.processingItem)
                                    {
                                        spawnedObj2.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite(ifs.itemName1);
                                    }

                                }
                                if (saveGame.objects[i].item4Occupied == 1)
                                {
                                    ifs.item4Occupied = true;
                                    if (!ifs.processingItem)
                                    {
                                        spawnedObj2.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite(ifs.itemName1);
                                    }

                                }
                            }


                            // The cell is marked after the fixture exists, so later entries on it
                            // are skipped, and the new object is handed to referenceToAstarPath
                            // through UpdatePlacedFixture.
                            inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant__), Mathf.FloorToInt(posZPlant__)] = true;
                            inv.referenceToAstarPath.UpdatePlacedFixture(spawnedObj2);
                        }
                    }
                    else if (saveGame.objects[i].name.Contains("Wooden") || saveGame.objects[i].name.Contains("Sofa"))
                    {
                        // Names with "Wooden" or "Sofa" use the same cell check and terrain
                        // height, with no half-degree turn.
                        float posXPlant__ = saveGame.objects[i].position.x;
                        float posZPlant__ = saveGame.objects[i].position.z;
                        if (inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant__), Mathf.FloorToInt(posZPlant__)] == false)
                        {
                            inv.ray = new Ray(new Vector3(posXPlant__, 300f, posZPlant__), new Vector3(0f, -1f, 0f));
                            Physics.Raycast(inv.ray, out inv.Cachedhit, 310f, inv.terrainMask);


                            float paddingToAddToY = 0;
                            Vector3 posCorrect3D = new Vector3(posXPlant__, inv.Cachedhit.point.y + paddingToAddToY, posZPlant__);


                            GameObject spawnedObj2 = Instantiate(Spawn.Load("Fixtures/" + saveGame.objects[i].name) as GameObject, posCorrect3D, Quaternion.identity);
                            spawnedObj2.transform.parent = inv.referenceToSceneData.transform;
                            spawnedObj2.name = saveGame.objects[i].name;

                            // InteractableFurniture takes hp, permanence and the flip flag. A
                            // saved flip is also applied through Flip(2) once the flag is set.
                            InteractableFurniture ifs = spawnedObj2.transform.GetChild(0).GetComponent<InteractableFurniture>();
                            ifs.hp = saveGame.objects[i].hp;
                            ifs.permanent = saveGame.objects[i].permanent;
                            ifs.flipped = saveGame.objects[i].flipped;
                            if (saveGame.objects[i].flipped)
                            {
                                ifs.Flip(2);
                            }


                            inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant__), Mathf.FloorToInt(posZPlant__)] = true;
                            inv.referenceToAstarPath.UpdatePlacedFixture(spawnedObj2);
                        }
                    }
                    else if (saveGame.objects[i].name.Contains("Crafting Station") || saveGame.objects[i].name.Contains("Repairable Damage") || saveGame.objects[i].name.Contains("Shipping Bin") || saveGame.objects[i].name.Contains("Kitchen") || saveGame.objects[i].name.Contains("Television") || saveGame.objects[i].name.Contains("Fireplace") || saveGame.objects[i].name.Contains("Bridge") || saveGame.objects[i].name.Contains("Hot Springs"))
                    {
                        float posXPlant__ = saveGame.objects[i].position.x;
                        float posZPlant__ = saveGame.objects[i].position.z;
                        if (inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant__), Mathf.FloorToInt(posZPlant__)] == false)
                        {
                            inv.ray = new Ray(new Vector3(posXPlant__, 300f, posZPlant__), new Vector3(0f, -1f, 0f));
                            Physics.Raycast(inv.ray, out inv.Cachedhit, 310f, inv.terrainMask);


                            float paddingToAddToY = 0;
                            Vector3 posCorrect3D = new Vector3(posXPlant__, inv.Cachedhit.point.y + paddingToAddToY, posZPlant__);
                            Quaternion rotationToUse = Quaternion.identity;

                            // Repairable Damage ignores the terrain hit, keeps its saved height
                            // and is tilted −90° about X. Other repairables sit on the terrain
                            // with identity rotation.
                            if (saveGame.objects[i].name.Contains("Repairable Damage"))
                            {
                                posCorrect3D = new Vector3(posXPlant__, saveGame.objects[i].position.y, posZPlant__);
                                rotationToUse = Quaternion.AngleAxis(-90f, Vector3.right);
                            }


                            GameObject spawnedObj2 = Instantiate(Spawn.Load("Fixtures/" + saveGame.objects[i].name) as GameObject, posCorrect3D, rotationToUse);
                            spawnedObj2.transform.parent = inv.referenceToSceneData.transform;
                            spawnedObj2.name = saveGame.objects[i].name;


                            // RepairThis receives its texts, the repaired flag, and up to three
                            // required materials with current and maximum amounts. SetRepairedLoad
                            // runs only after all of them are set.
                            RepairThis rp = spawnedObj2.transform.GetChild(0).GetComponent<RepairThis>();
                            rp.infoText = saveGame.objects[i].infoText;
                            rp.usingText = saveGame.objects[i].usingText;
                            rp.repaired = saveGame.objects[i].repaired;
                            rp.requiredRepairMaterial1Name = saveGame.objects[i].requiredRepairMaterial1Name;
                            rp.requiredRepairMaterial1Amt = saveGame.objects[i].requiredRepairMaterial1Amt;
                            rp.requiredRepairMaterial1AmtMax = saveGame.objects[i].requiredRepairMaterial1AmtMax;
                            rp.requiredRepairMaterial2Name = saveGame.objects[i].requiredRepairMaterial2Name;
                            rp.requiredRepairMaterial2Amt = saveGame.objects[i].requiredRepairMaterial2Amt;
                            rp.requiredRepairMaterial2AmtMax = saveGame.objects[i].requiredRepairMaterial2AmtMax;
                            rp.requiredRepairMaterial3Name = saveGame.objects[i].requiredRepairMaterial3Name;
                            rp.requiredRepairMaterial3Amt = saveGame.objects[i].requiredRepairMaterial3Amt;
                            rp.requiredRepairMaterial3AmtMax = saveGame.objects[i].requiredRepairMaterial3AmtMax;

                            rp.SetRepairedLoad();



                            // The crafting button and craftingStationRepaired follow the station's
                            // repaired flag. If a record holds several crafting stations, the last
                            // one placed decides. If none is placed, both keep their previous
                            // values.
                            if (saveGame.objects[i].name.Contains("Crafting Station"))
                            {
                                if (rp.repaired)
                                {
                                    inv.referenceCraftingButton.SetActive(true);
                                    inv.craftingStationRepaired = true;
                                }
                                else
                                {
                                    inv.referenceCraftingButton.SetActive(false);
                                    inv.craftingStationRepaired = false;
                                }
                            }




                            inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(posXPlant__), Mathf.FloorToInt(posZPlant__)] = true;
                            inv.referenceToAstarPath.UpdatePlacedFixture(spawnedObj2);
                        }
                    }
                    else
                    {
                        // Any other type 2 name goes to the generic grid placer, which receives
                        // only x and z. This branch does no cell check of its own.
                        inv.spawnFixtureOnGridUsingRawPosition(saveGame.objects[i].name, saveGame.objects[i].position.x, saveGame.objects[i].position.z, null);
                    }
                }
            }
        }

        // These calls run whether or not a record was loaded. References are refreshed, the
        // SceneSelector on the object tagged "System" runs DelayedAllPet, and pets are sent to
        // follow NPCs.
        setReferences();

        GameObject.FindWithTag("System").GetComponent<SceneSelector>().DelayedAllPet();

        inv.Loading_MakeThePetsFollowTheNPC();

        // The fade coroutine is started on this component, so it runs only while this object stays
        // active. DoLoad returns without waiting for it to finish.
        StartCoroutine(inv.FadeLoadingScreen());
    }
}
