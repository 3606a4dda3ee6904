/*
 * Runs the game headless from text commands. The constructor resets the engine's and the game's
 * static state, then hooks scene and prefab building, logging, the data folder and quit requests
 * into the host. Run loads scene 0 and reads one command per line until quit is requested or input
 * ends. Commands step frames, press keys and buttons, move the pointer, or print every visible
 * text through Screen. Each frame's down/up input is cleared after its step, and MouseMessages
 * keeps the hovered and pressed collider between calls to send Unity's OnMouse* messages.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    /// <summary>One run of the game: scene 0 loaded, then the player loop driven by input lines.</summary>
    public class Game
    {
        /// <summary>
        /// Receives Debug log lines, the "host:" error messages and Screen dumps.
        /// </summary>
        readonly TextWriter output;
        int? exitCode;

        public Game(string dataFolder, TextWriter output)
        {
            this.output = output;
            Engine.Reset();
            SceneManager.Reset();
            SceneHost.Reset();
            PhysicsWorld.Reset();
            Wire.Reset();
            Steamworks.SteamAPI.Reset();
            // Runs after the engine resets and before the hooks below are set.
            ResetGameStatics();
            SceneHost.Prepare = Wire.Fill;
            Pointer.Reset();
            InputState.Current = new InputState();
            Directory.CreateDirectory(dataFolder);
            Application.persistentDataPath = Path.GetFullPath(dataFolder);
            Debug.Sink = (type, line) => output.WriteLine(line);
            Application.QuitRequested = code => exitCode ??= code;
            SceneHost.SceneNames = Scenes.Names;
            SceneHost.BuildScene = Scenes.Build;
            SceneHost.BuildPrefab = Prefabs.Build;
            SceneHost.ListResources = Prefabs.List;
        }

        /// <summary>Each start is a fresh process: the game's static fields begin as their initializers set them.</summary>
        static void ResetGameStatics()
        {
            // Generic type definitions are skipped because their static fields cannot be set
            // without type arguments.
            foreach (var type in typeof(Inventory).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            {
                // DeclaredOnly handles each field once, on its declaring type. Const and readonly
                // fields are left alone; the rest go to default: a zeroed struct, or null.
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if (!field.IsLiteral && !field.IsInitOnly)
                        field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                // The type initializer is then called directly through emitted IL, which skips
                // visibility checks. This reassigns every field, readonly ones included, to its
                // initializer's value.
                if (type.TypeInitializer == null) continue;
                var rerun = new System.Reflection.Emit.DynamicMethod("Rerun", null, Type.EmptyTypes, type.Module, true);
                var il = rerun.GetILGenerator();
                il.Emit(System.Reflection.Emit.OpCodes.Call, type.TypeInitializer);
                il.Emit(System.Reflection.Emit.OpCodes.Ret);
                rerun.Invoke(null, null);
            }
        }

        public int Run(TextReader input)
        {
            SceneManager.LoadFirstScene(0);
            string line;
            // Ends on a quit request or at the end of input, whichever comes first.
            while (exitCode == null && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                // Blank lines and lines starting with # are skipped.
                if (line.Length == 0 || line.StartsWith("#")) continue;
                // A bad command (FormatException or ArgumentException) is reported with a "host:"
                // prefix. Any other exception is logged as the game's own. The loop continues in
                // both cases.
                try { Command(line); }
                catch (Exception e) when (e is FormatException || e is ArgumentException)
                {
                    output.WriteLine("host: " + e.Message);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            output.Flush();
            return exitCode ?? 0;
        }

        /// <summary>
        /// The invariant culture parses "0.5" the same under any locale. Bad text throws
        /// FormatException, which Run reports.
        /// </summary>
        static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        void Command(string line)
        {
            // Splits only at the first space, so "mouse 10 20" gives the verb "mouse" and the rest
            // "10 20".
            var parts = line.Split(' ', 2);
            string verb = parts[0], rest = parts.Length > 1 ? parts[1].Trim() : "";
            switch (verb)
            {
                // The cast truncates: "frames 2.9" runs 2 frames.
                case "frames": Frames((int)Number(rest)); break;
                case "wait":
                    // Steps one frame at a time. The 1e-4 slack keeps float rounding from adding a
                    // frame. For example, "wait 0.5" at time 1.0 stops once Time.time reaches
                    // 1.4999.
                    var until = Time.time + Number(rest);
                    while (exitCode == null && Time.time < until - 1e-4f) Frames(1);
                    break;
                case "press": Press(rest, true); break;
                case "release": Press(rest, false); break;
                // One frame with the key down lets the game see the press; one frame after release
                // lets it see the release.
                case "tap": Press(rest, true); Frames(1); Press(rest, false); Frames(1); break;
                case "mouse": Mouse(rest); break;
                case "click":
                    // "right" maps to Mouse1 and "middle" to Mouse2. Anything else, including an
                    // empty argument, maps to Mouse0.
                    int button = rest == "right" ? 1 : rest == "middle" ? 2 : 0;
                    Press("Mouse" + button, true); Frames(1); Press("Mouse" + button, false); Frames(1);
                    break;
                case "type": InputState.Current.Type(rest); Frames(1); break;
                case "screen": output.Write(Screen()); break;
                case "quit": exitCode = 0; break;
                default: throw new ArgumentException("unknown command: " + line);
            }
        }

        /// <summary>Runs N frames of the player loop; what went down or up is forgotten after each.</summary>
        public void Frames(int n)
        {
            // Stops early if a frame requested quit.
            for (int i = 0; i < n && exitCode == null; i++)
            {
                Engine.Step();
                // Clearing after the step makes each down or up flag last exactly one frame.
                InputState.Current.ClearFrame();
            }
        }

        /// <summary>
        /// Tries a case-insensitive KeyCode name first and falls back to InputState's own names.
        /// </summary>
        static KeyCode Key(string name) => Enum.TryParse<KeyCode>(name, true, out var k) ? k : InputState.KeyFromName(name);

        void Press(string key, bool down)
        {
            var s = InputState.Current;
            // A "pad:" key goes to the gamepad and skips the mouse handling below.
            if (key.StartsWith("pad:")) { if (down) s.PressPad(key.Substring(4)); else s.ReleasePad(key.Substring(4)); return; }
            var code = Key(key);
            if (down) s.Press(code); else s.Release(code);
            // Mouse0 to Mouse2 also drive Pointer and the OnMouse* messages, as buttons 0 to 2.
            if (code >= KeyCode.Mouse0 && code <= KeyCode.Mouse2)
            {
                int b = code - KeyCode.Mouse0;
                if (down) { Pointer.Down(b); MouseMessages.Down(); } else { Pointer.Up(b); MouseMessages.Up(); }
            }
        }

        void Mouse(string rest)
        {
            // Two numbers form a raw screen position and clear the UI target. Anything else is an
            // object path. A missing object throws ArgumentException, which Run reports.
            var xy = rest.Split(' ');
            if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
            {
                EventSystem.PointerTarget = null;
                InputState.Current.MoveMouse(new Vector3(x, y, 0));
            }
            else
            {
                var go = (rest.Contains('[') ? Find(rest) : GameObject.Find(rest)) ?? throw new ArgumentException("no active object at " + rest);
                EventSystem.PointerTarget = go;
                InputState.Current.MoveMouse(ScreenPoint(go));
            }
            // Runs after either branch so hover state follows the new position.
            Pointer.Moved();
            MouseMessages.Moved();
        }

        /// <summary>An active object by path where a part "NAME[N]" is the Nth of the children so named (clones share a name).</summary>
        static GameObject Find(string path)
        {
            var parts = path.Split('/');
            Transform t = null;
            foreach (var part in parts)
            {
                // "Slot[2]" becomes the name "Slot" with 2 matches skipped. A part starting with
                // "[" or with an unparsable number is used whole, because TryParse leaves n at 0
                // on failure.
                int open = part.LastIndexOf('['), n = 0;
                var name = open > 0 && part.EndsWith("]") && int.TryParse(part.Substring(open + 1, part.Length - open - 2), out n) ? part.Substring(0, open) : part;
                var candidates = t == null ? Engine.Roots().Select(g => g.transform) : Enumerable.Range(0, t.childCount).Select(t.GetChild);
                t = candidates.Where(c => c.name == name && c.gameObject.activeInHierarchy).Skip(n).FirstOrDefault();
                if (t == null) return null;
            }
            return t.gameObject;
        }

        /// <summary>Where an object stands on the screen: UI in screen space as it is, world objects through the main camera.</summary>
        static Vector3 ScreenPoint(GameObject go)
        {
            var canvas = go.GetComponentInParent<Canvas>();
            // UI under no canvas or an overlay canvas already stands in screen pixels. Without a
            // main camera, the raw position is returned.
            if (go.transform is RectTransform && (canvas == null || canvas.renderMode == RenderMode.ScreenSpaceOverlay)) return go.transform.position;
            var cam = Camera.main;
            return cam == null ? go.transform.position : cam.WorldToScreenPoint(go.transform.position);
        }

        /// <summary>
        /// Joins names from the root down, for example "Canvas/Panel/Label".
        /// </summary>
        public static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

        /// <summary>The screen's stand-in: every active text, with its object's path.</summary>
        public static string Screen()
        {
            var sb = new StringBuilder();
            sb.AppendLine("scene: " + SceneManager.GetActiveScene().name);
            foreach (var root in Engine.Roots())
                foreach (var c in root.GetComponentsInChildren<Graphic>())
                {
                    // Only Text and TMP_Text carry text. Disabled or empty ones are skipped, and
                    // newlines are escaped so each entry stays on one line.
                    string text = c is Text t ? t.text : c is TMPro.TMP_Text tmp ? tmp.text : null;
                    if (text != null && c.enabled && text.Length > 0) sb.AppendLine(PathOf(c.transform) + ": " + text.Replace("\n", "\\n"));
                }
            return sb.ToString();
        }
    }

    /// <summary>Unity's OnMouse* messages to the collider under the pointer, through the main camera.</summary>
    static class MouseMessages
    {
        /// <summary>
        /// The collider last under the pointer, and the one the current press began on.
        /// </summary>
        static GameObject over, pressed;
        static GameObject Hit()
        {
            var cam = Camera.main;
            if (cam == null) return null;
            var ray = cam.ScreenPointToRay(Input.mousePosition);
            // 3D colliders are tried first; a 2D hit counts only if the 3D raycast misses.
            if (Physics.Raycast(ray, out var hit)) return hit.collider.gameObject;
            var hit2 = Physics2D.GetRayIntersection(ray);
            return hit2.collider != null ? hit2.collider.gameObject : null;
        }
        public static void Moved()
        {
            var now = Hit();
            // No messages are sent while the pointer stays over the same collider or over none.
            if (now == over) return;
            if (over != null) over.SendMessage("OnMouseExit", SendMessageOptions.DontRequireReceiver);
            over = now;
            if (over != null) over.SendMessage("OnMouseEnter", SendMessageOptions.DontRequireReceiver);
        }
        public static void Down() { pressed = Hit(); if (pressed != null) pressed.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver); }
        public static void Up()
        {
            if (pressed == null) return;
            pressed.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
            // OnMouseUpAsButton follows only when the release is over the collider the press began
            // on.
            if (Hit() == pressed) pressed.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver);
            pressed = null;
        }
    }
}
