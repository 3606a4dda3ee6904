using UnityEngine;

// The switch for highlighting items in the world; Inventory turns it on once a game is set up.
public class ItemHighlightManager : MonoBehaviour
{
    public bool applyHighlight;
}
