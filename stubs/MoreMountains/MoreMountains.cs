// Stand-in for the More Mountains packages (MoreMountains.Tools, .Feedbacks, .FeedbacksForThirdParty,
// .NiceVibrations). The game calls one member set: MMProgressBar, a bar whose foreground shows its
// value at once and whose delayed bar follows it over time. The other namespaces are imported by the game's
// files; each holds the package's main type.
using UnityEngine;
using UnityEngine.UI;

namespace MoreMountains.Tools
{
    public partial class MMProgressBar : MonoBehaviour
    {
        /// <summary>The bar showing the value at once (an Image is filled, otherwise the transform is scaled on x).</summary>
        public Transform ForegroundBar;
        /// <summary>The bar that follows the value after a delay.</summary>
        public Transform DelayedBarDecreasing;
        public float DecreasingDelay = 1f;
        public float LerpDecreasingDelayedBarSpeed = 1f;

        public float BarProgress { get; private set; }
        public float DelayedBarProgress { get; private set; }
        [System.NonSerialized] float lastChange;

        /// <summary>Sets the bar to a share between 0 and 1.</summary>
        public void SetBarPercent(float percent)
        {
            BarProgress = Mathf.Clamp01(percent);
            lastChange = Time.time;
            Show(ForegroundBar, BarProgress);
            if (DelayedBarProgress < BarProgress) { DelayedBarProgress = BarProgress; Show(DelayedBarDecreasing, DelayedBarProgress); }
        }

        /// <summary>Another target's bar: both bars jump to its value, nothing trails behind.</summary>
        public void ResetBarWhenChangingBars(float percent)
        {
            BarProgress = DelayedBarProgress = Mathf.Clamp01(percent);
            Show(ForegroundBar, BarProgress);
            Show(DelayedBarDecreasing, DelayedBarProgress);
        }

        void Update()
        {
            if (DelayedBarProgress <= BarProgress || Time.time - lastChange < DecreasingDelay) return;
            DelayedBarProgress = Mathf.Max(BarProgress, DelayedBarProgress - LerpDecreasingDelayedBarSpeed * Time.deltaTime);
            Show(DelayedBarDecreasing, DelayedBarProgress);
        }

        static void Show(Transform bar, float value)
        {
            if (bar == null) return;
            var image = bar.GetComponent<Image>();
            if (image != null && image.type == Image.Type.Filled) image.fillAmount = value;
            else bar.localScale = new Vector3(value, bar.localScale.y, bar.localScale.z);
        }
    }
}

namespace MoreMountains.Feedbacks
{
    /// <summary>A list of feedbacks played together; nothing is shown here.</summary>
    public partial class MMFeedbacks : MonoBehaviour { }
}

namespace MoreMountains.FeedbacksForThirdParty
{
    public partial class MMFeedbackCinemachineImpulse : MonoBehaviour { }
}

namespace MoreMountains.NiceVibrations
{
    public enum HapticTypes { Selection, Success, Warning, Failure, LightImpact, MediumImpact, HeavyImpact, RigidImpact, SoftImpact, None }
}
