/*
 * Fetches the inventory at Start and spawns the textEffect prefab at the bin's position, writing
 * the given string into its TextMeshPro component.
 */
using UnityEngine;

public class shippingBin : MonoBehaviour
{
    private Inventory inv;

    public GameObject textEffect;

    public int repaired;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void showText(string text)
    {
        GameObject spawnedTextEffect = Instantiate(textEffect, transform.position, Quaternion.identity);
        spawnedTextEffect.gameObject.GetComponent<TMPro.TextMeshPro>().text = text;
    }
}
