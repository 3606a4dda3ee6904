/*
 * Spawns on-screen feedback (reaction icons above objects, particle-based damage, heal, miss and
 * energy numbers), experience and stat orbs, and delayed bomb drops, and handles the keyboard
 * shortcuts that toggle menus. A number is shown by instantiating a particle prefab and replacing
 * its material's main texture with the entry at index damageAmt of the matching texture array. The
 * shortcut handlers share clickDelayCounter as a debounce: each acts only once it exceeds
 * clickDelayCounterDelay, and resets it to -10 after opening or closing a menu. Thrown items wait
 * in thrownItems until RetrieveThrownItem restores their icons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Torvatra.WelroRex;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{



	/// <summary>
	/// Hidden by TurnOffTileIndicators together with the grid decal and the decal manager object.
	/// </summary>
	public GameObject blueprintVisualizationReference;


	public GameObject ExclamationMark_Effect_Prefab;

	public GameObject QuestionMark_Effect_Prefab;

	public GameObject Heart_Effect_Prefab;

	public GameObject Mating_Effect_Prefab;

	public GameObject petInformationTextReference;


	public GameObject GenericCrit_Prefab;

	public GameObject referenceTo_InventoryParent;


	/// <summary>
	/// Reset to 0 together with clickDelayCounter whenever the pet stats view is toggled.
	/// </summary>
	public int miningClickDelayCounter;



	/// <summary>
	/// Indexed directly by the amount for type 200 in AddDamageEffect, so it needs an entry for
	/// every amount from 0 to 99 that can arrive.
	/// </summary>
	public Texture[] energyTextures;

	public GameObject Energy_Effect_Prefab;

	public GameObject GrandpasJournalReference;

	public GameObject CardsMenuReference;

	public GameObject Damage_InFront_Effect_Prefab;

	public GameObject DamageRed_InFront_Effect_Prefab;

	public GameObject DamageCrit_InFront_Effect_Prefab;

	public GameObject DamageCritRed_InFront_Effect_Prefab;

	[Header("Inventory Shortcuts")]
	public GameObject referenceToCalendar;



	public TileIndicatorDecalManager tileIndicatorDecalManagerReference;

	public GameObject tileIndicatorDecalManagerGameObjectReference;

	public GameObject refGridDecal;


	[Header("Combat and Pet Prefabs")]
	public GameObject Small_ExperienceOrb_Prefab;

	public GameObject Medium_ExperienceOrb_Prefab;

	public GameObject Large_ExperienceOrb_Prefab;

	public GameObject HealthOrb_Prefab;

	public GameObject EnergyOrb_Prefab;

	public GameObject HappinessOrb_Prefab;

	public GameObject Damage_Effect_Prefab;

	/// <summary>
	/// Entry i is the texture for the number i; used by types 0, 10 and 100 of AddDamageEffect and
	/// type 100 of AddDamageEffectV3.
	/// </summary>
	public Texture[] damageTextures;

	public GameObject DamageRed_Effect_Prefab;

	public Texture[] damageRedTextures;

	public GameObject DamageCrit_Effect_Prefab;

	public Texture[] damageCritTextures;

	public GameObject DamageCritRed_Effect_Prefab;

	public Texture[] damageCritRedTextures;

	public GameObject Heal_Damage_Effect_Prefab;

	/// <summary>
	/// Only amounts up to 20 are looked up here, so this array needs at most 21 entries.
	/// </summary>
	public Texture[] healDamageTextures;

	public GameObject Missed_Effect_Prefab;

	public GameObject MissedGreen_Effect_Prefab;


	public GameObject selectedHotbarGameObject { get; set; }

	/// <summary>
	/// Restores the first thrown item whose name matches, giving its icon back the atlas sprite of
	/// that name and marking it usable. Single throws unless exactly one sprite in the atlas has
	/// that name.
	/// </summary>
	public void RetrieveThrownItem(string itemName)
	{
		foreach (ItemData item in thrownItems)
		{
			if (item.itemName == itemName)
			{
				Sprite sprite = referenceIconAtlas_itemSprites.Single((Sprite s) => s.name == itemName);
				item.GetComponent<Image>().sprite = sprite;
				item.IsNotUsable = false;
				// Removing from the list being enumerated makes the next step of the foreach
				// throw, so the break straight after is required.
				thrownItems.Remove(item);
				break;
			}
		}
	}

	/// <summary>
	/// Restores every thrown item, has MungerCatchController destroy the thrown object, and only
	/// then empties the list, because clearing it inside the loop would invalidate the enumeration.
	/// </summary>
	public void RetrieveThrownItem()
	{
		foreach (ItemData thrownItem in thrownItems)
		{
			Sprite sprite = referenceIconAtlas_itemSprites.Single((Sprite s) => s.name == thrownItem.itemName);
			thrownItem.GetComponent<Image>().sprite = sprite;
			thrownItem.IsNotUsable = false;
		}
		MungerCatchController.inst.DestroyThrownObject();
		thrownItems.Clear();
	}

	/// <summary>
	/// Casts a ray from the camera through the current mouse position and checks every 2D collider
	/// it crosses within 40 units. Returns true on the first hit that is within the player's
	/// interaction range and carries an npcAnimation component.
	/// </summary>
	private bool ReturnTrueIfMouseCollisionWithNPC()
	{
		RaycastHit2D[] rayIntersectionAll = Physics2D.GetRayIntersectionAll(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), 40f);
		for (int i = 0; i < rayIntersectionAll.Length; i++)
		{
			// The bool cast uses Unity's object conversion, which is false when GetComponent finds
			// no npcAnimation.
			if (RayWithinPlayerInteractionRange(rayIntersectionAll[i]) && (bool)rayIntersectionAll[i].transform.GetComponent<npcAnimation>())
			{
				return true;
			}
		}
		return false;
	}

	public void TurnOffTileIndicators()
	{
		blueprintVisualizationReference.transform.gameObject.SetActive(false);
		tileIndicatorDecalManagerReference.DisableTileIndicator();
		refGridDecal.SetActive(false);
		tileIndicatorDecalManagerGameObjectReference.SetActive(false);
	}

	/// <summary>
	/// Spawns the reaction prefab 1.5 units above the target and 0.1 lower on z. A type value not
	/// matched here spawns nothing but still plays the sound. Passing type 1 silences the "Pickup
	/// Item" sound; any other value plays it.
	/// </summary>
	public void AddReactionEffect(GameObject tempGameObject, ReactionEffectTypes tempType, int type = 0)
	{
		// All-zero, so it adds no offset to the spawn positions.
		Vector3 vector = new Vector3(0f, 0f, 0f);
		if (tempType.Equals(ReactionEffectTypes.ExclamationMark))
		{
			UnityEngine.Object.Instantiate(ExclamationMark_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 1.5f, -0.1f) + vector, Quaternion.identity);
		}
		else if (tempType.Equals(ReactionEffectTypes.QuestionMark))
		{
			UnityEngine.Object.Instantiate(QuestionMark_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 1.5f, -0.1f) + vector, Quaternion.identity);
		}
		else if (tempType.Equals(ReactionEffectTypes.Heart))
		{
			UnityEngine.Object.Instantiate(Heart_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 1.5f, -0.1f) + vector, Quaternion.identity);
		}
		else if (tempType.Equals(ReactionEffectTypes.Mating))
		{
			UnityEngine.Object.Instantiate(Mating_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 1.5f, -0.1f) + vector, Quaternion.identity);
		}
		if (type != 1)
		{
			referenceAudioScript.PlaySFX("Pickup Item");
		}
	}

	/// <summary>
	/// Must be run through StartCoroutine; after the wait it calls AddReactionEffect with the
	/// default type 0, so the sound always plays.
	/// </summary>
	public IEnumerator Delay_AddReactionEffect(float delayAmt, GameObject tempGameObject2, ReactionEffectTypes tempType)
	{
		yield return new WaitForSeconds(delayAmt);
		AddReactionEffect(tempGameObject2, tempType);
	}

	/// <summary>
	/// The type code picks both the prefab and the texture array: 0 and 10 plain, 1 and 11 red, 2
	/// crit, 3 crit red, 4 heal, 5 and 6 miss, 100 to 103 the in-front versions, and 200 energy.
	/// For example type 2 with damageAmt 45 spawns the crit prefab 0.6 above the target and shows
	/// damageCritTextures[45]. Amounts above the limit keep the prefab's own texture; amounts are
	/// used as indexes and so must not be negative. Other type codes spawn nothing.
	/// </summary>
	public void AddDamageEffect(GameObject tempGameObject, int damageAmt, int type = 0)
	{
		// Unity's null comparison is also true for an object that has already been destroyed, so
		// effects are never placed on a removed target.
		if (tempGameObject == null)
		{
			return;
		}
		// Height above the target for types 0 to 11; these are pushed 0.1 further on z, while
		// types 100 and above sit at the target's own height with z 0.1 lower.
		float num = 0.6f;
		if (type == 0)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(Damage_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				// Renderer.material returns a per-renderer copy, so setting the texture changes
				// only this spawned number and not the shared prefab material.
				gameObject.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageTextures[damageAmt]);
			}
		}
		else if (type == 1)
		{
			GameObject gameObject2 = UnityEngine.Object.Instantiate(DamageRed_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject2.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageRedTextures[damageAmt]);
			}
		}
		else if (type == 2)
		{
			GameObject gameObject3 = UnityEngine.Object.Instantiate(DamageCrit_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject3.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageCritTextures[damageAmt]);
			}
		}
		else if (type == 3)
		{
			GameObject gameObject4 = UnityEngine.Object.Instantiate(DamageCritRed_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject4.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageCritRedTextures[damageAmt]);
			}
		}
		else if (type == 4)
		{
			GameObject gameObject5 = UnityEngine.Object.Instantiate(Heal_Damage_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
			// Heal numbers only have textures for 0 to 20; larger heals show the prefab's default
			// texture.
			if (damageAmt <= 20)
			{
				gameObject5.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", healDamageTextures[damageAmt]);
			}
		}
		else if (type == 5)
		{
			// Miss effects carry no number, so damageAmt is ignored for types 5 and 6.
			UnityEngine.Object.Instantiate(Missed_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
		}
		else if (type == 6)
		{
			UnityEngine.Object.Instantiate(MissedGreen_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
		}
		else if (type == 10)
		{
			GameObject gameObject6 = UnityEngine.Object.Instantiate(Damage_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject6.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageTextures[damageAmt]);
			}
		}
		else if (type == 11)
		{
			GameObject gameObject7 = UnityEngine.Object.Instantiate(DamageRed_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, num, 0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject7.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageRedTextures[damageAmt]);
			}
		}
		else if (type == 100)
		{
			GameObject gameObject8 = UnityEngine.Object.Instantiate(Damage_InFront_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 0f, -0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject8.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageTextures[damageAmt]);
			}
		}
		else if (type == 101)
		{
			GameObject gameObject9 = UnityEngine.Object.Instantiate(DamageRed_InFront_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 0f, -0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject9.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageRedTextures[damageAmt]);
			}
		}
		else if (type == 102)
		{
			GameObject gameObject10 = UnityEngine.Object.Instantiate(DamageCrit_InFront_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 0f, -0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject10.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageCritTextures[damageAmt]);
			}
		}
		else if (type == 103)
		{
			GameObject gameObject11 = UnityEngine.Object.Instantiate(DamageCritRed_InFront_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 0f, -0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject11.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageCritRedTextures[damageAmt]);
			}
		}
		else if (type == 200)
		{
			GameObject gameObject12 = UnityEngine.Object.Instantiate(Energy_Effect_Prefab, tempGameObject.transform.position + new Vector3(0f, 0f, -0.1f), Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject12.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", energyTextures[damageAmt]);
			}
		}
	}

	/// <summary>
	/// Loads the prefab at "Items/" plus bombName through Spawn.Load, places it at the given
	/// position as a one-item stack, and parents it under the scene data object. Renaming it to
	/// bombName drops the "(Clone)" suffix Instantiate adds, so its name matches its itemName.
	/// </summary>
	public void DropBombAtPos(string bombName = "", Vector3 tempVector3 = default(Vector3))
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Spawn.Load("Items/" + bombName), tempVector3, Quaternion.identity);
		gameObject.transform.GetComponent<ItemData>().itemName = bombName;
		gameObject.transform.GetComponent<ItemData>().stackAmt = 1;
		gameObject.transform.parent = referenceToSceneData.transform;
		gameObject.name = bombName;
	}

	/// <summary>
	/// Waits delayTime2 seconds, 0.5 by default, then drops the bomb; it must be started as a
	/// coroutine.
	/// </summary>
	public IEnumerator DropBombAtPos_IEnumerator(float delayTime2 = 0.5f, string bombName = "", Vector3 tempVector3 = default(Vector3))
	{
		yield return new WaitForSeconds(delayTime2);
		DropBombAtPos(bombName, tempVector3);
	}

	/// <summary>
	/// Variant for a world position rather than an object; the position is moved 0.1 lower on z
	/// first, as the in-front types of AddDamageEffect do. Only types 100 to 103 and 200 are
	/// handled, and here 200 spawns GenericCrit_Prefab with no number texture instead of an energy
	/// number.
	/// </summary>
	public void AddDamageEffectV3(Vector3 tempVector3, int damageAmt, int type = 0)
	{
		tempVector3 += new Vector3(0f, 0f, -0.1f);
		if (type == 100)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(Damage_InFront_Effect_Prefab, tempVector3, Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageTextures[damageAmt]);
			}
		}
		else if (type == 101)
		{
			GameObject gameObject2 = UnityEngine.Object.Instantiate(DamageRed_InFront_Effect_Prefab, tempVector3, Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject2.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageRedTextures[damageAmt]);
			}
		}
		else if (type == 102)
		{
			GameObject gameObject3 = UnityEngine.Object.Instantiate(DamageCrit_InFront_Effect_Prefab, tempVector3, Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject3.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageCritTextures[damageAmt]);
			}
		}
		else if (type == 103)
		{
			GameObject gameObject4 = UnityEngine.Object.Instantiate(DamageCritRed_InFront_Effect_Prefab, tempVector3, Quaternion.identity);
			if (damageAmt <= 99)
			{
				gameObject4.GetComponent<ParticleSystemRenderer>().material.SetTexture("_MainTex", damageCritRedTextures[damageAmt]);
			}
		}
		else if (type == 200)
		{
			UnityEngine.Object.Instantiate(GenericCrit_Prefab, tempVector3, Quaternion.identity);
		}
	}

	public void ChanceToDropExperienceOrbs(Vector3 tempPos)
	{
		// Integer Random.Range excludes its upper bound, so this is 0 or 1: a 1 in 2 chance of a
		// small orb. The medium roll below is independent (1 in 10), so one drop can give none,
		// one or both orbs.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			SpawnExperienceOrb(tempPos, ExperienceOrb_Suction.types.Small);
		}
		if (UnityEngine.Random.Range(0, 10) == 0)
		{
			SpawnExperienceOrb(tempPos, ExperienceOrb_Suction.types.Medium);
		}
	}

	/// <summary>
	/// Offsets the spawn by a random x and z in -0.5 to 0.5 and raises it 0.25, then pushes the orb
	/// with an impulse of four times the same x and z and four times a y of 0.5 to 1. For example x
	/// = 0.3 puts the orb 0.3 to the side and kicks it with 1.2 in that direction and 2 to 4
	/// upward, so orbs fly outward from where they spawned.
	/// </summary>
	public void SpawnExperienceOrb(Vector3 tempPos, ExperienceOrb_Suction.types type)
	{
		float x = UnityEngine.Random.Range(-0.5f, 0.5f);
		float y = UnityEngine.Random.Range(0.5f, 1f);
		float z = UnityEngine.Random.Range(-0.5f, 0.5f);
		tempPos += new Vector3(x, 0.25f, z);
		GameObject gameObject = null;
		if (type.Equals(ExperienceOrb_Suction.types.Small))
		{
			gameObject = UnityEngine.Object.Instantiate(Small_ExperienceOrb_Prefab, tempPos, Quaternion.identity);
		}
		else if (type.Equals(ExperienceOrb_Suction.types.Medium))
		{
			gameObject = UnityEngine.Object.Instantiate(Medium_ExperienceOrb_Prefab, tempPos, Quaternion.identity);
		}
		else if (type.Equals(ExperienceOrb_Suction.types.Large))
		{
			gameObject = UnityEngine.Object.Instantiate(Large_ExperienceOrb_Prefab, tempPos, Quaternion.identity);
		}
		else if (type.Equals(ExperienceOrb_Suction.types.Health))
		{
			gameObject = UnityEngine.Object.Instantiate(HealthOrb_Prefab, tempPos, Quaternion.identity);
		}
		else if (type.Equals(ExperienceOrb_Suction.types.Energy))
		{
			gameObject = UnityEngine.Object.Instantiate(EnergyOrb_Prefab, tempPos, Quaternion.identity);
		}
		else if (type.Equals(ExperienceOrb_Suction.types.Happiness))
		{
			gameObject = UnityEngine.Object.Instantiate(HappinessOrb_Prefab, tempPos, Quaternion.identity);
		}
		gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(x * 4f, y * 4f, z * 4f), ForceMode.Impulse);
	}

	private IEnumerator AdjustedCameraAngle_IEnumerator()
	{
		yield return new WaitForSeconds(5f);
	}

	/// <summary>
	/// Blocked during the intro with a pop-up. Otherwise, with at least one pet, it clears the five
	/// text children of the pet information object and toggles the large GUI of the first pet: it
	/// opens when referencePetGUILarge is null and otherwise closes all menus. Nothing happens when
	/// there is no pet.
	/// </summary>
	public void OpenClosePetStats()
	{
		if (currentlyDoingIntro)
		{
			addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			return;
		}
		if (petsReference.transform.childCount > 0)
		{
			clickDelayCounter = 0;
			miningClickDelayCounter = 0;
			petInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = "";
			petInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = "";
			petInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			petInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			petInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			CreatureStats component = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
			if (component.referencePetGUILarge == null)
			{
				referenceAudioScript.PlaySFX("Open Pet Stats GUI");
				component.openFullPetGUI();
			}
			else
			{
				referenceAudioScript.PlaySFX("Close Pet Stats Menu");
				closeAllMenus();
			}
		}
	}

	/// <summary>
	/// Allows a shortcut to open a menu only when an inventory may be opened, the inventory parent
	/// is active, the player state is Nothing, gameState is 50 and the player is not typing.
	/// </summary>
	private bool ForKeyBinding_CanOpenMenu()
	{
		if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && referenceTo_InventoryParent.activeSelf && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && gameState == 50 && !isTyping)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Toggles the inventory. Other menus are closed before it opens so only one is shown.
	/// </summary>
	public void CallKeyBinding_OpenInventory()
	{
		if (clickDelayCounter > clickDelayCounterDelay)
		{
			if (inventoryOpen)
			{
				closeInventory(sfx: true, tDoUnPause: true);
				// -10 puts the counter below the threshold, so repeated presses are ignored until
				// it exceeds clickDelayCounterDelay again.
				clickDelayCounter = -10;
			}
			else if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && ForKeyBinding_CanOpenMenu())
			{
				closeAllMenus();
				clickDelayCounter = -10;
				openInventory();
			}
		}
	}

	/// <summary>
	/// Opens the journal on tab 5. When the journal is already showing, on any tab, this key closes
	/// all menus instead of switching tabs; the journal, map and crafting keys share this rule.
	/// </summary>
	public void CallKeyBinding_OpenCrafting()
	{
		if (currentlyDoingIntro)
		{
			addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			return;
		}
		if (clickDelayCounter > clickDelayCounterDelay)
		{
			if (currentlyDoingIntro)
			{
				addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			}
			else if (GrandpasJournalReference.activeSelf)
			{
				closeAllMenus();
				clickDelayCounter = -10;
			}
			else if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && ForKeyBinding_CanOpenMenu())
			{
				// The journal is opened before its tab is selected, and the tab number decides
				// which page this shortcut shows.
				OpenCloseGrandpasJournalMenu();
				ClickOnGrandpasOldJournalTabButton(5);
				clickDelayCounter = -10;
			}
		}
	}

	/// <summary>
	/// Same debounce and gating as the other shortcuts, toggling the cards menu by its own active
	/// state.
	/// </summary>
	public void CallKeyBinding_OpenCardMenu()
	{
		if (currentlyDoingIntro)
		{
			addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			return;
		}
		if (clickDelayCounter > clickDelayCounterDelay)
		{
			if (currentlyDoingIntro)
			{
				addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			}
			else if (CardsMenuReference.activeSelf)
			{
				closeAllMenus();
				clickDelayCounter = -10;
			}
			else if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && ForKeyBinding_CanOpenMenu())
			{
				OpenCardMenu();
				clickDelayCounter = -10;
			}
		}
	}

	/// <summary>
	/// Opens the journal on tab 0, or closes all menus if the journal is already active.
	/// </summary>
	public void CallKeyBinding_OpenJournal()
	{
		if (currentlyDoingIntro)
		{
			addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			return;
		}
		if (clickDelayCounter > clickDelayCounterDelay)
		{
			if (currentlyDoingIntro)
			{
				addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			}
			else if (GrandpasJournalReference.activeSelf)
			{
				closeAllMenus();
				clickDelayCounter = -10;
			}
			else if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && ForKeyBinding_CanOpenMenu())
			{
				OpenCloseGrandpasJournalMenu();
				ClickOnGrandpasOldJournalTabButton(0);
				clickDelayCounter = -10;
			}
		}
	}

	/// <summary>
	/// Opens the journal on tab 3, or closes all menus if the journal is already active.
	/// </summary>
	public void CallKeyBinding_OpenMap()
	{
		if (currentlyDoingIntro)
		{
			addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			return;
		}
		if (clickDelayCounter > clickDelayCounterDelay)
		{
			if (currentlyDoingIntro)
			{
				addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			}
			else if (GrandpasJournalReference.activeSelf)
			{
				closeAllMenus();
				clickDelayCounter = -10;
			}
			else if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && ForKeyBinding_CanOpenMenu())
			{
				OpenCloseGrandpasJournalMenu();
				ClickOnGrandpasOldJournalTabButton(3);
				clickDelayCounter = -10;
			}
		}
	}

	/// <summary>
	/// Toggles the calendar, using its active state to choose between closing all menus and opening
	/// it.
	/// </summary>
	public void CallKeyBinding_OpenCalendar()
	{
		if (currentlyDoingIntro)
		{
			addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			return;
		}
		if (clickDelayCounter > clickDelayCounterDelay)
		{
			if (currentlyDoingIntro)
			{
				addPopUpToList("Player Face", 1, specialCase: true, "I can't do that now.");
			}
			else if (referenceToCalendar.activeSelf)
			{
				closeAllMenus();
				clickDelayCounter = -10;
			}
			else if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && ForKeyBinding_CanOpenMenu())
			{
				OpenCalendar();
				clickDelayCounter = -10;
			}
		}
	}
}
