/*
 * Drives several Inventory-owned visual effects: pickup icons spawned above the player, an NPC or
 * a world point, and full-screen fades. It also handles dialogue typewriter state and the
 * character-creation choices for gender, birthday, skin and eye color. Pickup icons are clones of
 * one prefab whose SpriteRenderer gets a sprite looked up by exact name in an atlas array. The
 * fades are coroutines that step an alpha field each frame and write it to the overlay Image, so
 * that field is the shared state between the fade-in and fade-out routines. Gender choices write
 * playerStats first, then refresh the color sliders, rebuild the player sprite, toggle
 * customization tab buttons and move the selection arrow.
 */
using System;
using System.Collections;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
   /// <summary>
   /// Shows the blur backdrop object; TurnOff_Blur below is its counterpart, and neither tracks a
   /// count, so one TurnOff undoes any number of TurnOn calls.
   /// </summary>
   public void TurnOn_Blur()
   {
       blurBGGameObject.SetActive(true);
   }

   public void TurnOff_Blur()
   {
       blurBGGameObject.SetActive(false);
   }

    /// <summary>
    /// Spawns the pickup effect 1.5 units above and 0.1 in front of the player and gives it the
    /// icon whose sprite name equals itemName exactly.
    /// </summary>
    public void AddItemAboveHead(string itemName)
    {
	    GameObject go = Instantiate(pickedUpItemAboveHeadEffect_Reference, playerReference.transform.position + new Vector3(0, 1.5f, 0.1f), Quaternion.identity);
	    
	    // Single requires exactly one atlas sprite with this name and throws otherwise; the clone
	    // already exists at that point, so a failed lookup leaves it with its prefab sprite.
	    Sprite sprite = abilityIconsAtlas.Single(s => s.name == itemName);
	    
	    // Assign the matching sprite
        go.GetComponent<SpriteRenderer>().sprite = sprite;
    }


    /// <summary>
    /// Same effect as AddItemAboveHead but anchored on the NPC whose GameObject name equals
    /// npcName.
    /// </summary>
    public void AddItemAboveHeadAtPosition(string itemName, string npcName)
    {
	    GameObject currentReferenceGameObject = null;
        // Linear scan that skips empty slots and keeps the first exact, case-sensitive name match;
        // with duplicate names the lowest index wins.
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null)
            {
	            if(npcReferencesArray[i].name.Equals(npcName))
	            {
		            currentReferenceGameObject = npcReferencesArray[i].gameObject;
		            break;
	            }
            }
        }
	    
	    
	    // An unknown npcName leaves the reference null, so nothing is spawned and no error is
	    // raised.
	    if(currentReferenceGameObject != null)
	    {
		    GameObject go = Instantiate(pickedUpItemAboveHeadEffect_Reference, currentReferenceGameObject.transform.position + new Vector3(0, 1.5f, 0.1f), Quaternion.identity);
	    
		    Sprite sprite = abilityIconsAtlas.Single(s => s.name == itemName);
	    
		    // Assign the matching sprite
		    go.GetComponent<SpriteRenderer>().sprite = sprite;
	    }
	    
    }



    /// <summary>
    /// Places the icon beside the player's head on the side given by rotateTo, and uses offSetType
    /// to separate stacked icons in depth.
    /// </summary>
    public void AddItemAboveHead_Fishing(string itemName, int offSetType = 0)
    {
	    try
	    {
		    float offset = 0;
		    
		    // rotateTo 0 puts the icon 0.9 units to the left; any other value puts it 0.9 to the
		    // right.
		    if (playerAnimationReference.rotateTo == 0)
		    {
			    offset = -0.9f;
		    }
		    else
		    {
			    offset = 0.9f;
		    }
		    // Depth is 0.1 plus one hundredth per offSetType, so offSetType 3 gives z = 0.13 and
		    // successive icons do not share a plane.
		    GameObject go = Instantiate(pickedUpItemAboveHeadEffect_Reference, playerReference.transform.position + new Vector3(offset, 2.1f, 0.1f + (float)(offSetType *0.01f)), Quaternion.identity);
	    
		    Sprite sprite = abilityIconsAtlas.Single(s => s.name == itemName);
	    
		    // Assign the matching sprite
		    go.GetComponent<SpriteRenderer>().sprite = sprite;
	    }
	    catch (Exception e)
	    {
		    // Any failure, including a missing or duplicated sprite name, is logged with its
		    // message and swallowed, so callers carry on.
		    Debug.LogError($"Error while executing AddItemAboveHead_Normal: {e.Message}");
	    }
	    
	    
	    
    }

    
     /// <summary>
     /// Unlike the fishing variant, the icon is centred over the head and offSetType is added to z
     /// in full, so 0.5 gives z = 0.6.
     /// </summary>
     public void AddItemAboveHead_Normal(string itemName, float offSetType = 0)
    {
	    try
	    {
		    float offset = 0;
		    GameObject go = Instantiate(pickedUpItemAboveHeadEffect_Reference, playerReference.transform.position + new Vector3(offset, 2.1f, 0.1f + (float)(offSetType)), Quaternion.identity);
	    
		    Sprite sprite = abilityIconsAtlas.Single(s => s.name == itemName);
	    
		    // Assign the matching sprite 
		    go.GetComponent<SpriteRenderer>().sprite = sprite;
		    
		    // The pickup sound comes after the sprite lookup, so a failed lookup skips the sound
		    // as well.
		    referenceAudioScript.PlaySFX("Pickup Item"); 
	    }
	    catch (Exception e)
	    {
		    Debug.LogError($"Error while executing AddItemAboveHead_Normal: {e.Message}");
	    }
	    
	    
    }
     /// <summary>
     /// Plays its sound before spawning, so the bonus sound still plays when the sprite lookup
     /// throws and is logged.
     /// </summary>
     public void AddItemAboveHead_Normal_BonusItem(string itemName, float offSetType = 0)
     {
	     try
	     {
		     referenceAudioScript.PlaySFX("Mining Bonus Pickup");
		     
		     float offset = 0;
		     GameObject go = Instantiate(pickedUpItemAboveHeadEffect_Reference, playerReference.transform.position + new Vector3(offset, 2.1f, 0.1f + (float)(offSetType)), Quaternion.identity);
	    
		     Sprite sprite = abilityIconsAtlas.Single(s => s.name == itemName);
	    
		     // Assign the matching sprite 
		     go.GetComponent<SpriteRenderer>().sprite = sprite;
	     }
	     catch (Exception e)
	     {
		     Debug.LogError($"{itemName} Error in AddItemAboveHead_Normal: {e.Message}");
	     }
	    
	    
     }

      /// <summary>
      /// Spawns the icon over an arbitrary world point; here offSetType raises the icon rather than
      /// pushing it back, e.g. 0.4 gives a height of 1.0.
      /// </summary>
      public void AddItemAboveObject(string itemName,Vector3 pos, float offSetType = 0)
    {
	    try
	    {
		    GameObject go = Instantiate(pickedUpItemAboveHeadEffect_Reference, pos + new Vector3(0, (0.6f + (float)(offSetType)), 0.1f), Quaternion.identity);

		    // Any name containing both words, checked case-sensitively, shares the single
		    // "Interior Blueprint" icon from the item atlas instead of needing its own entry in
		    // the ability atlas.
		    if (itemName.Contains("Interior") && itemName.Contains("Blueprint"))
		    {
			    Sprite sprite = referenceIconAtlas_itemSprites.Single(s => s.name == "Interior Blueprint");
			    
			    // Assign the matching sprite 
			    go.GetComponent<SpriteRenderer>().sprite = sprite;
		    }
		    else
		    {
			    Sprite sprite = abilityIconsAtlas.Single(s => s.name == itemName);
	    
			    // Assign the matching sprite 
			    go.GetComponent<SpriteRenderer>().sprite = sprite;
		    }
	    }
	    catch (Exception e)
	    {
		    Debug.LogError($"{itemName} Error in AddItemAboveHead_Normal: {e.Message}");
	    }
	    
	    
    }
      


    /// <summary>
    /// While text is still typing, skipping is blocked and the next-dialogue indicator is hidden;
    /// FinishedTypewriter reverses both, so the two calls must come in pairs.
    /// </summary>
    public void StartedTypewriter()
    {
		VNEngineCanSkipDialogNow = false;
	    GotoNextDialogImage_GameObjectReference.SetActive(false);
    }

    public void FinishedTypewriter()
    {
		VNEngineCanSkipDialogNow = true;
	    GotoNextDialogImage_GameObjectReference.SetActive(true);
    }
    
    /// <summary>
    /// Acts only once clickDelayCounter is above 5, then drops it to -5, so the counter must climb
    /// by more than 10 before the next sprint request goes through.
    /// </summary>
    public void TryToStartSprinting()
    {
	    if (clickDelayCounter > 5)
	    {
		    // Passes 20 to the pet's creatureAnimation; the lookup searches the pet and its
		    // children on every call.
		    referenceTo_RacingLogic.yourPetReference.GetComponentInChildren<creatureAnimation>().TryToStartSprinting(20);
		    clickDelayCounter = -5;
	    }
    }
    

	public void Do_FiftyYearsLaterFade()
	{
		// Each phase argument is scaled by 0.33 in the coroutine, so 5, 5, 5 gives about 1.65 s of
		// black, 1.65 s of text and 1.65 s of black before the fade back.
		DoTransitionScreen_DisplayText("50 years later...", 5, 5, 5);
	}

    /// <summary>
    /// Starts from a fully transparent overlay so the coroutine's fade-in always begins at alpha 0,
    /// whatever an earlier fade left behind.
    /// </summary>
    public void DoTransitionScreen_DisplayText(string textToDisplay, float beforeText_Seconds, float displayText_Seconds, float afterText_Seconds)
    {
		TransitionScreen.SetActive(true);
		transitionScreen_Alpha = 0;
		TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green,
			transitionScreen_Blue, transitionScreen_Alpha);
		// This coroutine is not stored in lastRoutine, so FADESCREEN_TO_BLACK and
		// FADESCREEN_FROM_BLACK cannot stop it and can fight it over transitionScreen_Alpha.
		StartCoroutine(IEnumerator_DoTransitionScreen_DisplayText(textToDisplay, beforeText_Seconds, displayText_Seconds, afterText_Seconds));
    }

    IEnumerator IEnumerator_DoTransitionScreen_DisplayText(string textToDisplay, float beforeText_Seconds, float displayText_Seconds, float afterText_Seconds)
	{
		// Fixed 0.015 per frame, not scaled by time: from 0 it takes 67 frames to pass 1, about
		// 1.1 s at 60 fps, and it ends slightly above 1.
		do
		{
			transitionScreen_Alpha += 0.015f;
			TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green,
				transitionScreen_Blue, transitionScreen_Alpha);

			yield return null;
		} while (transitionScreen_Alpha <= 1);

		// All three phase waits use scaled time, so they stretch or freeze with Time.timeScale.
		yield return new WaitForSeconds(beforeText_Seconds*0.33f);
		
		TransitionScreen_FiftyYearsLater.SetActive(true);
		// Requires a TextMeshPro component on the text object; the text stays set after it is
		// hidden and is overwritten on the next call.
		TransitionScreen_FiftyYearsLater.GetComponent<TextMeshPro>().text = textToDisplay;
		
		yield return new WaitForSeconds(displayText_Seconds*0.33f);
		
		TransitionScreen_FiftyYearsLater.SetActive(false);
		
		yield return new WaitForSeconds(afterText_Seconds*0.33f);
		
		// Runs until alpha drops below 0, so it ends slightly negative; the next fade resets it
		// before use.
		do
		{
			transitionScreen_Alpha -= 0.015f;
			TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green,
				transitionScreen_Blue, transitionScreen_Alpha);
			yield return null;
		} while (transitionScreen_Alpha >= 0);
		
		TransitionScreen.SetActive(false);
	}

	/// <summary>
	/// Resets to transparent and restarts the fade-in; stopping lastRoutine first prevents a
	/// running fade-out from decreasing the same alpha while this one increases it.
	/// </summary>
	public void FADESCREEN_TO_BLACK(int specialVersion = 0)
	{
		TransitionScreen.SetActive(true);
	    transitionScreen_Alpha = 0;
	    TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreen_Alpha);

		if (lastRoutine != null)
			StopCoroutine(lastRoutine);
	    // specialVersion is only read once the screen is fully black; 100 triggers the new-game
	    // routine.
	    lastRoutine = StartCoroutine(IEnumerator_DoTransitionScreenON(specialVersion));
	}
	
	
	/// <summary>
	/// Special overlay counterpart with its own alpha and colors; it does not stop any earlier
	/// special fade, so two calls in a row run two coroutines on the same alpha.
	/// </summary>
	public void FADESCREEN_TO_BLACK_SPECIAL(int specialVersion = 0)
	{
		TransitionScreenSpecial.SetActive(true);
	    transitionScreenSpecial_Alpha = 0;
	    TransitionScreenSpecial.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red, transitionScreenSpecial_Green, transitionScreenSpecial_Blue, transitionScreenSpecial_Alpha);
	    
	    StartCoroutine(IEnumerator_DoTransitionScreenONSpecial(specialVersion));
	}
	

	
	/// <summary>
	/// Jumps to opaque at once without a coroutine; any fade still stored in lastRoutine keeps
	/// running and can move alpha away from 1.
	/// </summary>
	public void FADESCREEN_STRAIGHT_TO_BLACK()
	{
		TransitionScreen.SetActive(true);
	    transitionScreen_Alpha = 1;
	    TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreen_Alpha);
	}
	
	public void FADESCREEN_STRAIGHT_TO_BLACK_SPECIAL()
	{
		TransitionScreenSpecial.SetActive(true);
		transitionScreenSpecial_Alpha = 1;
		TransitionScreenSpecial.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreenSpecial_Alpha);
	}
	
	/// <summary>
	/// Public iterator that does nothing until a caller passes it to StartCoroutine; after the
	/// delay it hides the special overlay and resets its alpha to 0.
	/// </summary>
	public IEnumerator FADESCREEN_SPECIAL_TURNBACKOFFINSECONDS_IEnumerator(float delayTime2 = 0.1f)
	{
		yield return new WaitForSeconds(delayTime2);
		
		TransitionScreenSpecial.SetActive(false);
		transitionScreenSpecial_Alpha = 0;
		TransitionScreenSpecial.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreenSpecial_Alpha);
	}
	


	// BLACK TRANSITION
	
   private IEnumerator IEnumerator_DoTransitionScreenON(int specialVersion = 0)
   {
	   // transitionSpeedValue must be positive for this loop to finish; with 0.05 it takes 20
	   // frames, and the last step can overshoot 1.
	   while (transitionScreen_Alpha < 1)
	   {
		   transitionScreen_Alpha += transitionSpeedValue;
		   TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreen_Alpha);
		   
		   yield return null;
	   }
	   if (specialVersion == 100)
	   {
		   // Started before alpha is clamped and animations are reset, so the new-game routine's
		   // first frame runs after the rest of this method.
		   StartCoroutine(NewGameIEnumerator(0.1f));
	   }

	   // Clamps away the overshoot so the fade-out starts from exactly 1.
	   transitionScreen_Alpha = 1;
	   // The fully black frame is where the underwater detection flag is cleared and player
	   // animations are reset, so nothing shows while they change.
	   UnderwaterEffectsRef.waterObjectDetected = false;
	   TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreen_Alpha);
	   


	   // The animation reference is fetched lazily from the player's children the first time it is
	   // missing.
	   if (playerAnimationReference == null)
	   {
		   playerAnimationReference = playerReference.GetComponentInChildren<CharAnimation>();
	   }
	   
	   playerAnimationReference.ResetAllAnimations();
   }
   
   
   private IEnumerator IEnumerator_DoTransitionScreenONSpecial(int specialVersion = 0)
   {
	   // Same stepping as the normal fade-in but with transitionSpeedValueSpecial, and with no
	   // follow-up work once opaque.
	   while (transitionScreenSpecial_Alpha < 1)
	   {
		   transitionScreenSpecial_Alpha += transitionSpeedValueSpecial;
		   TransitionScreenSpecial.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red, transitionScreenSpecial_Green, transitionScreenSpecial_Blue, transitionScreenSpecial_Alpha);
		   
		   yield return null;
	   }
	   transitionScreenSpecial_Alpha = 1;
	   TransitionScreenSpecial.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red, transitionScreenSpecial_Green, transitionScreenSpecial_Blue, transitionScreenSpecial_Alpha);

   }
   
   /// <summary>
   /// Stops whichever fade is stored in lastRoutine, so a fade-out requested during a fade-in wins
   /// from the current alpha rather than from 1.
   /// </summary>
   public void FADESCREEN_FROM_BLACK()
   {
		if (lastRoutine != null)
			StopCoroutine(lastRoutine);
		lastRoutine = StartCoroutine(IEnumerator_DoTransitionScreenOff()); 
   }
   
   /// <summary>
   /// Not tracked in lastRoutine, so it cannot be cancelled by the special fade-in.
   /// </summary>
   public void FADESCREEN_FROM_BLACK_SPECIAL()
   {
	   StartCoroutine(IEnumerator_DoTransitionScreenOffSpecial());
   }

    private IEnumerator IEnumerator_DoTransitionScreenOff()
   {
	   // Steps alpha down from wherever it is; if it is already 0 the loop is skipped and only the
	   // clamp and loading-screen check run.
	   while (transitionScreen_Alpha > 0)
	   {
		   transitionScreen_Alpha -= transitionSpeedValue;
		   TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreen_Alpha);
		   
		   yield return null;
	   }
	   // The overlay stays active at alpha 0 after this; only the text transition deactivates its
	   // screen.
	   transitionScreen_Alpha = 0;
	   TransitionScreen.GetComponent<Image>().color = new Color(transitionScreen_Red, transitionScreen_Green, transitionScreen_Blue, transitionScreen_Alpha);

	   // The save/loading screen is hidden only after the fade has fully cleared, so it stays
	   // covered until the world is visible.
	   if (SaveLoadingScreenRef.activeSelf)
	   {
		   SaveLoadingScreenRef.SetActive(false);
	   }
   }
   
   private IEnumerator IEnumerator_DoTransitionScreenOffSpecial()
   {
	   while (transitionScreenSpecial_Alpha > 0)
	   {
		   // Steps by transitionSpeedValue, the normal fade rate, not transitionSpeedValueSpecial.
		   transitionScreenSpecial_Alpha -= transitionSpeedValue;
		   TransitionScreenSpecial.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red, transitionScreenSpecial_Green, transitionScreenSpecial_Blue, transitionScreenSpecial_Alpha);
		   
		   yield return null;
	   }
	   transitionScreenSpecial_Alpha = 0;
	   TransitionScreenSpecial.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red, transitionScreenSpecial_Green, transitionScreenSpecial_Blue, transitionScreenSpecial_Alpha);
   }
   
   /// <summary>
   /// Only plays the selection sound; switching tabs is done by ChangeToCharacterCustomizationTab.
   /// </summary>
   public void Change_CharacterCustomizationTab(int tabNumber = 0)
   {
	   referenceAudioScript.PlaySFX("Title GUI - Select", Vector3.zero, 0.25f, 1f);
   }

    /// <summary>
    /// Stores the season index on playerStats, shows a confirmation only while the customization
    /// screen is open, and highlights the chosen button.
    /// </summary>
    public void CharacterSelectionScreen_SetBirthday(int birthdayNumber = 0)
    {
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    playerStatsReference.birthdaySeason = birthdayNumber;
	    
	    // FIRST TIME
	    if (characterCustomizationScreenObjects.activeSelf)
	    {
		    // Indices 0 to 3 map to Spring, Summer, Autumn and Winter; any other value shows no
		    // message.
		    if (birthdayNumber == 0)
		    {
			    addPopUpToList("Birthday", 1, true, "Birthday Set to the 19th of Spring.", true);
		    }
		    if (birthdayNumber == 1)
		    {
			    addPopUpToList("Birthday", 1, true, "Birthday Set to the 19th of Summer.", true);
		    }
		    if (birthdayNumber == 2)
		    {
			    addPopUpToList("Birthday", 1, true, "Birthday Set to the 19th of Autumn.", true);
		    }
		    if (birthdayNumber == 3)
		    {
			    addPopUpToList("Birthday", 1, true, "Birthday Set to the 19th of Winter.", true);
		    }
	    }
	    


	    // All buttons return to white before the chosen one is tinted, so exactly one stays
	    // highlighted; a birthdayNumber outside the array throws after the season has already been
	    // stored.
	    for(int i = 0; i < CharacterCustomization_BirthdayButtons.Length; i++)
	    {
		    CharacterCustomization_BirthdayButtons[i].GetComponent<Image>().color =
			    new Color(1f, 1f, 1f);
	    }
	    CharacterCustomization_BirthdayButtons[birthdayNumber].GetComponent<Image>().color =
		    new Color(1f, 0.28627452f, 0.9254902f);
    }
    
    /// <summary>
    /// Reads playerStatsReference without the lazy fetch the other handlers do, so it must already
    /// be set, and the existing gender decides which Other variant runs.
    /// </summary>
    public void MakeOtherGender()
    {
	    if (playerStatsReference.gender.Equals("Male"))
	    {
		    CharacterSelectionScreen_MakeMaleOtherButtonOnly();
	    }
	    else if (playerStatsReference.gender.Equals("Female"))
	    {
		    CharacterSelectionScreen_MakeFemaleOtherButtonOnly();
	    }
	    
	    // A gender other than "Male" or "Female" skips both branches and only sets the flag.
	    playerStatsReference.otherGender = true;
    }
    


    /// <summary>
    /// Sets Male without the confirmation popup, tab redirect or page reset that the ButtonOnly
    /// variant adds; sfxType is not read.
    /// </summary>
    public void CharacterSelectionScreen_MakeMale(int sfxType = 0)
    {
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    playerStatsReference.otherGender = false;
	    // Stats are written before the sliders are refreshed and the sprite rebuilt, so those
	    // steps run against the new gender.
	    playerStatsReference.gender = "Male";
	    
	    
	    // Each slider handler is called with true so the current colors are reapplied to the
	    // rebuilt character.
	    MovedHairColorSlider(true);
	    MovedSkinColorSlider(true);
	    MovedShirtColorSlider(true);
	    MovedPantsColorSlider(true);
	    MovedShoesColorSlider(true);
	    MovedAccessoriesColorSlider(true);
	    playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
	    
	    // The rebuild runs as a coroutine on this Inventory, so it continues over following frames
	    // and stops if this object is disabled.
	    StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
	    
	    
	    // Tab buttons 3 and 4 are male-only and are shown here, while the female handlers hide
	    // them and show child 7 instead.
	    CharacterCustomizationTabsButtons.transform.GetChild(3).gameObject.SetActive(true);
	    CharacterCustomizationTabsButtons.transform.GetChild(4).gameObject.SetActive(true);
	    
	    
	    // hide other have normal hair stuff
	    CharacterCustomizationTabsButtons.transform.GetChild(7).gameObject.SetActive(false);
	    
	    
	    
	    // do the lil arrow pop up
	    ArrowFemale.SetActive(false);
	    // Exactly one of the three arrows ends up active, marking the chosen option.
	    ArrowMale.SetActive(true);
	    ArrowOther.SetActive(false);
    }
    
    /// <summary>
    /// Full button handler for Male: the MakeMale steps plus a confirmation popup outside the title
    /// screen and a reset of the hair and outfit pages.
    /// </summary>
    public void CharacterSelectionScreen_MakeMaleButtonOnly()
    {
	    
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    playerStatsReference.otherGender = false;
	    playerStatsReference.gender = "Male";
	    
	    
	    MovedHairColorSlider(true);
	    MovedSkinColorSlider(true);
	    MovedShirtColorSlider(true);
	    MovedPantsColorSlider(true);
	    MovedShoesColorSlider(true);
	    MovedAccessoriesColorSlider(true);
	    playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
	    
	    StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
	    
	    
	    CharacterCustomizationTabsButtons.transform.GetChild(3).gameObject.SetActive(true);
	    CharacterCustomizationTabsButtons.transform.GetChild(4).gameObject.SetActive(true);
	    
	    
	    // hide other have normal hair stuff
	    CharacterCustomizationTabsButtons.transform.GetChild(7).gameObject.SetActive(false);
	    
	    // On the title screen the popup is suppressed, so only in-game changes are announced.
	    if (!refTo_TitleScreen.activeSelf)
	    {
		    
		    addPopUpToList("Birthday", 1, true, "Gender Set to Male.", true);
	    }
	    
	    // do the lil arrow pop up
	    ArrowFemale.SetActive(false);
	    ArrowMale.SetActive(true);
	    ArrowOther.SetActive(false);

	    
	    
	    
	    // CHANGE hair and outfit page!
	    if (lastCharCustomizationTabSelected == 2)
	    {
		    // If the hair tab was open it is reopened so it reflects the male options.
		    ChangeToCharacterCustomizationTab(2);
	    }

	    // Both male page types are set to 1 before the Switch calls, which show the page matching
	    // these values.
	    MaleCustomizationHairPageType = 1;
	    MaleCustomizationOutfitPageType = 1;
	    Switch_MaleCustomizationHairPageType();
	    Switch_MaleCustomizationOutfitPageType();
	    
    }

    /// <summary>
    /// Female counterpart of CharacterSelectionScreen_MakeMale, without popup or page reset;
    /// sfxType is not read.
    /// </summary>
    public void CharacterSelectionScreen_MakeFemale(int sfxType = 0)
    {
	    
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    playerStatsReference.otherGender = false;
	    playerStatsReference.gender = "Female";
	    
	    MovedHairColorSlider(true);
	    MovedSkinColorSlider(true);
	    MovedShirtColorSlider(true);
	    MovedPantsColorSlider(true);
	    MovedShoesColorSlider(true);
	    MovedAccessoriesColorSlider(true);
	    playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
	    
	    StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
	    
	    
	    // hide these!
	    CharacterCustomizationTabsButtons.transform.GetChild(3).gameObject.SetActive(false);
	    // Hides the male-only tab buttons that the male handlers show.
	    CharacterCustomizationTabsButtons.transform.GetChild(4).gameObject.SetActive(false);
	    
	    // show other have normal hair stuff
	    CharacterCustomizationTabsButtons.transform.GetChild(7).gameObject.SetActive(true);
	    
	    
	    
	    // do the lil arrow pop up
	    ArrowFemale.SetActive(true);
	    ArrowMale.SetActive(false);
	    ArrowOther.SetActive(false);
    }
    
    
     /// <summary>
     /// Full button handler for Female, adding the popup, tab redirect and page reset to the
     /// MakeFemale steps.
     /// </summary>
     public void CharacterSelectionScreen_MakeFemaleButtonOnly()
    {
	    
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    playerStatsReference.otherGender = false;
	    playerStatsReference.gender = "Female";
	    
	    MovedHairColorSlider(true);
	    MovedSkinColorSlider(true);
	    MovedShirtColorSlider(true);
	    MovedPantsColorSlider(true);
	    MovedShoesColorSlider(true);
	    MovedAccessoriesColorSlider(true);
	    playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
	    
	    StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
	    
	    
	    // hide these!
	    CharacterCustomizationTabsButtons.transform.GetChild(3).gameObject.SetActive(false);
	    CharacterCustomizationTabsButtons.transform.GetChild(4).gameObject.SetActive(false);
	    
	    // show other have normal hair stuff
	    CharacterCustomizationTabsButtons.transform.GetChild(7).gameObject.SetActive(true);
	    
	    if (!refTo_TitleScreen.activeSelf)
	    {
		    
	    addPopUpToList("Birthday", 1, true, "Gender Set to Female.", true);
	    }
	    // do the lil arrow pop up
	    ArrowFemale.SetActive(true);
	    ArrowMale.SetActive(false);
	    ArrowOther.SetActive(false);
	    
	    
	    
	    // CHANGE hair and outfit page!
	    if (lastCharCustomizationTabSelected == 2)
	    {
		    // Tab 2 is reopened as tab 2, while a last tab of 3 is redirected to tab 4.
		    ChangeToCharacterCustomizationTab(2);
	    }
	    
	    if (lastCharCustomizationTabSelected == 3)
	    {
		    ChangeToCharacterCustomizationTab(4);
	    }
	    

	    // Female pages reset to hair 1 and outfit 0, unlike the male reset where both are 1.
	    FemaleCustomizationHairPageType = 1;
	    FemaleCustomizationOutfitPageType = 0;
	    Switch_FemaleCustomizationHairPageType();
	    Switch_FemaleCustomizationOutfitPageType();
	    
    }

    
    /// <summary>
    /// Same as the male button handler except otherGender is true, the popup says Other and the
    /// Other arrow is shown; the male tabs and pages are still used.
    /// </summary>
    public void CharacterSelectionScreen_MakeMaleOtherButtonOnly()
    {
	    
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    playerStatsReference.otherGender = true;
	    playerStatsReference.gender = "Male";
	    
	    
	    MovedHairColorSlider(true);
	    MovedSkinColorSlider(true);
	    MovedShirtColorSlider(true);
	    MovedPantsColorSlider(true);
	    MovedShoesColorSlider(true);
	    MovedAccessoriesColorSlider(true);
	    playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
	    
	    StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
	    
	    
	    CharacterCustomizationTabsButtons.transform.GetChild(3).gameObject.SetActive(true);
	    CharacterCustomizationTabsButtons.transform.GetChild(4).gameObject.SetActive(true);
	    
	    
	    // hide other have normal hair stuff
	    CharacterCustomizationTabsButtons.transform.GetChild(7).gameObject.SetActive(false);
	    
	    
	    if (!refTo_TitleScreen.activeSelf)
	    {
		    
		    addPopUpToList("Birthday", 1, true, "Gender Set to Other.", true);
	    }
	    // do the lil arrow pop up
	    ArrowFemale.SetActive(false);
	    ArrowMale.SetActive(false);
	    ArrowOther.SetActive(true);

	    
	    
	    
	    // CHANGE hair and outfit page!
	    if (lastCharCustomizationTabSelected == 2)
	    {
		    ChangeToCharacterCustomizationTab(2);
	    }

	    MaleCustomizationHairPageType = 1;
	    MaleCustomizationOutfitPageType = 1;
	    Switch_MaleCustomizationHairPageType();
	    Switch_MaleCustomizationOutfitPageType();
	    
    }

    /// <summary>
    /// Same as the female button handler except otherGender is true, the popup says Other and the
    /// Other arrow is shown; the female tabs and pages are still used.
    /// </summary>
    public void CharacterSelectionScreen_MakeFemaleOtherButtonOnly()
    {
	    
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    playerStatsReference.otherGender = true;
	    playerStatsReference.gender = "Female";
	    
	    MovedHairColorSlider(true);
	    MovedSkinColorSlider(true);
	    MovedShirtColorSlider(true);
	    MovedPantsColorSlider(true);
	    MovedShoesColorSlider(true);
	    MovedAccessoriesColorSlider(true);
	    playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
	    
	    StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));
	    
	    
	    // hide these!
	    CharacterCustomizationTabsButtons.transform.GetChild(3).gameObject.SetActive(false);
	    CharacterCustomizationTabsButtons.transform.GetChild(4).gameObject.SetActive(false);
	    
	    // show other have normal hair stuff
	    CharacterCustomizationTabsButtons.transform.GetChild(7).gameObject.SetActive(true);
	    
	    
	    if (!refTo_TitleScreen.activeSelf)
	    {
		    
		    addPopUpToList("Birthday", 1, true, "Gender Set to Other.", true);
	    }
	    // do the lil arrow pop up
	    ArrowFemale.SetActive(false);
	    ArrowMale.SetActive(false);
	    ArrowOther.SetActive(true);
	    
	    
	    
	    // CHANGE hair and outfit page!
	    if (lastCharCustomizationTabSelected == 2)
	    {
		    ChangeToCharacterCustomizationTab(2);
	    }
	    
	    if (lastCharCustomizationTabSelected == 3)
	    {
		    ChangeToCharacterCustomizationTab(4);
	    }
	    

	    FemaleCustomizationHairPageType = 1;
	    FemaleCustomizationOutfitPageType = 0;
	    Switch_FemaleCustomizationHairPageType();
	    Switch_FemaleCustomizationOutfitPageType();
	    
    }


    /// <summary>
    /// Highlights the chosen skin button in black after clearing all of them to white, then stores
    /// the index and reapplies the character colors.
    /// </summary>
    public void CharacterSelectionScreen_SetSkinColor(int skinNumber = 0)
    {
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    
	    
	    for(int i = 0; i < CharacterCustomization_SkinColorButtons.Length; i++)
	    {
		    CharacterCustomization_SkinColorButtons[i].GetComponent<Image>().color =
			    new Color(1f, 1f, 1f);
	    }
	    // A skinNumber outside the button array throws here, before the stats value is stored.
	    CharacterCustomization_SkinColorButtons[skinNumber].GetComponent<Image>().color =
		    new Color(0f, 0f, 0f);
	    
	    
	    
	    playerStatsReference.skinColorType = skinNumber;
	    CharacterSelectionScreen_SetColorsBasedOnType();
    }

    
    /// <summary>
    /// Same pattern as skin color, but the chosen button uses
    /// CharacterCustomization_ButtonSelectedColor and only the eye color is refreshed.
    /// </summary>
    public void CharacterSelectionScreen_SetEyeColor(int eyeColorNumber = 0)
    {
	    if (playerStatsReference == null)
	    {
		    playerStatsReference = playerReference.GetComponent<playerStats>();
	    }
	    
	    
	    for(int i = 0; i < CharacterCustomization_EyeColorButtons.Length; i++)
	    {
		    CharacterCustomization_EyeColorButtons[i].GetComponent<Image>().color =
			    new Color(1f, 1f, 1f);
	    }
	    CharacterCustomization_EyeColorButtons[eyeColorNumber].GetComponent<Image>().color =
		    CharacterCustomization_ButtonSelectedColor;
	    
	    
	    
	    // The index is stored before UpdateEyeColorBasedOnType runs, so that update sees the new
	    // choice.
	    playerStatsReference.eyeColorType = eyeColorNumber;
	    UpdateEyeColorBasedOnType();
    }

    
}
