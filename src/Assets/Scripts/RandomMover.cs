using UnityEngine;

namespace TransformController
{
    // Moves an effect (e.g. a tornado) along moveDirection at its speed; without a direction it picks a random one
    // on the ground plane.
    public class RandomMover : MonoBehaviour
    {
        public Vector3 moveDirection;
        public float speed = 3f;

        private void Start()
        {
            if (moveDirection == Vector3.zero)
            {
                float angle = Random.Range(0f, 360f);
                moveDirection = Quaternion.Euler(0f, angle, 0f) * Vector3.forward;
            }
        }

        private void Update()
        {
            transform.position += moveDirection.normalized * speed * Time.deltaTime;
        }
    }
}
