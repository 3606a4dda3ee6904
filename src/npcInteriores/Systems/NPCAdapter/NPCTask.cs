using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    /// <summary>
    /// The tasks an adapted NPC can be given for the day (NPCTaskForTheDay.decisions).
    /// </summary>
    public enum NPCTask
    {
        Wander,
        TalkToOther,
        WalkAroundPlayer,
        FollowPlayer,
        BlowupRocks
    }

    /// <summary>
    /// One task of an NPC, run by its npcController: entered once, updated until it tells the controller it finished.
    /// </summary>
    public interface INPCTask
    {
        NPCTask GetTask();

        void OnEnterTask(NPCTaskForTheDay task);

        void OnUpdateTask();

        void Pause();

        void Resume();
    }
}
