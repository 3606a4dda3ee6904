/*
 * Drives a watering helper NPC's visit to the farm, at most once per day number.
 * UpdateRufusWatering is polled. While the state is None it checks the festival day, the day
 * guard, the start season and day, the weekday schedule, the arrival time, the player's zone and
 * the plant count, and then moves the NPC into "Farm Zone". From then on each poll goes to
 * OnUpdateTask. There the NPC walks to the player and offers to help, the answer arrives through
 * the OnPlayerRespons callback, a "yes" starts watering the nearest unwatered plants one by one,
 * and at the end the NPC walks back and the state returns to None. A 300-minute cap after arrival
 * forces it to leave.
 */
using System;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public class rufusWaterTask
    {
        private RepathingController controller;
        private RufusWateringSettings rufus;
        private NPCStats stats;
        private int duration;
        private Inventory inv;
        [SerializeField]
        private LocalNPCState localNPCState;
        private Vector3 WatchPoint;
        private Transform target;
        /// <summary>
        /// A random target for currentWateredPlantsCounter, picked when the NPC arrives.
        /// </summary>
        private int plantToWaterCounter;
        private int currentWateredPlantsCounter;
        /// <summary>
        /// Day number of the last visit, compared with inv.timeDay so that only one visit starts
        /// per day number.
        /// </summary>
        private int lastDay;
        /// <summary>
        /// Absolute deadline, in minutes since midnight, after which the NPC is forced to leave.
        /// </summary>
        private int timeEnteredFarmDuration;

        enum LocalNPCState
        {
            None,
            InFarm, Checking, walkingToPlayer, asking, watingForAnswer, PreDoing, WalkingToPlant, Watering, FinishWaterig, neverMind,
            leaving
        }

        public rufusWaterTask(RepathingController controller, RufusWateringSettings rufus, NPCStats stats)
        {
            Debug.Log("hErufusWaterTaskRE");
            this.controller = controller;
            this.rufus = rufus;
            this.stats = stats;
            inv = GameLoopHelper.inst.GetInventory();

            localNPCState = LocalNPCState.None;
        }

        public void UpdateRufusWatering()
        {

            if (inv.ReturnTrueIfitsAFestivalDay())
                return;

            if (localNPCState == LocalNPCState.None)
            {
                // Once a visit has started today, nothing else is checked until the day number
                // changes.
                if (lastDay == inv.timeDay)
                    return;

                // Any season after StartingSeason qualifies on every day. In StartingSeason
                // itself, the day must reach StartingDay: with a start of season 1, day 10, season
                // 1 day 9 fails, day 10 passes, and season 2 day 1 passes.
                if (controller.Season > rufus.StartingSeason || (controller.Season == rufus.StartingSeason && inv.timeDay >= rufus.StartingDay))
                {
                    if (!rufus.WeekDays.Days[controller.Day].isShowingUp)
                        return;

                    var arrivalTime = rufus.WeekDays.Days[controller.Day].TimeForShowing;
                    // Needs hour ≥ arrivalTime.x and minute ≥ arrivalTime.y, the player's current
                    // zone number to be 0, and more than 2 plants on the farm.
                    if (arrivalTime.x <= controller.Hour && arrivalTime.y <= controller.Minute && controller.inv.currentZoneNumber == 0
                        && InputUtility.GetTheNumberOfPlantsInTheFarm() > 2)
                    {
                        lastDay = inv.timeDay;
                        stats.IsIgnoringNormalSchedule = false;

                        controller.inv.MakeNPCSwitchToZone("Rufus", "Farm Zone", rufus.initialZonePos, false, false, 0f, true, false);

                        stats.IsIgnoringNormalSchedule = true;

                        localNPCState = LocalNPCState.InFarm;
                        duration = inv.timeHour * 60 + inv.timeMinute + 1;
                        // The first step comes one minute after arrival. The visit is capped at
                        // 300 minutes, so arriving at 09:00 (540) forces leaving at 840, which is
                        // 14:00.
                        timeEnteredFarmDuration = inv.timeHour * 60 + inv.timeMinute + 300;
                    }
                }
            }
            else
                OnUpdateTask();
        }

        public void OnEnterTask()
        {
        }

        public void OnUpdateTask()
        {
            // Runs before the state checks, so the time cap overrides any state except leaving and
            // allows 120 minutes to walk back.
            if (localNPCState != LocalNPCState.leaving && timeEnteredFarmDuration <= controller.Hour * 60 + controller.Minute)
            {
                this.stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(rufus.initialZonePos);
                this.stats.IsIgnoringNormalSchedule = true;
                duration = inv.timeHour * 60 + inv.timeMinute + 120;
                localNPCState = LocalNPCState.leaving;
            }

            if (localNPCState == LocalNPCState.InFarm)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    // Random.Range with ints excludes the maximum, so the target is between 3 and
                    // 9. If no unwatered plant lies within 60 units, the state stays InFarm and
                    // the search repeats on every later poll, because duration is not reset.
                    plantToWaterCounter = UnityEngine.Random.Range(3, 10);
                    PlantLogic p;
                    if (InputUtility.ClosestUnwateredPlantForNPC(stats.transform.position, 60, out p))
                    {
                        this.stats.IsIgnoringNormalSchedule = false;
                        stats.animationRef.WanderToSpecificPosition(inv.playerReference.transform);
                        this.stats.IsIgnoringNormalSchedule = true;
                        // The plant found here is stored as the first watering target, but the NPC
                        // first walks to the player to ask. Because the InFarm check is a separate
                        // if, the walkingToPlayer branch below can already run in this same call.
                        target = p.transform;
                        localNPCState = LocalNPCState.walkingToPlayer;
                    }
                }
            }

            // Either the leaving deadline or arrival within 1 unit of the start position returns
            // the state to None, and from there the next day's visit can be considered.
            if (localNPCState == LocalNPCState.leaving)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    this.stats.IsIgnoringNormalSchedule = false;
                    localNPCState = LocalNPCState.None;
                }

                if (Vector3.Distance(stats.transform.position, rufus.initialZonePos) < 1)
                {
                    this.stats.IsIgnoringNormalSchedule = false;
                    localNPCState = LocalNPCState.None;
                }
            }

            else if (localNPCState == LocalNPCState.walkingToPlayer)
            {
                if (Vector3.Distance(stats.transform.position, inv.playerReference.transform.position) < 3f)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();
                    var name = inv.PlayerName;
                    controller.dynamicDialogController.OnShowGUI(stats.npcName, inv.TRRef.T("Hi", true) + " " + name + inv.TRRef.T(", would like me to water plants for you?", true)
                        , stats.transform, NPCDialog.PortraitExpressions.Normal, 20, "Yes", "No", OnPlayerRespons);
                    localNPCState = LocalNPCState.watingForAnswer;
                    // Gives the player 10 minutes to answer. After that the NPC replies by itself
                    // and leaves 5 minutes later through neverMind.
                    duration = inv.timeHour * 60 + inv.timeMinute + 10;
                }
            }

            else if (localNPCState == LocalNPCState.watingForAnswer)
            {
                stats.CustomRotateToPoint(inv.playerReference.transform.position);
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    controller.dynamicDialogController.OnShowGUI(stats.npcName, inv.TRRef.T("That sounds great!", true)
                        , stats.transform, NPCDialog.PortraitExpressions.Sad, 4, "", "", null);
                    duration = inv.timeHour * 60 + inv.timeMinute + 5;
                    localNPCState = LocalNPCState.neverMind;
                }
            }

            else if (localNPCState == LocalNPCState.neverMind)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    leaveTheFarm();
                }
            }

            else if (localNPCState == LocalNPCState.PreDoing)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    walkToPlant();
                    localNPCState = LocalNPCState.WalkingToPlant;
                }
            }

            else if (localNPCState == LocalNPCState.WalkingToPlant)
            {
                // Unity's overloaded null check is also true for a destroyed object, so a plant
                // that is gone skips straight to the next-plant decision.
                if (target == null)
                {
                    localNPCState = LocalNPCState.FinishWaterig;
                }    
                else if (Vector3.Distance(stats.transform.position, target.position) < 1.5f)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();
                    stats.animationRef.ChangeAIState(npcAnimation.aiStates.Special_Final);
                    localNPCState = LocalNPCState.Watering;

                    // On arrival the NPC plays the Special_Final animation, is directed toward the
                    // plant's position, and starts a 3-minute watering timer.
                    WatchPoint = target.position;
                    stats.animationRef.WanderToSpecificSpot(WatchPoint);
                    duration = inv.timeHour * 60 + inv.timeMinute + 3;
                    currentWateredPlantsCounter++;
                }
            }

            else if (localNPCState == LocalNPCState.Watering)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    // The counter also went up on arrival, so each plant adds 2. Starting from 0
                    // with a target of 5, the count goes 2, 4, 6 and the NPC leaves after the
                    // third plant.
                    currentWateredPlantsCounter++;
                    inv.WaterPlant(target.position);
                    duration = inv.timeHour * 60 + inv.timeMinute + 3;
                    localNPCState = LocalNPCState.FinishWaterig;
                }
            }

            else if (localNPCState == LocalNPCState.FinishWaterig)
            {
                if (duration <= controller.Hour * 60 + controller.Minute)
                {
                    // When the NPC is under its target, it looks for another unwatered plant, this
                    // time within 45 units. If one is found it walks there at once, and otherwise
                    // it leaves. The Idle, PreDoing and duration set just before are replaced on
                    // both paths.
                    if (currentWateredPlantsCounter < plantToWaterCounter)
                    {
                        stats.animationRef.ChangeAIState(npcAnimation.aiStates.Idle);
                        duration = inv.timeHour * 60 + inv.timeMinute + 3;
                        localNPCState = LocalNPCState.PreDoing;
                        PlantLogic p;
                        if (InputUtility.ClosestUnwateredPlantForNPC(stats.transform.position, 45, out p))
                        {
                            target = p.transform;
                            walkToPlant();
                            localNPCState = LocalNPCState.WalkingToPlant;
                        }
                        else
                            leaveTheFarm();
                    }
                    else
                        leaveTheFarm();
                }
            }
        }

        /// <summary>
        /// Sends the NPC back to its start position and gives it a 60-minute leaving window.
        /// </summary>
        void leaveTheFarm()
        {
            this.stats.IsIgnoringNormalSchedule = false;
            stats.animationRef.WanderToSpecificSpot(rufus.initialZonePos);
            this.stats.IsIgnoringNormalSchedule = true;
            localNPCState = LocalNPCState.leaving;
            duration = inv.timeHour * 60 + inv.timeMinute + 60;
        }

        /// <summary>
        /// Follows the target's transform rather than a fixed point. Arrival is judged in
        /// WalkingToPlant at 1.5 units.
        /// </summary>
        void walkToPlant()
        {
            this.stats.IsIgnoringNormalSchedule = false;


            stats.animationRef.WanderToSpecificPosition(target);
            this.stats.IsIgnoringNormalSchedule = true;
        }

        /// <summary>
        /// "Yes" goes to PreDoing, which walks to the plant chosen in InFarm one minute later. "No"
        /// shows a reply and leaves after 5 minutes.
        /// </summary>
        private void OnPlayerRespons(bool yes)
        {
            if (yes)
            {
                localNPCState = LocalNPCState.PreDoing;
                controller.dynamicDialogController.OnHidePopup();
                duration = inv.timeHour * 60 + inv.timeMinute + 1;
            }
            else
            {
                controller.dynamicDialogController.OnShowGUI(stats.npcName, inv.TRRef.T("Okay!", true)
                    , stats.transform, NPCDialog.PortraitExpressions.Sad, 6, "", "", null);
                duration = inv.timeHour * 60 + inv.timeMinute + 5;
                localNPCState = LocalNPCState.neverMind;
            }
        }

        public void Pause()
        {
        }

        /// <summary>
        /// Gives the movement order again for the two walking states, to the player or to the
        /// current plant. The other states wait on timers.
        /// </summary>
        public void Resume()
        {
            if (localNPCState == LocalNPCState.walkingToPlayer)
            {
                this.stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificPosition(inv.playerReference.transform);
                this.stats.IsIgnoringNormalSchedule = true;
            }
            if (localNPCState == LocalNPCState.WalkingToPlant)
            {
                walkToPlant();
            }
        }
    }
}
