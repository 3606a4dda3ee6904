using UnityEngine;

// Marks the auction house spot where the player places an item to be auctioned (PlayerMouseInteractions looks for it
// under the pointer and hands the hotbar item to the AuctionLogic).
public class PlaceAuctionItem : MonoBehaviour
{
}
