/*
 * Counts the bodies inside one of five reward zones of the fishing minigame and slows each body as
 * it enters. The zone is picked by the sibling index of this object's parent: index 0 to 4 selects
 * the matching bottom-reward counter on the shared Inventory. Entering adds one to that counter
 * and leaving takes one away, so each counter equals the number of bodies inside. A parent at
 * index 5 or above changes no counter.
 */
using UnityEngine;

public class RewardDetector : MonoBehaviour
{	
	public Inventory inv;

    // Use this for initialization
    void Start () 
	{
		inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
       
        GameObject fish = collision.gameObject;
        // Every entering object must carry a Rigidbody2D. Horizontal speed drops to 75% and
        // vertical speed to 40%, so a velocity of (2, -5) becomes (1.5, -2).
        collision.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(collision.gameObject.GetComponent<Rigidbody2D>().velocity.x * 0.75f,
            collision.gameObject.GetComponent<Rigidbody2D>().velocity.y*0.4f);
        int wawa = this.transform.parent.transform.GetSiblingIndex();
        if (wawa == 0)
        {
            inv.fishingMinigameBottomReward0BearingAmt++;
        }
        else if (wawa == 1)
        {
            inv.fishingMinigameBottomReward1BearingAmt++;
        }
        else if (wawa == 2)
        {
            inv.fishingMinigameBottomReward2BearingAmt++;
        }
        else if (wawa == 3)
        {
            inv.fishingMinigameBottomReward3BearingAmt++;
        }
        else if (wawa == 4)
        {
            inv.fishingMinigameBottomReward4BearingAmt++;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        GameObject fish = collision.gameObject;
        // Worked out again on exit, so it only matches the value from entry if the parent has not
        // been reordered in between.
        int wawa = this.transform.parent.transform.GetSiblingIndex();
        
        if (wawa == 0)
        {
            inv.fishingMinigameBottomReward0BearingAmt--;
        }
        else if (wawa == 1)
        {
            inv.fishingMinigameBottomReward1BearingAmt--;
        }
        else if (wawa == 2)
        {
            inv.fishingMinigameBottomReward2BearingAmt--;
        }
        else if (wawa == 3)
        {
            inv.fishingMinigameBottomReward3BearingAmt--;
        }
        else if (wawa == 4)
        {
            inv.fishingMinigameBottomReward4BearingAmt--;
        }
    }
}
