/*
 * Resolves the player's melee hits on enemies and NPCs, mining and woodcutting clicks with their
 * sound effects, HSL-to-RGB color conversion, and a crafting tooltip display. Combat methods act
 * on savedInteractionGameObject_Combat and mining methods on savedInteractionGameObject and
 * savedInteractionV3, so those fields must be set before the calls. Damage starts from
 * playerStatsReference.attack plus a random roll, then status flags on the player stats change,
 * redirect or cancel the hit. The tooltip method resets the shared crafting fields before it
 * writes the text children of craftingInformationTextReference.
 */
using System;
using MoreMountains.Tools;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour {

	private string hoveredCraftingName;

	private GameObject refToChild;

	public string craftingReq1Name;

	public int craftingReq1Amt;

	public string craftingReq2Name;

	public int craftingReq2Amt;

	public string craftingReq3Name;

	public int craftingReq3Amt;

	public bool youHaveMaterialToCraft;

	public int amtMat1Found;

	public int amtMat2Found;

	public int amtMat3Found;

	public int amtMat1Used;

	public int amtMat2Used;

	public int amtMat3Used;


	/// <summary>
	/// Its children 0 to 4 are used as separate text lines of the crafting tooltip, looked up by
	/// index.
	/// </summary>
	public GameObject craftingInformationTextReference;

	/// <summary>
	/// When set, enemy hits get a flat 50 extra damage before the minimum-1 clamp.
	/// </summary>
	public bool godmode2;

	/// <summary>
	/// Only its first child is read, as the pet that a confused player may hit by mistake.
	/// </summary>
	public GameObject petsReference;



	public playerStats playerStatsReference;

	public CharAnimation playerAnimationReference;

	public Vector3 tempV3;

	public GameObject miningSparkleClickEffectPrefab;

	public GameObject miningParticleEffectPrefab;

	/// <summary>
	/// World point of the last mining click; the sparkle and particle prefabs spawn here.
	/// </summary>
	public Vector3 savedInteractionV3;

	public GameObject savedInteractionGameObject;

	/// <summary>
	/// Current melee target; the combat methods do nothing or return -1 while it is null.
	/// </summary>
	public GameObject savedInteractionGameObject_Combat;

	/// <summary>
	/// Blind rolls are Random.Range(0, 2), which gives 0 or 1, so a blinded player misses half the
	/// time and shows a type 6 damage effect. A prickly target first deals up to three 1-point hits
	/// to the player, rechecking the target each time, and the attack stops if the target is gone.
	/// </summary>
	private void PlayerHitEnemy_DoDamage(int type = 0) {
		if (savedInteractionGameObject_Combat != null) {
			if (playerStatsReference.status_blinded && UnityEngine.Random.Range(0, 2) == 0) {
				AddDamageEffect(savedInteractionGameObject_Combat, 0, 6);
				referenceAudioScript.PlaySFX("Squid Attacking Miss", savedInteractionGameObject_Combat.transform.position);
			} else {
				if (savedInteractionGameObject_Combat.GetComponent<enemyStats>().status_prickly) {
					if (savedInteractionGameObject_Combat != null) {
						DoPricklyDamage(base.gameObject);
					}
					if (savedInteractionGameObject_Combat != null) {
						DoPricklyDamage(base.gameObject);
					}
					if (savedInteractionGameObject_Combat != null) {
						DoPricklyDamage(base.gameObject);
					}
					if (savedInteractionGameObject_Combat == null) {
						return;
					}
				}
				int damage = 0;
				// The integer upper bound is exclusive, so with combatSkillLevel 0 the roll is
				// -1..1 and with level 2 it is -1..3; attack 10 with roll 3 gives 13, and the
				// attack bonus doubles that to 26.
				damage = playerStatsReference.attack + UnityEngine.Random.Range(-1, 2 + combatSkillLevel);
				if (playerStatsReference.status_attackbonus) {
					damage *= 2;
				}
				// Confusion rolls 0 to 2: 0 hits the first pet if it is closer than 4 units, 1
				// hits the player, 2 attacks as normal; a roll of 0 with no pet in range also
				// falls through to a normal attack.
				if (playerStatsReference.status_confused) {
					int confusionRoll = UnityEngine.Random.Range(0, 3);
					if (confusionRoll == 0) {
						if (petsReference.transform.childCount > 0) {
							CreatureStats pet = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
							float petDistance = Vector3.Distance(pet.transform.position, playerReference.transform.position);
							float attackRange = 3f;
							if (petDistance < attackRange + 1f) {
								// Flipping rotateTo between 0 and 1 turns the player sprite
								// around, so the stray hit looks aimed the other way.
								if (playerAnimationReference.rotateTo == 0) {
									playerAnimationReference.rotateTo = 1;
									playerAnimationReference.doRotate = true;
								} else {
									playerAnimationReference.rotateTo = 0;
									playerAnimationReference.doRotate = true;
								}
								referenceAudioScript.PlaySFX("Cow Kicks Slime");
								addPopUpToList("Confused", 1, specialCase: true, TRRef.T("You attacked") + " " + pet.creatureName + TRRef.T("."));
								// The pet and self hits use the damage as rolled so far, before
								// the size, critical, godmode and minimum-1 steps below.
								pet.takeDamageFromStatusEffect(damage, isCrit: false);
								return;
							}
						}
					} else if (confusionRoll == 1) {
						if (playerAnimationReference.rotateTo == 0) {
							playerAnimationReference.rotateTo = 1;
							playerAnimationReference.doRotate = true;
						} else {
							playerAnimationReference.rotateTo = 0;
							playerAnimationReference.doRotate = true;
						}
						referenceAudioScript.PlaySFX("Cow Kicks Slime");
						addPopUpToList("Confused", 1, specialCase: true, "You attacked yourself.");
						playerStatsReference.gainHP(-damage);
						return;
					}
				}
				// Tiny and enlarge both truncate to int and both apply if both flags are set: 13
				// becomes 6, then 9.
				if (playerStatsReference.status_tiny) {
					damage = (int)((float)damage * 0.5f);
				}
				if (playerStatsReference.status_enlarge) {
					damage = (int)((float)damage * 1.5f);
				}
				bool wasCriticalHit = false;
				// Range(0, 100) <= 15 covers 16 of 100 values, so tiny players crit 16% of the
				// time for x3.5 (6 becomes 21); otherwise 6 of 100 values give a x2 crit.
				if (playerStatsReference.status_tiny) {
					if (UnityEngine.Random.Range(0, 100) <= 15) {
						damage = (int)((float)damage * 3.5f);
						wasCriticalHit = true;
					}
				} else if (UnityEngine.Random.Range(0, 100) <= 5) {
					damage *= 2;
					wasCriticalHit = true;
				}
				if (godmode2) {
					damage += 50;
				}
				if (damage < 1) {
					damage = 1;
				}
				// Type 1 is a forced critical that adds 25 to 35 on top of the clamped damage.
				if (type != 0 && type == 1) {
					wasCriticalHit = true;
					damage = UnityEngine.Random.Range(25, 36) + damage;
				}
				savedInteractionGameObject_Combat.GetComponent<enemyStats>().takeDamageFromPlayer(playerReference, damage, wasCriticalHit);
			}
		}
	}

	/// <summary>
	/// Same roll as the enemy hit but without the skill bonus, enlarge, tiny crit bonus, godmode or
	/// prickly checks, and it shows the damage effect and sound itself instead of applying damage.
	/// It returns the damage, or -1 when there is no target, the blind roll misses, or confusion
	/// turns the hit on the player.
	/// </summary>
	public int PlayerHitNPC_ReturnDamageAmt(int type = 0) {
		if (savedInteractionGameObject_Combat != null) {
			if (playerStatsReference.status_blinded && UnityEngine.Random.Range(0, 2) == 0) {
				AddDamageEffect(savedInteractionGameObject_Combat, 0, 6);
				referenceAudioScript.PlaySFX("Squid Attacking Miss", savedInteractionGameObject_Combat.transform.position);
				return -1;
			}
			int damage = 0;
			damage = playerStatsReference.attack + UnityEngine.Random.Range(-1, 2);
			if (playerStatsReference.status_attackbonus) {
				damage *= 2;
			}
			// Here the tiny halving runs before the confusion check, so a self-hit already uses
			// the halved amount.
			if (playerStatsReference.status_tiny) {
				damage = (int)((float)damage * 0.5f);
			}
			if (playerStatsReference.status_confused) {
				int confusionRoll = UnityEngine.Random.Range(0, 3);
				// Only a roll of 1, one chance in three, turns the hit on the player; 0 and 2 both
				// attack normally, as there is no pet branch here.
				if (confusionRoll != 0 && confusionRoll == 1) {
					if (playerAnimationReference.rotateTo == 0) {
						playerAnimationReference.rotateTo = 1;
						playerAnimationReference.doRotate = true;
					} else {
						playerAnimationReference.rotateTo = 0;
						playerAnimationReference.doRotate = true;
					}
					referenceAudioScript.PlaySFX("Cow Kicks Slime");
					addPopUpToList("Confused", 1, specialCase: true, "You attacked yourself.");
					playerStatsReference.gainHP(-damage);
					return -1;
				}
			}
			bool wasCriticalHit = false;
			if (UnityEngine.Random.Range(0, 100) <= 5) {
				damage *= 2;
				wasCriticalHit = true;
			}
			if (damage < 1) {
				damage = 1;
			}
			if (type != 0 && type == 1) {
				wasCriticalHit = true;
				damage = UnityEngine.Random.Range(25, 36) + damage;
			}
			// Effect type 2 marks a critical and 0 a normal hit, each with its own sound.
			if (wasCriticalHit) {
				AddDamageEffect(savedInteractionGameObject_Combat, damage, 2);
				referenceAudioScript.PlaySFX("Critical Hit");
			} else {
				AddDamageEffect(savedInteractionGameObject_Combat, damage, 0);
				referenceAudioScript.PlaySFX("Cow Kicks Slime");
			}
			return damage;
		}
		return -1;
	}

	/// <summary>
	/// Checks CreatureStats, then enemyStats, then playerStats, and the first one found takes 1
	/// point of status damage; an object with none of them is left untouched apart from the sound.
	/// </summary>
	public void DoPricklyDamage(GameObject tGameObject) {
		UnityEngine.Random.Range(1, 2);
		referenceAudioScript.PlaySFX("Prickly Damage");
		if (tGameObject.GetComponent<CreatureStats>() != null) {
			tGameObject.GetComponent<CreatureStats>().takeDamageFromStatusEffect(1, isCrit: false);
			_ = (GameObject)UnityEngine.Object.Instantiate(Spawn.Load("Effects/Status/Prickly Effect"), tGameObject.GetComponent<CreatureStats>().enemyTarget.transform.position, Quaternion.identity);
		} else if (tGameObject.GetComponent<enemyStats>() != null) {
			tGameObject.GetComponent<enemyStats>().takeDamageFromStatusEffect(1, isCrit: false);
			_ = (GameObject)UnityEngine.Object.Instantiate(Spawn.Load("Effects/Status/Prickly Effect"), tGameObject.GetComponent<enemyStats>().aggroTarget.transform.position, Quaternion.identity);
		} else if (tGameObject.GetComponent<playerStats>() != null) {
			// For the player, the effect spawns at the current combat target's position.
			tGameObject.GetComponent<playerStats>().takeDamageFromStatusEffect(1, isCrit: false);
			_ = (GameObject)UnityEngine.Object.Instantiate(Spawn.Load("Effects/Status/Prickly Effect"), savedInteractionGameObject_Combat.transform.position, Quaternion.identity);
		}
	}

	/// <summary>
	/// Plays rumble and sparkle, classifies the clicked object, then routes the hit. Classes are
	/// checked in order: 0 for an InteractableRock in its children, 16 when the parent is named
	/// "Sparkling Bonus Wall Rock", 5 when the parent has ClickOnBonusOnRock, 1 for a
	/// DestructableFixture; anything else keeps 0. The later checks read transform.parent, so a
	/// target without an InteractableRock needs a parent.
	/// </summary>
	public void PlayerClickedOnRock(int hitAmt = 1, bool tempHitCriticalHit = false, bool wasSpecial = false) {
		if (savedInteractionGameObject != null) {
			if (wasSpecial) {
				RumbleManager.inst.DoMeduimRumble(0.15f);
			} else {
				RumbleManager.inst.DoLightRumble(0.1f);
			}
			UnityEngine.Object.Instantiate(miningSparkleClickEffectPrefab, savedInteractionV3, Quaternion.identity);
			int hitTargetType = 0;
			if (savedInteractionGameObject.transform.GetComponentInChildren<InteractableRock>() != null) {
				hitTargetType = 0;
				UnityEngine.Object.Instantiate(miningParticleEffectPrefab, savedInteractionV3, Quaternion.identity);
				UnityEngine.Object.Instantiate(miningParticleEffectPrefab, savedInteractionV3, Quaternion.identity);
			} else if (savedInteractionGameObject.transform.parent.name.Equals("Sparkling Bonus Wall Rock")) {
				hitTargetType = 16;
			} else if (savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>() != null) {
				hitTargetType = 5;
			} else if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
				hitTargetType = 1;
			}
			// Every class except the sparkling wall bonus gives 1 experience and tool points, even
			// when the level gate below later blocks the hit.
			if (hitTargetType != 16) {
				PlayerGainExp(1);
				IncreaseToolTP();
			}
			if (hitTargetType != 0) {
				if (hitTargetType == 1) {
					if (savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>() != null) {
						savedInteractionGameObject.transform.GetComponentInChildren<DestructableFixture>().Destroy();
					}
				} else if (hitTargetType == 5) {
					if (savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>() != null) {
						savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>().clickedOnBonus(wasSpecial);
					} else if (savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableRock>() != null) {
						savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableRock>().positionOfLastObjectThatHit = playerReference.transform.position;
						savedInteractionGameObject.transform.parent.parent.GetComponentInChildren<InteractableRock>().clickedOn(hitAmt, "", 0, tempHitCriticalHit);
					}
				} else if (hitTargetType == 16 && savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>() != null) {
					savedInteractionGameObject.transform.parent.GetComponent<ClickOnBonusOnRock>().clickedOnBonus(wasSpecial);
				}
			} else {
				// A special hit raises the visibility of bonus spots on every child from index 1
				// up, skipping child 0.
				if (wasSpecial && savedInteractionGameObject.transform.childCount > 1) {
					for (int i = 1; i < savedInteractionGameObject.transform.childCount; i++) {
						if (savedInteractionGameObject.transform.GetChild(i) != null && savedInteractionGameObject.transform.GetChild(i).GetComponentInChildren<ClickOnBonusOnRock>() != null) {
							savedInteractionGameObject.transform.GetChild(i).GetComponentInChildren<ClickOnBonusOnRock>().increaseVisibility(0.69f);
						}
					}
				}
				if (savedInteractionGameObject.transform.name.Contains("Bonus") && savedInteractionGameObject.transform.GetComponent<ClickOnBonusOnRock>() != null) {
					savedInteractionGameObject.transform.GetComponent<ClickOnBonusOnRock>().clickedOnBonus(special: false);
				}
				// Mining level 1 or lower cannot damage rocks whose parent name contains "T2";
				// PlayerClickedOnRockSFX uses the same test to play the denied sound.
				if ((playerStatsReference.playerMiningLevel <= 1 && savedInteractionGameObject.transform.parent.name.Contains("T2")) || !(savedInteractionGameObject.transform.GetComponentInChildren<InteractableRock>() != null)) {
					return;
				}
				// The rock gets the player's position as the source of the hit before clickedOn
				// runs.
				savedInteractionGameObject.transform.GetComponentInChildren<InteractableRock>().positionOfLastObjectThatHit = playerReference.transform.position;
				savedInteractionGameObject.transform.GetComponentInChildren<InteractableRock>().clickedOn(hitAmt, "", 0, tempHitCriticalHit);
			}
		}
	}

	/// <summary>
	/// Only picks a sound; bonus names take precedence over the level gate, which mirrors the T2
	/// test used for rocks but with the logging level.
	/// </summary>
	public void PlayerClickedOnTreeSFX() {
		if (savedInteractionGameObject != null) {
			if (savedInteractionGameObject.transform.name.Contains("Bonus")) {
				referenceAudioScript.PlaySFX("Axe Bonus");
			} else if (playerStatsReference.playerLoggingLevel <= 1 && savedInteractionGameObject.transform.parent.name.Contains("T2")) {
				referenceAudioScript.PlaySFX("Axe Denied");
			} else {
				referenceAudioScript.PlaySFX("Axe");
			}
		}
	}

	public void PlayerClickedOnRockSFX() {
		if (savedInteractionGameObject != null) {
			if (savedInteractionGameObject.transform.name.Contains("Bonus")) {
				// Bonus sounds depend on the parent's ItemData name, but a parent named "Slime"
				// wins first and plays a slime variant at pitch 1.2 to 1.3.
				string itemName = savedInteractionGameObject.transform.parent.GetComponent<ItemData>().itemName;
				if (savedInteractionGameObject.transform.parent.name.Contains("Slime")) {
					PlaySFX_PickaxeSlimeRock(UnityEngine.Random.Range(1.2f, 1.3f), 0.1f);
				} else if (itemName.Contains("Stone")) {
					referenceAudioScript.PlaySFX("Pickaxe Bonus Rock 1");
				} else if (itemName.Contains("Ore")) {
					// Ore bonuses play the gem sound at half volume and double pitch instead of
					// its default settings.
					referenceAudioScript.PlaySFX("Pickaxe Bonus Gem 1", Vector3.zero, 0.5f, 2f);
				} else {
					referenceAudioScript.PlaySFX("Pickaxe Bonus Gem 1");
				}
			} else if (playerStatsReference.playerMiningLevel <= 1 && savedInteractionGameObject.transform.parent.name.Contains("T2")) {
				referenceAudioScript.PlaySFX("Pickaxe Denied", savedInteractionGameObject.transform.parent.transform.position);
			} else if (savedInteractionGameObject.transform.parent.name.Contains("Slime")) {
				PlaySFX_PickaxeSlimeRock();
			} else if (savedInteractionGameObject.transform.parent.name.Contains("Ice")) {
				referenceAudioScript.PlaySFX("Ice Pickaxe", savedInteractionGameObject.transform.parent.transform.position);
			} else {
				referenceAudioScript.PlaySFX("Pickaxe", savedInteractionGameObject.transform.parent.transform.position);
			}
		}
	}

	/// <summary>
	/// Range(0, 4) returns 0 to 3, so each of the four clip variants is equally likely and one
	/// always plays.
	/// </summary>
	public void PlaySFX_PickaxeSlimeRock(float tempPitch = 1f, float tempVolume = 0.1f) {
		int soundIndex = UnityEngine.Random.Range(0, 4);
		if (soundIndex == 0) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 1", Vector3.zero, tempVolume, tempPitch);
		} else if (soundIndex == 1) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 2", Vector3.zero, tempVolume, tempPitch);
		} else if (soundIndex == 2) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 3", Vector3.zero, tempVolume, tempPitch);
		} else if (soundIndex == 3) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 4", Vector3.zero, tempVolume, tempPitch);
		}
	}

	/// <summary>
	/// Positional counterpart of PlaySFX_PickaxeSlimeRock, playing the 3D clips at the given point.
	/// </summary>
	public void PlaySFX_PickaxeSlimeRock_Pet(Vector3 tempV3, float tempPitch = 1f, float tempVolume = 0.1f) {
		int soundIndex = UnityEngine.Random.Range(0, 4);
		if (soundIndex == 0) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 3D 1", tempV3, tempVolume, tempPitch);
		} else if (soundIndex == 1) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 3D 2", tempV3, tempVolume, tempPitch);
		} else if (soundIndex == 2) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 3D 3", tempV3, tempVolume, tempPitch);
		} else if (soundIndex == 3) {
			referenceAudioScript.PlaySFX("Pickaxe Slime Rock 3D 4", tempV3, tempVolume, tempPitch);
		}
	}

	/// <summary>
	/// Expects h, s and l in 0..1. Lightness 0 gives black and saturation 0 gives gray at l;
	/// otherwise q and p are the upper and lower channel levels and each channel samples
	/// GetColorComponent at hue offsets of +1/3, 0 and -1/3. Example h 0, s 1, l 0.5: q = 0.5 * 2 =
	/// 1, p = 0, red samples 1/3 and gets 1, green samples 0 and gets 0, blue wraps -1/3 to 2/3 and
	/// gets 0, giving pure red.
	/// </summary>
	public Color HSLToRGB(double h, double s, double l) {
		double red = 0.0;
		double green = 0.0;
		double blue = 0.0;
		if (l != 0.0) {
			if (s == 0.0) {
				double gray = l;
				blue = gray;
				green = gray;
				red = gray;
			} else {
				double q;
				// Below half lightness q scales up from l; above it q moves toward 1, so l 1 gives
				// q = 1 and p = 1, which is white.
				if (l < 0.5) {
					q = l * (1.0 + s);
				} else {
					q = l + s - l * s;
				}
				double p = 2.0 * l - q;
				red = GetColorComponent(p, q, h + 0.3333333333333333);
				green = GetColorComponent(p, q, h);
				blue = GetColorComponent(p, q, h - 0.3333333333333333);
			}
		}
		// Clamps each channel into 0..1 before building the color.
		if (red > 1.0) {
			red = 1.0;
		} else if (red < 0.0) {
			red = 0.0;
		}
		if (green > 1.0) {
			green = 1.0;
		} else if (green < 0.0) {
			green = 0.0;
		}
		if (blue > 1.0) {
			blue = 1.0;
		} else if (blue < 0.0) {
			blue = 0.0;
		}
		return new Color((float)red, (float)green, (float)blue);
	}

	/// <summary>
	/// Same conversion as HSLToRGB, returned as a Vector3 of red, green and blue.
	/// </summary>
	public Vector3 HSLToRGBV3(double h, double s, double l) {
		double red = 0.0;
		double green = 0.0;
		double blue = 0.0;
		if (l != 0.0) {
			if (s == 0.0) {
				double gray = l;
				blue = gray;
				green = gray;
				red = gray;
			} else {
				double q;
				if (l < 0.5) {
					q = l * (1.0 + s);
				} else {
					q = l + s - l * s;
				}
				double p = 2.0 * l - q;
				red = GetColorComponent(p, q, h + 0.3333333333333333);
				green = GetColorComponent(p, q, h);
				blue = GetColorComponent(p, q, h - 0.3333333333333333);
			}
		}
		if (red > 1.0) {
			red = 1.0;
		} else if (red < 0.0) {
			red = 0.0;
		}
		if (green > 1.0) {
			green = 1.0;
		} else if (green < 0.0) {
			green = 0.0;
		}
		if (blue > 1.0) {
			blue = 1.0;
		} else if (blue < 0.0) {
			blue = 0.0;
		}
		return new Vector3((float)red, (float)green, (float)blue);
	}

	/// <summary>
	/// Wraps the hue offset by one step only, so inputs are expected in -1..2. It then returns a
	/// piecewise channel level: rising from p to q below 1/6, flat at q up to 1/2, falling back to
	/// p by 2/3, then p.
	/// </summary>
	private static double GetColorComponent(double temp1, double temp2, double temp3) {
		if (temp3 < 0.0) {
			temp3 += 1.0;
		} else if (temp3 > 1.0) {
			temp3 -= 1.0;
		}
		if (temp3 < 0.16666666666666666) {
			return temp1 + (temp2 - temp1) * 6.0 * temp3;
		}
		if (temp3 < 0.5) {
			return temp2;
		}
		if (temp3 < 0.6666666666666666) {
			return temp1 + (temp2 - temp1) * (0.6666666666666666 - temp3) * 6.0;
		}
		return temp1;
	}

	/// <summary>
	/// Clears all requirement names, amounts and found/used counts, keeps the recipe name and its
	/// first child, then puts the name in the first requirement slot.
	/// </summary>
	public void Display_UnlockedRecipeText(string name) {
		youHaveMaterialToCraft = false;
		amtMat1Found = 0;
		amtMat2Found = 0;
		amtMat3Found = 0;
		amtMat1Used = 0;
		amtMat2Used = 0;
		amtMat3Used = 0;
		refToChild = base.transform.GetChild(0).gameObject;
		hoveredCraftingName = name;
		craftingReq1Name = "";
		craftingReq2Name = "";
		craftingReq3Name = "";
		craftingReq1Amt = 0;
		craftingReq2Amt = 0;
		craftingReq3Amt = 0;
		craftingReq1Name = name;
		// With every amount just reset to 0, children 1 to 3 are hidden here and child 4 is always
		// hidden.
		if (craftingReq1Amt > 0) {
			craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(value: true);
		} else {
			craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(value: false);
		}
		if (craftingReq2Amt > 0) {
			craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(value: true);
		} else {
			craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(value: false);
		}
		if (craftingReq3Amt > 0) {
			craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(value: true);
		} else {
			craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(value: false);
		}
		craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(value: false);
		// Child 0 shows the translated recipe name, children 1 and 2 get translations of the
		// now-empty requirement names, and child 3 is cleared.
		craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = TRRef.T(craftingReq1Name, craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>());
		craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = TRRef.T(craftingReq2Name, craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>());
		craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = TRRef.T(craftingReq3Name, craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>());
		craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
		// Found and required counts are both 0 at this point, so every >= test holds: child 1 is
		// colored red and children 2 and 3 the (0, 200/255, 1) blue.
		if (amtMat1Found >= craftingReq1Amt) {
			craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = new Vector4(1f, 0f, 0f, 1f);
		} else {
			craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.black;
		}
		if (amtMat2Found >= craftingReq2Amt) {
			craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = new Vector4(0f, 200f / 255f, 1f, 1f);
		} else {
			craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.black;
		}
		if (amtMat3Found >= craftingReq3Amt) {
			craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color = new Vector4(0f, 200f / 255f, 1f, 1f);
		} else {
			craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color = Color.black;
		}
	}
}
