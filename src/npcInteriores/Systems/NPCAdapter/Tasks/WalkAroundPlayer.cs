/*
 * Keeps the NPC walking to random spots close to the player until the task's time runs out. A
 * candidate spot is offset from the player on both axes and tested with downward raycasts: a water
 * or fixture hit rejects it, and a terrain hit becomes the walk target. OnUpdateTask retries the
 * search while in FindValidPos, and in Walking it returns to the search on arrival, at the end of
 * the path, or when the player comes near the target. Whatever the state, the controller is told
 * the task is finished once the minute deadline passes.
 */
using Obvetor.NPCWalkingUp;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public class WalkAroundPlayer : INPCTask
    {
        private npcController controller;
        private NPCToAdapt npc;
        private NPCStats stats;
        private Transform player;
        private int duration;
        private Vector3 targetPoint;
        private Inventory inv;
        /// <summary>
        /// Starts as FindValidPos because it is the enum's first value, so every poll searches
        /// until a spot is accepted.
        /// </summary>
        LocalState localState;

        public WalkAroundPlayer(npcController controller, NPCToAdapt npc, NPCStats stats)
        {
            this.controller = controller;
            this.npc = npc;
            this.stats = stats;
            inv = GameLoopHelper.inst.GetInventory();

            player = inv.playerReference.transform;
        }

        public NPCTask GetTask()
        {
            return NPCTask.WalkAroundPlayer;
        }

        public void OnEnterTask(NPCTaskForTheDay task)
        {
            checkforvalidPosition();
            // This is an absolute deadline in minutes since midnight, checked on every update
            // whatever the state.
            duration = controller.ac.Hour * 60 + controller.ac.Minute + task.DurationInMins;
        }

        public void OnUpdateTask()
        {

            if (localState == LocalState.FindValidPos)
            {
                checkforvalidPosition();
            }
            else if (localState == LocalState.Walking)
            {

                // If the player moves within 3 units of the current target, a new spot is chosen.
                // This check does not return, so the arrival checks below still run in the same
                // poll.
                if (Vector3.Distance(targetPoint, player.position) < 3)
                {
                    localState = LocalState.FindValidPos;
                }


                if (Vector3.Distance(targetPoint, stats.transform.position) < 0.5f)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();
                    localState = LocalState.FindValidPos;
                }
                else if (stats.AIPathRef.reachedEndOfPath)
                {
                    localState = LocalState.FindValidPos;
                }
            }

            if (duration <= controller.ac.Hour * 60 + controller.ac.Minute)
            {
                controller.OnfinishedTask();
            }
        }

        void checkforvalidPosition()
        {
            var point = getRandomPosition();
            // The ray starts 10 units above the candidate and reaches 15 units down, so it covers
            // surfaces from 10 above to 5 below the player's height.
            Ray ray = new Ray(point + new Vector3(0, 10, 0), Vector3.down);
            RaycastHit hit;
            // Each raycast is limited to one layer mask. Any water or fixture along the ray
            // rejects the spot, even if terrain lies below it, and the search is left for the next
            // poll.
            if (Physics.Raycast(ray, out hit, 15, inv.gameManagerReference.waterMask))
            {
                controller.ac.DebugPoint.transform.position = hit.point;
                return;
            }

            RaycastHit hit4;
            if (Physics.Raycast(ray, out hit4, 15, inv.gameManagerReference.fixturesMask))
            {
                controller.ac.DebugPoint.transform.position = hit4.point;
                return;
            }

            RaycastHit hit2;
            if (Physics.Raycast(ray, out hit2, 15, inv.gameManagerReference.terrainMask))
            {
                controller.ac.DebugPoint.transform.position = hit2.point;

                if (Vector3.Dot(hit.normal, Vector3.up) > 0.7f)
                    return;

                // An accepted terrain point becomes the target, and the NPC is sent there with the
                // schedule flag cleared only around the movement order.
                localState = LocalState.Walking;
                targetPoint = hit2.point;
                stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(targetPoint);
                stats.IsIgnoringNormalSchedule = true;
            }
        }

        /// <summary>
        /// Each axis gets a random sign (Random.Range(0, 2) returns 0 or 1) and a size from 0.5 to
        /// 2, so the point is never within 0.5 of the player on either axis. A player at (10, 0, 5)
        /// might give (8.7, 0, 5.9).
        /// </summary>
        Vector3 getRandomPosition()
        {
            float x;
            if (Random.Range(0, 2) == 0)
            {
                x = Random.Range(-2f, -0.5f) + player.position.x;
            }
            else
            {
                x = Random.Range(0.5f, 2f) + player.position.x;
            }

            float z;
            if (Random.Range(0, 2) == 0)
            {
                z = Random.Range(-2f, -0.5f) + player.position.z;
            }
            else
            {
                z = Random.Range(0.5f, 2f) + player.position.z;
            }

            return new Vector3(x, player.position.y, z);
        }



        public void Pause()
        {

        }

        /// <summary>
        /// Only a walk in progress needs its movement order given again. The search state simply
        /// continues on the next update.
        /// </summary>
        public void Resume()
        {
            if (localState == LocalState.Walking)
            {
                this.stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(targetPoint);
                this.stats.IsIgnoringNormalSchedule = true;
            }
        }

        private enum LocalState
        {
            FindValidPos, Walking, Rached
        }
    }
}
