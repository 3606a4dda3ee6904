/*
 * Serializable record for one saved scene object. One flat set of fields, grouped by the section
 * comments, is shared by the player, NPCs, items, plants, trees, machines, gates, repairable
 * materials and pets. A record can nest further records through ListOf3DChildren, forming a tree.
 * It carries its held items as a list of SavedItemData. Fields left unset keep their initializers,
 * and several of those are non-zero: colour channels start at 1, pet hunger at 3 of 3, happiness
 * at 75 of 100, and level and attack at 1.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SavedObjectData
{
    //BASE DATA - Not Player, Not NPC
    public int spawnType;

    public Vector3 position;
    public Quaternion rotation;
    //X,Y,Z
    
    //Parent data ------------------------------------------------------------------
    
    public List<SavedObjectData> ListOf3DChildren;
    public int typeOfChild;
    
    //Player ---------------------------------------------------------------------

    //Dating
    public int numberOfDatingCutscenesComplete;
    public bool didDatingCutsceneToday;
    //This is set if a cutscene is pending. It will trigger the specified dating cutscene.
    //If this is not set, it will do the normal daily cutscene
    public bool pendingCutscene_Date1; 
    public bool pendingCutscene_Date2;
    public bool pendingCutscene_Date3;
    public bool pendingCutscene_Date4;
    public bool pendingCutscene_Date5;
    public bool pendingCutscene_Date6;

    /// <summary>
    /// These arrays have no initializer, so they are null on a fresh record, and their lengths come
    /// only from whatever fills them.
    /// </summary>
    public bool[] regularConversationsRead;
    public bool[] dialogsReadBool;

    public float heartLevel;
    public int regularConversationsDoneToday;
    public int giftsGivenToday;
    public int timesTalkedToToday;
    public bool playerHasMet;
    public int npcDialogIndex;

    /// <summary>
    /// Recipes, birthday, favourite gifts, home and relationship each pair a stored value with its
    /// own unlocked flag. The value is kept even while its flag is false.
    /// </summary>
    public bool recipe1Unlocked;
    public bool recipe2Unlocked;
    public bool recipe3Unlocked;
    public bool recipe4Unlocked;
    public string name = "Name Not Set.";
    public string recipe1Name = "";
    public string recipe2Name = "";
    public string recipe3Name = "";
    public string recipe4Name = "";
    public int birthdaySeason;
    public int birthdayDay = 1;
    public bool birthdayUnlockedOnCalendar;
    public string favoriteGift1Name = "";
    public string favoriteGift2Name = "";
    public bool favoriteGift1Unlocked;
    public bool favoriteGift2Unlocked;
    public string homeLocation = "";
    public bool homeLocationUnlocked;
    public string relationshipStatus = "";
    public bool relationshipStatusUnlocked;
    public string profession = "Not Set";

    //Outfit -----------------------------------------------
    public string genderString = "Male";
    public bool isSnailForm;
    public bool wearingShirt;
    public bool wearingPantsShoes;
    /// <summary>
    /// Each outfit part is an int index, and its colour is the matching R, G and B floats below,
    /// which default to 1.
    /// </summary>
    public int faceType;
    public int hatType;
    public int hairType;
    public int eyeType;
    public int eyebrowsType;
    public int mouthType;
    public int headType;
    public int bodyType;
    public int bodySkinType;
    public int bodyShirtType;
    public int pantsType;
    public int shoesType;
    public float skinColorR = 1;
    public float skinColorG = 1;
    public float skinColorB = 1;
    public float hatColorR = 1;
    public float hatColorG = 1;
    public float hatColorB = 1;
    public float hairColorR = 1;
    public float hairColorG = 1;
    public float hairColorB = 1;
    public float eyeColorR = 1;
    public float eyeColorG = 1;
    public float eyeColorB = 1;
    public float eyebrowsColorR = 1;
    public float eyebrowsColorG = 1;
    public float eyebrowsColorB = 1;
    public float mouthColorR = 1;
    public float mouthColorG = 1;
    public float mouthColorB = 1;
    public float bodyColorR = 1;
    public float bodyColorG = 1;
    public float bodyColorB = 1;
    public float bodyShirtColorR = 1;
    public float bodyShirtColorG = 1;
    public float bodyShirtColorB = 1;
    public float pantsColorR = 1;
    public float pantsColorG = 1;
    public float pantsColorB = 1;
    public float shoesColorR = 1;
    public float shoesColorG = 1;
    public float shoesColorB = 1;
    public bool wearingHat;
    /// <summary>
    /// A temporary hairstyle or skin colour is kept alongside the saved defaults. Those saved
    /// default colour floats have no initializer and start at 0, unlike the live colour channels,
    /// which start at 1.
    /// </summary>
    public bool YouHaveTemporaryHairstyle;
    public int savedDefaultHairstyleNumber;
    public float savedDefaultHairColor_hairColorR;
    public float savedDefaultHairColor_hairColorG;
    public float savedDefaultHairColor_hairColorB;
    public bool YouHaveTemporarySkinColor;
    public float savedDefaultSkinColor_skinColorR;
    public float savedDefaultSkinColor_skinColorG;
    public float savedDefaultSkinColor_skinColorB;

    //-------------------------

    //Items
    public int stackAmt = 1;

    public int durabilityAmt;
    public int durabilityAmtMax;

    public int durabilityAmt2;
    public int durabilityAmtMax2;

    public bool hasAlreadyTriedToAutoPickup;

    //----

    //BaseCharacterPrefab Data    
    public int hp;
    public int hpMax;
    public int daysOld;

    //Item ID.cs (Vegetable Data) for inherit purpose.
    public int cantProduceVegetablesAnymore;
    public int numberOfVegetablesAttached;
    public int BonusAmtOfVegetablesFromStartingSoilConditions;
    public bool harvestingDestroysPlant;

    //Tree ID.cs
    public int totalDamageTaken;
    public bool isTapped;
    public int tappedAge;
    public int numberOfFruitRipe;
    public int treeGrowthStage;
    public bool isTree;
    public bool isBush;
    public bool isFruitTree;
    public bool isBerryBush;
    public bool isStormSpike;

    //Fish Trap ID.cs
    public bool isFishTrap;
    public bool FishTrapFull;

    //SmelterID.cs
    public bool processingItem;
    /// <summary>
    /// The four input slots of the smelter, each stored as an int.
    /// </summary>
    public int item1Occupied;
    public int item2Occupied;
    public int item3Occupied;
    public int item4Occupied;
    public int fuelLevel;
    public int processingMaterialCounter;

    //BigGateID.cs
    public bool gateOpen;

    //MaterialID.cs
    public bool permanent;
    public bool flipped;
    public bool repaired;

    //RepairMaterialID.cs
    public int requiredRepairMaterial1AmtMax;
    public int requiredRepairMaterial1Amt;
    public string requiredRepairMaterial1Name = "";
    public int requiredRepairMaterial2AmtMax;
    public int requiredRepairMaterial2Amt;
    public string requiredRepairMaterial2Name = "";
    public int requiredRepairMaterial3AmtMax;
    public int requiredRepairMaterial3Amt;
    public string requiredRepairMaterial3Name = "";

    //Pet Data

    //Stats
    public string creatureName = "";
    public CreatureStats.CreatureTypes CreatureType;

    public string gender = "Female";

    public int age;
    public int exp;
    public bool tamed;

    //Pet Battle
    public int hp_max = 4;
    public int energy = 50;
    public int energy_max = 50;

    /// <summary>
    /// Bond, power, speed and skill each pair an int value with a float progress field.
    /// </summary>
    public int bond;
    public float bondProgress;

    //New Racing Based Stats
    public int power;
    public float powerProgress;
    public int speed;
    public float speedProgress;
    public int skill;
    public float skillProgress;

    //Hunger System
    public int hunger = 3;
    public int hunger_max = 3;

    //Happiness System
    public int happiness = 75;
    public int happiness_max = 100;

    //Racing
    public bool PetWasFollowingWhenSaved;

    //Leveling
    public int expToLevel = 100;

    //Now the skill tick is based on the entire race, not per rank
    public int powerSkillTick;
    public int speedSkillTick;
    public int skillSkillTick;
    public int bondSkillTick;
    public int racingRankSkillTick;

    public int powerSkillExp;
    public int speedSkillExp;
    public int skillSkillExp;
    public int bondSkillExp;
    public int racingRankSkillExp;

    public int powerSkillLevel;
    public int speedSkillLevel;
    public int skillSkillLevel;
    public int bondSkillLevel;
    public int racingRankSkillLevel;

    //Food
    public bool favoriteFood1Discovered;
    public bool favoriteFood2Discovered;
    public bool dislikedFood1Discovered;
    public bool dislikedFood2Discovered;

    public string favoriteFood1 = "";
    public string favoriteFood2 = "";
    public string dislikedFood1 = "";
    public string dislikedFood2 = "";

    public int daily_favoriteFoodEaten;
    public int daily_dislikedFoodEaten;

    //battle
    public int level = 1;
    public int attack = 1;
    public int defense;
    public int skillTreePoints;

    //skill tree
    float gColor;
    float bColor;
    float rColor = 255;

    /// <summary>
    /// Null on a new record, since it has no initializer.
    /// </summary>
    public List<SkillTreeData> skillTreeArray;

    //ID.cs
    public int skill_LayEggs;
    public int skill_MoreEggs;
    public int skill_DropFeather;
    public int skill_MilkingLevel;
    public int skill_Lumberjack;
    public int skill_Miner;
    public int skill_Gourmand;
    public int skill_BombProof;
    public int skill_GlowInTheDark;
    public int skill_TreasureHunter;
    public int skill_EquipmentSlot;
    public int skill_RacingRecovery;
    public int skill_SlashSkill;
    public int skill_HealSkill;
    /// <summary>
    /// The number of times milkable, the number of times it can lay an egg, and skill_Mating start
    /// at 1. The other skill ints start at 0, and the ability names start empty.
    /// </summary>
    public int skill_NumberOfTimesMilkable = 1;
    public int skill_NumberOfTimesCanLayEgg = 1;
    public string BuffAbility_Name = "";
    public string DebuffAbility_Name_Enemy = "";
    public string PetSpecialAttackAbility_Name = "";
    public int skill_Mating = 1;

    //AgeData.cs
    public int totalAgeInHours;
    public int totalAgeInDays;
    public int totalAgeInHoursNotWatered;
    public int totalAgeInDaysNotWatered;

    /// <summary>
    /// The birth date keeps only minute, hour and day, with setBirthDate as its own flag beside
    /// them.
    /// </summary>
    public bool setBirthDate;
    public int dateOfBirthMinute;
    public int dateOfBirthHour;
    public int dateOfBirthDay;


    public int daysAged;
    public int timesTrainedToday;
    public int brushedAmountToday;
    public int milkedToday;
    public int eggsLayedToday;
    public int fedToday;

    public bool canBuy;
    /// <summary>
    /// Starts at 500 while canBuy starts false.
    /// </summary>
    public int canBuyCost = 500; //use as constant

    //Control Idle System
    public bool playerOwnsPet = true;

    //Breeding
    public bool inHeat;
    public bool isPregnant;
    public int daysPregnant;
    public string nutUsed = "";
    /// <summary>
    /// Pregnancy length starts at 3, with daysPregnant starting at 0.
    /// </summary>
    public int lengthOfPregnancy = 3;

    //Appearance
    public int bodyPatternType;
    public float genetics_head_patternColorR = 1;
    public float genetics_head_patternColorG = 1;
    public float genetics_head_patternColorB = 1;
    public float genetics_body_patternColorR = 1;
    public float genetics_body_patternColorG = 1;
    public float genetics_body_patternColorB = 1;
    public int cowType;
    public float geneticBodyColorR = 1;
    public float geneticBodyColorG = 1;
    public float geneticBodyColorB = 1;
    public int textureOffsetX;
    public int textureOffsetY;

    //Baby
    public int baby_bodyPatternType;
    public float baby_genetics_head_patternColorR = 1;
    public float baby_genetics_head_patternColorG = 1;
    public float baby_genetics_head_patternColorB = 1;
    public float baby_genetics_body_patternColorR = 1;
    public float baby_genetics_body_patternColorG = 1;
    public float baby_genetics_body_patternColorB = 1;
    public int baby_textureOffsetX;
    public int baby_textureOffsetY;
    public int baby_cowType;
    public float baby_geneticBodyColorR = 1;
    public float baby_geneticBodyColorG = 1;
    public float baby_geneticBodyColorB = 1;
    public float baby_geneticHorseManeColorR = 1;
    public float baby_geneticHorseManeColorG = 1;
    public float baby_geneticHorseManeColorB = 1;
    public float baby_geneticHorseMouthColorR = 1;
    public float baby_geneticHorseMouthColorG = 1;
    public float baby_geneticHorseMouthColorB = 1;

    //Chicken Color
    public int chickenBeakType;
    public float chickenBeakColorR = 1;
    public float chickenBeakColorG = 1;
    public float chickenBeakColorB = 1;
    public int chickenHeadType;
    public float chickenHeadColorR = 1;
    public float chickenHeadColorG = 1;
    public float chickenHeadColorB = 1;
    public int chickenBodyType;
    public float chickenBodyColorR = 1;
    public float chickenBodyColorG = 1;
    public float chickenBodyColorB = 1;
    public int chickenFeetType;
    public float chickenFeetColorR = 1;
    public float chickenFeetColorG = 1;
    public float chickenFeetColorB = 1;

    //Horse Color / breed genetic
    public float horseManeColorR = 1;
    public float horseManeColorG = 1;
    public float horseManeColorB = 1;
    public float horseMouthColorR = 1;
    public float horseMouthColorG = 1;
    public float horseMouthColorB = 1;

    //Health
    public bool isSick;

    //Preferences
    public int totalFoodCategory1Fed;
    public int totalFoodCategory2Fed;
    public int totalFoodCategory3Fed;
    public int totalFoodCategory4Fed;
    public int totalFoodCategory5Fed;
    public int totalFoodCategory6Fed;

    //Path Following System
    public bool followingPlayer;
    public bool followingNPC;
    public string nameOfNPCToFollow = "";
    public bool PetIsTaggedToRefollowAfterSaveOrLoading;

    //Item
    public List<SavedItemData> items;

    public float SpecialItemValueModifier = 1;

    public string vegetableName = "";

    //food env stuff

    public string itemName1 = "";
    public string itemName2 = "";
    public string itemName3 = "";
    public string itemName4 = "";

    //Processing Material Max Days (* 3 for hours cooking time)
    public int maxFuelLevel = 99;
    public int processingMaterialCounterLengthInHours = 1;

    public string spawnItemName = "";

    //Item ID.cs
    public string infoText = "Needs alot of work...";
    public string usingText = "Click to Use!";

    //TVID.cs
    public int fuelAmt;
    public int tvTurnedOn;
    public int currentTelevisionChannel;
    public bool turnedOn;
}
