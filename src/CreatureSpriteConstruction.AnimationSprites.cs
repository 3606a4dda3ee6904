/*
 * Builds the frame sprites of chickens, roosters, cows, bulls, calves, horses and foals from one
 * shared table. Each per-animal method fills a 20-slot layer map (plus fixed pattern layers for
 * cow-like animals) and hands it to GenerateAnimationSpritesFromLayers. For every table entry,
 * that method picks a texture for each of the 20 construction slots and has SpriteMakerReference
 * compose them with the creature's texture offset. It turns the result into a plain, enlarged or
 * face-popup sprite and stores it in every listed CreatureAnimationReference.sprites slot. The
 * horse methods first switch textureArrayReference to their own storage array; the others use the
 * array it already holds.
 */
using UnityEngine;

// The animation sprites of each farm animal, built as GenerateChickAnimationSprites builds the chick's: for every
// frame the animal's layers (layer base index + frame number in its texture array) are composed by the SpriteMaker
// and the sprite is put in the creatureAnimation slots the frame is shown in.
public partial class CreatureSpriteConstruction : MonoBehaviour
{
    /// <summary>
    /// Frame gives a plain sprite named after the entry, Enlarged scales the texture up first, and
    /// FacePopup uses the popup maker picked by popupKind with the creature's name as a prefix.
    /// </summary>
    enum AnimationSpriteKind { Frame, Enlarged, FacePopup }

    // name, frame number, petrified, glitched, kind, then the sprite slots (the chick's table).
    static readonly (string name, int frame, bool petrified, bool glitched, AnimationSpriteKind kind, int[] slots)[] animationSpriteTable =
    {
        ("Enlarged Dialog Sprite", 0, false, false, AnimationSpriteKind.Enlarged, new[] { 29 }),
        ("Popup", 0, false, false, AnimationSpriteKind.FacePopup, new[] { (int)texture_element.UI_BODY }),
        ("Portrait", 0, false, false, AnimationSpriteKind.FacePopup, new[] { (int)texture_element.UI_PORTRAIT }),
        ("Idle 0", 0, false, false, AnimationSpriteKind.Frame, new[] { 0 }),
        ("Petrified", 1, true, false, AnimationSpriteKind.Frame, new[] { 26 }),
        ("Attack Petrified", 3, true, false, AnimationSpriteKind.Frame, new[] { 27 }),
        ("Glitched", 1, false, true, AnimationSpriteKind.Frame, new[] { 47 }),
        ("Attack Glitched", 3, false, true, AnimationSpriteKind.Frame, new[] { 48 }),
        ("Walk 0", 1, false, false, AnimationSpriteKind.Frame, new[] { 1 }),
        ("Walk 1", 2, false, false, AnimationSpriteKind.Frame, new[] { 2 }),
        ("Attack", 3, false, false, AnimationSpriteKind.Frame, new[] { 3 }),
        ("Happy 0", 4, false, false, AnimationSpriteKind.Frame, new[] { 4 }),
        ("Happy 1", 5, false, false, AnimationSpriteKind.Frame, new[] { 5 }),
        ("Sleeping 0", 6, false, false, AnimationSpriteKind.Frame, new[] { 6 }),
        ("Sleeping 1", 7, false, false, AnimationSpriteKind.Frame, new[] { 7 }),
        ("Pecking 0", 8, false, false, AnimationSpriteKind.Frame, new[] { 8 }),
        ("Pecking 1", 9, false, false, AnimationSpriteKind.Frame, new[] { 9 }),
        ("Idle 1", 10, false, false, AnimationSpriteKind.Frame, new[] { 10 }),
        ("Running Idle", 11, false, false, AnimationSpriteKind.Frame, new[] { 11, 41, 43 }),
        ("Running 0", 12, false, false, AnimationSpriteKind.Frame, new[] { 12, 40 }),
        ("Running 1", 13, false, false, AnimationSpriteKind.Frame, new[] { 13, 42 }),
        ("Attack 2", 14, false, false, AnimationSpriteKind.Frame, new[] { 14 }),
    };

    private void GenerateChickenAnimationSprites()
    {
        // Each body, head or beak type takes a block of 50 textures: body type 2 puts layer 3 at
        // base 3100, and Walk 1 (frame 2) then reads texture 3102.
        int chickenBodyIndex = CreatureStatsReference.chickenBodyType * 50;
        int chickenHeadIndex = CreatureStatsReference.chickenHeadType * 50;
        int chickenBeakIndex = CreatureStatsReference.chickenBeakType * 50;

        // layer slot -> first texture of that layer (2 feet, 3 body, 4 head, 5 beak)
        int[] layers = new int[20];
        layers[2] = 2000;
        layers[3] = 3000 + chickenBodyIndex;
        layers[4] = 4000 + chickenHeadIndex;
        layers[5] = 5000 + chickenBeakIndex;

        // popupKind 1 selects the chicken face popup, which the rooster uses too.
        GenerateAnimationSpritesFromLayers("Chicken", textureArrayReference, layers, null, false, 1);
    }

    private void GenerateRoosterAnimationSprites()
    {
        int[] layers = new int[20];
        layers[2] = 2000;
        layers[3] = 3000;
        layers[5] = 5000;
        layers[7] = 7000;
        layers[9] = 9000;
        layers[10] = 10000;

        GenerateAnimationSpritesFromLayers("Rooster", textureArrayReference, layers, null, false, 1);
    }

    private void GenerateCowAnimationSprites()
    {
        // Any type but Bull is named Cow and keeps texture 5000 in slot 5; a Bull leaves that slot
        // empty. cowType times 50 offsets the mouth, ear, face and nose blocks.
        bool noHorns = !CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull);
        GenerateCowLikeAnimationSprites(noHorns ? "Cow" : "Bull", noHorns, CreatureStatsReference.cowType * 50);
    }

    private void GenerateCalfAnimationSprites()
    {
        // A calf always uses the first mouth, ear, face and nose block and the slot 5 texture.
        GenerateCowLikeAnimationSprites("Calf", true, 0);
    }

    private void GenerateHorseAnimationSprites()
    {
        // The field keeps the horse array after this call; the chicken, rooster and cow methods
        // read textureArrayReference as it stands.
        textureArrayReference = inv.HorseStorageTextureArray;
        GenerateAnimationSpritesFromLayers("Horse", textureArrayReference, HorseLayers(), null, false, 0);
    }

    private void GenerateBabyHorseAnimationSprites()
    {
        textureArrayReference = inv.BabyHorseStorageTextureArray;
        GenerateAnimationSpritesFromLayers("Baby Horse", textureArrayReference, HorseLayers(), null, false, 0);
    }

    // 6 body, 7 body shading, 8 mane, 14 tail, 17 mouth
    int[] HorseLayers()
    {
        int[] layers = new int[20];
        layers[6] = 6000;
        layers[7] = 7000;
        layers[8] = 8000;
        layers[14] = 14000;
        layers[17] = 17000;
        return layers;
    }

    // As in GenerateCowPortraitSprite: the body pattern (layers 7 and 12) is one texture for every frame, moved by the
    // texture offset and masked by the body.
    void GenerateCowLikeAnimationSprites(string creatureName, bool noHorns, int offsetCowBodyPatternStartIndex)
    {
        // One index for all frames, no frame number added: body pattern type 3 gives 7103, which
        // goes into slots 7 and 12.
        int bodyPatternV = 7100 + CreatureStatsReference.bodyPatternType;

        int[] layers = new int[20];
        layers[3] = 3000; //Body_Underneath_Normal
        // 0 means the slot falls back to textures[0] for every frame.
        layers[5] = noHorns ? 5000 : 0;
        layers[6] = 6000; //Body_Normal
        layers[8] = 8000; //Body_Refection_Normal
        layers[11] = 11000 + offsetCowBodyPatternStartIndex; //Mouth
        layers[14] = 14000 + offsetCowBodyPatternStartIndex; // Ear
        layers[15] = 15000 + offsetCowBodyPatternStartIndex; // Face
        layers[16] = 16000 + offsetCowBodyPatternStartIndex; // Nose
        layers[17] = 17000; // Head_Accessory_Normal

        int[] fixedLayers = new int[20];
        fixedLayers[7] = bodyPatternV;
        fixedLayers[12] = bodyPatternV;

        GenerateAnimationSpritesFromLayers(creatureName, textureArrayReference, layers, fixedLayers, true, 2);
    }

    // layers: per construction slot, the first texture index of that layer (0 = empty); the frame number is added.
    // fixedLayers: per slot, a texture index used for every frame. popupKind: 0 face pop-up, 1 chicken's, 2 cow's.
    void GenerateAnimationSpritesFromLayers(string creatureName, Texture2D[] textures, int[] layers, int[] fixedLayers, bool maskBodyPattern, int popupKind)
    {
        // The same offsets go to both SpriteMaker paths, shifting the layers the same way in every
        // frame.
        int _xOff = CreatureStatsReference.textureOffsetX;
        int _yOff = CreatureStatsReference.textureOffsetY;

        // A new 20-slot array per build; every slot is rewritten for each table entry, so no
        // texture carries over from the previous frame.
        constructionTextureArray = new Texture2D[20];

        // The Petrified and Glitched entries reuse frames 1 and 3 with a flag set, so those looks
        // come from the SpriteMaker flags rather than from extra textures.
        foreach (var entry in animationSpriteTable)
        {
            for (int i = 0; i < constructionTextureArray.Length; i++)
            {
                // Each slot starts on textures[0], which is what a 0 in both maps leaves in place.
                constructionTextureArray[i] = textures[0];
                // A fixed layer wins over the frame layer of the same slot, so the cow pattern
                // does not advance with the frame number.
                if (fixedLayers != null && fixedLayers[i] != 0)
                {
                    constructionTextureArray[i] = textures[fixedLayers[i]];
                }
                else if (layers[i] != 0)
                {
                    // an animal with fewer frames than the table shows its first frame there
                    Texture2D frameTexture = textures[layers[i] + entry.frame];
                    // With a base of 3000, Running 1 (frame 13) reads texture 3013, or texture
                    // 3000 when 3013 is null.
                    constructionTextureArray[i] = frameTexture != null ? frameTexture : textures[layers[i]];
                }
            }

            if (maskBodyPattern)
            {
                // The cow-like path masks the fixed body pattern by the body; both calls get the
                // entry's petrified and glitched flags.
                tempTexture = SpriteMakerReference.MakeTextureWithOffset_MaskingCowBodyTexture(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, 0, 0, 0, 0, 0, entry.petrified, entry.glitched);
            }
            else
            {
                tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, entry.petrified, entry.glitched);
            }

            if (entry.kind == AnimationSpriteKind.Enlarged)
            {
                // Only the Enlarged Dialog Sprite entry takes this path, and its sprite goes to
                // slot 29.
                tempTexture = SpriteMakerReference.EnlargeTexture2D(tempTexture);
                tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
                tempSprite.name = entry.name;
            }
            else if (entry.kind == AnimationSpriteKind.FacePopup)
            {
                // 0 is used by horses and foals, 1 by chickens and roosters, 2 by cows, bulls and
                // calves; the name gets the creature prefix, e.g. "Rooster Popup".
                tempSprite = popupKind == 1 ? SpriteMakerReference.MakeSpriteFacePopupChicken(tempTexture)
                           : popupKind == 2 ? SpriteMakerReference.MakeSpriteFacePopupCow(tempTexture)
                           : SpriteMakerReference.MakeSpriteFacePopup(tempTexture);
                tempSprite.name = creatureName + " " + entry.name;
            }
            else
            {
                tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
                tempSprite.name = entry.name;
            }

            // One sprite can fill several slots: Running Idle goes into 11, 41 and 43.
            foreach (int slot in entry.slots)
            {
                CreatureAnimationReference.sprites[slot] = tempSprite;
            }
        }

        // Once the sprites are rebuilt, a pet that is following the player has its references set,
        // then followPlayer(false), its small GUI background and its skill-tree settings are run
        // again.
        if (CreatureStatsReference.followingPlayer)
        {
            CreatureStatsReference.setReferences(); // avoid null values
            CreatureStatsReference.followPlayer(false);
            CreatureStatsReference.UpdateSmallPetGUIBG();
            CreatureStatsReference.UpdatePetSkillTreeSettingsOnPet();
        }
    }
}
