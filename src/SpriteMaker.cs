using UnityEngine;

// Builds the creatures' and the player's sprites from layered textures: each layer (a texture of the same frame,
// e.g. feet, body, head, beak) is tinted by its colour in the colour array and painted over the layers below it.
public class SpriteMaker : MonoBehaviour
{
    const float pixelsPerUnit = 100f;

    // Paint the layers, in order, into one texture. xOffset/yOffset (the creature's texture offset) and
    // xPosModifier/yPosModifier move the layers within the texture; layers before startLayer are left out.
    // petrified: the result in stone greys. transformCoord: rows shifted sideways (the glitched look).
    public Texture2D MakeTextureWithOffset(Texture2D[] textures, Color[] colors, int xOffset, int yOffset, int xPosModifier = 0, int yPosModifier = 0, int startLayer = 0, bool petrified = false, bool transformCoord = false)
    {
        Texture2D result = NewTexture(textures, FilterMode.Bilinear);
        for (int i = Mathf.Max(startLayer, 0); i < textures.Length; i++)
        {
            PaintLayer(result, textures[i], LayerColor(colors, i), xOffset + xPosModifier, yOffset + yPosModifier, null);
        }
        Finish(result, petrified, transformCoord);
        return result;
    }

    public Texture2D MakeTextureWithOffset_PointFilter(Texture2D[] textures, Color[] colors, int xOffset, int yOffset, int xPosModifier = 0, int yPosModifier = 0, int startLayer = 0, bool petrified = false, bool transformCoord = false)
    {
        Texture2D result = MakeTextureWithOffset(textures, colors, xOffset, yOffset, xPosModifier, yPosModifier, startLayer, petrified, transformCoord);
        result.filterMode = FilterMode.Point;
        return result;
    }

    // The cow's way: the body pattern layers (7 and 12) are moved by the creature's texture offset (so every cow has
    // its own spots) and masked by the body (layers 3 and 6); the other layers stay in place.
    public Texture2D MakeTextureWithOffset_MaskingCowBodyTexture(Texture2D[] textures, Color[] colors, int xOffset, int yOffset, int xPosModifier = 0, int yPosModifier = 0, int startLayer = 0, int bodyPatternXPosModifier = 0, int bodyPatternYPosModifier = 0, int headPatternXPosModifier = 0, int headPatternYPosModifier = 0, int maskGrowPixels = 0, bool petrified = false, bool transformCoord = false)
    {
        Texture2D result = NewTexture(textures, FilterMode.Bilinear);
        Texture2D mask = NewTexture(textures, FilterMode.Point);
        for (int i = 0; i < textures.Length; i++)
        {
            if (i == 3 || i == 6) PaintLayer(mask, textures[i], Color.white, xPosModifier, yPosModifier, null);
        }
        if (maskGrowPixels > 0) mask = Grow(mask, maskGrowPixels);

        for (int i = Mathf.Max(startLayer, 0); i < textures.Length; i++)
        {
            if (i == 7)
                PaintLayer(result, textures[i], LayerColor(colors, i), xOffset + bodyPatternXPosModifier, yOffset + bodyPatternYPosModifier, mask);
            else if (i == 12)
                PaintLayer(result, textures[i], LayerColor(colors, i), xOffset + headPatternXPosModifier, yOffset + headPatternYPosModifier, mask);
            else
                PaintLayer(result, textures[i], LayerColor(colors, i), xPosModifier, yPosModifier, null);
        }
        Finish(result, petrified, transformCoord);
        return result;
    }

    // The two textures in one: the animal below, the player (riding it) above.
    public Texture2D CombineTextures(Texture2D topTexture, Texture2D bottomTexture, int width, int height, int topX, int topY, int bottomX, int bottomY)
    {
        Texture2D result = new Texture2D(width, height);
        result.filterMode = FilterMode.Point;
        Clear(result);
        PaintLayer(result, bottomTexture, Color.white, bottomX, bottomY, null);
        PaintLayer(result, topTexture, Color.white, topX, topY, null);
        result.Apply();
        return result;
    }

    // Twice the size, each pixel doubled (for the large dialogue picture).
    public Texture2D EnlargeTexture2D(Texture2D texture)
    {
        Texture2D result = new Texture2D(texture.width * 2, texture.height * 2);
        result.filterMode = FilterMode.Point;
        for (int y = 0; y < result.height; y++)
        {
            for (int x = 0; x < result.width; x++)
            {
                result.SetPixel(x, y, texture.GetPixel(x / 2, y / 2));
            }
        }
        result.Apply();
        return result;
    }

    public Sprite MakeSprite(Texture2D texture)
    {
        return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0f), pixelsPerUnit);
    }

    // The face pictures for pop-ups: a square cut around the head of the frame.
    public Sprite MakeSpriteFacePopup(Texture2D texture)
    {
        return FaceSprite(texture, 0.5f, 0.75f, 0.5f);
    }

    public Sprite MakeSpriteFacePopupChicken(Texture2D texture)
    {
        return FaceSprite(texture, 0.5f, 0.6f, 0.6f);
    }

    public Sprite MakeSpriteFacePopupCow(Texture2D texture)
    {
        return FaceSprite(texture, 0.7f, 0.6f, 0.5f);
    }

    // centreX/centreY: the head's place as a share of the width/height; size: the square's side as a share of the
    // smaller side.
    Sprite FaceSprite(Texture2D texture, float centreX, float centreY, float size)
    {
        float side = Mathf.Max(1f, Mathf.Round(Mathf.Min(texture.width, texture.height) * size));
        float x = Mathf.Clamp(Mathf.Round(texture.width * centreX - side / 2f), 0f, texture.width - side);
        float y = Mathf.Clamp(Mathf.Round(texture.height * centreY - side / 2f), 0f, texture.height - side);
        return Sprite.Create(texture, new Rect(x, y, side, side), new Vector2(0.5f, 0.5f), pixelsPerUnit);
    }

    static Color LayerColor(Color[] colors, int layer)
    {
        return colors != null && layer < colors.Length ? colors[layer] : Color.white;
    }

    // A clear texture as large as the largest layer.
    static Texture2D NewTexture(Texture2D[] textures, FilterMode filterMode)
    {
        int width = 1, height = 1;
        foreach (Texture2D t in textures)
        {
            if (t == null) continue;
            width = Mathf.Max(width, t.width);
            height = Mathf.Max(height, t.height);
        }
        Texture2D result = new Texture2D(width, height);
        result.filterMode = filterMode;
        result.wrapMode = TextureWrapMode.Clamp;
        Clear(result);
        return result;
    }

    static void Clear(Texture2D texture)
    {
        Color[] clear = new Color[texture.width * texture.height];
        texture.SetPixels(clear);
    }

    // Paint a layer, tinted, over the texture, moved by (dx, dy); where a mask is given, only where the mask shows.
    static void PaintLayer(Texture2D target, Texture2D layer, Color tint, int dx, int dy, Texture2D mask)
    {
        if (layer == null) return;
        for (int y = 0; y < layer.height; y++)
        {
            int ty = y + dy;
            if (ty < 0 || ty >= target.height) continue;
            for (int x = 0; x < layer.width; x++)
            {
                int tx = x + dx;
                if (tx < 0 || tx >= target.width) continue;
                Color src = layer.GetPixel(x, y) * tint;
                if (mask != null) src.a *= mask.GetPixel(tx, ty).a;
                if (src.a <= 0f) continue;
                target.SetPixel(tx, ty, Over(src, target.GetPixel(tx, ty)));
            }
        }
    }

    static Color Over(Color src, Color dst)
    {
        float a = src.a + dst.a * (1f - src.a);
        if (a <= 0f) return new Color(0f, 0f, 0f, 0f);
        return new Color(
            (src.r * src.a + dst.r * dst.a * (1f - src.a)) / a,
            (src.g * src.a + dst.g * dst.a * (1f - src.a)) / a,
            (src.b * src.a + dst.b * dst.a * (1f - src.a)) / a,
            a);
    }

    // Every shown pixel of the mask spread by the given number of pixels.
    static Texture2D Grow(Texture2D mask, int pixels)
    {
        Texture2D result = new Texture2D(mask.width, mask.height);
        Clear(result);
        for (int y = 0; y < mask.height; y++)
            for (int x = 0; x < mask.width; x++)
                if (mask.GetPixel(x, y).a > 0f)
                    for (int j = -pixels; j <= pixels; j++)
                        for (int i = -pixels; i <= pixels; i++)
                            result.SetPixel(x + i, y + j, Color.white);
        return result;
    }

    static void Finish(Texture2D texture, bool petrified, bool transformCoord)
    {
        if (petrified)
        {
            Color[] pixels = texture.GetPixels();
            for (int i = 0; i < pixels.Length; i++)
            {
                float grey = pixels[i].grayscale * 0.8f + 0.1f;
                pixels[i] = new Color(grey, grey, grey, pixels[i].a);
            }
            texture.SetPixels(pixels);
        }
        if (transformCoord)
        {
            Color[] pixels = texture.GetPixels();
            Color[] shifted = new Color[pixels.Length];
            int w = texture.width;
            for (int y = 0; y < texture.height; y++)
            {
                int shift = (y / 2) % 3 - 1; // bands of two rows moved one pixel left, not at all, or right
                for (int x = 0; x < w; x++)
                {
                    int sx = x - shift;
                    shifted[y * w + x] = sx >= 0 && sx < w ? pixels[y * w + sx] : new Color(0f, 0f, 0f, 0f);
                }
            }
            texture.SetPixels(shifted);
        }
        texture.Apply();
    }
}
