/*
 * Logs a click and passes it to the inventory's mount toggle with false; the inventory is fetched
 * in Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem;
using Random = UnityEngine.Random;

public class TogglePetMounted : MonoBehaviour
{
    public Inventory inv;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void ClickedOn()
    {
        Debug.Log("TogglePetMounted");
        inv.ToggleBeingMountedRidingPet(false);
    }
}
