/*
 * Handles the watering can on the tilled ground grid, plus random mound spawning, interior prefab
 * lookup and a zone check for placing 3D objects. The smart path, TryToUseWateringCan_3, checks
 * the cell at TryToUseWateringCan_3_V3, spends energy, starts the animation and sets
 * UsingWateringCanFromSmartInteraction. The later useWateringCan call then aims at that point with
 * a downward ray instead of the mouse ray. useWateringCan waters a dry, tilled cell, spending the
 * held item's durabilityAmt2 as water. In special mode it first rolls two enrichment flags, then
 * waters rings of neighbours through WateringCanCustom, and clears the flags before it returns.
 */
using System;
using MoreMountains.Feedbacks;
using Newtonsoft.Json;
using Torvatra.WelroRex;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;

public partial class Inventory : MonoBehaviour
{





	/// <summary>
	/// Layers that both raycasts in useWateringCan can hit.
	/// </summary>
	public LayerMask terrainMask;





	[Header("Camera")]
	public Camera cam;




	/// <summary>
	/// Counts waterings that land within half a unit of a plant on x and z while questToDisplay is
	/// 3.
	/// </summary>
	public int specialAmtQuestReq3;


	public CharAnimation charAnimationReference;



	/// <summary>
	/// Holds the most recent raycast from useWateringCan. WateringCanCustom also reads
	/// Cachedhit.point.y as the height for its splash effect.
	/// </summary>
	public Ray ray;

	public RaycastHit Cachedhit;


	public GameObject wateringCanEffectPrefab;

	/// <summary>
	/// Each point narrows the random range in SpawnMound by 5, which makes random mounds more
	/// likely.
	/// </summary>
	public int playerSkill_Mounds;

	/// <summary>
	/// Set by TryToUseWateringCan_3 and cleared by useWateringCan, so only the next use after a
	/// smart interaction aims at the stored target.
	/// </summary>
	public bool UsingWateringCanFromSmartInteraction;

	/// <summary>
	/// World point the smart path checks and faces. useWateringCan also aims at it while the smart
	/// flag is set.
	/// </summary>
	private Vector3 TryToUseWateringCan_3_V3;

	private bool doSoilEnrichmentForWateringCanSpecial;

	private bool doSoilEnrichmentForWateringCanSpecial_PlantGrowth;

	/// <summary>
	/// Only validates the cell and starts the action; it never waters or spends durabilityAmt2. It
	/// returns true when the action began, and false when out of range, when the cell is wet or
	/// untilled, or when an exception is caught and logged.
	/// </summary>
	private bool TryToUseWateringCan_3(bool special = false)
	{
		try
		{
			if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(TryToUseWateringCan_3_V3))
			{
				// The casts truncate toward zero to give grid indices, e.g. 12.7 becomes column
				// 12.
				int num = (int)TryToUseWateringCan_3_V3.x;
				int num2 = (int)TryToUseWateringCan_3_V3.z;
				GameObject gameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;
				// A cell qualifies only when its water amount is below 1 and its till depth is
				// above 0.
				if (groundGridReference.gridMapSimplifiedWaterAmt[num, num2] < 1 && groundGridReference.gridMapSimplifiedTillDepth[num, num2] > 0)
				{
					if (!special)
					{
						playerAnimationReference.doActionWateringCanAnimation = true;
						playerAnimationReference.doActionWateringCanAnimationCounter = 0;
						charAnimationReference.attackingEnemy = false;
						// Random.Range with int bounds excludes the maximum, so this gives 0 to 3,
						// a 1 in 4 chance to skip the energy cost.
						if (CardBonus_WateringCanConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
						{
							addPopUpToList("Watering Can", 1, specialCase: true, "Watering Can Conserve Energy.");
						}
						else
						{
							playerStatsReference.loseEnergyTick();
						}
						RotateTowardsObjectV3(TryToUseWateringCan_3_V3);
						UsingWateringCanFromSmartInteraction = true;
						return true;
					}
					playerAnimationReference.doActionWateringCanAnimationSpecial = true;
					playerAnimationReference.doActionWateringCanAnimationCounterSpecial = 0;
					charAnimationReference.attackingEnemy = false;
					// The special action costs 100 from durabilityAmt, which is separate from the
					// durabilityAmt2 that useWateringCan spends as water.
					gameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt -= 100;
					updateHotbarInfo();
					gameObject.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2();
					if (CardBonus_WateringCanConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
					{
						addPopUpToList("Watering Can", 1, specialCase: true, "Watering Can Conserve Energy.");
					}
					else
					{
						playerStatsReference.loseEnergyTick();
					}
					RotateTowardsObjectV3(TryToUseWateringCan_3_V3);
					UsingWateringCanFromSmartInteraction = true;
					return true;
				}
			}
			return false;
		}
		catch (Exception ex)
		{
			Debug.Log("An error occurred in TryToUseWateringCan_3: " + ex.Message);
			return false;
		}
	}

	public void useWateringCan(bool special = false)
	{
		// Nothing happens unless gameState is 50 and the player is in the Nothing state. Even
		// then, the enrichment flags are still cleared at the end.
		if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing))
		{
			ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
			// If this ray misses the terrain, tempV3 keeps whatever value it held before.
			if (Physics.Raycast(ray, out Cachedhit, 100f, terrainMask))
			{
				tempV3 = Cachedhit.point;
			}
			if (UsingWateringCanFromSmartInteraction)
			{
				// Starting 0.5 above the stored target and casting down up to 3 units snaps the
				// aim point onto the terrain surface.
				ray = new Ray(TryToUseWateringCan_3_V3 + new Vector3(0f, 0.5f, 0f), Vector3.down);
				if (Physics.Raycast(ray, out Cachedhit, 3f, terrainMask))
				{
					tempV3 = Cachedhit.point;
				}
			}
			UsingWateringCanFromSmartInteraction = false;
			if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(tempV3))
			{
				int num = (int)tempV3.x;
				int num2 = (int)tempV3.z;
				GameObject gameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;
				if (groundGridReference.gridMapSimplifiedWaterAmt[num, num2] < 1 && groundGridReference.gridMapSimplifiedTillDepth[num, num2] > 0)
				{
					// durabilityAmt2 acts as the water left. At 0 only the empty sound plays.
					if (gameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt2 > 0)
					{
						if (special)
						{
							// The rolls happen before any cell is watered, so the flags apply to
							// the centre cell and to every neighbour watered in this call.
							WateringCanSpecial_IncreaseBioactivity();
						}
						if (doSoilEnrichmentForWateringCanSpecial || doSoilEnrichmentForWateringCanSpecial_PlantGrowth)
						{
							WateringCanSpecial_EnrichSoil(num, num2);
						}
						AddToCardQuestValue("Watering Quest", 1);
						AddToCardQuestValue("Growing Tutorial G", 1);
						UnityEngine.Object.Instantiate(wateringCanEffectPrefab, tempV3, Quaternion.identity);
						RotateTowardsObjectV3(tempV3);
						placeWaterDecalForLoading(num, num2, 1);
						IncreasePlayerSkill(3);
						// Tool TP is only gained from ordinary watering.
						if (!special)
						{
							IncreaseToolTP();
						}
						referenceAudioScript.PlaySFX("Watering Can");
						// Range(0, 3) gives 0 to 2, so with the card bonus one use in three keeps
						// its water.
						if (CardBonus_WateringCanConserveWater >= 1 && UnityEngine.Random.Range(0, 3) == 0)
						{
							addPopUpToList("Watering Can", 1, specialCase: true, "Watering Can Conserve Water.");
						}
						else
						{
							gameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt2--;
							gameObject.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2();
						}
						if (questToDisplay == 3)
						{
							bool flag = false;
							for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
							{
								if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null && Math.Abs(tempV3.x - referenceToSceneData.transform.GetChild(i).transform.position.x) < 0.5f && Math.Abs(tempV3.z - referenceToSceneData.transform.GetChild(i).transform.position.z) < 0.5f)
								{
									flag = true;
								}
							}
							if (flag)
							{
								specialAmtQuestReq3++;
							}
						}
					}
					else
					{
						referenceAudioScript.PlaySFX("Watering Can Is Empty");
					}
				}
				// The neighbour rings run whenever the point is in range, even if the centre cell
				// was already wet or untilled. WateringCanCustom checks each neighbour on its own.
				if (special)
				{
					AddToCardQuestValue("Special Ability Tutorial", 1);
					num = (int)tempV3.x;
					num2 = (int)tempV3.z;
					// These eight calls cover the 3x3 block around the centre.
					WateringCanCustom(num, num2 + 1);
					WateringCanCustom(num + 1, num2 + 1);
					WateringCanCustom(num + 1, num2);
					WateringCanCustom(num + 1, num2 - 1);
					WateringCanCustom(num, num2 - 1);
					WateringCanCustom(num - 1, num2 - 1);
					WateringCanCustom(num - 1, num2);
					WateringCanCustom(num - 1, num2 + 1);
					// Skill 5 to 9 adds the radius 2 ring, giving 5x5. Skill 10 and up also adds
					// radius 3, giving 7x7. Each ring loop takes the full top and bottom rows and
					// skips the corners on the sides: radius 2 gives 5+5+3+3 = 16 cells, which is
					// 25 minus 9.
					if (wateringCanSkillLevel > 4)
					{
						if (wateringCanSkillLevel <= 9)
						{
							int num3 = 2;
							for (int j = -num3; j <= num3; j++)
							{
								WateringCanCustom(num + j, num2 + num3);
								WateringCanCustom(num + j, num2 + -num3);
								if (j != num3 && j != -num3)
								{
									WateringCanCustom(num + num3, num2 + j);
									WateringCanCustom(num + -num3, num2 + j);
								}
							}
						}
						else
						{
							int num3 = 2;
							for (int k = -num3; k <= num3; k++)
							{
								WateringCanCustom(num + k, num2 + num3);
								WateringCanCustom(num + k, num2 + -num3);
								if (k != num3 && k != -num3)
								{
									WateringCanCustom(num + num3, num2 + k);
									WateringCanCustom(num + -num3, num2 + k);
								}
							}
							num3 = 3;
							for (int l = -num3; l <= num3; l++)
							{
								WateringCanCustom(num + l, num2 + num3);
								WateringCanCustom(num + l, num2 + -num3);
								if (l != num3 && l != -num3)
								{
									WateringCanCustom(num + num3, num2 + l);
									WateringCanCustom(num + -num3, num2 + l);
								}
							}
						}
					}
				}
			}
		}
		// Clearing here keeps enrichment from one special use from carrying over into later
		// waterings.
		doSoilEnrichmentForWateringCanSpecial = false;
		doSoilEnrichmentForWateringCanSpecial_PlantGrowth = false;
	}

	/// <summary>
	/// Two independent rolls over 0 to 100 (101 values). For bioactivity, skill 4 or below passes
	/// on 0 or 1 (2 in 101) and skill 5 to 9 on up to 20. From skill 10 the limit is 30 plus the
	/// skill above 10, so skill 12 passes on up to 32. The growth roll has the same shape with
	/// limits of 1, 15 and 25.
	/// </summary>
	private void WateringCanSpecial_IncreaseBioactivity()
	{
		if (wateringCanSkillLevel <= 4)
		{
			if (UnityEngine.Random.Range(0, 101) <= 1)
			{
				doSoilEnrichmentForWateringCanSpecial = true;
				addPopUpToList("Boost3", 0, specialCase: true, "Soil Enriched! Bioactivity Levels Boosted.");
			}
		}
		else if (wateringCanSkillLevel <= 9)
		{
			if (UnityEngine.Random.Range(0, 101) <= 20)
			{
				doSoilEnrichmentForWateringCanSpecial = true;
				addPopUpToList("Boost3", 0, specialCase: true, "Soil Enriched! Bioactivity Levels Boosted.");
			}
		}
		else if (UnityEngine.Random.Range(0, 101) <= 30 + (wateringCanSkillLevel - 10))
		{
			doSoilEnrichmentForWateringCanSpecial = true;
			addPopUpToList("Boost3", 0, specialCase: true, "Soil Enriched! Bioactivity Levels Boosted.");
		}
		if (wateringCanSkillLevel <= 4)
		{
			if (UnityEngine.Random.Range(0, 101) <= 1)
			{
				doSoilEnrichmentForWateringCanSpecial_PlantGrowth = true;
				addPopUpToList("EverythingGrew", 0, specialCase: true, "Plants Supercharged: Rapid Growth!");
			}
		}
		else if (wateringCanSkillLevel <= 9)
		{
			if (UnityEngine.Random.Range(0, 101) <= 15)
			{
				doSoilEnrichmentForWateringCanSpecial_PlantGrowth = true;
				addPopUpToList("EverythingGrew", 0, specialCase: true, "Plants Supercharged: Rapid Growth!");
			}
		}
		else if (UnityEngine.Random.Range(0, 101) <= 25 + (wateringCanSkillLevel - 10))
		{
			doSoilEnrichmentForWateringCanSpecial_PlantGrowth = true;
			addPopUpToList("EverythingGrew", 0, specialCase: true, "Plants Supercharged: Rapid Growth!");
		}
	}

	/// <summary>
	/// Applies whichever flags are set to one cell.
	/// </summary>
	private void WateringCanSpecial_EnrichSoil(int xGridPosS, int zGridPosS)
	{
		if (doSoilEnrichmentForWateringCanSpecial)
		{
			// Range(1, 4) with int bounds adds 1 to 3 bioactivity, and the normalize call then
			// runs on the cell.
			groundGridReference.gridMapSimplifiedBioactivityLevels[xGridPosS, zGridPosS] += UnityEngine.Random.Range(1, 4);
			groundGridReference.normalizeNPKRangedLevel(xGridPosS, zGridPosS);
		}
		// Growth is only applied where gridMapSimplified is true for the cell.
		if (!doSoilEnrichmentForWateringCanSpecial_PlantGrowth || !groundGridReference.gridMapSimplified[xGridPosS, zGridPosS])
		{
			return;
		}
		for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
		{
			// With the +0.25 offset, a plant matches when its x lies strictly between x-0.25 and
			// x+0.75. For cell 4, a plant at 4.5 gives |4-4.5+0.25| = 0.25 and matches. Every
			// matching plant ages by one day.
			if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null && Math.Abs((float)xGridPosS - referenceToSceneData.transform.GetChild(i).transform.position.x + 0.25f) < 0.5f && Math.Abs((float)zGridPosS - referenceToSceneData.transform.GetChild(i).transform.position.z + 0.25f) < 0.5f)
			{
				referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay(isFromScytheSpecial: true);
			}
		}
	}

	/// <summary>
	/// Waters one neighbour cell with the same dry and tilled checks and water cost as the centre
	/// cell. It grants no skill or TP and does not turn the player.
	/// </summary>
	public void WateringCanCustom(int xGridPosS, int zGridPosS)
	{
		if (groundGridReference.gridMapSimplifiedWaterAmt[xGridPosS, zGridPosS] < 1 && groundGridReference.gridMapSimplifiedTillDepth[xGridPosS, zGridPosS] > 0)
		{
			GameObject gameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;
			if (gameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt2 > 0)
			{
				if (doSoilEnrichmentForWateringCanSpecial || doSoilEnrichmentForWateringCanSpecial_PlantGrowth)
				{
					WateringCanSpecial_EnrichSoil(xGridPosS, zGridPosS);
				}
				AddToCardQuestValue("Watering Quest", 1);
				AddToCardQuestValue("Growing Tutorial G", 1);
				// The splash is placed at the cell centre, at the height of the last raycast hit.
				UnityEngine.Object.Instantiate(wateringCanEffectPrefab, new Vector3((float)xGridPosS + 0.5f, Cachedhit.point.y, (float)zGridPosS + 0.5f), Quaternion.identity);
				placeWaterDecalForLoading(xGridPosS, zGridPosS, 1);
				UpdateChargableItemSlotVisuals();
				referenceAudioScript.PlaySFX("Watering Can");
				if (CardBonus_WateringCanConserveWater >= 1 && UnityEngine.Random.Range(0, 3) == 0)
				{
					addPopUpToList("Watering Can", 1, specialCase: true, "Watering Can Conserve Water.");
				}
				else
				{
					gameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt2--;
					gameObject.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2();
				}
			}
			else
			{
				referenceAudioScript.PlaySFX("Watering Can Is Empty");
			}
		}
	}

	/// <summary>
	/// When random is false, a mound is always attempted. Otherwise the chance is 1 in (61 - 5 ×
	/// skill), e.g. skill 2 gives Range(0, 51), 1 in 51.
	/// </summary>
	public void SpawnMound(float xGridPosS, float zGridPosS, bool random = false)
	{
		if (UnityEngine.Random.Range(0, 61 - playerSkill_Mounds * 5) == 0 || !random)
		{
			// One attempt in three picks a rare mound and returns. The rest fall through to a
			// common mound.
			if (UnityEngine.Random.Range(0, 3) == 0)
			{
				// Range(1, 8) yields 1 to 7, one value per mound case. The +0.5 offsets put the
				// mound at the cell centre.
				switch (UnityEngine.Random.Range(1, 8))
				{
				default:
					return;
				case 1:
					spawnFixtureOnGridUsingRawPosition("Mound Rare 1", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
					return;
				case 2:
					spawnFixtureOnGridUsingRawPosition("Mound Rare 2", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
					return;
				case 3:
					spawnFixtureOnGridUsingRawPosition("Mound Rare 3", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
					return;
				case 4:
					spawnFixtureOnGridUsingRawPosition("Mound Rare 4", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
					return;
				case 5:
					spawnFixtureOnGridUsingRawPosition("Mound Rare 5", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
					return;
				case 6:
					spawnFixtureOnGridUsingRawPosition("Mound Rare 6", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
					return;
				case 7:
					spawnFixtureOnGridUsingRawPosition("Mound Rare 7", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
					return;
				}
			}
			switch (UnityEngine.Random.Range(1, 8))
			{
			default:
				break;
			case 1:
				spawnFixtureOnGridUsingRawPosition("Mound 1", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
				break;
			case 2:
				spawnFixtureOnGridUsingRawPosition("Mound 2", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
				break;
			case 3:
				spawnFixtureOnGridUsingRawPosition("Mound 3", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
				break;
			case 4:
				spawnFixtureOnGridUsingRawPosition("Mound 4", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
				break;
			case 5:
				spawnFixtureOnGridUsingRawPosition("Mound 5", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
				break;
			case 6:
				spawnFixtureOnGridUsingRawPosition("Mound 6", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
				break;
			case 7:
				spawnFixtureOnGridUsingRawPosition("Mound 7", xGridPosS + 0.5f, zGridPosS + 0.5f, null);
				break;
			}
		}
	}

	/// <summary>
	/// Case-insensitive name match. The first hit becomes the placement prefab. With no match, the
	/// message is logged and the prefab stays as it was.
	/// </summary>
	public void Set3dInteriorObjectReference(string tempName)
	{
		bool flag = true;
		for (int i = 0; i < listOfInteriorGameObjects.Length; i++)
		{
			if (listOfInteriorGameObjects[i].name.Equals(tempName, StringComparison.OrdinalIgnoreCase))
			{
				referenceTo_ObjectPlacement.prefab = listOfInteriorGameObjects[i];
				flag = false;
				break;
			}
		}
		if (flag)
		{
			Debug.Log(tempName + " : Can't be found");
		}
	}

	/// <summary>
	/// Placing is allowed only in zone 200, and only when the player's x is not strictly between
	/// 160 and 230. At exactly 160 it returns true.
	/// </summary>
	public bool ReturnTrueIfCanPlace3DObjectInThisArea()
	{
		if (currentZoneNumber == 200)
		{
			if (playerStatsReference.transform.position.x > 160f && playerStatsReference.transform.position.x < 230f)
			{
				return false;
			}
			return true;
		}
		return false;
	}
}
