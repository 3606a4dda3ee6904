/*
 * Holds the preset color tables and slider handlers for character customization, where each preset
 * keeps hue, saturation and value on a 0–100 scale in a Color's r, g and b slots. The Initialize
 * methods fill a table and paint one swatch button per child of its container. The ClickOnPremade
 * methods copy a chosen preset into three sliders and then call the matching Moved...ColorSlider
 * handler. That handler normalizes the slider values, refreshes labels and gradient sprites (the
 * shoes handler also stores the RGB result in playerStats) and, unless told to skip, rebuilds the
 * player sprites and plays a sound. The hair arrows cycle a wrapped color index, and the eye
 * method maps an index to fixed RGB values before a rebuild.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Inventory : MonoBehaviour {

    /// <summary>
    /// These labels get the raw slider value as text, not the normalized fraction, so a slider at
    /// 76 of 100 shows "76".
    /// </summary>
    public TMPro.TextMeshProUGUI ShoesSaturationValue_Text;
    public TMPro.TextMeshProUGUI AccessoriesSaturationValue_Text;

                
    /// <summary>
    /// Container whose children are the pants swatch buttons; child i is painted from
    /// PremadePantsColorArray[i].
    /// </summary>
    public GameObject refPremadePantsColorButtons;
    /// <summary>
    /// Entries are HSV presets, not RGB: r is hue, g saturation and b value, each 0–100. The alpha
    /// of 100 is not read by the swatch or slider code here.
    /// </summary>
    public Color[] PremadePantsColorArray;
    public GameObject refPremadeShoesColorButtons;
    public Color[] PremadeShoesColorArray;  
    public GameObject refPremadeAccessoriesColorButtons;
    public Color[] PremadeAccessoriesColorArray;

    /// <summary>
    /// A slider value divided by its maxValue gives the 0–1 HSV component, so a 0–100 preset means
    /// the same on the slider as on its swatch only when maxValue is 100.
    /// </summary>
    public Slider refToAccessoriesColorSlider;

    public Slider refToAccessoriesSaturationColorSlider;

    public Slider refToAccessoriesLightColorSlider;

    public TMPro.TextMeshProUGUI ShoesHueValue_Text;
    public TMPro.TextMeshProUGUI AccessoriesHueValue_Text;

    public TMPro.TextMeshProUGUI ShoesLightValue_Text;
    public TMPro.TextMeshProUGUI AccessoriesLightValue_Text;
    #region InitalizePremadeColorsArray
    /// <summary>
    /// Builds the 12 pants presets and colors each swatch button to match. It must run before
    /// ClickOnPremadePantsColor reads the array.
    /// </summary>
    public void InitializePremadePantsColor() {
        // Sized to 12, and the loop below reads entry i for child i, so the container's child
        // count is bounded by these 12 entries.
        PremadePantsColorArray = new Color[12];
        PremadePantsColorArray[0] = new Color(57f,61f,67f,100f);            
        PremadePantsColorArray[1] = new Color(30f,50f,67f,100f);        
        PremadePantsColorArray[2] = new Color(17f,38f,57f,100f);       
        // Entries 3–9 share saturation 76 and value 77 and step the hue by 11, giving a row of
        // equally bright hues.
        PremadePantsColorArray[3] = new Color(33f,76f,77f,100f);
        PremadePantsColorArray[4] = new Color(44f,76f,77f,100f);
        PremadePantsColorArray[5] = new Color(55f,76f,77f,100f);
        PremadePantsColorArray[6] = new Color(66f,76f,77f,100f);
        PremadePantsColorArray[7] = new Color(77f,76f,77f,100f);
        PremadePantsColorArray[8] = new Color(88f,76f,77f,100f);
        PremadePantsColorArray[9] = new Color(99f,76f,77f,100f);
        PremadePantsColorArray[10] = new Color(50f,76f,77f,100f);
        PremadePantsColorArray[11] = new Color(40f,76f,77f,100f);
                     
        // Walks the children in transform order, so the sibling order in the hierarchy decides
        // which preset each button shows.
        for (int i=0; i < refPremadePantsColorButtons.transform.childCount; i++) {           
            Color refColorLight = new Color(this.PremadePantsColorArray[i].r*2.5f,this.PremadePantsColorArray[i].g,this.PremadePantsColorArray[i].b,100f);
            Button tempButton = refPremadePantsColorButtons.transform.GetChild(i).GetComponent<Button>();
            ColorBlock tempColorBlock;
            // ColorBlock is a struct, so the colors are copied out, edited, and assigned back at
            // the end; editing tempButton.colors in place would change only a copy.
            tempColorBlock = tempButton.colors;
            // Divides by 100 to get Unity's 0–1 HSV input. Entry 0 (57, 61, 67) becomes
            // HSVToRGB(0.57, 0.61, 0.67), roughly RGB (0.26, 0.50, 0.67), a muted blue.
            Color temp = Color.HSVToRGB ((float)this.PremadePantsColorArray[i].r/100f, (float)this.PremadePantsColorArray[i].g/100f, (float)this.PremadePantsColorArray[i].b/100f);
            // Normal, highlighted and pressed all get the same color, so the swatch keeps its tint
            // on hover and press.
            tempColorBlock.normalColor = temp;
            tempColorBlock.highlightedColor = temp;
            tempColorBlock.pressedColor = temp;            
            tempButton.colors = tempColorBlock;   
        }
    }
      
    /// <summary>
    /// Copies preset tempC (0–11) into the three pants sliders without dividing, because the slider
    /// handler does its own division by maxValue.
    /// </summary>
    public void ClickOnPremadePantsColor(int tempC = 0) {
        // Unity's Slider.value setter clamps to the slider's min and max, so a preset outside that
        // range is cut to the bound.
        refToPantsColorSlider.value = this.PremadePantsColorArray[tempC].r;
        refToPantsSaturationColorSlider.value = this.PremadePantsColorArray[tempC].g;
        refToPantsLightColorSlider.value = this.PremadePantsColorArray[tempC].b;
        // Called explicitly after all three sliders are set, with false, so one rebuild and one
        // sound follow the final combined color.
        MovedPantsColorSlider(false);
    }

     /// <summary>
     /// Turns the three shoes sliders into an RGB color stored in playerStats, updates the readouts
     /// and gradient bars, and optionally rebuilds the player.
     /// </summary>
     public void MovedShoesColorSlider(bool skipPlayerConstruction = false) {

        // Each component is value/maxValue, which assumes a minimum of 0. For example, 50 of 100
        // gives hue 0.5.
        float tempColorValHue = (float)refToShoesColorSlider.value/(float)refToShoesColorSlider.maxValue;
        float tempColorValSat = (float)refToShoesSaturationColorSlider.value/(float)refToShoesSaturationColorSlider.maxValue;
        float tempColorValLight = (float)refToShoesLightColorSlider.value/(float)refToShoesLightColorSlider.maxValue;

        // With hue 0.5, saturation 1 and value 1, HSVToRGB gives (0, 1, 1), cyan.
        Color refColorNormal = Color.HSVToRGB(tempColorValHue, tempColorValSat, tempColorValLight);

        // Stored as 0–1 RGB floats, not as the slider's HSV numbers.
        playerStatsReference.shoesColorR = refColorNormal.r;
        playerStatsReference.shoesColorG = refColorNormal.g;
        playerStatsReference.shoesColorB = refColorNormal.b;

        ShoesHueValue_Text.text = refToShoesColorSlider.value.ToString();              
        ShoesSaturationValue_Text.text = refToShoesSaturationColorSlider.value.ToString();                 
        ShoesLightValue_Text.text = refToShoesLightColorSlider.value.ToString();      

//                                                   Hue                   HueHandle
        refToShoesColorSlider.transform.GetChild(0).GetComponent<Image>().sprite             
        = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempColorValHue);    
        // The handle image (first child of child 1) gets the same sprite as the track (child 0),
        // so both reflect the current hue.
        refToShoesColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite   
        = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempColorValHue);

//                                                     Saturation                     SaturationHandle            
        refToShoesSaturationColorSlider.transform.GetChild(0).GetComponent<Image>().sprite              
        = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempColorValHue);    
        // The saturation bar is built from hue alone, so moving the saturation or value slider
        // does not change it.
        refToShoesSaturationColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite      
        = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempColorValHue);

//                                              Value/Lightness                     LightHandle                      
        refToShoesLightColorSlider.transform.GetChild(0).GetComponent<Image>().sprite                
        = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempColorValHue, tempColorValSat);    
        // The value bar depends on both hue and saturation, so it is refreshed on every call
        // whichever slider moved.
        refToShoesLightColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite     
        = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempColorValHue, tempColorValSat);

        // Passing true updates the readouts and bars only, without recoloring the player,
        // rebuilding its sprites or playing a sound.
        if (!skipPlayerConstruction) {
            playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();                
            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
            PlayCharacterSelectionSFX(0);
        }
    }

       /// <summary>
       /// Builds the 12 shoes presets and paints the shoes swatch buttons in child order.
       /// </summary>
       public void InitializePremadeShoesColor() {
        PremadeShoesColorArray = new Color[12];
        PremadeShoesColorArray[0] = new Color(9f,60f,68f,100f);
        // Entry 1 (9, 5, 100) has almost no saturation at full value: HSVToRGB(0.09, 0.05, 1)
        // gives about (1, 0.97, 0.95), near white.
        PremadeShoesColorArray[1] = new Color(9f,5f,100f,100f);
        PremadeShoesColorArray[2] = new Color(17f,38f,57f,100f);       
        PremadeShoesColorArray[3] = new Color(33f,76f,77f,100f);
        PremadeShoesColorArray[4] = new Color(44f,76f,77f,100f);
        PremadeShoesColorArray[5] = new Color(55f,76f,77f,100f);
        PremadeShoesColorArray[6] = new Color(66f,76f,77f,100f);
        PremadeShoesColorArray[7] = new Color(77f,76f,77f,100f);
        PremadeShoesColorArray[8] = new Color(88f,76f,77f,100f);
        PremadeShoesColorArray[9] = new Color(99f,76f,77f,100f);
        PremadeShoesColorArray[10] = new Color(50f,76f,77f,100f);
        PremadeShoesColorArray[11] = new Color(40f,76f,77f,100f);      
        for (int i=0; i < refPremadeShoesColorButtons.transform.childCount; i++) {
            Color refColorLight = new Color(this.PremadeShoesColorArray[i].r*2.5f,this.PremadeShoesColorArray[i].g,this.PremadeShoesColorArray[i].b,100f);   
            Button tempButton = refPremadeShoesColorButtons.transform.GetChild(i).GetComponent<Button>();
            ColorBlock tempColorBlock;
            tempColorBlock = tempButton.colors;
            Color temp = Color.HSVToRGB ((float)this.PremadeShoesColorArray[i].r/100f, (float)this.PremadeShoesColorArray[i].g/100f, (float)this.PremadeShoesColorArray[i].b/100f);
            tempColorBlock.normalColor = temp;
            tempColorBlock.highlightedColor = temp;
            tempColorBlock.pressedColor = temp;            
            tempButton.colors = tempColorBlock;
        }   
    }

    /// <summary>
    /// Loads shoes preset tempC (0–11) into the sliders, then runs the shoes handler once with a
    /// rebuild and sound.
    /// </summary>
    public void ClickOnPremadeShoesColor(int tempC = 0) {
        refToShoesColorSlider.value = this.PremadeShoesColorArray[tempC].r;
        refToShoesSaturationColorSlider.value = this.PremadeShoesColorArray[tempC].g;
        refToShoesLightColorSlider.value = this.PremadeShoesColorArray[tempC].b;

        MovedShoesColorSlider(false);
    }


     /// <summary>
     /// Runs the same normalization, readout and gradient-bar steps as the shoes handler, for the
     /// accessories sliders.
     /// </summary>
     public void MovedAccessoriesColorSlider(bool skipPlayerConstruction = false) {

        // A slider with maxValue 0 would divide by zero here, giving NaN or infinity for the bars.
        float tempColorValHue = (float)refToAccessoriesColorSlider.value/(float)refToAccessoriesColorSlider.maxValue;
        float tempColorValSat = (float)refToAccessoriesSaturationColorSlider.value/(float)refToAccessoriesSaturationColorSlider.maxValue;
        float tempColorValLight = (float)refToAccessoriesLightColorSlider.value/(float)refToAccessoriesLightColorSlider.maxValue;

        Color.HSVToRGB(tempColorValHue, tempColorValSat, tempColorValLight);

        AccessoriesHueValue_Text.text = refToAccessoriesColorSlider.value.ToString();              
        AccessoriesSaturationValue_Text.text = refToAccessoriesSaturationColorSlider.value.ToString();                 
        AccessoriesLightValue_Text.text = refToAccessoriesLightColorSlider.value.ToString();      

//                                                   Hue                   HueHandle
        refToAccessoriesColorSlider.transform.GetChild(0).GetComponent<Image>().sprite             
        = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempColorValHue);    
        refToAccessoriesColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite   
        = refColorSlider_BarSpriteCreation.ReturnHueGradientSprite(tempColorValHue);

//                                                     Saturation                     SaturationHandle            
        refToAccessoriesSaturationColorSlider.transform.GetChild(0).GetComponent<Image>().sprite              
        = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempColorValHue);    
        refToAccessoriesSaturationColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite      
        = refColorSlider_BarSpriteCreation.ReturnSaturationGradientSprite(tempColorValHue);

//                                              Value/Lightness                     LightHandle                      
        refToAccessoriesLightColorSlider.transform.GetChild(0).GetComponent<Image>().sprite                
        = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempColorValHue, tempColorValSat);    
        refToAccessoriesLightColorSlider.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite     
        = refColorSlider_BarSpriteCreation.ReturnValueGradientSprite(tempColorValHue, tempColorValSat);

        // As with shoes, true leaves the player sprites and sound untouched.
        if (!skipPlayerConstruction) {
            playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();              
            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
            PlayCharacterSelectionSFX(0);
        }
    }

   /// <summary>
   /// Builds the 12 accessories presets and paints their swatch buttons in child order.
   /// </summary>
   public void InitializePremadeAccessoriesColor() {
        PremadeAccessoriesColorArray = new Color[12];
        // All entries share hue 9 and full value while saturation steps by 5 from 0 to 55, a ramp
        // from white toward a warm tint. Entry 0 has saturation 0, so it is pure white (1, 1, 1)
        // whatever the hue.
        PremadeAccessoriesColorArray[0] = new Color(9f,0f,100f,100f);
        PremadeAccessoriesColorArray[1] = new Color(9f,5f,100f,100f);
        PremadeAccessoriesColorArray[2] = new Color(9f,10f,100f,100f);       
        PremadeAccessoriesColorArray[3] = new Color(9f,15f,100f,100f);
        PremadeAccessoriesColorArray[4] = new Color(9f,20f,100f,100f);
        PremadeAccessoriesColorArray[5] = new Color(9f,25f,100f,100f);
        PremadeAccessoriesColorArray[6] = new Color(9f,30f,100f,100f);
        PremadeAccessoriesColorArray[7] = new Color(9f,35f,100f,100f);
        PremadeAccessoriesColorArray[8] = new Color(9f,40f,100f,100f);
        PremadeAccessoriesColorArray[9] = new Color(9f,45f,100f,100f);
        PremadeAccessoriesColorArray[10] = new Color(9f,50f,100f,100f);
        PremadeAccessoriesColorArray[11] = new Color(9f,55f,100f,100f);      
        for (int i=0; i < refPremadeAccessoriesColorButtons.transform.childCount; i++) {
            Color refColorLight = new Color(this.PremadeAccessoriesColorArray[i].r*2.5f,this.PremadeAccessoriesColorArray[i].g,this.PremadeAccessoriesColorArray[i].b,100f);           
            Button tempButton = refPremadeAccessoriesColorButtons.transform.GetChild(i).GetComponent<Button>();
            ColorBlock tempColorBlock;
            tempColorBlock = tempButton.colors;
            Color temp = Color.HSVToRGB ((float)this.PremadeAccessoriesColorArray[i].r/100f, (float)this.PremadeAccessoriesColorArray[i].g/100f, (float)this.PremadeAccessoriesColorArray[i].b/100f);
            tempColorBlock.normalColor = temp;
            tempColorBlock.highlightedColor = temp;
            tempColorBlock.pressedColor = temp;            
            tempButton.colors = tempColorBlock;
        }   
    }

    /// <summary>
    /// Loads accessories preset tempC (0–11) into the sliders, then runs the handler with a rebuild
    /// and sound.
    /// </summary>
    public void ClickOnPremadeAccessoriesColor(int tempC = 0) {
        refToAccessoriesColorSlider.value = this.PremadeAccessoriesColorArray[tempC].r;
        refToAccessoriesSaturationColorSlider.value = this.PremadeAccessoriesColorArray[tempC].g;
        refToAccessoriesLightColorSlider.value = this.PremadeAccessoriesColorArray[tempC].b;

        MovedAccessoriesColorSlider(false);
    }
    #endregion

    /// <summary>
    /// Inclusive upper bound for hairColorType; both arrow methods wrap around it.
    /// </summary>
    private int CharacterSelection_HairColor_MaxRange;
    #region Character_Selection_Arrows
    /// <summary>
    /// Steps the hair color index forward with wraparound, reapplies colors and plays the sound
    /// chosen by sfxType.
    /// </summary>
    public void CharacterSelectionScreen_RightArrowHairColor(int sfxType = 0) {
        // Fetches playerStats on demand, so the arrow works even if nothing has set the reference
        // yet.
        if (playerStatsReference == null) {
           playerStatsReference = playerReference.GetComponent<playerStats>();
        }
        playerStatsReference.hairColorType += 1;
        // Strictly greater, so MaxRange itself is a valid index. With a MaxRange of 5, index 5
        // becomes 6 and then wraps to 0.
        if (playerStatsReference.hairColorType > CharacterSelection_HairColor_MaxRange) {
           playerStatsReference.hairColorType = 0;
        }
        CharacterSelectionScreen_SetColorsBasedOnType();   
        PlayCharacterSelectionSFX(sfxType);
    }                

    /// <summary>
    /// Mirror of the right arrow: steps the hair color index back, wrapping from 0 to MaxRange.
    /// </summary>
    public void CharacterSelectionScreen_LeftArrowHairColor(int sfxType = 0) {
        if (playerStatsReference == null) {
           playerStatsReference = playerReference.GetComponent<playerStats>();
        }
        playerStatsReference.hairColorType -= 1;
        // Index 0 becomes -1 and then wraps to MaxRange, so every value from 0 to MaxRange is
        // reachable from either direction.
        if (playerStatsReference.hairColorType < 0) {
           playerStatsReference.hairColorType = CharacterSelection_HairColor_MaxRange;
        }
        CharacterSelectionScreen_SetColorsBasedOnType();
        PlayCharacterSelectionSFX(sfxType);
    }

    /// <summary>
    /// Maps eyeColorType 0–11 to fixed RGB values in playerStats, then rebuilds the player sprites.
    /// Unlike the hair arrows it does not fetch playerStatsReference, so the reference must already
    /// be set.
    /// </summary>
    public void UpdateEyeColorBasedOnType() {
        // A type outside 0–11 matches no branch, which leaves the previous eye color in place
        // while the rebuild still runs.
        if (playerStatsReference.eyeColorType == 0) { //blue
            playerStatsReference.eyeColorR = 0f;      
            // Channels are 0–1 floats, so byte-style values are divided by 255: type 0 gives (0,
            // 75/255, 225/255), about (0, 0.29, 0.88).
            playerStatsReference.eyeColorG = 75f/255f;                             
            playerStatsReference.eyeColorB = 225f/255f;
        } else if (playerStatsReference.eyeColorType == 1) {  //orange
            playerStatsReference.eyeColorR = 1f;      
            playerStatsReference.eyeColorG = 79f/255f;                             
            playerStatsReference.eyeColorB = 0f;
        } else if (playerStatsReference.eyeColorType == 2) {   //yellow
            playerStatsReference.eyeColorR = 1f;      
            playerStatsReference.eyeColorG = 1f;                             
            playerStatsReference.eyeColorB = 40f/255f;
        } else if (playerStatsReference.eyeColorType == 3) {   //green
            playerStatsReference.eyeColorR = 0f;      
            playerStatsReference.eyeColorG = 1f;                             
            playerStatsReference.eyeColorB = 0f;
        } else if (playerStatsReference.eyeColorType == 4) {  //cyan
            playerStatsReference.eyeColorR = 0f;      
            playerStatsReference.eyeColorG = 150f/255f;                             
            playerStatsReference.eyeColorB = 1f;
        } else if (playerStatsReference.eyeColorType == 5) {  //red
            playerStatsReference.eyeColorR = 1f;      
            playerStatsReference.eyeColorG = 0;                             
            playerStatsReference.eyeColorB = 0f;
        } else if (playerStatsReference.eyeColorType == 6) {  //dark blue
            playerStatsReference.eyeColorR = 0f;      
            playerStatsReference.eyeColorG = 10f/255f;                             
            playerStatsReference.eyeColorB = 200f/255f;
        } else if (playerStatsReference.eyeColorType == 7) {  //purple
            playerStatsReference.eyeColorR = 180/255f;      
            playerStatsReference.eyeColorG = 0;                             
            playerStatsReference.eyeColorB = 180/255f;
        } else if (playerStatsReference.eyeColorType == 8) {  //magenta
            playerStatsReference.eyeColorR = 1f;      
            playerStatsReference.eyeColorG = 105f/255f;                             
            playerStatsReference.eyeColorB = 180f/255f;
        } else if (playerStatsReference.eyeColorType == 9) {  //brown
            playerStatsReference.eyeColorR = 113f/255f;      
            playerStatsReference.eyeColorG = 60f/255f;                             
            playerStatsReference.eyeColorB = 41f/255f;
        } else if (playerStatsReference.eyeColorType == 10) {  //silver
            playerStatsReference.eyeColorR = 180f/255f;      
            playerStatsReference.eyeColorG = 180f/255f;                             
            playerStatsReference.eyeColorB = 180f/255f;
        } else if (playerStatsReference.eyeColorType == 11) {  //gray
            playerStatsReference.eyeColorR = 90f/255f;      
            playerStatsReference.eyeColorG = 90f/255f;                             
            playerStatsReference.eyeColorB = 90f/255f;
        }
        // Rebuilds the player sprites without calling CharacterSelectionChangeColors or playing a
        // sound, unlike the slider handlers.
        StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
    }
    #endregion
}
