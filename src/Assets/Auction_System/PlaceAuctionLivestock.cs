using UnityEngine;

// Marks the auction house spot where the player places the following pet or livestock to be auctioned
// (PlayerMouseInteractions looks for it under the pointer).
public class PlaceAuctionLivestock : MonoBehaviour
{
}
