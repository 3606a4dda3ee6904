/*
 * On each physics step, an ingredient on the cooking board checks its ItemData. Once cookedAmt
 * passes 80 and the item is not combined, Bread is replaced by Toast and Egg by Fried Egg. The
 * replacement is a new prefab instance, and the original is disabled and destroyed. An ingredient
 * that drops below a y of -200 is added back to the inventory as one item and removed.
 */
using System;
using UnityEngine;

public class CookingIngredient : MonoBehaviour
{
    public Inventory inv; //reference
    /// <summary>
    /// Gets the inventory in Awake, so it is set before the first FixedUpdate can use it.
    /// </summary>
    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void FixedUpdate()
    {
        ItemData item = GetComponent<ItemData>();

        if (item.cookedAmt > 80 && item.cookingCombined == false)
        {
            if (item.itemName.Equals("Bread"))
            {
                CookSingleIngredient(item, "Toast");
            }
            else if (item.itemName.Equals("Egg"))
            {
                CookSingleIngredient(item, "Fried Egg");
            }
        }


        // Checking enabled stops an item that was just converted in this same step from also being
        // returned to the inventory.
        if (enabled && GetComponent<RectTransform>().position.y < -200)
        {

            inv.AddItemToInventory(GetComponent<ItemData>().itemName, 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
            enabled = false;
            Destroy(gameObject);
        }
    }

    public void CookSingleIngredient(ItemData c, string resultName)
    {
        inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(0,0,0), 0.5f, 1.0f);
        Vector2 getPosition2 = new Vector2(c.GetComponent<RectTransform>().position.x, c.GetComponent<RectTransform>().position.y);


        GameObject go2 = Instantiate(inv.cookingIngredientPrefab, getPosition2, Quaternion.identity);
        go2.transform.SetParent(inv.referenceToCookingIngredients.transform);
        // Gives the new item a random whole-degree rotation from 0 to 359.
        go2.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0, 360));
        go2.GetComponent<ItemData>().itemName = resultName;
        go2.GetComponent<ItemData>().setExtraItemInfo(go2.GetComponent<ItemData>().itemName);
        go2.GetComponent<ItemData>().setSprite();
        go2.GetComponent<ItemData>().SetSpriteCookingIngredient();
        // The result starts at 40. In CookingWater, a value at or below 75 falls into the weakest
        // push band.
        go2.GetComponent<ItemData>().cookedAmt = 40;

        inv.addPopUpToList(go2.GetComponent<ItemData>().itemName, 1, true,
                   inv.TRRef.T("Created", true) + " " + inv.TRRef.T(go2.GetComponent<ItemData>().itemName, true));


        enabled = false;
        Destroy(gameObject);
    }
}
