/*
 * Each fixed step, while the tap is on and the container type is 0, this raises the cooking water
 * level and rescales the water.
 */
using UnityEngine;

public class CookingSystemWaterTap : MonoBehaviour
{
    public Inventory inv;


    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }


    void FixedUpdate()
    {
        if (inv.waterTapOn == true)
        {
            if (inv.typeOfCookingContainer == 0) // Pot
            {
                inv.IncreaseHeightOfWater();
                inv.SetScaleOfCookingWater();
            }
        }
    }
}
