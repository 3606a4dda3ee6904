/*
 * Builds a new 16 by 64 texture from a source layer of the same size, tinting each filled pixel
 * with one of three colors picked at random per pixel. MakeTextureWithOffset walks every pixel,
 * ApplyColorToPixel multiplies its channels, and NormalBlend composites partly transparent
 * results. Start only caches the inventory.
 */
using System;
using UnityEngine;

/// <summary>
/// Methods to construct/deconstruct the texture and 
/// make it possible to destroy unwanted bits 
/// </summary>
public class CrumbTextureConstruction : MonoBehaviour
{
    public Inventory inv;

    public void SetReferences()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    // Start is called before the first frame update
    void Start()
    {
        SetReferences();
    }

    public UnityEngine.Texture2D MakeTextureWithOffset(UnityEngine.Texture2D layer, UnityEngine.Color layerColor, UnityEngine.Color layerColor2, UnityEngine.Color layerColor3)
    {
        // 8 * 2 gives 16 wide and 8 * 2 * 2 * 2 gives 64 high; a layer of any other size is
        // ignored.
        UnityEngine.Texture2D newtexture = new UnityEngine.Texture2D(8 * 2, 8 * 2 * 2 * 2);

        UnityEngine.Color[] myArray = new UnityEngine.Color[newtexture.width * newtexture.height];

        UnityEngine.Color[] pixels = new UnityEngine.Color[newtexture.width * newtexture.height];

        // On a size mismatch pixels stays all default Color, which has zero alpha, so the result
        // is fully transparent.
        if (layer.width == newtexture.width && layer.height == newtexture.height)
        {
            pixels = layer.GetPixels();
        }

        //COLOR LAYER
        for (int x = 0; x < newtexture.width; x++)
        {
            for (int y = 0; y < newtexture.height; y++)
            {
                //GET PIXEL COLOR
                int getPixelVal = x + y * newtexture.width;
                UnityEngine.Color thisPixelColor = pixels[getPixelVal];

                //PIXEL IS FILLED IN
                if (thisPixelColor.r != 0 && thisPixelColor.a != 0)
                {
                    //APPLY EXTERNAL LAYER
                    int randColorLayer = UnityEngine.Random.Range(0, 3);

                    if (randColorLayer == 0)
                    {
                        thisPixelColor = ApplyColorToPixel(thisPixelColor, layerColor2);
                    }
                    else if (randColorLayer == 1)
                    {
                        thisPixelColor = ApplyColorToPixel(thisPixelColor, layerColor3);
                    }
                    else
                    {
                        thisPixelColor = ApplyColorToPixel(thisPixelColor, layerColor);
                    }
                }

                //COLOR AROUND AND APPLY PIXEL
                if (thisPixelColor.a == 1f)
                {
                    // Opaque pixels are copied as they are; pixels with zero alpha are skipped and
                    // stay transparent.
                    myArray[getPixelVal] = thisPixelColor;
                }
                //IF OPACITY WITH COLOR, MIX WITH PIXEL THERE
                else if (thisPixelColor.a > 0)
                {
                    //OVERLAY ONTO WHA TS THERE, lerp
                    myArray[getPixelVal] = NormalBlend(myArray[getPixelVal], thisPixelColor);
                }
            }
        }

        //APPLY Texture
        newtexture.SetPixels(myArray);
        newtexture.Apply();

        newtexture.wrapMode = UnityEngine.TextureWrapMode.Clamp;
        newtexture.filterMode = UnityEngine.FilterMode.Trilinear;

        return newtexture;
    }

    /// <summary>
    /// Composites src over dest and returns non-premultiplied color. Each index is written once, so
    /// dest is transparent here: for src red 0.8 at alpha 0.5, destA is 0, and 0.4 divided by outA
    /// 0.5 gives red 0.8 at alpha 0.5. The caller's alpha &gt; 0 check keeps outA above 0.
    /// </summary>
    UnityEngine.Color NormalBlend(UnityEngine.Color dest, UnityEngine.Color src)
    {
        float a = src.a; //alpha
        float notA = 1 - a; //alpha mask
        float destA = notA * dest.a;
        UnityEngine.Color inversed = dest * destA; //multiplied by mask
        UnityEngine.Color overlay = src * a;
        float outA = a + destA;
        UnityEngine.Color result = (inversed + overlay) / outA;
        result.a = outA;
        return result;
    }

    /// <summary>
    /// Multiplies each channel, alpha included, so a tint with alpha below 1 leaves the pixel
    /// partly transparent and sends it to NormalBlend.
    /// </summary>
    UnityEngine.Color ApplyColorToPixel(UnityEngine.Color pixel, UnityEngine.Color applyColor)
    {
        UnityEngine.Color newPixel = new UnityEngine.Color();

        newPixel.r = pixel.r * applyColor.r;
        newPixel.g = pixel.g * applyColor.g;
        newPixel.b = pixel.b * applyColor.b;
        newPixel.a = pixel.a * applyColor.a;

        return newPixel;
    }
}
