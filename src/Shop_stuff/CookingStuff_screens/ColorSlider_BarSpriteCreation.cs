/*
 * Builds small gradient sprites at runtime for the hue, saturation and value bars of a color
 * picker. Each Return...Sprite method makes a 52×4 texture whose columns step through one HSV
 * channel, with the other channels fixed from its arguments, and wraps it with MakeSprite.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ColorSlider_BarSpriteCreation : MonoBehaviour
{
    // Here is how it Works!

    // So I manually set an unlit gradient sprite for color selector slider bar in the Designer (GradientSprite)
    //I also created a 'MakeTextureGradient' Function wich creates a Texture that represent "One pixel lines of a gradient"


    public Sprite GradientSprite;
    public Inventory inv;



    void Start()
    {
        Setup();
    }



    void Setup()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }





    public Sprite ReturnHueGradientSprite(float hueAdjusted0to1)
    {
        Texture2D texture = MakeTextureGradientHue(hueAdjusted0to1);
        return MakeSprite(texture);
    }



    public Texture2D MakeTextureGradientHue(float hueAdjusted0to1)  // Makes the texturemap of a line of pixels
    {
        // 52 columns by 4 rows; every row is identical, so only the horizontal axis carries the
        // gradient.
        Texture2D texture = new Texture2D(52, 4);
        Color[] pix = new Color[texture.width * texture.height];

        for (int y = 0; y < texture.width; y++)
        {
            for (int x = 0; x < texture.height; x++)
            {
                // Here y counts columns and x counts rows. Index = column + row × width follows
                // the row-major layout SetPixels reads, so column 10 of row 2 is 10 + 2 × 52 =
                // 114.
                int index = y + x * texture.width;
                // Hue steps by 1/52 per column, from 0 at the left to 51/52 at the right, so the
                // last column stops just short of hue 1.
                Color color = Color.HSVToRGB(y / ((float)52), 1f, 1f);
                pix[index] = color;
            }
        }
        texture.SetPixels(pix);
        texture.Apply();

        // Clamp stops the edges from sampling the opposite side, and Point keeps each column a
        // crisp block instead of blending it with its neighbours.
        texture.wrapMode = TextureWrapMode.Clamp;
        texture.filterMode = FilterMode.Point;

        return texture;
    }


    public Sprite ReturnSaturationGradientSprite(float hueAdjusted0to1)
    {
        Texture2D texture = MakeTextureGradient(hueAdjusted0to1);
        return MakeSprite(texture);
    }



    public Texture2D MakeTextureGradient(float hueAdjusted0to1)  // Makes the texturemap of a line of pixels
    {
        Texture2D texture = new Texture2D(52, 4);
        Color[] pix = new Color[texture.width * texture.height];

        for (int y = 0; y < texture.width; y++)
        {
            for (int x = 0; x < texture.height; x++)
            {
                int index = y + x * texture.width;
                // Saturation rises from 0, which is white at full value, to 51/52 across the bar
                // for the given hue.
                Color color = Color.HSVToRGB(hueAdjusted0to1, y / ((float)52), 1f);
                pix[index] = color;
            }
        }
        texture.SetPixels(pix);
        texture.Apply();

        texture.wrapMode = TextureWrapMode.Clamp;
        texture.filterMode = FilterMode.Point;

        return texture;
    }


    public Sprite ReturnValueGradientSprite(float hueAdjusted0to1, float saturationAdjusted0to1)
    {
        Texture2D texture = MakeTextureGradientValue(hueAdjusted0to1, saturationAdjusted0to1);
        return MakeSprite(texture);
    }



    public Texture2D MakeTextureGradientValue(float hueAdjusted0to1, float saturationAdjusted0to1)  // Makes the texturemap of a line of pixels
    {
        Texture2D texture = new Texture2D(52, 4);
        Color[] pix = new Color[texture.width * texture.height];

        for (int y = 0; y < texture.width; y++)
        {
            for (int x = 0; x < texture.height; x++)
            {
                int index = y + x * texture.width;
                // Value rises from 0, which is black, to 51/52 for the given hue and saturation.
                Color color = Color.HSVToRGB(hueAdjusted0to1, saturationAdjusted0to1, y / ((float)52));
                pix[index] = color;
            }
        }
        texture.SetPixels(pix);
        texture.Apply();

        texture.wrapMode = TextureWrapMode.Clamp;
        texture.filterMode = FilterMode.Point;

        return texture;
    }


    public Sprite MakeSprite(Texture2D texture)
    {
        // Covers the whole texture, with pivot (0.5, 0) anchoring the sprite at its bottom centre.
        return Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0f));
    }
}
