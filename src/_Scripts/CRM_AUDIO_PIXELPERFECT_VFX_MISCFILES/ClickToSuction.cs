/*
 * Component holding a single public inShopCanBuy flag, false by default.
 */
using UnityEngine;

public class ClickToSuction : MonoBehaviour
{
    public bool inShopCanBuy = false;
}
