/*
 * Fades a UI Image in and out and then disables its object, each time the object is enabled. If
 * fadeInOnStart is set, the Image goes from alpha 0 to 1 over fadeInDuration, then waits
 * delayBeforeFadeOut and fades to 0 over fadeOutDuration. Otherwise only the delayed fade-out
 * runs. The isFading flag stops a second fade from starting while one is running, and OnDisable
 * clears it and stops all coroutines so re-enabling starts fresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class fadeoutaftertime : MonoBehaviour
{
    [Header("Fade Settings")]
    public float fadeInDuration = 2f; 
    public float fadeOutDuration = 2f;
    public float delayBeforeFadeOut = 10f; 
    public bool fadeInOnStart = true;

    [Header("Callbacks")]
    public UnityEvent onFadeInComplete; 
    public UnityEvent onFadeOutComplete; 

    private UnityEngine.UI.Image spriteRenderer;
    private bool isFading; 

    void OnEnable()
    {
        spriteRenderer = GetComponent<UnityEngine.UI.Image>();
        if (spriteRenderer == null)
        {
            Debug.LogError("FadeOutAfterTime: No SpriteRenderer found on the GameObject.");
            return;
        }

        if (fadeInOnStart)
        {
            StartFadeIn();
        }

        // When a fade-in was started above, Fade has already set isFading before its first yield,
        // so this call returns at once. The fade-out is instead started by the fade-in callback.
        StartFadeOut();
    }

    private void StartFadeIn()
    {
        if (isFading) return;

        // The completion callback runs after isFading is cleared, so its StartFadeOut call is not
        // blocked.
        StartCoroutine(Fade(0f, 1f, fadeInDuration, () =>
        {
            onFadeInComplete.Invoke(); 
            StartFadeOut(); 
        }));
    }

    private void StartFadeOut()
    {
        if (isFading) return; 

        StartCoroutine(DelayedStart(delayBeforeFadeOut, () =>
        {
            // The fade-out always starts from alpha 1, whatever the Image showed during the delay.
            StartCoroutine(Fade(1f, 0f, fadeOutDuration, () =>
            {
                onFadeOutComplete.Invoke(); 
                gameObject.SetActive(false); 
            }));
        }));
    }

    private IEnumerator Fade(float startAlpha, float endAlpha, float duration, UnityAction onComplete)
    {
        isFading = true;

        float elapsed = 0f;
        while (elapsed < duration)
        {
            // Elapsed time is added before the lerp, so the first frame is already past the start
            // value. Lerp clamps t, so a last frame that overshoots stays at the end value.
            elapsed += Time.deltaTime;
            float t = Mathf.Lerp(startAlpha, endAlpha, elapsed / duration);
            SetAlpha(t);
            yield return null; 
        }

        // The exact end alpha is set after the loop because the last frame may stop short of it.
        SetAlpha(endAlpha);
        isFading = false;

        onComplete?.Invoke();
    }

    private IEnumerator DelayedStart(float delay, UnityAction onStart)
    {
        yield return new WaitForSeconds(delay);
        onStart?.Invoke();
    }

    private void SetAlpha(float alpha)
    {
        Color color = spriteRenderer.color;
        color.a = alpha;
        spriteRenderer.color = color;
    }

    // Stop coroutines if the object is disabled or destroyed
    void OnDisable()
    {
        isFading = false;
        StopAllCoroutines();
    }
}
