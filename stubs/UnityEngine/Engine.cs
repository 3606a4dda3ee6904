// Stand-in for Unity's native engine loop: the object registry, the lifecycle messages sent by reflection,
// the player loop (Start, FixedUpdate, Update, coroutines, Invoke, LateUpdate, end of frame, destruction),
// Instantiate's clone with reference remapping, and Unity's serialization defaults. The start drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
    public static partial class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<(Object obj, float time)> pendingDestroy = new List<(Object, float)>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
        internal static Scene sceneForNewObjects;
        internal static bool buildingAsset;
        static int loading;
        static float fixedAccumulator;
        /// <summary>Game time of one frame; the start may change it.</summary>
        public static float FrameTime = 1f / 60f;
        /// <summary>Called once per fixed step after FixedUpdate (the physics stand-in hooks in here).</summary>
        public static event Action FixedStep;
        /// <summary>Called at the start of each frame, before Start and Update (input modules hook in here).</summary>
        public static event Action FrameStart;
        /// <summary>Called at the end of each frame.</summary>
        public static event Action FrameEnd;

        static Engine() { FixedStep += PhysicsWorld.StepAll; }
        class Invocation { public MonoBehaviour target; public string method; public float time; public float repeat; }

        internal static void Register(GameObject go) { objects.Add(go); version++; }

        // What the scene holds, kept between changes: a query (Find, FindObjectsOfType, a raycast's colliders) walks it
        // again only when an object, a component, an active state or a parent changed since the last one.
        internal static int version;
        static int cachedVersion = -1;
        static List<GameObject> sceneCache;
        static readonly Dictionary<(Type, bool), List<Object>> findCache = new Dictionary<(Type, bool), List<Object>>();

        public static IReadOnlyList<GameObject> SceneObjects()
        {
            if (cachedVersion != version)
            {
                sceneCache = objects.Where(g => !g.destroyed && !g.isAsset).ToList();
                findCache.Clear();
                cachedVersion = version;
            }
            return sceneCache;
        }
        public static IEnumerable<GameObject> Roots() => SceneObjects().Where(g => g.transform.parent == null);

        /// <summary>Objects made inside this scope are assets (prefabs): outside the scene, no lifecycle until instantiated.</summary>
        public static T BuildAsset<T>(Func<T> build)
        {
            bool was = buildingAsset;
            buildingAsset = true;
            try { return build(); } finally { buildingAsset = was; }
        }

        /// <summary>Objects made inside this scope wake together at its end, as a scene's objects do when it loads.</summary>
        public static void Load(Scene scene, Action build)
        {
            var before = new HashSet<GameObject>(objects);
            var oldScene = sceneForNewObjects;
            sceneForNewObjects = scene;
            loading++;
            try { build(); }
            finally { loading--; sceneForNewObjects = oldScene; }
            foreach (var go in objects.Where(g => !before.Contains(g)).ToList())
                if (go.activeInHierarchy) Wake(go);
        }

        internal static IEnumerable<GameObject> Descendants(GameObject root, bool includeInactive, bool fromItself = false)
        {
            if (!includeInactive && !fromItself && !root.activeInHierarchy) yield break;
            yield return root;
            foreach (var child in root.transform.children.ToArray())
                if (includeInactive || child.gameObject.activeSelf)
                    foreach (var g in Descendants(child.gameObject, includeInactive, true)) yield return g;
        }

        internal static IReadOnlyList<Object> FindObjects(Type type, bool includeInactive)
        {
            var scene = SceneObjects();
            if (findCache.TryGetValue((type, includeInactive), out var found)) return found;
            if (typeof(GameObject) == type) found = scene.Where(g => includeInactive || g.activeInHierarchy).Cast<Object>().ToList();
            else found = scene.Where(g => includeInactive || g.activeInHierarchy)
                .SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)
                    && (includeInactive || !(c is Behaviour b) || b.enabled)).Cast<Object>().ToList();
            return findCache[(type, includeInactive)] = found;
        }

        internal static GameObject FindByPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            bool rooted = path.StartsWith("/");
            var parts = path.Trim('/').Split('/');
            foreach (var g in SceneObjects())
            {
                if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
                var t = g.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parent;
                    ok = t != null && t.name == parts[i];
                }
                if (ok && (!rooted || t.parent == null)) return g;
            }
            return null;
        }

        // ---- lifecycle ----
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, name, args);
            if (methodCache.TryGetValue(key, out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && (x.GetParameters().Length == args || (args == 1 && x.GetParameters().Length == 0)));
            return methodCache[key] = m;
        }

        /// <summary>Calls a message method by name as Unity does; exceptions are logged, not thrown.</summary>
        public static bool CallMessage(object target, string name, object arg)
        {
            var m = FindMethod(target.GetType(), name, arg == null ? 0 : 1);
            if (m == null) return false;
            try
            {
                var result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator e && target is MonoBehaviour mb && mb.gameObject.activeInHierarchy) Coroutines.Start(mb, e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
            return true;
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is Behaviour b) behaviours.Add(b);
            version++;
            if (loading == 0 && c.gameObject.activeInHierarchy) WakeComponent(c);
        }

        static void WakeComponent(Component c)
        {
            if (c is Behaviour b && !b.awoken && !b.destroyed)
            {
                b.awoken = true;
                if (b is MonoBehaviour) CallMessage(b, "Awake", null);
                if (b.enabledState && !b.destroyed && b.gameObject.activeInHierarchy && !b.onEnableCalled) { b.onEnableCalled = true; if (b is MonoBehaviour) CallMessage(b, "OnEnable", null); else Native(b, true); }
            }
        }

        static void Native(Behaviour b, bool enable) { if (b is INativeLifecycle n) { if (enable) n.OnNativeEnable(); else n.OnNativeDisable(); } }

        static void Wake(GameObject root)
        {
            foreach (var g in Descendants(root, false).ToList())
                foreach (var c in g.components.ToList())
                {
                    if (!g.activeInHierarchy) break;
                    if (c is Behaviour b && b.awoken && b.enabledState && !b.onEnableCalled)
                    { b.onEnableCalled = true; if (b is MonoBehaviour) CallMessage(b, "OnEnable", null); else Native(b, true); }
                    else WakeComponent(c);
                }
        }

        static void Sleep(GameObject root)
        {
            foreach (var g in Descendants(root, true).ToList())
                foreach (var c in g.components.ToList())
                    if (c is Behaviour b && b.onEnableCalled)
                    {
                        b.onEnableCalled = false;
                        if (b is MonoBehaviour mb) { mb.StopAllCoroutines(); CallMessage(b, "OnDisable", null); }
                        else Native(b, false);
                    }
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.activeSelfState == value) return;
            version++;
            bool before = go.activeInHierarchy;
            if (!value && before)
            {
                SleepActive(go);
                go.activeSelfState = false;
                version++;
                return;
            }
            go.activeSelfState = value;
            version++;
            if (!before && go.activeInHierarchy && loading == 0) Wake(go);
        }

        static void SleepActive(GameObject go)
        {
            // OnDisable for what was active under go
            foreach (var g in Descendants(go, false).ToList())
                foreach (var c in g.components.ToList())
                    if (c is Behaviour b && b.onEnableCalled)
                    {
                        b.onEnableCalled = false;
                        if (b is MonoBehaviour mb) { mb.StopAllCoroutines(); CallMessage(b, "OnDisable", null); }
                        else Native(b, false);
                    }
        }

        internal static void ParentChanging(GameObject go, Transform newParent, Action change)
        {
            version++;
            bool before = go.activeInHierarchy;
            if (before && !(newParent == null || newParent.gameObject.activeInHierarchy)) SleepActive(go);
            change();
            version++;
            if (!before && go.activeInHierarchy && loading == 0) Wake(go);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            version++;
            if (!b.gameObject.activeInHierarchy || !b.awoken) return;
            if (b.enabledState && !b.onEnableCalled) { b.onEnableCalled = true; if (b is MonoBehaviour) CallMessage(b, "OnEnable", null); else Native(b, true); }
            else if (!b.enabledState && b.onEnableCalled) { b.onEnableCalled = false; if (b is MonoBehaviour) CallMessage(b, "OnDisable", null); else Native(b, false); }
        }

        // ---- destruction ----
        internal static void ScheduleDestroy(Object obj, float t) => pendingDestroy.Add((obj, Time.time + t));

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            version++;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) SleepActive(go);
                foreach (var g in Descendants(go, true).Reverse().ToList())
                {
                    foreach (var c in g.components.ToList())
                    {
                        if (c is Behaviour b && b.awoken && c is MonoBehaviour) CallMessage(c, "OnDestroy", null);
                        c.destroyed = true;
                        if (c is Behaviour bb) behaviours.Remove(bb);
                        invokes.RemoveAll(i => i.target == c);
                    }
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.DetachFromParent();
                version++;
            }
            else if (obj is Component c)
            {
                // Destroying a Transform here destroys its whole GameObject, unlike Unity, which
                // refuses to destroy a Transform component, logs an error and leaves the object in
                // place.
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                if (c is Behaviour b && b.onEnableCalled) { b.onEnableCalled = false; if (b is MonoBehaviour mb) { mb.StopAllCoroutines(); CallMessage(b, "OnDisable", null); } }
                if (c is Behaviour b2 && b2.awoken && c is MonoBehaviour) CallMessage(c, "OnDestroy", null);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                if (c is Behaviour b3) behaviours.Remove(b3);
                invokes.RemoveAll(i => i.target == c);
            }
            else obj.destroyed = true;
        }

        /// <summary>Destroys every scene object but those kept with DontDestroyOnLoad (a single-mode scene load).</summary>
        public static void UnloadScenes(Func<GameObject, bool> keep)
        {
            foreach (var root in Roots().ToList())
                if (!root.dontDestroyOnLoad && !keep(root)) DestroyNow(root);
        }

        // ---- invoke ----
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat) =>
            invokes.Add(new Invocation { target = mb, method = method, time = Time.time + time, repeat = repeat });
        internal static void CancelInvoke(MonoBehaviour mb, string method) => invokes.RemoveAll(i => i.target == mb && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour mb, string method) => invokes.Any(i => i.target == mb && (method == null || i.method == method));

        // ---- the player loop ----
        static bool IsLive(Behaviour b) => !b.destroyed && b.enabledState && b.awoken && b.gameObject.activeInHierarchy;
        // The live behaviours of the last scene version, with their places among all: while nothing changes, a phase walks
        // only these; once something changes during it, it goes on through all that came after, as they stand then.
        static Behaviour[] liveAll;
        static int[] liveIndex;
        static int liveAt = -1;
        static IEnumerable<Behaviour> Live()
        {
            if (liveAt != version)
            {
                liveAll = behaviours.ToArray();
                liveIndex = Enumerable.Range(0, liveAll.Length).Where(i => IsLive(liveAll[i])).ToArray();
                liveAt = version;
            }
            Behaviour[] all = liveAll; int[] index = liveIndex; int at = liveAt;
            int from = 0;
            for (int k = 0; k < index.Length && version == at; k++)
            {
                from = index[k] + 1;
                if (IsLive(all[index[k]])) yield return all[index[k]];
            }
            if (version != at) for (int i = from; i < all.Length; i++) if (IsLive(all[i])) yield return all[i];
        }

        static void CallStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var toStart = Live().Where(b => !b.started).ToList();
                if (toStart.Count == 0) return;
                foreach (var b in toStart)
                {
                    if (b.started || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    if (b is MonoBehaviour) CallMessage(b, "Start", null);
                }
            }
        }

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Step()
        {
            Time.BeginFrame(FrameTime);
            FrameStart?.Invoke();
            CallStarts();
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.fixedTime += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                foreach (var b in Live()) if (b is MonoBehaviour && b.isActiveAndEnabled) CallMessage(b, "FixedUpdate", null);
                FixedStep?.Invoke();
                Coroutines.Resume(Coroutines.Phase.Fixed);
                Time.inFixedStep = false;
            }
            foreach (var b in Live()) if (b.isActiveAndEnabled) { if (b is MonoBehaviour) CallMessage(b, "Update", null); else if (b is INativeLifecycle n) n.OnNativeUpdate(); }
            Coroutines.Resume(Coroutines.Phase.Update);
            RunInvokes();
            foreach (var b in Live()) if (b is MonoBehaviour && b.isActiveAndEnabled) CallMessage(b, "LateUpdate", null);
            Coroutines.Resume(Coroutines.Phase.EndOfFrame);
            foreach (var d in pendingDestroy.Where(d => d.time <= Time.time).ToList())
            {
                pendingDestroy.Remove(d);
                DestroyNow(d.obj);
            }
            FrameEnd?.Invoke();
            SceneManager.RunPendingLoads();
        }

        internal static int RootIndex(Transform t) => Roots().Select(g => g.transform).ToList().IndexOf(t);

        static void RunInvokes()
        {
            foreach (var inv in invokes.Where(i => i.time <= Time.time).ToList())
            {
                if (!invokes.Contains(inv)) continue;
                if (inv.target.destroyed) { invokes.Remove(inv); continue; }
                if (inv.repeat > 0) inv.time += inv.repeat; else invokes.Remove(inv);
                if (inv.target.gameObject.activeInHierarchy || inv.repeat <= 0) CallMessage(inv.target, inv.method, null);
            }
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation, bool worldSpace)
        {
            if (original is null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is ScriptableObject so)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                SerializationRules.CopyFields(so, copy, new Dictionary<object, object>());
                copy.name = so.name + "(Clone)";
                return copy;
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                SerializationRules.CopyFields(original, copy, new Dictionary<object, object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var wasAsset = buildingAsset;
            buildingAsset = false;
            loading++;
            GameObject clone;
            try
            {
                clone = CloneHierarchy(source, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component from && !(from is Transform)) SerializationRules.CopyFields(from, pair.Value, map);
                clone.name = source.name + "(Clone)";
                var t = clone.transform;
                if (position.HasValue)
                {
                    if (parent != null) t.SetParent(parent, true);
                    t.position = position.Value;
                    t.rotation = rotation.Value;
                }
                else if (parent != null) t.SetParent(parent, worldSpace);
            }
            finally { loading--; buildingAsset = wasAsset; }
            if (clone.activeInHierarchy && loading == 0) Wake(clone);
            return original is Component oc ? (Object)map[oc] : clone;
        }

        static GameObject CloneHierarchy(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, src.transform is RectTransform);
            go.tag = src.tag; go.layer = src.layer; go.activeSelfState = src.activeSelfState; go.builtWhenReached = src.builtWhenReached;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.CopyLocal(src.transform);
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObjectRef = go;
                if (c is Behaviour b) ((Behaviour)nc).enabledState = b.enabledState;
                go.components.Add(nc);
                if (nc is Behaviour nb) behaviours.Add(nb);
                version++;
                map[c] = nc;
            }
            foreach (Transform child in src.transform.children)
            {
                var cc = CloneHierarchy(child.gameObject, map);
                cc.transform.SetParent(go.transform, false);
            }
            return go;
        }

        /// <summary>Forgets every object: a fresh engine, for a new run in the same process.</summary>
        public static void Reset()
        {
            // The last run's objects are gone: whatever still holds one reads it as destroyed.
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); pendingDestroy.Clear(); invokes.Clear(); version++;
            Coroutines.all.Clear();
            fixedAccumulator = 0;
            Time.Reset();
            Screen.Reset();
        }
    }

    /// <summary>Stand-in components whose native part runs with the player loop (e.g. UI fades).</summary>
    public interface INativeLifecycle
    {
        void OnNativeEnable();
        void OnNativeDisable();
        void OnNativeUpdate();
    }

    public static partial class Coroutines
    {
        internal enum Phase { Update, Fixed, EndOfFrame }
        internal static readonly List<Coroutine> all = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            owner.coroutines.Add(co);
            all.Add(co);
            Advance(co);
            return co;
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            co.owner?.coroutines.Remove(co);
            all.Remove(co);
        }

        static void Advance(Coroutine co)
        {
            bool moved;
            try { moved = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); Finish(co); return; }
            if (!moved) { Finish(co); return; }
            var cur = co.routine.Current;
            co.waitUntilTime = -1;
            co.waitFor = cur;
            co.phase = Phase.Update;
            co.resumeFrame = Time.frameCount + 1;
            switch (cur)
            {
                case WaitForSeconds w: co.waitUntilTime = Time.time + w.seconds; co.realtime = false; co.resumeFrame = Time.frameCount; break;
                case WaitForFixedUpdate _: co.phase = Phase.Fixed; co.resumeFrame = Time.frameCount; break;
                case WaitForEndOfFrame _: co.phase = Phase.EndOfFrame; co.resumeFrame = Time.frameCount; break;
                case CustomYieldInstruction _: co.resumeFrame = Time.frameCount; break;
                case IEnumerator nested: co.waitFor = co.owner.gameObject.activeInHierarchy ? Start(co.owner, nested) : null; co.resumeFrame = Time.frameCount; break;
                case Coroutine _: co.resumeFrame = Time.frameCount; break;
                case AsyncOperation _: co.resumeFrame = Time.frameCount; break;
            }
        }

        static bool Ready(Coroutine co, Phase phase)
        {
            if (co.phase != phase || Time.frameCount < co.resumeFrame) return false;
            if (co.waitUntilTime >= 0) return (co.realtime ? Time.realtimeSinceStartup : Time.time) >= co.waitUntilTime - 1e-5f;
            switch (co.waitFor)
            {
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
            }
            return true;
        }

        internal static void Resume(Phase phase)
        {
            foreach (var co in all.ToList())
            {
                if (co.done || !all.Contains(co)) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.Stop(); continue; }
                if (Ready(co, phase)) Advance(co);
            }
        }

        internal static void Stop(Coroutine co) { if (!co.done) Finish(co); }
    }
}
