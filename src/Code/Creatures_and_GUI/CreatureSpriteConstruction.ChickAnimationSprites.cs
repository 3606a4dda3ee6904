/*
 * Builds each animation frame of the chick creature from layered source textures and stores the
 * results in fixed slots of CreatureAnimationReference.sprites. For each frame,
 * GenerateChickAnimationSprites refills the 20-slot constructionTextureArray, changing only slots
 * 2, 3 and 10. It passes that array, colorArray and the stats offsets to
 * SpriteMakerReference.MakeTextureWithOffset, turns the texture into a sprite, names it and stores
 * it by index. The fields tempTexture and tempSprite are scratch space shared by every block, and
 * a few frames fill several animation slots with one sprite object. When the creature is following
 * the player, the method ends by refreshing state through CreatureStatsReference.
 */
using System;
using System.Reflection.Emit;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class CreatureSpriteConstruction : MonoBehaviour {
    /// <summary>
    /// Reads offsets from CreatureStatsReference and layers from textureArrayReference, and writes
    /// its results only into CreatureAnimationReference.sprites and the scratch fields. Every block
    /// rewrites all 20 slots before building, so no block depends on what an earlier block left in
    /// the array. The highest sprite index written is 48, so sprites must hold at least 49 entries.
    /// The highest texture index read is 10014. Worked pattern: texture set 2000 + n feeds sprite
    /// slot n for each n from 0 to 14, and sets 2001 and 2003 also feed the petrified and glitched
    /// slots.
    /// </summary>
    private void GenerateChickAnimationSprites() {
        // The offsets are read once and passed unchanged to every MakeTextureWithOffset call, so
        // all chick frames share one placement. A change to textureOffsetX after this point has no
        // effect on sprites already built.
        int _xOff = CreatureStatsReference.textureOffsetX;
        // If the stats values change between two calls of this method, the rebuilt frames all move
        // together, because no block adjusts the offsets on its own.
        int _yOff = CreatureStatsReference.textureOffsetY;

        // _transformCoord stays false for the whole method. The two glitched frames need the other
        // value and pass a literal true instead of changing this variable, so editing it here
        // alters every other frame at once.
        bool _transformCoord = false;

        // Chick construction
        constructionTextureArray = new Texture2D[20];
        // The method allocates a fresh 20-slot array on every call, replacing whatever the field
        // held. Slots 2, 3 and 10 are the only ones that ever receive a texture other than
        // textureArrayReference[0]. The other seventeen are reset to index 0 in every block.
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Slots 2, 3 and 10 move in step: each frame takes 2000 + n, 3000 + n and 10000 + n with
        // the same n. For this first frame n is 0. A new frame whose three suffixes disagree would
        // combine layers from different sets.
        constructionTextureArray[2] = textureArrayReference[2000]; // base
        constructionTextureArray[3] = textureArrayReference[3000]; // face
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        // Slot 10 sits apart from slots 2 and 3. Its position in the array is what
        // MakeTextureWithOffset receives, so moving a layer to another slot changes the input even
        // when the texture is the same.
        constructionTextureArray[10] = textureArrayReference[10000]; // face
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // The three literal zeros and the false flag are the same for every regular frame. Only
        // the petrified frames flip the first boolean, and only the glitched frames flip the last.
        // Every call receives the same colorArray.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        // Only this dialog frame passes through EnlargeTexture2D. The enlarged result replaces
        // tempTexture before MakeSprite, so this sprite is built from the enlarged copy rather
        // than from the offset texture.
        tempTexture = SpriteMakerReference.EnlargeTexture2D(tempTexture);
        // tempTexture and tempSprite are instance fields reused by every block. Storing the sprite
        // in the sprites array copies the reference, so when a later block reassigns tempSprite,
        // the slots already filled keep their own sprites.
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        // Names are set directly on the Sprite object. This method never uses them as lookup keys;
        // it addresses sprites only by index.
        tempSprite.name = "Enlarged Dialog Sprite";

        // Slot 29 is written before the regular frames. The order of writes does not matter,
        // because every slot in this method gets exactly one assignment.
        CreatureAnimationReference.sprites[29] = tempSprite;

        // This block repeats the first block's layer set (2000, 3000 and 10000). Before the
        // sprite-building step, the popup's texture is built from the same inputs as the dialog
        // sprite's.
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        constructionTextureArray[2] = textureArrayReference[2000]; // base
        constructionTextureArray[3] = textureArrayReference[3000]; // face
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10000]; // face
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // No enlargement follows here. The popup and portrait are built from the plain offset
        // texture, unlike slot 29.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        // MakeSpriteFacePopupChicken replaces MakeSprite here and in the portrait block. These are
        // the only two frames built through it.
        tempSprite = SpriteMakerReference.MakeSpriteFacePopupChicken(tempTexture);
        tempSprite.name = "Chick Popup";

        // Slot 18 holds the popup. Slot 19 below is filled by a separate build from identical
        // inputs, so the two come from two calls rather than one sprite object shared between
        // slots, unlike the running frames further down.
        CreatureAnimationReference.sprites[18] = tempSprite;


        // Third consecutive build from the base set. The four frames of that set (dialog, popup,
        // portrait and idle 0) differ only in the calls made after MakeTextureWithOffset.
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        constructionTextureArray[2] = textureArrayReference[2000]; // base
        constructionTextureArray[3] = textureArrayReference[3000]; // face
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10000]; // face
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSpriteFacePopupChicken(tempTexture);
        // Only the name and the target slot distinguish this build from the popup block above.
        tempSprite.name = "Chick Portrait";

        CreatureAnimationReference.sprites[19] = tempSprite;

        // Iddle 0
        constructionTextureArray[0] = textureArrayReference[0];
        // Idle 0 is the plain MakeSprite result of the base set and goes to slot 0. The idle 1
        // frame built later uses set 2010 and slot 10.
        constructionTextureArray[1] = textureArrayReference[0];
        constructionTextureArray[2] = textureArrayReference[2000]; // base
        constructionTextureArray[3] = textureArrayReference[3000]; // face
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10000]; // face
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        // MakeSprite is the default path from here on. Every later frame uses it, and only the
        // dialog and face frames above take another route.
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Idle 0";

        // Slot 0 starts the run where set 2000 + n lands in slot n. Walk 0 continues it with set
        // 2001 in slot 1.
        CreatureAnimationReference.sprites[0] = tempSprite;


        // Petrified //
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // The petrified frame reuses set 2001, which walk 0 and the glitched frame also use. The
        // three differ only in the boolean arguments to MakeTextureWithOffset, so editing layer
        // 2001, 3001 or 10001 changes all three.
        constructionTextureArray[2] = textureArrayReference[2001]; // base shadow
        constructionTextureArray[3] = textureArrayReference[3001]; // face shadow
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10001]; // face shadow
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // The first boolean argument is true here while _transformCoord stays false. That flag is
        // the only difference from the walk 0 build, which uses the same three layers.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, true, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Petrified";

        // Stored in slot 26, right before its attack counterpart in slot 27.
        CreatureAnimationReference.sprites[26] = tempSprite;

        // Petrified Attack
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Set 2003 is shared by this frame, the glitched attack and the regular beak attack in
        // slot 3. Each frame's build differs only in the flags passed below.
        constructionTextureArray[2] = textureArrayReference[2003]; // base shadow attack
        constructionTextureArray[3] = textureArrayReference[3003]; // face shadow
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10003]; // face shadow
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // Same flag pair as the petrified frame above: first boolean true, last argument
        // _transformCoord.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, true, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Attack Petrified with Beak";

        CreatureAnimationReference.sprites[27] = tempSprite;



        // Glitched //
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Glitched uses the same 2001 set as petrified. Its build keeps the first boolean false
        // and passes true as the last argument instead of _transformCoord.
        constructionTextureArray[2] = textureArrayReference[2001]; // base
        constructionTextureArray[3] = textureArrayReference[3001]; // face
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10001]; // face
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // The literal true in the last position is the only change from walk 0's build. This and
        // the glitched attack below are the only calls where that argument is not _transformCoord.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, true);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Glitched";

        // Slots 47 and 48 are the highest indices written in this method.
        CreatureAnimationReference.sprites[47] = tempSprite;

        // Attack 2
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Same layers as the petrified attack and the beak attack. Compared with the petrified
        // attack, the two boolean arguments are swapped: first false, last true.
        constructionTextureArray[2] = textureArrayReference[2003]; // base attack
        constructionTextureArray[3] = textureArrayReference[3003]; // face attack
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10003]; // face attack
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // Same flag pair as the glitched frame above, applied to the attack set 2003.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, true);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Attack Glitched with Beak";

        CreatureAnimationReference.sprites[48] = tempSprite;

        // Walk 0
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Walk 0 and walk 1 use consecutive sets 2001 and 2002 and land in consecutive slots 1 and
        // 2.
        constructionTextureArray[2] = textureArrayReference[2001]; // base 2
        constructionTextureArray[3] = textureArrayReference[3001]; // face 2
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10001]; // face 2
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // Default flags: this call differs from the petrified and glitched builds of the same set
        // only in its two booleans.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Walk 0";

        CreatureAnimationReference.sprites[1] = tempSprite;

        // Walk 1
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Set 2002 appears only in this frame, so its layers can change without touching any other
        // slot.
        constructionTextureArray[2] = textureArrayReference[2002]; // base 3
        constructionTextureArray[3] = textureArrayReference[3002]; // face 3
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10002]; // face 3
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // Walk 1 goes to slot 2, following set 2002 to slot 2.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Walk 1";

        CreatureAnimationReference.sprites[2] = tempSprite;

        // Attack 1
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // The beak attack reuses set 2003 with the default flags. It is the plain counterpart of
        // the petrified and glitched attack frames.
        constructionTextureArray[2] = textureArrayReference[2003]; // base attack
        constructionTextureArray[3] = textureArrayReference[3003]; // face attack
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10003]; // face attack
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Attack with Beak";

        // Slot 3 is the beak attack. The kicking attack built last goes to slot 14 from its own
        // set 2014.
        CreatureAnimationReference.sprites[3] = tempSprite;

        // Happ0
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // The happy frames use sets 2004 and 2005 and fill slots 4 and 5. Slot 10 reads 10004
        // here, keeping the 10000 + n pattern.
        constructionTextureArray[2] = textureArrayReference[2004]; // base happy
        constructionTextureArray[3] = textureArrayReference[3004]; // face happy
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10004]; // face 2
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Happy 0";

        CreatureAnimationReference.sprites[4] = tempSprite;

        // Happ1
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Set 2005 fills slot 5; slot 10 reads 10005 by the same rule.
        constructionTextureArray[2] = textureArrayReference[2005]; // base happy eyes
        constructionTextureArray[3] = textureArrayReference[3005]; // face happy
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10005]; // face 3
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Happy 1";

        CreatureAnimationReference.sprites[5] = tempSprite;

        // Sleeping 0
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // The sleeping frames use sets 2006 and 2007 into slots 6 and 7. Slot 10 follows the same
        // suffix rule as elsewhere.
        constructionTextureArray[2] = textureArrayReference[2006]; // base sleep 0
        constructionTextureArray[3] = textureArrayReference[3006]; // face sleep 0
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10006];
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Sleeping 0";

        CreatureAnimationReference.sprites[6] = tempSprite;

        // Sleeping 1
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Second sleeping frame: set 2007, stored in slot 7 below.
        constructionTextureArray[2] = textureArrayReference[2007]; // base sleeping
        constructionTextureArray[3] = textureArrayReference[3007]; // face sleeping
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10007]; // face sleeping
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Sleeping 1";

        CreatureAnimationReference.sprites[7] = tempSprite;

        // Pecking 0
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // The pecking frames take sets 2008 and 2009 and fill slots 8 and 9.
        constructionTextureArray[2] = textureArrayReference[2008]; // base pick
        constructionTextureArray[3] = textureArrayReference[3008]; // face pick
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10008]; // face pick
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Pecking 0";

        CreatureAnimationReference.sprites[8] = tempSprite;

        // Pecking 1
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Set 2009 feeds slot 9, the last single-digit slot filled from its own set.
        constructionTextureArray[2] = textureArrayReference[2009]; // base pick 4
        constructionTextureArray[3] = textureArrayReference[3009]; // face pick 4
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10009]; // face pick 4
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Pecking 1";

        CreatureAnimationReference.sprites[9] = tempSprite;

        // Iddle 1
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Idle 1 takes set 2010 into slot 10, completing the run where set 2000 + n goes to slot n
        // for n from 1 to 10.
        constructionTextureArray[2] = textureArrayReference[2010]; // base 0
        constructionTextureArray[3] = textureArrayReference[3010]; // face 0
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10010]; // face 0
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Idle 1";

        CreatureAnimationReference.sprites[10] = tempSprite;

        // Running Iddle
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Running idle takes set 2011. From here the frames also fill slots 40 to 43.
        constructionTextureArray[2] = textureArrayReference[2011]; // base 5
        constructionTextureArray[3] = textureArrayReference[3011]; // face 5
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10011]; // face 5
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Running Idle";

        // One sprite object fills three slots: 11, 41 and 43. Sprite is a reference type, so these
        // slots hold the same instance. Renaming or altering it through one slot shows through the
        // others, and giving one slot its own frame needs a separate build block.
        CreatureAnimationReference.sprites[11] = tempSprite;
        CreatureAnimationReference.sprites[41] = tempSprite;
        CreatureAnimationReference.sprites[43] = tempSprite;

        // Running 0
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Running 0 takes set 2012.
        constructionTextureArray[2] = textureArrayReference[2012]; // base 6
        constructionTextureArray[3] = textureArrayReference[3012]; // face 6
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10012]; // face 6
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        // Built with the default flags, like every running frame.
        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Running 0";

        // Running 0 fills slots 12 and 40. With running 1 in 13 and 42 and running idle in 11, 41
        // and 43, slots 40 to 43 hold running 0, running idle, running 1 and running idle.
        CreatureAnimationReference.sprites[12] = tempSprite;
        CreatureAnimationReference.sprites[40] = tempSprite;

        // Running 1
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // Running 1 takes set 2013, into slots 13 and 42 below.
        constructionTextureArray[2] = textureArrayReference[2013]; // base 7
        constructionTextureArray[3] = textureArrayReference[3013]; // face 7
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10013]; // face 7
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Running 1";

        // Slots 13 and 42 share this one instance, the same way slots 12 and 40 share running 0.
        CreatureAnimationReference.sprites[13] = tempSprite;
        CreatureAnimationReference.sprites[42] = tempSprite;

        // Attack 3
        constructionTextureArray[0] = textureArrayReference[0];
        constructionTextureArray[1] = textureArrayReference[0];
        // The kicking attack uses its own set 2014, the highest suffix in the method, so
        // textureArrayReference must resolve index 10014.
        constructionTextureArray[2] = textureArrayReference[2014]; // base attack
        constructionTextureArray[3] = textureArrayReference[3014]; // face attack
        constructionTextureArray[4] = textureArrayReference[0];
        constructionTextureArray[5] = textureArrayReference[0];
        constructionTextureArray[6] = textureArrayReference[0];
        constructionTextureArray[7] = textureArrayReference[0];
        constructionTextureArray[8] = textureArrayReference[0];
        constructionTextureArray[9] = textureArrayReference[0];
        constructionTextureArray[10] = textureArrayReference[10014]; // face attack
        constructionTextureArray[11] = textureArrayReference[0];
        constructionTextureArray[12] = textureArrayReference[0];
        constructionTextureArray[13] = textureArrayReference[0];
        constructionTextureArray[14] = textureArrayReference[0];
        constructionTextureArray[15] = textureArrayReference[0];
        constructionTextureArray[16] = textureArrayReference[0];
        constructionTextureArray[17] = textureArrayReference[0];
        constructionTextureArray[18] = textureArrayReference[0];
        constructionTextureArray[19] = textureArrayReference[0];

        tempTexture = SpriteMakerReference.MakeTextureWithOffset(constructionTextureArray, colorArray, _xOff, _yOff, 0, 0, 0, false, _transformCoord);
        tempSprite = SpriteMakerReference.MakeSprite(tempTexture);
        tempSprite.name = "Attack by Kicking";

        // Slot 14 is the last sprite written. Everything after this runs only for a creature that
        // is currently following the player.
        CreatureAnimationReference.sprites[14] = tempSprite;



        // This block runs only after every sprite slot above is filled, so none of these calls
        // runs while this method has a slot still unassigned. When followingPlayer is false, the
        // method ends with the sprites built and makes no stats calls.
        if (CreatureStatsReference.followingPlayer) {
            CreatureStatsReference.setReferences(); // avoid null values
            // followPlayer is called with false after setReferences and before the two update
            // calls. Keeping this order means both updates run after the follow state has been
            // changed.
            CreatureStatsReference.followPlayer(false);
            CreatureStatsReference.UpdateSmallPetGUIBG();
            // The last call in the method. Nothing here touches the sprites array again.
            CreatureStatsReference.UpdatePetSkillTreeSettingsOnPet();
        }
    }
}
