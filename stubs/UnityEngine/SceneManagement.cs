// Stand-in for UnityEngine.SceneManagement: loading a scene asks the start (SceneHost) to build it in code.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }
    public enum UnloadSceneOptions { None, UnloadAllEmbeddedSceneObjects }

    public partial struct Scene : IEquatable<Scene>
    {
        internal int handleValue;
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public int handle => handleValue;
        public bool isLoaded { get { var h = handleValue; return h != 0 && SceneManager.loaded.Any(s => s.handleValue == h); } }
        public bool IsValid() => handleValue != 0;
        /// <summary>
        /// The path is always built from the name under one fixed folder, while Unity gives the
        /// scene asset's real location.
        /// </summary>
        public string path => "Assets/Scenes/" + name + ".unity";
        public int rootCount => GetRootGameObjects().Length;
        public GameObject[] GetRootGameObjects() { var h = handleValue; return Engine.Roots().Where(g => g.sceneRef.handleValue == h).ToArray(); }
        public void GetRootGameObjects(List<GameObject> roots) { roots.Clear(); roots.AddRange(GetRootGameObjects()); }
        public bool Equals(Scene o) => handleValue == o.handleValue;
        public override bool Equals(object o) => o is Scene s && Equals(s);
        public override int GetHashCode() => handleValue;
        public static bool operator ==(Scene a, Scene b) => a.handleValue == b.handleValue;
        public static bool operator !=(Scene a, Scene b) => a.handleValue != b.handleValue;
    }

    public static partial class SceneManager
    {
        internal static readonly List<Scene> loaded = new List<Scene>();
        static Scene active;
        static int nextHandle;
        public static int sceneCount => loaded.Count;
        public static int sceneCountInBuildSettings => SceneHost.SceneNames.Length;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static Scene GetActiveScene() => active;
        /// <summary>
        /// This returns true and raises the event for any scene, even one that is not loaded, where
        /// Unity returns false for a scene that is not loaded.
        /// </summary>
        public static bool SetActiveScene(Scene s) { var old = active; active = s; activeSceneChanged?.Invoke(old, s); return true; }
        public static Scene GetSceneAt(int i) => loaded[i];
        public static Scene GetSceneByName(string name) => loaded.FirstOrDefault(s => s.name == name);
        public static Scene GetSceneByBuildIndex(int i) => loaded.FirstOrDefault(s => s.buildIndex == i);

        static string NameOf(int index) => index >= 0 && index < SceneHost.SceneNames.Length ? SceneHost.SceneNames[index] : throw new ArgumentException("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings");
        static int IndexOf(string name) => Array.IndexOf(SceneHost.SceneNames, name);

        /// <summary>Builds the scene now: the objects of the old scenes go (single mode), the new ones wake.</summary>
        static void LoadNow(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                Engine.UnloadScenes(_ => false);
                foreach (var s in loaded.ToList()) sceneUnloaded?.Invoke(s);
                loaded.Clear();
            }
            var scene = new Scene { name = name, buildIndex = IndexOf(name), handleValue = ++nextHandle };
            loaded.Add(scene);
            if (mode == LoadSceneMode.Single || !active.IsValid()) { var old = active; active = scene; activeSceneChanged?.Invoke(old, scene); }
            Time.timeSinceLevelLoad = 0;
            Engine.Load(scene, () => SceneHost.BuildScene?.Invoke(name));
            sceneLoaded?.Invoke(scene, mode);
        }

        public static void LoadScene(int sceneBuildIndex) => LoadScene(NameOf(sceneBuildIndex), LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(NameOf(sceneBuildIndex), mode);
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (IndexOf(sceneName) < 0) { Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings"); return; }
            Pending.Add(() => { LoadNow(sceneName, mode); return true; });
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => LoadSceneAsync(NameOf(sceneBuildIndex), mode);
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            if (IndexOf(sceneName) < 0) { Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings"); return null; }
            Pending.Add(() =>
            {
                if (!op.allowSceneActivation) return false;
                LoadNow(sceneName, mode);
                op.Complete();
                return true;
            });
            return op;
        }
        public static AsyncOperation UnloadSceneAsync(string sceneName) => UnloadSceneAsync(GetSceneByName(sceneName));
        public static AsyncOperation UnloadSceneAsync(int index) => UnloadSceneAsync(GetSceneByBuildIndex(index));
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            // This unloads at once and hands back a finished operation, even for an invalid scene
            // or the last loaded one, whereas Unity unloads over later frames and returns null
            // when a scene can't be unloaded.
            foreach (var g in scene.GetRootGameObjects()) Engine.DestroyNow(g);
            loaded.Remove(scene);
            sceneUnloaded?.Invoke(scene);
            var op = new AsyncOperation(); op.Complete(); return op;
        }
        /// <summary>
        /// Any object is moved here, while Unity accepts only root objects and throws for a child.
        /// </summary>
        public static void MoveGameObjectToScene(GameObject go, Scene scene) => go.sceneRef = scene;

        /// <summary>Loads asked for this frame; the start runs them between frames, as Unity does.</summary>
        static readonly List<Func<bool>> Pending = new List<Func<bool>>();
        public static void RunPendingLoads()
        {
            foreach (var p in Pending.ToList()) if (p()) Pending.Remove(p);
        }
        /// <summary>The start's first load (scene 0), done at once.</summary>
        public static void LoadFirstScene(int index) => LoadNow(NameOf(index), LoadSceneMode.Single);
        public static void Reset() { loaded.Clear(); Pending.Clear(); active = default; }
    }
}
