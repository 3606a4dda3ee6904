/*
 * Holds settings for Rufus's watering task: a starting day and season, an initial position, and a
 * weekly schedule.
 */
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    [CreateAssetMenu(fileName = "Rufus Watering Settings", menuName = "Obvetor/Rufus Watering Settings", order = 6)]
    public class RufusWateringSettings : ScriptableObject{

        public int StartingDay;

        public int StartingSeason;

        public Vector3 initialZonePos;

        public WeekDays WeekDays;

    }
}
