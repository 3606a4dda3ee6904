/*
 * Data carried by each coin-pusher token or prize: its quantity and its prize item name.
 */
using UnityEngine;

public class CoinPusherTokenInfo : MonoBehaviour
{
    public int quantity = 1;
    public string itemName = "";
}
