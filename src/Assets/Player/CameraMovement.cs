/*
 * A component with one private speed value and no methods.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    float movementSpeed = 0.0001f;
}
