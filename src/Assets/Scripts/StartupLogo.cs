/*
 * Shows two logo images at full opacity, then fades them out one after the other and finally hides
 * the parent object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StartupLogo : MonoBehaviour
{
    public Image logoImage;
    public Image logoImage2;
    public float fadeInTime = 1f;
    public float displayTime = 2f;
    public float displayTime2 = 4f;
    public float fadeOutTime = 1.5f;

    void Start()
    {
        logoImage.canvasRenderer.SetAlpha(1f);
        logoImage2.canvasRenderer.SetAlpha(1f);
        StartCoroutine(WaitAndFadeOut());
    }

    IEnumerator WaitAndFadeOut()
    {
        yield return new WaitForSeconds(displayTime);
        logoImage.CrossFadeAlpha(0f, fadeOutTime, false);

        // Waits only the difference, so the second fade starts displayTime2 seconds after Start.
        // With the defaults, the fades begin at 2 s and 4 s and the parent is hidden at 5.5 s.
        yield return new WaitForSeconds(displayTime2 - displayTime);
        logoImage2.CrossFadeAlpha(0f, fadeOutTime, false);

        yield return new WaitForSeconds(fadeOutTime);
        gameObject.transform.parent.gameObject.SetActive(false);
    }
}
