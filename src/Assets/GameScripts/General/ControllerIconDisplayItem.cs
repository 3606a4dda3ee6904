using System.Collections.Generic;
using UnityEngine;

// A screen element that shows controller hints while it is enabled: it registers its hints with InputUtility,
// so that the on-screen controller sprites can show them (the special ones: "Next" and "Close").
public class ControllerIconDisplayItem : MonoBehaviour
{
    public bool IsSpacial;
    public List<InputUtility.KeyCodeContentPair> hints = new List<InputUtility.KeyCodeContentPair>();

    private void OnEnable()
    {
        InputUtility.AddDisplayControllerInputSprite(this);
    }

    private void OnDisable()
    {
        InputUtility.RemoveDisplayControllerInputSprite(this);
    }
}
