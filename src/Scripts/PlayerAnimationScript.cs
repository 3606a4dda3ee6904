using UnityEngine;
 
public class PlayerAnimationScript : MonoBehaviour
{
//player enum states:
	//walkingUp
	//walkingDown
	//walkingRight
	//walkingLeft

	Animator animator;

	void Awake ()
	{
    		animator = GetComponent<Animator> ();
	}
	
	void Start(){
		
	}
	
	void Update()
	{
		// GetKeyDown fires only on the press frame, so animState holds the last pressed value.
		// Right/left is checked after up/down, so it wins when both are pressed in one frame.
		if (Input.GetKeyDown("w") ) //walking up
		{
    			// Values 0 to 3 must match the Animator's animState transitions for up, down,
    			// right and left.
    			animator.SetInteger ("animState",0);
		}else if ( Input.GetKeyDown("s") ) //walking down
		{
    			animator.SetInteger ("animState",1);
		}

		if ( Input.GetKeyDown("d") ) //walking right
		{
    			animator.SetInteger ("animState",2);
		}else if ( Input.GetKeyDown("a") ) //walking left
		{
    			animator.SetInteger ("animState",3);
		}
	}
}
