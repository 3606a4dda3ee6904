/*
 * Runs an NPC task that keeps the NPC near the player for DurationInMins game minutes. It picks a
 * random point beside the player, raycasts down to reject water and fixtures, and walks to a
 * terrain hit. It picks again whenever the target or the NPC ends up more than 5 units from the
 * player. Once the game clock passes the stored deadline the task ends through
 * controller.OnfinishedTask, whatever its state.
 */
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public class FollowPlayerTask : INPCTask
    {
        private npcController controller;
        private NPCToAdapt npc;
        private NPCStats stats;

        Transform player;

        private int duration;

        Vector3 targetPoint;
        Inventory inv;
        LocalState localState;

        public FollowPlayerTask(npcController controller, NPCToAdapt npc, NPCStats stats)
        {
            this.controller = controller;
            this.npc = npc;
            this.stats = stats;
            inv = GameLoopHelper.inst.GetInventory();

            player = inv.playerReference.transform;
        }

        public NPCTask GetTask()
        {
            return NPCTask.FollowPlayer;
        }

        public void OnEnterTask(NPCTaskForTheDay task)
        {

            checkforvalidPosition();
            // Deadline as minutes since midnight: at 09:50 with 30 minutes it is 9*60+50+30 = 620,
            // i.e. 10:20.
            duration = controller.ac.Hour * 60 + controller.ac.Minute + task.DurationInMins;
            

        }


        public void OnUpdateTask()
        {

            if (localState == LocalState.FindValidPos)
            {


                // Retries only while the stored target is more than 5 units from the player; a
                // rejected point leaves the state as is, so the next update tries again.
                if (Vector3.Distance(targetPoint, player.position) > 5)
                {
                    checkforvalidPosition();

                }
            }else if(localState== LocalState.Walking)
            {

                // The player has moved over 5 units from the target, so the state returns to
                // FindValidPos.
                if (Vector3.Distance(targetPoint, player.position) > 5)
                {
                    localState = LocalState.FindValidPos;
                }



                // Arrived within 0.5 units: it stops and stays in Rached until the player is more
                // than 5 units away.
                if (Vector3.Distance(targetPoint, stats.transform.position)<0.5f)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();
                    localState = LocalState.Rached;


                }
                else
                {
                    // Path ended without reaching the point, so a new one is chosen.
                    if (stats.AIPathRef.reachedEndOfPath)
                    {
                        localState = LocalState.FindValidPos;
                    }
                }



            }else if (localState==LocalState.Rached)
            {

                if (Vector3.Distance(player.position, stats.transform.position) > 5)
                {

                    localState = LocalState.FindValidPos;
                }

            }

  

            // Checked every update, whatever the state.
            if (duration <= controller.ac.Hour * 60 + controller.ac.Minute)
            {
                controller.OnfinishedTask();
            }




        }


        /// <summary>
        /// Casts from 10 units above the candidate down 15 units, against water, then fixtures,
        /// then terrain. A water or fixture hit discards the point, and only a terrain hit starts
        /// the walk; DebugPoint moves to whichever hit was found.
        /// </summary>
        void checkforvalidPosition()
        {


            Vector3 position = getRandomPosition();

            Ray ray = new Ray(position + new Vector3(0, 10, 0), Vector3.down);


            if (Physics.Raycast(ray, out RaycastHit hitpWater, 15, inv.gameManagerReference.waterMask))
            {
                controller.ac.DebugPoint.transform.position = hitpWater.point;
                return;
            }

            if (Physics.Raycast(ray, out RaycastHit hitpFixture, 15, inv.gameManagerReference.fixturesMask))
            {
                controller.ac.DebugPoint.transform.position = hitpFixture.point;
                return;

            }

            if (Physics.Raycast(ray, out RaycastHit hit, 15, inv.gameManagerReference.terrainMask))
            {
               
                controller.ac.DebugPoint.transform.position = hit.point;
                if (Vector3.Dot(hitpWater.normal, Vector3.up) > .7f)
                {
                    return;
                }


                localState = LocalState.Walking;
                targetPoint = hit.point;
                stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(targetPoint);
                stats.IsIgnoringNormalSchedule = true;

            }
           











        }


        /// <summary>
        /// Each horizontal axis is offset 1 to 3 units to either side, so with the player at the
        /// origin x and z each fall in -3..-1 or 1..3. randomy holds the z value, and y stays at
        /// the player's height.
        /// </summary>
        Vector3 getRandomPosition()
        {

            
            float randomx;
            float randomy;

            // Integer Range(0,2) returns 0 or 1, picking a side with even odds.
            if (UnityEngine.Random.Range(0,2) == 0)
            {
                randomx = UnityEngine.Random.Range(-3f, -1f)+player.position.x;
            }
            else
            {
                randomx = UnityEngine.Random.Range(1f, 3f)+ player.position.x;

            }

            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                randomy = UnityEngine.Random.Range(-3f, -1f)+ player.position.z;
            }
            else
            {
                randomy = UnityEngine.Random.Range(1f, 3f)+ player.position.z;
            }

            return new Vector3(randomx, player.position.y, randomy);






        }

        public void Pause()
        {
           
        }

        /// <summary>
        /// Only a walk in progress is re-issued; other states recover through the next updates.
        /// </summary>
        public void Resume()
        {

            if (localState==LocalState.Walking)
            {
                stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificSpot(targetPoint);
                stats.IsIgnoringNormalSchedule = true;
            }
        }

        enum LocalState
        {
            FindValidPos,
            Walking,
            Rached
        }
    }
}
