/*
 * Handles a pet creature taking damage, changing energy and dropping manure, and declares its
 * creature types, ability name lists and tunable base stats. takeDamage runs an incoming amount
 * through status checks in a fixed order: wake from sleep, dodge roll, multipliers, zeroing, then
 * clamping. It then subtracts the amount from hp, and at or below zero either revives the pet
 * through a card bonus, kills it in hardcore mode, or knocks it out and sends it to a barn or
 * coop. ChanceToPoop and Poop are shared by both death paths. Each energy method ends by
 * refreshing the creature GUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using IngameDebugConsole;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using MoreMountains.Tools;
using MoreMountains.Feedbacks;
using Steamworks;

public partial class CreatureStats : MonoBehaviour {

	/// <summary>
	/// The sign of tempDamage matters: positive values lower hp, and negative values raise it.
	/// hitType only selects which damage-number effect is shown.
	/// </summary>
	public void takeDamage(int tempDamage, bool showHitNumberEffect = false, int hitType = 0) {
    	// These flags return before anything else runs, so a sleeping pet is not woken and no hit
    	// effect plays.
    	if (inv.godmode || inv.godmode2 || inv.SpiderBoss_GrabbedPet || inv.mountedPet) {
			return;
		}
		// Any hit wakes a sleeping pet, even one that then dodges, because the wake-up and AI
		// reset run before the dodge roll.
		if (status_zzz == true) {
			status_zzz = false;
			UpdateStatusEffect();
			inv.addPopUpToList("Zzz", 0, true, creatureName + " " + inv.TRRef.T("woke up.", true), true, 215);
			creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
			setAStarPathTarget();
		}
		// Random.Range(0,100) returns 0–99, so <=50 passes 51 of 100 values (51%) with amplify and
		// <=25 passes 26 (26%) without. A dodge shows effect type 6 and leaves hp untouched.
		if (status_dodge == true) {
			if (status_amplify == true) {
				if (UnityEngine.Random.Range(0,100) <= 50) {
					inv.addPopUpToList("Dodge", 0, true, creatureName + " " + inv.TRRef.T("dodged.", true), true, 215);
					inv.AddDamageEffect(this.gameObject, 0, 6);
					return;
				}
			} else {
				if (UnityEngine.Random.Range(0,100) <= 25) {
					inv.addPopUpToList("Dodge", 0, true, creatureName + " " + inv.TRRef.T("dodged.", true), true, 215);
					inv.AddDamageEffect(this.gameObject, 0, 6);
					return;
				}
			}
		}
		// Only zero or negative amounts are scaled; positive amounts pass through unchanged.
		// Example: -3 becomes -6, or -9 with amplify. The int cast truncates toward zero.
		if (status_weakness == true) {
			if (status_amplify == true) {
				if (tempDamage > 0) {
					
				} else {
					tempDamage = (int)(tempDamage*3f);
				}
			} else {
				if (tempDamage > 0) {
					
				} else {
					tempDamage = (int)(tempDamage*2f);
				}
			}
		}
		// Uses the same factors as weakness and stacks with it: -3 with both flags and no amplify
		// becomes -6 and then -12.
		if (status_berserk == true) {
			if (status_amplify == true) {
				if (tempDamage > 0) {
					
				} else {
					tempDamage = (int)(tempDamage*3f);
				}
			} else {
				if (tempDamage > 0) {
					
				} else {
					tempDamage = (int)(tempDamage*2f);
				}
			}
		}
		// Example: -3 * 1.5 = -4.5, which truncates to -4.
		if (status_tiny == true) {
			if (tempDamage > 0) {
				
			} else {
				tempDamage = (int)(tempDamage*1.5f);
			}
		} 
		// Runs after tiny, so the two stack. Example: -3 * 0.75 = -2.25, which truncates to -2.
		if (status_enlarge == true) {
			if (tempDamage > 0) {
				
			} else {
				tempDamage = (int)(tempDamage*0.75f);
			}
		}
		// Stoneskin and shield each replace any negative amount with 0 and keep positive amounts.
		if (status_stoneskin == true) {
			if (tempDamage >= 0) {
				
			} else {
				tempDamage = 0;
			}
		}
		if (status_Shield == true) {
			if (tempDamage >= 0) {
				
			} else {
				tempDamage = 0;
			}
		}
		// Runs after every multiplier, so it overrides them by clamping to -1..1: 7 becomes 1, -9
		// becomes -1, and 0 stays 0.
		if (status_petrified == true) {
			if (tempDamage <= -1) {
				tempDamage = -1;
			} else if (tempDamage >= 1) {
				tempDamage = 1;
			}
		}
		if (enemyHitEffectReference != null) {
			enemyHitEffectReference.ShowHitEffect();
		}

		// hitType 0 shows effect type 1 and hitType 1 shows type 3; any other value shows no
		// number. The shown number is the absolute value.
		if (showHitNumberEffect) {
			if (hitType == 0) {
				inv.AddDamageEffect(this.gameObject, Mathf.Abs(tempDamage), 1);
			} else if (hitType == 1) {
				inv.AddDamageEffect(this.gameObject, Mathf.Abs(tempDamage), 3);
			}
			
		}
		
		// hp has no upper clamp here, so a negative amount can push it past hp_max.
		hp -= tempDamage;
		if (hp <= 0) {
			// This return also skips UpdateCreatureGUI, leaving hp at or below zero on screen and
			// in state.
			if (inv.currentlyDoingIntro == true || followingNPC == true || inv.mountedPet) {
				return;
			}
			// Only the first bonus that is held is used, in this priority order, and each use adds
			// 1 to that card's quest value.
			if (inv.CardBonus_AutoRevive >= 1) {
				inv.AddToCardQuestValue("Auto Revive", 1, 0);
				restore(hp_max, energy_max, 0);
			}  else if (inv.CardBonus_ReviveAtFullHp >= 1) {
				inv.AddToCardQuestValue("Revive At Full Hp", 1, 0);
				restore(hp_max, 0, 0);
			} else if (inv.CardBonus_ReviveAtFullEnergy >= 1) {
				inv.AddToCardQuestValue("Revive At Full Energy", 1, 0);
				// Integer division: an hp_max of 10 restores 3 hp.
				restore(hp_max/3, energy_max, 0);
			} else {
				creatureAnimationRef.AlignRotation();
				RemovePetFromEnemiesAggroList();
				
				inv.CloseNameYourPetGUI();
				Destroy(referencePetGUISmall);
				Destroy(referencePetGUILarge);
				// Hardcore death is permanent: the pet's GUI is removed, drops are spawned 2 units
				// above it, a death message is queued, and a corpse replaces the object.
				if (inv.hardcoreMode) {
					inv.referenceAudioScript.PlaySFX("Monster Death", transform.position, 0.5f, 1f);
					if (CreatureType == CreatureTypes.Cow || CreatureType == CreatureTypes.Bull) {
						inv.spawnItemOnTerrainOnly("Fur", transform.position + new Vector3(0,2,0), true, 0.5f);
						inv.spawnItemOnTerrainOnly("Bone", transform.position + new Vector3(0,2,0), true, 0.5f);
					} else if (CreatureType == CreatureTypes.Chick) {
						inv.spawnItemOnTerrainOnly("Small Chicken Breast", transform.position + new Vector3(0,2,0), true, 0.5f);
						inv.spawnItemOnTerrainOnly("Bone", transform.position + new Vector3(0,2,0), true, 0.5f);
					} else if (CreatureType == CreatureTypes.Chicken) {
						inv.spawnItemOnTerrainOnly("Raw Chicken Wing", transform.position + new Vector3(0,2,0), true, 0.5f);
						inv.spawnItemOnTerrainOnly("Chicken Breast", transform.position + new Vector3(0,2,0), true, 0.5f);
						inv.spawnItemOnTerrainOnly("Bone", transform.position + new Vector3(0,2,0), true, 0.5f);
					} else if (CreatureType == CreatureTypes.Rooster) {
						inv.spawnItemOnTerrainOnly("Raw Chicken Wing", transform.position + new Vector3(0,2,0), true, 0.5f);
						inv.spawnItemOnTerrainOnly("Chicken Breast", transform.position + new Vector3(0,2,0), true, 0.5f);
						inv.spawnItemOnTerrainOnly("Small Feather", transform.position + new Vector3(0,2,0), true, 0.5f);
					} else if (CreatureType == CreatureTypes.Monster) {
						inv.spawnItemOnTerrainOnly("Slime", transform.position + new Vector3(0,2,0), true, 0.5f);
						inv.spawnItemOnTerrainOnly("Slime", transform.position + new Vector3(0,2,0), true, 0.5f);
					}
					// This flip and the one inside ChanceToPoop both need to pass, and hunger must
					// be full, so a fully fed pet poops 25% of the time here.
					if (UnityEngine.Random.Range(0,2) == 0) {
						ChanceToPoop();
					}
					// Hunger at or below zero selects the starvation message instead of the plain
					// death message.
					if (hunger <= 0) {
						inv.addPopUpToList3(this.gameObject,"BoughtChicken",1,true,inv.TRRef.T("Your pet", true) + " " + creatureName + " " + inv.TRRef.T("has starved to death.", true),true,215);
					} else {
						inv.addPopUpToList3(this.gameObject,"BoughtChicken",1,true,inv.TRRef.T("Your pet", true) + " " + creatureName + " " + inv.TRRef.T("has died.", true),true,215);
					}
					// The corpse is mirrored when rotateTo is 1 and parented under
					// toBeDestroyedReference. It shows sprite index 30 from this creature's sprite
					// array.
					GameObject deadPet = (GameObject)Instantiate(inv.deadPetPrefab,transform.position,Quaternion.identity);
					if (creatureAnimationRef.rotateTo == 1) {
						deadPet.transform.Rotate(0,180,0,Space.Self);
					}
					deadPet.transform.SetParent(inv.toBeDestroyedReference.transform);
					deadPet.transform.GetComponentInChildren<SpriteRenderer>().sprite = creatureAnimationRef.sprites[30];
					// Unity defers Destroy until the end of the frame, so UpdateCreatureGUI below
					// still runs on this object.
					Destroy(this.gameObject);
				} else if (hp <= 0) {
					inv.CloseNameYourPetGUI();
					Destroy(referencePetGUISmall);
					Destroy(referencePetGUILarge);
					// Range(0,8) gives 1 chance in 8, and with ChanceToPoop's own flip that makes
					// 1 in 16 for a fully fed pet.
					if (UnityEngine.Random.Range(0,8) == 0) {
						ChanceToPoop();
					}
					inv.referenceAudioScript.PlaySFX("Fatigued", transform.position, 0.5f, 1f);
					// Truncated products: an hp_max of 50 leaves 5 hp, and an energy_max of 50
					// leaves 5 energy.
					hp = (int)(hp_max*0.1f);
					energy = (int)(energy_max*0.1f);
					ChangeHappiness(-25, -1);
					// Cattle and horse types go to the barn. Every other type, including Dog, Cat,
					// Colt, Filly and Monster, goes to the coop.
					if (CreatureType == CreatureTypes.Bull || CreatureType == CreatureTypes.Cow || CreatureType == CreatureTypes.Calf || CreatureType == CreatureTypes.Horse || CreatureType == CreatureTypes.Mare || CreatureType == CreatureTypes.Stallion) {
						SendPetToBarnOnDeath();
					} else {
						SendPetToCoopOnDeath();	
					}
				}
			}
		}
		UpdateCreatureGUI();
	}

	/// <summary>
	/// Poops only when hunger is at or above hunger_max, and then only on a 50% roll.
	/// </summary>
	public void ChanceToPoop() {
		if (hunger >= hunger_max) {
			if (UnityEngine.Random.Range(0,2) == 0) {
				Poop();
			}
		}
	}

	/// <summary>
	/// Spawns the manure item for the creature type 2 units above the pet. Horse, Dog, Cat and
	/// Monster have no branch, so nothing happens for them.
	/// </summary>
	public void Poop() {
		if (CreatureType == CreatureTypes.Chicken || CreatureType == CreatureTypes.Rooster) {
			inv.spawnItemOnTerrainOnly("Chicken Manure", transform.position + new Vector3(0,2,0), true, 0.5f);
		} else if (CreatureType == CreatureTypes.Chick) {
			inv.spawnItemOnTerrainOnly("Chick Manure", transform.position + new Vector3(0,2,0), true, 0.5f);
		} else if (CreatureType == CreatureTypes.Cow || CreatureType == CreatureTypes.Bull) {
			inv.spawnItemOnTerrainOnly("Cow Manure", transform.position + new Vector3(0,2,0), true, 0.5f);
			// Range(0,4) returns 0–3, so exactly one of the four sounds plays.
			int randomNumber = UnityEngine.Random.Range(0,4);
			if (randomNumber == 0) {
				inv.referenceAudioScript.PlaySFX("Cow Poop", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 1) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 2", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 2) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 3", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 3) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 4", new Vector3(), 0.5f, 1f);
			}
		} else if (CreatureType == CreatureTypes.Calf) {
			inv.spawnItemOnTerrainOnly("Calf Manure", transform.position + new Vector3(0,2,0), true, 0.5f);
			int randomNumber = UnityEngine.Random.Range(0,4);
			if (randomNumber == 0) {
				inv.referenceAudioScript.PlaySFX("Cow Poop", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 1) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 2", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 2) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 3", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 3) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 4", new Vector3(), 0.5f, 1f);
			}
		} else if (CreatureType == CreatureTypes.Stallion || CreatureType == CreatureTypes.Mare) {
			inv.spawnItemOnTerrainOnly("Horse Manure", transform.position + new Vector3(0,2,0), true, 0.5f);
			int randomNumber = UnityEngine.Random.Range(0,4);
			if (randomNumber == 0) {
				inv.referenceAudioScript.PlaySFX("Cow Poop", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 1) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 2", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 2) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 3", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 3) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 4", new Vector3(), 0.5f, 1f);
			}
		} else if (CreatureType == CreatureTypes.Colt || CreatureType == CreatureTypes.Filly) {
			inv.spawnItemOnTerrainOnly("Horse Manure", transform.position + new Vector3(0,2,0), true, 0.5f);
			int randomNumber = UnityEngine.Random.Range(0,4);
			if (randomNumber == 0) {
				inv.referenceAudioScript.PlaySFX("Cow Poop", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 1) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 2", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 2) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 3", new Vector3(), 0.5f, 1f);
			} else if (randomNumber == 3) {
				inv.referenceAudioScript.PlaySFX("Cow Poop 4", new Vector3(), 0.5f, 1f);
			}
		}
	}

	/// <summary>
	/// Adds tempDamage-style signed energy: negative amounts spend energy and positive amounts
	/// restore it. The result is clamped to 0..energy_max.
	/// </summary>
	public void changeEnergy(int tempEnergy) {
		// With this card, every change is skipped, including gains, and a popup is shown on each
		// call.
		if (inv.CardBonus_PetHasInfiniteInteractionEnergy >= 1) {
			inv.addPopUpToList("Card Pack", 1, true, "Pet Has Infinite Interaction Energy.", true, 215);
			return;
		}
		
		if (tempEnergy < 0 && inv.playerSkill_KickingEndurance > 0) { // Attack, use energy
			// The chance to spend nothing is skill*2 percent. At skill 10, values 0–19 of 0–99
			// pass, so 20% of spends are free.
			if (UnityEngine.Random.Range(0,100) < (inv.playerSkill_KickingEndurance*2)) {
				tempEnergy = 0;
			}
			
		}
		
		energy += tempEnergy;
		if (energy >= energy_max) { // limit energy to its limit
			energy = energy_max;
		}
		if (energy <= 0) {
			energy = 0;
		}

		UpdateCreatureGUI();
	}

	// Note that calling this method twice in the same update addes the energy twice.
	public void changeEnergy_Racing(int tempEnergy){
		// Only the upper bound is clamped, so a negative amount can leave energy below zero.
		// Neither the card bonus nor the kicking skill applies here.
		energy += tempEnergy;
		if (energy >= energy_max){ // limit energy to its limit
			energy = energy_max;
		}
		UpdateCreatureGUI();
	}
	
	/// <summary>
	/// Re-applies the 0..energy_max bounds to energy without changing it otherwise, then refreshes
	/// the GUI.
	/// </summary>
	public void changeEnergyToLimits() {
		if (energy >= energy_max) { // limit energy to its limit
			energy = energy_max;
		}
		if (energy <= 0) {
			energy = 0;
		}
		UpdateCreatureGUI();
	}

	private void Sweat() {
		// The sweat effect is placed with random jitter of ±0.1 on x, 0.5–0.6 above the pet on y,
		// and -0.3 on z.
		Instantiate(inv.sweatingEffectPrefab, transform.position + new Vector3(UnityEngine.Random.Range(-0.1f,0.1f), 0.5f + UnityEngine.Random.Range(0f,0.1f), -0.3f), Quaternion.identity);
	}

	public bool CheckIfPetCanDoAction() {
		// Sleep, petrify, glitch and stun each block actions on their own.
		if (status_zzz || status_petrified || status_glitched || status_stun) {
			return false;
		}
		return true;
	}

    // ListOfStats

    public enum CreatureTypes
	{
		/// <summary>
		/// Members take their numeric values from their order, Chicken = 0 through Monster = 13, so
		/// inserting a member shifts every later value.
		/// </summary>
		Chicken,
		Rooster,
		Chick,
		Cow,
		Bull,
		Calf,
		Horse,
		Dog,
		Cat,
		Stallion,
		Mare,
		Colt,
		Filly,
		Monster
	}
	/// <summary>
	/// Combines the chicken and cow lists: it holds every entry of both.
	/// </summary>
	public List<string> ListOf_PetSpecialAttackAbility_Name = new List<string>
		{"Healing Aura", 
		"Shock Wave", 
		"Tornado", 
		"Lightning Strike", 
		"Item Assist", 
		"Web Attack",
		"Toxic Strike",
		"Inky Strike",
		"Rocket Claw",
		"Walking Slime Bomb",
		"Slime Rocket",
		"Fat Chicken",
		"Fire Wall",
		"Fat Cow",
		"Charging Slime Cow"};
	/// <summary>
	/// The same as the full list without Fat Cow and Charging Slime Cow.
	/// </summary>
	public List<string> ListOf_PetSpecialAttackAbility_Name_Chicken = new List<string>
		{"Healing Aura", 
		"Shock Wave", 
		"Tornado", 
		"Lightning Strike", 
		"Item Assist", 
		"Web Attack",
		"Toxic Strike",
		"Inky Strike",
		"Rocket Claw",
		"Walking Slime Bomb",
		"Slime Rocket",
		"Fat Chicken",
		"Fire Wall"};
	/// <summary>
	/// The same as the full list without Fat Chicken.
	/// </summary>
	public List<string> ListOf_PetSpecialAttackAbility_Name_Cow = new List<string>
		{"Healing Aura", 
		"Shock Wave", 
		"Tornado", 
		"Lightning Strike", 
		"Item Assist", 
		"Web Attack",
		"Toxic Strike",
		"Inky Strike",
		"Rocket Claw",
		"Walking Slime Bomb",
		"Slime Rocket",
		"Fire Wall",
		"Fat Cow",
		"Charging Slime Cow"};
	
	public List<string> ListOf_BuffAbility_Name = new List<string>
		{"Blaze",
		"Dodge",
		"Berserk",
		"Enlarge",
		"Taunt",
		"Regen",
		"Haste",
		"Stoneskin",
		"Magic Shield",
		"Attack Bonus",
		"Prickly",
		"Shield",
		"Amplify",
		"Enlarge"};
	/// <summary>
	/// Several of these names match status flags read in takeDamage: Weakness, Zzz, Tiny and
	/// Petrified.
	/// </summary>
	public List<string> ListOf_BuffAbility_Name_Enemy = new List<string>
		{"Poisoned",
		"Slowed",
		"Weakness",
		"Blinded",
		"Zzz",
		"Silenced",
		"Burning",
		"Tiny",
		"Glitched",
		"Confused",
		"Petrified",
		"Chilled"
		};

	public string BuffAbility_Name = "";
	public string DebuffAbility_Name_Enemy = "";
	public string PetSpecialAttackAbility_Name = "";
	public int skillSkillLevelToUnlockBuffAbility = 3;
	public int powerSkillLevelToUnlockBuffAbility_Enemy = 3;
	public int powerSkillLevelToUnlockPetSpecialAttackAbility = 5;
	public int skillSkillLevelToUnlockPetSpecialAttackAbility = 5;
	public int bondSkillLevelToMount = 3;

	/// <summary>
	/// Each of these defaults is a per-skill tick threshold of 5, except racing rank at 1.
	/// </summary>
	public int powerSkillTickToExpUp = 5;
	public int speedSkillTickToExpUp = 5;
	public int skillSkillTickToExpUp = 5;
	public int bondSkillTickToExpUp = 5;
	public int racingRankSkillTickToExpUp = 1;

	public string favoriteFood1 = "";
	public string favoriteFood2 = "";
	public string dislikedFood1 = "";
	public string dislikedFood2 = "";

	public int lengthOfPregnancy = 3;

	public float isSickMaxHPMultiplier = 0.75f;
	public float isSickMaxEnergyMultiplier = 0.3f;


	/// <summary>
	/// Colour channels are in 0..1, and all three at 1 gives white.
	/// </summary>
	public float genetics_head_patternColorR = 1f;
	public float genetics_head_patternColorG = 1f;
	public float genetics_head_patternColorB = 1f;

	public float genetics_body_patternColorR = 1f;
	public float genetics_body_patternColorG = 1f;
	public float genetics_body_patternColorB = 1f;


	public float geneticBodyColorR = 1f;
	public float geneticBodyColorG = 1f;
	public float geneticBodyColorB = 1f;

	/// <summary>
	/// The baby_ fields repeat the parent colour groups, plus horse mane and mouth.
	/// </summary>
	public float baby_genetics_head_patternColorR = 1f;
	public float baby_genetics_head_patternColorG = 1f;
	public float baby_genetics_head_patternColorB = 1f;

	public float baby_genetics_body_patternColorR = 1f;
	public float baby_genetics_body_patternColorG = 1f;
	public float baby_genetics_body_patternColorB = 1f;


	public float baby_geneticBodyColorR = 1f;
	public float baby_geneticBodyColorG = 1f;
	public float baby_geneticBodyColorB = 1f;

	public float baby_geneticHorseManeColorR = 1f;
	public float baby_geneticHorseManeColorG = 1f;
	public float baby_geneticHorseManeColorB = 1f;

	public float baby_geneticHorseMouthColorR = 1f;
	public float baby_geneticHorseMouthColorG = 1f;
	public float baby_geneticHorseMouthColorB = 1f;


	public float chickenBeakColorR = 1f;
	public float chickenBeakColorG = 1f;
	public float chickenBeakColorB = 1f;

	public float chickenHeadColorR = 1f;
	public float chickenHeadColorG = 1f;
	public float chickenHeadColorB = 1f;

	public float chickenBodyColorR = 1f;
	public float chickenBodyColorG = 1f;
	public float chickenBodyColorB = 1f;

	public float chickenFeetColorR = 1f;
	public float chickenFeetColorG = 1f;
	public float chickenFeetColorB = 1f;

	public float horseManeColorR = 1f;
	public float horseManeColorG = 1f;
	public float horseManeColorB = 1f;

	public float horseMouthColorR = 1f;
	public float horseMouthColorG = 1f;
	public float horseMouthColorB = 1f;

	public string nameOfNPCToFollow = "";

	public float miningDistance = 3f;
	public float combatDistance = 3.5f;

	public int timeBetweenAttacks = 35;
	public int timeBetweenAttacks_WithEnergy = 35;
	public int timeBetweenAttacks_NoEnergy = 70;
	public float endReachedDistance = 1f;

	public string creatureName = "";
	public string gender = "Female";
	/// <summary>
	/// takeDamage subtracts from hp and reads hp_max for revives. A revive at full energy gives
	/// hp_max/3, which is 1 with these defaults.
	/// </summary>
	public int hp = 4;
	public int hp_max = 4;
	public int energy = 50;
	public int energy_max = 50;
	/// <summary>
	/// ChanceToPoop compares hunger with hunger_max, and the hardcore death message checks for
	/// hunger at or below zero.
	/// </summary>
	public int hunger = 3;
	public int hunger_max = 3;
	public int happiness = 75;
	public int happiness_max = 100;
	public int expToLevel = 150;
	public bool playerOwnsPet = true;

	public int pickaxeSkillLevel = 1;
	public int axeSkillLevel = 1;

	public int interactionTargetType = -1;
	// -1 = not setup
	// 0 = general motion
	// 1 = combat
	// 2 = same target
	// 3 = running to cart
	// 4 = mining

	public int level = 1;
	public int attack = 1;

	/// <summary>
	/// Defaults to 10.
	/// </summary>
	public int miningExpToNextLevel = 10;

	public float movementSpeed = 1f;
	public float size = 0.25f;


	public string nutUsed = "";

	public bool aggroLinks = true;
	public bool aggressive = true; // bool aggro, charges at player if in aggro area
	public float aggroLinkRange = 1.8f;
	public float aggroRange = 1.2f;
	public int timeToLoseAggro = 100;
	public bool tamedFightsBack = true;
	public int criticalHitMultiplier = 1;

	public bool regen = true;
	public bool regenEnergy = true;
	public int regenDelay = 200;
	public int regenEnergyDelay = 200;
	public int loseEnergyDelay = 2;
	public int feedDelay = 50;
	public int timeBetweenMining = 35;
	public int attackDelayCounter = 100;

	public bool facingRight = true;

	public int canBuyCost = 500;

	public int dateOfBirthDay = 1;

	public int tp_max = 300;


	public int status_poisonedCounterLength = 30; // 30 seconds For enemies, 30 seconds for player creatures to poison counter
	public int status_slowedCounterLength = 30; // 30 seconds
	public int status_weaknessCounterLength = 30; // 30 seconds
	public int status_regenCounterLength = 30; // 30 seconds
	public int status_seekingloveCounterLength = 30; // 30 seconds
	public int status_blindedCounterLength = 30; // 30 seconds
	public int status_hasteCounterLength = 30; // 30 seconds
	public int status_zzzCounterLength = 30; // 30 seconds
	public int status_silencedCounterLength = 30; // 30 seconds
	public int status_stoneskinCounterLength = 30; // 30 seconds
	public int status_expbonusCounterLength = 30; // 30 seconds
	public int status_magicShieldCounterLength = 30; // 30 seconds
	public int status_burningCounterLength = 30; // 30 seconds
	public int status_attackbonusCounterLength = 30; // 30 seconds
	public int status_pricklyCounterLength = 30; // 30 seconds
	public int status_hungryCounterLength = 30; // 30 seconds
	public int status_tinyCounterLength = 30; // 30 seconds
	public int status_glitchedCounterLength = 30; // 30 seconds
	public int status_confusedCounterLength = 30; // 30 seconds
	public int status_petrifiedCounterLength = 30; // 30 seconds
	public int status_ShieldCounterLength = 30; // 30 seconds
	public int status_pregnantCounterLength = 30; // 30 seconds
	public int status_chilledCounterLength = 30; // 30 seconds
	public int status_sickCounterLength = 30; // 30 seconds
	public int status_blazeCounterLength = 30; // 30 seconds
	public int status_dodgeCounterLength = 30; // 30 seconds
	public int status_stunCounterLength = 15; // 15 seconds
	public int status_berserkCounterLength = 25; // 25 seconds
	public int status_enlargeCounterLength = 30; // 30 seconds
	public int status_tauntCounterLength = 20; // 20 seconds
	public int status_amplifyCounterLength = 25; // 25 seconds

	public int chanceToCriticalHitPercent = 5;

	public float baseMovementSpeed = 5.2f;
}
