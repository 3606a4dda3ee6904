using UnityEngine;

namespace Torvatra.WelroRex
{
    // Sways a sprite (grass, weeds, crops, trees, title screen props) in the wind: the wind shader reads its
    // amplitude from the renderer's material property block. Callers set windAmplitude (0 indoors, the weather's
    // wind power outside) and call UpdateMaterialPropertyBlock to push it.
    public class SpriteWind : MonoBehaviour
    {
        public float windAmplitude = 0.00075f;

        private Renderer spriteRendererRef;
        private MaterialPropertyBlock propertyBlock;

        private void Awake()
        {
            UpdateMaterialPropertyBlock();
        }

        private void OnEnable()
        {
            UpdateMaterialPropertyBlock();
        }

        public void UpdateMaterialPropertyBlock()
        {
            if (spriteRendererRef == null)
            {
                spriteRendererRef = GetComponent<Renderer>();
            }
            if (spriteRendererRef == null)
            {
                return;
            }
            if (propertyBlock == null)
            {
                propertyBlock = new MaterialPropertyBlock();
            }
            spriteRendererRef.GetPropertyBlock(propertyBlock);
            propertyBlock.SetFloat("_WindAmplitude", windAmplitude);
            spriteRendererRef.SetPropertyBlock(propertyBlock);
        }
    }
}
