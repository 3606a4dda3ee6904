/*
 * Tour settings asset: TourTask uses Zone and initialZonePos as the zone to enter and the spot it
 * returns to when leaving.
 */
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    [CreateAssetMenu(fileName = "New npc adaption", menuName = "Obvetor/New Tour Data", order = 5)]
    public class TourData : ScriptableObject
    {
        public string Zone;

        public Vector3 initialZonePos;

        public string[] TourMale;
        public string[] TourFemale;

        public Vector2Int TourSeasonMonth;
        public Vector2Int TourHourMin;

    }
}
