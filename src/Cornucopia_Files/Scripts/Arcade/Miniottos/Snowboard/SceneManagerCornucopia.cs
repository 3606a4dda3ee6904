using UnityEngine;

namespace Snowboard
{
    // The snowboarding level's own scene manager, kept by SnowboardingLogic (the level runs inside the game's scene).
    public class SceneManagerCornucopia : MonoBehaviour
    {
    }
}
