/*
 * Keeps the card bonus values of the player's inventory and rebuilds them from whichever cards sit
 * in the active card slots. The fields are shared state: other parts of the partial Inventory
 * class and the game read them to scale their effects. Update_ActiveCardBonuses works in a fixed
 * order. It first clears every bonus and puts the character's jump, gravity, torch colour and bait
 * glow back to their base values. It then passes each slotted card's name and bonus value to
 * ActivateSpecificCardBonus. Finally it refreshes the time-of-day lighting and the card GUI, so
 * both see the new values.
 */
using UnityEngine;
using TMPro;
using KinematicCharacterController.Examples;
using KinematicCharacterController;
using Steamworks;
using UnityEngine.SceneManagement;
using Pathfinding;
using IngameDebugConsole;
using Newtonsoft.Json;
using UnityEngine.Rendering;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Target of the torch reset, where Update_ActiveCardBonuses calls
    /// GetComponentInChildren&lt;Light&gt;() on it. That call searches this light's own GameObject
    /// and then its children, and sets the colour of the first Light it finds.
    /// </summary>
    public Light playerTorchLightReference;

    #region Card Bonuses
    #region Main Bonuses
    /// <summary>
    /// Integer bonus declared under the main bonuses, but Update_ActiveCardBonuses clears it inside
    /// the cooking reset block, next to the other triple-yield values.
    /// </summary>
    public int CardBonus_TripleCraftingYield;
    #endregion
    #region Movement Bonuses
    /// <summary>
    /// Header only labels the Inspector: the "Cards" heading appears above the first movement
    /// field, and the values are unchanged.
    /// </summary>
    [Header("Cards")]
    public float CardBonus_JumpHigher_BonusValue = 0;
    /// <summary>
    /// Each movement bonus has a float amount here and a matching bool flag below. The refresh
    /// resets the pair together (amount to 0f, flag to false), so a flag is never left on without
    /// its amount being cleared as well.
    /// </summary>
    public float CardBonus_RunFaster_BonusValue = 0f;
    public float CardBonus_DoubleJump_BonusValue = 0f;
    public float CardBonus_JumpFurther_BonusValue = 0f;
    public float CardBonus_LessGravity_BonusValue = 0f;
    /// <summary>
    /// Flags that say whether a movement card is active. They start false and return to false at
    /// the top of every refresh, before any slotted card can set them again.
    /// </summary>
    public bool CardBonus_JumpHigher = false;
    public bool CardBonus_RunFaster = false;
    public bool CardBonus_DoubleJump = false;
    public bool CardBonus_JumpFurther = false;
    public bool CardBonus_LessGravity = false;
    #endregion
    #region Miscellaneous Bonuses
    /// <summary>
    /// Lighting-related bonus values. The torch's colour itself is set back to white during each
    /// refresh, apart from these counters.
    /// </summary>
    public int CardBonus_PlayerGlow = 0;
    public int CardBonus_RandomTorchColor = 0;
    public int CardBonus_BrighterTorch = 0;
    #endregion
    #region Tool Bonuses
    /// <summary>
    /// Tool bonuses are stored as ints. With no matching card slotted, each reads 0 after
    /// Update_ActiveCardBonuses runs, because every one is zeroed before the cards are reapplied.
    /// </summary>
    public int CardBonus_MorePickaxeDrops = 0;
    public int CardBonus_IncreasedPickaxeSpeed = 0;
    public int CardBonus_PickaxeConserveEnergy = 0;
    public int CardBonus_MoreMiningDrops = 0;
    public int CardBonus_MorePickaxeBonusItems = 0;
    public int CardBonus_TwinMiningBonusDrops = 0;
    public int CardBonus_MoreBonusGems = 0;
    public int CardBonus_MoreAxeBonusItems = 0;
    public int CardBonus_MoreAxeDrops = 0;
    public int CardBonus_IncreasedAxeSpeed = 0;
    public int CardBonus_AxeConserveEnergy = 0;
    public int CardBonus_MoreLoggingDrops = 0;
    public int CardBonus_TwinLoggingBonusDrops = 0;
    public int CardBonus_MoreScytheDrops = 0;
    public int CardBonus_ScytheConserveEnergy = 0;
    public int CardBonus_IncreasedScytheSpeed = 0;
    public int CardBonus_FindMoreRareHerbs = 0;
    public int CardBonus_ChanceToFindBetterSeeds = 0;
    public int CardBonus_FindMoreHerbs = 0;
    public int CardBonus_NextHerbFoundIsRare = 0;
    public int CardBonus_WateringCanConserveEnergy = 0;
    public int CardBonus_IncreasedWateringCanSpeed = 0;
    public int CardBonus_WateringCanConserveWater = 0;
    public int CardBonus_PlantsAutomaticallyWateredOvernight = 0;
    public int CardBonus_IncreasedHoeSpeed = 0;
    public int CardBonus_HoeConserveEnergy = 0;
    public int CardBonus_HoeFindMoreWorms = 0;
    public int CardBonus_HoeFindMoreInsects = 0;
    public int CardBonus_MoreMoundBonusItems = 0;
    public int CardBonus_HoeMoreBeetles = 0;
    public int CardBonus_HoeMoreFossils = 0;
    public int CardBonus_InfiniteEnergy = 0;
    public int CardBonus_BonusToolTpGain = 0;
    public int CardBonus_MoreItemsFromPots = 0;
    public int CardBonus_MoreGoldFromPots = 0;
    public int CardBonus_BottleOfLuck = 0;
    public int CardBonus_LuckyClover = 0;
    public int CardBonus_PlayerRecoverEnergyWhenPassingOut = 0;
    public int CardBonus_MoreRareItemsFromPots = 0;
    public int CardBonus_BreatheUnderwater = 0;
    public int CardBonus_PlayerGainsSkillUpsFaster = 0;
    public int CardBonus_SpawnPots = 0;
    public int CardBonus_UnderwaterAirBubblesLastLonger = 0;
    public int CardBonus_DropTinyBombsWithBombs = 0;
    #endregion
    #region Currency Bonuses
    /// <summary>
    /// Declared under currency, but its reset happens in the miscellaneous block of
    /// Update_ActiveCardBonuses, along with the glow and torch values.
    /// </summary>
    public int CardBonus_FindMoreGold = 0;
    #endregion
    #region Gambling Bonus
    /// <summary>
    /// Only slot-machine bonus. Like the others, it is cleared every refresh and set again only
    /// while its card occupies an active slot.
    /// </summary>
    public int CardBonus_SlotMachinesHalfPricePerSpin = 0;
    #endregion
    #region Fishing Bonuses
    /// <summary>
    /// Fishing bonus counters. Everything in this region is zeroed in the fishing reset block.
    /// </summary>
    public int CardBonus_ChanceToConserveEnergy = 0;
    public int CardBonus_FishingConserveEnergy = 0;
    public int CardBonus_IncreasedFishBitingChance = 0;
    public int CardBonus_MoreFishingTreasure = 0;
    public int CardBonus_LargerFishChance = 0;
    public int CardBonus_LargerFish = 0;
    public int CardBonus_NextFishingCatchBonusItem = 0;
    public int CardBonus_NextFishingCatchBonusTreasure = 0;
    public int CardBonus_InstantlySnag = 0;
    public int CardBonus_GreaterChanceOfRareFish = 0;
    public int CardBonus_NightFishingBonus = 0;
    public int CardBonus_MoreRareFish = 0;
    /// <summary>
    /// Matches the glow object under referenceToBaitInWater. The reset hides that object whatever
    /// this value was.
    /// </summary>
    public int CardBonus_GlowingFishingBait = 0;
    /// <summary>
    /// Bait object in the water. The refresh reads its child at index 1, so it must be assigned and
    /// have at least two children. Otherwise Transform.GetChild throws and the rest of the refresh
    /// does not run.
    /// </summary>
    public GameObject referenceToBaitInWater;
    public int CardBonus_MoreGameFish = 0;
    public int CardBonus_MoreSharks = 0;
    public int CardBonus_MoreJellies = 0;
    public int CardBonus_ChanceToCatchExtraFishingBait = 0;
    public int CardBonus_BiggerFishingBearings = 0;
    public int CardBonus_CatchMetallicItemsFishing = 0;
    public int CardBonus_FreeFishingBait = 0;
    #endregion
    #region Enemy Bonuses
    /// <summary>
    /// Combat bonus counters, cleared together in the enemy reset block before the slotted cards
    /// are reapplied.
    /// </summary>
    public int CardBonus_MoreEnemyDamageMoreDrops = 0;
    public int CardBonus_MoreEnemyDrops = 0;
    public int CardBonus_WeakerEnemies = 0;
    public int CardBonus_AttackDamage = 0;
    public int CardBonus_ChanceOfBonusAttackDamage = 0;
    public int CardBonus_CriticalHitChance = 0;
    public int CardBonus_CriticalHitDamage = 0;
    public int CardBonus_RestoreHp = 0;
    public int CardBonus_RestoreEnergy = 0;
    public int CardBonus_GainStatusShield = 0;
    public int CardBonus_ChanceToTakeNoDamage = 0;
    public int CardBonus_InstakillRegularEnemy = 0;
    public int CardBonus_AutoRevive = 0;
    public int CardBonus_BombResistant = 0;
    public int CardBonus_LotsOfCriticalHitsOnRegularEnemies = 0;
    public int CardBonus_GainStatusPrickly = 0;
    public int CardBonus_RandomBurger = 0;
    public int CardBonus_LavaProof = 0;
    public int CardBonus_ReviveAtFullHp = 0;
    public int CardBonus_ReviveAtFullEnergy = 0;
    public int CardBonus_SlimeSlayer = 0;
    #endregion
    #region Animal & Pet Bonuses
    /// <summary>
    /// Animal, pet and racing bonus counters, zeroed in the same order they are declared.
    /// </summary>
    public int CardBonus_PetHasInfiniteInteractionEnergy = 0;
    public int CardBonus_AnimalBrushIsMoreEffective = 0;
    public int CardBonus_MilkingMoreEffective = 0;
    public int CardBonus_FarmAnimalPoopsMore = 0;
    public int CardBonus_PetsAreWeatherResistantOvernight = 0;
    public int CardBonus_HigherChanceOfRareRacingCompetitor = 0;
    public int CardBonus_PetsGainsSkillUpsFaster = 0;
    public int CardBonus_LargerMilk = 0;
    public int CardBonus_DoublePoop = 0;
    public int CardBonus_RacingRestoreEnergy = 0;
    public int CardBonus_RacingRecoverEnergyFaster = 0;
    public int CardBonus_RacingFasterSprint = 0;
    public int CardBonus_RacingDoubleConsolationPrizes = 0;
    public int CardBonus_RacingBetterPrizes = 0;
    public int CardBonus_PetRacingSpeed = 0;
    public int CardBonus_LuckierRacing = 0;
    #endregion
    #region Bomb Card Bonuses
    /// <summary>
    /// Bomb bonus counters. They are reset separately from CardBonus_DropTinyBombsWithBombs, which
    /// sits with the tool bonuses.
    /// </summary>
    public int CardBonus_IncreasedBombDamage = 0;
    public int CardBonus_IncreasedBombRadius = 0;
    public int CardBonus_BombRecycleChance = 0;
    public int CardBonus_ToDropTwoBombsAsOne = 0;
    public int CardBonus_ChanceToFindBombsWithBonus = 0;
    public int CardBonus_TakeLessBombDamage = 0;
    #endregion
    #region Plant Bonuses
    /// <summary>
    /// Harvest and growth bonus counters, all returned to 0 in the plant reset block.
    /// </summary>
    public int CardBonus_HarvestNextFruitAt5xYield = 0;
    public int CardBonus_HarvestNextBerryAt5xYield = 0;
    public int CardBonus_ChanceAtLargerVegetableHarvesting = 0;
    public int CardBonus_ChanceAtDoubleVegetableHarvesting = 0;
    public int CardBonus_ChanceAtDoubleFruitHarvesting = 0;
    public int CardBonus_ChanceAtDoubleBerryHarvesting = 0;
    public int CardBonus_ChanceAtTripleVegetableHarvesting = 0;
    public int CardBonus_ChanceAtTripleFruitHarvesting = 0;
    public int CardBonus_ChanceAtTripleBerryHarvesting = 0;
    public int CardBonus_HarvestNextVegetableAt5xYield = 0;
    public int CardBonus_ChanceToConserveSeeds = 0;
    public int CardBonus_ChanceForTreesToAgeFaster = 0;
    public int CardBonus_ChanceForBushesToAgeFaster = 0;
    public int CardBonus_ChanceForVegetablesToAgeFaster = 0;
    public int CardBonus_HarvestMoreBerries = 0;
    public int CardBonus_VegetablesSkipSproutPhase = 0;
    public int CardBonus_PlantsSkipNextGrowthPhase = 0;
    public int CardBonus_CompostIsMoreEffective = 0;
    public int CardBonus_ChanceToEarnMoneyWhenHarvestingCrops = 0;
    #endregion
    #region Crafting Bonuses
    /// <summary>
    /// Declared under crafting and cleared in the crafting reset block, even though its name refers
    /// to plant growth.
    /// </summary>
    public int CardBonus_PlantGrowthIncreasesCompostLevels = 0;
    public int CardBonus_FasterRefiningTime = 0;
    public int CardBonus_ConserveNextCraftingIngredients = 0;
    public int CardBonus_ChanceToRecycleCraftingIngredients = 0;
    public int CardBonus_ChanceToConserveAllCraftingIngredients = 0;
    public int CardBonus_ChanceForDoubleRefiningYield = 0;
    public int CardBonus_ChanceForTripleRefiningYield = 0;
    public int CardBonus_RefineIngotsFaster = 0;
    public int CardBonus_ReceiveRandomBuildingMaterials = 0;
    #endregion
    #region Shop Bonuses
    /// <summary>
    /// Shop, auction, arcade and refund bonus counters, zeroed in the shop reset block.
    /// </summary>
    public int CardBonus_StoreDiscount = 0;
    public int CardBonus_GeneralStoreDiscount = 0;
    public int CardBonus_BarnShopDiscount = 0;
    public int CardBonus_BakeryDiscount = 0;
    public int CardBonus_GardeningShopDiscount = 0;
    public int CardBonus_SaplingsCostLess = 0;
    public int CardBonus_AuctionedItemsSellForMore = 0;
    public int CardBonus_LessCompetitionBiddingOnAuctions = 0;
    public int CardBonus_EarnMoreTicketsFromArcadeGames = 0;
    public int CardBonus_CheaperArcadePrizes = 0;
    public int CardBonus_SmallRefundOnAllPurchases = 0;
    public int CardBonus_VendingMachinePartialRefunds = 0;
    #endregion
    #region Cooking Bonuses
    /// <summary>
    /// Declared under cooking and cleared in the cooking reset block, although its name refers to
    /// vending machines.
    /// </summary>
    public int CardBonus_GetDoubleFromNextVendingMachine = 0;
    public int CardBonus_MoreEffectiveFood = 0;
    public int CardBonus_RecycleNextFoodEaten = 0;
    public int CardBonus_EarnMoneyAfterCookingNextMeal = 0;
    public int CardBonus_HalvedRefiningTime = 0;
    public int CardBonus_TripleCrystallizerYield = 0;
    public int CardBonus_TripleFishingYield = 0;
    public int CardBonus_MoreValuableCookedDishes = 0;
    #endregion
    #region Camping
    /// <summary>
    /// The camping fields are reset last, just before the slotted cards are read.
    /// </summary>
    public int CardBonus_ChancetoIncreaseCompostQuality = 0;
    public int CardBonus_DoubleRefiningYield = 0;
    public int CardBonus_TripleRefiningYield = 0;
    #endregion
    #endregion
    
    /// <summary>
    /// Rebuilds all card bonuses from scratch each time it is called. It zeroes everything, then
    /// reapplies only the cards now slotted. Without the reset, a card taken out of its slot would
    /// keep the value it had set. Calling it twice with the same cards gives the same state, as
    /// long as ActivateSpecificCardBonus depends only on the name and value it is passed.
    /// </summary>
    public void Update_ActiveCardBonuses()
    {
        #region Reset Bonsu Stats
        #region Reset Movement Bonus Stats
        // The flags and their float amounts are cleared before UpdatePlayerMovementSpeed runs
        // below, so the speed it works out starts from the no-card state.
        CardBonus_JumpHigher = false;
        CardBonus_RunFaster = false;
        CardBonus_DoubleJump = false;
        CardBonus_JumpFurther = false;
        CardBonus_LessGravity = false;
        CardBonus_JumpHigher_BonusValue = 0f;
        CardBonus_RunFaster_BonusValue = 0f;
        CardBonus_DoubleJump_BonusValue = 0f;
        CardBonus_JumpFurther_BonusValue = 0f;
        CardBonus_LessGravity_BonusValue = 0f;
        // Base jump speed and downward gravity (0, -30, 0) for the character controller. These are
        // written directly rather than derived from the bonus fields, so any card that changes
        // jumping or gravity has to change them again during activation.
        ExampleCharacterControllerRef.JumpSpeed = 11f;
        ExampleCharacterControllerRef.Gravity = new Vector3(0, -30f, 0);
        // Called after the RunFaster flag and amount are zeroed. Anything this method reads from
        // those fields therefore sees no speed bonus at this point in the refresh.
        UpdatePlayerMovementSpeed();
        #endregion
        #region Reset Miscellaneous Bonus Stats
        CardBonus_PlayerGlow = 0;
        CardBonus_FindMoreGold = 0;
        CardBonus_RandomTorchColor = 0;
        // White is the default torch colour. A random-colour card has to set a new colour after
        // this reset to take effect.
        Color newTorchColor = Color.white;
        // Colour goes through GetComponentInChildren on the referenced light's object, not
        // straight onto playerTorchLightReference. This needs a Light on that object or one of its
        // children.
        playerTorchLightReference.GetComponentInChildren<Light>().color = newTorchColor;
        CardBonus_BrighterTorch = 0;
        #endregion
        #region Reset Tool Bonus Stats
        // Tool resets follow the declaration order. CardBonus_ConserveToolSpecialTp, cleared
        // further down, is also reset here even though this region does not declare it.
        CardBonus_MorePickaxeDrops = 0;
        CardBonus_IncreasedPickaxeSpeed = 0;
        CardBonus_PickaxeConserveEnergy = 0;
        CardBonus_MoreMiningDrops = 0;
        CardBonus_MorePickaxeBonusItems = 0;
        CardBonus_TwinMiningBonusDrops = 0;
        CardBonus_MoreBonusGems = 0;
        CardBonus_MoreAxeBonusItems = 0;
        CardBonus_MoreAxeDrops = 0;
        CardBonus_IncreasedAxeSpeed = 0;
        CardBonus_AxeConserveEnergy = 0;
        CardBonus_MoreLoggingDrops = 0;
        CardBonus_TwinLoggingBonusDrops = 0;
        CardBonus_MoreScytheDrops = 0;
        CardBonus_ScytheConserveEnergy = 0;
        CardBonus_IncreasedScytheSpeed = 0;
        CardBonus_FindMoreRareHerbs = 0;
        CardBonus_ChanceToFindBetterSeeds = 0;
        CardBonus_FindMoreHerbs = 0;
        CardBonus_NextHerbFoundIsRare = 0;
        CardBonus_WateringCanConserveEnergy = 0;
        CardBonus_IncreasedWateringCanSpeed = 0;
        CardBonus_WateringCanConserveWater = 0;
        CardBonus_PlantsAutomaticallyWateredOvernight = 0;
        CardBonus_IncreasedHoeSpeed = 0;
        CardBonus_HoeConserveEnergy = 0;
        CardBonus_HoeFindMoreWorms = 0;
        CardBonus_HoeFindMoreInsects = 0;
        CardBonus_MoreMoundBonusItems = 0;
        CardBonus_HoeMoreBeetles = 0;
        CardBonus_HoeMoreFossils = 0;
        // Reset like any other counter. Whatever effect infinite energy has elsewhere comes back
        // only if ActivateSpecificCardBonus sets this value again.
        CardBonus_InfiniteEnergy = 0;
        CardBonus_ConserveToolSpecialTp = 0;
        CardBonus_BonusToolTpGain = 0;
        CardBonus_MoreItemsFromPots = 0;
        CardBonus_MoreGoldFromPots = 0;
        CardBonus_BottleOfLuck = 0;
        CardBonus_LuckyClover = 0;
        CardBonus_PlayerRecoverEnergyWhenPassingOut = 0;
        CardBonus_MoreRareItemsFromPots = 0;
        CardBonus_BreatheUnderwater = 0;
        CardBonus_PlayerGainsSkillUpsFaster = 0;
        CardBonus_SpawnPots = 0;
        CardBonus_UnderwaterAirBubblesLastLonger = 0;
        CardBonus_DropTinyBombsWithBombs = 0;
        #endregion
        #region Reset Slot Machine Bonus Stats
        CardBonus_SlotMachinesHalfPricePerSpin = 0;
        #endregion
        #region Reset Fishing Bonus Stats
        // Fishing resets. CardBonus_LessChanceLosingBait and CardBonus_BombAsBait are cleared here
        // even though this region does not declare them.
        CardBonus_ChanceToConserveEnergy = 0;
        CardBonus_FishingConserveEnergy = 0;
        CardBonus_IncreasedFishBitingChance = 0;
        CardBonus_MoreFishingTreasure = 0;
        CardBonus_LargerFishChance = 0;
        CardBonus_LessChanceLosingBait = 0;
        CardBonus_LargerFish = 0;
        CardBonus_NextFishingCatchBonusItem = 0;
        CardBonus_NextFishingCatchBonusTreasure = 0;
        CardBonus_InstantlySnag = 0;
        CardBonus_GreaterChanceOfRareFish = 0;
        CardBonus_NightFishingBonus = 0;
        CardBonus_MoreRareFish = 0;
        CardBonus_GlowingFishingBait = 0;
        // Hides the bait's second child (index 1) as part of the glow reset. A glowing-bait card
        // must switch it back on during activation for it to show.
        referenceToBaitInWater.transform.GetChild(1).gameObject.SetActive(false);
        CardBonus_MoreGameFish = 0;
        CardBonus_MoreSharks = 0;
        CardBonus_MoreJellies = 0;
        CardBonus_ChanceToCatchExtraFishingBait = 0;
        CardBonus_BombAsBait = 0;
        CardBonus_BiggerFishingBearings = 0;
        CardBonus_CatchMetallicItemsFishing = 0;
        CardBonus_FreeFishingBait = 0;
        #endregion
        #region Reset Enemy Bonus Stats
        // Every combat bonus goes back to 0. The refresh changes no health or energy values
        // directly; it only clears these counters.
        CardBonus_MoreEnemyDamageMoreDrops = 0;
        CardBonus_MoreEnemyDrops = 0;
        CardBonus_WeakerEnemies = 0;
        CardBonus_AttackDamage = 0;
        CardBonus_ChanceOfBonusAttackDamage = 0;
        CardBonus_CriticalHitChance = 0;
        CardBonus_CriticalHitDamage = 0;
        CardBonus_RestoreHp = 0;
        CardBonus_RestoreEnergy = 0;
        CardBonus_GainStatusShield = 0;
        CardBonus_ChanceToTakeNoDamage = 0;
        CardBonus_InstakillRegularEnemy = 0;
        CardBonus_AutoRevive = 0;
        CardBonus_BombResistant = 0;
        CardBonus_LotsOfCriticalHitsOnRegularEnemies = 0;
        CardBonus_GainStatusPrickly = 0;
        CardBonus_RandomBurger = 0;
        CardBonus_LavaProof = 0;
        CardBonus_ReviveAtFullHp = 0;
        CardBonus_ReviveAtFullEnergy = 0;
        CardBonus_SlimeSlayer = 0;
        #endregion
        #region Reset Animal & Pet Bonus Stats
        CardBonus_PetHasInfiniteInteractionEnergy = 0;
        CardBonus_AnimalBrushIsMoreEffective = 0;
        CardBonus_MilkingMoreEffective = 0;
        CardBonus_FarmAnimalPoopsMore = 0;
        CardBonus_PetsAreWeatherResistantOvernight = 0;
        CardBonus_HigherChanceOfRareRacingCompetitor = 0;
        CardBonus_PetsGainsSkillUpsFaster = 0;
        CardBonus_LargerMilk = 0;
        CardBonus_DoublePoop = 0;
        CardBonus_RacingRestoreEnergy = 0;
        CardBonus_RacingRecoverEnergyFaster = 0;
        CardBonus_RacingFasterSprint = 0;
        CardBonus_RacingDoubleConsolationPrizes = 0;
        CardBonus_RacingBetterPrizes = 0;
        CardBonus_PetRacingSpeed = 0;
        CardBonus_LuckierRacing = 0;
        #endregion
        #region Reset Bomb Bonus Stats
        // Bomb bonuses are cleared before activation, so a removed bomb card leaves no extra
        // damage or radius behind.
        CardBonus_IncreasedBombDamage = 0;
        CardBonus_IncreasedBombRadius = 0;
        CardBonus_BombRecycleChance = 0;
        CardBonus_ToDropTwoBombsAsOne = 0;
        CardBonus_ChanceToFindBombsWithBonus = 0;
        CardBonus_TakeLessBombDamage = 0;
        #endregion
        #region Reset Plant Bonus Stats
        // Plant harvest and growth counters are zeroed before the slotted cards are read again.
        CardBonus_HarvestNextFruitAt5xYield = 0;
        CardBonus_HarvestNextBerryAt5xYield = 0;
        CardBonus_ChanceAtLargerVegetableHarvesting = 0;
        CardBonus_ChanceAtDoubleVegetableHarvesting = 0;
        CardBonus_ChanceAtDoubleFruitHarvesting = 0;
        CardBonus_ChanceAtDoubleBerryHarvesting = 0;
        CardBonus_ChanceAtTripleVegetableHarvesting = 0;
        CardBonus_ChanceAtTripleFruitHarvesting = 0;
        CardBonus_ChanceAtTripleBerryHarvesting = 0;
        CardBonus_HarvestNextVegetableAt5xYield = 0;
        CardBonus_ChanceToConserveSeeds = 0;
        CardBonus_ChanceForTreesToAgeFaster = 0;
        CardBonus_ChanceForBushesToAgeFaster = 0;
        CardBonus_ChanceForVegetablesToAgeFaster = 0;
        CardBonus_HarvestMoreBerries = 0;
        CardBonus_VegetablesSkipSproutPhase = 0;
        CardBonus_PlantsSkipNextGrowthPhase = 0;
        CardBonus_CompostIsMoreEffective = 0;
        CardBonus_ChanceToEarnMoneyWhenHarvestingCrops = 0;
        #endregion
        #region Reset Crafting Bonus Stats
        // Crafting and refining bonuses are reset. The halved-refining and double/triple refining
        // values live in the cooking and camping blocks instead.
        CardBonus_PlantGrowthIncreasesCompostLevels = 0;
        CardBonus_FasterRefiningTime = 0;
        CardBonus_ConserveNextCraftingIngredients = 0;
        CardBonus_ChanceToRecycleCraftingIngredients = 0;
        CardBonus_ChanceToConserveAllCraftingIngredients = 0;
        CardBonus_ChanceForDoubleRefiningYield = 0;
        CardBonus_ChanceForTripleRefiningYield = 0;
        CardBonus_RefineIngotsFaster = 0;
        CardBonus_ReceiveRandomBuildingMaterials = 0;
        #endregion
        #region Reset Shop Bonus Stats
        // All shop discount and refund counters return to 0.
        CardBonus_StoreDiscount = 0;
        CardBonus_GeneralStoreDiscount = 0;
        CardBonus_BarnShopDiscount = 0;
        CardBonus_BakeryDiscount = 0;
        CardBonus_GardeningShopDiscount = 0;
        CardBonus_SaplingsCostLess = 0;
        CardBonus_AuctionedItemsSellForMore = 0;
        CardBonus_LessCompetitionBiddingOnAuctions = 0;
        CardBonus_EarnMoreTicketsFromArcadeGames = 0;
        CardBonus_CheaperArcadePrizes = 0;
        CardBonus_SmallRefundOnAllPurchases = 0;
        CardBonus_VendingMachinePartialRefunds = 0;
        #endregion
        #region Reset Cooking Bonus Stats
        CardBonus_GetDoubleFromNextVendingMachine = 0;
        CardBonus_MoreEffectiveFood = 0;
        CardBonus_RecycleNextFoodEaten = 0;
        CardBonus_EarnMoneyAfterCookingNextMeal = 0;
        CardBonus_HalvedRefiningTime = 0;
        CardBonus_TripleCrystallizerYield = 0;
        CardBonus_TripleFishingYield = 0;
        // CardBonus_TripleCraftingYield, declared in the main bonuses region, is reset here with
        // the other triple-yield values.
        CardBonus_TripleCraftingYield = 0;
        CardBonus_MoreValuableCookedDishes = 0;
        #endregion
        #region Camping Bonus Stats
        // Last reset block. After this, every card bonus field this method touches is at its base
        // value.
        CardBonus_ChancetoIncreaseCompostQuality = 0;
        CardBonus_DoubleRefiningYield = 0;
        CardBonus_TripleRefiningYield = 0;
        #endregion
        #endregion
        #region Activate Particular Card Bonus Stats
        // Each child of referenceTo_ActiveCardSlots is one slot. Slots are visited from index 0
        // upward, so cards are applied in slot order. For example, with three slots where only
        // slots 0 and 2 hold cards, ActivateSpecificCardBonus is called twice: first for slot 0's
        // card, then for slot 2's.
        for (int i = 0; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
        {
            // An empty slot has no children and is skipped, so it adds nothing to the freshly
            // zeroed bonuses.
            if (referenceTo_ActiveCardSlots.transform.GetChild(i).childCount != 0)
            {
                // Only the slot's first child is read. A filled slot must have a Card component on
                // that child, because its cardName and bonusValue are read straight away.
                Card specificCard = referenceTo_ActiveCardSlots.transform.GetChild(i).GetChild(0).GetComponent<Card>();
                { ActivateSpecificCardBonus(specificCard.cardName, specificCard.bonusValue); }
            }
        }
        #endregion
        #region Update Card Card Code Dependant On Time Of Day
        // Runs after all cards are reapplied, so the time-of-day code reads the bonus values for
        // the current set of cards.
        SetSunIntensityBasedOnTimeOfDay(-1);
        #endregion
        #region Update Active Cards GUI
        // The GUI refresh comes last, after the bonuses and lighting are updated, so the displayed
        // card state matches the values just rebuilt.
        UpdateGUICardQuestDisplay();
        #endregion
    }
}
