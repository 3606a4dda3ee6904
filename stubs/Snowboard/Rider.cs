// Stand-in for the snowboarding level's package (namespace Snowboard): the slope, a plane through its transform
// (its up the snow's normal), and the rider's controller: the rider slides down the slope's fall line under
// gravity less the snow's friction, up to its top speed; the horizontal axis (A and D, the arrows, the stick)
// carves it across the fall line; its body moves by the velocity, kept on the snow.
using UnityEngine;

namespace Snowboard
{
    public class Slope : MonoBehaviour
    {
        public Vector3 Normal => transform.up;

        /// <summary>The point of the snow straight below (or above) a point.</summary>
        public Vector3 SurfaceBelow(Vector3 point)
        {
            var n = Normal;
            float height = Vector3.Dot(point - transform.position, n) / n.y;
            return point - Vector3.up * height;
        }
    }

    [RequireComponent(typeof(Rigidbody))]
    public class PlayerController : MonoBehaviour
    {
        public Slope slope;
        public float friction = 0.1f;
        public float topSpeed = 12f;
        public float carveSpeed = 4f;
        Rigidbody body;

        void Awake() { body = GetComponent<Rigidbody>(); }

        void OnEnable()
        {
            if (body != null) body.velocity = Vector3.zero;
        }

        void FixedUpdate()
        {
            var n = slope.Normal;
            var fallLine = Vector3.ProjectOnPlane(Physics.gravity, n);
            var down = fallLine.normalized;
            var across = Vector3.Cross(n, down).normalized;
            // Downhill: gravity's pull along the snow, less friction; across: the rider's carving.
            float speed = Vector3.Dot(body.velocity, down) + (fallLine.magnitude - friction * Vector3.Dot(body.velocity, down)) * Time.fixedDeltaTime;
            speed = Mathf.Clamp(speed, 0f, topSpeed);
            body.velocity = down * speed + across * Input.GetAxis("Horizontal") * carveSpeed;
            transform.position = slope.SurfaceBelow(transform.position);
        }
    }
}
