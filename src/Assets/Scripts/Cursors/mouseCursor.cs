/*
 * Moves a UI cursor image to follow the mouse. Awake confines the system pointer to the window,
 * and Start takes the orthographic camera from the shared Inventory. Each LateUpdate then converts
 * the mouse's screen position into that camera's world space and places the RectTransform there.
 * This component never assigns the sprite fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class mouseCursor : MonoBehaviour
{
    [Header("Cursor Information")]
    public int cursorType = 0; // 0 = default, 1 = pickaxe, 2 = animal

    public Sprite normalCursor, pickaxeCursor, creatureCursor, attackCursor, npcCursor, doorCursor, axeCursor, buyCursor, cantbuyCursor, feedCursor;
    public Sprite scytheCursor, wateringCanCursor, milkerCursor, brushCursor, onCursor, offCursor, highlightedCursor, hoeCursor;
    public Sprite potCursor, giftCursor, bedCursor, scratchCardCursor, shootingMinigameCursor, seedCursor, magnifyingGlassCursor;
    public Sprite saplingCursor, compostCursor, blueprintCursor, fishingCursor, cantPlaceCursor, giftCursor2, treasureChestCursor;
    public Sprite shootingCursor;
    public Sprite npcCursor_Xbox_Dialog_Y, giftCursor_Xbox_Gift_Y, attackCursor_Xbox_PetAttack_Y, Hart;

    private Vector2 offset;
    /* References */
    [Header("References")]
    public Inventory inv;
    public Camera cam;
    public Camera OrthoCameraRef;
    private RectTransform rectTransform;
    private void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
        // Confined keeps the system pointer inside the game window.
        Cursor.lockState = CursorLockMode.Confined;
    }
    // Use this for initialization
    void Start()
    {
        /* Gameplay References */
        inv = GameLoopHelper.inst.GetInventory();
        OrthoCameraRef = inv.referenceTo_OrthoCamera;
        // The offset stays zero, so the cursor sits exactly at the converted point.
        offset = new Vector2(0, 0);
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // With no mouse device the frame is skipped, so `Mouse.current` is never dereferenced as
        // null.
        if (UnityEngine.InputSystem.Mouse.current == null) return;
        // The Vector2 input has z equal to zero, so the converted point lies on the camera's own
        // plane.
        Vector2 screenPos = OrthoCameraRef.ScreenToWorldPoint(
    new UnityEngine.Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue()));
            /* Sets the Cursor's position to the mouse input position. */
            rectTransform.position = screenPos + offset;
    }
}
