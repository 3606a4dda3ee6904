/*
 * Models a mineable rock whose state lives partly here and partly on the shared Inventory. Hits
 * arrive through clickedOn, which plays squash animations and damage numbers, lowers hp, may
 * attach bonus items, and calls DestroyThisRock once hp reaches zero. Destruction spawns
 * particles, frees the ground grid, updates pathfinding, notifies pets, drops items through
 * SpawnRocks and removes the parent object via StartDestroy and DoDestroy. Unity's OnDestroy then
 * counts quests and may spawn a mine ladder or bonus room. Awake must run before any of this,
 * since nearly every method dereferences the cached Inventory, sprite renderer, collider and
 * wiggle reference.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

/// <summary>
/// Sits on a child of the rock's root object: most methods treat transform.parent as the rock
/// itself, destroying it, scaling it, reading its grid position and parenting bonus items to it.
/// </summary>
public class InteractableRock : MonoBehaviour
{
    /// <summary>
    /// Season index the current sprite was last swapped for. CheckToSetSeasonOfSprite compares it
    /// with inv.currentSeason, so a swap happens once per change. A value of 3 or above, or a
    /// negative one, marks the sprite as needing the non-snowy set again.
    /// </summary>
    public int spriteSetToSeason = 0;

    public int questRock = 0;
    /// <summary>
    /// SetHPStatsForRocks maps these sizes to base hp 2, 5, 8, 12, 18 and 24, and Medium and larger
    /// also occupy two tiles. VerySmall and Small rocks never receive bonus items from addBonusItem
    /// or addBonusItem_Gem.
    /// </summary>
    public enum RockSizes
    {
        VerySmall = 0,
        Small = 1,
        SmallTall = 2,
        Medium = 3,
        Large = 4,
        Huge = 5,
    }

    /// <summary>
    /// Picks both the drop name in SpawnRocks and the particle prefab in DestroyThisRock. Slime
    /// rocks also forward each hit to a SpriteSlime component in clickedOn.
    /// </summary>
    public enum RockTypes
    {
        Tan = 0,
        LightGray = 1,
        White = 2,
        DarkSienna = 3,
        Sienna = 4,
        Forest = 5,
        Gray = 6,
        Ice = 7,
        DarkGray = 8,
        RedMountain = 9,
        BlackMountain = 10,
        DarkRedMountain = 11,
        MoltenMountain = 12,
        Slime = 13,
        Ocean = 14,
    }

    /// <summary>
    /// Iron overrides whatever name RockType chose with "Iron Ore" in SpawnRocks. The later random
    /// and card rolls can still replace it.
    /// </summary>
    public enum SpecialRockTypes
    {
        Normal = 0,
        Iron = 1,
    }

    /// <summary>
    /// Set once DestroyThisRock has run its full path. Further hits that arrive while the scale-out
    /// transition plays then cannot trigger a second round of drops.
    /// </summary>
    private bool rockIsDestroyed = false;

    /// <summary>
    /// Gates addBonusItem, addBonusItem_Gem and spawnBonus, so a rock with this off never grows
    /// bonus items on hit.
    /// </summary>
    public bool hasBonusItems = true;

    //this checks to see if the rock only drops items when destroyed(Replaces rock with pickle variable so we don't have to make new save values and such)
    public bool onlyDropsItemsOnDestruction = false;
    /// <summary>
    /// When true, the first terrain drop in SpawnRocks is placed 0.5 units toward negative z rather
    /// than directly above the rock.
    /// </summary>
    public bool spawnDropsOnlyInFront = false; // only used for npc cutscenes on the intro sequence to make sure items can be reached

    /// <summary>
    /// These three are toggled in OnDestroy, not DestroyThisRock. They react to any destruction of
    /// this object unless the inventory is tearing everything down.
    /// </summary>
    public GameObject OnDestroy_ActivateThis; // this activates an object when the rock is destroyed
    public GameObject OnDestroy_DisableThis; // this disables an object when the rock is destroyed
    public GameObject OnDestroy_DisableThis2; // this disables an object when the rock is destroyed

    public bool hasSpawnedBonus = false; // used to delay giving persistence to the "rock bonus item"

    /// <summary>
    /// Raised each time damage is applied by clickedOn, LoadRockState or SetRockStateBomb.
    /// </summary>
    private bool computeBonusLateUpdate = false;

    /// <summary>
    /// The Inspector hp is replaced in Awake by the size-based value from SetHPStatsForRocks. It
    /// can go negative after an overkill hit.
    /// </summary>
    [Header("Rock Information")]
    public int hp = 2;
    /// <summary>
    /// Either 1 or 2. It decides how many ground grid cells OnDestroy clears and whether ladder and
    /// bonus-room placement gets x jitter. SetHPStatsForRocks raises it to 2 for Medium and larger.
    /// </summary>
    public int widthOfTilesOccupied = 1;

    public InteractableRock.RockSizes RockSize = InteractableRock.RockSizes.Small;

    [Header("References")]
    public GameObject DamageText;

    public UnityEngine.Object Stone;

    public GameObject petsReference; // this is used by the following pet script to notify them that their targetted interaction fixture has been destroyed

    /// <summary>
    /// Shared Inventory from GameLoopHelper.inst. It holds game state, rarity counters, card
    /// bonuses, prefabs and the ground grid, and almost every method here uses it.
    /// </summary>
    private Inventory inv;
    private SpriteRenderer spriteRenderer;
    private playerStats playerStats;
    /// <summary>
    /// Found on this object or a parent. When none exists, Wiggle does nothing.
    /// </summary>
    private Wiggle wiggleRef; //reference Variable
    /// <summary>
    /// Its local points give the area bonus items spawn inside, and the height cutoff used by
    /// handleBonusLogic.
    /// </summary>
    private PolygonCollider2D polygonCollider2DRef;

    /// <summary>
    /// Multiplier on the base hp table. It stays 1 in this class, so a Large rock gets (int)(18 *
    /// 1) = 18.
    /// </summary>
    private float hpMult = 1;

    /// <summary>
    /// Set with savedPosition on every hit in clickedOn. savedPosition records the rock's world
    /// position at that moment.
    /// </summary>
    private bool shaking = false;
    private Vector3 savedPosition;

    /// <summary>
    /// Drives the falling bonus odds in clickedOn: 1 in 2 for the first, 1 in 14 for the second,
    /// then 1 in 50. It counts even when addBonusItem spawns nothing because the rock is too small.
    /// </summary>
    public int numberOfBonusesAdded = 0;

    /// <summary>
    /// Sum of every hitAmt passed to clickedOn, including damage beyond the remaining hp.
    /// </summary>
    public int totalDamageTaken = 0;

    public bool alreadySetToHaveDestroySFX = false;

    public RockTypes RockType = RockTypes.Tan;
    public SpecialRockTypes SpecialRockType = SpecialRockTypes.Normal;

    /// <summary>
    /// Compared with the rock's x in Wiggle to choose a direction. Until it is set, the default
    /// origin makes rocks at x &gt;= 0 wiggle left.
    /// </summary>
    public Vector3 positionOfLastObjectThatHit = new Vector3(0, 0, 0);

    /// <summary>
    /// Set alongside rockIsDestroyed when the full destruction path runs.
    /// </summary>
    public bool destroyThis = false;

    /// <summary>
    /// Holds the most recent bonus instance created by spawnBonus.
    /// </summary>
    private GameObject go;

    private void OnEnable()
    {
    }
    /// <summary>
    /// Unity also calls OnDisable just before destroying the object, so a destroyed rock leaves the
    /// shared InputUtility.rocks collection too.
    /// </summary>
    private void OnDisable()
    {
        InputUtility.rocks.Remove(this);
    }

    /// <summary>
    /// Swaps the sprite for the same-named one from the current season's set, so normal and snowy
    /// sprites must share names. Seasons 0 to 2 use EnvironmentalSprites and season 3 uses
    /// Snowy_EnvironmentalSprites. With no name match, spriteSetToSeason stays unchanged and the
    /// search repeats on the next call. Example: spriteSetToSeason 3 and currentSeason 1 finds the
    /// normal sprite and stores 1; a second call then does nothing.
    /// </summary>
    public void CheckToSetSeasonOfSprite()
    {
        if (inv != null)
        {
            if (inv.currentSeason <= 2)
            {
                // The default of 0 means a newly placed rock in seasons 0 to 2 is assumed to
                // already show its normal sprite. Only a snowy or negative marker triggers a swap
                // back.
                if (spriteSetToSeason >= 3 || spriteSetToSeason <= -1)
                {
                    //get sprite name
                    string tempSpriteName = spriteRenderer.sprite.name;

                    Sprite tempSpriteToSet = null;

                    for (int i = 0; i < inv.EnvironmentalSprites.Length; i++)
                    {
                        if (inv.EnvironmentalSprites[i].name == tempSpriteName)
                        {
                            tempSpriteToSet = inv.EnvironmentalSprites[i];
                            break;
                        }
                    }

                    if (tempSpriteToSet != null)
                    {
                        spriteRenderer.sprite = tempSpriteToSet;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
            }
            if (inv.currentSeason == 3)
            {
                // Indoor rocks keep their normal sprite in winter. Because spriteSetToSeason is
                // not set to 3 then, the indoor check repeats on every call.
                if ( spriteSetToSeason != 3 && !inv.ReturnTrueIfIndoors())
                {
                    //get sprite name
                    string tempSpriteName = spriteRenderer.sprite.name;

                    Sprite tempSpriteToSet = null;

                    for (int i = 0; i < inv.Snowy_EnvironmentalSprites.Length; i++)
                    {
                        if (inv.Snowy_EnvironmentalSprites[i].name == tempSpriteName)
                        {
                            tempSpriteToSet = inv.Snowy_EnvironmentalSprites[i];
                            break;
                        }
                    }

                    if (tempSpriteToSet != null)
                    {
                        spriteRenderer.sprite = tempSpriteToSet;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Caches everything the other methods rely on. FindWithTag("Player") must return an object
    /// carrying playerStats, or the GetComponent call throws.
    /// </summary>
    private void Awake()
    {
        //rock casts a shadow
        gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;

        // May be null when no pets exist. DestroyThisRock looks it up again before use.
        petsReference = GameObject.FindWithTag("FollowingPets");

        spriteRenderer = GetComponent<SpriteRenderer>();
        inv = GameLoopHelper.inst.GetInventory();
        playerStats = GameObject.FindWithTag("Player").GetComponent<playerStats>();
        wiggleRef = transform.GetComponentInParent<Wiggle>();
        polygonCollider2DRef = this.GetComponent<PolygonCollider2D>();

        // Runs here so hp and widthOfTilesOccupied match RockSize before any saved damage is
        // replayed through LoadRockState.
        SetHPStatsForRocks();
    }

   /// <summary>
   /// With a TransitionScale on this object, only its out transition is started and DoDestroy is
   /// not called here. Without one, the root is destroyed at once.
   /// </summary>
   private void StartDestroy()
    {
        var transitionScale = GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();
        if (transitionScale != null)
        {
            transitionScale.TransitionOut();
        }
        else
        {
            DoDestroy();
        }
    }

    /// <summary>
    /// Destroys the whole root, taking this component and any bonus-item siblings with it. Unity
    /// defers Destroy to the end of the frame, so OnDestroy runs afterwards. In zone 100, while the
    /// second intro blockade is active, each removal counts toward the bombs tutorial quest.
    /// </summary>
    public void DoDestroy()
    {
        if (inv.currentZoneNumber == 100)
        {
            if (inv.introCutsceneRoadBlockadeRef2.activeSelf)
            {
                inv.AddToCardQuestValue("Bombs Tutorial Quest", 1);
            }
        }

        Destroy(this.transform.parent.gameObject);
    }
    /// <summary>
    /// Unity calls this for any destruction, including scene teardown.
    /// inProcessOfDestroyingEverything and DestroyingAllGameData keep rewards and cutscenes from
    /// firing then. In zone 100, each removal while the first blockade is active advances the
    /// roadblock tutorial. Each intro cutscene starts once its blockade object has at most one
    /// child left and its matching intro flag is set.
    /// </summary>
    public void OnDestroy()
    {
        if (!inv.inProcessOfDestroyingEverything && inv != null)
        {
            if (inv.currentZoneNumber == 100 && !inv.DestroyingAllGameData)
            {
                if (inv.introCutsceneRoadBlockadeRef.activeSelf)
                {
                    inv.AddToCardQuestValue("Roadblock Tutorial Quest", 1);
                }

                if (inv.introCutsceneRoadBlockadeRef.transform.childCount <= 1 && inv.doingIntroCutscene)
                {
                    inv.StartCutscene_Intro_1();
                }
                if (inv.introCutsceneRoadBlockadeRef2.transform.childCount <= 1 && inv.doingIntroCutscene2)
                {
                    inv.StartCoroutine(inv.StartCutscene_Intro_4_IEnumerator(2));
                }
            }

            // Every destroyed rock counts toward the mining quest, including in zones where
            // ladders and bonus rooms cannot appear.
            inv.AddToCardQuestValue("Mining Quest", 1);

            //This is a chance to spawn the ladder pox that will allow the player to fight bosses and progress to the next zone

            bool tempTriggerLadder = false;
            bool tempTriggerBonusRoom = false;

            // Random.Range with int bounds excludes the maximum, so the bonus room has a 1 in 31
            // chance and the ladder a 1 in 9 chance. Both can succeed, but the if/else-if further
            // down gives the ladder priority and drops the bonus room.
            if (inv.ReturnTrue_IfInZoneWhereCanSpawnBonusRoomOrLadder())
            {
                if (UnityEngine.Random.Range(0, (int)(31)) == 0)
                {
                    tempTriggerBonusRoom = true;
                    inv.clickDelayCounter = -25;
                }


                if (UnityEngine.Random.Range(0, (int)(9)) == 0)
                {
                    tempTriggerLadder = true;
                    inv.clickDelayCounter = -25;
                }
                else
                {
                    // Counts scene-data children that hold a rock and sit at y >= 49.9, stopping
                    // once the count passes 5. tempTamt therefore ends between 0 and 6, since only
                    // "few left" matters.
                    int tempTamt = 0;

                    for (int i = 0; i < inv.referenceToSceneData.transform.childCount; i++)
                    {
                        if (inv.referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableRock>() != null)
                        {
                            if (inv.referenceToSceneData.transform.GetChild(i).transform.position.y >= 49.9f)
                            {
                                tempTamt++;

                                if (tempTamt > 5)
                                {
                                    break;
                                }
                            }
                        }
                    }


                    // With 5 or fewer such rocks left and no child whose name contains "Mine
                    // Ladder", a ladder is forced. A floor thinned out this far therefore gets a
                    // ladder if it has none.
                    if (tempTamt <= 5)
                    {
                        int tempTamt2 = 0;
                        for (int i = 0; i < inv.referenceToSceneData.transform.childCount; i++)
                        {
                            if (inv.referenceToSceneData.transform.GetChild(i).name.Contains("Mine Ladder"))
                            {
                                tempTamt2++;
                            }
                        }

                        if (tempTamt2 == 0)
                        {
                            Debug.Log("~~~ Rocks Remaining In Scene = " + tempTamt.ToString() + " - FORCE SPAWNING LADDER");

                            tempTriggerLadder = true;
                            inv.clickDelayCounter = -25;
                        }
                    }

                    // With at most one counted rock left, the clearing reward popup and item are
                    // granted and a ladder is forced. Unlike the block above, this does not check
                    // for an existing ladder.
                    if (tempTamt <= 1)
                    {
                        Debug.Log("Rocks Remaining In Scene = " + tempTamt.ToString() + " - FORCE SPAWNING LADDER");

                        tempTriggerLadder = true;

                        inv.addPopUpToList("Treasure Chest", 1, true, "All rocks destroyed!", true);
                        inv.AddItemToInventory(inv.TotallyClearedMineLevelOfRocksReward(), 1);



                        inv.clickDelayCounter = -25;
                    }
                }
            }
            // A one-wide rock frees cell (floor x, floor z). A two-wide one frees the cells at x -
            // 0.5 and x + 0.5, so a root at x = 10.0 frees cells 9 and 10, and one at x = 10.5
            // frees 10 and 11. Index errors are only logged, so the rest of OnDestroy still runs.
            if (widthOfTilesOccupied == 1)
            {
                try
                {
                    inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(transform.parent.transform.position.x), (int)Mathf.Floor(transform.parent.transform.position.z)] = false;

                }
                catch (Exception ex)
                {
                    Debug.LogError("An error occurred: " + ex.Message);
                }
            }
            else if (widthOfTilesOccupied >= 2)
            {
                try
                {
                    inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(transform.parent.transform.position.x - 0.5f), (int)Mathf.Floor(transform.parent.transform.position.z)] = false;

                    inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(transform.parent.transform.position.x + 0.5f), (int)Mathf.Floor(transform.parent.transform.position.z)] = false;

                }
                catch (Exception ex)
                {
                    Debug.LogError("An error occurred: " + ex.Message);
                }
            }

            // These fire on every destruction that passes the outer check, whether or not a ladder
            // or bonus room appears.
            if (OnDestroy_ActivateThis != null)
            {
                OnDestroy_ActivateThis.SetActive(true);
            }

            if (OnDestroy_DisableThis != null)
            {
                OnDestroy_DisableThis.SetActive(false);
            }

            if (OnDestroy_DisableThis2 != null)
            {
                OnDestroy_DisableThis2.SetActive(false);
            }


            // The ladder spawns on the rock's cell. For two-wide rocks, ±0.2 of x jitter picks
            // either covered cell when the root sits on a boundary: x = 10.0 gives floor(9.8 to
            // 10.2), so 9 or 10. Afterwards allLadderObjects is rebuilt with
            // Resources.FindObjectsOfTypeAll, which also returns inactive objects. The hideFlags
            // filter leaves out hidden internal ones.
            if (tempTriggerLadder)
            {
                //Talk about ladder

                inv.clickDelayCounter = -30;

                //Play sound effect and trigger popup

                inv.referenceAudioScript.PlaySFX("Mine Ladder Appeared", default);

                if (widthOfTilesOccupied >= 2)
                {
                    inv.spawnFixtureOnGrid("Mine Ladder", (int)Mathf.Floor(transform.parent.transform.position.x + UnityEngine.Random.Range(-0.2f, 0.2f)), (int)Mathf.Floor(transform.parent.transform.position.z));
                }
                else
                {
                    inv.spawnFixtureOnGrid("Mine Ladder", (int)Mathf.Floor(transform.parent.transform.position.x), (int)Mathf.Floor(transform.parent.transform.position.z));
                }

                // Integer range 0 to 3 picks one of four popup lines with equal odds.
                int tempRng = UnityEngine.Random.Range(0, 4);

                if (tempRng == 0)
                {
                    inv.addPopUpToList("Player Face", 1, true, "You Found the way down!", true);
                }
                else if (tempRng == 1)
                {
                    inv.addPopUpToList("Player Face", 1, true, "A ladder appeared!", true);
                }
                else if (tempRng == 2)
                {
                    inv.addPopUpToList("Player Face", 1, true, "Be careful, each level is more difficult than the last!", true);
                }
                else if (tempRng == 3)
                {
                    inv.addPopUpToList("Player Face", 1, true, "It looks like it goes down!", true);
                }

                //Refresh References Too

                inv.allLadderObjects = Resources.FindObjectsOfTypeAll<GameObject>()
.Where(go => go.name.Contains(" Ladder") && go.hideFlags == HideFlags.None)
.ToArray();
            }
            else if (tempTriggerBonusRoom)
            {
                // Same placement rules as the ladder. Afterwards allBonusRoomDoorObjects is
                // rebuilt from every object whose name contains "Bonus Room".
                inv.clickDelayCounter = -70;
                //Play sound effect and trigger popup

                inv.referenceAudioScript.PlaySFX("Bonus Room Appeared", default);

                if (widthOfTilesOccupied >= 2)
                {
                    inv.spawnFixtureOnGrid("Bonus Room", (int)Mathf.Floor(transform.parent.transform.position.x + UnityEngine.Random.Range(-0.2f, 0.2f)), (int)Mathf.Floor(transform.parent.transform.position.z));
                }
                else
                {
                    inv.spawnFixtureOnGrid("Bonus Room", (int)Mathf.Floor(transform.parent.transform.position.x), (int)Mathf.Floor(transform.parent.transform.position.z));
                }

                // Integer range 0 to 1 picks one of two popup lines.
                int tempRng = UnityEngine.Random.Range(0, (int)(2));

                if (tempRng == 0)
                {
                    inv.addPopUpToList("Player Face", 1, true, "You found a mysterious door!", true);
                }
                else if (tempRng == 1)
                {
                    inv.addPopUpToList("Player Face", 1, true, "Bonus room appeared!", true);
                }

                //Refresh References Too

                inv.allBonusRoomDoorObjects = Resources.FindObjectsOfTypeAll<GameObject>()
.Where(go => go.name.Contains("Bonus Room") && go.hideFlags == HideFlags.None)
.ToArray();
            }
        }




    }
    /// <summary>
    /// The cast truncates. With hpMult at 1.5, a Small rock would get (int)7.5 = 7. Width is only
    /// ever raised to 2 here, never set back to 1.
    /// </summary>
    public void SetHPStatsForRocks()
    {
        if (RockSize.Equals(RockSizes.VerySmall))
        {
            hp = (int)((2) * hpMult);
        }
        else if (RockSize.Equals(RockSizes.Small))
        {
            hp = (int)((5) * hpMult);
        }
        else if (RockSize.Equals(RockSizes.SmallTall))
        {
            hp = (int)((8) * hpMult);
        }
        else if (RockSize.Equals(RockSizes.Medium))
        {
            hp = (int)((12) * hpMult);
            widthOfTilesOccupied = 2;
        }
        else if (RockSize.Equals(RockSizes.Large))
        {
            hp = (int)((18) * hpMult);
            widthOfTilesOccupied = 2;
        }
        else if (RockSize.Equals(RockSizes.Huge))
        {
            hp = (int)((24) * hpMult);
            widthOfTilesOccupied = 2;
        }
    }

    /// <summary>
    /// A hitter exactly level with the rock in x wiggles it left. The first argument to
    /// ManualWiggle picks the side: 0 for left, 1 for right.
    /// </summary>
    public void Wiggle(float tempWiggleRange = 0.07f)
    {
        if (wiggleRef != null)
        {
            if(positionOfLastObjectThatHit.x <= this.transform.position.x)
            {
                wiggleRef.ManualWiggle(0, tempWiggleRange, 2); // Left as default
            }
            else
            {
                wiggleRef.ManualWiggle(1, tempWiggleRange, 2); // right
            }
        }
    }

    /// <summary>
    /// Chooses one drop name and drops it, with extra copies and card-bonus items on further rolls.
    /// DestroyThisRock calls this once during the intro and twice otherwise. Each call yields one
    /// base drop plus a 1 in 3 extra, so outside the intro a rock averages about 2.67 base drops
    /// before card bonuses.
    /// </summary>
    void SpawnRocks()
    {
        // When set, destruction yields none of these drops, including card-bonus ones. Bonus items
        // that grew on the rock during hits are unaffected.
        if (!onlyDropsItemsOnDestruction)
        {
            bool tempCanSpawn = true;

            string tempRockName = "";

            // "Stone" stays only for a RockType with no branch below. Tan, Sienna, DarkRedMountain
            // and MoltenMountain roll for variants at 1 in 4, 1 in 10, 1 in 11 and 1 in 3.
            tempRockName = "Stone";

            if (RockType.Equals(RockTypes.Tan))
            {
                tempRockName = "Tan Stone";

                if (UnityEngine.Random.Range(0, (int)(4)) == 0)
                {
                    tempRockName = "Sandstone";
                }
            }
            else if (RockType.Equals(RockTypes.LightGray))
            {
                tempRockName = "Light Gray Stone";
            }
            else if (RockType.Equals(RockTypes.White))
            {
                tempRockName = "White Stone";
            }
            else if (RockType.Equals(RockTypes.DarkSienna))
            {
                tempRockName = "Dark Sienna Stone";
            }
            else if (RockType.Equals(RockTypes.Sienna))
            {
                tempRockName = "Sienna Stone";

                if (UnityEngine.Random.Range(0, (int)(10)) == 0)
                {
                    tempRockName = "Dark Sienna Stone";
                }
            }
            else if (RockType.Equals(RockTypes.Forest))
            {
                tempRockName = "Forest Stone";
            }
            else if (RockType.Equals(RockTypes.Gray))
            {
                tempRockName = "Gray Stone";
            }
            else if (RockType.Equals(RockTypes.Ocean))
            {
                tempRockName = "Ocean Stone";
            }
            else if (RockType.Equals(RockTypes.RedMountain))
            {
                tempRockName = "Red Mountain Stone";
            }
            else if (RockType.Equals(RockTypes.BlackMountain))
            {
                tempRockName = "Black Mountain Stone";
            }
            else if (RockType.Equals(RockTypes.DarkRedMountain))
            {
                tempRockName = "Dark Red Mountain Stone";

                if (UnityEngine.Random.Range(0, (int)(11)) == 0)
                {
                    tempRockName = "Magma Stone";
                }
            }
            else if (RockType.Equals(RockTypes.MoltenMountain))
            {
                tempRockName = "Molten Mountain Stone";

                if (UnityEngine.Random.Range(0, (int)(3)) == 0)
                {
                    tempRockName = "Magma Stone";
                }
            }
            else if (RockType.Equals(RockTypes.Ice))
            {
                tempRockName = "Ice";
            }
            else if (RockType.Equals(RockTypes.DarkGray))
            {
                tempRockName = "Dark Gray Stone";
            }
            else if (RockType.Equals(RockTypes.Slime))
            {
                tempRockName = "Slime";
            }

            if (SpecialRockType.Equals(SpecialRockTypes.Iron))
            {
                tempRockName = "Iron Ore";
            }

            if (inv.BathHouseIsUnlocked && !inv.BathHouseIsUnlocked)
            {
                if (UnityEngine.Random.Range(0, (int)(50)) == 0)
                {
                    tempRockName = "Magma Stone";
                }
            }

            bool tempRandomSpawnItems = false;

            // Two independent 1 in 11 rolls can replace the stone name with a mining item, and the
            // second wins when both hit. Such items go straight to the inventory with an
            // above-head display, while plain stones land on the terrain.
            if (UnityEngine.Random.Range(0, (int)(11)) == 0)
            {
                tempRockName = inv.ReturnVeryCommonMiningItemName();
                tempRandomSpawnItems = true;
            }

            if (UnityEngine.Random.Range(0, (int)(11)) == 0)
            {
                tempRockName = ReturnMiningItemName2();
                tempRandomSpawnItems = true;
            }

            if (tempCanSpawn)
            {
                if (spawnDropsOnlyInFront)
                {
                    if (tempRandomSpawnItems)
                    {
                        AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName);
                    }
                    else
                    {
                        inv.spawnItemOnTerrainOnly(tempRockName, this.transform.position + new Vector3(0, 1f, -0.5f));
                    }
                }
                else
                {
                    if (tempRandomSpawnItems)
                    {
                        AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName);
                    }
                    else
                    {
                        inv.spawnItemOnTerrainOnly(tempRockName, this.transform.position + new Vector3(0, 1f, 0));
                    }
                }

                // A 1 in 3 chance of a second copy of the same item, delayed 0.5 s when it goes to
                // the inventory.
                if (UnityEngine.Random.Range(0, (int)(3)) == 0)
                {
                    if (tempRandomSpawnItems)
                    {
                        AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName, 0.5f);
                    }
                    else
                    {
                        inv.spawnItemOnTerrainOnly(tempRockName, this.transform.position + new Vector3(0, 1f, -0.5f));
                    }
                }
            }
            // With the card active, a 1 in 3 roll applies only while the hotbar item name contains
            // "Pickaxe". It adds one more copy and then a further 1 in 3 copy, at delays of 0.75 s
            // and 1 s.
            if (inv.CardBonus_MorePickaxeDrops >= 1)
            {
                if (UnityEngine.Random.Range(0, (int)(3)) == 0)
                {
                    if (inv.hotbarItemName.Contains("Pickaxe"))
                    {
                        inv.addPopUpToList("Pickaxe", 1, true, "More Pickaxe Drops.", true, 215);
                        if (tempCanSpawn)
                        {
                            if (tempRandomSpawnItems)
                            {
                                AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName, 0.75f);
                            }
                            else
                            {
                                inv.spawnItemOnTerrainOnly(tempRockName, this.transform.position + new Vector3(0, 1f, -0.5f));
                            }
                            if (UnityEngine.Random.Range(0, (int)(3)) == 0)
                            {
                                if (tempRandomSpawnItems)
                                {
                                    AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName, 1f);
                                }
                                else
                                {
                                    inv.spawnItemOnTerrainOnly(tempRockName, this.transform.position + new Vector3(0, 1f, -0.5f));
                                }
                            }
                        }
                    }
                }
            }

            // With the card active, a 1 in 5 roll replaces the name with a common mining item that
            // always goes to the inventory, plus a 1 in 3 second copy. Later blocks assign their
            // own names, so this replacement does not leak into them.
            if (inv.CardBonus_MoreMiningDrops >= 1)
            {
                if (UnityEngine.Random.Range(0, (int)(5)) == 0)
                {
                    inv.addPopUpToList("Pickaxe", 1, true, "More Mining Drops.", true, 215);

                    tempRockName = inv.ReturnCommonMiningItemName();

                    if (tempCanSpawn)
                    {
                        AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName, 0.75f);
                              
                        if (UnityEngine.Random.Range(0, (int)(3)) == 0)
                        {
                            AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName, 1f);
                        }
                    }
                }
            }

            // With the card active, a 1 in 30 roll adds one rare mining item, shown after 1.25 s.
            if (inv.CardBonus_BottleOfLuck >= 1)
            {
                if (UnityEngine.Random.Range(0, (int)(30)) == 0)
                {
                    tempRockName = inv.ReturnRareMiningItemName();

                    inv.addPopUpToList("Card Pack", 1, true, "Bottle Of Luck. Found " + tempRockName + ".", true, 215);

                    AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName, 1.25f);
                }
            }

            // With the card active, a 1 in 20 roll adds one Clover, shown after 1.5 s.
            if (inv.CardBonus_LuckyClover >= 1)
            {
                if (UnityEngine.Random.Range(0, (int)(20)) == 0)
                {
                    tempRockName = "Clover";

                    inv.addPopUpToList("Card Pack", 1, true, "Lucky Clover. Found " + tempRockName + ".", true, 215);

                    AddItemToInventoryAndDoAboveHeadWithDelay(tempRockName, 1.5f);
                }
            }
        }
    }

    /// <summary>
    /// Needs at least two TransitionScale components on the root whenever one exists. The first
    /// squashes the root from a start scale of (1,0,0), and the second squashes this object from
    /// (0,1,0). A hit is skipped while the first transition's current step is unfinished, so rapid
    /// hits don't restart the animation midway. Crits use different curves and last 0.16 × 1.4 =
    /// 0.224 s instead of 0.16 s.
    /// </summary>
    public void ScaleOnHit(int isCrit = 0)
    {
        if (transform.parent.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>() != null)
        {
            BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale[] aTransitionScales = transform.parent.GetComponents<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();

            BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale tempTransitionScale = aTransitionScales[0];

            bool tempCanRunScaler = true;

            if (tempTransitionScale.CurrentTransitionStep != null)
            {
                if (tempTransitionScale.CurrentTransitionStep.Progress == 1)
                {
                    tempCanRunScaler = true;
                }
                else
                {
                    tempCanRunScaler = false;
                }
            }

            if (tempCanRunScaler)
            {
                tempTransitionScale.TransitionInConfig.Delay = 0f;
                tempTransitionScale.Target = transform.parent.gameObject;

                tempTransitionScale.InConfig.StartScale = new Vector3(1, 0, 0);

                float tempDuration = 0.16f;

                if (isCrit == 1)
                {
                    tempTransitionScale.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_HitInteractableFixture_Crit;
                    tempTransitionScale.TransitionInConfig.Duration = tempDuration * 1.4f;
                }
                else
                {
                    tempTransitionScale.TransitionInConfig.AnimationCurve = inv.AnimationCurve1_HitInteractableFixture;
                    tempTransitionScale.TransitionInConfig.Duration = tempDuration;
                }
                tempTransitionScale.TransitionIn();

                BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale tempTransitionScale2 = aTransitionScales[1];

                tempTransitionScale2.TransitionInConfig.Delay = 0f;
                tempTransitionScale2.Target = gameObject;
                tempTransitionScale2.InConfig.StartScale = new Vector3(0, 1, 0);

                if (isCrit == 1)
                {
                    tempTransitionScale2.TransitionInConfig.AnimationCurve = inv.AnimationCurve2_HitInteractableFixture_Crit;
                    tempTransitionScale2.TransitionInConfig.Duration = tempDuration * 1.4f;
                }
                else
                {
                    tempTransitionScale2.TransitionInConfig.AnimationCurve = inv.AnimationCurve2_HitInteractableFixture;
                    tempTransitionScale2.TransitionInConfig.Duration = tempDuration;
                }

                tempTransitionScale2.TransitionIn();
            }
        }
    }
    /// <summary>
    /// Main hit entry. type chooses where the damage number appears: 0 uses the player's saved
    /// interaction point, 1 the pet's, and other values show none. Example: hp 3 and hitAmt 5 give
    /// an overflow of 2 and hp -2, so the rock is destroyed.
    /// </summary>
    public void clickedOn(int hitAmt = 1, string specialCase = "", int type = 0, bool tempRockHitCriticalHit = false)
    {
        if (RockType.Equals(RockTypes.Slime))
        {
            GetComponent<Torvatra.WelroRex.SpriteSlime>().HitSlime();
        }

        if (tempRockHitCriticalHit)
        {
            ScaleOnHit(1);

            if(type == 0)
            {
                inv.AddDamageEffectV3(inv.savedInteractionV3, hitAmt, 102);
            }
            else if(type == 1)
            {
                inv.AddDamageEffectV3(inv.savedPetInteractionV3, hitAmt, 102);
            }
        }
        else
        {
            ScaleOnHit(0);

            if (type == 0)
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
        int tempRockDamageOverRemainingHP = 0;
        if (hp < hitAmt)
        {
            tempRockDamageOverRemainingHP = hitAmt - hp;
        }

        hp -= hitAmt;
        totalDamageTaken += hitAmt;

        // One bonus roll per hit, with odds that fall as bonuses pile up. The count increases
        // whenever the roll succeeds, even if addBonusItem spawns nothing.
        if (numberOfBonusesAdded == 0)
        {
            if (UnityEngine.Random.Range(0, (int)(2)) == 0)
            {
                addBonusItem();
                numberOfBonusesAdded += 1;
            }
        }
        else if (numberOfBonusesAdded == 1)
        {
            if (UnityEngine.Random.Range(0, (int)(14)) == 0)
            {
                addBonusItem();
                numberOfBonusesAdded += 1;
            }
        }
        else if (numberOfBonusesAdded >= 2)
        {
            if (UnityEngine.Random.Range(0, (int)(50)) == 0)
            {
                addBonusItem();
                numberOfBonusesAdded += 1;
            }
        }

        // The card rolls can each add one more bonus while four or fewer bonuses exist. After a
        // fifth, only the 1 in 50 base roll continues.
        if (numberOfBonusesAdded <= 3)// + 1 for special cards
        {
            if (inv.CardBonus_MorePickaxeBonusItems >= 1)
            {
                if (UnityEngine.Random.Range(0, (int)(10)) == 0)
                {
                    inv.addPopUpToList("Pickaxe", 1, true, "More Pickaxe Bonus Items.", true, 215);

                    addBonusItem();
                    numberOfBonusesAdded += 1;
                }
            }
        }

        if (numberOfBonusesAdded <= 3)// + 1 for special cards
        {
            if (inv.CardBonus_MoreBonusGems >= 1)
            {
                if (UnityEngine.Random.Range(0, (int)(20)) == 0)
                {
                    inv.addPopUpToList("Pickaxe", 1, true, "More Bonus Gems.", true, 215);

                    addBonusItem_Gem();
                    numberOfBonusesAdded += 1;
                }
            }
        }


        // Hits landing after destruction still reach here with hp at or below zero.
        // DestroyThisRock's rockIsDestroyed check stops them from repeating the drops.
        if (hp <= 0)
        {
            DestroyThisRock();
        }
        else
        {
            if(tempRockDamageOverRemainingHP > 0)
            {
                if (specialCase.Equals("Loading"))
                {
                    clickedOn(tempRockDamageOverRemainingHP, specialCase);
                }
                else
                {
                    clickedOn(tempRockDamageOverRemainingHP);
                }
            }
        }
    }

    /// <summary>
    /// In game state 900, this only starts removal. That skips drops, particles, grid and
    /// pathfinding updates, and leaves rockIsDestroyed unset. The isBomb argument is not read by
    /// this method.
    /// </summary>
    public void DestroyThisRock(bool isBomb = false)
    {
        if (inv.gameState == 900)
        {
            if (!rockIsDestroyed)
            {
                StartDestroy();
            }
        }
        else
        {
            if (!rockIsDestroyed)
            {
                // Bonus items already growing on the rock are dropped on the ground when their
                // alpha passes ClickOnBonusOnRock's threshold but is below 1.
                for (int i = 0; i < transform.parent.transform.childCount; i++)
                {
                    if (transform.parent.transform.GetChild(i).transform.GetComponent<ClickOnBonusOnRock>() != null)
                    {
                        ClickOnBonusOnRock scriptRef = transform.parent.transform.GetChild(i).transform.GetComponent<ClickOnBonusOnRock>();

                        if (scriptRef.IsAlphaHighEnoughForDestroyingMainObject())
                        {
                            if(scriptRef.AlphaIs() < 1)
                            {
                                inv.spawnItemOnTerrainOnly(transform.parent.transform.GetChild(i).transform.GetComponent<ItemData>().itemName, this.transform.position + new Vector3(0, 1f, 0));
                            }
                        }
                    }
                }

                // Each RockType spawns its own particle prefab at the rock. A type without a
                // branch spawns none.
                if (RockType.Equals(RockTypes.Tan))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.TanRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.LightGray))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.LightGrayRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.White))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.WhiteRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.DarkSienna))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.DarkSiennaRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.Sienna))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.SiennaRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.Forest))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.ForestRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.Gray))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.GrayRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.Ice))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.IceRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.DarkGray))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.DarkGrayRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.RedMountain))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.RedMountainRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.BlackMountain))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.BlackMountainRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.DarkRedMountain))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.DarkRedMountainRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.MoltenMountain))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.MoltenMountainRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.Slime))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.SlimeRockBitsPrefab, this.transform.position, Quaternion.identity);
                }
                else if (RockType.Equals(RockTypes.Ocean))
                {
                    //spawn dust particles for normal rock

                    Instantiate(inv.OceanRockBitsPrefab, this.transform.position, Quaternion.identity);
                }

                // Clears only the rock's own cell here, and ignores any failure. OnDestroy clears
                // the grid again, covering both cells of wide rocks.
                try
                {
                    inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(transform.parent.transform.position.x), (int)Mathf.Floor(transform.parent.transform.position.z)] = false;

                }
                catch
                {

                }

                // Moving the root to layer 0 before UpdatePlacedFixture lets the A* update see the
                // spot as free.
                transform.parent.gameObject.layer = 0;
                inv.referenceToAstarPath.UpdatePlacedFixture(transform.parent.gameObject); // astar

                // Both flags are set before drops and removal begin, so hits during the out
                // transition are ignored.
                destroyThis = true;

                rockIsDestroyed = true;

                //this sizable chunk of code handles messaging the pets following the player that the interaction target they are trying to target is no longer there,
                //so to stop trying to auto walk to the now dead target

                if (petsReference == null)
                {
                    // The lookup is repeated in case no pets existed during Awake. The code then
                    // expects the tagged object to exist.
                    petsReference = GameObject.FindWithTag("FollowingPets");
                }
                // Every child of the pets object must carry CreatureStats. Each one checks whether
                // its current target is out of hp.
                if (petsReference.transform.childCount > 0)
                {
                    for (int i = 0; i < petsReference.transform.childCount; i++)
                    {
                        petsReference.transform.GetChild(i).GetComponent<CreatureStats>().CheckIfInteractionTargetHasNoHP();
                    }
                }

                // The intro rolls drops once; normal play rolls them twice.
                if (inv.currentlyDoingIntro)
                {
                    SpawnRocks();
                }
                else
                {
                    SpawnRocks();
                    SpawnRocks();
                }

                StartDestroy();
            }
        }
    }

    /// <summary>
    /// Replays saved damage without effects, bonuses or destruction, so hp can reach zero or below
    /// without destroying the rock. It fetches the sprite renderer itself instead of relying on
    /// Awake's cache.
    /// </summary>
    public void LoadRockState(int hitAmt)
    {
        spriteRenderer = GetComponent<SpriteRenderer>();

        computeBonusLateUpdate = true;
        int tempRockDamageOverRemainingHP = 0;
        if (hp < hitAmt)
        {
            tempRockDamageOverRemainingHP = hitAmt - hp;
        }

        hp -= hitAmt;

        if(tempRockDamageOverRemainingHP > 0 && hp > 0)
        {
            LoadRockState(tempRockDamageOverRemainingHP);
        }
    }

    /// <summary>
    /// Applies bomb damage. A destroyed rock gets size-based bomb rolls: one for VerySmall and
    /// Medium, three for Large, two for the rest. It then goes through DestroyThisRock, which also
    /// runs SpawnRocks. The squash only plays when the hit doesn't exceed hp, so hp 5 hit for 5
    /// both destroys and squashes.
    /// </summary>
    public void SetRockStateBomb(int hitAmt)
    {
        spriteRenderer = GetComponent<SpriteRenderer>();

        computeBonusLateUpdate = true;
        int tempRockDamageOverRemainingHP = 0;
        if (hp < hitAmt)
        {
            tempRockDamageOverRemainingHP = hitAmt - hp;
        }

        hp -= hitAmt;

        if (hp <= 0)
        {
            if (RockSize.Equals(RockSizes.Medium))
            {
                SpawnBombDrops();
            }
            else if (RockSize.Equals(RockSizes.VerySmall))
            {
                SpawnBombDrops();
            }
            else if (RockSize.Equals(RockSizes.Large))
            {
                SpawnBombDrops();
                SpawnBombDrops();
                SpawnBombDrops();
            }
            else
            {
                SpawnBombDrops();
                SpawnBombDrops();
            }



            DestroyThisRock(true);
        }

        if (tempRockDamageOverRemainingHP == 0)
        {
            ScaleOnHit();
        }
    }

    /// <summary>
    /// Half of all calls drop nothing. A successful roll first bumps four rarity counters, but not
    /// the ore counter, then picks a name through ReturnMiningItemName. During the intro, any name
    /// containing "Stone" is kept only 1 in 3 times.
    /// </summary>
    public void SpawnBombDrops()
    {
        if (UnityEngine.Random.Range(0, (int)(2)) == 0)
        {
            bool tempCanSpawn = true;

            inv.UnCommonItemCounter += 1;
            inv.VeryUnCommonItemCounter += 1;
            inv.RareItemCounter += 1;
            inv.VeryRareItemCounter += 1;

            if (inv.currentlyDoingIntro)
            {
                string tempMiningItemIntro = ReturnMiningItemName();

                if (tempMiningItemIntro.Contains("Stone"))
                {
                    if (UnityEngine.Random.Range(0, (int)(3)) != 0)
                    {
                        return;
                    }
                }

                if (tempCanSpawn)
                {
                    inv.spawnItemOnTerrainOnly(tempMiningItemIntro, this.transform.position + new Vector3(0, 1f, 0));
                }
            }
            else
            {
                string tempMiningItem = ReturnMiningItemName();

                if (tempCanSpawn)
                {
                    inv.spawnItemOnTerrainOnly(tempMiningItem, this.transform.position + new Vector3(0, 1f, 0));
                }
            }
        }
    }

    /// <summary>
    /// Starts from a common item. Each tier below can override it, so the last successful roll
    /// wins. The counters work as pity thresholds: ore needs at least 1, uncommon 1, very uncommon
    /// 2, rare 10 and very rare 20, with chances of 1/3, 1/5, 1/15, 1/20 and 1/100. A success
    /// resets that tier's counter. Example: RareItemCounter 12 plus a hit gives a rare item and
    /// resets the counter to 0.
    /// </summary>
    string ReturnMiningItemName()
    {
        string tempMiningItem = "Stone";

        if (RockType.Equals(RockTypes.Slime))
        {
            tempMiningItem = "Slime";
        }

        tempMiningItem = inv.ReturnCommonMiningItemName();

        if (inv.OreItemCounter >= 1)
        {
            if (UnityEngine.Random.Range(0, (int)(3)) == 0)
            {
                tempMiningItem = "Iron Ore";
                inv.OreItemCounter = 0;
            }
        }

        if (inv.UnCommonItemCounter >= 1)
        {
            if (UnityEngine.Random.Range(0, (int)(5)) == 0)
            {
                tempMiningItem = inv.ReturnUnCommonMiningItemName();
                inv.UnCommonItemCounter = 0;
            }
        }

        if (inv.VeryUnCommonItemCounter >= 2)
        {
            if (UnityEngine.Random.Range(0, (int)(15)) == 0)
            {
                tempMiningItem = inv.ReturnVeryUnCommonMiningItemName();
                inv.VeryUnCommonItemCounter = 0;
            }
        }

        if (inv.RareItemCounter >= 10)
        {
            if (UnityEngine.Random.Range(0, (int)(20)) == 0)
            {
                tempMiningItem = inv.ReturnRareMiningItemName();
                inv.RareItemCounter = 0;
            }
        }

        if (inv.VeryRareItemCounter >= 20)
        {
            if (UnityEngine.Random.Range(0, (int)(100)) == 0)
            {
                tempMiningItem = inv.ReturnVeryRareMiningItemName();
                inv.VeryRareItemCounter = 0;
            }

            // Inside the very-rare gate, an extra 1 in 500 roll overrides every earlier pick with
            // a Nuclear Bomb and resets the counter.
            if (UnityEngine.Random.Range(0, (int)(500)) == 0)
            {
                tempMiningItem = "Nuclear Bomb";
                inv.VeryRareItemCounter = 0;
            }


        }

        return tempMiningItem;
    }

    /// <summary>
    /// Same tiers as ReturnMiningItemName but with no counter thresholds, so every roll is always
    /// open. A success still resets that tier's counter, delaying the next threshold-gated win in
    /// ReturnMiningItemName.
    /// </summary>
    string ReturnMiningItemName2()
    {
        string tempMiningItem = "Stone";

        if (RockType.Equals(RockTypes.Slime))
        {
            tempMiningItem = "Slime";
        }

        tempMiningItem = inv.ReturnCommonMiningItemName();

        if (UnityEngine.Random.Range(0, (int)(3)) == 0)
        {
            tempMiningItem = "Iron Ore";
            inv.OreItemCounter = 0;
        }

        if (UnityEngine.Random.Range(0, (int)(5)) == 0)
        {
            tempMiningItem = inv.ReturnUnCommonMiningItemName();
            inv.UnCommonItemCounter = 0;
        }

        if (UnityEngine.Random.Range(0, (int)(15)) == 0)
        {
            tempMiningItem = inv.ReturnVeryUnCommonMiningItemName();
            inv.VeryUnCommonItemCounter = 0;
        }

        if (UnityEngine.Random.Range(0, (int)(20)) == 0)
        {
            tempMiningItem = inv.ReturnRareMiningItemName();
            inv.RareItemCounter = 0;
        }

        if (UnityEngine.Random.Range(0, (int)(100)) == 0)
        {
            tempMiningItem = inv.ReturnVeryRareMiningItemName();
            inv.VeryRareItemCounter = 0;
        }

        return tempMiningItem;
    }

    /// <summary>
    /// Bumps all five rarity counters before picking a name, so repeated bonuses build up pity. The
    /// spawn box is the bounding box of the collider's local points, starting at 0, so it always
    /// contains the origin. y-min is raised to 0.18, the x-range scaled by 0.73 and y-max by 0.85.
    /// Example: x -1 to 1.2 and y -0.1 to 2 give x -0.73 to 0.876 and y 0.18 to 1.7.
    /// </summary>
    private void addBonusItem()
    {
        if (!RockSize.Equals(RockSizes.VerySmall) && !RockSize.Equals(RockSizes.Small) && hasBonusItems)
        {
            inv.OreItemCounter += 1;
            inv.UnCommonItemCounter += 1;
            inv.VeryUnCommonItemCounter += 1;
            inv.RareItemCounter += 1;
            inv.VeryRareItemCounter += 1;

            //Find mining bonus item
            string tempbonusItemName = "";

            tempbonusItemName = ReturnMiningItemName();

            //Spawn item at random pos

            //Find size and pos, if off of terrain, add padding

            float scavFindItemOnPolyColliderXMin = 0f;
            float scavFindItemOnPolyColliderXMax = 0f;

            float scavFindItemOnPolyColliderYMin = 0f;
            float scavFindItemOnPolyColliderYMax = 0f;

            for (int i = 0; i < polygonCollider2DRef.points.Length; i++)
            {
                if (polygonCollider2DRef.points[i].x < scavFindItemOnPolyColliderXMin)
                {
                    scavFindItemOnPolyColliderXMin = polygonCollider2DRef.points[i].x;
                }
                if (polygonCollider2DRef.points[i].x > scavFindItemOnPolyColliderXMax)
                {
                    scavFindItemOnPolyColliderXMax = polygonCollider2DRef.points[i].x;
                }
                if (polygonCollider2DRef.points[i].y < scavFindItemOnPolyColliderYMin)
                {
                    scavFindItemOnPolyColliderYMin = polygonCollider2DRef.points[i].y;
                }
                if (polygonCollider2DRef.points[i].y > scavFindItemOnPolyColliderYMax)
                {
                    scavFindItemOnPolyColliderYMax = polygonCollider2DRef.points[i].y;
                }
            }

            if (scavFindItemOnPolyColliderYMin < 0.18f)
            {
                scavFindItemOnPolyColliderYMin = 0.18f;
            }

            //For ditance add padding
            scavFindItemOnPolyColliderXMin = scavFindItemOnPolyColliderXMin * 0.73f;
            scavFindItemOnPolyColliderXMax = scavFindItemOnPolyColliderXMax * 0.73f;

            scavFindItemOnPolyColliderYMax = scavFindItemOnPolyColliderYMax * 0.85f;

            float tempScavFindItemPosX = UnityEngine.Random.Range(scavFindItemOnPolyColliderXMin, scavFindItemOnPolyColliderXMax);
            float tempScavFindItemPosY = UnityEngine.Random.Range(scavFindItemOnPolyColliderYMin, scavFindItemOnPolyColliderYMax);

            spawnBonus(tempbonusItemName, tempScavFindItemPosX, tempScavFindItemPosY, -0.04f);
        }
        
    }

    /// <summary>
    /// Starts two coroutines on the inventory: the item is added after the delay and shown above
    /// the head after twice that. With the default 0.25, the add happens at 0.25 s and the display
    /// at 0.5 s.
    /// </summary>
    void AddItemToInventoryAndDoAboveHeadWithDelay(string tempItemNameAboveHead, float aboveHeadDelayAmt = 0.25f)
    {
        inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(aboveHeadDelayAmt + aboveHeadDelayAmt, tempItemNameAboveHead));
        inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemNameAboveHead, 1, "", 0, 0, aboveHeadDelayAmt));
    }

    /// <summary>
    /// Same eligibility, counter bumps and placement as addBonusItem, but the item name comes from
    /// the inventory's gem table.
    /// </summary>
    private void addBonusItem_Gem()
    {
        if (!RockSize.Equals(RockSizes.VerySmall) && !RockSize.Equals(RockSizes.Small) && hasBonusItems)
        {
            inv.OreItemCounter += 1;
            inv.UnCommonItemCounter += 1;
            inv.VeryUnCommonItemCounter += 1;
            inv.RareItemCounter += 1;
            inv.VeryRareItemCounter += 1;

            //Find mining bonus item
            string tempbonusItemName = "";

            tempbonusItemName = inv.ReturnGemMiningItemName();

            //Spawn item at random pos

            //Find size and pos, if off of terrain, add padding

            float scavFindItemOnPolyColliderXMin = 0f;
            float scavFindItemOnPolyColliderXMax = 0f;

            float scavFindItemOnPolyColliderYMin = 0f;
            float scavFindItemOnPolyColliderYMax = 0f;

            for (int i = 0; i < polygonCollider2DRef.points.Length; i++)
            {
                if (polygonCollider2DRef.points[i].x < scavFindItemOnPolyColliderXMin)
                {
                    scavFindItemOnPolyColliderXMin = polygonCollider2DRef.points[i].x;
                }
                if (polygonCollider2DRef.points[i].x > scavFindItemOnPolyColliderXMax)
                {
                    scavFindItemOnPolyColliderXMax = polygonCollider2DRef.points[i].x;
                }
                if (polygonCollider2DRef.points[i].y < scavFindItemOnPolyColliderYMin)
                {
                    scavFindItemOnPolyColliderYMin = polygonCollider2DRef.points[i].y;
                }
                if (polygonCollider2DRef.points[i].y > scavFindItemOnPolyColliderYMax)
                {
                    scavFindItemOnPolyColliderYMax = polygonCollider2DRef.points[i].y;
                }
            }

            if (scavFindItemOnPolyColliderYMin < 0.18f)
            {
                scavFindItemOnPolyColliderYMin = 0.18f;
            }

            //For ditance add padding
            scavFindItemOnPolyColliderXMin = scavFindItemOnPolyColliderXMin * 0.73f;
            scavFindItemOnPolyColliderXMax = scavFindItemOnPolyColliderXMax * 0.73f;

            scavFindItemOnPolyColliderYMax = scavFindItemOnPolyColliderYMax * 0.85f;

            float tempScavFindItemPosX = UnityEngine.Random.Range(scavFindItemOnPolyColliderXMin, scavFindItemOnPolyColliderXMax);
            float tempScavFindItemPosY = UnityEngine.Random.Range(scavFindItemOnPolyColliderYMin, scavFindItemOnPolyColliderYMax);

            spawnBonus(tempbonusItemName, tempScavFindItemPosX, tempScavFindItemPosY, -0.04f);
        }

    }

    /// <summary>
    /// The offset is local to the root, so the item lands on the rock's visible area, just in front
    /// at z -0.04. Parenting it to the root means it is destroyed with the rock. It also puts the
    /// item among the siblings DestroyThisRock scans. Setting transform.parent keeps the world
    /// position just computed.
    /// </summary>
    private void spawnBonus(string tempName, float tempPosX, float tempPosY, float tempPosZ)
    {
        if (hasBonusItems)
        {
            //Spawn bonus item at random pos
            Vector3 aPos = new Vector3(tempPosX, tempPosY, tempPosZ);

            //Add the position of this
            aPos = aPos + this.transform.parent.position;

            go = Instantiate(inv.referenceToBonusPrefab, aPos, Quaternion.identity);

            //Set Name

            ItemData aItemData = go.GetComponent<ItemData>();
            aItemData.itemName = tempName;

            aItemData.setSprite();
            aItemData.setExtraItemInfo(tempName);

            //Set Parent
            go.transform.parent = this.transform.parent;
        }
    }

    /// <summary>
    /// Only the root's second child is examined. It is removed when its local y rises above the
    /// collider's highest point.
    /// </summary>
    private void handleBonusLogic()
    {
        //Deletes bonus object if rock is destroyed

        if (this.transform.parent.childCount > 1)
        {
            float referenceMinYBounds = 0f;
            float referenceMaxYBounds = 0f;

            // Both bounds start at 0, so a collider lying wholly below zero leaves the maximum at
            // 0.
            for (int i = 0; i < polygonCollider2DRef.points.Length; i++)
            {
                if (polygonCollider2DRef.points[i].y > referenceMaxYBounds)
                {
                    referenceMaxYBounds = polygonCollider2DRef.points[i].y;
                }
                if (polygonCollider2DRef.points[i].y < referenceMinYBounds)
                {
                    referenceMinYBounds = polygonCollider2DRef.points[i].y;
                }
            }

            // In that case the true highest point is found again, starting from -100.
            if (referenceMaxYBounds == 0)
            {
                referenceMaxYBounds = -100;
                for (int i = 0; i < polygonCollider2DRef.points.Length; i++)
                {
                    if (polygonCollider2DRef.points[i].y > referenceMaxYBounds)
                    {
                        referenceMaxYBounds = polygonCollider2DRef.points[i].y;
                    }
                }
            }

            if (this.transform.parent.GetChild(1).transform.localPosition.y > referenceMaxYBounds)
            {
                Destroy(this.transform.parent.GetChild(1).transform.gameObject);
            }
        }
    }

    /// <summary>
    /// Resets the flag so the rock's bonus can be given persistence again.
    /// </summary>
    public void hasRespawnedBonusToFalse()
    {
        hasSpawnedBonus = false;
    }
}
