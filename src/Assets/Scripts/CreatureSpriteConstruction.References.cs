/*
 * Declares public Inventory and SpriteRenderer fields, which Unity serializes and shows in the
 * inspector.
 */
using UnityEngine;

public partial class CreatureSpriteConstruction : MonoBehaviour
{
    public Inventory inv;
    public SpriteRenderer SpriteRendererReference;
}
