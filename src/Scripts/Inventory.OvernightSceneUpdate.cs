/*
 * Runs the overnight day change for the current scene and handles a few single-tile and pet
 * actions. UpdateSceneTilesWhenSleeping works in a fixed order: it clears and respawns enemies,
 * applies hpChange to enemies, ages pets and creatures, waters tilled soil around sprinklers, ages
 * plants, trees and bushes with card and birthday bonuses, clears all water, waters sprinkler
 * tiles again, grows weeds, then redraws soil and water decals. UpdateCurrentSceneOnNewDay runs a
 * shorter form of the same sequence with no error handling. Both share the ground grid arrays on
 * groundGridReference (occupied flag, till depth, water amount) and the scene's child containers.
 * SetGroundTileData writes one tile of those arrays, while FeedPet, SpawnCreatureWithStork and
 * MakePetFollowAgain_ThatStoppedOverNight act on pets.
 */
using UnityEngine;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// When true, each tree or fruit tree gets one extra day of age overnight if Random.Range(0,
    /// 101) &lt;= 10, which is 11 of the 101 possible results.
    /// </summary>
    public bool BirthdayBuff_ChanceOfFasterTreeGrowth;

    /// <summary>
    /// When true, each plant with PlantLogic gets one extra day of age overnight under the same
    /// 11-in-101 roll used for trees.
    /// </summary>
    public bool BirthdayBuff_ChanceOfFasterVegetablePlantGrowth;


    /// <summary>
    /// SpawnSceneDecalsOnLoading switches on this object's child at index 1, so it must have at
    /// least two children.
    /// </summary>
    public GameObject MungerWaterBowl;

    /// <summary>
    /// Set to true by SpawnSceneDecalsOnLoading when weather is 2 or 20.
    /// </summary>
    public bool WateredYourDogToday;



    /// <summary>
    /// Pet that MakePetFollowAgain_ThatStoppedOverNight makes follow the player again; that method
    /// clears it to null afterwards.
    /// </summary>
    public GameObject PetThatStoppedFollowingOverNightRef;











    /// <summary>
    /// Holds the item name from the latest FeedPet call. It is written after the eating status
    /// effect has been added.
    /// </summary>
    public string NameOfFoodBeingFedToPet;











    /// <summary>
    /// SpawnCreatureWithStork instantiates this prefab inactive and parents it under the stork.
    /// </summary>
    [Header("Pet Prefabs")]
    public GameObject chickPrefab;

    /// <summary>
    /// Must carry a StorkAI component and a grandchild at GetChild(0).GetChild(0), because
    /// SpawnCreatureWithStork uses both.
    /// </summary>
    public GameObject storkPrefab;

    /// <summary>
    /// Most stages sit in their own try/catch, so an exception logs and the next stage still runs.
    /// The null check on referenceToSceneData returns early, and GrowWeedsOvernight is not wrapped.
    /// Stage order matters: plants age before the water is cleared, and sprinklers water the grid
    /// again before decals are drawn from it. When justCameFromDifScene is true, pets are not aged,
    /// but creatures in the scene still are.
    /// </summary>
    public void UpdateSceneTilesWhenSleeping(bool save = false, bool justCameFromDifScene = false)
    {
        try
        {
            // Object.Destroy is deferred until after the current Update loop, so childCount does
            // not shrink inside this loop. Enemies marked for destruction are still children when
            // the spawner and hpChange stages below run.
            for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++)
            {
                Transform child = enemiesInSceneReference.transform.GetChild(i);
                // Spawners are kept, and so is any enemy whose y position is above 40.
                if (!child.name.Contains("Monster Spawner") && child.transform.position.y <= 40f)
                {
                    UnityEngine.Object.Destroy(child.gameObject);
                }
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError("Error: " + ex.Message);
        }
        try
        {
            // amtSpawned is reset to 0 before each SpawnMonster call. A child named "Monster
            // Spawner" without a monsterSpawner component throws, and the catch then skips every
            // spawner after it.
            for (int j = 0; j < enemiesInSceneReference.transform.childCount; j++)
            {
                if (enemiesInSceneReference.transform.GetChild(j).name.Contains("Monster Spawner"))
                {
                    enemiesInSceneReference.transform.GetChild(j).transform.GetComponent<monsterSpawner>().amtSpawned = 0;
                    enemiesInSceneReference.transform.GetChild(j).transform.GetComponent<monsterSpawner>().SpawnMonster();
                }
            }
        }
        catch (System.Exception ex2)
        {
            Debug.LogError("Error: " + ex2.Message);
        }
        try
        {
            // Applies hpChange(300) to enemies at the top level and to enemies nested one level
            // under a spawner. Enemies of type SpiderWeb are left out.
            if (enemiesInSceneReference.transform.childCount >= 1)
            {
                for (int k = 0; k < enemiesInSceneReference.transform.childCount; k++)
                {
                    if (enemiesInSceneReference.transform.GetChild(k).GetComponent<enemyStats>() != null)
                    {
                        enemyStats component = enemiesInSceneReference.transform.GetChild(k).GetComponent<enemyStats>();
                        if (!component.EnemyType.Equals(enemyStats.EnemyTypes.SpiderWeb))
                        {
                            component.hpChange(300, isPlayer: false);
                        }
                    }
                    else if (enemiesInSceneReference.transform.GetChild(k).GetComponent<monsterSpawner>() != null)
                    {
                        for (int l = 0; l < enemiesInSceneReference.transform.GetChild(k).childCount; l++)
                        {
                            if (enemiesInSceneReference.transform.GetChild(k).GetChild(l).GetComponent<enemyStats>() != null)
                            {
                                enemyStats component2 = enemiesInSceneReference.transform.GetChild(k).GetChild(l).GetComponent<enemyStats>();
                                if (!component2.EnemyType.Equals(enemyStats.EnemyTypes.SpiderWeb))
                                {
                                    component2.hpChange(300, isPlayer: false);
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (System.Exception ex3)
        {
            Debug.LogError("Error: " + ex3.Message);
        }
        try
        {
            // If any child lacks CreatureStats, the exception ends this whole stage, so creatures
            // after it, and all creatures if the failure is among pets, are not aged.
            if (!justCameFromDifScene)
            {
                for (int m = 0; m < petsReference.transform.childCount; m++)
                {
                    petsReference.transform.GetChild(m).GetComponent<CreatureStats>().AgeUpByOneDay();
                }
            }
            for (int n = 0; n < creaturesInSceneReference.transform.childCount; n++)
            {
                creaturesInSceneReference.transform.GetChild(n).GetComponent<CreatureStats>().AgeUpByOneDay();
            }
        }
        catch (System.Exception ex4)
        {
            Debug.LogError("Error: " + ex4.Message);
        }
        // Tries to resolve the scene references once. If referenceToSceneData is still null,
        // everything below is skipped: sprinklers, plant growth, weeds, decals and indicators.
        if (referenceToSceneData == null)
        {
            SetCurrentSceneReferences();
            if (referenceToSceneData == null)
            {
                Debug.LogError("referenceToSceneData is still null after calling SetCurrentSceneReferences()");
                return;
            }
        }
        GameObject gameObject = referenceToSceneData;
        int w = 0;
        int h = 0;
        // When the grid is null, w and h stay 0, so the water-clearing loop does nothing. The
        // sprinkler and growth stages throw on the null grid and are caught.
        if (groundGridReference != null)
        {
            w = groundGridReference.w;
            h = groundGridReference.h;
        }
        else
        {
            Debug.LogError("groundGridReference is null");
        }
        try
        {
            // "Rainbow Sprinkler" and "Mythril Sprinkler" both contain "Sprinkler", so they must
            // be tested first and end with continue. Otherwise they would also match the 3x3
            // branch. Only tiles with till depth above 0 are watered, and they are set to exactly
            // 1.
            for (int childIndex = 0; childIndex < gameObject.transform.childCount; childIndex++)
            {
                string name = gameObject.transform.GetChild(childIndex).name;
                if (name.Contains("Rainbow Sprinkler"))
                {
                    int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                    int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                    // Covers a 7x7 square. For example, a sprinkler at x = 10.6 floors to 10, so x
                    // runs from 7 to 13. A sprinkler within 3 tiles of the grid edge indexes
                    // outside the array, and the catch then ends this pass for all remaining
                    // sprinklers.
                    for (int x = sprinklerX - 3; x < sprinklerX + 4; x++)
                    {
                        for (int z = sprinklerZ - 3; z < sprinklerZ + 4; z++)
                        {
                            if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                            {
                                groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                            }
                        }
                    }
                    continue;
                }
                if (name.Contains("Mythril Sprinkler"))
                {
                    int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                    int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                    // Covers a 5x5 square, from sprinklerX - 2 to sprinklerX + 2.
                    for (int x = sprinklerX - 2; x < sprinklerX + 3; x++)
                    {
                        for (int z = sprinklerZ - 2; z < sprinklerZ + 3; z++)
                        {
                            if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                            {
                                groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                            }
                        }
                    }
                    continue;
                }
                if (name.Contains("Sprinkler"))
                {
                    int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                    int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                    // Covers a 3x3 square centred on the sprinkler's floored tile.
                    for (int x = sprinklerX - 1; x < sprinklerX + 2; x++)
                    {
                        for (int z = sprinklerZ - 1; z < sprinklerZ + 2; z++)
                        {
                            if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                            {
                                groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                            }
                        }
                    }
                }
            }
        }
        catch (System.Exception ex5)
        {
            Debug.LogError("Error: " + ex5.Message);
        }
        try
        {
            // The inner try/catch is per child, so one failing plant or stump logs and the loop
            // moves on to the next child.
            for (int childIndex = 0; childIndex < gameObject.transform.childCount; childIndex++)
            {
                try
                {
                    if (gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>() != null)
                    {
                        // For each plant, adds 1 to nitrogen, potassium and phosphorus on the
                        // plant's floored tile, then normalizeNPKRangedLevel adjusts that tile.
                        // The popup is queued once per plant.
                        if (CardBonus_PlantGrowthIncreasesCompostLevels >= 1)
                        {
                            addPopUpToList("Card Pack", 1, specialCase: true, "Plant Growth Increases Compost Levels.", noStackAmt: true, 215);
                            int tileX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                            int tileZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                            groundGridReference.gridMapSimplifiedNitrogenLevels[tileX, tileZ]++;
                            groundGridReference.gridMapSimplifiedPotassiumLevels[tileX, tileZ]++;
                            groundGridReference.gridMapSimplifiedPhosphorusLevels[tileX, tileZ]++;
                            groundGridReference.normalizeNPKRangedLevel(tileX, tileZ);
                        }
                        if (CardBonus_VegetablesSkipSproutPhase >= 1)
                        {
                            addPopUpToList("Card Pack", 1, specialCase: true, "Vegetables Skip Sprout Phase.", noStackAmt: true, 215);
                            // Only plants at totalAgeInDays 0 get this extra day, so an existing
                            // plant is not pushed further.
                            if (gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>().totalAgeInDays == 0)
                            {
                                gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay();
                            }
                        }
                        if (CardBonus_PlantsSkipNextGrowthPhase >= 1)
                        {
                            addPopUpToList("Card Pack", 1, specialCase: true, "Plants Skip Next Growth Phase.", noStackAmt: true, 215);
                            AddToCardQuestValue("Plants Skip Next Growth Phase", 1);
                            gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay();
                        }
                        // Random.Range with ints excludes the upper bound, so the result is 0 to 4
                        // and the chance is 1 in 5.
                        if (CardBonus_ChanceForVegetablesToAgeFaster >= 1 && Random.Range(0, 5) == 0)
                        {
                            addPopUpToList("Card Pack", 1, specialCase: true, "Chance For Vegetables To Age Faster.", noStackAmt: true, 215);
                            gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay();
                        }
                        if (BirthdayBuff_ChanceOfFasterVegetablePlantGrowth && Random.Range(0, 101) <= 10)
                        {
                            addPopUpToList("Birthday", 1, specialCase: true, "Chance Of Faster Vegetable Plant Growth.", noStackAmt: true, 500);
                            gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay();
                        }
                        // Every plant gets this base day. With all bonuses active, a plant at age
                        // 0 can get up to 5 AgeUpPlantByOneDay calls in one night: sprout skip,
                        // phase skip, the 1-in-5 roll, the birthday roll and this base day.
                        gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay();
                        // Because of this continue, a child with PlantLogic is never also handled
                        // as a stump.
                        continue;
                    }
                    // Only stumps flagged isTree or isBush go further. A fruit tree or berry bush
                    // without one of those flags is skipped entirely.
                    if (!(gameObject.transform.GetChild(childIndex).GetComponentInChildren<InteractableStump>() != null) || (!gameObject.transform.GetChild(childIndex).GetComponentInChildren<InteractableStump>().isTree && !gameObject.transform.GetChild(childIndex).GetComponentInChildren<InteractableStump>().isBush))
                    {
                        continue;
                    }
                    // Looks at every other child for a tree or bush stump within 1.5 units.
                    // Vector3.Distance includes height, so the check is in 3D. This compares each
                    // stump against all children, so its cost grows with the square of the child
                    // count.
                    bool noNeighbourNearby = true;
                    for (int otherIndex = 0; otherIndex < gameObject.transform.childCount; otherIndex++)
                    {
                        if (childIndex != otherIndex && gameObject.transform.GetChild(otherIndex).GetComponentInChildren<InteractableStump>() != null && (gameObject.transform.GetChild(otherIndex).GetComponentInChildren<InteractableStump>().isTree || gameObject.transform.GetChild(otherIndex).GetComponentInChildren<InteractableStump>().isBush) && Vector3.Distance(gameObject.transform.GetChild(childIndex).transform.position, gameObject.transform.GetChild(otherIndex).transform.position) <= 1.5f)
                        {
                            noNeighbourNearby = false;
                        }
                    }
                    InteractableStump stump = gameObject.transform.GetChild(childIndex).GetComponentInChildren<InteractableStump>();
                    if (stump.isFruitTree || stump.isTree)
                    {
                        if (CardBonus_ChanceForTreesToAgeFaster >= 1 && Random.Range(0, 5) == 0)
                        {
                            addPopUpToList("Card Pack", 1, specialCase: true, "Chance For Trees To Age Faster.", noStackAmt: true, 215);
                            stump.AgeUpPlantByOneDay();
                        }
                        if (BirthdayBuff_ChanceOfFasterTreeGrowth && Random.Range(0, 101) <= 10)
                        {
                            addPopUpToList("Birthday", 1, specialCase: true, "Chance Of Faster Tree Growth.", noStackAmt: true, 500);
                            stump.AgeUpPlantByOneDay();
                        }
                    }
                    else if ((stump.isBerryBush || stump.isBush) && CardBonus_ChanceForBushesToAgeFaster >= 1 && Random.Range(0, 5) == 0)
                    {
                        addPopUpToList("Card Pack", 1, specialCase: true, "Chance For Bushes To Age Faster.", noStackAmt: true, 215);
                        stump.AgeUpPlantByOneDay();
                    }
                    // An isolated tree or bush ages one day every night. One with a neighbour
                    // within 1.5 units ages only when Random.Range(0, 4) returns 0, a 1-in-4
                    // chance.
                    if (noNeighbourNearby)
                    {
                        stump.AgeUpPlantByOneDay();
                    }
                    else if (Random.Range(0, 4) == 0)
                    {
                        stump.AgeUpPlantByOneDay();
                    }
                }
                catch (System.Exception ex6)
                {
                    // The log includes floored coordinates and grid size so out-of-range tiles can
                    // be traced. If the grid or its parent is null, this line throws too, and the
                    // outer catch then ends the whole loop.
                    Debug.LogError("~Q@ Error: " + ex6.Message + "    GroundGrid Parent: " + groundGridReference.transform.parent.name + "  X: " + ((int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x)).ToString() + "  Z: " + ((int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z)).ToString() + "    Grid Size Width: " + groundGridReference.gridMapSimplified.GetLength(0).ToString() + "  Height: " + groundGridReference.gridMapSimplified.GetLength(1).ToString());
                }
            }
        }
        catch (System.Exception ex7)
        {
            Debug.LogError("~Q@ Error: " + ex7.Message);
        }
        try
        {
            // Every tile is dried after the growth stage. The sprinkler pass below then waters
            // covered tilled tiles again, so only those start the new day watered.
            for (int x = 0; x < w; x++)
            {
                for (int z = 0; z < h; z++)
                {
                    if (groundGridReference.gridMapSimplifiedWaterAmt[x, z] > 0)
                    {
                        groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 0;
                    }
                }
            }
        }
        catch (System.Exception ex8)
        {
            Debug.LogError("Error: " + ex8.Message);
        }
        try
        {
            // Same radii and name order as the first sprinkler pass. It sets water back to 1 on
            // tilled tiles that were just cleared.
            for (int childIndex = 0; childIndex < gameObject.transform.childCount; childIndex++)
            {
                string name = gameObject.transform.GetChild(childIndex).name;
                if (name.Contains("Rainbow Sprinkler"))
                {
                    int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                    int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                    for (int x = sprinklerX - 3; x < sprinklerX + 4; x++)
                    {
                        for (int z = sprinklerZ - 3; z < sprinklerZ + 4; z++)
                        {
                            if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                            {
                                groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                            }
                        }
                    }
                    continue;
                }
                if (name.Contains("Mythril Sprinkler"))
                {
                    int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                    int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                    for (int x = sprinklerX - 2; x < sprinklerX + 3; x++)
                    {
                        for (int z = sprinklerZ - 2; z < sprinklerZ + 3; z++)
                        {
                            if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                            {
                                groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                            }
                        }
                    }
                    continue;
                }
                if (name.Contains("Sprinkler"))
                {
                    int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                    int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                    for (int x = sprinklerX - 1; x < sprinklerX + 2; x++)
                    {
                        for (int z = sprinklerZ - 1; z < sprinklerZ + 2; z++)
                        {
                            if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                            {
                                groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                            }
                        }
                    }
                }
            }
        }
        catch (System.Exception ex9)
        {
            Debug.LogError("Error: " + ex9.Message);
        }
        // An exception from GrowWeedsOvernight is not caught here, so it leaves this method before
        // the decals and tile indicators are updated.
        GrowWeedsOvernight();
        try
        {
            // Decals are drawn last so they match the final till and water values.
            SpawnSceneDecalsOnLoading();
        }
        catch (System.Exception ex10)
        {
            Debug.LogError("Error: " + ex10.Message);
        }
        try
        {
            TurnOffTileIndicators();
        }
        catch (System.Exception ex11)
        {
            Debug.LogError("Error: " + ex11.Message);
        }
    }

    /// <summary>
    /// Calls CallOnNewDay on every NPC and always ages pets. It skips enemies, card and birthday
    /// bonuses, trees and bushes, weeds and decals. Nothing is caught, so a missing component, a
    /// null reference or a sprinkler near the grid edge stops the rest and the exception reaches
    /// the caller.
    /// </summary>
    public void UpdateCurrentSceneOnNewDay()
    {
        for (int i = 0; i < npcsInSceneReference.transform.childCount; i++)
        {
            npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>().CallOnNewDay();
        }
        for (int j = 0; j < petsReference.transform.childCount; j++)
        {
            petsReference.transform.GetChild(j).GetComponent<CreatureStats>().AgeUpByOneDay();
        }
        for (int k = 0; k < creaturesInSceneReference.transform.childCount; k++)
        {
            creaturesInSceneReference.transform.GetChild(k).GetComponent<CreatureStats>().AgeUpByOneDay();
        }
        GameObject gameObject = referenceToSceneData;
        int w = groundGridReference.w;
        int h = groundGridReference.h;
        // Same 7x7, 5x5 and 3x3 sprinkler coverage as the overnight method, checked in the same
        // name order.
        for (int childIndex = 0; childIndex < gameObject.transform.childCount; childIndex++)
        {
            string name = gameObject.transform.GetChild(childIndex).name;
            if (name.Contains("Rainbow Sprinkler"))
            {
                int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                for (int x = sprinklerX - 3; x < sprinklerX + 4; x++)
                {
                    for (int z = sprinklerZ - 3; z < sprinklerZ + 4; z++)
                    {
                        if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                        {
                            groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                        }
                    }
                }
                continue;
            }
            if (name.Contains("Mythril Sprinkler"))
            {
                int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                for (int x = sprinklerX - 2; x < sprinklerX + 3; x++)
                {
                    for (int z = sprinklerZ - 2; z < sprinklerZ + 3; z++)
                    {
                        if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                        {
                            groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                        }
                    }
                }
                continue;
            }
            if (name.Contains("Sprinkler"))
            {
                int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                for (int x = sprinklerX - 1; x < sprinklerX + 2; x++)
                {
                    for (int z = sprinklerZ - 1; z < sprinklerZ + 2; z++)
                    {
                        if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                        {
                            groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                        }
                    }
                }
            }
        }
        // Each plant ages exactly one day here, with no bonuses, and stumps are not aged.
        for (int childIndex = 0; childIndex < gameObject.transform.childCount; childIndex++)
        {
            if (gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>() != null)
            {
                gameObject.transform.GetChild(childIndex).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay();
            }
        }
        // Clears all water, and the next loop waters sprinkler-covered tilled tiles again.
        for (int x = 0; x < w; x++)
        {
            for (int z = 0; z < h; z++)
            {
                if (groundGridReference.gridMapSimplifiedWaterAmt[x, z] > 0)
                {
                    groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 0;
                }
            }
        }
        for (int childIndex = 0; childIndex < gameObject.transform.childCount; childIndex++)
        {
            string name = gameObject.transform.GetChild(childIndex).name;
            if (name.Contains("Rainbow Sprinkler"))
            {
                int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                for (int x = sprinklerX - 3; x < sprinklerX + 4; x++)
                {
                    for (int z = sprinklerZ - 3; z < sprinklerZ + 4; z++)
                    {
                        if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                        {
                            groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                        }
                    }
                }
                continue;
            }
            if (name.Contains("Mythril Sprinkler"))
            {
                int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                for (int x = sprinklerX - 2; x < sprinklerX + 3; x++)
                {
                    for (int z = sprinklerZ - 2; z < sprinklerZ + 3; z++)
                    {
                        if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                        {
                            groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                        }
                    }
                }
                continue;
            }
            if (name.Contains("Sprinkler"))
            {
                int sprinklerX = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.x);
                int sprinklerZ = (int)Mathf.Floor(gameObject.transform.GetChild(childIndex).transform.position.z);
                for (int x = sprinklerX - 1; x < sprinklerX + 2; x++)
                {
                    for (int z = sprinklerZ - 1; z < sprinklerZ + 2; z++)
                    {
                        if (groundGridReference.gridMapSimplifiedTillDepth[x, z] > 0)
                        {
                            groundGridReference.gridMapSimplifiedWaterAmt[x, z] = 1;
                        }
                    }
                }
            }
        }
    }

    public void DestroyAllDecalsInScene()
    {
    }

    /// <summary>
    /// When weather is 2 or 20, or when the overnight watering card is active, every tilled tile
    /// with water at 0 or below is set to 1. The method then walks every tile, placing soil decals
    /// on tilled tiles and water decals on watered ones.
    /// </summary>
    public void SpawnSceneDecalsOnLoading()
    {
        if (weather == 2 || weather == 20)
        {
            WateredYourDogToday = true;
            if (WateredYourDogToday)
            {
                MungerWaterBowl.transform.GetChild(1).gameObject.SetActive(value: true);
            }
            else
            {
                MungerWaterBowl.transform.GetChild(1).gameObject.SetActive(value: false);
            }
            int rainWidth = groundGridReference.w;
            int rainHeight = groundGridReference.h;
            for (int i = 0; i < rainWidth; i++)
            {
                for (int j = 0; j < rainHeight; j++)
                {
                    // Tiles that already hold more than 0 water are left as they are.
                    if (groundGridReference.gridMapSimplifiedTillDepth[i, j] > 0 && groundGridReference.gridMapSimplifiedWaterAmt[i, j] <= 0)
                    {
                        groundGridReference.gridMapSimplifiedWaterAmt[i, j] = 1;
                    }
                }
            }
        }
        else if (CardBonus_PlantsAutomaticallyWateredOvernight >= 1 && weather != 2 && weather != 20)
        {
            int bonusWidth = groundGridReference.w;
            int bonusHeight = groundGridReference.h;
            for (int k = 0; k < bonusWidth; k++)
            {
                for (int l = 0; l < bonusHeight; l++)
                {
                    if (groundGridReference.gridMapSimplifiedTillDepth[k, l] > 0 && groundGridReference.gridMapSimplifiedWaterAmt[k, l] <= 0)
                    {
                        groundGridReference.gridMapSimplifiedWaterAmt[k, l] = 1;
                    }
                }
            }
            // The quest value rises by 1 per call, not per watered tile.
            AddToCardQuestValue("Plants Automatically Watered Overnight", 1);
        }
        int w = groundGridReference.w;
        int h = groundGridReference.h;
        for (int m = 0; m < w; m++)
        {
            for (int n = 0; n < h; n++)
            {
                // The row-major tile index is stored before each decal is placed; for w = 50, m =
                // 3, n = 2 it is 2 * 50 + 3 = 103.
                InputUtility.currentIndex = n * w + m;
                if (groundGridReference.gridMapSimplifiedTillDepth[m, n] > 0)
                {
                    placeSoilDecalForLoading(m, n, groundGridReference);
                    // Unlike the first loop, this sets every tilled tile to exactly 1, so a tile
                    // holding 2 becomes 1 before its water decal is placed.
                    if (weather == 2 || weather == 20)
                    {
                        groundGridReference.gridMapSimplifiedWaterAmt[m, n] = 1;
                    }
                }
                // Water decals are placed for any tile with water above 0, whether tilled or not,
                // and receive the tile's amount.
                if (groundGridReference.gridMapSimplifiedWaterAmt[m, n] > 0)
                {
                    placeWaterDecalForLoading(m, n, groundGridReference.gridMapSimplifiedWaterAmt[m, n]);
                }
            }
        }
    }

    /// <summary>
    /// Floors x and z to a tile and marks it unoccupied first. One mode then runs in this priority:
    /// onlyRemoveWater, onlyMakeUnoccupied, removeDecal or removeDecalAndMakeOccupied, and tilling
    /// otherwise. Any exception is caught with no log, so an out-of-range tile changes nothing.
    /// </summary>
    public void SetGroundTileData(float x, float z, int tillDepth, int waterDepth, bool removeDecal = false, bool removeDecalAndMakeOccupied = false, bool onlyMakeUnoccupied = false, bool onlyRemoveWater = false)
    {
        try
        {
            int tileX = (int)Mathf.Floor(x);
            int tileZ = (int)Mathf.Floor(z);
            groundGridReference.gridMapSimplified[tileX, tileZ] = false;
            if (onlyRemoveWater)
            {
                for (int i = 0; i < decalsReference.transform.childCount; i++)
                {
                    // Matches a "Water" decal by exact float equality with the tile centre, e.g.
                    // tile 4 needs x == 4.5. The recursive call uses default flags, so it takes
                    // the tilling branch with the current till depth. The tile then ends marked
                    // occupied, with its soil decal added again.
                    if ((float)tileX + 0.5f == decalsReference.transform.GetChild(i).transform.position.x && (float)tileZ + 0.5f == decalsReference.transform.GetChild(i).transform.position.z && decalsReference.transform.GetChild(i).name.Contains("Water"))
                    {
                        groundGridReference.gridMapSimplified[tileX, tileZ] = false;
                        groundGridReference.gridMapSimplifiedWaterAmt[tileX, tileZ] = 0;
                        RemoveDecalAtPosition(tileX, tileZ);
                        SetGroundTileData(tileX, tileZ, groundGridReference.gridMapSimplifiedTillDepth[tileX, tileZ], 0);
                    }
                }
            }
            else if (onlyMakeUnoccupied)
            {
                groundGridReference.gridMapSimplified[tileX, tileZ] = false;
            }
            else if (removeDecal || removeDecalAndMakeOccupied)
            {
                groundGridReference.gridMapSimplified[tileX, tileZ] = false;
                groundGridReference.gridMapSimplifiedTillDepth[tileX, tileZ] = 0;
                groundGridReference.gridMapSimplifiedWaterAmt[tileX, tileZ] = 0;
                // This branch changes only the grid arrays. removeDecal leaves the tile
                // unoccupied, removeDecalAndMakeOccupied leaves it occupied, and both leave till
                // and water at 0.
                if (removeDecalAndMakeOccupied)
                {
                    groundGridReference.gridMapSimplified[tileX, tileZ] = true;
                    groundGridReference.gridMapSimplifiedTillDepth[tileX, tileZ] = 0;
                    groundGridReference.gridMapSimplifiedWaterAmt[tileX, tileZ] = 0;
                }
            }
            else
            {
                float heightOffset = 0f;
                // Casts from y = 300 straight down for 310 units, reaching y = -10, against
                // terrainMask. The hit is stored in the shared Cachedhit field.
                ray = new Ray(new Vector3(tileX + 0.5f, 300f, tileZ + 0.5f), new Vector3(0f, -1f, 0f));
                Physics.Raycast(ray, out Cachedhit, 310f, terrainMask);
                new Vector3(tileX + 0.5f, Cachedhit.point.y + heightOffset, tileZ + 0.5f);
                // Tilling sets the depth and the occupied flag and adds a soil decal, but leaves
                // the water amount unchanged.
                groundGridReference.gridMapSimplifiedTillDepth[tileX, tileZ] = tillDepth;
                groundGridReference.gridMapSimplified[tileX, tileZ] = true;
                addSoilDepthDecal(tileX, tileZ);
            }
        }
        catch (System.Exception)
        {
        }
    }

    public void ReceiveGift(string nameOfGift)
    {
        // Passes the gift name straight to AddItemToInventory.
        AddItemToInventory(nameOfGift);
    }

    /// <summary>
    /// For a target at (0, 0, 0), the stork starts at (-5, 10, -0.3), drops off at (0, 1.5, -0.3)
    /// and leaves from (5, 10, -0.3). The chick starts above the target with a random x offset
    /// between -0.2 and 0.2.
    /// </summary>
    public void SpawnCreatureWithStork(GameObject obj)
    {
        Vector3 targetPosition = obj.transform.position;
        Vector3 storkStart = targetPosition + new Vector3(-5f, 10f, -0.3f);
        GameObject stork = Object.Instantiate(storkPrefab, storkStart, Quaternion.identity);
        stork.GetComponent<StorkAI>().DropOffV3 = targetPosition + new Vector3(0f, 1.5f, -0.3f);
        stork.GetComponent<StorkAI>().DisappearV3 = targetPosition + new Vector3(5f, 10f, -0.3f);
        Vector3 chickStart = targetPosition + new Vector3(0f, 10f, -0.3f) + new Vector3(Random.Range(-0.2f, 0.2f), 0f, 0f);
        GameObject chick = Object.Instantiate(chickPrefab, chickStart, Quaternion.identity);
        // Setting transform.parent keeps the chick's world position. It then rides with the
        // stork's grandchild while inactive.
        chick.transform.parent = stork.transform.GetChild(0).GetChild(0);
        chick.gameObject.SetActive(value: false);
    }

    /// <summary>
    /// Calls followPlayer and clears PetWasFollowingWhenSaved. The reference is set to null even
    /// when it was already null, so calling this again does nothing.
    /// </summary>
    private void MakePetFollowAgain_ThatStoppedOverNight()
    {
        if (PetThatStoppedFollowingOverNightRef != null)
        {
            CreatureStats component = PetThatStoppedFollowingOverNightRef.GetComponent<CreatureStats>();
            component.followPlayer();
            component.PetWasFollowingWhenSaved = false;
        }
        PetThatStoppedFollowingOverNightRef = null;
    }

    /// <summary>
    /// Reads CreatureStats from tempGameObject or one of its parents, grants 2 experience and
    /// restores the pet by the item's heal amounts. Happiness rises only on the first feed of the
    /// day, since fedToday goes from 0 to 1. The food stack then drops by one.
    /// </summary>
    public void FeedPet(GameObject tempGameObject, ItemData refToItemData)
    {
        CreatureStats componentInParent = tempGameObject.GetComponentInParent<CreatureStats>();
        PlayerGainExp(2);
        // The eating animation plays only when the inventory, shipping bin, fridge and storage bin
        // are all closed. It requires a creatureAnimation component on tempGameObject itself.
        if (!inventoryOpen && !ShippingBinInventoryRef.activeSelf && !FridgeInventoryRef.activeSelf && !StorageBinInventoryRef.activeSelf)
        {
            tempGameObject.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Eating);
        }
        bool consumeFromStack = true;
        int amountFed = 1;
        componentInParent.restore(refToItemData.healHPAmt, refToItemData.healEnergyAmt, amountFed);
        componentInParent.feedCounter = 0;
        if (componentInParent.fedToday == 0)
        {
            componentInParent.ChangeHappiness(3, -1);
        }
        componentInParent.fedToday = 1;
        referenceAudioScript.PlaySFX("Pet Eat", tempGameObject.transform.parent.transform.position);
        string itemName = refToItemData.itemName;
        AddEatingFoodStatusEffectToPet(itemName, tempGameObject.transform.parent.gameObject);
        NameOfFoodBeingFedToPet = itemName;
        if (amountFed == 0)
        {
            return;
        }
        if (consumeFromStack)
        {
            refToItemData.stackAmt--;
            refToItemData.transform.gameObject.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = refToItemData.stackAmt.ToString();
            // The stack label is cleared at 1 or fewer. For example, 3 becomes 2 and shows "2", 2
            // becomes 1 and shows nothing, and 1 becomes 0.
            if (refToItemData.stackAmt <= 1)
            {
                refToItemData.transform.gameObject.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = "";
            }
        }
        // An empty stack has its slot object destroyed, and SetAsNotItemIsPickedUp is called.
        if (refToItemData.stackAmt <= 0)
        {
            UnityEngine.Object.Destroy(refToItemData.transform.gameObject);
            SetAsNotItemIsPickedUp();
        }
    }
}
