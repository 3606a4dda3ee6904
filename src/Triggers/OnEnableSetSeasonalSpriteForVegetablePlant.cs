/*
 * Switches a vegetable plant's sprite between its normal and snowy growth-stage sets when the
 * object is enabled or when CheckToSetSeasonOfSprite is called. Each swap looks up a sprite with
 * the current sprite's name in the target array, so the shown growth stage is kept.
 * spriteSetToSeason records the applied season and changes only when a matching name is found.
 */
using UnityEngine;

public class OnEnableSetSeasonalSpriteForVegetablePlant : MonoBehaviour
{

    private Inventory inv;
    private SpriteRenderer spriteRenderer;
    public int spriteSetToSeason = 0;

    void OnEnable()
    {
        CheckToSetSeasonOfSprite();
    }

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public void CheckToSetSeasonOfSprite()
    {
        if (inv != null)
        {
            // Seasons 0 to 2 share the normal set, so this swap happens only after winter (3) or
            // when spriteSetToSeason is -1 or below.
            if (inv.currentSeason <= 2 && (spriteSetToSeason >= 3 || spriteSetToSeason <= -1)) // Treat winter as spring
            {
                string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                Sprite matchingSprite = null;
                foreach (Sprite sprite in inv.VegetablePlantGrowthStagesSprites)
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

            // Skipped indoors, so an indoor plant keeps whatever sprite it had through winter.
            if (inv.currentSeason == 3 && spriteSetToSeason != 3 && !inv.ReturnTrueIfIndoors()) // Winter
            {
                string spriteName = spriteRenderer.sprite.name; // Store the name of the current sprite

                Sprite matchingSprite = null;
                foreach (Sprite sprite in inv.Snowy_VegetablePlantGrowthStagesSprites)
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
