/*
 * Keeps a static reference to the last instance that ran Awake. Every frame it copies inventory,
 * input and cursor state into public fields, so the values show in the inspector. Context-menu
 * commands, available from the component's inspector menu, change weather, quest flags and health.
 * One command runs a timed coroutine that creates a new game and sends the player to a ladder
 * floor with god mode on.
 */
using Pathfinding;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class DebugScript : MonoBehaviour
{

    #region Singlton Code
    public static DebugScript inst { get; private set; }
    #endregion

    private Inventory inv;
    public GameObject gridVisualizer;
    
    public int currentZoneNumber;
    
    [SerializeField] string farm; 
    [SerializeField] int fixIndex;
    public GameObject PetSmallGUIsRef;

    public int counter;
    public int ZoneNumber;

    public bool isFirnitureEdit;

    public bool shouldListenForInput;
    public bool isItemSelected;
    
    public bool isPathSet;
    

    public int gameState;
    public playerStats.playerStates playerStats;

    public bool iNCutScene;
    public bool isInventoryOpen;
    
    public bool ISTyping { get; private set; }

    public bool IsShouldTakeInput;
    public bool IsPlayerTakingInput;

    public bool IsUsingTool;
    public bool IsNeedingIndicator;
    public bool IsUsingPickaxe;
    public bool IsUsingGridPos;
    public bool IsUsingWeapon;
    public bool isUtilitySelected;

    public bool isCursorOff;

    public bool FastShippingBin;
    public bool ShippingBin;

    public bool InsideOpenMailCutscene;

    private bool playerCanMove;
    private void Awake()
    {
        // The instance must exist before Update runs, because Update reads inv, which is fetched
        // here from GameLoopHelper.
        inst = this;
        inv = GameLoopHelper.inst.GetInventory();

    }


    [ContextMenu("Set rainy weather")]
    public void SetRainWeather()
    {
        inv.RandomizeWeatherOnNewDay(true, 20);
    }
    [ContextMenu("Find Reference")]
    public void findReference()
    {
        PetSmallGUIsRef = inv.PetSmallGUIsRef;
    }
    [ContextMenu("Set guma")]
    public void SetGuma()
    {
        inv.GumaWontLetYouUseShippingBin = false;
        inv.completed_Cutscene_StrawberryGemstoneFruitQuest1 = true;
        inv.completed_Cutscene_StrawberryGemstoneFruitQuest6 = false;
    }

    [ContextMenu("Die")]
    public void Die()
    {
        // Applies a 1000-point HP loss through the same gainHP call used for healing in
        // MakeANewGame.
        inv.playerStatsReference.gainHP(-1000, false, 0);
    }

    [SerializeField] private List<int> indeses = new List<int>();
    public TextMeshProUGUI debugText;
    public bool useNewCode;
    /// <summary>
    /// Each value is re-read every frame, so an inspector edit to these fields is overwritten on
    /// the next frame.
    /// </summary>
    private void Update()
    {
        // Shows the platform's persistent data folder in the on-screen debug text.
        debugText.text = Application.persistentDataPath;
        currentZoneNumber = inv.currentZoneNumber;

        indeses = InputUtility.indeses;

        counter = inv.clickDelayCounter;

        isFirnitureEdit = inv.FurnitureEditMode;

        ZoneNumber = inv.currentZoneNumber;

        shouldListenForInput = InputUtility.shouldListenForInput();
        isItemSelected = InputUtility.isHotBarItemSelected();
        // Fetches the player's AIDestinationSetter every frame. The result is true whenever it has
        // a target assigned.
        isPathSet = inv.playerReference.GetComponent<AIDestinationSetter>().target != null;
        gameState = inv.gameState;
        this.playerStats = inv.playerStatsReference.playerState;
        iNCutScene = inv.InACutscene;
        isInventoryOpen = inv.inventoryOpen;
        ISTyping = inv.isTyping;
        playerCanMove = InputUtility.IsPlayerTakingInput;
        IsUsingTool = InputUtility.IsUsingTool;
        IsNeedingIndicator = InputUtility.IsNeedingIndicator;
        IsUsingPickaxe = InputUtility.IsUsingPickaxe;
        IsUsingGridPos = InputUtility.IsUsingGridPos;
        IsUsingWeapon = InputUtility.IsUsingWeapon;
        isUtilitySelected = GameLoopHelper.inst.IsUtilitySelected;
        isCursorOff = ControllerCursor.IsCursorOff;

        FastShippingBin = inv.inRangeOfShippingBin_GeneralStore;
        ShippingBin = inv.inRangeOfShippingBin;

        InsideOpenMailCutscene = inv.InsideOpenMailCutscene;
    }

    [ContextMenu("get Out of Dialog")]
    public void getOutOfDialog()
    {
        inv.SkipCutscene();
    }

    #region Start New Game
    [ContextMenu("Start new Game")]
    public void OnReganrateBeachCave()
    {
        StartCoroutine(MakeANewGame());

        counter++;
    }
    /// <summary>
    /// Each step waits a fixed number of seconds plus one extra frame so the previous menu, scene
    /// or warp action can settle first. The order is: return to the title screen, start a new game,
    /// warp with 1100, then pick ladder floor 1.
    /// </summary>
    IEnumerator MakeANewGame()
    {
        inv.UseMenuButton("Return To Title Screen From Settings Menu");
        yield return new WaitForSeconds(2);
        yield return null;

        inv.StartANewGameForDebug();

        yield return new WaitForSeconds(2);
        yield return null;

        inv.CheatWarp(1100);

        yield return new WaitForSeconds(3);
        yield return null;

        inv.ClickOnLadderFloorNumber(1);

        yield return new WaitForSeconds(2);
        yield return null;

        // The large amounts are passed straight to gainHP and gainEnergy.
        inv.playerStatsReference.gainHP(100000, false, 0);
        inv.playerStatsReference.gainEnergy(100000, true);
        
        // A pet is recovered only when petsReference has at least one child.
        // GetComponentInChildren then takes the first CreatureStats found.
        if (inv.petsReference.transform.childCount > 0)
        {
            inv.petsReference.GetComponentInChildren<CreatureStats>().FullyRecoverHpEnergy();
        }

        inv.godmode2 = true;
        inv.addPopUpToList("Player Face", 1, true, "God Mode2 Enabled.", false, 215, false);
    }

    [ContextMenu("Meke new Game Object")]
    private void makeNewGameObject()
    {
        // Creates an empty object in the active scene with Unity's default name.
        GameObject game = new GameObject();

    }


    [ContextMenu("Deffet Squid Boss")]
    private void setSquidBosstoDeffeted()
    {
        inv.completed_DefeatedSquidBoss = true;
    }
    #endregion
}
