/*
 * Holds references for a small pet window. Start fetches the shared Inventory and its camera, and
 * UpdateHoverInfo refreshes the energy and health hover panels.
 */
using UnityEngine;
using TMPro;

public class PetSmallInventoryWindow : MonoBehaviour
{
    private Camera cam;
    private Inventory inv;
    private Vector2 offset;
    private bool pointerDown = false;
    public GameObject petReferenceForThisMenu;

    public Sprite smallGUI1Sprite, smallGUI2Sprite;

    public GameObject GUIEnergyHoverRef, GUIHealthHoverRef;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        cam = inv.cam;
    }

    /// <summary>
    /// Both hover references need a HoveringInformation component. Without one, GetComponent
    /// returns null and the call throws.
    /// </summary>
    public void UpdateHoverInfo()
    {
        GUIEnergyHoverRef.GetComponent<HoveringInformation>().UpdateInfo();
        GUIHealthHoverRef.GetComponent<HoveringInformation>().UpdateInfo();
    }
}
