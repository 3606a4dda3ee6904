using UnityEngine;

namespace Torvatra.WelroRex
{
    //The player's underwater state that Inventory keeps: whether a water object is detected around the player,
    //and whether the underwater effects are to be applied.
    public class UnderwaterEffects : MonoBehaviour
    {
        public bool waterObjectDetected;
        public bool applyUnderwaterEffects;
    }
}
