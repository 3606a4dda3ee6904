// Stand-in for Unity's Post Processing Stack v2 (namespace UnityEngine.Rendering.PostProcessing): the layer on the
// camera holds its anti-aliasing mode; a volume's profile holds its effect settings (depth of field, bloom, vignette,
// chromatic aberration) with their parameters and active state. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing
{
    public partial class PostProcessLayer : MonoBehaviour
    {
        public enum Antialiasing
        {
            None,
            FastApproximateAntialiasing,
            SubpixelMorphologicalAntialiasing,
            TemporalAntialiasing
        }

        public Antialiasing antialiasingMode;
    }

    [Serializable]
    public sealed partial class SubpixelMorphologicalAntialiasing { }

    public partial class PostProcessVolume : MonoBehaviour
    {
        public PostProcessProfile sharedProfile;
        [NonSerialized] PostProcessProfile internalProfile;

        /// <summary>The volume's own copy of its shared profile, made on first use (an empty profile if it has none).</summary>
        public PostProcessProfile profile
        {
            get
            {
                if (internalProfile == null)
                {
                    internalProfile = ScriptableObject.CreateInstance<PostProcessProfile>();
                    if (sharedProfile != null)
                        foreach (var item in sharedProfile.settings)
                            internalProfile.settings.Add((PostProcessEffectSettings)Object.Instantiate(item));
                }
                return internalProfile;
            }
            set { internalProfile = value; }
        }
    }

    public partial class PostProcessProfile : ScriptableObject
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();

        public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings
        {
            foreach (var s in settings)
                if (s is T t) { outSetting = t; return true; }
            outSetting = null;
            return false;
        }

        /// <summary>
        /// Adding an effect type that the profile already holds just appends a second copy here,
        /// while the Post Processing Stack throws InvalidOperationException in that case.
        /// </summary>
        public T AddSettings<T>() where T : PostProcessEffectSettings
        {
            var s = ScriptableObject.CreateInstance<T>();
            settings.Add(s);
            return s;
        }
    }

    [Serializable]
    public partial class ParameterOverride<T>
    {
        public T value;
        public static implicit operator T(ParameterOverride<T> prop) => prop.value;
    }

    [Serializable] public sealed partial class FloatParameter : ParameterOverride<float> { }
    [Serializable] public sealed partial class ColorParameter : ParameterOverride<Color> { }

    public partial class PostProcessEffectSettings : ScriptableObject
    {
        public bool active = true;
    }

    public sealed partial class DepthOfField : PostProcessEffectSettings
    {
        public FloatParameter focusDistance = new FloatParameter { value = 10f };
        public FloatParameter aperture = new FloatParameter { value = 5.6f };
        public FloatParameter focalLength = new FloatParameter { value = 50f };
    }

    public sealed partial class Bloom : PostProcessEffectSettings
    {
        public FloatParameter intensity = new FloatParameter { value = 0f };
    }

    public sealed partial class Vignette : PostProcessEffectSettings
    {
        public FloatParameter intensity = new FloatParameter { value = 0f };
        public ColorParameter color = new ColorParameter { value = Color.black };
    }

    public sealed partial class ChromaticAberration : PostProcessEffectSettings
    {
        public FloatParameter intensity = new FloatParameter { value = 0f };
    }
}
