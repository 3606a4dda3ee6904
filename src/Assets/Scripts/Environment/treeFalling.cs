/*
 * Tips the tree over about its local z axis at 70 degrees per second. After it has turned 90
 * degrees, it spawns one log to its right and destroys itself.
 */
using UnityEngine;

public class treeFalling : MonoBehaviour
{

    int counter;

    private float zRotation = -70f;
    private Vector3 spawnOffsetRight = new Vector3(2f, 0f, 0f);

    Inventory inv;

    // Use this for initialization
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    // Update is called once per frame
    void Update()
    {
        makeTreeFall();
    }

    private void makeTreeFall()
    {
        this.transform.Rotate(new Vector3(0f, 0f, 1f), zRotation * Time.deltaTime);

        // Starting upright, z wraps to just under 360 and then falls, reaching 270 after about 1.3
        // s.
        if (this.transform.localRotation.eulerAngles.z <= 270f && this.transform.localRotation.eulerAngles.z > 0f)
        {
            for(int i = 0; i < 1; i++)
            {
                spawnLogToRight();
            }

            Destroy(this.gameObject);
        }
    }

    private void spawnLogToRight()
    {
        // The log lands 0.5 to 3.5 units right of the tree, 3 units up, and within 0.7 on z.
        inv.spawnItemOnTerrainOnly("Log",
            this.transform.position + new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f)+2f,
            3f,
            UnityEngine.Random.Range(-0.7f, 0.7f)), true,
             1f, false, 1, 0, 0, 0, 0, 0, false, "");
    }
}
