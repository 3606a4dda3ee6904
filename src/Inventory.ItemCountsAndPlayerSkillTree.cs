/*
 * Gathers several separate game helpers on the shared Inventory component. Two one-time cutscenes
 * put the game into dialog and bring the NPC "Winter" into a cave zone beside the player.
 * Inventory queries walk each child of referenceTo_InventorySlots and read the first child of any
 * filled slot as the item. The rest cover a stork that delivers a chick, camera and pet-assist
 * settings, experience and levelling, full-screen menus, and spending skill points. The three
 * counting methods share the numberOfItemInInventory field. playerSkillPointsRemaining ties
 * PlayerGainExp, TryToAddSkillPointToPlayerSkillTree and UpdatePlayerSkillsIconImage together,
 * because each change to it is followed by an icon refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
	/// <summary>
	/// Runs at most once per completed_Cutscene_Winter_10 value, because the flag is set at the end
	/// of the same call and a later call skips the whole body. The steps enter dialog state, mark
	/// the cutscene, stop NPC walking, show the skip button and fade the screen, and only then move
	/// Winter. Walking is re-enabled for Winter by name after the no-argument MakeItSoNPCCantWalk
	/// call, so that order must be kept for her to walk.
	/// </summary>
	public void StartCutscene_Winter_10()
	{
		if (!completed_Cutscene_Winter_10)
		{
			SetGameStateToDialog(true);
			canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
			MakeItSoNPCCantWalk();
			InACutscene = true;
			SkipCutsceneButtonRef.SetActive(true);
			FadeScreenOffThenOnForCutscene_ForNormalCutscene();
			MakeItSoNPCCanWalk("Winter");
			// Both positions are taken from the player's position at the moment of the call. For
			// example, with the player at (10, 0, 3), Winter appears at (15, 0, 3) and walks to
			// (11.5, 0, 3), 1.5 units to the player's right. When she gets there, dialog 50100
			// starts.
			MakeNPCSwitchToZone("Winter", "Spider Caves Generated2 Zone", playerReference.transform.position + new Vector3(5f, 0, 0), true);
			MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", playerReference.transform.position + new Vector3(1.5f, 0, 0), 50100);
			completed_Cutscene_Winter_10 = true;
		}
	}
	/// <summary>
	/// Mirrors cutscene 10 on the player's left side, in the "Generated8" zone, with dialog 50101.
	/// It also turns the player's character through CustomRotateTo(0) before Winter is placed.
	/// </summary>
	public void StartCutscene_Winter_11()
	{
		if (!completed_Cutscene_Winter_11)
		{
			SetGameStateToDialog(true);
			canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
			MakeItSoNPCCantWalk();
			InACutscene = true;
			SkipCutsceneButtonRef.SetActive(true);
			FadeScreenOffThenOnForCutscene_ForNormalCutscene();
			playerStatsReference.CharAnimationRef.CustomRotateTo(0);
			MakeItSoNPCCanWalk("Winter");
			// With the player at (10, 0, 3), Winter appears at (5, 0, 3) and walks to (8.5, 0, 3).
			MakeNPCSwitchToZone("Winter", "Spider Caves Generated8 Zone", playerReference.transform.position + new Vector3(-5f, 0, 0), true);
			MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", playerReference.transform.position + new Vector3(-1.5f, 0, 0), 50101);
			completed_Cutscene_Winter_11 = true;
		}
	}
	/// <summary>
	/// Does nothing when no television is referenced. Otherwise it finds the RepairThis component
	/// on the television or one of its children and calls ClickedOnTelevision with false.
	/// </summary>
	public void Story_TurnOffTV()
	{
		if(referenceToTelevision != null)
		{
			referenceToTelevision.GetComponentInChildren<RepairThis>().ClickedOnTelevision(false);
		}
	}

	/// <summary>
	/// Destroys the item object held in each filled slot. Unity's Destroy takes effect only at the
	/// end of the current frame, so the count methods below still see these items if they are
	/// called later in the same frame.
	/// </summary>
	public void Story_EmptyInventory()
	{
		for(int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
		{
			if(referenceTo_InventorySlots.transform.GetChild(i).childCount > 0)
			{
				Destroy(referenceTo_InventorySlots.transform.GetChild(i).GetChild(0).gameObject);
			}
		}
	}

    /// <summary>
    /// Returns false as soon as any slot holds an item whose itemName contains tItemName as a
    /// case-sensitive substring. It returns true when no slot matches or every slot is empty. For
    /// example, a query for "Seed" returns false if a slot holds "Turnip Seed".
    /// </summary>
    public bool ReturnTrueIfItemNotInInventory(string tItemName)
    {
        for(int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if(referenceTo_InventorySlots.transform.GetChild(i).childCount > 0)
            {
				// A filled slot's first child is expected to carry an ItemData component.
				if(referenceTo_InventorySlots.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().itemName.Contains(tItemName))
				{
					return false;
				}
            }
        }

        // if we went through entire for loop and could not find item
        return true;
    }
	/// <summary>
	/// Adds up stackAmt across every slot whose item name contains tItemName. A name can match
	/// several different items. For example, slots holding "Copper Ore" x5 and "Copper Ore Chunk"
	/// x2 give 7 for the query "Copper Ore".
	/// </summary>
	public int ReturnNumberOfItemInInventory(string tItemName)
	{
		// numberOfItemInInventory is a class field used as the running total by all three counting
		// methods. It is reset to zero at the start of each call and keeps the last result
		// afterwards.
		numberOfItemInInventory = 0;
		for(int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
		{
			if(referenceTo_InventorySlots.transform.GetChild(i).childCount > 0)
			{
				if(referenceTo_InventorySlots.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().itemName.Contains(tItemName))
				{
					numberOfItemInInventory += referenceTo_InventorySlots.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().stackAmt;
				}
			}
		}
		return numberOfItemInInventory;
	}

	/// <summary>
	/// Same total as ReturnNumberOfItemInInventory, but uses a case-sensitive exact name match.
	/// With the slots from the example above, the query "Copper Ore" gives 5, because "Copper Ore
	/// Chunk" no longer matches.
	/// </summary>
	public int ReturnNumberOfExactItemInInventory(string tItemName)
	{
		numberOfItemInInventory = 0;
		for(int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
		{
			if(referenceTo_InventorySlots.transform.GetChild(i).childCount > 0)
			{
				if(referenceTo_InventorySlots.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().itemName.Equals(tItemName))
				{
					numberOfItemInInventory += referenceTo_InventorySlots.transform.GetChild(i).GetChild(0).GetComponent<ItemData>().stackAmt;
				}
			}
		}
		return numberOfItemInInventory;
	}

	/// <summary>
	/// Counts slots holding bait, not the amount of bait: a slot stacked with 10 bait adds 1.
	/// GetComponentInChildren searches the slot itself and then its descendants, and uses the first
	/// ItemData it finds.
	/// </summary>
	public int ReturnNumberOfFishingBaitInInventory()
	{
		numberOfItemInInventory = 0;
		for(int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
		{
			if(referenceTo_InventorySlots.transform.GetChild(i).childCount > 0)
			{
				if(referenceTo_InventorySlots.transform.GetChild(i).GetComponentInChildren<ItemData>().isBait == true)
				{
					numberOfItemInInventory++;
				}
			}
		}
		return numberOfItemInInventory;
	}



	/// <summary>
	/// Builds a delivery relative to tV3. With tV3 at (0, 0, 0), the stork spawns at (-5, 10,
	/// -0.3), drops off at (0, 1.5, -0.3) and leaves toward (5, 10, -0.3), so it crosses from left
	/// to right.
	/// </summary>
	public void NPCPresent_ChickViaStork(Vector3 tV3)
	{
        Vector3 pos = tV3 + new Vector3(-5.0f, 10.0f, -0.3f);
		
		GameObject temp = GameObject.Instantiate(storkPrefab, pos, Quaternion.identity);
        temp.GetComponent<StorkAI>().DropOffV3 = tV3 + new Vector3(0.0f, 1.5f, -0.3f);
        temp.GetComponent<StorkAI>().DisappearV3 = tV3 + new Vector3(5.0f, 10.0f, -0.3f);

		//chick
        Vector3 dropOffPos = tV3 + new Vector3(0.0f, 10.0f, -0.3f) + new Vector3(UnityEngine.Random.Range(-0.2f, 0.2f), 0.0f, 0.0f);
		GameObject tempPet = GameObject.Instantiate(chickPrefab, dropOffPos, Quaternion.identity);
		// Attaching the chick under the stork's first grandchild makes it move with the stork.
		// Setting transform.parent keeps the chick's world position, so it stays where it was
		// spawned relative to the stork.
		tempPet.transform.parent = temp.transform.GetChild(0).GetChild(0);
		// The chick is spawned inactive, so it is not visible or active while it is carried.
		tempPet.gameObject.SetActive(false);
		// The integer overload of Random.Range excludes its upper bound, so this yields 0 or 1, an
		// even chance of each gender.
		if(UnityEngine.Random.Range(0, 2) == 0)
		{
			tempPet.transform.GetComponent<CreatureStats>().gender = "Male";
		}
		else
		{
			tempPet.transform.GetComponent<CreatureStats>().gender = "Female";
		}

	}

	/// <summary>
	/// Flips petHelpPlayerInteractAutomatically and updates the given button image to match. Sprite
	/// 0 is shown when the setting is on and sprite 1 when it is off, each with its own sound.
	/// </summary>
	public void TogglePetHelpPlayerInteractAutomatically(Image tempImage)
	{
		if(petHelpPlayerInteractAutomatically == true)
		{
			petHelpPlayerInteractAutomatically = false;

			tempImage.sprite = petGUISprites[1];

			referenceAudioScript.PlaySFX ("Toggle Pet Auto Assist Disabled", new Vector3 ());
		}
		else
		{
			petHelpPlayerInteractAutomatically = true;

			tempImage.sprite = petGUISprites[0];

			referenceAudioScript.PlaySFX ("Toggle Pet Auto Assist Enabled", new Vector3 ());
		}

		// Both click-delay counters restart from zero after the toggle.
		clickDelayCounter = 0;
		miningClickDelayCounter = 0;
	}

	
	/// <summary>
	/// Copies the slider value into cameraFOV and applies it to both cameras so they keep the same
	/// field of view. Nothing changes while gameState is 0 or while isTyping is set.
	/// </summary>
	public void SetCameraFOV()
	{
		if(gameState != 0)
		{
			if(isTyping == false)
			{
				// update camera
				cameraFOV = cameraFOVSlider.value;

				cam.GetComponent<Camera> ().fieldOfView = cameraFOV;

				cam2.GetComponent<Camera> ().fieldOfView = cameraFOV;
			}
		}
	}

	/// <summary>
	/// Applies the same pose to both cameras relative to their parents. The rotation is given as
	/// Euler angles in degrees.
	/// </summary>
	public void SetSpecificCameraView(Vector3 position, Vector3 rotation)
	{
		cam.transform.localPosition = position;

		cam.transform.localRotation = Quaternion.Euler(rotation);

		cam2.transform.localPosition = position;

		cam2.transform.localRotation = Quaternion.Euler(rotation);
	}

	/// <summary>
	/// World-space version of SetSpecificCameraView: position and rotation are absolute, not
	/// relative to the cameras' parents.
	/// </summary>
	public void SetSpecificCameraView_NotLocal(Vector3 position, Vector3 rotation)
	{
		cam.transform.position = position;

		cam.transform.rotation = Quaternion.Euler(rotation);

		cam2.transform.position = position;

		cam2.transform.rotation = Quaternion.Euler(rotation);
	}





	public Color ReturnRareColor()
	{
		return rareColor;
	}



	/// <summary>
	/// Shows the calendar menu button only after learnedQuickAccessCalendar is set. The button is
	/// hidden again whenever the flag is false.
	/// </summary>
	public void SetCalendarIconState()
	{
		if(learnedQuickAccessCalendar == true)
		{
			referenceCalendarMenuButton.SetActive(true);
		}
		else // if has not learned it
		{
			referenceCalendarMenuButton.SetActive(false);
		}
	}



	/// <summary>
	/// Adds experience and performs at most one level-up per call, keeping the surplus. For
	/// example, with playerExp 90 and a threshold of 100, a gain of 15 leaves playerExp at 5 and
	/// raises the level by one.
	/// </summary>
	public void PlayerGainExp(int gainExpAmt)
	{
		playerExp += gainExpAmt;

		// When a single gain exceeds more than one threshold, the extra experience stays above the
		// new threshold until the next call.
		if(playerExp >= playerExpToLevelUp)
		{
			playerExp -= playerExpToLevelUp;

			playerLevel += 1;

			// The new threshold uses integer division. At level 5 it is 5*2 + 5/2 + 100 = 10 + 2 +
			// 100 = 112.
			playerExpToLevelUp = ((playerLevel * 2) + (playerLevel / 2) + 100);

			// Each level-up grants one skill point, and the skills icon is refreshed to show it.
			playerSkillPointsRemaining += 1;

			referenceAudioScript.PlaySFX ("Player Level Up", new Vector3 ());

            UpdatePlayerSkillsIconImage();
		}
	}

    /// <summary>
    /// Shows sprite 1 on the skills button while unspent points remain, and sprite 0 when none
    /// remain.
    /// </summary>
    public void UpdatePlayerSkillsIconImage()
    {
        if(playerSkillPointsRemaining > 0)
        {
            referenceSkillsMenuButton.GetComponent<Image>().sprite = referenceSkillsMenuButtonSprites[1];
        }
        else
        {
            referenceSkillsMenuButton.GetComponent<Image>().sprite = referenceSkillsMenuButtonSprites[0];
        }
    }

	/// <summary>
	/// Opens only when ReturnTrue_IfYouCanOpenAnInventoryRightNow allows it. It hides the
	/// inventory, player GUI, quest display and pet GUI, and leaves furniture edit mode. It then
	/// sets gameState to 900, pauses and blurs the game.
	/// </summary>
	public void OpenGrandpasJournal()
	{
		if(ReturnTrue_IfYouCanOpenAnInventoryRightNow() == true)
		{
			grandpasJournalMenuOpen = true;

			GrandpasJournalReference.SetActive(true);

			// this ensures that the first tab will be what's shown
			currentGrandpasOldJournalTabOpen = 0;
			ClickOnGrandpasOldJournalTabButton(0);

			referenceTo_ScalableInventory.transform.gameObject.SetActive(false);

            referenceToPlayerGUI.SetActive(false);

            referenceToQuestDisplay.SetActive(false);

            petGUIReference.SetActive(false);

			// OpenCardMenu sets the same state value, so both menus share gameState 900.
			gameState = 900;

			TurnOff_FurnitureEditMode();
			Hide_FurnitureEditMode();

			PauseEverything();

			PauseGameBlur ();
		}
	}

	/// <summary>
	/// Follows the same steps as OpenGrandpasJournal, but sets cardMenuOpen, shows the cards menu
	/// and plays the crafting-menu sound.
	/// </summary>
	public void OpenCardMenu()
	{
		if(ReturnTrue_IfYouCanOpenAnInventoryRightNow() == true)
		{
			cardMenuOpen = true;

			CardsMenuReference.SetActive(true);

			referenceAudioScript.PlaySFX ("Open Crafting Menu", new Vector3 ());

			referenceTo_ScalableInventory.transform.gameObject.SetActive(false);

			referenceToPlayerGUI.SetActive(false);

            referenceToQuestDisplay.SetActive(false);

            petGUIReference.SetActive(false);

			gameState = 900;

			TurnOff_FurnitureEditMode();
			Hide_FurnitureEditMode();

			PauseEverything();

			PauseGameBlur ();
		}
	}

	// when clicking the "+", it takes from points you have and adds it to the entry
	public bool TryToAddSkillPointToPlayerSkillTree(string tempSkillName)
	{
		// The name is matched exactly and case-sensitively against each label in turn. A branch
		// succeeds only when that skill's _Available flag is true and its level is below its _Max.
		// On success it raises the level by one, spends one point, calls UpdatePlayerSkillTree and
		// plays the unlock sound. Otherwise no field changes.
		bool succeeded = false;

		// For example, with playerSkill_Mounds 1 and playerSkill_Mounds_Max 3, a call spends a
		// point and leaves the level at 2. Once the level reaches 3, further calls return false.
		if(tempSkillName.Equals("Mounds"))
		{
			if(playerSkill_Mounds_Available == true)
			{
			if(playerSkill_Mounds < playerSkill_Mounds_Max)
			{
				playerSkill_Mounds++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Twin Worms"))
		{
			if(playerSkill_TwinWorms_Available == true)
			{
			if(playerSkill_TwinWorms < playerSkill_TwinWorms_Max)
			{
				playerSkill_TwinWorms++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Secret Drops (Mounds)"))
		{
			if(playerSkill_RareBait_Available == true)
			{
			if(playerSkill_RareBait < playerSkill_RareBait_Max)
			{
				playerSkill_RareBait++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Axe Endurance"))
		{
			if(playerSkill_AxeEndurance_Available == true)
			{
			if(playerSkill_AxeEndurance < playerSkill_AxeEndurance_Max)
			{
				playerSkill_AxeEndurance++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Double Drops Logging"))
		{
			if(playerSkill_DoubleDropsLogging_Available == true)
			{
			if(playerSkill_DoubleDropsLogging < playerSkill_DoubleDropsLogging_Max)
			{
				playerSkill_DoubleDropsLogging++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Secret Drops (Logging)"))
		{
			if(playerSkill_SecretDropsLogging_Available == true)
			{
			if(playerSkill_SecretDropsLogging < playerSkill_SecretDropsLogging_Max)
			{
				playerSkill_SecretDropsLogging++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Pickaxe Endurance"))
		{
			if(playerSkill_PickaxeEndurance_Available == true)
			{
			if(playerSkill_PickaxeEndurance < playerSkill_PickaxeEndurance_Max)
			{
				playerSkill_PickaxeEndurance++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Double Drops Mining"))
		{
			if(playerSkill_DoubleDropsMining_Available == true)
			{
			if(playerSkill_DoubleDropsMining < playerSkill_DoubleDropsMining_Max)
			{
				playerSkill_DoubleDropsMining++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Secret Drops (Mining)"))
		{
			if(playerSkill_SecretDropsMining_Available == true)
			{
			if(playerSkill_SecretDropsMining < playerSkill_SecretDropsMining_Max)
			{
				playerSkill_SecretDropsMining++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Ore Bomber"))
		{
			if(playerSkill_OreBomber_Available == true)
			{
			if(playerSkill_OreBomber < playerSkill_OreBomber_Max)
			{
				playerSkill_OreBomber++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());
				
				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Explosion Radius"))
		{
			if(playerSkill_ExplosionRadius_Available == true)
			{
			if(playerSkill_ExplosionRadius < playerSkill_ExplosionRadius_Max)
			{
				playerSkill_ExplosionRadius++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		
		else if(tempSkillName.Equals("Item Bomber"))
		{
			if(playerSkill_ItemBomber_Available == true)
			{
			if(playerSkill_ItemBomber < playerSkill_ItemBomber_Max)
			{
				playerSkill_ItemBomber++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Find Gold"))
		{
			if(playerSkill_FindGold_Available == true)
			{
			if(playerSkill_FindGold < playerSkill_FindGold_Max)
			{
				playerSkill_FindGold++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Find Bombs"))
		{
			if(playerSkill_FindBombs_Available == true)
			{
			if(playerSkill_FindBombs < playerSkill_FindBombs_Max)
			{
				playerSkill_FindBombs++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Find Treasure"))
		{
			if(playerSkill_FindTreasure_Available == true)
			{
			if(playerSkill_FindTreasure < playerSkill_FindTreasure_Max)
			{
				playerSkill_FindTreasure++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}


		else if(tempSkillName.Equals("Kicking Endurance"))
		{
			if(playerSkill_KickingEndurance_Available == true)
			{
			if(playerSkill_KickingEndurance < playerSkill_KickingEndurance_Max)
			{
				playerSkill_KickingEndurance++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Rooting Behavior"))
		{
			if(playerSkill_RootingBehavior_Available == true)
			{
			if(playerSkill_RootingBehavior < playerSkill_RootingBehavior_Max)
			{
				playerSkill_RootingBehavior++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Another Mound"))
		{
			if(playerSkill_AnotherMound_Available == true)
			{
			if(playerSkill_AnotherMound < playerSkill_AnotherMound_Max)
			{
				playerSkill_AnotherMound++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Kick Faster"))
		{
			if(playerSkill_KickFaster_Available == true)
			{
			if(playerSkill_KickFaster < playerSkill_KickFaster_Max)
			{
				playerSkill_KickFaster++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Double Kick"))
		{
			if(playerSkill_DoubleKick_Available == true)
			{
			if(playerSkill_DoubleKick < playerSkill_DoubleKick_Max)
			{
				playerSkill_DoubleKick++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}

		else if(tempSkillName.Equals("Special Drops Logging"))
		{
			if(playerSkill_SpecialDropsLogging_Available == true)
			{
			if(playerSkill_SpecialDropsLogging < playerSkill_SpecialDropsLogging_Max)
			{
				playerSkill_SpecialDropsLogging++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Uncover Hidden Item"))
		{
			if(playerSkill_UncoverHiddenItem_Available == true)
			{
			if(playerSkill_UncoverHiddenItem < playerSkill_UncoverHiddenItem_Max)
			{
				playerSkill_UncoverHiddenItem++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			} 
			}
		}
		else if(tempSkillName.Equals("Healthy Rock"))
		{
			if(playerSkill_HealthyRock_Available == true)
			{
			if(playerSkill_HealthyRock < playerSkill_HealthyRock_Max)
			{
				playerSkill_HealthyRock++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			} 
			}
		}
		else if(tempSkillName.Equals("Special Drops Mining"))
		{
			if(playerSkill_SpecialDropsMining_Available == true)
			{
			if(playerSkill_SpecialDropsMining < playerSkill_SpecialDropsMining_Max)
			{
				playerSkill_SpecialDropsMining++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Exp On Kill"))
		{
			if(playerSkill_ExpOnKill_Available == true)
			{
			if(playerSkill_ExpOnKill < playerSkill_ExpOnKill_Max)
			{
				playerSkill_ExpOnKill++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Critical Hits"))
		{
			if(playerSkill_CriticalHits_Available == true)
			{
			if(playerSkill_CriticalHits < playerSkill_CriticalHits_Max)
			{
				playerSkill_CriticalHits++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Combat Hardened"))
		{
			if(playerSkill_CombatHardened_Available == true)
			{
			if(playerSkill_CombatHardened < playerSkill_CombatHardened_Max)
			{
				playerSkill_CombatHardened++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Encouragement"))
		{
			if(playerSkill_Encouragement_Available == true)
			{
			if(playerSkill_Encouragement < playerSkill_Encouragement_Max)
			{
				playerSkill_Encouragement++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Consolation Prize"))
		{
			if(playerSkill_ConsolationPrize_Available == true)
			{
			if(playerSkill_ConsolationPrize < playerSkill_ConsolationPrize_Max)
			{
				playerSkill_ConsolationPrize++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Second Wind"))
		{
			if(playerSkill_SecondWind_Available == true)
			{
			if(playerSkill_SecondWind < playerSkill_SecondWind_Max)
			{
				playerSkill_SecondWind++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Charming Personality"))
		{
			if(playerSkill_CharmingPersonality_Available == true)
			{
			if(playerSkill_CharmingPersonality < playerSkill_CharmingPersonality_Max)
			{
				playerSkill_CharmingPersonality++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Thoughtful"))
		{
			if(playerSkill_Thoughtful_Available == true)
			{
			if(playerSkill_Thoughtful < playerSkill_Thoughtful_Max)
			{
				playerSkill_Thoughtful++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Prized Customer"))
		{
			if(playerSkill_PrizedCustomer_Available == true)
			{
			if(playerSkill_PrizedCustomer < playerSkill_PrizedCustomer_Max)
			{
				playerSkill_PrizedCustomer++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Taste The Dirt"))
		{
			if(playerSkill_TasteTheDirt_Available == true)
			{
			if(playerSkill_TasteTheDirt < playerSkill_TasteTheDirt_Max)
			{
				playerSkill_TasteTheDirt++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Longer Benefits"))
		{
			if(playerSkill_LongerBenefits_Available == true)
			{
			if(playerSkill_LongerBenefits < playerSkill_LongerBenefits_Max)
			{
				playerSkill_LongerBenefits++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Refined Taste"))
		{
			if(playerSkill_RefinedTaste_Available == true)
			{
			if(playerSkill_RefinedTaste < playerSkill_RefinedTaste_Max)
			{
				playerSkill_RefinedTaste++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Skilled Tilling"))
		{
			if(playerSkill_SkilledTilling_Available == true)
			{
			if(playerSkill_SkilledTilling < playerSkill_SkilledTilling_Max)
			{
				playerSkill_SkilledTilling++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Seed Extraction"))
		{
			if(playerSkill_SeedExtraction_Available == true)
			{
			if(playerSkill_SeedExtraction < playerSkill_SeedExtraction_Max)
			{
				playerSkill_SeedExtraction++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Deep Roots"))
		{
			if(playerSkill_DeepRoots_Available == true)
			{
			if(playerSkill_DeepRoots < playerSkill_DeepRoots_Max)
			{
				playerSkill_DeepRoots++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Seed Conservation"))
		{
			if(playerSkill_SeedConservation_Available == true)
			{
			if(playerSkill_SeedConservation < playerSkill_SeedConservation_Max)
			{
				playerSkill_SeedConservation++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Gardener"))
		{
			if(playerSkill_Gardener_Available == true)
			{
			if(playerSkill_Gardener < playerSkill_Gardener_Max)
			{
				playerSkill_Gardener++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Greater Yield"))
		{
			if(playerSkill_GreaterYield_Available == true)
			{
			if(playerSkill_GreaterYield < playerSkill_GreaterYield_Max)
			{
				playerSkill_GreaterYield++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Recovered Materials"))
		{
			if(playerSkill_RecoveredMaterials_Available == true)
			{
			if(playerSkill_RecoveredMaterials < playerSkill_RecoveredMaterials_Max)
			{
				playerSkill_RecoveredMaterials++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Logistics"))
		{
			if(playerSkill_Logistics_Available == true)
			{
			if(playerSkill_Logistics < playerSkill_Logistics_Max)
			{
				playerSkill_Logistics++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}
		else if(tempSkillName.Equals("Industry"))
		{
			// This is the final label. A name matching none of the labels passes through every
			// branch, leaving succeeded false and no skill or point count changed.
			if(playerSkill_Industry_Available == true)
			{
			if(playerSkill_Industry < playerSkill_Industry_Max)
			{
				playerSkill_Industry++;

				playerSkillPointsRemaining -= 1;

				UpdatePlayerSkillTree();

				referenceAudioScript.PlaySFX ("Unlocked Player Skill", new Vector3 ());

				succeeded = true;
			}
			}
		}




		// Runs on every call, whether or not a point was spent, so the skills button always
		// reflects the remaining points when the method returns.
		UpdatePlayerSkillsIconImage();

		return succeeded;
	}

	public void UpdatePlayerSkillTree()
	{
	}
}
