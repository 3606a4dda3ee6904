/*
 * Swings the object around its x axis back and forth between 40 and -22 degrees, at a rate set by
 * speed.
 */
using UnityEngine;

public class luckyCarArm : MonoBehaviour
{
    [SerializeField] float speed = 1f;
    void Update()
    {
        float x = MathExtensions.Remap(Mathf.Clamp01(Mathf.PingPong(Time.time * speed, 1)), 0, 1, 40, -22);

        transform.localEulerAngles = new Vector3 (x, 0, 0);
    }
}
