/*
 * Turns on suction for an item that enters this trigger and has both suctionPickup and ItemData;
 * its flag keeps later entries from repeating this.
 */
using UnityEngine;

public class PickupItemAutomatically : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<suctionPickup>() != null && other.GetComponent<ItemData>() != null && other.GetComponent<ItemData>().hasAlreadyTriedToAutoPickup == false)
        {
            other.GetComponent<suctionPickup>().suction = true;
            other.GetComponent<ItemData>().hasAlreadyTriedToAutoPickup = true;
        }
    }
}
