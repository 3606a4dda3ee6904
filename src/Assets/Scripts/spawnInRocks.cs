/*
 * Scatters rocks, weeds and bonus gems over the terrain when the scene starts, with Start running
 * SpawnRocks and then spawnWeeds. Each placement picks a random point within spawnRange of
 * spawnOrigin at height 20 and raycasts down. An ordinary fixture needs land at y 0.1 or higher
 * with no fixture already on that line, and failed tries are not repeated. A bonus item keeps
 * trying until it finds a steep cliff face and is then placed by spawnBonusItemOnCliff.
 */
using UnityEngine;

public class spawnInRocks : MonoBehaviour
{
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        cam = inv.cam;
        SpawnRocks();
        spawnWeeds();
    }

    [Header("Create Rocks")]
    public Inventory inv;
    public float spawnRange = 25;
    /// <summary>
    /// spawnOrigin.y is used as the world z coordinate; with the defaults, x spans −15 to 35 and z
    /// spans −35 to 15.
    /// </summary>
    public Vector2 spawnOrigin = new Vector2(10, -10);
    public LayerMask terrainMask, fixturesMask;

    public Camera cam;

    public void SpawnRocks()
    {
        // 500 rounds of eight rock types make 4000 attempts, and each attempt can fail, so fewer
        // rocks appear.
        for (int i = 0; i < 500; i++)
        {
            spawnFixture("Small_Normal_Rock");
            spawnFixture("Small_Copper_Rock");
            spawnFixture("Small_Gold_Rock");
            spawnFixture("Medium_Iron_Rock");
            spawnFixture("Medium_Silver_Rock");
            spawnFixture("Large_Copper_Rock");
            spawnFixture("Large_Iron_Rock");
            spawnFixture("XXLarge_Normal_Rock");
        }

        // Each bonus type is placed at most once.
        for (int i = 0; i < 1; i++)
        {
            spawnBonus("Bonus Diamond");
            spawnBonus("Bonus Ruby");
            spawnBonus("Bonus Emerald");
        }

        for (int i = 0; i < 1; i++)
        {
            spawnBonus("Bonus Copper");
            spawnBonus("Bonus Iron");
            spawnBonus("Bonus Silver");
            spawnBonus("Bonus Gold");
        }
    }

    public void spawnWeeds()
    {
        for (int i = 0; i < 125; i++)
        {
            spawnFixture("Plant (Weed)");
        }
    }

    public void spawnBonus(string bonusName)
    {
        // Makes up to 1000 random tries and stops at the first cliff hit; if none hits, this bonus
        // does not spawn.
        for (int attempt = 0; attempt < 1000; attempt++)
        {
        Vector3 spawnPos = new Vector3(spawnOrigin.x + Random.Range(-spawnRange, spawnRange), 20, spawnOrigin.y + Random.Range(-spawnRange, spawnRange));
        Vector3 showPos = transform.position;
        bool areAnyNull = false;

        Ray ray = new Ray(spawnPos, Vector3.down);

        //Bonus Gems need to all spawn on a Cliff. Use the code below to check for cliffs.
        if (Physics.Raycast(ray, out RaycastHit scanHit, 100, terrainMask))
        {
            // Accepts only terrain whose normal points strongly toward −z; the hit point is raised
            // 1 unit before the second raycast.
            if (scanHit.normal.z < -0.6f)
            {
                spawnBonusItemOnCliff(bonusName, scanHit.point + new Vector3(0, 1f, 0));
                areAnyNull = true;
            }

        }

        if (areAnyNull == true)
        {
            return;
        }
        }
    }

    public void spawnFixture(string name)
    {
        Vector3 spawnPos = new Vector3(spawnOrigin.x + Random.Range(-spawnRange, spawnRange), 20, spawnOrigin.y + Random.Range(-spawnRange, spawnRange));
        Vector3 showPos = transform.position;
        bool areAnyNull = false;

        Ray ray = new Ray(spawnPos, Vector3.down);

        // Rays start at y 20 and reach 100 units, down to y −80; a terrain hit below 0.1 is
        // rejected.
        if (Physics.Raycast(ray, out RaycastHit scanHit, 100, terrainMask))
        {
            showPos.y = scanHit.point.y;
            areAnyNull = true;

            if(showPos.y < 0.1f)
            {
                areAnyNull = false;
            }
            
        }

        Ray ray2 = new Ray(spawnPos, Vector3.down);

        // If the same downward ray hits anything on fixturesMask, the spot is rejected, so
        // fixtures do not stack.
        if (Physics.Raycast(ray2, out RaycastHit scanHit2, 100, fixturesMask))
        {
            areAnyNull = false;
        }

        //If the location the rock or weed is spawning isn't in the ocean or on another rock, it will spawn the rock/weed
        if(areAnyNull == true)
        {
            float defaultOffset = 0.0f;

            // Later checks override earlier ones, and "XXLarge" also contains "Large", though both
            // give 0.15; for example, Small_Normal_Rock sits 0.07 above the ground.
            if (name.Contains("Small"))
            {
                defaultOffset = 0.07f;
            }
            if (name.Contains("Medium"))
            {
                defaultOffset = 0.15f;
            }
            if (name.Contains("Large"))
            {
                defaultOffset = 0.15f;
            }
            if (name.Contains("XXLarge"))
            {
                defaultOffset = 0.15f;
            }
            if (name.Contains("Plant"))
            {
                defaultOffset = 0.05f;
            }

            spawnPos.y = showPos.y + defaultOffset;
                
            Instantiate(Spawn.Load("Rocks/" + name) as GameObject, spawnPos, Quaternion.identity);
        }

    }

    public void spawnBonusItemOnCliff(string spawnName, Vector3 tempVec3)
    {
        Vector3 spawnPos = tempVec3;
        Vector3 showPos = tempVec3;
        bool areAnyNull = false;

        Ray ray = new Ray(spawnPos, Vector3.down);

        // Casts again from 1 unit above the cliff hit to find the surface height, then places the
        // item 0.1 above it.
        if (Physics.Raycast(ray, out RaycastHit scanHit, 100, terrainMask))
        {
            showPos.y = scanHit.point.y;
            areAnyNull = true;
        }

        if(areAnyNull == true)
        {
            float defaultOffset = 0.1f;

            spawnPos.y = showPos.y + defaultOffset;
                
            Instantiate(Spawn.Load("Rocks/" + spawnName) as GameObject, spawnPos, Quaternion.identity);
        }
    }
}
