using UnityEngine;
using UnityEngine.Rendering;

// Whether a sprite casts its shadow (turned off, e.g., for whoever stands inside the hot air balloon's basket).
public enum ShadowMode
{
    On,
    Off
}

// Shadow of a sprite: shadowMode says whether it casts one, SetShadowCastingMode puts that on its renderer.
public class SpriteShadows : MonoBehaviour
{
    public ShadowMode shadowMode = ShadowMode.On;

    private void Awake()
    {
        SetShadowCastingMode();
    }

    public void SetShadowCastingMode()
    {
        Renderer spriteRenderer = GetComponent<Renderer>();
        if (spriteRenderer == null)
        {
            return;
        }
        spriteRenderer.receiveShadows = false;
        spriteRenderer.shadowCastingMode = shadowMode == ShadowMode.On ? ShadowCastingMode.On : ShadowCastingMode.Off;
    }
}
