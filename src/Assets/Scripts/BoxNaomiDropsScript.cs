/*
 * Tells the inventory the first time an object whose name contains "Character" collides with this
 * box; didIt blocks any later hits.
 */
using UnityEngine;

public class BoxNaomiDropsScript : MonoBehaviour
{
	private Inventory inv;
	private void Awake()
	{
		inv = GameLoopHelper.inst.GetInventory();
	}
	private bool didIt = false;
	private void OnCollisionEnter(Collision collision)
	{
		if (didIt == false)
		{
			if (collision.gameObject.name.Contains("Character"))
			{

				inv.NaomiBoxHitYourHead();
				didIt = true;

			}
		}
	}
}
