// Stand-in for the snowboarding level's package (namespace Snowboard): the level's own scene manager, which the
// game's SnowboardingLogic keeps (the level runs inside the game's scene).
using UnityEngine;

namespace Snowboard
{
    public class SceneManagerCornucopia : MonoBehaviour
    {
    }
}
