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
        Bounds bounds = GetComponent<MeshFilter>().mesh.bounds;
        if(player.transform.position.z < bounds.max.z)
        {
            return true;
        }

        return false;

    }
}
