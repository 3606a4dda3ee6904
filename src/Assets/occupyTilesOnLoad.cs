/*
 * Holds offsets and counts for a block of ground tiles. Its Start and OccupyTiles methods have
 * empty bodies.
 */
using UnityEngine;

public class occupyTilesOnLoad : MonoBehaviour {
    /* References */
    private Inventory inv;

    private int zOffsetCorrection = -1;
    public int xOffset = -3;
    public int zOffset = -2;
    public int numberOfXOccupied = 6;
    public int numberOfZOccupied = 9;


    // Use this for initialization
    void Start()
    {
    }

    public void OccupyTiles()
    {

    }
}
