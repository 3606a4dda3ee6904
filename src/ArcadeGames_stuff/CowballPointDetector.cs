/*
 * Scores pointValue and PointDetectorNumber for each HungryCowBall entering this trigger, then
 * destroys that ball.
 */
using UnityEngine;

public class CowballPointDetector : MonoBehaviour
{
    public HungryCowsLogic HungryCowsLogicRef;
    public int pointValue = 1;
    public int PointDetectorNumber = 1;


    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "HungryCowBall")
        {
            HungryCowsLogicRef.ScorePoints(pointValue, PointDetectorNumber);
            Destroy(other.gameObject);
        }
    }
}
