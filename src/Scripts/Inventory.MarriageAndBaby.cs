/*
 * Covers several Inventory behaviours: achievement checks based on NPC relationships and meetings,
 * arcade ticket credit with an optional card bonus, scripted cutscenes (two NPC visits, the stork
 * delivery and the wedding), spawning the baby, editing inventory slots by item name, rolling fish
 * trap loot, and paging hair-style buttons on the customization screen. The methods share
 * Inventory state such as npcReferencesArray, NameOfNPCPlayerIsMarriedTo and the completed_ and
 * In_Cutscene flags. Each achievement unlock is skipped while the achievements object is inactive.
 * The cutscenes follow a common order: enter dialog state, freeze NPC movement, place the player,
 * free the NPCs the scene needs, move them and start the dialog, then set a flag so the scene does
 * not replay.
 */
using System.Collections.Generic;
using System.Linq;
using IngameDebugConsole;
using KinematicCharacterController;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;
using Pathfinding;
using Steamworks;
using Newtonsoft.Json.Bson;
using UnityEngine.Rendering;
using UnityEngine.Video;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Scans each non-null NPC once and builds three tallies: NPCs at heart level 5 or more, NPCs
    /// at 10 or more, and NPCs with at least one favorite gift unlocked. An NPC at level 10 counts
    /// in both heart tallies. The tallies are then checked against fixed thresholds. For example,
    /// 12 NPCs at level 5 and none at 10 request the entries at indices 12 and 14 only. Unlocks are
    /// requested again on every call, since nothing here records earlier unlocks.
    /// </summary>
    public void ForACHIEVEMENT_HEARTRELATED()
    {
        int MAXNPCCountAtHeart5 = 0;
        int MAXNPCCountAtHeart10 = 0;
        int NPCFavoriteGiftCount = 0;
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                NPCStats ns = npcReferencesArray[i].GetComponent<NPCStats>();
                if (ns.heartLevel >= 5)
                {
                    MAXNPCCountAtHeart5++;
                }
                if (ns.heartLevel >= 10)
                {
                    MAXNPCCountAtHeart10++;
                }
                // Either gift counts, and an NPC with both gifts still adds only one.
                if (ns.favoriteGift1Unlocked || ns.favoriteGift2Unlocked)
                {
                    NPCFavoriteGiftCount++;
                }
            }
        }

        // The thresholds are independent, so one call can request several entries. Each test also
        // requires the achievements object to be active.
        if (MAXNPCCountAtHeart5 >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[12]); }
        if (MAXNPCCountAtHeart10 >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[13]); }
        if (MAXNPCCountAtHeart5 >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[14]); }
        if (MAXNPCCountAtHeart5 >= 25 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[15]); }
        if (MAXNPCCountAtHeart10 >= 25 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[16]); }

        if (NPCFavoriteGiftCount >= 10 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[17]); }
        if (NPCFavoriteGiftCount >= 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[18]); }
    }
    /// <summary>
    /// Counts the NPCs the player has met. The second threshold is the array length minus one, not
    /// the number of non-null entries. With a 40-slot array, 39 met NPCs are needed, and null slots
    /// still count toward that length.
    /// </summary>
    public void ForACHIEVEMENT_MEETNPCS()
    {
        int MAXNPCCount = 0;
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
                NPCStats ns = npcReferencesArray[i].GetComponent<NPCStats>();
                if (ns.playerHasMet)
                {
                    MAXNPCCount++;
                }
            }
        }

        if (MAXNPCCount >= 15 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[10]); }
        if (MAXNPCCount >= npcReferencesArray.Length - 1 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[11]); }
    }
    public void CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES()
    {
        // All eight played flags must be true for index 5 to be requested. A single false flag
        // makes the call do nothing.
        if (ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_CaveRescue && ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Chopper && ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_PickaxePower && ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_SlotMachine && ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_HungryCows && ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_TreasureCrane && ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball && ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_LavaPusher)
        {
            if (SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[5]); }
        }
    }
    /// <summary>
    /// Credits arcade tickets. For a positive amount with the card bonus active, a 25% bonus
    /// rounded toward zero is added: 10 tickets give a bonus of 2 (2.5 truncated), so 12 are
    /// counted. With 3 tickets the bonus is 0, but the bonus pop-up is still queued. Only positive
    /// amounts raise the lifetime ArcadeTicketsEarned total and run its achievement checks.
    /// </summary>
    public void ChangeTickets(int ticketChangeAmt, bool alwaysShow = false)
    {
        int ticketBonus = 0;
        if (ticketChangeAmt > 0) //Increased by card? Only for positive change
        {
            if (CardBonus_EarnMoreTicketsFromArcadeGames >= 1)
            {
                // The cast truncates, so amounts below 4 yield a zero bonus.
                ticketBonus = (int)(ticketChangeAmt * 0.25f);
                addPopUpToList("Card Pack", 1, true, TRRef.T("Earn More Tickets From Arcade Games. Bonus", true) + " " + ticketBonus.ToString() + " " + TRRef.T("Tickets.", true), false, 215, false);
            }
            // The lifetime total includes the bonus, so the 100 and 1000 thresholds are reached
            // sooner with the card.
            ArcadeTicketsEarned += ticketChangeAmt + ticketBonus;
            if(ArcadeTicketsEarned >= 100 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[7]); }
            if (ArcadeTicketsEarned >= 1000 && SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[8]); }
        }
        // ticketBonus stays zero for non-positive amounts, so in practice only gains feed the card
        // quest.
        if ((ticketBonus + ticketChangeAmt) > 0)
        {
            //Do Card Quest
            AddToCardQuestValue("Minigame Quest", ticketBonus + ticketChangeAmt, 11);
        }

        if (alwaysShow)
        {
            // alwaysShow adds the bonus-inclusive amount even when it is zero or negative, and
            // omits the Loading argument.
            AddItemToInventory("Arcade Ticket", ticketChangeAmt + ticketBonus);
            referenceAudioScript.PlaySFX("Arcade Tickets", new Vector3(), 0.5f, 1);
        }
        else if(ticketChangeAmt == 1)
        {
            // A single ticket is added without the bonus, because the bonus for 1 is already 0.
            AddItemToInventory("Arcade Ticket", ticketChangeAmt);
            referenceAudioScript.PlaySFX("Arcade Tickets", new Vector3(), 0.5f, 1);
        }
        else if (ticketChangeAmt > 1)
        {
            // Larger gains pass "Loading" as a third argument. When alwaysShow is false and the
            // amount is zero or negative, no item is added and no sound plays.
            AddItemToInventory("Arcade Ticket", ticketChangeAmt + ticketBonus, "Loading");
            referenceAudioScript.PlaySFX("Arcade Tickets", new Vector3(), 0.5f, 1);
        }


    }
    //--------CUTSCENES
    public void StartCutscene_WinterVisitsFarm1()
    {
        // The completed_ flag set at the end stops later calls, so the scene runs only while that
        // flag is false. Dialog state and the NPC freeze come before the player is placed. Only
        // Winter is then released, moved into the Farm Zone and sent to a spot beside the player,
        // where the given dialog starts.
        if (!completed_Cutscene_WinterVisitsFarm1)
        {
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            // These two counters feed the daily and days-since tallies of regular cutscenes. The
            // stork and wedding scenes below leave them untouched.
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(107.5f, 10, 28), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            // Comes after MakeItSoNPCCantWalk so that Winter is released for this scene.
            MakeItSoNPCCanWalk("Winter");
            MakeNPCSwitchToZone("Winter", "Farm Zone", new Vector3(116, 10, 28), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", new Vector3(109, 10, 28), (50000 + 108));
            referenceAudioScript.PlaySong(53);
            RotateNPC("Winter", 0);
            completed_Cutscene_WinterVisitsFarm1 = true;
            // In_Cutscene_WinterVisitsFarm1 marks the scene as running, separately from the
            // completed_ flag, which only blocks a replay.
            In_Cutscene_WinterVisitsFarm1 = true;
        }
    }
    public void StartCutscene_KappaEncounter1()
    {
        // Follows the same sequence as the Winter scene, but uses Kyuri in the Junction Zone. The
        // skip button is shown, and no In_ flag is set.
        if (!completed_Cutscene_KappaEncounter1)
        {
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(true);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(42.11f, 0, 6.78f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            MakeItSoNPCCanWalk("Kyuri");
            MakeNPCSwitchToZone("Kyuri", "Junction Zone", new Vector3(44.1f, 0, 0.72f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Kyuri", new Vector3(44.1f, 0, 6.761f), 51000);
            referenceAudioScript.PlaySong(52);
            RotateNPC("Kyuri", 0);
            // The introduction dialog is skipped on Kyuri's stats before the scene is marked
            // complete.
            ReturnNPCStatsOfSpecificNPC("Kyuri").SkipIntroductionDialog();
            completed_Cutscene_KappaEncounter1 = true;
        }
    }
    void NewDayCallNewNPCLocationEvents()
    {
        // Clearing the list before the rebuild keeps entries from the previous day out of it.
        npcLocations.Clear();
        SetAllNPCLocationEvents();
    }
    /// <summary>
    /// Has the same body as NewDayCallNewNPCLocationEvents: it clears npcLocations and rebuilds it
    /// through SetAllNPCLocationEvents. The wedding cutscene calls it as its last step.
    /// </summary>
    void DestroyNPCLocationEventsAndAddForMarriage()
    {
        npcLocations.Clear();
        SetAllNPCLocationEvents();
    }
    public void WarpBabyToHome()
    {
        try
        {
            // Both moves sit in one try, so an exception on the first line skips the second. The
            // error is written to the console and is not rethrown to the caller.
            MakeNPCSwitchToZone(ReturnNPCGameObjectAnyBaby().gameObject.name, "Player Home Zone", Path_Inside_PlayerHome_ToGatherPointA_Spouse, false, false);
            MakeNPCSwitchToZone(NameOfNPCPlayerIsMarriedTo, "Player Home Zone", Path_Inside_PlayerHome_ToGatherPointA_Child, false, false);
        }
        catch (Exception ex)
        {
            Console.WriteLine("An error occurred: " + ex.Message);
        }
    }
    public void StartCutscene_Stork1()
    {
        // Unlike the visit scenes, this one leaves the daily cutscene tallies alone and spawns a
        // stork before the spouse arrives. It turns the player toward the spouse and fades the
        // screen as its last step through FadeScreenOffThenOnForCutscene, not the normal-cutscene
        // variant. NameOfNPCPlayerIsMarriedTo must already hold the spouse's name.
        if (!completed_Cutscene_Stork1)
        {
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(76.41f, 10, 27.8f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);
            // The stork appears above and to one side of the player's spot. SpawnStorkAtPosition
            // also queues a pop-up.
            SpawnStorkAtPosition(new Vector3(64.85f, 17.24f, 33.68f));
            MakeItSoNPCCanWalk(NameOfNPCPlayerIsMarriedTo);
            MakeNPCSwitchToZone(NameOfNPCPlayerIsMarriedTo, "Farm Zone", new Vector3(83.61f, 10, 27.8f), true, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(NameOfNPCPlayerIsMarriedTo, new Vector3(79.61f, 10, 27.8f), (00000 + 450));
            ManuallyRotatePlayerTowardsNPC_Now(NameOfNPCPlayerIsMarriedTo);
            referenceAudioScript.PlaySong(60);
            RotateNPC(NameOfNPCPlayerIsMarriedTo, 0);
            completed_Cutscene_Stork1 = true;
            In_Cutscene_Stork1 = true;
            // Cleared so that the NPC location switch after this scene is not suppressed.
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();
        }
    }
    public void StartCutscene_Marriage1()
    {
        // Turns the engagement into a marriage and stages the wedding in the Shop Zone, with the
        // church interior swapped for its wedding version. The engagement is cleared right after
        // the spouse name is copied, so from here on only NameOfNPCPlayerIsMarriedTo holds the
        // partner.
        if (!completed_Cutscene_Marriage1)
        {
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            ChurchInteriorRef.SetActive(false);
            ChurchInteriorRef_Wedding.SetActive(true);
            NameOfNPCPlayerIsMarriedTo = NameOfNPCPlayerIsEngagedTo;
            // An empty engagement name falls back to Penelope, so the lookups below always get a
            // non-empty name.
            if (NameOfNPCPlayerIsMarriedTo.Equals(""))
            {
                NameOfNPCPlayerIsMarriedTo = "Penelope";
            }
            NameOfNPCPlayerIsEngagedTo = "";

            NPCStats tNS = ReturnNPCStatsOfSpecificNPC(NameOfNPCPlayerIsMarriedTo);
            tNS.relationshipStatus = "Married to You";
            tNS.homeLocation = "Your Home";

            if (SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[54]); } //Got Married Achievement

            // When the spouse is Roger, Rufus officiates. Otherwise Range(0, 5) returns 0 to 4,
            // giving Roger a 1 in 5 chance. The Brianna check runs afterwards and overrides any
            // earlier pick with Roger.
            if (NameOfNPCPlayerIsMarriedTo.Equals("Roger"))
            {
                NameOfPastor = "Rufus";
            }
            else if (UnityEngine.Random.Range(0, 5) == 0)
            {
                NameOfPastor = "Roger";
            }
            else
            {
                NameOfPastor = "Rufus";
            }
            if (NameOfNPCPlayerIsMarriedTo.Equals("Brianna"))
            {
                NameOfPastor = "Roger";
            }
            int currNPCXGridPos = 0;
            int currNPCYGridPos = 0;
            //Loop and find all NPCs at heart level 1 or higher
            List<GameObject> npcsAtFriendship = new List<GameObject>();
            // Guests are all non-null NPCs with heart level 1 or more, excluding the pastor and
            // spouse, taken in array order.
            for (int i = 0; i < npcReferencesArray.Length; i++)
            {
                if (npcReferencesArray[i] != null)
                {
                    NPCStats ns = npcReferencesArray[i].GetComponent<NPCStats>();
                    if (!ns.name.Equals(NameOfPastor) && !ns.name.Equals(NameOfNPCPlayerIsMarriedTo) && ns.heartLevel >= 1)
                    {
                        npcsAtFriendship.Add(ns.gameObject);
                    }
                }
            }

            // Guests are seated six per row. X runs 0 to 5 and wraps to the next row. X 0 to 2
            // start from x 805.8 and face rotateTo 1; X 3 to 5 start from 810.17 and face 0. Each
            // step adds 1.23 on x. Example: the 9th guest has X 2 and row 1, so x = 805.8 + 2.46 =
            // 808.26 and z = 17.26 - 3.28 = 13.98, plus a random jitter of up to 0.1.
            foreach (GameObject i in npcsAtFriendship)
            {
                NPCStats ns = i.GetComponent<NPCStats>();
                // Rows 0 to 3 hold 24 guests, spaced 3.28 apart in z from 17.26. The 25th guest
                // onward lands in row 4 or later, which restarts at z 6.63 and steps by only -0.4.
                if (currNPCYGridPos >= 4)
                {
                    if (currNPCXGridPos <= 2)
                    {
                        MakeItSoNPCCanWalk(ns.name);
                        MakeNPCSwitchToZone(ns.name, "Shop Zone", new Vector3((805.8f + (1.23f * currNPCXGridPos)), 10, (6.63f + ((currNPCYGridPos - 4) * -0.4f)) + UnityEngine.Random.Range(-0.1f, 0.1f)), true);
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.rotateTo = 1;
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.AlignRotation();
                    }
                    else if (currNPCXGridPos <= 5)
                    {
                        MakeItSoNPCCanWalk(ns.name);
                        MakeNPCSwitchToZone(ns.name, "Shop Zone", new Vector3((810.17f + (1.23f * currNPCXGridPos)), 10, (6.63f + ((currNPCYGridPos - 4) * -0.4f)) + UnityEngine.Random.Range(-0.1f, 0.1f)), true);
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.rotateTo = 0;
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.AlignRotation();
                    }
                }

                else
                {
                    if (currNPCXGridPos <= 2)
                    {
                        MakeItSoNPCCanWalk(ns.name);
                        MakeNPCSwitchToZone(ns.name, "Shop Zone", new Vector3((805.8f + (1.23f * currNPCXGridPos)), 10, ((17.26f + ((currNPCYGridPos) * (-3.28f)))) + UnityEngine.Random.Range(-0.1f, 0.1f)), true);
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.rotateTo = 1;
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.AlignRotation();
                    }
                    else if (currNPCXGridPos <= 5)
                    {
                        MakeItSoNPCCanWalk(ns.name);
                        MakeNPCSwitchToZone(ns.name, "Shop Zone", new Vector3((810.17f + (1.23f * currNPCXGridPos)), 10, ((17.26f + ((currNPCYGridPos) * (-3.28f)))) + UnityEngine.Random.Range(-0.1f, 0.1f)), true);
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.rotateTo = 0;
                        ReturnNPCStatsOfSpecificNPC(ns.name).animationRef.AlignRotation();
                    }

                }
                currNPCXGridPos++;
                if (currNPCXGridPos == 6)
                {
                    currNPCXGridPos = 0;
                    currNPCYGridPos++;
                }

            }

            // The player stands 0.9 along x from the spouse at nearly the same z (20.66 against
            // 20.68). The player is rotated to 0 and the spouse to 1.
            float manualTransformDialogPosition = 0.9f;
            playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(new Vector3(810.58f + manualTransformDialogPosition, 11, 20.66f), true);
            playerStatsReference.CharAnimationRef.CustomRotateTo(0);
            MakeItSoNPCCanWalk(NameOfNPCPlayerIsMarriedTo);
            MakeNPCSwitchToZone(NameOfNPCPlayerIsMarriedTo, "Shop Zone", new Vector3(810.58f, 11, 20.68f), true);
            MakeItSoNPCCanWalk(NameOfPastor);
            MakeNPCSwitchToZone(NameOfPastor, "Shop Zone", new Vector3(811.05f, 10, -0.3f), true, true);
            // The pastor starts near z -0.3 and walks up to a point just past the couple, where
            // the wedding dialog is triggered.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(NameOfPastor, new Vector3(811, 11, 21.484f), (00000 + 54000));
            ManuallyRotatePlayerTowardsNPC_Now(NameOfNPCPlayerIsMarriedTo);
            ReturnNPCStatsOfSpecificNPC(NameOfNPCPlayerIsMarriedTo).animationRef.PutInWeddingOutfit(true);
            // Only Roger gets a wedding outfit as pastor. Rufus keeps his usual look.
            if (NameOfPastor.Equals("Roger"))
            {
                ReturnNPCStatsOfSpecificNPC(NameOfPastor).animationRef.PutInWeddingOutfit(true);
            }
            RotateNPC(NameOfNPCPlayerIsMarriedTo, 1);
            referenceAudioScript.PlaySong(59);
            completed_Cutscene_Marriage1 = true;
            In_Cutscene_Marriage1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;
            FadeScreenOffThenOnForCutscene();

            DestroyNPCLocationEventsAndAddForMarriage(); //Destroy NPC Location Events so they don't move to their regular place right after the wedding
        }
    }

    public void SpawnStorkAtPosition(Vector3 tV3Stork)
    {
        // The stork is left at the scene root. The bag in DropStorkBagAtPosition is instead
        // parented under the scene data object.
        GameObject tempStorkRef = Instantiate(StorkRef, tV3Stork, Quaternion.identity);
        tempStorkRef.name = "Stork";
        addPopUpToList("Large Stork Bag", 0, true, "Stork is coming...", true);
    }
    public void DropStorkBagAtPosition(Vector3 tV3StorkBag)
    {
        // The bag is offset by (0.195, 0.0809, 0) from the given point. The drop sound below plays
        // at this Inventory's position, not at the drop point.
        GameObject tempStorkBagRef = Instantiate(StorkBagRef, tV3StorkBag + new Vector3(0.195f, 0.0809f, 0), Quaternion.identity);
        tempStorkBagRef.name = "Stork Bag";
        tempStorkBagRef.transform.SetParent(referenceToSceneData.transform);
        addPopUpToList("Large Stork Bag", 0, true, "Stork Delivered a Baby.", true);
        referenceAudioScript.PlaySFX("Stork Drop Bag", this.transform.position);
    }

    public void HaveABabyAtPos(Vector3 tAtPos)
    {
        try
        {
            // The NPC reference array is refreshed right after the spawn and before the baby is
            // looked up.
            SpawnNPC("Baby", tAtPos);
            SetAllNPCReferencesForArray();
            // If a later step throws, YouHaveABaby stays true while the birthday and achievement
            // steps are skipped.
            YouHaveABaby = true;
            Recreate_NPCPathList_ForBabyToddlerChild();
            NPCStats ns = ReturnNPCStatsOfSpecificNPC(ReturnNPCGameObjectAnyBaby().name);
            ns.birthdayUnlockedOnCalendar = true;
            // The birthday becomes today's day and season, and it appears on the calendar at once.
            ns.birthdayDay = timeDay;
            ns.birthdaySeason = currentSeason;
            if (SteamStatsAndAchievementsRef.gameObject.activeSelf) { SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[55]); } //Have a Baby Achievement
        }
        catch (Exception ex)
        {
            Console.WriteLine("An error occurred: " + ex.Message);
        }
    }
    public void RemoveSpecificItemFromInventory(string tItemNameToDelete)
    {
        // Removes one unit from the first slot, in child order, whose item name matches exactly,
        // then stops. upgradeSavedSlotPosition records that slot's index. If no slot matches,
        // nothing changes and upgradeSavedSlotPosition keeps its previous value.
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            // Empty slots have no item child and are skipped.
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData ic = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();
                if (ic.itemName.Equals(tItemNameToDelete))
                {
                    ic.stackAmt--;
                    referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = ic.stackAmt.ToString();
                    // Single items show no number, so a count of 1 blanks the label. A count of 3
                    // becomes 2 and shows "2".
                    if (referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text == "1")
                    {
                        referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }
                    upgradeSavedSlotPosition = i;
                    if (ic.stackAmt <= 0)
                    {
                        // Unity's Destroy takes effect at the end of the frame, so the item object
                        // still exists for the rest of this frame.
                        Destroy(referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).gameObject);
                    }
                    break;
                }
            }
        }
    }
    public void ChangeSpecificItemFromInventory(string tItemNameToDelete, string newItemName)
    {
        // Renames every matching item in place. There is no break, unlike
        // RemoveSpecificItemFromInventory, and stack amounts are left as they are.
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
            {
                ItemData ic = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();
                if (ic.itemName.Equals(tItemNameToDelete))
                {
                    ic.itemName = newItemName;
                    ic.setExtraItemInfo(newItemName);
                    abilityIconsAtlas = referenceIconAtlas_itemSpritesInventory;
                    // Single throws unless exactly one sprite in the atlas has the new item name.
                    Sprite thisIcon = abilityIconsAtlas.Single(s => s.name == newItemName);
                    ic.GetComponent<Image>().sprite = thisIcon;
                }
            }
        }
    }
    public List<string> Return_Collectionist_ListOf_MeatPenelopeHates()
    {
        // Returns the field's own list reference, so a caller's changes to it also change
        // Collectionist_ListOf_MeatPenelopeHates.
        return Collectionist_ListOf_MeatPenelopeHates;
    }
    public string ReturnFishTrapReward(string FishTrapBaitName)
    {
        // A bait name containing both Small and Large is treated as small, because this test comes
        // first. Range(0, 6) yields 0 to 5, so the small table is picked 1 time in 6 and Misc
        // otherwise.
        if (FishTrapBaitName.Contains("Small") || FishTrapBaitName.Contains("Basic"))
        {
            if (UnityEngine.Random.Range(0, 6) == 0)
            {
                // Each table must hold at least one entry, since the index roll returns 0 for an
                // empty list.
                return FishTrapListSmall[UnityEngine.Random.Range(0, FishTrapListSmall.Count)]; //Loot From Small;
            }
            return FishTrapListMisc[UnityEngine.Random.Range(0, FishTrapListMisc.Count)]; //Loot From Misc
        }
        else if (FishTrapBaitName.Contains("Large") || FishTrapBaitName.Contains("Superior"))
        {
            // The rare table gets 1 in 20. A separate roll then gives the large table 1 in 6 of
            // the remainder. The odds are 5% rare, about 15.8% large (95% × 1/6) and about 79.2%
            // misc.
            if (UnityEngine.Random.Range(0, 20) == 0)
            {
                return FishTrapListLargeRare[UnityEngine.Random.Range(0, FishTrapListLargeRare.Count)]; //Loot From Large Rare
            }
            else if (UnityEngine.Random.Range(0, 6) == 0)
            {
                return FishTrapListLarge[UnityEngine.Random.Range(0, FishTrapListLarge.Count)]; //Loot From Large;
            }
            return FishTrapListMisc[UnityEngine.Random.Range(0, FishTrapListMisc.Count)]; //Loot From Misc
        }
        else
        {
            if (UnityEngine.Random.Range(0, 6) == 0)
            {
                return FishTrapListNormal[UnityEngine.Random.Range(0, FishTrapListNormal.Count)]; //Loot From Normal;
            }
            return FishTrapListMisc[UnityEngine.Random.Range(0, FishTrapListMisc.Count)]; //Loot From Misc
        }
    }
    public void Function_CloseRecipeBookButtonRef_BackToNPCINFO()
    {
        // After closing all menus, the journal is reopened on tab 2, so this button leads back to
        // that tab rather than leaving everything closed.
        closeAllMenus(true);
        OpenGrandpasJournal();
        ClickOnGrandpasOldJournalTabButton(2);
    }
    public void Switch_MaleCustomizationHairPageType()
    {
        Switch_MaleCustomizationHairPageTypeRef.SetActive(true);
        Switch_FemaleCustomizationHairPageTypeRef.SetActive(false);
        // The counter cycles 0 → 1 → 0. Because it is incremented before use, the first call after
        // it is reset to 0 shows page 1.
        MaleCustomizationHairPageType++;
        if (MaleCustomizationHairPageType > 1)
        {
            MaleCustomizationHairPageType = 0;
        }
        if (MaleCustomizationHairPageType == 0)//Page 0->Line1
        {
            // Page 0 shows buttons and backgrounds with index 0 to 11 and hides the rest; page 1
            // does the reverse. The button array is shared with the female page, while the
            // backgrounds come from MaleHairBGParentRef.
            for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
            {
                if (i <= 11)
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
                }
                else
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
                }
            }
            for (int i = 0; i < MaleHairBGParentRef.transform.childCount; i++)
            {
                if (i <= 11)
                {
                    MaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    MaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        if (MaleCustomizationHairPageType == 1)//Page 1->Line2
        {
            for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
            {
                if (i <= 11)
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
                }
                else
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
                }
            }
            for (int i = 0; i < MaleHairBGParentRef.transform.childCount; i++)
            {
                if (i <= 11)
                {
                    MaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    MaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
    }
    public void Switch_FemaleCustomizationHairPageType()
    {
        // Mirrors the male version using FemaleCustomizationHairPageType and
        // FemaleHairBGParentRef. Each switch hides the other gender's switch button, and the two
        // page counters are kept separately.
        Switch_MaleCustomizationHairPageTypeRef.SetActive(false);
        Switch_FemaleCustomizationHairPageTypeRef.SetActive(true);
        FemaleCustomizationHairPageType++;
        if (FemaleCustomizationHairPageType > 1)
        {
            FemaleCustomizationHairPageType = 0;
        }
        if (FemaleCustomizationHairPageType == 0)//Page 0->Line1
        {
            for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
            {
                if (i <= 11)
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
                }
                else
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
                }
            }
            for (int i = 0; i < FemaleHairBGParentRef.transform.childCount; i++)
            {
                if (i <= 11)
                {
                    FemaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    FemaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        if (FemaleCustomizationHairPageType == 1)//Page 1->Line2
        {
            for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
            {
                if (i <= 11)
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
                }
                else
                {
                    CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
                }
            }
            for (int i = 0; i < FemaleHairBGParentRef.transform.childCount; i++)
            {
                if (i <= 11)
                {
                    FemaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    FemaleHairBGParentRef.transform.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
    }
    public void CharacterSelectionScreen_SetHairType(int hairTypeNumber = 0)//uses character customization's prefabs
    {
        if (playerStatsReference == null)//Safety check for settings menu character preview
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }
        // Every button is tinted white first, and only the chosen one is then tinted black.
        // hairTypeNumber must be a valid index into the button array, or the tint line throws
        // before the hair type is stored.
        for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
        {
            CharacterCustomization_HairTypeButtons[i].GetComponent<Image>().color = new Color(1, 1, 1);
        }
        CharacterCustomization_HairTypeButtons[hairTypeNumber].GetComponent<Image>().color = new Color(0, 0, 0);
        playerStatsReference.hairType = hairTypeNumber;
        // The stored hairType is set before the coroutine starts, so the sprite rebuild uses the
        // new value.
        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
    }
}
