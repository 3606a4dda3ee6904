/*
 * Builds a chicken portrait sprite from layered textures. SetColors_Chicken fills the shared
 * colorArray. GenerateChickenPortraitSprite fills constructionTextureArray, then hands both arrays
 * to SpriteMakerReference, which composes a texture and wraps it as a sprite.
 * GenerateChickenPortraitSprite reads colorArray but never sets it, so SetColors_Chicken must run
 * first for the chicken colors to be the ones passed on. The finished sprite is stored in slot 18
 * of CreatureAnimationReference.sprites.
 */
using UnityEngine;

public partial class CreatureSpriteConstruction : MonoBehaviour
{



    public void SetColors_Chicken()
    {
        // Every one of the 25 entries starts as opaque white. Only indices 2 to 5 are then
        // overwritten with the stored feet, body, head and beak colors, matching the texture slots
        // with the same numbers in GenerateChickenPortraitSprite.
        colorArray = new Color[25];
        for (int i = 0; i < colorArray.Length; i++)
        {
            colorArray[i] = new Color();
            colorArray[i].r = 1.0f;
            colorArray[i].g = 1.0f;
            colorArray[i].b = 1.0f;
            colorArray[i].a = 1.0f;

            if (i == 2)
            {
                colorArray[i].r = CreatureStatsReference.chickenFeetColorR;
                colorArray[i].g = CreatureStatsReference.chickenFeetColorG;
                colorArray[i].b = CreatureStatsReference.chickenFeetColorB;
                colorArray[i].a = 1.0f;
            }
            if (i == 3)
            {
                colorArray[i].r = CreatureStatsReference.chickenBodyColorR;
                colorArray[i].g = CreatureStatsReference.chickenBodyColorG;
                colorArray[i].b = CreatureStatsReference.chickenBodyColorB;
                colorArray[i].a = 1.0f;
            }

            if (i == 4)
            {
                colorArray[i].r = CreatureStatsReference.chickenHeadColorR;
                colorArray[i].g = CreatureStatsReference.chickenHeadColorG;
                colorArray[i].b = CreatureStatsReference.chickenHeadColorB;
                colorArray[i].a = 1.0f;
            }

            if (i == 5)
            {
                colorArray[i].r = CreatureStatsReference.chickenBeakColorR;
                colorArray[i].g = CreatureStatsReference.chickenBeakColorG;
                colorArray[i].b = CreatureStatsReference.chickenBeakColorB;
                colorArray[i].a = 1.0f;
            }
        }
    }

    public void GenerateChickenPortraitSprite()
    {
        int textureOffsetX = CreatureStatsReference.textureOffsetX;
        int textureOffsetY = CreatureStatsReference.textureOffsetY;
        // Each type number steps 50 entries into its part's block, which starts at 3000 for body,
        // 4000 for head and 5000 for beak. For example, chickenBodyType 2 gives index 100, which
        // selects texture 3100.
        int chickenBodyIndex = CreatureStatsReference.chickenBodyType * 50;
        int chickenHeadIndex = CreatureStatsReference.chickenHeadType * 50;
        int chickenBeakIndex = CreatureStatsReference.chickenBeakType * 50;

        // Slots 0, 1 and 6 to 19 all point at textureArrayReference[0], so only slots 2 to 5 carry
        // chicken parts. The feet use the fixed entry 2000 with no type offset.
        constructionTextureArray = new Texture2D[20];
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        constructionTextureArray[2] = textureArrayReference[2000];
        constructionTextureArray[3] = textureArrayReference[3000 + chickenBodyIndex];
        constructionTextureArray[4] = textureArrayReference[4000 + chickenHeadIndex];
        constructionTextureArray[5] = textureArrayReference[5000 + chickenBeakIndex];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[0];
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // The offsets read from CreatureStatsReference are passed through unchanged, and both
        // position modifiers are zero here.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, textureOffsetX, textureOffsetY, xPosModifier: 0, yPosModifier: 0);
        tempSprite = SpriteMakerReference.MakeSpriteFacePopupChicken(tempTexture);
        tempSprite.name = "Chicken Popup";
        // Assigning to index 18 replaces whatever sprite was stored there before.
        CreatureAnimationReference.sprites[18] = tempSprite;
    }
}
