/*
 * Applies the effect of a named bonus card to the shared Inventory state. It also switches the
 * player's barn, chicken coop and greenhouse between two tier models, resets the dog bowls each
 * night, and looks up an item by name across inventory slots. ActivateSpecificCardBonus matches
 * the card name against fixed strings. Five movement cards set a flag, store a fixed value and,
 * for three of them, push a change into the character controller or movement update straight away.
 * All other cards only raise an integer counter, except two that also change a light or a bait
 * object. The tier methods come in two forms: the _Loading ones only toggle GameObjects to match a
 * given tier, while the Upgrade methods also record tier 2 and may unlock an achievement.
 * Reset_DogBowls_OnNewDay reads what the bowls show before emptying them, so the order of its
 * steps matters.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

public partial class Inventory : MonoBehaviour
{


    /// <summary>
    /// Matches cardName by exact, case-sensitive string equality. A name that matches nothing
    /// changes no state, and a null name throws at the first Equals call. The body is a series of
    /// independent if/else-if chains, one per category, so every chain is tested on each call;
    /// because all the names differ, at most one branch fires. Applying a movement card twice
    /// rewrites the same fixed values, whereas applying any other card twice raises its counter
    /// twice, so those bonuses stack.
    /// </summary>
    public void ActivateSpecificCardBonus(string cardName, float bonusValue)
    {
        // The first chain holds the movement cards. Unlike every later card, they set a bool flag
        // and a fixed float value rather than incrementing a counter.
        if (cardName.Equals("Jump Higher"))
        {
            CardBonus_JumpHigher = true;

            // The argument is replaced by a fixed 4, so whatever the caller passed, the stored
            // value is 4.
            bonusValue = 4f;
            CardBonus_JumpHigher_BonusValue = (float)bonusValue;

            // JumpSpeed is set from a base of 11 rather than added to its current value, so it
            // becomes 11 + 4 = 15 and stays 15 if the card is applied again, instead of climbing
            // to 19.
            ExampleCharacterControllerRef.JumpSpeed = 11f + (float)CardBonus_JumpHigher_BonusValue;
        }
        else if (cardName.Equals("Run Faster"))
        {
            CardBonus_RunFaster = true;

            // Fixed 2.5 regardless of the argument. The flag and value are stored before
            // UpdatePlayerMovementSpeed is called, and that call is this branch's only effect
            // outside the card fields.
            bonusValue = 2.5f;
            CardBonus_RunFaster_BonusValue = (float)bonusValue;

            UpdatePlayerMovementSpeed();
        }
        else if (cardName.Equals("Double Jump"))
        {
            CardBonus_DoubleJump = true;
            // Double Jump only records the flag with a value of 0; unlike Jump Higher and Less
            // Gravity, it writes nothing to the controller here.
            CardBonus_DoubleJump_BonusValue = 0;
        }
        else if (cardName.Equals("Jump Further"))
        {
            CardBonus_JumpFurther = true;

            // Same pattern as Run Faster: a fixed 2.5 is stored first, then the shared
            // movement-speed update runs.
            bonusValue = 2.5f;
            CardBonus_JumpFurther_BonusValue = (float)bonusValue;

            UpdatePlayerMovementSpeed();
        }
        else if (cardName.Equals("Less Gravity"))
        {
            CardBonus_LessGravity = true;

            bonusValue = 10f;
            // Fixed 10, independent of the argument.
            CardBonus_LessGravity_BonusValue = (float)bonusValue;

            // Gravity is rebuilt from a base of -30 each time, so the vertical pull becomes -30 +
            // 10 = -20 and stays -20 if the card is applied again. Only the y component is set; x
            // and z are forced to 0.
            ExampleCharacterControllerRef.Gravity = new Vector3(0, -30 + CardBonus_LessGravity_BonusValue, 0);
        }


        //TOOLS....
        if (cardName.Equals("More Pickaxe Drops"))
        {
            // From here on each branch adds one to its own integer counter. Counters have no cap
            // here and are never reset in this method, so two copies of More Pickaxe Drops leave
            // the counter 2 above where it started.
            CardBonus_MorePickaxeDrops = CardBonus_MorePickaxeDrops + 1;
        }
        else if (cardName.Equals("Increased Pickaxe Speed"))
        {
            CardBonus_IncreasedPickaxeSpeed = CardBonus_IncreasedPickaxeSpeed + 1;
        }
        else if (cardName.Equals("Pickaxe Conserve Energy"))
        {
            CardBonus_PickaxeConserveEnergy = CardBonus_PickaxeConserveEnergy + 1;
        }
        else if (cardName.Equals("More Mining Drops"))
        {
            CardBonus_MoreMiningDrops = CardBonus_MoreMiningDrops + 1;
        }
        else if (cardName.Equals("More Pickaxe Bonus Items"))
        {
            CardBonus_MorePickaxeBonusItems = CardBonus_MorePickaxeBonusItems + 1;
        }
        else if (cardName.Equals("Twin Mining Bonus Drops"))
        {
            CardBonus_TwinMiningBonusDrops = CardBonus_TwinMiningBonusDrops + 1;
        }
        else if (cardName.Equals("More Bonus Gems"))
        {
            CardBonus_MoreBonusGems = CardBonus_MoreBonusGems + 1;
        }
        else if (cardName.Equals("Player Glow"))
        {
            CardBonus_PlayerGlow = CardBonus_PlayerGlow + 1;
        }
        else if (cardName.Equals("Find More Gold"))
        {
            CardBonus_FindMoreGold = CardBonus_FindMoreGold + 1;
        }
        else if (cardName.Equals("Random Torch Color"))
        {
            // Besides raising its counter, this card recolours the torch light immediately, so
            // each copy of the card can give a different colour.
            CardBonus_RandomTorchColor = CardBonus_RandomTorchColor + 1;

            //set random color
            Color color = new Color(Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f));

            // The integer overload of Random.Range excludes its upper bound, so randomPick is 0 to
            // 4 and one of the five preset colours below is chosen.
            int randomPick = Random.Range(0, 5);
            if (randomPick == 0)
            {
                color = Color.yellow;
            }
            else if (randomPick == 1)
            {
                color = Color.blue;
            }
            else if (randomPick == 2)
            {
                color = Color.cyan;
            }
            else if (randomPick == 3)
            {
                color = Color.green;
            }
            else if (randomPick == 4)
            {
                color = Color.magenta;
            }

            // GetComponentInChildren checks the torch object itself first and then its children,
            // and returns the first active Light it finds, so only that one light is recoloured.
            playerTorchLightReference.GetComponentInChildren<Light>().color = color;
        }
        else if (cardName.Equals("Brighter Torch"))
        {
            // Brighter Torch only raises its counter; unlike Random Torch Color, it does not touch
            // the light here.
            CardBonus_BrighterTorch = CardBonus_BrighterTorch + 1;
        }


        //AXES...
        if (cardName.Equals("More Axe Bonus Items"))
        {
            // Axe cards: each raises only its own counter by one, and none of them changes a
            // GameObject directly.
            CardBonus_MoreAxeBonusItems = CardBonus_MoreAxeBonusItems + 1;
        }
        else if (cardName.Equals("More Axe Drops"))
        {
            CardBonus_MoreAxeDrops = CardBonus_MoreAxeDrops + 1;
        }
        else if (cardName.Equals("Increased Axe Speed"))
        {
            CardBonus_IncreasedAxeSpeed = CardBonus_IncreasedAxeSpeed + 1;
        }
        else if (cardName.Equals("Axe Conserve Energy"))
        {
            CardBonus_AxeConserveEnergy = CardBonus_AxeConserveEnergy + 1;
        }
        else if (cardName.Equals("More Logging Drops"))
        {
            CardBonus_MoreLoggingDrops = CardBonus_MoreLoggingDrops + 1;
        }
        else if (cardName.Equals("Twin Logging Bonus Drops"))
        {
            CardBonus_TwinLoggingBonusDrops = CardBonus_TwinLoggingBonusDrops + 1;
        }


        //SCYTHES...
        if (cardName.Equals("More Scythe Drops"))
        {
            // Scythe cards follow the same counter-only rule. Find More Rare Herbs lives here,
            // while Find More Herbs sits in the watering-can chain below; they are separate
            // counters.
            CardBonus_MoreScytheDrops = CardBonus_MoreScytheDrops + 1;
        }
        else if (cardName.Equals("Scythe Conserve Energy"))
        {
            CardBonus_ScytheConserveEnergy = CardBonus_ScytheConserveEnergy + 1;
        }
        else if (cardName.Equals("Increased Scythe Speed"))
        {
            CardBonus_IncreasedScytheSpeed = CardBonus_IncreasedScytheSpeed + 1;
        }
        else if (cardName.Equals("Find More Rare Herbs"))
        {
            CardBonus_FindMoreRareHerbs = CardBonus_FindMoreRareHerbs + 1;
        }
        else if (cardName.Equals("Chance To Find Better Seeds"))
        {
            CardBonus_ChanceToFindBetterSeeds = CardBonus_ChanceToFindBetterSeeds + 1;
        }


        //WATERING CANS...
        if (cardName.Equals("Find More Herbs"))
        {
            // Watering-can cards are counter-only as well; moving a card between chains changes
            // nothing, since each chain is tested on every call.
            CardBonus_FindMoreHerbs = CardBonus_FindMoreHerbs + 1;
        }
        else if (cardName.Equals("Next Herb Found Is Rare"))
        {
            CardBonus_NextHerbFoundIsRare = CardBonus_NextHerbFoundIsRare + 1;
        }
        else if (cardName.Equals("Watering Can Conserve Energy"))
        {
            CardBonus_WateringCanConserveEnergy = CardBonus_WateringCanConserveEnergy + 1;
        }
        else if (cardName.Equals("Increased Watering Can Speed"))
        {
            CardBonus_IncreasedWateringCanSpeed = CardBonus_IncreasedWateringCanSpeed + 1;
        }
        else if (cardName.Equals("Watering Can Conserve Water"))
        {
            CardBonus_WateringCanConserveWater = CardBonus_WateringCanConserveWater + 1;
        }
        else if (cardName.Equals("Plants Automatically Watered Overnight"))
        {
            CardBonus_PlantsAutomaticallyWateredOvernight = CardBonus_PlantsAutomaticallyWateredOvernight + 1;
        }


        //HOES...
        if (cardName.Equals("Increased Hoe Speed"))
        {
            // Hoe cards: counter-only, one increment per application.
            CardBonus_IncreasedHoeSpeed = CardBonus_IncreasedHoeSpeed + 1;
        }
        else if (cardName.Equals("Hoe Conserve Energy"))
        {
            CardBonus_HoeConserveEnergy = CardBonus_HoeConserveEnergy + 1;
        }
        else if (cardName.Equals("Hoe Find More Worms"))
        {
            CardBonus_HoeFindMoreWorms = CardBonus_HoeFindMoreWorms + 1;
        }
        else if (cardName.Equals("Hoe Find More Insects"))
        {
            CardBonus_HoeFindMoreInsects = CardBonus_HoeFindMoreInsects + 1;
        }
        else if (cardName.Equals("More Mound Bonus Items"))
        {
            CardBonus_MoreMoundBonusItems = CardBonus_MoreMoundBonusItems + 1;
        }
        else if (cardName.Equals("Hoe More Beetles"))
        {
            CardBonus_HoeMoreBeetles = CardBonus_HoeMoreBeetles + 1;
        }
        else if (cardName.Equals("Hoe More Fossils"))
        {
            CardBonus_HoeMoreFossils = CardBonus_HoeMoreFossils + 1;
        }


        //COMBINED TOOLS...
        if (cardName.Equals("Infinite Energy"))
        {
            // Cards shared across tools: counter-only, with no immediate effect on energy or any
            // object here.
            CardBonus_InfiniteEnergy = CardBonus_InfiniteEnergy + 1;
        }
        else if (cardName.Equals("Conserve Tool Special Tp"))
        {
            CardBonus_ConserveToolSpecialTp = CardBonus_ConserveToolSpecialTp + 1;
        }
        else if (cardName.Equals("Bonus Tool Tp Gain"))
        {
            CardBonus_BonusToolTpGain = CardBonus_BonusToolTpGain + 1;
        }


        //POTS...
        if (cardName.Equals("More Items From Pots"))
        {
            // This chain mixes pot rewards with unrelated cards such as Breathe Underwater and
            // slot-machine pricing. Grouping by chain is only organisational, because every chain
            // is tested on each call.
            CardBonus_MoreItemsFromPots = CardBonus_MoreItemsFromPots + 1;
        }
        else if (cardName.Equals("More Gold From Pots"))
        {
            CardBonus_MoreGoldFromPots = CardBonus_MoreGoldFromPots + 1;
        }
        else if (cardName.Equals("Bottle Of Luck"))
        {
            CardBonus_BottleOfLuck = CardBonus_BottleOfLuck + 1;
        }
        else if (cardName.Equals("Lucky Clover"))
        {
            CardBonus_LuckyClover = CardBonus_LuckyClover + 1;
        }
        else if (cardName.Equals("Player Recover Energy When Passing Out"))
        {
            CardBonus_PlayerRecoverEnergyWhenPassingOut = CardBonus_PlayerRecoverEnergyWhenPassingOut + 1;
        }
        else if (cardName.Equals("More Rare Items From Pots"))
        {
            CardBonus_MoreRareItemsFromPots = CardBonus_MoreRareItemsFromPots + 1;
        }
        else if (cardName.Equals("Breathe Underwater"))
        {
            CardBonus_BreatheUnderwater = CardBonus_BreatheUnderwater + 1;
        }
        else if (cardName.Equals("Player Gains Skill Ups Faster"))
        {
            CardBonus_PlayerGainsSkillUpsFaster = CardBonus_PlayerGainsSkillUpsFaster + 1;
        }
        else if (cardName.Equals("Underwater Air Bubbles Last Longer"))
        {
            CardBonus_UnderwaterAirBubblesLastLonger = CardBonus_UnderwaterAirBubblesLastLonger + 1;
        }
        else if (cardName.Equals("Drop Tiny Bombs With Bombs"))
        {
            CardBonus_DropTinyBombsWithBombs = CardBonus_DropTinyBombsWithBombs + 1;
        }
        else if (cardName.Equals("Slot Machines Half Price Per Spin"))
        {
            CardBonus_SlotMachinesHalfPricePerSpin = CardBonus_SlotMachinesHalfPricePerSpin + 1;
        }


        //FISHING...
        if (cardName.Equals("Chance To Conserve Energy"))
        {
            // Fishing cards are counter-only except Glowing Fishing Bait. Chance To Conserve
            // Energy and Fishing Conserve Energy are separate counters.
            CardBonus_ChanceToConserveEnergy = CardBonus_ChanceToConserveEnergy + 1;
        }
        else if (cardName.Equals("Fishing Conserve Energy"))
        {
            CardBonus_FishingConserveEnergy = CardBonus_FishingConserveEnergy + 1;
        }
        else if (cardName.Equals("Increased Fish Biting Chance"))
        {
            CardBonus_IncreasedFishBitingChance = CardBonus_IncreasedFishBitingChance + 1;
        }
        else if (cardName.Equals("More Fishing Treasure"))
        {
            CardBonus_MoreFishingTreasure = CardBonus_MoreFishingTreasure + 1;
        }
        else if (cardName.Equals("Larger Fish Chance"))
        {
            CardBonus_LargerFishChance = CardBonus_LargerFishChance + 1;
        }
        else if (cardName.Equals("Less Chance Losing Bait"))
        {
            CardBonus_LessChanceLosingBait = CardBonus_LessChanceLosingBait + 1;
        }
        else if (cardName.Equals("Larger Fish"))
        {
            CardBonus_LargerFish = CardBonus_LargerFish + 1;
        }
        else if (cardName.Equals("Next Fishing Catch Bonus Item"))
        {
            CardBonus_NextFishingCatchBonusItem = CardBonus_NextFishingCatchBonusItem + 1;
        }
        else if (cardName.Equals("Next Fishing Catch Bonus Treasure"))
        {
            CardBonus_NextFishingCatchBonusTreasure = CardBonus_NextFishingCatchBonusTreasure + 1;
        }
        else if (cardName.Equals("Instantly Snag"))
        {
            CardBonus_InstantlySnag = CardBonus_InstantlySnag + 1;
        }
        else if (cardName.Equals("Greater Chance Of Rare Fish"))
        {
            CardBonus_GreaterChanceOfRareFish = CardBonus_GreaterChanceOfRareFish + 1;
        }
        else if (cardName.Equals("Night Fishing Bonus"))
        {
            CardBonus_NightFishingBonus = CardBonus_NightFishingBonus + 1;
        }
        else if (cardName.Equals("More Rare Fish"))
        {
            CardBonus_MoreRareFish = CardBonus_MoreRareFish + 1;
        }
        else if (cardName.Equals("Glowing Fishing Bait"))
        {
            CardBonus_GlowingFishingBait = CardBonus_GlowingFishingBait + 1;
            // Glowing Fishing Bait also activates the bait object's child at index 1 straight
            // away. referenceToBaitInWater must be assigned and have at least two children, or
            // GetChild throws and the rest of the method does not run.
            referenceToBaitInWater.transform.GetChild(1).gameObject.SetActive(true); //show glow.
        }
        else if (cardName.Equals("More Game Fish"))
        {
            CardBonus_MoreGameFish = CardBonus_MoreGameFish + 1;
        }
        else if (cardName.Equals("More Sharks"))
        {
            CardBonus_MoreSharks = CardBonus_MoreSharks + 1;
        }
        else if (cardName.Equals("More Jellies"))
        {
            CardBonus_MoreJellies = CardBonus_MoreJellies + 1;
        }
        else if (cardName.Equals("Chance To Catch Extra Fishing Bait"))
        {
            CardBonus_ChanceToCatchExtraFishingBait = CardBonus_ChanceToCatchExtraFishingBait + 1;
        }
        else if (cardName.Equals("Bomb As Bait"))
        {
            CardBonus_BombAsBait = CardBonus_BombAsBait + 1;
        }
        else if (cardName.Equals("Bigger Fishing Bearings"))
        {
            CardBonus_BiggerFishingBearings = CardBonus_BiggerFishingBearings + 1;
        }
        else if (cardName.Equals("Catch Metallic Items Fishing"))
        {
            CardBonus_CatchMetallicItemsFishing = CardBonus_CatchMetallicItemsFishing + 1;
        }
        else if (cardName.Equals("Free Fishing Bait"))
        {
            CardBonus_FreeFishingBait = CardBonus_FreeFishingBait + 1;
        }


        //COMBAT...
        if (cardName.Equals("More Enemy Damage More Drops"))
        {
            // Combat cards: counter-only, one increment per application, with no direct change to
            // health, energy or enemies here.
            CardBonus_MoreEnemyDamageMoreDrops = CardBonus_MoreEnemyDamageMoreDrops + 1;
        }
        else if (cardName.Equals("More Enemy Drops"))
        {
            CardBonus_MoreEnemyDrops = CardBonus_MoreEnemyDrops + 1;
        }
        else if (cardName.Equals("Weaker Enemies"))
        {
            CardBonus_WeakerEnemies = CardBonus_WeakerEnemies + 1;
        }
        else if (cardName.Equals("Attack Damage"))
        {
            CardBonus_AttackDamage = CardBonus_AttackDamage + 1;
        }
        else if (cardName.Equals("Chance Of Bonus Attack Damage"))
        {
            CardBonus_ChanceOfBonusAttackDamage = CardBonus_ChanceOfBonusAttackDamage + 1;
        }
        else if (cardName.Equals("Critical Hit Chance"))
        {
            CardBonus_CriticalHitChance = CardBonus_CriticalHitChance + 1;
        }
        else if (cardName.Equals("Critical Hit Damage"))
        {
            CardBonus_CriticalHitDamage = CardBonus_CriticalHitDamage + 1;
        }
        else if (cardName.Equals("Restore Hp"))
        {
            CardBonus_RestoreHp = CardBonus_RestoreHp + 1;
        }
        else if (cardName.Equals("Restore Energy"))
        {
            CardBonus_RestoreEnergy = CardBonus_RestoreEnergy + 1;
        }
        else if (cardName.Equals("Gain Status Shield"))
        {
            CardBonus_GainStatusShield = CardBonus_GainStatusShield + 1;
        }
        else if (cardName.Equals("Chance To Take No Damage"))
        {
            CardBonus_ChanceToTakeNoDamage = CardBonus_ChanceToTakeNoDamage + 1;
        }
        else if (cardName.Equals("Instakill Regular Enemy"))
        {
            CardBonus_InstakillRegularEnemy = CardBonus_InstakillRegularEnemy + 1;
        }
        else if (cardName.Equals("Auto Revive"))
        {
            CardBonus_AutoRevive = CardBonus_AutoRevive + 1;
        }
        else if (cardName.Equals("Bomb Resistant"))
        {
            CardBonus_BombResistant = CardBonus_BombResistant + 1;
        }
        else if (cardName.Equals("Lots Of Critical Hits On Regular Enemies"))
        {
            CardBonus_LotsOfCriticalHitsOnRegularEnemies = CardBonus_LotsOfCriticalHitsOnRegularEnemies + 1;
        }
        else if (cardName.Equals("Gain Status Prickly"))
        {
            CardBonus_GainStatusPrickly = CardBonus_GainStatusPrickly + 1;
        }
        else if (cardName.Equals("Lava Proof"))
        {
            CardBonus_LavaProof = CardBonus_LavaProof + 1;
        }
        else if (cardName.Equals("Revive At Full Hp"))
        {
            CardBonus_ReviveAtFullHp = CardBonus_ReviveAtFullHp + 1;
        }
        else if (cardName.Equals("Revive At Full Energy"))
        {
            CardBonus_ReviveAtFullEnergy = CardBonus_ReviveAtFullEnergy + 1;
        }
        else if (cardName.Equals("Slime Slayer"))
        {
            CardBonus_SlimeSlayer = CardBonus_SlimeSlayer + 1;
        }


        //FARMING PETS/ANIMALS...
        if (cardName.Equals("Pet Has Infinite Interaction Energy"))
        {
            // Farming pet and animal cards, counter-only.
            CardBonus_PetHasInfiniteInteractionEnergy = CardBonus_PetHasInfiniteInteractionEnergy + 1;
        }
        else if (cardName.Equals("Animal Brush Is More Effective"))
        {
            CardBonus_AnimalBrushIsMoreEffective = CardBonus_AnimalBrushIsMoreEffective + 1;
        }
        else if (cardName.Equals("Milking More Effective"))
        {
            CardBonus_MilkingMoreEffective = CardBonus_MilkingMoreEffective + 1;
        }
        else if (cardName.Equals("Farm Animal Poops More"))
        {
            CardBonus_FarmAnimalPoopsMore = CardBonus_FarmAnimalPoopsMore + 1;
        }
        else if (cardName.Equals("Pets Are Weather Resistant Overnight"))
        {
            CardBonus_PetsAreWeatherResistantOvernight = CardBonus_PetsAreWeatherResistantOvernight + 1;
        }


        //PETS/ANIMALS RACING...
        if (cardName.Equals("Higher Chance Of Rare Racing Competitor"))
        {
            // Racing cards, counter-only. Larger Milk and Double Poop sit in this chain even
            // though related cards appear in the farming-animal chain above; each name still
            // reaches only its own counter.
            CardBonus_HigherChanceOfRareRacingCompetitor = CardBonus_HigherChanceOfRareRacingCompetitor + 1;
        }
        else if (cardName.Equals("Pets Gains Skill Ups Faster"))
        {
            CardBonus_PetsGainsSkillUpsFaster = CardBonus_PetsGainsSkillUpsFaster + 1;
        }
        else if (cardName.Equals("Larger Milk"))
        {
            CardBonus_LargerMilk = CardBonus_LargerMilk + 1;
        }
        else if (cardName.Equals("Double Poop"))
        {
            CardBonus_DoublePoop = CardBonus_DoublePoop + 1;
        }
        else if (cardName.Equals("Racing Restore Energy"))
        {
            CardBonus_RacingRestoreEnergy = CardBonus_RacingRestoreEnergy + 1;
        }
        else if (cardName.Equals("Racing Recover Energy Faster"))
        {
            CardBonus_RacingRecoverEnergyFaster = CardBonus_RacingRecoverEnergyFaster + 1;
        }
        else if (cardName.Equals("Racing Faster Sprint"))
        {
            CardBonus_RacingFasterSprint = CardBonus_RacingFasterSprint + 1;
        }
        else if (cardName.Equals("Racing Double Consolation Prizes"))
        {
            CardBonus_RacingDoubleConsolationPrizes = CardBonus_RacingDoubleConsolationPrizes + 1;
        }
        else if (cardName.Equals("Racing Better Prizes"))
        {
            CardBonus_RacingBetterPrizes = CardBonus_RacingBetterPrizes + 1;
        }
        else if (cardName.Equals("Pet Racing Speed"))
        {
            CardBonus_PetRacingSpeed = CardBonus_PetRacingSpeed + 1;
        }
        else if (cardName.Equals("Luckier Racing"))
        {
            CardBonus_LuckierRacing = CardBonus_LuckierRacing + 1;
        }


        //BOMBS...
        if (cardName.Equals("Increased Bomb Damage"))
        {
            // Bomb cards, counter-only. Take Less Bomb Damage here and Bomb Resistant in the
            // combat chain are separate counters.
            CardBonus_IncreasedBombDamage = CardBonus_IncreasedBombDamage + 1;
        }
        else if (cardName.Equals("Increased Bomb Radius"))
        {
            CardBonus_IncreasedBombRadius = CardBonus_IncreasedBombRadius + 1;
        }
        else if (cardName.Equals("Bomb Recycle Chance"))
        {
            CardBonus_BombRecycleChance = CardBonus_BombRecycleChance + 1;
        }
        else if (cardName.Equals("To Drop Two Bombs As One"))
        {
            CardBonus_ToDropTwoBombsAsOne = CardBonus_ToDropTwoBombsAsOne + 1;
        }
        else if (cardName.Equals("Chance To Find Bombs With Bonus"))
        {
            CardBonus_ChanceToFindBombsWithBonus = CardBonus_ChanceToFindBombsWithBonus + 1;
        }
        else if (cardName.Equals("Take Less Bomb Damage"))
        {
            CardBonus_TakeLessBombDamage = CardBonus_TakeLessBombDamage + 1;
        }


        //FARMING CROPS AND TREES...
        if (cardName.Equals("Harvest Next Fruit At 5x Yield"))
        {
            // Crop and tree cards, counter-only; each 5x, double and triple yield card for fruit,
            // berries and vegetables has its own counter.
            CardBonus_HarvestNextFruitAt5xYield = CardBonus_HarvestNextFruitAt5xYield + 1;
        }
        else if (cardName.Equals("Harvest Next Berry At 5x Yield"))
        {
            CardBonus_HarvestNextBerryAt5xYield = CardBonus_HarvestNextBerryAt5xYield + 1;
        }
        else if (cardName.Equals("Chance At Larger Vegetable Harvesting"))
        {
            CardBonus_ChanceAtLargerVegetableHarvesting = CardBonus_ChanceAtLargerVegetableHarvesting + 1;
        }
        else if (cardName.Equals("Chance At Double Vegetable Harvesting"))
        {
            CardBonus_ChanceAtDoubleVegetableHarvesting = CardBonus_ChanceAtDoubleVegetableHarvesting + 1;
        }
        else if (cardName.Equals("Chance At Double Fruit Harvesting"))
        {
            CardBonus_ChanceAtDoubleFruitHarvesting = CardBonus_ChanceAtDoubleFruitHarvesting + 1;
        }
        else if (cardName.Equals("Chance At Double Berry Harvesting"))
        {
            CardBonus_ChanceAtDoubleBerryHarvesting = CardBonus_ChanceAtDoubleBerryHarvesting + 1;
        }
        else if (cardName.Equals("Chance At Triple Vegetable Harvesting"))
        {
            CardBonus_ChanceAtTripleVegetableHarvesting = CardBonus_ChanceAtTripleVegetableHarvesting + 1;
        }
        else if (cardName.Equals("Chance At Triple Fruit Harvesting"))
        {
            CardBonus_ChanceAtTripleFruitHarvesting = CardBonus_ChanceAtTripleFruitHarvesting + 1;
        }
        else if (cardName.Equals("Chance At Triple Berry Harvesting"))
        {
            CardBonus_ChanceAtTripleBerryHarvesting = CardBonus_ChanceAtTripleBerryHarvesting + 1;
        }
        else if (cardName.Equals("Harvest Next Vegetable At 5x Yield"))
        {
            CardBonus_HarvestNextVegetableAt5xYield = CardBonus_HarvestNextVegetableAt5xYield + 1;
        }
        else if (cardName.Equals("Chance To Conserve Seeds"))
        {
            CardBonus_ChanceToConserveSeeds = CardBonus_ChanceToConserveSeeds + 1;
        }
        else if (cardName.Equals("Chance For Trees To Age Faster"))
        {
            CardBonus_ChanceForTreesToAgeFaster = CardBonus_ChanceForTreesToAgeFaster + 1;
        }
        else if (cardName.Equals("Chance For Bushes To Age Faster"))
        {
            CardBonus_ChanceForBushesToAgeFaster = CardBonus_ChanceForBushesToAgeFaster + 1;
        }
        else if (cardName.Equals("Chance For Vegetables To Age Faster"))
        {
            CardBonus_ChanceForVegetablesToAgeFaster = CardBonus_ChanceForVegetablesToAgeFaster + 1;
        }
        else if (cardName.Equals("Harvest More Berries"))
        {
            CardBonus_HarvestMoreBerries = CardBonus_HarvestMoreBerries + 1;
        }
        else if (cardName.Equals("Vegetables Skip Sprout Phase"))
        {
            CardBonus_VegetablesSkipSproutPhase = CardBonus_VegetablesSkipSproutPhase + 1;
        }
        else if (cardName.Equals("Plants Skip Next Growth Phase"))
        {
            CardBonus_PlantsSkipNextGrowthPhase = CardBonus_PlantsSkipNextGrowthPhase + 1;
        }
        else if (cardName.Equals("Compost Is More Effective"))
        {
            CardBonus_CompostIsMoreEffective = CardBonus_CompostIsMoreEffective + 1;
        }
        else if (cardName.Equals("Chance To Earn Money When Harvesting Crops"))
        {
            CardBonus_ChanceToEarnMoneyWhenHarvestingCrops = CardBonus_ChanceToEarnMoneyWhenHarvestingCrops + 1;
        }
        else if (cardName.Equals("Plant Growth Increases Compost Levels"))
        {
            CardBonus_PlantGrowthIncreasesCompostLevels = CardBonus_PlantGrowthIncreasesCompostLevels + 1;
        }


        //CRAFTING AND PROCESSING...
        if (cardName.Equals("Faster Refining Time"))
        {
            // Crafting, processing and shop cards: the longest chain, still counter-only
            // throughout.
            CardBonus_FasterRefiningTime = CardBonus_FasterRefiningTime + 1;
        }
        else if (cardName.Equals("Conserve Next Crafting Ingredients"))
        {
            CardBonus_ConserveNextCraftingIngredients = CardBonus_ConserveNextCraftingIngredients + 1;
        }
        else if (cardName.Equals("Chance To Recycle Crafting Ingredients"))
        {
            CardBonus_ChanceToRecycleCraftingIngredients = CardBonus_ChanceToRecycleCraftingIngredients + 1;
        }
        else if (cardName.Equals("Chance To Conserve All Crafting Ingredients"))
        {
            CardBonus_ChanceToConserveAllCraftingIngredients = CardBonus_ChanceToConserveAllCraftingIngredients + 1;
        }
        else if (cardName.Equals("Chance For Double Refining Yield"))
        {
            CardBonus_ChanceForDoubleRefiningYield = CardBonus_ChanceForDoubleRefiningYield + 1;
        }
        else if (cardName.Equals("Chance For Triple Refining Yield"))
        {
            CardBonus_ChanceForTripleRefiningYield = CardBonus_ChanceForTripleRefiningYield + 1;
        }
        else if (cardName.Equals("Refine Ingots Faster"))
        {
            CardBonus_RefineIngotsFaster = CardBonus_RefineIngotsFaster + 1;
        }
        else if (cardName.Equals("Receive Random Building Materials"))
        {
            CardBonus_ReceiveRandomBuildingMaterials = CardBonus_ReceiveRandomBuildingMaterials + 1;
        }
        else if (cardName.Equals("Store Discount"))
        {
            CardBonus_StoreDiscount = CardBonus_StoreDiscount + 1;
        }
        else if (cardName.Equals("General Store Discount"))
        {
            CardBonus_GeneralStoreDiscount = CardBonus_GeneralStoreDiscount + 1;
        }
        else if (cardName.Equals("Barn Shop Discount"))
        {
            CardBonus_BarnShopDiscount = CardBonus_BarnShopDiscount + 1;
        }
        else if (cardName.Equals("Bakery Discount"))
        {
            CardBonus_BakeryDiscount = CardBonus_BakeryDiscount + 1;
        }
        else if (cardName.Equals("Gardening Shop Discount"))
        {
            CardBonus_GardeningShopDiscount = CardBonus_GardeningShopDiscount + 1;
        }
        else if (cardName.Equals("Saplings Cost Less"))
        {
            CardBonus_SaplingsCostLess = CardBonus_SaplingsCostLess + 1;
        }
        else if (cardName.Equals("Auctioned Items Sell For More"))
        {
            CardBonus_AuctionedItemsSellForMore = CardBonus_AuctionedItemsSellForMore + 1;
        }
        else if (cardName.Equals("Less Competition Bidding On Auctions"))
        {
            CardBonus_LessCompetitionBiddingOnAuctions = CardBonus_LessCompetitionBiddingOnAuctions + 1;
        }
        else if (cardName.Equals("Earn More Tickets From Arcade Games"))
        {
            CardBonus_EarnMoreTicketsFromArcadeGames = CardBonus_EarnMoreTicketsFromArcadeGames + 1;
        }
        else if (cardName.Equals("Cheaper Arcade Prizes"))
        {
            CardBonus_CheaperArcadePrizes = CardBonus_CheaperArcadePrizes + 1;
        }
        else if (cardName.Equals("Small Refund On All Purchases"))
        {
            CardBonus_SmallRefundOnAllPurchases = CardBonus_SmallRefundOnAllPurchases + 1;
        }
        else if (cardName.Equals("Vending Machine Partial Refunds"))
        {
            CardBonus_VendingMachinePartialRefunds = CardBonus_VendingMachinePartialRefunds + 1;
        }
        else if (cardName.Equals("Get Double From Next Vending Machine"))
        {
            CardBonus_GetDoubleFromNextVendingMachine = CardBonus_GetDoubleFromNextVendingMachine + 1;
        }
        else if (cardName.Equals("More Effective Food"))
        {
            CardBonus_MoreEffectiveFood = CardBonus_MoreEffectiveFood + 1;
        }
        else if (cardName.Equals("Recycle Next Food Eaten"))
        {
            CardBonus_RecycleNextFoodEaten = CardBonus_RecycleNextFoodEaten + 1;
        }
        else if (cardName.Equals("Earn Money After Cooking Next Meal"))
        {
            CardBonus_EarnMoneyAfterCookingNextMeal = CardBonus_EarnMoneyAfterCookingNextMeal + 1;
        }
        else if (cardName.Equals("Halved Refining Time"))
        {
            CardBonus_HalvedRefiningTime = CardBonus_HalvedRefiningTime + 1;
        }
        else if (cardName.Equals("Triple Crystallizer Yield"))
        {
            CardBonus_TripleCrystallizerYield = CardBonus_TripleCrystallizerYield + 1;
        }
        else if (cardName.Equals("Triple Fishing Yield"))
        {
            CardBonus_TripleFishingYield = CardBonus_TripleFishingYield + 1;
        }
        else if (cardName.Equals("Triple Crafting Yield"))
        {
            CardBonus_TripleCraftingYield = CardBonus_TripleCraftingYield + 1;
        }
        else if (cardName.Equals("More Valuable Cooked Dishes"))
        {
            CardBonus_MoreValuableCookedDishes = CardBonus_MoreValuableCookedDishes + 1;
        }
        else if (cardName.Equals("Chance to Increase Compost Quality"))
        {
            // The match string uses a lowercase "to", so the caller must pass exactly "Chance to
            // Increase Compost Quality"; "Chance To Increase Compost Quality" would fall through
            // every chain and change nothing.
            CardBonus_ChancetoIncreaseCompostQuality = CardBonus_ChancetoIncreaseCompostQuality + 1;
        }
        else if (cardName.Equals("Double Refining Yield"))
        {
            // Double Refining Yield and Triple Refining Yield are distinct cards with their own
            // counters, separate from the Chance For Double/Triple Refining Yield cards above.
            CardBonus_DoubleRefiningYield = CardBonus_DoubleRefiningYield + 1;
        }
        else if (cardName.Equals("Triple Refining Yield"))
        {
            CardBonus_TripleRefiningYield = CardBonus_TripleRefiningYield + 1;
        }

    }

    /// <summary>
    /// Puts the barn models into the state for a given tier without writing PlayerBarnTierLevel.
    /// Only 1 and 2 are handled; any other value, 0 included, leaves every object as it was.
    /// </summary>
    public void SetPlayerBarnTierLevel_Loading(int setTierAt)
    {
        // Tier 1 shows the tier-1 exterior and interior, hides the tier-2 ones, and keeps
        // PlayerBarnMiniModelTier2 visible.
        if (setTierAt == 1)
        {
            PlayerBarnMiniModelTier2.SetActive(true);
            PlayerBarnTier1Ref.SetActive(true);
            PlayerBarnTier2Ref.SetActive(false);
            PlayerBarnTier1InteriorRef.SetActive(true);
            PlayerBarnTier2InteriorRef.SetActive(false);
        }

        // Tier 2 is the mirror image and matches exactly what UpgradeYourBarn leaves active, so
        // loading tier 2 gives the same scene as upgrading live.
        if (setTierAt == 2)
        {
            PlayerBarnMiniModelTier2.SetActive(false);
            PlayerBarnTier1Ref.SetActive(false);
            PlayerBarnTier2Ref.SetActive(true);
            PlayerBarnTier1InteriorRef.SetActive(false);
            PlayerBarnTier2InteriorRef.SetActive(true);
        }
    }
    /// <summary>
    /// Same rules as the barn version applied to the chicken coop objects: only 1 and 2 act, and
    /// PlayerChickenCoopTierLevel is not written.
    /// </summary>
    public void SetPlayerChickenCoopTierLevel_Loading(int setTierAt)
    {
        if (setTierAt == 1)
        {
            PlayerChickenCoopMiniModelTier2.SetActive(true);
            PlayerChickenCoopTier1Ref.SetActive(true);
            PlayerChickenCoopTier2Ref.SetActive(false);
            PlayerChickenCoopTier1InteriorRef.SetActive(true);
            PlayerChickenCoopTier2InteriorRef.SetActive(false);
        }

        if (setTierAt == 2)
        {
            PlayerChickenCoopMiniModelTier2.SetActive(false);
            PlayerChickenCoopTier1Ref.SetActive(false);
            PlayerChickenCoopTier2Ref.SetActive(true);
            PlayerChickenCoopTier1InteriorRef.SetActive(false);
            PlayerChickenCoopTier2InteriorRef.SetActive(true);
        }
    }
    /// <summary>
    /// Same rules for the greenhouse objects; PlayerGreenhouseTierLevel is left untouched here.
    /// </summary>
    public void SetPlayerGreenhouseTierLevel_Loading(int setTierAt)
    {
        if (setTierAt == 1)
        {
            PlayerGreenhouseMiniModelTier2.SetActive(true);
            PlayerGreenhouseTier1Ref.SetActive(true);
            PlayerGreenhouseTier2Ref.SetActive(false);
            PlayerGreenhouseTier1InteriorRef.SetActive(true);
            PlayerGreenhouseTier2InteriorRef.SetActive(false);
        }

        if (setTierAt == 2)
        {
            PlayerGreenhouseMiniModelTier2.SetActive(false);
            PlayerGreenhouseTier1Ref.SetActive(false);
            PlayerGreenhouseTier2Ref.SetActive(true);
            PlayerGreenhouseTier1InteriorRef.SetActive(false);
            PlayerGreenhouseTier2InteriorRef.SetActive(true);
        }
    }



    /// <summary>
    /// Live barn upgrade. It may unlock an achievement, records tier 2, then applies the same
    /// object states as SetPlayerBarnTierLevel_Loading(2). Calling it again repeats the unlock call
    /// and leaves the objects unchanged.
    /// </summary>
    public void UpgradeYourBarn()
    {
        // The unlock runs only while the stats object is active. The achievement is picked by
        // position 80 in the list returned by returnRefTo_m_Achievements, so reordering that list
        // changes which one fires.
        if (SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[80]); }

        // The tier is hard-set to 2, not incremented, so there is no path past tier 2 here.
        PlayerBarnTierLevel = 2;

        PlayerBarnMiniModelTier2.SetActive(false);
        PlayerBarnTier1Ref.SetActive(false);
        PlayerBarnTier2Ref.SetActive(true);
        PlayerBarnTier1InteriorRef.SetActive(false);
        PlayerBarnTier2InteriorRef.SetActive(true);
    }

    /// <summary>
    /// Chicken coop counterpart of UpgradeYourBarn, using position 81 in the achievements list
    /// under the same active-object check.
    /// </summary>
    public void UpgradeYourChickenCoop()
    {
        if (SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[81]); }

        PlayerChickenCoopTierLevel = 2;

        PlayerChickenCoopMiniModelTier2.SetActive(false);
        PlayerChickenCoopTier1Ref.SetActive(false);
        PlayerChickenCoopTier2Ref.SetActive(true);
        PlayerChickenCoopTier1InteriorRef.SetActive(false);
        PlayerChickenCoopTier2InteriorRef.SetActive(true);
    }

    /// <summary>
    /// Same as the other two upgrades except that no achievement is unlocked.
    /// </summary>
    public void UpgradeYourGreenhouse()
    {
        PlayerGreenhouseTierLevel = 2;

        PlayerGreenhouseMiniModelTier2.SetActive(false);
        PlayerGreenhouseTier1Ref.SetActive(false);
        PlayerGreenhouseTier2Ref.SetActive(true);
        PlayerGreenhouseTier1InteriorRef.SetActive(false);
        PlayerGreenhouseTier2InteriorRef.SetActive(true);
    }

    /// <summary>
    /// Runs the nightly feeding check. It updates the fed streak from the previous reset's result,
    /// moves Munger's heart level by what the bowls show, then clears the daily flags and empties
    /// both bowls for the new day.
    /// </summary>
    public void Reset_DogBowls_OnNewDay() //called at start of new day.
    {
        Debug.Log("Reset_DogBowls_OnNewDay()");

        // DaysSinceMungerWasFed is 0 only when the previous reset found food, so the streak counts
        // that earlier feeding and trails the bowls by one reset.
        if (DaysSinceMungerWasFed == 0) //if previously fed...
        {
            DaysMungerWasFedInARow = DaysMungerWasFedInARow + 1;

            // Once the streak reaches 90, the unlock call is repeated on every later reset that
            // continues the streak.
            if (DaysMungerWasFedInARow >= 90f)
            {
                if (SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[84]); }
            }
        }
        else
        {
            // If the previous reset found the food bowl empty, the streak drops back to 0.
            DaysMungerWasFedInARow = 0;
        }

        // Incremented before the bowl check, and a filled bowl resets it to 0 just below. Example:
        // with food present, the counter goes 0 → 1 → 0, so the next reset sees 0 and grows the
        // streak. With the bowl empty it stays at 1, so the next reset clears the streak.
        DaysSinceMungerWasFed = DaysSinceMungerWasFed + 1;

        // The bowl's child at index 1 is its visible contents, and its active state is the only
        // feeding signal read here.
        if (MungerFoodBowl.transform.GetChild(1).gameObject.activeSelf) //actually fed bowl.
        {
            // Food and water each move Munger's heart level independently: +0.05 when present,
            // -0.025 when missing. One night therefore ranges from -0.05 (both empty) to +0.10
            // (both filled).
            IncreaseHeartLevelOfSpecificNPC("Munger", 0.05f);

            DaysSinceMungerWasFed = 0;
        }
        else
        {
            IncreaseHeartLevelOfSpecificNPC("Munger", -0.025f);
        }

        // Water affects hearts only; it never touches DaysSinceMungerWasFed or the streak.
        if (MungerWaterBowl.transform.GetChild(1).gameObject.activeSelf) //actually fed bowl.
        {
            IncreaseHeartLevelOfSpecificNPC("Munger", 0.05f);
        }
        else
        {
            IncreaseHeartLevelOfSpecificNPC("Munger", -0.025f);
        }


        // The daily flags are cleared so that feeding and watering can be done again on the new
        // day.
        WateredYourDogToday = false;
        FedYourDogToday = false;

        //hide contents
        MungerFoodBowl.transform.GetChild(1).gameObject.SetActive(false);
        // Hiding the contents must come after both checks above; done earlier, every night would
        // read as unfed and cost hearts.
        MungerWaterBowl.transform.GetChild(1).gameObject.SetActive(false);
    }





    /// <summary>
    /// Treats each direct child of inventorySlotsRef as a slot and inspects only the slot's first
    /// child. That child must carry an ItemData component, otherwise GetComponent returns null and
    /// reading itemName throws.
    /// </summary>
    private bool IsItemInInventory(GameObject inventorySlotsRef, string itemName)
    {
        var numberOfSlots = inventorySlotsRef.transform.childCount;
        for (int i = 0; i < numberOfSlots; i++)
        {
            Transform slot = inventorySlotsRef.transform.GetChild(i);

            // Slots with no children count as empty and are skipped.
            if (slot.childCount > 0)
            {
                // Contains is a case-sensitive substring test, so searching "Seed" also matches an
                // item named "Better Seed". The method returns at the first match without looking
                // at later slots.
                if (slot.GetChild(0).GetComponent<ItemData>().itemName.Contains(itemName))
                {
                    return true;
                }
            }
        }

        // Reached when no slot's item name contains itemName, including when inventorySlotsRef has
        // no children at all.
        return false;
    }
}
