/*
 * Awards one point to the basketball game each time an object tagged Slimeball enters this
 * trigger.
 */
using UnityEngine;

public class SlimeballPointDetector : MonoBehaviour
{
    public BasketballLogic BasketballLogicRef;

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Slimeball")
        {
            BasketballLogicRef.ScorePoints(1);
        }
    }
}
