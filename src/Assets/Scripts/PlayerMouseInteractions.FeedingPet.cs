/*
 * Handles the player feeding a held food item to a clicked pet. The player and the pet gain
 * experience, and the pet is put into an eating state with its pathfinding turned off. The
 * restored HP and energy then scale with whether the pet treats the food as normal, loved or
 * disliked, and card bonuses on the shared `inv` object add food strength, extra poop or a kept
 * item. Some item names also cure one matching status. Finally the held stack shrinks and is
 * destroyed once it is empty.
 */
using UnityEngine;
using TMPro;

public partial class PlayerMouseInteractions : MonoBehaviour {


	#region Feeding Pet With Function

	// FEEDING A CREATURE -------------------------------

	public void FeedingPetWithFunction(GameObject hitGameobject, ItemData tItemDataForFunction) {

		inv.NameOfFoodBeingFedToPet = tItemDataForFunction.itemName;


		inv.PlayerGainExp (1);
		// The quest counter only advances while quest 105 is the one displayed, so feedings at
		// other times do not count toward it.
		if (inv.questToDisplay == 105) { //quest about Feeding Pets
			inv.specialAmtQuestReq1 += 1;
		}

		// GetComponentInParent checks the clicked object first and then its ancestors, so the
		// stats can sit on a parent; the later calls all go through this reference.
		CreatureStats tTargetedCreatureStats = hitGameobject.GetComponentInParent<CreatureStats> ();

		tTargetedCreatureStats.gainExp(4);
		// The animation component is read from the clicked object itself, not its parent, so both
		// must be present on the expected levels of the hierarchy.
		hitGameobject.GetComponent<creatureAnimation>().ChangeAIState(global::creatureAnimation.aiStates.Eating, 0);


		// disable pathfinding so pet doesnt run from you while eating
		hitGameobject.GetComponentInParent<Pathfinding.AIPath>().enabled = false;

		bool tRemoveFood = false;
		bool tCheckUsableForPetNoFeedback = false;

		// Both flags are set to true on every call; only the recycle card bonus further down
		// clears tRemoveFood.
		tRemoveFood = true;
		tCheckUsableForPetNoFeedback = true;

		int tFoodType = 0;
		// The branches below read 0 as normal, 1 as loved and 2 as disliked; any other value skips
		// the HP and energy restore but still runs everything after.
		tFoodType = tTargetedCreatureStats.CheckToDiscoverFavoriteOrDislikedFood (tItemDataForFunction.itemName);

		int tWawaBabyFoodBonusHP = 0;
		int tWawaBabyFoodBonusEnergy = 0;
		// The bonus is half of the base amounts using integer division, e.g. healHPAmt 25 gives
		// 12, and it is added unscaled in every food branch.
		if (inv.CardBonus_MoreEffectiveFood >= 1) {
			inv.addPopUpToList ("Card Pack", vfxBelt.GreenTriangleGlow, true, "More Effective Food.", true, vfxRef.Questitem_SuccessSound);
			tWawaBabyFoodBonusHP = tItemDataForFunction.healHPAmt / 2;
			tWawaBabyFoodBonusEnergy = tItemDataForFunction.healEnergyAmt / 2;
		}

		//just checking to see if normal, or greatstat food
		if (tFoodType == 0) {
			tTargetedCreatureStats.restore (tItemDataForFunction.healHPAmt + tWawaBabyFoodBonusHP, tItemDataForFunction.healEnergyAmt + tWawaBabyFoodBonusEnergy, 1);

			// TP here is a quarter of the base heal total with the card bonus left out, e.g. HP 20
			// plus energy 12 gives 32 / 4 = 8.
			tTargetedCreatureStats.tpChange ((tItemDataForFunction.healHPAmt + tItemDataForFunction.healEnergyAmt) / 4);
		} else if (tFoodType == 1) { //loved food, double bonus
			// Loved food doubles the base amounts before the flat bonus, e.g. 25 * 2 + 12 = 62 HP.
			tTargetedCreatureStats.restore (tItemDataForFunction.healHPAmt * 2 + tWawaBabyFoodBonusHP, tItemDataForFunction.healEnergyAmt * 2 + tWawaBabyFoodBonusEnergy, 1);

			// The first loved meal while the counter is 0 gives +5 happiness, Regen and 150 TP;
			// later ones give +1 and 75 TP, with Regen only when Random.Range(0, 5) returns 0, a 1
			// in 5 chance because the upper bound is exclusive.
			if (tTargetedCreatureStats.daily_favoriteFoodEaten == 0) { //only grant bonus once
				tTargetedCreatureStats.ChangeHappiness (5, -1);
				tTargetedCreatureStats.CauseStatusEffect ("Regen", false);
				tTargetedCreatureStats.tpChange (150);

			} else {
				tTargetedCreatureStats.ChangeHappiness (1, -1);
				tTargetedCreatureStats.tpChange (75);
				if (Random.Range (0, 5) == 0) {
					tTargetedCreatureStats.CauseStatusEffect ("Regen", false);
				}
			}

			// Incremented after the check so that the first meal still sees 0.
			tTargetedCreatureStats.daily_favoriteFoodEaten += 1;


		} else if (tFoodType == 2) { //disliked food, happiness anger bonus
			// Half amounts are truncated by the int cast, e.g. 25 * 0.5 = 12.5 becomes 12.
			tTargetedCreatureStats.restore ((int)(tItemDataForFunction.healHPAmt * 0.5f) + tWawaBabyFoodBonusHP, (int)(tItemDataForFunction.healEnergyAmt * 0.5f) + tWawaBabyFoodBonusEnergy, 1);

			// The first disliked meal always costs 3 happiness and applies Weakness; repeats do so
			// only on a 1 in 5 roll, and then only -1 happiness.
			if (tTargetedCreatureStats.daily_dislikedFoodEaten == 0) { //only grant bonus once
				tTargetedCreatureStats.ChangeHappiness (-3, -1);
				tTargetedCreatureStats.CauseStatusEffect ("Weakness", false);
			} else {
				if (Random.Range (0, 5) == 0) {
					tTargetedCreatureStats.ChangeHappiness (-1, -1);
					tTargetedCreatureStats.CauseStatusEffect ("Weakness", false);
				}
			}

			tTargetedCreatureStats.daily_dislikedFoodEaten += 1;

		}

		// There is one poop roll by default, a second roll with the farm animal card, and with the
		// double poop card two guaranteed Poop calls on top.
		tTargetedCreatureStats.ChanceToPoop ();
		if (inv.CardBonus_FarmAnimalPoopsMore >= 1) {
			inv.addPopUpToList ("Card Pack", vfxBelt.GreenTriangleGlow, true, "Farm Animal Poops More.", true, vfxRef.Questitem_SuccessSound);
			tTargetedCreatureStats.ChanceToPoop ();
		}
		if (inv.CardBonus_DoublePoop >= 1) {
			inv.addPopUpToList ("Card Pack", vfxBelt.GreenTriangleGlow, true, "Double Poop.", true, vfxRef.Questitem_SuccessSound);
			tTargetedCreatureStats.Poop ();
			tTargetedCreatureStats.Poop ();
		}

		//var change
		tTargetedCreatureStats.feedCounter = 0;
		// The +3 happiness is granted only while fedToday is still 0; it is set to 1 right after,
		// so later feedings skip it until something resets it.
		if (tTargetedCreatureStats.fedToday == 0) {
			tTargetedCreatureStats.ChangeHappiness (3, -1);
		}
		tTargetedCreatureStats.fedToday = 1;
		// Uses the clicked object's parent for the sound position, so the clicked object must have
		// a parent.
		inv.referenceAudioScript.PlaySFX ("Pet Eat", hitGameobject.transform.parent.transform.position, 0.5f, 1);

		// Passes the Unity object name of the item, not its itemName.
		inv.AddEatingFoodStatusEffectToPet (tItemDataForFunction.name, hitGameobject.transform.parent.gameObject);



		//Special Items for Pets
		if (tItemDataForFunction.itemName.Equals ("Petrified Sap")) {
			if (tTargetedCreatureStats.status_petrified == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_petrified = false;
				tTargetedCreatureStats.status_petrifiedCounter = 0;
				inv.addPopUpToList ("Petrified", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Petrification."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Eye Drops")) {
			if (tTargetedCreatureStats.status_blinded == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_blinded = false;
				tTargetedCreatureStats.status_blindedCounter = 0;
				inv.addPopUpToList ("Blinded", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Blindness."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Jewelweed")) {
			if (tTargetedCreatureStats.status_poisoned == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_poisoned = false;
				tTargetedCreatureStats.status_poisonedCounter = 0;
				inv.addPopUpToList ("Poisoned", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Poison."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Tonic")) {
			if (tTargetedCreatureStats.status_weakness == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_weakness = false;
				tTargetedCreatureStats.status_weaknessCounter = 0;
				inv.addPopUpToList ("Weakness", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Weakness."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Magic Root")) {
			if (tTargetedCreatureStats.status_silenced == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_silenced = false;
				tTargetedCreatureStats.status_silencedCounter = 0;
				inv.addPopUpToList ("Silenced", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Silence."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Water Bulb")) {
			if (tTargetedCreatureStats.status_burning == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_burning = false;
				tTargetedCreatureStats.status_burningCounter = 0;
				inv.addPopUpToList ("Burning", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Burning."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Water Bug")) {
			// Water Bug cures Burning exactly like Water Bulb.
			if (tTargetedCreatureStats.status_burning == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_burning = false;
				tTargetedCreatureStats.status_burningCounter = 0;
				inv.addPopUpToList ("Burning", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Burning."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Giant Root")) {
			if (tTargetedCreatureStats.status_tiny == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_tiny = false;
				tTargetedCreatureStats.status_tinyCounter = 0;
				inv.addPopUpToList ("Tiny", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Tiny."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Bug Root")) {
			if (tTargetedCreatureStats.status_glitched == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_glitched = false;
				tTargetedCreatureStats.status_glitchedCounter = 0;
				inv.addPopUpToList ("Glitched", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Glitched."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Wise Root")) {
			if (tTargetedCreatureStats.status_confused == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_confused = false;
				tTargetedCreatureStats.status_confusedCounter = 0;
				inv.addPopUpToList ("Confused", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Confused."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		} else if (tItemDataForFunction.itemName.Equals ("Ember Root")) {
			if (tTargetedCreatureStats.status_chilled == true) {
				Instantiate (inv.HealingSpecialEffect, tTargetedCreatureStats.transform.position, Quaternion.identity);
				tTargetedCreatureStats.status_chilled = false;
				tTargetedCreatureStats.status_chilledCounter = 0;
				inv.addPopUpToList ("Chilled", vfxBelt.YellowButtonBoxBlack, true, tTargetedCreatureStats.creatureName + " " + inv.TRRef.TRCS ("is cured of Chilled."), false, vfxRef.Questitem_SuccessSound);
				tTargetedCreatureStats.creatureAnimationRef.ChangeAIState (creatureAnimation.aiStates.Nothing, 0);
			}
		}


		// With the recycle card, the food is not consumed, and the card quest value advances by 1.
		if (inv.CardBonus_RecycleNextFoodEaten >= 1) {
			inv.addPopUpToList ("Card Pack", vfxBelt.GreenTriangleGlow, true, "Recycle Next Food Eaten.", true, vfxRef.Questitem_SuccessSound);
			inv.AddToCardQuestValue ("Recycle Next Food Eaten", 1);
			tRemoveFood = false;
		}

		if (tRemoveFood == true) {
			//take away from stack of current pickup
			if (tCheckUsableForPetNoFeedback == true) {
				// Only one unit is taken per feeding, and the stack label is rewritten to match.
				tItemDataForFunction.stackAmt -= 1;
				tItemDataForFunction.gameObject.GetComponentInChildren<TextMeshProUGUI> ().text = tItemDataForFunction.stackAmt + "";
				// A stack of 1 or less shows an empty label instead of a number.
				if (tItemDataForFunction.stackAmt <= 1) {
					tItemDataForFunction.gameObject.GetComponentInChildren<TextMeshProUGUI> ().text = "";
				}
			}

			// An empty stack destroys the held item object and clears the picked-up item on the
			// inventory.
			if (tItemDataForFunction.stackAmt <= 0) {
				Destroy (tItemDataForFunction.gameObject);
				inv.SetAsNotItemIsPickedUp (null);
			}
		}

		// Status visuals are refreshed last, after any cure or status effect above has changed the
		// flags.
		tTargetedCreatureStats.AddRemoveAllStatusEffectsVisuals ();
		// Sets the shared click delay counter to -10 at the end of every feeding.
		inv.clickDelayCounter = -10;

	}

	#endregion

	private float playerFightingActionRange = 1.0f;
	/// <summary>
	/// Feeding reach is twice the fighting reach.
	/// </summary>
	private float feedCreatureActionRange = 2.0f;

	private bool isGameFocus = true;
}
