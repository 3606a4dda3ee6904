/*
 * Lets the player re-customize their character mid-game, opens a three-choice buff menu, and
 * rotates the inventory backwards by one row of 11 slots. The open and close customization methods
 * are a pair that share gameState (900 while open, 50 after close) and the ChangingOutfit flag.
 * Each object the open method hides or shows, the close method sets back the other way. The
 * inventory rotation ends by clearing per-item Canvas overrideSorting on the player inventory and
 * on any open storage panels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using System.Linq;
using UnityEngine.Video;
using System;
using UnityEngine.InputSystem; // for NEW INPUT SYSTEM!
using Steamworks;
using UnityEngine.Rendering;

using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;

public partial class Inventory : MonoBehaviour
{

	/// <summary>
	/// Hair page 0 shows hair buttons and background children 0 to 11, and page 1 shows those from
	/// 12 on. The open method resets both hair page values to 0 each time.
	/// </summary>
	public int MaleCustomizationHairPageType = 0;
	public int FemaleCustomizationHairPageType = 0;

	/// <summary>
	/// The male outfit page is copied straight from pantsType. The female page is set only when
	/// pantsType is 0 or 1, and otherwise keeps its last value.
	/// </summary>
	public int MaleCustomizationOutfitPageType = 0;
	public int FemaleCustomizationOutfitPageType = 0;
	/// <summary>
	/// Like the other colour sliders, these hold hue, saturation and value scaled by 100 and cut
	/// down to a whole number.
	/// </summary>
	public Slider refToShoesColorSlider;

	public Slider refToShoesSaturationColorSlider;

	public Slider refToShoesLightColorSlider;


	/// <summary>
	/// Each of these card objects is switched one way by the open method and back the other way by
	/// the close method.
	/// </summary>
	public GameObject ChangeOutfitCard_EyeColor_NotCard_Ref;
	public GameObject ChangeOutfitCard_EyeColor_Card_Ref;
	public GameObject ChangeOutfitCard_BlurryBG_Ref;
	public GameObject ChangeOutfitCard_RenamingCharacter_Ref;
	public GameObject ChangeOutfitCard_RenamingFarm_Ref;
	public GameObject ChangeOutfitCard_SettingBirthday_Ref;
	/// <summary>
	/// True from the open method until the close method runs.
	/// </summary>
	public bool ChangingOutfit = false;
	public GameObject ChangeOutfitCard_CharacterCustomizationScreen_TopRight_Ref;
	public GameObject ChangeOutfitCard_CharacterCustomizationScreen_TopLeft_Ref;
	public GameObject ChangeOutfitCard_WatchIntroGUI_Ref;
	public GameObject ChangeOutfitCard_StartButton_Ref;
	public GameObject ChangeOutfitCard_ChangeOutfitButton_Ref;


	/// <summary>
	/// When a temporary flag is set, the open method writes these saved values back into the player
	/// stats and clears the flag before it fills the sliders. Customization therefore starts from
	/// the saved look, not the temporary one.
	/// </summary>
	public bool YouHaveTemporaryHairstyle = false;
	public int savedDefaultHairstyleNumber = 0;
	public float savedDefaultHairColor_hairColorR = 0f;
	public float savedDefaultHairColor_hairColorG = 0f;
	public float savedDefaultHairColor_hairColorB = 0f;
	public bool YouHaveTemporarySkinColor = false;
	public float savedDefaultSkinColor_skinColorR = 0f;
	public float savedDefaultSkinColor_skinColorG = 0f;
	public float savedDefaultSkinColor_skinColorB = 0f;

	/// <summary>
	/// Builds the customization screen around the current player stats. It hides the world and the
	/// GUI, undoes temporary skin and hair effects, fills the colour sliders and chooses the outfit
	/// and hair pages by gender. It then rebuilds the player sprite and switches the card-specific
	/// UI on.
	/// </summary>
	private void OpenCharacterCustomizationScreen_ForChangeOutfitCard()
	{
		ChangingOutfit = true;
		closeAllMenus(true);
		PauseEverything();
		// 900 stays set until the close method puts it back to 50.
		gameState = 900;

		// The sprite on child 0, the torch, the pet and the GUI panels are hidden here and shown
		// again by the close method.
		playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
		playerTorchRef.transform.gameObject.SetActive(false);
		// Only the first child is hidden, and only if a pet exists.
		if (petsReference.transform.childCount > 0)
		{
			petsReference.transform.GetChild(0).gameObject.SetActive(false);
		}
		referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
		referenceToPlayerGUI.SetActive(false);
		referenceToQuestDisplay.SetActive(false);
		petGUIReference.SetActive(false);
		referenceToQuestDisplayParent.SetActive(false);
		TurnOff_FurnitureEditMode();
		Hide_FurnitureEditMode();

		ChangeToCharacterCustomizationTab(0);

		referenceToCharacterSelectionScreen.SetActive(true);

		Vector3 hsv;

		if (YouHaveTemporarySkinColor == true)
		{
			playerStatsReference.skinColorR = savedDefaultSkinColor_skinColorR;
			playerStatsReference.skinColorG = savedDefaultSkinColor_skinColorG;
			playerStatsReference.skinColorB = savedDefaultSkinColor_skinColorB;
			hsv = ConvertRGBToHSV(playerStatsReference.skinColorR, playerStatsReference.skinColorG, playerStatsReference.skinColorB);
			// The 0 to 1 HSV parts are scaled to 0 to 100 and cut by the int cast, so a hue of
			// 0.537 becomes slider value 53.
			refToSkinColorSlider.value = (int)(hsv.x * 100f);
			refToSkinSaturationColorSlider.value = (int)(hsv.y * 100f);
			refToSkinLightColorSlider.value = (int)(hsv.z * 100f);
			YouHaveTemporarySkinColor = false;
			// The popup appears only when a temporary skin effect was actually undone.
			addPopUpToList("Kyuri", 1, true, "Reset Temporary Skin Tone Effect!");
		}
		else
		{
			hsv = ConvertRGBToHSV(playerStatsReference.skinColorR, playerStatsReference.skinColorG, playerStatsReference.skinColorB);
			refToSkinColorSlider.value = (int)(hsv.x * 100f);
			refToSkinSaturationColorSlider.value = (int)(hsv.y * 100f);
			refToSkinLightColorSlider.value = (int)(hsv.z * 100f);
		}

		if (YouHaveTemporaryHairstyle == true)
		{
			playerStatsReference.hairType = savedDefaultHairstyleNumber;
			playerStatsReference.hairColorR = savedDefaultHairColor_hairColorR;
			playerStatsReference.hairColorG = savedDefaultHairColor_hairColorG;
			playerStatsReference.hairColorB = savedDefaultHairColor_hairColorB;
			hsv = ConvertRGBToHSV(playerStatsReference.hairColorR, playerStatsReference.hairColorG, playerStatsReference.hairColorB);
			refToHairColorSlider.value = (int)(hsv.x * 100f);
			refToHairSaturationColorSlider.value = (int)(hsv.y * 100f);
			refToHairLightColorSlider.value = (int)(hsv.z * 100f);
			YouHaveTemporaryHairstyle = false;
			addPopUpToList("Kyuri", 1, true, "Reset Temporary Hair Style Effect!");
		}
		else
		{
			hsv = ConvertRGBToHSV(playerStatsReference.hairColorR, playerStatsReference.hairColorG, playerStatsReference.hairColorB);
			refToHairColorSlider.value = (int)(hsv.x * 100f);
			refToHairSaturationColorSlider.value = (int)(hsv.y * 100f);
			refToHairLightColorSlider.value = (int)(hsv.z * 100f);
		}

		// Shirt, pants and shoes have no temporary override, so their stored colours go straight
		// to the sliders.
		hsv = ConvertRGBToHSV(playerStatsReference.bodyShirtColorR, playerStatsReference.bodyShirtColorG, playerStatsReference.bodyShirtColorB);
		refToShirtColorSlider.value = (int)(hsv.x * 100f);
		refToShirtSaturationColorSlider.value = (int)(hsv.y * 100f);
		refToShirtLightColorSlider.value = (int)(hsv.z * 100f);
		hsv = ConvertRGBToHSV(playerStatsReference.pantsColorR, playerStatsReference.pantsColorG, playerStatsReference.pantsColorB);
		refToPantsColorSlider.value = (int)(hsv.x * 100f);
		refToPantsSaturationColorSlider.value = (int)(hsv.y * 100f);
		refToPantsLightColorSlider.value = (int)(hsv.z * 100f);
		hsv = ConvertRGBToHSV(playerStatsReference.shoesColorR, playerStatsReference.shoesColorG, playerStatsReference.shoesColorB);
		refToShoesColorSlider.value = (int)(hsv.x * 100f);
		refToShoesSaturationColorSlider.value = (int)(hsv.y * 100f);
		refToShoesLightColorSlider.value = (int)(hsv.z * 100f);

		// These run only after all fifteen slider values above have been written.
		MovedHairColorSlider(true);

		MovedSkinColorSlider(true);

		MovedShirtColorSlider(true);

		MovedPantsColorSlider(true);

		MovedShoesColorSlider(true);

		ArrowFemale.SetActive(false);
		ArrowMale.SetActive(false);
		ArrowOther.SetActive(false);
		// The gender string is matched exactly. Any other value only shows ArrowOther and leaves
		// the page switches and tab buttons as they were.
		if (playerStatsReference.gender.Equals("Male"))
		{
			ArrowMale.SetActive(true);

			MaleCustomizationOutfitPageType = playerStatsReference.pantsType;
			Switch_MaleCustomizationOutfitPageTypeRef.SetActive(true);
			Switch_FemaleCustomizationOutfitPageTypeRef.SetActive(false);
			// With pantsType 0, tab children 3 and 4 are shown and 7 is hidden; with 1 it is the
			// reverse. With any other value the tabs keep their last state.
			if (MaleCustomizationOutfitPageType == 0)//Shirt Selection page
			{
				CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(true);
				CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(true);
				CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(false);
			}
			else if (MaleCustomizationOutfitPageType == 1)//Overalls Selection page
			{
				CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(false);
				CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(false);
				CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(true);
			}

			Switch_MaleCustomizationHairPageTypeRef.SetActive(true);
			Switch_FemaleCustomizationHairPageTypeRef.SetActive(false);
			// Forced to 0, so the page 1 branch below always runs when this method opens the
			// screen.
			MaleCustomizationHairPageType = 0;
			if (MaleCustomizationHairPageType == 0)//Male Hair Selection Page 1
			{
				for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
				{
					// Indices 0 to 11 make twelve buttons on page 1, and every later index belongs
					// to page 2.
					if (i <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Show Page 1
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
					}
					else//Hide Page 2
					{
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
					}
				}

				for (int x = 0; x < MaleHairBGParentRef.transform.childCount; x++)
				{
					if (x <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Show Page 1
						MaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(true);
					}
					else//Hide Page 2
					{
						MaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(false);
					}
				}
			}
			if (MaleCustomizationHairPageType == 1)//Male Hair Selection Page 2
			{
				for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
				{
					if (i <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Hide Page 1
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
					}
					else//Show Page 2
					{
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
					}
				}

				for (int x = 0; x < MaleHairBGParentRef.transform.childCount; x++)
				{
					if (x <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Hide Page 1
						MaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(false);
					}
					else//Show Page 2
					{
						MaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(true);
					}
				}
			}
		}
		else if (playerStatsReference.gender.Equals("Female"))
		{
			ArrowFemale.SetActive(true);

			// The female mapping is the opposite of the male one. Page 0 shows tab child 7 and
			// hides 3 and 4, while page 1 shows 3 and 4 and hides 7.
			if (playerStatsReference.pantsType == 0)
			{
				FemaleCustomizationOutfitPageType = 0;//Set the female page to the pants type
			}
			else if (playerStatsReference.pantsType == 1)
			{
				FemaleCustomizationOutfitPageType = 1;//Set the female page to the pants type
			}
			Switch_MaleCustomizationOutfitPageTypeRef.SetActive(false);
			Switch_FemaleCustomizationOutfitPageTypeRef.SetActive(true);
			if (FemaleCustomizationOutfitPageType == 0)//Overalls Selection page
			{
				CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(false);
				CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(false);
				CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(true);
			}
			else if (FemaleCustomizationOutfitPageType == 1)//Dress Selection page
			{
				CharacterCustomizationTabsButtons.transform.GetChild(3).transform.gameObject.SetActive(true);
				CharacterCustomizationTabsButtons.transform.GetChild(4).transform.gameObject.SetActive(true);
				CharacterCustomizationTabsButtons.transform.GetChild(7).transform.gameObject.SetActive(false);
			}

			Switch_MaleCustomizationHairPageTypeRef.SetActive(false);
			Switch_FemaleCustomizationHairPageTypeRef.SetActive(true);
			// Reset to 0 just like the male page, so only the page 1 branch runs here.
			FemaleCustomizationHairPageType = 0;
			if (FemaleCustomizationHairPageType == 0)//Female Hair Selection Page 1
			{
				for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
				{
					if (i <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Show Page 1
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
					}
					else//Hide Page 2
					{
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
					}
				}

				for (int x = 0; x < FemaleHairBGParentRef.transform.childCount; x++)
				{
					if (x <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Show Page 1
						FemaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(true);
					}
					else//Hide Page 2
					{
						FemaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(false);
					}
				}
			}
			if (FemaleCustomizationHairPageType == 1)//Female Hair Selection Page 2
			{
				for (int i = 0; i < CharacterCustomization_HairTypeButtons.Length; i++)
				{
					if (i <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Hide Page 1
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(false);
					}
					else//Show Page 2
					{
						CharacterCustomization_HairTypeButtons[i].gameObject.SetActive(true);
					}
				}

				for (int x = 0; x < FemaleHairBGParentRef.transform.childCount; x++)
				{
					if (x <= 11)//11 plus 1 for buttons that make it show a different haircut
					{//Hide Page 1
						FemaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(false);
					}
					else//Show Page 2
					{
						FemaleHairBGParentRef.transform.GetChild(x).gameObject.SetActive(true);
					}
				}
			}
		}
		else
		{
			ArrowOther.SetActive(true);
		}

		// The colour update runs right away. The sprite rebuild is started as a coroutine, so it
		// can finish on later frames, after this method has already returned.
		playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CharacterSelectionChangeColors();
		StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator(1));

		characterCustomizationScreenObjects.SetActive(true);

		// The card layout turns on the blurred background, the card eye colour panel and the
		// Change Outfit button. It hides renaming, birthday, the non-card eye colour panel, the
		// top corners, the intro button and Start.
		ChangeOutfitCard_BlurryBG_Ref.SetActive(true);
		ChangeOutfitCard_RenamingCharacter_Ref.SetActive(false);
		ChangeOutfitCard_RenamingFarm_Ref.SetActive(false);
		ChangeOutfitCard_SettingBirthday_Ref.SetActive(false);
		ChangeOutfitCard_EyeColor_NotCard_Ref.SetActive(false);
		ChangeOutfitCard_EyeColor_Card_Ref.SetActive(true);

		ChangeOutfitCard_CharacterCustomizationScreen_TopRight_Ref.SetActive(false);
		ChangeOutfitCard_CharacterCustomizationScreen_TopLeft_Ref.SetActive(false);
		ChangeOutfitCard_WatchIntroGUI_Ref.SetActive(false);
		ChangeOutfitCard_StartButton_Ref.SetActive(false);
		ChangeOutfitCard_ChangeOutfitButton_Ref.SetActive(true);
	}

	public GameObject ChooseBuffMenuRef;

	public TextMeshProUGUI TextRef_BuffChoice1; // reference!
	public TextMeshProUGUI TextRef_BuffChoice2;
	public TextMeshProUGUI TextRef_BuffChoice3;

	/// <summary>
	/// Hides the storage bin and the main GUI, blocks input through gameState 900 and a negative
	/// click delay, and resets both cursors. It then fills the three choice texts with SetBuffType,
	/// passing indices 1, 2 and 3.
	/// </summary>
	public void OpenAndGenerate_BuffMenu()
	{
		// The null-conditional call means nothing happens when no handler is subscribed.
		GameUtility.OnStartCutscene?.Invoke();

		StorageBinInventoryRef.SetActive(false);
		inSettingsMenuState = 0;

		referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
		referenceToPlayerGUI.SetActive(false);
		referenceToQuestDisplay.SetActive(false);
		petGUIReference.SetActive(false);
		gameState = 900;
		clickDelayCounter = -15;
		TurnOff_FurnitureEditMode();
		Hide_FurnitureEditMode();

		ChooseBuffMenuRef.SetActive(true);
		// The controller cursor copies the mouse cursor sprite, so both show the normal cursor.
		MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.normalCursor;
		ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
		ControllerCursor_Script_MouseCursorRef.cursorType = 0;

		SetBuffType(TextRef_BuffChoice1, 1);
		SetBuffType(TextRef_BuffChoice2, 2);
		SetBuffType(TextRef_BuffChoice3, 3);
	}
	/// <summary>
	/// Closes the menu before activating choice 1. The index 1 matches the one given to SetBuffType
	/// for the first text.
	/// </summary>
	public void ChooseBuff1()
	{
		string s = TextRef_BuffChoice1.text; // get the text
		Close_ChooseBuffMenu();
		ActivateBuff_Step1(1);
	}


	/// <summary>
	/// The open method shows exactly one of these arrows, chosen from the gender string.
	/// </summary>
	public GameObject ArrowFemale;
	public GameObject ArrowMale;
	public GameObject ArrowOther;

	public GameObject Switch_MaleCustomizationHairPageTypeRef;
	public GameObject Switch_FemaleCustomizationHairPageTypeRef;
	public GameObject MaleHairBGParentRef;
	public GameObject FemaleHairBGParentRef;
	/// <summary>
	/// Split into pages at index 11, the same as the hair background children.
	/// </summary>
	public GameObject[] CharacterCustomization_HairTypeButtons;

	public GameObject InventoryItemHoldingGameObject; // holds items while switching positions

	public GameObject FridgeInventoryRef;







	/// <summary>
	/// Moves every item up one row of 11 slots and wraps the first row around to the end. Items are
	/// parked under the holding object, their slot numbers are shifted, and then they are put back
	/// under their new slots. With 33 slots, slot 20 goes to 9 and slot 5 goes to 27.
	/// </summary>
	public void TabToSwitchBetweenHotbarInventoryRowsBackwards()
	{
		int numberInArray;
		GameObject whichInventoryToUseRef = referenceTo_InventorySlots;

		int numberOfInventory = whichInventoryToUseRef.transform.childCount;
		for (int e = 0; e < numberOfInventory; e += 1)// for every slot in the inventory
		{
			if (whichInventoryToUseRef.transform.GetChild(e).childCount > 0)//does it have something in it?
			{
				// The slot index must be stored before the item is reparented, because afterwards
				// its parent no longer tells which slot it came from.
				whichInventoryToUseRef.transform.GetChild(e).GetChild(0).GetComponent<ItemData>().storedInSlotNumber = e;
				whichInventoryToUseRef.transform.GetChild(e).GetChild(0).SetParent(InventoryItemHoldingGameObject.transform);
			}
		}
		for (int e = 0; e < InventoryItemHoldingGameObject.transform.childCount; e += 1)// for every item in the hand
		{
			numberInArray = InventoryItemHoldingGameObject.transform.GetChild(e).GetComponent<ItemData>().storedInSlotNumber;//then replace the current slot number with it, so we know exactly where each item is being held
			numberInArray -= 11;//then minus 11 for each
			// A negative result wraps from the end. For example, slot 3 with 33 slots gives 3 - 11
			// = -8, and 33 + (-8) = 25.
			if (numberInArray < 0)//if its less thant 0, we add that number to the size of the array, so the player jumps from one large array to the other
			{
				numberInArray = numberOfInventory + numberInArray;
				InventoryItemHoldingGameObject.transform.GetChild(e).GetComponent<ItemData>().storedInSlotNumber = numberInArray;
			}
			else//or if its greater than 0, make sure to set it!~
			{
				InventoryItemHoldingGameObject.transform.GetChild(e).GetComponent<ItemData>().storedInSlotNumber = numberInArray;
			}
		}
		// Child 0 is always taken, because SetParent removes it from the holding object and lowers
		// childCount until the loop ends.
		while (InventoryItemHoldingGameObject.transform.childCount > 0) // then we take and place the items into the array of the inventory, which causes the order it is in to change
		{
			numberInArray = InventoryItemHoldingGameObject.transform.GetChild(0).GetComponent<ItemData>().storedInSlotNumber;
			InventoryItemHoldingGameObject.transform.GetChild(0).SetParent(whichInventoryToUseRef.transform.GetChild(Mathf.Abs(numberInArray)).transform);
		}
		foreach (Transform child in whichInventoryToUseRef.transform)
		{
			if (child.childCount > 0)
			{
				// Reparenting keeps the old local offset, so each item is snapped to its new
				// slot's origin.
				child.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 0, 0);//keep them all at 0,0,0 to their slots so it doesnt mess up
			}
		}
		setHotBarInfo(hotbarLocation, false); // update hotbar icons
		updateHotbarInfo();
		referenceAudioScript.PlaySFX("Naomi Remote Control For Box", default(Vector3), 0.5f, 1f);

		// This runs last, after every item has been placed in its new slot.
		SetAllItemsToOverrideSort(); // see function below
	}
	/// <summary>
	/// For each slot that holds an item, sets overrideSorting on the item's Canvas and on its first
	/// child's Canvas. Empty slots, items with no children and objects without a Canvas are
	/// skipped.
	/// </summary>
	void SetOverrideSorting(GameObject storageRef , bool overrideSorting)
    {
		Transform storage = storageRef.transform;
		int childCount = storage.childCount;
		for (int i = 0; i < childCount; i++)
		{
			Transform child = storage.GetChild(i);
			if (child.childCount == 0)
			{
				continue;
			}
			Transform item = child.GetChild(0);
			Canvas canvas = item.GetComponent<Canvas>();
			if (canvas != null)
			{
				canvas.overrideSorting = overrideSorting;
			}
			if (item.childCount == 0)
			{
				continue;
			}
			Canvas childCanvas = item.GetChild(0).GetComponent<Canvas>();
			if (childCanvas != null)
			{
				childCanvas.overrideSorting = overrideSorting;
			}
		}
	}
	/// <summary>
	/// The player inventory is always reset. The shipping bin and fridge are reset only while their
	/// panels are active.
	/// </summary>
	public void SetAllItemsToOverrideSort()
	{
		Debug.Log("SetAllItemsToOverrideSort()");
		SetOverrideSorting(referenceTo_InventorySlots, false);
		if (ShippingBinInventoryRef.activeSelf)
		{
			SetOverrideSorting(ShippingBin_InventorySlotsRef, false);
		}
		if (FridgeInventoryRef.activeSelf)
		{
			SetOverrideSorting(Fridge_InventorySlotsRef, false);
		}
		if (StorageBinInventoryRef.activeSelf)
		{
			// At tier 2, only the open tab (1 to 6) is reset, and each match returns at once. At
			// any other tier, only tab 1 is handled. A tab number outside these cases resets
			// nothing.
			if(PlayerStorageShedTierLevel == 2)
			{
				if(ReturnWhichStorageShedTabNumberIsOpen() == 1)
				{
					SetOverrideSorting(StorageBin_InventorySlotsRef, false);
					return;
				}
				if (ReturnWhichStorageShedTabNumberIsOpen() == 2)
				{
					SetOverrideSorting(StorageBin_InventorySlotsRef_Tab2, false);
					return;
				}
				if (ReturnWhichStorageShedTabNumberIsOpen() == 3)
				{
					SetOverrideSorting(StorageBin_InventorySlotsRef_Tab3, false);
					return;
				}
				if (ReturnWhichStorageShedTabNumberIsOpen() == 4)
				{
					SetOverrideSorting(StorageBin_InventorySlotsRef_Tab4, false);
					return;
				}
				if (ReturnWhichStorageShedTabNumberIsOpen() == 5)
				{
					SetOverrideSorting(StorageBin_InventorySlotsRef_Tab5, false);
					return;
				}
				if (ReturnWhichStorageShedTabNumberIsOpen() == 6)
				{
					SetOverrideSorting(StorageBin_InventorySlotsRef_Tab6, false);
					return;
				}
			}
			else
			{
				if (ReturnWhichStorageShedTabNumberIsOpen() == 1)
				{
					SetOverrideSorting(StorageBin_InventorySlotsRef, false);
				}
			}
		}
	}



	/// <summary>
	/// Wraps Color.RGBToHSV and packs hue, saturation and value into x, y and z, each from 0 to 1.
	/// For example, pure red (1, 0, 0) gives (0, 1, 1).
	/// </summary>
	public Vector3 ConvertRGBToHSV(float r, float g, float b)
	{
		float originalRightNow_r = r;
		float originalRightNow_g = g;
		float originalRightNow_b = b;

		float new_originalRightNow_h;
		float new_originalRightNow_s;
		float new_originalRightNow_v;

		Color.RGBToHSV(new Color(originalRightNow_r, originalRightNow_g, originalRightNow_b), out new_originalRightNow_h, out new_originalRightNow_s, out new_originalRightNow_v);

		return new Vector3(new_originalRightNow_h, new_originalRightNow_s, new_originalRightNow_v);
	}

	/// <summary>
	/// Undoes the open method. It rebuilds the sprites from the edited stats first, then restores
	/// the card UI, unpauses, sets gameState to 50 and shows the world and GUI again.
	/// </summary>
	public void CloseCharacterCustomizationScreen_ForChangeOutfitCard()
	{
		playerStatsReference.CreateAllSprites();

		ChangeOutfitCard_BlurryBG_Ref.SetActive(false);
		ChangeOutfitCard_RenamingCharacter_Ref.SetActive(true);
		ChangeOutfitCard_RenamingFarm_Ref.SetActive(true);
		ChangeOutfitCard_SettingBirthday_Ref.SetActive(true);
		ChangeOutfitCard_EyeColor_NotCard_Ref.SetActive(true);
		ChangeOutfitCard_EyeColor_Card_Ref.SetActive(false);

		ChangeOutfitCard_CharacterCustomizationScreen_TopRight_Ref.SetActive(true);
		ChangeOutfitCard_CharacterCustomizationScreen_TopLeft_Ref.SetActive(true);
		ChangeOutfitCard_WatchIntroGUI_Ref.SetActive(true);
		ChangeOutfitCard_StartButton_Ref.SetActive(true);
		ChangeOutfitCard_ChangeOutfitButton_Ref.SetActive(false);

		ChangingOutfit = false;

		UnPauseEverything();
		gameState = 50;
		playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
		playerTorchRef.transform.gameObject.SetActive(true);
		if (petsReference.transform.childCount > 0)
		{
			petsReference.transform.GetChild(0).gameObject.SetActive(true);
		}
		referenceTo_ScalableInventory.transform.gameObject.SetActive(true);
		referenceToPlayerGUI.SetActive(true);
		referenceToQuestDisplay.SetActive(true);
		// The pet GUI comes back only when a pet exists, even though the open method hid it in
		// every case.
		if (petsReference.transform.childCount > 0)
		{
			petGUIReference.SetActive(true);
		}
		CheckToRevealFurnitureEditMode();
		referenceToQuestDisplayParent.SetActive(true);
		UpdateGUICardQuestDisplay();//make sure you call this after showing the quest GUI
		referenceToCharacterSelectionScreen.SetActive(false);
		characterCustomizationScreenObjects.SetActive(false);
		addPopUpToList("Player Face", 1, true, "Looking Great!");
	}
	/// <summary>
	/// Public entry point that only opens the customization screen.
	/// </summary>
	public void ChangeOutfit()
	{
		OpenCharacterCustomizationScreen_ForChangeOutfitCard();
	}
}
