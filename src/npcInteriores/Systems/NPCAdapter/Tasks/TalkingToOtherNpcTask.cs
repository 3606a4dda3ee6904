/*
 * Makes this NPC greet another NPC and keeps both of them standing still until an in-game clock
 * deadline passes, then returns control to the controller's previous task. OnAssignOtherNpc must
 * run before OnEnterTask, because OnEnterTask reads otherStats right away. Times are counted in
 * minutes since midnight, as Hour * 60 + Minute.
 */
using Obvetor.NPCWalkingUp;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public class TalkingToOtherNpcTask : INPCTask
    {
        private npcController controller;
        private NPCToAdapt npc;
        private NPCStats stats;

        private NPCStats otherStats;
        private int duration;
        private bool otherStat;

        public TalkingToOtherNpcTask(npcController controller, NPCToAdapt npc, NPCStats stats)
        {
            this.controller = controller;
            this.npc = npc;
            this.stats = stats;
        }

        public void OnAssignOtherNpc(NPCStats otherStats) 
        {
            this.otherStats = otherStats;
        }

        public NPCTask GetTask()
        {
            return NPCTask.TalkToOther;
        }

        public void OnEnterTask(NPCTaskForTheDay task)
        {
            stats.animationRef.ChangeAIStateToNothing();
            controller.ac.dynamicDialogController.OnShowGUI(stats.npcName, "Hi " + otherStats.npcName, stats.transform, NPCDialog.PortraitExpressions.Happy, 0, "", "", null);

            // Saves the other NPC's own schedule flag so OnUpdateTask can put it back when the
            // talk ends.
            otherStat = otherStats.IsIgnoringNormalSchedule;
            otherStats.IsIgnoringNormalSchedule = true;
            otherStats.animationRef.ChangeAIStateToNothing();

            // This is an absolute deadline, not a length: starting at 10:30 with DurationInMins 15
            // gives 630 + 15 = 645.
            duration = controller.ac.Hour * 60 + controller.ac.Minute + task.DurationInMins;
        }

        public void OnUpdateTask()
        {
            if (duration <= controller.ac.Hour * 60 + controller.ac.Minute)
            {
                // Resumes this NPC's earlier task first, then hands the other NPC its saved
                // schedule flag back.
                controller.OnResumeLastTask();
                otherStats.IsIgnoringNormalSchedule = otherStat;
            }
        }

        public void Pause()
        {
            stats.animationRef.ChangeAIStateToNothing();
        }

        public void Resume()
        {
        }
    }
}
