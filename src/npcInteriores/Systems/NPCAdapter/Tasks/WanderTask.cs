/*
 * Sends the NPC to a random wander position in its adaption zone, waits there for the task's
 * DurationInMins, and then reports the task finished. If the pathfinder reaches the end of its
 * path without getting within 0.5 units, the task finishes at once with no wait. Here duration
 * holds a length in minutes, while timer holds the absolute deadline set on arrival.
 */
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public class WanderTask : INPCTask
    {
        private npcController controller;
        private NPCToAdapt npc;
        private NPCStats stats;
        private Vector3 wanderPos;
        private int duration;
        private int timer;
        private LocalStates localStates;

        private enum LocalStates
        {
            Walking, Reached
        }

        public WanderTask(npcController controller, NPCToAdapt npc, NPCStats stats)
        {
            this.controller = controller;
            this.npc = npc;
            this.stats = stats;
        }

        public NPCTask GetTask()
        {
            return NPCTask.Wander;
        }

        public void OnEnterTask(NPCTaskForTheDay task)
        {
            wanderPos = controller.ac.GetRandomWonderingPosition(npc.AdaptionZone);
            stats.IsIgnoringNormalSchedule = false;
            stats.animationRef.WanderToSpecificSpot(wanderPos);
            this.stats.IsIgnoringNormalSchedule = true;
            // This is a length, not a deadline. The wait only starts once the NPC arrives.
            duration = task.DurationInMins;
            localStates = LocalStates.Walking;
        }

        public void OnUpdateTask()
        {
            controller.Log($"localStates: {localStates}");
            if (localStates == LocalStates.Walking)
            {
                if (Vector3.Distance(wanderPos,stats.transform.position) < 0.5f)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();
                    localStates = LocalStates.Reached;
                    // Arriving at 14:10 with a duration of 30 gives a timer of 850 + 30 = 880,
                    // which is 14:40.
                    timer = controller.ac.Hour *60 + controller.ac.Minute + duration;
                }
                else if (stats.AIPathRef.reachedEndOfPath)
                {
                    controller.OnfinishedTask();
                }
            }
            else if(localStates == LocalStates.Reached)
            {
                if(timer <= controller.ac.Hour * 60 + controller.ac.Minute)
                {
                    controller.OnfinishedTask();
                }
            }
        }

        public void Pause()
        {
            stats.animationRef.ChangeAIStateToNothing();
        }

        /// <summary>
        /// Gives the walk order again only while the NPC is still walking. Once it has arrived,
        /// only the timer matters.
        /// </summary>
        public void Resume()
        {
            if(localStates == LocalStates.Walking)
            {
                this.stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(wanderPos);
                this.stats.IsIgnoringNormalSchedule = true;
            }
        }
    }
}
