// Stand-in for Unity's particle systems and lights: they hold their settings and play state; nothing is drawn.
using System;

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }
    public enum ParticleSystemStopAction { None, Disable, Destroy, Callback }
    public enum ParticleSystemSimulationSpace { Local, World, Custom }

    [Serializable]
    public partial struct MinMaxCurve
    {
        public float constant, constantMin, constantMax;
        public MinMaxCurve(float c) { constant = constantMin = constantMax = c; }
        public MinMaxCurve(float min, float max) { constant = max; constantMin = min; constantMax = max; }
        public static implicit operator MinMaxCurve(float c) => new MinMaxCurve(c);
    }
    [Serializable]
    public partial struct MinMaxGradient
    {
        public Color color, colorMin, colorMax;
        public Gradient gradient;
        public MinMaxGradient(Color c) { color = colorMin = colorMax = c; gradient = null; }
        public MinMaxGradient(Gradient g) { color = colorMin = colorMax = Color.white; gradient = g; }
        public static implicit operator MinMaxGradient(Color c) => new MinMaxGradient(c);
        public static implicit operator MinMaxGradient(Gradient g) => new MinMaxGradient(g);
    }

    public partial class ParticleSystem : Component
    {
        public partial class Settings { public MinMaxCurve startLifetime = 5, startSpeed = 5, startSize = 1, startRotation, gravityModifier, rateOverTime = 10; public MinMaxGradient startColor = Color.white, color = Color.white; public float duration = 5, simulationSpeed = 1; public bool loop = true, playOnAwake = true, enabled = true; public int maxParticles = 1000; public ParticleSystemStopAction stopAction; public ParticleSystemSimulationSpace simulationSpace; }
        /// <summary>
        /// All three modules wrap this one object, so emission.enabled and
        /// colorOverLifetime.enabled are the same flag here, unlike Unity, where each module has
        /// its own.
        /// </summary>
        [NonSerialized] internal Settings settings = new Settings();
        public partial struct MainModule
        {
            internal Settings s;
            public MinMaxCurve startLifetime { get => s.startLifetime; set => s.startLifetime = value; }
            public MinMaxCurve startSpeed { get => s.startSpeed; set => s.startSpeed = value; }
            public MinMaxCurve startSize { get => s.startSize; set => s.startSize = value; }
            public MinMaxCurve startRotation { get => s.startRotation; set => s.startRotation = value; }
            public MinMaxCurve gravityModifier { get => s.gravityModifier; set => s.gravityModifier = value; }
            public MinMaxGradient startColor { get => s.startColor; set => s.startColor = value; }
            public float duration { get => s.duration; set => s.duration = value; }
            public float simulationSpeed { get => s.simulationSpeed; set => s.simulationSpeed = value; }
            public bool loop { get => s.loop; set => s.loop = value; }
            public bool playOnAwake { get => s.playOnAwake; set => s.playOnAwake = value; }
            public int maxParticles { get => s.maxParticles; set => s.maxParticles = value; }
            public ParticleSystemStopAction stopAction { get => s.stopAction; set => s.stopAction = value; }
            public ParticleSystemSimulationSpace simulationSpace { get => s.simulationSpace; set => s.simulationSpace = value; }
        }
        public partial struct EmissionModule
        {
            internal Settings s;
            public bool enabled { get => s.enabled; set => s.enabled = value; }
            public MinMaxCurve rateOverTime { get => s.rateOverTime; set => s.rateOverTime = value; }
            public float rateOverTimeMultiplier { get => s.rateOverTime.constant; set => s.rateOverTime = value; }
        }
        public partial struct ColorOverLifetimeModule
        {
            internal Settings s;
            public bool enabled { get => s.enabled; set => s.enabled = value; }
            public MinMaxGradient color { get => s.color; set => s.color = value; }
        }
        public partial struct EmitParams { public Vector3 position, velocity; public Color32 startColor; public float startSize, startLifetime; }
        public MainModule main => new MainModule { s = settings };
        public EmissionModule emission => new EmissionModule { s = settings };
        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule { s = settings };
        [NonSerialized] float playedAt = -1;
        [NonSerialized] bool paused;
        public bool isPlaying => playedAt >= 0 && !paused && (settings.loop || Time.time - playedAt < settings.duration);
        public bool isStopped => playedAt < 0;
        public bool isPaused => paused;
        public bool isEmitting => isPlaying;
        public int particleCount { get; private set; }
        public float time => playedAt < 0 ? 0 : Time.time - playedAt;
        public void Play() => Play(true);
        public void Play(bool withChildren) { playedAt = Time.time; paused = false; if (withChildren) foreach (var c in GetComponentsInChildren<ParticleSystem>()) if (c != this) c.Play(false); }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting) { playedAt = -1; particleCount = 0; if (withChildren) foreach (var c in GetComponentsInChildren<ParticleSystem>()) if (c != this) c.Stop(false, stopBehavior); }
        /// <summary>
        /// withChildren is ignored here, and only this system pauses; Unity pauses the children
        /// too.
        /// </summary>
        public void Pause(bool withChildren = true) => paused = true;
        public void Clear(bool withChildren = true) => particleCount = 0;
        /// <summary>
        /// Emitted particles never age out; particleCount falls only on Stop or Clear.
        /// </summary>
        public void Emit(int count) => particleCount += count;
        public void Emit(EmitParams p, int count) => particleCount += count;
        /// <summary>
        /// Does nothing, so no time is advanced and no particles are made, unlike Unity.
        /// </summary>
        public void Simulate(float t, bool withChildren = true, bool restart = true) { }
        /// <summary>
        /// Follows isPlaying only, so particles that Unity would let die out after a stop do not
        /// keep the system alive.
        /// </summary>
        public bool IsAlive(bool withChildren = true) => isPlaying;
    }
    public partial class ParticleSystemRenderer : Renderer { }

    [Serializable]
    public partial class Gradient
    {
        public GradientColorKey[] colorKeys = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        public GradientAlphaKey[] alphaKeys = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        public void SetKeys(GradientColorKey[] c, GradientAlphaKey[] a) { colorKeys = c; alphaKeys = a; }
        public Color Evaluate(float t)
        {
            Color c = Color.white; float a = 1;
            for (int i = 0; i < colorKeys.Length; i++)
                if (i == colorKeys.Length - 1 || t <= colorKeys[i + 1].time)
                {
                    if (i == colorKeys.Length - 1 || t <= colorKeys[i].time) c = colorKeys[Math.Min(i, colorKeys.Length - 1)].color;
                    else c = Color.Lerp(colorKeys[i].color, colorKeys[i + 1].color, Mathf.InverseLerp(colorKeys[i].time, colorKeys[i + 1].time, t));
                    break;
                }
            for (int i = 0; i < alphaKeys.Length; i++)
                if (i == alphaKeys.Length - 1 || t <= alphaKeys[i + 1].time)
                {
                    if (i == alphaKeys.Length - 1 || t <= alphaKeys[i].time) a = alphaKeys[Math.Min(i, alphaKeys.Length - 1)].alpha;
                    else a = Mathf.Lerp(alphaKeys[i].alpha, alphaKeys[i + 1].alpha, Mathf.InverseLerp(alphaKeys[i].time, alphaKeys[i + 1].time, t));
                    break;
                }
            c.a = a;
            return c;
        }
    }
    [Serializable] public struct GradientColorKey { public Color color; public float time; public GradientColorKey(Color c, float t) { color = c; time = t; } }
    [Serializable] public struct GradientAlphaKey { public float alpha, time; public GradientAlphaKey(float a, float t) { alpha = a; time = t; } }

    [Serializable]
    public partial class AnimationCurve
    {
        public Keyframe[] keys = new Keyframe[0];
        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public int length => keys.Length;
        public Keyframe this[int i] => keys[i];
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1) => new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1));
        /// <summary>
        /// Easing is a smoothstep flag, not tangents, and is not serialized, so a curve reloaded
        /// through serialization turns linear.
        /// </summary>
        public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) => new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1)) { ease = true };
        public static AnimationCurve Constant(float t0, float t1, float v) => Linear(t0, v, t1, v);
        [NonSerialized] bool ease;
        /// <summary>
        /// A key at a time already present is added as well, and the index of the first key with
        /// that time is returned; Unity returns -1 and adds nothing.
        /// </summary>
        public int AddKey(float time, float value) { var l = new System.Collections.Generic.List<Keyframe>(keys) { new Keyframe(time, value) }; l.Sort((a, b) => a.time.CompareTo(b.time)); keys = l.ToArray(); return l.FindIndex(k => k.time == time); }
        /// <summary>
        /// Tangents in the keys are ignored: values between keys are blended linearly, or by
        /// smoothstep after EaseInOut, and times outside the keys clamp to the end values, whereas
        /// Unity shapes the curve from the tangents.
        /// </summary>
        public float Evaluate(float t)
        {
            if (keys.Length == 0) return 0;
            if (t <= keys[0].time) return keys[0].value;
            for (int i = 0; i < keys.Length - 1; i++)
                if (t <= keys[i + 1].time)
                {
                    var u = Mathf.InverseLerp(keys[i].time, keys[i + 1].time, t);
                    if (ease) u = Mathf.SmoothStep(0, 1, u);
                    return Mathf.LerpUnclamped(keys[i].value, keys[i + 1].value, u);
                }
            return keys[keys.Length - 1].value;
        }
    }
    [Serializable]
    public partial struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }
    public partial class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1, range = 10, spotAngle = 30, shadowStrength = 1, bounceIntensity = 1, colorTemperature = 6570;
        public LightShadows shadows;
        public int cullingMask = -1;
    }

    public enum AmbientMode { Skybox, Trilight, Flat = 3, Custom = 4 }
    public enum FogMode { Linear = 1, Exponential, ExponentialSquared }
    public static partial class RenderSettings
    {
        public static Color ambientLight { get; set; } = Color.gray;
        public static Color ambientSkyColor { get; set; } = Color.gray;
        public static float ambientIntensity { get; set; } = 1;
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300;
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Material skybox { get; set; }
        public static Light sun { get; set; }
    }
}
