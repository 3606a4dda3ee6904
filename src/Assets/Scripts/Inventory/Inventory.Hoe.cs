/*
 * Runs the hoe, watering-can and magnifying-glass actions on a soil grid. Each action picks a
 * target point with a raycast against soil (or terrain for the can), truncates the hit's x and z
 * to grid indices, and reads or writes the per-cell arrays held by groundGridReference. The hoe
 * and watering-can TryToUse methods only gate the action, start animation flags, spend energy or
 * durability and turn the player; for the hoe, the soil itself is changed in useHoe, which tills
 * or untills the target cell and, on a special use, also tills rings of cells around it through
 * useHoeSp. The methods share the ray, Cachedhit and tempV3 fields, so a call can overwrite values
 * another method left there. UsingHoeFromSmartInteraction and doSoilEnrichmentForHoeSpecial carry
 * state from one call to the next: the first is set by the smart-interaction path and consumed by
 * the next useHoe, and the second is set while handling a special hoe use and cleared at its end.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System.Linq;
using System;
using UnityEngine.InputSystem;
using UnityEngine.Rendering;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public partial class Inventory : MonoBehaviour {



    /// <summary>
    /// Root of the magnifying-glass readout. Its children are addressed by index (0 to 8) below, so
    /// reordering them in the scene changes which label receives which text.
    /// </summary>
    public GameObject MagnifyingGlassInformationTextReference;

    

    /// <summary>
    /// Layer mask for every hoe raycast and for the magnifying glass; the watering can uses
    /// terrainMask instead. A point counts as soil only when it lies on one of these layers.
    /// </summary>
    public LayerMask tillableSoilMask;   

    

    //references


    //Hoe/WateringCan
    private void useMagnifyingGlass_WhenUsingSeeds() {
        // Shows the soil readout for the cell under the cursor. Runs only when gameState is 50 and
        // the player state is Nothing. A raycast miss returns before the panel is touched, so the
        // previous readout stays as it was.
        if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)) {
            // With the controller cursor off, the target comes from InputUtility.GetFixturePos for
            // the player's position, raised 1 unit and cast straight down; otherwise the mouse
            // position is turned into a camera ray. The same choice recurs in the hoe methods.
            if (ControllerCursor.IsCursorOff) {
                ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position) + new Vector3(0, 1, 0), Vector3.down);
            } else {
                ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            }
            
            // Rays reach at most 100 units and only hit tillableSoilMask layers.
            if (Physics.Raycast(ray, out Cachedhit, 100, tillableSoilMask)) {
                tempV3 = Cachedhit.point;
            } else {
                return;
            }

            // Grid indices are the hit point's x and z cast to int, which truncates toward zero: a
            // hit at (12.7, 0, 3.2) reads cell [12, 3]. The point must fall inside the grid
            // arrays, because nothing here checks the bounds.
            int gridPosx = (int)Cachedhit.point.x;
            int gridPosz = (int)Cachedhit.point.z;
            // Runs before the panel is filled; the soil texture label at child 6 then reads
            // gridMapSimplifiedSoilTexture for the same cell.
            groundGridReference.SetSoilTextureName(gridPosx, gridPosz);
            
            // The panel is activated before its labels are written.
            MagnifyingGlassInformationTextReference.GetComponent<GUITopLogicMagnifyingGlass>().setGUIAsActive();

            // Each label's text goes through TRRef.T, which takes the target TextMeshPro along
            // with the key.
            MagnifyingGlassInformationTextReference.transform.GetChild(8).GetComponent<TextMeshPro>().text = TRRef.T("Soil Nutrient Contents", MagnifyingGlassInformationTextReference.transform.GetChild(8).GetComponent<TextMeshPro>());
            MagnifyingGlassInformationTextReference.transform.GetChild(6).GetComponent<TextMeshPro>().text = TRRef.T(groundGridReference.gridMapSimplifiedSoilTexture[gridPosx, gridPosz], MagnifyingGlassInformationTextReference.transform.GetChild(6).GetComponent<TextMeshPro>());
            // Child 5 is cleared on every readout.
            MagnifyingGlassInformationTextReference.transform.GetChild(5).GetComponent<TextMeshPro>().text = "";
            
            // The nutrient levels are kept in locals because they are shown on the labels and also
            // compared against the seed requirements further down.
            int nitrogenSoilLvl = groundGridReference.gridMapSimplifiedNitrogenLevels[gridPosx, gridPosz];
            int potassiumSoilLvl = groundGridReference.gridMapSimplifiedPotassiumLevels[gridPosx, gridPosz];
            int phosphorusSoilLvl = groundGridReference.gridMapSimplifiedPhosphorusLevels[gridPosx, gridPosz];
            int bioactivitySoilLvl = groundGridReference.gridMapSimplifiedBioactivityLevels[gridPosx, gridPosz];

            // Each level label is a fixed run of spaces, then the number, then the TRRef.T text
            // for the nutrient. For example, bioactivity 4 gives the spaces followed by 4 and the
            // Bioactivity text.
            MagnifyingGlassInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "         " + bioactivitySoilLvl.ToString() + " " + TRRef.T("Bioactivity.", MagnifyingGlassInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>());
                        
            MagnifyingGlassInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "         " + nitrogenSoilLvl.ToString() + " " + TRRef.T("Nitrogen.", MagnifyingGlassInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>());

            MagnifyingGlassInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "         " + potassiumSoilLvl.ToString() + " " + TRRef.T("Potassium.", MagnifyingGlassInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>());

            MagnifyingGlassInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "         " + phosphorusSoilLvl.ToString() + " " + TRRef.T("Phosphorus.", MagnifyingGlassInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>());

            // The status line at child 7 is rewritten only for cells whose gridMapSimplified flag
            // is false; otherwise it keeps its earlier text and colour.
            if (!groundGridReference.gridMapSimplified[gridPosx, gridPosz]) {
                // The held item's name is read from the ItemData under the hotbar slot at
                // hotbarLocation.
                string seedName = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>().itemName;
                // Names containing "Seeds" are checked against the seed's nutrient needs; any
                // other item gets the general "Add <item> to Soil." line in blue.
                if (seedName.Contains("Seeds")) {
                    if (itemDictionary.ContainsKey(seedName)) {
                        // Only the nitrogen, potassium and phosphorus requirements are compared;
                        // bioactivity is shown but plays no part in the verdict.
                        SeedDictionaryInfo seed = seedDictionary[seedName];                        
                        int nitrogenReq = seed.nitrogenReq;
                        int potassiumReq = seed.potassiumReq;
                        int phosphorusReq = seed.phosphorusReq;

                        // All three soil levels must meet or exceed their requirements. Example:
                        // soil N 3, K 2, P 1 against requirements 2, 2, 2 fails on phosphorus, so
                        // the red "not met" line is shown.
                        if ((nitrogenSoilLvl >= nitrogenReq) && (potassiumSoilLvl >= potassiumReq) && (phosphorusSoilLvl >= phosphorusReq)) {
                            MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().text = TRRef.T("Fertilizer conditions are met!", MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>());
                            MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().color = Color.blue;
                        } else {
                            MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().text = TRRef.T("Fertilizer conditions not met.", MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>());
                            MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().color = Color.red;
                        }
                    }
                } else
                {//universal description.
                    // The item name and the trailing text use the TRRef.T overload that takes a
                    // bool, while the leading word uses the overload that takes the label.
                    MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().text = TRRef.T("Add", MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>()) + " " + TRRef.T(seedName, true) + " " + TRRef.T("to Soil.", true);
                    MagnifyingGlassInformationTextReference.transform.GetChild(7).GetComponent<TextMeshPro>().color = Color.blue;
                }
            }
        }
    }

    /// <summary>
    /// Reports whether the hoe could till the cell under the cursor: the ray must hit soil, the
    /// cell's gridMapSimplified flag must be false and its till depth must be at most 2. Unlike
    /// TryToUseHoe, it checks neither gameState, player state nor interaction range, and it changes
    /// nothing except ray, Cachedhit and tempV3.
    /// </summary>
    private bool CheckIfHoeValid() {
        bool doHit = false;
        if (ControllerCursor.IsCursorOff) {
            ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position) + new Vector3(0, 1, 0), Vector3.down);
        } else {
            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
        }
        if (Physics.Raycast(ray, out Cachedhit, 100, tillableSoilMask)) {
            tempV3 = Cachedhit.point;
            doHit = true;
        }

        if (doHit) {
            int gridPosx = (int)Cachedhit.point.x;
            int gridPosz = (int)Cachedhit.point.z;
            if (!groundGridReference.gridMapSimplified[gridPosx, gridPosz] && groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] <= 2) {
                return true;
            }
        }               
        return false;
    }

    /// <summary>
    /// Starts a hoe action on the cell under the cursor without changing the soil: it only sets
    /// animation flags and spends energy (and durability on a special use), leaving the grid update
    /// to useHoe. untillSoilWithHoe requires a depth above 0; otherwise tilling requires a depth of
    /// 2 or less, matching the limits useHoe applies.
    /// </summary>
    private void TryToUseHoe(bool special=false, bool untillSoilWithHoe=false) {
        if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)) {
            bool doHit = false;
            if (ControllerCursor.IsCursorOff) {
                ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position) + new Vector3(0, 1, 0), Vector3.down);
            } else {
                ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            }
            if (Physics.Raycast(ray, out Cachedhit, 100, tillableSoilMask)) {
                tempV3 = Cachedhit.point;
                doHit = true;
            }

            if (doHit) {
                // Out-of-range hits do nothing at all: no animation and no energy cost.
                if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point)) {
                    int gridPosx = (int)Cachedhit.point.x;
                    int gridPosz = (int)Cachedhit.point.z;

                    if (!groundGridReference.gridMapSimplified[gridPosx, gridPosz]) {

                        // The untill path ignores special, so a special untill costs no
                        // durability.
                        if (untillSoilWithHoe) {
                            if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] > 0) {

                                playerAnimationReference.doActionHoeAnimation = true;
                                playerAnimationReference.doActionHoeAnimationCounter = 0;

                                if (untillSoilWithHoe) {
                                    playerAnimationReference.untillSoilWithHoe = true;
                                }
                                charAnimationReference.attackingEnemy = false;
                                // With the conserve-energy card bonus, one call in four
                                // (Random.Range(0, 4) gives 0 to 3) shows a popup instead of
                                // costing an energy tick; without the bonus, every use costs a
                                // tick.
                                if (CardBonus_HoeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0) {
                                    addPopUpToList("Hoe", 1, true, "Hoe Conserve Energy.");
                                } else {
                                    playerStatsReference.loseEnergyTick();
                                }
                            }
                        } else {//if not destrying tilled soil
                            if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] <= 2) {
                                
                                // A normal use starts doActionHoeAnimation and resets its counter;
                                // a special use starts the separate special animation instead.
                                if (!special) {
                                    playerAnimationReference.doActionHoeAnimation = true;
                                    playerAnimationReference.doActionHoeAnimationCounter = 0;

                                    if (untillSoilWithHoe) {
                                        playerAnimationReference.untillSoilWithHoe = true;
                                    }
                                    charAnimationReference.attackingEnemy = false;
                                    if (CardBonus_HoeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0) {
                                        addPopUpToList("Hoe", 1, true, "Hoe Conserve Energy.");
                                    } else {
                                        playerStatsReference.loseEnergyTick();                                        
                                    }                                    
                                } else {
                                    playerAnimationReference.doActionHoeAnimationSpecial = true;
                                    playerAnimationReference.doActionHoeAnimationCounterSpecial = 0;

                                    charAnimationReference.attackingEnemy = false;
                                    // A special use takes 100 durability from the ItemData under
                                    // selectedHotbarGameObject. This method does not reassign that
                                    // field, so it must already point at the held hoe.
                                    // updateHotbarInfo runs before the durability image is
                                    // refreshed.
                                    selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                    updateHotbarInfo();
                                    selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);

                                    if (CardBonus_HoeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0) {
                                        addPopUpToList("Hoe", 1, true, "Hoe Conserve Energy.");
                                    } else {
                                        playerStatsReference.loseEnergyTick();                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Spawned as a visual effect at each tilled or untilled point.
    /// </summary>
    public GameObject hoeClickEffectPrefab;
    /// <summary>
    /// Set true by TryToUseHoe_SmartInteraction when it starts a hoe action. useHoe reads it once
    /// to aim at TryToUseHoe_SmartInteraction_V3 and then clears it, so the flag covers a single
    /// use.
    /// </summary>
    public bool UsingHoeFromSmartInteraction;  
    /// <summary>
    /// Smart-interaction counterpart of TryToUseHoe. Instead of raycasting, it targets the stored
    /// TryToUseHoe_SmartInteraction_V3 and returns true only when it started a hoe action. It has
    /// no untill path and applies the same range, flag and depth-2 checks.
    /// </summary>
    private bool TryToUseHoe_SmartInteraction(bool special = false) {
        if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)) {
            int itemExists = 1;
            // tempV3 is overwritten with the stored point, so later code reading tempV3 sees this
            // target.
            tempV3 = TryToUseHoe_SmartInteraction_V3;
            if (itemExists == 1) {
                if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(tempV3)) {
                    int gridPosx = (int)tempV3.x;
                    int gridPosz = (int)tempV3.z;

                    if (!groundGridReference.gridMapSimplified[gridPosx, gridPosz]) {
                        if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] <= 2) {

                            if (!special) {
                                playerAnimationReference.doActionHoeAnimation = true;
                                playerAnimationReference.doActionHoeAnimationCounter = 0;
                                charAnimationReference.attackingEnemy = false;
                                if (CardBonus_HoeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0) {
                                    addPopUpToList("Hoe", 1, true, "Hoe Conserve Energy.");
                                } else {
                                    playerStatsReference.loseEnergyTick();
                                }
                                UsingHoeFromSmartInteraction = true;
                                return true;
                            } else if (special) {
                                playerAnimationReference.doActionHoeAnimationSpecial = true;
                                playerAnimationReference.doActionHoeAnimationCounterSpecial = 0;
                                charAnimationReference.attackingEnemy = false;
                                // Unlike TryToUseHoe, the special path reloads
                                // selectedHotbarGameObject from the hotbar slot before taking 100
                                // durability.
                                selectedHotbarGameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;
                                selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                updateHotbarInfo();
                                selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);

                                if (CardBonus_HoeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0) {
                                    addPopUpToList("Hoe", 1, true, "Hoe Conserve Energy.");
                                } else {
                                    playerStatsReference.loseEnergyTick();
                                }
                                UsingHoeFromSmartInteraction = true;
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }



    /// <summary>
    /// Applies the hoe to the soil grid; runs only when gameState is 50 and the player state is
    /// Nothing. It either untills a cell (a depth above 0 becomes 0 and its water is cleared) or
    /// tills it. A special use then also tills rings of surrounding cells through useHoeSp, sized
    /// by tillingSkillLevel.
    /// </summary>
    public void useHoe(bool special=false, bool untillSoilWithHoe=false)
    {
        if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing))
        {
            bool doHit = false;
            //if Physics.Raycast, doHit = true, tempV3 = Cachedhit.point
            if (ControllerCursor.IsCursorOff) {
                ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position) + new Vector3(0, 1, 0), Vector3.down);
            } else {
                ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            }
            if (Physics.Raycast(ray, out Cachedhit, 100, tillableSoilMask)) {
                tempV3 = Cachedhit.point;
                doHit = true;
            }

            // When the smart-interaction path started this use, a second, shorter ray replaces the
            // cursor hit if it finds soil. It starts at the stored point offset by 0.5 on each
            // axis and reaches 3 units down. If it misses, the cursor hit from above stays in use.
            if (UsingHoeFromSmartInteraction) {
                ray = new Ray((TryToUseHoe_SmartInteraction_V3) + new Vector3(.5f, .5f, .5f), Vector3.down);
                if (Physics.Raycast(ray, out Cachedhit, 3, tillableSoilMask)) {
                    tempV3 = Cachedhit.point;
                    doHit = true;
                }
            }

            // Cleared whether or not the smart ray hit, so the next call targets the cursor again.
            UsingHoeFromSmartInteraction = false;

            if (doHit) {
                int gridPosx = (int)tempV3.x;
                int gridPosz = (int)tempV3.z;

                // The rumble fires on any soil hit, before the range check, so out-of-range swings
                // still rumble.
                RumbleManager.inst.DoLightRumble(.1f);

                if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(tempV3)) {
                    // Untilling needs the untill option, a false gridMapSimplified flag and a
                    // depth above 0. Any other case, including untill on an untilled cell, falls
                    // through to the tilling branch below.
                    if (untillSoilWithHoe && !groundGridReference.gridMapSimplified[gridPosx, gridPosz] && groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] > 0) {
                        // The decal is removed and depth and water are reset to 0, returning the
                        // cell to untilled soil.
                        RemoveDecalAtPosition(gridPosx, gridPosz);
                        groundGridReference.gridMapSimplified[gridPosx, gridPosz] = false;
                        groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] = 0;
                        groundGridReference.gridMapSimplifiedWaterAmt[gridPosx, gridPosz] = 0;

                        Instantiate(hoeClickEffectPrefab, tempV3, Quaternion.identity);
                        RotateTowardsObjectV3(tempV3);
                        if (!special) {
                            // Tool TP rises only on non-special uses, here and in the tilling
                            // branch.
                            IncreaseToolTP();
                        }
                    } else {//not doing destroy tillable soil with hoe
                        if (!groundGridReference.gridMapSimplified[gridPosx, gridPosz]) {
                            if (special) {
                                // The enrichment roll happens before the depth check, so it can
                                // set doSoilEnrichmentForHoeSpecial even when the center cell is
                                // too deep to till; the ring cells still receive the boost through
                                // useHoeSp.
                                HoeSpecial_IncreaseNPKAndChanceToFindItems();
                            }
                            // Depth 2 is the tilling limit; the hoe leaves deeper cells unchanged.
                            if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] <= 2) {

                                // The tutorial quest counts only cells tilled from depth 0, not
                                // re-tilled ones.
                                if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] == 0) {
                                    AddToCardQuestValue("Growing Tutorial D", 1);
                                }

                                // When weather is 2 or 20, the old decal is removed, the depth
                                // decal is re-added, the cell's water amount is set to 1 and a
                                // water decal is placed. In other weather, only the depth decal is
                                // added.
                                if (weather == 2 || weather == 20) {
                                    RemoveDecalAtPosition(gridPosx, gridPosz);
                                    groundGridReference.gridMapSimplified[gridPosx, gridPosz] = false;
                                    groundGridReference.gridMapSimplifiedWaterAmt[gridPosx, gridPosz] = 1;
                                    addSoilDepthDecal(gridPosx, gridPosz);

                                    placeWaterDecalForLoading(gridPosx, gridPosz, groundGridReference.gridMapSimplifiedWaterAmt[gridPosx, gridPosz]);
                                } else {
                                    addSoilDepthDecal(gridPosx, gridPosz);
                                }

                                // The center cell receives the enrichment here, and only when it
                                // was tillable.
                                if (doSoilEnrichmentForHoeSpecial) {
                                    HoeSpecial_EnrichSoil(gridPosx, gridPosz);
                                }

                                Instantiate(hoeClickEffectPrefab, tempV3, Quaternion.identity);
                                RotateTowardsObjectV3(tempV3);
                                if (!special) {
                                    IncreaseToolTP();
                                }

                                // Random.Range with int arguments excludes the upper bound, so
                                // Range(3, 4) is always 3 and bioactivity drops by 3 per till.
                                // normalizeNPKRangedLevel then runs on the cell, and SpawnMound
                                // adds a mound.
                                groundGridReference.gridMapSimplifiedBioactivityLevels[gridPosx, gridPosz] -= (UnityEngine.Random.Range(3, 4));
                                groundGridReference.normalizeNPKRangedLevel(gridPosx, gridPosz);
                                SpawnMound(gridPosx, gridPosz, true);
                            }
                        }
                        // The area effect runs for every special use that reaches here, even when
                        // the center cell was flagged or too deep to till.
                        if (special) {
                            AddToCardQuestValue("Special Ability Tutorial", 1);//special Hoe

                            float HoirizontalValue = 1;

                            // The target is snapped to the center of its cell: a hit at (12.7, y,
                            // 3.2) gives (12.5, y, 3.5). Each offset of 1 then lands in the middle
                            // of a neighbouring cell.
                            Vector3 gridCenterPosition = new Vector3((int)tempV3.x + 0.5f, tempV3.y, (int)tempV3.z + 0.5f);
                            // These eight calls till the ring at distance 1 around the center at
                            // every skill level.
                            useHoeSp(gridCenterPosition + new Vector3(0, 0, HoirizontalValue));
                            useHoeSp(gridCenterPosition + new Vector3(0, 0, -HoirizontalValue));
                            useHoeSp(gridCenterPosition + new Vector3(HoirizontalValue, 0, 0));
                            useHoeSp(gridCenterPosition + new Vector3(-HoirizontalValue, 0, 0));
                            useHoeSp(gridCenterPosition + new Vector3(HoirizontalValue, 0, HoirizontalValue));
                            useHoeSp(gridCenterPosition + new Vector3(HoirizontalValue, 0, -HoirizontalValue));
                            useHoeSp(gridCenterPosition + new Vector3(-HoirizontalValue, 0, HoirizontalValue));
                            useHoeSp(gridCenterPosition + new Vector3(-HoirizontalValue, 0, -HoirizontalValue));

                            // At skill 4 or below, Random.Range(0, 101) gives 0 to 100, so <= 1
                            // finds an item with 2 chances in 101, and no further rings are
                            // tilled.
                            if (tillingSkillLevel <= 4) {
                                if (UnityEngine.Random.Range(0, 101) <= 1) {
                                    HoeSpecial_FindItems();
                                }
                            } else if (tillingSkillLevel <= 9) {
                                // At skill 5 to 9, an item is found with 11 chances in 101, and
                                // the ring at distance 2 is added.
                                if (UnityEngine.Random.Range(0, 101) <= 10) {
                                    HoeSpecial_FindItems();
                                }

                                int ringDistance = 2;
                                // Each ring loop walks i from -d to d. The top and bottom rows
                                // take all 2d+1 cells, and the side columns skip the corners
                                // already covered, so distance 2 adds 16 cells and distance 3 adds
                                // 24. The totals around the center are 8, 24 or 48 cells, filling
                                // a 3x3, 5x5 or 7x7 square.
                                for (int i = -ringDistance; i <= ringDistance; i++) {
                                    useHoeSp(gridCenterPosition + new Vector3(i, 0, ringDistance));
                                    useHoeSp(gridCenterPosition + new Vector3(i, 0, -ringDistance));
                                    if (i != ringDistance && i != -ringDistance)
                                    {
                                        useHoeSp(gridCenterPosition + new Vector3(ringDistance, 0, i));
                                        useHoeSp(gridCenterPosition + new Vector3(-ringDistance, 0, i));
                                    }
                                }
                            } else {
                                // At skill 10 and above, an item is found with 21 chances in 101,
                                // and the rings at distances 2 and 3 are added.
                                if (UnityEngine.Random.Range(0, 101) <= 20) {
                                    HoeSpecial_FindItems();
                                }

                                int ringDistance = 2;
                                for (int i = -ringDistance; i <= ringDistance; i++) {
                                    useHoeSp(gridCenterPosition + new Vector3(i, 0, ringDistance));
                                    useHoeSp(gridCenterPosition + new Vector3(i, 0, -ringDistance));
                                    if (i != ringDistance && i != -ringDistance)
                                    {
                                        useHoeSp(gridCenterPosition + new Vector3(ringDistance, 0, i));
                                        useHoeSp(gridCenterPosition + new Vector3(-ringDistance, 0, i));
                                    }
                                }
                                ringDistance = 3;
                                for (int i = -ringDistance; i <= ringDistance; i++) {
                                    useHoeSp(gridCenterPosition + new Vector3(i, 0, ringDistance));
                                    useHoeSp(gridCenterPosition + new Vector3(i, 0, -ringDistance));
                                    if (i != ringDistance && i != -ringDistance)
                                    {
                                        useHoeSp(gridCenterPosition + new Vector3(ringDistance, 0, i));
                                        useHoeSp(gridCenterPosition + new Vector3(-ringDistance, 0, i));
                                    }
                                }
                            }
                            // Cleared after all ring cells have been processed, so one enrichment
                            // roll covers the whole area of this use and none carries over to the
                            // next.
                            doSoilEnrichmentForHoeSpecial = false;  
                        }
                    }//end else not untilling soil
                }
            }//end doHit
        }
    }

    /// <summary>
    /// Picks one of four item-name sources with equal chance (Random.Range(0, 4) gives 0 to 3),
    /// adds one of that item to the inventory and shows a popup naming it.
    /// </summary>
    private void HoeSpecial_FindItems() {
        string fileName = "";
        int randompick = UnityEngine.Random.Range(0, 4);
        if (randompick == 0) {
            fileName = ReturnLargeWormItemName();
            
        } else if (randompick == 1) {
            fileName = ReturnMoundItemName();
        } else if (randompick == 2) {
            fileName = ReturnWormItemName();
        }
        else if (randompick == 3) 
        {
            fileName = ReturnCardFossilItemName();
        }
        AddItemToInventory(fileName, 1);
        addPopUpToList(fileName, 0, true, TRRef.T("Found a", true) + " " + TRRef.T(fileName, true) + " " + TRRef.T("in the soil.", true));                        
    }

    /// <summary>
    /// Set by HoeSpecial_IncreaseNPKAndChanceToFindItems and read by useHoe and useHoeSp during the
    /// same special use; useHoe clears it at the end of its special branch.
    /// </summary>
    bool doSoilEnrichmentForHoeSpecial;
    /// <summary>
    /// Rolls whether this special use enriches the soil, with chances tied to tillingSkillLevel: 2
    /// in 101 up to level 4, 16 in 101 up to level 9, and 26 in 101 above that. It only sets the
    /// flag and shows the popup; the levels change in HoeSpecial_EnrichSoil.
    /// </summary>
    private void HoeSpecial_IncreaseNPKAndChanceToFindItems() {
        if (tillingSkillLevel <= 4) {
            if (UnityEngine.Random.Range(0, 101) <= 1) {
                doSoilEnrichmentForHoeSpecial = true;
                addPopUpToList("Boost4", 0, true, "Soil Enriched! NPK Levels Boosted.");
            }
        } else if (tillingSkillLevel <= 9) {
            if (UnityEngine.Random.Range(0, 101) <= 15) {
                doSoilEnrichmentForHoeSpecial = true;

                addPopUpToList("Boost4", 0, true, "Soil Enriched! NPK Levels Boosted.");
            }
        } else {
            if (UnityEngine.Random.Range(0, 101) <= 25) {
                doSoilEnrichmentForHoeSpecial = true;                
                addPopUpToList("Boost4", 0, true, "Soil Enriched! NPK Levels Boosted.");                
            }
        }
    }

    /// <summary>
    /// Adds 1 to 3 (Random.Range(1, 4), upper bound excluded) to each of nitrogen, potassium and
    /// phosphorus for one cell, rolling each separately, then runs normalizeNPKRangedLevel on the
    /// cell.
    /// </summary>
    private void HoeSpecial_EnrichSoil(int xGridPosS, int zGridPosS) {
        groundGridReference.gridMapSimplifiedNitrogenLevels[xGridPosS, zGridPosS] += UnityEngine.Random.Range(1, 4);
        groundGridReference.gridMapSimplifiedPotassiumLevels[xGridPosS, zGridPosS] += UnityEngine.Random.Range(1, 4);
        groundGridReference.gridMapSimplifiedPhosphorusLevels[xGridPosS, zGridPosS] += UnityEngine.Random.Range(1, 4);

        groundGridReference.normalizeNPKRangedLevel(xGridPosS, zGridPosS);
    }

    /// <summary>
    /// Tills one surrounding cell of a special hoe use. It casts its own ray, 10 units long, from 5
    /// units above the given point into a local hit, so Cachedhit and tempV3 stay as useHoe left
    /// them. A miss skips the cell.
    /// </summary>
    public void useHoeSp(Vector3 tempV3_) {
        bool doHit = false;
        RaycastHit hit;
        if (Physics.Raycast(new Ray(tempV3_ + new Vector3(0, 5, 0), Vector3.down), out hit, 10, tillableSoilMask)) {
            doHit = true;
        }
        if (doHit) {
            int gridPosx = (int)hit.point.x;
            int gridPosz = (int)hit.point.z;

            // Enrichment is applied before the flag and depth checks, so a hit cell gets the NPK
            // boost even if it cannot be tilled.
            if (doSoilEnrichmentForHoeSpecial) {
                HoeSpecial_EnrichSoil(gridPosx, gridPosz);
            }

            // The rest mirrors the tilling branch of useHoe, without the player rotation and tool
            // TP.
            if (!groundGridReference.gridMapSimplified[gridPosx, gridPosz]) {
                if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] <= 2) {

                    if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] == 0) {
                        AddToCardQuestValue("Growing Tutorial D", 1);
                    }

                    if (weather == 2 || weather == 20) {
                        RemoveDecalAtPosition(gridPosx, gridPosz);
                        groundGridReference.gridMapSimplified[gridPosx, gridPosz] = false;
                        groundGridReference.gridMapSimplifiedWaterAmt[gridPosx, gridPosz] = 1;
                        addSoilDepthDecal(gridPosx, gridPosz);

                        placeWaterDecalForLoading(gridPosx, gridPosz, groundGridReference.gridMapSimplifiedWaterAmt[gridPosx, gridPosz]);
                    } else {
                        addSoilDepthDecal(gridPosx, gridPosz);
                    }                    

                    // The effect spawns at the passed point, not at the hit point.
                    Instantiate(hoeClickEffectPrefab, tempV3_, Quaternion.identity);   

                    groundGridReference.gridMapSimplifiedBioactivityLevels[gridPosx, gridPosz] -= (UnityEngine.Random.Range(3, 4));
                    groundGridReference.normalizeNPKRangedLevel(gridPosx, gridPosz);
                    SpawnMound(gridPosx, gridPosz, true);

                }
            }
        }
    }

    /// <summary>
    /// Tills the cell below a point without any gameState, range, weather or quest handling. The
    /// ray starts 50 units above the point and reaches 100 units. It writes Cachedhit, and the hit
    /// point replaces the parameter tempV3, leaving the field of that name untouched.
    /// </summary>
    public void useHoeSpecial(Vector3 tempV3) {
        bool doHit = false;
        if (Physics.Raycast(new Ray(tempV3 + new Vector3(0, 50, 0), Vector3.down), out Cachedhit, 100, tillableSoilMask)) {
            tempV3 = Cachedhit.point;
            doHit = true;
        }
        if (doHit) {
            int gridPosx = (int)tempV3.x;
            int gridPosz = (int)tempV3.z;

            if (!groundGridReference.gridMapSimplified[gridPosx, gridPosz]) {
                if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] <= 2) {

                    addSoilDepthDecal(gridPosx, gridPosz);

                    // The player turns toward the hit before the effect spawns.
                    RotateTowardsObjectV3(Cachedhit.point);
                    Instantiate(hoeClickEffectPrefab, tempV3, Quaternion.identity);
                    
                    groundGridReference.gridMapSimplifiedBioactivityLevels[gridPosx, gridPosz] -= (UnityEngine.Random.Range(3, 4));
                    groundGridReference.normalizeNPKRangedLevel(gridPosx, gridPosz);
                    SpawnMound(gridPosx, gridPosz, true);
                }
            }
        }
    }


    /// <summary>
    /// Target point handed from TryToUseWateringCan to TryToUseWateringCan_2.
    /// </summary>
    Vector3 TryToUseWateringCan_2_V3;
    /// <summary>
    /// Starts a watering-can action at the mouse position. Unlike the hoe, it has no
    /// controller-cursor branch, and it casts against terrainMask.
    /// </summary>
    private void TryToUseWateringCan(bool special=false) {
        if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing)) {
            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));//mouse position on screen, over the game  
            if (Physics.Raycast(ray, out Cachedhit, 100, terrainMask)) {
                tempV3 = Cachedhit.point;
            }

            // The target is stored in a field so that TryToUseWateringCan_2 can read it without a
            // parameter.
            TryToUseWateringCan_2_V3 = Cachedhit.point;
            TryToUseWateringCan_2(special);
        }
    }

    /// <summary>
    /// Checks the range and the cell state, then starts the watering animation, spends energy and
    /// turns the player; the watering itself is not applied here. A cell qualifies only when its
    /// water amount is below 1 and its till depth is above 0, so untilled or already watered soil
    /// is skipped.
    /// </summary>
    private void TryToUseWateringCan_2(bool special = false) {
        // Any exception, such as grid indices outside the arrays, is caught and logged, so a bad
        // target ends the call without further effect.
        try {
            if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(TryToUseWateringCan_2_V3)) {
                int gridPosx = (int)TryToUseWateringCan_2_V3.x;
                int gridPosz = (int)TryToUseWateringCan_2_V3.z;

                GameObject itemExists = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;

                if (groundGridReference.gridMapSimplifiedWaterAmt != null) {
                    if (groundGridReference.gridMapSimplifiedWaterAmt[gridPosx, gridPosz] < 1) {//if has not been watered yet
                        if (groundGridReference.gridMapSimplifiedTillDepth[gridPosx, gridPosz] > 0) {
                            if(!special){
                                playerAnimationReference.doActionWateringCanAnimation = true;
                                playerAnimationReference.doActionWateringCanAnimationCounter = 0;
                                charAnimationReference.attackingEnemy = false;

                                // Same one-in-four conserve-energy roll as the hoe, driven by
                                // CardBonus_WateringCanConserveEnergy.
                                if (CardBonus_WateringCanConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0) {
                                    addPopUpToList("Watering Can", 1, true, "Watering Can Conserve Energy.");
                                } else { 
                                    playerStatsReference.loseEnergyTick();
                                }

                                RotateTowardsObjectV3(TryToUseWateringCan_2_V3);
                            }else if(special){
                                Debug.Log("6ATryToUseWateringCan_2");
                                playerAnimationReference.doActionWateringCanAnimationSpecial = true;
                                playerAnimationReference.doActionWateringCanAnimationCounterSpecial = 0;

                                charAnimationReference.attackingEnemy = false;
                                // A special use takes 100 durability from the item in the current
                                // hotbar slot.
                                itemExists.transform.GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                updateHotbarInfo();
                                itemExists.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);

                                if (CardBonus_WateringCanConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0) {
                                    addPopUpToList("Watering Can", 1, true, "Watering Can Conserve Energy.");
                                } else {
                                    playerStatsReference.loseEnergyTick();
                                }

                                RotateTowardsObjectV3(TryToUseWateringCan_2_V3);
                            }
                        }
                    }
                }
            }
        }catch(Exception e){
            Debug.Log("An error occurred while trying to use the watering can: " + e.Message);
        }
    }
}
