/*
 * Restores one save slot's global game state onto the scene's `inv` object, its
 * `playerStatsReference`, two controller singletons and this component's `savedKeyBindings`.
 * DoLoadGlobalGameInformation asks the file manager to fill a GlobalGameInformationToSave for the
 * given slot; when that comes back null, nothing at all is applied. Otherwise fields are copied
 * group by group, and after most groups a `_Loading`, `Set...` or `Update...` method on `inv` is
 * called so menus, UI text and scene objects match the values just written. Many groups sit in
 * their own try/catch, which logs and sometimes substitutes a default, so one bad group does not
 * stop the rest. Order matters throughout: refresh calls read fields assigned just before them,
 * and the final time-array pass falls back on the season and year restored earlier.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class SavedGameData : MonoBehaviour
{
    /// <summary>
    /// Takes the slot identifier as a string and passes it through unchanged to the file manager,
    /// together with this component's SkuType and the global-information data key. It returns
    /// nothing; every effect is a write to other objects. Assignments outside the try blocks are
    /// not guarded. An exception there, such as a null UI reference on `inv`, propagates out and
    /// skips every later step, including key bindings, position and scene times at the very end.
    /// </summary>
    public void DoLoadGlobalGameInformation(string saveFileNumber)
    {
        // Declared without a value because the load call assigns it through its out parameter,
        // which C# requires to be set before that call returns.
        GlobalGameInformationToSave loadedData;
        // DATA_GLOBALGAMEINFORMATION selects the global-information block of the chosen slot. The
        // result arrives only through the out parameter and is checked for null on the next line
        // before any field is read.
        CornucopiaFileManager.LoadSaveGameData(SkuType, CornucopiaFileManager.DATA_GLOBALGAMEINFORMATION, saveFileNumber, out loadedData);
        // A null result turns the whole method into a no-op: `inv` keeps whatever state it already
        // had, and nothing is logged here.
        if (loadedData != null)
        {
            // The save version is applied first, through a setter method rather than a plain field
            // write, before any other saved value reaches `inv`.
            inv.SetSaveVersion(loadedData.SaveVersion);
            
            inv.sceneName = loadedData.sceneName;
            inv.currentZoneNumber = loadedData.currentZoneNumber;
            // The pending zone change is seeded with the saved current zone, so right after
            // loading both the current zone and the zone to change to name the same zone.
            inv.zoneToChangeToAfterLoadingIn = loadedData.currentZoneNumber;
            inv.sunIntensity = loadedData.sunIntensity;
            inv.cameraZoomDistance = loadedData.cameraZoomDistance;
            inv.cameraYOffset = loadedData.cameraYOffset;
            inv.cameraFOV = loadedData.cameraFOV;
            inv.pitchBlackValue = loadedData.pitchBlackValue;
            inv.MaleCustomizationOutfitPageType = loadedData.MaleCustomizationOutfitPageType;
            inv.FemaleCustomizationOutfitPageType = loadedData.FemaleCustomizationOutfitPageType;

            // The four camera and darkness sliders get the same values written to the fields just
            // above. In Unity, assigning Slider.value raises onValueChanged, so any listener wired
            // to these sliders runs here with the restored numbers, after the backing fields
            // already hold them.
            inv.cameraZoomDistanceSlider.value = loadedData.cameraZoomDistance;
            inv.cameraYOffsetSlider.value = loadedData.cameraYOffset;
            inv.cameraFOVSlider.value = loadedData.cameraFOV;
            inv.PitchBlackValueSlider.value = loadedData.pitchBlackValue;

        // Text scroll speed goes through a loading-specific setter rather than a direct field
        // write, and it is not guarded, so an exception here ends the load.
        inv.SetDialogScrollingSpeed_Loading(loadedData.npcTextScrollSpeed);
        // Only the game-speed setter is guarded. If applying the saved multiplier throws, the
        // catch applies a multiplier of 1 instead and logs the message, so the game still gets a
        // speed value.
        try
        {
            inv.SetGameSpeed_Loading(loadedData.GameSpeedMultiplier);
        }
        catch (Exception ex)
        {
            inv.SetGameSpeed_Loading(1);
            Debug.Log("SetGameSpeed_Loading: " + ex.Message);
        }
        
        // Runs after the camera fields and their sliders have been assigned, so it works from the
        // restored camera values rather than from the previous session's.
        inv.Loading_SetCameraSliderValues();
            
            
            // Money is written before UpdateMoneyTextDisplay so the on-screen amount shows the
            // saved total. totalMoneyEarned is assigned after the refresh, so that display does
            // not depend on it.
            inv.playerStatsReference.money = loadedData.money;
            inv.playerStatsReference.UpdateMoneyTextDisplay();
            inv.playerStatsReference.totalMoneyEarned = loadedData.totalMoneyEarned;
            
            // Level, experience and the experience needed to level up are copied as saved. Nothing
            // here checks that playerExp is below playerExpToLevelUp or recomputes one from the
            // other.
            inv.playerSkillPointsRemaining = loadedData.playerSkillPointsRemaining;
            inv.playerLevel = loadedData.playerLevel;
            inv.playerExp = loadedData.playerExp;
            inv.playerExpToLevelUp = loadedData.playerExpToLevelUp;

            inv.gotMagnifyingGlass = loadedData.gotMagnifyingGlass;
            
            // Each crafting-menu unlock flag is copied one to one from the save.
            // SetAllCraftingRecipesAsLockedOrUnlocked_ForLoading, called after the last flag,
            // reads this state, so a new recipe flag must be assigned above that call or its menu
            // entry keeps its old locked state.
            inv.Furnace_CraftingMenu_Unlocked = loadedData.Furnace_CraftingMenu_Unlocked;
            inv.Tumbler_CraftingMenu_Unlocked = loadedData.Tumbler_CraftingMenu_Unlocked;
            inv.Crystallizer_CraftingMenu_Unlocked = loadedData.Crystallizer_CraftingMenu_Unlocked;
            inv.Forge_CraftingMenu_Unlocked = loadedData.Forge_CraftingMenu_Unlocked;
            inv.StormSpike_CraftingMenu_Unlocked = loadedData.StormSpike_CraftingMenu_Unlocked;
            inv.MinersTreat_CraftingMenu_Unlocked = loadedData.MinersTreat_CraftingMenu_Unlocked;
            inv.MinersBurger_CraftingMenu_Unlocked = loadedData.MinersBurger_CraftingMenu_Unlocked;
            inv.MinersPie_CraftingMenu_Unlocked = loadedData.MinersPie_CraftingMenu_Unlocked;
            inv.Saw_CraftingMenu_Unlocked = loadedData.Saw_CraftingMenu_Unlocked;
            inv.Sander_CraftingMenu_Unlocked = loadedData.Sander_CraftingMenu_Unlocked;
            inv.Grinder_CraftingMenu_Unlocked = loadedData.Grinder_CraftingMenu_Unlocked;
            inv.BeeColony_CraftingMenu_Unlocked = loadedData.BeeColony_CraftingMenu_Unlocked;
            inv.AgingBarrel_CraftingMenu_Unlocked = loadedData.AgingBarrel_CraftingMenu_Unlocked;
            inv.MushroomBag_CraftingMenu_Unlocked = loadedData.MushroomBag_CraftingMenu_Unlocked;
            
            // Sapling, nut and tapping-bucket recipe flags follow the same one-to-one pattern;
            // their grouping here only mirrors the save layout and carries no ordering rule among
            // them.
            inv.AshTreeSapling_CraftingMenu_Unlocked = loadedData.AshTreeSapling_CraftingMenu_Unlocked;
            inv.SpruceTreeSapling_CraftingMenu_Unlocked = loadedData.SpruceTreeSapling_CraftingMenu_Unlocked;
            inv.BirchTreeSapling_CraftingMenu_Unlocked = loadedData.BirchTreeSapling_CraftingMenu_Unlocked;
            inv.PineTreeSapling_CraftingMenu_Unlocked = loadedData.PineTreeSapling_CraftingMenu_Unlocked;
            inv.ElmTreeSapling_CraftingMenu_Unlocked = loadedData.ElmTreeSapling_CraftingMenu_Unlocked;
            inv.FirTreeSapling_CraftingMenu_Unlocked = loadedData.FirTreeSapling_CraftingMenu_Unlocked;
            inv.MapleTreeSapling_CraftingMenu_Unlocked = loadedData.MapleTreeSapling_CraftingMenu_Unlocked;
            inv.WillowTreeSapling_CraftingMenu_Unlocked = loadedData.WillowTreeSapling_CraftingMenu_Unlocked;
            
            inv.KikiNut_CraftingMenu_Unlocked = loadedData.KikiNut_CraftingMenu_Unlocked;
            inv.PaeNut_CraftingMenu_Unlocked = loadedData.PaeNut_CraftingMenu_Unlocked;
            inv.PiraNut_CraftingMenu_Unlocked = loadedData.PiraNut_CraftingMenu_Unlocked;
            inv.PutaNut_CraftingMenu_Unlocked = loadedData.PutaNut_CraftingMenu_Unlocked;
            inv.MiptaNut_CraftingMenu_Unlocked = loadedData.MiptaNut_CraftingMenu_Unlocked;
            inv.EhoNut_CraftingMenu_Unlocked = loadedData.EhoNut_CraftingMenu_Unlocked;
            inv.GubuNut_CraftingMenu_Unlocked = loadedData.GubuNut_CraftingMenu_Unlocked;
            inv.DuduNut_CraftingMenu_Unlocked = loadedData.DuduNut_CraftingMenu_Unlocked;
            inv.TappingBucket_CraftingMenu_Unlocked = loadedData.TappingBucket_CraftingMenu_Unlocked;
            
            // Fence, composting, soil-bag, sprinkler, seed and machine recipe flags continue the
            // block. All of them must be set before the crafting refresh that ends the block.
            inv.Fence_CraftingMenu_Unlocked = loadedData.Fence_CraftingMenu_Unlocked;
            inv.FenceGate_CraftingMenu_Unlocked = loadedData.FenceGate_CraftingMenu_Unlocked;
            
            inv.CompostBin_CraftingMenu_Unlocked = loadedData.CompostBin_CraftingMenu_Unlocked;
            inv.WormComposter_CraftingMenu_Unlocked = loadedData.WormComposter_CraftingMenu_Unlocked;
            inv.RecyclingBin_CraftingMenu_Unlocked = loadedData.RecyclingBin_CraftingMenu_Unlocked;
            inv.Kiln_CraftingMenu_Unlocked = loadedData.Kiln_CraftingMenu_Unlocked;
            inv.BagOfSand_CraftingMenu_Unlocked = loadedData.BagOfSand_CraftingMenu_Unlocked;
            inv.BagOfClay_CraftingMenu_Unlocked = loadedData.BagOfClay_CraftingMenu_Unlocked;
            inv.BagOfSilt_CraftingMenu_Unlocked = loadedData.BagOfSilt_CraftingMenu_Unlocked;
            
            inv.Sprinkler_CraftingMenu_Unlocked = loadedData.Sprinkler_CraftingMenu_Unlocked;
            inv.MythrilSprinkler_CraftingMenu_Unlocked = loadedData.MythrilSprinkler_CraftingMenu_Unlocked;
            inv.RainbowSprinkler_CraftingMenu_Unlocked = loadedData.RainbowSprinkler_CraftingMenu_Unlocked;
            
            inv.SeedExtractor_CraftingMenu_Unlocked = loadedData.SeedExtractor_CraftingMenu_Unlocked;
            inv.WildRootSeeds_CraftingMenu_Unlocked = loadedData.WildRootSeeds_CraftingMenu_Unlocked;
            inv.RootedSeeds_CraftingMenu_Unlocked = loadedData.RootedSeeds_CraftingMenu_Unlocked;
            inv.LeafySeeds_CraftingMenu_Unlocked = loadedData.LeafySeeds_CraftingMenu_Unlocked;
            inv.PlumpSeeds_CraftingMenu_Unlocked = loadedData.PlumpSeeds_CraftingMenu_Unlocked;
            inv.FibrousSeeds_CraftingMenu_Unlocked = loadedData.FibrousSeeds_CraftingMenu_Unlocked;
            inv.CarrotSeeds_CraftingMenu_Unlocked = loadedData.CarrotSeeds_CraftingMenu_Unlocked;
            inv.LettuceSeeds_CraftingMenu_Unlocked = loadedData.LettuceSeeds_CraftingMenu_Unlocked;
            inv.TomatoSeeds_CraftingMenu_Unlocked = loadedData.TomatoSeeds_CraftingMenu_Unlocked;
            inv.BeanSeeds_CraftingMenu_Unlocked = loadedData.BeanSeeds_CraftingMenu_Unlocked;
            inv.RiceSeeds_CraftingMenu_Unlocked = loadedData.RiceSeeds_CraftingMenu_Unlocked;
            inv.WheatSeeds_CraftingMenu_Unlocked = loadedData.WheatSeeds_CraftingMenu_Unlocked;
            inv.BarleySeeds_CraftingMenu_Unlocked = loadedData.BarleySeeds_CraftingMenu_Unlocked;
            inv.RyeSeeds_CraftingMenu_Unlocked = loadedData.RyeSeeds_CraftingMenu_Unlocked;
            inv.OatsSeeds_CraftingMenu_Unlocked = loadedData.OatsSeeds_CraftingMenu_Unlocked;
            inv.MilletSeeds_CraftingMenu_Unlocked = loadedData.MilletSeeds_CraftingMenu_Unlocked;
            
            inv.SewingWheel_CraftingMenu_Unlocked = loadedData.SewingWheel_CraftingMenu_Unlocked;
            
            inv.DairyDensifier_CraftingMenu_Unlocked = loadedData.DairyDensifier_CraftingMenu_Unlocked;
            inv.Incubator_CraftingMenu_Unlocked = loadedData.Incubator_CraftingMenu_Unlocked;
            inv.ButterChurn_CraftingMenu_Unlocked = loadedData.ButterChurn_CraftingMenu_Unlocked;
            inv.Mayonizer_CraftingMenu_Unlocked = loadedData.Mayonizer_CraftingMenu_Unlocked;
            inv.YogurtMaker_CraftingMenu_Unlocked = loadedData.YogurtMaker_CraftingMenu_Unlocked;
            inv.HoneyCentrifuge_CraftingMenu_Unlocked = loadedData.HoneyCentrifuge_CraftingMenu_Unlocked;
            
            
            inv.PetTreat_CraftingMenu_Unlocked = loadedData.PetTreat_CraftingMenu_Unlocked;
            inv.TastyPetTreat_CraftingMenu_Unlocked = loadedData.TastyPetTreat_CraftingMenu_Unlocked;
            inv.DeliciousPetTreat_CraftingMenu_Unlocked = loadedData.DeliciousPetTreat_CraftingMenu_Unlocked;
            inv.GourmetPetTreat_CraftingMenu_Unlocked = loadedData.GourmetPetTreat_CraftingMenu_Unlocked;
            inv.Compactor_CraftingMenu_Unlocked = loadedData.Compactor_CraftingMenu_Unlocked;
            
            inv.FishTrap_CraftingMenu_Unlocked = loadedData.FishTrap_CraftingMenu_Unlocked;
            inv.BasicFishingBait_CraftingMenu_Unlocked = loadedData.BasicFishingBait_CraftingMenu_Unlocked;
            inv.GoodFishingBait_CraftingMenu_Unlocked = loadedData.GoodFishingBait_CraftingMenu_Unlocked;
            inv.SuperiorFishingBait_CraftingMenu_Unlocked = loadedData.SuperiorFishingBait_CraftingMenu_Unlocked;
            
            inv.Canner_CraftingMenu_Unlocked = loadedData.Canner_CraftingMenu_Unlocked;
            inv.Juicer_CraftingMenu_Unlocked = loadedData.Juicer_CraftingMenu_Unlocked;
            inv.IcecreamMaker_CraftingMenu_Unlocked = loadedData.IcecreamMaker_CraftingMenu_Unlocked;
            inv.Mixer_CraftingMenu_Unlocked = loadedData.Mixer_CraftingMenu_Unlocked;
            inv.OilExtractor_CraftingMenu_Unlocked = loadedData.OilExtractor_CraftingMenu_Unlocked;
            inv.Dehydrator_CraftingMenu_Unlocked = loadedData.Dehydrator_CraftingMenu_Unlocked;
            inv.Distiller_CraftingMenu_Unlocked = loadedData.Distiller_CraftingMenu_Unlocked;
            
            // The scarecrow, bomb, chest and ladder recipe flags close the group that the crafting
            // refresh reads.
            inv.MaleScarecrow_CraftingMenu_Unlocked = loadedData.MaleScarecrow_CraftingMenu_Unlocked;
            inv.FemaleScarecrow_CraftingMenu_Unlocked = loadedData.FemaleScarecrow_CraftingMenu_Unlocked;
            inv.SpookyScarecrow_CraftingMenu_Unlocked = loadedData.SpookyScarecrow_CraftingMenu_Unlocked;
            inv.VintageMaleScarecrow_CraftingMenu_Unlocked = loadedData.VintageMaleScarecrow_CraftingMenu_Unlocked;
            inv.VintageFemaleScarecrow_CraftingMenu_Unlocked = loadedData.VintageFemaleScarecrow_CraftingMenu_Unlocked;
            inv.MelonScarecrow_CraftingMenu_Unlocked = loadedData.MelonScarecrow_CraftingMenu_Unlocked;
            
            inv.GourmetProcessor_CraftingMenu_Unlocked = loadedData.GourmetProcessor_CraftingMenu_Unlocked;
            
            inv.TinyBomb_CraftingMenu_Unlocked = loadedData.TinyBomb_CraftingMenu_Unlocked;
            inv.Bomb_CraftingMenu_Unlocked = loadedData.Bomb_CraftingMenu_Unlocked;
            inv.FastBomb_CraftingMenu_Unlocked = loadedData.FastBomb_CraftingMenu_Unlocked;
            inv.MagicBomb_CraftingMenu_Unlocked = loadedData.MagicBomb_CraftingMenu_Unlocked;
            inv.Fireworks_CraftingMenu_Unlocked = loadedData.Fireworks_CraftingMenu_Unlocked;
            inv.MagneticBomb_CraftingMenu_Unlocked = loadedData.MagneticBomb_CraftingMenu_Unlocked;
            inv.Dynamite_CraftingMenu_Unlocked = loadedData.Dynamite_CraftingMenu_Unlocked;
            inv.IceBomb_CraftingMenu_Unlocked = loadedData.IceBomb_CraftingMenu_Unlocked;
            inv.StarBomb_CraftingMenu_Unlocked = loadedData.StarBomb_CraftingMenu_Unlocked;
            inv.SoilBomb_CraftingMenu_Unlocked = loadedData.SoilBomb_CraftingMenu_Unlocked;
            inv.CakeBomb_CraftingMenu_Unlocked = loadedData.CakeBomb_CraftingMenu_Unlocked;
            inv.EggBomb_CraftingMenu_Unlocked = loadedData.EggBomb_CraftingMenu_Unlocked;
            inv.EnchantedBomb_CraftingMenu_Unlocked = loadedData.EnchantedBomb_CraftingMenu_Unlocked;
            inv.StickyBomb_CraftingMenu_Unlocked = loadedData.StickyBomb_CraftingMenu_Unlocked;
            inv.CherryBomb_CraftingMenu_Unlocked = loadedData.CherryBomb_CraftingMenu_Unlocked;
            inv.ToxicBomb_CraftingMenu_Unlocked = loadedData.ToxicBomb_CraftingMenu_Unlocked;
            inv.PlasticExplosive_CraftingMenu_Unlocked = loadedData.PlasticExplosive_CraftingMenu_Unlocked;
            inv.MagneticDynamite_CraftingMenu_Unlocked = loadedData.MagneticDynamite_CraftingMenu_Unlocked;
            inv.OfftuneBomb_CraftingMenu_Unlocked = loadedData.OfftuneBomb_CraftingMenu_Unlocked;
            inv.SpookyBomb_CraftingMenu_Unlocked = loadedData.SpookyBomb_CraftingMenu_Unlocked;
            inv.TimeBomb_CraftingMenu_Unlocked = loadedData.TimeBomb_CraftingMenu_Unlocked;
            inv.MenacingBomb_CraftingMenu_Unlocked = loadedData.MenacingBomb_CraftingMenu_Unlocked;
            inv.GoldenBomb_CraftingMenu_Unlocked = loadedData.GoldenBomb_CraftingMenu_Unlocked;
            inv.NuclearBomb_CraftingMenu_Unlocked = loadedData.NuclearBomb_CraftingMenu_Unlocked;
            
            inv.Chest_CraftingMenu_Unlocked = loadedData.Chest_CraftingMenu_Unlocked;
            
            inv.UndergroundLadder_CraftingMenu_Unlocked = loadedData.UndergroundLadder_CraftingMenu_Unlocked;
            
            // Runs once, after every unlock flag above has been restored, so each recipe's locked
            // or unlocked state in the crafting menus is rebuilt from the loaded flags rather than
            // from earlier session values.
            inv.SetAllCraftingRecipesAsLockedOrUnlocked_ForLoading();
            
            // Ten skills are restored as three parallel groups: ticks, experience, then level.
            // Each value is copied independently, with no check that a level agrees with its
            // experience.
            inv.miningSkillTick = loadedData.miningSkillTick;
            inv.loggingSkillTick = loadedData.loggingSkillTick;
            inv.tillingSkillTick = loadedData.tillingSkillTick;
            inv.wateringCanSkillTick = loadedData.wateringCanSkillTick;
            inv.scytheSkillTick = loadedData.scytheSkillTick;
            inv.fishingSkillTick = loadedData.fishingSkillTick;
            inv.brushSkillTick = loadedData.brushSkillTick;
            inv.combatSkillTick = loadedData.combatSkillTick;
            inv.bombSkillTick = loadedData.bombSkillTick;
            inv.gardeningSkillTick = loadedData.gardeningSkillTick;
            inv.miningSkillExp = loadedData.miningSkillExp;
            inv.loggingSkillExp = loadedData.loggingSkillExp;
            inv.tillingSkillExp = loadedData.tillingSkillExp;
            inv.wateringCanSkillExp = loadedData.wateringCanSkillExp;
            inv.scytheSkillExp = loadedData.scytheSkillExp;
            inv.fishingSkillExp = loadedData.fishingSkillExp;
            inv.brushSkillExp = loadedData.brushSkillExp;
            inv.combatSkillExp = loadedData.combatSkillExp;
            inv.bombSkillExp = loadedData.bombSkillExp;
            inv.gardeningSkillExp = loadedData.gardeningSkillExp;
            inv.miningSkillLevel = loadedData.miningSkillLevel;
            inv.loggingSkillLevel = loadedData.loggingSkillLevel;
            inv.tillingSkillLevel = loadedData.tillingSkillLevel;
            inv.wateringCanSkillLevel = loadedData.wateringCanSkillLevel;
            inv.scytheSkillLevel = loadedData.scytheSkillLevel;
            inv.fishingSkillLevel = loadedData.fishingSkillLevel;
            inv.brushSkillLevel = loadedData.brushSkillLevel;
            inv.combatSkillLevel = loadedData.combatSkillLevel;
            inv.bombSkillLevel = loadedData.bombSkillLevel;
            inv.gardeningSkillLevel = loadedData.gardeningSkillLevel;

            // A single gift flag, copied on its own with no follow-up refresh.
            inv.Gave_HaveABabyGift = loadedData.Gave_HaveABabyGift;
            
            // The ownership flag is assigned before SetLandForSaleLoading so that method sees the
            // saved state when it sets up the land-for-sale objects.
            inv.LandForSale1_Owned = loadedData.LandForSale1_Owned;
            inv.SetLandForSaleLoading();
            
            // All three house ownership flags are set first, then SetHouseForSaleLoading runs once
            // for the three together.
            inv.HouseForSale1_Owned = loadedData.HouseForSale1_Owned;
            inv.HouseForSale2_Owned = loadedData.HouseForSale2_Owned;
            inv.HouseForSale3_Owned = loadedData.HouseForSale3_Owned;
            inv.SetHouseForSaleLoading();

            // Each player skill is stored as a triple: current value, its _Max and its _Available.
            // The triples are copied verbatim; nothing here enforces current not above max or
            // recalculates availability, so a save holding 3 with a max of 2 loads as 3 and 2.
            inv.playerSkill_Mounds = loadedData.playerSkill_Mounds;
            inv.playerSkill_Mounds_Max = loadedData.playerSkill_Mounds_Max;
            inv.playerSkill_Mounds_Available = loadedData.playerSkill_Mounds_Available;
            inv.playerSkill_TwinWorms = loadedData.playerSkill_TwinWorms;
            inv.playerSkill_TwinWorms_Max = loadedData.playerSkill_TwinWorms_Max;
            inv.playerSkill_TwinWorms_Available = loadedData.playerSkill_TwinWorms_Available;
            inv.playerSkill_RareBait = loadedData.playerSkill_RareBait;
            inv.playerSkill_RareBait_Max = loadedData.playerSkill_RareBait_Max;
            inv.playerSkill_RareBait_Available = loadedData.playerSkill_RareBait_Available;
            inv.playerSkill_AxeEndurance = loadedData.playerSkill_AxeEndurance;
            inv.playerSkill_AxeEndurance_Max = loadedData.playerSkill_AxeEndurance_Max;
            inv.playerSkill_AxeEndurance_Available = loadedData.playerSkill_AxeEndurance_Available;
            inv.playerSkill_DoubleDropsLogging = loadedData.playerSkill_DoubleDropsLogging;
            inv.playerSkill_DoubleDropsLogging_Max = loadedData.playerSkill_DoubleDropsLogging_Max;
            inv.playerSkill_DoubleDropsLogging_Available = loadedData.playerSkill_DoubleDropsLogging_Available;
            inv.playerSkill_SecretDropsLogging = loadedData.playerSkill_SecretDropsLogging;
            inv.playerSkill_SecretDropsLogging_Max = loadedData.playerSkill_SecretDropsLogging_Max;
            inv.playerSkill_SecretDropsLogging_Available = loadedData.playerSkill_SecretDropsLogging_Available;
            inv.playerSkill_PickaxeEndurance = loadedData.playerSkill_PickaxeEndurance;
            inv.playerSkill_PickaxeEndurance_Max = loadedData.playerSkill_PickaxeEndurance_Max;
            inv.playerSkill_PickaxeEndurance_Available = loadedData.playerSkill_PickaxeEndurance_Available;
            inv.playerSkill_DoubleDropsMining = loadedData.playerSkill_DoubleDropsMining;
            inv.playerSkill_DoubleDropsMining_Max = loadedData.playerSkill_DoubleDropsMining_Max;
            inv.playerSkill_DoubleDropsMining_Available = loadedData.playerSkill_DoubleDropsMining_Available;
            inv.playerSkill_SecretDropsMining = loadedData.playerSkill_SecretDropsMining;
            inv.playerSkill_SecretDropsMining_Max = loadedData.playerSkill_SecretDropsMining_Max;
            inv.playerSkill_SecretDropsMining_Available = loadedData.playerSkill_SecretDropsMining_Available;
            inv.playerSkill_OreBomber = loadedData.playerSkill_OreBomber;
            inv.playerSkill_OreBomber_Max = loadedData.playerSkill_OreBomber_Max;
            inv.playerSkill_OreBomber_Available = loadedData.playerSkill_OreBomber_Available;
            inv.playerSkill_ExplosionRadius = loadedData.playerSkill_ExplosionRadius;
            inv.playerSkill_ExplosionRadius_Max = loadedData.playerSkill_ExplosionRadius_Max;
            inv.playerSkill_ExplosionRadius_Available = loadedData.playerSkill_ExplosionRadius_Available;
            inv.playerSkill_ItemBomber = loadedData.playerSkill_ItemBomber;
            inv.playerSkill_ItemBomber_Max = loadedData.playerSkill_ItemBomber_Max;
            inv.playerSkill_ItemBomber_Available = loadedData.playerSkill_ItemBomber_Available;
            inv.playerSkill_KickingEndurance = loadedData.playerSkill_KickingEndurance;
            inv.playerSkill_KickingEndurance_Max = loadedData.playerSkill_KickingEndurance_Max;
            inv.playerSkill_KickingEndurance_Available = loadedData.playerSkill_KickingEndurance_Available;
            inv.playerSkill_RootingBehavior = loadedData.playerSkill_RootingBehavior;
            inv.playerSkill_RootingBehavior_Max = loadedData.playerSkill_RootingBehavior_Max;
            inv.playerSkill_RootingBehavior_Available = loadedData.playerSkill_RootingBehavior_Available;
            inv.playerSkill_AnotherMound = loadedData.playerSkill_AnotherMound;
            inv.playerSkill_AnotherMound_Max = loadedData.playerSkill_AnotherMound_Max;
            inv.playerSkill_AnotherMound_Available = loadedData.playerSkill_AnotherMound_Available;
            inv.playerSkill_KickFaster = loadedData.playerSkill_KickFaster;
            inv.playerSkill_KickFaster_Max = loadedData.playerSkill_KickFaster_Max;
            inv.playerSkill_KickFaster_Available = loadedData.playerSkill_KickFaster_Available;
            inv.playerSkill_DoubleKick = loadedData.playerSkill_DoubleKick;
            inv.playerSkill_DoubleKick_Max = loadedData.playerSkill_DoubleKick_Max;
            inv.playerSkill_DoubleKick_Available = loadedData.playerSkill_DoubleKick_Available;
            inv.playerSkill_SpecialDropsLogging = loadedData.playerSkill_SpecialDropsLogging;
            inv.playerSkill_SpecialDropsLogging_Max = loadedData.playerSkill_SpecialDropsLogging_Max;
            inv.playerSkill_SpecialDropsLogging_Available = loadedData.playerSkill_SpecialDropsLogging_Available;
            inv.playerSkill_UncoverHiddenItem = loadedData.playerSkill_UncoverHiddenItem;
            inv.playerSkill_UncoverHiddenItem_Max = loadedData.playerSkill_UncoverHiddenItem_Max;
            inv.playerSkill_UncoverHiddenItem_Available = loadedData.playerSkill_UncoverHiddenItem_Available;
            inv.playerSkill_HealthyRock = loadedData.playerSkill_HealthyRock;
            inv.playerSkill_HealthyRock_Max = loadedData.playerSkill_HealthyRock_Max;
            inv.playerSkill_HealthyRock_Available = loadedData.playerSkill_HealthyRock_Available;
            inv.playerSkill_SpecialDropsMining = loadedData.playerSkill_SpecialDropsMining;
            inv.playerSkill_SpecialDropsMining_Max = loadedData.playerSkill_SpecialDropsMining_Max;
            inv.playerSkill_SpecialDropsMining_Available = loadedData.playerSkill_SpecialDropsMining_Available;
            inv.playerSkill_ExpOnKill = loadedData.playerSkill_ExpOnKill;
            inv.playerSkill_ExpOnKill_Max = loadedData.playerSkill_ExpOnKill_Max;
            inv.playerSkill_ExpOnKill_Available = loadedData.playerSkill_ExpOnKill_Available;
            inv.playerSkill_CriticalHits = loadedData.playerSkill_CriticalHits;
            inv.playerSkill_CriticalHits_Max = loadedData.playerSkill_CriticalHits_Max;
            inv.playerSkill_CriticalHits_Available = loadedData.playerSkill_CriticalHits_Available;
            inv.playerSkill_CombatHardened = loadedData.playerSkill_CombatHardened;
            inv.playerSkill_CombatHardened_Max = loadedData.playerSkill_CombatHardened_Max;
            inv.playerSkill_CombatHardened_Available = loadedData.playerSkill_CombatHardened_Available;
            inv.playerSkill_Encouragement = loadedData.playerSkill_Encouragement;
            inv.playerSkill_Encouragement_Max = loadedData.playerSkill_Encouragement_Max;
            inv.playerSkill_Encouragement_Available = loadedData.playerSkill_Encouragement_Available;
            inv.playerSkill_ConsolationPrize = loadedData.playerSkill_ConsolationPrize;
            inv.playerSkill_ConsolationPrize_Max = loadedData.playerSkill_ConsolationPrize_Max;
            inv.playerSkill_ConsolationPrize_Available = loadedData.playerSkill_ConsolationPrize_Available;
            inv.playerSkill_SecondWind = loadedData.playerSkill_SecondWind;
            inv.playerSkill_SecondWind_Max = loadedData.playerSkill_SecondWind_Max;
            inv.playerSkill_SecondWind_Available = loadedData.playerSkill_SecondWind_Available;
            inv.playerSkill_CharmingPersonality = loadedData.playerSkill_CharmingPersonality;
            inv.playerSkill_CharmingPersonality_Max = loadedData.playerSkill_CharmingPersonality_Max;
            inv.playerSkill_CharmingPersonality_Available = loadedData.playerSkill_CharmingPersonality_Available;
            inv.playerSkill_Thoughtful = loadedData.playerSkill_Thoughtful;
            inv.playerSkill_Thoughtful_Max = loadedData.playerSkill_Thoughtful_Max;
            inv.playerSkill_Thoughtful_Available = loadedData.playerSkill_Thoughtful_Available;
            inv.playerSkill_PrizedCustomer = loadedData.playerSkill_PrizedCustomer;
            inv.playerSkill_PrizedCustomer_Max = loadedData.playerSkill_PrizedCustomer_Max;
            inv.playerSkill_PrizedCustomer_Available = loadedData.playerSkill_PrizedCustomer_Available;
            inv.playerSkill_TasteTheDirt = loadedData.playerSkill_TasteTheDirt;
            inv.playerSkill_TasteTheDirt_Max = loadedData.playerSkill_TasteTheDirt_Max;
            inv.playerSkill_TasteTheDirt_Available = loadedData.playerSkill_TasteTheDirt_Available;
            inv.playerSkill_LongerBenefits = loadedData.playerSkill_LongerBenefits;
            inv.playerSkill_LongerBenefits_Max = loadedData.playerSkill_LongerBenefits_Max;
            inv.playerSkill_LongerBenefits_Available = loadedData.playerSkill_LongerBenefits_Available;
            inv.playerSkill_RefinedTaste = loadedData.playerSkill_RefinedTaste;
            inv.playerSkill_RefinedTaste_Max = loadedData.playerSkill_RefinedTaste_Max;
            inv.playerSkill_RefinedTaste_Available = loadedData.playerSkill_RefinedTaste_Available;
            inv.playerSkill_SkilledTilling = loadedData.playerSkill_SkilledTilling;
            inv.playerSkill_SkilledTilling_Max = loadedData.playerSkill_SkilledTilling_Max;
            inv.playerSkill_SkilledTilling_Available = loadedData.playerSkill_SkilledTilling_Available;
            inv.playerSkill_SeedExtraction = loadedData.playerSkill_SeedExtraction;
            inv.playerSkill_SeedExtraction_Max = loadedData.playerSkill_SeedExtraction_Max;
            inv.playerSkill_SeedExtraction_Available = loadedData.playerSkill_SeedExtraction_Available;
            inv.playerSkill_DeepRoots = loadedData.playerSkill_DeepRoots;
            inv.playerSkill_DeepRoots_Max = loadedData.playerSkill_DeepRoots_Max;
            inv.playerSkill_DeepRoots_Available = loadedData.playerSkill_DeepRoots_Available;
            inv.playerSkill_SeedConservation = loadedData.playerSkill_SeedConservation;
            inv.playerSkill_SeedConservation_Max = loadedData.playerSkill_SeedConservation_Max;
            inv.playerSkill_SeedConservation_Available = loadedData.playerSkill_SeedConservation_Available;
            inv.playerSkill_Gardener = loadedData.playerSkill_Gardener;
            inv.playerSkill_Gardener_Max = loadedData.playerSkill_Gardener_Max;
            inv.playerSkill_Gardener_Available = loadedData.playerSkill_Gardener_Available;
            inv.playerSkill_GreaterYield = loadedData.playerSkill_GreaterYield;
            inv.playerSkill_GreaterYield_Max = loadedData.playerSkill_GreaterYield_Max;
            inv.playerSkill_GreaterYield_Available = loadedData.playerSkill_GreaterYield_Available;
            inv.playerSkill_RecoveredMaterials = loadedData.playerSkill_RecoveredMaterials;
            inv.playerSkill_RecoveredMaterials_Max = loadedData.playerSkill_RecoveredMaterials_Max;
            inv.playerSkill_RecoveredMaterials_Available = loadedData.playerSkill_RecoveredMaterials_Available;
            inv.playerSkill_Logistics = loadedData.playerSkill_Logistics;
            inv.playerSkill_Logistics_Max = loadedData.playerSkill_Logistics_Max;
            inv.playerSkill_Logistics_Available = loadedData.playerSkill_Logistics_Available;
            inv.playerSkill_Industry = loadedData.playerSkill_Industry;
            inv.playerSkill_Industry_Max = loadedData.playerSkill_Industry_Max;
            inv.playerSkill_Industry_Available = loadedData.playerSkill_Industry_Available;
            
            
            // Gender, names, save number, save date text and play time go straight into `inv` and
            // the player stats object. saveNumber comes from the file contents, not from the
            // saveFileNumber argument used to find the file.
            inv.playerStatsReference.gender = loadedData.gender;
            inv.playerStatsReference.otherGender = loadedData.otherGender;
            inv.FarmName = loadedData.FarmName;
            inv.PlayerName = loadedData.PlayerName;
            inv.saveNumber = loadedData.saveNumber;
            inv.DateOfSave = loadedData.DateOfSave;
            inv.PlayTime = loadedData.PlayTime;
            
            // HP and energy with their maxima are restored before both GUI update calls so the
            // bars draw the saved numbers. No clamping happens here, so a saved hp above maxhp
            // loads that way.
            inv.playerStatsReference.hp = loadedData.playerHp;
            inv.playerStatsReference.maxhp = loadedData.playerMaxHp;
            inv.playerStatsReference.energy = loadedData.playerEnergy;
            inv.playerStatsReference.maxenergy = loadedData.playerMaxEnergy;
            inv.playerStatsReference.updateHealthDisplayGUI();
            inv.playerStatsReference.updateEnergyDisplayGUI();

            // Clothing flags and the following appearance indices only set fields on the player
            // stats object; no refresh of the visible model is called in this method.
            inv.playerStatsReference.wearingShirt = loadedData.wearingShirt;
            inv.playerStatsReference.wearingPantsShoes = loadedData.wearingPantsShoes;
            
            inv.playerStatsReference.faceType = loadedData.faceType;
            inv.playerStatsReference.hatType = loadedData.hatType;
            inv.playerStatsReference.hairType = loadedData.hairType;
            inv.playerStatsReference.eyeType = loadedData.eyeType;
            inv.playerStatsReference.eyebrowsType = loadedData.eyebrowsType;
            inv.playerStatsReference.mouthType = loadedData.mouthType;
            inv.playerStatsReference.headType = loadedData.headType;
            inv.playerStatsReference.bodyType = loadedData.bodyType;
            inv.playerStatsReference.bodySkinType = loadedData.bodySkinType;
            inv.playerStatsReference.bodyShirtType = loadedData.bodyShirtType;
            inv.playerStatsReference.pantsType = loadedData.pantsType;
            inv.playerStatsReference.shoesType = loadedData.shoesType;
            
            // Appearance colours are stored per channel as separate R, G and B values for each
            // body part and copied channel by channel.
            inv.playerStatsReference.skinColorR = loadedData.skinColorR;
            inv.playerStatsReference.skinColorG = loadedData.skinColorG;
            inv.playerStatsReference.skinColorB = loadedData.skinColorB;
            inv.playerStatsReference.skinColorR = loadedData.skinColorR;
            inv.playerStatsReference.skinColorG = loadedData.skinColorG;
            inv.playerStatsReference.skinColorB = loadedData.skinColorB;
            inv.playerStatsReference.hatColorR = loadedData.hatColorR;
            inv.playerStatsReference.hatColorG = loadedData.hatColorG;
            inv.playerStatsReference.hatColorB = loadedData.hatColorB;
            inv.playerStatsReference.hairColorR = loadedData.hairColorR;
            inv.playerStatsReference.hairColorG = loadedData.hairColorG;
            inv.playerStatsReference.hairColorB = loadedData.hairColorB;
            inv.playerStatsReference.eyeColorR = loadedData.eyeColorR;
            inv.playerStatsReference.eyeColorG = loadedData.eyeColorG;
            inv.playerStatsReference.eyeColorB = loadedData.eyeColorB;
            inv.playerStatsReference.eyebrowsColorR = loadedData.eyebrowsColorR;
            inv.playerStatsReference.eyebrowsColorG = loadedData.eyebrowsColorG;
            inv.playerStatsReference.eyebrowsColorB = loadedData.eyebrowsColorB;
            inv.playerStatsReference.mouthColorR = loadedData.mouthColorR;
            inv.playerStatsReference.mouthColorG = loadedData.mouthColorG;
            inv.playerStatsReference.mouthColorB = loadedData.mouthColorB;
            inv.playerStatsReference.bodyColorR = loadedData.bodyColorR;
            inv.playerStatsReference.bodyColorG = loadedData.bodyColorG;
            inv.playerStatsReference.bodyColorB = loadedData.bodyColorB;
            inv.playerStatsReference.bodyShirtColorR = loadedData.bodyShirtColorR;
            inv.playerStatsReference.bodyShirtColorG = loadedData.bodyShirtColorG;
            inv.playerStatsReference.bodyShirtColorB = loadedData.bodyShirtColorB;
            inv.playerStatsReference.pantsColorR = loadedData.pantsColorR;
            inv.playerStatsReference.pantsColorG = loadedData.pantsColorG;
            inv.playerStatsReference.pantsColorB = loadedData.pantsColorB;
            inv.playerStatsReference.shoesColorR = loadedData.shoesColorR;
            inv.playerStatsReference.shoesColorG = loadedData.shoesColorG;
            inv.playerStatsReference.shoesColorB = loadedData.shoesColorB;
            
            // A temporary hairstyle or skin colour is restored together with the default number
            // and RGB recorded for it, so the saved default stays available alongside the active
            // look.
            inv.YouHaveTemporaryHairstyle = loadedData.YouHaveTemporaryHairstyle;
            inv.savedDefaultHairstyleNumber = loadedData.savedDefaultHairstyleNumber;
            inv.savedDefaultHairColor_hairColorR = loadedData.savedDefaultHairColor_hairColorR;
            inv.savedDefaultHairColor_hairColorG = loadedData.savedDefaultHairColor_hairColorG;
            inv.savedDefaultHairColor_hairColorB = loadedData.savedDefaultHairColor_hairColorB;
            
            inv.YouHaveTemporarySkinColor = loadedData.YouHaveTemporarySkinColor;
            inv.savedDefaultSkinColor_skinColorR = loadedData.savedDefaultSkinColor_skinColorR;
            inv.savedDefaultSkinColor_skinColorG = loadedData.savedDefaultSkinColor_skinColorG;
            inv.savedDefaultSkinColor_skinColorB = loadedData.savedDefaultSkinColor_skinColorB;
            
            // Raw time, tick counter, clock, calendar day and year, and weather for the previous
            // day, today and tomorrow are copied. currentSeason and timeYear set here are read
            // again near the end as fallbacks for per-scene times with no saved season or year.
            inv.rawTime = loadedData.rawTime;
            inv.timeTickCounter = loadedData.timeTickCounter;
            inv.timeMinute = loadedData.timeMinute;
            inv.timeHour = loadedData.timeHour;
            inv.timeDay = loadedData.timeDay;
            inv.timeYear = loadedData.timeYear;
            inv.weather = loadedData.weather;
            inv.previousDaysWeather = loadedData.previousDaysWeather;
            inv.weatherTmw = loadedData.weatherTmw;
            inv.currentSeason = loadedData.currentSeason;
            // Assorted state restored without side effects: the open crafting tab, a
            // days-since-fed counter and whether the calendar shortcut was learned.
            inv.currentCraftingTabOpen = loadedData.currentCraftingTabOpen;
            inv.DaysSinceMungerWasFed = loadedData.DaysSinceMungerWasFed;
            inv.learnedQuickAccessCalendar = loadedData.learnedQuickAccessCalendar;
            
            // The level is written before UpdateBackpackSize so the inventory is resized to the
            // saved level.
            inv.backPackLevel = loadedData.backPackLevel;
            inv.UpdateBackpackSize();
            
            // Called after the calendar fields and learnedQuickAccessCalendar are restored, so the
            // icon state reflects the loaded game.
            inv.SetCalendarIconState();

            // The discovered-treasure array is restored just before saved chests are spawned back
            // into the scene.
            inv.ArrayOfHiddenTreasure_HasBeenDiscovered = loadedData.ArrayOfHiddenTreasure_HasBeenDiscovered;
            
            // Spawning saved chests runs mid-load, after time, calendar and backpack state are in
            // place, and outside any try block.
            inv.LoadGame_SpawnInSavedChests();



            // The festival hidden-item state is restored and spawned as one unit. If any of the
            // three steps throws, including the spawn after both assignments succeeded, the catch
            // discards the loaded state, sizes a fresh discovered array to the holder references
            // and marks the items as not created. For example, with 12 holders the array becomes
            // 12 entries of false. The spawn is not retried.
            try
            {
                inv.hasCreated_ChickenFestivalHiddenItems = loadedData.hasCreated_ChickenFestivalHiddenItems;
                inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered = loadedData.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered;
                inv.SpawnAll_ChickenFestivalHiddenItems_Loading();
            }
            catch (Exception ex)
            {
                inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered = new bool[inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length];

                // A new bool array already holds false in every slot; this loop writes false to
                // each index explicitly.
                for (int x = 0; x < inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length; x++)
                {
                    inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered[x] = false;
                }
                inv.hasCreated_ChickenFestivalHiddenItems = false;
                Debug.Log("N* Error Loading - > ChickenFestivalHiddenItems: " + ex.Message);
            }
            
            
            // Tutorial quest-line progress is copied with no refresh call, so anything showing
            // quest state must read these fields later.
            inv.GrowingTutorialQuestLine_PlantFiber = loadedData.GrowingTutorialQuestLine_PlantFiber;
            inv.GrowingTutorialQuestLine_Seeds = loadedData.GrowingTutorialQuestLine_Seeds;
            inv.GrowingTutorialQuestLine_AlreadyVegetablesShipped = loadedData.GrowingTutorialQuestLine_AlreadyVegetablesShipped;
            inv.GrowingTutorialQuestLine_VegetablesShipped = loadedData.GrowingTutorialQuestLine_VegetablesShipped;
            inv.ProcessingTutorialQuestLine_Stone = loadedData.ProcessingTutorialQuestLine_Stone;
            inv.ProcessingTutorialQuestLine_Log = loadedData.ProcessingTutorialQuestLine_Log;
            inv.ProcessingTutorialQuestLine_FishingBait = loadedData.ProcessingTutorialQuestLine_FishingBait;
            
            
            // Cutscene completion flags are copied one to one. Unlike the door and child-stage
            // cases further down, none of them triggers any scene change or cross-check here.
            inv.completed_Cutscene_PenelopeCamelliaFight1 = loadedData.completed_Cutscene_PenelopeCamelliaFight1;
            inv.completed_Cutscene_RufusRogerTaruFight1 = loadedData.completed_Cutscene_RufusRogerTaruFight1;
            inv.completed_Cutscene_ChickenCoop = loadedData.completed_Cutscene_ChickenCoop;
            inv.completed_Cutscene_HaroldCamelliaFight1 = loadedData.completed_Cutscene_HaroldCamelliaFight1;
            inv.completed_Cutscene_TsuyoshiOrderingForHarold = loadedData.completed_Cutscene_TsuyoshiOrderingForHarold;
            inv.completed_Cutscene_PenelopeCamelliaFight2 = loadedData.completed_Cutscene_PenelopeCamelliaFight2;
            
            inv.completed_Cutscene_PenelopeCamellia1 = loadedData.completed_Cutscene_PenelopeCamellia1;
            inv.completed_Cutscene_RogerSellingSlimeToTsuyoshi = loadedData.completed_Cutscene_RogerSellingSlimeToTsuyoshi;
            inv.completed_Cutscene_RufusCamelliaPenelope1 = loadedData.completed_Cutscene_RufusCamelliaPenelope1;
            inv.completed_Cutscene_TaruLookingForPenelope0 = loadedData.completed_Cutscene_TaruLookingForPenelope0;
            inv.completed_Cutscene_TaruLookingForPenelope1 = loadedData.completed_Cutscene_TaruLookingForPenelope1;
            inv.completed_Cutscene_TaruLookingForPenelope2 = loadedData.completed_Cutscene_TaruLookingForPenelope2;
            inv.completed_Cutscene_TaruLookingForPenelope_BackUpstairs = loadedData.completed_Cutscene_TaruLookingForPenelope_BackUpstairs;
            inv.completed_Cutscene_TaruLookingForPenelope4 = loadedData.completed_Cutscene_TaruLookingForPenelope4;
            inv.completed_Cutscene_TaruLookingForPenelope5 = loadedData.completed_Cutscene_TaruLookingForPenelope5;
            inv.completed_Cutscene_PenelopeTaruMeet1 = loadedData.completed_Cutscene_PenelopeTaruMeet1;
            
            inv.completed_Cutscene_RoseStanley1 = loadedData.completed_Cutscene_RoseStanley1;
            inv.completed_Cutscene_RufusStanley1 = loadedData.completed_Cutscene_RufusStanley1;
            inv.completed_Cutscene_RoseRoger1 = loadedData.completed_Cutscene_RoseRoger1;
            inv.completed_Cutscene_TaruHarold1 = loadedData.completed_Cutscene_TaruHarold1;
            inv.completed_Cutscene_RufusRoseRoger1 = loadedData.completed_Cutscene_RufusRoseRoger1;
            inv.completed_Cutscene_Rufus_2 = loadedData.completed_Cutscene_Rufus_2;

            // Mine milestone flags sit between cutscene groups but are plain copies with no side
            // effect.
            inv.completed_BrokeTheSpiderWeb = loadedData.completed_BrokeTheSpiderWeb;
            inv.completed_ReachedLevel10OfTheOldMines = loadedData.completed_ReachedLevel10OfTheOldMines;
            inv.completed_DefeatedSpiderBoss = loadedData.completed_DefeatedSpiderBoss;
            
            inv.completed_Cutscene_BriannaLost2 = loadedData.completed_Cutscene_BriannaLost2;
            inv.completed_Cutscene_BriannaLost3 = loadedData.completed_Cutscene_BriannaLost3;
            inv.completed_Cutscene_BriannaLost4 = loadedData.completed_Cutscene_BriannaLost4;
            inv.completed_Cutscene_BriannaLost5 = loadedData.completed_Cutscene_BriannaLost5;

            inv.completed_Cutscene_BananasGemstoneFruitQuest = loadedData.completed_Cutscene_BananasGemstoneFruitQuest;
            inv.completed_Cutscene_BananasGemstoneFruitQuest2 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest2;
            inv.completed_Cutscene_BananasGemstoneFruitQuest3 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest3;
            inv.completed_Cutscene_BananasGemstoneFruitQuest4 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest4;
            inv.completed_Cutscene_BananasGemstoneFruitQuest5 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest5;
            inv.completed_Cutscene_BananasGemstoneFruitQuest6 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest6;
            inv.completed_Cutscene_BananasGemstoneFruitQuest7 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest7;
            inv.completed_Cutscene_BananasGemstoneFruitQuest8 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest8;
            inv.completed_Cutscene_BananasGemstoneFruitQuest9 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest9;
            inv.completed_Cutscene_BananasGemstoneFruitQuest10 = loadedData.completed_Cutscene_BananasGemstoneFruitQuest10;
            
            inv.completed_Cutscene_OrangeGemstoneFruitQuest1 = loadedData.completed_Cutscene_OrangeGemstoneFruitQuest1;
            inv.completed_Cutscene_OrangeGemstoneFruitQuest2 = loadedData.completed_Cutscene_OrangeGemstoneFruitQuest2;
            inv.completed_Cutscene_OrangeGemstoneFruitQuest3 = loadedData.completed_Cutscene_OrangeGemstoneFruitQuest3;
            
            inv.completed_Cutscene_NaomiStory1 = loadedData.completed_Cutscene_NaomiStory1;
            inv.completed_Cutscene_NaomiStory2 = loadedData.completed_Cutscene_NaomiStory2;
            inv.completed_Cutscene_NaomiStory3 = loadedData.completed_Cutscene_NaomiStory3;
            inv.completed_Cutscene_NaomiStory4 = loadedData.completed_Cutscene_NaomiStory4;
            
            inv.completed_Cutscene_Roger_0 = loadedData.completed_Cutscene_Roger_0;
            inv.completed_Cutscene_Roger_1 = loadedData.completed_Cutscene_Roger_1;
            inv.completed_Cutscene_Roger_2 = loadedData.completed_Cutscene_Roger_2;
            inv.completed_Cutscene_Roger_3 = loadedData.completed_Cutscene_Roger_3;
            inv.completed_Cutscene_Roger_4 = loadedData.completed_Cutscene_Roger_4;
            
            inv.completed_Cutscene_Winter_0 = loadedData.completed_Cutscene_Winter_0;
            inv.completed_Cutscene_Winter_1 = loadedData.completed_Cutscene_Winter_1;
            inv.completed_Cutscene_Winter_10 = loadedData.completed_Cutscene_Winter_10;
            inv.completed_Cutscene_Winter_11 = loadedData.completed_Cutscene_Winter_11;

            // These three fields are grouped in a try, so a failure only logs. The three `inv`
            // fields then keep whatever they held before the load, and the remaining flags below
            // are still applied.
            try
            {
                inv.VincentPickupLineChosen = loadedData.VincentPickupLineChosen;
                inv.completed_Cutscene_AppleGemstoneFruitQuest0 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest0;
                inv.completed_Cutscene_AppleGemstoneFruitQuest0B = loadedData.completed_Cutscene_AppleGemstoneFruitQuest0B;
           }
            catch (Exception ex)
            {
               Debug.Log("completed_Cutscene_AppleGemstoneFruitQuest0: " + ex.Message);
            }
            inv.completed_Cutscene_AppleGemstoneFruitQuest1 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest1;
            inv.completed_Cutscene_AppleGemstoneFruitQuest2 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest2;
            inv.completed_Cutscene_AppleGemstoneFruitQuest3 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest3;
            inv.completed_Cutscene_AppleGemstoneFruitQuest4 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest4;
            inv.completed_Cutscene_AppleGemstoneFruitQuest5 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest5;
            inv.completed_Cutscene_AppleGemstoneFruitQuest6 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest6;
            inv.completed_Cutscene_AppleGemstoneFruitQuest7 = loadedData.completed_Cutscene_AppleGemstoneFruitQuest7;
            
              inv.completed_Cutscene_BriannaPracticeKissing = loadedData.completed_Cutscene_BriannaPracticeKissing;

              // Boss-door unlock flags for each gemstone area are copied without touching any door
              // object.
              inv.BananasGemstoneBossDoorRefUnlocked = loadedData.BananasGemstoneBossDoorRefUnlocked;
              inv.AppleGemstoneBossDoorRefUnlocked = loadedData.AppleGemstoneBossDoorRefUnlocked;
              inv.OrangeGemstoneBossDoorRefUnlocked = loadedData.OrangeGemstoneBossDoorRefUnlocked;
              inv.PearGemstoneBossDoorRefUnlocked = loadedData.PearGemstoneBossDoorRefUnlocked;
              inv.StrawberryGemstoneBossDoorRefUnlocked = loadedData.StrawberryGemstoneBossDoorRefUnlocked;
              inv.PineappleGemstoneBossDoorRefUnlocked = loadedData.PineappleGemstoneBossDoorRefUnlocked;
              inv.BlueberryGemstoneBossDoorRefUnlocked = loadedData.BlueberryGemstoneBossDoorRefUnlocked;
              inv.PeachGemstoneBossDoorRefUnlocked = loadedData.PeachGemstoneBossDoorRefUnlocked;
              inv.BlackberryGemstoneBossDoorRefUnlocked = loadedData.BlackberryGemstoneBossDoorRefUnlocked;
              inv.CherryGemstoneBossDoorRefUnlocked = loadedData.CherryGemstoneBossDoorRefUnlocked;
              inv.LemonGemstoneBossDoorRefUnlocked = loadedData.LemonGemstoneBossDoorRefUnlocked;
              inv.GrapeGemstoneBossDoorRefUnlocked = loadedData.GrapeGemstoneBossDoorRefUnlocked;
              inv.FigGemstoneBossDoorRefUnlocked = loadedData.FigGemstoneBossDoorRefUnlocked;
              inv.GoldenStrawGemstoneBossDoorRefUnlocked = loadedData.GoldenStrawGemstoneBossDoorRefUnlocked;
            
              inv.completed_DefeatedLavaCrabBoss = loadedData.completed_DefeatedLavaCrabBoss;
              inv.completed_DefeatedSlimeBoss = loadedData.completed_DefeatedSlimeBoss;
              inv.completed_DefeatedSquidBoss = loadedData.completed_DefeatedSquidBoss;
              // A completed octopus fight forces the squid flag true even when the saved squid
              // flag is false. The octopus flag itself is never copied to `inv`. Example: squid
              // false, octopus true loads as squid true; both false stays false.
              if (loadedData.completed_DefeatedOctopusBoss == true)
              {
                   inv.completed_DefeatedSquidBoss = true;
              }     
              inv.completed_DefeatedOgreBoss = loadedData.completed_DefeatedOgreBoss;
              
              // Level-10 milestones for four cave areas, copied with no check against the
              // deepest-level counters restored later.
              inv.completed_ReachedLevel10OfTheLavaArea = loadedData.completed_ReachedLevel10OfTheLavaArea;
              inv.completed_ReachedLevel10OfTheSlimeArea = loadedData.completed_ReachedLevel10OfTheSlimeArea;
              inv.completed_ReachedLevel10OfTheBeachCaves = loadedData.completed_ReachedLevel10OfTheBeachCaves;
              inv.completed_ReachedLevel10OfTheFrozenCaves = loadedData.completed_ReachedLevel10OfTheFrozenCaves;

              inv.completed_Cutscene_StrawberryGemstoneFruitQuest1 = loadedData.completed_Cutscene_StrawberryGemstoneFruitQuest1;
              inv.completed_Cutscene_StrawberryGemstoneFruitQuest2 = loadedData.completed_Cutscene_StrawberryGemstoneFruitQuest2;
              inv.completed_Cutscene_StrawberryGemstoneFruitQuest3 = loadedData.completed_Cutscene_StrawberryGemstoneFruitQuest3;
              // This shipping-bin restriction flag sits inside the strawberry quest group and is
              // copied as saved, with no refresh.
              inv.GumaWontLetYouUseShippingBin = loadedData.GumaWontLetYouUseShippingBin;
              inv.completed_Cutscene_StrawberryGemstoneFruitQuest4 = loadedData.completed_Cutscene_StrawberryGemstoneFruitQuest4;
              inv.completed_Cutscene_StrawberryGemstoneFruitQuest6 = loadedData.completed_Cutscene_StrawberryGemstoneFruitQuest6;
              // The door object's active state is driven entirely by quest flag six, and both
              // branches call SetActive, so the object always ends up matching the loaded flag
              // whatever the scene had.
              if (inv.completed_Cutscene_StrawberryGemstoneFruitQuest6 == true)
              {
                 inv.ReferenceToGumaBedroomDoorInShippingBin.SetActive(true);
              }
              else
              {
                  inv.ReferenceToGumaBedroomDoorInShippingBin.SetActive(false);
              }

              // Two quest-related numbers, a tier value and a points counter, are interleaved with
              // the pear quest flags and copied as saved.
              inv.completed_Cutscene_PearGemstoneFruitQuest1 = loadedData.completed_Cutscene_PearGemstoneFruitQuest1;
              inv.tierOfCucumberGiven = loadedData.tierOfCucumberGiven;
              inv.completed_Cutscene_PearGemstoneFruitQuest2 = loadedData.completed_Cutscene_PearGemstoneFruitQuest2;
              inv.completed_Cutscene_PearGemstoneFruitQuest3 = loadedData.completed_Cutscene_PearGemstoneFruitQuest3;
              inv.lettucePoints = loadedData.lettucePoints;
              inv.completed_Cutscene_PearGemstoneFruitQuest4 = loadedData.completed_Cutscene_PearGemstoneFruitQuest4;
              
              inv.completed_Cutscene_PineappleGemstoneFruitQuest1 = loadedData.completed_Cutscene_PineappleGemstoneFruitQuest1;
              inv.completed_Cutscene_PineappleGemstoneFruitQuest2 = loadedData.completed_Cutscene_PineappleGemstoneFruitQuest2;
              
              // Besides completed flags, an in-progress flag is restored, so a save made during
              // this sequence reloads as still inside it.
              inv.completed_Cutscene_ClearingEntranceToSlimeCaves1 = loadedData.completed_Cutscene_ClearingEntranceToSlimeCaves1;
              inv.completed_Cutscene_ClearingEntranceToSlimeCaves2 = loadedData.completed_Cutscene_ClearingEntranceToSlimeCaves2;
              inv.In_Cutscene_ClearingEntranceToSlimeCaves2 = loadedData.In_Cutscene_ClearingEntranceToSlimeCaves2;
              
              inv.completed_Cutscene_LemonGemstoneFruitQuest1 = loadedData.completed_Cutscene_LemonGemstoneFruitQuest1;
              inv.completed_Cutscene_LemonGemstoneFruitQuest2 = loadedData.completed_Cutscene_LemonGemstoneFruitQuest2;
              // A display flag for a portrait is restored together with the lemon quest flags.
              inv.DisplayGeishaSpiritPortrait = loadedData.DisplayGeishaSpiritPortrait;
              
              inv.completed_Cutscene_CherryGemstoneFruitQuest1 = loadedData.completed_Cutscene_CherryGemstoneFruitQuest1;
              inv.completed_Cutscene_CherryGemstoneFruitQuest2 = loadedData.completed_Cutscene_CherryGemstoneFruitQuest2;
              inv.completed_Cutscene_CherryGemstoneFruitQuest4 = loadedData.completed_Cutscene_CherryGemstoneFruitQuest4;
              inv.completed_Cutscene_CherryGemstoneFruitQuest5 = loadedData.completed_Cutscene_CherryGemstoneFruitQuest5;
              inv.completed_Cutscene_CherryGemstoneFruitQuest6 = loadedData.completed_Cutscene_CherryGemstoneFruitQuest6;
              inv.completed_Cutscene_CherryGemstoneFruitQuest7 = loadedData.completed_Cutscene_CherryGemstoneFruitQuest7;
              
              inv.completed_Cutscene_BlackberryGemstoneFruitQuest1 = loadedData.completed_Cutscene_BlackberryGemstoneFruitQuest1;
              inv.completed_Cutscene_BlackberryGemstoneFruitQuest2 = loadedData.completed_Cutscene_BlackberryGemstoneFruitQuest2;
              inv.completed_Cutscene_BlackberryGemstoneFruitQuest3 = loadedData.completed_Cutscene_BlackberryGemstoneFruitQuest3;
              
              
              inv.completed_Cutscene_TractorRepairingLift1 = loadedData.completed_Cutscene_TractorRepairingLift1;
              inv.completed_Cutscene_TractorRepairingLift2 = loadedData.completed_Cutscene_TractorRepairingLift2;
              inv.completed_Cutscene_TractorRepairingLift3 = loadedData.completed_Cutscene_TractorRepairingLift3;
              // As with the slime-cave sequence, the lift repair sequence also restores whether
              // the player was inside its third part when saving.
              inv.In_Cutscene_TractorRepairingLift3 = loadedData.In_Cutscene_TractorRepairingLift3;
              
              inv.completed_Cutscene_GrapeGemstoneFruitQuest1 = loadedData.completed_Cutscene_GrapeGemstoneFruitQuest1;
              inv.completed_Cutscene_GrapeGemstoneFruitQuest2 = loadedData.completed_Cutscene_GrapeGemstoneFruitQuest2;
              inv.completed_Cutscene_GrapeGemstoneFruitQuest3 = loadedData.completed_Cutscene_GrapeGemstoneFruitQuest3;
              inv.completed_Cutscene_GrapeGemstoneFruitQuest4 = loadedData.completed_Cutscene_GrapeGemstoneFruitQuest4;
              inv.completed_Cutscene_GrapeGemstoneFruitQuest5 = loadedData.completed_Cutscene_GrapeGemstoneFruitQuest5;
              inv.completed_Cutscene_GrapeGemstoneFruitQuest6 = loadedData.completed_Cutscene_GrapeGemstoneFruitQuest6;
              
              inv.completed_Cutscene_PeachGemstoneFruitQuest1 = loadedData.completed_Cutscene_PeachGemstoneFruitQuest1;
              inv.completed_Cutscene_PeachGemstoneFruitQuest2 = loadedData.completed_Cutscene_PeachGemstoneFruitQuest2;
              inv.completed_Cutscene_PeachGemstoneFruitQuest3 = loadedData.completed_Cutscene_PeachGemstoneFruitQuest3;
              inv.completed_Cutscene_PeachGemstoneFruitQuest4 = loadedData.completed_Cutscene_PeachGemstoneFruitQuest4;
              inv.completed_Cutscene_PeachGemstoneFruitQuest5 = loadedData.completed_Cutscene_PeachGemstoneFruitQuest5;
              inv.completed_Cutscene_PeachGemstoneFruitQuest6 = loadedData.completed_Cutscene_PeachGemstoneFruitQuest6;
              
              inv.completed_Cutscene_BlueberryGemstoneFruitQuest1 = loadedData.completed_Cutscene_BlueberryGemstoneFruitQuest1;
              inv.completed_Cutscene_BlueberryGemstoneFruitQuest2 = loadedData.completed_Cutscene_BlueberryGemstoneFruitQuest2;
              inv.completed_Cutscene_BlueberryGemstoneFruitQuest3 = loadedData.completed_Cutscene_BlueberryGemstoneFruitQuest3;
              inv.completed_Cutscene_BlueberryGemstoneFruitQuest4 = loadedData.completed_Cutscene_BlueberryGemstoneFruitQuest4;
              inv.completed_Cutscene_BlueberryGemstoneFruitQuest5 = loadedData.completed_Cutscene_BlueberryGemstoneFruitQuest5;
              inv.completed_Cutscene_BlueberryGemstoneFruitQuest6 = loadedData.completed_Cutscene_BlueberryGemstoneFruitQuest6;
              
              // The fig gemstone has extra state (active, bought) next to its quest flags.
              inv.FigGemstoneIsActive = loadedData.FigGemstoneIsActive;
              inv.boughtFigGemstone = loadedData.boughtFigGemstone;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuestZ = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuestZ;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuestA = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuestA;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest0 = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuest0;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest1 = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuest1;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest2 = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuest2;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest3 = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuest3;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest4 = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuest4;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest5 = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuest5;
              inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest6 = loadedData.completed_Cutscene_GoldenStrawGemstoneFruitQuest6;
              // Later winter cutscene flags are copied together with the golden straw group,
              // independent of the earlier winter flags.
              inv.completed_Cutscene_Winter_20 = loadedData.completed_Cutscene_Winter_20;
              inv.completed_Cutscene_Winter_21 = loadedData.completed_Cutscene_Winter_21;
              inv.completed_Cutscene_Winter_22 = loadedData.completed_Cutscene_Winter_22;
              inv.completed_Cutscene_Winter_23 = loadedData.completed_Cutscene_Winter_23;
              inv.completed_Cutscene_Winter_24 = loadedData.completed_Cutscene_Winter_24;
              inv.completed_Cutscene_Winter_25 = loadedData.completed_Cutscene_Winter_25;
              
              inv.completed_Cutscene_AfterAuctionKerrin = loadedData.completed_Cutscene_AfterAuctionKerrin;
              
              // Mentoring cutscene flags use non-contiguous suffixes; each saved flag maps to the
              // `inv` field of the same name.
              inv.completed_Cutscene_NaomiMentoring1 = loadedData.completed_Cutscene_NaomiMentoring1;
              inv.completed_Cutscene_NaomiMentoring2 = loadedData.completed_Cutscene_NaomiMentoring2;
              inv.completed_Cutscene_NaomiMentoring3 = loadedData.completed_Cutscene_NaomiMentoring3;
              inv.completed_Cutscene_NaomiMentoring4 = loadedData.completed_Cutscene_NaomiMentoring4;
              inv.completed_Cutscene_NaomiMentoring10 = loadedData.completed_Cutscene_NaomiMentoring10;
              inv.completed_Cutscene_NaomiMentoring11 = loadedData.completed_Cutscene_NaomiMentoring11;
              inv.completed_Cutscene_NaomiMentoring20 = loadedData.completed_Cutscene_NaomiMentoring20;
              inv.completed_Cutscene_NaomiMentoring21 = loadedData.completed_Cutscene_NaomiMentoring21;
              inv.completed_Cutscene_NaomiMentoring30 = loadedData.completed_Cutscene_NaomiMentoring30;
              inv.completed_Cutscene_NaomiMentoring31 = loadedData.completed_Cutscene_NaomiMentoring31;
              inv.completed_Cutscene_NaomiMentoring32 = loadedData.completed_Cutscene_NaomiMentoring32;
            // If reading either bath-house cutscene flag throws, only a log line results and both
            // `inv` flags keep their previous values.
            try
            {
              inv.completed_Cutscene_BathHouse1 = loadedData.completed_Cutscene_BathHouse1;
              inv.completed_Cutscene_BathHouse2 = loadedData.completed_Cutscene_BathHouse2;
            }
            catch (Exception ex)
            {
              Debug.Log("BathHouse Cutscenes: " + ex.Message);
            }
              
              
              
              // Relationship state: partner names, the three child-stage flags and a day counter
              // for each stage.
              inv.completed_Cutscene_Argus1 = loadedData.completed_Cutscene_Argus1;
              inv.completed_Cutscene_Stork1 = loadedData.completed_Cutscene_Stork1;
              inv.completed_Cutscene_Marriage1 = loadedData.completed_Cutscene_Marriage1;
              inv.completed_Cutscene_WinterVisitsFarm1 = loadedData.completed_Cutscene_WinterVisitsFarm1;
              inv.completed_Cutscene_KappaEncounter1 = loadedData.completed_Cutscene_KappaEncounter1;
              inv.NameOfNPCPlayerIsMarriedTo = loadedData.NameOfNPCPlayerIsMarriedTo;
              inv.NameOfNPCPlayerIsEngagedTo = loadedData.NameOfNPCPlayerIsEngagedTo;
              inv.YouHaveABaby = loadedData.YouHaveABaby;
              inv.YouHaveAToddler = loadedData.YouHaveAToddler;
              inv.YouHaveAChild = loadedData.YouHaveAChild;
              inv.DaysYouHaveHadABaby = loadedData.DaysYouHaveHadABaby;
              inv.DaysYouHaveHadAToddler = loadedData.DaysYouHaveHadAToddler;
              inv.DaysYouHaveHadAChild = loadedData.DaysYouHaveHadAChild;
              // The three child stages are made mutually exclusive in the fixed priority baby,
              // then toddler, then child. With all three true, the first block clears toddler and
              // child and the next two are skipped, leaving only baby. With toddler and child both
              // true, child is cleared. The day counters are never changed.
              if (inv.YouHaveABaby == true)
              {
                  inv.YouHaveAToddler = false;
                  inv.YouHaveAChild = false;
              }
              if (inv.YouHaveAToddler == true)
              {
                  inv.YouHaveABaby = false;
                  inv.YouHaveAChild = false;
              }
              if (inv.YouHaveAChild == true)
              {
                  inv.YouHaveABaby = false;
                  inv.YouHaveAToddler = false;
              }


              // Discovered-location flags are copied one by one with no refresh call.
              inv.discovered_WaterwheelCottage = loadedData.discovered_WaterwheelCottage;
              inv.discovered_JapaneseHome = loadedData.discovered_JapaneseHome;
              inv.discovered_AndresClinic = loadedData.discovered_AndresClinic;
              inv.discovered_SierrasBakery = loadedData.discovered_SierrasBakery;
              inv.discovered_GeneralStore = loadedData.discovered_GeneralStore;
              inv.discovered_GardeningShop = loadedData.discovered_GardeningShop;
              inv.discovered_Greenhouse = loadedData.discovered_Greenhouse;
              inv.discovered_Granary = loadedData.discovered_Granary;
              inv.discovered_Auction = loadedData.discovered_Auction;
              inv.discovered_Church = loadedData.discovered_Church;
              inv.discovered_SimonsSaveur = loadedData.discovered_SimonsSaveur;
              inv.discovered_BellTowerResidencies = loadedData.discovered_BellTowerResidencies;
              inv.discovered_Library = loadedData.discovered_Library;
              inv.discovered_JapaneseRestaurant = loadedData.discovered_JapaneseRestaurant;
              inv.discovered_FishMarket = loadedData.discovered_FishMarket;
              inv.discovered_Arcade = loadedData.discovered_Arcade;
              inv.discovered_Racetrack = loadedData.discovered_Racetrack;
              inv.discovered_Hotel = loadedData.discovered_Hotel;
              inv.discovered_Bar = loadedData.discovered_Bar;
              inv.discovered_Lodge = loadedData.discovered_Lodge;
              inv.discovered_StargazersSummit = loadedData.discovered_StargazersSummit;
              inv.discovered_BathHouse = loadedData.discovered_BathHouse;
              inv.discovered_RogersCarpentery = loadedData.discovered_RogersCarpentery;
              inv.discovered_WizardsWindmill = loadedData.discovered_WizardsWindmill;
              inv.discovered_FishingShop = loadedData.discovered_FishingShop;
              inv.discovered_TheNereid = loadedData.discovered_TheNereid;
              inv.discovered_TheNereidNavRoom = loadedData.discovered_TheNereidNavRoom;
              inv.discovered_KappaHome = loadedData.discovered_KappaHome;
              inv.discovered_WineShop = loadedData.discovered_WineShop;
              inv.discovered_Mansion = loadedData.discovered_Mansion;
              inv.discovered_BarnShop = loadedData.discovered_BarnShop;
              inv.discovered_SunflowerFarmHome = loadedData.discovered_SunflowerFarmHome;
              inv.discovered_NaomisSecretHideout = loadedData.discovered_NaomisSecretHideout;
              inv.discovered_SecretBonusArea = loadedData.discovered_SecretBonusArea;
              inv.discovered_PlayerMailbox = loadedData.discovered_PlayerMailbox;
              inv.discovered_OldMines = loadedData.discovered_OldMines;
              inv.discovered_BeachCaves = loadedData.discovered_BeachCaves;
              inv.discovered_SlimeArea = loadedData.discovered_SlimeArea;
              inv.discovered_LavaCaves = loadedData.discovered_LavaCaves;
              inv.discovered_FrozenCaves = loadedData.discovered_FrozenCaves;
              inv.discovered_PlayerHome = loadedData.discovered_PlayerHome;
              inv.discovered_PlayerBarn = loadedData.discovered_PlayerBarn;
              inv.discovered_PlayerChickenCoop = loadedData.discovered_PlayerChickenCoop;
              inv.discovered_PlayerGreenhouse = loadedData.discovered_PlayerGreenhouse;
              inv.discovered_MountainHome = loadedData.discovered_MountainHome;
              inv.discovered_Treehouse = loadedData.discovered_Treehouse;
              inv.discovered_BeachVilla = loadedData.discovered_BeachVilla;
              
              // Intro and tool-popup flags, so tutorial popups and the intro are not shown again
              // for this playthrough.
              inv.watched82_UsingToolsPopup = loadedData.watched82_UsingToolsPopup;
              inv.OnThisPlaythroughPlayerDidIntro = loadedData.OnThisPlaythroughPlayerDidIntro;

              // Photo-finished flags are plain copies.
              inv.StanleyTakingPhoto1Finished = loadedData.StanleyTakingPhoto1Finished;
              inv.NaomiTakingPhoto1Finished = loadedData.NaomiTakingPhoto1Finished;
              inv.NaomiTakingPhoto2Finished = loadedData.NaomiTakingPhoto2Finished;
              inv.NaomiTakingPhoto3Finished = loadedData.NaomiTakingPhoto3Finished;
              inv.NaomiTakingPhoto4Finished = loadedData.NaomiTakingPhoto4Finished;
              inv.NaomiTakingPhoto5Finished = loadedData.NaomiTakingPhoto5Finished;
              inv.NaomiTakingPhoto6Finished = loadedData.NaomiTakingPhoto6Finished;


              inv.ArcadeTicketsEarned = loadedData.ArcadeTicketsEarned;

              // Achievement progress flags are restored as saved values.
              inv.REFINE10TIMES = loadedData.REFINE10TIMES;
              inv.TRYEVERYSCRATCHCARD = loadedData.TRYEVERYSCRATCHCARD;
              
              inv.CompletedPopupTutorialsBool = loadedData.CompletedPopupTutorialsBool;
              inv.numberOfEnemiesKilled = loadedData.numberOfEnemiesKilled;
              // isDemo is taken from the save file, so the demo state comes from whichever build
              // wrote the save.
              inv.isDemo = loadedData.isDemo;

              // The day-of-week name, its full form, and later its number are three separate saved
              // fields, copied without deriving one from another.
              inv.dayOfTheWeek = loadedData.dayOfTheWeek;
              inv.dayOfTheWeek_Full = loadedData.dayOfTheWeek_Full;
              // The next daytime and evening song numbers are restored so music selection
              // continues from the saved point.
              inv.nextSongNumber = loadedData.nextSongNumber;
              inv.nextEveningSongNumber = loadedData.nextEveningSongNumber;

              // Each gemstone-placed flag is copied from its saved counterpart; assigning the same
              // field twice from the same source leaves the same value.
              inv.AppleGemstonePlaced = loadedData.AppleGemstonePlaced;
              inv.BananasGemstonePlaced = loadedData.BananasGemstonePlaced;
              inv.OrangeGemstonePlaced = loadedData.OrangeGemstonePlaced;
              inv.PeachGemstonePlaced = loadedData.PeachGemstonePlaced;
              inv.GrapeGemstonePlaced = loadedData.GrapeGemstonePlaced;
              inv.PearGemstonePlaced = loadedData.PearGemstonePlaced;
              inv.AppleGemstonePlaced = loadedData.AppleGemstonePlaced;
              inv.BananasGemstonePlaced = loadedData.BananasGemstonePlaced;
              inv.OrangeGemstonePlaced = loadedData.OrangeGemstonePlaced;
              inv.StrawberryGemstonePlaced = loadedData.StrawberryGemstonePlaced;
              inv.PineappleGemstonePlaced = loadedData.PineappleGemstonePlaced;
              inv.PearGemstonePlaced = loadedData.PearGemstonePlaced;
              inv.LemonGemstonePlaced = loadedData.LemonGemstonePlaced;
              inv.CherryGemstonePlaced = loadedData.CherryGemstonePlaced;
              inv.GrapeGemstonePlaced = loadedData.GrapeGemstonePlaced;
              inv.BlackberryGemstonePlaced = loadedData.BlackberryGemstonePlaced;
              inv.PeachGemstonePlaced = loadedData.PeachGemstonePlaced;
              inv.BlueberryGemstonePlaced = loadedData.BlueberryGemstonePlaced;
              inv.FigGemstonePlaced = loadedData.FigGemstonePlaced;
              inv.GoldenStrawGemstonePlaced = loadedData.GoldenStrawGemstonePlaced;
            
              

              // The numeric day of the week is restored separately from the name fields above.
              inv.dayOfTheWeek_Number = loadedData.dayOfTheWeek_Number;
              

              
              // Flags marking cutscenes as currently active, as opposed to completed, are restored
              // too.
              inv.Cutscene_Roger_2_Active = loadedData.Cutscene_Roger_2_Active;
              inv.Cutscene_Roger_3_Active = loadedData.Cutscene_Roger_3_Active;
              inv.Cutscene_Roger_4_Active = loadedData.Cutscene_Roger_4_Active;
              
              
              inv.Cutscene_Winter_0_Active = loadedData.Cutscene_Winter_0_Active;
              
              
              
              
              
              // Shipping-bin running total and item-rarity counters are restored with no refresh.
              inv.totalShippingBinValue = loadedData.totalShippingBinValue;
              inv.LogItemCounter = loadedData.LogItemCounter;
              inv.OreItemCounter = loadedData.OreItemCounter;
              
              inv.UnCommonItemCounter = loadedData.UnCommonItemCounter;
              inv.VeryUnCommonItemCounter = loadedData.VeryUnCommonItemCounter;
              inv.RareItemCounter = loadedData.RareItemCounter;
              inv.VeryRareItemCounter = loadedData.VeryRareItemCounter;

              // Dance partner and couple names sit in one try, so a failure keeps the previous
              // `inv` values for the fields not yet reached and logs the message.
              try
              {
                 inv.RejectedPartner_BeachDance = loadedData.RejectedPartner_BeachDance;
                 inv.YourBeachDancePartner_Name = loadedData.YourBeachDancePartner_Name;
                 inv.YouChoseYourDancePartner = loadedData.YouChoseYourDancePartner;
                 inv.DanceCouple1AName = loadedData.DanceCouple1AName;
                 inv.DanceCouple1BName = loadedData.DanceCouple1BName;
                 inv.DanceCouple2AName = loadedData.DanceCouple2AName;
                 inv.DanceCouple2BName = loadedData.DanceCouple2BName;
                 inv.DanceCouple3AName = loadedData.DanceCouple3AName;
                 inv.DanceCouple3BName = loadedData.DanceCouple3BName;
                 inv.DanceCouple4AName = loadedData.DanceCouple4AName;
                 inv.DanceCouple4BName = loadedData.DanceCouple4BName;
                 inv.DanceCouple5AName = loadedData.DanceCouple5AName;
                 inv.DanceCouple5BName = loadedData.DanceCouple5BName;
              }
              catch (Exception ex)
              {
                 Debug.Log("Barn Dance: " + ex.Message);
              }
              
              
              
              // The lost-package object's active state comes straight from the saved bool. Its map
              // hint is only switched on when that bool is true; when false the hint is left in
              // whatever state the scene already had.
              inv.CollectedStanleysLostPackage = loadedData.CollectedStanleysLostPackage;
              inv.RichardsLostPackageRef.SetActive(loadedData.RichardsLostPackageActiveState);
              if (loadedData.RichardsLostPackageActiveState == true)
              {
                  inv.StanleysLostPackageHintOnMapRef.SetActive(true);
              }
              
              // The mailbox list is assigned before SetMailBoxState so the mailbox display matches
              // the loaded mail.
              inv.ListOfMailInPlayerMailBox = loadedData.ListOfMailInPlayerMailBox;
              inv.SetMailBoxState();
              
              // The special soil gets either the slime-added setup or an explicit reset to
              // default. Because both paths call a method, the scene state is always replaced
              // rather than left from the previous session.
              if(loadedData.SlimeWasAddedToSpecialFlowerSoil == true)
              {
                 inv.PenelopeAddsSlimeToTheSpecialFlowerSoil();
              }
              else
              {
                 inv.PenelopeAddsSlimeToTheSpecialFlowerSoil_ResetToDefault();
              }
              
              // The plant's age is written before SetPenelopesSpecialPlantDaysOldSprite so the
              // sprite chosen matches the saved age.
              inv.daysSinceDidBananasGemstonePlantGrowthCutscene = loadedData.daysSinceDidBananasGemstonePlantGrowthCutscene;
              inv.PenelopesSpecialPlantDaysOld = loadedData.PenelopesSpecialPlantDaysOld;
              inv.SetPenelopesSpecialPlantDaysOldSprite();
              
              
              // The house tier and the two mini-model display flags are set before
              // SetPlayerHouseTierLevel_Loading, so the tier setup can read them. The tier is also
              // passed to that method directly.
              inv.PlayerHouseTierLevel = loadedData.PlayerHouseTierLevel;
              inv.PlayerMouseMiniModelTier2_DisplayedForSaveLoad = loadedData.PlayerMouseMiniModelTier2_DisplayedForSaveLoad;
              inv.PlayerMouseMiniModelTier3_DisplayedForSaveLoad = loadedData.PlayerMouseMiniModelTier3_DisplayedForSaveLoad;
              inv.SetPlayerHouseTierLevel_Loading(inv.PlayerHouseTierLevel);
              
              
              // Barn, coop and greenhouse follow one pattern: assign the tier field, then call its
              // loading setter with the same saved tier.
              inv.PlayerBarnTierLevel = loadedData.PlayerBarnTierLevel;
              inv.SetPlayerBarnTierLevel_Loading(loadedData.PlayerBarnTierLevel);
              
              inv.PlayerChickenCoopTierLevel = loadedData.PlayerChickenCoopTierLevel;
              inv.SetPlayerChickenCoopTierLevel_Loading(loadedData.PlayerChickenCoopTierLevel);
              
              inv.PlayerGreenhouseTierLevel = loadedData.PlayerGreenhouseTierLevel;
              inv.SetPlayerGreenhouseTierLevel_Loading(loadedData.PlayerGreenhouseTierLevel);
              
              
              
              // Bridge and ship repair flags are assigned here; the bridge's scene setup waits
              // until its requirement counters are restored below.
              inv.BeachBridgeIsRepaired = loadedData.BeachBridgeIsRepaired;
              inv.ArgusShipIsRepaired = loadedData.ArgusShipIsRepaired;
              inv.PlayerStorageShedTierLevel = loadedData.PlayerStorageShedTierLevel;
              inv.SetStorageShedTierLevel_Loading(loadedData.PlayerStorageShedTierLevel);



              // Shipping-bin repair fields are restored here, but their loading methods run much
              // later, after the item dictionary has been rebuilt.
              inv.ShippingBinRepaired = loadedData.ShippingBinRepaired;
              inv.ShippingBinRepairAllowed = loadedData.ShippingBinRepairAllowed; 
              inv.ShippingBinRepaired_Req1 = loadedData.ShippingBinRepaired_Req1;
              inv.ShippingBinRepaired_Req2 = loadedData.ShippingBinRepaired_Req2;
              
              
              // The three bridge requirement counters are restored before the branch that pushes
              // them into the bridge's repair display.
              inv.BeachBridge_Req1 = loadedData.BeachBridge_Req1;
              inv.BeachBridge_Req2 = loadedData.BeachBridge_Req2;
              inv.BeachBridge_Req3 = loadedData.BeachBridge_Req3;

             
             // An unrepaired bridge is first reset to its default state and only then given the
             // saved requirement counters through Load_SetRepairThisInfo, so saved progress is
             // applied after the reset rather than before it. A repaired bridge takes the separate
             // loading path and ignores the counters.
             if (loadedData.BeachBridgeIsRepaired == false)
             {
                 inv.RepairRepairableBeachBridge_ResetToDefault();
                 
                 inv.Load_SetRepairThisInfo(inv.BeachBridge_RepairThis, inv.BeachBridge_Req1, inv.BeachBridge_Req2, inv.BeachBridge_Req3);
             }
             else
             {
                 inv.RepairRepairableBeachBridge_Loading();
             }

             // Tier-2 upgrade requirements are loaded only while the barn is still at tier 1. At
             // any other tier this block is skipped and the `inv` requirement fields keep their
             // current values.
             if (loadedData.PlayerBarnTierLevel == 1)
             {
                 inv.UpgradeBarnToTier2_Req1 = loadedData.UpgradeBarnToTier2_Req1;
                 inv.UpgradeBarnToTier2_Req2 = loadedData.UpgradeBarnToTier2_Req2;
                 inv.UpgradeBarnToTier2_Req3 = loadedData.UpgradeBarnToTier2_Req3;
                 inv.Load_SetRepairThisInfo(inv.UpgradeBarnToTier2_RepairThis, inv.UpgradeBarnToTier2_Req1, inv.UpgradeBarnToTier2_Req2, inv.UpgradeBarnToTier2_Req3);
             }

             // Same rule for the coop: saved upgrade progress is applied only at tier 1.
             if (loadedData.PlayerChickenCoopTierLevel == 1)
             {
                 inv.UpgradeChickenCoopToTier2_Req1 = loadedData.UpgradeChickenCoopToTier2_Req1;
                 inv.UpgradeChickenCoopToTier2_Req2 = loadedData.UpgradeChickenCoopToTier2_Req2;
                 inv.UpgradeChickenCoopToTier2_Req3 = loadedData.UpgradeChickenCoopToTier2_Req3;
                 inv.Load_SetRepairThisInfo(inv.UpgradeChickenCoopToTier2_RepairThis, inv.UpgradeChickenCoopToTier2_Req1, inv.UpgradeChickenCoopToTier2_Req2, inv.UpgradeChickenCoopToTier2_Req3);
             }
             
             // Same rule for the greenhouse: saved upgrade progress is applied only at tier 1.
             if (loadedData.PlayerGreenhouseTierLevel == 1)
             {
                 inv.UpgradeGreenhouseToTier2_Req1 = loadedData.UpgradeGreenhouseToTier2_Req1;
                 inv.UpgradeGreenhouseToTier2_Req2 = loadedData.UpgradeGreenhouseToTier2_Req2;
                 inv.UpgradeGreenhouseToTier2_Req3 = loadedData.UpgradeGreenhouseToTier2_Req3;
                 inv.Load_SetRepairThisInfo(inv.UpgradeGreenhouseToTier2_RepairThis, inv.UpgradeGreenhouseToTier2_Req1, inv.UpgradeGreenhouseToTier2_Req2, inv.UpgradeGreenhouseToTier2_Req3);
             }
             
             // The house has two upgrade stages, chosen by tier: tier 1 loads progress toward tier
             // 2, and tier 2, in the next block, loads progress toward tier 3. Tier 3 or above
             // loads neither.
             if (loadedData.PlayerHouseTierLevel == 1)
             {
                 inv.UpgradePlayerHouseToTier2_Req1 = loadedData.UpgradePlayerHouseToTier2_Req1;
                 inv.UpgradePlayerHouseToTier2_Req2 = loadedData.UpgradePlayerHouseToTier2_Req2;
                 inv.UpgradePlayerHouseToTier2_Req3 = loadedData.UpgradePlayerHouseToTier2_Req3;
                 inv.Load_SetRepairThisInfo(inv.UpgradePlayerHouseToTier2_RepairThis, inv.UpgradePlayerHouseToTier2_Req1, inv.UpgradePlayerHouseToTier2_Req2, inv.UpgradePlayerHouseToTier2_Req3);
             }
             
             if (loadedData.PlayerHouseTierLevel == 2)
             {
                 inv.UpgradePlayerHouseToTier3_Req1 = loadedData.UpgradePlayerHouseToTier3_Req1;
                 inv.UpgradePlayerHouseToTier3_Req2 = loadedData.UpgradePlayerHouseToTier3_Req2;
                 inv.UpgradePlayerHouseToTier3_Req3 = loadedData.UpgradePlayerHouseToTier3_Req3;
                 inv.Load_SetRepairThisInfo(inv.UpgradePlayerHouseToTier3_RepairThis, inv.UpgradePlayerHouseToTier3_Req1, inv.UpgradePlayerHouseToTier3_Req2, inv.UpgradePlayerHouseToTier3_Req3);
             }

             // Bath-house unlock flags are guarded separately. If this read fails, the later
             // bath-house branch works with whatever values `inv` already held.
             try
             {   
                 inv.BathHouseIsUnlocked = loadedData.BathHouseIsUnlocked;
                 inv.BathHouseMiniModelUnlocked = loadedData.BathHouseMiniModelUnlocked;
             }
             catch (Exception ex)
             {
                 Debug.Log("BathHouse: " + ex.Message);
             }
             
             
             
             // At tier 1 the saved tier-2 requirements are loaded. At tier 2 all three are forced
             // to 0 and pushed to the repair display, so no leftover counters carry over after the
             // upgrade.
             if (loadedData.PlayerStorageShedTierLevel == 1)
             {
                 inv.UpgradeStorageShedToTier2_Req1 = loadedData.UpgradeStorageShedToTier2_Req1;
                 inv.UpgradeStorageShedToTier2_Req2 = loadedData.UpgradeStorageShedToTier2_Req2;
                 inv.UpgradeStorageShedToTier2_Req3 = loadedData.UpgradeStorageShedToTier2_Req3;
                 inv.Load_SetRepairThisInfo(inv.UpgradeStorageShedToTier2_RepairThis, inv.UpgradeStorageShedToTier2_Req1, inv.UpgradeStorageShedToTier2_Req2, inv.UpgradeStorageShedToTier2_Req3);
             }
             else if (loadedData.PlayerStorageShedTierLevel == 2)
             {
                 inv.UpgradeStorageShedToTier2_Req1 = 0;
                    inv.UpgradeStorageShedToTier2_Req2 = 0;
                    inv.UpgradeStorageShedToTier2_Req3 = 0;
                    inv.Load_SetRepairThisInfo(inv.UpgradeStorageShedToTier2_RepairThis, inv.UpgradeStorageShedToTier2_Req1, inv.UpgradeStorageShedToTier2_Req2, inv.UpgradeStorageShedToTier2_Req3);
             }
             
             //don't allow a loop where the upgrade is set to have all 5s
             if (inv.PlayerStorageShedTierLevel == 1 && inv.UpgradeStorageShedToTier2_Req1 == 5 && inv.UpgradeStorageShedToTier2_Req2 == 5 && inv.UpgradeStorageShedToTier2_Req3 == 5 )
             {
                    // Example: tier 1 with saved requirements 5, 5 and 5 ends with 0, 0 and 0, and
                    // the repair display is refreshed with those zeros. Any other combination is
                    // left as loaded.
                    inv.UpgradeStorageShedToTier2_Req1 = 0;
                    inv.UpgradeStorageShedToTier2_Req2 = 0;
                    inv.UpgradeStorageShedToTier2_Req3 = 0;
                    inv.Load_SetRepairThisInfo(inv.UpgradeStorageShedToTier2_RepairThis, inv.UpgradeStorageShedToTier2_Req1, inv.UpgradeStorageShedToTier2_Req2, inv.UpgradeStorageShedToTier2_Req3);
             }

             // The giant log is respawned with its saved HP only when it was not destroyed and the
             // house is at tier 1. At tier 2, for example, nothing is spawned even if the
             // destroyed flag is false.
             try
             {
                inv.GiantLogOnFarm_HasBeenDestroyed = loadedData.GiantLogOnFarm_HasBeenDestroyed;
                if (loadedData.GiantLogOnFarm_HasBeenDestroyed == false 
                    && inv.PlayerHouseTierLevel == 1)
                 {
                    inv.SpawnGiantLogOnFarm(loadedData.GiantLogOnFarm_HP);
                 }

                 // The birthday buffs share the log's try block, so if spawning the log throws,
                 // none of these buffs are restored. The catch logs the whole exception, not just
                 // its message.
                 inv.CurrentBirthdayBuffName = loadedData.CurrentBirthdayBuffName;
                 inv.BirthdayBuff_WalkingSpeed = loadedData.BirthdayBuff_WalkingSpeed;
                 inv.BirthdayBuff_HPRegen = loadedData.BirthdayBuff_HPRegen;
                 inv.BirthdayBuff_EnergyRegen = loadedData.BirthdayBuff_EnergyRegen;
                    
                 inv.BirthdayBuff_AnimalHappinessBoost = loadedData.BirthdayBuff_AnimalHappinessBoost;
                 inv.BirthdayBuff_FishingLuck = loadedData.BirthdayBuff_FishingLuck;
                 inv.BirthdayBuff_BetterMailRummaging = loadedData.BirthdayBuff_BetterMailRummaging;
                 inv.BirthdayBuff_FasterSkillups = loadedData.BirthdayBuff_FasterSkillups;
                 inv.BirthdayBuff_MoreHeartsFromGifts = loadedData.BirthdayBuff_MoreHeartsFromGifts;
                 inv.BirthdayBuff_MoreRainyWeather = loadedData.BirthdayBuff_MoreRainyWeather;
                 inv.BirthdayBuff_ChanceOfMoreVegetableYield = loadedData.BirthdayBuff_ChanceOfMoreVegetableYield;
                 inv.BirthdayBuff_ChanceOfMoreFruitYield = loadedData.BirthdayBuff_ChanceOfMoreFruitYield;
                 inv.BirthdayBuff_ReducedRefiningTime = loadedData.BirthdayBuff_ReducedRefiningTime;
                 inv.BirthdayBuff_FasterToolTpGain = loadedData.BirthdayBuff_FasterToolTpGain;
                 inv.BirthdayBuff_ChanceOfFasterVegetablePlantGrowth = loadedData.BirthdayBuff_ChanceOfFasterVegetablePlantGrowth;
                 inv.BirthdayBuff_ChanceOfFasterTreeGrowth = loadedData.BirthdayBuff_ChanceOfFasterTreeGrowth;
                 inv.BirthdayBuff_FasterPetSkillups = loadedData.BirthdayBuff_FasterPetSkillups;
                 inv.BirthdayBuff_IncreasedCritChance = loadedData.BirthdayBuff_IncreasedCritChance;
                 inv.BirthdayBuff_HigherBedBouncing = loadedData.BirthdayBuff_HigherBedBouncing;
                 inv.BirthdayBuff_ReducedEnemyHP = loadedData.BirthdayBuff_ReducedEnemyHP;
                 inv.BirthdayBuff_ReducedEnemyDamage = loadedData.BirthdayBuff_ReducedEnemyDamage;
                 inv.BirthdayBuff_ReducedBossHP = loadedData.BirthdayBuff_ReducedBossHP;

             }
             catch (Exception ex)
             {
                 Debug.Log("Catch Error - " + ex);
             }

             try
             {
              
              // The custom pet and baby names are guarded together; a failure keeps both previous
              // values.
              inv.CustomName_ForYourDog = loadedData.CustomName_ForYourDog;
              inv.CustomName_ForYourBaby = loadedData.CustomName_ForYourBaby;
             }catch (Exception ex)
             {
               Debug.Log("DogBaby: " + ex.Message);
             }
             
             // Resolves the bath house into one of four cases. Unlocked: loading setup only.
             // Locked with quest six done and no mini model: the mini model is turned on and
             // requirements start at zero. Locked with the mini model already on: saved
             // requirements are loaded. Otherwise: loading setup only.
             try
             {
                 if (inv.BathHouseIsUnlocked == true)
                 {
                     inv.SetBathHouse_Loading();
                 }
                 else
                 {
                     // In this branch the mini model flag is set to true before
                     // SetBathHouse_Loading runs, and the requirement counters are zeroed and
                     // pushed afterwards, so a save reaching this state starts the bath-house
                     // upgrade with no progress.
                     if (inv.completed_Cutscene_CherryGemstoneFruitQuest6 == true
                         && inv.BathHouseIsUnlocked == false 
                         && inv.BathHouseMiniModelUnlocked == false )
                     {
                         inv.BathHouseMiniModelUnlocked = true;
                         inv.SetBathHouse_Loading();

                         inv.UpgradeBathHouse_Req1 = 0;
                         inv.UpgradeBathHouse_Req2 = 0;
                         inv.UpgradeBathHouse_Req3 = 0;
                         inv.Load_SetRepairThisInfo(inv.UpgradeBathHouse_RepairThis, inv.UpgradeBathHouse_Req1, inv.UpgradeBathHouse_Req2, inv.UpgradeBathHouse_Req3);

                     }
                     else if (inv.BathHouseIsUnlocked == false
                         && inv.BathHouseMiniModelUnlocked == true)
                     {
                         // With the mini model already unlocked, saved upgrade progress is
                         // restored after the loading setup and pushed to the repair display.
                         inv.BathHouseMiniModelUnlocked = true;
                         inv.SetBathHouse_Loading();

                         inv.UpgradeBathHouse_Req1 = loadedData.UpgradeBathHouse_Req1;
                         inv.UpgradeBathHouse_Req2 = loadedData.UpgradeBathHouse_Req2;
                         inv.UpgradeBathHouse_Req3 = loadedData.UpgradeBathHouse_Req3;
                         inv.Load_SetRepairThisInfo(inv.UpgradeBathHouse_RepairThis, inv.UpgradeBathHouse_Req1, inv.UpgradeBathHouse_Req2, inv.UpgradeBathHouse_Req3);
                     }
                     else
                     {
                         // Neither unlocked nor eligible for the mini model: only the loading
                         // setup runs, with no requirement counters touched.
                         inv.SetBathHouse_Loading();
                     }
                     
                 }//end of else
             }
             catch (Exception ex)
             {
                 Debug.Log("BathHouse: " + ex.Message);
             }

            
            // Festival completion flags, followed by the index of this year's cooking-festival
            // theme.
            inv.SpringPlantingFestival_Complete = loadedData.SpringPlantingFestival_Complete;
            inv.CherryBlossomFestival_Complete = loadedData.CherryBlossomFestival_Complete;
            inv.ChickenFestival_Complete = loadedData.ChickenFestival_Complete;
            inv.FireworksCelebration_Complete = loadedData.FireworksCelebration_Complete;
            inv.FishingFestival_Complete = loadedData.FishingFestival_Complete;
            inv.BeachDance_Complete = loadedData.BeachDance_Complete;
            inv.CowFestival_Complete = loadedData.CowFestival_Complete;
            inv.CookingFestival_Complete = loadedData.CookingFestival_Complete;
            inv.PumpkinFestival_Complete = loadedData.PumpkinFestival_Complete;
            inv.RareLivestockAuction_Complete = loadedData.RareLivestockAuction_Complete;
            inv.RamenEatingCompetition_Complete = loadedData.RamenEatingCompetition_Complete;
            inv.WinterFestival_Complete = loadedData.WinterFestival_Complete;
            inv.NewYearsCelebration_Complete = loadedData.NewYearsCelebration_Complete;
            inv.ThisYearsCookingFestivalTheme_IndexNumber = loadedData.ThisYearsCookingFestivalTheme_IndexNumber;

            // Attendance is tracked separately from completion, so a festival can load as attended
            // but not complete, or the reverse.
            inv.SpringPlantingFestival_Attended = loadedData.SpringPlantingFestival_Attended;
            inv.CherryBlossomFestival_Attended = loadedData.CherryBlossomFestival_Attended;
            inv.ChickenFestival_Attended = loadedData.ChickenFestival_Attended;
            inv.FireworksCelebration_Attended = loadedData.FireworksCelebration_Attended;
            inv.FishingFestival_Attended = loadedData.FishingFestival_Attended;
            inv.BeachDance_Attended = loadedData.BeachDance_Attended;
            inv.CowFestival_Attended = loadedData.CowFestival_Attended;
            inv.CookingFestival_Attended = loadedData.CookingFestival_Attended;
            inv.PumpkinFestival_Attended = loadedData.PumpkinFestival_Attended;
            inv.RareLivestockAuction_Attended = loadedData.RareLivestockAuction_Attended;
            inv.RamenEatingCompetition_Attended = loadedData.RamenEatingCompetition_Attended;
            inv.WinterFestival_Attended = loadedData.WinterFestival_Attended;
            inv.NewYearsCelebration_Attended = loadedData.NewYearsCelebration_Attended;
            
            // Festival cutscene flags are a third independent set, next to the completion and
            // attendance flags.
            inv.completed_Cutscene_SpringPlantingFestival = loadedData.completed_Cutscene_SpringPlantingFestival;
            inv.completed_Cutscene_CherryBlossomFestival = loadedData.completed_Cutscene_CherryBlossomFestival;
            inv.completed_Cutscene_ChickenFestival = loadedData.completed_Cutscene_ChickenFestival;
            inv.completed_Cutscene_FireworksCelebration = loadedData.completed_Cutscene_FireworksCelebration;
            inv.completed_Cutscene_FishingFestival = loadedData.completed_Cutscene_FishingFestival;
            inv.completed_Cutscene_BeachDance = loadedData.completed_Cutscene_BeachDance;
            inv.completed_Cutscene_CowFestival = loadedData.completed_Cutscene_CowFestival;
            inv.completed_Cutscene_CookingFestival = loadedData.completed_Cutscene_CookingFestival;
            inv.completed_Cutscene_PumpkinFestival = loadedData.completed_Cutscene_PumpkinFestival;
            inv.completed_Cutscene_RareLivestockAuction = loadedData.completed_Cutscene_RareLivestockAuction;
            inv.completed_Cutscene_RamenEatingCompetition = loadedData.completed_Cutscene_RamenEatingCompetition;
            inv.completed_Cutscene_WinterFestival = loadedData.completed_Cutscene_WinterFestival;
            inv.completed_Cutscene_NewYearsCelebration = loadedData.completed_Cutscene_NewYearsCelebration;

            // The birthday cutscene flag and the in-scene flag are guarded together; on failure
            // both keep their previous values.
            try
            {
                inv.completed_Cutscene_PlayerBirthday = loadedData.completed_Cutscene_PlayerBirthday;
                inv.InPlayerBirthdayScene = loadedData.InPlayerBirthdayScene;
            }
            catch (Exception ex)
            {
                Debug.Log("An error occurred: " + ex.Message);
            }
            
            
            
            // Stored tickets and credits are assigned before UpdateTicketText so the ticket
            // display shows the loaded amounts.
            inv.StoredArcadeTickets = loadedData.StoredArcadeTickets;
            inv.ArcadeCredits = loadedData.ArcadeCredits ;
            inv.UpdateTicketText();


            // The deepest level reached in each cave area is copied as saved.
            inv.DeepestLevelReached_SpiderCaves = loadedData.DeepestLevelReached_SpiderCaves;
            inv.DeepestLevelReached_BeachCaves = loadedData.DeepestLevelReached_BeachCaves;
            inv.DeepestLevelReached_SlimeArea = loadedData.DeepestLevelReached_SlimeArea;
            inv.DeepestLevelReached_LavaArea = loadedData.DeepestLevelReached_LavaArea;
            inv.DeepestLevelReached_FrozenCaves = loadedData.DeepestLevelReached_FrozenCaves;
            inv.DeepestLevelReached_ForestCaves = loadedData.DeepestLevelReached_ForestCaves;

            // Three one-time flags for a letter, a naming popup and a furniture tutorial keep
            // those events from repeating.
            inv.hasSentLetterFromRufusAboutChick1 = loadedData.hasSentLetterFromRufusAboutChick1;
            
            inv.babyChickHasFollowedForTheFirstTime_GiveANamePopupComplete  = loadedData.babyChickHasFollowedForTheFirstTime_GiveANamePopupComplete;
            
            inv.completedFurniturePopupTutorial = loadedData.completedFurniturePopupTutorial;

            // Redeemed-prize counts for four crane spots; they are restored before the crane
            // prizes are spawned near the end.
            inv.TicketCraneSpot0_PrizesRedeemed = loadedData.TicketCraneSpot0_PrizesRedeemed;
            inv.TicketCraneSpot1_PrizesRedeemed = loadedData.TicketCraneSpot1_PrizesRedeemed;
            inv.TicketCraneSpot2_PrizesRedeemed = loadedData.TicketCraneSpot2_PrizesRedeemed;
            inv.TicketCraneSpot3_PrizesRedeemed = loadedData.TicketCraneSpot3_PrizesRedeemed;
            
            // Achievement counters are copied as saved with no recalculation.
            inv.ForAchievement_NumberOfAnimalsBredCount = loadedData.ForAchievement_NumberOfAnimalsBredCount ;
            inv.ForAchievement_NumberOfTimesBombedAnNPC = loadedData.ForAchievement_NumberOfTimesBombedAnNPC ;
            inv.ForAchievement_NumberOfRacesWon = loadedData.ForAchievement_NumberOfRacesWon ;
            // The value is read into a local before the assignment, so if reading it throws,
            // inv.RacesWon is never touched and only a log line results.
            try
            {
                int junk = loadedData.RacesWon;
                inv.RacesWon = loadedData.RacesWon ;
            }
            catch (Exception ex)
            {
                Debug.Log("An error occurred while updating RacesWon: " + ex.Message);
            }
            // Lifetime activity counters are plain copies.
            inv.DaysMungerWasFedInARow = loadedData.DaysMungerWasFedInARow ;
            inv.NumberOfAuctionsSoldAt = loadedData.NumberOfAuctionsSoldAt ;
            inv.NumberOfAuctionsWon = loadedData.NumberOfAuctionsWon ;
            inv.NumberOfEnemiesDefeated = loadedData.NumberOfEnemiesDefeated ;
            inv.NumberOfItemsCrafted = loadedData.NumberOfItemsCrafted ;
            inv.NumberOfFishCaught = loadedData.NumberOfFishCaught ;
            inv.NumberOfTreasureChestsCaught = loadedData.NumberOfTreasureChestsCaught ;
            inv.NumberOfCardQuestsComplete = loadedData.NumberOfCardQuestsComplete ;
            inv.NumberOfCardPacksOpened = loadedData.NumberOfCardPacksOpened;
            

            // Vending-machine use and the played and won flags for each arcade game are restored
            // for their achievements.
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used;
            
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_CaveRescue = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_CaveRescue;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Chopper = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Chopper;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_PickaxePower = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_PickaxePower;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_SlotMachine = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_SlotMachine;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Snowboard = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Snowboard;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_HungryCows = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_HungryCows;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_TreasureCrane = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_TreasureCrane;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_LavaPusher = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_LavaPusher;
            
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_CaveRescue = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_CaveRescue;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Snowboard = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Snowboard;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball;
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher = loadedData.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher;

            // Breeding achievement flags for both sexes of calf and chick are guarded together; a
            // failure keeps previous values for any not yet assigned.
            try
            {
                inv.ForACHIEVEMENT_BredAMale_Calf = loadedData.ForACHIEVEMENT_BredAMale_Calf;
                inv.ForACHIEVEMENT_BredAFemale_Calf = loadedData.ForACHIEVEMENT_BredAFemale_Calf;
                inv.ForACHIEVEMENT_BredAMale_Chick = loadedData.ForACHIEVEMENT_BredAMale_Chick;
                inv.ForACHIEVEMENT_BredAFemale_Chick = loadedData.ForACHIEVEMENT_BredAFemale_Chick ;
            }
            catch (Exception ex)
            {
                Debug.Log("ForACHIEVEMENT: " + ex.Message);
            }

            // Shipped fruit and crop counters are guarded together, with the same keep-previous
            // behaviour on failure.
            try
            {
               inv.ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped = loadedData.ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped;
               inv.ForACHIEVEMENT_NumberOfCropsShipped = loadedData.ForACHIEVEMENT_NumberOfCropsShipped;
            }
            catch (Exception ex)
            {
                Debug.Log("ForACHIEVEMENT_NumberOfShipped: " + ex.Message);
            }
            
            // Date cutscene flags are plain copies.
            inv.completed_Cutscene_Date1 = loadedData.completed_Cutscene_Date1;
            inv.completed_Cutscene_Date2 = loadedData.completed_Cutscene_Date2;
            inv.completed_Cutscene_Date3 = loadedData.completed_Cutscene_Date3;
            inv.completed_Cutscene_Date4 = loadedData.completed_Cutscene_Date4;
            inv.completed_Cutscene_Date5 = loadedData.completed_Cutscene_Date5;
            inv.completed_Cutscene_Date6 = loadedData.completed_Cutscene_Date6;
            
            // Both dog-care flags are set before the bowl and water dish are refreshed. If
            // anything in the block throws, both flags are forced true and the refresh runs again,
            // so the dishes always get a refresh on load.
            try
            {
                inv.WateredYourDogToday = loadedData.WateredYourDogToday;
                inv.FedYourDogToday = loadedData.FedYourDogToday;

                inv.Loading_UpdateDogBowlAndDogWaterDish();
            }
            catch (Exception)
            {
                inv.WateredYourDogToday = true;
                inv.FedYourDogToday = true;
                inv.Loading_UpdateDogBowlAndDogWaterDish();
                Debug.Log("CATCH - Loading_UpdateDogBowlAndDogWaterDish()");
            }
            
            
            
            // These values go into the catch controller's static inst rather than into `inv`. The
            // saved counter field maps onto the controller's catching counter. Assignments made
            // before a throwing line stay applied; the ones after it keep their old values.
            try
            {

                inv.TimesWaterCupReciviedToday = loadedData.TimesWaterCupReciviedToday;
                inv.TimesLeftAutionInTheLastMonth = loadedData.TimesLeftAutionInTheLastMonth;
                MungerCatchController.inst.lifeTimeMungerCatchingCounter = loadedData.lifeTimeMungerChatingCounter;
                MungerCatchController.inst.lifeTimeMungerWithBallDistance = loadedData.lifeTimeMungerWithBallDistance;
                
                MungerCatchController.inst.TimesMungerFetchedToday = loadedData.TimesMungerFetchedToday;
                MungerCatchController.inst.HasSentThrowingBallLetter = loadedData.HasSentThrowingBallLetter;

                MungerCatchController.inst.MungerTrickSkillLevel = loadedData.MungerTrickSkillLevel;
                MungerCatchController.inst.LearnedBackFlipTrick = loadedData.LearnedBackFlipTrick;
                MungerCatchController.inst.LearnedKickingTheBallTrick = loadedData.LearnedKickingTheBallTrick;
                MungerCatchController.inst.LearnedRollTrick = loadedData.LearnedRollTrick;
                    
                     
                // The farm-tour flag goes to yet another controller's static inst inside the same
                // try, so it is skipped whenever any earlier line in this block throws.
                Obvetor.NPCWalkingUp.RepathingController.inst.isFarmTourBeenGiven = loadedData.isFarmTourBeenGiven;
            }
            catch (Exception)
            {
                Debug.Log("CATCH - Munger Fetch not loaded");
            }
            
            
            try
            {
                // Falls back to false when the saved flag cannot be read.
                inv.hasResetZonesForMissingSceneDataBug1 = loadedData.hasResetZonesForMissingSceneDataBug1;
            }
            catch (Exception ex)
            {
                inv.hasResetZonesForMissingSceneDataBug1 = false;
                Debug.Log("ForACHIEVEMENT_NumberOfShipped: " + ex.Message);
            }

            try
            {
              // On failure the monthly death counter keeps its previous value and the message is
              // logged.
              inv.MonthlyDeathCounter = loadedData.MonthlyDeathCounter;
            }catch (Exception ex)
            {
              Debug.Log("LifeTimeDeathCounter: " + ex.Message);
            }

            try
            {
                // The button refresh runs in both paths. On failure the count is set to 0 before
                // refreshing, so the button always reflects a definite count.
                inv.amountOfSkillLevelUpBuffsReadyToSpend = loadedData.amountOfSkillLevelUpBuffsReadyToSpend;
                inv.UpdateButtonFor_ChooseSkillLevelUpBuff();
            }
            catch (Exception ex)
            {
                inv.amountOfSkillLevelUpBuffsReadyToSpend = 0;
                inv.UpdateButtonFor_ChooseSkillLevelUpBuff();
                Debug.Log("amountOfSkillLevelUpBuffsReadyToSpend: " + ex.Message);
            }

            try
            {
                // When the saved response cannot be read, 2 is used instead.
                inv.MoneyFromRufus1_SavedResponse = loadedData.MoneyFromRufus1_SavedResponse;
            }
            catch (Exception ex)
            {
                inv.MoneyFromRufus1_SavedResponse = 2;
                Debug.Log("inv.amountOfSkillLevelUpBuffsReadyToSpend: " + ex.Message);
            }
            
            try
            {
                // When the saved selection cannot be read, 1 is used instead.
                inv.HelpNaomi_7_DialogOptionSelected = loadedData.HelpNaomi_7_DialogOptionSelected;
            }
            catch (Exception ex)
            {
                inv.HelpNaomi_7_DialogOptionSelected = 1;
                Debug.Log("HelpNaomi_7_DialogOptionSelected: " + ex.Message);
            }

              // Three fields tied to one cutscene trigger: whether it can trigger, whether it is
              // done, and a plant count stored for it.
              inv.CanTrigger_GrowAndHarvestVegetables = loadedData.CanTrigger_GrowAndHarvestVegetables;
              inv.completed_Cutscene_AderlyGrowsYourCropsWithMagic = loadedData.completed_Cutscene_AderlyGrowsYourCropsWithMagic;
              inv.numberOfPlantsInCurrentScene_ForAderlyCutscene = loadedData.numberOfPlantsInCurrentScene_ForAderlyCutscene;

               
                
            // Called on every load, after the crane spots' redeemed counts were restored above.
            inv.SpawnTicketCranePrizesOnNewGame();
            // Store stock is regenerated for all stores on every load rather than read from the
            // save.
            inv.SetNew_ItemsForSaleForAllStores();


            
            //load all items in the dictionary
            for (int x = 0; x < loadedData.dictionary_Name.Length; x++)
            {
                // The dictionary arrays are parallel: each index x of the discovered, durability
                // and max-durability arrays belongs to dictionary_Name[x], and each must be at
                // least as long as the name array. An empty name array makes no calls.
                inv.ChangeDictionaryItem_ForLoading(
                    loadedData.dictionary_Name[x],
                    loadedData.dictionary_Discovered[x],
                    loadedData.dictionary_Durability[x],
                    loadedData.dictionary_DurabilityMax[x]);
            }
            // The shipping-bin repair state is applied here, after the item dictionary is rebuilt,
            // using the repair fields restored much earlier.
            inv.Load_ShippingBinRepairAllowedState();
            inv.Load_ShippingBinRepairedState();
            
            
            
            
            inv.V3 = new Vector3(loadedData.playerPositionX, loadedData.playerPositionY, loadedData.playerPositionZ);
            // The saved X, Y and Z are combined into a Vector3 kept for placing the player after
            // loading.
            inv.PlayerV3ForLoading = new Vector3(loadedData.playerPositionX, loadedData.playerPositionY, loadedData.playerPositionZ);


            // Exactly 300 scene-time entries are copied, so both arrays must hold at least 300
            // elements and every entry of the `inv` array must exist. Day, hour and minute are
            // copied directly. A null season or year falls back to the current values restored
            // earlier: a missing season takes inv.currentSeason, and a missing year takes
            // inv.timeYear.
            for (int x = 0; x < 300; x++)
            {
                inv.SavedTimeSinceInSceneArray[x].timeDaySavedCurrent = loadedData.SavedTimeSinceInSceneArray[x].timeDaySavedCurrent;
                inv.SavedTimeSinceInSceneArray[x].timeHourSavedCurrent = loadedData.SavedTimeSinceInSceneArray[x].timeHourSavedCurrent;
                inv.SavedTimeSinceInSceneArray[x].timeMinuteSavedCurrent = loadedData.SavedTimeSinceInSceneArray[x].timeMinuteSavedCurrent;
                
                if (loadedData.SavedTimeSinceInSceneArray[x]?.timeSeasonSavedCurrent != null)
                {
                    inv.SavedTimeSinceInSceneArray[x].timeSeasonSavedCurrent = loadedData.SavedTimeSinceInSceneArray[x].timeSeasonSavedCurrent;
                }
                else
                {
                    inv.SavedTimeSinceInSceneArray[x].timeSeasonSavedCurrent = inv.currentSeason;
                }
                
                

                if (loadedData.SavedTimeSinceInSceneArray[x]?.timeYearSavedCurrent != null)
                {
                    inv.SavedTimeSinceInSceneArray[x].timeYearSavedCurrent = loadedData.SavedTimeSinceInSceneArray[x].timeYearSavedCurrent;
                }
                else
                {
                    inv.SavedTimeSinceInSceneArray[x].timeYearSavedCurrent = inv.timeYear;
                }
            }

            // Saved key-binding paths are stored on this component first, and only then applied to
            // `inv` through GetArrayOf_Keyboard_Rebinding_EffectivePaths. Applying them before
            // this assignment would use the previous bindings.
            savedKeyBindings = loadedData.ArrayOf_Keyboard_Rebinding_EffectivePaths;
            inv.Loading_SetKeyboard_Bindings(GetArrayOf_Keyboard_Rebinding_EffectivePaths());


            
        }
    }


}
