/*
 * Animates a floating score text: it rises one unit over 0.5 seconds, drops one unit over 0.25,
 * fades out over 0.5 and then destroys itself. It works with either a UI or a world TextMeshPro
 * component and caches the starting colour so the fade keeps its RGB.
 */
using System.Collections;
using UnityEngine;
using TMPro;

public class ChickenMiniGameTextPopup : MonoBehaviour
{
    private TextMeshProUGUI tmpUGUI;
    private TextMeshPro tmp;
    private Color startColor;

    private void Start()
    {
        tmpUGUI = GetComponent<TextMeshProUGUI>();
        // If neither text component exists, SetAlpha does nothing, but the sequence still moves
        // and destroys the object.
        if(tmpUGUI == null)
        {
            tmp = GetComponent<TextMeshPro>();
            if (tmp != null)
            {
                startColor = tmp.color;
            }
        }
        else
        {
            startColor = tmpUGUI.color;
        }
        
        StartCoroutine(MoveAndFadeSequence());
    }

    IEnumerator MoveAndFadeSequence()
    {
        yield return StartCoroutine(Move(Vector3.up, 0.5f)); 
        yield return StartCoroutine(Move(Vector3.down, 0.25f));

        // Fade the color to transparent after moving down
        float fadeDuration = 0.5f; // Duration of the fade
        float elapsedTime = 0f;

        while (elapsedTime < fadeDuration)
        {
            // Alpha falls linearly from the start value; for example, 0.25 seconds into a
            // 0.5-second fade from alpha 1 gives 0.5.
            float alpha = Mathf.Lerp(startColor.a, 0, elapsedTime / fadeDuration);
            SetAlpha(alpha);

            elapsedTime += Time.deltaTime;
            yield return null;
        }

        SetAlpha(0); // Ensure the text is completely transparent
        Destroy(gameObject);
    }

    private void SetAlpha(float alpha)
    {
        if(tmpUGUI != null)
        {
            tmpUGUI.color = new Color(startColor.r, startColor.g, startColor.b, alpha);

        }
        else if(tmp != null)
        {
            tmp.color = new Color(startColor.r, startColor.g, startColor.b, alpha);

        }
    }

    IEnumerator Move(Vector3 direction, float duration)
    {
        Vector3 startPosition = transform.position;
        Vector3 targetPosition = transform.position + direction;

        float elapsedTime = 0f;

        while (elapsedTime < duration)
        {
            // Each move starts from the current position, so the down step ends where the rise
            // began.
            transform.position = Vector3.Lerp(startPosition, targetPosition, elapsedTime / duration);
            elapsedTime += Time.deltaTime;
            yield return null;
        }

        transform.position = targetPosition; // Ensure it ends exactly at the target position
    }
}
