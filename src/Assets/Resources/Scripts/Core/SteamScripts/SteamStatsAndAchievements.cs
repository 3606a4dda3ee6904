/*
 * Keeps the game's Steam achievements in step with Steamworks, using a fixed table of achievement
 * records keyed by an enum whose member names double as the Steam API names. OnEnable caches the
 * app ID, registers three Steam callbacks and resets the request and validity flags. Update then
 * calls RequestCurrentStats until it is accepted, and does nothing more until the stats reply
 * arrives. When the reply for this app arrives, each record's achieved flag, name and description
 * are refreshed from Steam and the unlocked list is rebuilt. UnlockAchievement marks a record,
 * calls SetAchievement, notifies listeners, shows a random popup and raises a flag that makes a
 * later Update commit with StoreStats. The store callbacks only log, except that an
 * invalid-parameter result reloads everything from Steam.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using Steamworks;
using UnityEngine;

public class SteamStatsAndAchievements : MonoBehaviour {
	/// <summary>
	/// Default records for every achievement. The names and descriptions here are shown only until
	/// OnUserStatsReceived replaces them with Steam's "name" and "desc" display attributes, and
	/// only for records Steam recognises. Each record is a class instance, so flag changes made
	/// through this array, through returnRefTo_m_Achievements or through UnlockAchievement all land
	/// on the same objects.
	/// </summary>
	private Achievement_t[] m_Achievements = new Achievement_t[] {
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EARN10KGOLD, "Piggy Bank", "Earn 10,000 Gold"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EARN100KGOLD, "Farmhand", "Earn 100,000 Gold"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EARN500KGOLD, "Harvester", "Earn 500,000 Gold"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EARN1MGOLD, "Where's my Yacht", "Earn 1,000,000 Gold"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EARN10MGOLD, "Fat Cat", "Earn 10,000,000 Gold"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_PLAYALLOFTHEARCADEGAMES, "Gamer", "Play All of the Arcade Games"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_WINALLOFTHEARCADEGAMES, "Arcade Legend", "Win All of the Arcade Games"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EARN100ARCADETICKETS, "Prize Time", "Earn 100 Arcade Tickets"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EARN1000ARCADETICKETS, "I like to Play", "Earn 1,000 Arcade Tickets"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_USEAVENDINGMACHINE, "Slam the Glass", "Use a Vending Machine"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_MEET15NPCS, "Hey Buddy", "Meet 15 NPCs"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_MEETALLTHENPCS, "Social Butterfly", "Meet All the NPCs (Talk to all NPCs)"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHHEARTLEVEL5WITHANNPC, "Heart Hands", "Reach Heart Level 5 with an NPC"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHHEARTLEVEL10WITHANNPC, "True Friendship", "Reach Heart Level 10 with an NPC"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHHEARTLEVEL5WITH10NPCS, "Collecting Hearts", "Reach Heart Level 5 with 10 NPCs"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHHEARTLEVEL5WITH25NPCS, "Loads of Affection", "Reach Heart Level 5 with 25 NPCs"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHHEARTLEVEL10WITH25NPCS, "Heart Cultivator", "Reach Heart Level 10 with 25 NPCs"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_FINDOUT10NPCSFAVORITEGIFTS, "Gift Whisperer", "Find Out 10 NPCs Favorite Gifts"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_FINDSOMEONESFAVORITEGIFT, "I know your Secret", "Find Out Someone's Favorite Gift"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UNLOCK10COOKINGRECIPES, "Let's get Cooking", "Unlock 10 Cooking Recipes"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UNLOCK50COOKINGRECIPES, "Taste Tester", "Unlock 50 Cooking Recipes"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UNLOCK100COOKINGRECIPES, "Culinary Connoisseur", "Unlock 100 Cooking Recipes"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UNLOCK200COOKINGRECIPES, "Tomb of Recipes", "Unlock 200 Cooking Recipes"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_COOKARECIPE, "More Salt", "Whip Up Your First Dish"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_COOK10COOKINGRECIPES, "Chop Suey", "Prepare 10 Different Dishes"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_COOK25COOKINGRECIPES, "Bon Apetite", "Prepare 25 Different Dishes"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_COOK100COOKINGRECIPES, "Kitchen Kingpin", "Prepare 100 Different Dishes"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UPGRADEYOURHOUSE, "Roomy", "Upgrade your House"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_FULLYUPGRADEYOURHOUSE, "Real Estate", "Fully Upgrade your House"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_BREEDACOW, "Moo", "Breed a Cow"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_HATCHACHICK, "Cluck Cluck", "Hatch a Chick"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_OPEN10CARDPACKS, "More", "Open 10 Card Packs"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_OPEN25CARDPACKS, "Addicted", "Open 25 Card Packs"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_OPEN100CARDPACKS, "Card Flurry", "Open 100 Card Packs"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_COMPLETEACARDQUEST, "Todo List", "Complete a Card Quest"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_COMPLETE15CARDQUESTS, "Adventurer", "Complete 15 Card Quests"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CATCH10FISH, "Angler", "Catch 10 Fish"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CATCH25FISH, "Hand in the Sea", "Catch 25 Fish"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CATCH150FISH, "Bobber", "Catch 150 Fish"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CATCH500FISH, "Bigger Boat", "Catch 500 Fish"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CATCH10TREASURECHESTS, "Looter", "Reel-in 10 Treasure Chests"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_DEFEATTHESPIDERBOSS, "Bug Spray", "Defeat the Spider Boss"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_DEFEATTHEOGREBOSS, "Pitch Fork", "Defeat the Ogre Boss"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_DEFEATTHELAVACRABBOSS, "Crab Soup", "Defeat the Lava Crab Boss"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_DEFEATTHESLIMEBOSS, "What's that Smell", "Defeat the Slime Boss"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_DEFEATTHESQUIDBOSS, "Suction Cup", "Defeat the Squid Boss"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_HARVESTYOURFIRSTVEGETABLE, "I Can Farm!", "Harvest your first Vegetable"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_HARVESTYOURFIRSTFRUITTREE, "Plump", "Harvest your first Fruit Tree"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_HARVESTYOURFIRSTBERRYBUSH, "Juicy", "Harvest your first Berry Bush"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_SHIP10FRUITSBERRIES, "Colorful Basket", "Ship 10 Fruits/Berries"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_SHIP10CROPS, "To Market", "Ship 10 Crops"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_SHIP250CROPS, "Shipping Magnate", "Ship 250 Crops"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_SHIP250FRUITSBERRIES, "Yes, All of Them", "Ship 250 Fruits/Berries"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_FALLINLOVE, "I've got you", "Start Dating"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_GETMARRIED, "I've really got you", "Get Married"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_HAVEABABY, "I've really really got you", "Have a Baby"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHLEVEL5INASKILL, "Journeyman", "Reach Level 5 in a Skill"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHLEVEL10INASKILL, "Mastered", "Reach Level 10 in a Skill"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHLEVEL3INALLSKILLS, "I know a bit", "Reach Level 3 in All Skills"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REACHLEVEL10IN5SKILLS, "First in Class", "Reach Level 10 in 5 Skills"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_WINARACE, "Beginners Luck", "Win A Race"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_WIN10RACES, "I'm in Heaven", "Win 10 Races"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_WIN50RACES, "Rocket Cow", "Win 50 Races"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CRAFTANITEM, "Crafter", "Craft an Item"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CRAFTITEMS25TIMES, "Artisan", "Craft Items 25 Times"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REFINE10TIMES, "Stick to the Process", "Refine 10 Times"),              
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_REFINE100TIMES, "Industrialist", "Refine 100 Times"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_KILL10ENEMIES, "Poke Poke", "Kill 10 Enemies"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_KILL50ENEMIES, "Iron and Rock", "Kill 50 Enemies"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_KILL250ENEMIES, "Victory Banner", "Kill 250 Enemies"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_KILL1000ENEMIES, "Death Itself", "Kill 1000 Enemies"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_RESTORETHECORNUCOPIA, "Cornucopia", "Restore the Cornucopia"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_ATTENDEVERYFESTIVAL, "I Get Around", "Attend Every Festival"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_WINTHECOOKINGCONTEST, "Culinary Champion", "Win the Cooking Contest"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_WINANAUCTION, "And Sold!", "Win an Auction"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_SELLATANAUCTION, "Gimme Gimme!", "Sell at an Auction"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_TRYEVERYSCRATCHCARD, "One More Scratch", "Try Every Scratch Card"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_BOMBNPCS25TIMES, "Notorious Pyromaniac", "Bomb NPCS 25 Times"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UNLOCKALLTHEBACKPACKSLOTS, "Fully Equipt", "Unlock all the Backpack Slots"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_BREED10ANIMALS, "Bloodline", "Breed 10 Animals"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UPGRADEYOURBARN, "Cow Kingdom", "Upgrade your Barn"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_UPGRADEYOURCHICKENCOOP, "Golden Egg", "Upgrade your Chicken Coop"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_BREEDEVERYKINDOFANIMAL, "DNA Baby!", "Breed every kind of Animal"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_CHOOCHOO, "Choo! Choo!", "Steam Train was Spotted"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_GOODOWNER, "Good Owner", "Fed Munger 90 Days in a Row"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_FEEDYOURDOG, "Throw me a bone!", "Feed Munger for the First Time"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_GENEROUS, "Generous", "Give your first Gift"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_EXPLORER, "Explorer", "Discover the Old Mines"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_BRUSHYBRUSHY, "Brushy Brushy", "Brush an Animal"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_HOMEDECORATOR, "Home Decorator", "Decorate your Home for the First Time"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_WATERWHEELHOSTAGE, "Waterwheel Hostage", "Get Stuck in the Waterwheel"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_SNAGGED, "Snagged", "Catch your first Fish"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_BIGCATCH, "Big Catch", "Catch your first Large Fish"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_SEEDLING, "Seedling", "Plant your first Seed"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_BOOM, "BOOM!", "Bomb an NPC"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_ZAPPED, "Zapped!", "Pass out from Exhaustion"),
		new Achievement_t(AchievementForEnum_Remade.ACHIEVEMENT_ALETTER, "A Letter?!", "Open your first Letter")		
	};
	/// <summary>
	/// Enum IDs of achievements known to be unlocked. It is rebuilt from scratch on every stats
	/// callback and appended to on each successful unlock. The m_bAchieved check in
	/// UnlockAchievement keeps an ID from being appended twice between reloads.
	/// </summary>
	private List<AchievementForEnum_Remade> unlockedAchievements = new List<AchievementForEnum_Remade>();

	/// <summary>
	/// Each member's ToString() is the API name passed to SetAchievement, GetAchievement and
	/// GetAchievementDisplayAttribute, so ACHIEVEMENT_EARN10KGOLD is sent as the string
	/// "ACHIEVEMENT_EARN10KGOLD". Renaming a member changes which Steam achievement it addresses. A
	/// name Steam does not know makes GetAchievement fail with the warning in OnUserStatsReceived.
	/// </summary>
	public enum AchievementForEnum_Remade {
	ACHIEVEMENT_EARN10KGOLD,
	ACHIEVEMENT_EARN100KGOLD,
	ACHIEVEMENT_EARN500KGOLD,
	ACHIEVEMENT_EARN1MGOLD,
	ACHIEVEMENT_EARN10MGOLD,
	ACHIEVEMENT_PLAYALLOFTHEARCADEGAMES,
	ACHIEVEMENT_WINALLOFTHEARCADEGAMES,
	ACHIEVEMENT_EARN100ARCADETICKETS,
	ACHIEVEMENT_EARN1000ARCADETICKETS,
	ACHIEVEMENT_USEAVENDINGMACHINE,
	ACHIEVEMENT_MEET15NPCS,
	ACHIEVEMENT_MEETALLTHENPCS,                 
	ACHIEVEMENT_REACHHEARTLEVEL5WITHANNPC,
	ACHIEVEMENT_REACHHEARTLEVEL10WITHANNPC,
	ACHIEVEMENT_REACHHEARTLEVEL5WITH10NPCS,
	ACHIEVEMENT_REACHHEARTLEVEL5WITH25NPCS,
	ACHIEVEMENT_REACHHEARTLEVEL10WITH25NPCS,
	ACHIEVEMENT_FINDOUT10NPCSFAVORITEGIFTS,
	ACHIEVEMENT_FINDSOMEONESFAVORITEGIFT,
	ACHIEVEMENT_UNLOCK10COOKINGRECIPES,
	ACHIEVEMENT_UNLOCK50COOKINGRECIPES,
	ACHIEVEMENT_UNLOCK100COOKINGRECIPES,
	ACHIEVEMENT_UNLOCK200COOKINGRECIPES,
	ACHIEVEMENT_COOKARECIPE,
	ACHIEVEMENT_COOK10COOKINGRECIPES,
	ACHIEVEMENT_COOK25COOKINGRECIPES,
	ACHIEVEMENT_COOK100COOKINGRECIPES,
	ACHIEVEMENT_UPGRADEYOURHOUSE,
	ACHIEVEMENT_FULLYUPGRADEYOURHOUSE,
	ACHIEVEMENT_BREEDACOW,
	ACHIEVEMENT_HATCHACHICK,
	ACHIEVEMENT_OPEN10CARDPACKS,
	ACHIEVEMENT_OPEN25CARDPACKS,
	ACHIEVEMENT_OPEN100CARDPACKS,
	ACHIEVEMENT_COMPLETEACARDQUEST,
	ACHIEVEMENT_COMPLETE15CARDQUESTS,
	ACHIEVEMENT_CATCH10FISH,
	ACHIEVEMENT_CATCH25FISH,
	ACHIEVEMENT_CATCH150FISH,
	ACHIEVEMENT_CATCH500FISH,
	ACHIEVEMENT_CATCH10TREASURECHESTS,
	ACHIEVEMENT_DEFEATTHESPIDERBOSS,
	ACHIEVEMENT_DEFEATTHEOGREBOSS,
	ACHIEVEMENT_DEFEATTHELAVACRABBOSS,
	ACHIEVEMENT_DEFEATTHESLIMEBOSS,
	ACHIEVEMENT_DEFEATTHESQUIDBOSS,
	ACHIEVEMENT_HARVESTYOURFIRSTVEGETABLE,
    ACHIEVEMENT_HARVESTYOURFIRSTFRUITTREE,
    ACHIEVEMENT_HARVESTYOURFIRSTBERRYBUSH,
    ACHIEVEMENT_SHIP10FRUITSBERRIES,
	ACHIEVEMENT_SHIP10CROPS,
	ACHIEVEMENT_SHIP250CROPS,
	ACHIEVEMENT_SHIP250FRUITSBERRIES,
	ACHIEVEMENT_FALLINLOVE,
	ACHIEVEMENT_GETMARRIED,
	ACHIEVEMENT_HAVEABABY,
	ACHIEVEMENT_REACHLEVEL5INASKILL,
	ACHIEVEMENT_REACHLEVEL10INASKILL,
	ACHIEVEMENT_REACHLEVEL3INALLSKILLS,
	ACHIEVEMENT_REACHLEVEL10IN5SKILLS,
	ACHIEVEMENT_WINARACE,
	ACHIEVEMENT_WIN10RACES,
	ACHIEVEMENT_WIN50RACES,                 
	ACHIEVEMENT_CRAFTANITEM,
	ACHIEVEMENT_CRAFTITEMS25TIMES,
	ACHIEVEMENT_REFINE10TIMES,              
	ACHIEVEMENT_REFINE100TIMES,                 
	ACHIEVEMENT_KILL10ENEMIES,
	ACHIEVEMENT_KILL50ENEMIES,
	ACHIEVEMENT_KILL250ENEMIES,
	ACHIEVEMENT_KILL1000ENEMIES,
	ACHIEVEMENT_RESTORETHECORNUCOPIA,
	ACHIEVEMENT_ATTENDEVERYFESTIVAL,
    ACHIEVEMENT_WINTHECOOKINGCONTEST,
    ACHIEVEMENT_WINANAUCTION,
    ACHIEVEMENT_SELLATANAUCTION,
    ACHIEVEMENT_TRYEVERYSCRATCHCARD,
    ACHIEVEMENT_BOMBNPCS25TIMES,
    ACHIEVEMENT_UNLOCKALLTHEBACKPACKSLOTS,
	ACHIEVEMENT_BREED10ANIMALS,
	ACHIEVEMENT_UPGRADEYOURBARN,
	ACHIEVEMENT_UPGRADEYOURCHICKENCOOP,
	ACHIEVEMENT_BREEDEVERYKINDOFANIMAL,
    ACHIEVEMENT_CHOOCHOO,
    ACHIEVEMENT_GOODOWNER,
    ACHIEVEMENT_FEEDYOURDOG,
    ACHIEVEMENT_GENEROUS,
    ACHIEVEMENT_EXPLORER,
    ACHIEVEMENT_BRUSHYBRUSHY,
    ACHIEVEMENT_HOMEDECORATOR,
    ACHIEVEMENT_WATERWHEELHOSTAGE,
    ACHIEVEMENT_SNAGGED,
    ACHIEVEMENT_BIGCATCH,
    ACHIEVEMENT_SEEDLING,
    ACHIEVEMENT_BOOM,
    ACHIEVEMENT_ZAPPED,
    ACHIEVEMENT_ALETTER
}
	
	/// <summary>
	/// Supplies the Steam-initialized check, the audio script and the popup list that
	/// UnlockAchievement uses. It is assigned in Start, so UnlockAchievement needs Start to have
	/// run first.
	/// </summary>
	public Inventory inv;
	//Our GameID
	public CGameID m_GameID;

	//Did we get the stats from Steam?
	private bool m_bRequestedStats;
	/// <summary>
	/// Set true only by an OK stats callback for this app, and set back to false only by OnEnable.
	/// Until it is true, Update returns before it can call StoreStats.
	/// </summary>
	private bool m_bStatsValid;

	//Should we Store the stats?
	private bool m_bStoreStats;

	//Callbacks
	protected Callback<UserStatsReceived_t> m_UserStatsReceived;
	/// <summary>
	/// Created in OnEnable only when Steam is initialized. If it is not, these stay null, no stats
	/// reply is handled and m_bStatsValid stays false.
	/// </summary>
	protected Callback<UserStatsStored_t> m_UserStatsStored;
	protected Callback<UserAchievementStored_t> m_UserAchievementStored;

	//event Manager
	public static Action<AchievementForEnum_Remade> OnSteamunlockedAchievementsUnlocked;
	void Awake()
	{
	}

	/// <summary>
	/// Hands out the live array, not a copy. Callers see flag and name updates from Steam and can
	/// pass these same records to UnlockAchievement, whose m_bAchieved check then works on the
	/// shared object.
	/// </summary>
	public Achievement_t[] returnRefTo_m_Achievements() {
		return m_Achievements;
	}
	/// <summary>
	/// OnEnable runs before Start in Unity's order, so inv is still unset there; of the methods
	/// here only UnlockAchievement reads it.
	/// </summary>
	void Start() {
        inv = GameLoopHelper.inst.GetInventory();
    }
	void OnEnable()
	{
		// Returning here skips the callback registration, so OnUserStatsReceived is never called
		// by Steam and m_bStatsValid is never set.
		if (!SteamManager.Initialized)
		{
			Debug.Log("STEAM ACHIEVEMENTS! STEAM NOT INITIALIZED! if (!SteamManager.Initialized)");
			return;
		}
		else
        {
			Debug.Log("STEAM ACHIEVEMENTS! SteamManager.Initialized");
		}

			// Cache the GameID for use in the Callbacks
			m_GameID = new CGameID(SteamUtils.GetAppID());

		// Registering here, and resetting the two flags right after, means each re-enable starts a
		// fresh cycle. Update requests stats again and holds off StoreStats until the new stats
		// callback arrives.
		m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
		m_UserStatsStored = Callback<UserStatsStored_t>.Create(OnUserStatsStored);
		m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);

		m_bRequestedStats = false;
		m_bStatsValid = false;
	}

	//-----------------------------------------------------------------------------
	// Purpose: Game state has changed
	//-----------------------------------------------------------------------------
	void Update()
	{
		// Uses the static SteamManager check; until it passes, no stats are requested and nothing
		// is stored.
		if (!SteamManager.Initialized)
			return;

		// Retries every frame until RequestCurrentStats returns true. The actual data arrives
		// later through OnUserStatsReceived, not here.
		if (!m_bRequestedStats)
		{
			// Is Steam Loaded? if no, can't get stats, done
			if (!SteamManager.Initialized)
			{
				m_bRequestedStats = true;
				return;
			}

			// If yes, request our stats
			bool bSuccess = SteamUserStats.RequestCurrentStats();

			// This function should only return false if we weren't logged in, and we already checked that.
			// But handle it being false again anyway, just ask again later.
			m_bRequestedStats = bSuccess;
		}

		// Nothing below runs until Steam has answered for this app, so StoreStats is not attempted
		// before the stats have been loaded.
		if (!m_bStatsValid) {
			return;
		}
			

		// Evaluate achievements
		foreach (Achievement_t achievement in m_Achievements)
		{
			if (achievement.m_bAchieved)
				continue;


		}

		// Store stats in the Steam database if necessary
		if (m_bStoreStats)
		{
			// already set any achievements in UnlockAchievement

			bool bSuccess = SteamUserStats.StoreStats();
			// If this failed, we never sent anything to the server, try
			// again later.
			m_bStoreStats = !bSuccess;
		}
	}

	//-----------------------------------------------------------------------------
	// Purpose: Unlock this achievement
	//-----------------------------------------------------------------------------
	public void UnlockAchievement(Achievement_t achievement)
	{
		// Uses the SteamManager reference held by inv rather than the static
		// SteamManager.Initialized used elsewhere, so inv must already have been assigned by
		// Start.
		if (!inv.SteamManagerRef.m_bInitialized) {
			Debug.Log("Fail! Called Achievement but Steam wasn't Initialized!");
			return;
				}
		// The local flag is set before SetAchievement. A repeat call for the same record therefore
		// returns at once even if SetAchievement returned false, and the flag is only re-read from
		// Steam on the next stats callback.
		if (!achievement.m_bAchieved) {
			achievement.m_bAchieved = true;

			// SetAchievement changes Steam's local copy only; the store flag set at the end makes
			// Update commit it with StoreStats. The sound, event, list entry and popup happen only
			// when this returns true.
			if (SteamUserStats.SetAchievement(achievement.m_eAchievementID.ToString()))
			{
				inv.referenceAudioScript.PlaySFX("Victory Fanfare 2", new Vector3(), 0.5f, 1f);
				// The static event fires only here, for fresh unlocks. It does not fire for
				// achievements found already unlocked when stats load.
				OnSteamunlockedAchievementsUnlocked?.Invoke(achievement.m_eAchievementID);
				unlockedAchievements.Add(achievement.m_eAchievementID);
				List<string> listOfWords = new List<string>();
				listOfWords.Add("Extraordinary Triumph! You've unlocked a prestigious Steam Achievement! Wear it with pride!");
				listOfWords.Add("Stupendous! Your effort has earned you a glorious Steam Achievement!");
				listOfWords.Add("Fantastic! You've been awarded a shining badge of honor, a Steam Achievement!");
				listOfWords.Add("Kudos! Your relentless pursuit has granted you a coveted Steam Achievement!");
				listOfWords.Add("Epic Win! You've unlocked a legendary Steam Achievement!");
				listOfWords.Add("Victory is yours! A majestic Steam Achievement stands as a testament to your efforts!");
				listOfWords.Add("Marvelous! You've secured a grand Steam Achievement!");
				listOfWords.Add("Phenomenal! A Steam Achievement now graces your trophy cabinet!");
				listOfWords.Add("Exhilarating! Your hard work has been recognized with a special Steam Achievement!");
				listOfWords.Add("Applause! You've achieved a monumental Steam Achievement!");
				listOfWords.Add("Bravo! A Steam Achievement has been awarded for your impressive actions!");
				listOfWords.Add("Incredible! Your efforts have earned you a dazzling Steam Achievement!");
				listOfWords.Add("Astounding! You've unlocked a superior Steam Achievement!");
				listOfWords.Add("Magnificent! A Steam Achievement has been unlocked as a tribute to your efforts!");
				listOfWords.Add("Impressive! You've been awarded a splendid Steam Achievement!");
				listOfWords.Add("Brilliant! Your feats have earned you an outstanding Steam Achievement!");
				listOfWords.Add("Glorious! You've unlocked a fabulous Steam Achievement!");
				listOfWords.Add("Superb! You've earned a powerful Steam Achievement!");
				listOfWords.Add("Remarkable! A Steam Achievement has been unlocked to honor your progress!");
				listOfWords.Add("Exemplary! A Steam Achievement is yours, marking your extraordinary journey!");
				// Unity's integer Random.Range excludes its upper bound. With the 20 messages
				// above, roll is 0 to 19 and is a valid index.
				int roll = UnityEngine.Random.Range(0, listOfWords.Count);
				inv.addPopUpToList("Money6", 1, true, listOfWords[roll], true, 500, false);
				// Picked up by the next Update once m_bStatsValid is true. It stays set while
				// StoreStats returns false, so the commit is retried each frame.
				m_bStoreStats = true;
			}
		}
	}

	public AchievementForEnum_Remade[] UnlockedAchievements
	{
		// ToArray returns a snapshot, so callers cannot change the internal list, and the array
		// does not follow later unlocks or reloads.
		get { return unlockedAchievements.ToArray(); }
	}

	//-----------------------------------------------------------------------------
	// Purpose: We have stats data from Steam. It is authoritative, so update
	//			our data with those results now.
	//-----------------------------------------------------------------------------
	void OnUserStatsReceived(UserStatsReceived_t pCallback)
	{
		if (!SteamManager.Initialized)
			return;
		
		// Cleared before the app ID check, so the list ends up holding only what this callback
		// reports as achieved. If the result is not OK, it is left empty.
		unlockedAchievements.Clear();

		// see if this callback belongs to CSteamIntegration or some other usage of the API...
		if ((ulong) m_GameID == pCallback.m_nGameID)
		{
			if (EResult.k_EResultOK == pCallback.m_eResult)
			{
				Debug.Log("Received stats and achievements from Steam\n");

				// Set before the loop. Only OnEnable sets it back to false, so a later failed
				// callback does not stop Update.
				m_bStatsValid = true;

				// load achievements
				foreach (Achievement_t ach in m_Achievements)
				{
					// The out argument writes Steam's unlocked state straight into the shared
					// record. Records already unlocked on Steam are then skipped by
					// UnlockAchievement.
					bool ret = SteamUserStats.GetAchievement(ach.m_eAchievementID.ToString(), out ach.m_bAchieved);
					if (ret)
					{
						// Steam's display strings replace the table defaults only when Steam knows
						// the ID; otherwise the hard-coded name and description stay.
						ach.m_strName = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "name");
						ach.m_strDescription = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "desc");
						if (ach.m_bAchieved)
							unlockedAchievements.Add(ach.m_eAchievementID);
					}
					else
					{
						Debug.LogWarning("SteamUserStats.GetAchievement failed for Achievement " + ach.m_eAchievementID + "\nIs it registered in the Steam Partner site?");
					}
				}
			}
			else
			{
				// A failed result leaves m_bStatsValid as it was, so Update keeps idling if no
				// earlier reply succeeded. m_bRequestedStats also stays true, so no new request is
				// made until OnEnable runs again.
				Debug.Log("RequestStats - failed, " + pCallback.m_eResult);
			}
		}
	}

	//-----------------------------------------------------------------------------
	// Purpose: Our stats data was stored!
	//-----------------------------------------------------------------------------
	void OnUserStatsStored(UserStatsStored_t pCallback)
	{
		// see if this callback belongs to CSteamIntegration or some other usage of the API...
		if ((ulong) m_GameID == pCallback.m_nGameID)
		{
			if (EResult.k_EResultOK == pCallback.m_eResult)
			{
				Debug.Log("StoreStats - success");
			}
			else if (EResult.k_EResultInvalidParam == pCallback.m_eResult)
			{
				// One or more stats we set broke a constraint. They've been reverted,
				// and we should re-iterate the values now to keep in sync.
				Debug.Log("StoreStats - some failed to validate");
				// Fake up a callback here so that we re-load the values.
				UserStatsReceived_t callback = new UserStatsReceived_t();
				// The synthetic reply carries OK and this app's ID, so it passes both checks in
				// OnUserStatsReceived. It reloads flags, names and the unlocked list from Steam's
				// current values.
				callback.m_eResult = EResult.k_EResultOK;
				callback.m_nGameID = (ulong) m_GameID;
				OnUserStatsReceived(callback);
			}
			else
			{
				// Other failures only log. m_bStoreStats was already cleared when StoreStats
				// returned true, so no new store is attempted until another unlock sets it.
				Debug.Log("StoreStats - failed, " + pCallback.m_eResult);
			}
		}
	}

	//-----------------------------------------------------------------------------
	// Purpose: An achievement was stored
	//-----------------------------------------------------------------------------
	void OnAchievementStored(UserAchievementStored_t pCallback)
	{
		// we may get callbacks for other games' stats arriving, ignore them
		if ((ulong) m_GameID == pCallback.m_nGameID)
		{
			// Steam reports a max progress of 0 for a full unlock and a non-zero max for progress
			// notifications; both branches only log.
			if (0 == pCallback.m_nMaxProgress) {
				Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
			}
			else {
				Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
			}
		}
	}

	/// <summary>
	/// A class rather than a struct, so the array, foreach loops and callers share the same record.
	/// Writes made through a foreach variable or a caller's reference reach the element stored in
	/// m_Achievements.
	/// </summary>
	public class Achievement_t
	{
		public AchievementForEnum_Remade m_eAchievementID;
		public string m_strName;
		public string m_strDescription;
		/// <summary>
		/// Starts false. It is overwritten from Steam on each successful stats callback and set
		/// true by UnlockAchievement before it calls SetAchievement.
		/// </summary>
		public bool m_bAchieved;

		/// <summary>
		/// Creates an Achievement. You must also add the Achievement to
		/// your Steam Account online in the Steamworks Site (and ensure it is published)
		/// </summary>
		/// <param name="achievementID">Achievement ID.</param>
		/// <param name="name">Name.</param>
		/// <param name="desc">String desciption.</param>
		public Achievement_t(AchievementForEnum_Remade achievementID, string name, string desc)
		{
			m_eAchievementID = achievementID;
			m_strName = name;
			m_strDescription = desc;
			m_bAchieved = false;
		}
	}
}
