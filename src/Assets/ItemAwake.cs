/*
 * Unity component holding private x and z floats and a force value of 5.
 */
using UnityEngine;

public class ItemAwake : MonoBehaviour
{
    float x;
    float z;
    float forcePower = 5;
}
