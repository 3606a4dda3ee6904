/*
 * Flies a stork sprite through a small state machine, one step per physics tick. State 0 heads for
 * DropOffV3 at 2 units per second while animating sprites 0 to 3. Within 0.3 units it drops a bag
 * through the Inventory and switches to state 1. State 1 heads for DisappearV3 with sprites 4 to 7
 * and destroys the stork on arrival. State 2 is not set anywhere in this class; it flies the same
 * route but jumps back to the starting local position instead of being destroyed, so the trip
 * repeats.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class StorkAI : MonoBehaviour
{
    public Vector3 DisappearV3 = Vector3.zero;
    public Vector3 DropOffV3 = Vector3.zero;
    /// <summary>
    /// Needs at least 8 entries: 0 to 3 for the delivery flight and 4 to 7 for leaving.
    /// </summary>
    public Sprite[] storkSprites;
    public Inventory inv;
    public Rigidbody rb;
    /// <summary>
    /// 0 means delivering, 1 leaving after the drop, 2 leaving in a loop.
    /// </summary>
    public int aiState;
    int animationFrame;
    int animationCounter;
    int currentFrame;
    Vector3 localPos;
    // Use this for initialization
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        rb = GetComponent<Rigidbody>();
        localPos = transform.localPosition;
    }

    public void FixedUpdate()
    {
        // The four-frame cycle moves on one frame every 5 ticks, so a full cycle takes 20 ticks.
        animationCounter += 1;
        if (aiState == 0) //Idle
        {
            if (animationCounter >= 5)
            {
                if (currentFrame == 0)
                {
                    animationFrame = 0;
                    currentFrame += 1;
                }
                else if (currentFrame == 1)
                {
                    animationFrame = 1;
                    currentFrame += 1;
                }
                else if (currentFrame == 2)
                {
                    animationFrame = 2;
                    currentFrame += 1;
                }
                else if (currentFrame == 3)
                {
                    animationFrame = 3;
                    currentFrame = 0;
                }
                animationCounter = 0;
            }

            GetComponent<SpriteRenderer>().sprite = storkSprites[animationFrame];

            rb.velocity = ReturnNormalizedV3FromCurrentPositionToV3(DropOffV3) * 2;

            if (aiState == 0 && Vector3.Distance(transform.position, DropOffV3) < 0.3f)
            {
                // Resetting the frame indexes restarts the animation, but because animationFrame
                // is 0, state 1 shows storkSprites[0] until animationCounter next reaches 5.
                aiState = 1;
                currentFrame = 0;
                animationFrame = 0;
                inv.DropStorkBagAtPosition(transform.position);
                // Returns at once, so the state-1 logic starts on the next tick.
                return;
            }
        }
        else if (aiState == 1) //Idle Phase 2
        {
            if (animationCounter >= 5)
            {
                if (currentFrame == 0)
                {
                    animationFrame = 4;
                    currentFrame += 1;
                }
                else if (currentFrame == 1)
                {
                    animationFrame = 5;
                    currentFrame += 1;
                }
                else if (currentFrame == 2)
                {
                    animationFrame = 6;
                    currentFrame += 1;
                }
                else if (currentFrame == 3)
                {
                    animationFrame = 7;
                    currentFrame = 0;
                }
                animationCounter = 0;
            }

            GetComponent<SpriteRenderer>().sprite = storkSprites[animationFrame];

            rb.velocity = ReturnNormalizedV3FromCurrentPositionToV3(DisappearV3) * 2;

            if (Vector3.Distance(transform.position, DisappearV3) < 0.3f)
            {
                Destroy(this.gameObject);
                return;
            }
        }
        else if (aiState == 2) //Cargo cleared, now leaving
        {

            if (animationCounter >= 5)
            {
                if (currentFrame == 0)
                {
                    animationFrame = 4;
                    currentFrame += 1;
                }
                else if (currentFrame == 1)
                {
                    animationFrame = 5;
                    currentFrame += 1;
                }
                else if (currentFrame == 2)
                {
                    animationFrame = 6;
                    currentFrame += 1;
                }
                else if (currentFrame == 3)
                {
                    animationFrame = 7;
                    currentFrame = 0;
                }
                animationCounter = 0;
            }

            GetComponent<SpriteRenderer>().sprite = storkSprites[animationFrame];

            rb.velocity = ReturnNormalizedV3FromCurrentPositionToV3(DisappearV3) * 2;

            if (Vector3.Distance(transform.position, DisappearV3) < 0.3f)
            {
                // Restores the local position saved in Start. Velocity is worked out again next
                // tick, so the stork flies toward DisappearV3 once more.
                transform.localPosition = localPos;
            }
        }
    }
    /// <summary>
    /// Returns the unit vector from this position toward the target; for example, from (0,0,0) to
    /// (3,4,0) it gives (0.6,0.8,0). At the target the difference is too small to normalize and
    /// becomes zero, so the velocity drops to zero.
    /// </summary>
    public Vector3 ReturnNormalizedV3FromCurrentPositionToV3(Vector3 tempV3)
    {
        Vector3 _direction = transform.position - tempV3;
        _direction.Normalize();
        return -_direction;
    }
}
