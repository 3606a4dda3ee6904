/*
 * Defines the ZoneLocationInfo asset, which holds a zone's boundaries, wander positions,
 * position/radius pairs and the tour's points of interest, with helpers that return a random
 * wander position or position/radius pair. Also defines GetPickleNewPosition, which returns false
 * and sets pos to a zero vector.
 */
using System;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    public static class Utility
    {
        public static bool GetPickleNewPosition(out Vector3 pos)
        {
            pos = new Vector3();
            return false;
        }
    }
    #region scriptable
    [CreateAssetMenu(fileName = "New Zone Info", menuName = "Obvetor/New Zone Info", order = 5)]
    public class ZoneLocationInfo : ScriptableObject
    {
        public bool DrawGizmos;
        public string ZoneName;
        public ZoneBoundary[] ZoneBoundarys;
        public Vector3[] WonderPositions;
        public PosRadius[] PosRadius;
        public TourPov[] TourPov;

        public Vector3 GetRandomWonderingPosition()
        {
            // The integer Random.Range excludes the maximum, so any index from 0 to Length - 1 can
            // be picked. An empty array makes the index out of range.
            return WonderPositions[UnityEngine.Random.Range(0, WonderPositions.Length)];
        }

        public PosRadius GetRandomPosRadius()
        {
            return PosRadius[UnityEngine.Random.Range(0, PosRadius.Length)];
        }


    }
    [Serializable]
    public class ZoneBoundary
    {
        public string ToZone;
        public Vector3 exitPosition;
        public Vector3 SpawnPosition;
    }
    [Serializable]
    public class PosRadius
    {
        public Vector3 position;
        /// <summary>
        /// Defaults to 1 unit when no other value is set.
        /// </summary>
        public float radius = 1;
    }
    #endregion
}
