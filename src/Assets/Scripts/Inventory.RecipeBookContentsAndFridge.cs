
/*
 * Builds and drives the recipe book, syncs purchasable land and houses with ownership flags,
 * refreshes skill icons, settles arcade prizes, and moves item stacks between the inventory and
 * the fridge. RecipeBook_TabsRef holds two pages: child 0 is the table of contents (TOC) grid and
 * child 1 is the single-recipe detail page. The children of referenceToRecipeListInfo supply the
 * recipe order for both pages, and the detail page uses that index into BigRecipeImages. Sprites
 * are looked up by exact name in referenceIconAtlas_itemSpritesInventory with LINQ Single, which
 * throws unless exactly one sprite has that name. The fridge add paths set
 * AddingItemToInventoryVariation to 2 before calling AddItemToInventory; the removal path makes
 * the same call without setting it.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

using UnityEngine.UI;
using TMPro;

using System.Linq;
using System;
using System.Xml.Serialization;
using MoreMountains.Tools;
using Steamworks;
using MoreMountains.Feedbacks;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

using Newtonsoft.Json;





public partial class Inventory : MonoBehaviour {
	/// <summary>
	/// Empties the TOC container that GenerateRecipeBook_TableOfContents fills, so the grid can be
	/// rebuilt without leaving duplicate cells.
	/// </summary>
	public void ClearRecipeBook_TableOfContents() {
		GameObject newPageTOC = RecipeBook_TabsRef.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(1).gameObject;

		if(newPageTOC.transform.childCount>0) {
			int totalChildren = 0;

			// The children are copied into an array before any are destroyed, so the loop never
			// walks the transform's child list while it is shrinking.
			GameObject[] objectList = new GameObject[newPageTOC.transform.childCount];
			foreach(Transform child in newPageTOC.transform) {
				objectList[totalChildren] = child.gameObject;
				totalChildren++;
			}
			
			foreach (var child in objectList) {
				// DestroyImmediate removes the cells at once, so childCount is already zero if a
				// rebuild follows in the same frame.
				DestroyImmediate(child.gameObject);
			}
		}
	}
	/// <summary>
	/// Adds one cell per RecipeInfo child, in child order, and never clears first, so a second call
	/// without ClearRecipeBook_TableOfContents doubles the grid. Cells fill 4x4 blocks 17 units
	/// apart: items 0–15 go in the left block, 16–31 in the right block, and 32–47 in the left
	/// block again below the first.
	/// </summary>
	public void GenerateRecipeBook_TableOfContents() {
		int columnCount = 0;
		int rowCount = 0;
		bool alternateBoolForColumnIsEven = true;
		int alternateColumnCounter = 0;
		
		for(int i=0; i<referenceToRecipeListInfo.transform.childCount; i++) {
			RecipeInfo data = referenceToRecipeListInfo.transform.GetChild(i).GetComponent<RecipeInfo>();
			
			GameObject obj = Instantiate(RecipeItemInCookbookTOCPrefab , new Vector3(0,0,0), Quaternion.identity);
			
			obj.transform.SetParent(RecipeBook_TabsRef.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform);

			obj.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
			
			// Worked layout: item 0 lands at (-81.8, 288). Item 4 starts row 1 at (-81.8, 271).
			// Item 16 is the first cell of the right block at (15.41, 288).
			if(alternateBoolForColumnIsEven) {
				obj.GetComponent<RectTransform>().localPosition = new Vector3(-81.8f+(columnCount*17),288+(-17*rowCount),0);
			}
			else {
				obj.GetComponent<RectTransform>().localPosition = new Vector3(15.41f+(columnCount*17),288+(-17*rowCount),0);
			}
			columnCount++;
			if(columnCount==4) {
				columnCount=0;
				rowCount++;
			}
			alternateColumnCounter++;
			// Every 16 cells the block flips. Going left to right, rowCount drops by 4 so the
			// right block reuses the same rows. Going right to left, rowCount is kept, so item 32
			// lands at (-81.8, 220).
			if(alternateColumnCounter==16) {
				alternateColumnCounter=0;
				if(alternateBoolForColumnIsEven) {
					alternateBoolForColumnIsEven=false;
					rowCount-=4;
				}
				else {
					alternateBoolForColumnIsEven=true;
				}
			}
			
			// The cell copies the recipe's unlocked flag, and that flag later decides whether the
			// icon is drawn white or black.
			obj.GetComponent<RecipeBookHover>().unlocked = data.unlocked;
			
			string recipeItem4 = data.recipeName;
			// Single throws if the atlas has no sprite, or more than one, with the recipe's name,
			// so every recipe needs exactly one matching sprite.
			Sprite sprite = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == recipeItem4);
			obj.GetComponent<Image>().sprite = sprite;

			obj.GetComponent<ItemData>().itemName = data.recipeName;
			
			if (obj.GetComponent<RecipeBookHover>().unlocked) {
				obj.GetComponent<Image>().color = Color.white;
			}
			else {
				obj.GetComponent<Image>().color = Color.black;	
			}
		}
	}
	/// <summary>
	/// Returns from the detail page to the TOC by swapping which of the two page children is
	/// active.
	/// </summary>
	public void SwitchBackToTheCookbookRecipeBook() {
		RecipeBook_TabsRef.transform.GetChild(0).gameObject.SetActive(true);
		RecipeBook_TabsRef.transform.GetChild(1).gameObject.SetActive(false);
	}
	/// <summary>
	/// Searches the recipe list for the first entry whose name equals recipeName, fills the detail
	/// page from it and returns. If no entry matches, nothing on screen changes. The match index
	/// becomes CurrentRecipeNumber and indexes BigRecipeImages, so that array must follow the
	/// list's order and be at least as long.
	/// </summary>
	public void SwitchToSpecificCookingRecipe(string recipeName) {
		for(int i=0; i<referenceToRecipeListInfo.transform.childCount; i++) {
			RecipeInfo data = referenceToRecipeListInfo.transform.GetChild(i).GetComponent<RecipeInfo>();
			if(data.recipeName.Equals(recipeName)) {
				CurrentRecipeNumber = i;
				RecipeBook_TabsRef.transform.GetChild(0).gameObject.SetActive(false);
				RecipeBook_TabsRef.transform.GetChild(1).gameObject.SetActive(true);
				// When the big image slot is null, the page keeps whatever sprite the previously
				// shown recipe left there.
				if(BigRecipeImages[CurrentRecipeNumber] != null) {
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = BigRecipeImages[CurrentRecipeNumber];
				}
				RecipeBook_TabsRef.transform.GetChild(1).GetChild(1).GetComponent<TextMeshPro>().text = TRRef.T(recipeName, RecipeBook_TabsRef.transform.GetChild(1).GetChild(1).GetComponent<TextMeshPro>());
				RecipeBook_TabsRef.transform.GetChild(1).GetChild(5).GetComponent<TextMeshPro>().text = TRRef.T(data.description, RecipeBook_TabsRef.transform.GetChild(1).GetChild(5).GetComponent<TextMeshPro>());
				
				// Detail child 2 is the recipe's own icon; its ItemData name is set alongside the
				// sprite.
				RecipeBook_TabsRef.transform.GetChild(1).GetChild(2).GetComponent<ItemData>().itemName = recipeName;
				Sprite sprite = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == recipeName);
				RecipeBook_TabsRef.transform.GetChild(1).GetChild(2).GetComponent<Image>().sprite = sprite;

				// The nine ingredient slots under detail child 3 map in order to ingredient1Name
				// through ingredient9Name.
				for(int j=0; j<9; j++) {
					ItemData dataIngr1 = RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetChild(j).GetComponent<ItemData>();
					
					if(j==0) {
						dataIngr1.itemName = data.ingredient1Name;
					}
					else if(j==1) {
						dataIngr1.itemName = data.ingredient2Name;
					}
					else if(j==2) {
						dataIngr1.itemName = data.ingredient3Name;
					}
					else if(j==3) {
						dataIngr1.itemName = data.ingredient4Name;
					}
					else if(j==4) {
						dataIngr1.itemName = data.ingredient5Name;
					}
					else if(j==5) {
						dataIngr1.itemName = data.ingredient6Name;
					}
					else if(j==6) {
						dataIngr1.itemName = data.ingredient7Name;
					}
					else if(j==7) {
						dataIngr1.itemName = data.ingredient8Name;
					}
					else if(j==8) {
						dataIngr1.itemName = data.ingredient9Name;
					}

					Sprite sprite2;

					// An empty ingredient name hides that slot's image and disables its hover. The
					// sprite is still set to "Nothing", so the slot holds a known sprite while
					// hidden.
					if(dataIngr1.itemName.Equals("")) {
						sprite2 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == "Nothing");

			    		
			    		RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetChild(j).GetComponent<RecipeBookHover>().enabled = false;
						RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetChild(j).GetComponent<Image>().enabled = false;
					}
					else {
						RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetChild(j).GetComponent<RecipeBookHover>().enabled = true;
						RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetChild(j).GetComponent<Image>().enabled = true;
						
						// If Single fails for any reason, such as no sprite or a duplicate name,
						// the slot shows the "Error" sprite instead of throwing. The "Error"
						// sprite must itself exist exactly once.
						try {
							sprite2 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == dataIngr1.itemName);
						}
						catch {
							sprite2 = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == "Error");
						}
						
						// CallOnOpeningRecipePage runs only for filled slots, after their hover
						// has been re-enabled.
						RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetChild(j).GetComponent<RecipeBookHover>().CallOnOpeningRecipePage();
					}
					
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetChild(j).GetComponent<Image>().sprite = sprite2;
				}
				
				// Shifts the ingredient grid by how many slots are filled, assuming ingredients
				// fill from slot 1 with no gaps. Two or fewer gives x 0.4, three gives the origin
				// x with y -0.65, four to six gives y -0.34, and seven or more gives (0,0,0). For
				// example, five ingredients means ingredient4 is set and ingredient7 is empty,
				// giving (0,-0.34,0).
				if(data.ingredient4Name.Equals("")) {
					if(data.ingredient3Name.Equals("")) {
						RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetComponent<RectTransform>().localPosition = new Vector3(0.4f,-0.65f,0);
					}
					else {
						RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetComponent<RectTransform>().localPosition = new Vector3(0,-0.65f,0);
					}
				}
				else if(data.ingredient7Name.Equals("")) {
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetComponent<RectTransform>().localPosition = new Vector3(0,-0.34f,0);
				}
				else {
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(3).GetComponent<RectTransform>().localPosition = new Vector3(0,0,0);
				}

				// The container lists are checked in this order and the first list holding the
				// recipe name wins. A recipe in none of them gets "Blobfish", and every name here
				// must have exactly one atlas sprite or Single throws.
				string PreferredCookingContainerName = "";

				//IF THE RECIPE IS A FOOD
				if(CookingPot_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Cooking Pot";
				}
				else if(FryingPan_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Frying Pan";
				}
				else if(Wok_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Wok";
				}
				else if(PressureCooker_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Pressure Cooker";
				}
				else if(CrystalFryingPan_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Crystal Frying Pan";
				}

				//IF THE RECIPE IS A DRINK
				else if(SaucePot_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Sauce Pot";
				}
				else if(BainMarie_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Bain Marie";
				}
				else if(StoveTopOven_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Stove Top Oven";
				}
				else if(FusionCooker_PrefRecipes.Contains(recipeName)) {
					PreferredCookingContainerName = "Fusion Cooker";
				}
				else {
					PreferredCookingContainerName = "Blobfish";
				}

				sprite = referenceIconAtlas_itemSpritesInventory.Single(q => q.name == PreferredCookingContainerName);
				RecipeBook_TabsRef.transform.GetChild(1).GetChild(11).GetComponent<Image>().sprite = sprite;

				// The hover text on detail child 11 is "Prefers" followed by a space and the
				// container name, each passed through TRRef.T.
				RecipeBook_TabsRef.transform.GetChild(1).GetChild(11).GetComponent<RecipeBookHover>().info = TRRef.T("Prefers", RecipeBook_TabsRef.transform.GetChild(1).GetChild(11).GetComponent<RecipeBookHover>())+" "+TRRef.T(PreferredCookingContainerName);

				//SET THE PORTRAIT
				if(data.portraitNumber>=48) {
					data.portraitNumber = 48;
				}
				if(DialogPortrait_Sprites[(data.portraitNumber*30)] != null) {
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(6).GetComponent<Image>().sprite = DialogPortrait_Sprites[(data.portraitNumber*30)];
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(6).GetComponent<RectTransform>().localScale = new Vector3(5,5,1);
				}
				else {
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(6).GetComponent<Image>().sprite = null;
				}
				
				// Detail child 10 is shown only for recipes flagged as successfully cooked before.
				if(data.successfullyCookedBefore==true) {
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(10).GetComponent<Image>().enabled=true;
				}
				else {
					RecipeBook_TabsRef.transform.GetChild(1).GetChild(10).GetComponent<Image>().enabled=false;
				}
				
				// Stops at the first match, so a later duplicate name in the list is never shown.
				return;
			}
		}
	}

	public void SetSeasonSprite() {
		// currentSeason indexes seasonIconSprites directly, so it must be within that array's
		// bounds.
		referenceToSeasonIconImage.sprite = seasonIconSprites[currentSeason];
	}

	/// <summary>
	/// Owning the land hides its sale sign and shows the land object; not owning it does the
	/// reverse. Any exception is caught and ignored, so a failing step silently skips the ones
	/// after it.
	/// </summary>
	public void SetLandForSaleLoading() {
		try {
			if(LandForSale1_Owned == true) {
				LandForSale1SignRef.SetActive(false);
				LandForSale1Ref.SetActive(true);
			}
			else {				
				LandForSale1SignRef.SetActive(true);
				LandForSale1Ref.SetActive(false);
			}	
		}
		catch(Exception e) {
		
		}
	}

	/// <summary>
	/// In both branches each house object stays active. Ownership only decides whether its sale
	/// sign and its named sign are shown. The three houses are handled in order inside one try, so
	/// an exception on an earlier house leaves the later ones unchanged.
	/// </summary>
	public void SetHouseForSaleLoading() {
		try {
			if(HouseForSale1_Owned == true) {
				HouseForSale1SignRef.SetActive(false);
				HouseForSale1Ref.SetActive(true);
				PineHideaway_SignRef.SetActive(false);
			}
			else {				
				HouseForSale1SignRef.SetActive(true);
				HouseForSale1Ref.SetActive(true);
				PineHideaway_SignRef.SetActive(true);
			}

			if(HouseForSale2_Owned == true) {
				HouseForSale2SignRef.SetActive(false);
				HouseForSale2Ref.SetActive(true);
				BeachVilla_SignRef.SetActive(false);
			}
			else {				
				HouseForSale2SignRef.SetActive(true);
				HouseForSale2Ref.SetActive(true);
				BeachVilla_SignRef.SetActive(true);
			}

			if(HouseForSale3_Owned == true) {
				HouseForSale3SignRef.SetActive(false);
				HouseForSale3Ref.SetActive(true);
				Treehouse_SignRef.SetActive(false);
			}
			else {
				HouseForSale3SignRef.SetActive(true);
				HouseForSale3Ref.SetActive(true);
				Treehouse_SignRef.SetActive(true);
			}
		}
		catch(Exception e) {
		
		}
	}

	/// <summary>
	/// Turns off all three tier images for seven tools, then turns on exactly one per tool: level
	/// 10 or more shows tier 3, 5 to 9 shows tier 2, and below 5 shows tier 1. For example, level 7
	/// shows tier 2.
	/// </summary>
	public void UpdatePlayerSkillsGUI() {
		Pickaxe_SkillImageGameObjectRef_1.SetActive(false);
		Pickaxe_SkillImageGameObjectRef_2.SetActive(false);
		Pickaxe_SkillImageGameObjectRef_3.SetActive(false);

		Scythe_SkillImageGameObjectRef_1.SetActive(false);
		Scythe_SkillImageGameObjectRef_2.SetActive(false);
		Scythe_SkillImageGameObjectRef_3.SetActive(false);
		
		Hoe_SkillImageGameObjectRef_1.SetActive(false);
		Hoe_SkillImageGameObjectRef_2.SetActive(false);
		Hoe_SkillImageGameObjectRef_3.SetActive(false);

		Axe_SkillImageGameObjectRef_1.SetActive(false);
		Axe_SkillImageGameObjectRef_2.SetActive(false);
		Axe_SkillImageGameObjectRef_3.SetActive(false);

		WateringCan_SkillImageGameObjectRef_1.SetActive(false);
		WateringCan_SkillImageGameObjectRef_2.SetActive(false);
		WateringCan_SkillImageGameObjectRef_3.SetActive(false);

		Gardening_SkillImageGameObjectRef_1.SetActive(false);
		Gardening_SkillImageGameObjectRef_2.SetActive(false);
		Gardening_SkillImageGameObjectRef_3.SetActive(false);

		Bomb_SkillImageGameObjectRef_1.SetActive(false);
		Bomb_SkillImageGameObjectRef_2.SetActive(false);
		Bomb_SkillImageGameObjectRef_3.SetActive(false);



		if(miningSkillLevel>=10) {
			Pickaxe_SkillImageGameObjectRef_3.SetActive(true);
		}
		else if(miningSkillLevel>=5) {
			Pickaxe_SkillImageGameObjectRef_2.SetActive(true);
		}
		else {
			Pickaxe_SkillImageGameObjectRef_1.SetActive(true);
		}

		if(scytheSkillLevel>=10) {
			Scythe_SkillImageGameObjectRef_3.SetActive(true);
		}
		else if(scytheSkillLevel>=5) {
			Scythe_SkillImageGameObjectRef_2.SetActive(true);
		}
		else {
			Scythe_SkillImageGameObjectRef_1.SetActive(true);
		}
		
		if(tillingSkillLevel>=10) {
			Hoe_SkillImageGameObjectRef_3.SetActive(true);
		}
		else if(tillingSkillLevel>=5) {
			Hoe_SkillImageGameObjectRef_2.SetActive(true);
		}
		else {
			Hoe_SkillImageGameObjectRef_1.SetActive(true);
		}

		if(loggingSkillLevel>=10) {
			Axe_SkillImageGameObjectRef_3.SetActive(true);
		}
		else if(loggingSkillLevel>=5) {
			Axe_SkillImageGameObjectRef_2.SetActive(true);
		}
		else {
			Axe_SkillImageGameObjectRef_1.SetActive(true);
		}

		if(wateringCanSkillLevel>=10) {
			WateringCan_SkillImageGameObjectRef_3.SetActive(true);
		}
		else if(wateringCanSkillLevel>=5) {
			WateringCan_SkillImageGameObjectRef_2.SetActive(true);
		}
		else {
			WateringCan_SkillImageGameObjectRef_1.SetActive(true);
		}

		if(gardeningSkillLevel>=10) {
			Gardening_SkillImageGameObjectRef_3.SetActive(true);
		}
		else if(gardeningSkillLevel>=5) {
			Gardening_SkillImageGameObjectRef_2.SetActive(true);
		}
		else {
			Gardening_SkillImageGameObjectRef_1.SetActive(true);
		}

		if(bombSkillLevel>=10) {
			Bomb_SkillImageGameObjectRef_3.SetActive(true);
		}
		else if(bombSkillLevel>=5) {
			Bomb_SkillImageGameObjectRef_2.SetActive(true);
		}
		else {
			Bomb_SkillImageGameObjectRef_1.SetActive(true);
		}



		// Bars are indexed 0 to 9 and cover ten skills. Brush, fishing and combat get bars here
		// but have no tier images above.
		SetBarLevel(0, miningSkillExp, miningSkillLevel);
		SetBarLevel(1, scytheSkillExp, scytheSkillLevel);
		SetBarLevel(2, tillingSkillExp, tillingSkillLevel);
		SetBarLevel(3, loggingSkillExp, loggingSkillLevel);
		SetBarLevel(4, wateringCanSkillExp, wateringCanSkillLevel);
		SetBarLevel(5, gardeningSkillExp, gardeningSkillLevel);
		SetBarLevel(6, brushSkillExp, brushSkillLevel);
		SetBarLevel(7, fishingSkillExp, fishingSkillLevel);
		SetBarLevel(8, combatSkillExp, combatSkillLevel);
		SetBarLevel(9, bombSkillExp, bombSkillLevel);
	}

	public void UpdateTicketText() {
		// The prize counter label and the player GUI ticket display are refreshed together, so
		// they show the same StoredArcadeTickets value.
		PrizeCounterTicketAmt_TextRef.text = "Cached Tickets: "+StoredArcadeTickets;

		UpdateArcadeTicketOnPlayerGUI();
	}

	/// <summary>
	/// Reads the prize's item name and quantity from CoinPusherTokenInfo if present, otherwise from
	/// CranePrizeInfo. With neither component, or an empty name, the result is one ticket via
	/// ChangeTickets(1, true). The three ticket colours grant 25, 50 or 100 tickets with a popup.
	/// Any other name is added to the inventory with its quantity and a bonus sound.
	/// </summary>
	public void WonPrize(GameObject PrizeRef) {
		string prizeName = "";
		int prizeQuantity = 1;
		
		if(PrizeRef.GetComponent<CoinPusherTokenInfo>() != null) {
			prizeName =  PrizeRef.GetComponent<CoinPusherTokenInfo>().itemName;
			prizeQuantity = PrizeRef.GetComponent<CoinPusherTokenInfo>().quantity;
		}
		else if(PrizeRef.GetComponent<CranePrizeInfo>() != null) {
			prizeName =  PrizeRef.GetComponent<CranePrizeInfo>().itemName;
			prizeQuantity = PrizeRef.GetComponent<CranePrizeInfo>().quantity;
		}

		if(prizeName.Equals("")) {
			ChangeTickets(1, true);
		}
		else if(prizeName.Equals("Green Arcade Ticket")) {
			ChangeTickets(25, false);
			addPopUpToList(prizeName, 1, true, "25 Arcade Tickets");
		}
		else if(prizeName.Equals("Purple Arcade Ticket")) {
			ChangeTickets(50, false);
			addPopUpToList(prizeName, 1, true, "50 Arcade Tickets");
		}
		else if(prizeName.Equals("Gold Arcade Ticket")) {
			ChangeTickets(100, false);
			addPopUpToList(prizeName, 1, true, "100 Arcade Tickets");
		}
		else {
			AddItemToInventory(prizeName, prizeQuantity);
			referenceAudioScript.PlaySFX("Slot Machine Bonus 5", maxVolume: 0.5f);
		}

		// The prize object is destroyed on every path. Object.Destroy takes effect at the end of
		// the frame, so PrizeRef is still readable for the rest of this frame.
		Object.Destroy(PrizeRef.gameObject);
	}

	public string ReturnRandomArcadeTicketName() {
		string ticketType = "";
		// The integer overload of Random.Range excludes its maximum, so rng is 0, 1 or 2 and each
		// of the three ticket names is equally likely.
		int rng = UnityEngine.Random.Range(0,3);
		if(rng == 0) {
			ticketType = "Green Arcade Ticket";
		}
		else if(rng == 1) {
			ticketType = "Purple Arcade Ticket";
		}
		else if(rng == 2) {
			ticketType = "Gold Arcade Ticket";
		}
		return ticketType;
	}



	/// <summary>
	/// Opens only when ReturnTrue_IfYouCanOpenAnInventoryRightNow allows it and furniture edit mode
	/// is off. Other menus are closed and everything is paused before the fridge and scalable
	/// inventory appear. The player GUI, quest display and pet GUI are hidden, and opening settings
	/// is blocked.
	/// </summary>
	public void OpenFridge() {
		if(ReturnTrue_IfYouCanOpenAnInventoryRightNow() == true && FurnitureEditMode == false) {
			closeAllMenus(false);
			
			PauseEverything();
		    
			IsNotAlowedToOpenSettings = true;
			FridgeInventoryRef.SetActive(true);
			referenceTo_ScalableInventory.transform.gameObject.SetActive(true);

		    referenceToPlayerGUI.SetActive(false);
		    referenceToQuestDisplay.SetActive(false);
		    petGUIReference.SetActive(false);
		    
			
			gameState = 900;

			TurnOff_FurnitureEditMode();
			Hide_FurnitureEditMode();

			SetAllItemsToOverrideSort();
		}
	}
	/// <summary>
	/// Moves one item, or the whole stack when fullStack is set, back into the inventory, carrying
	/// over durability, fuel, gender, chicken appearance and SpecialItemValueModifier. The moved
	/// amount is then taken off d. The label shows the new count but is blanked at exactly 1, and
	/// the cell is destroyed at 0. For example, a stack of 2 with one removed leaves 1 and a blank
	/// label.
	/// </summary>
	public void RemoveItemFromFridge(ItemData d, bool fullStack = false) {
		int numAdd = 1;
		if(fullStack) {
			numAdd = d.stackAmt;
		}


		
		AddItemToInventory(d.itemName, numAdd, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, SpecialItemValueModifier:d.SpecialItemValueModifier);
		referenceAudioScript.PlaySFX("Ship Item", maxVolume: 0.5f);
		addPopUpToList(d.itemName, numAdd, true, TRRef.T(d.itemName) +" "+ TRRef.T("was Removed from Fridge."));
		d.stackAmt-=numAdd;
		((TextMeshProUGUI)d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>()).text = d.stackAmt.ToString();
		if(d.stackAmt == 1) {
			((TextMeshProUGUI)d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>()).text = "";
		}
		if(d.stackAmt<=0) {
			Destroy(d.gameObject);
		}

		updateHotbarInfo();
	}
	/// <summary>
	/// Only food, drink or bait is accepted. Anything else plays a denied sound and shows a popup,
	/// leaving the stack untouched. On success the amount is added through AddItemToInventory,
	/// deducted from d, and the source cell is destroyed once it reaches 0.
	/// </summary>
	public void AddToFridge(ItemData d, bool fullStack = false) {
		int numAdd = 1;
		if(fullStack) {
			numAdd = d.stackAmt;
		}


		
		if(d.isFood || d.isDrink || d.isBait) {
			AddingItemToInventoryVariation = 2;
			AddItemToInventory(d.itemName, numAdd, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, SpecialItemValueModifier:d.SpecialItemValueModifier);
		}
		else {
			referenceAudioScript.PlaySFX("Pickaxe Denied", maxVolume: 0.5f);
			addPopUpToList(d.itemName, numAdd, true, "Can't be placed in Fridge.");
			return;
		}
		
		d.stackAmt-=numAdd;
		((TextMeshProUGUI)d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>()).text = d.stackAmt.ToString();
		if(d.stackAmt == 1) {
			((TextMeshProUGUI)d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>()).text = "";
		}
		if(d.stackAmt<=0) {
			Destroy(d.gameObject);
		}
		referenceAudioScript.PlaySFX("Ship Item", maxVolume: 0.5f);
		addPopUpToList(d.itemName, numAdd, true, TRRef.T(d.itemName) +" "+ TRRef.T("was Added to your Fridge."));

		updateHotbarInfo();

		// Runs last, after the stack change and the hotbar update.
		SetAllItemsToOverrideSort_Fridge();
	}
	/// <summary>
	/// Same flow as AddToFridge, except that emptying the stack also calls SetAsNotItemIsPickedUp
	/// before the cell is destroyed.
	/// </summary>
	public void AddToFridge2(ItemData d, bool fullStack = false) {
		int numAdd = 1;
		if(fullStack) {
			numAdd = d.stackAmt;
		}


		
		if(d.isFood || d.isDrink || d.isBait) {
			AddingItemToInventoryVariation = 2;
			AddItemToInventory(d.itemName, numAdd, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, SpecialItemValueModifier:d.SpecialItemValueModifier);
		}
		else {
			referenceAudioScript.PlaySFX("Pickaxe Denied", maxVolume: 0.5f);
			addPopUpToList(d.itemName, numAdd, true, "Can't be placed in Fridge.");
			return;
		}
		
		d.stackAmt-=numAdd;
		((TextMeshProUGUI)d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>()).text = d.stackAmt.ToString();
		if(d.stackAmt == 1) {
			((TextMeshProUGUI)d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>()).text = "";
		}
		if(d.stackAmt<=0) {
			SetAsNotItemIsPickedUp();
			Destroy(d.gameObject);
		}
		referenceAudioScript.PlaySFX("Ship Item", maxVolume: 0.5f);
		addPopUpToList(d.itemName, numAdd, true, TRRef.T(d.itemName) +" "+ TRRef.T("was Added to your Fridge."));

		updateHotbarInfo();

		SetAllItemsToOverrideSort_Fridge();
	}

	/// <summary>
	/// Adds the item with the same arguments as the fridge add paths, but without the food, drink
	/// or bait check. It also does not deduct from d and shows no sound, popup or sort refresh.
	/// </summary>
	public void AddToFridgeForNewGame(ItemData d, bool fullStack = false) {
		int numAdd = 1;
		if(fullStack) {
			numAdd = d.stackAmt;
		}


		
		AddingItemToInventoryVariation = 2;
		AddItemToInventory(d.itemName, numAdd, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, SpecialItemValueModifier:d.SpecialItemValueModifier);
	}
}
