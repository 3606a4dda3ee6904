// Stand-in for MeshTracker (tracks that characters leave on a deformable ground mesh): the tracker component and its
// track layers' settings, which the game sizes per character, and the deformable object, which the game re-initialises.
// Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace MeshTracker
{
    public partial class MeshTracker_Track : MonoBehaviour
    {
        [System.Serializable]
        public partial class TrackLayerSettings
        {
            public float mmt_TrackSize = 1f;
        }

        public List<TrackLayerSettings> TrackLayer = new List<TrackLayerSettings> { new TrackLayerSettings() };
    }

    public partial class MeshTracker_Object : MonoBehaviour
    {
        // Whether the surface took its starting state (its Awake ran, or the game called CallAwake).
        public bool initialized;

        void Awake() { initialized = true; }
        public void CallAwake() => Awake();
    }
}
