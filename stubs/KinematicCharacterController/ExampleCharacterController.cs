// Stand-in for Kinematic Character Controller's example character controller (KinematicCharacterController.Examples)
// with the game's own additions (ACCELSTATE, EnterWater, LeaveWater, JumpSpeed): walks on the ground plane (x, z)
// at MaxStableMoveSpeed, jumps with JumpSpeed and falls back by Gravity to the height it left from; stands still
// while the KinematicCharacterSystem on it is disabled.
using UnityEngine;

namespace KinematicCharacterController.Examples
{
    public partial class ExampleCharacterController : MonoBehaviour
    {
        public KinematicCharacterMotor Motor;
        public float MaxStableMoveSpeed = 10f;
        public float MaxAirMoveSpeed = 15f;
        public float JumpSpeed = 10f;
        public Vector3 Gravity = new Vector3(0, -30f, 0);
        /// <summary>How long the character has kept walking: 0 standing or just started ... 3 full stride.</summary>
        public int ACCELSTATE;
        public bool InWater { get; private set; }

        Vector3 moveInput;
        bool jumpRequested, airborne;
        float groundHeight, verticalSpeed, walkingTime;
        const float SecondsPerAccelState = 0.5f;

        public void EnterWater() { InWater = true; }
        public void LeaveWater() { InWater = false; }

        /// <summary>Move direction on the ground plane (x right, z forward) and a jump press.</summary>
        public void SetInputs(Vector3 move, bool jumpDown)
        {
            moveInput = Vector3.ClampMagnitude(new Vector3(move.x, 0, move.z), 1f);
            if (jumpDown) jumpRequested = true;
        }

        void FixedUpdate()
        {
            if (Motor == null) Motor = GetComponent<KinematicCharacterMotor>();
            var system = GetComponent<KinematicCharacterSystem>();
            if (system != null && !system.enabled) return;
            float dt = Time.fixedDeltaTime;
            if (jumpRequested && !airborne)
            {
                airborne = true;
                groundHeight = transform.position.y;
                verticalSpeed = JumpSpeed;
            }
            jumpRequested = false;
            if (airborne) verticalSpeed += (InWater ? Gravity.y * 0.5f : Gravity.y) * dt;

            var velocity = moveInput * (airborne ? MaxAirMoveSpeed : MaxStableMoveSpeed);
            velocity.y = airborne ? verticalSpeed : 0f;
            var next = transform.position + velocity * dt;
            if (airborne && next.y <= groundHeight)
            {
                velocity.y = (groundHeight - transform.position.y) / dt;
                airborne = false;
                verticalSpeed = 0;
            }
            if (Motor != null) Motor.Move(velocity, dt); else transform.position += velocity * dt;

            walkingTime = moveInput.sqrMagnitude > 0 ? walkingTime + dt : 0f;
            ACCELSTATE = Mathf.Min(3, (int)(walkingTime / SecondsPerAccelState));
        }
    }
}
