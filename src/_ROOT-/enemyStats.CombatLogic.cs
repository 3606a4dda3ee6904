/*
 * Decides, once per call, whether an enemy close enough to its aggro target should start an
 * attack, and which one. While the target is within combatDistance, a counter advances each call.
 * Once the counter passes timeBetweenAttacks and the animation controller's aiState is Nothing,
 * the method checks whether the hit could be lethal and links the target back to this enemy. It
 * then adds tp and, by EnemyType, either spends tp on a special state or picks a random basic
 * attack state on enemyAnimationRef. The counter, tp, rand, isCriticalHit and the SpiderBoss climb
 * flags are all fields shared with the rest of the class, and each one persists between calls.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using Pathfinding;
using MoreMountains.Feedbacks;

public partial class enemyStats : MonoBehaviour
{ // fights

    /// <summary>
    /// Does nothing unless the target is in range. It never deals damage itself. It only requests
    /// animation states through enemyAnimationRef.ChangeAIState and adjusts tp through tpChange, so
    /// the actual hit must come from whatever plays those states.
    /// </summary>
    public void combatLogic()
    { // runs combat logic for all enemies
        
        // The counter advances only while in range, and nothing here clears it when the target
        // walks away. An enemy that leaves range keeps its progress toward the next attack.
        if (distanceToITarget < combatDistance)
        {
            // The counter counts calls, not seconds, so the real delay depends on how often
            // combatLogic is called. For example, with timeBetweenAttacks = 60, the 61st in-range
            // call is the first one that can attack.
            combatDelayCounter += 1;

            // Both conditions must hold. If the counter is past the limit but aiState is not
            // Nothing (the enemy is mid-attack or in another state), the counter keeps climbing.
            // The attack then fires on the first call after the state returns to Nothing.
            if (combatDelayCounter > timeBetweenAttacks && (enemyAnimationRef.aiState.Equals(enemyAnimation.aiStates.Nothing)))
            {
                // The lethal-hit prediction and the back-link below run only for targets carrying
                // CreatureStats. Targets without it still get attacked, but skip this part.
                if (aggroTarget.GetComponent<CreatureStats>())
                {

                    // Set only by the prediction below. The only thing it controls is whether
                    // detectAggroLogic is called for this attack.
                    bool canKillYou = false;
                    // Reads the target's current hp at the moment the attack is chosen, not when
                    // it lands.
                    float targetHP = aggroTarget.GetComponent<CreatureStats>().hp;
                    // A local copy of attack, so the card bonus below changes only this prediction
                    // and never the enemy's stored attack stat.
                    float enemyDamage = attack;

                    //effect
                    if (inv.CardBonus_MoreEnemyDamageMoreDrops >= 1)
                    {
                        // With the card bonus active, the predicted damage is attack + 2. For
                        // example, attack 4 becomes 6 for this check.
                        enemyDamage += 2;
                        // Raises the card's pop-up each time an attack is chosen against a
                        // CreatureStats target while the bonus is held, so it repeats once per
                        // attack.
                        inv.addPopUpToList("Card Pack", 1, true, "More Enemy Damage More Drops.", true, 215, false);
                    }

                    // The hit counts as lethal when it would bring hp to zero or below. For
                    // example, hp 6 against a predicted 6 gives 0 and sets canKillYou, while hp 7
                    // gives 1 and does not.
                    if ((targetHP - enemyDamage) <= 0)
                    {
                        canKillYou = true;
                    }

                    // Points the target's enemyTarget at this enemy's GameObject on every attack.
                    // If several enemies attack in turn, the most recent one overwrites the
                    // earlier ones.
                    aggroTarget.GetComponent<CreatureStats>().enemyTarget = gameObject;

                    if (canKillYou == true)
                    {
                        // Only predicted killing blows trigger detectAggroLogic. It runs before
                        // the attack state is chosen below.
                        detectAggroLogic();
                    }

                }

        

                // Cleared at the start of every attack, so the flag only ever describes the attack
                // being chosen in this call.
                isCriticalHit = false;
                // Range(0, 10) on integers yields 0 through 9, so a critical comes up on 1 roll in
                // 10.
                if (UnityEngine.Random.Range(0, 10) == 0)
                {
                    isCriticalHit = true;
                    // A critical passes 7 to tpChange instead of 5.
                    tpChange(7);
                }
                else
                {
                    // A normal attack passes 5 to tpChange. Because this gain is applied before
                    // the thresholds below are read, tp raised to the threshold by this same call
                    // can already unlock a special, assuming tpChange raises tp by the amount
                    // given.
                    tpChange(5);
                }

                // From here, a single else-if chain picks the behaviour by EnemyType, so exactly
                // one branch runs per attack. Each branch usually tests a tp threshold and
                // status_silenced first: a silenced enemy always uses basic attacks, however much
                // tp it holds.
                if (EnemyType.Equals(EnemyTypes.Spider))
                {
                    if (tp >= 100 && !status_silenced)
                    {
                        // The integer Range(0, 1) can only yield 0, so a Spider at the threshold
                        // always uses Special1.
                        rand = UnityEngine.Random.Range(0, 1);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Spider_Special1);
                            // The Spider special costs 40 tp.
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Below 100 tp, or when silenced, the Spider uses one of four basic attack
                        // states. Range(0, 4) yields 0 to 3, so each comes up a quarter of the
                        // time.
                        rand = UnityEngine.Random.Range(0, 4);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                        else if (rand == 3)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking4);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Skeleton))
                {
                    // Skeletons unlock their specials at 100 tp, the same rule as most types here.
                    if (tp >= 100 && !status_silenced)
                    {
                        // Range(0, 2) yields 0 or 1, so Skeleton_Special1 and Skeleton_Special2
                        // each have even odds.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Skeleton_Special1);
                            // Both Skeleton specials cost 40 tp, so the chosen variant does not
                            // affect tp.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Skeleton_Special2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Basic Skeleton attacks pick among three states with equal odds.
                        // Attacking4 is not used by this type.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.ForestSkeleton))
                {
                    // ForestSkeleton uses the same 100 tp threshold as Skeleton, but pays more per
                    // special.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.ForestSkeleton_Special1);
                            // Each ForestSkeleton special costs 60 tp instead of the 40 most types
                            // pay.
                            tpChange(-60);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.ForestSkeleton_Special2);
                            tpChange(-60);
                        }
                    }
                    else
                    {
                        // Three basic states, each with a one-in-three chance.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.EightLeg))
                {
                    // EightLeg chooses between two specials with equal odds once tp reaches 100.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.EightLeg_Special1);
                            // Both EightLeg specials cost 40 tp.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.EightLeg_Special2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // EightLeg has only two basic states, Attacking and Attacking2, each
                        // picked half the time.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Squid))
                {
                    // Squid follows the two-special pattern at 100 tp.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Squid_Special1);
                            // 40 tp per Squid special, whichever one is chosen.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Squid_Special2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.SpiderBoss))
                {
                    // SpiderBoss unlocks its specials at 75 tp rather than 100.
                    if (tp >= 75 && !status_silenced)
                    {

                        // timesSpiderBossWentToRoof only increases in the climb branches below.
                        // Once four climbs have happened, the boss skips the hp checks and only
                        // rolls its regular specials.
                        if (timesSpiderBossWentToRoof >= 4)
                        {
                            // Rolls 4 and 5 repeat Special1 and Special2. Over six rolls, Special1
                            // and Special2 each come up 2 times in 6 at 25 tp, while Special3 and
                            // Special4 each come up 1 time in 6 at 75 tp.
                            rand = UnityEngine.Random.Range(0, 6);

                            if (rand == 0)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special1);
                                tpChange(-25);
                            }
                            else if (rand == 1)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special2);
                                tpChange(-25);
                            }
                            else if (rand == 2)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special3);
                                // The heavier specials, Special3 and Special4, cost 75 tp, which
                                // is the whole threshold amount.
                                tpChange(-75);
                            }
                            else if (rand == 3)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special4);
                                tpChange(-75);
                            }
                            else if (rand == 4)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special1);
                                tpChange(-25);
                            }
                            else if (rand == 5)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special2);
                                tpChange(-25);
                            }
                        }
                        else
                        {
                            // Climbs are checked from the lowest hp band upward, and each flag
                            // fires at most once. The float casts keep the ratio fractional
                            // whatever numeric type hp and hp_max hold. For example, hp 30 of 100
                            // gives 0.3: it fails the 0.2 test, passes the 0.45 test, and sets
                            // ClimbToRoof_3.
                            if (SpiderBoss_ClimbToRoof_4 == false && ((float)hp / (float)hp_max) < 0.2f)
                            {
                                // A climb uses SpiderBoss_Special5 and costs 50 tp. It takes
                                // priority over the random specials whenever its hp band is
                                // reached and its flag is still clear.
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special5);
                                tpChange(-50);
                                SpiderBoss_ClimbToRoof_4 = true;
                                // Every climb adds one to the count. After the fourth climb, the
                                // branch at the top of this block takes over, even if some flag is
                                // still clear.
                                timesSpiderBossWentToRoof += 1;
                            }
                            else if (SpiderBoss_ClimbToRoof_3 == false && ((float)hp / (float)hp_max) < 0.45f)
                            {
                                // If the boss is still at 0.3 of its hp on later qualifying
                                // attacks, this band is already used, so the checks fall through
                                // to ClimbToRoof_2 and then ClimbToRoof_1. A boss that drops
                                // sharply can therefore climb on several attacks in a row.
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special5);
                                tpChange(-50);
                                SpiderBoss_ClimbToRoof_3 = true;
                                timesSpiderBossWentToRoof += 1;
                            }
                            else if (SpiderBoss_ClimbToRoof_2 == false && ((float)hp / (float)hp_max) < 0.65f)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special5);
                                tpChange(-50);
                                SpiderBoss_ClimbToRoof_2 = true;
                                timesSpiderBossWentToRoof += 1;
                            }
                            else if (SpiderBoss_ClimbToRoof_1 == false && ((float)hp / (float)hp_max) < 0.85f)
                            {
                                // The first band, below 85 percent hp, is the last one checked. It
                                // only fires when none of the lower bands are pending.
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special5);
                                tpChange(-50);
                                SpiderBoss_ClimbToRoof_1 = true;
                                timesSpiderBossWentToRoof += 1;
                            }
                            else
                            {
                                // When no climb is due, the boss uses the same six-way roll as
                                // after four climbs, with the same odds and tp costs.
                                rand = UnityEngine.Random.Range(0, 6);

                                if (rand == 0)
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special1);
                                    tpChange(-25);
                                }
                                else if (rand == 1)
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special2);
                                    tpChange(-25);
                                }
                                else if (rand == 2)
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special3);
                                    tpChange(-75);
                                }
                                else if (rand == 3)
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special4);
                                    tpChange(-75);
                                }
                                else if (rand == 4)
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special1);
                                    tpChange(-25);
                                }
                                else if (rand == 5)
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpiderBoss_Special2);
                                    tpChange(-25);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Below 75 tp, or when silenced, the boss picks Attacking or Attacking2
                        // with equal odds.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }

                        // After either basic attack, this enables the PolygonCollider2D on the
                        // boss's first child. Only this basic branch does so in this method, and
                        // nothing here disables it again.
                        transform.GetChild(0).transform.GetComponent<PolygonCollider2D>().enabled = true;
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.LavaCrabBoss))
                {
                    // LavaCrabBoss behaves differently depending on whether enemyAnimationRef
                    // reports that it still has its big claw.
                    if (enemyAnimationRef.LavaCrabBossHasBigClaw)
                    {
                        if (tp >= 100 && !status_silenced)
                        {
                            // Rolls 0 and 2 both lead to LavaCrabBoss_Special1, so Special1 comes
                            // up 2 times in 3 and Special2 1 time in 3.
                            rand = UnityEngine.Random.Range(0, 3);

                            if (rand == 0)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.LavaCrabBoss_Special1);
                                // Each claw special costs the full 100 tp.
                                tpChange(-100);
                            }
                            else if (rand == 1)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.LavaCrabBoss_Special2);
                                tpChange(-100);
                            }
                            else if (rand == 2)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.LavaCrabBoss_Special1);
                                tpChange(-100);
                            }
                        }
                        else
                        {
                            // With the claw but without enough tp, the boss picks among three
                            // basic states with equal odds.
                            rand = UnityEngine.Random.Range(0, 3);

                            if (rand == 0)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                            }
                            else if (rand == 1)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                            }
                            else if (rand == 2)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                            }
                        }
                    }
                    else
                    {

                        // Without the claw, the boss needs only 25 tp to go after it.
                        if (tp >= 25 && !status_silenced)
                        {
                            // The integer Range(0, 1) can only yield 0, so reaching 25 tp
                            // unsilenced always leads to RetrieveClaw.
                            rand = UnityEngine.Random.Range(0, 1);

                            if (rand == 0)
                            {
                                // Unlike the specials, choosing RetrieveClaw makes no tpChange
                                // call here.
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.LavaCrabBoss_RetrieveClaw);
                            }
                        }
                        else
                        {

                            // Below 25 tp, or when silenced, the clawless boss has a single basic
                            // attack state.
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.LavaCrabBoss_BasicAttackWithNoBigClaw);

                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.SquidBoss))
                {
                    // SquidBoss has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SquidBoss_Special1);
                            // All three SquidBoss specials cost 100 tp.
                            tpChange(-100);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SquidBoss_Special2);
                            tpChange(-100);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SquidBoss_Special3);
                            tpChange(-100);
                        }
                    }
                    else
                    {
                        // Two basic states, each picked half the time.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.SlimeBoss))
                {
                    // SlimeBoss unlocks specials at 75 tp.
                    if (tp >= 75 && !status_silenced)
                    {
                        // Six distinct specials, each with a one-in-six chance.
                        rand = UnityEngine.Random.Range(0, 6);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SlimeBoss_Special1);
                            // Each SlimeBoss special costs 75 tp, the same as its threshold.
                            tpChange(-75);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SlimeBoss_Special2);
                            tpChange(-75);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SlimeBoss_Special3);
                            tpChange(-75);
                        }
                        else if (rand == 3)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SlimeBoss_Special4);
                            tpChange(-75);
                        }
                        else if (rand == 4)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SlimeBoss_Special5);
                            tpChange(-75);
                        }
                        else if (rand == 5)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SlimeBoss_Special6);
                            tpChange(-75);
                        }
                    }
                    else
                    {
                        // SlimeBoss has no random pick among basic attacks. It always uses
                        // Attacking.
                        enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                    }

                }
                else if (EnemyType.Equals(EnemyTypes.Squeaker))
                {
                    // Squeaker has two specials with equal odds at 100 tp.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Squeaker_Special1);
                            // 40 tp per Squeaker special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Squeaker_Special2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.FireElemental))
                {
                    // FireElemental has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.FireElemental_Special1);
                            // Every FireElemental special costs 40 tp.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.FireElemental_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.FireElemental_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states, each picked a third of the time.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Bunny))
                {
                    // Bunny has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Bunny_Special1);
                            // 40 tp per Bunny special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Bunny_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Bunny_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.BatEye))
                {
                    // BatEye picks between two specials with even odds.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.BatEye_Special1);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.BatEye_Special2);
                        }
                        // A single deduction covers both BatEye specials and takes the full 100
                        // tp.
                        tpChange(-100);
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.WindElemental))
                {
                    // WindElemental unlocks specials at the usual 100 tp.
                    if (tp >= 100 && !status_silenced)
                    {
                        // Range(0, 2) yields 0 or 1, so WindElemental_Special1 and
                        // WindElemental_Special2 each come up half the time.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WindElemental_Special1);
                            // 40 tp per WindElemental special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WindElemental_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WindElemental_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.BigSquid))
                {
                    // BigSquid has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.BigSquid_Special1);
                            // 40 tp per BigSquid special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.BigSquid_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.BigSquid_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Sproutling))
                {
                    // Sproutling has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Sproutling_Special1);
                            // 40 tp per Sproutling special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Sproutling_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Sproutling_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.EarthElemental))
                {
                    // EarthElemental has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.EarthElemental_Special1);
                            // 40 tp per EarthElemental special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.EarthElemental_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.EarthElemental_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.WaterElemental))
                {
                    // WaterElemental has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WaterElemental_Special1);
                            // 40 tp per WaterElemental special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WaterElemental_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WaterElemental_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.WalkingStump))
                {
                    // WalkingStump has four specials, each with a one-in-four chance, from
                    // Range(0, 4).
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 4);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WalkingStump_SpecialAttack);
                            // Each WalkingStump special costs 40 tp.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WalkingStump_SpecialAttack2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WalkingStump_SpecialAttack3);
                            tpChange(-40);
                        }
                        else if (rand == 3)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.WalkingStump_SpecialAttack4);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Like the Spider, WalkingStump uses all four basic states, each a quarter
                        // of the time.
                        rand = UnityEngine.Random.Range(0, 4);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                        else if (rand == 3)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking4);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.SpookyStump))
                {
                    // SpookyStump has two specials with even odds at 100 tp.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpookyStump_SpecialAttack);
                            // 40 tp per SpookyStump special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.SpookyStump_SpecialAttack2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Two basic states, each picked half the time.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Slime))
                {
                    // Slime picks one of four specials, each a quarter of the time: two
                    // explosions, a heal and an uppercut.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 4);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Slime_Special_Explode1);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Slime_Special_Explode2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Slime_Special_Healing);
                        }
                        else if (rand == 3)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Slime_Special_Uppercut1);
                        }
                        // One deduction of 40 tp after the switch covers whichever Slime special
                        // was chosen.
                        tpChange(-40);
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Crab))
                {
                    // Crab specials need 100 tp and no silence. Its basic attacks depend on the
                    // enraged flag.
                    if (tp >= 100 && !status_silenced)
                    {
                        // Range(0, 0) returns its minimum, 0, so the branch below always runs once
                        // the threshold is met.
                        rand = UnityEngine.Random.Range(0, 0);

                        if (rand == 0)
                        {
                            // The integer Range(1, 8) yields 1 to 7. Rolls 1 and 5 both give
                            // Crab_Special, so it comes up 2 times in 7 and each other special 1
                            // time in 7.
                            int rand2 = UnityEngine.Random.Range(1, 8);

                            //special rand attacks split between both claws

                            if (rand2 == 1)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special);
                            }
                            else if (rand2 == 2)
                            {
                                // The repetition count is stored on the animation controller
                                // before the state change, so Crab_Special2 starts with 7, 8 or 9
                                // repetitions already set.
                                enemyAnimationRef.repeatingAttackRepetitionAmt = UnityEngine.Random.Range(7, 10);
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special2);
                            }
                            else if (rand2 == 3)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special_BoxingPunch);
                            }
                            else if (rand2 == 4)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special_Uppercut);
                            }
                            else if (rand2 == 5)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special);
                            }
                            else if (rand2 == 6)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special_JumpSlam);
                            }
                            else if (rand2 == 7)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special_AlternatingClawSlams);
                            }

                            //ultra rare flurry of attacks quick fire off target

                            if (UnityEngine.Random.Range(0, 16) == 0)
                            {
                                // On a 1-in-16 roll, independent of the special chosen above, the
                                // flurry is requested after that special in the same call, making
                                // it the last state change issued. Its repetition count is fixed
                                // at 3, replacing any count set above.
                                enemyAnimationRef.repeatingAttackRepetitionAmt = 3;
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special_FlurryOfAttacks);
                            }

                            // The special path takes 40 tp once, even when the flurry is requested
                            // on top of another special.
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Basic Crab attacks are weighted differently when enraged.
                        if (enraged)
                        {
                            // Both rolls use Range(0, 101), which yields 0 to 100. The first roll
                            // passes on 31 of 101 values, about 30.7 percent, giving Attacking.
                            // Otherwise a fresh roll gives Crab_Special3 about 35 percent of the
                            // time overall and Attacking2 about 34.3 percent.
                            if (UnityEngine.Random.Range(0, 101) <= 30)
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                            }
                            else if (UnityEngine.Random.Range(0, 101) <= 50)
                            {
                                // Range(2, 4) yields 2 or 3 repetitions for Crab_Special3.
                                enemyAnimationRef.repeatingAttackRepetitionAmt = UnityEngine.Random.Range(2, 4);
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special3);
                            }
                            else
                            {
                                enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                            }
                        }
                        else
                        {

                            // A non-enraged Crab passes this roll on 80 of 101 values. On the
                            // other 21, about 20.8 percent, no state is requested at all, yet the
                            // counter below is still reset, so the Crab waits a full delay before
                            // its next attempt.
                            if (UnityEngine.Random.Range(0, 101) > 20)
                            {
                                // Of all non-enraged basic turns, this gives Attacking about 55.7
                                // percent of the time. The next roll gives Crab_Special3 about 9.6
                                // percent and Attacking2 about 14 percent.
                                if (UnityEngine.Random.Range(0, 101) <= 70)
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                                }
                                else if (UnityEngine.Random.Range(0, 101) <= 40)
                                {
                                    // Same 2 or 3 repetitions as in the enraged branch.
                                    enemyAnimationRef.repeatingAttackRepetitionAmt = UnityEngine.Random.Range(2, 4);
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Crab_Special3);
                                }
                                else
                                {
                                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                                }
                            }
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Worm))
                {
                    // Worm has three specials, each with a one-in-three chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Worm_Special1);
                            // 40 tp per Worm special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Worm_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Worm_Special3);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.RockTender))
                {
                    // RockTender has two specials with even odds at 100 tp.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.RockTender_Special1);
                            // 40 tp per RockTender special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.RockTender_Special2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Two basic states, each picked half the time.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Mucker))
                {
                    // Mucker has two specials with even odds at 100 tp.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Mucker_Special1);
                            // 40 tp per Mucker special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Mucker_Special2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Two basic states, each picked half the time.
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.Ogre))
                {
                    // Ogre has two specials with even odds at 100 tp.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 2);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Ogre_Special1);
                            // 40 tp per Ogre special.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Ogre_Special2);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states, each with a one-in-three chance.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else if (EnemyType.Equals(EnemyTypes.OgreBoss))
                {
                    // OgreBoss has four specials, each with a one-in-four chance.
                    if (tp >= 100 && !status_silenced)
                    {
                        rand = UnityEngine.Random.Range(0, 4);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.OgreBoss_Special1);
                            // Each OgreBoss special costs 40 tp, the same rate as the regular
                            // enemies, unlike the 75 or 100 some other bosses pay.
                            tpChange(-40);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.OgreBoss_Special2);
                            tpChange(-40);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.OgreBoss_Special3);
                            tpChange(-40);
                        }
                        else if (rand == 3)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.OgreBoss_Special4);
                            tpChange(-40);
                        }
                    }
                    else
                    {
                        // Three basic states with equal odds.
                        rand = UnityEngine.Random.Range(0, 3);

                        if (rand == 0)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                        }
                        else if (rand == 1)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking2);
                        }
                        else if (rand == 2)
                        {
                            enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking3);
                        }
                    }
                }
                else
                {
                    // Any EnemyType not named above always gets the plain Attacking state. It
                    // still gains tp, but never spends it here.
                    enemyAnimationRef.ChangeAIState(enemyAnimation.aiStates.Attacking);
                }
                // The counter is reset only after an attack decision, whichever branch ran. The
                // next attack then needs another timeBetweenAttacks calls in range and an idle
                // aiState.
                combatDelayCounter = 0;
            }
        }
    }
}
