/*
 * A slot component for the recipe book and cooking screens. On hover it fills a shared tooltip
 * owned by the Inventory and keeps that tooltip beside the mouse. On click it either opens a
 * recipe or moves one matching ingredient from the fridge or backpack into the cooking pot.
 * Inspector flags choose which role a slot plays. Ingredient availability is a running total of
 * stack sizes, built by scanning the fridge slots and then the backpack slots and matching each
 * item against the required name or a category list. Awake must cache the Inventory before any of
 * the counting, tooltip or click code runs.
 */
using System;
using IngameDebugConsole;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.UI;

/// <summary>
/// One component serves every entry type; the boolean flags below select behaviour, and when
/// several are set the first matching branch in each method wins.
/// </summary>
public class RecipeBookHover : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerEnterHandler, IPointerExitHandler
{
	/// <summary>
	/// Recounts the ingredient and tints this slot white when at least one is held, or grey (0.6)
	/// when none are. Cooking-container info entries keep their own colour and are never counted
	/// here.
	/// </summary>
	public void CallOnOpeningRecipePage()
	{
		if (this.isCookingContainerInfo)
		{
			return;
		}
		// Reads the name from the child ItemData again so the count uses whatever ingredient the
		// child carries now, not the name cached in Awake.
		this.itemName = base.GetComponentInChildren<ItemData>().itemName;
		this.CheckNumberOfItemsAvailable();
		if (this.numberOfItemsAvailable >= 1)
		{
			base.transform.GetComponent<Image>().color = new Color(1f, 1f, 1f);
			return;
		}
		base.transform.GetComponent<Image>().color = new Color(0.6f, 0.6f, 0.6f);
	}

	/// <summary>
	/// Caches the camera and the Inventory from GameLoopHelper.inst, so an inspector value for inv
	/// is replaced. An ItemData must exist on this object or a child, or the name read throws.
	/// </summary>
	private void Awake()
	{
		this.mainCamera = Camera.main;
		this.inv = GameLoopHelper.inst.GetInventory();
		this.itemName = base.GetComponentInChildren<ItemData>().itemName;
		// The tooltip is drawn 0.8 world units to the right of the pointer so it does not sit
		// under the cursor.
		this.mouseOffset = new Vector3(0.8f, 0f, 0f);
		this.amtMat1Used = 0;
		this.amtMat2Used = 0;
		this.amtMat3Used = 0;
		this.amtMat1Found = 0;
		this.amtMat2Found = 0;
		this.amtMat3Found = 0;
	}

	/// <summary>
	/// Runs each time the slot becomes active. Add-to-pot buttons recount so their tint matches the
	/// current fridge and backpack. Recipe links are shown white when unlocked and solid black when
	/// locked.
	/// </summary>
	private void OnEnable()
	{
		// Buttons marked dontAllowToAddToPot are never counted, so their count stays at its last
		// value (0 unless set earlier) and their tint is not refreshed here.
		if (this.isAddToPotButton && !this.dontAllowToAddToPot)
		{
			this.CheckNumberOfItemsAvailable();
		}
		if (this.isRecipeLink)
		{
			if (this.unlocked)
			{
				base.transform.GetComponent<Image>().color = Color.white;
				return;
			}
			base.transform.GetComponent<Image>().color = Color.black;
			return;
		}
		else if (this.isRecipeLinkFromGrandpasJournal)
		{
			if (this.unlocked)
			{
				base.transform.GetComponent<Image>().color = Color.white;
				return;
			}
			base.transform.GetComponent<Image>().color = Color.black;
		}
	}

	/// <summary>
	/// Adds the stack size of one inventory item to numberOfItemsAvailable if that item satisfies
	/// this slot's requirement. Category requirements ("Any Fish", "Egg", "Milk" and so on) test
	/// membership in the matching Inventory list. Each branch adds at most once and returns, so an
	/// item is never counted twice.
	/// </summary>
	public void CheckItem(ItemData itemDataRef)
	{
		string itemName = itemDataRef.itemName;
		string text = this.itemName;
		// When a category list does not contain the item, control does not return. It falls
		// through to the plain name comparison at the end of the method.
		if (text.Equals("Any Fish"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Fish().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Egg"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Egg().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Duck Egg"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_DuckEgg().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Edible Seafood"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_EdibleSeafood().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Berries"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Berries().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Fruit"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Fruit().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Herb"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Herb().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Cheese"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Cheese().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Meat"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Meat().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Nut"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Nut().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Mushroom"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Mushroom().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Octopus"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Octopus().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Crab"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Crab().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Milk"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Milk().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Clam"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Clam().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Nigiri Sushi"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_NigiriSushi().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Gumball"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Gumball().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Grapes"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Grapes().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Grain"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Grain().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Shrimp"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Shrimp().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Snail"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Snail().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Salmon"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Salmon().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Squid"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Squid().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Shark"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Shark().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Crayfish"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Crayfish().Contains(itemName))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		else if (text.Equals("Any Vegetable"))
		{
			// Size prefixes are removed before the lookup, so "Large X" and "Small X" are tested
			// under the base name X in the general vegetable list.
			string text3 = itemName.Replace("Large ", "").Replace("Small ", "");
			if (this.inv.ReturnList_Cooking_ListOf_AnyVegetable().Contains(text3))
			{
				this.numberOfItemsAvailable += itemDataRef.stackAmt;
				return;
			}
		}
		// This final test covers non-category requirements and category items that missed their
		// list. For example, a requirement of "Tomato" and a slot holding "Large Tomato" x3 gives
		// text2 "Tomato", so 3 is added. String.Replace removes every occurrence, not just a
		// leading one.
		string text2 = itemName.Replace("Large ", "").Replace("Small ", "");
		if (text == text2)
		{
			this.numberOfItemsAvailable += itemDataRef.stackAmt;
			return;
		}
	}

	/// <summary>
	/// Recomputes numberOfItemsAvailable from zero and then updates the slot tint. Every fridge
	/// slot is visited, then every backpack slot. Empty slots are skipped, and occupied ones pass
	/// their first child's ItemData to CheckItem. Two fridge stacks of 2 and one backpack stack of
	/// 1 total 3.
	/// </summary>
	public void CheckNumberOfItemsAvailable()
	{
		this.numberOfItemsAvailable = 0;
		for (int i = 0; i < this.inv.Fridge_InventorySlotsRef.transform.childCount; i++)
		{
			if (this.inv.Fridge_InventorySlotsRef.transform.GetChild(i).childCount > 0)
			{
				this.CheckItem(this.inv.Fridge_InventorySlotsRef.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>());
			}
		}
		for (int j = 0; j < this.inv.referenceTo_InventorySlots.transform.childCount; j++)
		{
			if (this.inv.referenceTo_InventorySlots.transform.GetChild(j).childCount > 0)
			{
				this.CheckItem(this.inv.referenceTo_InventorySlots.transform.GetChild(j).transform.GetChild(0).GetComponent<ItemData>());
			}
		}
		// Container-info entries get the count but keep their Image colour untouched.
		if (this.isCookingContainerInfo)
		{
			return;
		}
		if (this.numberOfItemsAvailable >= 1)
		{
			base.transform.GetComponent<Image>().color = new Color(1f, 1f, 1f);
			return;
		}
		base.transform.GetComponent<Image>().color = new Color(0.6f, 0.6f, 0.6f);
	}

	/// <summary>
	/// Moves exactly one matching unit into the pot, or nothing if none matches. It makes three
	/// passes with size modes 2, 1 and 0. Each pass scans the fridge and then the backpack and
	/// stops at the first success. The mode only changes how "Any Vegetable" is tested, so large
	/// vegetables are tried first, then the general vegetable list, then small vegetables. For any
	/// other requirement all three passes test items the same way.
	/// </summary>
	public void AddItemToCookingPot()
	{
		for (int i = 0; i < this.inv.Fridge_InventorySlotsRef.transform.childCount; i++)
		{
			if (this.inv.Fridge_InventorySlotsRef.transform.GetChild(i).transform.childCount > 0 && this.RemoveItemFromInventoryAndAddItemToCookingPot(this.inv.Fridge_InventorySlotsRef.transform.GetChild(i).transform.GetChild(0).gameObject, 2))
			{
				return;
			}
		}
		// The backpack is scanned only after every fridge slot failed in this pass, so fridge
		// stock is used first within each size mode.
		for (int j = 0; j < this.inv.referenceTo_InventorySlots.transform.childCount; j++)
		{
			if (this.inv.referenceTo_InventorySlots.transform.GetChild(j).transform.childCount > 0 && this.RemoveItemFromInventoryAndAddItemToCookingPot(this.inv.referenceTo_InventorySlots.transform.GetChild(j).transform.GetChild(0).gameObject, 2))
			{
				return;
			}
		}
		// Second pass, mode 1: for "Any Vegetable" the general vegetable list is used.
		for (int k = 0; k < this.inv.Fridge_InventorySlotsRef.transform.childCount; k++)
		{
			if (this.inv.Fridge_InventorySlotsRef.transform.GetChild(k).transform.childCount > 0 && this.RemoveItemFromInventoryAndAddItemToCookingPot(this.inv.Fridge_InventorySlotsRef.transform.GetChild(k).transform.GetChild(0).gameObject, 1))
			{
				return;
			}
		}
		for (int l = 0; l < this.inv.referenceTo_InventorySlots.transform.childCount; l++)
		{
			if (this.inv.referenceTo_InventorySlots.transform.GetChild(l).transform.childCount > 0 && this.RemoveItemFromInventoryAndAddItemToCookingPot(this.inv.referenceTo_InventorySlots.transform.GetChild(l).transform.GetChild(0).gameObject, 1))
			{
				return;
			}
		}
		// Last pass, mode 0: for "Any Vegetable" only the small-vegetable list can match.
		for (int m = 0; m < this.inv.Fridge_InventorySlotsRef.transform.childCount; m++)
		{
			if (this.inv.Fridge_InventorySlotsRef.transform.GetChild(m).transform.childCount > 0 && this.RemoveItemFromInventoryAndAddItemToCookingPot(this.inv.Fridge_InventorySlotsRef.transform.GetChild(m).transform.GetChild(0).gameObject, 0))
			{
				return;
			}
		}
		for (int n = 0; n < this.inv.referenceTo_InventorySlots.transform.childCount; n++)
		{
			if (this.inv.referenceTo_InventorySlots.transform.GetChild(n).transform.childCount > 0 && this.RemoveItemFromInventoryAndAddItemToCookingPot(this.inv.referenceTo_InventorySlots.transform.GetChild(n).transform.GetChild(0).gameObject, 0))
			{
				return;
			}
		}
	}

	/// <summary>
	/// Returns true after handing one unit of itemRef to AddSpecialItem, and false when the item
	/// does not satisfy the requirement. checkOnlySize is read only for "Any Vegetable": 2 selects
	/// the large list, 1 the general list and 0 the small list. Other values match none of those
	/// three branches and reach the final else.
	/// </summary>
	public bool RemoveItemFromInventoryAndAddItemToCookingPot(GameObject itemRef, int checkOnlySize = 0)
	{
		ItemData component = itemRef.GetComponent<ItemData>();
		string itemName = component.itemName;
		// An exact name match wins before any category test and in every size mode.
		if (this.itemName.Equals(itemName))
		{
			// The item's durability and maximum durability are passed along so the copy placed in
			// the pot carries the same values.
			this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
			return true;
		}
		// In this method, a category requirement whose list lacks the item ends at the return
		// false below. The stripped-name comparison is not attempted for it.
		if (this.itemName.Equals("Any Fish"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Fish().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Egg"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Egg().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Duck Egg"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_DuckEgg().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Edible Seafood"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_EdibleSeafood().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Berries"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Berries().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Fruit"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Fruit().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Herb"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Herb().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Cheese"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Cheese().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Meat"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Meat().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Nut"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Nut().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Mushroom"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Mushroom().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Octopus"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Octopus().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Crab"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Crab().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Milk"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Milk().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Clam"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Clam().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Nigiri Sushi"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_NigiriSushi().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Gumball"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Gumball().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Grapes"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Grapes().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Grain"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Grain().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Shrimp"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Shrimp().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Snail"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Snail().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Salmon"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Salmon().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Squid"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Squid().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Shark"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Shark().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Crayfish"))
		{
			if (this.inv.ReturnList_Cooking_ListOf_Crayfish().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Vegetable") && checkOnlySize == 2)
		{
			if (this.inv.ReturnList_Cooking_ListOf_AnyLargeVegetable().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Vegetable") && checkOnlySize == 0)
		{
			if (this.inv.ReturnList_Cooking_ListOf_AnySmallVegetable().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else if (this.itemName.Equals("Any Vegetable") && checkOnlySize == 1)
		{
			if (this.inv.ReturnList_Cooking_ListOf_AnyVegetable().Contains(itemName))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		else
		{
			// Only reached for requirements that are not one of the categories above. Size
			// prefixes are stripped for the comparison, but the unstripped name is what goes into
			// the pot. For example, "Small Onion" satisfies "Onion" and is added as "Small Onion".
			string text = itemName.Replace("Large ", "").Replace("Small ", "");
			if (this.itemName.Equals(text))
			{
				this.AddSpecialItem(itemRef, itemName, component.durabilityAmt, component.durabilityAmtMax);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Takes one unit out of the slot holding itemRef and spawns that item in the cooking pot with
	/// a pop-up message. Container-info entries do nothing here.
	/// </summary>
	public void AddSpecialItem(GameObject itemRef, string tItemName, int durabilityAmt = 0, int durabilityAmtMax = 0)
	{
		if (this.isCookingContainerInfo)
		{
			return;
		}
		Debug.Log("AddSpecialItem -> " + tItemName);
		GameObject gameObject = itemRef.gameObject;
		ItemData component = itemRef.GetComponent<ItemData>();
		// A stack of 3 becomes 2 and its label shows "2". A stack of 2 becomes 1 and its label is
		// blanked, because single items show no count. A stack of 1 destroys the whole item
		// object.
		if (component.stackAmt > 1)
		{
			component.stackAmt--;
			gameObject.GetComponentInChildren<TextMeshProUGUI>().text = component.stackAmt.ToString();
			if (component.stackAmt <= 1)
			{
				gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
			}
		}
		else
		{
			// Object.Destroy takes effect at the end of the frame, so the object and its slot
			// child are still present for the rest of this frame.
			UnityEngine.Object.Destroy(gameObject);
		}
		// These are the default spawn coordinates in the pot. The pot currently held in the slot
		// overrides them: both ovens use a lower Y, and the crystal pan moves both X and Y.
		float posX = -0.11f;
		float posY = 2.83f;
		if (this.inv.CookingPotNameInSlot.Equals("Stove Top Oven"))
		{
			posY = 1.9f;
		}
		else if (this.inv.CookingPotNameInSlot.Equals("Pressure Cooker"))
		{
			posY = 1.9f;
		}
		else if (this.inv.CookingPotNameInSlot.Equals("Crystal Frying Pan"))
		{
			posY = 0.25f;
			posX = 1.25f;
		}
		// The message is built from three translated parts: "Added", the item name and a full
		// stop.
		this.inv.addPopUpToList(tItemName, 0, true, this.inv.TRRef.TRCS("Added", true) + " " + this.inv.TRRef.TRCS(tItemName, false) + this.inv.TRRef.TRCS(".", false), true, 215, false);
		// The item goes in under its full name, size prefix included, together with the durability
		// values received from the caller.
		this.inv.AddCustomCookingItem(tItemName, posX, posY, 0f, false, durabilityAmt, durabilityAmtMax, 1f);
	}

	private void UpdateDisplayInfo()
	{
		if (this.isCookingContainerInfo)
		{
			this.inv.craftingInformationTextReference.transform.GetChild(0).transform.gameObject.SetActive(true);
			// Entries of this kind read ItemData from this object itself; add-to-pot buttons read
			// it from a child (see below).
			this.itemName = base.GetComponent<ItemData>().itemName;
			this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.info, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
			this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(false);
			this.inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(false);
			this.inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
			this.inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);
			return;
		}
		if (!this.isAddToPotButton)
		{
			this.inv.craftingInformationTextReference.transform.GetChild(0).transform.gameObject.SetActive(true);
			this.itemName = base.GetComponent<ItemData>().itemName;
			// This is the default title. If none of the flag branches below is set, the item name
			// stays.
			this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
			this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(false);
			this.inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(false);
			this.inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
			this.inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);
			this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().color = Color.white;
			this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.white;
			this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.white;
			// Only the first true flag in this chain applies. Each locked variant replaces the
			// title with its own "Unknown ..." placeholder.
			if (this.isFavoriteItem)
			{
				this.itemName = base.GetComponent<ItemData>().itemName;
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Favorite Item", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			else if (this.isRecipeItem)
			{
				this.itemName = base.GetComponent<ItemData>().itemName;
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Recipe", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			else if (this.isBirthday)
			{
				this.itemName = base.GetComponent<ItemData>().itemName;
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Birthday", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			else if (this.isHomeLocation)
			{
				// Home locations and relationship statuses take their title from info, not from
				// the item name.
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.info, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Location", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			else if (this.isGender)
			{
				this.itemName = base.GetComponent<ItemData>().itemName;
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Gender", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			else if (this.isRelationshipStatus)
			{
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.info, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Relationship Status", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			else if (this.isFullBodyNPC)
			{
				if (this.unlocked)
				{
					// Character entries show customName through a forced-English lookup instead of
					// the usual translation call.
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.ForceEnglish_GetTranslation(this.customName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>());
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Character", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			else if (this.isRecipeLink)
			{
				this.itemName = base.GetComponent<ItemData>().itemName;
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
					this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);
					this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Click to Open Recipe.", this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					// A locked recipe link still shows its real name, but passes false as the
					// first flag after the text component rather than using a placeholder.
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), false, false, 0);
				}
			}
			else if (this.isRecipeLinkFromGrandpasJournal)
			{
				this.itemName = base.GetComponent<ItemData>().itemName;
				if (this.unlocked)
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
					// Unlike a plain recipe link, this hint points to opening the recipe in the
					// recipe book.
					this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);
					this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Click to Open In Recipe Book.", this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0);
				}
				else
				{
					this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.T("Unknown Recipe", this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				}
			}
			return;
		}
		this.inv.craftingInformationTextReference.transform.GetChild(0).transform.gameObject.SetActive(true);
		// Add-to-pot buttons carry their ItemData on a child, matching Awake and
		// CallOnOpeningRecipePage.
		this.itemName = base.GetComponentInChildren<ItemData>().itemName;
		try
		{
			Inventory.ItemDictionaryInfo itemDictionaryInfo = this.inv.itemDictionary[this.itemName];
			// The availability text relies on the last stored count. Hovering does not recount;
			// counts are refreshed on enable, on page open and after a successful add.
			if (this.numberOfItemsAvailable >= 1)
			{
				this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont(itemDictionaryInfo.description, this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont("Click to Add.", this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);
				this.inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(true);
				this.inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.white;
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.green;
			}
			else
			{
				this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont(itemDictionaryInfo.description, this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont("You don't have this Item.", this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);
				this.inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(true);
				this.inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.white;
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.cyan;
			}
		}
		catch
		{
			if (this.numberOfItemsAvailable >= 1)
			{
				this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont("Click to Add.", this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);
				this.inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.green;
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.white;
			}
			else
			{
				this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont(this.itemName, this.inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = this.inv.TRRef.GetTranslationAndSetFont("You don't have this Item.", this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(), true, false, 0);
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
				this.inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);
				this.inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false);
				this.inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.cyan;
				this.inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = Color.white;
			}
		}
	}

	/// <summary>
	/// Each frame while the pointer is over the slot, the mouse position is converted to world
	/// space with the Inventory's orthographic camera. The offset is added, and the result is
	/// written to the tooltip's anchoredPosition. The Vector2 to Vector3 conversions give the
	/// screen point z = 0 and drop z on assignment. All three role branches do the same move.
	/// </summary>
	private void Update()
	{
		if (this.hovering)
		{
			if (this.isCookingContainerInfo)
			{
				Vector3 v = this.inv.referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())) + this.mouseOffset;
				this.inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = v;
				return;
			}
			if (!this.isAddToPotButton)
			{
				Vector3 v2 = this.inv.referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())) + this.mouseOffset;
				this.inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = v2;
				return;
			}
			Vector3 v3 = this.inv.referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())) + this.mouseOffset;
			this.inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = v3;
		}
	}

	/// <summary>
	/// Click handling by role; container-info entries ignore clicks. Because this is an else-if
	/// chain, a locked recipe link does nothing. The full-body character branch is only reached
	/// when dontAllowToAddToPot is set. Every handled click resets the Inventory's
	/// clickDelayCounter to 0.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
		if (this.isCookingContainerInfo)
		{
			return;
		}
		if (this.isRecipeLink)
		{
			if (this.unlocked)
			{
				this.itemName = base.GetComponent<ItemData>().itemName;
				// The recipe page is switched first, and then the button that returns to cooking
				// is shown.
				this.inv.SwitchToSpecificCookingRecipe(this.itemName);
				this.inv.ReturnToCookingFromStartRef.SetActive(true);
				this.inv.clickDelayCounter = 0;
				return;
			}
		}
		else if (this.isRecipeLinkFromGrandpasJournal)
		{
			if (this.unlocked)
			{
				// The recipe book is toggled before the recipe is selected. Its normal close and
				// back buttons are then swapped for the ones that return to the character info
				// pages, and the return-to-cooking button is hidden.
				this.inv.OpenCloseRecipeBookOnOff();
				this.itemName = base.GetComponent<ItemData>().itemName;
				this.inv.SwitchToSpecificCookingRecipe(this.itemName);
				this.inv.CloseRecipeBookButtonRef.SetActive(false);
				this.inv.CloseRecipeBookButtonRef_BackToNPCINFO.SetActive(true);
				this.inv.CloseRecipeBookButtonRef_BackToNPCINFO_FromSecondPage.SetActive(true);
				this.inv.RecipePageNormalGoBackButton.SetActive(false);
				this.inv.ReturnToCookingFromStartRef.SetActive(false);
				this.inv.clickDelayCounter = 0;
				return;
			}
		}
		else if (!this.dontAllowToAddToPot)
		{
			// The stored count is trusted here instead of being recounted, so a stale count can
			// let the click through. AddItemToCookingPot then simply finds nothing to move.
			if (this.numberOfItemsAvailable >= 1)
			{
				this.inv.clickDelayCounter = 0;
				this.inv.referenceAudioScript.PlaySFX("Pickup Item", default(Vector3), 0.5f, 1f);
				this.amtMat1Used = 0;
				this.amtMat2Used = 0;
				this.amtMat3Used = 0;
				this.amtMat1Found = 0;
				this.amtMat2Found = 0;
				this.amtMat3Found = 0;
				// At most one unit is moved per click, even when several are held.
				this.AddItemToCookingPot();
				if (this.isAddToPotButton && !this.dontAllowToAddToPot)
				{
					// A recount follows immediately so the tint and the next click reflect the
					// unit just consumed. Within this branch, dontAllowToAddToPot is already
					// false, so only isAddToPotButton decides.
					this.CheckNumberOfItemsAvailable();
					return;
				}
			}
		}
		else if (this.isFullBodyNPC)
		{
			// Opens the journal tab with page argument 2 and this entry's itemName.
			this.inv.ClickOnGrandpasOldJournalTabButton2(2, this.itemName);
			this.inv.clickDelayCounter = 0;
		}
	}

	/// <summary>
	/// Shows the tooltip and fills it once. From then on, Update keeps it beside the mouse until
	/// the pointer leaves.
	/// </summary>
	public void OnPointerEnter(PointerEventData eventData)
	{
		this.hovering = true;
		this.inv.craftingInformationTextReference.SetActive(true);
		this.UpdateDisplayInfo();
	}

	/// <summary>
	/// Hides the shared tooltip. Any other slot entered afterwards refills it on its own enter
	/// event.
	/// </summary>
	public void OnPointerExit(PointerEventData eventData)
	{
		this.hovering = false;
		this.inv.craftingInformationTextReference.SetActive(false);
	}

	/// <summary>
	/// When set, the entry only shows info in its tooltip: clicks, pot additions and tinting are
	/// all skipped.
	/// </summary>
	public bool isCookingContainerInfo;

	/// <summary>
	/// Marks a slot as an ingredient button. It is counted on enable and after clicks, and it uses
	/// the add-to-pot tooltip layout.
	/// </summary>
	public bool isAddToPotButton;

	/// <summary>
	/// Blocks counting on enable and adding on click. It is also the only way a click reaches the
	/// full-body character branch.
	/// </summary>
	public bool dontAllowToAddToPot;

	public bool isFavoriteItem;

	public bool isRecipeItem;

	public bool isBirthday;

	/// <summary>
	/// Chooses between the real name and the "Unknown ..." placeholder in tooltips, and gates
	/// clicks on both kinds of recipe link. Plain recipe links are also coloured white or black by
	/// it on enable.
	/// </summary>
	public bool unlocked;

	public bool isHomeLocation;

	public bool isGender;

	public bool isRelationshipStatus;

	public bool isFullBodyNPC;

	public bool isRecipeLink;

	public bool isRecipeLinkFromGrandpasJournal;

	/// <summary>
	/// Read only for full-body character entries, as their tooltip title.
	/// </summary>
	public string customName = "";

	/// <summary>
	/// The required ingredient or entry name. It is overwritten from ItemData in Awake and in
	/// several methods, so an inspector value does not last.
	/// </summary>
	public string itemName = "";

	/// <summary>
	/// Tooltip title for container-info, home-location and relationship-status entries.
	/// </summary>
	public string info = "";

	private Vector3 clickedMousePosition = new Vector3(0f, 0f, 0f);

	private string hoveredCraftingName = "";

	private string craftingReq1Name = "";

	private string craftingReq2Name = "";

	private string craftingReq3Name = "";

	/// <summary>
	/// Total stackAmt of all matching fridge and backpack items. It is rebuilt from zero by
	/// CheckNumberOfItemsAvailable, and a value of 1 or more enables adding and the white tint.
	/// </summary>
	private int numberOfItemsAvailable;

	[Header("Slot Attributes")]
	public int id;

	/// <summary>
	/// Replaced in Awake with the Inventory from GameLoopHelper.inst.
	/// </summary>
	public Inventory inv;

	public Sprite inventoryslotSpriteSaved;

	public Sprite hotbarSpriteSaved;

	/// <summary>
	/// Set on pointer enter and cleared on exit; Update moves the tooltip only while it is true.
	/// </summary>
	private bool hovering;

	/// <summary>
	/// Set once in Awake to 0.8 on X and added to every tooltip position.
	/// </summary>
	private Vector3 mouseOffset;

	/// <summary>
	/// Assigned in Awake. Tooltip positioning uses the Inventory's orthographic camera instead.
	/// </summary>
	public Camera mainCamera;

	private bool justHovered;

	private GameObject refToChild;

	private int craftingReq1Amt;

	private int craftingReq2Amt;

	private int craftingReq3Amt;

	private bool youHaveMaterialToCraft;

	private int amtMat1Found;

	private int amtMat2Found;

	private int amtMat3Found;

	private int amtMat1Used;

	private int amtMat2Used;

	private int amtMat3Used;
}
