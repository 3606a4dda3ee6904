/*
 * Creates items, bombs, environmental fixtures, furniture and creatures in the scene, parenting
 * most of them under the scene-data, creature or enemy containers. Most spawners that place on the
 * terrain cast a ray straight down onto terrainMask to find the surface height. Spawners that
 * write to the shared ray and Cachedhit fields read Cachedhit right after their own raycast, so
 * nothing may run between the two. The grid spawners also check or pass tiles to SetGroundTileData
 * and register the new object through referenceToAstarPath.UpdatePlacedFixture.
 * ReturnEnvironmentalFixturePath turns a fixture name into a resource path and is shared by the
 * grid spawners. The creature spawners set gender and type before they generate visual genetics.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using System;
using Pathfinding;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Slots for spawned televisions: spawnFixtureOnGridUsingRawPosition writes each new television
    /// into the first null slot, and when no slot is null the television is kept only in
    /// referenceToTelevision.
    /// </summary>
    public GameObject[] referenceToArrayOfTelevisions;
    /// <summary>
    /// Overwritten with every television spawned through spawnFixtureOnGridUsingRawPosition, so it
    /// holds the most recent one.
    /// </summary>
    public GameObject referenceToTelevision;
    /// <summary>
    /// Read by spawnFixtureOnGrid when specialPlacement is 1, to reject positions too close on the
    /// x or z axis to any object in this list.
    /// </summary>
    List<GameObject> tempScarecrowsInScene = new List<GameObject>();

    /// <summary>
    /// Rebuilds a saved item at tempVec3 exactly as given, with no ground raycast, then copies each
    /// saved field onto the ItemData of the default item prefab.
    /// </summary>
    public void SpawnItemOnTerrainOnlyForLoading(string spawnName, Vector3 tempVec3, bool spawnInCircleAroundPosition = false, float spawnCircleRadius = 1f, bool suction = false, int stackAmt = 1, int durabilityAmt = 0, int durabilityAmtMax = 0, int durabilityAmt2 = 0, int durabilityAmtMax2 = 0, int fuelAmt = 0, bool atExactPosition = false, string gender = "", float chickenBeakColorR = 1f, float chickenBeakColorG = 1f, float chickenBeakColorB = 1f, float chickenHeadColorR = 1f, float chickenHeadColorG = 1f, float chickenHeadColorB = 1f, float chickenBodyColorR = 1f, float chickenBodyColorG = 1f, float chickenBodyColorB = 1f, float chickenFeetColorR = 1f, float chickenFeetColorG = 1f, float chickenFeetColorB = 1f, int chickenBeakType = 0, int chickenHeadType = 0, int chickenBodyType = 0, int chickenFeetType = 0, float customBounceHeight = 0f, bool hasAlreadyTriedToAutoPickup = false, float SpecialItemValueModifier = 1f)
    {
        GameObject tempItem = Instantiate((GameObject)Spawn.Load("Items/Default Item"), tempVec3, Quaternion.identity);
        ItemData tempItemData = tempItem.GetComponent<ItemData>();
        tempItemData.itemName = spawnName;
        // Both calls come after itemName is assigned, and setExtraItemInfo gets the same name
        // string.
        tempItemData.setExtraItemInfo(spawnName);
        tempItemData.setSprite();

        tempItem.transform.parent = referenceToSceneData.transform;
        tempItem.name = spawnName;
        tempItemData.stackAmt = stackAmt;
        tempItemData.durabilityAmt = durabilityAmt;
        tempItemData.durabilityAmtMax = durabilityAmtMax;
        // CalculateValue runs before the second durability pair, fuel, gender and
        // SpecialItemValueModifier are assigned below, so at this point it can only see the name,
        // stack and first durability values set above.
        tempItemData.CalculateValue();
        tempItemData.durabilityAmt2 = durabilityAmt2;
        tempItemData.durabilityAmtMax2 = durabilityAmtMax2;
        tempItemData.fuelAmt = fuelAmt;
        tempItemData.gender = gender;
        tempItemData.chickenBeakColorR = chickenBeakColorR;
        tempItemData.chickenBeakColorG = chickenBeakColorG;
        tempItemData.chickenBeakColorB = chickenBeakColorB;
        tempItemData.chickenHeadColorR = chickenHeadColorR;
        tempItemData.chickenHeadColorG = chickenHeadColorG;
        tempItemData.chickenHeadColorB = chickenHeadColorB;
        tempItemData.chickenBodyColorR = chickenBodyColorR;
        tempItemData.chickenBodyColorG = chickenBodyColorG;
        tempItemData.chickenBodyColorB = chickenBodyColorB;
        tempItemData.chickenFeetColorR = chickenFeetColorR;
        tempItemData.chickenFeetColorG = chickenFeetColorG;
        tempItemData.chickenFeetColorB = chickenFeetColorB;
        tempItemData.chickenBeakType = chickenBeakType;
        tempItemData.chickenHeadType = chickenHeadType;
        tempItemData.chickenBodyType = chickenBodyType;
        tempItemData.chickenFeetType = chickenFeetType;
        tempItemData.hasAlreadyTriedToAutoPickup = hasAlreadyTriedToAutoPickup;
        tempItemData.SpecialItemValueModifier = SpecialItemValueModifier;
        if (customBounceHeight > 0)
        {
            suction = false;
        }

        suction = false;

        if (suction)
        {
            tempItem.transform.GetComponent<suctionPickup>().suction = true;
        }
    }

    /// <summary>
    /// Drops a live bomb onto the terrain under tempVec3, and spawns nothing when no terrain is hit
    /// within 100 units below that point. Names containing "Live Exploding Barrel" load their own
    /// prefab and sit flush on the surface. Every other name uses the default item prefab 0.42
    /// above it, so a hit at y = 3.1 places it at y = 3.52.
    /// </summary>
    public void spawnBombOnTerrain(string spawnName, Vector3 tempVec3)
    {
        Vector3 spawnPosVariation = new Vector3(0, 0, 0);

        Vector3 tempPos = tempVec3 + spawnPosVariation;
        Vector3 tempPosFinal = tempVec3 + spawnPosVariation;
        bool hitGround = false;
        RaycastHit hit;
        // The ray starts at the given point itself, so the start must be above the ground; a start
        // below the terrain surface finds no hit.
        if (Physics.Raycast(new Ray(tempPos, Vector3.down), out hit, 100f, terrainMask))
        {
            tempPosFinal.y = hit.point.y;
            hitGround = true;
        }
        if (hitGround)
        {
            float bombHeight = 0.42f;
            if (spawnName.Contains("Live Exploding Barrel"))
            {
                bombHeight = 0f;
                tempPos.y = tempPosFinal.y + bombHeight;
                // The prefab path is "Items/" plus the full spawnName, so the name must match an
                // asset under that folder.
                GameObject tempBomb = Instantiate((GameObject)Spawn.Load("Items/" + spawnName), tempPos, Quaternion.identity, referenceToSceneData.transform);
                tempBomb.name = spawnName;
                tempBomb.GetComponent<bomb>().liveBomb = true;
                referenceAudioScript.PlaySFX("Fuse", tempV3, 0.5f, 1f);
            }
            else
            {
                tempPos.y = tempPosFinal.y + bombHeight;
                // The default item prefab must carry a bomb component, or the next assignment
                // throws.
                GameObject tempBomb = Instantiate((GameObject)Spawn.Load("Items/Default Item"), tempPos, Quaternion.identity, referenceToSceneData.transform);
                tempBomb.name = spawnName;
                tempBomb.GetComponent<bomb>().liveBomb = true;
                referenceAudioScript.PlaySFX("Fuse", tempV3, 0.5f, 1f);
            }

        }
    }

    /// <summary>
    /// Spawns an item on the ground with suction pickup turned on, either straight below tempVec3
    /// or on a ring around it.
    /// </summary>
    public void spawnItemOnTerrainOnlySuction(string spawnName, Vector3 tempVec3, bool spawnInCircleAroundPosition = false, float spawnCircleRadius = 1f)
    {
        Vector3 spawnPosVariation = new Vector3(0, 0, 0);
        if (spawnInCircleAroundPosition)
        {
            // The normalized sample gives only a direction, and the length is then drawn between
            // spawnCircleRadius and spawnCircleRadius + 0.2. With a radius of 1, the item lands 1
            // to 1.2 units from the centre. A zero sample stays zero after Normalize, so the item
            // then lands at the centre.
            Vector2 rng = UnityEngine.Random.insideUnitCircle;
            rng.Normalize();
            rng *= UnityEngine.Random.Range(spawnCircleRadius, spawnCircleRadius + 0.2f);

            spawnPosVariation = new Vector3(rng.x, 0, rng.y);
        }
        Vector3 tempPos = tempVec3 + spawnPosVariation;
        Vector3 tempPosFinal = tempVec3 + spawnPosVariation;
        bool hitGround = false;
        RaycastHit hit;
        // If no terrain lies within 100 units below the offset point, nothing is spawned.
        if (Physics.Raycast(new Ray(tempPos, Vector3.down), out hit, 100f, terrainMask))
        {
            tempPosFinal.y = hit.point.y;
            hitGround = true;
        }
        if (hitGround)
        {
            float itemHeight = 0.42f;
            // Same 0.42 lift above the hit point that spawnBombOnTerrain uses for non-barrel
            // bombs.
            tempPos.y = tempPosFinal.y + itemHeight;
            GameObject tempItem = Instantiate((GameObject)Spawn.Load("Items/Default Item"), tempPos, Quaternion.identity);
            ItemData tempItemData = tempItem.GetComponent<ItemData>();
            tempItemData.itemName = spawnName;
            tempItemData.setExtraItemInfo(spawnName);
            tempItemData.setSprite();
            tempItem.transform.parent = referenceToSceneData.transform;
            tempItem.name = spawnName;

            // The default item prefab must carry a suctionPickup component, or this line throws
            // after the item already exists.
            tempItem.transform.GetComponent<suctionPickup>().suction = true;
        }
    }

    /// <summary>
    /// Maps a fixture name to a resource path by checking substrings in order, and the first match
    /// wins. More specific names therefore have to be tested before any name they contain, and
    /// anything unmatched falls through to Environment/Misc. A null name throws on the first
    /// Contains call. Any name containing "Tree" goes to Trees even if it also contains a later
    /// keyword.
    /// </summary>
    public string ReturnEnvironmentalFixturePath(string name)
    {
        string tempPath = "";

        //BIG
        if (name.Contains("Tree"))
        {
            tempPath = "Environment/Trees/" + name;
        }
        else if (name.Contains("Dark Red Mountain Rock"))
        {
            // Must stay ahead of the "Red Mountain Rock" test, because every "Dark Red Mountain
            // Rock" name also contains that shorter phrase.
            tempPath = "Environment/Rocks/Dark Red Mountain Rocks/" + name;
        }
        else if (name.Contains("Red Lava Mountain Rock"))
        {
            // Lava variants share the folder of the plain red rocks; they are listed separately
            // only because the shorter phrase test comes after them.
            tempPath = "Environment/Rocks/Red Mountain Rocks/" + name;
        }
        else if (name.Contains("Red Mountain Rock"))
        {
            tempPath = "Environment/Rocks/Red Mountain Rocks/" + name;
        }
        else if (name.Contains("Black Lava Mountain Rock"))
        {
            // Black lava rocks likewise share the plain black rock folder.
            tempPath = "Environment/Rocks/Black Mountain Rocks/" + name;
        }
        else if (name.Contains("Black Mountain Rock"))
        {
            tempPath = "Environment/Rocks/Black Mountain Rocks/" + name;
        }
        else if (name.Contains("Molten Mountain Rock"))
        {
            tempPath = "Environment/Rocks/Molten Mountain Rocks/" + name;
        }
        else if (name.Contains("Slime Rock"))
        {
            tempPath = "Environment/Rocks/Slime Rocks/" + name;
        }
        else if (name.Contains("Ocean Rock"))
        {
            tempPath = "Environment/Rocks/Ocean Rocks/" + name;
        }
        else if (name.Contains("Dark Gray Rock"))
        {
            // "Dark Gray Rock" and "Light Gray Rock" are tested before "Gray Rock", which both of
            // them contain.
            tempPath = "Environment/Rocks/Dark Gray Rocks/" + name;
        }
        else if (name.Contains("Ice Rock"))
        {
            tempPath = "Environment/Rocks/Ice Rocks/" + name;
        }
        else if (name.Contains("Light Gray Rock"))
        {
            tempPath = "Environment/Rocks/Light Gray Rocks/" + name;
        }
        else if (name.Contains("Sienna Rock"))
        {
            tempPath = "Environment/Rocks/Sienna Rocks/" + name;
        }
        else if (name.Contains("Tan Rock"))
        {
            tempPath = "Environment/Rocks/Tan Rocks/" + name;
        }
        else if (name.Contains("White Rock"))
        {
            tempPath = "Environment/Rocks/White Rocks/" + name;
        }
        else if (name.Contains("Forest Rock"))
        {
            tempPath = "Environment/Rocks/Forest Rocks/" + name;
        }
        else if (name.Contains("Gray Rock"))
        {
            // Reached only by gray names that did not match the dark or light variants above.
            tempPath = "Environment/Rocks/Gray Rocks/" + name;
        }
        else if (name.Contains("Wall Rock"))
        {
            tempPath = "Environment/Rocks/Wall Rocks/" + name;
        }
        else if (name.Contains("Bush A") || name.Contains("Bush B") || name.Contains("Bush C") || name.Contains("Bush D") || name.Contains("Bush E") || name.Contains("Bush F") || name.Contains("Bush G") || name.Contains("Bush H") || name.Contains("Bush I") || name.Contains("Large Bush"))
        {
            tempPath = "Environment/Bushes/Bushes/" + name;
        }
        else if (name.Contains("Bush"))
        {
            tempPath = "Environment/Bushes/Berry Bushes/" + name;
        }
        else if (name.Contains("Petrified Hollow Log"))
        {
            // Tested before "Hollow Log", which this name contains.
            tempPath = "Environment/Logs/Petrified Hollow Logs/" + name;
        }
        else if (name.Contains("Burnt"))
        {
            // Matches any remaining name containing "Burnt", not only logs, as long as no earlier
            // branch such as Tree or a rock phrase caught it first.
            tempPath = "Environment/Logs/Burnt Logs/" + name;
        }
        else if (name.Contains("Hollow Log"))
        {
            tempPath = "Environment/Logs/Hollow Logs/" + name;
        }
        else if (name.Contains("Dark Log"))
        {
            tempPath = "Environment/Logs/Dark Logs/" + name;
        }
        else if (name.Contains("Beach Log"))
        {
            tempPath = "Environment/Logs/Beach Logs/" + name;
        }
        else if (name.Contains("Log"))
        {
            // Generic log fallback, reached only after every more specific log phrase has failed.
            tempPath = "Environment/Logs/Logs/" + name;
        }

        else if (name.Contains("Mound"))
        {
            tempPath = "Environment/Mounds/" + name;
        }

        //LITTLE
        else if (name.Contains("Mushroom"))
        {
            tempPath = "Environment/Weeds/Mushrooms/" + name;
        }
        else if (name.Contains("Grass Weed"))
        {
            tempPath = "Environment/Weeds/Grass Weeds/" + name;
        }
        else if (name.Contains("Underwater Weed"))
        {
            tempPath = "Environment/Weeds/Underwater Weeds/" + name;
        }
        else if (name.Contains("Beach Weed"))
        {
            tempPath = "Environment/Weeds/Beach Weeds/" + name;
        }
        else if (name.Contains("Beach Flower"))
        {
            // "Beach Flower" comes before the plain "Flower" test, which it contains.
            tempPath = "Environment/Weeds/Beach Flowers/" + name;
        }
        else if (name.Contains("Flower"))
        {
            tempPath = "Environment/Weeds/Flowers/" + name;
        }
        else if (name.Contains("Destructible") || name.Contains("Exploding") || name.Contains("Metal Barrel"))
        {
            tempPath = "Environment/Destructible/" + name;
        }
        else
        {
            // Any name matched by no branch above is loaded from the Misc folder.
            tempPath = "Environment/Misc/" + name;
        }


        return tempPath;
    }

    /// <summary>
    /// Places an environmental fixture on integer tile (xPosS, zPosS) only if every tile in its
    /// footprint is free in gridMapSimplified. Names containing "Massive" cover four tiles from x-1
    /// to x+2, names containing "Large" cover x and x+1, and all others cover a single tile.
    /// Surface height comes from a raycast at the tile centre. Each tile in the footprint goes to
    /// SetGroundTileData, and the result is registered for pathfinding.
    /// </summary>
    public void spawnFixtureOnGrid(string name, int xPosS, int zPosS, int onlySpawnIfFlatGround = 0, int daysOld = -1, int specialPlacement = 0, bool specialParent = false, GameObject specialParentGameObject = null, bool newIsPlacedByHand = true, int reverseInventoryArrayRotation = 0)
    {

        // Any exception, such as an out-of-range grid index or a missing component, is caught and
        // discarded. The call then simply ends, and any tile data or objects created before the
        // failure remain.
        try
        {
            //Prevents spawning on top of an occupied tile
            groundGrid tempGrid = t.GetComponent<groundGrid>();
            bool spawnFixtureInOpenTiles = false;
            // "Massive" is tested before "Large", so a name containing both uses the four-tile
            // footprint.
            if (name.Contains("Massive"))
            {
                // For xPosS = 5, tiles 4, 5, 6 and 7 must be inside the grid width and free. Only
                // x is bounds-checked here; zPosS is used as given.
                if (xPosS - 1 >= 0 && xPosS + 2 < tempGrid.w)
                {
                    if (!tempGrid.gridMapSimplified[xPosS - 1, zPosS] && !tempGrid.gridMapSimplified[xPosS, zPosS] && !tempGrid.gridMapSimplified[xPosS + 1, zPosS] && !tempGrid.gridMapSimplified[xPosS + 2, zPosS])
                    {
                        spawnFixtureInOpenTiles = true;
                    }
                }
            }
            else if (name.Contains("Large") || name.Contains("Large_FallenStump"))//If its large, check if right tile is open too
            {
                // Only the right edge is checked, because this footprint never extends to the
                // left.
                if (xPosS + 1 < tempGrid.w)
                {
                    if (!tempGrid.gridMapSimplified[xPosS, zPosS] && !tempGrid.gridMapSimplified[xPosS + 1, zPosS])
                    {
                        spawnFixtureInOpenTiles = true;
                    }
                }
            }
            else
            {
                // Single-tile names get no bounds check, so an index outside the grid throws and
                // is swallowed by the catch below.
                if (!tempGrid.gridMapSimplified[xPosS, zPosS])
                {
                    spawnFixtureInOpenTiles = true;
                }
            }

            // When any tile in the footprint is occupied, the method returns without spawning
            // anything.
            if (spawnFixtureInOpenTiles)
            {
                bool terrainIsFlat = true;

                // The ray starts at y = 300 above the tile centre and reaches 310 units down,
                // which covers terrain down to y = -10.
                ray = new Ray(new Vector3(xPosS + 0.5f, 300, zPosS + 0.5f), new Vector3(0, -1f, 0));
                Physics.Raycast(ray, out Cachedhit, 310, terrainMask);
                float spawnHeightAdjustment = 0f;

                if (onlySpawnIfFlatGround == 1)
                {
                    terrainIsFlat = true;
                }
                if (terrainIsFlat)
                {
                    // With specialPlacement 1, the spawn is rejected if any tracked object is
                    // within 8 units on the x axis or on the z axis. This rejects a whole band
                    // rather than a circle: an existing object at x = 20 blocks a new one at x =
                    // 25 even when their z values are far apart.
                    if (specialPlacement == 1)
                    {
                        for (int i = 0; i < tempScarecrowsInScene.Count; i++)
                        {
                            if (Math.Abs(xPosS - tempScarecrowsInScene[i].transform.position.x) < 8)
                            {
                                return;
                            }
                            else if (Math.Abs(zPosS - tempScarecrowsInScene[i].transform.position.z) < 8)
                            {
                                return;
                            }
                        }
                        // This path passes only the single tile to SetGroundTileData, even for
                        // names the footprint check above treated as Large or Massive.
                        SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                        Vector3 tempyV3 = new Vector3(xPosS + 0.5f, Cachedhit.point.y + spawnHeightAdjustment, zPosS + 0.5f);
                        // Small random z offset of up to ±0.09 units.
                        tempyV3 = new Vector3(tempyV3.x, tempyV3.y, tempyV3.z + UnityEngine.Random.Range(-0.09f, 0.09f));
                        // When specialParent is true, specialParentGameObject must be set, or this
                        // throws and the catch swallows it after the tile has already been passed
                        // to SetGroundTileData.
                        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load(ReturnEnvironmentalFixturePath(name)), tempyV3, Quaternion.identity, specialParent ? specialParentGameObject.transform : referenceToSceneData.transform) as GameObject;
                        tempSpawn.name = name;

                        // Turns the fixture half a degree about the vertical axis.
                        tempSpawn.transform.Rotate(0, -0.5f, 0);
                        referenceToAstarPath.UpdatePlacedFixture(tempSpawn);
                    }
                    else
                    {
                        Vector3 tempyV3;
                        if (name.Contains("Massive"))
                        {
                            SetGroundTileData(xPosS - 1, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS + 1, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS + 2, zPosS, 0, 0, true, true, false, false);

                            // The four tiles span x from xPosS - 1 to xPosS + 3, so their centre
                            // is xPosS + 1. For xPosS = 5 the fixture sits at x = 6.
                            tempyV3 = new Vector3(xPosS + 1, Cachedhit.point.y + spawnHeightAdjustment, zPosS + 0.5f);
                        }
                        else if (name.Contains("Large"))
                        {
                            SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                            SetGroundTileData(xPosS + 1, zPosS, 0, 0, true, true, false, false);

                            // The two tiles span xPosS to xPosS + 2, so the centre is again xPosS
                            // + 1.
                            tempyV3 = new Vector3(xPosS + 1, Cachedhit.point.y + spawnHeightAdjustment, zPosS + 0.5f);
                        }
                        else
                        {
                            SetGroundTileData(xPosS, zPosS, 0, 0, true, true, false, false);
                            tempyV3 = new Vector3(xPosS + 0.5f, Cachedhit.point.y + spawnHeightAdjustment, zPosS + 0.5f);
                        }
                        tempyV3 = new Vector3(tempyV3.x, tempyV3.y, tempyV3.z + UnityEngine.Random.Range(-0.09f, 0.09f));
                        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load(ReturnEnvironmentalFixturePath(name)), tempyV3, Quaternion.identity, referenceToSceneData.transform) as GameObject;
                        tempSpawn.name = name;

                        if (name.Contains("Tree") || name.Contains("Bush"))
                        {
                            // A daysOld of -1 means no age was given, and Random.Range(10, 16) on
                            // integers then picks an age from 10 to 15. Any other value is passed
                            // through unchanged.
                            if (daysOld == -1)
                            {
                                // Names containing Tree or Bush need an InteractableStump in the
                                // prefab's children. Without one, this throws after the spawn and
                                // tile data are already in place, and the rotation and pathfinding
                                // update below are skipped.
                                tempSpawn.transform.GetComponentInChildren<InteractableStump>().ManuallySetAgeOfNewTree(UnityEngine.Random.Range(10, 16));
                            }
                            else
                            {
                                tempSpawn.transform.GetComponentInChildren<InteractableStump>().ManuallySetAgeOfNewTree(daysOld);
                            }

                        }

                        tempSpawn.transform.Rotate(0, -0.5f, 0);
                        referenceToAstarPath.UpdatePlacedFixture(tempSpawn);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Places a prefab from the Fixtures folder at an exact position and scale, without raycasting,
    /// tile data or pathfinding registration. It only calls PetCantWalkHereFunction when the
    /// spawned root has that component.
    /// </summary>
    public void spawnFixtureOnGridUsingRawPositionManual(string name, float xPos, float yPos, float zPos, float scaleX, float scaleY, float scaleZ)
    {
        Vector3 tempyV3 = new Vector3(xPos, yPos, zPos);
        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Fixtures/" + name), tempyV3, Quaternion.identity, referenceToSceneData.transform) as GameObject;
        tempSpawn.transform.localScale = new Vector3(scaleX, scaleY, scaleZ);
        tempSpawn.name = name;
        if (tempSpawn.GetComponent<PetCantWalkHere>() != null)
        {
            tempSpawn.GetComponent<PetCantWalkHere>().PetCantWalkHereFunction();
        }
    }

    /// <summary>
    /// Drops a Fixtures prefab onto the terrain surface at a free position. It neither touches grid
    /// tiles nor registers the object for pathfinding.
    /// </summary>
    public void SpawnFixtureNotOccupyingGrid(string name, float xPos, float zPos)
    {
        ray = new Ray(new Vector3(xPos, 300, zPos), new Vector3(0, -1f, 0));
        Physics.Raycast(ray, out Cachedhit, 310, terrainMask);
        float spawnHeightAdjustment = 0f;

        Vector3 tempyV3 = new Vector3(xPos, Cachedhit.point.y + spawnHeightAdjustment, zPos);
        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Fixtures/" + name), tempyV3, Quaternion.identity) as GameObject;
        tempSpawn.transform.parent = referenceToSceneData.transform;
        tempSpawn.name = name;
    }

    /// <summary>
    /// Places a fixture at a raw world position on the terrain surface, choosing the prefab folder
    /// and extra setup by name category. It then passes the covered tile or tiles to
    /// SetGroundTileData, and for mounds it resets the tile's till and water values. Exceptions are
    /// caught and discarded.
    /// </summary>
    public void spawnFixtureOnGridUsingRawPosition(string name, float xPos, float zPos, List<SavedItemData> items = null)
    {
        try
        {
            int terrainIsFlat = 1;

            ray = new Ray(new Vector3(xPos, 300, zPos), new Vector3(0, -1f, 0));
            Physics.Raycast(ray, out Cachedhit, 310, terrainMask);
            float spawnHeightAdjustment = 0f;

            if (terrainIsFlat != 0)
            {
                Vector3 tempyV3 = new Vector3(xPos, Cachedhit.point.y + spawnHeightAdjustment, zPos);

                // "Chest" is tested first, so any name containing it is treated as a chest even if
                // it also contains a later keyword such as "Wooden".
                if (name.Contains("Chest"))
                {
                    GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Fixtures/" + name), tempyV3, Quaternion.identity) as GameObject;

                    tempSpawn.transform.parent = referenceToSceneData.transform;
                    tempSpawn.name = name;
                    referenceToAstarPath.UpdatePlacedFixture(tempSpawn);

                    if (items != null)
                    {
                        // Copies only name, stack, both durability pairs and slot number from each
                        // saved entry. The entries are appended in list order to the chest's saved
                        // item list on its first child, which must carry an InteractableFixture.
                        for (int k = 0; k < items.Count; k++)
                        {
                            ItemData tempItemData = new ItemData();
                            tempItemData.itemName = items[k].name;
                            tempItemData.stackAmt = items[k].stackAmt;
                            tempItemData.durabilityAmt = items[k].durabilityAmt;
                            tempItemData.durabilityAmtMax = items[k].durabilityAmtMax;
                            tempItemData.durabilityAmt2 = items[k].durabilityAmt2;
                            tempItemData.durabilityAmtMax2 = items[k].durabilityAmtMax2;
                            tempItemData.storedInSlotNumber = items[k].storedInSlotNumber;

                            tempSpawn.transform.GetChild(0).GetComponent<InteractableFixture>().savedChestItemsList.Add(tempItemData);
                        }
                    }

                }
                else if (name.Equals("Pet Cant Walk Here"))
                {
                    GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Fixtures/" + name), tempyV3, Quaternion.identity) as GameObject;
                    tempSpawn.transform.parent = referenceToSceneData.transform;
                    tempSpawn.name = name;
                }
                else if (name.Contains("Starting Box") || name.Contains("Wooden") || name.Contains("Fence") || name.Contains("Furnace") || name.Contains("Saw") || name.Contains("Compost Bin") || name.Contains("Shipping Bin") || name.Contains("Crafting Station") || name.Contains("Kitchen") || name.Contains("Television") || name.Contains("Fireplace") || name.Contains("Bed") || name.Contains("Bridge") || name.Contains("Hot Springs"))
                {
                    GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Fixtures/" + name), tempyV3, Quaternion.identity) as GameObject;
                    tempSpawn.transform.parent = referenceToSceneData.transform;

                    tempSpawn.name = name;

                    referenceToAstarPath.UpdatePlacedFixture(tempSpawn);

                    // The newest television always replaces referenceToTelevision. It also fills
                    // the first empty array slot, and the loop's break stops it from filling more
                    // than one.
                    if (name.Contains("Television"))
                    {
                        referenceToTelevision = tempSpawn;
                        for (int k = 0; k < referenceToArrayOfTelevisions.Length; k++)
                        {
                            if (referenceToArrayOfTelevisions[k] == null)
                            {
                                referenceToArrayOfTelevisions[k] = tempSpawn;
                                break;
                            }
                        }
                    }
                }
                else//Environmental
                {
                    // Every name not caught above is treated as environmental and resolved through
                    // ReturnEnvironmentalFixturePath.
                    GameObject tempSpawn = Instantiate((GameObject)Spawn.Load(ReturnEnvironmentalFixturePath(name)), tempyV3, Quaternion.identity) as GameObject;
                    tempSpawn.transform.parent = referenceToSceneData.transform;
                    tempSpawn.name = name;
                    referenceToAstarPath.UpdatePlacedFixture(tempSpawn);
                }


                // These two structures also cover the tile one unit to the left. The centre
                // position is then passed again by the unconditional call below.
                if (name.Contains("Shipping Bin") || name.Contains("Crafting Station"))
                {
                    SetGroundTileData(xPos - 1, zPos, 0, 0, true, true, false, false);
                    SetGroundTileData(xPos, zPos, 0, 0, true, true, false, false);
                }
                SetGroundTileData(xPos, zPos, 0, 0, true, true, false, false);

                // Mounds floor the position to tile indices, so xPos = 12.5 gives tile 12. They
                // then zero that tile's till depth and water amount and remove its decal.
                if (name.Contains("Mound"))
                {
                    int xPosS = (int)Mathf.Floor(xPos);
                    int zPosS = (int)Mathf.Floor(zPos);
                    groundGridReference.gridMapSimplifiedTillDepth[xPosS, zPosS] = 0;
                    groundGridReference.gridMapSimplifiedWaterAmt[xPosS, zPosS] = 0;
                    RemoveDecalAtPosition(xPosS, zPosS);
                }
            }
        }

        catch
        {
        }
    }

    /// <summary>
    /// Places a Fixtures prefab at an exact 3D position, rotated xRot degrees about the world x
    /// axis (-90 by default), with no grid or pathfinding updates.
    /// </summary>
    public void SpawnFixtureOnGridUsingRawPosition3D(string name, float xPos, float yPos, float zPos, float xRot = -90f)
    {
        Vector3 tempyV3 = new Vector3(xPos, yPos, zPos);
        Quaternion tempQuat = (Quaternion.AngleAxis(xRot, Vector3.right));
        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Fixtures/" + name), tempyV3, tempQuat) as GameObject;
        tempSpawn.transform.parent = referenceToSceneData.transform;

        tempSpawn.name = name;
    }

    /// <summary>
    /// Places furniture only if the floored tile is free in groundGridReference.gridMapSimplified;
    /// for example, 3.7 floors to tile 3. Position or tile indices outside the grid throw to the
    /// caller, since there is no try block here. The furniture is then registered for pathfinding,
    /// and its tile is passed to SetGroundTileData.
    /// </summary>
    public void spawnFurnitureOnGridUsingRawPosition(string name, float xPos, float zPos, bool flip = false)
    {
        int hor = (int)Mathf.Floor(xPos);
        int vert = (int)Mathf.Floor(zPos);
        if (!groundGridReference.gridMapSimplified[hor, vert])
        {
            int terrainIsFlat = 1;

            ray = new Ray(new Vector3(xPos, 300, zPos), new Vector3(0, -1f, 0));
            Physics.Raycast(ray, out Cachedhit, 310, terrainMask);
            float spawnHeightAdjustment = 0f;

            if (terrainIsFlat != 0)
            {
                Vector3 tempyV3 = new Vector3(xPos, Cachedhit.point.y + spawnHeightAdjustment, zPos);
                GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Fixtures/" + name), tempyV3, Quaternion.identity) as GameObject;
                tempSpawn.transform.parent = referenceToSceneData.transform;
                tempSpawn.name = name;
                if (flip)
                {
                    // Flip(2) is called on the InteractableFurniture found in the children, so the
                    // prefab needs one whenever flip is true.
                    tempSpawn.GetComponentInChildren<InteractableFurniture>().Flip(2);
                }
                referenceToAstarPath.UpdatePlacedFixture(tempSpawn);
                SetGroundTileData(xPos, zPos, 0, 0, true, true, false, false);
            }
        }
    }

    /// <summary>
    /// Spawns a pet prefab under the creature container at an exact position. It then runs
    /// RandomizeGenetics(false, 0), followed by GenerateAllVisualGenetics.
    /// </summary>
    public void SpawnCreature(string name, float xPos, float yPos, float zPos)
    {
        Vector3 tempyV3 = new Vector3(xPos, yPos, zPos);


        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Creatures/Pets/" + name), tempyV3, Quaternion.identity, creaturesInSceneReference.transform) as GameObject;
        tempSpawn.name = name;
        CreatureSpriteConstruction tempInstance = tempSpawn.GetComponentInChildren<CreatureSpriteConstruction>();
        tempInstance.RandomizeGenetics(false, 0);
        tempInstance.GenerateAllVisualGenetics();
    }

    /// <summary>
    /// Skips RandomizeGenetics, so GenerateAllVisualGenetics works from the values the instantiated
    /// CreatureSpriteConstruction already holds.
    /// </summary>
    public void SpawnCreatureNoRandomGenetics(string name, float xPos, float yPos, float zPos)
    {
        Vector3 tempyV3 = new Vector3(xPos, yPos, zPos);


        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Creatures/Pets/" + name), tempyV3, Quaternion.identity, creaturesInSceneReference.transform) as GameObject;
        tempSpawn.name = name;
        CreatureSpriteConstruction tempInstance = tempSpawn.GetComponentInChildren<CreatureSpriteConstruction>();
        tempInstance.GenerateAllVisualGenetics();
    }

    /// <summary>
    /// Same steps as SpawnCreature, but the new object is returned so the caller can keep
    /// configuring it.
    /// </summary>
    public GameObject SpawnCreature_ReturnGameObjectRef(string name, float xPos, float yPos, float zPos)
    {
        Vector3 tempyV3 = new Vector3(xPos, yPos, zPos);


        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Creatures/Pets/" + name), tempyV3, Quaternion.identity, creaturesInSceneReference.transform) as GameObject;
        tempSpawn.name = name;
        CreatureSpriteConstruction tempInstance = tempSpawn.GetComponentInChildren<CreatureSpriteConstruction>();
        tempInstance.RandomizeGenetics(false, 0);
        tempInstance.GenerateAllVisualGenetics();

        return tempSpawn;
    }
    /// <summary>
    /// Same as SpawnCreature_ReturnGameObjectRef, except that afterwards it clears playerOwnsPet,
    /// which needs a CreatureStats on the spawned root.
    /// </summary>
    public GameObject SpawnCreature_ReturnGameObjectRef_PlayerDoesntOwn(string name, float xPos, float yPos, float zPos)
    {
        Vector3 tempyV3 = new Vector3(xPos, yPos, zPos);


        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Creatures/Pets/" + name), tempyV3, Quaternion.identity, creaturesInSceneReference.transform) as GameObject;
        tempSpawn.name = name;
        CreatureSpriteConstruction tempInstance = tempSpawn.GetComponentInChildren<CreatureSpriteConstruction>();
        tempInstance.RandomizeGenetics(false, 0);
        tempInstance.GenerateAllVisualGenetics();

        tempSpawn.GetComponent<CreatureStats>().playerOwnsPet = false;

        return tempSpawn;
    }

    /// <summary>
    /// Spawns an enemy within a 0.2 by 0.2 square centred on the player, under the enemy container.
    /// It sets the aggressive flag only when asked.
    /// </summary>
    public void SpawnEnemyDebug(string name, bool isAggressive = false)
    {
        float radius = 0.1f;
        Vector3 tempyV3 = playerReference.transform.position + new Vector3(UnityEngine.Random.Range(-radius, radius), 0, UnityEngine.Random.Range(-radius, radius));

        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Creatures/Enemies/" + name), tempyV3, Quaternion.identity, enemiesInSceneReference.transform) as GameObject;
        if (isAggressive)
        {
            tempSpawn.GetComponent<enemyStats>().aggressive = true;
        }
        tempSpawn.name = name;
    }


    /// <summary>
    /// Spawns a pet near the player, picks its gender from its name, and then randomizes its
    /// genetics. Names not listed below keep the default of "Female".
    /// </summary>
    public void SpawnPetDebug(string name)
    {
        float radius = 0.1f;
        Vector3 tempyV3 = playerReference.transform.position + new Vector3(UnityEngine.Random.Range(-radius, radius), 0, UnityEngine.Random.Range(-radius, radius));


        // Created without a parent and then moved under the creature container on the next line.
        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Creatures/Pets/" + name), tempyV3, Quaternion.identity);

        tempSpawn.transform.parent = creaturesInSceneReference.transform;
        CreatureStats tempStats = tempSpawn.GetComponent<CreatureStats>();
        tempStats.gender = "Female";
        if (name.Equals("Chick"))
        {
            tempStats.gender = "Female";
            // Integer Random.Range(0, 2) returns 0 or 1, so a chick is male half the time.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                tempStats.gender = "Male";
            }
        }
        else if (name.Equals("Rooster"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Chicken"))
        {
            tempStats.gender = "Female";
        }
        else if (name.Equals("Calf"))
        {
            tempStats.gender = "Female";
            // Calves use the same half-and-half gender roll as chicks.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                tempStats.gender = "Male";
            }
        }
        else if (name.Equals("Bull"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Cow"))
        {
            tempStats.gender = "Female";
        }
        else if (name.Equals("Horse"))
        {
            tempStats.gender = "Female";
            // Horses also set CreatureType: Mare by default, switched to Stallion together with
            // the gender when the roll picks male.
            tempStats.CreatureType = CreatureStats.CreatureTypes.Mare;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                tempStats.gender = "Male";
                tempStats.CreatureType = CreatureStats.CreatureTypes.Stallion;
            }
        }
        else if (name.Equals("Stallion"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Mare"))
        {
            tempStats.gender = "Female";
        }
        else if (name.Equals("Colt"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Filly"))
        {
            tempStats.gender = "Female";
        }
        CreatureSpriteConstruction tempInstance = tempSpawn.GetComponentInChildren<CreatureSpriteConstruction>();
        // The first argument is true here, unlike the false used by the SpawnCreature variants. It
        // runs after gender and type are set.
        tempInstance.RandomizeGenetics(true, 0);
        tempInstance.GenerateAllVisualGenetics();
    }

    /// <summary>
    /// Same gender and type table as SpawnPetDebug, but at an exact position and parented at
    /// creation. The object's name is set at the end.
    /// </summary>
    public void SpawnPetDebugAtPos(string name, float tempyX, float tempyY, float tempyZ)
    {
        Vector3 tempyV3 = new Vector3(tempyX, tempyY, tempyZ);


        GameObject tempSpawn = Instantiate((GameObject)Spawn.Load("Creatures/Pets/" + name), tempyV3, Quaternion.identity, creaturesInSceneReference.transform);

        CreatureStats tempStats = tempSpawn.GetComponent<CreatureStats>();
        tempStats.gender = "Female";
        if (name.Equals("Chick"))
        {
            tempStats.gender = "Female";
            // Same half chance of male as in SpawnPetDebug.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                tempStats.gender = "Male";
            }
        }
        else if (name.Equals("Rooster"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Chicken"))
        {
            tempStats.gender = "Female";
        }
        else if (name.Equals("Calf"))
        {
            tempStats.gender = "Female";
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                tempStats.gender = "Male";
            }
        }
        else if (name.Equals("Bull"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Cow"))
        {
            tempStats.gender = "Female";
        }
        else if (name.Equals("Horse"))
        {
            tempStats.gender = "Female";
            // Horse gender and CreatureType are always set as a pair, so a male horse is always a
            // Stallion.
            tempStats.CreatureType = CreatureStats.CreatureTypes.Mare;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                tempStats.gender = "Male";
                tempStats.CreatureType = CreatureStats.CreatureTypes.Stallion;
            }
        }
        else if (name.Equals("Stallion"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Mare"))
        {
            tempStats.gender = "Female";
        }
        else if (name.Equals("Colt"))
        {
            tempStats.gender = "Male";
        }
        else if (name.Equals("Filly"))
        {
            tempStats.gender = "Female";
        }

        CreatureSpriteConstruction tempInstance = tempSpawn.GetComponentInChildren<CreatureSpriteConstruction>();
        // Runs after the gender assignment above, with the same true argument as SpawnPetDebug.
        tempInstance.RandomizeGenetics(true, 0);
        tempInstance.GenerateAllVisualGenetics();

        tempSpawn.name = name;
    }

}
