using UnityEngine;

//This is custom made for the crash site interior level. Should work for other interior locations as well.
public class TurnOffDepthOfFieldWhenInside : MonoBehaviour
{
    public Inventory inv;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    /// <summary>
    /// Reacts to any collider, not just the character.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // Stops the previous fade so quick enter/exit doesn't run two fades at once.
        StopAllCoroutines();
        StartCoroutine(inv.FadeDepthOfFieldOff());
    }

    private void OnTriggerExit(Collider other)
    {
        StopAllCoroutines();
        StartCoroutine(inv.FadeDepthOfFieldOn());
    }
}
