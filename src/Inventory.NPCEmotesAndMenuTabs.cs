using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using Pathfinding;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
#if UNITY_EDITOR
using UnityEditor;
#endif
#if PLATFORM_ANDROID
using UnityEngine.Android;
#endif


public partial class Inventory : MonoBehaviour
{
    //For NPC already in scene ---Hearts Edition---
    public void ManuallyRotatePlayerTowardsNPC_Now(string npcName)
    {
        try
        {
			for (int i = 0; i < npcReferencesArray.Length; i++)
			{
				if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
				{
                    if(npcReferencesArray[i].gameObject.transform.position.x < playerReference.transform.position.x)
                    {
                        playerAnimationReference.rotateToLeft();
                    }
                    else
                    {
                        playerAnimationReference.rotateToRight();
                    }
                    break;
                }
			}
        }
        catch(Exception e)
        {
            Debug.Log("Error in  " + e.Message);
        }
    }

    public void ManuallyRotateAllNPCsInSceneTowardsV3(Vector3 tV3)
    {
		for (int i = 0; i < npcReferencesArray.Length; i++)
		{
			if (npcReferencesArray[i] != null)
			{
				if (npcReferencesArray[i].gameObject.transform.position.x < tV3.x)
				{
					npcReferencesArray[i].gameObject.GetComponent<NPCStats>().animationRef.rotateTo = 0;
				}
				else
				{
					npcReferencesArray[i].gameObject.GetComponent<NPCStats>().animationRef.rotateTo = 1;
				}
                npcReferencesArray[i].gameObject.GetComponent<NPCStats>().animationRef.AlignRotation();
                npcReferencesArray[i].gameObject.GetComponent<NPCStats>().animationRef.animationCounter = UnityEngine.Random.Range(0, 21);
            }
		}
    }

    public void ExclamationMarkFromNPC(string npcName, bool hasSFX = true)
    {
        GameObject temp = null;
		for (int i = 0; i < npcReferencesArray.Length; i++)
		{
			if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
			{
				temp = npcReferencesArray[i].gameObject;
				break;
			}
		}
		if (temp != null)
        {
			NPCStats ttNPCStats = temp.GetComponent<NPCStats>();
            AddReactionEffect(ttNPCStats.gameObject, Inventory.ReactionEffectTypes.ExclamationMark);
            npcAnimation tempAnimation = ttNPCStats.animationRef;
            tempAnimation.aiState = npcAnimation.aiStates.Shocked_Final;
            tempAnimation.gameObject.GetComponent<SpriteRenderer>().sprite = tempAnimation.sprites[40];
            tempAnimation.animationCounter = 0;
            if (hasSFX)
            {
                referenceAudioScript.PlaySFX("NPC Shocked", default(Vector3), 0.5f, 1.0f);
            }
        }
    }

	public void ExclamationMarkFromNPC2(string npcName, bool hasSFX = false)
	{
		GameObject temp = null;
		for (int i = 0; i < npcReferencesArray.Length; i++)
		{
			if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
			{
				temp = npcReferencesArray[i].gameObject;
				break;
			}
		}
		if (temp != null)
		{
			NPCStats ttNPCStats = temp.GetComponent<NPCStats>();
			npcAnimation tempAnimation = ttNPCStats.animationRef;

            //Cannot shock npc while drinking or hit by a bomb
            if(tempAnimation.aiState != npcAnimation.aiStates.Drinking && tempAnimation.aiState != npcAnimation.aiStates.HitByBomb)
            {
				tempAnimation.aiState = npcAnimation.aiStates.Shocked_Final;
				tempAnimation.gameObject.GetComponent<SpriteRenderer>().sprite = tempAnimation.sprites[40];
				tempAnimation.animationCounter = 0;
				if (hasSFX)
				{
					referenceAudioScript.PlaySFX("NPC Shocked", default(Vector3), 0.5f, 1.0f);
				}
			}

		}
	}

	public void QuestionMarkFromNPC(string npcName)
    {
        GameObject temp = null;
        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
            {
                temp = npcReferencesArray[i].gameObject;
                break;
            }
        }
        if (temp != null)
        {
            NPCStats ttNPCStats = temp.GetComponent<NPCStats>();
            AddReactionEffect(ttNPCStats.gameObject, Inventory.ReactionEffectTypes.QuestionMark);
        }
    }

    public void QuestionMarkForPlayer()
    {
		AddReactionEffect(playerReference.gameObject, Inventory.ReactionEffectTypes.QuestionMark);
	}

    public void MakeNPCWanderToSpecificLocation(string npcName, Vector3 tempPos, String desiredZoneName, Vector3 desiredTempPos)
    {
        GameObject temp = null;
		for (int i = 0; i < npcReferencesArray.Length; i++)
		{
			if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
			{
				temp = npcReferencesArray[i].gameObject;
				break;
			}
		}
		if (temp != null)
		{
			temp.GetComponentInChildren<npcAnimation>().WanderToSpecificSpot(tempPos);
		}
    }

    public void MakePetFollowingNPCMoveToSpecificLocation(string npcName, Vector3 tempPos)
    {
		for (int i = 0; i < npcReferencesArray.Length; i++)
		{
			if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
			{
                if(npcReferencesArray[i].gameObject.GetComponent<NPCStats>().npcPetReference != null)
                {
                    npcReferencesArray[i].gameObject.GetComponent<NPCStats>().npcPetReference.transform.position = tempPos; //Make them Move NOW, despite tileState
					break;
                }
			}
		}
    }

    public void MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer(string npcName, Vector3 moveToThisPosition, int dialogNumber)
    {
		GameObject temp = null;
		for (int i = 0; i < npcReferencesArray.Length; i++)
		{
			if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
			{
				temp = npcReferencesArray[i].gameObject;
				break;
			}
		}
		if (temp != null)
		{
			temp.GetComponentInChildren<npcAnimation>().arrivedType = 2;
			temp.GetComponentInChildren<npcAnimation>().dialogNumber = dialogNumber;
			temp.GetComponentInChildren<npcAnimation>().WanderToSpecificSpot(moveToThisPosition);
            temp.GetComponent<NPCStats>().dontRotateOnNextDialog = true;
			Debug.Log(npcName + " Moving to Specific Location For Cutscene (To Start Dialog) " + moveToThisPosition.ToString());
		}
	}

    public void SetHeartLevelFromNPC(string npcName)
    {
		GameObject temp = null;
		for (int i = 0; i < npcReferencesArray.Length; i++)
		{
			if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
			{
				temp = npcReferencesArray[i].gameObject;
				break;
			}
		}
		if (temp != null)
		{
			NPCStats ttNPCStats = temp.GetComponent<NPCStats>();
			ttNPCStats.SetHeartLevelIcon();
		}
	}

    [Header("Crafting Menu Panel Windows")]
    public int currentCraftingTabOpen = 0;
	public GameObject MiningRecipesPage_Reference;
	public GameObject ScytheRecipesPage_Reference;
	public GameObject TillingRecipesPage_Reference;
    public GameObject[] CraftingButtons;
	public ScrollRect CraftingScrollRectRef;
    public GameObject CraftingVerticalScrollbarRef;
    public bool CraftingPage0_HasScroller = false;
	public bool CraftingPage1_HasScroller = false;
	public bool CraftingPage2_HasScroller = false;
	public bool CraftingPage3_HasScroller = false;
	public bool CraftingPage4_HasScroller = false;
	public bool CraftingPage5_HasScroller = false;
	public bool CraftingPage6_HasScroller = false;
	public bool CraftingPage7_HasScroller = false;
	public bool CraftingPage8_HasScroller = false;
	public bool CraftingPage9_HasScroller = false;
	public void ClickedOnCraftingMenuTab(int tempInt = 0)
    {
        currentCraftingTabOpen = tempInt;


		GameObject tempCraftingPage = null;

		MiningRecipesPage_Reference.SetActive(false);
		ScytheRecipesPage_Reference.SetActive(false);
		TillingRecipesPage_Reference.SetActive(false);

		CraftingVerticalScrollbarRef.GetComponent<Scrollbar>().enabled = false;
		CraftingVerticalScrollbarRef.transform.GetChild(0).gameObject.SetActive(false);
		CraftingScrollRectRef.vertical = false;
		CraftingVerticalScrollbarRef.GetComponent<CustomScroll>().enabled = false;
		CraftingVerticalScrollbarRef.SetActive(false);


		CraftingPage0_HasScroller = true;
		CraftingPage1_HasScroller = true;
		CraftingPage2_HasScroller = true;
		CraftingPage3_HasScroller = true;
		CraftingPage4_HasScroller = true;
		CraftingPage5_HasScroller = true;
		CraftingPage6_HasScroller = true;
		CraftingPage7_HasScroller = true;
		CraftingPage8_HasScroller = true;
		CraftingPage9_HasScroller = true;

		if (currentCraftingTabOpen == 0)
        {
            MiningRecipesPage_Reference.SetActive(true);
            tempCraftingPage = MiningRecipesPage_Reference;

			if (CraftingPage0_HasScroller)
			{
				CraftingVerticalScrollbarRef.transform.GetChild(0).gameObject.SetActive(true);
				CraftingVerticalScrollbarRef.transform.GetChild(0).gameObject.SetActive(true);
				CraftingScrollRectRef.vertical = true;
				CraftingVerticalScrollbarRef.GetComponent<Scrollbar>().enabled = true;
				CraftingVerticalScrollbarRef.GetComponent<CustomScroll>().enabled = true;
				CraftingVerticalScrollbarRef.SetActive(true);
			}

			CraftingScrollRectRef.content = MiningRecipesPage_Reference.GetComponent<RectTransform>();
		}
		else if (currentCraftingTabOpen == 1)
        {
            ScytheRecipesPage_Reference.SetActive(true);
            tempCraftingPage = ScytheRecipesPage_Reference;

			if (CraftingPage1_HasScroller)
			{
				CraftingVerticalScrollbarRef.transform.GetChild(0).gameObject.SetActive(true);
				CraftingVerticalScrollbarRef.transform.GetChild(0).gameObject.SetActive(true);
				CraftingScrollRectRef.vertical = true;
				CraftingVerticalScrollbarRef.GetComponent<Scrollbar>().enabled = true;
				CraftingVerticalScrollbarRef.GetComponent<CustomScroll>().enabled = true;
				CraftingVerticalScrollbarRef.SetActive(true);
			}
			CraftingScrollRectRef.content = ScytheRecipesPage_Reference.GetComponent<RectTransform>();
		}
		else if (currentCraftingTabOpen == 2)
        {
            TillingRecipesPage_Reference.SetActive(true);
            tempCraftingPage = TillingRecipesPage_Reference;

			if (CraftingPage2_HasScroller)
			{
				CraftingVerticalScrollbarRef.transform.GetChild(0).gameObject.SetActive(true);
				CraftingVerticalScrollbarRef.transform.GetChild(0).gameObject.SetActive(true);
				CraftingScrollRectRef.vertical = true;
				CraftingVerticalScrollbarRef.GetComponent<Scrollbar>().enabled = true;
				CraftingVerticalScrollbarRef.GetComponent<CustomScroll>().enabled = true;
				CraftingVerticalScrollbarRef.SetActive(true);
			}

			CraftingScrollRectRef.content = TillingRecipesPage_Reference.GetComponent<RectTransform>();
		}

		if (tempCraftingPage != null)
		{
			for (int i = 0; i < tempCraftingPage.transform.childCount; i++)
			{
				if (tempCraftingPage.transform.GetChild(i).GetComponent<CraftingOnHover>().unlocked)
				{
					tempCraftingPage.transform.GetChild(i).GetComponent<Image>().color = Color.white;
				}
				else
				{
					tempCraftingPage.transform.GetChild(i).GetComponent<Image>().color = Color.black;
				}
			}
			AlignCraftingItems(tempCraftingPage);
		}

		StartCoroutine(SetCraftingScrollerAt1(CraftingVerticalScrollbarRef));
	}

    public void AlignCraftingItems(GameObject CraftingPageRef)
    {
		int amount = 0;
		int amount2 = 0;

		float tPosYStart = 171;
		float tStartX = -35;
		float tStartY = -42;
		if (currentCraftingTabOpen == 0)
		{
			tStartY = -38;
		}
		else
		{
			tStartY = -23;
		}

		float tSpacingX = 24;
		int maxCol = 4;
		float tempY = (CraftingPageRef.transform.childCount / maxCol + 1) * (Math.Abs(tStartY) + 1);
		CraftingPageRef.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
		CraftingPageRef.GetComponent<RectTransform>().sizeDelta = new Vector2(106, tempY);
		tPosYStart = tempY / 2.0f - 30;

		if(currentCraftingTabOpen >= 1) //Scythe & Till
		{
			tPosYStart += 8.0f;
		}


		List<Transform> unlockedChildren = new List<Transform>();
		List<Transform> lockedChildren = new List<Transform>();

		// Separate unlocked and locked children
		for (int i = 0; i < CraftingPageRef.transform.childCount; i++)
		{
			if (CraftingPageRef.transform.GetChild(i).GetComponent<CraftingOnHover>().unlocked)
				unlockedChildren.Add(CraftingPageRef.transform.GetChild(i));
			else
				lockedChildren.Add(CraftingPageRef.transform.GetChild(i));
		}

		// Sort unlocked and locked children based on the "craftingItem" string
		unlockedChildren.Sort((a, b) => a.GetComponent<CraftingOnHover>().craftingItem.CompareTo(b.GetComponent<CraftingOnHover>().craftingItem));
		lockedChildren.Sort((a, b) => a.GetComponent<CraftingOnHover>().craftingItem.CompareTo(b.GetComponent<CraftingOnHover>().craftingItem));

		// Reorder the children within the CraftingPageRef
		List<Transform> sortedChildren = new List<Transform>();
		sortedChildren.AddRange(unlockedChildren);
		sortedChildren.AddRange(lockedChildren);

		for (int i = 0; i < sortedChildren.Count; i++)
		{
			sortedChildren[i].SetParent(CraftingPageRef.transform);
			sortedChildren[i].GetComponent<RectTransform>().localPosition = new Vector3(tStartX + amount * tSpacingX, tPosYStart + tStartY * amount2, 0);
			amount++;
			if (amount == maxCol)
			{
				amount = 0;
				amount2++;
			}
		}

		// Update sibling indices if needed
		for (int i = 0; i < sortedChildren.Count; i++)
		{
			sortedChildren[i].SetSiblingIndex(i);
		}

	}

	public IEnumerator SetCraftingScrollerAt1(GameObject CraftingScrollerRef)
	{
		yield return new WaitForSeconds(0.01f);
		CraftingScrollerRef.GetComponent<Scrollbar>().value = 1.0f;
	}

    public void ClickedOnPlayerSkillTree_ResourcesTab(bool sfx = true)
    {
        currentCraftingTabOpen = 0;
        craftingMenu_ResourcesTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[0];
        craftingMenu_PetTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[3];
		craftingMenu_GrowingTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[5];
		craftingMenu_RelationshipsTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[7];
		craftingMenu_CombatTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[9];
		craftingMenu_ResourcesWindowReference.SetActive(true);
        craftingMenu_PetWindowReference.SetActive(false);
        craftingMenu_GrowingWindowReference.SetActive(false);
        craftingMenu_RelationshipsWindowReference.SetActive(false);
        craftingMenu_CombatWindowReference.SetActive(false);
        if (sfx)
        {
            referenceAudioScript.PlaySFX("GUI_ChangeSkillTreeTab", default(Vector3), 0.5f, 1.0f);
        }
    }
    public void ClickedOnPlayerSkillTree_PetTab(bool sfx = true)
    {
        currentCraftingTabOpen = 1;
        craftingMenu_ResourcesTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[1];
        craftingMenu_PetTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[2];
		craftingMenu_GrowingTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[5];
		craftingMenu_RelationshipsTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[7];
		craftingMenu_CombatTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[9];
		craftingMenu_ResourcesWindowReference.SetActive(false);
        craftingMenu_PetWindowReference.SetActive(true);
		craftingMenu_GrowingWindowReference.SetActive(false);
        craftingMenu_RelationshipsWindowReference.SetActive(false);
        craftingMenu_CombatWindowReference.SetActive(false);
        if (sfx)
        {
            referenceAudioScript.PlaySFX("GUI_ChangeSkillTreeTab", default(Vector3), 0.5f, 1.0f);
        }
    }
	public void ClickedOnPlayerSkillTree_GrowingTab(bool sfx = true)
	{
		currentCraftingTabOpen = 2;
		craftingMenu_ResourcesTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[1];
		craftingMenu_PetTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[3];
        craftingMenu_GrowingTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[4];
		craftingMenu_RelationshipsTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[7];
		craftingMenu_CombatTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[9];
		craftingMenu_ResourcesWindowReference.SetActive(false);
		craftingMenu_PetWindowReference.SetActive(false);
		craftingMenu_GrowingWindowReference.SetActive(true);
		craftingMenu_RelationshipsWindowReference.SetActive(false);
		craftingMenu_CombatWindowReference.SetActive(false);
		if (sfx)
		{
			referenceAudioScript.PlaySFX("GUI_ChangeSkillTreeTab", default(Vector3), 0.5f, 1.0f);
		}
	}
	public void ClickedOnPlayerSkillTree_RelationshipsTab(bool sfx = true)
	{
		currentCraftingTabOpen = 3;
		craftingMenu_ResourcesTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[1];
		craftingMenu_PetTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[3];
        craftingMenu_GrowingTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[5];
        craftingMenu_RelationshipsTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[6];
		craftingMenu_CombatTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[9];
		craftingMenu_ResourcesWindowReference.SetActive(false);
		craftingMenu_PetWindowReference.SetActive(false);
		craftingMenu_GrowingWindowReference.SetActive(false);
        craftingMenu_RelationshipsWindowReference.SetActive(true);
		craftingMenu_CombatWindowReference.SetActive(false);
		if (sfx)
		{
			referenceAudioScript.PlaySFX("GUI_ChangeSkillTreeTab", default(Vector3), 0.5f, 1.0f);
		}
	}
	public void ClickedOnPlayerSkillTree_CombatTab(bool sfx = true)
	{
		currentCraftingTabOpen = 4;
		craftingMenu_ResourcesTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[1];
		craftingMenu_PetTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[3];
		craftingMenu_GrowingTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[5];
		craftingMenu_RelationshipsTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[7];
		craftingMenu_CombatTabReference.GetComponent<Image>().sprite = playerSkillTreeMenuTabSprites[8];
		craftingMenu_ResourcesWindowReference.SetActive(false);
		craftingMenu_PetWindowReference.SetActive(false);
		craftingMenu_GrowingWindowReference.SetActive(false);
		craftingMenu_RelationshipsWindowReference.SetActive(false);
		craftingMenu_CombatWindowReference.SetActive(true);
		if (sfx)
		{
			referenceAudioScript.PlaySFX("GUI_ChangeSkillTreeTab", default(Vector3), 0.5f, 1.0f);
		}
	}
    public void ClickedOnCraftingMenu_RefiningTab_PageTab(int pageNumber)
    {
        if(pageNumber == 1)
        {
            craftingMenu_Refining_Page1Reference.SetActive(true);
            craftingMenu_Refining_Page2Reference.SetActive(false);
			craftingMenu_Refining_Page3Reference.SetActive(false);
			craftingMenu_RefiningTab_Page1Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[0];
			craftingMenu_RefiningTab_Page2Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[3];
			craftingMenu_RefiningTab_Page3Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[5];
			referenceAudioScript.PlaySFX("GUI_ChangeCraftingTab", default(Vector3), 0.5f, 1.0f);
        }
        else if(pageNumber == 2)
        {
			craftingMenu_Refining_Page1Reference.SetActive(false);
			craftingMenu_Refining_Page2Reference.SetActive(true);
			craftingMenu_Refining_Page3Reference.SetActive(false);
			craftingMenu_RefiningTab_Page1Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[1];
			craftingMenu_RefiningTab_Page2Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[2];
			craftingMenu_RefiningTab_Page3Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[5];
			referenceAudioScript.PlaySFX("GUI_ChangeCraftingTab", default(Vector3), 0.5f, 1.0f);
		}
		else if (pageNumber == 3)
		{
			craftingMenu_Refining_Page1Reference.SetActive(false);
			craftingMenu_Refining_Page2Reference.SetActive(false);
			craftingMenu_Refining_Page3Reference.SetActive(true);
			craftingMenu_RefiningTab_Page1Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[1];
			craftingMenu_RefiningTab_Page2Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[3];
			craftingMenu_RefiningTab_Page3Reference.GetComponent<Image>().sprite = craftingMenuPageTabSprites[4];
			referenceAudioScript.PlaySFX("GUI_ChangeCraftingTab", default(Vector3), 0.5f, 1.0f);
		}
	}

    //Crafting Menu
    public void ClickedOnCraftingMenu_RefiningTab(bool sfx = true)
    {
        currentCraftingTabOpen = 0;
        craftingMenu_RefiningTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[0];
        craftingMenu_ItemsTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[3];
        craftingMenu_FurnitureTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[5];
        craftingMenu_RefiningWindowReference.SetActive(true);
        craftingMenu_ItemsWindowReference.SetActive(false);
        craftingMenu_FurnitureWindowReference.SetActive(false);
        if (sfx)
        {
            referenceAudioScript.PlaySFX("GUI_ChangeCraftingTab", default(Vector3), 0.5f, 1.0f);
        }
    }
    public void ClickedOnCraftingMenu_ItemsTab(bool sfx = true)
    {
        currentCraftingTabOpen = 1;
        craftingMenu_RefiningTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[1];
        craftingMenu_ItemsTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[2];
        craftingMenu_FurnitureTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[5];
        craftingMenu_RefiningWindowReference.SetActive(false);
        craftingMenu_ItemsWindowReference.SetActive(true);
        craftingMenu_FurnitureWindowReference.SetActive(false);
        if (sfx)
        {
            referenceAudioScript.PlaySFX("GUI_ChangeCraftingTab", default(Vector3), 0.5f, 1.0f);
        }
    }
    public void ClickedOnCraftingMenu_FurnitureTab(bool sfx = true)
    {
        currentCraftingTabOpen = 2;
        craftingMenu_RefiningTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[1];
        craftingMenu_ItemsTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[3];
        craftingMenu_FurnitureTabReference.GetComponent<Image>().sprite = craftingMenuTabSprites[4];
        craftingMenu_RefiningWindowReference.SetActive(false);
        craftingMenu_ItemsWindowReference.SetActive(false);
        craftingMenu_FurnitureWindowReference.SetActive(true);
        if (sfx)
        {
            referenceAudioScript.PlaySFX("GUI_ChangeCraftingTab", default(Vector3), 0.5f, 1.0f);
        }
    }

    //Character Selection Screen
    public void PlayCharacterSelectionSFX(int sfxType = 0)
    {
        if (sfxType != 0)
        {
            referenceAudioScript.PlaySFX("Title Select", default(Vector3), 0.5f, 1.0f);
        }
    }
    public void CharacterSelectionScreen_ResetToDefault()
    {
        if(playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }
        playerStatsReference.faceType = 0;
		playerStatsReference.eyebrowsType = 0;
		playerStatsReference.bodyType = 0;
		playerStatsReference.bodyShirtType = 0;
		playerStatsReference.hairType = 0;

		playerStatsReference.gender = "Male";

        InitializePremadeSkinColor();
		InitializePremadeHairColor();
		InitializePremadeShirtColor();
		InitializePremadePantsColor();
		InitializePremadeShoesColor();

		ClickOnPremadeSkinColor(0);
		ClickOnPremadeHairColor(0);
		ClickOnPremadeShirtColor(0);
		ClickOnPremadePantsColor(0);
		ClickOnPremadeShoesColor(0);
	}
    public void CharacterSelectionScreen_RandomizeCharacter(int sfxType = 0)
    {
        if (playerStatsReference == null)
        {
            playerStatsReference = playerReference.GetComponent<playerStats>();
        }
        playerStatsReference.hairColorType = UnityEngine.Random.Range(0, CharacterSelection_HairColor_MaxRange);
        playerStatsReference.bodyShirtColorType = UnityEngine.Random.Range(0, CharacterSelection_BodyShirtColor_MaxRange);
        playerStatsReference.bodyColorType = UnityEngine.Random.Range(0, CharacterSelection_BodyColor_MaxRange);
        playerStatsReference.pantsColorType = UnityEngine.Random.Range(0, CharacterSelection_PantsColor_MaxRange);
        playerStatsReference.eyeColorType = UnityEngine.Random.Range(0, CharacterSelection_EyeColor_MaxRange);
        playerStatsReference.shoesColorType = UnityEngine.Random.Range(0, CharacterSelection_ShoesColor_MaxRange);
        playerStatsReference.skinColorType = UnityEngine.Random.Range(0, CharacterSelection_SkinColor_MaxRange);
		
		playerStatsReference.pantsType = 0;
		if (playerStatsReference.gender.Equals("Male"))
        {
			playerStatsReference.hairType = UnityEngine.Random.Range(0, CharacterSelection_Hair_MaxRange + 1);
		}
        else
        {
			playerStatsReference.hairType = UnityEngine.Random.Range(0, CharacterSelection_HairFemale_MaxRange + 1);
		}

		playerStatsReference.faceType = UnityEngine.Random.Range(0, CharacterSelection_Face_MaxRange + 1);
        CharacterSelectionScreen_SetFaceDetails();
		CharacterSelectionScreen_SetColorsBasedOnType();

        referenceAudioScript.PlaySFX("Shake Dice", default(Vector3), 0.5f, 1.0f);

	}
}
