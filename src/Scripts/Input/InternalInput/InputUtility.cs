/*
 * Keeps static registries of interactable scene objects and answers "nearest one in range" queries
 * against them. It also decides whether gameplay input should be accepted at all, turns the cached
 * left-stick direction into positions and offsets, and fills on-screen button hints. Most queries
 * first call shouldListenForInput, which reads the inventory from GameLoopHelper.inst and refuses
 * input while menus, cutscenes, typing or path-following are active. Many queries also require
 * IsUsingGridPos to be false, and some require a weapon-like hotbar item. Hint methods write into
 * one of the shared KeyCodeContentPair objects in KeyCodeContentPairs and pass that same object to
 * an OnDisplay delegate, so each call overwrites what earlier calls left in that slot.
 * IsSpecialReady and DisplayFixtureInterAction both read and refresh the cached hotbar ItemData.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public static partial class InputUtility
{
	/// <summary>
	/// Only ClosestInteractableStump uses this cap, and it compares it with a squared distance. So
	/// 12.2 admits stumps up to about 3.49 units away (3.49 * 3.49 ≈ 12.2). The field is static but
	/// not readonly, so any code in this class can change it for every later query.
	/// </summary>
	private static float MAX_LOG_INTERACTION_DISTANCE = 12.2f;
	/// <summary>
	/// AddIndex appends this value to indeses. Nothing in this file changes it from 0.
	/// </summary>
	public static int currentIndex = 0;
	/// <summary>
	/// Grows by one entry per AddIndex call, and duplicate values are kept.
	/// </summary>
	public static List<int> indeses = new List<int>();
	/// <summary>
	/// The Closest* queries scan these registries by reading transform.position on every entry.
	/// Methods in this file only read the lists and never add or remove entries.
	/// </summary>
	public static List<InteractableFixture> InteractableFixtures = new List<InteractableFixture>();
	public static List<RepairThis> RepairThiss = new List<RepairThis>();
	public static List<ItemData> InteractableItemDatas = new List<ItemData>();
	public static List<CreatureStats> Creatures = new List<CreatureStats>();
	public static List<npcAnimation> npcs = new List<npcAnimation>();
	public static List<DoorItem> Doors = new List<DoorItem>();
	public static List<InteractableFurniture> furnitures = new List<InteractableFurniture>();
	public static List<enemyStats> enemies = new List<enemyStats>();
	public static List<PlantLogic> plants = new List<PlantLogic>();
	public static List<DestructableFixture> destructableFixtures = new List<DestructableFixture>();
	public static List<InteractableStump> interactableStumps = new List<InteractableStump>();
	public static List<InteractableRock> rocks = new List<InteractableRock>();
	public static List<Weed> weeds = new List<Weed>();
	public static List<InteractableMound> mounds = new List<InteractableMound>();
	/// <summary>
	/// Separate from plants. Only the NPC query and the farm count read this list, while
	/// ClosestPlant reads plants.
	/// </summary>
	public static List<PlantLogic> PlantsInTheScene = new List<PlantLogic>();
	/// <summary>
	/// Separate from rocks. Only ClosestRockForNPC reads this list, while ClosestRock reads rocks.
	/// </summary>
	public static List<InteractableRock> RocksINScene = new List<InteractableRock>();
	/// <summary>
	/// Ten hint objects allocated once and reused. Methods in this file write into slots 6, 7, 8
	/// and 9, then pass the same instance to a delegate, so a listener that keeps the reference
	/// sees later changes to it. Slot 7 is shared by DisplayFixtureInterAction and
	/// DisplaySidePopup, and slot 8 is shared by DisplayFishing and both DisplayPopup overloads.
	/// </summary>
	public static List<KeyCodeContentPair> KeyCodeContentPairs = new List<KeyCodeContentPair> {
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair(),
		new KeyCodeContentPair()
	};
	/// <summary>
	/// Name of the hotbar child last seen by IsSpecialReady. Comparing by name decides whether the
	/// ItemData must be fetched again.
	/// </summary>
	private static string selectedItem;
	/// <summary>
	/// ItemData that matches selectedItem. DisplayFixtureInterAction also replaces it with the
	/// component found in the current hotbar slot.
	/// </summary>
	private static ItemData chachedItemData;
	/// <summary>
	/// Filled lazily by shouldListenForInput the first time it is found null, then reused on every
	/// later call.
	/// </summary>
	private static Pathfinding.AIDestinationSetter playerpath;

	/// <summary>
	/// Pairs a controller key type with a position. Serializable lets Unity serialize instances of
	/// it.
	/// </summary>
	[Serializable]
	public class ControllerKeyPosPair
	{
		public ControllerKeyType keyType;

		public Vector3 pos;

		public ControllerKeyPosPair(ControllerKeyType keyType, Vector3 pos)
		{
			this.keyType = keyType;
			this.pos = pos;
		}
	}

	/// <summary>
	/// One hint request: the controller key, the mouse or keyboard key, the text, an optional
	/// transform to follow, an icon, which input scheme shows it, an offset scale, two flags and
	/// the game state it belongs to.
	/// </summary>
	[Serializable]
	public class KeyCodeContentPair
	{
		public ControllerKeyType keyCode;

		public KeyCode MKKeyCode;

		public string content;

		public Transform dynamicTarget;

		public Sprite icon;

		public PopupDisplayType type;

		/// <summary>
		/// Defaults to 1. DisplaySidePopup sets it to 0, and the popup methods copy it from their
		/// offsetMultiplayer argument.
		/// </summary>
		public float offsetMultilayer = 1f;

		public bool NormalScale;

		public bool IsSpeacial;

		/// <summary>
		/// Defaults to 50, the same value shouldListenForInput requires of inventory.gameState.
		/// DisplaySidePopup replaces it with its own argument.
		/// </summary>
		public int gameState = 50;
	}

	/// <summary>
	/// Tells listeners which input scheme a hint is meant for. The fixture, gate and fishing hints
	/// use Both, and side popups use Controller.
	/// </summary>
	public enum PopupDisplayType
	{
		Controller,
		MNK,
		Both
	}

	public static Action<List<ControllerKeyPosPair>> OnDisplayControllerInputSprite;

	public static Action OnHideAllControllerSprites;

	public static Action<Vector3> OnItemSelected;

	/// <summary>
	/// A one-shot latch that CouldExceptInput reads and clears. No method here sets it back to
	/// true, so it stays false until a caller does.
	/// </summary>
	public static bool shouldTakeInput = true;

	public static Action<bool> OnChangeCursorStatus
	{
		get;
		set;
	}

	public static bool HideCursor
	{
		get;
		set;
	}

	public static bool IsKeyBoardOn
	{
		get;
		set;
	}

	public static Action OnRememberLastCursorPos
	{
		get;
		set;
	}

	/// <summary>
	/// Raised only by DisplaySidePopup, always with slot 7.
	/// </summary>
	public static Action<KeyCodeContentPair> OnDisplayMultiHint
	{
		get;
		set;
	}

	/// <summary>
	/// Raised only by DisplayStaticSideHints, with whatever object the caller passes.
	/// </summary>
	public static Action<KeyCodeContentPair> OnDisplayStaticSideHint
	{
		get;
		set;
	}

	/// <summary>
	/// Raised by the fixture, gate, fishing and world popup methods, with slot 6, 7, 8 or 9.
	/// </summary>
	public static Action<KeyCodeContentPair> OnDisplayDynamicHint
	{
		get;
		set;
	}

	public static RaycastHit DecalHit
	{
		get;
		set;
	}

	public static bool IsShowSmartInteractionIndicator
	{
		get;
		set;
	}

	public static bool IsHotBarHoveringIsOn
	{
		get;
		set;
	}

	public static Vector3 ExteriorFixturePos
	{
		get;
		set;
	}

	public static Action<RectTransform> OnShowSliderHints
	{
		get;
		set;
	}

	public static Action OnHideSliderHints
	{
		get;
		set;
	}

	public static bool IsShouldTakeInput
	{
		get;
		set;
	}

	/// <summary>
	/// When true, shouldListenForInput returns false, which blocks every query that depends on it.
	/// </summary>
	public static bool IsPlayerTakingInput
	{
		get;
		set;
	}

	/// <summary>
	/// True only when input is accepted and the first child of the selected hotbar object has a
	/// tool substring in its name. The &amp;&amp; operators stop before GetChild(0) is reached if
	/// an earlier test fails. Contains is case-sensitive and matches anywhere, so "Axe" also
	/// matches every "Pickaxe" name; an item named "Iron Axe" gives true.
	/// </summary>
	public static bool IsUsingTool => shouldListenForInput() && isHotBarItemSelected() && GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.childCount > 0 && (((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Pickaxe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Axe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Scythe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Hoe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Watering Can") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Torch"));

	/// <summary>
	/// Returns false when grid mode is on, input is blocked, or no hotbar item is selected.
	/// Otherwise it returns true for any name holding one of the listed substrings, and for any
	/// other name it defers to Inventory.CheckIfItemIsBomb.
	/// </summary>
	public static bool IsNeedingIndicator
	{
		get
		{
			bool isNeeded;
			if (!IsUsingGridPos && shouldListenForInput() && isHotBarItemSelected())
			{
				string itemName = ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name;
				// Example: "Pumpkin Seeds" contains "Seeds", so the else branch sets true. A name
				// with none of the substrings, such as "Apple", goes to the bomb check. Because
				// Contains is case-sensitive, both "Compost" and "compost" are listed.
				if (!itemName.Contains("Pickaxe") && !itemName.Contains("Axe") && !itemName.Contains("Scythe") && !itemName.Contains("Hoe") && !itemName.Contains("Watering Can") && !itemName.Contains("Magnifying Glass") && !itemName.Contains("Tapping Bucket") && !itemName.Contains("Fishing Rod") && !itemName.Contains("Seeds") && !itemName.Contains("Sapling") && !itemName.Contains("Touch") && !itemName.Contains("Bag of Sand") && !itemName.Contains("Bag of Clay") && !itemName.Contains("Bag of Silt") && !itemName.Contains("Compost") && !itemName.Contains("compost"))
				{
					Inventory inventory = GameLoopHelper.inst.GetInventory();
					string hotbarItemName = ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name;
					isNeeded = inventory.CheckIfItemIsBomb(hotbarItemName);
				}
				else
				{
					isNeeded = true;
				}
			}
			else
			{
				isNeeded = false;
			}
			return isNeeded;
		}
	}

	public static bool IsUsingPickaxe
	{
		get
		{
			bool isPickaxe;
			if (!IsUsingGridPos && shouldListenForInput() && isHotBarItemSelected())
			{
				// Contains matches anywhere in the name, so any name holding "Pickaxe" counts,
				// whatever else it contains.
				isPickaxe = ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Pickaxe");
			}
			else
			{
				isPickaxe = false;
			}
			return isPickaxe;
		}
	}

	/// <summary>
	/// When true, every Closest* query except ClosestCreature and ClosestNPC returns false without
	/// scanning, and IsNeedingIndicator and IsUsingPickaxe also return false.
	/// </summary>
	public static bool IsUsingGridPos
	{
		get;
		set;
	}

	public static Vector2 CachedGrid
	{
		get;
		set;
	}

	/// <summary>
	/// Unlike IsUsingTool, this does not call shouldListenForInput. It also adds "Fishing Rod" and
	/// leaves out "Watering Can". It relies on isHotBarItemSelected to guarantee a child exists
	/// before calling GetChild(0).
	/// </summary>
	public static bool IsUsingWeapon => isHotBarItemSelected() && (((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Pickaxe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Axe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Scythe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Hoe") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Torch") || ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name.Contains("Fishing Rod"));

	public static Action OnControllerDisplayUpdate
	{
		get;
		set;
	}

	/// <summary>
	/// Every IsBombEquip call sets this back to false, and only checkForGummaQuest sets it to true.
	/// Read it right after IsBombEquip returns.
	/// </summary>
	public static bool PlaceBombForGuma
	{
		get;
		private set;
	}

	/// <summary>
	/// A linear scan on squared distances that skips square roots. The threshold starts at range
	/// squared and shrinks to the best distance found, and the strict &lt; keeps the earlier of two
	/// equal candidates. Example: range 3 gives threshold 9; rocks at distance 2 and then 1 set it
	/// to 4 and then 1, so the second rock is returned. This does not check shouldListenForInput.
	/// </summary>
	public static bool ClosestRockForNPC(Vector3 center, float range, out InteractableRock rock)
	{
		rock = null;
		float num = range * range;
		for (int i = 0; i < RocksINScene.Count; i++)
		{
			float sqrMagnitude = (RocksINScene[i].transform.position - center).sqrMagnitude;
			if (sqrMagnitude < num)
			{
				rock = RocksINScene[i];
				num = sqrMagnitude;
			}
		}
		return rock != null;
	}

	/// <summary>
	/// Same scan as ClosestRockForNPC, but it considers only plants for which IsPlantByPlayer is
	/// true and IsPlantWateredToday is false.
	/// </summary>
	public static bool ClosestUnwateredPlantForNPC(Vector3 center, float range, out PlantLogic plant)
	{
		plant = null;
		float num = range * range;
		for (int i = 0; i < PlantsInTheScene.Count; i++)
		{
			if (PlantsInTheScene[i].IsPlantByPlayer() && !PlantsInTheScene[i].IsPlantWateredToday())
			{
				float sqrMagnitude = (PlantsInTheScene[i].transform.position - center).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					plant = PlantsInTheScene[i];
					num = sqrMagnitude;
				}
			}
		}
		return plant != null;
	}

	/// <summary>
	/// Uses the same filter as ClosestUnwateredPlantForNPC. It therefore counts only player-planted
	/// plants not yet watered today, not every plant in PlantsInTheScene.
	/// </summary>
	public static int GetTheNumberOfPlantsInTheFarm()
	{
		int num = 0;
		for (int i = 0; i < PlantsInTheScene.Count; i++)
		{
			if (PlantsInTheScene[i].IsPlantByPlayer() && !PlantsInTheScene[i].IsPlantWateredToday())
			{
				num++;
			}
		}
		return num;
	}

	public static void AddIndex()
	{
		indeses.Add(currentIndex);
	}

	/// <summary>
	/// Fills a UI text label with a translated action name and one key icon. It first hides the
	/// icon children from startingIndex onward, then writes the text with six leading spaces that
	/// leave room for the icon. Next it enables the child at startingIndex, gives it either the
	/// controller sprite or the keyboard sprite, and sets its local x to 3. The English and
	/// non-English branches run the same statements.
	/// </summary>
	public static void SetAction(KeyCode key, string description, TextMeshProUGUI text, int startingIndex = 0, string startingText = "")
	{
		inputInfo inputInfo = NewInputSecondAttempt.inst.GetInputInfo(key);
		// Must run first. It hides any icons left by a previous call, so only the child at
		// startingIndex is shown again below.
		DisableActions(((TMP_Text)text).transform, startingIndex);
		if (ControllerDetector.isController)
		{
			if (GameLoopHelper.inst.GetInventory().TRRef.Return_CurrentLanguage().Equals(TranslationManager.Language.English))
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				// In controller mode, if there is no controller sprite, the icon stays hidden from
				// DisableActions and its position is left unchanged.
				if ((UnityEngine.Object)inputInfo.controllerKeyType1 != (UnityEngine.Object)null)
				{
					((Component)((TMP_Text)text).transform.GetChild(startingIndex)).gameObject.SetActive(true);
					((Component)((TMP_Text)text).transform.GetChild(startingIndex)).GetComponent<UnityEngine.UI.Image>().sprite = inputInfo.controllerKeyType1;
					((TMP_Text)text).transform.GetChild(startingIndex).localPosition = new Vector3(3f, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.y, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.z);
				}
			}
			else
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				if ((UnityEngine.Object)inputInfo.controllerKeyType1 != (UnityEngine.Object)null)
				{
					((Component)((TMP_Text)text).transform.GetChild(startingIndex)).gameObject.SetActive(true);
					((Component)((TMP_Text)text).transform.GetChild(startingIndex)).GetComponent<UnityEngine.UI.Image>().sprite = inputInfo.controllerKeyType1;
					((TMP_Text)text).transform.GetChild(startingIndex).localPosition = new Vector3(3f, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.y, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.z);
				}
			}
		}
		else
		{
			// In keyboard and mouse mode, the icon is always enabled and assigned
			// inputInfo.keyboard, with no null test on that sprite.
			if (GameLoopHelper.inst.GetInventory().TRRef.Return_CurrentLanguage().Equals(TranslationManager.Language.English))
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				((TMP_Text)text).transform.GetChild(startingIndex).localPosition = new Vector3(3f, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.y, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.z);
			}
			else
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				((TMP_Text)text).transform.GetChild(startingIndex).localPosition = new Vector3(3f, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.y, ((TMP_Text)text).transform.GetChild(startingIndex).localPosition.z);
			}
			((Component)((TMP_Text)text).transform.GetChild(startingIndex)).gameObject.SetActive(true);
			((Component)((TMP_Text)text).transform.GetChild(startingIndex)).GetComponent<UnityEngine.UI.Image>().sprite = inputInfo.keyboard;
		}
	}

	/// <summary>
	/// The overload for world-space TextMeshPro labels. It follows the same steps and also looks
	/// for a UnityEngine.UI.Image on the child icon.
	/// </summary>
	public static void SetAction(KeyCode key, string description, TextMeshPro text, int startingIndex = 0, string startingText = "")
	{
		inputInfo inputInfo = NewInputSecondAttempt.inst.GetInputInfo(key);
		DisableActions(text.transform, startingIndex);
		if (ControllerDetector.isController)
		{
			if (GameLoopHelper.inst.GetInventory().TRRef.Return_CurrentLanguage().Equals(TranslationManager.Language.English))
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				if ((UnityEngine.Object)inputInfo.controllerKeyType1 != (UnityEngine.Object)null)
				{
					((Component)text.transform.GetChild(startingIndex)).gameObject.SetActive(true);
					((Component)text.transform.GetChild(startingIndex)).GetComponent<UnityEngine.UI.Image>().sprite = inputInfo.controllerKeyType1;
					text.transform.GetChild(startingIndex).localPosition = new Vector3(3f, text.transform.GetChild(startingIndex).localPosition.y, text.transform.GetChild(startingIndex).localPosition.z);
				}
			}
			else
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				if ((UnityEngine.Object)inputInfo.controllerKeyType1 != (UnityEngine.Object)null)
				{
					((Component)text.transform.GetChild(startingIndex)).gameObject.SetActive(true);
					((Component)text.transform.GetChild(startingIndex)).GetComponent<UnityEngine.UI.Image>().sprite = inputInfo.controllerKeyType1;
					text.transform.GetChild(startingIndex).localPosition = new Vector3(3f, text.transform.GetChild(startingIndex).localPosition.y, text.transform.GetChild(startingIndex).localPosition.z);
				}
			}
		}
		else
		{
			if (GameLoopHelper.inst.GetInventory().TRRef.Return_CurrentLanguage().Equals(TranslationManager.Language.English))
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				text.transform.GetChild(startingIndex).localPosition = new Vector3(3f, text.transform.GetChild(startingIndex).localPosition.y, text.transform.GetChild(startingIndex).localPosition.z);
			}
			else
			{
				((TMP_Text)text).text = "      " + GameLoopHelper.inst.GetInventory().TRRef.T(description, text);
				text.transform.GetChild(startingIndex).localPosition = new Vector3(3f, text.transform.GetChild(startingIndex).localPosition.y, text.transform.GetChild(startingIndex).localPosition.z);
			}
			((Component)text.transform.GetChild(startingIndex)).gameObject.SetActive(true);
			((Component)text.transform.GetChild(startingIndex)).GetComponent<UnityEngine.UI.Image>().sprite = inputInfo.keyboard;
		}
	}

	/// <summary>
	/// Deactivates every child from startingIndex to the last one, and skips children that are
	/// already inactive. Example: childCount 4 and startingIndex 1 deactivate children 1, 2 and 3.
	/// If startingIndex is at least childCount, the loop body never runs.
	/// </summary>
	public static void DisableActions(Transform parent, int startingIndex = 0)
	{
		int childCount = parent.childCount;
		int num = startingIndex;
		while (num < childCount)
		{
			if (((Component)parent.GetChild(num)).gameObject.activeSelf)
			{
				((Component)parent.GetChild(num)).gameObject.SetActive(false);
			}
			num++;
		}
	}

	/// <summary>
	/// Moves the position by amount along the cached stick direction on the XZ plane. Up and Down
	/// change z, Left and Right change x, and any other Direction value returns the position
	/// unchanged. Example: (2,0,5) with Left and amount 1 gives (1,0,5).
	/// </summary>
	public static Vector3 GetFixturePos(Vector3 position, float amount = 1f)
	{
		Vector3 result = position;
		switch (NewInputSecondAttempt.inst.CachedLeftJoyStickDirection)
		{
		case Direction.Up:
			result.z += amount;
			break;
		case Direction.Down:
			result.z += 0f - amount;
			break;
		case Direction.Left:
			result.x += 0f - amount;
			break;
		case Direction.Right:
			result.x += amount;
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns a unit XZ vector for the four stick directions and the zero vector for any other
	/// Direction value.
	/// </summary>
	public static Vector3 GetWalkDirection()
	{
		Vector3 result = default(Vector3);
		switch (NewInputSecondAttempt.inst.CachedLeftJoyStickDirection)
		{
		case Direction.Up:
			result = new Vector3(0f, 0f, 1f);
			break;
		case Direction.Down:
			result = new Vector3(0f, 0f, -1f);
			break;
		case Direction.Left:
			result = new Vector3(-1f, 0f, 0f);
			break;
		case Direction.Right:
			result = new Vector3(1f, 0f, 0f);
			break;
		}
		return result;
	}

	/// <summary>
	/// Applies two tests. The item must be no farther than smartInteractionRange from the player,
	/// and it must also lie strictly inside a circle of radius range/2 centred range/2 ahead of the
	/// player in the stick direction. Example: range 2, player at the origin, Up gives centre
	/// (0,0,1) and radius 1. An item at (0,0,1.5) passes; an item at (1,0,0) is about 1.41 from the
	/// centre and fails. Debug.DrawLine only draws in the editor.
	/// </summary>
	public static bool InteractionInDirection(Vector3 item, Vector3 player, float smartInteractionRange)
	{
		bool result;
		if (Vector3.Distance(item, player) > smartInteractionRange)
		{
			result = false;
		}
		else
		{
			switch (NewInputSecondAttempt.inst.CachedLeftJoyStickDirection)
			{
			case Direction.Up:
			{
				Vector3 vector5 = new Vector3(player.x, player.y, player.z + smartInteractionRange * 0.5f);
				Debug.DrawLine(player, vector5);
				result = (Vector3.Distance(item, vector5) < smartInteractionRange * 0.5f);
				break;
			}
			case Direction.Down:
			{
				Vector3 vector4 = new Vector3(player.x, player.y, player.z - smartInteractionRange * 0.5f);
				Debug.DrawLine(player, vector4);
				result = (Vector3.Distance(item, vector4) < smartInteractionRange * 0.5f);
				break;
			}
			case Direction.Left:
			{
				Vector3 vector3 = new Vector3(player.x - smartInteractionRange * 0.5f, player.y, player.z);
				Debug.DrawLine(player, vector3);
				result = (Vector3.Distance(item, vector3) < smartInteractionRange * 0.5f);
				break;
			}
			case Direction.Right:
			{
				Vector3 vector2 = new Vector3(player.x + smartInteractionRange * 0.5f, player.y, player.z);
				Debug.DrawLine(player, vector2);
				result = (Vector3.Distance(item, vector2) < smartInteractionRange * 0.5f);
				break;
			}
			default:
				result = false;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the same two tests as InteractionInDirection but returns the item position on success
	/// and Vector3.zero otherwise. An item that really sits at the world origin therefore looks the
	/// same as a miss.
	/// </summary>
	public static Vector3 ItemInDirection(Vector3 item, Vector3 player, float smartInteractionRange)
	{
		Vector3 result;
		if (Vector3.Distance(item, player) > smartInteractionRange)
		{
			result = Vector3.zero;
		}
		else
		{
			switch (NewInputSecondAttempt.inst.CachedLeftJoyStickDirection)
			{
			case Direction.Up:
			{
				Vector3 vector4 = new Vector3(player.x, player.y, player.z + smartInteractionRange * 0.5f);
				Debug.DrawLine(player, vector4);
				if (Vector3.Distance(item, vector4) < smartInteractionRange * 0.5f)
				{
					result = item;
				}
				else
				{
					result = Vector3.zero;
				}
				break;
			}
			case Direction.Down:
			{
				Vector3 vector3 = new Vector3(player.x, player.y, player.z - smartInteractionRange * 0.5f);
				Debug.DrawLine(player, vector3);
				if (Vector3.Distance(item, vector3) < smartInteractionRange * 0.5f)
				{
					result = item;
				}
				else
				{
					result = Vector3.zero;
				}
				break;
			}
			case Direction.Left:
			{
				Vector3 vector2 = new Vector3(player.x - smartInteractionRange * 0.5f, player.y, player.z);
				Debug.DrawLine(player, vector2);
				if (Vector3.Distance(item, vector2) < smartInteractionRange * 0.5f)
				{
					result = item;
				}
				else
				{
					result = Vector3.zero;
				}
				break;
			}
			case Direction.Right:
			{
				Vector3 vector = new Vector3(player.x + smartInteractionRange * 0.5f, player.y, player.z);
				Debug.DrawLine(player, vector);
				if (Vector3.Distance(item, vector) < smartInteractionRange * 0.5f)
				{
					result = item;
				}
				else
				{
					result = Vector3.zero;
				}
				break;
			}
			default:
				result = Vector3.zero;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Builds ten candidate points for a stick direction. Three steps lie straight ahead at 0.5, 1
	/// and 1.5, then comes the player position itself, then pairs at half a unit to each side of
	/// each step. Example: Right from the origin gives (0.5,0,0), (1,0,0), (1.5,0,0), (0,0,0), then
	/// (0.5,0,-0.5), (0.5,0,0.5) and so on. Any other Direction value gives an empty array.
	/// </summary>
	public static Vector3[] GetPossiblePositions(Vector3 playerPos)
	{
		List<Vector3> list = new List<Vector3>();
		switch (NewInputSecondAttempt.inst.CachedLeftJoyStickDirection)
		{
		case Direction.Up:
			list.Add(new Vector3(playerPos.x, playerPos.y, playerPos.z + 0.5f));
			list.Add(new Vector3(playerPos.x, playerPos.y, playerPos.z + 1f));
			list.Add(new Vector3(playerPos.x, playerPos.y, playerPos.z + 1.5f));
			list.Add(playerPos);
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z + 0.5f));
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z + 0.5f));
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z + 1f));
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z + 1f));
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z + 1.5f));
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z + 1.5f));
			break;
		case Direction.Down:
			list.Add(new Vector3(playerPos.x, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x, playerPos.y, playerPos.z - 1f));
			list.Add(new Vector3(playerPos.x, playerPos.y, playerPos.z - 1.5f));
			list.Add(playerPos);
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z - 1f));
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z - 1f));
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z - 1.5f));
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z - 1.5f));
			break;
		case Direction.Left:
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z));
			list.Add(new Vector3(playerPos.x - 1f, playerPos.y, playerPos.z));
			list.Add(new Vector3(playerPos.x - 1.5f, playerPos.y, playerPos.z));
			list.Add(playerPos);
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x - 0.5f, playerPos.y, playerPos.z + 0.5f));
			list.Add(new Vector3(playerPos.x - 1f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x - 1f, playerPos.y, playerPos.z + 0.5f));
			list.Add(new Vector3(playerPos.x - 1.5f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x - 1.5f, playerPos.y, playerPos.z + 0.5f));
			break;
		case Direction.Right:
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z));
			list.Add(new Vector3(playerPos.x + 1f, playerPos.y, playerPos.z));
			list.Add(new Vector3(playerPos.x + 1.5f, playerPos.y, playerPos.z));
			list.Add(playerPos);
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x + 0.5f, playerPos.y, playerPos.z + 0.5f));
			list.Add(new Vector3(playerPos.x + 1f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x + 1f, playerPos.y, playerPos.z + 0.5f));
			list.Add(new Vector3(playerPos.x + 1.5f, playerPos.y, playerPos.z - 0.5f));
			list.Add(new Vector3(playerPos.x + 1.5f, playerPos.y, playerPos.z + 0.5f));
			break;
		}
		return list.ToArray();
	}

	public static void HideAllControllerSprites()
	{
	}

	/// <summary>
	/// Returns true once and clears shouldTakeInput in the same step. Every later call returns
	/// false until something sets the flag true again.
	/// </summary>
	public static bool CouldExceptInput()
	{
		if (shouldTakeInput)
		{
			shouldTakeInput = false;
			return true;
		}
		return false;
	}

	/// <summary>
	/// The pattern shared by the Closest* queries. If input is blocked or grid mode is on, it
	/// returns false at once with the out value null. Otherwise it scans the list with a shrinking
	/// squared-distance threshold, and the returned flag is true exactly when closest was assigned.
	/// </summary>
	public static bool ClosestFixture(Vector3 PlayerPos, float range, out InteractableFixture closest)
	{
		closest = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			if (!IsUsingGridPos)
			{
				float num = range * range;
				bool result2 = false;
				foreach (InteractableFixture interactableFixture in InteractableFixtures)
				{
					float sqrMagnitude = (interactableFixture.transform.position - PlayerPos).sqrMagnitude;
					if (sqrMagnitude < num)
					{
						result2 = true;
						closest = interactableFixture;
						num = sqrMagnitude;
					}
				}
				return result2;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same scan as ClosestFixture over RepairThiss, with the same input and grid gates.
	/// </summary>
	public static bool ClosestRepairThis(Vector3 PlayerPos, float range, out RepairThis repair)
	{
		repair = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			if (!IsUsingGridPos)
			{
				float num = range * range;
				bool result2 = false;
				foreach (RepairThis repairThis in RepairThiss)
				{
					float sqrMagnitude = (repairThis.transform.position - PlayerPos).sqrMagnitude;
					if (sqrMagnitude < num)
					{
						result2 = true;
						repair = repairThis;
						num = sqrMagnitude;
					}
				}
				return result2;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same scan as ClosestFixture over furnitures, with the same input and grid gates.
	/// </summary>
	public static bool ClosestFurnitures(Vector3 PlayerPos, float range, out InteractableFurniture furniture)
	{
		furniture = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			if (!IsUsingGridPos)
			{
				float num = range * range;
				bool result2 = false;
				foreach (InteractableFurniture interactableFurniture in furnitures)
				{
					float sqrMagnitude = (interactableFurniture.transform.position - PlayerPos).sqrMagnitude;
					if (sqrMagnitude < num)
					{
						result2 = true;
						furniture = interactableFurniture;
						num = sqrMagnitude;
					}
				}
				return result2;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Unlike most queries here, this ignores IsUsingGridPos, so creatures can still be found while
	/// grid mode is on.
	/// </summary>
	public static bool ClosestCreature(Vector3 PlayerPos, float range, out CreatureStats creature)
	{
		creature = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			float num = range * range;
			bool result2 = false;
			foreach (CreatureStats creatureStats in Creatures)
			{
				float sqrMagnitude = (creatureStats.transform.position - PlayerPos).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					result2 = true;
					creature = creatureStats;
					num = sqrMagnitude;
				}
			}
			result = result2;
		}
		return result;
	}

	/// <summary>
	/// Like ClosestCreature, this checks only shouldListenForInput and not grid mode.
	/// </summary>
	public static bool ClosestNPC(Vector3 PlayerPos, float range, out npcAnimation npc)
	{
		bool result = false;
		npc = null;
		bool result2;
		if (!shouldListenForInput())
		{
			result2 = false;
		}
		else
		{
			float num = range * range;
			foreach (npcAnimation npcAnimation in npcs)
			{
				float sqrMagnitude = (npcAnimation.transform.position - PlayerPos).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					result = true;
					npc = npcAnimation;
					num = sqrMagnitude;
				}
			}
			result2 = result;
		}
		return result2;
	}

	/// <summary>
	/// Same scan as ClosestFixture over Doors. Distance is measured from the player position
	/// itself, not from a point ahead.
	/// </summary>
	public static bool ClosestDoor(Vector3 PlayerPos, float range, out DoorItem door)
	{
		door = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			if (!IsUsingGridPos)
			{
				float num = range * range;
				bool result2 = false;
				foreach (DoorItem doorItem in Doors)
				{
					float sqrMagnitude = (doorItem.transform.position - PlayerPos).sqrMagnitude;
					if (sqrMagnitude < num)
					{
						result2 = true;
						door = doorItem;
						num = sqrMagnitude;
					}
				}
				return result2;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same scan as ClosestFixture over InteractableItemDatas, measured from the player position.
	/// </summary>
	public static bool ClosestItem(Vector3 PlayerPos, float range, out ItemData item)
	{
		item = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			if (!IsUsingGridPos)
			{
				float num = range * range;
				bool result2 = false;
				foreach (ItemData itemData in InteractableItemDatas)
				{
					float sqrMagnitude = (itemData.transform.position - PlayerPos).sqrMagnitude;
					if (sqrMagnitude < num)
					{
						result2 = true;
						item = itemData;
						num = sqrMagnitude;
					}
				}
				return result2;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Distance is measured from GetFixturePos(PlayerPos), one unit ahead in the stick direction,
	/// so plants in front of the player are preferred. Example: player at the origin facing Up
	/// gives the probe point (0,0,1); a plant at (0,0,1.5) has squared distance 0.25.
	/// </summary>
	public static bool ClosestPlant(Vector3 PlayerPos, float range, out PlantLogic plant)
	{
		plant = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			if (!IsUsingGridPos)
			{
				float num = range * range;
				foreach (PlantLogic plantLogic in plants)
				{
					float sqrMagnitude = (plantLogic.transform.position - GetFixturePos(PlayerPos)).sqrMagnitude;
					if (sqrMagnitude < num)
					{
						plant = plantLogic;
						num = sqrMagnitude;
					}
				}
				return plant != null;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Scans only when grid mode is off and the hotbar holds a weapon-like tool or an item named
	/// exactly "Throwing Ball", since Equals rather than Contains is used. Distances are measured
	/// from the point one unit ahead.
	/// </summary>
	public static bool ClosestEnemy(Vector3 PlayerPos, float range, out enemyStats enemy)
	{
		enemy = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!IsUsingGridPos && (IsUsingWeapon || GameLoopHelper.inst.GetInventory().hotbarItemName.Equals("Throwing Ball")))
		{
			float num = range * range;
			bool result2 = false;
			foreach (enemyStats enemyStats in enemies)
			{
				float sqrMagnitude = (enemyStats.transform.position - GetFixturePos(PlayerPos)).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					result2 = true;
					enemy = enemyStats;
					num = sqrMagnitude;
				}
			}
			result = result2;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Requires IsUsingWeapon and no grid mode, and measures from the point one unit ahead.
	/// </summary>
	public static bool ClosestDistributable(Vector3 PlayerPos, float range, out DestructableFixture distributable)
	{
		distributable = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!IsUsingGridPos && IsUsingWeapon)
		{
			float num = range * range;
			bool result2 = false;
			foreach (DestructableFixture destructableFixture in destructableFixtures)
			{
				float sqrMagnitude = (destructableFixture.transform.position - GetFixturePos(PlayerPos)).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					result2 = true;
					distributable = destructableFixture;
					num = sqrMagnitude;
				}
			}
			result = result2;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Scans stumps from the point one unit ahead. A stump must beat both the shrinking
	/// range-squared threshold and MAX_LOG_INTERACTION_DISTANCE to be chosen.
	/// </summary>
	public static bool ClosestInteractableStump(Vector3 PlayerPos, float range, out InteractableStump interactable)
	{
		interactable = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else
		{
			if (!IsUsingGridPos)
			{
				float num = range * range;
				foreach (InteractableStump interactableStump in interactableStumps)
				{
					// For Giant logs, Bounds.SqrDistance gives the squared distance to the nearest
					// point of the parent collider's box, or 0 when the probe is inside it, so a
					// large log can be reached from its edge. Other logs use the squared distance
					// to their transform position. GetComponentInParent checks the stump object
					// itself before its parents.
					float num2 = interactableStump.LogType == InteractableStump.LogTypes.Giant ? interactableStump.gameObject.GetComponentInParent<Collider>().bounds.SqrDistance(GetFixturePos(PlayerPos)) : (interactableStump.transform.position - GetFixturePos(PlayerPos)).sqrMagnitude;
					if (num2 < num && num2 < MAX_LOG_INTERACTION_DISTANCE)
					{
						interactable = interactableStump;
						num = num2;
					}
				}
				return interactable != null;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Requires IsUsingWeapon and no grid mode. The result is derived from whether rock was
	/// assigned, which is the same as tracking a separate flag.
	/// </summary>
	public static bool ClosestRock(Vector3 PlayerPos, float range, out InteractableRock rock)
	{
		rock = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!IsUsingGridPos && IsUsingWeapon)
		{
			float num = range * range;
			foreach (InteractableRock interactableRock in rocks)
			{
				float sqrMagnitude = (interactableRock.transform.position - GetFixturePos(PlayerPos)).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					rock = interactableRock;
					num = sqrMagnitude;
				}
			}
			result = (rock != null);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same gating and probe point as ClosestRock, applied to weeds.
	/// </summary>
	public static bool ClosestWeed(Vector3 PlayerPos, float range, out Weed weed)
	{
		weed = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!IsUsingGridPos && IsUsingWeapon)
		{
			float num = range * range;
			foreach (Weed weed2 in weeds)
			{
				float sqrMagnitude = (weed2.transform.position - GetFixturePos(PlayerPos)).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					weed = weed2;
					num = sqrMagnitude;
				}
			}
			result = (weed != null);
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same gating and probe point as ClosestRock, applied to mounds.
	/// </summary>
	public static bool ClosestMound(Vector3 PlayerPos, float range, out InteractableMound mound)
	{
		mound = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!IsUsingGridPos && IsUsingWeapon)
		{
			float num = range * range;
			bool result2 = false;
			foreach (InteractableMound interactableMound in mounds)
			{
				float sqrMagnitude = (interactableMound.transform.position - GetFixturePos(PlayerPos)).sqrMagnitude;
				if (sqrMagnitude < num)
				{
					result2 = true;
					mound = interactableMound;
					num = sqrMagnitude;
				}
			}
			result = result2;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Refreshes the cached ItemData only when the selected child's name differs from selectedItem,
	/// so repeated calls with the same item skip GetComponent. Tools are ready when durabilityAmt
	/// is at least 100. A "Throwing Ball" must also not be marked IsNotUsable. In both cases the
	/// out item is the cached data, even when the result is false.
	/// </summary>
	public static bool IsSpecialReady(out ItemData item)
	{
		item = null;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!isHotBarItemSelected())
		{
			result = false;
		}
		else
		{
			if (selectedItem != ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name)
			{
				chachedItemData = ((Component)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).GetComponent<ItemData>();
				selectedItem = ((UnityEngine.Object)GameLoopHelper.inst.GetInventory().selectedHotbarGameObject.transform.GetChild(0)).name;
			}
			if (IsUsingTool)
			{
				item = chachedItemData;
				result = (chachedItemData.durabilityAmt >= 100);
			}
			else
			{
				// Uses Equals, so only an item named exactly "Throwing Ball" gets the special
				// check; every other non-tool returns false with item left null.
				if (selectedItem.Equals("Throwing Ball"))
				{
					item = chachedItemData;
					if (!chachedItemData.IsNotUsable)
					{
						result = (chachedItemData.durabilityAmt >= 100);
						return result;
					}
				}
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Shows an "Add to" hint when the held item fits the fixture, or else an open/close hint for
	/// fence gates. itemData holds the cache from before the refresh below, so the decision uses
	/// the ItemData cached by IsSpecialReady or by the previous call. The freshly read slot
	/// component becomes the cache for the next call.
	/// </summary>
	public static void DisplayFixtureInterAction(InteractableFixture fixture)
	{
		bool flag = false;
		ItemData itemData = chachedItemData;
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		chachedItemData = ((Component)inventory.referenceTo_InventorySlots.transform.GetChild(inventory.hotbarLocation)).gameObject.GetComponentInChildren<ItemData>();
		// With no earlier cached item, nothing is shown at all, not even the gate hint.
		if (itemData == null)
		{
			return;
		}
		else if (fixture.isStormSpike)
		{
			if (itemData.itemName.Equals("Slime Battery"))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Furnace"))
		{
			if (itemData.canFurnace)
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Saw"))
		{
			if (itemData.canSaw)
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Tumbler"))
		{
			if (itemData.canTumble)
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Compactor"))
		{
			if (itemData.canCompact)
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Sewing Wheel"))
		{
			if (itemData.canSpin)
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Compost Bin"))
		{
			if (itemData.canCompost)
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Worm Composter"))
		{
			if (itemData.canCompost || inventory.Return_Collectionist_ListOf_WormComposterWorms().Contains(itemData.itemName))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Incubator"))
		{
			if (itemData.itemName.Contains("Fertilized Egg"))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Seed Extractor"))
		{
			if (itemData.canBeSeeds)
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Mayonizer"))
		{
			if (itemData.itemName.Contains("Egg"))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Crystallizer"))
		{
			if (inventory.Return_ListOf_GemsYouCanCrystallize().Contains(itemData.itemName))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Gourmet Processor"))
		{
			if (inventory.Return_ListOf_LargeVegetables().Contains(itemData.itemName))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Aging Barrel"))
		{
			if (inventory.Return_Collectionist_ListOf_FruitAndBerriesAndAgingBarrel().Contains(itemData.itemName))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Mushroom Bag"))
		{
			if (inventory.Return_Collectionist_ListOf_Mushrooms().Contains(itemData.itemName))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Bee Colony"))
		{
			if (itemData.itemName.Contains("Sugar"))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Honey Centrifuge"))
		{
			if (itemData.itemName.Contains("Honeycomb"))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Butter Churn"))
		{
			if (itemData.itemName.Contains("Milk"))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Yogurt Maker"))
		{
			if (itemData.itemName.Contains("Milk"))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Dairy Densifier"))
		{
			// Needs "Milk" plus "Large" or "Gold". Example: "Large Milk" qualifies, while plain
			// "Milk" does not.
			if (itemData.itemName.Contains("Milk") && (itemData.itemName.Contains("Large") || itemData.itemName.Contains("Gold")))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Equals("Icecream Maker"))
		{
			if (itemData.itemName.Contains("Milk") && (itemData.itemName.Contains("Large") || itemData.itemName.Contains("Gold")))
			{
				flag = true;
			}
		}
		else if (fixture.fixtureName.Contains("Fish Trap") && inventory.Return_Collectionist_ListOf_FishingBait().Contains(itemData.itemName))
		{
			flag = true;
		}
		if (flag)
		{
			// The "Add to" hint uses slot 7, the left mouse button and no controller key. The two
			// parts of the label are translated separately and joined with a space.
			InputUtility.KeyCodeContentPair keyCodeContentPair = KeyCodeContentPairs[7];
			keyCodeContentPair.keyCode = ControllerKeyType.None;
			keyCodeContentPair.type = InputUtility.PopupDisplayType.Both;
			keyCodeContentPair.MKKeyCode = KeyCode.Mouse0;
			keyCodeContentPair.content = inventory.TRRef.T("Add to") + " " + inventory.TRRef.T(fixture.fixtureName);
			keyCodeContentPair.dynamicTarget = fixture.transform;
			keyCodeContentPair.icon = null;
			OnDisplayDynamicHint?.Invoke(keyCodeContentPair);
		}
		else if (fixture.fixtureName.Contains("Fence Gate"))
		{
			InputUtility.KeyCodeContentPair keyCodeContentPair2 = KeyCodeContentPairs[6];
			keyCodeContentPair2.keyCode = ControllerKeyType.None;
			keyCodeContentPair2.type = InputUtility.PopupDisplayType.Both;
			keyCodeContentPair2.MKKeyCode = KeyCode.Mouse0;
			keyCodeContentPair2.dynamicTarget = fixture.transform;
			keyCodeContentPair2.content = (fixture.gateOpen ? inventory.TRRef.T("Close Gate") : inventory.TRRef.T("Open Gate"));
			keyCodeContentPair2.icon = null;
			OnDisplayDynamicHint?.Invoke(keyCodeContentPair2);
		}
	}

	public static void DisplayFixtureInterAction(InteractableFurniture furniture)
	{
		if (chachedItemData == null)
		{
			return;
		}
		else
		{
			int num = 0;
			Inventory inventory = GameLoopHelper.inst.GetInventory();
			if (num != 0)
			{
				InputUtility.KeyCodeContentPair keyCodeContentPair = KeyCodeContentPairs[7];
				keyCodeContentPair.keyCode = ControllerKeyType.buttonWest;
				keyCodeContentPair.content = inventory.TRRef.T("Add to") + " " + inventory.TRRef.T(furniture.fixtureName);
				keyCodeContentPair.dynamicTarget = furniture.transform;
				keyCodeContentPair.icon = null;
				OnDisplayDynamicHint?.Invoke(keyCodeContentPair);
			}
			return;
		}
	}

	/// <summary>
	/// Accepts a hotbar item whose name contains both "Blueprint" and "Interior" and strips those
	/// two words without trimming. Example: "Blueprint Interior Kitchen" gives "  Kitchen" with two
	/// leading spaces.
	/// </summary>
	public static bool IsInteriorBlueprintEquip(out string blueprint)
	{
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		blueprint = "";
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!isHotBarItemSelected())
		{
			result = false;
		}
		else if (inventory.hotbarItemName.Contains("Blueprint") && inventory.hotbarItemName.Contains("Interior"))
		{
			string text = inventory.hotbarItemName.Replace("Blueprint", "").Replace("Interior", "");
			blueprint = text;
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Clears PlaceBombForGuma first, so a false result always leaves it false. When the held item
	/// is a bomb, the out value is the full hotbar name and checkForGummaQuest may set the flag.
	/// </summary>
	public static bool IsBombEquip(out string bomb)
	{
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		bomb = "";
		PlaceBombForGuma = false;
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!isHotBarItemSelected())
		{
			result = false;
		}
		else if (inventory.CheckIfItemIsBomb(inventory.hotbarItemName))
		{
			bomb = inventory.hotbarItemName;
			checkForGummaQuest();
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Accepts only blueprint names without "Interior". Because of that, only the "Blueprint" word
	/// is actually removed by the Replace calls.
	/// </summary>
	public static bool IsUsingBlueprint(out string blueprint)
	{
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		blueprint = "";
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!isHotBarItemSelected())
		{
			result = false;
		}
		else if (inventory.hotbarItemName.Contains("Blueprint"))
		{
			if (!inventory.hotbarItemName.Contains("Interior"))
			{
				string text = inventory.hotbarItemName.Replace("Blueprint", "").Replace("Interior", "");
				blueprint = text;
				result = true;
				return result;
			}
			result = false;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Returns the full hotbar name, unchanged, for any name containing "Sapling".
	/// </summary>
	public static bool IsUsingSapling(out string sapling)
	{
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		sapling = "";
		bool result;
		if (!shouldListenForInput())
		{
			result = false;
		}
		else if (!isHotBarItemSelected())
		{
			result = false;
		}
		else if (inventory.hotbarItemName.Contains("Sapling"))
		{
			sapling = inventory.hotbarItemName;
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// The common gate for gameplay input. It returns false while the player's pathfinding target
	/// is set, while inventory.gameState is not 50, while the player state is not Nothing, while
	/// any listed menu is open, while movement is locked, while typing, while in a cutscene, or
	/// while IsPlayerTakingInput is true. The final branch is reached only with scratchCardMenuOpen
	/// false, so it returns true.
	/// </summary>
	public static bool shouldListenForInput()
	{
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		bool result;
		if ((UnityEngine.Object)playerpath == (UnityEngine.Object)null)
		{
			playerpath = inventory.playerReference.GetComponent<Pathfinding.AIDestinationSetter>();
		}
		if ((UnityEngine.Object)playerpath.target != (UnityEngine.Object)null)
		{
			result = false;
		}
		else if (inventory.gameState != 50)
		{
			result = false;
		}
		else if (!inventory.playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing))
		{
			result = false;
		}
		else if (inventory.inventoryOpen)
		{
			result = false;
		}
		else if (!inventory.playerCanMove)
		{
			result = false;
		}
		else if (inventory.isTyping)
		{
			result = false;
		}
		else if (inventory.InACutscene)
		{
			result = false;
		}
		else if (IsPlayerTakingInput)
		{
			result = false;
		}
		else if (inventory.craftingMenuOpen)
		{
			result = false;
		}
		else if (inventory.grandpasJournalMenuOpen)
		{
			result = false;
		}
		else if (inventory.scratchCardMenuOpen)
		{
			result = false;
		}
		else
		{
			result = (!inventory.scratchCardMenuOpen);
		}
		return result;
	}

	/// <summary>
	/// True when a selected hotbar object exists and has at least one child. Callers depend on this
	/// before reading GetChild(0).
	/// </summary>
	public static bool isHotBarItemSelected()
	{
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		bool result;
		if ((UnityEngine.Object)inventory.selectedHotbarGameObject == (UnityEngine.Object)null)
		{
			result = false;
		}
		else if (inventory.selectedHotbarGameObject.transform.childCount < 1)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Sets PlaceBombForGuma only when all of these hold: zone 0, within 2 units of the shipping
	/// bin, GumaWontLetYouUseShippingBin false, an item name containing "Bomb", and the first
	/// strawberry quest cutscene done but not the sixth. The item is read from the inventory slot
	/// at hotbarLocation.
	/// </summary>
	private static void checkForGummaQuest()
	{
		Inventory inventory = GameLoopHelper.inst.GetInventory();
		if (inventory.currentZoneNumber == 0 && Vector3.Distance(inventory.shippingBinRef_UsedForBombingGumaSmartInteraction.transform.position, inventory.playerReference.transform.position) < 2f)
		{
			ItemData componentInChildren = ((Component)inventory.referenceTo_InventorySlots.transform.GetChild(inventory.hotbarLocation)).gameObject.GetComponentInChildren<ItemData>();
			if (!inventory.GumaWontLetYouUseShippingBin && componentInChildren.itemName.Contains("Bomb") && inventory.completed_Cutscene_StrawberryGemstoneFruitQuest1 && !inventory.completed_Cutscene_StrawberryGemstoneFruitQuest6)
			{
				PlaceBombForGuma = true;
			}
		}
	}

	/// <summary>
	/// Uses slot 8 with the left mouse button, following the given point. The text is a translation
	/// of data.GetRandomFishingPopup.
	/// </summary>
	public static void DisplayFishing(Transform point)
	{
		KeyCodeContentPair keyCodeContentPair = KeyCodeContentPairs[8];
		keyCodeContentPair.keyCode = ControllerKeyType.None;
		keyCodeContentPair.MKKeyCode = KeyCode.Mouse0;
		keyCodeContentPair.type = InputUtility.PopupDisplayType.Both;
		keyCodeContentPair.content = GameLoopHelper.inst.GetInventory().TRRef.T(data.GetRandomFishingPopup);
		keyCodeContentPair.dynamicTarget = point;
		keyCodeContentPair.icon = null;
		OnDisplayDynamicHint?.Invoke(keyCodeContentPair);
	}

	/// <summary>
	/// Does nothing unless a controller is detected. It leaves MKKeyCode as the previous user of
	/// slot 8 set it.
	/// </summary>
	public static void DisplayPopup(Transform point, ControllerKeyType key, string content, PopupDisplayType type, float offsetMultiplayer = 1f, Sprite icon = null)
	{
		if (ControllerDetector.isController)
		{
			KeyCodeContentPair keyCodeContentPair = KeyCodeContentPairs[8];
			keyCodeContentPair.keyCode = key;
			keyCodeContentPair.type = type;
			keyCodeContentPair.content = GameLoopHelper.inst.GetInventory().TRRef.T(content);
			keyCodeContentPair.dynamicTarget = point;
			keyCodeContentPair.icon = icon;
			keyCodeContentPair.offsetMultilayer = offsetMultiplayer;
			OnDisplayDynamicHint?.Invoke(keyCodeContentPair);
		}
	}

	/// <summary>
	/// A controller-only hint sent through OnDisplayMultiHint. It uses slot 7 with offset 0 and the
	/// given gameState. It does not reset dynamicTarget, so that field keeps whatever the last
	/// fixture hint stored.
	/// </summary>
	public static void DisplaySidePopup(ControllerKeyType key, string content, int gameState = 50)
	{
		if (ControllerDetector.isController)
		{
			KeyCodeContentPair keyCodeContentPair = KeyCodeContentPairs[7];
			keyCodeContentPair.keyCode = key;
			keyCodeContentPair.MKKeyCode = KeyCode.None;
			keyCodeContentPair.type = PopupDisplayType.Controller;
			keyCodeContentPair.content = GameLoopHelper.inst.GetInventory().TRRef.T(content);
			keyCodeContentPair.icon = null;
			keyCodeContentPair.offsetMultilayer = 0f;
			keyCodeContentPair.gameState = gameState;
			OnDisplayMultiHint?.Invoke(keyCodeContentPair);
		}
	}

	/// <summary>
	/// Shown for any input device. The null test only logs and execution continues to the field
	/// writes. The controller key is forced to None.
	/// </summary>
	public static void DisplayPopup(Transform point, KeyCode key, string content, PopupDisplayType type, float offsetMultiplayer = 1f, Sprite icon = null)
	{
		KeyCodeContentPair keyCodeContentPair = KeyCodeContentPairs[8];
		if (keyCodeContentPair == null)
		{
			Debug.Log("displayInfo is null");
		}
		keyCodeContentPair.MKKeyCode = key;
		keyCodeContentPair.keyCode = ControllerKeyType.None;
		keyCodeContentPair.type = type;
		keyCodeContentPair.content = GameLoopHelper.inst.GetInventory().TRRef.T(content);
		keyCodeContentPair.dynamicTarget = point;
		keyCodeContentPair.icon = icon;
		keyCodeContentPair.offsetMultilayer = offsetMultiplayer;
		OnDisplayDynamicHint?.Invoke(keyCodeContentPair);
	}

	/// <summary>
	/// Same as the KeyCode DisplayPopup but writes slot 9, so this hint does not share its object
	/// with the slot 8 popups.
	/// </summary>
	public static void DisplayPopup2(Transform point, KeyCode key, string content, PopupDisplayType type, float offsetMultiplayer = 1f, Sprite icon = null)
	{
		KeyCodeContentPair keyCodeContentPair = KeyCodeContentPairs[9];
		if (keyCodeContentPair == null)
		{
			Debug.Log("displayInfo is null");
		}
		keyCodeContentPair.MKKeyCode = key;
		keyCodeContentPair.keyCode = ControllerKeyType.None;
		keyCodeContentPair.type = type;
		keyCodeContentPair.content = GameLoopHelper.inst.GetInventory().TRRef.T(content);
		keyCodeContentPair.dynamicTarget = point;
		keyCodeContentPair.icon = icon;
		keyCodeContentPair.offsetMultilayer = offsetMultiplayer;
		OnDisplayDynamicHint?.Invoke(keyCodeContentPair);
	}

	public static void DisplayStaticSideHints(KeyCodeContentPair key)
	{
		OnDisplayStaticSideHint?.Invoke(key);
	}

	/// <summary>
	/// Items currently asking for controller icons. Add keeps duplicates and Remove deletes only
	/// the first match, and each change raises OnControllerDisplayUpdate so listeners can redraw.
	/// </summary>
	public static List<ControllerIconDisplayItem> controllerIconDisplayItems = new List<ControllerIconDisplayItem>();

	public static void AddDisplayControllerInputSprite(ControllerIconDisplayItem controllerIconDisplayItem)
	{
		controllerIconDisplayItems.Add(controllerIconDisplayItem);
		OnControllerDisplayUpdate?.Invoke();
	}

	public static void RemoveDisplayControllerInputSprite(ControllerIconDisplayItem controllerIconDisplayItem)
	{
		controllerIconDisplayItems.Remove(controllerIconDisplayItem);
		OnControllerDisplayUpdate?.Invoke();
	}
}
