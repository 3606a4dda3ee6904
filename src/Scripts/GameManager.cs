/*
 * Scatters environment fixtures such as rocks, plants, logs, trees, pots and barrels over the
 * scene. Each attempt picks a random whole-number cell inside the configured X/Z range, or a given
 * cell. It then casts rays straight down against the water and terrain layers and hands the cell
 * to the inventory's spawnFixtureOnGrid only when the slope, height and neighbour-height tests
 * pass. Most Spawn_ wrappers ask the inventory for a fixture name and route it through
 * spawnFixtureAboveWater. That method stores the name in tName before the multi-probe check reads
 * it, so the two must keep running in that order. A rejected cell is dropped rather than retried,
 * so every requested amount is an upper bound. Sparkling wall rocks are instantiated directly, and
 * the fixed name lists are exposed by reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using MoreMountains.Feedbacks;
using Pathfinding;

public class GameManager : MonoBehaviour
{
    [Header("Create Rocks")]
    //range for the parts of the scene the fixtures can spawn in
    public int spawningFixtureXStart;
    public int spawningFixtureXEnd;
    public int spawningFixtureZStart;
    public int spawningFixtureZEnd;

    /// <summary>
    /// Replaced in Start with the inventory from GameLoopHelper. Every spawn path needs it for
    /// spawnFixtureOnGrid, the alpha maps, the name pickers and the debug spheres, so spawning
    /// before Start has run relies on whatever the inspector assigned.
    /// </summary>
    public Inventory inv;
    /// <summary>
    /// terrainMask is the layer every ground-height and slope raycast in this class tests against.
    /// </summary>
    public LayerMask terrainMask, fixturesMask;
    /// <summary>
    /// Water rays are cast separately from terrain rays along the same line. Comparing the two hit
    /// heights tells a spawner whether the ground is above or below the water surface at that cell.
    /// </summary>
    public LayerMask waterMask;
    /// <summary>
    /// Any hit on this layer under a candidate cell marks it as occupied; see
    /// checkIfCanSpawnEnvironmentHere.
    /// </summary>
    public LayerMask EnivronmentCantSpawnHereMask;
    public Camera cam;
    /// <summary>
    /// Serves as both the Y height that rays start from and, in several methods, the maximum ray
    /// distance. A ray cast from y = 101 for 101 units reaches down to y = 0, while the methods
    /// that pass 150 reach y = -49.
    /// </summary>
    private float rayLength = 101;
    /// <summary>
    /// When true, the multi-probe check drops a marker sphere at each terrain hit it samples, so
    /// the probe pattern can be seen in the scene.
    /// </summary>
    private bool showSpawnVisualization = false;

    /// <summary>
    /// Holds the fixture name currently being placed. spawnFixtureAboveWater writes it, and
    /// checkIfCanSpawnEnvironmentHere_NotDiagonal reads it to choose the looser side-probe rule for
    /// names containing "Mushroom". Other callers of that check see whatever name was set last.
    /// </summary>
    string tName = "";

    /// <summary>
    /// Terrain hit heights outside [bottom, top] are refused by spawnFixtureAboveWater. The
    /// defaults match those of SetSpawnHeightBoundaries, so calling it with no arguments restores
    /// them.
    /// </summary>
    private int spawnHeightBottomBoundaryY = -500;
    private int spawnHeightTopBoundaryY = 1000;

    /// <summary>
    /// Hides the cursor, then takes the inventory and its camera from the shared GameLoopHelper
    /// instance. Spawns issued from other Start methods may run before this one, depending on
    /// script execution order.
    /// </summary>
    void Start()
    {
        Cursor.visible = false;
        inv = GameLoopHelper.inst.GetInventory();
        cam = inv.cam;
    }

    /// <summary>
    /// Places a fixture at a random cell with no terrain, water, slope or occupancy checks. The
    /// inventory receives the raw cell, not hand-placed, with rotation argument -1.
    /// </summary>
    public void spawnFixture(string name)
    {
        inv.spawnFixtureOnGrid(name, UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd),
            UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd), newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
    }


    /// <summary>
    /// Single random attempt that only accepts nearly flat terrain whose four neighbours one unit
    /// away in ±X and ±Z sit within 0.25 of the centre height. When water lies over the cell, the
    /// ground must also rise at least 0.1 above the water surface.
    /// </summary>
    public void spawnFixtureAboveWater2(string name)
    {
        Vector3 pos = transform.position;
        Vector3 rayStart = new Vector3(UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd),
        rayLength, UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd));
        Ray ray = new Ray(rayStart, Vector3.down);
        RaycastHit hit;
        // Water and terrain are tested with separate rays on the same line, so both hits exist
        // independently and their heights can be compared.
        if (Physics.Raycast(ray, out hit, 150, waterMask))
        {
            RaycastHit hit2;
            if (Physics.Raycast(ray, out hit2, 150, terrainMask))
            {
                // A terrain normal with |x| and |z| both below 0.1 means the surface is tilted by
                // only a few degrees from horizontal. A steeper face rejects the cell here.
                if (Math.Abs(hit2.normal.x) < 0.1f && Math.Abs(hit2.normal.z) < 0.1f)
                {
                    // Example: with water at y = 2.00, terrain at 2.05 is refused and terrain at
                    // 2.15 continues, keeping shoreline fixtures out of shallow overlap with the
                    // water.
                    if (hit2.point.y > hit.point.y + 0.1f)
                    {
                        // Re-runs the terrain ray with the same flatness test. Only when it passes
                        // are the centre height and the neighbour heights read.
                        if (RaycastTerrainDetection(ray))
                        {
                            float tHeight1 = RaycastTerrainReturnRaycastHit(ray).point.y;


                            //getting terrain height~
                            Vector3 TopRayStart = rayStart + new Vector3(0f, 0f, 1f);
                            Ray topRay = new Ray(TopRayStart, Vector3.down);
                            float tTopHeight = 0;

                            Vector3 BotRayStart = rayStart + new Vector3(0f, 0f, -1f);
                            Ray BotRay = new Ray(BotRayStart, Vector3.down);
                            float tBottomHeight = 0;

                            Vector3 LeftRayStart = rayStart + new Vector3(1f, 0f, 0f);
                            Ray LeftRay = new Ray(LeftRayStart, Vector3.down);
                            float tLeftHeight = 0;

                            Vector3 RightRayStart = rayStart + new Vector3(-1f, 0f, 0f);
                            Ray RightRay = new Ray(RightRayStart, Vector3.down);
                            float tRightHeight = 0;


                            // RaycastTerrainReturnRaycastHit ignores misses. A neighbour ray that
                            // hits nothing yields a default hit whose point is the origin, so its
                            // height reads as 0 and normally fails the tolerance test below.
                            tTopHeight = RaycastTerrainReturnRaycastHit(topRay).point.y;
                            tBottomHeight = RaycastTerrainReturnRaycastHit(BotRay).point.y;
                            tLeftHeight = RaycastTerrainReturnRaycastHit(LeftRay).point.y;
                            tRightHeight = RaycastTerrainReturnRaycastHit(RightRay).point.y;

                            // Every neighbour must differ from the centre by less than 0.25.
                            // Example: centre 3.00 with neighbours 3.10, 2.90, 3.20 and 2.80
                            // passes, but a single neighbour at 3.30 rejects the cell.
                            if (Mathf.Abs(tHeight1 - tTopHeight) < 0.25f &&
                                Mathf.Abs(tHeight1 - tBottomHeight) < 0.25f &&
                                Mathf.Abs(tHeight1 - tLeftHeight) < 0.25f &&
                                Mathf.Abs(tHeight1 - tRightHeight) < 0.25f)
                            {
                                // rayStart.x and rayStart.z came from integer Random.Range
                                // results, so the casts give back the exact cell that was sampled.
                                inv.spawnFixtureOnGrid(name, (int)rayStart.x, (int)rayStart.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // No water above this cell: only flatness and the four neighbour heights are checked,
            // and there is no clearance test against a water surface.
            if (RaycastTerrainDetection(ray))
            {
                float tHeight1 = RaycastTerrainReturnRaycastHit(ray).point.y;


                //getting terrain height~
                Vector3 TopRayStart = rayStart + new Vector3(0f, 0f, 1f);
                Ray topRay = new Ray(TopRayStart, Vector3.down);
                float tTopHeight = 0;

                Vector3 BotRayStart = rayStart + new Vector3(0f, 0f, -1f);
                Ray BotRay = new Ray(BotRayStart, Vector3.down);
                float tBottomHeight = 0;

                Vector3 LeftRayStart = rayStart + new Vector3(1f, 0f, 0f);
                Ray LeftRay = new Ray(LeftRayStart, Vector3.down);
                float tLeftHeight = 0;

                Vector3 RightRayStart = rayStart + new Vector3(-1f, 0f, 0f);
                Ray RightRay = new Ray(RightRayStart, Vector3.down);
                float tRightHeight = 0;


                tTopHeight = RaycastTerrainReturnRaycastHit(topRay).point.y;
                tBottomHeight = RaycastTerrainReturnRaycastHit(BotRay).point.y;
                tLeftHeight = RaycastTerrainReturnRaycastHit(LeftRay).point.y;
                tRightHeight = RaycastTerrainReturnRaycastHit(RightRay).point.y;

                if (Mathf.Abs(tHeight1 - tTopHeight) < 0.25f &&
                    Mathf.Abs(tHeight1 - tBottomHeight) < 0.25f &&
                    Mathf.Abs(tHeight1 - tLeftHeight) < 0.25f &&
                    Mathf.Abs(tHeight1 - tRightHeight) < 0.25f)
                {
                    inv.spawnFixtureOnGrid(name, (int)rayStart.x, (int)rayStart.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                }
            }
        }
    }

    /// <summary>
    /// Same acceptance rules as spawnFixtureAboveWater2, preceded by a terrain texture gate. Layer
    /// 1 of the inventory's alpha maps must exceed 0.7 at the sampled cell and at the next sample
    /// along X, or nothing is cast at all.
    /// </summary>
    public void spawnFixtureAboveWaterOnlyOnGrass(string name)
    {
        Vector3 pos = transform.position;
        Vector3 rayStart = new Vector3(UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd),
        rayLength, UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd));
        Ray ray = new Ray(rayStart, Vector3.down);

        // Alpha maps are indexed [z, x, layer] at four samples per world unit. Example: cell x =
        // 10, z = 20 reads [80, 40, 1] and [80, 41, 1]. Both weights must be above 0.7 for the
        // cell to count as that layer.
        if (inv.tAlphaMaps[(int)(rayStart.z * 4), (int)(rayStart.x * 4), 1] > 0.7f &&
            inv.tAlphaMaps[(int)(rayStart.z * 4), (int)(rayStart.x * 4) + 1, 1] > 0.7f)
        {

            RaycastHit hit;
            // From here the water and no-water branches mirror spawnFixtureAboveWater2 exactly.
            // The only extra rule for this method is the alpha-map gate above.
            if (Physics.Raycast(ray, out hit, 150, waterMask))
            {
                RaycastHit hit2;
                if (Physics.Raycast(ray, out hit2, 150, terrainMask))
                {
                    if (Math.Abs(hit2.normal.x) < 0.1f && Math.Abs(hit2.normal.z) < 0.1f)
                    {
                        if (hit2.point.y > hit.point.y + 0.1f)
                        {
                            if (RaycastTerrainDetection(ray))
                            {
                                float tHeight1 = RaycastTerrainReturnRaycastHit(ray).point.y;


                                //getting terrain height~
                                Vector3 TopRayStart = rayStart + new Vector3(0f, 0f, 1f);
                                Ray topRay = new Ray(TopRayStart, Vector3.down);
                                float tTopHeight = 0;

                                Vector3 BotRayStart = rayStart + new Vector3(0f, 0f, -1f);
                                Ray BotRay = new Ray(BotRayStart, Vector3.down);
                                float tBottomHeight = 0;

                                Vector3 LeftRayStart = rayStart + new Vector3(1f, 0f, 0f);
                                Ray LeftRay = new Ray(LeftRayStart, Vector3.down);
                                float tLeftHeight = 0;

                                Vector3 RightRayStart = rayStart + new Vector3(-1f, 0f, 0f);
                                Ray RightRay = new Ray(RightRayStart, Vector3.down);
                                float tRightHeight = 0;


                                tTopHeight = RaycastTerrainReturnRaycastHit(topRay).point.y;
                                tBottomHeight = RaycastTerrainReturnRaycastHit(BotRay).point.y;
                                tLeftHeight = RaycastTerrainReturnRaycastHit(LeftRay).point.y;
                                tRightHeight = RaycastTerrainReturnRaycastHit(RightRay).point.y;

                                if (Mathf.Abs(tHeight1 - tTopHeight) < 0.25f &&
                                    Mathf.Abs(tHeight1 - tBottomHeight) < 0.25f &&
                                    Mathf.Abs(tHeight1 - tLeftHeight) < 0.25f &&
                                    Mathf.Abs(tHeight1 - tRightHeight) < 0.25f)
                                {
                                    inv.spawnFixtureOnGrid(name, (int)rayStart.x, (int)rayStart.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Dry cell: the result depends on flatness and the ±1 unit neighbour heights
                // alone.
                if (RaycastTerrainDetection(ray))
                {
                    float tHeight1 = RaycastTerrainReturnRaycastHit(ray).point.y;


                    //getting terrain height~
                    Vector3 TopRayStart = rayStart + new Vector3(0f, 0f, 1f);
                    Ray topRay = new Ray(TopRayStart, Vector3.down);
                    float tTopHeight = 0;

                    Vector3 BotRayStart = rayStart + new Vector3(0f, 0f, -1f);
                    Ray BotRay = new Ray(BotRayStart, Vector3.down);
                    float tBottomHeight = 0;

                    Vector3 LeftRayStart = rayStart + new Vector3(1f, 0f, 0f);
                    Ray LeftRay = new Ray(LeftRayStart, Vector3.down);
                    float tLeftHeight = 0;

                    Vector3 RightRayStart = rayStart + new Vector3(-1f, 0f, 0f);
                    Ray RightRay = new Ray(RightRayStart, Vector3.down);
                    float tRightHeight = 0;


                    tTopHeight = RaycastTerrainReturnRaycastHit(topRay).point.y;
                    tBottomHeight = RaycastTerrainReturnRaycastHit(BotRay).point.y;
                    tLeftHeight = RaycastTerrainReturnRaycastHit(LeftRay).point.y;
                    tRightHeight = RaycastTerrainReturnRaycastHit(RightRay).point.y;

                    if (Mathf.Abs(tHeight1 - tTopHeight) < 0.25f &&
                        Mathf.Abs(tHeight1 - tBottomHeight) < 0.25f &&
                        Mathf.Abs(tHeight1 - tLeftHeight) < 0.25f &&
                        Mathf.Abs(tHeight1 - tRightHeight) < 0.25f)
                    {
                        inv.spawnFixtureOnGrid(name, (int)rayStart.x, (int)rayStart.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                    }
                }
            }
        }
    }


    /// <summary>
    /// True only when the downward ray hits terrain within 150 units and the surface there is
    /// nearly horizontal, meaning both the X and Z parts of the normal are below 0.1. A miss and a
    /// slope both give false, so callers cannot tell them apart.
    /// </summary>
    public bool RaycastTerrainDetection(Ray ray)
    {
        RaycastHit hit2;
        if (Physics.Raycast(ray, out hit2, 150, terrainMask))
        {
            if (Math.Abs(hit2.normal.x) < 0.1f && Math.Abs(hit2.normal.z) < 0.1f)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the terrain hit without checking whether the raycast succeeded. On a miss the struct
    /// stays default, so callers read a point of (0, 0, 0) and a height of 0.
    /// </summary>
    public RaycastHit RaycastTerrainReturnRaycastHit(Ray ray)
    {
        RaycastHit hit2;
        Physics.Raycast(ray, out hit2, 150, terrainMask);
        return hit2;
    }

    /// <summary>
    /// Despite its name, this returns true when the cell is blocked, meaning something on
    /// EnivronmentCantSpawnHereMask lies below pos within rayLength. spawnFixtureAboveWater aborts
    /// on true.
    /// </summary>
    private bool checkIfCanSpawnEnvironmentHere(Vector3 pos)
    {
        bool bb = false;
        RaycastHit hit;
        Ray environmentRay = new Ray(pos, Vector3.down);
        if (Physics.Raycast(environmentRay, out hit, rayLength, EnivronmentCantSpawnHereMask))
        {
            bb = true;
            return bb;
        }
        return bb;
    }

    /// <summary>
    /// Samples terrain at the centre and at points around it, and compares each height against the
    /// centre. It returns false as soon as one probe fails its rule. The four corner probes at
    /// ±0.45 in X and Z use the 0.5 tolerance of ReturnTrueForGood_Front. The two side probes at
    /// ±0.45 in X use the stricter ReturnTrueForGood, unless tName contains "Mushroom". isLarge
    /// adds probes at ±0.75 and +1.35 in X.
    /// </summary>
    private bool checkIfCanSpawnEnvironmentHere_NotDiagonal(Vector3 pos, bool isLarge = false)
    {
        // Half-extent of the probe square. At 0.45 the probes stay inside a one-unit cell whose
        // centre is pos.
        Vector3 puffPos = new Vector3(0.45f, 0, 0.45f);

        RaycastHit hitMain;
        Ray rayMain = new Ray(pos, Vector3.down);
        float tMainHeight;

        // If the centre ray misses terrain, all probes are skipped and the method falls through to
        // return true. In the same way, each probe that misses is ignored rather than treated as a
        // failure.
        if (Physics.Raycast(rayMain, out hitMain, rayLength, terrainMask))
        {
            tMainHeight = hitMain.point.y;

            // Debug markers only. The centre probe gets a blue sphere and the surrounding probes
            // get green ones; nothing here affects the result.
            if (showSpawnVisualization == true)
            {
                GameObject fireEffect = Instantiate(inv.TestingSphereRef_Blue, hitMain.point, Quaternion.identity);
                fireEffect.transform.localScale = new Vector3(0.3f, 1, 0.3f);
            }
            //Ray Top checks
            RaycastHit hitTopR;
            // Corner probe at +X, -Z. The corner probes allow up to 0.5 of height difference in
            // either direction.
            Ray rayTopR = new Ray(pos + new Vector3(puffPos.x, 0, -puffPos.z), Vector3.down);
            if (Physics.Raycast(rayTopR, out hitTopR, rayLength, terrainMask))
            {
                if (showSpawnVisualization == true)
                {
                    GameObject fireEffect = Instantiate(inv.TestingSphereRef_Green, hitTopR.point, Quaternion.identity);
                    fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                }

                float tTopHeight1 = hitTopR.point.y;

                // Example: centre 1.00 and corner 1.40 passes, but a corner at 0.45 differs by
                // 0.55 and rejects the cell.
                if (ReturnTrueForGood_Front(tMainHeight, tTopHeight1) == false)
                {
                    return false;
                }
            }

            //Ray Top checks
            RaycastHit hitTopL;
            Ray rayTopL = new Ray(pos + new Vector3(-puffPos.x, 0, -puffPos.z), Vector3.down);
            if (Physics.Raycast(rayTopL, out hitTopL, rayLength, terrainMask))
            {
                if (showSpawnVisualization == true)
                {
                    GameObject fireEffect = Instantiate(inv.TestingSphereRef_Green, hitTopL.point, Quaternion.identity);
                    fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                }

                float tTopHeight2 = hitTopL.point.y;

                if (ReturnTrueForGood_Front(tMainHeight, tTopHeight2) == false)
                {
                    return false;
                }
            }

            //Ray Bottom checks
            RaycastHit hitBottomR;
            Ray rayBottomR = new Ray(pos + new Vector3(puffPos.x, 0, puffPos.z), Vector3.down);
            if (Physics.Raycast(rayBottomR, out hitBottomR, rayLength, terrainMask))
            {
                if (showSpawnVisualization == true)
                {
                    GameObject fireEffect = Instantiate(inv.TestingSphereRef_Green, hitBottomR.point, Quaternion.identity);
                    fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                }
                float tBotHeight1 = hitBottomR.point.y;

                if (ReturnTrueForGood_Front(tMainHeight, tBotHeight1) == false)
                {
                    return false;
                }
            }
            //Ray Bottom checks
            RaycastHit hitBottomL;
            Ray rayBottomL = new Ray(pos + new Vector3(-puffPos.x, 0, puffPos.z), Vector3.down);
            if (Physics.Raycast(rayBottomL, out hitBottomL, rayLength, terrainMask))
            {
                if (showSpawnVisualization == true)
                {
                    GameObject fireEffect = Instantiate(inv.TestingSphereRef_Green, hitBottomL.point, Quaternion.identity);
                    fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                }
                float tBotHeight2 = hitBottomL.point.y;

                if (ReturnTrueForGood_Front(tMainHeight, tBotHeight2) == false)
                {
                    return false;
                }
            }

            //Ray Right checks
            RaycastHit hitRight;
            // Side probes along X apply the default rule: the side may be level with the centre or
            // up to 0.2 higher, never lower. Mushrooms fall back to the 0.5 either-way rule.
            Ray rayRight = new Ray(pos + new Vector3(puffPos.x, 0, 0.0f), Vector3.down);
            if (Physics.Raycast(rayRight, out hitRight, rayLength, terrainMask))
            {
                if (showSpawnVisualization == true)
                {
                    GameObject fireEffect = Instantiate(inv.TestingSphereRef_Green, hitRight.point, Quaternion.identity);
                    fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                }
                float tRight = hitRight.point.y;

                //if plant isnt a mushroom, do the default placement check
                if (!tName.Contains("Mushroom"))
                {
                    // Example: centre 2.00 with the right side at 2.15 passes, while 1.95 fails
                    // because the side is lower than the centre.
                    if (ReturnTrueForGood(tMainHeight, tRight) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    //if the plant is a mushroom, use this placement check (instead of the default)
                    if (ReturnTrueForGood_Front(tMainHeight, tRight) == false)
                    {
                        return false;
                    }
                }
            }

            //Ray Left checks
            RaycastHit hitLeft;
            // Mirror of the right-side probe at -0.45 in X, with the same mushroom exception.
            Ray rayLeft = new Ray(pos + new Vector3(-puffPos.x, 0, 0.0f), Vector3.down);
            if (Physics.Raycast(rayLeft, out hitLeft, rayLength, terrainMask))
            {
                if (showSpawnVisualization == true)
                {
                    GameObject fireEffect = Instantiate(inv.TestingSphereRef_Green, hitLeft.point, Quaternion.identity);
                    fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                }
                float tLeft = hitLeft.point.y;

                //if plant isnt a mushroom, do the default placement check
                if (!tName.Contains("Mushroom"))
                {
                    if (ReturnTrueForGood(tMainHeight, tLeft) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    //if the plant is a mushroom, use this placement check (instead of the default)
                    if (ReturnTrueForGood_Front(tMainHeight, tLeft) == false)
                    {
                        return false;
                    }
                }
            }

            // Large pieces extend further along X, so their footprint is also sampled beyond the
            // one-unit cell, using the same per-name rule as the side probes.
            if (isLarge == true)
            {
                //Ray Right checks
                RaycastHit hitRight2;
                // Extra probes at ±0.75 in X cover the ends of the piece's longer axis.
                Ray rayRight2 = new Ray(pos + new Vector3(0.75f, 0, 0.0f), Vector3.down);
                if (Physics.Raycast(rayRight2, out hitRight2, rayLength, terrainMask))
                {
                    if (showSpawnVisualization == true)
                    {
                        GameObject fireEffect = Instantiate(inv.TestingSphereRef, hitRight2.point, Quaternion.identity);
                        fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                    }
                    float tRightEx = hitRight2.point.y;

                    //if plant isnt a mushroom, do the default placement check
                    if (!tName.Contains("Mushroom"))
                    {
                        if (ReturnTrueForGood(tMainHeight, tRightEx) == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        //if the plant is a mushroom, use this placement check (instead of the default)
                        if (ReturnTrueForGood_Front(tMainHeight, tRightEx) == false)
                        {
                            return false;
                        }
                    }
                }

                //Ray Left checks
                RaycastHit hitLeft2;
                Ray rayLeft2 = new Ray(pos + new Vector3(-0.75f, 0, 0.0f), Vector3.down);
                if (Physics.Raycast(rayLeft2, out hitLeft2, rayLength, terrainMask))
                {
                    if (showSpawnVisualization == true)
                    {
                        GameObject fireEffect = Instantiate(inv.TestingSphereRef, hitLeft2.point, Quaternion.identity);
                        fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                    }
                    float tLeftEx = hitLeft2.point.y;

                    //if plant isnt a mushroom, do the default placement check
                    if (!tName.Contains("Mushroom"))
                    {
                        if (ReturnTrueForGood(tMainHeight, tLeftEx) == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        //if the plant is a mushroom, use this placement check (instead of the default)
                        if (ReturnTrueForGood_Front(tMainHeight, tLeftEx) == false)
                        {
                            return false;
                        }
                    }
                }



                //Ray Right checks
                RaycastHit hitRightExtreme;
                // The farthest probe sits at +1.35 in X and has no -X counterpart, so the
                // footprint sampling is one-sided beyond 0.75.
                Ray rayRightExtreme = new Ray(pos + new Vector3(1.35f, 0, 0.0f), Vector3.down);
                if (Physics.Raycast(rayRightExtreme, out hitRightExtreme, rayLength, terrainMask))
                {
                    if (showSpawnVisualization == true)
                    {
                        GameObject fireEffect = Instantiate(inv.TestingSphereRef, hitLeft2.point, Quaternion.identity);
                        fireEffect.transform.localScale = new Vector3(0.1f, 1, 0.1f);
                    }
                    float tRightExtreme = hitRightExtreme.point.y;

                    //if plant isnt a mushroom, do the default placement check
                    if (!tName.Contains("Mushroom"))
                    {
                        if (ReturnTrueForGood(tMainHeight, tRightExtreme) == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        //if the plant is a mushroom, use this placement check (instead of the default)
                        if (ReturnTrueForGood_Front(tMainHeight, tRightExtreme) == false)
                        {
                            return false;
                        }
                    }
                }
            }



        }

        // Reached when no probe returned false, including when the centre ray itself missed
        // terrain.
        return true;
    }

    /// <summary>
    /// Accepts a neighbour height (Height2) that equals the centre (Height1) or is higher by at
    /// most 0.2. Example: centre 1.0 with neighbour 1.15 gives true, 1.25 gives false because the
    /// difference exceeds 0.2, and 0.95 gives false because it lies below the centre.
    /// </summary>
    bool ReturnTrueForGood(float Height1, float Height2)
    {
        float dif = Height2 - Height1;

        if (Height1 == Height2)
        {
            return true;
        }
        else
        {
            //if the difference gets past 0.2 the placement fails
            if (Math.Abs(dif) > 0.2f)
            {
                return false;
            }
            else
            {
                // Within 0.2, the neighbour is still refused if it is below the centre, so the
                // centre may never sit higher than the ground at a side probe.
                if (Height1 > Height2)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Symmetric tolerance: any neighbour within 0.5 of the centre, above or below, is accepted.
    /// Example: centre 2.0 accepts 1.6 and 2.5 but rejects 2.6.
    /// </summary>
    bool ReturnTrueForGood_Front(float Height1, float Height2)
    {
        float dif = Height2 - Height1;

        if (Height1 == Height2)
        {
            return true;
        }
        else
        {
            //if the difference gets past 0.5, the placement fails
            if (Math.Abs(dif) > 0.5f)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Main placement path. It picks a random cell, or uses tempX/tempZ when specialPlacement is
    /// 10, rejects occupied cells and runs the multi-probe slope check. It then casts through the
    /// cell centre and applies the height bounds, the water clearance and the front-flatness test
    /// before calling spawnFixtureOnGrid. specialPlacement is forwarded to the inventory unchanged.
    /// </summary>
    public void spawnFixtureAboveWater(string name, int specialPlacement = 0, int tempX = 0, int tempZ = 0)
    {
        // Must be set before checkIfCanSpawnEnvironmentHere_NotDiagonal runs, because that check
        // reads tName to decide the mushroom rule.
        tName = name;

        bool allowSpawning = true;

        // The random cell is drawn even when specialPlacement replaces it, so each call consumes
        // two random values either way.
        Vector3 tSpawnPos = new Vector3(UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd), rayLength,
            UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd));

        // Only the value 10 switches to the supplied cell. Any other value keeps the random cell
        // but is still passed on to spawnFixtureOnGrid.
        if (specialPlacement == 10)
        {
            tSpawnPos = new Vector3(tempX, rayLength, tempZ);
        }

        //checking if the fixture can spawn here
        //checking for any other fixtures that cant be overlapping with
        if (checkIfCanSpawnEnvironmentHere(tSpawnPos) == true)
        {
            // A true result means a blocking collider lies under this cell, so the attempt ends
            // with nothing spawned.
            return;
        }

        // Slope thresholds for the terrain normal tests further down. Both stay at 100 for every
        // name, and each component of a unit normal lies within ±1, so those normal comparisons
        // accept any hit. The effective slope limits come from the probe checks and the
        // front-height test.
        float benchOne = 100, benchTwo = 100;

        //resticting terrain angle for large environemnt pieces because
        //large wall pieces can appear to be spawning in flat areas
        //but actually spawn slightly attached to a mountain above that looks unnatural
        if (name.Contains("Large") || name.Contains("Huge"))
        {
            // Names containing "Large" or "Huge" take the extended probe pattern centred half a
            // unit into the cell.
            benchOne = 100f;
            benchTwo = 100f;
            //calling extra checks for large pieces
            //since they are large, we need to check for large colliders
            //in the environment further along the x-axis of the mesh (the long part)
            if (checkIfCanSpawnEnvironmentHere_NotDiagonal(tSpawnPos + new Vector3(0.5f, 0, 0.5f), isLarge: true) == false)
            {
                // Any failing probe ends the attempt here, before any water or height test is
                // made.
                return;
            }
        }
        else
        {
            //calling extra placement checks
            //for small pieces normal check is being used right now
            if (checkIfCanSpawnEnvironmentHere_NotDiagonal(tSpawnPos + new Vector3(0.5f, 0, 0.5f)) == false)
            {
                // Smaller pieces use only the six probes within ±0.45 of the cell centre.
                return;
            }
        }


        Vector3 pos = transform.position;
        // Offsetting by 0.49 samples near the centre of the integer cell, which also lines up with
        // the probes at tSpawnPos + 0.5.
        Vector3 rayStart = new Vector3(tSpawnPos.x + 0.49f, rayLength, tSpawnPos.z + 0.49f);
        Ray ray = new Ray(rayStart, Vector3.down);

        //raycasting downwards
        //spawning down onto the placement thing
        RaycastHit hitWater;
        // The water ray uses rayLength as its distance, so water surfaces below y = 0 are not
        // found.
        if (Physics.Raycast(ray, out hitWater, rayLength, waterMask))
        {
            RaycastHit hit3;
            // Only "Large" names, and not "Huge", need an extra terrain ray one unit further along
            // +X to hit ground before the centre tests run. If that ray misses, allowSpawning
            // stays false.
            if (name.Contains("Large"))
            {
                allowSpawning = false;
                if (Physics.Raycast(new Ray(tSpawnPos + new Vector3(0.49f, 0, 0.49f) + new Vector3(1f, 0, 0), Vector3.down), out hit3, rayLength, terrainMask))
                {
                    if (Math.Abs(hit3.normal.x) < benchOne && Math.Abs(hit3.normal.z) < benchTwo)
                    {
                        allowSpawning = true;
                    }
                }
            }


            RaycastHit hit2;
            if (allowSpawning)
            {
                if (Physics.Raycast(ray, out hit2, rayLength, terrainMask))
                {
                    // Keeps placements between the heights set by SetSpawnHeightBoundaries. With
                    // the defaults, -500 and 1000, any terrain the ray can reach passes.
                    if (hit2.point.y >= spawnHeightBottomBoundaryY && hit2.point.y <= spawnHeightTopBoundaryY)
                    {
                        if (Math.Abs(hit2.normal.x) < benchOne && Math.Abs(hit2.normal.z) < benchTwo)
                        {
                            // Terrain must clear the water surface by more than 0.01. Example:
                            // water at 4.00 refuses ground at 4.005 and accepts 4.02.
                            if (hit2.point.y > hitWater.point.y + 0.01f)
                            {
                                //getting terrain height~
                                Vector3 TopRayStart = tSpawnPos + new Vector3(0f, 0f, 1.2f);
                                // Front probe 1.2 units toward +Z from the cell centre. A miss
                                // gives a height of 0, which fails the test below unless the
                                // ground itself is near 0.
                                Ray topRay = new Ray(TopRayStart + new Vector3(0.49f, 0, 0.49f), Vector3.down);

                                float tTopHeight = 0;

                                //getting the top terrain height at the "front" of the terrain spawn mesh
                                tTopHeight = RaycastTerrainReturnRaycastHit(topRay).point.y;

                                //returning true if the fixture is on flat terrain,
                                //if the terrain height differs significantly from front to back,
                                //stop fixture spawning
                                if (Mathf.Abs(hit2.point.y - tTopHeight) < 0.05f)
                                {
                                    // Front and centre must match within 0.05. Example: centre
                                    // 6.00 with front 6.04 spawns, while 6.06 is refused as a
                                    // slope along Z.
                                    inv.spawnFixtureOnGrid(name, (int)tSpawnPos.x, (int)tSpawnPos.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1,
                                        specialPlacement: specialPlacement);
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Dry cell: the same "Large" check, height bounds and front-flatness test apply,
            // without any comparison to a water height.
            RaycastHit hit3;
            if (name.Contains("Large"))
            {
                allowSpawning = false;
                if (Physics.Raycast(new Ray(tSpawnPos + new Vector3(0.49f, 0, 0.49f) + new Vector3(1f, 0, 0), Vector3.down), out hit3, rayLength, terrainMask))
                {
                    if (Math.Abs(hit3.normal.x) < benchOne && Math.Abs(hit3.normal.z) < benchTwo)
                    {
                        allowSpawning = true;
                    }
                }
            }


            RaycastHit hit2;
            if (allowSpawning == true)
            {
                if (Physics.Raycast(ray, out hit2, rayLength, terrainMask))
                {
                    // Without water, the height window and the 0.05 front tolerance decide the
                    // result.
                    if (hit2.point.y >= spawnHeightBottomBoundaryY && hit2.point.y <= spawnHeightTopBoundaryY)
                    {
                        if (Math.Abs(hit2.normal.x) < benchOne && Math.Abs(hit2.normal.z) < benchTwo)
                        {
                            //getting terrain height~
                            Vector3 TopRayStart = tSpawnPos + new Vector3(0f, 0f, 1.2f);
                            Ray topRay = new Ray(TopRayStart + new Vector3(0.49f, 0, 0.49f), Vector3.down);

                            float tTopHeight = 0;

                            //getting the top terrain height at the "front" of the terrain spawn mesh
                            tTopHeight = RaycastTerrainReturnRaycastHit(topRay).point.y;

                            //returning true if the fixture is on flat terrain,
                            //if the terrain height differs significantly from front to back,
                            //stop fixture spawning
                            if (Mathf.Abs(hit2.point.y - tTopHeight) < 0.05f)
                            {
                                // Same hand-off as the water branch, including the forwarded
                                // specialPlacement.
                                inv.spawnFixtureOnGrid(name, (int)tSpawnPos.x, (int)tSpawnPos.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1,
                                    specialPlacement: specialPlacement);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places a fixture on the riverbed only. Water must lie over the cell, and the terrain must
    /// sit more than belowWaterStartAmt under its surface. There is no slope or neighbour check.
    /// </summary>
    public void spawnFixtureUnderWater(string name, float belowWaterStartAmt = 2.5f)
    {
        Vector3 pos = transform.position;
        Vector3 rayStart = new Vector3(UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd),
        rayLength, UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd));
        Ray ray = new Ray(rayStart + new Vector3(0.49f, 0, 0.49f), Vector3.down);
        RaycastHit hit, hit2;

        //restricts the spawning position
        //to only being able to spawn on the river floor
        //which is at least a spawn height cap from the river water surface
        if (Physics.Raycast(ray, out hit, 150, waterMask))
        {
            if (Physics.Raycast(ray, out hit2, 150, terrainMask))
            {
                // Example: water at 5.0 with the default 2.5 accepts terrain below 2.5, so ground
                // at 2.4 spawns and ground at 2.6 does not.
                if (hit2.point.y < hit.point.y - belowWaterStartAmt)
                {
                    inv.spawnFixtureOnGrid(name, (int)rayStart.x, (int)rayStart.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                }
            }
        }
    }

    /// <summary>
    /// Underwater placement limited to a depth band. The ground must be nearly flat and lie deeper
    /// than minDepthBelowWater but shallower than maxDepthBelowWater beneath the water surface.
    /// </summary>
    public void spawnFixtureUnderWaterAtMaxDepthBelow(string name, float maxDepthBelowWater, float minDepthBelowWater = 0f)
    {
        Vector3 pos = transform.position;
        Vector3 rayStart = new Vector3(UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd),
        rayLength, UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd));
        Ray ray = new Ray(rayStart + new Vector3(0.49f, 0, 0.49f), Vector3.down);
        RaycastHit hit, hit2;

        //restricts the spawning position
        //to only being able to spawn on the river floor
        //which is at the max depth below the river surface
        if (Physics.Raycast(ray, out hit, 150, waterMask))
        {
            if (Physics.Raycast(ray, out hit2, 150, terrainMask))
            {
                if (Math.Abs(hit2.normal.x) < 0.1f && Math.Abs(hit2.normal.z) < 0.1f)
                {
                    // Example: water at 10, max 4 and min 1 accept terrain strictly between 6 and
                    // 9, so 7.5 spawns and 9.2 does not. With min left at 0, the last test repeats
                    // the first.
                    if (hit2.point.y < hit.point.y && hit2.point.y > hit.point.y - maxDepthBelowWater &&
                        hit2.point.y < hit.point.y - minDepthBelowWater)
                    {
                        // The water hit point lies on the ray at x + 0.49 and z + 0.49, so
                        // truncating it gives back the sampled cell.
                        inv.spawnFixtureOnGrid(name, (int)hit.point.x, (int)hit.point.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spawns on flat ground anywhere there is no water. Where water lies over the cell, the ground
    /// must be under the surface but less than maxDepthBelowWater deep.
    /// </summary>
    public void spawnFixtureAboveWaterFromMaxDepthBelow(string name, float maxDepthBelowWater)
    {
        Vector3 pos = transform.position;
        Vector3 rayStart = new Vector3(UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd),
        rayLength, UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd));
        Ray ray = new Ray(rayStart + new Vector3(0.49f, 0, 0.49f), Vector3.down);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 150, waterMask))
        {
            RaycastHit hit2;
            if (Physics.Raycast(ray, out hit2, 150, terrainMask))
            {
                if (Math.Abs(hit2.normal.x) < 0.1f && Math.Abs(hit2.normal.z) < 0.1f)
                {
                    // Example: water at 3.0 with max depth 1.5 accepts ground between 1.5 and 3.0,
                    // exclusive.
                    if (hit2.point.y < hit.point.y && hit2.point.y > hit.point.y - maxDepthBelowWater)
                    {
                        inv.spawnFixtureOnGrid(name, (int)hit.point.x, (int)hit.point.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                    }
                }
            }
        }
        else
        {
            // Dry cells need only a nearly flat terrain hit, and the hit point is truncated to get
            // the cell.
            RaycastHit hit2;
            if (Physics.Raycast(ray, out hit2, 150, terrainMask))
            {
                if (Math.Abs(hit2.normal.x) < 0.1f && Math.Abs(hit2.normal.z) < 0.1f)
                {
                    inv.spawnFixtureOnGrid(name, (int)hit2.point.x, (int)hit2.point.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                }

            }
        }
    }

    /// <summary>
    /// One fixed name per attempt. The name contains neither "Large", "Huge" nor "Mushroom", so it
    /// always takes the small-piece probe rules.
    /// </summary>
    public void Spawn_WildSunflowers(int amt)
    {
        for (int i = 0; i < amt; i++)
        {
            spawnFixtureAboveWater(name: "Wild Sunflower");
        }
    }

    //GRASS WEEDS
    public void Spawn_GrassWeedsA(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // The picker runs on every iteration, so each attempt may place a different variant.
            special = inv.Return_Environment_GrassWeedsA();
            spawnFixtureAboveWater(name: special);
        }
    }
    /// <summary>
    /// Placement rules follow the name the picker returns. The probe pattern changes only if that
    /// name contains "Large" or "Huge".
    /// </summary>
    public void Spawn_LargeGrassWeedsA(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeGrassWeedsA();
            spawnFixtureAboveWater(name: special);
        }
    }

    //FLOWERS
    public void Spawn_FlowersA(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Each flower attempt gets its own name from the inventory, and failed attempts are
            // not replaced.
            special = inv.Return_Environment_FlowersA();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_FlowersB(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_FlowersB();
            spawnFixtureAboveWater(name: special);
        }
    }



    //FOREST ROCKS
    public void Spawn_VerySmallForestRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_VerySmallForestRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    /// <summary>
    /// Forest rock wrappers differ only in which inventory picker supplies the name. All of them go
    /// through spawnFixtureAboveWater once per iteration.
    /// </summary>
    public void Spawn_SmallForestRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallForestRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallForestRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallForestRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumForestRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumForestRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    /// <summary>
    /// Whether this picker's names trigger the large probe pattern depends on their text containing
    /// "Large" or "Huge".
    /// </summary>
    public void Spawn_LargeForestRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeForestRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //GRAY ROCKS
    public void Spawn_VerySmallGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Gray rock family: one picker call and one placement attempt per iteration.
            special = inv.Return_Environment_VerySmallGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //LIGHT GRAY ROCKS
    public void Spawn_VerySmallLightGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Light gray rock family follows the same per-iteration pattern as the other rock
            // sets.
            special = inv.Return_Environment_VerySmallLightGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallLightGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallLightGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallLightGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallLightGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumLightGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumLightGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeLightGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeLightGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }


    //SIENNA ROCKS
    public void Spawn_VerySmallSiennaRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Sienna rock family; amt counts attempts, not guaranteed placements.
            special = inv.Return_Environment_VerySmallSiennaRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallSiennaRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallSiennaRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallSiennaRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallSiennaRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumSiennaRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumSiennaRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeSiennaRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeSiennaRock();
            spawnFixtureAboveWater(name: special);
        }
    }


    //TAN ROCKS
    public void Spawn_VerySmallTanRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Tan rock family, same pattern.
            special = inv.Return_Environment_VerySmallTanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTanRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallTanRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallTanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumTanRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumTanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeTanRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeTanRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //WHITE ROCKS
    public void Spawn_VerySmallWhiteRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // White rock family, same pattern.
            special = inv.Return_Environment_VerySmallWhiteRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallWhiteRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallWhiteRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallWhiteRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {

            special = inv.Return_Environment_SmallTallWhiteRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumWhiteRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumWhiteRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeWhiteRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeWhiteRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //OCEAN ROCKS
    public void Spawn_VerySmallOceanRocks(int amt, float belowWaterStartAmt = 2.5f)
    {
        // Underwater ocean rocks: belowWaterStartAmt is passed straight to spawnFixtureUnderWater,
        // so dry cells never spawn these.
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_VerySmallOceanRock();
            spawnFixtureUnderWater(name: special, belowWaterStartAmt);
        }
    }
    /// <summary>
    /// Same picker as the underwater variant, but placed through the above-water path, so these
    /// land on dry or above-water ground.
    /// </summary>
    public void Spawn_VerySmallOceanRocks_Above(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_VerySmallOceanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallOceanRocks_Above(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallOceanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallOceanRocks_Above(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallOceanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumOceanRocks_Above(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumOceanRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    /// <summary>
    /// Underwater counterpart of the small ocean rocks, using the same depth rule as the very small
    /// ones.
    /// </summary>
    public void Spawn_SmallOceanRocks(int amt, float belowWaterStartAmt = 2.5f)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallOceanRock();
            spawnFixtureUnderWater(name: special, belowWaterStartAmt);
        }
    }
    public void Spawn_SmallTallOceanRocks(int amt, float belowWaterStartAmt = 2.5f)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallOceanRock();
            spawnFixtureUnderWater(name: special, belowWaterStartAmt);
        }
    }
    public void Spawn_MediumOceanRocks(int amt, float belowWaterStartAmt = 2.5f)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumOceanRock();
            spawnFixtureUnderWater(name: special, belowWaterStartAmt);
        }
    }

    //DARK GRAY ROCKS
    public void Spawn_VerySmallDarkGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Dark gray rock family, placed above water like the other land rocks.
            special = inv.Return_Environment_VerySmallDarkGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallDarkGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallDarkGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallDarkGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallDarkGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumDarkGrayRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumDarkGrayRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //ICE ROCKS
    public void Spawn_VerySmallIceRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Ice rock family, same pattern.
            special = inv.Return_Environment_VerySmallIceRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallIceRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallIceRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallIceRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallIceRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumIceRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumIceRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //RED MOUNTAIN ROCKS
    public void Spawn_VerySmallRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Red mountain rock family, same pattern.
            special = inv.Return_Environment_VerySmallRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    /// <summary>
    /// Special and lava variants use their own pickers but follow the same placement path.
    /// </summary>
    public void Spawn_SpecialRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SpecialRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SpecialRedLavaMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SpecialRedLavaMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_VerySmallDarkRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_VerySmallDarkRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallDarkRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallDarkRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallDarkRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallDarkRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumDarkRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumDarkRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeDarkRedMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeDarkRedMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    /// <summary>
    /// Sets the height window that spawnFixtureAboveWater enforces on terrain hits. The window
    /// persists for all later calls until changed again, and calling with no arguments restores the
    /// defaults.
    /// </summary>
    public void SetSpawnHeightBoundaries(int botY = -500, int topY = 1000)
    {
        spawnHeightBottomBoundaryY = botY;
        spawnHeightTopBoundaryY = topY;
    }


    //BLACK MOUNTAIN ROCKS
    public void Spawn_VerySmallBlackMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Black mountain rock family, placed above water once per iteration.
            special = inv.Return_Environment_VerySmallBlackMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallBlackMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallBlackMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallBlackMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallBlackMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumBlackMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumBlackMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeBlackMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeBlackMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SpecialBlackMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SpecialBlackMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SpecialBlackLavaMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SpecialBlackLavaMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //MOLTEN MOUNTAIN ROCKS
    public void Spawn_VerySmallMoltenMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Molten mountain rock family, same pattern.
            special = inv.Return_Environment_VerySmallMoltenMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallMoltenMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallMoltenMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallMoltenMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallMoltenMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumMoltenMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumMoltenMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeMoltenMountainRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeMoltenMountainRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SLIME ROCKS
    public void Spawn_VerySmallSlimeRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Slime rock family, same pattern.
            special = inv.Return_Environment_VerySmallSlimeRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallSlimeRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallSlimeRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_SmallTallSlimeRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallTallSlimeRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_MediumSlimeRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumSlimeRock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_LargeSlimeRocks(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_LargeSlimeRock();
            spawnFixtureAboveWater(name: special);
        }
    }

    //VERY SMALL LOGS
    public void Spawn_VerySmallLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Log wrappers from here on each map to one inventory picker and one placement attempt
            // per iteration.
            special = inv.Return_Environment_VerySmallLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SMALL LOGS
    public void Spawn_SmallLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //MEDIUM LOGS
    public void Spawn_MediumLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //VERY SMALL HOLLOW LOGS
    public void Spawn_VerySmallHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_VerySmallHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SMALL HOLLOW LOGS
    public void Spawn_SmallHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //MEDIUM HOLLOW LOGS
    public void Spawn_MediumHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }


    //VERY SMALL PETRIFIED HOLLOW LOGS
    public void Spawn_VerySmallPetrifiedHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Petrified hollow logs, same pattern.
            special = inv.Return_Environment_VerySmallPetrifiedHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SMALL PETRIFIED HOLLOW LOGS
    public void Spawn_SmallPetrifiedHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallPetrifiedHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //MEDIUM PETRIFIED HOLLOW LOGS
    public void Spawn_MediumPetrifiedHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumPetrifiedHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SMALL DARK LOGS
    public void Spawn_SmallDarkLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallDarkLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //MEDIUM DARK LOGS
    public void Spawn_MediumDarkLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumDarkLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //LARGE DARK LOGS
    public void Spawn_LargeDarkLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Dark logs, same pattern.
            special = inv.Return_Environment_LargeDarkLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SMALL BEACH LOGS
    public void Spawn_SmallBeachLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallBeachLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //MEDIUM BEACH LOGS
    public void Spawn_MediumBeachLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumBeachLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //VERY SMALL BURNT HOLLOW LOGS
    public void Spawn_VerySmallBurntHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Burnt hollow and branch logs, same pattern.
            special = inv.Return_Environment_VerySmallBurntHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SMALL BURNT HOLLOW LOGS
    public void Spawn_SmallBurntHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallBurntHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }


    //MEDIUM BURNT HOLLOW LOGS
    public void Spawn_MediumBurntHollowLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumBurntHollowLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //SMALL BURNT BRANCH LOGS
    public void Spawn_SmallBurntBranchLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_SmallBurntBranchLogs();
            spawnFixtureAboveWater(name: special);
        }
    }
    //MEDIUM BURNT BRANCH LOGS
    public void Spawn_MediumBurntBranchLogs(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_MediumBurntBranchLogs();
            spawnFixtureAboveWater(name: special);
        }
    }

    //NORMAL BUSHES
    public void Spawn_NormalBushes(int amt)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Normal bushes draw from the inventory picker, not from ListOf_Bushes.
            special = inv.Return_Environment_NormalBushes();
            spawnFixtureAboveWater(name: special);
        }
    }

    //special groupings of destructible fixtures
    public void Spawn_Group_DestructiblePots()
    {
        // One random base cell per group. The five members sit at offsets (1,0), (0,1), (2,1),
        // (3,1) and (1,2) from it. Each member still passes every placement check on its own, so a
        // group can end up partial.
        int tempX = UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd);
        int tempZ = UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd);

        // Type 0 selects pots. The explicit cell reaches spawnFixtureAboveWater through
        // specialPlacement 10.
        SpawnRandomDestructibleFixture(0, tempX + 1, tempZ);
        SpawnRandomDestructibleFixture(0, tempX, tempZ + 1);

        SpawnRandomDestructibleFixture(0, tempX + 2, tempZ + 1);
        SpawnRandomDestructibleFixture(0, tempX + 3, tempZ + 1);

        SpawnRandomDestructibleFixture(0, tempX + 1, tempZ + 2);
    }

    public void Spawn_Group_DestructibleBarrels()
    {
        int tempX = UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd);
        int tempZ = UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd);

        // Same five-cell layout as the pot group, with type 1 selecting barrels.
        SpawnRandomDestructibleFixture(1, tempX + 1, tempZ);
        SpawnRandomDestructibleFixture(1, tempX, tempZ + 1);

        SpawnRandomDestructibleFixture(1, tempX + 2, tempZ + 1);
        SpawnRandomDestructibleFixture(1, tempX + 3, tempZ + 1);

        SpawnRandomDestructibleFixture(1, tempX + 1, tempZ + 2);
    }

    //dynamic X, Z spawning environment
    public void SpawnRandomDestructibleFixture(int type = 0, int tempX = 0, int tempZ = 0)
    {
        // Type 2 flips evenly between pot and barrel and draws a fresh random cell, discarding any
        // tempX/tempZ the caller passed.
        if (type == 2)
        {
            //mixed type, choose between pot and barrel randomly
            type = UnityEngine.Random.Range(0, 2);
            tempX = UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd);
            tempZ = UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd);
        }

        if (type == 0)
        {
            string special = "";
            // Each else-if rolls a new number, so the chances multiply. A plain pot numbered 1 to
            // 13 comes up 80% of the time, because Range(1, 14) over ints excludes 14.
            if (UnityEngine.Random.Range(0, 100) < 80)
            {
                float tPotType = UnityEngine.Random.Range(1, 14);
                special = "Destructible Pot " + tPotType.ToString();
            }
            else if (UnityEngine.Random.Range(0, 100) < 50)
            {
                //pots have better odds (since they are more plain, 80% of the time odds of finding normal pot, 50% odds for 20% chance of normal pot, which turns into 50/50)
                float tSpawnType = 0;

                //choose type of pot
                tSpawnType = UnityEngine.Random.Range(1, 9);
                // Reached with 20% × 50% = 10% overall chance, with suffix 1 to 8. The value is an
                // int stored in a float, so ToString prints it without decimals.
                special = "Exploding Pot " + tSpawnType.ToString();
            }
            else if (UnityEngine.Random.Range(0, 100) < 50)
            {
                // 20% × 50% × 50% = 5% overall for an ancient pot numbered 1 to 4.
                float tSpawnType = 0;
                tSpawnType = UnityEngine.Random.Range(1, 5);
                special = "Destructible Ancient Pot " + tSpawnType.ToString();
            }
            else if (UnityEngine.Random.Range(0, 100) < 20)
            {
                // 5% × 20% = 1% overall for a mystery pot.
                float tSpawnType = 0;
                tSpawnType = UnityEngine.Random.Range(1, 5);
                special = "Destructible Mystery Pot " + tSpawnType.ToString();
            }
            else if (UnityEngine.Random.Range(0, 100) < 20)
            {
                // 4% × 20% = 0.8% overall for a rare mystery pot.
                float tSpawnType = 0;
                tSpawnType = UnityEngine.Random.Range(1, 5);
                special = "Destructible Rare Mystery Pot " + tSpawnType.ToString();
            }
            else
            {
                // The remaining 3.2% falls back to a plain pot, numbered only 1 to 4 on this path.
                float tPotType = UnityEngine.Random.Range(1, 5);
                special = "Destructible Pot " + tPotType.ToString();
            }

            //spawn random pot type
            spawnFixtureAboveWater(special, 10, tempX: tempX, tempZ: tempZ);
        }
        else if (type == 1)
        {
            string special = "";
            // Barrels: 80% give a plain barrel numbered 1 to 8.
            if (UnityEngine.Random.Range(0, 100) < 80)
            {
                float tBarrelType = UnityEngine.Random.Range(1, 9);
                special = "Destructible Barrel " + tBarrelType.ToString();
            }
            else if (UnityEngine.Random.Range(0, 100) < 50)
            {
                // 20% × 50% = 10% overall for an exploding barrel numbered 1 to 4.
                float tPotType = UnityEngine.Random.Range(1, 5);
                special = "Exploding Barrel " + tPotType.ToString();
            }
            else
            {
                //barrels have better odds (since they are varied and have mystery/rare mystery barrels, 80% of the time odds of finding normal barrel, 50% odds for 20% chance of normal barrel, which turns into 50/50)
                float tSpawnType = 0;

                // The last 10% splits evenly over four special kinds, 2.5% each. Range(1, 5)
                // yields 1 to 4, so one branch always sets the name.
                tSpawnType = UnityEngine.Random.Range(1, 5);

                // The suffix equals the branch number, so each special kind always carries the
                // same number: ancient 1, metal 2, mystery 3, rare mystery 4.
                if (tSpawnType == 1) //spawn weird special barrels
                {
                    special = "Destructible Ancient Barrel " + tSpawnType.ToString();
                }
                else if (tSpawnType == 2)
                {
                    special = "Destructible Metal Barrel " + tSpawnType.ToString();
                }
                else if (tSpawnType == 3)
                {
                    special = "Destructible Mystery Barrel " + tSpawnType.ToString();
                }
                else if (tSpawnType == 4)
                {
                    special = "Destructible Rare Mystery Barrel " + tSpawnType.ToString();
                }
            }

            //spawn random barrel type
            spawnFixtureAboveWater(special, 10, tempX: tempX, tempZ: tempZ);
        }
    }

    /// <summary>
    /// Each round makes one grass-only attempt for each of eight names, so amt rounds give at most
    /// 8 × amt placements.
    /// </summary>
    public void SpawnTrees(int amt = 15)
    {
        for (int i = 0; i < amt; i++)
        {
            spawnFixtureAboveWaterOnlyOnGrass(name: "Spruce Tree");
            spawnFixtureAboveWaterOnlyOnGrass(name: "Birch Tree");
            spawnFixtureAboveWaterOnlyOnGrass(name: "Maple Tree");
            spawnFixtureAboveWaterOnlyOnGrass(name: "Aspen Tree");
            spawnFixtureAboveWaterOnlyOnGrass(name: "Elm Tree");
            spawnFixtureAboveWaterOnlyOnGrass(name: "Blueberry Bush");
            spawnFixtureAboveWaterOnlyOnGrass(name: "Bush2");
            spawnFixtureAboveWaterOnlyOnGrass(name: "Bush3");
        }
    }


    /// <summary>
    /// Three attempts for each stump name. Both names contain "Large", so they get the extended
    /// probes and the extra +X terrain ray.
    /// </summary>
    public void SpawnT2Stumps()
    {
        spawnFixtureAboveWater(name: "T2_Large_Stump");
        spawnFixtureAboveWater(name: "T2_Large_Stump");
        spawnFixtureAboveWater(name: "T2_Large_Stump");
        spawnFixtureAboveWater(name: "T2_Large_FallenStump");
        spawnFixtureAboveWater(name: "T2_Large_FallenStump");
        spawnFixtureAboveWater(name: "T2_Large_FallenStump");
    }

    /// <summary>
    /// Nine independent attempts at the same large rock. Each attempt draws its own random cell.
    /// </summary>
    public void SpawnT2GrayRocks()
    {
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
        spawnFixtureAboveWater(name: "T2_Gray_Large_Rock1");
    }



    /// <summary>
    /// Bush names come from the inventory picker; SpawnRandomBushes uses the local list instead.
    /// </summary>
    public void SpawnRandom_Bushes(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_Random_Bush();
            spawnFixtureAboveWater(name: special);
        }
    }

    //hardcoded stump environment spawn
    public void SpawnStumps(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Stump names come from the inventory, one per attempt.
            special = inv.Return_Environment_StumpName();
            spawnFixtureAboveWater(name: special);
        }
    }

    //hardcoded beach stump environment spawn
    public void SpawnBeachStumps(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_BeachStumpName();
            spawnFixtureAboveWater(name: special);
        }
    }


    /// <summary>
    /// Picks uniformly from ListOf_Trees on each attempt. Range(0, Count) over ints never reaches
    /// Count, so the index is valid while the list is non-empty.
    /// </summary>
    public void SpawnRandomTrees(int amt = 50)
    {
        for (int i = 0; i < amt; i++)
        {
            spawnFixtureAboveWater(name: ListOf_Trees[UnityEngine.Random.Range(0, ListOf_Trees.Count)]);
        }
    }
    /// <summary>
    /// Single above-water attempt with the caller's name.
    /// </summary>
    public void SpawnSpecificTree(string tTreeName)
    {
        spawnFixtureAboveWater(name: tTreeName);
    }
    /// <summary>
    /// Fruit tree names come from the inventory, not from ListOf_FruitTrees.
    /// </summary>
    public void SpawnRandomWildFruitTrees(int amt = 50)
    {
        for (int i = 0; i < amt; i++)
        {
            spawnFixtureAboveWater(name: inv.Return_Environment_RandomWildFruitTreeName());
        }
    }
    public void SpawnRandomBushes(int amt = 50)
    {
        for (int i = 0; i < amt; i++)
        {
            // Uniform pick from the eight local bush names, one attempt per iteration.
            spawnFixtureAboveWater(name: ListOf_Bushes[UnityEngine.Random.Range(0, ListOf_Bushes.Count)]);
        }
    }

    //FOREST
    public void SpawnForest_Rocks(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Forest rocks, bushes, trees and the other biome wrappers below share one loop: ask
            // the picker, then try one placement.
            special = inv.Return_Environment_Forest_Rock();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void SpawnForest_Bushes(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_Forest_Bush();
            spawnFixtureAboveWater(name: special);
        }
    }

    public void SpawnForest_Trees(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_Forest_Tree();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void SpawnMountain_Trees(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Mountain trees follow the same pattern.
            special = inv.Return_Environment_Mountain_Tree();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void SpawnBeach_Trees(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Beach trees and bushes follow the same pattern.
            special = inv.Return_Environment_Beach_Tree();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void SpawnBeach_Bush(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_Beach_Bush();
            spawnFixtureAboveWater(name: special);
        }
    }



    public void SpawnForest_Flowers(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_Forest_Flower();
            // Forest flowers follow the same pattern.
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_Mushrooms(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_Mushroom();
            // Whether these names get the looser mushroom side probes depends on the picker's
            // names containing "Mushroom".
            spawnFixtureAboveWater(name: special);
        }
    }
    public void Spawn_UndergroundMushrooms(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_UndergroundMushroom();
            spawnFixtureAboveWater(name: special);
        }
    }



    public void SpawnForest_Grass(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            // Forest grass and mountain rocks follow the same single-attempt loop.
            special = inv.Return_Environment_Forest_Grass();
            spawnFixtureAboveWater(name: special);
        }
    }
    public void SpawnMountain_Rocks(int amt = 50)
    {
        string special = "";
        for (int i = 0; i < amt; i++)
        {
            special = inv.Return_Environment_Mountain_Rock();
            spawnFixtureAboveWater(name: special);
        }
    }




    /// <summary>
    /// Places on flat terrain textured mostly with alpha layer 0 and ignores water. The texture is
    /// sampled where a probe 1.2 units toward +Z lands, not at the cell itself.
    /// </summary>
    public void spawnFixtureOnDirtOnly(string name)
    {
        Vector3 pos = transform.position;
        Vector3 rayStart = new Vector3(UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd),
        rayLength, UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd));
        Ray ray = new Ray(rayStart, Vector3.down);

        RaycastHit hit2;
        // Rays start at the raw integer cell, without the 0.49 centring offset the above-water
        // path uses.
        if (Physics.Raycast(ray, out hit2, 150, terrainMask))
        {
            if (Math.Abs(hit2.normal.x) < 0.1f && Math.Abs(hit2.normal.z) < 0.1f)
            {
                //getting terrain height~
                Vector3 TopRayStart = rayStart + new Vector3(0f, 0f, 1.2f);
                Ray topRay = new Ray(TopRayStart, Vector3.down);

                float tTopHeight = 0;

                //getting the top terrain height at the "front" of the terrain spawn mesh
                tTopHeight = RaycastTerrainReturnRaycastHit(topRay).point.y;
                // The same front ray is cast three times to read its height, x and z. A miss reads
                // as the origin, so the alpha map sample falls at [0, 0, 0].
                int tXxx = (int)RaycastTerrainReturnRaycastHit(topRay).point.x;
                int tZzz = (int)RaycastTerrainReturnRaycastHit(topRay).point.z;

                //if only spawning on dirt, get layer 0 from terrain Alpha map info
                if (inv.tAlphaMaps[tZzz * 4, tXxx * 4, 0] > 0.7f && Mathf.Abs(hit2.point.y - tTopHeight) < 0.25f)
                {
                    // Reached when the layer 0 weight is above 0.7 and the front is within 0.25 of
                    // the centre height. Example: centre 4.0 and front 4.2 pass; 4.3 does not.
                    inv.spawnFixtureOnGrid(name, (int)rayStart.x, (int)rayStart.z, newIsPlacedByHand: false, reverseInventoryArrayRotation: -1);
                }
            }
        }
    }

    //DESTRUCTIBLE ENVIRONMENT

    public void SpawnDestructibleObjects_Mines(int amt = 50)
    {
        for (int i = 0; i < amt; i++)
        {
            // Each iteration draws a new base cell and tries one pot one unit to its +X side.
            int tempX = UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd);
            int tempZ = UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd);

            SpawnRandomDestructibleFixture(0, tempX + 1, tempZ);
        }
    }
    public void SpawnDestructibleObjects_Mines_Barrels(int amt = 50)
    {
        for (int i = 0; i < amt; i++)
        {
            int tempX = UnityEngine.Random.Range(spawningFixtureXStart, spawningFixtureXEnd);
            int tempZ = UnityEngine.Random.Range(spawningFixtureZStart, spawningFixtureZEnd);

            // Barrel counterpart, with type 1 at the same +1 X offset.
            SpawnRandomDestructibleFixture(1, tempX + 1, tempZ);
        }
    }



    /// <summary>
    /// Up to six rock attempts per round, then a fixed four rounds of mushrooms and weeds
    /// regardless of rockAmt.
    /// </summary>
    public void SpawnRocksMines(int rockAmt = 250)
    {
        for (int i = 0; i < rockAmt; i++)
        {
            // Only "Gray_Large_Rock1" contains "Large" among these, so only it takes the extended
            // probes and the extra +X ray.
            spawnFixtureAboveWater(name: "Gray_Small_Rock1");
            spawnFixtureAboveWater(name: "Gray_Small_Rock2");
            spawnFixtureAboveWater(name: "Gray_Small_Rock3");
            spawnFixtureAboveWater(name: "Gray_VerySmall_Rock1");
            spawnFixtureAboveWater(name: "Gray_Medium_Rock1");
            if (UnityEngine.Random.Range(0, 1) == 0)
            {
                spawnFixtureAboveWater(name: "Gray_Large_Rock1");
            }
        }


        for (int i = 0; i < 4; i++)
        {
            // Every mushroom name here contains "Mushroom", so its side probes accept up to 0.5 in
            // either direction. "Weed115" keeps the stricter rule that allows level or up to 0.2
            // higher.
            spawnFixtureAboveWater(name: "Mushroom1");
            spawnFixtureAboveWater(name: "Mushroom2");
            spawnFixtureAboveWater(name: "Mushroom3");
            spawnFixtureAboveWater(name: "Mushroom4");
            spawnFixtureAboveWater(name: "MorelMushroom1");
            spawnFixtureAboveWater(name: "MorelMushroom2");
            spawnFixtureAboveWater(name: "BigMushroom1");
            spawnFixtureAboveWater(name: "BigMushroom2");
            spawnFixtureAboveWater(name: "BigMushroom3");
            spawnFixtureAboveWater(name: "Weed115");
            spawnFixtureAboveWater(name: "Weed115");
            spawnFixtureAboveWater(name: "Weed115");
        }
    }


    /// <summary>
    /// Per round: a grass attempt, a mushroom attempt with a one-in-five chance, and always one
    /// rock.
    /// </summary>
    public void SpawnRocks_ForestMines(int rockAmt = 250)
    {
        for (int i = 0; i < rockAmt; i++)
        {

            if (UnityEngine.Random.Range(0, 1) == 0)
            {
                spawnFixtureAboveWater(name: inv.Return_Environment_ForestMines_Grass());
            }
            if (UnityEngine.Random.Range(0, 5) == 0)
            {
                // Range(0, 5) over ints yields 0 to 4, so this runs on 1 in 5 rounds on average.
                spawnFixtureAboveWater(name: inv.Return_Environment_ForestMines_Mushroom());
            }
            spawnFixtureAboveWater(name: inv.Return_Environment_ForestMines_Rock());
        }
    }

    /// <summary>
    /// Rare rocks from the inventory picker, one attempt each.
    /// </summary>
    public void SpawnRocks_ForestMines_Rare(int rockAmt = 25)
    {
        for (int i = 0; i < rockAmt; i++)
        {
            spawnFixtureAboveWater(name: inv.Return_Environment_ForestMines_SpecialRock());
        }
    }

    /// <summary>
    /// Up to twelve attempts per round, across snowy and ice rock names.
    /// </summary>
    public void SpawnRocksIceCave(int rockAmt = 100)
    {
        for (int i = 0; i < rockAmt; i++)
        {

            spawnFixtureAboveWater(name: "SnowyWinter_Small_Rock1");
            spawnFixtureAboveWater(name: "SnowyWinter_Small_Rock2");
            spawnFixtureAboveWater(name: "SnowyWinter_Small_Rock3");
            spawnFixtureAboveWater(name: "SnowyWinter_VerySmall_Rock1");
            spawnFixtureAboveWater(name: "SnowyWinter_TallSmall_Rock1");
            if (UnityEngine.Random.Range(0, 1) == 0)
            {
                // The two "Large" names take the extended probes and the extra +X ray check.
                spawnFixtureAboveWater(name: "SnowyWinter_Large_Rock1");
            }
            spawnFixtureAboveWater(name: "Ice_Small_Rock1");
            spawnFixtureAboveWater(name: "Ice_Small_Rock2");
            spawnFixtureAboveWater(name: "Ice_Small_Rock3");
            spawnFixtureAboveWater(name: "Ice_VerySmall_Rock1");
            spawnFixtureAboveWater(name: "Ice_TallSmall_Rock1");
            if (UnityEngine.Random.Range(0, 1) == 0)
            {
                spawnFixtureAboveWater(name: "Ice_Large_Rock1");
            }
        }
    }

    /// <summary>
    /// The first loop places palms and bushes; the second makes twenty rock attempts per round.
    /// Both loops run amt times.
    /// </summary>
    public void SpawnBeachEnvironment(int amt = 40)
    {
        for (int i = 0; i < amt; i++)
        {
            spawnFixtureAboveWater(name: "Palm Tree");
            spawnFixtureAboveWater(name: "Beach Bush");
        }

        for (int i = 0; i < amt; i++)
        {
            // The five Large_Beach_Rock names take the large-piece checks; the others use the
            // small-piece probes.
            spawnFixtureAboveWater(name: "Large_Beach_Rock1");
            spawnFixtureAboveWater(name: "Large_Beach_Rock2");
            spawnFixtureAboveWater(name: "Large_Beach_Rock3");
            spawnFixtureAboveWater(name: "Large_Beach_Rock4");
            spawnFixtureAboveWater(name: "Large_Beach_Rock5");
            spawnFixtureAboveWater(name: "VerySmall_Beach_Rock1");
            spawnFixtureAboveWater(name: "VerySmall_Beach_Rock2");
            spawnFixtureAboveWater(name: "VerySmall_Beach_Rock3");
            spawnFixtureAboveWater(name: "Small_Beach_Rock1");
            spawnFixtureAboveWater(name: "Small_Beach_Rock2");
            spawnFixtureAboveWater(name: "Small_Beach_Rock3");
            spawnFixtureAboveWater(name: "Small_Beach_Rock4");
            spawnFixtureAboveWater(name: "Small_Beach_Rock5");
            spawnFixtureAboveWater(name: "Small_Beach_Rock6");
            spawnFixtureAboveWater(name: "Small_Beach_Rock7");
            spawnFixtureAboveWater(name: "Small_Beach_Rock8");
            spawnFixtureAboveWater(name: "Small_Beach_Rock9");
            spawnFixtureAboveWater(name: "TallThin_Beach_Rock1");
            spawnFixtureAboveWater(name: "TallThin_Beach_Rock2");
            spawnFixtureAboveWater(name: "TallThin_Beach_Rock3");
        }

    }


    /// <summary>
    /// Twenty-three weed names per round through the riverbed-only path. The defaults give at most
    /// 23 × 20 = 460 placements.
    /// </summary>
    public void SpawnUnderwaterWeedsX20(int amt = 20, float belowWaterStartAmt = 2.5f)
    {
        for (int i = 0; i < amt; i++)
        {
            spawnFixtureUnderWater(name: "Underwater Weed 1", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 2", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 3", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 4", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 5", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 6", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 7", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 8", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 9", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 10", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 11", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 12", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 13", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 14", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 15", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 16", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 17", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 18", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 19", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 20", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 21", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 22", belowWaterStartAmt);
            spawnFixtureUnderWater(name: "Underwater Weed 23", belowWaterStartAmt);
        }
    }


    /// <summary>
    /// Casts along +Z from pos to find a terrain wall and, when one is found, instantiates a
    /// sparkling rock on it. The rock is given a mining drop name rolled by rarity and parented
    /// under the inventory's scene data object.
    /// </summary>
    public void Spawn_SparklingBonusWallRock_ForwardRayCast(Vector3 pos)
    {
        RaycastHit hit;
        Ray environmentRay = new Ray(pos, Vector3.forward);

        // Unlike the other spawners, this ray travels horizontally, so it finds vertical faces
        // ahead of pos.
        if (Physics.Raycast(environmentRay, out hit, 150, terrainMask))
        {
            // A normal with small X and Y parts faces mostly along Z, which selects a wall square
            // to the ray rather than a floor or a sideways face.
            if (Math.Abs(hit.normal.x) < 0.2f && Math.Abs(hit.normal.y) < 0.2f)
            {
                // Offset 0.2 toward -Z, back toward the ray origin, places the rock just in front
                // of the wall surface.
                GameObject tTree = Instantiate(Spawn.Load("Environment/Rocks/Wall Rocks/Sparkling Bonus Wall Rock") as GameObject,
            hit.point + new Vector3(0f, 0f, -0.2f), Quaternion.identity);
                tTree.name = "Sparkling Bonus Wall Rock";
                // This local shadows the tName field, so the placement checks never see the drop
                // name.
                string tName = "";
                // Range(0, 101) over ints yields 0 to 100. Values 91 to 100 give rare, 71 to 90
                // uncommon, and 0 to 70 common, which is 10, 20 and 71 chances out of 101.
                int tRandomChance = UnityEngine.Random.Range(0, 101);
                if (tRandomChance > 90)
                {
                    //spawn rare drop
                    tName = inv.ReturnRareMiningItemName();
                }
                else if (tRandomChance > 70)
                {
                    //spawn uncommon drop
                    tName = inv.ReturnUnCommonMiningItemName();
                }
                else
                {
                    //spawn common drop
                    tName = inv.ReturnCommonMiningItemName();
                }

                // This prefab path keeps ItemData on the root object. Spawn_SparklingBonusWallRock
                // loads a different path and reads ItemData from the first child instead.
                ItemData id = tTree.transform.GetComponent<ItemData>();
                id.itemName = tName;
                id.setExtraItemInfo(tName);
                id.setSprite();
                id.SetWallBonusSpriteImage();
                // Parenting under the inventory's scene data object groups the rock with other
                // spawned scene content.
                tTree.transform.SetParent(inv.referenceToSceneData.transform);
            }
        }
    }

    /// <summary>
    /// Places a sparkling rock at pos without any raycast. It is jittered by up to ±0.3 in X and Y
    /// and pulled 0.1 toward -Z, then given a drop rolled the same way as the forward-raycast
    /// version.
    /// </summary>
    public void Spawn_SparklingBonusWallRock(Vector3 pos)
    {
        // Loaded from "Environment/Rocks/", not from the "Wall Rocks" subfolder the other two
        // methods use.
        GameObject tTree = Instantiate(Spawn.Load("Environment/Rocks/Sparkling Bonus Wall Rock") as GameObject,
            pos + new Vector3(UnityEngine.Random.Range(-0.3f, 0.3f), UnityEngine.Random.Range(-0.3f, 0.3f), -0.1f), Quaternion.identity);
        tTree.name = "Sparkling Bonus Wall Rock";
        string tName = "";
        int tRandomChance = UnityEngine.Random.Range(0, 101);
        if (tRandomChance > 90)
        {
            //spawn rare drop
            tName = inv.ReturnRareMiningItemName();
        }
        else if (tRandomChance > 70)
        {
            //spawn uncommon drop
            tName = inv.ReturnUnCommonMiningItemName();
        }
        else
        {
            //spawn common drop
            tName = inv.ReturnCommonMiningItemName();
        }

        // ItemData is read from child 0 here, so this prefab must keep that component on its first
        // child.
        ItemData id = tTree.transform.GetChild(0).GetComponent<ItemData>();
        id.itemName = tName;
        id.setExtraItemInfo(tName);
        id.setSprite();
        id.SetWallBonusSpriteImage();
        tTree.transform.SetParent(inv.referenceToSceneData.transform);
    }

    /// <summary>
    /// Rebuilds a sparkling rock with a drop name the caller supplies instead of rolling one. The
    /// position is still jittered, so repeated calls with the same pos do not land in exactly the
    /// same spot.
    /// </summary>
    public void Spawn_SparklingBonusWallRock_Loading(string tName, Vector3 pos)
    {
        GameObject tTree = Instantiate(Spawn.Load("Environment/Rocks/Wall Rocks/Sparkling Bonus Wall Rock") as GameObject,
            pos + new Vector3(UnityEngine.Random.Range(-0.3f, 0.3f), UnityEngine.Random.Range(-0.3f, 0.3f), -0.1f), Quaternion.identity);
        tTree.name = "Sparkling Bonus Wall Rock";

        // Same prefab and root-level ItemData as the forward-raycast version.
        ItemData id = tTree.transform.GetComponent<ItemData>();
        id.itemName = tName;
        id.setExtraItemInfo(tName);
        id.setSprite();
        id.SetWallBonusSpriteImage();
        tTree.transform.SetParent(inv.referenceToSceneData.transform);
    }



    /// <summary>
    /// Fixed berry bush names, exposed through ReturnList_ListOf_BerryBushes.
    /// </summary>
    private List<string> ListOf_BerryBushes = new List<string>()
    {
        "Blueberry Bush",
        "Raspberry Bush",
        "Blackberry Bush",
        "Blackcurrant Bush",
        "Redcurrant Bush",
        "Elderberry Bush",
        "Haskap Berry Bush",
        "Cranberry Bush",
        "Cloudberry Bush",
        "Huckleberry Bush",
        "Buffaloberry Bush",
        "Salmonberry Bush",
        "Passionfruit Bush",
        "Sea Buckthorn Bush",
        "Gooseberry Bush"
    };

    /// <summary>
    /// Returns the list itself, so changes a caller makes are visible to every later reader.
    /// </summary>
    public List<string> ReturnList_ListOf_BerryBushes()
    {
        return ListOf_BerryBushes;
    }

    /// <summary>
    /// Source for SpawnRandomBushes, which indexes it uniformly.
    /// </summary>
    private List<string> ListOf_Bushes = new List<string>() {
        "Bush A",
        "Bush B",
        "Bush C",
        "Bush D",
        "Bush E",
        "Bush F",
        "Bush G",
        "Bush H"
    };

    public List<string> ReturnList_ListOf_Bushes()
    {
        return ListOf_Bushes;
    }

    /// <summary>
    /// Source for SpawnRandomTrees. Adding or removing names changes the pick odds immediately.
    /// </summary>
    private List<string> ListOf_Trees = new List<string>()
    {
        "Ash Tree",
        "Aspen Tree",
        "Birch Tree",

        "Buckthorn Tree",
        "Cedar Tree",
        "Dogwood Tree",

        "Elm Tree",
        "Fir Tree",
        "Hemlock Tree",

        "Holly Tree",
        "Larch Tree",
        "Maple Tree",

        "Oak Tree",
        "Pine Tree",
        "Poplar Tree",

        "Spruce Tree",
        "Walnut Tree",
        "Willow Tree",

        "Yew Tree"
    };

    /// <summary>
    /// Returns the live list; edits by a caller affect SpawnRandomTrees.
    /// </summary>
    public List<string> ReturnList_ListOf_Trees()
    {
        return ListOf_Trees;
    }

    /// <summary>
    /// Several names appear more than once, such as Starfruit, Rambutan and Green Olive. A caller
    /// picking by uniform index sees each repeated name twice as often as the others.
    /// </summary>
    private List<string> ListOf_FruitTrees = new List<string>()
    {
        "Apple Tree",
        "Lemon Tree",
        "Kiwi Tree",
        "Cherry Tree",
        "Plum Tree",
        "Pear Tree",
        "Avocado Tree",
        "Lime Tree",
        "Apricot Tree",
        "Cocoa Tree",

        "Orange Tree",
        "Blood Orange Tree",
        "Mandarin Orange Tree",
        "Crab Apple Tree",
        "Date Tree",
        "Durian Tree",
        "Fig Tree",
        "Goji Tree",
        "Grapefruit Tree",
        "Guava Tree",

        "Lychee Tree",
        "Mango Tree",
        "Papaya Tree",
        "Peach Tree",
        "Starfruit Tree",
        "Tamarind Tree",
        "Chokecherry Tree",
        "Mulberry Tree",
        "Saskatoon Berry Tree",
        "Pomegranite Tree",

        "Starapple Tree",
        "Jackfruit Tree",
        "Cherimoya Tree",
        "Buddhas Hand Tree",
        "Rambutan Tree",
        "Nectarine Tree",
        "Green Olive Tree",
        "Black Olive Tree",
        "Starfruit Tree",
        "Rambutan Tree",
        "Green Olive Tree",
        "Blood Orange Tree",

        "Durian Tree",
        "Papaya Tree",
        "Tamarind Tree",
        "Peach Tree",
        "Lychee Tree",
        "Granny Smith Apple Tree",
        "Golden Delicious Apple Tree",
        "Fuji Apple Tree",
        "Sugarapple Tree",
        "Persimmon Tree"
    };

    /// <summary>
    /// Returns the live list by reference.
    /// </summary>
    public List<string> ReturnList_ListOf_FruitTrees()
    {
        return ListOf_FruitTrees;
    }

    /// <summary>
    /// Eight small and four big grass weed names, in the same order as their suffixes.
    /// </summary>
    private List<string> ListOf_Weeds = new List<string>()
    {
        "Grass Weed A 1",
        "Grass Weed A 2",
        "Grass Weed A 3",
        "Grass Weed A 4",
        "Grass Weed A 5",
        "Grass Weed A 6",
        "Grass Weed A 7",
        "Grass Weed A 8",
        "Big Grass Weed A 1",
        "Big Grass Weed A 2",
        "Big Grass Weed A 3",
        "Big Grass Weed A 4"
    };

    /// <summary>
    /// Returns the live list by reference.
    /// </summary>
    public List<string> ReturnList_ListOf_Weeds()
    {
        return ListOf_Weeds;
    }

    /// <summary>
    /// Flower names numbered 1 to 42 in order, so the index of "Flower n" is n - 1.
    /// </summary>
    private List<string> ListOf_Flowers = new List<string>() {
        "Flower 1",
        "Flower 2",
        "Flower 3",
        "Flower 4",
        "Flower 5",
        "Flower 6",
        "Flower 7",
        "Flower 8",
        "Flower 9",
        "Flower 10",
        "Flower 11",
        "Flower 12",
        "Flower 13",
        "Flower 14",
        "Flower 15",
        "Flower 16",
        "Flower 17",
        "Flower 18",
        "Flower 19",
        "Flower 20",
        "Flower 21",
        "Flower 22",
        "Flower 23",
        "Flower 24",
        "Flower 25",
        "Flower 26",
        "Flower 27",
        "Flower 28",
        "Flower 29",
        "Flower 30",
        "Flower 31",
        "Flower 32",
        "Flower 33",
        "Flower 34",
        "Flower 35",
        "Flower 36",
        "Flower 37",
        "Flower 38",
        "Flower 39",
        "Flower 40",
        "Flower 41",
        "Flower 42"
    };

    /// <summary>
    /// Returns the live list by reference.
    /// </summary>
    public List<string> ReturnList_ListOf_Flowers()
    {
        return ListOf_Flowers;
    }
}
