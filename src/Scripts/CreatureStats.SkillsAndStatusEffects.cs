/*
 * Advances a creature's four pet skills (power, speed, skill and bond) and its racing rank, and
 * ticks its timed status effects. IncreasePetSkill turns each call into ticks, ticks into exp and
 * exp into levels. Along the way it fires effects, sounds, popups and one-time unlocks at set
 * levels, and it clears the dontShowPopups flag it reads at the end. UpdateStatusEffect is one
 * tick of every active effect: each counter climbs until it passes its length, poison, burning and
 * chilled deal damage through takeDamageFromStatusEffect, and regen heals. Both paths call
 * setAStarPathTarget to re-plan movement, and status_amplify strengthens both skill gains and
 * effect damage.
 */
using System.Collections;
using UnityEngine;
using Pathfinding;
using System.Collections.Generic;
using UnityEngine.UI;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using TMPro;
using UnityEngine.SceneManagement;

public partial class CreatureStats : MonoBehaviour
{
	/// <summary>
	/// Each call adds one tick, or two or three when status_expbonus is on (three with
	/// status_amplify). Reaching the per-skill tick threshold resets the tick to 0 and adds 1 exp,
	/// or 2 on a birthday bonus roll. Reaching inv.Get_ExpToSkillUp() resets exp to 0 and adds a
	/// level. Example with a threshold of 3 ticks: with expbonus and amplify, a single call goes
	/// from 0 to 3 and yields exp at once. Any other type only does the quest count and the
	/// birthday roll, then clears dontShowPopups.
	/// </summary>
	public void IncreasePetSkill(int skillIncreaseType = 0)
    {
		// The quest counter goes up on every call, whether or not any tick, exp or level results.
		inv.AddToCardQuestValue("Misc Quest", 1);
		
		SceneData wherePlayerIsReference = inv.referenceToSceneData;

		bool leveledUpPowerSkill = false;
		bool leveledUpSkillSkill = false;

		// Set by the birthday roll below; it only matters when this call crosses a tick threshold,
		// where it doubles the exp gained.
		bool thisLevelUpIsBonus = false;


		if (inv.BirthdayBuff_FasterPetSkillups == true)
        {
			// Unity's integer Random.Range excludes its max, so values 0..100 are drawn and 26 of
			// 101 pass, about 26%. The popup appears on a pass even if this call then gains no
			// exp.
			if (Random.Range(0, 101) <= 25)
            {
				inv.addPopUpToList("Birthday", 1, true, "Faster Pet Skillups.", true, 215);
				thisLevelUpIsBonus = true;
			}
        }

		if (skillIncreaseType == 0) // POWER SKILL
        {
			// expbonus alone adds one extra tick, and expbonus with amplify adds two; amplify
			// without expbonus adds none. The speed, skill and bond branches repeat this pattern.
			if (status_expbonus == true)
			{
				if (status_amplify == true)
				{
					powerSkillTick++;
					powerSkillTick++;
				}
				else
				{
					powerSkillTick++;
				}
			}

			powerSkillTick++;

			// Using >= keeps the threshold reachable when a bonus jumps the tick past it, e.g. 2 +
			// 3 = 5 against a threshold of 4; the overshoot is discarded by the reset.
			if (powerSkillTick >= powerSkillTickToExpUp)
			{
				powerSkillTick = 0;

				if (thisLevelUpIsBonus == true)
				{
					powerSkillExp++;
				}

				powerSkillExp++;

				// Exp carried past the requirement is lost on reset, e.g. a bonus taking exp from
				// 9 to 11 against 10 gives one level and leaves 0.
				if (powerSkillExp >= inv.Get_ExpToSkillUp())
				{
					powerSkillExp = 0;
					powerSkillLevel++;

					// Equality means the debuff is learned only on that exact level.
					// ListOf_BuffAbility_Name_Enemy needs at least one entry for the random index
					// to be valid.
					if (powerSkillLevel == powerSkillLevelToUnlockBuffAbility_Enemy)
                    {
						DebuffAbility_Name_Enemy = ListOf_BuffAbility_Name_Enemy[Random.Range(0, ListOf_BuffAbility_Name_Enemy.Count)];
						inv.addPopUpToList("Boost2", 1, true, creatureName + " " + inv.TRRef.T("Learned Debuff Ability") + " " + inv.TRRef.T(DebuffAbility_Name_Enemy) + inv.TRRef.T("!"), true, 500);

						if (dontShowPopups == false)
                        {
							inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Power Level") + " " + powerSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());
						}

						inv.referenceAudioScript.PlaySFX("Unlocked Achievement", Vector3.zero, 0.5f);
					}
                    else
                    {
						inv.referenceAudioScript.PlaySFX("Unlocked Pet Skill", Vector3.zero, 0.5f);
						if (dontShowPopups == false)
						{
							inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Power Level") + " " + powerSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());
						}
					}
					
					// Read by the special-ability check after all branches.
					leveledUpPowerSkill = true;

					// The level-up effect spawns above the creature at skillupYOffset; the plain
					// exp effect below uses the same offset.
					Instantiate(inv.powerLVLSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
				}
                else
                {
					// Exp gained without a level-up shows the smaller skill-up effect and plays
					// the Skill Exp Up sound.
					Instantiate(inv.powerSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					inv.referenceAudioScript.PlaySFX("Skill Exp Up", Vector3.zero, 0.5f);
				}
			}
		}
		else if (skillIncreaseType == 1) // SPEED SKILL
        {
			if (status_expbonus == true)
			{
				if (status_amplify == true)
				{
					speedSkillTick++;
					speedSkillTick++;
				}
				else
				{
					speedSkillTick++;
				}
			}

			speedSkillTick++;

			if (speedSkillTick >= speedSkillTickToExpUp)
			{
				speedSkillTick = 0;

				if (thisLevelUpIsBonus == true)
				{
					speedSkillExp++;
				}

				speedSkillExp++;

				// Speed levels unlock nothing and change no stats here; they only spawn the
				// effect, play the sound and show the popup.
				if (speedSkillExp >= inv.Get_ExpToSkillUp())
				{
					speedSkillExp = 0;
					speedSkillLevel++;

                    Instantiate(inv.speedLVLSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					inv.referenceAudioScript.PlaySFX("Unlocked Pet Skill", Vector3.zero, 0.5f);
					if (dontShowPopups == false)
					{
						inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Speed Level") + " " + speedSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());
					}
				}
				else
				{
					Instantiate(inv.speedSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					inv.referenceAudioScript.PlaySFX("Skill Exp Up", Vector3.zero, 0.5f);
				}
			}
		}
		else if (skillIncreaseType == 2) // SKILL SKILL
        {
			if (status_expbonus == true)
			{
				if (status_amplify == true)
				{
					skillSkillTick++;
					skillSkillTick++;
				}
				else
				{
					skillSkillTick++;
				}
			}

			skillSkillTick++;

			if (skillSkillTick >= skillSkillTickToExpUp)
			{
				skillSkillTick = 0;

				if (thisLevelUpIsBonus == true)
				{
					skillSkillExp++;
				}

				skillSkillExp++;

				if (skillSkillExp >= inv.Get_ExpToSkillUp())
				{
					skillSkillExp = 0;
					skillSkillLevel++;

					// Each skill level raises energy_max by 5 and refills energy to it before the
					// GUI refresh, e.g. 40/50 becomes 55/55.
					energy_max += 5;
					energy = energy_max;
					UpdateCreatureGUI();

                    Instantiate(inv.skillLVLSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);

                    // As with the power debuff, the buff is picked only on the exact unlock level,
                    // and ListOf_BuffAbility_Name must hold at least one entry.
                    if (skillSkillLevel == skillSkillLevelToUnlockBuffAbility)
					{
						BuffAbility_Name = ListOf_BuffAbility_Name[Random.Range(0, ListOf_BuffAbility_Name.Count)];
						inv.addPopUpToList("Boost3", 1, true, creatureName + " " + inv.TRRef.T("Learned Buff Ability") + " " + inv.TRRef.T(BuffAbility_Name) + inv.TRRef.T("!"), true, 500);

						if (dontShowPopups == false)
						{
							inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Skill Level") + " " + skillSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());
						}

						inv.referenceAudioScript.PlaySFX("Unlocked Achievement", Vector3.zero, 0.5f);
					}
                    else
                    {
						inv.referenceAudioScript.PlaySFX("Unlocked Pet Skill", Vector3.zero, 0.5f);
						if (dontShowPopups == false)
						{
							inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Skill Level") + " " + skillSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());
						}
					}
					


					// Read together with leveledUpPowerSkill by the special-ability check below.
					leveledUpSkillSkill = true;
				}
				else
				{
					Instantiate(inv.skillSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					inv.referenceAudioScript.PlaySFX("Skill Exp Up", Vector3.zero, 0.5f);
				}
			}
		}
		else if (skillIncreaseType == 3) // BOND SKILL
        {
			if (status_expbonus == true)
			{
				if (status_amplify == true)
				{
					bondSkillTick++;
					bondSkillTick++;
				}
				else
				{
					bondSkillTick++;
				}
			}

			bondSkillTick++;

			if (bondSkillTick >= bondSkillTickToExpUp)
			{
				bondSkillTick = 0;

				if (thisLevelUpIsBonus == true)
				{
					bondSkillExp++;
				}

				bondSkillExp++;

				if (bondSkillExp >= inv.Get_ExpToSkillUp())
				{
					bondSkillExp = 0;
					bondSkillLevel++;

					// Mounting is announced once, on reaching exactly bondSkillLevelToMount, and
					// only then is the mount toggle on the small pet GUI refreshed.
					if (bondSkillLevel == bondSkillLevelToMount)
                    {
						inv.addPopUpToList("Boost4", 1, true, inv.TRRef.T("You can now Mount") + " " + creatureName + inv.TRRef.T("!"), true, 500);

						if (dontShowPopups == false)
						{
							inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Bond Level") + " " + bondSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());
						}

						inv.referenceAudioScript.PlaySFX("Unlocked Achievement", Vector3.zero, 0.5f);

						UpdateCanMountToggleVisibilityOnPetGUISmall();
					}
                    else
                    {
						if (dontShowPopups == false)
						{
							inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Bond Level") + " " + bondSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());
						}
						
						inv.referenceAudioScript.PlaySFX("Unlocked Pet Skill", Vector3.zero, 0.5f);
					}


					// Every bond level, mount level or not, adds 5 to hp_max and heals to full,
					// e.g. 30/60 becomes 65/65.
					hp_max += 5;
					hp = hp_max;

					UpdateCreatureGUI();

                    Instantiate(inv.bondLVLSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					inv.referenceAudioScript.PlaySFX("Unlocked Pet Skill", Vector3.zero, 0.5f);
				}
				else
				{
					Instantiate(inv.bondSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					inv.referenceAudioScript.PlaySFX("Skill Exp Up", Vector3.zero, 0.5f);
				}
			}
		}
		else if (skillIncreaseType == 10) // RACE SKILL
		{
			// Racing rank gets exactly one tick per call; expbonus and amplify do not speed it up,
			// though the birthday roll still doubles its exp.
			racingRankSkillTick++;

			if (racingRankSkillTick >= racingRankSkillTickToExpUp)
			{
				racingRankSkillTick = 0;

				if (thisLevelUpIsBonus == true)
				{
					racingRankSkillExp++;
				}

				racingRankSkillExp++;

				if (racingRankSkillExp >= inv.Get_ExpToSkillUp())
				{
					racingRankSkillExp = 0;
					racingRankSkillLevel++;
					
                    Instantiate(inv.racingRankLVLSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					// Rank-ups ignore dontShowPopups: the popup, a treasure chest at the player's
					// position and three fireworks spread along x always appear, so
					// playerReference must be set.
					inv.SpawnTreasureChestOnTerrain(playerReference.transform.position, 100);
					inv.referenceAudioScript.PlaySFX("Unlocked Pet Skill", Vector3.zero, 0.5f);
					inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, inv.TRRef.T("Racing Rank Leveled Up to") + " " + racingRankSkillLevel.ToString(), true, inv.Get_DestructionCounterLengthForSkillUp());

					inv.SpawnFireworkAtPos(this.transform.position + new Vector3(0, 0, 1));
					inv.SpawnFireworkAtPos(this.transform.position + new Vector3(-0.5f, 0, 1));
					inv.SpawnFireworkAtPos(this.transform.position + new Vector3(0.5f, 0, 1));
				}
				else
				{
					Instantiate(inv.racingRankSkillup, this.transform.position + new Vector3(0, skillupYOffset, 0), Quaternion.identity);
					inv.referenceAudioScript.PlaySFX("Skill Exp Up", Vector3.zero, 0.5f);
				}
			}
		}


		// The special ability needs a power or skill level-up in this call while both levels sit
		// exactly on their unlock levels, so it fires when the second of the two arrives. If one
		// has already passed its level when the other arrives, the condition is never met.
		if ((leveledUpPowerSkill == true || leveledUpSkillSkill == true) && powerSkillLevel == powerSkillLevelToUnlockPetSpecialAttackAbility && skillSkillLevel == skillSkillLevelToUnlockPetSpecialAttackAbility)
        {
			PetSpecialAttackAbility_Name = ReturnNameOfRandomPetSpecialAttackAbility();
			inv.addPopUpToList("Boost3", 1, true, creatureName + " " + inv.TRRef.T("Learned Special Ability") + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + inv.TRRef.T("!"), true, 500);
		}

		// Clearing it here makes dontShowPopups a one-call switch: a caller sets it just before
		// calling to hide that call's level popups.
		dontShowPopups = false;
	}

	/// <summary>
	/// Coroutine that waits delayTime seconds (default 0.01) before forcing sprite frame 0. Any
	/// exception from that call is swallowed, so a missing or destroyed animation reference ends
	/// the coroutine without an error.
	/// </summary>
	public IEnumerator SetStartingSprite(float delayTime = 0.01f)
    {
		yield return new WaitForSeconds(delayTime);

		try
		{
			creatureAnimationRef.SetSpriteTo(0);
		}

		catch
        {
		}
	}

	/// <summary>
	/// Drops interactionTarget and asks for a new path when the target is gone or its rock, stump
	/// or mound component has destroyThis set. Only the first of those three types found is
	/// checked, in that order, and a target with none of them is kept.
	/// </summary>
	public void CheckIfInteractionTargetHasNoHP()
    {
		if (interactionTarget != null)
		{
			bool interactionTargetHasNoHP = false;

			if (interactionTarget.GetComponentInChildren<InteractableRock>() != null)
			{
				if (interactionTarget.GetComponentInChildren<InteractableRock>().destroyThis == true)
				{
					interactionTargetHasNoHP = true;
				}
			}

			else if (interactionTarget.GetComponentInChildren<InteractableStump>() != null)
			{
				if (interactionTarget.GetComponentInChildren<InteractableStump>().destroyThis == true)
				{
					interactionTargetHasNoHP = true;
				}
			}

			else if (interactionTarget.GetComponentInChildren<InteractableMound>() != null)
			{
				if (interactionTarget.GetComponentInChildren<InteractableMound>().destroyThis == true)
				{
					interactionTargetHasNoHP = true;
				}
			}

			if (interactionTargetHasNoHP == true)
            {
				interactionTarget = null;
				setAStarPathTarget();
			}
		}

        else
        {
			// A null target, including a destroyed Unity object, which compares equal to null,
			// also re-plans the path on every call.
			interactionTarget = null;
			setAStarPathTarget();
		}
    }

	public void playCreatureSound()
    {
		// Pitch comes from the float Range, which includes both ends, and the clip index from the
		// int Range, which excludes Length. Every clip can therefore be picked, and
		// creatureSoundsArray needs at least one.
		this.GetComponent<AudioSource>().pitch = Random.Range(1.30f, 1.35f);
		this.GetComponent<AudioSource>().PlayOneShot(creatureSoundsArray[Random.Range(0, creatureSoundsArray.Length)], 1);
	}

	public void GenerateRandomBodyColor()
	{
		// Each channel is an independent float in 0..1 inclusive, so any RGB colour, including
		// pure black or white, can come out.
		geneticBodyColorR = Random.Range(0, 1f);
		geneticBodyColorG = Random.Range(0, 1f);
		geneticBodyColorB = Random.Range(0, 1f);
	}

	/// <summary>
	/// Clears all five targets but requests no new path, unlike CheckIfInteractionTargetHasNoHP.
	/// Movement re-plans only when something later calls setAStarPathTarget.
	/// </summary>
	public void CancelAllPathTargets()
    {
        matingTarget = null;

        enemyTarget = null;

        interactionTarget = null;
        wanderingTarget = null;
        adjustInteractionTarget = null;
    }

    /// <summary>
    /// Adds change to tp and clamps the result to 0..tp_max; in either godmode 10 more is added
    /// first. Example: tp 8, tp_max 10, change 5 gives 13, which is clamped to 10; tp 5 with change
    /// -20 gives 0.
    /// </summary>
    public void tpChange(int change)
    {
        if (inv.godmode == true || inv.godmode2 == true)
        {
            tp = tp + 10;
        }

        tp = tp + change;

        if (tp > tp_max)
        {
            tp = tp_max;
        }
        else if (tp <= 0)
        {
            tp = 0;
        }
    }


	/// <summary>
	/// Clears every flag and counter at once, without the side effects of the expiry path in
	/// UpdateStatusEffect: no popups, no AI state change, no delayLengthMultiplier reset and no
	/// scale tween. Only AddRemoveAllStatusEffectsVisuals runs afterward.
	/// </summary>
	public void RemoveAllStatusEffects()
	{
		status_poisoned = false;
		status_poisonedCounter = 0;

		status_slowed = false;
		status_slowedCounter = 0;

		status_weakness = false;
		status_weaknessCounter = 0;

		status_regen = false;
		status_regenCounter = 0;

		// status_seekinglove is reset here although UpdateStatusEffect never advances its counter.
		status_seekinglove = false;
		status_seekingloveCounter = 0;

		status_blinded = false;
		status_blindedCounter = 0;

		status_haste = false;
		status_hasteCounter = 0;

		status_zzz = false;
		status_zzzCounter = 0;

		status_silenced = false;
		status_silencedCounter = 0;

		status_stoneskin = false;
		status_stoneskinCounter = 0;

		status_expbonus = false;
		status_expbonusCounter = 0;

		status_magicShield = false;
		status_magicShieldCounter = 0;

		status_burning = false;
		status_burningCounter = 0;

		status_attackbonus = false;
		status_attackbonusCounter = 0;

		status_prickly = false;
		status_pricklyCounter = 0;

		status_tiny = false;
		status_tinyCounter = 0;

		status_glitched = false;
		status_glitchedCounter = 0;

		status_confused = false;
		status_confusedCounter = 0;

		status_petrified = false;
		status_petrifiedCounter = 0;

		status_Shield = false;
		status_ShieldCounter = 0;

		status_chilled = false;
		status_chilledCounter = 0;

		status_blaze = false;
		status_blazeCounter = 0;

		status_dodge = false;
		status_dodgeCounter = 0;

		status_stun = false;
		status_stunCounter = 0;

		status_berserk = false;
		status_berserkCounter = 0;

		status_enlarge = false;
		status_enlargeCounter = 0;

		status_taunt = false;
		status_tauntCounter = 0;

		status_amplify = false;
		status_amplifyCounter = 0;

		AddRemoveAllStatusEffectsVisuals();
	}

	/// <summary>
	/// One tick of every active effect. It runs only in gameState 50 while unpaused, so counters
	/// freeze otherwise. Each counter is incremented before the &gt; length test, so an effect of
	/// length 10 is removed on its 11th tick. Effects are handled in a fixed order with amplify
	/// last, so on the tick amplify expires the effects above still use amplified values.
	/// </summary>
	public void UpdateStatusEffect()
    {
		if (inv.gameState == 50)
        {
			if (inv.paused == false)
			{
				if (status_poisoned == true)
				{
					status_poisonedCounter++;

					// Poison hits on counters 3, 6, 9 and so on, before the expiry test, so a hit
					// on the final tick still lands. Integer Random.Range excludes its max, giving
					// 2–5 damage, or 5–8 when amplified.
					if (status_poisonedCounter % 3 == 0)
                    {
						GameObject t = (GameObject)Instantiate(Spawn.Load("Effects/Status/Poisoned Effect"), this.transform.position, Quaternion.identity);

						if (status_amplify == true)
						{
							takeDamageFromStatusEffect(Random.Range(5, 9));
						}
                        else
                        {
							takeDamageFromStatusEffect(Random.Range(2, 6));
						}
						
						inv.referenceAudioScript.PlaySFX("Poison Damage", Vector3.zero, 0.5f);
					}

					if (status_poisonedCounter > status_poisonedCounterLength)
					{
						status_poisoned = false;
						status_poisonedCounter = 0;
					}
				}

				if (status_slowed == true)
				{
					status_slowedCounter++;
					// The path is re-requested on every slowed tick and again on expiry, after the
					// multiplier returns to baseline.
					setAStarPathTarget();

					if (status_slowedCounter > status_slowedCounterLength)
					{
						// Slowed, haste and chilled each set the multiplier back to the baseline
						// when they expire, even if another of them is still active.
						creatureAnimationRef.delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();

						status_slowed = false;
						status_slowedCounter = 0;

						setAStarPathTarget();
					}
				}

				if (status_weakness == true)
				{
					status_weaknessCounter++;

					if (status_weaknessCounter > status_weaknessCounterLength)
					{
						status_weakness = false;
						status_weaknessCounter = 0;
					}
				}

				if (status_regen == true)
				{
					status_regenCounter++;

					// Heals on even ticks: 3, or 6 with amplify, passed as the first argument of
					// restore.
					if (status_regenCounter % 2 == 0)
					{
						if (status_amplify == true)
						{
							restore(6, 0, 0);
						}
						else
						{
							restore(3, 0, 0);
						}
					}

					if (status_regenCounter > status_regenCounterLength)
					{
						status_regen = false;
						status_regenCounter = 0;
					}
				}

				if (status_blinded == true)
				{
					status_blindedCounter++;

					if (status_blindedCounter > status_blindedCounterLength)
					{
						status_blinded = false;
						status_blindedCounter = 0;
					}
				}

				if (status_haste == true)
				{
					status_hasteCounter++;

					if (status_hasteCounter > status_hasteCounterLength)
					{
						creatureAnimationRef.delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();

						status_haste = false;
						status_hasteCounter = 0;
					}
				}

				if (status_zzz == true)
				{
					status_zzzCounter++;

					if (status_zzzCounter > status_zzzCounterLength)
					{
						status_zzz = false;
						status_zzzCounter = 0;

						inv.addPopUpToList("Zzz", 0, true, creatureName + " " + inv.TRRef.T("woke up."), true, 215);

						// Glitched, petrified and stun end the same way, with a popup, the AI set
						// back to Nothing and a fresh path.
						creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
						setAStarPathTarget();
					}
				}

				if (status_silenced == true)
				{
					status_silencedCounter++;

					if (status_silencedCounter > status_silencedCounterLength)
					{
						status_silenced = false;
						status_silencedCounter = 0;
					}
				}

				if (status_stoneskin == true)
				{
					status_stoneskinCounter++;

					if (status_stoneskinCounter > status_stoneskinCounterLength)
					{
						status_stoneskin = false;
						status_stoneskinCounter = 0;
					}
				}

				if (status_expbonus == true)
				{
					status_expbonusCounter++;

					if (status_expbonusCounter > status_expbonusCounterLength)
					{
						status_expbonus = false;
						status_expbonusCounter = 0;
					}
				}

				if (status_magicShield == true)
				{
					status_magicShieldCounter++;

					if (status_magicShieldCounter > status_magicShieldCounterLength)
					{
						status_magicShield = false;
						status_magicShieldCounter = 0;
					}
				}

				if (status_burning == true)
				{
					status_burningCounter++;

					// Burning hits on even ticks for 1–3 damage, or 1–6 when amplified, because
					// the int Range excludes its max.
					if (status_burningCounter % 2 == 0)
					{
						GameObject t = (GameObject)Instantiate(Spawn.Load("Effects/Status/Burning Effect"), this.transform.position, Quaternion.identity);
						inv.referenceAudioScript.PlaySFX("Lava Damage", Vector3.zero, 0.5f);

						if (status_amplify == true)
						{
							takeDamageFromStatusEffect(Random.Range(1, 7));
						}
						else
						{
							takeDamageFromStatusEffect(Random.Range(1, 4));
						}
					}

					if (status_burningCounter > status_burningCounterLength)
					{
						status_burning = false;
						status_burningCounter = 0;
					}
				}

				if (status_attackbonus == true)
				{
					status_attackbonusCounter++;

					if (status_attackbonusCounter > status_attackbonusCounterLength)
					{
						status_attackbonus = false;
						status_attackbonusCounter = 0;
					}
				}

				if (status_prickly == true)
				{
					status_pricklyCounter++;

					if (status_pricklyCounter > status_pricklyCounterLength)
					{
						status_prickly = false;
						status_pricklyCounter = 0;
					}
				}

				if (status_tiny == true)
				{
					status_tinyCounter++;

					if (status_tinyCounter > status_tinyCounterLength)
					{
						inv.addPopUpToList("Tiny", 0, true, creatureName + " " + inv.TRRef.T("is back to Normal Size."), true, 215);

						// The AI state is reset only when glitched, zzz, petrified and stun are
						// all off, since each of those resets the AI itself when it ends.
						if (status_glitched == false && status_zzz == false && status_petrified == false
							&& status_stun == false)
						{
							creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
						}

						// Needs at least two TransitionScale components on this object and a child
						// at index 0: ts[0] scales this object and ts[1] the first child. Both
						// tweens start at once and last 1.5 s.
						TransitionScale[] ts = this.GetComponents<TransitionScale>();

						//IF this creature is too small, start scale in from this small scale (tween)

						TransitionScale tsBack0 = ts[0];
						tsBack0.TransitionInConfig.Delay = 0f;
						tsBack0.Target = this.transform.gameObject;
						tsBack0.InConfig.StartScale = new Vector3(1, 0, 0);
						tsBack0.TransitionInConfig.Duration = 1.5f;

						// A creature still at y scale 0.3 or less gets the amplified curve for its
						// return to normal size.
						if (this.transform.localScale.y <= 0.3f)
						{
							tsBack0.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall_Amplify;
						}
						else
						{
							tsBack0.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall;
						}

						tsBack0.TransitionIn();


						TransitionScale tsBack1 = ts[1];
						tsBack1.TransitionInConfig.Delay = 0f;
						tsBack1.Target = this.transform.GetChild(0).gameObject;
						tsBack1.InConfig.StartScale = new Vector3(0, 5, 0);
						tsBack1.TransitionInConfig.Duration = 1.5f;

						if (this.transform.localScale.y <= 0.3f)
						{
							tsBack1.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall_Amplify;
						}
						else
						{
							tsBack1.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromSmall;
						}

						tsBack1.TransitionIn();

						status_tiny = false;
						status_tinyCounter = 0;
					}
				}

				if (status_glitched == true)
				{
					status_glitchedCounter++;

					if (status_glitchedCounter > status_glitchedCounterLength)
					{
						status_glitched = false;
						status_glitchedCounter = 0;

						inv.addPopUpToList("Glitched", 0, true, creatureName + " " + inv.TRRef.T("is no longer Glitched."), true, 215);

						creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
						setAStarPathTarget();
					}
				}

				if (status_confused == true)
				{
					status_confusedCounter++;

					if (status_confusedCounter > status_confusedCounterLength)
					{
						inv.addPopUpToList("Confused", 0, true, creatureName + " " + inv.TRRef.T("is no longer Confused."), true, 215);

						status_confused = false;
						status_confusedCounter = 0;
					}
				}

				if (status_petrified == true)
				{
					status_petrifiedCounter++;

					if (status_petrifiedCounter > status_petrifiedCounterLength)
					{
						status_petrified = false;
						status_petrifiedCounter = 0;

						inv.addPopUpToList("Petrified", 0, true, creatureName + " " + inv.TRRef.T("is no longer Petrified."), true, 215);

						creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
						setAStarPathTarget();
					}
				}

				if (status_Shield == true)
				{
					status_ShieldCounter++;

					if (status_ShieldCounter > status_ShieldCounterLength)
					{
						status_Shield = false;
						status_ShieldCounter = 0;
					}
				}

				if (status_chilled == true)
				{
					status_chilledCounter++;

					// Chilled hits on counters 5, 10, 15 and so on, for 4–6 damage, or 4–10 when
					// amplified.
					if (status_chilledCounter % 5 == 0)
					{
						GameObject t = (GameObject)Instantiate(Spawn.Load("Effects/Status/Chilled Effect"), this.transform.position, Quaternion.identity);

						if (status_amplify == true)
						{
							takeDamageFromStatusEffect(Random.Range(4, 11));
						}
						else
						{
							takeDamageFromStatusEffect(Random.Range(4, 7));
						}
						
						inv.referenceAudioScript.PlaySFX("Chilled Damage", Vector3.zero, 0.5f);
					}

					if (status_chilledCounter > status_chilledCounterLength)
					{
						creatureAnimationRef.delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();

						status_chilled = false;
						status_chilledCounter = 0;
					}
				}

				if (status_blaze == true)
				{
					status_blazeCounter++;

					if (status_blazeCounter > status_blazeCounterLength)
					{
						status_blaze = false;
						status_blazeCounter = 0;
					}
				}

				if (status_dodge == true)
				{
					status_dodgeCounter++;

					if (status_dodgeCounter > status_dodgeCounterLength)
					{
						status_dodge = false;
						status_dodgeCounter = 0;
					}
				}

				if (status_stun == true)
				{
					status_stunCounter++;

					if (status_stunCounter > status_stunCounterLength)
					{
						status_stun = false;
						status_stunCounter = 0;

						inv.addPopUpToList("Stun", 0, true, creatureName + " " + inv.TRRef.T("is no longer Stunned."), true, 215);

						creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
						setAStarPathTarget();
					}
				}

				if (status_berserk == true)
				{
					status_berserkCounter++;

					if (status_berserkCounter > status_berserkCounterLength)
					{
						status_berserk = false;
						status_berserkCounter = 0;
					}
				}

				if (status_enlarge == true)
				{
					status_enlargeCounter++;

					if (status_enlargeCounter > status_enlargeCounterLength)
					{
						inv.addPopUpToList("Enlarge", 0, true, creatureName + " " + inv.TRRef.T("is back to Normal Size."), true, 215);

						// Same AI guard as Tiny, so an active glitched, zzz, petrified or stun
						// keeps control of the AI.
						if (status_glitched == false && status_zzz == false && status_petrified == false
							&& status_stun == false)
						{
							creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
						}

						TransitionScale[] ts = this.GetComponents<TransitionScale>();

						TransitionScale tsBack0 = ts[0];
						tsBack0.TransitionInConfig.Delay = 0f;
						tsBack0.Target = this.transform.gameObject;
						tsBack0.InConfig.StartScale = new Vector3(1, 0, 0);
						tsBack0.TransitionInConfig.Duration = 1.5f;

						// Same two-component tween as Tiny, except that the amplified curve is
						// chosen when y scale is at least 2.
						if (this.transform.localScale.y >= 2)
						{
							tsBack0.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromBig_Amplify;
						}
						else
						{
							tsBack0.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromBig;
						}

						tsBack0.TransitionIn();


						TransitionScale tsBack1 = ts[1];
						tsBack1.TransitionInConfig.Delay = 0f;
						tsBack1.Target = this.transform.GetChild(0).gameObject;
						tsBack1.InConfig.StartScale = new Vector3(0, 5, 0);
						tsBack1.TransitionInConfig.Duration = 1.5f;

						if (this.transform.localScale.y >= 2)
						{
							tsBack1.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromBig_Amplify;
						}
						else
						{
							tsBack1.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_GoNormalFromBig;
						}

						tsBack1.TransitionIn();

						status_enlarge = false;
						status_enlargeCounter = 0;
					}
				}

				if (status_taunt == true)
				{
					status_tauntCounter++;

					if (status_tauntCounter > status_tauntCounterLength)
					{
						status_taunt = false;
						status_tauntCounter = 0;
					}
				}

				// Ticked after every other effect, so all checks of status_amplify in this call
				// still see it active on its last tick.
				if (status_amplify == true)
				{
					status_amplifyCounter++;

					if (status_amplifyCounter > status_amplifyCounterLength)
					{
						status_amplify = false;
						status_amplifyCounter = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// Shared damage path for poison, burning and chilled. It applies the amount through takeDamage
	/// with false as the second argument and shows the damage number. It then gives 1 TP, or 11
	/// under godmode, clamped to tp_max, and re-plans the path.
	/// </summary>
	public void takeDamageFromStatusEffect(int specialAttackAmt = 0, bool isCrit = false)
    {
		takeDamage(specialAttackAmt, false);

		inv.AddDamageEffect(transform.gameObject, specialAttackAmt);

		tpChange(1);
		setAStarPathTarget();
	}
}
