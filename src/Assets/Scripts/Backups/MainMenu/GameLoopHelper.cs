/*
 * Holds the scene-wide singleton that exposes the inventory, the main and UI cameras and the
 * in-game settings, and preloads animal textures. On Awake it registers itself in inst, has the
 * inventory build each of seven path lists, and loads every listed texture from Resources into a
 * matching 30000-slot array. It then switches the global state to the main menu. Each frame it
 * copies the special-attack press from the inventory and recomputes whether the cursor should be
 * shown.
 */
using UnityEngine;

public partial class GameLoopHelper : MonoBehaviour
{
    [SerializeField] private Inventory inventory;

    /// <summary>
    /// Set in Awake, and stays null until the first Awake runs. A later instance that wakes
    /// replaces the earlier one.
    /// </summary>
    public static GameLoopHelper inst { get; private set; }

    [SerializeField] private Camera mainCam;

    [SerializeField] private Camera uiCam;

    [SerializeField] private newIngameSettings ingameSettings;

    public bool spAttack = false;

    /// <summary>
    /// Recomputed every Update, so a value set from outside lasts only until the next frame.
    /// </summary>
    public bool IsCurserEnabled { get; set; }

    public bool IsUtilitySelected { get; set; }

    public newIngameSettings IngameSettings { get { return ingameSettings; } }

    public Camera MainCam { get { return mainCam; } }
    public Camera UiCam { get { return uiCam; } }

    #region Textures
    /// <summary>
    /// Each create method reallocates its array in Awake. Index i holds the texture for path i of
    /// the matching inventory list.
    /// </summary>
    private Texture2D[] horse = new Texture2D[30000];
    private Texture2D[] rooster = new Texture2D[30000];
    private Texture2D[] bull = new Texture2D[30000];
    private Texture2D[] cow = new Texture2D[30000];
    private Texture2D[] calf = new Texture2D[30000];
    private Texture2D[] chicken = new Texture2D[30000];
    private Texture2D[] chick = new Texture2D[30000];
    #endregion

    private void Awake()
    {
        inst = this;

        // Loading in Awake fills the arrays before other scripts' Start methods can read them
        // through the LoadAll methods.
        createHorseTextureArray();
        createRoosterTextureArray();
        createBullTextureArray();
        createCowTextureArray();
        createCalfTextureArray();
        createChickenTextureArray();
        createChickTextureArray();
        GameUtility.ChangeState(GlobalState.ManinMenu);
    }

    private void Update()
    {
        spAttack = inventory.isPressed_SPAttack;
        // The cursor shows whenever gameState is not 50, or when any of these is true: the
        // inventory is open, a utility is selected, furniture edit mode is on, the player is in
        // the fishing minigame, or InputUtility.IsKeyBoardOn is set. It is hidden only when
        // gameState is 50 and none of these hold.
        IsCurserEnabled = (50 != inventory.gameState || inventory.inventoryOpen || IsUtilitySelected || inventory.FurnitureEditMode || (inventory.playerStatsReference.fishingState == playerStats.fishingStates.InFishingMinigame) || InputUtility.IsKeyBoardOn);
    }

    public Inventory GetInventory()
    {
        return inventory;
    }

    #region All Loading Items
    /// <summary>
    /// These return the stored arrays themselves, so a write by one caller is seen by every later
    /// caller. Slots past the end of the path list stay null.
    /// </summary>
    public Texture2D[] LoadAllRoosters()
    {
        return rooster;
    }
    public Texture2D[] LoadAllHorses()
    {
        return horse;
    }
    public Texture2D[] LoadAllCows()
    {
        return cow;
    }
    public Texture2D[] LoadAllBulls()
    {
        return bull;
    }
    public Texture2D[] LoadAllCalfs()
    {
        return calf;
    }
    public Texture2D[] LoadAllChicks()
    {
        return chick;
    }
    public Texture2D[] LoadAllChickens()
    {
        return chicken;
    }
    #endregion

    #region Loading All Base Sprites
    private void createHorseTextureArray()
    {
        Debug.Log("createHorseTextureArray()");

        // Setup must run first so that HorseTexturePaths is filled before it is read. Every create
        // method follows the same order with its own path list.
        inventory.HorseTexturePaths_Setup();
        horse = new Texture2D[30000];

        // A null path leaves its slot null, which keeps texture index i aligned with path index i.
        // For example, paths [a, null, c] fill slots 0 and 2 and leave slot 1 null.
        for (int i = 0; i < inventory.HorseTexturePaths.Length; i++)
        {
            if (inventory.HorseTexturePaths[i] != null)
            {
                var newTimeSpentRequest = Resources.LoadAsync(inventory.HorseTexturePaths[i]);
                // The as cast stores null when the loaded asset is not a Texture2D.
                horse[i] = newTimeSpentRequest.asset as Texture2D;
            }
        }
    }

    private void createCowTextureArray()
    {
        inventory.CowTexturePaths_Setup();
        cow = new Texture2D[30000];

        for (int i = 0; i < inventory.CowTexturePaths.Length; i++)
        {
            if (inventory.CowTexturePaths[i] != null)
            {
                var newTimeSpentRequest = Resources.LoadAsync(inventory.CowTexturePaths[i]);
                cow[i] = newTimeSpentRequest.asset as Texture2D;
            }
        }
    }

    private void createBullTextureArray()
    {
        inventory.BullTexturePaths_Setup();
        bull = new Texture2D[30000];

        for (int i = 0; i < inventory.BullTexturePaths.Length; i++)
        {
            if (inventory.BullTexturePaths[i] != null)
            {
                var newTimeSpentRequest = Resources.LoadAsync(inventory.BullTexturePaths[i]);
                bull[i] = newTimeSpentRequest.asset as Texture2D;
            }
        }
    }

    private void createCalfTextureArray()
    {
        inventory.CalfTexturePaths_Setup();
        calf = new Texture2D[30000];

        for (int i = 0; i < inventory.CalfTexturePaths.Length; i++)
        {
            if (inventory.CalfTexturePaths[i] != null)
            {
                var newTimeSpentRequest = Resources.LoadAsync(inventory.CalfTexturePaths[i]);
                calf[i] = newTimeSpentRequest.asset as Texture2D;
            }
        }
    }

    private void createChickenTextureArray()
    {
        inventory.ChickenTexturePaths_Setup();
        chicken = new Texture2D[30000];

        for (int i = 0; i < inventory.ChickenTexturePaths.Length; i++)
        {
            if (inventory.ChickenTexturePaths[i] != null)
            {
                var newTimeSpentRequest = Resources.LoadAsync(inventory.ChickenTexturePaths[i]);
                chicken[i] = newTimeSpentRequest.asset as Texture2D;
            }
        }
    }

    private void createRoosterTextureArray()
    {
        rooster = new Texture2D[30000];

        inventory.RoosterTexturePaths_Setup();
        for (int i = 0; i < inventory.RoosterTexturePaths.Length; i++)
        {
            if (inventory.RoosterTexturePaths[i] != null)
            {
                var newTimeSpentRequest = Resources.LoadAsync(inventory.RoosterTexturePaths[i]);
                rooster[i] = newTimeSpentRequest.asset as Texture2D;
            }
        }
    }

    private void createChickTextureArray()
    {
        chick = new Texture2D[30000];

        inventory.ChickTexturePaths_Setup();
        for (int i = 0; i < inventory.ChickTexturePaths.Length; i++)
        {
            if (inventory.ChickTexturePaths[i] != null)
            {
                var newTimeSpentRequest = Resources.LoadAsync(inventory.ChickTexturePaths[i]);
                chick[i] = newTimeSpentRequest.asset as Texture2D;
            }
        }
    }
    #endregion
}
