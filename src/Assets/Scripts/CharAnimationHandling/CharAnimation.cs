/*
 * Drives the character's sprite animations as bool flags, each paired with an int counter, which
 * other code sets and ResetAllAnimations clears; CheckIfCurrentlyDoingAnimation reads those flags
 * to tell whether the character is free for a new action. It also rolls tool damage and critical
 * hits against rocks, stumps and mounds, leaving the result in tempHitAmt and tempHitCriticalHit
 * and playing a destroy sound when the predicted hit would finish the target. Other helpers
 * resolve tool hits on NPCs, aim the slingshot from the mouse, roll for a fatigue animation at set
 * energy values, and place the torch around the player from the current rotation. Shared game
 * state is reached through the Inventory fetched from GameLoopHelper in Awake and again in Start.
 */
using System;
using UnityEngine;
using Pathfinding;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using MoreMountains.Tools;
using MoreMountains.Feedbacks;
using KinematicCharacterController.Examples;
using System.Collections.Generic;

public partial class CharAnimation : MonoBehaviour
{
    int danceIdleState;
    int danceRotateCounter;
    /// <summary>
    /// Assigned from GameLoopHelper in both Awake and Start; the methods below dereference it
    /// without null checks, so it must be set before any of them runs.
    /// </summary>
    public Inventory inv;
    public ExampleCharacterController ExampleCharacterControllerRef;

    public bool untillSoilWithHoe;
    public int animationState;
    public int animationCounter;
    int walkingLegSide;
    int fishingBobberAnimationCounter;

    //reference variables
    public SpriteRenderer spriteRendererReference;

    //for rotation
    public bool doRotate;
    public int rotateTo;
    /// <summary>
    /// Facing angle in degrees; UpdateTorchPosition converts it to radians to place the torch on a
    /// circle around the player.
    /// </summary>
    public float rotation;
    int numberOfLoops;
    int maxNumberOfLoops;
    float shakingMultiplier;

    //do action animation
    int tempHitAmt;
    bool tempHitCriticalHit;

    /// <summary>
    /// Each animation is a bool marking it active plus an int counter beside it; ResetAllAnimations
    /// sets the pairs it lists back to false and 0.
    /// </summary>
    public bool doActionDancingAnimation;
    public int doActionDancingAnimationCounter;
    public bool attackingEnemy;
    public bool attackingNPC;

    public bool doActionPetrifiedAnimation;
    public int doActionPetrifiedAnimationCounter;
    public bool doActionGlitchedAnimation;
    public int doActionGlitchedAnimationCounter;

    public bool doActionZzzAnimation;
    public int doActionZzzAnimationCounter;
    public bool doActionPickaxeAnimation;
    public int doActionPickaxeAnimationCounter;
    public bool doActionWateringCanAnimation;
    public int doActionWateringCanAnimationCounter;
    public bool doActionWateringCanAnimation2;
    public int doActionWateringCanAnimation2Counter;
    public bool doActionWateringCanRefillAnimation;
    public int doActionWateringCanRefillAnimationCounter;
    public bool doActionScytheAnimation;
    public int doActionScytheAnimationCounter;
    public bool doActionHoeAnimation;
    public int doActionHoeAnimationCounter;
    public bool doActionHoeMoundAnimation;
    public int doActionHoeMoundAnimationCounter;
    public bool doActionAxeAnimation;
    public int doActionAxeAnimationCounter;
    public bool doActionSwingFishingRodAnimation;
    public int doActionSwingFishingRodAnimationCounter;
    public bool doActionSwingTorchAnimation;
    public int doActionSwingTorchAnimationCounter;
    public bool doActionSwingTorchAnimationSpecial;
    public int doActionSwingTorchAnimationCounterSpecial;

    public bool doWalkingAnimation;
    public int doWalkingAnimationCounter;

    public bool doJumpingAnimation;
    public int doJumpingAnimationCounter;
    public bool doJumpingFallingAnimation;
    public int doJumpingFallingAnimationCounter;

    public bool doActionEatingAnimation;
    public int doActionEatingAnimationCounter;

    public bool doActionPunchAnimation;
    public int doActionPunchAnimationCounter;

    public bool doActionPickaxeAnimationSpecial;
    public int doActionPickaxeAnimationCounterSpecial;
    public bool doActionAxeAnimationSpecial;
    public int doActionAxeAnimationCounterSpecial;
    public bool doActionAxeAnimationSpecialChopper;
    public int doActionAxeAnimationCounterSpecialChopper;
    public bool doActionWateringCanAnimationSpecial;
    public int doActionWateringCanAnimationCounterSpecial;
    public bool doActionScytheAnimationSpecial;
    public int doActionScytheAnimationCounterSpecial;
    public bool doActionHoeAnimationSpecial;
    public int doActionHoeAnimationCounterSpecial;
    public bool doActionHoeMoundAnimationSpecial;
    public int doActionHoeMoundAnimationCounterSpecial;

    public bool doActionSowingSeedsAnimation;
    public int doActionSowingSeedsAnimationCounter;
    
    public bool doActionBrushingAnimation;
    public int doActionBrushingAnimationCounter;
    public bool doActionBugNetAnimation;
    public int doActionBugNetAnimationCounter;
    public bool doActionMilkingAnimation;
    public int doActionMilkingAnimationCounter;
    public bool doActionPlantingSaplingAnimation;
    public int doActionPlantingSaplingAnimationCounter;
    public bool doActionPickingUpAnimation;
    public int doActionPickingUpAnimationCounter;
    /// <summary>
    /// This pair and CollectingActionForThrowing are left untouched by ResetAllAnimations, although
    /// this flag is one of those CheckIfCurrentlyDoingAnimation tests.
    /// </summary>
    public bool doActionCollectingFruitAnimation;
    public bool CollectingActionForThrowing;
    public int doActionCollectingFruitAnimationCounter;

    public bool doActionFatiguedAnimation;
    public int doActionFatiguedAnimationCounter;
    public bool doActionExhaustedAnimation;
    public int doActionExhaustedAnimationCounter;
    public bool doActionDrinkingAnimation;
    public int doActionDrinkingAnimationCounter;
    public bool doActionDisgustedAnimation;
    public int doActionDisgustedAnimationCounter;
    /// <summary>
    /// Set back to 0 by ResetAllAnimations together with the animation pairs.
    /// </summary>
    public int justAteDisgustingFood;
    public bool doActionDrinkingSoupAnimation;
    public int doActionDrinkingSoupAnimationCounter;
    public bool doActionAuctionBidAnimation;
    public int doActionAuctionBidAnimationCounter;
    public bool doActionKissingAnimation;
    public int doActionKissingAnimationCounter;
    public bool doActionRingBellAnimation;
    public int doActionRingBellAnimationCounter;
    public bool doActionFaintingAnimation;
    public int doActionFaintingAnimationCounter;
    public bool doActionSlingshotAnimation;
    public int doActionSlingshotAnimationCounter;
    public bool doActionPlacingFixtureAnimation;
    public int doActionPlacingFixtureAnimationCounter;
    public bool doActionBuyingItemAnimation;
    public int doActionBuyingItemCounter;
    public bool doActionFaintingHitByBoxAnimation;
    public int doActionFaintingHitByBoxAnimationCounter;

    public int variationType;

    [Header("Footsteps")]
    int footstepCounter;
    public bool onGround;
    public playerStats referencePlayerStats;
    public int variationTargetedForSFX;
    public WalkingGroundTypes walkingGroundType;

    int idleAnimationCounter;
    public bool isDrunk;

    /// <summary>
    /// Unit vector from a point 0.8 above the player toward the aim point, written by
    /// DetermineSlingshotDirection.
    /// </summary>
    public Vector3 SlingshotDirection;
    public bool foundSlingshotTarget;

    public bool aboutToUseMoundSpecial;

    public int slowhasteAdjustment;

    /// <summary>
    /// Cached once in Awake from the inventory.
    /// </summary>
    List<string> ListOf_Bombs;

    private AIDestinationSetter AIDestinationSetterRef;

    public int variant;
    public int petrifiedType;
    public int fishing_highTensionCounter;

    /// <summary>
    /// Resolves a tool swing that landed on an NPC: the damage query on the inventory decides
    /// whether it counts, and only adults whose names pass the filter below react with hurt state,
    /// heart loss and dialogue.
    /// </summary>
    void NPCHitByTool()
    {
        // Only acts outside cutscenes, fades, open menus and auctions, and only while grounded;
        // when this fails, attackingNPC and clickDelayCounter are left as they were.
        if (!inv.InACutscene && inv.transitionScreenSpecial_Alpha <= 0.01f && inv.transitionScreen_Alpha <= 0.01f && !inv.craftingMenuOpen && !inv.grandpasJournalMenuOpen && !inv.scratchCardMenuOpen && !inv.inventoryOpen && !inv.inAuction && inv.charAnimationReference.onGround)
        {
            // -1 is the value that marks no hit; the rumble and reaction happen only when another
            // value comes back.
            if (inv.PlayerHitNPC_ReturnDamageAmt() != -1)
            {
                RumbleManager.inst.DoLightRumble(0.1f);

                NPCStats savedNPCStats = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();

                // Age of at least 18 and none of the listed substrings in the name; anything else
                // takes the else branch.
                if (savedNPCStats.age >= 18 && !savedNPCStats.name.Contains("Munger") && !savedNPCStats.name.Contains("Pickle") && !savedNPCStats.name.Contains("Mr. Mochi") && !savedNPCStats.name.Contains("Baby") && !savedNPCStats.name.Contains("Toddler") && !savedNPCStats.name.Contains("Child"))
                {
                    savedNPCStats.HitByTool();
                    // The count is read before the increment, so the heart drop happens on the
                    // seventh hit of the day: hits 1 to 6 raise the count from 0 to 6, and hit 7
                    // sees 6, loses 0.1 heart, then stores 7.
                    if (savedNPCStats.timesNpcWasHitByToolToday == 6)
                    {
                        savedNPCStats.IncreaseHeartLevel(-0.1f);
                    }
                    savedNPCStats.timesNpcWasHitByToolToday += 1;

                    // Checked after the increment, so the NPC starts talking from the fourth hit
                    // of the day onward.
                    if (savedNPCStats.timesNpcWasHitByToolToday > 3)
                    {
                        savedNPCStats.TalkToNPC();
                    }
                }
                else
                {
                    // Returns before the sound below, so filtered NPCs get no Critical Hit sound.
                    attackingNPC = false;
                    inv.clickDelayCounter = 0;
                    return;
                }
            }

            // Also reached when the damage query returned -1, so the sound plays and the attack
            // flag clears even without a registered hit.
            attackingNPC = false;
            inv.referenceAudioScript.PlaySFX("Critical Hit");
            inv.clickDelayCounter = 0;
        }
    }

    /// <summary>
    /// Aims the slingshot by preferring an enemy under the mouse and falling back to terrain, then
    /// stores the normalized direction and reports whether anything was found.
    /// </summary>
    public bool DetermineSlingshotDirection()
    {
        // Start and end points share the same 0.8 lift, so a level target gives a horizontal
        // direction.
        Vector3 startPosition = inv.playerReference.transform.position + new Vector3(0, 0.8f, 0);

        Vector3 endPosition = Vector3.zero;
        // Collects every 2D collider along the mouse ray within 40 units.
        RaycastHit2D[] hits = Physics2D.GetRayIntersectionAll(inv.cam.ScreenPointToRay(new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue())), 40);

        foundSlingshotTarget = false;

        for (int i = 0; i < hits.Length; i++)
        {
            // Only hits whose parent carries enemyStats count; the loop keeps overwriting, so the
            // last matching hit in the array decides the target.
            if (hits[i].transform.parent != null && hits[i].transform.parent.GetComponent<enemyStats>() != null)
            {
                foundSlingshotTarget = true;
                endPosition = hits[i].transform.parent.transform.position + new Vector3(0, 0.8f, 0);
            }
        }

        // Terrain is only tried when no enemy was hit, using a 3D ray limited to 100 units and
        // inv.terrainMask.
        if (!foundSlingshotTarget)
        {
            RaycastHit hitInfo;
            if (Physics.Raycast(inv.cam.ScreenPointToRay(new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue())), out hitInfo, 100, inv.terrainMask))
            {
                foundSlingshotTarget = true;
                endPosition = hitInfo.point + new Vector3(0, 0.8f, 0);
            }
        }

        // If nothing was found, endPosition is still zero, so the direction points from the player
        // toward the world origin and the method returns false. Example: start (2, 0.8, 3) and end
        // (5, 0.8, 7) give (3, 0, 4), normalized to (0.6, 0, 0.8).
        SlingshotDirection = endPosition - startPosition;
        SlingshotDirection.Normalize();

        return foundSlingshotTarget;
    }

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        ListOf_Bombs = inv.ReturnList_ListOf_Bombs();
        // Set here so the value is ready before Start or any other frame callback.
        delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();
    }

    /// <summary>
    /// variationTargetedForSFX 0 plays the plain sound and 1 the mushroom sound, both at the
    /// parent's position; any other value plays nothing.
    /// </summary>
    public void PlayScytheSFX()
    {
        if (variationTargetedForSFX == 0)
        {
            inv.referenceAudioScript.PlaySFX("Scythe", transform.parent.transform.position);
        }
        else if (variationTargetedForSFX == 1)
        {
            inv.referenceAudioScript.PlaySFX("Scythe Mushroom", transform.parent.transform.position);
        }
    }

    /// <summary>
    /// Returns false when any listed action flag is set and true only when none is. Walking,
    /// jumping, kissing and ring-bell flags are not in the list, so they never make it return
    /// false.
    /// </summary>
    public bool CheckIfCurrentlyDoingAnimation()
    {
        if (doActionDancingAnimation || doActionPetrifiedAnimation || doActionGlitchedAnimation || doActionZzzAnimation || doActionSwingFishingRodAnimation || doActionSwingTorchAnimation ||
            doActionSwingTorchAnimationSpecial || doActionPickaxeAnimation || doActionWateringCanAnimation || doActionWateringCanAnimation2 || doActionWateringCanRefillAnimation ||
            doActionScytheAnimation || doActionHoeAnimation || doActionHoeMoundAnimation || doActionAxeAnimation || doActionEatingAnimation ||
            doActionPunchAnimation || doActionPickaxeAnimationSpecial || doActionAxeAnimationSpecial || doActionAxeAnimationSpecialChopper || doActionWateringCanAnimationSpecial ||
            doActionScytheAnimationSpecial || doActionHoeAnimationSpecial || doActionHoeMoundAnimationSpecial || doActionSowingSeedsAnimation || doActionBrushingAnimation ||
            doActionBugNetAnimation || doActionMilkingAnimation || doActionPlantingSaplingAnimation || doActionPickingUpAnimation || doActionCollectingFruitAnimation || doActionFatiguedAnimation ||
            doActionExhaustedAnimation || doActionDrinkingAnimation || doActionDisgustedAnimation || doActionDrinkingSoupAnimation || doActionAuctionBidAnimation ||
            doActionFaintingAnimation || doActionSlingshotAnimation || doActionPlacingFixtureAnimation || doActionBuyingItemAnimation || doActionFaintingHitByBoxAnimation)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Clears the listed flag and counter pairs, the smart pull-out flag and both attack flags,
    /// then restores the default sprite and refreshes the hotbar.
    /// </summary>
    public void ResetAllAnimations()
    {
        doActionDancingAnimation = false;
        doActionDancingAnimationCounter = 0;

        doActionPetrifiedAnimation = false;
        doActionPetrifiedAnimationCounter = 0;
        doActionGlitchedAnimation = false;
        doActionGlitchedAnimationCounter = 0;

        doActionZzzAnimation = false;
        doActionZzzAnimationCounter = 0;
        doActionPickaxeAnimation = false;
        doActionPickaxeAnimationCounter = 0;
        doActionWateringCanAnimation = false;
        doActionWateringCanAnimationCounter = 0;
        doActionWateringCanAnimation2 = false;
        doActionWateringCanAnimation2Counter = 0;
        doActionWateringCanRefillAnimation = false;
        doActionWateringCanRefillAnimationCounter = 0;
        doActionScytheAnimation = false;
        doActionScytheAnimationCounter = 0;
        doActionHoeAnimation = false;
        doActionHoeAnimationCounter = 0;
        doActionHoeMoundAnimation = false;
        doActionHoeMoundAnimationCounter = 0;
        doActionAxeAnimation = false;
        doActionAxeAnimationCounter = 0;
        doActionSwingFishingRodAnimation = false;
        doActionSwingFishingRodAnimationCounter = 0;
        doActionSwingTorchAnimation = false;
        doActionSwingTorchAnimationCounter = 0;
        doActionSwingTorchAnimationSpecial = false;
        doActionSwingTorchAnimationCounterSpecial = 0;

        doWalkingAnimation = false;
        doWalkingAnimationCounter = 0;

        doJumpingAnimation = false;
        doJumpingAnimationCounter = 0;
        doJumpingFallingAnimation = false;
        doJumpingFallingAnimationCounter = 0;

        doActionEatingAnimation = false;
        doActionEatingAnimationCounter = 0;

        doActionPunchAnimation = false;
        doActionPunchAnimationCounter = 0;

        doActionPickaxeAnimationSpecial = false;
        doActionPickaxeAnimationCounterSpecial = 0;
        doActionAxeAnimationSpecial = false;
        doActionAxeAnimationCounterSpecial = 0;
        doActionAxeAnimationSpecialChopper = false;
        doActionAxeAnimationCounterSpecialChopper = 0;
        doActionWateringCanAnimationSpecial = false;
        doActionWateringCanAnimationCounterSpecial = 0;
        doActionScytheAnimationSpecial = false;
        doActionScytheAnimationCounterSpecial = 0;
        doActionHoeAnimationSpecial = false;
        doActionHoeAnimationCounterSpecial = 0;
        doActionHoeMoundAnimationSpecial = false;
        doActionHoeMoundAnimationCounterSpecial = 0;

        doActionSowingSeedsAnimation = false;
        doActionSowingSeedsAnimationCounter = 0;

        doActionBrushingAnimation = false;
        doActionBrushingAnimationCounter = 0;
        doActionMilkingAnimation = false;
        doActionMilkingAnimationCounter = 0;
        doActionBugNetAnimation = false;
        doActionBugNetAnimationCounter = 0;
        doActionPlantingSaplingAnimation = false;
        doActionPlantingSaplingAnimationCounter = 0;
        doActionPickingUpAnimation = false;
        doActionPickingUpAnimationCounter = 0;

        doActionFatiguedAnimation = false;
        doActionFatiguedAnimationCounter = 0;
        doActionExhaustedAnimation = false;
        doActionExhaustedAnimationCounter = 0;
        doActionDrinkingAnimation = false;
        doActionDrinkingAnimationCounter = 0;
        doActionDisgustedAnimation = false;
        doActionDisgustedAnimationCounter = 0;
        justAteDisgustingFood = 0;
        doActionDrinkingSoupAnimation = false;
        doActionDrinkingSoupAnimationCounter = 0;
        doActionAuctionBidAnimation = false;
        doActionAuctionBidAnimationCounter = 0;
        doActionKissingAnimation = false;
        doActionKissingAnimationCounter = 0;
        doActionRingBellAnimation = false;
        doActionRingBellAnimationCounter = 0;
        doActionFaintingAnimation = false;
        doActionFaintingAnimationCounter = 0;
        doActionSlingshotAnimation = false;
        doActionSlingshotAnimationCounter = 0;
        doActionPlacingFixtureAnimation = false;
        doActionPlacingFixtureAnimationCounter = 0;
        doActionBuyingItemAnimation = false;
        doActionBuyingItemCounter = 0;
        doActionFaintingHitByBoxAnimation = false;
        doActionFaintingHitByBoxAnimationCounter = 0;

        inv.YouUsedSmartPullOut = false;

        attackingEnemy = false;
        attackingNPC = false;

        SetDefaultSprite();
        inv.updateHotbarInfo();
    }

    /// <summary>
    /// The renderer is fetched before SetDefaultSprite runs, and the player stats and destination
    /// setter are taken from the parent hierarchy.
    /// </summary>
    public void Start()
    {
        spriteRendererReference = GetComponent<SpriteRenderer>();
        SetDefaultSprite();
        referencePlayerStats = GetComponentInParent<playerStats>();
        inv = GameLoopHelper.inst.GetInventory();
        AIDestinationSetterRef = GetComponentInParent<AIDestinationSetter>();
    }

    /// <summary>
    /// Rolls hit damage for a rock and plays the destroy sound once, when this hit is predicted to
    /// bring the rock's hp to 0 or below.
    /// </summary>
    void CalculateRockDamageAndDoBreakRockSFX()
    {
        // The int Range excludes its maximum, so this yields 1 to rockHitBaseDamage inclusive.
        tempHitAmt = UnityEngine.Random.Range(1, (rockHitBaseDamage + 1));
        if (referencePlayerStats.status_tiny)
        {
            // Casting truncates: 3 becomes 1 when tiny and 4 when enlarged, and a roll of 1 when
            // tiny becomes 0.
            tempHitAmt = (int)(tempHitAmt * 0.5f);
        }
        if (referencePlayerStats.status_enlarge)
        {
            tempHitAmt = (int)(tempHitAmt * 1.5f);
        }

        // Compares against 0 to 100 inclusive, so a chance of 0 still crits on a roll of 0, and
        // 100 or more always crits.
        if (chanceToCriticalHitPercent >= UnityEngine.Random.Range(0, 101))
        {
            tempHitCriticalHit = true;
            // A critical replaces the scaled roll, ignoring tiny and enlarge; with base 5 a normal
            // hit is 1 to 5 and a critical is 6 to 10.
            tempHitAmt = UnityEngine.Random.Range((rockHitBaseDamage + 1), ((rockHitBaseDamage * 2) + 1));
        }
        else
        {
            tempHitCriticalHit = false;
        }

        // A tiny character that missed the crit gets an 86-in-101 second chance, rerolling from
        // its own halved damage: a halved 1 becomes 2 to 2; a 0 gives Range(1, 1), which returns
        // 1.
        if (referencePlayerStats.status_tiny && tempHitCriticalHit == false && 85 >= UnityEngine.Random.Range(0, 101))
        {
            tempHitCriticalHit = true;
            tempHitAmt = UnityEngine.Random.Range((tempHitAmt + 1), ((tempHitAmt * 2) + 1));
        }

        if (inv.savedInteractionGameObject != null && inv.savedInteractionGameObject.transform.GetComponent<InteractableRock>() != null)
        {
            InteractableRock interactableRock = inv.savedInteractionGameObject.transform.GetComponent<InteractableRock>();

            // alreadySetToHaveDestroySFX keeps later swings on the same rock from repeating the
            // sound.
            if (interactableRock.alreadySetToHaveDestroySFX == false && interactableRock.hp - tempHitAmt <= 0)
            {
                inv.referenceAudioScript.PlaySFX("Destroyed Rock", transform.position);
                interactableRock.alreadySetToHaveDestroySFX = true;
            }
        }
    }

    /// <summary>
    /// Same roll as the rock version, including the use of rockHitBaseDamage, but aimed at an
    /// InteractableStump and with no sound played.
    /// </summary>
    void CalculateTreeDamageAndDoBreakTreeSFX()
    {
        tempHitAmt = UnityEngine.Random.Range(1, (rockHitBaseDamage + 1));
        if (referencePlayerStats.status_tiny)
        {
            tempHitAmt = (int)(tempHitAmt * 0.5f);
        }
        if (referencePlayerStats.status_enlarge)
        {
            tempHitAmt = (int)(tempHitAmt * 1.5f);
        }

        if (chanceToCriticalHitPercent >= UnityEngine.Random.Range(0, 101))
        {
            tempHitCriticalHit = true;
            tempHitAmt = UnityEngine.Random.Range((rockHitBaseDamage + 1), ((rockHitBaseDamage * 2) + 1));
        }
        else
        {
            tempHitCriticalHit = false;
        }

        if (referencePlayerStats.status_tiny && tempHitCriticalHit == false && 85 >= UnityEngine.Random.Range(0, 101))
        {
            tempHitCriticalHit = true;
            tempHitAmt = UnityEngine.Random.Range((tempHitAmt + 1), ((tempHitAmt * 2) + 1));
        }

        if (inv.savedInteractionGameObject != null && inv.savedInteractionGameObject.transform.GetComponent<InteractableStump>() != null)
        {
            InteractableStump interactableStump = inv.savedInteractionGameObject.transform.GetComponent<InteractableStump>();

            int futureHpCalculation = interactableStump.hp - tempHitAmt;
        }
    }

    /// <summary>
    /// Same roll again for a mound; unlike the rock there is no once-only flag, so the destroy
    /// sound plays on every call whose predicted hp is 0 or below.
    /// </summary>
    void CalculateMoundDamageAndDoBreakMoundSFX()
    {
        tempHitAmt = UnityEngine.Random.Range(1, (rockHitBaseDamage + 1));
        if (referencePlayerStats.status_tiny)
        {
            tempHitAmt = (int)(tempHitAmt * 0.5f);
        }
        if (referencePlayerStats.status_enlarge)
        {
            tempHitAmt = (int)(tempHitAmt * 1.5f);
        }

        if (chanceToCriticalHitPercent >= UnityEngine.Random.Range(0, 101))
        {
            tempHitCriticalHit = true;
            tempHitAmt = UnityEngine.Random.Range((rockHitBaseDamage + 1), ((rockHitBaseDamage * 2) + 1));
        }
        else
        {
            tempHitCriticalHit = false;
        }

        if (referencePlayerStats.status_tiny && tempHitCriticalHit == false && 85 >= UnityEngine.Random.Range(0, 101))
        {
            tempHitCriticalHit = true;
            tempHitAmt = UnityEngine.Random.Range((tempHitAmt + 1), ((tempHitAmt * 2) + 1));
        }

        if (inv.savedInteractionGameObject != null && inv.savedInteractionGameObject.transform.GetComponent<InteractableMound>() != null)
        {
            InteractableMound interactableMound = inv.savedInteractionGameObject.transform.GetComponent<InteractableMound>();

            int futureHpCalculation = interactableMound.hp - tempHitAmt;

            if (futureHpCalculation <= 0)
            {
                inv.referenceAudioScript.PlaySFX("Destroyed Mound", transform.position);
            }
        }
    }

    /// <summary>
    /// Returns true to let the caller go on; returns false after switching to the fatigued
    /// animation.
    /// </summary>
    public bool ChanceForFatiguedOrExhaustedAnimation()
    {
        // Range(0, 2) yields 0 or 1, so the fatigue check runs on about half the calls.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            // Only the exact energy values 0, -5 and -10 trigger it; energy -3 or 2 returns true.
            // Each branch resets first so no other listed action stays active.
            if (referencePlayerStats.energy == 0)
            {
                ResetAllAnimations();
                doActionFatiguedAnimation = true;
                doActionFatiguedAnimationCounter = 0;
                variationType = 0;
                return false;
            }
            else if (referencePlayerStats.energy == -5)
            {
                ResetAllAnimations();
                doActionFatiguedAnimation = true;
                doActionFatiguedAnimationCounter = 0;
                variationType = 0;
                return false;
            }
            else if (referencePlayerStats.energy == -10)
            {
                ResetAllAnimations();
                doActionFatiguedAnimation = true;
                doActionFatiguedAnimationCounter = 0;
                variationType = 0;
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Resets before starting so only the exhausted animation, with variationType 2, remains among
    /// the cleared pairs.
    /// </summary>
    public void DoExhaustedAnimation_ForStory()
    {
        ResetAllAnimations();
        doActionExhaustedAnimation = true;
        doActionExhaustedAnimationCounter = 0;
        variationType = 2;
    }

    /// <summary>
    /// Places the player's third child on a circle of radius 0.893 around the player at the current
    /// rotation, at a height that depends on whether and what the player is riding.
    /// </summary>
    void UpdateTorchPosition()
    {
        float distance = 0.893f;

        // Riding mount type 0 puts the torch at 2.192, any other mount at 1.772, and walking at
        // 1.442.
        if (inv.mountedPet)
        {
            if(inv.mountedPetType == 0)
            {
                // 0.017453292 is pi divided by 180, turning degrees into radians; rotation 0 gives
                // local x 0.893 and z 0, while rotation 90 gives x near 0 and z 0.893.
                inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(distance * Mathf.Cos(0.017453292f * rotation), 2.192f, distance * Mathf.Sin(0.017453292f * rotation));
            }
            else
            {
                inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(distance * Mathf.Cos(0.017453292f * rotation), 1.772f, distance * Mathf.Sin(0.017453292f * rotation));
            }
            
        }
        else
        {
            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(distance * Mathf.Cos(0.017453292f * rotation), 1.442f, distance * Mathf.Sin(0.017453292f * rotation));
        }
    }
}
