/*
 * Reads axis input each frame into two fields that FixedUpdate turns into Rigidbody movement. The
 * same values also pick the walk or stand animation and the sprite flip.
 */
using UnityEngine;

public class CharacterControls : MonoBehaviour
{
    private float moveHorizontal;
    private float moveVertical;
    private float speed = 1f;
    private Rigidbody rb;
    private CharAnimation charAnimation;
    private SpriteRenderer spriteRenderer;

    void Awake() {
        rb = GetComponent<Rigidbody>();
        charAnimation = GetComponent<CharAnimation>();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        //set velocity
        Vector3 movement = new Vector3(moveHorizontal, 0f, moveVertical);
        // At full input with speed 1, the body moves 1 unit per second sideways and 1.2 forward,
        // because vertical input is pre-scaled in Update.
        Vector3 newPosition = rb.position + movement * Time.fixedDeltaTime * speed;
        rb.MovePosition(newPosition);
    }

    // Update is called once per frame
    void Update()
    {
        //get input
        moveHorizontal = Input.GetAxis("Horizontal");
        moveVertical = Input.GetAxis("Vertical") * 1.2f;
        //set direction
        if (moveHorizontal > 0.3f) {
            charAnimation.currentAnimation = "WalkRight";
        } else if (moveHorizontal < -0.3f) {
            charAnimation.currentAnimation = "WalkLeft";
        } else if (moveVertical > 0.3f) {
            charAnimation.currentAnimation = "WalkUp";
        } else if (moveVertical < -0.3f) {
            charAnimation.currentAnimation = "WalkDown";
        } else if (moveHorizontal > 0f) {
            charAnimation.currentAnimation = "StandRight";
        } else if (moveHorizontal < 0f) {
            charAnimation.currentAnimation = "StandLeft";
        } else if (moveVertical > 0f) {
            charAnimation.currentAnimation = "StandUp";
        } else if (moveVertical < 0f) {
            charAnimation.currentAnimation = "StandDown";
        }

        //flip sprite based off velocity direction
        if(moveHorizontal > 0f && spriteRenderer.flipX == true) {
            spriteRenderer.flipX = false;
        }
        if (moveHorizontal < 0f && spriteRenderer.flipX == false) {
            spriteRenderer.flipX = true;
        }
    }
}
