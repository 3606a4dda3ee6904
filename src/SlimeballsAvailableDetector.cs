/*
 * When a Slimeball enters this trigger, the basketball game gains a throwable ball and the ball is
 * reparented under its in-play container.
 */
using UnityEngine;

public class SlimeballsAvailableDetector : MonoBehaviour
{
    public BasketballLogic BasketballLogicRef;

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Slimeball")
        {
            BasketballLogicRef.IncreaseBallsAvailableToThrow();

            other.transform.SetParent(BasketballLogicRef.SlimeballsInPlayRef.transform);
        }
    }
}
