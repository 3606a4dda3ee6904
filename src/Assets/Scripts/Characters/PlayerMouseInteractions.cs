/*
 * Wires mouse interaction references at startup from the game loop's inventory, the tagged player
 * and pets objects, and the player's pathfinding destination setter, and tracks whether the
 * application has focus.
 */
using UnityEngine;
using UnityEngine.UI;
using Pathfinding;
using UnityEngine.InputSystem;

public partial class PlayerMouseInteractions : MonoBehaviour {

    [Header("References")]
    public Camera cam;
    public Inventory inv;
    public GameObject playerReference;
    public GameObject petsReference;

    [Header("Timer")]
    [SerializeField] private HoldTimerController HoldTimerController;
    [Header("Layer Masks")]
    public LayerMask creaturesMask;
    public LayerMask fixturesMask;
    public LayerMask playerMask;

    private playerStats playerStats;

    private Ray ray;
    private RaycastHit2D[] hits;
    public AIDestinationSetter AIDestinationSetterRef;


    // Start is called before the first frame update
    void Start() {
        // The inventory must be fetched first, because the camera and the destination setter are
        // both read through it.
        inv = GameLoopHelper.inst.GetInventory();
        cam = inv.cam;

        playerReference = GameObject.FindWithTag("Player");
        playerStats = playerReference.GetComponent<playerStats>();
        petsReference = GameObject.FindWithTag("FollowingPets");

        AIDestinationSetterRef = inv.playerStatsReference.GetComponent<AIDestinationSetter>();

    }
    private void OnApplicationFocus(bool focus) {
        isGameFocus = focus;

        // Resetting only on regaining focus clears mouse state left over from while the game was
        // unfocused.
        if (focus) {
            InputSystem.ResetDevice(Mouse.current, true);
        }
    }

}
