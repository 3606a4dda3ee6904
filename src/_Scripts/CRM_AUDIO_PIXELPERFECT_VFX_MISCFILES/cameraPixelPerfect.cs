/*
 * At Start, sets the camera's z from screen height and field of view. For example, 1080 px and 60°
 * give 10.8 units, tan 60° × 5.4 ≈ 9.35, then ÷3 gives z ≈ −3.12.
 */
using UnityEngine;

public class cameraPixelPerfect : MonoBehaviour
{
    public void Start()
    {
        int pixelPerUnit = 3;
        Camera currentCamera = GetComponent<Camera>();
        float unitorthosize = Screen.height / 100.0f;
        float distance = Mathf.Tan((180 - currentCamera.fieldOfView) / 2 * Mathf.PI / 180) * (unitorthosize / 2);
        transform.position = new Vector3(0, 0, -distance / pixelPerUnit);
    }
}
