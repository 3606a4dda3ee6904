using UnityEngine;

namespace Torvatra.WelroRex
{
    // Marks a body of water: walking into an object that carries it slows the player down (see DetectLava).
    public class UnderwaterEffects_Data : MonoBehaviour
    {
    }
}
