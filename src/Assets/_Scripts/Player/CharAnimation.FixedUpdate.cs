/*
 * Advances the player character's frame-counted animations once per physics tick. Each tick, one
 * behaviour is picked from a long chain of flags. When the pathfinding destination has a target,
 * the sprite follows the path walker instead: a two-leg walk while distance remains, an idle blink
 * otherwise, and facing taken from the target's x position, and then the method returns.
 * Otherwise, while the player state is Nothing, the first raised action flag in a fixed priority
 * order owns the tick: it counts its own counter up, swaps sprites and fires sounds, hits and
 * rewards at checkpoints shifted by slowhasteAdjustment, and lowers its flag at its last
 * checkpoint. With no action raised, keyboard and gamepad input drive walking, idling and facing,
 * and a separate state machine then runs fishing from the cast to the reward, all through fields
 * shared with the rest of the partial class and the inventory object inv.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Pathfinding;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public partial class CharAnimation : MonoBehaviour
{
    /// <summary>
    /// Every timing here is a count of FixedUpdate calls, not seconds. Changing the fixed timestep
    /// therefore speeds up or slows down every animation, every hit checkpoint and the per-tick
    /// fish bite chance together. Most checkpoints are compared with == against a counter that
    /// rises by one per tick, so each effect fires on exactly one tick of its animation.
    /// </summary>
    public void FixedUpdate()
    {
        // Nothing advances while the game lacks focus. Counters keep their values, so an animation
        // resumes at the same checkpoint when focus returns instead of restarting.
        if (inv.GameHasFocus)
        {
            // A non-null target means the pathfinding component is moving the character instead of
            // player input. Every path through this branch returns, so while a target is set, the
            // action animations, the playerCanMove update, input facing and the fishing state
            // machine are all skipped for the tick.
            if (AIDestinationSetterRef.target != null)
            {
                // remainingDistance returns the remaining distance (as calculated by the last search).
                if (GetComponentInParent<AIPath>().remainingDistance > 0.1)
                {
                    // doWalkingAnimation is the walk/idle switch for both the mounted and
                    // unmounted blocks below. The 0.1 threshold keeps the idle pose from
                    // flickering into a walk when the path walker is already essentially at its
                    // destination.
                    doWalkingAnimation = true;
                    // Unlike the input-driven walk, which increments after its frame checks, this
                    // path increments before them, so the compared value is already one higher.
                    // Example with walkingDelayAmt 8: the step frame appears on the 8th tick after
                    // a reset and the leg switches on the 16th.
                    doWalkingAnimationCounter++;

                    // Facing is chosen only when no rotation is pending. rotateTo 1 turns left
                    // (the target lies at a smaller x) and 0 turns right. Equal x positions match
                    // neither test and leave both flags as they were.
                    if (!doRotate && AIDestinationSetterRef.target != null)
                    {
                        if (transform.position.x > (AIDestinationSetterRef.target.position.x))
                        {
                            doRotate = true;
                            rotateTo = 1;
                        }
                        else if (transform.position.x < (AIDestinationSetterRef.target.position.x))
                        {
                            doRotate = true;
                            rotateTo = 0;
                        }
                    }
                }
                else
                {
                    doWalkingAnimation = false;
                }
                // Applies the pending facing on every tick that doRotate stays set. A rotateTo
                // value other than 0 or 1 requests nothing.
                if (doRotate)
                {
                    if (rotateTo == 0) { rotateToRight(); }
                    else if (rotateTo == 1) { rotateToLeft(); }
                }

                // While riding, the path walker uses its own sprite range (140 for rest, 141 and
                // 142 for the two steps, 143 or 148 and 140 or 145 for idle) and returns straight
                // away. The unmounted walk below is therefore reached only when not mounted.
                if (inv.mountedPet == true)
                {
                    if (doWalkingAnimation == true)
                    {
                        // Called before walkingDelayAmt is compared below, so the comparisons on
                        // this tick use whatever value it leaves.
                        SetWalkingDelayAmt();
                        // Walk frames are frozen while either transition overlay is still visible
                        // (alpha above 0.01), while the save/loading screen is up, or while any
                        // listed minigame panel is active. The counter was already incremented
                        // above, so the cycle position keeps moving even though the sprite does
                        // not change.
                        if (inv.transitionScreenSpecial_Alpha <= 0.01f && inv.transitionScreen_Alpha <= 0.01f && inv.SaveLoadingScreenRef.activeSelf == false
                            && inv.HungryCowsRef.activeSelf == false && inv.CraneGameRef.activeSelf == false && inv.CoinPusherRef.activeSelf == false
                            && inv.TargetShootingRef.activeSelf == false && inv.SlimeHoopsRef.activeSelf == false && inv.PickaxePowerRef.activeSelf == false
                            && inv.ChopperRef.activeSelf == false && inv.Chopper2Ref.activeSelf == false && inv.TargetShooting2Ref.activeSelf == false)
                        {
                            // walkingLegSide alternates the two step sprites. Each side runs rest,
                            // step, then rest again over 2 × walkingDelayAmt ticks before handing
                            // over to the other side. Only the step frame plays the ground-type
                            // footstep sound and spawns dust puffs, so each side produces one
                            // footstep.
                            if (walkingLegSide == 0)
                            {
                                if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[140]; }
                                else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[141]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                {
                                    doWalkingAnimationCounter = 0;
                                    spriteRendererReference.sprite = sprites[140];
                                    walkingLegSide = 1;
                                }
                            }
                            else if (walkingLegSide == 1)
                            {
                                // The mirror half of the mounted stride: same timing, but step
                                // sprite 142. It hands back to side 0 when done.
                                if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[140]; }
                                else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[142]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                {
                                    doWalkingAnimationCounter = 0;
                                    spriteRendererReference.sprite = sprites[140];
                                    walkingLegSide = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Idle cycle while mounted. It lasts 60 ticks, switches to the alternate
                        // pose at tick 30 and back to the resting pose at 60. The >= at the end
                        // also recovers a counter that was left above 60.
                        idleAnimationCounter++;
                        if (idleAnimationCounter == 30)
                        {
                            // With the hand lantern on (handLanternActive == 1), the mounted idle
                            // uses the lantern pair 148/145 instead of 143/140.
                            if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[148]; }
                            else { spriteRendererReference.sprite = sprites[143]; }
                        }
                        else if (idleAnimationCounter >= 60)
                        {
                            if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[145]; }
                            else { spriteRendererReference.sprite = sprites[140]; }
                            idleAnimationCounter = 0;
                        }
                    }
                    // Leaves before the unmounted walk/idle block and the final return, so a
                    // mounted character never falls through to the on-foot sprites.
                    return;
                }
                else if (doWalkingAnimation == true)
                {
                    // The on-foot path-walker stride: the same two-leg timing as the mounted
                    // block, with sprite 0 for rest and 1 and 2 for the steps. The hand lantern is
                    // not considered on this path.
                    SetWalkingDelayAmt();
                    // Same freeze conditions as the mounted stride. Transitions, the save screen
                    // or an active minigame panel stop the sprite swaps but not the counter.
                    if (inv.transitionScreenSpecial_Alpha <= 0.01f && inv.transitionScreen_Alpha <= 0.01f && inv.SaveLoadingScreenRef.activeSelf == false 
                        && inv.HungryCowsRef.activeSelf == false && inv.CraneGameRef.activeSelf == false && inv.CoinPusherRef.activeSelf == false 
                        && inv.TargetShootingRef.activeSelf == false && inv.SlimeHoopsRef.activeSelf == false && inv.PickaxePowerRef.activeSelf == false
                        && inv.ChopperRef.activeSelf == false && inv.Chopper2Ref.activeSelf == false && inv.TargetShooting2Ref.activeSelf == false)
                    {
                        if (walkingLegSide == 0)
                        {
                            if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[0]; }
                            else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[1]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                            else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                            {
                                doWalkingAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                walkingLegSide = 1;
                            }
                        }
                        else if (walkingLegSide == 1)
                        {
                            if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[0]; }
                            else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[2]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                            else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                            {
                                doWalkingAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                walkingLegSide = 0;
                            }
                        }
                    }
                }
                else
                {
                    // On-foot idle while the path walker has arrived: 60-tick blink with sprites 3
                    // and 0, or 103 and 100 when the lantern is on.
                    idleAnimationCounter++;
                    if (idleAnimationCounter == 30)
                    {
                        if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[103]; }
                        else { spriteRendererReference.sprite = sprites[3]; }
                    }
                    else if (idleAnimationCounter >= 60)
                    {
                        if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[100]; }
                        else { spriteRendererReference.sprite = sprites[0]; }
                        idleAnimationCounter = 0;
                    }
                    // Returning from the idle case, like the walk case below, keeps the
                    // input-driven code from overriding the path walker's sprite on the same tick.
                    return;
                }
                return;
            }
            else
            {
                // The action chain, the input walk and input facing all run only in the Nothing
                // player state. Other states, such as Fishing, reach only the fishing block after
                // this one.
                if (referencePlayerStats.playerState.Equals(playerStats.playerStates.Nothing))
                {
                    // Recomputed every tick, movement is allowed exactly when none of these 21
                    // action flags is raised. Flags not in the list, such as the tool swings,
                    // jumping, sowing and the bug net, leave playerCanMove true as far as this
                    // check is concerned.
                    if (doActionDancingAnimation == false && doActionPetrifiedAnimation == false && doActionGlitchedAnimation == false
                    && doActionZzzAnimation == false && doActionWateringCanRefillAnimation == false && doActionExhaustedAnimation == false
                    && doActionFatiguedAnimation == false && doActionDisgustedAnimation == false && doActionDrinkingAnimation == false
                    && doActionDrinkingSoupAnimation == false && doActionEatingAnimation == false && doActionKissingAnimation == false
                    && doActionRingBellAnimation == false && doActionFaintingAnimation == false && doActionSlingshotAnimation == false
                    && doActionPickingUpAnimation == false && doActionMilkingAnimation == false && doActionBrushingAnimation == false
                    && doActionPlacingFixtureAnimation == false && doActionPlantingSaplingAnimation == false && doActionFaintingHitByBoxAnimation == false)
                    { inv.playerCanMove = true; }
                    else { inv.playerCanMove = false; }

                    // From here the branches form a priority chain. Only the first raised flag in
                    // this order animates on a given tick. A raised flag further down waits with
                    // its counter frozen until every branch above it has lowered its flag.
                    if (doActionPickaxeAnimation == true)
                    {
                        // The speed card trims checkpoints: diff becomes -1, and later checkpoints
                        // subtract it once, twice or three times. With slowhasteAdjustment 0 the
                        // swing runs 0, 3, 5, 11, 17 and ends at 22 without the card. With the
                        // card it runs 0, 3, 4, 9, 14 and ends at 19.
                        int diff = 0;
                        if (inv.CardBonus_IncreasedPickaxeSpeed >= 1) { diff = -1; inv.addPopUpToList("Pickaxe", 1, true, "Increased Pickaxe Speed.", true, 215, false); }
                        // Variants 0 and 1 share the timeline, sounds and hit logic. They differ
                        // only in the sprite indices drawn at each checkpoint.
                        if (variant == 0)
                        {
                            // Each checkpoint adds one more multiple of slowhasteAdjustment than
                            // the one before. A positive value therefore stretches the whole swing
                            // and a negative one compresses it. Example with slowhasteAdjustment 2
                            // and no card: 0, 5, 9, 17, 25, ending at 32.
                            if (doActionPickaxeAnimationCounter == 0)
                            {
                                // With energy at 10 or below,
                                // ChanceForFatiguedOrExhaustedAnimation decides whether the
                                // wind-up sprite and hotbar refresh happen. When it returns false
                                // the previous sprite stays, and the counter still advances at the
                                // end of the branch.
                                if (referencePlayerStats.energy <= 10) { if (ChanceForFatiguedOrExhaustedAnimation()) { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); } }
                                else { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); }
                            }
                            else if (doActionPickaxeAnimationCounter == 3 + slowhasteAdjustment)
                            {
                                // Frame 3 only chooses the sound. It is the enemy-hit sound when
                                // attackingEnemy is set, otherwise the plain swing. PlaySFX is
                                // given the origin as its position here.
                                if(attackingEnemy) { inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithPickaxe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                                else { inv.referenceAudioScript.PlaySFX("Swinging Pickaxe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                            }
                            else if (doActionPickaxeAnimationCounter == 5 + slowhasteAdjustment*2 + diff)
                            {
                                // The sprite set is chosen by mining skill tier: below 5, 5 to 9,
                                // and 10 or more. Each tier has its own three-frame range (10–12,
                                // 210–212 and 220–222 for variant 0), picked again at every
                                // checkpoint.
                                if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[10]; }
                                else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[210]; }
                                else { spriteRendererReference.sprite = sprites[220]; }
                                // Only a rock swing, not an enemy attack, plays the impact sound
                                // and runs the damage calculation here. This is one checkpoint
                                // before the damage is applied, and the later PlayerClickedOnRock
                                // call reads tempHitAmt and tempHitCriticalHit.
                                if (inv.savedInteractionGameObject != null && attackingEnemy == false)
                                {
                                    inv.PlayerClickedOnRockSFX();
                                    CalculateRockDamageAndDoBreakRockSFX();
                                }
                            }
                            else if (doActionPickaxeAnimationCounter == 11 + slowhasteAdjustment*3 + diff*2)
                            {
                                // The strike frame is where damage lands: the rock is hit, an
                                // enemy is hit, or an NPC may be struck. Only the sprite differs
                                // from variant 1.
                                if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[11]; }
                                else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[211]; }
                                else { spriteRendererReference.sprite = sprites[221]; }
                                if (inv.savedInteractionGameObject != null && attackingEnemy == false) 
                                { 
                                    // The final argument false marks an ordinary swing. The
                                    // special attack further down passes true.
                                    inv.PlayerClickedOnRock(tempHitAmt, tempHitCriticalHit, false);
                                    // Skill 0 is not raised for a rock whose parent object is
                                    // named "Sparkling Bonus Wall Rock". The test reads the saved
                                    // object's parent, so the interaction object must have a
                                    // parent transform.
                                    if (!inv.savedInteractionGameObject.transform.parent.name.Equals("Sparkling Bonus Wall Rock")) { inv.IncreasePlayerSkill(0); }
                                }
                                // Checked separately from the rock test above. An enemy target
                                // takes PlayerHitEnemy(0) and raises skill 7. Otherwise, if
                                // attackingNPC is set, the NPC filter below decides whether the
                                // NPC is struck.
                                if (attackingEnemy == true) 
                                { 
                                    inv.PlayerHitEnemy(0);
                                    inv.IncreasePlayerSkill(7);
                                }
                                else if (attackingNPC)
                                {
                                    // NPC hits are filtered: the NPC must be at least 18 and its
                                    // object name must contain none of the listed fragments, which
                                    // include Baby, Toddler and Child. Matching uses Contains, so
                                    // a fragment anywhere in the name excludes it. The combat
                                    // target must carry NPCStats, because the result is used
                                    // without a null check.
                                    NPCStats temp = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();
                                    if (temp.age >= 18 && !temp.name.Contains("Munger") &&
                                        !temp.name.Contains("Boo") && !temp.name.Contains("Guma") &&
                                        !temp.name.Contains("Pickle") && !temp.name.Contains("Mr. Mochi") &&
                                        !temp.name.Contains("Baby") && !temp.name.Contains("Toddler") && !temp.name.Contains("Child")) { NPCHitByTool(); }
                                }
                            }
                            else if (doActionPickaxeAnimationCounter == 17 + slowhasteAdjustment*4 + diff*3)
                            {
                                // The follow-through frame only changes the sprite. Nothing is hit
                                // here.
                                if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[12]; }
                                else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[212]; }
                                else { spriteRendererReference.sprite = sprites[222]; }
                            }
                            else if (doActionPickaxeAnimationCounter == 22 + slowhasteAdjustment*5 + diff*3)
                            {
                                // At the final checkpoint the flag is lowered, so on the next tick
                                // the chain falls through to later branches. The character returns
                                // to sprite 0 and the hotbar is refreshed.
                                doActionPickaxeAnimation = false;
                                doActionPickaxeAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                            // Incremented on every tick the branch runs, whichever checkpoint
                            // matched, including ticks with no match.
                            doActionPickaxeAnimationCounter++;
                        }
                        else if (variant == 1)
                        {
                            // Variant 1 repeats the variant 0 timeline and effects with other
                            // sprite ranges: 203–205, 215–217 and 223–225 by skill tier.
                            if (doActionPickaxeAnimationCounter == 0)
                            {
                                if (referencePlayerStats.energy <= 10) { if (ChanceForFatiguedOrExhaustedAnimation()) { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); } }
                                else { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); }
                            }
                            else if (doActionPickaxeAnimationCounter == 3 + slowhasteAdjustment)
                            {
                                // Same frame-3 sound choice as variant 0. Enemy swings get their
                                // hit sound here, because the impact sound at frame 5 is skipped
                                // for enemies.
                                if (attackingEnemy) { inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithPickaxe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                                else { inv.referenceAudioScript.PlaySFX("Swinging Pickaxe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                            }
                            else if (doActionPickaxeAnimationCounter == 5 + slowhasteAdjustment * 2 + diff)
                            {
                                // Variant 1's wind-through sprite by tier. The rock impact sound
                                // and damage calculation follow under the same rock-only condition
                                // as variant 0.
                                if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[203]; }
                                else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[215]; }
                                else { spriteRendererReference.sprite = sprites[223]; }
                                if (inv.savedInteractionGameObject != null && attackingEnemy == false)
                                {
                                    inv.PlayerClickedOnRockSFX();
                                    CalculateRockDamageAndDoBreakRockSFX();
                                }
                            }
                            else if (doActionPickaxeAnimationCounter == 11 + slowhasteAdjustment * 3 + diff * 2)
                            {
                                // Variant 1's strike frame. Damage goes to the rock, an enemy or a
                                // filtered NPC exactly as in variant 0.
                                if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[204]; }
                                else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[216]; }
                                else { spriteRendererReference.sprite = sprites[224]; }
                                if (inv.savedInteractionGameObject != null && attackingEnemy == false)
                                {
                                    // The rock hit uses the values stored by the calculation at
                                    // frame 5 of this swing.
                                    inv.PlayerClickedOnRock(tempHitAmt, tempHitCriticalHit, false);
                                    if (!inv.savedInteractionGameObject.transform.parent.name.Equals("Sparkling Bonus Wall Rock")) { inv.IncreasePlayerSkill(0); }
                                }
                                if (attackingEnemy == true)
                                {
                                    inv.PlayerHitEnemy(0);
                                    inv.IncreasePlayerSkill(7);
                                }
                                else if (attackingNPC)
                                {
                                    // The same NPC filter as the other tools: adult age and no
                                    // listed name fragment. It needs an NPCStats component on the
                                    // combat target.
                                    NPCStats temp = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();
                                    if (temp.age >= 18 && !temp.name.Contains("Munger") &&
                                        !temp.name.Contains("Boo") && !temp.name.Contains("Guma") &&
                                        !temp.name.Contains("Pickle") && !temp.name.Contains("Mr. Mochi")
                                        && !temp.name.Contains("Baby") && !temp.name.Contains("Toddler") && !temp.name.Contains("Child")) { NPCHitByTool(); }
                                }
                            }
                            else if (doActionPickaxeAnimationCounter == 17 + slowhasteAdjustment * 4 + diff * 3)
                            {
                                // Variant 1's follow-through sprite. No hit.
                                if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[205]; }
                                else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[217]; }
                                else { spriteRendererReference.sprite = sprites[225]; }
                            }
                            else if (doActionPickaxeAnimationCounter == 22 + slowhasteAdjustment * 5 + diff * 3)
                            {
                                // Ends the variant 1 swing the same way as variant 0.
                                doActionPickaxeAnimation = false;
                                doActionPickaxeAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                            doActionPickaxeAnimationCounter++;
                        }
                    }
                    else if (doActionFaintingHitByBoxAnimation == true)
                    {
                        // The knocked-down pose is held for 40 × spriteWait = 800 ticks and
                        // ignores slowhasteAdjustment. The checkpoints at 20 and 40 set the same
                        // sprite 84 again, so this branch shows only sprite 84.
                        int spriteWait = 20;
                        if (doActionFaintingHitByBoxAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[84];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionFaintingHitByBoxAnimationCounter == 1 * spriteWait) { spriteRendererReference.sprite = sprites[84]; }
                        else if (doActionFaintingHitByBoxAnimationCounter == 2 * spriteWait) { spriteRendererReference.sprite = sprites[84]; }
                        else if (doActionFaintingHitByBoxAnimationCounter == 40 * spriteWait)
                        {
                            // Ends through SetDefaultSprite instead of assigning sprite 0
                            // directly, the same way the plain fainting animation ends.
                            doActionFaintingHitByBoxAnimation = false;
                            doActionFaintingHitByBoxAnimationCounter = 0;
                            SetDefaultSprite();
                        }
                        doActionFaintingHitByBoxAnimationCounter++;
                    }
                    else if (doActionPickaxeAnimationSpecial == true)
                    {
                        // The special pickaxe attack runs a longer fixed timeline (0, 12, 16,
                        // ending at 34, each plus its slowhasteAdjustment multiple). It has no
                        // card speed-up and no low-energy check, and it reuses the normal swing's
                        // variant 0 sprite tiers.
                        if (doActionPickaxeAnimationCounterSpecial == 0)
                        {
                            if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[10]; }
                            else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[210]; }
                            else { spriteRendererReference.sprite = sprites[220]; }
                            // The special sound plays at frame 0, alongside the wind-up sprite,
                            // rather than at a later checkpoint.
                            inv.referenceAudioScript.PlaySFX("Pickaxe Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionPickaxeAnimationCounterSpecial == 12 + slowhasteAdjustment)
                        {
                            if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[11]; }
                            else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[211]; }
                            else { spriteRendererReference.sprite = sprites[221]; }
                            // Rock side versus enemy side of the special. Only the rock side
                            // touches savedInteractionGameObject, and only that side is wrapped in
                            // the try block.
                            if (attackingEnemy == false)
                            {
                                // The try/catch keeps an exception from the rock hit or its
                                // follow-up calls from escaping FixedUpdate. The exception's
                                // message is logged, and the remaining steps of the try block are
                                // skipped for this hit.
                                try
                                {
                                    // In gameState 900 the special deals a flat 99 and skips the
                                    // bombs. Otherwise damage is rockHitBaseDamage × 10, plus a
                                    // roll from -5 to 4 (integer Random.Range excludes its upper
                                    // bound), plus the mining skill level. Example: base 3, roll 2
                                    // and skill 7 give 30 + 2 + 7 = 39.
                                    if (inv.gameState == 900)
                                    {
                                        inv.PlayerClickedOnRock(99, tempHitCriticalHit, true);
                                    }
                                    else
                                    {
                                        inv.PlayerClickedOnRock((rockHitBaseDamage * 10) + Random.Range(-5, 5) + inv.miningSkillLevel, tempHitCriticalHit, true);
                                        // The bombs are placed from specialTempPos, a position
                                        // stored on this component.
                                        MiningSpecial_Bombs(specialTempPos);
                                    }
                                    // The slow-motion coroutine is started on inv, not on this
                                    // component, so it runs on the inventory object and keeps
                                    // going regardless of this component's state.
                                    inv.StartCoroutine(inv.SlowTimeIEnumerator(0.01f, transform.position));
                                    // The same bonus-rock exception as the ordinary swing. Skill 0
                                    // is raised for every other rock.
                                    if (!inv.savedInteractionGameObject.transform.parent.name.Equals("Sparkling Bonus Wall Rock")) { inv.IncreasePlayerSkill(0); }
                                }
                                catch (System.Exception ex)
                                {
                                    Debug.Log("An error occurred: " + ex.Message);
                                }
                            }
                            else
                            {
                                // The enemy special uses PlayerHitEnemy(1) instead of 0. The
                                // effect 0.2 above the target and the bombs appear only if a
                                // combat target is still set after the hit.
                                inv.PlayerHitEnemy(1);
                                if (inv.savedInteractionGameObject_Combat != null)
                                { 
                                    GameObject newRockEff = (GameObject)Instantiate(Spawn.Load("Effects/Player/Mining/Mining Special Effect"), inv.savedInteractionGameObject_Combat.transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
                                    MiningSpecial_Bombs(specialTempPos);
                                }
                                // The slow-motion effect runs for enemy specials too, whether or
                                // not the combat target still exists.
                                inv.StartCoroutine(inv.SlowTimeIEnumerator(0.01f, transform.position));
                                inv.IncreasePlayerSkill(7);
                            }
                        }
                        else if (doActionPickaxeAnimationCounterSpecial == 16 + slowhasteAdjustment * 2)
                        {
                            // The special's follow-through sprite by tier.
                            if (inv.miningSkillLevel < 5) { spriteRendererReference.sprite = sprites[12]; }
                            else if (inv.miningSkillLevel < 10) { spriteRendererReference.sprite = sprites[212]; }
                            else { spriteRendererReference.sprite = sprites[222]; }
                        }
                        else if (doActionPickaxeAnimationCounterSpecial == 34 + slowhasteAdjustment * 3)
                        {
                            // Ends the special, resetting the counter and returning to sprite 0.
                            doActionPickaxeAnimationSpecial = false;
                            doActionPickaxeAnimationCounterSpecial = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        // The special has its own counter, separate from the ordinary pickaxe
                        // swing.
                        doActionPickaxeAnimationCounterSpecial++;
                    }
                    else if (doActionPetrifiedAnimation == true)
                    {
                        // Petrified has no timeline. The sprite is set again every tick from
                        // petrifiedType (0 gives 45, any other value 46), and this branch never
                        // lowers the flag.
                        if (petrifiedType == 0) { spriteRendererReference.sprite = sprites[45]; }
                        else { spriteRendererReference.sprite = sprites[46]; }
                    }
                    else if (doActionGlitchedAnimation == true)
                    {
                        // sprites[47], sprites[48]
                        if (doActionGlitchedAnimationCounter == 0) { spriteRendererReference.sprite = sprites[47]; }
                        else if (doActionGlitchedAnimationCounter == 10 + slowhasteAdjustment) 
                        { 
                            // Once per 40-tick cycle a random outcome from 0 to 4 fires. 0 hits
                            // the current combat target, or only plays a sound without one. 1 and
                            // 2 take 1–5 HP. 3 grants 1–20 energy. 4 drains 1–20 energy.
                            spriteRendererReference.sprite = sprites[48];
                            int NumberPicked = Random.Range(0, 5);
                            if(NumberPicked == 0)
                            {
                                if(inv.savedInteractionGameObject_Combat != null) { 
                                    inv.PlayerHitEnemy(0);
                                    inv.referenceAudioScript.PlaySFX("Glitched 1", transform.position, 0.5f, 1f);
                                }
                                else { inv.referenceAudioScript.PlaySFX("Glitched 2", transform.position, 0.5f, 1f); }
                            }
                            else if(NumberPicked == 1)
                            {
                                // Random.Range(1, 6) gives 1 to 5, negated to make the HP change a
                                // loss.
                                referencePlayerStats.gainHP(-Random.Range(1, 6), false, 0);
                                inv.referenceAudioScript.PlaySFX("Glitched 3", transform.position, 0.5f, 1f);
                            }
                            else if (NumberPicked == 2) 
                            { 
                                referencePlayerStats.gainHP(-Random.Range(1, 6), false, 0);
                                inv.referenceAudioScript.PlaySFX("Glitched 4", transform.position, 0.5f, 1f);
                            }
                            else if (NumberPicked == 3) 
                            { 
                                // Random.Range(1, 21) gives 1 to 20 energy. The negated form in
                                // outcome 4 drains the same range.
                                referencePlayerStats.gainEnergy(Random.Range(1, 21), true);
                                inv.referenceAudioScript.PlaySFX("Glitched 5", transform.position, 0.5f, 1f);
                            }
                            else if (NumberPicked == 4) 
                            {
                                referencePlayerStats.gainEnergy(-Random.Range(1, 21), true);
                                inv.referenceAudioScript.PlaySFX("Glitched 1", transform.position, 0.5f, 1f);
                            }
                            // This roll is independent of the outcome above: one chance in five
                            // per cycle to apply a random status effect chosen by inv.
                            if(Random.Range(0, 5) == 0) { referencePlayerStats.CauseStatusEffect(inv.ReturnRandomGlitchedCreatureStatusEffectName()); }
                        }
                        else if (doActionGlitchedAnimationCounter == 40 + slowhasteAdjustment * 2) { doActionGlitchedAnimationCounter = 0; }
                        doActionGlitchedAnimationCounter++;
                    }
                    else if (doActionZzzAnimation == true)
                    {
                        // sprites[80], sprites[81]
                        if (doActionZzzAnimationCounter == 0) { spriteRendererReference.sprite = sprites[80]; }
                        else if (doActionZzzAnimationCounter == 70 + slowhasteAdjustment) { spriteRendererReference.sprite = sprites[81]; inv.referenceAudioScript.PlaySFX("Crab Sleeping", transform.position, 0.5f, 1f); }
                        else if (doActionZzzAnimationCounter == 130 + slowhasteAdjustment * 2) { doActionZzzAnimationCounter = 0; }
                        // Sleeping loop: the second sprite and the sleep sound at 70, and a
                        // restart at 130. Like the glitched loop, it never ends on its own.
                        doActionZzzAnimationCounter++;
                    }
                    else if (doActionDancingAnimation == true)
                    {
                        //sprites[130], sprites[131]
                        if (doActionDancingAnimationCounter == 15)
                        {
                            // Each 30-tick beat shows one of four dance sprites, picked at random,
                            // at tick 15. Random.Range(0, 4) gives 0 to 3, mapped to 130, 131, 160
                            // or 161.
                            int totalSpriteTypes = 4;
                            int randomNumber = Random.Range(0, totalSpriteTypes);
                            int finalSpriteNumber = 0;
                            if (randomNumber == 0) { finalSpriteNumber = 130; }
                            else if (randomNumber == 1) { finalSpriteNumber = 131; }
                            else if (randomNumber == 2) { finalSpriteNumber = 160; }
                            else if (randomNumber == 3) { finalSpriteNumber = 161; }

                            spriteRendererReference.sprite = sprites[finalSpriteNumber];
                        }
                        else if (doActionDancingAnimationCounter == 30)
                        {
                            // The end of each beat restarts the 30-tick counter.
                            doActionDancingAnimationCounter = 0;

                            // Every fourth beat, about every 120 ticks, rotateTo is flipped and
                            // doRotate raised, so the dancer turns. On the other beats doRotate is
                            // lowered, so the shared facing step after the chain does not turn the
                            // dancer again.
                            danceRotateCounter++;
                            if (danceRotateCounter >= 4)
                            {
                                doRotate = true;
                                if (rotateTo == 0) { rotateTo = 1; }
                                else { rotateTo = 0; }
                                danceRotateCounter = 0;
                            }
                            else { doRotate = false; }

                            if (danceIdleState == 0)
                            {
                                danceIdleState = 1;
                                // The beat ends on sprite 3 whichever value danceIdleState has.
                                spriteRendererReference.sprite = sprites[3];
                            }
                            else
                            {
                                danceIdleState = 0;
                                spriteRendererReference.sprite = sprites[3];
                            }
                        }
                        doActionDancingAnimationCounter++;
                    }
                    else if (doActionAxeAnimation == true) 
                    { 
                        // The axe swing follows the pickaxe swing's timeline, card speed-up and
                        // low-energy rule. The logging skill tier picks the sprites (15–17,
                        // 265–267, 230–232), and each tree hit raises skill 1, with no
                        // bonus-object exception.
                        int diff = 0;
                        if (inv.CardBonus_IncreasedAxeSpeed >= 1) { diff = -1; inv.addPopUpToList("Axe", 1, true, "Increased Axe Speed.", true, 215, false); }
                        if (doActionAxeAnimationCounter == 0)
                        {
                            // The low-energy roll can skip the wind-up sprite and hotbar refresh,
                            // just as for the pickaxe. The counter still advances at the end of
                            // the branch.
                            if (referencePlayerStats.energy <= 10) { if (ChanceForFatiguedOrExhaustedAnimation()) { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); } }
                            else { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); }
                        }
                        else if (doActionAxeAnimationCounter == 3 + slowhasteAdjustment)
                        {
                            // The frame-3 sound distinguishes an enemy hit from a plain axe swing.
                            if (attackingEnemy)
                            {
                                inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithAxe", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                            else
                            {
                                inv.referenceAudioScript.PlaySFX("Swinging Axe", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                        }
                        else if (doActionAxeAnimationCounter == 5 + slowhasteAdjustment*2 + diff)
                        {
                            // The wind-through sprite by logging tier. It is followed by the
                            // tree-only chop sound and damage calculation.
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[15]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[265]; }
                            else { spriteRendererReference.sprite = sprites[230]; }
                            // Only a tree interaction triggers the chop sound and the damage
                            // calculation. Enemy swings already had their sound at frame 3.
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false)
                            {
                                inv.PlayerClickedOnTreeSFX();
                                CalculateTreeDamageAndDoBreakTreeSFX();
                            }
                        }
                        else if (doActionAxeAnimationCounter == 11 + slowhasteAdjustment*3 + diff*2)
                        {
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[16]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[266]; }
                            else { spriteRendererReference.sprite = sprites[231]; }
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false)
                            {
                                // Applies the damage stored by the calculation at frame 5. The
                                // third argument false marks an ordinary swing.
                                inv.PlayerClickedOnTree(tempHitAmt, tempHitCriticalHit, false);
                                inv.IncreasePlayerSkill(1);
                            }
                            // Enemy hits use PlayerHitEnemy(0) and raise skill 7. NPC hits go
                            // through the same age and name filter as the pickaxe.
                            if (attackingEnemy == true)
                            {
                                inv.PlayerHitEnemy(0);
                                inv.IncreasePlayerSkill(7);
                            }
                            else if (attackingNPC)
                            {
                                NPCStats temp = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();
                                if (temp.age >= 18 && !temp.name.Contains("Munger") &&
                                    !temp.name.Contains("Boo") && !temp.name.Contains("Guma") &&
                                    !temp.name.Contains("Pickle") && !temp.name.Contains("Mr. Mochi") 
                                    && !temp.name.Contains("Baby") && !temp.name.Contains("Toddler") && !temp.name.Contains("Child")) { NPCHitByTool(); }
                            }
                        }
                        else if (doActionAxeAnimationCounter == 17 + slowhasteAdjustment*4 + diff*3)
                        {
                            // The follow-through sprite by logging tier.
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[17]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[267]; }
                            else { spriteRendererReference.sprite = sprites[232]; }
                        }
                        else if (doActionAxeAnimationCounter == 22 + slowhasteAdjustment * 5 + diff * 3)
                        {
                            // Ends the axe swing and returns to sprite 0.
                            doActionAxeAnimation = false;
                            doActionAxeAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionAxeAnimationCounter++;
                    }
                    else if (doActionAxeAnimationSpecial == true)
                    {
                        // The special axe: 0, 12, 16, ending at 34 plus slowhasteAdjustment
                        // multiples, and no card speed-up.
                        if (doActionAxeAnimationCounterSpecial == 0)
                        {
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[15]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[265]; }
                            else { spriteRendererReference.sprite = sprites[230]; }
                            // The special sound plays with the wind-up sprite at frame 0.
                            inv.referenceAudioScript.PlaySFX("Axe Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionAxeAnimationCounterSpecial == 12 + slowhasteAdjustment)
                        {
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[16]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[266]; }
                            else { spriteRendererReference.sprite = sprites[231]; }
                            // When not attacking an enemy, the whole tree side, including the
                            // skill gain, is skipped in gameState 900.
                            if (attackingEnemy == false) { 
                                if(inv.gameState != 900)
                                {
                                    // Damage is rockHitBaseDamage × 10 plus a roll from -5 to 4.
                                    // There is no skill-level bonus, unlike the pickaxe special.
                                    // Example: base 3 and roll -1 give 29.
                                    inv.PlayerClickedOnTree((rockHitBaseDamage * 10) + Random.Range(-5, 5), tempHitCriticalHit, true);
                                    // The tree-side effect spawns 0.2 above specialTempPos, not
                                    // above the tree itself.
                                    GameObject newRockEff = Instantiate(Spawn.Load("Effects/Player/Logging/Logging Special Effect") as GameObject, specialTempPos + new Vector3(0, 0.2f, 0), Quaternion.identity);
                                    inv.IncreasePlayerSkill(1);
                                    // The tornado runs from specialTempPos toward the interaction
                                    // object's position. It starts only if that object still
                                    // exists after the hit.
                                    if (inv.savedInteractionGameObject != null) { LoggingSpecial_Tornado(specialTempPos, inv.savedInteractionGameObject.transform.position); }
                                }
                            }
                            else
                            {
                                // The enemy side hits with PlayerHitEnemy(1). The effect and
                                // tornado use the combat target's position and appear only if it
                                // still exists afterwards.
                                inv.PlayerHitEnemy(1);
                                if (inv.savedInteractionGameObject_Combat != null)
                                {
                                    GameObject newRockEff = (GameObject)Instantiate(Spawn.Load("Effects/Player/Logging/Logging Special Effect"), inv.savedInteractionGameObject_Combat.transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
                                    LoggingSpecial_Tornado(specialTempPos, inv.savedInteractionGameObject_Combat.transform.position);
                                }
                                // Skill 7 is raised for enemy specials whether or not the target
                                // survived.
                                inv.IncreasePlayerSkill(7);
                            }
                        }
                        else if (doActionAxeAnimationCounterSpecial == 16 + slowhasteAdjustment * 2)
                        {
                            // The special's follow-through sprite.
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[17]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[267]; }
                            else { spriteRendererReference.sprite = sprites[232]; }
                        }
                        else if (doActionAxeAnimationCounterSpecial == 34 + slowhasteAdjustment * 3)
                        {
                            // Ends the special axe.
                            doActionAxeAnimationSpecial = false;
                            doActionAxeAnimationCounterSpecial = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionAxeAnimationCounterSpecial++;
                    }
                    else if (doActionAxeAnimationSpecialChopper == true)
                    {
                        // The chopper special is a short swing (0, 3, 8, ending at 12) that acts
                        // on the chopper minigame instead of the world. At frame 3 it takes the
                        // first child of the minigame's section container. If that section's
                        // ChopperType is 4, the game ends with an explosion and a prize and the
                        // character switches to the fatigued animation. Any other type is removed
                        // through DestroyNextSection.
                        if (doActionAxeAnimationCounterSpecialChopper == 0)
                        {
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[15]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[265]; }
                            else { spriteRendererReference.sprite = sprites[230]; }
                            inv.referenceAudioScript.PlaySFX("Axe Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionAxeAnimationCounterSpecialChopper == 3 + slowhasteAdjustment)
                        {
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[16]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[266]; }
                            else { spriteRendererReference.sprite = sprites[231]; }
                            // Zones 0 and 10 use the Chopper2Ref panel, and every other zone uses
                            // ChopperRef. Both sides then run identical logic.
                            if (inv.currentZoneNumber == 0 || inv.currentZoneNumber == 10)
                            {
                                // The panel must hold a ChopperLogic with at least one section
                                // child. GetChild(0) throws when the container is empty.
                                ChopperLogic temp = inv.Chopper2Ref.transform.GetComponentInChildren<ChopperLogic>();
                                if(temp.SectionsRef.transform.GetChild(0).transform.GetComponent<ChopperSectionInfo>().ChopperType == 4)
                                {
                                    GameObject newRockEff = (GameObject)Instantiate(Spawn.Load("Effects/Player/Logging/Logging Special Effect"), temp.SectionsRef.transform.GetChild(0).transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
                                    // The fire explosion and the bomb sound mark the winning
                                    // section. The sound is placed at the character's position,
                                    // not at the section.
                                    Instantiate(inv.FireExplosion, temp.SectionsRef.transform.GetChild(0).transform.position, Quaternion.identity);
                                    inv.referenceAudioScript.PlaySFX("Bomb", gameObject.transform.position, 0.5f, 1f);
                                    // Unity defers Destroy to the end of the frame, so the section
                                    // still counts as child 0 for the rest of this tick.
                                    Destroy(temp.SectionsRef.transform.GetChild(0).gameObject);
                                    // FinishGameEarnPrize is called in the same tick the last
                                    // section is removed.
                                    temp.FinishGameEarnPrize();
                                    // Lowering this flag hands the next tick to the fatigued
                                    // branch, which comes later in the chain, unless a branch
                                    // between them is raised.
                                    doActionAxeAnimationSpecialChopper = false;
                                    doActionFatiguedAnimation = true;
                                    doActionFatiguedAnimationCounter = 0;
                                }
                                else
                                {
                                    GameObject newRockEff = (GameObject)Instantiate(Spawn.Load("Effects/Player/Logging/Logging Special Effect"), temp.SectionsRef.transform.GetChild(0).transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
                                    // Ordinary sections get only the logging effect above them
                                    // before DestroyNextSection removes them.
                                    temp.DestroyNextSection();
                                }
                            }
                            else
                            {
                                // The other zones' chopper panel. The logic is the same as the
                                // Chopper2Ref side above.
                                ChopperLogic temp = inv.ChopperRef.transform.GetComponentInChildren<ChopperLogic>();
                                if (temp.SectionsRef.transform.GetChild(0).transform.GetComponent<ChopperSectionInfo>().ChopperType == 4)
                                {
                                    GameObject newRockEff = (GameObject)Instantiate(Spawn.Load("Effects/Player/Logging/Logging Special Effect"), temp.SectionsRef.transform.GetChild(0).transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
                                    Instantiate(inv.FireExplosion, temp.SectionsRef.transform.GetChild(0).transform.position, Quaternion.identity);
                                    inv.referenceAudioScript.PlaySFX("Bomb", gameObject.transform.position, 0.5f, 1f);
                                    Destroy(temp.SectionsRef.transform.GetChild(0).gameObject);
                                    temp.FinishGameEarnPrize();
                                    doActionAxeAnimationSpecialChopper = false;
                                    doActionFatiguedAnimation = true;
                                    doActionFatiguedAnimationCounter = 0;
                                }
                                else
                                {
                                    GameObject newRockEff = (GameObject)Instantiate(Spawn.Load("Effects/Player/Logging/Logging Special Effect"), temp.SectionsRef.transform.GetChild(0).transform.position + new Vector3(0, 0.2f, 0), Quaternion.identity);
                                    temp.DestroyNextSection();
                                }
                            }
                        }
                        else if (doActionAxeAnimationCounterSpecialChopper == 8 + slowhasteAdjustment * 2)
                        {
                            // The follow-through sprite for the chopper swing.
                            if (inv.loggingSkillLevel < 5) { spriteRendererReference.sprite = sprites[17]; }
                            else if (inv.loggingSkillLevel < 10) { spriteRendererReference.sprite = sprites[267]; }
                            else { spriteRendererReference.sprite = sprites[232]; }
                        }
                        else if (doActionAxeAnimationCounterSpecialChopper == 12 + slowhasteAdjustment * 3)
                        {
                            // Ends the chopper swing when no winning section cut it short.
                            doActionAxeAnimationSpecialChopper = false;
                            doActionAxeAnimationCounterSpecialChopper = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        // Also runs on the tick that switched to the fatigued animation.
                        doActionAxeAnimationCounterSpecialChopper++;
                    }
                    else if (doActionHoeAnimation == true)
                    {
                        // sprites[20], sprites[21], sprites[22]
                        int diff = 0;
                        // The hoe swing runs 0, 8, 12, ending at 20. The card subtracts 2 at the
                        // strike and 3 afterwards, so with the card and slowhasteAdjustment 0 it
                        // runs 0, 6, 9 and ends at 17.
                        if (inv.CardBonus_IncreasedHoeSpeed >= 1) { diff = -1; inv.addPopUpToList("Hoe", 1, true, "Increased Hoe Speed.", true, 215, false); }
                        if (doActionHoeAnimationCounter == 0)
                        {
                            // The low-energy roll decides only whether the wind-up sprite is
                            // drawn. Unlike the pickaxe and axe, no hotbar refresh happens at
                            // frame 0 of the hoe.
                            if (referencePlayerStats.energy <= 10) 
                            { 
                                if (ChanceForFatiguedOrExhaustedAnimation()) 
                                {
                                    // The sprite set is chosen by tilling skill tier: 20–22 below
                                    // 5, 235–237 from 5 to 9, and 240–242 from 10.
                                    if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[20]; }
                                    else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[235]; }
                                    else { spriteRendererReference.sprite = sprites[240]; }
                                } 
                            }
                            else 
                            {
                                if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[20]; }
                                else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[235]; }
                                else { spriteRendererReference.sprite = sprites[240]; }
                            }
                        }
                        else if (doActionHoeAnimationCounter == 8 + slowhasteAdjustment + diff*2)
                        {
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[21]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[236]; }
                            else { spriteRendererReference.sprite = sprites[241]; }
                            // Tilling and the skill 2 gain happen at the strike for non-enemy
                            // swings. Enemy swings hit with PlayerHitEnemy(0) and raise skill 7
                            // instead.
                            if (attackingEnemy == false) { 
                                // Passes untillSoilWithHoe to useHoe and then clears it, so the
                                // request applies to this one swing only.
                                inv.useHoe(false, untillSoilWithHoe);
                                if(untillSoilWithHoe) { untillSoilWithHoe = false; }
                                inv.IncreasePlayerSkill(2);
                            }
                            else 
                            { 
                                inv.PlayerHitEnemy(0);
                                inv.IncreasePlayerSkill(7);
                            }
                        }
                        else if (doActionHoeAnimationCounter == 12 + slowhasteAdjustment*2 + diff*3)
                        {
                            // The follow-through sprite. The hoe sound plays here, after the
                            // strike, and only when no enemy is targeted.
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[22]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[237]; }
                            else { spriteRendererReference.sprite = sprites[242]; }
                            if (attackingEnemy == false) 
                            {
                                inv.referenceAudioScript.PlaySFX("Hoe", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                        }
                        else if (doActionHoeAnimationCounter == 20 + slowhasteAdjustment*3 + diff*3)
                        {
                            // Ends the hoe swing.
                            doActionHoeAnimation = false;
                            doActionHoeAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionHoeAnimationCounter++;
                    }
                    else if (doActionHoeMoundAnimation == true)
                    {
                        // sprites[20], sprites[21], sprites[22]
                        if (doActionHoeMoundAnimationCounter == 0)
                        {
                            // The mound swing has the hoe's shape without the card speed-up (0, 8,
                            // 12, ending at 20). At frame 8 the damage is calculated and applied
                            // in the same tick. The pickaxe and axe split these across two
                            // checkpoints.
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation()) 
                                {
                                    if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[20]; }
                                    else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[235]; }
                                    else { spriteRendererReference.sprite = sprites[240]; }
                                }
                            }
                            else 
                            {
                                if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[20]; }
                                else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[235]; }
                                else { spriteRendererReference.sprite = sprites[240]; }
                            }
                        }
                        else if (doActionHoeMoundAnimationCounter == 8 + slowhasteAdjustment)
                        {
                            // The strike sprite by tilling tier.
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[21]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[236]; }
                            else { spriteRendererReference.sprite = sprites[241]; }
                            // Only a mound interaction that is not an enemy attack is damaged. The
                            // calculation runs first so PlayerClickedOnMound receives this swing's
                            // tempHitAmt and tempHitCriticalHit.
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false) { 
                                CalculateMoundDamageAndDoBreakMoundSFX();
                                inv.PlayerClickedOnMound(tempHitAmt, tempHitCriticalHit, false);
                                inv.IncreasePlayerSkill(2);
                            }
                            // Enemy and NPC handling is the same as for the other tools. The NPC
                            // must pass the age and name filter.
                            if (attackingEnemy == true)
                            {
                                inv.PlayerHitEnemy(0);
                                inv.IncreasePlayerSkill(7);
                            }
                            else if (attackingNPC)
                            {
                                NPCStats temp = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();
                                if (temp.age >= 18 && !temp.name.Contains("Munger") &&
                                    !temp.name.Contains("Boo") && !temp.name.Contains("Guma") &&
                                    !temp.name.Contains("Pickle") && !temp.name.Contains("Mr. Mochi") && !temp.name.Contains("Baby") && !temp.name.Contains("Toddler")
                                    && !temp.name.Contains("Child")) 
                                { NPCHitByTool(); }
                            }
                        }
                        else if (doActionHoeMoundAnimationCounter == 12 + slowhasteAdjustment*2)
                        {
                            // The follow-through sprite by tier.
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[22]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[237]; }
                            else { spriteRendererReference.sprite = sprites[242]; }
                            // The sound depends on whether an interaction object is set: the mound
                            // sound at half pitch, otherwise the plain swing sound.
                            if (inv.savedInteractionGameObject != null) 
                            { 
                                inv.referenceAudioScript.PlaySFX("Hoe Mound", Vector3.zero, 0.5f, 0.5f);
                            }
                            else 
                            { 
                                inv.referenceAudioScript.PlaySFX("Swinging Pickaxe", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                        }
                        else if (doActionHoeMoundAnimationCounter == 20 + slowhasteAdjustment*3)
                        {
                            // Ends the mound swing.
                            doActionHoeMoundAnimation = false;
                            doActionHoeMoundAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionHoeMoundAnimationCounter++;
                    }
                    else if (doActionHoeAnimationSpecial == true)
                    {
                        // The special hoe: 0, 12, 16, ending at 34, with its special sound at
                        // frame 0.
                        if (doActionHoeAnimationCounterSpecial == 0)
                        {
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[20]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[235]; }
                            else { spriteRendererReference.sprite = sprites[240]; }

                            inv.referenceAudioScript.PlaySFX("Hoe Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionHoeAnimationCounterSpecial == 12 + slowhasteAdjustment)
                        {
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[21]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[236]; }
                            else { spriteRendererReference.sprite = sprites[241]; }
                            // The non-enemy side hits the mound with rockHitBaseDamage × 10 plus a
                            // roll from -5 to 4, with the critical flag forced true, then calls
                            // useHoe with its first argument true and raises skill 2.
                            if (attackingEnemy == false) 
                            { 
                                inv.PlayerClickedOnMound((rockHitBaseDamage * 10) + Random.Range(-5, 5), true, true);
                                inv.useHoe(true, false); 
                                inv.IncreasePlayerSkill(2); 
                            }
                            else 
                            { 
                                // The enemy side hits with PlayerHitEnemy(1) and spawns the hoe
                                // click effect on the target if it still exists.
                                inv.PlayerHitEnemy(1);
                                if (inv.savedInteractionGameObject_Combat != null) { Instantiate(inv.hoeClickEffectPrefab, inv.savedInteractionGameObject_Combat.transform.position, Quaternion.identity); }
                                inv.IncreasePlayerSkill(7); 
                            }
                        }
                        else if (doActionHoeAnimationCounterSpecial == 16 + slowhasteAdjustment * 2)
                        {
                            // The follow-through sprite. The hoe sound plays only for non-enemy
                            // specials.
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[22]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[237]; }
                            else { spriteRendererReference.sprite = sprites[242]; }
                            if (attackingEnemy == false) 
                            { 
                                inv.referenceAudioScript.PlaySFX("Hoe", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                        }
                        else if (doActionHoeAnimationCounterSpecial == 34 + slowhasteAdjustment * 3)
                        {
                            // Ends the special hoe.
                            doActionHoeAnimationSpecial = false;
                            doActionHoeAnimationCounterSpecial = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionHoeAnimationCounterSpecial++;
                    }
                    else if (doActionHoeMoundAnimationSpecial == true)
                    {
                        // The special mound swing has the same timeline as the special hoe, with
                        // its own sound at frame 0.
                        if (doActionHoeMoundAnimationCounterSpecial == 0)
                        {
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[20]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[235]; }
                            else { spriteRendererReference.sprite = sprites[240]; }

                            inv.referenceAudioScript.PlaySFX("Hoe Mound Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionHoeMoundAnimationCounterSpecial == 12 + slowhasteAdjustment)
                        {
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[21]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[236]; }
                            else { spriteRendererReference.sprite = sprites[241]; }

                            Debug.Log("Mound Special 2");
                            // Unlike the other specials, this hit has no attackingEnemy test. The
                            // mound hit, the click effect at specialTempPos and the skill 2 gain
                            // happen on every special mound swing.
                            inv.PlayerClickedOnMound((rockHitBaseDamage * 10) + Random.Range(-5, 5), true, true);
                            Instantiate(inv.hoeClickEffectPrefab, specialTempPos, Quaternion.identity);
                            inv.IncreasePlayerSkill(2);
                        }
                        else if (doActionHoeMoundAnimationCounterSpecial == 16 + slowhasteAdjustment * 2)
                        {
                            // The follow-through sprite.
                            if (inv.tillingSkillLevel < 5) { spriteRendererReference.sprite = sprites[22]; }
                            else if (inv.tillingSkillLevel < 10) { spriteRendererReference.sprite = sprites[237]; }
                            else { spriteRendererReference.sprite = sprites[242]; }
                        }
                        else if (doActionHoeMoundAnimationCounterSpecial == 34 + slowhasteAdjustment * 3)
                        {
                            // Ends the special mound swing.
                            doActionHoeMoundAnimationSpecial = false;
                            doActionHoeMoundAnimationCounterSpecial = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionHoeMoundAnimationCounterSpecial++;
                    }
                    else if (doActionScytheAnimation == true)
                    {
                        // sprites[30], sprites[31], sprites[32]
                        int diff = 0;
                        // The scythe swing runs 0, 8, 12, ending at 20, with the same card
                        // trimming as the hoe. The sound plays at frame 0 rather than at a later
                        // checkpoint.
                        if (inv.CardBonus_IncreasedScytheSpeed >= 1) { diff = -1; inv.addPopUpToList("Scythe", 1, true, "Increased Scythe Speed.", true, 215, false); }
                        if (doActionScytheAnimationCounter == 0)
                        {
                            // Under the low-energy rule, a failed roll skips both the wind-up
                            // sprite and the frame-0 sound.
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    // Scythe tier sprites are 30–32, 255–257 and 260–262.
                                    if (inv.scytheSkillLevel < 5) { spriteRendererReference.sprite = sprites[30]; }
                                    else if (inv.scytheSkillLevel < 10) { spriteRendererReference.sprite = sprites[255]; }
                                    else { spriteRendererReference.sprite = sprites[260]; }

                                    // The frame-0 sound picks between three cases. PlayScytheSFX
                                    // plays when an interaction object exists. The plain swing
                                    // sound plays with no object. The enemy-hit sound plays for
                                    // enemies.
                                    if (attackingEnemy == false)
                                    {
                                        if (inv.savedInteractionGameObject != null) { if (attackingEnemy == false) { PlayScytheSFX(); } }
                                        else { inv.referenceAudioScript.PlaySFX("Swinging Pickaxe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                                    }
                                    else { inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithScythe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                                }
                            }
                            else
                            {
                                if (inv.scytheSkillLevel < 5) { spriteRendererReference.sprite = sprites[30]; }
                                else if (inv.scytheSkillLevel < 10) { spriteRendererReference.sprite = sprites[255]; }
                                else { spriteRendererReference.sprite = sprites[260]; }

                                if (attackingEnemy == false)
                                {
                                    if (inv.savedInteractionGameObject != null) { if (attackingEnemy == false) { PlayScytheSFX(); } }
                                    else { inv.referenceAudioScript.PlaySFX("Swinging Pickaxe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                                }
                                else { inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithScythe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                            }
                        }
                        else if (doActionScytheAnimationCounter == 8 + slowhasteAdjustment + diff*2)
                        {
                            // The strike sprite by scythe tier.
                            if (inv.scytheSkillLevel < 5) { spriteRendererReference.sprite = sprites[31]; }
                            else if (inv.scytheSkillLevel < 10) { spriteRendererReference.sprite = sprites[256]; }
                            else { spriteRendererReference.sprite = sprites[261]; }
                            // The weed is cut with a fixed value of 10, and skill 4 is raised, for
                            // non-enemy swings on a saved interaction object.
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false)
                            {
                                inv.PlayerClickedOnWeed(10);
                                inv.IncreasePlayerSkill(4);
                            }
                            // Enemy and NPC handling as for the other tools. The NPC filter checks
                            // age and name fragments.
                            if (attackingEnemy == true)
                            {
                                inv.PlayerHitEnemy(0);
                                inv.IncreasePlayerSkill(7);
                            }
                            else if (attackingNPC)
                            {
                                NPCStats temp = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();
                                if (temp.age >= 18 && !temp.name.Contains("Munger") &&
                                    !temp.name.Contains("Boo") && !temp.name.Contains("Guma") &&
                                    !temp.name.Contains("Pickle") && !temp.name.Contains("Mr. Mochi") && !temp.name.Contains("Baby") && !temp.name.Contains("Toddler")
                                    && !temp.name.Contains("Child")) { NPCHitByTool(); }
                            }
                        }
                        else if (doActionScytheAnimationCounter == 12 + slowhasteAdjustment*2 + diff*3)
                        {
                            // The follow-through sprite.
                            if (inv.scytheSkillLevel < 5) { spriteRendererReference.sprite = sprites[32]; }
                            else if (inv.scytheSkillLevel < 10) { spriteRendererReference.sprite = sprites[257]; }
                            else { spriteRendererReference.sprite = sprites[262]; }
                        }
                        else if (doActionScytheAnimationCounter == 20 + slowhasteAdjustment * 3 + diff*3)
                        {
                            // Ends the scythe swing.
                            doActionScytheAnimation = false;
                            doActionScytheAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionScytheAnimationCounter++;
                    }
                    else if (doActionScytheAnimationSpecial == true)
                    {
                        // The special scythe: 0, 12, 16, ending at 34, with its sound at frame 0.
                        if (doActionScytheAnimationCounterSpecial == 0)
                        {
                            if (inv.scytheSkillLevel < 5) { spriteRendererReference.sprite = sprites[30]; }
                            else if (inv.scytheSkillLevel < 10) { spriteRendererReference.sprite = sprites[255]; }
                            else { spriteRendererReference.sprite = sprites[260]; }
                            inv.referenceAudioScript.PlaySFX("Scythe Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionScytheAnimationCounterSpecial == 12 + slowhasteAdjustment)
                        {
                            if (inv.scytheSkillLevel < 5) { spriteRendererReference.sprite = sprites[31]; }
                            else if (inv.scytheSkillLevel < 10) { spriteRendererReference.sprite = sprites[256]; }
                            else { spriteRendererReference.sprite = sprites[261]; }
                            if (attackingEnemy == false) 
                            { 
                                // Damage uses a wider roll than the other specials:
                                // Random.Range(-10, 11) gives -10 to 10, added to
                                // rockHitBaseDamage × 10. Example: base 2 and roll -10 give 10.
                                inv.PlayerClickedOnWeedSpecial((rockHitBaseDamage * 10) + Random.Range(-10, 11));
                                inv.IncreasePlayerSkill(4); 
                            }
                            else 
                            { 
                                // Enemy specials hit with PlayerHitEnemy(1) and spawn the sparkle
                                // effect 0.3 above the target if it still exists.
                                inv.PlayerHitEnemy(1);
                                if (inv.savedInteractionGameObject_Combat != null) { Instantiate(inv.sparkleEffectPrefab, inv.savedInteractionGameObject_Combat.transform.position + new Vector3(0, 0.3f, 0), Quaternion.identity); }
                                inv.IncreasePlayerSkill(7);
                            }
                        }
                        else if (doActionScytheAnimationCounterSpecial == 16 + slowhasteAdjustment * 2)
                        {
                            // The follow-through sprite.
                            if (inv.scytheSkillLevel < 5) { spriteRendererReference.sprite = sprites[32]; }
                            else if (inv.scytheSkillLevel < 10) { spriteRendererReference.sprite = sprites[257]; }
                            else { spriteRendererReference.sprite = sprites[262]; }
                        }
                        else if (doActionScytheAnimationCounterSpecial == 34 + slowhasteAdjustment * 3)
                        {
                            // Ends the special scythe.
                            doActionScytheAnimationSpecial = false;
                            doActionScytheAnimationCounterSpecial = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionScytheAnimationCounterSpecial++;
                    }
                    else if (doActionWateringCanAnimation == true)
                    {
                        // sprites[25], sprites[26], sprites[27]
                        int diff = 0;
                        // Watering runs 0, 7, 14, ending at 31, and the water is applied at frame
                        // 7. With the card and slowhasteAdjustment 0 it becomes 0, 5, 11, ending
                        // at 28.
                        if (inv.CardBonus_IncreasedWateringCanSpeed >= 1) { diff = -1; inv.addPopUpToList("Watering Can", 1, true, "Increased Watering Can Speed.", true, 215, false); }
                        if (doActionWateringCanAnimationCounter == 0)
                        {
                            // The low-energy roll only gates the tilt sprite. There is no hotbar
                            // refresh at frame 0.
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    // Watering can tier sprites are 25–27, 245–247 and 250–252.
                                    if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[25]; }
                                    else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[245]; }
                                    else { spriteRendererReference.sprite = sprites[250]; }
                                }
                            }
                            else
                            {
                                if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[25]; }
                                else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[245]; }
                                else { spriteRendererReference.sprite = sprites[250]; }
                            }

                        }
                        else if (doActionWateringCanAnimationCounter == 7 + slowhasteAdjustment + diff*2)
                        {
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[26]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[246]; }
                            else { spriteRendererReference.sprite = sprites[251]; }
                            // The argument false marks an ordinary pour. The special pour passes
                            // true.
                            inv.useWateringCan(false);
                        }
                        else if (doActionWateringCanAnimationCounter == 14 + slowhasteAdjustment*2 + diff*3)
                        {
                            // The can is held on its last sprite until the end checkpoint, 17
                            // ticks later with no card.
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[27]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[247]; }
                            else { spriteRendererReference.sprite = sprites[252]; }
                        }
                        else if (doActionWateringCanAnimationCounter == 31 + slowhasteAdjustment*3 + diff*3)
                        {
                            // Ends the pour.
                            doActionWateringCanAnimation = false;
                            doActionWateringCanAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionWateringCanAnimationCounter++;
                    }
                    else if (doActionWateringCanAnimation2 == true)
                    {
                        // sprites[25], sprites[26], sprites[27]
                        int diff = 0;
                        // The second watering variant has the same timeline and card rule, but
                        // frame 7 only plays the empty-can sound and applies no water.
                        if (inv.CardBonus_IncreasedWateringCanSpeed >= 1) { diff = -1; inv.addPopUpToList("Watering Can", 1, true, "Increased Watering Can Speed.", true, 215, false); }
                        if (doActionWateringCanAnimation2Counter == 0)
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[25]; }
                                    else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[245]; }
                                    else { spriteRendererReference.sprite = sprites[250]; }
                                }
                            }
                            else
                            {
                                if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[25]; }
                                else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[245]; }
                                else { spriteRendererReference.sprite = sprites[250]; }
                            }
                        }
                        else if (doActionWateringCanAnimation2Counter == 7 + slowhasteAdjustment + diff*2)
                        {
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[26]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[246]; }
                            else { spriteRendererReference.sprite = sprites[251]; }
                            // This replaces the useWateringCan call of the first variant.
                            inv.referenceAudioScript.PlaySFX("Watering Can Is Empty", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionWateringCanAnimation2Counter == 14 + slowhasteAdjustment * 2 + diff * 3)
                        {
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[27]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[247]; }
                            else { spriteRendererReference.sprite = sprites[252]; }
                        }
                        else if (doActionWateringCanAnimation2Counter == 31 + slowhasteAdjustment * 3 + diff * 3)
                        {
                            // Ends the empty-can animation.
                            doActionWateringCanAnimation2 = false;
                            doActionWateringCanAnimation2Counter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionWateringCanAnimation2Counter++;
                    }
                    else if (doActionWateringCanAnimationSpecial == true)
                    {
                        // The special pour runs 0, 24, 32, ending at 68, with no low-energy check
                        // and no card speed-up.
                        if (doActionWateringCanAnimationCounterSpecial == 0)
                        {
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[25]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[245]; }
                            else { spriteRendererReference.sprite = sprites[250]; }
                            inv.referenceAudioScript.PlaySFX("Watering Can Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionWateringCanAnimationCounterSpecial == 24 + slowhasteAdjustment)
                        {
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[26]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[246]; }
                            else { spriteRendererReference.sprite = sprites[251]; }
                            // The special pour is applied at frame 24.
                            inv.useWateringCan(true);
                        }
                        else if (doActionWateringCanAnimationCounterSpecial == 32 + slowhasteAdjustment * 2)
                        {
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[27]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[247]; }
                            else { spriteRendererReference.sprite = sprites[252]; }
                        }
                        else if (doActionWateringCanAnimationCounterSpecial == 68 + slowhasteAdjustment * 3)
                        {
                            // Ends the special pour.
                            doActionWateringCanAnimationSpecial = false;
                            doActionWateringCanAnimationCounterSpecial = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionWateringCanAnimationCounterSpecial++;
                    }
                    else if (doActionWateringCanRefillAnimation == true)
                    {
                        // sprites[25], sprites[26], sprites[27]
                        if (doActionWateringCanRefillAnimationCounter == 0) 
                        {
                            // The refill plays the can sprites in reverse (27, 26, 25) over 240
                            // ticks plus adjustments. The fill sound starts at frame 0.
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[27]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[247]; }
                            else { spriteRendererReference.sprite = sprites[252]; }
                            inv.referenceAudioScript.PlaySFX("Fill Watering Can", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionWateringCanRefillAnimationCounter == 144 + slowhasteAdjustment)
                        {
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[26]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[246]; }
                            else { spriteRendererReference.sprite = sprites[251]; }
                            // At frame 144, useWateringCan is called with false, the same argument
                            // as an ordinary pour.
                            inv.useWateringCan(false);
                        }
                        else if (doActionWateringCanRefillAnimationCounter == 216 + slowhasteAdjustment*2)
                        {
                            // The last sprite is held until the end at 240.
                            if (inv.wateringCanSkillLevel < 5) { spriteRendererReference.sprite = sprites[25]; }
                            else if (inv.wateringCanSkillLevel < 10) { spriteRendererReference.sprite = sprites[245]; }
                            else { spriteRendererReference.sprite = sprites[250]; }
                        }
                        else if (doActionWateringCanRefillAnimationCounter == 240 + slowhasteAdjustment*3)
                        {
                            // The ending sound, the refill popup and the skill 3 gain all come at
                            // the final checkpoint.
                            doActionWateringCanRefillAnimation = false;
                            doActionWateringCanRefillAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                            inv.referenceAudioScript.PlaySFX("Fill Watering Can Ending", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            inv.addPopUpToList("Watering Can", 0, true, "Refilled Watering Can.", false, 215, false);
                            inv.IncreasePlayerSkill(3); 
                        }
                        doActionWateringCanRefillAnimationCounter++;
                    }
                    else if (doActionSwingFishingRodAnimation == true) 
                    { 
                        // sprites[70], sprites[71], sprites[72], sprites[73]
                        if (doActionSwingFishingRodAnimationCounter == 0)
                        {
                            // Swinging the fishing rod follows the axe timeline and sounds, with
                            // sprites 71–73. It calls the tree damage calculation and the tree
                            // hit, and raises no skill for a tree hit.
                            if (referencePlayerStats.energy <= 10) 
                            { 
                                if (ChanceForFatiguedOrExhaustedAnimation()) 
                                { 
                                    spriteRendererReference.sprite = sprites[0];
                                    inv.updateHotbarInfo();
                                } 
                            }
                            else 
                            { 
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                        }
                        else if (doActionSwingFishingRodAnimationCounter == 3 + slowhasteAdjustment)
                        {
                            // The same frame-3 sound choice as the axe: the enemy-hit sound or the
                            // plain swing.
                            if (attackingEnemy) { inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithAxe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                            else { inv.referenceAudioScript.PlaySFX("Swinging Axe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                        }
                        else if (doActionSwingFishingRodAnimationCounter == 5 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[71];
                            // The tree damage calculation runs only for a non-enemy swing on a
                            // saved interaction object.
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false) { CalculateTreeDamageAndDoBreakTreeSFX(); }
                        }
                        else if (doActionSwingFishingRodAnimationCounter == 11 + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[72];
                            // Applies the tree hit with the values from frame 5. Enemy and NPC
                            // handling follow.
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false) { inv.PlayerClickedOnTree(tempHitAmt, tempHitCriticalHit, false); }
                            if (attackingEnemy == true)
                            {
                                inv.PlayerHitEnemy(0);
                                inv.IncreasePlayerSkill(7);
                            }
                            else if (attackingNPC)
                            {
                                // The NPC filter needs an NPCStats component on the combat target.
                                NPCStats temp = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();
                                if (temp.age >= 18 && !temp.name.Contains("Munger") &&
                                    !temp.name.Contains("Boo") && !temp.name.Contains("Guma") &&
                                    !temp.name.Contains("Pickle") && !temp.name.Contains("Mr. Mochi") 
                                    && !temp.name.Contains("Baby") && !temp.name.Contains("Toddler") && !temp.name.Contains("Child")) { NPCHitByTool(); }
                            }
                        }
                        else if (doActionSwingFishingRodAnimationCounter == 17 + slowhasteAdjustment * 4)
                        {
                            // The follow-through sprite.
                            spriteRendererReference.sprite = sprites[73];
                        }
                        else if (doActionSwingFishingRodAnimationCounter == 22 + slowhasteAdjustment * 5)
                        {
                            // Ends the rod swing.
                            doActionSwingFishingRodAnimation = false;
                            doActionSwingFishingRodAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionSwingFishingRodAnimationCounter++;
                    }
                    else if (doActionSwingTorchAnimation == true)
                    {
                        // sprites[105], sprites[106], sprites[107], sprites[108]
                        if (doActionSwingTorchAnimationCounter == 0)
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                // The torch swing follows the axe timeline with sprites 106–108.
                                // It also moves the player's child at index 2 along the swing.
                                if (ChanceForFatiguedOrExhaustedAnimation()) { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); }
                            }
                            else { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); }

                            // That child is placed on a circle of radius mag around the player in
                            // the x–z plane, at angle rotation degrees, with the height in y.
                            // Example: rotation 0 gives (0.893, 1.442, 0), and rotation 90 gives
                            // about (0, 1.442, 0.893).
                            float mag = 0.893f;
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 1.442f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                        }
                        else if (doActionSwingTorchAnimationCounter == 3 + slowhasteAdjustment)
                        {
                            // The frame-3 sound is the torch enemy-hit sound or the plain swing
                            // sound.
                            if (attackingEnemy) { inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithTorch", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                            else { inv.referenceAudioScript.PlaySFX("Swinging Axe", new Vector3(0f, 0f, 0f), 0.5f, 1f); }
                        }
                        else if (doActionSwingTorchAnimationCounter == 5 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[106];

                            float mag = 0.86f;
                            // Mid-swing the x component is negated, mirroring the child to the
                            // other side of the player. It is raised to 1.8 on a slightly smaller
                            // radius of 0.86.
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * -(Mathf.Cos(Mathf.Deg2Rad * rotation)), 1.8f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                            // The tree damage calculation runs for non-enemy swings.
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false) { CalculateTreeDamageAndDoBreakTreeSFX(); }
                        }
                        else if (doActionSwingTorchAnimationCounter == 11 + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[107];

                            float mag = 0.893f;
                            // The strike frame drops the child to 0.35 on the unmirrored side.
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 0.35f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));

                            // Tree, enemy and NPC hits as for the fishing rod swing.
                            if (inv.savedInteractionGameObject != null && attackingEnemy == false) { inv.PlayerClickedOnTree(tempHitAmt, tempHitCriticalHit, false); }
                            if (attackingEnemy == true)
                            {
                                inv.PlayerHitEnemy(0);
                                inv.IncreasePlayerSkill(7);
                            }
                            else if (attackingNPC)
                            {
                                // The NPC filter is the same as the other tools.
                                NPCStats temp = inv.savedInteractionGameObject_Combat.GetComponent<NPCStats>();
                                if (temp.age >= 18 && !temp.name.Contains("Munger") &&
                                    !temp.name.Contains("Boo") && !temp.name.Contains("Guma") &&
                                    !temp.name.Contains("Pickle") && !temp.name.Contains("Mr. Mochi") 
                                    && !temp.name.Contains("Baby") && !temp.name.Contains("Toddler") && !temp.name.Contains("Child")) { NPCHitByTool(); }
                            }
                        }
                        else if (doActionSwingTorchAnimationCounter == 17 + slowhasteAdjustment*4)
                        {
                            spriteRendererReference.sprite = sprites[108];

                            float mag = 0.893f;
                            // The follow-through keeps the child low.
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 0.35f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                        }
                        else if (doActionSwingTorchAnimationCounter == 22 + slowhasteAdjustment*5)
                        {
                            // The end restores sprite 0 and returns the child to the resting
                            // height of 1.442.
                            doActionSwingTorchAnimation = false;
                            doActionSwingTorchAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();

                            float mag = 0.893f;
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 1.442f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                        }
                        doActionSwingTorchAnimationCounter++;
                    }
                    else if (doActionSwingTorchAnimationSpecial == true)
                    {
                        // sprites[105], sprites[106], sprites[107], sprites[108]
                        if (doActionSwingTorchAnimationCounterSpecial == 0)
                        {
                            // The special torch swing starts directly on the raised, mirrored
                            // frame and reuses the scythe special sound. It runs 0, 12, 16, ending
                            // at 34.
                            spriteRendererReference.sprite = sprites[106];
                            inv.referenceAudioScript.PlaySFX("Scythe Special", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            float mag = 0.86f;
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * -(Mathf.Cos(Mathf.Deg2Rad * rotation)), 1.8f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                        }
                        else if (doActionSwingTorchAnimationCounterSpecial == 12 + slowhasteAdjustment)
                        {
                            // At the strike the child drops to 0.35.
                            spriteRendererReference.sprite = sprites[107];
                            float mag = 0.893f;
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 0.35f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));

                            if (attackingEnemy == false)
                            { 
                                // The non-enemy side hits the tree with rockHitBaseDamage × 10
                                // plus a roll from -5 to 4. It raises no skill.
                                inv.PlayerClickedOnTree((rockHitBaseDamage * 10) + Random.Range(-5, 5), tempHitCriticalHit, true);
                            }
                            else
                            {
                                // The target is set Burning before PlayerHitEnemy(1), and the fire
                                // explosion spawns 0.3 above it only if it still exists
                                // afterwards. The combat target must carry enemyStats.
                                if (inv.savedInteractionGameObject_Combat != null)
                                {
                                    inv.savedInteractionGameObject_Combat.GetComponent<enemyStats>().CauseStatusEffect("Burning");
                                }
                                inv.PlayerHitEnemy(1);
                                if (inv.savedInteractionGameObject_Combat != null) { Instantiate(inv.FireExplosion, inv.savedInteractionGameObject_Combat.transform.position + new Vector3(0, 0.3f, 0), Quaternion.identity); }
                                inv.IncreasePlayerSkill(7); 
                            }
                        }
                        else if (doActionSwingTorchAnimationCounterSpecial == 16 + slowhasteAdjustment*2)
                        {
                            // The follow-through frame keeps the child low.
                            spriteRendererReference.sprite = sprites[108];
                            float mag = 0.893f;
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 0.35f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                        }
                        else if (doActionSwingTorchAnimationCounterSpecial == 34 + slowhasteAdjustment*3)
                        {
                            // The end restores sprite 0 and the resting height of the child.
                            doActionSwingTorchAnimationSpecial = false;
                            doActionSwingTorchAnimationCounterSpecial = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                            float mag = 0.893f;
                            inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 1.442f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                        }
                        doActionSwingTorchAnimationCounterSpecial++;
                    }
                    else if (doActionSowingSeedsAnimation == true)
                    {
                        // Sowing runs 0, 17, ending at 34. The hotbar refresh at frame 0 happens
                        // even when the low-energy roll skips the sprite.
                        if (doActionSowingSeedsAnimationCounter == 0) 
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[35];
                                }
                            }
                            else { spriteRendererReference.sprite = sprites[35]; }
                            inv.updateHotbarInfo();
                        }
                        else if (doActionSowingSeedsAnimationCounter == 17 + slowhasteAdjustment)
                        {
                            // Skill 9 is raised at the midpoint, on the same tick the second
                            // sprite shows.
                            spriteRendererReference.sprite = sprites[36];
                            inv.IncreasePlayerSkill(9);
                        }
                        else if (doActionSowingSeedsAnimationCounter == 34 + slowhasteAdjustment*2)
                        {
                            // Ends the sowing animation.
                            doActionSowingSeedsAnimation = false;
                            doActionSowingSeedsAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionSowingSeedsAnimationCounter++;
                    }
                    else if (doJumpingFallingAnimation == true)
                    {
                        // A falling jump has no timeline. The default sprite is restored and the
                        // flag lowered in the same tick.
                        SetDefaultSprite();
                        doJumpingFallingAnimation = false;
                    }
                    else if (doJumpingAnimation == true)
                    {
                        // sprites[40]
                        if (doJumpingAnimationCounter == 0)
                        {
                            // The jump pose is picked with the mount checked first: mounted with
                            // lantern gives 149, mounted 150, lantern 104, otherwise 40. It is
                            // held for 20 ticks plus slowhasteAdjustment.
                            if(inv.mountedPet && inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[149]; }
                            else if (inv.mountedPet) { spriteRendererReference.sprite = sprites[150]; }
                            else if(inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[104]; }
                            else { spriteRendererReference.sprite = sprites[40]; }
                        }
                        else if (doJumpingAnimationCounter == 20 + slowhasteAdjustment)
                        {
                            doJumpingAnimation = false;
                            doJumpingAnimationCounter = 0;
                            // Ends through SetDefaultSprite, so mounted and lantern poses are not
                            // forced back to sprite 0.
                            SetDefaultSprite();
                        }
                        doJumpingAnimationCounter++;
                    }
                    else if (doActionPlantingSaplingAnimation == true)
                    {
                        // Planting a sapling has the sowing shape: sprite 50 at 0, sprite 51 and
                        // skill 9 at 16, ending at 32.
                        if (doActionPlantingSaplingAnimationCounter == 0)
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[50];
                                }
                            }
                            else { spriteRendererReference.sprite = sprites[50]; }
                            inv.updateHotbarInfo();
                        }
                        else if (doActionPlantingSaplingAnimationCounter == 16 + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[51];
                            inv.IncreasePlayerSkill(9);
                        }
                        else if (doActionPlantingSaplingAnimationCounter == 32 + slowhasteAdjustment*2)
                        {
                            // Ends the planting animation.
                            doActionPlantingSaplingAnimation = false;
                            doActionPlantingSaplingAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionPlantingSaplingAnimationCounter++;
                    }
                    else if (doActionBugNetAnimation == true)
                    {
                        // sprites[150], sprites[151], sprites[152]
                        if (doActionBugNetAnimationCounter == 0)
                        {
                            // The bug net runs 0, a swing sound at 3, sprites 150–152 at 5, 11 and
                            // 17, and ends at 35. The hotbar is refreshed at frame 0 whatever the
                            // low-energy roll gives.
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[0];
                                    inv.updateHotbarInfo();
                                }
                            }
                            else { spriteRendererReference.sprite = sprites[0]; inv.updateHotbarInfo(); }
                            inv.updateHotbarInfo();
                        }
                        else if (doActionBugNetAnimationCounter == 3 + slowhasteAdjustment)
                        {
                            inv.referenceAudioScript.PlaySFX("Swinging Axe", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionBugNetAnimationCounter == 5 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[150];
                            // Frame 5 reuses the tree click sound for the net's swing.
                            inv.PlayerClickedOnTreeSFX();
                        }
                        else if (doActionBugNetAnimationCounter == 11 + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[151];
                        }
                        else if (doActionBugNetAnimationCounter == 17 + slowhasteAdjustment*4)
                        {
                            spriteRendererReference.sprite = sprites[152];
                            // The catch happens at frame 17, and only if a bug reference is still
                            // set.
                            if (inv.bugToCollectReference != null)
                            {
                                inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                                // The item name comes from the Butterfly component's name, which
                                // in Unity is its GameObject's name. The bug's parent object is
                                // destroyed and the reference cleared, so a later swing cannot
                                // collect the same bug again.
                                inv.AddItemToInventory(inv.bugToCollectReference.GetComponent<Butterfly>().name, 1);
                                Destroy(inv.bugToCollectReference.transform.parent.gameObject);
                                inv.bugToCollectReference = null;
                            }
                        }
                        else if (doActionBugNetAnimationCounter == 35 + slowhasteAdjustment*5)
                        {
                            doActionBugNetAnimation = false;
                            doActionBugNetAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionBugNetAnimationCounter++;
                    }
                    else if (doActionPickingUpAnimation == true)
                    {
                        // This is the pull-out minigame. shakingMultiplier grows by 0.01 every
                        // tick, so the vegetable's jitter widens the longer the pull lasts. It is
                        // reset to 1.5 at frame 0. Example: 50 ticks later it is 2.0, giving a
                        // jitter of up to ±0.01 units.
                        shakingMultiplier += 0.01f;
                        // During frames 0–15, even ticks jitter the player (up to 0.005 sideways
                        // and down) and the vegetable sideways. Odd ticks snap the player back and
                        // lift the vegetable to 0.33 × numberOfLoops / maxNumberOfLoops. Example:
                        // 10 loops of 20 lifts it to 0.165.
                        if (doActionPickingUpAnimationCounter >= 0 && doActionPickingUpAnimationCounter <= 15) 
                        {
                            if (doActionPickingUpAnimationCounter % 2 == 0) 
                            {
                                float diff = 0.005f;
                                // Float Random.Range includes both ends, so the player's vertical
                                // jitter lies between -0.005 and 0 and never raises the sprite.
                                transform.localPosition += new Vector3(Random.Range(-diff, diff), Random.Range(-diff, 0), 0); 
                                if (inv.vegetableToHarvestReference != null)
                                {
                                    float diff2 = 0.005f * shakingMultiplier;
                                    inv.vegetableToHarvestReference.transform.localPosition += new Vector3(Random.Range(-diff2, diff2), 0, 0);
                                }
                            }
                            else 
                            { 
                                transform.localPosition = new Vector3(0, 0, 0); 
                                if (inv.vegetableToHarvestReference != null) 
                                {
                                    float diff = (0.33f) * ((float)numberOfLoops / (float)maxNumberOfLoops);
                                    inv.vegetableToHarvestReference.transform.localPosition = new Vector3(0, diff, 0); 
                                }
                            }
                            
                            // Holding the left mouse button, or a smart pull-out, keeps the pull
                            // going. On reaching 15 the counter rewinds to 13 or 14 and
                            // numberOfLoops grows. After the increment at the end of the branch,
                            // each extra loop costs one or two ticks. Rewinds stop once
                            // numberOfLoops exceeds maxNumberOfLoops.
                            if (numberOfLoops <= maxNumberOfLoops)
                            {
                                if (Mouse.current.leftButton.IsPressed() || inv.YouUsedSmartPullOut == true)
                                {
                                    if (doActionPickingUpAnimationCounter == 15)
                                    {
                                        doActionPickingUpAnimationCounter = Random.Range(13, 15);
                                        numberOfLoops++;
                                    }
                                }
                            }
                            inv.updateHotbarInfo();
                        }
                        // Reaching frame 15 without a rewind judges the pull. At least
                        // maxNumberOfLoops − 1 loops is a success, and the animation runs on to
                        // the harvest at 25. Fewer loops cancel the pull and reset the vegetable's
                        // position. Example with a maximum of 20: releasing after 19 loops
                        // succeeds, after 18 fails.
                        if (doActionPickingUpAnimationCounter == 15)
                        {
                            if (numberOfLoops >= maxNumberOfLoops - 1) 
                            {
                                if (inv.vegetableToHarvestReference != null)
                                {
                                    if (inv.vegetableToHarvestReference.GetComponent<PlantLogic>().vegetableName.Equals("Random Mushroom"))
                                    {
                                        inv.referenceAudioScript.PlaySFX("MiscFX_PullingMushroomOutOfGround_Success_Start", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                                    }
                                    else
                                    {
                                        inv.referenceAudioScript.PlaySFX("MiscFX_PullingMushroomOutOfGround_Success_Start", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                                    }
                                }
                            }
                            else
                            {
                                doActionPickingUpAnimation = false;
                                doActionPickingUpAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                                inv.vegetableToHarvestReference.transform.localPosition = new Vector3(0, 0, 0);
                            }
                        }
                        // Frame 0 sets up the pull. loops and shaking are reset, and the maximum
                        // is taken from the vegetable name: 15 if it contains Small, 25 if it
                        // contains Large, otherwise 20. Small is tested first, so a name
                        // containing both gets 15.
                        if (doActionPickingUpAnimationCounter == 0)
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[51];
                                }
                            }
                            else { spriteRendererReference.sprite = sprites[51]; }
                            numberOfLoops = 0;
                            shakingMultiplier = 1.5f;
                            if(inv.vegetableToHarvestReference != null)
                            {
                                if (inv.vegetableToHarvestReference.GetComponent<PlantLogic>().vegetableName.Contains("Small"))
                                {
                                    maxNumberOfLoops = 15;
                                }
                                else if (inv.vegetableToHarvestReference.GetComponent<PlantLogic>().vegetableName.Contains("Large"))
                                {
                                    maxNumberOfLoops = 25;
                                }
                                else { maxNumberOfLoops = 20; }
                            }
                        }
                        else if (doActionPickingUpAnimationCounter == 16 + slowhasteAdjustment)
                        {
                            // Frame 16 starts the lift pose and puts the player back at its rest
                            // offset after the shaking.
                            spriteRendererReference.sprite = sprites[50];
                            transform.localPosition = new Vector3(0, 0, 0);
                        }
                        else if (doActionPickingUpAnimationCounter == 25 + slowhasteAdjustment*2)
                        {
                            // Frame 25 harvests. Random Mushroom and Random Flower go through
                            // HarvestWeed at the parent's position, have the plant's parent object
                            // destroyed, and have the ground tile at its x/z cleared through
                            // SetGroundTileData. Every other plant harvests through its own
                            // PlantLogic and clears the smart pull-out flag.
                            spriteRendererReference.sprite = sprites[131];
                            transform.localPosition = new Vector3(0, 0, 0);
                            if (inv.vegetableToHarvestReference != null)
                            {
                                PlantLogic PlantLogicRef = inv.vegetableToHarvestReference.GetComponent<PlantLogic>();
                                if (PlantLogicRef.vegetableName.Equals("Random Mushroom") || PlantLogicRef.vegetableName.Equals("Random Flower"))
                                {
                                    inv.HarvestWeed(PlantLogicRef.vegetableName, transform.parent.transform.position, true);
                                    inv.IncreasePlayerSkill(9);
                                    // The position is read before the Destroy call, for the ground
                                    // tile update that follows.
                                    Vector3 targetPos = inv.vegetableToHarvestReference.transform.position;
                                    Destroy(inv.vegetableToHarvestReference.transform.parent.gameObject);
                                    inv.SetGroundTileData(targetPos.x, targetPos.z, 0, 0, false, false, true, false);
                                }
                                else
                                {
                                    inv.abilityIconsAtlas = inv.referenceIconAtlas_itemSpritesInventory;
                                    inv.abilityIconsAtlas.Single(s => s.name == PlantLogicRef.vegetableName);
                                    PlantLogicRef.HarvestVegetables();
                                    inv.YouUsedSmartPullOut = false;
                                    inv.IncreasePlayerSkill(9);
                                }
                            }
                        }
                        else if (doActionPickingUpAnimationCounter == 50 + slowhasteAdjustment*3)
                        {
                            // Ends the pull-out after the harvest pose.
                            doActionPickingUpAnimation = false;
                            doActionPickingUpAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionPickingUpAnimationCounter++;
                    }
                    else if (doActionCollectingFruitAnimation == true)
                    {
                        // Fruit picking shows sprite 160 at 0 and sprite 161 at 16, and gathers
                        // and ends at 32, all in one tick.
                        if (doActionCollectingFruitAnimationCounter == 0)
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[160];
                                }
                            }
                            else { spriteRendererReference.sprite = sprites[160]; }
                            inv.updateHotbarInfo();
                        }
                        else if (doActionCollectingFruitAnimationCounter == 16 + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[161];
                            // A pick made for throwing plays a sound and clears its flag instead
                            // of raising skill 9.
                            if (CollectingActionForThrowing)
                            {
                                CollectingActionForThrowing = false;
                                inv.referenceAudioScript.PlaySFX("Scythe", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                            else
                            {
                                inv.IncreasePlayerSkill(9);
                            }
                        }
                        else if (doActionCollectingFruitAnimationCounter == 32 + slowhasteAdjustment*2)
                        {
                            // GatherFruit is called on the stump only if a fruit reference is set.
                            // The animation ends either way.
                            if (inv.fruitToCollectReference != null)
                            {
                                inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                                inv.fruitToCollectReference.transform.GetComponent<InteractableStump>().GatherFruit(); 
                            }
                            doActionCollectingFruitAnimation = false;
                            doActionCollectingFruitAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionCollectingFruitAnimationCounter++;
                    }
                    else if (doActionEatingAnimation == true)
                    {
                        // sprites[55] = Eating1
                        // sprites[56] = Eating2
                        int spriteWaitAmt = 23;
                        // With spriteWaitAmt 23 and slowhasteAdjustment 0 the eating frames fall
                        // at 0, 23, 46 and 69, ending at 92. EatingEffect runs twice, at 23 and
                        // 69.
                        if (doActionEatingAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[55];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionEatingAnimationCounter == spriteWaitAmt + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[56];
                            EatingEffect();
                        }
                        else if (doActionEatingAnimationCounter == (spriteWaitAmt * 2) + slowhasteAdjustment * 2)
                        {
                            spriteRendererReference.sprite = sprites[55];
                        }
                        else if (doActionEatingAnimationCounter == (spriteWaitAmt * 3) + slowhasteAdjustment * 3)
                        {
                            spriteRendererReference.sprite = sprites[57];
                            EatingEffect();
                        }
                        else if (doActionEatingAnimationCounter == (spriteWaitAmt * 4) + slowhasteAdjustment * 4)
                        {
                            doActionEatingAnimation = false;
                            doActionEatingAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                            // After disgusting food the disgusted animation starts from counter 0.
                            // Random.Range(0, 2) returns 0 or 1, so Weakened is applied half the
                            // time.
                            if (justAteDisgustingFood == 1) 
                            { 
                                doActionDisgustedAnimation = true;
                                doActionDisgustedAnimationCounter = 0;
                                if (Random.Range(0, 2) == 0) { referencePlayerStats.CauseStatusEffect("Weakened"); }
                            }
                        }
                        doActionEatingAnimationCounter++;
                    }
                    else if (doActionDrinkingAnimation == true)
                    {
                        // sprites[61] = Drinking2
                        int spriteWaitAmt = 12;
                        // Three sips: sprites 60 and 61 alternate at 0, 12, 36, 48, 72 and 84,
                        // with the drinking sound on each 61 frame, ending at 108
                        // (slowhasteAdjustment 0). The multipliers skip 2, 5 and 8, so the gaps
                        // alternate between 12 and 24 ticks.
                        if (doActionDrinkingAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[60];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionDrinkingAnimationCounter == spriteWaitAmt + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[61];
                            inv.referenceAudioScript.Play_PlayerDrinkingSFX();
                        }
                        else if (doActionDrinkingAnimationCounter == (spriteWaitAmt * 3) + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[60];
                        }
                        else if (doActionDrinkingAnimationCounter == (spriteWaitAmt * 4) + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[61];
                            inv.referenceAudioScript.Play_PlayerDrinkingSFX();
                        }
                        else if (doActionDrinkingAnimationCounter == (spriteWaitAmt * 6) + slowhasteAdjustment*4)
                        {
                            spriteRendererReference.sprite = sprites[60];
                        }
                        else if (doActionDrinkingAnimationCounter == (spriteWaitAmt * 7) + slowhasteAdjustment*5)
                        {
                            spriteRendererReference.sprite = sprites[61];
                            inv.referenceAudioScript.Play_PlayerDrinkingSFX();
                        }
                        else if (doActionDrinkingAnimationCounter == (spriteWaitAmt * 9) + slowhasteAdjustment*6)
                        {
                            doActionDrinkingAnimation = false;
                            doActionDrinkingAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionDrinkingAnimationCounter++;
                    }
                    else if (doActionFatiguedAnimation == true)
                    {
                        // variationType 0 and 2 share the same 72-tick sequence (sprites 75–78 at
                        // 10, 25, 40 and 55, with the sound at 10). Any other value plays a
                        // 102-tick version that shows 75 and 76 twice before 77 and 78.
                        if (variationType == 0)
                        {
                            // sprites[75] = Fatigued1
                            // sprites[76] = Fatigued2
                            // sprites[77] = Fatigued3
                            // sprites[78] = Fatigued4
                            if (doActionFatiguedAnimationCounter == 0)
                            {
                                // Every fatigued variant starts on sprite 0 for ten ticks before
                                // the first fatigued sprite.
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                            else if (doActionFatiguedAnimationCounter == 10 + slowhasteAdjustment)
                            {
                                spriteRendererReference.sprite = sprites[75];
                                inv.referenceAudioScript.PlaySFX("Fatigued", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                            else if (doActionFatiguedAnimationCounter == 25 + slowhasteAdjustment*2)
                            {
                                spriteRendererReference.sprite = sprites[76];
                            }
                            else if (doActionFatiguedAnimationCounter == 40 + slowhasteAdjustment*3)
                            {
                                spriteRendererReference.sprite = sprites[77];
                            }
                            else if (doActionFatiguedAnimationCounter == 55 + slowhasteAdjustment*4)
                            {
                                spriteRendererReference.sprite = sprites[78];
                            }
                            else if (doActionFatiguedAnimationCounter == 72 + slowhasteAdjustment*5)
                            {
                                doActionFatiguedAnimation = false;
                                doActionFatiguedAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                        }
                        else if (variationType == 2)
                        {
                            // sprites[75] = Fatigued1
                            // sprites[76] = Fatigued2
                            // sprites[77] = Fatigued3
                            // sprites[78] = Fatigued4
                            if (doActionFatiguedAnimationCounter == 0)
                            {
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                            else if (doActionFatiguedAnimationCounter == 10 + slowhasteAdjustment)
                            {
                                spriteRendererReference.sprite = sprites[75];
                                inv.referenceAudioScript.PlaySFX("Fatigued", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                            else if (doActionFatiguedAnimationCounter == 25 + slowhasteAdjustment*2)
                            {
                                spriteRendererReference.sprite = sprites[76];
                            }
                            else if (doActionFatiguedAnimationCounter == 40 + slowhasteAdjustment*3)
                            {
                                spriteRendererReference.sprite = sprites[77];
                            }
                            else if (doActionFatiguedAnimationCounter == 55 + slowhasteAdjustment*4)
                            {
                                spriteRendererReference.sprite = sprites[78];
                            }
                            else if (doActionFatiguedAnimationCounter == 72 + slowhasteAdjustment*5)
                            {
                                doActionFatiguedAnimation = false;
                                doActionFatiguedAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                        }
                        else
                        {
                            // sprites[75] = Fatigued1
                            // sprites[76] = Fatigued2
                            // sprites[77] = Fatigued3
                            // sprites[78] = Fatigued4
                            if (doActionFatiguedAnimationCounter == 0)
                            {
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                            else if (doActionFatiguedAnimationCounter == 10 + slowhasteAdjustment)
                            {
                                // The longer variant repeats the first two fatigued sprites before
                                // finishing on 77 and 78.
                                spriteRendererReference.sprite = sprites[75];
                                inv.referenceAudioScript.PlaySFX("Fatigued", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                            else if (doActionFatiguedAnimationCounter == 25 + slowhasteAdjustment*2)
                            {
                                spriteRendererReference.sprite = sprites[76];
                            }
                            else if (doActionFatiguedAnimationCounter == 40 + slowhasteAdjustment*3)
                            {
                                spriteRendererReference.sprite = sprites[75];
                            }
                            else if (doActionFatiguedAnimationCounter == 55 + slowhasteAdjustment*4)
                            {
                                spriteRendererReference.sprite = sprites[76];
                            }
                            else if (doActionFatiguedAnimationCounter == 70 + slowhasteAdjustment*5)
                            {
                                spriteRendererReference.sprite = sprites[77];
                            }
                            else if (doActionFatiguedAnimationCounter == 85 + slowhasteAdjustment*6)
                            {
                                spriteRendererReference.sprite = sprites[78];
                            }
                            else if (doActionFatiguedAnimationCounter == 102 + slowhasteAdjustment*7)
                            {
                                // Ends the longer variant at 102 plus adjustments.
                                doActionFatiguedAnimation = false;
                                doActionFatiguedAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                        }
                        doActionFatiguedAnimationCounter++;
                    }
                    else if (doActionExhaustedAnimation == true)
                    {
                        // Exhausted, with spriteWaitAmt 9 and slowhasteAdjustment 0: start at 0,
                        // sprite 83 at 18, then 80 and 81 alternating at 36, 63, 99, 135, 171 and
                        // 207.
                        if (variationType == -1)
                        {
                            int spriteWaitAmt = 9;
                            if (doActionExhaustedAnimationCounter == 0)
                            {
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                            else if (doActionExhaustedAnimationCounter == spriteWaitAmt * 2 + slowhasteAdjustment*1)
                            {
                                spriteRendererReference.sprite = sprites[83];
                            }
                            else if (doActionExhaustedAnimationCounter == spriteWaitAmt * 4 + slowhasteAdjustment*2)
                            {
                                spriteRendererReference.sprite = sprites[80];
                            }
                            else if (doActionExhaustedAnimationCounter == spriteWaitAmt * 7 + slowhasteAdjustment*3)
                            {
                                spriteRendererReference.sprite = sprites[81];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 11) + slowhasteAdjustment*4)
                            {
                                spriteRendererReference.sprite = sprites[80];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 15) + slowhasteAdjustment*5)
                            {
                                spriteRendererReference.sprite = sprites[81];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 19) + slowhasteAdjustment*6)
                            {
                                spriteRendererReference.sprite = sprites[80];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 23) + slowhasteAdjustment*7)
                            {
                                spriteRendererReference.sprite = sprites[81];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 24) + slowhasteAdjustment*8)
                            {
                                // Variation -1 lies down on sprite 84 at 216 and ends at 360
                                // without assigning a new sprite, so 84 stays until another branch
                                // draws.
                                spriteRendererReference.sprite = sprites[84];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 40) + slowhasteAdjustment*9)
                            {
                                doActionExhaustedAnimation = false;
                                doActionExhaustedAnimationCounter = 0;

                            }
                        }
                        else
                        {
                            int spriteWaitAmt = 9;
                            if (doActionExhaustedAnimationCounter == 0)
                            {
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                            else if (doActionExhaustedAnimationCounter == spriteWaitAmt * 2 + slowhasteAdjustment)
                            {
                                spriteRendererReference.sprite = sprites[83];
                            }
                            else if (doActionExhaustedAnimationCounter == spriteWaitAmt * 4 + slowhasteAdjustment * 2)
                            {
                                spriteRendererReference.sprite = sprites[80];
                            }
                            else if (doActionExhaustedAnimationCounter == spriteWaitAmt * 7 + slowhasteAdjustment * 3)
                            {
                                spriteRendererReference.sprite = sprites[81];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 11) + slowhasteAdjustment * 4)
                            {
                                spriteRendererReference.sprite = sprites[80];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 15) + slowhasteAdjustment * 5)
                            {
                                spriteRendererReference.sprite = sprites[81];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 19) + slowhasteAdjustment * 6)
                            {
                                spriteRendererReference.sprite = sprites[80];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 23) + slowhasteAdjustment * 7)
                            {
                                spriteRendererReference.sprite = sprites[81];
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 26) + slowhasteAdjustment * 8)
                            {
                                // Other variations wake up on sprite 82 with its sound at 234, and
                                // end at 270 on sprite 0.
                                spriteRendererReference.sprite = sprites[82];
                                inv.referenceAudioScript.PlaySFX("Exhausted Woke Up", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                            else if (doActionExhaustedAnimationCounter == (spriteWaitAmt * 30) + slowhasteAdjustment * 9)
                            {
                                doActionExhaustedAnimation = false;
                                doActionExhaustedAnimationCounter = 0;
                                spriteRendererReference.sprite = sprites[0];
                                inv.updateHotbarInfo();
                            }
                        }
                        
                        doActionExhaustedAnimationCounter++;
                    }
                    else if (doActionBrushingAnimation == true)
                    {
                        // Two brush strokes: sprites 86 and 85 at 0, 26, 52 and 78, ending at 104.
                        // The brush sound plays on each 86 frame, but at frame 0 only when the
                        // low-energy roll allows the sprite.
                        int spriteWaitAmt = 26;
                        if (doActionBrushingAnimationCounter == 0)
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[86];
                                    inv.referenceAudioScript.PlaySFX("Use Brush", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                                }
                            }
                            else
                            {
                                spriteRendererReference.sprite = sprites[86];
                                inv.referenceAudioScript.PlaySFX("Use Brush", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                            inv.updateHotbarInfo();
                        }
                        else if (doActionBrushingAnimationCounter == spriteWaitAmt + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[85];
                        }
                        else if (doActionBrushingAnimationCounter == spriteWaitAmt * 2 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[86];
                            inv.referenceAudioScript.PlaySFX("Use Brush", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionBrushingAnimationCounter == spriteWaitAmt * 3 + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[85];
                        }
                        else if (doActionBrushingAnimationCounter == spriteWaitAmt * 4 + slowhasteAdjustment*4)
                        {
                            doActionBrushingAnimation = false;
                            doActionBrushingAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionBrushingAnimationCounter++;
                    }
                    else if (doActionDisgustedAnimation == true)
                    {
                        // sprites[90] = Disgusted1
                        // sprites[91] = Disgusted2
                        int spriteWaitAmt = 9;
                        // The disgusted reaction shows sprite 0, then 90 at 9 and 91 at 18, held
                        // until 54 (slowhasteAdjustment 0).
                        if (doActionDisgustedAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionDisgustedAnimationCounter == spriteWaitAmt*1 + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[90];
                        }
                        else if (doActionDisgustedAnimationCounter == spriteWaitAmt*2 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[91];
                        }
                        else if (doActionDisgustedAnimationCounter == (spriteWaitAmt*6) + slowhasteAdjustment*3)
                        {
                            doActionDisgustedAnimation = false;
                            doActionDisgustedAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionDisgustedAnimationCounter++;
                    }
                    else if (doActionMilkingAnimation == true)
                    {
                        // The milking sound plays once at frame 0 whatever the low-energy roll
                        // gives. Sprites 95 and 96 alternate every 26 ticks until 104.
                        int spriteWaitAmt = 26;
                        if (doActionMilkingAnimationCounter == 0)
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[95];
                                }
                            }
                            else { spriteRendererReference.sprite = sprites[95]; }
                            inv.updateHotbarInfo();
                            inv.referenceAudioScript.PlaySFX("Milker", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionMilkingAnimationCounter == spriteWaitAmt + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[96];
                        }
                        else if (doActionMilkingAnimationCounter == spriteWaitAmt * 2 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[95];
                        }
                        else if (doActionMilkingAnimationCounter == spriteWaitAmt * 3 + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[96];
                        }
                        else if (doActionMilkingAnimationCounter == spriteWaitAmt * 4 + slowhasteAdjustment*4)
                        {
                            doActionMilkingAnimation = false;
                            doActionMilkingAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionMilkingAnimationCounter++;
                    }
                    else if (doActionDrinkingSoupAnimation == true)
                    {
                        // sprites[110]
                        // sprites[111]
                        int spriteWaitAmt = 12;
                        // The soup uses the drinking timeline (0, 12, 36, 48, 72, 84, ending at
                        // 108) with sprites 110 and 111, and calls EatingEffect on each 111 frame
                        // instead of the drinking sound.
                        if (doActionDrinkingSoupAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[110];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionDrinkingSoupAnimationCounter == spriteWaitAmt + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[111];
                            EatingEffect();
                        }
                        else if (doActionDrinkingSoupAnimationCounter == (spriteWaitAmt * 3) + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[110];
                        }
                        else if (doActionDrinkingSoupAnimationCounter == (spriteWaitAmt * 4) + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[111];
                            EatingEffect();
                        }
                        else if (doActionDrinkingSoupAnimationCounter == (spriteWaitAmt * 6) + slowhasteAdjustment*4)
                        {
                            spriteRendererReference.sprite = sprites[110];
                        }
                        else if (doActionDrinkingSoupAnimationCounter == (spriteWaitAmt * 7) + slowhasteAdjustment*5)
                        {
                            spriteRendererReference.sprite = sprites[111];
                            EatingEffect();
                        }
                        else if (doActionDrinkingSoupAnimationCounter == (spriteWaitAmt * 9) + slowhasteAdjustment*6)
                        {
                            doActionDrinkingSoupAnimation = false;
                            doActionDrinkingSoupAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionDrinkingSoupAnimationCounter++;
                    }
                    else if (doActionAuctionBidAnimation == true)
                    {
                        // sprites[115]
                        // sprites[116]
                        // sprites[117]
                        if (doActionAuctionBidAnimationCounter == 0)
                        {
                            // The bid gesture shows 115, then 116 with the bid sound at 8, then
                            // 117 at 16, held until 58.
                            spriteRendererReference.sprite = sprites[115];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionAuctionBidAnimationCounter == 8 + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[116];
                            inv.referenceAudioScript.PlaySFX("Auction Bid", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionAuctionBidAnimationCounter == 16 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[117];
                        }
                        else if (doActionAuctionBidAnimationCounter == 58 + slowhasteAdjustment * 3)
                        {
                            doActionAuctionBidAnimation = false;
                            doActionAuctionBidAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionAuctionBidAnimationCounter++;
                    }
                    else if (doActionKissingAnimation == true)
                    {
                        // sprites[121] = Kissing
                        int spriteWaitAmt = 30;
                        // Kissing ignores slowhasteAdjustment: 0, sprite 120 at 30, sprite 121 at
                        // 90, back to 120 at 240, ending at 300.
                        if (doActionKissingAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionKissingAnimationCounter == spriteWaitAmt)
                        {
                            spriteRendererReference.sprite = sprites[120];
                        }
                        else if (doActionKissingAnimationCounter == spriteWaitAmt * 3)
                        {
                            spriteRendererReference.sprite = sprites[121];
                        }
                        else if (doActionKissingAnimationCounter == spriteWaitAmt*8)
                        {
                            spriteRendererReference.sprite = sprites[120];
                        }
                        else if (doActionKissingAnimationCounter == spriteWaitAmt*10)
                        {
                            doActionKissingAnimation = false;
                            doActionKissingAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionKissingAnimationCounter++;
                    }
                    else if (doActionRingBellAnimation == true)
                    {
                        // The bell runs seven 8-tick frames through sprites 270–275 and back to
                        // 270, with the bell sound on sprite 272 at 16, ending at 56
                        // (slowhasteAdjustment 0).
                        int spriteWaitAmt = 8;
                        if (doActionRingBellAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[270];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionRingBellAnimationCounter == spriteWaitAmt + slowhasteAdjustment*1)
                        {
                            spriteRendererReference.sprite = sprites[271];
                        }
                        else if (doActionRingBellAnimationCounter == spriteWaitAmt * 2 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[272];
                            inv.referenceAudioScript.PlaySFX("Bell", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else if (doActionRingBellAnimationCounter == spriteWaitAmt * 3 + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[273];
                        }
                        else if (doActionRingBellAnimationCounter == spriteWaitAmt*4 + slowhasteAdjustment*4)
                        {
                            spriteRendererReference.sprite = sprites[274];
                        }
                        else if (doActionRingBellAnimationCounter == spriteWaitAmt * 5 + slowhasteAdjustment*5)
                        {
                            spriteRendererReference.sprite = sprites[275];
                        }
                        else if (doActionRingBellAnimationCounter == spriteWaitAmt * 6 + slowhasteAdjustment*6)
                        {
                            spriteRendererReference.sprite = sprites[270];
                        }
                        else if (doActionRingBellAnimationCounter == spriteWaitAmt * 7 + slowhasteAdjustment*7)
                        {
                            doActionRingBellAnimation = false;
                            doActionRingBellAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionRingBellAnimationCounter++;
                    }
                    else if (doActionFaintingAnimation == true)
                    {
                        // sprites[80] = Fainting1
                        // sprites[81] = Fainting2
                        // sprites[84] = Fainting3
                        int spriteWaitAmt = 20;
                        // Fainting ignores slowhasteAdjustment: sprite 80 at 0, 81 at 20, 84 at
                        // 40, then the pose is held until 800.
                        if (doActionFaintingAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[80];
                            inv.updateHotbarInfo();
                        }
                        else if (doActionFaintingAnimationCounter == spriteWaitAmt)
                        {
                            spriteRendererReference.sprite = sprites[81];
                        }
                        else if (doActionFaintingAnimationCounter == spriteWaitAmt * 2)
                        {
                            spriteRendererReference.sprite = sprites[84];
                        }
                        else if (doActionFaintingAnimationCounter == spriteWaitAmt * 40)
                        {
                            doActionFaintingAnimation = false;
                            doActionFaintingAnimationCounter = 0;
                            SetDefaultSprite();
                        }
                        doActionFaintingAnimationCounter++;
                    }
                    else if (doActionSlingshotAnimation == true)
                    {
                        // sprites[290] = Ready
                        // sprites[291] = Pulling Back 1
                        // sprites[292] = Pulling Back 2
                        // sprites[293] = Pulling Back 3 / Launch
                        // sprites[294] = Launch(Blur)
                        int spriteWaitAmt = 7;
                        // The slingshot shows draw frames 290–292 at 0, 7 and 14, releases at 42
                        // and ends at 49 (slowhasteAdjustment 0).
                        if (doActionSlingshotAnimationCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[290];
                            inv.referenceAudioScript.PlaySFX("Stretch Slingshot", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            inv.updateHotbarInfo();
                        }
                        else if (doActionSlingshotAnimationCounter == spriteWaitAmt + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[291];
                        }
                        else if (doActionSlingshotAnimationCounter == spriteWaitAmt * 2 + slowhasteAdjustment*2)
                        {
                            spriteRendererReference.sprite = sprites[292];
                        }
                        else if (doActionSlingshotAnimationCounter == spriteWaitAmt * 6 + slowhasteAdjustment*3)
                        {
                            spriteRendererReference.sprite = sprites[293];
                            // The release spends one Stone. Without a stone the release sprite
                            // still shows, but nothing is fired and no release sound plays.
                            if(inv.CheckIfYouHaveMaterials("Stone", 1))
                            {
                                inv.ConsumeInventoryItem("Stone");
                                inv.referenceAudioScript.PlaySFX("Release Slingshot", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                                // The projectile spawns 0.8 above the player and is given
                                // SlingshotDirection.
                                GameObject temp = Instantiate(inv.SlingshotProjectile_Reference, inv.playerReference.transform.position + new Vector3(0f, 0.8f, 0f), Quaternion.identity);
                                Debug.Log("Slingshot Direction = " + SlingshotDirection);
                                temp.GetComponent<SlingshotProjectile>().direction = SlingshotDirection;
                            }
                        }
                        else if (doActionSlingshotAnimationCounter == spriteWaitAmt*7 + slowhasteAdjustment*4)
                        {
                            doActionSlingshotAnimation = false;
                            doActionSlingshotAnimationCounter = 0;
                            SetDefaultSprite();
                        }
                        // Facing follows SlingshotDirection on every tick of this branch: right
                        // for positive x, left otherwise, including exactly zero.
                        if (SlingshotDirection.x > 0) { rotateToRight(); }
                        else { rotateToLeft(); }
                        doActionSlingshotAnimationCounter++;
                    }
                    else if (doActionPlacingFixtureAnimation == true)
                    {
                        // sprites[50]
                        // sprites[51]
                        if (doActionPlacingFixtureAnimationCounter == 0) 
                        {
                            if (referencePlayerStats.energy <= 10)
                            {
                                if (ChanceForFatiguedOrExhaustedAnimation())
                                {
                                    spriteRendererReference.sprite = sprites[50];
                                }
                            }
                            else { spriteRendererReference.sprite = sprites[50]; }
                            inv.updateHotbarInfo();
                        }
                        else if (doActionPlacingFixtureAnimationCounter == 16 + slowhasteAdjustment)
                        {
                            spriteRendererReference.sprite = sprites[51];
                        }
                        else if (doActionPlacingFixtureAnimationCounter == 32 + slowhasteAdjustment*2)
                        {
                            // Ends the fixture placement after the two poses at 0 and 16.
                            doActionPlacingFixtureAnimation = false;
                            doActionPlacingFixtureAnimationCounter = 0;
                            spriteRendererReference.sprite = sprites[0];
                            inv.updateHotbarInfo();
                        }
                        doActionPlacingFixtureAnimationCounter++;
                    }
                    else if (doActionBuyingItemAnimation == true) 
                    {
                        // Buying holds the chain for about 32 ticks without touching the sprite,
                        // which keeps the walk and idle code below from running during that time.
                        if (doActionBuyingItemCounter == 32)
                        {
                            doActionBuyingItemAnimation = false;
                            doActionBuyingItemCounter = 0;
                        }
                        doActionBuyingItemCounter++;
                    }
                    else
                    {
                        // This is the input-driven walk. Its counter is incremented once, after
                        // the frame checks, at the end of the block.
                        if (doWalkingAnimation == true)
                        {
                            // The drunk walk is a four-frame cycle (260–263) with footsteps on the
                            // odd frames and no dust puffs. At 4 × walkingDelayAmt it lowers
                            // doWalkingAnimation, so each drunk cycle has to be restarted by the
                            // input check further down.
                            if(isDrunk)
                            {
                                SetWalkingDelayAmt();
                                if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[260]; }
                                else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[261]; PlayWalkingSFXBasedOnGroundType(); }
                                else if (doWalkingAnimationCounter == (walkingDelayAmt * 2)) { spriteRendererReference.sprite = sprites[262]; }
                                else if (doWalkingAnimationCounter == (walkingDelayAmt * 3)) { spriteRendererReference.sprite = sprites[263]; PlayWalkingSFXBasedOnGroundType(); }
                                else if (doWalkingAnimationCounter >= (walkingDelayAmt * 4))
                                {
                                    doWalkingAnimation = false;
                                    doWalkingAnimationCounter = 0;
                                    spriteRendererReference.sprite = sprites[260];
                                    walkingLegSide = 1;
                                }
                                // With no movement axis or key held, the counter gains 5 more per
                                // tick, 6 in all with the normal increment. A released drunk walk
                                // therefore runs out in about a sixth of the ticks.
                                if(Mathf.Abs(Input.GetAxisRaw("Horizontal")) == 0.0f && Mathf.Abs(Input.GetAxisRaw("Vertical")) == 0.0f && !Input.GetKey(KeyCode.W) && !Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.S) && !Input.GetKey(KeyCode.D) && !Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
                                { doWalkingAnimationCounter += 5; }
                            }
                            else if (inv.handLanternActive == 1)
                            {
                                SetWalkingDelayAmt();
                                // The lantern walk checks only the transition overlays and the
                                // save screen, not the minigame panels. It uses sprites 100–102 on
                                // foot and 145–147 when mounted.
                                if (inv.transitionScreenSpecial_Alpha <= 0.01f && inv.transitionScreen_Alpha <= 0.01f && inv.SaveLoadingScreenRef.activeSelf == false)
                                {
                                    if (inv.mountedPet == false)
                                    {
                                        if (walkingLegSide == 0)
                                        {
                                            if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[100]; }
                                            else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[101]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                            else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                            {
                                                doWalkingAnimationCounter = 0;
                                                spriteRendererReference.sprite = sprites[100];
                                                walkingLegSide = 1;
                                            }
                                        }
                                        else if (walkingLegSide == 1)
                                        {
                                            if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[100]; }
                                            else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[102]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                            else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                            {
                                                doWalkingAnimationCounter = 0;
                                                spriteRendererReference.sprite = sprites[100];
                                                walkingLegSide = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (walkingLegSide == 0)
                                        {
                                            if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[145]; }
                                            else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[146]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                            else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                            {
                                                doWalkingAnimationCounter = 0;
                                                spriteRendererReference.sprite = sprites[145];
                                                walkingLegSide = 1;
                                            }
                                        }
                                        else if (walkingLegSide == 1)
                                        {
                                            if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[145]; }
                                            else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[147]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                            else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                            {
                                                doWalkingAnimationCounter = 0;
                                                spriteRendererReference.sprite = sprites[145];
                                                walkingLegSide = 0;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (inv.mountedPet == false)
                            {
                                // The on-foot walk without a lantern uses sprites 0–2. It is
                                // frozen by transitions, the save screen or any listed minigame
                                // panel.
                                SetWalkingDelayAmt();
                                if (inv.transitionScreenSpecial_Alpha <= 0.01f && inv.transitionScreen_Alpha <= 0.01f && inv.SaveLoadingScreenRef.activeSelf == false
                                    && inv.HungryCowsRef.activeSelf == false && inv.CraneGameRef.activeSelf == false && inv.CoinPusherRef.activeSelf == false 
                                    && inv.TargetShootingRef.activeSelf == false && inv.SlimeHoopsRef.activeSelf == false && inv.PickaxePowerRef.activeSelf == false
                                    && inv.ChopperRef.activeSelf == false && inv.Chopper2Ref.activeSelf == false && inv.TargetShooting2Ref.activeSelf == false)
                                {
                                    if (walkingLegSide == 0)
                                    {
                                        if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[0]; }
                                        else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[1]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                        else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                        {
                                            doWalkingAnimationCounter = 0;
                                            spriteRendererReference.sprite = sprites[0];
                                            walkingLegSide = 1;
                                        }
                                    }
                                    else if (walkingLegSide == 1)
                                    {
                                        if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[0]; }
                                        else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[2]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                        else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                        {
                                            doWalkingAnimationCounter = 0;
                                            spriteRendererReference.sprite = sprites[0];
                                            walkingLegSide = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The mounted walk without a lantern uses sprites 140–142 under
                                // the same freeze conditions.
                                SetWalkingDelayAmt();
                                if (inv.transitionScreenSpecial_Alpha <= 0.01f && inv.transitionScreen_Alpha <= 0.01f && inv.SaveLoadingScreenRef.activeSelf == false
                                    && inv.HungryCowsRef.activeSelf == false && inv.CraneGameRef.activeSelf == false && inv.CoinPusherRef.activeSelf == false 
                                    && inv.TargetShootingRef.activeSelf == false && inv.SlimeHoopsRef.activeSelf == false && inv.PickaxePowerRef.activeSelf == false
                                    && inv.ChopperRef.activeSelf == false && inv.Chopper2Ref.activeSelf == false && inv.TargetShooting2Ref.activeSelf == false)
                                {
                                    if (walkingLegSide == 0)
                                    {
                                        if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[140]; }
                                        else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[141]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                        else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                        {
                                            doWalkingAnimationCounter = 0;
                                            spriteRendererReference.sprite = sprites[140];
                                            walkingLegSide = 1;
                                        }
                                    }
                                    else if (walkingLegSide == 1)
                                    {
                                        if (doWalkingAnimationCounter == 0) { spriteRendererReference.sprite = sprites[140]; }
                                        else if (doWalkingAnimationCounter == walkingDelayAmt) { spriteRendererReference.sprite = sprites[142]; PlayWalkingSFXBasedOnGroundType(); SpawnWalkingPuffs(); }
                                        else if (doWalkingAnimationCounter >= (walkingDelayAmt * 2))
                                        {
                                            doWalkingAnimationCounter = 0;
                                            spriteRendererReference.sprite = sprites[140];
                                            walkingLegSide = 0;
                                        }
                                    }
                                }
                            }
                            // A single increment serves every input-walk variant. It is applied
                            // even on ticks when the sprite updates above were frozen.
                            doWalkingAnimationCounter++;
                        }
                        else
                        {
                            // The idle counter rises every tick. The drunk idle steps through
                            // 250–253 every 25 ticks in a 100-tick loop and takes precedence.
                            // Otherwise the 60-tick blink picks sprites by mount and lantern.
                            idleAnimationCounter++;
                            if (inv.mountedPet == false)
                            {
                                if (isDrunk)
                                {
                                    if (idleAnimationCounter == 25)
                                    {
                                        spriteRendererReference.sprite = sprites[250];
                                    }
                                    else if (idleAnimationCounter == 50)
                                    {
                                        spriteRendererReference.sprite = sprites[251];
                                    }
                                    else if (idleAnimationCounter == 75)
                                    {
                                        spriteRendererReference.sprite = sprites[252];
                                    }
                                    else if (idleAnimationCounter >= 100)
                                    {
                                        spriteRendererReference.sprite = sprites[253];
                                        idleAnimationCounter = 0;
                                    }
                                }
                                else if (idleAnimationCounter == 30)
                                {
                                    // The on-foot blink is at 30, with sprite 3, or 103 with the
                                    // lantern. It returns to 0, or 100 with the lantern, at 60.
                                    if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[103]; }
                                    else { spriteRendererReference.sprite = sprites[3]; }
                                }
                                else if (idleAnimationCounter >= 60)
                                {
                                    if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[100]; }
                                    else { spriteRendererReference.sprite = sprites[0]; }
                                    idleAnimationCounter = 0;
                                }
                            }
                            else
                            {
                                if (isDrunk)
                                {
                                    if (idleAnimationCounter == 25)
                                    {
                                        spriteRendererReference.sprite = sprites[250];
                                    }
                                    else if (idleAnimationCounter == 50)
                                    {
                                        spriteRendererReference.sprite = sprites[251];
                                    }
                                    else if (idleAnimationCounter == 75)
                                    {
                                        spriteRendererReference.sprite = sprites[252];
                                    }
                                    else if (idleAnimationCounter >= 100)
                                    {
                                        spriteRendererReference.sprite = sprites[253];
                                        idleAnimationCounter = 0;
                                    }
                                }
                                else if (idleAnimationCounter == 30)
                                {
                                    // The mounted blink uses 143 or 148, then 140 or 145.
                                    if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[148]; }
                                    else { spriteRendererReference.sprite = sprites[143]; }
                                }
                                else if (idleAnimationCounter >= 60)
                                {
                                    if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[145]; }
                                    else { spriteRendererReference.sprite = sprites[140]; }
                                    idleAnimationCounter = 0;
                                }
                            }
                        }

                        // Walk start and stop detection for the input walk, only in gameState 50
                        // and when the player is not typing. Any non-zero axis, or any WASD or
                        // arrow key, counts as movement input.
                        if (inv.gameState == 50 && inv.isTyping == false)
                        {
                            if (Mathf.Abs(Input.GetAxisRaw("Horizontal")) > 0.0f || Mathf.Abs(Input.GetAxisRaw("Vertical")) > 0.0f || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow))
                            {
                                // A walk starts only while onGround is true and no walk is
                                // running.
                                if (doWalkingAnimation == false && onGround == true)
                                {
                                    doWalkingAnimation = true;
                                    // Starts the walk three ticks short of the first step.
                                    // Example: walkingDelayAmt 8 sets the counter to 5, so the
                                    // step sprite and footstep come on the fourth tick after the
                                    // input is seen.
                                    doWalkingAnimationCounter = walkingDelayAmt - 3;
                                }
                            }
                            else
                            {
                                // Releasing input stops the walk at once and draws the resting
                                // sprite for the current mount and lantern combination. The idle
                                // cycle restarts from 0, so the first blink comes 30 ticks later.
                                if (doWalkingAnimation == true)
                                {
                                    doWalkingAnimation = false;
                                    doWalkingAnimationCounter = 0;
                                    if (inv.mountedPet == true && inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[145]; }
                                    else if (inv.mountedPet == true) { spriteRendererReference.sprite = sprites[140]; }
                                    else if (inv.handLanternActive == 1) { spriteRendererReference.sprite = sprites[100]; }
                                    else { SetDefaultSprite(); }
                                    idleAnimationCounter = 0;
                                }
                            }
                        }
                    }

                    // Applied after the whole chain, so a turn requested by any branch on this
                    // tick takes effect now. Turns requested by the input facing code below are
                    // applied on the next tick.
                    if (doRotate)
                    {
                        if (rotateTo == 0) { rotateToRight(); }
                        else if (rotateTo == 1) { rotateToLeft(); }
                    }
                    // Advances once per tick in the Nothing state, whichever branch ran.
                    footstepCounter++;

                    if (inv.gameState == 50 && inv.isTyping == false && referencePlayerStats.playerState.Equals(playerStats.playerStates.Nothing))
                    {
                        // Keeps the player's child at index 2 on its orbit every tick unless a
                        // torch swing is positioning it. Mounted heights are 2.192 for
                        // mountedPetType 0 and 1.772 for any other type. On foot the height is
                        // 1.442.
                        if (inv.handLanternActive == 1 && doActionSwingTorchAnimation == false && doActionSwingTorchAnimationSpecial == false)
                        {
                            float mag = 0.893f;
                            if (inv.mountedPet == true)
                            {
                                if (inv.mountedPetType == 0) { inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 2.192f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation))); }
                                else { inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 1.772f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation))); }
                            }
                            else
                            {
                                inv.playerReference.transform.GetChild(2).transform.localPosition = new Vector3(mag * (Mathf.Cos(Mathf.Deg2Rad * rotation)), 1.442f, mag * (Mathf.Sin(Mathf.Deg2Rad * rotation)));
                            }
                        }
                        // With a gamepad connected, the movement test and the blocking-animation
                        // flags are combined in one condition. Without one they are checked in
                        // sequence. Both paths give the same result.
                        if (Gamepad.current != null)
                        {
                            if ((Mathf.Abs(Input.GetAxisRaw("Horizontal")) > 0.0f || Mathf.Abs(Input.GetAxisRaw("Vertical")) > 0.0f || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow)) &&
                                                                            doActionExhaustedAnimation == false && doActionFaintingAnimation == false && doActionFatiguedAnimation == false && doActionZzzAnimation == false && doActionPetrifiedAnimation == false &&
                                                                            doActionGlitchedAnimation == false)
                            {
                                // Confusion swaps the mapping. Normally rightward input sets
                                // rotateTo 0 (rotateToRight) and leftward input 1. While confused,
                                // rightward input turns left. Purely vertical input leaves facing
                                // unchanged.
                                if (referencePlayerStats.status_confused == true)
                                {
                                    if (Input.GetAxisRaw("Horizontal") > 0 || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) { doRotate = true; rotateTo = 1; }
                                    else if (Input.GetAxisRaw("Horizontal") < 0 || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) { doRotate = true; rotateTo = 0; }
                                }
                                else
                                {
                                    if (Input.GetAxisRaw("Horizontal") > 0 || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) { doRotate = true; rotateTo = 0; }
                                    else if (Input.GetAxisRaw("Horizontal") < 0 || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) { doRotate = true; rotateTo = 1; }
                                }
                            }
                        }
                        else if ((Mathf.Abs(Input.GetAxisRaw("Horizontal")) > 0.0f || Mathf.Abs(Input.GetAxisRaw("Vertical")) > 0.0f || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) ||  Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow)))
                        {
                            // Exhausted, fainting, fatigued, sleeping, petrified and glitched
                            // states hold the current facing against input.
                            if (doActionExhaustedAnimation == false && doActionFaintingAnimation == false && doActionFatiguedAnimation == false && doActionZzzAnimation == false && doActionPetrifiedAnimation == false &&
                                                                            doActionGlitchedAnimation == false)
                            {
                                if(referencePlayerStats.status_confused == true)
                                {
                                    if (Input.GetAxisRaw("Horizontal") > 0 || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) { doRotate = true; rotateTo = 1; }
                                    else if (Input.GetAxisRaw("Horizontal") < 0 || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) { doRotate = true; rotateTo = 0; }
                                }
                                else
                                {
                                    if (Input.GetAxisRaw("Horizontal") > 0 || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) { doRotate = true; rotateTo = 0; }
                                    else if (Input.GetAxisRaw("Horizontal") < 0 || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) { doRotate = true; rotateTo = 1; }
                                }
                            }
                                
                        }
                    }
                }
            }

            // Fishing runs outside the Nothing-state block. It handles the right-click cancel,
            // advances one stage of the fishing state machine, and increments fishingStateCounter
            // once per tick whatever the stage.
            if (referencePlayerStats.playerState.Equals(playerStats.playerStates.Fishing))
            {
                // A right click reels in with no catch, unless fishing was entered through smart
                // interaction.
                if (NewInputSecondAttempt.inst.RightClick_Input && inv.EnteredFishingFromSmartInteraction == false) 
                { 
                    StopFishing(1);
                    inv.referenceAudioScript.PlaySFX("Reeled In Line No Catch", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                }
                if (referencePlayerStats.fishingState.Equals(playerStats.fishingStates.CastingLine))
                {
                    spriteRendererReference.sprite = sprites[65];
                    // Casting shows sprite 65 until fishingStateCounter passes
                    // playerToBobberDistanceIntCastingDelay. Then the bobber is moved to the
                    // stored water position, the camera is parented to it, and the counter
                    // restarts for the waiting stage.
                    if(referencePlayerStats.fishingStateCounter > inv.playerToBobberDistanceIntCastingDelay)
                    {
                        // 66
                        referencePlayerStats.fishingState = playerStats.fishingStates.WaitingForFishToBite;
                        inv.referenceAudioScript.PlaySFX("Cast_FishingRod", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        Debug.Log("Placing Bobber at " + inv.positionToPlaceBobberInWater);
                        inv.referenceToBaitInWater.transform.position = inv.positionToPlaceBobberInWater;
                        Debug.Log("After Placed Bobber at " + inv.referenceToBaitInWater.transform.position);
                        referencePlayerStats.fishingStateCounter = 0;
                        inv.ChildCameraTo(inv.referenceToBaitInWater.gameObject);
                        SetFishingLinePosition(2);
                        spriteRendererReference.sprite = sprites[66];
                    }
                }
                else if (referencePlayerStats.fishingState.Equals(playerStats.fishingStates.WaitingForFishToBite))
                {
                    // 67, 68
                    animationCounter++;
                    // The waiting pose alternates: sprite 67 at 30, then sprite 68 once the
                    // counter passes 60 (at 61), when the cycle restarts. The line position is
                    // refreshed on each change.
                    if (animationCounter == 30)
                    {
                        spriteRendererReference.sprite = sprites[67];
                        SetFishingLinePosition(0);
                    }
                    else if(animationCounter > 60)
                    {
                        animationCounter = 0;
                        spriteRendererReference.sprite = sprites[68];
                        SetFishingLinePosition(0);
                    }
                    if (referencePlayerStats.fishIsBiting == false)
                    {
                        // Each tick without a bite has a 1 in 300 chance to start one, or 1 in 150
                        // with the card, since Random.Range(0, n) returns 0 with probability 1/n.
                        // That averages 300 or 150 ticks of waiting.
                        int upperBounds = 300;
                        if (inv.CardBonus_IncreasedFishBitingChance >= 1) { upperBounds = 150; }
                        if (Random.Range(0, upperBounds) == 0)
                        {
                            if (inv.CardBonus_IncreasedFishBitingChance >= 1) { inv.addPopUpToList("Card Pack", 1, true, "Increased Fish Biting Chance.", true, 215, false); }
                            if (inv.ripple != null) { inv.ripple.AddRippleAtPosition(inv.waterHitPoint, 1f, -1f); }
                            inv.referenceAudioScript.PlaySFX("Fish Is Biting", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            // A bite shows a marker over the bobber and sets the bobber to its
                            // first biting sprite.
                            inv.AddReactionEffect(inv.referenceToBaitInWater.gameObject, Inventory.ReactionEffectTypes.ExclamationMark, 1);
                            referencePlayerStats.fishIsBiting = true;
                            referencePlayerStats.fishIsBitingCounter = 0;
                            fishingBobberAnimationCounter = 0;
                            inv.referenceToBaitInWater.GetComponent<SpriteRenderer>().sprite = fishingBobberSprites[0];
                        }
                    }
                    // A bite lasts 80 ticks. During it the bobber cycles sprites 0, 1 and 2 every
                    // 5 ticks and the fishing prompt is shown at the bobber. When the 80 ticks run
                    // out, fishIsBiting drops and the per-tick rolls resume.
                    if (referencePlayerStats.fishIsBiting == true)
                    {
                        if(fishingBobberAnimationCounter == 5) { inv.referenceToBaitInWater.GetComponent<SpriteRenderer>().sprite = fishingBobberSprites[1]; }
                        else if (fishingBobberAnimationCounter == 10) { inv.referenceToBaitInWater.GetComponent<SpriteRenderer>().sprite = fishingBobberSprites[2]; }
                        else if (fishingBobberAnimationCounter == 15) { inv.referenceToBaitInWater.GetComponent<SpriteRenderer>().sprite = fishingBobberSprites[0]; fishingBobberAnimationCounter = 0; }
                        fishingBobberAnimationCounter++;
                        InputUtility.DisplayFishing(inv.referenceToBaitInWater.transform);
                        referencePlayerStats.fishIsBitingCounter++;
                        if (referencePlayerStats.fishIsBitingCounter >= 80) 
                        { 
                            referencePlayerStats.fishIsBiting = false;
                            referencePlayerStats.fishIsBitingCounter = 0;
                        }
                    }
                    // The instant-snag card skips the bite: the first waiting tick moves straight
                    // to FishIsOnTheLine, and no click is checked on that tick.
                    if (inv.CardBonus_InstantlySnag >= 1)
                    { 
                        inv.addPopUpToList("Card Pack", 1, true, "Instantly Snag.", true, 215, false); 
                        referencePlayerStats.fishingState = playerStats.fishingStates.FishIsOnTheLine;
                        referencePlayerStats.fishingStateCounter = 0;
                        inv.referenceAudioScript.PlaySFX("Hooked The Fish", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        inv.AddToCardQuestValue("Instantly Snag", 1, 0);
                    }
                    else if (NewInputSecondAttempt.inst.LeftClick_Input)
                    {
                        // A click during a bite hooks the fish. A click without a bite ends
                        // fishing with no catch, but only after more than 20 ticks of waiting, so
                        // an earlier click does nothing.
                        if (referencePlayerStats.fishIsBiting == true)
                        {
                            referencePlayerStats.fishingState = playerStats.fishingStates.FishIsOnTheLine;
                            referencePlayerStats.fishingStateCounter = 0;
                            inv.referenceAudioScript.PlaySFX("Hooked The Fish", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                        }
                        else
                        {
                            if (referencePlayerStats.fishingStateCounter > 20) 
                            { 
                                StopFishing(1);
                                inv.referenceAudioScript.PlaySFX("Reeled In Line No Catch", new Vector3(0f, 0f, 0f), 0.5f, 1f);
                            }
                        }
                    }
                }
                else if (referencePlayerStats.fishingState.Equals(playerStats.fishingStates.FishIsOnTheLine))
                {
                    spriteRendererReference.sprite = sprites[67];
                    // After more than 30 ticks on the line the minigame is started. The call
                    // repeats every tick until the fishing state changes.
                    if (referencePlayerStats.fishingStateCounter > 30)
                    {
                        StartFishingMinigame();
                    }
                }
                else if (referencePlayerStats.fishingState.Equals(playerStats.fishingStates.End_ReelingInAFishAnimation))
                {
                    // The reel-in ending shares animationCounter with the waiting stage, so its
                    // frame-0 splash depends on the counter being 0 when this stage begins. A
                    // swimming fish gets a second splash 0.5 seconds later.
                    if (animationCounter == 0) 
                    { 
                        StartCoroutine(inv.DelayedFishSplashSFX(0f));
                        if (inv.CaughtSwimmingFish == true) { StartCoroutine(inv.DelayedFishSplashSFX(0.5f)); }
                    }
                    else if (animationCounter == 12)
                    {
                        // At 12, skill 5 is raised three times and both reward calls are made, the
                        // swimming-fish reward delayed by 0.5 seconds.
                        spriteRendererReference.sprite = sprites[65];
                        inv.IncreasePlayerSkill(5);
                        inv.IncreasePlayerSkill(5);
                        inv.IncreasePlayerSkill(5);
                        inv.ReceiveFishingMinigameReward();
                        StartCoroutine(inv.ReceiveSwimmingFishingMinigameRewardIEnumerator(0.5f));
                    }
                    else if (animationCounter >= 60)
                    {
                        // At 60 every fishing-related state is reset and the fish size and rarity
                        // cleared. On the next tick the Nothing-state block above takes over.
                        animationCounter = 0;
                        spriteRendererReference.sprite = sprites[0];
                        inv.updateHotbarInfo();
                        referencePlayerStats.playerState = playerStats.playerStates.Nothing;
                        referencePlayerStats.fishingState = playerStats.fishingStates.Nothing;
                        inv.fishingMinigameState = Inventory.fishingMinigameStates.Nothing;
                        inv.fishSize = 0;
                        inv.fishRarityLevel = 0;
                    }
                    animationCounter++;
                }
                // Counts ticks within the current stage. The casting delay, the more-than-20-tick
                // click rule and the 30-tick hook wait all read it.
                referencePlayerStats.fishingStateCounter++;
            }
        }
    }
}
