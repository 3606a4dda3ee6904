/*
 * Advances the player's skill counters when an action earns progress, and hands out the rewards
 * tied to each new level. A call first leaves early in one area of zone 5 unless "Torch" is the
 * hotbar item, then feeds the misc card quest and the MoreSkillUpBasedOnLevelOfSkill helper, and
 * may roll a birthday bonus. Progress for the chosen skill has two stages: a tick counter that
 * must reach ReturnTicksRequiredForSkillup for the current level, then an exp counter that must
 * reach the shared expToSkillUp. A level-up opens the buff-choice coroutine, plays effects, grants
 * that level's blueprint, tool or packs, and queues a summary popup. Afterwards a card bonus may
 * re-enter the method recursively, and achievement counts are refreshed at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using MoreMountains.Feedbacks;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Values 0 through 9 are handled below; besides those in the trailing list, 7 is combat, 8 is
    /// bombs and 9 is gardening. Any other value still runs the quest update, the four helper
    /// calls, the birthday roll, the card bonus roll and the achievement count, but changes no
    /// skill's tick, exp or level field. The default of 0 sends a call with no argument down the
    /// mining branch.
    /// </summary>
    public void IncreasePlayerSkill(int skillIncreaseType = 0) // 0 = Mining, 1 = Logging, 2 = Tilling, 3 = WateringCan, 4 = Scythe, 5 = Fishing, 6 = Brush / Animal Husbandry
    {
        // If cave or darkness / black hole / sci fi cave, but don't have a torch selected, don't give skill up.
        if (currentZoneNumber == 5 && !hotbarItemName.Equals("Torch"))
        {
            // The early exit needs all three tests to hold: zone number 5, a hotbar item other
            // than "Torch", and the player's x between 248.1 and 256.1 inclusive with z at or
            // above 31. For example x = 250, z = 40 with hotbarItemName "Pickaxe" returns here,
            // while the same x with z = 30 carries on normally. string.Equals is an ordinal,
            // case-sensitive comparison, so "torch" in lower case does not count as the torch.
            if (playerReference.transform.position.x >= 248.1f && playerReference.transform.position.x <= 256.1f)
            {
                // z is bounded only from below, so every z from 31 upward inside that x strip
                // counts as inside the area.
                if (playerReference.transform.position.z >= 31f)
                {
                    // This return skips everything else in the method: the quest value, the helper
                    // calls, the birthday roll, the tick itself, the card bonus roll and
                    // CountPlayerSkillsForAchievements. Nothing at all is recorded for the action,
                    // not only the skill progress.
                    return;
                }
            }
        }

        // Runs on every call that gets past the zone check, and again in each recursive bonus call
        // at the end, so one player action can add more than 1 to the quest value.
        AddToCardQuestValue("Misc Quest", 1);

        // These four calls run before this call's own tick is added, each with the same
        // skillIncreaseType. The first argument steps through 0 to 3 and the last is 2 for the
        // first three calls and 1 for the fourth. They run whatever the value of
        // skillIncreaseType, including values no branch below handles.
        MoreSkillUpBasedOnLevelOfSkill(0, skillIncreaseType, 2);
        MoreSkillUpBasedOnLevelOfSkill(1, skillIncreaseType, 2);
        MoreSkillUpBasedOnLevelOfSkill(2, skillIncreaseType, 2);
        MoreSkillUpBasedOnLevelOfSkill(3, skillIncreaseType, 1);

        // Birthday Skill bounuses.
        if (BirthdayBuff_FasterSkillups)
        {
            // Random.Range with integer arguments includes the minimum and excludes the maximum,
            // so this draws one of 101 values from 0 to 100. The test passes for 0, 1, 2 and 3, a
            // chance of 4 in 101, just under 4 percent, per call. The roll only happens while
            // BirthdayBuff_FasterSkillups is set.
            if (UnityEngine.Random.Range(0, 101) <= 3)
            {
                // The popup passes a fixed 215 where the level-up popups pass
                // destructionCounterLengthForSkillUp; the card bonus popup near the end also uses
                // 215.
                addPopUpToList("Birthday", 1, true, "Faster Skillups.", true, 215, false);
                // Unlike the four calls above, the first argument here is skillIncreaseType itself
                // rather than a fixed 0 to 3, and the last argument is 15 instead of 2 or 1. It
                // runs before the skill branch below, so it happens ahead of this call's own tick.
                MoreSkillUpBasedOnLevelOfSkill(skillIncreaseType, skillIncreaseType, 15);
            }
        }

        // With integer arguments Random.Range excludes the upper bound, so Range(0, 1) can only
        // return 0 and every call that reaches this line enters the per-skill branches.
        if (UnityEngine.Random.Range(0, 1) == 0)
        {
            // Mining. Every skill branch below follows the same pattern with its own tick, exp and
            // level fields, so a change to the threshold or level-up steps has to be made in all
            // ten branches to keep the skills consistent.
            if (skillIncreaseType == 0)
            {
                // With DebuggingQuickSkillUps set, mining gains 250 extra ticks before the normal
                // increment, so one call adds 251 ticks. The other skills use 50 extra ticks
                // instead.
                if (DebuggingQuickSkillUps)
                {
                    miningSkillTick = miningSkillTick + 250;
                }
                // One tick per qualifying call. The tick field keeps its value between calls, so
                // progress toward the next exp point carries over from one action to the next.
                miningSkillTick++;
                int levelRequirement;
                // The target is looked up from the level as it stands before this call; a level
                // reached in this call only raises the target for later calls.
                levelRequirement = ReturnTicksRequiredForSkillup(miningSkillLevel);
                // Because the test is >= rather than ==, a tick count that overshoots the target
                // still converts, but to exactly one exp point. For example with a target of 100,
                // a tick of 99 plus the 251-tick debug jump gives 350, which yields one exp and a
                // tick of 0; the surplus 250 is dropped by the reset below.
                if (miningSkillTick >= levelRequirement)
                {
                    // The counter restarts at 0 instead of having the target subtracted, so any
                    // overshoot is not carried into the next exp point.
                    miningSkillTick = 0;
                    // Two-stage progress: if the tick target were 10 and expToSkillUp were 5, one
                    // level would take 50 qualifying calls, ignoring the debug flag and the bonus
                    // paths. expToSkillUp is shared by all skills and does not change with level
                    // here; only the tick target depends on level.
                    miningSkillExp++;
                    if (miningSkillExp >= expToSkillUp)
                    {
                        // Exp is reset before the demo check, so even when the demo cap below
                        // blocks the level, the tick and exp counters both start over from zero.
                        miningSkillExp = 0;
                        // In demo mode a skill already at level 3 or higher stops here: the level
                        // stays where it is and no reward, effect or popup is produced. Because
                        // this is a return, the card bonus roll and
                        // CountPlayerSkillsForAchievements at the end of the method are also
                        // skipped for this call.
                        if (isDemo == true)
                        {
                            if (miningSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // The level is raised before the reward chain runs, so the chain compares
                        // against the new value: the first level-up sees 1, not 0.
                        miningSkillLevel++;
                        // Each level-up starts a fresh OpenAndGenerate_ChooseABuffMenu_IEnumerator
                        // coroutine on this component. If the recursive bonus call at the end also
                        // levels a skill in the same frame, a second coroutine is started
                        // alongside the first.
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        // The level-up prefab spawns 2.8 units above the player and 0.2 along z
                        // with no rotation, the same offset used for the plain exp prefab further
                        // down, so both kinds of feedback appear in the same place.
                        Instantiate(miningLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        // default fills the second parameter with the default value of its type;
                        // the two float arguments that follow are passed as they stand.
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);
                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        // Together with the call above, three fireworks are spawned one unit along
                        // z from the player at x offsets 0, -0.5 and +0.5, a short row centred on
                        // the player.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Rewards are chosen by exact level from 1 to 10. Every level above 10
                        // falls through to the final else, so from level 11 on each further
                        // level-up gives the same packs reward again.
                        if (miningSkillLevel == 1)  // Give another crafting recipe.
                        {
                            CreateNewPopup("Furnace Blueprint", 1, true, "Blueprint Unlocked: Furnace.", true, destructionCounterLengthForSkillUp, false); // Display message to player.                        
                            // Each unlock calls SetAsDefaultSprite on the CraftingOnHover of a
                            // crafting-menu object. That object must be set and carry the
                            // component; otherwise this line throws and the rest of the level-up,
                            // including the summary popup, does not run, although the level has
                            // already been raised.
                            Furnace_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (miningSkillLevel == 2)
                        {
                            CreateNewPopup("Tumbler Blueprint", 1, true, "Blueprint Unlocked: The Tumbler. You're unveiling the secrets of the earth!", true, destructionCounterLengthForSkillUp, false); // Display message to player.

                            Tumbler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (miningSkillLevel == 3)
                        {
                            // Level 3 posts one popup that names two recipes and then sets two
                            // menu entries, Miner's Treat and Miner's Burger.
                            CreateNewPopup("Miners Treat", 1, true, "Recipes Discovered: Miner's Treat & Miner's Burger.", true, destructionCounterLengthForSkillUp, false);

                            MinersTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            MinersBurger_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (miningSkillLevel == 4)
                        {
                            CreateNewPopup("Storm Spike Blueprint", 1, true, "Blueprint Unlocked: The Storm Spike.", true, destructionCounterLengthForSkillUp, false);
                            StormSpike_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (miningSkillLevel == 5)
                        {
                            // Level 5 changes "Pickaxe" into "Iron Pickaxe", and level 10 looks
                            // for "Iron Pickaxe"; the second upgrade's source name is the first
                            // upgrade's result, so renaming either item affects both steps.
                            ChangeSpecificItemFromInventory("Pickaxe", "Iron Pickaxe");
                            CreateNewPopup("Iron Pickaxe", 1, true, "Pickaxe Transformed! The Mighty Iron Pickaxe is yours.", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (miningSkillLevel == 6) // Give x3 Card Packs.
                        {
                            // Levels 6, 7 and 8 each add three card packs, nine across those
                            // levels, each with its own popup text.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 3, true, "Miner's Fortune: 3 Card Packs! The mine's bounty is yours for the taking.", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (miningSkillLevel == 7)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 3, true, "Miner's Fortune: 3 More Card Packs! Your skill shines like a gold vein.", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (miningSkillLevel == 8)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 3, true, "Miner's Fortune: 3 More Card Packs! Like a streak of gems, your rewards keep coming!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (miningSkillLevel == 9) // Give another crafting recipe.
                        {
                            // Level 9 returns to a blueprint unlock between the pack rewards and
                            // the final tool upgrade.
                            CreateNewPopup("Crystallizer Blueprint", 1, true, "Blueprint Unlocked: The Crystallizer.", true, destructionCounterLengthForSkillUp, false); // Display message to player.
                            Crystallizer_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (miningSkillLevel == 10)
                        {
                            // The source name must match exactly what level 5 produced for the
                            // change to find the item.
                            ChangeSpecificItemFromInventory("Iron Pickaxe", "Orichalcum Pickaxe");
                            CreateNewPopup("Orichalcum Pickaxe", 1, true, "Pickaxe Evolved! The Legendary Orichalcum Pickaxe is yours. Embrace your destiny!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // From level 11 on, every mining level-up adds three card packs and
                            // three scratch card packs under a single popup.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Treasure Chest", 1, true, "Rewards Abound: Card Packs & Scratch Card Packs! Your dedication reaps endless rewards!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // The summary is built from two TRRef.T pieces around the level number,
                        // which is converted with ToString and not passed through TRRef.T. At
                        // level 4 the text is the first piece, a space, "4", then the second
                        // piece. It goes through addPopUpToList, while the per-level rewards above
                        // use CreateNewPopup.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Mining has ascended to Level", true) + " " + miningSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Reached when a tick threshold produced an exp point but not a level.
                        // Calls that only add a tick without crossing the target show neither this
                        // prefab nor the level-up one and play no sound.
                        Instantiate(miningSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        // The exp-gain sound comes from a helper in place of the "Unlocked Player
                        // Skill" clip used for a level-up.
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Logging.
            else if (skillIncreaseType == 1)
            {
                // Logging's debug bonus is 50 extra ticks, 51 per call with the normal increment;
                // exp is not touched, so a level still needs expToSkillUp separate tick
                // thresholds.
                if (DebuggingQuickSkillUps)
                {
                    loggingSkillTick = loggingSkillTick + 50;
                }
                loggingSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(loggingSkillLevel);
                // Same rule as mining: the target comes from loggingSkillLevel before this call,
                // and overshoot converts to one exp point only.
                if (loggingSkillTick >= levelRequirement)
                {
                    loggingSkillTick = 0;
                    loggingSkillExp++;
                    // When exp reaches the shared expToSkillUp the logging level-up path begins;
                    // otherwise the else branch shows the plain logging prefab.
                    if (loggingSkillExp >= expToSkillUp)
                    {
                        loggingSkillExp = 0;
                        if (isDemo == true)
                        {
                            // The demo cap for logging is the same level 3 as for every other
                            // skill.
                            if (loggingSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the reward chain, so logging's first reward is the level 1
                        // case.
                        loggingSkillLevel++;
                        // As with mining, one coroutine is started per logging level-up.
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(loggingLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Logging level 1 unlocks three menu entries and creates three separate
                        // popups, one before each unlock, in the order saw, ash sapling, spruce
                        // sapling.
                        if (loggingSkillLevel == 1)
                        {
                            CreateNewPopup("Saw Blueprint", 1, true, "You can now Craft the Saw!", true, destructionCounterLengthForSkillUp, false); // Display message to player.
                            Saw_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Ash Tree Sapling", 1, true, "You Can Now Plant Ash Tree Saplings!", true, destructionCounterLengthForSkillUp, false);
                            AshTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Spruce Tree Sapling", 1, true, "You Can Now Plant Spruce Tree Saplings!", true, destructionCounterLengthForSkillUp, false);
                            SpruceTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (loggingSkillLevel == 2)
                        {
                            // Levels 2, 3 and 4 each unlock two sapling entries, each with its own
                            // popup.
                            CreateNewPopup("Birch Tree Sapling", 1, true, "Birch Trees Await Your Green Thumb!", true, destructionCounterLengthForSkillUp, false);
                            BirchTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Pine Tree Sapling", 1, true, "Harness the Majesty of Pine Trees!", true, destructionCounterLengthForSkillUp, false);
                            PineTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (loggingSkillLevel == 3)
                        {
                            CreateNewPopup("Elm Tree Sapling", 1, true, "Elms are Now Yours to Cultivate!", true, destructionCounterLengthForSkillUp, false);
                            ElmTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Fir Tree Sapling", 1, true, "Add the Graceful Fir to Your Woodland!", true, destructionCounterLengthForSkillUp, false);
                            FirTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (loggingSkillLevel == 4)
                        {
                            CreateNewPopup("Maple Tree Sapling", 1, true, "Embrace the Beauty of Maple Trees!", true, destructionCounterLengthForSkillUp, false);
                            MapleTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Willow Tree Sapling", 1, true, "Welcome the Elegant Willow to Your Forest!", true, destructionCounterLengthForSkillUp, false);
                            WillowTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (loggingSkillLevel == 5)
                        {
                            // Level 5 both upgrades the axe and adds three card packs; only the
                            // axe popup is created for this level.
                            ChangeSpecificItemFromInventory("Axe", "Iron Axe");
                            CreateNewPopup("Iron Axe", 1, true, "Tool Upgraded: Swing with the Might of the Iron Axe!", true, destructionCounterLengthForSkillUp, false);

                            // The packs are added after the axe change, so they do not depend on
                            // that change finding the item.
                            AddItemToInventory("Card Pack", 3);
                        }
                        else if (loggingSkillLevel == 6)
                        {
                            // Level 6 unlocks two entries, each with its own popup.
                            CreateNewPopup("Aging Barrel Blueprint", 1, true, "Unlocked Aging Barrel Blueprint!", true, destructionCounterLengthForSkillUp, false);
                            AgingBarrel_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Tapping Bucket", 1, true, "Unlocked Tapping Bucket!", true, destructionCounterLengthForSkillUp, false);
                            TappingBucket_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (loggingSkillLevel == 7)
                        {
                            // Level 7 is logging's only level from 1 to 10 whose sole reward is
                            // packs.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 3, true, "Rewards Flowing: Enjoy 3 Additional Card Packs! Your hard work keeps bearing fruit!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (loggingSkillLevel == 8) // Give another crafting recipe.
                        {
                            CreateNewPopup("Mushroom Bag Blueprint", 1, true, "Unlocked Mushroom Bag: Harvest Mushrooms with Ease!", true, destructionCounterLengthForSkillUp, false); // Display message to player.
                            MushroomBag_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (loggingSkillLevel == 9) // Give another crafting recipe.
                        {
                            CreateNewPopup("Honey Centrifuge Blueprint", 1, true, "Unlocked Honey Centrifuge Blueprint!", true, destructionCounterLengthForSkillUp, false); // Display message to player.
                            // Level 9 sets two menu entries, BeeColony and HoneyCentrifuge, under
                            // a single popup.
                            BeeColony_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            HoneyCentrifuge_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (loggingSkillLevel == 10)
                        {
                            // "Iron Axe" here is the name produced by the level 5 change above, so
                            // both steps must use the same item names.
                            ChangeSpecificItemFromInventory("Iron Axe", "Orichalcum Axe");
                            CreateNewPopup("Orichalcum Axe", 1, true, "Wield the Enigmatic Force of the Orichalcum Axe!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Levels 11 and up add three card packs and three scratch card packs
                            // each time.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Treasure Chest", 1, true, "Delight in Card Packs & Scratch Card Packs! Your dedication yields endless rewards!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // Logging's summary uses its own first TRRef.T piece; the closing "."
                        // piece is shared with most skills.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Logging has ascended to Level", true) + " " + loggingSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level: the plain logging prefab at the same offset
                        // as the level-up prefab.
                        Instantiate(loggingSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Tilling.
            else if (skillIncreaseType == 2)
            {
                // Tilling's debug bonus is 50 extra ticks, exp untouched.
                if (DebuggingQuickSkillUps)
                {
                    tillingSkillTick = tillingSkillTick + 50;
                }
                tillingSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(tillingSkillLevel);
                // Tilling uses its own tick target from
                // ReturnTicksRequiredForSkillup(tillingSkillLevel); the skills share only
                // expToSkillUp.
                if (tillingSkillTick >= levelRequirement)
                {
                    tillingSkillTick = 0;
                    tillingSkillExp++;
                    if (tillingSkillExp >= expToSkillUp)
                    {
                        tillingSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Same demo cap of level 3; reaching it ends the method before the
                            // card bonus and achievement count.
                            if (tillingSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised first, so the chain below sees the new tilling level.
                        tillingSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(tillingLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Tilling level 1 unlocks one seed recipe; levels 2 and 3 unlock two each
                        // under a single popup.
                        if (tillingSkillLevel == 1)
                        {
                            CreateNewPopup("Wild Root Seeds", 1, true, "You've Learned to Craft: Wild Root Seeds!", true, destructionCounterLengthForSkillUp, false); // Display message to player.                        
                            WildRootSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (tillingSkillLevel == 2)
                        {
                            CreateNewPopup("Rooted Seeds", 1, true, "You Can Now Craft: Rooted Seeds and Leafy Seeds!", true, destructionCounterLengthForSkillUp, false); // Display message to player.

                            RootedSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            LeafySeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (tillingSkillLevel == 3)
                        {
                            CreateNewPopup("Plump Seeds", 1, true, "New Recipes Discovered: Plump Seeds and Fibrous Seeds!", true, destructionCounterLengthForSkillUp, false);

                            PlumpSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            FibrousSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (tillingSkillLevel == 4)
                        {
                            // Level 4 unlocks a single blueprint entry.
                            CreateNewPopup("Worm Composter Blueprint", 1, true, "You've Unlocked the Blueprint for a Worm Composter!", true, destructionCounterLengthForSkillUp, false);
                            WormComposter_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (tillingSkillLevel == 5)
                        {
                            // Level 5 changes "Hoe" into "Iron Hoe"; level 10 starts from "Iron
                            // Hoe", chaining the two upgrades by name.
                            ChangeSpecificItemFromInventory("Hoe", "Iron Hoe");
                            CreateNewPopup("Iron Hoe", 1, true, "Feel the Power! Your Trusty Hoe has been Upgraded to Iron!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (tillingSkillLevel == 6)
                        {
                            // Tilling levels 6, 7 and 9 each add three card packs, nine in total.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Your Persistence Pays Off! Reward: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (tillingSkillLevel == 7)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "The Earth Rewards You! Bonus: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (tillingSkillLevel == 8)
                        {
                            // Level 8 unlocks three bag entries under one popup.
                            CreateNewPopup("Bag of Sand", 1, true, "New Recipes Unlocked: Bag of Sand, Bag of Clay, and Bag of Silt!", true, destructionCounterLengthForSkillUp, false);
                            BagOfSand_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            BagOfClay_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            BagOfSilt_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (tillingSkillLevel == 9)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Your Efforts are Recognized! Here's a Bonus: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (tillingSkillLevel == 10)
                        {
                            // Second hoe upgrade; the source name is the level 5 result.
                            ChangeSpecificItemFromInventory("Iron Hoe", "Orichalcum Hoe");
                            CreateNewPopup("Orichalcum Hoe", 1, true, "Unstoppable Force! Your Hoe has been Transformed into Orichalcum!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Above level 10, each tilling level adds three card packs and three
                            // scratch card packs.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Your Skill is Unmatched! Enjoy Your Reward: 3 Card Packs and 3 Scratch Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // Tilling's summary text has its own first piece before the level number.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Your Tilling Expertise Rises to Level", true) + " " + tillingSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain tilling prefab.
                        Instantiate(tillingSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Watering Can.
            else if (skillIncreaseType == 3)
            {
                // Watering-can debug bonus: 50 extra ticks, no extra exp.
                if (DebuggingQuickSkillUps)
                {
                    wateringCanSkillTick = wateringCanSkillTick + 50;
                }
                wateringCanSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(wateringCanSkillLevel);
                // The target comes from wateringCanSkillLevel before this call's increment.
                if (wateringCanSkillTick >= levelRequirement)
                {
                    wateringCanSkillTick = 0;
                    wateringCanSkillExp++;
                    if (wateringCanSkillExp >= expToSkillUp)
                    {
                        wateringCanSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Demo cap at level 3, as for the other skills.
                            if (wateringCanSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the rewards below are chosen.
                        wateringCanSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        // Watering can uses its own level-up prefab field, wateringLVLCanSkillup.
                        Instantiate(wateringLVLCanSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Sprinkler blueprints arrive at levels 1, 3 and 7; the other levels up to
                        // 9 give packs, except 5, which upgrades the can.
                        if (wateringCanSkillLevel == 1)  // Give another crafting recipe.
                        {
                            CreateNewPopup("Sprinkler Blueprint", 1, true, "You've Learned to Craft: Sprinkler!", true, destructionCounterLengthForSkillUp, false); // Display message to player.                        
                            Sprinkler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (wateringCanSkillLevel == 2)
                        {
                            // Watering-can levels 2, 4, 6, 8 and 9 each add three card packs,
                            // fifteen across the first ten levels.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "The River Rewards You! Enjoy Your 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (wateringCanSkillLevel == 3)
                        {
                            CreateNewPopup("Mythril Sprinkler Blueprint", 1, true, "New Crafting Recipe: Mythril Sprinkler!", true, destructionCounterLengthForSkillUp, false);

                            MythrilSprinkler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (wateringCanSkillLevel == 4)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Dew of the Dawn! Enjoy Your 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (wateringCanSkillLevel == 5)
                        {
                            // Level 5 changes "Watering Can" into "Iron Watering Can"; level 10
                            // starts from that name.
                            ChangeSpecificItemFromInventory("Watering Can", "Iron Watering Can");
                            CreateNewPopup("Iron Watering Can", 1, true, "Riding the Iron Wave! Your Watering Can has been Upgraded to Iron!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (wateringCanSkillLevel == 6)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "The Rain Gifts You! Enjoy Your 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (wateringCanSkillLevel == 7)
                        {
                            CreateNewPopup("Rainbow Sprinkler Blueprint", 1, true, "Feel the Colors of the Rain! New Crafting Recipe: Rainbow Sprinkler!", true, destructionCounterLengthForSkillUp, false);

                            RainbowSprinkler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (wateringCanSkillLevel == 8)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Blessings from the Sky! Enjoy Your 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (wateringCanSkillLevel == 9)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "The Springs Sing for You! Enjoy Your 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (wateringCanSkillLevel == 10)
                        {
                            // The source name must match the level 5 result for the second can
                            // upgrade to find it.
                            ChangeSpecificItemFromInventory("Iron Watering Can", "Orichalcum Watering Can");
                            CreateNewPopup("Orichalcum Watering Can", 1, true, "Wave of Power! Your Watering Can has been Transformed into Orichalcum!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Levels above 10 add three card packs and three scratch card packs
                            // each.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Treasure Chest", 1, true, "Mastery over the Waters! Your Skill is Unmatched! Enjoy Your Reward: 3 Card Packs and 3 Scratch Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // The watering-can summary text goes through the same addPopUpToList call
                        // shape as the other skills.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Your Watering Can Mastery Soars to Level", true) + " " + wateringCanSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain watering-can prefab.
                        Instantiate(wateringCanSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Scythe.
            else if (skillIncreaseType == 4)
            {
                // Scythe's debug bonus: 50 extra ticks, exp untouched.
                if (DebuggingQuickSkillUps)
                {
                    scytheSkillTick = scytheSkillTick + 50;
                }
                scytheSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(scytheSkillLevel);
                // Same tick-then-exp rule, with scytheSkillLevel choosing the target.
                if (scytheSkillTick >= levelRequirement)
                {
                    scytheSkillTick = 0;
                    scytheSkillExp++;
                    if (scytheSkillExp >= expToSkillUp)
                    {
                        scytheSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Demo cap at level 3.
                            if (scytheSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the reward chain.
                        scytheSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(scytheLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Scythe levels 1, 2 and 3 each unlock one blueprint entry.
                        if (scytheSkillLevel == 1)  // Give another crafting recipe.
                        {
                            CreateNewPopup("Compost Bin Blueprint", 1, true, "Compost Bin Recipe Unlocked!", true, destructionCounterLengthForSkillUp, false);
                            CompostBin_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (scytheSkillLevel == 2)
                        {
                            CreateNewPopup("Sewing Wheel Blueprint", 1, true, "You can now Craft: Sewing Wheel!", true, destructionCounterLengthForSkillUp, false);

                            SewingWheel_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (scytheSkillLevel == 3)
                        {
                            CreateNewPopup("Seed Extractor Blueprint", 1, true, "Crafting Recipe: Seed Extractor is Yours!", true, destructionCounterLengthForSkillUp, false);
                            SeedExtractor_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (scytheSkillLevel == 4)
                        {
                            // Scythe levels 4 and 6 each add three card packs.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Scythe Mastery Grows! Enjoy Your Reward: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (scytheSkillLevel == 5)
                        {
                            // Level 5 changes "Scythe" into "Iron Scythe"; level 10 starts from
                            // "Iron Scythe".
                            ChangeSpecificItemFromInventory("Scythe", "Iron Scythe");
                            CreateNewPopup("Iron Scythe", 1, true, "Steel Yourself! Your Scythe has Upgraded to Iron!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (scytheSkillLevel == 6)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Honing Your Scythe Skills! A Gift for You: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (scytheSkillLevel == 7)
                        {
                            // Levels 7 and 8 each unlock two seed entries under one popup.
                            CreateNewPopup("Carrot Seeds", 1, true, "Unlocked Carrot Seeds and Lettuce Seeds!", true, destructionCounterLengthForSkillUp, false);
                            CarrotSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            LettuceSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (scytheSkillLevel == 8)
                        {
                            CreateNewPopup("Tomato Seeds", 1, true, "Tomato Seeds and Bean Seeds Unlocked!", true, destructionCounterLengthForSkillUp, false);
                            TomatoSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            BeanSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (scytheSkillLevel == 9)
                        {
                            CreateNewPopup("Rice Seeds", 1, true, "Grow Your Grains! Wheat Seeds, Barley Seeds, Rye Seeds, Oats Seeds, Millet Seeds Unlocked!", true, destructionCounterLengthForSkillUp, false);

                            // Level 9 sets six seed entries, rice plus the five grains named in
                            // the popup text, under a single popup.
                            RiceSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            WheatSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            BarleySeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            RyeSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            OatsSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            MilletSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (scytheSkillLevel == 10)
                        {
                            // Second scythe upgrade, whose source name is the level 5 result.
                            ChangeSpecificItemFromInventory("Iron Scythe", "Orichalcum Scythe");
                            CreateNewPopup("Orichalcum Scythe", 1, true, "Orichalcum Scythe Upgrade! Triumph with Peerless Skill!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Above level 10, three card packs and three scratch card packs per
                            // level.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Treasure Chest", 1, true, "Scythe Skill Triumph! Savor Your Prize: 3 Card & Scratch Packs!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // Scythe summary text before the level number.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Scythe Power Boosted to Level", true) + " " + scytheSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain scythe prefab.
                        Instantiate(scytheSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Fishing.
            else if (skillIncreaseType == 5)
            {
                // Fishing's debug path adds 50 ticks and also 50 exp, unlike mining, logging,
                // tilling, watering, scythe, bombs and gardening.
                if (DebuggingQuickSkillUps)
                {
                    fishingSkillTick = fishingSkillTick + 50;
                    // Because exp is raised here too, if expToSkillUp is 50 or less the next
                    // crossed tick threshold levels fishing at once; with expToSkillUp of 40 and
                    // exp of 0, exp becomes 50, the threshold adds one to make 51, and the level
                    // rises.
                    fishingSkillExp = fishingSkillExp + 50;
                }
                fishingSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(fishingSkillLevel);
                // The target comes from fishingSkillLevel before this call.
                if (fishingSkillTick >= levelRequirement)
                {
                    fishingSkillTick = 0;
                    fishingSkillExp++;
                    if (fishingSkillExp >= expToSkillUp)
                    {
                        fishingSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Demo cap at level 3.
                            if (fishingSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the reward chain.
                        fishingSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(fishingLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Fishing levels 1 to 4 and 6 unlock recipes and blueprints, one entry
                        // each.
                        if (fishingSkillLevel == 1)  // Give another crafting recipe.
                        {
                            CreateNewPopup("Compactor Blueprint", 1, true, "New Crafting Recipe: The Compactor Unleashed!", true, destructionCounterLengthForSkillUp, false);
                            Compactor_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (fishingSkillLevel == 2)
                        {
                            CreateNewPopup("Basic Fishing Bait", 1, true, "New Recipe: Basic Fishing Bait!", true, destructionCounterLengthForSkillUp, false);

                            BasicFishingBait_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (fishingSkillLevel == 3)
                        {
                            CreateNewPopup("Good Fishing Bait", 1, true, "New Recipe: Good Fishing Bait!", true, destructionCounterLengthForSkillUp, false);

                            GoodFishingBait_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (fishingSkillLevel == 4)
                        {
                            CreateNewPopup("Fish Trap Blueprint", 1, true, "Crafting Recipe: Fish Trap!", true, destructionCounterLengthForSkillUp, false);
                            FishTrap_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (fishingSkillLevel == 5)
                        {
                            // Fishing levels 5, 7, 8 and 9 each add three card packs.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "A Job Well Done! Enjoy Your Reward: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (fishingSkillLevel == 6)
                        {
                            CreateNewPopup("Superior Fishing Bait", 1, true, "Crafting Recipe: Superior Fishing Bait!", true, destructionCounterLengthForSkillUp, false);

                            SuperiorFishingBait_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (fishingSkillLevel == 7)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Unstoppable Angler! Enjoy Your Reward: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (fishingSkillLevel == 8)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Master of the Tides! Celebrate with: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (fishingSkillLevel == 9)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Almost There, Angler! A Token of Appreciation: 3 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (fishingSkillLevel == 10)
                        {
                            // Level 10 gives ten card packs instead of three; fishing has no tool
                            // upgrade in this chain.
                            AddItemToInventory("Card Pack", 10);
                            CreateNewPopup("Card Pack", 1, true, "Reign Supreme! Fishing Skill Maxed! A Grand Reward: 10 Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Above level 10, three card packs and three scratch card packs per
                            // level.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Riding the Currents! Enjoy: 3 Card Packs and 3 Scratch Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // Fishing summary text before the level number.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Fishing Skill Upgraded to Level", true) + " " + fishingSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain fishing prefab.
                        Instantiate(fishingSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Brush.
            else if (skillIncreaseType == 6)
            {
                // Like fishing, the brush debug path raises both ticks and exp by 50.
                if (DebuggingQuickSkillUps)
                {
                    brushSkillTick = brushSkillTick + 50;
                    brushSkillExp = brushSkillExp + 50;
                }
                brushSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(brushSkillLevel);
                // The target comes from brushSkillLevel before this call.
                if (brushSkillTick >= levelRequirement)
                {
                    brushSkillTick = 0;
                    brushSkillExp++;
                    if (brushSkillExp >= expToSkillUp)
                    {
                        brushSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Demo cap at level 3.
                            if (brushSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the reward chain.
                        brushSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(brushLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Brush levels 1 to 5 and 7 to 10 each unlock entries; level 6 is its only
                        // pack reward within the first ten levels.
                        if (brushSkillLevel == 1)  // Give another crafting recipe.
                        {
                             CreateNewPopup("Mayonizer Blueprint", 1, true, "Your Next Project: The Mayonizer!", true, destructionCounterLengthForSkillUp, false);
                            Mayonizer_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 2)
                        {
                            CreateNewPopup("Pet Treat", 1, true, "You Can Now Make Pet Treats!", true, destructionCounterLengthForSkillUp, false);

                            // Level 2 sets two pet-treat entries under one popup.
                            PetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            TastyPetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 3)
                        {
                            CreateNewPopup("Incubator Blueprint", 1, true, "Incubator Blueprint Unlocked!", true, destructionCounterLengthForSkillUp, false);

                            Incubator_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 4)
                        {
                            CreateNewPopup("Butter Churn Blueprint", 1, true, "Butter Churn Blueprint Unlocked!", true, destructionCounterLengthForSkillUp, false);
                            ButterChurn_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 5)
                        {
                            CreateNewPopup("Dairy Densifier Blueprint", 1, true, "It's Time to Build a Dairy Densifier!", true, destructionCounterLengthForSkillUp, false);
                            DairyDensifier_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 6)
                        {
                            // The only brush level from 1 to 10 that adds card packs.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Gifts Galore! Enjoy 3 New Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (brushSkillLevel == 7)
                        {
                            CreateNewPopup("Delicious Pet Treat", 1, true, "Discovered Delicious Pet Treats!", true, destructionCounterLengthForSkillUp, false);

                            DeliciousPetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 8)
                        {
                            CreateNewPopup("Yogurt Maker Blueprint", 1, true, "Unlocked the Yogurt Maker Blueprint!", true, destructionCounterLengthForSkillUp, false);
                            YogurtMaker_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 9)
                        {
                            CreateNewPopup("Gourmet Pet Treat", 1, true, "Gourmet Pet Treats Are Now at Your Fingertips!", true, destructionCounterLengthForSkillUp, false);

                            GourmetPetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (brushSkillLevel == 10)
                        {
                            // Level 10 unlocks a blueprint; there is no brush tool upgrade in this
                            // chain.
                            CreateNewPopup("Icecream Maker Blueprint", 1, true, "Get Ready to Craft an Icecream Maker!", true, destructionCounterLengthForSkillUp, false);
                            IcecreamMaker_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Above level 10, three card packs and three scratch card packs per
                            // level.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Celebrate in Style! 3 Card Packs Await!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // Brush summary text before the level number.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Your Animal Husbandry Skill Flourishes to Level", true) + " " + brushSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain brush prefab.
                        Instantiate(brushSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Combat.
            else if (skillIncreaseType == 7)
            {
                // Combat's debug path raises both ticks and exp by 50, as fishing and brush do.
                if (DebuggingQuickSkillUps)
                {
                    combatSkillTick = combatSkillTick + 50;
                    combatSkillExp = combatSkillExp + 50;
                }
                combatSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(combatSkillLevel);
                // The target comes from combatSkillLevel before this call.
                if (combatSkillTick >= levelRequirement)
                {
                    combatSkillTick = 0;
                    combatSkillExp++;
                    if (combatSkillExp >= expToSkillUp)
                    {
                        combatSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Demo cap at level 3.
                            if (combatSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the reward chain.
                        combatSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(combatLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Combat levels 1, 2 and 4 to 9 each add three card packs, 24 in all;
                        // level 3 is combat's only unlock within the first ten levels.
                        if (combatSkillLevel == 1)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Battle's Bounty! Discover 3 Fresh Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 2)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Victory's Reward! Unveil 3 More Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 3)
                        {
                            // The single combat blueprint, reached at level 3, which is also the
                            // highest level the demo cap allows.
                            CreateNewPopup("Underground Ladder Blueprint", 1, true, "Gained the Ability to Craft the Underground Ladder!", true, destructionCounterLengthForSkillUp, false);
                            UndergroundLadder_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (combatSkillLevel == 4)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "You're Racking Up Rewards! Reap 3 More Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 5)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Unyielding Valor! Bask in the Glory of 3 New Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 6)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Your Might Echoes Far! Claim 3 More Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 7)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Reward for the Fearless! Harness the Power of 3 New Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 8)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Dominating the Battle! Gather 3 Additional Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 9)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Near the Pinnacle! Here are 3 More Card Packs for Your Valor!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (combatSkillLevel == 10)
                        {
                            // Level 10 gives ten card packs.
                            AddItemToInventory("Card Pack", 10);
                            CreateNewPopup("Card Pack", 1, true, "Champion's Glory! Rejoice with 10 Glorious Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Above level 10, three card packs and three scratch card packs per
                            // level.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Battle's Bounty! Enjoy 3 New Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // Combat summary text before the level number.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("More powerful! Combat Level ascended to Level", true) + " " + combatSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain combat prefab.
                        Instantiate(combatSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Bombs.
            else if (skillIncreaseType == 8)
            {
                // Bombs' debug bonus is 50 extra ticks, exp untouched.
                if (DebuggingQuickSkillUps)
                {
                    bombSkillTick = bombSkillTick + 50;
                }
                // Bombs get three extra ticks on top of the usual one, four per call and 54 with
                // the debug flag. If the tick target were 20, the threshold would be met on the
                // fifth call instead of the twentieth.
                bombSkillTick = bombSkillTick + 3;
                bombSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(bombSkillLevel);
                // The target comes from bombSkillLevel before this call.
                if (bombSkillTick >= levelRequirement)
                {
                    bombSkillTick = 0;
                    bombSkillExp++;
                    if (bombSkillExp >= expToSkillUp)
                    {
                        bombSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Demo cap at level 3.
                            if (bombSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the reward chain.
                        bombSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(bombLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Every bomb level from 1 to 10 unlocks at least one entry, 24 entries
                        // across those levels, and none of them adds packs until level 11.
                        if (bombSkillLevel == 1)
                        {
                            CreateNewPopup("Tiny Bomb", 1, true, "You've Learned to Craft Tiny Bombs!", true, destructionCounterLengthForSkillUp, false);
                            TinyBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 2)
                        {
                            CreateNewPopup("Bomb", 1, true, "Your Talent Grows: Craft Bombs, Fast Bombs & Fireworks!", true, destructionCounterLengthForSkillUp, false);
                            // Level 2 sets three entries under one popup, covering bombs, fast
                            // bombs and fireworks.
                            Bomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            FastBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            Fireworks_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 3)
                        {
                            CreateNewPopup("Magnetic Bomb", 1, true, "Craft Magnetic Bombs & Feel the Dynamite Power!", true, destructionCounterLengthForSkillUp, false);
                            MagneticBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            Dynamite_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 4)
                        {
                            CreateNewPopup("Magic Bomb", 1, true, "Master Magic Bombs, Ice Bombs & Harness Star Power!", true, destructionCounterLengthForSkillUp, false);
                            // Level 4 sets three entries under one popup.
                            MagicBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            IceBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            StarBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 5)
                        {
                            CreateNewPopup("Soil Bomb", 1, true, "Explosive Treats! Now Crafting Soil Bomb & Delectable Cake Bomb! ", true, destructionCounterLengthForSkillUp, false);
                            SoilBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CakeBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 6)
                        {
                            // Level 6 sets the egg-bomb entry before creating its popup, unlike
                            // the other levels; if this line throws, no popup is created for the
                            // level.
                            EggBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Enchanted Bomb", 1, true, "Craft Egg Bomb & Unleash Enchanted Bomb!", true, destructionCounterLengthForSkillUp, false);
                            EnchantedBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 7)
                        {
                            CreateNewPopup("Sticky Bomb", 1, true, "Explosive Stickiness! Now Crafting Sticky Bomb & Fruity Cherry Bomb!", true, destructionCounterLengthForSkillUp, false);
                            StickyBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CherryBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 8)
                        {
                            CreateNewPopup("Toxic Bomb", 1, true, "You can now Craft Toxic Bomb & Plastic Explosive!", true, destructionCounterLengthForSkillUp, false);
                            ToxicBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            PlasticExplosive_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 9)
                        {
                            CreateNewPopup("Magnetic Dynamite", 1, true, "You can now Craft Magnetic Dynamite, Offtune Bomb & Spooky Bomb! ", true, destructionCounterLengthForSkillUp, false);
                            // Level 9 sets three entries, and level 10 below sets four.
                            MagneticDynamite_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            OfftuneBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            SpookyBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (bombSkillLevel == 10)
                        {
                            CreateNewPopup("Time Bomb", 1, true, "You can now Craft Time Bomb, Menacing Bomb, Golden Bomb & Nuclear Bomb!", true, destructionCounterLengthForSkillUp, false);
                            TimeBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            MenacingBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            GoldenBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            NuclearBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Above level 10, three card packs and three scratch card packs per
                            // level.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Explosive Rewards! Kaboom! Unleash 3 Card Packs & 3 Scratch Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        // The bomb summary uses its own closing TRRef.T piece instead of the "."
                        // shared by most skills.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Boom! Bomb Skill Level", true) + " " + bombSkillLevel.ToString() + TRRef.T(". Keep blasting!", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain bomb prefab.
                        Instantiate(bombSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
            // Gardening.
            else if (skillIncreaseType == 9)
            {
                // Gardening's debug bonus is 50 extra ticks, exp untouched.
                if (DebuggingQuickSkillUps)
                {
                    gardeningSkillTick = gardeningSkillTick + 50;
                }
                gardeningSkillTick++;
                int levelRequirement;
                levelRequirement = ReturnTicksRequiredForSkillup(gardeningSkillLevel);
                // The target comes from gardeningSkillLevel before this call.
                if (gardeningSkillTick >= levelRequirement)
                {
                    gardeningSkillTick = 0;
                    gardeningSkillExp++;
                    if (gardeningSkillExp >= expToSkillUp)
                    {
                        gardeningSkillExp = 0;
                        if (isDemo == true)
                        {
                            // Demo cap at level 3.
                            if (gardeningSkillLevel >= 3)
                            {
                                return;
                            }
                        }
                        // Raised before the reward chain.
                        gardeningSkillLevel++;
                        StartCoroutine(OpenAndGenerate_ChooseABuffMenu_IEnumerator());
                        Instantiate(loggingLVLSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        referenceAudioScript.PlaySFX("Unlocked Player Skill", default, 0.5f, 1f);

                        // Fireworks.
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1f));
                        SpawnFireworkAtPos(playerReference.transform.position + new Vector3(+0.5f, 0, 1f));

                        // Gardening level 1 unlocks two scarecrow entries, each with its own
                        // popup.
                        if (gardeningSkillLevel == 1)
                        {
                            CreateNewPopup("Male Scarecrow Blueprint", 1, true, "Unlocked: The Male Scarecrow Blueprint!", true, destructionCounterLengthForSkillUp, false);
                            MaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                            CreateNewPopup("Female Scarecrow Blueprint", 1, true, "Discovered the Female Scarecrow Blueprint!", true, destructionCounterLengthForSkillUp, false);
                            FemaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (gardeningSkillLevel == 2)
                        {
                            // Gardening levels 2, 4 and 5 each add three card packs.
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Green Thumb Delights: 3 Bonus Card Packs Unlocked!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (gardeningSkillLevel == 3)
                        {
                            CreateNewPopup("Spooky Scarecrow Blueprint", 1, true, "Spooky Scarecrow Blueprint Revealed!", true, destructionCounterLengthForSkillUp, false);
                            SpookyScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (gardeningSkillLevel == 4)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Thumbs of Green Magic! 3 Bonus Card Packs Bloom with Joy!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (gardeningSkillLevel == 5)
                        {
                            AddItemToInventory("Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Green Thumb Triumph! 3 Bonus Card Packs Sprout to Life!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else if (gardeningSkillLevel == 6) // Give another crafting recipe.
                        {
                            // Levels 6, 8 and 9 unlock one scarecrow entry each, and level 7 a
                            // processor blueprint.
                            CreateNewPopup("Melon Scarecrow Blueprint", 1, true, "Get Crafty with the Melon Scarecrow Blueprint", true, destructionCounterLengthForSkillUp, false);
                            MelonScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (gardeningSkillLevel == 7)
                        {
                            CreateNewPopup("Gourmet Processor Blueprint", 1, true, "Gourmet Processor Recipe Unlocked!", true, destructionCounterLengthForSkillUp, false);
                            GourmetProcessor_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (gardeningSkillLevel == 8)
                        {
                            CreateNewPopup("Vintage Male Scarecrow Blueprint", 1, true, "Embrace the Vintage Male Scarecrow Blueprint!", true, destructionCounterLengthForSkillUp, false);
                            VintageMaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (gardeningSkillLevel == 9)
                        {
                            CreateNewPopup("Vintage Female Scarecrow Blueprint", 1, true, "Meet the Vintage Female Scarecrow Blueprint!", true, destructionCounterLengthForSkillUp, false);
                            VintageFemaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
                        }
                        else if (gardeningSkillLevel == 10)
                        {
                            // Level 10 gives ten card packs.
                            AddItemToInventory("Card Pack", 10);
                            CreateNewPopup("Card Pack", 1, true, "Bursting Blossoms! Enjoy 10 Bonus Card Packs!", true, destructionCounterLengthForSkillUp, false);
                        }
                        else
                        {
                            // Treasure Chest Rewards.
                            AddItemToInventory("Card Pack", 3);
                            // Above level 10, three card packs and three scratch card packs per
                            // level.
                            AddItemToInventory("Scratch Card Pack", 3);
                            CreateNewPopup("Card Pack", 1, true, "Sprout-tastic Surprises: 3 Card Packs & 3 Scratch Card Packs Per Level!", true, destructionCounterLengthForSkillUp, false);
                        }

                        // Gardening summary text before the level number.
                        addPopUpToList("PlayerDied", 1, true, TRRef.T("Gardening Skill Level Up! Reaching Level", true) + " " + gardeningSkillLevel.ToString() + TRRef.T(".", true), true, destructionCounterLengthForSkillUp, false);
                    }
                    else
                    {
                        // Exp gained without a level shows the plain gardening prefab.
                        Instantiate(gardeningSkillup, playerReference.transform.position + new Vector3(0, 2.8f, 0.2f), Quaternion.identity);
                        PlayerPlayerSkillExpUpSFX();
                    }
                }
            }
        }
        // The card bonus field is only tested for being at least 1, so a value of 3 gives the same
        // roll as a value of 1.
        if (CardBonus_PlayerGainsSkillUpsFaster >= 1)
        {
            // With integer arguments the draw is one of 0, 1, 2, 3 or 4, so only 0 triggers the
            // bonus.
            if (UnityEngine.Random.Range(0, 5) == 0)  // 1 in 5 chances
            {
                // The bonus popup is queued before the recursive call, so it is added ahead of
                // anything that call produces.
                addPopUpToList("Card Pack", 1, true, "Player Gains Skill Ups Faster.", true, 215, false);
                // The recursive call repeats the whole method with the same type: zone check,
                // quest value, the four helper calls, birthday roll, one more tick, and its own
                // one-in-five chance to recurse again. The number of nested calls has no fixed
                // limit; on average one action produces 1.25 calls in all.
                IncreasePlayerSkill(skillIncreaseType);
            }
        }

        // Runs once per call that gets this far, after any recursive bonus call has returned, so
        // with one bonus recursion it runs twice, inner call first. It is skipped when the zone
        // exit or the demo cap returns early.
        CountPlayerSkillsForAchievements();
    }
}
