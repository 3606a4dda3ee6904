/*
 * Moves a UI cursor between registered SelectablItem targets with the gamepad's left stick. Update
 * throttles stick input. calculateNextCursorPos takes the cursor origin from this object's screen
 * position or from SliderScreenPos. calculateThePotentials keeps targets that lie past that origin
 * in the pushed direction. snapToUI picks the best of them by distance and alignment, then moves
 * this transform and the mouse there. Targets come from AddToSnapping and Remove, or from a list
 * passed to StartOverrideSnappingList, which replaces them until StopOverrideSnappingList is
 * called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;

public class ControllerSnapingManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last instance to wake is the one others reach.
    /// </summary>
    public static ControllerSnapingManager inst { get; private set; }

    private List<SelectablItem> selectablItems = new List<SelectablItem>();
    /// <summary>
    /// Holds the caller's list itself, not a copy; it is consulted only while
    /// isSnapingInputDisabled is true.
    /// </summary>
    private List<SelectablItem> selectablItemsOveriddes = new List<SelectablItem>();
    private List<SelectablItem> potentials = new List<SelectablItem>();

    /// <summary>
    /// Screen pixels a target must lie beyond the cursor along the pushed axis to count as a
    /// candidate.
    /// </summary>
    public float CursorCalculationOffset = 10;
    public bool IsCurrentlyonASlider=false;

    public Camera UIcam;
    SelectablItem close;

    Vector2 CursorPos;

    [SerializeField, Range(0f, 1f)]
    private float Timer = 0.3f;
    private bool isPressed = false;
    public float DotThreshold = 0.6f;
    private Vector2 directionVector=Vector2.zero;
    private bool isSnapingInputDisabled;
    private Inventory inv;
    public Vector2 SliderScreenPos;

    private void Awake()
    {
        inst = this;
        // Needs GameLoopHelper.inst to exist already, so that object must wake before this one.
        inv = GameLoopHelper.inst.GetInventory();
    }

    IEnumerator Start()
    {
        yield return null;
        yield return null;
        yield return null;
        SetCursorToCenter();
    }
    private float c_timer = 0f;
    private void Update()
    {
        // In management or journal states, navigation runs only while the inventory is open, the
        // fishing minigame is active or the on-screen keyboard is on.
        if(inv.gameState==Inventory.GameState.Managment || inv.gameState == Inventory.GameState.Jounral)
        {
            if (!inv.inventoryOpen && inv.playerStatsReference.fishingState != playerStats.fishingStates.InFishingMinigame && !InputUtility.IsKeyBoardOn)
                return;
        }
        var input = NewInputSecondAttempt.inst.LeftJoyStickDirection;
        if(input == Direction.None)
        {
            // Clearing the timer makes the next push move immediately.
            c_timer = 0;
            return;
        }
        // The first push moves at once, and holding repeats every Timer seconds; with 0.3, a
        // one-second hold moves about four times, near 0, 0.3, 0.6 and 0.9.
        if (c_timer < Time.time)
        {
            c_timer = Time.time + Timer;
            calculateNextCursorPos(input);
        }
            
    }
    public void Remove(SelectablItem item)
    {
        selectablItems.Remove(item);
    }

    public void AddToSnapping(SelectablItem item)
    {
        selectablItems.Add(item);
    }

    public void StartOverrideSnappingList(List<SelectablItem> overiddes)
    {
        selectablItemsOveriddes = overiddes;
        isSnapingInputDisabled = true;
    }

    public void StopOverrideSnappingList()
    {
        isSnapingInputDisabled = false;
    }
    
    private void calculateNextCursorPos( Direction dir)
    {
        potentials.Clear();

        if (IsCurrentlyonASlider)
        {
            CursorPos = SliderScreenPos;
        }
        else
        {
            // This object's own position serves as the cursor when not on a slider.
            CursorPos = UIcam.WorldToScreenPoint(transform.position);
        }
        calculateThePotentials(dir, isSnapingInputDisabled?selectablItemsOveriddes:selectablItems);
        
        snapToUI(dir);
    }

    private void calculateThePotentials( Direction dir, List<SelectablItem> selectables)
    {
        for(int i = 0; i < selectables.Count; i++)
        {
            if (selectables[i].IsotSnappable())
                continue;
            switch (dir)
            {
                case Direction.Left:
                    // Example: a cursor at x 500 with offset 10 keeps only targets left of x 490;
                    // each case applies the same strict test on its own axis.
                    if(CursorPos.x- CursorCalculationOffset > selectables[i].DetectionScreenPosition().x)
                    {
                        potentials.Add(selectables[i]);
                        directionVector = Vector2.left;
                    }
                    break;
                case Direction.Right:
                    if (CursorPos.x+ CursorCalculationOffset < selectables[i].DetectionScreenPosition().x)
                    {
                        potentials.Add(selectables[i]);
                        directionVector = Vector2.right;
                    }
                    break;
                case Direction.Up:
                    if (CursorPos.y + CursorCalculationOffset < selectables[i].DetectionScreenPosition().y)
                    {
                        potentials.Add(selectables[i]);
                        directionVector = Vector2.up;
                    }
                    break;
                case Direction.Down:
                    if (CursorPos.y - CursorCalculationOffset > selectables[i].DetectionScreenPosition().y)
                    {
                        potentials.Add(selectables[i]);
                        directionVector = Vector2.down;
                    }
                    break;
            }
        }
    }

    private void snapToUI(Direction dir)
    {
        if(potentials.Count > 0)
        {
            // Find the best candidate based on the directional weight
            SelectablItem closest = null;
            float bestScore = float.MaxValue;

            foreach (var candidate in potentials)
            {
                // Worked score: the dot is floored at DotThreshold (0.6), so the weight 1 - dot
                // lies between 0 and 0.4. Exactly 0 becomes 0.01, and anything else becomes at
                // least 0.1. A target 100 px straight ahead scores 10000 × 0.01 = 100. One 100 px
                // away at dot 0.95 scores 10000 × 0.1 = 1000, and one at dot 0.6 scores 10000 ×
                // 0.4 = 4000.
                Vector2 toCandidate = (candidate.DetectionScreenPosition() - CursorPos).normalized;
                float dotProduct = Vector2.Dot(getDirectionVector(dir), toCandidate);
                float squaredDistance = (candidate.DetectionScreenPosition() - CursorPos).sqrMagnitude;

                // Clamp the dotProduct to avoid very small values that can blow up the result
                dotProduct = Mathf.Max(dotProduct, DotThreshold);

                // Score: The dot product should be higher for better directional alignment, so we subtract it from 1
                // Adjust the score calculation to handle small differences more effectively
                float directionalWeight = 1f - dotProduct;

                // Prevent score from becoming too big by capping or using a smaller scale
                if (directionalWeight == 0f)
                {
                    // Avoid dividing by 0 for perfect alignment, treat it as the smallest possible score
                    directionalWeight = 0.01f;
                }
                else
                {
                    directionalWeight = Mathf.Max(directionalWeight, 0.1f); // Ensure it doesn't go below 0.1
                }

                float score = squaredDistance * directionalWeight;

                // Choose the candidate with the lowest score (more aligned and closer)
                if (score < bestScore)
                {
                    // The strict comparison keeps the earlier target in list order when scores are
                    // equal.
                    closest = candidate;
                    bestScore = score;
                }
            }

            var Csnapitem= closest;
            

            if (Csnapitem != null)
            {
                close = Csnapitem;
                // The chosen point is mapped back through UIcam and flattened to z 0 so this
                // transform follows it; the mouse is warped there and the Input System position is
                // set to match.
                Vector3 pos = UIcam.ScreenToWorldPoint(close.SnappingScreenPosition());
                transform.position = new Vector3(pos.x, pos.y, 0f);
                Mouse.current.WarpCursorPosition(close.SnappingScreenPosition());
                InputState.Change(Mouse.current.position, close.SnappingScreenPosition());
                isPressed = true;
            }
        }
    }

    private Vector2 getDirectionVector(Direction direction)
    {
        switch (direction)
        {
            case Direction.Left:
                return Vector2.left;
            case Direction.Right:
                return Vector2.right;
            case Direction.Up:
                return Vector2.up;
            case Direction.Down:
                return Vector2.down;
        }

        return Vector2.zero;
    }

    public void offsetTheCurser(float x, float Y)
    {
        // Offsets from this object's projected screen position, not from the current mouse
        // position, and leaves the transform where it is.
        CursorPos = UIcam.WorldToScreenPoint(transform.position);
        Vector2 newpos = new Vector2(CursorPos.x+x, CursorPos.y+Y);
        Mouse.current.WarpCursorPosition(newpos);
        InputState.Change(Mouse.current.position,newpos);
    }

    public void SnapToSnappingItem( ControllerSnapingItem controllerSnapingItem)
    {
        close = controllerSnapingItem.getItemSelectable();
        Vector3 pos = UIcam.ScreenToWorldPoint(close.SnappingScreenPosition());
        transform.position = new Vector3(pos.x, pos.y, 0f);
        Mouse.current.WarpCursorPosition(close.SnappingScreenPosition());
        // The mouse is warped to SnappingScreenPosition while the Input System state receives
        // DetectionScreenPosition, so the two positions can differ after this call.
        InputState.Change(Mouse.current.position, close.DetectionScreenPosition());
        isPressed = true;
    }

    public void SetCursorToDefault()
    {
        // Screen (0, 0) is the bottom-left corner in Unity screen coordinates.
        Mouse.current.WarpCursorPosition(new Vector2(0, 0));
        InputState.Change(Mouse.current.position, new Vector2(0, 0));
    }
    public void SetCursorToCenter()
    {
        // For a 1920 × 1080 screen this gives (960, 540).
        float x = Screen.width * 0.5f;
        float y = Screen.height * 0.5f;

        Vector2 pos = new Vector2(x, y);
        Mouse.current.WarpCursorPosition(pos);
        InputState.Change(Mouse.current.position, pos);
    }

    public void SetCursorToScreenPos(Vector2 pos)
    {
        Mouse.current.WarpCursorPosition(pos);
        InputState.Change(Mouse.current.position, pos);
    }
}
