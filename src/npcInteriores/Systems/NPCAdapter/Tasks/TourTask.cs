/*
 * Runs a guided farm tour as a state machine that OnUpdateTask advances on each poll, using
 * in-game minute deadlines stored in duration and distances to the player and to the zone's points
 * of interest. The constructor moves the NPC into the tour zone and starts the task. The NPC walks
 * up to the player and asks a yes/no question, and the answer arrives later through the
 * OnPlayerRespons dialog callback. If the player says yes, the NPC visits each TourPov in order,
 * showing its description and waiting there. Whether the tour ends, is refused or times out, the
 * NPC walks back to initialZonePos, and the task finishes by clearing IsIgnoringNormalSchedule and
 * setting controller.isFarmTourBeenGiven. Deadlines are set from inv.timeHour/timeMinute but
 * compared against controller.Hour/Minute.
 */
using UnityEngine;
using Obvetor.NPCWalkingUp;

namespace Obvetor.NPCWalkingUp
{
    public class TourTask
    {
        private RepathingController controller;
        private TourData tour;
        private NPCStats stats;
        private ZoneLocationInfo zoneLocationInfo;
        private Inventory inv;
        private Vector3 targetPos;
        /// <summary>
        /// Holds the current state's deadline in minutes since midnight. Each state reuses it with
        /// its own wait length.
        /// </summary>
        private int duration;
        private int timer;
        /// <summary>
        /// Counts how many times the player let the question time out without answering.
        /// </summary>
        private int askedCounter;
        /// <summary>
        /// Index into zoneLocationInfo.TourPov of the point being walked to or shown.
        /// </summary>
        private int tourConter;
        /// <summary>
        /// A hard deadline, fixed on entry, after which any state except Leaving is forced to
        /// leave.
        /// </summary>
        private int timeEnteredFarmDuration;
        private LocalNPCState localStates;

        private enum LocalNPCState
        {
            Entered, walkingToPlayer, asking, watingForAnswer, PreDoing, WalkingToPoi, WaitForPlayer, ReachedPoi, WaitingForThePlayer, WaitAtPoi, wantingToLeave,
            Leaving
        }

        public TourTask(RepathingController controller, TourData tour, NPCStats stats, ZoneLocationInfo zoneLocationInfo)
        {
            this.controller = controller;
            this.tour = tour;
            this.stats = stats;
            this.zoneLocationInfo = zoneLocationInfo;

            inv = GameLoopHelper.inst.GetInventory();
            stats.IsIgnoringNormalSchedule = true;
            // Puts the NPC into the tour's zone at its initial position before the state machine
            // starts.
            controller.inv.MakeNPCSwitchToZone(stats.npcName, tour.Zone, tour.initialZonePos, false, false, 0f, true, false);

            OnEnterTask();
        }

        public void OnEnterTask()
        {
            localStates = LocalNPCState.Entered;
            // The first approach to the player starts one minute after entering.
            duration = inv.timeHour * 60 + inv.timeMinute + 1;
            askedCounter = 0;
            tourConter = 0;
            // The NPC gets 720 minutes (12 hours) before it is sent away. Entering at 08:00 gives
            // 480 + 720 = 1200, which is 20:00.
            timeEnteredFarmDuration = inv.timeHour * 60 + inv.timeMinute + 720;
            stats.SkipIntroductionDialog();
        }

        public void OnUpdateTask()
        {
            Debug.Log($"[TT] -> localNPCState: {localStates}, tourConter: {tourConter}");
            // This check runs before the state dispatch, so the time cap cuts into any state,
            // including the middle of the tour. It then gives the NPC 120 minutes to walk back.
            if (localStates != LocalNPCState.Leaving && timeEnteredFarmDuration <= controller.Hour * 60 + controller.Minute)
            {
                this.stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(tour.initialZonePos);
                this.stats.IsIgnoringNormalSchedule = true;
                duration = inv.timeHour * 60 + inv.timeMinute + 120;
                localStates = LocalNPCState.Leaving;
            }

            if (localStates == LocalNPCState.Entered)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    localStates = LocalNPCState.walkingToPlayer;
                    // IsIgnoringNormalSchedule is cleared only around the movement order and set
                    // again right after, so the NPC stays off its normal schedule throughout the
                    // task.
                    this.stats.IsIgnoringNormalSchedule = false;
                    stats.animationRef.WanderToSpecificPosition(inv.playerReference.transform);
                    this.stats.IsIgnoringNormalSchedule = true;
                }
            }

            else if (localStates == LocalNPCState.walkingToPlayer)
            {
                // The NPC stops and asks once it is within 3 units of the player. Until then it
                // keeps following the player's transform.
                if (Vector3.Distance(stats.transform.position, inv.playerReference.transform.position) < 3f)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();
                    stats.animationRef.ChangeAIState(npcAnimation.aiStates.Talking);
                    var name = inv.PlayerName;
                    controller.dynamicDialogController.OnManualShowGUI(stats.npcName, inv.TRRef.T("Hi", true) + " " + name + "! " + inv.TRRef.T("Would you like a tour of your new farm?", true)
                        , stats.transform, NPCDialog.PortraitExpressions.Normal, "Yes", "No", OnPlayerRespons);
                    localStates = LocalNPCState.watingForAnswer;
                    // Gives the player 20 in-game minutes to answer before the NPC reacts to the
                    // silence.
                    duration = inv.timeHour * 60 + inv.timeMinute + 20;
                }
            }

            else if (localStates == LocalNPCState.watingForAnswer)
            {
                stats.CustomRotateToPoint(inv.playerReference.transform.position);
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    askedCounter++;
                    // The first and second timeouts send the NPC back to the player to ask again.
                    // The third timeout (askedCounter 3 > 2) gives up and leaves after 5 minutes.
                    if (askedCounter > 2)
                    {
                        controller.dynamicDialogController.OnAddNewDialog(stats.npcName, inv.TRRef.T("I guess not!", true)
                            , stats.transform, NPCDialog.PortraitExpressions.Sad, "", "", null);
                        duration = inv.timeHour * 60 + inv.timeMinute + 5;
                        localStates = LocalNPCState.wantingToLeave;
                    }
                    else
                    {
                        controller.dynamicDialogController.OnHidePopup();
                        this.stats.IsIgnoringNormalSchedule = false;
                        stats.animationRef.WanderToSpecificPosition(inv.playerReference.transform);
                        this.stats.IsIgnoringNormalSchedule = true;
                        localStates = LocalNPCState.walkingToPlayer;
                    }
                }
            }

            else if (localStates == LocalNPCState.PreDoing)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    // PreDoing is entered only from a "yes" answer. One minute later the NPC heads
                    // for the first point (tourConter 0), so TourPov must hold at least one entry.
                    startWalkingtoPoi(zoneLocationInfo.TourPov[tourConter]);
                }
            }

            else if (localStates == LocalNPCState.WalkingToPoi)
            {

                // The check on the player's distance comes before the arrival check, so a player
                // more than 15 units away halts the walk even when the NPC is about to reach the
                // point. The NPC then calls out again every 4 minutes.
                if (Vector3.Distance(stats.transform.position, inv.playerReference.transform.position) > 15f)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();
                    stats.animationRef.ChangeAIState(npcAnimation.aiStates.Talking);
                    stats.CustomRotateToPoint(inv.playerReference.transform.position);
                    inv.addPopUpToList(stats.npcName, GameLoopHelper.PopUpTypes.pickleInfo, true, "Over here!", true, 215);
                    duration = inv.timeHour * 60 + inv.timeMinute + 4;
                    localStates = LocalNPCState.WaitForPlayer;
                }
                else if (Vector3.Distance(stats.transform.position, targetPos) < 1f)
                {
                    stats.CustomRotateToPoint(inv.playerReference.transform.position);
                    localStates = LocalNPCState.ReachedPoi;
                    duration = inv.timeHour * 60 + inv.timeMinute + zoneLocationInfo.TourPov[tourConter].duration;
                }
            }

            else if (localStates == LocalNPCState.WaitForPlayer)
            {
                // The NPC stops when the player is over 15 units away but resumes only when the
                // player is within 6. While it waits, the call and the turn are skipped if the
                // NPC's object is inactive, though the 4-minute timer is still reset.
                if (Vector3.Distance(stats.transform.position, inv.playerReference.transform.position) > 6f)
                {
                    if (duration <= controller.Hour * 60 + controller.Minute)
                    {
                        if (stats.gameObject.activeInHierarchy)
                            inv.addPopUpToList(stats.npcName, GameLoopHelper.PopUpTypes.pickleInfo, true, "Over here!", true, 215);
                        duration = inv.timeHour * 60 + inv.timeMinute + 4;
                        if (stats.gameObject.activeInHierarchy)
                            stats.CustomRotateToPoint(inv.playerReference.transform.position);
                    }
                }
                else
                {
                    startWalkingtoPoi(zoneLocationInfo.TourPov[tourConter]);
                }
            }

            else if (localStates == LocalNPCState.ReachedPoi)
            {
                // This state lasts a single poll: it shows the point's description with no answer
                // buttons and moves straight to WaitAtPoi.
                stats.animationRef.ChangeAIState(npcAnimation.aiStates.Talking);
                controller.dynamicDialogController.OnManualShowGUI(stats.npcName, zoneLocationInfo.TourPov[tourConter].Description
                        , stats.transform, NPCDialog.PortraitExpressions.Normal, "", "", null);
                // Contains is a case-sensitive substring test, so any PoiName with the letters
                // "NA" anywhere in it gets no name popup.
                if (!zoneLocationInfo.TourPov[tourConter].PoiName.Contains("NA"))
                {
                    inv.addPopUpToList(stats.npcName, GameLoopHelper.PopUpTypes.pickleInfo, true, zoneLocationInfo.TourPov[tourConter].PoiName, true, 215);
                }
                localStates = LocalNPCState.WaitAtPoi;
            }

            else if (localStates == LocalNPCState.WaitAtPoi)
            {
                stats.CustomRotateToPoint(inv.playerReference.transform.position);
                // When the wait ends, tourConter moves on. With three points, the values 1 and 2
                // start the next walk, and 3 equals Length and sends the NPC back with a 60-minute
                // leaving window.
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    controller.dynamicDialogController.OnHidePopup();
                    tourConter++;
                    if (tourConter == zoneLocationInfo.TourPov.Length)
                    {
                        this.stats.IsIgnoringNormalSchedule = false;
                        stats.animationRef.WanderToSpecificSpot(tour.initialZonePos);
                        this.stats.IsIgnoringNormalSchedule = true;
                        localStates = LocalNPCState.Leaving;
                        duration = inv.timeHour * 60 + inv.timeMinute + 60;
                    }
                    else
                    {
                        startWalkingtoPoi(zoneLocationInfo.TourPov[tourConter]);
                    }
                }
            }
            else if (localStates == LocalNPCState.wantingToLeave)
            {
                // Reached after a refusal or after three unanswered questions. The short delay
                // lets the last line of dialog show before the NPC walks off.
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    this.stats.IsIgnoringNormalSchedule = false;
                    stats.animationRef.WanderToSpecificSpot(tour.initialZonePos);
                    this.stats.IsIgnoringNormalSchedule = true;
                    duration = inv.timeHour * 60 + inv.timeMinute + 120;
                    localStates = LocalNPCState.Leaving;
                }
            }


            else if (localStates == LocalNPCState.Leaving)
            {
                // The state is never changed here. Either the deadline passing or arrival within 1
                // unit of initialZonePos marks the tour as given, and both may be true at once.
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    this.stats.IsIgnoringNormalSchedule = false;
                    controller.isFarmTourBeenGiven = true;
                }

                if (Vector3.Distance(stats.transform.position, tour.initialZonePos) < 1)
                {
                    this.stats.IsIgnoringNormalSchedule = false;
                    controller.isFarmTourBeenGiven = true;
                }
            }
        }

        /// <summary>
        /// Stores the destination in targetPos so that the arrival check in WalkingToPoi measures
        /// against the same point the NPC was sent to.
        /// </summary>
        void startWalkingtoPoi(TourPov pov)
        {
            targetPos = pov.position;
            this.stats.IsIgnoringNormalSchedule = false;
            stats.animationRef.WanderToSpecificSpot(targetPos);
            this.stats.IsIgnoringNormalSchedule = true;
            localStates = LocalNPCState.WalkingToPoi;
        }

        #region buttons
        /// <summary>
        /// Dialog callback. "Yes" counts only while waiting for the answer, where it starts the
        /// tour one minute later, or while waiting at a point, where it cuts the remaining wait to
        /// one minute. "No" is handled in any state and starts the 2-minute leave.
        /// </summary>
        private void OnPlayerRespons(bool yes)
        {
            if (yes)
            {
                if (localStates == LocalNPCState.watingForAnswer)
                {
                    localStates = LocalNPCState.PreDoing;
                    controller.dynamicDialogController.OnHidePopup();
                    duration = inv.timeHour * 60 + inv.timeMinute + 1;
                }
                else if (localStates == LocalNPCState.WaitAtPoi)
                {
                    duration = inv.timeHour * 60 + inv.timeMinute + 1;
                }
            }
            else
            {
                controller.dynamicDialogController.OnShowGUI(stats.npcName, "Happy Farming!"
                    , stats.transform, NPCDialog.PortraitExpressions.Happy, 0, "", "", null);
                duration = inv.timeHour * 60 + inv.timeMinute + 2;
                localStates = LocalNPCState.wantingToLeave;
            }
        }
        #endregion

        /// <summary>
        /// Only the three moving states lose their movement order on Pause. Resume gives it again:
        /// the current point, the start position, or the player. The other states are timer- or
        /// distance-driven and need nothing.
        /// </summary>
        internal void Resume()
        {
            if (localStates == LocalNPCState.WalkingToPoi)
            {
                startWalkingtoPoi(zoneLocationInfo.TourPov[tourConter]);
            }
            else if (localStates == LocalNPCState.Leaving)
            {
                this.stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(tour.initialZonePos);
                this.stats.IsIgnoringNormalSchedule = true;
            }
            else if (localStates == LocalNPCState.walkingToPlayer)
            {
                this.stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificPosition(inv.playerReference.transform);
                this.stats.IsIgnoringNormalSchedule = true;
            }
        }

        internal void Pause()
        {
            stats.animationRef.ReachedPathingTarget_StopWalking();
        }
    }
}
