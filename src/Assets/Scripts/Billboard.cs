/*
 * Turns its object every frame to face the main camera, with world up as the up axis.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    Camera cam;

    void Awake()
    {
        cam = Camera.main;
    }

    void Update()
    {
        transform.LookAt(cam.transform.position, Vector3.up);
    }
}
