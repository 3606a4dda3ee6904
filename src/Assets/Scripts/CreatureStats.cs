using Pathfinding;
using UnityEngine;
using Dreamteck.Splines;
using System.Collections.Generic;
using System.Linq;
using System;
using Torvatra.WelroRex;
using UnityEngine.Profiling;

public partial class CreatureStats : MonoBehaviour
{
    public Transform MungerMouthPoint;

    private List<string> ListOf_PetSpecialAttackAbility_Name = new List<string>();
    private List<string> ListOf_PetSpecialAttackAbility_Name_Chicken = new List<string>();
    private List<string> ListOf_PetSpecialAttackAbility_Name_Cow = new List<string>();
    public string BuffAbility_Name;
    public string DebuffAbility_Name_Enemy;
    public int skill_SlashSkill;
    public int skill_HealSkill;
    public string PetSpecialAttackAbility_Name;
    int skillSkillLevelToUnlockBuffAbility;
    List<string> ListOf_BuffAbility_Name = new List<string>();
    int powerSkillLevelToUnlockBuffAbility_Enemy;
    List<string> ListOf_BuffAbility_Name_Enemy = new List<string>();
    int powerSkillLevelToUnlockPetSpecialAttackAbility;
    int skillSkillLevelToUnlockPetSpecialAttackAbility;
    string ReturnNameOfRandomPetSpecialAttackAbility()
    {
        if (CreatureType.Equals(CreatureTypes.Chick) ||
            CreatureType.Equals(CreatureTypes.Chicken) ||
            CreatureType.Equals(CreatureTypes.Rooster))
        {
            return ListOf_PetSpecialAttackAbility_Name_Chicken[UnityEngine.Random.Range(0, ListOf_PetSpecialAttackAbility_Name_Chicken.Count)];
        }
        else if (CreatureType.Equals(CreatureTypes.Bull) ||
            CreatureType.Equals(CreatureTypes.Cow) ||
            CreatureType.Equals(CreatureTypes.Calf))
        {
            return ListOf_PetSpecialAttackAbility_Name_Cow[UnityEngine.Random.Range(0, ListOf_PetSpecialAttackAbility_Name_Cow.Count)];
        }
        else
        {
            return ListOf_PetSpecialAttackAbility_Name[UnityEngine.Random.Range(0, ListOf_PetSpecialAttackAbility_Name.Count)];
        }
    }
    void CallPetSpecialAttackAbility()
    {
        if (PetSpecialAttackAbility_Name.Equals("Healing Aura"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability!") ,true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0, 0), Quaternion.identity);
        }
        else if (PetSpecialAttackAbility_Name.Equals("Shock Wave"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability!"), true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            inv.AOE_Damage_ToEnemies(transform.position, 25, 6, "");
        }
        else if (PetSpecialAttackAbility_Name.Equals("Tornado"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("directed their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability to the") +" " + inv.TRRef.T((enemyTarget).name) + inv.TRRef.T("!"), true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0, 0), Quaternion.identity);

            Vector3 petMungWorldPosition = transform.position;
            Vector3 enemyTargetChosenPosition = enemyTarget.transform.position;
            Vector3 movementDirection = new Vector3(enemyTargetChosenPosition.x - petMungWorldPosition.x, 0, enemyTargetChosenPosition.z - petMungWorldPosition.z);
            Vector3 movementDirectionNormalized = movementDirection.normalized;
            g.GetComponent<RandomMover>().moveDirection = movementDirectionNormalized;
        }
        else if (PetSpecialAttackAbility_Name.Equals("Lightning Strike"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            inv.AOE_Damage_ToEnemies(enemyTarget.transform.position, 35, 2.0f, "");
            inv.referenceAudioScript.PlaySFX("Thunder", default, 0.5f);
        }
        else if (PetSpecialAttackAbility_Name.Equals("Item Assist"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability! Quick! Grab the Item!"), true, 300);
            
            float offsetValue = 3f;
            inv.SpawnItemDanglingFromRoof(transform.position + new Vector3(UnityEngine.Random.Range(-offsetValue, offsetValue), 0, UnityEngine.Random.Range(-offsetValue, offsetValue)));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Web Attack"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0.9f, -0.05f), Quaternion.identity);
            g.transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 180, 0);

            Vector3 petMungWorldPosition = transform.position;
            Vector3 enemyTargetChosenPosition = enemyTarget.transform.position;
            Vector3 movementDirection = Vector3.Normalize(new Vector3(enemyTargetChosenPosition.x - petMungWorldPosition.x, 0, enemyTargetChosenPosition.z - petMungWorldPosition.z));
            g.GetComponent<SlingshotProjectile>().direction = movementDirection;
        }
        
        else if (PetSpecialAttackAbility_Name.Equals("Toxic Strike"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            inv.AOE_Damage_ToEnemies(transform.position, 25, 4.0f, "Poisoned");
        }
        else if (PetSpecialAttackAbility_Name.Equals("Inky Strike"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            inv.AOE_Damage_ToEnemies(transform.position, 25, 4.0f, "Blinded");
        }
        else if (PetSpecialAttackAbility_Name.Equals("Rocket Claw"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            inv.referenceAudioScript.PlaySFX("LavaCrabBoss_ShootRocketClaw", transform.position, 0.5f);
            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 1.799f, -0.01f), Quaternion.identity);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.up;

            inv.StartCoroutine(inv.RocketClawReturn_IEnumerator(3.5f, enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.25f, 0.25f), 10f, UnityEngine.Random.Range(-3f, 3f))));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Walking Slime Bomb"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);
            inv.StartCoroutine(inv.PetAbility_WalkingSlimeBomb_IEnumerator(transform.position, this.creatureAnimationRef.rotateTo, enemyTarget.transform.position));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Slime Rocket"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            inv.referenceAudioScript.PlaySFX("SlimeBoss_RoosterSpitsBigSlimeBall", transform.position, 0.5f);
            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 1.799f, -0.01f), Quaternion.identity);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.up;

            inv.StartCoroutine(inv.SlimeRocketReturn_IEnumerator(3f, enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.05f, 0.05f), 10f, UnityEngine.Random.Range(-0.05f, 0.05f))));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Fat Chicken"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            inv.referenceAudioScript.PlaySFX("Stork Drop Bag", default(Vector3), 0.5f);

            Vector3 spawnPosition = enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.05f, 0.05f), 12f, UnityEngine.Random.Range(-0.05f, 0.05f));
            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), spawnPosition, Quaternion.identity);
            g.transform.rotation = Quaternion.Euler(0, 0, 0);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.down;
            sp.projectileSpeed = 9f;
        }
        else if (PetSpecialAttackAbility_Name.Equals("Fire Wall"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            Vector3 petMungWorldPosition = transform.parent.transform.position;
            Vector3 enemyTargetChosenPosition = enemyTarget.transform.position;
            Vector3 movementDirection = new Vector3(enemyTargetChosenPosition.x - petMungWorldPosition.x, 0, enemyTargetChosenPosition.z - petMungWorldPosition.z);
            Vector3 movementDirectionNormalized = movementDirection.normalized;

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.LookRotation(movementDirectionNormalized));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Fat Cow"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            inv.referenceAudioScript.PlaySFX("Stork Drop Bag", default(Vector3), 0.5f);

            Vector3 spawnPosition = enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.05f, 0.05f), 12f, UnityEngine.Random.Range(-0.05f, 0.05f));
            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), spawnPosition, Quaternion.identity);
            g.transform.rotation = Quaternion.Euler(0, 0, 0);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.down;
            sp.projectileSpeed = 9f;
        }
        else if (PetSpecialAttackAbility_Name.Equals("Charging Slime Cow"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            inv.StartCoroutine(inv.PetAbility_ChargingSlimeCow_IEnumerator(transform.position, this.creatureAnimationRef.rotateTo, enemyTarget.transform.position));
        }
        else
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
        }
    }
    

    [Header("Pattern Genetics")]
    public int bodyPatternType;
    public int cowType;
    public int textureOffsetX;
    public int textureOffsetY;
    public float genetics_head_patternColorR;
    public float genetics_head_patternColorG;
    public float genetics_head_patternColorB;
    public float genetics_body_patternColorR;
    public float genetics_body_patternColorG;
    public float genetics_body_patternColorB;
    [Header("Color Genetics")]
    public float geneticBodyColorR;
    public float geneticBodyColorG;
    public float geneticBodyColorB;
    [Header("Baby Genetics")]
    public int baby_bodyPatternType;
    public int baby_textureOffsetX;
    public int baby_textureOffsetY;
    public int baby_cowType;
    public float baby_genetics_head_patternColorR;
    public float baby_genetics_head_patternColorG;
    public float baby_genetics_head_patternColorB;
    public float baby_genetics_body_patternColorR;
    public float baby_genetics_body_patternColorG;
    public float baby_genetics_body_patternColorB;
    public float baby_geneticBodyColorR;
    public float baby_geneticBodyColorG;
    public float baby_geneticBodyColorB;
    public float baby_geneticHorseManeColorR;
    public float baby_geneticHorseManeColorG;
    public float baby_geneticHorseManeColorB;
    public float baby_geneticHorseMouthColorR;
    public float baby_geneticHorseMouthColorG;
    public float baby_geneticHorseMouthColorB;

    [Header("Chicken Genetics")]
    public float chickenBeakColorR;
    public float chickenBeakColorG;
    public float chickenBeakColorB;
    public float chickenHeadColorR;
    public float chickenHeadColorG;
    public float chickenHeadColorB;
    public float chickenBodyColorR;
    public float chickenBodyColorG;
    public float chickenBodyColorB;
    public float chickenFeetColorR;
    public float chickenFeetColorG;
    public float chickenFeetColorB;
    public int chickenBeakType;
    public int chickenHeadType;
    public int chickenBodyType;
    public int chickenFeetType;

    [Header("Horse Genetics")]
    public float horseManeColorR;
    public float horseManeColorG;
    public float horseManeColorB;
    public float horseMouthColorR;
    public float horseMouthColorG;
    public float horseMouthColorB;

    public bool setSpritesBool;

    public bool followingNPC;
    public string nameOfNPCToFollow;

    [Header("Targets")]
    public GameObject matingTarget;
    public GameObject enemyTarget;
    public GameObject interactionTarget;
    public GameObject wanderingTarget;
    public GameObject adjustInteractionTarget;
    public GameObject playerReference;
    public GameObject petsReference;
    public GameObject creaturesInSceneReference;
    public GameObject npcReference;

    private float miningDistance;
    private float combatDistance;
    private int combatDelayCounter;
    private int timeBetweenAttacks;
    private int timeBetweenAttacks_WithEnergy;
    private int timeBetweenAttacks_NoEnergy;
    public float endReachedDistance;
    [Header("Stats")]
    public CreatureTypes CreatureType;
    public string creatureName;
    public int age;
    public string gender;
    public int hp;
    public int hp_max;
    public int energy;
    public int energy_max;
    public int hunger;
    public int hunger_max;
    public int happiness;
    public int happiness_max;
    public int exp;
    public int expToLevel;
    public bool tamed;
    public bool fullyGrown;
    public bool playerOwnsPet;
    public int pickaxeSkillLevel;
    public int axeSkillLevel;


    public int interactionTargetType;
    private bool isCriticalHit;


    public int level;
    public int attack;
    public int defense;
    public int skillTreePoints;
    public int combatSkill;
    public int miningSkill;
    public int diggingSkill;
    public int foragingSkill;
    public int miningExp;
    public int miningExpToNextLevel;
    public float movementSpeed;
    public float movementSpeedBonus;
    public float size;

    [Header("Breeding Settings")]
    public bool inHeat;
    private int inHeatCounter;
    public string nutUsed;

    [Header("Aggro Settings")]
    public bool aggroed;
    public bool aggroLinks;
    public bool aggressive;
    public bool followingPlayer;
    private int bondSkillLevelToMount;
    public float aggroLinkRange;
    public float aggroRange;
    public int timeToLoseAggro;

    [Header("Combat Settings")]
    public bool tamedFightsBack;
    public bool inBattleRange;
    public bool isActive;
    private int criticalHitMultiplier;

    [Header("Recovery Settings")]
    public bool regen;
    public bool regenEnergy;
    public int regenDelay;
    public int regenEnergyDelay;
    public int loseEnergyDelay;
    public int feedDelay;

    [Header("Mining Settings")]
    public bool canMine;
    private int timeBetweenMining;
    public float distanceToITarget;
    public bool inInteractionRange;

    [Header("Genetic Settings")]
    public bool headButt;

    [Header("Delay Counters")]
    public int loseAggroCounter;
    public int regenCounter;
    public int regenEnergyCounter;
    public int loseEnergyCounter;
    public int interactionDelayCounter;
    public int attackDelayCounter;
    public int feedCounter;
    public int headbuttCounter;
    public int miningDelayCounter;

    [Header("References")]
    public Inventory inv;

    [Header("Other")]
    public bool facingRight;
    public float interpolation;
    public Vector3 lastPosition;
    public bool HasBeenMoved;
    public bool PetWasFollowingWhenSaved;
    public GameObject referencePetGUISmall;
    public GameObject referencePetGUILarge;
    public GameObject referencePetGUISkillTree;
    public GameObject referencePetGUINamePet;
    public bool wasPetToday;
    public bool doFollow;
    public int brushedCounter;
    public bool canBuy;
    public int canBuyCost;
    public int brushedAmountToday;
    public int milkedToday;
    public int eggsLayedToday;
    public int fedToday;

    public List<SkillTreeData> skillTreeArray;

    public int skill_LayEggs;
    public int skill_MoreEggs;
    public int skill_DropFeather;
    public int skill_MilkingLevel;
    public int skill_NumberOfTimesMilkable;
    public int skill_NumberOfTimesCanLayEgg;
    public int skill_Mating;
    public int skill_Lumberjack;
    public int skill_Miner;
    public int skill_Gourmand;
    public int skill_BombProof;
    public int skill_GlowInTheDark;
    public int skill_TreasureHunter;
    public int skill_EquipmentSlot;

    public int skill_RacingRecovery;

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

    int powerSkillTickToExpUp;
    int speedSkillTickToExpUp;
    int skillSkillTickToExpUp;
    int bondSkillTickToExpUp;
    int racingRankSkillTickToExpUp;

    
    public string favoriteFood1;
    public string favoriteFood2;
    public string dislikedFood1;
    public string dislikedFood2;

    public bool favoriteFood1Discovered;
    public bool favoriteFood2Discovered;
    public bool dislikedFood1Discovered;
    public bool dislikedFood2Discovered;
    public int daily_favoriteFoodEaten;
    public int daily_dislikedFoodEaten;
    public Sprite spriteGUIPortrait;

    public SplineFollower SplineFollowerRef;
    public float percentageOfRaceComplete;
    public bool reachedFinishLine;

    public int minutesToUpdate;
    public int totalAgeInHours;
    public int totalAgeInDays;
    public bool setBirthDate;
    public int dateOfBirthMinute;
    public int dateOfBirthHour;
    public int dateOfBirthDay;
    public int daysAged;
    public int timesTrainedToday;
    public bool generateRandomColors;
    public bool generateRandomComb;

    public int totalFoodCategory1Fed;
    public int totalFoodCategory2Fed;
    public int totalFoodCategory3Fed;
    public int totalFoodCategory4Fed;
    public int totalFoodCategory5Fed;
    public int totalFoodCategory6Fed;

    public AudioClip[] creatureSoundsArray;

    [Header("Pregnancy")]
    public bool isPregnant;
    public int daysPregnant;
    public int lengthOfPregnancy;

    EnemyHitEffect enemyHitEffectReference;
    float skillupYOffset;


    public bool isSick;
    private float isSickMaxHPMultiplier = 0.25f;
    private float isSickMaxEnergyMultiplier = 0.75f;

    public creatureAnimation creatureAnimationRef;
    public AIDestinationSetter AIDestinationSetterRef;
    CreatureSpriteConstruction CreatureSpriteConstructionRef;

    AIPath AIPathRef;

    public int auctionValue;

    public Texture2D GeneratedCustomCrumbs_Texture;

    public Color SampledFoodColorForCrumb;
    public Color SampledFoodColorForCrumb2;
    public Color SampledFoodColorForCrumb3;
    private bool MeshTrackerSetup;
    public bool dontShowPopups;

    public int tp;
    public int tp_max;
    [Header("Status Effects")]
    public GameObject referenceToPetGUISmall_StatusEffects;
    public int updateStatusEffectsCounter;

    public bool status_poisoned;
    public int status_poisonedCounter;
    public int status_poisonedCounterLength;

    public bool status_slowed;
    public int status_slowedCounter;
    public int status_slowedCounterLength;

    public bool status_weakness;
    public int status_weaknessCounter;
    public int status_weaknessCounterLength;

    public bool status_regen;
    public int status_regenCounter;
    public int status_regenCounterLength;

    public bool status_seekinglove;
    public int status_seekingloveCounter;
    public int status_seekingloveCounterLength;

    public bool status_blinded;
    public int status_blindedCounter;
    public int status_blindedCounterLength;

    public bool status_haste;
    public int status_hasteCounter;
    public int status_hasteCounterLength;

    public bool status_zzz;
    public int status_zzzCounter;
    public int status_zzzCounterLength;

    public bool status_silenced;
    public int status_silencedCounter;
    public int status_silencedCounterLength;

    public bool status_stoneskin;
    public int status_stoneskinCounter;
    public int status_stoneskinCounterLength;

    public bool status_expbonus;
    public int status_expbonusCounter;
    public int status_expbonusCounterLength;

    public bool status_magicShield;
    public int status_magicShieldCounter;
    public int status_magicShieldCounterLength;

    public bool status_burning;
    public int status_burningCounter;
    public int status_burningCounterLength;

    public bool status_attackbonus;
    public int status_attackbonusCounter;
    public int status_attackbonusCounterLength;

    public bool status_prickly;
    public int status_pricklyCounter;
    public int status_pricklyCounterLength;

    public bool status_hungry;
    public int status_hungryCounter;
    public int status_hungryCounterLength;

    public bool status_tiny;
    public int status_tinyCounter;
    public int status_tinyCounterLength;

    public bool status_glitched;
    public int status_glitchedCounter;
    public int status_glitchedCounterLength;

    public bool status_confused;
    public int status_confusedCounter;
    public int status_confusedCounterLength;

    public bool status_petrified;
    public int status_petrifiedCounter;
    public int status_petrifiedCounterLength;

    public bool status_Shield;
    public int status_ShieldCounter;
    public int status_ShieldCounterLength;
    public bool status_pregnant;
    public int status_pregnantCounter;
    public int status_pregnantCounterLength;

    public bool status_chilled;
    public int status_chilledCounter;
    public int status_chilledCounterLength;
    public bool status_sick;
    public int status_sickCounter;
    public int status_sickCounterLength;
    public bool status_blaze;
    public int status_blazeCounter;
    public int status_blazeCounterLength;
    public bool status_dodge;
    public int status_dodgeCounter;
    public int status_dodgeCounterLength;
    public bool status_stun;
    public int status_stunCounter;
    public int status_stunCounterLength;
    public bool status_berserk;
    public int status_berserkCounter;
    public int status_berserkCounterLength;
    public bool status_enlarge;
    public int status_enlargeCounter;
    public int status_enlargeCounterLength;
    public bool status_taunt;
    public int status_tauntCounter;
    public int status_tauntCounterLength;
    public bool status_amplify;
    public int status_amplifyCounter;
    public int status_amplifyCounterLength;
    public bool farFromPlayer_SoSprint;
    int enemyTargetCounter;

    public int tempHitAmt;
    public bool tempHitCriticalHit;
    public int chanceToCriticalHitPercent;
    float baseMovementSpeed;
    public bool isPlayerIsInsideTheBalloon;
    public bool PetIsTaggedToRefollowAfterSaveOrLoading;
    bool givenOptionToName;

    private void OnEnable()
    {
        InputUtility.Creatures.Add(this);
    }

    private void OnDisable()
    {
        InputUtility.Creatures.Remove(this);
    }
}
