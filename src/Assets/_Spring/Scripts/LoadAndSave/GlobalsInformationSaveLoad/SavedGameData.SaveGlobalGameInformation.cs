/*
 * Builds a snapshot of the game's global state in a new GlobalGameInformationToSave object and
 * passes it to CornucopiaFileManager.SaveGameData for the slot named by saveFileNumber. Most
 * values come from the inv reference and its playerStatsReference. A few come from UI slider
 * values, from the active state of scene objects, and from the static inst members of
 * MungerCatchController and RepathingController. The snapshot is kept in the
 * GlobalGameInformationToSave1 field, which each call replaces, and the call also writes the
 * current timestamp back into inv.DateOfSave. Every object reached here must exist when the method
 * runs, because none of the references is tested for null before use.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Steamworks;

public partial class SavedGameData : MonoBehaviour
{
    /// <summary>
    /// Copies live values into the new snapshot field by field, then saves it. Nearly all the
    /// assignments are independent of each other, so their order does not change the result. The
    /// exceptions are the DateOfSave pair, where inv is written first and then read, and the
    /// scene-time array, which is allocated before it is filled. A new field can go anywhere before
    /// the final call. The saveFileNumber parameter is read in one place: the closing SaveGameData
    /// call, where it picks the slot the snapshot is stored under.
    /// </summary>
    public void DoSaveGlobalGameInformation(string saveFileNumber)
    {
        // Creates a fresh object instead of reusing the previous one, so no value from an earlier
        // save can carry into this one. Any field of GlobalGameInformationToSave that the code
        // below does not assign keeps the default its constructor or field initializer gives it.
        // That matters for GiantLogOnFarm_HP, which is assigned only under a condition further
        // down.
        GlobalGameInformationToSave1 = new GlobalGameInformationToSave();
        // --- Global --- SettingsOptions
        GlobalGameInformationToSave1.SaveVersion = inv.ReturnCurrentBuild_SaveVersion();
        // The x, y and z components of inv.V3 go into three separate fields, not into one vector
        // value. Whatever reads the snapshot has to recombine all three. Renaming, dropping or
        // swapping one of these lines breaks the round trip for that axis alone, without touching
        // the other two.
        GlobalGameInformationToSave1.playerPositionX = inv.V3.x;
        GlobalGameInformationToSave1.playerPositionY = inv.V3.y;
        GlobalGameInformationToSave1.playerPositionZ = inv.V3.z;
        // The popup-tutorial and text-effect options are plain fields on inv and are copied
        // directly. The two settings that follow are exposed through Return_ accessor methods
        // instead. A new option should be copied the same way inv exposes it.
        GlobalGameInformationToSave1.SettingsOption_PopupTutorials = inv.SettingsOption_PopupTutorials;
        GlobalGameInformationToSave1.SettingsOption_textEffects = inv.SettingsOption_textEffects;
       
        // These two settings are read through inv's Return_SettingsOption_ methods. The saved
        // value is whatever those methods produce at save time, which need not be a raw field held
        // on inv.
        GlobalGameInformationToSave1.SettingsOption_OGSavingLoadingArtwork = inv.Return_SettingsOption_OGSavingLoadingArtwork();
        GlobalGameInformationToSave1.SettingsOption_DialogPortraitVersion = inv.Return_SettingsOption_DialogPortraitVersion();
        // Each of these four mode flags comes from its own source. godmode, hardcoreMode and
        // enemyInvincibilityMode are read from inv, while invincibilityMode is read from
        // inv.playerStatsReference. If a flag moves between those two objects, its line here has
        // to follow it, or the snapshot keeps reading the old location.
        GlobalGameInformationToSave1.godmode = inv.godmode;
        GlobalGameInformationToSave1.hardcoreMode = inv.hardcoreMode;
        GlobalGameInformationToSave1.invincibilityMode = inv.playerStatsReference.invincibilityMode;
        GlobalGameInformationToSave1.enemyInvincibilityMode = inv.enemyInvincibilityMode;

        GlobalGameInformationToSave1.qrydbxgjs = inv.qrydbxgjs;
        // The day counter is copied unchanged. Nothing here advances or resets it, so any day
        // rollover has to happen before the save for the new count to be stored.
        GlobalGameInformationToSave1.daysSinceWatchedRegularRandomNPCCutscene = inv.daysSinceWatchedRegularRandomNPCCutscene;

        // The scene name and zone number are stored next to the position components above. They
        // are copied as they stand, with no check that the position and the zone agree.
        GlobalGameInformationToSave1.sceneName = inv.sceneName;
        GlobalGameInformationToSave1.currentZoneNumber = inv.currentZoneNumber;
        // sunIntensity is taken from inv's stored field, not read from a light in the scene. The
        // saved value is whatever inv last recorded.
        GlobalGameInformationToSave1.sunIntensity = inv.sunIntensity;


        // Camera, brightness, dialog-speed and game-speed values are read from the value property
        // of the sliders held by inv. The save therefore captures what each slider holds right
        // now, not a separate settings field. Each of these six slider references must be assigned
        // when the save runs.
        GlobalGameInformationToSave1.cameraZoomDistance = inv.cameraZoomDistanceSlider.value;
        GlobalGameInformationToSave1.cameraYOffset = inv.cameraYOffsetSlider.value;
        GlobalGameInformationToSave1.cameraFOV = inv.cameraFOVSlider.value;
        GlobalGameInformationToSave1.pitchBlackValue = inv.PitchBlackValueSlider.value;
        GlobalGameInformationToSave1.npcTextScrollSpeed = inv.DialogScrollingSpeedSliderRef.value;
        // GameSpeedMultiplier comes from GameSpeedSliderRef.value. A speed set in code without
        // moving that slider is not what gets written here; only the slider's value is.
        GlobalGameInformationToSave1.GameSpeedMultiplier = inv.GameSpeedSliderRef.value;

        // The outfit page type is stored separately for both the male and the female customization
        // screens. Both values are saved whichever gender is currently chosen, so switching gender
        // after loading still finds the other screen's page.
        GlobalGameInformationToSave1.MaleCustomizationOutfitPageType = inv.MaleCustomizationOutfitPageType;
        GlobalGameInformationToSave1.FemaleCustomizationOutfitPageType = inv.FemaleCustomizationOutfitPageType;

        // Money and lifetime earnings are read from playerStatsReference. Skill points, level and
        // the experience pair below are read from inv itself. The two sources must both be live at
        // save time.
        GlobalGameInformationToSave1.money = inv.playerStatsReference.money;
        GlobalGameInformationToSave1.totalMoneyEarned = inv.playerStatsReference.totalMoneyEarned;
        GlobalGameInformationToSave1.playerSkillPointsRemaining = inv.playerSkillPointsRemaining;
        GlobalGameInformationToSave1.playerLevel = inv.playerLevel;
        // playerExp and playerExpToLevelUp are stored as two independent values. Neither is
        // recomputed from playerLevel here, so the saved pair is exactly the pair held in memory.
        GlobalGameInformationToSave1.playerExp = inv.playerExp;
        GlobalGameInformationToSave1.playerExpToLevelUp = inv.playerExpToLevelUp;

        //SAVING CRAFTING STATION MENUS
        GlobalGameInformationToSave1.gotMagnifyingGlass = inv.gotMagnifyingGlass;

        // Each crafting-menu unlock is its own boolean-named field, copied one to one with no loop
        // or table. Adding a new craftable therefore needs three things: a field on inv, a
        // matching field on GlobalGameInformationToSave, and a line in this list. Without the
        // line, its unlock state is left out of the snapshot.
        GlobalGameInformationToSave1.Furnace_CraftingMenu_Unlocked = inv.Furnace_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Tumbler_CraftingMenu_Unlocked = inv.Tumbler_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Crystallizer_CraftingMenu_Unlocked = inv.Crystallizer_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Forge_CraftingMenu_Unlocked = inv.Forge_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.StormSpike_CraftingMenu_Unlocked = inv.StormSpike_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MinersTreat_CraftingMenu_Unlocked = inv.MinersTreat_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MinersBurger_CraftingMenu_Unlocked = inv.MinersBurger_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MinersPie_CraftingMenu_Unlocked = inv.MinersPie_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Saw_CraftingMenu_Unlocked = inv.Saw_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Sander_CraftingMenu_Unlocked = inv.Sander_CraftingMenu_Unlocked;
        // The machine unlocks from Furnace down to MushroomBag are copied in the same order they
        // appear on the snapshot type's naming. Nothing depends on that order, but keeping it
        // makes a missing line easy to see.
        GlobalGameInformationToSave1.Grinder_CraftingMenu_Unlocked = inv.Grinder_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.BeeColony_CraftingMenu_Unlocked = inv.BeeColony_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.AgingBarrel_CraftingMenu_Unlocked = inv.AgingBarrel_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MushroomBag_CraftingMenu_Unlocked = inv.MushroomBag_CraftingMenu_Unlocked;

        // Saplings, nut trees and the tapping bucket follow the same one-line-per-unlock pattern.
        // The snapshot field names match the inv field names exactly, which keeps each line a
        // mechanical copy.
        GlobalGameInformationToSave1.AshTreeSapling_CraftingMenu_Unlocked = inv.AshTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.SpruceTreeSapling_CraftingMenu_Unlocked = inv.SpruceTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.BirchTreeSapling_CraftingMenu_Unlocked = inv.BirchTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.PineTreeSapling_CraftingMenu_Unlocked = inv.PineTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.ElmTreeSapling_CraftingMenu_Unlocked = inv.ElmTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.FirTreeSapling_CraftingMenu_Unlocked = inv.FirTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MapleTreeSapling_CraftingMenu_Unlocked = inv.MapleTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.WillowTreeSapling_CraftingMenu_Unlocked = inv.WillowTreeSapling_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.KikiNut_CraftingMenu_Unlocked = inv.KikiNut_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.PaeNut_CraftingMenu_Unlocked = inv.PaeNut_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.PiraNut_CraftingMenu_Unlocked = inv.PiraNut_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.PutaNut_CraftingMenu_Unlocked = inv.PutaNut_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MiptaNut_CraftingMenu_Unlocked = inv.MiptaNut_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.EhoNut_CraftingMenu_Unlocked = inv.EhoNut_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.GubuNut_CraftingMenu_Unlocked = inv.GubuNut_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.DuduNut_CraftingMenu_Unlocked = inv.DuduNut_CraftingMenu_Unlocked;

        GlobalGameInformationToSave1.TappingBucket_CraftingMenu_Unlocked = inv.TappingBucket_CraftingMenu_Unlocked;

        // The fencing, composting, recycling and kiln unlocks are saved individually. A gate's
        // unlock is independent of the fence's in this code.
        GlobalGameInformationToSave1.Fence_CraftingMenu_Unlocked = inv.Fence_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.FenceGate_CraftingMenu_Unlocked = inv.FenceGate_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.CompostBin_CraftingMenu_Unlocked = inv.CompostBin_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.WormComposter_CraftingMenu_Unlocked = inv.WormComposter_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.RecyclingBin_CraftingMenu_Unlocked = inv.RecyclingBin_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Kiln_CraftingMenu_Unlocked = inv.Kiln_CraftingMenu_Unlocked;

        // The three soil bag unlocks are copied as separate flags. Saving one does not imply the
        // others.
        GlobalGameInformationToSave1.BagOfSand_CraftingMenu_Unlocked = inv.BagOfSand_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.BagOfClay_CraftingMenu_Unlocked = inv.BagOfClay_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.BagOfSilt_CraftingMenu_Unlocked = inv.BagOfSilt_CraftingMenu_Unlocked;

        // Sprinkler tiers are three separate unlock flags. Nothing here forces a higher tier to
        // imply the lower ones.
        GlobalGameInformationToSave1.Sprinkler_CraftingMenu_Unlocked = inv.Sprinkler_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MythrilSprinkler_CraftingMenu_Unlocked = inv.MythrilSprinkler_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.RainbowSprinkler_CraftingMenu_Unlocked = inv.RainbowSprinkler_CraftingMenu_Unlocked;

        // The seed extractor and each seed type have their own unlock flag. Adding a seed type
        // means adding a line in this block.
        GlobalGameInformationToSave1.SeedExtractor_CraftingMenu_Unlocked = inv.SeedExtractor_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.WildRootSeeds_CraftingMenu_Unlocked = inv.WildRootSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.RootedSeeds_CraftingMenu_Unlocked = inv.RootedSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.LeafySeeds_CraftingMenu_Unlocked = inv.LeafySeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.PlumpSeeds_CraftingMenu_Unlocked = inv.PlumpSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.FibrousSeeds_CraftingMenu_Unlocked = inv.FibrousSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.CarrotSeeds_CraftingMenu_Unlocked = inv.CarrotSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.LettuceSeeds_CraftingMenu_Unlocked = inv.LettuceSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.TomatoSeeds_CraftingMenu_Unlocked = inv.TomatoSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.BeanSeeds_CraftingMenu_Unlocked = inv.BeanSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.RiceSeeds_CraftingMenu_Unlocked = inv.RiceSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.WheatSeeds_CraftingMenu_Unlocked = inv.WheatSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.BarleySeeds_CraftingMenu_Unlocked = inv.BarleySeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.RyeSeeds_CraftingMenu_Unlocked = inv.RyeSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.OatsSeeds_CraftingMenu_Unlocked = inv.OatsSeeds_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MilletSeeds_CraftingMenu_Unlocked = inv.MilletSeeds_CraftingMenu_Unlocked;

        // The processing-machine unlocks from SewingWheel to HoneyCentrifuge are copied as-is.
        GlobalGameInformationToSave1.SewingWheel_CraftingMenu_Unlocked = inv.SewingWheel_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.DairyDensifier_CraftingMenu_Unlocked = inv.DairyDensifier_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Incubator_CraftingMenu_Unlocked = inv.Incubator_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.ButterChurn_CraftingMenu_Unlocked = inv.ButterChurn_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Mayonizer_CraftingMenu_Unlocked = inv.Mayonizer_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.YogurtMaker_CraftingMenu_Unlocked = inv.YogurtMaker_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.HoneyCentrifuge_CraftingMenu_Unlocked = inv.HoneyCentrifuge_CraftingMenu_Unlocked;
        
        // The pet-treat tiers are four independent flags. They are saved even when a lower tier is
        // locked and a higher one is unlocked.
        GlobalGameInformationToSave1.PetTreat_CraftingMenu_Unlocked = inv.PetTreat_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.TastyPetTreat_CraftingMenu_Unlocked = inv.TastyPetTreat_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.DeliciousPetTreat_CraftingMenu_Unlocked = inv.DeliciousPetTreat_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.GourmetPetTreat_CraftingMenu_Unlocked = inv.GourmetPetTreat_CraftingMenu_Unlocked;

        GlobalGameInformationToSave1.Compactor_CraftingMenu_Unlocked = inv.Compactor_CraftingMenu_Unlocked;

        // The fish trap and the three bait tiers are unlocked separately, so each needs its own
        // line.
        GlobalGameInformationToSave1.FishTrap_CraftingMenu_Unlocked = inv.FishTrap_CraftingMenu_Unlocked;
        
        GlobalGameInformationToSave1.BasicFishingBait_CraftingMenu_Unlocked = inv.BasicFishingBait_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.GoodFishingBait_CraftingMenu_Unlocked = inv.GoodFishingBait_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.SuperiorFishingBait_CraftingMenu_Unlocked = inv.SuperiorFishingBait_CraftingMenu_Unlocked;


        // Kitchen machines, the scarecrow variants and the gourmet processor continue the
        // one-line-per-unlock list.
        GlobalGameInformationToSave1.Canner_CraftingMenu_Unlocked = inv.Canner_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Juicer_CraftingMenu_Unlocked = inv.Juicer_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.IcecreamMaker_CraftingMenu_Unlocked = inv.IcecreamMaker_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Mixer_CraftingMenu_Unlocked = inv.Mixer_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.OilExtractor_CraftingMenu_Unlocked = inv.OilExtractor_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Dehydrator_CraftingMenu_Unlocked = inv.Dehydrator_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Distiller_CraftingMenu_Unlocked = inv.Distiller_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MaleScarecrow_CraftingMenu_Unlocked = inv.MaleScarecrow_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.FemaleScarecrow_CraftingMenu_Unlocked = inv.FemaleScarecrow_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.SpookyScarecrow_CraftingMenu_Unlocked = inv.SpookyScarecrow_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.VintageMaleScarecrow_CraftingMenu_Unlocked = inv.VintageMaleScarecrow_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.VintageFemaleScarecrow_CraftingMenu_Unlocked = inv.VintageFemaleScarecrow_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MelonScarecrow_CraftingMenu_Unlocked = inv.MelonScarecrow_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.GourmetProcessor_CraftingMenu_Unlocked = inv.GourmetProcessor_CraftingMenu_Unlocked;
        // Explosives are spread over three groups of lines. The grouping is cosmetic; each
        // assignment stands alone.
        GlobalGameInformationToSave1.TinyBomb_CraftingMenu_Unlocked = inv.TinyBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Bomb_CraftingMenu_Unlocked = inv.Bomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.FastBomb_CraftingMenu_Unlocked = inv.FastBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MagicBomb_CraftingMenu_Unlocked = inv.MagicBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Fireworks_CraftingMenu_Unlocked = inv.Fireworks_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MagneticBomb_CraftingMenu_Unlocked = inv.MagneticBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.Dynamite_CraftingMenu_Unlocked = inv.Dynamite_CraftingMenu_Unlocked;
        
        GlobalGameInformationToSave1.IceBomb_CraftingMenu_Unlocked = inv.IceBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.StarBomb_CraftingMenu_Unlocked = inv.StarBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.SoilBomb_CraftingMenu_Unlocked = inv.SoilBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.CakeBomb_CraftingMenu_Unlocked = inv.CakeBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.EggBomb_CraftingMenu_Unlocked = inv.EggBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.EnchantedBomb_CraftingMenu_Unlocked = inv.EnchantedBomb_CraftingMenu_Unlocked;

        GlobalGameInformationToSave1.StickyBomb_CraftingMenu_Unlocked = inv.StickyBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.CherryBomb_CraftingMenu_Unlocked = inv.CherryBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.ToxicBomb_CraftingMenu_Unlocked = inv.ToxicBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.PlasticExplosive_CraftingMenu_Unlocked = inv.PlasticExplosive_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MagneticDynamite_CraftingMenu_Unlocked = inv.MagneticDynamite_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.OfftuneBomb_CraftingMenu_Unlocked = inv.OfftuneBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.SpookyBomb_CraftingMenu_Unlocked = inv.SpookyBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.TimeBomb_CraftingMenu_Unlocked = inv.TimeBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.MenacingBomb_CraftingMenu_Unlocked = inv.MenacingBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.GoldenBomb_CraftingMenu_Unlocked = inv.GoldenBomb_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.NuclearBomb_CraftingMenu_Unlocked = inv.NuclearBomb_CraftingMenu_Unlocked;

        // Chest and underground ladder unlocks close the crafting list. Any crafting field not
        // named in these blocks is not part of the saved state.
        GlobalGameInformationToSave1.Chest_CraftingMenu_Unlocked = inv.Chest_CraftingMenu_Unlocked;
        GlobalGameInformationToSave1.UndergroundLadder_CraftingMenu_Unlocked = inv.UndergroundLadder_CraftingMenu_Unlocked;

        // Ten skills are stored in three parallel blocks: tick, exp and level. Each block lists
        // mining, logging, tilling, watering can, scythe, fishing, brush, combat, bomb and
        // gardening in the same order. Adding a skill means adding a line to all three blocks, or
        // its progress is only partly saved.
        GlobalGameInformationToSave1.miningSkillTick = inv.miningSkillTick;
        GlobalGameInformationToSave1.loggingSkillTick = inv.loggingSkillTick;
        GlobalGameInformationToSave1.tillingSkillTick = inv.tillingSkillTick;
        GlobalGameInformationToSave1.wateringCanSkillTick = inv.wateringCanSkillTick;
        GlobalGameInformationToSave1.scytheSkillTick = inv.scytheSkillTick;
        GlobalGameInformationToSave1.fishingSkillTick = inv.fishingSkillTick;
        GlobalGameInformationToSave1.brushSkillTick = inv.brushSkillTick;
        GlobalGameInformationToSave1.combatSkillTick = inv.combatSkillTick;
        GlobalGameInformationToSave1.bombSkillTick = inv.bombSkillTick;
        GlobalGameInformationToSave1.gardeningSkillTick = inv.gardeningSkillTick;

        // Experience per skill is copied beside its tick value. Nothing here checks that the exp
        // is below what the next level would need, so it is stored exactly as held.
        GlobalGameInformationToSave1.miningSkillExp = inv.miningSkillExp;
        GlobalGameInformationToSave1.loggingSkillExp = inv.loggingSkillExp;
        GlobalGameInformationToSave1.tillingSkillExp = inv.tillingSkillExp;
        GlobalGameInformationToSave1.wateringCanSkillExp = inv.wateringCanSkillExp;
        GlobalGameInformationToSave1.scytheSkillExp = inv.scytheSkillExp;
        GlobalGameInformationToSave1.fishingSkillExp = inv.fishingSkillExp;
        GlobalGameInformationToSave1.brushSkillExp = inv.brushSkillExp;
        GlobalGameInformationToSave1.combatSkillExp = inv.combatSkillExp;
        GlobalGameInformationToSave1.bombSkillExp = inv.bombSkillExp;
        GlobalGameInformationToSave1.gardeningSkillExp = inv.gardeningSkillExp;

        // The stored level is taken from inv directly, not recomputed from the experience above. A
        // save therefore keeps any level and exp pair as it stands.
        GlobalGameInformationToSave1.miningSkillLevel = inv.miningSkillLevel;
        GlobalGameInformationToSave1.loggingSkillLevel = inv.loggingSkillLevel;
        GlobalGameInformationToSave1.tillingSkillLevel = inv.tillingSkillLevel;
        GlobalGameInformationToSave1.wateringCanSkillLevel = inv.wateringCanSkillLevel;
        GlobalGameInformationToSave1.scytheSkillLevel = inv.scytheSkillLevel;
        GlobalGameInformationToSave1.fishingSkillLevel = inv.fishingSkillLevel;
        GlobalGameInformationToSave1.brushSkillLevel = inv.brushSkillLevel;
        GlobalGameInformationToSave1.combatSkillLevel = inv.combatSkillLevel;
        GlobalGameInformationToSave1.bombSkillLevel = inv.bombSkillLevel;
        GlobalGameInformationToSave1.gardeningSkillLevel = inv.gardeningSkillLevel;


        // Gave_HaveABabyGift is a lone flag between the skill blocks and the land section. It is
        // copied like the rest.
        GlobalGameInformationToSave1.Gave_HaveABabyGift = inv.Gave_HaveABabyGift;


        //LAND FOR SALE
        GlobalGameInformationToSave1.LandForSale1_Owned = inv.LandForSale1_Owned;
        // The three house ownership flags are saved separately from LandForSale1_Owned above. None
        // of them implies another here.
        GlobalGameInformationToSave1.HouseForSale1_Owned = inv.HouseForSale1_Owned;
        GlobalGameInformationToSave1.HouseForSale2_Owned = inv.HouseForSale2_Owned;
        GlobalGameInformationToSave1.HouseForSale3_Owned = inv.HouseForSale3_Owned;

        // Each perk is saved as a triple: its base field, its _Max field and its _Available field,
        // all read from inv. A new perk needs all three lines, plus matching fields on
        // GlobalGameInformationToSave. Leaving one out saves a partial record for that perk.
        GlobalGameInformationToSave1.playerSkill_Mounds = inv.playerSkill_Mounds;
        GlobalGameInformationToSave1.playerSkill_Mounds_Max = inv.playerSkill_Mounds_Max;
        GlobalGameInformationToSave1.playerSkill_Mounds_Available = inv.playerSkill_Mounds_Available;
        GlobalGameInformationToSave1.playerSkill_TwinWorms = inv.playerSkill_TwinWorms;
        GlobalGameInformationToSave1.playerSkill_TwinWorms_Max = inv.playerSkill_TwinWorms_Max;
        GlobalGameInformationToSave1.playerSkill_TwinWorms_Available = inv.playerSkill_TwinWorms_Available;
        GlobalGameInformationToSave1.playerSkill_RareBait = inv.playerSkill_RareBait;
        GlobalGameInformationToSave1.playerSkill_RareBait_Max = inv.playerSkill_RareBait_Max;
        GlobalGameInformationToSave1.playerSkill_RareBait_Available = inv.playerSkill_RareBait_Available;
        // Axe and logging-drop perks repeat the triple pattern, one perk per three consecutive
        // lines.
        GlobalGameInformationToSave1.playerSkill_AxeEndurance = inv.playerSkill_AxeEndurance;
        GlobalGameInformationToSave1.playerSkill_AxeEndurance_Max = inv.playerSkill_AxeEndurance_Max;
        GlobalGameInformationToSave1.playerSkill_AxeEndurance_Available = inv.playerSkill_AxeEndurance_Available;
        GlobalGameInformationToSave1.playerSkill_DoubleDropsLogging = inv.playerSkill_DoubleDropsLogging;
        GlobalGameInformationToSave1.playerSkill_DoubleDropsLogging_Max = inv.playerSkill_DoubleDropsLogging_Max;
        GlobalGameInformationToSave1.playerSkill_DoubleDropsLogging_Available = inv.playerSkill_DoubleDropsLogging_Available;
        GlobalGameInformationToSave1.playerSkill_SecretDropsLogging = inv.playerSkill_SecretDropsLogging;
        GlobalGameInformationToSave1.playerSkill_SecretDropsLogging_Max = inv.playerSkill_SecretDropsLogging_Max;
        GlobalGameInformationToSave1.playerSkill_SecretDropsLogging_Available = inv.playerSkill_SecretDropsLogging_Available;
        // Pickaxe and mining-drop perks follow, again as base, _Max and _Available in that order.
        GlobalGameInformationToSave1.playerSkill_PickaxeEndurance = inv.playerSkill_PickaxeEndurance;
        GlobalGameInformationToSave1.playerSkill_PickaxeEndurance_Max = inv.playerSkill_PickaxeEndurance_Max;
        GlobalGameInformationToSave1.playerSkill_PickaxeEndurance_Available = inv.playerSkill_PickaxeEndurance_Available;
        GlobalGameInformationToSave1.playerSkill_DoubleDropsMining = inv.playerSkill_DoubleDropsMining;
        GlobalGameInformationToSave1.playerSkill_DoubleDropsMining_Max = inv.playerSkill_DoubleDropsMining_Max;
        GlobalGameInformationToSave1.playerSkill_DoubleDropsMining_Available = inv.playerSkill_DoubleDropsMining_Available;
        GlobalGameInformationToSave1.playerSkill_SecretDropsMining = inv.playerSkill_SecretDropsMining;
        GlobalGameInformationToSave1.playerSkill_SecretDropsMining_Max = inv.playerSkill_SecretDropsMining_Max;
        GlobalGameInformationToSave1.playerSkill_SecretDropsMining_Available = inv.playerSkill_SecretDropsMining_Available;
        // The bomb perks, from OreBomber through ItemBomber, are copied as triples like the rest.
        GlobalGameInformationToSave1.playerSkill_OreBomber = inv.playerSkill_OreBomber;
        GlobalGameInformationToSave1.playerSkill_OreBomber_Max = inv.playerSkill_OreBomber_Max;
        GlobalGameInformationToSave1.playerSkill_OreBomber_Available = inv.playerSkill_OreBomber_Available;
        GlobalGameInformationToSave1.playerSkill_ExplosionRadius = inv.playerSkill_ExplosionRadius;
        GlobalGameInformationToSave1.playerSkill_ExplosionRadius_Max = inv.playerSkill_ExplosionRadius_Max;
        GlobalGameInformationToSave1.playerSkill_ExplosionRadius_Available = inv.playerSkill_ExplosionRadius_Available;
        GlobalGameInformationToSave1.playerSkill_ItemBomber = inv.playerSkill_ItemBomber;
        GlobalGameInformationToSave1.playerSkill_ItemBomber_Max = inv.playerSkill_ItemBomber_Max;
        GlobalGameInformationToSave1.playerSkill_ItemBomber_Available = inv.playerSkill_ItemBomber_Available;
        // The kicking and rooting perks continue the triple layout.
        GlobalGameInformationToSave1.playerSkill_KickingEndurance = inv.playerSkill_KickingEndurance;
        GlobalGameInformationToSave1.playerSkill_KickingEndurance_Max = inv.playerSkill_KickingEndurance_Max;
        GlobalGameInformationToSave1.playerSkill_KickingEndurance_Available = inv.playerSkill_KickingEndurance_Available;
        GlobalGameInformationToSave1.playerSkill_RootingBehavior = inv.playerSkill_RootingBehavior;
        GlobalGameInformationToSave1.playerSkill_RootingBehavior_Max = inv.playerSkill_RootingBehavior_Max;
        GlobalGameInformationToSave1.playerSkill_RootingBehavior_Available = inv.playerSkill_RootingBehavior_Available;

        // Perks from AnotherMound onward are separated by blank lines but use the same three-field
        // pattern. The spacing has no effect on what is saved.
        GlobalGameInformationToSave1.playerSkill_AnotherMound = inv.playerSkill_AnotherMound;
        GlobalGameInformationToSave1.playerSkill_AnotherMound_Max = inv.playerSkill_AnotherMound_Max;
        GlobalGameInformationToSave1.playerSkill_AnotherMound_Available = inv.playerSkill_AnotherMound_Available;
        
        GlobalGameInformationToSave1.playerSkill_KickFaster = inv.playerSkill_KickFaster;
        GlobalGameInformationToSave1.playerSkill_KickFaster_Max = inv.playerSkill_KickFaster_Max;
        GlobalGameInformationToSave1.playerSkill_KickFaster_Available = inv.playerSkill_KickFaster_Available;
        
        GlobalGameInformationToSave1.playerSkill_DoubleKick = inv.playerSkill_DoubleKick;
        GlobalGameInformationToSave1.playerSkill_DoubleKick_Max = inv.playerSkill_DoubleKick_Max;
        GlobalGameInformationToSave1.playerSkill_DoubleKick_Available = inv.playerSkill_DoubleKick_Available;


        // The later logging and mining perks are stored apart from the earlier drop perks of the
        // same trade. Each is its own triple with no shared fields.
        GlobalGameInformationToSave1.playerSkill_SpecialDropsLogging = inv.playerSkill_SpecialDropsLogging;
        GlobalGameInformationToSave1.playerSkill_SpecialDropsLogging_Max = inv.playerSkill_SpecialDropsLogging_Max;
        GlobalGameInformationToSave1.playerSkill_SpecialDropsLogging_Available = inv.playerSkill_SpecialDropsLogging_Available;
        
        GlobalGameInformationToSave1.playerSkill_UncoverHiddenItem = inv.playerSkill_UncoverHiddenItem;
        GlobalGameInformationToSave1.playerSkill_UncoverHiddenItem_Max = inv.playerSkill_UncoverHiddenItem_Max;
        GlobalGameInformationToSave1.playerSkill_UncoverHiddenItem_Available = inv.playerSkill_UncoverHiddenItem_Available;
        
        GlobalGameInformationToSave1.playerSkill_HealthyRock = inv.playerSkill_HealthyRock;
        GlobalGameInformationToSave1.playerSkill_HealthyRock_Max = inv.playerSkill_HealthyRock_Max;
        GlobalGameInformationToSave1.playerSkill_HealthyRock_Available = inv.playerSkill_HealthyRock_Available;
        
        GlobalGameInformationToSave1.playerSkill_SpecialDropsMining = inv.playerSkill_SpecialDropsMining;
        GlobalGameInformationToSave1.playerSkill_SpecialDropsMining_Max = inv.playerSkill_SpecialDropsMining_Max;
        GlobalGameInformationToSave1.playerSkill_SpecialDropsMining_Available = inv.playerSkill_SpecialDropsMining_Available;
        

        // Combat perks, from ExpOnKill through SecondWind, are copied as triples.
        GlobalGameInformationToSave1.playerSkill_ExpOnKill = inv.playerSkill_ExpOnKill;
        GlobalGameInformationToSave1.playerSkill_ExpOnKill_Max = inv.playerSkill_ExpOnKill_Max;
        GlobalGameInformationToSave1.playerSkill_ExpOnKill_Available = inv.playerSkill_ExpOnKill_Available;
        
        GlobalGameInformationToSave1.playerSkill_CriticalHits = inv.playerSkill_CriticalHits;
        GlobalGameInformationToSave1.playerSkill_CriticalHits_Max = inv.playerSkill_CriticalHits_Max;
        GlobalGameInformationToSave1.playerSkill_CriticalHits_Available = inv.playerSkill_CriticalHits_Available;


        GlobalGameInformationToSave1.playerSkill_CombatHardened = inv.playerSkill_CombatHardened;
        GlobalGameInformationToSave1.playerSkill_CombatHardened_Max = inv.playerSkill_CombatHardened_Max;
        GlobalGameInformationToSave1.playerSkill_CombatHardened_Available = inv.playerSkill_CombatHardened_Available;
        
        GlobalGameInformationToSave1.playerSkill_Encouragement = inv.playerSkill_Encouragement;
        GlobalGameInformationToSave1.playerSkill_Encouragement_Max = inv.playerSkill_Encouragement_Max;
        GlobalGameInformationToSave1.playerSkill_Encouragement_Available = inv.playerSkill_Encouragement_Available;


        GlobalGameInformationToSave1.playerSkill_ConsolationPrize = inv.playerSkill_ConsolationPrize;
        GlobalGameInformationToSave1.playerSkill_ConsolationPrize_Max = inv.playerSkill_ConsolationPrize_Max;
        GlobalGameInformationToSave1.playerSkill_ConsolationPrize_Available = inv.playerSkill_ConsolationPrize_Available;
        
        GlobalGameInformationToSave1.playerSkill_SecondWind = inv.playerSkill_SecondWind;
        GlobalGameInformationToSave1.playerSkill_SecondWind_Max = inv.playerSkill_SecondWind_Max;
        GlobalGameInformationToSave1.playerSkill_SecondWind_Available = inv.playerSkill_SecondWind_Available;


        // Social and shopping perks keep the same three-field form.
        GlobalGameInformationToSave1.playerSkill_CharmingPersonality = inv.playerSkill_CharmingPersonality;
        GlobalGameInformationToSave1.playerSkill_CharmingPersonality_Max = inv.playerSkill_CharmingPersonality_Max;
        GlobalGameInformationToSave1.playerSkill_CharmingPersonality_Available = inv.playerSkill_CharmingPersonality_Available;
        
        GlobalGameInformationToSave1.playerSkill_Thoughtful = inv.playerSkill_Thoughtful;
        GlobalGameInformationToSave1.playerSkill_Thoughtful_Max = inv.playerSkill_Thoughtful_Max;
        GlobalGameInformationToSave1.playerSkill_Thoughtful_Available = inv.playerSkill_Thoughtful_Available;


        GlobalGameInformationToSave1.playerSkill_PrizedCustomer = inv.playerSkill_PrizedCustomer;
        GlobalGameInformationToSave1.playerSkill_PrizedCustomer_Max = inv.playerSkill_PrizedCustomer_Max;
        GlobalGameInformationToSave1.playerSkill_PrizedCustomer_Available = inv.playerSkill_PrizedCustomer_Available;
       

        // Eating-related perks are saved with their max and available counts.
        GlobalGameInformationToSave1.playerSkill_TasteTheDirt = inv.playerSkill_TasteTheDirt;
        GlobalGameInformationToSave1.playerSkill_TasteTheDirt_Max = inv.playerSkill_TasteTheDirt_Max;
        GlobalGameInformationToSave1.playerSkill_TasteTheDirt_Available = inv.playerSkill_TasteTheDirt_Available;
        
        GlobalGameInformationToSave1.playerSkill_LongerBenefits = inv.playerSkill_LongerBenefits;
        GlobalGameInformationToSave1.playerSkill_LongerBenefits_Max = inv.playerSkill_LongerBenefits_Max;
        GlobalGameInformationToSave1.playerSkill_LongerBenefits_Available = inv.playerSkill_LongerBenefits_Available;
        
        GlobalGameInformationToSave1.playerSkill_RefinedTaste = inv.playerSkill_RefinedTaste;
        GlobalGameInformationToSave1.playerSkill_RefinedTaste_Max = inv.playerSkill_RefinedTaste_Max;
        GlobalGameInformationToSave1.playerSkill_RefinedTaste_Available = inv.playerSkill_RefinedTaste_Available;
        

        // Tilling, seed and root perks are copied in pairs of triples separated by blank lines.
        GlobalGameInformationToSave1.playerSkill_SkilledTilling = inv.playerSkill_SkilledTilling;
        GlobalGameInformationToSave1.playerSkill_SkilledTilling_Max = inv.playerSkill_SkilledTilling_Max;
        GlobalGameInformationToSave1.playerSkill_SkilledTilling_Available = inv.playerSkill_SkilledTilling_Available;
        
        GlobalGameInformationToSave1.playerSkill_SeedExtraction = inv.playerSkill_SeedExtraction;
        GlobalGameInformationToSave1.playerSkill_SeedExtraction_Max = inv.playerSkill_SeedExtraction_Max;
        GlobalGameInformationToSave1.playerSkill_SeedExtraction_Available = inv.playerSkill_SeedExtraction_Available;


        GlobalGameInformationToSave1.playerSkill_DeepRoots = inv.playerSkill_DeepRoots;
        GlobalGameInformationToSave1.playerSkill_DeepRoots_Max = inv.playerSkill_DeepRoots_Max;
        GlobalGameInformationToSave1.playerSkill_DeepRoots_Available = inv.playerSkill_DeepRoots_Available;
        
        GlobalGameInformationToSave1.playerSkill_SeedConservation = inv.playerSkill_SeedConservation;
        GlobalGameInformationToSave1.playerSkill_SeedConservation_Max = inv.playerSkill_SeedConservation_Max;
        GlobalGameInformationToSave1.playerSkill_SeedConservation_Available = inv.playerSkill_SeedConservation_Available;


        // Gardener and GreaterYield continue the pattern.
        GlobalGameInformationToSave1.playerSkill_Gardener = inv.playerSkill_Gardener;
        GlobalGameInformationToSave1.playerSkill_Gardener_Max = inv.playerSkill_Gardener_Max;
        GlobalGameInformationToSave1.playerSkill_Gardener_Available = inv.playerSkill_Gardener_Available;
        
        GlobalGameInformationToSave1.playerSkill_GreaterYield = inv.playerSkill_GreaterYield;
        GlobalGameInformationToSave1.playerSkill_GreaterYield_Max = inv.playerSkill_GreaterYield_Max;
        GlobalGameInformationToSave1.playerSkill_GreaterYield_Available = inv.playerSkill_GreaterYield_Available;


        // The crafting and industry perks close the perk list. Every perk in these blocks has all
        // three of its fields copied.
        GlobalGameInformationToSave1.playerSkill_RecoveredMaterials = inv.playerSkill_RecoveredMaterials;
        GlobalGameInformationToSave1.playerSkill_RecoveredMaterials_Max = inv.playerSkill_RecoveredMaterials_Max;
        GlobalGameInformationToSave1.playerSkill_RecoveredMaterials_Available = inv.playerSkill_RecoveredMaterials_Available;
        
        GlobalGameInformationToSave1.playerSkill_Logistics = inv.playerSkill_Logistics;
        GlobalGameInformationToSave1.playerSkill_Logistics_Max = inv.playerSkill_Logistics_Max;
        GlobalGameInformationToSave1.playerSkill_Logistics_Available = inv.playerSkill_Logistics_Available;
        
        GlobalGameInformationToSave1.playerSkill_Industry = inv.playerSkill_Industry;
        GlobalGameInformationToSave1.playerSkill_Industry_Max = inv.playerSkill_Industry_Max;
        GlobalGameInformationToSave1.playerSkill_Industry_Available = inv.playerSkill_Industry_Available;


        // Both gender values are read from playerStatsReference, not from inv. They are stored
        // side by side.
        GlobalGameInformationToSave1.gender = inv.playerStatsReference.gender;
        GlobalGameInformationToSave1.otherGender = inv.playerStatsReference.otherGender;

        // saveNumber here is inv's own field and is stored inside the snapshot. It is separate
        // from the saveFileNumber parameter that picks the slot in the final call, and the code
        // does not check that the two agree.
        GlobalGameInformationToSave1.FarmName = inv.FarmName;
        GlobalGameInformationToSave1.PlayerName = inv.PlayerName;
        GlobalGameInformationToSave1.saveNumber = inv.saveNumber;
        // Sets the timestamp on inv before copying it, so the in-memory game also shows the time
        // of its latest save. The format gives a two-digit month and day, a four-digit year, a
        // 12-hour hour, minutes and an AM/PM designator. With the custom format, the slash and the
        // designator follow the current culture, and the time is local, from DateTime.Now.
        inv.DateOfSave = System.DateTime.Now.ToString("MM/dd/yyyy hh:mm tt");
        // Must stay after the line above. Read any earlier, it would copy the timestamp of the
        // previous save.
        GlobalGameInformationToSave1.DateOfSave = inv.DateOfSave;
        // PlayTime is copied unchanged. Nothing here adds the time since the last update, so it is
        // stored as last tallied.
        GlobalGameInformationToSave1.PlayTime = inv.PlayTime;
        // Current and maximum hp and energy are taken from playerStatsReference. They are copied
        // as a pair with no clamping, so a current value above its maximum would be saved as it
        // stands.
        GlobalGameInformationToSave1.playerHp = inv.playerStatsReference.hp;
        GlobalGameInformationToSave1.playerMaxHp = inv.playerStatsReference.maxhp;
        GlobalGameInformationToSave1.playerEnergy = inv.playerStatsReference.energy;
        GlobalGameInformationToSave1.playerMaxEnergy = inv.playerStatsReference.maxenergy;

        // Worn-clothing flags and the part type values of the character's appearance are read from
        // playerStatsReference. Each part is stored as its own field.
        GlobalGameInformationToSave1.wearingShirt = inv.playerStatsReference.wearingShirt;
        GlobalGameInformationToSave1.wearingPantsShoes = inv.playerStatsReference.wearingPantsShoes;
        GlobalGameInformationToSave1.faceType = inv.playerStatsReference.faceType;
        GlobalGameInformationToSave1.hatType = inv.playerStatsReference.hatType;
        GlobalGameInformationToSave1.hairType = inv.playerStatsReference.hairType;
        GlobalGameInformationToSave1.eyeType = inv.playerStatsReference.eyeType;
        GlobalGameInformationToSave1.eyebrowsType = inv.playerStatsReference.eyebrowsType;
        GlobalGameInformationToSave1.mouthType = inv.playerStatsReference.mouthType;
        GlobalGameInformationToSave1.headType = inv.playerStatsReference.headType;
        GlobalGameInformationToSave1.bodyType = inv.playerStatsReference.bodyType;
        GlobalGameInformationToSave1.bodySkinType = inv.playerStatsReference.bodySkinType;
        GlobalGameInformationToSave1.bodyShirtType = inv.playerStatsReference.bodyShirtType;
        GlobalGameInformationToSave1.pantsType = inv.playerStatsReference.pantsType;
        GlobalGameInformationToSave1.shoesType = inv.playerStatsReference.shoesType;


        // Colors are saved as separate R, G and B fields for eleven parts: skin, hat, hair, eye,
        // eyebrows, mouth, body, body shirt, pants, clothing details and shoes. That makes
        // thirty-three assignments with no alpha channel. A loader must rebuild each color from
        // its three fields in the same channel order.
        GlobalGameInformationToSave1.skinColorR = inv.playerStatsReference.skinColorR;
        GlobalGameInformationToSave1.skinColorG = inv.playerStatsReference.skinColorG;
        GlobalGameInformationToSave1.skinColorB = inv.playerStatsReference.skinColorB;
        GlobalGameInformationToSave1.hatColorR = inv.playerStatsReference.hatColorR;
        GlobalGameInformationToSave1.hatColorG = inv.playerStatsReference.hatColorG;
        GlobalGameInformationToSave1.hatColorB = inv.playerStatsReference.hatColorB;
        GlobalGameInformationToSave1.hairColorR = inv.playerStatsReference.hairColorR;
        GlobalGameInformationToSave1.hairColorG = inv.playerStatsReference.hairColorG;
        GlobalGameInformationToSave1.hairColorB = inv.playerStatsReference.hairColorB;
        GlobalGameInformationToSave1.eyeColorR = inv.playerStatsReference.eyeColorR;
        GlobalGameInformationToSave1.eyeColorG = inv.playerStatsReference.eyeColorG;
        GlobalGameInformationToSave1.eyeColorB = inv.playerStatsReference.eyeColorB;
        GlobalGameInformationToSave1.eyebrowsColorR = inv.playerStatsReference.eyebrowsColorR;
        GlobalGameInformationToSave1.eyebrowsColorG = inv.playerStatsReference.eyebrowsColorG;
        GlobalGameInformationToSave1.eyebrowsColorB = inv.playerStatsReference.eyebrowsColorB;
        GlobalGameInformationToSave1.mouthColorR = inv.playerStatsReference.mouthColorR;
        GlobalGameInformationToSave1.mouthColorG = inv.playerStatsReference.mouthColorG;
        GlobalGameInformationToSave1.mouthColorB = inv.playerStatsReference.mouthColorB;
        GlobalGameInformationToSave1.bodyColorR = inv.playerStatsReference.bodyColorR;
        GlobalGameInformationToSave1.bodyColorG = inv.playerStatsReference.bodyColorG;
        GlobalGameInformationToSave1.bodyColorB = inv.playerStatsReference.bodyColorB;
        GlobalGameInformationToSave1.bodyShirtColorR = inv.playerStatsReference.bodyShirtColorR;
        GlobalGameInformationToSave1.bodyShirtColorG = inv.playerStatsReference.bodyShirtColorG;
        GlobalGameInformationToSave1.bodyShirtColorB = inv.playerStatsReference.bodyShirtColorB;
        GlobalGameInformationToSave1.pantsColorR = inv.playerStatsReference.pantsColorR;
        GlobalGameInformationToSave1.pantsColorG = inv.playerStatsReference.pantsColorG;
        GlobalGameInformationToSave1.pantsColorB = inv.playerStatsReference.pantsColorB;
        GlobalGameInformationToSave1.clothingDetailsColorR = inv.playerStatsReference.clothingDetailsColorR;
        GlobalGameInformationToSave1.clothingDetailsColorG = inv.playerStatsReference.clothingDetailsColorG;
        GlobalGameInformationToSave1.clothingDetailsColorB = inv.playerStatsReference.clothingDetailsColorB;
        GlobalGameInformationToSave1.shoesColorR = inv.playerStatsReference.shoesColorR;
        GlobalGameInformationToSave1.shoesColorG = inv.playerStatsReference.shoesColorG;
        GlobalGameInformationToSave1.shoesColorB = inv.playerStatsReference.shoesColorB;



        // The temporary hairstyle flag is saved together with the default hairstyle number and the
        // default hair color channels. That way the default can still be restored after a reload
        // while a temporary style is active.
        GlobalGameInformationToSave1.YouHaveTemporaryHairstyle = inv.YouHaveTemporaryHairstyle;
        GlobalGameInformationToSave1.savedDefaultHairstyleNumber = inv.savedDefaultHairstyleNumber;

        GlobalGameInformationToSave1.savedDefaultHairColor_hairColorR = inv.savedDefaultHairColor_hairColorR;
        GlobalGameInformationToSave1.savedDefaultHairColor_hairColorG = inv.savedDefaultHairColor_hairColorG;
        GlobalGameInformationToSave1.savedDefaultHairColor_hairColorB = inv.savedDefaultHairColor_hairColorB;

        // The temporary skin color flag is paired with the three default skin color channels in
        // the same way as the hairstyle above.
        GlobalGameInformationToSave1.YouHaveTemporarySkinColor = inv.YouHaveTemporarySkinColor;

        GlobalGameInformationToSave1.savedDefaultSkinColor_skinColorR = inv.savedDefaultSkinColor_skinColorR;
        GlobalGameInformationToSave1.savedDefaultSkinColor_skinColorG = inv.savedDefaultSkinColor_skinColorG;
        GlobalGameInformationToSave1.savedDefaultSkinColor_skinColorB = inv.savedDefaultSkinColor_skinColorB;

        // Both rawTime and the tick counter are stored next to the split minute, hour, day and
        // year fields. Nothing here derives one from the other, so all of them are saved exactly
        // as inv holds them.
        GlobalGameInformationToSave1.rawTime = inv.rawTime;
        GlobalGameInformationToSave1.timeTickCounter = inv.timeTickCounter;
        GlobalGameInformationToSave1.timeMinute = inv.timeMinute;
        GlobalGameInformationToSave1.timeHour = inv.timeHour;
        GlobalGameInformationToSave1.timeDay = inv.timeDay;
        GlobalGameInformationToSave1.timeYear = inv.timeYear;
        // Today's, the previous day's and tomorrow's weather are all saved, along with the current
        // season. The forecast therefore survives a reload instead of being rolled again by this
        // code.
        GlobalGameInformationToSave1.weather = inv.weather;
        GlobalGameInformationToSave1.previousDaysWeather = inv.previousDaysWeather;
        GlobalGameInformationToSave1.weatherTmw = inv.weatherTmw;
        GlobalGameInformationToSave1.currentSeason = inv.currentSeason;
        // The open crafting tab is saved, so the crafting screen's selected tab persists across
        // sessions.
        GlobalGameInformationToSave1.currentCraftingTabOpen = inv.currentCraftingTabOpen;
        // DaysSinceMungerWasFed is copied here. The consecutive-day count DaysMungerWasFedInARow
        // is saved much further down, and the two are separate fields.
        GlobalGameInformationToSave1.DaysSinceMungerWasFed = inv.DaysSinceMungerWasFed;
        GlobalGameInformationToSave1.learnedQuickAccessCalendar = inv.learnedQuickAccessCalendar;
        // backPackLevel is saved as a plain value. Any inventory size tied to it is not recomputed
        // here.
        GlobalGameInformationToSave1.backPackLevel = inv.backPackLevel;

        //SHIPPING BIN INFO
        GlobalGameInformationToSave1.ShippingBinRepaired = inv.ShippingBinRepaired;
        // The repair flags and requirement fields are grouped by requirement number, not by
        // project. All Req1 values come first, then all Req2, then all Req3. Adding a project
        // means adding one line in each of the three groups.
        GlobalGameInformationToSave1.ShippingBinRepairAllowed = inv.ShippingBinRepairAllowed;
        GlobalGameInformationToSave1.ShippingBinRepaired_Req1 = inv.ShippingBinRepaired_Req1;
        GlobalGameInformationToSave1.ShippingBinRepaired_Req2 = inv.ShippingBinRepaired_Req2;
        GlobalGameInformationToSave1.BeachBridge_Req1 = inv.BeachBridge_Req1;
        GlobalGameInformationToSave1.UpgradePlayerHouseToTier2_Req1 = inv.UpgradePlayerHouseToTier2_Req1;
        GlobalGameInformationToSave1.UpgradePlayerHouseToTier3_Req1 = inv.UpgradePlayerHouseToTier3_Req1;
        GlobalGameInformationToSave1.UpgradeBarnToTier2_Req1 = inv.UpgradeBarnToTier2_Req1;
        GlobalGameInformationToSave1.UpgradeChickenCoopToTier2_Req1 = inv.UpgradeChickenCoopToTier2_Req1;
        GlobalGameInformationToSave1.UpgradeGreenhouseToTier2_Req1 = inv.UpgradeGreenhouseToTier2_Req1;
        GlobalGameInformationToSave1.BeachBridge_Req2 = inv.BeachBridge_Req2;
        GlobalGameInformationToSave1.UpgradePlayerHouseToTier2_Req2 = inv.UpgradePlayerHouseToTier2_Req2;
        GlobalGameInformationToSave1.UpgradePlayerHouseToTier3_Req2 = inv.UpgradePlayerHouseToTier3_Req2;
        GlobalGameInformationToSave1.UpgradeBarnToTier2_Req2 = inv.UpgradeBarnToTier2_Req2;
        GlobalGameInformationToSave1.UpgradeChickenCoopToTier2_Req2 = inv.UpgradeChickenCoopToTier2_Req2;
        GlobalGameInformationToSave1.UpgradeGreenhouseToTier2_Req2 = inv.UpgradeGreenhouseToTier2_Req2;
        GlobalGameInformationToSave1.BeachBridge_Req3 = inv.BeachBridge_Req3;
        GlobalGameInformationToSave1.UpgradePlayerHouseToTier2_Req3 = inv.UpgradePlayerHouseToTier2_Req3;
        GlobalGameInformationToSave1.UpgradePlayerHouseToTier3_Req3 = inv.UpgradePlayerHouseToTier3_Req3;
        GlobalGameInformationToSave1.UpgradeBarnToTier2_Req3 = inv.UpgradeBarnToTier2_Req3;
        GlobalGameInformationToSave1.UpgradeChickenCoopToTier2_Req3 = inv.UpgradeChickenCoopToTier2_Req3;
        GlobalGameInformationToSave1.UpgradeGreenhouseToTier2_Req3 = inv.UpgradeGreenhouseToTier2_Req3;
        // The bath house unlock, its three upgrade requirements and its mini model flag are copied
        // next to the other repair projects.
        GlobalGameInformationToSave1.BathHouseIsUnlocked = inv.BathHouseIsUnlocked;
        GlobalGameInformationToSave1.UpgradeBathHouse_Req1 = inv.UpgradeBathHouse_Req1;
        GlobalGameInformationToSave1.UpgradeBathHouse_Req2 = inv.UpgradeBathHouse_Req2;
        GlobalGameInformationToSave1.UpgradeBathHouse_Req3 = inv.UpgradeBathHouse_Req3;
        GlobalGameInformationToSave1.BathHouseMiniModelUnlocked = inv.BathHouseMiniModelUnlocked;

        // The storage shed tier level is stored along with its three upgrade requirements to tier
        // 2.
        GlobalGameInformationToSave1.PlayerStorageShedTierLevel = inv.PlayerStorageShedTierLevel;
        GlobalGameInformationToSave1.UpgradeStorageShedToTier2_Req1 = inv.UpgradeStorageShedToTier2_Req1;
        GlobalGameInformationToSave1.UpgradeStorageShedToTier2_Req2 = inv.UpgradeStorageShedToTier2_Req2;
        GlobalGameInformationToSave1.UpgradeStorageShedToTier2_Req3 = inv.UpgradeStorageShedToTier2_Req3;

        // The names chosen for the dog and the baby are copied as they stand.
        GlobalGameInformationToSave1.CustomName_ForYourDog = inv.CustomName_ForYourDog;
        GlobalGameInformationToSave1.CustomName_ForYourBaby = inv.CustomName_ForYourBaby;

        // The hidden-treasure and festival-item discovery collections are assigned directly from
        // inv, with the flag that records whether the festival items were created.
        GlobalGameInformationToSave1.ArrayOfHiddenTreasure_HasBeenDiscovered = inv.ArrayOfHiddenTreasure_HasBeenDiscovered;
        GlobalGameInformationToSave1.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered = inv.ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered;
        GlobalGameInformationToSave1.hasCreated_ChickenFestivalHiddenItems = inv.hasCreated_ChickenFestivalHiddenItems;

        // Tutorial quest-line progress is stored per step. The growing line has four fields and
        // the processing line has three.
        GlobalGameInformationToSave1.GrowingTutorialQuestLine_PlantFiber = inv.GrowingTutorialQuestLine_PlantFiber;
        GlobalGameInformationToSave1.GrowingTutorialQuestLine_Seeds = inv.GrowingTutorialQuestLine_Seeds;
        GlobalGameInformationToSave1.GrowingTutorialQuestLine_AlreadyVegetablesShipped = inv.GrowingTutorialQuestLine_AlreadyVegetablesShipped;
        GlobalGameInformationToSave1.GrowingTutorialQuestLine_VegetablesShipped = inv.GrowingTutorialQuestLine_VegetablesShipped;

        GlobalGameInformationToSave1.ProcessingTutorialQuestLine_Stone = inv.ProcessingTutorialQuestLine_Stone;
        GlobalGameInformationToSave1.ProcessingTutorialQuestLine_Log = inv.ProcessingTutorialQuestLine_Log;
        GlobalGameInformationToSave1.ProcessingTutorialQuestLine_FishingBait = inv.ProcessingTutorialQuestLine_FishingBait;


        // Cutscene completion flags are copied one per line. A cutscene added to inv needs its own
        // line here, or its completion is not part of the snapshot.
        GlobalGameInformationToSave1.completed_Cutscene_PenelopeCamelliaFight1 = inv.completed_Cutscene_PenelopeCamelliaFight1;
        GlobalGameInformationToSave1.completed_Cutscene_RufusRogerTaruFight1 = inv.completed_Cutscene_RufusRogerTaruFight1;
        GlobalGameInformationToSave1.completed_Cutscene_ChickenCoop = inv.completed_Cutscene_ChickenCoop;
        GlobalGameInformationToSave1.completed_Cutscene_HaroldCamelliaFight1 = inv.completed_Cutscene_HaroldCamelliaFight1;
        GlobalGameInformationToSave1.completed_Cutscene_TsuyoshiOrderingForHarold = inv.completed_Cutscene_TsuyoshiOrderingForHarold;
        GlobalGameInformationToSave1.completed_Cutscene_PenelopeCamelliaFight2 = inv.completed_Cutscene_PenelopeCamelliaFight2;
        GlobalGameInformationToSave1.completed_Cutscene_PenelopeCamellia1 = inv.completed_Cutscene_PenelopeCamellia1;
        GlobalGameInformationToSave1.completed_Cutscene_RogerSellingSlimeToTsuyoshi = inv.completed_Cutscene_RogerSellingSlimeToTsuyoshi;
        GlobalGameInformationToSave1.completed_Cutscene_RufusCamelliaPenelope1 = inv.completed_Cutscene_RufusCamelliaPenelope1;
        GlobalGameInformationToSave1.completed_Cutscene_TaruLookingForPenelope0 = inv.completed_Cutscene_TaruLookingForPenelope0;
        GlobalGameInformationToSave1.completed_Cutscene_TaruLookingForPenelope1 = inv.completed_Cutscene_TaruLookingForPenelope1;
        GlobalGameInformationToSave1.completed_Cutscene_TaruLookingForPenelope2 = inv.completed_Cutscene_TaruLookingForPenelope2;
        GlobalGameInformationToSave1.completed_Cutscene_TaruLookingForPenelope_BackUpstairs = inv.completed_Cutscene_TaruLookingForPenelope_BackUpstairs;
        GlobalGameInformationToSave1.completed_Cutscene_TaruLookingForPenelope4 = inv.completed_Cutscene_TaruLookingForPenelope4;
        GlobalGameInformationToSave1.completed_Cutscene_TaruLookingForPenelope5 = inv.completed_Cutscene_TaruLookingForPenelope5;
        GlobalGameInformationToSave1.completed_Cutscene_PenelopeTaruMeet1 = inv.completed_Cutscene_PenelopeTaruMeet1;
        GlobalGameInformationToSave1.completed_Cutscene_RoseStanley1 = inv.completed_Cutscene_RoseStanley1;
        GlobalGameInformationToSave1.completed_Cutscene_RufusStanley1 = inv.completed_Cutscene_RufusStanley1;
        GlobalGameInformationToSave1.completed_Cutscene_RoseRoger1 = inv.completed_Cutscene_RoseRoger1;
        GlobalGameInformationToSave1.completed_Cutscene_TaruHarold1 = inv.completed_Cutscene_TaruHarold1;
        GlobalGameInformationToSave1.completed_Cutscene_RufusRoseRoger1 = inv.completed_Cutscene_RufusRoseRoger1;

        // The mine milestones, such as the broken web, reaching level 10 and the spider boss, sit
        // among the cutscene flags. They are saved the same way.
        GlobalGameInformationToSave1.completed_Cutscene_Rufus_2 = inv.completed_Cutscene_Rufus_2;
        GlobalGameInformationToSave1.completed_BrokeTheSpiderWeb = inv.completed_BrokeTheSpiderWeb;
        GlobalGameInformationToSave1.completed_ReachedLevel10OfTheOldMines = inv.completed_ReachedLevel10OfTheOldMines;
        GlobalGameInformationToSave1.completed_DefeatedSpiderBoss = inv.completed_DefeatedSpiderBoss;

        GlobalGameInformationToSave1.completed_Cutscene_BriannaLost2 = inv.completed_Cutscene_BriannaLost2;
        GlobalGameInformationToSave1.completed_Cutscene_BriannaLost3 = inv.completed_Cutscene_BriannaLost3;
        GlobalGameInformationToSave1.completed_Cutscene_BriannaLost4 = inv.completed_Cutscene_BriannaLost4;
        GlobalGameInformationToSave1.completed_Cutscene_BriannaLost5 = inv.completed_Cutscene_BriannaLost5;

        // Quest-line cutscene flags are numbered per fruit. The numbers only name fields; nothing
        // here iterates over them, so gaps in a sequence just mean no such field is copied.
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest = inv.completed_Cutscene_BananasGemstoneFruitQuest;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest2 = inv.completed_Cutscene_BananasGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest3 = inv.completed_Cutscene_BananasGemstoneFruitQuest3;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest4 = inv.completed_Cutscene_BananasGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest5 = inv.completed_Cutscene_BananasGemstoneFruitQuest5;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest6 = inv.completed_Cutscene_BananasGemstoneFruitQuest6;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest7 = inv.completed_Cutscene_BananasGemstoneFruitQuest7;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest8 = inv.completed_Cutscene_BananasGemstoneFruitQuest8;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest9 = inv.completed_Cutscene_BananasGemstoneFruitQuest9;
        GlobalGameInformationToSave1.completed_Cutscene_BananasGemstoneFruitQuest10 = inv.completed_Cutscene_BananasGemstoneFruitQuest10;
        GlobalGameInformationToSave1.completed_Cutscene_OrangeGemstoneFruitQuest1 = inv.completed_Cutscene_OrangeGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_OrangeGemstoneFruitQuest2 = inv.completed_Cutscene_OrangeGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_OrangeGemstoneFruitQuest3 = inv.completed_Cutscene_OrangeGemstoneFruitQuest3;

        GlobalGameInformationToSave1.completed_Cutscene_NaomiStory1 = inv.completed_Cutscene_NaomiStory1;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiStory2 = inv.completed_Cutscene_NaomiStory2;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiStory3 = inv.completed_Cutscene_NaomiStory3;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiStory4 = inv.completed_Cutscene_NaomiStory4;

        GlobalGameInformationToSave1.completed_Cutscene_Roger_0 = inv.completed_Cutscene_Roger_0;
        GlobalGameInformationToSave1.completed_Cutscene_Roger_1 = inv.completed_Cutscene_Roger_1;
        GlobalGameInformationToSave1.completed_Cutscene_Roger_2 = inv.completed_Cutscene_Roger_2;
        GlobalGameInformationToSave1.completed_Cutscene_Roger_3 = inv.completed_Cutscene_Roger_3;
        GlobalGameInformationToSave1.completed_Cutscene_Roger_4 = inv.completed_Cutscene_Roger_4;

        // The Winter cutscene flags are copied under their own numbers: 0, 1, 10 and 11 here, and
        // 20 to 25 further down. Each is an independent field.
        GlobalGameInformationToSave1.completed_Cutscene_Winter_0 = inv.completed_Cutscene_Winter_0;
        GlobalGameInformationToSave1.completed_Cutscene_Winter_1 = inv.completed_Cutscene_Winter_1;
        
        GlobalGameInformationToSave1.completed_Cutscene_Winter_10 = inv.completed_Cutscene_Winter_10;
        GlobalGameInformationToSave1.completed_Cutscene_Winter_11 = inv.completed_Cutscene_Winter_11;
        
        // The dialog choice value is saved so the selection made in that scene is kept.
        GlobalGameInformationToSave1.VincentPickupLineChosen = inv.VincentPickupLineChosen;

        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest0 = inv.completed_Cutscene_AppleGemstoneFruitQuest0;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest0B = inv.completed_Cutscene_AppleGemstoneFruitQuest0B;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest1 = inv.completed_Cutscene_AppleGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest2 = inv.completed_Cutscene_AppleGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest3 = inv.completed_Cutscene_AppleGemstoneFruitQuest3;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest4 = inv.completed_Cutscene_AppleGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest5 = inv.completed_Cutscene_AppleGemstoneFruitQuest5;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest6 = inv.completed_Cutscene_AppleGemstoneFruitQuest6;
        GlobalGameInformationToSave1.completed_Cutscene_AppleGemstoneFruitQuest7 = inv.completed_Cutscene_AppleGemstoneFruitQuest7;

        GlobalGameInformationToSave1.completed_Cutscene_BriannaPracticeKissing = inv.completed_Cutscene_BriannaPracticeKissing;

        // Boss door unlock flags are saved for fourteen gemstones. Their placement flags appear in
        // a matching block of fourteen further down.
        GlobalGameInformationToSave1.BananasGemstoneBossDoorRefUnlocked = inv.BananasGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.AppleGemstoneBossDoorRefUnlocked = inv.AppleGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.OrangeGemstoneBossDoorRefUnlocked = inv.OrangeGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.PearGemstoneBossDoorRefUnlocked = inv.PearGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.StrawberryGemstoneBossDoorRefUnlocked = inv.StrawberryGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.PineappleGemstoneBossDoorRefUnlocked = inv.PineappleGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.BlueberryGemstoneBossDoorRefUnlocked = inv.BlueberryGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.PeachGemstoneBossDoorRefUnlocked = inv.PeachGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.BlackberryGemstoneBossDoorRefUnlocked = inv.BlackberryGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.CherryGemstoneBossDoorRefUnlocked = inv.CherryGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.LemonGemstoneBossDoorRefUnlocked = inv.LemonGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.GrapeGemstoneBossDoorRefUnlocked = inv.GrapeGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.FigGemstoneBossDoorRefUnlocked = inv.FigGemstoneBossDoorRefUnlocked;
        GlobalGameInformationToSave1.GoldenStrawGemstoneBossDoorRefUnlocked = inv.GoldenStrawGemstoneBossDoorRefUnlocked;


        // Boss defeats and the level-10 milestones are saved per area, four of each here.
        GlobalGameInformationToSave1.completed_DefeatedLavaCrabBoss = inv.completed_DefeatedLavaCrabBoss;
        GlobalGameInformationToSave1.completed_DefeatedSlimeBoss = inv.completed_DefeatedSlimeBoss;
        GlobalGameInformationToSave1.completed_DefeatedSquidBoss = inv.completed_DefeatedSquidBoss;
        GlobalGameInformationToSave1.completed_DefeatedOgreBoss = inv.completed_DefeatedOgreBoss;

        GlobalGameInformationToSave1.completed_ReachedLevel10OfTheLavaArea = inv.completed_ReachedLevel10OfTheLavaArea;
        GlobalGameInformationToSave1.completed_ReachedLevel10OfTheSlimeArea = inv.completed_ReachedLevel10OfTheSlimeArea;
        GlobalGameInformationToSave1.completed_ReachedLevel10OfTheBeachCaves = inv.completed_ReachedLevel10OfTheBeachCaves;
        GlobalGameInformationToSave1.completed_ReachedLevel10OfTheFrozenCaves = inv.completed_ReachedLevel10OfTheFrozenCaves;


        GlobalGameInformationToSave1.completed_Cutscene_StrawberryGemstoneFruitQuest1 = inv.completed_Cutscene_StrawberryGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_StrawberryGemstoneFruitQuest2 = inv.completed_Cutscene_StrawberryGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_StrawberryGemstoneFruitQuest3 = inv.completed_Cutscene_StrawberryGemstoneFruitQuest3;
        // GumaWontLetYouUseShippingBin sits among the strawberry quest flags. Its position has no
        // effect on the result.
        GlobalGameInformationToSave1.GumaWontLetYouUseShippingBin = inv.GumaWontLetYouUseShippingBin;
        GlobalGameInformationToSave1.completed_Cutscene_StrawberryGemstoneFruitQuest4 = inv.completed_Cutscene_StrawberryGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_StrawberryGemstoneFruitQuest6 = inv.completed_Cutscene_StrawberryGemstoneFruitQuest6;


        GlobalGameInformationToSave1.completed_Cutscene_PearGemstoneFruitQuest1 = inv.completed_Cutscene_PearGemstoneFruitQuest1;
        // tierOfCucumberGiven and lettucePoints are quest values, not completion flags. They are
        // stored with the same direct copy between the pear quest flags.
        GlobalGameInformationToSave1.tierOfCucumberGiven = inv.tierOfCucumberGiven;
        GlobalGameInformationToSave1.completed_Cutscene_PearGemstoneFruitQuest2 = inv.completed_Cutscene_PearGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_PearGemstoneFruitQuest3 = inv.completed_Cutscene_PearGemstoneFruitQuest3;
        GlobalGameInformationToSave1.lettucePoints = inv.lettucePoints;
        GlobalGameInformationToSave1.completed_Cutscene_PearGemstoneFruitQuest4 = inv.completed_Cutscene_PearGemstoneFruitQuest4;


        GlobalGameInformationToSave1.completed_Cutscene_PineappleGemstoneFruitQuest1 = inv.completed_Cutscene_PineappleGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_PineappleGemstoneFruitQuest2 = inv.completed_Cutscene_PineappleGemstoneFruitQuest2;

        GlobalGameInformationToSave1.completed_Cutscene_ClearingEntranceToSlimeCaves1 = inv.completed_Cutscene_ClearingEntranceToSlimeCaves1;
        GlobalGameInformationToSave1.completed_Cutscene_ClearingEntranceToSlimeCaves2 = inv.completed_Cutscene_ClearingEntranceToSlimeCaves2;
        // The In_Cutscene flag is saved beside the completed flags of the same sequence. Both
        // states are therefore present in the snapshot.
        GlobalGameInformationToSave1.In_Cutscene_ClearingEntranceToSlimeCaves2 = inv.In_Cutscene_ClearingEntranceToSlimeCaves2;



        GlobalGameInformationToSave1.completed_Cutscene_LemonGemstoneFruitQuest1 = inv.completed_Cutscene_LemonGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_LemonGemstoneFruitQuest2 = inv.completed_Cutscene_LemonGemstoneFruitQuest2;

        // DisplayGeishaSpiritPortrait is a display flag stored ahead of the cherry quest flags.
        GlobalGameInformationToSave1.DisplayGeishaSpiritPortrait = inv.DisplayGeishaSpiritPortrait;
        GlobalGameInformationToSave1.completed_Cutscene_CherryGemstoneFruitQuest1 = inv.completed_Cutscene_CherryGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_CherryGemstoneFruitQuest2 = inv.completed_Cutscene_CherryGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_CherryGemstoneFruitQuest4 = inv.completed_Cutscene_CherryGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_CherryGemstoneFruitQuest5 = inv.completed_Cutscene_CherryGemstoneFruitQuest5;
        GlobalGameInformationToSave1.completed_Cutscene_CherryGemstoneFruitQuest6 = inv.completed_Cutscene_CherryGemstoneFruitQuest6;
        GlobalGameInformationToSave1.completed_Cutscene_CherryGemstoneFruitQuest7 = inv.completed_Cutscene_CherryGemstoneFruitQuest7;

        GlobalGameInformationToSave1.completed_Cutscene_BlackberryGemstoneFruitQuest1 = inv.completed_Cutscene_BlackberryGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_BlackberryGemstoneFruitQuest2 = inv.completed_Cutscene_BlackberryGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_BlackberryGemstoneFruitQuest3 = inv.completed_Cutscene_BlackberryGemstoneFruitQuest3;

        GlobalGameInformationToSave1.completed_Cutscene_TractorRepairingLift1 = inv.completed_Cutscene_TractorRepairingLift1;
        GlobalGameInformationToSave1.completed_Cutscene_TractorRepairingLift2 = inv.completed_Cutscene_TractorRepairingLift2;
        GlobalGameInformationToSave1.completed_Cutscene_TractorRepairingLift3 = inv.completed_Cutscene_TractorRepairingLift3;
        // The tractor sequence keeps its three completion flags and its In_Cutscene flag together,
        // the same way as the slime cave entrance sequence.
        GlobalGameInformationToSave1.In_Cutscene_TractorRepairingLift3 = inv.In_Cutscene_TractorRepairingLift3;


        GlobalGameInformationToSave1.completed_Cutscene_GrapeGemstoneFruitQuest1 = inv.completed_Cutscene_GrapeGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_GrapeGemstoneFruitQuest2 = inv.completed_Cutscene_GrapeGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_GrapeGemstoneFruitQuest3 = inv.completed_Cutscene_GrapeGemstoneFruitQuest3;
        GlobalGameInformationToSave1.completed_Cutscene_GrapeGemstoneFruitQuest4 = inv.completed_Cutscene_GrapeGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_GrapeGemstoneFruitQuest5 = inv.completed_Cutscene_GrapeGemstoneFruitQuest5;
        GlobalGameInformationToSave1.completed_Cutscene_GrapeGemstoneFruitQuest6 = inv.completed_Cutscene_GrapeGemstoneFruitQuest6;


        GlobalGameInformationToSave1.completed_Cutscene_PeachGemstoneFruitQuest1 = inv.completed_Cutscene_PeachGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_PeachGemstoneFruitQuest2 = inv.completed_Cutscene_PeachGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_PeachGemstoneFruitQuest3 = inv.completed_Cutscene_PeachGemstoneFruitQuest3;
        GlobalGameInformationToSave1.completed_Cutscene_PeachGemstoneFruitQuest4 = inv.completed_Cutscene_PeachGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_PeachGemstoneFruitQuest5 = inv.completed_Cutscene_PeachGemstoneFruitQuest5;
        GlobalGameInformationToSave1.completed_Cutscene_PeachGemstoneFruitQuest6 = inv.completed_Cutscene_PeachGemstoneFruitQuest6;


        GlobalGameInformationToSave1.completed_Cutscene_BlueberryGemstoneFruitQuest1 = inv.completed_Cutscene_BlueberryGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_BlueberryGemstoneFruitQuest2 = inv.completed_Cutscene_BlueberryGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_BlueberryGemstoneFruitQuest3 = inv.completed_Cutscene_BlueberryGemstoneFruitQuest3;
        GlobalGameInformationToSave1.completed_Cutscene_BlueberryGemstoneFruitQuest4 = inv.completed_Cutscene_BlueberryGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_BlueberryGemstoneFruitQuest5 = inv.completed_Cutscene_BlueberryGemstoneFruitQuest5;
        GlobalGameInformationToSave1.completed_Cutscene_BlueberryGemstoneFruitQuest6 = inv.completed_Cutscene_BlueberryGemstoneFruitQuest6;

        // FigGemstoneIsActive and boughtFigGemstone are separate flags and are saved
        // independently.
        GlobalGameInformationToSave1.FigGemstoneIsActive = inv.FigGemstoneIsActive;
        GlobalGameInformationToSave1.boughtFigGemstone = inv.boughtFigGemstone;


        // The golden straw quest flags use the suffixes Z, A and 0 through 6, each a distinct
        // field copied one to one.
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuestZ = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuestZ;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuestA = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuestA;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuest0 = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest0;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuest1 = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest1;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuest2 = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest2;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuest3 = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest3;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuest4 = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest4;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuest5 = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest5;
        GlobalGameInformationToSave1.completed_Cutscene_GoldenStrawGemstoneFruitQuest6 = inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest6;

        GlobalGameInformationToSave1.completed_Cutscene_Winter_20 = inv.completed_Cutscene_Winter_20;
        GlobalGameInformationToSave1.completed_Cutscene_Winter_21 = inv.completed_Cutscene_Winter_21;
        GlobalGameInformationToSave1.completed_Cutscene_Winter_22 = inv.completed_Cutscene_Winter_22;
        GlobalGameInformationToSave1.completed_Cutscene_Winter_23 = inv.completed_Cutscene_Winter_23;
        GlobalGameInformationToSave1.completed_Cutscene_Winter_24 = inv.completed_Cutscene_Winter_24;
        GlobalGameInformationToSave1.completed_Cutscene_Winter_25 = inv.completed_Cutscene_Winter_25;

        // The auction follow-up cutscene has a single flag.
        GlobalGameInformationToSave1.completed_Cutscene_AfterAuctionKerrin = inv.completed_Cutscene_AfterAuctionKerrin;

        // The mentoring cutscene flags are numbered in groups of ten. Each number is its own
        // field, and no range is implied.
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring1 = inv.completed_Cutscene_NaomiMentoring1;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring2 = inv.completed_Cutscene_NaomiMentoring2;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring3 = inv.completed_Cutscene_NaomiMentoring3;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring4 = inv.completed_Cutscene_NaomiMentoring4;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring10 = inv.completed_Cutscene_NaomiMentoring10;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring11 = inv.completed_Cutscene_NaomiMentoring11;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring20 = inv.completed_Cutscene_NaomiMentoring20;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring21 = inv.completed_Cutscene_NaomiMentoring21;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring30 = inv.completed_Cutscene_NaomiMentoring30;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring31 = inv.completed_Cutscene_NaomiMentoring31;
        GlobalGameInformationToSave1.completed_Cutscene_NaomiMentoring32 = inv.completed_Cutscene_NaomiMentoring32;

        // Bath house, ship, stork, marriage, farm visit and encounter cutscenes each have one or
        // two flags, copied directly.
        GlobalGameInformationToSave1.completed_Cutscene_BathHouse1 = inv.completed_Cutscene_BathHouse1;
        GlobalGameInformationToSave1.completed_Cutscene_BathHouse2 = inv.completed_Cutscene_BathHouse2;


        GlobalGameInformationToSave1.completed_Cutscene_Argus1 = inv.completed_Cutscene_Argus1;


        GlobalGameInformationToSave1.completed_Cutscene_Stork1 = inv.completed_Cutscene_Stork1;

        GlobalGameInformationToSave1.completed_Cutscene_Marriage1 = inv.completed_Cutscene_Marriage1;


        GlobalGameInformationToSave1.completed_Cutscene_WinterVisitsFarm1 = inv.completed_Cutscene_WinterVisitsFarm1;


        GlobalGameInformationToSave1.completed_Cutscene_KappaEncounter1 = inv.completed_Cutscene_KappaEncounter1;


        // The names of the NPC the player is married to and engaged to are stored as separate
        // values. Nothing here checks that only one of them is set.
        GlobalGameInformationToSave1.NameOfNPCPlayerIsMarriedTo = inv.NameOfNPCPlayerIsMarriedTo;
        GlobalGameInformationToSave1.NameOfNPCPlayerIsEngagedTo = inv.NameOfNPCPlayerIsEngagedTo;

        // The three child-stage flags and their day counters are stored as six independent fields.
        // The code does not enforce that only one stage is set.
        GlobalGameInformationToSave1.YouHaveABaby = inv.YouHaveABaby;
        GlobalGameInformationToSave1.YouHaveAToddler = inv.YouHaveAToddler;
        GlobalGameInformationToSave1.YouHaveAChild = inv.YouHaveAChild;

        GlobalGameInformationToSave1.DaysYouHaveHadABaby = inv.DaysYouHaveHadABaby;
        GlobalGameInformationToSave1.DaysYouHaveHadAToddler = inv.DaysYouHaveHadAToddler;
        GlobalGameInformationToSave1.DaysYouHaveHadAChild = inv.DaysYouHaveHadAChild;


        // One discovered_ flag per location, copied in a single block. A new location needs a line
        // here for its discovery to be saved.
        GlobalGameInformationToSave1.discovered_WaterwheelCottage = inv.discovered_WaterwheelCottage;
        GlobalGameInformationToSave1.discovered_JapaneseHome = inv.discovered_JapaneseHome;
        GlobalGameInformationToSave1.discovered_AndresClinic = inv.discovered_AndresClinic;
        GlobalGameInformationToSave1.discovered_SierrasBakery = inv.discovered_SierrasBakery;
        GlobalGameInformationToSave1.discovered_GeneralStore = inv.discovered_GeneralStore;
        GlobalGameInformationToSave1.discovered_GardeningShop = inv.discovered_GardeningShop;
        GlobalGameInformationToSave1.discovered_Greenhouse = inv.discovered_Greenhouse;
        GlobalGameInformationToSave1.discovered_Granary = inv.discovered_Granary;
        GlobalGameInformationToSave1.discovered_Auction = inv.discovered_Auction;
        GlobalGameInformationToSave1.discovered_Church = inv.discovered_Church;
        GlobalGameInformationToSave1.discovered_SimonsSaveur = inv.discovered_SimonsSaveur;
        GlobalGameInformationToSave1.discovered_BellTowerResidencies = inv.discovered_BellTowerResidencies;
        GlobalGameInformationToSave1.discovered_Library = inv.discovered_Library;
        GlobalGameInformationToSave1.discovered_JapaneseRestaurant = inv.discovered_JapaneseRestaurant;
        GlobalGameInformationToSave1.discovered_FishMarket = inv.discovered_FishMarket;
        GlobalGameInformationToSave1.discovered_Arcade = inv.discovered_Arcade;
        GlobalGameInformationToSave1.discovered_Racetrack = inv.discovered_Racetrack;
        GlobalGameInformationToSave1.discovered_Hotel = inv.discovered_Hotel;
        GlobalGameInformationToSave1.discovered_Bar = inv.discovered_Bar;
        GlobalGameInformationToSave1.discovered_Lodge = inv.discovered_Lodge;
        GlobalGameInformationToSave1.discovered_StargazersSummit = inv.discovered_StargazersSummit;
        GlobalGameInformationToSave1.discovered_BathHouse = inv.discovered_BathHouse;
        GlobalGameInformationToSave1.discovered_RogersCarpentery = inv.discovered_RogersCarpentery;
        GlobalGameInformationToSave1.discovered_WizardsWindmill = inv.discovered_WizardsWindmill;
        GlobalGameInformationToSave1.discovered_FishingShop = inv.discovered_FishingShop;
        GlobalGameInformationToSave1.discovered_TheNereid = inv.discovered_TheNereid;
        GlobalGameInformationToSave1.discovered_TheNereidNavRoom = inv.discovered_TheNereidNavRoom;
        GlobalGameInformationToSave1.discovered_KappaHome = inv.discovered_KappaHome;
        GlobalGameInformationToSave1.discovered_WineShop = inv.discovered_WineShop;
        GlobalGameInformationToSave1.discovered_Mansion = inv.discovered_Mansion;
        GlobalGameInformationToSave1.discovered_BarnShop = inv.discovered_BarnShop;
        GlobalGameInformationToSave1.discovered_SunflowerFarmHome = inv.discovered_SunflowerFarmHome;
        GlobalGameInformationToSave1.discovered_NaomisSecretHideout = inv.discovered_NaomisSecretHideout;
        GlobalGameInformationToSave1.discovered_SecretBonusArea = inv.discovered_SecretBonusArea;
        GlobalGameInformationToSave1.discovered_PlayerMailbox = inv.discovered_PlayerMailbox;
        GlobalGameInformationToSave1.discovered_OldMines = inv.discovered_OldMines;
        GlobalGameInformationToSave1.discovered_BeachCaves = inv.discovered_BeachCaves;
        GlobalGameInformationToSave1.discovered_SlimeArea = inv.discovered_SlimeArea;
        GlobalGameInformationToSave1.discovered_LavaCaves = inv.discovered_LavaCaves;
        GlobalGameInformationToSave1.discovered_FrozenCaves = inv.discovered_FrozenCaves;
        GlobalGameInformationToSave1.discovered_PlayerHome = inv.discovered_PlayerHome;
        GlobalGameInformationToSave1.discovered_PlayerBarn = inv.discovered_PlayerBarn;
        GlobalGameInformationToSave1.discovered_PlayerChickenCoop = inv.discovered_PlayerChickenCoop;
        GlobalGameInformationToSave1.discovered_PlayerGreenhouse = inv.discovered_PlayerGreenhouse;
        GlobalGameInformationToSave1.discovered_MountainHome = inv.discovered_MountainHome;
        GlobalGameInformationToSave1.discovered_Treehouse = inv.discovered_Treehouse;
        GlobalGameInformationToSave1.discovered_BeachVilla = inv.discovered_BeachVilla;


        // The popup-watched flag and the intro flag for this playthrough are copied as they stand.
        GlobalGameInformationToSave1.watched82_UsingToolsPopup = inv.watched82_UsingToolsPopup;
        GlobalGameInformationToSave1.OnThisPlaythroughPlayerDidIntro = inv.OnThisPlaythroughPlayerDidIntro;

        // The four dictionary collections come from inv's Return_Dictionary_ methods. Note the
        // pairing: dictionary_Durability receives Return_Dictionary_DiscoveredWeight, and
        // dictionary_DurabilityMax receives Return_Dictionary_DiscoveredLength. Whatever reads
        // them back must use the same pairing.
        GlobalGameInformationToSave1.dictionary_Name = inv.Return_Dictionary_Name();
        GlobalGameInformationToSave1.dictionary_Discovered = inv.Return_Dictionary_Discovered();
        GlobalGameInformationToSave1.dictionary_Durability = inv.Return_Dictionary_DiscoveredWeight();
        GlobalGameInformationToSave1.dictionary_DurabilityMax = inv.Return_Dictionary_DiscoveredLength();

        // The photo-sequence flags are saved one per step, six for the second series and one for
        // the first.
        GlobalGameInformationToSave1.StanleyTakingPhoto1Finished = inv.StanleyTakingPhoto1Finished;


        GlobalGameInformationToSave1.NaomiTakingPhoto1Finished = inv.NaomiTakingPhoto1Finished;

        GlobalGameInformationToSave1.NaomiTakingPhoto2Finished = inv.NaomiTakingPhoto2Finished;

        GlobalGameInformationToSave1.NaomiTakingPhoto3Finished = inv.NaomiTakingPhoto3Finished;

        GlobalGameInformationToSave1.NaomiTakingPhoto4Finished = inv.NaomiTakingPhoto4Finished;

        GlobalGameInformationToSave1.NaomiTakingPhoto5Finished = inv.NaomiTakingPhoto5Finished;

        GlobalGameInformationToSave1.NaomiTakingPhoto6Finished = inv.NaomiTakingPhoto6Finished;

        // ArcadeTicketsEarned is a separate field from StoredArcadeTickets and ArcadeCredits
        // further down. All three are saved.
        GlobalGameInformationToSave1.ArcadeTicketsEarned = inv.ArcadeTicketsEarned;

        // The progress flags for these two achievements are copied beside the
        // completed-popup-tutorials flag.
        GlobalGameInformationToSave1.REFINE10TIMES = inv.REFINE10TIMES;
        GlobalGameInformationToSave1.TRYEVERYSCRATCHCARD = inv.TRYEVERYSCRATCHCARD;
        GlobalGameInformationToSave1.CompletedPopupTutorialsBool = inv.CompletedPopupTutorialsBool;

        // numberOfEnemiesKilled is saved here and NumberOfEnemiesDefeated further down. They are
        // distinct fields, each copied from its own inv member.
        GlobalGameInformationToSave1.numberOfEnemiesKilled = inv.numberOfEnemiesKilled;


        // isDemo is written into every save from inv's current value.
        GlobalGameInformationToSave1.isDemo = inv.isDemo;
        // The day of the week is saved in three forms: dayOfTheWeek, dayOfTheWeek_Full and,
        // further down, dayOfTheWeek_Number. None is derived from another here, so all three must
        // be kept in step on inv.
        GlobalGameInformationToSave1.dayOfTheWeek = inv.dayOfTheWeek;
        GlobalGameInformationToSave1.dayOfTheWeek_Full = inv.dayOfTheWeek_Full;
        // The upcoming song and evening song numbers are saved, so the music order carries over a
        // reload.
        GlobalGameInformationToSave1.nextSongNumber = inv.nextSongNumber;

        GlobalGameInformationToSave1.nextEveningSongNumber = inv.nextEveningSongNumber;


        // One placement flag per gemstone, fourteen in all, matching the fourteen boss door flags.
        // dayOfTheWeek_Number sits at the end of this block only by position.
        GlobalGameInformationToSave1.AppleGemstonePlaced = inv.AppleGemstonePlaced;
        GlobalGameInformationToSave1.BananasGemstonePlaced = inv.BananasGemstonePlaced;
        GlobalGameInformationToSave1.OrangeGemstonePlaced = inv.OrangeGemstonePlaced;
        GlobalGameInformationToSave1.StrawberryGemstonePlaced = inv.StrawberryGemstonePlaced;
        GlobalGameInformationToSave1.PineappleGemstonePlaced = inv.PineappleGemstonePlaced;
        GlobalGameInformationToSave1.PearGemstonePlaced = inv.PearGemstonePlaced;
        GlobalGameInformationToSave1.LemonGemstonePlaced = inv.LemonGemstonePlaced;
        GlobalGameInformationToSave1.CherryGemstonePlaced = inv.CherryGemstonePlaced;
        GlobalGameInformationToSave1.GrapeGemstonePlaced = inv.GrapeGemstonePlaced;
        GlobalGameInformationToSave1.BlackberryGemstonePlaced = inv.BlackberryGemstonePlaced;
        GlobalGameInformationToSave1.PeachGemstonePlaced = inv.PeachGemstonePlaced;
        GlobalGameInformationToSave1.BlueberryGemstonePlaced = inv.BlueberryGemstonePlaced;
        GlobalGameInformationToSave1.FigGemstonePlaced = inv.FigGemstonePlaced;
        GlobalGameInformationToSave1.GoldenStrawGemstonePlaced = inv.GoldenStrawGemstonePlaced;
        GlobalGameInformationToSave1.dayOfTheWeek_Number = inv.dayOfTheWeek_Number;
       

        // The _Active flags record which of these cutscenes are pending. They are separate from
        // the completed_ flags of the same cutscenes.
        GlobalGameInformationToSave1.Cutscene_Roger_2_Active = inv.Cutscene_Roger_2_Active;
        GlobalGameInformationToSave1.Cutscene_Roger_3_Active = inv.Cutscene_Roger_3_Active;
        GlobalGameInformationToSave1.Cutscene_Roger_4_Active = inv.Cutscene_Roger_4_Active;

        GlobalGameInformationToSave1.Cutscene_Winter_0_Active = inv.Cutscene_Winter_0_Active;

        // The shipping bin total and the item counters by category are copied as plain values.
        GlobalGameInformationToSave1.totalShippingBinValue = inv.totalShippingBinValue;
        GlobalGameInformationToSave1.LogItemCounter = inv.LogItemCounter;
        GlobalGameInformationToSave1.OreItemCounter = inv.OreItemCounter;
        GlobalGameInformationToSave1.UnCommonItemCounter = inv.UnCommonItemCounter;
        GlobalGameInformationToSave1.VeryUnCommonItemCounter = inv.VeryUnCommonItemCounter;
        GlobalGameInformationToSave1.RareItemCounter = inv.RareItemCounter;
        GlobalGameInformationToSave1.VeryRareItemCounter = inv.VeryRareItemCounter;
        // The beach dance choice, the rejection flag and the chosen partner's name are saved
        // together.
        GlobalGameInformationToSave1.RejectedPartner_BeachDance = inv.RejectedPartner_BeachDance;
        GlobalGameInformationToSave1.YourBeachDancePartner_Name = inv.YourBeachDancePartner_Name;
        GlobalGameInformationToSave1.YouChoseYourDancePartner = inv.YouChoseYourDancePartner;
        // Five couples are stored as A and B name pairs, ten string fields in all.
        GlobalGameInformationToSave1.DanceCouple1AName = inv.DanceCouple1AName;
        GlobalGameInformationToSave1.DanceCouple1BName = inv.DanceCouple1BName;
        GlobalGameInformationToSave1.DanceCouple2AName = inv.DanceCouple2AName;
        GlobalGameInformationToSave1.DanceCouple2BName = inv.DanceCouple2BName;
        GlobalGameInformationToSave1.DanceCouple3AName = inv.DanceCouple3AName;
        GlobalGameInformationToSave1.DanceCouple3BName = inv.DanceCouple3BName;
        GlobalGameInformationToSave1.DanceCouple4AName = inv.DanceCouple4AName;
        GlobalGameInformationToSave1.DanceCouple4BName = inv.DanceCouple4BName;
        GlobalGameInformationToSave1.DanceCouple5AName = inv.DanceCouple5AName;
        GlobalGameInformationToSave1.DanceCouple5BName = inv.DanceCouple5BName;


        // The collected-package flag is copied from inv. The second package's state is not a field
        // on inv but is taken from the scene object that holds it.
        GlobalGameInformationToSave1.CollectedStanleysLostPackage = inv.CollectedStanleysLostPackage;
        // activeSelf is the object's own active flag, so the result is independent of whether its
        // parents are active.
        GlobalGameInformationToSave1.RichardsLostPackageActiveState = inv.RichardsLostPackageRef.activeSelf;
        // The mailbox contents are assigned straight from inv's list.
        GlobalGameInformationToSave1.ListOfMailInPlayerMailBox = inv.ListOfMailInPlayerMailBox;

        // Reads the second child, index 1, of the planter parent, and stores whether that child is
        // itself active as the soil flag. The parent must have at least two children when the save
        // runs, because GetChild with an index out of range throws.
        GlobalGameInformationToSave1.SlimeWasAddedToSpecialFlowerSoil = inv.ReferenceToSpecialFlowerPlanterParent.transform.GetChild(1).gameObject.activeSelf;
        // This day counter is copied unchanged, like the other days-since counters.
        GlobalGameInformationToSave1.daysSinceDidBananasGemstonePlantGrowthCutscene = inv.daysSinceDidBananasGemstonePlantGrowthCutscene;

        // The special plant's age and the house tier are stored, along with the two flags that
        // track which mini model tier is displayed.
        GlobalGameInformationToSave1.PenelopesSpecialPlantDaysOld = inv.PenelopesSpecialPlantDaysOld;
        GlobalGameInformationToSave1.PlayerHouseTierLevel = inv.PlayerHouseTierLevel;
        GlobalGameInformationToSave1.PlayerMouseMiniModelTier2_DisplayedForSaveLoad = inv.PlayerMouseMiniModelTier2_DisplayedForSaveLoad;
        GlobalGameInformationToSave1.PlayerMouseMiniModelTier3_DisplayedForSaveLoad = inv.PlayerMouseMiniModelTier3_DisplayedForSaveLoad;

        // Tiers for the barn, coop and greenhouse, and the bridge and ship repair flags, are
        // stored as plain values.
        GlobalGameInformationToSave1.PlayerBarnTierLevel = inv.PlayerBarnTierLevel;
        GlobalGameInformationToSave1.PlayerChickenCoopTierLevel = inv.PlayerChickenCoopTierLevel;
        GlobalGameInformationToSave1.PlayerGreenhouseTierLevel = inv.PlayerGreenhouseTierLevel;
        GlobalGameInformationToSave1.BeachBridgeIsRepaired = inv.BeachBridgeIsRepaired;
        GlobalGameInformationToSave1.ArgusShipIsRepaired = inv.ArgusShipIsRepaired;

        // The completion flags for thirteen festivals: spring planting, cherry blossom, chicken,
        // fireworks, fishing, beach dance, cow, cooking, pumpkin, livestock auction, ramen, winter
        // and new year. The attended and cutscene blocks below list the same thirteen in the same
        // order.
        GlobalGameInformationToSave1.SpringPlantingFestival_Complete = inv.SpringPlantingFestival_Complete;
        GlobalGameInformationToSave1.CherryBlossomFestival_Complete = inv.CherryBlossomFestival_Complete;
        GlobalGameInformationToSave1.ChickenFestival_Complete = inv.ChickenFestival_Complete;
        GlobalGameInformationToSave1.FireworksCelebration_Complete = inv.FireworksCelebration_Complete;
        GlobalGameInformationToSave1.FishingFestival_Complete = inv.FishingFestival_Complete;
        GlobalGameInformationToSave1.BeachDance_Complete = inv.BeachDance_Complete;
        GlobalGameInformationToSave1.CowFestival_Complete = inv.CowFestival_Complete;
        GlobalGameInformationToSave1.CookingFestival_Complete = inv.CookingFestival_Complete;
        GlobalGameInformationToSave1.PumpkinFestival_Complete = inv.PumpkinFestival_Complete;
        GlobalGameInformationToSave1.RareLivestockAuction_Complete = inv.RareLivestockAuction_Complete;
        GlobalGameInformationToSave1.RamenEatingCompetition_Complete = inv.RamenEatingCompetition_Complete;
        GlobalGameInformationToSave1.WinterFestival_Complete = inv.WinterFestival_Complete;
        GlobalGameInformationToSave1.NewYearsCelebration_Complete = inv.NewYearsCelebration_Complete;

        // The index of this year's cooking festival theme is saved, so the theme stays fixed after
        // a reload.
        GlobalGameInformationToSave1.ThisYearsCookingFestivalTheme_IndexNumber = inv.ThisYearsCookingFestivalTheme_IndexNumber;

        // The attended flags are separate from the completion flags above, so a festival can be
        // saved as attended without being complete.
        GlobalGameInformationToSave1.SpringPlantingFestival_Attended = inv.SpringPlantingFestival_Attended;
        GlobalGameInformationToSave1.CherryBlossomFestival_Attended = inv.CherryBlossomFestival_Attended;
        GlobalGameInformationToSave1.ChickenFestival_Attended = inv.ChickenFestival_Attended;
        GlobalGameInformationToSave1.FireworksCelebration_Attended = inv.FireworksCelebration_Attended;
        GlobalGameInformationToSave1.FishingFestival_Attended = inv.FishingFestival_Attended;
        GlobalGameInformationToSave1.BeachDance_Attended = inv.BeachDance_Attended;
        GlobalGameInformationToSave1.CowFestival_Attended = inv.CowFestival_Attended;
        GlobalGameInformationToSave1.CookingFestival_Attended = inv.CookingFestival_Attended;
        GlobalGameInformationToSave1.PumpkinFestival_Attended = inv.PumpkinFestival_Attended;
        GlobalGameInformationToSave1.RareLivestockAuction_Attended = inv.RareLivestockAuction_Attended;
        GlobalGameInformationToSave1.RamenEatingCompetition_Attended = inv.RamenEatingCompetition_Attended;
        GlobalGameInformationToSave1.WinterFestival_Attended = inv.WinterFestival_Attended;
        GlobalGameInformationToSave1.NewYearsCelebration_Attended = inv.NewYearsCelebration_Attended;


        // The festival cutscene flags form the third parallel block. A new festival needs a line
        // in all three blocks.
        GlobalGameInformationToSave1.completed_Cutscene_SpringPlantingFestival = inv.completed_Cutscene_SpringPlantingFestival;
        GlobalGameInformationToSave1.completed_Cutscene_CherryBlossomFestival = inv.completed_Cutscene_CherryBlossomFestival;
        GlobalGameInformationToSave1.completed_Cutscene_ChickenFestival = inv.completed_Cutscene_ChickenFestival;
        GlobalGameInformationToSave1.completed_Cutscene_FireworksCelebration = inv.completed_Cutscene_FireworksCelebration;
        GlobalGameInformationToSave1.completed_Cutscene_FishingFestival = inv.completed_Cutscene_FishingFestival;
        GlobalGameInformationToSave1.completed_Cutscene_BeachDance = inv.completed_Cutscene_BeachDance;
        GlobalGameInformationToSave1.completed_Cutscene_CowFestival = inv.completed_Cutscene_CowFestival;
        GlobalGameInformationToSave1.completed_Cutscene_CookingFestival = inv.completed_Cutscene_CookingFestival;
        GlobalGameInformationToSave1.completed_Cutscene_PumpkinFestival = inv.completed_Cutscene_PumpkinFestival;
        GlobalGameInformationToSave1.completed_Cutscene_RareLivestockAuction = inv.completed_Cutscene_RareLivestockAuction;
        GlobalGameInformationToSave1.completed_Cutscene_RamenEatingCompetition = inv.completed_Cutscene_RamenEatingCompetition;
        GlobalGameInformationToSave1.completed_Cutscene_WinterFestival = inv.completed_Cutscene_WinterFestival;
        GlobalGameInformationToSave1.completed_Cutscene_NewYearsCelebration = inv.completed_Cutscene_NewYearsCelebration;

        // The birthday cutscene flag is paired with InPlayerBirthdayScene, which records whether
        // that scene was in progress at save time.
        GlobalGameInformationToSave1.completed_Cutscene_PlayerBirthday = inv.completed_Cutscene_PlayerBirthday;
        GlobalGameInformationToSave1.InPlayerBirthdayScene = inv.InPlayerBirthdayScene;


        // Stored tickets and arcade credits are saved next to each other.
        GlobalGameInformationToSave1.StoredArcadeTickets = inv.StoredArcadeTickets;
        GlobalGameInformationToSave1.ArcadeCredits = inv.ArcadeCredits;

        // The deepest level reached is saved for six cave areas, one field each.
        GlobalGameInformationToSave1.DeepestLevelReached_SpiderCaves = inv.DeepestLevelReached_SpiderCaves;
        GlobalGameInformationToSave1.DeepestLevelReached_BeachCaves = inv.DeepestLevelReached_BeachCaves;
        GlobalGameInformationToSave1.DeepestLevelReached_SlimeArea = inv.DeepestLevelReached_SlimeArea;
        GlobalGameInformationToSave1.DeepestLevelReached_LavaArea = inv.DeepestLevelReached_LavaArea;
        GlobalGameInformationToSave1.DeepestLevelReached_FrozenCaves = inv.DeepestLevelReached_FrozenCaves;
        GlobalGameInformationToSave1.DeepestLevelReached_ForestCaves = inv.DeepestLevelReached_ForestCaves;
        // The letter-sent flag and the naming-popup flag for the chick are copied together.
        GlobalGameInformationToSave1.hasSentLetterFromRufusAboutChick1 = inv.hasSentLetterFromRufusAboutChick1;
        GlobalGameInformationToSave1.babyChickHasFollowedForTheFirstTime_GiveANamePopupComplete = inv.babyChickHasFollowedForTheFirstTime_GiveANamePopupComplete;

        GlobalGameInformationToSave1.completedFurniturePopupTutorial = inv.completedFurniturePopupTutorial;

        // Redemption counts for four crane spots, numbered 0 to 3.
        GlobalGameInformationToSave1.TicketCraneSpot0_PrizesRedeemed = inv.TicketCraneSpot0_PrizesRedeemed;
        GlobalGameInformationToSave1.TicketCraneSpot1_PrizesRedeemed = inv.TicketCraneSpot1_PrizesRedeemed;
        GlobalGameInformationToSave1.TicketCraneSpot2_PrizesRedeemed = inv.TicketCraneSpot2_PrizesRedeemed;
        GlobalGameInformationToSave1.TicketCraneSpot3_PrizesRedeemed = inv.TicketCraneSpot3_PrizesRedeemed;

        // The achievement counters are copied as raw numbers. No achievement is checked or
        // unlocked here.
        GlobalGameInformationToSave1.ForAchievement_NumberOfAnimalsBredCount = inv.ForAchievement_NumberOfAnimalsBredCount;
        GlobalGameInformationToSave1.ForAchievement_NumberOfTimesBombedAnNPC = inv.ForAchievement_NumberOfTimesBombedAnNPC;
        GlobalGameInformationToSave1.ForAchievement_NumberOfRacesWon = inv.ForAchievement_NumberOfRacesWon;

        // RacesWon is a separate field from ForAchievement_NumberOfRacesWon above. Both are saved.
        GlobalGameInformationToSave1.RacesWon = inv.RacesWon;

        GlobalGameInformationToSave1.DaysMungerWasFedInARow = inv.DaysMungerWasFedInARow;
        // Auction counts and the totals for enemies, crafting, fishing, treasure and card progress
        // are copied as they stand.
        GlobalGameInformationToSave1.NumberOfAuctionsSoldAt = inv.NumberOfAuctionsSoldAt;
        GlobalGameInformationToSave1.NumberOfAuctionsWon = inv.NumberOfAuctionsWon;

        GlobalGameInformationToSave1.NumberOfEnemiesDefeated = inv.NumberOfEnemiesDefeated;

        GlobalGameInformationToSave1.NumberOfItemsCrafted = inv.NumberOfItemsCrafted;
        GlobalGameInformationToSave1.NumberOfFishCaught = inv.NumberOfFishCaught;
        GlobalGameInformationToSave1.NumberOfTreasureChestsCaught = inv.NumberOfTreasureChestsCaught;
        GlobalGameInformationToSave1.NumberOfCardQuestsComplete = inv.NumberOfCardQuestsComplete;
        GlobalGameInformationToSave1.NumberOfCardPacksOpened = inv.NumberOfCardPacksOpened;
        // Arcade achievement progress holds a vending machine use count and played and won flags
        // for nine games: cave rescue, chopper, pickaxe power, slot machine, snowboard, hungry
        // cows, treasure crane, basketball and lava pusher.
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_USEAVENDINGMACHINE50TIMES_Used;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_CaveRescue = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_CaveRescue;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Chopper = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Chopper;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_PickaxePower = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_PickaxePower;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_SlotMachine = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_SlotMachine;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Snowboard = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Snowboard;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_HungryCows = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_HungryCows;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_TreasureCrane = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_TreasureCrane;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_LavaPusher = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_LavaPusher;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_CaveRescue = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_CaveRescue;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Snowboard = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Snowboard;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball;
        GlobalGameInformationToSave1.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher = inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher;
        // The breeding flags are split by animal and sex, giving four flags, followed by two
        // shipping counters.
        GlobalGameInformationToSave1.ForACHIEVEMENT_BredAMale_Calf = inv.ForACHIEVEMENT_BredAMale_Calf;
        GlobalGameInformationToSave1.ForACHIEVEMENT_BredAFemale_Calf = inv.ForACHIEVEMENT_BredAFemale_Calf;
        GlobalGameInformationToSave1.ForACHIEVEMENT_BredAMale_Chick = inv.ForACHIEVEMENT_BredAMale_Chick;
        GlobalGameInformationToSave1.ForACHIEVEMENT_BredAFemale_Chick = inv.ForACHIEVEMENT_BredAFemale_Chick;
        GlobalGameInformationToSave1.ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped = inv.ForACHIEVEMENT_NumberOfFruitsAndBerriesShipped;
        GlobalGameInformationToSave1.ForACHIEVEMENT_NumberOfCropsShipped = inv.ForACHIEVEMENT_NumberOfCropsShipped;

        // The six date cutscene flags are copied one per line.
        GlobalGameInformationToSave1.completed_Cutscene_Date1 = inv.completed_Cutscene_Date1;
        GlobalGameInformationToSave1.completed_Cutscene_Date2 = inv.completed_Cutscene_Date2;
        GlobalGameInformationToSave1.completed_Cutscene_Date3 = inv.completed_Cutscene_Date3;
        GlobalGameInformationToSave1.completed_Cutscene_Date4 = inv.completed_Cutscene_Date4;
        GlobalGameInformationToSave1.completed_Cutscene_Date5 = inv.completed_Cutscene_Date5;
        GlobalGameInformationToSave1.completed_Cutscene_Date6 = inv.completed_Cutscene_Date6;

        // The destroyed flag is saved regardless of whether the log object is still in the scene.
        GlobalGameInformationToSave1.GiantLogOnFarm_HasBeenDestroyed = inv.GiantLogOnFarm_HasBeenDestroyed;
        // The HP is read only when the holder has at least one child. With no child,
        // GiantLogOnFarm_HP keeps the default of the freshly created snapshot, not the value from
        // the previous save.
        if (inv.HoldsTheGiantLogOnFarmRef.transform.childCount > 0)
        {
            // Assumes the holder's first child has its own first child carrying an
            // InteractableStump component. That grandchild's hp is what gets stored. A holder laid
            // out any other way will make this line throw instead of saving.
            GlobalGameInformationToSave1.GiantLogOnFarm_HP = inv.HoldsTheGiantLogOnFarmRef.transform.GetChild(0).transform.GetChild(0).GetComponent<InteractableStump>().hp;
        }

        // The active birthday buff's name is saved along with every buff field, so each buff's
        // state is kept whichever one is named.
        GlobalGameInformationToSave1.CurrentBirthdayBuffName = inv.CurrentBirthdayBuffName;
        GlobalGameInformationToSave1.BirthdayBuff_WalkingSpeed = inv.BirthdayBuff_WalkingSpeed;
        GlobalGameInformationToSave1.BirthdayBuff_HPRegen = inv.BirthdayBuff_HPRegen;
        GlobalGameInformationToSave1.BirthdayBuff_EnergyRegen = inv.BirthdayBuff_EnergyRegen;
        GlobalGameInformationToSave1.BirthdayBuff_AnimalHappinessBoost = inv.BirthdayBuff_AnimalHappinessBoost;
        GlobalGameInformationToSave1.BirthdayBuff_FishingLuck = inv.BirthdayBuff_FishingLuck;
        GlobalGameInformationToSave1.BirthdayBuff_BetterMailRummaging = inv.BirthdayBuff_BetterMailRummaging;
        GlobalGameInformationToSave1.BirthdayBuff_FasterSkillups = inv.BirthdayBuff_FasterSkillups;
        GlobalGameInformationToSave1.BirthdayBuff_MoreHeartsFromGifts = inv.BirthdayBuff_MoreHeartsFromGifts;
        GlobalGameInformationToSave1.BirthdayBuff_MoreRainyWeather = inv.BirthdayBuff_MoreRainyWeather;
        GlobalGameInformationToSave1.BirthdayBuff_ChanceOfMoreVegetableYield = inv.BirthdayBuff_ChanceOfMoreVegetableYield;
        GlobalGameInformationToSave1.BirthdayBuff_ChanceOfMoreFruitYield = inv.BirthdayBuff_ChanceOfMoreFruitYield;
        GlobalGameInformationToSave1.BirthdayBuff_ReducedRefiningTime = inv.BirthdayBuff_ReducedRefiningTime;
        GlobalGameInformationToSave1.BirthdayBuff_FasterToolTpGain = inv.BirthdayBuff_FasterToolTpGain;
        GlobalGameInformationToSave1.BirthdayBuff_ChanceOfFasterVegetablePlantGrowth = inv.BirthdayBuff_ChanceOfFasterVegetablePlantGrowth;
        GlobalGameInformationToSave1.BirthdayBuff_ChanceOfFasterTreeGrowth = inv.BirthdayBuff_ChanceOfFasterTreeGrowth;
        GlobalGameInformationToSave1.BirthdayBuff_FasterPetSkillups = inv.BirthdayBuff_FasterPetSkillups;
        GlobalGameInformationToSave1.BirthdayBuff_IncreasedCritChance = inv.BirthdayBuff_IncreasedCritChance;
        GlobalGameInformationToSave1.BirthdayBuff_HigherBedBouncing = inv.BirthdayBuff_HigherBedBouncing;
        GlobalGameInformationToSave1.BirthdayBuff_ReducedEnemyHP = inv.BirthdayBuff_ReducedEnemyHP;
        GlobalGameInformationToSave1.BirthdayBuff_ReducedEnemyDamage = inv.BirthdayBuff_ReducedEnemyDamage;
        GlobalGameInformationToSave1.BirthdayBuff_ReducedBossHP = inv.BirthdayBuff_ReducedBossHP;

        // The daily dog care flags are saved as they stand. Nothing here resets them for a new
        // day.
        GlobalGameInformationToSave1.WateredYourDogToday = inv.WateredYourDogToday;
        GlobalGameInformationToSave1.FedYourDogToday = inv.FedYourDogToday;

        // The daily water-cup count and the monthly auction-leave count are copied unchanged.
        GlobalGameInformationToSave1.TimesWaterCupReciviedToday = inv.TimesWaterCupReciviedToday;
        GlobalGameInformationToSave1.TimesLeftAutionInTheLastMonth = inv.TimesLeftAutionInTheLastMonth;


        // These values come from the static MungerCatchController.inst, which must exist when
        // saving. The snapshot field lifeTimeMungerChatingCounter receives
        // lifeTimeMungerCatchingCounter, so a loader must map it back to that member.
        GlobalGameInformationToSave1.lifeTimeMungerChatingCounter = MungerCatchController.inst.lifeTimeMungerCatchingCounter;
        GlobalGameInformationToSave1.lifeTimeMungerWithBallDistance = MungerCatchController.inst.lifeTimeMungerWithBallDistance;


        // The daily fetch count and the letter flag are read from the same controller instance.
        GlobalGameInformationToSave1.TimesMungerFetchedToday = MungerCatchController.inst.TimesMungerFetchedToday;
        GlobalGameInformationToSave1.HasSentThrowingBallLetter = MungerCatchController.inst.HasSentThrowingBallLetter;

        // The trick skill level and the three learned-trick flags below are also taken from
        // MungerCatchController.inst.
        GlobalGameInformationToSave1.MungerTrickSkillLevel = MungerCatchController.inst.MungerTrickSkillLevel;
        // The farm tour flag comes from a different static instance,
        // Obvetor.NPCWalkingUp.RepathingController.inst, which must also exist at save time.
        GlobalGameInformationToSave1.isFarmTourBeenGiven = Obvetor.NPCWalkingUp.RepathingController.inst.isFarmTourBeenGiven;

        GlobalGameInformationToSave1.LearnedBackFlipTrick = MungerCatchController.inst.LearnedBackFlipTrick;

        GlobalGameInformationToSave1.LearnedKickingTheBallTrick = MungerCatchController.inst.LearnedKickingTheBallTrick;

        GlobalGameInformationToSave1.LearnedRollTrick = MungerCatchController.inst.LearnedRollTrick;

        // The monthly death count is copied as it stands.
        GlobalGameInformationToSave1.MonthlyDeathCounter = inv.MonthlyDeathCounter;


        GlobalGameInformationToSave1.hasResetZonesForMissingSceneDataBug1 = inv.hasResetZonesForMissingSceneDataBug1;

        // The number of skill level-up buffs still to spend is saved, so unspent buffs carry over.
        GlobalGameInformationToSave1.amountOfSkillLevelUpBuffsReadyToSpend = inv.amountOfSkillLevelUpBuffsReadyToSpend;

        // The saved dialog responses are stored exactly as inv holds them.
        GlobalGameInformationToSave1.MoneyFromRufus1_SavedResponse = inv.MoneyFromRufus1_SavedResponse;

        GlobalGameInformationToSave1.HelpNaomi_7_DialogOptionSelected = inv.HelpNaomi_7_DialogOptionSelected;

        // The trigger flag, the cutscene flag and the plant count for the crop-growing cutscene
        // are saved together.
        GlobalGameInformationToSave1.CanTrigger_GrowAndHarvestVegetables = inv.CanTrigger_GrowAndHarvestVegetables;

        GlobalGameInformationToSave1.completed_Cutscene_AderlyGrowsYourCropsWithMagic = inv.completed_Cutscene_AderlyGrowsYourCropsWithMagic;

        GlobalGameInformationToSave1.numberOfPlantsInCurrentScene_ForAderlyCutscene = inv.numberOfPlantsInCurrentScene_ForAderlyCutscene;

        // Allocates a new array of exactly 300 entries for the snapshot, no matter how long inv's
        // array is.
        GlobalGameInformationToSave1.SavedTimeSinceInSceneArray = new SavedTimeSinceInScene[300];

        // First pass: puts a new SavedTimeSinceInScene object in every slot. The snapshot's
        // elements are therefore its own, not the ones held by inv.
        for (int i = 0; i < 300; i++)
        {
            GlobalGameInformationToSave1.SavedTimeSinceInSceneArray[i] = new SavedTimeSinceInScene();

        }


        // Second pass: copies five time fields per entry from inv. inv.SavedTimeSinceInSceneArray
        // must have at least 300 entries, each one set, or the loop throws partway through the
        // save.
        for (int i = 0; i < 300; i++)
        {
            // Day, hour, minute, season and year are copied. Any other field of
            // SavedTimeSinceInScene is left at the value the new object starts with.
            GlobalGameInformationToSave1.SavedTimeSinceInSceneArray[i].timeDaySavedCurrent = inv.SavedTimeSinceInSceneArray[i].timeDaySavedCurrent;
            GlobalGameInformationToSave1.SavedTimeSinceInSceneArray[i].timeHourSavedCurrent = inv.SavedTimeSinceInSceneArray[i].timeHourSavedCurrent;
            GlobalGameInformationToSave1.SavedTimeSinceInSceneArray[i].timeMinuteSavedCurrent = inv.SavedTimeSinceInSceneArray[i].timeMinuteSavedCurrent;
            GlobalGameInformationToSave1.SavedTimeSinceInSceneArray[i].timeSeasonSavedCurrent = inv.SavedTimeSinceInSceneArray[i].timeSeasonSavedCurrent;
            GlobalGameInformationToSave1.SavedTimeSinceInSceneArray[i].timeYearSavedCurrent = inv.SavedTimeSinceInSceneArray[i].timeYearSavedCurrent;
        }

        // The keyboard rebinding paths are taken from inv.Return_Keyboard_EffectivePaths when the
        // save runs.
        GlobalGameInformationToSave1.ArrayOf_Keyboard_Rebinding_EffectivePaths = inv.Return_Keyboard_EffectivePaths();

        // Hands the finished snapshot to CornucopiaFileManager.SaveGameData with SkuType, the
        // DATA_GLOBALGAMEINFORMATION key and the slot number. This is where saveFileNumber is
        // used. GlobalGameInformationToSave1 still refers to the snapshot after the call.
        CornucopiaFileManager.SaveGameData<GlobalGameInformationToSave>(SkuType, CornucopiaFileManager.DATA_GLOBALGAMEINFORMATION,
                    saveFileNumber, GlobalGameInformationToSave1);
    }
}
