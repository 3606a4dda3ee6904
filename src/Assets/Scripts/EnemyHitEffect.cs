/*
 * Tints a sprite for a short time when ShowHitEffect is called: the call swaps in flashColor and
 * starts a timer, and Update counts the timer down by frame time and puts the saved color back
 * once it reaches zero.
 */
using UnityEngine;

namespace Torvatra.WelroRex
{
    // Sits on a creature's sprite (or a child of it): a hit makes the sprite flash for a moment.
    public class EnemyHitEffect : MonoBehaviour
    {
        public float flashDuration = 0.15f;
        public Color flashColor = new Color(1f, 0.35f, 0.35f, 1f);

        private SpriteRenderer spriteRendererReference;
        private Color normalColor;
        private float flashTimer;

        public void ShowHitEffect()
        {
            if (spriteRendererReference == null)
            {
                spriteRendererReference = GetComponent<SpriteRenderer>();
                if (spriteRendererReference == null)
                    spriteRendererReference = GetComponentInParent<SpriteRenderer>();
                if (spriteRendererReference == null)
                    return;
            }

            // The color is saved only while no flash is running, so a second hit during a flash
            // does not record the flash color as the normal one.
            if (flashTimer <= 0f)
                normalColor = spriteRendererReference.color;

            flashTimer = flashDuration;
            spriteRendererReference.color = flashColor;
        }

        private void Update()
        {
            if (flashTimer <= 0f)
                return;

            flashTimer -= Time.deltaTime;
            if (flashTimer <= 0f && spriteRendererReference != null)
                spriteRendererReference.color = normalColor;
        }
    }
}
