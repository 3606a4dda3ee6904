/*
 * Converts world, screen or viewport points into positions measured from a canvas's centre; world
 * and screen inputs are first reduced to 0-to-1 viewport coordinates, and then all three share
 * ViewportToCanvasPosition.
 */
using UnityEngine;

public static class CanvasPositioningExtensions
{
    public static Vector3 WorldToCanvasPosition(this Canvas canvas, Vector3 worldPosition, Camera camera = null)
    {
        if (camera == null)
        {
            camera = Camera.main;
        }
        Vector3 viewportPosition = camera.WorldToViewportPoint(worldPosition);
        return ViewportToCanvasPosition(canvas, viewportPosition);
    }

    public static Vector3 ScreenToCanvasPosition(this Canvas canvas, Vector3 screenPosition)
    {
        Vector3 viewportPosition = new Vector3(screenPosition.x / Screen.width, screenPosition.y / Screen.height, 0);
        return ViewportToCanvasPosition(canvas, viewportPosition);
    }

    public static Vector3 ViewportToCanvasPosition(this Canvas canvas, Vector3 viewportPosition)
    {
        // Example: viewport (0.75, 0.25) on a 1920x1080 canvas becomes (0.25, -0.25) here and
        // scales to (480, -270); z always ends as 0.
        Vector3 centerBasedViewPortPosition = viewportPosition - new Vector3(0.5f, 0.5f, 0);

        Vector2 canvasRectTransformSize = canvas.GetComponent<RectTransform>().sizeDelta;

        Vector3 positionOfObjectInCanvasSpace = Vector3.Scale(centerBasedViewPortPosition, canvasRectTransformSize);

        return positionOfObjectInCanvasSpace;
    }
}
