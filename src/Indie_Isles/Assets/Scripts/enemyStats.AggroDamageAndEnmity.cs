/*
 * Runs the enemy's side of combat: landing its own attacks on the current aggro target, and
 * choosing and switching targets. DealDamageToAggroTarget rolls misses, triggers prickly
 * retaliation, scales the damage through a chain of modifiers, hands it to whichever stats
 * component the target has, and then calls DecreaseEnmity. Enmity lives in two parallel lists,
 * referenceToAggroTargets and referenceToAggroTargetsDmg, which share indices. IncreaseEnmity
 * (reached from takeDamageFromPet) and DecreaseEnmity both bump IncreaseRage and end in
 * PetTargetAccordingToEnmity, which retargets to the highest entry. detectAggroLogic picks a
 * target by distance instead, checking pets first and the player last.
 */
using UnityEngine;
using Pathfinding;

public partial class enemyStats : MonoBehaviour
{
    /// <summary>
    /// Adds a small random spread to a damage value and never returns less than 1. For an input of
    /// 3 it usually returns 2 to 4, and 1 to 5 on the 20% roll; an input of 1 that rolls -2 is
    /// clamped back to 1.
    /// </summary>
    int AddVariabilityToAttack(int tempAttack)
    {
        // The integer overload of Random.Range excludes its max, so this adds -1, 0 or 1; the
        // wider roll below replaces this value rather than adding to it.
        int tempReturn = tempAttack + UnityEngine.Random.Range(-1, 2);
        // Values 0 to 99, so the check below is a 20% chance.
        int randomChance = Random.Range(0, 100);
        if (randomChance < 20)
        {
            tempReturn = tempAttack + UnityEngine.Random.Range(-2, 3);
        }
        if(tempReturn < 1)
        {
            tempReturn = 1;
        }
        return tempReturn;
    }

    /// <summary>
    /// tempDmg is a multiplier on the enemy's attack stat, not a final amount. The order below
    /// matters: misses, retaliation, crit and spread, reductions, the floor, special-hit override,
    /// status and buff modifiers, confusion, delivery, then enmity.
    /// </summary>
    public void DealDamageToAggroTarget(int tempDmg = 1, bool canCrit = true, bool isSpecialHit = false, bool weakAttack = false, bool dealSuperLowDmg = false)
    {

        //if target exists
        if (aggroTarget != null)
        {
            // Blinded enemies miss half the time, showing a zero-damage effect and returning
            // before any damage, rage or enmity change.
            if (status_blinded)
            {
                int tempRand = UnityEngine.Random.Range(0, 2);
                if (tempRand == 0)
                {
                    inv.AddDamageEffect(aggroTarget, 0, 5);
                    inv.referenceAudioScript.PlaySFX("Squid Attacking Miss", aggroTarget.transform.position, 0.5f, 1f);
                    return;
                }
            }

            // The range check below reads distanceToITarget, so this call against aggroTarget
            // comes first. Out-of-range attacks get a second, independent 50% miss, so a blinded
            // enemy out of range misses 75% of the time.
            calculateDistanceToInteractionTarget(aggroTarget);
            if (distanceToITarget >= GetCombatDistance())
            {
                int tempRand = UnityEngine.Random.Range(0, 2);
                if (tempRand == 0)
                {
                    inv.AddDamageEffect(aggroTarget, 0, 5);
                    inv.referenceAudioScript.PlaySFX("Squid Attacking Miss", aggroTarget.transform.position, 0.5f, 1f);
                    return;
                }
            }

            // A prickly target hurts the attacking enemy three times, or six times for a creature
            // that is also amplified. aggroTarget is rechecked before each hit and afterwards, so
            // if it becomes null during retaliation the attack is abandoned.
            if (aggroTarget.GetComponent<CreatureStats>() != null)
            {
                //PRICKLY
                if (aggroTarget.GetComponent<CreatureStats>().status_prickly)
                {
                    if (aggroTarget.GetComponent<CreatureStats>().status_amplify)
                    {
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                    }
                    else
                    {
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                        if (aggroTarget != null)
                        {
                            inv.DoPricklyDamage(this.gameObject);
                        }
                    }

                    if (aggroTarget == null) { return; }
                }
            }
            else if (aggroTarget.GetComponent<playerStats>() != null)
            {
                //PRICKLY
                if (aggroTarget.GetComponent<playerStats>().status_prickly)
                {
                    if (aggroTarget != null)
                    {
                        inv.DoPricklyDamage(this.gameObject);
                    }
                    if (aggroTarget != null)
                    {
                        inv.DoPricklyDamage(this.gameObject);
                    }
                    if (aggroTarget != null)
                    {
                        inv.DoPricklyDamage(this.gameObject);
                    }

                    if (aggroTarget == null) { return; }
                }
            }

            // Range(0, 100) <= 5 accepts 0 through 5, which is a 6% chance of doubling.
            int checkForCrit = 1;

            //CRIT CHANCE
            if (canCrit && UnityEngine.Random.Range(0, 100) <= 5)
            {
                checkForCrit = 2;
            }
            int baseDmg = tempDmg;
			// Example: attack 4, tempDmg 1, crit gives 8, and the spread then makes it 7 to 9.
			tempDmg = attack * tempDmg * checkForCrit;
            tempDmg = AddVariabilityToAttack(tempDmg);

            // dealSuperLowDmg wins over weakAttack when both are set. The int casts truncate, so 1
            // * 0.5 becomes 0 and falls through to the floor below.
            if (dealSuperLowDmg)
            {
                tempDmg = (int)((float)tempDmg * 0.5f);
            }
            else if (weakAttack)
            {
                tempDmg = (int)((float)tempDmg * 0.75f);
            }

            // Crits are floored at 2 and normal hits at 1, so a crit never shows less than a plain
            // minimum hit.
            if (tempDmg < 1)
            {
                if(checkForCrit > 1)
                {
                    tempDmg = 2;
                }
                else
                {
                    tempDmg = 1;
                }
            }
            // A special hit discards everything computed above (crit doubling, spread, reductions
            // and floor) and uses attack plus the raw multiplier, so attack 4 and base 3 give 7.
            // The modifiers after this still apply.
            if (isSpecialHit)
            {
                tempDmg = attack + baseDmg;
            }

            // Example continuing from 7: attack bonus gives 14, tiny gives 7, the birthday buff
            // truncates to 3, and the card bonus adds 2 for 5.
            if (status_attackbonus)
            {
                tempDmg *= 2;
            }
            if (status_tiny)
            {
                tempDmg = (int)((float)tempDmg * 0.5f);
            }

            // This checks the GameObject name, whereas takeDamageFromPet checks enemyName for the
            // same word.
            if (inv.BirthdayBuff_ReducedEnemyDamage && !this.name.Contains("Boss"))
            {
                tempDmg = (int)((float)tempDmg * 0.5f);
            }

            if(inv.CardBonus_MoreEnemyDamageMoreDrops >= 1)
            {
                tempDmg += 2;
                // The popup is queued on every attack while the bonus is active.
                inv.addPopUpToList("Card Pack", 1, true, "More Enemy Damage More Drops.", true, 215);
            }

            // A confused enemy has a 50% chance to hit itself for the fully modified damage. It
            // returns before delivery and DecreaseEnmity, so rage and enmity are left unchanged.
            if (status_confused)
            {
                int tempRand = UnityEngine.Random.Range(0, 2);
                if (tempRand == 0)
                {
                    // Toggles facing between 0 and 1; any value other than 0 is set to 0.
                    if(enemyAnimationRef.rotateTo == 0)
                    {
                        enemyAnimationRef.rotateTo = 1;
                        enemyAnimationRef.doRotate = true;
                    }
                    else
                    {
                        enemyAnimationRef.rotateTo = 0;
                        enemyAnimationRef.doRotate = true;
                    }

                    inv.addPopUpToList("Confused", 1, true, this.enemyName + " attacked itself.", true, 215);
                    this.hpChange(-tempDmg, false, true);
                    return;
                }
            }

            if (aggroTarget != null)
            {

                // Third argument is 1 for a crit and 0 otherwise. With the no-damage card, a
                // one-in-three roll still sends the crit flag but with 0 damage.
                if(aggroTarget.GetComponent<CreatureStats>())
                {
                    if (inv.CardBonus_ChanceToTakeNoDamage >= 1)
                    {
                        if (UnityEngine.Random.Range(0, 3) == 0)
                        {
                            inv.addPopUpToList("Card Pack", 1, true, "Chance To Take No Damage.", true, 215);
                            if (checkForCrit > 1)
                            {
                                aggroTarget.GetComponent<CreatureStats>().takeDamage(0, true, 1);
                            }
                            else
                            {
                                aggroTarget.GetComponent<CreatureStats>().takeDamage(0, true, 0);
                            }
                        }
                        else if (checkForCrit > 1)
                        {
                            aggroTarget.GetComponent<CreatureStats>().takeDamage(tempDmg, true, 1);
                        }
                        else
                        {
                            aggroTarget.GetComponent<CreatureStats>().takeDamage(tempDmg, true, 0);
                        }
                    }
                    else if (checkForCrit > 1) {
                        aggroTarget.GetComponent<CreatureStats>().takeDamage(tempDmg, true, 1);
                    }
                    else {
                        aggroTarget.GetComponent<CreatureStats>().takeDamage(tempDmg, true, 0);
                    }
                }
                else if (aggroTarget.GetComponent<playerStats>())
                {
                    // Players take damage through gainHP with a negated amount, with the same
                    // no-damage card roll and crit flag as creatures.
                    if (inv.CardBonus_ChanceToTakeNoDamage >= 1)
                    {
                        if (UnityEngine.Random.Range(0, 3) == 0)
                        {
                            inv.addPopUpToList("Card Pack", 1, true, "Chance To Take No Damage.", true, 215);
                            if (checkForCrit > 1)
                            {
                                aggroTarget.GetComponent<playerStats>().gainHP(0, true, 1);
                            }
                            else
                            {
                                aggroTarget.GetComponent<playerStats>().gainHP(0, true, 0);
                            }
                        }
                        else if (checkForCrit > 1)
                        {
                            aggroTarget.GetComponent<playerStats>().gainHP(-tempDmg, true, 1);
                        }
                        else
                        {
                            aggroTarget.GetComponent<playerStats>().gainHP(-tempDmg, true, 0);
                        }
                    }
                    else if (checkForCrit > 1)
                    {
                        aggroTarget.GetComponent<playerStats>().gainHP(-tempDmg, true, 1);
                    }
                    else
                    {
                        aggroTarget.GetComponent<playerStats>().gainHP(-tempDmg, true, 0);
                    }

                    //Do pet logic here
                    if (inv.petsReference.transform.childCount > 0)
                    {
                        if (inv.petHelpPlayerInteractAutomatically)
                        {
                            if (!inv.mountedPet)
                            {
                                detectAggroLogic();
                            }
                        }
                    }
                }
                else if(aggroTarget.GetComponent<NPCStats>())
                {
                    // NPCs receive the plain amount, with no crit flag and no no-damage card roll.
                    aggroTarget.GetComponent<NPCStats>().takeDamage(tempDmg);
                }
                    


                // Enmity is reduced by the computed damage even when the card roll reduced the
                // actual hit to 0.
                if (aggroTarget != null)
                {
                    DecreaseEnmity(aggroTarget, tempDmg);
                }
                
            }
            
        }
    }
    /// <summary>
    /// Skipped while the enemy sleeps or when there is no destination setter or player. Every pet
    /// in range with CreatureStats overwrites the target in turn, so the last such child wins, and
    /// the player, checked afterwards, overrides them all when in range. setAStarPathTarget runs
    /// once per match.
    /// </summary>
    public void detectAggroLogic()
    {
        if (AIDestinationSetterRef != null && !enemyAnimationRef.aiState.Equals(enemyAnimation.aiStates.Sleeping) && inv.playerReference != null)
        {
            //check if any pets are near
            for (int i = 0; i < inv.petsReference.transform.childCount; i++)
            {
                if (Mathf.Abs(Vector3.Distance(this.transform.position, inv.petsReference.transform.GetChild(i).transform.position)) < aggroDetectRadius) 
                {
                    if(inv.petsReference.transform.GetChild(i).GetComponent<CreatureStats>() != null)
                    {
                        AIDestinationSetterRef.target = inv.petsReference.transform.GetChild(i).transform;
                        aggroTarget = inv.petsReference.transform.GetChild(i).transform.gameObject;
                        aggroed = true;
                        setAStarPathTarget();
                    }
                }
            }


            if(Mathf.Abs(Vector3.Distance(this.transform.position, inv.playerReference.transform.position)) < aggroDetectRadius)
            {
                if (inv.playerStatsReference != null)
                {
                    AIDestinationSetterRef.target = inv.playerReference.transform;
                    aggroTarget = inv.playerReference.transform.gameObject;
                    aggroed = true;
                    setAStarPathTarget();
                }
            }
        }
    }

    /// <summary>
    /// Both branches do the same thing, so the enemy always becomes the first child of its parent,
    /// whether or not it sits under a monsterSpawner.
    /// </summary>
    public void SortEnemyChildPosition()
    {
        if (this.gameObject.GetComponentInParent<monsterSpawner>() != null)
        {
            this.gameObject.transform.SetAsFirstSibling();
        }
        else
        {
            this.gameObject.transform.SetAsFirstSibling();
        }
    }


    /// <summary>
    /// Counts enmity updates from both directions. The 151st call enrages the enemy for good, since
    /// nothing here clears the flag, and cuts timeBetweenAttacks to 60% truncated (100 becomes 60).
    /// </summary>
    void IncreaseRage()
    {
        if (!enraged)
        {
            rageCounter++;

            if (rageCounter > 150)
            {
                enraged = true;
                timeBetweenAttacks = (int)((float)timeBetweenAttacks * 0.6f);
                Debug.Log(this.gameObject.name + " BECAME ENRAGED!");
            }
        }
    }

    /// <summary>
    /// Called when something hits this enemy. Taunting creatures double the enmity gained, or
    /// triple it when also amplified, so a 5-damage hit from an amplified taunter adds 15.
    /// </summary>
    void IncreaseEnmity(GameObject go, int tempDmgAmt)
    {
        IncreaseRage();
        CreatureStats cs = go.GetComponent<CreatureStats>();
        if(cs != null)
        {
            if (cs.status_taunt)
            {
                if (cs.status_amplify)
                {
                    tempDmgAmt = (int)((float)tempDmgAmt * 3);
                }
                else
                {
                    tempDmgAmt = (int)((float)tempDmgAmt * 2);
                }

            }
        }

        bool foundValueToUpdate = false;

        //look thru my list of gameObject references... and if I've hit it before, increase the opponent enmity list 
        for (int i = 0; i < referenceToAggroTargets.Count; i++)
        {
            // Entries are matched by GameObject. Null entries from destroyed targets are skipped
            // but never removed, which keeps both lists aligned by index.
            if (referenceToAggroTargets[i] != null && referenceToAggroTargets[i].gameObject == go)
            {
                referenceToAggroTargetsDmg[i] = referenceToAggroTargetsDmg[i] + tempDmgAmt;
                foundValueToUpdate = true;
                break;
            }
        }

        //if I haven't hit the target, add it to my references
        if (!foundValueToUpdate)
        {
            // Both lists are appended together so each damage total stays at the same index as its
            // target.
            referenceToAggroTargets.Add(go.gameObject);
            int tempValue = tempDmgAmt;
            referenceToAggroTargetsDmg.Add(tempValue);

            //become hostile because hit by a pet
            if (enemyAnimationRef.aiState.Equals(enemyAnimation.aiStates.Nothing) ||
               enemyAnimationRef.aiState.Equals(enemyAnimation.aiStates.Wandering))
            {
                inv.AddReactionEffect(this.gameObject, Inventory.ReactionEffectTypes.ExclamationMark, 0);
                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                inv.referenceAudioScript.PlaySFX("NPC Shocked");
            }
        }

        //call function to change pet targeting to highest enmity
        PetTargetAccordingToEnmity();
    }

    /// <summary>
    /// Called after this enemy hits a target, lowering that target's enmity by half the damage so
    /// the enemy tends to rotate to other attackers. Taunt shrinks the reduction: 8 damage lowers
    /// plain enmity by 4, but an amplified taunter by only 1 (8 * 0.25 = 2, halved).
    /// </summary>
    void DecreaseEnmity(GameObject go, int tempDmgAmt)
    {
        IncreaseRage();
        CreatureStats cs = go.GetComponent<CreatureStats>();
        if (cs != null)
        {
            if (cs.status_taunt)
            {
                if (cs.status_amplify)
                {
                    tempDmgAmt = (int)((float)tempDmgAmt * 0.25f);
                }
                else
                {
                    tempDmgAmt = (int)((float)tempDmgAmt * 0.5f);
                }
            }
        }

        //look thru my list of gameObject references... and if I've hit it before, decrease the opponent enmity list 
        for (int i = 0; i < referenceToAggroTargets.Count; i++)
        {
            if (referenceToAggroTargets[i] != null && referenceToAggroTargets[i].gameObject == go)
            {
                int tempValue = tempDmgAmt / 2;
                referenceToAggroTargetsDmg[i] -= tempValue;
                // Entries never drop below 1, so a target once hit stays in the list and above the
                // -1 starting value used by the search.
                if (referenceToAggroTargetsDmg[i] <= 0)
                {
                    referenceToAggroTargetsDmg[i] = 1;
                }
                break;
            }
        }

        //call function to change pet targeting to highest enmity
        PetTargetAccordingToEnmity();
    }

    /// <summary>
    /// The strict comparison means ties keep the earliest entry. If every entry is null the index
    /// stays 0 and the null check blocks any change. The target is only reassigned when it differs
    /// from the current destination, and no path refresh is triggered here.
    /// </summary>
    public void PetTargetAccordingToEnmity()
    {
        int highestEnmity = -1;
        int indexOfCurrentEnmityTarget = 0;

        //find the highest enmity target
        for (int i = 0; i < referenceToAggroTargets.Count; i++)
        {
            if (referenceToAggroTargets[i] != null && referenceToAggroTargetsDmg[i] > highestEnmity)
            {
                highestEnmity = referenceToAggroTargetsDmg[i];
                indexOfCurrentEnmityTarget = i;
            }
        }

        //target this enemy
        if (indexOfCurrentEnmityTarget >= 0 &&
            referenceToAggroTargets.Count > 0 &&
            referenceToAggroTargets[indexOfCurrentEnmityTarget] != null && AIDestinationSetterRef != null &&
            referenceToAggroTargets[indexOfCurrentEnmityTarget].gameObject.transform != AIDestinationSetterRef.target)
        {

            aggroed = true;
            aggroTarget = referenceToAggroTargets[indexOfCurrentEnmityTarget].gameObject;
            AIDestinationSetterRef.target = referenceToAggroTargets[indexOfCurrentEnmityTarget].gameObject.transform;
        }
    }


    /// <summary>
    /// Each crit bonus is rolled only while the hit is not yet a crit, so at most one popup of the
    /// three appears. Bonus damage from cards is added to specialAttackAmt, and that same total
    /// feeds enmity even when the instakill path is taken.
    /// </summary>
    public void takeDamageFromPet(GameObject target, int specialAttackAmt = 0, bool isCrit = false)
    {

        if (isCrit == false)
        {
            if (inv.CardBonus_LotsOfCriticalHitsOnRegularEnemies >= 1 && this.enemyName.Contains("Boss") == false)
            {
                // One in two chance, limited to non-boss enemies.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Lots Of Critical Hits On Regular Enemies.", true, 215);
                    isCrit = true;
                }
            }
        }

        if (isCrit == false)
        {
            if (inv.BirthdayBuff_IncreasedCritChance && this.enemyName.Contains("Boss") == false)
            {
                // Range(0, 101) gives 101 values, and 0 to 5 pass, so 6 in 101.
                if (UnityEngine.Random.Range(0, 101) <= 5)
                {
                    inv.addPopUpToList("Birthday", 1, true, "Increased Crit Chance.", true, 215);
                    isCrit = true;
                }
            }
        }

        if (isCrit == false)
        {
            if (inv.CardBonus_CriticalHitChance >= 1)
            {
                // One in ten chance, and unlike the two above it also applies to bosses.
                if (UnityEngine.Random.Range(0, 10) == 0)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Critical Hit Chance.", true, 215);
                    isCrit = true;
                }
            }
        }

        if (inv.CardBonus_WeakerEnemies >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Weaker Enemies.", true, 215);
            specialAttackAmt += 1;
        }

        if (isCrit)
        {
            // Runs before the slime bonus below, so it reacts to the crit flag alone.
            ScaleOnHitCrit();
        }
        if(inv.CardBonus_SlimeSlayer >= 1)
        {
            if (this.enemyName.Contains("Slime"))
            {
                inv.addPopUpToList("Card Pack", 1, true, "Slime Slayer.", true, 215);
                specialAttackAmt += UnityEngine.Random.Range(1,4);
            }
        }

        // Instakill removes the enemy's current hp in one change, limited to non-boss enemies with
        // hp_max under 300.
        if (inv.CardBonus_InstakillRegularEnemy >= 1 && this.enemyName.Contains("Boss") == false && this.hp_max < 300)
        {
            this.hpChange(-this.hp, isCrit, true);
            inv.AddToCardQuestValue("Instakill Regular Enemy", 1);
        }
        else
        {
            this.hpChange(-specialAttackAmt, isCrit, true);
        }

        // The attacking pet gains enmity, then the enemy gains TP and recomputes its path to
        // whichever target enmity selected.
        IncreaseEnmity(target, specialAttackAmt);
        tpChange(3);

        setAStarPathTarget();
    }

    
}
