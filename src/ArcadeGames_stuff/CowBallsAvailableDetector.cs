/*
 * Each HungryCowBall entering this trigger adds one throwable ball and is reparented under the
 * game's in-play container.
 */
using UnityEngine;

public class CowBallsAvailableDetector : MonoBehaviour
{
    public HungryCowsLogic HungryCowsLogicRef;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "HungryCowBall")
        {
            HungryCowsLogicRef.IncreaseBallsAvailableToThrow();
            other.transform.SetParent(HungryCowsLogicRef.CowBallsInPlayRef.transform);
        }
    }
}
