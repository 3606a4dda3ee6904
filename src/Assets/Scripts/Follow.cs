/*
 * Moves this object every frame to sit above and behind a target object, yAdj units higher and
 * zAdj units lower on z. It either snaps there or eases toward it. The result is built in a
 * working position that is clamped on z and optionally jittered by a timed shake started through
 * setScreenToShake. Only then is it written back to the transform, so the shake rides on top of
 * the follow instead of accumulating.
 */
using UnityEngine;

public class Follow : MonoBehaviour
{
  
  public float speed = 0.5f;
  public GameObject objectToFollow;
  public bool lerp = false;
  public float zAdj = 10;
  public float yAdj = 4;
  public Vector3 offset = new Vector3(0f, 4f, -10f);
  Vector3 velocity = Vector3.zero;
  Vector3 position = new Vector3();
  float interpolation;

  bool screenshake;
  int screenshakeCounter;
  /// <summary>
  /// Length in Update calls, not seconds: 15*6 = 90 frames, so the shake's duration depends on
  /// frame rate.
  /// </summary>
  int screenshakeLength = 15*6;
  float screenshakeStrength = .1f;
  float tempShakeMult = 0;
  void Update()
  {
    position = transform.position;
    if (lerp)
    {
      // Fraction of the remaining gap closed this frame. With speed 0.5 at 60 fps it is about
      // 0.008, so the follow eases in slowly; Mathf.Lerp clamps it to at most 1.
      interpolation = speed * Time.deltaTime;
      position.y = Mathf.Lerp(transform.position.y, objectToFollow.transform.position.y + yAdj, interpolation);
      position.x = Mathf.Lerp(transform.position.x, objectToFollow.transform.position.x, interpolation);
      position.z = Mathf.Lerp(transform.position.z, objectToFollow.transform.position.z - zAdj, interpolation);
    }
    else
    {
      position.y = (objectToFollow.transform.position.y + yAdj);
      position.x = (objectToFollow.transform.position.x);
      position.z = (objectToFollow.transform.position.z - zAdj);
    }
    // The clamp acts only on z and runs before the shake.
    if (position.z < -4.8f)//prevents black stuff from the back of stage
      position.z = -4.8f;
    
  // Shake offsets are added after the clamp and before the write-back, so they are replaced by a
  // fresh follow position next frame.
  if(screenshake) shakeScreen();
    transform.position = position;

  }
  public void setScreenToShake()
  {
      screenshake = true;
    screenshakeCounter = 0;
    tempShakeMult = 0;
  }
  void shakeScreen()
  {
    screenshakeCounter++;
    if (screenshakeCounter > screenshakeLength)
    {
      screenshakeCounter = 0;
      screenshake = false;

    }
    // The divisor grows over time, shrinking the offset: 10 below count 20, 15 below 40, then 20,
    // which also holds past 60. On the frame the counter wraps to 0 the shake ends, but this frame
    // still jitters with divisor 10.
    if (screenshakeCounter < 20)
    {
      tempShakeMult = 10;
    }
    else if (screenshakeCounter < 40)
    {
     tempShakeMult = 15;

    }
    else if (screenshakeCounter < 60)
    {
      tempShakeMult = 20;
    }
    // Only about half the frames jitter; each axis then gets its own random sign, with a magnitude
    // of Perlin noise divided by the multiplier.
    if (Random.Range(0, 2) == 0)
    {
      if (Random.Range(0, 2) == 0)
        position.x += (Mathf.PerlinNoise(screenshakeCounter, screenshakeCounter) / tempShakeMult);
      else
        position.x -= (Mathf.PerlinNoise(screenshakeCounter, screenshakeCounter) / tempShakeMult);
      if (Random.Range(0, 2) == 0)
        position.y += (Mathf.PerlinNoise(screenshakeCounter, screenshakeCounter) / tempShakeMult);
      else
        position.y -= (Mathf.PerlinNoise(screenshakeCounter, screenshakeCounter) / tempShakeMult);
    }    
  }
}
