/*
 * Gathers Inventory behaviour for startup, bonus-room bomb rolls, card-slot sorting, gemstone boss
 * doors and loading-screen backgrounds. Awake caches text and transform references and prepares
 * the title screen, and Start then sets things up for the build type, picks the save path for that
 * build and schedules newSetupGame after two seconds. The door methods share the per-door Unlocked
 * flags: ResetAllGemstoneDoorsOnNewGame clears the gemstone children, the lights and the flags,
 * and SetAllGemstonesOnDoorsForLoading turns gemstones back on only for flags that are true.
 * SortCardsByType regroups the cards already placed under referenceTo_CardSlots.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
	/// <summary>
	/// Builds a fresh list of 23 bomb names on every call and returns one at random. The integer
	/// overload of Random.Range excludes its upper bound, so the index runs from 0 to 22 and each
	/// name has the same chance.
	/// </summary>
	public string ReturnRandomBonusRoomBomb()
	{
		List<string> list = new List<string>();
		list.Add("Tiny Bomb");
		list.Add("Bomb");
		list.Add("Fast Bomb");
		list.Add("Magic Bomb");
		list.Add("Fireworks");
		list.Add("Magnetic Bomb");
		list.Add("Dynamite");
		list.Add("Ice Bomb");
		list.Add("Star Bomb");
		list.Add("Soil Bomb");
		list.Add("Cake Bomb");
		list.Add("Egg Bomb");
		list.Add("Enchanted Bomb");
		list.Add("Sticky Bomb");
		list.Add("Cherry Bomb");
		list.Add("Toxic Bomb");
		list.Add("Plastic Explosive");
		list.Add("Magnetic Dynamite");
		list.Add("Offtune Bomb");
		list.Add("Spooky Bomb");
		list.Add("Time Bomb");
		list.Add("Menacing Bomb");
		list.Add("Golden Bomb");
		List<string> list2 = list;
		// Count is 23 here, so the index lies in 0..22 and never goes out of range.
		int index = UnityEngine.Random.Range(0, list2.Count);
		return list2[index];
	}

	/// <summary>
	/// Holds the same 23 names and uses the same uniform pick as ReturnRandomBonusRoomBomb, so both
	/// calls draw from the same odds.
	/// </summary>
	public string ReturnRandomBonusRoomBomb2()
	{
		List<string> list = new List<string>();
		list.Add("Tiny Bomb");
		list.Add("Bomb");
		list.Add("Fast Bomb");
		list.Add("Magic Bomb");
		list.Add("Fireworks");
		list.Add("Magnetic Bomb");
		list.Add("Dynamite");
		list.Add("Ice Bomb");
		list.Add("Star Bomb");
		list.Add("Soil Bomb");
		list.Add("Cake Bomb");
		list.Add("Egg Bomb");
		list.Add("Enchanted Bomb");
		list.Add("Sticky Bomb");
		list.Add("Cherry Bomb");
		list.Add("Toxic Bomb");
		list.Add("Plastic Explosive");
		list.Add("Magnetic Dynamite");
		list.Add("Offtune Bomb");
		list.Add("Spooky Bomb");
		list.Add("Time Bomb");
		list.Add("Menacing Bomb");
		list.Add("Golden Bomb");
		List<string> list2 = list;
		int index = UnityEngine.Random.Range(0, list2.Count);
		return list2[index];
	}

	/// <summary>
	/// Regroups the cards in referenceTo_CardSlots in two passes. The first pass puts each card
	/// into one of ten buckets by the type list that contains its name, and sorts each bucket by
	/// name. The second pass walks the slots in order and hands out the buckets in sequence, bucket
	/// 1 first. Only the first child of each slot is treated as its card.
	/// </summary>
	public void SortCardsByType(int type = 0)
	{
		referenceAudioScript.PlaySFX("Jordan Remote Control For Box", default(Vector3), 0.5f, 1f);
		List<Transform> list = new List<Transform>();
		List<Transform> list2 = new List<Transform>();
		List<Transform> list3 = new List<Transform>();
		List<Transform> list4 = new List<Transform>();
		List<Transform> list5 = new List<Transform>();
		List<Transform> list6 = new List<Transform>();
		List<Transform> list7 = new List<Transform>();
		List<Transform> list8 = new List<Transform>();
		List<Transform> list9 = new List<Transform>();
		List<Transform> list10 = new List<Transform>();
		// Pass one reads only from the slots and does not move anything, so every card is read
		// from its old place before any card is moved.
		foreach (Transform item in referenceTo_CardSlots.transform)
		{
			if (item.transform.childCount > 0)
			{
				Card componentInChildren = item.transform.GetChild(0).GetComponentInChildren<Card>();
				// The else-if chain puts a name in the first type list that contains it, so a name
				// found in several lists goes only into the lower-numbered bucket. A name found in
				// none of the lists is not collected.
				if (SortCardByType_ListOf_cardList.Contains(componentInChildren.cardName))
				{
					list.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList2.Contains(componentInChildren.cardName))
				{
					list2.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList3.Contains(componentInChildren.cardName))
				{
					list3.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList4.Contains(componentInChildren.cardName))
				{
					list4.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList5.Contains(componentInChildren.cardName))
				{
					list5.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList6.Contains(componentInChildren.cardName))
				{
					list6.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList7.Contains(componentInChildren.cardName))
				{
					list7.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList8.Contains(componentInChildren.cardName))
				{
					list8.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList9.Contains(componentInChildren.cardName))
				{
					list9.Add(item.transform.GetChild(0));
				}
				else if (SortCardByType_ListOf_cardList10.Contains(componentInChildren.cardName))
				{
					list10.Add(item.transform.GetChild(0));
				}
			}
		}
		// Each bucket is sorted by cardName using string.CompareTo, which orders names by
		// culture-aware comparison. Equal names may end up in either order, because List.Sort is
		// not stable.
		list.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list2.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list3.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list4.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list5.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list6.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list7.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list8.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list9.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		list10.Sort((Transform x, Transform y) => x.GetComponentInChildren<Card>().cardName.CompareTo(y.GetComponentInChildren<Card>().cardName));
		// These are the bucket sizes. Their running sums mark where each bucket begins and ends in
		// the flat slot order used below.
		int[] array = new int[10] { list.Count, list2.Count, list3.Count, list4.Count, list5.Count, list6.Count, list7.Count, list8.Count, list9.Count, list10.Count };
		// num is the running slot position. It advances only when a card is placed, so every
		// collected card fills one slot in a row, starting from the first slot.
		int num = 0;
		// Only the cards are reparented here, never the slots, so the slot enumeration itself does
		// not change while the loop runs.
		foreach (Transform item2 in referenceTo_CardSlots.transform)
		{
			// Example: with bucket sizes 2, 3, 0 and so on, positions 0 and 1 take bucket 1 items
			// 0 and 1. Position 4 fails the test 4 < 2 and passes 4 < 5, so it takes bucket 2 item
			// 4 - 2 = 2.
			if (num < array[0])
			{
				// worldPositionStays is false, so the card keeps the local values it had under its
				// old slot, which may not be centred. The last loop resets that.
				list[num].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1])
			{
				list2[num - array[0]].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2])
			{
				list3[num - (array[0] + array[1])].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2] + array[3])
			{
				list4[num - (array[0] + array[1] + array[2])].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2] + array[3] + array[4])
			{
				list5[num - (array[0] + array[1] + array[2] + array[3])].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2] + array[3] + array[4] + array[5])
			{
				list6[num - (array[0] + array[1] + array[2] + array[3] + array[4])].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2] + array[3] + array[4] + array[5] + array[6])
			{
				list7[num - (array[0] + array[1] + array[2] + array[3] + array[4] + array[5])].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2] + array[3] + array[4] + array[5] + array[6] + array[7])
			{
				list8[num - (array[0] + array[1] + array[2] + array[3] + array[4] + array[5] + array[6])].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2] + array[3] + array[4] + array[5] + array[6] + array[7] + array[8])
			{
				list9[num - (array[0] + array[1] + array[2] + array[3] + array[4] + array[5] + array[6] + array[7])].SetParent(item2, false);
				num++;
			}
			else if (num < array[0] + array[1] + array[2] + array[3] + array[4] + array[5] + array[6] + array[7] + array[8] + array[9])
			{
				list10[num - (array[0] + array[1] + array[2] + array[3] + array[4] + array[5] + array[6] + array[7] + array[8])].SetParent(item2, false);
				num++;
			}
			else
			{
				// A slot whose position is past the total number of collected cards has all its
				// children detached, so it no longer holds any child.
				item2.DetachChildren();
			}
		}
		// Sets each slot's first child to an anchored position of zero, so a card moved with local
		// values left from another slot sits at the slot's anchor.
		foreach (Transform item3 in referenceTo_CardSlots.transform)
		{
			if (item3.childCount > 0)
			{
				item3.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
			}
		}
	}

	/// <summary>
	/// Turns on child index 1, the gemstone, of each boss door whose Unlocked flag is true. A false
	/// flag leaves that child as it is, and the BossDoorLight objects are not touched here.
	/// </summary>
	public void SetAllGemstonesOnDoorsForLoading()
	{
		if (BananasGemstoneBossDoorRefUnlocked)
		{
			// Each door needs at least two children, because GetChild(1) throws when the index is
			// out of range.
			BananasGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (AppleGemstoneBossDoorRefUnlocked)
		{
			AppleGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (OrangeGemstoneBossDoorRefUnlocked)
		{
			OrangeGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (PearGemstoneBossDoorRefUnlocked)
		{
			PearGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (StrawberryGemstoneBossDoorRefUnlocked)
		{
			StrawberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (PineappleGemstoneBossDoorRefUnlocked)
		{
			PineappleGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (BlueberryGemstoneBossDoorRefUnlocked)
		{
			BlueberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (PeachGemstoneBossDoorRefUnlocked)
		{
			PeachGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (BlackberryGemstoneBossDoorRefUnlocked)
		{
			BlackberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (CherryGemstoneBossDoorRefUnlocked)
		{
			CherryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (LemonGemstoneBossDoorRefUnlocked)
		{
			LemonGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (GrapeGemstoneBossDoorRefUnlocked)
		{
			GrapeGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (FigGemstoneBossDoorRefUnlocked)
		{
			FigGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
		if (GoldenStrawGemstoneBossDoorRefUnlocked)
		{
			GoldenStrawGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Turns off the gemstone child of all 14 doors and all five door lights, then clears every
	/// Unlocked flag. Afterwards SetAllGemstonesOnDoorsForLoading has nothing to switch on until a
	/// flag is set again.
	/// </summary>
	public void ResetAllGemstoneDoorsOnNewGame()
	{
		BananasGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		AppleGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		OrangeGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		// The lights are switched off in the same block as their doors: light 1 follows Bananas,
		// Apple and Orange; light 2 follows Pear, Strawberry and Pineapple; light 3 follows
		// Blackberry, Blueberry and Peach; light 4 follows Cherry, Lemon and Grape; light 5
		// follows Fig and GoldenStraw.
		BossDoorLight1Ref.SetActive(false);
		PearGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		StrawberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		PineappleGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		BossDoorLight2Ref.SetActive(false);
		BlackberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		BlueberryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		PeachGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		BossDoorLight3Ref.SetActive(false);
		CherryGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		LemonGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		GrapeGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		BossDoorLight4Ref.SetActive(false);
		FigGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		GoldenStrawGemstoneBossDoorRef.transform.GetChild(1).gameObject.SetActive(false);
		BossDoorLight5Ref.SetActive(false);
		// The flags are cleared after the visuals, so a later SetAllGemstonesOnDoorsForLoading
		// call cannot bring back gemstones from the old game.
		BananasGemstoneBossDoorRefUnlocked = false;
		AppleGemstoneBossDoorRefUnlocked = false;
		OrangeGemstoneBossDoorRefUnlocked = false;
		PearGemstoneBossDoorRefUnlocked = false;
		StrawberryGemstoneBossDoorRefUnlocked = false;
		PineappleGemstoneBossDoorRefUnlocked = false;
		BlueberryGemstoneBossDoorRefUnlocked = false;
		PeachGemstoneBossDoorRefUnlocked = false;
		BlackberryGemstoneBossDoorRefUnlocked = false;
		CherryGemstoneBossDoorRefUnlocked = false;
		LemonGemstoneBossDoorRefUnlocked = false;
		GrapeGemstoneBossDoorRefUnlocked = false;
		FigGemstoneBossDoorRefUnlocked = false;
		GoldenStrawGemstoneBossDoorRefUnlocked = false;
	}

	/// <summary>
	/// Gives children 1 to 6 of both the save and load screens sprites 0 to 5 of the OG array, in
	/// the same order, and leaves child 0 unchanged. The array needs at least six entries.
	/// </summary>
	private void SavingLoadingBG_SetAsOG()
	{
		// An exception is logged and not rethrown. The assignments run in order, so any that ran
		// before the failure keep their new sprites.
		try
		{
			SaveLoadingScreenRef.transform.GetChild(1).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[0];
			SaveLoadingScreenRef.transform.GetChild(2).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[1];
			SaveLoadingScreenRef.transform.GetChild(3).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[2];
			SaveLoadingScreenRef.transform.GetChild(4).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[3];
			SaveLoadingScreenRef.transform.GetChild(5).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[4];
			SaveLoadingScreenRef.transform.GetChild(6).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[5];
			LoadLoadingScreenRef.transform.GetChild(1).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[0];
			LoadLoadingScreenRef.transform.GetChild(2).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[1];
			LoadLoadingScreenRef.transform.GetChild(3).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[2];
			LoadLoadingScreenRef.transform.GetChild(4).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[3];
			LoadLoadingScreenRef.transform.GetChild(5).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[4];
			LoadLoadingScreenRef.transform.GetChild(6).GetComponent<Image>().sprite = OG_SavingLoading_BackgroundSprites[5];
		}
		catch (Exception ex)
		{
			Debug.LogError("An error occurred while setting the loading screen sprites: " + ex.Message);
		}
	}

	/// <summary>
	/// Does the same mapping from the Vector sprite array, child i + 1 to sprite i. It has no
	/// try/catch, so a missing child, Image or sprite entry throws to the caller.
	/// </summary>
	private void SavingLoadingBG_SetAsVector()
	{
		SaveLoadingScreenRef.transform.GetChild(1).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[0];
		SaveLoadingScreenRef.transform.GetChild(2).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[1];
		SaveLoadingScreenRef.transform.GetChild(3).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[2];
		SaveLoadingScreenRef.transform.GetChild(4).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[3];
		SaveLoadingScreenRef.transform.GetChild(5).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[4];
		SaveLoadingScreenRef.transform.GetChild(6).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[5];
		LoadLoadingScreenRef.transform.GetChild(1).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[0];
		LoadLoadingScreenRef.transform.GetChild(2).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[1];
		LoadLoadingScreenRef.transform.GetChild(3).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[2];
		LoadLoadingScreenRef.transform.GetChild(4).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[3];
		LoadLoadingScreenRef.transform.GetChild(5).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[4];
		LoadLoadingScreenRef.transform.GetChild(6).GetComponent<Image>().sprite = Vector_SavingLoading_BackgroundSprites[5];
	}

	/// <summary>
	/// Runs before Start and caches the components and children that other Inventory methods read
	/// later. Each reference field must be set in the Inspector, because GetComponent and GetChild
	/// are called on them directly.
	/// </summary>
	private void Awake()
	{
		// Confined keeps the cursor inside the game window.
		Cursor.lockState = CursorLockMode.Confined;
		SetCameraToTitleScreen();
		// This object is hidden at startup, because the game begins on the title screen that
		// SetCameraToTitleScreen has just chosen.
		OnFarmButNotOnTitleScreen.SetActive(false);
		FindAllSmartInteractionObjects();
		informationSubText_Text = informationSubText.GetComponent<TextMeshPro>();
		informationSubText_Text2 = informationSubText2.GetComponent<TextMeshPro>();
		informationSubText_Text3 = informationSubText3.GetComponent<TextMeshPro>();
		informationSubText_Text4 = informationSubText4.GetComponent<TextMeshPro>();
		informationSubText_Text5 = informationSubText5.GetComponent<TextMeshPro>();
		// Icon rows 3 to 6 need at least three children each, because children 1 and 2 are cached
		// here.
		informationSubTextWithIcon3_Child1 = informationSubTextWithIcon3.transform.GetChild(1).gameObject;
		informationSubTextWithIcon3_Child2 = informationSubTextWithIcon3.transform.GetChild(2).gameObject;
		informationSubTextWithIcon4_Child1 = informationSubTextWithIcon4.transform.GetChild(1).gameObject;
		informationSubTextWithIcon4_Child2 = informationSubTextWithIcon4.transform.GetChild(2).gameObject;
		informationSubTextWithIcon5_Child1 = informationSubTextWithIcon5.transform.GetChild(1).gameObject;
		informationSubTextWithIcon5_Child2 = informationSubTextWithIcon5.transform.GetChild(2).gameObject;
		informationSubTextWithIcon6_Child1 = informationSubTextWithIcon6.transform.GetChild(1).gameObject;
		informationSubTextWithIcon6_Child2 = informationSubTextWithIcon6.transform.GetChild(2).gameObject;
		// These TextMeshPro components are looked up once here and kept in fields, so later code
		// uses the cached fields and does not look them up again.
		informationSubTextWithIcon_Text = informationSubTextWithIcon.GetComponent<TextMeshPro>();
		informationSubTextWithIcon2_Text = informationSubTextWithIcon2.GetComponent<TextMeshPro>();
		informationSubTextWithIcon3_Text = informationSubTextWithIcon3.GetComponent<TextMeshPro>();
		informationSubTextWithIcon4_Text = informationSubTextWithIcon4.GetComponent<TextMeshPro>();
		informationSubTextWithIcon5_Text = informationSubTextWithIcon5.GetComponent<TextMeshPro>();
		informationSubTextWithIcon6_Text = informationSubTextWithIcon6.GetComponent<TextMeshPro>();
		informationSubTextWithIcon7_Text = informationSubTextWithIcon7.GetComponent<TextMeshPro>();
		informationSubTextWithIcon8_Text = informationSubTextWithIcon8.GetComponent<TextMeshPro>();
		informationSubTextWithIcon9_Text = informationSubTextWithIcon9.GetComponent<TextMeshPro>();
		informationSubTextWithIcon10_Text = informationSubTextWithIcon10.GetComponent<TextMeshPro>();
		informationSubTextWithIcon11_Text = informationSubTextWithIcon11.GetComponent<TextMeshPro>();
		informationSubTextWithIcon12_Text = informationSubTextWithIcon12.GetComponent<TextMeshPro>();
		informationSubTextWithIcon13_Text = informationSubTextWithIcon13.GetComponent<TextMeshPro>();
		informationSubTextWithIcon14_Text = informationSubTextWithIcon14.GetComponent<TextMeshPro>();
		informationSubTextWithIcon15_Text = informationSubTextWithIcon15.GetComponent<TextMeshPro>();
		informationSubTextWithIcon16_Text = informationSubTextWithIcon16.GetComponent<TextMeshPro>();
		informationSubTextWithIcon17_Text = informationSubTextWithIcon17.GetComponent<TextMeshPro>();
		informationSubTextWithIcon18_Text = informationSubTextWithIcon18.GetComponent<TextMeshPro>();
		informationSubTextWithIcon19_Text = informationSubTextWithIcon19.GetComponent<TextMeshPro>();
		informationSubTextWithIcon20_Text = informationSubTextWithIcon20.GetComponent<TextMeshPro>();
		informationSubTextWithIcon21_Text = informationSubTextWithIcon21.GetComponent<TextMeshPro>();
		informationSubTextWithIcon22_Text = informationSubTextWithIcon22.GetComponent<TextMeshPro>();
		craftingInformationTextReference_RectTransform = craftingInformationTextReference.transform.GetComponent<RectTransform>();
		petInformationTextReference_RectTransform = petInformationTextReference.transform.GetComponent<RectTransform>();
		CantJumpOnTruckCubeRef.SetActive(false);
		RandomizeCharCustomizationFarmNameOnReset();
		informationTextRectTransform = informationText.GetComponent<RectTransform>();
		// The cached RectTransform is the parent of informationText2, not informationText2 itself.
		informationTextParentRectTransform = informationText2.transform.parent.GetComponent<RectTransform>();
		clockArrowTransform = ClockArrowRef.transform;
		// FindAllSmartInteractionObjects runs a second time here, after
		// RandomizeCharCustomizationFarmNameOnReset and the other setup above.
		FindAllSmartInteractionObjects();
		// Awake ends with the game speed set to 1.
		SetGameSpeed_Loading(1f);
	}

	/// <summary>
	/// Sets isDemo and the visible objects from buildType_Full_Beta_Demo, where 0 is full, 1 is
	/// beta and 2 is demo. A different value leaves isDemo as it was and skips the per-build block,
	/// but the code after it still runs.
	/// </summary>
	private void Start()
	{
		if (buildType_Full_Beta_Demo == 0)
		{
			isDemo = false;
			DisableForFullVersion.SetActive(value: true);
			SetActiveIfInUnityEditor.SetActive(value: false);
			BetaOverlayTextRef.SetActive(value: false);
			WishlistLinkRef.SetActive(value: false);
		}
		else if (buildType_Full_Beta_Demo == 1)
		{
			isDemo = false;
			DisableForFullVersion.SetActive(value: true);
			SetActiveIfInUnityEditor.SetActive(value: false);
			BetaOverlayTextRef.SetActive(value: true);
			WishlistLinkRef.SetActive(value: false);
			TextMeshProUGUI component = BetaOverlayTextRef.GetComponent<TextMeshProUGUI>();
			// Adds " V" and the save version to whatever text the overlay already has, so each run
			// of Start adds one more suffix.
			component.text = component.text + " V" + CurrentBuild_SaveVersion.ToString();
		}
		else if (buildType_Full_Beta_Demo == 2)
		{
			isDemo = true;
			DisableForFullVersion.SetActive(value: true);
			SetActiveIfInUnityEditor.SetActive(value: false);
			BetaOverlayTextRef.SetActive(value: false);
			WishlistLinkRef.SetActive(value: true);
		}
		// The title screen shows either the demo icon or the early-access image, never both.
		if (isDemo)
		{
			DemoIconTitleScreen.gameObject.SetActive(value: true);
			// Random.Range(0, 2) with ints returns 0 or 1, so DemoTitleScreenSprites needs at
			// least two entries.
			DemoIconTitleScreen.sprite = DemoTitleScreenSprites[UnityEngine.Random.Range(0, 2)];
			EarlyAccessTitleScreen.gameObject.SetActive(value: false);
		}
		else
		{
			DemoIconTitleScreen.gameObject.SetActive(value: false);
			EarlyAccessTitleScreen.gameObject.SetActive(value: true);
		}
		if (isDemo)
		{
			// Null entries are skipped, so an empty Inspector slot in either array causes no
			// error.
			for (int i = 0; i < listOfGameObjectsToTurnOffOnDemo.Length; i++)
			{
				if (listOfGameObjectsToTurnOffOnDemo[i] != null)
				{
					listOfGameObjectsToTurnOffOnDemo[i].SetActive(value: false);
				}
			}
		}
		else
		{
			for (int j = 0; j < listOfGameObjectsToTurnOffOnFullVersion.Length; j++)
			{
				if (listOfGameObjectsToTurnOffOnFullVersion[j] != null)
				{
					listOfGameObjectsToTurnOffOnFullVersion[j].SetActive(value: false);
				}
			}
		}
		// The title version text is set the same way for every build type.
		TitleScreenVersionTextRef.text = "Private Beta Demo " + CurrentBuild_SaveVersion.ToString();
		Set_NewVersionForUpdates();
		// A GameObject named "System" with a SavedGameData component on it or its children must
		// exist in the scene. Otherwise savedGameData is null and the next call throws.
		SavedGameData savedGameData = GameObject.Find("System").GetComponentInChildren<SavedGameData>();
		if (isDemo)
		{
			// The save path is chosen from the SKU, so demo and full builds use different paths.
			savedGameData.set_stringPath_Start(ProductSKUType.Demo);
		}
		else
		{
			savedGameData.set_stringPath_Start(ProductSKUType.Full);
		}
		// Caches the crafting text RectTransform again, as Awake did, in case the reference
		// changed between the two calls.
		craftingInformationTextReference_RectTransform = craftingInformationTextReference.transform.GetComponent<RectTransform>();
		// Invoke calls newSetupGame by its name, so renaming that method stops it from running.
		// The 2-second delay is in scaled time, so Time.timeScale affects it.
		Invoke("newSetupGame", 2f);
	}
}
