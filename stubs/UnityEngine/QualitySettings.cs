// Stand-in for members of Unity's engine (UnityEngine.QualitySettings) that Inventory's video settings call:
// the settings keep their values; nothing is rendered.
namespace UnityEngine
{
    public static partial class QualitySettings
    {
        // 0 = don't wait for the vertical blank, 1 = every one (the video settings' VSync toggle).
        public static int vSyncCount { get; set; } = 1;
    }
}
