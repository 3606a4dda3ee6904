/*
 * Adds this door to the shared InputUtility.Doors collection while enabled and removes it when
 * disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class DoorItem : MonoBehaviour
{
    public string DoorDescription;
    public StaticFixtureType type;

    private void OnEnable()
    {
        InputUtility.Doors.Add(this);
    }

    private void OnDisable()
    {
        InputUtility.Doors.Remove(this);
    }
}
