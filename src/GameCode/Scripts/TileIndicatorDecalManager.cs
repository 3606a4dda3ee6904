using UnityEngine;

// What the tile indicator is shown for: each kind of hotbar use gets its own look.
public enum TileIndicatorType
{
    Tool,
    Watering,
    MagnifyGlass,
    Blueprint,
    PlantingSeeds,
    TreePlanting,
    Compost
}

// The decal that marks the ground tile the hoe, watering can, magnifying glass, seeds, saplings, compost or a
// blueprint would act on. Inventory moves it onto the hovered tile each frame and hides it when nothing can be done.
public class TileIndicatorDecalManager : MonoBehaviour
{
    public Renderer indicatorRenderer;              // the decal itself (a child renderer when left unassigned)
    public Color[] indicatorColors;                 // tint per TileIndicatorType, in the enum's order
    public float heightAboveGround = 0.01f;

    private void Awake()
    {
        if (indicatorRenderer == null)
        {
            indicatorRenderer = GetComponentInChildren<Renderer>();
        }
    }

    // Snaps the indicator onto the grid tile that contains the position (tiles are one unit wide, indexed by
    // (int)x and (int)z as the ground grid is). show = false hides it, as when the tile can't be used.
    public void ShowIndicatorAtPosition(Vector3 position, TileIndicatorType type, bool show = true)
    {
        transform.position = new Vector3((int)position.x + 0.5f, position.y + heightAboveGround, (int)position.z + 0.5f);

        if (indicatorRenderer == null)
        {
            indicatorRenderer = GetComponentInChildren<Renderer>();
        }
        if (indicatorRenderer != null)
        {
            if (indicatorColors != null && (int)type < indicatorColors.Length)
            {
                indicatorRenderer.material.color = indicatorColors[(int)type];
            }
            indicatorRenderer.enabled = show;
        }
    }

    public void DisableTileIndicator()
    {
        if (indicatorRenderer != null)
        {
            indicatorRenderer.enabled = false;
        }
    }
}
