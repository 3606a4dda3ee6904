/*
 * When a 3D collider tagged Player enters this trigger, asks the System-tagged object's
 * SceneSelector to switch to warpTo.
 */
using UnityEngine;

public class collisionDoor : MonoBehaviour
{
    public string warpTo = "";
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            GameObject.FindWithTag("System").GetComponent<SceneSelector>().ChangeLevelSwitchScene(warpTo, false);            
        }
    }
}
