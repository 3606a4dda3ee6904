/*
 * Moves this object left or right against the main camera's x movement, scaled by speed, measured
 * from where both stood at Start.
 */
using UnityEngine;

public class ParallaxMountains : MonoBehaviour
{
    public Transform cameraTransform;
    public float speed = 0.5f; // Adjust this value to control the parallax speed.

    private Vector3 startPos;
    private float cameraStartX;

    void Start()
    {
        cameraTransform = Camera.main.transform;
        startPos = transform.position;
        cameraStartX = cameraTransform.position.x;
    }

    void Update()
    {
        float movementAmount = (cameraTransform.position.x - cameraStartX);

        // Example: the camera moves +10 in x at speed 0.5, so the object sits 5 units left of its
        // start; y and z stay fixed.
        transform.position = startPos + Vector3.left * movementAmount * speed;
    }
}
