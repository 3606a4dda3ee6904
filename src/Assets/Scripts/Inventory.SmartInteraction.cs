/*
 * Runs one context-sensitive action for the item held in the hotbar, so a single input can bomb,
 * spread a bag, compost, plant, water, place a blueprint, hit an enemy, throw a ball, hoe or cast
 * without a chosen target. SmartInteraction first rejects items whose name matches none of the
 * known substrings. It then tries the candidate actions in a fixed priority order. For each one it
 * writes a target position into the Vector3 field named for that action and then calls the action
 * method, and the first call that returns true ends the search. Most branches require
 * playerCanMove and CharAnimation.CheckIfCurrentlyDoingAnimation() to be true. Grid-based actions
 * also need InputUtility.IsUsingGridPos, because their X and Z come from InputUtility.CachedGrid.
 * clickDelayCounter is shared with the rest of the class as a throttle, and some branches reset it
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pathfinding;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{
    
    /// <summary>
    /// Used in two ways: as the range passed to InputUtility.InteractionInDirection when choosing a
    /// bomb target, and as the half-width of an axis-aligned square in X and Z around the player
    /// when looking for enemies to hit.
    /// </summary>
    public float SmartInteractionRange;
    public bool OverUI;
    
    /// <summary>
    /// These fields are target positions that SmartInteraction assigns immediately before calling
    /// the matching action. Grid-based ones take X and Z from InputUtility.CachedGrid and Y from
    /// the player's current height.
    /// </summary>
    private Vector3 UseCompost_SmartInteractionV3;
    private Vector3 AddSandClaySilt_SmartInteractionV3;
    private Vector3 PlantSeeds_SmartInteractionV3;
    private Vector3 PlantSapling_SmartInteractionV3;
    private Vector3 TryToUseHoe_SmartInteraction_V3;
    private Vector3 UseBlueprint_SmartInteractionV3;
    private Vector3 UseBomb_SmartInteractionV3;

    
    /// <summary>
    /// SmartInteraction adds each Throwing Ball's ItemData here right after the throw.
    /// </summary>
    private List<ItemData> thrownItems = new List<ItemData>();
    


    
    
    /// <summary>
    /// Returns true only when some action reports success. Passing true for ForSpecialSnowflakes
    /// skips the bomb, sand, clay, silt and fishing branches, while compost, seeds, saplings,
    /// watering, blueprints, enemy hits, throwing and hoeing still run.
    /// </summary>
    public bool SmartInteraction(bool ForSpecialSnowflakes = false)
    {
        // The checks below are ordinal, case-sensitive substring matches, which is why compost is
        // tested in two capitalizations. Every matching branch only sets isValid, so their order
        // does not change the result. "Bag of" admits sand, clay and silt together.
        bool isValid = false;
        if (hotbarItemName.Contains("Pickaxe"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Axe"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Scythe"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Hoe"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Watering Can"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Fishing Rod"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Torch"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Seeds"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Sapling"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Compost") || hotbarItemName.Contains("compost"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Bag of"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Blueprint"))
        {
            isValid = true;
        }
        else if (hotbarItemName.Contains("Throwing Ball"))
        {
            isValid = true;
        }
        else if (CheckIfItemIsBomb(hotbarItemName))
        {
            isValid = true;
        }
        
        // Any item outside this list returns false at once, so it never reaches the enemy-hit
        // loops further down.
        if (!isValid)
        {
            return false;
        }
        
        // Bomb targets are tried in a fixed order. First comes each enemy that lies in the
        // player's facing direction within SmartInteractionRange, aimed at its position nudged by
        // -0.1 on Z. After that come fixture positions 1, 0.75 and 0.5 from the player. If all of
        // them fail, execution falls through to the later branches.
        if (!ForSpecialSnowflakes && CheckIfItemIsBomb(hotbarItemName) && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() &&
            clickDelayCounter >= clickDelayCounterDelay)
        {
            // Enemies are the direct children of enemiesInSceneReference, visited in child order.
            // The first enemy for which UseBomb succeeds wins.
            for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++)
            {
                GameObject enemyRef = enemiesInSceneReference.transform.GetChild(i).gameObject;
                if (InputUtility.InteractionInDirection(enemyRef.transform.position, playerReference.transform.position, SmartInteractionRange))
                {
                    UseBomb_SmartInteractionV3 = enemyRef.transform.position +
                                                 new Vector3(0f, 0f, -.1f);
                    if (UseBomb(true, true))
                    {
                        updateHotbarInfo();
                        clickDelayCounter = 0;
                        return true;
                    }
                }
            }

            // The fallback distances shrink from farthest to nearest, so a farther valid spot is
            // preferred over a nearer one.
            UseBomb_SmartInteractionV3 = InputUtility.GetFixturePos(playerReference.transform.position, 1f);
            if (UseBomb(true, true))
            {
                updateHotbarInfo();
                clickDelayCounter = 0;
                return true;
            }

            UseBomb_SmartInteractionV3 = InputUtility.GetFixturePos(playerReference.transform.position, .75f);
            if (UseBomb(true, true))
            {
                updateHotbarInfo();
                clickDelayCounter = 0;
                return true;
            }
            
            UseBomb_SmartInteractionV3 = InputUtility.GetFixturePos(playerReference.transform.position, .5f);
            if (UseBomb(true, true))
            {
                updateHotbarInfo();
                clickDelayCounter = 0;
                return true;
            }
        }
        
        // The first argument to AddSandClaySilt selects the material: 0 here for sand, 1 for clay,
        // 2 for silt. These bag branches do not check or reset clickDelayCounter.
        if (!ForSpecialSnowflakes && hotbarItemName.Contains("Bag of Sand") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
        {
                AddSandClaySilt_SmartInteractionV3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                if (AddSandClaySilt(0, false, true))
                {
                    updateHotbarInfo();
                    return true;
                }
        }
        
        if (!ForSpecialSnowflakes && hotbarItemName.Contains("Bag of Clay") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
        {
                AddSandClaySilt_SmartInteractionV3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                if (AddSandClaySilt(1, false, true))
                {
                    updateHotbarInfo();
                    return true;
                }
        }
        
        if (!ForSpecialSnowflakes && hotbarItemName.Contains("Bag of Silt") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
        {
                AddSandClaySilt_SmartInteractionV3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                if (AddSandClaySilt(2, false, true))
                {
                    updateHotbarInfo();
                    return true;
                }
        }
        
        // Lower-casing the name lets one test cover both "Compost" and "compost". This branch
        // ignores ForSpecialSnowflakes.
        if (hotbarItemName.ToLower().Contains("compost") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
        {
                UseCompost_SmartInteractionV3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                if (useCompost(false, true))
                {
                    updateHotbarInfo();
                    return true;
                }
        }
        
        if (hotbarItemName.Contains("Seeds") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
        {
                PlantSeeds_SmartInteractionV3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                if (plantSeeds(false, true))
                {
                    updateHotbarInfo();
                    return true;
                }
        }
        
        if (hotbarItemName.Contains("Sapling") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
        {
                PlantSapling_SmartInteractionV3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                if (plantSapling(false, true))
                {
                    updateHotbarInfo();
                    return true;
                }
        }

        // The target goes into TryToUseWateringCan_3_V3, the field named for
        // TryToUseWateringCan_3, before that method is called.
        if (hotbarItemName.Contains("Watering Can") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
        {
                TryToUseWateringCan_3_V3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                if (TryToUseWateringCan_3(false))
                {
                    updateHotbarInfo();
                    return true;
                }
        }

        // The blueprint gate uses a fixed threshold of 15 instead of clickDelayCounterDelay.
        if (hotbarItemName.Contains("Blueprint") && playerCanMove &&
            playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && clickDelayCounter >= 15)
        {
            var playerPosRef = playerReference.transform.position;
            // When the decal hit point is closer than 2 units, the blueprint is placed at the
            // player. For example, with the player at (0,0,0) and the hit at (1.5,0,0), the
            // distance is 1.5, so the player's position is used; a hit at (3,0,0) is used as it
            // is.
            if (Vector3.Distance(playerPosRef, InputUtility.DecalHit.point) < 2f)
            {
                UseBlueprint_SmartInteractionV3 = playerPosRef;
            }
            else
            {
                UseBlueprint_SmartInteractionV3 = InputUtility.DecalHit.point;
            }
            
            if (useBlueprint(false, true))
            {
                clickDelayCounter = 0;
                updateHotbarInfo();
                return true;
            }

            // The counter is reset and false returned even on failure, so holding a Blueprint
            // never reaches the enemy-hit or throwing branches.
            clickDelayCounter = 0;
            return false;
        }
        
        // The enemy test is a square, not a circle, and it ignores Y. With SmartInteractionRange
        // 1.5 and the player at x=10, z=4, an enemy qualifies when x is in [8.5, 11.5] and z is in
        // [2.5, 5.5]. The first enemy that CheckForSmartInteraction_HitEnemy accepts ends the
        // call.
        if (playerCanMove && playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation())
        {
            for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++)
            {
                GameObject enemyRef = enemiesInSceneReference.transform.GetChild(i).gameObject;
                if (enemyRef.transform.position.x >= playerReference.transform.position.x - SmartInteractionRange
                    && enemyRef.transform.position.x <= playerReference.transform.position.x + SmartInteractionRange
                    && enemyRef.transform.position.z >= playerReference.transform.position.z - SmartInteractionRange
                    && enemyRef.transform.position.z <= playerReference.transform.position.z + SmartInteractionRange)
                {
                    if (CheckForSmartInteraction_HitEnemy(enemyRef))
                    {
                        return true;
                    }
                }
            }
        }
        
        if (playerCanMove && playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation())
        {
            for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++)
            {
                GameObject enemyRef = enemiesInSceneReference.transform.GetChild(i).gameObject;
                if (enemyRef.transform.position.x >= playerReference.transform.position.x - SmartInteractionRange
                    && enemyRef.transform.position.x <= playerReference.transform.position.x + SmartInteractionRange
                    && enemyRef.transform.position.z >= playerReference.transform.position.z - SmartInteractionRange
                    && enemyRef.transform.position.z <= playerReference.transform.position.z + SmartInteractionRange)
                {
                    if (CheckForSmartInteraction_HitEnemy(enemyRef))
                    {
                        return true;
                    }
                }
            }
        }
        
        if (playerCanMove && playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation())
        {
            // Unlike the earlier Contains filter, this needs the exact name "Throwing Ball".
            if (hotbarItemName.Equals("Throwing Ball"))
            {
                var itemInSelectedHotbar = selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
                    var v = itemInSelectedHotbar;

                    // IsNotUsable is set after a throw, so the same hotbar ball cannot be thrown
                    // again while that flag stays set.
                    var isUsable = !v.IsNotUsable;
                    if (isUsable)
                    {
                        if (MungerCatchController.inst.IsReadyToThrow || MungerCatchController.inst.IsReadyToThrowAtEnemy)
                        {
                            // This needs the counter to be strictly greater than
                            // clickDelayCounterDelay, whereas the bomb and fishing gates use
                            // greater-or-equal.
                            if (!playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                            {
                                IncreaseToolTP();
                                MungerCatchController.inst.ThrowItem(playerReference.transform, false);
                                thrownItems.Add(itemInSelectedHotbar);
                                // Single throws unless exactly one sprite in the atlas is named
                                // "Thrown Ball".
                                var bGoodSprite = referenceIconAtlas_itemSprites.Single(s => s.name == "Thrown Ball");
                                itemInSelectedHotbar.GetComponent<Image>().sprite = bGoodSprite;
                                itemInSelectedHotbar.IsNotUsable = true;
                                updateHotbarInfo();
                                // Setting -5 instead of 0 puts the counter further below every
                                // threshold than the other resets do. This branch does not return,
                                // so execution continues into the Hoe and Fishing Rod checks and
                                // the call can still return false after a throw.
                                clickDelayCounter = -5;
                            }
                        }
                    }
            }

            //Hoe Tiling
            if (hotbarItemName.Contains("Hoe") && playerCanMove && playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && InputUtility.IsUsingGridPos)
            {
                    TryToUseHoe_SmartInteraction_V3 = new Vector3(InputUtility.CachedGrid.x, playerReference.transform.position.y, InputUtility.CachedGrid.y);
                    if (TryToUseHoe_SmartInteraction(false))
                    {
                        updateHotbarInfo();
                        return true;
                    }
            }
            
            // Casting is attempted only while fishingState is Nothing and the click delay has
            // elapsed.
            if (!ForSpecialSnowflakes && hotbarItemName.Contains("Fishing Rod") && clickDelayCounter >= clickDelayCounterDelay)
            {
                if (playerStatsReference.fishingState.Equals(playerStats.fishingStates.Nothing))
                {
                    // The left stick's cached direction picks the axis. Offsets are tried from
                    // farthest to nearest, then (0,0). For Up that means (0,3), (0,2.5), (0,2),
                    // (0,1), (0,0). Any other Direction value leaves the switch without casting.
                    switch (NewInputSecondAttempt.inst.CachedLeftJoyStickDirection)
                    {
                        case Direction.Up:
                            if (SmartCastFishingRod(0, 3))
                                return true;
                            if (SmartCastFishingRod(0, 2.5f))
                                return true;
                            if (SmartCastFishingRod(0, 2.0f))
                                return true;
                            if (SmartCastFishingRod(0, 1.0f))
                                return true;
                            if (SmartCastFishingRod(0, 0))
                                return true;
                            break;
                        case Direction.Down:
                            if (SmartCastFishingRod(0, -3))
                                return true;
                            if (SmartCastFishingRod(0, -2.5f))
                                return true;
                            if (SmartCastFishingRod(0, -2.0f))
                                return true;
                            if (SmartCastFishingRod(0, -1.0f))
                                return true;
                            if (SmartCastFishingRod(0, 0))
                                return true;
                            break;
                        case Direction.Left:
                            if (SmartCastFishingRod(-3, 0))
                                return true;
                            if (SmartCastFishingRod(-2.5f, 0))
                                return true;
                            if (SmartCastFishingRod(-2.0f, 0))
                                return true;
                            if (SmartCastFishingRod(-1.0f, 0))
                                return true;
                            if (SmartCastFishingRod(0, 0))
                                return true;
                            break;
                        case Direction.Right:
                            if (SmartCastFishingRod(3, 0))
                                return true;
                            if (SmartCastFishingRod(2.5f, 0))
                                return true;
                            if (SmartCastFishingRod(2.0f, 0))
                                return true;
                            if (SmartCastFishingRod(1.0f, 0))
                                return true;
                            if (SmartCastFishingRod(0, 0))
                                return true;
                            break;
                    }
                }
            }
        }
        // Reached when no branch reported success, including after a Throwing Ball throw.
        return false;
    }
}
