/*
 * Pushes every body that stays inside this trigger upward with a random force, and pushes harder
 * the more cooked the item is. Each overlapping object needs an ItemData and a Rigidbody2D.
 */
using UnityEngine;

public class CookingWater : MonoBehaviour
{

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.GetComponent<ItemData>().cookedAmt > 200)
        {
            collision.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(-125f, 125f), UnityEngine.Random.Range(110, 315)));
        }
        else if (collision.gameObject.GetComponent<ItemData>().cookedAmt > 75)
        {
            collision.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(-100f, 100f), UnityEngine.Random.Range(110, 300)));
        }
        else
        {
            collision.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(-75f, 75f), UnityEngine.Random.Range(110, 280)));
        }
    }
}
