/*
 * Moves a rigidbody around at random. Every 101 frames it picks idle or moving and a new
 * direction, pushes while moving, and caps the speed at 2 units per second.
 */
using UnityEngine;
public class ChickenAI : MonoBehaviour
{
    private int aiState;
    private int aiStateCounter;
    float movementSpeed = 5f;
    float unitx;
    float unitz;
    private float maxMovementSpeed = 2f;

    Rigidbody rb;

    private void Update()
    {
        if(rb == null)
        {
            rb = this.GetComponent<Rigidbody>();
        }
        // This counts frames, not time, so the choices come faster in real time as the frame rate
        // rises.
        aiStateCounter++;
        if(aiStateCounter > 100)
        {
            // Integer Random.Range leaves out the upper bound, so the state is 0 or 1.
            aiState = Random.Range(0, 2);
            aiStateCounter = 0;
            unitx = Random.Range(-1f, 1f);
            unitz = Random.Range(-1f, 1f);
        }
        if(aiState == 0)
        {
            //  Do Nothing
        }
        else if(aiState == 1)
        {
            rb.AddForce(new Vector3(Time.deltaTime * -movementSpeed * unitx, 0f, Time.deltaTime * -movementSpeed * unitz));
        }

        if (rb.velocity.magnitude > maxMovementSpeed)
        {
            rb.velocity = rb.velocity.normalized * maxMovementSpeed;
        }

    }
}
