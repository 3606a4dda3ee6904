/*
 * Shows the sprite that matches the current season each time the object is enabled, or whenever
 * CheckToSetSeasonOfSprite is called. Awake caches the inventory and the SpriteRenderer before
 * OnEnable runs the check. A swap finds a sprite with the same name as the one now shown in a
 * season-specific inventory array, so each array must hold a sprite of that name.
 * spriteSetToSeason changes only when a match is found, so a missing name leaves the sprite as it
 * is.
 */
using UnityEngine;

public class OnEnableSetSeasonalSpriteForTree : MonoBehaviour
{

    private Inventory inv;
    private SpriteRenderer spriteRenderer;
    /// <summary>
    /// Season whose sprite set is currently shown. It starts at 0, so season 0 causes no swap until
    /// another set has been applied. For fruit trees, a value of -1 or below forces the normal set
    /// on the next check.
    /// </summary>
    public int spriteSetToSeason = 0;

    /// <summary>
    /// True reads the fruit-tree arrays: one set for seasons 0 to 2, plus a snowy set. False reads
    /// the environmental arrays, which have separate autumn and snowy sets.
    /// </summary>
    public bool isFruitTreeOrBerryBush = true;

    void OnEnable()
    {
        // Unity runs Awake before OnEnable, so inv and spriteRenderer are already set when this
        // check runs.
        CheckToSetSeasonOfSprite();
    }

    void Awake()
    {
        // If this returns null, every later check does nothing.
        inv = GameLoopHelper.inst.GetInventory();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public void CheckToSetSeasonOfSprite()
    {
        if (inv != null)
        {
            if (isFruitTreeOrBerryBush == true)
            {
                // Example: it is season 0 and spriteSetToSeason is 3 after a winter. The snowy
                // sprite is replaced by the FruitTreesSprites sprite with the same name, and
                // spriteSetToSeason becomes 0.
                if (inv.currentSeason <= 2 && (spriteSetToSeason >= 3 || spriteSetToSeason <= -1)) // Treat winter as spring
                {
                    string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                    Sprite matchingSprite = null;
                    foreach (Sprite sprite in inv.FruitTreesSprites)
                    {
                        if (sprite.name == spriteName)
                        {
                            matchingSprite = sprite;
                            break;
                        }
                    }

                    if (matchingSprite != null)
                    {
                        spriteRenderer.sprite = matchingSprite;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }

                // Indoors in winter this block is skipped, so the tree keeps its current sprite
                // and spriteSetToSeason stays unchanged.
                if (inv.currentSeason == 3 && spriteSetToSeason != 3 && !inv.ReturnTrueIfIndoors()) // Winter
                {
                    string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                    Sprite matchingSprite = null;
                    foreach (Sprite sprite in inv.Snowy_FruitTreesSprites)
                    {
                        if (sprite.name == spriteName)
                        {
                            matchingSprite = sprite;
                            break;
                        }
                    }

                    if (matchingSprite != null)
                    {
                        spriteRenderer.sprite = matchingSprite;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
            }
            else
            {
                // Seasons 0 and 1 both read EnvironmentalSprites. For example, going from autumn
                // (2) to season 1 swaps the autumn sprite back to the regular sprite of the same
                // name.
                if (inv.currentSeason == 0 && spriteSetToSeason != 0)
                {
                    string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                    Sprite matchingSprite = null;
                    foreach (Sprite sprite in inv.EnvironmentalSprites)
                    {
                        if (sprite.name == spriteName)
                        {
                            matchingSprite = sprite;
                            break;
                        }
                    }

                    if (matchingSprite != null)
                    {
                        spriteRenderer.sprite = matchingSprite;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }

                if (inv.currentSeason == 1 && spriteSetToSeason != 1)
                {
                    string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                    Sprite matchingSprite = null;
                    foreach (Sprite sprite in inv.EnvironmentalSprites)
                    {
                        if (sprite.name == spriteName)
                        {
                            matchingSprite = sprite;
                            break;
                        }
                    }

                    if (matchingSprite != null)
                    {
                        spriteRenderer.sprite = matchingSprite;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }

                // Season 2 reads the autumn array. Season 3 below reads the snowy array only
                // outdoors, as in the fruit-tree branch.
                if (inv.currentSeason == 2 && spriteSetToSeason != 2)
                {
                    string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                    Sprite matchingSprite = null;
                    foreach (Sprite sprite in inv.Autumn_EnvironmentalSprites)
                    {
                        if (sprite.name == spriteName)
                        {
                            matchingSprite = sprite;
                            break;
                        }
                    }

                    if (matchingSprite != null)
                    {
                        spriteRenderer.sprite = matchingSprite;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }

                if (inv.currentSeason == 3 && spriteSetToSeason != 3 && !inv.ReturnTrueIfIndoors()) // Winter
                {
                    string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                    Sprite matchingSprite = null;
                    foreach (Sprite sprite in inv.Snowy_EnvironmentalSprites)
                    {
                        if (sprite.name == spriteName)
                        {
                            matchingSprite = sprite;
                            break;
                        }
                    }

                    if (matchingSprite != null)
                    {
                        spriteRenderer.sprite = matchingSprite;
                        spriteSetToSeason = inv.currentSeason;
                    }
                }
            }
        }
    }
}
