/*
 * Builds a new game's world and starting state over many frames, and places decorative tree lines
 * and the farm's first scatter of plants, logs and rocks. NewGameIEnumerator drives the process.
 * It runs general setup, creates the zones (a shorter set in the demo) and resets the barn and
 * coop. It then picks one of three start paths from doIntro and doTutorial, stocks starter mail
 * and storage, and hides the loading screen. All placement writes the game manager's
 * spawningFixture X/Z start and end fields before calling one of its spawn methods, so those
 * fields are shared state that each spawn call runs with.
 */
using System.Collections;
using System.Linq;
using LeTai.Asset.TranslucentImage.Demo;
using Pathfinding;
using UnityEngine;

public partial class Inventory : MonoBehaviour
{
	/// <summary>
	/// Coroutine for starting a new game. It first waits `delay` seconds of scaled game time.
	/// Almost every step is followed by `yield return null`, which pauses until the next frame, so
	/// the long setup is spread over many frames instead of stalling one. Steps such as the barn
	/// reset, blockades and hidden chests run only after every zone for this build has been
	/// created.
	/// </summary>
	private IEnumerator NewGameIEnumerator(float delay)
	{
		yield return new WaitForSeconds(delay);
		GameUtility.ChangeState(GlobalState.NewGame);
		this.canNotDoCutScene = false;
		yield return null;
		this.preSetupGameForLoading();
		yield return null;
		this.setupGame();
		yield return null;
		this.SpawnTicketCranePrizesOnNewGame();
		yield return null;
		{
			// The full game creates 21 zones, one per frame. The demo creates 10 of them and
			// builds farm plus player home, and shop plus the first NPC homes, in a single frame
			// each.
			if (!this.isDemo)
			{
				this.NewGame_Create_FarmZone();
				yield return null;
				this.NewGame_Create_PlayerHomeZone();
				yield return null;
				this.NewGame_Create_OtherFarmZone();
				yield return null;
				this.NewGame_Create_ShopZone();
				yield return null;
				this.NewGame_Create_NPCHomesZone();
				yield return null;
				this.NewGame_Create_NPCHomes2Zone();
				yield return null;
				this.NewGame_Create_NPCHomes3Zone();
				yield return null;
				this.NewGame_Create_JunctionZone();
				yield return null;
				this.NewGame_Create_TownZone();
				yield return null;
				this.NewGame_Create_BeachZone();
				yield return null;
				this.NewGame_Create_CliffZone();
				yield return null;
				this.NewGame_Create_ForestZone(false);
				yield return null;
				this.NewGame_Create_Forest2Zone(false);
				yield return null;
				this.NewGame_Create_Forest3Zone(false);
				yield return null;
				this.NewGame_Create_MountainZone(false);
				yield return null;
				this.NewGame_Create_Mountain2Zone(false);
				yield return null;
				this.NewGame_Create_SpiderCavesZone();
				yield return null;
				this.NewGame_Create_BeachCavesZone();
				yield return null;
				this.NewGame_Create_SlimeAreaZone();
				yield return null;
				this.NewGame_Create_LavaAreaZone();
				yield return null;
				this.NewGame_Create_FrozenCavesZone();
				yield return null;
			}
			else
			{
				this.NewGame_Create_FarmZone();
				this.NewGame_Create_PlayerHomeZone();
				yield return null;
				this.NewGame_Create_ShopZone();
				this.NewGame_Create_NPCHomesZone();
				yield return null;
				this.NewGame_Create_NPCHomes2Zone();
				yield return null;
				this.NewGame_Create_NPCHomes3Zone();
				yield return null;
				this.NewGame_Create_JunctionZone();
				yield return null;
				this.NewGame_Create_TownZone();
				yield return null;
				this.NewGame_Create_Forest3Zone(false);
				yield return null;
				this.NewGame_Create_SpiderCavesZone();
				yield return null;
			}
		}
		// The barn and chicken coop reset has a separate demo variant, chosen by the same isDemo
		// flag as the zone list.
		if (this.isDemo)
		{
			this.ResetBarnAndChickenCoopToDefault_Demo();
		}
		else
		{
			this.ResetBarnAndChickenCoopToDefault();
		}
		yield return null;
		// When doIntro is set, the road blockades and decorations are placed here. Otherwise the
		// player is given 500 money.
		if (this.doIntro)
		{
			this.SpawnInRoadBlockadeObstacles();
			this.SpawnRoadDecorations();
		}
		else
		{
			this.playerStatsReference.addMoney(500);
		}
		// The flag is set before SetBlockadeStatusOfSlimeArea runs, so every new game begins with
		// the slime area in its blocked state.
		this.SlimeAreaBlocked = true;
		this.SetBlockadeStatusOfSlimeArea();
		yield return null;
		this.NewGame_SpawnInHiddenChests();
		this.PickleBombsForSaleRef.SetActive(false);
		yield return null;
		this.muteOpeningCardSFX = true;
		// Started as a separate coroutine, so it runs alongside this one instead of pausing it.
		this.StartCoroutine(this.IE_muteOpeningCardSFX());
		yield return null;
		this.rawTime = 6f;
		this.UpdatePlayerSkillsIconImage();
		// gameState holds the integer value of Maingame, while ChangeState at the start was given
		// NewGame. The main, pet and inventory UI roots are shown and the quest display is hidden.
		this.gameState = (int)GlobalState.Maingame;
		this.mainGUIReference.SetActive(true);
		this.petGUIReference.SetActive(true);
		this.referenceTo_ScalableInventory.SetActive(true);
		this.referenceToQuestDisplay.gameObject.SetActive(false);
		this.playerStatsReference.CreateAllSprites();
		yield return null;
		// The start menu and character selection screens are hidden only after the player sprites
		// were built in the previous frame.
		this.referenceToStartingMenuScreen.SetActive(false);
		this.referenceToCharacterSelectionScreen.SetActive(false);
		this.RandomizeWeatherOnNewDay(true, 0);
		this.SetAllNPCReferencesForArray();
		this.SetAllCalendarHolidayEvents();
		this.SetAllNPCBirthdaysAndFavoriteItems();
		yield return null;
		// The list is emptied before SetAllNPCLocationEvents fills it, so entries from any earlier
		// run are not kept alongside the new ones.
		this.npcLocations.Clear();
		this.SetAllNPCLocationEvents();
		yield return null;
		this.TransferTheShitOver();
		// One false flag for each name in the list at this moment. The array has a fixed length,
		// so a name added later has no slot unless the array is rebuilt.
		this.checkedNPCArray = new bool[this.ListOf_NPCNames_IncludingChildrenAndAdditionalCharactersAddedAfterGameStart.Count];
		// The old recipe entries are destroyed before the list is rebuilt. Unity's Destroy takes
		// effect at the end of the frame, so the old children still exist while SetupRecipeList
		// runs in this same frame.
		foreach (object obj in this.referenceToRecipeListInfo.transform)
		{
			Transform transform = (Transform)obj;
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		this.SetupRecipeList();
		yield return null;
		this.playerReference.GetComponentInChildren<CharAnimation>().SetDefaultSprite();
		this.SetCustomCameraZoomAndYOffset(this.playerDefaultCameraZoom, this.playerDefaultCameraYOffset);
		// doIntro is copied into a local and also stored on the playthrough, so the branch below
		// uses the value as it was at this point.
		bool flag = this.doIntro;
		this.OnThisPlaythroughPlayerDidIntro = this.doIntro;

		// Selects the intro inside the doIntro branch: 0 is the cow scene with upgraded gear, 1
		// the truck scene, 2 the hospital dialogue and 3 the frozen-in-ice scene. It is set to 3
		// here.
		int beginningIntro = 3;
		yield return null;
		if (flag)
		{
			this.SpawnInRoadBlockadeObstacles();
			this.SpawnRoadDecorations();
			int num = beginningIntro;
			if (num != 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num == 3)
						{


							this.referenceAudioScript.PlaySong(36);
							this.FADESCREEN_STRAIGHT_TO_BLACK_SPECIAL();
							// Worked odds for the frozen sprite. Half of runs pick sprite 10. Of
							// the rest, 1 in 10 pick 40 (5% overall), then 1 in 10 of what remains
							// pick 45 (4.5%). Two 1-in-1001 rolls then give 90 and 121 about 0.04%
							// each, and everything else falls back to 10, about 90% in total.
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								this.FrozenCharacterSpriteRendererRef.sprite = this.playerAnimationReference.sprites[10];
							}
							else if (UnityEngine.Random.Range(0, 10) == 0)
							{
								this.FrozenCharacterSpriteRendererRef.sprite = this.playerAnimationReference.sprites[40];
							}
							else if (UnityEngine.Random.Range(0, 10) == 0)
							{
								this.FrozenCharacterSpriteRendererRef.sprite = this.playerAnimationReference.sprites[45];
							}
							else if (UnityEngine.Random.Range(0, 1001) == 0)
							{
								this.FrozenCharacterSpriteRendererRef.sprite = this.playerAnimationReference.sprites[90];
							}
							else if (UnityEngine.Random.Range(0, 1001) == 0)
							{
								this.FrozenCharacterSpriteRendererRef.sprite = this.playerAnimationReference.sprites[121];
							}
							else
							{
								this.FrozenCharacterSpriteRendererRef.sprite = this.playerAnimationReference.sprites[10];
							}
							// NPC updates are paused and the zone number is reset before
							// SetActiveZone switches the scene.
							this.doingCutsceneStopUpdatingNPCs = true;
							this.currentZoneNumber = 0;
							this.currentlyDoingIntro = true;
							this.SetActiveZone(5, 1000, 0.01f, true, true, false, 0, false, true);
							this.JunctionIntroRelatedRef.SetActive(true);
							this.StartCutscene_FrozenInIce1();
							// The player's own renderer is turned off, while the separate frozen
							// renderer shows the sprite chosen above.
							this.playerAnimationReference.GetComponent<SpriteRenderer>().enabled = false;


						}
					}
					else
					{
						// Fades straight to black, starts a coroutine that removes the fade after
						// 2 seconds, and begins the hospital dialogue.
						this.FADESCREEN_STRAIGHT_TO_BLACK();
						this.StartCoroutine(this.TurnOffFadeScreenAfterSpecificTime(2f));
						this.StartIntroDialogue_Hospital();
					}
				}
				else
				{
					this.doingCutsceneStopUpdatingNPCs = true;
					this.currentZoneNumber = 0;
					this.SetActiveZone(100, 0, 0f, false, true, false, 0, false, false);
					// The player's AIPath pathfinding component is disabled so it does not steer
					// the player during the scene. The truck's forward (z) speed is set to 3 units
					// per second.
					this.playerReference.GetComponent<AIPath>().enabled = false;
					this.introCutsceneTruckRef.GetComponent<AutoMoveAndRotate>().moveUnitsPerSecond.value.z = 3f;
					this.SetGameStateToDialog(true);
					this.FADESCREEN_STRAIGHT_TO_BLACK();
					this.StartCoroutine(this.TurnOffFadeScreenAfterSpecificTime(2f));
					this.JustStartedTruckScene();
				}
			}
			else
			{
				// Cow intro: switches zone, spawns a pet cow and gives the player late-game gear,
				// stats and money before the intro dialogue.
				this.doingCutsceneStopUpdatingNPCs = true;
				this.currentZoneNumber = 0;
				this.currentlyDoingIntro = true;
				this.SetActiveZone(301, 0, 0f, false, true, false, 0, false, true);
				// The cow spawns 2.5 units to the player's left on x. It is parented under the
				// creatures holder and kept in IntroCowRef.
				Vector3 vector = this.playerReference.transform.position + new Vector3(-2.5f, 0f, 0f);
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(Spawn.Load("Creatures/Pets/Cow") as GameObject, vector, Quaternion.identity);
				gameObject.transform.parent = this.creaturesInSceneReference.transform;
				this.IntroCowRef = gameObject;
				// One frame passes between Instantiate and the configuration below, so the new
				// cow's Start has run before these values are written.
				yield return null;
				CreatureSpriteConstruction componentInChildren = gameObject.GetComponentInChildren<CreatureSpriteConstruction>();
				// cowType is set before RandomizeGenetics and GenerateAllVisualGenetics run, so
				// both work from that type.
				componentInChildren.CreatureStatsReference.cowType = 1;
				componentInChildren.RandomizeGenetics(false, 0);
				componentInChildren.GenerateAllVisualGenetics();
				CreatureStats component = gameObject.GetComponent<CreatureStats>();
				// Fixed age, health, energy, happiness, food likes and skill levels replace
				// whatever the cow started with. All four food preferences are marked discovered.
				component.daysAged = 104;
				component.totalAgeInDays = 104;
				component.hp_max = 250;
				component.hp = 250;
				component.energy_max = 200;
				component.energy = 200;
				component.happiness = 93;
				component.favoriteFood1 = "Dandylion";
				component.favoriteFood1Discovered = true;
				component.favoriteFood2 = "Sage";
				component.favoriteFood2Discovered = true;
				component.dislikedFood1 = "Mint";
				component.dislikedFood1Discovered = true;
				component.dislikedFood2 = "Saffron";
				component.dislikedFood2Discovered = true;
				component.racingRankSkillLevel = 3;
				component.powerSkillLevel = 8;
				component.speedSkillLevel = 5;
				component.skillSkillLevel = 9;
				component.bondSkillLevel = 9;
				component.racingRankSkillExp = 2;
				// Unity's integer Random.Range excludes its upper bound, so each of these four
				// values is between 1 and 7.
				component.powerSkillExp = UnityEngine.Random.Range(1, 8);
				component.speedSkillExp = UnityEngine.Random.Range(1, 8);
				component.skillSkillExp = UnityEngine.Random.Range(1, 8);
				component.bondSkillExp = UnityEngine.Random.Range(1, 8);
				component.BuffAbility_Name = "";
				component.DebuffAbility_Name_Enemy = "";
				component.PetSpecialAttackAbility_Name = "";
				this.IntroCowRef.GetComponent<CreatureStats>().followPlayer(false);
				this.UpdateWeather();
				// Ten items go into the inventory: six tools, a torch and three stacks (10 Baked
				// Cornucopia, 2 Raw Diamond, 4 Raw Ruby).
				this.AddItemToInventory("Orichalcum Pickaxe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Torch", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Orichalcum Scythe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Orichalcum Hoe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Orichalcum Axe", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Orichalcum Watering Can", 1, "Loading", 0, 100, 50, 50, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Milker", 1, "Loading", 0, 100, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Baked Cornucopia", 10, "Loading", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Raw Diamond", 2, "Loading", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.AddItemToInventory("Raw Ruby", 4, "Loading", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
				this.playerStatsReference.maxhp = 200;
				this.playerStatsReference.hp = 200;
				this.playerStatsReference.maxenergy = 200;
				this.playerStatsReference.energy = 200;
				// This path already skipped the 500-money grant above, so this amount is the
				// starting balance added here.
				this.playerStatsReference.addMoney(107006);
				this.referenceAudioScript.StopAmbient();
				this.referenceAudioScript.PlaySong(30);
				this.StartIntroDialogue();
				yield return null;
			}
			yield return null;
		}
		else if (this.doTutorial)
		{
			// Tutorial path: sets the zone number, activates that zone and assigns quest 100.
			this.currentZoneNumber = 300;
			this.SetActiveZone(300, 0, 0f, false, true, false, 0, false, true);
			this.SetNewQuest(100);
			this.SetCustomCameraZoomAndYOffset(this.playerDefaultCameraZoom, this.playerDefaultCameraYOffset);
		}
		else
		{
			// Default path: starter items, farm zone 0, the tutorial quest chain, 100 health and
			// energy, and song 0.
			this.SetCustomCameraZoomAndYOffset(this.playerDefaultCameraZoom, this.playerDefaultCameraYOffset);
			this.AddDefaultItemsToInventory();
			this.currentZoneNumber = 0;
			this.SetActiveZone(0, 0, 0f, false, true, false, 0, false, true);
			this.BeginTutorialQuests();
			this.playerStatsReference.maxhp = 100;
			this.playerStatsReference.hp = 100;
			this.playerStatsReference.maxenergy = 100;
			this.playerStatsReference.energy = 100;
			this.referenceAudioScript.PlaySong(0);
		}
		yield return null;
		// From here on, the steps run for all three start paths.
		this.SetCurrentSceneReferences();
		this.updateClockDisplay();
		this.SetNew_ItemsForSaleForAllStores();
		// Two starting letters are queued. The catch controller's flag is set so it records that
		// the ball letter has already been sent.
		this.AddMailToPlayerMailBox("Letter From Munger 1");
		this.AddMailToPlayerMailBox("Throwing Ball Letter");
		MungerCatchController.inst.HasSentThrowingBallLetter = true;
		yield return null;
		ItemData itemData = new ItemData();
		itemData.itemName = "Soda";
		// 1 in 4 chance (Range 0–3 hitting 0) that the fridge soda is a Slime Soda instead.
		if (UnityEngine.Random.Range(0, 4) == 0)
		{
			itemData.itemName = "Slime Soda";
		}
		itemData.stackAmt = 1;
		itemData.setExtraItemInfo(itemData.itemName);
		this.AddToFridgeForNewGame(itemData, true);
		// Each storage item gets its name and stack size, then setExtraItemInfo with that name,
		// before it is added to the shed.
		ItemData itemData2 = new ItemData();
		itemData2.itemName = "Dog Food";
		itemData2.stackAmt = 25;
		itemData2.setExtraItemInfo(itemData2.itemName);
		this.AddToStorageShedForNewGame(itemData2, true);
		ItemData itemData3 = new ItemData();
		itemData3.itemName = "Pet Treat";
		itemData3.stackAmt = 5;
		itemData3.setExtraItemInfo(itemData3.itemName);
		this.AddToStorageShedForNewGame(itemData3, true);
		yield return null;
		ItemData itemData4 = new ItemData();
		itemData4.itemName = "Quest Card Pack";
		itemData4.stackAmt = 3;
		itemData4.setExtraItemInfo(itemData4.itemName);
		this.AddToStorageShedForNewGame(itemData4, true);
		ItemData itemData5 = new ItemData();
		itemData5.itemName = "Quality Vermicompost";
		itemData5.stackAmt = 1;
		itemData5.setExtraItemInfo(itemData5.itemName);
		this.AddToStorageShedForNewGame(itemData5, true);
		ItemData itemData6 = new ItemData();
		itemData6.itemName = "Spooky Bomb";
		itemData6.stackAmt = 1;
		itemData6.setExtraItemInfo(itemData6.itemName);
		this.AddToStorageShedForNewGame(itemData6, true);
		yield return null;
		ItemData itemData7 = new ItemData();
		itemData7.itemName = "Ice Bomb";
		itemData7.stackAmt = 1;
		itemData7.setExtraItemInfo(itemData7.itemName);
		this.AddToStorageShedForNewGame(itemData7, true);
		// 1 in 3,000,000 chance of an extra shed item.
		if (UnityEngine.Random.Range(0, 3000000) == 0)
		{
			ItemData itemData8 = new ItemData();
			itemData8.itemName = "Nuclear Bomb";
			itemData8.stackAmt = 1;
			itemData8.setExtraItemInfo(itemData8.itemName);
			this.AddToStorageShedForNewGame(itemData8, true);
		}
		ItemData itemData9 = new ItemData();
		itemData9.itemName = "Bag of Sand";
		itemData9.stackAmt = 10;
		itemData9.setExtraItemInfo(itemData9.itemName);
		this.AddToStorageShedForNewGame(itemData9, true);
		ItemData itemData10 = new ItemData();
		itemData10.itemName = "Bag of Clay";
		itemData10.stackAmt = 10;
		itemData10.setExtraItemInfo(itemData10.itemName);
		this.AddToStorageShedForNewGame(itemData10, true);
		yield return null;
		ItemData itemData11 = new ItemData();
		itemData11.itemName = "Bag of Silt";
		itemData11.stackAmt = 10;
		itemData11.setExtraItemInfo(itemData11.itemName);
		this.AddToStorageShedForNewGame(itemData11, true);
		// One false flag for each scene in the save/load list, sized to its current count.
		this.ListOfScenesToSaveLoadDestroy_CheckedSinceLastSave = new bool[this.ListOfScenesToSaveLoadDestroy.Count];
		// FindObjectsOfTypeAll also returns inactive objects and loaded assets. The HideFlags.None
		// filter drops hidden and internal objects. Contains is a case-sensitive substring match,
		// so any name with "Bed" in it is included.
		this.allBedObjects = (from go in Resources.FindObjectsOfTypeAll<GameObject>()
			where go.name.Contains("Bed") && go.hideFlags == HideFlags.None
			select go).ToArray<GameObject>();
		this.allChestObjects = (from go in Resources.FindObjectsOfTypeAll<GameObject>()
			where go.name.Contains("Treasure Chest") && go.hideFlags == HideFlags.None
			select go).ToArray<GameObject>();
		this.NoAmbientWhileBooting = false;
		// Without the intro, a speaker popup about the shipping bin is queued after 0.01 seconds.
		if (!this.doIntro)
		{
			base.StartCoroutine(this.AddPopupToListAfterDelay(0.01f, "Rufus", 1, true, "Time for action! Let's revive that old Shipping Bin!", true, 475));
		}
		yield return null;
		// Terrain season and the camera offset, zoom and FOV are applied last, after the start
		// zone is active.
		this.ChangeSeasonOfAllTerrain();
		this.SetCustomCameraYOffsetFromSlider();
		this.SetCustomCameraZoomFromSlider();
		this.SetCameraFOV();
		// The loading screen turns off after 1 second in its own coroutine, and this routine ends
		// at once.
		base.StartCoroutine(this.TurnOffLoadLoadingScreen(1f));
		yield break;
	}

	/// <summary>
	/// Waits 0.1 seconds of scaled time, then starts the fade from black.
	/// </summary>
	public IEnumerator FadeLoadingScreen()
	{
		yield return new WaitForSeconds(0.1f);
		this.FADESCREEN_FROM_BLACK();
		yield break;
	}

	/// <summary>
	/// Lines a strip from XStarting up to XEnding (exclusive) near ZEnding in four passes. The
	/// first pass places a staggered row of common trees, the second places fruit bushes, and the
	/// third and fourth place ground cover. Each spawn call uses whatever fixture bounds are set
	/// just before it.
	/// </summary>
	public void SpawnBeautifulTreeLine(int XStarting = 40, int XEnding = 88, int ZEnding = 28)
	{
		// Counter that chooses which row the next tree goes in. The random branch also advances
		// it.
		int num = 0;
		// With the defaults, x runs 40, 42 … 86, which is 24 columns. While num counts 0 to 3,
		// trees go in rows z 25, 26, 28 and 27 in turn. In 1 of 4 columns the start and end z are
		// each rolled from 25 to 28 instead.
		for (int i = XStarting; i < XEnding; i += 2)
		{
			this.gameManagerReference.spawningFixtureXStart = i;
			this.gameManagerReference.spawningFixtureXEnd = i;
			if (UnityEngine.Random.Range(0, 4) == 0)
			{
				this.gameManagerReference.spawningFixtureZStart = UnityEngine.Random.Range(ZEnding - 3, ZEnding + 1);
				this.gameManagerReference.spawningFixtureZEnd = UnityEngine.Random.Range(ZEnding - 3, ZEnding + 1);
				num++;
			}
			else if (num == 0)
			{
				this.gameManagerReference.spawningFixtureZStart = ZEnding - 3;
				this.gameManagerReference.spawningFixtureZEnd = ZEnding - 3;
				num++;
			}
			else if (num == 1)
			{
				this.gameManagerReference.spawningFixtureZStart = ZEnding - 2;
				this.gameManagerReference.spawningFixtureZEnd = ZEnding - 2;
				num++;
			}
			else if (num == 2)
			{
				this.gameManagerReference.spawningFixtureZStart = ZEnding;
				this.gameManagerReference.spawningFixtureZEnd = ZEnding;
				num++;
			}
			else if (num == 3)
			{
				this.gameManagerReference.spawningFixtureZStart = ZEnding - 1;
				this.gameManagerReference.spawningFixtureZEnd = ZEnding - 1;
				num = 0;
			}
			// Every column in this pass gets one common tree.
			this.gameManagerReference.SpawnSpecificTree(this.Return_Common_BasicTreeName());
		}
		num = 0;
		// The second pass steps the same way but only spawns when num is 1. That bush goes one
		// column over (x j+1), with z rolled as ZEnding-5 or ZEnding-4 (23 or 24 by default).
		for (int j = XStarting; j < XEnding; j += 2)
		{
			this.gameManagerReference.spawningFixtureXStart = j;
			this.gameManagerReference.spawningFixtureXEnd = j;
			if (UnityEngine.Random.Range(0, 4) == 0)
			{
				this.gameManagerReference.spawningFixtureZStart = UnityEngine.Random.Range(ZEnding - 3, ZEnding + 1);
				this.gameManagerReference.spawningFixtureZEnd = UnityEngine.Random.Range(ZEnding - 3, ZEnding + 1);
				num++;
			}
			else if (num == 0)
			{
				this.gameManagerReference.spawningFixtureZStart = ZEnding - 3;
				this.gameManagerReference.spawningFixtureZEnd = ZEnding - 3;
				num++;
			}
			else if (num == 1)
			{
				num++;
				this.gameManagerReference.spawningFixtureXStart = j + 1;
				this.gameManagerReference.spawningFixtureXEnd = j + 1;
				this.gameManagerReference.spawningFixtureZStart = UnityEngine.Random.Range(ZEnding - 5, ZEnding - 4 + 1);
				this.gameManagerReference.spawningFixtureZEnd = UnityEngine.Random.Range(ZEnding - 5, ZEnding - 4 + 1);
				// Worked odds: Blackcurrant 20%. Then, 1 in 11 of each remainder: Chokecherry
				// about 7.3%, Cranberry about 6.6%, Sea Buckthorn about 6.0%, and Redcurrant the
				// remaining about 60.1%.
				if (UnityEngine.Random.Range(0, 5) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Blackcurrant Bush");
				}
				else if (UnityEngine.Random.Range(0, 11) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Chokecherry Tree");
				}
				else if (UnityEngine.Random.Range(0, 11) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Cranberry Bush");
				}
				else if (UnityEngine.Random.Range(0, 11) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Sea Buckthorn Bush");
				}
				else
				{
					this.gameManagerReference.SpawnSpecificTree("Redcurrant Bush");
				}
			}
			else if (num == 2)
			{
				this.gameManagerReference.spawningFixtureZStart = ZEnding;
				this.gameManagerReference.spawningFixtureZEnd = ZEnding;
				num++;
			}
			else if (num == 3)
			{
				this.gameManagerReference.spawningFixtureZStart = ZEnding - 1;
				this.gameManagerReference.spawningFixtureZEnd = ZEnding - 1;
				num = 0;
			}
		}
		// Every x column, not every second one, gets a z band from ZEnding-6 to ZEnding-2 (22–26
		// by default). A roll of 0–2 picks weeds, a mushroom, or a half chance of rocks, so rocks
		// appear in about 1 of 6 columns.
		for (int k = XStarting; k < XEnding; k++)
		{
			this.gameManagerReference.spawningFixtureXStart = k;
			this.gameManagerReference.spawningFixtureXEnd = k;
			this.gameManagerReference.spawningFixtureZStart = ZEnding - 6;
			this.gameManagerReference.spawningFixtureZEnd = ZEnding - 2;
			int num2 = UnityEngine.Random.Range(0, 3);
			if (num2 == 0)
			{
				this.gameManagerReference.Spawn_GrassWeedsA(1);
			}
			if (num2 == 1)
			{
				this.gameManagerReference.SpawnSpecificTree(this.Return_Environment_Mushroom());
			}
			if (num2 == 2 && UnityEngine.Random.Range(0, 2) == 0)
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.Spawn_VerySmallSiennaRocks(1);
				}
				else
				{
					this.gameManagerReference.Spawn_SmallSiennaRocks(1);
				}
			}
		}
		// Same band again with a 0–3 roll. A 0 spawns nothing, and 1, 2 and 3 each split evenly
		// between two kinds of weed, rock or log filler.
		for (int l = XStarting; l < XEnding; l++)
		{
			this.gameManagerReference.spawningFixtureXStart = l;
			this.gameManagerReference.spawningFixtureXEnd = l;
			this.gameManagerReference.spawningFixtureZStart = ZEnding - 6;
			this.gameManagerReference.spawningFixtureZEnd = ZEnding - 2;
			int num3 = UnityEngine.Random.Range(0, 4);
			if (num3 == 1)
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.Spawn_LargeGrassWeedsA(1);
				}
				else
				{
					this.gameManagerReference.Spawn_GrassWeedsA(1);
				}
			}
			if (num3 == 2)
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.Spawn_VerySmallSiennaRocks(1);
				}
				else
				{
					this.gameManagerReference.Spawn_SmallSiennaRocks(1);
				}
			}
			if (num3 == 3)
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.Spawn_SmallLogs(1);
				}
				else
				{
					this.gameManagerReference.Spawn_GrassWeedsA(1);
				}
			}
		}
	}
	#region Zone Creation


	/// <summary>
	/// Activates the farm zone as zone 0, binds its SceneData, creatures holder, terrain and ground
	/// grid, and sets up water and grid data. It decorates the farm only when SceneData has no
	/// children. Other zones are deactivated first, so zone 0 is the only one left active by this
	/// call.
	/// </summary>
	public void NewGame_Create_FarmZone()
	{
		this.DeactivateAllZones();
		this.currentZoneNumber = 0;
		this.Current_ZoneReference = this.ZoneReferences[this.currentZoneNumber];
		this.ZoneReferences[this.currentZoneNumber].SetActive(true);
		// Find returns null when a child is missing, so the zone must have direct "SceneData" and
		// "Terrain" children or the following .gameObject access throws.
		this.referenceToSceneData = this.Current_ZoneReference.transform.Find("SceneData").gameObject;
		this.creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
		this.t = this.Current_ZoneReference.transform.Find("Terrain").gameObject;
		this.groundGridReference = this.t.GetComponent<groundGrid>();
		// Water is set before createGridData builds the grid data.
		this.SetWaterForCreatingZone();
		this.groundGridReference.createGridData();
		// The farm is decorated only while SceneData holds no children, so a farm that already has
		// children is left as it is.
		if (this.referenceToSceneData.transform.childCount <= 0)
		{
			this.groundGridReference.RandomizeNPKLevels();
			this.groundGridReference.RandomizeSandClaySiltLevels();
			this.gameManagerReference.spawningFixtureXStart = 28;
			this.gameManagerReference.spawningFixtureXEnd = 28;
			this.gameManagerReference.spawningFixtureZStart = 47;
			this.gameManagerReference.spawningFixtureZEnd = 47;
			// num is reused as the exclusive end x for each pair of row loops below.
			int num = 88;
			// Columns 63 to 87 (25 columns) alternate between z 47 on even x and 46 on odd x,
			// which staggers the row. Each column has a 2 in 3 chance of a pine.
			for (int i = 63; i < num; i++)
			{
				this.gameManagerReference.spawningFixtureXStart = i;
				this.gameManagerReference.spawningFixtureXEnd = i;
				if (i % 2 == 0)
				{
					this.gameManagerReference.spawningFixtureZStart = 47;
					this.gameManagerReference.spawningFixtureZEnd = 47;
				}
				else
				{
					this.gameManagerReference.spawningFixtureZStart = 46;
					this.gameManagerReference.spawningFixtureZEnd = 46;
				}
				if (UnityEngine.Random.Range(0, 3) != 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Pine Tree");
				}
			}
			// A flower row sits in front of the pines at z 45 and 44. Range(28, 31) gives "Flower
			// 28", "Flower 29" or "Flower 30".
			for (int j = 63; j < num; j++)
			{
				this.gameManagerReference.spawningFixtureXStart = j;
				this.gameManagerReference.spawningFixtureXEnd = j;
				if (j % 2 == 0)
				{
					this.gameManagerReference.spawningFixtureZStart = 45;
					this.gameManagerReference.spawningFixtureZEnd = 45;
				}
				else
				{
					this.gameManagerReference.spawningFixtureZStart = 44;
					this.gameManagerReference.spawningFixtureZEnd = 44;
				}
				if (UnityEngine.Random.Range(0, 3) != 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Flower " + UnityEngine.Random.Range(28, 31).ToString());
				}
			}
			// Columns 93 to 123 (31 columns) repeat the pine and flower pattern, with a 1 in 2
			// chance per column.
			num = 124;
			for (int k = 93; k < num; k++)
			{
				this.gameManagerReference.spawningFixtureXStart = k;
				this.gameManagerReference.spawningFixtureXEnd = k;
				if (k % 2 == 0)
				{
					this.gameManagerReference.spawningFixtureZStart = 47;
					this.gameManagerReference.spawningFixtureZEnd = 47;
				}
				else
				{
					this.gameManagerReference.spawningFixtureZStart = 46;
					this.gameManagerReference.spawningFixtureZEnd = 46;
				}
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Pine Tree");
				}
			}
			for (int l = 93; l < num; l++)
			{
				this.gameManagerReference.spawningFixtureXStart = l;
				this.gameManagerReference.spawningFixtureXEnd = l;
				if (l % 2 == 0)
				{
					this.gameManagerReference.spawningFixtureZStart = 45;
					this.gameManagerReference.spawningFixtureZEnd = 45;
				}
				else
				{
					this.gameManagerReference.spawningFixtureZStart = 44;
					this.gameManagerReference.spawningFixtureZEnd = 44;
				}
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Flower " + UnityEngine.Random.Range(28, 31).ToString());
				}
			}
			// Columns 1 to 43 use a z span from 46 to 48 for pines and 46 to 47 for flowers
			// instead of a single row, each with a 1 in 2 chance.
			num = 44;
			for (int m = 1; m < num; m++)
			{
				this.gameManagerReference.spawningFixtureXStart = m;
				this.gameManagerReference.spawningFixtureXEnd = m;
				if (m % 2 == 0)
				{
					this.gameManagerReference.spawningFixtureZStart = 46;
					this.gameManagerReference.spawningFixtureZEnd = 48;
				}
				else
				{
					this.gameManagerReference.spawningFixtureZStart = 46;
					this.gameManagerReference.spawningFixtureZEnd = 48;
				}
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Pine Tree");
				}
			}
			for (int n = 1; n < num; n++)
			{
				this.gameManagerReference.spawningFixtureXStart = n;
				this.gameManagerReference.spawningFixtureXEnd = n;
				if (n % 2 == 0)
				{
					this.gameManagerReference.spawningFixtureZStart = 46;
					this.gameManagerReference.spawningFixtureZEnd = 47;
				}
				else
				{
					this.gameManagerReference.spawningFixtureZStart = 46;
					this.gameManagerReference.spawningFixtureZEnd = 47;
				}
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.gameManagerReference.SpawnSpecificTree("Flower " + UnityEngine.Random.Range(28, 31).ToString());
				}
			}
			// The scatter covers the whole farm area, x 1–126 and z 1–46. Each argument is the
			// count passed for that kind of object.
			this.gameManagerReference.spawningFixtureXStart = 1;
			this.gameManagerReference.spawningFixtureXEnd = 126;
			this.gameManagerReference.spawningFixtureZStart = 1;
			this.gameManagerReference.spawningFixtureZEnd = 46;
			this.gameManagerReference.SpawnRandomTrees(25);
			this.gameManagerReference.SpawnRandomBushes(30);
			this.gameManagerReference.Spawn_VerySmallLogs(20);
			this.gameManagerReference.Spawn_SmallLogs(20);
			this.gameManagerReference.Spawn_MediumLogs(20);
			this.gameManagerReference.Spawn_VerySmallHollowLogs(20);
			this.gameManagerReference.Spawn_SmallHollowLogs(20);
			this.gameManagerReference.Spawn_MediumHollowLogs(20);
			this.gameManagerReference.Spawn_GrassWeedsA(100);
			this.gameManagerReference.Spawn_LargeGrassWeedsA(100);
			this.gameManagerReference.Spawn_FlowersA(30);
			this.gameManagerReference.Spawn_FlowersB(30);
			this.gameManagerReference.Spawn_Mushrooms(30);
			this.gameManagerReference.Spawn_VerySmallSiennaRocks(100);
			this.gameManagerReference.Spawn_SmallSiennaRocks(100);
			this.gameManagerReference.Spawn_SmallTallSiennaRocks(25);
			this.gameManagerReference.Spawn_MediumSiennaRocks(5);
			this.gameManagerReference.Spawn_LargeSiennaRocks(10);
			// A smaller patch, x 44–73 and z 3–30, gets heavier weed cover (200 of each kind) plus
			// more logs and rocks.
			this.gameManagerReference.spawningFixtureXStart = 44;
			this.gameManagerReference.spawningFixtureXEnd = 73;
			this.gameManagerReference.spawningFixtureZStart = 3;
			this.gameManagerReference.spawningFixtureZEnd = 30;
			this.gameManagerReference.Spawn_LargeGrassWeedsA(200);
			this.gameManagerReference.Spawn_GrassWeedsA(200);
			this.gameManagerReference.Spawn_VerySmallLogs(20);
			this.gameManagerReference.Spawn_SmallLogs(20);
			this.gameManagerReference.Spawn_MediumLogs(20);
			this.gameManagerReference.Spawn_VerySmallSiennaRocks(10);
			this.gameManagerReference.Spawn_SmallSiennaRocks(10);
			this.gameManagerReference.Spawn_SmallTallSiennaRocks(10);
			this.gameManagerReference.Spawn_MediumSiennaRocks(5);
			this.gameManagerReference.Spawn_LargeSiennaRocks(5);
			// The destroyed flag is cleared before the giant log is placed, so the new log does
			// not start out marked as destroyed.
			this.GiantLogOnFarm_HasBeenDestroyed = false;
			this.SpawnGiantLogOnFarm(350);
		}
	}
	#endregion

}
