using UnityEngine;

public partial class enemyAnimation : MonoBehaviour
{
    // The states' frames, as enemyStats.combatLogic asks them: an enemy wanders until it has an aggro target, then
    // stands ready (Nothing) for combatLogic to start an attack; an attack lands its hit halfway and ends back in
    // Nothing; a hit taken stuns it a moment; at death it leaves its drop and is removed from its zone.
    private void FixedUpdate()
    {
        // While paused nothing advances, not even the counters at the bottom, so every timed state
        // resumes where it stopped.
        if (inv.paused)
        {
            return;
        }

        if (doRotate)
        {
            if (rotateTo == 0)
            {
                rotateToRight();
            }
            else
            {
                rotateToLeft();
            }
        }

        if (blinking)
        {
            blinkingCounter++;
            // Visible for two ticks, hidden for two; after 13 ticks the renderer is forced back on
            // so a blink never ends hidden.
            spriteRendererReference.enabled = blinkingCounter % 4 < 2;
            if (blinkingCounter > 12)
            {
                blinking = false;
                spriteRendererReference.enabled = true;
            }
        }

        if (aiState == aiStates.Wandering)
        {
            if (enemyStatsReference.aggroTarget != null)
            {
                ChangeAIState(aiStates.Nothing);
            }
            else if (aiStateCounter > delayLengthMultiplier * 30)
            {
                Wander();
            }
        }
        else if (aiState == aiStates.Nothing)
        {
            DoIdleAnimations();
            if (enemyStatsReference.aggroTarget == null && aiStateCounter > delayLengthMultiplier * 10)
            {
                Wander();
            }
        }
        else if (aiState == aiStates.TakenDamage)
        {
            if (aiStateCounter >= delayLengthMultiplier * 2)
            {
                ChangeAIState(aiStates.Nothing);
            }
        }
        else if (aiState == aiStates.Death)
        {
            // This only runs on the one tick the counter reads 1, so the drop and the aggro reset
            // happen once per death.
            if (aiStateCounter == 1)
            {
                enemyStatsReference.aggroTarget = null;
                enemyStatsReference.aggroed = false;
                enemyStatsReference.setAStarPathTarget();
                DropLoot();
            }
            else if (aiStateCounter >= delayLengthMultiplier * 3)
            {
                // The parent is destroyed so the whole enemy goes, not just this animated child.
                Destroy(transform.parent.gameObject);
            }
        }
        else if (aiState == aiStates.Sleeping || aiState == aiStates.SleepingStatusEffect || aiState == aiStates.Petrified || aiState == aiStates.Glitched)
        {
            timeAsleepCounter++;
        }
        else
        {
            // Attacks and specials: the hit lands halfway through, then the enemy stands ready again.
            if (aiStateCounter == delayLengthMultiplier * 3)
            {
                // The equality test makes the hit land once per attack. States at or after
                // SpecialAttack in aiStates count as special, so that enum's order matters.
                enemyStatsReference.DealDamageToAggroTarget(1, true, aiState >= aiStates.SpecialAttack);
            }
            else if (aiStateCounter >= delayLengthMultiplier * 5)
            {
                ChangeAIState(aiStates.Nothing);
            }
        }

        aiStateCounter++;
        lastPosition = transform.position;
        animationCounter++;
        doRotFrame = true;
    }

    // What it leaves where it dies: an item from its kind's drop lists (Inventory's Return_<Rarity>_<Kind>_Drop), the rarer lists less often.
    void DropLoot()
    {
        // The method names spell this kind "Bateye", so the enum name cannot be used as it stands.
        string kind = enemyStatsReference.EnemyType == enemyStats.EnemyTypes.BatEye ? "Bateye" : enemyStatsReference.EnemyType.ToString();
        int roll = UnityEngine.Random.Range(0, 100);
        // With roll from 0 to 99: 0–1 is VeryRare (2%), 2–9 Rare (8%), 10–29 Uncommon (20%), 30–99
        // Common (70%).
        string rarity = roll < 2 ? "VeryRare" : roll < 10 ? "Rare" : roll < 30 ? "Uncommon" : "Common";
        var dropList = typeof(Inventory).GetMethod("Return_" + rarity + "_" + kind + "_Drop");
        // The list is found by name, so a kind or rarity with no matching method drops nothing.
        if (dropList != null)
        {
            // Spawned one unit above the parent's position.
            inv.spawnItemOnTerrainOnly((string)dropList.Invoke(inv, null), transform.parent.position + new Vector3(0f, 1f, 0f), true, 1f);
        }
    }
}
