/*
 * Moves the player and following pets to hard-coded warp points and drives scene changes. A scene
 * change either saves first, through a short coroutine, or skips saving. It then maps route names
 * such as "ToCaveFromFarm" to real scene names, sets the inventory's sun-intensity cap, records
 * the scene in the inventory and starts an async load. The died flag, set by both entry points,
 * forces the Farm scene and the respawn point. A static flag lets only the first instance survive.
 * Pets are found under the "FollowingPets" tagged object and retargeted at the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSelector : MonoBehaviour
{
    public GameObject playerReference;
    private string tempWarpTo;

    public Inventory inv;

    //hardcoded scene only variables

    public Vector3 Home_PlayerWarpPosition;
    public Vector3 ToFarmFromHome_PlayerWarpPosition;
    
    public Vector3 ToCaveFromFarm_PlayerWarpPosition;
    public Vector3 ToFarmFromCave_PlayerWarpPosition;

    public Vector3 ToTownFromFarm_PlayerWarpPosition;
    public Vector3 ToFarmFromTown_PlayerWarpPosition;

    public Vector3 FarmShop_PlayerWarpPosition;
    public Vector3 ToTownFromFarmShop_PlayerWarpPosition;

    public Vector3 Store_PlayerWarpPosition;
    public Vector3 ToTownFromStore_PlayerWarpPosition;

    public Vector3 Respawn_PlayerWarpPosition;

    public float ambientLightTempSaved;
    /// <summary>
    /// Static, so it outlives any single instance for the rest of the run; the first instance to
    /// wake claims it.
    /// </summary>
    static bool created = false;

    /// <summary>
    /// Set by both ChangeLevel methods, then read by SwitchScenesInUnity and
    /// SetPlayerAndPetPositions.
    /// </summary>
    private bool died;

    void Start()
    {
        // These assignments replace any values set in the Inspector for the warp fields.
        inv = GameLoopHelper.inst.GetInventory();

        Home_PlayerWarpPosition = new Vector3(6f, 0, 3.5f);
        ToFarmFromHome_PlayerWarpPosition = new Vector3(72.89f, 10, 15.62f);

        ToCaveFromFarm_PlayerWarpPosition = new Vector3(80, 10, 3.5f);
        ToFarmFromCave_PlayerWarpPosition = new Vector3(64.75f, 10, 18);

        ToTownFromFarm_PlayerWarpPosition = new Vector3(112, 8f, 26);
        ToFarmFromTown_PlayerWarpPosition = new Vector3(55, 10.5f, 14);

        FarmShop_PlayerWarpPosition = new Vector3(6f, 0, 3.5f);
        ToTownFromFarmShop_PlayerWarpPosition = new Vector3(84.33f, 8, 84.65f);

        Store_PlayerWarpPosition = new Vector3(6f, 0, 37.5f);
        ToTownFromStore_PlayerWarpPosition = new Vector3(101.75f, 8, 31.4f);

        Respawn_PlayerWarpPosition = new Vector3(10f, 0, 14f);
    }
    
    void Awake()
    {
        // Runs before the duplicate check, so even an instance about to be destroyed looks up the
        // player.
        playerReference = GameObject.FindWithTag("Player");

        if (created)
        {
            Destroy(this.gameObject);
        }
        else
        {
            created = true;
        }
    }

    public void ChangePosition(string warpToName)
    {
        // The ifs are independent and compare names exactly. For example, "Store Exit" moves the
        // player and pets to (101.75, 8, 31.4), and an unmatched name moves nothing.
        if(warpToName.Equals("Home"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(Home_PlayerWarpPosition);
            setAllPetsPosition(Home_PlayerWarpPosition);
        }
        if (warpToName.Equals("Home Exit"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(ToFarmFromHome_PlayerWarpPosition);
            setAllPetsPosition(ToFarmFromHome_PlayerWarpPosition);
        }
        if (warpToName.Equals("FarmShop"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(FarmShop_PlayerWarpPosition);
            setAllPetsPosition(FarmShop_PlayerWarpPosition);
        }
        if (warpToName.Equals("FarmShop Exit"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(ToTownFromFarmShop_PlayerWarpPosition);
            setAllPetsPosition(ToTownFromFarmShop_PlayerWarpPosition);
        }
        if (warpToName.Equals("Store"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(Store_PlayerWarpPosition);
            setAllPetsPosition(Store_PlayerWarpPosition);
        }
        if (warpToName.Equals("Store Exit"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(ToTownFromStore_PlayerWarpPosition);
            setAllPetsPosition(ToTownFromStore_PlayerWarpPosition);
        }
    }

    //Only DIRECTLY changes levels skipping the save. Public use as the if statements detect where will be warpped to - also return to caller method
    public void ChangeLevelSkipSave(string sceneName, bool setDied = false) //This calls the Scene Switch to Load its name 
    {
        // Unlike ChangeLevelSwitchScene, this goes straight to the switch with no save step.
        inv.FADESCREEN_TO_BLACK(0);
        died = setDied;
        SwitchScenesInUnity(sceneName);
    }

    //Used for all other scripts. First saves, then switches the scene.
    public void ChangeLevelSwitchScene(string sceneName, bool setDied = false) //This calls the Scene Switch to Load its name 
    {
        inv.FADESCREEN_TO_BLACK(0);
        died = setDied;
        StartCoroutine(Save(sceneName));
    }
    
    IEnumerator Save(string sceneName)
    {
        yield return new WaitForSeconds(.01f);
        // The save runs before SwitchScenesInUnity overwrites inv.sceneName, so the data is saved
        // under the scene being left.
        GameObject.Find("System").GetComponent<SavedGameData>().DoSave(inv.sceneName, true);

        SwitchScenesInUnity(sceneName);
    }

    /// <summary>
    /// Keeps the raw requested name, route or scene, after sceneName has been mapped, so
    /// SetPlayerAndPetPositions can choose a spawn point from it.
    /// </summary>
    string passedInSceneName = "";

    private void SwitchScenesInUnity(string sceneName)
    {
        passedInSceneName = sceneName;
        Debug.Log("!@!@#$!@$!@#%@!#%@#%@%");
        // Any exception in this block is caught and dropped, so the caller gets no signal if the
        // load did not start.
        try
        {
            // Death overrides the request: any name loads Farm.
            if (died == true)
            {
                sceneName = "Farm";
            }
            else
            {
                // Route names map to their target scene; for example, "ToCaveFromFarm" becomes
                // "Cave", which sets intensity 0. Any other name passes through as a scene name.
                if (passedInSceneName.Equals("ToFarmFromCave"))
                {
                    sceneName = "Farm";
                }
                else if (passedInSceneName.Equals("ToCaveFromFarm"))
                {
                    sceneName = "Cave";
                }
                else if (passedInSceneName.Equals("ToTownFromFarm"))
                {
                    sceneName = "Town";
                }
                else if (passedInSceneName.Equals("ToFarmFromTown"))
                {
                    sceneName = "Farm";
                }
            }

            // Scenes not listed here keep whatever intensity was set before.
            if (sceneName.Equals("Farm"))
            {
                inv.maxSunIntensityInScene = 1f;
            }
            else if (sceneName.Equals("Cave"))
            {
                inv.maxSunIntensityInScene = 0f;
            }
            else if (sceneName.Equals("Town"))
            {
                inv.maxSunIntensityInScene = 1f;
            }
            else if (sceneName.Equals("Mines"))
            {
                inv.maxSunIntensityInScene = .1f;
            }
            else if (sceneName.Equals("IceCaves"))
            {
                inv.maxSunIntensityInScene = .1f;
            }

            Debug.Log("Set Max Sun Intensity in Scene at " + inv.maxSunIntensityInScene);

            // Stored before the load, so later saves use the new scene name.
            inv.sceneName = sceneName;
            SceneManager.LoadSceneAsync(sceneName);
        }
        catch
        {
        }
        
    }

    void SetPlayerAndPetPositions()
    {
        // Death wins over the route and uses (10, 0, 14). A plain scene name such as "Farm"
        // matches no branch, so nothing moves.
        if(died == true)
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(Respawn_PlayerWarpPosition);
            setAllPetsPosition(Respawn_PlayerWarpPosition);
        }
        else if (passedInSceneName.Equals("ToFarmFromCave"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(ToFarmFromCave_PlayerWarpPosition);
            setAllPetsPosition(ToFarmFromCave_PlayerWarpPosition);
        }
        else if (passedInSceneName.Equals("ToCaveFromFarm"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(ToCaveFromFarm_PlayerWarpPosition);
            setAllPetsPosition(ToCaveFromFarm_PlayerWarpPosition);
        }
        else if (passedInSceneName.Equals("ToTownFromFarm"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(ToTownFromFarm_PlayerWarpPosition);
            setAllPetsPosition(ToTownFromFarm_PlayerWarpPosition);
        }
        else if (passedInSceneName.Equals("ToFarmFromTown"))
        {
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(ToFarmFromTown_PlayerWarpPosition);
            setAllPetsPosition(ToFarmFromTown_PlayerWarpPosition);
        }
    }

    private IEnumerator FadeLoadingScreen()
    {
        // Waits one second, then lifts the fade started by the ChangeLevel methods.
        yield return new WaitForSeconds(1f);
        inv.FADESCREEN_FROM_BLACK();
    }

    public void setAllPetsPosition(Vector3 tempV3)
    {
        // Needs an object tagged FollowingPets. Each child must carry CreatureStats and
        // AIDestinationSetter, or the loop throws.
        GameObject allPets = GameObject.FindWithTag("FollowingPets");
        for (int i = 0; i < allPets.transform.childCount; i++)
        {
            allPets.transform.GetChild(i).transform.position = tempV3;
            allPets.transform.GetChild(i).GetComponent<CreatureStats>().setReferences();

            //Cancel the target if these were done from the diving into the tree/warps/etc then following character.
            allPets.transform.GetChild(i).GetComponent<CreatureStats>().CancelAllPathTargets();

            // Set after CancelAllPathTargets, so the player stays the destination. The target
            // comes from the inventory's player reference, not from this class's playerReference.
            allPets.transform.GetChild(i).GetComponent<Pathfinding.AIDestinationSetter>().target = inv.playerReference.transform;
        }
    }

    public void DelayedAllPet()
    {
        GameObject allPets = GameObject.FindWithTag("FollowingPets");
        for (int i = 0; i < allPets.transform.childCount; i++)
        {
            // Each child must also carry an RVOController. Besides enabling it, this repeats the
            // player retargeting.
            allPets.transform.GetChild(i).GetComponent<Pathfinding.RVO.RVOController>().enabled = true;
            allPets.transform.GetChild(i).GetComponent<Pathfinding.AIDestinationSetter>().target = inv.playerReference.transform;
        }
    }
}
