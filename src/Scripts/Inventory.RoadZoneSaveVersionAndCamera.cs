/*
 * Builds and manages the intro road scene, and holds several small pieces of gameplay state for
 * this part of Inventory. SpawnRoadDecorations clears the scene-data and decoration parents, then
 * scatters randomly chosen plants along both sides of the road, each one placed through
 * SpawnEnvironmentForRoadZone. Intro_SwitchToIntroSideViewOfTruck and Intro_SwitchToNormalView
 * toggle viewIsSideways and rotate the same groups of objects to matching angles, so they are
 * meant to be called as a pair. The camera sliders, pause screens, sphere effects and air-balloon
 * queue share fields with the rest of the class, such as gameState, isTyping and the NPC
 * references.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.Rendering.PostProcessing;

using TMPro;

using UnityEngine.UI;
using System.IO;
using System;
using Newtonsoft.Json;

using Torvatra.WelroRex; // spritefade

using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{
	/// <summary>
	/// The save version for the current data, set through SetSaveVersion; the two fields below are
	/// only read here, through their accessors.
	/// </summary>
	private float SaveVersion;
	private float CurrentBuild_SaveVersion;
	private float LastCompatible_SaveVersion;

    
    public GameObject introCutsceneRoadBlockadeRef;
    public GameObject introCutsceneRoadBlockadeRef2;
    
    public NPCStats NPCStats_NPCForMail_Ref;
    public GameObject SidewaysIntroDecorationBushesRef;


    
    
    /// <summary>
    /// Each accessor below returns one of these lists by reference, so a caller that adds to or
    /// clears the returned list changes this shared list.
    /// </summary>
    private List<string> Cooking_ListOf_JalapenoPepper = new List<string>();
    private List<string> Cooking_ListOf_Shark = new List<string>();
    private List<string> Cooking_ListOf_Crayfish = new List<string>();

	public AudioListener referenceToAudioListener;
    public GameObject PausedScreenRef;

    private int clickcounter;

    public UnityEngine.UI.Slider cameraZoomDistanceSlider;
    public UnityEngine.UI.Slider cameraYOffsetSlider;

    public UnityEngine.UI.Slider cameraFOVSlider;
    private float defaultCameraFOV;
    public float cameraFOV;

    public float cameraZoomDistance;
    public float cameraYOffset;
    public bool viewIsSideways;

    
    public GameObject referenceTo_Intro_Munger;
    public GameObject referenceTo_Intro_SceneData;
    public GameObject referenceTo_Intro_Decorations;
    public GameObject referenceTo_Intro_Truck_FrontWheels;
    public GameObject referenceTo_Intro_Truck_BackWheels;

	/// <summary>
	/// Read by other code to decide whether tutorial popups appear;
	/// Toggle_SettingsOption_PopupTutorials flips it.
	/// </summary>
	public bool SettingsOption_PopupTutorials = false;

    public Action DoneWithFireworkFestival;
    
    public bool IsNpcTakingARide = false;
    public string NPcWalkingToAirBalloon = "";
    
    /// <summary>
    /// Names of NPCs waiting for a balloon ride. NPCFinishedAirBalloonRide takes them off in
    /// first-in, first-out order.
    /// </summary>
    public Queue<string> npcsQueuedToAirBalloon = new Queue<string>();
    public string lastQueuedNPC = "";

    public  Action<string> OnNpcStartedWalkingToTheBalloon;
    public Action OnNpcFinishedAirBalloonRide;
    public int NPCRideCounter = 0;
    
    public bool IsNPCWatingForBalloonRide = false;
    /// <summary>
    /// Each NPC dequeued for a ride is added here, and ResetFireWorkStuff empties it.
    /// </summary>
    public List<string> npcsbeenGivenAnBalloonOfer = new List<string>();


    /// <summary>
    /// When true, the camera slider handlers ignore slider changes.
    /// </summary>
    public bool isTyping = false;

    
    public List<string> ReturnList_Cooking_ListOf_JalapenoPepper(){
        return Cooking_ListOf_JalapenoPepper;
    }  
    
    public List<string> ReturnList_Cooking_ListOf_Shark(){
        return Cooking_ListOf_Shark;
    }  
    
    public List<string> ReturnList_Cooking_ListOf_Crayfish(){
        return Cooking_ListOf_Crayfish;
    }   
  
    public void SetSaveVersion(float tSaveVersion)
    {
        SaveVersion = tSaveVersion;
    }
    
    public float ReturnSaveVersion(){
        return SaveVersion;
    }   
    
    public float ReturnCurrentBuild_SaveVersion(){
        return CurrentBuild_SaveVersion;
    }
    
    public float ReturnLastCompatible_SaveVersion(){
        return LastCompatible_SaveVersion;
    }
    
    /// <summary>
    /// A plain wrapper over clickcounter with no range check, so negative or large values are
    /// stored as given.
    /// </summary>
    public int clickDelayCounter
    {
        set
        {
          clickcounter = value;
        }

        get
        {
        return clickcounter;
        }
    }
    


    /// <summary>
    /// Full pause: disables the audio listener and sets timeScale to 0, which stops scaled-time
    /// coroutines and Invoke timers (such as the 4-second balloon delay) until ResumeGame sets it
    /// back to 1.
    /// </summary>
    void PauseGame()
	{
		referenceToAudioListener.enabled = false;
		Time.timeScale = 0;		
        PausedScreenRef.SetActive(true);
	}
	
	void ResumeGame()
	{
		referenceToAudioListener.enabled = true;
		Time.timeScale = 1;		
        PausedScreenRef.SetActive(false);
	}
    
    /// <summary>
    /// Only shows the pause screen. Time and audio keep running, unlike PauseGame.
    /// </summary>
    void PauseGameBlur()
	{		
        PausedScreenRef.SetActive(true);        
	}
	
	public void ResumeGameBlur()
	{		
        PausedScreenRef.SetActive(false);
	}
    
    /// <summary>
    /// Writes the default FOV to both the field and the slider, then applies it. The slider is
    /// updated so it does not keep showing a stale value.
    /// </summary>
    void ResetCameraFOV()
	{
        cameraFOV = defaultCameraFOV;
        cameraFOVSlider.value = cameraFOV;
        SetCameraFOV();
	}
    
    /// <summary>
    /// Reapplies the stored zoom, offset and FOV after loading, without reading the sliders.
    /// </summary>
    public void Loading_SetCameraSliderValues()
    {
        UpdateCameraZoom(0, 0);
        SetCameraFOV();
    }
    

    /// <summary>
    /// Copies the slider into cameraZoomDistance only when gameState is not 0 and the player is not
    /// typing. Otherwise the slider change is ignored and the camera keeps its old zoom.
    /// </summary>
    public void SetCustomCameraZoomFromSlider()
    {    
        if (gameState != 0){
            if(!isTyping){
                cameraZoomDistance = cameraZoomDistanceSlider.value;
                UpdateCameraZoom(0,0);
            }      
        }
    }

    /// <summary>
    /// Uses the same gameState and isTyping guards as the zoom handler, but writes cameraYOffset.
    /// </summary>
    public void SetCustomCameraYOffsetFromSlider()
    {    
        if (gameState != 0){
            if(!isTyping){
                cameraYOffset = cameraYOffsetSlider.value;
                UpdateCameraZoom(0,0);
            }       
        }
    }

    /// <summary>
    /// Sets zoom and Y offset in code, by default 1 and 3.30, and mirrors them into the sliders so
    /// the UI matches the camera.
    /// </summary>
    void SetCustomCameraZoomAndYOffset(float tCameraZoomDistance = 1f, float tCameraYOffset = 3.30f)
    {
    
        cameraZoomDistance = tCameraZoomDistance;   
        cameraZoomDistanceSlider.value = cameraZoomDistance;
        cameraYOffset = tCameraYOffset;
        cameraYOffsetSlider.value = cameraYOffset;


        UpdateCameraZoom(0,0);
    }


    /// <summary>
    /// Instantiates the named environmental prefab at the given position and parents it under
    /// referenceTo_Intro_Decorations, so SpawnRoadDecorations can clear it later. It then strips
    /// the gameplay components so it stays decoration only. An object with neither an
    /// InteractableStump nor a Weed in its hierarchy is left unchanged.
    /// </summary>
    void SpawnEnvironmentForRoadZone(string name, Vector3 tVector3){
        GameObject t = Instantiate(Spawn.Load(ReturnEnvironmentalFixturePath(name)) as GameObject, tVector3, Quaternion.identity) as GameObject;
        t.transform.parent = referenceTo_Intro_Decorations.transform;
        t.name = name;
        
        
        // Tree-like objects are aged to 100 and ripened first. UpdateRipening has to run before
        // the stump component is destroyed below, or the grown appearance would never be applied.
        InteractableStump tInteractableStump = t.GetComponentInChildren<InteractableStump>();
        if (tInteractableStump != null){
            tInteractableStump.ManuallySetAgeOfNewTree(100);
            tInteractableStump.UpdateRipening();
            
            foreach (MeshFilter i in t.GetComponents<MeshFilter>()){
                // DestroyImmediate removes each component at once, so later lookups in this same
                // call no longer find it.
                DestroyImmediate(i);
            }
            
            foreach (Collider i in t.GetComponents<Collider>()){
                DestroyImmediate(i);
            }
            
            foreach (SpriteFade i in t.GetComponents<SpriteFade>()){
                DestroyImmediate(i);
            }
            
            foreach (Wiggle i in t.GetComponents<Wiggle>()){
                DestroyImmediate(i);
            }
            
            foreach (BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale i in t.GetComponents<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>()){
                DestroyImmediate(i);
            }
            
            foreach (PolygonCollider2D i in t.GetComponentsInChildren<PolygonCollider2D>()){
                DestroyImmediate(i);
            }
            
            foreach (InteractableStump i in t.GetComponentsInChildren<InteractableStump>()){
                DestroyImmediate(i);
            }
            
            foreach (OrderInLayer i in t.GetComponentsInChildren<OrderInLayer>()){
                DestroyImmediate(i);
            }
            
        }else{
            // Weeds and flowers use Destroy, which takes effect at the end of the frame. This is
            // why each lookup is checked for null before it is removed.
            if (t.GetComponentInChildren<Weed>() != null){
                if (t.GetComponent<Wiggle>() != null){
                    Destroy(t.GetComponent<Wiggle>());
                }
                           
                if (t.GetComponent<Collider>() != null){
                    Destroy(t.GetComponent<Collider>());
                }
                
                if (t.GetComponentInChildren<PolygonCollider2D>() != null){
                    Destroy(t.GetComponentInChildren<PolygonCollider2D>());
                }

                if (t.GetComponentInChildren<Weed>() != null){
                    Destroy(t.GetComponentInChildren<Weed>());
                }
                
                if (t.GetComponentInChildren<SpriteShadowsAwake>() != null){
                    Destroy(t.GetComponentInChildren<SpriteShadowsAwake>());
                }
                
                if (t.GetComponentInChildren<PlantLogic>() != null){
                    Destroy(t.GetComponentInChildren<PlantLogic>());
                }
            }
        }
    }
    
    /// <summary>
    /// Regenerates the roadside decoration. Both parents are emptied first, so repeated calls
    /// replace the previous layout instead of stacking a new one on top. All objects are placed at
    /// y = 10, and their z positions step down or up from about 126 with the loop index.
    /// </summary>
    void SpawnRoadDecorations()
    {
        //Empty the road of all decorations
        foreach (Transform child in referenceTo_Intro_SceneData.transform){     
            Destroy(child.gameObject);
        }
        
        foreach (Transform child in referenceTo_Intro_Decorations.transform){     
            Destroy(child.gameObject);
        }
        
        // Populate with decorations near array
        List<string> ListOf_FlowersAndGrass = gameManagerReference.ReturnList_ListOf_Flowers();	
        // These lists are indexed with Random.Range(0, Count), which returns an index from 0 to
        // Count - 1. An empty list would make that index out of range.
        List<string> ListOf_Weeds = gameManagerReference.ReturnList_ListOf_Weeds();
        List<string> ListOf_Shrubs = gameManagerReference.ReturnList_ListOf_BerryBushes();
        List<string> ListOf_BigBushes = gameManagerReference.ReturnList_ListOf_Bushes();
        List<string> ListOf_Trees = gameManagerReference.ReturnList_ListOf_Trees();
        List<string> ListOf_FruitTrees = gameManagerReference.ReturnList_ListOf_FruitTrees();
        
        // Left Of Path
        for (int i = 0; i < 61; i++){
            float tStartingZVal = 126;
            float xAdjustOffset = 1f;
            
            float tOffset = 0.5f;
            // Float Random.Range includes both ends, so each row jitters in x by up to ±0.5.
            float minVariantVariance = Random.Range(-tOffset,tOffset);
            
            // Random.Range(0, 3) gives 0, 1 or 2, so this row holds a flower about one time in
            // three and a weed otherwise.
            if (Random.Range(0, 3) == 0){
                
                SpawnEnvironmentForRoadZone(ListOf_FlowersAndGrass[Random.Range(0, ListOf_FlowersAndGrass.Count)], new Vector3(xAdjustOffset + minVariantVariance + 68, 10 ,tStartingZVal - (i*2) - (0)));
            } else {
                SpawnEnvironmentForRoadZone(ListOf_Weeds[Random.Range(0, ListOf_Weeds.Count)], new Vector3(xAdjustOffset + minVariantVariance + 68, 10 ,tStartingZVal - (i*2) - (0)));
            }
            
            // Random.Range(0, 9) == 0 happens one time in nine, so most bush and tree rows use the
            // common list and only rarely the shrub or fruit-tree list.
            if (Random.Range(0, 9) == 0){
                SpawnEnvironmentForRoadZone(ListOf_Shrubs[Random.Range(0, ListOf_Shrubs.Count)], new Vector3(xAdjustOffset + minVariantVariance + 70, 10 ,tStartingZVal - (i*3)));
            }else{
                SpawnEnvironmentForRoadZone(ListOf_BigBushes[Random.Range(0, ListOf_BigBushes.Count)], new Vector3(xAdjustOffset + minVariantVariance + 70, 10 ,tStartingZVal - (i*3)));
            }
            
            
            minVariantVariance = Random.Range(-tOffset, tOffset);   
            if (Random.Range(0, 9) == 0){
                SpawnEnvironmentForRoadZone(ListOf_Shrubs[Random.Range(0, ListOf_Shrubs.Count)], new Vector3(xAdjustOffset + minVariantVariance + 73, 10 ,tStartingZVal - (i*3) -1.5f));
            }else{
                SpawnEnvironmentForRoadZone(ListOf_BigBushes[Random.Range(0, ListOf_BigBushes.Count)], new Vector3(xAdjustOffset + minVariantVariance + 73, 10 ,tStartingZVal - (i*3) -1.5f));
            }
            
            minVariantVariance = Random.Range(-tOffset, tOffset);   
            if (Random.Range(0, 9) == 0){
                
                SpawnEnvironmentForRoadZone(ListOf_FruitTrees[Random.Range(0, ListOf_FruitTrees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 76, 10 ,tStartingZVal - (i*4)));
            }else{
                
                SpawnEnvironmentForRoadZone(ListOf_Trees[Random.Range(0, ListOf_Trees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 76, 10 ,tStartingZVal - (i*4)));
            }
            
            minVariantVariance = Random.Range(-tOffset, tOffset);   
            if (Random.Range(0, 9) == 0){
                SpawnEnvironmentForRoadZone(ListOf_FruitTrees[Random.Range(0, ListOf_FruitTrees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 81, 10 ,tStartingZVal - (i*4) -2f));
            }else{
                SpawnEnvironmentForRoadZone(ListOf_Trees[Random.Range(0, ListOf_Trees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 81, 10 ,tStartingZVal - (i*4) -2f));
            }
            
            // The two redwood rows reuse the jitter from the last tree row instead of drawing a
            // new one, so they shift together with it.
            SpawnEnvironmentForRoadZone("Redwood Tree", new Vector3(xAdjustOffset + minVariantVariance + 86, 10 ,tStartingZVal - (i*5) - 1f));
            SpawnEnvironmentForRoadZone("Redwood Tree", new Vector3(xAdjustOffset + minVariantVariance + 92, 10 ,tStartingZVal - (i*5) - 3f));
        
            // Right Of Path
            xAdjustOffset = -1.5f;
            
            tOffset = 0.5f;
            minVariantVariance = Random.Range(-tOffset,tOffset);
            
            if (Random.Range(0, 3) == 0){
                
                SpawnEnvironmentForRoadZone(ListOf_FlowersAndGrass[Random.Range(0, ListOf_FlowersAndGrass.Count)], new Vector3(xAdjustOffset + minVariantVariance + 61, 10 ,tStartingZVal - (i*2) - (0)));
            } else {
                SpawnEnvironmentForRoadZone(ListOf_Weeds[Random.Range(0, ListOf_Weeds.Count)], new Vector3(xAdjustOffset + minVariantVariance + 61, 10 ,tStartingZVal - (i*2) - (0)));
            }
            
            if (Random.Range(0, 9) == 0){
                SpawnEnvironmentForRoadZone(ListOf_Shrubs[Random.Range(0, ListOf_Shrubs.Count)], new Vector3(xAdjustOffset + minVariantVariance + 59, 10 ,tStartingZVal - (i*3)));
            }else{
                SpawnEnvironmentForRoadZone(ListOf_BigBushes[Random.Range(0, ListOf_BigBushes.Count)], new Vector3(xAdjustOffset + minVariantVariance + 59, 10 ,tStartingZVal - (i*3)));
            }
            
            
            minVariantVariance = Random.Range(-tOffset, tOffset);   
            if (Random.Range(0, 9) == 0){
                SpawnEnvironmentForRoadZone(ListOf_Shrubs[Random.Range(0, ListOf_Shrubs.Count)], new Vector3(xAdjustOffset + minVariantVariance + 56, 10 ,tStartingZVal - (i*3) -1.5f));
            }else{
                SpawnEnvironmentForRoadZone(ListOf_BigBushes[Random.Range(0, ListOf_BigBushes.Count)], new Vector3(xAdjustOffset + minVariantVariance + 56, 10 ,tStartingZVal - (i*3) -1.5f));
            }
            
            minVariantVariance = Random.Range(-tOffset, tOffset);   
            if (Random.Range(0, 9) == 0){                
                SpawnEnvironmentForRoadZone(ListOf_FruitTrees[Random.Range(0, ListOf_FruitTrees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 53, 10 ,tStartingZVal - (i*4)));
            }else{                
                SpawnEnvironmentForRoadZone(ListOf_Trees[Random.Range(0, ListOf_Trees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 53, 10 ,tStartingZVal - (i*4)));
            }
            
            minVariantVariance = Random.Range(-tOffset, tOffset);   
            if (Random.Range(0, 9) == 0){
                SpawnEnvironmentForRoadZone(ListOf_FruitTrees[Random.Range(0, ListOf_FruitTrees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 48, 10 ,tStartingZVal - (i*4) -2f));
            }else{
                SpawnEnvironmentForRoadZone(ListOf_Trees[Random.Range(0, ListOf_Trees.Count)], new Vector3(xAdjustOffset + minVariantVariance + 48, 10 ,tStartingZVal - (i*4) -2f));
            }
        }

        // Sparse scatter on the other side of the starting z, from z = 127 up to 263 in steps of
        // 2. Random.Range(0, 11) > 7 passes for 8, 9 or 10, so about 3 in 11 steps spawn anything.
        // Of those, about a quarter are bushes near x = 43 and the rest are flowers or weeds near
        // x = 85, each with up to ±15 of x jitter.
        for (int i = 0; i < 69; i++){

            float tStartingZVal = 126;
            float xAdjustOffset = 0;
            
            float tOffset = 15;
            float minVariantVariance = 0;
            minVariantVariance = Random.Range(-tOffset,tOffset);
            
            if (Random.Range(0, 11) > 7){
                if (Random.Range(0, 4) == 0){
                    if (Random.Range(0, 9) == 0){
                        SpawnEnvironmentForRoadZone(ListOf_Shrubs[Random.Range(0, ListOf_Shrubs.Count)], new Vector3(xAdjustOffset + minVariantVariance + 43, 10 ,tStartingZVal + (i*2) + 1));
                    } else {
                        SpawnEnvironmentForRoadZone(ListOf_BigBushes[Random.Range(0, ListOf_BigBushes.Count)], new Vector3(xAdjustOffset + minVariantVariance + 43, 10 ,tStartingZVal + (i*2) + 1));
                    }
                }else if (Random.Range(0, 2) == 0){
                    SpawnEnvironmentForRoadZone(ListOf_FlowersAndGrass[Random.Range(0, ListOf_FlowersAndGrass.Count)], new Vector3(xAdjustOffset + minVariantVariance + 85, 10 ,tStartingZVal + (i*2) + 1));
                } else {
                    SpawnEnvironmentForRoadZone(ListOf_Weeds[Random.Range(0, ListOf_Weeds.Count)], new Vector3(xAdjustOffset + minVariantVariance + 85, 10 ,tStartingZVal + (i*2) + 1));
                }
            }

        }

        // Same odds as the loop above, but every branch places at x = 43 ± 15, which thickens that
        // band.
        for (int i = 0; i < 69; i++){

            float tStartingZVal = 126;
            float xAdjustOffset = 0;
            
            float tOffset = 15;
            float minVariantVariance = 0;
            minVariantVariance = Random.Range(-tOffset,tOffset);
            
            if (Random.Range(0, 11) > 7){
                if (Random.Range(0, 4) == 0){
                    if (Random.Range(0, 9) == 0){
                        SpawnEnvironmentForRoadZone(ListOf_Shrubs[Random.Range(0, ListOf_Shrubs.Count)], new Vector3(xAdjustOffset + minVariantVariance + 43, 10 ,tStartingZVal + (i*2) + 1));
                    } else {
                        SpawnEnvironmentForRoadZone(ListOf_BigBushes[Random.Range(0, ListOf_BigBushes.Count)], new Vector3(xAdjustOffset + minVariantVariance + 43, 10 ,tStartingZVal + (i*2) + 1));
                    }
                }else if (Random.Range(0, 2) == 0){
                    SpawnEnvironmentForRoadZone(ListOf_FlowersAndGrass[Random.Range(0, ListOf_FlowersAndGrass.Count)], new Vector3(xAdjustOffset + minVariantVariance + 43, 10 ,tStartingZVal + (i*2) + 1));
                } else {
                    SpawnEnvironmentForRoadZone(ListOf_Weeds[Random.Range(0, ListOf_Weeds.Count)], new Vector3(xAdjustOffset + minVariantVariance + 43, 10 ,tStartingZVal + (i*2) + 1));
                }
            }

        }
        
        // Before Path
        for (int i = 0; i < 69; i++){

            float tStartingZVal = 125;
            int tStartingXVal = Random.Range(50, 60);

            if (Random.Range(0, 11) > 5){
                if (Random.Range(0, 2) == 0){
                    SpawnEnvironmentForRoadZone(ListOf_FlowersAndGrass[Random.Range(0, ListOf_FlowersAndGrass.Count)], new Vector3(tStartingXVal , 10 ,tStartingZVal + (i*2) + 1));
                } else {
                    SpawnEnvironmentForRoadZone(ListOf_Weeds[Random.Range(0, ListOf_Weeds.Count)], new Vector3(tStartingXVal , 10 ,tStartingZVal + (i*2) + 1));
                }
            }

        }
        
        // After Path
        for (int i = 0; i < 69; i++){

                float tStartingZVal = 125;
                int tStartingXVal = Random.Range(68, 70);
                
                if (Random.Range(0, 11) > 8){
                    if (Random.Range(0, 2) == 0){
                        SpawnEnvironmentForRoadZone(ListOf_FlowersAndGrass[Random.Range(0, ListOf_FlowersAndGrass.Count)], new Vector3(tStartingXVal , 10 ,tStartingZVal + (i*2) + 1));
                    } else {
                        SpawnEnvironmentForRoadZone(ListOf_Weeds[Random.Range(0, ListOf_Weeds.Count)], new Vector3(tStartingXVal , 10 ,tStartingZVal + (i*2) + 1));
                    }
                }

        }
    }
    
    /// <summary>
    /// Puts the intro into side view. It starts the train and wheel spin scripts, moves the sun and
    /// camera, and turns every relevant sprite to y = 91 so it faces the sideways camera.
    /// Intro_SwitchToNormalView turns the same sets back.
    /// </summary>
    public void Intro_SwitchToIntroSideViewOfTruck(){
        //Rotate all Train Wagon Pieces
        foreach (LocalRotation i in RoadZone_EntireSteamTrainRef.GetComponentsInChildren<LocalRotation>()){
            i.enabled = true;
        }
        
        viewIsSideways = true;
        
        setCameraToSidewaysIntroView = false;
    
        sunLightReference.transform.rotation = Quaternion.Euler(new Vector3( 45, 113, 0)); 

        // The camera is placed relative to the player's current world position, so the view
        // follows wherever the truck has reached.
        SetSpecificCameraView_NotLocal(playerReference.transform.position + new Vector3(-20, 3.24f, 5), new Vector3(7.631f, 90, 0));


        Vector3 tRotation = new Vector3(0, 91, 0);

        // For scene-data children, the first grandchild is turned rather than the child itself.
        // The decoration children below are turned directly, since SpawnEnvironmentForRoadZone
        // parents them straight under the decorations object.
        for (int i = 0; i < referenceTo_Intro_SceneData.transform.childCount; i++){ 
            referenceTo_Intro_SceneData.transform.GetChild(i).transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
        } 

        for (int i = 0; i < referenceTo_Intro_Decorations.transform.childCount; i++){         
            referenceTo_Intro_Decorations.transform.GetChild(i).localRotation = Quaternion.Euler(tRotation);
        } 

        referenceTo_Intro_Munger.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
        playerReference.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);  

        foreach (Transform child in npcsInSceneReference.transform){     
            child.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
        }  
        
        foreach (Transform child in introCutsceneRoadBlockadeRef.transform){             
            child.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
        } 
        
        foreach (Transform child in introCutsceneRoadBlockadeRef2.transform){             
            child.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
        } 
        
        // These local positions are small because they are relative to a parent, which appears to
        // be the truck given the Farm Truck check in the normal view. They seat the two riders for
        // the side view.
        referenceTo_Intro_Munger.transform.localPosition = new Vector3(0.0649f, 0.0411f, 0.0438f);
        playerReference.transform.localPosition = new Vector3(0.0304f, 0.0411f, 0.0403f);

        referenceTo_Intro_Truck_FrontWheels.GetComponent<LocalRotation>().enabled = true;
        referenceTo_Intro_Truck_BackWheels.GetComponent<LocalRotation>().enabled = true;
        
        SidewaysIntroDecorationBushesRef.SetActive(true);
	}
	
	
	
	/// <summary>
	/// Reverses the side view. Sprites go to y = 1, the sun moves to its normal angle, the wheel
	/// spin stops and the sideways bushes are hidden. Unlike the side view, it does not touch the
	/// train LocalRotation scripts or the camera.
	/// </summary>
	public void Intro_SwitchToNormalView(){

        viewIsSideways = false;
          
        sunLightReference.transform.rotation = Quaternion.Euler(new Vector3( 45, 157, 0)); 

        Vector3 tRotation = new Vector3(0, 1, 0);
        for (int i = 0; i < referenceTo_Intro_SceneData.transform.childCount; i++){ 
            // Scene-data children without a child of their own are skipped here, so GetChild(0) is
            // only called when one exists.
            if (referenceTo_Intro_SceneData.transform.GetChild(i).transform.childCount > 0){
                
                referenceTo_Intro_SceneData.transform.GetChild(i).transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
            }
        } 

        for (int i = 0; i < referenceTo_Intro_Decorations.transform.childCount; i++){         
            referenceTo_Intro_Decorations.transform.GetChild(i).localRotation = Quaternion.Euler(tRotation);
        } 
        referenceTo_Intro_Munger.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
        playerReference.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);      
        
        foreach (Transform child in npcsInSceneReference.transform){     
            child.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);
        }
        
        foreach (Transform child in introCutsceneRoadBlockadeRef.transform){  
            child.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);      
        } 
        
        foreach (Transform child in introCutsceneRoadBlockadeRef2.transform){  
            child.transform.GetChild(0).localRotation = Quaternion.Euler(tRotation);      
        } 
        
        referenceTo_Intro_Munger.transform.localPosition = new Vector3(0.0142f, 0.0411f, 0.0147f);
        // The player's seat is reset only while the player's parent is named like the farm truck,
        // so a player who has already left the truck keeps their position.
        if (playerReference.transform.parent.name.Contains("Farm Truck")){
            playerReference.transform.localPosition = new Vector3(0.0304f, 0.0411f, -0.0188f);
        }
        
        referenceTo_Intro_Truck_FrontWheels.GetComponent<LocalRotation>().enabled = false;
        referenceTo_Intro_Truck_BackWheels.GetComponent<LocalRotation>().enabled = false;
        
        SidewaysIntroDecorationBushesRef.SetActive(false);
	}
    
    /// <summary>
    /// Adds 1 to the radius and waits 0.5 s before pulling. For example, a radius of 3 sweeps a
    /// 4-unit sphere half a second later. The wait uses scaled time, so a pause delays it.
    /// </summary>
    public void Start_SuctionSphereAtPos(Vector3 tPos, float tExplosionRadius){        
        StartCoroutine(SuctionSphereAtPos_IEnumerator(0.5f,tPos, tExplosionRadius+1));
    }
    
    public IEnumerator SuctionSphereAtPos_IEnumerator(float delayTime, Vector3 tPos, float tExplosionRadius)
	{	
	    
	    yield return new WaitForSeconds(delayTime);    
	    SuctionSphereAtPos(tPos, tExplosionRadius);
	    
	}
	/// <summary>
	/// Sets suction on each overlapping item that has a suctionPickup component, except items whose
	/// name contains "Live ". Objects without ItemData are ignored.
	/// </summary>
	public void SuctionSphereAtPos(Vector3 tPos, float tExplosionRadius){
        
	    Collider[] colliders = Physics.OverlapSphere(tPos, tExplosionRadius);
	    for (int i = 0; i < colliders.Length; i++){
	        if (colliders[i].transform.GetComponent<ItemData>() != null){
	            if (colliders[i].transform.GetComponent<ItemData>().itemName.Contains("Live ") == false){
	                if (colliders[i].transform.GetComponent<suctionPickup>() != null){
	                    colliders[i].transform.GetComponent<suctionPickup>().suction = true;
	                }
	            }
	        }            
	    }
	    
	}
    
    public void Toggle_SettingsOption_PopupTutorials(){
        if(SettingsOption_PopupTutorials == true){
            SettingsOption_PopupTutorials = false;
        }else{
            SettingsOption_PopupTutorials = true;
        }
    }

    
    /// <summary>
    /// Adds increaseAmt to the regularConversationsDoneToday of the first non-null NPC whose
    /// GameObject name matches exactly, then stops looking. If no NPC matches, nothing changes.
    /// </summary>
    public void FindNPCAndMaxOutTheirConversationsToday(string tNPCName, int increaseAmt)
	{
	    for (int i = 0; i < npcReferencesArray.Length; i++){
	        if (npcReferencesArray[i] != null){
	            if (npcReferencesArray[i].name.Equals(tNPCName)){
	                npcReferencesArray[i].GetComponent<NPCStats>().regularConversationsDoneToday += increaseAmt;
	                break;
	            }
	        }
	    }
	}
	
	
    /// <summary>
    /// Clears all balloon queue state. The event is raised before NPCRideCounter is zeroed, so
    /// subscribers still see the old ride count.
    /// </summary>
    public void ResetFireWorkStuff(){
        
		NPcWalkingToAirBalloon = "";
		lastQueuedNPC = "";
		npcsbeenGivenAnBalloonOfer.Clear();
			
		npcsQueuedToAirBalloon.Clear();
		
		//Reset the Number of RIdes and What not
		DoneWithFireworkFestival?.Invoke();
		NPCRideCounter = 0;
		
		Debug.Log("Reset Air Balloon Stuff");
    }
    
    /// <summary>
    /// Damages once per overlapping collider whose object carries enemyStats, so an object with
    /// several such colliders is hit several times. The false argument is passed through to
    /// takeDamageFromStatusEffect unchanged.
    /// </summary>
    public void EnemyDamageSphereAtPos(Vector3 tPos, float tExplosionRadius, int damageAmt = 1){
        
	    Collider[] colliders = Physics.OverlapSphere(tPos, tExplosionRadius);
	    for (int i = 0; i < colliders.Length; i++){
	        if (colliders[i].transform.GetComponent<enemyStats>() != null){
                colliders[i].transform.GetComponent<enemyStats>().takeDamageFromStatusEffect(damageAmt, false);
            }            
	    }
	    
	}
	
	/// <summary>
	/// Only raises the event with the name. Subscribers are responsible for moving the NPC.
	/// </summary>
	public void MakeNPCWalkToAirBalloon(string npcName){
		OnNpcStartedWalkingToTheBalloon?.Invoke(npcName);
	}
	
	/// <summary>
	/// After a ride ends, the next queued NPC becomes the current walker, is recorded as offered,
	/// and is prompted after 4 s. With an empty queue, both ride flags are cleared. The 4-second
	/// Invoke uses scaled time, so pausing holds it.
	/// </summary>
	public void NPCFinishedAirBalloonRide(string npcName){		
				
		OnNpcFinishedAirBalloonRide?.Invoke();
			
		if(npcsQueuedToAirBalloon.Count > 0){
			IsNPCWatingForBalloonRide = true;
			NPcWalkingToAirBalloon = npcsQueuedToAirBalloon.Dequeue();
			npcsbeenGivenAnBalloonOfer.Add(NPcWalkingToAirBalloon);
			Invoke(nameof(makeNextNPCTakeARide), 4f);
		}else{
			IsNpcTakingARide = false;
			IsNPCWatingForBalloonRide = false;
		}

	}
	
	/// <summary>
	/// Starts the next ride by opening a conversation on NPCStats_NPCForMail_Ref with fixed
	/// arguments. It does not use the NPC name set in NPcWalkingToAirBalloon.
	/// </summary>
	private void makeNextNPCTakeARide(){
		NPCStats_NPCForMail_Ref.TalkToNPC(false, "",null, true, 10033);
	}
	
}
