/*
 * Recomputes, on each call, which NPC bedrooms and which buildings the player may enter, using the
 * shared clock fields timeHour and dayOfTheWeek_Number, and overwrites every result flag with the
 * new value. Bedrooms depend on the hour and on each NPC's NPCStats.heartLevel, which is fetched
 * through ReturnNPCGameObject by display name. Buildings combine a per-hour table with a
 * per-weekday table. The same partial class also checks whether an item cures status effects, and
 * blanks the highlighted crafting slot by resetting its child objects in a fixed order. It also
 * offers a coroutine that refreshes map markers after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Rebuilds every bedroom and building flag from the current clock and relationship state.
    /// Nothing is cumulative: a flag set true on an earlier call becomes false again once its
    /// condition fails, so callers must re-run this whenever the hour, weekday, heart levels or
    /// quest flags change. Bedrooms are handled first and buildings after, but the two groups read
    /// no results from each other, so that order does not affect any outcome.
    /// </summary>
    public void UpdateBuildingLockedDoors()
    {
        // Used only as the name key passed to ReturnNPCGameObject for the block that follows it.
        // Its empty starting value is always replaced before the first lookup.
        string nameOfNPCSharingInformation = "";

        // ----Bedroom unlocks (npc-specific)----
        nameOfNPCSharingInformation = "Kyoko";
        // The pattern used for each NPC: open only when 6 <= timeHour <= 24 and the NPC's
        // heartLevel is at least requiredHeartLevelToEnterBedroom. Because && short-circuits, the
        // NPC lookup and GetComponent run only inside those hours. For example, timeHour 5 gives
        // false without any lookup. timeHour 24 passes the hour test, so the result then rests on
        // heartLevel alone. With a required level of 4, a heartLevel of 4 unlocks the room and a
        // heartLevel of 3 does not.
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Kyoko_Bedroom_Unlocked = true;
        }
        else
        {
            // The else branch makes sure that leaving the hour window, or a drop in heartLevel,
            // locks a room that an earlier call had opened.
            Kyoko_Bedroom_Unlocked = false;
        }

        // The string passed to ReturnNPCGameObject must match the name that method searches for.
        // The field it sets is chosen by hand in each block, so a new NPC needs both a new name
        // key and its own flag assignment.
        nameOfNPCSharingInformation = "Brianna";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Brianna_Bedroom_Unlocked = true;
        }
        else
        {
            Brianna_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Rees";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Rees_Bedroom_Unlocked = true;
        }
        else
        {
            Rees_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Penelope";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Penelope_Bedroom_Unlocked = true;
        }
        else
        {
            Penelope_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Versailles";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Versailles_Bedroom_Unlocked = true;
        }
        else
        {
            Versailles_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Sierra";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Sierra_Bedroom_Unlocked = true;
        }
        else
        {
            Sierra_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Naomi";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Naomi_Bedroom_Unlocked = true;
        }
        else
        {
            Naomi_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Kerrin";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Kerrin_Bedroom_Unlocked = true;
        }
        else
        {
            Kerrin_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Andre";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Andre_Bedroom_Unlocked = true;
        }
        else
        {
            Andre_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Phillip";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Phillip_Bedroom_Unlocked = true;
        }
        else
        {
            Phillip_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Thomas";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Thomas_Bedroom_Unlocked = true;
        }
        else
        {
            Thomas_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Byron";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Byron_Bedroom_Unlocked = true;
        }
        else
        {
            Byron_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Eugene";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Eugene_Bedroom_Unlocked = true;
        }
        else
        {
            Eugene_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Magnus";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Magnus_Bedroom_Unlocked = true;
        }
        else
        {
            Magnus_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Taru";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Taru_Bedroom_Unlocked = true;
        }
        else
        {
            Taru_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Vincent";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Vincent_Bedroom_Unlocked = true;
        }
        else
        {
            Vincent_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Richard";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Richard_Bedroom_Unlocked = true;
        }
        else
        {
            Richard_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Tsuyoshi";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Tsuyoshi_Bedroom_Unlocked = true;
        }
        else
        {
            Tsuyoshi_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Simon";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Simon_Bedroom_Unlocked = true;
        }
        else
        {
            Simon_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Roger";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Roger_Bedroom_Unlocked = true;
        }
        else
        {
            Roger_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Aderly";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Aderly_Bedroom_Unlocked = true;
        }
        else
        {
            Aderly_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Rufus";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Rufus_Bedroom_Unlocked = true;
        }
        else
        {
            Rufus_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Stanley";
        // Stanley has two ways in, both still limited to hours 6 to 24. If
        // completed_Cutscene_OrangeGemstoneFruitQuest3 is true, the room unlocks without checking
        // heartLevel, and his NPC object is not looked up at all. Otherwise the usual heart-level
        // test below decides.
        if (timeHour >= 6 && timeHour <= 24 && completed_Cutscene_OrangeGemstoneFruitQuest3 == true)
        {
            Stanley_Bedroom_Unlocked = true;
        }
        else if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            // Reached only when the quest flag is false and the hour is in range. At timeHour 3
            // both branches fail on the hour test, so the room stays locked even after the quest
            // cutscene.
            Stanley_Bedroom_Unlocked = true;
        }
        else
        {
            // Covers hours outside 6 to 24, and also a failed heart test while the quest flag is
            // false.
            Stanley_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Wyatt";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Wyatt_Bedroom_Unlocked = true;
        }
        else
        {
            Wyatt_Bedroom_Unlocked = false;
        }

        // The lookup key keeps the space and period, "Mr. Fuji", while the field drops them.
        // Changing the key to match the field name would break the lookup if ReturnNPCGameObject
        // searches by the displayed name.
        nameOfNPCSharingInformation = "Mr. Fuji";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            MrFuji_Bedroom_Unlocked = true;
        }
        else
        {
            MrFuji_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Argus";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Argus_Bedroom_Unlocked = true;
        }
        else
        {
            Argus_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Harold";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Harold_Bedroom_Unlocked = true;
        }
        else
        {
            Harold_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Finn";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Finn_Bedroom_Unlocked = true;
        }
        else
        {
            Finn_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Camellia";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Camellia_Bedroom_Unlocked = true;
        }
        else
        {
            Camellia_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Daphne";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Daphne_Bedroom_Unlocked = true;
        }
        else
        {
            Daphne_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Noela";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Noela_Bedroom_Unlocked = true;
        }
        else
        {
            Noela_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Gertrude";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Gertrude_Bedroom_Unlocked = true;
        }
        else
        {
            Gertrude_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Anastasia";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Anastasia_Bedroom_Unlocked = true;
        }
        else
        {
            Anastasia_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Sakura";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Sakura_Bedroom_Unlocked = true;
        }
        else
        {
            Sakura_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Kaho";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Kaho_Bedroom_Unlocked = true;
        }
        else
        {
            Kaho_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Lindsay";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Lindsay_Bedroom_Unlocked = true;
        }
        else
        {
            Lindsay_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Rose";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Rose_Bedroom_Unlocked = true;
        }
        else
        {
            Rose_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Kyuri";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Kyuri_Bedroom_Unlocked = true;
        }
        else
        {
            Kyuri_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Guma";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Guma_Bedroom_Unlocked = true;
        }
        else
        {
            Guma_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Winter";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Winter_Bedroom_Unlocked = true;
        }
        else
        {
            Winter_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Quinn";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Quinn_Bedroom_Unlocked = true;
        }
        else
        {
            Quinn_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Charlotte";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Charlotte_Bedroom_Unlocked = true;
        }
        else
        {
            Charlotte_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Nancy";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Nancy_Bedroom_Unlocked = true;
        }
        else
        {
            Nancy_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Munger";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Munger_Bedroom_Unlocked = true;
        }
        else
        {
            Munger_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Mia";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Mia_Bedroom_Unlocked = true;
        }
        else
        {
            Mia_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Bradley";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Bradley_Bedroom_Unlocked = true;
        }
        else
        {
            Bradley_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Boo";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Boo_Bedroom_Unlocked = true;
        }
        else
        {
            Boo_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Sayaka";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Sayaka_Bedroom_Unlocked = true;
        }
        else
        {
            Sayaka_Bedroom_Unlocked = false;
        }

        nameOfNPCSharingInformation = "Pickle";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            Pickle_Bedroom_Unlocked = true;
        }
        else
        {
            Pickle_Bedroom_Unlocked = false;
        }

        // The same naming split as "Mr. Fuji": the key "Mr. Mochi" is spelled out, while the flag
        // is MrMochi_Bedroom_Unlocked.
        nameOfNPCSharingInformation = "Mr. Mochi";
        if (timeHour >= 6 && timeHour <= 24 && ReturnNPCGameObject(nameOfNPCSharingInformation).GetComponent<NPCStats>().heartLevel >= requiredHeartLevelToEnterBedroom)
        {
            MrMochi_Bedroom_Unlocked = true;
        }
        else
        {
            MrMochi_Bedroom_Unlocked = false;
        }

        // ----Building availability unlocks (array + day-of-week gating)----
        WaterwheelCottage_Unlocked = WaterwheelCottage_Hours_Array[timeHour];
        // For each building, the hours table gives the starting value, and the weekday table can
        // only turn it off, never on. The result is therefore hours[timeHour] AND
        // week[dayOfTheWeek_Number]. For example, hours[14] true with week[2] false gives false,
        // and hours[14] false with week[2] true also gives false. Each hours array must cover
        // every value timeHour can take, and each week array every value of dayOfTheWeek_Number;
        // an index outside an array's bounds throws IndexOutOfRangeException and stops every later
        // assignment in this method.
        if (WaterwheelCottage_Week_Array[dayOfTheWeek_Number] != true)
        {
            WaterwheelCottage_Unlocked = false;
        }

        // Room flags are computed from the room's own arrays, not from WaterwheelCottage_Unlocked.
        // A room can therefore read as open while the cottage itself is closed, if the tables say
        // so.
        WaterwheelCottageRoom1_Unlocked = WaterwheelCottageRoom1_Hours_Array[timeHour];
        if (WaterwheelCottageRoom1_Week_Array[dayOfTheWeek_Number] != true)
        {
            WaterwheelCottageRoom1_Unlocked = false;
        }
        WaterwheelCottageRoom1_Unlocked = WaterwheelCottageRoom1_Hours_Array[timeHour];
        if (WaterwheelCottageRoom1_Week_Array[dayOfTheWeek_Number] != true)
        {
            WaterwheelCottageRoom1_Unlocked = false;
        }

        // The same rule as the first room: Room2 ignores both the cottage flag and the Room1 flag.
        WaterwheelCottageRoom2_Unlocked = WaterwheelCottageRoom2_Hours_Array[timeHour];
        if (WaterwheelCottageRoom2_Week_Array[dayOfTheWeek_Number] != true)
        {
            WaterwheelCottageRoom2_Unlocked = false;
        }

        JapaneseHouse_Unlocked = JapaneseHouse_Hours_Array[timeHour];
        if (JapaneseHouse_Week_Array[dayOfTheWeek_Number] != true)
        {
            JapaneseHouse_Unlocked = false;
        }

        SnowLodge_Unlocked = SnowLodge_Hours_Array[timeHour];
        if (SnowLodge_Week_Array[dayOfTheWeek_Number] != true)
        {
            SnowLodge_Unlocked = false;
        }

        SunflowerHouse_Unlocked = SunflowerHouse_Hours_Array[timeHour];
        if (SunflowerHouse_Week_Array[dayOfTheWeek_Number] != true)
        {
            SunflowerHouse_Unlocked = false;
        }

        WizardWindmill_Unlocked = WizardWindmill_Hours_Array[timeHour];
        if (WizardWindmill_Week_Array[dayOfTheWeek_Number] != true)
        {
            WizardWindmill_Unlocked = false;
        }

        // The upper floor uses its own hour and weekday tables. To keep it from ever being open
        // while WizardWindmill_Unlocked is false, its tables must be set that way, because the
        // code does not tie the two together.
        WizardWindmillFloor2_Unlocked = WizardWindmillFloor2_Hours_Array[timeHour];
        if (WizardWindmillFloor2_Week_Array[dayOfTheWeek_Number] != true)
        {
            WizardWindmillFloor2_Unlocked = false;
        }

        Mansion_Unlocked = Mansion_Hours_Array[timeHour];
        if (Mansion_Week_Array[dayOfTheWeek_Number] != true)
        {
            Mansion_Unlocked = false;
        }

        // The deck is gated on its own, with no link to Mansion_Unlocked.
        MansionDeck_Unlocked = MansionDeck_Hours_Array[timeHour];
        if (MansionDeck_Week_Array[dayOfTheWeek_Number] != true)
        {
            MansionDeck_Unlocked = false;
        }

        KappaHouse_Unlocked = KappaHouse_Hours_Array[timeHour];
        if (KappaHouse_Week_Array[dayOfTheWeek_Number] != true)
        {
            KappaHouse_Unlocked = false;
        }

        GeneralStore_Unlocked = GeneralStore_Hours_Array[timeHour];
        if (GeneralStore_Week_Array[dayOfTheWeek_Number] != true)
        {
            GeneralStore_Unlocked = false;
        }

        GardeningShop_Unlocked = GardeningShop_Hours_Array[timeHour];
        if (GardeningShop_Week_Array[dayOfTheWeek_Number] != true)
        {
            GardeningShop_Unlocked = false;
        }

        // GardeningShop2 has arrays separate from GardeningShop. A difference in their schedules
        // shows up directly as different flag values for the same hour and day.
        GardeningShop2_Unlocked = GardeningShop2_Hours_Array[timeHour];
        if (GardeningShop2_Week_Array[dayOfTheWeek_Number] != true)
        {
            GardeningShop2_Unlocked = false;
        }

        GardenShopSecondFloor_Unlocked = GardenShopSecondFloor_Hours_Array[timeHour];
        if (GardenShopSecondFloor_Week_Array[dayOfTheWeek_Number] != true)
        {
            GardenShopSecondFloor_Unlocked = false;
        }

        // Independent of GardenShopSecondFloor and of both ground-floor shop flags. Each of the
        // four garden-shop flags is read only from its own pair of arrays.
        GardenShopSecondFloor2_Unlocked = GardenShopSecondFloor2_Hours_Array[timeHour];
        if (GardenShopSecondFloor2_Week_Array[dayOfTheWeek_Number] != true)
        {
            GardenShopSecondFloor2_Unlocked = false;
        }

        CarpentersShop_Unlocked = CarpentersShop_Hours_Array[timeHour];
        if (CarpentersShop_Week_Array[dayOfTheWeek_Number] != true)
        {
            CarpentersShop_Unlocked = false;
        }

        CommunityCenter_Unlocked = CommunityCenter_Hours_Array[timeHour];
        if (CommunityCenter_Week_Array[dayOfTheWeek_Number] != true)
        {
            CommunityCenter_Unlocked = false;
        }

        Clinic_Unlocked = Clinic_Hours_Array[timeHour];
        if (Clinic_Week_Array[dayOfTheWeek_Number] != true)
        {
            Clinic_Unlocked = false;
        }

        Library_Unlocked = Library_Hours_Array[timeHour];
        if (Library_Week_Array[dayOfTheWeek_Number] != true)
        {
            Library_Unlocked = false;
        }

        Bakery_Unlocked = Bakery_Hours_Array[timeHour];
        if (Bakery_Week_Array[dayOfTheWeek_Number] != true)
        {
            Bakery_Unlocked = false;
        }

        AnimalStore_Unlocked = AnimalStore_Hours_Array[timeHour];
        if (AnimalStore_Week_Array[dayOfTheWeek_Number] != true)
        {
            AnimalStore_Unlocked = false;
        }

        FishMarket_Unlocked = FishMarket_Hours_Array[timeHour];
        if (FishMarket_Week_Array[dayOfTheWeek_Number] != true)
        {
            FishMarket_Unlocked = false;
        }

        FishingStore_Unlocked = FishingStore_Hours_Array[timeHour];
        if (FishingStore_Week_Array[dayOfTheWeek_Number] != true)
        {
            FishingStore_Unlocked = false;
        }

        JapaneseRestaurant_Unlocked = JapaneseRestaurant_Hours_Array[timeHour];
        if (JapaneseRestaurant_Week_Array[dayOfTheWeek_Number] != true)
        {
            JapaneseRestaurant_Unlocked = false;
        }

        SimonsRestaurant_Unlocked = SimonsRestaurant_Hours_Array[timeHour];
        if (SimonsRestaurant_Week_Array[dayOfTheWeek_Number] != true)
        {
            SimonsRestaurant_Unlocked = false;
        }

        BarHotel_Unlocked = BarHotel_Hours_Array[timeHour];
        if (BarHotel_Week_Array[dayOfTheWeek_Number] != true)
        {
            BarHotel_Unlocked = false;
        }

        // The upper floor of the bar hotel uses only its own tables, so it can be open when
        // BarHotel_Unlocked is false, and the reverse.
        BarHotelSecondFloor_Unlocked = BarHotelSecondFloor_Hours_Array[timeHour];
        if (BarHotelSecondFloor_Week_Array[dayOfTheWeek_Number] != true)
        {
            BarHotelSecondFloor_Unlocked = false;
        }

        Arcade_Unlocked = Arcade_Hours_Array[timeHour];
        if (Arcade_Week_Array[dayOfTheWeek_Number] != true)
        {
            Arcade_Unlocked = false;
        }

        Racetrack_Unlocked = Racetrack_Hours_Array[timeHour];
        if (Racetrack_Week_Array[dayOfTheWeek_Number] != true)
        {
            Racetrack_Unlocked = false;
        }

        Church_Unlocked = Church_Hours_Array[timeHour];
        if (Church_Week_Array[dayOfTheWeek_Number] != true)
        {
            Church_Unlocked = false;
        }

        Granary_Unlocked = Granary_Hours_Array[timeHour];
        if (Granary_Week_Array[dayOfTheWeek_Number] != true)
        {
            Granary_Unlocked = false;
        }

        SkiLodge_Unlocked = SkiLodge_Hours_Array[timeHour];
        if (SkiLodge_Week_Array[dayOfTheWeek_Number] != true)
        {
            SkiLodge_Unlocked = false;
        }

        VineyardStore_Unlocked = VineyardStore_Hours_Array[timeHour];
        if (VineyardStore_Week_Array[dayOfTheWeek_Number] != true)
        {
            VineyardStore_Unlocked = false;
        }

        AuctionBuilding_Unlocked = AuctionBuilding_Hours_Array[timeHour];
        if (AuctionBuilding_Week_Array[dayOfTheWeek_Number] != true)
        {
            AuctionBuilding_Unlocked = false;
        }

        // Ship is the last building assignment. A bounds error in any earlier table means this
        // line and the others after that error never run on that call.
        Ship_Unlocked = Ship_Hours_Array[timeHour];
        if (Ship_Week_Array[dayOfTheWeek_Number] != true)
        {
            Ship_Unlocked = false;
        }
    }

    /// <summary>
    /// Decides by name alone whether an item is in the status-cure list. It returns the result of
    /// ListOfStatusEffectCuringItems.Contains on temp.itemName, so two items that share an itemName
    /// give the same answer. A null temp throws NullReferenceException when itemName is read.
    /// </summary>
    public bool ReturnTrueIfHoldingStatusItem(ItemData temp)
    {
        // Matching depends on itemName being spelled exactly as the list entry. The method does
        // not check that the item is actually in the player's inventory.
        if (ListOfStatusEffectCuringItems.Contains(temp.itemName))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Resets the highlighted crafting slot by child index, so the slot's child order is a fixed
    /// contract. Children 0, 1, 3 and 5 are Image components set to the "Transparent" sprite, and
    /// children 2, 4 and 6 are TextMeshPro texts set to empty. Child 7 carries CraftingOnHover, and
    /// its recipe and unlock state are cleared. Reordering or inserting children under
    /// HighlightedCraftingObjectRef shifts these indices, and then GetComponent returns the wrong
    /// component or none.
    /// </summary>
    public void ClearCraftingButton()
    {
        // Images are blanked with a transparent sprite from ReturnInventorySpriteForScratchCard
        // rather than being disabled, so each Image stays active while showing nothing.
        HighlightedCraftingObjectRef.transform.GetChild(0).GetComponent<Image>().sprite = ReturnInventorySpriteForScratchCard("Transparent");
        HighlightedCraftingObjectRef.transform.GetChild(1).GetComponent<Image>().sprite = ReturnInventorySpriteForScratchCard("Transparent");
        HighlightedCraftingObjectRef.transform.GetChild(2).GetComponent<TMPro.TextMeshPro>().text = "";
        HighlightedCraftingObjectRef.transform.GetChild(3).GetComponent<Image>().sprite = ReturnInventorySpriteForScratchCard("Transparent");
        HighlightedCraftingObjectRef.transform.GetChild(4).GetComponent<TMPro.TextMeshPro>().text = "";
        HighlightedCraftingObjectRef.transform.GetChild(5).GetComponent<Image>().sprite = ReturnInventorySpriteForScratchCard("Transparent");
        HighlightedCraftingObjectRef.transform.GetChild(6).GetComponent<TMPro.TextMeshPro>().text = "";
        // Clearing craftingItem to an empty string and setting unlocked to false leaves the hover
        // handler with no recipe to act on until the slot is filled again.
        HighlightedCraftingObjectRef.transform.GetChild(7).gameObject.GetComponent<CraftingOnHover>().craftingItem = "";
        HighlightedCraftingObjectRef.transform.GetChild(7).gameObject.GetComponent<CraftingOnHover>().unlocked = false;
    }

    /// <summary>
    /// Must be started with StartCoroutine; calling it directly only builds the iterator and runs
    /// nothing. WaitForSeconds uses scaled time, so with Time.timeScale at 0 the refresh never
    /// happens. With the default 0.001 s, PlayerAndNPCPosOnMap runs on a later frame, not on the
    /// frame that started the coroutine.
    /// </summary>
    public IEnumerator UpdatePlayerPositionOnMapAccordingToPosition_IEnumerator(float delayTime = 0.001f)
    {
        yield return new WaitForSeconds(delayTime);
        // Runs once per started coroutine. Starting several in quick succession refreshes the map
        // that many times.
        PlayerAndNPCPosOnMap();
    }
}
