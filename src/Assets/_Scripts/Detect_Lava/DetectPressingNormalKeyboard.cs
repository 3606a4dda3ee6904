using UnityEngine;

/// <summary>
/// Caches the inventory on Start and has no other behaviour.
/// </summary>
public class DetectPressingNormalKeyboard : MonoBehaviour
{
    private Inventory inv;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
}
