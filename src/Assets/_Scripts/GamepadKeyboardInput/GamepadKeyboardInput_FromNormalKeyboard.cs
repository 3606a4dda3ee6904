using UnityEngine;
using TMPro;

/// <summary>
/// Caches its text and the inventory on Start and has no other behaviour.
/// </summary>
public class GamepadKeyboardInput_FromNormalKeyboard : MonoBehaviour
{
    private Inventory inv;
    private TextMeshProUGUI textMeshPro;

    // Start is called before the first frame update
    void Start()
    {
        textMeshPro = GetComponent<TextMeshProUGUI>();
        inv = GameLoopHelper.inst.GetInventory();
    }
}
