using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShakeObject : MonoBehaviour
{
    public float shakeDuration = 2f;  // Duration of the shake
    public float shakeMagnitude = 0.1f;  // Magnitude of the shake
    private Vector3 originalPosition;  // Initial position of the object
    private bool isShaking = false;

    void Awake()
    {
        // Captured once, so every shake snaps back to the Awake position even if the object moved
        // since.
        originalPosition = transform.localPosition;  // Store the original position
    }

    // Public method to start the shake effect
    public void StartShaking(float shakeDuration = 2f, float shakeMagnitude = 0.1f)
    {
        this.shakeDuration = shakeDuration;
        this.shakeMagnitude = shakeMagnitude;

        // A call during a shake updates the fields but not the running end time; magnitude is read
        // every frame, so it changes at once.
        if (!isShaking)
        {
            StartCoroutine(Shake());
        }
    }

    // Coroutine to handle the shaking motion
    private IEnumerator Shake()
    {
        isShaking = true;
        // Despite the name this is the end time, e.g. Time.time 10 + duration 2 = 12.
        float elapsed = Time.time + shakeDuration;

        while (Time.time < elapsed)
        {
            // Calculate the shake offset
            float offsetX = Random.Range(-1f, 1f) * shakeMagnitude;
            float offsetY = Random.Range(-1f, 1f) * shakeMagnitude;

            // Apply the shake offset to the GameObject
            transform.localPosition = new Vector3(originalPosition.x + offsetX, originalPosition.y + offsetY, originalPosition.z);

            yield return null;  // Wait for the next frame
        }

        // Reset the GameObject to its original position after shaking is complete
        transform.localPosition = originalPosition;
        isShaking = false;
    }
}
