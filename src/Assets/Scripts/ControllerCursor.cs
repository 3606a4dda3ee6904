/*
 * Shows or hides the controller cursor image: it hides after the right stick has been idle for a
 * set time and comes back when the stick moves, when mouse input is active or when the cursor is
 * forced on. Before hiding, it saves the cursor's screen position through the UI camera and resets
 * ControllerSnapingManager to its default. On showing again it hands the saved position back, so
 * the cursor resumes where it was. InputUtility events can also force the status or the restore,
 * and the static IsCursorOff is read elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UIElements.Experimental;
public class ControllerCursor : MonoBehaviour
{
    /// <summary>
    /// Seconds of right-stick idleness before hiding; each frame with stick movement pushes the
    /// deadline forward by this amount.
    /// </summary>
    [SerializeField] float CursorDeactivationTimer = 5;
    /// <summary>
    /// Compared against squared magnitude, so with 0.1 a stick value of (0.08, 0.08) gives 0.0128
    /// &gt; 0.01 and counts as movement.
    /// </summary>
    [SerializeField] float moveThershold = 0.1f;
    [SerializeField] Image Cursor;
    Vector2 lastKnownPosition;
    /// <summary>
    /// Absolute Time.time deadline, not a countdown.
    /// </summary>
    float c_timer;
    bool shouldHide;

    void Awake()
    {
     inv = GameLoopHelper.inst.GetInventory();
    }

    void OnEnable()
    {
        // Static events are removed again in OnDisable so a disabled cursor stops reacting.
        InputUtility.OnChangeCursorStatus += changeCursorStatus;
        InputUtility.OnRememberLastCursorPos += remmemberLastPos;

    }

    void remmemberLastPos()
    {
        ControllerSnapingManager.inst.SetCursorToScreenPos(lastKnownPosition);
    }

    void changeCursorStatus(bool isOn)
    {
        IsCursorOff = !isOn;
        Debug.Log("changeCursorStatus isOn: " + isOn);
        Cursor.enabled = isOn;
        if (!isOn)
        {
            if (!GameLoopHelper.inst.IsUtilitySelected)
            {
                // While a utility is selected the earlier saved position is kept rather than
                // overwritten.
                lastKnownPosition = GameLoopHelper.inst.UiCam.WorldToScreenPoint(transform.position);
            }
            ControllerSnapingManager.inst.SetCursorToDefault();
        }
    }

    void OnDisable()
    {
        InputUtility.OnChangeCursorStatus -= changeCursorStatus;
        InputUtility.OnRememberLastCursorPos -= remmemberLastPos;
    }
    public static bool IsCursorOff { get; private set; }
    Inventory inv;
    void Update()
    {

        // A global hide wins over everything else and leaves IsCursorOff unchanged.
        if (InputUtility.HideCursor)
        {
            Cursor.enabled = false;
            return;
        }
        // With keyboard/mouse or a forced cursor it always stays visible; a previously hidden
        // cursor is first restored to its saved spot.
        if (!ControllerDetector.isController || GameLoopHelper.inst.IsCurserEnabled)
        {
            if (IsCursorOff)
            {
                if (!GameLoopHelper.inst.IsUtilitySelected)
                {
                    remmemberLastPos();
                }
                IsCursorOff = false;
                Cursor.enabled = true;
            }
            return;
        }
        if (NewInputSecondAttempt.inst.RightJoystickInput.sqrMagnitude > moveThershold * moveThershold)
        {
            if (IsCursorOff)
            {
                remmemberLastPos();
            }
            Cursor.enabled = true;
            IsCursorOff = false;
            c_timer = Time.time + CursorDeactivationTimer;
            return;
        }

        // The inner guard saves the position and resets snapping only on the first expired frame
        // of a hide.
        if (c_timer < Time.time)
        {
            if (!IsCursorOff)
            {
                lastKnownPosition = GameLoopHelper.inst.UiCam.WorldToScreenPoint(transform.position);
                ControllerSnapingManager.inst.SetCursorToDefault();

            }
            Cursor.enabled = false;
            IsCursorOff = true;
        }



    }
}
