using UnityEngine;

public partial class PlayerSpriteConstruction : MonoBehaviour
{
    // Frames the player's animation (CharAnimation.sprites) is read at: 0 to 294.
    private const int PlayerAnimationFrameCount = 295;

    // Builds every frame of the player's animation from the chosen body parts, as the idle frame is built:
    // the 25 layers of a frame come from the part sheets (part * 1000 + the chosen type), each at that frame
    // (the sheet's frame 0 where a sheet has no such frame), coloured and pressed into one sprite.
    // The per-frame tables of the original were not in the sources; this takes frame f of every layer.
    public void CreateAllAnimations()
    {
        // Refreshes the chosen types and flags first, since every layer below reads them.
        SetBodyPartTypes();
        // For hair type 12 the back-hair layer is switched off and its type follows the main hair
        // type.
        if (inv.playerStatsReference.hairType == 12)
        {
            tempBackHair = tempHair;
            hasBackHair = false;
        }

        // Array.Resize creates the array when it is null and keeps existing entries when it grows.
        // A longer array is left as it is, so every one of its frames is rebuilt.
        if (CharAnimationReference.sprites == null || CharAnimationReference.sprites.Length < PlayerAnimationFrameCount)
        {
            System.Array.Resize(ref CharAnimationReference.sprites, PlayerAnimationFrameCount);
        }

        for (int frame = 0; frame < CharAnimationReference.sprites.Length; frame++)
        {
            constructionTextureArray[0] = LayerTexture(0, 0, frame);
            constructionTextureArray[1] = LayerTexture(1000, tempBackpack, frame);
            constructionTextureArray[2] = LayerTexture(0, 0, frame);
            // textureArrayReference[0] fills any layer whose part is switched off or unused.
            constructionTextureArray[3] = hasBackHair ? LayerTexture(3000, tempBackHair, frame) : textureArrayReference[0];
            constructionTextureArray[4] = LayerTexture(0, 0, frame);
            constructionTextureArray[5] = LayerTexture(5000, 0, frame);
            constructionTextureArray[6] = LayerTexture(6000, 0, frame);
            constructionTextureArray[7] = hasShirt ? LayerTexture(7000, 0, frame) : textureArrayReference[0];
            constructionTextureArray[8] = LayerTexture(8000, tempBottomClothing, frame);
            constructionTextureArray[9] = hasClothingDetails ? LayerTexture(9000, tempBottomClothing, frame) : textureArrayReference[0];
            constructionTextureArray[10] = LayerTexture(10000, 0, frame);
            constructionTextureArray[11] = LayerTexture(11000, tempFaceType, frame);
            constructionTextureArray[12] = LayerTexture(12000, tempEyeColorType, frame);
            constructionTextureArray[13] = LayerTexture(13000, tempHairShadow, frame);
            // Layer 14 reads sheet 24000 rather than 14000.
            constructionTextureArray[14] = LayerTexture(24000, tempFaceType, frame);
            constructionTextureArray[15] = LayerTexture(15000, tempHair, frame);
            constructionTextureArray[16] = textureArrayReference[0];
            constructionTextureArray[17] = textureArrayReference[0];
            constructionTextureArray[18] = LayerTexture(18000, 0, frame);
            constructionTextureArray[19] = hasShirt ? LayerTexture(19000, 0, frame) : textureArrayReference[0];
            constructionTextureArray[20] = textureArrayReference[0];
            constructionTextureArray[21] = textureArrayReference[0];
            constructionTextureArray[22] = hasFrontHair ? LayerTexture(22000, tempHair, frame) : textureArrayReference[0];
            constructionTextureArray[23] = textureArrayReference[0];
            constructionTextureArray[24] = textureArrayReference[0];

            tempTexture = SpriteMakerReference.MakeTextureWithOffset_PointFilter(constructionTextureArray, colorArray, 0, 0, 0, 0, 0, false, false);
            tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
            tempSprite.name = "Walking Frame " + frame.ToString();
            CharAnimationReference.sprites[frame] = tempSprite;
        }
    }

    // The texture of one layer at a frame: its sheet's frame, or the sheet's first frame if it has none there.
    private Texture2D LayerTexture(int sheet, int type, int frame)
    {
        // For example, sheet 15000, type 3 and frame 10 give index 15013. If that slot is missing
        // or null, 15003 (the sheet's frame 0 for that type) is returned.
        int index = sheet + type + frame;
        if (index < textureArrayReference.Length && textureArrayReference[index] != null)
        {
            return textureArrayReference[index];
        }
        return textureArrayReference[sheet + type];
    }
}
