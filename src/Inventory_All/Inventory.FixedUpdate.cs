/*
 * Runs the game's per-physics-step loop and a few NPC setup helpers. FixedUpdate advances shared
 * counters every step. Every third step while playing and unpaused, it also refreshes the clock,
 * lighting and popups, runs zone effects such as random avalanches of falling rocks, and fires
 * fixed time-of-day events. After that it routes inventory-row key input according to whether an
 * auction, fishing, free play or cooking is active. It also watches the fishing minigame bearings
 * and runs an underwater oxygen countdown that removes GUI bubbles and then drains HP. The NPC
 * helpers give default data and a calendar birthday to NPCs without a home location, and two
 * coroutines delay the fishing reward and a hotbar refresh.
 */
using System.Collections;
using UnityEngine;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Walks npcReferencesArray and skips null slots. Any NPC whose homeLocation is empty or
    /// contains "Unknown" is treated as never set up: it gets two favourite gifts, a birthday,
    /// default home, status, age and profession, extra info, and reset unlock flags. Writing
    /// homeLocation as "Town" is what stops the same NPC from matching again on a later call.
    /// </summary>
    private void SetAllNPCBirthdaysAndFavoriteItems_Loading_ForMissingNPCs()
    {
        //New NPC's or ones whose info was never randomized

        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                // Each non-null entry is expected to carry an NPCStats component, which is read
                // and then written in place.
                NPCStats myStats = npcReferencesArray[i].GetComponent<NPCStats>();

                // The empty or "Unknown" home location is the only marker for an NPC that still
                // needs default data; every other NPC is left untouched.
                if (myStats.homeLocation.Equals("") || myStats.homeLocation.Contains("Unknown"))
                {
                    Debug.Log(myStats.name + " @2 SetAllNPCBirthdaysAndFavoriteItems_Loading_ForMissingNPCs() s.homeLocation-> " + myStats.homeLocation);

                    // The two gift names come from separate calls, and their results are stored as
                    // returned.
                    myStats.favoriteGift1Name = ReturnFavoriteGiftItemName();
                    myStats.favoriteGift2Name = ReturnFavoriteGiftItemName();

                    // Picks the birthday and records it as a calendar event before the remaining
                    // defaults are filled in.
                    TryToRandomizeNPCBirthdayInfo(myStats);

                    myStats.homeLocation = "Town";

                    myStats.relationshipStatus = "Single";

                    myStats.age = 21;

                    myStats.profession = "Job Not Set";

                    // Runs after the default fields above are assigned, so anything it writes to
                    // those same fields replaces the defaults.
                    SetNPCAdditionalInfo(myStats);

                    myStats.recipe1Unlocked = false;
                    myStats.recipe2Unlocked = false;
                    myStats.recipe3Unlocked = false;
                    myStats.recipe4Unlocked = false;

                    // The Testing flag only overrides the recipe flags, turning on all four after
                    // they were cleared just above.
                    if (Testing)
                    {
                        myStats.recipe1Unlocked = true;
                        myStats.recipe2Unlocked = true;
                        myStats.recipe3Unlocked = true;
                        myStats.recipe4Unlocked = true;
                    }

                    // These four info unlock flags are cleared whatever the value of Testing.
                    myStats.favoriteGift1Unlocked = false;
                    myStats.favoriteGift2Unlocked = false;
                    myStats.homeLocationUnlocked = false;
                    myStats.relationshipStatusUnlocked = false;
                }
            }
        }
    }

    /// <summary>
    /// Rolls a day and season, then scans every child of referenceToCalendarEventInfo for a
    /// CalendarInfo on the same day and season. On a match it calls itself to roll again; otherwise
    /// it records the birthday with AddCalendarEventToInfoArray. For example, if an event already
    /// sits on day 5, season 2 and the roll is 5/2, the NPC is rerolled. With 28 × 4 = 112 possible
    /// slots, the recursion ends only once a free slot is rolled.
    /// </summary>
    private void TryToRandomizeNPCBirthdayInfo(NPCStats s)
    {
        // The integer Range excludes its upper bound, so the day is 1 to 28.
        s.birthdayDay = UnityEngine.Random.Range(1, 29);
        // Season is 0 to 3 for the same reason.
        s.birthdaySeason = UnityEngine.Random.Range(0, 4);

        bool tryAgain = false;

        for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
        {
            // Each calendar child is expected to carry a CalendarInfo with day and season fields
            // in the same numbering as the birthday.
            CalendarInfo sO = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

            // One collision is enough to reject the roll, so the scan stops at the first match.
            if (sO.day == s.birthdayDay && sO.season == s.birthdaySeason)
            {
                tryAgain = true;
                break;
            }
        }

        if (tryAgain)
        {
            // Rerolls both day and season from scratch rather than nudging the day.
            TryToRandomizeNPCBirthdayInfo(s);
        }
        else
        {
            // Only a roll that matched no existing event reaches this call, so each successful
            // call adds one birthday event named after the NPC.
            AddCalendarEventToInfoArray(50, s.birthdayDay, s.birthdaySeason, false, s.name.ToString(), "No Location");
        }
    }

    /// <summary>
    /// Started by FixedUpdate once every minigame bearing has settled. It waits waitTime seconds (2
    /// from that caller), works out the fishing reward, and then ends the fishing animation on the
    /// player's CharAnimation.
    /// </summary>
    private IEnumerator BearingsStoppedMoving(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        DetermineFishingMinigameReward();

        playerReference.GetComponentInChildren<CharAnimation>().StopFishing(2);
    }

    /// <summary>
    /// Waits waitTime seconds and then calls setHotBarInfo with the given slot, which defaults to
    /// 0.
    /// </summary>
    private IEnumerator SetHotBarInfoDelay(float waitTime, int tHotbarLocationSpot = 0)
    {
        yield return new WaitForSeconds(waitTime);

        setHotBarInfo(tHotbarLocationSpot);
    }

    /// <summary>
    /// Each fixed step runs these stages in order: the unconditional DoIt call and debounce
    /// counter; the time and zone tick every third step; input and state routing; the underwater
    /// check; hover handling; hiding info panels; and the scroll update. The time tick needs both
    /// unpaused and the playing state, but most later stages do not check paused.
    /// </summary>
    private void FixedUpdate()
    {
        // Called first on every fixed step, even while paused.
        DoIt();

        // Debounce for the row-switch keys. Handlers below require a value above 10 and reset it
        // to 0, so holding Tab switches rows at most once every 11 fixed steps. It keeps counting
        // while paused.
        clickDelayCounter++;

        if (!paused)
        {
            if (gameState == gameStates.playing)
            {
                // The enemy HP bar is refreshed on every playing step, not just on time ticks.
                UpdateEnemyHPBar();

                // timeTickCounter gates everything below to one tick every third fixed step; it is
                // reset to 0 after the zone logic.
                timeTickCounter++;

                if (timeTickCounter >= 3)
                {
                    // Zones 200 and 231 only show a furniture placement reminder; they never get
                    // avalanche handling.
                    if (currentZoneNumber == 200 || currentZoneNumber == 231)
                    {
                        // The reminder counts only while furniture edit mode is on, an item
                        // containing "Interior" is on the hotbar, and the player is in an
                        // edit-mode zone.
                        if (FurnitureEditMode && hotbarItemName.Contains("Interior") && ReturnTrueIfInFurnitureEditModeZone())
                        {
                            InteriorBlueprintPopupInfoCounter++;

                            // The counter grows once per tick, so 900 ticks means about 2700 fixed
                            // steps between reminders, after which it restarts from 0.
                            if (InteriorBlueprintPopupInfoCounter >= 900)
                            {
                                InteriorBlueprintPopupInfoCounter = 0;

                                addPopUpToList("Kyuri", 1, true, "Click Anywhere to Place Furniture.", true, 215);
                            }
                        }
                    }
                    else if (currentZoneNumber >= 401 && currentZoneNumber <= 410 || currentZoneNumber == 301)
                    {
                        // Because && binds tighter than ||, this branch covers zones 401 to 410
                        // plus zone 301. An avalanche already running keeps going in any of them,
                        // but a new one can only start in 401 to 409.
                        if (!avalancheIsOn)
                        {
                            // About a 1 in 15000 chance per tick of starting an avalanche while
                            // none is running.
                            if (UnityEngine.Random.Range(0, 15000) == 0 && currentZoneNumber >= 401 && currentZoneNumber <= 409)
                            {
                                avalancheIsOn = true;
                                avalancheCounter = 0;

                                // Duration is 50 to 599 ticks, counted by avalancheCounter below.
                                avalancheCounterLength = UnityEngine.Random.Range(50, 600);
                                // Strength is 0 to 4 and is used as the exclusive upper bound of a
                                // spawn roll. Range(0,0) and Range(0,1) both return 0, so
                                // strengths 0 and 1 spawn on every tick, while strength 4 spawns
                                // on about one tick in four. A higher value therefore means fewer
                                // rocks.
                                avalancheStrength = UnityEngine.Random.Range(0, 5);

                                // avalancheType is set to 0, 1 or 2 here; each value selects one
                                // of the spawn patterns below.
                                avalancheType = UnityEngine.Random.Range(0, 3);

                                // UpdateWeather is called right after avalancheIsOn changes, both
                                // when an avalanche starts and when it ends.
                                UpdateWeather();
                            }
                        }
                        else
                        {
                            // Counts ticks of the running avalanche toward avalancheCounterLength.
                            avalancheCounter++;

                            // On the tick the avalanche ends, control still falls through to the
                            // spawn code below, so that tick can still drop rocks.
                            if (avalancheCounter >= avalancheCounterLength)
                            {
                                avalancheIsOn = false;
                                avalancheCounter = 0;

                                UpdateWeather();
                            }

                            // Rocks appear 25 units above the player and fall from there.
                            float height = 25;

                            // One spawn roll per tick; a result of 0 drops the rocks of the
                            // current pattern and may start a camera shake.
                            if (UnityEngine.Random.Range(0, avalancheStrength) == 0)
                            {
                                // Pattern 0 drops one rock picked from prefabs 0 to 2.
                                if (avalancheType == 0)
                                {
                                    // The same value of 15 bounds the random x/z offset around the
                                    // player and each of the four raw rotation components passed
                                    // to the Quaternion constructor.
                                    float delay = 15;

                                    float xMod = UnityEngine.Random.Range(-delay, delay);
                                    float zMod = UnityEngine.Random.Range(-delay, delay);

                                    GameObject newR = Instantiate(AvalancheRockPrefabs[UnityEngine.Random.Range(0, 3)],

                                        playerReference.transform.position + new Vector3(xMod, height, zMod),
                                        new Quaternion(UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay))

                                        );

                                    // tS gives an overall scale of 0.75 to 1.25, and tS2 adds up
                                    // to 0.15 extra stretch on x only. For example, tS = 1.0 and
                                    // tS2 = 0.1 give a scale of (1.1, 1, 1).
                                    float tS = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS2 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR.transform.localScale = new Vector3(tS + tS2, tS, tS);

                                    // Spawned rocks are grouped under toBeDestroyedReference
                                    // instead of staying at the scene root.
                                    newR.transform.SetParent(toBeDestroyedReference.transform);
                                }
                                else if (avalancheType == 1)
                                {
                                    // Pattern 1 drops three rocks per spawn, using prefab indices
                                    // 1, 0 and 1. Each rock has its own offset, rotation and
                                    // scale.
                                    float delay = 15;

                                    float xMod = UnityEngine.Random.Range(-delay, delay);
                                    float zMod = UnityEngine.Random.Range(-delay, delay);

                                    GameObject newR = Instantiate(AvalancheRockPrefabs[1],

                                        playerReference.transform.position + new Vector3(xMod, height, zMod),
                                        new Quaternion(UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay))

                                        );

                                    float tS = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS2 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR.transform.localScale = new Vector3(tS + tS2, tS, tS);

                                    newR.transform.SetParent(toBeDestroyedReference.transform);


                                    float delay2 = 15;

                                    float xMod2 = UnityEngine.Random.Range(-delay2, delay2);
                                    float zMod2 = UnityEngine.Random.Range(-delay2, delay2);

                                    GameObject newR2 = Instantiate(AvalancheRockPrefabs[0],

                                        playerReference.transform.position + new Vector3(xMod2, height, zMod2),
                                        new Quaternion(UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2))

                                        );

                                    float tS3 = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS22 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR2.transform.localScale = new Vector3(tS3 + tS22, tS3, tS3);

                                    newR2.transform.SetParent(toBeDestroyedReference.transform);


                                    float delay3 = 15;

                                    float xMod3 = UnityEngine.Random.Range(-delay3, delay3);
                                    float zMod3 = UnityEngine.Random.Range(-delay3, delay3);

                                    GameObject newR3 = Instantiate(AvalancheRockPrefabs[1],

                                        playerReference.transform.position + new Vector3(xMod3, height, zMod3),
                                        new Quaternion(UnityEngine.Random.Range(-delay3, delay3),
                                        UnityEngine.Random.Range(-delay3, delay3),
                                        UnityEngine.Random.Range(-delay3, delay3),
                                        UnityEngine.Random.Range(-delay3, delay3))

                                        );

                                    float tS4 = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS24 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR3.transform.localScale = new Vector3(tS4 + tS24, tS4, tS4);

                                    newR3.transform.SetParent(toBeDestroyedReference.transform);
                                }
                                else if (avalancheType == 2)
                                {
                                    // Pattern 2 drops one rock picked from prefabs 1 and 2,
                                    // because Range(1,3) excludes 3.
                                    float delay = 15;

                                    float xMod = UnityEngine.Random.Range(-delay, delay);
                                    float zMod = UnityEngine.Random.Range(-delay, delay);

                                    GameObject newR = Instantiate(AvalancheRockPrefabs[UnityEngine.Random.Range(1, 3)],

                                        playerReference.transform.position + new Vector3(xMod, height, zMod),
                                        new Quaternion(UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay))

                                        );

                                    float tS = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS2 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR.transform.localScale = new Vector3(tS + tS2, tS, tS);

                                    newR.transform.SetParent(toBeDestroyedReference.transform);
                                }
                                else if (avalancheType == 10)
                                {
                                    // Pattern 10 spawns in the same way as pattern 0.
                                    float delay = 15;

                                    float xMod = UnityEngine.Random.Range(-delay, delay);
                                    float zMod = UnityEngine.Random.Range(-delay, delay);

                                    GameObject newR = Instantiate(AvalancheRockPrefabs[UnityEngine.Random.Range(0, 3)],

                                        playerReference.transform.position + new Vector3(xMod, height, zMod),
                                        new Quaternion(UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay))

                                        );

                                    float tS = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS2 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR.transform.localScale = new Vector3(tS + tS2, tS, tS);

                                    newR.transform.SetParent(toBeDestroyedReference.transform);
                                }
                                else if (avalancheType == 100)
                                {
                                    // Pattern 100 drops four rocks: two from prefab 8 at a larger
                                    // scale of 1.5 to 2.5, and two from prefabs 6 to 8 at a scale
                                    // of 1.0 to 2.25.
                                    float delay = 15;

                                    float xMod = UnityEngine.Random.Range(-delay, delay);
                                    float zMod = UnityEngine.Random.Range(-delay, delay);

                                    GameObject newR = Instantiate(AvalancheRockPrefabs[8],

                                        playerReference.transform.position + new Vector3(xMod, height, zMod),
                                        new Quaternion(UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay))

                                        );

                                    float tS = UnityEngine.Random.Range(1.5f, 2.5f);
                                    float tS2 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR.transform.localScale = new Vector3(tS + tS2, tS, tS);

                                    newR.transform.SetParent(toBeDestroyedReference.transform);

                                    float delay2 = 15;

                                    float xMod2 = UnityEngine.Random.Range(-delay2, delay2);
                                    float zMod2 = UnityEngine.Random.Range(-delay2, delay2);

                                    GameObject newR2 = Instantiate(AvalancheRockPrefabs[8],

                                        playerReference.transform.position + new Vector3(xMod2, height, zMod2),
                                        new Quaternion(UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2))

                                        );

                                    float tS3 = UnityEngine.Random.Range(1.5f, 2.5f);
                                    float tS22 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR2.transform.localScale = new Vector3(tS3 + tS22, tS3, tS3);

                                    newR2.transform.SetParent(toBeDestroyedReference.transform);


                                    float delay3 = 15;

                                    float xMod3 = UnityEngine.Random.Range(-delay3, delay3);
                                    float zMod3 = UnityEngine.Random.Range(-delay3, delay3);

                                    GameObject newR3 = Instantiate(AvalancheRockPrefabs[UnityEngine.Random.Range(6, 9)],

                                        playerReference.transform.position + new Vector3(xMod3, height, zMod3),
                                        new Quaternion(UnityEngine.Random.Range(-delay3, delay3),
                                        UnityEngine.Random.Range(-delay3, delay3),
                                        UnityEngine.Random.Range(-delay3, delay3),
                                        UnityEngine.Random.Range(-delay3, delay3))

                                        );

                                    float tS4 = UnityEngine.Random.Range(1.0f, 2.25f);
                                    float tS24 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR3.transform.localScale = new Vector3(tS4 + tS24, tS4, tS4);

                                    newR3.transform.SetParent(toBeDestroyedReference.transform);


                                    float delay4 = 15;

                                    float xMod4 = UnityEngine.Random.Range(-delay4, delay4);
                                    float zMod4 = UnityEngine.Random.Range(-delay4, delay4);

                                    GameObject newR4 = Instantiate(AvalancheRockPrefabs[UnityEngine.Random.Range(6, 9)],

                                        playerReference.transform.position + new Vector3(xMod4, height, zMod4),
                                        new Quaternion(UnityEngine.Random.Range(-delay4, delay4),
                                        UnityEngine.Random.Range(-delay4, delay4),
                                        UnityEngine.Random.Range(-delay4, delay4),
                                        UnityEngine.Random.Range(-delay4, delay4))

                                        );

                                    float tS5 = UnityEngine.Random.Range(1.0f, 2.25f);
                                    float tS25 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR4.transform.localScale = new Vector3(tS5 + tS25, tS5, tS5);

                                    newR4.transform.SetParent(toBeDestroyedReference.transform);
                                }
                                else if (avalancheType == 101)
                                {
                                    // Pattern 101 drops two rocks from prefabs 6 to 8 at the
                                    // normal 0.75 to 1.25 scale.
                                    float delay = 15;

                                    float xMod = UnityEngine.Random.Range(-delay, delay);
                                    float zMod = UnityEngine.Random.Range(-delay, delay);

                                    GameObject newR = Instantiate(AvalancheRockPrefabs[UnityEngine.Random.Range(6, 9)],

                                        playerReference.transform.position + new Vector3(xMod, height, zMod),
                                        new Quaternion(UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay),
                                        UnityEngine.Random.Range(-delay, delay))

                                        );

                                    float tS = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS2 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR.transform.localScale = new Vector3(tS + tS2, tS, tS);

                                    newR.transform.SetParent(toBeDestroyedReference.transform);

                                    float delay2 = 15;

                                    float xMod2 = UnityEngine.Random.Range(-delay2, delay2);
                                    float zMod2 = UnityEngine.Random.Range(-delay2, delay2);

                                    GameObject newR2 = Instantiate(AvalancheRockPrefabs[UnityEngine.Random.Range(6, 9)],

                                        playerReference.transform.position + new Vector3(xMod2, height, zMod2),
                                        new Quaternion(UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2),
                                        UnityEngine.Random.Range(-delay2, delay2))

                                        );

                                    float tS3 = UnityEngine.Random.Range(0.75f, 1.25f);
                                    float tS22 = UnityEngine.Random.Range(0.0f, 0.15f);

                                    newR2.transform.localScale = new Vector3(tS3 + tS22, tS3, tS3);

                                    newR2.transform.SetParent(toBeDestroyedReference.transform);
                                }

                                // Skipping the shake while shaking is set avoids starting a second
                                // Shake coroutine on top of one that is running.
                                if (!shaking)
                                {
                                    StartCoroutine(Shake(0.1f, 0.03f));
                                }
                            }
                        }
                    }
                    // The clock display, the reset, the sun and popups update on every tick,
                    // whatever zone the player is in.
                    updateClockDisplay();
                    timeTickCounter = 0;

                    // Sun intensity is recomputed on each tick; the torch code below reads
                    // sunIntensity.
                    SetSunIntensityBasedOnTimeOfDay();

                    // Sorting is skipped when the popup holder has no children.
                    if (PickedUpPopupsReference.transform.childCount != 0)
                    {
                        SortAllPopups();
                    }

                    //24 hour

                    if (timeHour == 23 && timeMinute == 59)
                    {
                        // At 23:59 the clock wraps to 0:00 and the day advances.
                        // CheckForNextSeason runs before timeDay is incremented, so it sees the
                        // day that is ending.
                        rawTime = 0;
                        timeHour = 0;
                        timeMinute = 0;

                        CheckForNextSeason();

                        timeDay++;

                        // Runs after the increment, so it sees the new day number.
                        CheckIfAllow_Cutscene_AderlyGrowsYourCropsWithMagic();

                        //Up the cutscene counter
                        daysSinceWatchedRegularRandomNPCCutscene++;

                        // Clears the flag that guards the 20:00 block so that block can fire again
                        // on the new day.
                        startedEveningMusicToday = false;
                    }

                    // At 3:00 the player is put to bed through SleepInBed, and a popup about the
                    // new day is queued one second later.
                    if (timeHour == 3 && timeMinute == 0)
                    {
                        SleepInBed(false, false, false, true);

                        StartCoroutine(AddPopupToListAfterDelay(1.0f, "EverythingGrew", 1, true, "It's a new day! Everything has grown.", true, 600));

                        // Moving rawTime and timeMinute past 3:00 stops the next tick from
                        // matching 3:00 again and repeating the sleep.
                        rawTime = 3.2f;
                        timeMinute = 1;
                    }

                    // At 5:59 the seasonal day music starts and the clock jumps to 6:00. Zones 399
                    // to 410 and 1000 and above pass true; all other zones pass false.
                    if (timeHour == 5 && timeMinute == 59)
                    {
                        if (currentZoneNumber >= 399 && currentZoneNumber <= 410 || currentZoneNumber >= 1000)
                        {
                            PlayMusicForNewSeasonalDay(true);
                        }
                        else
                        {
                            PlayMusicForNewSeasonalDay(false);
                        }
                        rawTime = 6f;
                        timeHour = 6;
                        timeMinute = 0;
                    }

                    // At 13:00 the banana gemstone cutscene day counter is set to 1, and the
                    // minute bump stops a repeat on the next tick.
                    if (timeHour == 13 && timeMinute == 0)
                    {
                        daysSinceDidBananasGemstonePlantGrowthCutscene = 1;

                        rawTime = 13.2f;
                        timeMinute = 1;
                    }

                    // The evening block needs both 20:00 and the daily flag. It is guarded twice,
                    // by startedEveningMusicToday and by the minute bump below.
                    if (timeHour == 20 && timeMinute == 0 && !startedEveningMusicToday)
                    {
                        startedEveningMusicToday = true;
                        daysSinceDidBananasGemstonePlantGrowthCutscene = 1;

                        UpdateWeather();

                        // The seasonal song switch happens only in zones numbered below 350; the
                        // weather update above runs in every zone.
                        if (currentZoneNumber < 350)
                        {
                            referenceAudioScript.StopAllSongsThatArePlaying_AndRandomlyPlayASeasonalSong();
                        }
                        rawTime = 20.2f;
                        timeMinute = 1;
                    }

                    // The bedtime hint appears only when timeYear is 1. After the minute bump, one
                    // of ten lines is chosen from the roll below.
                    if (timeYear == 1 && timeHour == 23 && timeMinute == 0)
                    {
                        rawTime = 23.2f;
                        timeMinute = 1;

                        // Range(0,10) gives 0 to 9, and each value has its own branch, so every
                        // trigger shows exactly one line.
                        int rNumber = UnityEngine.Random.Range(0, 10);

                        if (rNumber == 0)
                        {
                            addPopUpToList("Player Face", 1, true, "The moon's high in the sky. Maybe it's time to hit the hay?", true, 215);
                        }
                        else if (rNumber == 1)
                        {
                            addPopUpToList("Player Face", 1, true, "My bed's calling me. Goodnight, farm!", true, 215);
                        }
                        else if (rNumber == 2)
                        {
                            addPopUpToList("Player Face", 1, true, "The stars are out. Better call it a day.", true, 215);
                        }
                        else if (rNumber == 3)
                        {
                            addPopUpToList("Player Face", 1, true, "My eyes are getting heavy. Must be bedtime.", true, 215);
                        }
                        else if (rNumber == 4)
                        {
                            addPopUpToList("Player Face", 1, true, "A good day's work deserves a good night's rest, don't you think?", true, 215);
                        }
                        else if (rNumber == 5)
                        {
                            addPopUpToList("Player Face", 1, true, "Looking forward to dreaming of tomorrow's harvest.", true, 215);
                        }
                        else if (rNumber == 6)
                        {
                            addPopUpToList("Player Face", 1, true, "A little siesta sounds nice right about now.", true, 215);
                        }
                        else if (rNumber == 7)
                        {
                            addPopUpToList("Player Face", 1, true, "The owls are hooting. Time for some shut-eye.", true, 215);
                        }
                        else if (rNumber == 8)
                        {
                            addPopUpToList("Player Face", 1, true, "After all this farming, a cozy bed is just the thing.", true, 215);
                        }
                        else if (rNumber == 9)
                        {
                            addPopUpToList("Player Face", 1, true, "The gentle lullaby of night time calls me to sleep.", true, 215);
                        }

                    }
                }
            }
        }

        #region controllerCursorOverrides



        // At most one of the auction, fishing and free-play branches runs each step, and the
        // auction takes priority. Auction logic updates every step, and row switching works only
        // while playing, with the player in the Nothing state, under the same 10-step debounce.
        if (inAuction)
        {
            referenceToAuctionLogic.UpdateAuctionLogic();

            if (gameState == gameStates.playing && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && clickDelayCounter > 10)
            {
                // Tab and R are checked before E, so holding both switches rows forward.
                if (Input.GetKey(KeyCode.Tab) || Input.GetKey(KeyCode.R))
                {
                    TabToSwitchBetweenHotbarInventoryRows();
                    clickDelayCounter = 0;
                }
                else if (Input.GetKey(KeyCode.E))
                {
                    TabToSwitchBetweenHotbarInventoryRowsBackwards();
                    clickDelayCounter = 0;
                }
            }
        }
        else if (playerStatsReference.playerState.Equals(playerStats.playerStates.Fishing))
        {
            // The fishing animation updates every step while the minigame is in its Playing state.
            if (fishingMinigameState.Equals(fishingMinigameStates.Playing))
            {
                playerStatsReference.transform.GetComponentInChildren<CharAnimation>().FishingMinigameAnimationUpdate();

                // Once no bearings remain, every bearing in the GUI must sit strictly below the
                // stopped-moving marker's y. The loop exits at the first bearing that is not below
                // it. With no bearing children the check passes at once.
                if (bearingsRemaining == 0)
                {
                    bool allBearingsHaveStoppedMoving = true;

                    for (int i = 0; i < referenceToFishingMinigameGUIBearings.transform.childCount; i++)
                    {
                        if (!(referenceToFishingMinigameGUIBearings.transform.GetChild(i).transform.GetComponent<RectTransform>().position.y < referenceTo_Fishing_StoppedMovingHeight.GetComponent<RectTransform>().position.y))
                        {
                            allBearingsHaveStoppedMoving = false;

                            break;
                        }
                    }

                    if (allBearingsHaveStoppedMoving)
                    {
                        // Leaving the Playing state before starting the coroutine means later
                        // steps skip this branch, so the reward coroutine starts only once.
                        fishingMinigameState = fishingMinigameStates.Nothing;

                        StartCoroutine(BearingsStoppedMoving(2f));
                    }
                }
            }
        }
        else if (gameState == gameStates.playing && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing))
        {
            // Free-play row switching follows the same debounce and key priority as in the auction
            // branch.
            if (clickDelayCounter > 10)
            {
                if (Input.GetKey(KeyCode.Tab) || Input.GetKey(KeyCode.R))
                {
                    TabToSwitchBetweenHotbarInventoryRows();
                    clickDelayCounter = 0;
                }
                else if (Input.GetKey(KeyCode.E))
                {
                    TabToSwitchBetweenHotbarInventoryRowsBackwards();
                    clickDelayCounter = 0;
                }
            }


            // These two counters advance only in free play with the player idle, so they do not
            // run during fishing, auctions, cooking or pause.
            lastPickup++;
            miningClickDelayCounter++;

            //Torch
            if (hotbarItemName.Equals("Torch"))
            {
                // The torch brightens as the sun dims. For example, sunIntensity 0.3 gives
                // intensity 0.7, or 0.95 with the brighter-torch bonus, which also raises the
                // range from 40 to 60. The light is only adjusted while the Torch is on the
                // hotbar.
                if (CardBonus_BrighterTorch == 1)
                {
                    playerTorchLightReference.intensity = 1.0f - sunIntensity + 0.25f;
                    playerTorchLightReference.range = 60;
                }
                else
                {
                    playerTorchLightReference.intensity = 1.0f - sunIntensity;
                    playerTorchLightReference.range = 40;
                }
            }

            // Any non-zero cursor type is set back to the normal sprite in free play, and the
            // controller cursor copies the main cursor's sprite to match it.
            if (ControllerCursor_Script_MouseCursorRef.cursorType > 0)
            {
                MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.normalCursor;
                ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;

                ControllerCursor_Script_MouseCursorRef.cursorType = 0;
            }
        }

        if (gameState == gameStates.playing)
        {
            if (zoneHasBodyOfWater)
            {
                // The player counts as underwater when y + 1.25 is below waterLine. For example,
                // with waterLine 10 and the player at y 8.5, 9.75 < 10 counts as underwater.
                if ((playerReference.transform.position.y + 1.25f) < waterLine)
                {
                    //I AM UNDER WATER!!!!!

                    //Playing underwater sound

                    if (UnderwaterEffectsRef.waterObjectDetected)
                    {
                        // The underwater ambience follows waterObjectDetected while submerged.
                        referenceToUnderwaterWeatherAmbience.SetActive(true);
                    }
                    else
                    {
                        referenceToUnderwaterWeatherAmbience.SetActive(false);
                    }

                    // On the first submerged step the GUI and all of its bubble children are
                    // switched on, refilling the display.
                    if (underWaterLength == 0)
                    {
                        referenceTo_UnderwaterGUI.gameObject.SetActive(true);
                        for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                        {
                            referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(true);
                        }
                    }

                    // With the air-bubble card bonus, the five bubbles pop at steps 750, 1500,
                    // 2250, 3000 and 3750; without it they pop at 300, 600, 900, 1200 and 1500.
                    // Child i is hidden at the i-th threshold. The loops act only on an index that
                    // exists, so a GUI with fewer children just skips the missing ones.
                    if (CardBonus_UnderwaterAirBubblesLastLonger >= 1)
                    {
                        if (underWaterLength == 750)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 0)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 1500)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 1)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 2250)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 2)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            // The breath warning comes with the third of five pops when the bonus
                            // is active, but with the fourth pop without it.
                            addPopUpToList("Player Face", 1, true, "I'm running out of breath!", true, 215);

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 3000)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 3)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 3750)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 4)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");

                            addPopUpToList("Player Face", 1, true, "Out of Oxygen Bubbles!", true, 215);
                        }
                        else if (underWaterLength > 3750)
                        {
                            // Once the bubbles are gone, the counter must pass 3, so the player
                            // loses 1 HP every fourth step.
                            underWaterLengthDamageCounter++;

                            if (underWaterLengthDamageCounter > 3)
                            {
                                playerStatsReference.gainHP(-1);

                                underWaterLengthDamageCounter = 0;
                            }
                        }
                    }
                    else
                    {
                        if (underWaterLength == 300)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 0)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 600)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 1)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 900)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 2)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 1200)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 3)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            addPopUpToList("Player Face", 1, true, "I'm running out of breath!", true, 215);

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                        }
                        else if (underWaterLength == 1500)
                        {
                            for (int i = 0; i < referenceTo_UnderwaterGUI.transform.childCount; i++)
                            {
                                if (i == 4)
                                {
                                    referenceTo_UnderwaterGUI.transform.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            referenceAudioScript.PlaySFX("Oxygen Bubble Pop");

                            addPopUpToList("Player Face", 1, true, "Out of Oxygen Bubbles!", true, 215);
                        }
                        else if (underWaterLength > 1500)
                        {
                            // Same drowning damage rate as the bonus path, but it starts after
                            // step 1500.
                            underWaterLengthDamageCounter++;

                            if (underWaterLengthDamageCounter > 3)
                            {
                                playerStatsReference.gainHP(-1);

                                underWaterLengthDamageCounter = 0;
                            }
                        }
                    }

                    // With the breathe-underwater bonus, the counters stay at 0. The GUI re-enable
                    // at the top then runs every step, and no bubble threshold or damage is ever
                    // reached.
                    if (CardBonus_BreatheUnderwater >= 1)
                    {
                        //Disabling oxygen display
                        underWaterLength = 0;
                        underWaterLengthDamageCounter = 0;
                    }
                    else
                    {
                        // Counts submerged fixed steps for the thresholds above.
                        underWaterLength++;
                    }


                }
                else
                {
                    // Surfacing resets both counters and hides the GUI and ambience, so the next
                    // dive starts with full bubbles.
                    underWaterLength = 0;
                    underWaterLengthDamageCounter = 0;

                    referenceTo_UnderwaterGUI.gameObject.SetActive(false);

                    referenceToUnderwaterWeatherAmbience.SetActive(false);
                }
            }
        }
        else if (gameState == gameStates.cooking && clickDelayCounter > 10)
        {
            // In the cooking state, rows switch only while the cooking, storage bin, shipping bin
            // or fridge panel is active. The debounce is already part of the branch condition.
            if (Input.GetKey(KeyCode.Tab) || Input.GetKey(KeyCode.R))
            {
                if (referenceToCookingSystemGUI.activeSelf || StorageBinInventoryRef.activeSelf || ShippingBinInventoryRef.activeSelf || FridgeInventoryRef.activeSelf)
                {
                    TabToSwitchBetweenHotbarInventoryRows();
                    clickDelayCounter = 0;
                }
            }
            else if (Input.GetKey(KeyCode.E))
            {
                if (referenceToCookingSystemGUI.activeSelf || StorageBinInventoryRef.activeSelf || ShippingBinInventoryRef.activeSelf || FridgeInventoryRef.activeSelf)
                {
                    TabToSwitchBetweenHotbarInventoryRowsBackwards();
                    clickDelayCounter = 0;
                }
            }
        }

        #endregion

        #region Hover Items

        // While a slot is hovered, HoverInventorySlotLogic runs once per newly hovered slot,
        // because the flag is cleared right after. Key input for the hovered item is handled on
        // every step.
        if (hoveringInventorySlot)
        {
            // Hover handling is skipped entirely when there is no hovered item data.
            if (referenceToHoveringItemData != null)//Error protection
            {
                if (justHoveredNewInventorySlot)
                {
                    HoverInventorySlotLogic();

                    justHoveredNewInventorySlot = false;
                }

                KeyInputForHoveringInventorySlotLogic();
            }
        }

        #endregion

        #region HIDING Overrides

        // Both info panels are moved to offscreenPos on every fixed step, whatever the game state.
        craftingInformationTextReference_RectTransform.anchoredPosition = offscreenPos;
        petInformationTextReference_RectTransform.anchoredPosition = offscreenPos;

        #endregion

        #region Scroll SYSTEM

        // The inventory position update is skipped only when the journal menu is open and
        // hoverInfoBGCounter is negative.
        if (!grandpasJournalMenuOpen || hoverInfoBGCounter >= 0)
        {
            UpdateAdjustInventoryPos();
        }

        #endregion
    }
}
