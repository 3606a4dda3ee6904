using UnityEngine;

[ExecuteInEditMode]
public class CRTEffect : MonoBehaviour
{
    public Material crtMaterial;

    /// <summary>
    /// Unity calls this only for a camera's GameObject, after rendering.
    /// </summary>
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // We pass the rendered image to the CRT shader and output it to the screen
        Graphics.Blit(source, destination, crtMaterial);
    }
}
