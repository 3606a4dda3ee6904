using System;
using UnityEngine;

namespace Obvetor.NPCWalkingUp
{
    /// <summary>
    /// A point of interest of a farm tour: where the guide walks, what the guide says there and for how many minutes.
    /// </summary>
    [Serializable]
    public class TourPov
    {
        public string PoiName;

        public string Description;

        public Vector3 position;

        public int duration;
    }
}
