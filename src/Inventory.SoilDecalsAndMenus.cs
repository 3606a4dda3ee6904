/*
 * Partial Inventory methods that rebuild saved world objects, draw tilled and watered soil decals,
 * run hoeing with its random finds, and open or close the in-game menus. Loading calls spawn saved
 * rocks and stumps, or lay soil and water decals, by casting a ray straight down from height 300
 * onto the ground and placing the object at the hit height. Tilling, the soil loaders and the
 * water loader share groundGridReference's per-cell arrays (occupancy, soil texture, till depth,
 * water) with the fixture loaders, and go through refDecalManager for decals. Menu openers share
 * gameState 900, hide the same HUD objects and use closeAllMenus so one menu is open at a time.
 * ContinueGame_IEnumerator shows a loading screen and then starts the game load.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour

{

    /// <summary>
    /// Set to 0 when settings open in-game and to 5 when they open from the title screen.
    /// </summary>
    private int inSettingsMenuState;
    public GameObject SettingsMenu_OnlyForInGame2Ref;
    public Image ControllerCursor_ImageRef;
    /// <summary>
    /// Holds the scratch-card cursor sprite and the cursorType field that OpenScratchCardMenu sets.
    /// </summary>
    public mouseCursor ControllerCursor_Script_MouseCursorRef;
    public Image MainMouseCursor_ImageRef;



    public GameObject SettingsMenu_OnlyForInTitle;

    public GameObject refTo_TitleScreen;
    [Header("Crafting")]
    public GameObject craftingMenuReference;

    public AstarPath referenceToAstarPath;



    public GameObject EscapeSettingsMenuReference;
    public GameObject referenceToScratchCardMenu;
    /// <summary>
    /// Counter raised by the first till of a fresh cell while questToDisplay is 3.
    /// </summary>
    public int specialAmtQuestReq1;
    /// <summary>
    /// Kept in step with craftingMenuReference's active state by openCloseCraftingMenu.
    /// </summary>
    public bool craftingMenuOpen;
    /// <summary>
    /// Set true by OpenScratchCardMenu; nothing in this part sets it back to false.
    /// </summary>
    public bool scratchCardMenuOpen;




    /// <summary>
    /// Spawns a named pet prefab under creaturesInSceneReference, fixes its gender from the name,
    /// then rolls random genetics. Names not listed keep the default "Female". Chick and Calf get a
    /// 50/50 roll because Random.Range(0, 2) returns 0 or 1. Horse also sets CreatureType, so a
    /// roll of 0 gives a male Stallion and a roll of 1 a female Mare.
    /// </summary>
    public void SpawnPetDebugAtPos_ChickenCoopCutscene(string name, float tempyX, float tempyY, float tempyZ)
    {
        Vector3 TempSpawnLocation = new Vector3(tempyX, tempyY, tempyZ);
        GameObject t = Instantiate(Spawn.Load("Creatures/Pets/" + name) as GameObject, TempSpawnLocation, Quaternion.identity);
        t.transform.parent = creaturesInSceneReference.transform;
        CreatureStats t2 = t.GetComponent<CreatureStats>();
        t2.gender = "Female";
        if (name.Equals("Chick"))
        {
            t2.gender = "Female";
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                t2.gender = "Male";
            }
        }
        else if (name.Equals("Rooster"))
        {
            t2.gender = "Male";
        }
        else if (name.Equals("Chicken"))
        {
            t2.gender = "Female";
        }
        else if (name.Equals("Calf"))
        {
            t2.gender = "Female";
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                t2.gender = "Male";
            }
        }
        else if (name.Equals("Bull"))
        {
            t2.gender = "Male";
        }
        else if (name.Equals("Cow"))
        {
            t2.gender = "Female";
        }
        else if (name.Equals("Horse"))
        {
            t2.gender = "Female";
            t2.CreatureType = CreatureStats.CreatureTypes.Mare;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                t2.gender = "Male";
                t2.CreatureType = CreatureStats.CreatureTypes.Stallion;
            }
        }
        else if (name.Equals("Stallion"))
        {
            t2.gender = "Male";
        }
        else if (name.Equals("Mare"))
        {
            t2.gender = "Female";
        }
        else if (name.Equals("Colt"))
        {
            t2.gender = "Male";
        }
        else if (name.Equals("Filly"))
        {
            t2.gender = "Female";
        }
        // Genetics are randomized and visuals built only after gender is set, so the sprite is
        // built after the creature's sex has been chosen.
        CreatureSpriteConstruction t3 = t.GetComponentInChildren<CreatureSpriteConstruction>();
        t3.RandomizeGenetics(true, 0);
        t3.GenerateAllVisualGenetics();
        // The clone suffix Unity adds is replaced with the plain name, so the object is named e.g.
        // "Cow".
        t.name = name;
    }


    /// <summary>
    /// Rebuilds a saved rock at (xPos, zPos): it casts down from y = 300 for up to 310 units
    /// against terrainMask, places the prefab at the hit height under referenceToSceneData,
    /// registers it with the pathfinding grid and marks the cell occupied. Saved damage is only
    /// reapplied when it is above zero.
    /// </summary>
    public void spawnRockFixtureForLoading(string name, float xPos, float zPos, int totalDamageTaken)
    {
        try
        {
            ray = new Ray(new Vector3(xPos, 300.0f, zPos), new Vector3(0.0f, -1.0f, 0.0f));
            Physics.Raycast(ray, out Cachedhit, 310.0f, terrainMask);
            float additionalYOffsetWithPlayerPivot = 0;
            Vector3 tempV3 = new Vector3(xPos, Cachedhit.point.y + additionalYOffsetWithPlayerPivot, zPos);

            GameObject spawnedFixture = Instantiate(Spawn.Load(ReturnEnvironmentalFixturePath(name))as GameObject, tempV3, Quaternion.identity, referenceToSceneData.transform);
            spawnedFixture.name = name;
            // Every loaded fixture is given the same small yaw of -0.5 degrees.
            spawnedFixture.transform.Rotate(0f, -0.5f, 0f);
            referenceToAstarPath.UpdatePlacedFixture(spawnedFixture);
            if (totalDamageTaken > 0)
            {
                // The rock script is taken from the prefab's first child, so the prefab must keep
                // InteractableRock on child 0.
                InteractableRock t = spawnedFixture.transform.GetChild(0).GetComponent<InteractableRock>();
                t.SetHPStatsForRocks();
                // Damage is zeroed before LoadRockState and written back afterwards, so whatever
                // LoadRockState does to the field, the stored total ends as the saved value, e.g.
                // 7.
                t.totalDamageTaken = 0;
                t.LoadRockState(totalDamageTaken);
                t.totalDamageTaken = totalDamageTaken;
            }
            // The cell is the floor of each coordinate, e.g. (12.7, 3.2) marks [12, 3];
            // addSoilDepthDecal refuses to till cells marked here.
            groundGridReference.gridMapSimplified[(int)Mathf.Floor(xPos), (int)Mathf.Floor(zPos)] = true;
        }
        catch (Exception)
        {

        }
    }
    /// <summary>
    /// Rebuilds a saved tree stump or tree, using the same downward ray and placement as the rock
    /// loader, then restores its growth, fruit and tapping state before registering it for
    /// pathfinding and marking its cell occupied.
    /// </summary>
    public void spawnInteractableStumpFixtureForLoading(string name, float xPos, float zPos, int t_hp, int t_totalAgeInDays, int t_numberOfFruitRipe, int t_treeGrowthStage, bool isTapped, int tappedAge)
    {
        try
        {
            ray = new Ray(new Vector3(xPos, 300.0f, zPos), new Vector3(0.0f, -1.0f, 0.0f));
            Physics.Raycast(ray, out Cachedhit, 310.0f, terrainMask);
            float additionalYOffsetWithPlayerPivot = 0;
            Vector3 tempV3 = new Vector3(xPos, Cachedhit.point.y + additionalYOffsetWithPlayerPivot, zPos);
            GameObject spawnedFixture = Instantiate(Spawn.Load(ReturnEnvironmentalFixturePath(name))as GameObject, tempV3, Quaternion.identity, referenceToSceneData.transform);
            spawnedFixture.name = name;
            spawnedFixture.transform.Rotate(0f, -0.5f, 0f);
            InteractableStump t2 = spawnedFixture.GetComponentInChildren<InteractableStump>();
            t2.totalAgeInDays = t_totalAgeInDays;
            t2.numberOfFruitRipe = t_numberOfFruitRipe;
            t2.treeGrowthStage = t_treeGrowthStage;
            t2.isTapped = isTapped;
            t2.tappedAge = tappedAge;
            // Age is set through ManuallySetAgeOfNewTree after the raw fields are copied, and hp
            // is assigned only after that call, so the saved hp is the value left on the stump.
            t2.ManuallySetAgeOfNewTree(t_totalAgeInDays);
            t2.hp = t_hp;
            referenceToAstarPath.UpdatePlacedFixture(spawnedFixture);
            groundGridReference.gridMapSimplified[(int)Mathf.Floor(xPos), (int)Mathf.Floor(zPos)] = true;
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Maps the soil texture string of cell [x, z] to a decal name by substring tests. Order
    /// matters because Contains("Loam") also matches "Pure Loam", so the pure test comes first,
    /// e.g. "Pure Loam" gives soilDecal_PureLoam and "Loam" gives soilDecal_Loam. Text matching
    /// none of the tests falls back to soilDecal_Loam.
    /// </summary>
    public string ReturnDecalNameAtPosition(int x, int z)
    {
        String soilDecalName = "soilDecal";
        if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Loam"))
        {
            soilDecalName = "soilDecal_PureLoam";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Loam"))
        {
            soilDecalName = "soilDecal_Loam";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Sand"))
        {
            soilDecalName = "soilDecal_PureSand";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Clay"))
        {
            soilDecalName = "soilDecal_PureClay";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Silt"))
        {
            soilDecalName = "soilDecal_PureSilt";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Sand"))
        {
            soilDecalName = "soilDecal_Sand";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Clay"))
        {
            soilDecalName = "soilDecal_Clay";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Silt"))
        {
            soilDecalName = "soilDecal_Silt";
        }
        else
        {
            soilDecalName = "soilDecal_Loam";
        }
        return soilDecalName;
    }
    /// <summary>
    /// Lays the dry soil decal for a tilled cell while loading. It centres the ray on the cell (x +
    /// 0.5) and casts against tillableSoilMask, then passes the chosen name to AddSoilAtPos.
    /// </summary>
    public void placeSoilDecalForLoading(int xPosS, int zPosS, groundGrid tempGridRef)
    {
        float additionalYOffsetWithPlayerPivot = 0;
        ray = new Ray(new Vector3(xPosS + 0.5f, 300.0f, zPosS + 0.5f), new Vector3(0.0f, -1.0f, 0.0f));
        Physics.Raycast(ray, out Cachedhit, 310.0f, tillableSoilMask);
        Vector3 tempV3 = new Vector3(xPosS + 0.5f, Cachedhit.point.y + additionalYOffsetWithPlayerPivot, zPosS + 0.5f);
        int x = xPosS;
        int z = zPosS;

        String soilDecalName = "soilDecal";
        if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Loam"))
        {
            soilDecalName = "soilDecal";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Loam"))
        {
            soilDecalName = "soilDecal_Loam";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Sand"))
        {
            soilDecalName = "soilDecal_PureSand";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Clay"))
        {
            soilDecalName = "soilDecal_PureClay";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Pure Silt"))
        {
            soilDecalName = "soilDecal_PureSilt";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Sand"))
        {
            soilDecalName = "soilDecal_Sand";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Clay"))
        {
            soilDecalName = "soilDecal_Clay";
        }
        else if (groundGridReference.gridMapSimplifiedSoilTexture[x, z].Contains("Silt"))
        {
            soilDecalName = "soilDecal_Silt";
        }
        else
        {
            soilDecalName = "soilDecal";
        }
        AddSoilAtPos(soilDecalName, tempV3);
    }


    /// <summary>
    /// Restores a watered cell while loading; any depth other than 1 adds no decal and leaves the
    /// water grid unchanged.
    /// </summary>
    public void placeWaterDecalForLoading(int xPosS, int zPosS, int depth)
    {
        ray = new Ray(new Vector3(xPosS + 0.5f, 300.0f, zPosS + 0.5f), new Vector3(0.0f, -1.0f, 0.0f));
        Physics.Raycast(ray, out Cachedhit, 310.0f, tillableSoilMask);
        float additionalYOffsetWithPlayerPivot = 0;
        Vector3 tempV3 = new Vector3(xPosS + 0.5f, Cachedhit.point.y + additionalYOffsetWithPlayerPivot, zPosS + 0.5f);
        if (depth == 1)
        {
            // The raw soil texture string is handed to AddWateredSoilAtPos, which picks the wet
            // patch from that text.
            AddWateredSoilAtPos(groundGridReference.gridMapSimplifiedSoilTexture[xPosS, zPosS], new Vector3(xPosS, 10, zPosS));
            groundGridReference.gridMapSimplifiedWaterAmt[xPosS, zPosS] = 1;
        }
    }

    /// <summary>
    /// Removes the soil patch that refDecalManager keys at (intx, 10, intz), the same position form
    /// the tilling code uses when adding patches.
    /// </summary>
    public void RemoveDecalAtPosition(int intx, int intz)
    {
        refDecalManager.RemoveSoilPatch(new Vector3(intx, 10, intz));
    }
    /// <summary>
    /// One hoe stroke on cell [xPosS, zPosS]. Cells marked occupied by a fixture are skipped, and
    /// so are cells at till depth 3 or more. Otherwise the old decal is removed, the tilling quest
    /// is counted, card bonuses may drop items, a fresh decal for the cell's soil is added and the
    /// depth goes up by one. So a cell takes three strokes, 0 to 1 to 2 to 3, before hoeing stops
    /// there.
    /// </summary>
    public void addSoilDepthDecal(int xPosS, int zPosS)
    {
        if (!groundGridReference.gridMapSimplified[xPosS, zPosS])
        {
            int doINeedCollider = 1;
            float additionalYOffsetWithPlayerPivot = 0;

            ray = new Ray(new Vector3(xPosS + 0.5f, 300.0f, zPosS + 0.5f), new Vector3(0.0f, -1.0f, 0.0f));
            Physics.Raycast(ray, out Cachedhit, 310.0f, tillableSoilMask);

            if (doINeedCollider != 0)
            {
                int depthOfCurrentSpec = groundGridReference.gridMapSimplifiedTillDepth[xPosS, zPosS];
                // A negative depth passes this test, so the old decal is removed and the quest
                // counted, but no bonus roll, decal or depth change follows.
                if (depthOfCurrentSpec <= 2)
                {
                    Vector3 tempV3 = new Vector3(xPosS + 0.5f, Cachedhit.point.y + additionalYOffsetWithPlayerPivot, zPosS + 0.5f);
                    RemoveDecalAtPosition(xPosS, zPosS);
                    AddToCardQuestValue("Tilling Quest", 1);
                    String myDecalToSpawn = ReturnDecalNameAtPosition(xPosS, zPosS);
                    if (depthOfCurrentSpec >= 0 && depthOfCurrentSpec <= 2)
                    {
                        // Each owned bonus rolls on its own with Random.Range(0, 20) == 0, a 1 in
                        // 20 chance per stroke, so several finds can drop on one stroke. Drops
                        // appear 3 units above the cell.
                        if (CardBonus_HoeFindMoreWorms >= 1)
                        {
                            if (UnityEngine.Random.Range(0, 20) == 0)
                            {
                                addPopUpToList("Hoe", 1, true, "Hoe Find More Worms.");
                                spawnItemOnTerrainOnly(ReturnCardWormItemName(), tempV3 + new Vector3(0, 3f, 0), false, 1, true);
                            }
                        }
                        if (CardBonus_HoeFindMoreInsects >= 1)
                        {
                            if (UnityEngine.Random.Range(0, 20) == 0)
                            {
                                addPopUpToList("Hoe", 1, true, "Hoe Find More Insects.");
                                spawnItemOnTerrainOnly(ReturnCardInsectItemName(), tempV3 + new Vector3(0, 3f, 0), false, 1, true);
                            }
                        }
                        if (CardBonus_HoeMoreBeetles >= 1)
                        {
                            if (UnityEngine.Random.Range(0, 20) == 0)
                            {
                                addPopUpToList("Hoe", 1, true, "Hoe More Beetles.");
                                spawnItemOnTerrainOnly(ReturnCardBeetleItemName(), tempV3 + new Vector3(0, 3f, 0), false, 1, true);
                            }
                        }
                        if (CardBonus_HoeMoreFossils >= 1)
                        {
                            if (UnityEngine.Random.Range(0, 20) == 0)
                            {
                                addPopUpToList("Pickaxe", 1, true, "Hoe More Fossils.");
                                spawnItemOnTerrainOnly(ReturnCardFossilItemName(), tempV3 + new Vector3(0, 3f, 0), false, 1, true);
                            }
                        }
                        if (CardBonus_BottleOfLuck >= 1)
                        {
                            if (UnityEngine.Random.Range(0, 20) == 0)
                            {
                                String t_LargeWormName = ReturnLargeWormItemName();
                                addPopUpToList("Card Pack", 1, true, TRRef.T("Bottle Of Luck. Found") + " " + TRRef.T(t_LargeWormName) + TRRef.T("."));
                                // This drop is placed near this component's transform, 1 unit up
                                // and 0.5 back, rather than above the tilled cell.
                                spawnItemOnTerrainOnly(t_LargeWormName, transform.position + new Vector3(0, +1f, -0.5f), true, 1, false);
                            }
                        }
                    }
                    // Each depth level redraws the decal, raises the depth by one and has a 1 in
                    // 15 chance (Random.Range(0, 15) == 0) of a hoeing find; only the first stroke
                    // on a fresh cell also counts toward specialAmtQuestReq1.
                    if (depthOfCurrentSpec == 0)
                    {
                        AddSoilAtPos(myDecalToSpawn, new Vector3(xPosS, 10, zPosS));
                        groundGridReference.gridMapSimplifiedTillDepth[xPosS, zPosS]++;
                        if (UnityEngine.Random.Range(0, 15) == 0)
                        {
                            spawnItemOnTerrainOnly(ReturnItemFromHoeing(), tempV3 + new Vector3(0, 3f, 0), false, 1, true);
                        }
                        if (questToDisplay == 3)
                        {
                            specialAmtQuestReq1++;
                        }
                    }
                    else if (depthOfCurrentSpec == 1)
                    {
                        AddSoilAtPos(myDecalToSpawn, new Vector3(xPosS, 10, zPosS));
                        groundGridReference.gridMapSimplifiedTillDepth[xPosS, zPosS]++;
                        if (UnityEngine.Random.Range(0, 15) == 0)
                        {
                            spawnItemOnTerrainOnly(ReturnItemFromHoeing(), tempV3 + new Vector3(0, 3f, 0), false, 1, true);
                        }
                    }
                    else if (depthOfCurrentSpec == 2)
                    {
                        AddSoilAtPos(myDecalToSpawn, new Vector3(xPosS, 10, zPosS));
                        groundGridReference.gridMapSimplifiedTillDepth[xPosS, zPosS]++;
                        if (UnityEngine.Random.Range(0, 15) == 0)
                        {
                            spawnItemOnTerrainOnly(ReturnItemFromHoeing(), tempV3 + new Vector3(0, 3f, 0), false, 1, true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns a decal name from ReturnDecalNameAtPosition into a dry soil patch key for
    /// refDecalManager. Any unmatched name, including the plain "soilDecal", gets
    /// "Normal_Basic_Dry".
    /// </summary>
    public void AddSoilAtPos(String decalName, Vector3 tempV3)
    {
        if (decalName.Equals("soilDecal_PureSand"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Sand_Dry");
        }
        else if (decalName.Equals("soilDecal_PureClay"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Clay_Dry");
        }
        else if (decalName.Equals("soilDecal_PureSilt"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Silt_Dry");
        }
        else if (decalName.Equals("soilDecal_PureLoam"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Loam_Dry");
        }
        else if (decalName.Equals("soilDecal_Sand"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Sand_Dry");
        }
        else if (decalName.Equals("soilDecal_Clay"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Clay_Dry");
        }
        else if (decalName.Equals("soilDecal_Silt"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Silt_Dry");
        }
        else if (decalName.Equals("soilDecal_Loam"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Loam_Dry");
        }
        else
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Basic_Dry");
        }
    }

    /// <summary>
    /// Chooses a wet patch key from a soil name with a mix of substring and exact tests, tried in
    /// the order written. Text matching none of them gets "Normal_Basic_Wet".
    /// </summary>
    public void AddWateredSoilAtPos(String decalName, Vector3 tempV3)
    {
        if (decalName.Contains("Loam"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Loam_Wet");
        }
        else if (decalName.Equals("PureSand"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Sand_Wet");
        }
        else if (decalName.Equals("PureClay"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Clay_Wet");
        }
        else if (decalName.Equals("PureSilt"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Silt_Wet");
        }
        else if (decalName.Equals("PureLoam"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Pure_Loam_Wet");
        }
        else if (decalName.Contains("Sand"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Sand_Wet");
        }
        else if (decalName.Contains("Clay"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Clay_Wet");
        }
        else if (decalName.Contains("Silt"))
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Silt_Wet");
        }
        else
        {
            refDecalManager.AddSoilPatch(tempV3, "Normal_Basic_Wet");
        }
    }
    /// <summary>
    /// Opens the in-game settings menu. It does nothing while gameState is 0 or while the settings
    /// gate refuses. It hides the HUD panels, sets gameState to 900, leaves furniture edit mode,
    /// pushes saved settings into the UI, then pauses the game and blurs the view.
    /// </summary>
    public void OpenSettingsMenu()
    {
        if (gameState == 0)
        {
            return;
        }
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow_Settings())
        {
            inSettingsMenuState = 0;
            EscapeSettingsMenuReference.SetActive(true);
            SettingsMenu_OnlyForInGame2Ref.SetActive(true);
            SettingsMenu_OnlyForInTitle.SetActive(false);
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);

            gameState = 900;
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
            GameSettingsExtention.inst.applySettingsToUI();
            PauseEverything();
            PauseGameBlur();
        }
    }
    /// <summary>
    /// Opens settings from the title screen. There is no gate and no pause here; the title objects
    /// are hidden and clickDelayCounter is reset so the opening click is not taken as a menu click.
    /// </summary>
    public void OpenSettingsMenu_FromTitle()
    {
        inSettingsMenuState = 5;
        EscapeSettingsMenuReference.SetActive(true);
        SettingsMenu_OnlyForInGame2Ref.SetActive(false);
        SettingsMenu_OnlyForInTitle.SetActive(true);
        refTo_TitleScreen.SetActive(false);
        titleScreenObjects.SetActive(false);
        clickDelayCounter = 0;
    }
    /// <summary>
    /// Toggles the calendar. During the intro it only shows a refusal pop-up. Both branches call
    /// closeAllMenus first, so opening the calendar also closes any other menu. The sound, when
    /// asked for, plays before the change.
    /// </summary>
    public void OpenCloseCalendarMenu(bool sfx = false)
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (currentlyDoingIntro)
            {
                addPopUpToList("Player Face", 1, true, "I can't do that now.");
                return;
            }
            else
            {
                if (referenceToCalendar.activeSelf == true)
                {
                    if (sfx)
                    {
                        referenceAudioScript.PlaySFX("GUI_Close_Calendar", Vector3.zero, 0.5f, 1f);
                    }
                    closeAllMenus();

                }
                else
                {
                    if (sfx)
                    {
                        referenceAudioScript.PlaySFX("GUI_Open_Calendar", Vector3.zero, 0.5f, 1f);
                    }
                    closeAllMenus();
                    OpenCalendar();
                }
            }
        }
    }
    /// <summary>
    /// Toggles on CardsMenuReference: if it is active, everything is closed (with a close sound
    /// when sfx is true), otherwise all menus close and OpenGrandpasJournal runs. The sfx flag has
    /// no effect when opening.
    /// </summary>
    public void OpenCloseGrandpasJournalMenu(bool sfx = false)
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (currentlyDoingIntro)
            {
                addPopUpToList("Player Face", 1, true, "I can't do that now.");
                return;
            }
            else
            {
                if (CardsMenuReference.activeSelf == true)
                {
                    if (sfx)
                    {
                        referenceAudioScript.PlaySFX("GUI_Close_Inventory_Crafting_Menu_Skill_Tree", Vector3.zero, 0.5f, 1f);
                    }
                    closeAllMenus();

                }
                else
                {
                    closeAllMenus();
                    OpenGrandpasJournal();
                }
            }
        }
    }
    /// <summary>
    /// Mirror of the method above: if GrandpasJournalReference is active, all menus close,
    /// otherwise all close and OpenCardMenu runs. The sfx parameter is not used here.
    /// </summary>
    public void OpenCloseCardMenu(bool sfx = false)
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (currentlyDoingIntro)
            {
                addPopUpToList("Player Face", 1, true, "I can't do that now.");
                return;
            }
            else
            {
                if (GrandpasJournalReference.activeSelf == true)
                {
                    closeAllMenus();
                }
                else
                {
                    closeAllMenus();
                    OpenCardMenu();
                }
            }
        }
    }
    /// <summary>
    /// Toggles the scratch-card menu without the intro check the other toggles have. The open sound
    /// plays only when opening and sfx is true.
    /// </summary>
    public void OpenCloseScratchCardMenu(bool sfx = false)
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (referenceToScratchCardMenu.activeSelf)
            {
                closeAllMenus();
            }
            else
            {
                if (sfx)
                {
                    referenceAudioScript.PlaySFX("GUI_Open_Skill_Tree", Vector3.zero, 0.5f, 1f);
                }
                closeAllMenus();
                OpenScratchCardMenu();
            }
        }
    }
    /// <summary>
    /// Shows the scratch-card menu with the same HUD hiding, gameState 900 and pause as the
    /// settings menu. It then swaps the cursor sprite; copying it to the controller cursor keeps
    /// both cursors showing the same image.
    /// </summary>
    public void OpenScratchCardMenu()
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            scratchCardMenuOpen = true;
            referenceToScratchCardMenu.SetActive(true);
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);

            gameState = 900;
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
            PauseEverything();
            PauseGameBlur();
            MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.scratchCardCursor;
            ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
            ControllerCursor_Script_MouseCursorRef.cursorType = 21;
        }
    }
    /// <summary>
    /// Closes the scratch-card menu through its toggle, then calls the card toggle, which opens the
    /// card menu unless GrandpasJournalReference is still active.
    /// </summary>
    public void ScratchCardMenu_EscapeButton()
    {
        OpenCloseScratchCardMenu(true);
        OpenCloseCardMenu(false);
    }

    /// <summary>
    /// Toggles crafting. Opening clears the selected craft, selects tab 0, hides the HUD and sets
    /// gameState to 900, but unlike settings and scratch cards it does not pause or blur.
    /// craftingMenuOpen is updated alongside the menu object in both branches.
    /// </summary>
    public void openCloseCraftingMenu(bool sfx = false)
    {
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (craftingMenuReference.activeSelf == true)
            {
                if (sfx)
                {
                    referenceAudioScript.PlaySFX("GUI_Close_Inventory_Crafting_Menu_Skill_Tree", Vector3.zero, 0.5f, 1f);
                }
                closeAllMenus();

                craftingMenuOpen = false;
                craftingMenuReference.SetActive(false);
            }
            else
            {
                closeAllMenus(false);
                craftingMenuOpen = true;
                craftingMenuReference.SetActive(true);
                ClearCraftingButton();
                ClickedOnCraftingMenuTab(0);
                referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
                referenceToPlayerGUI.SetActive(false);
                referenceToQuestDisplay.SetActive(false);
                petGUIReference.SetActive(false);

                gameState = 900;
                TurnOff_FurnitureEditMode();
                Hide_FurnitureEditMode();
            }
            // Runs on both open and close whenever the gate allows the toggle, so the toggling
            // click is not reused inside the menu.
            clickDelayCounter = 0;
        }
    }
    /// <summary>
    /// Coroutine that starts loading a saved game: it shows one loading image chosen at random and
    /// the loading screen, then fades to black, turns on bloom, sets a fixed sun angle, shows the
    /// quest display and finally starts LoadGameIEnumerator.
    /// </summary>
    private IEnumerator ContinueGame_IEnumerator()
    {
        BarnRef.SetActive(true);
        DestroyingAllGameData = false;
        // All images are hidden first so exactly one is visible. Random.Range(0, Length) with ints
        // never returns Length, e.g. 0 to 3 for four images, but an empty array would throw.
        for (int va = 0; va < LoadingImageOptions.Length; va++)
        {
            LoadingImageOptions[va].SetActive(false);
        }
        LoadingImageOptions[UnityEngine.Random.Range(0, LoadingImageOptions.Length)].SetActive(true);
        LoadLoadingScreenRef.SetActive(true);
        LoadingMenuRef.SetActive(false);
        // Each 0.1 second wait lets Unity render at least one frame, so the loading screen is
        // shown before the title and character screens are torn down and before the load starts.
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(TurnOff_TitleScreenObjects_IEnumerator());
        StartCoroutine(TurnOff_CharacterCustomizationScreenObjects_IEnumerator());
        FADESCREEN_TO_BLACK(0);
        TurnBloomOn();
        sunLightReference.transform.rotation = Quaternion.Euler(new Vector3(45, 23, 0));
        referenceToQuestDisplay.transform.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(LoadGameIEnumerator(0.1f));
    }
}
