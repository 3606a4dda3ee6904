// Stand-in for Unity modules that parts 8 and 9 of the game's scripts name and the core lacks: the video player
// (UnityEngine.Video: a clip is held, nothing is shown), and the modules that some files only import
// (UIElements, AI, GraphicsBuffer, Unity.Profiling); and the immediate-mode GUI (GUI, ScaleMode).
namespace UnityEngine.Video
{
    public partial class VideoClip : Object { }

    public partial class VideoPlayer : Behaviour
    {
        public VideoClip clip;
        public bool isPlaying { get; private set; }
        public void Stop() => isPlaying = false;
    }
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

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    /// <summary>Unity's immediate-mode GUI (OnGUI): nothing is drawn; a window runs its contents, a button reports a
    /// click inside its rectangle (GUI space: y down from the top of the screen).</summary>
    public static partial class GUI
    {
        public delegate void WindowFunction(int id);
        public static Color color = Color.white;
        public static int depth;

        static bool ClickedIn(Rect r)
        {
            var s = StandIn.InputState.Current;
            var p = new Vector2(s.mousePosition.x, Screen.height - s.mousePosition.y);
            return s.Down(KeyCode.Mouse0) && r.Contains(p);
        }

        public static void Label(Rect position, string text) { }
        public static bool Button(Rect position, string text) => ClickedIn(position);
        public static string TextField(Rect position, string text) => text;
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            func?.Invoke(id);
            return clientRect;
        }
        public static void DragWindow(Rect position) { }
    }
}
