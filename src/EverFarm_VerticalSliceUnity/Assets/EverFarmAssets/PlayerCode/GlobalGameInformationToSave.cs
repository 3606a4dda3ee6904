/*
 * Holds the whole saved state of a game as one plain data object: audio and display settings, the
 * in-game clock and player position, the player's appearance and stats, story and cutscene
 * progress, festival, upgrade and achievement counters, and crafting unlocks. It has no methods
 * and no constructor, so it does no work by itself. Other code fills its public fields, hands the
 * object to a serializer, and reads the fields back after loading. Field initializers give a
 * brand-new instance its starting values, and fields without one fall back to the C# defaults of
 * 0, false or null. Related facts are often split across several fields, and nothing in the class
 * keeps them consistent.
 */
using System.Collections.Generic;

/// <summary>
/// Marks the class as serializable, so a serializer that honors this attribute can write out its
/// public fields and fill them back in. In name-based formats each field is stored under its own
/// name. Renaming or retyping a field therefore means data written before the change no longer
/// fills it, and the field keeps its initializer value.
/// </summary>
[System.Serializable]
public class GlobalGameInformationToSave
{
    /// <summary>
    /// Each of the five channels is a float starting at 1f, and each has its own mute flag below.
    /// Muting is a separate bool, so setting a mute flag leaves the stored level untouched.
    /// Clearing the flag leaves the channel at the level it had before.
    /// </summary>
    public float masterVolume = 1f;
    public float effectsVolume = 1f;
    public float dialogVolume = 1f;
    public float musicVolume = 1f;
    public float ambientVolume = 1f;
    public bool muteMasterVolume = false;
    public bool muteEffectsVolume = false;
    public bool muteDialogVolume = false;
    public bool muteMusicVolume = false;
    public bool muteAmbientVolume = false;

    /// <summary>
    /// These display and tutorial options all start as true on a new instance. Each stays on until
    /// something writes false into it.
    /// </summary>
    public bool SettingsOption_PopupTutorials = true;

    public bool SettingsOption_textEffects = true;

    public bool SettingsOption_OGSavingLoadingArtwork = true;
    public bool SettingsOption_DialogPortraitVersion = true;

    /// <summary>
    /// Two separate flags in one declaration, both true by default. Nothing here makes
    /// secondaryDepthOfField depend on depthOfFieldIsEnabledInSettings.
    /// </summary>
    public bool
        depthOfFieldIsEnabledInSettings = true,
        secondaryDepthOfField = true;

    /// <summary>
    /// A float rather than an integer or a string, starting at 0.0f. Any instance that was never
    /// given a version reads as 0.
    /// </summary>
    public float SaveVersion = 0.0f;

    /// <summary>
    /// Starts as an empty string and names no scene until something assigns one.
    /// </summary>
    public string sceneName = "";

    /// <summary>
    /// Four independent flags, all false on a new instance. Nothing in this class stops more than
    /// one of them from being true at the same time.
    /// </summary>
    public bool 
        godmode = false,
        hardcoreMode = false,
        invincibilityMode= false,
        enemyInvincibilityMode = false;

    /// <summary>
    /// Stored as a float with a default of 65, so fractional speeds can be held as well as whole
    /// ones.
    /// </summary>
    public float npcTextScrollSpeed = 65;



    public int
        qrydbxgjs = 0,
        daysSinceWatchedRegularRandomNPCCutscene = 0;


    /// <summary>
    /// Starts at 1f, the value that leaves whatever it multiplies unchanged. For example, 0.5f
    /// would halve the quantity it scales and 2f would double it.
    /// </summary>
    public float GameSpeedMultiplier = 1f;

    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************

    // ZONE NUMBER:
    // Want to place the player in any other zone? Put that zone's number below!
    public int currentZoneNumber = 0;

    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************
    // ZONE INFORMATION ****************



    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************

    public float
        sunIntensity = 0,
        rawTime = 0, // The remainder from the remaining 30 ticks that occur.

        playerPositionX = 0,
        playerPositionY = 0,
        playerPositionZ = 0,

        cameraZoomDistance = 0,
        cameraYOffset = 0,
        cameraFOV = 0,

        pitchBlackValue = 0f;

    /// <summary>
    /// The male and female outfit page values are two separate ints, both starting at 0. A value
    /// stored for one never overwrites the other.
    /// </summary>
    public int
        MaleCustomizationOutfitPageType = 0,
        FemaleCustomizationOutfitPageType = 0;

    /// <summary>
    /// Both flags start false, so a new instance records neither scene as created.
    /// </summary>
    public bool
    
        scene_Cave_created = false,
        scene_Town_created = false;

    //Optional tick counter current count. For instance, if it needed 10 tick counts to do something, then this would track the current count it needed. 
    // Each tick is 60 seconds.
    public int timeTickCounter = 0;

    /// <summary>
    /// All four clock fields start at 0, so a new instance reads as minute 0, hour 0, day 0 of year
    /// 0. The class only stores these numbers. Nothing here carries minutes over into hours or days
    /// over into years.
    /// </summary>
    public int
        // 60 seconds for a minute
        timeMinute = 0,
        // 60 minutes for an hour
        timeHour = 0,
        // Important. Used to check what events should occur here.
        // There are 28 days per season. There are 4 season! Each season being 28 days long. After Winter, there is Spring again!
        timeDay = 0,
        timeYear = 0;

    /// <summary>
    /// A plain bool kept apart from the string gender field further down. The two are set
    /// independently, and nothing in this class ties one to the other.
    /// </summary>
    public bool otherGender;

    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************
    // SCENE INFORMATION ****************




    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************

    public int saveNumber;

    /// <summary>
    /// A float with no initializer, so it starts at 0 on a new instance and holds whatever running
    /// total is written into it.
    /// </summary>
    public float PlayTime;


    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************
    // FILE INFORMATION ****************


    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************
    // PLAYER INFORMATION ****************

    // These come after starting a new game. Always will save these numbers with the savefile.
    public string gender = "Male";

    /// <summary>
    /// Starts empty and is stored exactly as given. Together with PlayerName and DateOfSave, it
    /// forms the plain text that describes a save.
    /// </summary>
    public string FarmName = "";

    public string PlayerName = "";

    /// <summary>
    /// Stored as a string rather than a date type. The text is kept exactly as written, and this
    /// class never parses or compares it as a date.
    /// </summary>
    public string DateOfSave = "";

    // -------------------------------------
    //Should always give most of these their default stats first.

    // Your player's health points.
    public int playerHp;
    // Your player's maximum health points.
    public int playerMaxHp;
    // Your player's energy points. Allows certain things were requiring them exhaust you depending on your energy.
    public int playerEnergy;
    // Your player's maximum energy points.
    public int playerMaxEnergy;

    /// <summary>
    /// All three are ints with no initializer, so they start at 0. As 32-bit signed ints, their
    /// largest possible value is 2,147,483,647.
    /// </summary>
    public int
        money,
        totalMoneyEarned,
        playerSkillPointsRemaining;

    /// <summary>
    /// Colour is stored as three separate floats rather than one colour object, and each channel
    /// starts at 1f. The same R/G/B layout with a 1f default repeats for hat, hair, eyes, eyebrows,
    /// mouth, body, shirt, pants, clothing details and shoes.
    /// </summary>
    public float
        skinColorR = 1f,
        skinColorG = 1f,
        skinColorB = 1f;

    /// <summary>
    /// faceType, hatType and hairType are ints with no initializer, so each starts at 0 on a new
    /// instance.
    /// </summary>
    public int faceType;

    public int hatType;

    public int hairType;

    public float
        
        hatColorR = 1f,
        hatColorG = 1f,
        hatColorB = 1f;

    public float
        
        hairColorR = 1f,
        hairColorG = 1f,
        hairColorB = 1f;

    /// <summary>
    /// Like the other appearance type numbers, eyeType has no initializer and starts at 0. Its
    /// colour is kept in the three eyeColor floats below.
    /// </summary>
    public int eyeType;

    public float
        eyeColorR = 1f,
        eyeColorG = 1f,
        eyeColorB = 1f;

    public int eyebrowsType;



    public float
        eyebrowsColorR = 1f,
        eyebrowsColorG = 1f,
        eyebrowsColorB = 1f;

    public int mouthType;

    public float
        mouthColorR = 1f,
        mouthColorG = 1f,
        mouthColorB = 1f;

    // 2 Muscles are less bulky
    // 4 Chub is more bulker
    public int headType;


    /// <summary>
    /// bodyType has no initializer and starts at 0, the same as headType above it and bodySkinType
    /// below it.
    /// </summary>
    public int bodyType;



    public float
        bodyColorR = 1f,
        bodyColorG = 1f,
        bodyColorB = 1f;

    public int bodySkinType;

    //Default is always 0

    public int bodyShirtType;

    public float
        bodyShirtColorR = 1f,
        bodyShirtColorG = 1f,
        bodyShirtColorB = 1f;

    /// <summary>
    /// pantsType starts at 0. The pants colour and the separate clothing-details colour are two
    /// independent R/G/B triples, both defaulting to 1f.
    /// </summary>
    public int pantsType;

    public float
        pantsColorR = 1f,
        pantsColorG = 1f,
        pantsColorB = 1f;

    public float
        clothingDetailsColorR = 1f,
        clothingDetailsColorG = 1f,
        clothingDetailsColorB = 1f;

    public int shoesType;

    public float
        shoesColorR = 1f,
        shoesColorG = 1f,
        shoesColorB = 1f;

    /// <summary>
    /// The three names start empty and hold free text exactly as it is stored.
    /// </summary>
    public string

        CustomName_ForYourDog = "",
        CustomName_ForYourBaby = "",
        VincentPickupLineChosen = "";

    /// <summary>
    /// gotMagnifyingGlass and the three wearing flags all start false, so a new instance has
    /// nothing worn in the hat, shirt or pants-and-shoes slots.
    /// </summary>
    public bool 
        
        gotMagnifyingGlass = false,
        wearingHat = false,
        wearingShirt = false,
        wearingPantsShoes = false;

    /// <summary>
    /// This flag is paired with savedDefaultHairstyleNumber and the three savedDefaultHairColor
    /// floats below, which hold a hairstyle and colour separate from hairType and hairColorR/G/B.
    /// Those saved colour floats start at 0, not 1f like the live hair colour. Reading them before
    /// anything is stored gives 0, 0, 0.
    /// </summary>
    public bool
        YouHaveTemporaryHairstyle = false;

    public int
        savedDefaultHairstyleNumber = 0;

    public float
        savedDefaultHairColor_hairColorR = 0,
        savedDefaultHairColor_hairColorG = 0,
        savedDefaultHairColor_hairColorB = 0;

    /// <summary>
    /// Follows the same pattern as the temporary hairstyle: the flag sits beside three
    /// savedDefaultSkinColor floats. Those floats start at 0, while skinColorR/G/B start at 1f.
    /// </summary>
    public bool
        YouHaveTemporarySkinColor = false;

    public float
        savedDefaultSkinColor_skinColorR = 0,
        savedDefaultSkinColor_skinColorG = 0,
        savedDefaultSkinColor_skinColorB = 0;

    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************
    // ^ PLAYER INFORMATION ****************


    public int
        // WEATHER:
        // Most information relativly useless though. Just use non-TMW one.
        weather,
        previousDaysWeather,
        //Tomorrow weather, it decides the weather two days ago so that if you check weather tommorow it can say that it will rain!
        weatherTmw,

        // For which season it currently is on the farm. 0 is spring. 1 is summer, 2 is fall, 3 is winter.
        currentSeason,

        currentCraftingTabOpen = 0;

    /// <summary>
    /// Kept separate from DaysMungerWasFedInARow further down. Both start at 0, and nothing here
    /// updates one from the other.
    /// </summary>
    public int
        DaysSinceMungerWasFed=0;

    /// <summary>
    /// Both names start empty and are independent strings. Nothing in this class stops both from
    /// holding a name at the same time.
    /// </summary>
    public string
        NameOfNPCPlayerIsMarriedTo="",
        NameOfNPCPlayerIsEngagedTo="";

    /// <summary>
    /// Starts as the text "Not Set" rather than empty, and so does dayOfTheWeek_Full.
    /// dayOfTheWeek_Number further down is a separate int starting at 0, and nothing here keeps the
    /// three in step.
    /// </summary>
    public string dayOfTheWeek = "Not Set";

    public string dayOfTheWeek_Full = "Not Set";

    // -------------------------------------
    public SavedTimeSinceInScene[] SavedTimeSinceInSceneArray;

    // -------------------------------------
    public string[] ArrayOf_Keyboard_Rebinding_EffectivePaths;

    // -------------------------------------

    public bool 
        ShippingBinRepaired,
        ShippingBinRepairAllowed;

    /// <summary>
    /// Holds requirement counters for several building upgrades and the beach bridge, three per
    /// target (Req1 to Req3), all starting at 0. The shipping bin has only two, and the bath house
    /// and storage shed sets are declared separately below.
    /// </summary>
    public int
        ShippingBinRepaired_Req1 = 0,
        ShippingBinRepaired_Req2 = 0,
        BeachBridge_Req1 = 0,
        UpgradePlayerHouseToTier2_Req1 = 0,
        UpgradePlayerHouseToTier3_Req1 = 0,
        UpgradeBarnToTier2_Req1 = 0,
        UpgradeChickenCoopToTier2_Req1 = 0,
        UpgradeGreenhouseToTier2_Req1 = 0,

        BeachBridge_Req2 = 0,
        UpgradePlayerHouseToTier2_Req2 = 0,
        UpgradePlayerHouseToTier3_Req2 = 0,
        UpgradeBarnToTier2_Req2 = 0,
        UpgradeChickenCoopToTier2_Req2 = 0,
        UpgradeGreenhouseToTier2_Req2 = 0,

        BeachBridge_Req3 = 0,
        UpgradePlayerHouseToTier2_Req3 = 0,
        UpgradePlayerHouseToTier3_Req3 = 0,
        UpgradeBarnToTier2_Req3 = 0,
        UpgradeChickenCoopToTier2_Req3 = 0,
        UpgradeGreenhouseToTier2_Req3 = 0;

    /// <summary>
    /// The unlock flag starts false and is independent of the three UpgradeBathHouse requirement
    /// counters that follow it.
    /// </summary>
    public bool 
        BathHouseIsUnlocked = false;

    public int
        UpgradeBathHouse_Req1 = 0,
        UpgradeBathHouse_Req2 = 0,
        UpgradeBathHouse_Req3 = 0;

    public bool
        BathHouseMiniModelUnlocked = false;

    /// <summary>
    /// The storage shed upgrade has its own three requirement counters, starting at 0.
    /// PlayerStorageShedTierLevel, declared further down, starts at 1.
    /// </summary>
    public int
        UpgradeStorageShedToTier2_Req1 = 0,
        UpgradeStorageShedToTier2_Req2 = 0,
        UpgradeStorageShedToTier2_Req3 = 0;

    /// <summary>
    /// Both bool arrays have no initializer, so on a newly constructed instance they are null
    /// rather than empty. ListOfMailInPlayerMailBox, by contrast, starts as an empty list. The
    /// array lengths are not fixed here and must come from whatever creates the arrays.
    /// </summary>
    public bool[]
        ArrayOfHiddenTreasure_HasBeenDiscovered;

    public bool[]
        ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered;

    /// <summary>
    /// A separate flag from the festival items array above. This class neither checks that array
    /// nor creates it when this flag changes.
    /// </summary>
    public bool hasCreated_ChickenFestivalHiddenItems = false;

    /// <summary>
    /// Tutorial quest counters with no initializer, so every one starts at 0.
    /// </summary>
    public int
        GrowingTutorialQuestLine_PlantFiber,
        GrowingTutorialQuestLine_Seeds,
        GrowingTutorialQuestLine_AlreadyVegetablesShipped,
        GrowingTutorialQuestLine_VegetablesShipped;

    public int
        ProcessingTutorialQuestLine_Stone,
        ProcessingTutorialQuestLine_Log,
        ProcessingTutorialQuestLine_FishingBait;

    /// <summary>
    /// Each completed_Cutscene_ flag is a standalone bool that starts false. The number suffixes
    /// skip values (for example Winter_0, 1, 10, 11), so they are labels rather than a continuous
    /// range.
    /// </summary>
    public bool completed_Cutscene_PenelopeCamelliaFight1 = false;
    public bool completed_Cutscene_RufusRogerTaruFight1 = false;
    public bool completed_Cutscene_ChickenCoop = false;
    public bool completed_Cutscene_HaroldCamelliaFight1 = false;
    public bool completed_Cutscene_TsuyoshiOrderingForHarold = false;
    public bool completed_Cutscene_PenelopeCamelliaFight2 = false;
    public bool completed_Cutscene_PenelopeCamellia1 = false;
    public bool completed_Cutscene_RogerSellingSlimeToTsuyoshi = false;
    public bool completed_Cutscene_RufusCamelliaPenelope1 = false;
    public bool completed_Cutscene_TaruLookingForPenelope0 = false;
    public bool completed_Cutscene_TaruLookingForPenelope1 = false;
    public bool completed_Cutscene_TaruLookingForPenelope2 = false;
    public bool completed_Cutscene_TaruLookingForPenelope_BackUpstairs = false;
    public bool completed_Cutscene_TaruLookingForPenelope4 = false;
    public bool completed_Cutscene_TaruLookingForPenelope5 = false;
    public bool completed_Cutscene_PenelopeTaruMeet1 = false;
    public bool completed_Cutscene_RoseStanley1 = false;
    public bool completed_Cutscene_RufusStanley1 = false;
    public bool completed_Cutscene_RoseRoger1 = false;
    public bool completed_Cutscene_TaruHarold1 = false;
    public bool completed_Cutscene_RufusRoseRoger1 = false;
    public bool completed_Cutscene_Rufus_2 = false;
    public bool completed_BrokeTheSpiderWeb = false;
    public bool completed_ReachedLevel10OfTheOldMines = false;
    public bool completed_DefeatedSpiderBoss = false;
    public bool completed_Cutscene_BriannaLost2 = false;
    public bool completed_Cutscene_BriannaLost3 = false;
    public bool completed_Cutscene_BriannaLost4 = false;
    public bool completed_Cutscene_BriannaLost5 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest2 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest3 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest4 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest5 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest6 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest7 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest8 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest9 = false;
    public bool completed_Cutscene_BananasGemstoneFruitQuest10 = false;
    public bool completed_Cutscene_OrangeGemstoneFruitQuest1 = false;
    public bool completed_Cutscene_OrangeGemstoneFruitQuest2 = false;
    public bool completed_Cutscene_OrangeGemstoneFruitQuest3 = false;
    public bool completed_Cutscene_NaomiStory1 = false;
    public bool completed_Cutscene_NaomiStory2 = false;
    public bool completed_Cutscene_NaomiStory3 = false;
    public bool completed_Cutscene_NaomiStory4 = false;
    public bool completed_Cutscene_Roger_0 = false;
    public bool completed_Cutscene_Roger_1 = false;
    public bool completed_Cutscene_Roger_2 = false;
    public bool completed_Cutscene_Roger_3 = false;
    public bool completed_Cutscene_Roger_4 = false;
    public bool completed_Cutscene_Winter_0 = false;
    public bool completed_Cutscene_Winter_1 = false;
    public bool completed_Cutscene_Winter_10 = false;
    public bool completed_Cutscene_Winter_11 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest0 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest0B = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest1 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest2 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest3 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest4 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest5 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest6 = false;
    public bool completed_Cutscene_AppleGemstoneFruitQuest7 = false;
    public bool completed_Cutscene_BriannaPracticeKissing = false;

    /// <summary>
    /// One boss-door flag per gemstone name, all false. The same names reappear in the
    /// GemstonePlaced block further down, but in a different order, so the two blocks line up only
    /// by name.
    /// </summary>
    public bool 
        BananasGemstoneBossDoorRefUnlocked = false,
        AppleGemstoneBossDoorRefUnlocked = false,
        OrangeGemstoneBossDoorRefUnlocked = false,
        PearGemstoneBossDoorRefUnlocked = false,
        StrawberryGemstoneBossDoorRefUnlocked = false,
        PineappleGemstoneBossDoorRefUnlocked = false,
        BlueberryGemstoneBossDoorRefUnlocked = false,
        PeachGemstoneBossDoorRefUnlocked = false,
        BlackberryGemstoneBossDoorRefUnlocked = false,
        CherryGemstoneBossDoorRefUnlocked = false,
        LemonGemstoneBossDoorRefUnlocked = false,
        GrapeGemstoneBossDoorRefUnlocked = false,
        FigGemstoneBossDoorRefUnlocked = false,
        GoldenStrawGemstoneBossDoorRefUnlocked = false;

    /// <summary>
    /// Boss defeat flags, each independent and false by default. They are not linked to the
    /// DeepestLevelReached counters below.
    /// </summary>
    public bool completed_DefeatedLavaCrabBoss = false;
    public bool completed_DefeatedSlimeBoss = false;
    public bool completed_DefeatedSquidBoss = false;
    public bool completed_DefeatedOctopusBoss = false;
    public bool completed_DefeatedOgreBoss = false;

    public bool completed_ReachedLevel10OfTheLavaArea = false;
    public bool completed_ReachedLevel10OfTheSlimeArea = false;
    public bool completed_ReachedLevel10OfTheBeachCaves = false;
    public bool completed_ReachedLevel10OfTheFrozenCaves = false;

    /// <summary>
    /// Unlike most counters here, these start at 1, not 0, so a new instance already reports level
    /// 1 for every area.
    /// </summary>
    public int
        DeepestLevelReached_SpiderCaves = 1,
        DeepestLevelReached_BeachCaves = 1,
        DeepestLevelReached_SlimeArea = 1,
        DeepestLevelReached_LavaArea = 1,
        DeepestLevelReached_FrozenCaves = 1,
        DeepestLevelReached_ForestCaves = 1;

    public bool completed_Cutscene_StrawberryGemstoneFruitQuest1 = false;
    public bool completed_Cutscene_StrawberryGemstoneFruitQuest2 = false;
    public bool completed_Cutscene_StrawberryGemstoneFruitQuest3 = false;

    /// <summary>
    /// GumaWontLetYouUseShippingBin shares a declaration with two quest flags but has no connection
    /// to them. All three start false.
    /// </summary>
    public bool 
        GumaWontLetYouUseShippingBin = false,
        completed_Cutscene_StrawberryGemstoneFruitQuest4 = false,
        completed_Cutscene_StrawberryGemstoneFruitQuest6 = false;

    public bool 
        completed_Cutscene_PearGemstoneFruitQuest1 = false;

    /// <summary>
    /// Starts at 0 on a new instance. It is an int rather than a bool, so it can hold a tier number
    /// and not just a yes or no.
    /// </summary>
    public int
        tierOfCucumberGiven = 0;

    public bool
        completed_Cutscene_PearGemstoneFruitQuest2 = false,
        completed_Cutscene_PearGemstoneFruitQuest3 = false;

    /// <summary>
    /// lettucePoints starts at 0 and is a plain int with no upper limit set here.
    /// </summary>
    public int
        lettucePoints = 0;

    public bool 
        completed_Cutscene_PearGemstoneFruitQuest4 = false;

    /// <summary>
    /// In_Cutscene_ClearingEntranceToSlimeCaves2 is a separate flag from its completed_
    /// counterpart. A save can hold either one, both or neither as true.
    /// </summary>
    public bool 
        completed_Cutscene_PineappleGemstoneFruitQuest1 = false,
        completed_Cutscene_PineappleGemstoneFruitQuest2 = false,
        completed_Cutscene_ClearingEntranceToSlimeCaves1 = false,
        completed_Cutscene_ClearingEntranceToSlimeCaves2 = false,
        In_Cutscene_ClearingEntranceToSlimeCaves2 = false;

    public bool 
        completed_Cutscene_LemonGemstoneFruitQuest1 = false;

    public bool 
        completed_Cutscene_LemonGemstoneFruitQuest2 = false;

    /// <summary>
    /// Starts false and is independent of the gemstone quest flags around it.
    /// </summary>
    public bool
        DisplayGeishaSpiritPortrait = false;
    public bool 
        completed_Cutscene_CherryGemstoneFruitQuest1 = false,
        completed_Cutscene_CherryGemstoneFruitQuest2 = false;

    /// <summary>
    /// A long mixed declaration: cherry, blackberry, tractor lift, grape, peach and blueberry quest
    /// flags, plus In_Cutscene_TractorRepairingLift3, FigGemstoneIsActive and boughtFigGemstone.
    /// All of them start false.
    /// </summary>
    public bool 
        completed_Cutscene_CherryGemstoneFruitQuest4 = false,
        completed_Cutscene_CherryGemstoneFruitQuest5 = false,
        completed_Cutscene_CherryGemstoneFruitQuest6 = false,
        completed_Cutscene_CherryGemstoneFruitQuest7 = false,
        
        completed_Cutscene_BlackberryGemstoneFruitQuest1 = false,
        completed_Cutscene_BlackberryGemstoneFruitQuest2 = false,
        completed_Cutscene_BlackberryGemstoneFruitQuest3 = false,

        completed_Cutscene_TractorRepairingLift1 = false,
        completed_Cutscene_TractorRepairingLift2 = false,
        completed_Cutscene_TractorRepairingLift3 = false,
        In_Cutscene_TractorRepairingLift3 = false,

        completed_Cutscene_GrapeGemstoneFruitQuest1 = false,
        completed_Cutscene_GrapeGemstoneFruitQuest2 = false,
        completed_Cutscene_GrapeGemstoneFruitQuest3 = false,
        completed_Cutscene_GrapeGemstoneFruitQuest4 = false,
        completed_Cutscene_GrapeGemstoneFruitQuest5 = false,
        completed_Cutscene_GrapeGemstoneFruitQuest6 = false,

        completed_Cutscene_PeachGemstoneFruitQuest1 = false,
        completed_Cutscene_PeachGemstoneFruitQuest2 = false,
        completed_Cutscene_PeachGemstoneFruitQuest3 = false,
        completed_Cutscene_PeachGemstoneFruitQuest4 = false,
        completed_Cutscene_PeachGemstoneFruitQuest5 = false,
        completed_Cutscene_PeachGemstoneFruitQuest6 = false,

        completed_Cutscene_BlueberryGemstoneFruitQuest1 = false,
        completed_Cutscene_BlueberryGemstoneFruitQuest2 = false,
        completed_Cutscene_BlueberryGemstoneFruitQuest3 = false,
        completed_Cutscene_BlueberryGemstoneFruitQuest4 = false,
        completed_Cutscene_BlueberryGemstoneFruitQuest5 = false,
        completed_Cutscene_BlueberryGemstoneFruitQuest6 = false,
        FigGemstoneIsActive = false,
        boughtFigGemstone = false;

    /// <summary>
    /// These suffixes mix letters and digits (Z, A, then 0 to 6). Each is its own bool starting
    /// false.
    /// </summary>
    public bool 
        completed_Cutscene_GoldenStrawGemstoneFruitQuestZ = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuestA = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuest0 = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuest1 = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuest2 = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuest3 = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuest4 = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuest5 = false,
        completed_Cutscene_GoldenStrawGemstoneFruitQuest6 = false;

    /// <summary>
    /// Winter_20 to Winter_25 continue the Winter_ flags declared earlier and are separate fields
    /// starting false.
    /// </summary>
    public bool completed_Cutscene_Winter_20 = false;
    public bool completed_Cutscene_Winter_21 = false;
    public bool completed_Cutscene_Winter_22 = false;
    public bool completed_Cutscene_Winter_23 = false;
    public bool completed_Cutscene_Winter_24 = false;
    public bool completed_Cutscene_Winter_25 = false;
    public bool completed_Cutscene_AfterAuctionKerrin = false;

    /// <summary>
    /// The mentoring flags use suffixes in groups (1 to 4, 10 and 11, 20 and 21, 30 to 32). All
    /// start false.
    /// </summary>
    public bool completed_Cutscene_NaomiMentoring1 = false;
    public bool completed_Cutscene_NaomiMentoring2 = false;
    public bool completed_Cutscene_NaomiMentoring3 = false;
    public bool completed_Cutscene_NaomiMentoring4 = false;
    public bool completed_Cutscene_NaomiMentoring10 = false;
    public bool completed_Cutscene_NaomiMentoring11 = false;
    public bool completed_Cutscene_NaomiMentoring20 = false;
    public bool completed_Cutscene_NaomiMentoring21 = false;
    public bool completed_Cutscene_NaomiMentoring30 = false;
    public bool completed_Cutscene_NaomiMentoring31 = false;
    public bool completed_Cutscene_NaomiMentoring32 = false;

    /// <summary>
    /// Starts at 1 rather than 0, so a new instance already holds option 1 as the selected choice.
    /// </summary>
    public int HelpNaomi_7_DialogOptionSelected = 1;

    public bool completed_Cutscene_BathHouse1 = false;
    public bool completed_Cutscene_BathHouse2 = false;
    public bool completed_Cutscene_Argus1 = false;

    public bool completed_Cutscene_Stork1 = false;
    public bool completed_Cutscene_Marriage1 = false;
    public bool completed_Cutscene_WinterVisitsFarm1 = false;

    public bool completed_Cutscene_KappaEncounter1 = false;

    /// <summary>
    /// Three life-stage flags, each with its own day counter below. Nothing in this class makes the
    /// flags mutually exclusive or resets a counter when a flag changes.
    /// </summary>
    public bool
        YouHaveABaby = false,
        YouHaveAToddler = false,
        YouHaveAChild = false;

    public int
        DaysYouHaveHadABaby = 0;

    public int
        DaysYouHaveHadAToddler = 0;

    public int
        DaysYouHaveHadAChild = 0;

    /// <summary>
    /// Discovery flags, one per location name, all false on a new instance.
    /// </summary>
    public bool 
        discovered_WaterwheelCottage = false,
        discovered_JapaneseHome = false,
        discovered_AndresClinic = false,
        discovered_SierrasBakery = false,
        discovered_GeneralStore = false,
        discovered_GardeningShop = false,
        discovered_Greenhouse = false,
        discovered_Granary = false,
        
        discovered_Auction = false,
        discovered_Church = false,
        discovered_SimonsSaveur = false,
        discovered_BellTowerResidencies = false,
        discovered_Library = false,
        discovered_JapaneseRestaurant = false,
        discovered_FishMarket = false,
        discovered_Arcade = false,
        discovered_Racetrack = false,
        discovered_Hotel = false,
        discovered_Bar = false,
        discovered_Lodge = false,
        discovered_StargazersSummit = false,
        discovered_BathHouse = false,
        discovered_RogersCarpentery = false,
        discovered_WizardsWindmill = false,
        discovered_FishingShop = false,
        discovered_TheNereid = false,
        discovered_TheNereidNavRoom = false,
        discovered_KappaHome = false,
        discovered_WineShop = false,
        discovered_Mansion = false,
        
    
    discovered_BarnShop = false,
        discovered_SunflowerFarmHome = false,
        discovered_NaomisSecretHideout = false,
        discovered_SecretBonusArea = false,
        discovered_PlayerMailbox = false,
        discovered_OldMines = false,
        discovered_BeachCaves = false,
        discovered_SlimeArea = false,
        discovered_LavaCaves = false,
        discovered_FrozenCaves = false,
        discovered_PlayerHome = false,
        discovered_PlayerBarn = false,
        discovered_PlayerChickenCoop = false,
        discovered_PlayerGreenhouse = false,
        discovered_MountainHome = false,
        discovered_Treehouse = false,
        discovered_BeachVilla = false;



    /// <summary>
    /// Two unrelated flags in one declaration, both false by default.
    /// </summary>
    public bool
        watched82_UsingToolsPopup = false,

        OnThisPlaythroughPlayerDidIntro = false;

    // -------------------------------------

    public string[] dictionary_Name;
    /// <summary>
    /// dictionary_Name above and these three arrays have no initializer, so all four are null on a
    /// new instance. Nothing here keeps their lengths equal, so code that reads entry i across them
    /// must check that each array has at least i + 1 elements.
    /// </summary>
    public bool[] dictionary_Discovered;
    public int[] dictionary_Durability;
    public int[] dictionary_DurabilityMax;

    // -------------------------------------

    public bool
        // For Stanley/Naomi cutscenes, where they ask the player to photograph NPCs for them.
        StanleyTakingPhoto1Finished,
        NaomiTakingPhoto1Finished,
        NaomiTakingPhoto2Finished,
        NaomiTakingPhoto3Finished,
        NaomiTakingPhoto4Finished,
        NaomiTakingPhoto5Finished,
        NaomiTakingPhoto6Finished;

    // -------------------------------------
    public int
        ArcadeTicketsEarned = 0,
        REFINE10TIMES = 0;

    // -------------------------------------
    //Try every scrath card achievement things
    public bool[]
        TRYEVERYSCRATCHCARD;

    /// <summary>
    /// Like TRYEVERYSCRATCHCARD above, this bool array has no initializer and is null on a new
    /// instance until something assigns it.
    /// </summary>
    public bool[]
        CompletedPopupTutorialsBool;

    // -------------------------------------
    public int
        //How many enemies the player has defeated, total.
        numberOfEnemiesKilled = 0;

    // Song things
    public bool
        isDemo;

    /// <summary>
    /// Both song counters start at 0 and are independent. isDemo above is an unrelated flag that
    /// defaults to false.
    /// </summary>
    public int
        nextSongNumber = 0,
        nextEveningSongNumber = 0;

    // -------------------------------------
    public bool
        AppleGemstonePlaced = false,
        BananasGemstonePlaced = false,
        OrangeGemstonePlaced = false,
        StrawberryGemstonePlaced = false,
        PineappleGemstonePlaced = false,
        PearGemstonePlaced = false,
        LemonGemstonePlaced = false,
        CherryGemstonePlaced = false,
        GrapeGemstonePlaced = false,
        BlackberryGemstonePlaced = false,
        PeachGemstonePlaced = false,
        BlueberryGemstonePlaced = false,
        FigGemstonePlaced = false,
        GoldenStrawGemstonePlaced = false;

    /// <summary>
    /// An int without an initializer, so it starts at 0 while the two day-of-week strings start as
    /// "Not Set".
    /// </summary>
    public int
        dayOfTheWeek_Number;

    /// <summary>
    /// Flags for cutscenes that are in progress, separate from the matching
    /// completed_Cutscene_Roger_ and completed_Cutscene_Winter_ flags, and all false by default.
    /// </summary>
    public bool
        Cutscene_Roger_2_Active = false,
        Cutscene_Roger_3_Active = false,
        Cutscene_Roger_4_Active = false,
        Cutscene_Winter_0_Active = false;

    // ----------------------------

    public int
        totalShippingBinValue = 0;

    /// <summary>
    /// Item category counters with no initializer, so every one starts at 0. totalShippingBinValue
    /// above is a separate int, also starting at 0.
    /// </summary>
    public int
        LogItemCounter,
        OreItemCounter,
        UnCommonItemCounter,
        VeryUnCommonItemCounter,
        RareItemCounter,
        VeryRareItemCounter;

    // ----------------------------

    public bool
        YouChoseYourDancePartner = false;

    /// <summary>
    /// Twelve names start empty: the rejected partner, your own partner, and an A and B name for
    /// each of five couples. They are plain strings, and nothing here checks them for duplicates.
    /// </summary>
    public string
        RejectedPartner_BeachDance = "",
        YourBeachDancePartner_Name = "",
        DanceCouple1AName = "",
        DanceCouple1BName = "",
        DanceCouple2AName = "",
        DanceCouple2BName = "",
        DanceCouple3AName = "",
        DanceCouple3BName = "",
        DanceCouple4AName = "",
        DanceCouple4BName = "",
        DanceCouple5AName = "",
        DanceCouple5BName = "";

    // ----------------------------

    public bool
        CollectedStanleysLostPackage = false,
        RichardsLostPackageActiveState = false;

    // ----------------------------

    public List<string>
        ListOfMailInPlayerMailBox = new List<string>();

    // ----------------------------

    public bool
        SlimeWasAddedToSpecialFlowerSoil = false;

    /// <summary>
    /// Day and age counters that start at 0. Nothing in this class advances them.
    /// </summary>
    public int
        daysSinceDidBananasGemstonePlantGrowthCutscene = 0;

    public int
        PenelopesSpecialPlantDaysOld = 0;
    
    // ----------------------------

    public int
        PlayerHouseTierLevel = 1,
        PlayerBarnTierLevel = 1,
        PlayerChickenCoopTierLevel = 1,
        PlayerStorageShedTierLevel = 1,
        PlayerGreenhouseTierLevel = 1;

    /// <summary>
    /// These flags are separate from the tier level ints above. The tier levels start at 1, and
    /// these flags start false.
    /// </summary>
    public bool
        PlayerMouseMiniModelTier2_DisplayedForSaveLoad = false,
        PlayerMouseMiniModelTier3_DisplayedForSaveLoad = false,
        BeachBridgeIsRepaired = false,
        ArgusShipIsRepaired = false;


    // ----------------------------
    public bool
        SpringPlantingFestival_Complete = false,
        CherryBlossomFestival_Complete = false,
        ChickenFestival_Complete = false,
        FireworksCelebration_Complete = false,
        FishingFestival_Complete = false,
        BeachDance_Complete = false,
        CowFestival_Complete = false,
        CookingFestival_Complete = false,
        PumpkinFestival_Complete = false,
        RareLivestockAuction_Complete = false,
        RamenEatingCompetition_Complete = false,
        WinterFestival_Complete = false,
        NewYearsCelebration_Complete = false;
    /// <summary>
    /// A theme index starting at 0, kept between the Complete and Attended festival blocks.
    /// </summary>
    public int
        ThisYearsCookingFestivalTheme_IndexNumber = 0;
    /// <summary>
    /// The same thirteen festival names as the _Complete block above, in the same order. Attending
    /// and completing are stored independently, so either can be true without the other.
    /// </summary>
    public bool
        SpringPlantingFestival_Attended = false,
        CherryBlossomFestival_Attended = false,
        ChickenFestival_Attended = false,
        FireworksCelebration_Attended = false,
        FishingFestival_Attended = false,
        BeachDance_Attended = false,
        CowFestival_Attended = false,
        CookingFestival_Attended = false,
        PumpkinFestival_Attended = false,
        RareLivestockAuction_Attended = false,
        RamenEatingCompetition_Attended = false,
        WinterFestival_Attended = false,
        NewYearsCelebration_Attended = false;

    /// <summary>
    /// Covers the same thirteen festivals plus PlayerBirthday, for fourteen flags in all.
    /// InPlayerBirthdayScene below is a separate in-progress flag.
    /// </summary>
    public bool
        completed_Cutscene_SpringPlantingFestival = false,
        completed_Cutscene_CherryBlossomFestival = false,
        completed_Cutscene_ChickenFestival = false,
        completed_Cutscene_FireworksCelebration = false,
        completed_Cutscene_FishingFestival = false,
        completed_Cutscene_BeachDance = false,
        completed_Cutscene_CowFestival = false,
        completed_Cutscene_CookingFestival = false,
        completed_Cutscene_PumpkinFestival = false,
        completed_Cutscene_RareLivestockAuction = false,
        completed_Cutscene_RamenEatingCompetition = false,
        completed_Cutscene_WinterFestival = false,
        completed_Cutscene_NewYearsCelebration = false,
        completed_Cutscene_PlayerBirthday = false;


    public bool
        InPlayerBirthdayScene = false;
    /// <summary>
    /// StoredArcadeTickets is kept separate from ArcadeTicketsEarned declared earlier. Both start
    /// at 0.
    /// </summary>
    public int
        StoredArcadeTickets = 0;
    /// <summary>
    /// Starts at 100 rather than 0, so a new instance already holds 100 credits.
    /// </summary>
    public int
        ArcadeCredits = 100;
    public bool
        hasSentLetterFromRufusAboutChick1 = false,
        babyChickHasFollowedForTheFirstTime_GiveANamePopupComplete = false,
        completedFurniturePopupTutorial = false;
    /// <summary>
    /// Four separate redemption counters, numbered 0 to 3, all starting at 0.
    /// </summary>
    public int
        TicketCraneSpot0_PrizesRedeemed = 0,
        TicketCraneSpot1_PrizesRedeemed = 0,
        TicketCraneSpot2_PrizesRedeemed = 0,
        TicketCraneSpot3_PrizesRedeemed = 0;

    /// <summary>
    /// Achievement and lifetime counters, all starting at 0. Some overlap by name with other
    /// fields: RacesWon sits beside ForAchievement_NumberOfRacesWon, and NumberOfEnemiesDefeated is
    /// separate from numberOfEnemiesKilled. Nothing here keeps such pairs equal.
    /// </summary>
    public int
        ForAchievement_NumberOfAnimalsBredCount = 0,
        ForAchievement_NumberOfTimesBombedAnNPC = 0,
        ForAchievement_NumberOfRacesWon = 0,
        RacesWon = 0,
        DaysMungerWasFedInARow = 0,        
        NumberOfAuctionsSoldAt = 0,
        NumberOfAuctionsWon = 0,
        NumberOfEnemiesDefeated = 0,
        NumberOfItemsCrafted = 0,
        NumberOfFishCaught = 0,
        NumberOfTreasureChestsCaught = 0,
        NumberOfCardQuestsComplete = 0,
        NumberOfCardPacksOpened = 0;

    public int
        ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used = 0;

    /// <summary>
    /// One Played flag per arcade game. The Won flags below use the same nine game names in the
    /// same order, so each game has a played and a won flag.
    /// </summary>
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_CaveRescue = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Chopper = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_PickaxePower = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_SlotMachine = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Snowboard = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_HungryCows = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_TreasureCrane = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_LavaPusher = false;

    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_CaveRescue = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Snowboard = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball = false;
    public bool ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher = false;


    /// <summary>
    /// Four independent flags for bred calves and chicks of each sex, all false by default.
    /// </summary>
    public bool ForACHIEVEMENT_BredAMale_Calf = false;
    public bool ForACHIEVEMENT_BredAFemale_Calf = false;
    public bool ForACHIEVEMENT_BredAMale_Chick = false;
    public bool ForACHIEVEMENT_BredAFemale_Chick = false;

    public int
        ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped = 0,
        ForACHIEVEMENT_NumberOfCropsShipped = 0;

    /// <summary>
    /// Six date cutscene flags numbered 1 to 6, each independent and false by default.
    /// </summary>
    public bool
        completed_Cutscene_Date1 = false,
        completed_Cutscene_Date2 = false,
        completed_Cutscene_Date3 = false,
        completed_Cutscene_Date4 = false,
        completed_Cutscene_Date5 = false,
        completed_Cutscene_Date6 = false;

    public bool
        GiantLogOnFarm_HasBeenDestroyed = false;

    /// <summary>
    /// Starts at 350. It is kept separately from GiantLogOnFarm_HasBeenDestroyed, and nothing here
    /// sets that flag when the HP reaches 0.
    /// </summary>
    public int
        GiantLogOnFarm_HP = 350;

    /// <summary>
    /// Independent birthday buff flags, all false. Nothing in this class limits how many can be
    /// true at once.
    /// </summary>
    public bool
        BirthdayBuff_WalkingSpeed = false,
        BirthdayBuff_HPRegen = false,
        BirthdayBuff_EnergyRegen = false,
        BirthdayBuff_AnimalHappinessBoost = false,
        BirthdayBuff_FishingLuck = false,
        BirthdayBuff_BetterMailRummaging = false,
        BirthdayBuff_FasterSkillups = false,
        BirthdayBuff_MoreHeartsFromGifts = false,
        BirthdayBuff_MoreRainyWeather = false,
        BirthdayBuff_ChanceOfMoreVegetableYield = false,
        BirthdayBuff_ChanceOfMoreFruitYield = false,
        BirthdayBuff_ReducedRefiningTime = false,
        BirthdayBuff_FasterToolTpGain = false,
        BirthdayBuff_ChanceOfFasterVegetablePlantGrowth = false,
        BirthdayBuff_ChanceOfFasterTreeGrowth = false,
        BirthdayBuff_FasterPetSkillups = false,
        BirthdayBuff_IncreasedCritChance = false,
        BirthdayBuff_HigherBedBouncing = false,
        BirthdayBuff_ReducedEnemyHP = false,
        BirthdayBuff_ReducedEnemyDamage = false,
        BirthdayBuff_ReducedBossHP = false;
    /// <summary>
    /// A free-text name that starts empty. It is not tied to any of the BirthdayBuff_ flags above.
    /// </summary>
    public string CurrentBirthdayBuffName = "";

    public bool
        hasResetZonesForMissingSceneDataBug1 = false;

    public bool
        WateredYourDogToday = false;
    public bool
        FedYourDogToday = false;
    public int
        lifeTimeMungerChatingCounter = 0;
    /// <summary>
    /// A float rather than an int, so it can hold fractional distances, unlike the int chat counter
    /// above it.
    /// </summary>
    public float
        lifeTimeMungerWithBallDistance = 0;
    public int
        mungerTricks = 0;
    public int
        TimesMungerFetchedToday = 0;
    public bool
        HasSentThrowingBallLetter = false;
    /// <summary>
    /// Also a float, starting at 0, while mungerTricks above is an int count.
    /// </summary>
    public float
        MungerTrickSkillLevel = 0;

    public bool
        isFarmTourBeenGiven = false;
    public int
        TimesWaterCupReciviedToday = 0;

    /// <summary>
    /// Two ints starting at 0. This class does nothing monthly with them; resetting them is left to
    /// whatever code writes them.
    /// </summary>
    public int
        TimesLeftAutionInTheLastMonth = 0,
        MonthlyDeathCounter = 0;

    public bool
        LearnedBackFlipTrick = false,
        LearnedKickingTheBallTrick = false,
        LearnedRollTrick = false;

    /// <summary>
    /// Has no initializer, so it starts at 0 on a new instance.
    /// </summary>
    public int
        amountOfSkillLevelUpBuffsReadyToSpend;


    /// <summary>
    /// One current level per skill, all starting at 0. Each name here has a matching _Available
    /// flag and _Max value in the next two blocks, listed in the same order.
    /// </summary>
    public int
        playerSkill_Mounds = 0,
        playerSkill_TwinWorms = 0,
        playerSkill_RareBait = 0,
        playerSkill_AxeEndurance = 0,
        playerSkill_DoubleDropsLogging = 0,
        playerSkill_SecretDropsLogging = 0,
        playerSkill_PickaxeEndurance = 0,
        playerSkill_DoubleDropsMining = 0,
        playerSkill_SecretDropsMining = 0,
        playerSkill_OreBomber = 0,
        playerSkill_ExplosionRadius = 0,
        playerSkill_ItemBomber = 0,
        playerSkill_KickingEndurance = 0,
        playerSkill_RootingBehavior = 0,
        playerSkill_AnotherMound = 0,
        playerSkill_KickFaster = 0,
        playerSkill_DoubleKick = 0,
        playerSkill_SpecialDropsLogging = 0,
        playerSkill_UncoverHiddenItem = 0,
        playerSkill_HealthyRock = 0,
        playerSkill_SpecialDropsMining = 0,
        playerSkill_ExpOnKill = 0,
        playerSkill_CriticalHits = 0,
        playerSkill_CombatHardened = 0,
        playerSkill_Encouragement = 0,
        playerSkill_ConsolationPrize = 0,
        playerSkill_SecondWind = 0,
        playerSkill_CharmingPersonality = 0,
        playerSkill_Thoughtful = 0,
        playerSkill_PrizedCustomer = 0,
        playerSkill_TasteTheDirt = 0,
        playerSkill_LongerBenefits = 0,
        playerSkill_RefinedTaste = 0,
        playerSkill_SkilledTilling = 0,
        playerSkill_SeedExtraction = 0,
        playerSkill_DeepRoots = 0,
        playerSkill_SeedConservation = 0,
        playerSkill_Gardener = 0,
        playerSkill_GreaterYield = 0,
        playerSkill_RecoveredMaterials = 0,
        playerSkill_Logistics = 0,
        playerSkill_Industry = 0;

    /// <summary>
    /// Availability flags with no initializer, so every skill starts as not available.
    /// </summary>
    public bool
        playerSkill_Mounds_Available,
        playerSkill_TwinWorms_Available,
        playerSkill_RareBait_Available,
        playerSkill_AxeEndurance_Available,
        playerSkill_DoubleDropsLogging_Available,
        playerSkill_SecretDropsLogging_Available,
        playerSkill_PickaxeEndurance_Available,
        playerSkill_DoubleDropsMining_Available,
        playerSkill_SecretDropsMining_Available,
        playerSkill_OreBomber_Available,
        playerSkill_ExplosionRadius_Available,
        playerSkill_ItemBomber_Available,
        playerSkill_KickingEndurance_Available,
        playerSkill_RootingBehavior_Available,
        playerSkill_AnotherMound_Available,
        playerSkill_KickFaster_Available,
        playerSkill_DoubleKick_Available,
        playerSkill_SpecialDropsLogging_Available,
        playerSkill_UncoverHiddenItem_Available,
        playerSkill_HealthyRock_Available,
        playerSkill_SpecialDropsMining_Available,
        playerSkill_ExpOnKill_Available,
        playerSkill_CriticalHits_Available,
        playerSkill_CombatHardened_Available,
        playerSkill_Encouragement_Available,
        playerSkill_ConsolationPrize_Available,
        playerSkill_SecondWind_Available,
        playerSkill_CharmingPersonality_Available,
        playerSkill_Thoughtful_Available,
        playerSkill_PrizedCustomer_Available,
        playerSkill_TasteTheDirt_Available,
        playerSkill_LongerBenefits_Available,
        playerSkill_RefinedTaste_Available,
        playerSkill_SkilledTilling_Available,
        playerSkill_SeedExtraction_Available,
        playerSkill_DeepRoots_Available,
        playerSkill_SeedConservation_Available,
        playerSkill_Gardener_Available,
        playerSkill_GreaterYield_Available,
        playerSkill_RecoveredMaterials_Available,
        playerSkill_Logistics_Available,
        playerSkill_Industry_Available;

    /// <summary>
    /// Every skill maximum starts at 5, while the levels above start at 0. Nothing in this class
    /// stops a level from being set above its maximum.
    /// </summary>
    public int
        playerSkill_Mounds_Max = 5,
        playerSkill_TwinWorms_Max = 5,
        playerSkill_RareBait_Max = 5,
        playerSkill_AxeEndurance_Max = 5,
        playerSkill_DoubleDropsLogging_Max = 5,
        playerSkill_SecretDropsLogging_Max = 5,
        playerSkill_PickaxeEndurance_Max = 5,
        playerSkill_DoubleDropsMining_Max = 5,
        playerSkill_SecretDropsMining_Max = 5,
        playerSkill_OreBomber_Max = 5,
        playerSkill_ExplosionRadius_Max = 5,
        playerSkill_ItemBomber_Max = 5,
        playerSkill_KickingEndurance_Max = 5,
        playerSkill_RootingBehavior_Max = 5,
        playerSkill_AnotherMound_Max = 5,
        playerSkill_KickFaster_Max = 5,
        playerSkill_DoubleKick_Max = 5,
        playerSkill_SpecialDropsLogging_Max = 5,
        playerSkill_UncoverHiddenItem_Max = 5,
        playerSkill_HealthyRock_Max = 5,
        playerSkill_SpecialDropsMining_Max = 5,
        playerSkill_ExpOnKill_Max = 5,
        playerSkill_CriticalHits_Max = 5,
        playerSkill_CombatHardened_Max = 5,
        playerSkill_Encouragement_Max = 5,
        playerSkill_ConsolationPrize_Max = 5,
        playerSkill_SecondWind_Max = 5,
        playerSkill_CharmingPersonality_Max = 5,
        playerSkill_Thoughtful_Max = 5,
        playerSkill_PrizedCustomer_Max = 5,
        playerSkill_TasteTheDirt_Max = 5,
        playerSkill_LongerBenefits_Max = 5,
        playerSkill_RefinedTaste_Max = 5,
        playerSkill_SkilledTilling_Max = 5,
        playerSkill_SeedExtraction_Max = 5,
        playerSkill_DeepRoots_Max = 5,
        playerSkill_SeedConservation_Max = 5,
        playerSkill_Gardener_Max = 5,
        playerSkill_GreaterYield_Max = 5,
        playerSkill_RecoveredMaterials_Max = 5,
        playerSkill_Logistics_Max = 5,
        playerSkill_Industry_Max = 5;
    
    /// <summary>
    /// playerLevel and playerExp start at 0, and playerExpToLevelUp starts at 50. The ten tool and
    /// activity skills, mining through gardening, each get a Tick, an Exp and a Level field, all
    /// starting at 0.
    /// </summary>
    public int
        playerLevel,
        playerExp,

        playerExpToLevelUp = 50,
        miningSkillTick = 0,
        loggingSkillTick = 0,
        tillingSkillTick = 0,
        wateringCanSkillTick = 0,
        scytheSkillTick = 0,
        fishingSkillTick = 0,
        brushSkillTick = 0,
        combatSkillTick = 0,
        bombSkillTick = 0,
        gardeningSkillTick = 0,

        miningSkillExp = 0,
        loggingSkillExp = 0,
        tillingSkillExp = 0,
        wateringCanSkillExp = 0,
        scytheSkillExp = 0,
        fishingSkillExp = 0,
        brushSkillExp = 0,
        combatSkillExp = 0,
        bombSkillExp = 0,
        gardeningSkillExp = 0,

        miningSkillLevel = 0,
        loggingSkillLevel = 0,
        tillingSkillLevel = 0,
        wateringCanSkillLevel = 0,
        scytheSkillLevel = 0,
        fishingSkillLevel = 0,
        brushSkillLevel = 0,
        combatSkillLevel = 0,
        bombSkillLevel = 0,
        gardeningSkillLevel = 0;

    public bool
        Gave_HaveABabyGift = false;

    /// <summary>
    /// Four independent ownership flags, all false on a new instance.
    /// </summary>
    public bool
        LandForSale1_Owned = false,
        HouseForSale1_Owned = false,
        HouseForSale2_Owned = false,
        HouseForSale3_Owned = false;

    /// <summary>
    /// One unlock flag per craftable entry, all false, so a new instance starts with every listed
    /// recipe locked. currentCraftingTabOpen, declared earlier, is a separate int starting at 0.
    /// </summary>
    public bool
        Furnace_CraftingMenu_Unlocked = false,
        Tumbler_CraftingMenu_Unlocked = false,
        Crystallizer_CraftingMenu_Unlocked = false,
        Forge_CraftingMenu_Unlocked = false,
        StormSpike_CraftingMenu_Unlocked = false,
        MinersTreat_CraftingMenu_Unlocked = false,
        MinersBurger_CraftingMenu_Unlocked = false,
        MinersPie_CraftingMenu_Unlocked = false,
        Saw_CraftingMenu_Unlocked = false,
        Sander_CraftingMenu_Unlocked = false,
        Grinder_CraftingMenu_Unlocked = false,
        BeeColony_CraftingMenu_Unlocked = false,
        AgingBarrel_CraftingMenu_Unlocked = false,
        MushroomBag_CraftingMenu_Unlocked = false,
        AshTreeSapling_CraftingMenu_Unlocked = false,
        SpruceTreeSapling_CraftingMenu_Unlocked = false,
        BirchTreeSapling_CraftingMenu_Unlocked = false,
        PineTreeSapling_CraftingMenu_Unlocked = false,
        ElmTreeSapling_CraftingMenu_Unlocked = false,
        FirTreeSapling_CraftingMenu_Unlocked = false,
        MapleTreeSapling_CraftingMenu_Unlocked = false,
        WillowTreeSapling_CraftingMenu_Unlocked = false,
        KikiNut_CraftingMenu_Unlocked = false,
        PaeNut_CraftingMenu_Unlocked = false,
        PiraNut_CraftingMenu_Unlocked = false,
        PutaNut_CraftingMenu_Unlocked = false,
        MiptaNut_CraftingMenu_Unlocked = false,
        EhoNut_CraftingMenu_Unlocked = false,
        GubuNut_CraftingMenu_Unlocked = false,
        DuduNut_CraftingMenu_Unlocked = false,
        TappingBucket_CraftingMenu_Unlocked = false,
        Fence_CraftingMenu_Unlocked = false,
        FenceGate_CraftingMenu_Unlocked = false,
        CompostBin_CraftingMenu_Unlocked = false,
        WormComposter_CraftingMenu_Unlocked = false,
        RecyclingBin_CraftingMenu_Unlocked = false,
        Kiln_CraftingMenu_Unlocked = false,
        BagOfSand_CraftingMenu_Unlocked = false,
        BagOfClay_CraftingMenu_Unlocked = false,
        BagOfSilt_CraftingMenu_Unlocked = false,
        Sprinkler_CraftingMenu_Unlocked = false,
        MythrilSprinkler_CraftingMenu_Unlocked = false,
        RainbowSprinkler_CraftingMenu_Unlocked = false,
        SeedExtractor_CraftingMenu_Unlocked = false,
        WildRootSeeds_CraftingMenu_Unlocked = false,
        RootedSeeds_CraftingMenu_Unlocked = false,
        LeafySeeds_CraftingMenu_Unlocked = false,
        PlumpSeeds_CraftingMenu_Unlocked = false,
        FibrousSeeds_CraftingMenu_Unlocked = false,
        CarrotSeeds_CraftingMenu_Unlocked = false,
        LettuceSeeds_CraftingMenu_Unlocked = false,
        TomatoSeeds_CraftingMenu_Unlocked = false,
        BeanSeeds_CraftingMenu_Unlocked = false,
        RiceSeeds_CraftingMenu_Unlocked = false,
        WheatSeeds_CraftingMenu_Unlocked = false,
        BarleySeeds_CraftingMenu_Unlocked = false,
        RyeSeeds_CraftingMenu_Unlocked = false,
        OatsSeeds_CraftingMenu_Unlocked = false,
        MilletSeeds_CraftingMenu_Unlocked = false,
        SewingWheel_CraftingMenu_Unlocked = false,
        DairyDensifier_CraftingMenu_Unlocked = false,
        Incubator_CraftingMenu_Unlocked = false,
        ButterChurn_CraftingMenu_Unlocked = false,
        Mayonizer_CraftingMenu_Unlocked = false,
        YogurtMaker_CraftingMenu_Unlocked = false,
        HoneyCentrifuge_CraftingMenu_Unlocked = false,
        PetTreat_CraftingMenu_Unlocked = false,
        TastyPetTreat_CraftingMenu_Unlocked = false,
        DeliciousPetTreat_CraftingMenu_Unlocked = false,
        GourmetPetTreat_CraftingMenu_Unlocked = false,
        Compactor_CraftingMenu_Unlocked = false,
        FishTrap_CraftingMenu_Unlocked = false,
        BasicFishingBait_CraftingMenu_Unlocked = false,
        GoodFishingBait_CraftingMenu_Unlocked = false,
        SuperiorFishingBait_CraftingMenu_Unlocked = false,
        Canner_CraftingMenu_Unlocked = false,
        Juicer_CraftingMenu_Unlocked = false,
        IcecreamMaker_CraftingMenu_Unlocked = false,
        Mixer_CraftingMenu_Unlocked = false,
        OilExtractor_CraftingMenu_Unlocked = false,
        Dehydrator_CraftingMenu_Unlocked = false,
        Distiller_CraftingMenu_Unlocked = false,
        MaleScarecrow_CraftingMenu_Unlocked = false,
        FemaleScarecrow_CraftingMenu_Unlocked = false,
        SpookyScarecrow_CraftingMenu_Unlocked = false,
        VintageMaleScarecrow_CraftingMenu_Unlocked = false,
        VintageFemaleScarecrow_CraftingMenu_Unlocked = false,
        MelonScarecrow_CraftingMenu_Unlocked = false,
        GourmetProcessor_CraftingMenu_Unlocked = false,
        TinyBomb_CraftingMenu_Unlocked = false,
        Bomb_CraftingMenu_Unlocked = false,
        FastBomb_CraftingMenu_Unlocked = false,
        MagicBomb_CraftingMenu_Unlocked = false,
        Fireworks_CraftingMenu_Unlocked = false,
        MagneticBomb_CraftingMenu_Unlocked = false,
        Dynamite_CraftingMenu_Unlocked = false,
        IceBomb_CraftingMenu_Unlocked = false,
        StarBomb_CraftingMenu_Unlocked = false,
        SoilBomb_CraftingMenu_Unlocked = false,
        CakeBomb_CraftingMenu_Unlocked = false,
        EggBomb_CraftingMenu_Unlocked = false,
        EnchantedBomb_CraftingMenu_Unlocked = false,
        StickyBomb_CraftingMenu_Unlocked = false,
        CherryBomb_CraftingMenu_Unlocked = false,
        ToxicBomb_CraftingMenu_Unlocked = false,
        PlasticExplosive_CraftingMenu_Unlocked = false,
        MagneticDynamite_CraftingMenu_Unlocked = false,
        OfftuneBomb_CraftingMenu_Unlocked = false,
        SpookyBomb_CraftingMenu_Unlocked = false,
        TimeBomb_CraftingMenu_Unlocked = false,
        MenacingBomb_CraftingMenu_Unlocked = false,
        GoldenBomb_CraftingMenu_Unlocked = false,
        NuclearBomb_CraftingMenu_Unlocked = false,
        Chest_CraftingMenu_Unlocked = false,
        UndergroundLadder_CraftingMenu_Unlocked = false;

    public bool
        learnedQuickAccessCalendar = false;

    /// <summary>
    /// Starts at 0, unlike the building tier levels, which start at 1. The two kinds of level count
    /// from different bases.
    /// </summary>
    public int
        backPackLevel = 0;

    /// <summary>
    /// timeTickCounterLength shares this declaration with MoneyFromRufus1_SavedResponse but belongs
    /// with timeTickCounter declared near the clock fields. It starts at 60, while that counter
    /// starts at 0.
    /// </summary>
    public int
        MoneyFromRufus1_SavedResponse = 0,

        timeTickCounterLength = 60;

    /// <summary>
    /// Two independent flags, both false, with no connection to each other in this class.
    /// </summary>
    public bool
        CanTrigger_GrowAndHarvestVegetables = false,
        completed_Cutscene_AderlyGrowsYourCropsWithMagic = false;

    /// <summary>
    /// A per-scene plant count that starts at 0. It is stored like every other field, so it keeps
    /// whatever value was last written before saving.
    /// </summary>
    public int
        numberOfPlantsInCurrentScene_ForAderlyCutscene = 0;

}
