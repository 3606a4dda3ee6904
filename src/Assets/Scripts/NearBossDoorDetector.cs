/*
 * While the object named "Character" stays in this trigger, it places inventory gemstones into the
 * boss door chosen by the parent's name: Spider, Squid, Slime, Lava Crab or Ogre. A slot is filled
 * only while its flag is unset and the inventory holds at least one matching item. Filling it
 * enables the second child of that door ref, turns the item into its edible version and sets the
 * flag, so each slot fills once. When every slot of a door is set, that door's light turns on.
 * Leaving the trigger turns off all five lights, but slot flags and enabled children stay.
 */
using UnityEngine;

public class NearBossDoorDetector : MonoBehaviour {
	public Inventory inv;

	private void Awake() {
		inv = GameLoopHelper.inst.GetInventory();
	}

	/// <summary>
	/// OnTriggerStay repeats on every physics step of overlap, so an item picked up while standing
	/// here is placed on a later step; the flags stop repeat placement.
	/// </summary>
	private void OnTriggerStay(Collider other) {
		if (other.name.Equals("Character")) {
			// These checks are not exclusive: a parent name holding two keywords would run both
			// blocks.
			if (transform.parent.name.Contains("Spider")) {
				if (!inv.AppleGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Apple Gemstone") > 0) {
					// GetChild(1) needs the door ref to have at least two children.
					inv.AppleGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Apple Gemstone");
					inv.AppleGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.BananasGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Bananas Gemstone") > 0) {
					inv.BananasGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Bananas Gemstone");
					inv.BananasGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.OrangeGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Orange Gemstone") > 0) {
					inv.OrangeGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Orange Gemstone");
					inv.OrangeGemstoneBossDoorRefUnlocked = true;
				}

				// This is rechecked on every step, even without a new placement, so the light
				// comes back when the player re-enters after all three slots are filled.
				if (inv.BananasGemstoneBossDoorRefUnlocked && inv.AppleGemstoneBossDoorRefUnlocked && inv.OrangeGemstoneBossDoorRefUnlocked) {
					inv.BossDoorLight1Ref.SetActive(true);
				}
			}

			if (transform.parent.name.Contains("Squid")) {
				if (!inv.StrawberryGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Strawberry Gemstone") > 0) {
					inv.StrawberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Strawberry Gemstone");
					inv.StrawberryGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.PineappleGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Pineapple Gemstone") > 0) {
					inv.PineappleGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Pineapple Gemstone");
					inv.PineappleGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.PearGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Pear Gemstone") > 0) {
					inv.PearGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Pear Gemstone");
					inv.PearGemstoneBossDoorRefUnlocked = true;
				}

				// The Squid door needs Strawberry, Pineapple and Pear; the order of the conditions
				// does not matter.
				if (inv.PearGemstoneBossDoorRefUnlocked && inv.StrawberryGemstoneBossDoorRefUnlocked && inv.PineappleGemstoneBossDoorRefUnlocked) {
					inv.BossDoorLight2Ref.SetActive(true);
				}
			}

			if (transform.parent.name.Contains("Slime")) {
				if (!inv.LemonGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Lemon Gemstone") > 0) {
					inv.LemonGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Lemon Gemstone");
					inv.LemonGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.CherryGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Cherry Gemstone") > 0) {
					inv.CherryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Cherry Gemstone");
					inv.CherryGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.BlackberryGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Blackberry Gemstone") > 0) {
					inv.BlackberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Blackberry Gemstone");
					inv.BlackberryGemstoneBossDoorRefUnlocked = true;
				}

				if (inv.LemonGemstoneBossDoorRefUnlocked && inv.CherryGemstoneBossDoorRefUnlocked && inv.BlackberryGemstoneBossDoorRefUnlocked) {
					inv.BossDoorLight3Ref.SetActive(true);
				}
			}

			if (transform.parent.name.Contains("Lava Crab")) {
				if (!inv.GrapeGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Grape Gemstone") > 0) {
					inv.GrapeGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Grape Gemstone");
					inv.GrapeGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.PeachGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Peach Gemstone") > 0) {
					inv.PeachGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Peach Gemstone");
					inv.PeachGemstoneBossDoorRefUnlocked = true;
				}
				if (!inv.BlueberryGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Blueberry Gemstone") > 0) {
					inv.BlueberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Blueberry Gemstone");
					inv.BlueberryGemstoneBossDoorRefUnlocked = true;
				}

				if (inv.GrapeGemstoneBossDoorRefUnlocked && inv.PeachGemstoneBossDoorRefUnlocked && inv.BlueberryGemstoneBossDoorRefUnlocked) {
					inv.BossDoorLight4Ref.SetActive(true);
				}
			}

			if (transform.parent.name.Contains("Ogre")) {
				if (!inv.FigGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Fig Gemstone") > 0) {
					inv.FigGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Fig Gemstone");
					inv.FigGemstoneBossDoorRefUnlocked = true;
				}
				// The Ogre door takes "Golden Straw" as one of its items and has only two slots.
				if (!inv.GoldenStrawGemstoneBossDoorRefUnlocked && inv.ReturnNumberOfExactItemInInventory("Golden Straw") > 0) {
					inv.GoldenStrawGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
					inv.TurnGemstoneInInventoryIntoEdibleVersion("Golden Straw");
					inv.GoldenStrawGemstoneBossDoorRefUnlocked = true;
				}

				// Two flags suffice here, unlike the three-slot doors above.
				if (inv.FigGemstoneBossDoorRefUnlocked && inv.GoldenStrawGemstoneBossDoorRefUnlocked) {
					inv.BossDoorLight5Ref.SetActive(true);
				}
			}
		}
	}

	private void OnTriggerExit(Collider other) {
		// All five lights go off whichever door was near, since the lights reflect only the
		// player's presence.
		if (other.name.Equals("Character")) {
			inv.BossDoorLight1Ref.SetActive(false);
			inv.BossDoorLight2Ref.SetActive(false);
			inv.BossDoorLight3Ref.SetActive(false);
			inv.BossDoorLight4Ref.SetActive(false);
			inv.BossDoorLight5Ref.SetActive(false);
		}
	}
}
