// Stand-in for Unity's Camera (projection consistent both ways), AudioSource/AudioListener (state only) and
// Animator (parameters and states held; no clips are played).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public partial class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = Color.black;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Rect rect = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture;
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
        /// <summary>
        /// Always the main camera; in Unity this is the camera rendering now, and null outside
        /// rendering.
        /// </summary>
        public static Camera current => main;
        public static Camera[] allCameras => Object.FindObjectsOfType<Camera>();
        public static int allCamerasCount => allCameras.Length;
        /// <summary>
        /// Screen size, ignoring the viewport rect and targetTexture that Unity takes into account.
        /// </summary>
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;
        /// <summary>
        /// Assignments are dropped and the value always follows the screen, unlike Unity, where a
        /// set aspect holds until ResetAspect.
        /// </summary>
        public float aspect { get => (float)Screen.width / Screen.height; set { } }
        public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);

        Vector3 ToView(Vector3 world) => Quaternion.Inverse(transform.rotation) * (world - transform.position);
        Vector3 FromView(Vector3 view) => transform.position + transform.rotation * view;

        public Vector3 WorldToViewportPoint(Vector3 world)
        {
            var v = ToView(world);
            if (orthographic) return new Vector3(v.x / (orthographicSize * aspect * 2) + 0.5f, v.y / (orthographicSize * 2) + 0.5f, v.z);
            float h = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2) * v.z;
            return h == 0 ? new Vector3(0.5f, 0.5f, v.z) : new Vector3(v.x / (h * aspect * 2) + 0.5f, v.y / (h * 2) + 0.5f, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 vp)
        {
            if (orthographic) return FromView(new Vector3((vp.x - 0.5f) * orthographicSize * aspect * 2, (vp.y - 0.5f) * orthographicSize * 2, vp.z));
            float h = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2) * vp.z;
            return FromView(new Vector3((vp.x - 0.5f) * h * aspect * 2, (vp.y - 0.5f) * h * 2, vp.z));
        }
        public Vector3 WorldToScreenPoint(Vector3 world) { var v = WorldToViewportPoint(world); return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z); }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z));
        public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z);
        public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        public Ray ViewportPointToRay(Vector3 vp)
        {
            if (orthographic) return new Ray(ViewportToWorldPoint(new Vector3(vp.x, vp.y, nearClipPlane)), transform.forward);
            var far = ViewportToWorldPoint(new Vector3(vp.x, vp.y, 1));
            return new Ray(transform.position, far - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 s) => ViewportPointToRay(ScreenToViewportPoint(s));
        public void Render() { }
    }

    public partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    public partial class AudioSource : Behaviour, INativeLifecycle
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float spatialBlend;
        public float panStereo;
        public int priority = 128;
        public float minDistance = 1, maxDistance = 500;
        public AudioRolloffMode rolloffMode;
        public Audio.AudioMixerGroup outputAudioMixerGroup;
        public bool ignoreListenerPause;
        [NonSerialized] float playedAt = -1;
        [NonSerialized] bool paused;
        [NonSerialized] bool playedOnAwake;
        public bool isPlaying => playedAt >= 0 && !paused && (loop || clip == null || Time.time - playedAt < clip.length);
        public float time { get => playedAt < 0 ? 0 : Time.time - playedAt; set => playedAt = Time.time - value; }
        public int timeSamples { get; set; }
        public void Play() { playedAt = Time.time; paused = false; }
        public void Play(ulong delay) => Play();
        /// <summary>
        /// Delays are ignored: playback starts at once.
        /// </summary>
        public void PlayDelayed(float delay) => Play();
        public void PlayScheduled(double time) => Play();
        public void Stop() { playedAt = -1; paused = false; }
        public void Pause() => paused = true;
        public void UnPause() => paused = false;
        /// <summary>Each one-shot played, for what listens (nothing is heard).</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        /// <summary>
        /// The clip is only recorded in oneShots; isPlaying and the play state are untouched, and
        /// volumeScale is dropped.
        /// </summary>
        public void PlayOneShot(AudioClip c) => oneShots.Add(c);
        public void PlayOneShot(AudioClip c, float volumeScale) => oneShots.Add(c);
        /// <summary>
        /// Does nothing, while Unity plays the clip from a temporary object at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 p, float volume) { }
        public void OnNativeEnable() { if (playOnAwake && !playedOnAwake) { playedOnAwake = true; Play(); } }
        public void OnNativeDisable() => Stop();
        public void OnNativeUpdate() { }
    }

    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }
    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }
    public partial class RuntimeAnimatorController : Object { public AnimationClip[] animationClips => new AnimationClip[0]; }
    public partial class AnimatorOverrideController : RuntimeAnimatorController
    {
        public AnimatorOverrideController() { }
        public AnimatorOverrideController(RuntimeAnimatorController c) { runtimeAnimatorController = c; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        readonly Dictionary<string, AnimationClip> overrides = new Dictionary<string, AnimationClip>();
        public AnimationClip this[string name] { get => overrides.TryGetValue(name, out var c) ? c : null; set => overrides[name] = value; }
    }
    public partial class AnimationClip : Object { public float length { get; set; } = 1; public float frameRate { get; set; } = 60; public bool legacy { get; set; } }
    public partial struct AnimatorStateInfo
    {
        internal int hash; internal float start, len;
        public bool IsName(string name) => hash == Animator.StringToHash(name);
        public int shortNameHash => hash;
        public int fullPathHash => hash;
        public float normalizedTime => len <= 0 ? 0 : (Time.time - start) / len;
        public float length => len;
        public bool loop => false;
        public float speed => 1;
    }
    public partial struct AnimatorClipInfo { public AnimationClip clip; public float weight; }

    public partial class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
        public bool applyRootMotion;
        public AnimatorCullingMode cullingMode;
        public AnimatorUpdateMode updateMode;
        public Avatar avatar;
        [NonSerialized] readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        [NonSerialized] readonly Dictionary<int, AnimatorStateInfo> states = new Dictionary<int, AnimatorStateInfo>();
        /// <summary>
        /// Hashes from this stub differ from Unity's, so ids written as numbers from a real project
        /// will not match; null and the empty string both give 23.
        /// </summary>
        public static int StringToHash(string name) { unchecked { int h = 23; foreach (var c in name ?? "") h = h * 31 + c; return h; } }
        public bool isInitialized => true;
        public bool hasBoundPlayables => runtimeAnimatorController != null;
        public int layerCount => 1;
        T Get<T>(int id, T d) => parameters.TryGetValue(id, out var v) && v is T t ? t : d;
        public void SetBool(string n, bool v) => parameters[StringToHash(n)] = v;
        public void SetBool(int id, bool v) => parameters[id] = v;
        public bool GetBool(string n) => Get(StringToHash(n), false);
        public bool GetBool(int id) => Get(id, false);
        public void SetFloat(string n, float v) => parameters[StringToHash(n)] = v;
        public void SetFloat(int id, float v) => parameters[id] = v;
        public void SetFloat(string n, float v, float dampTime, float deltaTime) => SetFloat(n, v);
        public float GetFloat(string n) => Get(StringToHash(n), 0f);
        public float GetFloat(int id) => Get(id, 0f);
        public void SetInteger(string n, int v) => parameters[StringToHash(n)] = v;
        public void SetInteger(int id, int v) => parameters[id] = v;
        public int GetInteger(string n) => Get(StringToHash(n), 0);
        public int GetInteger(int id) => Get(id, 0);
        /// <summary>
        /// The trigger stays set until ResetTrigger or Rebind, and GetBool on its name gives true;
        /// Unity clears it once a transition uses it.
        /// </summary>
        public void SetTrigger(string n) => parameters[StringToHash(n)] = true;
        public void SetTrigger(int id) => parameters[id] = true;
        public void ResetTrigger(string n) => parameters.Remove(StringToHash(n));
        public void ResetTrigger(int id) => parameters.Remove(id);
        public bool HasParameter(string n) => parameters.ContainsKey(StringToHash(n));
        public void Play(string stateName) => Play(StringToHash(stateName), 0, 0);
        public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer, 0);
        public void Play(string stateName, int layer, float normalizedTime) => Play(StringToHash(stateName), layer, normalizedTime);
        /// <summary>
        /// The state takes effect at once, with layer -1 put on layer 0 and len fixed at 1, so
        /// normalizedTime counts seconds: Play at Time.time 10 reads 0.5 at 10.5 and 3 at 13, never
        /// wrapping.
        /// </summary>
        public void Play(int hash, int layer = -1, float normalizedTime = 0) => states[Math.Max(0, layer)] = new AnimatorStateInfo { hash = hash, start = Time.time - normalizedTime, len = 1 };
        /// <summary>
        /// Duration is ignored: cross-fades jump straight to the state, and IsInTransition stays
        /// false.
        /// </summary>
        public void CrossFade(string stateName, float duration) => Play(stateName);
        public void CrossFade(string stateName, float duration, int layer) => Play(stateName, layer);
        public void CrossFade(int hash, float duration, int layer = -1) => Play(hash, layer);
        public void CrossFadeInFixedTime(string stateName, float duration) => Play(stateName);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => states.TryGetValue(layer, out var s) ? s : default;
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layer) => default;
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layer) => new AnimatorClipInfo[0];
        public bool IsInTransition(int layer) => false;
        public void SetLayerWeight(int layer, float w) { }
        public float GetLayerWeight(int layer) => 1;
        public int GetLayerIndex(string n) => 0;
        public void Rebind() { parameters.Clear(); states.Clear(); }
        public void Update(float deltaTime) { }
        public void StopPlayback() { }
        public void StartPlayback() { }
    }
    public partial class Avatar : Object { }
    public partial class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        [NonSerialized] string playing;
        [NonSerialized] float playingSince;
        public bool isPlaying => playing != null && Time.time - playingSince < (clip?.length ?? 1);
        public bool Play() { playing = clip?.name ?? ""; playingSince = Time.time; return true; }
        public bool Play(string name) { playing = name; playingSince = Time.time; return true; }
        public void Stop() => playing = null;
        public bool IsPlaying(string name) => isPlaying && playing == name;
    }
}

namespace UnityEngine.Audio
{
    public partial class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
        public AudioMixerGroup[] FindMatchingGroups(string path) => new AudioMixerGroup[0];
    }
    public partial class AudioMixerGroup : Object { public AudioMixer audioMixer { get; set; } }
}
