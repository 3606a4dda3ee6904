/*
 * Each time it is enabled, waits 0.2 seconds, then turns off overrideSorting on this object's
 * Canvas.
 */
using UnityEngine;

public class DropdownList : MonoBehaviour
{
    private void OnEnable()
    {
        Invoke("setCanvasToNormal", 0.2f);
    }

    private void setCanvasToNormal()
    {
        GetComponent<Canvas>().overrideSorting = false ;
    }
}
