// Stand-in for Rigidbody2D members that the cooking pot calls and the core lacks: the body's centre of
// mass in the world, and a force applied at a point (moving the body; no torque is simulated).
namespace UnityEngine
{
    public partial class Rigidbody2D
    {
        public Vector2 centerOfMass;
        public Vector2 worldCenterOfMass => transform.TransformPoint(centerOfMass);
        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode = ForceMode2D.Force) => AddForce(force, mode);
    }
}
