using System;
using System.Collections.Generic;
using UnityEngine;

namespace Torvatra.WelroRex
{
    // The soil texture sheet that the soil decals draw from: each soil patch by name, with the origin of its
    // tile in the sheet (what the decal shader reads from _CellsArray).
    public class SoilTextureData : ScriptableObject
    {
        public List<SoilPatch> soilPatches = new List<SoilPatch>();

        [Serializable]
        public class SoilPatch
        {
            public string name;
            public Vector2 origin;
        }
    }
}
