/*
 * Runs a creature's per-physics-step movement, status upkeep, combat timing and target handling,
 * and provides the routines that move it home or reset its targets. FixedUpdate switches the A*
 * agent's canMove flag, advances its counters and runs periodic upkeep. It then serves only one of
 * enemyTarget, interactionTarget or matingTarget, in that priority. For an enemy it repositions
 * the creature beside it and, once close and idle, switches the AI state to Interacting on a
 * timer. CombatInteraction resolves one attack, from base damage through crits, status multipliers
 * and confusion, to a single ability or a regular hit.
 */
using UnityEngine;
using Pathfinding;
using System;

public partial class CreatureStats : MonoBehaviour
{
    /// <summary>
    /// Adds a random integer from -2 to +2 (the int Range upper bound is exclusive), clamps the
    /// result to at least 1, then halves it with integer division when sick. For example, 10 with a
    /// roll of +2 gives 12, or 6 if sick. A sick creature can return 0, because 1 / 2 truncates to
    /// 0.
    /// </summary>
    private int AddVariabilityToAttack(int tempAttack)
    {
        tempAttack = tempAttack + UnityEngine.Random.Range(-2, 3);
        if (tempAttack < 1)
        {
            tempAttack = 1;
        }
        if (isSick == true)
        {
            tempAttack = tempAttack / 2;
        }
        return tempAttack;
    }

    public void FixedUpdate()
    {
        // Hysteresis on the A* agent: movement stops once the remaining distance drops below
        // endReachedDistance and resumes only when it grows back to that value or more, so the
        // flag flips once per crossing rather than every step.
        if (AIPathRef.canMove)
        {
            if (AIPathRef.remainingDistance < AIPathRef.endReachedDistance)
            {
                AIPathRef.canMove = false;
            }
        }
        else
        {
            if (AIPathRef.remainingDistance >= AIPathRef.endReachedDistance)
            {
                AIPathRef.canMove = true;

            }
        }

        feedCounter++; //Handled here because this is the most called fixed update for creatures.

        updateStatusEffectsCounter++;

        // The counter is incremented before this test and reset to 0 inside it, so the upkeep
        // block runs once every 61 fixed steps.
        if (updateStatusEffectsCounter > 60)
        {
            UpdateStatusEffect();
            updateStatusEffectsCounter = 0;
            CheckIfFallenOutOfBounds();

            if (followingPlayer == true)
            {
                AddRemoveAllStatusEffectsVisuals();

                if (interactionTarget == null && enemyTarget == null) //Ensure inactive pets are near player.
                {
                    CheckIfPetTooFarFromPlayer_TeleportToPlayer();
                }
            }
        }

        // Sends an idle follower back to the player. Setting interactionTargetType to -1
        // afterwards makes this block run once, until a new non-negative type is assigned.
        if (followingPlayer == true && interactionTarget == null && enemyTarget == null && interactionTargetType >= 0)
        {
            interactionTarget = null;
            AIDestinationSetterRef.target = playerReference.transform;
            setAStarPathTarget();
            interactionTargetType = -1;
            referencePetGUISmall.transform.GetChild(9).gameObject.SetActive(false);
        }

        // Uses Unity's object truth test, so a destroyed enemy counts as absent and control falls
        // through to the interaction and mating branches.
        if (enemyTarget)
        {
            enemyTargetCounter++;

            float CreatureXPosition = this.transform.position.x;
            float EnemyXPosition = enemyTarget.transform.position.x;

            float CreatureZPosition = this.transform.position.z;
            float EnemyZPosition = enemyTarget.transform.position.z;

            float AdjustmentDistance = 1.75f;
            float AdjustmentRangeX = .5f;
            float AdjustmentRangeZ = 1.1f;

            // Every 30 steps while engaged, checks whether the creature sits almost level with the
            // enemy on X or well above or below it on Z. In that case it spawns a WanderingPrefab
            // marker 1.75 units to the enemy's side and paths there. For example, a creature at x
            // 5.3 with the enemy at 5.0 is within the 0.5 band on the right, so the marker goes to
            // x 6.75. The counter resets only when a marker is placed, so a failed check is
            // retried on the next step.
            if (enemyTargetCounter >= 30)
            {
                if ((CreatureXPosition >= EnemyXPosition) && (CreatureXPosition <= (EnemyXPosition + AdjustmentRangeX))) //Creature right of Enemy
                {
                    Vector3 tempVector = new Vector3(enemyTarget.transform.position.x + AdjustmentDistance, enemyTarget.transform.position.y, enemyTarget.transform.position.z);
                    GameObject tempObj = Instantiate(inv.WanderingPrefab, tempVector, Quaternion.identity);
                    adjustInteractionTarget = tempObj;
                    AIDestinationSetterRef.target = adjustInteractionTarget.transform;
                    enemyTargetCounter = 0;
                }
                else if ((CreatureXPosition <= EnemyXPosition) && (CreatureXPosition >= (EnemyXPosition - AdjustmentRangeX))) //Creature left of Enemy
                {
                    Vector3 tempVector = new Vector3(enemyTarget.transform.position.x - AdjustmentDistance, enemyTarget.transform.position.y, enemyTarget.transform.position.z);
                    GameObject tempObj = Instantiate(inv.WanderingPrefab, tempVector, Quaternion.identity);
                    adjustInteractionTarget = tempObj;
                    AIDestinationSetterRef.target = adjustInteractionTarget.transform;
                    enemyTargetCounter = 0;
                }
                else if ((CreatureZPosition >= (EnemyZPosition + AdjustmentRangeZ) || CreatureZPosition <= (EnemyZPosition - AdjustmentRangeZ)) && CreatureXPosition >= EnemyXPosition) //Creature above or below Enemy, on its right
                {
                    Vector3 tempVector = new Vector3(enemyTarget.transform.position.x + AdjustmentDistance, enemyTarget.transform.position.y, enemyTarget.transform.position.z);
                    GameObject tempObj = Instantiate(inv.WanderingPrefab, tempVector, Quaternion.identity);
                    adjustInteractionTarget = tempObj;
                    AIDestinationSetterRef.target = adjustInteractionTarget.transform;
                    enemyTargetCounter = 0;
                }
                else if ((CreatureZPosition >= (EnemyZPosition + AdjustmentRangeZ) || CreatureZPosition <= (EnemyZPosition - AdjustmentRangeZ)) && CreatureXPosition <= EnemyXPosition) //Creature above or below Enemy, on its left
                {
                    Vector3 tempVector = new Vector3(enemyTarget.transform.position.x - AdjustmentDistance, enemyTarget.transform.position.y, enemyTarget.transform.position.z);
                    GameObject tempObj = Instantiate(inv.WanderingPrefab, tempVector, Quaternion.identity);
                    adjustInteractionTarget = tempObj;
                    AIDestinationSetterRef.target = adjustInteractionTarget.transform;
                    enemyTargetCounter = 0;
                }
            }

            // Once the creature is within 0.5 of the marker on X, it is turned to face the enemy:
            // rotateTo 0 when it is left of the enemy, 1 otherwise. Clearing the reference makes
            // the turn happen once per marker.
            if (adjustInteractionTarget)
            {
                float AdjustedTargetXPosition = adjustInteractionTarget.transform.position.x;
                if ((CreatureXPosition >= (AdjustedTargetXPosition - .5f)) && (CreatureXPosition <= (AdjustedTargetXPosition + .5f)))
                {
                    if (this.transform.position.x < enemyTarget.transform.position.x)
                    {
                        creatureAnimationRef.doRotate = true;
                        creatureAnimationRef.rotateTo = 0;
                    }
                    else
                    {
                        creatureAnimationRef.doRotate = true;
                        creatureAnimationRef.rotateTo = 1;
                    }
                    adjustInteractionTarget = null;
                }
            }

            // The range check below reads the field distanceToITarget after this call. The braces
            // that follow only form a scope block.
            calculateDistanceToInteractionTarget(enemyTarget);
            {
                // An attack is timed only while the creature is within combatDistance + 0.5,
                // standing still and free of sleep, petrify, glitch and stun. The delay counter
                // advances only on steps where all of these hold.
                if (distanceToITarget < combatDistance + 0.5f && creatureAnimationRef.moving == false && status_zzz == false && status_petrified == false && status_glitched == false && status_stun == false)
                {
                    combatDelayCounter++;
                    if (energy > 0)
                    {
                        timeBetweenAttacks = timeBetweenAttacks_WithEnergy;
                    }
                    else
                    {
                        timeBetweenAttacks = timeBetweenAttacks_NoEnergy;
                    }
                    int tempTimeBetweenAttacks = timeBetweenAttacks;
                    // The test is strictly greater, so an interval of N needs N + 1 qualifying
                    // steps before the state change.
                    if (combatDelayCounter > tempTimeBetweenAttacks)
                    {
                        creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Interacting, 0);
                        combatDelayCounter = 0;


                    }
                }
            }
        }
        else if (interactionTarget)
        {
            calculateDistanceToInteractionTarget(interactionTarget);

            // Within 2 units of a target that carries playerStats, the creature stops following,
            // recentres child 2 and drops its path targets.
            if (distanceToITarget < 2)
            {
                playerStats pSTemp = interactionTarget.transform.GetComponent<playerStats>();
                if (pSTemp != null)
                {
                    AIDestinationSetterRef.target = null;
                    followingPlayer = false;
                    doFollow = false;
                    transform.GetChild(2).localPosition = new Vector3(0f, 0f, 0f);
                    CancelAllPathTargets();
                    setAStarPathTarget();
                }
            }
            else if (distanceToITarget < 3 && interactionTarget.transform.name.Contains("Door"))
            {
                String interactionTargetName = interactionTarget.transform.name;

                GameObject gObj = null;

                // Takes the first creature in the scene array whose parent name matches the zone
                // for the current zone number, 0 or 200, and uses its GameObject as the new
                // parent. gObj stays null when nothing matches or the zone number is neither 0 nor
                // 200.
                for (int tt = 0; tt < inv.CreaturesInSceneGameObjectArray.Length; tt++)
                {
                    //Goal is to send pet to the "Player Home Zone" or the "Farm Zone" depending on the door
                    //entered.

                    if (inv.currentZoneNumber == 0)
                    {
                        if (inv.CreaturesInSceneGameObjectArray[tt].transform.parent.name.Contains("Player Home Zone"))
                        {
                            gObj = inv.CreaturesInSceneGameObjectArray[tt].gameObject;
                            break;
                        }

                    }
                    else if (inv.currentZoneNumber == 200)
                    {
                        if (inv.CreaturesInSceneGameObjectArray[tt].transform.parent.name.Contains("Farm Zone"))
                        {
                            gObj = inv.CreaturesInSceneGameObjectArray[tt].gameObject;
                            break;
                        }
                    }
                }

                AIDestinationSetterRef.target = null;
                followingPlayer = false;
                doFollow = false;
                transform.GetChild(2).localPosition = new Vector3(0f, 0f, 0f);
                CancelAllPathTargets();
                creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);

                // These name checks are independent substring tests, and their order matters. A
                // name containing "Inside Barn" also contains "Barn", and "Inside Home" also
                // contains "Home", so both blocks run and the later "Inside" block's position
                // wins. "Inside Coop" does not contain "Chicken Coop", so only its own block runs.
                if (interactionTargetName.Contains("Barn"))
                {
                    this.transform.SetParent(gObj.transform);
                    this.transform.position = inv.V3Location_SpawnInsidePlayerBarn;
                }

                if (interactionTargetName.Contains("Chicken Coop"))
                {
                    this.transform.SetParent(gObj.transform);
                    this.transform.position = inv.V3Location_SpawnInsidePlayerChickenCoop;
                }

                if (interactionTargetName.Contains("Home"))
                {
                    this.transform.SetParent(gObj.transform);
                    this.transform.position = inv.V3Location_SpawnInsidePlayerHome;
                }

                if (interactionTargetName.Contains("Inside Barn"))
                {
                    inv.CreateNewPopup2(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("left Barn."), true, 215);

                    this.transform.SetParent(gObj.transform);
                    this.transform.position = inv.V3Location_InFarmNearBarnExit;
                }

                if (interactionTargetName.Contains("Inside Coop"))
                {
                    inv.CreateNewPopup2(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("left Barn."), true, 215);

                    this.transform.SetParent(gObj.transform);
                    this.transform.position = inv.V3Location_InFarmNearCoopExit;
                }

                if (interactionTargetName.Contains("Inside Home"))
                {
                    inv.CreateNewPopup2(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("left House."), true, 215);

                    this.transform.SetParent(gObj.transform);
                    this.transform.position = inv.V3Location_InFarm_PlayerHomeEntrance;
                }

                inv.referenceAudioScript.PlaySFX("Enter Door");

                // Removes the pet's GUI panels once it has left through the door. The naming panel
                // is destroyed only if one exists.
                Destroy(referencePetGUISmall);
                Destroy(referencePetGUILarge);
                Destroy(referencePetGUISkillTree);
                if (referencePetGUINamePet != null)
                {
                    Destroy(referencePetGUINamePet);
                }
            }

            // This check is separate from the door and player checks above, so it also runs on the
            // same step. KickFaster shortens the wait. For example, timeBetweenMining 60 with
            // KickFaster 10 fires once the counter exceeds 50.
            if (distanceToITarget < miningDistance)
            {
                if (creatureAnimationRef.moving == false)
                {
                    miningDelayCounter++;
                    if (miningDelayCounter > (timeBetweenMining - inv.playerSkill_KickFaster))
                    {
                        creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Interacting, 0);
                        miningDelayCounter = 0;
                    }
                }
            }
        }
        else if (matingTarget)
        {
            // While in heat and within 3.5 units of its mate, the creature calls
            // CheckToBecomePregnant on every fixed step.
            if (inHeat == true)
            {
                if (returnDistanceToTarget(matingTarget) < 3.5f)
                {
                    CheckToBecomePregnant();
                }
            }
        }
    }

    /// <summary>
    /// Reparents the creature under the first scene creature found in "Player Home Zone" after
    /// clearing its follow state, targets, AI state and status effects. It then places it at a
    /// random point with x from 117.6 to 135.6, y 10 and z from 4.3 to 11.3; the float Range
    /// includes both ends. Finally it sets child 2 as both the destination and the wandering
    /// target.
    /// </summary>
    public void SendPetToBarnOnDeath()
    {
        GameObject tempObj = null;

        for (int tt = 0; tt < inv.CreaturesInSceneGameObjectArray.Length; tt++)
        {
            if (inv.CreaturesInSceneGameObjectArray[tt].transform.parent.name.Contains("Player Home Zone"))
            {
                tempObj = inv.CreaturesInSceneGameObjectArray[tt].gameObject;
                break;
            }
        }

        AIDestinationSetterRef.target = null;
        followingPlayer = false;
        doFollow = false;
        transform.GetChild(2).localPosition = new Vector3(0f, 0f, 0f);
        CancelAllPathTargets();
        creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
        enemyTarget = null;
        interactionTarget = null;
        wanderingTarget = null;
        // This runs while all targets are null, before the wander target is assigned at the end.
        setAStarPathTarget();

        inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("passed out, was sent to the Barn."), true, 215);

        RemoveAllStatusEffects();

        this.transform.SetParent(tempObj.transform);

        this.transform.position = new Vector3(126.6f + UnityEngine.Random.Range(-9f, 9f), 10f, 8.3f + UnityEngine.Random.Range(-4f, 3f));

        AIDestinationSetterRef.target = transform.GetChild(2).transform; //Set ability to wander on full
        wanderingTarget = transform.GetChild(2).transform.gameObject;
    }
    /// <summary>
    /// Uses the same steps as SendPetToBarnOnDeath, including the search for "Player Home Zone",
    /// but places the creature with x from 64.6 to 76.6 and z from 4.17 to 9.17.
    /// </summary>
    public void SendPetToCoopOnDeath()
    {
        GameObject tempObj = null;

        for (int tt = 0; tt < inv.CreaturesInSceneGameObjectArray.Length; tt++)
        {
            if (inv.CreaturesInSceneGameObjectArray[tt].transform.parent.name.Contains("Player Home Zone"))
            {
                tempObj = inv.CreaturesInSceneGameObjectArray[tt].gameObject;
                break;
            }
        }

        AIDestinationSetterRef.target = null;
        followingPlayer = false;
        doFollow = false;
        transform.GetChild(2).localPosition = new Vector3(0f, 0f, 0f);
        CancelAllPathTargets();
        creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
        enemyTarget = null;
        interactionTarget = null;
        wanderingTarget = null;
        setAStarPathTarget();

        inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("passed out, was sent to the Coop."), true, 215);

        RemoveAllStatusEffects();

        this.transform.SetParent(tempObj.transform);

        this.transform.position = new Vector3(70.6f + UnityEngine.Random.Range(-6f, 6f), 10f, 7.17f + UnityEngine.Random.Range(-3f, 2f));

        AIDestinationSetterRef.target = transform.GetChild(2).transform; //Set ability to wander on full
        wanderingTarget = transform.GetChild(2).transform.gameObject;
    }

    /// <summary>
    /// Clears targets, AI state and status effects and sets child 2 as the wander target. Unlike
    /// the send-home methods, it keeps the parent, position and follow flags.
    /// </summary>
    public void PlayerPassedOut_ResetTargets()
    {
        creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
        enemyTarget = null;
        interactionTarget = null;
        wanderingTarget = null;
        setAStarPathTarget();

        RemoveAllStatusEffects();

        AIDestinationSetterRef.target = transform.GetChild(2).transform; //Set ability to wander on full
        wanderingTarget = transform.GetChild(2).transform.gameObject;
    }

    /// <summary>
    /// Has the same body as PlayerPassedOut_ResetTargets, so a change to one does not carry over to
    /// the other.
    /// </summary>
    public void EnteredScene_ResetTargets()
    {
        creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
        enemyTarget = null;
        interactionTarget = null;
        wanderingTarget = null;
        setAStarPathTarget();

        RemoveAllStatusEffects();

        AIDestinationSetterRef.target = transform.GetChild(2).transform; //Set ability to wander on full
        wanderingTarget = transform.GetChild(2).transform.gameObject;
    }

    /// <summary>
    /// Resolves one attack against enemyTarget in a fixed order: skill gain, facing, blind miss,
    /// prickly recoil, base damage, crit, status multipliers, blaze, tiny, enlarge, confusion, and
    /// then one ability or a regular hit. Early returns for a miss, prickly recoil or confusion
    /// skip all energy, TP and skill-up costs below.
    /// </summary>
    public void CombatInteraction()
    {
        if (enemyTarget != null)
        {
            // On a 50/50 roll, either skill index 0 is raised or a random pet skill is raised.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                IncreasePetSkill(0);
            }
            else
            {
                RandomlyIncreasePetSkill();
            }

            if (this.transform.position.x < enemyTarget.transform.position.x)
            {
                creatureAnimationRef.doRotate = true;
                creatureAnimationRef.rotateTo = 0;
            }
            else
            {
                creatureAnimationRef.doRotate = true;
                creatureAnimationRef.rotateTo = 1;
            }

            // Range(0, 101) yields 0 to 100, so the amplified test succeeds on 76 of 101 rolls.
            // The plain test uses a separate 0-or-1 roll.
            if (status_blinded == true)
            {
                if (status_amplify == true)
                {
                    if (UnityEngine.Random.Range(0, 100 + 1) <= 75) //75% chance to miss
                    {
                        inv.AddDamageEffect(enemyTarget, 0, 6);
                        inv.referenceAudioScript.PlaySFX("Squid Attacking Miss", enemyTarget.transform.position);
                        return; //Do not attack, just add miss visual effect to enemy.
                    }
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 2) == 0) //50% chance to miss
                    {
                        inv.AddDamageEffect(enemyTarget, 0, 6);
                        inv.referenceAudioScript.PlaySFX("Squid Attacking Miss", enemyTarget.transform.position);
                        return; //Do not attack, just add miss visual effect to enemy.
                    }
                }
            }

            // Each of the three recoil calls is guarded again because an earlier call can clear
            // enemyTarget. If it ends up null, the attack stops here.
            if (enemyTarget.GetComponent<enemyStats>().status_prickly == true) //Pet gets poked a few times.
            {
                if (enemyTarget != null)
                {
                    inv.DoPricklyDamage(this.gameObject);
                }
                if (enemyTarget != null)
                {
                    inv.DoPricklyDamage(this.gameObject);
                }
                if (enemyTarget != null)
                {
                    inv.DoPricklyDamage(this.gameObject);
                }
                if (enemyTarget == null) //prickly ability to kill the pet.
                {
                    return;
                }
            }

            // Base damage is 1 plus an int Range from (attack + powerSkillLevel) / 5 to attack +
            // powerSkillLevel, inclusive. For example, attack 8 and power 7 give 15, so a roll
            // from 3 to 15 and a hit of 4 to 16.
            tempHitAmt = 1;

            if (powerSkillLevel >= 10)
            {
                tempHitAmt = tempHitAmt + UnityEngine.Random.Range((attack + powerSkillLevel) / 5, (attack + powerSkillLevel + 1));
            }
            else
            {
                tempHitAmt = tempHitAmt + UnityEngine.Random.Range((attack + powerSkillLevel) / 5, (attack + powerSkillLevel + 1));
            }

            // The roll is 0 to 100, so a chance of 10 succeeds on 11 outcomes, and even 0 succeeds
            // on a roll of 0. A crit re-rolls the hit to between h + 1 and 2h. For example, 10
            // becomes 11 to 20.
            if (chanceToCriticalHitPercent >= UnityEngine.Random.Range(0, 101))
            {
                tempHitCriticalHit = true;
                tempHitAmt = UnityEngine.Random.Range(tempHitAmt + 1, (tempHitAmt * 2) + 1);
            }
            else
            {
                tempHitCriticalHit = false;
            }



            // Status multipliers are applied one after another, each truncated to int. For
            // example, 10 with attack bonus becomes 15, berserk then makes it 30, and enlarge
            // later makes it 45.
            if (status_attackbonus == true)
            {
                if (status_amplify == true)
                {
                    tempHitAmt = (int)((float)tempHitAmt * 2.5f);
                }
                else
                {
                    tempHitAmt = (int)((float)tempHitAmt * 1.5f);
                }
            }

            if (status_berserk == true)
            {
                if (status_amplify == true)
                {
                    tempHitAmt = (int)((float)tempHitAmt * 3f);
                }
                else
                {
                    tempHitAmt = (int)((float)tempHitAmt * 2f);
                }
            }

            // Blaze deals its own damage immediately and independent of tempHitAmt: 3 to 10 when
            // amplified, 3 to 5 otherwise. It lands before the confusion check, so it hits even if
            // the creature then attacks itself or the player.
            if (status_blaze == true)
            {
                if (enemyTarget != null)
                {
                    inv.referenceAudioScript.PlaySFX("Lava Damage");

                    UnityEngine.Object tempLightning2 = Spawn.Load("Effects/Status/Burning Effect");
                    GameObject tempObj = (GameObject)Instantiate(tempLightning2, enemyTarget.transform.position, Quaternion.identity);

                    if (status_amplify == true)
                    {
                        enemyTarget.GetComponent<enemyStats>().takeDamageFromPet(this.gameObject, UnityEngine.Random.Range(3, 11));
                    }
                    else
                    {
                        enemyTarget.GetComponent<enemyStats>().takeDamageFromPet(this.gameObject, UnityEngine.Random.Range(3, 6));
                    }
                }
            }

            // Tiny halves the hit and then grants a crit on 86 of 101 rolls if none was rolled.
            // For example, 10 becomes 5, and a crit then makes it 6 to 10.
            if (status_tiny == true)
            {
                tempHitAmt = (int)((float)tempHitAmt * 0.5f);

                if (tempHitCriticalHit == false) //If the pet wasn't already going to do a critical hit
                {
                    if (85 >= UnityEngine.Random.Range(0, 101))
                    {
                        tempHitCriticalHit = true;
                        tempHitAmt = UnityEngine.Random.Range(tempHitAmt + 1, (tempHitAmt * 2) + 1);
                    }
                }
            }

            if (status_enlarge == true)
            {
                tempHitAmt = (int)((float)tempHitAmt * 1.5f);
            }

            // The roll picks the player (0), the creature itself (1) or normal play (2). The
            // player branch needs the player within combatDistance + 1; otherwise it falls through
            // to the normal attack below.
            if (status_confused == true)
            {
                int confuseAttackDir = UnityEngine.Random.Range(0, 3);
                if (confuseAttackDir == 0) //Attack player
                {
                    if (Vector3.Distance(this.transform.position, inv.playerReference.transform.position) < combatDistance + 1f)
                    {
                        if (creatureAnimationRef.rotateTo == 0)
                        {
                            creatureAnimationRef.rotateTo = 1;
                            creatureAnimationRef.doRotate = true;
                        }
                        else
                        {
                            creatureAnimationRef.rotateTo = 0;
                            creatureAnimationRef.doRotate = true;
                        }

                        HitSFXBasedOnPetTypeAndTargetType();

                        inv.addPopUpToList("Confused", 1, true, creatureName + " " + inv.TRRef.T("attacked you."), true, 215, false);

                        if (status_amplify == true)
                        {
                            tempHitAmt = (int)((float)tempHitAmt * 1.5f);
                        }

                        // The hit is passed as a negative HP change to the player. The return
                        // skips the energy and TP costs.
                        inv.playerStatsReference.gainHP(-tempHitAmt, true);
                        return;
                    }
                }
                else if (confuseAttackDir == 1) //Attack Self
                {
                    if (creatureAnimationRef.rotateTo == 0)
                    {
                        creatureAnimationRef.rotateTo = 1;
                        creatureAnimationRef.doRotate = true;
                    }
                    else
                    {
                        creatureAnimationRef.rotateTo = 0;
                        creatureAnimationRef.doRotate = true;
                    }

                    HitSFXBasedOnPetTypeAndTargetType();

                    inv.addPopUpToList("Confused", 1, true, creatureName + " " + inv.TRRef.T("attacked itself."), true, 215, false);

                    if (status_amplify == true)
                    {
                        tempHitAmt = (int)((float)tempHitAmt * 1.5f);
                    }

                    this.takeDamage(tempHitAmt);
                    return;
                }
            }

            // Abilities are tried in order, and the first whose conditions all hold is used;
            // silence blocks every one. Because && short-circuits, each random roll is drawn only
            // if the earlier conditions pass. The chances are debuff 1/26 at 25 TP, buff 1/36 at
            // 50 TP, special 1/6 at 100 TP, then slash 1/2 and heal 1/2 at 100 TP. Abilities
            // ignore tempHitAmt.
            if (enemyTarget != null)
            {
                if (tp >= 25 && powerSkillLevel >= (powerSkillLevelToUnlockBuffAbility_Enemy) && UnityEngine.Random.Range(0, 25 + 1) == 0 && status_silenced == false)
                {
                    //Debuff Ability!
                    if (DebuffAbility_Name_Enemy.Equals(""))
                    {
                        // The debuff name is chosen at random only while it is empty, then reused
                        // on every later use.
                        DebuffAbility_Name_Enemy = ListOf_BuffAbility_Name_Enemy[UnityEngine.Random.Range(0, ListOf_BuffAbility_Name_Enemy.Count)];
                    }

                    inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("used their") + " " + inv.TRRef.T(DebuffAbility_Name_Enemy) + " " + inv.TRRef.T("Debuff Ability on") + " " + inv.TRRef.T(enemyTarget.name) + inv.TRRef.T("!"), true, 215);

                    Instantiate(inv.petHealSkillEffectPrefab, enemyTarget.transform.position + new Vector3(0f, 0.5f, 0f), Quaternion.identity);

                    inv.referenceAudioScript.PlaySFX("Magic Healing Spell");
                    enemyTarget.GetComponent<enemyStats>().CauseStatusEffect(DebuffAbility_Name_Enemy);
                    changeEnergy(-1);
                    chanceOfSkillup();
                    tpChange(-25);
                }
                else if (tp >= 50 && skillSkillLevel >= (skillSkillLevelToUnlockBuffAbility) && UnityEngine.Random.Range(0, 36) == 0 && status_silenced == false)
                {
                    //Buff Ability!
                    if (BuffAbility_Name.Equals(""))
                    {
                        // As with the debuff, the buff name is fixed on first use and kept
                        // afterwards.
                        BuffAbility_Name = ListOf_BuffAbility_Name[UnityEngine.Random.Range(0, ListOf_BuffAbility_Name.Count)];
                    }

                    inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("used their") + " " + inv.TRRef.T(BuffAbility_Name) + " " + inv.TRRef.T("Ability!"), true, 215);
                    Instantiate(inv.petHealSkillEffectPrefab, this.transform.position + new Vector3(0f, 0.5f, 0f), Quaternion.identity);
                    inv.referenceAudioScript.PlaySFX("Magic Healing Spell");
                    CauseStatusEffect(BuffAbility_Name);
                    changeEnergy(-1);
                    chanceOfSkillup();
                    tpChange(-50);
                }
                else if (tp >= 100 && powerSkillLevel >= (powerSkillLevelToUnlockPetSpecialAttackAbility) && skillSkillLevel >= (skillSkillLevelToUnlockPetSpecialAttackAbility) && UnityEngine.Random.Range(0, 6) == 0 && status_silenced == false)
                {
                    //Special Attack Ability!
                    if (PetSpecialAttackAbility_Name.Equals(""))
                    {
                        PetSpecialAttackAbility_Name = ReturnNameOfRandomPetSpecialAttackAbility();
                    }

                    CallPetSpecialAttackAbility();
                    changeEnergy(-1);
                    chanceOfSkillup();
                    tpChange(-100);
                }
                else if (tp >= 100 && skill_SlashSkill > 0 && UnityEngine.Random.Range(0, 2) == 0 && status_silenced == false)
                {
                    //Slash Ability!
                    inv.addPopUpToList("Slash", 1, true, creatureName + " " + inv.TRRef.T("skillfully executed the Slash Ability on the") + " " + inv.TRRef.T(enemyTarget.name) + inv.TRRef.T("!"), true, 300, false);

                    Instantiate(inv.petCombatEffectSlashSkillPrefab, enemyTarget.transform.position + new Vector3(0f, 0.5f, -0.1f), Quaternion.identity);

                    inv.referenceAudioScript.PlaySFX("Skeleton_Slash");
                    // Slash damage runs from 25 + skill to 30 + skill + bond. For example, skill 4
                    // and bond 2 give 29 to 36.
                    enemyTarget.GetComponent<enemyStats>().takeDamageFromPet(this.gameObject, UnityEngine.Random.Range(25 + skillSkillLevel, 31 + skillSkillLevel + bondSkillLevel));
                    changeEnergy(-1);
                    chanceOfSkillup();
                    tpChange(-100);
                }
                else if (tp >= 100 && skill_HealSkill > 0 && UnityEngine.Random.Range(0, 2) == 0 && status_silenced == false)
                {
                    //Healing Ability!
                    Instantiate(inv.petHealSkillEffectPrefab, this.transform.position + new Vector3(0f, 0.5f, 0f), Quaternion.identity);

                    // Restores the same range the slash uses for damage, from 25 + skill to 30 +
                    // skill + bond.
                    restore(UnityEngine.Random.Range(25 + skillSkillLevel, 31 + skillSkillLevel + bondSkillLevel));

                    inv.referenceAudioScript.PlaySFX("ForestSkeleton_HealingMagic");

                    inv.addPopUpToList("Heal", 1, true, creatureName + " " + inv.TRRef.T("used their Healing Ability!"), true, 300, false);

                    changeEnergy(-1);
                    chanceOfSkillup();
                    tpChange(-100);
                }
                else //Regular attack
                {
                    // The regular hit spawns an effect slightly jittered around the enemy, costs 1
                    // energy and gains 5 TP, whereas abilities spend TP.
                    Instantiate(inv.petCombatEffectPrefab, enemyTarget.transform.position + new Vector3(0f, 0.45f, 0f) + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), UnityEngine.Random.Range(-0.1f, 0.1f), -0.2f), Quaternion.identity);
                    changeEnergy(-1);

                    chanceOfSkillup();
                    tpChange(5);

                    // criticalHitMultiplier above 1 adds the extra "Axe Special" sound and passes
                    // true to takeDamageFromPet; otherwise the plain overload is used.
                    if (criticalHitMultiplier > 1)
                    {
                        HitSFXBasedOnPetTypeAndTargetType();
                        inv.referenceAudioScript.PlaySFX("Axe Special");
                    }
                    else
                    {
                        HitSFXBasedOnPetTypeAndTargetType();
                    }

                    if (criticalHitMultiplier > 1)
                    {
                        enemyTarget.GetComponent<enemyStats>().takeDamageFromPet(this.gameObject, tempHitAmt, true);
                    }
                    else
                    {
                        enemyTarget.GetComponent<enemyStats>().takeDamageFromPet(this.gameObject, tempHitAmt);
                    }
                }
            }
        }
    }
}
