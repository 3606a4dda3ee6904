/*
 * Builds the rooster face portrait: SetColors_Rooster fills the shared colorArray field with 25
 * opaque colors, then GenerateRoosterPortraitSprite picks layer textures from
 * textureArrayReference, has SpriteMakerReference composite them with colorArray at the offsets
 * from CreatureStatsReference, turns that texture into a sprite and stores it in
 * CreatureAnimationReference.sprites. GenerateRoosterPortraitSprite reads colorArray as it stands,
 * so it gets the rooster colors only if SetColors_Rooster ran first.
 */
using UnityEngine;

public partial class CreatureSpriteConstruction : MonoBehaviour
{

    public void SetColors_Rooster()
    {
        // A fresh 25-entry array replaces any earlier palette; only slots 2, 3, 5, 7, 9 and 10 get
        // colors from CreatureStatsReference.
        colorArray = new Color[25];
        for (int i = 0; i < colorArray.Length; i++)
        {
            colorArray[i] = new Color();
            // Every slot starts as opaque white; the checks below overwrite just the listed
            // indices.
            colorArray[i].r = 1f;
            colorArray[i].g = 1f;
            colorArray[i].b = 1f;
            colorArray[i].a = 1f;

            if (i == 2)
            {
                // Slot 2 takes the feet color.
                colorArray[i].r = CreatureStatsReference.chickenFeetColorR;
                colorArray[i].g = CreatureStatsReference.chickenFeetColorG;
                colorArray[i].b = CreatureStatsReference.chickenFeetColorB;
                colorArray[i].a = 1f;
            }
            if (i == 3)
            {
                // Slots 3, 5 and 7 all take the same body color.
                colorArray[i].r = CreatureStatsReference.chickenBodyColorR;
                colorArray[i].g = CreatureStatsReference.chickenBodyColorG;
                colorArray[i].b = CreatureStatsReference.chickenBodyColorB;
                colorArray[i].a = 1f;
            }
            if (i == 5)
            {
                colorArray[i].r = CreatureStatsReference.chickenBodyColorR;
                colorArray[i].g = CreatureStatsReference.chickenBodyColorG;
                colorArray[i].b = CreatureStatsReference.chickenBodyColorB;
                colorArray[i].a = 1f;
            }
            if (i == 7)
            {
                colorArray[i].r = CreatureStatsReference.chickenBodyColorR;
                colorArray[i].g = CreatureStatsReference.chickenBodyColorG;
                colorArray[i].b = CreatureStatsReference.chickenBodyColorB;
                colorArray[i].a = 1f;
            }
            if (i == 9)
            {
                // Slot 9 takes the head color.
                colorArray[i].r = CreatureStatsReference.chickenHeadColorR;
                colorArray[i].g = CreatureStatsReference.chickenHeadColorG;
                colorArray[i].b = CreatureStatsReference.chickenHeadColorB;
                colorArray[i].a = 1f;
            }
            if (i == 10)
            {
                // Slot 10 takes the beak color.
                colorArray[i].r = CreatureStatsReference.chickenBeakColorR;
                colorArray[i].g = CreatureStatsReference.chickenBeakColorG;
                colorArray[i].b = CreatureStatsReference.chickenBeakColorB;
                colorArray[i].a = 1f;
            }
        }
    }



    public void GenerateRoosterPortraitSprite()
    {
        // Offsets are read once from CreatureStatsReference and passed on to the texture maker.
        int textureOffsetX_temp = CreatureStatsReference.textureOffsetX;
        int textureOffsetY_temp = CreatureStatsReference.textureOffsetY;

        // Layer i uses textureArrayReference[i * 1000] for the colored layers (for example layer 7
        // uses entry 7000 with color slot 7); every other layer uses entry 0.
        constructionTextureArray = new Texture2D[20];
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        constructionTextureArray[2] = textureArrayReference[2000];
        constructionTextureArray[3] = textureArrayReference[3000];
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[5000];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[7000];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[9000];
        constructionTextureArray[10] = textureArrayReference[10000];
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, textureOffsetX_temp, textureOffsetY_temp, 0, 0, 0, false, false);

        // The texture becomes a sprite and is named so it can be identified later.
        tempSprite = SpriteMakerReference.MakeSpriteFacePopupChicken(tempTexture);
        tempSprite.name = "Rooster Popup";

        // Overwrites whatever sprite was in slot 18.
        CreatureAnimationReference.sprites[18] = tempSprite;
    }

}
