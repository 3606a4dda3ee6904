/*
 * Runs one work hit by a pet creature against its current interaction target, and pairs creatures
 * in heat for mating. GatherInteraction rolls the hit's damage, critical and status modifiers into
 * the shared fields tempHitAmt and tempHitCriticalHit. It then passes that hit to whichever
 * interactable component the target carries: rock, stump, mound or destructable fixture. Along the
 * way it calls HitSFXBasedOnPetTypeAndTargetType, which picks an animation variant and plays the
 * matching sound. FindMateTarget scans the creatures under creaturesInSceneReference and links a
 * compatible pair by setting matingTarget on both of them.
 */
using Pathfinding;
using System.Linq;
using UnityEngine;

public partial class CreatureStats : MonoBehaviour
{
    /// <summary>
    /// Assumes interactionTarget is set whenever energy is above zero, since the facing, effect and
    /// target checks all read its transform. The outcome depends on a chain of Unity Random.Range
    /// rolls: the int overload excludes its upper bound, the float overload includes it.
    /// </summary>
    public void GatherInteraction()
    {
        // With no energy left, the pet drops the target and goes back to following the player (the
        // else branch at the end).
        if (energy > 0)
        {
            // Random.Range(0, 2) yields 0 or 1, so each skill-increase path is taken half of the
            // time.
            if(Random.Range(0, 2) == 0)
            {
                IncreasePetSkill(2);
            }
            else
            {
                RandomlyIncreasePetSkill();
            }

            // rotateTo 0 when the target lies at a larger x than the pet, otherwise 1, so the
            // animation faces the target before the hit plays.
            if(transform.position.x < interactionTarget.transform.position.x)
            {
                creatureAnimationRef.doRotate = true;
                creatureAnimationRef.rotateTo = 0;
            }
            else
            {
                creatureAnimationRef.doRotate = true;
                creatureAnimationRef.rotateTo = 1;
            }

            // A blinded pet can miss outright. A miss shows a zero-damage effect and returns
            // early, so it skips the energy cost, the miningDelayCounter reset and the skill-up
            // roll at the end.
            if (status_blinded)
            {
                if (status_amplify)
                {
                    // Random.Range(0, 101) gives 0..100, so "<= 75" passes on 76 of 101 values
                    // (about 75%), compared with 50% when amplify is not active.
                    if (Random.Range(0, 101) <= 75)
                    {
                        inv.AddDamageEffect(interactionTarget, 0, 6);
                        inv.referenceAudioScript.PlaySFX("Squid Attacking Miss", interactionTarget.transform.position, 0.5f, 1f);
                        return;
                    }
                }
                else
                {
                    // Without amplify, a blinded pet misses half of the time.
                    if(Random.Range(0, 2) == 0)
                    {
                        inv.AddDamageEffect(interactionTarget, 0, 6);
                        inv.referenceAudioScript.PlaySFX("Squid Attacking Miss", interactionTarget.transform.position, 0.5f, 1f);
                        return;
                    }
                }
            }

            // Base damage is 1 plus a roll from a fifth of (attack + powerSkillLevel) up to the
            // full sum. For example, attack 6 and power 4 give a sum of 10, a roll of 2..10, and a
            // hit of 3..11. Both branches below use the same formula.
            tempHitAmt = 1;

            if(powerSkillLevel >= 10)
            {
                tempHitAmt += Random.Range((attack + powerSkillLevel) / 5, attack + powerSkillLevel + 1);
            }
            else
            {
                tempHitAmt += Random.Range((attack + powerSkillLevel) / 5, attack + powerSkillLevel + 1);
            }

            // A critical hit happens when the percent is at least a roll of 0..100, so a percent
            // of 100 always crits. The crit damage is rolled from hit+1 up to double the hit; for
            // example, a hit of 5 becomes 6..10.
            if (chanceToCriticalHitPercent >= Random.Range(0, 101))
            {
                tempHitCriticalHit = true;
                tempHitAmt = Random.Range(tempHitAmt + 1, tempHitAmt * 2 + 1);
            }
            else
            {
                tempHitCriticalHit = false;
            }

            // Tiny halves the damage and truncates the result, so 5 becomes 2 and 1 becomes 0.
            if (status_tiny)
            {
                tempHitAmt = (int)(tempHitAmt * 0.5f);

                // A tiny pet whose hit was not already a crit gets a second crit roll that passes
                // on 86 of 101 values. It uses the same hit+1..2*hit range, so a halved hit of 2
                // becomes 3..4.
                if(tempHitCriticalHit == false)
                {
                    //Tiny increases crit chance
                    if(85 >= Random.Range(0,101))
                    {
                        tempHitCriticalHit = true;
                        tempHitAmt = Random.Range(tempHitAmt + 1, tempHitAmt * 2 + 1);
                    }
                }
            }

            // Enlarge is checked after tiny, so both can apply to one hit. For example, a hit of 4
            // becomes 2 under tiny, then 3 under enlarge, since each step truncates to an int.
            if (status_enlarge)
            {
                tempHitAmt = (int)(tempHitAmt * 1.5f);
            }

            // The sparkle spawns on every hit that got past the miss check, before the target type
            // is known, with a small random offset above the target and toward the camera.
            Instantiate(inv.miningSparkleClickEffectPetPrefab, interactionTarget.transform.position + new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(0.2f, 0.4f), -0.3f), Quaternion.identity);
            #region Rock Target
            // The target types are tested in a fixed order: rock, stump, mound, then fixture. Only
            // the first component found receives the hit.
            if (interactionTarget.GetComponentInChildren<InteractableRock>() != null)
            {
                // Targets whose name contains "T2" need pickaxe level 2 or more. A denied hit
                // deals no damage, but it still falls through to the delay reset and the energy
                // cost below.
                if (pickaxeSkillLevel <= 1 && interactionTarget.name.Contains("T2"))
                {
                    inv.referenceAudioScript.PlaySFX("Pickaxe Denied Pet", transform.position, 0.5f, 1f);
                }
                else
                {
                    // savedPetInteractionV3 holds the randomised hit point for this hit; it is
                    // recalculated before each stump or mound hit too.
                    inv.savedPetInteractionV3 = interactionTarget.transform.position + new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(0.2f, 0.4f), -0.3f);
                    Instantiate(inv.miningBitsClickEffectPetPrefab, inv.savedPetInteractionV3, Quaternion.identity);
                    HitSFXBasedOnPetTypeAndTargetType();

                    // The Miner skill adds exactly 1 damage on rocks, on top of all earlier
                    // modifiers.
                    if (skill_Miner == 1)
                    {
                        interactionTarget.GetComponentInChildren<InteractableRock>().clickedOn(tempHitAmt + 1, "", 1, tempHitCriticalHit);
                    }
                    else
                    {
                        interactionTarget.GetComponentInChildren<InteractableRock>().clickedOn(tempHitAmt, "", 1, tempHitCriticalHit);
                    }

                    // playerSkill_HealthyRock acts as a count out of 750. For example, a value of
                    // 15 passes when the roll of 0..749 is below 15, which is a 2% chance to give
                    // the pet Regen.
                    if (inv.playerSkill_HealthyRock > 0 && Random.Range(0, 750) < inv.playerSkill_HealthyRock)
                    {
                        CauseStatusEffect("Regen", false);
                    }
                }
            }
            #endregion
            #region Tree or Plant Target
            else if (interactionTarget.GetComponentInChildren<InteractableStump>() != null)
            {
                // Trees and non-tree stumps deal damage the same way, but only trees are checked
                // for collapse first.
                if (interactionTarget.GetComponentInChildren<InteractableStump>().isTree)
                {
                    // A collapsing tree is abandoned, and the pet is sent back to the player; this
                    // hit still costs energy below.
                    if (interactionTarget.GetComponent<Wiggle>() != null && interactionTarget.GetComponent<Wiggle>().collapseTree == true)
                    {
                        interactionTarget = null;
                        AIDestinationSetterRef.target = playerReference.transform;
                        setAStarPathTarget();
                    }
                    else
                    {
                        // "T2" trees and plants need axe level 2 or more. Unlike rocks, a
                        // successful stump hit also gives 1 experience.
                        if (axeSkillLevel <= 1 && interactionTarget.name.Contains("T2"))
                        {
                            inv.referenceAudioScript.PlaySFX("Axe Denied Pet", transform.position, 0.5f, 1f);
                        }
                        else
                        {
                            gainExp(1);

                            HitSFXBasedOnPetTypeAndTargetType();

                            inv.savedPetInteractionV3 = interactionTarget.transform.position + new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(0.2f, 0.4f), -0.3f);
                            // The stump receives the pet's position before clickedOn is called, so
                            // that call can use the position of the hitter.
                            interactionTarget.GetComponentInChildren<InteractableStump>().positionOfLastObjectThatHit = transform.position;
                            interactionTarget.GetComponentInChildren<InteractableStump>().clickedOn(tempHitAmt, "", 1, tempHitCriticalHit);
                        }
                    }
                }
                else
                {
                    if(axeSkillLevel <= 1 && interactionTarget.name.Contains("T2"))
                    {
                        inv.referenceAudioScript.PlaySFX("Axe Denied Pet", transform.position, 0.5f, 1f);
                    }
                    else
                    {
                        gainExp(1);

                        HitSFXBasedOnPetTypeAndTargetType();

                        inv.savedPetInteractionV3 = interactionTarget.transform.position + new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(0.2f, 0.4f), -0.3f);
                        interactionTarget.GetComponentInChildren<InteractableStump>().positionOfLastObjectThatHit = transform.position;
                        interactionTarget.GetComponentInChildren<InteractableStump>().clickedOn(tempHitAmt, "", 1, tempHitCriticalHit);
                    }
                }
            }
            #endregion
            #region Mound Target
            else if (interactionTarget.GetComponentInChildren<InteractableMound>() != null)
            {
                // Mounds always give 1 experience and have no skill-level gate.
                gainExp(1);

                // The roll uses "<=" over 0..274, so a skill value of v passes on v+1 of the 275
                // values. The new mound spawns at the target's truncated x and z, each shifted by
                // -1, 0 or 1.
                if (inv.playerSkill_AnotherMound > 0 && Random.Range(0, 275) <= inv.playerSkill_AnotherMound)
                {
                    inv.SpawnMound(((int)interactionTarget.transform.position.x + Random.Range(-1, 2)), ((int)interactionTarget.transform.position.z + Random.Range(-1, 2)), false);
                }

                HitSFXBasedOnPetTypeAndTargetType();
                // On mounds, the Lumberjack skill is what adds the extra point of damage.
                if (skill_Lumberjack == 1)
                {
                    inv.savedPetInteractionV3 = interactionTarget.transform.position + new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(0.2f, 0.4f), -0.3f);
                    interactionTarget.GetComponentInChildren<InteractableMound>().clickedOn(tempHitAmt + 1, "", 1, tempHitCriticalHit);
                }
                else
                {
                    inv.savedPetInteractionV3 = interactionTarget.transform.position + new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(0.2f, 0.4f), -0.3f);
                    interactionTarget.GetComponentInChildren<InteractableMound>().clickedOn(tempHitAmt, "", 1, tempHitCriticalHit);
                }
                
            }
            #endregion

            #region Destructable Fixture Target
            else if (interactionTarget.GetComponentInChildren<DestructableFixture>() != null)
            {
                // A fixture is destroyed in a single hit whatever tempHitAmt is. Unlike the other
                // exits, this path clears the target without pointing AIDestinationSetterRef back
                // at the player.
                gainExp(1);

                HitSFXBasedOnPetTypeAndTargetType();

                interactionTarget.GetComponentInChildren<DestructableFixture>().Destroy();
                interactionTarget = null;
                setAStarPathTarget();
            }
            #endregion

            // Resetting the counter here means that every hit which was not a miss starts the wait
            // for the next hit again, including denied hits.
            miningDelayCounter = 0;

            if (Random.Range(0, 2) == 0)
            {
                // Skill-up is attempted on half of the hits that were not a miss.
                chanceOfSkillup();
            }

            // Each hit that was not a miss costs exactly 1 energy, whether it hit or was denied.
            changeEnergy(-1);
        }
        else
        {
            // Same return-to-player sequence as for a collapsing tree: clear the target, follow
            // the player, then rebuild the path.
            interactionTarget = null;
            AIDestinationSetterRef.target = playerReference.transform;
            setAStarPathTarget();
        }
    }

    /// <summary>
    /// An enemy target takes priority over an interaction target when choosing clips. With neither
    /// set, no sound plays, but the animation variant is still changed. Creature types not listed
    /// here play nothing.
    /// </summary>
    private void HitSFXBasedOnPetTypeAndTargetType()
    {
        // Random.Range(0, 2) picks variant 0 or 1. Storing the variant on the animation script
        // keeps the animation and the clip chosen below in sync.
        creatureAnimationRef.interactionType = Random.Range(0, 2);

        //Chick
        if (CreatureType.Equals(CreatureTypes.Chick))
        {
            // A chick uses one clip per target kind and ignores the variant roll.
            if (enemyTarget != null)
            {
                inv.referenceAudioScript.PlaySFX("Chick_Pecking_Enemy", transform.position, 0.5f, 1f);
            }
            else if(interactionTarget != null)
            {
                inv.referenceAudioScript.PlaySFX("Chick_Pecking_RockOrTree", transform.position, 0.5f, 1f);
            }
        }
        //Chicken
        else if (CreatureType.Equals(CreatureTypes.Chicken) || CreatureType.Equals(CreatureTypes.Rooster))
        {
            // Chickens and roosters share their clips: variant 0 plays the kick clip and variant 1
            // the peck clip.
            if (enemyTarget != null)
            {
                if(creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Chicken_Kicking_Enemy", transform.position, 0.5f, 1f); }
                else if(creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Chicken_Pecking_Enemy", transform.position, 0.5f, 1f); }
            }
            else if (interactionTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Chicken_Kicking_RockOrTree", transform.position, 0.5f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Chicken_Pecking_RockOrTree", transform.position, 0.5f, 1f); }
            }
        }
        //Cow
        else if (CreatureType.Equals(CreatureTypes.Cow))
        {
            if (enemyTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Cow_Kicking_Enemy", transform.position, 0.5f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Cow_Headbutt_Enemy", transform.position, 0.5f, 1f); }
            }
            else if (interactionTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Cow_Kicking_RockOrTree", transform.position, 0.5f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Cow_Headbutt_RockOrTree", transform.position, 0.5f, 1f); }
            }
        }
        //Bull
        else if (CreatureType.Equals(CreatureTypes.Bull))
        {
            // A bull reuses the cow clips and differs from a cow only in the third PlaySFX
            // argument (0.75 instead of 0.5).
            if (enemyTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Cow_Kicking_Enemy", transform.position, 0.75f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Cow_Headbutt_Enemy", transform.position, 0.75f, 1f); }
            }
            else if (interactionTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Cow_Kicking_RockOrTree", transform.position, 0.75f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Cow_Headbutt_RockOrTree", transform.position, 0.75f, 1f); }
            }
        }
        //Calf
        else if (CreatureType.Equals(CreatureTypes.Calf))
        {
            // A calf also reuses the cow clips, with 1.15 as the third argument.
            if (enemyTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Cow_Kicking_Enemy", transform.position, 1.15f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Cow_Headbutt_Enemy", transform.position, 1.15f, 1f); }
            }
            else if (interactionTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("Cow_Kicking_RockOrTree", transform.position, 1.15f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("Cow_Headbutt_RockOrTree", transform.position, 1.15f, 1f); }
            }
        }
        //Horse
        else if (CreatureType.Equals(CreatureTypes.Horse) || CreatureType.Equals(CreatureTypes.Mare) || CreatureType.Equals(CreatureTypes.Stallion))
        {
            // Horses play the same two kick clips against enemies and against rocks or trees; only
            // the variant decides which clip.
            if (enemyTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("HorseKick", transform.position, 0.5f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("HorseKick2", transform.position, 0.5f, 1f); }
            }
            else if (interactionTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("HorseKick", transform.position, 0.5f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("HorseKick2", transform.position, 0.5f, 1f); }
            }
        }
        //Filly & Colt
        else if (CreatureType.Equals(CreatureTypes.Filly) || CreatureType.Equals(CreatureTypes.Colt))
        {
            // Fillies and colts use exactly the same clips and arguments as the horse branch
            // above.
            if (enemyTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("HorseKick", transform.position, 0.5f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("HorseKick2", transform.position, 0.5f, 1f); }
            }
            else if (interactionTarget != null)
            {
                if (creatureAnimationRef.interactionType == 0) 
                { inv.referenceAudioScript.PlaySFX("HorseKick", transform.position, 0.5f, 1f); }
                else if (creatureAnimationRef.interactionType == 1) 
                { inv.referenceAudioScript.PlaySFX("HorseKick2", transform.position, 0.5f, 1f); }
            }
        }
    }

    /// <summary>
    /// Links this creature with the first compatible creature in heat found under
    /// creaturesInSceneReference, writing matingTarget on both sides. When nothing matches,
    /// matingTarget keeps whatever it held before. The caller's own inHeat flag is not checked
    /// here.
    /// </summary>
    public void FindMateTarget()
    {
        // Walks the children in order, so lower sibling indices are preferred. Each child is
        // expected to carry a CreatureStats component.
        for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++)
        {
            CreatureStats tempCheckStats = creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>();

            // Only the candidate needs to be in heat.
            if (tempCheckStats.inHeat)
            {
                // The compatible pairs are checked in either direction: cow with bull, chicken
                // with rooster, and stallion with mare. Monster is the only type that pairs with
                // its own type.
                if (CreatureType.Equals(CreatureTypes.Cow) && tempCheckStats.CreatureType.Equals(CreatureTypes.Bull))
                {
                    matingTarget = creaturesInSceneReference.transform.GetChild(i).transform.gameObject;
                    creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>().matingTarget = transform.gameObject;
                }
                else if (CreatureType.Equals(CreatureTypes.Bull) && tempCheckStats.CreatureType.Equals(CreatureTypes.Cow))
                {
                    matingTarget = creaturesInSceneReference.transform.GetChild(i).transform.gameObject;
                    creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>().matingTarget = transform.gameObject;
                }
                else if (CreatureType.Equals(CreatureTypes.Chicken) && tempCheckStats.CreatureType.Equals(CreatureTypes.Rooster))
                {
                    matingTarget = creaturesInSceneReference.transform.GetChild(i).transform.gameObject;
                    creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>().matingTarget = transform.gameObject;
                }
                else if (CreatureType.Equals(CreatureTypes.Rooster) && tempCheckStats.CreatureType.Equals(CreatureTypes.Chicken))
                {
                    matingTarget = creaturesInSceneReference.transform.GetChild(i).transform.gameObject;
                    creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>().matingTarget = transform.gameObject;
                }
                else if (CreatureType.Equals(CreatureTypes.Monster) && tempCheckStats.CreatureType.Equals(CreatureTypes.Monster))
                {
                    matingTarget = creaturesInSceneReference.transform.GetChild(i).transform.gameObject;
                    creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>().matingTarget = transform.gameObject;
                }
                else if (CreatureType.Equals(CreatureTypes.Stallion) && tempCheckStats.CreatureType.Equals(CreatureTypes.Mare))
                {
                    matingTarget = creaturesInSceneReference.transform.GetChild(i).transform.gameObject;
                    creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>().matingTarget = transform.gameObject;
                }
                else if (CreatureType.Equals(CreatureTypes.Mare) && tempCheckStats.CreatureType.Equals(CreatureTypes.Stallion))
                {
                    matingTarget = creaturesInSceneReference.transform.GetChild(i).transform.gameObject;
                    creaturesInSceneReference.transform.GetChild(i).transform.gameObject.GetComponent<CreatureStats>().matingTarget = transform.gameObject;
                }

                // The loop stops once matingTarget points at this candidate, which happens right
                // after a match was recorded. A later match would otherwise overwrite an earlier
                // one.
                if (matingTarget == tempCheckStats.gameObject)
                {
                    break;
                }
            }
        }
    }
}
