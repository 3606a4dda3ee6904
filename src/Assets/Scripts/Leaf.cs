/*
 * Lets the player hit a plant by holding the left mouse button over this leaf; with a scythe in
 * the hotbar, each hit takes 5 hp from the parent PlantLogic, which drops Plant Material and is
 * destroyed at zero or below.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class Leaf : MonoBehaviour
{

    private Inventory inv;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();


    }



    private void OnMouseOver()
    {
        if (Mouse.current.leftButton.IsPressed())
        {
            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
            {
                clickedOnPlantSprite();
                // Resetting to zero makes the next hit wait until the counter again exceeds the
                // delay.
                inv.clickDelayCounter = 0;
            }
        }


    }

    void clickedOnPlantSprite()
    {

        var clickSourcePlant = transform.parent.GetComponent<PlantLogic>(); // parent is plantLogic


        if (clickSourcePlant.inv.hotbarItemName.Contains("Scythe"))
        {
            damagePlant(5);
        }
    }

    public void damagePlant(int dmg)
    {
        GetComponentInParent<PlantLogic>().hp -= dmg;

        if (GetComponentInParent<PlantLogic>().hp <= 0)
        {
            inv.spawnItemOnTerrainOnlySuction("Plant Material", transform.position, false, 1);
            Destroy(transform.parent.gameObject);
        }



    }
}
