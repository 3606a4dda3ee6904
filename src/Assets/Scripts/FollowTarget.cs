/*
 * Eases this object toward a target on the x and z axes only, keeping its own height, and stops
 * moving while it is within 0.78 units.
 */
using UnityEngine;
public class FollowTarget : MonoBehaviour
{
  public float speed = 4f;
  public GameObject objectToFollow;
  public float stopFollowingRadius = 1f;
  public float distance;
  void Update()
  {

    distance = Vector3.Distance(this.transform.position, objectToFollow.transform.position);

    if (!(distance < 0.78f))
    {
      // Frame-rate scaled blend factor for this frame.
      float interpolation = speed * Time.deltaTime;
      Vector3 position = transform.position;
      position.x = Mathf.Lerp(transform.position.x, objectToFollow.transform.position.x, interpolation);
      position.z = Mathf.Lerp(transform.position.z, objectToFollow.transform.position.z, interpolation);
      transform.position = position;
    }

  }

}
