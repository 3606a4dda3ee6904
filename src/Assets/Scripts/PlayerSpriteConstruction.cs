/*
 * Builds the player's character sprites by stacking 25 layer textures taken from a gender-specific
 * texture table held by the shared inventory, and builds riding frames from player and pet
 * sprites. Start, or Setup when Start hasn't run, looks up the components. Start and the CreateAll
 * entry points load each gender's textures into the inventory once, guarded by its created flags,
 * then pick the active table. CreateAll_Player resets the layer array, refreshes colors and
 * dispatches on a creation type to build animations, the two-frame selection idle or a loading
 * face icon. Each builder first calls a SetBodyPartTypes method and then reads the private temp
 * fields. Riding frames overwrite CharAnimation sprite slots 140 to 150 with composites of base
 * player frames and the first pet's frames.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

public partial class PlayerSpriteConstruction : MonoBehaviour
{
    /// <summary>
    /// Shared inventory from GameLoopHelper. It owns the texture tables and their created flags,
    /// and it receives the loading sprite and the customization idle sprites built here.
    /// </summary>
    public Inventory inv;

    /// <summary>
    /// Layer stack handed to SpriteMaker, indexed by layer 0 to 24. Each CreateAll call allocates
    /// it fresh, and every frame built overwrites all 25 slots before compositing, so no slot
    /// carries over from an earlier frame.
    /// </summary>
    public Texture2D[] constructionTextureArray;
    /// <summary>
    /// Passed alongside the layer stack to every MakeTextureWithOffset call.
    /// CharacterSelectionChangeColors runs before each build.
    /// </summary>
    public Color[] colorArray;
    private Vector2[] offsetArray;

    private string[] texturePaths;

    /// <summary>
    /// Scratch holders for the most recently built texture and sprite. Each builder overwrites
    /// them, so their value only matters between the Make call and the assignment that follows it.
    /// </summary>
    private Texture2D tempTexture;
    private Sprite tempSprite;
    /// <summary>
    /// Only playerType.Player pushes the idle frames into the customization UI. Other types build
    /// the sprites without publishing them.
    /// </summary>
    public playerType type;

    public bool wearingHat;

    //components
    public SpriteMaker SpriteMakerReference;
    public SpriteRenderer SpriteRendererReference;

    NPCStats NPCStatsReference;
    CharAnimation CharAnimationReference;
    npcAnimation NpcAnimationReference;

    /// <summary>
    /// Flat lookup table for the active gender. Layer k's variants start at k*1000, so hair variant
    /// 5 is entry 15005. The beard layer is the exception and reads the 24000 block. Layers marked
    /// absent use entry 0.
    /// </summary>
    Texture2D[] textureArrayReference;

    /// <summary>
    /// Caches components, loads both genders' textures into the shared inventory if not yet done,
    /// and defaults to the female table until a CreateAll call chooses by gender.
    /// </summary>
    void Start()
    {
        // GameLoopHelper.inst must already exist when Start runs, because every later step
        // dereferences inv.
        inv = GameLoopHelper.inst.GetInventory();
        SpriteMakerReference = GetComponent<SpriteMaker>();
        SpriteRendererReference = GetComponent<SpriteRenderer>();

        CharAnimationReference = GetComponent<CharAnimation>();
        NpcAnimationReference = GetComponent<npcAnimation>();

        NPCStatsReference = GetComponentInParent<NPCStats>();

        //bool flags 
        if (inv.playerFemaleTexturesCreated == false)
        {
            inv.PlayerFemale_TexturePaths_Setup();
            inv.PlayerFemale_LoadAllTextures_Setup();

            inv.playerFemaleTexturesCreated = true;
        }

        if (inv.playerMaleTexturesCreated == false)
        {
            inv.PlayerMale_TexturePaths_Setup();
            inv.PlayerMale_LoadAllTextures_Setup();

            inv.playerMaleTexturesCreated = true;
        }


        //pick active texture reference
        textureArrayReference = inv.playerFemaleStorageTextureArray;
    }

    /// <summary>
    /// Performs the same lookups as Start without loading or choosing a table. CreateAll calls run
    /// it when inv is still null, for example when they are called before Start.
    /// </summary>
    void Setup()
    {
        inv = GameLoopHelper.inst.GetInventory();
        SpriteMakerReference = GetComponent<SpriteMaker>();
        SpriteRendererReference = GetComponent<SpriteRenderer>();

        CharAnimationReference = GetComponent<CharAnimation>();
        NpcAnimationReference = GetComponent<npcAnimation>();

        NPCStatsReference = GetComponentInParent<NPCStats>();
    }

    /// <summary>
    /// Coroutine wrapper. The whole build runs on the first MoveNext and the iterator then ends, so
    /// the work isn't spread over frames.
    /// </summary>
    public IEnumerator CreateAll_Player_IEnumerator(int creationType = 0)
    {
        CreateAll_Player(creationType);

        yield break;
    }


    /// <summary>
    /// Coroutine wrapper for CreateAll_Player2. All the work happens on the first MoveNext.
    /// </summary>
    public IEnumerator CreateAll_Player_IEnumerator2(playerStats playerStatsReferenceTemp, int creationType = 0)
    {
        CreateAll_Player2(playerStatsReferenceTemp, creationType);

        yield break;
    }


    /// <summary>
    /// Main entry. It chooses the gender table from a parent playerStats, resets layers and colors,
    /// builds according to creationType, then copies the outfit page type into the stats as
    /// pantsType.
    /// </summary>
    public void CreateAll_Player(int creationType = 0)
    {
        if (inv == null)
        {
            Setup();
        }


        // Without a playerStats parent, the table stays as it was: the female table from Start, or
        // whatever an earlier call chose.
        if (GetComponentInParent<playerStats>() != null)
        {
            // Only the exact string "Female" picks the female table. Any other gender value,
            // including null-free unexpected strings, takes the male branch.
            if (GetComponentInParent<playerStats>().gender.Equals("Female"))
            {
                if (inv.playerFemaleTexturesCreated == false)
                {
                    inv.PlayerFemale_TexturePaths_Setup();
                    inv.PlayerFemale_LoadAllTextures_Setup();

                    inv.playerFemaleTexturesCreated = true;
                }

                //pick active texture reference
                textureArrayReference = inv.playerFemaleStorageTextureArray;
            }
            else
            {
                if (inv.playerMaleTexturesCreated == false)
                {
                    inv.PlayerMale_TexturePaths_Setup();
                    inv.PlayerMale_LoadAllTextures_Setup();

                    inv.playerMaleTexturesCreated = true;
                }

                //pick active texture reference
                textureArrayReference = inv.playerMaleStorageTextureArray;
            }
        }



        // A fresh 25-slot stack per call, matching the 0 to 24 layer indices the builders fill.
        constructionTextureArray = new Texture2D[25];
        
        CharacterSelectionChangeColors();

        // Type 0 builds all animations, 1 builds the selection idle frames and 2 builds the
        // loading icon. Any other value builds nothing but still reaches the pantsType step.
        if (creationType == 0)
        {
            CreateAllAnimations();

        }
        else if (creationType == 1)
        {
            CreateAndSetCharacterSelectionIdleImage();
        }
        else if (creationType == 2)
        {
            CreateAndSetCharacterLoadingIconImage();
        }

        // With no playerStats parent, the method stops here and pantsType is left untouched.
        if (GetComponentInParent<playerStats>() == null) return;
        // Unlike the texture choice, a gender matching neither "Male" nor "Female" leaves
        // pantsType unchanged.
        if (GetComponentInParent<playerStats>().gender.Equals("Male"))
        {
            GetComponentInParent<playerStats>().pantsType = inv.MaleCustomizationOutfitPageType;

        }
        else if (GetComponentInParent<playerStats>().gender.Equals("Female"))
        {
            GetComponentInParent<playerStats>().pantsType = inv.FemaleCustomizationOutfitPageType;

        }

    }


    /// <summary>
    /// Variant taking the stats explicitly instead of from the hierarchy. It reacts only to
    /// creationType 2 and never writes pantsType.
    /// </summary>
    public void CreateAll_Player2(playerStats playerStatsReferenceTemp, int creationType = 0)
    {
        if (inv == null)
        {
            Setup();
        }


        // A null stats argument keeps the previous table. The loading-icon builder then
        // dereferences the argument, so creationType 2 needs non-null stats.
        if (playerStatsReferenceTemp != null)
        {
            if (playerStatsReferenceTemp.gender.Equals("Female"))
            {
                if (inv.playerFemaleTexturesCreated == false)
                {
                    inv.PlayerFemale_TexturePaths_Setup();
                    inv.PlayerFemale_LoadAllTextures_Setup();

                    inv.playerFemaleTexturesCreated = true;
                }

                //pick active texture reference
                textureArrayReference = inv.playerFemaleStorageTextureArray;
            }
            else
            {
                if (inv.playerMaleTexturesCreated == false)
                {
                    inv.PlayerMale_TexturePaths_Setup();
                    inv.PlayerMale_LoadAllTextures_Setup();

                    inv.playerMaleTexturesCreated = true;
                }

                //pick active texture reference
                textureArrayReference = inv.playerMaleStorageTextureArray;
            }
        }



        constructionTextureArray = new Texture2D[25];

        CharacterSelectionChangeColors();

        if (creationType == 2)
        {
            CreateAndSetCharacterLoadingIconImage2(playerStatsReferenceTemp);
        }

    }





    /// <summary>
    /// Builds the loading face icon from the given stats rather than the inventory's player stats,
    /// and stores it as the inventory's loading sprite.
    /// </summary>
    public void CreateAndSetCharacterLoadingIconImage2(playerStats playerStatsReferenceTemp)
    {
        // Fills the temp variant indices and presence flags that every layer lookup below reads.
        SetBodyPartTypes2(playerStatsReferenceTemp);
        
        // For hair type 12, the back-hair layer is switched off. This must come after
        // SetBodyPartTypes2, or that call would overwrite the flag.
        if (playerStatsReferenceTemp.hairType == 12)
        {
            Debug.Log("Hair type was 12 |");
            tempBackHair = tempHair;
            hasBackHair = false;
        }

        //0 - eyes        : always exists
        constructionTextureArray[0] = textureArrayReference[(int)(0 + 0)];

        //1 - body        : always exists
        constructionTextureArray[1] = textureArrayReference[(int)(0 + 0)];

        //2 - feet1       : always exists
        constructionTextureArray[2] = textureArrayReference[(int)(0 + 0)];

        //3 - hair back
        if (hasBackHair)
        {
            // Back hair shares the hair variant index: with tempHair 5 it reads entry 3005, while
            // layer 15 reads 15005 and front hair reads 22005.
            constructionTextureArray[3] = textureArrayReference[(int)(3000 + tempHair)];
        }
        else
        {
            // Absent layers fall back to entry 0, the same entry used for the fixed eyes, body and
            // feet slots here.
            constructionTextureArray[3] = textureArrayReference[(int)(0 + 0)];
        }

        //4 - feet2       : always exists
        constructionTextureArray[4] = textureArrayReference[(int)(0 + 0)];

        //5 - pants       : always exists
        constructionTextureArray[5] = textureArrayReference[5000 + 0];

        //6 - arms        : always exists
        constructionTextureArray[6] = textureArrayReference[6000 + 0];

        //7 - shirt
        if (hasShirt)
        {
            // The shirt uses the fixed entry 7000. hasShirt also gates the second shirt layer at
            // 19.
            constructionTextureArray[7] = textureArrayReference[7000 + 0];
        }
        else
        {
            constructionTextureArray[7] = textureArrayReference[0];
        }

        //8 - pants-bottom  : always exists
        constructionTextureArray[8] = textureArrayReference[8000 + tempBottomClothing];

        //9 - pants-top
        if (hasClothingDetails)
        {
            // The pants top reuses the bottom-clothing index. With tempBottomClothing 4, layers 8
            // and 9 read 8004 and 9004.
            constructionTextureArray[9] = textureArrayReference[9000 + tempBottomClothing];
        }
        else
        {
            constructionTextureArray[9] = textureArrayReference[0];
        }

        //10 - blank       : always exists
        constructionTextureArray[10] = textureArrayReference[10000 + 0];

        //11 - face        : always exists
        constructionTextureArray[11] = textureArrayReference[11000 + tempFaceType];

        //12 - eye color   : always exists
        constructionTextureArray[12] = textureArrayReference[12000 + tempEyeColorType];

        //13 - hair shadow : always exists
        constructionTextureArray[13] = textureArrayReference[13000 + tempHairShadow];

        //14 - beard     : always exists
        constructionTextureArray[14] = textureArrayReference[24000 + tempFaceType];

        //15 - hair
        constructionTextureArray[15] = textureArrayReference[15000 + tempHair];


        //16 - blank
        constructionTextureArray[16] = textureArrayReference[0];

        //17 - blank
        constructionTextureArray[17] = textureArrayReference[0];

        //18 - body      : always exists
        constructionTextureArray[18] = textureArrayReference[18000 + 0];

        //19 - shirt (2)
        if (hasShirt)
        {
            constructionTextureArray[19] = textureArrayReference[19000];
        }
        else
        {
            constructionTextureArray[19] = textureArrayReference[0];
        }

        //20 - blank
        constructionTextureArray[20] = textureArrayReference[0];

        //21 - blank
        constructionTextureArray[21] = textureArrayReference[0];

        //22 - front hair
        if (hasFrontHair)
        {
            constructionTextureArray[22] = textureArrayReference[22000 + tempHair];
        }
        else
        {
            constructionTextureArray[22] = textureArrayReference[0];
        }

        //23 - blank
        constructionTextureArray[23] = textureArrayReference[0];

        //24 - blank
        constructionTextureArray[24] = textureArrayReference[0];


        // Composites the 25 layers with colorArray, using zero for every offset argument. The
        // texture then becomes a face-popup sprite rather than a full-body one.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, 0, 0, 0, 0, 0, false, false);
        tempSprite = SpriteMakerReference.MakeSpriteFacePopup(tempTexture);

        tempSprite.name = "LoadingFace Popup 0";

        // Replaces any earlier loading sprite. Only the latest call's result is kept.
        inv.LoadingCharacterSprite = tempSprite;
    }




    /// <summary>
    /// Same layer recipe as the stats-argument version, but reads hair type through
    /// inv.playerStatsReference. That field must be set before creationType 2 runs via
    /// CreateAll_Player.
    /// </summary>
    public void CreateAndSetCharacterLoadingIconImage()
    {
        // Must run first, so the temp indices and flags reflect the current player before any
        // layer lookup.
        SetBodyPartTypes();

        // Overrides back hair for hair type 12 after the part types are set. Moving it above
        // SetBodyPartTypes would let that call undo it.
        if (inv.playerStatsReference.hairType == 12)
        {
            Debug.Log("Hair type was 12 |");
            tempBackHair = tempHair;
            hasBackHair = false;
        }

        //0 - eyes        : always exists
        constructionTextureArray[0] = textureArrayReference[(int)(0 + 0)];

        //1 - body        : always exists
        constructionTextureArray[1] = textureArrayReference[(int)(0 + 0)];

        //2 - feet1       : always exists
        constructionTextureArray[2] = textureArrayReference[(int)(0 + 0)];

        //3 - hair back
        if (hasBackHair)
        {
            // With tempHair 2, the back hair reads 3002, aligned with hair 15002 and front hair
            // 22002.
            constructionTextureArray[3] = textureArrayReference[(int)(3000 + tempHair)];
        }
        else
        {
            // A missing back-hair layer uses entry 0, like the other absent layers.
            constructionTextureArray[3] = textureArrayReference[(int)(0 + 0)];
        }

        //4 - feet2       : always exists
        constructionTextureArray[4] = textureArrayReference[(int)(0 + 0)];

        //5 - pants       : always exists
        constructionTextureArray[5] = textureArrayReference[5000 + 0];

        //6 - arms        : always exists
        constructionTextureArray[6] = textureArrayReference[6000 + 0];

        //7 - shirt
        if (hasShirt)
        {
            // A fixed shirt entry. The same hasShirt flag decides layer 19 below.
            constructionTextureArray[7] = textureArrayReference[7000 + 0];
        }
        else
        {
            // Without a shirt, both shirt layers, 7 and 19, fall back to entry 0.
            constructionTextureArray[7] = textureArrayReference[0];
        }

        //8 - pants-bottom  : always exists
        constructionTextureArray[8] = textureArrayReference[8000 + tempBottomClothing];

        //9 - pants-top
        if (hasClothingDetails)
        {
            // Clothing details depend on hasClothingDetails but index with the same
            // tempBottomClothing as layer 8.
            constructionTextureArray[9] = textureArrayReference[9000 + tempBottomClothing];
        }
        else
        {
            // No clothing details leaves layer 9 at entry 0.
            constructionTextureArray[9] = textureArrayReference[0];
        }

        //10 - blank       : always exists
        constructionTextureArray[10] = textureArrayReference[10000 + 0];

        //11 - face        : always exists
        constructionTextureArray[11] = textureArrayReference[11000 + tempFaceType];

        //12 - eye color   : always exists
        constructionTextureArray[12] = textureArrayReference[12000 + tempEyeColorType];

        //13 - hair shadow : always exists
        constructionTextureArray[13] = textureArrayReference[13000 + tempHairShadow];

        //14 - beard     : always exists
        constructionTextureArray[14] = textureArrayReference[24000 + tempFaceType];

        //15 - hair
        constructionTextureArray[15] = textureArrayReference[15000 + tempHair];


        //16 - blank
        constructionTextureArray[16] = textureArrayReference[0];

        //17 - blank
        constructionTextureArray[17] = textureArrayReference[0];

        //18 - body      : always exists
        constructionTextureArray[18] = textureArrayReference[18000 + 0];

        //19 - shirt (2)
        if (hasShirt)
        {
            // The second shirt layer takes a fixed entry from the 19000 block.
            constructionTextureArray[19] = textureArrayReference[19000];
        }
        else
        {
            // Matches layer 7: no shirt means entry 0 here too.
            constructionTextureArray[19] = textureArrayReference[0];
        }

        //20 - blank
        constructionTextureArray[20] = textureArrayReference[0];

        //21 - blank
        constructionTextureArray[21] = textureArrayReference[0];

        //22 - front hair
        if (hasFrontHair)
        {
            // Front hair is the last variant layer and reads from the 22000 block by tempHair.
            constructionTextureArray[22] = textureArrayReference[22000 + tempHair];
        }
        else
        {
            // Without front hair, layer 22 falls back to entry 0.
            constructionTextureArray[22] = textureArrayReference[0];
        }

        //23 - blank
        constructionTextureArray[23] = textureArrayReference[0];

        //24 - blank
        constructionTextureArray[24] = textureArrayReference[0];


        // Uses the default MakeTextureWithOffset and the face-popup sprite maker, unlike the idle
        // builder, which uses the point-filter texture and MakeSprite.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, 0, 0, 0, 0, 0, false, false);
        tempSprite = SpriteMakerReference.MakeSpriteFacePopup(tempTexture);

        // The name is set on the sprite object, which the inventory then holds.
        tempSprite.name = "LoadingFace Popup 0";

        // Publishes the icon. Anything reading inv.LoadingCharacterSprite sees it from this point.
        inv.LoadingCharacterSprite = tempSprite;
    }




    /// <summary>
    /// Per-part variant offsets added to each layer's block base. Only the builders read them,
    /// right after a SetBodyPartTypes call.
    /// </summary>
    private int tempBackpack;
    private int tempHair;
    private int tempBackHair;
    private int tempHairShadow;
    private int tempShirt;
    private int tempBottomClothing;

    private int tempFaceType;
    private int tempEyeColorType;


    /// <summary>
    /// Presence flags. Each chooses between a real variant entry and the entry-0 fallback for its
    /// layer.
    /// </summary>
    private bool hasBackHair;
    private bool hasFrontHair;


    private bool hasShirt;
    private bool hasClothingDetails;

    /// <summary>
    /// Builds two character-selection frames from one layer recipe. Frame 2 shifts every variant
    /// index by a fixed step, and for playerType.Player both frames go into the customization idle
    /// component.
    /// </summary>
    public void CreateAndSetCharacterSelectionIdleImage()
    {
        SetBodyPartTypes();
        // Hair type 12 disables back hair for both frames. This must follow SetBodyPartTypes.
        if (inv.playerStatsReference.hairType == 12)
        {
            tempBackHair = tempHair;
            hasBackHair = false;
        }


        //IDLE

        //0 - eyes 
        constructionTextureArray[0] = textureArrayReference[(int)(0 + 0)];

        //1 - backpack 
        constructionTextureArray[1] = textureArrayReference[(int)(1000 + tempBackpack )];

        //2 - feet2 
        constructionTextureArray[2] = textureArrayReference[(int)(0 + 0)];

        //3 - hair back
        if (hasBackHair)
        {
            // Frame 1 back hair uses the base hair variant. Frame 2 below adds 1.
            constructionTextureArray[3] = textureArrayReference[(int)(3000 + tempHair)];
        }
        else
        {
            // No back hair uses entry 0, and both frames do the same.
            constructionTextureArray[3] = textureArrayReference[(int)(0 + 0)];
        }

        //4 - legs 
        constructionTextureArray[4] = textureArrayReference[(int)(0 + 0)];

        //5 - pants 
        constructionTextureArray[5] = textureArrayReference[5000 + 0];

        //6 - arms 
        constructionTextureArray[6] = textureArrayReference[6000 + 0];

        //7 - shirt
        if (hasShirt)
        {
            // The frame 1 shirt is entry 7000. Frame 2 uses 7003.
            constructionTextureArray[7] = textureArrayReference[7000 + 0];
        }
        else
        {
            // Without a shirt, layers 7 and 19 use entry 0 in both frames.
            constructionTextureArray[7] = textureArrayReference[0];
        }

        //8 - pants-bottom 
        constructionTextureArray[8] = textureArrayReference[8000 + tempBottomClothing];

        //9 - pants-top
        if (hasClothingDetails)
        {
            // The frame 1 pants top reads 9000 plus tempBottomClothing. Frame 2 adds 3 to that.
            constructionTextureArray[9] = textureArrayReference[9000 + tempBottomClothing];
        }
        else
        {
            // No clothing details keeps layer 9 at entry 0 for both frames.
            constructionTextureArray[9] = textureArrayReference[0];
        }

        //10 - blank 
        constructionTextureArray[10] = textureArrayReference[10000 + 0];

        //11 - face 
        constructionTextureArray[11] = textureArrayReference[11000 + tempFaceType];

        //12 - eye color 
        constructionTextureArray[12] = textureArrayReference[12000 + tempEyeColorType];

        //13 - hair shadow 
        constructionTextureArray[13] = textureArrayReference[13000 + tempHairShadow];

        //14 - beard 
        constructionTextureArray[14] = textureArrayReference[24000 + tempFaceType];

        //15 - hair
        constructionTextureArray[15] = textureArrayReference[15000 + tempHair];


        //16 - blank
        constructionTextureArray[16] = textureArrayReference[0];

        //17 - blank
        constructionTextureArray[17] = textureArrayReference[0];


        //18 - body 
        constructionTextureArray[18] = textureArrayReference[18000 + 0];

        //19 - shirt (2)
        if (hasShirt)
        {
            // The frame 1 second shirt layer is entry 19000. Frame 2 uses 19003.
            constructionTextureArray[19] = textureArrayReference[19000];
        }
        else
        {
            // No shirt means entry 0 here as well.
            constructionTextureArray[19] = textureArrayReference[0];
        }

        //20 - blank
        constructionTextureArray[20] = textureArrayReference[0];

        //21 - blank
        constructionTextureArray[21] = textureArrayReference[0];

        //22 - front hair
        if (hasFrontHair)
        {
            // The frame 1 front hair reads 22000 plus tempHair. Frame 2 adds 1.
            constructionTextureArray[22] = textureArrayReference[22000 + tempHair];
        }
        else
        {
            // Without front hair, layer 22 uses entry 0 for both frames.
            constructionTextureArray[22] = textureArrayReference[0];
        }

        //23 - blank
        constructionTextureArray[23] = textureArrayReference[0];

        //24 - blank
        constructionTextureArray[24] = textureArrayReference[0];

        // The point-filter texture maker with zero offsets, turned into a regular sprite for the
        // selection screen.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset_PointFilter(constructionTextureArray, colorArray, 0, 0, 0, 0, 0, false, false);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);

        // Only the player's own instance updates the UI. Other types build the frame and drop it,
        // except for tempSprite.
        if (type.Equals(playerType.Player))
        {
            // The UI Image shows frame 1 only. It is not updated with frame 2 below.
            inv.PlayerCharacterCustomizationSpriteRef.GetComponent<UnityEngine.UI.Image>().sprite = tempSprite; //for animation trailer
            // Slot 0 of the customization idle sprites. Slot 1 is filled after frame 2 is built.
            inv.PlayerCharacterCustomizationSpriteRef.GetComponent<PlayerCharCustomizationIdle>().Sprites[0] = tempSprite; //for character customization
        }

        // Renames the sprite already assigned above. Both references point to the same object, so
        // they see the new name.
        tempSprite.name = "Walking Frame 0";








        //FRAME 2

        //0 - eyes 
        constructionTextureArray[0] = textureArrayReference[(int)(0 + 0)];

        //1 - backpack 
        constructionTextureArray[1] = textureArrayReference[1000 + 3 + tempBackpack];

        //2 - feet2 
        constructionTextureArray[2] = textureArrayReference[(int)(0 + 0)];

        //3 - hair back
        if (hasBackHair)
        {
            // In frame 2, head layers (back hair, blank, face, eye color, hair shadow, beard,
            // hair, front hair) step by 1, while backpack, pants, shirts, clothing and body step
            // by 3. With tempHair 4, the back hair goes from 3004 to 3005.
            constructionTextureArray[3] = textureArrayReference[3000 + 1 + tempHair];
        }
        else
        {
            constructionTextureArray[3] = textureArrayReference[0];
        }

        //4 - legs 
        constructionTextureArray[4] = textureArrayReference[(int)(0 + 0)];

        //5 - pants 
        constructionTextureArray[5] = textureArrayReference[5000 + 3];

        //6 - arms 
        constructionTextureArray[6] = textureArrayReference[6000 + 0];

        //7 - shirt
        if (hasShirt)
        {
            // Clothing steps by 3 between frames: the shirt goes from 7000 to 7003.
            constructionTextureArray[7] = textureArrayReference[7000 + 3];
        }
        else
        {
            constructionTextureArray[7] = textureArrayReference[0];
        }

        //8 - pants-bottom 
        constructionTextureArray[8] = textureArrayReference[8000 + 3 + tempBottomClothing];

        //9 - pants-top
        if (hasClothingDetails)
        {
            // With tempBottomClothing 6, the pants top goes from 9006 in frame 1 to 9009 here, and
            // the pants bottom goes from 8006 to 8009.
            constructionTextureArray[9] = textureArrayReference[9000 + 3 + tempBottomClothing];
        }
        else
        {
            constructionTextureArray[9] = textureArrayReference[0];
        }

        //10 - blank 
        constructionTextureArray[10] = textureArrayReference[10000 + 1];

        //11 - face 
        constructionTextureArray[11] = textureArrayReference[11000 + 1 + tempFaceType];

        //12 - eye color 
        constructionTextureArray[12] = textureArrayReference[12000 + 1 + tempEyeColorType];

        //13 - hair shadow 
        constructionTextureArray[13] = textureArrayReference[13000 + 1 + tempHairShadow];

        //14 - beard 
        constructionTextureArray[14] = textureArrayReference[24000 + 1 + tempFaceType];

        //15 - hair
        constructionTextureArray[15] = textureArrayReference[15000 + 1 + tempHair];


        //16 - blank
        constructionTextureArray[16] = textureArrayReference[0];

        //17 - blank
        constructionTextureArray[17] = textureArrayReference[0];


        //18 - body 
        constructionTextureArray[18] = textureArrayReference[18000 + 3 + 0];

        //19 - shirt (2)
        if (hasShirt)
        {
            // The second shirt layer steps by 3, like layer 7.
            constructionTextureArray[19] = textureArrayReference[19000 + 3];
        }
        else
        {
            constructionTextureArray[19] = textureArrayReference[0];
        }

        //20 - blank
        constructionTextureArray[20] = textureArrayReference[0];

        //21 - blank
        constructionTextureArray[21] = textureArrayReference[0];

        //22 - front hair
        if (hasFrontHair)
        {
            // Front hair steps by 1, like the other hair layers. With tempHair 4, it reads 22005.
            constructionTextureArray[22] = textureArrayReference[22000 + 1 + tempHair];
        }
        else
        {
            constructionTextureArray[22] = textureArrayReference[0];
        }

        //23 - blank
        constructionTextureArray[23] = textureArrayReference[0];

        //24 - blank
        constructionTextureArray[24] = textureArrayReference[0];


        // Same compositing as frame 1, using the layer stack just overwritten.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset_PointFilter(constructionTextureArray, colorArray, 0, 0, 0, 0, 0, false, false);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);

        if (type.Equals(playerType.Player))
        {
            // Only the idle component's second slot gets frame 2. The Image keeps frame 1.
            inv.PlayerCharacterCustomizationSpriteRef.GetComponent<PlayerCharCustomizationIdle>().Sprites[1] = tempSprite; //for character customization

        }


        // Names frame 2's sprite after it has been stored in the idle component's slot.
        tempSprite.name = "Idle Frame 0";
    }

    /// <summary>
    /// Builds riding frames by overlaying existing player frames onto the first pet's animation
    /// frames, choosing the player frame, offsets and sizes by creature type. It assumes
    /// CharAnimation already holds base frames up to 126 and slots up to 150.
    /// </summary>
    public void CreateAllRidingAnimations()
    {
        // With no child under the pets object, nothing is built. Only child 0 is ever used.
        if (inv.petsReference.transform.childCount > 0)
        {
            CreatureStats childCreatureStats = inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();
            // Cow and bull use player frame 126 for standing and 100 for sitting.
            if (childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Bull))
            {
                // Arguments are animal frame, player source frame, target slot and player y
                // offset. Animal frame 0 lifts the rider by one more pixel than frames 1 to 3 (16
                // against 15).
                SetRidingForFrame(0, 126, 140, 16);//stand up
                SetRidingForFrame(1, 126, 141, 15);
                SetRidingForFrame(2, 126, 142, 15);
                SetRidingForFrame(3, 126, 143, 15);
                // The jump slot 150 reuses animal frame 0 and its 16 offset.
                SetRidingForFrame(0, 126, 150, 16);//jump


                // Sitting uses player frame 100 over the same four animal frames into slots 145 to
                // 148.
                SetRidingForFrame(0, 100, 145, 16);//sit
                SetRidingForFrame(1, 100, 146, 15);
                SetRidingForFrame(2, 100, 147, 15);
                SetRidingForFrame(3, 100, 148, 15);
                // Slot 149 takes player frame 104 instead of 100.
                SetRidingForFrame(0, 104, 149, 15);//sit/bend over
            }
            else if (childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Calf))
            {
                // Calf differs from cow only by the standing source frame, 125 instead of 126.
                SetRidingForFrame(0, 125, 140, 16);//stand up
                SetRidingForFrame(1, 125, 141, 15);
                SetRidingForFrame(2, 125, 142, 15);
                SetRidingForFrame(3, 125, 143, 15);
                SetRidingForFrame(0, 125, 150, 16);//jump


                SetRidingForFrame(0, 100, 145, 16);//sit
                SetRidingForFrame(1, 100, 146, 15);
                SetRidingForFrame(2, 100, 147, 15);
                SetRidingForFrame(3, 100, 148, 15);
                SetRidingForFrame(0, 104, 149, 15);//sit/bend over


            }
            else if (childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
            {
                // Chickens use player frame 0 and half the lift, 8 on animal frame 0 and 7 on the
                // others.
                SetRidingForFrame(0, 0, 140, 8);//stand up
                SetRidingForFrame(1, 0, 141, 7);
                SetRidingForFrame(2, 0, 142, 7);
                SetRidingForFrame(3, 0, 143, 7);
                SetRidingForFrame(0, 0, 150, 8);//jump


                SetRidingForFrame(0, 100, 145, 8);//sit
                SetRidingForFrame(1, 100, 146, 7);
                SetRidingForFrame(2, 100, 147, 7);
                SetRidingForFrame(3, 100, 148, 7);
                SetRidingForFrame(0, 104, 149, 7);//sit/bend over


            }
            else if (childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || childCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Mare))
            {
                // Horse types use the 64-wide combine with a fixed x shift of 5. Animal frame 0
                // adds 1 to ypos, giving 19, against 18 for frames 1 to 3.
                int xpos = 5;
                int ypos = 18;

                SetRidingForFrame_64(0, 126, 140, xpos, ypos + 1);//stand up
                SetRidingForFrame_64(1, 126, 141, xpos, ypos);
                SetRidingForFrame_64(2, 126, 142, xpos, ypos);
                SetRidingForFrame_64(3, 126, 143, xpos, ypos);
                SetRidingForFrame_64(0, 126, 150, xpos, ypos + 1);//jump


                SetRidingForFrame_64(0, 100, 145, xpos, ypos + 1);//sit
                SetRidingForFrame_64(1, 100, 146, xpos, ypos);
                SetRidingForFrame_64(2, 100, 147, xpos, ypos);
                SetRidingForFrame_64(3, 100, 148, xpos, ypos);
                // For horses, slot 149 reuses player frame 100, not 104 as in the other branches.
                SetRidingForFrame_64(0, 100, 149, xpos, ypos + 1);//sit/bend over


            }
            else // pig
            {
                // Every creature type not matched above takes this branch. Standing keeps a
                // constant 16 offset, and the jump below uses animal frame 1.
                SetRidingForFrame(0, 0, 140, 16);//stand up
                SetRidingForFrame(1, 0, 141, 16);
                SetRidingForFrame(2, 0, 142, 16);
                SetRidingForFrame(3, 0, 143, 16);
                SetRidingForFrame(1, 0, 150, 16);//jump


                // Sitting here uses the 8/7 lift and the frames 100 and 104.
                SetRidingForFrame(0, 100, 145, 8);//sit
                SetRidingForFrame(1, 100, 146, 7);
                SetRidingForFrame(2, 100, 147, 7);
                SetRidingForFrame(3, 100, 148, 7);
                SetRidingForFrame(0, 104, 149, 7);//sit/bend over


            }

        }
    }


    /// <summary>
    /// Combines one player frame over one pet frame at 48 by 96 and stores the result in a
    /// CharAnimation slot. Sources (0 to 126) lie outside the target range (140 to 150), so
    /// rebuilding recomposes from the base frames.
    /// </summary>
    private void SetRidingForFrame(int i_animal, int i_player, int finalFramePos, int playerYOffset)
    {
        // Needs the pets object's first child to carry CreatureStats with an animation ref whose
        // sprites include i_animal.
        Texture2D animalTexture = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().creatureAnimationRef.sprites[i_animal].texture;
        Texture2D playerTexture = CharAnimationReference.sprites[i_player].texture;

        // Passes the size 48 by 96, a zero x offset and the given y offset for the player, with
        // zero offsets for the animal.
        Texture2D combinedTexture = SpriteMakerReference.CombineTextures(playerTexture, animalTexture, 48, 96, 0, playerYOffset, 0, 0);
        tempSprite = SpriteMakerReference.MakeSprite(combinedTexture);

        tempSprite.name = "Riding - Walking Frame " + (finalFramePos).ToString();

        // Replaces the slot in place. Any animation reading CharAnimation sprites picks up the new
        // frame.
        CharAnimationReference.sprites[finalFramePos] = tempSprite;
    }

    /// <summary>
    /// The 64-wide version of SetRidingForFrame, which also takes an x offset for the player layer.
    /// </summary>
    private void SetRidingForFrame_64(int i_animal, int i_player, int finalFramePos, int playerXOffset, int playerYOffset)
    {
        Texture2D animalTexture = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().creatureAnimationRef.sprites[i_animal].texture;
        Texture2D playerTexture = CharAnimationReference.sprites[i_player].texture;

        // The same combine call with the size 64 by 96, passing both player offsets and zero
        // animal offsets.
        Texture2D combinedTexture = SpriteMakerReference.CombineTextures(playerTexture, animalTexture, 64, 96, playerXOffset, playerYOffset, 0, 0);
        tempSprite = SpriteMakerReference.MakeSprite(combinedTexture);

        tempSprite.name = "Riding - Walking Frame " + (finalFramePos).ToString();

        CharAnimationReference.sprites[finalFramePos] = tempSprite;
    }

}
