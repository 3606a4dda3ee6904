using UnityEngine;

// A part of the hot air balloon that the player works from inside the basket: a sandbag weight (let go to lighten
// the balloon, hung back on when it lands) or, with IsFire, the burner (stoked up with a left click, turned down
// with a right click). The balloon (HotBaloonController) adds up the weights still on and the fire to climb or sink.
public class AirBalloonWightController : MonoBehaviour
{
    public bool IsFire;
    public int effect = 1;
    public bool IsReleased;

    private HotBaloonController balloon;
    private Vector3 startLocalPosition;

    /// <summary>
    /// Must run before the weight is moved or released, because the current local position is what
    /// ResetPos restores.
    /// </summary>
    public void init(HotBaloonController controller)
    {
        balloon = controller;
        startLocalPosition = transform.localPosition;
    }

    public bool CanTakeInput()
    {
        // Input is taken only once init has linked a balloon and only while the player is in the
        // basket. A released weight takes none until ResetPos, while the burner always does.
        return balloon != null && balloon.IsPlayerInside && (IsFire || !IsReleased);
    }

    public void DisplayGUI()
    {
        if (IsFire)
        {
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Increase Fire", InputUtility.PopupDisplayType.Both);
            InputUtility.DisplayPopup2(transform, KeyCode.Mouse1, "Decrease Fire", InputUtility.PopupDisplayType.Both);
        }
        else
        {
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Release Weight", InputUtility.PopupDisplayType.Both);
        }
    }

    /// <summary>
    /// For the burner this only calls ToggleFire(false) and returns; it is never hidden or marked
    /// released.
    /// </summary>
    public void ReLease()
    {
        if (IsFire)
        {
            balloon.ToggleFire(false);
            return;
        }
        // The flag is set before OnChangeSpeed so the balloon's recount already sees this weight
        // as gone.
        IsReleased = true;
        gameObject.SetActive(false);
        balloon.OnChangeSpeed();
    }

    public void DecreaseFire()
    {
        balloon.ToggleFire(true);
    }

    public void ResetPos()
    {
        IsReleased = false;
        transform.localPosition = startLocalPosition;
        gameObject.SetActive(true);
    }
}
