/*
 * Hides this object's mesh every frame in which the player stands behind it along world z, using
 * the player reference taken from the shared Inventory in Start.
 */
using UnityEngine;

public class TransparentObject : MonoBehaviour
{
    private Camera mainCamera;
    private GameObject player;
    private Inventory inv;

    private void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        mainCamera = inv.cam;
        player = inv.playerReference;
    }

    private void Update()
    {
        if (IsPlayerBehindObject())
        {
            //Hide it
            GetComponent<MeshRenderer>().enabled = false;
        }
        else
        {
            //Show it
            GetComponent<MeshRenderer>().enabled = true;

        }
    }

    private bool IsPlayerBehindObject()
    {
        // Uses the mesh's local bounding box to find its largest world-space z across all eight
        // corners, so rotation and scale are taken into account.
        Bounds bounds = GetComponent<MeshFilter>().mesh.bounds;
        float maxZ = float.MinValue;
        for (int i = 0; i < 8; i++)
        {
            // Bits 0, 1 and 2 of i pick the signs for x, y and z; for example, i = 5 gives (1, -1,
            // 1).
            Vector3 sign = new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f);
            Vector3 corner = bounds.center + Vector3.Scale(bounds.extents, sign);
            maxZ = Mathf.Max(maxZ, transform.TransformPoint(corner).z);
        }
        // The player counts as behind when its z is less than the object's farthest corner z.
        if(player.transform.position.z < maxZ)
        {
            return true;
        }

        return false;

    }
}
