/*
 * Keeps an enemy's status-effect icons, random rarity variant, event HP cuts and physics-tick
 * behaviour in step with its state. Awake first caches references through setReferences, which
 * sets inv and StatusEffectsGUIRef, and everything else here reads those.
 * AddRemoveAllStatusEffectsToEnemyHPBar compares the icons under the shared enemy HP bar container
 * with the status_* flags and adds or removes icons to match. FixedUpdate counts physics ticks:
 * status effects update once the counter passes 60, while the distance, aggro and visibility
 * checks run when their counters reach exactly 60. Damage from a status effect goes through
 * takeDamageFromStatusEffect, which also grants TP and repaths.
 */
using Pathfinding;
using Torvatra.WelroRex;
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions;
using MoreMountains.Feedbacks;
using UnityEngine.UI;

public partial class enemyStats : MonoBehaviour
{
    /// <summary>
    /// Works in two passes over the container held by inv.referenceToEnemyHPBarStatusEffects. The
    /// first pass destroys each icon whose effect flag is off and records every effect type it saw.
    /// The second pass creates an icon for each active effect that was not seen. New icons are
    /// parented to StatusEffectsGUIRef, which setReferences points at that same container, so the
    /// next call finds them. Children whose type string matches none of the names are left alone,
    /// and two icons of the same type both survive.
    /// </summary>
    public void AddRemoveAllStatusEffectsToEnemyHPBar()
    {
        // Each flag means an icon of that type was found, whether it was kept or destroyed. A
        // destroyed icon can still set its flag because creation below also needs the status flag
        // to be on, and destruction only happens when it is off.
        bool b_poison, b_slow, b_weakness, b_regen, b_blind, b_haste, b_zzz, b_silence, b_stoneskin, b_magicshield, b_burning, b_attackbonus, b_prickly, b_tiny, b_glitched, b_confused, b_petrified, b_shield, b_chilled;
        b_poison = false;
        b_slow = false;
        b_weakness = false;
        b_regen = false;
        b_blind = false;
        b_haste = false;
        b_zzz = false;
        b_silence = false;
        b_stoneskin = false;
        b_magicshield = false;
        b_burning = false;
        b_attackbonus = false;
        b_prickly = false;
        b_tiny = false;
        b_glitched = false;
        b_confused = false;
        b_petrified = false;
        b_shield = false;
        b_chilled = false;
        // Unity's Destroy takes effect after the current frame's update, so childCount and the
        // GetChild indices stay fixed while this loop runs.
        for (int i = 0; i < inv.referenceToEnemyHPBarStatusEffects.transform.childCount; i++)
        {
            // Matching below is exact and case-sensitive, and it uses the same strings the second
            // pass writes into new icons, for example "Magic Shield" with its space. Renaming one
            // side alone would leave icons that are never removed, or would add a duplicate icon
            // on every call.
            StatusIcon si = inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject.GetComponent<StatusIcon>();
            if (si.statusEffectType.Equals("Poisoned"))
            {
                if (!status_poisoned)
                {
                    // Only the icon object is destroyed here; the enemy's status flag is not
                    // touched.
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_poison = true;
            } else if (si.statusEffectType.Equals("Slowed"))
            {
                if (!status_slowed)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_slow = true;
            } else if (si.statusEffectType.Equals("Weakness"))
            {
                if (!status_weakness)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_weakness = true;
            } else if (si.statusEffectType.Equals("Regen"))
            {
                if (!status_regen)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_regen = true;
            } else if (si.statusEffectType.Equals("Blinded"))
            {
                if (!status_blinded)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_blind = true;
            } else if (si.statusEffectType.Equals("Haste"))
            {
                if (!status_haste)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_haste = true;
            } else if (si.statusEffectType.Equals("Zzz"))
            {
                if (!status_zzz)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_zzz = true;
            } else if (si.statusEffectType.Equals("Silenced"))
            {
                if (!status_silenced)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_silence = true;
            } else if (si.statusEffectType.Equals("Stoneskin"))
            {
                if (!status_stoneskin)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_stoneskin = true;
            } else if (si.statusEffectType.Equals("Magic Shield"))
            {
                if (!status_magicShield)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_magicshield = true;
            } else if (si.statusEffectType.Equals("Burning"))
            {
                if (!status_burning)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_burning = true;
            } else if (si.statusEffectType.Equals("Attack Bonus"))
            {
                if (!status_attackbonus)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_attackbonus = true;
            } else if (si.statusEffectType.Equals("Prickly"))
            {
                if (!status_prickly)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_prickly = true;
            } else if (si.statusEffectType.Equals("Tiny"))
            {
                if (!status_tiny)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_tiny = true;
            } else if (si.statusEffectType.Equals("Glitched"))
            {
                if (!status_glitched)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_glitched = true;
            } else if (si.statusEffectType.Equals("Confused"))
            {
                if (!status_confused)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_confused = true;
            } else if (si.statusEffectType.Equals("Petrified"))
            {
                if (!status_petrified)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_petrified = true;
            } else if (si.statusEffectType.Equals("Shield"))
            {
                if (!status_Shield)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_shield = true;
            } else if (si.statusEffectType.Equals("Chilled"))
            {
                if (!status_chilled)
                {
                    Destroy(inv.referenceToEnemyHPBarStatusEffects.transform.GetChild(i).gameObject);
                }
                b_chilled = true;
            }
        }

        // Example: status_poisoned is true and no child had type "Poisoned", so b_poison stayed
        // false and one Poisoned icon is created. On the next call it is found and not created
        // again.
        if (!b_poison && status_poisoned)
        {
            // The icon is spawned at the world origin and is placed only by its new parent.
            GameObject statIcon0 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon0.GetComponent<StatusIcon>().statusEffectType = "Poisoned";
            // The sprite is looked up by the same effect-name string that was just stored on the
            // icon.
            statIcon0.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon0.GetComponent<StatusIcon>().statusEffectType);
            // SetParent keeps the world scale by default, so the next line resets the local scale
            // to 1 to match the container.
            statIcon0.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon0.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_slow && status_slowed)
        {
            GameObject statIcon1 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon1.GetComponent<StatusIcon>().statusEffectType = "Slowed";
            statIcon1.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon1.GetComponent<StatusIcon>().statusEffectType);
            statIcon1.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon1.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_weakness && status_weakness)
        {
            GameObject statIcon2 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon2.GetComponent<StatusIcon>().statusEffectType = "Weakness";
            statIcon2.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon2.GetComponent<StatusIcon>().statusEffectType);
            statIcon2.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon2.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_regen && status_regen)
        {
            GameObject statIcon3 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon3.GetComponent<StatusIcon>().statusEffectType = "Regen";
            statIcon3.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon3.GetComponent<StatusIcon>().statusEffectType);
            statIcon3.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon3.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_blind && status_blinded)
        {
            GameObject statIcon4 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon4.GetComponent<StatusIcon>().statusEffectType = "Blinded";
            statIcon4.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon4.GetComponent<StatusIcon>().statusEffectType);
            statIcon4.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon4.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_haste && status_haste)
        {
            GameObject statIcon5 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon5.GetComponent<StatusIcon>().statusEffectType = "Haste";
            statIcon5.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon5.GetComponent<StatusIcon>().statusEffectType);
            statIcon5.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon5.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_zzz && status_zzz)
        {
            GameObject statIcon6 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon6.GetComponent<StatusIcon>().statusEffectType = "Zzz";
            statIcon6.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon6.GetComponent<StatusIcon>().statusEffectType);
            statIcon6.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon6.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_silence && status_silenced)
        {
            GameObject statIcon7 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon7.GetComponent<StatusIcon>().statusEffectType = "Silenced";
            statIcon7.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon7.GetComponent<StatusIcon>().statusEffectType);
            statIcon7.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon7.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_stoneskin && status_stoneskin)
        {
            GameObject statIcon8 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon8.GetComponent<StatusIcon>().statusEffectType = "Stoneskin";
            statIcon8.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon8.GetComponent<StatusIcon>().statusEffectType);
            statIcon8.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon8.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_magicshield && status_magicShield)
        {
            GameObject statIcon9 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon9.GetComponent<StatusIcon>().statusEffectType = "Magic Shield";
            statIcon9.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon9.GetComponent<StatusIcon>().statusEffectType);
            statIcon9.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon9.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_burning && status_burning)
        {
            GameObject statIcon10 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon10.GetComponent<StatusIcon>().statusEffectType = "Burning";
            statIcon10.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon10.GetComponent<StatusIcon>().statusEffectType);
            statIcon10.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon10.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_attackbonus && status_attackbonus)
        {
            GameObject statIcon11 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon11.GetComponent<StatusIcon>().statusEffectType = "Attack Bonus";
            statIcon11.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon11.GetComponent<StatusIcon>().statusEffectType);
            statIcon11.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon11.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_prickly && status_prickly)
        {
            GameObject statIcon12 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon12.GetComponent<StatusIcon>().statusEffectType = "Prickly";
            statIcon12.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon12.GetComponent<StatusIcon>().statusEffectType);
            statIcon12.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon12.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_tiny && status_tiny)
        {
            GameObject statIcon13 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon13.GetComponent<StatusIcon>().statusEffectType = "Tiny";
            statIcon13.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon13.GetComponent<StatusIcon>().statusEffectType);
            statIcon13.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon13.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_glitched && status_glitched)
        {
            GameObject statIcon14 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon14.GetComponent<StatusIcon>().statusEffectType = "Glitched";
            statIcon14.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon14.GetComponent<StatusIcon>().statusEffectType);
            statIcon14.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon14.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_confused && status_confused)
        {
            GameObject statIcon15 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon15.GetComponent<StatusIcon>().statusEffectType = "Confused";
            statIcon15.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon15.GetComponent<StatusIcon>().statusEffectType);
            statIcon15.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon15.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_petrified && status_petrified)
        {
            GameObject statIcon16 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon16.GetComponent<StatusIcon>().statusEffectType = "Petrified";
            statIcon16.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon16.GetComponent<StatusIcon>().statusEffectType);
            statIcon16.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon16.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_shield && status_Shield)
        {
            GameObject statIcon17 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon17.GetComponent<StatusIcon>().statusEffectType = "Shield";
            statIcon17.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon17.GetComponent<StatusIcon>().statusEffectType);
            statIcon17.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon17.transform.localScale = new Vector3(1, 1, 1);
        }

        if (!b_chilled && status_chilled)
        {
            GameObject statIcon18 = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
            statIcon18.GetComponent<StatusIcon>().statusEffectType = "Chilled";
            statIcon18.GetComponent<Image>().sprite = inv.GetItemSprite(statIcon18.GetComponent<StatusIcon>().statusEffectType);
            statIcon18.transform.SetParent(StatusEffectsGUIRef.transform);
            statIcon18.transform.localScale = new Vector3(1, 1, 1);
        }
    }
    
    /// <summary>
    /// The amount is negated so hpChange receives a loss; the default of 0 gives a hit with no HP
    /// change. After the HP change the method spawns a damage number for the same amount, grants 1
    /// TP and recomputes the path target, so every status tick also moves the enemy's pathing.
    /// </summary>
    public void takeDamageFromStatusEffect(int specialAttackAmt = 0, bool isCrit = false)
    {
        if (isCrit)
        {
            ScaleOnHitCrit();
        }
        hpChange(-specialAttackAmt, isCrit, true);
        inv.AddDamageEffect(transform.gameObject, specialAttackAmt, 0);
        tpChange(1);
        setAStarPathTarget();
    }

    /// <summary>
    /// Must run before anything reads inv. Child 0 of the enemy is expected to hold EnemyHitEffect,
    /// and ScaleOnHit also animates child 0. StatusEffectsGUIRef is the single HP bar container
    /// from the inventory, not a per-enemy object.
    /// </summary>
    void setReferences()
    {
        inv = GameLoopHelper.inst.GetInventory();
        petsReference = inv.petsReference;
        transitionScaleRef = GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();
        enemyAnimationRef = GetComponentInChildren<enemyAnimation>();
        AIDestinationSetterRef = GetComponent<AIDestinationSetter>();
        AIPathRef = GetComponent<AIPath>();
        EnemyHitEffectRef = transform.GetChild(0).GetComponent<EnemyHitEffect>();
        StatusEffectsGUIRef = inv.referenceToEnemyHPBarStatusEffects.transform.gameObject;
    }

    public void Awake()
    {
        // Runs first because the HP event checks below read flags from inv.
        setReferences();
        //adds variation to enemy names and stats
        if (!enemyName.Contains("Baby") && !enemyName.Contains("Toddler") && !enemyName.Contains("Child") &&
            !enemyName.Contains("Uncommon") && !enemyName.Contains("Rare") && !enemyName.Contains("Legendary") && 
            !enemyName.Contains("Boss") && !enemyName.Contains("Noxious") && !enemyName.Contains("Apocalyptic") && !enemyName.Contains("Cataclysmic"))
        {
            // Names that already contain a tier or boss word skip this block, so prefixes never
            // stack. The three rolls are independent and the checks are else-if, so only one tier
            // is tried. Uncommon needs lowNumber 0..100 (101/1000) and then a 1-in-4 roll, about
            // 2.5%. If lowNumber falls in range but the 1-in-4 fails, Rare and Legendary are not
            // tried. Rare needs lowNumber above 100, medNumber at most 50 and a 1-in-4 roll.
            // Legendary also needs medNumber above 50 and hiNumber at most 20.
            int lowNumber = Random.Range(0, 1000);
            int medNumber = Random.Range(0, 1000);
            int hiNumber = Random.Range(0, 1000);

            if (lowNumber <= 100)
            {
                if (Random.Range(0, 4) == 0)
                {
                    enemyName = "Uncommon " + enemyName;
                    // The cast truncates toward zero; for example 45 * 0.9 = 40.5 becomes 40. A
                    // lower value means faster attacks.
                    timeBetweenAttacks = (int)(timeBetweenAttacks * 0.9f);
                    // Overwrites any prefab scale; z stays 1. The same holds for the Rare and
                    // Legendary scales.
                    transform.localScale = new Vector3(1.1f, 1.1f, 1);
                }
            }
            else if (medNumber <= 50)
            {
                if (Random.Range(0, 4) == 0)
                {
                    enemyName = "Rare " + enemyName;
                    timeBetweenAttacks = (int)(timeBetweenAttacks * 0.75f);
                    transform.localScale = new Vector3(1.25f, 1.25f, 1);
                }
            }
            else if (hiNumber <= 20)
            {
                if (Random.Range(0, 4) == 0)
                {
                    enemyName = "Legendary " + enemyName;
                    timeBetweenAttacks = (int)(timeBetweenAttacks * 0.5f);
                    transform.localScale = new Vector3(1.5f, 1.5f, 1);
                }
            }
        }

        //events
        if (!enemyName.Contains("Boss") && !enemyName.Contains("Noxious") && !enemyName.Contains("Apocalyptic") && !enemyName.Contains("Cataclysmic"))
        {
            // A rolled "Uncommon/Rare/Legendary" prefix does not count as a boss, so those
            // variants take the normal enemy cut. Example: hp_max 250 becomes 175, and hp is
            // refilled to that new maximum.
            if (inv.BirthdayBuff_ReducedEnemyHP)
            {
                hp_max = (int)(hp_max * 0.7f);
                hp = hp_max;
            }
        } else
        {
            // Names containing Boss, Noxious, Apocalyptic or Cataclysmic get the boss cut instead;
            // for example 250 becomes 150.
            if (inv.BirthdayBuff_ReducedBossHP)
            {
                hp_max = (int)(hp_max * 0.6f);
                hp = hp_max;
            }
        }

        // Integer Random.Range excludes its max, so tp is 50..149 and enemyID is 0..9,999,999.
        // Uniqueness of the ID is not checked.
        tp = Random.Range(50, 150);
        // The spawn position becomes the anchor for wandering.
        wanderingCenterPoint = transform.position;
        enemyID = Random.Range(0, 10000000);
    }

    private void FixedUpdate()
    {
        // Movement stops inside endReachedDistance and resumes as soon as the remaining distance
        // grows again. Without a path component this step is skipped.
        if (AIPathRef != null)
            if (AIPathRef.remainingDistance < AIPathRef.endReachedDistance)
            {
                AIPathRef.canMove = false;
            }
            else
            {
                AIPathRef.canMove = true;
            }
        
        //status effect upates
        updateStatusEffectsCounter++;
        // The check is >60, so with the counter reset to 0 the update runs once every 61 ticks.
        if (updateStatusEffectsCounter > 60)
        {
            UpdateStatusEffect();
            updateStatusEffectsCounter = 0;
        }

        if (aggroed)
        {
            enemyHPBar_delayCounter++;
            counterDistanceToITarget++;
            // This uses equality, so the counter must be reset here each time; otherwise it would
            // run past 60 and the distance check would never fire again.
            if (counterDistanceToITarget == 60)
            {
                calculateDistanceToInteractionTarget(aggroTarget);
                // While aggroed the enemy is treated as on-screen without calling
                // DetermineIfInViewOfScreen.
                inViewOfScreen = true;
                if (distanceToITarget >= loseAggroDistance)
                {
                    // The spider boss never drops aggro because of distance.
                    if (!EnemyType.Equals(EnemyTypes.SpiderBoss))
                    {
                        LoseAggro();
                    }
                }
                counterDistanceToITarget = 0;
            }

            // Unity's bool conversion treats a destroyed target as false. That path only clears
            // aggroed and does not reset the animation state as LoseAggro does.
            if (aggroTarget)
            {
                combatLogic();
            }
            else
            {
                aggroed = false;
            }

        }
        else
        {
            // Only idle enemies check whether they are on screen and, if aggressive, look for a
            // target, once every 60 ticks.
            counterInViewOfScreen++;
            if (counterInViewOfScreen == 60)
            {
                DetermineIfInViewOfScreen();
                if (aggressive)
                {
                    detectAggroLogic();
                }
                counterInViewOfScreen = 0;
            }
        }

    }

    /// <summary>
    /// Needs at least two TransitionScale components on this object, because bt[1] is indexed
    /// without a check. The first animates the root with scaleAmt only on x, and the second
    /// animates child 0 with scaleAmt only on y. Both use a 0.5 s duration and the hit curves held
    /// by inv.
    /// </summary>
    public void ScaleOnHit()
    {
        if (transitionScaleRef != null)
        {
            BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale[] bt = transform.GetComponents<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();

            BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale tS = bt[0];
            tS.TransitionInConfig.Delay = 0;
            tS.Target = transform.gameObject;
            tS.InConfig.StartScale = new Vector3(scaleAmt, 0.0f , 0.0f);
            tS.TransitionInConfig.Duration = 0.5f;
            tS.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_HitEnemy;
            tS.TransitionIn();

            BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale tS1 = bt[1];
            tS1.TransitionInConfig.Delay = 0;
            tS1.Target = transform.GetChild(0).gameObject;
            tS1.InConfig.StartScale = new Vector3(0.0f, scaleAmt, 0.0f);
            tS1.TransitionInConfig.Duration = 0.5f;
            tS1.TransitionInConfig.AnimationCurve = inv.AnimationCurve2_HitEnemy;
            tS1.TransitionIn();
        }
    }

    public void ScaleOnHitCrit()
    {
    }

    /// <summary>
    /// Clears both the target and the flag, so the next FixedUpdate takes the idle branch, and sets
    /// the animator's AI state to Nothing.
    /// </summary>
    public void LoseAggro()
    {
        aggroTarget = null;
        aggroed = false;

        enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Nothing);
    }
}
