using UnityEngine;

public partial class CreatureSpriteConstruction : MonoBehaviour
{
    [Header("Texture Data")]
    //Construction Texture Array: A *CLEAN* array that is re-generated on sprite generation using pointers to specific parts of textures within the texture reference array.
    public Texture2D[] constructionTextureArray;

    //Texture Array Reference: This is the sprite sheet of the entire game's worth of artwork. Since it is a single file, I can read individual 'tiles' and assemble them in a different place...like the construction texture array.
    //IMPORTANT NOTE: All assets in this game share the same file with each other. So make sure you organize them well!///
    public Texture2D[] textureArrayReference;

    [Header("Construction/Build Instructions")]
    //Color array that keeps track of the colors that we will be using to paint the set of textures.
    //NOTE: This is going to be the very '1-1-1' left-to-right, top-to-bottom pointer to each color in the Texture array.
    private Color[] colorArray;

    //The temporary texture.
    private Texture2D tempTexture;

    //The temporary sprite.
    private Sprite tempSprite;

    //The reference to the sprite maker.
    private SpriteMaker SpriteMakerReference;

    //The reference to the creature's stats. We need this to know when to make the sprite during the game.
    public CreatureStats CreatureStatsReference;

    //The Reference to the Creature's Animation
    private creatureAnimation CreatureAnimationReference;

    /// <summary>
    /// Builds 25 colour slots. Only slots 2 to 5 take colours from CreatureStats, and every other
    /// slot stays opaque white. CreatureStatsReference must be set before this runs.
    /// </summary>
    public void SetColors_Chick()
    {
        //Colors for Chickens
        colorArray = new Color[25];

        //For each color, set the color array with the relevant colors.
        for (int i = 0; i < colorArray.Length; i++)
        {
            // A new Color starts as all zeros, which is transparent black, so the white default
            // below is needed.
            colorArray[i] = new Color();

            //Default to white.
            colorArray[i].r = 1f;
            colorArray[i].g = 1f;
            colorArray[i].b = 1f;
            colorArray[i].a = 1f;

            //If it's the chicken feet, make it the chicken feet color.
            if (i == 2)
            {
                // Alpha is forced to 1 for every tinted slot because the stats only supply RGB.
                colorArray[i].r = CreatureStatsReference.chickenFeetColorR;
                colorArray[i].g = CreatureStatsReference.chickenFeetColorG;
                colorArray[i].b = CreatureStatsReference.chickenFeetColorB;
                colorArray[i].a = 1f;
            }

            //If it's the chicken body, make it the chicken body color.
            if (i == 3)
            {
                colorArray[i].r = CreatureStatsReference.chickenBodyColorR;
                colorArray[i].g = CreatureStatsReference.chickenBodyColorG;
                colorArray[i].b = CreatureStatsReference.chickenBodyColorB;
                colorArray[i].a = 1f;
            }

            //If it's the chicken head, make it the chicken head color.
            if (i == 4)
            {
                colorArray[i].r = CreatureStatsReference.chickenHeadColorR;
                colorArray[i].g = CreatureStatsReference.chickenHeadColorG;
                colorArray[i].b = CreatureStatsReference.chickenHeadColorB;
                colorArray[i].a = 1f;
            }

            //If it's the chicken beak, make it the chicken beak color.
            if (i == 5)
            {
                colorArray[i].r = CreatureStatsReference.chickenBeakColorR;
                colorArray[i].g = CreatureStatsReference.chickenBeakColorG;
                colorArray[i].b = CreatureStatsReference.chickenBeakColorB;
                colorArray[i].a = 1f;
            }
        }

    }

    /// <summary>
    /// Rebuilds the chick portrait from scratch on every call and puts it in the animator's UI_BODY
    /// slot, replacing whatever sprite was there. textureArrayReference needs at least 10001 tiles
    /// because index 10000 is read. colorArray is not rebuilt here, so it holds whatever the last
    /// colour setup (such as SetColors_Chick) left in it.
    /// </summary>
    public void GenerateChickPortraitSprite()
    {

        //Get the offset from the CreatureStats.
        int myOffsetX = CreatureStatsReference.textureOffsetX;
        // The offsets are read once per call, so later changes in CreatureStats only show after
        // the portrait is generated again.
        int myOffsetY = CreatureStatsReference.textureOffsetY;

        //Construct the Texture array for the Chick
        //First, set up the construction texture array size
        constructionTextureArray = new Texture2D[20];

        //Copy the proper texture over using new textures
        //0 BODY_BACK
        constructionTextureArray[0] = textureArrayReference[0];

        //1 BASE_BODY
        constructionTextureArray[1] = textureArrayReference[0];

        //2 FEET
        constructionTextureArray[2] = textureArrayReference[2000];

        //3 BODY_TOP
        constructionTextureArray[3] = textureArrayReference[3000];

        //4 JETPACK
        constructionTextureArray[4] = textureArrayReference[0];

        //5 LEFT_ARM
        constructionTextureArray[5] = textureArrayReference[0];

        //6 RIGHT_ARM
        constructionTextureArray[6] = textureArrayReference[0];

        //7 HEAD
        constructionTextureArray[7] = textureArrayReference[0];

        //8 BACKPACK
        constructionTextureArray[8] = textureArrayReference[0];

        //9 HEADGEAR
        constructionTextureArray[9] = textureArrayReference[0];

        //10 Beak
        constructionTextureArray[10] = textureArrayReference[10000];

        //11 FACE
        constructionTextureArray[11] = textureArrayReference[0];

        //12 WEAPON_LEFT
        constructionTextureArray[12] = textureArrayReference[0];

        //13 WEAPON_RIGHT
        constructionTextureArray[13] = textureArrayReference[0];

        //14 UTILITY_LEFT
        constructionTextureArray[14] = textureArrayReference[0];

        //15 UTILITY_RIGHT
        constructionTextureArray[15] = textureArrayReference[0];

        //16 ITEM_LEFT
        constructionTextureArray[16] = textureArrayReference[0];

        //17 ITEM_RIGHT
        constructionTextureArray[17] = textureArrayReference[0];
        
        //18 WEAPON UI
        constructionTextureArray[18] = textureArrayReference[0];

        //19 UTILITY UI
        constructionTextureArray[19] = textureArrayReference[0];

        //Make the full texture, then portrait it.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, myOffsetX, myOffsetY, 0, 0, 0, false, false);
        // The popup sprite is cut from the full assembled texture, so the tiles, colours and
        // offsets above decide what it shows.
        tempSprite = SpriteMakerReference.MakeSpriteFacePopupChicken(tempTexture);
        tempSprite.name = "Chick Popup";

        //Set it on the animator
        CreatureAnimationReference.sprites[(int)texture_element.UI_BODY] = tempSprite;
    }
}
