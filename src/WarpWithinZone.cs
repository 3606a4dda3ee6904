/*
 * Warps the player to another zone while the Player-tagged collider stays inside this trigger,
 * checking again every physics step. A warp starts only when no cutscene, transition fade,
 * crafting, journal, scratch card or inventory menu is active. Any auction is dealt with first,
 * then the demo and mine-exit limits apply. A normal warp loads toZone with
 * playerPositionVariation after a 0.01 s delay. FellOffWorld instead reloads the current zone at
 * variation 0, and only when gameState is 50.
 */
using UnityEngine;


public class WarpWithinZone : MonoBehaviour
{
	private Inventory inv;

	public int toZone;
	public int playerPositionVariation;
	public bool playExitDoorSFX;
	public bool FellOffWorld;

	// Use this for initialization
	private void Awake()
	{
		inv = GameLoopHelper.inst.GetInventory();
		
	}

	private void DoTheCode()
	{
		// The nested ifs form one AND. Both transition overlays must be at alpha 0.05 or less.
		if (!inv.InACutscene)
		if (inv.transitionScreenSpecial_Alpha <= 0.05f )
		if (inv.transitionScreen_Alpha <= 0.05f)
		if (!inv.craftingMenuOpen)
		if (!inv.grandpasJournalMenuOpen)
		if (!inv.scratchCardMenuOpen)
		if (!inv.inventoryOpen)
		{
			if(inv.inAuction)
			{
				// A player who has bid is marked as leaving the auction before the listing check
				// runs.
				if (inv.referenceToAuctionLogic.timesPlayerHasBidDuringThisAuction > 0)
				{
					inv.referenceToAuctionLogic.PlayerIsLeavingTheAction();
				}

				// Having listed an item blocks leaving; otherwise the auction is ended and the
				// warp goes on.
				if (inv.referenceToAuctionLogic.playerListedAuctionItem)
				{
					inv.addPopUpToList("Player Face", 1, true, "I can't leave while Auction is in progress..", true, 215, false);
					return;
				}
				else
				{
					inv.referenceToAuctionLogic.EndAuctionExitZone();
				}
			}

			if(inv.isDemo)
			{
				// In the demo, zone 230 is allowed only for variations 350 to 353, and zones 0, 5,
				// 10, 200, 210, 300 and every zone from 399 up are allowed. For example, toZone
				// 230 with variation 352 passes, but with variation 1 it is refused with a pop-up.
				if (toZone == 230 && playerPositionVariation >= 350 && playerPositionVariation <= 353) { }
				else
				if (toZone == 0 || toZone == 200 || toZone == 5 || toZone == 300 || toZone == 210 || toZone == 10 || toZone >= 399) { }
				else
				{
					inv.addPopUpToList("Player Face", 1, true, "This isn't available in the Demo..", true, 215, false);
					Debug.Log("@This isn't available in the Demo..");
					return;
				}
			}

			// Leaving to zone 400 at variation 1 is refused while any enemy remains under the
			// enemies container.
			if (toZone == 400 && playerPositionVariation == 1 && inv.enemiesInSceneReference.transform.childCount > 0) //Spring Brook Mines Level 1
			{
				inv.addPopUpToList("Player Face", 1, true, "I can't exit right now..", true, 215, false);
				return;
			}

			if(FellOffWorld)
			{
				//If player fell off the map
				//Send player to last area
				if(inv.gameState == 50)
				{
					// Variation 0 is passed when reloading the current zone after a fall.
					StartCoroutine(inv.SetActiveZoneDelay(inv.currentZoneNumber, 0, 0.01f));
				}
			}
			else //Normal warp, not player falling off map
			{
				if (playExitDoorSFX)
				inv.referenceAudioScript.PlaySFX("Exit Door", new Vector3(),0.5f,1); //Play the door exit sound when leaving the house

				// Zone 8 is entered only when at least one pet exists; otherwise nothing happens,
				// not even a message.
				if (toZone == 8)
				{
					if (inv.petsReference.transform.childCount > 0)
						StartCoroutine(inv.SetActiveZoneDelay(toZone, playerPositionVariation, 0.01f));
				}
				else
				StartCoroutine(inv.SetActiveZoneDelay(toZone, playerPositionVariation, 0.01f));
			}
		}
	}

	private void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
        {
			DoTheCode();
        }
	}
}
