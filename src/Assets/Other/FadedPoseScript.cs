/*
 * Fades a sprite out and removes its object, once another component calls StartFade. If a
 * SpriteRenderer is present, its alpha drops from the starting value to 0 over 0.2 seconds after a
 * 0.2 second wait, and then the object is destroyed. A 3 second Destroy is scheduled in every
 * case, so an object without a renderer still goes away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FadedPoseScript : MonoBehaviour
{
    public float beforeFadeTime = 0.2f;
    public float fadeTime = 0.2f;

    private SpriteRenderer spriteRenderer;
    private Color startColor;

    public void StartFade()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        if (spriteRenderer)
        {
            // The starting color is captured here, so the fade keeps its RGB values and only lerps
            // the alpha.
            startColor = spriteRenderer.color;
            StartCoroutine(FadeOutSequence());
        }

        Destroy(gameObject, 3); 
    }
    private IEnumerator FadeOutSequence()
    {
        yield return new WaitForSeconds(0.2f);

        float fadeDuration = 0.2f; 
        float elapsedTime = 0f;
        while (elapsedTime < fadeDuration)
        {
            float alpha = Mathf.Lerp(startColor.a, 0f, elapsedTime / fadeDuration);
            spriteRenderer.color = new Color(startColor.r, startColor.g, startColor.b, alpha);
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        // The loop can end before alpha reaches exactly 0, so the final value is set explicitly.
        spriteRenderer.color = new Color(startColor.r, startColor.g, startColor.b, 0f);

        Destroy(gameObject);
    }
}
