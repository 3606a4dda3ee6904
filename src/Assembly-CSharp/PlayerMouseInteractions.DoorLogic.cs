/*
 * Handles a click on a door object by cutting the object's name down to a key and sending that key
 * through a fixed series of gates: cutscene, demo build, festival day, beta bedrooms, plain locked
 * doors and the racing quest. After the gates, a long if/else chain either starts
 * inv.SetActiveZoneDelay as a coroutine to move the player into another zone, or plays a locked
 * sound and queues a popup explaining why the door won't open. All state it reads and writes lives
 * on the inv object: build flags, calendar fields, per-building *_Unlocked flags, weekly open-day
 * arrays, opening and closing hours, and clickDelayCounter. Order matters throughout, because
 * earlier gates return before later, more specific branches are reached. Several tests use
 * Contains, so one key can satisfy more than one test. Opening an NPC bedroom also queues a
 * delayed "Entered" popup next to the zone change.
 */
using UnityEngine;

public partial class PlayerMouseInteractions : MonoBehaviour
{

    /// <summary>
    /// Takes the clicked door's GameObject and reads only its transform name, so the scene naming
    /// '&lt;key&gt; - Door' is the contract between level objects and this method. Nothing is
    /// returned; every outcome is a side effect on inv or a coroutine started on this
    /// MonoBehaviour. Because those coroutines belong to this component, Unity stops them if this
    /// GameObject is deactivated before they finish. A null doorRef throws a NullReferenceException
    /// at the transform access once the cutscene check has passed.
    /// </summary>
    public void DoorLogic(GameObject doorRef)
    {
        // A cutscene blocks door handling completely. The return comes before the click-delay
        // write and the held-button reset, so a click during a cutscene leaves clickDelayCounter
        // and the input controller untouched.
        if (inv.InACutscene)
        {
            return;
        }
        // Written on every click that gets past the cutscene check, whether the door then opens or
        // refuses. Many refusal paths later overwrite it with -25, and the mansion and treehouse
        // transitions do so even after starting the move. The value left at return therefore
        // depends on which branch ran, and paths that write nothing further keep -120.
        inv.clickDelayCounter = -120;
        // Clears held input before any branch can start a zone change or show a popup, so a button
        // still down during the click does not carry into the next scene or dialogue. It runs even
        // when the door turns out to be locked, so a refused click also releases held buttons.
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        // Runs before any *_Unlocked flag, week array or opening hour below is read, so whatever
        // it refreshes is current for this click rather than left over from an earlier state.
        inv.UpdateBuildingLockedDoors();
        // Door objects are named '<key> - Door', and removing that suffix gives the key that every
        // later test compares against. For example, 'Barn - Door' becomes 'Barn'. A name without
        // the suffix passes through unchanged. Replace removes every occurrence, not only a
        // trailing one.
        string doorName = doorRef.transform.name.Replace(" - Door", "");
        // Set when the key contains any entry from inv's NPC-name list. Such doors skip the demo
        // whitelist below, although later gates can still refuse them.
        bool isNpcDoor = false;
        // A substring test, so any list entry that appears inside a longer key counts. For
        // example, a '<name> Bedroom' key matches its bare name, and a possessive building key can
        // match a name it starts with. The getter is called on every loop test and twice more per
        // iteration, so the loop relies on it returning the same list each time.
        for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
        {
            // Contains is case-sensitive and ordinal by default for strings in .NET, so a list
            // entry must match the key's exact capitalisation to mark the door as an NPC door.
            if (doorName.Contains(inv.ReturnList_ListOf_NPCNames()[i]))
            {
                isNpcDoor = true;
                // The flag is only ever set to true, so the first match settles it and the rest of
                // the list need not be scanned.
                break;
            }
        }
        // Demo whitelist: in a demo build, any non-NPC door whose key is not listed here is
        // refused with a knock and a popup, and clickDelayCounter keeps -120. Equals and Contains
        // are mixed, so 'Gardening Shop 2' and 'Garden Shop Second Floor' pass through Contains
        // while 'Barn' must match exactly. Worked case: demo build, key 'Bakery', no NPC name
        // inside it, so the knock plays, the 'This isn't available in the Demo...' popup is
        // queued, and the method returns. 'Locked' passes here through Contains and is caught by
        // the exact check further down.
        if (!isNpcDoor && inv.isDemo && !doorName.Equals("Waterwheel Cottage") && !doorName.Equals("Home") && !doorName.Equals("Chicken Coop") && !doorName.Equals("Barn") && !doorName.Equals("General Store") && !doorName.Contains("Gardening Shop") && !doorName.Contains("Garden Shop") && !doorName.Contains("Locked") && !doorName.Equals("Arcade") && !doorName.Equals("Library") && !doorName.Equals("Arcade Room 3"))
        {
            // The knock sound is used by the demo and festival refusals. The per-door refusals
            // further down use 'Locked Door' instead, so the sound tells which gate refused the
            // door.
            inv.referenceAudioScript.PlaySFX("KnockingOnLockedDoor");
            // This popup passes its text straight to addPopUpToList. The opening-hours messages
            // further down send their fragments through inv.TRRef.TRCS before joining them.
            inv.addPopUpToList("Player Face", 1, true, "This isn't available in the Demo...", true, 215);
            return;
        }
        // The festival lockout applies only in non-demo builds, on a festival day, and only when
        // the click happens outdoors; clicks made indoors skip this whole block. The three nested
        // ifs each carve out an exception, and only a door that fails all three is refused.
        if (!inv.isDemo && inv.ReturnTrueIf_FestivalToday() && !inv.ReturnTrueIfIndoors())
        {
            // First exception: the 'Animal Store' door stays usable when currentSeason is 1 and
            // timeDay equals the beach-dance day. The test is written as "not all three hold", so
            // entering the next if means at least one of those conditions is false.
            if (inv.currentSeason != 1 || !doorName.Equals("Animal Store") || inv.ReturnBeachDance_Day() != inv.timeDay)
            {
                // Second exception, same shape: 'Simons Restaurant' on the cooking-festival day in
                // season 0. The restaurant branch near the end of the chain repeats this test, so
                // that door also opens on that day when its normal unlock flag is false.
                if (inv.currentSeason != 0 || !doorName.Equals("Simons Restaurant") || inv.Return_CookingFestival_Day() != inv.timeDay)
                {
                    // Third exception: player-owned spaces. 'Home', 'Chicken Coop' and 'Barn' need
                    // exact keys, while Greenhouse and the three houses use Contains, so keys such
                    // as 'Mountain House Floor 2', 'Forest House Building 3' or 'Player Mountain
                    // House' are also exempt. Worked case: festival day, outdoors, key 'Bakery'.
                    // It is not the Animal Store, not the restaurant and not an owned space, so
                    // the knock plays and the 'Locked during Festival.' popup is queued.
                    if (!doorName.Equals("Home") && !doorName.Equals("Chicken Coop") && !doorName.Equals("Barn") && !doorName.Contains("Greenhouse") && !doorName.Contains("Beach House") && !doorName.Contains("Mountain House") && !doorName.Contains("Forest House"))
                    {
                        inv.referenceAudioScript.PlaySFX("KnockingOnLockedDoor");
                        // This refusal leaves clickDelayCounter at the -120 written at the top.
                        // Only the per-door refusals further down lower it to -25.
                        inv.addPopUpToList("Player Face", 1, true, "Locked during Festival.", true, 215);
                        return;
                    }
                }
            }
        }
        // Beta bedroom gate: when the build-type getter returns 1 (the branch whose popup names
        // the Beta build), any key containing 'Bedroom' is refused unless it also contains one of
        // four names. It runs before the per-bedroom branches, so their unlock flags are never
        // consulted for rooms it blocks. Fixed keys such as 'Hotel 1 Bedroom' also contain
        // 'Bedroom', so this gate stops them in that build as well.
        if (inv.Return_buildType_Full_Beta_Demo() == 1 && !doorName.Contains("Simon") && !doorName.Contains("Camellia") && !doorName.Contains("Penelope") && !doorName.Contains("Stanley") && doorName.Contains("Bedroom"))
        {
            inv.referenceAudioScript.PlaySFX("Locked Door");
            // The speaker argument here is 'Unknown NPC' rather than the room owner, because one
            // message covers every blocked bedroom.
            inv.addPopUpToList("Unknown NPC", 1, true, "Bedroom is Locked for Beta.", true, 215);
            inv.clickDelayCounter = -25;
            return;
        }
        // The exact key 'Locked' marks a door that never opens. Keys that merely contain 'Locked'
        // do not match here and continue down the chain.
        if (doorName.Equals("Locked"))
        {
            inv.referenceAudioScript.PlaySFX("Locked Door");
            inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215);
            inv.clickDelayCounter = -25;
            return;
        }
        // NPC doors skip the demo whitelist at the top, so in demo builds this check refuses any
        // key containing this name even though the key got past the first gate.
        if (doorName.Contains("Stanley") && inv.isDemo)
        {
            inv.referenceAudioScript.PlaySFX("Locked Door");
            inv.addPopUpToList("Player Face", 1, true, "Not available in the demo.", true, 215);
            inv.clickDelayCounter = -25;
            return;
        }
        // The 'Racing' door requires the first pineapple-quest cutscene flag. Without it the click
        // is refused with a key-item message. Because this branch returns, the next block runs
        // only when that flag is already true.
        if (doorName.Equals("Racing") && !inv.completed_Cutscene_PineappleGemstoneFruitQuest1)
        {
            inv.referenceAudioScript.PlaySFX("Locked Door");
            inv.addPopUpToList("Player Face", 1, true, "Requires Key Item to Access.", true, 215);
            inv.clickDelayCounter = -25;
            return;
        }
        // By this point quest 1 is complete for a 'Racing' key, so the OR below is true and the
        // zone change always starts.
        if (doorName.Equals("Racing"))
        {
            if (inv.completed_Cutscene_PineappleGemstoneFruitQuest1 || inv.completed_Cutscene_PineappleGemstoneFruitQuest2)
            {
                // Starts the move as a coroutine on this component and returns at once; the move
                // itself runs over later frames inside inv.SetActiveZoneDelay. Every zone change
                // in this method passes the same trailing arguments and varies only the first two
                // numbers, so a new door needs only that pair chosen.
                base.StartCoroutine(inv.SetActiveZoneDelay(350, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
                return;
            }
        }
        // The following exact-match keys are unconditional: each starts its zone change and
        // returns, with no unlock flag, schedule or popup. They are tested before the owned-house
        // and bedroom chains, so adding a key here takes priority over anything below that would
        // also match it.
        if (doorName.Equals("Wizard Home From Basement"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(230, 2016, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        if (doorName.Equals("Japanese Restaurant Kitchen"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 192, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        if (doorName.Equals("From Training"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 223, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        if (doorName.Equals("Simon's Restaurant Kitchen"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 199, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        if (doorName.Equals("Bakery Kitchen"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 152, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        if (doorName.Equals("Bar"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 219, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        // The three hotel bedroom keys use first argument 210 rather than 231, which the NPC
        // bedroom branches further down all use. Their keys also contain 'Bedroom', so the beta
        // gate above refuses them in that build.
        if (doorName.Equals("Hotel 1 Bedroom"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 201, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        if (doorName.Equals("Hotel 2 Bedroom"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 202, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        if (doorName.Equals("Hotel 3 Bedroom"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 203, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        // 'Arcade Room 3' is on the demo whitelist and handled here, before the main 'Arcade'
        // branch, which has a different exact key and its own unlock check.
        if (doorName.Equals("Arcade Room 3"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(210, 225, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        // 'Home' needs no unlock, and the festival gate exempts it. It opens on any day unless the
        // cutscene check returned earlier; the demo whitelist also lists it.
        if (doorName.Equals("Home"))
        {
            base.StartCoroutine(inv.SetActiveZoneDelay(200, 0, 0.01f, false, "", true, true, false, 0, false, true, false));
            return;
        }
        // Contains sends every key with 'Mountain House' in it here, including the 'Player
        // Mountain House' variants. Ownership is checked before a floor is picked, so an unowned
        // house refuses every floor alike.
        if (doorName.Contains("Mountain House"))
        {
            // With ownership, exactly one of the three exact keys starts a zone change. The first
            // two have no return, but the remaining ifs fail for them and the outer else is
            // skipped, so the method still ends right after. An owned key that matches none of the
            // three ends the call with no move and no popup.
            if (inv.HouseForSale1_Owned)
            {
                if (doorName.Equals("Mountain House"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 50, 0.01f, false, "", true, true, false, 0, false, true, false));
                }
                if (doorName.Equals("Mountain House Floor 2"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 51, 0.01f, false, "", true, true, false, 0, false, true, false));
                }
                if (doorName.Equals("Mountain House Floor 3"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 52, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
            }
            else
            {
                // Not owned: every key in this family gets the same 'It's Locked.' popup and -25
                // delay, whatever floor it names.
                inv.referenceAudioScript.PlaySFX("Locked Door");
                inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215);
                inv.clickDelayCounter = -25;
                return;
            }
        }
        else
        {
            // Unlike the festival exemption, which uses Contains, this branch needs the exact key
            // 'Beach House'. Ownership of the second house-for-sale flag decides between entering
            // and the locked popup. A longer key containing 'Beach House' falls through to the
            // chain below.
            if (doorName.Equals("Beach House"))
            {
                if (inv.HouseForSale2_Owned)
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 100, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                inv.referenceAudioScript.PlaySFX("Locked Door");
                inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215);
                inv.clickDelayCounter = -25;
                return;
            }
            else if (doorName.Contains("Forest House"))
            {
                if (inv.HouseForSale3_Owned)
                {
                    // Only the last of the five targets returns. The others fall through the
                    // remaining failing ifs to the end of the method. An owned key from this
                    // family that matches none of the five produces nothing.
                    if (doorName.Equals("Forest House"))
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(200, 150, 0.01f, false, "", true, true, false, 0, false, true, false));
                    }
                    if (doorName.Equals("Forest House Building 2"))
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(200, 152, 0.01f, false, "", true, true, false, 0, false, true, false));
                    }
                    if (doorName.Equals("Forest House Building 2 Side"))
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(200, 155, 0.01f, false, "", true, true, false, 0, false, true, false));
                    }
                    if (doorName.Equals("Forest House Building 3"))
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(200, 153, 0.01f, false, "", true, true, false, 0, false, true, false));
                    }
                    if (doorName.Equals("Forest House Second Floor"))
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(200, 154, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                }
                else
                {
                    // An unowned forest house refuses every building and floor in the family with
                    // one shared message.
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Player Face", 1, true, "It's Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
            }
            else
            {
                // The remaining player-owned buildings have fixed targets and no unlock flag.
                // 'Greenhouse' is exact here, even though the festival exemption accepted any key
                // containing it.
                if (doorName.Equals("Barn"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 2, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                if (doorName.Equals("Chicken Coop"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 3, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                if (doorName.Equals("Greenhouse"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 4, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                // The bedroom branches share one pattern. An unlock flag on inv decides. When the
                // flag is set, a popup naming the room is queued and the zone change starts in the
                // same frame, both as coroutines on this component. When it is clear, the locked
                // sound plays, an immediate popup spoken by that NPC appears, and
                // clickDelayCounter drops to -25. Every branch in this bedroom run uses 231 as the
                // first zone argument, and no two share a second number.
                if (doorName.Equals("Kyoko Bedroom"))
                {
                    if (inv.Kyoko_Bedroom_Unlocked)
                    {
                        // Removing ' Bedroom' turns the key into the bare name, so '<name>
                        // Bedroom' becomes '<name>'. That name is both the popup's speaker
                        // argument and part of its text, which is built as TRCS("Entered") + " " +
                        // name + TRCS("'s Bedroom.").
                        string bedroomRoomFromString = doorName.Replace(" Bedroom", "");
                        // Both coroutines start in this frame and run independently; neither waits
                        // for the other. The popup's 0.5 argument is therefore counted from the
                        // click, not from arrival in the room.
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        // Starting the zone change after the popup coroutine does not delay it:
                        // StartCoroutine runs each coroutine up to its first yield straight away.
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 430, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    // The locked popup passes its whole text as one literal, while the entry popup
                    // above joins TRCS fragments with the name.
                    inv.addPopUpToList("Kyoko", 1, true, "Kyoko's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Brianna Bedroom"))
                {
                    // The unlock flag is read at click time only. Setting it later has no effect
                    // until the player clicks the door again.
                    if (inv.Brianna_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString2 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString2, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString2 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        // The second number after 231 is what tells the bedroom targets apart. A
                        // new bedroom branch needs a pair not already used in this run.
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 240, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Brianna", 1, true, "Brianna's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Rees Bedroom"))
                {
                    if (inv.Rees_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString3 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString3, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString3 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 260, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Rees", 1, true, "Rees's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Penelope Bedroom"))
                {
                    // This name is one of the four the beta gate lets through, so in that build
                    // this branch is still reached and its flag decides.
                    if (inv.Penelope_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString4 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString4, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString4 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 290, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Penelope", 1, true, "Penelope's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Versailles Bedroom"))
                {
                    // The failing path plays only 'Locked Door' with no knock, matching the other
                    // per-room refusals rather than the demo and festival gates.
                    if (inv.Versailles_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString5 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString5, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString5 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 320, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Versailles", 1, true, "Versailles's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Sierra Bedroom"))
                {
                    // This key also matches the shop-hours branches only if it were named the
                    // same; since every test is exact here, the bakery door and this bedroom door
                    // never collide.
                    if (inv.Sierra_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString6 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString6, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString6 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 220, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Sierra", 1, true, "Sierra's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Naomi Bedroom"))
                {
                    // An unset flag refuses the door but does not return to any earlier gate, so a
                    // locked bedroom never falls through to the shop and house branches below.
                    if (inv.Naomi_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString7 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString7, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString7 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 100, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Naomi", 1, true, "Naomi's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Kerrin Bedroom"))
                {
                    if (inv.Kerrin_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString8 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString8, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString8 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 470, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Kerrin", 1, true, "Kerrin's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Andre Bedroom"))
                {
                    // This bedroom key and the clinic door are separate exact keys, so the
                    // clinic's schedule has no bearing on whether this room opens.
                    if (inv.Andre_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString9 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString9, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString9 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 210, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Andre", 1, true, "Andre's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Phillip Bedroom"))
                {
                    // Each bedroom reads only its own *_Bedroom_Unlocked field; no branch here
                    // consults any other bedroom's flag.
                    if (inv.Phillip_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString10 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString10, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString10 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 330, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Phillip", 1, true, "Phillip's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Thomas Bedroom"))
                {
                    // This follows the same pattern as the branches above: the flag gates entry
                    // and the stripped name supplies both the speaker and the "Entered" text.
                    if (inv.Thomas_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString11 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString11, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString11 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 110, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Thomas", 1, true, "Thomas's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Byron Bedroom"))
                {
                    // The popup's trailing 300 differs from the 215 used by the locked popups;
                    // every entry popup in this run passes 300.
                    if (inv.Byron_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString12 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString12, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString12 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 190, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Byron", 1, true, "Byron's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Eugene Bedroom"))
                {
                    if (inv.Eugene_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString13 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString13, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString13 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 160, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Eugene", 1, true, "Eugene's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Magnus Bedroom"))
                {
                    if (inv.Magnus_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString14 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString14, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString14 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 270, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Magnus", 1, true, "Magnus's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Taru Bedroom"))
                {
                    if (inv.Taru_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString15 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString15, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString15 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 170, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Taru", 1, true, "Taru's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Vincent Bedroom"))
                {
                    // This follows the same pattern as the branches above; only the flag, the
                    // target pair and the speaker change.
                    if (inv.Vincent_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString16 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString16, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString16 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 130, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Vincent", 1, true, "Vincent's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Richard Bedroom"))
                {
                    if (inv.Richard_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString17 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString17, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString17 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 300, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Richard", 1, true, "Richard's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Tsuyoshi Bedroom"))
                {
                    if (inv.Tsuyoshi_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString18 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString18, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString18 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 420, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Tsuyoshi", 1, true, "Tsuyoshi's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Simon Bedroom"))
                {
                    if (inv.Simon_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString19 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString19, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString19 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 360, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Simon", 1, true, "Simon's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Roger Bedroom"))
                {
                    if (inv.Roger_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString20 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString20, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString20 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 230, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Roger", 1, true, "Roger's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Aderly Bedroom"))
                {
                    string bedroomRoomFromString21 = doorName.Replace(" Bedroom", "");
                    base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString21, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString21 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                    base.StartCoroutine(inv.SetActiveZoneDelay(231, 701, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Rufus Bedroom"))
                {
                    if (inv.Rufus_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString22 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString22, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString22 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 450, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Rufus", 1, true, "Rufus's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Stanley Bedroom"))
                {
                    if (inv.Stanley_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString23 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString23, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString23 + inv.TRRef.TRCS("'s Private Den.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 510, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Stanley", 1, true, "Stanley's Private Den is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Wyatt Bedroom"))
                {
                    if (inv.Wyatt_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString24 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString24, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString24 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 120, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Wyatt", 1, true, "Wyatt's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Mr. Fuji Bedroom"))
                {
                    if (inv.MrFuji_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString25 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString25, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString25 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 540, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Mr. Fuji", 1, true, "Mr. Fuji's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Argus Bedroom"))
                {
                    if (inv.Argus_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString26 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString26, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString26 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 250, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Argus", 1, true, "Argus's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Harold Bedroom"))
                {
                    if (inv.Harold_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString27 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString27, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString27 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 200, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Harold", 1, true, "Harold's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Finn Bedroom"))
                {
                    if (inv.Finn_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString28 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString28, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString28 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 520, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Finn", 1, true, "Finn's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Camellia Bedroom"))
                {
                    if (inv.Camellia_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString29 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString29, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString29 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 280, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Camellia", 1, true, "Camellia's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Daphne Bedroom"))
                {
                    if (inv.Daphne_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString30 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString30, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString30 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 310, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Daphne", 1, true, "Daphne's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Noela Bedroom"))
                {
                    if (inv.Noela_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString31 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString31, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString31 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 150, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Noela", 1, true, "Noela's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Gertrude Bedroom"))
                {
                    if (inv.Gertrude_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString32 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString32, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString32 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 140, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Gertrude", 1, true, "Gertrude's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Anastasia Bedroom"))
                {
                    if (inv.Anastasia_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString33 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString33, 1, true, "Entered the Master Bedroom.", true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 500, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Anastasia", 1, true, "Master Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Sakura Bedroom"))
                {
                    if (inv.Sakura_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString34 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString34, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString34 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 410, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Sakura", 1, true, "Sakura's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Kaho Bedroom"))
                {
                    if (inv.Kaho_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString35 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString35, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString35 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 440, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Kaho", 1, true, "Kaho's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Lindsay Bedroom"))
                {
                    if (inv.Lindsay_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString36 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString36, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString36 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 350, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Lindsay", 1, true, "Lindsay's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Rose Bedroom"))
                {
                    if (inv.Rose_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString37 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString37, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString37 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 460, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Rose", 1, true, "Rose's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Kyuri Bedroom"))
                {
                    if (inv.Kyuri_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString38 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString38, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString38 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 550, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Kyuri", 1, true, "Kyuri's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Guma Bedroom"))
                {
                    if (inv.Guma_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString39 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString39, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString39 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 580, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Guma", 1, true, "Guma's Shipping Bin Home is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Winter Bedroom"))
                {
                    if (inv.Winter_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString40 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString40, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString40 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 340, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Winter", 1, true, "Winter's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Quinn Bedroom"))
                {
                    if (inv.Quinn_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString41 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString41, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString41 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 560, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Quinn", 1, true, "Quinn's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Charlotte Bedroom"))
                {
                    if (inv.Charlotte_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString42 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString42, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString42 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 480, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Charlotte", 1, true, "Charlotte's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Nancy Bedroom"))
                {
                    if (inv.Nancy_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString43 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString43, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString43 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 400, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Nancy", 1, true, "Nancy's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Munger Bedroom"))
                {
                    if (inv.Munger_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString44 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString44, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString44 + inv.TRRef.TRCS("'s Doghouse.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 590, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Munger", 1, true, "Munger's Doghouse is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Mia Bedroom"))
                {
                    if (inv.Mia_Bedroom_Unlocked || inv.completed_DefeatedLavaCrabBoss)
                    {
                        string bedroomRoomFromString45 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString45, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString45 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 180, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Unknown NPC", 1, true, "Myterious Latch Door is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Bradley Bedroom"))
                {
                    if (inv.Bradley_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString46 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString46, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString46 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 370, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Bradley", 1, true, "Bradley's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Boo Bedroom"))
                {
                    if (inv.Boo_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString47 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString47, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString47 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 570, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Boo", 1, true, "Boo's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Sayaka Bedroom"))
                {
                    if (inv.completed_DefeatedSlimeBoss)
                    {
                        string bedroomRoomFromString48 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString48, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString48 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 620, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    if (inv.completed_DefeatedSlimeBoss)
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        inv.addPopUpToList("Sayaka", 1, true, "Mysterious Room is Locked.", true, 215);
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        inv.addPopUpToList("Unknown NPC", 1, true, "Mysterious Room is Locked.", true, 215);
                    }
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Pickle Bedroom"))
                {
                    if (inv.Pickle_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString49 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString49, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString49 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 610, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Pickle", 1, true, "Pickle's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Mr. Mochi Bedroom"))
                {
                    if (inv.MrMochi_Bedroom_Unlocked)
                    {
                        string bedroomRoomFromString50 = doorName.Replace(" Bedroom", "");
                        base.StartCoroutine(inv.AddPopupToListAfterDelay(0.5f, bedroomRoomFromString50, 1, true, inv.TRRef.TRCS("Entered", true) + " " + bedroomRoomFromString50 + inv.TRRef.TRCS("'s Bedroom.", true), true, 300));
                        base.StartCoroutine(inv.SetActiveZoneDelay(231, 630, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.addPopUpToList("Mr. Mochi", 1, true, "Mr. Mochi's Bedroom is Locked.", true, 215);
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Player Mountain House"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 50, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Player Mountain House Floor 2"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 51, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Player Mountain House Floor 3"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(200, 52, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Waterwheel Cottage"))
                {
                    // This is the pattern for visitable buildings: the *_Unlocked flag alone
                    // decides entry. When it is false, the popup explains why, using the
                    // building's week array indexed by dayOfTheWeek_Number. False means the
                    // building is closed on that weekday; true means the day is fine, so the hours
                    // are shown instead. dayOfTheWeek_Number must be a valid index into every such
                    // array, or the lookup throws IndexOutOfRangeException.
                    if (inv.WaterwheelCottage_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(230, 300, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.WaterwheelCottage_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            // The day name comes from dayOfTheWeek_Full with a separate "'s."
                            // fragment appended, so the sentence reads '... on <day>'s.'.
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            // Hours print as the opening time plus 'am' and the closing time minus
                            // 12 plus 'pm', so closing is expected as a 24-hour value. Worked
                            // case: OpeningTime 9 and ClosingTime 17 give 'They allow visitors
                            // between 9am, to 5pm.'.
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.WaterwheelCottage_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.WaterwheelCottage_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        // Both popup choices share this -25 and the locked sound played before the
                        // week check, so only the text differs between a closed day and closed
                        // hours.
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Waterwheel Cottage Room 1"))
                {
                    // Each cottage room has its own flag, week array and hours, so the rooms can
                    // be open on different days from the cottage itself.
                    if (inv.WaterwheelCottageRoom1_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(230, 301, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.WaterwheelCottageRoom1_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.WaterwheelCottageRoom1_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.WaterwheelCottageRoom1_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Waterwheel Cottage Room 2"))
                {
                    if (inv.WaterwheelCottageRoom2_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(230, 302, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.WaterwheelCottageRoom2_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.WaterwheelCottageRoom2_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.WaterwheelCottageRoom2_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Mansion To Roof"))
                {
                    // The mansion and treehouse transitions set -25 after starting the move, so
                    // their successful clicks leave -25 rather than the -120 kept by most other
                    // entries.
                    base.StartCoroutine(inv.SetActiveZoneDelay(25, 151, 0.01f, false, "", true, true, false, 0, false, true, false));
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Mansion From Roof"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(230, 631, 0.01f, false, "", true, true, false, 0, false, true, false));
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Mansion Lounge"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(230, 650, 0.01f, false, "", true, true, false, 0, false, true, false));
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Mansion Dining Room"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(230, 655, 0.01f, false, "", true, true, false, 0, false, true, false));
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("From Treehouse Lv2 to Forest"))
                {
                    // This key does not contain 'Forest House', so it is handled here rather than
                    // in the forest house family above, and it needs no ownership.
                    base.StartCoroutine(inv.SetActiveZoneDelay(33, 53, 0.01f, false, "", true, true, false, 0, false, true, false));
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Japanese House"))
                {
                    if (inv.JapaneseHouse_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(230, 1000, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.JapaneseHouse_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.JapaneseHouse_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.JapaneseHouse_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Lodge"))
                {
                    // 'Lodge' is a separate exact key from 'Ski Lodge' below, with no unlock check
                    // of its own.
                    base.StartCoroutine(inv.SetActiveZoneDelay(210, 655, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Sunflower House"))
                {
                    if (inv.SunflowerHouse_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(230, 400, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.SunflowerHouse_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.SunflowerHouse_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.SunflowerHouse_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Wizard Windmill"))
                {
                    // Both windmill floors are unconditional, with no schedule or flag.
                    base.StartCoroutine(inv.SetActiveZoneDelay(230, 500, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Wizard Windmill Floor 2"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(230, 501, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Mansion"))
                {
                    // The mansion's front door is gated by schedule, while its deck, lounge,
                    // dining room and roof doors above and below move the player without any
                    // check.
                    if (inv.Mansion_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(230, 600, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Mansion_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.Mansion_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.Mansion_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Mansion Deck"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(230, 630, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Kappa House"))
                {
                    // For the Kappa House, the unlock flag only permits interaction; in full
                    // builds, what happens next depends on quest progress and inventory rather
                    // than a plain entry.
                    if (inv.KappaHouse_Unlocked)
                    {
                        if (!inv.isDemo)
                        {
                            // Once the second pear-quest cutscene is complete, the door behaves
                            // like a normal entry, and no cucumber is asked for or consumed.
                            if (inv.completed_Cutscene_PearGemstoneFruitQuest2)
                            {
                                base.StartCoroutine(inv.SetActiveZoneDelay(230, 550, 0.01f, false, "", true, true, false, 0, false, true, false));
                                return;
                            }
                            // The cucumber checks run in this order, so a player holding a large
                            // one gives the large one even if smaller ones are also carried.
                            // tierOfCucumberGiven is set before the cutscene starts and the item
                            // is consumed afterwards using the same name string. The tiers follow
                            // the code: large 2, plain 1, small 0.
                            if (inv.CheckIfItemInInventory("Large Cucumber"))
                            {
                                if (!inv.completed_Cutscene_PearGemstoneFruitQuest2)
                                {
                                    inv.tierOfCucumberGiven = 2;
                                    inv.StartCutscene_PearGemstoneFruitQuest2();
                                    inv.ConsumeItemInInventory_Contains("Large Cucumber");
                                    return;
                                }
                            }
                            else if (inv.CheckIfItemInInventory("Small Cucumber"))
                            {
                                if (!inv.completed_Cutscene_PearGemstoneFruitQuest2)
                                {
                                    inv.tierOfCucumberGiven = 0;
                                    inv.StartCutscene_PearGemstoneFruitQuest2();
                                    inv.ConsumeItemInInventory_Contains("Small Cucumber");
                                    return;
                                }
                            }
                            else if (inv.CheckIfItemInInventory("Cucumber"))
                            {
                                if (!inv.completed_Cutscene_PearGemstoneFruitQuest2)
                                {
                                    inv.tierOfCucumberGiven = 1;
                                    inv.StartCutscene_PearGemstoneFruitQuest2();
                                    inv.ConsumeItemInInventory_Contains("Cucumber");
                                    return;
                                }
                            }
                            else if (inv.completed_Cutscene_BananasGemstoneFruitQuest3 && inv.completed_Cutscene_AppleGemstoneFruitQuest1 && inv.completed_Cutscene_OrangeGemstoneFruitQuest1)
                            {
                                inv.StartCutscene_PearGemstoneFruitQuest1();
                                return;
                            }
                        }
                        else
                        {
                            // The demo path knocks and returns without a popup. Since 'Kappa
                            // House' is not on the demo whitelist, it is reached in demo builds
                            // only through the NPC-name match.
                            inv.referenceAudioScript.PlaySFX("KnockingOnLockedDoor");
                            return;
                        }
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.KappaHouse_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.KappaHouse_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.KappaHouse_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("General Store"))
                {
                    // This shop follows the visitable-building pattern with its own wording in
                    // each message. The key is on the demo whitelist, so this runs in demo builds
                    // too.
                    if (inv.GeneralStore_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 104, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.GeneralStore_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Harold's Store is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Harold's Store opens at", true) + " " + inv.GeneralStore_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.GeneralStore_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Bath House"))
                {
                    // The bath house has no flag or schedule, and it uses first argument 232,
                    // which the community center entry below also uses.
                    base.StartCoroutine(inv.SetActiveZoneDelay(232, 500, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Gardening Shop"))
                {
                    // Being indoors also opens this door, so a click from inside the shop works
                    // outside its hours or when its flag is false.
                    if (inv.GardeningShop_Unlocked || inv.ReturnTrueIfIndoors())
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 102, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.GardeningShop_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sprouts & Sprigs is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sprouts & Sprigs opens at", true) + " " + inv.GardeningShop_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.GardeningShop_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Gardening Shop 2"))
                {
                    // This key is decided by the player's height instead of a flag: y at or above
                    // 3.25, or being indoors, lets the player through. Worked case: outdoors at y
                    // 3.3 the move starts; outdoors at y 3.0 only the locked sound plays, with no
                    // popup, and the delay drops to -25.
                    if (inv.playerReference.transform.position.y >= 3.25f || inv.ReturnTrueIfIndoors())
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 113, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    inv.referenceAudioScript.PlaySFX("Locked Door");
                    inv.clickDelayCounter = -25;
                    return;
                }
                else if (doorName.Equals("Garden Shop Second Floor"))
                {
                    // Same indoor override as the ground-floor door, with separate flag, week
                    // array and hours fields for the second floor.
                    if (inv.GardenShopSecondFloor_Unlocked || inv.ReturnTrueIfIndoors())
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 111, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.GardenShopSecondFloor_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sprouts & Sprigs is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sprouts & Sprigs opens at", true) + " " + inv.GardenShopSecondFloor_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.GardenShopSecondFloor_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Garden Shop Second Floor 2"))
                {
                    if (inv.GardenShopSecondFloor2_Unlocked || inv.ReturnTrueIfIndoors())
                    {
                        // This is the only shop door here whose zone call uses first argument 5;
                        // the check around it mirrors the other second-floor door.
                        base.StartCoroutine(inv.SetActiveZoneDelay(5, 103, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.GardenShopSecondFloor2_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sprouts & Sprigs is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sprouts & Sprigs opens at", true) + " " + inv.GardenShopSecondFloor2_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.GardenShopSecondFloor2_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Carpenters Shop"))
                {
                    if (inv.CarpentersShop_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 120, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.CarpentersShop_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            // The closed-day message is one fixed literal that does not insert
                            // dayOfTheWeek_Full, unlike the other shops.
                            inv.addPopUpToList("Player Face", 1, true, "Roger's Carpentry is closed on Weekends.", true, 215);
                        }
                        else if (inv.CarpentersShop_OpeningTime >= 12)
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Roger's Carpentry opens at", true) + " " + inv.CarpentersShop_OpeningTime.ToString() + inv.TRRef.TRCS("pm, and closes at", true) + " " + (inv.CarpentersShop_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Roger's Carpentry opens at", true) + " " + inv.CarpentersShop_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.CarpentersShop_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Community Center"))
                {
                    // Community center entry uses first argument 232, shared with the bath house,
                    // and the generic visitors wording rather than a shop name.
                    if (inv.CommunityCenter_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(232, 100, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.CommunityCenter_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.CommunityCenter_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.CommunityCenter_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Clinic"))
                {
                    if (inv.Clinic_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 130, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Clinic_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Andre's Clinic is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Andre's Clinic opens at", true) + " " + inv.Clinic_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.Clinic_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Library"))
                {
                    // Writes 'Library' to the Unity console on every click of this door, whether
                    // it opens or not.
                    Debug.Log("Library");
                    if (inv.Library_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 140, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Library_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Library is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Library opens at", true) + " " + inv.Library_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.Library_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Bakery"))
                {
                    if (inv.Bakery_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 150, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Bakery_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sierra's Bakery is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sierra's Bakery opens at", true) + " " + inv.Bakery_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.Bakery_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Animal Store"))
                {
                    // The festival exemption at the top lets this door through on the beach-dance
                    // day, but entry here still needs AnimalStore_Unlocked. Unlike the restaurant,
                    // there is no special-day override.
                    if (inv.AnimalStore_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 160, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.AnimalStore_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Veggie Barn is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Veggie Barn opens at", true) + " " + inv.AnimalStore_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.AnimalStore_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Fish Market"))
                {
                    if (inv.FishMarket_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 170, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.FishMarket_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Kyoko's Fish Market is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Kyoko's Fish Market opens at", true) + " " + inv.FishMarket_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.FishMarket_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Fishing Store"))
                {
                    if (inv.FishingStore_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 180, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.FishingStore_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Fuji's Seaside Supplies is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Fuji's Seaside Supplies opens at", true) + " " + inv.FishingStore_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.FishingStore_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Japanese Restaurant"))
                {
                    if (inv.JapaneseRestaurant_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 190, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.JapaneseRestaurant_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sakura's Izakaya is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Sakura's Izakaya opens at", true) + " " + inv.JapaneseRestaurant_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.JapaneseRestaurant_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Simons Restaurant"))
                {
                    // In demo builds this door only plays the locked sound, with no popup and no
                    // -25. The demo whitelist already refuses the key, so this path is reached in
                    // demo builds only through the NPC-name match.
                    if (inv.isDemo)
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        return;
                    }
                    else if (inv.currentSeason == 0 && inv.Return_CookingFestival_Day() == inv.timeDay)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 200, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else if (inv.SimonsRestaurant_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 200, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.SimonsRestaurant_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Simon's Saveur is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Simon's Saveur opens at", true) + " " + inv.SimonsRestaurant_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.SimonsRestaurant_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Bar Hotel"))
                {
                    if (inv.BarHotel_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 210, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.BarHotel_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else if (inv.BarHotel_OpeningTime >= 12)
                        {
                            if (inv.BarHotel_ClosingTime <= 6)
                            {
                                inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotel_OpeningTime.ToString() + inv.TRRef.TRCS("pm, and closes at", true) + " " + inv.BarHotel_ClosingTime.ToString() + inv.TRRef.TRCS("am.", true), true, 215);
                            }
                            else
                            {
                                inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotel_OpeningTime.ToString() + inv.TRRef.TRCS("pm, and closes at", true) + " " + (inv.BarHotel_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                            }
                        }
                        else if (inv.BarHotel_ClosingTime <= 6)
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotel_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + inv.BarHotel_ClosingTime.ToString() + inv.TRRef.TRCS("am.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotel_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.BarHotel_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Bar Hotel Second Floor"))
                {
                    if (inv.BarHotelSecondFloor_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 214, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.BarHotelSecondFloor_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            // Here the trailing space is inside the TRCS string instead of being
                            // added as a separate " " literal, as the ground-floor message does.
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow is closed on ", true) + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else if (inv.BarHotel_OpeningTime >= 12)
                        {
                            if (inv.BarHotel_ClosingTime <= 6)
                            {
                                inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotelSecondFloor_OpeningTime.ToString() + inv.TRRef.TRCS("pm, and closes at", true) + " " + inv.BarHotelSecondFloor_ClosingTime.ToString() + inv.TRRef.TRCS("am.", true), true, 215);
                            }
                            else
                            {
                                inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotelSecondFloor_OpeningTime.ToString() + inv.TRRef.TRCS("pm, and closes at", true) + " " + (inv.BarHotelSecondFloor_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                            }
                        }
                        else if (inv.BarHotel_ClosingTime <= 6)
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotelSecondFloor_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + inv.BarHotelSecondFloor_ClosingTime.ToString() + inv.TRRef.TRCS("am.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Pint & Pillow opens at", true) + " " + inv.BarHotelSecondFloor_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.BarHotelSecondFloor_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Arcade"))
                {
                    // The 'Arcade' key is on the demo whitelist, so its flag and schedule apply in
                    // demo builds as well.
                    if (inv.Arcade_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 220, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Arcade_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Game Hall is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else if (inv.CarpentersShop_OpeningTime >= 12)
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Game Hall opens at", true) + " " + inv.Arcade_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.Arcade_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("The Game Hall opens at", true) + " " + inv.Arcade_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.Arcade_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Racetrack"))
                {
                    // 'Racetrack' is a different exact key from 'Racing' near the top, which is
                    // gated by quest flags instead of a schedule.
                    if (inv.Racetrack_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 230, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Racetrack_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Racetrack is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Racetrack opens at", true) + " " + inv.Racetrack_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.Racetrack_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Church"))
                {
                    if (inv.Church_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 240, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Church_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Church is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Church opens at", true) + " " + inv.Church_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.Church_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Granary"))
                {
                    // Both granary levels are unconditional and have no flag or schedule.
                    base.StartCoroutine(inv.SetActiveZoneDelay(210, 250, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Granary Level 2"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(210, 255, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Ski Lodge"))
                {
                    if (inv.SkiLodge_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 260, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.SkiLodge_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Solitude Lodge is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Solitude Lodge opens at", true) + " " + inv.SkiLodge_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.SkiLodge_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Vineyard Store"))
                {
                    if (inv.VineyardStore_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 270, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.VineyardStore_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Crop & Cork Winery is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Crop & Cork Winery opens at", true) + " " + inv.VineyardStore_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.VineyardStore_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Auction Building"))
                {
                    if (inv.AuctionBuilding_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 280, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.AuctionBuilding_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Livestock Auction House is closed on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("Livestock Auction House opens at", true) + " " + inv.AuctionBuilding_OpeningTime.ToString() + inv.TRRef.TRCS("am, and closes at", true) + " " + (inv.AuctionBuilding_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Ship Galley"))
                {
                    // The galley and the main ship door share Ship_Unlocked, Ship_Week_Array and
                    // the Ship hours, so they open and close together while leading to different
                    // zones.
                    if (inv.Ship_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 291, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Ship_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.Ship_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.Ship_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("Ship"))
                {
                    if (inv.Ship_Unlocked)
                    {
                        base.StartCoroutine(inv.SetActiveZoneDelay(210, 290, 0.01f, false, "", true, true, false, 0, false, true, false));
                        return;
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Locked Door");
                        if (!inv.Ship_Week_Array[inv.dayOfTheWeek_Number])
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They don't want visitors on", true) + " " + inv.dayOfTheWeek_Full + inv.TRRef.TRCS("'s.", true), true, 215);
                        }
                        else
                        {
                            inv.addPopUpToList("Player Face", 1, true, inv.TRRef.TRCS("They allow visitors between", true) + " " + inv.Ship_OpeningTime.ToString() + inv.TRRef.TRCS("am, to", true) + " " + (inv.Ship_ClosingTime - 12).ToString() + inv.TRRef.TRCS("pm.", true), true, 215);
                        }
                        inv.clickDelayCounter = -25;
                        return;
                    }
                }
                else if (doorName.Equals("To Outside Of Ship"))
                {
                    // The ship's inner doors below have no checks. Leaving the ship uses first
                    // argument 15, unlike the 210 used by the ship's other doors.
                    base.StartCoroutine(inv.SetActiveZoneDelay(15, 402, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("Ship Storage"))
                {
                    base.StartCoroutine(inv.SetActiveZoneDelay(210, 292, 0.01f, false, "", true, true, false, 0, false, true, false));
                    return;
                }
                else if (doorName.Equals("To Galley From Storage"))
                {
                    // As the last branch, this needs no return: the method ends right after the
                    // coroutine starts. A key that matches no branch at all also ends here, with
                    // only the -120 delay and the input reset applied.
                    base.StartCoroutine(inv.SetActiveZoneDelay(210, 293, 0.01f, false, "", true, true, false, 0, false, true, false));
                }
            }
        }
    }
}
