/*
 * Runs a treasure chest as a small state machine stepped in FixedUpdate. In state 0 it counts
 * toward expiry. In state 100 it swings the lid open and after 100 ticks calls Prize. In state 200
 * it waits 150 ticks and then destroys itself. Nothing in this class moves state from 0 to 100.
 * Prize pays out through the Inventory fetched in Start, branching on isHiddenTreasureChest, then
 * on the demo flag or on type.
 */
using UnityEngine;
public class TreasureChestLogic : MonoBehaviour
{
	private Inventory inv;

	/// <summary>
	/// 0 is waiting, 100 is opening and 200 is opened; any other value makes FixedUpdate do
	/// nothing.
	/// </summary>
	public int state;

	private int counter;

	private float lidOpeningAngle;

	private float rot;

	/// <summary>
	/// Shared by two countdowns: the 7200-tick expiry in state 0, and the 150-tick removal in state
	/// 200, which is why it is reset before switching to 200.
	/// </summary>
	private int destroyCounter;

	public float cantGoLowerThanThisYPosition;

	public bool doesntexpires;

	public bool isHiddenTreasureChest;

	/// <summary>
	/// Index into inv.ArrayOfHiddenTreasure_HasBeenDiscovered, marked true when a hidden chest pays
	/// out.
	/// </summary>
	public int HiddenTreasureNumber;

	/// <summary>
	/// Only 0 and 100 grant anything in Prize; other values open the chest with no reward.
	/// </summary>
	public int type;

	private void Start()
	{
		inv = GameLoopHelper.inst.GetInventory();
	}

	private void FixedUpdate()
	{
		if (state == 0)
		{
			// With doesntexpires set the counter stays put, so the chest waits in state 0
			// indefinitely.
			if (!doesntexpires)
			{
				destroyCounter++;
			}
			// At a 0.02 s fixed step, 7200 ticks is 144 seconds.
			if (destroyCounter >= 7200)
			{
				inv.addPopUpToList("Player Face", 1, true, "Treasure Chest Expired!", true, 215);
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		else if (state == 100)
		{
			rot = base.transform.GetChild(0).transform.eulerAngles.x;
			if (rot < 0f)
			{
				rot = 180f + Mathf.Abs(rot);
			}
			// Each tick adds 70 degrees per second times the fixed step to the read angle, about
			// 1.4 degrees at 0.02 s, so roughly 140 degrees over the 100 opening ticks.
			lidOpeningAngle = rot;
			lidOpeningAngle += 70f * Time.fixedDeltaTime;
			base.transform.GetChild(0).transform.localRotation = Quaternion.Euler(lidOpeningAngle, 0f, 0f);
			// counter is 0 only on the first opening tick, so child 1 is hidden and the sound
			// plays once.
			if (counter == 0)
			{
				base.transform.GetChild(1).gameObject.SetActive(false);
				inv.referenceAudioScript.PlaySFX("Enter Door");
			}
			counter++;
			// Prize runs exactly once, because counter keeps rising and state leaves 100 right
			// after.
			if (counter == 100)
			{
				Prize();
				destroyCounter = 0;
				state = 200;
			}
		}
		else
		{
			if (state != 200)
			{
				return;
			}
			destroyCounter++;
			if (destroyCounter >= 150)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}

	private void Prize()
	{
		if (isHiddenTreasureChest)
		{
			inv.ArrayOfHiddenTreasure_HasBeenDiscovered[HiddenTreasureNumber] = true;
			// Integer Random.Range excludes its upper bound, giving 200 to 299. Each of the three
			// 1-in-5 rolls below can replace it with 50 to 99. The high amount survives with
			// chance (4/5)^3, about 51%.
			int moneyAmount = Random.Range(200, 300);
			if (Random.Range(0, 5) == 0)
			{
				moneyAmount = Random.Range(50, 100);
			}
			if (Random.Range(0, 5) == 0)
			{
				moneyAmount = Random.Range(50, 100);
			}
			if (Random.Range(0, 5) == 0)
			{
				moneyAmount = Random.Range(50, 100);
			}
			inv.AddItemAboveObject("Money3", base.transform.position);
			inv.playerStatsReference.GetComponent<playerStats>().addMoney(moneyAmount);
			inv.addPopUpToList("Money3", 1, true, inv.TRRef.TRCS("Found $") + moneyAmount + " " + inv.TRRef.TRCS("Money."), true, 215);
			inv.referenceAudioScript.PlaySFX("Hidden Treasure");
			// The full and demo paths share the same bonus layout and differ only in which
			// item-name pool they draw from.
			if (!inv.isDemo)
			{
				// Each bonus item doubles the offset, so pop-ups stack at 0.7, 1.4, 2.8 and so on
				// above the chest.
				float itemOffset = 0.7f;
				string itemName = inv.ReturnHiddenChestItemName();
				inv.AddItemToInventory(itemName);
				inv.AddItemAboveObject(itemName, base.transform.position, itemOffset);
				// Range(0, 21) has 21 values, so this is a 1-in-21 chance; the later rolls are 1
				// in 1001, 100001 and 1000001.
				if (Random.Range(0, 21) == 0)
				{
					itemOffset += itemOffset;
					string bonusItemName = inv.ReturnHiddenChestItemName();
					inv.AddItemToInventory(bonusItemName);
					inv.AddItemAboveObject(bonusItemName, base.transform.position, itemOffset);
				}
				if (Random.Range(0, 1001) == 0)
				{
					string bonusItemName = inv.ReturnHiddenChestItemName();
					inv.AddItemToInventory(bonusItemName);
					itemOffset += itemOffset;
					inv.AddItemAboveObject(bonusItemName, base.transform.position, itemOffset);
				}
				if (Random.Range(0, 100001) == 0)
				{
					string bonusItemName = inv.ReturnHiddenChestItemName();
					inv.AddItemToInventory(bonusItemName);
					itemOffset += itemOffset;
					inv.AddItemAboveObject(bonusItemName, base.transform.position, itemOffset);
				}
				if (Random.Range(0, 1000001) == 0)
				{
					string bonusItemName = inv.ReturnHiddenChestItemName();
					inv.AddItemToInventory(bonusItemName);
					itemOffset += itemOffset;
					inv.AddItemAboveObject(bonusItemName, base.transform.position, itemOffset);
				}
				// Returning here keeps the full-game path from also running the demo rewards.
				return;
			}
			float demoItemOffset = 0.7f;
			string demoItemName = inv.ReturnHiddenChestItemName_Demo();
			inv.AddItemToInventory(demoItemName);
			inv.AddItemAboveObject(demoItemName, base.transform.position, demoItemOffset);
			if (Random.Range(0, 21) == 0)
			{
				string bonusDemoItemName = inv.ReturnHiddenChestItemName_Demo();
				inv.AddItemToInventory(bonusDemoItemName);
				demoItemOffset += demoItemOffset;
				inv.AddItemAboveObject(bonusDemoItemName, base.transform.position, demoItemOffset);
			}
			if (Random.Range(0, 1001) == 0)
			{
				string bonusDemoItemName = inv.ReturnHiddenChestItemName_Demo();
				inv.AddItemToInventory(bonusDemoItemName);
				demoItemOffset += demoItemOffset;
				inv.AddItemAboveObject(bonusDemoItemName, base.transform.position, demoItemOffset);
			}
			if (Random.Range(0, 100001) == 0)
			{
				string bonusDemoItemName = inv.ReturnHiddenChestItemName_Demo();
				inv.AddItemToInventory(bonusDemoItemName);
				demoItemOffset += demoItemOffset;
				inv.AddItemAboveObject(bonusDemoItemName, base.transform.position, demoItemOffset);
			}
			if (Random.Range(0, 1000001) == 0)
			{
				string bonusDemoItemName = inv.ReturnHiddenChestItemName_Demo();
				inv.AddItemToInventory(bonusDemoItemName);
				demoItemOffset += demoItemOffset;
				inv.AddItemAboveObject(bonusDemoItemName, base.transform.position, demoItemOffset);
			}
		}
		else
		{
			switch (type)
			{
			case 0:
			{
				// One of three outcomes is picked evenly, but the 1-in-500 cornucopia roll below
				// is checked first and replaces it.
				int outcome = Random.Range(0, 3);
				float popUpOffset = 0f;
				if (Random.Range(0, 500) == 0)
				{
					string pieceName = inv.ReturnCornucopiaPieceName();
					// This call fills inv.tempFishWeight and inv.tempFishLength, which
					// AddItemToInventory reads, so it must come first.
					inv.GenerateFishWeightAndLength(pieceName);
					inv.AddItemAboveObject(pieceName, base.transform.position, popUpOffset);
					popUpOffset += 0.7f;
					inv.AddItemToInventory(pieceName, 1, "", inv.tempFishWeight, inv.tempFishLength);
					inv.referenceAudioScript.PlaySFX("ReceivedGemstone");
				}
				else if (outcome == 0)
				{
					string prizeName = inv.ReturnFishingTreasureChestPrizeName();
					inv.GenerateFishWeightAndLength(prizeName);
					inv.AddItemAboveObject(prizeName, base.transform.position, popUpOffset);
					popUpOffset += 0.7f;
					inv.AddItemToInventory(prizeName, 1, "", inv.tempFishWeight, inv.tempFishLength);
					inv.referenceAudioScript.PlaySFX("Hidden Treasure");
				}
				else if (outcome == 1)
				{
					// Gives 100 to 500 inclusive, since the upper bound of 501 is excluded.
					int moneyFound = Random.Range(100, 501);
					inv.playerStatsReference.GetComponent<playerStats>().addMoney(moneyFound);
					inv.addPopUpToList("Money3", 1, true, inv.TRRef.TRCS("Found") + " " + moneyFound + " " + inv.TRRef.TRCS("Money."), true, 215);
					inv.AddItemAboveObject("Money3", base.transform.position, popUpOffset);
					popUpOffset += 0.7f;
					inv.referenceAudioScript.PlaySFX("Hidden Treasure");
				}
				else if (outcome == 2)
				{
					// The monster outcome grants no item; it spawns an enemy and adds to the
					// "Fishing Quest" card value.
					inv.SpawnEnemyDebug("Crab");
					inv.addPopUpToList("Player Face", 1, true, "There was a Monster Inside!");
					inv.AddItemAboveObject("Crab", base.transform.position, popUpOffset);
					popUpOffset += 0.7f;
					inv.AddToCardQuestValue("Fishing Quest", 1, 2);
				}
				break;
			}
			case 100:
			{
				// Gives 250 to 499, always paired with one rare mining item shown 0.7 above the
				// money pop-up.
				int moneyFound = Random.Range(250, 500);
				inv.playerStatsReference.GetComponent<playerStats>().addMoney(moneyFound);
				inv.AddItemAboveObject("Money3", base.transform.position);
				inv.addPopUpToList("Money3", 1, true, inv.TRRef.TRCS("Found") + " " + moneyFound + " " + inv.TRRef.TRCS("Money."), true, 215);
				string rareItemName = inv.ReturnRareMiningItemName();
				inv.AddItemToInventory(rareItemName);
				inv.AddItemAboveObject(rareItemName, base.transform.position, 0.7f);
				inv.referenceAudioScript.PlaySFX("Hidden Treasure");
				break;
			}
			}
		}
	}
}
