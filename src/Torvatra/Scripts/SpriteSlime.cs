/*
 * HitSlime restarts a timer that Update, while it is non-negative, turns into a fading cosine
 * squash (wider and shorter, then the reverse) until wobbleDuration, then restores the scale taken
 * in Awake and sets the timer back to -1.
 */
using UnityEngine;

namespace Torvatra.WelroRex
{
    // The wobble of a slime rock's sprite: each hit squashes it, and it jiggles back to its shape.
    public class SpriteSlime : MonoBehaviour
    {
        public float squash = 0.25f;
        public float wobbleDuration = 0.5f;
        public float wobblesPerSecond = 6f;

        private Vector3 restScale;
        private float wobbleTime = -1f;

        private void Awake()
        {
            restScale = transform.localScale;
        }

        public void HitSlime()
        {
            wobbleTime = 0f;
        }

        private void Update()
        {
            if (wobbleTime < 0f)
            {
                return;
            }
            wobbleTime += Time.deltaTime;
            if (wobbleTime >= wobbleDuration)
            {
                wobbleTime = -1f;
                transform.localScale = restScale;
                return;
            }
            // With the defaults at 0.25 s, amount = 0.25 * 0.5 * cos(3π) = -0.125, so x shrinks to
            // 0.875 and y grows to 1.125 of the rest scale.
            float amount = squash * (1f - wobbleTime / wobbleDuration) * Mathf.Cos(wobbleTime * wobblesPerSecond * 2f * Mathf.PI);
            transform.localScale = new Vector3(restScale.x * (1f + amount), restScale.y * (1f - amount), restScale.z);
        }
    }
}
