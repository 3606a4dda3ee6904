/*
 * While the right mouse button is held, each frame maps the cursor to a world point through the
 * main camera and casts a 2D ray there.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class ClickOn : MonoBehaviour
{
	Camera cam;

	void Start(){
		cam = Camera.main;
	}
	
	void Update()
	{
		if (Mouse.current.rightButton.IsPressed()) {
			Vector2 mousePos = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());
			Vector3 worldMousePos = cam.ScreenToWorldPoint(mousePos);
			RaycastHit2D hit = Physics2D.Raycast(worldMousePos, Vector2.zero);
		}
		

		
	}
}
