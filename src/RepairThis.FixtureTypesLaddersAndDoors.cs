/*
 * Implements the click actions for placed world objects: ladders that move the player one cave
 * level down or back to the cave's top zone while recording the deepest level reached, boss doors
 * gated on sets of unlocked flags, bonus-room entry and exit, a well and dog bowls that use the
 * held watering can or food item, a fishing treasure chest, and a randomized mailbox rummage
 * guarded by rummagedMailboxToday. Every handler works through the shared inv object: it reads
 * inv.currentZoneNumber and inv.clickDelayCounter and changes zone by starting
 * inv.SetActiveZoneDelay as a coroutine on this component. Most handlers finish by resetting
 * clickDelayCounter to 0 and calling ManuallyTurnOffButtonsHeldDown, so a held button does not
 * fire the action again at once. BonusRoom must run before BonusRoomExit, because the exit returns
 * to the zone and removes the door that the entry saved.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public partial class RepairThis : MonoBehaviour
{
    /// <summary>
    /// Public default that the Inspector can override per instance; nothing in this part of the
    /// class reads it.
    /// </summary>
    public string HiddenFestivalItemName = "Egg";

    /// <summary>
    /// Unity serializes enum fields by their integer value, so these explicit numbers are what
    /// scenes and prefabs store. Renumbering a member would silently change the fixture type of
    /// every object already set to it, while new members can safely use one of the unused gaps.
    /// </summary>
    public enum Types { Default = 0, ShippingBin = 1, TV = 2, MineElevator1 = 3, MineElevatorButton1 = 4, MineElevatorButton2 = 5, MineLadder = 6, MineLadderToTop = 7,
                        SlimeBossDoor = 8, DynamiteSign = 9, Fireplace = 10, Fridge = 11, Well = 12, SlotMachine = 13, PrizeWheel = 14, SlimeHoops = 15,
                        CraneGame = 16, CoinPusher = 17, TargetShooting = 18, HungryCows = 19, PickaxePower = 20, Chopper = 21, TicketMachine = 22, TicketCraneButton = 23,
                        BuyWithTickets = 24, Snowboarding = 25, LandForSale1 = 26, HouseForSale1 = 27, HouseForSale2 = 28, HouseForSale3 = 29,
                        FishingTreasureChest = 30, DogBowl_Food = 31, DogBowl_Water = 32, GumballMachine = 33, Racing = 34, BonusRoom = 35, BonusRoomExit = 36,
                        GemstoneFruitSlot = 37, SpiderBossDoor = 38, RepairableBeachBridge = 39, RepairableShippingBin = 40, RepairableMountainBridge = 41,
                        Upgrade_Tier2_PlayerHouse = 42, Upgrade_Tier3_PlayerHouse = 43, PlayerMailBox = 44,
                        DirectionSign = 45, DirectionSign2 = 46,
                        Upgrade_Barn = 50, Upgrade_ChickenCoop = 51, Upgrade_Greenhouse = 52, Upgrade_BathHouse = 53, Upgrade_StorageShed = 54,
                        SquidBossDoor = 100, LavaCrabBossDoor = 102, OgreBossDoor = 103,
                        MineLadderGUI = 104, StorageBin = 105, SpiderBossDoorExit = 150, SquidBossDoorExit = 151, SlimeBossDoorExit = 152, LavaCrabBossDoorExit = 153, OgreBossDoorExit = 154,
                        Chopper2 = 200, TargetShooting2 = 205, ChickenDance = 210, ChickenDance2 = 211, PickaxePower2 = 215,
                        SpringPlantingFestival_CutsceneTrigger = 500, CherryBlossomFestival_CutsceneTrigger = 510, ChickenFestival_CutsceneTrigger = 520,
                        FireworksCelebration_CutsceneTrigger = 530, FishingFestival_CutsceneTrigger = 540, BeachDance_CutsceneTrigger = 550, CowFestival_CutsceneTrigger = 560,
                        CookingFestival_CutsceneTrigger = 570, PumpkinFestival_CutsceneTrigger = 580, RareLivestockAuction_CutsceneTrigger = 590, RamenEatingCompetition_CutsceneTrigger = 600,
                        WinterFestival_CutsceneTrigger = 610, NewYearsCelebration_CutsceneTrigger = 620, BidOnAuction = 1100, RedeemGumball = 1200,
                        CookingFestivalSubmission = 1300, FishingFestivalSubmission = 1310, EarlyAccessWIP = 1400, EarlyAccessWIP2 = 1401, PlaySFXWhenClicked = 1500, InfoSign = 5000, NPCMailbox = 6000, HiddenFestivalItem = 7000,
                        GumballMachine_Festival = 7100, GroundFirework = 7200, HotAirBalloon = 7300, InteriorInteractables = 7400}

    /// <summary>
    /// Empty by default, so each object that uses it needs its own value set in the Inspector.
    /// </summary>
    public string PlaySFXWhenClickedName = "";

    /// <summary>
    /// The television channel starts at 1 rather than 0.
    /// </summary>
    public int currentTelevisionChannel = 1;
    private int channelAnimationFrameLength = 4;
    /// <summary>
    /// Default hover texts for an object. The Inspector values on each prefab replace them.
    /// </summary>
    public string infoText = "Needs alot of work...";
    public string usingText = "Click to Use!";
    /// <summary>
    /// The three repair material names default to empty strings, so each repairable object needs
    /// its materials filled in.
    /// </summary>
    public string requiredRepairMaterial1Name = "";
    public string requiredRepairMaterial2Name = "";
    public string requiredRepairMaterial3Name = "";

    private float elevatorSpeedMultiplier = 1.2f;

    #region Slot_Machine_Or_ObjectType_Version
    /// <summary>
    /// Public so the Inspector can set a different price per object. These are only the defaults.
    /// </summary>
    public int costToRaceOrTrain = 100;
    public int TicketCraneButtonCost = 25;
    #endregion Slot_Machine_Or_ObjectType_Version 

    private float checkRangeDistance = 6.0f;
    public float maxVolume = 1.0f;

    #region Mine Elevator
    /// <summary>
    /// Moves the player one zone number down, the next cave level, after updating the deepest-level
    /// record of whichever cave range the current zone falls in. Example: in zone 1104, (1104 + 1)
    /// - 1100 = 5, so DeepestLevelReached_BeachCaves becomes 5 if it was lower. A zone outside
    /// every range still moves to currentZoneNumber + 1, but no record changes.
    /// </summary>
    public void MineLadder()
    {
        // The whole action, sound included, is skipped until the click delay counter has reached
        // its delay, so repeated presses are ignored.
        if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
        {
            inv.referenceAudioScript.PlaySFX("ClimbingDownLadder", new Vector3(0, 0, 0), 0.5f, 1.0f);

            // Each cave owns a block of 100 zone numbers. Subtracting the block start from the
            // zone being entered gives a level number starting at 1 (zone 400 leads to level 1).
            if (inv.currentZoneNumber >= 400 && inv.currentZoneNumber <= 499)
            {
                // The record only rises: going back down a level already visited leaves the stored
                // value alone.
                if (inv.DeepestLevelReached_SpiderCaves < (inv.currentZoneNumber + 1) - 400)
                {
                    inv.DeepestLevelReached_SpiderCaves = (inv.currentZoneNumber + 1) - 400;
                }
            }
            if (inv.currentZoneNumber >= 1100 && inv.currentZoneNumber <= 1199)
            {
                if (inv.DeepestLevelReached_BeachCaves < (inv.currentZoneNumber + 1) - 1100)
                {
                    inv.DeepestLevelReached_BeachCaves = (inv.currentZoneNumber + 1) - 1100;
                }
            }
            if (inv.currentZoneNumber >= 1200 && inv.currentZoneNumber <= 1299)
            {
                if (inv.DeepestLevelReached_SlimeArea < (inv.currentZoneNumber + 1) - 1200)
                {
                    inv.DeepestLevelReached_SlimeArea = (inv.currentZoneNumber + 1) - 1200;
                }
            }
            if (inv.currentZoneNumber >= 1300 && inv.currentZoneNumber <= 1399)
            {
                if (inv.DeepestLevelReached_LavaArea < (inv.currentZoneNumber + 1) - 1300)
                {
                    inv.DeepestLevelReached_LavaArea = (inv.currentZoneNumber + 1) - 1300;
                }
            }
            if (inv.currentZoneNumber >= 1400 && inv.currentZoneNumber <= 1499)
            {
                if (inv.DeepestLevelReached_FrozenCaves < (inv.currentZoneNumber + 1) - 1400)
                {
                    inv.DeepestLevelReached_FrozenCaves = (inv.currentZoneNumber + 1) - 1400;
                }
            }
            if (inv.currentZoneNumber >= 1500 && inv.currentZoneNumber <= 1599)
            {
                if (inv.DeepestLevelReached_ForestCaves < (inv.currentZoneNumber + 1) - 1500)
                {
                    inv.DeepestLevelReached_ForestCaves = (inv.currentZoneNumber + 1) - 1500;
                }
            }

            // The target zone is always the current zone plus one, so ladder placement relies on
            // cave levels being numbered one after another.
            StartCoroutine(inv.SetActiveZoneDelay(inv.currentZoneNumber + 1, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
            // Resetting the counter here makes MineLadder's guard above block the next click until
            // the delay has elapsed again.
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
    }

    /// <summary>
    /// Returns the player to the first zone of the current cave block from its levels 1 to 10.
    /// Example: zone 1305 matches 1301 to 1310 and warps to 1300. The ranges end at 410, 1110,
    /// 1210, 1310, 1410 and 1510, the same zones the boss doors lead to, so the ladder out of a
    /// boss zone also works.
    /// </summary>
    public void MineLadderToTop()
    {
        if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
        {
            // The climb sound plays and the counter resets even when the current zone matches no
            // range and no warp happens.
            inv.referenceAudioScript.PlaySFX("ClimbingUpLadder", new Vector3(0, 0, 0), 0.5f, 1.0f);

            if (inv.currentZoneNumber >= 401 && inv.currentZoneNumber <= 410)
            {
                StartCoroutine(inv.SetActiveZoneDelay(400, 1, 0.01f, false, "", true, true, false, 0, false, true, false));
            }
            if (inv.currentZoneNumber >= 1101 && inv.currentZoneNumber <= 1110)
            {
                StartCoroutine(inv.SetActiveZoneDelay(1100, 1, 0.01f, false, "", true, true, false, 0, false, true, false));
            }
            if (inv.currentZoneNumber >= 1201 && inv.currentZoneNumber <= 1210)
            {
                StartCoroutine(inv.SetActiveZoneDelay(1200, 1, 0.01f, false, "", true, true, false, 0, false, true, false));
            }
            if (inv.currentZoneNumber >= 1301 && inv.currentZoneNumber <= 1310)
            {
                StartCoroutine(inv.SetActiveZoneDelay(1300, 1, 0.01f, false, "", true, true, false, 0, false, true, false));
            }
            if (inv.currentZoneNumber >= 1401 && inv.currentZoneNumber <= 1410)
            {
                StartCoroutine(inv.SetActiveZoneDelay(1400, 1, 0.01f, false, "", true, true, false, 0, false, true, false));
            }
            if (inv.currentZoneNumber >= 1501 && inv.currentZoneNumber <= 1510)
            {
                StartCoroutine(inv.SetActiveZoneDelay(1500, 1, 0.01f, false, "", true, true, false, 0, false, true, false));
            }
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
    }

    /// <summary>
    /// Opens only when all three listed door flags are set. The open branch warps at once, without
    /// checking the click delay, while the locked branch is throttled by it.
    /// </summary>
    public void SpiderBossDoor()
    {
        if (inv.BananasGemstoneBossDoorRefUnlocked && inv.AppleGemstoneBossDoorRefUnlocked && inv.OrangeGemstoneBossDoorRefUnlocked)
        {
            inv.referenceAudioScript.PlaySFX("WarpingToBossZone", new Vector3(0, 0, 0), 0.5f, 1.0f);
            // 410 is the last level of the 400 to 499 cave block, the same block MineLadder tracks
            // in DeepestLevelReached_SpiderCaves.
            StartCoroutine(inv.SetActiveZoneDelay(410, 10, 0.01f, false, "", true, true, false, 0, false, true, false));
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
        else
        {
            if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
            {
                inv.referenceAudioScript.PlaySFX("Boss Locked Door", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215, false);
                // A negative value leaves the counter further below clickDelayCounterDelay than
                // the usual reset to 0, so the locked sound and popup cannot repeat as soon as a
                // normal action would.
                inv.clickDelayCounter = -25;
            }
        }
    }

    /// <summary>
    /// Same gate as SpiderBossDoor, with its own three flags, warping to 1110 in the 1100 block.
    /// </summary>
    public void SquidBossDoor()
    {
        if (inv.PearGemstoneBossDoorRefUnlocked && inv.StrawberryGemstoneBossDoorRefUnlocked && inv.PineappleGemstoneBossDoorRefUnlocked)
        {
            inv.referenceAudioScript.PlaySFX("WarpingToBossZone", new Vector3(0, 0, 0), 0.5f, 1.0f);
            StartCoroutine(inv.SetActiveZoneDelay(1110, 10, 0.01f, false, "", true, true, false, 0, false, true, false));
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
        else
        {
            if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
            {
                inv.referenceAudioScript.PlaySFX("Boss Locked Door", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215, false);
                inv.clickDelayCounter = -25;
            }
        }

        // This reset runs after both branches, so it happens on every click, including when the
        // door stays locked.
        inv.completed_Cutscene_SpawnSquidBoss = false; // Only Used Until Boss Is Defeated
    }

    /// <summary>
    /// Same pattern with the Lemon, Cherry and Blackberry flags, warping to 1210.
    /// </summary>
    public void SlimeBossDoor()
    {
        if (inv.LemonGemstoneBossDoorRefUnlocked && inv.CherryGemstoneBossDoorRefUnlocked && inv.BlackberryGemstoneBossDoorRefUnlocked)
        {
            inv.referenceAudioScript.PlaySFX("WarpingToBossZone", new Vector3(0, 0, 0), 0.5f, 1.0f);
            StartCoroutine(inv.SetActiveZoneDelay(1210, 10, 0.01f, false, "", true, true, false, 0, false, true, false));
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
        else
        {
            if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
            {
                inv.referenceAudioScript.PlaySFX("Boss Locked Door", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215, false);
                inv.clickDelayCounter = -25;
            }
        }

        inv.completed_Cutscene_SpawnSlimeBoss = false; // Only Used Until Boss Is Defeated
    }

    /// <summary>
    /// Same pattern with the Grape, Peach and Blueberry flags, warping to 1310.
    /// </summary>
    public void LavaCrabBossDoor()
    {
        if (inv.GrapeGemstoneBossDoorRefUnlocked && inv.PeachGemstoneBossDoorRefUnlocked && inv.BlueberryGemstoneBossDoorRefUnlocked)
        {
            inv.referenceAudioScript.PlaySFX("WarpingToBossZone", new Vector3(0, 0, 0), 0.5f, 1.0f);
            StartCoroutine(inv.SetActiveZoneDelay(1310, 10, 0.01f, false, "", true, true, false, 0, false, true, false));
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
        else
        {
            if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
            {
                inv.referenceAudioScript.PlaySFX("Boss Locked Door", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215, false);
                inv.clickDelayCounter = -25;
            }
        }

        inv.completed_Cutscene_SpawnLavaCrabBoss = false; // Only Used Until Boss Is Defeated
    }

    /// <summary>
    /// Unlike the other boss doors, this one checks only two flags before warping to 1410.
    /// </summary>
    public void OgreBossDoor()
    {
        if (inv.FigGemstoneBossDoorRefUnlocked && inv.GoldenStrawGemstoneBossDoorRefUnlocked)
        {
            inv.referenceAudioScript.PlaySFX("WarpingToBossZone", new Vector3(0, 0, 0), 0.5f, 1.0f);
            StartCoroutine(inv.SetActiveZoneDelay(1410, 10, 0.01f, false, "", true, true, false, 0, false, true, false));
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
        else
        {
            if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
            {
                inv.referenceAudioScript.PlaySFX("Boss Locked Door", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215, false);
                inv.clickDelayCounter = -25;
            }
        }

        inv.completed_Cutscene_SpawnOgreBoss = false; // Only Used Until Boss Is Defeated
    }

    /// <summary>
    /// The guard uses a strict greater-than, so a counter exactly equal to the delay does not yet
    /// allow entry, unlike the &gt;= used by the ladders.
    /// </summary>
    public void BonusRoom()
    {
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {
            inv.referenceAudioScript.PlaySFX("Bonus Room", new Vector3(0, 0, 0), 0.5f, 1.0f);
            // The parent object, the zone number and the player position are saved before leaving,
            // because BonusRoomExit uses the saved door and zone to come back.
            inv.refToLastBonusDoorUsed = transform.parent.gameObject;
            inv.BonusRoomEntryZoneNumber = inv.currentZoneNumber;
            inv.BonusRoomEntryPlayerPosition = inv.playerReference.transform.position;
            // Every bonus door leads to the same zone, 399, so only the values saved above record
            // which door was used.
            StartCoroutine(inv.SetActiveZoneDelay(399, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
    }

    /// <summary>
    /// Has no click-delay guard. It warps back to the zone saved by BonusRoom and destroys the door
    /// that was used, so a bonus door can be entered only once.
    /// </summary>
    public void BonusRoomExit()
    {
        inv.referenceAudioScript.PlaySFX("WarpingToBonusMiniGameRoom", new Vector3(0, 0, 0), 0.5f, 1.0f);
        StartCoroutine(inv.SetActiveZoneDelay(inv.BonusRoomEntryZoneNumber, 1, 0.01f, false, "", true, true, false, 0, false, true, false));
        // Destroy is called in the same frame as the warp coroutine starts, using the reference
        // stored on entry.
        Destroy(inv.refToLastBonusDoorUsed);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }


    #region Environment
    /// <summary>
    /// Refills the held watering can only when the hotbar item name contains "Watering Can", the
    /// click delay has passed, the can is below its maximum, and no refill animation is already
    /// playing.
    /// </summary>
    public void Well()
    {
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay && inv.hotbarItemName.Contains("Watering Can"))
        {
            // The held item is found as the child of the inventory slots container at the hotbar
            // index, and its ItemData sits somewhere under that slot.
            GameObject selectedItem = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
            // durabilityAmt2 is the value the dog bowl code treats as the can's contents, so a
            // full can (equal to durabilityAmtMax2) is not refilled.
            if (selectedItem.transform.GetComponentInChildren<ItemData>().durabilityAmt2 < selectedItem.transform.GetComponentInChildren<ItemData>().durabilityAmtMax2
                && !inv.playerAnimationReference.doActionWateringCanRefillAnimation)
            {
                inv.RefillWateringCan(transform.position);
                inv.clickDelayCounter = 0; // Reset the counter
                inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
            }
        }
    }
    #endregion Environment
    
    #endregion Mine Elevator

    /// <summary>
    /// Hands the chest over to its parent's TreasureChestLogic by setting its state to 100, then
    /// gives feedback and destroys this clickable object. Nothing guards this against a fast repeat
    /// click because the object is gone after the first one.
    /// </summary>
    public void FishingTreasureChest()
    {
        transform.GetComponentInParent<TreasureChestLogic>().state = 100;
        RumbleManager.inst.DoLightRumble(0.1f, false);
        inv.addPopUpToList("Treasure Chest", 1, true, "Opening Treasure Chest.", true, 215, false);
        inv.clickDelayCounter = 0; // Reset the counter
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        inv.playerAnimationReference.doActionBuyingItemAnimation = true;
        inv.playerAnimationReference.doActionBuyingItemCounter = 0;
        // Destroying the object last lets the lines above still reach the parent and this
        // component.
        Destroy(transform.gameObject);
    }

    #region DogBowl
    /// <summary>
    /// Child 1 of the parent is the filled-bowl visual: the bowl accepts food only while it is
    /// hidden, and activating it below blocks further feeding. The held item (tItemData) must exist
    /// and be marked isFood.
    /// </summary>
    public void TryToFillDogBowl_Food()
    {
        if (transform.parent.GetChild(1).gameObject.activeSelf == false && tItemData != null && tItemData.isFood)
        {
            bool consumeItem = true;
            bool decreaseStackAmt = true;

            // With the recycle card bonus active, the item is not consumed, but the bowl is still
            // filled and the day is still counted as fed.
            if (inv.CardBonus_RecycleNextFoodEaten >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Recycle Next Food Eaten.", true, 215, false);
                inv.AddToCardQuestValue("Recycle Next Food Eaten", 1, 0);
                consumeItem = false;
            }

            if (consumeItem == true)
            {
                if (decreaseStackAmt)
                {
                    // The count label is cleared once one item or fewer is left, so a single item
                    // shows no number. Example: a stack of 2 drops to 1 and the text becomes
                    // empty, and a stack of 1 drops to 0 and the item is destroyed below.
                    tItemData.stackAmt -= 1;
                    tItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                    if (tItemData.stackAmt <= 1)
                    {
                        tItemData.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }
                }

                if (tItemData.stackAmt <= 0)
                {
                    // Once the last unit is used, the held item object is removed and inv is told
                    // that no item is picked up, so no reference to the destroyed item is left
                    // behind.
                    Destroy(tItemData.gameObject);
                    inv.SetAsNotItemIsPickedUp(null);
                }
            }

            transform.parent.GetChild(1).gameObject.SetActive(true);
            inv.FedYourDogToday = true;
            inv.addPopUpToList("Munger", 1, true, "Added Food to Munger's Bowl.", true, 215, false);
            inv.referenceAudioScript.PlaySFX("Dog", new Vector3(0, 0, 0), 0.5f, 1.0f);
            // The achievement is only attempted while the Steam stats object is active, so the
            // bowl still works when that object is disabled.
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
            {
                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[85]);
            }
            inv.clickDelayCounter = 0; // Reset the counter
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
            inv.playerAnimationReference.doActionPlacingFixtureAnimation = true;
            inv.playerAnimationReference.doActionPlacingFixtureAnimationCounter = 0;
        }
    }
    /// <summary>
    /// Fills the bowl from the held watering can. The player must not be carrying a picked-up item,
    /// and child 1 of the parent (the water visual) must still be hidden.
    /// </summary>
    public void TryToFillDogBowl_Water()
    {
        if (transform.parent.GetChild(1).gameObject.activeSelf == false && inv.itemIsPickedUp == false && inv.hotbarItemName.Contains("Watering Can"))
        {
            GameObject selectedItem = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject;
            if (selectedItem.transform.GetComponentInChildren<ItemData>().durabilityAmt2 > 0) // Check if empty...
            {
                Instantiate(inv.wateringCanEffectPrefab, this.transform.position, Quaternion.identity);
                inv.RotateTowardsObjectV3(this.transform.position);
                inv.IncreasePlayerSkill(3);
                inv.referenceAudioScript.PlaySFX("Watering Can", new Vector3(0, 0, 0), 0.5f, 1.0f);

                // With the conserve card bonus, Random.Range(0, 3) returns 0, 1 or 2, so one click
                // in three keeps the water. Otherwise one unit is taken and the durability image
                // is updated.
                if (inv.CardBonus_WateringCanConserveWater >= 1 && Random.Range(0, 3) == 0)
                {
                    inv.addPopUpToList("Watering Can", 1, true, "Watering Can Conserve Water.", true, 215, false);
                }
                else
                {
                    selectedItem.transform.GetComponentInChildren<ItemData>().durabilityAmt2 -= 1;
                    selectedItem.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
                }

                // The bowl is marked filled and the day counted as watered whether or not water
                // was actually deducted.
                transform.parent.GetChild(1).gameObject.SetActive(true);
                inv.WateredYourDogToday = true;
                inv.addPopUpToList("Munger", 1, true, "Added Water to Munger's Bowl.", true, 215, false);
                inv.clickDelayCounter = 0; // Reset the counter
                inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                inv.playerAnimationReference.doActionWateringCanAnimation = true;
                inv.playerAnimationReference.doActionWateringCanAnimationCounter = 0;
            }
            else
            {
                // An empty can only plays a sound: the click delay is not reset and the bowl stays
                // empty.
                inv.referenceAudioScript.PlaySFX("Watering Can Is Empty", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
        }
    }
    #endregion DogBowl

    /// <summary>
    /// A rummage is allowed only while rummagedMailboxToday is false, and the flag is set before
    /// any roll, so a result can come only once until the flag is cleared. The click counter and
    /// held buttons are reset at the end even when the mailbox was already searched.
    /// </summary>
    public void CheckNPCMailboxInteraction()
    {
        if (rummagedMailboxToday == false)
        {
            RumbleManager.inst.DoLightRumble(0.2f, false);
            SetRummageTodayToTrue();

            // Define Rummage Chances Here...
            if (inv.currentZoneNumber == 15 && Random.Range(0, 100 + 1) <= 5)
            {
                // In zone 15 a crab is spawned just in front of the mailbox. This branch plays no
                // sound and does not shake the mailbox.
                inv.SpawnEnemyAtPosition("Crab", transform.position + new Vector3(0, 1.084f, -1.1f));
            }
            else if (inv.BirthdayBuff_BetterMailRummaging && Random.Range(0, 100 + 1) <= 3)
            {
                inv.addPopUpToList("Birthday", 1, true, "Better Mail Rummaging.", true, 215, false);
                inv.AddItemToInventoryRummagingMailbox(1);
                inv.StartCoroutine(inv.ShakeMailboxCoroutine(gameObject.transform.parent.gameObject, 0.1f));
                inv.referenceAudioScript.PlaySFX("Rummage Mailbox", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else if (Random.Range(0, 100 + 1) <= 10)
            {
                inv.AddItemToInventoryRummagingMailbox(0);
                inv.StartCoroutine(inv.ShakeMailboxCoroutine(gameObject.transform.parent.gameObject, 0.1f));
                inv.referenceAudioScript.PlaySFX("Rummage Mailbox", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 2", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else if (Random.Range(0, 100 + 1) <= 2)
            {
                inv.AddItemToInventoryRummagingMailbox(1);
                inv.StartCoroutine(inv.ShakeMailboxCoroutine(gameObject.transform.parent.gameObject, 0.1f));
                inv.referenceAudioScript.PlaySFX("Rummage Mailbox", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else if (Random.Range(0, 100 + 1) <= 2)
            {
                // Check If NPC Is Close...
                bool NPCIsClose = false;
                // Any NPC child within 15 units turns the bomb outcome into a tier-1 item. The
                // loop stops at the first NPC found.
                for (int i = 0; i < inv.npcsInSceneReference.transform.childCount; i++)
                {
                    if (Vector3.Distance(inv.npcsInSceneReference.transform.GetChild(i).position, this.transform.position) <= 15.0f)
                    {
                        NPCIsClose = true;
                        break;
                    }
                }
                if (NPCIsClose)
                {
                    inv.AddItemToInventoryRummagingMailbox(1);
                }
                else
                {
                    // With no NPC nearby, 51 of 101 values drop a randomly named mailbox bomb, and
                    // the rest drop a plain "Bomb".
                    if (Random.Range(0, 100 + 1) <= 50)
                    {
                        inv.BombFallsOutOfMailbox(this.gameObject, inv.ReturnRandomMailboxBombName());
                    }
                    else
                    {
                        inv.BombFallsOutOfMailbox(this.gameObject, "Bomb");
                    }
                }
                // The bomb-or-item branch shakes the mailbox harder (0.15 instead of 0.1) and
                // plays no bonus sound.
                inv.StartCoroutine(inv.ShakeMailboxCoroutine(gameObject.transform.parent.gameObject, 0.15f));
                inv.referenceAudioScript.PlaySFX("Rummage Mailbox", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else if (Random.Range(0, 1000 + 1) <= 10)
            {
                inv.AddItemToInventoryRummagingMailbox(2);
                inv.StartCoroutine(inv.ShakeMailboxCoroutine(gameObject.transform.parent.gameObject, 0.1f));
                inv.referenceAudioScript.PlaySFX("Rummage Mailbox", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else if (Random.Range(0, 100 + 1) <= 1 && inv.petsReference.transform.childCount > 0)
            {
                CreatureStats cs;
                cs = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                inv.AddItemToInventoryRummagingMailbox(3);
                inv.StartCoroutine(inv.ShakeMailboxCoroutine(gameObject.transform.parent.gameObject, 0.1f));
                inv.referenceAudioScript.PlaySFX("Rummage Mailbox", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else
            {
                //---Nothing Was Found Case Here...
                string[] funnyPopupStrings = {
                    "Nothing to be found!",          //1
                    "You found... fresh air!",
                    "Snail mail? More like fail mail.",
                    "Look, it's an invisible letter!",
                    "Stanley must be on vacation.",
                    "The emptiness is deafening.",  //6
                    "You've got... nothing!",
                    "Not even a spider in here.",
                    "Even the ghosts moved out.",
                    "Nada, zip, zilch!",
                    "Bingo! Oh wait, it's empty.",  //11
                    "No news is good news?",
                    "Guess the check's not in the mail.",
                    "Someone's been ghosting you.",
                    "All out of love letters.",
                    "Seems like you've been unsubscribed.", //16
                    "As barren as a desert.",    //17
                    "Maybe tomorrow?",
                    "Echoooo!",
                    "It's like a black hole of emptiness.", //20
                    "It's not me, it's you.",   //21
                    "Lonelier than a single sock.", //22
                    "Return to sender: Nothing.",   //23
                    "Address unknown.",         //24
                    "Mailbox.exe has stopped working.", //25
                    "Even your spam folder is more exciting.", //26
                    "As vacant as a zombie's stare.",  //27
                    "I got 99 problems, but mail ain't one.", //28
                    "404: Mail not found.",   //29
                    "As empty as a hermit's address book.", //30
                    "Congratulations, you've won... nothing!", //31
                    "Mailbox is practicing minimalism.",   //32
                    "Looks like you've been ghost-mailed.",    //33
                    "Unbelieva-bill! No bills.",   //34
                    "Like a doughnut hole, but less tasty.", //35
                    "Who needs mail when you've got fail?",//36
                    "I swear there was something here...", //37
                    "Where'd it all go?",   //38
                    "Better luck next click.",//39
                    "As empty as a scooped-out pumpkin.", //40
                    "Mailbox is on a diet.",
                    "It's an empty kind of full.",
                    "You've achieved Inbox Zero!",
                    "It's lonely in here.",
                    "No letters, no love.",
                    "Mail's out for lunch.",
                    "The mailbox is as empty as a drum.",
                    "Not even a goodbye note.",
                    "It's like a void in here.",
                    "Invisible ink, perhaps?",
                    "A clean slate!",
                    "Zip, zero, nada!",
                    "The mailbox is social distancing.",
                    "Cleaner than a whistle.",
                    "Mailbox needs some TLC.",
                    "It's not you, it's your mailbox.",
                    "A classic case of now-you-see-it, now-you-don't.",
                    "Your fan mail hasn't arrived yet.",
                    "The check's definitely not in the mail.",
                    "Guess the snail got lost.",
                    "Zero mail, but 100% disappointment.",
                    "Empty as an echo chamber.",
                    "Mailbox's as empty as a treasure chest in a pirate movie.",
                    "As empty as a philosopher's purse.",
                    "Vacancy available!",
                    "Even tumbleweeds are avoiding this place.",
                    "Even the spam ran away.",
                    "Blink and you'll miss it. Oh, wait, it's gone.",
                    "Invisible friends don't send mail.",
                    "The emptiness is pure art.",
                    "Pure emptiness, served cold.",
                    "At least it's not full of bills.",
                    "Must be a postal holiday.",
                    "It's not empty, it's 'minimalist'.",
                    "The silence is deafening.",
                    "Like a desert, but less sandy.",
                    "Unbelievable! No junk mail!",
                    "Looks like you're fresh out of luck.",
                    "Say hello to my empty friend.",
                    "The mailbox is playing hide and seek!"
                };
                // Random.Range with an int maximum of the array length picks any index from 0 to
                // Length - 1, so adding or removing lines needs no other change.
                int randomIndex = Random.Range(0, funnyPopupStrings.Length);
                string selectedPopupString = funnyPopupStrings[randomIndex];
                inv.CreateNewPopup("Your Mailbox", 1, true, selectedPopupString, true, 215, false);
                inv.StartCoroutine(inv.ShakeMailboxCoroutine(gameObject.transform.parent.gameObject, 0.1f));
                inv.referenceAudioScript.PlaySFX("Rummage Mailbox", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
        }

        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }
}
