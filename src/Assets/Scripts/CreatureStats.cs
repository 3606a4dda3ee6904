/*
 * Holds the state of one creature component: genetics, targets, stats, skill-tree levels, daily
 * care counters, age and pregnancy values, and a flag-plus-counter pair for each status effect.
 * Two methods drive the pet special attack: one picks an ability name at random from a list chosen
 * by creature type, and the other reads PetSpecialAttackAbility_Name and plays that ability. Each
 * ability branch posts a popup through inv, spawns a prefab loaded through Spawn.Load from a path
 * ending in the ability name, and may then add area damage, a projectile heading or a coroutine
 * run on inv. OnEnable and OnDisable keep the component registered in InputUtility.Creatures while
 * it is enabled.
 */
using Pathfinding;
using UnityEngine;
using Dreamteck.Splines;
using System.Collections.Generic;
using System.Linq;
using System;
using Torvatra.WelroRex;

public partial class CreatureStats : MonoBehaviour
{
    public Transform MungerMouthPoint;

    public int skill_SlashSkill;
    public int skill_HealSkill;
    /// <summary>
    /// Picks one name uniformly from the list that matches CreatureType. Chick, Chicken and Rooster
    /// use the chicken list, Bull, Cow and Calf use the cow list, and every other type uses the
    /// general list. The integer Random.Range excludes its upper bound, so for a list of 4 the
    /// index is 0 to 3. An empty list gives Range(0, 0) = 0, and indexing that throws. The method
    /// only returns the name and does not store it anywhere.
    /// </summary>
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
    /// <summary>
    /// Plays the ability named in PetSpecialAttackAbility_Name, matched by exact, case-sensitive
    /// string comparison. A null name throws at the first Equals call. A name that matches no
    /// branch falls through to the final else. Every branch starts by posting a translated popup
    /// built from creatureName and the ability name. All branches except Healing Aura, Shock Wave
    /// and Item Assist read enemyTarget, so it must be set before this call. Each spawned prefab is
    /// looked up by the ability name, so the name must match an effect under
    /// Effects/Pets/EnemyAbility.
    /// </summary>
    void CallPetSpecialAttackAbility()
    {
        if (PetSpecialAttackAbility_Name.Equals("Healing Aura"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability!") ,true, 300);

            // Spawned at this creature's own position, and this branch does nothing after
            // spawning.
            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0, 0), Quaternion.identity);
        }
        else if (PetSpecialAttackAbility_Name.Equals("Shock Wave"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability!"), true, 300);

            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            // The area damage is centred on the creature itself, so this branch does not touch
            // enemyTarget. The last argument is a status name in the Toxic Strike and Inky Strike
            // branches and is empty here.
            inv.AOE_Damage_ToEnemies(transform.position, 25, 6, "");
        }
        else if (PetSpecialAttackAbility_Name.Equals("Tornado"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("directed their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability to the") +" " + inv.TRRef.T((enemyTarget).name) + inv.TRRef.T("!"), true, 300);

            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0, 0), Quaternion.identity);

            Vector3 petMungWorldPosition = transform.position;
            Vector3 enemyTargetChosenPosition = enemyTarget.transform.position;
            // The heading ignores height: Y is zeroed before normalizing, so the tornado travels
            // flat. Example: pet at (0, 0, 0) and target at (3, 5, 4) give (3, 0, 4), which
            // normalizes to (0.6, 0, 0.8). If the target is straight above or below, the flat
            // vector is zero, and normalized returns the zero vector.
            Vector3 movementDirection = new Vector3(enemyTargetChosenPosition.x - petMungWorldPosition.x, 0, enemyTargetChosenPosition.z - petMungWorldPosition.z);
            Vector3 movementDirectionNormalized = movementDirection.normalized;
            // The prefab must carry a TransformController.RandomMover, or GetComponent returns
            // null and this assignment throws.
            g.GetComponent<TransformController.RandomMover>().moveDirection = movementDirectionNormalized;
        }
        else if (PetSpecialAttackAbility_Name.Equals("Lightning Strike"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            // Both the effect and the damage are placed at the target's position at the moment of
            // the call. The thunder sound is played with the default position argument.
            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            inv.AOE_Damage_ToEnemies(enemyTarget.transform.position, 35, 2.0f, "");
            inv.referenceAudioScript.PlaySFX("Thunder", default, 0.5f);
        }
        else if (PetSpecialAttackAbility_Name.Equals("Item Assist"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability! Quick! Grab the Item!"), true, 300);
            
            // Picks a spot within ±3 units on X and Z around the creature. The float Random.Range
            // includes both ends, so a point such as (x - 3, y, z + 2.1) is possible.
            float offsetValue = 3f;
            inv.SpawnItemDanglingFromRoof(transform.position + new Vector3(UnityEngine.Random.Range(-offsetValue, offsetValue), 0, UnityEngine.Random.Range(-offsetValue, offsetValue)));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Web Attack"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            // The web spawns 0.9 units above and slightly behind the creature. The prefab needs at
            // least one child, whose world rotation is set to 180 degrees about Y. It also needs a
            // SlingshotProjectile, which receives the same flat, normalized heading to the target
            // as the Tornado branch.
            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 0.9f, -0.05f), Quaternion.identity);
            g.transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 180, 0);

            Vector3 petMungWorldPosition = transform.position;
            Vector3 enemyTargetChosenPosition = enemyTarget.transform.position;
            Vector3 movementDirection = Vector3.Normalize(new Vector3(enemyTargetChosenPosition.x - petMungWorldPosition.x, 0, enemyTargetChosenPosition.z - petMungWorldPosition.z));
            g.GetComponent<SlingshotProjectile>().direction = movementDirection;
        }
        
        else if (PetSpecialAttackAbility_Name.Equals("Toxic Strike"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            // Placed like Lightning Strike, but it passes "Poisoned" as the last damage argument.
            // Inky Strike below differs only in the effect name and in passing "Blinded".
            inv.AOE_Damage_ToEnemies(enemyTarget.transform.position, 25, 4.0f, "Poisoned");
        }
        else if (PetSpecialAttackAbility_Name.Equals("Inky Strike"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
            inv.AOE_Damage_ToEnemies(enemyTarget.transform.position, 25, 4.0f, "Blinded");
        }
        else if (PetSpecialAttackAbility_Name.Equals("Rocket Claw"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            // Rocket Claw runs in two stages. First, the projectile is launched straight up from
            // 1.799 units above the creature. Then a coroutine on inv receives 3.5 and a point 10
            // units above the target, jittered by ±0.25 on X and ±3 on Z. Running the coroutine on
            // inv keeps it alive if this creature's object is deactivated or destroyed, since a
            // coroutine stops with the MonoBehaviour that started it.
            inv.referenceAudioScript.PlaySFX("LavaCrabBoss_ShootRocketClaw", transform.position, 0.5f);
            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 1.799f, -0.01f), Quaternion.identity);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.up;

            // The return point is computed once from the target's current position, so it does not
            // follow a target that moves during the delay.
            inv.StartCoroutine(inv.RocketClawReturn_IEnumerator(3.5f, enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.25f, 0.25f), 10f, UnityEngine.Random.Range(-3f, 3f))));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Walking Slime Bomb"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);
            // Both positions are Vector3 values copied at the call, so the coroutine works from
            // this snapshot of where the creature and the target stood.
            inv.StartCoroutine(inv.PetAbility_WalkingSlimeBomb_IEnumerator(transform.position, this.creatureAnimationRef.rotateTo, enemyTarget.transform.position));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Slime Rocket"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            // Follows the Rocket Claw pattern and reuses the LavaCrabProjectile component, with 3
            // as the first coroutine argument and a tighter ±0.05 jitter on the return point.
            inv.referenceAudioScript.PlaySFX("SlimeBoss_RoosterSpitsBigSlimeBall", transform.position, 0.5f);
            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), transform.position + new Vector3(0, 1.799f, -0.01f), Quaternion.identity);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.up;

            inv.StartCoroutine(inv.SlimeRocketReturn_IEnumerator(3f, enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.05f, 0.05f), 10f, UnityEngine.Random.Range(-0.05f, 0.05f))));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Fat Chicken"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            // Fat Chicken and Fat Cow both drop from 12 units above the target with ±0.05 jitter
            // and move down at speed 9 on their LavaCrabProjectile. The sound gets
            // default(Vector3), which is the zero vector, as its position.
            inv.referenceAudioScript.PlaySFX("Stork Drop Bag", default(Vector3), 0.5f);

            Vector3 spawnPosition = enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.05f, 0.05f), 12f, UnityEngine.Random.Range(-0.05f, 0.05f));
            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), spawnPosition, Quaternion.identity);
            g.transform.rotation = Quaternion.Euler(0, 0, 0);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.down;
            sp.projectileSpeed = 9f;
        }
        else if (PetSpecialAttackAbility_Name.Equals("Fire Wall"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            // Unlike the other heading calculations, this one starts from the parent's position,
            // so the creature must have a parent transform. The wall spawns on the target, turned
            // to face along the flat heading from the parent to the target.
            Vector3 petMungWorldPosition = transform.parent.transform.position;
            Vector3 enemyTargetChosenPosition = enemyTarget.transform.position;
            Vector3 movementDirection = new Vector3(enemyTargetChosenPosition.x - petMungWorldPosition.x, 0, enemyTargetChosenPosition.z - petMungWorldPosition.z);
            Vector3 movementDirectionNormalized = movementDirection.normalized;

            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.LookRotation(movementDirectionNormalized));
        }
        else if (PetSpecialAttackAbility_Name.Equals("Fat Cow"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            inv.referenceAudioScript.PlaySFX("Stork Drop Bag", default(Vector3), 0.5f);

            Vector3 spawnPosition = enemyTarget.transform.position + new Vector3(UnityEngine.Random.Range(-0.05f, 0.05f), 12f, UnityEngine.Random.Range(-0.05f, 0.05f));
            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), spawnPosition, Quaternion.identity);
            g.transform.rotation = Quaternion.Euler(0, 0, 0);
            LavaCrabProjectile sp = g.GetComponent<LavaCrabProjectile>();
            sp.direction = Vector3.down;
            sp.projectileSpeed = 9f;
        }
        else if (PetSpecialAttackAbility_Name.Equals("Charging Slime Cow"))
        {
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            // Works like Walking Slime Bomb, passing the same three values to a different
            // coroutine on inv.
            inv.StartCoroutine(inv.PetAbility_ChargingSlimeCow_IEnumerator(transform.position, this.creatureAnimationRef.rotateTo, enemyTarget.transform.position));
        }
        else
        {
            // Any unmatched name lands here and gets only the popup and a prefab of that name
            // spawned on the target. A new ability name therefore needs nothing more than a
            // matching prefab to use this default.
            inv.addPopUpToList(PetSpecialAttackAbility_Name, 1, true, creatureName + " " + inv.TRRef.T("used their", true) + " " + inv.TRRef.T(PetSpecialAttackAbility_Name) + " " + inv.TRRef.T("Ability on the") + " " + enemyTarget.name + inv.TRRef.T("!"), true, 300);

            GameObject g = (GameObject)Instantiate(Spawn.Load("Effects/Pets/EnemyAbility/" + PetSpecialAttackAbility_Name), enemyTarget.transform.position + new Vector3(0, 0, 0), Quaternion.identity);
        }
    }
    

    /// <summary>
    /// These four pattern values describe this creature, and the baby_ fields below repeat the same
    /// four names for offspring.
    /// </summary>
    [Header("Pattern Genetics")]
    public int bodyPatternType;
    public int cowType;
    public int textureOffsetX;
    public int textureOffsetY;
    [Header("Color Genetics")]
    [Header("Baby Genetics")]
    public int baby_bodyPatternType;
    public int baby_textureOffsetX;
    public int baby_textureOffsetY;
    public int baby_cowType;

    [Header("Chicken Genetics")]
    public int chickenBeakType;
    public int chickenHeadType;
    public int chickenBodyType;
    public int chickenFeetType;

    [Header("Horse Genetics")]

    public bool setSpritesBool;

    public bool followingNPC;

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

    private int combatDelayCounter;
    [Header("Stats")]
    public CreatureTypes CreatureType;
    public int age;
    public int exp;
    public bool tamed;
    public bool fullyGrown;


    private bool isCriticalHit;


    public int defense;
    public int skillTreePoints;
    public int combatSkill;
    public int miningSkill;
    public int diggingSkill;
    public int foragingSkill;
    public int miningExp;
    public float movementSpeedBonus;

    [Header("Breeding Settings")]
    public bool inHeat;
    private int inHeatCounter;

    [Header("Aggro Settings")]
    public bool aggroed;
    public bool followingPlayer;

    [Header("Combat Settings")]
    public bool inBattleRange;
    public bool isActive;

    [Header("Recovery Settings")]

    [Header("Mining Settings")]
    public bool canMine;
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
    public int feedCounter;
    public int headbuttCounter;
    public int miningDelayCounter;

    [Header("References")]
    public Inventory inv;

    [Header("Other")]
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

    /// <summary>
    /// Each of the five skill lines (power, speed, skill, bond, racing rank) has its own tick, exp
    /// and level field. They are kept as parallel fields rather than a collection, so adding a line
    /// means adding all three.
    /// </summary>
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

    EnemyHitEffect enemyHitEffectReference;
    float skillupYOffset;


    public bool isSick;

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
    [Header("Status Effects")]
    public GameObject referenceToPetGUISmall_StatusEffects;
    public int updateStatusEffectsCounter;

    /// <summary>
    /// Every status effect is stored as a bool flag followed by an int counter with the same stem.
    /// A new status follows this pattern with both fields.
    /// </summary>
    public bool status_poisoned;
    public int status_poisonedCounter;

    public bool status_slowed;
    public int status_slowedCounter;

    public bool status_weakness;
    public int status_weaknessCounter;

    public bool status_regen;
    public int status_regenCounter;

    public bool status_seekinglove;
    public int status_seekingloveCounter;

    public bool status_blinded;
    public int status_blindedCounter;

    public bool status_haste;
    public int status_hasteCounter;

    public bool status_zzz;
    public int status_zzzCounter;

    public bool status_silenced;
    public int status_silencedCounter;

    public bool status_stoneskin;
    public int status_stoneskinCounter;

    public bool status_expbonus;
    public int status_expbonusCounter;

    public bool status_magicShield;
    public int status_magicShieldCounter;

    public bool status_burning;
    public int status_burningCounter;

    public bool status_attackbonus;
    public int status_attackbonusCounter;

    public bool status_prickly;
    public int status_pricklyCounter;

    public bool status_hungry;
    public int status_hungryCounter;

    public bool status_tiny;
    public int status_tinyCounter;

    public bool status_glitched;
    public int status_glitchedCounter;

    public bool status_confused;
    public int status_confusedCounter;

    public bool status_petrified;
    public int status_petrifiedCounter;

    public bool status_Shield;
    public int status_ShieldCounter;
    public bool status_pregnant;
    public int status_pregnantCounter;

    public bool status_chilled;
    public int status_chilledCounter;
    public bool status_sick;
    public int status_sickCounter;
    public bool status_blaze;
    public int status_blazeCounter;
    public bool status_dodge;
    public int status_dodgeCounter;
    public bool status_stun;
    public int status_stunCounter;
    public bool status_berserk;
    public int status_berserkCounter;
    public bool status_enlarge;
    public int status_enlargeCounter;
    public bool status_taunt;
    public int status_tauntCounter;
    public bool status_amplify;
    public int status_amplifyCounter;
    public bool farFromPlayer_SoSprint;
    int enemyTargetCounter;

    public int tempHitAmt;
    public bool tempHitCriticalHit;
    public bool isPlayerIsInsideTheBalloon;
    public bool PetIsTaggedToRefollowAfterSaveOrLoading;
    bool givenOptionToName;

    /// <summary>
    /// Adds this creature to the shared InputUtility.Creatures collection each time the component
    /// is enabled. The paired removal in OnDisable limits the collection to enabled creatures.
    /// Because Unity calls OnDisable before destroying an enabled component, destroyed creatures
    /// also leave the collection.
    /// </summary>
    private void OnEnable()
    {
        InputUtility.Creatures.Add(this);
    }

    private void OnDisable()
    {
        InputUtility.Creatures.Remove(this);
    }
}
