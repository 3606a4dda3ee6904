using UnityEngine;

public class DecayDurability : MonoBehaviour
{
    //This script is used to decay items with Durability, like gems you put in your rod needs change after X amount of fish or time
    
    private ItemData itemDataReference;
    private int decayCounter;
    private void Start()
    {
        itemDataReference = GetComponent<ItemData>();
        
        // Items that start with no durability hide child 1 immediately.
        if(itemDataReference.durabilityAmt <= 0)
        {
            transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    private void FixedUpdate()
    {
        //count past 200, then decay 1 durability
        decayCounter++;
        // The counter reaches 201 before decaying, so one point is lost per 201 physics steps.
        // Durability can go below zero.
        if(decayCounter > 200)
        {
            itemDataReference.durabilityAmt -= 1;
            if (itemDataReference.durabilityAmt <= 0) 
            {
                transform.GetChild(1).gameObject.SetActive(false);
            }

            decayCounter = 0;
        }
    }
}
