/*
 * Moves the player between zones and keeps each zone's state up to date across the switch. Before
 * leaving a zone, the code clears lava and water movement penalties and records the current time
 * into that zone's slot. It then activates the target zone and rebinds scene references by looking
 * up children of `Current_ZoneReference`. Finally it replays growth once for each day that passed
 * while the player was away. Reference lookup has two variants: the save-load one matches children
 * by exact name, and the normal one uses tags and `Find`. The file also spawns interior objects by
 * prefab name and grants starting item sets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Xml.Serialization;
using System.Linq;
using Pathfinding;
using System.Collections;
using System.Collections.Generic;
using Torvatra.WelroRex;

public partial class Inventory : MonoBehaviour
{
    public GameObject OptionalCutscene_StartGUI_IndicatorRef;
    /// <summary>
    /// Prefabs searched by exact name in `LoadIn3D_Object`; the first match wins.
    /// </summary>
    public GameObject[] listOfInteriorGameObjects;
    [Header("3D Object Placement")]
    public Torvatra.WelroRex.ObjectPlacement referenceTo_ObjectPlacement;
    public int timeYear; // 5 || this value should start at 0; each value here is a part of the island lore timeline.  Depending on the player save file made, a season can start on any of the three default day starts
    public float inWaterPlayerWalkingSpeedMultiplier;
    public bool inLava;
    public GameObject toBeDestroyedReference;
    public GameObject ThreeDInSceneReference;
    public GameObject npcsInSceneReference;
    public GameObject decalsReference;


    public GameObject referenceToSceneDecorations;
    /// <summary>
    /// Reset to null on every `SetCurrentSceneReferences` call, so it stays null in zones without
    /// an `OccupyTilesInScene`-tagged child.
    /// </summary>
    private GameObject occupyTilesInSceneRef;



    public bool add_DebuggingItems;

    public DecalManager refDecalManager;
    [Header("Zones")]
    public SavedTimeSinceInScene[] SavedTimeSinceInSceneArray;

    /// <summary>
    /// Order matters: the time snapshot is written before `currentZoneNumber` changes, so it lands
    /// in the old zone's slot. References are rebound before growth is replayed, because the replay
    /// walks `referenceToSceneData`.
    /// </summary>
    public void SetActiveZoneForSleeping(int changeToZoneNumber)
    {
        inLava = false;
        inWaterPlayerWalkingSpeedMultiplier = 1f;
        // Called after clearing lava and the water multiplier, so a slowdown from the old zone
        // does not carry into the new one.
        UpdatePlayerMovementSpeed();

        // Equivilent to previously entered the previous scene - reset scene for new scene
        // this also works to remember the time that has passed since played last entered the scene
        SwitchingScenes_TempSaveTimeSinceLastInScene();

        currentZoneNumber = changeToZoneNumber;
        DeactivateAllZones();
        // Indexes `ZoneReferences` directly, so a zone number outside the array throws before any
        // references are rebound.
        ZoneReferences[currentZoneNumber].SetActive(true);
        Current_ZoneReference = ZoneReferences[currentZoneNumber];

        //get all the references for the saved zone
        SetCurrentSceneReferences();

        //set the new variables in the loaded data set for time accordingly to the new time and fix  the seasons if needed
        SwitchingScenes_UpdateGrowthBasedOnTimePassedSinceInScene();        
    }
    public IEnumerator SetActiveZoneDelayAfter()
    {
        // The 0.01 second wait defers the fade until after the current frame's work.
        yield return new WaitForSeconds(0.01f);
        FADESCREEN_FROM_BLACK();
    }
    public IEnumerator Delay_CheckToTurnOffOnParticleSystemForRipeVegetables(PlantLogic tpL)
    {
        // Waits the same short delay before the plant checks its ripe-vegetable particles.
        yield return new WaitForSeconds(0.01f);
        tpL.CheckToTurnOffOnParticleSystemForRipeVegetables();
    }
    /// <summary>
    /// Does only the immediate resets here; the zone change itself, positioning, fading and camera
    /// handling are passed on to the `SetActiveZoneDelay` coroutine. The default delay is 0.01
    /// seconds.
    /// </summary>
    public void SetActiveZone(int changeToZoneNumber, int playerPositionVariation = 0, float delayAmt = 0.01f, bool doFading = true, bool setCameraToPlayer = true, bool specialEvent = false, int specialEventType = 0, bool justDied = false, bool turnTransitionScreenOff = true)
    {
        Debug.Log("SetActiveZone: " + changeToZoneNumber);
        inLava = false;
        inWaterPlayerWalkingSpeedMultiplier = 1f;
        UpdatePlayerMovementSpeed();

        // Turns any placement ghost into a blueprint so it does not follow the player into the new
        // zone.
        referenceTo_ObjectPlacement.TurnGhostIntoBlueprint();
        //just a general indicator for saying "possible to start an optional cutscene
        OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        // Clears the last trigger and the in-range flag together with the hidden indicator, so no
        // optional cutscene stays startable from the old zone.
        Last_CutsceneTrigger_Ref = null;
        CurrentlyWithinOptionalCutsceneRange = false;

        // The fourth and fifth coroutine arguments are fixed to false and an empty string for this
        // entry point.
        StartCoroutine(SetActiveZoneDelay(changeToZoneNumber, playerPositionVariation, delayAmt, false, "", doFading, setCameraToPlayer, specialEvent, specialEventType, justDied, turnTransitionScreenOff));
    }
    public void SetAllPetsPosition(Vector3 tempV3)
    {
        // Lifts every pet 0.15 units above the given point; all pets are placed on that same spot.
        tempV3 += new Vector3(0f, 0.15f, 0f);
        for (int i = 0; i < petsReference.transform.childCount; i++)
        {
            petsReference.transform.GetChild(i).transform.position = tempV3;
            // References are refreshed and old path targets cancelled before the new target is
            // set. `setAStarPathTarget` runs last so it sees the player transform just assigned.
            petsReference.transform.GetChild(i).GetComponent<CreatureStats>().setReferences();
            petsReference.transform.GetChild(i).GetComponent<CreatureStats>().CancelAllPathTargets();
            petsReference.transform.GetChild(i).GetComponent<AIDestinationSetter>().target = playerReference.transform;
            petsReference.transform.GetChild(i).GetComponent<CreatureStats>().setAStarPathTarget();
        }
    }
    /// <summary>
    /// Writes into the slot of whatever zone is current, so it must run before `currentZoneNumber`
    /// is changed.
    /// </summary>
    public void SwitchingScenes_TempSaveTimeSinceLastInScene()
    {
        //set the seasons - referenced in various areas - change the season (year ref need not be updated for these logics)
        SavedTimeSinceInSceneArray[currentZoneNumber].timeMinuteSavedCurrent = timeMinute;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeHourSavedCurrent = timeHour;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeDaySavedCurrent = timeDay;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeSeasonSavedCurrent = currentSeason;
        SavedTimeSinceInSceneArray[currentZoneNumber].timeYearSavedCurrent = timeYear;
    }
    public void SwitchingScenes_UpdateGrowthBasedOnTimePassedSinceInScene()
    {
        // Only days are compared; season and year are not used here, so a day counter that wrapped
        // can give zero or a negative difference, and then the replay loop does not run.
        int dayDiff = timeDay - SavedTimeSinceInSceneArray[currentZoneNumber].timeDaySavedCurrent;
        int hourSaved = SavedTimeSinceInSceneArray[currentZoneNumber].timeHourSavedCurrent;

        int realDayCount = dayDiff;
        // Counts an extra day when the save was at hour 3 or earlier and the current hour is past
        // 3. For example, saved day 4 hour 2 and now day 6 hour 8 give dayDiff 2, then 3 replays.
        if (hourSaved <= 3)
        {
            if (timeHour > 3)
            {
                realDayCount += 1;
            }
        }

        // Each top-level child of SceneData is searched with `GetComponentInChildren`, including
        // descendants. Every type is checked separately, so one child can receive several updates,
        // but only the first component of each type is used.
        for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
        {
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>().UpdateTimePassedSinceInScene();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableRock>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableRock>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableMound>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableMound>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<Weed>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<Weed>().CheckToSetSeasonOfSprite();
            }
            if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null)
            {
                referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>().CheckToSetSeasonOfSprite();
            }
        }

        // Runs after the fixtures are updated, so volume levels reflect their new state.
        referenceAudioScript.SetAllFixturesVolumeLevelsInScene();

        for (int times = 0; times < realDayCount; times++)
        {
            // Each pass simulates one night of tile updates; realDayCount of 0 or less skips the
            // loop.
            UpdateSceneTilesWhenSleeping(false, true);
        }
    }
    /// <summary>
    /// Matches exact child names. A name that is absent leaves the earlier reference in place, and
    /// a repeated name keeps the last match.
    /// </summary>
    public void SetCurrentSceneReferences_SaveLoad(int tVariation = 0)
    {
        foreach (Transform child in Current_ZoneReference.transform)
        {
            if (child.name.Equals("SceneData"))
            {
                referenceToSceneData = child.gameObject;
            }
            if (child.name.Equals("Creatures In Scene"))
            {
                creaturesInSceneReference = child.gameObject;
            }
            if (child.name.Equals("NPCs In Scene"))
            {
                npcsInSceneReference = child.gameObject;
            }
            if (child.name.Equals("Enemies In Scene"))
            {
                enemiesInSceneReference = child.gameObject;
            }
            if (child.name.Equals("Decals"))
            {
                decalsReference = child.gameObject;
            }
            if (child.name.Equals("ToBeDestroyed"))
            {
                toBeDestroyedReference = child.gameObject;
            }
            if (child.name.Equals("3D In Scene"))
            {
                ThreeDInSceneReference = child.gameObject;
            }
            // Runs once per child; if no object has the tag, the exception is swallowed and
            // `refDecalManager` keeps its previous value.
            try
            {
                refDecalManager = GameObject.FindWithTag("SoilDecalObject").GetComponent<DecalManager>();
            }
            catch (Exception)
            {

            }
        }
        setTerrainReferences_SaveLoad();        
    }
    /// <summary>
    /// If the zone has no child named Terrain, `t` keeps its value from the previous zone before
    /// the grid is read from it.
    /// </summary>
    public void setTerrainReferences_SaveLoad()
    {
        foreach (Transform child in Current_ZoneReference.transform)
        {
            if (child.name.Equals("Terrain"))
            {
                t = child.gameObject;
            }
        }
        groundGridReference = t.GetComponent<groundGrid>();
    }

    /// <summary>
    /// The terrain is resolved first so the ground grid is ready. `SceneData`, `Enemies In Scene`
    /// and `ToBeDestroyed` are fetched without a guard, so a zone missing any of them throws.
    /// </summary>
    public void SetCurrentSceneReferences()
    {
        //map stuff
        setTerrainReferences();

        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;

        occupyTilesInSceneRef = null;

        foreach (Transform child in Current_ZoneReference.transform)
        {
            // These are else-if branches, so a child is counted only for the first tag it matches.
            // Untagged zones keep the creature and decoration references from before.
            if (child.tag == "CreaturesInScene")
            {
                creaturesInSceneReference = child.gameObject;
            } else if (child.tag == "Decorations")
            {
                referenceToSceneDecorations = child.gameObject;
            } else if (child.tag == "OccupyTilesInScene")
            {
                occupyTilesInSceneRef = child.gameObject;
            }
        }

        // Searches the whole scene, not just the current zone, and yields null when nothing has
        // the tag.
        npcsInSceneReference = GameObject.FindWithTag("NPCsInScene");
        decalsReference = GameObject.FindWithTag("Decals");
        try
        {
            refDecalManager = GameObject.FindWithTag("SoilDecalObject").GetComponent<DecalManager>();
        }
        catch (Exception)
        {

        }

        enemiesInSceneReference = Current_ZoneReference.transform.Find("Enemies In Scene").gameObject;

        toBeDestroyedReference = Current_ZoneReference.transform.Find("ToBeDestroyed").gameObject;

        // A missing `3D In Scene` child is tolerated here, and the old reference is kept.
        try
        {
            ThreeDInSceneReference = Current_ZoneReference.transform.Find("3D In Scene").gameObject;
        }
        catch (Exception)
        {

        }
    }
    /// <summary>
    /// Returns null when no prefab name matches, and callers must handle that.
    /// </summary>
    public GameObject LoadIn3D_Object(string tName, Vector3 tV3, Quaternion tQuat)
    {
        for (int i = 0; i < listOfInteriorGameObjects.Length; i++)
        {
            if (listOfInteriorGameObjects[i].name.Equals(tName))
            {
                GameObject tempObj = Instantiate(listOfInteriorGameObjects[i], tV3, tQuat);
                // Renaming removes the "(Clone)" suffix Unity adds on instantiation, so the
                // object's name stays equal to `tName` for later name lookups.
                tempObj.name = tName;
                // Requires `ThreeDInSceneReference` to be bound by an earlier reference lookup.
                tempObj.transform.parent = ThreeDInSceneReference.transform;

                return tempObj;
            }
        }
        return null; 
    }
    public void setTerrainReferences()
    {
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;

        groundGridReference = t.GetComponent<groundGrid>();
        // Grid data is built lazily, only the first time a zone's terrain is used while
        // `gridMapSimplified` is still null.
        if (groundGridReference.gridMapSimplified == null)
        {
            groundGridReference.createGridData();
        }
    }

    public void AddStartingTutorialMines2ItemsToInventory()
    {
        // Grants eight tools, each with 100 in the fifth argument, then one Kiki Nut and three
        // Baked Cornucopia with 0 there. Only the Watering Can also passes 50 and 50.
        AddItemToInventory("Pickaxe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Scythe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Hoe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Axe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Watering Can", 1, "Loading", 0, 100, 50, 50, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Brush", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Milker", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Magnifying Glass", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);

        AddItemToInventory("Kiki Nut", 1, "Loading", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        AddItemToInventory("Baked Cornucopia", 3, "Loading", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
    }
    public void AddDefaultItemsToInventory()
    {
        // With the debugging flag set, five tools plus a Fishing Rod are added; otherwise only the
        // Pickaxe is.
        if (add_DebuggingItems)
        {
            AddItemToInventory("Pickaxe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            AddItemToInventory("Scythe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            AddItemToInventory("Hoe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            AddItemToInventory("Axe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            AddItemToInventory("Watering Can", 1, "Loading", 0, 100, 50, 50, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
            AddItemToInventory("Fishing Rod", 1, "Loading", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        } else
        {
            AddItemToInventory("Pickaxe", 1, "Loading", 0, 100, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
        }
    }
}
