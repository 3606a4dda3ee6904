/*
 * Builds five world zones for a new game, one method per zone. Each method picks a zone by index
 * and switches it on. It stores that zone's SceneData, Terrain and ground-grid references in
 * shared Inventory fields, then prepares water and grid data. Only when the zone's SceneData has
 * no children yet, or a recovery pass is requested, does it fill the zone with plants, logs, rocks
 * and other fixtures through gameManagerReference. Because all methods write the same fields, the
 * method that ran last decides what they refer to. The zones differ in index, spawn bounds, soil
 * step order and which fixtures they request, and in how many.
 */
using UnityEngine;

public partial class Inventory : MonoBehaviour
{ 
    //
    // Reference Variables
    //



    //
    // These Zones must only contain world fixtures and creatures
    // There is no player variables and scenedata has all fixtures inside!
    // Specific Zone Direct Generation
    //

    //Forest2Zone
    public void NewGame_Create_Forest2Zone(bool forRecovery = false)
    {
        // Only the two forest methods write a log line; the mountain and lake methods start
        // straight at DeactivateAllZones.
        Debug.Log("NewGame_Create_Forest2Zone()");

        // Runs before the target zone is switched on, so the SetActive(true) below is the last
        // change to the zone's active state in this method.
        DeactivateAllZones();

        // Zone index 32 selects the Forest2 entry; ZoneReferences must have at least 33 entries or
        // the lookup below throws before anything is spawned.
        currentZoneNumber = 32;
        // Current_ZoneReference is a shared field that every other zone method also overwrites, so
        // it refers to whichever zone was created most recently.
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        // Transform.Find looks for a child named SceneData under the zone; if there is none it
        // returns null and reading .gameObject throws, ending the method early. The child count of
        // this object later decides whether fixtures are spawned.
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // FindWithTag searches active objects across the loaded scenes, not just this zone, so the
        // first active object tagged CreaturesInScene is stored whichever zone it sits in.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        // t is a class-level field, not a local, so this replaces whatever the previous zone
        // method left in it.
        t = Current_ZoneReference.transform.Find("Terrain").gameObject; //points to the terrain object
        // GetComponent returns null if the Terrain object carries no groundGrid, and
        // createGridData below would then throw.
        groundGridReference = t.GetComponent<groundGrid>();
        // Water setup runs after the zone and grid references are set and before the grid data is
        // built, on every call whether or not fixtures are spawned.
        SetWaterForCreatingZone();

        // Grid data is built on every call, but soil randomization only happens inside the spawn
        // branch. A zone whose SceneData already has children therefore gets a rebuilt grid but no
        // new soil values from this method.
        groundGridReference.createGridData();

        // Spawning runs when SceneData has no children (childCount is never negative, so <= 0
        // means exactly zero) or when forRecovery is true. The single | evaluates both sides,
        // which for two bools gives the same result as ||. Nothing here removes existing SceneData
        // children first, so a recovery pass runs every spawn call on top of whatever is already
        // there.
        if (referenceToSceneData.transform.childCount <= 0 | forRecovery == true) // no world fixtures added yet
        {
            // These four bounds are fields on gameManagerReference and are written before any
            // spawn call here; the next zone method overwrites them. For Forest2, X runs from 10
            // to 304 and Z from 2 to 96, a span of 294 by 94.
            gameManagerReference.spawningFixtureXStart = 10;
            gameManagerReference.spawningFixtureXEnd = 304;
            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = 96;

            //Instantiate Ground properties
            groundGridReference.RandomizeNPKLevels();
            // Forest2 randomizes soil before placing fixtures, whereas both mountain zones and the
            // lake do it after their last spawn call.
            groundGridReference.RandomizeSandClaySiltLevels();

            //Instantiate World Fixtures

            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Blackberry Bush"); };
            // Together with the Blackberry loop above, the named-plant loops make 30 calls: 3
            // Blackberry, 5 Cloudberry, 2 each of seven other bushes and 1 each of eight fruit
            // trees.
            for (int i = 0; i < 5; i++) { gameManagerReference.SpawnSpecificTree("Cloudberry Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Haskap Berry Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Passionfruit Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Sea Buckthorn Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Redcurrant Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Blackcurrant Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Buffaloberry Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Gooseberry Bush"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Apple Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Cherry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Plum Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Pear Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Crab Apple Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Chokecherry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Mulberry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Saskatoon Berry Tree"); };
            
            //Cavernous Rocky Wall Mines
            gameManagerReference.SpawnDestructibleObjects_Mines(20);

            // SpawnForest_Trees is called here with 150, then with 75 and 50, and once more with
            // 50 after the ocean rocks, so its arguments for Forest2 add up to 325.
            gameManagerReference.SpawnForest_Trees(150);

            gameManagerReference.SpawnForest_Trees(75);
            gameManagerReference.SpawnForest_Trees(50);
            gameManagerReference.Spawn_VerySmallLogs(15);
            gameManagerReference.Spawn_SmallLogs(25);
            gameManagerReference.Spawn_MediumLogs(25);
            gameManagerReference.Spawn_VerySmallHollowLogs(15);
            gameManagerReference.Spawn_SmallHollowLogs(25);
            gameManagerReference.Spawn_MediumHollowLogs(25);
            // Across the whole branch, Spawn_GrassWeedsA receives 100 + 50 + 50 + 50 + 50 = 300.
            // Spawn_LargeGrassWeedsA receives ten calls of 15 plus one of 150, also 300.
            gameManagerReference.Spawn_GrassWeedsA(100);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_LargeGrassWeedsA(150);
            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

            // Each flower type and mushrooms are spawned once in Forest2, 50 apiece.
            gameManagerReference.Spawn_FlowersA(50);
            gameManagerReference.Spawn_FlowersB(50);
            gameManagerReference.Spawn_Mushrooms(50);

            // Forest rock totals for Forest2 are 10 very small, 10 small, 5 small tall, 5 medium
            // and 10 large.
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

            // Only Forest2 spawns underwater weeds and ocean rocks. All five calls pass the same
            // 2.5f second argument, with counts of 20 weeds and 40, 60, 60 and 60 rocks.
            gameManagerReference.SpawnUnderwaterWeedsX20(20, 2.5f);
            gameManagerReference.Spawn_VerySmallOceanRocks(40, 2.5f);
            gameManagerReference.Spawn_SmallOceanRocks(60, 2.5f);
            gameManagerReference.Spawn_SmallTallOceanRocks(60, 2.5f);
            gameManagerReference.Spawn_MediumOceanRocks(60, 2.5f);
            gameManagerReference.SpawnForest_Trees(50);


            // A second, smaller log pass. Added to the first, it gives 18 very small, 30 small and
            // 30 medium logs, and the same 18/30/30 for hollow logs.
            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(3);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            // These are the final calls of the Forest2 branch; the ground grid is not touched
            // again here, since soil was randomized at the start.
            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

        }
    }

    //Forest3Zone
    public void NewGame_Create_Forest3Zone(bool forRecovery = false)
    {
        Debug.Log("NewGame_Create_Forest3Zone()");

        DeactivateAllZones();

        // Zone index 33 selects Forest3; the setup repeats Forest2's sequence, so the same index
        // and null rules apply and ZoneReferences needs at least 34 entries.
        currentZoneNumber = 33;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject; //points to the terrain object
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        // As in Forest2, the grid is rebuilt on every call, before the spawn test.
        groundGridReference.createGridData();

        // Same spawn test as Forest2: an empty SceneData or a forced recovery pass.
        if (referenceToSceneData.transform.childCount <= 0 | forRecovery == true) // no world fixtures added yet
        {
            //Instantiate Ground properties
            groundGridReference.RandomizeNPKLevels();
            // Here soil randomization comes before the spawn bounds are assigned, while Forest2
            // assigns bounds first.
            groundGridReference.RandomizeSandClaySiltLevels();



            //Instantiate World Fixtures
            gameManagerReference.spawningFixtureXStart = 0;
            // Forest3 bounds start at the origin: X runs from 0 to 178 and Z from 0 to 65.
            gameManagerReference.spawningFixtureXEnd = 178;
            gameManagerReference.spawningFixtureZStart = 0;
            gameManagerReference.spawningFixtureZEnd = 65;

            // The named-plant loops make 38 calls: 10 Elderberry, 10 Cloudberry, 5 Huckleberry, 5
            // Raspberry and 1 each of eight fruit trees.
            for (int i = 0; i < 10; i++) { gameManagerReference.SpawnSpecificTree("Elderberry Bush"); };
            for (int i = 0; i < 10; i++) { gameManagerReference.SpawnSpecificTree("Cloudberry Bush"); };
            for (int i = 0; i < 5; i++) { gameManagerReference.SpawnSpecificTree("Huckleberry Bush"); };
            for (int i = 0; i < 5; i++) { gameManagerReference.SpawnSpecificTree("Raspberry Bush"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Apple Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Cherry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Plum Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Pear Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Crab Apple Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Chokecherry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Mulberry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Saskatoon Berry Tree"); };

            //Cavernous Rocky Wall Mines
            gameManagerReference.SpawnDestructibleObjects_Mines(20);

            // Tree totals for Forest3: SpawnForest_Trees gets 75 + 50 + 50 = 175, and
            // SpawnMountain_Trees gets 50 further down.
            gameManagerReference.SpawnForest_Trees(75);

            // Log totals across the branch are 15 + 3 + 3 = 21 very small, and 25 + 5 + 5 = 35
            // each for small and medium. Hollow logs come to 15 + 3 = 18 very small and 25 + 5 =
            // 30 each for small and medium.
            gameManagerReference.Spawn_VerySmallLogs(15);
            gameManagerReference.Spawn_SmallLogs(25);
            gameManagerReference.Spawn_MediumLogs(25);
            gameManagerReference.Spawn_VerySmallHollowLogs(15);
            gameManagerReference.Spawn_SmallHollowLogs(25);
            gameManagerReference.Spawn_MediumHollowLogs(25);
            gameManagerReference.Spawn_GrassWeedsA(50);
            // The 150 here is the largest large-grass call in Forest3; with the three later calls
            // of 15, the total is 195. Spawn_GrassWeedsA totals 50 × 4 = 200.
            gameManagerReference.Spawn_LargeGrassWeedsA(150);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(30);
            gameManagerReference.Spawn_FlowersB(30);
            gameManagerReference.Spawn_Mushrooms(50);

            // Forest3 rock counts lean towards the middle sizes: 25 small tall and 25 medium
            // against 10 very small and 10 large.
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(20);
            gameManagerReference.Spawn_SmallTallForestRocks(25);
            gameManagerReference.Spawn_MediumForestRocks(25);
            gameManagerReference.Spawn_LargeForestRocks(10);


            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);


            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);
            // Dark logs and random bushes appear only in this later pass for Forest3: 13 of each
            // dark-log size and 50 bushes.
            gameManagerReference.Spawn_SmallDarkLogs(13);
            gameManagerReference.Spawn_MediumDarkLogs(13);
            gameManagerReference.Spawn_LargeDarkLogs(13);
            gameManagerReference.SpawnRandomBushes(50);

            // Forest3 is the only forest zone here that also calls SpawnMountain_Trees.
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnForest_Trees(50);
            gameManagerReference.SpawnForest_Trees(50);

            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(3);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

        }

    }
    
    //MountainZone
    public void NewGame_Create_MountainZone(bool forRecovery = false)
    {
        // There is no log line here; from this point the setup sequence matches the forest zones.
        DeactivateAllZones();

        // Zone index 40 selects the Mountain entry; ZoneReferences needs at least 41 entries.
        currentZoneNumber = 40;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject; //points to the terrain object
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        groundGridReference.createGridData();

        // Same spawn test as the forest zones: an empty SceneData or a forced recovery pass.
        if (referenceToSceneData.transform.childCount <= 0 | forRecovery == true) // no world fixtures added yet
        {
            //Instantiate World Fixtures
            gameManagerReference.spawningFixtureXStart = 44;
            // Mountain bounds run from 44 to 242 on X and from 2 to 82 on Z, a span of 198 by 80.
            gameManagerReference.spawningFixtureXEnd = 242;
            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = 82;

            // The named-plant loops make 40 calls: 5 Cranberry, 5 Gooseberry, 2 each of seven more
            // bushes and 2 each of eight fruit trees. Gooseberry Bush is listed twice, so it is
            // requested 5 + 2 = 7 times.
            for (int i = 0; i < 5; i++) { gameManagerReference.SpawnSpecificTree("Cranberry Bush"); };
            for (int i = 0; i < 5; i++) { gameManagerReference.SpawnSpecificTree("Gooseberry Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Haskap Berry Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Passionfruit Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Sea Buckthorn Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Redcurrant Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Blackcurrant Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Buffaloberry Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Gooseberry Bush"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Apple Tree"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Cherry Tree"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Plum Tree"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Pear Tree"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Crab Apple Tree"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Chokecherry Tree"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Mulberry Tree"); };
            for (int i = 0; i < 2; i++) { gameManagerReference.SpawnSpecificTree("Saskatoon Berry Tree"); };

            // Mountain spawns no hollow logs; plain log totals are 28 very small, 30 small and 30
            // medium.
            gameManagerReference.Spawn_VerySmallLogs(25);
            gameManagerReference.Spawn_SmallLogs(25);
            gameManagerReference.Spawn_MediumLogs(25);

            // Grass totals: Spawn_GrassWeedsA gets 150 + 50 × 3 = 300, and Spawn_LargeGrassWeedsA
            // gets 250 + 15 × 3 = 295.
            gameManagerReference.Spawn_GrassWeedsA(150);
            gameManagerReference.Spawn_LargeGrassWeedsA(250);

            // Flowers A and B each total 80 + 10 × 3 = 110, and mushrooms total 80 + 15 × 3 = 125.
            gameManagerReference.Spawn_FlowersA(80);
            gameManagerReference.Spawn_FlowersB(80);
            gameManagerReference.Spawn_Mushrooms(80);

            // Dark logs total 25 + 10 = 35 per size; random bushes are requested twice, 50 each
            // time.
            gameManagerReference.Spawn_SmallDarkLogs(25);
            gameManagerReference.Spawn_MediumDarkLogs(25);
            gameManagerReference.Spawn_LargeDarkLogs(25);

            gameManagerReference.SpawnRandomBushes(50);

            // SpawnMountain_Trees is called eight times with 50, for 400 in all, and five of those
            // calls close the branch.
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);

            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);



            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);
            gameManagerReference.Spawn_SmallDarkLogs(10);
            gameManagerReference.Spawn_MediumDarkLogs(10);
            gameManagerReference.Spawn_LargeDarkLogs(10);
            gameManagerReference.SpawnRandomBushes(50);

            gameManagerReference.SpawnMountain_Trees(50);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);


            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);

            // The forest-rock group runs twice back to back, giving 20 very small, 20 small, 10
            // small tall, 10 medium and 20 large.
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);

            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);

            // Unlike both forest zones, soil randomization comes after every fixture has been
            // spawned. It stays inside the branch, so a zone that already has fixtures and no
            // recovery flag gets no soil randomization from this method.
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();

        }
    }

    //Mountain2Zone
    public void NewGame_Create_Mountain2Zone(bool forRecovery = false)
    {
        DeactivateAllZones();

        // Zone index 41 selects Mountain2; ZoneReferences needs at least 42 entries.
        currentZoneNumber = 41;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject; //points to the terrain object
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        groundGridReference.createGridData();

        if (referenceToSceneData.transform.childCount <= 0 | forRecovery == true) // no world fixtures added yet
        {
            //Instantiate World Fixtures
            gameManagerReference.spawningFixtureXStart = 4;
            // Mountain2 covers the largest area of the five zones: X runs from 4 to 280 and Z from
            // 2 to 151, so 276 × 149 = 41,124, against Forest2's 294 × 94 = 27,636.
            gameManagerReference.spawningFixtureXEnd = 280;
            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = 151;

            // The named-plant loops make 41 calls: 3 each of seven bushes, 1 each of eight fruit
            // trees, and 3 each of four further trees that appear only in this zone.
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Haskap Berry Bush"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Passionfruit Bush"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Sea Buckthorn Bush"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Redcurrant Bush"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Blackcurrant Bush"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Buffaloberry Bush"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Gooseberry Bush"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Apple Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Cherry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Plum Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Pear Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Crab Apple Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Chokecherry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Mulberry Tree"); };
            for (int i = 0; i < 1; i++) { gameManagerReference.SpawnSpecificTree("Saskatoon Berry Tree"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Pomegranite Tree"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Persimmon Tree"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Green Olive Tree"); };
            for (int i = 0; i < 3; i++) { gameManagerReference.SpawnSpecificTree("Black Olive Tree"); };

            // Log totals are 18 very small, 30 small and 55 medium, with no hollow logs.
            gameManagerReference.Spawn_VerySmallLogs(15);
            gameManagerReference.Spawn_SmallLogs(25);
            gameManagerReference.Spawn_MediumLogs(50);

            // These are the largest grass calls in the file: Spawn_GrassWeedsA totals 300 + 50 × 4
            // = 500, and Spawn_LargeGrassWeedsA totals 600 + 15 × 4 = 660.
            gameManagerReference.Spawn_GrassWeedsA(300);
            gameManagerReference.Spawn_LargeGrassWeedsA(600);

            // Flowers A and B each total 100 + 10 × 4 = 140, and mushrooms total 100 + 15 × 4 =
            // 160.
            gameManagerReference.Spawn_FlowersA(100);
            gameManagerReference.Spawn_FlowersB(100);
            gameManagerReference.Spawn_Mushrooms(100);

            // Dark logs total 33 small, 33 medium and 53 large; random bushes total 100 over two
            // calls.
            gameManagerReference.Spawn_SmallDarkLogs(30);
            gameManagerReference.Spawn_MediumDarkLogs(30);
            gameManagerReference.Spawn_LargeDarkLogs(50);

            gameManagerReference.SpawnRandomBushes(50);

            // SpawnMountain_Trees is called nine times with 50, for 450 in all.
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);


            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);



            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);
            gameManagerReference.Spawn_SmallDarkLogs(3);
            gameManagerReference.Spawn_MediumDarkLogs(3);
            gameManagerReference.Spawn_LargeDarkLogs(3);
            gameManagerReference.SpawnRandomBushes(50);

            gameManagerReference.SpawnMountain_Trees(50);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);


            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);

            // As in Mountain, the rock group runs twice, doubling each size to 20, 20, 10, 10 and
            // 20.
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);

            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);
            gameManagerReference.SpawnMountain_Trees(50);

            // As in Mountain, soil is randomized last and only when the spawn block ran.
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();

        }


    }
    
    //LakeZone
    public void NewGame_Create_LakeZone()
    {
        // LakeZone takes no forRecovery parameter, so only an empty SceneData makes it spawn
        // fixtures.
        DeactivateAllZones();

        // Zone index 50 selects the Lake entry; ZoneReferences needs at least 51 entries.
        currentZoneNumber = 50;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject; //points to the terrain object
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        groundGridReference.createGridData();

        // The test here is the child count alone: once SceneData holds any child, the whole spawn
        // block is skipped on later calls.
        if (referenceToSceneData.transform.childCount <= 0) // no world fixtures added yet
        {
            //Instantiate World Fixtures
            gameManagerReference.spawningFixtureXStart = 2;
            // The end bounds are derived from the start: X ends at 2 + 61 = 63 and Z at 2 + 50 =
            // 52. Moving the start therefore shifts the area without changing its 61 × 50 size.
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart +61;
            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 50;

            // Lake uses SpawnRandomWildFruitTrees and SpawnRandomTrees instead of named
            // SpawnSpecificTree loops or the forest and mountain tree spawners, requesting 5 and
            // 75, plus 25 random bushes.
            gameManagerReference.SpawnRandomWildFruitTrees(5);
            gameManagerReference.SpawnRandomTrees(75);
            gameManagerReference.SpawnRandomBushes(25);
            // Two identical ground-cover groups give 100 small grass, 30 large grass, 20 of each
            // flower type and 30 mushrooms.
            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);

            // The six-call log group repeats five times with 5 each, giving 25 of every log and
            // hollow-log size.
            gameManagerReference.Spawn_VerySmallLogs(5);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(5);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_VerySmallLogs(5);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(5);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_VerySmallLogs(5);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(5);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_VerySmallLogs(5);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(5);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_VerySmallLogs(5);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(5);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            // The four-call rock group repeats five times, giving 100 very small, 100 small, 50
            // small tall and 50 medium forest rocks, and no large ones.
            gameManagerReference.Spawn_VerySmallForestRocks(20);
            gameManagerReference.Spawn_SmallForestRocks(20);
            gameManagerReference.Spawn_SmallTallForestRocks(10);
            gameManagerReference.Spawn_MediumForestRocks(10);
            gameManagerReference.Spawn_VerySmallForestRocks(20);
            gameManagerReference.Spawn_SmallForestRocks(20);
            gameManagerReference.Spawn_SmallTallForestRocks(10);
            gameManagerReference.Spawn_MediumForestRocks(10);
            gameManagerReference.Spawn_VerySmallForestRocks(20);
            gameManagerReference.Spawn_SmallForestRocks(20);
            gameManagerReference.Spawn_SmallTallForestRocks(10);
            gameManagerReference.Spawn_MediumForestRocks(10);
            gameManagerReference.Spawn_VerySmallForestRocks(20);
            gameManagerReference.Spawn_SmallForestRocks(20);
            gameManagerReference.Spawn_SmallTallForestRocks(10);
            gameManagerReference.Spawn_MediumForestRocks(10);
            gameManagerReference.Spawn_VerySmallForestRocks(20);
            gameManagerReference.Spawn_SmallForestRocks(20);
            gameManagerReference.Spawn_SmallTallForestRocks(10);
            gameManagerReference.Spawn_MediumForestRocks(10);



            //Instantiate Ground properties
            groundGridReference.RandomizeNPKLevels();
            // As in both mountain zones, soil is randomized after all fixtures are placed, and
            // only when the spawn block ran.
            groundGridReference.RandomizeSandClaySiltLevels();

        }

    }

}
