/*
 * Starts a tool's special action from the current hotbar item: it either throws a ball or aims a
 * pickaxe, axe, scythe, hoe or torch swing at something inside a 3 by 2 box around the player.
 * TryToDoSmartToolSpecial first checks movement, animation and silence state, then tries the
 * throw, and then walks each collider in the box that InputUtility.InteractionInDirection accepts.
 * A matched target is recorded in savedInteractionV3 and savedInteractionGameObject, or in
 * savedInteractionGameObject_Combat for enemies. A special animation flag and a zeroed counter are
 * also set on charAnimationReference. Each special costs 100 durability from the hotbar item, and
 * 50 of it comes back when the conserve card bonus is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IngameDebugConsole;
using MoreMountains.Feedbacks;
using MoreMountains.Tools;
using Newtonsoft.Json;
using Pathfinding;
using Steamworks;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = System.Object;
using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Colliders from the last overlap query. They are refilled on each call that passes the
    /// opening checks and then walked by index, so the array only describes the call that filled
    /// it.
    /// </summary>
    Collider2D[] hits;




    /// <summary>
    /// Any value of 1 or more refunds 50 of the 100 durability a tool special costs, and larger
    /// values still give 50. Example: 250 durability drops to 150 and then goes back up to 200 with
    /// the bonus.
    /// </summary>
    public int CardBonus_ConserveToolSpecialTp = 0;

    /// <summary>
    /// Compared against 102 in the rock-digging branch, where a match adds 1 to
    /// specialAmtQuestReq1.
    /// </summary>
    public int questToDisplay = 0;




    /// <summary>
    /// Returns true only when a ball is thrown. Every tool special, even one that starts, reaches
    /// the final return false, so callers can't use the result to tell whether a tool special ran.
    /// </summary>
    public bool TryToDoSmartToolSpecial()
    {
        // All three must hold: the player can move, CheckIfCurrentlyDoingAnimation on the player's
        // CharAnimation returns true, and playerStats is not silenced. If any fails, no overlap
        // query runs and the method returns false.
        if (playerCanMove && playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && !playerReference.GetComponent<playerStats>().status_silenced)
        {
            // Only x and y are kept because the overlap query works in the 2D plane.
            Vector2 newPos = new Vector2(playerReference.transform.position.x, playerReference.transform.position.y);
            // The box is 3 wide by 2 high, unrotated and centred on the player; every collider it
            // touches, on any layer, becomes a candidate for the scan below.
            hits = Physics2D.OverlapBoxAll(newPos, new Vector2(3f, 2f), 0f);

            //throw ball
            if (playerCanMove && hotbarItemName.Contains("Throwing Ball") && referenceTo_InventorySlots.transform
                    .GetChild(hotbarLocation).transform
                    .GetComponentInChildren<ItemData>().durabilityAmt >= 100)
            {
                // The item flagged and drained below is taken from selectedHotbarGameObject, while
                // the condition above read durability from the slot at hotbarLocation.
                var spearItemData = selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
                // IsNotUsable is set by this same throw, so a ball that has been thrown cannot
                // pass here again until the flag is cleared.
                if(!(spearItemData.IsNotUsable))
                {
                    // Either readiness flag on MungerCatchController is enough for the throw to go
                    // ahead.
                    if (MungerCatchController.inst.IsReadyToThrow || MungerCatchController.inst.IsReadyToThrowAtEnemy)
                    {
                        // No throw while the sapling-planting animation runs, or before
                        // clickDelayCounter has passed clickDelayCounterDelay.
                        if (!playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                        {
                            IncreaseToolTP();
                            MungerCatchController.inst.ThrowItem(playerReference.transform);
                            thrownItems.Add(spearItemData);
                            // Single throws unless exactly one sprite in
                            // referenceIconAtlas_itemSprites is named "Thrown Ball", so the atlas
                            // must hold that name exactly once.
                            var disabledIconSprite = referenceIconAtlas_itemSprites.Single(s => s.name == "Thrown Ball");
                            spearItemData.GetComponent<Image>().sprite = disabledIconSprite;
                            // Marking the ball unusable and taking 100 durability closes both the
                            // IsNotUsable test and the 100-durability test above for this item.
                            // Example: a ball at 100 drops to 0.
                            spearItemData.IsNotUsable = true;
                            spearItemData.durabilityAmt -= 100;
                            spearItemData.SetDurabilityImage2();
                            updateHotbarInfo();
                            // Set to -5 here, while the tool specials below reset it to 0. The
                            // throw check above compares this counter against
                            // clickDelayCounterDelay.
                            clickDelayCounter = -5;

                            return true;
                        }
                    }
                    
                }
            }

            // Each collider in the box is tried in turn. One hit can pass several of the
            // independent blocks below, and the break statements inside end the whole scan early.
            for (int i = 0; i < hits.Length; i++)
            {
                // Only colliders that InteractionInDirection accepts, given the player's position
                // and SmartInteractionRange, are acted on.
                if (InputUtility.InteractionInDirection(hits[i].transform.position, playerReference.transform.position,
                    SmartInteractionRange))
                {
                    // Outer gate for every tool: the hotbar slot must hold an item with at least
                    // 100 durability, the cost of one special. It is rechecked for each hit, so
                    // once one special drains an item from 150 to 50, no later hit in the same
                    // scan gets through.
                    if (referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform.childCount > 0 && referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                    {
                        //dig with pickaxe tool
                        if (hotbarItemName.Contains("Pickaxe") && referenceTo_InventorySlots.transform
                                .GetChild(hotbarLocation).transform
                                .GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                        {
                            //animation is not playing
                            if (!charAnimationReference.doActionPickaxeAnimationSpecial &&
                                !charAnimationReference.doActionPickaxeAnimation && playerCanMove)
                            {
                                // A hit whose own name contains "Bonus" is a bonus spot, and
                                // Contains here is case-sensitive. This branch runs only while
                                // both pickaxe animation flags are clear, so setting
                                // doActionPickaxeAnimationSpecial below keeps later hits in the
                                // scan out of it.
                                if (hits[i].transform.name.Contains("Bonus"))
                                {
                                    // Same x and y as the hit, with z lowered by 0.15. The value
                                    // is stored both as savedInteractionV3 and as the animation's
                                    // specialTempPos.
                                    var digPos = new Vector3(hits[i].transform.position.x,
                                        hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                    savedInteractionV3 = digPos;
                                    // For a bonus spot the hit object itself is saved, whereas the
                                    // rock branch saves the hit's parent.
                                    savedInteractionGameObject = hits[i].transform.gameObject;

                                    charAnimationReference.specialTempPos = digPos;
                                    charAnimationReference.attackingEnemy = false;
                                    // Setting the special flag and zeroing its counter is what
                                    // starts the special animation on charAnimationReference.
                                    // Every tool branch below sets the same kind of pair.
                                    charAnimationReference.doActionPickaxeAnimationSpecial = true;
                                    charAnimationReference.doActionPickaxeAnimationCounterSpecial = 0;
                                    // Each special that starts adds 1 to the "Special Ability
                                    // Tutorial" card quest.
                                    AddToCardQuestValue("Special Ability Tutorial",1);
                                    RotateTowardsObject(hits[i].transform.gameObject);

                                    // The check above has already proved 100 durability is
                                    // available, so this subtraction never takes the value below
                                    // 0.
                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().durabilityAmt -= 100;

                                    // With the conserve bonus, 50 comes back and the break ends
                                    // the scan of hits. The hotbar refresh, durability image
                                    // update and click-delay reset that follow are then not
                                    // reached in this call.
                                    if(CardBonus_ConserveToolSpecialTp >= 1)
                                    {
                                        addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                        break;
                                    }
                                    
                                    // Refresh the hotbar and the durability bar after the cost,
                                    // then restart the click delay from 0.
                                    updateHotbarInfo();
                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().SetDurabilityImage2();
                                    clickDelayCounter = 0;
                                }
                                else if (hits[i].transform.parent != null && hits[i].transform.parent.name.Contains("Rock"))
                                {
                                    // Reached when the hit's parent name contains "Rock". The
                                    // position rule matches the bonus branch, but
                                    // savedInteractionGameObject becomes the parent rather than
                                    // the collider.
                                    var digPos = new Vector3(hits[i].transform.position.x,
                                        hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                    savedInteractionV3 = digPos;
                                    savedInteractionGameObject = hits[i].transform.parent.gameObject;

                                    // Rock digs add to specialAmtQuestReq1 only while
                                    // questToDisplay is 102.
                                    if (questToDisplay == 102)
                                    {
                                        specialAmtQuestReq1 += 1;
                                    }

                                    charAnimationReference.specialTempPos = digPos;
                                    charAnimationReference.attackingEnemy = false;
                                    charAnimationReference.doActionPickaxeAnimationSpecial = true;
                                    charAnimationReference.doActionPickaxeAnimationCounterSpecial = 0;
                                    AddToCardQuestValue("Special Ability Tutorial",1);

                                    // The player turns toward the collider itself, even though the
                                    // saved object is its parent.
                                    RotateTowardsObject(hits[i].transform.gameObject);

                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().durabilityAmt -= 100;

                                    // Same refund and early exit of the scan as in the bonus
                                    // branch.
                                    if(CardBonus_ConserveToolSpecialTp >= 1)
                                    {
                                        addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                        break;
                                    }
                                    
                                    updateHotbarInfo();
                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().SetDurabilityImage2();
                                    clickDelayCounter = 0;
                                }
                            }
                        }


                        // attack clicked target
                        if (hits[i].transform.parent != null &&
                            hits[i].transform.parent.GetComponent<enemyStats>() != null)
                        {
                            // A hit counts as an enemy when its parent carries enemyStats, and
                            // only these five tool names attack it. This block has no
                            // animation-flag test and sits outside the else-if chain below, so the
                            // same hit can still go on to the axe, scythe or hoe checks.
                            if (hotbarItemName.Contains("Torch") || hotbarItemName.Contains("Pickaxe") || hotbarItemName.Contains("Axe") || hotbarItemName.Contains("Scythe") || hotbarItemName.Contains("Hoe"))
                            {
                                // Each pet that CheckIfPetCanDoAction allows joins in. A pet with
                                // no target gets this enemy as both enemyTarget and its
                                // AIDestinationSetter target, while a pet that already has a
                                // target keeps it.
                                if (petsReference.transform.childCount > 0)
                                {
                                    for (int i3 = 0; i3 < petsReference.transform.childCount; i3++)
                                    {
                                        CreatureStats pStats = petsReference.transform.GetChild(i3)
                                            .GetComponent<CreatureStats>();

                                        if (pStats.CheckIfPetCanDoAction())
                                        {
                                            if (pStats.enemyTarget == null)
                                            {
                                                pStats.enemyTarget = hits[i].transform.parent.gameObject;
                                                petsReference.transform.GetChild(i3).GetComponent<AIDestinationSetter>()
                                                    .target = hits[i].transform.parent;
                                            }

                                            // Integer Range excludes its upper bound, so 0 comes
                                            // up with a 1 in 30 chance per pet per attack; a hit
                                            // gives 1 experience and a GUI refresh.
                                            if (UnityEngine.Random.Range(0, 30) == 0)
                                            {
                                                pStats.gainExp(1);
                                                pStats.UpdateCreatureGUI();
                                            }
                                        }
                                    }
                                }

                                AddToCardQuestValue("Special Ability Tutorial", 1);
                                // Marks the coming special as an enemy attack rather than an NPC
                                // one.
                                charAnimationReference.attackingEnemy = true;
                                charAnimationReference.attackingNPC = false;
                                // Contains is case-sensitive, so a name containing "Pickaxe" does
                                // not match "Axe": it holds "axe", not "Axe". The order of these
                                // tests only matters for names that contain two tool words.
                                if (hotbarItemName.Contains("Pickaxe"))
                                {
                                    charAnimationReference.doActionPickaxeAnimationSpecial = true;
                                    charAnimationReference.doActionPickaxeAnimationCounterSpecial = 0;
                                } else if (hotbarItemName.Contains("Axe"))
                                {
                                    charAnimationReference.doActionAxeAnimationSpecial = true;
                                    charAnimationReference.doActionAxeAnimationCounterSpecial = 0;
                                } else if (hotbarItemName.Contains("Scythe"))
                                {
                                    charAnimationReference.doActionScytheAnimationSpecial = true;
                                    charAnimationReference.doActionScytheAnimationCounterSpecial = 0;
                                } else if (hotbarItemName.Contains("Hoe"))
                                {
                                    charAnimationReference.doActionHoeAnimationSpecial = true;
                                    charAnimationReference.doActionHoeAnimationCounterSpecial = 0;
                                }
                                else if (hotbarItemName.Contains("Torch"))
                                {
                                    charAnimationReference.doActionSwingTorchAnimationSpecial = true;
                                    charAnimationReference.doActionSwingTorchAnimationCounterSpecial = 0;
                                }

                                // Cost and refund follow the same rule as the digging branches.
                                // With the refund, the break comes before the rotation and the
                                // combat target are set.
                                referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                    .GetComponentInChildren<ItemData>().durabilityAmt -= 100;

                                if (CardBonus_ConserveToolSpecialTp >= 1)
                                {
                                    addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                    break;
                                }
                                    
                                updateHotbarInfo();
                                referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                    .GetComponentInChildren<ItemData>().SetDurabilityImage2();

                                // Faces the enemy's root object rather than the collider that was
                                // hit.
                                RotateTowardsObject(hits[i].transform.parent.gameObject);

                                var digPos = new Vector3(hits[i].transform.position.x,
                                    hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                // Enemy targets go to savedInteractionGameObject_Combat, and
                                // savedInteractionGameObject is left as it was.
                                savedInteractionGameObject_Combat = hits[i].transform.parent.gameObject;
                                clickDelayCounter = 0;
                            }
                        }

                        //to chop tree with axe tool
                        if (hotbarItemName.Contains("Axe") && referenceTo_InventorySlots.transform
                                .GetChild(hotbarLocation).transform
                                .GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                        {
                            // Axe specials wait until both axe animation flags are clear and the
                            // player can move.
                            if (!charAnimationReference.doActionAxeAnimationSpecial &&
                                !charAnimationReference.doActionAxeAnimation && playerCanMove)
                            {
                                // Bonus spots are found by the hit's own name, and stumps by an
                                // InteractableStump component on the hit.
                                if (hits[i].transform.name.Contains("Bonus"))
                                {
                                    var interactPos = new Vector3(hits[i].transform.position.x,
                                        hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                    savedInteractionV3 = interactPos;
                                    savedInteractionGameObject = hits[i].transform.gameObject;

                                    AddToCardQuestValue("Special Ability Tutorial", 1);
                                    charAnimationReference.specialTempPos = interactPos;
                                    charAnimationReference.attackingEnemy = false;
                                    charAnimationReference.doActionAxeAnimationSpecial = true;
                                    charAnimationReference.doActionAxeAnimationCounterSpecial = 0;
                                    RotateTowardsObject(hits[i].transform.gameObject);

                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                    if (CardBonus_ConserveToolSpecialTp >= 1)
                                    {
                                        addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                        break;
                                    }
                                    
                                    updateHotbarInfo();
                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().SetDurabilityImage2();
                                    // The sound is placed at the parent's position, so the bonus
                                    // collider must have a parent here.
                                    referenceAudioScript.PlaySFX("Axe Bonus", hits[i].transform.parent.transform.position);

                                    clickDelayCounter = 0;
                                } else if (hits[i].transform.gameObject.GetComponent<InteractableStump>() != null)
                                {
                                    // A stump is used only while its isInteractable is true, and
                                    // its parent becomes the saved object.
                                    if (hits[i].transform.gameObject.GetComponent<InteractableStump>()
                                        .isInteractable)
                                    {
                                        var interactPos = new Vector3(hits[i].transform.position.x,
                                            hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                        savedInteractionV3 = interactPos;
                                        savedInteractionGameObject = hits[i].transform.parent.gameObject;

                                        AddToCardQuestValue("Special Ability Tutorial", 1);
                                        charAnimationReference.specialTempPos = interactPos;
                                        charAnimationReference.attackingEnemy = false;
                                        charAnimationReference.doActionAxeAnimationSpecial = true;
                                        charAnimationReference.doActionAxeAnimationCounterSpecial = 0;
                                        RotateTowardsObject(hits[i].transform.gameObject);

                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt -= 100;

                                        // Unlike the bonus branch, the stump branch calls neither
                                        // updateHotbarInfo nor SetDurabilityImage2 after the cost;
                                        // it only resets the click delay.
                                        if(CardBonus_ConserveToolSpecialTp >= 1)
                                        {
                                            addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                            referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                                .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                            break;
                                        }
                                        clickDelayCounter = 0;
                                    }
                                }
                            }
                        }
                        //to clean weeds with scythe tool
                        else if (hotbarItemName.Contains("Scythe") && referenceTo_InventorySlots.transform
                                     .GetChild(hotbarLocation).transform
                                     .GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                        {
                            // Scythe specials need both scythe animation flags clear. There is no
                            // playerCanMove test here, but the opening check already required it.
                            if (!charAnimationReference.doActionScytheAnimation && !charAnimationReference.doActionScytheAnimationSpecial)
                            {
                                // Weeds are used only while their isInteractable is true.
                                if (hits[i].transform.GetComponent<Weed>() != null)
                                {
                                    if (hits[i].transform.GetComponent<Weed>().isInteractable)
                                    {
                                        var interactPos = new Vector3(hits[i].transform.position.x,
                                            hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                        savedInteractionV3 = interactPos;
                                        savedInteractionGameObject = hits[i].transform.gameObject;

                                        AddToCardQuestValue("Special Ability Tutorial", 1);
                                        // Mushroom weeds set variation 1 for the swing's sound,
                                        // and all other weed types set 0.
                                        if (hits[i].transform.GetComponent<Weed>().weedType.Contains("Mushroom"))
                                        {
                                            charAnimationReference.variationTargetedForSFX = 1;
                                        }
                                        else
                                        {
                                            charAnimationReference.variationTargetedForSFX = 0;
                                        }

                                        charAnimationReference.specialTempPos = interactPos;
                                        charAnimationReference.attackingEnemy = false;
                                        charAnimationReference.doActionScytheAnimationSpecial = true;
                                        charAnimationReference.doActionScytheAnimationCounterSpecial = 0;
                                        RotateTowardsObject(hits[i].transform.gameObject);

                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                        if (CardBonus_ConserveToolSpecialTp >= 1)
                                        {
                                            addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                            referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                                .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                            break;
                                        }
                                        clickDelayCounter = 0;
                                    }
                                }
                                else if(hits[i].transform.GetComponent<PlantLogic>() != null)
                                {
                                    // Any object with PlantLogic is accepted without an
                                    // interactable check. A mining sparkle effect is spawned at
                                    // the target position, and sound variation 0 is used.
                                    var interactPos = new Vector3(hits[i].transform.position.x,
                                        hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                    savedInteractionV3 = interactPos;
                                    savedInteractionGameObject = hits[i].transform.gameObject;

                                    var animSparkleDig = Instantiate(miningSparkleClickEffectPrefab, interactPos,
                                        Quaternion.identity);

                                    charAnimationReference.variationTargetedForSFX = 0;

                                    AddToCardQuestValue("Special Ability Tutorial", 1);
                                    charAnimationReference.specialTempPos = interactPos;
                                    charAnimationReference.attackingEnemy = false;
                                    charAnimationReference.doActionScytheAnimationSpecial = true;
                                    charAnimationReference.doActionScytheAnimationCounterSpecial = 0;
                                    RotateTowardsObject(hits[i].transform.gameObject);

                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                    if (CardBonus_ConserveToolSpecialTp >= 1)
                                    {
                                        addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                        break;
                                    }
                                    clickDelayCounter = 0;
                                }
                            }
                        }
                        //to dig with hoe tool
                        else if (hotbarItemName.Contains("Hoe") && referenceTo_InventorySlots.transform
                                     .GetChild(hotbarLocation).transform
                                     .GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                        {
                            // Hoe specials need every hoe, hoe-mound and eating animation flag
                            // clear, and the cursor controller's cursorType must equal 17.
                            if (!charAnimationReference.doActionHoeAnimation && !charAnimationReference.doActionHoeAnimationSpecial && !charAnimationReference.doActionHoeMoundAnimation && !charAnimationReference.doActionHoeMoundAnimationSpecial && !charAnimationReference.doActionEatingAnimation && ControllerCursor_Script_MouseCursorRef.cursorType == 17)
                            {
                                // A bonus spot plays the "Hoe" sound at the parent position, sets
                                // aboutToUseMoundSpecial and starts the mound special animation.
                                if (hits[i].transform.name.Contains("Bonus"))
                                {
                                    referenceAudioScript.PlaySFX("Hoe", hits[i].transform.parent.transform.position);
                                    AddToCardQuestValue("Special Ability Tutorial", 1);
                                    var interactPos = new Vector3(hits[i].transform.position.x,
                                        hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                    savedInteractionV3 = interactPos;
                                    savedInteractionGameObject = hits[i].transform.gameObject;

                                    // Only the bonus branch raises aboutToUseMoundSpecial; the
                                    // mound branch below starts the same animation without it.
                                    charAnimationReference.aboutToUseMoundSpecial = true;

                                    charAnimationReference.specialTempPos = interactPos;
                                    charAnimationReference.attackingEnemy = false;
                                    charAnimationReference.doActionHoeMoundAnimationSpecial = true;
                                    charAnimationReference.doActionHoeMoundAnimationCounterSpecial = 0;
                                    RotateTowardsObject(hits[i].transform.gameObject);

                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                    if (CardBonus_ConserveToolSpecialTp >= 1)
                                    {
                                        addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                        break;
                                    }
                                    
                                    updateHotbarInfo();
                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().SetDurabilityImage2();
                                        clickDelayCounter = 0;
                                    // This break ends the scan after the first bonus spot the hoe
                                    // works on, whether or not the refund applied.
                                    break;
                                }else if (hits[i].transform.parent.name.Contains("Mound"))
                                {
                                    // Reached when the hit's parent name contains "Mound". Because
                                    // this reads the parent's name, the hit must have a parent.
                                    // Unlike the bonus branch, it keeps scanning after a
                                    // successful special.
                                    var interactPos = new Vector3(hits[i].transform.position.x,
                                        hits[i].transform.position.y, hits[i].transform.position.z - .15f);

                                    savedInteractionV3 = interactPos;
                                    savedInteractionGameObject = hits[i].transform.gameObject;

                                    charAnimationReference.specialTempPos = interactPos;
                                    charAnimationReference.attackingEnemy = false;
                                    charAnimationReference.doActionHoeMoundAnimationSpecial = true;
                                    charAnimationReference.doActionHoeMoundAnimationCounterSpecial = 0;
                                    RotateTowardsObject(hits[i].transform.gameObject);

                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().durabilityAmt -= 100;
                                    if (CardBonus_ConserveToolSpecialTp >= 1)
                                    {
                                        addPopUpToList("Card Pack", 1, true, "Conserve Tool Special Tp. Conserved Half of Tool TP.");
                                        referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                            .GetComponentInChildren<ItemData>().durabilityAmt += 50;
                                        break;
                                    }
                                    
                                    updateHotbarInfo();
                                    referenceTo_InventorySlots.transform.GetChild(hotbarLocation).transform
                                        .GetComponentInChildren<ItemData>().SetDurabilityImage2();
                                    clickDelayCounter = 0;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Every path except the ball throw ends here, including scans that started a tool special.
        return false;
    }

}
