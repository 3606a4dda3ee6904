/*
 * Calls ChopperLogicRef's idle colour update once per fixed physics step.
 */
using UnityEngine;

public class ChopperChangeColors : MonoBehaviour
{
    public ChopperLogic ChopperLogicRef;
    private void FixedUpdate()
    {
        ChopperLogicRef.ChopperChangeColorsWhenNotPlaying();
    }
}
