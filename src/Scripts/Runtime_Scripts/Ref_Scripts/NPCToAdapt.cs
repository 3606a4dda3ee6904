/*
 * Defines the per-NPC schedule asset. It is a ScriptableObject naming an NPC and its zone, plus
 * serializable week, day and task records that are filled in through the inspector.
 * RepathingController pairs each asset with a spawned NPC whose npcName equals Name.
 */
using UnityEngine;
using Random = UnityEngine.Random;


namespace Obvetor.NPCWalkingUp
{
    [CreateAssetMenu(fileName = "New npc adaption", menuName = "Obvetor/New npc adaption", order = 3)]
    public class NPCToAdapt : ScriptableObject
    {
        public string Name;

        public string AdaptionZone;

        public Vector3 initialZonePos;

        public WeekDays WeekDays;
        public float HeartLevelRequired;

        public bool showLog;

        public int TalkingToOtherNpcRecoveryTime = 40;

    }

    [System.Serializable]
    public class WeekDays
    {
        /// <summary>
        /// Allocated with seven slots, one per day of the week.
        /// </summary>
        public Day[] Days = new Day[7];
    }

    [System.Serializable]
    public class Day
    {

        public Vector2Int TimeForShowing;

        public NPCTaskForTheDay[] NPCTaskForTheDays;

        public Vector2Int TimeForLeaving;

        public bool isShowingUp = true;
    }

    [System.Serializable]
    public class NPCTaskForTheDay
    {

        public NPCTask decisions;
        public int DurationInMins;

        /// <summary>
        /// The 0–100 limit applies only in the inspector; the default is 20.
        /// </summary>
        [Range(0,100)]
        public int Chance = 20;

    }


}
