using UnityEngine;

namespace Torvatra.WelroRex {
    /// <summary>What kind of 3D furniture an object is; ObjectPlacement snaps and places by it.</summary>
    public enum ObjType {
        Decoration,
        WallDecoration,
        WallCabinet,
        FloorCabinet
    }

    /// <summary>
    /// Marks a placeable 3D object (furniture) in the scene: SavedGameData saves and respawns every object that
    /// carries it, ObjectPlacement snaps it by its type and corner flag, checks the layers it may stand on and its
    /// bounding box for overlaps, and tells it when placing starts and ends (interior items listen to OnPlaced).
    /// </summary>
    public class ObjectData : MonoBehaviour {
        public ObjType objectType;
        public bool isCorner;

        //Layers this object can be placed against
        public LayerMask layerMask = ~0;

        //Bounding box in the object's local space, used for the overlap check while placing
        public Vector3 bbCenter;
        public Vector3 bbSize = Vector3.one;

        //Set when the object is placed: it shrinks and expands back once
        public bool shrinkExpand;
        float shrinkExpandTime = 0.2f;
        float shrinkExpandTimer;
        Vector3 baseScale;

        /// <summary>Raised when placing this object starts (true) or ends (false).</summary>
        public event System.Action<bool> OnPlaced;

        void Awake() {
            BoxCollider box = GetComponent<BoxCollider>();
            if (box != null) {
                bbCenter = box.center;
                bbSize = box.size;
            }
            baseScale = transform.localScale;
        }

        public void FurnitureInteract(bool isStarted) {
            OnPlaced?.Invoke(isStarted);
        }

        void Update() {
            if (!shrinkExpand) {
                return;
            }

            shrinkExpandTimer += Time.deltaTime;
            float t = Mathf.Clamp01(shrinkExpandTimer / shrinkExpandTime);
            transform.localScale = baseScale * (1f - 0.1f * Mathf.Sin(t * Mathf.PI));

            if (t >= 1f) {
                transform.localScale = baseScale;
                shrinkExpandTimer = 0f;
                shrinkExpand = false;
            }
        }
    }
}
