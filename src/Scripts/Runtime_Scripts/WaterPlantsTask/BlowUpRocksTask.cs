/*
 * Runs an NPC task in which the NPC walks to the player and asks through a yes/no dialog about
 * blowing up a nearby rock. On a yes it walks to rocks one after another and drops a bomb at each.
 * OnUpdateTask is a state machine over LocalNPCState that the npcController advances each update.
 * Every timeout is kept in duration as minutes since midnight of game time. The task ends through
 * controller.OnfinishedTask when no rock is found, the player declines, the dialog times out, a
 * path fails, the rock disappears or the rock count is reached.
 */
using System;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public class BlowUpRocksTask : INPCTask
    {
        private npcController controller;
        private NPCToAdapt npc;
        private NPCStats stats;
        private int duration;
        private Inventory inv;

        BlowUpRocksTask.LocalNPCState localNPCState;

        Vector3 WatchPoint;

        Transform target;
        InteractableRock rock;


        /// <summary>
        /// Number of rocks to bomb, drawn in OnEnterTask.
        /// </summary>
        int rocksToBlowUpCounter = 0;


         /// <summary>
         /// Rocks bombed so far, compared against rocksToBlowUpCounter.
         /// </summary>
         int currentRocksToBlowuoCounter = 0;
        public BlowUpRocksTask(npcController controller, NPCToAdapt npc, NPCStats stats)
        {
            this.controller = controller;
            this.npc = npc;
            this.stats = stats;
            inv = GameLoopHelper.inst.GetInventory();

        }

        public NPCTask GetTask()
        {
            return NPCTask.BlowupRocks;
        }

        public void OnEnterTask(NPCTaskForTheDay task)
        {


            // The integer Range excludes its upper bound, so the count is 1, 2 or 3.
            rocksToBlowUpCounter = UnityEngine.Random.Range(1, 4);

            // ClosestRockForNPC is given the NPC position and 20; if it reports no rock the task
            // ends at once.
            if (InputUtility.ClosestRockForNPC(stats.transform.position, 20, out InteractableRock rocks)) { 
                
                // IsIgnoringNormalSchedule is cleared before each movement command and set again
                // right after, the same pattern used for every move in this file.
                stats.IsIgnoringNormalSchedule = false;
                // The NPC heads to the player first; the rock is kept in target for later.
                stats.animationRef.WanderToSpecificPosition(inv.playerReference.transform);
                stats.IsIgnoringNormalSchedule = true;
                target = rocks.transform;
                rock = rocks;


                controller.Log("Rock found");
                localNPCState = LocalNPCState.walkingToPlayer;
            }
            else
            {

                controller.Log("Rock not found");
                controller.OnfinishedTask();
            }




        }


        public void OnUpdateTask()
        {
            controller.Log($"localNPCState: {localNPCState} ,BlowUpCounter: {rocksToBlowUpCounter} , currentCounter: {currentRocksToBlowuoCounter}");
            if (localNPCState == LocalNPCState.walkingToPlayer)
            {
                // Within 2 units of the player, it stops and opens the dialog showing the rock and
                // bomb sprites; OnPlayerRespons receives the answer.
                if (Vector3.Distance(stats.transform.position, inv.playerReference.transform.position) < 2)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();

                    var name = inv.PlayerName;


                    controller.ac.dynamicDialogController.OnShowGUI(stats.npcName, inv.TRRef.T("Meow Meow Meow Meow?"), stats.transform, NPCDialog.PortraitExpressions.Normal, 20, "Yes", "No", OnPlayerRespons);

                    Sprite rock_Sprite = rock.GetComponent<SpriteRenderer>().sprite;

                    inv.referenceIconAtlas_itemSpritesInventoryDictionary.TryGetValue("Bomb".ToLower(), out Sprite BombSprite);

                    Sprite[] sprites = new Sprite[] { rock_Sprite, BombSprite };

                    controller.ac.dynamicDialogController.SetSprites(sprites);


                    localNPCState = LocalNPCState.watingForAnswer;

                    // Answer deadline as minutes since midnight: at 14:30 it is 14*60+30+10 = 880,
                    // i.e. 14:40.
                    duration = inv.timeHour * 60 + inv.timeMinute + 10;


                }else if (stats.AIPathRef.reachedEndOfPath)
                {
                    controller.OnfinishedTask();
                }


            }
            else if(localNPCState == LocalNPCState.watingForAnswer)
            {

                stats.CustomRotateToPoint(inv.playerReference.transform.position);

                // No answer within 10 game minutes: sprites are hidden, a sad line is shown, and
                // neverMind waits 5 more minutes before finishing.
                if (duration <= controller.ac.Hour * 60 + controller.ac.Minute)
                {
                    controller.ac.dynamicDialogController.OnHideAllSprites();
                    controller.ac.dynamicDialogController.OnShowGUI(stats.npcName, inv.TRRef.T("Meow Meow!"),stats.transform, NPCDialog.PortraitExpressions.Sad, 4);

                    duration = inv.timeHour * 60 + inv.timeMinute + 5;

                    localNPCState = LocalNPCState.neverMind;

                }


            }else if(localNPCState == LocalNPCState.neverMind)
            {


                if (duration <= controller.ac.Hour * 60 + controller.ac.Minute)
                {
                    controller.OnfinishedTask();
                }


            }else if (localNPCState == LocalNPCState.PreDoing)
            {

                // Unity's == on a destroyed object reports null, so a rock already gone ends the
                // task.
                if (target == null) { controller.OnfinishedTask(); return; }
                // Waits out the one-minute delay set by OnPlayerRespons before walking to the
                // rock.
                if (duration <= controller.ac.Hour * 60 + controller.ac.Minute)
                {
                    walkToRock();
                    localNPCState = LocalNPCState.WalkingToRock;
                }

            }else if(localNPCState == LocalNPCState.WalkingToRock)
            {

                if (target == null) { controller.OnfinishedTask(); return; }
                var dist=Vector3.Distance(stats.transform.position, target.position);

             

                // While more than 3 units away, the current position is recorded; the last such
                // point is where the NPC retreats after dropping the bomb.
                if (dist > 3)
                {
                    WatchPoint = stats.transform.position;
                }

                // Within 0.6 units, it drops the bomb, walks back to WatchPoint, starts a 5-minute
                // wait and counts this rock.
                if (dist < 0.6f)
                {
                    inv.MakePickleDropeBomb(target.position);



                 
                    localNPCState = LocalNPCState.WaitingForBomb;
                    stats.IsIgnoringNormalSchedule = false;
                    stats.animationRef.WanderToSpecificSpot(WatchPoint);
                    stats.IsIgnoringNormalSchedule = true;
                    duration = inv.timeHour * 60 + inv.timeMinute + 5;

                    currentRocksToBlowuoCounter += 1;
                }
                else
                {
                    // The path ended short of the rock. PreDoing's deadline has already passed, so
                    // the walk is re-issued on the next update.
                    if (stats.AIPathRef.reachedEndOfPath)
                    {
                        localNPCState = LocalNPCState.PreDoing;
                    }
                }

            }else if(localNPCState == LocalNPCState.WaitingForBomb)
            {
                // Proceeds once back within 1 unit of WatchPoint, or at once if the rock is gone.
                if (Vector3.Distance(stats.transform.position, WatchPoint) < 1 || target == null)
                {
                    stats.animationRef.ReachedPathingTarget_StopWalking();

                    if (target)
                    {
                        stats.CustomRotateToPoint(target.position);
                    }

                    if (duration <= controller.ac.Hour * 60 + controller.ac.Minute)
                    {

                        // With a target of 2, after the first bomb the count is 1 and another
                        // nearby rock is sought; after the second it is 2 and the task ends.
                        if (currentRocksToBlowuoCounter < rocksToBlowUpCounter)
                        {
                            if (InputUtility.ClosestRockForNPC(stats.transform.position, 20, out InteractableRock rocks))
                            {
                                target = rocks.transform;

                                walkToRock();
                                localNPCState = LocalNPCState.WalkingToRock;

                            }else
                                controller.OnfinishedTask();

                        }
                        else
                        {
                            controller.OnfinishedTask();

                        }

                    }
                }

            }



        }

        void walkToRock()
        {
            stats.IsIgnoringNormalSchedule = false;
            stats.animationRef.WanderToSpecificPosition(target);
            stats.IsIgnoringNormalSchedule = true;
        }

        /// <summary>
        /// On yes, the popup closes and PreDoing waits one game minute before walking. On no, a sad
        /// line shows and neverMind ends the task after 5 minutes.
        /// </summary>
        private void OnPlayerRespons(bool yes)
        {

            if (yes)
            {

                localNPCState = LocalNPCState.PreDoing;
                controller.ac.dynamicDialogController.OnHidePopup();

                duration = inv.timeHour * 60 + inv.timeMinute + 1;


            }
            else
            {
                controller.ac.dynamicDialogController.OnShowGUI(stats.npcName, inv.TRRef.T("Meow Meow..."), stats.transform, NPCDialog.PortraitExpressions.Sad, 6);

                duration = inv.timeHour * 60 + inv.timeMinute + 5;
                localNPCState = LocalNPCState.neverMind;
            }
        }

        public void Pause()
        {
            

        }

        /// <summary>
        /// Pause does nothing, so Resume re-issues movement for the two walking states; the other
        /// states run on game-time deadlines.
        /// </summary>
        public void Resume()
        {

            if (localNPCState == LocalNPCState.WalkingToRock)
            {
                walkToRock();

            }
            else if(localNPCState==LocalNPCState.walkingToPlayer)
            {
                stats.IsIgnoringNormalSchedule = false;
                stats.animationRef.WanderToSpecificPosition(inv.playerReference.transform);
                stats.IsIgnoringNormalSchedule = true;
            }
        }
        enum LocalNPCState
        {
            Checking,
            walkingToPlayer,
            asking,
            watingForAnswer,
            PreDoing,
            WalkingToRock,
            WaitingForBomb,
            neverMind


        }
    }
}
