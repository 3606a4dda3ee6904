using UnityEngine;

public partial class CreatureSpriteConstruction : MonoBehaviour
{
    public Texture2D[] constructionTextureArray;
    public Texture2D[] textureArrayReference;
    public Inventory inv;
    private Color[] colorArray;
    private Texture2D tempTexture;
    private Sprite tempSprite;
    SpriteMaker SpriteMakerReference;
    public CreatureStats CreatureStatsReference;
    public SpriteRenderer SpriteRendererReference;
    creatureAnimation CreatureAnimationReference;
}
