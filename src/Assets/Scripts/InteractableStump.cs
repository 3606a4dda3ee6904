/*
 * Models a choppable fixture (a tree, fruit tree, bush, berry bush, or a log or stump) that sits
 * as a child under a parent object and shares the game-wide inventory object fetched in Awake.
 * Daily ageing through AgeUpPlantByOneDay picks a growth-stage sprite and hp, reshapes the 2D
 * collider to that sprite and swaps in the seasonal sprite of the same name. Hits go through
 * clickedOn, which lowers hp and asks CheckIfDestroyed whether to start a collapse or run
 * OnTreeDestruction. Destruction drops logs, fruit and card-bonus items, may damage nearby actors,
 * and finally destroys the parent, whose teardown runs OnDestroy here to free grid cells.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using BeautifulTransitions;
using Pathfinding;
using Torvatra.WelroRex;

using UnityEngine.Rendering;
using System;

/// <summary>
/// The component sits on a child of the fixture: the parent carries the TransitionScale components
/// used by ScaleOnHit and may hold bonus-item and secret-item children, and OnTreeDestruction
/// destroys that parent rather than only this object.
/// </summary>
public class InteractableStump : MonoBehaviour
{
    /// <summary>
    /// Days a tapped tree needs between syrup drops; AgeUpPlantByOneDay resets tappedAge to zero
    /// each time it is reached, so with 5 a drop falls on every fifth day of tapping.
    /// </summary>
    private int tappedMaturityAge = 5;

    /// <summary>
    /// Overwritten by LoadingSetSpriteBasedOnAge from the growth stage or the LogType, so the
    /// inspector value survives only where no branch assigns it, as with a Giant log.
    /// </summary>
    public int hp = 2;
    private float spawnItemRadius = 0.2f;
    [Header("Sprites")]
    public Sprite[] sprites = new Sprite[12];

    /// <summary>
    /// Radius, in world units, within which checkIfInLoggingRange reports the player as close
    /// enough.
    /// </summary>
    private float checkRangeDistance = 6f;
    /// <summary>
    /// Number of ground-grid cells this fixture blocks; Start raises it to 2 for Large logs, and
    /// OnDestroy frees one cell or two accordingly.
    /// </summary>
    public int widthOfTilesOccupied = 1;
    /// <summary>
    /// Item name handed out on harvest and dropped on destruction; for Cocoa trees
    /// LoadingSetSpriteBasedOnAge replaces it with Cocoa Beans.
    /// </summary>
    public string fruitType = "";

    /// <summary>
    /// Season index, matching inv.currentSeason, whose sprite list the current sprite came from;
    /// restructurePolygonCollider sets it to -1 so the next seasonal check treats the sprite as
    /// unmatched.
    /// </summary>
    public int spriteSetToSeason;

    [Header("Save/Load Information")]
    public bool isTapped;
    public int tappedAge;
    /// <summary>
    /// Days per growth stage; Awake overwrites it with 2 or 3 for trees and bushes, so a saved
    /// value only sticks for other fixtures.
    /// </summary>
    public int growthRate = 1;
    public int ageOfMaturityInDays = 8;
    /// <summary>
    /// Age that LoadingSetSpriteBasedOnAge turns into a stage: stage n is reached at growthRate * n
    /// days, capped by numberOfSprites.
    /// </summary>
    public int totalAgeInDays;
    /// <summary>
    /// Fruit or berries waiting to be picked; UpdateRipening re-rolls it rather than adding to it,
    /// and GatherFruit and the destruction drops clear it.
    /// </summary>
    public int numberOfFruitRipe;
    public int treeGrowthStage;
    private bool hasSpawnedBonus;
    public int numberOfBonusesAdded;
    /// <summary>
    /// Index of the growth stage last chosen, from 0 upward; CheckIfDestroyed and OnTreeDestruction
    /// use it to size the fall, the sound, the drops and the area damage.
    /// </summary>
    public int spriteCount;
    private bool computeBonusLateUpdate;
    public bool isTree;

    /// <summary>
    /// Bounce height passed to the log drops made by spawn and to the secret-item drops in
    /// OnTreeDestruction.
    /// </summary>
    float customBounceHeight = 0.75f;
    public bool isInteractable = true;
    public TreeTypes TreeType = TreeTypes.Spruce;
    public LogTypes LogType = LogTypes.Small;
    /// <summary>
    /// Scale factors on the stage hp of plants and on the hp of logs; the product is truncated by
    /// the int cast, so with 1 a fully grown fruit tree gets exactly 28.
    /// </summary>
    float hpMult = 1f;
    float hpMultStump = 1f;

    /// <summary>
    /// Re-fetched on every UpdateSpriteWind call and null when the object has no SpriteWind
    /// component.
    /// </summary>
    private Torvatra.WelroRex.SpriteWind SpriteWindRef;

    [Header("References")]
    public GameObject DamageText;

    public UnityEngine.Object Stone;
    /// <summary>
    /// Shared game state reached through GameLoopHelper; nearly every method reads seasons, sprite
    /// lists, card bonuses, spawners or audio from it, so Awake has to have run first.
    /// </summary>
    private Inventory inv;
    private SpriteRenderer spriteRenderer;
    /// <summary>
    /// Found on this object or a parent; it plays the wiggle and collapse animations and exposes
    /// the collapse state and direction that CheckIfDestroyed and OnTreeDestruction read.
    /// </summary>
    private Wiggle wiggleRef;
    private PolygonCollider2D polygonCollider2DRef;
    private bool shaking;
    private Vector3 savedPosition;
    private playerStats playerStats;
    /// <summary>
    /// Object tagged FollowingPets whose children are the pets; each child must carry a
    /// CreatureStats component for OnTreeDestruction to notify it.
    /// </summary>
    public GameObject petsReference;

    /// <summary>
    /// Awake uses this to pick how many growth sprites a tree has; Cocoa and Maple also get special
    /// handling when the sprite is set, and the value is passed on to the collapse animation.
    /// </summary>
    public enum TreeTypes
    {
        Ash,
        Aspen,
        Birch,
        Buckthorn,
        Cedar,
        Dogwood,
        Elm,
        Fir,
        Hemlock,
        Holly,
        Larch,
        Maple,
        Oak,
        Palm,
        Pine,
        Poplar,
        Redwood,
        Sequoia,
        Spruce,
        Walnut,
        Willow,
        Yew,
        Apple,
        Lemon,
        Pineapple,
        Kiwi,
        DragonFruit,
        Cherry,
        Plum,
        Pear,
        Avocado,
        Lime,
        Apricot,
        Cocoa,
        Orange,
        BloodOrange,
        MandarinOrange,
        Banana,
        Acai,
        CrabApple,
        Coconut,
        Date,
        Durian,
        Fig,
        Goji,
        Grapefruit,
        Guava,
        Lychee,
        Mango,
        Papaya,
        Peach,
        Starfruit,
        Tamarind,
        GrannySmithApple,
        GoldenDeliciousApple,
        FujiApple,
        Chokecherry,
        Mulberry,
        SaskatoonBerry,
        Pomegranite,
        Starapple,
        Sugarapple,
        Jackfruit,
        Cherimoya,
        BuddhasHand,
        nullnull,
        Rambutan,
        Persimmon,
        Nectarine,
        GreenOlive,
        BlackOlive,
        GreenGrape,
        PurpleGrape,
        RedGrape
    }

    /// <summary>
    /// Sets a log's hp; Large also widens the blocked footprint to two cells, and Giant triggers
    /// the large burst of drops in OnTreeDestruction.
    /// </summary>
    public enum LogTypes
    {
        VerySmall,
        Small,
        Medium,
        Large,
        Giant
    }

    public bool isBush;
    public bool isFruitTree;
    public bool isBerryBush;
    /// <summary>
    /// Count of growth-stage sprites set in Awake; it caps which stage LoadingSetSpriteBasedOnAge
    /// may pick and sets the ripening age at growthRate * (numberOfSprites - 1). It stays 0 for
    /// logs.
    /// </summary>
    private int numberOfSprites;

    /// <summary>
    /// Chosen per object in the inspector; Awake reads it when sizing a berry bush's sprite count.
    /// </summary>
    public enum BushTypes
    {
        Regular,
        Beach,
        Blueberry,
        Raspberry,
        Blackberry,
        Blackcurrant,
        Redcurrant,
        Elderberry,
        HaskapBerry,
        Cranberry,
        Cloudberry,
        Gooseberry,
        Huckleberry,
        Buffaloberry,
        Salmonberry,
        Passionfruit,
        SeaBuckthorn
    };

    public BushTypes BushType = BushTypes.Regular;

    private int count;
    private bool mouseIsDown;

    /// <summary>
    /// Takes this object out of the shared InputUtility.interactableStumps list so a disabled
    /// fixture is no longer held there.
    /// </summary>
    private void OnDisable()
    {
        InputUtility.interactableStumps.Remove(this);
    }

    /// <summary>
    /// Swaps the current sprite for the sprite with the same name in the inventory's list for the
    /// current season, so every seasonal list must name its sprites exactly like the stage sprites.
    /// When no name matches, spriteSetToSeason is left unchanged and the swap is tried again on the
    /// next call. Snowy sprites are applied only while inv.ReturnTrueIfIndoors() is false;
    /// otherwise the current sprite stays.
    /// </summary>
    public void CheckToSetSeasonOfSprite()
    {
        // Nothing happens until the inventory reference has been set in Awake.
        if (inv != null)
        {
            if (isFruitTree || isBerryBush)
            {
                // Seasons 0 to 2 share one fruit sprite list, so a swap is needed only when coming
                // out of the snowy set (3) or after a reset (-1); for example, after a swap in
                // season 1, moving to season 2 leaves the sprite alone.
                if (inv.currentSeason <= 2)
                {
                    if (spriteSetToSeason >= 3 || spriteSetToSeason <= -1)
                    {
                        // Matching is by sprite name, so spriteRenderer must already hold a
                        // sprite.
                        string nameOfCurrentSprite = spriteRenderer.sprite.name;
                        Sprite sprite34 = null;

                        foreach (Sprite item in inv.FruitTreesSprites)
                        {
                            if (item.name == nameOfCurrentSprite)
                            {
                                sprite34 = item;
                                break;
                            }
                        }

                        if (sprite34 != null)
                        {
                            spriteRenderer.sprite = sprite34;
                            spriteSetToSeason = inv.currentSeason;
                        }
                    }
                }
                // Winter moves fruit trees and berry bushes to the snowy list unless
                // inv.ReturnTrueIfIndoors() returns true, in which case the recorded season stays
                // behind and the swap is retried on later calls.
                if (inv.currentSeason == 3 && spriteSetToSeason != 3)
                {
                    if (!inv.ReturnTrueIfIndoors())
                    {
                        string nameOfCurrentSprite = spriteRenderer.sprite.name;
                        Sprite sprite34 = null;

                        foreach (Sprite item in inv.Snowy_FruitTreesSprites)
                        {
                            if (item.name == nameOfCurrentSprite)
                            {
                                sprite34 = item;
                                break;
                            }
                        }

                        if (sprite34 != null)
                        {
                            spriteRenderer.sprite = sprite34;
                            spriteSetToSeason = inv.currentSeason;
                        }
                    }
                }
            }
            else
            {

                // Ordinary trees, bushes and logs use one list for seasons 0 and 1, a separate
                // autumn list for 2 and the snowy list for 3; each block runs only when the
                // recorded season differs from the current one.
                if (inv.currentSeason == 0 && spriteSetToSeason != 0)
                {
                    string nameOfCurrentSprite = spriteRenderer.sprite.name;
                    Sprite sprite34 = null;

                    foreach (Sprite item in inv.EnvironmentalSprites)
                    {
                        if (item.name == nameOfCurrentSprite)
                        {
                            sprite34 = item;
                            break;
                        }
                    }

                    if (sprite34 != null)
                    {
                        spriteRenderer.sprite = sprite34;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
                if (inv.currentSeason == 1 && spriteSetToSeason != 1)
                {
                    string nameOfCurrentSprite = spriteRenderer.sprite.name;
                    Sprite sprite34 = null;

                    foreach (Sprite item in inv.EnvironmentalSprites)
                    {
                        if (item.name == nameOfCurrentSprite)
                        {
                            sprite34 = item;
                            break;
                        }
                    }

                    if (sprite34 != null)
                    {
                        spriteRenderer.sprite = sprite34;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
                if (inv.currentSeason == 2 && spriteSetToSeason != 2)
                {
                    string nameOfCurrentSprite = spriteRenderer.sprite.name;
                    Sprite sprite34 = null;

                    foreach (Sprite item in inv.Autumn_EnvironmentalSprites)
                    {
                        if (item.name == nameOfCurrentSprite)
                        {
                            sprite34 = item;
                            break;
                        }
                    }

                    if (sprite34 != null)
                    {
                        spriteRenderer.sprite = sprite34;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
                // As with fruit trees, the winter swap is skipped while ReturnTrueIfIndoors
                // returns true.
                if (inv.currentSeason == 3 && spriteSetToSeason != 3)
                {
                    if (!inv.ReturnTrueIfIndoors())
                    {
                        string nameOfCurrentSprite = spriteRenderer.sprite.name;
                        Sprite sprite34 = null;

                        foreach (Sprite item in inv.Snowy_EnvironmentalSprites)
                        {
                            if (item.name == nameOfCurrentSprite)
                            {
                                sprite34 = item;
                                break;
                            }
                        }

                        if (sprite34 != null)
                        {
                            spriteRenderer.sprite = sprite34;
                            spriteSetToSeason = inv.currentSeason;
                        }
                    }
                }
            }



        }
    }

    /// <summary>
    /// Caches components and the inventory, sets the stage timing for the plant type, then shows
    /// the sprite for the loaded age. The order matters: LoadingSetSpriteBasedOnAge reads
    /// growthRate, numberOfSprites, spriteRenderer and inv, so all of them must be set before it
    /// runs.
    /// </summary>
    private void Awake()
    {
        GetComponent<Renderer>().shadowCastingMode = ShadowCastingMode.On;
        computeBonusLateUpdate = false;
        spriteRenderer = GetComponent<SpriteRenderer>();

        // Everything below, including the seasonal check reached through
        // LoadingSetSpriteBasedOnAge, dereferences inv, so GameLoopHelper.inst must already exist
        // when this object wakes.
        inv = GameLoopHelper.inst.GetInventory();
        playerStats = inv.playerReference.GetComponent<playerStats>();

        // Looked up once here, and again in OnTreeDestruction if the cached object has gone.
        petsReference = GameObject.FindWithTag("FollowingPets");

        wiggleRef = transform.GetComponentInParent<Wiggle>();

        polygonCollider2DRef = GetComponent<PolygonCollider2D>();

        // For example, a Spruce that is not a fruit tree gets growthRate 2 and 4 sprites, so it
        // reaches its last stage, 3, at 6 days; a Redwood gets 8 sprites and reaches stage 7 at 14
        // days.
        if (isTree && !isFruitTree)
        {
            growthRate = 2;
            if (TreeType.Equals(TreeTypes.Aspen)
                || TreeType.Equals(TreeTypes.Birch)
                || TreeType.Equals(TreeTypes.Cedar)
                || TreeType.Equals(TreeTypes.Elm)
                || TreeType.Equals(TreeTypes.Fir)
                || TreeType.Equals(TreeTypes.Hemlock)
                || TreeType.Equals(TreeTypes.Holly)
                || TreeType.Equals(TreeTypes.Larch)
                || TreeType.Equals(TreeTypes.Poplar)
                || TreeType.Equals(TreeTypes.Spruce)
                || TreeType.Equals(TreeTypes.Walnut)) { numberOfSprites = 4; }
            else if (TreeType.Equals(TreeTypes.Willow)) { numberOfSprites = 5; }
            else if (TreeType.Equals(TreeTypes.Redwood) || TreeType.Equals(TreeTypes.Sequoia)) { numberOfSprites = 8; }
            else { numberOfSprites = 5; }
        }
        else if (isTree && isFruitTree)
        {
            // Fruit trees grow one stage per 3 days; an Apple gets 7 sprites and reaches its
            // fruiting stage 6 at 18 days, a grape gets 9 sprites and reaches stage 8 at 24 days.
            growthRate = 3;
            if (TreeType.Equals(TreeTypes.Pineapple)) { numberOfSprites = 6; }
            else if (TreeType.Equals(TreeTypes.GreenGrape)
                || TreeType.Equals(TreeTypes.RedGrape)
                || TreeType.Equals(TreeTypes.PurpleGrape)) { numberOfSprites = 9; }
            else { numberOfSprites = 7; }
        }
        // This is a separate if, not an else-if, so bush settings replace tree settings on an
        // object flagged as both.
        if (isBush && !isBerryBush)
        {
            growthRate = 2;
            numberOfSprites = 5;
        }
        else if (isBush && isBerryBush)
        {
            growthRate = 3;
            if (BushType.Equals(BushTypes.Blueberry))
            {
                numberOfSprites = 6;
            }
            else { numberOfSprites = 6; }
        }


        LoadingSetSpriteBasedOnAge();

        UpdateSpriteWind();
    }

    /// <summary>
    /// Runs after Awake, widening a Large log's footprint to two grid cells so OnDestroy later
    /// frees both.
    /// </summary>
    void Start()
    {
        if (LogType.Equals(LogTypes.Large))
        {
            widthOfTilesOccupied = 2;
        }
    }

    /// <summary>
    /// Sets an age directly, then refreshes the sprite and rolls fruit, so a plant given a mature
    /// age starts with fruit already ripe.
    /// </summary>
    public void ManuallySetAgeOfNewTree(int tempAgeInDays)
    {
        totalAgeInDays = tempAgeInDays;
        LoadingSetSpriteBasedOnAge();
        UpdateRipening();
    }

    /// <summary>
    /// Advances one day for trees and bushes; logs are not aged. Ripening is rolled before the
    /// sprite refresh, and a tapped tree drops Maple Syrup at its position every tappedMaturityAge
    /// days, with tappedAge restarting from 0.
    /// </summary>
    public void AgeUpPlantByOneDay()
    {
        if (isTree || isBush)
        {
            totalAgeInDays++;
            UpdateRipening();

            if (isTapped)
            {
                tappedAge++;
                if (tappedAge >= tappedMaturityAge)
                {
                    tappedAge = 0;
                    inv.DropItemOnGroundAtPosition("Maple Syrup", transform.position + new Vector3(0, 0, -0.1f));
                }//ready to produce syrup, recalc again

            }

            LoadingSetSpriteBasedOnAge();

        }
    }


    /// <summary>
    /// Rolls how much fruit is ripe once the age reaches growthRate * (numberOfSprites - 1), the
    /// age at which the last stage sprite is chosen; for an Apple that is 3 * 7 - 3 = 18 days. The
    /// count is 2 or 3 (Random.Range with ints excludes the upper bound), plus 1 on a 1-in-3 roll
    /// and 1 more on a 1-in-4 roll, giving 2 to 5. Each call replaces the previous count; nothing
    /// changes below the threshold or for plants without fruit.
    /// </summary>
    public void UpdateRipening()
    {
        if (totalAgeInDays >= (growthRate * numberOfSprites - growthRate))//if its supposed to have fruit and isnt one of the last spirites (like the redwood or sequoia)
        {
            if (isFruitTree || isBerryBush)
            {

                numberOfFruitRipe = UnityEngine.Random.Range(2, 4);

                if (UnityEngine.Random.Range(0, 3) == 0)
                {
                    numberOfFruitRipe += 1;
                }
                if (UnityEngine.Random.Range(0, 4) == 0)
                {
                    numberOfFruitRipe += 1;
                }


            }

        }



    }

    /// <summary>
    /// Harvests the ripe count into the inventory and sends the plant back three stages so it has
    /// to regrow. There is no ripeness check here: with zero ripe fruit the age is still reset and
    /// only the birthday roll can add an item.
    /// </summary>
    public void GatherFruit()
    {
        if (isFruitTree)
        {
            // The quest is credited with the base count before any card multiplier is applied.
            inv.AddToCardQuestValue("Gardening Quest", numberOfFruitRipe, 1);
        }
        else if (isBerryBush)
        {
            inv.AddToCardQuestValue("Gardening Quest", numberOfFruitRipe, 2);
        }
        // Resets the age to three stages before the last: an Apple goes to 3 * 6 - 9 = 9 days,
        // which is stage 3; a berry bush with 6 sprites goes to 3 * 5 - 9 = 6 days, stage 2.
        totalAgeInDays = (growthRate * (numberOfSprites - 1) - (growthRate * 3));

        if (isFruitTree)
        {
            // The card bonuses form an else-if chain, so at most one applies per harvest; the
            // double and triple rolls each have a 1-in-10 chance, and triple is tried only when
            // the 5x card is absent and the double branch did not fire.
            if (inv.CardBonus_HarvestNextFruitAt5xYield >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Harvest Next Fruit At 5x Yield.", true, 215, false);
                numberOfFruitRipe *= 5;
                inv.AddToCardQuestValue("Harvest Next Fruit At 5x Yield", 1, 0);
            }
            else if (inv.CardBonus_ChanceAtDoubleFruitHarvesting >= 1 && UnityEngine.Random.Range(0, 10) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Chance At Double Fruit Harvesting.", true, 215, false);
                numberOfFruitRipe *= 2;
            }
            else if (inv.CardBonus_ChanceAtTripleFruitHarvesting >= 1 && UnityEngine.Random.Range(0, 10) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Chance At Triple Fruit Harvesting.", true, 215, false);
                numberOfFruitRipe *= 3;

            }
        }
        else if (isBerryBush)
        {
            if (inv.CardBonus_HarvestNextBerryAt5xYield >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Harvest Next Berry At 5x Yield.", true, 215, false);
                numberOfFruitRipe *= 5;
                inv.AddToCardQuestValue("Harvest Next Berry At 5x Yield", 1, 0);
            }
            else if (inv.CardBonus_ChanceAtDoubleBerryHarvesting >= 1 && UnityEngine.Random.Range(0, 10) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Chance At Double Berry Harvesting.", true, 215, false);
                numberOfFruitRipe *= 2;
            }
            else if (inv.CardBonus_ChanceAtTripleBerryHarvesting >= 1 && UnityEngine.Random.Range(0, 10) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Chance At Triple Berry Harvesting.", true, 215, false);
                numberOfFruitRipe *= 3;

            }
            else if (inv.CardBonus_HarvestMoreBerries >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Harvest More Berries.", true, 215, false);
                numberOfFruitRipe += 1;
            }
        }

        if (isFruitTree || isBerryBush)
        {
            if (inv.BirthdayBuff_ChanceOfMoreFruitYield == true)
            {


                // Range(0, 101) returns 0 to 100, so values 0 to 10 give an 11-in-101 chance of
                // one extra fruit.
                if (UnityEngine.Random.Range(0, 101) <= 10)
                {
                    inv.addPopUpToList("Birthday", 1, true, "Chance Of More Fruit Yield.", true, 215, false);
                    numberOfFruitRipe += 1;
                }
            }
        }

        if (numberOfFruitRipe > 0)
        {
            // Items are added one at a time, so a 5x harvest of 3 fruit makes 15 calls.
            for (int i = 0; i < numberOfFruitRipe; i++)
            {
                inv.AddItemToInventory(fruitType, 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false);
            }
            if (isBerryBush)
            {
                // Unlocking is skipped while the achievements object is inactive.
                if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
                {
                    inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[48]);
                }
            }
            if (isFruitTree)
            {
                if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
                {
                    inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[47]);
                }
            }

        }
        // Cleared even when nothing was added, and the sprite is then refreshed to match the reset
        // age.
        numberOfFruitRipe = 0;

        LoadingSetSpriteBasedOnAge();
    }

    /// <summary>
    /// Chooses the growth stage from totalAgeInDays: the first branch whose threshold growthRate *
    /// n is met and whose stage fits within numberOfSprites wins, and it sets hp, the stage sprite,
    /// the collider and spriteCount. Stages 4 and above exist only for trees and berry bushes;
    /// plain bushes stop at 3, and logs keep their sprite and only get hp from LogType.
    /// </summary>
    public void LoadingSetSpriteBasedOnAge()
    {
        if (isTree)
        {
            // Example for a grape vine (growthRate 3, 9 sprites): age 24 selects stage 8 with hp
            // 28; an Apple of the same age fails the numberOfSprites >= 9 and >= 8 tests and lands
            // on stage 6.
            if (totalAgeInDays >= (growthRate * 8) && (isFruitTree) && numberOfSprites >= 9)
            {
                hp = (int)(28 * hpMult);
                spriteRenderer.sprite = sprites[8];
                restructurePolygonCollider();
                spriteCount = 8;
            }
            else if (totalAgeInDays >= (growthRate * 7) && (isFruitTree) && numberOfSprites >= 8)
            {
                hp = (int)(28 * hpMult);
                spriteRenderer.sprite = sprites[7];
                restructurePolygonCollider();
                spriteCount = 7;
            }
            else if (totalAgeInDays >= (growthRate * 6) && (isFruitTree) && numberOfSprites >= 7)
            {
                hp = (int)(28 * hpMult);
                spriteRenderer.sprite = sprites[6];
                restructurePolygonCollider();
                spriteCount = 6;
            }
            else if (totalAgeInDays >= (growthRate * 5) && (isFruitTree) && numberOfSprites >= 6)
            {
                hp = (int)(28 * hpMult);
                spriteRenderer.sprite = sprites[5];
                restructurePolygonCollider();
                spriteCount = 5;
            }
            else if (totalAgeInDays >= (growthRate * 4) && (isFruitTree) && numberOfSprites >= 5)
            {
                hp = (int)(28 * hpMult);
                spriteRenderer.sprite = sprites[4];
                restructurePolygonCollider();
                spriteCount = 4;
            }
            else if (totalAgeInDays >= (growthRate * 7) && (!isFruitTree) && numberOfSprites >= 8)
            {
                hp = (int)(31 * hpMult);
                spriteRenderer.sprite = sprites[7];
                restructurePolygonCollider();
                spriteCount = 7;
            }
            else if (totalAgeInDays >= (growthRate * 6) && (!isFruitTree) && numberOfSprites >= 7)
            {
                hp = (int)(31 * hpMult);
                spriteRenderer.sprite = sprites[6];
                restructurePolygonCollider();
                spriteCount = 6;
            }
            else if (totalAgeInDays >= (growthRate * 5) && (!isFruitTree) && numberOfSprites >= 6)
            {
                hp = (int)(31 * hpMult);
                spriteRenderer.sprite = sprites[5];
                restructurePolygonCollider();
                spriteCount = 5;
            }
            else if (totalAgeInDays >= (growthRate * 4) && (!isFruitTree) && numberOfSprites >= 5)
            {
                hp = (int)(28 * hpMult);
                spriteRenderer.sprite = sprites[4];
                restructurePolygonCollider();
                spriteCount = 4;
            }
            else if (totalAgeInDays >= (growthRate * 3))
            {
                hp = (int)(18 * hpMult);
                spriteRenderer.sprite = sprites[3];
                restructurePolygonCollider();
                spriteCount = 3;
            }
            else if (totalAgeInDays >= (growthRate * 2))
            {
                hp = (int)(12 * hpMult);
                spriteRenderer.sprite = sprites[2];
                restructurePolygonCollider();
                spriteCount = 2;
            }
            else if (totalAgeInDays >= (growthRate * 1))
            {
                hp = (int)(7 * hpMult);
                spriteRenderer.sprite = sprites[1];
                restructurePolygonCollider();
                spriteCount = 1;
            }
            else
            {
                hp = (int)(4 * hpMult);
                spriteRenderer.sprite = sprites[0];
                restructurePolygonCollider();
                spriteCount = 0;
            }

            // Cocoa trees always harvest Cocoa Beans, whatever fruitType was set in the inspector.
            if (TreeType.Equals(TreeTypes.Cocoa))
            {
                fruitType = "Cocoa Beans";
            }

            // The tapped sprite is set after restructurePolygonCollider, so the collider and the
            // seasonal swap follow the stage sprite, and this sprite is not itself swapped for a
            // seasonal one in this call.
            if (TreeType.Equals(TreeTypes.Maple))
            {
                if (isTapped)
                {
                    spriteRenderer.sprite = sprites[10];
                }
            }

        }

        else if (isBerryBush)
        {
            // Berry bushes with 6 sprites top out at stage 5: with growthRate 3, age 15 gives
            // stage 5 and hp 26, age 12 gives stage 4.
            if (totalAgeInDays >= (growthRate * 6) && (isBerryBush) && numberOfSprites >= 7)
            {
                hp = (int)(26 * hpMult);
                spriteRenderer.sprite = sprites[6];
                restructurePolygonCollider();
                spriteCount = 6;
            }
            else if (totalAgeInDays >= (growthRate * 5) && (isBerryBush) && numberOfSprites >= 6)
            {
                hp = (int)(26 * hpMult);
                spriteRenderer.sprite = sprites[5];
                restructurePolygonCollider();
                spriteCount = 5;
            }
            else if (totalAgeInDays >= (growthRate * 4) && (isBerryBush) && numberOfSprites >= 5)
            {
                hp = (int)(26 * hpMult);
                spriteRenderer.sprite = sprites[4];
                restructurePolygonCollider();
                spriteCount = 4;
            }
            else if (totalAgeInDays >= (growthRate * 7) && (!isBerryBush) && numberOfSprites >= 8)
            {
                hp = (int)(31 * hpMult);
                spriteRenderer.sprite = sprites[7];
                restructurePolygonCollider();
                spriteCount = 7;
            }
            else if (totalAgeInDays >= (growthRate * 6) && (!isBerryBush) && numberOfSprites >= 7)
            {
                hp = (int)(31 * hpMult);
                spriteRenderer.sprite = sprites[6];
                restructurePolygonCollider();
                spriteCount = 6;
            }
            else if (totalAgeInDays >= (growthRate * 5) && (!isBerryBush) && numberOfSprites >= 6)
            {
                hp = (int)(31 * hpMult);
                spriteRenderer.sprite = sprites[5];
                restructurePolygonCollider();
                spriteCount = 5;
            }
            else if (totalAgeInDays >= (growthRate * 4) && (!isBerryBush) && numberOfSprites >= 5)
            {
                hp = (int)(26 * hpMult);
                spriteRenderer.sprite = sprites[4];
                restructurePolygonCollider();
                spriteCount = 4;
            }
            else if (totalAgeInDays >= (growthRate * 3))
            {
                hp = (int)(18 * hpMult);
                spriteRenderer.sprite = sprites[3];
                restructurePolygonCollider();
                spriteCount = 3;
            }
            else if (totalAgeInDays >= (growthRate * 2))
            {
                hp = (int)(12 * hpMult);
                spriteRenderer.sprite = sprites[2];
                restructurePolygonCollider();
                spriteCount = 2;
            }
            else if (totalAgeInDays >= (growthRate * 1))
            {
                hp = (int)(7 * hpMult);
                spriteRenderer.sprite = sprites[1];
                restructurePolygonCollider();
                spriteCount = 1;
            }
            else
            {
                hp = (int)(4 * hpMult);
                spriteRenderer.sprite = sprites[0];
                restructurePolygonCollider();
                spriteCount = 0;
            }
        }
        else if (isBush)
        {
            if (totalAgeInDays >= (growthRate * 3))
            {
                hp = (int)(18 * hpMult);
                spriteRenderer.sprite = sprites[3];
                restructurePolygonCollider();
                spriteCount = 3;
            }
            else if (totalAgeInDays >= (growthRate * 2))
            {
                hp = (int)(12 * hpMult);
                spriteRenderer.sprite = sprites[2];
                restructurePolygonCollider();
                spriteCount = 2;
            }
            else if (totalAgeInDays >= (growthRate * 1))
            {
                hp = (int)(7 * hpMult);
                spriteRenderer.sprite = sprites[1];
                restructurePolygonCollider();
                spriteCount = 1;
            }
            else
            {
                hp = (int)(4 * hpMult);
                spriteRenderer.sprite = sprites[0];
                restructurePolygonCollider();
                spriteCount = 0;
            }
        }
        else
        {
            // Logs and stumps: hp comes from LogType alone and the sprite and collider are left as
            // they are. Giant has no branch, so a Giant log keeps the hp it already had.
            if (LogType.Equals(LogTypes.VerySmall))
            {
                hp = (int)(2 * hpMultStump);
            }
            else if (LogType.Equals(LogTypes.Small))
            {
                hp = (int)(5 * hpMultStump);
            }
            else if (LogType.Equals(LogTypes.Medium))
            {
                hp = (int)(10 * hpMultStump);
            }
            else if (LogType.Equals(LogTypes.Large))
            {
                hp = (int)(15 * hpMultStump);
            }
        }

        // Called for every fixture kind; UpdateSpriteWind itself skips logs.
        UpdateSpriteWind();

    }

    /// <summary>
    /// Copies the inventory's current wind power onto the SpriteWind component and pushes it to the
    /// material, for plants only and only when that component exists.
    /// </summary>
    private void UpdateSpriteWind()
    {
        if (isTree || isFruitTree || (isBush || isBerryBush))
        {

            SpriteWindRef = GetComponent<Torvatra.WelroRex.SpriteWind>();
            if (SpriteWindRef != null)
            {
                SpriteWindRef.windAmplitude = inv.windPower;
                SpriteWindRef.UpdateMaterialPropertyBlock();
            }
        }


    }

    /// <summary>
    /// Rebuilds the first collider path from the current sprite's physics shape, shrunk inward,
    /// then resets spriteSetToSeason to -1 and reruns the seasonal swap. Because this runs right
    /// after each stage sprite is assigned, the swap replaces the stage sprite with the current
    /// season's version, and the collider is built from the stage sprite before that swap.
    /// </summary>
    private void restructurePolygonCollider()
    {
        try
        {
            PolygonCollider2D tempPolygon = polygonCollider2DRef;
            Sprite targetSprite = spriteRenderer.sprite;
            // Without a sprite, both the collider update and the seasonal swap are skipped.
            if (targetSprite == null)
                return;

            //This determines where the points are actually set down on the sprite after the Inspector "Shape Editor" function has been used
            tempPolygon.pathCount = targetSprite.GetPhysicsShapeCount();
            List<Vector2> points = new List<Vector2>();
            points.Clear();
            targetSprite.GetPhysicsShape(0, points); // get points of first collider

            // Starts at 0, so for a shape lying entirely below its pivot the cut-off is 0 and no
            // point is lowered.
            float heighestYValue = 0f;
            for (int punkt = 0; punkt < points.Count; punkt++)
            {
                if (points[punkt].y > heighestYValue)
                {
                    heighestYValue = points[punkt].y;
                }
            }

            // Each point moves 0.15 toward the vertical axis (points with x exactly 0 move right),
            // and points above 70% of the top are lowered by 0.15. Example: a top at 2.0 gives a
            // cut-off of 1.4, so (0.5, 1.8) becomes (0.35, 1.65) and (-0.4, 0.6) becomes (-0.25,
            // 0.6).
            for (int punkt = 0; punkt < points.Count; punkt++)
            {

                if (points[punkt].x > 0)//Right Side
                {
                    points[punkt] = new Vector2(points[punkt].x - 0.15f, points[punkt].y);
                }
                else
                {//Left Side
                    points[punkt] = new Vector2(points[punkt].x + 0.15f, points[punkt].y);
                }

                if (points[punkt].y > (heighestYValue * 0.7f))
                {
                    points[punkt] = new Vector2(points[punkt].x, points[punkt].y - 0.15f);//Top Off
                }
            }


            tempPolygon.SetPath(0, points.ToArray());

            spriteSetToSeason = -1;
            CheckToSetSeasonOfSprite();

        }
        catch (System.InvalidCastException)
        {
        }
    }


    public bool checkIfInLoggingRange()
    {
        if (Vector3.Distance(transform.position, inv.playerReference.transform.position) < checkRangeDistance)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Drops one log at the given origin, raised 2 units and scattered within 0.75 * spawnRadius,
    /// then makes an independent roll for each card bonus the inventory holds. Parents whose name
    /// contains Dark Log give Hardwood Log instead of Log. OnTreeDestruction calls this several
    /// times for a large tree, so each call rolls every bonus again.
    /// </summary>
    void spawn(Vector3 tempSpawnOriginV3, float spawnRadius = 1f)
    {

        if (transform.parent.name.Contains("Dark Log"))
        {
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.spawnItemOnTerrainOnly("Hardwood Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
            }
            else
            {
                inv.spawnItemOnTerrainOnly("Hardwood Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
            }

        }
        else
        {
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.spawnItemOnTerrainOnly("Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
            }
            else
            {
                inv.spawnItemOnTerrainOnly("Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
            }
        }
        // With the More Axe Drops card, a 1-in-3 roll adds a second log of the same kind.
        if (inv.CardBonus_MoreAxeDrops >= 1)
        {
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.addPopUpToList("Axe", 1, true, "More Axe Drops.", true, 215, false);
                if (transform.parent.name.Contains("Dark Log"))
                {
                    if (UnityEngine.Random.Range(0, 3) == 0)
                    {
                        inv.spawnItemOnTerrainOnly("Hardwood Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
                    }
                    else
                    {
                        inv.spawnItemOnTerrainOnly("Hardwood Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
                    }

                }
                else
                {
                    if (UnityEngine.Random.Range(0, 3) == 0)
                    {
                        inv.spawnItemOnTerrainOnly("Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
                    }
                    else
                    {
                        inv.spawnItemOnTerrainOnly("Log", tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
                    }
                }
            }
        }
        // With More Logging Drops, a 1-in-3 roll adds a common stump item at the same spot.
        if (inv.CardBonus_MoreLoggingDrops >= 1)
        {
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                inv.addPopUpToList("Axe", 1, true, "More Logging Drops.", true, 215, false);
                string tempItemToSpawn = inv.ReturnCommonStumpItemName();
                inv.spawnItemOnTerrainOnly(tempItemToSpawn, tempSpawnOriginV3 + new Vector3(0, 2f, 0), true, spawnRadius * 0.75f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, customBounceHeight);
            }
        }
        // Bottle Of Luck (1 in 30) and Lucky Clover (1 in 20) drop near this object's own position
        // rather than at the given origin, so for a fallen tree they appear at the trunk, not
        // where it landed.
        if (inv.CardBonus_BottleOfLuck >= 1)
        {
            if (UnityEngine.Random.Range(0, 30) == 0)
            {
                string tempItemToSpawn = inv.ReturnRareStumpItemName();
                inv.addPopUpToList("Card Pack", 1, true, "Bottle Of Luck. Found " + tempItemToSpawn + ".", true, 215, false);
                inv.spawnItemOnTerrainOnly(tempItemToSpawn, transform.position + new Vector3(0, 1, -0.5f), true, 1, false);
            }
        }
        if (inv.CardBonus_LuckyClover >= 1)
        {
            if (UnityEngine.Random.Range(0, 20) == 0)
            {
                string tempItemToSpawn = "Clover";
                inv.addPopUpToList("Card Pack", 1, true, "Lucky Clover. Found " + tempItemToSpawn + ".", true, 215, false);
                inv.spawnItemOnTerrainOnly(tempItemToSpawn, transform.position + new Vector3(0, 1, -0.5f), true, 1, false);
            }
        }
        // More Axe Bonus Items (1 in 10) puts an item straight into the inventory;
        // ReturnStumpItemName may reset the pity counters it draws on.
        if (inv.CardBonus_MoreAxeBonusItems >= 1)
        {
            if (UnityEngine.Random.Range(0, 10) == 0)
            {
                inv.addPopUpToList("Axe", 1, true, "More Axe Bonus Items.", true, 215, false);
                inv.AddItemToInventory(ReturnStumpItemName(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false);
            }
        }
    }

    /// <summary>
    /// Last bonus object created by spawnBonus.
    /// </summary>
    GameObject go;

    /// <summary>
    /// Waits waitTime seconds and then applies a single Axe hit through clickedOn.
    /// </summary>
    IEnumerator clickOnIEEnumerator(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        clickedOn(1, "Axe");
    }

    /// <summary>
    /// Compared against this object's x by Wiggle and CollapseTree to pick direction 0 (hitter at
    /// or left of the object) or 1 (hitter to the right); nothing in this class assigns it.
    /// </summary>
    public Vector3 positionOfLastObjectThatHit;

    /// <summary>
    /// Set by OnTreeDestruction just before the parent is destroyed.
    /// </summary>
    public bool destroyThis;
    /// <summary>
    /// Plays a hit wiggle with the same direction rule as CollapseTree; does nothing when no Wiggle
    /// component was found.
    /// </summary>
    public void Wiggle(float tempWiggleRange = 0.07f)
    {
        if (wiggleRef != null)
        {
            if (positionOfLastObjectThatHit.x <= transform.position.x)
            {
                wiggleRef.ManualWiggle(0, tempWiggleRange, 2);
            }
            else
            {
                wiggleRef.ManualWiggle(1, tempWiggleRange, 2);
            }
        }
    }

    /// <summary>
    /// Starts the falling animation, passing TreeType and the current stage to the Wiggle
    /// component; OnTreeDestruction later reads wiggleRef.finalCollapseDirection, where 1 makes the
    /// drops land toward negative x.
    /// </summary>
    public void CollapseTree()
    {
        if (wiggleRef != null)
        {
            if (positionOfLastObjectThatHit.x <= transform.position.x)
            {
                wiggleRef.CollapseTree(0, TreeType, spriteCount);
            }
            else
            {
                wiggleRef.CollapseTree(1, TreeType, spriteCount);
            }
        }
    }

    /// <summary>
    /// Plays a squash on the parent, starting from scale (1, 0, 0), and a stretch on this object,
    /// starting from (0, 1, 0), using the first two TransitionScale components on the parent, so a
    /// parent that has any needs at least two. A hit restarts them only when the first transition
    /// has no current step or its step has fully finished, so rapid hits do not interrupt a running
    /// squash.
    /// </summary>
    public void ScaleOnHit(int isCrit = 0)
    {
        if (transform.parent.GetComponent<TransitionScale>() != null)
        {
            TransitionScale[] transitions = transform.parent.GetComponents<TransitionScale>();

            TransitionScale transition = transitions[0];
            bool finishedLastOne = true;
            if (transition.CurrentTransitionStep != null)
            {
                if (transition.CurrentTransitionStep.Progress == 1f)
                {
                    finishedLastOne = true;
                }
                else
                {
                    finishedLastOne = false;
                }
            }

            if (finishedLastOne)
            {
                transition.TransitionInConfig.Delay = 0f;
                transition.Target = transform.parent.gameObject;
                transition.InConfig.StartScale = new Vector3(1f, 0, 0);
                float baseDuration = 0.16f;
                // A critical hit uses the crit curves and runs 1.4 times longer: 0.224 s instead
                // of 0.16 s.
                if (isCrit == 1)
                {
                    transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_HitInteractableFixture_Crit;
                    transition.TransitionInConfig.Duration = baseDuration * 1.4f;
                }
                else
                {
                    transition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_HitInteractableFixture;
                    transition.TransitionInConfig.Duration = baseDuration;
                }
                transition.TransitionIn();

                // The second transition targets this object rather than the parent.
                TransitionScale transition1 = transitions[1];
                transition1.TransitionInConfig.Delay = 0f;
                transition1.Target = gameObject;
                transition1.InConfig.StartScale = new Vector3(0, 1f, 0);
                if (isCrit == 1)
                {
                    transition1.TransitionInConfig.AnimationCurve = inv.AnimationCurve2_HitInteractableFixture_Crit;
                    transition1.TransitionInConfig.Duration = baseDuration * 1.4f;
                }
                else
                {
                    transition1.TransitionInConfig.AnimationCurve = inv.AnimationCurve2_HitInteractableFixture;
                    transition1.TransitionInConfig.Duration = baseDuration;
                }
                transition1.TransitionIn();
            }
        }
    }




    /// <summary>
    /// Applies one hit: takes back a tapping bucket if present, plays the squash, shows the damage
    /// number, lowers hp and checks for destruction. type 0 places the number at
    /// inv.savedInteractionV3 and type 1 at inv.savedPetInteractionV3; any other type shows no
    /// number but still deals damage.
    /// </summary>
    public void clickedOn(int hitAmt = 1, string specialCase = "", int type = 0, bool tempHitCriticalHit = false)
    {

        // Any hit on a tapped tree first returns the bucket to the inventory and restores the
        // untapped sprite; the same hit still deals its damage below.
        if (isTapped)
        {
            inv.referenceAudioScript.PlaySFX("Pickup Item", default, 0.5f);
            isTapped = false;
            LoadingSetSpriteBasedOnAge();
            inv.AddItemToInventory("Tapping Bucket", 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false);
        }

        if (tempHitCriticalHit)
        {
            ScaleOnHit(1);
            if (type == 0)//Regular damage, no dispatch. The dispatch of damage numbers is located inside inv.AddDamageEffectV3()
            {
                inv.AddDamageEffectV3(inv.savedInteractionV3, hitAmt, 102);//102 is criticalhit
            }
            else if (type == 1)
            {
                inv.AddDamageEffectV3(inv.savedPetInteractionV3, hitAmt, 102);
            }
        }
        else
        {
            ScaleOnHit(0);
            if (type == 0)//Regular damage, no dispatch. The dispatch of damage numbers is located inside inv.AddDamageEffectV3()
            {
                inv.AddDamageEffectV3(inv.savedInteractionV3, hitAmt, 100);
            }
            else if (type == 1)
            {
                inv.AddDamageEffectV3(inv.savedPetInteractionV3, hitAmt, 100);
            }
        }

        shaking = true;
        savedPosition = transform.position;
        computeBonusLateUpdate = true;
        int massiveDamageOffset = 0;
        if (hp < hitAmt)
        {
            massiveDamageOffset = hitAmt - hp;
        }
        // hp may go below zero; CheckIfDestroyed treats any value at or under 0 as destroyed, so
        // hp 3 hit for 5 ends at -2 and triggers destruction.
        hp -= hitAmt;
        if (!CheckIfDestroyed() && massiveDamageOffset > 0)
        {
            clickedOn(massiveDamageOffset, specialCase);
        }
    }

    /// <summary>
    /// Returns true whenever hp is at or below 0, even when no new action is started. Trees at
    /// stage 0 are removed at once; larger trees play a falling sound whose name and volume grow
    /// with the stage and start the collapse animation. Bushes and logs go straight to
    /// OnTreeDestruction.
    /// </summary>
    public bool CheckIfDestroyed()
    {
        if (hp <= 0)
        {
            if (isTree || isFruitTree)
            {
                // Requires a Wiggle component on any tree; while a collapse is already running,
                // further hits start nothing.
                if (wiggleRef.collapseTree == false)//Extra test to avoid awkward collision when trees are collapsing
                {
                    if (spriteCount == 0)
                    {
                        OnTreeDestruction();
                    }
                    else if (spriteCount == 1)
                    {
                        inv.referenceAudioScript.PlaySFX("Small Tree Falling Over", transform.position, 0.05f);
                        CollapseTree();
                    }
                    else if (spriteCount == 2)
                    {
                        inv.referenceAudioScript.PlaySFX("Small Tree Falling Over", transform.position, 0.1f);
                        CollapseTree();
                    }
                    else if (spriteCount == 3)
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Falling Over", transform.position, 0.5f);
                        CollapseTree();
                    }
                    else if (spriteCount >= 4)
                    {
                        inv.referenceAudioScript.PlaySFX("Large Tree Falling Over", transform.position, 0.5f);
                        CollapseTree();
                    }
                }
            }
            else
            {
                OnTreeDestruction();
            }



            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs the drops and clean-up when the fixture breaks: reveals secret items, credits the
    /// Logging quest, drops logs, fruit and bonuses, applies fall damage for grown trees, updates
    /// pathfinding, notifies pets, handles the Giant log burst and destroys the parent. Unity
    /// defers Destroy to the end of the frame, so every step here still runs on a live parent.
    /// </summary>
    public void OnTreeDestruction()
    {
        //destroy secret stuff:
        for (int vv = 0; vv < transform.parent.transform.childCount; vv++)
        {
            // Secret items are ClickOnBonusOnRock siblings; one is dropped as an item only when
            // IsAlphaHighEnoughForDestroyingMainObject is true and its alpha is still below 1.
            if (transform.parent.transform.GetChild(vv).transform.GetComponent<ClickOnBonusOnRock>() != null)
            {
                ClickOnBonusOnRock tempLSR = transform.parent.transform.GetChild(vv).transform.GetComponent<ClickOnBonusOnRock>();
                if (tempLSR.IsAlphaHighEnoughForDestroyingMainObject())
                {
                    if (tempLSR.AlphaIs() < 1f)
                    {
                        inv.spawnItemOnTerrainOnly(transform.parent.transform.GetChild(vv).transform.GetComponent<ItemData>().itemName, transform.position + new Vector3(0, 1, 0), true, 1f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1, 1, 1, 1, customBounceHeight);
                    }
                }
            }
        }

        // The quest's last argument is 0 for trees and 1 for bushes; logs credit nothing.
        if (isTree || isFruitTree)
        {
            inv.AddToCardQuestValue("Logging Quest", 1, 0);
        }
        else if (isBush || isBerryBush)
        {
            inv.AddToCardQuestValue("Logging Quest", 1, 1);
        }
        //DROP RESOURCES
        if (isTree || isFruitTree)
        {
            // A stage-0 sapling just bursts in place with one spawn call and no area damage.
            if (spriteCount == 0)
            {
                float OffsetX = 0;
                float OffsetY = 0.05f;

                var explosion_tree2 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                var explosion_tree4 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                var explosion_tree3 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);

                Vector3 tempOrigin = transform.position + new Vector3(OffsetX, OffsetY, 0);
                spawn(tempOrigin);
            }
            else
            {
                // Grown trees drop everything where the trunk lands: OffsetX is the fall length
                // (2.1, 2.6, 3.2 or 4.6 by stage), negated when wiggleRef.finalCollapseDirection
                // is 1. Larger stages also make more spawn calls (2, 3, 4, or 5 plus a 1-in-3
                // sixth) and deal stronger area damage (5, 10, 20, 25) over a wider radius (0.5,
                // 0.75, 1, 1.3).
                float OffsetX = 2.5f;
                float OffsetY = 0.05f;
                float OffsetZ = 0f;
                float SpawnRadius = 0.50f;

                Vector3 explosionPosDir = transform.position;

                if (spriteCount == 1)
                {
                    OffsetX = 2.1f;
                    if (wiggleRef.finalCollapseDirection == 1)
                    {
                        OffsetX *= -1;
                    }

                    explosionPosDir = transform.position + new Vector3(OffsetX, OffsetY, OffsetZ);
                    // The impact sound depends on whether DetectIfPointHitWater finds water above
                    // the terrain at the landing point.
                    if (DetectIfPointHitWater(transform.position + new Vector3(OffsetX, OffsetY, OffsetZ)))
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Water", explosionPosDir, 0.5f);
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Ground", explosionPosDir, 0.25f);
                    }


                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus

                    // Example: a stage-1 tree falling right lands 2.1 units toward +x and deals up
                    // to 5 damage within about 0.5 units, before the skill bonus and random jitter
                    // added by AOE_Damage_WhenTreeCollapses.
                    AOE_Damage_WhenTreeCollapses(explosionPosDir, 5, SpawnRadius);

                    var explosion_tree2 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree4 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree3 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree5 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                }
                else if (spriteCount == 2)
                {
                    OffsetX = 2.6f;
                    if (wiggleRef.finalCollapseDirection == 1)
                    {
                        OffsetX *= -1;
                    }
                    explosionPosDir = transform.position + new Vector3(OffsetX, OffsetY, OffsetZ);
                    if (DetectIfPointHitWater(transform.position + new Vector3(OffsetX, OffsetY, OffsetZ)))
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Water", explosionPosDir, 0.5f);
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Ground", explosionPosDir, 0.5f);
                    }
                    SpawnRadius = 0.75f;
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus

                    AOE_Damage_WhenTreeCollapses(explosionPosDir, 10, SpawnRadius);

                    var explosion_tree2 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree4 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree3 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);

                    var explosion_tree1 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree5 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                }
                else if (spriteCount == 3)
                {
                    OffsetX = 3.2f;
                    if (wiggleRef.finalCollapseDirection == 1)
                    {
                        OffsetX *= -1;
                    }
                    explosionPosDir = transform.position + new Vector3(OffsetX, OffsetY, OffsetZ);
                    if (DetectIfPointHitWater(transform.position + new Vector3(OffsetX, OffsetY, OffsetZ)))
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Water", explosionPosDir, 0.5f);
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Ground", explosionPosDir, 0.5f);
                    }
                    SpawnRadius = 1f;
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus

                    AOE_Damage_WhenTreeCollapses(explosionPosDir, 20, SpawnRadius);

                    var explosion_tree2 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree4 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree3 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);


                    ////
                    var explosion_tree11 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree41 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree53 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                }
                else if (spriteCount >= 4)
                {
                    OffsetX = 4.6f;
                    if (wiggleRef.finalCollapseDirection == 1)
                    {
                        OffsetX *= -1;
                    }
                    explosionPosDir = transform.position + new Vector3(OffsetX, OffsetY, OffsetZ);
                    if (DetectIfPointHitWater(transform.position + new Vector3(OffsetX, OffsetY, OffsetZ)))
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Water", explosionPosDir, 0.5f);
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Tree Hit Ground", explosionPosDir, 0.5f);
                    }
                    SpawnRadius = 1.3f;
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    spawn(explosionPosDir, SpawnRadius);//External bonus
                    if (UnityEngine.Random.Range(0, 3) == 0)
                    {
                        spawn(explosionPosDir, SpawnRadius);//External bonus
                    }

                    AOE_Damage_WhenTreeCollapses(explosionPosDir, 25, SpawnRadius);

                    var explosion_tree2 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree4 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree3 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);


                    ////
                    var explosion_tree11 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree22 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree31 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);

                    ////
                    var explosion_tree41 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, 0), Quaternion.identity);
                    var explosion_tree53 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                    var explosion_tree531 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, 0), Quaternion.identity);
                }
                // Ripe fruit on a grown tree falls at the landing point; clearing the count here
                // keeps the later fruit drop from repeating it.
                if (numberOfFruitRipe > 0)
                {
                    float localSpawnRadius = 0.75f;

                    for (int j = 0; j < numberOfFruitRipe; j++)
                    {
                        inv.spawnItemOnTerrainOnly(fruitType, explosionPosDir + new Vector3(0, 2f, 0), true, localSpawnRadius);
                    };
                    numberOfFruitRipe = 0;
                }
            }
        }

        else//isBush or not isSmall log
        {
            // Bushes and logs make a single spawn call at their own position.
            spawn(transform.position);
        }

        // Moving the parent to layer 0 takes it off the fixtures layer before the pathfinding
        // graph is updated for it.
        transform.parent.gameObject.layer = 0;//Get off of the fixtures layer

        inv.referenceToAstarPath.UpdatePlacedFixture(transform.parent.gameObject);
        destroyThis = true;

        // Re-found if the cached pets object has gone; it must exist, since its child count is
        // read next.
        if (petsReference == null)
        {
            petsReference = GameObject.FindWithTag("FollowingPets");
        }
        if (petsReference.transform.childCount > 0)
        {
            // Each pet child is asked to recheck its interaction target.
            for (int i = 0; i < petsReference.transform.childCount; i++)
            {
                petsReference.transform.GetChild(i).GetComponent<CreatureStats>().CheckIfInteractionTargetHasNoHP();
            }
        }


        // Covers fruit not already dropped at a landing point, such as berries on a berry bush or
        // fruit on a stage-0 tree, which fall at this object's own position.
        if (numberOfFruitRipe > 0)
        {
            float localSpawnRadius = 0.75f;

            for (int j = 0; j < numberOfFruitRipe; j++)
            {
                inv.spawnItemOnTerrainOnly(fruitType, transform.position + new Vector3(0, 2f, 0), true, localSpawnRadius);
            };
        }

        // A Giant log bursts at three points around itself with a ground sound at each, drops 30
        // Hardwood Logs (10 per point), then 5 to 20 more Hardwood Logs and 3 to 10 Petrified Logs
        // at the centre, all scattered within 3.75 units; Range with ints excludes its upper
        // bound.
        if (LogType.Equals(LogTypes.Giant))
        {
            float OffsetX = 0;
            float OffsetY = 1f;
            float OffsetZ = 0;

            var explosion_tree3 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, OffsetZ), Quaternion.identity);
            var explosion_tree4 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, OffsetZ), Quaternion.identity);
            var explosion_tree5 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, OffsetZ), Quaternion.identity);


            inv.referenceAudioScript.PlaySFX("Tree Hit Ground", transform.position + new Vector3(0 + OffsetX, OffsetY, OffsetZ));

            OffsetX = -2f;
            OffsetY = 1f;
            OffsetZ = 1.8f;

            var explosion_tree = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, OffsetZ), Quaternion.identity);
            var explosion_tree1 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, OffsetZ), Quaternion.identity);
            var explosion_tree2 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, OffsetZ), Quaternion.identity);

            inv.referenceAudioScript.PlaySFX("Tree Hit Ground", transform.position + new Vector3(0 + OffsetX, OffsetY, OffsetZ));

            OffsetX = 2f;
            OffsetY = 1f;
            OffsetZ = -1.8f;

            var explosion_tree0 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0 + OffsetX, OffsetY, OffsetZ), Quaternion.identity);
            var explosion_tree6 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(-0.1f + OffsetX, OffsetY + 0.1f, OffsetZ), Quaternion.identity);
            var explosion_tree7 = Instantiate(inv.treeExplodeEffectPrefab, transform.position + new Vector3(0.1f + OffsetX, OffsetY + 0.1f, OffsetZ), Quaternion.identity);

            inv.referenceAudioScript.PlaySFX("Tree Hit Ground", transform.position + new Vector3(0 + OffsetX, OffsetY, OffsetZ));

            float localSpawnRadius = 1.75f;

            for (int i = 0; i < 10; i++)
            {
                inv.spawnItemOnTerrainOnly("Hardwood Log", transform.position + new Vector3(0, 2f, 0), true, localSpawnRadius + 2f);
            }

            for (int i = 0; i < 10; i++)
            {
                inv.spawnItemOnTerrainOnly("Hardwood Log", transform.position + new Vector3(-2f, 2f, 1.8f), true, localSpawnRadius + 2f);
            }

            for (int i = 0; i < 10; i++)
            {
                inv.spawnItemOnTerrainOnly("Hardwood Log", transform.position + new Vector3(2f, 2f, -1.8f), true, localSpawnRadius + 2f);
            }

            int randomCount = UnityEngine.Random.Range(5, 21);
            for (int i = 0; i < randomCount; i++)
            {
                inv.spawnItemOnTerrainOnly("Hardwood Log", transform.position + new Vector3(0, 2f, 0), true, localSpawnRadius + 2f);
            }

            randomCount = UnityEngine.Random.Range(3, 11);
            for (int i = 0; i < randomCount; i++)
            {
                inv.spawnItemOnTerrainOnly("Petrified Log", transform.position + new Vector3(0, 2f, 0), true, localSpawnRadius + 2f);
            }

            // Records in the inventory that the Giant log is gone.
            inv.GiantLogOnFarm_HasBeenDestroyed = true;
        }

        // Destroys the whole fixture, which also runs OnDestroy on this component to free the grid
        // cells.
        Destroy(transform.parent.gameObject);
    }

    /// <summary>
    /// Casts down from 2 units above the point, up to 150 units, once against the water mask and
    /// once against the terrain mask. It returns true only if both hit and the ground lies more
    /// than 0.1 below the water surface: water at y 0 with ground at -0.5 gives true, ground at
    /// -0.05 gives false, and no water hit gives false.
    /// </summary>
    public bool DetectIfPointHitWater(Vector3 tempV3_HitWater)
    {
        tempV3_HitWater += new Vector3(0, 2f, 0);

        Ray ray22 = new Ray(tempV3_HitWater, Vector3.down);
        RaycastHit waterHit;
        RaycastHit groundHit;

        // Perform raycast
        bool successWater = Physics.Raycast(ray22, out waterHit, 150f, inv.gameManagerReference.waterMask);
        bool successGround = Physics.Raycast(ray22, out groundHit, 150f, inv.gameManagerReference.terrainMask);

        if (successWater && successGround)
        {
            // Compare the Y values of the hit points
            if (groundHit.point.y < (waterHit.point.y) - 0.1f)
            {
                return true;
                // Process the hit if the ray hits water before terrain
            }
        }

        return false;
    }

    /// <summary>
    /// In zone 100 this drives the intro roadblock: any destroyed fixture credits the Roadblock
    /// Tutorial Quest while the blockade object is active, and the intro cutscene starts once the
    /// blockade has at most one child left during the intro. It then marks the grid cells this
    /// fixture blocked as free again.
    /// </summary>
    public void OnDestroy()
    {
        if (inv != null)
        {
            if (inv.currentZoneNumber == 100)
            {
                if (inv.introCutsceneRoadBlockadeRef.activeSelf)
                {
                    inv.AddToCardQuestValue("Roadblock Tutorial Quest", 1, 0);
                }
                if (inv.introCutsceneRoadBlockadeRef.transform.childCount <= 1 && inv.doingIntroCutscene)
                {
                    inv.StartCutscene_Intro_1();
                }
            }

            // Grid indices are the floored parent x and z; a parent at (10.7, 0, 4.2) frees cell
            // [10, 4].
            if (widthOfTilesOccupied == 1)
            {
                try
                {
                    inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(transform.parent.transform.position.x), (int)Mathf.Floor(transform.parent.transform.position.z)] = false;
                }
                catch (System.Exception e)
                {
                    Debug.LogError("An error occurred: " + e.Message);
                }
            }
            else if (widthOfTilesOccupied >= 2)
            {
                // Two-cell fixtures free the cells half a unit to each side: a parent at x 10.0
                // frees columns 9 and 10, one at x 10.5 frees columns 10 and 11. Out-of-range
                // indices are logged and not rethrown.
                try
                {
                    inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(transform.parent.transform.position.x - 0.5f), (int)Mathf.Floor(transform.parent.transform.position.z)] = false;
                    inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(transform.parent.transform.position.x + 0.5f), (int)Mathf.Floor(transform.parent.transform.position.z)] = false;
                }
                catch (System.Exception e)
                {
                    Debug.LogError("An error occurred: " + e.Message);
                }

            }
        }
    }

    /// <summary>
    /// Damages each creature, player and enemy whose centre lies inside a sphere around the landing
    /// point, with damage falling linearly from bombDamage at the centre to 0 at the edge. The
    /// radius grows by 0.2 per point of inv.playerSkill_ExplosionRadius and is then jittered by up
    /// to 0.3 either way.
    /// </summary>
    public void AOE_Damage_WhenTreeCollapses(Vector3 tempV3_AOE, int bombDamage = 1, float explosionRadius = 1)
    {
        explosionRadius += inv.playerSkill_ExplosionRadius * 0.2f;

        explosionRadius = UnityEngine.Random.Range(explosionRadius - 0.3f, explosionRadius + 0.3f);

        Collider[] hitColliders = Physics.OverlapSphere(tempV3_AOE, explosionRadius);
        for (int i = 0; i < hitColliders.Length; i++)
        {
            // Distance is measured to the collider's transform position, so a collider that
            // touches the sphere but has its centre outside the radius takes no damage.
            float dist = Mathf.Abs(Vector3.Distance(tempV3_AOE, hitColliders[i].transform.position));

            if (dist < explosionRadius)
            {
                // Example: radius 1, bombDamage 20, a target 0.4 away gets (1 - 0.4) * 20 = 12,
                // truncated to int; within 0.5 a 1-in-3 roll doubles it to 24 before
                // LimitNumberTo99.
                float pctDamage = Mathf.Abs(1f - (dist / explosionRadius));

                if (pctDamage > 1) { pctDamage = 1; }

                int tempDamage = (int)(pctDamage * bombDamage);
                // Components are tried in the order CreatureStats, playerStats, enemyStats, so
                // each collider takes damage only through the first one it carries.
                if (hitColliders[i].transform.GetComponent<CreatureStats>() != null)
                {
                    bool isDamageCrit = false;//if its in the middle of the crit - 1 spot
                    if (dist < 0.5f)
                    {
                        if (UnityEngine.Random.Range(0, 3) == 0)
                        {
                            isDamageCrit = true;
                            tempDamage *= 2;
                        }
                    }

                    tempDamage = inv.LimitNumberTo99(tempDamage);

                    hitColliders[i].transform.GetComponent<CreatureStats>().takeDamage(tempDamage);
                    if (isDamageCrit)
                    {
                        inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamage, 3);
                    }
                    else
                    {
                        inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamage, 1);
                    }

                }
                else if (hitColliders[i].transform.GetComponent<playerStats>() != null)
                {
                    bool isDamageCrit = false;//if its in the middle of the crit - 1 spot
                    if (dist < 0.5f)
                    {
                        if (UnityEngine.Random.Range(0, 3) == 0)
                        {
                            isDamageCrit = true;
                            tempDamage *= 2;
                        }
                    }

                    tempDamage = inv.LimitNumberTo99(tempDamage);

                    // The player is hurt too, through a negative gainHP.
                    hitColliders[i].transform.GetComponent<playerStats>().gainHP(-tempDamage);
                    if (isDamageCrit)
                    {
                        inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamage, 3);
                    }
                    else
                    {
                        inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamage, 1);
                    }
                }
                else if (hitColliders[i].transform.GetComponent<enemyStats>() != null)
                {
                    bool isDamageCrit = false;//if its in the middle of the crit - 1 spot
                    if (dist < 0.5f)
                    {
                        if (UnityEngine.Random.Range(0, 3) == 0)
                        {
                            isDamageCrit = true;
                            tempDamage *= 2;
                        }
                    }

                    tempDamage = inv.LimitNumberTo99(tempDamage);
                    enemyStats tempStats = hitColliders[i].transform.GetComponent<enemyStats>();
                    // Enemies that are hit are also aggroed onto the player and given a new
                    // pathfinding target.
                    tempStats.hpChange(-tempDamage, false, true);
                    tempStats.aggroed = true;
                    tempStats.aggroTarget = inv.playerReference;
                    tempStats.setAStarPathTarget();
                    if (isDamageCrit)
                    {
                        inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamage, 2);
                    }
                    else
                    {
                        inv.AddDamageEffect(hitColliders[i].transform.gameObject, tempDamage, 0);
                    }
                }
            }
        }


    }


    /// <summary>
    /// Removes the parent's second child (index 1) when its local height is above the top of the
    /// collider. The top is the highest point y, starting from 0; if no point lies above 0, as with
    /// a stump, it is recomputed from -100 so it becomes the true maximum, which may be negative.
    /// </summary>
    private void handleBonusLogic()
    {
        if (transform.parent.childCount > 1)
        {//Handling bonus items that are children of the larger global stump parent object

            float heightOfPolygonCollider = 0f;
            float heightOfPolygonColliderBelow0 = 0f;
            for (int i = 0; i < polygonCollider2DRef.points.Length; i++)//vector2 is the class, points is the array you are looping through
            {
                if (polygonCollider2DRef.points[i].y > heightOfPolygonCollider)
                {
                    heightOfPolygonCollider = polygonCollider2DRef.points[i].y;
                }
                if (polygonCollider2DRef.points[i].y < heightOfPolygonColliderBelow0)
                {
                    heightOfPolygonColliderBelow0 = polygonCollider2DRef.points[i].y;
                }
            }

            if (heightOfPolygonCollider == 0)//in the case of a stump, where it defaults back to zero
            {
                heightOfPolygonCollider = -100f;
                for (int i = 0; i < polygonCollider2DRef.points.Length; i++)//stump case
                {
                    if (polygonCollider2DRef.points[i].y > heightOfPolygonCollider)
                    {
                        heightOfPolygonCollider = polygonCollider2DRef.points[i].y;
                    }
                }
            }


            if (transform.parent.GetChild(1).transform.localPosition.y > heightOfPolygonCollider)
            {
                Destroy(transform.parent.GetChild(1).transform.gameObject);
            }
        }
    }

    /// <summary>
    /// Picks the item for a bonus: a common stump item (the dark variant for Dark Log parents),
    /// then each pity counter at its threshold rolls to override it, with later, rarer checks
    /// winning. Log at least 1 rolls 1 in 3, uncommon at least 1 rolls 1 in 5, very uncommon at
    /// least 2 rolls 1 in 15, rare at least 10 rolls 1 in 20, very rare at least 20 rolls 1 in 100.
    /// Each override resets only its own counter, so if both the uncommon and rare rolls succeed,
    /// the rare item is returned and both counters are cleared.
    /// </summary>
    string ReturnStumpItemName()
    {
        string tempItemToSpawn = "";

        if (transform.parent.name.Contains("Dark Log"))//Dark logs
        {
            tempItemToSpawn = inv.ReturnCommonDarkStumpItemName();
        }
        else
        {
            tempItemToSpawn = inv.ReturnCommonStumpItemName();
        }

        if (inv.LogItemCounter >= 1)
        {
            if (UnityEngine.Random.Range(0, 3) == 0)
            {

                tempItemToSpawn = "Hardwood Log";
                inv.LogItemCounter = 0;

            }
        }
        if (inv.UnCommonItemCounter >= 1)
        {
            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                tempItemToSpawn = inv.ReturnUnCommonStumpItemName();
                inv.UnCommonItemCounter = 0;
            }
        }
        if (inv.VeryUnCommonItemCounter >= 2)
        {
            if (UnityEngine.Random.Range(0, 15) == 0)
            {
                tempItemToSpawn = inv.ReturnVeryUnCommonStumpItemName();
                inv.VeryUnCommonItemCounter = 0;
            }
        }
        if (inv.RareItemCounter >= 10)
        {
            if (UnityEngine.Random.Range(0, 20) == 0)
            {
                tempItemToSpawn = inv.ReturnRareStumpItemName();
                inv.RareItemCounter = 0;
            }
        }

        if (inv.VeryRareItemCounter >= 20)
        {
            if (UnityEngine.Random.Range(0, 100) == 0)
            {
                tempItemToSpawn = inv.ReturnVeryRareStumpItemName();
                inv.VeryRareItemCounter = 0;
            }
        }



        return tempItemToSpawn;
    }

    /// <summary>
    /// Spawns one stump bonus inside the fixture's outline. All five pity counters rise first, so
    /// thresholds count bonus attempts. The box comes from the collider points with bounds starting
    /// at 0, so it always contains the pivot; the bottom is raised to at least 0.18, x is scaled by
    /// 0.73 and the top by 0.85. Points spanning x -0.5 to 0.6 and y up to 1.0 give x -0.365 to
    /// 0.438 and y 0.18 to 0.85. Trees and bushes use a fixed box instead.
    /// </summary>
    private void addBonusItem()
    {
        inv.LogItemCounter++;
        inv.UnCommonItemCounter++;
        inv.VeryUnCommonItemCounter++;
        inv.RareItemCounter++;
        inv.VeryRareItemCounter++;

        string tempItemToSpawn = "";
        tempItemToSpawn = ReturnStumpItemName();


        float leastPosX = 0;
        float mostPosX = 0;
        float leastPosY = 0;
        float mostPosY = 0;

        for (int i = 0; i < polygonCollider2DRef.points.Length; i++)//vector2 is the class, points is the array you are looping through
        {
            if (polygonCollider2DRef.points[i].x < leastPosX)
            {
                leastPosX = polygonCollider2DRef.points[i].x;
            }
            if (polygonCollider2DRef.points[i].x > mostPosX)
            {
                mostPosX = polygonCollider2DRef.points[i].x;
            }
            if (polygonCollider2DRef.points[i].y < leastPosY)
            {
                leastPosY = polygonCollider2DRef.points[i].y;
            }
            if (polygonCollider2DRef.points[i].y > mostPosY)
            {
                mostPosY = polygonCollider2DRef.points[i].y;
            }
        }

        if (leastPosY < 0.18f)
        {
            leastPosY = 0.18f;
        }

        leastPosX *= 0.73f;
        mostPosX *= 0.73f;
        mostPosY *= 0.85f;

        if (isTree || isBush)
        {
            leastPosX = -0.31f;
            mostPosX = 0.31f;
            leastPosY = 0.25f;
            mostPosY = 1.6f;
        }

        float randPosX = UnityEngine.Random.Range(leastPosX, mostPosX);
        float randPosY = UnityEngine.Random.Range(leastPosY, mostPosY);
        spawnBonus(tempItemToSpawn, randPosX, randPosY, -0.1f);
    }

    /// <summary>
    /// Same placement as addBonusItem, but the item is always a very uncommon stump item; the pity
    /// counters are still raised and none is reset.
    /// </summary>
    private void addBonusItem_MoreAxeBonusItems()
    {
        inv.LogItemCounter++;
        inv.UnCommonItemCounter++;
        inv.VeryUnCommonItemCounter++;
        inv.RareItemCounter++;
        inv.VeryRareItemCounter++;

        string tempItemToSpawn = "";
        tempItemToSpawn = inv.ReturnVeryUnCommonStumpItemName();


        float leastPosX = 0;
        float mostPosX = 0;
        float leastPosY = 0;
        float mostPosY = 0;

        for (int i = 0; i < polygonCollider2DRef.points.Length; i++)//vector2 is the class, points is the array you are looping through
        {
            if (polygonCollider2DRef.points[i].x < leastPosX)
            {
                leastPosX = polygonCollider2DRef.points[i].x;
            }
            if (polygonCollider2DRef.points[i].x > mostPosX)
            {
                mostPosX = polygonCollider2DRef.points[i].x;
            }
            if (polygonCollider2DRef.points[i].y < leastPosY)
            {
                leastPosY = polygonCollider2DRef.points[i].y;
            }
            if (polygonCollider2DRef.points[i].y > mostPosY)
            {
                mostPosY = polygonCollider2DRef.points[i].y;
            }
        }

        if (leastPosY < 0.18f)
        {
            leastPosY = 0.18f;
        }

        leastPosX *= 0.73f;
        mostPosX *= 0.73f;
        mostPosY *= 0.85f;

        if (isTree || isBush)
        {
            leastPosX = -0.31f;
            mostPosX = 0.31f;
            leastPosY = 0.25f;
            mostPosY = 1.6f;
        }

        float randPosX = UnityEngine.Random.Range(leastPosX, mostPosX);
        float randPosY = UnityEngine.Random.Range(leastPosY, mostPosY);
        spawnBonus(tempItemToSpawn, randPosX, randPosY, -0.1f);
    }

    /// <summary>
    /// Places the bonus prefab at the given offset from the parent, sets its item name before
    /// calling setSprite so the sprite matches the name, and parents it under the fixture so it is
    /// destroyed along with it.
    /// </summary>
    private void spawnBonus(string tempName, float tempPosX, float tempPosY, float tempPosZ)
    {
        Vector3 pos = new Vector3(tempPosX, tempPosY, tempPosZ);
        pos += transform.parent.position;

        go = Instantiate(inv.referenceToBonusPrefab, pos, Quaternion.identity) as GameObject;
        go.GetComponent<ItemData>().itemName = tempName;//get ItemData script and set the itemName to be whatever is coming into the function
        go.GetComponent<ItemData>().setSprite();//Call setSprite() from the ItemData instance
        go.transform.parent = transform.parent;
    }

    public void hasRespawnedBonusToFalse()
    {
        hasSpawnedBonus = false;
    }
}
