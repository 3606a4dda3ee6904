/*
 * Places blueprint items into the world, opens and closes the backpack, shows pickup popups and
 * maps card names to image numbers. useBlueprint takes the blueprint from the picked-up holder or
 * the selected hotbar slot, checks game state and zone, and then tries one of three paths:
 * interior furniture through the object-placement ghost, a grid-snapped ground fixture (ladder or
 * general exterior), or a fish trap on water. A grid placement spawns the fixture, uses up one
 * from the stack, marks the ground-grid cell occupied, updates pathfinding and starts the placing
 * animation. openInventory and closeInventory show and hide the same slot range and quick-transfer
 * buttons, and closeInventory puts gameState back to 50, the state useBlueprint requires.
 * addPopUpToList merges a popup into an existing one with the same name or creates a new one, and
 * SortAllPopups stacks the popups vertically.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Returns true after a grid placement, and also after the special-zone refusal so the caller
    /// treats the click as handled. It returns false when nothing was placed, including through the
    /// shared tail at the end. The interior branch does not return, so after it the fish-trap and
    /// exterior checks still run, and the shared tail decides the result.
    /// </summary>
    public bool useBlueprint(bool holdingBlueprint = false, bool IsSmartInteraction = false)
    {
        // Any exception in the whole method, including a null itemData when the slot is empty, is
        // logged here and falls to the tail, which returns false.
        try
        {
            Debug.Log(string.Format("Start useBlueprint({0} , {1})", holdingBlueprint, IsSmartInteraction));
            // Runs only in game state 50 with the player doing nothing. Any other state goes
            // straight to the tail.
            if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing))
            {
                Vector3 vector = Vector3.zero;
                ItemData itemData = null;
                // A held blueprint comes from the picked-up holder. Otherwise the blueprint is the
                // ItemData under the hotbar slot at hotbarLocation.
                if (holdingBlueprint)
                {
                    itemData = referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
                }
                else
                {
                    itemData = ((Transform)referenceTo_InventorySlots.transform.GetChild(hotbarLocation)).gameObject.transform.GetComponentInChildren<ItemData>();
                }
                // In a special zone only the Underground Ladder Blueprint may go on, and only
                // inside a ladder area. Everything else gets a popup and a sound and returns true
                // without placing.
                if (InSpecialZone() && (!itemData.itemName.Equals("Underground Ladder Blueprint") || !ReturnTrueIfInAreaCanPlaceUndergroundLadder()))
                {
                    addPopUpToList("Repaired Fixture", 0, true, "I can't do that here..", true);
                    referenceAudioScript.PlaySFX("Pet Stop Following Player", default);
                    return true;
                }
                // Furniture edit mode is entered here only by a direct click on an "Interior"
                // blueprint while inside the edit zone. Smart interaction never switches the mode
                // on.
                if (!IsSmartInteraction && !FurnitureEditMode && itemData.itemName.Contains("Interior") && ReturnTrueIfInFurnitureEditModeZone())
                {
                    TurnOn_FurnitureEditMode();
                    StopPetFromFollowing();
                }
                // The fixture name drops the prefix and suffix: "Interior Fireplace Blueprint"
                // becomes "Fireplace". The full item name is kept as blueprintName.
                if (!IsSmartInteraction && itemData.itemName.Contains("Interior") && ReturnTrueIfInFurnitureEditModeZone() && FurnitureEditMode)
                {
                    referenceTo_ObjectPlacement.blueprintName = itemData.itemName;
                    string text = itemData.itemName;
                    text = text.Replace("Interior ", "");
                    text = text.Replace(" Blueprint", "");
                    referenceTo_ObjectPlacement.fixtureName = text;
                    // Fuel is copied only for fireplace blueprints, and any name containing
                    // "Pokers" is excluded.
                    if (itemData.itemName.Contains("Fireplace") && !itemData.itemName.Contains("Pokers"))
                    {
                        referenceTo_ObjectPlacement.fuelAmt = itemData.fuelAmt;
                    }
                    Set3dInteriorObjectReference(text);
                    // A ghost is spawned only if none exists yet and a prefab is set. So repeated
                    // clicks while a ghost is active use up nothing.
                    if (!referenceTo_ObjectPlacement.ghostObjectSpawned && referenceTo_ObjectPlacement.prefab != null)
                    {
                        referenceTo_ObjectPlacement.SG_InstantiateGhostObject();
                        referenceAudioScript.PlaySFX("Consume Interior Object Blueprint", default);
                        clickDelayCounter = 0;
                        // Using the last blueprint destroys its slot object and clears the
                        // picked-up state. A larger stack loses one and updates its label, which
                        // is blanked at 1. For example, 3 becomes "2", and 2 becomes "".
                        if (itemData.stackAmt <= 1)
                        {
                            UnityEngine.Object.Destroy(itemData.gameObject);
                            if (holdingBlueprint)
                            {
                                SetAsNotItemIsPickedUp(null);
                            }
                        }
                        else
                        {
                            itemData.stackAmt--;
                            itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();
                            if (itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                            {
                                itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                            }
                        }
                    }
                }
                else if (itemData.itemName.Equals("Underground Ladder Blueprint") && blueprintVisualizationReference.activeInHierarchy)
                {
                    if (ReturnTrueIfInAreaCanPlaceUndergroundLadder())
                    {
                        vector = Vector3.zero;
                        bool flag = false;
                        if (IsSmartInteraction)
                        {
                            // Smart interaction casts down from 0.5 above its target point with a
                            // 3-unit range. The mouse path casts the screen ray up to 100 units.
                            ray = new Ray(UseBlueprint_SmartInteractionV3 + new Vector3(0f, 0.5f, 0f), Vector3.down);
                            if (Physics.Raycast(ray, out Cachedhit, 3f, terrainMask))
                            {
                                vector = Cachedhit.point;
                                flag = true;
                            }
                        }
                        else
                        {
                            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                            if (Physics.Raycast(ray, out Cachedhit, 100f, terrainMask))
                            {
                                vector = Cachedhit.point;
                                flag = true;
                            }
                        }
                        if (flag)
                        {
                            // Truncating to int gives the grid cell: x 12.7 becomes cell 12.
                            // Values between -1 and 0 truncate to cell 0.
                            int num = (int)vector.x;
                            int num2 = (int)vector.z;
                            bool flag2 = false;
                            // Casts down from 25 above the cell corner. If a surface in
                            // cantPlaceBlueprintMask lies above the terrain hit, the cell is
                            // blocked. For example, terrain at y 2 with an obstacle top at y 3 is
                            // blocked.
                            ray = new Ray(new Vector3(num, vector.y + 25f, num2), Vector3.down);
                            if (Physics.Raycast(ray, out var hitInfo, 100f, terrainMask) && Physics.Raycast(ray, out var hitInfo2, 100f, cantPlaceBlueprintMask) && hitInfo2.point.y > hitInfo.point.y)
                            {
                                flag2 = true;
                            }
                            // The cell must also be free in the occupancy grid and not marked as a
                            // can't-place cell.
                            if (!flag2 && !groundGridReference.gridMapSimplified[num, num2] && !groundGridReference.gridMapSimplifiedCantPlaceHere[num, num2])
                            {
                                // The placement height is refreshed only for a held blueprint.
                                // Otherwise the height stored in tempLastBlueprintPlacementYPos
                                // from earlier is reused.
                                if (holdingBlueprint)
                                {
                                    Ray ray2 = new Ray(new Vector3((float)num + 0.5f, vector.y + 1f, (float)num2 + 0.5f), Vector3.down);
                                    if (Physics.Raycast(ray2, out var hitInfo3, 100f, terrainMask))
                                    {
                                        tempLastBlueprintPlacementYPos = hitInfo3.point.y;
                                    }
                                }
                                // Centres the fixture in its cell: cell (12, 5) places it at
                                // (12.5, y, 5.5).
                                vector = new Vector3((float)num + 0.5f, tempLastBlueprintPlacementYPos, (float)num2 + 0.5f);
                                string text2 = itemData.itemName.Replace(" Blueprint", "");
                                // The prefab path is the item name without " Blueprint": "Furnace
                                // Blueprint" loads "Fixtures/Furnace". The instance gets that same
                                // name.
                                GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Spawn.Load("Fixtures/" + text2), vector, Quaternion.identity);
                                gameObject.transform.parent = referenceToSceneData.transform;
                                gameObject.name = text2;
                                // A half-degree turn about Y, applied to every placed fixture in
                                // this and the other grid paths.
                                gameObject.transform.Rotate(0f, -0.5f, 0f);
                                if (itemData.itemName.Contains("Furnace"))
                                {
                                    // Furnace placements count toward quest 4 and saw placements
                                    // toward quest 5, only while that quest is displayed.
                                    if (questToDisplay == 4)
                                    {
                                        specialAmtQuestReq1++;
                                    }
                                }
                                else if (itemData.itemName.Contains("Saw") && questToDisplay == 5)
                                {
                                    specialAmtQuestReq1++;
                                }
                                referenceAudioScript.PlaySFX("Place Fixture", default);
                                clickDelayCounter = 0;
                                // Same stack use-up rule as in the interior branch: the last item
                                // is destroyed, otherwise the count goes down by one and a count
                                // of 1 shows a blank label.
                                if (itemData.stackAmt <= 1)
                                {
                                    UnityEngine.Object.Destroy(itemData.gameObject);
                                    if (holdingBlueprint)
                                    {
                                        SetAsNotItemIsPickedUp(null);
                                    }
                                }
                                else
                                {
                                    itemData.stackAmt--;
                                    itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();
                                    if (itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                    {
                                        itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                    }
                                }
                                // The cell is marked occupied and its till depth and water are
                                // cleared, so later placements on this cell fail the check above.
                                int num3 = num;
                                int num4 = num2;
                                groundGridReference.gridMapSimplified[num3, num4] = true;
                                groundGridReference.gridMapSimplifiedTillDepth[num3, num4] = 0;
                                groundGridReference.gridMapSimplifiedWaterAmt[num3, num4] = 0;
                                RemoveDecalAtPosition(num3, num4);
                                // For fences the fourth child (index 3) is passed to pathfinding
                                // instead of the root, so fence prefabs need at least four
                                // children.
                                if (text2.Contains("Fence"))
                                {
                                    referenceToAstarPath.UpdatePlacedFixture(gameObject.transform.GetChild(3).gameObject);
                                }
                                else
                                {
                                    referenceToAstarPath.UpdatePlacedFixture(gameObject);
                                }
                                playerStatsReference.loseEnergyTick();
                                RotateTowardsObjectV3(vector);
                                TurnOffTileIndicators();
                                playerAnimationReference.doActionPlacingFixtureAnimation = true;
                                playerAnimationReference.doActionPlacingFixtureAnimationCounter = 0;
                                if (itemData.itemName.Contains("Compost Bin"))
                                {
                                    AddToCardQuestValue("Growing Tutorial B");
                                }
                                else if (itemData.itemName.Contains("Furnace"))
                                {
                                    AddToCardQuestValue("Produce Tutorial B");
                                }
                                else if (itemData.itemName.Contains("Saw"))
                                {
                                    AddToCardQuestValue("Produce Tutorial E");
                                }
                                // Replaces the 0 set earlier, giving a longer click delay after a
                                // ladder placement.
                                clickDelayCounter = -30;
                                // Rebuilds the ladder list from every loaded GameObject whose name
                                // contains " Ladder". The hideFlags filter skips hidden and
                                // internal objects that FindObjectsOfTypeAll also returns.
                                allLadderObjects = (from go in Resources.FindObjectsOfTypeAll<GameObject>()
                                                    where go.name.Contains(" Ladder") && go.hideFlags == HideFlags.None
                                                    select go).ToArray();
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Returns straight away, so the tail's click-delay reset is skipped on
                        // this path.
                        referenceAudioScript.PlaySFX("Pet Stop Following Player", default);
                        return false;
                    }
                }
                // The fish trap branch applies only outdoors with the preview visible. Any other
                // blueprint falls to the general exterior branch below.
                if (itemData.itemName.Equals("Fish Trap Blueprint") && !ReturnTrueIfIndoors() && blueprintVisualizationReference.activeInHierarchy)
                {
                    bool flag3 = false;
                    if (IsSmartInteraction)
                    {
                        // Smart interaction casts from 10 above its target against the
                        // water/fishing mask with a 15-unit range.
                        ray = new Ray(UseBlueprint_SmartInteractionV3 + new Vector3(0f, 10f, 0f), Vector3.down);
                        if (Physics.Raycast(ray, out Cachedhit, 15f, wateringCanAndFishingMask))
                        {
                            vector = Cachedhit.point;
                            flag3 = true;
                        }
                    }
                    else
                    {
                        // With the controller cursor off, the target comes from
                        // InputUtility.GetFixturePos(player position, 1.5) instead of the mouse.
                        if (ControllerCursor.IsCursorOff)
                        {
                            ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1.5f) + new Vector3(0f, 10f, 0f), Vector3.down);
                        }
                        else
                        {
                            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                        }
                        if (Physics.Raycast(ray, out Cachedhit, 100f, wateringCanAndFishingMask))
                        {
                            vector = Cachedhit.point;
                            flag3 = true;
                        }
                    }
                    if (flag3)
                    {
                        int num5 = (int)vector.x;
                        int num6 = (int)vector.z;
                        // flag4 starts as blocked and is cleared only when every water check below
                        // passes.
                        bool flag4 = true;
                        float num7 = 0f;
                        // While the character is still rotating, placement stays blocked for this
                        // call.
                        if (!playerReference.GetComponentInChildren<CharAnimation>().doRotate)
                        {
                            bool flag5 = false;
                            waterHitPoint = new Vector3(0f, 0f, 0f);
                            // Recasts the same ray but keeps the earlier hit point. num7 holds the
                            // water surface height used for the final y.
                            if (Physics.Raycast(ray, out var hitInfo4, 100f, wateringCanAndFishingMask))
                            {
                                flag5 = false;
                                waterHitPoint = vector;
                                flag5 = true;
                                num7 = vector.y;
                            }
                            if (flag5)
                            {
                                bool flag6 = false;
                                float num16 = 0f;
                                _ = Vector3.zero;
                                // Finds the terrain under the water point. The water must be at
                                // least 0.1 above it: terrain -1.0 with water -0.85 passes.
                                if (Physics.Raycast(new Ray(waterHitPoint + new Vector3(0f, 15f, 0f), Vector3.down), out var hitInfo5, 50f, terrainMask))
                                {
                                    flag6 = true;
                                    num16 = hitInfo5.point.y;
                                    _ = hitInfo5.point;
                                }
                                if (waterHitPoint.y >= num16 + 0.1f && flag6)
                                {
                                    // Range is a per-axis box, not a circle. With
                                    // fishingCastingDistance 4, dx 3 and dz 3.5 pass even though
                                    // the straight distance is about 4.6.
                                    float num8 = Mathf.Abs(waterHitPoint.x - playerReference.transform.position.x);
                                    float num9 = Mathf.Abs(waterHitPoint.z - playerReference.transform.position.z);
                                    if (num8 <= fishingCastingDistance && num9 <= fishingCastingDistance)
                                    {
                                        flag4 = false;
                                    }
                                }
                            }
                        }
                        // The same occupancy and can't-place grid checks as the ground paths apply
                        // to the water cell.
                        if (!flag4 && !groundGridReference.gridMapSimplified[num5, num6] && !groundGridReference.gridMapSimplifiedCantPlaceHere[num5, num6])
                        {
                            if (holdingBlueprint)
                            {
                                if (itemData.itemName.Equals("Fish Trap Blueprint"))
                                {
                                    Ray ray2 = new Ray(new Vector3((float)num5 + 0.5f, vector.y + 1f, (float)num6 + 0.5f), Vector3.down);
                                    if (Physics.Raycast(ray2, out var hitInfo6, 100f, wateringCanAndFishingMask))
                                    {
                                        tempLastBlueprintPlacementYPos = hitInfo6.point.y;
                                    }
                                }
                                else
                                {
                                    Ray ray3 = new Ray(new Vector3((float)num5 + 0.5f, vector.y + 1f, (float)num6 + 0.5f), Vector3.down);
                                    if (Physics.Raycast(ray3, out var hitInfo7, 100f, terrainMask))
                                    {
                                        tempLastBlueprintPlacementYPos = hitInfo7.point.y;
                                    }
                                }
                            }
                            // The trap height is the water surface minus 0.19, not
                            // tempLastBlueprintPlacementYPos.
                            vector = new Vector3((float)num5 + 0.5f, num7 - 0.19f, (float)num6 + 0.5f);
                            string text3 = itemData.itemName.Replace(" Blueprint", "");
                            GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(Spawn.Load("Fixtures/" + text3), vector, Quaternion.identity);
                            gameObject2.transform.parent = referenceToSceneData.transform;
                            gameObject2.name = text3;
                            gameObject2.transform.Rotate(0f, -0.5f, 0f);
                            referenceAudioScript.PlaySFX("Place Fixture", default);
                            clickDelayCounter = 0;
                            // Same stack use-up rule as the other branches.
                            if (itemData.stackAmt <= 1)
                            {
                                UnityEngine.Object.Destroy(itemData.gameObject);
                                if (holdingBlueprint)
                                {
                                    SetAsNotItemIsPickedUp(null);
                                }
                            }
                            else
                            {
                                itemData.stackAmt--;
                                itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();
                                if (itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                {
                                    itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                }
                            }
                            int num10 = num5;
                            int num11 = num6;
                            // Marks the water cell occupied and clears its soil values, the same
                            // as a ground placement.
                            groundGridReference.gridMapSimplified[num10, num11] = true;
                            groundGridReference.gridMapSimplifiedTillDepth[num10, num11] = 0;
                            groundGridReference.gridMapSimplifiedWaterAmt[num10, num11] = 0;
                            RemoveDecalAtPosition(num10, num11);
                            referenceToAstarPath.UpdatePlacedFixture(gameObject2);
                            playerStatsReference.loseEnergyTick();
                            // Faces the player toward the last cached raycast hit rather than the
                            // snapped cell centre.
                            RotateTowardsObjectV3(Cachedhit.point);
                            TurnOffTileIndicators();
                            playerAnimationReference.doActionPlacingFixtureAnimation = true;
                            playerAnimationReference.doActionPlacingFixtureAnimationCounter = 0;
                            return true;
                        }
                    }
                }
                else if (!ReturnTrueIfIndoors() && blueprintVisualizationReference.activeInHierarchy)
                {
                    bool flag7 = false;
                    if (IsSmartInteraction)
                    {
                        // Smart interaction uses InputUtility.ExteriorFixturePos directly, without
                        // a raycast.
                        vector = InputUtility.ExteriorFixturePos;
                        flag7 = true;
                    }
                    else
                    {
                        ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                        if (Physics.Raycast(ray, out Cachedhit, 100f, terrainMask))
                        {
                            vector = Cachedhit.point;
                            flag7 = true;
                        }
                    }
                    if (flag7)
                    {
                        int num12 = (int)vector.x;
                        int num13 = (int)vector.z;
                        bool flag8 = false;
                        // The same blocking test as the ladder path: an obstacle surface above the
                        // terrain at the cell corner blocks placement.
                        ray = new Ray(new Vector3(num12, vector.y + 25f, num13), Vector3.down);
                        if (Physics.Raycast(ray, out var hitInfo8, 100f, terrainMask) && Physics.Raycast(ray, out var hitInfo9, 100f, cantPlaceBlueprintMask) && hitInfo9.point.y > hitInfo8.point.y)
                        {
                            flag8 = true;
                        }
                        if (!flag8 && !groundGridReference.gridMapSimplified[num12, num13] && !groundGridReference.gridMapSimplifiedCantPlaceHere[num12, num13])
                        {
                            // A failure while spawning or updating is logged here, not rethrown,
                            // and ends at the tail returning false.
                            try
                            {
                                if (holdingBlueprint)
                                {
                                    Ray ray2 = new Ray(new Vector3((float)num12 + 0.5f, vector.y + 1f, (float)num13 + 0.5f), Vector3.down);
                                    if (Physics.Raycast(ray2, out var hitInfo10, 100f, terrainMask))
                                    {
                                        tempLastBlueprintPlacementYPos = hitInfo10.point.y;
                                    }
                                }
                                // Snaps to the cell centre. The height is refreshed only for a
                                // held blueprint.
                                vector = new Vector3((float)num12 + 0.5f, tempLastBlueprintPlacementYPos, (float)num13 + 0.5f);
                                string text4 = itemData.itemName.Replace(" Blueprint", "");
                                GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(Spawn.Load("Fixtures/" + text4), vector, Quaternion.identity);
                                gameObject3.transform.parent = referenceToSceneData.transform;
                                gameObject3.name = text4;
                                gameObject3.transform.Rotate(0f, -0.5f, 0f);
                                if (itemData.itemName.Contains("Furnace"))
                                {
                                    if (questToDisplay == 4)
                                    {
                                        specialAmtQuestReq1++;
                                    }
                                }
                                else if (itemData.itemName.Contains("Saw") && questToDisplay == 5)
                                {
                                    specialAmtQuestReq1++;
                                }
                                referenceAudioScript.PlaySFX("Place Fixture", default);
                                clickDelayCounter = 0;
                                if (itemData.stackAmt <= 1)
                                {
                                    UnityEngine.Object.Destroy(itemData.gameObject);
                                    if (holdingBlueprint)
                                    {
                                        SetAsNotItemIsPickedUp(null);
                                    }
                                }
                                else
                                {
                                    itemData.stackAmt--;
                                    itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();
                                    if (itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
                                    {
                                        itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                                    }
                                }
                                // Marks the cell occupied, clears till and water, and removes the
                                // decal, as in the ladder path.
                                int num14 = num12;
                                int num15 = num13;
                                groundGridReference.gridMapSimplified[num14, num15] = true;
                                groundGridReference.gridMapSimplifiedTillDepth[num14, num15] = 0;
                                groundGridReference.gridMapSimplifiedWaterAmt[num14, num15] = 0;
                                RemoveDecalAtPosition(num14, num15);
                                // Fences again register their fourth child with pathfinding.
                                if (text4.Contains("Fence"))
                                {
                                    referenceToAstarPath.UpdatePlacedFixture(gameObject3.transform.GetChild(3).gameObject);
                                }
                                else
                                {
                                    referenceToAstarPath.UpdatePlacedFixture(gameObject3);
                                }
                                playerStatsReference.loseEnergyTick();
                                RotateTowardsObjectV3(vector);
                                TurnOffTileIndicators();
                                playerAnimationReference.doActionPlacingFixtureAnimation = true;
                                playerAnimationReference.doActionPlacingFixtureAnimationCounter = 0;
                                if (itemData.itemName.Contains("Compost Bin"))
                                {
                                    AddToCardQuestValue("Growing Tutorial B");
                                }
                                else if (itemData.itemName.Contains("Furnace"))
                                {
                                    AddToCardQuestValue("Produce Tutorial B");
                                }
                                else if (itemData.itemName.Contains("Saw"))
                                {
                                    AddToCardQuestValue("Produce Tutorial E");
                                }
                                return true;
                            }
                            catch (Exception ex)
                            {
                                Debug.Log("An error occurred: " + ex.Message);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex2)
        {
            Debug.LogError("An error occurred: " + ex2.Message);
        }
        // Shared failure tail: it resets the click delay, plays the refusal sound and returns
        // false for every path that did not return earlier.
        clickDelayCounter = 0;
        referenceAudioScript.PlaySFX("Pet Stop Following Player", default);
        return false;
    }

    /// <summary>
    /// Does nothing unless ReturnTrue_IfYouCanOpenAnInventoryRightNow allows it. gameState is left
    /// as it is.
    /// </summary>
    public void openInventory(bool sfx = false, bool pauseIt = true)
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (sfx)
            {
                referenceAudioScript.PlaySFX("GUI_Open_Inventory", default);
            }
            inventoryOpen = true;
            // Only one quick-transfer button is shown. Fridge wins over storage bin, which wins
            // over shipping bin, and with none in range the storage-bin button is shown.
            if (inRangeOfFridge)
            {
                AddToFridgeBackpackQuickTransferRef.SetActive(value: true);
            }
            else if (inRangeOfStorageBin)
            {
                AddToStorageBinBackpackQuickTransferRef.SetActive(value: true);
            }
            else if (inRangeOfShippingBin)
            {
                AddToShippingBinBackpackQuickTransferRef.SetActive(value: true);
            }
            else
            {
                AddToStorageBinBackpackQuickTransferRef.SetActive(value: true);
            }
            referenceTo_InventoryBackpackGUI.SetActive(value: true);
            GameUtility.OnChangeBackpackStatus?.Invoke(true);
            // Only slots from index 11 onward are toggled, so slots 0 to 10 keep their visibility.
            for (int i = 11; i < referenceTo_InventorySlots.transform.childCount; i++)
            {
                ((Transform)referenceTo_InventorySlots.transform.GetChild(i)).gameObject.SetActive(value: true);
            }
            // The quest display is hidden while the backpack is open, and closeInventory restores
            // it.
            referenceToQuestDisplay.SetActive(value: false);
            referenceToQuestDisplayParent.SetActive(value: false);
            if (pauseIt)
            {
                PauseEverything();
            }
        }
    }

    /// <summary>
    /// Has no guard, so it resets the state every time it is called. It also closes the map, turns
    /// off blur, and hides all three quick-transfer buttons.
    /// </summary>
    public void closeInventory(bool sfx = false, bool tDoUnPause = true)
    {
        if (sfx)
        {
            referenceAudioScript.PlaySFX("GUI_Open_Inventory", default);
        }
        inventoryOpen = false;
        mapOpen = false;
        AddToFridgeBackpackQuickTransferRef.SetActive(value: false);
        AddToStorageBinBackpackQuickTransferRef.SetActive(value: false);
        AddToShippingBinBackpackQuickTransferRef.SetActive(value: false);
        referenceTo_InventoryBackpackGUI.SetActive(value: false);
        GameUtility.OnChangeBackpackStatus?.Invoke(false);
        TurnOff_Blur();
        for (int i = 11; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            ((Transform)referenceTo_InventorySlots.transform.GetChild(i)).gameObject.SetActive(value: false);
        }
        // Clears hover state so no item tooltip stays visible after closing.
        hoveringInventorySlot = false;
        hoverInfoBGCounter = 0;
        referenceToPlayerGUI.SetActive(value: true);
        referenceToQuestDisplay.SetActive(value: true);
        petGUIReference.SetActive(value: true);
        // Restores game state 50, which useBlueprint needs before it places anything.
        gameState = 50;
        referenceToQuestDisplayParent.SetActive(value: true);
        UpdateGUICardQuestDisplay();
        if (tDoUnPause)
        {
            UnPauseEverything();
        }
    }

    /// <summary>
    /// Popups are matched by GameObject name, because Component.name returns the GameObject's name.
    /// A match is updated in place, and only when there is no match is a new popup created.
    /// </summary>
    public void addPopUpToList(string tempName, int stackAmt, bool specialCase = false, string stringToDisplaySpecialCase = "SpecialCaseDefault", bool noStackAmt = false, int destructionCounterLength = 215, bool isCard = false)
    {
        bool flag = false;
        for (int i = 0; i < PickedUpPopupsReference.transform.childCount && !flag; i++)
        {
            GameObject gameObject = ((Transform)PickedUpPopupsReference.transform.GetChild(i)).gameObject;
            PopUpItemInfo component = gameObject.GetComponent<PopUpItemInfo>();
            if (!component.name.Equals(tempName))
            {
                continue;
            }
            // Face, NPC, collapse and death popups only refresh their text and return. They
            // neither add to the amount nor reset their fade timer.
            if (component.name.Contains("Player Face") || ListOf_NPCNames2.Contains(component.name) || component.name.Equals("Munger") || component.name.Equals("Player Collapsed") || component.name.Equals("PlayerDied") || component.name.Equals("NPC Face"))
            {
                noStackAmt = true;
                component.stringToDisplaySpecialCase = stringToDisplaySpecialCase;
                if (specialCase)
                {
                    gameObject.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, gameObject.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
                }
                return;
            }
            // Merging adds to the stored amount and restores full opacity. For example, an
            // existing 3 plus 2 shows 5 in the third child's label.
            component.amt += stackAmt;
            component.alpha = 1f;
            if (specialCase)
            {
                gameObject.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(stringToDisplaySpecialCase, gameObject.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            else
            {
                // " Interior Blueprint" is removed before " Blueprint". "Table Interior Blueprint"
                // becomes "Table", whereas the reverse order would leave "Table Interior".
                if (tempName.Contains("Blueprint"))
                {
                    tempName = tempName.Replace(" Interior Blueprint", "");
                    tempName = tempName.Replace(" Blueprint", "");
                }
                gameObject.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = TRRef.T(tempName, gameObject.transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>());
            }
            gameObject.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = ((Transform)PickedUpPopupsReference.transform.GetChild(i)).GetComponent<PopUpItemInfo>().amt.ToString();
            // Blanks the amount label when a count should not be shown, even though the amount is
            // still added.
            if (noStackAmt)
            {
                gameObject.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
            }
            // Restarts the fade timer so a merged popup stays on screen for the full new length.
            component.destructionCounter = 0;
            component.destructionCounterLength = destructionCounterLength;
            flag = true;
        }
        // Creates a new popup only when no same-named popup exists. A special text containing
        // "Demo.." also plays a sound.
        if (!flag)
        {
            if (stringToDisplaySpecialCase.Contains("Demo.."))
            {
                referenceAudioScript.PlaySFX("NPC Shocked", default);
            }
            CreateNewPopup(tempName, stackAmt, specialCase, stringToDisplaySpecialCase, noStackAmt, destructionCounterLength, isCard);
        }
    }

    /// <summary>
    /// Each popup is moved to the container's position and then raised by 63/80 (0.7875) local
    /// units per index. The third popup, at index 2, sits 1.575 above the first.
    /// </summary>
    public void SortAllPopups()
    {
        Vector3 vector = new Vector3(0f, 0f, 0f);
        for (int i = 0; i < PickedUpPopupsReference.transform.childCount; i++)
        {
            ((Transform)((Component)PickedUpPopupsReference.transform.GetChild(i)).GetComponent<RectTransform>()).position = PickedUpPopupsReference.transform.position;
            ((Transform)((Component)PickedUpPopupsReference.transform.GetChild(i)).GetComponent<RectTransform>()).localPosition += vector;
            vector += new Vector3(0f, 63f / 80f, 0f);
        }
    }

    /// <summary>
    /// Returns the field's list itself, so changes made by the caller change this inventory's list.
    /// </summary>
    public List<string> ReturnList_ListOf_NPCNames_FemaleDateable()
    {
        return ListOf_NPCNames_FemaleDateable;
    }

    public List<string> ReturnList_ListOf_NPCNames_MaleDateable()
    {
        return ListOf_NPCNames_MaleDateable;
    }

    /// <summary>
    /// Each list has a base offset: cardList 0, cardList5 200, cardList2 300, cardList3 400,
    /// cardList4 500, cardList6 600, cardList8 650, cardList7 700 and cardList9 900. Lists are
    /// checked in code order and a later match overwrites an earlier one. An unknown name returns
    /// 0, the same as the first entry of cardList.
    /// </summary>
    public int ReturnCardImageNumber(string cardName)
    {
        int index = 0;
        if (cardList.Contains(cardName))
        {
            // FindIndex matches by substring, so the result is the first entry containing the
            // name, which may come before the exact entry. For example, "Fox" at index 4 of
            // cardList2 gives 304 unless an earlier entry contains "Fox".
            index = cardList.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList2.Contains(cardName))
        {
            index = 300 + cardList2.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList3.Contains(cardName))
        {
            index = 400 + cardList3.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList4.Contains(cardName))
        {
            index = 500 + cardList4.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList5.Contains(cardName))
        {
            index = 200 + cardList5.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList6.Contains(cardName))
        {
            index = 600 + cardList6.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList7.Contains(cardName))
        {
            index = 700 + cardList7.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList8.Contains(cardName))
        {
            index = 650 + cardList8.FindIndex((string a) => a.Contains(cardName));
        }
        if (cardList9.Contains(cardName))
        {
            index = 900 + cardList9.FindIndex((string a) => a.Contains(cardName));
        }
        return index;
    }
}
