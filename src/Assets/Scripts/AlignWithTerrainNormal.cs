using UnityEngine;

// Tilts the object (a racing pet) to the slope of the ground under it: its up follows the ground's normal,
// its heading stays.
public class AlignWithTerrainNormal : MonoBehaviour
{
    public LayerMask GroundLayers = ~0;
    public float RayLength = 3f;
    public float AlignSpeed = 10f;

    void LateUpdate()
    {
        // The ray starts one unit above the pivot, so ground slightly above the feet is still
        // found. With RayLength 3 it reaches two units below. With no hit, the last tilt is kept.
        if (Physics.Raycast(transform.position + Vector3.up, Vector3.down, out RaycastHit hit, RayLength, GroundLayers, QueryTriggerInteraction.Ignore))
        {
            Quaternion target = Quaternion.FromToRotation(transform.up, hit.normal) * transform.rotation;
            transform.rotation = Quaternion.Slerp(transform.rotation, target, AlignSpeed * Time.deltaTime);
        }
    }
}
