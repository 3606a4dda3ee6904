// Stand-in for Kinematic Character Controller's KinematicCharacterMotor: the component that owns the character's
// position and rigidbody. SetPosition moves the transform (and the rigidbody with it); the controller moves the
// character through Move, which the motor applies by the fixed step.
using UnityEngine;

namespace KinematicCharacterController
{
    public partial class KinematicCharacterMotor : MonoBehaviour
    {
        Rigidbody body;
        public Vector3 BaseVelocity;

        /// <summary>The rigidbody on the character (added if the scene gave none, as the motor requires one).</summary>
        public Rigidbody Rigidbody
        {
            get
            {
                if (body == null) body = GetComponent<Rigidbody>() ?? gameObject.AddComponent<Rigidbody>();
                return body;
            }
        }

        public Vector3 TransientPosition => transform.position;
        public Vector3 InterpolatedPosition => transform.position;

        public void SetPosition(Vector3 position, bool bypassInterpolation = true)
        {
            transform.position = position;
            if (GetComponent<Rigidbody>() != null) Rigidbody.position = position;
        }

        /// <summary>Moves the character by its velocity over one step (the kinematic move, without a solver).</summary>
        internal void Move(Vector3 velocity, float deltaTime)
        {
            BaseVelocity = velocity;
            SetPosition(transform.position + velocity * deltaTime);
        }
    }

    /// <summary>The system that steps every motor; the game turns it off (enabled) to freeze the player.</summary>
    public partial class KinematicCharacterSystem : MonoBehaviour
    {
    }
}
