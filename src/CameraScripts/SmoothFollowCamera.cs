using UnityEngine;

//Attach to camera to have it smoothly follow an object 
public class SmoothFollowCamera : MonoBehaviour {
    /// <summary>
    /// Must be assigned, since Update reads its position every frame.
    /// </summary>
    public GameObject objectToFollow;
    // Speed at which the camera catches up with the gameObject
    public float speed = 2.0f;
    void Update() {
        // The step size is equal to speed times frame time.
        float step = speed * Time.deltaTime;

        Vector3 position = transform.position;
        // Only x and y follow, and z is kept so the camera's depth never changes. At speed 2 and
        // 60 fps, t is about 0.033, roughly 3% of the gap per frame.
        position.y = Mathf.Lerp(transform.position.y, objectToFollow.transform.position.y, step);
        position.x = Mathf.Lerp(transform.position.x, objectToFollow.transform.position.x, step);
        transform.position = position;
    }
}
