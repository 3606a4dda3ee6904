using UnityEngine;

//The camera's local position and rotation, sent with Inventory.OnChangeCameraZoom each time the zoom changes.
public struct poitionAndRotation
{
    public Vector3 position;
    public Quaternion rotation;

    /// <summary>
    /// As a struct it is copied on assignment, so receivers of the zoom event cannot alter the
    /// sender's values.
    /// </summary>
    public poitionAndRotation(Vector3 position, Quaternion rotation)
    {
        this.position = position;
        this.rotation = rotation;
    }
}
