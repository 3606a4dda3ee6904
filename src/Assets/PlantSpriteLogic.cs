using UnityEngine;

public class PlantSpriteLogic : MonoBehaviour {
    /* References */
    private Inventory inv;

    // Use this for initialization
    void Start()
    {
        // Fetched in Start; GameLoopHelper.inst must exist by then.
        inv = GameLoopHelper.inst.GetInventory();
    }
}
