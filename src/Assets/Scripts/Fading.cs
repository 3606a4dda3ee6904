/*
 * Draws fadeOutTexture over the whole screen. On each GUI call its alpha moves by fadeSpeed per
 * second, clamped to 0..1. It starts opaque and clears, and after FadeIn it grows opaque.
 */
using UnityEngine;
public class Fading : MonoBehaviour
{
    [SerializeField] private float fadeSpeed = 1;
    [SerializeField] private int drawDepth = -1000;
    private float alpha = 1;
    private int fadeDir = -1;

    [SerializeField] public Texture2D fadeOutTexture;

    private void OnGUI(){
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);

        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeOutTexture);
    }
    void SetFade() {
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = (drawDepth);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }

    /// <summary>
    /// Restarts from fully transparent, so the texture turns opaque over 1/fadeSpeed seconds.
    /// </summary>
    public void FadeIn() {
        fadeDir = 1;
        alpha = 0;
    }
}
