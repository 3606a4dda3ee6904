/*
 * While enabled, limits controller snapping to the selectables of the listed
 * ControllerSnapingItems. OnEnable appends each one to Snapables and hands that list to
 * ControllerSnapingManager, and OnDisable returns the manager to its registered items.
 */
using System.Collections.Generic;
using UnityEngine;

public class SnapingOverride : MonoBehaviour
{
    [SerializeField] private List<ControllerSnapingItem> SnapableOverrides;
    List<SelectablItem> Snapables = new List<SelectablItem>();

    private void Awake()
    {

    }
    private void OnEnable()
    {
        foreach (var item in SnapableOverrides)
        {
            Snapables.Add(item.getItemSelectable());
        }

        ControllerSnapingManager.inst.StartOverrideSnappingList(Snapables);
    }

    private void OnDisable()
    {
        ControllerSnapingManager.inst.StopOverrideSnappingList();
    }
}
