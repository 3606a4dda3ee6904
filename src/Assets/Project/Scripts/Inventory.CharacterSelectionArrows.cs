/*
 * Drives the character-creation screen by writing appearance choices into the player's playerStats
 * and then rebuilding the player's sprites. Arrow handlers step index-based choices (face, skin,
 * shoes, eyes, pants, body, shirt) forward or back with wrap-around and then apply them. The skin,
 * hair, shirt and pants slider handlers read hue, saturation and value from three sliders, store
 * the resulting RGB in playerStats, and refresh the number labels and gradient bar sprites. Preset
 * swatches store HSV as 0–100 numbers, paint their buttons with that color, and on click push
 * those numbers into the sliders. The arrow and SetFace handlers fetch playerStatsReference from
 * playerReference when it is null, but the slider handlers and SetFaceDetails use it unchecked, so
 * it must already be assigned before they run.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Number labels for the saturation sliders. Each Moved*ColorSlider handler fills them with the
    /// raw slider value, not the normalized 0–1 fraction.
    /// </summary>
    public TextMeshProUGUI HairSaturationValue_Text;
    public TextMeshProUGUI ShirtSaturationValue_Text;
    public TextMeshProUGUI PantsSaturationValue_Text;
    public TextMeshProUGUI SkinSaturationValue_Text;


    /// <summary>
    /// Builds the gradient sprites shown behind the hue, saturation and value sliders, from the
    /// normalized hue and saturation of the current color.
    /// </summary>
    public ColorSlider_BarSpriteCreation refColorSlider_BarSpriteCreation;


    /// <summary>
    /// Parent whose child i is a Button painted with PremadeSkinColorArray[i] by
    /// InitializePremadeSkinColor.
    /// </summary>
    public GameObject refPremadeSkinColorButtons;
    /// <summary>
    /// Each entry stores HSV as 0–100 numbers in its r, g and b fields, not an RGB color. Alpha is
    /// set to 100 but never read here.
    /// </summary>
    public Color[] PremadeSkinColorArray;
    public GameObject refPremadeHairColorButtons;
    public Color[] PremadeHairColorArray;
    public GameObject[] refTo_HairGUIParent; //0 = male, 1 = female;
    /// <summary>
    /// Selects which entry of refTo_HairGUIParent MovedHairColorSlider tints. Until something
    /// assigns it, the default 0 picks the first entry.
    /// </summary>
    int hairGUIGender;
    public GameObject refPremadeShirtColorButtons;
    public Color[] PremadeShirtColorArray;

    /// <summary>
    /// Hue sliders. Each handler divides the value by maxValue to get a 0–1 hue. The presets write
    /// 0–100 numbers straight into these sliders, so a preset reproduces its swatch color only when
    /// maxValue is 100.
    /// </summary>
    public Slider refToSkinColorSlider;
    public Slider refToHairColorSlider;
    public Slider refToShirtColorSlider;
    public Slider refToPantsColorSlider;

    /// <summary>
    /// Saturation sliders, normalized the same way as the hue sliders.
    /// </summary>
    public Slider refToSkinSaturationColorSlider;
    public Slider refToHairSaturationColorSlider;
    public Slider refToShirtSaturationColorSlider;
    public Slider refToPantsSaturationColorSlider;

    /// <summary>
    /// Value (brightness) sliders, normalized the same way as the hue sliders.
    /// </summary>
    public Slider refToSkinLightColorSlider;
    public Slider refToHairLightColorSlider;
    public Slider refToShirtLightColorSlider;
    public Slider refToPantsLightColorSlider;

    /// <summary>
    /// Tint for the selected face button. Every other face button is reset to white.
    /// </summary>
    Color CharacterCustomization_ButtonSelectedColor = new Color(.3f, .57f, 1f);

    /// <summary>
    /// Indexed directly by faceType, so this needs at least CharacterSelection_Face_MaxRange + 1
    /// entries.
    /// </summary>
    public GameObject[] CharacterCustomization_FaceButtons;

    public TextMeshProUGUI SkinHueValue_Text;
    public TextMeshProUGUI HairHueValue_Text;
    public TextMeshProUGUI ShirtHueValue_Text;
    public TextMeshProUGUI PantsHueValue_Text;

    public TextMeshProUGUI SkinLightValue_Text;
    public TextMeshProUGUI HairLightValue_Text;
    public TextMeshProUGUI ShirtLightValue_Text;
    public TextMeshProUGUI PantsLightValue_Text;


    /// <summary>
    /// These are inclusive upper bounds, so each choice has MaxRange + 1 options: 2 gives faces 0,
    /// 1 and 2, and 11 gives twelve colors. The arrow handlers wrap past either end using these
    /// values.
    /// </summary>
    int CharacterSelection_Face_MaxRange = 2; //0 index
    int CharacterSelection_BodyShirtColor_MaxRange = 11; //0 index
    int CharacterSelection_BodyColor_MaxRange = 11; //0 index
    int CharacterSelection_PantsColor_MaxRange = 11; //0 index
    int CharacterSelection_EyeColor_MaxRange = 11; //0 index
    int CharacterSelection_ShoesColor_MaxRange = 5; //0 index
    int CharacterSelection_SkinColor_MaxRange = 10; //0 index


    /// <summary>
    /// Sets the face directly from a face button. Unlike the arrow handlers it does not call
    /// CharacterSelectionScreen_SetFaceDetails, so eyebrowsType and mouthType are left as they
    /// were. tempFaceType must be a valid index into CharacterCustomization_FaceButtons, or the
    /// highlight step throws.
    /// </summary>
    public void CharacterSelectionScreen_SetFace(int tempFaceType)
    {

        // Looks up the stats component only once and caches it in the shared field that the other
        // handlers read.
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();

        }


        playerStatsReference.faceType = tempFaceType;

        // deselect the other buttons
        for (int j = 0; j < CharacterCustomization_FaceButtons.Length; j++)
        {
            // Resets every face button to white first, so exactly one button ends up highlighted
            // after the next line.
            CharacterCustomization_FaceButtons[j].GetComponent<Image>().color = new Color(1, 1, 1);
        }
        CharacterCustomization_FaceButtons[tempFaceType].GetComponent<Image>().color = CharacterCustomization_ButtonSelectedColor;



        // Rebuilds the player sprites as a coroutine owned by this component, so the rebuild runs
        // over frames and stops if this object is deactivated. Every rebuild in this file passes
        // the same argument, 1.
        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(

            1

            ));


    }


    /// <summary>
    /// Next-face arrow. sfxType is forwarded to PlayCharacterSelectionSFX and defaults to 0.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowFace(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.faceType += 1;
        // Wraps around the top: with a max of 2, faceType goes 0 → 1 → 2 → 0.
        if (playerStatsReference.faceType > CharacterSelection_Face_MaxRange)
        {
            playerStatsReference.faceType = 0;
        }

        // Eyebrow and mouth types are derived from the new faceType before the rebuild starts, so
        // the rebuilt sprite uses them.
        CharacterSelectionScreen_SetFaceDetails();



        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(

            1

            ));


        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Previous-face arrow, the mirror of CharacterSelectionScreen_RightArrowFace.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowFace(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.faceType -= 1;
        // Wraps around the bottom: 0 steps to -1, which is replaced by the max, so 0 → 2 → 1 → 0.
        if (playerStatsReference.faceType < 0)
        {
            playerStatsReference.faceType = CharacterSelection_Face_MaxRange;
        }


        CharacterSelectionScreen_SetFaceDetails();


        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(

            1

            ));

        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Maps gender plus faceType to eyebrowsType and mouthType. It reads playerStatsReference
    /// without a null check and calls Equals on gender, so both must be non-null. A faceType
    /// outside 0–2 changes neither value.
    /// </summary>
    public void CharacterSelectionScreen_SetFaceDetails(int sfxType = 0)
    {


        // Case-sensitive exact match. Any gender string other than "Male" or "Female" leaves both
        // types unchanged.
        if (playerStatsReference.gender.Equals("Male"))
        {

            if (playerStatsReference.faceType == 0) //normal male
            {
                playerStatsReference.eyebrowsType = 0;
                playerStatsReference.mouthType = 0;
            }
            else if (playerStatsReference.faceType == 1) //goofy male
            {
                playerStatsReference.eyebrowsType = 0;
                playerStatsReference.mouthType = 5;
            }
            else if (playerStatsReference.faceType == 2) //mean male
            {
                playerStatsReference.eyebrowsType = 1;

            }
        }

        // A separate if rather than else-if. The two strings cannot both match, so at most one
        // branch applies.
        if (playerStatsReference.gender.Equals("Female"))
        {

            if (playerStatsReference.faceType == 0) //normal FEmale
            {
                playerStatsReference.eyebrowsType = 0;
                playerStatsReference.mouthType = 5;
            }
            else if (playerStatsReference.faceType == 1) //goofy female
            {
                playerStatsReference.eyebrowsType = 1;
                playerStatsReference.mouthType = 5;
            }
            else if (playerStatsReference.faceType == 2) //mean female
            {
                playerStatsReference.eyebrowsType = 2;
                playerStatsReference.mouthType = 5;
            }

        }


        PlayCharacterSelectionSFX(sfxType);


    }





    /// <summary>
    /// Previous-skin arrow. Wraps from 0 to CharacterSelection_SkinColor_MaxRange (10), giving 11
    /// skin choices.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowSkinColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.skinColorType -= 1;
        if (playerStatsReference.skinColorType < 0)
        {
            playerStatsReference.skinColorType = CharacterSelection_SkinColor_MaxRange;
        }

        // Called after the index has been stepped and wrapped, so colors are applied from the new
        // in-range index.
        CharacterSelectionScreen_SetColorsBasedOnType();

        PlayCharacterSelectionSFX(sfxType);

    }


    /// <summary>
    /// Next-shoes arrow. With a max of 5, the index cycles 0 → 5 → 0 (six shoe colors).
    /// </summary>
    public void CharacterSelectionScreen_RightArrowShoesColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.shoesColorType += 1;
        if (playerStatsReference.shoesColorType > CharacterSelection_ShoesColor_MaxRange)
        {
            playerStatsReference.shoesColorType = 0;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();

        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Previous-shoes arrow. Wraps from 0 back to 5.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowShoesColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.shoesColorType -= 1;
        if (playerStatsReference.shoesColorType < 0)
        {
            playerStatsReference.shoesColorType = CharacterSelection_ShoesColor_MaxRange;
        }



        CharacterSelectionScreen_SetColorsBasedOnType();


        PlayCharacterSelectionSFX(sfxType);

    }



    /// <summary>
    /// Next-eye-color arrow. Cycles through 0–11 and wraps 11 → 0.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowEyeColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.eyeColorType += 1;
        if (playerStatsReference.eyeColorType > CharacterSelection_EyeColor_MaxRange)
        {
            playerStatsReference.eyeColorType = 0;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();

        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Previous-eye-color arrow. Wraps 0 → 11.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowEyeColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.eyeColorType -= 1;
        if (playerStatsReference.eyeColorType < 0)
        {
            playerStatsReference.eyeColorType = CharacterSelection_EyeColor_MaxRange;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();

        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Next-pants arrow. Steps the pants index through 0–11 with wrap; the pants slider writes
    /// separate RGB fields.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowPantsColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.pantsColorType += 1;
        if (playerStatsReference.pantsColorType > CharacterSelection_PantsColor_MaxRange)
        {
            playerStatsReference.pantsColorType = 0;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();


        PlayCharacterSelectionSFX(sfxType);


    }

    /// <summary>
    /// Previous-pants arrow. Wraps 0 → 11.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowPantsColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.pantsColorType -= 1;
        if (playerStatsReference.pantsColorType < 0)
        {
            playerStatsReference.pantsColorType = CharacterSelection_PantsColor_MaxRange;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();

        PlayCharacterSelectionSFX(sfxType);


    }

    /// <summary>
    /// Next-body-color arrow. Cycles through 0–11.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowBodyColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.bodyColorType += 1;
        if (playerStatsReference.bodyColorType > CharacterSelection_BodyColor_MaxRange)
        {
            playerStatsReference.bodyColorType = 0;
        }
        CharacterSelectionScreen_SetColorsBasedOnType();


        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Previous-body-color arrow. Wraps 0 → 11.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowBodyColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.bodyColorType -= 1;
        if (playerStatsReference.bodyColorType < 0)
        {
            playerStatsReference.bodyColorType = CharacterSelection_BodyColor_MaxRange;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();


        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Next-shirt arrow. Steps bodyShirtColorType through 0–11; MovedShirtColorSlider writes the
    /// separate bodyShirtColorR/G/B fields.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowBodyShirtColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.bodyShirtColorType += 1;
        if (playerStatsReference.bodyShirtColorType > CharacterSelection_BodyShirtColor_MaxRange)
        {
            playerStatsReference.bodyShirtColorType = 0;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();


        PlayCharacterSelectionSFX(sfxType);

    }

    /// <summary>
    /// Previous-shirt arrow. Wraps 0 → 11.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowBodyShirtColor(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }

        playerStatsReference.bodyShirtColorType -= 1;
        if (playerStatsReference.bodyShirtColorType < 0)
        {
            playerStatsReference.bodyShirtColorType = CharacterSelection_BodyShirtColor_MaxRange;
        }

        CharacterSelectionScreen_SetColorsBasedOnType();


        PlayCharacterSelectionSFX(sfxType);





    }



    /// <summary>
    /// Recomputes skin color from the three skin sliders. Pass skipPlayerConstruction = true to
    /// update stats, labels and bar sprites without rebuilding the player or playing a sound.
    /// </summary>
    public void MovedSkinColorSlider(bool skipPlayerConstruction = false)
    {

        // Normalizes each slider to a fraction of its maxValue, assuming a minimum of 0. For
        // example, hue 9 of 100 gives 0.09, and light 82 of 100 gives 0.82.
        float tempHue = refToSkinColorSlider.value / refToSkinColorSlider.maxValue;
        float tempSaturation = refToSkinSaturationColorSlider.value / refToSkinSaturationColorSlider.maxValue;
        float tempValue = refToSkinLightColorSlider.value / refToSkinLightColorSlider.maxValue;


        // Converts HSV fractions to RGB components in 0–1. For example, HSV (0.09, 0.18, 0.82)
        // becomes a light tan, and those r, g and b floats are what playerStats keeps.
        Color tempPetColor = Color.HSVToRGB(tempHue, tempSaturation, tempValue);
        playerStatsReference.skinColorR = tempPetColor.r;
        playerStatsReference.skinColorG = tempPetColor.g;
        playerStatsReference.skinColorB = tempPetColor.b;



        // Labels show the raw slider numbers, e.g. "9", not the normalized fractions.
        SkinHueValue_Text.text = refToSkinColorSlider.value.ToString();
        SkinSaturationValue_Text.text = refToSkinSaturationColorSlider.value.ToString();
        SkinLightValue_Text.text = refToSkinLightColorSlider.value.ToString();


        //updates all the colorSlider images
        refToSkinColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);
        // Each slider's child 0 and the first child of child 1 get the same sprite, so the
        // background and fill show one gradient. Each slider must keep that hierarchy with an
        // Image on both nodes.
        refToSkinColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);

        // The saturation bar is regenerated from hue alone, so it changes when hue moves.
        refToSkinSaturationColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);
        refToSkinSaturationColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);

        // The value bar depends on both hue and saturation, since it spans that color from dark to
        // full brightness.
        refToSkinLightColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);
        refToSkinLightColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);


        if (skipPlayerConstruction == false)
        {
            // Colors are pushed to PlayerSpriteConstruction before the rebuild coroutine starts.
            playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();

            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(

               1

               ));
            // Uses the default sound type, since slider handlers take no sfxType.
            PlayCharacterSelectionSFX();

        }
    }



    /// <summary>
    /// Fills the skin presets and paints the swatch buttons. The presets must exist before
    /// ClickOnPremadeSkinColor indexes them.
    /// </summary>
    public void InitializePremadeSkinColor()
    {

        // Step size in HSV percentage points between neighboring skin presets.
        int tempAmt = 6;


        PremadeSkinColorArray = new Color[12];
        // Every skin preset keeps hue 9 while saturation rises by 6 and value falls by 6 per
        // index. For example, index 3 is (9, 18, 82) and index 11 is (9, 66, 34), from pale to
        // dark.
        PremadeSkinColorArray[0] = new Color(9, 0, 100, 100);
        PremadeSkinColorArray[1] = new Color(9, 1 * tempAmt, 100 - (1 * tempAmt), 100);
        PremadeSkinColorArray[2] = new Color(9, 2 * tempAmt, 100 - (2 * tempAmt), 100);
        PremadeSkinColorArray[3] = new Color(9, 3 * tempAmt, 100 - (3 * tempAmt), 100);
        PremadeSkinColorArray[4] = new Color(9, 4 * tempAmt, 100 - (4 * tempAmt), 100);
        PremadeSkinColorArray[5] = new Color(9, 5 * tempAmt, 100 - (5 * tempAmt), 100);
        PremadeSkinColorArray[6] = new Color(9, 6 * tempAmt, 100 - (6 * tempAmt), 100);
        PremadeSkinColorArray[7] = new Color(9, 7 * tempAmt, 100 - (7 * tempAmt), 100);
        PremadeSkinColorArray[8] = new Color(9, 8 * tempAmt, 100 - (8 * tempAmt), 100);
        PremadeSkinColorArray[9] = new Color(9, 9 * tempAmt, 100 - (9 * tempAmt), 100);
        PremadeSkinColorArray[10] = new Color(9, 10 * tempAmt, 100 - (10 * tempAmt), 100);
        PremadeSkinColorArray[11] = new Color(9, 11 * tempAmt, 100 - (11 * tempAmt), 100);


        // Runs once per child button. More than 12 children would index past the end of
        // PremadeSkinColorArray and throw; fewer leave the later presets without a button.
        for (int i = 0; i < refPremadeSkinColorButtons.transform.childCount; i++)
        {

            Button tempButton = refPremadeSkinColorButtons.transform.GetChild(i).GetComponent<Button>();

            // ColorBlock is a struct, so the copy is edited and then assigned back to the button
            // for the change to take effect.
            ColorBlock cb = tempButton.colors;

            // Divides the stored percentages by 100 to get HSV fractions. The first operand uses
            // 100f and the others divide a float field, so all three are float divisions.
            Color newColor = Color.HSVToRGB(PremadeSkinColorArray[i].r / 100f, PremadeSkinColorArray[i].g / 100, PremadeSkinColorArray[i].b / 100);

            // Normal, highlighted and pressed all use the swatch color, so hovering or clicking
            // does not change its look.
            cb.normalColor = newColor;
            cb.highlightedColor = newColor;
            cb.pressedColor = newColor;
            tempButton.colors = cb;
        }




    }

    /// <summary>
    /// Applies skin preset tempC (0–11) by loading its numbers into the sliders. Unity's Slider
    /// clamps each value to the slider's own range.
    /// </summary>
    public void ClickOnPremadeSkinColor(int tempC = 0)
    {
        // Writes the 0–100 numbers directly, e.g. preset 3 sets hue 9, saturation 18, light 82.
        refToSkinColorSlider.value = PremadeSkinColorArray[tempC].r;
        refToSkinSaturationColorSlider.value = PremadeSkinColorArray[tempC].g;
        refToSkinLightColorSlider.value = PremadeSkinColorArray[tempC].b;
        // Recomputes the color, labels and bar sprites from the new slider values, then rebuilds
        // the player.
        MovedSkinColorSlider();
    }



    /// <summary>
    /// Hair version of the slider handler. It additionally tints the hair icons under
    /// refTo_HairGUIParent[hairGUIGender].
    /// </summary>
    public void MovedHairColorSlider(bool skipPlayerConstruction = false)
    {
        float tempHue = refToHairColorSlider.value / refToHairColorSlider.maxValue;
        float tempSaturation = refToHairSaturationColorSlider.value / refToHairSaturationColorSlider.maxValue;
        float tempValue = refToHairLightColorSlider.value / refToHairLightColorSlider.maxValue;


        Color tempPetColor = Color.HSVToRGB(tempHue, tempSaturation, tempValue);
        playerStatsReference.hairColorR = tempPetColor.r;
        playerStatsReference.hairColorG = tempPetColor.g;
        playerStatsReference.hairColorB = tempPetColor.b;


        // change the hair gui color
        for (int i = 0; i < refTo_HairGUIParent[hairGUIGender].transform.childCount; i++)
        {

            // Uses the three-argument Color constructor, so each icon gets full alpha regardless
            // of its previous transparency.
            refTo_HairGUIParent[hairGUIGender].transform.GetChild(i).GetComponent<Image>().color = new Color(tempPetColor.r, tempPetColor.g, tempPetColor.b);


        }

        // Hair labels show the raw slider values, matching the skin handler.
        HairHueValue_Text.text = refToHairColorSlider.value.ToString();
        HairSaturationValue_Text.text = refToHairSaturationColorSlider.value.ToString();
        HairLightValue_Text.text = refToHairLightColorSlider.value.ToString();


        //updates all the colorSlider images
        refToHairColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);
        refToHairColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);

        refToHairSaturationColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);
        refToHairSaturationColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);

        refToHairLightColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);
        refToHairLightColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);


        // With the flag set, only the hair icons, labels and bar sprites update.
        if (skipPlayerConstruction == false)
        {
            playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();

            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(

               1

               ));
            PlayCharacterSelectionSFX();

        }
    }



    /// <summary>
    /// Fills the hair presets and paints their swatch buttons.
    /// </summary>
    public void InitializePremadeHairColor()
    {


        PremadeHairColorArray = new Color[12];
        // Index 0 is (4, 76, 77), 1 is (11, 67, 100) and 2 is (0, 76, 100). Indices 3–9 step hue
        // by 11 from 33 to 99 at 76 saturation and 77 value. Indices 10 and 11 use hues 50 and 40.
        PremadeHairColorArray[0] = new Color(04, 76, 77, 100);
        PremadeHairColorArray[1] = new Color(11, 67, 100, 100);
        PremadeHairColorArray[2] = new Color(00, 76, 100, 100);
        PremadeHairColorArray[3] = new Color(33, 76, 77, 100);
        PremadeHairColorArray[4] = new Color(44, 76, 77, 100);
        PremadeHairColorArray[5] = new Color(55, 76, 77, 100);
        PremadeHairColorArray[6] = new Color(66, 76, 77, 100);
        PremadeHairColorArray[7] = new Color(77, 76, 77, 100);
        PremadeHairColorArray[8] = new Color(88, 76, 77, 100);
        PremadeHairColorArray[9] = new Color(99, 76, 77, 100);
        PremadeHairColorArray[10] = new Color(50, 76, 77, 100);
        PremadeHairColorArray[11] = new Color(40, 76, 77, 100);

        // Same child-to-index pairing as the skin swatches: child i shows
        // PremadeHairColorArray[i], and more than 12 children would throw.
        for (int i = 0; i < refPremadeHairColorButtons.transform.childCount; i++)
        {

            Button tempButton = refPremadeHairColorButtons.transform.GetChild(i).GetComponent<Button>();

            ColorBlock cb = tempButton.colors;

            // Percentages become HSV fractions, e.g. (4, 76, 77) → (0.04, 0.76, 0.77).
            Color newColor = Color.HSVToRGB(PremadeHairColorArray[i].r / 100f, PremadeHairColorArray[i].g / 100, PremadeHairColorArray[i].b / 100);

            cb.normalColor = newColor;
            cb.highlightedColor = newColor;
            cb.pressedColor = newColor;
            tempButton.colors = cb;
        }




    }

    /// <summary>
    /// Applies hair preset tempC through the sliders.
    /// </summary>
    public void ClickOnPremadeHairColor(int tempC = 0)
    {
        refToHairColorSlider.value = PremadeHairColorArray[tempC].r;
        refToHairSaturationColorSlider.value = PremadeHairColorArray[tempC].g;
        refToHairLightColorSlider.value = PremadeHairColorArray[tempC].b;

        // Only the hair preset handler records the chosen index in playerStats. Skin and shirt
        // presets keep only the RGB produced by the sliders.
        playerStatsReference.hairColorType = tempC;
        MovedHairColorSlider();
    }






    /// <summary>
    /// Shirt version of the slider handler. Its RGB goes to the bodyShirtColor fields, which are
    /// separate from bodyShirtColorType set by the shirt arrows.
    /// </summary>
    public void MovedShirtColorSlider(bool skipPlayerConstruction = false)
    {
        float tempHue = refToShirtColorSlider.value / refToShirtColorSlider.maxValue;
        float tempSaturation = refToShirtSaturationColorSlider.value / refToShirtSaturationColorSlider.maxValue;
        float tempValue = refToShirtLightColorSlider.value / refToShirtLightColorSlider.maxValue;


        Color tempPetColor = Color.HSVToRGB(tempHue, tempSaturation, tempValue);
        playerStatsReference.bodyShirtColorR = tempPetColor.r;
        playerStatsReference.bodyShirtColorG = tempPetColor.g;
        playerStatsReference.bodyShirtColorB = tempPetColor.b;



        // Shirt labels show the raw slider numbers.
        ShirtHueValue_Text.text = refToShirtColorSlider.value.ToString();
        ShirtSaturationValue_Text.text = refToShirtSaturationColorSlider.value.ToString();
        ShirtLightValue_Text.text = refToShirtLightColorSlider.value.ToString();


        //updates all the colorSlider images
        refToShirtColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);
        refToShirtColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);

        refToShirtSaturationColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);
        refToShirtSaturationColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);

        refToShirtLightColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);
        refToShirtLightColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);




        // With the flag set, the player is not rebuilt and no sound plays.
        if (skipPlayerConstruction == false)
        {
            playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();

            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(

               1

               ));
            PlayCharacterSelectionSFX();

        }
    }



    /// <summary>
    /// Fills the shirt presets and paints their swatch buttons.
    /// </summary>
    public void InitializePremadeShirtColor()
    {


        PremadeShirtColorArray = new Color[12];
        // Index 0 has zero saturation, so it is a gray at 65% brightness whatever its hue. Indices
        // 1–11 use the same numbers as the hair presets.
        PremadeShirtColorArray[0] = new Color(00, 00, 65, 100);
        PremadeShirtColorArray[1] = new Color(11, 67, 100, 100);
        PremadeShirtColorArray[2] = new Color(00, 76, 100, 100);
        PremadeShirtColorArray[3] = new Color(33, 76, 77, 100);
        PremadeShirtColorArray[4] = new Color(44, 76, 77, 100);
        PremadeShirtColorArray[5] = new Color(55, 76, 77, 100);
        PremadeShirtColorArray[6] = new Color(66, 76, 77, 100);
        PremadeShirtColorArray[7] = new Color(77, 76, 77, 100);
        PremadeShirtColorArray[8] = new Color(88, 76, 77, 100);
        PremadeShirtColorArray[9] = new Color(99, 76, 77, 100);
        PremadeShirtColorArray[10] = new Color(50, 76, 77, 100);
        PremadeShirtColorArray[11] = new Color(40, 76, 77, 100);

        // Child i shows PremadeShirtColorArray[i]. More than 12 children would throw.
        for (int i = 0; i < refPremadeShirtColorButtons.transform.childCount; i++)
        {

            Button tempButton = refPremadeShirtColorButtons.transform.GetChild(i).GetComponent<Button>();

            ColorBlock cb = tempButton.colors;

            Color newColor = Color.HSVToRGB(PremadeShirtColorArray[i].r / 100f, PremadeShirtColorArray[i].g / 100, PremadeShirtColorArray[i].b / 100);

            cb.normalColor = newColor;
            cb.highlightedColor = newColor;
            cb.pressedColor = newColor;
            tempButton.colors = cb;
        }




    }

    /// <summary>
    /// Applies shirt preset tempC (0–11) through the sliders and then recomputes the shirt color.
    /// </summary>
    public void ClickOnPremadeShirtColor(int tempC = 0)
    {
        refToShirtColorSlider.value = PremadeShirtColorArray[tempC].r;
        refToShirtSaturationColorSlider.value = PremadeShirtColorArray[tempC].g;
        refToShirtLightColorSlider.value = PremadeShirtColorArray[tempC].b;
        MovedShirtColorSlider();
    }








    /// <summary>
    /// Pants version of the slider handler. There are no pants presets here, so it is driven only
    /// by the pants sliders.
    /// </summary>
    public void MovedPantsColorSlider(bool skipPlayerConstruction = false)
    {
        float tempHue = refToPantsColorSlider.value / refToPantsColorSlider.maxValue;
        float tempSaturation = refToPantsSaturationColorSlider.value / refToPantsSaturationColorSlider.maxValue;
        float tempValue = refToPantsLightColorSlider.value / refToPantsLightColorSlider.maxValue;


        Color tempPetColor = Color.HSVToRGB(tempHue, tempSaturation, tempValue);
        // Stores RGB in the pantsColor fields, separate from pantsColorType set by the pants
        // arrows.
        playerStatsReference.pantsColorR = tempPetColor.r;
        playerStatsReference.pantsColorG = tempPetColor.g;
        playerStatsReference.pantsColorB = tempPetColor.b;



        // Pants labels show the raw slider values.
        PantsHueValue_Text.text = refToPantsColorSlider.value.ToString();
        PantsSaturationValue_Text.text = refToPantsSaturationColorSlider.value.ToString();
        PantsLightValue_Text.text = refToPantsLightColorSlider.value.ToString();


        //updates all the colorSlider images
        refToPantsColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);
        refToPantsColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempHue);

        refToPantsSaturationColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);
        refToPantsSaturationColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempHue);

        refToPantsLightColorSlider.transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);
        refToPantsLightColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempHue, tempSaturation);


        // With the flag set, only stats, labels and bar sprites update, and the player is not
        // rebuilt.
        if (skipPlayerConstruction == false)
        {
            playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();

            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(

               1

               ));
            PlayCharacterSelectionSFX();

        }
    }






}
