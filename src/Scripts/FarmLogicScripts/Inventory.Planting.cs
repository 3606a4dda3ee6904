/*
 * Sows seeds and saplings on the shared ground grid, spawns the resulting plant objects, scores
 * how well a soil texture suits a vegetable, and shows soil readings through the magnifying glass.
 * Seed and sapling planting each cast a ray from the mouse or from a smart-interaction point onto
 * the terrain, turn the hit point into a grid cell, check that cell's grid flags, and then take
 * one item from either the picked-up holder or the selected hotbar slot. Seed planting rolls size
 * points from fertilizer, soil texture, bioactivity and chance, then passes the vegetable name and
 * bonus count to spawnPlantOnGridUsingRawPosition, which marks the cell occupied. The ray,
 * Cachedhit and tempV3 fields are scratch state that every raycasting method here overwrites, so a
 * value read from them belongs to the most recent cast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;
using UnityEngine.SceneManagement;
using Pathfinding;

public partial class Inventory : MonoBehaviour
{















    /// <summary>
    /// Layers whose colliders block sapling planting; plantSapling casts a second ray against this
    /// mask and refuses the cell when such a collider lies above the terrain hit.
    /// </summary>
    public LayerMask cantPlaceBlueprintMask;









    /// <summary>
    /// Counts seeds sown while questToDisplay is 3; each successful plantSeeds call during that
    /// quest adds one.
    /// </summary>
    public int specialAmtQuestReq2;


    /// <summary>
    /// Hit-point X and Z, scaled by two and truncated; plantSeeds and plantSapling overwrite both
    /// on every call and then halve them again to get the grid cell.
    /// </summary>
    public int xStart;
    public int zStart;
    /// <summary>
    /// Instantiated at the terrain hit point each time a seed or sapling is planted; the instance
    /// is not kept.
    /// </summary>
    public GameObject seedClickEffectPrefab;

    /// <summary>
    /// Each point adds a 3% chance that sowing keeps the seed. plantSeeds only takes a seed when
    /// Random.Range(0, 100) is at least this value times three. At 10 points, rolls 0 to 29 keep
    /// the seed, a 30% chance. At 34 or more points, that path never takes a seed.
    /// </summary>
    public int playerSkill_SeedConservation;


    /// <summary>
    /// Candidate vegetables for the mixed seed items; plantSeeds replaces the vegetable name with a
    /// random entry from one of these when the item is Rooted, Leafy, Fibrous or Plump Seeds.
    /// </summary>
    List<string> list_Root_Vegetables = new List<string> { "Beet", "Onion", "Turnip", "Potato", "Radish" };
    List<string> list_Leafy_Vegetables = new List<string> { "Bok Choy", "Spinach", "Lettuce" };
    List<string> list_Plump_Vegetables = new List<string> { "Cherry Tomato", "Bell Pepper", "Eggplant" };
    List<string> list_Fibrous_Vegetables = new List<string> { "Herb", "Hops", "Artichoke" };


    /// <summary>
    /// Returns true only when a seed was actually sown, and requires gameState 50 with the player
    /// in the Nothing state. holdingSeeds takes the seed from the picked-up holder instead of the
    /// selected hotbar slot. IsSmartInteraction aims a short downward ray at
    /// PlantSeeds_SmartInteractionV3 instead of using the mouse cursor.
    /// </summary>
    public bool plantSeeds(bool holdingSeeds = false, bool IsSmartInteraction = false)
    {
        if (gameState == 50 && (playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)))
        {

            // Set only when the terrain ray hits. If it stays false, tempV3 still holds whatever
            // an earlier call left there, but the planting condition below short-circuits before
            // any grid array is read.
            bool doTheThing = false;
            if (IsSmartInteraction)
            {
                // Starts half a unit above the target point and casts straight down at most 3
                // units, so only terrain close to that point counts.
                ray = new UnityEngine.Ray(PlantSeeds_SmartInteractionV3 + new Vector3(0, .5f, 0), new Vector3(0, -1, 0));

                if (Physics.Raycast(ray, out Cachedhit, 3, terrainMask.value))
                {

                    tempV3 = Cachedhit.point;
                    doTheThing = true;


                }
            }
            else
            {
                // Mouse path: a ray from the camera through the cursor, limited to 100 units
                // against the terrain layers.
                ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));

                if (Physics.Raycast(ray, out Cachedhit, 100, terrainMask.value))
                {

                    tempV3 = Cachedhit.point;
                    doTheThing = true;


                }
            }




            // Scaling by two and then dividing by gridScale gives the grid cell as the truncated
            // world coordinate: x = 3.7 gives xStart 7 and gridX 3.
            xStart = (int)(tempV3.x * 2f);
            zStart = (int)(tempV3.z * 2f);



            int gridScale = 2;

            int gridX = xStart / gridScale;
            int gridZ = zStart / gridScale;


            // Any exception inside this block lands in the empty catch below and the method
            // returns false. That includes a cell index outside the grid arrays and an item
            // without ItemData.
            try
            {
                // Sowing needs a successful hit, a cell whose till depth is above zero, and a cell
                // not yet occupied in gridMapSimplified.
                if (doTheThing &&
                groundGridReference.gridMapSimplifiedTillDepth[gridX, gridZ] > 0 &&
                groundGridReference.gridMapSimplified[gridX, gridZ] == false)
                {
                    //Check if the seed is suited for the plant.;



                    if (CheckIfSeedTypeCanBePlantedOnTile(gridX, gridZ, holdingSeeds))
                    {
                        GameObject tempSeedClick = Instantiate(seedClickEffectPrefab, tempV3, Quaternion.identity);


                        //Determine what soil conditions are applied to the seeds;

                        int tempNit = groundGridReference.gridMapSimplifiedNitrogenLevels[gridX, gridZ];
                        // Soil nutrient and bioactivity values of the cell, read before anything
                        // here changes it; they are compared with the seed's requirements and
                        // drive the bioactivity rolls below.
                        int tempK = groundGridReference.gridMapSimplifiedPotassiumLevels[gridX, gridZ];
                        int tempP = groundGridReference.gridMapSimplifiedPhosphorusLevels[gridX, gridZ];
                        int tempB = groundGridReference.gridMapSimplifiedBioactivityLevels[gridX, gridZ];

                        string tempVegName = "";
                        if (holdingSeeds)
                        {
                            // The names come from the ItemData under the picked-up holder or the
                            // selected hotbar slot, the same object that later loses a seed.
                            tempVegName = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>().vegetable;
                        }
                        else
                        {
                            tempVegName = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>().vegetable;
                        }

                        string tempItemName = "";
                        if (holdingSeeds)
                        {
                            tempItemName = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>().itemName;
                        }
                        else
                        {
                            tempItemName = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>().itemName;
                        }



                        // Requirements default to zero, so a seed item missing from seedDictionary
                        // always passes the fertilizer check below.
                        int tempNitReq = 0;
                        int tempKReq = 0;
                        int tempPReq = 0;


                        if (seedDictionary.ContainsKey(tempItemName))
                        {
                            SeedDictionaryInfo TransforRecipe = seedDictionary[tempItemName];
                            tempNitReq = TransforRecipe.nitrogenReq;
                            tempKReq = TransforRecipe.potassiumReq;
                            tempPReq = TransforRecipe.phosphorusReq;
                        }


                        // Mixed seed items pick their vegetable at random here, after the
                        // requirement lookup. The requirements therefore stay those of the mixed
                        // seed item, not of the chosen vegetable.
                        if (tempItemName.Equals("Rooted Seeds"))
                        {
                            // Random.Range with integer arguments excludes the upper bound, so
                            // every index of the list can be drawn.
                            tempVegName = list_Root_Vegetables[UnityEngine.Random.Range(0, list_Root_Vegetables.Count)];
                        }
                        else if (tempItemName.Equals("Leafy Seeds"))
                        {
                            // The upper bound 3 equals the entry count of the leafy, fibrous and
                            // plump lists.
                            tempVegName = list_Leafy_Vegetables[UnityEngine.Random.Range(0, 3)];
                        }
                        else if (tempItemName.Equals("Fibrous Seeds"))
                        {
                            tempVegName = list_Fibrous_Vegetables[UnityEngine.Random.Range(0, 3)];
                        }
                        else if (tempItemName.Equals("Plump Seeds"))
                        {
                            tempVegName = list_Plump_Vegetables[UnityEngine.Random.Range(0, 3)];
                        }



                        // Counted for every successful sowing, whatever size the plant ends up
                        // with.
                        AddToCardQuestValue("Growing Tutorial F", 1); //Grow plant

                        //Get soil texture

                        string tempSoilTexture = groundGridReference.gridMapSimplifiedSoilTexture[gridX, gridZ];


                        // veggieName collects the Small or Large prefix for display. tempVegName
                        // stays the plain name that selects the plant prefab.
                        string veggieName = tempVegName;


                        //Calculate the Size of the Vegetable:

                        int tempSizePoints = 0;

                        // The prefix and bonus count are decided after all rolls. 0 points gives
                        // Small, 1 gives the plain name, 2 gives Large, 3 gives Large plus one
                        // bonus, and 4 or more gives Large plus points minus two.
                        int numberOfBonusVeg = 0;

                        // All three nutrients must reach their requirement to earn the single
                        // fertilizer point.
                        if (tempNit >= tempNitReq && tempK >= tempKReq && tempP >= tempPReq)
                        {
                            tempSizePoints += 1;
                            CreateNewPopup(veggieName, 0, true, "Optimal Fertilizer Conditions!");
                        }

                        Debug.Log("tempSoilTexture: " + tempSoilTexture + "      tempVegName: " + tempVegName);
                        // SoilTextureIsSuitable is evaluated up to three times with the same
                        // arguments. A score of 3, 2 or 1 adds that many size points, and 0 adds
                        // nothing.
                        if (SoilTextureIsSuitable(tempSoilTexture, tempVegName) == 3)
                        {
                            tempSizePoints += 3;
                            CreateNewPopup("Boost1", 0, true, "Perfect Soil Match!");
                        }
                        else if (SoilTextureIsSuitable(tempSoilTexture, tempVegName) == 2)
                        {
                            tempSizePoints += 2;
                            CreateNewPopup("Boost1", 0, true, "Great Soil Choice!");
                        }
                        else if (SoilTextureIsSuitable(tempSoilTexture, tempVegName) == 1)
                        {
                            tempSizePoints += 1;
                            CreateNewPopup("Boost1", 0, true, "Good Soil Match!");
                        }


                        // Bioactivity below 5 skips both bioactivity rolls.
                        if (tempB >= 5)
                        {
                            // One chance in (100 - tempB). With tempB 20 the range is 0 to 79, a 1
                            // in 80 chance of one extra point. A follow-up 1 in 5 roll decides
                            // whether a bonus vegetable is added too.
                            if (UnityEngine.Random.Range(0, 100 - tempB) == 0)
                            {
                                tempSizePoints += 1;
                                if (UnityEngine.Random.Range(0, 5) == 0)
                                {
                                    numberOfBonusVeg += 1;
                                    CreateNewPopup("Boost2", 0, true, "Wow! Bioactivity Boost!");
                                }
                                else
                                {
                                    CreateNewPopup("Boost3", 0, true, "Bioactivity Boost!");
                                }
                            }
                            // A rarer roll, independent of the one above. With tempB 20 the range
                            // is 0 to 839, a 1 in 840 chance of two points.
                            if (UnityEngine.Random.Range(0, 1000 - tempB * 8) == 0)
                            {

                                tempSizePoints += 2;
                                if (UnityEngine.Random.Range(0, 5) == 0)
                                {
                                    numberOfBonusVeg += 1;
                                    CreateNewPopup("Boost4", 0, true, "Wow! Rare Bioactivity Boost!");
                                }
                                else
                                {
                                    CreateNewPopup("Boost5", 0, true, "Rare Bioactivity Boost!");
                                }
                            }
                        }

                        // Two independent 1 in 16 rolls apply on every tile, whatever the soil;
                        // this one gives one point and the next gives two.
                        if (UnityEngine.Random.Range(0, 16) == 0)
                        {
                            tempSizePoints += 1;
                            if (UnityEngine.Random.Range(0, 5) == 0)
                            {
                                numberOfBonusVeg += 1;
                                CreateNewPopup("Boost6", 0, true, "Nice Boost!");
                            }
                            else
                            {
                                CreateNewPopup("Boost6", 0, true, "Boost!");
                            }
                        }

                        if (UnityEngine.Random.Range(0, 16) == 0)
                        {

                            tempSizePoints += 2;
                            if (UnityEngine.Random.Range(0, 5) == 0)
                            {
                                numberOfBonusVeg += 1;
                                CreateNewPopup("Boost6", 0, true, "Wow! Rare Boost!");
                            }
                            else
                            {
                                CreateNewPopup("Boost6", 0, true, "Rare Boost!");
                            }
                        }


                        // Example: fertilizer met (1), Perfect Soil Match (3) and the one-point
                        // chance roll (1) give 5 points. The name gets Large and numberOfBonusVeg
                        // rises by 3, on top of any bonus already rolled.
                        if (tempSizePoints <= 0)
                        {
                            veggieName = "Small " + veggieName;
                        }
                        else if (tempSizePoints == 1)
                        {
                        }
                        else if (tempSizePoints >= 4)
                        {
                            // For example, 4 points adds 2 bonus vegetables and 6 points adds 4.
                            numberOfBonusVeg += tempSizePoints - 2;
                            veggieName = "Large " + veggieName;
                        }
                        else if (tempSizePoints == 3 )
                        {
                            numberOfBonusVeg += 1;
                            veggieName = "Large " + veggieName;
                        }
                        else if (tempSizePoints == 2)
                        {
                            veggieName = "Large " + veggieName;
                        }



                        Debug.Log(veggieName + " Size Points: " + tempSizePoints + "       Number of Bonus Veg: " + numberOfBonusVeg);



                        // The half-unit offsets place the plant at the centre of the cell.
                        // spawnPlantOnGridUsingRawPosition floors them back to gridX and gridZ and
                        // marks that cell occupied.
                        spawnPlantOnGridUsingRawPosition(tempVegName, gridX + 0.5f, gridZ + 0.5f, veggieName, numberOfBonusVeg);




                        // During quest 3, every sowing counts toward specialAmtQuestReq2, and
                        // sowing into a cell that already holds water also counts toward
                        // specialAmtQuestReq3.
                        if (questToDisplay == 3)
                        {
                            specialAmtQuestReq2 += 1;
                            if (groundGridReference.gridMapSimplifiedWaterAmt[gridX, gridZ] > 0)
                            {
                                specialAmtQuestReq3 += 1;
                            }
                        }
                        // Cachedhit was last written by the downward ray inside
                        // spawnPlantOnGridUsingRawPosition, so the sound plays at that hit rather
                        // than at the clicked point.
                        referenceAudioScript.PlaySFX("Plants Seeds", Cachedhit.point, 0.5f, 1);


                        //Lose just one seed, for now as an option could also lose all seeds.

                        this.clickDelayCounter = 0;



                        // Fetched again from the same source as the names above, because this is
                        // the stack that loses a seed.
                        ItemData tempSeedIDOne =null;
                        if (holdingSeeds)
                        {
                            tempSeedIDOne = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
                        }
                        else
                        {
                            tempSeedIDOne = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();
                        }

                        
                        // Seed conservation check; see playerSkill_SeedConservation for the odds.
                        // When this condition is false, the seed is kept with no popup.
                        if (UnityEngine.Random.Range(0, 100) >= playerSkill_SeedConservation *3)
                        { 
                 
                            // With the card bonus active, one roll in five keeps the seed anyway
                            // and shows a popup instead.
                            if ( CardBonus_ChanceToConserveSeeds >= 1 && UnityEngine.Random.Range(0,5) == 0)
                            {
                                addPopUpToList(tempSeedIDOne.itemName, 1, true, "Chance To Conserve Seeds.");
                            }
                            else
                            {
                                //lose seeds normally
                                if (tempSeedIDOne.stackAmt <= 1)
                                {
                                    // Using the last seed destroys the item object and clears the
                                    // picked-up state.
                                    Destroy(tempSeedIDOne.gameObject);
                                    SetAsNotItemIsPickedUp();
                                }
                                else
                                {
                                    // Otherwise the stack is decremented and its count label
                                    // refreshed; a count of one is shown as an empty label.
                                    tempSeedIDOne.stackAmt = tempSeedIDOne.stackAmt - 1;
                                    tempSeedIDOne.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempSeedIDOne.stackAmt.ToString();
                                    if (tempSeedIDOne.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                    {
                                        tempSeedIDOne.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                    }
                                }
                            }
                        }



                        // Energy loss, facing and the sowing animation apply only after a
                        // successful sowing; resetting the counter restarts the animation.
                        playerStatsReference.loseEnergyTick();


                        RotateTowardsObjectV3(tempV3);
                        playerAnimationReference.doActionSowingSeedsAnimation = true;
                        playerAnimationReference.doActionSowingSeedsAnimationCounter = 0;

                        // The achievement at index 93 of the returned list is unlocked only while
                        // the stats object is active.
                        if (SteamStatsAndAchievementsRef.gameObject.activeSelf)
                        {
                            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[93]);
                        }

                        // Refreshes the hotbar so the reduced stack or the removed item shows
                        // before returning true.
                        updateHotbarInfo();



                        return true;

                    }
                }

            } catch
            {

            }


        }

        // Reached when the state checks fail, the cell is not sowable, the seed type does not suit
        // the tile, or an exception was caught.
        return false;


    }


    /// <summary>
    /// Prefixes the vegetable name with Large when the soil texture exactly equals the group's
    /// soil, and with Small otherwise. The group soils are Loam for roots, Sand for leafy, Clay for
    /// plump, Silt for fibrous and Loamy Sand for grains. Names outside every group always get
    /// Small. Unlike SoilTextureIsSuitable, it compares whole strings, so Pure Loam gives Small for
    /// a root vegetable.
    /// </summary>
    public string GetSuitableSoilTexture(string tempSoilTexture, string tempVegName)
    {
        
            string veggieName = tempVegName;
            string smallVersion = "Small ";
            string largeVersion = "Large ";

            if (tempVegName == "Wild Root" || tempVegName == "Carrot" || tempVegName == "Potato" || tempVegName == "Onion"
         || tempVegName == "Turnip" || tempVegName == "Sweet Potato" || tempVegName == "Garlic" || tempVegName == "Radish"
         || tempVegName == "Beet" || tempVegName == "Ginger" || tempVegName == "Icy Root")
            {
                // Root vegetables are not as healthy if they are not grown in Loam
                if (tempSoilTexture == "Loam")
                {
                    veggieName = largeVersion + tempVegName;
                }
                else
                {
                    veggieName = smallVersion + tempVegName;
                }
            }
            else if (tempVegName == "Leafy Seeds" || tempVegName == "Lettuce" || tempVegName == "Celery" || tempVegName == "Broccoli"
                  || tempVegName == "Spinach" || tempVegName == "Bok Choy" || tempVegName == "Cauliflower" || tempVegName == "Kale"
                  || tempVegName == "Cabbage" || tempVegName == "Kohlrabi" || tempVegName == "Dinosaur Kale")
            {
                // Leafy vegetables are not as healthy if they are not grown in Sand
                if (tempSoilTexture == "Sand")
                {
                    veggieName = largeVersion + tempVegName;
                }
                else
                {
                    veggieName = smallVersion + tempVegName;
                }
            }
            else if (tempVegName == "Plump Seeds" || tempVegName == "Tomato" || tempVegName == "Zucchini" || tempVegName == "Bell Pepper"
         || tempVegName == "Cantaloupe" || tempVegName == "Squash" || tempVegName == "Chili Pepper" || tempVegName == "Watermelon"
         || tempVegName == "Eggplant" || tempVegName == "Artichoke" || tempVegName == "Cherry Tomato" || tempVegName == "Strawberry"
         || tempVegName == "Honeydew Melon" || tempVegName == "Jalapeno Pepper")
            {
                // Plump vegetables are not as healthy if they are not grown in Clay
                if (tempSoilTexture == "Clay")
                {
                    veggieName = largeVersion + tempVegName;
                }
                else
                {
                    veggieName = smallVersion + tempVegName;
                }
            }
            else if (tempVegName == "Fibrous Seeds" || tempVegName == "Bean" || tempVegName == "Cucumber" || tempVegName == "Herb"
         || tempVegName == "Pea" || tempVegName == "Gourd" || tempVegName == "Asparagus" || tempVegName == "Corn" || tempVegName == "Pumpkin"
         || tempVegName == "Rhubarb" || tempVegName == "Hops" || tempVegName == "Sunflower")
            {
                // Fibrous vegetables are not as healthy if they are not grown in Silt
                if (tempSoilTexture == "Silt")
                {
                    veggieName = largeVersion + tempVegName;
                }
                else
                {
                    veggieName = smallVersion + tempVegName;
                }
            }
            else if (tempVegName == "Rice" || tempVegName == "Wheat" || tempVegName == "Barley" || tempVegName == "Rye" || tempVegName == "Oats" || tempVegName == "Millet")
            {
                // Grains are not as healthy if they are not grown in Loamy Sand
                if (tempSoilTexture == "Loamy Sand")
                {
                    veggieName = largeVersion + tempVegName;
                }
                else
                {
                    veggieName = smallVersion + tempVegName;
                }
            }
            else
            {
                veggieName = smallVersion + tempVegName;
            }

            return veggieName;
    }


    /// <summary>
    /// Scores a soil texture against the vegetable's group from 0 to 3. For the four main groups, a
    /// texture containing the Pure form scores 3, the exact bare name scores 2, and any other
    /// texture containing the word scores 1. For a root vegetable, Pure Loam gives 3, Loam 2, Sandy
    /// Loam 1 and Clay 0. Groups are tested top to bottom, so Artichoke is scored against Clay with
    /// the plump group even when it came from Fibrous Seeds.
    /// </summary>
    public int SoilTextureIsSuitable(string tempSoilTexture, string tempVegName)
    {

        if (tempVegName == "Wild Root" || tempVegName == "Carrot" || tempVegName == "Potato" || tempVegName == "Onion"
             || tempVegName == "Turnip" || tempVegName == "Sweet Potato" || tempVegName == "Garlic" || tempVegName == "Radish"
             || tempVegName == "Beet" || tempVegName == "Ginger" || tempVegName == "Icy Root")
        {
            // Root vegetables are not as healthy if they are not grown in Loam
            if (tempSoilTexture.Contains("Pure Loam") == true)
            {
                return 3;
            }
            else if (tempSoilTexture.Equals("Loam") == true)
            {
                return 2;
            }
            else if (tempSoilTexture.Contains("Loam") == true)
            {
                return 1;
            }

        }
        else if (tempVegName == "Leafy Seeds" || tempVegName == "Lettuce" || tempVegName == "Celery" || tempVegName == "Broccoli"
              || tempVegName == "Spinach" || tempVegName == "Bok Choy" || tempVegName == "Cauliflower" || tempVegName == "Kale"
              || tempVegName == "Cabbage" || tempVegName == "Kohlrabi" || tempVegName == "Dinosaur Kale")
        {
            // Leafy vegetables are not as healthy if they are not grown in Sand
            if (tempSoilTexture.Contains("Pure Sand") == true)
            {
                return 3;
            }
            else if (tempSoilTexture.Equals("Sand") == true)
            {
                return 2;
            }
            else if (tempSoilTexture.Contains("Sand") == true)
            {
                return 1;
            }
        }
        else if (tempVegName == "Plump Seeds" || tempVegName == "Tomato" || tempVegName == "Zucchini" || tempVegName == "Bell Pepper"
     || tempVegName == "Cantaloupe" || tempVegName == "Squash" || tempVegName == "Chili Pepper" || tempVegName == "Watermelon"
     || tempVegName == "Eggplant" || tempVegName == "Artichoke" || tempVegName == "Cherry Tomato" || tempVegName == "Strawberry"
     || tempVegName == "Honeydew Melon" || tempVegName == "Jalapeno Pepper")
        {
            // Plump vegetables are not as healthy if they are not grown in Clay
            if (tempSoilTexture.Contains("Pure Clay") == true)
            {
                return 3;
            }
            else if (tempSoilTexture.Equals("Clay") == true)
            {
                return 2;
            }
            else if (tempSoilTexture.Contains("Clay") == true)
            {
                return 1;
            }
        }
        else if (tempVegName == "Fibrous Seeds" || tempVegName == "Bean" || tempVegName == "Cucumber" || tempVegName == "Herb"
     || tempVegName == "Pea" || tempVegName == "Gourd" || tempVegName == "Asparagus" || tempVegName == "Corn" || tempVegName == "Pumpkin"
     || tempVegName == "Rhubarb" || tempVegName == "Hops" || tempVegName == "Sunflower")
        {
            // Fibrous vegetables are not as healthy if they are not grown in Silt
            if (tempSoilTexture.Contains("Pure Silt") == true)
            {
                return 3;
            }
            else if (tempSoilTexture.Equals("Silt") == true)
            {
                return 2;
            }
            else if (tempSoilTexture.Contains("Silt") == true)
            {
                return 1;
            }
        }
        else if (tempVegName == "Rice" || tempVegName == "Wheat" || tempVegName == "Barley" || tempVegName == "Rye" || tempVegName == "Oats" || tempVegName == "Millet")
        {
            // Grains are not as healthy if they are not grown in Loamy Sand
            if (tempSoilTexture.Equals("Sandy Loam"))
            {
                return 3;
            }
            else if (tempSoilTexture.Equals("Sandy Clay Loam"))
            {
                return 2;
            }
            else if (tempSoilTexture.Equals("Sandy Silty Loam"))
            {
                return 2;
            }
            else if (tempSoilTexture.Equals("Loamy Sand"))
            {
                return 1;
            }
            else if (tempSoilTexture.Contains("Pure Loam") == true)
            {
                return 1;
            }
            else if (tempSoilTexture.Equals("Loam") == true)
            {
                return 1;
            }
            else if (tempSoilTexture.Contains("Loam") == true)
            {
                return 1;
            }
            else if (tempSoilTexture.Contains("Pure Sand") == true)
            {
                return 1;
            }
            else if (tempSoilTexture.Equals("Sand") == true)
            {
                return 1;
            }
            else if (tempSoilTexture.Contains("Sand") == true)
            {
                return 1;
            }
        }


        // Reached for an unmatched texture within a known group and for any vegetable outside all
        // groups.
        return 0;
    }
    /// <summary>
    /// Plants a tree or bush sapling at the targeted cell and returns true on success. It refuses
    /// indoors, outside gameState 50, or when the player is not in the Nothing state, and returns
    /// false directly when the terrain ray misses. No tilled soil is needed; instead the cell must
    /// be unoccupied, not flagged in gridMapSimplifiedCantPlaceHere, and clear of colliders on
    /// cantPlaceBlueprintMask.
    /// </summary>
    public bool plantSapling(bool holdingSapling = false, bool IsSmartInteraction = false)
    {
        if (gameState == 50 && (playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)) && ReturnTrueIfIndoors() == false)
        {
            if (IsSmartInteraction)
            {
                ray = new UnityEngine.Ray(PlantSapling_SmartInteractionV3 + new Vector3(0, .5f, 0), new Vector3(0, -1, 0));

                if (Physics.Raycast(ray, out Cachedhit, 3, terrainMask.value))
                {

                    tempV3 = Cachedhit.point;


                }
                else return false;
            }
            else
            {
                ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));

                if (Physics.Raycast(ray, out Cachedhit, 100, terrainMask.value))
                {

                    tempV3 = Cachedhit.point;


                }
                else return false;
            }





            xStart = (int)(tempV3.x * 2f);
            zStart = (int)(tempV3.z * 2f);



            int gridScale = 2;

            int gridX = xStart / gridScale;
            int gridZ = zStart / gridScale;



            bool tooClose = false;


            // This probe starts 25 units above the hit height, at the cell's integer corner
            // coordinates, and casts down 100 units against the terrain and against the blocking
            // layers.
            ray = new UnityEngine.Ray(new Vector3(gridX, tempV3.y + 25, gridZ), new Vector3(0, -1, 0));
            RaycastHit cachedHitZero;
            RaycastHit cachedHitZero2;

            // The cell counts as blocked only when both rays hit and the blocking collider's hit
            // lies above the terrain hit, so blockers below the ground surface do not count.
            if (Physics.Raycast(ray, out cachedHitZero, 100, terrainMask.value) && Physics.Raycast(ray, out cachedHitZero2, 100, cantPlaceBlueprintMask.value) && cachedHitZero2.point.y > cachedHitZero.point.y)
            {
                tooClose = true;


            }

            if (tooClose == false && groundGridReference.gridMapSimplified[gridX, gridZ] == false && groundGridReference.gridMapSimplifiedCantPlaceHere[gridX, gridZ] == false)
            {

                GameObject tempSeedClick = Instantiate(seedClickEffectPrefab, tempV3, Quaternion.identity);
                ItemData tempSeedID =null;
                if (holdingSapling)
                {
                     tempSeedID = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
                }
                else
                {
                    tempSeedID = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();
                }


                //Remove Sapling part from the tree name.
                if (tempSeedID.itemName.Contains("Tree Sapling"))
                {
                    // Removing " Sapling" turns a name such as Oak Tree Sapling into Oak Tree,
                    // which is the name passed to spawnFixtureOnGrid.
                    string tempName = tempSeedID.itemName;
                    string desiredPartToRemove = " Sapling";

                    tempName = tempName.Replace(desiredPartToRemove, "");


                    spawnFixtureOnGrid(tempName, gridX, gridZ);
              
                }
                else if (tempSeedID.itemName.Contains("Bush Sapling"))
                {
                    string tempName = tempSeedID.itemName;
                    string desiredPartToRemove = " Sapling";

                    tempName = tempName.Replace(desiredPartToRemove, "");


                    spawnFixtureOnGrid(tempName, gridX, gridZ);

                }





                // Everything from here runs even when the item name contains neither phrase, so
                // such an item is used up and the cell marked without a fixture being spawned.
                referenceAudioScript.PlaySFX("Plant Tree Sapling", new Vector3(), 0.5f, 1);





                //Lose just one seed, for now as an option could also lose all seeds.

                this.clickDelayCounter = 0;





                // Same stack handling as in plantSeeds, but with no conservation roll, so a
                // sapling is always used up.
                if (tempSeedID.stackAmt <= 1)
                {
                    Destroy(tempSeedID.gameObject);
                    SetAsNotItemIsPickedUp();
                }
                else
                {
                    tempSeedID.stackAmt = tempSeedID.stackAmt - 1;
                    tempSeedID.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempSeedID.stackAmt.ToString();
                    if (tempSeedID.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        tempSeedID.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }
                }




                // Marks the cell occupied, resets its till depth and water to zero, and removes
                // its decal. Because plantSeeds needs a till depth above zero, seeds can no longer
                // be sown there.
                int gridMapPositionX = gridX;
                int gridMapPositionZ = gridZ;
                groundGridReference.gridMapSimplified[gridMapPositionX, gridMapPositionZ] = true;
                groundGridReference.gridMapSimplifiedTillDepth[gridMapPositionX, gridMapPositionZ] = 0;
                groundGridReference.gridMapSimplifiedWaterAmt[gridMapPositionX, gridMapPositionZ] = 0;
                RemoveDecalAtPosition(gridMapPositionX, gridMapPositionZ);


                // As with seeds, energy loss, facing and the planting animation follow only a
                // successful planting.
                playerStatsReference.loseEnergyTick();


                RotateTowardsObjectV3(tempV3);
                playerAnimationReference.doActionPlantingSaplingAnimation = true;
                playerAnimationReference.doActionPlantingSaplingAnimationCounter = 0;



                return true;
            }
        }

        return false;

    }



    /// <summary>
    /// Instantiates the plant prefab registered under name at a raw world position and parents it
    /// to the scene data object. It stores the displayed vegetable name and the bonus count on the
    /// plant's PlantLogic. Flooring the position gives the cell, so (3.5, 7.5) maps to cell (3, 7).
    /// Nothing happens if that cell is already occupied, and the cell is marked occupied after
    /// spawning, so a second call for the same cell is ignored.
    /// </summary>
    public void spawnPlantOnGridUsingRawPosition(string name, float xPos, float zPos, string vegetableName, int BonusAmtOfVegetablesFromStartingSoilConditions = 0)
    {

        if (groundGridReference.gridMapSimplified[(int)Mathf.Floor(xPos), (int)Mathf.Floor(zPos)] == false)
        {
            int doTheThing = 1;
            // Casting down from height 300 over 310 units finds the terrain surface anywhere
            // between heights 300 and -10.
            ray = new UnityEngine.Ray(new Vector3(xPos, 300, zPos), new Vector3(0, -1, 0));
            Physics.Raycast(ray, out Cachedhit, 310, terrainMask.value);

            float OffsetYValue = 0f;
            if (doTheThing != 0)
            {
                Vector3 plantPosition = new Vector3(xPos, Cachedhit.point.y + OffsetYValue, zPos);

                // The lookup requires name to be a key of plantPrefabByName.
                GameObject tempPlant = Instantiate(plantPrefabByName[name], plantPosition, Quaternion.identity);
                tempPlant.transform.parent = referenceToSceneData.transform;
                // The vegetableName stored here is what useMagnifyingGlass later shows as the
                // plant line for this cell.
                tempPlant.name = name + " Plant";
                tempPlant.GetComponentInChildren<PlantLogic>().vegetableName = vegetableName;
                tempPlant.GetComponentInChildren<PlantLogic>().BonusAmtOfVegetablesFromStartingSoilConditions = BonusAmtOfVegetablesFromStartingSoilConditions;

                groundGridReference.gridMapSimplified[(int)Mathf.Floor(xPos), (int)Mathf.Floor(zPos)] = true;
            }
        }

    }


    /// <summary>
    /// Fills the magnifying-glass panel with the targeted cell's soil texture, nutrient levels,
    /// bioactivity and any plant on it. A left click adds a popup with the same readings once the
    /// click delay has passed. The target is a point in front of the player when the controller
    /// cursor is off, otherwise the mouse. Only soil on tillableSoilMask counts, and a miss returns
    /// without touching the panel.
    /// </summary>
    private void useMagnifyingGlass()
    {

        if (gameState == 50 && (playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)))
        {
            //getMousePointInformation



           
            if(ControllerCursor.IsCursorOff)
            {
                // Casts down from one unit above the fixture position that InputUtility derives
                // from the player's position.
                ray = new UnityEngine.Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0, 1, 0), new Vector3(0, -1, 0));
            }
            else
            {
                ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            }

            if (Physics.Raycast(ray, out Cachedhit, 100, tillableSoilMask))
            {

                tempV3 = Cachedhit.point;
            }
            else
            {
                return;
            }

            // Truncating the hit coordinates gives the same cell that plantSeeds derives by
            // scaling and halving.
            int gridPosXFloor = (int)Cachedhit.point.x;
            int gridPosZFloor = (int)Cachedhit.point.z;

            // The cell's texture name is set before gridMapSimplifiedSoilTexture is read below.
            groundGridReference.SetSoilTextureName(gridPosXFloor, gridPosZFloor);

            MagnifyingGlassInformationTextReference.GetComponent<GUITopLogicMagnifyingGlass>().setGUIAsActive();

            // The panel's children are addressed by index: 8 is the heading, 7 the plant line, 6
            // the soil texture and 5 is cleared. Indices 0 to 3 hold bioactivity, phosphorus,
            // potassium and nitrogen.
            MagnifyingGlassInformationTextReference.transform.GetChild(8).GetComponent<TextMeshPro>().text = TRRef.T("Soil Nutrient Contents", MagnifyingGlassInformationTextReference.transform.GetChild(8).GetComponent<TextMeshPro>());
            // Defaults to No Plant and is replaced below only when a plant is found on the cell.
            MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().text = TRRef.T("No Plant", MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>());
            MagnifyingGlassInformationTextReference.transform.GetChild(6).GetComponent<TextMeshPro>().text = TRRef.T(groundGridReference.gridMapSimplifiedSoilTexture[gridPosXFloor, gridPosZFloor], MagnifyingGlassInformationTextReference.transform.GetChild(6).GetComponent<TextMeshPro>());

            MagnifyingGlassInformationTextReference.transform.GetChild(5).GetComponent<TextMeshPro>().text = "";


            // Only an occupied cell is searched. Every scene-data child with PlantLogic within
            // half a unit of the hit on both x and z matches, and the last match found sets the
            // text.
            if (groundGridReference.gridMapSimplified[gridPosXFloor, gridPosZFloor] == true)
            {
                for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
                {
                    if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null)
                    {
                        if (Math.Abs(Cachedhit.point.x - referenceToSceneData.transform.GetChild(i).transform.position.x) < .5f
                            && Math.Abs(Cachedhit.point.z - referenceToSceneData.transform.GetChild(i).transform.position.z) < .5f)
                        {
                            MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().text = 
                                TRRef.T(referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>().vegetableName, MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>()) +
                                " " +
                                TRRef.T("Plant", true);
                        }
                    }
                }

            }


            string tempSoilTexture = groundGridReference.gridMapSimplifiedSoilTexture[gridPosXFloor, gridPosZFloor];
            int tempN = groundGridReference.gridMapSimplifiedNitrogenLevels[gridPosXFloor, gridPosZFloor];
            int tempKA = groundGridReference.gridMapSimplifiedPotassiumLevels[gridPosXFloor, gridPosZFloor];
            int tempP = groundGridReference.gridMapSimplifiedPhosphorusLevels[gridPosXFloor, gridPosZFloor];
            int tempB = groundGridReference.gridMapSimplifiedBioactivityLevels[gridPosXFloor, gridPosZFloor];

            // Only the labels go through TRRef.T; the numbers are appended untranslated.
            MagnifyingGlassInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "         " + tempB.ToString() + " " + TRRef.T("Bioactivity.", MagnifyingGlassInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>());
            MagnifyingGlassInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "         " + tempN.ToString() + " " + TRRef.T("Nitrogen.", MagnifyingGlassInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>());
            MagnifyingGlassInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "         " + tempKA.ToString() + " " + TRRef.T("Potassium.", MagnifyingGlassInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>());
            MagnifyingGlassInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "         " + tempP.ToString() + " " + TRRef.T("Phosphorus.", MagnifyingGlassInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>());

            //if clicked for a popup
            if (Mouse.current.leftButton.IsPressed() && clickDelayCounter > clickDelayCounterDelay)
            {
                // The popup fires only while the left button is held and clickDelayCounter exceeds
                // clickDelayCounterDelay; resetting the counter makes the next popup wait for the
                // delay again.
                addPopUpToList("Magnifying Glass", 1, true, TRRef.T("Soil Information:", true) + " " + TRRef.T(tempSoilTexture, true) + " " + TRRef.T("N=", true) + tempN.ToString() + " " + TRRef.T("P=", true) + tempP.ToString() + " " + TRRef.T("K=", true) + tempKA.ToString() + " " + TRRef.T("B=", true) + tempB.ToString());
                this.clickDelayCounter = 0;
            }


        }
    }

}
