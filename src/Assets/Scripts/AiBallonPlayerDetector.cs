/*
 * Declares a player-inside flag and trigger enter and exit handlers with empty bodies.
 */
using UnityEngine;

public class AiBallonPlayerDetector : MonoBehaviour
{
    bool isPlayerInside;

    private void OnTriggerEnter(Collider other)
    {
        
    }

    private void OnTriggerExit(Collider other)
    {
        
    }
}
