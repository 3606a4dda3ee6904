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
    /// carries it, ObjectPlacement snaps by its type and corner flag, and interior items listen to OnPlaced.
    /// </summary>
    public class ObjectData : MonoBehaviour {
        public ObjType objectType;
        public bool isCorner;

        /// <summary>Raised when placing this object starts (true) or ends (false).</summary>
        public event System.Action<bool> OnPlaced;
    }
}
