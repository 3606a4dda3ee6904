/*
 * Drives a cooking pot's water visuals, boiling sound and recipe completion. Each frame, Update
 * moves timePassed toward boilingTime while cooking is on and back toward zero while it is off,
 * and UpdateCookingWater turns the ratio of the two into bubble speed, steam and pot heat. Each
 * physics step, FixedUpdate raises the water while the tap is on and sets the boiling volume.
 * Every 60 steps it also runs CheckIfCookedEntireRecipe, which matches the pot's cooked ingredient
 * children against each recipe and turns a full match into one dish whose value multiplier it
 * builds from bonuses. The shared Inventory from GameLoopHelper supplies the flags, lists and
 * object references that all of these read.
 */
using UnityEngine;

namespace Torvatra.WelroRex
{
	public class CookingWater_Manager : MonoBehaviour
	{
		public MeshRenderer waterMeshRendeer;
		public Water2DTool.Water2D_Simulation simulation;
		public ParticleSystem waterSteam;
		public ParticleSystemRenderer waterSteamRenderer;
		public CookingWater_Data waterData;

		public AudioSource boilWater_AudioSource;
		public AudioSource sizzlingOil_AudioSource;

		[Space(10)]
		public float bubblesMinOpacity;

		[Space(10)]
		public float steamMinEmission;
		[Space(10)]
		public float steamMinOpacity;

		[Space(10)]
		public Material potMaterial;
		/// <summary>
		/// Heat progress in seconds, kept between 0 and boilingTime. Divided by boilingTime it
		/// gives the 0..1 waterState that drives the visuals and the boiling volume.
		/// </summary>
		public float timePassed;

		public Inventory inv;		

		public GameObject referenceTo_waterLine;

		/// <summary>
		/// Water depth in the pot's local units. It only grows here, by 0.005 per physics step
		/// while the tap is on, and UpdateWaterLevel caps it at maxCookingWaterHeight.
		/// </summary>
		public float cookingWaterHeight;
		/// <summary>
		/// Counts physics steps up to 60, when the recipe check runs and the count resets to 0.
		/// </summary>
		public int cookingUpdateCounter;

		void Start()
		{
			// The renderer is cached here for UpdateCookingWater, which first runs from Update,
			// after Start.
			waterSteamRenderer = waterSteam.GetComponent<ParticleSystemRenderer>();
		}

		void Awake()
		{
			// Unity runs Awake before Start, so the inventory is fetched and the water line placed
			// before the steam renderer is cached. This needs GameLoopHelper.inst to be set
			// already. UpdateWaterLevel also needs simulation and the inventory's pot water object
			// to exist.
			inv = GameLoopHelper.inst.GetInventory();
			UpdateWaterLevel();				
		}

		[Space(10)]
		public float bubblesStartSpeed = -0.5f;
		public float bubblesEndSpeed = -3f;
		public float bubblesMaxOpacity = 0.1f;

		public float steamMaxEmission = 30f;
		public float steamMaxOpacity = 0.18f;

		/// <summary>
		/// Range for the pot material's _HeatBlendEnd, interpolated by waterState; at 0.5 it gives
		/// 0.475.
		/// </summary>
		public float heatBlendEndMin = 0.35f;
		public float heatBlendEndMax = 0.6f;

		[Space(10)]
		public float boilingTime = 10f;

		/// <summary>
		/// Upper limit for cookingWaterHeight. Reaching it clamps the height and calls the
		/// inventory's tap toggle.
		/// </summary>
		public float maxCookingWaterHeight = 2.5f;

		void Update()
		{
			if (inv.cookingOn)
			{
				// While heating, timePassed climbs by frame time and is clamped to boilingTime, so
				// with boilingTime 10 the pot reaches full boil after 10 seconds. After that the
				// visuals keep their last values and are not refreshed.
				if (timePassed < boilingTime)
				{
					timePassed += Time.deltaTime;
					if (timePassed > boilingTime)
					{
						timePassed = boilingTime;						
					}

					UpdateCookingWater(timePassed / boilingTime);
				}

				//Steam Position:
				Vector3 pos = waterSteam.transform.position;
				pos.y = simulation.waterLineCurrentWorldPos.y;
				waterSteam.transform.position = pos;				
			} else
			{
				// While cooling, timePassed falls at the same rate and stops at 0. The visuals are
				// refreshed every frame, including at 0, which also rechecks whether the steam
				// object should be shown.
				timePassed -= Time.deltaTime;
				if (timePassed < 0)
				{
					timePassed = 0;					
				}
				UpdateCookingWater(timePassed / boilingTime);

				if (simulation != null)
				{
					//Steam Position:
					Vector3 pos = waterSteam.transform.position;
					pos.y = simulation.waterLineCurrentWorldPos.y;
					waterSteam.transform.position = pos;					
				}
			}
		}

		/// <summary>
		/// waterState runs from 0 (cold) to 1 (full boil), and each property is linearly
		/// interpolated. For example, at 0.5 bubblesSpeed is Mathf.Lerp(-0.5, -3, 0.5) = -1.75, and
		/// steam emission is halfway between steamMinEmission and 30.
		/// </summary>
		public void UpdateCookingWater(float waterState)
		{
			// The visual changes apply only when the inventory has a pot water object.
			if (inv.referenceToCookingPotWater != null)
			{				
				waterData.bubblesSpeed = Mathf.Lerp(bubblesStartSpeed, bubblesEndSpeed, waterState);
				waterMeshRendeer.material.SetFloat("_BubblesOpacity", Mathf.Lerp(bubblesMinOpacity, bubblesMaxOpacity, waterState));

				// ParticleSystem modules are accessor structs bound to the system, so setting
				// rateOverTime on this local copy still changes the emitter.
				var emission = waterSteam.emission;
				emission.rateOverTime = Mathf.Lerp(steamMinEmission, steamMaxEmission, waterState);

				waterSteamRenderer.material.SetFloat("_Opacity", Mathf.Lerp(steamMinOpacity, steamMaxOpacity, waterState));

				potMaterial.SetFloat("_HeatIntensity", waterState);
				potMaterial.SetFloat("_HeatBlendEnd", Mathf.Lerp(heatBlendEndMin, heatBlendEndMax, waterState));				
			}

			// Steam is shown only when there is more than 0.1 units of water and a pot water
			// object exists; otherwise it is hidden whatever the waterState.
			if (cookingWaterHeight > 0.1f && inv.referenceToCookingPotWater != null)
			{				
				waterSteam.gameObject.SetActive(true);
			}
			else
			{
				waterSteam.gameObject.SetActive(false);				
			}
		}


		/// <summary>
		/// Returns whether an item name satisfies one recipe ingredient slot. Category names such
		/// as "Any Fish" test membership in the matching inventory list, and "Any Vegetable"
		/// accepts a match in any of three vegetable lists. Any other ingredient name falls through
		/// to the name comparison at the end.
		/// </summary>
		bool ReturnTrueIfHasItem(string tempItemName, string tempIngredientName, ItemData tItemData5)
		{
			if (tempIngredientName.Equals("Any Fish"))
			{
				if (inv.ReturnList_Cooking_ListOf_Fish().Contains(tempItemName))
				{
					return true;
				}				
			} else if (tempIngredientName.Equals("Egg"))
			{
				if (inv.ReturnList_Cooking_ListOf_Egg().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Duck Egg"))
			{
				if (inv.ReturnList_Cooking_ListOf_DuckEgg().Contains(tempItemName))
				{
					return true;
				}
			}
			else if (tempIngredientName.Equals("Any Edible Seafood"))
			{
				if (inv.ReturnList_Cooking_ListOf_EdibleSeafood().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Berries"))
			{
				if (inv.ReturnList_Cooking_ListOf_Berries().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Fruit"))
			{
				if (inv.ReturnList_Cooking_ListOf_Fruit().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Herb"))
			{
				if (inv.ReturnList_Cooking_ListOf_Herb().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Cheese"))
			{
				if (inv.ReturnList_Cooking_ListOf_Cheese().Contains(tempItemName))
				{
					return true;
				}				
			} else if (tempIngredientName.Equals("Any Meat"))
			{
				if (inv.ReturnList_Cooking_ListOf_Meat().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Nut"))
			{
				if (inv.ReturnList_Cooking_ListOf_Nut().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Mushroom"))
			{
				if (inv.ReturnList_Cooking_ListOf_Mushroom().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Octopus"))
			{
				if (inv.ReturnList_Cooking_ListOf_Octopus().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Crab"))
			{
				if (inv.ReturnList_Cooking_ListOf_Crab().Contains(tempItemName))
				{
					return true;
				}				
			} else if (tempIngredientName.Equals("Milk"))
			{
				if (inv.ReturnList_Cooking_ListOf_Milk().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Clam"))
			{
				if (inv.ReturnList_Cooking_ListOf_Clam().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Nigiri Sushi"))
			{
				if (inv.ReturnList_Cooking_ListOf_NigiriSushi().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Gumball"))
			{
				if (inv.ReturnList_Cooking_ListOf_Gumball().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Grapes"))
			{
				if (inv.ReturnList_Cooking_ListOf_Grapes().Contains(tempItemName))
				{
					return true;
				}				
			} else if (tempIngredientName.Equals("Any Grain"))
			{
				if (inv.ReturnList_Cooking_ListOf_Grain().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Shrimp"))
			{
				if (inv.ReturnList_Cooking_ListOf_Shrimp().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Snail"))
			{
				if (inv.ReturnList_Cooking_ListOf_Snail().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Salmon"))
			{
				if (inv.ReturnList_Cooking_ListOf_Salmon().Contains(tempItemName))
				{
					return true;
				}				
			} else if (tempIngredientName.Equals("Any Squid"))
			{
				if (inv.ReturnList_Cooking_ListOf_Squid().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Shark"))
			{
				if (inv.ReturnList_Cooking_ListOf_Shark().Contains(tempItemName))
				{
					return true;
				}				
			}
			else if (tempIngredientName.Equals("Any Crayfish"))
			{
				if (inv.ReturnList_Cooking_ListOf_Crayfish().Contains(tempItemName))
				{
					return true;
				}
			}
			else if (tempIngredientName.Equals("Any Vegetable"))
			{
				if (inv.ReturnList_Cooking_ListOf_AnyLargeVegetable().Contains(tempItemName))
				{
					return true;
				}

				if (inv.ReturnList_Cooking_ListOf_AnyVegetable().Contains(tempItemName))
				{
					return true;
				}

				if (inv.ReturnList_Cooking_ListOf_AnySmallVegetable().Contains(tempItemName))
				{
					return true;
				}				
			}
			else
			{
				// Strips size prefixes so sized variants count as the plain ingredient. For
				// example, "Large Carrot" becomes "Carrot" and satisfies a "Carrot" slot.
				string somethingtempitemnamefixed = tempItemName.Replace("Large ", "").Replace("Small ", "");

				if (tempIngredientName.Equals(somethingtempitemnamefixed))
				{
					return true;
				}				
			}

			return false;
		}


		/// <summary>
		/// Checks every recipe in list order against the ingredients in the pot. At most one recipe
		/// is cooked per call, because the break after a success ends the search.
		/// </summary>
		public void CheckIfCookedEntireRecipe()
		{
			for (int i = 0; i < inv.referenceToRecipeListInfo.transform.childCount; i++)
			{
				for (int j = 0; j < inv.referenceToCookingIngredients.transform.childCount; j++)
				{
					// Claim flags are cleared before each recipe, so ingredients claimed by an
					// earlier recipe that did not complete can be claimed again.
					inv.referenceToCookingIngredients.transform.GetChild(j).GetComponent<CookingIngredientData>().checkingRecipeAdded = false;
				}

				RecipeInfo tempRecipeInfo = inv.referenceToRecipeListInfo.transform.GetChild(i).GetComponent<RecipeInfo>();

				string tempIngredient1 = tempRecipeInfo.ingredient1Name;
				string tempIngredient2 = tempRecipeInfo.ingredient2Name;
				string tempIngredient3 = tempRecipeInfo.ingredient3Name;
				string tempIngredient4 = tempRecipeInfo.ingredient4Name;
				string tempIngredient5 = tempRecipeInfo.ingredient5Name;
				string tempIngredient6 = tempRecipeInfo.ingredient6Name;
				string tempIngredient7 = tempRecipeInfo.ingredient7Name;
				string tempIngredient8 = tempRecipeInfo.ingredient8Name;
				string tempIngredient9 = tempRecipeInfo.ingredient9Name;

				// Each of the nine slots has a filled flag and a value. The values are the base
				// values of the matched items and are summed later into the dish value.
				bool isIngredient1Added = false;
				bool isIngredient2Added = false;
				bool isIngredient3Added = false;
				bool isIngredient4Added = false;
				bool isIngredient5Added = false;
				bool isIngredient6Added = false;
				bool isIngredient7Added = false;
				bool isIngredient8Added = false;
				bool isIngredient9Added = false;

				int tItemDataValue1 = 0;
				int tItemDataValue2 = 0;
				int tItemDataValue3 = 0;
				int tItemDataValue4 = 0;
				int tItemDataValue5 = 0;
				int tItemDataValue6 = 0;
				int tItemDataValue7 = 0;
				int tItemDataValue8 = 0;
				int tItemDataValue9 = 0;

				// Each ingredient whose own timePassed has reached 15 goes to the first
				// still-empty slot, from 1 to 9, that it fits; continue then moves on to the next
				// ingredient. An ingredient that fits only filled slots stays unclaimed. For
				// example, two eggs against slots "Egg" and "Egg" fill slot 1 and then slot 2.
				for (int j = 0; j < inv.referenceToCookingIngredients.transform.childCount; j++)
				{
					ItemData tItemData5 = inv.referenceToCookingIngredients.transform.GetChild(j).GetComponent<ItemData>();
					CookingIngredientData tCookingIngred = inv.referenceToCookingIngredients.transform.GetChild(j).GetComponent<CookingIngredientData>();

					if (!tCookingIngred.checkingRecipeAdded)
					{
						if (tCookingIngred.timePassed >= 15)
						{
							if (tItemData5.itemName.Equals(tempIngredient1) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient1, tItemData5))
							{
								if (!isIngredient1Added)
								{
									isIngredient1Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									// The value is looked up in the item dictionary by the item's
									// own name, not the slot's category name.
									tItemDataValue1 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient2) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient2, tItemData5))
							{
								if (!isIngredient2Added)
								{
									isIngredient2Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue2 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient3) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient3, tItemData5))
							{
								if (!isIngredient3Added)
								{
									isIngredient3Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue3 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient4) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient4, tItemData5))
							{
								if (!isIngredient4Added)
								{
									isIngredient4Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue4 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient5) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient5, tItemData5))
							{
								if (!isIngredient5Added)
								{
									isIngredient5Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue5 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient6) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient6, tItemData5))
							{
								if (!isIngredient6Added)
								{
									isIngredient6Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue6 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient7) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient7, tItemData5))
							{
								if (!isIngredient7Added)
								{
									isIngredient7Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue7 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient8) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient8, tItemData5))
							{
								if (!isIngredient8Added)
								{
									isIngredient8Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue8 = inv.itemDictionary[tItemData5.itemName].value;
									continue;
								}
							}

							if (tItemData5.itemName.Equals(tempIngredient9) || ReturnTrueIfHasItem(tItemData5.itemName, tempIngredient9, tItemData5))
							{
								if (!isIngredient9Added)
								{
									isIngredient9Added = true;
									tCookingIngred.checkingRecipeAdded = true;
									tItemDataValue9 = inv.itemDictionary[tItemData5.itemName].value;
								}
							}
						}
					}
				}

				// The recipe is complete when every slot is either filled or left blank in the
				// recipe. Unclaimed extra ingredients in the pot do not block it.
				if (isIngredient1Added || tempIngredient1.Equals(""))
				{
					if (isIngredient2Added || tempIngredient2.Equals(""))
					{
						if (isIngredient3Added || tempIngredient3.Equals(""))
						{
							if (isIngredient4Added || tempIngredient4.Equals(""))
							{
								if (isIngredient5Added || tempIngredient5.Equals(""))
								{
									if (isIngredient6Added || tempIngredient6.Equals(""))
									{
										if (isIngredient7Added || tempIngredient7.Equals(""))
										{
											if (isIngredient8Added || tempIngredient8.Equals(""))
											{
												if (isIngredient9Added || tempIngredient9.Equals(""))
												{
													// The dish is placed at the average position of
													// every pot ingredient, including those the recipe
													// did not use.
													float averageXPos = 0;
													float averageYPos = 0;

													for (int j = 0; j < inv.referenceToCookingIngredients.transform.childCount; j++)
													{
														averageXPos += inv.referenceToCookingIngredients.transform.GetChild(j).transform.position.x;
														averageYPos += inv.referenceToCookingIngredients.transform.GetChild(j).transform.position.y;
													}

													averageXPos /= inv.referenceToCookingIngredients.transform.childCount;
													averageYPos /= inv.referenceToCookingIngredients.transform.childCount;


													// Running sum of bonus terms. It is added to the
													// ingredient-based multiplier passed to
													// AddCustomCookingItem, and each bonus below adds or
													// subtracts a fixed amount.
													float otherFactorThatMultipliesvalue = 0;

													string tempRecipeName2 = tempRecipeInfo.recipeName;
													string tempPrefPotNameString3 = "";

													// The recipe's preferred vessel comes from the first
													// vessel list, in this order, that contains the
													// recipe. Cooking in that vessel adds 1.5.
													if (inv.ReturnList_CookingPot_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Cooking Pot";
													} else if (inv.ReturnList_FryingPan_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Frying Pan";
													}
													else if (inv.ReturnList_Wok_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Wok";
													}
													else if (inv.ReturnList_PressureCooker_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Pressure Cooker";
													}
													else if (inv.ReturnList_CrystalFryingPan_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Crystal Frying Pan";
													}
													else if (inv.ReturnList_SaucePot_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Sauce Pot";
													}
													else if (inv.ReturnList_BainMarie_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Bain Marie";
													}
													else if (inv.ReturnList_StoveTopOven_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Stove Top Oven";
													}
													else if (inv.ReturnList_FusionCooker_PrefRecipes().Contains(tempRecipeName2))
													{
														tempPrefPotNameString3 = "Fusion Cooker";
													}

													if (inv.CookingPotNameInSlot.Equals(tempPrefPotNameString3))
													{
														inv.addPopUpToList("Boost2", 0, true, inv.TRRef.T(tempPrefPotNameString3, true) + inv.TRRef.T(". Value Greatly Boosted!", true), true, 400, false);
														otherFactorThatMultipliesvalue += 1.5f;
													}

													int sizeModifierAdded = 0;
													int sizeModifierRemoved = 0;

													//Size Modifier:
													for (int j = 0; j < inv.referenceToCookingIngredients.transform.childCount; j++)
													{
														CookingIngredientData tCookingIngred = inv.referenceToCookingIngredients.transform.GetChild(j).GetComponent<CookingIngredientData>();

														if (tCookingIngred.checkingRecipeAdded)
														{
															ItemData sItemData = tCookingIngred.GetComponent<ItemData>();

															if (sItemData.itemName.Contains("Large"))
															{
																otherFactorThatMultipliesvalue += 0.5f;
																sizeModifierAdded++;
															}
															else if (sItemData.itemName.Contains("Small") && sItemData.itemName.Contains("Small"))
															{
																otherFactorThatMultipliesvalue -= 0.5f;
																sizeModifierRemoved++;
															}

															// Unity defers Destroy until the end of the frame,
															// so childCount and GetChild still see these objects
															// for the rest of this method.
															Destroy(inv.referenceToCookingIngredients.transform.GetChild(j).gameObject);
														}
													}

													// Keeps the completion sound to at most one play
													// across the first-cook and discovery branches
													// below.
													bool hasAddedToDisSession = false;

													// A newly unlocked recipe adds 1 to the multiplier
													// and shows a discovery popup.
													if (inv.UnlockCookingRecipeWhenCooked(tempRecipeInfo.recipeName))
													{
														inv.addPopUpToList("Boost2", 0, true, "Discovery. Value Boosted!", true, 400, false);
														otherFactorThatMultipliesvalue += 1;
													}

													// The first cook of a recipe adds 1 and plays the
													// completion sound.
													if (inv.AddRecipeToYouCookedThisBefore(tempRecipeInfo.recipeName))
													{
														inv.addPopUpToList("Boost3", 0, true, "First Time Cooked. Value Boosted!", true, 400, false);
														otherFactorThatMultipliesvalue += 1;

														if (!hasAddedToDisSession)
														{
															inv.referenceAudioScript.PlaySFX("Completed Card Quest", Vector3.zero, 0.5f, 1);
															hasAddedToDisSession = true;
														}
													}

													if (inv.CardBonus_LuckyClover >= 1)
													{
														// Random.Range with int arguments excludes the upper
														// bound, so while the card bonus is held this is a 1
														// in 3 chance of +1.
														if (Random.Range(0, 3) == 0)
														{
															inv.addPopUpToList("Card Pack", 1, true, "Lucky Clover. Value Boosted!", true, 215, false);
															otherFactorThatMultipliesvalue += 1;
														}
													}

													if (inv.CardBonus_MoreValuableCookedDishes >= 1)
													{
														inv.addPopUpToList("Card Pack", 1, true, "More Valuable Cooked Dishes. Value Boosted!", true, 215, false);
														otherFactorThatMultipliesvalue += 1;
													}

													// The size popups report only the net direction;
													// equal counts show neither.
													if (sizeModifierAdded > sizeModifierRemoved) {
														inv.addPopUpToList("Boost1", 0, true, "Value Boosted for Ingredient Size.", true, 400, false);
													}

													if (sizeModifierRemoved > sizeModifierAdded)
													{
														inv.addPopUpToList("BoostDown1", 0, true, "Value Decreased for Ingredient Size.", true, 400, false);
													}

													// A 1 in 10 chance of a further +0.5.
													if (Random.Range(0,10) == 0)
													{
														inv.addPopUpToList("Boost4", 1, true, "Value Boosted!", true, 215, false);
														otherFactorThatMultipliesvalue += 0.5f;
													}

													if (inv.UnlockCookingRecipeWhenCooked(tempRecipeInfo.recipeName))
													{
														inv.addPopUpToList(tempRecipeInfo.recipeName, 0, true, "Cooked " + tempRecipeInfo.recipeName + ".", true, 400, false);

														if (!hasAddedToDisSession)
														{
															inv.referenceAudioScript.PlaySFX("Completed Card Quest", Vector3.zero, 0.5f, 1);
															hasAddedToDisSession = true;
														}
													} else
													{
														inv.addPopUpToList(tempRecipeInfo.recipeName, 0, true, "Cooked " + tempRecipeInfo.recipeName + ".", true, 400, false);
													}

													inv.AddToCardQuestValue("Cooking Quest", 1, 0);

													inv.referenceAudioScript.PlaySFX("Cooked Something", Vector3.zero, 0.5f, 1);

													// The dish's remaining time is a quarter of the
													// first pot child's cooked time. Because destruction
													// is deferred, this child may be one of the
													// ingredients just used.
													float tempTimeLimitLeft = inv.referenceToCookingIngredients.transform.GetChild(0).GetComponent<CookingIngredientData>().timePassed / 4;
													int customValueBasedOnIngredientsValue = tItemDataValue1 + tItemDataValue2 + tItemDataValue3 + tItemDataValue4 + tItemDataValue5 + tItemDataValue6 + tItemDataValue7 + tItemDataValue8 + tItemDataValue9;
													Debug.Log("customValueBasedOnIngredientsValue: " + customValueBasedOnIngredientsValue.ToString());

													// Recipes missing from the item dictionary fall back
													// to a base value of 300.
													int normalValueOfItemInDictionary = 300;
													if (inv.itemDictionary.ContainsKey(tempRecipeInfo.recipeName))
													{
														normalValueOfItemInDictionary = inv.itemDictionary[tempRecipeInfo.recipeName].value;
														Debug.Log("normalValueOfItemInDictionary: " + normalValueOfItemInDictionary.ToString());
													}
													

													// Example: ingredients worth 20 and 30 sum to 50,
													// and times 7 give 350. Against a recipe base of 350
													// the multiplier is 1.0, and with the
													// preferred-vessel bonus the dish receives 2.5.
													int TheFinalDesiredValueWeWant = customValueBasedOnIngredientsValue * 7;
													Debug.Log("TheFinalDesiredValueWeWant: " + TheFinalDesiredValueWeWant.ToString());

													float increasedValueMultiplierForCookedDishes = 0;
													increasedValueMultiplierForCookedDishes = (float)TheFinalDesiredValueWeWant / (float)normalValueOfItemInDictionary;
													Debug.Log("increasedValueMultiplierForCookedDishes: " + increasedValueMultiplierForCookedDishes.ToString());

													inv.AddCustomCookingItem(tempRecipeInfo.recipeName, averageXPos, averageYPos, tempTimeLimitLeft, false, 0, 0, increasedValueMultiplierForCookedDishes + otherFactorThatMultipliesvalue);

													if (inv.CardBonus_EarnMoneyAfterCookingNextMeal >= 1)
													{
														inv.addPopUpToList("Card Pack", 1, true, "Earn Money After Cooking Next Meal.", true, 215, false);
														inv.AddToCardQuestValue("Earn Money After Cooking Next Meal", 1, 0);
														// Random.Range(250, 501) gives a whole amount from
														// 250 to 500.
														inv.playerStatsReference.addMoney(Random.Range(250, 251 + 250));
													}

													// Any other recipes that are also complete wait for
													// a later check 60 physics steps on.
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private void FixedUpdate()
		{			
			cookingUpdateCounter++;
			// The recipe check runs every 60 physics steps rather than every step.
			if (cookingUpdateCounter == 60)
			{
				CheckIfCookedEntireRecipe();
				cookingUpdateCounter = 0;
			}

			if (inv.waterTapOn)
			{
				// Each step with the tap on adds 0.005 height, so filling from empty to the
				// default cap of 2.5 takes 500 steps. timePassed also drops 0.04 per step, cooling
				// the water as it fills.
				cookingWaterHeight += 0.005f;

				timePassed -= 0.04f;
				if (timePassed < 0f)
				{
					timePassed = 0;					
				}

				UpdateWaterLevel();
				// Volume scales with the heat ratio and the audio script's ambient and master
				// volumes. For example, half boiled with both volumes at 1 gives 0.05 while
				// filling and 0.15 with the tap off.
				boilWater_AudioSource.volume = (timePassed / boilingTime) * 0.1f * inv.referenceAudioScript.ambientVolume * inv.referenceAudioScript.masterVolume;
			} else
			{
				// With the tap off, boiling is heard only when the pot water object exists and
				// there is more than 0.2 units of water.
				if (inv.referenceToCookingPotWater != null && cookingWaterHeight > 0.2f)
				{
					boilWater_AudioSource.volume = (timePassed / boilingTime) * 0.3f * inv.referenceAudioScript.ambientVolume * inv.referenceAudioScript.masterVolume;					
				}
				else
				{
					boilWater_AudioSource.volume = 0f;					
				}
			}

			// Turning cooking off silences the boiling sound whatever the branches above set.
			if (!inv.cookingOn)
			{
				boilWater_AudioSource.volume = 0f;
			}
		}

		public void UpdateWaterLevel()
		{
			// Clamping happens before the water line moves, so the shown level never goes past the
			// cap.
			if (cookingWaterHeight > maxCookingWaterHeight)
			{
				cookingWaterHeight = maxCookingWaterHeight;

				// Re-fetches the inventory if it is not set yet, because both the tap toggle and
				// the mesh rebuild below need it.
				if (inv == null)
				{
					Debug.Log("inv was null");					
					inv = GameLoopHelper.inst.GetInventory();					
				}

				// Once the cap is reached, the inventory's tap toggle is called from inside the
				// filling step that crossed it.
				inv.TurnCookingWaterTapOnOff();				
			}

			// The water line is moved first, then the simulation is forced to update and the pot
			// water mesh is rebuilt, so the shown water matches the new height. The pot water
			// object must carry a Water2D_Tool component.
			referenceTo_waterLine.transform.localPosition = new Vector3(0, cookingWaterHeight, 0);

			simulation.ForceUpdateWaterDisplacement();
			inv.referenceToCookingPotWater.GetComponent<Water2DTool.Water2D_Tool>().RecreateWaterMesh();

		}

	}

}
