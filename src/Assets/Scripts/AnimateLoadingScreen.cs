/*
 * Caches the shared Inventory from GameLoopHelper when the object wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimateLoadingScreen : MonoBehaviour
{
    public Inventory inv;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
}
