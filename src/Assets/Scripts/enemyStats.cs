/*
 * Holds an enemy's stats and reacts to combat on it. Player hits enter through
 * takeDamageFromPlayer, which rolls crit chances and adds flat bonuses read from inv, then passes
 * the result to hpChange. hpChange applies status modifiers, shows damage effects, updates hp,
 * switches the animation state to Death and queues the hp ratio on inv. After a hit the enemy
 * gains enmity and TP and re-aims its pathing via setAStarPathTarget, which picks the aggro or
 * wandering target and rescales speed for slow or haste. AOEAttack damages nearby creatures and
 * the player with distance falloff.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class enemyStats : MonoBehaviour
{
  /// <summary>
  /// Unity serializes enum fields by integer value, so inserting or reordering entries shifts what
  /// already saved enemies read back.
  /// </summary>
  public enum EnemyTypes
        {
            BatEye,
            Crab,
            Slime,             
            WalkingStump,
            SpookyStump,
            Worm,
            Squeaker,
            Sproutling,
            Spider,
            Bunny,
            Squid,
            Rat,            
            Ogre,
            FireElemental,
            WaterElemental,
            WindElemental,
            EarthElemental,
            BigSquid,
            SpiderBoss,
            SpiderWeb,
            SlimeBoss,
            EightLeg,
            RockTender,
            Mucker,
            OgreBoss,
            Skeleton,
            ForestSkeleton,
            LavaCrabBoss,
            SquidBoss
        };
        [Header("Stats")]
    public string enemyName = "Name Not Set";
    public EnemyTypes EnemyType = EnemyTypes.Squid;
    public int hp = 10;
    public int attack = 3;
    public int monsterSpawnerNumber = -1;

    [Header("Combat Preferences")]
    public int timeBetweenAttacks = 100;
    public float combatDistance = 2.5f;
    public float aggroDetectRadius = 3.5f;
    public float loseAggroDistance = 15f;
    
    [Header("Additional Information")]
    public int hp_max = 10;
    public int tp_max = 300;
    public bool inViewOfScreen = true;
    /// <summary>
    /// Stop distances handed to the path follower by setAStarPathTarget for each kind of target.
    /// </summary>
    private float aggroTarget_endReachedDistance = 2f;
    private float wanderingTarget_endReachedDistance = 2f;
    public Vector3 wanderingCenterPoint = new Vector3(0, 0, 0);
    public List<GameObject> referenceToAggroTargets = new List<GameObject>();
        public List<int> referenceToAggroTargetsDmg = new List<int>();
    public int status_poisonedCounterLength = 30;
    public int status_slowedCounterLength = 30;
    public int status_weaknessCounterLength = 30;
    public int status_regenCounterLength = 30;
    public int status_blindedCounterLength = 30;
    public int status_hasteCounterLength = 30;
    public int status_zzzCounterLength = 30;
    public int status_silencedCounterLength = 30;
    public int status_stoneskinCounterLength = 30;
    public int status_magicShieldCounterLength = 30;
    public int status_burningCounterLength = 30;
    public int status_attackbonusCounterLength = 30;
    public int status_pricklyCounterLength = 30;
    public int status_tinyCounterLength = 30;
    public int status_glitchedCounterLength = 30;
    public int status_confusedCounterLength = 30;
    public int status_petrifiedCounterLength = 30;
    public int status_ShieldCounterLength = 30;
    public int status_chilledCounterLength = 30;
    private float scaleAmt = 0.25f;
    


    /// <summary>
    /// The status multiplier currently baked into AIPathRef.maxSpeed, kept so the next call can
    /// divide it back out.
    /// </summary>
    private float speedMultiplierFromStatus = 1f;

    public void setAStarPathTarget()
    {
      bool speedWasReset = false;
      // References are fetched lazily on first use.
      if (AIDestinationSetterRef == null)
      {
        setReferences();
      }
      if (AIDestinationSetterRef != null && AIPathRef != null)
      {
        if (aggroTarget)
        {
          AIDestinationSetterRef.target = aggroTarget.transform;
          // Enemies whose GameObject name contains Boss keep their current speed instead of the
          // fixed chase speed of 3.5.
          if(!this.name.Contains("Boss"))
          {
            AIPathRef.maxSpeed = 3.5f; //Always reset on aggro
            speedWasReset = true;
          }
          AIPathRef.endReachedDistance = aggroTarget_endReachedDistance;
          AIPathRef.pickNextWaypointDist = enemyAnimationRef.nextWayPointDistance2;
        }
        else if (wanderingTarget)
        {
          AIDestinationSetterRef.target = wanderingTarget.transform;
          AIPathRef.maxSpeed = 1f;
          speedWasReset = true;
          AIPathRef.endReachedDistance = wanderingTarget_endReachedDistance;
          AIPathRef.pickNextWaypointDist = enemyAnimationRef.nextWayPointDistance;
        }
        else
        {
          AIDestinationSetterRef.target = null;
        }

        //Slow or haste will happen here, so actual speed is dynamic and slow can wear off etc...
        if (!speedWasReset)
          AIPathRef.maxSpeed /= speedMultiplierFromStatus;
        // The division just above removes last call's multiplier when no fresh speed was set this
        // call, so slow or haste never compound; slow then takes priority over haste. Example: a
        // boss at 4 while slowed sits at 2; next call 2/0.5 = 4, then times 0.5 if still slowed or
        // times 1 once slow has worn off.
        speedMultiplierFromStatus = 1f;
        if (status_slowed)
          speedMultiplierFromStatus = .5f;
        else if (status_haste)
          speedMultiplierFromStatus = 1.5f;
        AIPathRef.maxSpeed *= speedMultiplierFromStatus;
      }

    }
    public float GetCombatDistance()
    {
      return this.combatDistance;
    }
    public void LoseAggroFaceThing()
    {
      // Only an aggressive enemy that is not already wandering drops its target; it then goes back
      // to wandering.
      if (aggroTarget != null && !enemyAnimationRef.aiState.Equals(enemyAnimation.aiStates.Wandering) && aggressive)
      {
        aggroTarget = null; //Lost AggroTarget
        aggroed = false;
        enemyAnimationRef.Wander();
      }

    }
    public void takeDamageFromPlayer(GameObject target,int damageAmt = 1, bool isCrit = false)
    {
      // Up to three crit rolls, each skipped once a crit is set: one in two for non-bosses with
      // the card bonus, 6 in 101 with the birthday buff on non-bosses, and 1 in 10 with the
      // crit-chance card. Random.Range with ints excludes the upper bound.
      if (!isCrit && inv.CardBonus_LotsOfCriticalHitsOnRegularEnemies >= 1 && this.enemyName.Contains("Boss")==false && Random.Range(0, 2) == 0)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Lots Of Critical Hits On Regular Enemies.", true, 215);
            isCrit = true;
        }
      if (!isCrit && inv.BirthdayBuff_IncreasedCritChance && this.enemyName.Contains("Boss") == false && Random.Range(0, 101) <= 5)
        {
            inv.addPopUpToList("Birthday", 1, true, "Increased Crit Chance.", true, 215);
            isCrit = true;
        }
      if (!isCrit && inv.CardBonus_CriticalHitChance >= 1 && Random.Range(0, 10) == 0)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Critical Hit Chance.", true, 215);
            isCrit = true;
        }

        if (isCrit)
        {
            ScaleOnHitCrit();
        }

        // Flat bonuses stack: +1, +1, +2 on a 1-in-3 roll, and 1 to 3 more against enemies named
        // with Slime. Example: base 1 with both of the first two cards gives 3.
        if(inv.CardBonus_WeakerEnemies >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Weaker Enemies.", true, 215);
            damageAmt++;
        }
        if (inv.CardBonus_AttackDamage >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Attack Damage.", true, 215);
            damageAmt++;
        }
        if (inv.CardBonus_ChanceOfBonusAttackDamage >= 1 && Random.Range(0, 3) == 0)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Chance Of Bonus Attack Damage.", true, 215);
        damageAmt += 2;
        }
        if (inv.CardBonus_SlimeSlayer >= 1 && this.enemyName.Contains("Slime"))
        {
            inv.addPopUpToList("Card Pack", 1, true, "Slime Slayer.", true, 215);
            damageAmt = Random.Range(1, 4) + damageAmt;
        }
        // Instakill passes the whole current hp, which still goes through hpChange's modifiers;
        // enmity below is raised by damageAmt, not by the hp removed.
        if (inv.CardBonus_InstakillRegularEnemy >= 1 && this.enemyName.Contains("Boss") == false && this.hp_max < 300)
        {
            hpChange(-hp, isCrit);
            inv.AddToCardQuestValue("Instakill Regular Enemy", 1);
        }
        else
        {
            hpChange(-damageAmt, isCrit);
        }

        // After the damage, TP rises by 5 and the path target and speed are refreshed from the
        // current state.
        IncreaseEnmity(target,damageAmt);
        tpChange(5);
      setAStarPathTarget();
    }
     
    public void calculateDistanceToInteractionTarget(GameObject target)
    {
      distanceToITarget = Vector3.Distance(this.transform.position, target.transform.position);
    }
    public void DetermineIfInViewOfScreen()
    {
      inViewOfScreen = false;
      // Not a camera test: any enemy under 40 units from the player counts as in view.
      if(Vector3.Distance(this.transform.position, inv.playerReference.transform.position)<40)
      {
        inViewOfScreen = true;
      }
    }
    public void jump(float amt = .5f)
    {
      transform.Translate(new Vector3(0, amt, 0));
    }

    /// <summary>
    /// TP CHANGE
    /// </summary>
    /// <param name="change"></param>
    public void tpChange(int change)
    {
        // Kept within 0 to tp_max.
        this.tp += change;
        if (this.tp > this.tp_max)
        {
            this.tp = this.tp_max;
        }
        else if (this.tp <= 0)
        {
            this.tp = 0;
        }
    }
    public void hpChange(int change, bool crit = false, bool showVisuals = true, bool isPlayer = true)
    {
        // Webs ignore player-sourced changes, heals included, unless the hotbar holds Torch;
        // isPlayer defaults to true, so other sources must pass false.
        if (isPlayer && this.EnemyType.Equals(EnemyTypes.SpiderWeb) && !inv.hotbarItemName.Equals("Torch"))
        {
            inv.addPopUpToList("Player Face", 1, true, "Ineffective!", true, 215);
            Debug.Log("Ineffective!");
            return;
          }
        // Damage wakes a sleeping enemy only after its sleep counter passes 15.
        if (status_zzz && enemyAnimationRef.aiState.Equals(enemyAnimation.aiStates.SleepingStatusEffect) && change < 0 && this.enemyAnimationRef.timeAsleepCounter > 15)
        {
            status_zzz = false;
            status_zzzCounter = 0;
            inv.addPopUpToList("Zzz", 0, true, this.enemyName + " woke up.", false, 215);
            this.enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Nothing);
            Debug.Log("Woke Up");
        }
        // Modifiers apply in this order, and int casts truncate toward zero, so -3 under weakness
        // gives -6 and under tiny gives -4. Stoneskin or Shield zero any damage, and later
        // modifiers see that zero.
        if(status_weakness && change <= 0 )
            change = (int)(change * 2);
        if (status_tiny && change <= 0)
            change = (int)(change * 1.5f);
        if (status_stoneskin && change < 0)
            change = 0;
        if (status_Shield && change < 0)
            change = 0;
        // Petrified randomly softens hits: at -6 or lower by 0 to 2, from -5 to -3 by 0 or 1,
        // since the int upper bound is excluded. Example: -6 becomes -6, -5 or -4.
        if (status_petrified)
        {
        if (change <= -6)
          change = Random.Range(change, change + 3);
        else if (change <= -3)
          change = Random.Range(change, change + 2);
          
        }
        // The crit damage card multiplies by 1.5, e.g. -3 becomes -4; both sides of & are
        // evaluated.
        if (inv.CardBonus_CriticalHitDamage >= 1 & crit && change < 0)
            change = (int)(change * 1.5f);
        // Zero counts as a hit, so a fully blocked attack still shows a hit effect and a 0 damage
        // number. Damage numbers go on inv.savedInteractionGameObject_Combat, while healing
        // numbers appear on this enemy.
        if (change <= 0)
        {
            if (showVisuals)
            {
                if (EnemyHitEffectRef != null)
                    EnemyHitEffectRef.ShowHitEffect();
                if (inv.CardBonus_CriticalHitDamage >= 1 & crit)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Critical Hit Damage.", true, 215);
                    inv.AddDamageEffect(inv.savedInteractionGameObject_Combat, Mathf.Abs(change), 2);
                }
                else
                {
                    if(crit)
                        inv.AddDamageEffect(inv.savedInteractionGameObject_Combat, Mathf.Abs(change), 2);
                    else
                        inv.AddDamageEffect(inv.savedInteractionGameObject_Combat, Mathf.Abs(change), 0);
                }
            }
        }
        else
        {
            if (showVisuals)
                inv.AddDamageEffect(this.transform.gameObject, Mathf.Abs(change), 1);
        }

        if (inv == null)
            inv = GameLoopHelper.inst.GetInventory();
        // In invincibility mode hp is refilled and nothing below runs: no death and no queued
        // ratio.
        if (inv.enemyInvincibilityMode)
        {
            hp = hp_max;
            return;
        }              
     this.hp += change;

        if (this.hp > this.hp_max)
        {
            this.hp = this.hp_max;
        }
        // The state check stops repeated Death transitions when an enemy already dying is hit
        // again.
        if (this.hp<=0 && !this.enemyAnimationRef.aiState.Equals(enemyAnimation.aiStates.Death))
        {
            //Death
            this.enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Death);
        }
        if (change < 0)
        {
            if (hp < 0)
                hp = 0;
            // Ratio of remaining hp, e.g. 3 of 10 gives 0.3, queued with enemyID in two lists kept
            // index-aligned.
            float tempValue = (float)this.hp / (float)this.hp_max;
            inv.DelayedDamageArray.Add(tempValue);
            inv.DelayedDamageArray_EnemyID.Add(enemyID);
        }
    }
    public void AOEAttack(int bombDamage = 1, float explosionRadius = 1f)
    {
        // Colliders are gathered by sphere overlap, but the range test uses distance to each
        // collider's transform origin, so objects whose origin lies outside the radius are
        // skipped.
        Collider[] hitColliders = Physics.OverlapSphere(transform.position, explosionRadius);

        for (int i = 0; i < hitColliders.Length; i++)
        {

            float distance = Mathf.Abs(Vector3.Distance(transform.position, hitColliders[i].transform.position));

            if (distance < explosionRadius)
            {
                //Calculate Formula to figure out percent chance based on Distance
                float tempPercentToDealDamage = Mathf.Abs(1 - distance / explosionRadius);
                // Linear falloff from full damage at the center to zero at the edge, then
                // truncated to an int: damage 10, radius 4, distance 1 gives 0.75, so 7.
                if (tempPercentToDealDamage > 1)
                    tempPercentToDealDamage = 1;
                int tempDamageToDeal = (int)(tempPercentToDealDamage * bombDamage);
                tempDamageToDeal = inv.LimitNumberTo99(tempDamageToDeal);
                // CreatureStats is checked first, so an object carrying both components takes
                // damage only through it.
                if (hitColliders[i].transform.GetComponent<CreatureStats>() != null)
                {
                    Debug.Log("Enemy AOE Damage Amount: " + tempDamageToDeal);
                    Debug.Log("Bomb Distance: " + distance + " GameObject " + hitColliders[i].gameObject + " Explosion Radius: " + explosionRadius + " Ratio : " + tempPercentToDealDamage);

                    hitColliders[i].transform.GetComponent<CreatureStats>().takeDamage(tempDamageToDeal);
                    inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamageToDeal, 3);
                }
                else if (hitColliders[i].transform.GetComponent<playerStats>() != null)
                {
                    Debug.Log("Enemy AOE Damage Amount: " + tempDamageToDeal);
                    Debug.Log("Bomb Distance: " + distance + " GameObject " + hitColliders[i].gameObject + " Explosion Radius: " + explosionRadius + " Ratio : " + tempPercentToDealDamage);

                    hitColliders[i].transform.GetComponent<playerStats>().gainHP(-tempDamageToDeal);
                    inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamageToDeal, 3);
                }
            }
        }
    }
  private void SetScaleOfDeadEnemy(GameObject go)
  {
    // Mirrors the object on x when the enemy animation's y rotation exceeds 45 degrees; both x and
    // y take this enemy's y scale.
    if(enemyAnimationRef.transform.eulerAngles.y > 45)
      {go.transform.localScale = new Vector3(-transform.localScale.y,transform.localScale.y,transform.localScale.z);}
    else
      {go.transform.localScale = new Vector3(transform.localScale.y,transform.localScale.y,transform.localScale.z);}    
  }
}
