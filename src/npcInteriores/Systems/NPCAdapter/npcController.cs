/*
 * Update checks each tick whether the NPC is inside today's showing window and enters or leaves
 * the adapted schedule when that changes. It then starts a picked task, diverts into a talk, or
 * advances the running task. The five task objects are built once per controller and reused for
 * every start, and a static list of all controllers lets each one find talk partners. A talk parks
 * the running task in interruptedTask, and OnfinishedTask hands it back through OnResumeLastTask;
 * otherwise the next Update picks a new task. All times are minutes since midnight.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    /// <summary>
    /// The task scheduler of one adapted NPC (made by RepathingController.NPCSpawned, updated by it twice a second).
    /// While the NPC shows up today (NPCToAdapt.WeekDays, between TimeForShowing and TimeForLeaving, with the heart
    /// level required) it runs the NPC's current task and, when a task finishes, moves on to the next task of the day.
    /// Another adapted NPC close by interrupts the task for a talk (TalkToOther), after which the last task resumes.
    /// </summary>
    public class npcController
    {
        public NPCToAdapt npc;
        public NPCStats stats;
        public RepathingController ac;

        private Dictionary<NPCTask, INPCTask> tasks = new Dictionary<NPCTask, INPCTask>();
        private INPCTask currentTask;
        /// <summary>
        /// Set only while a talk runs in place of another task; cleared whenever the schedule is
        /// entered, the schedule is left or a task is forced.
        /// </summary>
        private INPCTask interruptedTask;
        /// <summary>
        /// Never wrapped; PickNextTask takes it modulo the list length, and EnterSchedule resets it
        /// so each showing starts at the first entry.
        /// </summary>
        private int nextTaskIndex;
        private bool isOnSchedule;
        private bool isPaused;
        /// <summary>
        /// Minute of the day before which no spontaneous talk starts; reset to 0 so that one can
        /// start at once.
        /// </summary>
        private int nextTalkTime;

        private static readonly List<npcController> controllers = new List<npcController>();

        public npcController(NPCToAdapt npc, NPCStats stats, RepathingController ac)
        {
            this.npc = npc;
            this.stats = stats;
            this.ac = ac;

            tasks[NPCTask.Wander] = new WanderTask(this, npc, stats);
            tasks[NPCTask.TalkToOther] = new TalkingToOtherNpcTask(this, npc, stats);
            tasks[NPCTask.WalkAroundPlayer] = new WalkAroundPlayer(this, npc, stats);
            tasks[NPCTask.FollowPlayer] = new FollowPlayerTask(this, npc, stats);
            tasks[NPCTask.BlowupRocks] = new BlowUpRocksTask(this, npc, stats);

            // Prunes controllers whose stats were destroyed and any older controller for the same
            // stats or NPC, so a respawned NPC leaves no duplicate talk partner behind.
            controllers.RemoveAll(c => c.stats == null || c.stats == stats || c.npc == npc);
            controllers.Add(this);
        }

        private int Now
        {
            get { return ac.Hour * 60 + ac.Minute; }
        }

        public NPCTask? CurrentTask
        {
            get { return currentTask != null ? currentTask.GetTask() : (NPCTask?)null; }
        }

        public void Update()
        {
            if (isPaused || stats == null)
                return;

            Day today = GetToday();
            bool onSchedule = today != null && IsShowingUpNow(today);

            if (!onSchedule)
            {
                // Only on the change from on to off, so an NPC that never showed up keeps its
                // normal schedule untouched.
                if (isOnSchedule)
                    LeaveSchedule();
                return;
            }

            if (!isOnSchedule)
                EnterSchedule();

            // The new task gets OnEnterTask this tick and its first OnUpdateTask on the next tick.
            // If nothing starts, the pick is retried on the next update.
            if (currentTask == null)
            {
                StartTask(PickNextTask(today));
                return;
            }

            // Talks never interrupt talks, and on the tick a talk starts the paused task is not
            // updated.
            if (currentTask.GetTask() != NPCTask.TalkToOther && TryStartTalkingToOther(today))
                return;

            currentTask.OnUpdateTask();
        }

        /// <summary>Starts the given task now (the debug button of RepathingController), ending the current one.</summary>
        public void DoSpecificTask(NPCTask task)
        {
            Day today = GetToday();
            NPCTaskForTheDay info = null;
            // Today's entry for the task supplies its duration and chance; otherwise a 60-minute
            // entry is made on the spot.
            if (today != null && today.NPCTaskForTheDays != null)
            {
                foreach (var item in today.NPCTaskForTheDays)
                {
                    if (item.decisions == task)
                    {
                        info = item;
                        break;
                    }
                }
            }

            if (info == null)
            {
                info = new NPCTaskForTheDay();
                info.decisions = task;
                info.DurationInMins = 60;
            }

            // Must come before StartTask, since EnterSchedule clears currentTask and would drop
            // the forced task.
            if (!isOnSchedule)
                EnterSchedule();

            if (currentTask != null)
                currentTask.Pause();
            // Dropping interruptedTask means nothing resumes after the forced task ends.
            currentTask = null;
            interruptedTask = null;

            // A forced talk with nobody in range starts nothing; Update then picks from today's
            // list.
            StartTask(info);
        }

        /// <summary>The current task is done: the next task of the day starts on the next update.</summary>
        public void OnfinishedTask()
        {
            Log($"Finished task {(currentTask != null ? currentTask.GetTask().ToString() : "none")}");
            // Cleared before resuming, so a finished talk gives way to the task it interrupted,
            // and any other finish leaves the slot empty for Update to fill.
            currentTask = null;

            if (interruptedTask != null)
            {
                OnResumeLastTask();
            }
        }

        /// <summary>An interrupting task (a talk) is done: the task it interrupted carries on, or the next one starts.</summary>
        public void OnResumeLastTask()
        {
            if (interruptedTask != null)
            {
                currentTask = interruptedTask;
                interruptedTask = null;
                Log($"Resuming task {currentTask.GetTask()}");
                currentTask.Resume();
            }
            else
            {
                currentTask = null;
            }
        }

        public void Pause()
        {
            isPaused = true;
            if (currentTask != null)
                currentTask.Pause();
        }

        public void Resume()
        {
            isPaused = false;
            if (currentTask != null)
                currentTask.Resume();
        }

        public void Log(string message)
        {
            if (npc != null && npc.showLog && (ac == null || !ac.HideAllLog))
                Debug.Log($"[{npc.Name}] {message}");
        }

        private Day GetToday()
        {
            // ac.Day indexes WeekDays.Days directly, so a day outside the array or missing week
            // data means no showing today.
            if (npc == null || npc.WeekDays == null || npc.WeekDays.Days == null || npc.WeekDays.Days.Length == 0)
                return null;
            int day = ac.Day;
            if (day < 0 || day >= npc.WeekDays.Days.Length)
                return null;
            return npc.WeekDays.Days[day];
        }

        private bool IsShowingUpNow(Day today)
        {
            if (!today.isShowingUp || stats.heartLevel < npc.HeartLevelRequired)
                return false;
            // x is the hour and y the minute: (9,30) to (17,0) gives 570 to 1020, so the NPC shows
            // from 9:30 up to but not including 17:00. A leave time at or before the show time
            // never matches.
            int show = today.TimeForShowing.x * 60 + today.TimeForShowing.y;
            int leave = today.TimeForLeaving.x * 60 + today.TimeForLeaving.y;
            return Now >= show && Now < leave;
        }

        private void EnterSchedule()
        {
            isOnSchedule = true;
            nextTaskIndex = 0;
            nextTalkTime = 0;
            currentTask = null;
            interruptedTask = null;
            Log($"Showing up in {npc.AdaptionZone}");
            // The flag is set before the zone switch and cleared in LeaveSchedule, which does not
            // move the NPC.
            stats.IsIgnoringNormalSchedule = true;
            ac.inv.MakeNPCSwitchToZone(stats.npcName, npc.AdaptionZone, npc.initialZonePos, false, false, 0f, true, false);
        }

        private void LeaveSchedule()
        {
            Log("Leaving, back to the normal schedule");
            if (currentTask != null)
                currentTask.Pause();
            currentTask = null;
            interruptedTask = null;
            isOnSchedule = false;
            stats.IsIgnoringNormalSchedule = false;
        }

        /// <summary>Walks the day's tasks in order from the last one, each taken with its Chance; if none is taken, a random one.</summary>
        private NPCTaskForTheDay PickNextTask(Day today)
        {
            var list = today.NPCTaskForTheDays;
            if (list == null || list.Length == 0)
                return null;

            // Chance is a percentage compared against Random.Range(0, 100), which gives 0 to 99.
            // With Chance 100, 0 and 50 and nextTaskIndex 1, entry 1 always fails, entry 2 passes
            // half the time, and otherwise entry 0 always passes. A random entry is returned only
            // if every roll fails, whatever its Chance.
            for (int tries = 0; tries < list.Length; tries++)
            {
                NPCTaskForTheDay candidate = list[nextTaskIndex % list.Length];
                nextTaskIndex++;
                if (Random.Range(0, 100) < candidate.Chance)
                    return candidate;
            }

            return list[Random.Range(0, list.Length)];
        }

        private void StartTask(NPCTaskForTheDay info)
        {
            if (info == null)
                return;

            INPCTask task;
            if (!tasks.TryGetValue(info.decisions, out task))
                return;

            // A talk needs a partner found now, or nothing starts. A started talk also pushes the
            // next spontaneous talk back by the recovery time, e.g. from 600 to 630 with a
            // recovery of 30.
            if (info.decisions == NPCTask.TalkToOther && currentTask != task)
            {
                NPCStats other = FindOtherNpcToTalkTo();
                if (other == null)
                {
                    Log("No NPC close by to talk to");
                    return;
                }
                ((TalkingToOtherNpcTask)task).OnAssignOtherNpc(other);
                nextTalkTime = Now + npc.TalkingToOtherNpcRecoveryTime;
            }

            currentTask = task;
            Log($"Starting task {info.decisions} for {info.DurationInMins} minutes");
            task.OnEnterTask(info);
        }

        /// <summary>Interrupts the current task for a talk when today's tasks allow talking and another NPC is close by.</summary>
        private bool TryStartTalkingToOther(Day today)
        {
            if (Now < nextTalkTime || today.NPCTaskForTheDays == null)
                return false;

            NPCTaskForTheDay talk = null;
            foreach (var item in today.NPCTaskForTheDays)
            {
                if (item.decisions == NPCTask.TalkToOther)
                {
                    talk = item;
                    break;
                }
            }
            if (talk == null)
                return false;

            NPCStats other = FindOtherNpcToTalkTo();
            if (other == null)
                return false;

            // Set before the roll, so a failed roll also waits out the recovery time instead of
            // rolling again on every update.
            nextTalkTime = Now + npc.TalkingToOtherNpcRecoveryTime;
            if (Random.Range(0, 100) >= talk.Chance)
                return false;

            INPCTask task = tasks[NPCTask.TalkToOther];
            ((TalkingToOtherNpcTask)task).OnAssignOtherNpc(other);
            // Paused, not ended, so OnResumeLastTask can Resume it after the talk.
            currentTask.Pause();
            interruptedTask = currentTask;
            currentTask = task;
            Log($"Talking to {other.npcName}");
            task.OnEnterTask(talk);
            return true;
        }

        /// <summary>Another adapted NPC that is out on its schedule in the same place, within a few steps.</summary>
        private NPCStats FindOtherNpcToTalkTo()
        {
            const float talkDistance = 3f;
            foreach (var other in controllers)
            {
                // The first qualifying controller in list order wins, not the nearest; if this NPC
                // itself is inactive, none qualifies.
                if (other == this || other.stats == null || !other.isOnSchedule || other.isPaused)
                    continue;
                if (!other.stats.gameObject.activeInHierarchy || !stats.gameObject.activeInHierarchy)
                    continue;
                if (other.CurrentTask == NPCTask.TalkToOther)
                    continue;
                if (Vector3.Distance(other.stats.transform.position, stats.transform.position) <= talkDistance)
                    return other.stats;
            }
            return null;
        }
    }
}
