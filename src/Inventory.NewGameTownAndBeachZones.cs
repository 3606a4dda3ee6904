/*
 * Builds the starting contents of several game zones, one public method per zone, each picking a
 * slot in ZoneReferences by a fixed index. Every method runs the same setup in the same order:
 * hide all zones, set currentZoneNumber and Current_ZoneReference, activate that zone, look up its
 * SceneData and Terrain children, cache the terrain's groundGrid, then call
 * SetWaterForCreatingZone and createGridData. Spawning only happens when SceneData has no
 * children; the forest method can force it with forRecovery. Spawn calls read no arguments for
 * placement; instead the gameManagerReference spawningFixture X/Z start and end fields are set
 * first and stay in force for every later call until they are overwritten.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{

    //objects in scene




    #region New Game Creating Zone Stuff
    public void NewGame_Create_JunctionZone ()
    {
        // Zone setup for the junction zone. All zones are hidden before index 5 is shown, so only
        // the new zone stays active afterwards; ZoneReferences must have an entry at index 5 or
        // the array access throws.
        DeactivateAllZones ();
        currentZoneNumber = 5;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        // Transform.Find returns null when the zone has no direct child named SceneData, and
        // reading .gameObject from it then throws a NullReferenceException, so each zone needs
        // that child.
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        // GameObject.FindWithTag returns null when no active object carries the CreaturesInScene
        // tag; the lookup does not depend on which zone was just activated.
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        // t is not declared in this method, so it is a member of the class and keeps pointing at
        // this zone's Terrain after the method returns.
        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid>();
        // Water and grid setup run before the empty check, so they happen on every call, even for
        // a zone whose SceneData already has children.
        SetWaterForCreatingZone ();
        groundGridReference.createGridData();

        // The spawn block only runs while SceneData is empty; a zone that already holds children
        // keeps them and gets nothing new.
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // In this zone the soil levels are randomized before anything is spawned, while the
            // town and beach methods randomize them after their spawns.
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();
            
            // Start equal to end on both axes pins the fixture to one cell, here X 187, Z 16, for
            // the vine spawn that follows.
            gameManagerReference.spawningFixtureXStart = 187;
                gameManagerReference.spawningFixtureXEnd = 187;
                gameManagerReference.spawningFixtureZStart = 16;
                gameManagerReference.spawningFixtureZEnd = 16;
                gameManagerReference.SpawnSpecificTree ("Purple Grape Vine Tree");

                // The second vine uses the same single-cell pattern five cells further along X, at
                // 192, 16.
                gameManagerReference.spawningFixtureXStart = 192;
                gameManagerReference.spawningFixtureXEnd = 192;
                gameManagerReference.spawningFixtureZStart = 16;
                gameManagerReference.spawningFixtureZEnd = 16;
                gameManagerReference.SpawnSpecificTree ("Purple Grape Vine Tree");

                SpawnBeautifulTreeLine (50, 127, 28);
                SpawnBeautifulTreeLine (177, 193, 31);

                // The loop covers columns 17 to 31, which is 15 columns; maxX2 is exclusive.
                int maxX2 = 32;
                for (int i = 17; i < maxX2; i++)
                {
                    // Each pass narrows X to a single column i, so a spawn in this loop is limited
                    // to that column.
                    gameManagerReference.spawningFixtureXStart = i;
                    gameManagerReference.spawningFixtureXEnd = i;
                    if ((i % 2) == 0)
                    {
                        gameManagerReference.spawningFixtureZStart = 9;
                        gameManagerReference.spawningFixtureZEnd = 11;
                    }
                    else
                    {
                        gameManagerReference.spawningFixtureZStart = 9;
                        gameManagerReference.spawningFixtureZEnd = 11;
                    }
                    // Unity's integer Random.Range excludes its upper bound, so this yields 0 or 1
                    // and each column gets a pine with a one-in-two chance, about 7 or 8 pines
                    // over the 15 columns.
                    if (Random.Range (0, 2) == 0)
                    {
                        gameManagerReference.SpawnSpecificTree ("Pine Tree");
                    }
                }

                // A second pass over the same 15 columns with Z 8 to 10, so flowers share cells
                // with the pine band of Z 9 to 11.
                for (int i = 17; i < maxX2; i++)
                {
                    gameManagerReference.spawningFixtureXStart = i;
                    gameManagerReference.spawningFixtureXEnd = i;
                    if ((i % 2) == 0)
                    {
                        gameManagerReference.spawningFixtureZStart = 8;
                        gameManagerReference.spawningFixtureZEnd = 10;
                    }
                    else
                    {
                        gameManagerReference.spawningFixtureZStart = 8;
                        gameManagerReference.spawningFixtureZEnd = 10;
                    }
                    if (Random.Range (0, 2) == 0)
                    {
                        // Random.Range(28, 31) gives 28, 29 or 30, so the tree name is one of
                        // Flower 28, Flower 29 or Flower 30.
                        gameManagerReference.SpawnSpecificTree ("Flower " + Random.Range(28, 31).ToString());
                    }
                }

                // maxX2 is reused with a new bound; the next loops start at 33, so column 32 is
                // left out and columns 33 to 42 give 10 columns.
                maxX2 = 43;
                for (int i = 33; i < maxX2; i++)
                {
                    gameManagerReference.spawningFixtureXStart = i;
                    gameManagerReference.spawningFixtureXEnd = i;
                    if ((i % 2) == 0)
                    {
                        gameManagerReference.spawningFixtureZStart = 8;
                        gameManagerReference.spawningFixtureZEnd = 10;
                    }
                    else
                    {
                        gameManagerReference.spawningFixtureZStart = 8;
                        gameManagerReference.spawningFixtureZEnd = 10;
                    }
                    if (Random.Range (0, 2) == 0)
                    {
                        gameManagerReference.SpawnSpecificTree ("Pine Tree");
                    }
                }

                // Same coin-flip flower pass as before, over columns 33 to 42 and Z 8 to 10.
                for (int i = 33; i < maxX2; i++)
                {
                    gameManagerReference.spawningFixtureXStart = i;
                    gameManagerReference.spawningFixtureXEnd = i;
                    if ((i % 2) == 0)
                    {
                        gameManagerReference.spawningFixtureZStart = 8;
                        gameManagerReference.spawningFixtureZEnd = 10;
                    }
                    else
                    {
                        gameManagerReference.spawningFixtureZStart = 8;
                        gameManagerReference.spawningFixtureZEnd = 10;
                    }
                    if (Random.Range (0, 2) == 0)
                    {
                        gameManagerReference.SpawnSpecificTree ("Flower " + Random.Range(28, 31).ToString());
                    }
                }

                
                gameManagerReference.spawningFixtureXStart = 2;
                gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 123;

                gameManagerReference.spawningFixtureZStart = 2;
                gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 50;

                gameManagerReference.spawningFixtureXStart = 2;
                gameManagerReference.spawningFixtureXEnd = 235;

                gameManagerReference.spawningFixtureZStart = 0;
                gameManagerReference.spawningFixtureZEnd = 40;

            
                // The range in force for this call is the last one written above: X 2 to 235, Z 0
                // to 40.
                gameManagerReference.SpawnRandomTrees (30);

                // X widens to 280 with Z still 0 to 40; this range carries through the mines,
                // bushes, logs, weeds, flowers, mushrooms and rocks below.
                gameManagerReference.spawningFixtureXStart = 2;
                gameManagerReference.spawningFixtureXEnd = 280;

                gameManagerReference.spawningFixtureZStart = 0;
                gameManagerReference.spawningFixtureZEnd = 40;

                gameManagerReference.SpawnDestructibleObjects_Mines (5);

                gameManagerReference.SpawnRandomBushes (50);
                gameManagerReference.Spawn_VerySmallLogs (30);
                gameManagerReference.Spawn_GrassWeedsA (300);
                gameManagerReference.Spawn_LargeGrassWeedsA (300);
                gameManagerReference.Spawn_FlowersA (60);
                gameManagerReference.Spawn_FlowersB (60);
                gameManagerReference.Spawn_Mushrooms (60);

                gameManagerReference.Spawn_VerySmallSiennaRocks (30);

                // A smaller box, X 149 to 161 and Z 21 to 32, holds the wild sunflowers; it is
                // left set when the method returns.
                gameManagerReference.spawningFixtureXStart = 149;
                gameManagerReference.spawningFixtureXEnd = 161;

                gameManagerReference.spawningFixtureZStart = 21;
                gameManagerReference.spawningFixtureZEnd = 32;

                gameManagerReference.Spawn_WildSunflowers (20);
        }
    }

    /// <summary>
    /// Populates the town zone at index 10 with the same setup steps as the other zones, then, only
    /// if SceneData is empty, fixed bushes, random vegetation, logs, rocks and mines over a wide
    /// range, and soil randomization last.
    /// </summary>
    public void NewGame_Create_TownZone ()
    {
        DeactivateAllZones ();
        currentZoneNumber = 10;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone ();
        groundGridReference.createGridData();

        // Same empty-SceneData guard as the other zones; a populated town gets no further spawns.
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // A single cell at X 242, Z 31 for one named tree, set before the wide range below
            // replaces it.
            gameManagerReference.spawningFixtureXStart = 242;
            gameManagerReference.spawningFixtureXEnd = 242;
            gameManagerReference.spawningFixtureZStart = 31;
            gameManagerReference.spawningFixtureZEnd = 31;
            gameManagerReference.SpawnSpecificTree ("Chokecherry Tree");
            
            SpawnBeautifulTreeLine (172, 200, 9);
            SpawnBeautifulTreeLine (90, 117, 47);


            gameManagerReference.spawningFixtureXStart = 1;
            gameManagerReference.spawningFixtureXEnd = 388;
            gameManagerReference.spawningFixtureZStart = 0;
            gameManagerReference.spawningFixtureZEnd = 70;

            gameManagerReference.SpawnDestructibleObjects_Mines (10);

            // Each of these loops runs exactly once, so one bush of each of the nine named kinds
            // is requested.
            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Blackberry Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Cloudberry Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Haskap Berry Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Passionfruit Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Sea Buckthorn Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Redcurrant Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Blackcurrant Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Buffaloberry Bush");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Gooseberry Bush");
            }

            gameManagerReference.SpawnRandomTrees (150);

            gameManagerReference.SpawnRandomBushes (150);

            gameManagerReference.Spawn_VerySmallLogs (3);
            gameManagerReference.Spawn_SmallLogs (5);
            gameManagerReference.Spawn_MediumLogs (5);

            gameManagerReference.Spawn_VerySmallHollowLogs (3);
            gameManagerReference.Spawn_SmallHollowLogs (5);
            gameManagerReference.Spawn_MediumHollowLogs (5);

            // These batches are repeated further down with their own counts, and the requests add
            // up, for example GrassWeedsA 250 plus 250 gives 500 and LargeGrassWeedsA 250 plus 150
            // gives 400.
            gameManagerReference.Spawn_GrassWeedsA (250);
            gameManagerReference.Spawn_LargeGrassWeedsA (250);

            gameManagerReference.Spawn_FlowersA (100);
            gameManagerReference.Spawn_FlowersB (100);
            gameManagerReference.Spawn_Mushrooms (100);

            gameManagerReference.Spawn_VerySmallSiennaRocks (10);

            // Second round of logs and hollow logs with the same counts as the first, so each log
            // size is requested twice, for example SmallLogs 5 plus 5.
            gameManagerReference.Spawn_VerySmallLogs (3);
            gameManagerReference.Spawn_SmallLogs (5);
            gameManagerReference.Spawn_MediumLogs (5);

            gameManagerReference.Spawn_VerySmallHollowLogs (3);
            gameManagerReference.Spawn_SmallHollowLogs (5);
            gameManagerReference.Spawn_MediumHollowLogs (5);

            gameManagerReference.Spawn_GrassWeedsA (250);
            gameManagerReference.Spawn_LargeGrassWeedsA (150);

            gameManagerReference.Spawn_FlowersA (100);
            gameManagerReference.Spawn_FlowersB (100);
            gameManagerReference.Spawn_Mushrooms (50);

            gameManagerReference.Spawn_VerySmallSiennaRocks (10);


            // The range narrows to X 152 to 220 and Z 21 to 40 for twenty extra flowers of each
            // type, bringing FlowersA to 100 plus 100 plus 20, which is 220.
            gameManagerReference.spawningFixtureXStart = 152;
            gameManagerReference.spawningFixtureXEnd = 220;

            gameManagerReference.spawningFixtureZStart = 21;
            gameManagerReference.spawningFixtureZEnd = 40;

            gameManagerReference.Spawn_FlowersA (20);
            gameManagerReference.Spawn_FlowersB (20);
            
            // Soil randomization runs after all spawns in this zone, still inside the empty guard,
            // so a populated town keeps its soil values.
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();
        }
    }

    /// <summary>
    /// Populates beach zone 15: after the shared setup, and only when SceneData is empty, it places
    /// a few fruit trees in two boxes with random picks, then ocean rocks, tan rocks, beach logs,
    /// trees and bushes over a wide range.
    /// </summary>
    public void NewGame_Create_BeachZone ()
    {
        DeactivateAllZones();
        currentZoneNumber = 15;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone ();
        groundGridReference.createGridData();

        if (referenceToSceneData.transform.childCount <= 0)
        {

            // The first box, X 26 to 72 and Z 47 to 58, holds both coconut trees and the possible
            // banana tree.
            gameManagerReference.spawningFixtureXStart = 26;
            gameManagerReference.spawningFixtureXEnd = 72;

            gameManagerReference.spawningFixtureZStart = 47;
            gameManagerReference.spawningFixtureZEnd = 58;

            gameManagerReference.SpawnSpecificTree ("Coconut Tree");
            gameManagerReference.SpawnSpecificTree ("Coconut Tree");

            // Random.Range(0, 3) gives 0, 1 or 2, so the banana tree appears on one roll in three.
            if (Random.Range(0, 3) == 0)
                gameManagerReference.SpawnSpecificTree ("Banana Tree");

            // The second box, X 120 to 196 and Z 9 to 27, holds one of two four-tree sets.
            gameManagerReference.spawningFixtureXStart = 120;
            gameManagerReference.spawningFixtureXEnd = 196;

            gameManagerReference.spawningFixtureZStart = 9;
            gameManagerReference.spawningFixtureZEnd = 27;

            // With a one-in-three roll the first set of four trees is spawned; otherwise, two
            // times in three, the second set is.
            if (Random.Range(0, 3) == 0)
            {
                gameManagerReference.SpawnSpecificTree ("Pineapple Tree");
                gameManagerReference.SpawnSpecificTree ("Rambutan Tree");
                gameManagerReference.SpawnSpecificTree ("Avocado Tree");
                gameManagerReference.SpawnSpecificTree ("Cocoa Tree");
            }
            else
            {
                gameManagerReference.SpawnSpecificTree ("Coconut Tree");
                gameManagerReference.SpawnSpecificTree ("Acai Tree");
                gameManagerReference.SpawnSpecificTree ("Banana Tree");
                gameManagerReference.SpawnSpecificTree ("Buddhas Hand Tree");
            }

            // The end values are computed from the start: X 2 plus 250 gives 252, and below Z 2
            // plus 59 gives 61, the range used by every remaining call in this method.
            gameManagerReference.spawningFixtureXStart = 2;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 250;

            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 59;

            // The ocean spawn calls take an extra float, 2.5f here, alongside the count; the tan
            // rock and beach log calls below take only a count.
            gameManagerReference.SpawnUnderwaterWeedsX20 (20, 2.5f);
            gameManagerReference.Spawn_VerySmallOceanRocks (40, 2.5f);
            gameManagerReference.Spawn_SmallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_SmallTallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_MediumOceanRocks (60, 2.5f);

            gameManagerReference.Spawn_VerySmallTanRocks (20);
            gameManagerReference.Spawn_SmallTanRocks (50);
            gameManagerReference.Spawn_SmallTallTanRocks (50);
            gameManagerReference.Spawn_MediumTanRocks (50);
            gameManagerReference.Spawn_LargeTanRocks (10);

            gameManagerReference.Spawn_SmallBeachLogs (20);
            gameManagerReference.Spawn_MediumBeachLogs (20);

            // Beach trees and bushes are requested 75 each within the same X 2 to 252, Z 2 to 61
            // range.
            gameManagerReference.SpawnBeach_Trees (75);
            gameManagerReference.SpawnBeach_Bush (75);
            
            // Soil randomization comes after the spawns, as in the town zone.
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();
        }
    }
    
    /// <summary>
    /// Populates beach zone 16 with the same setup steps; when SceneData is empty it spawns tan
    /// rocks, beach logs and ocean rocks, with no trees, then randomizes soil.
    /// </summary>
    public void NewGame_Create_Beach2Zone ()
    {
        DeactivateAllZones();
        currentZoneNumber = 16;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone ();
        groundGridReference.createGridData();

        if (referenceToSceneData.transform.childCount <= 0)
        {
            // X 2 plus 123 gives 125 and Z 2 plus 50 gives 52, a smaller range than the first
            // beach's 252 by 61.
            gameManagerReference.spawningFixtureXStart = 2;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 123;

            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 50;

            // Tan rocks and beach logs come before the ocean rocks here, the reverse of the first
            // beach zone.
            gameManagerReference.Spawn_VerySmallTanRocks (20);
            gameManagerReference.Spawn_SmallTanRocks (50);
            gameManagerReference.Spawn_SmallTallTanRocks (50);
            gameManagerReference.Spawn_MediumTanRocks (50);
            gameManagerReference.Spawn_LargeTanRocks (10);

            gameManagerReference.Spawn_SmallBeachLogs (20);
            gameManagerReference.Spawn_MediumBeachLogs (20);

            gameManagerReference.Spawn_VerySmallOceanRocks (40, 2.5f);
            gameManagerReference.Spawn_SmallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_SmallTallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_MediumOceanRocks (60, 2.5f);

            // Soil randomization runs last, after every spawn in the zone.
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();
        }
    }

    /// <summary>
    /// Populates zone 18 with the same spawn list and the same X 2 to 125, Z 2 to 52 range as beach
    /// zone 16, differing only in the zone index.
    /// </summary>
    public void NewGame_Create_UnderwaterZone ()
    {
        // ZoneReferences must hold an entry at index 18, or the lookup below throws before
        // anything is spawned.
        DeactivateAllZones();
        currentZoneNumber = 18;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone ();
        groundGridReference.createGridData();

        if (referenceToSceneData.transform.childCount <= 0)
        {
            // Same computed range as the other small zones: X 2 to 125, Z 2 to 52.
            gameManagerReference.spawningFixtureXStart = 2;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 123;

            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 50;

            // Tan rocks, then beach logs, then ocean rocks with the 2.5f argument, in the same
            // order and counts as zone 16.
            gameManagerReference.Spawn_VerySmallTanRocks (20);
            gameManagerReference.Spawn_SmallTanRocks (50);
            gameManagerReference.Spawn_SmallTallTanRocks (50);
            gameManagerReference.Spawn_MediumTanRocks (50);
            gameManagerReference.Spawn_LargeTanRocks (10);

            gameManagerReference.Spawn_SmallBeachLogs (20);
            gameManagerReference.Spawn_MediumBeachLogs (20);

            gameManagerReference.Spawn_VerySmallOceanRocks (40, 2.5f);
            gameManagerReference.Spawn_SmallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_SmallTallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_MediumOceanRocks (60, 2.5f);

            // Soil randomization again runs after the spawns.
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();
        }
    }
    
    /// <summary>
    /// Populates zone 19 with exactly the same steps, range and counts as zone 18; only the index
    /// differs.
    /// </summary>
    public void NewGame_Create_Underwater2Zone ()
    {
        // Index 19 must exist in ZoneReferences.
        DeactivateAllZones();
        currentZoneNumber = 19;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone ();
        groundGridReference.createGridData();

        if (referenceToSceneData.transform.childCount <= 0)
        {
            // Range X 2 to 125, Z 2 to 52, as in zones 16 and 18.
            gameManagerReference.spawningFixtureXStart = 2;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 123;

            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 50;

            gameManagerReference.Spawn_VerySmallTanRocks (20);
            gameManagerReference.Spawn_SmallTanRocks (50);
            gameManagerReference.Spawn_SmallTallTanRocks (50);
            gameManagerReference.Spawn_MediumTanRocks (50);
            gameManagerReference.Spawn_LargeTanRocks (10);

            gameManagerReference.Spawn_SmallBeachLogs (20);
            gameManagerReference.Spawn_MediumBeachLogs (20);

            gameManagerReference.Spawn_VerySmallOceanRocks (40, 2.5f);
            gameManagerReference.Spawn_SmallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_SmallTallOceanRocks (60, 2.5f);
            gameManagerReference.Spawn_MediumOceanRocks (60, 2.5f);

            // Soil randomization last, inside the empty guard.
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();
        }
    }
    
    /// <summary>
    /// Populates zone 20 with the shared setup steps; when SceneData is empty it randomizes soil
    /// first, then spawns three equal batches of ground cover in one range.
    /// </summary>
    public void NewGame_Create_OtherFarmZone ()
    {
        DeactivateAllZones();
        currentZoneNumber = 20;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone ();
        groundGridReference.createGridData();

        if (referenceToSceneData.transform.childCount <= 0)
        {
            // X 39 to 258 and Z 0 to 32 is the only range set here, so all fifteen spawn calls
            // below use it.
            gameManagerReference.spawningFixtureXStart = 39;
            gameManagerReference.spawningFixtureXEnd = 258;

            gameManagerReference.spawningFixtureZStart = 0;
            gameManagerReference.spawningFixtureZEnd = 32;
            
            // Soil levels are randomized before spawning here, as in the junction zone.
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();

            // The same five calls run three times, so the totals are GrassWeedsA 150,
            // LargeGrassWeedsA 45, FlowersA 30, FlowersB 30 and Mushrooms 45.
            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);
            gameManagerReference.Spawn_FlowersA (10);
            gameManagerReference.Spawn_FlowersB (10);
            gameManagerReference.Spawn_Mushrooms (15);
            
            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);
            gameManagerReference.Spawn_FlowersA (10);
            gameManagerReference.Spawn_FlowersB (10);
            gameManagerReference.Spawn_Mushrooms (15);
            
            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);
            gameManagerReference.Spawn_FlowersA (10);
            gameManagerReference.Spawn_FlowersB (10);
            gameManagerReference.Spawn_Mushrooms (15);
        }
    }

    /// <summary>
    /// Populates the forest zone at index 31. Passing forRecovery as true skips the empty-SceneData
    /// guard, so spawning runs even on a zone that already has children and adds to them. One
    /// range, X 10 to 230 and Z 3 to 115, is set once and used by every spawn call, which come
    /// after soil randomization.
    /// </summary>
    public void NewGame_Create_ForestZone (bool forRecovery = false) 
    {
        DeactivateAllZones ();
        // ZoneReferences must hold at least 32 entries so that index 31 exists.
        currentZoneNumber = 31;
        Current_ZoneReference = ZoneReferences [currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive (true);
        referenceToSceneData = Current_ZoneReference.transform.Find ("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag ("CreaturesInScene");

        t = Current_ZoneReference.transform.Find ("Terrain").gameObject;
        //get the referencces
        groundGridReference = t.GetComponent<groundGrid> ();
        SetWaterForCreatingZone ();
        groundGridReference.createGridData ();

        // With the default forRecovery of false this is the same empty check as the other zones;
        // true forces the full spawn block.
        if (referenceToSceneData.transform.childCount <= 0 || forRecovery)
        {
            gameManagerReference.spawningFixtureXStart = 10;
            gameManagerReference.spawningFixtureXEnd = 230;

            gameManagerReference.spawningFixtureZStart = 3;
            gameManagerReference.spawningFixtureZEnd = 115;
            
            groundGridReference.RandomizeNPKLevels ();
            groundGridReference.RandomizeSandClaySiltLevels ();

            // Loop counts give the number of each named plant: 50 blueberry, 10 raspberry, then 2
            // each of nine other bush kinds, which is 18.
            for (int i = 0; i < 50; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Blueberry Bush");
            }

            for (int i = 0; i < 10; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Raspberry Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Blackberry Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Cloudberry Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Haskap Berry Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Passionfruit Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Sea Buckthorn Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Redcurrant Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Blackcurrant Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Buffaloberry Bush");
            }

            for (int i = 0; i < 2; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Gooseberry Bush");
            }

            // From here each loop runs once, so one tree of each of the eight named kinds is
            // requested.
            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Apple Tree");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Cherry Tree");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Plum Tree");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Pear Tree");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Crab Apple Tree");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Chokecherry Tree");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Mulberry Tree");
            }

            for (int i = 0; i < 1; i++)
            {
                gameManagerReference.SpawnSpecificTree ("Saskatoon Berry Tree");
            }

            // 35 mines, the highest mine count of the zones here, against 5 in the junction and 10
            // in the town.
            gameManagerReference.SpawnDestructibleObjects_Mines (35);

            // Forest trees are requested in four batches, 125 here and 50 three more times below,
            // for 275 in total.
            gameManagerReference.SpawnForest_Trees (125);

            gameManagerReference.Spawn_VerySmallLogs (15);
            gameManagerReference.Spawn_SmallLogs (25);
            gameManagerReference.Spawn_MediumLogs (25);

            gameManagerReference.Spawn_VerySmallHollowLogs (25);
            gameManagerReference.Spawn_SmallHollowLogs (25);
            gameManagerReference.Spawn_MediumHollowLogs (25);

            // GrassWeedsA is requested 150 here plus 50 six more times, 450 in total;
            // LargeGrassWeedsA is 300 plus 15 six times, 390 in total.
            gameManagerReference.Spawn_GrassWeedsA (150);
            gameManagerReference.Spawn_LargeGrassWeedsA (300);

            gameManagerReference.Spawn_FlowersA (75);
            gameManagerReference.Spawn_FlowersB (75);
            gameManagerReference.Spawn_Mushrooms (75);

            // Forest rocks come in five sizes, 65 in all: 10, 15, 15, 15 and 10.
            gameManagerReference.Spawn_VerySmallForestRocks (10);
            gameManagerReference.Spawn_SmallForestRocks (15);
            gameManagerReference.Spawn_SmallTallForestRocks (15);
            gameManagerReference.Spawn_MediumForestRocks (15);
            gameManagerReference.Spawn_LargeForestRocks (10);

            // The small weed batches below are spread between the later tree batches, so the calls
            // run weeds, then trees, in turns.
            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);

            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);
            gameManagerReference.SpawnForest_Trees (50);

            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);
            gameManagerReference.SpawnForest_Trees (50);

            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);

            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);
            gameManagerReference.SpawnForest_Trees (50);


            // Second round of logs, so the totals become VerySmallLogs 15 plus 3, which is 18,
            // SmallLogs 30 and MediumLogs 30.
            gameManagerReference.Spawn_VerySmallLogs (3);
            gameManagerReference.Spawn_SmallLogs (5);
            gameManagerReference.Spawn_MediumLogs (5);

            // Hollow logs likewise grow to 28, 30 and 30.
            gameManagerReference.Spawn_VerySmallHollowLogs (3);
            gameManagerReference.Spawn_SmallHollowLogs (5);
            gameManagerReference.Spawn_MediumHollowLogs (5);

            gameManagerReference.Spawn_GrassWeedsA (50);
            gameManagerReference.Spawn_LargeGrassWeedsA (15);

            // Final flowers and mushrooms bring FlowersA and FlowersB to 85 each and Mushrooms to
            // 90.
            gameManagerReference.Spawn_FlowersA (10);
            gameManagerReference.Spawn_FlowersB (10);
            gameManagerReference.Spawn_Mushrooms (15);
        }
    }
    #endregion New Game Creating Zones
}
