/*
 * Builds schedule entries for the town's NPCs over two consecutive days by calling the AddWalk_*
 * helpers of this partial Inventory class with a day number, an NPC name, a start hour and minute
 * and, for festivals, a target position. For each day it first adds a 00:00 inside-bedroom entry
 * for the bedroom-pathing NPCs and, when the matching flags are set, entries for every child,
 * toddler and baby variant. It then runs an else-if chain that picks at most one festival, keyed
 * on the day, a season index, completion, demo state and whether that festival has been added to
 * the game. When no festival matches, it adds each NPC's regular day and swaps in a spouse
 * schedule for whoever the player married. Each day ends with a 23:55 bedroom entry for the same
 * bedroom-pathing NPCs. The method reads shared class state such as festival days and flags,
 * NameOfNPCPlayerIsMarriedTo and the generated-position collections, and leaves all storage of
 * entries to the AddWalk_* helpers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Random = UnityEngine.Random;
using System.Collections.Concurrent;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Returns nothing and stores nothing itself; every effect goes through the AddWalk_* helpers,
    /// plus the clearing of the per-festival position collections. The day number goes unchanged to
    /// every helper, so a call with day 31 also builds day 32, which the weekday step below treats
    /// as outside the season. Both days are built from the flags, festival fields and spouse name
    /// as they stand at the moment of this call, not as they may stand on the second day.
    /// </summary>
    private void Process_SetAllNPCLocationEvents(int dayToUseHere)
    {
        // Only logs. currentSeason appears nowhere else in this method: festival selection reads
        // ForSettingNPCLocationEvents_SeasonToSetTo, so the season printed here need not be the
        // one the branches test.
        Debug.Log("Process_SetAllNPCLocationEvents: Day: " + dayToUseHere + " Season: " + currentSeason);

        // The upper bound is inclusive, so the body runs exactly twice, once with a = dayToUseHere
        // and once with a = dayToUseHere + 1, and every step below repeats for each pass.
        for (int a = dayToUseHere; a <= dayToUseHere + 1; a++) //dayToUseHere and the next day
        {
            // Computed once per pass and read only in the regular-day branch, for the two
            // weekday-dependent schedules; festival branches ignore it.
            int dayOfTheWeek;

            // Days 1 to 31 map to a 0-based weekday that restarts every 7 days: day 1 gives 0, day
            // 7 gives (7 - 1) % 7 = 6, day 8 gives 0 again and day 31 gives 30 % 7 = 2. Day 0,
            // negative days and days of 32 or more take the else.
            if (a > 0 && a < 32) //until next season
            {
                dayOfTheWeek = (a - 1) % 7;
            }
            else
            {
                // -1 matches none of the weekday tests below (5 or 6 for one NPC, 1 or 6 for
                // another), so on such a day both fall back to their WorkDayA schedule. With
                // dayToUseHere = 31, for example, the second pass has a = 32 and lands here.
                dayOfTheWeek = -1;
            }



            // Runs before the festival chain, so these 00:00 bedroom entries are added on every
            // day, festival or not. The same list is walked again at the end of the pass with
            // 23:55; if the list is empty, neither pass adds anything.
            foreach (var item in ListOf_NPCNames_PathingInsideBedrooms)
            {
                // Hour and minute are both 0; the 00 literals are plain int zero, as in every
                // other 00 argument in this method.
                AddWalk_Default_InsideBedroom(a, item, 00, 00);
            }

            // Each flag adds entries for all ten variants of its age group, both sexes across
            // plain, Kappa, Spirit, Goddess and Magic, at 00:00. This method passes every name
            // without checking which variant the player actually has, so whatever happens for a
            // variant that does not exist depends on AddWalk_Child_WorkDayA.
            if (YouHaveAChild)
            {
                AddWalk_Child_WorkDayA(a, "Male Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Kappa Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Kappa Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Spirit Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Spirit Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Goddess Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Goddess Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Magic Child", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Magic Child", 00, 00);
            }

            // Independent of the child flag above: when both flags are true, twenty child-helper
            // calls are made for the day. Toddler names go through the same AddWalk_Child_WorkDayA
            // helper as the child names, so the groups differ only in the names passed.
            if (YouHaveAToddler)
            {
                AddWalk_Child_WorkDayA(a, "Male Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Kappa Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Kappa Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Spirit Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Spirit Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Goddess Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Goddess Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Magic Toddler", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Magic Toddler", 00, 00);
            }

            // Baby names use AddWalk_Child_WorkDayA at 00:00 as well. All three age blocks run
            // before the festival chain, so they are added on festival days too and are never
            // replaced by a festival branch.
            if (YouHaveABaby)
            {
                AddWalk_Child_WorkDayA(a, "Male Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Kappa Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Kappa Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Spirit Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Spirit Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Goddess Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Goddess Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Male Magic Baby", 00, 00);
                AddWalk_Child_WorkDayA(a, "Female Magic Baby", 00, 00);
            }



            // First link of the festival chain. Each link requires five things: the festival's
            // _Complete flag is false, the loop day equals its _Day field, isDemo is false,
            // ForSettingNPCLocationEvents_SeasonToSetTo equals that link's season index, and its
            // _HasBeenAddedToTheGame_Return() call is true. The && operators short-circuit, so
            // that method call runs only after the other checks pass. Since this is an else-if
            // chain, at most one festival runs per day, a matching festival replaces the whole
            // regular-day block in the final else, and if two festivals of the same season share a
            // day the earlier link wins.
            if (SpringPlantingFestival_Complete == false && a == SpringPlantingFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 0 && SpringPlantingFestival_HasBeenAddedToTheGame_Return() == true)
            {
                // Emptied once each time this branch matches, before the first
                // GeneratePosition_SpringPlantingFestival call, so the collection starts empty for
                // each festival day built here. The Chicken, Fireworks and Fishing branches also
                // call generators but clear nothing in this method.
                generatedPositionsSpringPlanting.Clear();
                // Every NPC in this branch gets the same 6:00 start; only the position argument
                // differs between lines.
                int hourOfDay = 6;
                int minute = 0;
                // C# evaluates all arguments before each call and runs these statements top to
                // bottom, so GeneratePosition_SpringPlantingFestival is called once per line,
                // first name to last. Inserting, removing or reordering a line therefore shifts
                // which generated position every later NPC receives. A name left out of this list
                // gets no schedule from this method on that day, apart from any bedroom or child
                // entries.
                AddWalk_SpringPlantingFestival(a, "Eugene", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Simon", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());

                AddWalk_SpringPlantingFestival(a, "Phillip", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Sierra", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Munger", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Noela", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Gertrude", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Kaho", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Lindsay", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Magnus", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Rees", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Argus", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Mr. Fuji", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Winter", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Daphne", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Richard", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Penelope", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Tsuyoshi", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Versailles", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Taru", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Thomas", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Roger", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Rose", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Rufus", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Pickle", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Kerrin", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Harold", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Finn", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Camellia", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Byron", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Bradley", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Stanley", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Andre", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Anastasia", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Sakura", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Kyoko", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Brianna", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Naomi", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Vincent", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Wyatt", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Nancy", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
                AddWalk_SpringPlantingFestival(a, "Charlotte", hourOfDay, minute, GeneratePosition_SpringPlantingFestival());
            }
            else if (CherryBlossomFestival_Complete == false && a == CherryBlossomFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 0 && CherryBlossomFestival_HasBeenAddedToTheGame_Return() == true)
            {
                // Same pattern as the spring planting branch: this festival's own
                // generated-position collection is emptied once before the generator calls, and
                // all NPCs start at 6:00.
                generatedPositionsCherryBlossom.Clear();
                int hourOfDay = 6;
                int minute = 0;
                // The generator runs once per line in listed order. The names match the spring
                // planting list except that the entry for Sakura sits fourth here rather than
                // after Anastasia, so from the fourth line on, the n-th generated position goes to
                // a different NPC than it does in that branch.
                AddWalk_CherryBlossomFestival(a, "Eugene", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Simon", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Phillip", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Sakura", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Sierra", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Munger", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Noela", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Gertrude", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Kaho", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Lindsay", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Magnus", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Rees", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Argus", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Mr. Fuji", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Winter", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Daphne", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Richard", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Penelope", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Tsuyoshi", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Versailles", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Taru", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Thomas", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Roger", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Rose", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Rufus", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Pickle", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Kerrin", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Harold", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Finn", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Camellia", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Byron", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Bradley", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Stanley", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Andre", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Anastasia", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Kyoko", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Brianna", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Naomi", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Vincent", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Wyatt", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Nancy", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
                AddWalk_CherryBlossomFestival(a, "Charlotte", hourOfDay, minute, GeneratePosition_CherryBlossomFestival());
            }
            else if (ChickenFestival_Complete == false && a == ChickenFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 0 && ChickenFestival_HasBeenAddedToTheGame_Return() == true)
            {
                // The only festival branch that logs when it is chosen; the message appears once
                // per matching day, so at most twice per call.
                Debug.Log("Generated Walking for Chicken Festival");
                // Start time 00:00, unlike the 6:00 of the first two festivals, and no
                // generated-position collection is cleared before this branch's generator calls.
                int hourOfDay = 00;
                int minute = 00;
                // One GeneratePosition_ChickenFestival call per line, drawn in listed order. This
                // list has no lines for Kyoko, Brianna, Vincent, Wyatt or Nancy, so those NPCs get
                // no schedule from this branch on the festival day.
                AddWalk_ChickenFestival(a, "Rufus", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Eugene", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Simon", hourOfDay, minute, GeneratePosition_ChickenFestival());

                AddWalk_ChickenFestival(a, "Phillip", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Sakura", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Sierra", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Munger", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Noela", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Gertrude", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Kaho", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Lindsay", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Magnus", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Rees", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Argus", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Mr. Fuji", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Winter", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Daphne", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Richard", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Penelope", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Tsuyoshi", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Versailles", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Taru", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Thomas", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Roger", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Rose", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Rufus", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Pickle", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Kerrin", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Harold", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Finn", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Camellia", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Byron", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Bradley", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Stanley", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Andre", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Anastasia", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Naomi", hourOfDay, minute, GeneratePosition_ChickenFestival());
                AddWalk_ChickenFestival(a, "Charlotte", hourOfDay, minute, GeneratePosition_ChickenFestival());
            }
            else if (CookingFestival_Complete == false && a == CookingFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 0 && CookingFestival_HasBeenAddedToTheGame_Return() == true)
            {                
                // Cleared once per matching day before any generator call, as in the spring
                // planting branch.
                generatedPositionsCookingFestival.Clear();

                // All NPCs start at 6:00, and the generator runs once per line from the first name
                // to the last generated one.
                int hourOfDay = 6;
                int minute = 0;
                AddWalk_CookingFestival(a, "Eugene", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Phillip", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Sakura", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Sierra", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Munger", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Noela", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Gertrude", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Kaho", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Lindsay", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Magnus", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Rees", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Argus", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Mr. Fuji", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Winter", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Daphne", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Richard", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Penelope", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Tsuyoshi", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Versailles", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Taru", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Thomas", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Roger", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Rose", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Rufus", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Pickle", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Kerrin", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Harold", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Finn", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Camellia", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Byron", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Bradley", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Stanley", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Andre", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Anastasia", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Kyoko", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Brianna", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Naomi", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Vincent", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Wyatt", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Nancy", hourOfDay, minute, GeneratePosition_CookingFestival());
                AddWalk_CookingFestival(a, "Charlotte", hourOfDay, minute, GeneratePosition_CookingFestival());

                // Added after all generated entries and with the fixed
                // SimonCookingFestivalPosition instead of a generator call, so it never draws one
                // of the generated positions. Where this line sits therefore does not change which
                // generated position any other NPC receives.
                AddWalk_CookingFestival(a, "Simon", hourOfDay, minute, SimonCookingFestivalPosition);

            }
            else if (FireworksCelebration_Complete == false && a == FireworksCelebration_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 1 && FireworksCelebration_HasBeenAddedToTheGame_Return() == true)
            {
                // Season index 1 applies here and in the Fishing and Beach Dance links, against 0
                // for the four festivals above, 2 for the Cow and Pumpkin links and 3 for the last
                // four. Entries in this branch start at 00:00.
                int hourOfDay = 0;
                int minute = 0;
                // Most lines take the world position of one child of FireworkFestivalNPCPositions,
                // chosen by index. GetChild needs an index below childCount; the highest index
                // used is 34, so the transform needs at least 35 children. Unity throws on an
                // out-of-range index, and because nothing here catches it, the remaining entries
                // of the day and the 23:55 bedroom pass would not be added.
                AddWalk_FireworksCelebration(a, "Finn", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(24).position);
                AddWalk_FireworksCelebration(a, "Rufus", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(00).position);
                AddWalk_FireworksCelebration(a, "Rose", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(01).position);
                AddWalk_FireworksCelebration(a, "Eugene", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(08).position);
                // One of three lines that call GeneratePosition_FireworksCelebration instead of
                // using a fixed child; only these three draw generated positions, in listed order,
                // and no collection is cleared first.
                AddWalk_FireworksCelebration(a, "Simon", hourOfDay, minute, GeneratePosition_FireworksCelebration());

                // Fixed-child lines are tied to a name by their index, not by their place in the
                // list, and the indices do not follow line order, so moving such a line changes
                // nothing for that NPC; only moving the three generator lines relative to each
                // other changes what they receive.
                AddWalk_FireworksCelebration(a, "Phillip", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(03).position);
                AddWalk_FireworksCelebration(a, "Sakura", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(10).position);
                AddWalk_FireworksCelebration(a, "Sierra", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(11).position);
                AddWalk_FireworksCelebration(a, "Munger", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(06).position);
                AddWalk_FireworksCelebration(a, "Noela", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(07).position);
                AddWalk_FireworksCelebration(a, "Gertrude", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(23).position);
                AddWalk_FireworksCelebration(a, "Kaho", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(09).position);
                AddWalk_FireworksCelebration(a, "Lindsay", hourOfDay, minute, GeneratePosition_FireworksCelebration());
                AddWalk_FireworksCelebration(a, "Magnus", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(04).position);
                AddWalk_FireworksCelebration(a, "Rees", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(05).position);
                AddWalk_FireworksCelebration(a, "Argus", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(12).position);
                AddWalk_FireworksCelebration(a, "Mr. Fuji", hourOfDay, minute, GeneratePosition_FireworksCelebration());
                AddWalk_FireworksCelebration(a, "Winter", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(13).position);
                AddWalk_FireworksCelebration(a, "Daphne", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(14).position);
                AddWalk_FireworksCelebration(a, "Richard", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(15).position);
                AddWalk_FireworksCelebration(a, "Penelope", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(16).position);
                AddWalk_FireworksCelebration(a, "Tsuyoshi", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(17).position);
                AddWalk_FireworksCelebration(a, "Versailles", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(18).position);
                AddWalk_FireworksCelebration(a, "Taru", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(19).position);
                AddWalk_FireworksCelebration(a, "Thomas", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(20).position);
                AddWalk_FireworksCelebration(a, "Roger", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(21).position);
                AddWalk_FireworksCelebration(a, "Pickle", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(34).position);
                AddWalk_FireworksCelebration(a, "Kerrin", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(22).position);
                AddWalk_FireworksCelebration(a, "Harold", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(33).position);
                AddWalk_FireworksCelebration(a, "Camellia", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(25).position);
                AddWalk_FireworksCelebration(a, "Byron", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(26).position);
                AddWalk_FireworksCelebration(a, "Bradley", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(27).position);
                AddWalk_FireworksCelebration(a, "Stanley", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(28).position);
                AddWalk_FireworksCelebration(a, "Andre", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(29).position);
                AddWalk_FireworksCelebration(a, "Anastasia", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(30).position);
                AddWalk_FireworksCelebration(a, "Naomi", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(31).position);
                AddWalk_FireworksCelebration(a, "Charlotte", hourOfDay, minute, FireworkFestivalNPCPositions.GetChild(32).position);
            }
            else if (FishingFestival_Complete == false && a == FishingFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 1 && FishingFestival_HasBeenAddedToTheGame_Return() == true)
            {
                // Start 00:00; like the chicken branch, no position collection is cleared before
                // the generator calls.
                int hourOfDay = 0;
                int minute = 0;
                // The only fixed position in this branch, given as a literal vector rather than a
                // transform child. Every other line draws the next generated position in listed
                // order.
                AddWalk_FishingFestival(a, "Mr. Fuji", hourOfDay, minute, new Vector3(66.90F, 50, 40.86F));
                AddWalk_FishingFestival(a, "Rufus", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Eugene", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Simon", hourOfDay, minute, GeneratePosition_FishingFestival());

                AddWalk_FishingFestival(a, "Phillip", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Sakura", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Sierra", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Munger", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Noela", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Gertrude", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Kaho", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Lindsay", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Magnus", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Rees", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Argus", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Winter", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Daphne", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Richard", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Penelope", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Tsuyoshi", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Versailles", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Taru", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Thomas", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Roger", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Rose", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Rufus", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Pickle", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Kerrin", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Harold", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Finn", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Camellia", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Byron", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Bradley", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Stanley", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Andre", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Anastasia", hourOfDay, minute, GeneratePosition_FishingFestival());
                AddWalk_FishingFestival(a, "Naomi", hourOfDay, minute, GeneratePosition_FishingFestival());
            }
            else if (BeachDance_Complete == false && a == BeachDance_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 1 && BeachDance_HasBeenAddedToTheGame_Return() == true)
            {
                // Start at 6:10. Unlike the other festival branches, participants come from the
                // two dateable-name lists rather than from names written out here, so a name added
                // to those lists joins this festival without any change to this method.
                int hourOfDay = 6;
                int minute = 10;

                // ReturnList_ListOf_NPCNames_FemaleDateable() is called again for the bound check
                // and for every index access, so the loop relies on each call returning the same
                // names in the same order.
                for (int i = 0; i < ReturnList_ListOf_NPCNames_FemaleDateable().Count; i++)
                {
                    // The try covers one name at a time: an exception for one entry is caught, its
                    // message is written with System.Console.WriteLine, and the loop moves on to
                    // the next index instead of abandoning the rest of the list.
                    try
                    {
                        // Two names are skipped while their gating flag is false: Mia until
                        // completed_DefeatedLavaCrabBoss is true, Sayaka until
                        // completed_DefeatedOgreBoss is true. Every other name is added with a
                        // newly generated position. string.Equals here is ordinal and
                        // case-sensitive, so a list entry must match these literals exactly to be
                        // gated.
                        if (ReturnList_ListOf_NPCNames_FemaleDateable()[i].Equals("Mia") && completed_DefeatedLavaCrabBoss == false)
                        {
                            //do nothing
                        }
                        else if (ReturnList_ListOf_NPCNames_FemaleDateable()[i].Equals("Sayaka") && completed_DefeatedOgreBoss == false)
                        {
                            //do nothing
                        }
                        else { AddWalk_BeachDanceFestival(a, ReturnList_ListOf_NPCNames_FemaleDateable()[i], hourOfDay, minute, GeneratePosition_BeachDanceFestival()); }
                    }
                    catch (System.Exception e) { System.Console.WriteLine(e.Message); }
                }

                // Same per-entry pattern for the male dateable list, which is also fetched again
                // on each access. Both loops draw from one generator, so the male entries receive
                // the positions drawn after all of the female ones.
                for (int i = 0; i < ReturnList_ListOf_NPCNames_MaleDateable().Count; i++)
                {
                    try
                    {
                        // && short-circuits, so ReturnNPCStatsOfSpecificNPC runs only for the
                        // "Aderly" entry, and that entry is skipped while its stats report
                        // isSnailForm. If the lookup throws, or returns null so that reading
                        // isSnailForm throws, the catch skips that name as well.
                        if (ReturnList_ListOf_NPCNames_MaleDateable()[i].Equals("Aderly") && ReturnNPCStatsOfSpecificNPC("Aderly").isSnailForm == true)
                        {
                            //do nothing
                        }
                        else { AddWalk_BeachDanceFestival(a, ReturnList_ListOf_NPCNames_MaleDateable()[i], hourOfDay, minute, GeneratePosition_BeachDanceFestival()); }
                    }
                    catch (System.Exception e) { System.Console.WriteLine(e.Message); }
                }
            }
            else if (CowFestival_Complete == false && a == CowFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 2 && CowFestival_HasBeenAddedToTheGame_Return() == true)
            {
                // From here on, each remaining branch builds its entries through
                // AddWalk_SpringPlantingFestival with a fixed coordinate per NPC, a 6:10 start and
                // no generator calls, so positions do not depend on call order and reordering
                // lines moves nobody.
                int hourOfDay = 6;
                int minute = 10;
                // The Cow, Pumpkin, Rare Livestock, Ramen, Winter and New Years branches pass the
                // same names and the same coordinates line for line, so a change to one table does
                // not carry over to the others. These lists have no entries for Kyoko, Brianna,
                // Naomi, Vincent, Wyatt, Nancy or Charlotte, so on these days those NPCs get no
                // schedule from this method apart from any bedroom entries.
                AddWalk_SpringPlantingFestival(a, "Eugene", hourOfDay, minute, new Vector3(208.820007F, 4f, 28.8299999F));
                AddWalk_SpringPlantingFestival(a, "Simon", hourOfDay, minute, new Vector3(207.860001F, 4f, 29.2999992F));
                AddWalk_SpringPlantingFestival(a, "Phillip", hourOfDay, minute, new Vector3(206.740005F, 4f, 29.75F));
                AddWalk_SpringPlantingFestival(a, "Sakura", hourOfDay, minute, new Vector3(178.339996F, 4f, 24.6099987F));
                AddWalk_SpringPlantingFestival(a, "Sierra", hourOfDay, minute, new Vector3(171.25F, 4f, 23.5299988F));
                AddWalk_SpringPlantingFestival(a, "Munger", hourOfDay, minute, new Vector3(182.300003F, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Noela", hourOfDay, minute, new Vector3(200.470001F, 4f, 29.6300011F));
                AddWalk_SpringPlantingFestival(a, "Gertrude", hourOfDay, minute, new Vector3(175f, 4f, 23.7299995F));
                AddWalk_SpringPlantingFestival(a, "Kaho", hourOfDay, minute, new Vector3(171.639999F, 4f, 36f));
                AddWalk_SpringPlantingFestival(a, "Lindsay", hourOfDay, minute, new Vector3(170.759995F, 4f, 36.0999985F));
                AddWalk_SpringPlantingFestival(a, "Magnus", hourOfDay, minute, new Vector3(205.539993F, 4f, 30.3200016F));
                AddWalk_SpringPlantingFestival(a, "Rees", hourOfDay, minute, new Vector3(204.199997F, 4f, 30.5699997F));
                AddWalk_SpringPlantingFestival(a, "Argus", hourOfDay, minute, new Vector3(202.949997F, 4f, 30.4199982F));
                AddWalk_SpringPlantingFestival(a, "Mr. Fuji", hourOfDay, minute, new Vector3(201.699997F, 4f, 29.9599991F));
                AddWalk_SpringPlantingFestival(a, "Winter", hourOfDay, minute, new Vector3(165.309998F, 4f, 33.8599987F));
                AddWalk_SpringPlantingFestival(a, "Daphne", hourOfDay, minute, new Vector3(166.470001F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Richard", hourOfDay, minute, new Vector3(167.639999F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Penelope", hourOfDay, minute, new Vector3(173.5F, 4f, 35f));
                AddWalk_SpringPlantingFestival(a, "Tsuyoshi", hourOfDay, minute, new Vector3(199.259995F, 4f, 28.9300003F));
                AddWalk_SpringPlantingFestival(a, "Versailles", hourOfDay, minute, new Vector3(174.580002F, 4f, 34.4400024F));
                AddWalk_SpringPlantingFestival(a, "Taru", hourOfDay, minute, new Vector3(177.350006F, 4f, 24.3300018F));
                AddWalk_SpringPlantingFestival(a, "Thomas", hourOfDay, minute, new Vector3(172.419998F, 4f, 24f));
                AddWalk_SpringPlantingFestival(a, "Roger", hourOfDay, minute, new Vector3(176f, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Rose", hourOfDay, minute, new Vector3(178.369995F, 4f, 21.2900009F));
                AddWalk_SpringPlantingFestival(a, "Rufus", hourOfDay, minute, new Vector3(179.669998F, 4f, 21.6599998F));
                AddWalk_SpringPlantingFestival(a, "Pickle", hourOfDay, minute, new Vector3(178.550003F, 4f, 33.0700035F));
                AddWalk_SpringPlantingFestival(a, "Kerrin", hourOfDay, minute, new Vector3(173.979996F, 4f, 24.7000008F));
                AddWalk_SpringPlantingFestival(a, "Harold", hourOfDay, minute, new Vector3(169.259995F, 4f, 33.8899994F));
                AddWalk_SpringPlantingFestival(a, "Finn", hourOfDay, minute, new Vector3(181.259995F, 4f, 35.6599998F));
                AddWalk_SpringPlantingFestival(a, "Camellia", hourOfDay, minute, new Vector3(186.179993F, 4f, 34.6200027F));
                AddWalk_SpringPlantingFestival(a, "Byron", hourOfDay, minute, new Vector3(191.119995F, 4f, 37.6599998F));
                AddWalk_SpringPlantingFestival(a, "Bradley", hourOfDay, minute, new Vector3(180.220001F, 4f, 36.0299988F));
                AddWalk_SpringPlantingFestival(a, "Stanley", hourOfDay, minute, new Vector3(177.839996F, 4f, 35.0799999F));
                AddWalk_SpringPlantingFestival(a, "Andre", hourOfDay, minute, new Vector3(175.690002F, 4f, 34.4799995F));
                AddWalk_SpringPlantingFestival(a, "Anastasia", hourOfDay, minute, new Vector3(178.929993F, 4f, 35.5299988F));
            }
            else if (PumpkinFestival_Complete == false && a == PumpkinFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 2 && PumpkinFestival_HasBeenAddedToTheGame_Return() == true)
            {
                // Season index 2, as in the Cow branch; since Cow is tested first, if both
                // festivals fall on the same day only the Cow entries are added. The names and
                // coordinates repeat the Cow table.
                int hourOfDay = 6;
                int minute = 10;
                AddWalk_SpringPlantingFestival(a, "Eugene", hourOfDay, minute, new Vector3(208.820007F, 4f, 28.8299999F));
                AddWalk_SpringPlantingFestival(a, "Simon", hourOfDay, minute, new Vector3(207.860001F, 4f, 29.2999992F));
                AddWalk_SpringPlantingFestival(a, "Phillip", hourOfDay, minute, new Vector3(206.740005F, 4f, 29.75F));
                AddWalk_SpringPlantingFestival(a, "Sakura", hourOfDay, minute, new Vector3(178.339996F, 4f, 24.6099987F));
                AddWalk_SpringPlantingFestival(a, "Sierra", hourOfDay, minute, new Vector3(171.25F, 4f, 23.5299988F));
                AddWalk_SpringPlantingFestival(a, "Munger", hourOfDay, minute, new Vector3(182.300003F, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Noela", hourOfDay, minute, new Vector3(200.470001F, 4f, 29.6300011F));
                AddWalk_SpringPlantingFestival(a, "Gertrude", hourOfDay, minute, new Vector3(175f, 4f, 23.7299995F));
                AddWalk_SpringPlantingFestival(a, "Kaho", hourOfDay, minute, new Vector3(171.639999F, 4f, 36f));
                AddWalk_SpringPlantingFestival(a, "Lindsay", hourOfDay, minute, new Vector3(170.759995F, 4f, 36.0999985F));
                AddWalk_SpringPlantingFestival(a, "Magnus", hourOfDay, minute, new Vector3(205.539993F, 4f, 30.3200016F));
                AddWalk_SpringPlantingFestival(a, "Rees", hourOfDay, minute, new Vector3(204.199997F, 4f, 30.5699997F));
                AddWalk_SpringPlantingFestival(a, "Argus", hourOfDay, minute, new Vector3(202.949997F, 4f, 30.4199982F));
                AddWalk_SpringPlantingFestival(a, "Mr. Fuji", hourOfDay, minute, new Vector3(201.699997F, 4f, 29.9599991F));
                AddWalk_SpringPlantingFestival(a, "Winter", hourOfDay, minute, new Vector3(165.309998F, 4f, 33.8599987F));
                AddWalk_SpringPlantingFestival(a, "Daphne", hourOfDay, minute, new Vector3(166.470001F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Richard", hourOfDay, minute, new Vector3(167.639999F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Penelope", hourOfDay, minute, new Vector3(173.5F, 4f, 35f));
                AddWalk_SpringPlantingFestival(a, "Tsuyoshi", hourOfDay, minute, new Vector3(199.259995F, 4f, 28.9300003F));
                AddWalk_SpringPlantingFestival(a, "Versailles", hourOfDay, minute, new Vector3(174.580002F, 4f, 34.4400024F));
                AddWalk_SpringPlantingFestival(a, "Taru", hourOfDay, minute, new Vector3(177.350006F, 4f, 24.3300018F));
                AddWalk_SpringPlantingFestival(a, "Thomas", hourOfDay, minute, new Vector3(172.419998F, 4f, 24f));
                AddWalk_SpringPlantingFestival(a, "Roger", hourOfDay, minute, new Vector3(176f, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Rose", hourOfDay, minute, new Vector3(178.369995F, 4f, 21.2900009F));
                AddWalk_SpringPlantingFestival(a, "Rufus", hourOfDay, minute, new Vector3(179.669998F, 4f, 21.6599998F));
                AddWalk_SpringPlantingFestival(a, "Pickle", hourOfDay, minute, new Vector3(178.550003F, 4f, 33.0700035F));
                AddWalk_SpringPlantingFestival(a, "Kerrin", hourOfDay, minute, new Vector3(173.979996F, 4f, 24.7000008F));
                AddWalk_SpringPlantingFestival(a, "Harold", hourOfDay, minute, new Vector3(169.259995F, 4f, 33.8899994F));
                AddWalk_SpringPlantingFestival(a, "Finn", hourOfDay, minute, new Vector3(181.259995F, 4f, 35.6599998F));
                AddWalk_SpringPlantingFestival(a, "Camellia", hourOfDay, minute, new Vector3(186.179993F, 4f, 34.6200027F));
                AddWalk_SpringPlantingFestival(a, "Byron", hourOfDay, minute, new Vector3(191.119995F, 4f, 37.6599998F));
                AddWalk_SpringPlantingFestival(a, "Bradley", hourOfDay, minute, new Vector3(180.220001F, 4f, 36.0299988F));
                AddWalk_SpringPlantingFestival(a, "Stanley", hourOfDay, minute, new Vector3(177.839996F, 4f, 35.0799999F));
                AddWalk_SpringPlantingFestival(a, "Andre", hourOfDay, minute, new Vector3(175.690002F, 4f, 34.4799995F));
                AddWalk_SpringPlantingFestival(a, "Anastasia", hourOfDay, minute, new Vector3(178.929993F, 4f, 35.5299988F));
            }
            else if (RareLivestockAuction_Complete == false && a == RareLivestockAuction_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 3 && RareLivestockAuction_HasBeenAddedToTheGame_Return() == true)
            {
                // First of four season-3 links; their order in the chain decides which one runs if
                // two share a day. The names, time and coordinates are the same as in the Cow
                // table.
                int hourOfDay = 6;
                int minute = 10;
                AddWalk_SpringPlantingFestival(a, "Eugene", hourOfDay, minute, new Vector3(208.820007F, 4f, 28.8299999F));
                AddWalk_SpringPlantingFestival(a, "Simon", hourOfDay, minute, new Vector3(207.860001F, 4f, 29.2999992F));
                AddWalk_SpringPlantingFestival(a, "Phillip", hourOfDay, minute, new Vector3(206.740005F, 4f, 29.75F));
                AddWalk_SpringPlantingFestival(a, "Sakura", hourOfDay, minute, new Vector3(178.339996F, 4f, 24.6099987F));
                AddWalk_SpringPlantingFestival(a, "Sierra", hourOfDay, minute, new Vector3(171.25F, 4f, 23.5299988F));
                AddWalk_SpringPlantingFestival(a, "Munger", hourOfDay, minute, new Vector3(182.300003F, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Noela", hourOfDay, minute, new Vector3(200.470001F, 4f, 29.6300011F));
                AddWalk_SpringPlantingFestival(a, "Gertrude", hourOfDay, minute, new Vector3(175f, 4f, 23.7299995F));
                AddWalk_SpringPlantingFestival(a, "Kaho", hourOfDay, minute, new Vector3(171.639999F, 4f, 36f));
                AddWalk_SpringPlantingFestival(a, "Lindsay", hourOfDay, minute, new Vector3(170.759995F, 4f, 36.0999985F));
                AddWalk_SpringPlantingFestival(a, "Magnus", hourOfDay, minute, new Vector3(205.539993F, 4f, 30.3200016F));
                AddWalk_SpringPlantingFestival(a, "Rees", hourOfDay, minute, new Vector3(204.199997F, 4f, 30.5699997F));
                AddWalk_SpringPlantingFestival(a, "Argus", hourOfDay, minute, new Vector3(202.949997F, 4f, 30.4199982F));
                AddWalk_SpringPlantingFestival(a, "Mr. Fuji", hourOfDay, minute, new Vector3(201.699997F, 4f, 29.9599991F));
                AddWalk_SpringPlantingFestival(a, "Winter", hourOfDay, minute, new Vector3(165.309998F, 4f, 33.8599987F));
                AddWalk_SpringPlantingFestival(a, "Daphne", hourOfDay, minute, new Vector3(166.470001F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Richard", hourOfDay, minute, new Vector3(167.639999F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Penelope", hourOfDay, minute, new Vector3(173.5F, 4f, 35f));
                AddWalk_SpringPlantingFestival(a, "Tsuyoshi", hourOfDay, minute, new Vector3(199.259995F, 4f, 28.9300003F));
                AddWalk_SpringPlantingFestival(a, "Versailles", hourOfDay, minute, new Vector3(174.580002F, 4f, 34.4400024F));
                AddWalk_SpringPlantingFestival(a, "Taru", hourOfDay, minute, new Vector3(177.350006F, 4f, 24.3300018F));
                AddWalk_SpringPlantingFestival(a, "Thomas", hourOfDay, minute, new Vector3(172.419998F, 4f, 24f));
                AddWalk_SpringPlantingFestival(a, "Roger", hourOfDay, minute, new Vector3(176f, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Rose", hourOfDay, minute, new Vector3(178.369995F, 4f, 21.2900009F));
                AddWalk_SpringPlantingFestival(a, "Rufus", hourOfDay, minute, new Vector3(179.669998F, 4f, 21.6599998F));
                AddWalk_SpringPlantingFestival(a, "Pickle", hourOfDay, minute, new Vector3(178.550003F, 4f, 33.0700035F));
                AddWalk_SpringPlantingFestival(a, "Kerrin", hourOfDay, minute, new Vector3(173.979996F, 4f, 24.7000008F));
                AddWalk_SpringPlantingFestival(a, "Harold", hourOfDay, minute, new Vector3(169.259995F, 4f, 33.8899994F));
                AddWalk_SpringPlantingFestival(a, "Finn", hourOfDay, minute, new Vector3(181.259995F, 4f, 35.6599998F));
                AddWalk_SpringPlantingFestival(a, "Camellia", hourOfDay, minute, new Vector3(186.179993F, 4f, 34.6200027F));
                AddWalk_SpringPlantingFestival(a, "Byron", hourOfDay, minute, new Vector3(191.119995F, 4f, 37.6599998F));
                AddWalk_SpringPlantingFestival(a, "Bradley", hourOfDay, minute, new Vector3(180.220001F, 4f, 36.0299988F));
                AddWalk_SpringPlantingFestival(a, "Stanley", hourOfDay, minute, new Vector3(177.839996F, 4f, 35.0799999F));
                AddWalk_SpringPlantingFestival(a, "Andre", hourOfDay, minute, new Vector3(175.690002F, 4f, 34.4799995F));
                AddWalk_SpringPlantingFestival(a, "Anastasia", hourOfDay, minute, new Vector3(178.929993F, 4f, 35.5299988F));
            }
            else if (RamenEatingCompetition_Complete == false && a == RamenEatingCompetition_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 3 && RamenEatingCompetition_HasBeenAddedToTheGame_Return() == true)
            {
                // Reached only when the Rare Livestock link did not match this day; same fixed
                // table and 6:10 start.
                int hourOfDay = 6;
                int minute = 10;

                AddWalk_SpringPlantingFestival(a, "Eugene", hourOfDay, minute, new Vector3(208.820007F, 4f, 28.8299999F));
                AddWalk_SpringPlantingFestival(a, "Simon", hourOfDay, minute, new Vector3(207.860001F, 4f, 29.2999992F));
                AddWalk_SpringPlantingFestival(a, "Phillip", hourOfDay, minute, new Vector3(206.740005F, 4f, 29.75F));
                AddWalk_SpringPlantingFestival(a, "Sakura", hourOfDay, minute, new Vector3(178.339996F, 4f, 24.6099987F));
                AddWalk_SpringPlantingFestival(a, "Sierra", hourOfDay, minute, new Vector3(171.25F, 4f, 23.5299988F));
                AddWalk_SpringPlantingFestival(a, "Munger", hourOfDay, minute, new Vector3(182.300003F, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Noela", hourOfDay, minute, new Vector3(200.470001F, 4f, 29.6300011F));
                AddWalk_SpringPlantingFestival(a, "Gertrude", hourOfDay, minute, new Vector3(175f, 4f, 23.7299995F));
                AddWalk_SpringPlantingFestival(a, "Kaho", hourOfDay, minute, new Vector3(171.639999F, 4f, 36f));
                AddWalk_SpringPlantingFestival(a, "Lindsay", hourOfDay, minute, new Vector3(170.759995F, 4f, 36.0999985F));
                AddWalk_SpringPlantingFestival(a, "Magnus", hourOfDay, minute, new Vector3(205.539993F, 4f, 30.3200016F));
                AddWalk_SpringPlantingFestival(a, "Rees", hourOfDay, minute, new Vector3(204.199997F, 4f, 30.5699997F));
                AddWalk_SpringPlantingFestival(a, "Argus", hourOfDay, minute, new Vector3(202.949997F, 4f, 30.4199982F));
                AddWalk_SpringPlantingFestival(a, "Mr. Fuji", hourOfDay, minute, new Vector3(201.699997F, 4f, 29.9599991F));
                AddWalk_SpringPlantingFestival(a, "Winter", hourOfDay, minute, new Vector3(165.309998F, 4f, 33.8599987F));
                AddWalk_SpringPlantingFestival(a, "Daphne", hourOfDay, minute, new Vector3(166.470001F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Richard", hourOfDay, minute, new Vector3(167.639999F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Penelope", hourOfDay, minute, new Vector3(173.5F, 4f, 35f));
                AddWalk_SpringPlantingFestival(a, "Tsuyoshi", hourOfDay, minute, new Vector3(199.259995F, 4f, 28.9300003F));
                AddWalk_SpringPlantingFestival(a, "Versailles", hourOfDay, minute, new Vector3(174.580002F, 4f, 34.4400024F));
                AddWalk_SpringPlantingFestival(a, "Taru", hourOfDay, minute, new Vector3(177.350006F, 4f, 24.3300018F));
                AddWalk_SpringPlantingFestival(a, "Thomas", hourOfDay, minute, new Vector3(172.419998F, 4f, 24f));
                AddWalk_SpringPlantingFestival(a, "Roger", hourOfDay, minute, new Vector3(176f, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Rose", hourOfDay, minute, new Vector3(178.369995F, 4f, 21.2900009F));
                AddWalk_SpringPlantingFestival(a, "Rufus", hourOfDay, minute, new Vector3(179.669998F, 4f, 21.6599998F));
                AddWalk_SpringPlantingFestival(a, "Pickle", hourOfDay, minute, new Vector3(178.550003F, 4f, 33.0700035F));
                AddWalk_SpringPlantingFestival(a, "Kerrin", hourOfDay, minute, new Vector3(173.979996F, 4f, 24.7000008F));
                AddWalk_SpringPlantingFestival(a, "Harold", hourOfDay, minute, new Vector3(169.259995F, 4f, 33.8899994F));
                AddWalk_SpringPlantingFestival(a, "Finn", hourOfDay, minute, new Vector3(181.259995F, 4f, 35.6599998F));
                AddWalk_SpringPlantingFestival(a, "Camellia", hourOfDay, minute, new Vector3(186.179993F, 4f, 34.6200027F));
                AddWalk_SpringPlantingFestival(a, "Byron", hourOfDay, minute, new Vector3(191.119995F, 4f, 37.6599998F));
                AddWalk_SpringPlantingFestival(a, "Bradley", hourOfDay, minute, new Vector3(180.220001F, 4f, 36.0299988F));
                AddWalk_SpringPlantingFestival(a, "Stanley", hourOfDay, minute, new Vector3(177.839996F, 4f, 35.0799999F));
                AddWalk_SpringPlantingFestival(a, "Andre", hourOfDay, minute, new Vector3(175.690002F, 4f, 34.4799995F));
                AddWalk_SpringPlantingFestival(a, "Anastasia", hourOfDay, minute, new Vector3(178.929993F, 4f, 35.5299988F));
            }
            else if (WinterFestival_Complete == false && a == WinterFestival_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 3 && WinterFestival_HasBeenAddedToTheGame_Return() == true)
            {
                // Runs only if neither earlier season-3 link matched; same fixed table again.
                int hourOfDay = 6;
                int minute = 10;

                AddWalk_SpringPlantingFestival(a, "Eugene", hourOfDay, minute, new Vector3(208.820007F, 4f, 28.8299999F));
                AddWalk_SpringPlantingFestival(a, "Simon", hourOfDay, minute, new Vector3(207.860001F, 4f, 29.2999992F));
                AddWalk_SpringPlantingFestival(a, "Phillip", hourOfDay, minute, new Vector3(206.740005F, 4f, 29.75F));
                AddWalk_SpringPlantingFestival(a, "Sakura", hourOfDay, minute, new Vector3(178.339996F, 4f, 24.6099987F));
                AddWalk_SpringPlantingFestival(a, "Sierra", hourOfDay, minute, new Vector3(171.25F, 4f, 23.5299988F));
                AddWalk_SpringPlantingFestival(a, "Munger", hourOfDay, minute, new Vector3(182.300003F, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Noela", hourOfDay, minute, new Vector3(200.470001F, 4f, 29.6300011F));
                AddWalk_SpringPlantingFestival(a, "Gertrude", hourOfDay, minute, new Vector3(175f, 4f, 23.7299995F));
                AddWalk_SpringPlantingFestival(a, "Kaho", hourOfDay, minute, new Vector3(171.639999F, 4f, 36f));
                AddWalk_SpringPlantingFestival(a, "Lindsay", hourOfDay, minute, new Vector3(170.759995F, 4f, 36.0999985F));
                AddWalk_SpringPlantingFestival(a, "Magnus", hourOfDay, minute, new Vector3(205.539993F, 4f, 30.3200016F));
                AddWalk_SpringPlantingFestival(a, "Rees", hourOfDay, minute, new Vector3(204.199997F, 4f, 30.5699997F));
                AddWalk_SpringPlantingFestival(a, "Argus", hourOfDay, minute, new Vector3(202.949997F, 4f, 30.4199982F));
                AddWalk_SpringPlantingFestival(a, "Mr. Fuji", hourOfDay, minute, new Vector3(201.699997F, 4f, 29.9599991F));
                AddWalk_SpringPlantingFestival(a, "Winter", hourOfDay, minute, new Vector3(165.309998F, 4f, 33.8599987F));
                AddWalk_SpringPlantingFestival(a, "Daphne", hourOfDay, minute, new Vector3(166.470001F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Richard", hourOfDay, minute, new Vector3(167.639999F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Penelope", hourOfDay, minute, new Vector3(173.5F, 4f, 35f));
                AddWalk_SpringPlantingFestival(a, "Tsuyoshi", hourOfDay, minute, new Vector3(199.259995F, 4f, 28.9300003F));
                AddWalk_SpringPlantingFestival(a, "Versailles", hourOfDay, minute, new Vector3(174.580002F, 4f, 34.4400024F));
                AddWalk_SpringPlantingFestival(a, "Taru", hourOfDay, minute, new Vector3(177.350006F, 4f, 24.3300018F));
                AddWalk_SpringPlantingFestival(a, "Thomas", hourOfDay, minute, new Vector3(172.419998F, 4f, 24f));
                AddWalk_SpringPlantingFestival(a, "Roger", hourOfDay, minute, new Vector3(176f, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Rose", hourOfDay, minute, new Vector3(178.369995F, 4f, 21.2900009F));
                AddWalk_SpringPlantingFestival(a, "Rufus", hourOfDay, minute, new Vector3(179.669998F, 4f, 21.6599998F));
                AddWalk_SpringPlantingFestival(a, "Pickle", hourOfDay, minute, new Vector3(178.550003F, 4f, 33.0700035F));
                AddWalk_SpringPlantingFestival(a, "Kerrin", hourOfDay, minute, new Vector3(173.979996F, 4f, 24.7000008F));
                AddWalk_SpringPlantingFestival(a, "Harold", hourOfDay, minute, new Vector3(169.259995F, 4f, 33.8899994F));
                AddWalk_SpringPlantingFestival(a, "Finn", hourOfDay, minute, new Vector3(181.259995F, 4f, 35.6599998F));
                AddWalk_SpringPlantingFestival(a, "Camellia", hourOfDay, minute, new Vector3(186.179993F, 4f, 34.6200027F));
                AddWalk_SpringPlantingFestival(a, "Byron", hourOfDay, minute, new Vector3(191.119995F, 4f, 37.6599998F));
                AddWalk_SpringPlantingFestival(a, "Bradley", hourOfDay, minute, new Vector3(180.220001F, 4f, 36.0299988F));
                AddWalk_SpringPlantingFestival(a, "Stanley", hourOfDay, minute, new Vector3(177.839996F, 4f, 35.0799999F));
                AddWalk_SpringPlantingFestival(a, "Andre", hourOfDay, minute, new Vector3(175.690002F, 4f, 34.4799995F));
                AddWalk_SpringPlantingFestival(a, "Anastasia", hourOfDay, minute, new Vector3(178.929993F, 4f, 35.5299988F));


            }
            else if (NewYearsCelebration_Complete == false && a == NewYearsCelebration_Day && isDemo == false && ForSettingNPCLocationEvents_SeasonToSetTo == 3 && NewYearsCelebration_HasBeenAddedToTheGame_Return() == true)
            {
                // Last festival link; if it also fails, the day falls through to the regular
                // schedule below.
                int hourOfDay = 6;
                int minute = 10;

                AddWalk_SpringPlantingFestival(a, "Eugene", hourOfDay, minute, new Vector3(208.820007F, 4f, 28.8299999F));
                AddWalk_SpringPlantingFestival(a, "Simon", hourOfDay, minute, new Vector3(207.860001F, 4f, 29.2999992F));
                AddWalk_SpringPlantingFestival(a, "Phillip", hourOfDay, minute, new Vector3(206.740005F, 4f, 29.75F));
                AddWalk_SpringPlantingFestival(a, "Sakura", hourOfDay, minute, new Vector3(178.339996F, 4f, 24.6099987F));
                AddWalk_SpringPlantingFestival(a, "Sierra", hourOfDay, minute, new Vector3(171.25F, 4f, 23.5299988F));
                AddWalk_SpringPlantingFestival(a, "Munger", hourOfDay, minute, new Vector3(182.300003F, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Noela", hourOfDay, minute, new Vector3(200.470001F, 4f, 29.6300011F));
                AddWalk_SpringPlantingFestival(a, "Gertrude", hourOfDay, minute, new Vector3(175f, 4f, 23.7299995F));
                AddWalk_SpringPlantingFestival(a, "Kaho", hourOfDay, minute, new Vector3(171.639999F, 4f, 36f));
                AddWalk_SpringPlantingFestival(a, "Lindsay", hourOfDay, minute, new Vector3(170.759995F, 4f, 36.0999985F));
                AddWalk_SpringPlantingFestival(a, "Magnus", hourOfDay, minute, new Vector3(205.539993F, 4f, 30.3200016F));
                AddWalk_SpringPlantingFestival(a, "Rees", hourOfDay, minute, new Vector3(204.199997F, 4f, 30.5699997F));
                AddWalk_SpringPlantingFestival(a, "Argus", hourOfDay, minute, new Vector3(202.949997F, 4f, 30.4199982F));
                AddWalk_SpringPlantingFestival(a, "Mr. Fuji", hourOfDay, minute, new Vector3(201.699997F, 4f, 29.9599991F));
                AddWalk_SpringPlantingFestival(a, "Winter", hourOfDay, minute, new Vector3(165.309998F, 4f, 33.8599987F));
                AddWalk_SpringPlantingFestival(a, "Daphne", hourOfDay, minute, new Vector3(166.470001F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Richard", hourOfDay, minute, new Vector3(167.639999F, 4f, 34f));
                AddWalk_SpringPlantingFestival(a, "Penelope", hourOfDay, minute, new Vector3(173.5F, 4f, 35f));
                AddWalk_SpringPlantingFestival(a, "Tsuyoshi", hourOfDay, minute, new Vector3(199.259995F, 4f, 28.9300003F));
                AddWalk_SpringPlantingFestival(a, "Versailles", hourOfDay, minute, new Vector3(174.580002F, 4f, 34.4400024F));
                AddWalk_SpringPlantingFestival(a, "Taru", hourOfDay, minute, new Vector3(177.350006F, 4f, 24.3300018F));
                AddWalk_SpringPlantingFestival(a, "Thomas", hourOfDay, minute, new Vector3(172.419998F, 4f, 24f));
                AddWalk_SpringPlantingFestival(a, "Roger", hourOfDay, minute, new Vector3(176f, 4f, 24.4300003F));
                AddWalk_SpringPlantingFestival(a, "Rose", hourOfDay, minute, new Vector3(178.369995F, 4f, 21.2900009F));
                AddWalk_SpringPlantingFestival(a, "Rufus", hourOfDay, minute, new Vector3(179.669998F, 4f, 21.6599998F));
                AddWalk_SpringPlantingFestival(a, "Pickle", hourOfDay, minute, new Vector3(178.550003F, 4f, 33.0700035F));
                AddWalk_SpringPlantingFestival(a, "Kerrin", hourOfDay, minute, new Vector3(173.979996F, 4f, 24.7000008F));
                AddWalk_SpringPlantingFestival(a, "Harold", hourOfDay, minute, new Vector3(169.259995F, 4f, 33.8899994F));
                AddWalk_SpringPlantingFestival(a, "Finn", hourOfDay, minute, new Vector3(181.259995F, 4f, 35.6599998F));
                AddWalk_SpringPlantingFestival(a, "Camellia", hourOfDay, minute, new Vector3(186.179993F, 4f, 34.6200027F));
                AddWalk_SpringPlantingFestival(a, "Byron", hourOfDay, minute, new Vector3(191.119995F, 4f, 37.6599998F));
                AddWalk_SpringPlantingFestival(a, "Bradley", hourOfDay, minute, new Vector3(180.220001F, 4f, 36.0299988F));
                AddWalk_SpringPlantingFestival(a, "Stanley", hourOfDay, minute, new Vector3(177.839996F, 4f, 35.0799999F));
                AddWalk_SpringPlantingFestival(a, "Andre", hourOfDay, minute, new Vector3(175.690002F, 4f, 34.4799995F));
                AddWalk_SpringPlantingFestival(a, "Anastasia", hourOfDay, minute, new Vector3(178.929993F, 4f, 35.5299988F));


            }
            else
            {
                // Regular-day schedule, used whenever no festival link matched, which includes
                // every day while isDemo is true, since each link requires it false. All entries
                // start at 00:00. The NPCs handled before the first marriage check, from this one
                // through Mr. Mochi, always get their own schedule, because no spouse test is made
                // for them.
                AddWalk_Munger(a, "Munger", 00, 00);

                // dayOfTheWeek 5 or 6 means days 6, 7, 13, 14, 20, 21, 27 and 28, which get the
                // WorkDayB day-off schedule. Every other day, including one outside 1 to 31 where
                // dayOfTheWeek is -1, gets WorkDayA.
                if (dayOfTheWeek == 5 || dayOfTheWeek == 6)
                {
                    AddWalk_Stanley_WorkDayB_DayOff(a, "Stanley", 00, 00);
                }
                else
                {
                    AddWalk_Stanley_WorkDayA(a, "Stanley", 00, 00);
                }

                // No weekday or marriage test applies to this and the helpers down to the next
                // weekday check; each is called on every regular day.
                AddWalk_Anastasia_WorkDayA(a, "Anastasia", 00, 00);

                AddWalk_Finn_WorkDayA(a, "Finn", 00, 00);
                AddWalk_Bradley_WorkDayA(a, "Bradley", 00, 00);
                AddWalk_Lindsay_WorkDayA(a, "Lindsay", 00, 00);
                AddWalk_Guma_WorkDayA(a, "Guma", 00, 00);
                AddWalk_Kaho_WorkDayA(a, "Kaho", 00, 00);

                AddWalk_Rufus_WorkDayA(a, "Rufus", 00, 00);
                AddWalk_Rose_WorkDayA(a, "Rose", 00, 00);
                AddWalk_Boo_WorkDayA(a, "Boo", 00, 00);

                // dayOfTheWeek 1 or 6 means days 2, 7, 9, 14, 16, 21, 23, 28 and 30, which use
                // WorkDayB. Day 7, for example, gives (7 - 1) % 7 = 6, so it is both a day off for
                // the NPC above and a WorkDayB day here.
                if (dayOfTheWeek == 1 || dayOfTheWeek == 6) //Grinded Fish Shop
                {
                    AddWalk_Pickle_WorkDayB(a, "Pickle", 00, 00);
                }
                else
                {
                    AddWalk_Pickle_WorkDayA(a, "Pickle", 00, 00);
                }

                // Last NPC with an unconditional schedule; every block after this one checks
                // marriage first.
                AddWalk_MrMochi_WorkDayA(a, "Mr. Mochi", 00, 00);

                // checkerName is reused for each NPC below, both as the name compared with
                // NameOfNPCPlayerIsMarriedTo and as the name passed to AddWalk_Spouse_WorkDayA, so
                // each block's assignment must match the literal in its own else call.
                // string.Equals(string) is an instance call, so NameOfNPCPlayerIsMarriedTo must
                // not be null here, or the call throws and the rest of the day, including the
                // 23:55 bedroom pass, is not added.
                string checkerName = "Kyoko";
                // Because the field holds one name, at most one of these tests is true per day,
                // and only that NPC gets AddWalk_Spouse_WorkDayA in place of a personal schedule.
                // A value that matches none of the names gives every NPC their own schedule.
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Kyoko_WorkDayA(a, "Kyoko", 00, 00); }

                checkerName = "Nancy";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Nancy_WorkDayA(a, "Nancy", 00, 00); }

                checkerName = "Penelope";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Penelope_WorkDayA(a, "Penelope", 00, 00); }

                checkerName = "Camellia";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Camellia_WorkDayA(a, "Camellia", 00, 00); }

                checkerName = "Kerrin";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Kerrin_WorkDayA(a, "Kerrin", 00, 00); }

                checkerName = "Charlotte";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Charlotte_WorkDayA(a, "Charlotte", 00, 00); }

                checkerName = "Brianna";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Brianna_WorkDayA(a, "Brianna", 00, 00); }

                checkerName = "Rees";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Rees_WorkDayA(a, "Rees", 00, 00); }

                checkerName = "Naomi";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Naomi_WorkDayA(a, "Naomi", 00, 00); }

                checkerName = "Noela";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Noela_WorkDayA(a, "Noela", 00, 00); }

                checkerName = "Versailles";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Versailles_WorkDayA(a, "Versailles", 00, 00); }

                checkerName = "Mia";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Mia_WorkDayA(a, "Mia", 00, 00); }

                checkerName = "Quinn";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Quinn_WorkDayA(a, "Quinn", 00, 00); }

                // Three-way choice: marriage is tested first, then BathHouseIsUnlocked selects the
                // bath-house schedule, otherwise WorkDayA. A married NPC keeps the spouse schedule
                // even after the bath house unlocks.
                checkerName = "Sayaka";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else if (BathHouseIsUnlocked) { AddWalk_Sayaka_WorkDay_BathHouse(a, "Sayaka", 00, 00); }
                else { AddWalk_Sayaka_WorkDayA(a, "Sayaka", 00, 00); }

                checkerName = "Sierra";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Sierra_WorkDayA(a, "Sierra", 00, 00); }

                checkerName = "Tsuyoshi";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Tsuyoshi_WorkDayA(a, "Tsuyoshi", 00, 00); }

                checkerName = "Andre";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Andre_WorkDayA(a, "Andre", 00, 00); }

                checkerName = "Roger";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Roger_WorkDayA(a, "Roger", 00, 00); }

                checkerName = "Magnus";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Magnus_WorkDayA(a, "Magnus", 00, 00); }

                checkerName = "Argus";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Argus_WorkDayA(a, "Argus", 00, 00); }

                checkerName = "Simon";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Simon_WorkDayA(a, "Simon", 00, 00); }

                // Marriage wins first. The bath-house schedule also needs
                // completed_Cutscene_BathHouse2, so an unlocked bath house alone, which is enough
                // in the block above, still leaves this NPC on WorkDayA.
                checkerName = "Thomas";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else if (BathHouseIsUnlocked && completed_Cutscene_BathHouse2 == true) { AddWalk_Thomas_BathHouse(a, "Thomas", 00, 00); }
                else { AddWalk_Thomas_WorkDayA(a, "Thomas", 00, 00); }

                checkerName = "Byron";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Byron_WorkDayA(a, "Byron", 00, 00); }

                checkerName = "Eugene";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Eugene_WorkDayA(a, "Eugene", 00, 00); }

                checkerName = "Taru";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Taru_WorkDayA(a, "Taru", 00, 00); }

                // Between the two quest cutscenes, with quest 2 completed and quest 3 not, this
                // NPC gets the stay-in-bedroom schedule; before quest 2 and after quest 3 it gets
                // WorkDayA. Marriage is tested first, so a spouse never takes the bedroom
                // schedule.
                checkerName = "Vincent";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else if (completed_Cutscene_AppleGemstoneFruitQuest2 == true && completed_Cutscene_AppleGemstoneFruitQuest3 == false)
                {
                    AddWalk_Vincent_StayInBedroom(a, "Vincent", 00, 00);
                }
                else { AddWalk_Vincent_WorkDayA(a, "Vincent", 00, 00); }

                checkerName = "Wyatt";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Wyatt_WorkDayA(a, "Wyatt", 00, 00); }

                checkerName = "Phillip";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Phillip_WorkDayA(a, "Phillip", 00, 00); }

                checkerName = "Winter";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Winter_WorkDayA(a, "Winter", 00, 00); }

                // This regular schedule does not test isSnailForm, unlike the beach dance branch,
                // so this NPC gets WorkDayA or the spouse schedule in either form.
                checkerName = "Aderly";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Aderly_WorkDayA(a, "Aderly", 00, 00); }

                checkerName = "Mr. Fuji";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_MrFuji_WorkDayA(a, "Mr. Fuji", 00, 00); }

                checkerName = "Kyuri";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Kyuri_WorkDayA(a, "Kyuri", 00, 00); }

                checkerName = "Sakura";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Sakura_WorkDayA(a, "Sakura", 00, 00); }

                checkerName = "Gertrude";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Gertrude_WorkDayA(a, "Gertrude", 00, 00); }

                checkerName = "Richard";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Richard_WorkDayA(a, "Richard", 00, 00); }

                checkerName = "Daphne";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Daphne_WorkDayA(a, "Daphne", 00, 00); }

                checkerName = "Harold";
                if (NameOfNPCPlayerIsMarriedTo.Equals(checkerName))
                {
                    AddWalk_Spouse_WorkDayA(a, checkerName, 00, 00);
                }
                else { AddWalk_Harold_WorkDayA(a, "Harold", 00, 00); }
            }

            // Runs after every other entry for the day, whichever branch was chosen, and uses the
            // same list as the 00:00 pass at the top.
            foreach (var item in ListOf_NPCNames_PathingInsideBedrooms) //This one has to be run last to check if person is anywhere else
            {
                // 23:55 is the latest time used by any entry in this method, so by time this entry
                // comes after all others for the day and closes it, paired with the 00:00 entry
                // added at the start.
                AddWalk_Default_InsideBedroom(a, item, 23, 55);
            }
        }

    }

}
