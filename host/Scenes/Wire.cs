using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    /// <summary>
    /// What the scene file assigns and the code only holds: each object reference of a scene component that the
    /// start does not build by hand becomes a plain object of the field's type (named after the field, with blank
    /// art), under one holder object. Game scripts are not invented: those fields stay as the start builds them.
    /// </summary>
    static class Wire
    {
        static Transform holder;
        /// <summary>References ("Class.field") that the scene leaves empty: the code sets them while playing and reads empty as none.</summary>
        public static readonly HashSet<string> LeftEmpty = new HashSet<string>();
        /// <summary>Objects the scene holds as prefab instances: their scripts hold what the prefab holds, nothing more.</summary>
        public static readonly HashSet<GameObject> FromPrefab = new HashSet<GameObject>();

        public static void Fill(Component c)
        {
            for (var t = c.transform; t != null; t = t.parent) if (FromPrefab.Contains(t.gameObject)) return;
            if (holder == null) { holder = new GameObject("Scene objects").transform; SceneHost.BuildWhenReached(holder.gameObject); }
            foreach (var f in SerializationRules.SerializedFields(c.GetType()))
            {
                if (f.DeclaringType.Assembly == typeof(GameObject).Assembly || LeftEmpty.Contains(f.DeclaringType.Name + "." + f.Name)) continue;
                var value = f.GetValue(c) as UnityEngine.Object;
                if (value != null) continue;
                var made = Make(f.FieldType, f.Name);
                if (made != null) f.SetValue(c, made);
            }
        }

        static bool StandIn(Type t) => t.Assembly == typeof(GameObject).Assembly || t.Assembly.GetName().Name == "UnityStandIns";

        public static UnityEngine.Object Make(Type t, string name)
        {
            if (t == typeof(GameObject))
            {
                // A panel, menu or festival object that the game's code switches on starts off, as the scene has it.
                var go = Child(name, false);
                if (SwitchedOn.Contains(name)) go.SetActive(false);
                return go;
            }
            if (typeof(Transform).IsAssignableFrom(t)) return Child(name, t == typeof(RectTransform)).transform;
            if (typeof(Component).IsAssignableFrom(t) && !StandIn(t))
                return SceneInstance(t);
            if (typeof(Component).IsAssignableFrom(t))
                return StandIn(t) && !t.IsAbstract ? Child(name, typeof(UnityEngine.UI.Graphic).IsAssignableFrom(t)).AddComponent(t) : null;
            if (typeof(UnityEngine.Object).IsAssignableFrom(t) && !t.IsAbstract && StandIn(t) && !typeof(ScriptableObject).IsAssignableFrom(t))
                return Placeholder.Make(t, name);
            return null;
        }

        /// <summary>A game script that the scene holds once: the reference points at that one.</summary>
        static UnityEngine.Object SceneInstance(Type t)
        {
            var all = UnityEngine.Object.FindObjectsOfType(t, true);
            if (all.Length == 1) return all[0];
            if (all.Length > 1 || t.IsAbstract || !typeof(MonoBehaviour).IsAssignableFrom(t)) return null;
            // A game script that the scene holds and the start does not build by hand waits inactive, as the
            // scene's panels do, until the game turns it on.
            var go = Child(t.Name, false);
            go.SetActive(false);
            var made = go.AddComponent(t);
            Fill(made);
            return made;
        }

        static GameObject Child(string name, bool rect)
        {
            var go = rect ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
            go.transform.SetParent(holder, false);
            SceneHost.BuildWhenReached(go);
            return go;
        }

        public static void Reset() { holder = null; FromPrefab.Clear(); }

        static HashSet<string> switchedOn;
        /// <summary>
        /// The GameObject fields that the game's code turns on (field.SetActive(true), read from its compiled code:
        /// a load of the field, then true, then the SetActive call).
        /// </summary>
        static HashSet<string> SwitchedOn => switchedOn ??= FindSwitchedOn();

        static HashSet<string> FindSwitchedOn()
        {
            var found = new HashSet<string>();
            var setActive = typeof(GameObject).GetMethod("SetActive");
            var game = typeof(Inventory).Assembly;
            foreach (var type in game.GetTypes())
                foreach (var m in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var il = m.GetMethodBody()?.GetILAsByteArray();
                    if (il == null) continue;
                    // ldfld <token> (7B t t t t), ldc.i4.1 (17), callvirt <token> (6F t t t t)
                    for (int i = 0; i + 10 < il.Length; i++)
                    {
                        if (il[i] != 0x7B || il[i + 5] != 0x17 || il[i + 6] != 0x6F) continue;
                        try
                        {
                            if (!Equals(m.Module.ResolveMethod(BitConverter.ToInt32(il, i + 7)), setActive)) continue;
                            var f = m.Module.ResolveField(BitConverter.ToInt32(il, i + 1));
                            if (f.FieldType == typeof(GameObject)) found.Add(f.Name);
                        }
                        catch (ArgumentException) { }
                    }
                }
            return found;
        }
    }
}
