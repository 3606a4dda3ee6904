/*
 * Builds, refreshes and tears down the on-screen panels for a pet creature, and changes its hp,
 * energy and hunger. The open methods instantiate prefabs into holders owned by the shared
 * inventory object `inv` and keep them in the reference fields; each then calls UpdateCreatureGUI,
 * which copies the current stats, skill progress, food discoveries and name into whichever of
 * those panels exist. The small panel must be opened first, because the full and skill-tree panels
 * copy its portrait sprite. Stat changes in restore and FullyRecoverHpEnergy end by refreshing the
 * panels. A separate pass scans the scene's enemies and drops this pet from their aggro lists.
 */
using Newtonsoft.Json;
using Pathfinding;
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class CreatureStats : MonoBehaviour
{
	/// <summary>
	/// Redraws every open panel from the current fields, and only while the pet follows the player.
	/// Any exception is caught at the end and written to the console, so a failure partway leaves
	/// the remaining widgets showing their old values.
	/// </summary>
	public void UpdateCreatureGUI()
	{
		// The sickness cap runs before the bars are computed, so the bars show hp and energy after
		// they are cut down.
		try
		{
			if (followingPlayer)
			{
				updatePetGUILargeSkillBars();

				//if the pet is sick, then lower its max hp and max energy
				IsSickCapHPAndEnergyUpdate();

				// The overlay fill is one minus the multiplier. For example, a max-hp multiplier
				// of 0.6 fills child 14 to 0.4.
				if(isSick == true)
				{
					//if the pet is sick, then show the sickness on its UI
					referencePetGUISmall.transform.GetChild(14).GetComponent<UnityEngine.UI.Image>().fillAmount = 1.0f - isSickMaxHPMultiplier;
					referencePetGUISmall.transform.GetChild(15).GetComponent<UnityEngine.UI.Image>().fillAmount = 1.0f - isSickMaxEnergyMultiplier;
				} else
                {
					//if the pet is not sick, then hide the sickness on its UI
					referencePetGUISmall.transform.GetChild(14).GetComponent<UnityEngine.UI.Image>().fillAmount = 0.0f;
					referencePetGUISmall.transform.GetChild(15).GetComponent<UnityEngine.UI.Image>().fillAmount = 0.0f;
				}

				//update small pet GUI
				float hpPercent = (float)hp / (float)hp_max;
				// Both operands are cast to float so the division is not done on integers. For
				// example, hp 30 of 40 gives 0.75 here, where integer division would give 0.
				referencePetGUISmall.transform.GetChild(3).GetComponent<UnityEngine.UI.Image>().fillAmount = hpPercent;

				float energyPercent = (float)energy / (float)energy_max;
				referencePetGUISmall.transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().fillAmount = energyPercent;

				// The explicit bool conversion of a Unity object is false when the panel was never
				// created or has since been destroyed.
				if ((bool)referencePetGUINamePet)
				{
					referencePetGUINamePet.GetComponent<PetInventoryWindow>().petReferenceForThisMenu = gameObject;
				}

				//update large pet GUI
				if (referencePetGUILarge)
				{
					referencePetGUILarge.GetComponent<PetInventoryWindow>().petReferenceForThisMenu = gameObject;

					// Each of the five skill rows repeats the same steps: hide every bar under the
					// row's child 2, then show the first N bars, where N is that skill's exp, then
					// write its level into child 3. An exp above the row's bar count makes
					// GetChild throw, which ends the update through the catch below.
					GameObject skillsBarHolder1 = referencePetGUILarge.transform.GetChild(0).transform.GetChild(0).transform.GetChild(2).gameObject;
					for (int i = 0; i < skillsBarHolder1.transform.childCount; i++)
					{
						skillsBarHolder1.transform.GetChild(i).transform.gameObject.SetActive(false);
					}
					for (int i = 0; i < powerSkillExp; i++)
					{
						skillsBarHolder1.transform.GetChild(i).transform.gameObject.SetActive(true);
					}
					referencePetGUILarge.transform.GetChild(0).transform.GetChild(0).transform.GetChild(3).gameObject.GetComponent<TextMeshProUGUI>().text = "" + powerSkillLevel.ToString();

					GameObject skillsBarHolder2 = referencePetGUILarge.transform.GetChild(0).transform.GetChild(1).transform.GetChild(2).gameObject;
					for (int i = 0; i < skillsBarHolder2.transform.childCount; i++)
					{
						skillsBarHolder2.transform.GetChild(i).transform.gameObject.SetActive(false);
					}
					for (int i = 0; i < speedSkillExp; i++)
					{
						skillsBarHolder2.transform.GetChild(i).transform.gameObject.SetActive(true);
					}
					referencePetGUILarge.transform.GetChild(0).transform.GetChild(1).transform.GetChild(3).gameObject.GetComponent<TextMeshProUGUI>().text = "" + speedSkillLevel.ToString();

					GameObject skillsBarHolder3 = referencePetGUILarge.transform.GetChild(0).transform.GetChild(2).transform.GetChild(2).gameObject;
					for (int i = 0; i < skillsBarHolder3.transform.childCount; i++)
					{
						skillsBarHolder3.transform.GetChild(i).transform.gameObject.SetActive(false);
					}
					for (int i = 0; i < skillSkillExp; i++)
					{
						skillsBarHolder3.transform.GetChild(i).transform.gameObject.SetActive(true);
					}
					referencePetGUILarge.transform.GetChild(0).transform.GetChild(2).transform.GetChild(3).gameObject.GetComponent<TextMeshProUGUI>().text = "" + skillSkillLevel.ToString();

					GameObject skillsBarHolder4 = referencePetGUILarge.transform.GetChild(0).transform.GetChild(3).transform.GetChild(2).gameObject;
					for (int i = 0; i < skillsBarHolder4.transform.childCount; i++)
					{
						skillsBarHolder4.transform.GetChild(i).transform.gameObject.SetActive(false);
					}
					for (int i = 0; i < bondSkillExp; i++)
					{
						skillsBarHolder4.transform.GetChild(i).transform.gameObject.SetActive(true);
					}
					referencePetGUILarge.transform.GetChild(0).transform.GetChild(3).transform.GetChild(3).gameObject.GetComponent<TextMeshProUGUI>().text = "" + bondSkillLevel.ToString();

					GameObject skillsBarHolder5 = referencePetGUILarge.transform.GetChild(0).transform.GetChild(4).transform.GetChild(2).gameObject;
					for (int i = 0; i < skillsBarHolder5.transform.childCount; i++)
					{
						skillsBarHolder5.transform.GetChild(i).transform.gameObject.SetActive(false);
					}
					for (int i = 0; i < racingRankSkillExp; i++)
					{
						skillsBarHolder5.transform.GetChild(i).transform.gameObject.SetActive(true);
					}
					referencePetGUILarge.transform.GetChild(0).transform.GetChild(4).transform.GetChild(3).gameObject.GetComponent<TextMeshProUGUI>().text = "" + racingRankSkillLevel.ToString();

					//update hunger
					referencePetGUILarge.transform.GetChild(4).transform.GetChild(1).gameObject.GetComponent<Image>().fillAmount = (float)hunger / (float)hunger_max;

					// A gender string that is neither "Male" nor "Female" leaves the icon sprite
					// as it was.
					referencePetGUILarge.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = creatureName;

					if (gender.Equals("Male"))
					{
						referencePetGUILarge.transform.GetChild(3).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsGenderIcons[0];
					}
					else if (gender.Equals("Female"))
					{
						referencePetGUILarge.transform.GetChild(3).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsGenderIcons[1];
					}

					// The ratio picks one of four icons by quarter. For example, happiness 60 of
					// 100 gives 0.6, which lands in the 0.50 band and uses index 1.
					float happinessPercent = (float)happiness / (float)happiness_max;
					if (happinessPercent >= 0.75)
					{
						referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[0];
					}
					else if (happinessPercent >= 0.50)
					{
						referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[1];
					}
					else if (happinessPercent >= 0.25)
					{
						referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[2];
					}
					else
					{
						referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[3];
					}

					// Points the atlas at the inventory item sprites, so the food lookups below
					// find icons by the item's sprite name.
					inv.abilityIconsAtlas = inv.referenceIconAtlas_itemSpritesInventory;

					// An undiscovered food slot shows entry 0 of the favorite/disliked icon array.
					// A discovered one needs exactly one sprite with that name, because Single
					// throws on zero matches or on duplicates.
					if (favoriteFood1Discovered == false)
					{
						referencePetGUILarge.transform.GetChild(8).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
					}
					else
					{
						Sprite favoriteFood1Icon = inv.abilityIconsAtlas.Single(s => s.name == favoriteFood1);
						referencePetGUILarge.transform.GetChild(8).GetComponent<UnityEngine.UI.Image>().sprite = favoriteFood1Icon;
					}

					if (favoriteFood2Discovered == false)
					{
						referencePetGUILarge.transform.GetChild(9).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
					}
					else
					{
						Sprite favoriteFood2Icon = inv.abilityIconsAtlas.Single(s => s.name == favoriteFood2);
						referencePetGUILarge.transform.GetChild(9).GetComponent<UnityEngine.UI.Image>().sprite = favoriteFood2Icon;
					}

					if (dislikedFood1Discovered == false)
					{
						referencePetGUILarge.transform.GetChild(10).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
					}
					else
					{
						Sprite dislikedFood1Icon = inv.abilityIconsAtlas.Single(s => s.name == dislikedFood1);
						referencePetGUILarge.transform.GetChild(10).GetComponent<UnityEngine.UI.Image>().sprite = dislikedFood1Icon;
					}

					if (dislikedFood2Discovered == false)
					{
						referencePetGUILarge.transform.GetChild(11).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
					}
					else
					{
						Sprite dislikedFood2Icon = inv.abilityIconsAtlas.Single(s => s.name == dislikedFood2);
						referencePetGUILarge.transform.GetChild(11).GetComponent<UnityEngine.UI.Image>().sprite = dislikedFood2Icon;
					}

					UpdateAbilityIcons();
				}

				//update the small pet GUI to show the pet name
				referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
				// The skill-tree title is only updated when that panel is open.
				if(referencePetGUISkillTree != null)
                {
					referencePetGUISkillTree.transform.GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>().text = creatureName;
                }
				referencePetGUISmall.GetComponent<PetSmallInventoryWindow>().UpdateHoverInfo();

				UpdateCanMountToggleVisibilityOnPetGUISmall();
			}
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
		}

	}

	public void updatePetGUILargeSkillBars()
	{
	}

	/// <summary>
	/// Recreates the small panel from scratch. It first removes any small panels already under the
	/// holder, then loads, parents, positions and fills in a new one.
	/// </summary>
	public void openSmallPetGUI()
	{
		try
		{
			UnityEngine.Debug.Log("openSmallPetGUI()");

			if (inv?.PetSmallGUIsRef != null)
			{
				// The loop runs from last to first, and DestroyImmediate removes each child at
				// once. Because the count shrinks as it goes, the remaining indices stay valid.
				for (int i = inv.PetSmallGUIsRef.transform.childCount - 1; i >= 0; i--)
				{
					GameObject childObject = inv.PetSmallGUIsRef.transform.GetChild(i)?.gameObject;
					if (childObject != null)
					{
						GameObject.DestroyImmediate(childObject);
					}
				}
			}

			GameObject prefab = UnityEngine.Resources.Load<GameObject>("Prefabs/petGUISmall");
			if (prefab != null)
			{
				referencePetGUISmall = Instantiate(prefab, Vector3.zero, Quaternion.identity);
			}

			// Stops here when no small panel object is held, for example when the prefab failed to
			// load on a first open.
			if (referencePetGUISmall == null)
			{
				UnityEngine.Debug.LogError("Error instantiating petGUISmall prefab!");
				return;
			}
			referencePetGUISmall.GetComponent<PetSmallInventoryWindow>().petReferenceForThisMenu = gameObject;

			// `inv` can still be null this late, so it is looked up before the panel is parented
			// under the first child of the pet GUI holder.
			if (inv == null)
			{
				inv = GameLoopHelper.inst?.GetInventory();
			}

			if (inv?.petGUIReference != null && inv.petGUIReference.transform.childCount > 0)
			{
				referencePetGUISmall.transform.SetParent(inv.petGUIReference.transform.GetChild(0));
			}

			// Resets the scale and anchor offset after parenting, so the panel sits at the
			// holder's origin at unit scale.
			RectTransform rectTransform = referencePetGUISmall.GetComponent<RectTransform>();
			if (rectTransform != null)
			{
				rectTransform.localScale = Vector3.one;
				rectTransform.anchoredPosition = Vector3.zero;
			}

			TextMeshProUGUI nameText = referencePetGUISmall.transform.GetChild(6)?.GetComponent<TextMeshProUGUI>();
			if (nameText != null)
			{
				nameText.text = creatureName;
			}

			// The portrait is sprite 19 of the creature's animation set, so the array needs at
			// least 20 entries. Point filtering is applied to the sprite's texture.
			if (creatureAnimationRef?.sprites != null && creatureAnimationRef.sprites.Length > 19)
			{
				spriteGUIPortrait = creatureAnimationRef.sprites[19];
				if (spriteGUIPortrait != null)
				{
					spriteGUIPortrait.texture.filterMode = FilterMode.Point;

					Image portrait = referencePetGUISmall.transform.GetChild(5)?.GetComponent<Image>();
					if (portrait != null)
					{
						portrait.sprite = spriteGUIPortrait;
					}
				}
			}

			RectTransform portraitRect = referencePetGUISmall.transform.GetChild(5)?.GetComponent<RectTransform>();
			if (portraitRect != null)
			{
				// These four creature types get a 33-unit portrait at a slightly different offset.
				// Every other type gets 23 units.
				if (CreatureType.Equals(CreatureTypes.Chicken) || CreatureType.Equals(CreatureTypes.Rooster) ||
					CreatureType.Equals(CreatureTypes.Chick) || CreatureType.Equals(CreatureTypes.Monster))
				{
					portraitRect.localScale = new Vector3(0.05f, 0.05f, 0.05f);
					portraitRect.anchoredPosition = new Vector3(-8.012f, 4.685f, 0f);
					portraitRect.sizeDelta = new Vector2(33f, 33f);
				}
				else
				{
					portraitRect.localScale = new Vector3(0.05f, 0.05f, 0.05f);
					portraitRect.anchoredPosition = new Vector3(-8.1618f, 4.4351f, 0f);
					portraitRect.sizeDelta = new Vector2(23f, 23f);
				}
			}

			UpdateCanMountToggleVisibilityOnPetGUISmall();
			UpdateCreatureGUI();

			if (!givenOptionToName)
			{
				givenOptionToName = true;
			}

			// Find throws when no child is named "Status Effects"; the catch then logs the
			// exception.
			referenceToPetGUISmall_StatusEffects = referencePetGUISmall.transform.Find("Status Effects").gameObject;
		}
		catch (Exception e)
		{
			UnityEngine.Debug.Log("openSmallPetGUI() " + e);
		}
	}

	/// <summary>
	/// Does nothing if the naming panel already exists, so repeated calls never stack copies.
	/// </summary>
	public void OpenNamePetGUI()
	{
		if (referencePetGUINamePet == null)
		{
			referencePetGUINamePet = Instantiate(Spawn.Load("Prefabs/petGUINameYourPet") as GameObject, Vector3.zero, Quaternion.identity, inv.petGUIReferenceNamePetHolder.transform) as GameObject;
			UpdateCreatureGUI();
			updatePetGUILargeSkillBars();
		}
	}

	/// <summary>
	/// Opens the full panel once. It switches furniture edit mode off, builds the panel, copies the
	/// portrait from the small panel, and hides the inventory, player, quest and small-pet panels
	/// while this one is shown.
	/// </summary>
	public void openFullPetGUI()
	{
		if (referencePetGUILarge == null)
		{
			inv.TurnOff_FurnitureEditMode();
			inv.Hide_FurnitureEditMode();

			referencePetGUILarge = Instantiate(Spawn.Load("Prefabs/petGUIFull") as GameObject, inv.petGUIReferencePetFullHolder.transform.position, Quaternion.identity, inv.petGUIReferencePetFullHolder.transform) as GameObject;
			referencePetGUILarge.transform.position = new Vector3(-3.32f, 4.3f, 0f);

			//update large pet GUI
			referencePetGUILarge.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite = referencePetGUISmall.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite;
			RectTransform referenceRectTransform_petPortraitGUI_3 = referencePetGUILarge.transform.GetChild(1).GetComponent<RectTransform>();
			referenceRectTransform_petPortraitGUI_3.sizeDelta = new Vector2(23, 23);
			referenceRectTransform_petPortraitGUI_3.localPosition = new Vector3(15.5f, -15.5f, 0);

			// Chick and Monster, and Chicken and Rooster, replace the default 23-unit size and
			// position with 33 units at their own offsets.
			if (CreatureType.Equals(CreatureTypes.Chick) || CreatureType.Equals(CreatureTypes.Monster))
			{
				referenceRectTransform_petPortraitGUI_3.sizeDelta = new Vector2(33, 33);
				referenceRectTransform_petPortraitGUI_3.localPosition = new Vector3(19.4f, -10.6f, 0);
			}
			else if (CreatureType.Equals(CreatureTypes.Chicken) || CreatureType.Equals(CreatureTypes.Rooster))
			{
				referenceRectTransform_petPortraitGUI_3.sizeDelta = new Vector2(33, 33);
				referenceRectTransform_petPortraitGUI_3.localPosition = new Vector3(19.39f, -10.48f, 0);
			}

			inv.referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
			inv.referenceToPlayerGUI.SetActive(false);
			inv.referenceToQuestDisplay.SetActive(false);
			inv.petGUIReference.SetActive(false);

			UpdateCreatureGUI();
			updatePetGUILargeSkillBars();
		}
	}

	/// <summary>
	/// Builds the skill-tree data the first time, then creates one node object per entry under a
	/// new tree panel.
	/// </summary>
	public void openSkillTreePetGUI()
	{
		if (skillTreeArray.Count == 0)
		{
			generateSkillTree();
		}

		if (referencePetGUISkillTree == null)
		{
			referencePetGUISkillTree = Instantiate(Spawn.Load("GUI/Pet GUI/Genetic Tree/PetGUISkillTree") as GameObject, inv.petGUIReferencePetSkillTreeHolder.transform.position, Quaternion.identity, inv.petGUIReferencePetSkillTreeHolder.transform) as GameObject;
			referencePetGUISkillTree.transform.GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>().text = creatureName;
			referencePetGUISkillTree.transform.position = new Vector3(500, 700, 0);
			referencePetGUISkillTree.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = referencePetGUISmall.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite;
			referencePetGUISkillTree.GetComponent<PetInventoryWindow>().petReferenceForThisMenu = gameObject;

			Vector3 startPosOffsetFromParent = new Vector3(320f, -325f, 0f);

			for (int i = 0; i < skillTreeArray.Count; i++)
			{
				Vector3 position = new Vector3();

				// Position numbers 0 to 7 map to fixed offsets. Any other number keeps the zero
				// vector, so those nodes sit at the start offset alone. For example, number 3
				// gives (-12, 56, 0) + (320, -325, 0) = (308, -269, 0) from the panel's position.
				if (skillTreeArray[i].skillPositionNumber == 0)
				{
					position = new Vector3(-116, 222, 0);
				}
				else if (skillTreeArray[i].skillPositionNumber == 1)
				{
					position = new Vector3(78, 220, 0);
				}
				else if (skillTreeArray[i].skillPositionNumber == 2)
				{
					position = new Vector3(-210, 98, 0);
				}
				else if (skillTreeArray[i].skillPositionNumber == 3)
				{
					position = new Vector3(-12, 56, 0);
				}
				else if (skillTreeArray[i].skillPositionNumber == 4)
				{
					position = new Vector3(205, 105, 0);
				}
				else if (skillTreeArray[i].skillPositionNumber == 5)
				{
					position = new Vector3(-162, -58, 0);
				}
				else if (skillTreeArray[i].skillPositionNumber == 6)
				{
					position = new Vector3(129, -59, 0);
				}
				else if (skillTreeArray[i].skillPositionNumber == 7)
				{
					position = new Vector3(-5, -144, 0);
				}

				position = position + startPosOffsetFromParent;

				GameObject newSkillNode = Instantiate(Spawn.Load("GUI/Pet GUI/Genetic Tree/PetSkillTreeNode") as GameObject, referencePetGUISkillTree.transform.position + position, Quaternion.identity) as GameObject;
				PetSkillTreeNode node = newSkillNode.GetComponent<PetSkillTreeNode>();

				node.skillPositionNumber = skillTreeArray[i].skillPositionNumber;
				node.skillName = skillTreeArray[i].skillName;
				node.skillDescription = skillTreeArray[i].skillDescription;
				node.skillPointsToUnlock = skillTreeArray[i].skillPointsToUnlock;
				node.unlockedSkill = skillTreeArray[i].unlockedSkill;

				Sprite[] images = Resources.LoadAll<Sprite>("GUI/Pet GUI/Genetic Tree/Genetic_Skills/");

				Sprite icon = null;

				// Unlocked skills use the sprite named after the skill. Locked ones use "Unknown"
				// when they cost one point and "Unknown Large" otherwise. Each name must match
				// exactly one loaded sprite.
				if (skillTreeArray[i].unlockedSkill == 1)
				{
					icon = images.Single(s => s.name == node.skillName);
				}
				else
				{

					if(node.skillPointsToUnlock == 1)
                    {
						icon = images.Single(s => s.name == "Unknown");
					}
					else
                    {
						icon = images.Single(s => s.name == "Unknown Large");
					}

				}

				if(skillTreeArray[i].unlockedSkill == 1)
				{
					icon = images.Single(s => s.name == node.skillName);
				}

				newSkillNode.GetComponentInChildren<UnityEngine.UI.Image>().sprite = icon;

				// SetParent appends the node as the panel's last child, so childCount - 1 is the
				// node's own sibling index.
				newSkillNode.transform.SetParent(referencePetGUISkillTree.transform);
				node.positionAsChildOfParentObject = referencePetGUISkillTree.transform.childCount - 1;
			}

			UpdateCreatureGUI();
		}
	}

	
	/// <summary>
	/// Adds the given amounts, which may be negative, to hp, energy and hunger. Each value is
	/// clamped only at its maximum, and the panels are redrawn at the end.
	/// </summary>
	public void restore(int restoreHP, int restoreEnergy = 0, int restoreHunger = 0)
    {
		// Negative hp changes are ignored entirely while `inv` reports a mounted pet.
		if(restoreHP < 0 && inv.mountedPet)
        {
			return;
        }
        // A petrified pet heals by at most 1 hp per call. Negative amounts pass through unchanged.
        if (status_petrified && restoreHP > 1)
        {
            restoreHP = 1;
        }

		// A floating effect is shown only for positive hp or energy amounts. The third argument
		// separates the two kinds of effect.
		if (restoreHP > 0)
		{
			inv.AddDamageEffect(gameObject, Mathf.Abs(restoreHP), 0);
		}
		if (restoreEnergy > 0)
		{
			inv.AddDamageEffect(gameObject, Mathf.Abs(restoreEnergy), 200);
		}

		hp = hp + restoreHP;
		if (hp > hp_max)
		{
			hp = hp_max;
		}

		energy = energy + restoreEnergy;
		if (energy > energy_max)
		{
			energy = energy_max;
		}

		hunger = hunger + restoreHunger;
		// Overfilling clamps hunger to its maximum and clears the hungry status. For example,
		// hunger 90 of 100 plus 20 becomes 100, and the status visuals are then rebuilt.
		if (hunger >= hunger_max)
		{
			restoreHunger = restoreHunger - (hunger - hunger_max);
			hunger = hunger_max;

			status_hungry = false; //remove the status hungry if the pet is full
			AddRemoveAllStatusEffectsVisuals();
		}

		UpdateCreatureGUI();
	}

	/// <summary>
	/// Sets hp and energy straight to their maximums, without the petrified or mounted checks that
	/// restore applies.
	/// </summary>
	public void FullyRecoverHpEnergy()
    {
		hp = hp_max;
		energy = energy_max;

		UpdateCreatureGUI();
	}

	/// <summary>
	/// While the pet is sick, this lowers hp and energy to their reduced caps. The int cast
	/// truncates, so hp_max 41 with a multiplier of 0.5 gives a cap of 20, and hp 25 drops to 20.
	/// Values already below the cap are left alone.
	/// </summary>
	private void IsSickCapHPAndEnergyUpdate()
    {
		if (isSick == true)
		{
			//if the pet is sick, then lower max hp and max energy
			if (hp >= (int)(hp_max * isSickMaxHPMultiplier))
			{
				hp = (int)(hp_max * isSickMaxHPMultiplier);
			}
			if (energy >= (int)(energy_max * isSickMaxEnergyMultiplier))
			{
				energy = (int)(energy_max * isSickMaxEnergyMultiplier);
			}
		}
	}

	/// <summary>
	/// Changes the AI state only when the creature is wandering; any other state is kept.
	/// </summary>
	public void StopWandering()
	{
		if (creatureAnimationRef.aiState == creatureAnimation.aiStates.Wandering)
		{
			creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
		}
	}

	/// <summary>
	/// Looks at each direct child of the enemy holder. It is handled either as an enemy, or, when
	/// it has no enemy stats but carries a spawner, as a group whose children are enemies.
	/// </summary>
	private void RemovePetFromEnemiesAggroList()
	{
		if (inv.enemiesInSceneReference != null)
		{
			if (inv.enemiesInSceneReference.transform.childCount >= 1)
			{
				for (int i = 0; i < inv.enemiesInSceneReference.transform.childCount; i++)
				{
					enemyStats tempEnemyStats = inv.enemiesInSceneReference.transform.GetChild(i).GetComponent<enemyStats>();

					if(tempEnemyStats != null)
                    {
						for (int j = 0; j < tempEnemyStats.referenceToAggroTargets.Count; j++)
						{
							if (tempEnemyStats.referenceToAggroTargets[j] != null)
							{
								// The target list and the damage list are parallel, so both lose
								// the same index to stay aligned.
								if (tempEnemyStats.referenceToAggroTargets[j].gameObject == gameObject)
								{
									tempEnemyStats.referenceToAggroTargets.RemoveAt(j);
									tempEnemyStats.referenceToAggroTargetsDmg.RemoveAt(j);

									// If any targets remain, the enemy picks its next target by
									// enmity. Otherwise its destination becomes its own child at
									// index 2, and its max speed is set to 1.
									if (tempEnemyStats.referenceToAggroTargets.Count >= 1)
									{
										tempEnemyStats.PetTargetAccordingToEnmity();
									}
									else
									{
										tempEnemyStats.GetComponent<AIDestinationSetter>().target = tempEnemyStats.transform.GetChild(2).transform;
										tempEnemyStats.AIPathRef.maxSpeed = 1.0f;
									}
								}

							}
						}
					} else if (inv.enemiesInSceneReference.transform.GetChild(i).GetComponent<monsterSpawner>() != null)
                    {
                        // The spawned enemies get the same removal and retargeting as the direct
                        // enemies above.
                        for (int j = 0; j < inv.enemiesInSceneReference.transform.GetChild(i).childCount; j++)
                        {
							enemyStats tempEnemyStats2 = inv.enemiesInSceneReference.transform.GetChild(i).GetChild(j).GetComponent<enemyStats>();
							if (tempEnemyStats2 != null)
							{
								for (int k = 0; k < tempEnemyStats2.referenceToAggroTargets.Count; k++)
								{
									if (tempEnemyStats2.referenceToAggroTargets[k] != null)
									{
										if (tempEnemyStats2.referenceToAggroTargets[k].gameObject == gameObject)
										{
											tempEnemyStats2.referenceToAggroTargets.RemoveAt(k);
											tempEnemyStats2.referenceToAggroTargetsDmg.RemoveAt(k);

											if (tempEnemyStats2.referenceToAggroTargets.Count >= 1)
											{
												tempEnemyStats2.PetTargetAccordingToEnmity();
											}
											else
											{
												tempEnemyStats2.GetComponent<AIDestinationSetter>().target = tempEnemyStats2.transform.GetChild(2).transform;
												tempEnemyStats2.AIPathRef.maxSpeed = 1.0f;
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
}
