/*
 * Runs the overnight transition after the player sleeps or collapses. A coroutine, working behind
 * a black screen, records the pre-sleep time for the current zone, moves the clock to morning,
 * advances the day and rolls over season and year, then refreshes scene objects, weather, decals,
 * pets and NPCs. It then fades back in with wake-up popups and resets and re-enables festival
 * objects. CheckForNextSeason turns day 29 into day 1 of the next season, and after the fourth
 * season it calls CallToBecomeNextYear, which clears per-year festival and dance state.
 * PlayMusicForNewSeasonalDay picks the morning track from the season, festival days and a rotating
 * nextSongNumber, and either plays it or only stores it as the paused track. All three share the
 * Inventory's time fields, so the coroutine's order of steps (clock change, day increment, season
 * check, then weather and music) decides which values each step sees.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Steamworks;
using UnityEngine.Rendering;
using MoreMountains.Feedbacks;
using Pathfinding;

using System;

public partial class Inventory : MonoBehaviour
{ 
    /// <summary>
    /// Drives one night. waitTime is the second pause, taken after every overnight change and
    /// before music and fade-in. wasOutOfTimeForDay sets the clock to 6:10 without incrementing
    /// timeDay here, and skips HP and energy recovery, morning music and every wake popup. The two
    /// collapse flags only suppress the wake popups. save chooses between scheduling DelaySaveGame
    /// and restoring the pet that stopped following overnight.
    /// </summary>
    IEnumerator DelaySleepFadeFromBlack(float waitTime, bool save = false, bool collapsedOfExhaustion = false, bool collapsedOfNoHP = false, bool wasOutOfTimeForDay = false)
    {
        // Fixed pause before any state is touched, so nothing visible changes while the screen
        // goes dark.
        yield return new WaitForSeconds(1.5f);

        // Daily counters and the last-opened chest reference reset every night, however the day
        // ended.
        referenceToAuctionLogic.itemsListedForAuctionToday = 0;
        lastChestOpenReference = null;

        // Status effects never carry into the next day; the visuals call follows so the display
        // matches the cleared effects.
        playerStatsReference.RemoveAllStatusEffects();
        playerStatsReference.AddRemoveAllStatusEffectsVisuals();

        // Records the pre-sleep time for the current zone before any clock field changes below;
        // moved after the clock reset, it would store the morning time instead.
        SavedTimeSinceInSceneArray[currentZoneNumber].timeYearSavedCurrent = timeYear;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeSeasonSavedCurrent = currentSeason;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeDaySavedCurrent = timeDay;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeHourSavedCurrent = timeHour;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeMinuteSavedCurrent = timeMinute;

        // The pre-sleep hour is kept for the weather decision further down, because the branches
        // below may overwrite the clock fields.
        int saveTimeHour = timeHour;

        if (wasOutOfTimeForDay)
        {
            // Setting prevTimeMinute to 1000, a value no minute reaches, makes it differ from
            // whatever timeMinute now holds.
            rawTime = 3.1f;
            prevTimeMinute = 1000;
            timeHour = 6;
            timeMinute = 10;
            updateClockDisplay();
        }
        else if (timeHour < 6 && timeHour >= 0)
        {
            // Hours 0–5 mean sleep began after midnight, so this branch only moves the clock to
            // 6:00 and does not increment timeDay. Example: sleeping at 2:30 keeps the day number
            // and wakes at 6:00.
            rawTime = 6f;
            prevTimeMinute = 1000;
            timeMinute = 0;
            updateClockDisplay();
        }
        else
        {
            // Sleeping from 6:00 up to, but not including, HourToSellShippingBinContents settles
            // the bin now. dayOfTheWeek_Number is read before the day increments, so it is the day
            // the player slept on. Values 0–4 sell the contents; on any other day only the total
            // is computed, and a notice is queued when it is positive.
            if (timeHour < HourToSellShippingBinContents && timeHour >= 6)
            {
                if (dayOfTheWeek_Number < 5)
                {
                    SellTheShippingBinContents(true, true);
                }
                else
                {
                    CalculateTotalShippingBinValue();
                    if (totalShippingBinValue > 0)
                    {
                        StartCoroutine(AddPopupToListAfterDelay(0.01f, "Shipping Bin", 1, true, "Delivery wasn't picked up. Stanley takes the weekends off.", true, 500));
                    }
                }
            }

            // Clears any pending optional-cutscene prompt and trigger so nothing from the previous
            // day can be started after waking.
            OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
            Last_CutsceneTrigger_Ref = null;
            CurrentlyWithinOptionalCutsceneRange = false;

            // The only place in this coroutine that advances timeDay; the check right after
            // already sees the new day number.
            timeDay++;
            CheckIfAllow_Cutscene_AderlyGrowsYourCropsWithMagic();

            // These day counters and the evening-music flag change only on a normal sleep; the
            // out-of-time and after-midnight branches skip them.
            daysSinceWatchedRegularRandomNPCCutscene++;

            startedEveningMusicToday = false;

            daysSinceDidBananasGemstonePlantGrowthCutscene++;

            // Takes the value from the highest completed quest stage, checking from 10 down to 4.
            // Stages 6 and 7 both give 3. If none of stages 4–10 is complete, the field keeps its
            // current value, and the sprite is refreshed either way.
            if (completed_Cutscene_BananasGemstoneFruitQuest10)
            {
                PenelopesSpecialPlantDaysOld = 6;
            }
            else if (completed_Cutscene_BananasGemstoneFruitQuest9)
            {
                PenelopesSpecialPlantDaysOld = 5;
            }
            else if (completed_Cutscene_BananasGemstoneFruitQuest8)
            {
                PenelopesSpecialPlantDaysOld = 4;
            }
            else if (completed_Cutscene_BananasGemstoneFruitQuest7)
            {
                PenelopesSpecialPlantDaysOld = 3;
            }
            else if (completed_Cutscene_BananasGemstoneFruitQuest6)
            {
                PenelopesSpecialPlantDaysOld = 3;
            }
            else if (completed_Cutscene_BananasGemstoneFruitQuest5)
            {
                PenelopesSpecialPlantDaysOld = 2;
            }
            else if (completed_Cutscene_BananasGemstoneFruitQuest4)
            {
                PenelopesSpecialPlantDaysOld = 1;
            }
            SetPenelopesSpecialPlantDaysOldSprite();


            // Only rawTime and the minute are set here, as in the after-midnight branch; timeHour
            // is not assigned in this branch.
            rawTime = 6f;
            prevTimeMinute = 1000;
            timeMinute = 0;

            // First-year spring mail is keyed to the already incremented timeDay, so each letter
            // is waiting on the morning of that day. These checks run before CheckForNextSeason,
            // so they see the season and day as they were before any rollover. Day 6 sends two
            // letters from two separate checks.
            if (currentSeason == 0 && timeYear == 1)
            {
                // The chick letter is sent once, guarded by its sent flag, on the first normal
                // morning of that spring after the coop cutscene is done.
                if (completed_Cutscene_ChickenCoop && !hasSentLetterFromRufusAboutChick1)
                {
                    AddMailToPlayerMailBox("Letter From Rufus About Chick 1");
                    hasSentLetterFromRufusAboutChick1 = true;
                }

                if (timeDay == 2)
                {
                    AddMailToPlayerMailBox("Letter From Rufus 1");
                    AddMailToPlayerMailBox("Letter From Stanley 1");
                }
                if (timeDay == 3)
                {
                    AddMailToPlayerMailBox("Letter From Gardening Shop 1");
                }
                if (timeDay == 4)
                {
                    AddMailToPlayerMailBox("Letter From Library 1");
                }
                if (timeDay == 6)
                {
                    AddMailToPlayerMailBox("Letter From General Store 1");
                }
                if (timeDay == 6)
                {
                    AddMailToPlayerMailBox("Letter From Old Mines 1");
                }
                if (timeDay == 7)
                {
                    AddMailToPlayerMailBox("Letter From Fuji 1");
                }
                if (timeDay == 8)
                {
                    AddMailToPlayerMailBox("Letter From Sakura 10");
                }
                if (timeDay == 11)
                {
                    AddMailToPlayerMailBox("Letter From Munger 2");
                }
                if (timeDay == 12)
                {
                    AddMailToPlayerMailBox("Letter From Rufus 2");
                }
                if (timeDay == 14)
                {
                    AddMailToPlayerMailBox("Letter From Winter 2");
                }
                if (timeDay == 17)
                {
                    AddMailToPlayerMailBox("Letter From Quinn 10");
                }
                if (timeDay == 25)
                {
                    AddMailToPlayerMailBox("Letter From Thomas 10");
                }

            }

            // Runs every spring, not just the first year: letters go out on the mornings seven
            // days and one day before the cooking festival day.
            if (currentSeason == 0)
            {
                if (timeDay == Return_CookingFestival_Day() - 7)
                {
                    AddMailToPlayerMailBox("Letter From Simon for Cooking Festival");
                }
                if (timeDay == Return_CookingFestival_Day() - 1)
                {
                    AddMailToPlayerMailBox("Letter From Simon for Cooking Festival2");
                }
            }

            if (currentSeason == 1)
            {
                // The summer reminder goes out seven days before the dance, only while
                // BeachDance_HasBeenAddedToTheGame is set.
                if (timeDay == Return_BeachDance_Day() - 7 && BeachDance_HasBeenAddedToTheGame)
                {
                    AddMailToPlayerMailBox("Letter From Kerrin for Barn Dance");
                }
            }

            updateClockDisplay();
        }

        // Called on all three branches, but in this coroutine only the day-incrementing branch can
        // push timeDay past 28.
        CheckForNextSeason();


        // Mailbox rummage flags reset only when dayOfTheWeek_Number is below 5, read before
        // updateClockDisplayData runs further down.
        if (dayOfTheWeek_Number < 5)
        {
            for (int j = 0; j < ListOfNPCMailbox_RepairThisRefs.Length; j++)
            {
                ListOfNPCMailbox_RepairThisRefs[j].SetRummageTodayToFalse();
            }
        }

        // Each direct child of the scene data is searched, through its own descendants too, once
        // for each interactable type. GetComponentInChildren returns only the first match, so a
        // child holding two components of one type updates only one of them. Fixtures advance
        // their elapsed-time state; the rest pick sprites for a season that may just have changed,
        // which is why this loop runs after CheckForNextSeason.
        for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
        {
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>().UpdateTimePassedSinceInScene();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableRock>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableRock>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableMound>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableMound>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<Weed>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<Weed>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>().CheckToSetSeasonOfSprite();
            }
        }


        // Every direct child carrying a bomb component is removed overnight. Unity defers Destroy
        // until the end of the frame, so childCount and the child indices stay stable while this
        // loop runs.
        for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
        {
            if (referenceToSceneData.transform.GetChild(i).GetComponent<bomb>() != null)
            {
                Destroy(referenceToSceneData.transform.GetChild(i).gameObject);
            }
        }




        // Weather is rerolled when the day ran out, or when the saved hour was 0–2 or 6–24. Hours
        // 3–5 match no branch, so the current weather is kept. Example: sleeping at 4:00 keeps it;
        // sleeping at 22:00 rolls new weather.
        if (wasOutOfTimeForDay)
        {
            RandomizeWeatherOnNewDay();
        }
        else if (saveTimeHour < 3 && saveTimeHour >= 0)
        {
            RandomizeWeatherOnNewDay();
        }
        else if (saveTimeHour >= 6 && saveTimeHour <= 24)
        {
            RandomizeWeatherOnNewDay();
        }


        // Existing decals are wiped first; the tile update and decal spawn below then run on the
        // cleared scene.
        DestroyAllDecalsInScene();


        // Cleared before each pet records whether it was following overnight. Each child of
        // petsReference is expected to carry CreatureStats: GetComponent returns null otherwise,
        // and the call on it throws.
        PetThatStoppedFollowingOverNightRef = null;
        for (int i = 0; i < petsReference.transform.childCount; i++)
        {
            petsReference.transform.GetChild(i).GetComponent<CreatureStats>().SaveThatPetWasFollowingOverNight();
        }

        UpdateSceneTilesWhenSleeping(true);
        SpawnSceneDecalsOnLoading();

        Update_ActiveCardBonuses();

        // The tick counter restarts with the new day.
        timeTickCounter = 0;

        // Recovery is skipped when the day ran out or when dontRecoverHPOnSleep is set. The flag
        // is cleared right after, so it affects a single night.
        if (wasOutOfTimeForDay == false && dontRecoverHPOnSleep == false)
        {
            playerStatsReference.gainHP(1000);
            playerStatsReference.gainEnergy(1000);
        }
        dontRecoverHPOnSleep = false;

        // Per-day resets, clock data, the season sprite and NPC placement all happen while the
        // screen is still black.
        Reset_DogBowls_OnNewDay();

        ResetDidSpecificTypeOfCutsceneToday();

        updateClockDisplayData();

        SetSeasonSprite();

        MoveAllNPCsToTheirBedrooms();

        NewDayCallNewNPCLocationEvents();

        // Second pause, of waitTime, between the overnight updates and the first sound and
        // fade-in.
        yield return new WaitForSeconds(waitTime);

        // Morning music is skipped when the day ran out and for each of the listed weather codes;
        // when skipped, nextSongNumber does not advance.
        if (wasOutOfTimeForDay == false && weather != 2 && weather != 20 && weather != 3 && weather != 24 && weather != 13 && weather != 25 && weather != 11)
        {
            PlayMusicForNewSeasonalDay();
        }

        FADESCREEN_FROM_BLACK();

        if (wasOutOfTimeForDay == false)
        {
            // Wake messages follow a normal sleep only. After the festival popup, the branches
            // form a priority chain and only the first match fires. The final branch can queue
            // both a mail notice and a mood line.
            if (collapsedOfExhaustion == false && collapsedOfNoHP == false)
            {
                WakingUpFestivalPopup();

                // Entries queued through AddPopupToListAfterDelay are added by a separate
                // coroutine after a 0.01 second delay rather than directly.
                if (ShippingBinRepaired == false)
                {
                    StartCoroutine(AddPopupToListAfterDelay(0.01f, "Rufus", 1, true, "Looks like the Shipping Bin could use some fixing!", true, 400));
                }
                else if (completed_Cutscene_ChickenCoop == false)
                {
                    StartCoroutine(AddPopupToListAfterDelay(0.01f, "Player Face", 1, true, "Shouldn't I pay a visit to the Chicken Coop?", true, 400));
                }
                else if (isDemo && timeDay == 31)
                {
                    StartCoroutine(AddPopupToListAfterDelay(0.01f, "Kyuri", 1, true, "This is our last day together...for the demo, at least!", true, 400));
                }
                else if (timeYear == 1 && timeDay == 4)
                {
                    StartCoroutine(AddPopupToListAfterDelay(0.01f, "Player Face", 1, true, "I wonder who's around town today?", true, 400));
                }
                else if (timeYear == 1 && timeDay == 5)
                {
                    StartCoroutine(AddPopupToListAfterDelay(0.01f, "Player Face", 1, true, "I can't wait to delve into the Old Mines!", true, 400));
                }
                else
                {
                    // Random.Range with integer bounds excludes the maximum, so 0–3 covers exactly
                    // the four mail lines, and one is always queued while the mailbox holds mail.
                    if (ListOfMailInPlayerMailBox.Count > 0)
                    {
                        int randomMailAlert = UnityEngine.Random.Range(0, 4);
                        if (randomMailAlert == 0)
                        {
                            addPopUpToList("Stanley", 1, true, "I've got mail.", true, 400);
                        }
                        else if (randomMailAlert == 1)
                        {
                            addPopUpToList("Stanley", 1, true, "Time to check the mailbox.", true, 400);
                        }
                        else if (randomMailAlert == 2)
                        {
                            addPopUpToList("Stanley", 1, true, "What's in the mailbox?", true, 400);
                        }
                        else if (randomMailAlert == 3)
                        {
                            addPopUpToList("Stanley", 1, true, "Gotta check the mail.", true, 400);
                        }
                    }

                    // 0–29 covers all thirty cases, so a mood line is queued every time this
                    // branch runs. Cases 5, 12, 16, 17, 23 and 28 switch to other lines when
                    // currentSeason is 3.
                    int randomPlayerFace = UnityEngine.Random.Range(0, 30);
                    if (randomPlayerFace == 0)
                    {
                        addPopUpToList("Player Face", 1, true, "I had a good night's sleep.", true, 215);
                    }
                    else if (randomPlayerFace == 1)
                    {
                        addPopUpToList("Player Face", 1, true, "I feel fully rested.", true, 215);
                    }
                    else if (randomPlayerFace == 2)
                    {
                        addPopUpToList("Player Face", 1, true, "Time to seize the day!", true, 215);
                    }
                    else if (randomPlayerFace == 3)
                    {
                        addPopUpToList("Player Face", 1, true, "I had spooky dreams.", true, 215);
                    }
                    else if (randomPlayerFace == 4)
                    {
                        addPopUpToList("Player Face", 1, true, "Today will be a good day.", true, 215);
                    }
                    else if (randomPlayerFace == 5)
                    {
                        if (currentSeason != 3)
                        {
                            addPopUpToList("Player Face", 1, true, "I love growing crops!", true, 215);
                        }
                        else
                        {
                            addPopUpToList("Player Face", 1, true, "I wonder if it's frosty outside!", true, 215);
                        }
                    }
                    else if (randomPlayerFace == 6)
                    {
                        addPopUpToList("Player Face", 1, true, "I'm going to explore today!", true, 215);
                    }
                    else if (randomPlayerFace == 7)
                    {
                        addPopUpToList("Player Face", 1, true, "Today is going to be good!", true, 215);
                    }
                    else if (randomPlayerFace == 8)
                    {
                        addPopUpToList("Player Face", 1, true, "I gotta feed Munger!", true, 215);
                    }
                    else if (randomPlayerFace == 9)
                    {
                        addPopUpToList("Player Face", 1, true, "Munger needs kisses!", true, 215);
                    }
                    else if (randomPlayerFace == 10)
                    {
                        addPopUpToList("Player Face", 1, true, "Can't wait to make some new friends!", true, 215);
                    }
                    else if (randomPlayerFace == 11)
                    {
                        addPopUpToList("Player Face", 1, true, "Let's find some hidden treasures today!", true, 215);
                    }
                    else if (randomPlayerFace == 12)
                    {
                        if (currentSeason != 3)
                        {
                            addPopUpToList("Player Face", 1, true, "I hope the harvest is bountiful this year.", true, 215);
                        }
                        else
                        {
                            addPopUpToList("Player Face", 1, true, "I hope the harvest will be bountiful next year.", true, 215);
                        }
                    }
                    else if (randomPlayerFace == 13)
                    {
                        addPopUpToList("Player Face", 1, true, "Maybe I should try some fishing today.", true, 215);
                    }
                    else if (randomPlayerFace == 14)
                    {
                        addPopUpToList("Player Face", 1, true, "I should go for a hike in the woods.", true, 215);
                    }
                    else if (randomPlayerFace == 15)
                    {
                        addPopUpToList("Player Face", 1, true, "What if I try a new recipe today?", true, 215);
                    }
                    else if (randomPlayerFace == 16)
                    {
                        if (currentSeason != 3)
                        {
                            addPopUpToList("Player Face", 1, true, "The smell of fresh soil is so invigorating!", true, 215);
                        }
                        else
                        {
                            addPopUpToList("Player Face", 1, true, "I hope Munger didn't turn any snow yellow.", true, 215);
                        }
                    }
                    else if (randomPlayerFace == 17)
                    {
                        if (currentSeason != 3)
                        {
                            addPopUpToList("Player Face", 1, true, "I hope the weather is nice for the crops.", true, 215);
                        }
                        else
                        {
                            addPopUpToList("Player Face", 1, true, "What a magical season!", true, 215);
                        }
                    }
                    else if (randomPlayerFace == 18)
                    {
                        addPopUpToList("Player Face", 1, true, "I'm curious what the town folks are up to today.", true, 215);
                    }
                    else if (randomPlayerFace == 19)
                    {
                        addPopUpToList("Player Face", 1, true, "Wonder if any festivals are coming up soon?", true, 215);
                    }
                    else if (randomPlayerFace == 20)
                    {
                        addPopUpToList("Player Face", 1, true, "Let's make today an adventure!", true, 215);
                    }
                    else if (randomPlayerFace == 21)
                    {
                        addPopUpToList("Player Face", 1, true, "Can't wait to see what the day brings.", true, 215);
                    }
                    else if (randomPlayerFace == 22)
                    {
                        addPopUpToList("Player Face", 1, true, "Is that a new sprout I see?", true, 215);
                    }
                    else if (randomPlayerFace == 23)
                    {
                        if (currentSeason != 3)
                        {
                            addPopUpToList("Player Face", 1, true, "Fresh air, dirt on my hands - this is the life!", true, 215);
                        }
                        else
                        {
                            addPopUpToList("Player Face", 1, true, "This is the life!", true, 215);
                        }
                    }
                    else if (randomPlayerFace == 24)
                    {
                        addPopUpToList("Player Face", 1, true, "Today will be special.", true, 215);
                    }
                    else if (randomPlayerFace == 25)
                    {
                        addPopUpToList("Player Face", 1, true, "Time to get my hands dirty!", true, 215);
                    }
                    else if (randomPlayerFace == 26)
                    {
                        addPopUpToList("Player Face", 1, true, "I wonder what's for lunch?", true, 215);
                    }
                    else if (randomPlayerFace == 27)
                    {
                        addPopUpToList("Player Face", 1, true, "Today will be amazing!", true, 215);
                    }
                    else if (randomPlayerFace == 28)
                    {
                        if (currentSeason != 3)
                        {
                            addPopUpToList("Player Face", 1, true, "What a beautiful day for farming!", true, 215);
                        }
                        else
                        {
                            addPopUpToList("Player Face", 1, true, "What a fun day!", true, 215);
                        }
                    }
                    else if (randomPlayerFace == 29)
                    {
                        addPopUpToList("Player Face", 1, true, "Let's see if I can catch some big fish today!", true, 215);
                    }
                }
            }
        }

        // Set after the fade and popups. The dying flag is cleared on every path through this
        // coroutine, including both collapse cases.
        gameState = 50;
        playerStatsReference.playerIsInProcessOfDying = false;


        UpdateTelevisionChannel();


        // Festival objects are reset to their non-festival state in two separate try blocks. An
        // exception from one reference stops only the rest of its own block and is logged; the
        // other block still runs.
        try
        {
            NotInTownFestivalsRef.SetActive(true);
            SpringPlantingFestivalRef.SetActive(false);
            SpringPlantingFestival_FestivalOnMapRef.SetActive(false);
            CherryBlossomFestivalRef.SetActive(false);
            CherryBlossomFestival_FestivalOnMapRef.SetActive(false);
            CookingFestivalRef.SetActive(false);
            CookingFestival_FestivalOnMapRef.SetActive(false);
            SimonsRestaurant_NotFestivalRef.SetActive(true);
            SimonsRestaurant_FestivalRef.SetActive(false);
        }
        catch (Exception e)
        {
            Debug.Log("An error occurred: " + e.Message);
        }

        try
        {
            ChickenFestivalRef.SetActive(false);
            ChickenFestival_FestivalOnMapRef.SetActive(false);
            ChickenFestivalCutsceneThingyRef.SetActive(false);
            FireworksCelebrationRef.SetActive(false);
            FireworksFestival_FestivalOnMapRef.SetActive(false);
            FishingFestivalRef.SetActive(false);
            FishingFestival_FestivalOnMapRef.SetActive(false);
            BeachDanceRef.SetActive(false);
            BarnDance_FestivalOnMapRef.SetActive(false);
            BeachDanceRef2.SetActive(false); //old
            CowFestivalRef.SetActive(false);
            CowFestival_FestivalOnMapRef.SetActive(false);
            PumpkinFestivalRef.SetActive(false);
            PumpkinFestival_FestivalOnMapRef.SetActive(false);
            RareLivestockAuctionRef.SetActive(false);
            RareLivestockAuction_FestivalOnMapRef.SetActive(false);
            RamenEatingCompetitionRef.SetActive(false);
            RamenEatingCompetition_FestivalOnMapRef.SetActive(false);
            WinterFestivalRef.SetActive(false);
            WinterFestival_FestivalOnMapRef.SetActive(false);
            NewYearsCelebrationRef.SetActive(false);
            NewYearsCelebration_FestivalOnMapRef.SetActive(false);
        }
        catch (Exception e)
        {
            Debug.Log("An error occurred: " + e.Message);
        }
        yield return new WaitForSeconds(0.1f);//0.1seconds is very important to have, don't delete as it will break hell in loading.

        // Runs only after the reset blocks and the pause, so whatever it enables for today's
        // festival is not undone by the reset.
        TurnOnFestivalStuff();
        yield return new WaitForSeconds(0.05f);

        // When saving, this coroutine does not restore the pet that stopped following; only the
        // non-save path calls MakePetFollowAgain_ThatStoppedOverNight.
        if (save)
        {
            StartCoroutine(DelaySaveGame(0.1f));
        }
        else
        {
            MakePetFollowAgain_ThatStoppedOverNight();
        }

        // Demo guard, checked after festivals are set up; when it matches it restarts and then
        // issues both fade-from-black calls.
        if (isDemo && timeDay == 0 && currentSeason == 1)
        {
            DemoOutOfTime_Restart();

            FADESCREEN_FROM_BLACK();
            FADESCREEN_FROM_BLACK_SPECIAL();
        }
    }

    /// <summary>
    /// Rolls the calendar when timeDay exceeds 28, so each season has 28 days. Example: sleeping on
    /// day 28 of season 3 gives timeDay 29, which becomes day 1 of season 0, and
    /// CallToBecomeNextYear runs. The sleep coroutine increments at most once per call, so one
    /// check is enough there.
    /// </summary>
    void CheckForNextSeason()
    {
        if (timeDay > 28)
        {
            timeDay = 1;
            currentSeason++;
            // The auction and death counters reset at every season change, not only at year end.
            TimesLeftAutionInTheLastMonth = 0;
            MonthlyDeathCounter = 0;
            // The year rollover runs before the sprite and terrain updates below, so they see the
            // wrapped season 0.
            if (currentSeason > 3)
            {
                currentSeason = 0;
                CallToBecomeNextYear();
            }

            SetSeasonSprite();
            ChangeSeasonOfAllTerrain();


            // The birthday cutscene flags are cleared at every season change.
            completed_Cutscene_PlayerBirthday = false;
            InPlayerBirthdayScene = false;

            // Checks the values just set, so it matches when the rollover lands on day 1 of season
            // 1.
            if (isDemo && currentSeason == 1 && timeDay == 1)
            {
                DemoOutOfTime_Restart();
            }
        }
    }

    /// <summary>
    /// Clears per-year state when the season wraps from 3 to 0. The hidden chicken festival items
    /// are destroyed and their creation flag cleared so they can be created again, the dance
    /// partner and couple names are emptied, and every festival's completion and cutscene flag is
    /// reset so each festival can run again in the new year. NPC location events are reset last.
    /// </summary>
    void CallToBecomeNextYear()
    {
        timeYear++;


        DestroyAndClear_ChickenFestivalHiddenItems();
        hasCreated_ChickenFestivalHiddenItems = false;

        RejectedPartner_BeachDance = "";

        YourBeachDancePartner_Name = "";
        YouChoseYourDancePartner = false;

        DanceCouple1AName = "";
        DanceCouple1BName = "";

        DanceCouple2AName = "";
        DanceCouple2BName = "";

        DanceCouple3AName = "";
        DanceCouple3BName = "";

        DanceCouple4AName = "";
        DanceCouple4BName = "";

        DanceCouple5AName = "";
        DanceCouple5BName = "";

        SpringPlantingFestival_Complete = false;
        CherryBlossomFestival_Complete = false;
        ChickenFestival_Complete = false;
        FireworksCelebration_Complete = false;
        FishingFestival_Complete = false;
        BeachDance_Complete = false;
        CowFestival_Complete = false;
        CookingFestival_Complete = false;
        PumpkinFestival_Complete = false;
        RareLivestockAuction_Complete = false;
        RamenEatingCompetition_Complete = false;
        WinterFestival_Complete = false;
        NewYearsCelebration_Complete = false;

        completed_Cutscene_SpringPlantingFestival = false;
        completed_Cutscene_CherryBlossomFestival = false;
        completed_Cutscene_ChickenFestival = false;
        completed_Cutscene_FireworksCelebration = false;
        completed_Cutscene_FishingFestival = false;
        completed_Cutscene_BeachDance = false;
        completed_Cutscene_CowFestival = false;
        completed_Cutscene_CookingFestival = false;
        completed_Cutscene_PumpkinFestival = false;
        completed_Cutscene_RareLivestockAuction = false;
        completed_Cutscene_RamenEatingCompetition = false;
        completed_Cutscene_WinterFestival = false;
        completed_Cutscene_NewYearsCelebration = false;


        DestroyNPCLocationEventsAndReset();


    }

    /// <summary>
    /// Chooses the morning track. With wasInMinesWhenThisHappened the choice is only stored in
    /// seasonalMusicPausedNumber and nothing plays; otherwise PlaySong starts it. Outside demo
    /// spring, nextSongNumber cycles 0→1→2→0, so consecutive normal days rotate through three
    /// tracks per season. A value the season does not handle matches no branch and leaves both
    /// music and counter unchanged. Example: season 2 with nextSongNumber 1 picks track 9 and sets
    /// the counter to 2.
    /// </summary>
    void PlayMusicForNewSeasonalDay(bool wasInMinesWhenThisHappened = false)
    {
        if (wasInMinesWhenThisHappened)
        {
            if (currentSeason == 0)
            {
                // Demo spring rotates through six steps, 0 to 5, before wrapping back to 0.
                if (isDemo)
                {
                    if (nextSongNumber == 0)
                    {
                        //SPRING       
                        referenceAudioScript.seasonalMusicPausedNumber = 0;
                        nextSongNumber = 1;
                    }
                    else if (nextSongNumber == 1)
                    {
                        //SPRING2     
                        referenceAudioScript.seasonalMusicPausedNumber = 1;
                        nextSongNumber = 2;
                    }
                    else if (nextSongNumber == 2)
                    {
                        //SPRING3        
                        referenceAudioScript.seasonalMusicPausedNumber = 2;
                        nextSongNumber = 3;
                    }
                    else if (nextSongNumber == 3)
                    {
                        //GENERAL1      
                        referenceAudioScript.seasonalMusicPausedNumber = 4;
                        nextSongNumber = 4;
                    }
                    else if (nextSongNumber == 4)
                    {
                        //GENERAL2         
                        referenceAudioScript.seasonalMusicPausedNumber = 5;
                        nextSongNumber = 5;
                    }
                    else if (nextSongNumber == 5)
                    {
                        //GENERAL3    
                        referenceAudioScript.seasonalMusicPausedNumber = 6;
                        nextSongNumber = 0;
                    }
                }
                else
                {
                    // Non-demo spring uses only steps 0–2; a counter of 3–5 left over from the
                    // six-step demo rotation matches none of them.
                    if (nextSongNumber == 0)
                    {
                        //SPRING       
                        referenceAudioScript.seasonalMusicPausedNumber = 0;
                        nextSongNumber = 1;
                    }
                    else if (nextSongNumber == 1)
                    {
                        //SPRING2     
                        referenceAudioScript.seasonalMusicPausedNumber = 1;
                        nextSongNumber = 2;
                    }
                    else if (nextSongNumber == 2)
                    {
                        //SPRING3        
                        referenceAudioScript.seasonalMusicPausedNumber = 2;
                        nextSongNumber = 0;
                    }

                }
            }
            else if (currentSeason == 1)
            {
                if (nextSongNumber == 0)
                {
                    //SUMMER        
                    referenceAudioScript.seasonalMusicPausedNumber = 4;
                    nextSongNumber = 1;
                }
                else if (nextSongNumber == 1)
                {
                    //SUMMER2      
                    referenceAudioScript.seasonalMusicPausedNumber = 5;
                    nextSongNumber = 2;
                }
                else if (nextSongNumber == 2)
                {
                    //SUMMER3      
                    referenceAudioScript.seasonalMusicPausedNumber = 6;
                    nextSongNumber = 0;
                }
            }
            else if (currentSeason == 2)
            {
                if (nextSongNumber == 0)
                {
                    //FALL      
                    referenceAudioScript.seasonalMusicPausedNumber = 8;
                    nextSongNumber = 1;
                }
                else if (nextSongNumber == 1)
                {
                    //FALL2        
                    referenceAudioScript.seasonalMusicPausedNumber = 9;
                    nextSongNumber = 2;
                }
                else if (nextSongNumber == 2)
                {
                    //FALL3     
                    referenceAudioScript.seasonalMusicPausedNumber = 10;
                    nextSongNumber = 0;
                }
            }
            else if (currentSeason == 3)
            {
                if (nextSongNumber == 0)
                {
                    //WINTER        
                    referenceAudioScript.seasonalMusicPausedNumber = 12;
                    nextSongNumber = 1;
                }
                else if (nextSongNumber == 1)
                {
                    //WINTER2     
                    referenceAudioScript.seasonalMusicPausedNumber = 13;
                    nextSongNumber = 2;
                }
                else if (nextSongNumber == 2)
                {
                    //WINTER3     
                    referenceAudioScript.seasonalMusicPausedNumber = 14;
                    nextSongNumber = 0;
                }
            }
        }
        else
        {
            // Mirrors the stored path, except that festival days take priority over the rotation;
            // on those days nextSongNumber does not advance.
            if (currentSeason == 0)
            {
                if (isDemo)
                {
                    if (nextSongNumber == 0)
                    {
                        //SPRING       
                        referenceAudioScript.PlaySong(0);
                        nextSongNumber = 1;
                    }
                    else if (nextSongNumber == 1)
                    {
                        //SPRING2     
                        referenceAudioScript.PlaySong(1);
                        nextSongNumber = 2;
                    }
                    else if (nextSongNumber == 2)
                    {
                        //SPRING3        
                        referenceAudioScript.PlaySong(2);
                        nextSongNumber = 3;
                    }
                    else if (nextSongNumber == 3)
                    {
                        //GENERAL1      
                        referenceAudioScript.PlaySong(4);
                        nextSongNumber = 4;
                    }
                    else if (nextSongNumber == 4)
                    {
                        //GENERAL2         
                        referenceAudioScript.PlaySong(5);
                        nextSongNumber = 5;
                    }
                    else if (nextSongNumber == 5)
                    {
                        //GENERAL3    
                        referenceAudioScript.PlaySong(6);
                        nextSongNumber = 0;
                    }
                }
                else
                {
                    //FESTIVALS
                    if (timeDay == SpringPlantingFestival_Day || timeDay == CherryBlossomFestival_Day || timeDay == ChickenFestival_Day || timeDay == CookingFestival_Day)
                    {
                        // Spring festival music depends on the zone. On the cooking festival day,
                        // the restaurant switches to its festival form, the submission point, map
                        // marker and cutscene sign are shown, and the competitor dishes are
                        // hidden. When this runs from the sleep coroutine, that coroutine's reset
                        // blocks later set the restaurant and map objects back before
                        // TurnOnFestivalStuff runs.
                        PlayMusicForFestivalDay(currentZoneNumber);

                        if (timeDay == CookingFestival_Day)
                        {
                            SimonsRestaurant_NotFestivalRef.SetActive(false);
                            SimonsRestaurant_FestivalRef.SetActive(true);
                            SubmitToCookingFestivalRef.SetActive(true);
                            CookingFestival_FestivalOnMapRef.SetActive(true);

                            CookingCompetitor1_Food.gameObject.SetActive(false);
                            CookingCompetitor2_Food.gameObject.SetActive(false);
                            CookingCompetitor3_Food.gameObject.SetActive(false);

                            Start_CookingFestival_CutsceneSignRef.SetActive(true);
                        }
                    }
                    else
                    {
                        if (nextSongNumber == 0)
                        {
                            //SPRING       
                            referenceAudioScript.PlaySong(0);
                            nextSongNumber = 1;
                        }
                        else if (nextSongNumber == 1)
                        {
                            //SPRING2     
                            referenceAudioScript.PlaySong(1);
                            nextSongNumber = 2;
                        }
                        else if (nextSongNumber == 2)
                        {
                            //SPRING3        
                            referenceAudioScript.PlaySong(2);
                            nextSongNumber = 0;
                        }

                    }
                }
            }
            else if (currentSeason == 1)
            {
                //FESTIVALS
                if (timeDay == FireworksCelebration_Day || timeDay == FishingFestival_Day || timeDay == BeachDance_Day)
                {
                    // All three summer festival days share one track. BeachDance_Day is matched
                    // here without the BeachDance_HasBeenAddedToTheGame check used for its letter.
                    referenceAudioScript.PlaySong(84);
                }
                else
                {
                    if (nextSongNumber == 0)
                    {
                        //SUMMER        
                        referenceAudioScript.PlaySong(4);
                        nextSongNumber = 1;
                    }
                    else if (nextSongNumber == 1)
                    {
                        //SUMMER2      
                        referenceAudioScript.PlaySong(5);
                        nextSongNumber = 2;
                    }
                    else if (nextSongNumber == 2)
                    {
                        //SUMMER3      
                        referenceAudioScript.PlaySong(6);
                        nextSongNumber = 0;
                    }
                }
            }
            else if (currentSeason == 2)
            {
                //FESTIVALS
                if (timeDay == CowFestival_Day || timeDay == PumpkinFestival_Day)
                {
                    // Both fall festival days share one track instead of the rotation.
                    referenceAudioScript.PlaySong(85);
                }
                else
                {
                    if (nextSongNumber == 0)
                    {
                        //FALL      
                        referenceAudioScript.PlaySong(8);
                        nextSongNumber = 1;
                    }
                    else if (nextSongNumber == 1)
                    {
                        //FALL2        
                        referenceAudioScript.PlaySong(9);
                        nextSongNumber = 2;
                    }
                    else if (nextSongNumber == 2)
                    {
                        //FALL3     
                        referenceAudioScript.PlaySong(10);
                        nextSongNumber = 0;
                    }
                }
            }
            else if (currentSeason == 3 )
            {
                //FESTIVALS
                if (timeDay == RareLivestockAuction_Day || timeDay == RamenEatingCompetition_Day || timeDay == WinterFestival_Day || timeDay == NewYearsCelebration_Day)
                {
                    // All four winter festival days share one track instead of the rotation.
                    referenceAudioScript.PlaySong(56);
                }
                else
                {
                    if (nextSongNumber == 0)
                    {
                        //WINTER        
                        referenceAudioScript.PlaySong(12);
                        nextSongNumber = 1;
                    }
                    else if (nextSongNumber == 1)
                    {
                        //WINTER2     
                        referenceAudioScript.PlaySong(13);
                        nextSongNumber = 2;
                    }
                    else if (nextSongNumber == 2)
                    {
                        //WINTER3     
                        referenceAudioScript.PlaySong(14);
                        nextSongNumber = 0;
                    }
                }
            }
        }
    }
}
