/*
 * Sends cooking ingredients into the garburator when they enter this 2D trigger, but only while
 * the inventory reports that an item is picked up.
 */
using UnityEngine;

public class GarburatorDetection : MonoBehaviour
{
    public Inventory inv;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (inv.itemIsPickedUp)
        {
            Debug.Log("!0");

            // Only objects carrying CookingIngredientData are added; anything else passing through
            // is ignored.
            if (collision.GetComponent<Torvatra.WelroRex.CookingIngredientData>() != null)
            {
                inv.AddToGarburator(collision.gameObject);
            }
        }
    }
}
