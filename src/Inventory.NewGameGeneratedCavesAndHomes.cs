/*
 * Builds the game's zones the first time they are entered: each zone method switches the active
 * zone, caches its SceneData, Terrain and groundGrid objects in shared Inventory fields, and
 * creates the terrain grid. Each cave method then fills its zone with rocks, mushrooms and
 * destructibles through the game manager. The home, shop and NPC zone methods rebuild 3D objects
 * from template hierarchies, and the second NPC home zone also spawns NPCs. The order matters in
 * every method: the zone is activated before tag lookups, the grid exists before anything is
 * spawned on it, and the spawn window is narrowed for fixtures and then widened again.
 * SpawnSceneBoundary lines a zone edge with fences, trees and occasional bushes.
 */
using UnityEngine;
using UnityEngine.UI;
using Pathfinding;
using MoreMountains.Feedbacks;
using Torvatra.WelroRex;

public partial class Inventory : MonoBehaviour {

    /// <summary>
    /// Containers for the rooms of zone 231. Each direct child that has an ObjectData component is
    /// recreated through LoadIn3D_Object, together with its ObjectData children one level down. A
    /// null element would throw when its transform is read.
    /// </summary>
    public GameObject[] NPCHomes2Zone_ObjectsInRoomListOfGameObjects;

    /// <summary>
    /// Template hierarchy for the starting home. NewGame_Create_PlayerHomeZone recreates its
    /// ObjectData children, and their ObjectData children, by name, position and rotation.
    /// </summary>
    public GameObject Starting3D_Tier1HomeRef;
    /// <summary>
    /// Template hierarchy for the starting chicken coop, rebuilt the same way as the home template
    /// right after it.
    /// </summary>
    public GameObject Starting3D_ChickenCoopRef;



    



    

    #region Miscellaneous Prefab References
    //Header: Misc Prefab References
    #endregion//End of regions: Misc prefabs references








    #region Generate_Zones


    public void NewGame_Create_BeachCavesGeneratedZone_Custom(int tempZoneNumber)
    {

        //Specify World to create here
        DeactivateAllZones();
        // currentZoneNumber doubles as the index into ZoneReferences. A number outside the array
        // throws on the next line before any state but this field has changed.
        currentZoneNumber = tempZoneNumber;


        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        // The zone is made active before the FindWithTag call below. Unity's FindWithTag only
        // returns active objects, so a tagged object inside this zone is only found once the zone
        // is on.
        ZoneReferences[currentZoneNumber].SetActive(true);
        

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Stored in a shared field rather than a local, so later spawning code in the class can
        // reach it. If no active object has the tag, the field is set to null.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        // t is a shared field, not a local, and is overwritten by every zone method. A zone
        // without a "Terrain" child throws here, because Find returns null before .gameObject is
        // read.
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        // groundGridReference must be assigned before SetWaterForCreatingZone and createGridData
        // run, since both follow in this order in every zone method.
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();


        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // The grid is built only inside the first-visit branch for caves. A zone that already
            // has SceneData children skips grid creation entirely here, unlike the home and shop
            // zones.
            groundGridReference.createGridData();


            //Terrain and setup
            Generate_OldMines_LevelTerrain();

            //Substrate
            gameManagerReference.spawningFixtureXStart = 1;
            // The fixture spawn rectangle runs X 1 to 192 and Z 1 to 22, a long strip of about 192
            // by 22 cells. All spawn calls below use it until it is changed.
            gameManagerReference.spawningFixtureXEnd = 192;
            gameManagerReference.spawningFixtureZStart = 1;
            gameManagerReference.spawningFixtureZEnd = 22;
            // Spawning is confined to heights 40 to 65 for the fixtures that follow. The window is
            // widened again at the end of this branch.
            gameManagerReference.SetSpawnHeightBoundaries(40, 65);
            gameManagerReference.Spawn_UndergroundMushrooms(300);
            gameManagerReference.SpawnDestructibleObjects_Mines_Barrels(25);
            gameManagerReference.SpawnDestructibleObjects_Mines(25);


            // amountToSpawn is set to 18 for the four underwater ocean rock sizes. Each of these
            // calls takes the same extra .01f argument.
            gameManagerReference.SpawnUnderwaterWeedsX20(1, .01f);
            int amountToSpawn = 18;
            gameManagerReference.Spawn_VerySmallOceanRocks(amountToSpawn, .01f);
            gameManagerReference.Spawn_SmallOceanRocks(amountToSpawn, .01f);
            gameManagerReference.Spawn_SmallTallOceanRocks(amountToSpawn, .01f);
            gameManagerReference.Spawn_MediumOceanRocks(amountToSpawn, .01f);

            // Reassigned to 35 for the _Above rock variants, so each of those four sizes is
            // requested 35 times against 18 for the underwater ones.
            amountToSpawn = 35;
            gameManagerReference.Spawn_VerySmallOceanRocks_Above(amountToSpawn);
            gameManagerReference.Spawn_SmallOceanRocks_Above(amountToSpawn);
            gameManagerReference.Spawn_SmallTallOceanRocks_Above(amountToSpawn);
            gameManagerReference.Spawn_MediumOceanRocks_Above(amountToSpawn);

            gameManagerReference.Spawn_SmallBeachLogs(10);
            gameManagerReference.Spawn_MediumBeachLogs(10);


            // Sets the shared height window back to -500 to 1000 so the 40 to 65 band set above
            // does not carry over to later spawning calls on the game manager.
            gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);



            // Soil values are randomized last, after all fixtures are placed, and only on the
            // first visit. Return visits keep whatever the grid already holds.
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();
        }

        
    }



    #region SlimeCaves


    /// <summary>
    /// Follows the same activate, cache and first-visit steps as the beach cave. Its rock pass
    /// differs: five slime rock sizes with 35 requested each, which is 175 requests, and no extra
    /// float argument.
    /// </summary>
    public void NewGame_Create_SlimeAreaGeneratedZone_Custom(int tempZoneNumber)
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = tempZoneNumber;


        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);


        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Looked up only after the zone is activated above, for the same reason as in the beach
        // cave.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");


        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();



        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // Grid data is created before any spawn call, because fixtures are placed on this
            // zone's groundGrid.
            groundGridReference.createGridData();


            //Terrain and setup
            Generate_OldMines_LevelTerrain();

            //Substrate
            gameManagerReference.spawningFixtureXStart = 1;
            // Same 192 by 22 fixture strip as the other generated caves.
            gameManagerReference.spawningFixtureXEnd = 192;
            gameManagerReference.spawningFixtureZStart = 1;
            gameManagerReference.spawningFixtureZEnd = 22;
            // Fixtures are confined to heights 40 to 65 until the window is reset below.
            gameManagerReference.SetSpawnHeightBoundaries(40, 65);
            gameManagerReference.Spawn_UndergroundMushrooms(300);
            gameManagerReference.SpawnDestructibleObjects_Mines_Barrels(25);
            gameManagerReference.SpawnDestructibleObjects_Mines(25);


            gameManagerReference.SpawnUnderwaterWeedsX20(1, .01f);
            // A single count of 35 is shared by all five slime rock calls, so changing it changes
            // every size at once.
            int amountToSpawn = 35;
            gameManagerReference.Spawn_VerySmallSlimeRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallSlimeRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallTallSlimeRocks(amountToSpawn);
            gameManagerReference.Spawn_MediumSlimeRocks(amountToSpawn);
            gameManagerReference.Spawn_LargeSlimeRocks(amountToSpawn);



            // Restores the wide -500 to 1000 height window so later spawning on the game manager
            // is not held to 40 to 65.
            gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);


            // Soil randomization runs only on the first visit, after every fixture is placed.
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();
        }


    }
    #endregion




    #region LavaCaves


    /// <summary>
    /// Same zone setup as the other caves. It fills the cave from four rock families, each passed
    /// literal counts instead of a shared variable.
    /// </summary>
    public void NewGame_Create_LavaAreaGeneratedZone_Custom(int tempZoneNumber)
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = tempZoneNumber;


        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Runs after SetActive(true) above so a tagged object in this zone can be found.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();



        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if(referenceToSceneData.transform.childCount <= 0)
        {
            // Grid creation is again limited to the first visit, and it comes before the terrain
            // and fixture calls.
            groundGridReference.createGridData();


            //Terrain and setup
            Generate_OldMines_LevelTerrain();

            //Substrate
            gameManagerReference.spawningFixtureXStart = 1;
            gameManagerReference.spawningFixtureXEnd = 192;
            gameManagerReference.spawningFixtureZStart = 1;
            gameManagerReference.spawningFixtureZEnd = 22;
            // The 40 to 65 height band applies to every rock family below.
            gameManagerReference.SetSpawnHeightBoundaries(40, 65);
            gameManagerReference.Spawn_UndergroundMushrooms(300);
            gameManagerReference.SpawnDestructibleObjects_Mines_Barrels(25);
            gameManagerReference.SpawnDestructibleObjects_Mines(25);


            gameManagerReference.SpawnUnderwaterWeedsX20(1, .01f);
            // The red family requests 10, 10, 5, 5, 3, 3 and 3, which is 39 in all. Counts fall as
            // rock size grows.
            gameManagerReference.Spawn_VerySmallRedMountainRocks(10);
            gameManagerReference.Spawn_SmallRedMountainRocks(10);
            gameManagerReference.Spawn_SmallTallRedMountainRocks(5);
            gameManagerReference.Spawn_MediumRedMountainRocks(5);
            gameManagerReference.Spawn_LargeRedMountainRocks(3);
            gameManagerReference.Spawn_SpecialRedMountainRocks(3);
            gameManagerReference.Spawn_SpecialRedLavaMountainRocks(3);



            // The dark red family has no special variants: 10, 10, 5, 5 and 3, which is 33
            // requests.
            gameManagerReference.Spawn_VerySmallDarkRedMountainRocks(10);
            gameManagerReference.Spawn_SmallDarkRedMountainRocks(10);
            gameManagerReference.Spawn_SmallTallDarkRedMountainRocks(5);
            gameManagerReference.Spawn_MediumDarkRedMountainRocks(5);
            gameManagerReference.Spawn_LargeDarkRedMountainRocks(3);




            // The black family repeats the red pattern with both special variants, 39 requests.
            gameManagerReference.Spawn_VerySmallBlackMountainRocks(10);
            gameManagerReference.Spawn_SmallBlackMountainRocks(10);
            gameManagerReference.Spawn_SmallTallBlackMountainRocks(5);
            gameManagerReference.Spawn_MediumBlackMountainRocks(5);
            gameManagerReference.Spawn_LargeBlackMountainRocks(3);
            gameManagerReference.Spawn_SpecialBlackMountainRocks(3);
            gameManagerReference.Spawn_SpecialBlackLavaMountainRocks(3);




            // The molten family matches dark red at 33 requests. Across the four families that is
            // 144 rock spawn requests.
            gameManagerReference.Spawn_VerySmallMoltenMountainRocks(10);
            gameManagerReference.Spawn_SmallMoltenMountainRocks(10);
            gameManagerReference.Spawn_SmallTallMoltenMountainRocks(5);
            gameManagerReference.Spawn_MediumMoltenMountainRocks(5);
            gameManagerReference.Spawn_LargeMoltenMountainRocks(3);








            // Widens the height window back to -500 to 1000 after all four rock families are
            // placed.
            gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);



            // Soil randomization is the last step and happens only on the first visit.
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();
        }

        
    }
    #endregion




    #region FrozenCaves

    /// <summary>
    /// Same setup path as the other caves. Its rock pass runs the four ice rock sizes twice.
    /// </summary>
    public void NewGame_Create_FrozenCavesGeneratedZone_Custom(int tempZoneNumber)
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = tempZoneNumber;


        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Resolved only after the zone is active, as in the other cave methods.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();



        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // Grid data is built only when SceneData is empty.
            groundGridReference.createGridData();


            //Terrain and setup
            Generate_OldMines_LevelTerrain();

            //Substrate
            gameManagerReference.spawningFixtureXStart = 1;
            gameManagerReference.spawningFixtureXEnd = 192;
            gameManagerReference.spawningFixtureZStart = 1;
            gameManagerReference.spawningFixtureZEnd = 22;
            // The 40 to 65 height window covers both ice rock passes below.
            gameManagerReference.SetSpawnHeightBoundaries(40, 65);
            gameManagerReference.Spawn_UndergroundMushrooms(300);
            gameManagerReference.SpawnDestructibleObjects_Mines_Barrels(25);
            gameManagerReference.SpawnDestructibleObjects_Mines(25);


            gameManagerReference.SpawnUnderwaterWeedsX20(1, .01f);
            // First pass: 35 requests for each of the four ice rock sizes.
            int amountToSpawn = 35;
            gameManagerReference.Spawn_VerySmallIceRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallIceRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallTallIceRocks(amountToSpawn);
            gameManagerReference.Spawn_MediumIceRocks(amountToSpawn);

            // Reassigned to the same 35, so the second pass requests each ice size another 35
            // times, 70 per size across both passes.
            amountToSpawn = 35;
            gameManagerReference.Spawn_VerySmallIceRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallIceRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallTallIceRocks(amountToSpawn);
            gameManagerReference.Spawn_MediumIceRocks(amountToSpawn);




            // Resets the height window to -500 to 1000 after both passes.
            gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);



            // Soil randomization only on the first visit.
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();
        }

        
    }


    #endregion



    #region ForestCaves
    /// <summary>
    /// Same setup as the beach cave. It uses 35 for the four underwater ocean rock sizes and has no
    /// _Above rock pass, but it also adds 10 small and 10 medium beach logs.
    /// </summary>
    public void NewGame_Create_ForestCavesGeneratedZone_Custom(int tempZoneNumber)
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = tempZoneNumber;


        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Looked up after activation, like the other zones.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();



        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // First-visit-only grid creation, before any spawning.
            groundGridReference.createGridData();


            //Terrain and setup
            Generate_OldMines_LevelTerrain();

            //Substrate
            gameManagerReference.spawningFixtureXStart = 1;
            gameManagerReference.spawningFixtureXEnd = 192;
            gameManagerReference.spawningFixtureZStart = 1;
            gameManagerReference.spawningFixtureZEnd = 22;
            // 40 to 65 height window for everything spawned below.
            gameManagerReference.SetSpawnHeightBoundaries(40, 65);
            gameManagerReference.Spawn_UndergroundMushrooms(300);
            gameManagerReference.SpawnDestructibleObjects_Mines_Barrels(25);
            gameManagerReference.SpawnDestructibleObjects_Mines(25);


            gameManagerReference.SpawnUnderwaterWeedsX20(1, .01f);
            // A single 35 drives all four ocean rock calls, each with the .01f argument.
            int amountToSpawn = 35;
            gameManagerReference.Spawn_VerySmallOceanRocks(amountToSpawn, .01f);
            gameManagerReference.Spawn_SmallOceanRocks(amountToSpawn, .01f);
            gameManagerReference.Spawn_SmallTallOceanRocks(amountToSpawn, .01f);
            gameManagerReference.Spawn_MediumOceanRocks(amountToSpawn, .01f);

            gameManagerReference.Spawn_SmallBeachLogs(10);
            gameManagerReference.Spawn_MediumBeachLogs(10);


            // Restores the wide height window.
            gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);



            // Randomizes soil after fixtures, on the first visit only.
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();
        }

        
    }
    #endregion

















    #region MinesGeneration
    /// <summary>
    /// Mines zone setup. Unlike the caves, it builds grid data on every call and calls no separate
    /// terrain generator.
    /// </summary>
    public void NewGame_Create_MinesGeneratedZone_Custom(int tempZoneNumber)
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = tempZoneNumber;

        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Found only after the zone has been activated.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");

        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        // This call sits outside the first-visit check, so grid data is rebuilt even when
        // SceneData already has children.
        groundGridReference.createGridData();


    
        

       


        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if (referenceToSceneData.transform.childCount <= 0)
        {
            
            //Spawn anything
            gameManagerReference.spawningFixtureXStart = 2;
            // End is derived from start: 2 + 123 gives 125, and the same for Z, so the spawn area
            // is a square from 2 to 125 on both axes.
            gameManagerReference.spawningFixtureXEnd = gameManagerReference.spawningFixtureXStart + 123;
            gameManagerReference.spawningFixtureZStart = 2;
            gameManagerReference.spawningFixtureZEnd = gameManagerReference.spawningFixtureZStart + 123;
            // The mines use a 40 to 60 height band, narrower at the top than the caves' 40 to 65.
            gameManagerReference.SetSpawnHeightBoundaries(40, 60);

            //Special Mines (Normal)
            gameManagerReference.Spawn_UndergroundMushrooms(250);
            // 250 mushrooms and 50 destructibles, with no separate barrel pass here.
            gameManagerReference.SpawnDestructibleObjects_Mines(50);



            //Black Mountain rocks
            int amountToSpawn = 35;
            // 35 is requested for each of five black rock sizes, which is 175 requests.
            gameManagerReference.Spawn_VerySmallBlackMountainRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallBlackMountainRocks(amountToSpawn);
            gameManagerReference.Spawn_SmallTallBlackMountainRocks(amountToSpawn);
            gameManagerReference.Spawn_MediumBlackMountainRocks(amountToSpawn);
            gameManagerReference.Spawn_LargeBlackMountainRocks(amountToSpawn);





            //Continue fixture spawn
            gameManagerReference.SetSpawnHeightBoundaries(-500, 1000);



            //Randomize NPK levels
            groundGridReference.RandomizeNPKLevels();
            // Runs only on the first visit, after the height window is reset on the line above.
            groundGridReference.RandomizeSandClaySiltLevels();
           
        }

    }
    #endregion

    /// <summary>
    /// Lines one zone edge. direction 0 places sideways fences offset +3 in X and staggered trees,
    /// direction 1 places sideways fences at startX with a different tree stagger, and direction 2
    /// places plain fences along X. Any other direction spawns nothing. The loop compares an int
    /// with the float length, so a length of 2.5 runs i = 0, 1, 2, and zero or a negative length
    /// spawns nothing.
    /// </summary>
    public void SpawnSceneBoundary(int direction = 0, float startX = 0, float startZ = 0, float length = 0)
    {
        //Direction 0: East/West
        //Direction 1: North/South

        //Destructible Tree, Boundary Tree

        if (direction == 0)
        {
            // One sideways fence is placed per step along Z at the raw position (startX + 3,
            // startZ + i). Trees and bushes are only tried on even steps.
            for (int i = 0; i < length; i++)
            {
                //Boundary fenfe z 3.5
                spawnFixtureOnGridUsingRawPosition("Boundary Fence Sideways", startX + 3, startZ + i);

                if (i % 2 == 0)
                {


                    // The tree column is chosen by the step. With startX = 10: i = 0, 6, 12 give
                    // (int)9.5 = 9; i = 4, 8 give (int)11.5 = 11; i = 2, 10 give (int)10.5 = 10.
                    // This makes a zig-zag. The casts truncate toward zero, so startX = 0 gives
                    // (int)-0.5 = 0, not -1.
                    if (i % 6 == 0)
                    {
                        spawnFixtureOnGrid("Boundary Tree", (int)(startX - .5f), (int)(startZ + i - .5f));
                    }
                    else if (i % 4 == 0)
                    {
                        spawnFixtureOnGrid("Boundary Tree", (int)(startX - .5f + 2), (int)(startZ + i - .5f));
                    }
                    else
                    {
                        spawnFixtureOnGrid("Boundary Tree", (int)(startX - .5f + 1), (int)(startZ + i - .5f));
                    }
                   



                    
                    // Every twelfth step (i = 0, 12, 24 and so on) gets a bush with even odds,
                    // since the integer Random.Range(0, 2) returns 0 or 1.
                    if((i % 12) == 0 && UnityEngine.Random.Range(0, 2) == 0)
                    {
                        // Integer Random.Range excludes its maximum, so Random.Range(2, 3) is
                        // always 2 and the bush sits at column (int)(startX + 1.5). Its Z gets 0
                        // or 1 extra.
                        spawnFixtureOnGrid("Bush with Berries", (int)(startX - .5f + UnityEngine.Random.Range(2, 3)), (int)(startZ + i - .5f + UnityEngine.Random.Range(0, 2)));
                    }
                }



             }


        }
        else if (direction == 1)
        {
            // Same per-step layout as direction 0, but the fence sits at startX itself with no +3
            // offset.
            for (int i = 0; i < length; i++)
            {
                //Boundary fence z 0
                spawnFixtureOnGridUsingRawPosition("Boundary Fence Sideways", startX, startZ + i);



                if (i % 2 == 0)
                {

                    // Here the +3 is added after the cast. With startX = 10: i = 0, 6, 12 give 9 +
                    // 3 = 12; i = 4, 8 give (int)10.5 = 10; the other even steps give (int)11.5 =
                    // 11.
                    if (i % 6 == 0)
                    {
                        spawnFixtureOnGrid("Boundary Tree", (int)(startX - .5f) + 3, (int)(startZ + i - .5f));
                    }
                    else if (i % 4 == 0)
                    {
                        spawnFixtureOnGrid("Boundary Tree", (int)(startX - .5f + 1), (int)(startZ + i - .5f));
                    }
                    else
                    {
                        spawnFixtureOnGrid("Boundary Tree", (int)(startX - .5f + 2), (int)(startZ + i - .5f));
                    }

                    



                    // Same twelfth-step, even-odds bush chance as direction 0.
                    if ((i % 12) == 0 && UnityEngine.Random.Range(0, 2) == 0)
                    {
                        // Random.Range(0, 1) always returns 0 for ints, so the added X offset is 1
                        // and the bush column is (int)(startX + 0.5).
                        spawnFixtureOnGrid("Bush with Berries", (int)(startX - .5f + (UnityEngine.Random.Range(0, 1) + 1)), (int)(startZ + i - .5f + UnityEngine.Random.Range(0, 2)));
                    }
                }


             }


        }
        else if (direction == 2)
        {
            // Places only plain fences, one per step along X at (startX + i, startZ), with no
            // trees or bushes.
            for (int i = 0; i < length; i++)
            {
                //Boundary fence z 0
                spawnFixtureOnGridUsingRawPosition("Boundary Fence", startX + i, startZ);

             }
        
        }

        



    }




    #region do Zone Scripts here


    /// <summary>
    /// Player home zone, fixed at index 200. It rebuilds grid data on every call, randomizes soil
    /// only on the first visit, then recreates the starting home and chicken coop objects from
    /// their template hierarchies on every call.
    /// </summary>
    public void NewGame_Create_PlayerHomeZone()
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = 200;

        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Resolved after the zone is activated, so a tagged object in the zone is visible to
        // FindWithTag.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");


        t = Current_ZoneReference.transform.Find("Terrain").gameObject; 
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // Both branches call createGridData, so the grid is always rebuilt. Only the soil
            // randomization depends on whether SceneData is empty.
            groundGridReference.createGridData();



            //Randomize NPK levels
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();
        }
        else
        {
            // On return visits the grid is still rebuilt, but the NPK and texture values are not
            // randomized.
            groundGridReference.createGridData();
        }




        // A missing "3D In Scene" child makes Find return null and .gameObject throw. The catch
        // logs it and ThreeDInSceneReference keeps whatever it held before.
        try
        {
            //Find the 3D in scene reference here
            ThreeDInSceneReference = Current_ZoneReference.transform.Find("3D In Scene").gameObject;
        }
        catch (System.Exception e)
        {
            Debug.LogError($"Player Homes, 3D In Scene: {e}");
        }

        








        //Spawn Starting 3D Homes in here
        for (int i = 0; i < Starting3D_Tier1HomeRef.transform.childCount; i++)
        {
            //For each 3D object, re-create it with the correct prefab

            Transform objRef = Starting3D_Tier1HomeRef.transform.GetChild(i);
            // Only direct children with ObjectData are recreated. A child without it is skipped
            // together with everything under it.
            if (objRef.GetComponent<ObjectData>() != null)
            {
                // The new object is built by LoadIn3D_Object from the template child's name, world
                // position and rotation, so the template names must match whatever that loader
                // resolves.
                GameObject refGO = LoadIn3D_Object(objRef.name, objRef.position, objRef.rotation);

                //Now iterate through subsection and set object references again
                for (int j = 0; j < objRef.childCount; j++)
                {
                    // Only one nested level is copied. Grandchildren of objRef's children are not
                    // recreated.
                    Transform childObjRef = objRef.GetChild(j);

                    if (childObjRef.GetComponent<ObjectData>() != null)
                    {
                        // Nested objects are loaded at the template's world position and only then
                        // parented.
                        GameObject refChildGO = LoadIn3D_Object(childObjRef.name, childObjRef.position, childObjRef.rotation);



                        // Parenting after loading keeps the ObjectData children of the template
                        // grouped under the recreated parent. A null result from LoadIn3D_Object
                        // would throw here.
                        refChildGO.transform.SetParent(refGO.transform);

                    }


                }
            }
        }

        
        // The chicken coop template is rebuilt with the same one-level copy as the home, on every
        // call.
        for (int i = 0; i < Starting3D_ChickenCoopRef.transform.childCount; i++)
        {
            //For each 3D object, re-create it with the correct prefab

            Transform objRef = Starting3D_ChickenCoopRef.transform.GetChild(i);
            // Skips children without ObjectData and their subtrees.
            if (objRef.GetComponent<ObjectData>() != null)
            {
                // Recreated from the template child's name, position and rotation.
                GameObject refGO = LoadIn3D_Object(objRef.name, objRef.position, objRef.rotation);

                //Now iterate through subsection and set object references again
                for (int j = 0; j < objRef.childCount; j++)
                {
                    // Second level only; deeper descendants are ignored.
                    Transform childObjRef = objRef.GetChild(j);

                    if (childObjRef.GetComponent<ObjectData>() != null)
                    {
                        // Loaded at the template child's world placement.
                        GameObject refChildGO = LoadIn3D_Object(childObjRef.name, childObjRef.position, childObjRef.rotation);



                        // Groups the recreated child under its recreated parent.
                        refChildGO.transform.SetParent(refGO.transform);

                    }


                }
            }
        }

        

   
    }

   

    #endregion end of player home zone script region




    #region do shop zone script here


    /// <summary>
    /// Shop zone at fixed index 210. It sets up the zone and grid the same way as the home zone,
    /// with no 3D lookup or object recreation.
    /// </summary>
    public void NewGame_Create_ShopZone()
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = 210;

        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Looked up after activation, so the zone's tagged objects can be found.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");


        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        //If there are no children in the sceneData gameObject, then this is the first time we're going to this area, so create scene
        if (referenceToSceneData.transform.childCount <= 0)
        {
            // First visit: build the grid, then randomize soil.
            groundGridReference.createGridData();



            //Randomize NPK levels
            groundGridReference.RandomizeNPKLevels();
            // The else branch rebuilds the grid without randomizing, so soil values are only
            // rolled once.
            groundGridReference.RandomizeSandClaySiltLevels();
        }
        else
        {
            //Call beginning of create grid here so we can calculate additional fertility as well
            groundGridReference.createGridData();
        }




       
    }

   

    #endregion end of shop zone script region




    #region do NPC homes zone script here


    /// <summary>
    /// NPC homes zone at fixed index 230. It always rebuilds the grid, never randomizes soil, and
    /// looks up the 3D container.
    /// </summary>
    public void NewGame_Create_NPCHomesZone()
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = 230;

        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Resolved after SetActive so tagged objects in this zone are included.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");


        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        // Runs on every call with no first-visit check and no soil randomization.
        groundGridReference.createGridData();
        //Call beginning of create grid here so we can calculate additional fertility as well
        



        try
        {
            //Find the 3D in scene reference here
            ThreeDInSceneReference = Current_ZoneReference.transform.Find("3D In Scene").gameObject;
        }
        catch (System.Exception)
        {
        }       
    }
    #endregion end of NPC Homes zone script region







    /// <summary>
    /// Second NPC home zone at fixed index 231. After the usual setup it spawns every NPC at one
    /// shared position, attaches follower creatures to some of them, moves all NPCs to their
    /// bedrooms, and rebuilds the room objects from NPCHomes2Zone_ObjectsInRoomListOfGameObjects.
    /// </summary>
    public void NewGame_Create_NPCHomes2Zone()
    {

        //Specify World to create here
        DeactivateAllZones();
        currentZoneNumber = 231;

        //First create this specific zone
        Current_ZoneReference = ZoneReferences[currentZoneNumber];
        ZoneReferences[currentZoneNumber].SetActive(true);

        //Assign SceneData reference
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        // Looked up only after the zone is made active.
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");


        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();
        SetWaterForCreatingZone();

        // Grid data is rebuilt on every call, before any NPC or object is placed.
        groundGridReference.createGridData();
        //Call beginning of create grid here so we can calculate additional fertility as well



        try
        {
            //Find the 3D in scene reference here
            ThreeDInSceneReference = Current_ZoneReference.transform.Find("3D In Scene").gameObject;
        }
        catch (System.Exception)
        {
        }










        // Every NPC is spawned at the same point (2998.791, 10, 1.6589). The relocation call after
        // the list gives each its own place.
        SpawnNPC(name: "Kyoko", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Brianna", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Rees", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Penelope", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Versailles", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Sierra", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Naomi", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Kerrin", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Andre", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Thomas", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Byron", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Eugene", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Magnus", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Taru", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Vincent", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Richard", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Tsuyoshi", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Simon", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Aderly", new Vector3(2998.791f, 10f, 1.6589f));
        // Relies on refToLastSpawnedNPC still pointing at the NPC spawned by the line just above.
        // Adding another SpawnNPC between the two lines would apply the snail form to the wrong
        // NPC.
        refToLastSpawnedNPC.transform.GetComponentInChildren<npcAnimation>().SetSnailForm(true);
        SpawnNPC(name: "Rufus", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Wyatt", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Mr. Fuji", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Argus", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Harold", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Finn", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Camellia", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Daphne", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Noela", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Gertrude", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Anastasia", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Sakura", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Kaho", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Lindsay", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Rose", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Kyuri", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Guma", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Winter", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Quinn", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Nancy", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Boo", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Bradley", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Mia", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Munger", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Sayaka", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Pickle", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Mr. Mochi", new Vector3(2998.791f, 10f, 1.6589f));
        SpawnNPC(name: "Roger", new Vector3(2998.791f, 10f, 1.6589f));
        // Creates a creature 1.5 units along X and 0.1 along Z from the NPC just spawned and sets
        // it to follow that NPC. The pairing depends on this line coming right after that SpawnNPC
        // call, and a null creature result would throw.
        SpawnCreature_ReturnGameObjectRef("Rooster", refToLastSpawnedNPC.transform.position.x + 1.5f, refToLastSpawnedNPC.transform.position.y, refToLastSpawnedNPC.transform.position.z + .1f).GetComponent<CreatureStats>().followNPC(refToLastSpawnedNPC);
        SpawnNPC(name: "Stanley", new Vector3(2998.791f, 10f, 1.6589f));
        // Same offset and follow pattern, bound to the NPC spawned on the preceding line.
        SpawnCreature_ReturnGameObjectRef("Chick", refToLastSpawnedNPC.transform.position.x + 1.5f, refToLastSpawnedNPC.transform.position.y, refToLastSpawnedNPC.transform.position.z + .1f).GetComponent<CreatureStats>().followNPC(refToLastSpawnedNPC);
        SpawnNPC(name: "Phillip", new Vector3(2998.791f, 10f, 1.6589f));
        // Pairs this creature with the NPC from the line above via refToLastSpawnedNPC.
        SpawnCreature_ReturnGameObjectRef("Horse", refToLastSpawnedNPC.transform.position.x + 1.5f, refToLastSpawnedNPC.transform.position.y, refToLastSpawnedNPC.transform.position.z + .1f).GetComponent<CreatureStats>().followNPC(refToLastSpawnedNPC);
        SpawnNPC(name: "Charlotte", new Vector3(2998.791f, 10f, 1.6589f));
        // The last pairing. Its offset is taken from the shared spawn point, before the bedroom
        // move below.
        SpawnCreature_ReturnGameObjectRef("Calf", refToLastSpawnedNPC.transform.position.x + 1.5f, refToLastSpawnedNPC.transform.position.y, refToLastSpawnedNPC.transform.position.z + .1f).GetComponent<CreatureStats>().followNPC(refToLastSpawnedNPC);

        // Runs only after the full NPC list and their followers are spawned, so it covers every
        // NPC created above.
        MoveAllNPCsToTheirBedrooms();
        



        // Each room container is processed in order. The same one-level recreation used for the
        // player home is applied to every entry.
        for (int i = 0; i < NPCHomes2Zone_ObjectsInRoomListOfGameObjects.Length; i++)
        {
            // An empty array skips the loop. A null entry throws on the transform access below.
            GameObject refObj = NPCHomes2Zone_ObjectsInRoomListOfGameObjects[i];


            //Add in the objects that are currently missing
            for (int j = 0; j < refObj.transform.childCount; j++)
            {
                // Only children with ObjectData are recreated. Others are skipped along with their
                // subtrees.
                var objRef = refObj.transform.GetChild(j);
                if (objRef.GetComponent<ObjectData>() != null)
                {

                    //We have an object that needs to be respawned, spawn it
                    GameObject refGO = LoadIn3D_Object(objRef.name, objRef.transform.position, objRef.transform.rotation);

                    //Now iterate through subsection and set object references again
                    for (int k = 0; k < objRef.childCount; k++)
                    {
                        // One nested level only; deeper descendants are not rebuilt.
                        Transform childObjRef = objRef.GetChild(k);

                        if (childObjRef.GetComponent<ObjectData>() != null)
                        {
                            // Loaded at the template child's world position and rotation.
                            GameObject refChildGO = LoadIn3D_Object(childObjRef.name, childObjRef.transform.position, childObjRef.transform.rotation);
                            // Parents the nested object under its recreated parent so the room
                            // keeps its one-level grouping.
                            refChildGO.transform.SetParent(refGO.transform);

                        }


                    }
                }

            }

        }

    }




    #endregion
}
