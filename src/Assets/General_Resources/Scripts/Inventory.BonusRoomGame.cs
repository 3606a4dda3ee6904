/*
 * Sets up a random bonus-room game, spawns enemies and fixtures, and builds food-crumb particle
 * effects for the partial Inventory class. SetupBonusRoomGame clears old props and then, on a
 * random roll, builds either a row of three pots or a 10 by 4 grid of randomly chosen pots. Every
 * prop goes under the fifth child of Current_ZoneReference, and both clear methods empty that same
 * holder. For crumbs, SampleFoodColorForCrumb fills three shared color fields from a food icon,
 * and Crumbs later reads those fields to build a texture, so the sampling must run first.
 * ReturnRandomCrumbFoodItem and SpliceText are small stand-alone helpers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Crumbs instantiates this prefab and gives its ParticleSystemRenderer material the generated
    /// texture.
    /// </summary>
    public GameObject CustomCrumbs_Effect_Prefab;
    
    
    /// <summary>
    /// Base texture passed to MakeTextureWithOffset on every Crumbs call; nothing in this file
    /// writes to it.
    /// </summary>
    public Texture2D GeneratedCustomCrumbs_Permanent_Texture;
    /// <summary>
    /// Overwritten on every Crumbs call, so it holds only the most recently generated texture.
    /// </summary>
    public Texture2D GeneratedCustomCrumbs_Texture;

    /// <summary>
    /// Set by SampleFoodColorForCrumb from row yOffset; this and the next two fields are read by
    /// Crumbs.
    /// </summary>
    public Color SampledFoodColorForCrumb;
    public Color SampledFoodColorForCrumb2;
    public Color SampledFoodColorForCrumb3;

    /// <summary>
    /// The three-pot layout resets this to false; nothing else in this file sets it.
    /// </summary>
    public bool DestroyedAPickAPot;

    
    public void SetupBonusRoomGame()
    {
        ClearBonusRoomGame();
        // The integer Random.Range excludes its maximum, so the roll is 0 or 1, and both values
        // build a layout.
        int randomOption = Random.Range(0, 2);
        
        //Based on the option chosen for the random roll above, select the appropriate bonus game to build out
        if (randomOption == 0)
        {
            DestroyedAPickAPot = false;
            
            // Positions are local to the prop holder, 2 units apart along x.
            SpawnBonusRoomGameFixture("Room Destructible Pot 1", new Vector3(25, 11, 20));
            
            SpawnBonusRoomGameFixture("Room Destructible Pot 2", new Vector3(27, 11, 20));
            
            SpawnBonusRoomGameFixture("Room Destructible Pot 3", new Vector3(29, 11, 20));
        }
        else if (randomOption == 1)
        {
            // x runs 0 to 18 and z runs 0 to 6 in steps of 2, giving 10 by 4 = 40 fixtures at
            // local x 18..36 and z 17..23.
            for (int x = 0; x <= 18; x += 2)
            {
                for (int z = 0; z <= 6; z += 2)
                {
                    int insetX = 18, insetZ = 17;
                    string tString = "";

                    // Two separate rolls give these odds: 15% exploding, 0.85 × 0.05 = 4.25%
                    // ancient, and 80.75% plain pot.
                    if (Random.Range(0, 100) < 15)
                    {
                        // Exclusive maximum gives 1..8; a whole-number float prints without
                        // decimals, so the name reads like "Exploding Pot 3".
                        float rF = Random.Range(1, 9);
                        tString = "Exploding Pot " + rF;
                    }
                    else if (Random.Range(0, 100) < 5)
                    {
                        float rF = Random.Range(1, 5);
                        tString = "Destructible Ancient Pot " + rF;
                    }
                    else
                    {
                        float rF = Random.Range(1, 14);
                        tString = "Destructible Pot " + rF;
                    }
                
                    SpawnBonusRoomGameFixture(tString, new Vector3(x + insetX, 11, z + insetZ));
                }
            }
        }
    }

    public void SpawnBonusRoomGameFixture(string bonusName, Vector3 tV3)
    {
        // Child index 4 is the prop holder, and both clear methods use the same index, so
        // reordering the zone's children affects all three.
        GameObject tempPropHolder = Current_ZoneReference.transform.GetChild(4).gameObject;
        // Created at the origin and placed only after parenting, so tV3 is a position local to the
        // holder.
        GameObject pickupSmall = Instantiate(Spawn.Load(ReturnEnvironmentalFixturePath(bonusName)) as GameObject, new Vector3(0, 0, 0), Quaternion.identity);
        pickupSmall.transform.SetParent(tempPropHolder.transform);
        pickupSmall.transform.localPosition = tV3;
    }

    public void ClearBonusRoomGame()
    {
        // Destroy takes effect at the end of the frame, so childCount and the indexes stay stable
        // and the loop reaches every child.
        for (int x = 0; x < referenceToSceneData.transform.childCount; x++)
        {
            Destroy(referenceToSceneData.transform.GetChild(x).gameObject);
        }
        
        // Same holder and loop as ClearPickAPotFixtures, run after the scene-data children are
        // cleared.
        GameObject tempPropHolder = Current_ZoneReference.transform.GetChild(4).gameObject;
        for (int x = 0; x < tempPropHolder.transform.childCount; x++)
        {
            Destroy(tempPropHolder.transform.GetChild(x).gameObject);
        }
    }

    public void ClearPickAPotFixtures()
    {
        GameObject tempPropHolder = Current_ZoneReference.transform.GetChild(4).gameObject;
        for (int x = 0; x < tempPropHolder.transform.childCount; x++)
        {
            Destroy(tempPropHolder.transform.GetChild(x).gameObject);
        }
    }

    /// <summary>
    /// Loads "Creatures/Enemies/" + name at tV3 and makes tV3 its wander center. It is renamed to
    /// its enemyStats.enemyName and moved under the object tagged EnemiesInScene, which must exist.
    /// </summary>
    public void SpawnEnemyAtPosition(string tEnemyName, Vector3 tV3)
    {
        GameObject newEnemy = Instantiate(Spawn.Load("Creatures/Enemies/" + tEnemyName) as GameObject,
            tV3, Quaternion.identity, transform);
        newEnemy.GetComponent<enemyStats>().wanderingCenterPoint = tV3;

        newEnemy.name = newEnemy.GetComponent<enemyStats>().enemyName;

        GameObject tEnemyParent = GameObject.FindWithTag("EnemiesInScene");
        newEnemy.transform.SetParent(tEnemyParent.transform);
    }

    public string ReturnRandomCrumbFoodItem()
    {
        // Each of the eight names has an equal 1/8 chance. For SampleFoodColorForCrumb, a name
        // must match exactly one atlas sprite, because Single throws otherwise.
        List<string> baseFoodCrumbList = new List<string>()
        {
            "Lettuce",
            "Potato",
            "Carrot",
            "Tomato",
            "Onion Ring Burger",
            "Sweet Potato",
            "Ginger",
            "Onion"
        };

        int rV1 = Random.Range(0, baseFoodCrumbList.Count);

        return baseFoodCrumbList[rV1];
    }

    /// <summary>
    /// When the sprite's rect width equals the texture width, the shared texture itself is returned
    /// with no copy. Otherwise the sprite's textureRect pixels are copied into a new texture, which
    /// requires a readable source texture. Only the widths are compared.
    /// </summary>
    public Texture2D textureFromSprite(Sprite sprite)
    {
        if(sprite.rect.width != sprite.texture.width){
            Texture2D newText = new Texture2D((int)sprite.rect.width,(int)sprite.rect.height);
            Color[] newColors = sprite.texture.GetPixels((int)sprite.textureRect.x, 
                (int)sprite.textureRect.y, 
                (int)sprite.textureRect.width, 
                (int)sprite.textureRect.height );
            newText.SetPixels(newColors);
            newText.Apply();
            return newText;
        }else
            return sprite.texture;
    }

    //This function uses the name of a given food item, then finds its icon among our manually assigned
    //spritesheet list. It then samples said food's icon to extract three crumb colors.
    public void SampleFoodColorForCrumb(string foodName)
    {
        Texture2D spriteTemp =
            textureFromSprite(referenceIconAtlas_itemSpritesInventory.Single(q => q.name == foodName));

        // Rows are sampled at yOffset, +1 and +2: rows 3 to 5 by default, or a start of 4 to 8
        // when pixel (7,13) is fully opaque. Rows count up from the bottom in Unity.
        int yOffset = 3;
        if (spriteTemp.GetPixel(7, 13).a == 1)
        {
            yOffset = Random.Range(4, 9);
        }

        //Each color is first taken from column 8; if that pixel is transparent or near black,
        //columns 4 to 7 of the same row are tried in turn.
        
        SampledFoodColorForCrumb = spriteTemp.GetPixel(8, yOffset);
        // Each later check runs only if the current pick still fails, so the first usable pixel in
        // columns 8, 4, 5, 6, 7 wins. For example, if column 8 is transparent and column 4 is
        // (0.05, 0.05, 0.05), column 5 is tried. If every column fails, column 7's pixel is kept.
        if (SampledFoodColorForCrumb.a == 0 || 
            (SampledFoodColorForCrumb.r <= 0.1f && 
             SampledFoodColorForCrumb.g <= 0.1f &&
             SampledFoodColorForCrumb.b <= 0.1f) )  SampledFoodColorForCrumb = spriteTemp.GetPixel(4, yOffset);
        if (SampledFoodColorForCrumb.a == 0 || 
            (SampledFoodColorForCrumb.r <= 0.1f && 
             SampledFoodColorForCrumb.g <= 0.1f &&
             SampledFoodColorForCrumb.b <= 0.1f) )  SampledFoodColorForCrumb = spriteTemp.GetPixel(5, yOffset);
        if (SampledFoodColorForCrumb.a == 0 || 
            (SampledFoodColorForCrumb.r <= 0.1f && 
             SampledFoodColorForCrumb.g <= 0.1f &&
             SampledFoodColorForCrumb.b <= 0.1f) )  SampledFoodColorForCrumb = spriteTemp.GetPixel(6, yOffset);
        if (SampledFoodColorForCrumb.a == 0 || 
            (SampledFoodColorForCrumb.r <= 0.1f && 
             SampledFoodColorForCrumb.g <= 0.1f &&
             SampledFoodColorForCrumb.b <= 0.1f) )  SampledFoodColorForCrumb = spriteTemp.GetPixel(7, yOffset);
        
        // Second color uses the same column fallback, one row higher.
        SampledFoodColorForCrumb2 = spriteTemp.GetPixel(8, yOffset+1);
        if (SampledFoodColorForCrumb2.a == 0 || 
            (SampledFoodColorForCrumb2.r <= 0.1f && 
             SampledFoodColorForCrumb2.g <= 0.1f &&
             SampledFoodColorForCrumb2.b <= 0.1f) )  SampledFoodColorForCrumb2 = spriteTemp.GetPixel(4, yOffset+1);
        if (SampledFoodColorForCrumb2.a == 0 || 
            (SampledFoodColorForCrumb2.r <= 0.1f && 
             SampledFoodColorForCrumb2.g <= 0.1f &&
             SampledFoodColorForCrumb2.b <= 0.1f) )  SampledFoodColorForCrumb2 = spriteTemp.GetPixel(5, yOffset+1);
        if (SampledFoodColorForCrumb2.a == 0 ||
            (SampledFoodColorForCrumb2.r <= 0.1f && 
             SampledFoodColorForCrumb2.g <= 0.1f &&
             SampledFoodColorForCrumb2.b <= 0.1f) )  SampledFoodColorForCrumb2 = spriteTemp.GetPixel(6, yOffset+1);
        if (SampledFoodColorForCrumb2.a == 0 || 
            (SampledFoodColorForCrumb2.r <= 0.1f && 
             SampledFoodColorForCrumb2.g <= 0.1f &&
             SampledFoodColorForCrumb2.b <= 0.1f) )  SampledFoodColorForCrumb2 = spriteTemp.GetPixel(7, yOffset+1);

        // Third color, two rows above the first.
        SampledFoodColorForCrumb3 = spriteTemp.GetPixel(8, yOffset+2);
        if (SampledFoodColorForCrumb3.a == 0 ||  
            (SampledFoodColorForCrumb3.r <= 0.1f && 
             SampledFoodColorForCrumb3.g <= 0.1f &&
             SampledFoodColorForCrumb3.b <= 0.1f) )  SampledFoodColorForCrumb3 = spriteTemp.GetPixel(4, yOffset+2);
        if (SampledFoodColorForCrumb3.a == 0 ||  
            (SampledFoodColorForCrumb3.r <= 0.1f && 
             SampledFoodColorForCrumb3.g <= 0.1f &&
             SampledFoodColorForCrumb3.b <= 0.1f) )  SampledFoodColorForCrumb3 = spriteTemp.GetPixel(5, yOffset+2);
        if (SampledFoodColorForCrumb3.a == 0 || 
            (SampledFoodColorForCrumb3.r <= 0.1f && 
             SampledFoodColorForCrumb3.g <= 0.1f &&
             SampledFoodColorForCrumb3.b <= 0.1f) )  SampledFoodColorForCrumb3 = spriteTemp.GetPixel(6, yOffset+2);
        if (SampledFoodColorForCrumb3.a == 0 || 
            (SampledFoodColorForCrumb3.r <= 0.1f && 
             SampledFoodColorForCrumb3.g <= 0.1f &&
             SampledFoodColorForCrumb3.b <= 0.1f) )  SampledFoodColorForCrumb3 = spriteTemp.GetPixel(7, yOffset+2);
    }

    //Builds a crumb texture from the sampled food colors and spawns the crumb effect beside the given position,
    //offset to the side given by the rotation direction.
    public void Crumbs(Vector3 tV3, int rotationDirection)
    {
        // 0 puts the effect 0.08 to 0.15 to the right; any other value mirrors it to the left.
        // Height is 1.15 to 1.25 above tV3, and z is 0.3 toward the camera side.
        if (rotationDirection == 0)
        {
            // Built from the three sampled colors; if no sampling has run, these fields hold
            // default Color values.
            GeneratedCustomCrumbs_Texture = GetComponent<CrumbTextureConstruction>().MakeTextureWithOffset(GeneratedCustomCrumbs_Permanent_Texture, 
                SampledFoodColorForCrumb, SampledFoodColorForCrumb2,
                SampledFoodColorForCrumb3);

            // Reading .material gives this renderer its own material instance, so the prefab's
            // shared material is left unchanged.
            Instantiate(CustomCrumbs_Effect_Prefab,
                tV3 + new Vector3(Random.Range(0.08f, 0.15f), 1.15f + Random.Range(0f, 0.1f), -0.3f), Quaternion.identity).GetComponent<ParticleSystemRenderer>().material.mainTexture = GeneratedCustomCrumbs_Texture;
        }
        else
        {
            GeneratedCustomCrumbs_Texture = GetComponent<CrumbTextureConstruction>().MakeTextureWithOffset(GeneratedCustomCrumbs_Permanent_Texture, 
                SampledFoodColorForCrumb, SampledFoodColorForCrumb2,
                SampledFoodColorForCrumb3);

            Instantiate(CustomCrumbs_Effect_Prefab,
                    tV3 + new Vector3(Random.Range(-0.15f, -0.08f), 1.15f + Random.Range(0f, 0.1f), -0.3f),
                    Quaternion.identity).GetComponent<ParticleSystemRenderer>().material.mainTexture =
                GeneratedCustomCrumbs_Texture;
        }
    }

    /// <summary>
    /// Only word characters are counted, not spaces. The break goes after the word that pushes the
    /// count past lineLength, so a line can run long. For "aaa bbb ccc" with lineLength 5, the
    /// counts are 3, then 6 (which breaks), then 3, giving "aaa bbb \nccc ". Every word keeps a
    /// trailing space.
    /// </summary>
    public string SpliceText(string inputText, int lineLength)
    {
        // Split the input text into words
        string[] words = inputText.Split(' ');

        int currentLineLength = 0;

        string outputText = "";
        for (int k = 0; k < words.Length; k++)
        {
            outputText += words[k] + " ";

            currentLineLength += words[k].Length;

            if (currentLineLength > lineLength)
            {
                outputText += "\n";
                currentLineLength = 0;
            }
        }
        
        return outputText;
    }
}
