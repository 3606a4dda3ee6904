// Stand-in additions to Unity's core for the save, settings and audio scripts: text assets, the log call with
// options, system info and quality settings (held values; nothing is rendered).
using System;

namespace UnityEngine
{
    public enum LogOption { None = 0, NoStacktrace = 1 }

    public static partial class Debug
    {
        public static void LogFormat(LogType logType, LogOption logOptions, Object context, string format, params object[] args) => Write(logType, string.Format(format, args));
    }

    /// <summary>A text or binary file asset; a placeholder one (from Resources) is empty.</summary>
    public partial class TextAsset : Object
    {
        readonly string content = "";
        public TextAsset() { }
        public TextAsset(string text) { content = text ?? ""; }
        public string text => content;
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(content);
        public override string ToString() => content;
    }

    public static partial class SystemInfo
    {
        /// <summary>Video memory in megabytes that the start's machine reports; a plain card's worth.</summary>
        public static int graphicsMemorySize { get; set; } = 4096;
    }

    public enum ShadowResolution { Low, Medium, High, VeryHigh }

    public static partial class QualitySettings
    {
        public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.High;
    }
}
