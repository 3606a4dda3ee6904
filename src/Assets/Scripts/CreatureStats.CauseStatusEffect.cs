/*
 * Applies a named status effect to a creature by matching the name against a fixed chain of
 * case-sensitive string comparisons. Each match sets that effect's flag and resets its counter to
 * zero, and most matches also set a counter length. Some effects go further: they change the
 * animation delay multiplier, switch the AI state, re-target the path, show a translated pop-up,
 * run scale transitions or play a sound. Several effects clear others: Zzz, Glitched and Petrified
 * each clear the other two, Stun clears Petrified and Glitched, and Tiny and Enlarge cancel each
 * other. A name that matches nothing changes no status, but it still reaches the final visuals
 * refresh.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using UnityEngine.Rendering;

public partial class CreatureStats : MonoBehaviour
{
    #region Status Effect Conditions
    /// <summary>
    /// Override skips only the Magic Shield check. Calling this again for an effect that is already
    /// active resets its counter to zero and so restarts its full length. A null effectType throws
    /// at the first Equals call unless the shield branch has already returned.
    /// </summary>
    public void CauseStatusEffect(string effectType, bool Override = false) {
        // Check for status immunity
        if (!Override && status_magicShield && inv.CheckIfNegativeStatusEffect(effectType))
        {
            // The pop-up is built from translated pieces as "<name> resisted <effect>.". Returning
            // here means no flag changes and no visuals refresh for a resisted effect.
            inv.addPopUpToList("Magic Shield", 0, true, creatureName + " " + inv.TRRef.T("resisted", true) + " " + inv.TRRef.T(effectType, true) + inv.TRRef.T(".", true), true, 215, false);
            return;
        }

        if (effectType.Equals("Poisoned")) {
            status_poisoned = true;
            status_poisonedCounter = 0;
            status_poisonedCounterLength = 30;
        }
        else if (effectType.Equals("Slowed")) {
            // The slowed multiplier replaces whatever multiplier was set before. Haste and Chilled
            // write the same field, so the most recently applied of the three wins.
            creatureAnimationRef.delayLengthMultiplier = inv.Return_Slowed_BaseLineDelayLengthMultiplier();

            status_slowed = true;
            status_slowedCounter = 0;
            status_slowedCounterLength = 20;

            // The path is re-targeted in Slowed, Haste, Zzz, Glitched, Petrified and Stun, which
            // are the branches that change speed or AI state. Chilled changes the multiplier but
            // does not re-target.
            setAStarPathTarget();
        } else if (effectType.Equals("Weakness")) {
            status_weakness = true;
            status_weaknessCounter = 0;
            status_weaknessCounterLength = 15;
        } else if (effectType.Equals("Regen")) {
            status_regen = true;
            status_regenCounter = 0;
            status_regenCounterLength = 30;
        } else if (effectType.Equals("Seeking Love")) {
            status_seekinglove = true;
            // Seeking Love, Hungry, Pregnant and Sick reset only the counter and set no counter
            // length here.
            status_seekingloveCounter = 0;
        } else if (effectType.Equals("Blinded")) {
            status_blinded = true;
            status_blindedCounter = 0;
            status_blindedCounterLength = 10;
        } else if (effectType.Equals("Haste")) {
            creatureAnimationRef.delayLengthMultiplier = inv.Return_Haste_BaseLineDelayLengthMultiplier();

            status_haste = true;
            status_hasteCounter = 0;
            status_hasteCounterLength = 15;

            setAStarPathTarget();
        } else if (effectType.Equals("Zzz")) {
            //Send a pop up
            //Add status
            status_zzz = true;
            status_zzzCounter = 0;
            inv.addPopUpToList("Zzz", 0, true, creatureName + " " + inv.TRRef.T("fell asleep.", true), true, 215, false);
            // The AI state is assigned directly, while Glitched and Petrified go through
            // ChangeAIState.
            creatureAnimationRef.aiState = creatureAnimation.aiStates.SleepingStatusEffect;

            setAStarPathTarget();
            // Length 7 is written after the path call. The order does not matter within this
            // method because nothing in between reads it.
            status_zzzCounterLength = 7;
            // Clearing Petrified and Glitched leaves sleep as the only one of the three active.
            status_petrified = false;
            status_glitched = false;
        } else if (effectType.Equals("Silenced")) {
            status_silenced = true;
            status_silencedCounter = 0;
            status_silencedCounterLength = 10;
        } else if (effectType.Equals("Stoneskin")) {
            status_stoneskin = true;
            status_stoneskinCounter = 0;
            status_stoneskinCounterLength = 10;
        } else if (effectType.Equals("Magic Shield")) {
            status_magicShield = true;
            status_magicShieldCounter = 0;
            status_magicShieldCounterLength = 60;
        } else if (effectType.Equals("Burning")) {
            status_burning = true;
            status_burningCounter = 0;
            status_burningCounterLength = 20;

        } else if (effectType.Equals("Attack Bonus")) {
            status_attackbonus = true;
            status_attackbonusCounter = 0;
            status_attackbonusCounterLength = 15;
        } else if (effectType.Equals("Prickly")) {
            status_prickly = true;
            status_pricklyCounter = 0;
            status_pricklyCounterLength = 15;
        } else if (effectType.Equals("Hungry")) {
            status_hungry = true;
            status_hungryCounter = 0;
        } else if (effectType.Equals("Tiny")) {
            //Send a pop up
            //Add status
            //Change Size
            if (status_enlarge) {
                // Tiny cancels Enlarge by clearing its flag and counter. The Enlarge counter
                // length is left as it was.
                status_enlarge = false;
                status_enlargeCounter = 0;
            }
            inv.addPopUpToList("Tiny", 0, true, creatureName + " " + inv.TRRef.T("became Tiny.", true), true, 215, false);

            // At least two TransitionScale components are needed on this GameObject. Index 0
            // scales the root and index 1 scales the first child, so fewer than two components, or
            // no child, throws.
            TransitionScale[] shrinkTransitions = transform.GetComponents<TransitionScale>();

            TransitionScale bodyShrink = shrinkTransitions[0];
            bodyShrink.TransitionInConfig.Delay = 0f;
            bodyShrink.Target = transform.gameObject;
            bodyShrink.InConfig.StartScale = new Vector3(1f, 0f, 0f);
            bodyShrink.TransitionInConfig.Duration = 1.5f;
            // While Amplify is active, the amplified shrink curve is used. Both transitions share
            // zero delay and a 1.5 second duration, so body and child shrink together.
            if (status_amplify) {
                bodyShrink.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall_Amplify;
            } else {
                bodyShrink.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
            }
            bodyShrink.TransitionIn();

            TransitionScale childShrink = shrinkTransitions[1];
            childShrink.TransitionInConfig.Delay = 0f;
            childShrink.Target = transform.GetChild(0).gameObject;
            childShrink.InConfig.StartScale = new Vector3(0f, 5f, 0f);
            childShrink.TransitionInConfig.Duration = 1.5f;
            if (status_amplify) {
                childShrink.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall_Amplify;
            } else {
                childShrink.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoSmall;
            }
            childShrink.TransitionIn();

            status_tiny = true;
            status_tinyCounter = 0;
            status_tinyCounterLength = 15;


            // The shrink sound plays after the flags are set. The Enlarge branch plays "Grow" with
            // the same arguments.
            inv.referenceAudioScript.PlaySFX("Shrink", default(Vector3), 0.5f, 1f);

        } else if (effectType.Equals("Glitched")) {
            //Send a pop up
            //Add status
            //Put into glitch animation
            status_glitched = true;
            status_glitchedCounter = 0;
            status_glitchedCounterLength = 10;
            inv.addPopUpToList("Glitched", 0, true, creatureName + " " + inv.TRRef.T("became Glitched.", true), true, 215, false);
            // Unlike Zzz, Glitched sets its counter length before the AI change and the pop-up.
            creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Glitched, 0);
            setAStarPathTarget();
            // Glitched clears Zzz and Petrified, so it replaces either state instead of stacking
            // with it.
            status_zzz = false;
            status_petrified = false;

        }
        else if (effectType.Equals("Confused")) {
            inv.addPopUpToList("Confused", 0, true, creatureName + " " + inv.TRRef.T("became Confused.", true), true, 215, false);
            status_confused = true;
            status_confusedCounter = 0;
            status_confusedCounterLength = 20;
        }
        else if (effectType.Equals("Petrified")) {
            //Send a pop up
            //Add status
            //Put into petrified state
            status_petrified = true;
            status_petrifiedCounter = 0;
            status_petrifiedCounterLength = 15;

            inv.addPopUpToList("Petrified", 0, true, creatureName + " " + inv.TRRef.T("became Petrified.", true), true, 215, false);
            // The integer overload of Random.Range excludes its maximum, so petrifiedType becomes
            // 0 or 1.
            creatureAnimationRef.petrifiedType = Random.Range(0, 2);
            creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Petrified, 0);
            setAStarPathTarget();
            // Petrified clears Zzz and Glitched, mirroring the Glitched branch.
            status_zzz = false;
            status_glitched = false;
        }
        else if (effectType.Equals("Shield")) {
            status_Shield = true;
            status_ShieldCounter = 0;
            status_ShieldCounterLength = 15;
        }
        else if (effectType.Equals("Pregnant")) {
            status_pregnant = true;
            status_pregnantCounter = 0;
        }
        else if (effectType.Equals("Chilled")) {
            // The chilled multiplier overwrites any slowed or haste multiplier, and Chilled has
            // the longest counter length here alongside Magic Shield (60).
            creatureAnimationRef.delayLengthMultiplier = inv.Return_Chilled_BaseLineDelayLengthMultiplier();

            status_chilled = true;
            status_chilledCounter = 0;
            status_chilledCounterLength = 60;
        }
        else if (effectType.Equals("Sick")) {
            status_sick = true;
            status_sickCounter = 0;
        }
        else if (effectType.Equals("Blaze")) {
            status_blaze = true;
            status_blazeCounter = 0;
            status_blazeCounterLength = 30;
        }
        else if (effectType.Equals("Dodge")) {
            status_dodge = true;
            status_dodgeCounter = 0;
            status_dodgeCounterLength = 30;
        }
        else if (effectType.Equals("Stun")) {
            status_stun = true;
            status_stunCounter = 0;
            // Amplify lengthens Stun from 5 to 8. Amplify must already be active when Stun is
            // applied; applying Amplify later does not change a running Stun length.
            if (status_amplify) {
                status_stunCounterLength = 8;
            } else {
                status_stunCounterLength = 5; 
            }
            inv.addPopUpToList("Stun", 0, true, creatureName + " " + inv.TRRef.T("became Stunned!", true), true, 215, false);
            // Like Zzz, Stun writes aiState directly.
            creatureAnimationRef.aiState = creatureAnimation.aiStates.StunnedStatusEffect;

            setAStarPathTarget();
            // Stun clears Petrified and Glitched but leaves Zzz untouched.
            status_petrified = false;
            status_glitched = false;
        }
        else if (effectType.Equals("Berserk")) {
            status_berserk = true;
            status_berserkCounter = 0;
            status_berserkCounterLength = 30;
        }
        else if (effectType.Equals("Enlarge")) {
            //Send a pop up
            //Add status
            //Change Size
            if (status_tiny) {
                // Enlarge cancels Tiny the same way Tiny cancels Enlarge: the Tiny flag and
                // counter are cleared, and its length is kept.
                status_tiny = false;
                status_tinyCounter = 0;
            }
            inv.addPopUpToList("Enlarge", 0, true, creatureName + " " + inv.TRRef.T("became Large.", true), true, 215, false);

            // This uses the same two-component layout as the Tiny branch, with the GoBig curves in
            // place of the GoSmall ones.
            TransitionScale[] growTransitions = transform.GetComponents<TransitionScale>();

            TransitionScale bodyGrow = growTransitions[0];
            bodyGrow.TransitionInConfig.Delay = 0f;
            bodyGrow.Target = transform.gameObject;
            bodyGrow.InConfig.StartScale = new Vector3(1f, 0f, 0f);
            bodyGrow.TransitionInConfig.Duration = 1.5f;
            if (status_amplify) {
                bodyGrow.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig_Amplify;
            } else {
                bodyGrow.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig;
            }
            bodyGrow.TransitionIn();

            TransitionScale childGrow = growTransitions[1];
            childGrow.TransitionInConfig.Delay = 0f;
            childGrow.Target = transform.GetChild(0).gameObject;
            childGrow.InConfig.StartScale = new Vector3(0f, 5f, 0f);
            childGrow.TransitionInConfig.Duration = 1.5f;
            if (status_amplify) {
                childGrow.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig_Amplify;
            } else {
                childGrow.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoBig;
            }
            childGrow.TransitionIn();

            status_enlarge = true;
            status_enlargeCounter = 0;
            status_enlargeCounterLength = 15;

            inv.referenceAudioScript.PlaySFX("Grow", default(Vector3), 0.5f, 1f);
        }
        else if (effectType.Equals("Taunt")) {
            status_taunt = true;
            status_tauntCounter = 0;
            status_tauntCounterLength = 30;
        }
        else if (effectType.Equals("Amplify")) {
            // Amplify only sets its own flag here. Its effect shows up in later Tiny, Enlarge and
            // Stun calls, which read status_amplify when they run.
            status_amplify = true;
            status_amplifyCounter = 0;
            status_amplifyCounterLength = 30;
        }

        // Visuals refresh only for creatures following the player. The refresh also runs after an
        // unmatched effect name.
        if (followingPlayer) {
            AddRemoveAllStatusEffectsVisuals();
        }
    }
    #endregion
}
