/*
 * Builds the game's scenes in code: Build chooses a scene builder by name, and the helpers below
 * make the UI objects, canvases and hover hooks that those builders share.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>The game's scenes, built in code where Unity would load them from scene files.</summary>
    public static partial class Scenes
    {
        public static readonly string[] Names = { "Boot", "Game" };

        /// <summary>
        /// Names lists the only two names this switch accepts; any other name, null included,
        /// throws ArgumentException.
        /// </summary>
        public static void Build(string name)
        {
            switch (name)
            {
                case "Boot": Boot(); break;
                case "Game": Game(); break;
                default: throw new ArgumentException("no scene " + name);
            }
        }

        /// <summary>A UI object under a parent, with a RectTransform, on Unity's UI layer.</summary>
        internal static GameObject UI(string name, Transform parent, params Type[] components)
        {
            var go = new GameObject(name, typeof(RectTransform)) { layer = LayerMask.NameToLayer("UI") };
            // Passing false keeps the object's local position, rotation and scale, and a null
            // parent, as Canvas passes, leaves the object at the scene root.
            go.transform.SetParent(parent, false);
            foreach (var c in components) go.AddComponent(c);
            return go;
        }

        internal static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

        /// <summary>The pointer entering and leaving a UI object, as its EventTrigger's entries call them.</summary>
        internal static void Hover(GameObject go, Action enter, Action exit)
        {
            // An EventTrigger already on the object is reused, so each call appends two more
            // entries, and calling it twice on one object runs both pairs of callbacks.
            var hover = go.GetComponent<UnityEngine.EventSystems.EventTrigger>() ?? go.AddComponent<UnityEngine.EventSystems.EventTrigger>();
            foreach (var (id, call) in new[] { (UnityEngine.EventSystems.EventTriggerType.PointerEnter, enter), (UnityEngine.EventSystems.EventTriggerType.PointerExit, exit) })
            {
                var entry = new UnityEngine.EventSystems.EventTrigger.Entry { eventID = id };
                entry.callback.AddListener(_ => call());
                hover.triggers.Add(entry);
            }
        }

        internal static Canvas Canvas(string name)
        {
            var go = UI(name, null, typeof(Canvas), typeof(CanvasScaler));
            var rt = (RectTransform)go.transform;
            // Sizes the canvas to the screen and centres it: on a 1920 by 1080 screen it gets size
            // 1920 x 1080 and position (960, 540, 0).
            rt.sizeDelta = new Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
            rt.position = new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f, 0);
            return go.GetComponent<Canvas>();
        }
    }
}
