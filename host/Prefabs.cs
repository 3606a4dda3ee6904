using UnityEngine;

namespace Host
{
    /// <summary>The prefabs that the game loads from Resources, built in code; null where the game has none.</summary>
    public static class Prefabs
    {
        public static GameObject Build(string path) => null;
    }
}
