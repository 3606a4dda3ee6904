using UnityEngine;

// How Munger throws a ball: over the distance range (x..y) to the target, the launch angle and the force are
// remapped from their x..y ranges.
[CreateAssetMenu(fileName = "Ball Controller Settings", menuName = "Cornucopia/Ball Controller Settings")]
public class BallControllerSettings : ScriptableObject
{
    public Vector2 Distance = new Vector2(1f, 10f);
    public Vector2 Angle = new Vector2(0f, -30f);
    public Vector2 Force = new Vector2(2f, 10f);
}
