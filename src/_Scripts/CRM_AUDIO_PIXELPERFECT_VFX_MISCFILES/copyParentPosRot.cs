/*
 * Every frame, places this object at its parent's world position, whatever translation precedes
 * it.
 */
using UnityEngine;

public class copyParentPosRot : MonoBehaviour
{
    private void Start()
    {
    }

    void Update()
    {
        this.transform.Translate(Vector3.up);
        this.transform.position = this.transform.parent.position;
    }
}
