using UnityEngine;

namespace Torvatra.WelroRex
{
    // Lets the player grab an object of the cooking pot with the mouse and drag it around: while it is held
    // (clickedOn) its 2D rigidbody is carried to the pointer; let go, it moves by physics again.
    public class MoveObjects : MonoBehaviour
    {
        public bool clickedOn;
        public Rigidbody2D objRigidbody2D;
        public Camera cam;

        private void Awake()
        {
            objRigidbody2D = GetComponent<Rigidbody2D>();
        }

        private void OnMouseDown()
        {
            clickedOn = true;
        }

        private void OnMouseUp()
        {
            clickedOn = false;
        }

        private void FixedUpdate()
        {
            if (!clickedOn || objRigidbody2D == null)
            {
                return;
            }
            if (!Input.GetMouseButton(0))
            {
                clickedOn = false;
                return;
            }
            Camera viewCam = cam != null ? cam : Camera.main;
            if (viewCam == null)
            {
                return;
            }
            Vector3 mouse = Input.mousePosition;
            mouse.z = transform.position.z - viewCam.transform.position.z;
            Vector3 pointer = viewCam.ScreenToWorldPoint(mouse);
            objRigidbody2D.velocity = Vector2.zero;
            objRigidbody2D.MovePosition(new Vector2(pointer.x, pointer.y));
        }
    }
}
