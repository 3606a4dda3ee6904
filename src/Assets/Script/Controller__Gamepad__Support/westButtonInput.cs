/*
 * Handles gamepad input for smart interactions around the player and returns early unless a
 * controller is detected. Each Update works through the nearby targets in a fixed priority order,
 * using InputUtility range queries centred on the player: NPC, creature, fixture, furniture,
 * repairable, door, shop item, enemy, plant, destructable fixture, stump, then tool-specific rock,
 * weed or mound. For each target it fills shared KeyCodeContentPair slots and raises InputUtility
 * hint events. When the matching input flag on NewInputSecondAttempt is set, it starts the action
 * by setting animation flags and saved targets on the Inventory cached in Awake.
 * Inventory.clickDelayCounter is the shared gate: most actions need it above
 * clickDelayCounterDelay and then set it to zero or a negative value to lengthen the wait. If no
 * handler claims the west button, Update falls back to generic north or west button-hold handlers.
 */
using System;
using System.Collections.Generic;
using Pathfinding;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Needs the serialized playerStats reference and an object tagged "FollowingPets" in the scene,
/// and reads its Inventory from GameLoopHelper.inst during Awake.
/// </summary>
public class westButtonInput : MonoBehaviour
{
	/// <summary>
	/// Assigned in the inspector. It is charged energy on some paths (mound and rock bonus pickups,
	/// hitting an NPC), while other paths charge inv.playerStatsReference instead.
	/// </summary>
	[SerializeField]
	private playerStats playerStats;

	/// <summary>
	/// Found once by tag in Awake. Its children are treated as the following pets: each child is
	/// read for CreatureStats and AIDestinationSetter in listenForEnemyInput, and the first child's
	/// name is read in listenForDoorInput.
	/// </summary>
	private GameObject petsReference;

	/// <summary>
	/// The shared game state. All counters, animation flags, saved interaction targets, translation
	/// (TRRef) and inventory access go through it.
	/// </summary>
	private Inventory inv;

	/// <summary>
	/// Static, so setting it suspends Update for every instance at once. Update checks it right
	/// after the controller check and does nothing else while it is true.
	/// </summary>
	public static bool IgnoreEverything { get; set; }

	/// <summary>
	/// Seventeen reusable hint objects. Each is mutated in place every frame and passed by
	/// reference to the hint events. In this file the index sets the role: 0 follow toggle, 1
	/// mount/unmount or TV next, 2 creature action or TV previous, 3 NPC d-pad right actions, 4
	/// talk, 9 bonus pickup, 10 world-anchored main hint, 12 stick movement, 13 place, 14 secondary
	/// button, 15 special ability. Changing an index changes which hint a later write in the same
	/// frame overwrites.
	/// </summary>
	private List<InputUtility.KeyCodeContentPair> KeyCodeContentPairs = new List<InputUtility.KeyCodeContentPair>
	{
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair(),
		new InputUtility.KeyCodeContentPair()
	};

	/// <summary>
	/// Reset to true at the start of each Update and cleared by branches that take over the west
	/// button. The fallback at the end of Update runs only while it is still true.
	/// </summary>
	private bool shouldUseSmart;

	/// <summary>
	/// Remembers which creature was mounted through listenForCreatureInput. Its name labels the
	/// Unmount hint while inv.mountedPet is set.
	/// </summary>
	private CreatureStats mountedPet;

	/// <summary>
	/// Caches references once, before any Update runs, so later frames never look up the Inventory
	/// or the pets container again.
	/// </summary>
	private void Awake()
	{
		inv = GameLoopHelper.inst.GetInventory();
		petsReference = GameObject.FindWithTag("FollowingPets");
	}

	private void Update()
	{
		// Keyboard and mouse play never reaches the code below, because this check returns first.
		if (!ControllerDetector.isController)
		{
			return;
		}
		if (IgnoreEverything)
		{
			return;
		}
		// The indicator flag is cleared every frame; only the branches below that want the
		// smart-interaction marker set it again.
		InputUtility.IsShowSmartInteractionIndicator = false;
		shouldUseSmart = true;
		// Furniture edit mode has three hint states: a blueprint is equipped with no ghost object,
		// a ghost object is placed, or neither. Edit mode does not return, so the special, bomb,
		// blueprint and cursor-off logic below still run in the same frame.
		if (inv.FurnitureEditMode)
		{
			// With a blueprint equipped, Place Blueprint is offered only before a ghost object
			// exists. Once the ghost is spawned, no hint is raised from this branch.
			if (InputUtility.IsInteriorBlueprintEquip(out var _))
			{
				if (!inv.referenceTo_ObjectPlacement.ghostObjectSpawned)
				{
					KeyCodeContentPairs[13].keyCode = ControllerKeyType.buttonWest;
					KeyCodeContentPairs[13].content = inv.TRRef.T("Place") + " " + inv.TRRef.T("Blueprint");
					KeyCodeContentPairs[13].icon = null;
					InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[13]);
				}
			}
			else if (inv.referenceTo_ObjectPlacement.ghostObjectSpawned)
			{
				KeyCodeContentPairs[12].keyCode = ControllerKeyType.rightJoystick;
				KeyCodeContentPairs[12].content = inv.TRRef.T("Move") + " " + inv.TRRef.T(inv.referenceTo_ObjectPlacement.ghostObject.name);
				KeyCodeContentPairs[12].icon = null;
				InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[12]);
				KeyCodeContentPairs[14].keyCode = ControllerKeyType.buttonEast;
				KeyCodeContentPairs[14].content = inv.TRRef.T("Turn Into Blueprint");
				KeyCodeContentPairs[14].icon = null;
				InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[14]);
				if (inv.referenceTo_ObjectPlacement.canPlaceObject)
				{
					KeyCodeContentPairs[13].keyCode = ControllerKeyType.buttonWest;
					KeyCodeContentPairs[13].content = inv.TRRef.T("Place") + " " + inv.TRRef.T(inv.referenceTo_ObjectPlacement.ghostObject.name);
					KeyCodeContentPairs[13].icon = null;
					InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[13]);
				}
			}
			else
			{
				KeyCodeContentPairs[12].keyCode = ControllerKeyType.rightJoystick;
				KeyCodeContentPairs[12].content = "Move Cursor";
				KeyCodeContentPairs[12].icon = null;
				InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[12]);
			}
			// Forwarded to the right-mouse handler whenever edit mode is on, whatever the ghost
			// and blueprint state is.
			if (NewInputSecondAttempt.inst.TurnFixtureIntoBlueprint_Input)
			{
				inv.PlayerInputControllerRef.CustomInput_RightMouseForL3();
			}
		}
		// Checked independently of every other branch, so the d-pad up special hint can appear
		// next to any other hint.
		if (InputUtility.IsSpecialReady(out var itemData))
		{
			KeyCodeContentPairs[15].keyCode = ControllerKeyType.depadUp;
			KeyCodeContentPairs[15].content = inv.TRRef.T("Use") + " " + inv.TRRef.T(itemData.itemName) + " " + inv.TRRef.T("Special Ability");
			KeyCodeContentPairs[15].icon = null;
			InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[15]);
		}
		// Slot 14 is also written by the edit-mode east hint and the blueprint and sapling hints
		// below. Each write is followed at once by its own Invoke, so the subscriber receives each
		// state in turn within the frame.
		if (InputUtility.IsBombEquip(out var itemName))
		{
			KeyCodeContentPairs[14].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[14].content = inv.TRRef.T("Drop") + " " + inv.TRRef.T(itemName);
			KeyCodeContentPairs[14].icon = null;
			InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[14]);
		}
		// Holding a blueprint or a sapling shows only the place or plant hint and skips the whole
		// proximity search below, because the cursor-off branch is an else of this chain.
		if (InputUtility.IsUsingBlueprint(out var itemName2))
		{
			KeyCodeContentPairs[14].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[14].content = inv.TRRef.T("Place") + " " + inv.TRRef.T(itemName2);
			KeyCodeContentPairs[14].icon = null;
			InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[14]);
		}
		else if (InputUtility.IsUsingSapling(out var s))
		{
			KeyCodeContentPairs[14].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[14].content = inv.TRRef.T("Plant") + " " + inv.TRRef.T(s);
			KeyCodeContentPairs[14].icon = null;
			InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[14]);
		}
		else if (ControllerCursor.IsCursorOff)
		{
			// The NPC handler does not return, so NPC hints can appear together with creature,
			// mount and later target hints in the same frame.
			if (InputUtility.ClosestNPC(inv.playerReference.transform.position, inv.SmartInteractionRange, out var npc))
			{
				listenForNPCInput(npc);
			}
			// While mounted, only the unmount action is offered and nearby creatures are ignored.
			// The right stick press toggles the mount through the Inventory.
			if (inv.mountedPet)
			{
				KeyCodeContentPairs[1].keyCode = ControllerKeyType.rightJoystickPress;
				KeyCodeContentPairs[1].content = inv.TRRef.T("Unmount") + " " + inv.TRRef.T(mountedPet.creatureName);
				KeyCodeContentPairs[1].icon = null;
				InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[1]);
				if (NewInputSecondAttempt.inst.RightJoystickPress_Input)
				{
					inv.ToggleBeingMountedRidingPet(UnmountOnly: false);
				}
			}
			else if (InputUtility.ClosestCreature(inv.playerReference.transform.position, inv.SmartInteractionRange, out var creature))
			{
				listenForCreatureInput(creature);
			}
			// Fixtures take over at half range. The fixture shows its own information and handles
			// its own interaction, and the return stops every lower-priority target from being
			// checked this frame.
			if (InputUtility.ClosestFixture(inv.playerReference.transform.position, inv.SmartInteractionRange * 0.5f, out var fixture))
			{
				fixture.ShowInformation();
				fixture.CheckForInteractionWithFixture();
				shouldUseSmart = false;
				return;
			}
			else if (InputUtility.ClosestFurnitures(inv.playerReference.transform.position, inv.SmartInteractionRange, out var furnitures))
			{
				furnitures.CheckForInteractionWithFixture();
				return;
			}
			else if (!inv.FurnitureEditMode && InputUtility.ClosestRepairThis(inv.playerReference.transform.position, inv.SmartInteractionRange, out var repairThis))
			{
				// Special case for the shipping bin: while InputUtility.PlaceBombForGuma is set,
				// d-pad up drops the bomb held in the current hotbar slot over the bin. This gate
				// uses >=, so the action fires on the exact frame the counter reaches the delay.
				// Setting the counter to -30 then needs 30 more ticks than a reset to zero.
				if (InputUtility.PlaceBombForGuma && repairThis.Type == RepairThis.Types.ShippingBin)
				{
					KeyCodeContentPairs[10].content = inv.TRRef.T("Drop Bomb on Guma");
					KeyCodeContentPairs[10].keyCode = ControllerKeyType.depadUp;
					KeyCodeContentPairs[10].icon = null;
					KeyCodeContentPairs[10].dynamicTarget = repairThis.transform;
					InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
					if (NewInputSecondAttempt.inst.DepadDirection == Direction.Up && inv.clickDelayCounter >= inv.clickDelayCounterDelay)
					{
						GameObject gameObject = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
						ItemData bombReference = gameObject.GetComponentInChildren<ItemData>();
						inv.DropLiveBombOverShippingBin(bombReference);
						inv.clickDelayCounter = -30;
					}
				}
				shouldUseSmart = false;
				// The repairable runs its own interaction logic; a TV additionally gets channel
				// hints.
				repairThis.CheckForInteractionWithRepairableFixture();
				if (repairThis.Type == RepairThis.Types.TV)
				{
					listenForTVinput(repairThis);
				}
				return;
			}
			else if (InputUtility.ClosestDoor(inv.playerReference.transform.position, inv.SmartInteractionRange, out var door))
			{
				listenForDoorInput(door);
				return;
			}
			else if (InputUtility.ClosestItem(inv.playerReference.transform.position, inv.SmartInteractionRange, out var item))
			{
				shouldUseSmart = false;
				showItemDisplay(item);
				if (NewInputSecondAttempt.inst.X_Controller_Input)
				{
					buyItem(item);
				}
				return;
			}
			else if (InputUtility.ClosestEnemy(inv.playerReference.transform.position, (!inv.hotbarItemName.Equals("Throwing Ball")) ? (inv.SmartInteractionRange * 0.5f) : 2.5f, out var enemy))
			{
				InputUtility.IsShowSmartInteractionIndicator = !inv.hotbarItemName.Equals("Throwing Ball");
				listenForEnemyInput(enemy);
				return;
			}
			else if (InputUtility.ClosestPlant(inv.playerReference.transform.position, inv.SmartInteractionRange * 0.4f, out var plant))
			{
				InputUtility.IsShowSmartInteractionIndicator = true;
				listenForPlantPulling(plant);
				return;
			}
			else if (InputUtility.ClosestDistributable(inv.playerReference.transform.position, inv.SmartInteractionRange * 0.5f, out var distributable))
			{
				InputUtility.IsShowSmartInteractionIndicator = true;
				listenForDistributable(distributable);
				return;
			}
			else if (InputUtility.ClosestInteractableStump(inv.playerReference.transform.position, inv.SmartInteractionRange * 0.4f, out var interactable))
			{
				InputUtility.IsShowSmartInteractionIndicator = true;
				listenForInteractableStump(interactable);
			}
			// Tool matching uses string.Contains, which is ordinal and case-sensitive. "Pickaxe"
			// therefore never matches the "Axe" checks used elsewhere, and only one of these three
			// tool branches runs per frame.
			if (inv.hotbarItemName.Contains("Pickaxe"))
			{
				if (InputUtility.ClosestRock(inv.playerReference.transform.position, inv.SmartInteractionRange * 0.4f, out var rock))
				{
					InputUtility.IsShowSmartInteractionIndicator = true;
					listenForRockInput(rock);
					return;
				}
			}
			else if (inv.hotbarItemName.Contains("Scythe"))
			{
				if (InputUtility.ClosestWeed(inv.playerReference.transform.position, inv.SmartInteractionRange * 0.4f, out var weed))
				{
					InputUtility.IsShowSmartInteractionIndicator = true;
					listenForWeed(weed);
					return;
				}
			}
			else if (inv.hotbarItemName.Contains("Hoe") && InputUtility.ClosestMound(inv.playerReference.transform.position, inv.SmartInteractionRange * 0.4f, out var mound))
			{
				InputUtility.IsShowSmartInteractionIndicator = true;
				listenForMound(mound);
				return;
			}
		}
		// Fallback when nothing claimed the button. With the cursor hidden, the indicator is shown
		// and X goes to the north-button hold handler. With the cursor visible, the proximity
		// search is skipped and shouldUseSmart stays true, so X down goes to the west-button hold
		// handler.
		if (ControllerCursor.IsCursorOff && shouldUseSmart)
		{
			InputUtility.IsShowSmartInteractionIndicator = true;
			if (NewInputSecondAttempt.inst.X_Controller_Input)
			{
				inv.PlayerInputControllerRef.CustomInput_NorthButtonHold();
			}
		}
		else if (NewInputSecondAttempt.inst.X_Controller_Down_Input && shouldUseSmart)
		{
			inv.PlayerInputControllerRef.CustomInput_WestButtonHold();
		}
	}

	/// <summary>
	/// Shows the hoe hint on the mound, optionally a d-pad down hint for a bonus item sitting on
	/// it, and starts the hoe action when X is pressed. Both actions need
	/// CheckIfCurrentlyDoingAnimation to return true and the counter to be strictly above the
	/// delay.
	/// </summary>
	private void listenForMound(InteractableMound mound)
	{
		if (!inv.hotbarItemName.Contains("Hoe"))
		{
			return;
		}
		KeyCodeContentPairs[10].content = inv.TRRef.T("Hit Mound");
		KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
		KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.hoeCursor;
		KeyCodeContentPairs[10].dynamicTarget = mound.transform;
		InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
		// Bonus items live as a ClickOnBonusOnRock under the mound's parent. The slot 9 hint is
		// anchored to that object with a 0.2 offset, so it does not sit exactly on the main hint.
		if (mound.numberOfBonusesAdded > 0)
		{
			ClickOnBonusOnRock componentInChildren = mound.transform.parent.GetComponentInChildren<ClickOnBonusOnRock>();
			if (componentInChildren != null)
			{
				KeyCodeContentPairs[9].content = inv.TRRef.T("Get") + " " + inv.TRRef.T(componentInChildren.tempItemData3.itemName) + " " + inv.TRRef.T("Out");
				KeyCodeContentPairs[9].keyCode = ControllerKeyType.depadDown;
				KeyCodeContentPairs[9].icon = inv.ControllerCursor_Script_MouseCursorRef.hoeCursor;
				KeyCodeContentPairs[9].dynamicTarget = componentInChildren.transform;
				KeyCodeContentPairs[9].offsetMultilayer = 0.2f;
				InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[9]);
				if (NewInputSecondAttempt.inst.DepadDirection == Direction.Down && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
				{
					// The bonus target is pushed 0.15 back on z from the bonus object. Its first
					// child becomes the saved interaction object, and the pickaxe animation flags
					// are used even though a hoe is held.
					Vector3 position = new Vector3(componentInChildren.transform.position.x, componentInChildren.transform.position.y, componentInChildren.transform.position.z - 0.15f);
					inv.savedInteractionV3 = position;
					inv.savedInteractionGameObject = componentInChildren.transform.GetChild(0).gameObject;
					inv.charAnimationReference.attackingEnemy = false;
					inv.charAnimationReference.doActionPickaxeAnimation = true;
					inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
					inv.RotateTowardsObject(componentInChildren.transform.gameObject);
					// Random.Range with ints excludes the upper bound, so 0..3 gives a 1 in 4
					// chance that the energy-saving card skips the energy cost and shows a popup
					// instead.
					if (inv.CardBonus_HoeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
					{
						inv.addPopUpToList("Hoe", 1, specialCase: true, "Hoe Conserve Energy.");
					}
					else
					{
						playerStats.loseEnergyTick();
					}
					inv.clickDelayCounter = 0;
				}
			}
		}
		// The main hoe hit targets the mound's parent, offset 0.15 on z, and also copies that
		// point into specialTempPos. It refreshes the hotbar and sets the durability image on the
		// ItemData in the current slot before letting a pet help.
		if (NewInputSecondAttempt.inst.X_Controller_Input && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
		{
			Vector3 position2 = new Vector3(mound.transform.parent.position.x, mound.transform.parent.position.y, mound.transform.parent.position.z - 0.15f);
			inv.savedInteractionV3 = position2;
			inv.savedInteractionGameObject = mound.transform.parent.gameObject;
			inv.charAnimationReference.specialTempPos = position2;
			inv.charAnimationReference.attackingEnemy = false;
			inv.charAnimationReference.doActionHoeMoundAnimation = true;
			inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;
			inv.RotateTowardsObject(mound.transform.parent.gameObject);
			inv.updateHotbarInfo();
			inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
			UsingItems.CheckIfPetCanHelp(mound.transform.parent.gameObject);
			inv.clickDelayCounter = 0;
		}
	}

	/// <summary>
	/// Acts only while a scythe is held. The hint text is untranslated, and X starts the scythe
	/// animation against the weed's parent object.
	/// </summary>
	private void listenForWeed(Weed weed)
	{
		if (inv.hotbarItemName.Contains("Scythe"))
		{
			KeyCodeContentPairs[10].content = "Cut Down";
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.scytheCursor;
			KeyCodeContentPairs[10].dynamicTarget = weed.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			if (NewInputSecondAttempt.inst.X_Controller_Input && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
			{
				Vector3 position = new Vector3(weed.transform.parent.position.x, weed.transform.parent.position.y, weed.transform.parent.position.z - 0.15f);
				inv.savedInteractionV3 = position;
				inv.savedInteractionGameObject = weed.transform.parent.gameObject;
				// Weed types containing "Mushroom" set variation 1 and every other weed sets 0, so
				// the variation always matches the current target rather than the previous one.
				if (weed.weedType.Contains("Mushroom"))
				{
					inv.charAnimationReference.variationTargetedForSFX = 1;
				}
				else
				{
					inv.charAnimationReference.variationTargetedForSFX = 0;
				}
				inv.charAnimationReference.attackingEnemy = false;
				inv.charAnimationReference.doActionScytheAnimation = true;
				inv.charAnimationReference.doActionScytheAnimationCounter = 0;
				inv.RotateTowardsObject(weed.transform.parent.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
	}

	/// <summary>
	/// Shows the break hint and an optional bonus pickup for a rock while a pickaxe is held. X
	/// starts the pickaxe swing with the same 1-in-4 energy-saving roll as the bonus path.
	/// </summary>
	private void listenForRockInput(InteractableRock rock)
	{
		if (!inv.hotbarItemName.Contains("Pickaxe"))
		{
			return;
		}
		KeyCodeContentPairs[10].content = inv.TRRef.T("Break Rock");
		KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
		KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.pickaxeCursor;
		KeyCodeContentPairs[10].dynamicTarget = rock.transform;
		InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
		if (rock.numberOfBonusesAdded > 0)
		{
			// Bonus pickups mirror the mound version: sibling ClickOnBonusOnRock, slot 9 on d-pad
			// down with a 0.2 offset, and a target 0.15 back on z.
			ClickOnBonusOnRock componentInChildren = rock.transform.parent.GetComponentInChildren<ClickOnBonusOnRock>();
			if (componentInChildren != null)
			{
				KeyCodeContentPairs[9].content = inv.TRRef.T("Get") + " " + inv.TRRef.T(componentInChildren.tempItemData3.itemName) + " " + inv.TRRef.T("Out");
				KeyCodeContentPairs[9].keyCode = ControllerKeyType.depadDown;
				KeyCodeContentPairs[9].icon = inv.ControllerCursor_Script_MouseCursorRef.pickaxeCursor;
				KeyCodeContentPairs[9].dynamicTarget = componentInChildren.transform;
				KeyCodeContentPairs[9].offsetMultilayer = 0.2f;
				InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[9]);
				if (NewInputSecondAttempt.inst.DepadDirection == Direction.Down && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
				{
					Vector3 position = new Vector3(componentInChildren.transform.position.x, componentInChildren.transform.position.y, componentInChildren.transform.position.z - 0.15f);
					inv.savedInteractionV3 = position;
					inv.savedInteractionGameObject = componentInChildren.transform.GetChild(0).gameObject;
					inv.charAnimationReference.attackingEnemy = false;
					inv.charAnimationReference.doActionPickaxeAnimation = true;
					inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
					inv.RotateTowardsObject(componentInChildren.transform.gameObject);
					if (inv.CardBonus_PickaxeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
					{
						inv.addPopUpToList("Pickaxe", 1, specialCase: true, "Pickaxe Conserve Energy.");
					}
					else
					{
						playerStats.loseEnergyTick();
					}
					// Pets are asked to help with the rock unless the bonus object's name contains
					// "Sparkling".
					if (!componentInChildren.gameObject.name.Contains("Sparkling"))
					{
						UsingItems.CheckIfPetCanHelp(rock.transform.gameObject);
					}
					inv.clickDelayCounter = 0;
				}
			}
		}
		// The main swing saves the rock's parent position without a z offset but keeps the rock
		// itself as the saved object, while the player rotates toward the parent.
		if (NewInputSecondAttempt.inst.X_Controller_Input && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
		{
			inv.savedInteractionV3 = rock.transform.parent.position;
			inv.savedInteractionGameObject = rock.gameObject;
			inv.charAnimationReference.attackingEnemy = false;
			inv.charAnimationReference.doActionPickaxeAnimation = true;
			inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
			inv.RotateTowardsObject(rock.transform.parent.gameObject);
			if (inv.CardBonus_PickaxeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
			{
				inv.addPopUpToList("Pickaxe", 1, specialCase: true, "Pickaxe Conserve Energy.");
			}
			else
			{
				inv.playerStatsReference.loseEnergyTick();
			}
			UsingItems.CheckIfPetCanHelp(rock.transform.parent.gameObject);
		}
	}

	/// <summary>
	/// Handles stumps in priority order: ripe fruit can be gathered with any held item, then a
	/// tapping bucket on a grown maple, then chopping with an axe. Only the first matching case
	/// shows a hint.
	/// </summary>
	private void listenForInteractableStump(InteractableStump interactable)
	{
		if (interactable.numberOfFruitRipe > 0)
		{
			KeyCodeContentPairs[10].content = inv.TRRef.T("Gather") + " " + inv.TRRef.T(interactable.fruitType);
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.highlightedCursor;
			KeyCodeContentPairs[10].dynamicTarget = interactable.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			// Gathering is gated on the collect-fruit animation not already running instead of on
			// the delay counter, so holding X cannot restart it mid-animation.
			if (NewInputSecondAttempt.inst.X_Controller_Down_Input && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && !inv.playerAnimationReference.doActionCollectingFruitAnimation)
			{
				inv.fruitToCollectReference = interactable.gameObject;
				inv.playerAnimationReference.doActionCollectingFruitAnimation = true;
				inv.playerAnimationReference.doActionCollectingFruitAnimationCounter = 0;
				inv.RotateTowardsObject(interactable.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
		else if (inv.hotbarItemName.Contains("Tapping Bucket"))
		{
			// A maple can be tapped once it is untapped and its total age reaches four times its
			// growth rate; with a growthRate of 5, that is day 20.
			if (interactable.TreeType.Equals(InteractableStump.TreeTypes.Maple) && interactable.totalAgeInDays >= interactable.growthRate * 4 && !interactable.isTapped)
			{
				KeyCodeContentPairs[10].content = inv.TRRef.T("Place Tapping Bucket");
				KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
				KeyCodeContentPairs[10].icon = null;
				KeyCodeContentPairs[10].dynamicTarget = interactable.transform;
				InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
				if (NewInputSecondAttempt.inst.X_Controller_Down_Input)
				{
					interactable.isTapped = true;
					interactable.LoadingSetSpriteBasedOnAge();
					inv.referenceAudioScript.PlaySFX("Pickup Item");
					inv.addPopUpToList("Tapping Bucket", 0, specialCase: true, "Placed Tapping Bucket!");
					ItemData itemData = null;
					itemData = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();
					// Consumes one bucket from the current hotbar stack. A stack of 1 or less is
					// destroyed. Otherwise the count drops and the label is redrawn, with a count
					// of 1 shown as blank text; a stack of 3 becomes "2", a stack of 2 becomes
					// blank.
					if (itemData.stackAmt <= 1)
					{
						UnityEngine.Object.Destroy(itemData.gameObject);
					}
					else
					{
						itemData.stackAmt--;
						itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData.stackAmt.ToString();
						if (itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text == "1")
						{
							itemData.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
						}
					}
					inv.clickDelayCounter = 0;
				}
			}
		}
		else if (inv.hotbarItemName.Contains("Axe"))
		{
			// "Axe" is matched case-sensitively, so a held "Pickaxe" never reaches this branch.
			KeyCodeContentPairs[10].content = inv.TRRef.T("Chop Down");
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.axeCursor;
			KeyCodeContentPairs[10].dynamicTarget = interactable.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			if (interactable.numberOfBonusesAdded > 0)
			{
				ClickOnBonusOnRock componentInChildren = interactable.transform.parent.GetComponentInChildren<ClickOnBonusOnRock>();
				if (componentInChildren != null)
				{
					KeyCodeContentPairs[9].content = inv.TRRef.T("Get") + " " + inv.TRRef.T(componentInChildren.tempItemData3.itemName) + " " + inv.TRRef.T("Out");
					KeyCodeContentPairs[9].keyCode = ControllerKeyType.depadDown;
					KeyCodeContentPairs[9].icon = inv.ControllerCursor_Script_MouseCursorRef.axeCursor;
					KeyCodeContentPairs[9].dynamicTarget = componentInChildren.transform;
					// The axe's bonus hint uses a smaller 0.1 offset than the rock and mound
					// versions. Its pickup still plays the pickaxe animation and charges the axe
					// card's energy roll.
					KeyCodeContentPairs[9].offsetMultilayer = 0.1f;
					InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[9]);
					if (NewInputSecondAttempt.inst.DepadDirection == Direction.Down && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
					{
						Vector3 position = new Vector3(componentInChildren.transform.position.x, componentInChildren.transform.position.y, componentInChildren.transform.position.z - 0.15f);
						inv.savedInteractionV3 = position;
						inv.savedInteractionGameObject = componentInChildren.transform.GetChild(0).gameObject;
						inv.charAnimationReference.attackingEnemy = false;
						inv.charAnimationReference.doActionPickaxeAnimation = true;
						inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
						inv.RotateTowardsObject(componentInChildren.transform.gameObject);
						if (inv.CardBonus_AxeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
						{
							inv.addPopUpToList("Axe", 1, specialCase: true, "Axe Conserve Energy.");
						}
						else
						{
							inv.playerStatsReference.loseEnergyTick();
						}
						UsingItems.CheckIfPetCanHelp(interactable.transform.parent.gameObject);
						inv.clickDelayCounter = 0;
					}
				}
			}
			// Early exit unless X is pressed, the animation check passes and the counter is
			// strictly above the delay. This is the same three-way gate written in negated form.
			if (!NewInputSecondAttempt.inst.X_Controller_Input || !inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() || !(inv.clickDelayCounter > inv.clickDelayCounterDelay))
			{
				return;
			}
			// The chop target is placed 0.5 back on z from the stump's parent, further than the
			// 0.15 offset used for other targets.
			inv.savedInteractionV3 = new Vector3(interactable.transform.parent.position.x, interactable.transform.parent.position.y, interactable.transform.parent.position.z - 0.5f);
			inv.savedInteractionGameObject = interactable.gameObject;
			inv.charAnimationReference.attackingEnemy = false;
			inv.charAnimationReference.doActionAxeAnimation = true;
			inv.charAnimationReference.doActionAxeAnimationCounter = 0;
			inv.RotateTowardsObject(interactable.transform.parent.gameObject);
			if (inv.CardBonus_AxeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
			{
				inv.addPopUpToList("Axe", 1, specialCase: true, "Axe Conserve Energy.");
			}
			else
			{
				inv.playerStatsReference.loseEnergyTick();
			}
			UsingItems.CheckIfPetCanHelp(interactable.transform.parent.gameObject);
			inv.clickDelayCounter = 0;
		}
	}

	/// <summary>
	/// Destructable fixtures always show a Destroy hint. On X down, the animation for the held tool
	/// starts only if that tool's animation is not already running; an unmatched tool does nothing.
	/// </summary>
	private void listenForDistributable(DestructableFixture distributable)
	{
		KeyCodeContentPairs[10].content = inv.TRRef.T("Destroy");
		KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
		KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.potCursor;
		KeyCodeContentPairs[10].dynamicTarget = distributable.transform;
		InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
		if (!NewInputSecondAttempt.inst.X_Controller_Down_Input)
		{
			return;
		}
		// The Pickaxe check comes before Axe. The comparison is case-sensitive, so the order
		// matters only for readability, but it keeps each tool in exactly one branch.
		if (inv.hotbarItemName.Contains("Pickaxe"))
		{
			if (!inv.charAnimationReference.doActionPickaxeAnimation)
			{
				Vector3 position = new Vector3(distributable.transform.position.x, distributable.transform.position.y, distributable.transform.position.z - 0.15f);
				inv.savedInteractionV3 = position;
				inv.savedInteractionGameObject = distributable.gameObject;
				inv.charAnimationReference.attackingEnemy = false;
				inv.charAnimationReference.doActionPickaxeAnimation = true;
				inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
				inv.RotateTowardsObject(distributable.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
		else if (inv.hotbarItemName.Contains("Axe"))
		{
			if (!inv.charAnimationReference.doActionAxeAnimation)
			{
				Vector3 position2 = new Vector3(distributable.transform.position.x, distributable.transform.position.y, distributable.transform.position.z - 0.15f);
				inv.savedInteractionV3 = position2;
				inv.savedInteractionGameObject = distributable.gameObject;
				inv.charAnimationReference.attackingEnemy = false;
				inv.charAnimationReference.doActionAxeAnimation = true;
				inv.charAnimationReference.doActionAxeAnimationCounter = 0;
				inv.RotateTowardsObject(distributable.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
		else if (inv.hotbarItemName.Contains("Scythe"))
		{
			if (!inv.charAnimationReference.doActionScytheAnimation)
			{
				Vector3 position3 = new Vector3(distributable.transform.position.x, distributable.transform.position.y, distributable.transform.position.z - 0.15f);
				inv.savedInteractionV3 = position3;
				inv.savedInteractionGameObject = distributable.gameObject;
				inv.charAnimationReference.attackingEnemy = false;
				inv.charAnimationReference.doActionScytheAnimation = true;
				inv.charAnimationReference.doActionScytheAnimationCounter = 0;
				inv.RotateTowardsObject(distributable.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
		else if (inv.hotbarItemName.Contains("Hoe"))
		{
			if (!inv.charAnimationReference.doActionHoeAnimation)
			{
				Vector3 position4 = new Vector3(distributable.transform.position.x, distributable.transform.position.y, distributable.transform.position.z - 0.15f);
				inv.savedInteractionV3 = position4;
				inv.savedInteractionGameObject = distributable.gameObject;
				inv.charAnimationReference.attackingEnemy = false;
				inv.charAnimationReference.doActionHoeMoundAnimation = true;
				inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;
				inv.RotateTowardsObject(distributable.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
		else if (inv.hotbarItemName.Contains("Fishing Rod"))
		{
			if (!inv.charAnimationReference.doActionSwingFishingRodAnimation)
			{
				Vector3 position5 = new Vector3(distributable.transform.position.x, distributable.transform.position.y, distributable.transform.position.z - 0.15f);
				inv.savedInteractionV3 = position5;
				inv.savedInteractionGameObject = distributable.gameObject;
				inv.charAnimationReference.attackingEnemy = false;
				inv.charAnimationReference.doActionSwingFishingRodAnimation = true;
				inv.charAnimationReference.doActionSwingFishingRodAnimationCounter = 0;
				inv.RotateTowardsObject(distributable.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
		else if (inv.hotbarItemName.Contains("Torch") && !inv.charAnimationReference.doActionSwingTorchAnimation)
		{
			Vector3 position6 = new Vector3(distributable.transform.position.x, distributable.transform.position.y, distributable.transform.position.z - 0.15f);
			inv.savedInteractionV3 = position6;
			inv.savedInteractionGameObject = distributable.gameObject;
			inv.charAnimationReference.attackingEnemy = false;
			inv.charAnimationReference.doActionSwingTorchAnimation = true;
			inv.charAnimationReference.doActionSwingTorchAnimationCounter = 0;
			inv.RotateTowardsObject(distributable.gameObject);
			inv.clickDelayCounter = 0;
		}
	}

	/// <summary>
	/// The "Throwing Ball" gets no hint here; it hands targeting to MungerCatchController while the
	/// held item is usable. Other items show an Attack or Bomb hint on the enemy, and the Bomb text
	/// wins when both apply because it is written second.
	/// </summary>
	private void listenForEnemyInput(enemyStats enemy)
	{
		if (inv.hotbarItemName.Equals("Throwing Ball"))
		{
			if (!inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().IsNotUsable)
			{
				MungerCatchController.inst.MouseIsOverEnemy(enemy);
			}
		}
		else
		{
			if (InputUtility.IsUsingWeapon)
			{
				KeyCodeContentPairs[10].content = inv.TRRef.T("Attack") + " " + inv.TRRef.T(enemy.enemyName);
			}
			if (inv.CheckIfItemIsBomb(inv.hotbarItemName))
			{
				KeyCodeContentPairs[10].content = inv.TRRef.T("Bomb") + " " + inv.TRRef.T(enemy.enemyName);
			}
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = null;
			KeyCodeContentPairs[10].dynamicTarget = enemy.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
		}
		// Every attack needs X, the counter strictly above the delay, and the animation check to
		// pass.
		if (!NewInputSecondAttempt.inst.X_Controller_Input || !(inv.clickDelayCounter > inv.clickDelayCounterDelay) || !inv.charAnimationReference.CheckIfCurrentlyDoingAnimation())
		{
			return;
		}
		// A ball throw resets the counter only when TryThrowingBall succeeds, so a failed throw
		// can be retried on the next frame. The return skips tool animations, pet targeting and
		// energy cost.
		if (inv.hotbarItemName.Contains("Throwing Ball"))
		{
			if (inv.TryThrowingBall(isSpecial: false))
			{
				inv.clickDelayCounter = 0;
			}
			return;
		}
		if (inv.hotbarItemName.Contains("Pickaxe"))
		{
			inv.charAnimationReference.doActionPickaxeAnimation = true;
			inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
			// Pickaxe attacks toggle variant between 0 and 1 on each swing, alternating the two
			// swing forms.
			if (inv.charAnimationReference.variant == 0)
			{
				inv.charAnimationReference.variant = 1;
			}
			else
			{
				inv.charAnimationReference.variant = 0;
			}
		}
		else if (inv.hotbarItemName.Contains("Axe"))
		{
			inv.charAnimationReference.doActionAxeAnimation = true;
			inv.charAnimationReference.doActionAxeAnimationCounter = 0;
		}
		else if (inv.hotbarItemName.Contains("Scythe"))
		{
			inv.charAnimationReference.doActionScytheAnimation = true;
			inv.charAnimationReference.doActionScytheAnimationCounter = 0;
		}
		else if (inv.hotbarItemName.Contains("Hoe"))
		{
			inv.charAnimationReference.doActionHoeMoundAnimation = true;
			inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;
			inv.referenceAudioScript.PlaySFX("Player_HittingEnemyWithHoe");
		}
		else if (inv.hotbarItemName.Contains("Fishing Rod"))
		{
			inv.charAnimationReference.doActionSwingFishingRodAnimation = true;
			inv.charAnimationReference.doActionSwingFishingRodAnimationCounter = 0;
		}
		else if (inv.hotbarItemName.Contains("Torch"))
		{
			inv.charAnimationReference.doActionSwingTorchAnimation = true;
			inv.charAnimationReference.doActionSwingTorchAnimationCounter = 0;
		}
		// Every following pet with no current enemy target that passes CheckIfPetCanDoAction is
		// sent at this enemy through its A* AIDestinationSetter. Pets already fighting keep their
		// target.
		if (petsReference.transform.childCount > 0)
		{
			for (int i = 0; i < petsReference.transform.childCount; i++)
			{
				CreatureStats component = petsReference.transform.GetChild(i).GetComponent<CreatureStats>();
				if (component.enemyTarget == null && component.CheckIfPetCanDoAction())
				{
					component.enemyTarget = enemy.gameObject;
					petsReference.transform.GetChild(i).GetComponent<AIDestinationSetter>().target = enemy.transform;
				}
			}
		}
		// Marks the swing as an enemy attack, not an NPC attack, stores the enemy as the combat
		// target and charges one energy tick for any tool.
		inv.charAnimationReference.attackingNPC = false;
		inv.charAnimationReference.attackingEnemy = true;
		inv.RotateTowardsObject(enemy.gameObject);
		inv.savedInteractionGameObject_Combat = enemy.gameObject;
		inv.playerStatsReference.loseEnergyTick();
		inv.clickDelayCounter = 0;
	}

	/// <summary>
	/// With a scythe, X cuts the plant from its parent object and spawns a sparkle at the target
	/// point. Any other held item shows Pull, and X down starts the pick-up animation with the
	/// plant as the harvest target.
	/// </summary>
	private void listenForPlantPulling(PlantLogic plant)
	{
		if (inv.hotbarItemName.Contains("Scythe"))
		{
			KeyCodeContentPairs[10].content = inv.TRRef.T("Cut") + " " + inv.TRRef.T(plant.vegetableName);
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.scytheCursor;
			KeyCodeContentPairs[10].dynamicTarget = plant.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			if (NewInputSecondAttempt.inst.X_Controller_Input && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
			{
				Vector3 position = new Vector3(plant.transform.parent.position.x, plant.transform.parent.position.y, plant.transform.parent.position.z - 0.15f);
				inv.savedInteractionV3 = position;
				inv.savedInteractionGameObject = plant.transform.parent.gameObject;
				UnityEngine.Object.Instantiate(inv.miningSparkleClickEffectPrefab, position, Quaternion.identity);
				inv.charAnimationReference.variationTargetedForSFX = 0;
				inv.charAnimationReference.attackingEnemy = false;
				inv.charAnimationReference.doActionScytheAnimation = true;
				inv.charAnimationReference.doActionScytheAnimationCounter = 0;
				inv.RotateTowardsObject(plant.transform.parent.gameObject);
				inv.clickDelayCounter = 0;
			}
		}
		else
		{
			KeyCodeContentPairs[10].content = inv.TRRef.T("Pull") + " " + inv.TRRef.T(plant.vegetableName);
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = null;
			KeyCodeContentPairs[10].dynamicTarget = plant.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			if (NewInputSecondAttempt.inst.X_Controller_Down_Input && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay)
			{
				inv.playerAnimationReference.doActionPickingUpAnimation = true;
				inv.playerAnimationReference.doActionPickingUpAnimationCounter = 0;
				inv.vegetableToHarvestReference = plant.gameObject;
				inv.RotateTowardsObject(plant.transform.parent.gameObject);
				inv.YouUsedSmartPullOut = true;
				// Sets the counter to 5, not 0, so the next action is allowed 5 ticks sooner than
				// after a normal reset.
				inv.clickDelayCounter = 5;
			}
		}
	}

	/// <summary>
	/// Branches on the DoorItem's type: doors, beds (only in zone 200), livestock auction spots and
	/// item auction spots. Door uses a &gt;= delay check; the others need the counter strictly
	/// above the delay.
	/// </summary>
	private void listenForDoorInput(DoorItem door)
	{
		if (door.type == StaticFixtureType.Door)
		{
			KeyCodeContentPairs[10].content = door.DoorDescription;
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.doorCursor;
			KeyCodeContentPairs[10].dynamicTarget = door.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			if (NewInputSecondAttempt.inst.LeftClick_Input && inv.clickDelayCounter >= inv.clickDelayCounterDelay)
			{
				inv.PlayerMouseInteractionsRef.DoorLogic(door.gameObject);
			}
		}
		else if (door.type == StaticFixtureType.Bed && inv.currentZoneNumber == 200)
		{
			KeyCodeContentPairs[10].content = inv.TRRef.T("Sleep");
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = inv.ControllerCursor_Script_MouseCursorRef.bedCursor;
			KeyCodeContentPairs[10].dynamicTarget = door.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			if (NewInputSecondAttempt.inst.LeftClick_Input && inv.clickDelayCounter > inv.clickDelayCounterDelay && !inv.referenceTo_ObjectPlacement.ghostObjectSpawned)
			{
				inv.clickDelayCounter = 0;
				inv.OpenSleepInBedGUI();
			}
		}
		else if (door.type == StaticFixtureType.Livestock)
		{
			// The livestock auction is offered only when the auction slot is empty and at least
			// one pet is following. The first following pet is the one put up for auction.
			if (inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount != 0 || petsReference.transform.childCount <= 0)
			{
				return;
			}
			KeyCodeContentPairs[10].content = inv.TRRef.T("Place") + " " + inv.TRRef.T(petsReference.transform.GetChild(0).GetComponent<CreatureStats>().creatureName) + " " + inv.TRRef.T("For Auction");
			KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
			KeyCodeContentPairs[10].icon = null;
			KeyCodeContentPairs[10].dynamicTarget = door.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			if (!NewInputSecondAttempt.inst.LeftClick_Input || !(inv.clickDelayCounter > inv.clickDelayCounterDelay) || inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount != 0 || petsReference.transform.childCount <= 0)
			{
				return;
			}
			// At most 3 listings per day: with 0, 1 or 2 already listed, the confirm menu opens;
			// at 3 a popup refuses. Both outcomes set the counter to -10.
			if (inv.referenceToAuctionLogic.itemsListedForAuctionToday < 3)
			{
				inv.Open_ConfirmYesAuctionOffPetSettingsMenu();
				inv.clickDelayCounter = -10;
			}
			else
			{
				inv.addPopUpToList("Player Face", 1, specialCase: true, "Sorry! You can only list 3 Livestock in a day.");
				inv.clickDelayCounter = -10;
			}
		}
		else
		{
			if (door.type != StaticFixtureType.Item)
			{
				return;
			}
			// Re-reads the current hotbar slot into selectedHotbarGameObject before use, so the
			// item listed is always the one in the selected slot.
			inv.selectedHotbarGameObject = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
			if (!(inv.selectedHotbarGameObject != null) || inv.selectedHotbarGameObject.transform.childCount <= 0 || inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount != 0)
			{
				return;
			}
			ItemData component = inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
			if (!component.rejectShipping)
			{
				KeyCodeContentPairs[10].content = inv.TRRef.T("Place") + " " + inv.TRRef.T(component.itemName) + " " + inv.TRRef.T("for Auction");
				KeyCodeContentPairs[10].keyCode = ControllerKeyType.buttonWest;
				KeyCodeContentPairs[10].icon = null;
				KeyCodeContentPairs[10].dynamicTarget = door.transform;
				InputUtility.OnDisplayDynamicHint?.Invoke(KeyCodeContentPairs[10]);
			}
			if (inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount != 0 || !NewInputSecondAttempt.inst.LeftClick_Input || !(inv.clickDelayCounter > inv.clickDelayCounterDelay))
			{
				return;
			}
			if (inv.referenceToAuctionLogic.referenceToItemsToBeAuctioned.transform.childCount == 0)
			{
				// Listing takes one unit from the stack. The label is blanked at 1 or less and the
				// object destroyed at 0; a stack of 1 becomes 0 and is removed. Items marked
				// rejectShipping and the 4th listing of a day are silently ignored.
				if (inv.referenceToAuctionLogic.itemsListedForAuctionToday < 3 && !component.rejectShipping)
				{
					inv.referenceToAuctionLogic.PlayerAddItemToBeAuctioned(component.gameObject);
					component.stackAmt--;
					component.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = component.stackAmt.ToString();
					if (component.stackAmt <= 1)
					{
						component.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
					}
					if (component.stackAmt <= 0)
					{
						UnityEngine.Object.Destroy(component.gameObject);
					}
					inv.clickDelayCounter = -10;
				}
			}
			else
			{
				inv.addPopUpToList("Player Face", 1, specialCase: true, "Sorry! You can only list 3 Items for Auction in a day.");
				inv.clickDelayCounter = -10;
			}
		}
	}

	/// <summary>
	/// Skipped entirely while InputUtility.IsHotBarHoveringIsOn is set. Brush, hit and gift actions
	/// share slot 3 and d-pad right; Talk uses slot 4 and d-pad down.
	/// </summary>
	private void listenForNPCInput(npcAnimation npc)
	{
		if (!InputUtility.IsHotBarHoveringIsOn)
		{
			if (inv.selectedHotbarGameObject != null && inv.selectedHotbarGameObject.transform.childCount > 0)
			{
				if (inv.hotbarItemName.Equals("Brush") && !inv.charAnimationReference.doActionBrushingAnimation)
				{
					KeyCodeContentPairs[3].keyCode = ControllerKeyType.depadRight;
					// For the NPC whose name contains "Munger", a non-empty custom dog name
					// replaces the NPC name in the hint.
					if (npc.npcName.Contains("Munger"))
					{
						if (inv.CustomName_ForYourDog != "")
						{
							KeyCodeContentPairs[3].content = inv.TRRef.T("To Brush") + " " + inv.CustomName_ForYourDog;
						}
						else
						{
							KeyCodeContentPairs[3].content = inv.TRRef.T("To Brush") + " " + inv.TRRef.T(npc.npcName);
						}
					}
					else
					{
						KeyCodeContentPairs[3].content = inv.TRRef.T("To Brush") + " " + npc.npcName;
					}
					KeyCodeContentPairs[3].icon = null;
					InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[3]);
					if (NewInputSecondAttempt.inst.DepadDirection == Direction.Right && inv.clickDelayCounter > inv.clickDelayCounterDelay)
					{
						UseBrush(npc.gameObject, npc.transform.position);
					}
				}
				// Hitting an NPC with a weapon needs age 18 or more and an NPCStats object whose
				// GameObject name contains none of the listed names. These names are checked on
				// the object name, not on npcName.
				if (InputUtility.IsUsingWeapon)
				{
					NPCStats componentInParent = npc.GetComponentInParent<NPCStats>();
					if (componentInParent.age >= 18 && !componentInParent.name.Contains("Munger") && !componentInParent.name.Contains("Boo") && !componentInParent.name.Contains("Guma") && !componentInParent.name.Contains("Pickle") && !componentInParent.name.Contains("Mr. Mochi") && !componentInParent.name.Contains("Baby") && !componentInParent.name.Contains("Toddler") && !componentInParent.name.Contains("Child"))
					{
						KeyCodeContentPairs[3].keyCode = ControllerKeyType.depadRight;
						KeyCodeContentPairs[3].content = inv.TRRef.T("Hit") + " " + npc.npcName;
						InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[3]);
						if (NewInputSecondAttempt.inst.DepadDirection == Direction.Right && inv.clickDelayCounter > inv.clickDelayCounterDelay)
						{
							inv.charAnimationReference.attackingNPC = true;
							inv.charAnimationReference.attackingEnemy = false;
							if (inv.hotbarItemName.Contains("Pickaxe"))
							{
								inv.charAnimationReference.doActionPickaxeAnimation = true;
								inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
								if (inv.charAnimationReference.variant == 0)
								{
									inv.charAnimationReference.variant = 1;
								}
								else
								{
									inv.charAnimationReference.variant = 0;
								}
							}
							else if (inv.hotbarItemName.Contains("Axe"))
							{
								inv.charAnimationReference.doActionAxeAnimation = true;
								inv.charAnimationReference.doActionAxeAnimationCounter = 0;
							}
							else if (inv.hotbarItemName.Contains("Scythe"))
							{
								inv.charAnimationReference.doActionScytheAnimation = true;
								inv.charAnimationReference.doActionScytheAnimationCounter = 0;
							}
							else if (inv.hotbarItemName.Contains("Hoe"))
							{
								inv.charAnimationReference.doActionHoeMoundAnimation = true;
								inv.charAnimationReference.doActionHoeMoundAnimationCounter = 0;
							}
							else if (inv.hotbarItemName.Contains("Fishing Rod"))
							{
								inv.charAnimationReference.doActionSwingFishingRodAnimation = true;
								inv.charAnimationReference.doActionSwingFishingRodAnimationCounter = 0;
							}
							else if (inv.hotbarItemName.Contains("Torch"))
							{
								inv.charAnimationReference.doActionSwingTorchAnimation = true;
								inv.charAnimationReference.doActionSwingTorchAnimationCounter = 0;
							}
							inv.RotateTowardsObject(npc.transform.gameObject);
							// The combat target is the NPC's parent object, while the player
							// rotates toward the NPC itself. Setting the counter to -20 happens
							// before the gift check below, so in that frame the gift's delay gate
							// sees the new value.
							inv.savedInteractionGameObject_Combat = npc.transform.parent.gameObject;
							playerStats.loseEnergyTick();
							inv.clickDelayCounter = -20;
						}
					}
				}
				ItemData componentInChildren = inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
				// An item can be gifted either from the picked-up inventory item or from the
				// hotbar item. Gifting is blocked for an NPC hit by a tool today and during either
				// intro cutscene.
				if ((inv.itemIsPickedUp && inv.selectedInventoryItemReference.canBeGifted) || (componentInChildren != null && componentInChildren.canBeGifted))
				{
					if (npc.GetComponentInParent<NPCStats>().timesNpcWasHitByToolToday <= 0 && !inv.doingIntroCutscene && !inv.doingIntroCutscene2 && npc.GetComponentInParent<NPCStats>().timesNpcWasHitByToolToday <= 0)
					{
						KeyCodeContentPairs[3].keyCode = ControllerKeyType.depadRight;
						if (npc.npcName.Contains("Munger"))
						{
							if (inv.CustomName_ForYourDog != "")
							{
								KeyCodeContentPairs[3].content = inv.TRRef.T("Gift") + " " + inv.TRRef.T(componentInChildren.itemName) + " " + inv.TRRef.T("To") + " " + inv.CustomName_ForYourDog;
							}
							else
							{
								KeyCodeContentPairs[3].content = inv.TRRef.T("Gift") + " " + inv.TRRef.T(componentInChildren.itemName) + " " + inv.TRRef.T("To") + " " + npc.npcName;
							}
						}
						else
						{
							KeyCodeContentPairs[3].content = inv.TRRef.T("Gift") + " " + inv.TRRef.T(componentInChildren.itemName) + " " + inv.TRRef.T("To") + " " + npc.npcName;
						}
						KeyCodeContentPairs[3].icon = null;
						InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[3]);
						if (NewInputSecondAttempt.inst.DepadDirection == Direction.Right && inv.clickDelayCounter > inv.clickDelayCounterDelay)
						{
							// After a gift the counter goes to -40, the longest wait among the NPC
							// actions here.
							inv.GiveGiftToNPC(componentInChildren, npc.gameObject);
							inv.clickDelayCounter = -40;
						}
					}
				}
			}
			KeyCodeContentPairs[4].keyCode = ControllerKeyType.depadDown;
			if (npc.npcName.Contains("Munger"))
			{
				if (inv.CustomName_ForYourDog != "")
				{
					KeyCodeContentPairs[4].content = inv.TRRef.T("Talk To") + " " + inv.CustomName_ForYourDog;
				}
				else
				{
					KeyCodeContentPairs[4].content = inv.TRRef.T("Talk To") + " " + npc.npcName;
				}
			}
			else
			{
				KeyCodeContentPairs[4].content = inv.TRRef.T("Talk To") + " " + npc.npcName;
			}
			KeyCodeContentPairs[3].icon = null;
			InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[4]);
			// Talking needs d-pad down and the counter above the delay. The NPCStats is fetched
			// before the delay check, so nothing runs without both.
			if (NewInputSecondAttempt.inst.DepadDirection != Direction.Down)
			{
				return;
			}
			NPCStats component = npc.GetComponentInParent<NPCStats>();
			if (!(inv.clickDelayCounter > inv.clickDelayCounterDelay))
			{
				return;
			}
			// In the demo, NPCs without demo dialog go through TalkToNPC as a cutscene with the
			// value 9, not through the normal call.
			if (inv.isDemo)
			{
				if (component.hasDialogInDemo)
				{
					component.TalkToNPC(gaveGift: false, "");
				}
				else
				{
					component.TalkToNPC(gaveGift: false, "", null, isCutscene: true, 9);
				}
			}
			else
			{
				component.TalkToNPC(gaveGift: false, "");
			}
			inv.clickDelayCounter = -15;
		}
	}

	/// <summary>
	/// Hotbar-based creature actions on d-pad left (brush, milk, feed) are shown only with the
	/// cursor hidden, a filled hotbar slot and no hotbar hovering. The follow and mount controls
	/// after them apply only to owned pets outside an auction.
	/// </summary>
	private void listenForCreatureInput(CreatureStats creature)
	{
		if (ControllerCursor.IsCursorOff && inv.selectedHotbarGameObject != null && inv.selectedHotbarGameObject.transform.childCount > 0 && !InputUtility.IsHotBarHoveringIsOn)
		{
			if (inv.hotbarItemName.Equals("Brush"))
			{
				if (!inv.charAnimationReference.doActionBrushingAnimation)
				{
					KeyCodeContentPairs[2].keyCode = ControllerKeyType.depadLeft;
					// The heart icon marks a creature not yet brushed today, when the daily
					// brushing bonus in UseBrush is still available.
					KeyCodeContentPairs[2].icon = ((creature.brushedAmountToday <= 0) ? inv.ControllerCursor_Script_MouseCursorRef.Hart : null);
					KeyCodeContentPairs[2].content = inv.TRRef.T("Brush") + " " + creature.creatureName;
					InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[2]);
					if (NewInputSecondAttempt.inst.DepadDirection == Direction.Left && inv.clickDelayCounter > inv.clickDelayCounterDelay)
					{
						UseBrush(creature.gameObject, creature.transform.position);
					}
				}
			}
			else if (inv.hotbarItemName.Equals("Milker"))
			{
				// Milking is offered for cows milked fewer times today than
				// skill_NumberOfTimesMilkable allows (with a limit of 2, two milkings per day).
				// The action itself also needs the creature not to be asleep (status_zzz).
				if (creature.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) && creature.milkedToday < creature.skill_NumberOfTimesMilkable && !inv.charAnimationReference.doActionMilkingAnimation)
				{
					KeyCodeContentPairs[2].keyCode = ControllerKeyType.depadLeft;
					KeyCodeContentPairs[2].content = inv.TRRef.T("Milk") + " " + creature.creatureName;
					KeyCodeContentPairs[2].icon = null;
					InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[2]);
					if (NewInputSecondAttempt.inst.DepadDirection == Direction.Left && inv.charAnimationReference.CheckIfCurrentlyDoingAnimation() && inv.clickDelayCounter > inv.clickDelayCounterDelay && !creature.status_zzz)
					{
						UseMilker(creature.gameObject);
					}
				}
			}
			else
			{
				ItemData component = inv.selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>();
				if (component != null && component.isFood)
				{
					KeyCodeContentPairs[2].keyCode = ControllerKeyType.depadLeft;
					KeyCodeContentPairs[2].content = inv.TRRef.T("Feed") + " " + creature.creatureName;
					KeyCodeContentPairs[2].icon = null;
					InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[2]);
					if (NewInputSecondAttempt.inst.DepadDirection == Direction.Left && inv.clickDelayCounter > inv.clickDelayCounterDelay)
					{
						FeedingPetWithFunction(creature.gameObject, component);
						// FeedingPetWithFunction sets the counter to -10, and this line overrides
						// it to -30 afterward.
						inv.clickDelayCounter = -30;
					}
				}
			}
		}
		if (inv.inAuction || !creature.playerOwnsPet)
		{
			return;
		}
		// Following pets can be dismissed with a left stick press. Pets with bondSkillLevel above
		// 2 can also be mounted with a right stick press, and that creature is remembered for the
		// Unmount hint in Update. While mounted, neither control is shown.
		if (creature.followingPlayer)
		{
			if (inv.mountedPet)
			{
				return;
			}
			KeyCodeContentPairs[0].keyCode = ControllerKeyType.leftJoystickPress;
			KeyCodeContentPairs[0].content = inv.TRRef.T("Make") + " " + creature.creatureName + " " + inv.TRRef.T("unfollow you");
			KeyCodeContentPairs[2].icon = null;
			InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[0]);
			if (NewInputSecondAttempt.inst.LeftJoystickPress_Input)
			{
				makePetFollowAndFollow(creature, isFollowing: false);
			}
			if (creature.bondSkillLevel > 2)
			{
				KeyCodeContentPairs[1].keyCode = ControllerKeyType.rightJoystickPress;
				KeyCodeContentPairs[1].content = inv.TRRef.T("Mount") + " " + creature.creatureName;
				InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[1]);
				if (NewInputSecondAttempt.inst.RightJoystickPress_Input)
				{
					inv.ToggleBeingMountedRidingPet(UnmountOnly: false);
					mountedPet = creature;
				}
			}
		}
		else if (inv.petsReference.transform.childCount == 0)
		{
			KeyCodeContentPairs[0].keyCode = ControllerKeyType.leftJoystickPress;
			KeyCodeContentPairs[0].content = inv.TRRef.T("Make") + " " + creature.creatureName + " " + inv.TRRef.T("follow you");
			KeyCodeContentPairs[2].icon = null;
			InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[0]);
			if (NewInputSecondAttempt.inst.LeftJoystickPress_Input)
			{
				makePetFollowAndFollow(creature, isFollowing: true);
			}
		}
	}

	/// <summary>
	/// Shows channel hints only for a TV that is on. The hints are labeled on the d-pad, but the
	/// actions read Q_Input (channel up) and Z_Input (channel down).
	/// </summary>
	private void listenForTVinput(RepairThis reference)
	{
		if (!reference.turnedOn)
		{
			return;
		}
		KeyCodeContentPairs[1].keyCode = ControllerKeyType.depadLeft;
		KeyCodeContentPairs[1].content = inv.TRRef.T("Next");
		InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[1]);
		KeyCodeContentPairs[2].keyCode = ControllerKeyType.depadRight;
		KeyCodeContentPairs[2].content = inv.TRRef.T("Previous");
		InputUtility.OnDisplayMultiHint?.Invoke(KeyCodeContentPairs[2]);
		if (NewInputSecondAttempt.inst.Q_Input)
		{
			if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
			{
				reference.currentTelevisionChannel++;
				inv.referenceAudioScript.PlaySFX("TV Change Channel");
				// Channels wrap in 1..3: from 3, going up gives 4, which wraps to 1; from 1, going
				// down gives 0, which wraps to 3.
				if (reference.currentTelevisionChannel > 3)
				{
					reference.currentTelevisionChannel = 1;
				}
				else if (reference.currentTelevisionChannel <= 0)
				{
					reference.currentTelevisionChannel = 3;
				}
				reference.SetTelevisionToChannel(reference.currentTelevisionChannel);
				inv.playerAnimationReference.doActionBuyingItemAnimation = true;
				inv.playerAnimationReference.doActionBuyingItemCounter = 0;
				inv.clickDelayCounter = 0;
				inv.referenceAudioScript.PlaySFX("Inventory Click");
				// The counter is first reset to 0 and then set to -20, so the effective wait is 20
				// ticks longer than a plain reset.
				inv.clickDelayCounter = -20;
			}
		}
		else if (NewInputSecondAttempt.inst.Z_Input && inv.clickDelayCounter > inv.clickDelayCounterDelay)
		{
			reference.currentTelevisionChannel--;
			inv.referenceAudioScript.PlaySFX("TV Change Channel");
			if (reference.currentTelevisionChannel > 3)
			{
				reference.currentTelevisionChannel = 1;
			}
			else if (reference.currentTelevisionChannel <= 0)
			{
				reference.currentTelevisionChannel = 3;
			}
			reference.SetTelevisionToChannel(reference.currentTelevisionChannel);
			inv.playerAnimationReference.doActionBuyingItemAnimation = true;
			inv.playerAnimationReference.doActionBuyingItemCounter = 0;
			inv.clickDelayCounter = 0;
			inv.referenceAudioScript.PlaySFX("Inventory Click");
			inv.clickDelayCounter = -20;
		}
	}

	/// <summary>
	/// Fills the top info panel for a shop item every frame: child 4 gets the title, child 3 the
	/// description, child 2 the price line, and children 0 and 1 are hidden and emptied.
	/// Affordability is judged on the undiscounted item.price, while the shown price is discounted.
	/// </summary>
	private void showItemDisplay(ItemData item)
	{
		if (!inv.CheckIfCanInteract())
		{
			return;
		}
		if (inv.playerStatsReference.money >= item.price)
		{
			// Only the affordable branch runs the CheckIfCanInteract gate above. The item's name
			// must be a key in inv.itemDictionary, because the Dictionary indexer throws for a
			// missing key.
			InputUtility.DisableActions(inv.repairingInformationTextReference.transform.GetChild(2), 0);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(value: true);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(value: true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(value: true);
			InputUtility.DisableActions(inv.repairingInformationTextReference.transform.GetChild(2), 0);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(value: false);
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(value: false);
			string text = inv.itemDictionary[item.itemName].description;
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T(item.itemName);
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = inv.TRRef.T(text, inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>());
			int num = item.price;
			float num2 = 0f;
			// Discount percent: the first matching shop card (general, barn, bakery, gardening)
			// gives 25, or 35 with the store discount card. The store card alone gives 10. The
			// sapling card adds 35 in the gardening, store-only and no-card cases. Example: price
			// 100 with gardening, store and sapling cards gives 70%, and (int)(100 × 0.30) = 30.
			if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num2 += 35f;
				}
				else
				{
					num2 += 25f;
				}
				// The float result is truncated by the int cast: price 15 at 25% gives 11.25,
				// shown as 11.
				num = (int)((float)num * ((100f - num2) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Price $") + num;
			}
			else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num2 += 35f;
				}
				else
				{
					num2 += 25f;
				}
				num = (int)((float)num * ((100f - num2) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
			}
			else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num2 += 35f;
				}
				else
				{
					num2 += 25f;
				}
				num = (int)((float)num * ((100f - num2) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
			}
			else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num2 += 35f;
				}
				else
				{
					num2 += 25f;
				}
				if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
				{
					num2 += 35f;
					num = (int)((float)num * ((100f - num2) / 100f));
					inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
				}
				else
				{
					num = (int)((float)num * ((100f - num2) / 100f));
					inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
				}
			}
			else if (inv.CheckForValidity_CardBonus_StoreDiscount())
			{
				num2 += 10f;
				if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
				{
					num2 += 35f;
					num = (int)((float)num * ((100f - num2) / 100f));
					inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
				}
				else
				{
					num = (int)((float)num * ((100f - num2) / 100f));
					inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
				}
			}
			else if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
			{
				num2 += 35f;
				num = (int)((float)num * ((100f - num2) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num2 + inv.TRRef.T("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
			}
			else
			{
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num;
			}
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			return;
		}
		// The unaffordable path swaps the mouse and controller cursor sprites to the can't-buy
		// cursor and sets cursor type 8. The panel is filled the same way but with the
		// untranslated description and slightly different price labels.
		inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.cantbuyCursor;
		inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
		inv.ControllerCursor_Script_MouseCursorRef.cursorType = 8;
		inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(value: true);
		inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(value: true);
		inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(value: true);
		InputUtility.DisableActions(inv.repairingInformationTextReference.transform.GetChild(2), 0);
		inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(value: false);
		inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(value: false);
		string text2 = inv.itemDictionary[item.itemName].description;
		inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = inv.TRRef.T("Buy", inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>()) + " " + inv.TRRef.T(item.itemName);
		inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = text2;
		int num3 = item.price;
		int num4 = 0;
		if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
		{
			if (inv.CheckForValidity_CardBonus_StoreDiscount())
			{
				num4 += 35;
			}
			else
			{
				num4 += 25;
			}
			num3 = (int)(num3 * ((100f - num4) / 100f));
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
		}
		else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
		{
			if (inv.CheckForValidity_CardBonus_StoreDiscount())
			{
				num4 += 35;
			}
			else
			{
				num4 += 25;
			}
			num3 = (int)(num3 * ((100f - num4) / 100f));
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
		}
		else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
		{
			if (inv.CheckForValidity_CardBonus_StoreDiscount())
			{
				num4 += 35;
			}
			else
			{
				num4 += 25;
			}
			num3 = (int)(num3 * ((100f - num4) / 100f));
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
		}
		else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
		{
			if (inv.CheckForValidity_CardBonus_StoreDiscount())
			{
				num4 += 35;
			}
			else
			{
				num4 += 25;
			}
			if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
			{
				num4 += 35;
				num3 = (int)(num3 * ((100f - num4) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Saplings Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
			}
			else
			{
				num3 = (int)(num3 * ((100f - num4) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
			}
		}
		else if (inv.CheckForValidity_CardBonus_StoreDiscount())
		{
			num4 += 10;
			if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
			{
				num4 += 35;
				num3 = (int)(num3 * ((100f - num4) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num4 + inv.TRRef.T("% Discount Sapling Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
			}
			else
			{
				num3 = (int)(num3 * ((100f - num4) / 100f));
				inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = num4 + inv.TRRef.T("% Discount Price $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
			}
		}
		else if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
		{
			num4 += 35;
			num3 = (int)(num3 * ((100f - num4) / 100f));
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Saplings Discount Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
		}
		else
		{
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T("Price: $", inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>()) + num3;
		}
		inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
		inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
		inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
	}

	/// <summary>
	/// Buying is skipped for objects whose name contains "Bonus". Buyable items need 15 more
	/// counter ticks than the usual gate. Items that are not buyable are instead pulled in through
	/// a suctionPickup parent when it allows suction.
	/// </summary>
	private void buyItem(ItemData item)
	{
		if (item.transform.name.Contains("Bonus") || !(inv.clickDelayCounter > inv.clickDelayCounterDelay))
		{
			return;
		}
		if (item.canBuy)
		{
			if (!(inv.clickDelayCounter > inv.clickDelayCounterDelay + 15))
			{
				return;
			}
			int num = item.price;
			// The charged price multiplies step by step, with truncation after each step. Example
			// with price 100: a shop card alone gives 75, with the store card 65. The gardening
			// card with a sapling gives (int)(75 × 0.65) = 48. The store card alone gives 90, or
			// 55 for a sapling. With no card, a sapling costs 65.
			if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num = (int)(num * 0.65f);
				}
				else
				{
					num = (int)(num * 0.75f);
				}
			}
			else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num = (int)(num * 0.65f);
				}
				else
				{
					num = (int)(num * 0.75f);
				}
			}
			else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num = (int)(num * 0.65f);
				}
				else
				{
					num = (int)(num * 0.75f);
				}
			}
			else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
			{
				if (inv.CheckForValidity_CardBonus_StoreDiscount())
				{
					num = (int)(num * 0.65f);
				}
				else
				{
					num = (int)(num * 0.75f);
				}
				if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
				{
					num = (int)(num * 0.65f);
				}
			}
			else if (inv.CheckForValidity_CardBonus_StoreDiscount())
			{
				if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
				{
					num = (int)(num * 0.55f);
				}
				else
				{
					num = (int)(num * 0.9f);
				}
			}
			else if (item.itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
			{
				num = (int)(num * 0.65f);
			}
			// In the demo, items in the collectionist cooking-container list are refused with a
			// popup and a denied sound before any money check.
			if (inv.isDemo && inv.Return_Collectionist_ListOf_CookingContainers().Contains(item.itemName))
			{
				inv.addPopUpToList(item.itemName, 1, specialCase: true, "Not available in the Demo.");
				inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
				inv.clickDelayCounter = 0;
				return;
			}
			// The money check uses the discounted price, unlike the display, which compares
			// against the base price.
			if (inv.playerStatsReference.money >= num)
			{
				ItemData component = item.transform.GetComponentInParent<ItemData>();
				// Taiyaki stand items are refused on closed weekdays and hours. The arrays are
				// indexed by dayOfTheWeek_Number and timeHour, and the closing hour is shown in
				// 12-hour form by subtracting 12 (18 is shown as 6pm).
				if (component != null && component.isFromTaiyakiStand)
				{
					if (!inv.TaiyakiStand_Week_Array[inv.dayOfTheWeek_Number])
					{
						inv.addPopUpToList("Vincent", 1, specialCase: true, inv.TRRef.T("The Taiyaki Stand is Closed on") + " " + inv.dayOfTheWeek_Full + inv.TRRef.T("'s."));
						inv.clickDelayCounter = 0;
						return;
					}
					if (!inv.TaiyakiStand_Hours_Array[inv.timeHour])
					{
						inv.addPopUpToList("Vincent", 1, specialCase: true, inv.TRRef.T("The Taiyaki Stand is Open from") + " " + inv.TaiyakiStand_OpeningTime.ToString() + inv.TRRef.T("am, to") + " " + (inv.TaiyakiStand_ClosingTime - 12).ToString() + inv.TRRef.T("pm."));
						inv.clickDelayCounter = 0;
						return;
					}
				}
				// Backpack upgrades set backPackLevel to 1, 2 or 3 and resize the backpack, then
				// hide the shop object so it cannot be bought again. Levels 2 and 3 are refused in
				// the demo before any money is spent.
				if (item.itemName.Contains("Backpack Upgrade 1"))
				{
					inv.playerStatsReference.spendMoney(num);
					inv.backPackLevel = 1;
					inv.UpdateBackpackSize();
					inv.referenceAudioScript.PlaySFX("Upgrade Backpack");
					inv.addPopUpToList(item.itemName, 1, true, "Upgraded Backpack!", false);
					item.transform.gameObject.SetActive(value: false);
					inv.clickDelayCounter = -40;
				}
				else if (item.itemName.Contains("Backpack Upgrade 2"))
				{
					if (inv.isDemo)
					{
						inv.addPopUpToList("Player Face", 1, specialCase: true, "This Upgrade isn't available in the Demo..");
						return;
					}
					inv.playerStatsReference.spendMoney(num);
					inv.backPackLevel = 2;
					inv.UpdateBackpackSize();
					inv.referenceAudioScript.PlaySFX("Upgrade Backpack");
					inv.addPopUpToList(item.itemName, 1, true, "Upgraded Backpack!", false);
					item.transform.gameObject.SetActive(value: false);
					inv.clickDelayCounter = -40;
				}
				else if (item.itemName.Contains("Backpack Upgrade 3"))
				{
					if (inv.isDemo)
					{
						inv.addPopUpToList("Player Face", 1, specialCase: true, "This Upgrade isn't available in the Demo..");
						return;
					}
					inv.playerStatsReference.spendMoney(num);
					inv.backPackLevel = 3;
					inv.UpdateBackpackSize();
					inv.referenceAudioScript.PlaySFX("Upgrade Backpack");
					inv.addPopUpToList(item.itemName, 1, true, "Fully Upgraded Backpack!", false);
					item.transform.gameObject.SetActive(value: false);
					inv.clickDelayCounter = -40;
				}
				else
				{
					inv.playerStatsReference.spendMoney(num);
				}
				// The refund popup appears whenever the card is held, but money is returned only
				// when the item's parent is a vending machine. The refund is 25% of the
				// undiscounted price, truncated, so a price of 50 refunds 12.
				if (inv.CardBonus_VendingMachinePartialRefunds >= 1)
				{
					inv.addPopUpToList("Card Pack", 1, specialCase: true, "Vending Machine Partial Refunds.");
					if (item.transform.parent != null && item.transform.parent.name.Contains("Vending"))
					{
						inv.playerStatsReference.addMoney((int)((float)item.price * 0.25f));
					}
				}
				inv.AddToCardQuestValue("Shop Quest", 1, 1);
				if (item.transform.parent != null && item.transform.parent.name.Contains("Vending"))
				{
					inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used++;
				}
				// Card packs bought from a vending machine give a scratch pack for scratch items.
				// Otherwise Range(0, 10) picks uncommon for 0, rare for 1, mega for 2 and a plain
				// pack for 3 to 9, which is 70% plain. The double-purchase card starts the same
				// coroutine a second time.
				if (item.itemName.Contains("Card Pack") && item.transform.parent.name.Contains("Vending"))
				{
					if (item.itemName.Contains("Scratch Card Pack"))
					{
						if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
						{
							inv.addPopUpToList("Scratch Card Pack", 1, specialCase: true, "Get Double From Next Vending Machine.");
							inv.AddToCardQuestValue("Get Double From Next Vending Machine");
							StartCoroutine(inv.BuyFromVendingMachineCardPack("Scratch Card Pack"));
						}
						StartCoroutine(inv.BuyFromVendingMachineCardPack("Scratch Card Pack"));
					}
					else
					{
						int num2 = UnityEngine.Random.Range(0, 10);
						if (num2 == 0)
						{
							if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
							{
								inv.addPopUpToList("Card Pack", 1, specialCase: true, "Get Double From Next Vending Machine.");
								inv.AddToCardQuestValue("Get Double From Next Vending Machine");
								StartCoroutine(inv.BuyFromVendingMachineCardPack("Uncommon Card Pack"));
							}
							StartCoroutine(inv.BuyFromVendingMachineCardPack("Uncommon Card Pack"));
						}
						else if (num2 == 1)
						{
							if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
							{
								inv.addPopUpToList("Card Pack", 1, specialCase: true, "Get Double From Next Vending Machine.");
								inv.AddToCardQuestValue("Get Double From Next Vending Machine");
								StartCoroutine(inv.BuyFromVendingMachineCardPack("Rare Card Pack"));
							}
							StartCoroutine(inv.BuyFromVendingMachineCardPack("Rare Card Pack"));
						}
						else if (num2 == 2)
						{
							if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
							{
								inv.addPopUpToList("Card Pack", 1, specialCase: true, "Get Double From Next Vending Machine.");
								inv.AddToCardQuestValue("Get Double From Next Vending Machine");
								StartCoroutine(inv.BuyFromVendingMachineCardPack("Mega Card Pack"));
							}
							StartCoroutine(inv.BuyFromVendingMachineCardPack("Mega Card Pack"));
						}
						else
						{
							if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
							{
								inv.addPopUpToList("Card Pack", 1, specialCase: true, "Get Double From Next Vending Machine.");
								inv.AddToCardQuestValue("Get Double From Next Vending Machine");
								StartCoroutine(inv.BuyFromVendingMachineCardPack("Card Pack"));
							}
							StartCoroutine(inv.BuyFromVendingMachineCardPack("Card Pack"));
						}
					}
				}
				else if (item.transform.parent != null && item.transform.parent.name.Contains("Vending"))
				{
					if (inv.CardBonus_GetDoubleFromNextVendingMachine >= 1)
					{
						inv.addPopUpToList("Card Pack", 1, specialCase: true, "Get Double From Next Vending Machine.");
						inv.AddToCardQuestValue("Get Double From Next Vending Machine");
						StartCoroutine(inv.BuyFromVendingMachine(item.itemName, item.transform.GetComponent<ItemData>().IsAnimalVendingMachine, item.transform.GetComponent<ItemData>().genderOption));
					}
					StartCoroutine(inv.BuyFromVendingMachine(item.transform.GetComponent<ItemData>().itemName, item.transform.GetComponent<ItemData>().IsAnimalVendingMachine, item.transform.GetComponent<ItemData>().genderOption));
				}
				else
				{
					if (!item.transform.GetComponent<ItemData>().itemName.Contains("Backpack Upgrade"))
					{
						if (inv.CheckForValidity_CardBonus_GeneralStoreDiscount())
						{
							if (inv.CheckForValidity_CardBonus_StoreDiscount())
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(35% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
							else
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(25% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
						}
						else if (inv.CheckForValidity_CardBonus_BarnShopDiscount())
						{
							if (inv.CheckForValidity_CardBonus_StoreDiscount())
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(35% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
							else
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(25% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
						}
						else if (inv.CheckForValidity_CardBonus_BakeryDiscount())
						{
							if (inv.CheckForValidity_CardBonus_StoreDiscount())
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(35% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
							else
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(25% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
						}
						else if (inv.CheckForValidity_CardBonus_GardeningShopDiscount())
						{
							if (inv.CheckForValidity_CardBonus_StoreDiscount())
							{
								if (item.transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
								{
									inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(70% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
								}
								else
								{
									inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(35% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
								}
							}
							else if (item.transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(60% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
							else
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(25% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
						}
						else if (inv.CheckForValidity_CardBonus_StoreDiscount())
						{
							if (item.transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(45% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
							else
							{
								inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(10% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
							}
						}
						else if (item.transform.GetComponentInParent<ItemData>().itemName.Contains("Sapling") && inv.CardBonus_SaplingsCostLess >= 1)
						{
							inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("(35% Discount) Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
						}
						else
						{
							inv.AddItemToInventory(item.itemName, 1, inv.TRRef.T("Bought") + " " + inv.TRRef.T(item.itemName), item.durabilityAmt, item.durabilityAmtMax);
						}
						if (inv.CardBonus_SmallRefundOnAllPurchases >= 1)
						{
							// Small refund is a random 5–10% of the undiscounted price, truncated,
							// with a floor of 1: price 30 yields 1 or 2, price 5 yields 0, which
							// is raised to 1.
							int num3 = (int)(item.transform.GetComponentInParent<ItemData>().price * UnityEngine.Random.Range(0.05f, 0.1f));
							if (num3 < 1)
							{
								num3 = 1;
							}
							inv.playerStatsReference.addMoney(num3);
							inv.addPopUpToList("Card Pack", 1, specialCase: true, inv.TRRef.T("$") + num3 + " " + inv.TRRef.T("Small Refund On All Purchases."));
						}
					}
					inv.referenceAudioScript.PlaySFX("Buy Item 2");
					ItemData component2 = item;
					// Stocked items lose one unit of stock per purchase and are hidden once stock
					// reaches 0.
					if (component2.isStockedItem)
					{
						component2.itemForSaleStockedAmt--;
						if (component2.itemForSaleStockedAmt <= 0)
						{
							item.transform.gameObject.SetActive(value: false);
						}
					}
				}
				if (item.becomesUnavailableWhenBought)
				{
					item.transform.gameObject.SetActive(value: false);
				}
				inv.charAnimationReference.doActionBuyingItemAnimation = true;
				inv.charAnimationReference.doActionBuyingItemCounter = 0;
				inv.clickDelayCounter = 0;
			}
		}
		else if (item.transform.parent != null && item.transform.GetComponentInParent<suctionPickup>() != null && item.transform.GetComponentInParent<suctionPickup>().canSuction)
		{
			item.transform.GetComponentInParent<suctionPickup>().suction = true;
			inv.clickDelayCounter = 0;
		}
	}

	/// <summary>
	/// Following is started only when the counter is above the delay, no pet is already following
	/// and this pet is not following. The counter resets even when CheckIfPetCanDoAction refuses,
	/// while stopping a pet from following has no gate.
	/// </summary>
	private void makePetFollowAndFollow(CreatureStats s, bool isFollowing)
	{
		if (isFollowing)
		{
			if (inv.clickDelayCounter <= inv.clickDelayCounterDelay || inv.petsReference.transform.childCount != 0 || s.followingPlayer)
			{
				return;
			}
			if (s.CheckIfPetCanDoAction())
			{
				inv.referenceAudioScript.PlaySFX("Set Pet Target Player");
				s.followPlayer();
				inv.ChekEditModeToggle();
			}
			inv.clickDelayCounter = 0;
		}
		else
		{
			s.stopFollowingPlayer();
		}
	}

	/// <summary>
	/// Applies a feeding. Player and pet experience are granted, the pet switches to its eating
	/// state with AIPath disabled, HP and energy are restored according to taste, poop chances are
	/// rolled, matching status effects are cured, and one unit of food is consumed unless the
	/// recycle card applies.
	/// </summary>
	private void FeedingPetWithFunction(GameObject creatureObj, ItemData tItemDataForFunction)
	{
		inv.NameOfFoodBeingFedToPet = tItemDataForFunction.itemName;
		inv.PlayerGainExp(1);
		// Quest 105 counts pet feedings through specialAmtQuestReq1.
		if (inv.questToDisplay == 105)
		{
			inv.specialAmtQuestReq1++;
		}
		CreatureStats component = creatureObj.GetComponent<CreatureStats>();
		component.gainExp(4);
		creatureObj.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Eating);
		creatureObj.GetComponent<AIPath>().enabled = false;
		bool flag = false;
		bool flag2 = false;
		flag = true;
		flag2 = true;
		int num = 0;
		// The returned value selects the restore rule: 0 restores the plain amounts, 1 doubles
		// them, 2 halves them, and any other value restores nothing.
		num = component.CheckToDiscoverFavoriteOrDislikedFood(tItemDataForFunction.itemName);
		int num2 = 0;
		int num3 = 0;
		// The food card adds half of each heal amount, with integer division. Example: healHPAmt
		// 10 and healEnergyAmt 6 give bonuses 5 and 3, so a plain feeding restores 15 and 9, with
		// a TP change of (10 + 6) / 4 = 4.
		if (inv.CardBonus_MoreEffectiveFood >= 1)
		{
			inv.addPopUpToList("Card Pack", 1, specialCase: true, "More Effective Food.");
			num2 = tItemDataForFunction.healHPAmt / 2;
			num3 = tItemDataForFunction.healEnergyAmt / 2;
		}
		if (num == 0)
		{
			component.restore(tItemDataForFunction.healHPAmt + num2, tItemDataForFunction.healEnergyAmt + num3);
			component.tpChange((tItemDataForFunction.healHPAmt + tItemDataForFunction.healEnergyAmt) / 4);
		}
		else if (num == 1)
		{
			component.restore(tItemDataForFunction.healHPAmt * 2 + num2, tItemDataForFunction.healEnergyAmt * 2 + num3);
			// The first favorite food of the day gives +5 happiness, Regen and 150 TP. Later
			// favorites give +1 happiness and 75 TP, with a 1 in 5 chance of Regen.
			if (component.daily_favoriteFoodEaten == 0)
			{
				component.ChangeHappiness(5);
				component.CauseStatusEffect("Regen");
				component.tpChange(150);
			}
			else
			{
				component.ChangeHappiness(1);
				component.tpChange(75);
				if (UnityEngine.Random.Range(0, 5) == 0)
				{
					component.CauseStatusEffect("Regen");
				}
			}
			component.daily_favoriteFoodEaten++;
		}
		else if (num == 2)
		{
			// Disliked food restores half, truncated before the card bonus is added: 10 HP with a
			// bonus of 5 restores 5 + 5 = 10. The first dislike of the day always costs 3
			// happiness and applies Weakness; later ones do so with a 1 in 5 chance and cost 1.
			component.restore((int)((float)tItemDataForFunction.healHPAmt * 0.5f) + num2, (int)((float)tItemDataForFunction.healEnergyAmt * 0.5f) + num3);
			if (component.daily_dislikedFoodEaten == 0)
			{
				component.ChangeHappiness(-3);
				component.CauseStatusEffect("Weakness");
			}
			else if (UnityEngine.Random.Range(0, 5) == 0)
			{
				component.ChangeHappiness(-1);
				component.CauseStatusEffect("Weakness");
			}
			component.daily_dislikedFoodEaten++;
		}
		// One poop roll always happens. The extra-poop card adds a second roll, and the
		// double-poop card forces two guaranteed poops.
		component.ChanceToPoop();
		if (inv.CardBonus_FarmAnimalPoopsMore >= 1)
		{
			inv.addPopUpToList("Card Pack", 1, specialCase: true, "Farm Animal Poops More.");
			component.ChanceToPoop();
		}
		if (inv.CardBonus_DoublePoop >= 1)
		{
			inv.addPopUpToList("Card Pack", 1, specialCase: true, "Double Poop.");
			component.Poop();
			component.Poop();
		}
		component.feedCounter = 0;
		// Only the first feeding of the day gives the +3 happiness; fedToday is then fixed at 1.
		if (component.fedToday == 0)
		{
			component.ChangeHappiness(3);
		}
		component.fedToday = 1;
		inv.referenceAudioScript.PlaySFX("Pet Eat", creatureObj.transform.transform.position);
		inv.AddEatingFoodStatusEffectToPet(tItemDataForFunction.name, creatureObj.transform.gameObject);
		// Each cure item clears only its matching status and counter, then shows a heal effect and
		// popup and resets the AI state. Water Bulb and Water Bug both cure burning.
		if (tItemDataForFunction.itemName.Equals("Petrified Sap"))
		{
			if (component.status_petrified)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_petrified = false;
				component.status_petrifiedCounter = 0;
				inv.addPopUpToList("Petrified", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Petrification."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Eye Drops"))
		{
			if (component.status_blinded)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_blinded = false;
				component.status_blindedCounter = 0;
				inv.addPopUpToList("Blinded", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Blindness."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Jewelweed"))
		{
			if (component.status_poisoned)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_poisoned = false;
				component.status_poisonedCounter = 0;
				inv.addPopUpToList("Poisoned", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Poison."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Tonic"))
		{
			if (component.status_weakness)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_weakness = false;
				component.status_weaknessCounter = 0;
				inv.addPopUpToList("Weakness", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Weakness."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Magic Root"))
		{
			if (component.status_silenced)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_silenced = false;
				component.status_silencedCounter = 0;
				inv.addPopUpToList("Silenced", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Silence."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Water Bulb"))
		{
			if (component.status_burning)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_burning = false;
				component.status_burningCounter = 0;
				inv.addPopUpToList("Burning", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Burning."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Water Bug"))
		{
			if (component.status_burning)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_burning = false;
				component.status_burningCounter = 0;
				inv.addPopUpToList("Burning", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Burning."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Giant Root"))
		{
			if (component.status_tiny)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_tiny = false;
				component.status_tinyCounter = 0;
				inv.addPopUpToList("Tiny", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Tiny."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Bug Root"))
		{
			if (component.status_glitched)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_glitched = false;
				component.status_glitchedCounter = 0;
				inv.addPopUpToList("Glitched", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Glitched."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Wise Root"))
		{
			if (component.status_confused)
			{
				UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
				component.status_confused = false;
				component.status_confusedCounter = 0;
				inv.addPopUpToList("Confused", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Confused."), false);
				component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
		}
		else if (tItemDataForFunction.itemName.Equals("Ember Root") && component.status_chilled)
		{
			UnityEngine.Object.Instantiate(inv.HealingSpecialEffect, component.transform.position, Quaternion.identity);
			component.status_chilled = false;
			component.status_chilledCounter = 0;
			inv.addPopUpToList("Chilled", 0, true, component.creatureName + " " + inv.TRRef.T("is cured of Chilled."), false);
			component.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing);
		}
		if (inv.CardBonus_RecycleNextFoodEaten >= 1)
		{
			inv.addPopUpToList("Card Pack", 1, specialCase: true, "Recycle Next Food Eaten.");
			inv.AddToCardQuestValue("Recycle Next Food Eaten");
			flag2 = false;
		}
		// flag2 starts true and is cleared only by the recycle card. While it is true, one unit is
		// taken. The label blanks at 1 or less, and at 0 the object is destroyed and the picked-up
		// state cleared.
		if (flag2)
		{
			if (flag)
			{
				tItemDataForFunction.stackAmt--;
				tItemDataForFunction.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tItemDataForFunction.stackAmt.ToString();
				if (tItemDataForFunction.stackAmt <= 1)
				{
					tItemDataForFunction.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
				}
			}
			if (tItemDataForFunction.stackAmt <= 0)
			{
				UnityEngine.Object.Destroy(tItemDataForFunction.gameObject);
				inv.SetAsNotItemIsPickedUp(null);
			}
		}
		component.AddRemoveAllStatusEffectsVisuals();
		// This -10 is replaced by -30 in listenForCreatureInput, the caller in this file.
		inv.clickDelayCounter = -10;
	}

	/// <summary>
	/// Brushes either an NPC or a farm creature. It always starts the brushing animation; tempV2 is
	/// a Vector2, so only the x and y of the position passed by the caller are kept.
	/// </summary>
	private void UseBrush(GameObject obj, Vector2 tempV2)
	{
		inv.charAnimationReference.attackingEnemy = false;
		inv.charAnimationReference.doActionBrushingAnimation = true;
		inv.charAnimationReference.doActionBrushingAnimationCounter = 0;
		if (obj.transform.GetComponentInParent<NPCStats>() != null)
		{
			// The NPCs whose parent is named Munger, Pickle or Mr. Mochi always show a heart and
			// dance. Only the first brush of the day raises heart level by 0.1, player skill 6 and
			// the animal quest. The sound is a random pick of two dog or cat clips.
			if (obj.transform.parent.name.Equals("Munger") || obj.transform.parent.name.Equals("Pickle") || obj.transform.parent.name.Equals("Mr. Mochi"))
			{
				NPCStats parentStat = obj.transform.GetComponentInParent<NPCStats>();
				inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
				if (parentStat.timesBrushedToday <= 0)
				{
					parentStat.IncreaseHeartLevel(0.1f);
					inv.IncreasePlayerSkill(6);
					inv.AddToCardQuestValue("Animal Quest");
					parentStat.timesBrushedToday++;
					if (obj.transform.parent.name.Equals("Munger"))
					{
						int num = UnityEngine.Random.Range(0, 2);
						if (num == 0)
						{
							inv.referenceAudioScript.PlaySFX("Dog");
						}
						else if (num == 1)
						{
							inv.referenceAudioScript.PlaySFX("Dog 2");
						}
					}
					else if (obj.transform.parent.name.Equals("Pickle") || obj.transform.parent.name.Equals("Mr. Mochi"))
					{
						int num2 = UnityEngine.Random.Range(0, 2);
						if (num2 == 0)
						{
							inv.referenceAudioScript.PlaySFX("Cat");
						}
						else if (num2 == 1)
						{
							inv.referenceAudioScript.PlaySFX("Cat 2");
						}
					}
					obj.transform.GetComponent<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Dance_Final);
				}
				else
				{
					parentStat.timesBrushedToday++;
					if (obj.transform.parent.name.Equals("Munger"))
					{
						int num3 = UnityEngine.Random.Range(0, 2);
						if (num3 == 0)
						{
							inv.referenceAudioScript.PlaySFX("Dog");
						}
						else if (num3 == 1)
						{
							inv.referenceAudioScript.PlaySFX("Dog 2");
						}
					}
					else if (obj.transform.parent.name.Equals("Pickle") || obj.transform.parent.name.Equals("Mr. Mochi"))
					{
						int num4 = UnityEngine.Random.Range(0, 2);
						if (num4 == 0)
						{
							inv.referenceAudioScript.PlaySFX("Cat");
						}
						else if (num4 == 1)
						{
							inv.referenceAudioScript.PlaySFX("Cat 2");
						}
					}
					obj.transform.GetComponent<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Dance_Final);
				}
			}
			else
			{
				// Other NPCs are knocked into the HitByBomb state with variation 1 and
				// npcWasBrushed set, disabling their NPCStats and AIPath. This is skipped when
				// already in that state or during a cutscene, and they still get an exclamation
				// mark.
				npcAnimation component = obj.transform.GetComponent<npcAnimation>();
				if (component.aiState != npcAnimation.aiStates.HitByBomb && !inv.InACutscene)
				{
					component.variation = 1;
					component.npcWasBrushed = true;
					component.ChangeAIState(npcAnimation.aiStates.HitByBomb);
					component.GetComponentInParent<NPCStats>().enabled = false;
					component.GetComponentInParent<AIPath>().enabled = false;
				}
				inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.ExclamationMark);
				// Among these NPCs, Roger and Stanley gain 0.1 heart level on the first brush of
				// the day. Aderly gains it only in snail form, and the rest give player skill
				// only.
				if (obj.transform.parent.name.Equals("Roger"))
				{
					NPCStats componentInParent = obj.transform.GetComponentInParent<NPCStats>();
					if (componentInParent.timesBrushedToday <= 0)
					{
						componentInParent.IncreaseHeartLevel(0.1f);
						inv.IncreasePlayerSkill(6);
						componentInParent.timesBrushedToday++;
					}
					if (componentInParent.timesBrushedToday <= 0)
					{
						inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
					}
					inv.referenceAudioScript.PlaySFX("Roger Got Brushed");
				}
				else if (obj.transform.parent.name.Equals("Stanley"))
				{
					NPCStats componentInParent2 = obj.transform.GetComponentInParent<NPCStats>();
					if (componentInParent2.timesBrushedToday <= 0)
					{
						componentInParent2.IncreaseHeartLevel(0.1f);
						inv.IncreasePlayerSkill(6);
						componentInParent2.timesBrushedToday++;
					}
				}
				else if (obj.transform.parent.name.Equals("Aderly"))
				{
					NPCStats componentInParent3 = obj.transform.GetComponentInParent<NPCStats>();
					if (componentInParent3.timesBrushedToday <= 0)
					{
						if (componentInParent3.isSnailForm)
						{
							componentInParent3.IncreaseHeartLevel(0.1f);
						}
						inv.IncreasePlayerSkill(6);
						componentInParent3.timesBrushedToday++;
					}
					if (componentInParent3.isSnailForm)
					{
						inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
					}
				}
				else
				{
					NPCStats componentInParent4 = obj.transform.GetComponentInParent<NPCStats>();
					if (componentInParent4.timesBrushedToday <= 0)
					{
						inv.IncreasePlayerSkill(6);
						componentInParent4.timesBrushedToday++;
					}
				}
			}
		}
		else if (obj.transform.GetComponent<CreatureStats>() != null)
		{
			CreatureStats component2 = obj.transform.GetComponent<CreatureStats>();
			inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
			// The first brush of the day gives +5 happiness, five IncreasePetSkill(3) calls,
			// player skill 6 and the animal quest. The brush card repeats the happiness (at 3),
			// pet skill and player skill gains. Later brushes only show a heart and react.
			if (component2.brushedAmountToday <= 0)
			{
				if (inv.CardBonus_AnimalBrushIsMoreEffective >= 1)
				{
					inv.addPopUpToList("Card Pack", 1, specialCase: true, "Animal Brush Is More Effective.");
					component2.ChangeHappiness(3);
					component2.IncreasePetSkill(3);
					component2.IncreasePetSkill(3);
					component2.IncreasePetSkill(3);
					component2.IncreasePetSkill(3);
					component2.IncreasePetSkill(3);
					inv.IncreasePlayerSkill(6);
				}
				component2.ChangeHappiness(5);
				component2.IncreasePetSkill(3);
				component2.IncreasePetSkill(3);
				component2.IncreasePetSkill(3);
				component2.IncreasePetSkill(3);
				component2.IncreasePetSkill(3);
				inv.IncreasePlayerSkill(6);
				inv.AddToCardQuestValue("Animal Quest");
			}
			component2.brushedAmountToday++;
			// For cattle, a brush point more than 0.64 to the right of a creature with rotateTo 1,
			// or more than 0.64 to the left with rotateTo 0, picks the milked-face reaction;
			// otherwise the reaction is Happy.
			if (component2.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || component2.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || component2.CreatureType.Equals(CreatureStats.CreatureTypes.Calf))
			{
				float num5 = tempV2.x - obj.transform.position.x;
				if (num5 > 0.64f && obj.transform.GetComponentInChildren<creatureAnimation>().rotateTo == 1)
				{
					obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.MilkedFace);
				}
				else if (num5 < -0.64f && obj.transform.GetComponentInChildren<creatureAnimation>().rotateTo == 0)
				{
					obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.MilkedFace);
				}
				else
				{
					obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
				}
				// Range(0, 2) yields 0 or 1, so each of the two cow clips plays half the time. The
				// chicken, rooster and chick branches use Range(0, 3) for three clips each.
				int num6 = UnityEngine.Random.Range(0, 2);
				if (num6 == 0)
				{
					inv.referenceAudioScript.PlaySFX("Cow");
				}
				else if (num6 == 1)
				{
					inv.referenceAudioScript.PlaySFX("Cow 2");
				}
			}
			else if (component2.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken))
			{
				int num7 = UnityEngine.Random.Range(0, 3);
				if (num7 == 0)
				{
					inv.referenceAudioScript.PlaySFX("Chicken");
				}
				else if (num7 == 1)
				{
					inv.referenceAudioScript.PlaySFX("Chicken 2");
				}
				else if (num7 == 2)
				{
					inv.referenceAudioScript.PlaySFX("Chicken 3");
				}
				obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
			}
			else if (component2.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster))
			{
				int num8 = UnityEngine.Random.Range(0, 3);
				if (num8 == 0)
				{
					inv.referenceAudioScript.PlaySFX("Rooster");
				}
				else if (num8 == 1)
				{
					inv.referenceAudioScript.PlaySFX("Rooster 2");
				}
				else if (num8 == 2)
				{
					inv.referenceAudioScript.PlaySFX("Rooster 3");
				}
				obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
			}
			else if (component2.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
			{
				int num9 = UnityEngine.Random.Range(0, 3);
				if (num9 == 0)
				{
					inv.referenceAudioScript.PlaySFX("Chick");
				}
				else if (num9 == 1)
				{
					inv.referenceAudioScript.PlaySFX("Chick 2");
				}
				else if (num9 == 2)
				{
					inv.referenceAudioScript.PlaySFX("Chick 3");
				}
				obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
			}
			else if (component2.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || component2.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || component2.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || component2.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || component2.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
			{
				int num10 = UnityEngine.Random.Range(0, 2);
				if (num10 == 0)
				{
					inv.referenceAudioScript.PlaySFX("Horse");
				}
				else if (num10 == 1)
				{
					inv.referenceAudioScript.PlaySFX("Horse 2");
				}
				obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
			}
			else if (component2.CreatureType.Equals(CreatureStats.CreatureTypes.Dog))
			{
				// Dogs react with a random bark or wag animation and no sound from this method.
				int num11 = UnityEngine.Random.Range(0, 2);
				if (num11 == 0)
				{
					obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Dog_Barking);
				}
				else if (num11 == 1)
				{
					obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Dog_Wagging);
				}
			}
			else
			{
				obj.transform.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing);
			}
			inv.RotateTowardsObject(obj);
			inv.clickDelayCounter = -10;
		}
	}

	/// <summary>
	/// The creature's first child is the animated body; stats come from the parent. The first
	/// milking of the day gives hearts, happiness, player skill, pet skill and the animal quest,
	/// doubled by the milking card. Later milkings give one heart.
	/// </summary>
	private void UseMilker(GameObject objp)
	{
		GameObject gameObject = objp.transform.GetChild(0).gameObject;
		CreatureStats component = gameObject.transform.GetComponentInParent<CreatureStats>();
		if (component.milkedToday <= 0)
		{
			inv.AddReactionEffect(gameObject.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
			inv.AddReactionEffect(gameObject.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
			if (inv.CardBonus_MilkingMoreEffective >= 1)
			{
				inv.addPopUpToList("Card Pack", 1, specialCase: true, "Milking More Effective.");
				inv.AddReactionEffect(gameObject.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
				inv.AddReactionEffect(gameObject.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
				component.ChangeHappiness(6);
				inv.IncreasePlayerSkill(6);
				component.IncreasePetSkill(3);
				component.IncreasePetSkill(3);
				component.IncreasePetSkill(3);
				component.IncreasePetSkill(3);
				component.IncreasePetSkill(3);
			}
			component.ChangeHappiness(6);
			inv.IncreasePlayerSkill(6);
			component.IncreasePetSkill(3);
			component.IncreasePetSkill(3);
			component.IncreasePetSkill(3);
			component.IncreasePetSkill(3);
			component.IncreasePetSkill(3);
			inv.AddToCardQuestValue("Animal Quest", 1, 1);
		}
		else
		{
			inv.AddReactionEffect(gameObject.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
		}
		component.milkedToday++;
		_ = new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0f, UnityEngine.Random.Range(-0.1f, 0.1f));
		int num = 0;
		if (inv.CardBonus_LargerMilk >= 1)
		{
			inv.addPopUpToList("Card Pack", 1, specialCase: true, "Larger Milk.");
			num++;
		}
		int num2 = 0;
		// Milk size comes from age tiers (15, 30, 45 and 120 days give 1 to 4), plus 1 for the
		// larger-milk card. A sum of 0 or 1 gives small, 2 normal, 3 large, and 4 or more gold: 40
		// days with the card is 2 + 1 = 3, so large milk.
		if (component.daysAged >= 120)
		{
			num2 += 4;
		}
		else if (component.daysAged >= 45)
		{
			num2 += 3;
		}
		else if (component.daysAged >= 30)
		{
			num2 += 2;
		}
		else if (component.daysAged >= 15)
		{
			num2++;
		}
		// Glitched cows give Buggy milk and petrified cows give Stone milk, with petrifiedType set
		// to 2 and no rotation or face change. All others give plain milk with the milked-face
		// reaction. Glitched takes priority when both apply.
		if (component.status_glitched)
		{
			if (num2 + num == 1)
			{
				inv.AddItemToInventory("Small Buggy Milk", 1, "");
			}
			else if (num2 + num == 2)
			{
				inv.AddItemToInventory("Buggy Milk", 1, "");
			}
			else if (num2 + num == 3)
			{
				inv.AddItemToInventory("Large Buggy Milk", 1, "");
			}
			else if (num2 + num >= 4)
			{
				inv.AddItemToInventory("Gold Buggy Milk", 1, "");
			}
			else
			{
				inv.AddItemToInventory("Small Buggy Milk", 1, "");
			}
			inv.RotateTowardsObject(gameObject);
		}
		else if (component.status_petrified)
		{
			if (num2 + num == 1)
			{
				inv.AddItemToInventory("Small Stone Milk", 1, "");
			}
			else if (num2 + num == 2)
			{
				inv.AddItemToInventory("Stone Milk", 1, "");
			}
			else if (num2 + num == 3)
			{
				inv.AddItemToInventory("Large Stone Milk", 1, "");
			}
			else if (num2 + num >= 4)
			{
				inv.AddItemToInventory("Gold Stone Milk", 1, "");
			}
			else
			{
				inv.AddItemToInventory("Small Stone Milk", 1, "");
			}
			gameObject.transform.GetComponent<creatureAnimation>().petrifiedType = 2;
		}
		else
		{
			if (num2 + num == 1)
			{
				inv.AddItemToInventory("Small Milk", 1, "");
			}
			else if (num2 + num == 2)
			{
				inv.AddItemToInventory("Milk", 1, "");
			}
			else if (num2 + num == 3)
			{
				inv.AddItemToInventory("Large Milk", 1, "");
			}
			else if (num2 + num >= 4)
			{
				inv.AddItemToInventory("Gold Milk", 1, "");
			}
			else
			{
				inv.AddItemToInventory("Small Milk", 1, "");
			}
			gameObject.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.MilkedFace);
			inv.RotateTowardsObject(gameObject);
		}
		// Every milking ends with the milking animation, a random cow clip and a counter of -10.
		inv.charAnimationReference.attackingEnemy = false;
		inv.charAnimationReference.doActionMilkingAnimation = true;
		inv.charAnimationReference.doActionMilkingAnimationCounter = 0;
		int num3 = UnityEngine.Random.Range(0, 2);
		if (num3 == 0)
		{
			inv.referenceAudioScript.PlaySFX("Cow");
		}
		else if (num3 == 1)
		{
			inv.referenceAudioScript.PlaySFX("Cow 2");
		}
		inv.clickDelayCounter = -10;
	}
}
