using UnityEngine;

/// <summary>
/// Only fetches the inventory reference at start.
/// </summary>
public class CookingOnOff : MonoBehaviour
{
    public Inventory inv;


    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }





}
