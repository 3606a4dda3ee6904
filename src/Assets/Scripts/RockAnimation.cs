/*
 * Keeps this object's SpriteRenderer on sprite s0, setting it at start and again every frame.
 */
using UnityEngine;

public class RockAnimation : MonoBehaviour
{
    Animator myAnimator;
    Animation myAnimation;
    SpriteRenderer spriteRenderer;

    public Sprite s0, s1, s2, s3, s4, s5;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = s0;


        myAnimator = GetComponent<Animator>();
        myAnimation = myAnimator.GetComponent<Animation>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reassigning each frame undoes sprite changes made elsewhere before this Update runs.
        spriteRenderer.sprite = s0;
    }
}
