// Stand-in for Unity's runtime services: Time, Debug, Application, Screen, Cursor, PlayerPrefs (a file in the
// data folder), JsonUtility (handed on to Newtonsoft.Json with Unity's field rules), Resources (prefabs from the
// start, blank placeholder art), yield instructions and the serialization attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static partial class Time
    {
        public static float time, deltaTime, unscaledTime, unscaledDeltaTime, fixedTime, realtimeSinceStartup, timeSinceLevelLoad, smoothDeltaTime;
        public static double timeAsDouble => time;
        public static double realtimeSinceStartupAsDouble => realtimeSinceStartup;
        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 0.3333333f;
        public static float timeScale = 1f;
        public static int frameCount;
        public static float fixedUnscaledDeltaTime => fixedDeltaTime;
        public static float fixedUnscaledTime => fixedTime;
        public static bool inFixedTimeStep => inFixedStep;
        internal static bool inFixedStep;
        internal static void BeginFrame(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            // Advances by the frame step handed in rather than reading a wall clock, so here real
            // time only moves as fast as frames are begun, unlike Unity, where this is measured
            // time.
            realtimeSinceStartup += dt;
            // The scaled step is not capped at maximumDeltaTime in this stub, whereas Unity limits
            // deltaTime to that value.
            deltaTime = dt * timeScale;
            // No smoothing is done here: the value is just this frame's deltaTime, while Unity
            // averages it over recent frames.
            smoothDeltaTime = deltaTime;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = fixedTime = realtimeSinceStartup = timeSinceLevelLoad = 0; timeScale = 1; frameCount = 0; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public interface ILogger { void Log(object message); bool logEnabled { get; set; } }
    class ConsoleLogger : ILogger { public bool logEnabled { get; set; } = true; public void Log(object message) => Debug.Log(message); }

    public static partial class Debug
    {
        /// <summary>Where log lines go; the start points it at its output.</summary>
        public static Action<LogType, string> Sink = (type, msg) => Console.WriteLine(msg);
        public static ILogger unityLogger { get; } = new ConsoleLogger();
        public static bool isDebugBuild => false;
        public static bool developerConsoleVisible { get; set; }
        static void Write(LogType t, object m)
        {
            if (!unityLogger.logEnabled) return;
            var text = m?.ToString() ?? "Null";
            string line = t switch { LogType.Warning => "Warning: " + text, LogType.Error => "Error: " + text, LogType.Assert => "Assert: " + text, LogType.Exception => "Exception: " + text, _ => text };
            Sink(t, line);
            Application.RaiseLog(text, t);
        }
        public static void Log(object message) => Write(LogType.Log, message);
        public static void Log(object message, Object context) => Write(LogType.Log, message);
        public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, message);
        public static void LogWarningFormat(string format, params object[] args) => Write(LogType.Warning, string.Format(format, args));
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogError(object message, Object context) => Write(LogType.Error, message);
        public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args));
        public static void LogException(Exception e) => Write(LogType.Exception, e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        public static void LogException(Exception e, Object context) => LogException(e);
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c, float duration = 0, bool depthTest = true) { }
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c, float duration = 0, bool depthTest = true) { }
        public static void Break() { }
        public static void ClearDeveloperConsole() { }
    }

    public partial class UnityException : Exception { public UnityException() { } public UnityException(string message) : base(message) { } }
    public partial class MissingReferenceException : Exception { public MissingReferenceException(string message) : base(message) { } }
    public partial class MissingComponentException : Exception { public MissingComponentException(string message) : base(message) { } }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, PS4 = 25, XboxOne = 27, Switch = 32 }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }

    public static partial class Application
    {
        /// <summary>The data folder; the start chooses it.</summary>
        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "data");
        /// <summary>
        /// Points at the same folder as persistentDataPath in this stub, whereas in Unity dataPath
        /// is the game's own install data folder.
        /// </summary>
        public static string dataPath => persistentDataPath;
        public static string streamingAssetsPath => Path.Combine(persistentDataPath, "StreamingAssets");
        public static string temporaryCachePath => Path.GetTempPath();
        public static string version { get; set; } = "1.0";
        public static string productName { get; set; } = "Cornucopia";
        public static string companyName { get; set; } = "";
        public static string unityVersion => "2021.3";
        public static string identifier => "com.cornucopia.game";
        /// <summary>
        /// Fixed to the Linux player and English in this stub, whatever machine it runs on, whereas
        /// Unity reports the actual platform and system language.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage => SystemLanguage.English;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool isFocused => true;
        public static bool isMobilePlatform => false;
        public static bool isConsolePlatform => false;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static bool isQuitting { get; private set; }
        public static event Action quitting;
        public static event Func<bool> wantsToQuit;
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        /// <summary>
        /// The stack trace passed on is always empty here, whereas Unity supplies one with the
        /// logged message.
        /// </summary>
        internal static void RaiseLog(string text, LogType t) => logMessageReceived?.Invoke(text, "", t);
        public static void Quit() => Quit(0);
        public static void Quit(int exitCode)
        {
            if (wantsToQuit != null && wantsToQuit.GetInvocationList().Any(d => !((Func<bool>)d)())) return;
            isQuitting = true;
            quitting?.Invoke();
            foreach (var b in Engine.behaviours.ToList()) if (b is MonoBehaviour) Engine.CallMessage(b, "OnApplicationQuit", null);
            QuitRequested?.Invoke(exitCode);
        }
        /// <summary>The start's handler for Quit.</summary>
        public static Action<int> QuitRequested;
        /// <summary>
        /// Only logs the address in this stub; Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }
    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }
    public partial struct Resolution
    {
        public int width, height;
        public RefreshRate refreshRateRatio;
        public int refreshRate { get => (int)refreshRateRatio.value; set => refreshRateRatio = new RefreshRate { numerator = (uint)value, denominator = 1 }; }
        public override string ToString() => $"{width} x {height} @ {refreshRate}Hz";
    }
    public partial struct RefreshRate { public uint numerator, denominator; public double value => denominator == 0 ? 0 : (double)numerator / denominator; }

    public static partial class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static float dpi => 96;
        public static bool fullScreen { get; set; } = true;
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        /// <summary>
        /// Built from the window size set by SetResolution, whereas Unity reports the monitor's
        /// current mode.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        /// <summary>
        /// A fixed list of two modes in this stub, not the display's real list as in Unity.
        /// </summary>
        public static Resolution[] resolutions => new[] { new Resolution { width = 1280, height = 720, refreshRate = 60 }, new Resolution { width = 1920, height = 1080, refreshRate = 60 } };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        public static void SetResolution(int w, int h, FullScreenMode mode) { width = w; height = h; fullScreenMode = mode; }
        /// <summary>
        /// The refresh rate argument is dropped here, unlike Unity, which requests it.
        /// </summary>
        public static void SetResolution(int w, int h, bool full, int refresh) => SetResolution(w, h, full);
        public static int sleepTimeout { get; set; }
        /// <summary>A fresh start's screen: full HD, full screen.</summary>
        internal static void Reset() { width = 1920; height = 1080; fullScreen = true; fullScreenMode = FullScreenMode.FullScreenWindow; }
    }

    public enum CursorLockMode { None, Locked, Confined }
    public enum CursorMode { Auto, ForceSoftware }
    public static partial class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        /// <summary>
        /// Empty in this stub, so the cursor image never changes, whereas Unity swaps in the given
        /// texture.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { }
    }

    public static partial class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath)) : new Dictionary<string, object>();
                }
                return values;
            }
        }
        internal static void Forget() => values = null;
        /// <summary>
        /// Each setter, like DeleteKey and DeleteAll, writes the whole file at once in this stub,
        /// whereas Unity keeps changes in memory until Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = (long)value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = (double)value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is long l ? (int)l : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && (v is double || v is long) ? Convert.ToSingle(v) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }
    }

    public static partial class JsonUtility
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityContractResolver(),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) => obj == null ? "" : JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, settings);
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            var obj = Activator.CreateInstance(type, true);
            JsonConvert.PopulateObject(json, obj, settings);
            return obj;
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite) => JsonConvert.PopulateObject(json, objectToOverwrite, settings);

        /// <summary>Unity's rules: public or [SerializeField] fields, no properties, no dictionaries, no object references.</summary>
        class UnityContractResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType) =>
                SerializationRules.SerializedFields(objectType).Where(f => SerializationRules.JsonSerializable(f.FieldType)).Cast<MemberInfo>().ToList();
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = p.Writable = true;
                return p;
            }
        }
    }

    public static partial class Resources
    {
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        /// <summary>
        /// Asks only for a GameObject in this stub, so non-prefab assets loaded through this
        /// overload are missed, whereas Unity's untyped Load returns an asset of any type found at
        /// the path.
        /// </summary>
        public static Object Load(string path) => Load(path, typeof(GameObject));
        public static Object Load(string path, Type type)
        {
            if (typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type))
            {
                var prefab = SceneHost.LoadPrefab(path);
                if (prefab == null) return null;
                return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : prefab;
            }
            if (type == typeof(TextAsset) && TextFile(path) is string file) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            // Any other type gives a blank placeholder named after the path even when no such
            // asset exists, unlike Unity, which returns null for a missing asset.
            return Placeholder.Make(type, path);
        }
        /// <summary>The game's text assets ship as files in the Resources folder beside the program (path plus extension).</summary>
        static string TextFile(string path) => new[] { ".csv", ".txt", ".json", ".bytes" }
            .Select(ext => Path.Combine(AppContext.BaseDirectory, "Resources", path + ext)).FirstOrDefault(File.Exists);
        public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();
        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        /// <summary>Blank placeholder art for each asset that the start lists in the folder.</summary>
        public static Object[] LoadAll(string path, Type type) =>
            (SceneHost.ListResources?.Invoke(path) ?? new string[0]).Select(n => Placeholder.Make(type, n)).ToArray();
        /// <summary>
        /// Loads at once and hands back an already finished request, unlike Unity, where isDone
        /// only turns true on a later frame.
        /// </summary>
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest { asset = Load<T>(path) };
        public static ResourceRequest LoadAsync(string path) => new ResourceRequest { asset = Load(path) };
        /// <summary>
        /// Does nothing in this stub, whereas Unity frees the asset from memory.
        /// </summary>
        public static void UnloadAsset(Object o) { }
        /// <summary>
        /// Returns an operation already marked done without freeing anything, unlike Unity, which
        /// unloads assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { done = true };
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Engine.FindObjects(typeof(T), true).Cast<T>().ToArray();
    }

    public partial class ResourceRequest : AsyncOperation
    {
        public Object asset;
        public ResourceRequest() { done = true; }
    }

    // ---- yield instructions ----
    public partial class YieldInstruction { }
    public sealed partial class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed partial class WaitForFixedUpdate : YieldInstruction { }
    public sealed partial class WaitForEndOfFrame : YieldInstruction { }
    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public partial class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float until = -1;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting { get { if (until < 0) until = Time.realtimeSinceStartup + waitTime; if (Time.realtimeSinceStartup < until) return true; until = -1; return false; } }
    }
    public sealed partial class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }
    public sealed partial class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }
    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal object waitFor;
        internal float waitUntilTime = -1;
        internal bool realtime, done;
        internal int resumeFrame;
        internal Coroutines.Phase phase;
        internal void Stop() => Coroutines.Stop(this);
    }
    public partial class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone => done;
        /// <summary>
        /// Jumps straight from 0 to 1 here, with no intermediate values, unlike Unity's progress.
        /// </summary>
        public float progress => done ? 1f : 0f;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed;
        internal void Complete() { done = true; completed?.Invoke(this); }
    }

    // ---- attributes ----
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeReference : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class PropertyAttribute : Attribute { }
    public sealed partial class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public sealed partial class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
    public sealed partial class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    public sealed partial class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }
    public sealed partial class MinAttribute : PropertyAttribute { public MinAttribute(float min) { } }
    public sealed partial class TextAreaAttribute : PropertyAttribute { public TextAreaAttribute() { } public TextAreaAttribute(int minLines, int maxLines) { } }
    public sealed partial class MultilineAttribute : PropertyAttribute { public MultilineAttribute() { } public MultilineAttribute(int lines) { } }
    public sealed partial class ColorUsageAttribute : PropertyAttribute { public ColorUsageAttribute(bool showAlpha) { } public ColorUsageAttribute(bool showAlpha, bool hdr) { } }
    public sealed partial class GradientUsageAttribute : PropertyAttribute { public GradientUsageAttribute(bool hdr) { } }
    public sealed partial class DelayedAttribute : PropertyAttribute { }
    /// <summary>
    /// The required types are discarded here rather than kept on the attribute as Unity does, so
    /// nothing can read them back from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type a) { } public RequireComponent(Type a, Type b) { } public RequireComponent(Type a, Type b, Type c) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteAlways : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } public AddComponentMenu(string menu, int order) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DefaultExecutionOrder : Attribute { public DefaultExecutionOrder(int order) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } public int order { get; set; } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class SelectionBaseAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class HelpURLAttribute : Attribute { public HelpURLAttribute(string url) { } }
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)] public sealed class ContextMenu : Attribute { public ContextMenu(string name) { } public ContextMenu(string name, bool validate) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class ContextMenuItemAttribute : Attribute { public ContextMenuItemAttribute(string name, string function) { } }
    [AttributeUsage(AttributeTargets.Method)] public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute { public RuntimeInitializeOnLoadMethodAttribute() { } public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType t) { } }
    public enum RuntimeInitializeLoadType { AfterSceneLoad, BeforeSceneLoad, AfterAssembliesLoaded, BeforeSplashScreen, SubsystemRegistration }
    [AttributeUsage(AttributeTargets.All)] public sealed class ImageEffectOpaque : Attribute { }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class FormerlySerializedAsAttribute : Attribute { public FormerlySerializedAsAttribute(string oldName) { } }
}

namespace UnityEngine.StandIn
{
    /// <summary>The start's side of scenes and prefabs: it builds in code what Unity would load from files.</summary>
    public static partial class SceneHost
    {
        /// <summary>Scene names by build index.</summary>
        public static string[] SceneNames = new string[0];
        /// <summary>Builds the named scene's objects.</summary>
        public static Action<string> BuildScene;
        /// <summary>The names of the art assets in a Resources folder.</summary>
        public static Func<string, string[]> ListResources;
        /// <summary>Builds the prefab at a Resources path, or returns null when there is none.</summary>
        public static Func<string, GameObject> BuildPrefab;
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static GameObject LoadPrefab(string path)
        {
            if (prefabs.TryGetValue(path, out var p) && p != null) return p;
            if (BuildPrefab == null) return null;
            p = Engine.BuildAsset(() => BuildPrefab(path));
            prefabs[path] = p;
            return p;
        }
        public static void Reset() { prefabs.Clear(); PlayerPrefs.Forget(); }

        /// <summary>
        /// Marks an object that the start builds as the code reaches it: a stand-in component (never a game script) that
        /// the code asks it for is added then, and a child that the code asks for by index or name is made then (itself built so).
        /// </summary>
        public static void BuildWhenReached(GameObject go) => go.builtWhenReached = true;
        /// <summary>What the start gives a game script made when reached, before it wakes (its scene references).</summary>
        public static Action<Component> Prepare;

        static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>
        {
            [typeof(UI.Graphic)] = typeof(UI.Image), [typeof(UI.MaskableGraphic)] = typeof(UI.Image),
            [typeof(TMPro.TMP_Text)] = typeof(TMPro.TextMeshProUGUI), [typeof(Renderer)] = typeof(SpriteRenderer),
            [typeof(Collider)] = typeof(BoxCollider), [typeof(Collider2D)] = typeof(BoxCollider2D),
        };

        internal static Component Reached(GameObject go, Type type)
        {
            if (!go.builtWhenReached || go.destroyed || !typeof(Component).IsAssignableFrom(type)) return null;
            if (concrete.TryGetValue(type, out var c)) type = c;
            if (type == typeof(RectTransform)) return go.AddComponent(type);
            if (type.IsAbstract || type.IsInterface || typeof(Transform).IsAssignableFrom(type)) return null;
            // Only the engine's own parts (renderers, colliders, UI, texts, the packages' parts); a game script is
            // only where the scene or the prefab puts it.
            if (type.Assembly != typeof(GameObject).Assembly) return null;
            if (typeof(UI.Graphic).IsAssignableFrom(type) && !(go.transform is RectTransform)) go.AddComponent(typeof(RectTransform));
            return go.AddComponent(type, Prepare);
        }

        internal static Transform ReachedChild(Transform parent, string name)
        {
            var child = new GameObject(name, parent is RectTransform);
            child.builtWhenReached = true;
            child.transform.SetParent(parent, false);
            return child.transform;
        }
    }

    /// <summary>Blank placeholder art: an object of the asked type, named after its path.</summary>
    public static partial class Placeholder
    {
        public static Object Make(Type type, string path)
        {
            if (type.IsAbstract || type == typeof(Object)) type = typeof(Texture2D);
            var o = type == typeof(Sprite) ? Sprite.Create(new Texture2D(16, 16), new Rect(0, 0, 16, 16), new Vector2(0.5f, 0.5f)) : (Object)Activator.CreateInstance(type, true);
            o.name = path == null ? type.Name : path.Substring(path.LastIndexOf('/') + 1);
            return o;
        }
    }

    /// <summary>Unity's serialization rules: which fields it keeps, what it gives unassigned ones, and how it copies them.</summary>
    public static partial class SerializationRules
    {
        static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();
        static bool StandInType(Type t) => t.Assembly == typeof(SerializationRules).Assembly;

        public static FieldInfo[] SerializedFields(Type type)
        {
            if (cache.TryGetValue(type, out var f)) return f;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var fi in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (fi.IsInitOnly || fi.IsNotSerialized || fi.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute))) continue;
                    if (fi.IsPublic || fi.IsDefined(typeof(SerializeField)) || fi.IsDefined(typeof(SerializeReference)) || StandInType(t)) list.Add(fi);
                }
            return cache[type] = list.ToArray();
        }

        public static bool JsonSerializable(Type t)
        {
            if (typeof(Object).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.IsGenericType && t.GetGenericTypeDefinition() != typeof(List<>)) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && JsonSerializable(t.GetElementType());
            if (t.IsGenericType) return JsonSerializable(t.GetGenericArguments()[0]);
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
            return t.IsSerializable || StandInType(t);
        }

        static bool DefaultInstance(Type t) =>
            !t.IsAbstract && !t.IsInterface && !typeof(Object).IsAssignableFrom(t) && !t.IsValueType && t != typeof(string)
            && !typeof(Delegate).IsAssignableFrom(t) && (t.IsSerializable || StandInType(t)) && !t.IsGenericTypeDefinition
            && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;

        /// <summary>What Unity's loader gives a new component's unassigned serialized fields.</summary>
        public static void ApplyDefaults(object target, int depth = 0)
        {
            if (depth > 7 || StandInType(target.GetType())) return;
            foreach (var f in SerializedFields(target.GetType()))
            {
                if (f.GetValue(target) != null) continue;
                var t = f.FieldType;
                if (t == typeof(string)) f.SetValue(target, "");
                else if (t.IsArray && t.GetArrayRank() == 1) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(t));
                else if (DefaultInstance(t))
                {
                    object inst;
                    try { inst = Activator.CreateInstance(t, true); } catch { continue; }
                    f.SetValue(target, inst);
                    ApplyDefaults(inst, depth + 1);
                }
            }
        }

        /// <summary>Instantiate's copy: serialized fields, references inside the cloned hierarchy remapped.</summary>
        public static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            foreach (var f in SerializedFields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is Delegate || depth > 7) return v;
            if (v is Array a)
            {
                var copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) list.Add(CopyValue(e, map, depth + 1));
                return list;
            }
            if (t.IsValueType) return v;
            if (!t.IsSerializable && !StandInType(t)) return v;
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return v;
            var n = Activator.CreateInstance(t, true);
            foreach (var f in SerializedFields(t)) f.SetValue(n, CopyValue(f.GetValue(v), map, depth + 1));
            return n;
        }
    }
}
