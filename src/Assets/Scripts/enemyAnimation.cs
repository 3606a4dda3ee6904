/*
 * Drives an enemy's sprite animation and gates its AI state changes. Awake gathers the enemy's
 * stats and pathing components from its parents, reads a delay multiplier from the shared
 * inventory, enlarges the polygon collider by 40 percent and then calls Wander. ChangeAIState
 * filters requested states by boss type and by status effects, clears the wandering target when
 * leaving Wandering, and resets the per-state counters. DoIdleAnimations picks the next idle frame
 * for each enemy type from animationCounter and animationState.
 */
using UnityEngine;
using UnityEngine.UI;
using Pathfinding;
using IngameDebugConsole;

public partial class enemyAnimation : MonoBehaviour
{
    public SpriteRenderer spriteRendererReference;
    Vector3 wanderVector3;
    /// <summary>
    /// Step within the current idle cycle: four-frame cycles run 0, 1, 2, 3 and back to 0, and
    /// two-frame cycles toggle 0 and 1. Any value at or above the last step counts as the wrap
    /// point.
    /// </summary>
    public int animationState;
    /// <summary>
    /// Compared against a per-type threshold in DoIdleAnimations and reset to 0 on each frame
    /// change. With the threshold "&gt; 12", the frame changes once the counter reaches 13.
    /// </summary>
    public int animationCounter;
    public bool doRotate; public int rotateTo; float rotation; bool doRotFrame;
    int footstepCounter;

    bool tookDamageVisual; int tookDamageVisualCounter;

    public bool moving;
    public Vector3 lastPosition;
    public Vector3 currentPosition;

    /// <summary>
    /// Reset to 0 by ChangeAIState on each accepted transition.
    /// </summary>
    public int aiStateCounter;
    public aiStates aiState;

    /// <summary>
    /// Also reset to 0 on each accepted state change.
    /// </summary>
    int repeatingAttackCounter;

    /// <summary>
    /// Resolved from the parent chain in Awake. enemyStatsRef below comes from the same call, so
    /// both refer to the same component.
    /// </summary>
    enemyStats enemyStatsReference;

    public Inventory inv;

    public int timeAsleepCounter;

    AIPath AIPathRef; enemyStats enemyStatsRef;

    public int deathType;


    /// <summary>
    /// The collider enlarged once in Awake.
    /// </summary>
    PolygonCollider2D p;
    /// <summary>
    /// Scales each vertex away from the collider's local origin rather than its centre. A negative
    /// percentage shrinks the shape, and -1 collapses every point to the origin.
    /// </summary>
    public static void IncreaseSize(PolygonCollider2D collider, float percentage) // collider = collider you want to Increase, percent is in decimal value so if you want to increase half you'd input 0.5
    {
        Vector2[] points = collider.points;

        for (int i = 0; i < points.Length; i++)
        {
            // With percentage 0.4, a point (1, 2) becomes (1.4, 2.8).
            points[i] *= (1 + percentage);
        }

        // Assigning the array back is what applies the scaled points to the collider.
        collider.points = points;
    }

    /// <summary>
    /// Set by MakeEnemyBlinkWhenHit, which also restarts blinkingCounter at 0.
    /// </summary>
    bool blinking; int blinkingCounter;

    private void Awake()
    {
        // The GameLoopHelper instance must already exist when this Awake runs, because the
        // inventory it returns is read again for delayLengthMultiplier below.
        inv = GameLoopHelper.inst.GetInventory();
        enemyStatsReference = GetComponentInParent<enemyStats>();
        spriteRendererReference = GetComponent<SpriteRenderer>();
        AIPathRef = transform.GetComponentInParent<AIPath>(); enemyStatsRef = transform.GetComponentInParent<enemyStats>();
        delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();

        p = gameObject.GetComponent<PolygonCollider2D>();
        // 0.4 makes the hit shape 140 percent of its authored size.
        IncreaseSize(p, 0.4f);

        // Called last, so that the stats, pathing and inventory references are already set.
        Wander();
    }

    /// <summary>
    /// Rejected requests return early and leave every field unchanged. Accepted ones reset the
    /// per-state counters, and a request for Nothing also resets the sprite.
    /// </summary>
    public void ChangeAIState(aiStates tempAIState)
    {
        // The spider boss never enters TakenDamage, whatever its current state.
        if (tempAIState == aiStates.TakenDamage && enemyStatsReference.EnemyType == enemyStats.EnemyTypes.SpiderBoss)
        {
            return;
        }
        
        // While in SpiderBoss_Special8, only OnRoof or Death can replace the state.
        if (aiState == aiStates.SpiderBoss_Special8 && tempAIState != aiStates.SpiderBoss_OnRoof && tempAIState != aiStates.Death)
        {
            return;
        }

        // Under any of the three status effects, only Death or a status state can be entered. Any
        // other request is logged and dropped.
        if (enemyStatsReference.status_petrified || enemyStatsReference.status_glitched || enemyStatsReference.status_zzz)
        {
            if (!tempAIState.Equals(aiStates.Death) && !tempAIState.Equals(aiStates.Petrified) && !tempAIState.Equals(aiStates.Glitched) && !tempAIState.Equals(aiStates.SleepingStatusEffect))
            {
                Debug.Log("Couldn't Change To " + tempAIState.ToString() + " because was petrified or glitched.");
                return;
            }
        }
        
        // Runs on any accepted transition out of Wandering, including Wandering to Wandering. The
        // target is cleared before the A* target is recomputed.
        if (aiState == aiStates.Wandering)
        {
            enemyStatsReference.wanderingTarget = null;
            enemyStatsReference.setAStarPathTarget();
        }
        
        // Accepting a state always restarts its timing and attack repetition from zero.
        aiStateCounter = 0;
        aiState = tempAIState;
        repeatingAttackCounter = 0;
        // Nothing returns the enemy to its base frame. For the lava crab boss that frame depends
        // on the claw: 0 with the big claw, 120 without it.
        if (tempAIState == aiStates.Nothing)
        {
            if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.LavaCrabBoss)
            {
                if (LavaCrabBossHasBigClaw)
                {
                    spriteRendererReference.sprite = sprites[0];
                }
                else
                {
                    spriteRendererReference.sprite = sprites[120];
                }
            }
            else
            {
                spriteRendererReference.sprite = sprites[0];
            }
        }
 
    }

    public void MakeEnemyBlinkWhenHit()
    {
        blinking = true;
        blinkingCounter = 0;
    }

    /// <summary>
    /// Advances at most one frame per call, and only when animationCounter has passed the type's
    /// threshold. Each type's branch also decides whether moving or an aggro target suppresses the
    /// cycle.
    /// </summary>
    void DoIdleAnimations()
    {
        if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.Worm)
        {
            // Without an aggro target the worm cycles frames 0 to 3. With one, animationState
            // still toggles, but the sprite stays on frame 0.
            if (enemyStatsReference.aggroTarget == null)
            {
                if (animationCounter > 12)
                {
                    if (animationState == 0)
                    {
                        animationState = 1; spriteRendererReference.sprite = sprites[1];
                    }
                    else if (animationState == 1)
                    {
                        animationState = 2; spriteRendererReference.sprite = sprites[2];
                    }
                    else if (animationState ==  2)
                    {
                        animationState = 3; spriteRendererReference.sprite = sprites[3];
                    }
                    else if (animationState >= 3)
                    {
                        animationState = 0; spriteRendererReference.sprite = sprites[0];
                    }

                    animationCounter = 0;
                }
            }
            else
            {
                if (animationCounter > 12)
                {
                    if (animationState == 0)
                    {
                        animationState = 1; spriteRendererReference.sprite = sprites[0];
                    }
                    else if (animationState >= 1)
                    {
                        animationState = 0; spriteRendererReference.sprite = sprites[0];
                    }

                    animationCounter = 0;
                }
            }
        }

        else if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.LavaCrabBoss)
        {
            // Animates only while standing still, every 25 counts. With the big claw it alternates
            // frames 10 and 0, otherwise frames 122 and 120.
            if (moving == false)
            {
                if (animationCounter > 24)
                {
                    if (LavaCrabBossHasBigClaw)
                    {
                        if (animationState == 0)
                        {
                            animationState = 1; spriteRendererReference.sprite = sprites[10];
                        }
                        else if (animationState >= 1)
                        {
                            animationState = 0; spriteRendererReference.sprite = sprites[0];
                        }
                    }
                    else
                    {
                        if (animationState == 0)
                        {
                            animationState = 1; spriteRendererReference.sprite = sprites[122];
                        }
                        else if (animationState >= 1)
                        {
                            animationState = 0; spriteRendererReference.sprite = sprites[120];
                        }
                    }


                    animationCounter = 0;
                }
            }
        }


        else if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.RockTender)
        {
            // RockTender idles only without an aggro target; unlike the crab types it ignores
            // moving. It cycles frames 0 to 3, changing when the counter reaches 14.
            if (enemyStatsReference.aggroTarget == null)
            {
                if (animationCounter > 13)
                {
                    if (animationState == 0)
                    {
                        animationState = 1; spriteRendererReference.sprite = sprites[1];
                    }
                    else if (animationState == 1)
                    {
                        animationState = 2; spriteRendererReference.sprite = sprites[2];
                    }
                    else if (animationState == 2)
                    {
                        animationState = 3; spriteRendererReference.sprite = sprites[3];
                    }
                    else if (animationState >= 3)
                    {
                        animationState = 0; spriteRendererReference.sprite = sprites[0];
                    }

                    animationCounter = 0;
                }
            }
        }

        else if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.Mucker)
        {
            // Same rule and timing as RockTender: a four-frame cycle that runs only without an
            // aggro target.
            if (enemyStatsReference.aggroTarget == null)
            {
                if (animationCounter > 13)
                {
                    if (animationState == 0)
                    {
                        animationState = 1; spriteRendererReference.sprite = sprites[1];
                    }
                    else if (animationState == 1)
                    {
                        animationState = 2; spriteRendererReference.sprite = sprites[2];
                    }
                    else if (animationState == 2)
                    {
                        animationState = 3; spriteRendererReference.sprite = sprites[3];
                    }
                    else if (animationState >= 3)
                    {
                        animationState = 0; spriteRendererReference.sprite = sprites[0];
                    }

                    animationCounter = 0;
                }
            }
        }

        else if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.BatEye)
        {
            // The bat eye's flap ignores both moving and aggro state. Its speed comes from
            // batEyeFlyingAnimationDelay instead of a fixed number.
            if (animationCounter > batEyeFlyingAnimationDelay)
            {
                if (animationState == 0)
                {
                    animationState = 1; spriteRendererReference.sprite = sprites[1];
                }
                else if (animationState == 1)
                {
                    animationState = 2; spriteRendererReference.sprite = sprites[2];
                }
                else if (animationState == 2)
                {
                    animationState = 3; spriteRendererReference.sprite = sprites[3];
                }
                else if (animationState >= 3)
                {
                    animationState = 0; spriteRendererReference.sprite = sprites[0];
                }

                animationCounter = 0;
            }
        }

        else if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.Crab)
        {
            // Two-frame idle (1 and 0) that runs only while stationary, changing at a count of 13.
            if (moving == false)
            {
                if (animationCounter > 12)
                {
                    if (animationState == 0)
                    {
                        animationState = 1; spriteRendererReference.sprite = sprites[1];
                    }
                    else if (animationState >= 1)
                    {
                        animationState = 0; spriteRendererReference.sprite = sprites[0];
                    }

                    animationCounter = 0;
                }
            }
        }

        else if (enemyStatsReference.EnemyType == enemyStats.EnemyTypes.Ogre)
        {
            if (moving == false)
            {
                // The ogre's alternate idle frame is sprite 4, switched every 16 counts while
                // stationary.
                if (animationCounter > 15)
                {
                    if (animationState == 0)
                    {
                        animationState = 1; spriteRendererReference.sprite = sprites[4];
                    }
                    else if (animationState >= 1)
                    {
                        animationState = 0; spriteRendererReference.sprite = sprites[0];
                    }

                    animationCounter = 0;
                }
            }
        }

        else
        {
            // Fallback for every other type: alternates frames 10 and 0 every 25 counts, and only
            // while not moving.
            if (moving == false)
            {
                if (animationCounter > 24)
                {
                    if (animationState == 0)
                    {
                        animationState = 1; spriteRendererReference.sprite = sprites[10];
                    }
                    else if (animationState >= 1)
                    {
                        animationState = 0; spriteRendererReference.sprite = sprites[0];
                    }

                    animationCounter = 0;
                }
            }
        }
    }
}
