using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    //Types for spawned Zones
    //Forest (0-24)
    //Mines (1000, 300)
    //Spider Caves (400, 406-409), some use Misc Zone Type
    //Beach Caves (1100)
    //Slime Area (1200)
    //Lava Area (1300)
    //Frozen Caves (1400)
    //Forest Caves (1500)
    //Misc (25, 26, 27, 32, 36, 500, 501, 600, 601, 700, 1001, 1002, 1600, 100X
    //Misc Generated Levels (401, 402, 403, 405, 407, 409)

    public groundGrid groundGridReference; //Update When New Zone is Loaded
    /// <summary>
    /// Holds the active zone's "Terrain" child. Every creator reassigns it and reads
    /// groundGridReference from its groundGrid component.
    /// </summary>
    public GameObject t;
    /// <summary>
    /// Indexed directly by zone number, so the array has gaps and must be longer than the largest
    /// zone number used. For example, ZoneReferences[1500] needs a length of at least 1501.
    /// </summary>
    public GameObject[] ZoneReferences;
    /// <summary>
    /// Indexed by zone number like ZoneReferences. A null entry means that zone has no water
    /// object, and SetWaterForCreatingZone skips null entries in both of its passes.
    /// </summary>
    public GameObject[] referenceToBodiesOfWater;
    /// <summary>
    /// Found again by tag each time a zone is created. FindWithTag only returns active objects and
    /// gives null when none has the tag.
    /// </summary>
    public GameObject creaturesInSceneReference;
    /// <summary>
    /// Set only by the two generated-zone creators. The slime and spider variations loop over its
    /// children, so it must be non-null before they run.
    /// </summary>
    public GameObject enemiesInSceneReference;
    /// <summary>
    /// Root object of the zone being created.
    /// NewGame_Create_SpiderCavesGeneratedZone_Custom_CreateWhenEnterEmptyZone reads it before
    /// reassigning it, so it must already hold a zone when that method is called.
    /// </summary>
    public GameObject Current_ZoneReference;
    /// <summary>
    /// SceneData child of the active zone. Every creator except the train zone uses its child count
    /// to decide whether to spawn anything.
    /// </summary>
    public GameObject referenceToSceneData;

    /// <summary>
    /// The game manager below receives every spawn range and every spawn call in this file, so it
    /// must be assigned before any creator runs.
    /// </summary>
    [Header("Misc References")]
    public GameManager gameManagerReference; //Connect in Inspector

    //Forest Zones (0-24)
    #region Forest Zones (0-24)


    //Zone 25 - Extension Map
    public void NewGame_Create_CliffZone() {
        DeactivateAllZones();

        // The zone number must be set before SetWaterForCreatingZone, because that method reads
        // currentZoneNumber to choose which water object to show.
        currentZoneNumber = 25;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        // Transform.Find with a plain name searches direct children only and returns null when
        // there is no match, and .gameObject then throws. Each zone object therefore needs direct
        // children named SceneData and Terrain.
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // This runs after the zone is switched on because FindWithTag ignores inactive objects.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        // Grid data is built on every call, even when SceneData already has children and the spawn
        // block below is skipped.
        groundGridReference.createGridData();
        
        // Spawning happens only when SceneData has no children. A zone whose SceneData already has
        // children is only reactivated, with no new objects and no soil randomization.
        if (referenceToSceneData.transform.childCount <= 0) {

            // The range is computed from its start. X runs from 0 to 0 + 316 = 316 and Z from 0 to
            // 0 + 78 = 78, and all spawn calls in this block use these values.
            gameManagerReference.spawningFixtureXStart = 0;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 316;
            gameManagerReference.spawningFixtureZStart = 0;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 78;

            // Three near-identical batches follow. Across them this gives 100 + 50 + 50 = 200
            // trees, 150 grass weeds, 30 + 15 + 15 = 60 large grass weeds, 9 very small logs and
            // 15 of each other log type.
            gameManagerReference.SpawnForest_Trees(100);
            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(3);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(30);

            gameManagerReference.Spawn_FlowersA(15);
            gameManagerReference.Spawn_FlowersB(15);
            gameManagerReference.Spawn_Mushrooms(15);
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);

            gameManagerReference.SpawnForest_Trees(50);
            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(3);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);

            gameManagerReference.SpawnForest_Trees(50);
            gameManagerReference.Spawn_VerySmallLogs(3);
            gameManagerReference.Spawn_SmallLogs(5);
            gameManagerReference.Spawn_MediumLogs(5);
            gameManagerReference.Spawn_VerySmallHollowLogs(3);
            gameManagerReference.Spawn_SmallHollowLogs(5);
            gameManagerReference.Spawn_MediumHollowLogs(5);

            gameManagerReference.Spawn_GrassWeedsA(50);
            gameManagerReference.Spawn_LargeGrassWeedsA(15);

            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);
            gameManagerReference.Spawn_VerySmallForestRocks(10);
            gameManagerReference.Spawn_SmallForestRocks(10);
            gameManagerReference.Spawn_SmallTallForestRocks(5);
            gameManagerReference.Spawn_MediumForestRocks(5);
            gameManagerReference.Spawn_LargeForestRocks(10);


            // This extra batch brings FlowersA and FlowersB to 15 + 10 + 10 + 10 = 45 each and
            // mushrooms to 15 × 4 = 60.
            gameManagerReference.Spawn_FlowersA(10);
            gameManagerReference.Spawn_FlowersB(10);
            gameManagerReference.Spawn_Mushrooms(15);


            // Soil values are randomized after all spawning, on the same groundGrid that
            // createGridData prepared above.
            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    #endregion

    //Mines (1000)
    #region Mines (1000)
    //Zone 1000 - Mines
    public void NewGame_Create_MinesZone()
    {
        DeactivateAllZones();

        currentZoneNumber = 1000;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();


        // Same empty-SceneData test as the other zones. A populated mines zone keeps its objects
        // and soil values.
        if (referenceToSceneData.transform.childCount <= 0)
        {


            // The first range is X 57–121 and Z 39–115. The mushrooms, destructible objects and
            // gray rocks that follow all use it.
            gameManagerReference.spawningFixtureXStart = 57;
            gameManagerReference.spawningFixtureXEnd = 121;
            gameManagerReference.spawningFixtureZStart = 39;
            gameManagerReference.spawningFixtureZEnd = 115;
            gameManagerReference.Spawn_Mushrooms(150);
            gameManagerReference.SpawnDestructibleObjects_Mines(50);

            // Five gray rock sizes at 35 each gives 175 rocks.
            int perTypeNum = 35;
            gameManagerReference.Spawn_VerySmallGrayRocks(perTypeNum);
            gameManagerReference.Spawn_SmallGrayRocks(perTypeNum);
            gameManagerReference.Spawn_SmallTallGrayRocks(perTypeNum);
            gameManagerReference.Spawn_MediumGrayRocks(perTypeNum);
            gameManagerReference.Spawn_LargeGrayRocks(perTypeNum);



            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

            // After spawning, the ranges are rewritten to X 33–85 and Z 50–109 and left on the
            // game manager. This only happens when the spawn block ran.
            gameManagerReference.spawningFixtureXStart = 33;
            gameManagerReference.spawningFixtureXEnd = 85;
            gameManagerReference.spawningFixtureZStart = 50;
            gameManagerReference.spawningFixtureZEnd = 109;

        }
    }

    //Turn On Body of Water
    void SetWaterForCreatingZone() {
        // The first pass hides every non-null water object, so water from the previously created
        // zone is not left visible.
        for (int i = 0; i < referenceToBodiesOfWater.Length; i++)
        {
            if (referenceToBodiesOfWater[i] != null)
            {
                referenceToBodiesOfWater[i].SetActive(false);
            }
        }
        // The second pass shows only the entry for the current zone. An array shorter than
        // currentZoneNumber + 1 throws here, and a null entry leaves the zone with no water shown.
        if (referenceToBodiesOfWater[currentZoneNumber] != null)
        {
            referenceToBodiesOfWater[currentZoneNumber].transform.gameObject.SetActive(true);
        }
    }
    #endregion


    //Mines2 (301)
    #region Mines2 (301)
    //Zone 301 - Mines 2
    public void NewGame_Create_Mines2Zone()
    {
        DeactivateAllZones();
        // Zone 301 is indexed the same way, so ZoneReferences and referenceToBodiesOfWater both
        // need an element at 301.
        currentZoneNumber = 301;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        // SetCurrentSceneReferences runs after the grid is built and before the spawn check. Among
        // the creators here, only this one calls it.
        SetCurrentSceneReferences();
        
        

        if (referenceToSceneData.transform.childCount <= 0)
        {
            // The range is X 2–125 and Z 12–31, a long, narrow strip compared with the first mines
            // range.
            gameManagerReference.spawningFixtureXStart = 2;
            gameManagerReference.spawningFixtureXEnd = 125;
            gameManagerReference.spawningFixtureZStart = 12;
            gameManagerReference.spawningFixtureZEnd = 31;
            gameManagerReference.Spawn_Mushrooms(75);
            gameManagerReference.SpawnDestructibleObjects_Mines(25);

            // The four ice rock calls appear twice, so each size gets 20 + 20 = 40, or 160 in all.
            // No large ice rocks are spawned.
            gameManagerReference.Spawn_VerySmallIceRocks(20);
            gameManagerReference.Spawn_SmallIceRocks(20);
            gameManagerReference.Spawn_SmallTallIceRocks(20);
            gameManagerReference.Spawn_MediumIceRocks(20);
            gameManagerReference.Spawn_VerySmallIceRocks(20);
            gameManagerReference.Spawn_SmallIceRocks(20);
            gameManagerReference.Spawn_SmallTallIceRocks(20);
            gameManagerReference.Spawn_MediumIceRocks(20);


            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

            // As in the first mines zone, the range is rewritten to X 33–85 and Z 50–109 after
            // spawning.
            gameManagerReference.spawningFixtureXStart = 33;
            gameManagerReference.spawningFixtureXEnd = 85;
            gameManagerReference.spawningFixtureZStart = 50;
            gameManagerReference.spawningFixtureZEnd = 109;

        }
    }
    #endregion


    //Spider Caves (400)
    #region Spider Caves (400)
    //Zone 400 - Spider Caves
    public void NewGame_Create_SpiderCavesZone()
    {
        DeactivateAllZones();
        currentZoneNumber = 400;


        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // X runs from 69 to 69 + 117 = 186 and Z from 103 to 103 + 118 = 221. Zones 1100,
            // 1200, 1300, 1400 and 1500 use the same range.
            gameManagerReference.spawningFixtureXStart = 69;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 117;  //186
            gameManagerReference.spawningFixtureZStart = 103;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 118;  //221

            // 250 underground mushrooms come first, then 50 mine destructibles.
            gameManagerReference.Spawn_UndergroundMushrooms(250);

            gameManagerReference.SpawnDestructibleObjects_Mines(50);
            // Five black mountain rock sizes at 35 each gives 175 rocks.
            int perTypeNum = 35;
            gameManagerReference.Spawn_VerySmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallTallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_MediumBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_LargeBlackMountainRocks(perTypeNum);


            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }

    }
    #endregion

    //Beach Caves (1100)
    #region Beach Caves (1100)
    //Zone 1100 - Beach Caves
    public void NewGame_Create_BeachCavesZone()
    {
        DeactivateAllZones();
        currentZoneNumber = 1100;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        // The spawn contents match zone 400 exactly: same range, 250 underground mushrooms, 50
        // mine destructibles and 175 black mountain rocks.
        if (referenceToSceneData.transform.childCount <= 0)
        {
            gameManagerReference.spawningFixtureXStart = 69;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 117;  //186
            gameManagerReference.spawningFixtureZStart = 103;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 118;  //221

            gameManagerReference.Spawn_UndergroundMushrooms(250);

            gameManagerReference.SpawnDestructibleObjects_Mines(50);
            int perTypeNum = 35;
            gameManagerReference.Spawn_VerySmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallTallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_MediumBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_LargeBlackMountainRocks(perTypeNum);


            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    #endregion

    //Slime Area (1200)
    #region Slime Area (1200)
    //Zone 1200 - Slime Area
    public void NewGame_Create_SlimeAreaZone()
    {
        DeactivateAllZones();
        currentZoneNumber = 1200;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        if (referenceToSceneData.transform.childCount <= 0)
        {
            gameManagerReference.spawningFixtureXStart = 69;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 117;  //186
            gameManagerReference.spawningFixtureZStart = 103;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 118;  //221

            gameManagerReference.Spawn_UndergroundMushrooms(250);

            gameManagerReference.SpawnDestructibleObjects_Mines(50);
            // Same counts as zone 400, but with the slime rock family instead of black mountain
            // rocks: 5 × 35 = 175.
            int perTypeNum = 35;
            gameManagerReference.Spawn_VerySmallSlimeRocks(perTypeNum);
            gameManagerReference.Spawn_SmallSlimeRocks(perTypeNum);
            gameManagerReference.Spawn_SmallTallSlimeRocks(perTypeNum);
            gameManagerReference.Spawn_MediumSlimeRocks(perTypeNum);
            gameManagerReference.Spawn_LargeSlimeRocks(perTypeNum);


            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    #endregion

    //Lava Area (1300)
    #region Lava Area (1300)
    //Zone 1300 - Lava Area
    public void NewGame_Create_LavaAreaZone()
    {
        DeactivateAllZones();
        currentZoneNumber = 1300;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        if (referenceToSceneData.transform.childCount <= 0)
        {
            gameManagerReference.spawningFixtureXStart = 69;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 117;  //186
            gameManagerReference.spawningFixtureZStart = 103;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 118;  //221

            gameManagerReference.Spawn_UndergroundMushrooms(250);

            gameManagerReference.SpawnDestructibleObjects_Mines(50);

            // Four rock families with fixed counts. Red gives 10 + 10 + 5 + 5 + 3 + 3 + 3 = 39,
            // dark red 33, black 39 and molten 33, which is 144 rocks in all.
            gameManagerReference.Spawn_VerySmallRedMountainRocks(10);   //10
            gameManagerReference.Spawn_SmallRedMountainRocks(10);
            gameManagerReference.Spawn_SmallTallRedMountainRocks(5);
            gameManagerReference.Spawn_MediumRedMountainRocks(5);
            gameManagerReference.Spawn_LargeRedMountainRocks(3);
            gameManagerReference.Spawn_SpecialRedMountainRocks(3);
            gameManagerReference.Spawn_SpecialRedLavaMountainRocks(3);

            gameManagerReference.Spawn_VerySmallDarkRedMountainRocks(10);   //10
            gameManagerReference.Spawn_SmallDarkRedMountainRocks(10);
            gameManagerReference.Spawn_SmallTallDarkRedMountainRocks(5);
            gameManagerReference.Spawn_MediumDarkRedMountainRocks(5);
            gameManagerReference.Spawn_LargeDarkRedMountainRocks(3);

            gameManagerReference.Spawn_VerySmallBlackMountainRocks(10);   //10
            gameManagerReference.Spawn_SmallBlackMountainRocks(10);
            gameManagerReference.Spawn_SmallTallBlackMountainRocks(5);
            gameManagerReference.Spawn_MediumBlackMountainRocks(5);
            gameManagerReference.Spawn_LargeBlackMountainRocks(3);
            gameManagerReference.Spawn_SpecialBlackMountainRocks(3);
            gameManagerReference.Spawn_SpecialBlackLavaMountainRocks(3);

            gameManagerReference.Spawn_VerySmallMoltenMountainRocks(10);   //10
            gameManagerReference.Spawn_SmallMoltenMountainRocks(10);
            gameManagerReference.Spawn_SmallTallMoltenMountainRocks(5);
            gameManagerReference.Spawn_MediumMoltenMountainRocks(5);
            gameManagerReference.Spawn_LargeMoltenMountainRocks(3);




            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    #endregion

    //Frozen Caves (1400)
    #region Frozen Caves (1400)
    //Zone 1400 - Frozen Caves
    public void NewGame_Create_FrozenCavesZone()
    {
        DeactivateAllZones();
        currentZoneNumber = 1400;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        // The spawn contents match zone 400: 250 underground mushrooms, 50 mine destructibles and
        // 175 black mountain rocks.
        if (referenceToSceneData.transform.childCount <= 0)
        {
            gameManagerReference.spawningFixtureXStart = 69;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 117;  //186
            gameManagerReference.spawningFixtureZStart = 103;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 118;  //221

            gameManagerReference.Spawn_UndergroundMushrooms(250);

            gameManagerReference.SpawnDestructibleObjects_Mines(50);
            int perTypeNum = 35;
            gameManagerReference.Spawn_VerySmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallTallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_MediumBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_LargeBlackMountainRocks(perTypeNum);


            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    #endregion


    //Forest Caves (1500)
    #region Forest Caves (1500)
    //Zone 1500 - Forest Caves
    public void NewGame_Create_ForestCavesZone()
    {
        DeactivateAllZones();
        currentZoneNumber = 1500;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        // Same contents as zone 400 again, using the shared range of X 69–186 and Z 103–221.
        if (referenceToSceneData.transform.childCount <= 0)
        {
            gameManagerReference.spawningFixtureXStart = 69;
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 117;  //186
            gameManagerReference.spawningFixtureZStart = 103;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 118;  //221

            gameManagerReference.Spawn_UndergroundMushrooms(250);

            gameManagerReference.SpawnDestructibleObjects_Mines(50);
            int perTypeNum = 35;
            gameManagerReference.Spawn_VerySmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_SmallTallBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_MediumBlackMountainRocks(perTypeNum);
            gameManagerReference.Spawn_LargeBlackMountainRocks(perTypeNum);


            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    #endregion

    //Train Area (65)
    #region Train Area (65)
    //Zone 65 - Train Area
    public void NewGame_Create_TrainZone()
    {
        // The train zone is only activated. It gets its water shown and grid data built, with no
        // SceneData test and no spawning or soil randomization.
        DeactivateAllZones();
        currentZoneNumber = 65;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        
    }
    #endregion


    //Spider Caves Generated (403, 405, 407, 409)
    #region Spider Caves Generated (403, 405, 407, 409)
    public void NewGame_Create_SpiderCavesGeneratedZone_Custom_CreateWhenEnterEmptyZone(int tempZoneNumber) {
        // This reads the SceneData of the zone that is current before the switch below, so
        // Current_ZoneReference must already be set.
        GameObject referenceToCurrentSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;

        // There is no DeactivateAllZones call here, so the zone that was active stays active as
        // the new zone is switched on.
        currentZoneNumber = tempZoneNumber;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        // The enemies container is found here because the slime and spider variations iterate its
        // children.
        enemiesInSceneReference = GameObject.FindWithTag("EnemiesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        // Grid data is built before the SceneData test, as in the fixed zones.
        groundGridReference.createGridData();

        if (referenceToSceneData.transform.childCount <= 0) {


            // The zone number picks the terrain and spawn set. 403 and 407 get the slime floor and
            // slime variation, 405 and 409 the spider floor and spider variation, and any other
            // number, for example 401, the plain terrain and normal variation.
            if (currentZoneNumber == 403) {
                Generate_OldMines_LevelTerrain_SlimeFloor();

                SpawnMinesVariation_Slime();
            } else if (currentZoneNumber == 405) {
                Generate_OldMines_LevelTerrain_SpiderFloor();

                SpawnMinesVariation_Spider();
            } else if (currentZoneNumber == 407) {
                Generate_OldMines_LevelTerrain_SlimeFloor();

                SpawnMinesVariation_Slime();
            } else if (currentZoneNumber == 409) {
                Generate_OldMines_LevelTerrain_SpiderFloor();

                SpawnMinesVariation_Spider();
            } else {
                Generate_OldMines_LevelTerrain();

                SpawnMinesVariation_Normal();
            }


            // Soil is randomized only after the terrain generator and spawn variation have both
            // run.
            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    /// <summary>
    /// Unlike the method above, this one calls DeactivateAllZones first and builds grid data only
    /// inside the empty-SceneData branch. A zone that already has SceneData children is activated
    /// without createGridData.
    /// </summary>
    public void NewGame_Create_SpiderCavesGeneratedZone_Custom(int tempZoneNumber) {
        DeactivateAllZones();
        currentZoneNumber = tempZoneNumber;

        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        enemiesInSceneReference = GameObject.FindWithTag("EnemiesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();
        if (referenceToSceneData.transform.childCount <= 0) {
            groundGridReference.createGridData();
            

            // Same number-to-variation mapping as the method above: 403/407 slime, 405/409 spider,
            // anything else normal.
            if (currentZoneNumber == 403) {
                Generate_OldMines_LevelTerrain_SlimeFloor();

                SpawnMinesVariation_Slime();
            }
            else if (currentZoneNumber == 405) {
                Generate_OldMines_LevelTerrain_SpiderFloor();

                SpawnMinesVariation_Spider();
            }
            else if (currentZoneNumber == 407) {
                Generate_OldMines_LevelTerrain_SlimeFloor();

                SpawnMinesVariation_Slime();
            }
            else if (currentZoneNumber == 409) {
                Generate_OldMines_LevelTerrain_SpiderFloor();

                SpawnMinesVariation_Spider();
            }
            else {
                Generate_OldMines_LevelTerrain();

                SpawnMinesVariation_Normal();
            }


            // Soil values are randomized after generation and spawning, inside the same
            // empty-SceneData branch as createGridData.
            groundGridReference.RandomizeNPKLevels(); //Randomize NPK values
            groundGridReference.RandomizeSandClaySiltLevels(); //Randomize Sand Silt Clay values

        }
    }
    /// <summary>
    /// Spawns scenery for the plain generated caves. The range is X 1–192 and Z 1–22, and spawning
    /// is limited to heights 40–65.
    /// </summary>
    void SpawnMinesVariation_Normal() {

        gameManagerReference.spawningFixtureXStart = 1;
        gameManagerReference.spawningFixtureXEnd = 192;
        gameManagerReference.spawningFixtureZStart = 1;
        gameManagerReference.spawningFixtureZEnd = 22;
        // The height limits are narrowed to 40–65 for every spawn call up to the reset at the end
        // of this method.
        gameManagerReference.SetSpawnHeightBoundaries(40, 65);

        gameManagerReference.Spawn_UndergroundMushrooms(300);

        gameManagerReference.SpawnDestructibleObjects_Mines(50);
        // Five black mountain rock sizes at 35 each gives 175 rocks, after 300 mushrooms and 50
        // mine destructibles.
        int perTypeNum = 35;
        gameManagerReference.Spawn_VerySmallBlackMountainRocks(perTypeNum);
        gameManagerReference.Spawn_SmallBlackMountainRocks(perTypeNum);
        gameManagerReference.Spawn_SmallTallBlackMountainRocks(perTypeNum);
        gameManagerReference.Spawn_MediumBlackMountainRocks(perTypeNum);
        gameManagerReference.Spawn_LargeBlackMountainRocks(perTypeNum);

        // Height limits are set back to -500 and 1000 once this zone's spawning is done. This
        // leaves the same values that the slime and spider variations also end with.
        gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);
    }
    void SpawnMinesVariation_Slime() {
        // Walks the direct children of the enemies container. Name.Contains is a case-sensitive
        // substring test, so a child named "Monster Spawner (2)" matches. A matched child without
        // a monsterSpawner component makes GetComponent return null, and the next call throws.
        for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++) {
            if (enemiesInSceneReference.transform.GetChild(i).name.Contains("Monster Spawner")) {
                // On each matched spawner, TurnOffAllIsBasicEnemy is called first and the slime
                // caves flag is set to true after it.
                enemiesInSceneReference.transform.GetChild(i).transform.GetComponent<monsterSpawner>().TurnOffAllIsBasicEnemy();
                enemiesInSceneReference.transform.GetChild(i).transform.GetComponent<monsterSpawner>().isBasic_SlimeCavesEnemy = true;
            }
        }
        gameManagerReference.spawningFixtureXStart = 1;
        gameManagerReference.spawningFixtureXEnd = 192;
        gameManagerReference.spawningFixtureZStart = 1;
        gameManagerReference.spawningFixtureZEnd = 22;
        gameManagerReference.SetSpawnHeightBoundaries(40, 65);

        gameManagerReference.Spawn_UndergroundMushrooms(300);

        // 25 barrels plus 25 other mine destructibles keeps the total at 50, the same as the
        // normal variation.
        gameManagerReference.SpawnDestructibleObjects_Mines_Barrels(25);
        gameManagerReference.SpawnDestructibleObjects_Mines(25);

        int numberForUnderwater = 1;
        // The second argument works out as 0.01f × 1 = 0.01f.
        gameManagerReference.SpawnUnderwaterWeedsX20(1, (0.01f * numberForUnderwater));
        
        // Five slime rock sizes at 35 each gives 175 rocks.
        int perTypeNum = 35;
        gameManagerReference.Spawn_VerySmallSlimeRocks(perTypeNum);
        gameManagerReference.Spawn_SmallSlimeRocks(perTypeNum);
        gameManagerReference.Spawn_SmallTallSlimeRocks(perTypeNum);
        gameManagerReference.Spawn_MediumSlimeRocks(perTypeNum);
        gameManagerReference.Spawn_LargeSlimeRocks(perTypeNum);

        // Height limits are restored to -500 and 1000, matching the normal variation's end state.
        gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);
    }
    void SpawnMinesVariation_Spider() {
        // Same spawner loop as the slime variation. Each child whose name contains "Monster
        // Spawner" has TurnOffAllIsBasicEnemy called, then its spider flag set to true.
        for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++) {
            if (enemiesInSceneReference.transform.GetChild(i).name.Contains("Monster Spawner")) {
                enemiesInSceneReference.transform.GetChild(i).transform.GetComponent<monsterSpawner>().TurnOffAllIsBasicEnemy();
                enemiesInSceneReference.transform.GetChild(i).transform.GetComponent<monsterSpawner>().isBasic_SpiderEnemy = true;
            }
        }
        gameManagerReference.spawningFixtureXStart = 1;
        gameManagerReference.spawningFixtureXEnd = 192;
        gameManagerReference.spawningFixtureZStart = 1;
        gameManagerReference.spawningFixtureZEnd = 22;
        gameManagerReference.SetSpawnHeightBoundaries(40, 65);

        gameManagerReference.Spawn_UndergroundMushrooms(300);

        // 25 barrels and 25 other mine destructibles, the same split as the slime variation.
        gameManagerReference.SpawnDestructibleObjects_Mines_Barrels(25);
        gameManagerReference.SpawnDestructibleObjects_Mines(25);
        int numberForUnderwater = 1;
        gameManagerReference.SpawnUnderwaterWeedsX20(1, (0.01f * numberForUnderwater));

        // Four dark gray rock sizes at 35 each gives 140 rocks. Unlike the other variations, no
        // large size is spawned.
        int perTypeNum = 35;
        gameManagerReference.Spawn_VerySmallDarkGrayRocks(perTypeNum);
        gameManagerReference.Spawn_SmallDarkGrayRocks(perTypeNum);
        gameManagerReference.Spawn_SmallTallDarkGrayRocks(perTypeNum);
        gameManagerReference.Spawn_MediumDarkGrayRocks(perTypeNum);

        // Height limits are set back to -500 and 1000 after the last spawn call.
        gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);
    }
    #endregion
}
