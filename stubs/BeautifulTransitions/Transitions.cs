// Stand-in for Beautiful Transitions (Flip Web Apps): the GameObject transitions the game calls (TransitionScale,
// TransitionMove, TransitionRotate, TransitionFade). TransitionIn runs from the InConfig start value to the object's
// own value, TransitionOut from its own value to the OutConfig end value, after Delay, over Duration, along the
// AnimationCurve when one is set (linear otherwise).
using System.Collections;
using UnityEngine;

namespace BeautifulTransitions.Scripts.Transitions
{
    [System.Serializable]
    public partial class TransitionSettings
    {
        public float Delay;
        public float Duration = 0.3f;
        public AnimationCurve AnimationCurve;
    }

    // The running (or last) step of a transition; Progress goes from 0 to 1.
    public partial class TransitionStep
    {
        public float Progress;
    }
}

namespace BeautifulTransitions.Scripts.Transitions.Components
{
    public abstract partial class TransitionBase : MonoBehaviour
    {
        public TransitionSettings TransitionInConfig = new TransitionSettings();
        public TransitionSettings TransitionOutConfig = new TransitionSettings();
        // The object transitioned: this component's own object unless set.
        public UnityEngine.GameObject Target;
        [System.NonSerialized] public TransitionStep CurrentTransitionStep;
        [System.NonSerialized] Coroutine running;
        protected Transform TargetTransform => Target != null ? Target.transform : transform;

        public void TransitionIn() => Run(TransitionInConfig, true);
        public void TransitionOut() => Run(TransitionOutConfig, false);

        void Run(TransitionSettings settings, bool transitionIn)
        {
            if (running != null) StopCoroutine(running);
            CurrentTransitionStep = new TransitionStep();
            if (!gameObject.activeInHierarchy) { Apply(transitionIn, Progress(settings, 1f)); CurrentTransitionStep.Progress = 1f; return; }
            running = StartCoroutine(Running(settings, transitionIn));
        }

        IEnumerator Running(TransitionSettings settings, bool transitionIn)
        {
            Apply(transitionIn, Progress(settings, 0f));
            if (settings.Delay > 0f) yield return new WaitForSeconds(settings.Delay);
            for (float t = 0f; t < settings.Duration; t += Time.deltaTime)
            {
                CurrentTransitionStep.Progress = t / settings.Duration;
                Apply(transitionIn, Progress(settings, CurrentTransitionStep.Progress));
                yield return null;
            }
            CurrentTransitionStep.Progress = 1f;
            Apply(transitionIn, Progress(settings, 1f));
            running = null;
        }

        static float Progress(TransitionSettings settings, float t) =>
            settings.AnimationCurve != null && settings.AnimationCurve.length > 0 ? settings.AnimationCurve.Evaluate(t) : t;

        // progress 0 = start of the transition, 1 = its end.
        protected abstract void Apply(bool transitionIn, float progress);
    }
}

namespace BeautifulTransitions.Scripts.Transitions.Components.GameObject
{
    public partial class TransitionScale : TransitionBase
    {
        [System.Serializable] public partial class InSettings { public Vector3 StartScale = Vector3.zero; }
        [System.Serializable] public partial class OutSettings { public Vector3 EndScale = Vector3.zero; }
        public InSettings InConfig = new InSettings();
        public OutSettings OutConfig = new OutSettings();
        [System.NonSerialized] Vector3? original;

        protected override void Apply(bool transitionIn, float progress)
        {
            if (original == null) original = TargetTransform.localScale;
            TargetTransform.localScale = transitionIn ? Vector3.LerpUnclamped(InConfig.StartScale, original.Value, progress)
                                                : Vector3.LerpUnclamped(original.Value, OutConfig.EndScale, progress);
        }
    }

    public partial class TransitionMove : TransitionBase
    {
        [System.Serializable] public partial class InSettings { public Vector3 StartPosition = Vector3.zero; }
        [System.Serializable] public partial class OutSettings { public Vector3 EndPosition = Vector3.zero; }
        public InSettings InConfig = new InSettings();
        public OutSettings OutConfig = new OutSettings();
        [System.NonSerialized] Vector3? original;

        protected override void Apply(bool transitionIn, float progress)
        {
            if (original == null) original = TargetTransform.localPosition;
            TargetTransform.localPosition = transitionIn ? Vector3.LerpUnclamped(InConfig.StartPosition, original.Value, progress)
                                                   : Vector3.LerpUnclamped(original.Value, OutConfig.EndPosition, progress);
        }
    }

    public partial class TransitionRotate : TransitionBase
    {
        [System.Serializable] public partial class InSettings { public Vector3 StartRotation = Vector3.zero; }
        [System.Serializable] public partial class OutSettings { public Vector3 EndRotation = Vector3.zero; }
        public InSettings InConfig = new InSettings();
        public OutSettings OutConfig = new OutSettings();
        [System.NonSerialized] Vector3? original;

        protected override void Apply(bool transitionIn, float progress)
        {
            if (original == null) original = TargetTransform.localEulerAngles;
            TargetTransform.localEulerAngles = transitionIn ? Vector3.LerpUnclamped(InConfig.StartRotation, original.Value, progress)
                                                      : Vector3.LerpUnclamped(original.Value, OutConfig.EndRotation, progress);
        }
    }

    // Fades the object's CanvasGroup, UI graphic or sprite renderer.
    public partial class TransitionFade : TransitionBase
    {
        [System.Serializable] public partial class InSettings { public float StartTransparency = 0f; }
        [System.Serializable] public partial class OutSettings { public float EndTransparency = 0f; }
        public InSettings InConfig = new InSettings();
        public OutSettings OutConfig = new OutSettings();

        protected override void Apply(bool transitionIn, float progress)
        {
            float alpha = transitionIn ? Mathf.LerpUnclamped(InConfig.StartTransparency, 1f, progress)
                                       : Mathf.LerpUnclamped(1f, OutConfig.EndTransparency, progress);
            var group = TargetTransform.GetComponent<CanvasGroup>();
            if (group != null) { group.alpha = alpha; return; }
            var graphic = TargetTransform.GetComponent<UnityEngine.UI.Graphic>();
            if (graphic != null) { var c = graphic.color; c.a = alpha; graphic.color = c; return; }
            var sprite = TargetTransform.GetComponent<SpriteRenderer>();
            if (sprite != null) { var c = sprite.color; c.a = alpha; sprite.color = c; }
        }
    }
}
