/*
 * Turns calendar entries into live festival scenes, answers whether a festival falls today or
 * tomorrow, and handles the slime-area blockade, the player house tiers, repair effects,
 * reparenting, missing-NPC recovery and two slime-cave cutscenes. TurnOnFestivalStuff reads the
 * calendar object's children and enables a festival's objects and music when an entry's season,
 * day and exact name match. ReturnTrueIf_FestivalToday and ReturnTrueIf_FestivalTmw instead
 * compare per-festival day fields against fixed season numbers, so both sources must agree.
 * WakingUpFestivalPopup relies on the today check to choose its message. The house-tier setters
 * share mouse-model flags: the normal setter writes them and the loading setter reads them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;
using System;
using Pathfinding;
using KinematicCharacterController;
using System.Linq;
using UnityEngine.Rendering.PostProcessing;
using Newtonsoft.Json;
using MoreMountains.Tools;
using MoreMountains.Feedbacks;
using System.Linq.Expressions;
using Random = UnityEngine.Random;
using IngameDebugConsole;
using UnityEngine.Rendering;
using Steamworks;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Runs one block per festival. A block runs only if the festival is not complete and has been
    /// added to the game, and it then looks for a matching calendar entry. It only switches objects
    /// on, apart from the three festivals whose clashing scene data is first restored. Because
    /// festival objects are never switched off here, it expects a scene where they start out
    /// inactive.
    /// </summary>
    private void TurnOnFestivalStuff()
    {
        // In the demo no festival object, map marker or song is touched at all, so all festival
        // scenery keeps its default state.
        if (isDemo == false)
        {
            // Each festival block below follows the same pattern: a completion flag, an
            // added-to-the-game check, then a scan of calendar entries for an unlocked one whose
            // season, name and day all equal the current ones.
            if (CookingFestival_Complete == false)
            {
                if (CookingFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    // The loop does not stop at the first match. If two children carried the same
                    // festival entry, the activation and the song call would both run twice.
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        // Every child of the calendar object must carry a CalendarInfo. A child
                        // without one gives null here, and the field read on the next line would
                        // then throw.
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                // The name check is an exact, case-sensitive string comparison.
                                // Renaming the calendar entry's eventName without changing this
                                // literal silently stops the festival from appearing.
                                if (ci.eventName.Equals("Cooking Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        // Enables the festival itself, its map marker and the sign
                                        // that starts its cutscene.
                                        CookingFestivalRef.SetActive(true);
                                        CookingFestival_FestivalOnMapRef.SetActive(true);
                                        Start_CookingFestival_CutsceneSignRef.SetActive(true);
                                        // The restaurant has two variants, and exactly one is left
                                        // on: the non-festival one is hidden and the festival one
                                        // shown.
                                        SimonsRestaurant_NotFestivalRef.SetActive(false);
                                        SimonsRestaurant_FestivalRef.SetActive(true);
                                        referenceAudioScript.PlaySong(85);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (SpringPlantingFestival_Complete == false)
            {
                if (SpringPlantingFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Spring Planting Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        SpringPlantingFestivalRef.SetActive(true);
                                        SpringPlantingFestival_FestivalOnMapRef.SetActive(true);
                                        // NotInTownFestivalsRef is shared by several festivals and
                                        // is only ever switched off in this method, so any one of
                                        // them hides it for the day.
                                        NotInTownFestivalsRef.SetActive(false);
                                        Start_SpringPlantingFestival_CutsceneSignRef.SetActive(true);
                                        referenceAudioScript.PlaySong(86);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (CherryBlossomFestival_Complete == false)
            {
                if (CherryBlossomFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Cherry Blossom Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        CherryBlossomFestivalRef.SetActive(true);
                                        CherryBlossomFestival_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        Start_CherryBlossomFestival_CutsceneSignRef.SetActive(true);
                                        referenceAudioScript.PlaySong(54);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // The restore runs before the day check on every call, whatever the date. Scene data
            // hidden on a past festival day therefore comes back on other days, and is hidden
            // again below only if today matches. Swapping the order would hide and then
            // immediately unhide it.
            SetBackToNormal_SceneDataThatCollidesWith_ChickenFestival();

            if (ChickenFestival_Complete == false)
            {
                if (ChickenFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Chicken Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        ChickenFestivalRef.SetActive(true);
                                        ChickenFestival_FestivalOnMapRef.SetActive(true);
                                        ChickenFestivalCutsceneThingyRef.SetActive(true);
                                        ChickenPoseMinigameInArcadeRef.SetActive(true);
                                        referenceAudioScript.PlaySong(57);
                                        // The chicken festival is set up first, and its clashing
                                        // scene data is hidden afterwards as the last step of the
                                        // match.
                                        SetupChickenFestival();

                                        HideSceneDataThatCollidesWith_ChickenFestival();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Same restore-then-maybe-hide order as the chicken festival, for the fireworks
            // celebration's clashing scene data.
            SetBackToNormal_SceneDataThatCollidesWith_FireworksCelebration();

            if (FireworksCelebration_Complete == false)
            {
                if (FireworksCelebration_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Fireworks Celebration"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        FireworksCelebrationRef.SetActive(true);
                                        FireworksFestival_FestivalOnMapRef.SetActive(true);
                                        referenceAudioScript.PlaySong(84);

                                        HideSceneDataThatCollidesWith_FireworksCelebration();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Same restore-then-maybe-hide order again, here for the fishing festival.
            SetBackToNormal_SceneDataThatCollidesWith_FishingFestival();

            if (FishingFestival_Complete == false)
            {
                if (FishingFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Fishing Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        FishingFestivalRef.SetActive(true);
                                        FishingFestival_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        referenceAudioScript.PlaySong(76);

                                        HideSceneDataThatCollidesWith_FishingFestival();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Barn Dance AKA Beach Dance
            if (BeachDance_Complete == false)
            {
                // Note that the flags and objects are named BeachDance, but the calendar entry
                // that must match is named "Barn Dance".
                if (BeachDance_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Barn Dance"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        BeachDanceRef.SetActive(true);
                                        BarnDance_FestivalOnMapRef.SetActive(true);
                                        BeachDanceRef2.SetActive(true);
                                        BeachDance_NonFestivalRef.SetActive(false);
                                        referenceAudioScript.PlaySong(77);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            if (CowFestival_Complete == false)
            {
                if (CowFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Cow Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        CowFestivalRef.SetActive(true);
                                        CowFestival_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        // The cow festival starts song 84, the same song number
                                        // the fireworks celebration uses.
                                        referenceAudioScript.PlaySong(84);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (PumpkinFestival_Complete == false)
            {
                if (PumpkinFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Pumpkin Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        PumpkinFestivalRef.SetActive(true);
                                        PumpkinFestival_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        referenceAudioScript.PlaySong(80);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (RareLivestockAuction_Complete == false)
            {
                if (RareLivestockAuction_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Rare Livestock Auction"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        RareLivestockAuctionRef.SetActive(true);
                                        RareLivestockAuction_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        referenceAudioScript.PlaySong(81);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (RamenEatingCompetition_Complete == false)
            {
                if (RamenEatingCompetition_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Ramen Eating Competition"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        RamenEatingCompetitionRef.SetActive(true);
                                        RamenEatingCompetition_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        referenceAudioScript.PlaySong(56);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (WinterFestival_Complete == false)
            {
                if (WinterFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("Winter Festival"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        WinterFestivalRef.SetActive(true);
                                        WinterFestival_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        referenceAudioScript.PlaySong(56);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (NewYearsCelebration_Complete == false)
            {
                if (NewYearsCelebration_HasBeenAddedToTheGame_Return() == true)
                {
                    for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
                    {
                        CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

                        if (ci.unlockedOnCalendar == true)
                        {
                            if (currentSeason == ci.season)
                            {
                                if (ci.eventName.Equals("New Years Celebration"))
                                {
                                    if (timeDay == ci.day)
                                    {
                                        NewYearsCelebrationRef.SetActive(true);
                                        NewYearsCelebration_FestivalOnMapRef.SetActive(true);
                                        NotInTownFestivalsRef.SetActive(false);
                                        referenceAudioScript.PlaySong(56);
                                    }
                                }
                            }
                        }
                    }
                }
            }


        }
    }

    /// <summary>
    /// Shows one popup per unlocked calendar entry that falls on today's season and day. A personal
    /// birthday, an NPC birthday and everything else each get their own wording, and each piece of
    /// text goes through TRRef.T separately before being joined with spaces.
    /// </summary>
    public void WakingUpFestivalPopup()
    {
        for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++)
        {
            CalendarInfo ci = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();

            if (ci.unlockedOnCalendar == true)
            {
                // Season and day are compared together here. An entry from another season with the
                // same day number is therefore skipped.
                if ((currentSeason == ci.season) && (timeDay == ci.day))
                {
                    // "Your Birthday" is checked before the NPC list, so that entry always gets
                    // the birthday wording.
                    if (ci.eventName.Equals("Your Birthday"))
                    {
                        addPopUpToList("Birthday", 1, true, TRRef.T("Today is", true) + " " + TRRef.T(ci.eventName, true), true, 600, false);
                    }
                    else if (ReturnList_ListOf_NPCNames().Contains(ci.eventName))
                    {
                        // An entry counts as an NPC birthday when its eventName appears in the NPC
                        // name list, and the list is fetched again for each entry. The translated
                        // "'s Birthday" is appended with no space before it.
                        addPopUpToList(ci.eventName, 1, true, TRRef.T("Today is", true) + " " + TRRef.T(ci.eventName, true) + TRRef.T("'s Birthday", true), true, 600, false);
                    }
                    else
                    {
                        // This asks whether any festival at all is active today, not whether it is
                        // this entry. If any festival runs today, every non-birthday entry for
                        // today gets the location wording. A festival that is complete, or not yet
                        // added, falls through to the early-access notice.
                        if (ReturnTrueIf_FestivalToday() == true)
                        {
                            addPopUpToList(ci.eventName, 1, true, TRRef.T("Today is the", true) + " " + TRRef.T(ci.eventName, true) + " " + TRRef.T("at", true) + " " + TRRef.T(ci.location, true), true, 600, false);
                        }
                        else
                        {
                            // Unlike the other three popups, this one passes false as its third
                            // argument.
                            addPopUpToList(ci.eventName, 1, false, TRRef.T("Heads up! '", true) + " " + TRRef.T(ci.eventName, true) + " " + TRRef.T("' is in early access development. Stay tuned for updates!", true), true, 600, false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Works out tomorrow's season and day, then returns true at the first festival that is not
    /// complete, falls on that day in its fixed season and has been added to the game. Festival
    /// days come from the *_Day fields, and seasons are the numbers written below rather than
    /// calendar data.
    /// </summary>
    public bool ReturnTrueIf_FestivalTmw()
    {
        // The day is advanced by one and the season kept, then both are corrected at the end of a
        // season.
        int tmwTimeDay = timeDay + 1;
        int tmwCurrentSeason = currentSeason;
        
        // Day 29 is treated as the last day of a season, and only exactly 29 rolls over. For
        // example, day 29 of season 1 gives day 1 of season 2, while day 12 of season 1 simply
        // gives day 13 of season 1.
        if (timeDay == 29)
        {
            tmwTimeDay = 1;

            tmwCurrentSeason = tmwCurrentSeason + 1;

            // Season 3 wraps to 0. So day 29 of season 3 gives day 1 of season 0, and spring
            // festivals on day 1 are found the evening before.
            if (tmwCurrentSeason == 4)
            {
                tmwCurrentSeason = 0;
            }
        }

        // The fixed seasons used here put the planting, cherry blossom, chicken and cooking
        // festivals in season 0.
        if (SpringPlantingFestival_Complete == false)
        {
            if (tmwTimeDay == SpringPlantingFestival_Day)
            {
                if (tmwCurrentSeason == 0)
                {
                    if (SpringPlantingFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (CherryBlossomFestival_Complete == false)
        {
            if (tmwTimeDay == CherryBlossomFestival_Day)
            {
                if (tmwCurrentSeason== 0)
                {
                    if (CherryBlossomFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (ChickenFestival_Complete == false)
        {
            if (tmwTimeDay == ChickenFestival_Day)
            {
                if (tmwCurrentSeason == 0)
                {
                    if (ChickenFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        // The fireworks, fishing and beach dance checks use season 1.
        if (FireworksCelebration_Complete == false)
        {
            if (tmwTimeDay == FireworksCelebration_Day)
            {
                if (tmwCurrentSeason == 1)
                {
                    if (FireworksCelebration_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (FishingFestival_Complete == false)
        {
            if (tmwTimeDay == FishingFestival_Day)
            {
                if (tmwCurrentSeason == 1)
                {
                    if (FishingFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (BeachDance_Complete == false)
        {
            if (tmwTimeDay == BeachDance_Day)
            {
                if (tmwCurrentSeason == 1)
                {
                    if (BeachDance_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        // The cow and pumpkin checks use season 2, while the cooking check that follows goes back
        // to season 0. Order among the blocks only decides which match returns first, and the
        // result is the same either way.
        if (CowFestival_Complete == false)
        {
            if (tmwTimeDay == CowFestival_Day)
            {
                if (tmwCurrentSeason == 2)
                {
                    if (CowFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (CookingFestival_Complete == false)
        {
            if (tmwTimeDay == CookingFestival_Day)
            {
                if (tmwCurrentSeason == 0)
                {
                    if (CookingFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (PumpkinFestival_Complete == false)
        {
            if (tmwTimeDay == PumpkinFestival_Day)
            {
                if (tmwCurrentSeason == 2)
                {
                    if (PumpkinFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        // The auction, ramen, winter and new-year checks use season 3.
        if (RareLivestockAuction_Complete == false)
        {
            if (tmwTimeDay == RareLivestockAuction_Day)
            {
                if (tmwCurrentSeason == 3)
                {
                    if (RareLivestockAuction_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (RamenEatingCompetition_Complete == false)
        {
            if (tmwTimeDay == RamenEatingCompetition_Day)
            {
                if (tmwCurrentSeason == 3)
                {
                    if (RamenEatingCompetition_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (WinterFestival_Complete == false)
        {
            if (tmwTimeDay == WinterFestival_Day)
            {
                if (tmwCurrentSeason == 3)
                {
                    if (WinterFestival_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        if (NewYearsCelebration_Complete == false)
        {
            if (tmwTimeDay == NewYearsCelebration_Day)
            {
                if (tmwCurrentSeason == 3)
                {
                    if (NewYearsCelebration_HasBeenAddedToTheGame_Return() == true)
                    {
                        return true;
                    }
                }
            }
        }

        // Reached only when no festival qualifies, which includes every festival being already
        // complete.
        return false;
    }

    /// <summary>
    /// Removes one of the named item and delivers an "Edible " version of it, with the name gaining
    /// that prefix and a space. The new item appears above the head and in the inventory after the
    /// same random delay.
    /// </summary>
    public void TurnGemstoneInInventoryIntoEdibleVersion(string tempItemNameInInventory)
    {
        //REMOVE 1 OF ITEM
        ConsumeItemInInventory(tempItemNameInInventory);

        //GET RANDOM TIME YIELD TO USE
        float randomDelay = UnityEngine.Random.Range(0f, 1f);

        //ADD EDIBLE VERSION
        StartCoroutine(AddItemAboveHeadDelay(randomDelay, "Edible " + tempItemNameInInventory));

        // Both coroutines receive the same randomDelay (between 0 and 1 second), so the floating
        // item and the inventory addition happen together.
        StartCoroutine(DelayedAddItemToInventory2("Edible " + tempItemNameInInventory, 1, "Edible " + tempItemNameInInventory, 0, 0, randomDelay));

        // The popup is queued at once and does not wait for the delayed inventory addition.
        addPopUpToList("Edible" + tempItemNameInInventory, 1, true, TRRef.T("The", true) + " " + TRRef.T(tempItemNameInInventory, true) + " " + TRRef.T("became Edible.", true), true, 215, false);

        // The sound plays only once clickDelayCounter has reached 5, and the counter goes back to
        // 0 only here. Repeated conversions in a short run therefore give one sound rather than
        // one per item.
        if (clickDelayCounter >= 5)
        {
            referenceAudioScript.PlaySFX("Slot Machine Bonus 2", new Vector3(0f, 0f, 0f), 0.5f);

            clickDelayCounter = 0;
        }
    }

    /// <summary>
    /// Same checks as the tomorrow version, but using the current timeDay and currentSeason
    /// directly, so there is no end-of-season rollover. Each festival's day field must match its
    /// fixed season for it to be found.
    /// </summary>
    public bool ReturnTrueIf_FestivalToday()
    {
        //Spring Festivals
        if (SpringPlantingFestival_Complete == false)
        {
            if (timeDay == SpringPlantingFestival_Day && currentSeason == 0)
            {
                if (SpringPlantingFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (CherryBlossomFestival_Complete == false)
        {
            if (timeDay == CherryBlossomFestival_Day && currentSeason == 0)
            {
                if (CherryBlossomFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (ChickenFestival_Complete == false)
        {
            if (timeDay == ChickenFestival_Day && currentSeason == 0)
            {
                if (ChickenFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        //Summer Festivals
        if (FireworksCelebration_Complete == false)
        {
            if (timeDay == FireworksCelebration_Day && currentSeason == 1)
            {
                if (FireworksCelebration_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (FishingFestival_Complete == false)
        {
            if (timeDay == FishingFestival_Day && currentSeason == 1)
            {
                if (FishingFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        //Beach Dance AKA BARN DANCE
        if (BeachDance_Complete == false)
        {
            if (timeDay == BeachDance_Day && currentSeason == 1)
            {
                if (BeachDance_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (CowFestival_Complete == false)
        {
            if (timeDay == CowFestival_Day && currentSeason == 2)
            {
                if (CowFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (CookingFestival_Complete == false)
        {
            if (timeDay == CookingFestival_Day && currentSeason == 0)
            {
                if (CookingFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (PumpkinFestival_Complete == false)
        {
            if (timeDay == PumpkinFestival_Day && currentSeason == 2)
            {
                if (PumpkinFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        //Winter Festivals
        if (RareLivestockAuction_Complete == false)
        {
            if (timeDay == RareLivestockAuction_Day && currentSeason == 3)
            {
                if (RareLivestockAuction_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (RamenEatingCompetition_Complete == false)
        {
            if (timeDay == RamenEatingCompetition_Day && currentSeason == 3)
            {
                if (RamenEatingCompetition_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (WinterFestival_Complete == false)
        {
            if (timeDay == WinterFestival_Day && currentSeason == 3)
            {
                if (WinterFestival_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        if (NewYearsCelebration_Complete == false)
        {
            if (timeDay == NewYearsCelebration_Day && currentSeason == 3)
            {
                if (NewYearsCelebration_HasBeenAddedToTheGame_Return() == true)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Applies the saved blockade state to SlimeAreaBlockedRef and SlimeAreaUnblockedRef. These are
    /// different objects from ToSlimeAreaBlocked and ToSlimeAreaUnblocked, which the three methods
    /// below toggle.
    /// </summary>
    public void SetBlockadeStatusOfSlimeArea()
    {
        if (SlimeAreaBlocked == true)
        {
            SlimeAreaUnblockedRef.SetActive(false);
            SlimeAreaBlockedRef.SetActive(true);
        }
        else
        {
            SlimeAreaUnblockedRef.SetActive(true);
            SlimeAreaBlockedRef.SetActive(false);
            // When the area is open, both Roger cutscene flags are set true as well, the same pair
            // the unblock methods set.
            completed_Cutscene_Roger_3 = true;
            completed_Cutscene_Roger_4 = true;
        }
    }

    /// <summary>
    /// Plays the opening of the slime area: three dynamite objects explode, Roger is put into a
    /// drinking state, and the blocked and unblocked path objects are swapped.
    /// </summary>
    public void UnblockToSlimeArea()
    {
        //explode dynamite
        referenceToCutsceneLiveDynamiteInScene.GetComponent<bomb>().Explode();
        //SecondWall explode
        referenceToCutsceneLiveDynamiteInScene2.GetComponent<bomb>().Explode();
        //ThirdWall explode
        referenceToCutsceneLiveDynamiteInScene3.GetComponent<bomb>().Explode();

        // ReturnNPCGameObject and GetComponentInChildren are looked up again for each of the four
        // assignments, and all of them must reach the same npcAnimation.
        ReturnNPCGameObject("Roger").GetComponentInChildren<npcAnimation>().variation = 1;
        ReturnNPCGameObject("Roger").GetComponentInChildren<npcAnimation>().aiState = npcAnimation.aiStates.Drinking;
        // Both counters are zeroed together with the state change, so the new drinking state
        // starts from its beginning.
        ReturnNPCGameObject("Roger").GetComponentInChildren<npcAnimation>().aiStateCounter = 0;
        ReturnNPCGameObject("Roger").GetComponentInChildren<npcAnimation>().animationCounter = 0;

        // Ends in the same state as UnblockToSlimeArea_Loading, including the two cutscene flags.
        ToSlimeAreaUnblocked.SetActive(true);
        ToSlimeAreaBlocked.SetActive(false);
        completed_Cutscene_Roger_3 = true;
        completed_Cutscene_Roger_4 = true;
    }

    /// <summary>
    /// Sets only the final opened state, without explosions or any change to Roger.
    /// </summary>
    public void UnblockToSlimeArea_Loading()
    {
        ToSlimeAreaUnblocked.SetActive(true);
        ToSlimeAreaBlocked.SetActive(false);
        completed_Cutscene_Roger_3 = true;
        completed_Cutscene_Roger_4 = true;
    }

    /// <summary>
    /// Only swaps the two path objects back. The Roger cutscene flags set when unblocking are left
    /// as they are.
    /// </summary>
    public void BlockToSlimeArea()
    {
        ToSlimeAreaUnblocked.SetActive(false);
        ToSlimeAreaBlocked.SetActive(true);
    }

    /// <summary>
    /// Shows one house tier's exterior and interior, points the food and water bowl fields at that
    /// tier's bowls, and records the level. For tiers 2 and 3 it also unlocks an achievement.
    /// </summary>
    public void SetPlayerHouseTierLevel(int setTierAt)
    {
        // All six house objects are switched off first, so at most one tier pair is on afterwards.
        // A setTierAt outside 1 to 3 leaves all of them off, leaves PlayerHouseTierLevel and the
        // bowls unchanged, and still reaches the log removal below.
        PlayerHouseTier1Ref.SetActive(false);
        PlayerHouseTier2Ref.SetActive(false);
        PlayerHouseTier3Ref.SetActive(false);
        PlayerHouseTier1InteriorRef.SetActive(false);
        PlayerHouseTier2InteriorRef.SetActive(false);
        PlayerHouseTier3InteriorRef.SetActive(false);

        if (setTierAt == 1)
        {
            PlayerMouseMiniModelTier2_DisplayedForSaveLoad = false;
            PlayerMouseMiniModelTier3_DisplayedForSaveLoad = false;

            PlayerHouseTierLevel = 1;
            PlayerHouseTier1Ref.SetActive(true);
            PlayerHouseTier1InteriorRef.SetActive(true);

            MungerWaterBowl = MungerWaterBowlT1;
            MungerFoodBowl = MungerFoodBowlT1;
        }
        if (setTierAt == 2)
        {
            // These two flags are what SetPlayerHouseTierLevel_Loading reads to show the mouse
            // models. Of the three tiers, only tier 2 sets a flag true, and the flag it sets is
            // the Tier3 one.
            PlayerMouseMiniModelTier2_DisplayedForSaveLoad = false;
            PlayerMouseMiniModelTier3_DisplayedForSaveLoad = true;

            PlayerHouseTierLevel = 2;
            PlayerHouseTier2Ref.SetActive(true);
            PlayerHouseTier2InteriorRef.SetActive(true);

            MungerWaterBowl = MungerWaterBowlT2;
            MungerFoodBowl = MungerFoodBowlT2;

            // The achievement is unlocked only while the Steam stats object is active. Index 27
            // here and 28 for tier 3 are positions in the list returned by
            // returnRefTo_m_Achievements.
            if (SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[27]);
            }
        }
        if (setTierAt == 3)
        {
            PlayerMouseMiniModelTier2_DisplayedForSaveLoad = false;
            PlayerMouseMiniModelTier3_DisplayedForSaveLoad = false;

            PlayerHouseTierLevel = 3;
            PlayerHouseTier3Ref.SetActive(true);
            PlayerHouseTier3InteriorRef.SetActive(true);

            MungerWaterBowl = MungerWaterBowlT3;
            MungerFoodBowl = MungerFoodBowlT3;

            if (SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[28]);
            }
        }

        //DELETE LOG IF THERE WAS A LOG IT WAS SPAWNED IN
        //FINALLY DELETE THE GIANT LOG HERE
        if (PlayerHouseTier1Ref.activeSelf == false)
        {
            //DELETE GIANT LOG --> //HoldsTheGiantLogOnFarmRef
            if (HoldsTheGiantLogOnFarmRef.transform.childCount > 0)
            {
                // Runs whenever tier 1 is not showing, including for an out-of-range tier. Only
                // the first child of the log holder is destroyed per call, and Unity's Destroy
                // takes effect at the end of the frame.
                Destroy(HoldsTheGiantLogOnFarmRef.transform.GetChild(0).gameObject);
            }
        }
    }

    /// <summary>
    /// Loading counterpart of SetPlayerHouseTierLevel. It never writes the mouse flags and uses
    /// them only to decide which mouse models to show. Tier objects, bowls, achievements and the
    /// log follow the same rules as the normal setter.
    /// </summary>
    public void SetPlayerHouseTierLevel_Loading(int setTierAt)
    {
        PlayerHouseTier1Ref.SetActive(false);
        PlayerHouseTier2Ref.SetActive(false);
        PlayerHouseTier3Ref.SetActive(false);
        PlayerHouseTier1InteriorRef.SetActive(false);
        PlayerHouseTier2InteriorRef.SetActive(false);
        PlayerHouseTier3InteriorRef.SetActive(false);

        //SEE IF WE CAN SPAWN MOUSES
        PlayerMouseMiniModelTier2.SetActive(false);
        PlayerMouseMiniModelTier3.SetActive(false);
        
        // Both models were just switched off, so a model is visible afterwards only if its saved
        // flag is true. The two flags are independent, so both can end up showing.
        if (PlayerMouseMiniModelTier2_DisplayedForSaveLoad == true)
        {
            PlayerMouseMiniModelTier2.SetActive(true);
        }

        if (PlayerMouseMiniModelTier3_DisplayedForSaveLoad == true)
        {
            PlayerMouseMiniModelTier3.SetActive(true);
        }

        // As in the normal setter, an out-of-range value leaves every tier object off and the
        // level and bowls untouched.
        if (setTierAt == 1)
        {
            PlayerHouseTierLevel = 1;
            PlayerHouseTier1Ref.SetActive(true);
            PlayerHouseTier1InteriorRef.SetActive(true);

            MungerWaterBowl = MungerWaterBowlT1;
            MungerFoodBowl = MungerFoodBowlT1;
        }
        if (setTierAt == 2)
        {
            PlayerHouseTierLevel = 2;
            PlayerHouseTier2Ref.SetActive(true);
            PlayerHouseTier2InteriorRef.SetActive(true);

            MungerWaterBowl = MungerWaterBowlT2;
            MungerFoodBowl = MungerFoodBowlT2;

            if (SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[27]);
            }
        }
        if (setTierAt == 3)
        {
            PlayerHouseTierLevel = 3;
            PlayerHouseTier3Ref.SetActive(true);
            PlayerHouseTier3InteriorRef.SetActive(true);

            MungerWaterBowl = MungerWaterBowlT3;
            MungerFoodBowl = MungerFoodBowlT3;

            if (SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {
                SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[28]);
            }
        }

        //DELETE LOG IF THERE WAS A LOG IT WAS SPAWNED IN
        //FINALLY DELETE THE GIANT LOG HERE
        if (PlayerHouseTier1Ref.activeSelf == false)
        {
            //DELETE GIANT LOG --> //HoldsTheGiantLogOnFarmRef
            if (HoldsTheGiantLogOnFarmRef.transform.childCount > 0)
            {
                // Same log removal as the normal setter: one child per call, and only when tier 1
                // is not showing.
                Destroy(HoldsTheGiantLogOnFarmRef.transform.GetChild(0).gameObject);
            }
        }
    }

    /// <summary>
    /// Plays the repair celebration at tPos: an optional sound, three delayed fireworks and one
    /// repair effect.
    /// </summary>
    public void RepairedSomethingEffectsAtSpecificPosition(Vector3 tPos, bool playSFXForEffect = true)
    {
        if (playSFXForEffect)
        {
            referenceAudioScript.PlaySFX("Big Achievement", new Vector3(0f, 0f, 0f), 0.5f);
        }
        

        // Each of the three fireworks draws its own delay between 0 and 1 second, so they go off
        // at scattered moments rather than together.
        StartCoroutine(SpawnFireworkAtPos_Delay(tPos, UnityEngine.Random.Range(0f, 1f)));

        StartCoroutine(SpawnFireworkAtPos_Delay(tPos, UnityEngine.Random.Range(0f, 1f)));

        StartCoroutine(SpawnFireworkAtPos_Delay(tPos, UnityEngine.Random.Range(0f, 1f)));

        // The effect is placed half a unit above tPos with no rotation, and nothing here keeps a
        // reference to it.
        Instantiate(RepairEffect, tPos + new Vector3(0f, 0.5f, 0f), Quaternion.identity);
    }

    /// <summary>
    /// Puts a RepairThis back into its unrepaired state with new material amounts, which overwrite
    /// whatever amounts it held before.
    /// </summary>
    public void Reset_SetRepairThisInfo(RepairThis passedInRepairThis, int mat1Amt, int mat2Amt, int mat3Amt)
    {
        passedInRepairThis.requiredRepairMaterial1Amt = mat1Amt;
        passedInRepairThis.requiredRepairMaterial2Amt = mat2Amt;
        passedInRepairThis.requiredRepairMaterial3Amt = mat3Amt;
        passedInRepairThis.repaired = false;
    }
    
    /// <summary>
    /// Moves every child of fromParent under toParent, keeping their order of discovery reversed.
    /// </summary>
    private void ChangeParent(GameObject fromParent, GameObject toParent)
    {
        // The loop runs backwards because SetParent removes the child from fromParent and shifts
        // the later indices down. With children A, B and C, a forward loop would move A at index
        // 0, then find C at index 1 and leave B behind.
        for (int i = fromParent.transform.childCount - 1; i >= 0; i--)
        {
            fromParent.transform.GetChild(i).SetParent(toParent.transform);
        }
    }

    /// <summary>
    /// Moves under toParent only those children whose CreatureStats has followingNPC set, and
    /// leaves the others where they are.
    /// </summary>
    private void ChangeParentPets(GameObject fromParent, GameObject toParent)
    {
        for (int i = fromParent.transform.childCount - 1; i >= 0; i--)
        {
            Transform tempT = fromParent.transform.GetChild(i);

            // Every child must carry a CreatureStats, because the flag is read without a null
            // check. The backward loop keeps indices valid as matching children are removed.
            if (tempT.GetComponent<CreatureStats>().followingNPC == true)
            {
                tempT.SetParent(toParent.transform);
            }
        }
    }

    /// <summary>
    /// For each name in ListOf_NPCNames2, looks for an entry in npcReferencesArray whose object has
    /// that exact name. Null slots are ignored, and each name with no match is logged and spawned.
    /// </summary>
    private void CheckForMissingNPCs()
    {
        List<string> missingNPCs = new List<string>();

        foreach (string listedNPCName in ListOf_NPCNames2)
        {
            bool npcExists = false;

            // This is a linear search per listed name, and it stops at the first object carrying
            // the name.
            for (int j = 0; j < npcReferencesArray.Length; j++)
            {
                if (npcReferencesArray[j] != null && npcReferencesArray[j].transform.name == listedNPCName)
                {
                    npcExists = true;
                    break;
                }
            }

            if (npcExists == false)
            {
                Debug.Log("BIG ERROR! NPC WAS TOTALLY MISSING -> " + listedNPCName + " ADDED IT!");
                missingNPCs.Add(listedNPCName);
                // The spawn happens during the loop. The list being iterated is ListOf_NPCNames2,
                // not npcReferencesArray, so spawning does not disturb the iteration.
                NPCWasMissingSpawnIt(listedNPCName);
            }
        }
    }

    private void NPCWasMissingSpawnIt(string npcName)
    {
        // Each spawn lands near one fixed point, with x and z each shifted by up to one unit
        // either way, so several missing NPCs do not end up on exactly the same spot.
        SpawnNPC(npcName, new Vector3(48.5f + Random.Range(-1f, 1f), 10f, 25.5f + Random.Range(-1f, 1f)));
    }

    /// <summary>
    /// First slime-cave cutscene, which runs at most once. It puts the game into dialog, stops
    /// every NPC except Roger, places the player, and walks Roger to a point where dialog 50500
    /// starts. A card is added after one second.
    /// </summary>
    public void StartCutscene_ClearingEntranceToSlimeCaves1()
    {
        // The flag is set true near the end of this block, so later calls do nothing.
        if (completed_Cutscene_ClearingEntranceToSlimeCaves1 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            // All NPCs are stopped first, and then Roger alone is allowed to walk again. Reversing
            // these two calls would leave Roger frozen.
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            // The player is moved through the KinematicCharacterMotor rather than the transform,
            // so the motor's own position is updated.
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(41.78f, 50, 11.61f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Roger");
            // Roger is placed in the named zone at the given point, two units short of the point
            // he then walks to.
            MakeNPCSwitchToZone("Roger", "Spider Caves Zone", new Vector3(43f, 50f, 11.91f), true, true, 0, true);
            // The dialog is triggered only when Roger reaches his destination, not at the start of
            // the cutscene.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(45f, 50f, 11.91f), 50500);
            referenceAudioScript.PlaySong(52);
            RotateNPC("Roger", 0);
            // The card is added one second later by a coroutine. Cutscene 2 later removes it by
            // the same name.
            StartCoroutine(AddSpecificCard_IEnumerator(1f, "That's not Dynamite!", true));

            // Marks the cutscene done before the fade, and also clears
            // dontTryToSwitchNPCLocation_AfterNextCutscene.
            completed_Cutscene_ClearingEntranceToSlimeCaves1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // Only this first cutscene fades the screen; the second one does not.
            FadeScreenOffThenOnForCutscene();
        }
    }


    /// <summary>
    /// Second slime-cave cutscene, also run at most once. It repeats the setup of the first but
    /// triggers dialog 50501, removes the card the first one added, and does no fade.
    /// </summary>
    public void StartCutscene_ClearingEntranceToSlimeCaves2()
    {
        if (completed_Cutscene_ClearingEntranceToSlimeCaves2 == false)
        {
            SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(41.78f, 50, 11.61f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            MakeItSoNPCCanWalk("Roger");
            // Roger starts slightly further along x than in the first cutscene, but walks to the
            // same destination.
            MakeNPCSwitchToZone("Roger", "Spider Caves Zone", new Vector3(43.28f, 50f, 11.91f), true, true, 0, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Roger", new Vector3(45f, 50f, 11.91f), 50501);
            referenceAudioScript.PlaySong(52);
            RotateNPC("Roger", 0);
            // The card is removed by its exact name, which must match the text used in cutscene 1.
            DestroySpecificActiveCard("That's not Dynamite!");

            completed_Cutscene_ClearingEntranceToSlimeCaves2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
        }
    }
}
