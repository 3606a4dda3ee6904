/*
 * Each frame sets the 2D body's velocity directly from input scaled by 40, then caps its speed at
 * 3.
 */
using UnityEngine;
using UnityEngine.InputSystem;
 
public class Player : MonoBehaviour
{
	float x;
	float z;
	float rx;
	float ry;
	float movementSpeed = 40;
	float rotationSpeed = 10;
	
	void Start(){
		
	}
	
	void Update()
	{
		if(Mouse.current.rightButton.IsPressed()){
            Vector2 mousePos = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());
            Vector3 worldMousePos = Camera.main.ScreenToWorldPoint(mousePos);
            RaycastHit2D hit = Physics2D.Raycast(worldMousePos, Vector2.zero);


		}
		
		x = Input.GetAxis("Horizontal") * movementSpeed;
    	z = Input.GetAxis("Vertical") * movementSpeed;

		gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(x,z);
		gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(x,z));
		// The cap rescales rather than clipping each axis. Full right input (40, 0) becomes (3,
		// 0), and a diagonal (40, 40) becomes about (2.12, 2.12).
		if(gameObject.GetComponent<Rigidbody2D>().velocity.magnitude > 3f){
			gameObject.GetComponent<Rigidbody2D>().velocity = gameObject.GetComponent<Rigidbody2D>().velocity.normalized * 3f;
		}
	}
}
