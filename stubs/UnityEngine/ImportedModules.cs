// Stand-in for Unity modules that the game's scripts name and the core lacks: the video types
// (UnityEngine.Video; their members are in stubs/UnityEngine/Video.cs), and the modules that some
// files only import (UIElements, AI, GraphicsBuffer, Unity.Profiling).
namespace UnityEngine.Video
{
    public partial class VideoClip : Object { }

    public partial class VideoPlayer : Behaviour { }
}

namespace UnityEngine.UIElements
{
    public partial class VisualElement { }
}

namespace UnityEngine.UIElements.Experimental
{
    public static partial class Easing { }
}

namespace UnityEngine.AI
{
    public partial class NavMeshAgent : Behaviour { }
}

namespace UnityEngine
{
    public partial class GraphicsBuffer { }
}

namespace Unity.Profiling
{
    public partial struct ProfilerMarker { }
}
