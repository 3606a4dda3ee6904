/*
 * Handles a tillable mound that registers with InputUtility while enabled and swaps its sprite
 * between normal and snowy sets by season. Hits play a squash animation, roll for bonus items
 * spawned under the parent, and destroy the parent once hp runs out. LoadRockState and
 * SetRockStateBomb instead spend damage in refillable hp stages. DestroyThisRock frees the grid
 * tile, updates pathfinding and notifies pets before destroying the parent. Start caches the
 * Inventory, renderer, collider and TransitionScale that the other methods rely on.
 */
using System;
using System.Collections;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using UnityEngine;
using UnityEngine.Rendering;

public class InteractableMound : MonoBehaviour
{
	private void OnEnable()
	{
		InputUtility.mounds.Add(this);
	}

	private void OnDisable()
	{
		InputUtility.mounds.Remove(this);
	}

	/// <summary>
	/// Finds the new sprite by the name of the current one, then records the season in
	/// spriteSetToSeason so the swap only runs again when the season group changes.
	/// </summary>
	public void CheckToSetSeasonOfSprite()
	{
		if (this.inv != null)
		{
			// Seasons 0 to 2 use the normal set. A refresh happens when the last applied season
			// was the snowy season 3, or when the value is -1 or below, which forces a lookup.
			if (this.inv.currentSeason <= 2 && (this.spriteSetToSeason >= 3 || this.spriteSetToSeason <= -1))
			{
				string text = this.spriteRenderer.sprite.name;
				Sprite sprite = null;
				foreach (Sprite sprite2 in this.inv.EnvironmentalSprites)
				{
					if (sprite2.name == text)
					{
						sprite = sprite2;
						break;
					}
				}
				// When no sprite of that name exists, spriteSetToSeason stays unchanged, so the
				// lookup is tried again on the next call.
				if (sprite != null)
				{
					this.spriteRenderer.sprite = sprite;
					this.spriteSetToSeason = this.inv.currentSeason;
				}
			}
			// Snow is only applied outdoors; indoors the mound keeps its current sprite in season
			// 3.
			if (this.inv.currentSeason == 3 && this.spriteSetToSeason != 3 && !this.inv.ReturnTrueIfIndoors())
			{
				string text2 = this.spriteRenderer.sprite.name;
				Sprite sprite3 = null;
				foreach (Sprite sprite4 in this.inv.Snowy_EnvironmentalSprites)
				{
					if (sprite4.name == text2)
					{
						sprite3 = sprite4;
						break;
					}
				}
				if (sprite3 != null)
				{
					this.spriteRenderer.sprite = sprite3;
					this.spriteSetToSeason = this.inv.currentSeason;
				}
			}
		}
	}

	private void Start()
	{
		this.petsReference = GameObject.FindWithTag("FollowingPets");
		this.spriteRenderer = base.GetComponent<SpriteRenderer>();
		this.inv = GameLoopHelper.inst.GetInventory();
		this.playerStats = GameObject.FindWithTag("Player").GetComponent<playerStats>();
		// SetHPStatsForMounds below overwrites this value.
		this.hp = this.hpToDamage;
		this.TransitionScaleRef = base.transform.parent.GetComponent<TransitionScale>();
		this.PolygonCollider2DRef = base.GetComponent<PolygonCollider2D>();
		base.GetComponent<Renderer>().shadowCastingMode = ShadowCastingMode.On;
		this.SetHPStatsForMounds();
		this.computeBonusLateUpdate = false;
	}

	private void SetHPStatsForMounds()
	{
		// With hpMult 1.5, hp and hpToDamage both become (int)22.5 = 22.
		this.hp = (int)(15f * this.hpMult);
		this.hpToDamage = (int)(15f * this.hpMult);
		this.stagehp = 12;
	}

	public void OnDestroy()
	{
		if (this.inv != null)
		{
			// Zone 100 is the intro. Breaking a mound while the roadblock is active advances its
			// quest, and the next cutscene starts once at most one child of the roadblock remains.
			if (this.inv.currentZoneNumber == 100)
			{
				if (this.inv.introCutsceneRoadBlockadeRef.activeSelf)
				{
					this.inv.AddToCardQuestValue("Roadblock Tutorial Quest", 1, 0);
				}
				if (this.inv.introCutsceneRoadBlockadeRef.transform.childCount <= 1 && this.inv.doingIntroCutscene)
				{
					this.inv.StartCutscene_Intro_1();
				}
			}
			try
			{
				// Frees the grid cell under the parent; indices outside the grid throw, and the
				// catch only prints.
				this.inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(base.transform.parent.transform.position.x), (int)Mathf.Floor(base.transform.parent.transform.position.z)] = false;
			}
			catch
			{
				MonoBehaviour.print("Error");
			}
			// Linked scene objects are switched on or off when the mound goes away.
			if (this.OnDestroy_ActivateThis != null)
			{
				this.OnDestroy_ActivateThis.SetActive(true);
			}
			if (this.OnDestroy_DisableThis != null)
			{
				this.OnDestroy_DisableThis.SetActive(false);
			}
			if (this.OnDestroy_DisableThis2 != null)
			{
				this.OnDestroy_DisableThis2.SetActive(false);
			}
		}
	}

	public IEnumerator delayedClickOn(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		this.clickedOn(1, "", 0, false);
		yield break;
	}

	/// <summary>
	/// Requires at least two TransitionScale components on the parent. The first squashes the
	/// parent from a start scale of (1,0,0), and the second squashes this object from (0,1,0).
	/// </summary>
	public void ScaleOnHit(int isCrit = 0)
	{
		if (this.TransitionScaleRef != null)
		{
			TransitionScale[] components = base.transform.parent.GetComponents<TransitionScale>();
			TransitionScale transitionScale = components[0];
			bool flag = true;
			// A new squash only starts when the first transition has no step or has reached
			// progress 1, so rapid hits do not restart it midway.
			if (transitionScale.CurrentTransitionStep != null)
			{
				if (transitionScale.CurrentTransitionStep.Progress == 1f)
				{
					flag = true;
				}
				else
				{
					flag = false;
				}
			}
			if (flag)
			{
				transitionScale.TransitionInConfig.Delay = 0f;
				transitionScale.Target = base.transform.parent.gameObject;
				transitionScale.InConfig.StartScale = new Vector3(1f, 0f, 0f);
				float num = 0.16f;
				// A critical hit uses the crit curves and lasts 0.16 × 1.4 = 0.224 seconds instead
				// of 0.16.
				if (isCrit == 1)
				{
					transitionScale.TransitionInConfig.AnimationCurve = this.inv.AnimationCurve1_HitInteractableFixture_Crit;
					transitionScale.TransitionInConfig.Duration = num * 1.4f;
				}
				else
				{
					transitionScale.TransitionInConfig.AnimationCurve = this.inv.AnimationCurve1_HitInteractableFixture;
					transitionScale.TransitionInConfig.Duration = num;
				}
				transitionScale.TransitionIn();
				TransitionScale transitionScale2 = components[1];
				transitionScale2.TransitionInConfig.Delay = 0f;
				transitionScale2.Target = base.gameObject;
				transitionScale2.InConfig.StartScale = new Vector3(0f, 1f, 0f);
				if (isCrit == 1)
				{
					transitionScale2.TransitionInConfig.AnimationCurve = this.inv.AnimationCurve2_HitInteractableFixture_Crit;
					transitionScale2.TransitionInConfig.Duration = num * 1.4f;
				}
				else
				{
					transitionScale2.TransitionInConfig.AnimationCurve = this.inv.AnimationCurve2_HitInteractableFixture;
					transitionScale2.TransitionInConfig.Duration = num;
				}
				transitionScale2.TransitionIn();
			}
		}
	}

	/// <summary>
	/// type 0 places the damage number at the player's interaction point and type 1 at the pet's;
	/// effect code 102 marks a critical hit and 100 a normal one.
	/// </summary>
	public void clickedOn(int hitAmt = 1, string specialCase = "", int type = 0, bool tempHitCriticalHit = false)
	{
		if (tempHitCriticalHit)
		{
			this.ScaleOnHit(1);
			if (type == 0)
			{
				this.inv.AddDamageEffectV3(this.inv.savedInteractionV3, hitAmt, 102);
			}
			else if (type == 1)
			{
				this.inv.AddDamageEffectV3(this.inv.savedPetInteractionV3, hitAmt, 102);
			}
		}
		else
		{
			this.ScaleOnHit(0);
			if (type == 0)
			{
				this.inv.AddDamageEffectV3(this.inv.savedInteractionV3, hitAmt, 100);
			}
			else if (type == 1)
			{
				this.inv.AddDamageEffectV3(this.inv.savedPetInteractionV3, hitAmt, 100);
			}
		}
		this.shaking = true;
		this.savedPosition = base.transform.position;
		this.computeBonusLateUpdate = true;
		// num holds the damage beyond the remaining hp; for example, hp 3 and hitAmt 5 give num 2.
		int num = 0;
		if (this.hp < hitAmt)
		{
			num = hitAmt - this.hp;
		}
		this.hp -= hitAmt;
		this.totalDamageTaken += hitAmt;
		// Each hit rolls for a bonus. The first bonus has a 1 in 2 chance, the second 1 in 14, and
		// later ones 1 in 50, because Random.Range with ints excludes the maximum.
		if (this.numberOfBonusesAdded == 0)
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				this.addBonusItem(false);
				this.numberOfBonusesAdded++;
			}
		}
		else if (this.numberOfBonusesAdded == 1)
		{
			if (UnityEngine.Random.Range(0, 14) == 0)
			{
				this.addBonusItem(false);
				this.numberOfBonusesAdded++;
			}
		}
		else if (this.numberOfBonusesAdded >= 2 && UnityEngine.Random.Range(0, 50) == 0)
		{
			this.addBonusItem(false);
			this.numberOfBonusesAdded++;
		}
		// With the card bonus, each hit also has a 1 in 20 chance of an extra bonus while no more
		// than three have been added.
		if (this.numberOfBonusesAdded <= 3 && this.inv.CardBonus_MoreMoundBonusItems >= 1 && UnityEngine.Random.Range(0, 20) == 0)
		{
			this.inv.addPopUpToList("Hoe", 1, true, "More Mound Bonus Items.", true, 215, false);
			this.addBonusItem(false);
			this.numberOfBonusesAdded++;
		}
		if (this.hp <= 0)
		{
			this.DestroyThisRock();
		}
		else if (num > 0)
		{
			if (specialCase.Equals("Loading"))
			{
				this.clickedOn(num, specialCase, 0, false);
			}
			else
			{
				this.clickedOn(num, "", 0, false);
			}
		}
		this.totalDamageTaken += hitAmt;
	}

	public void DestroyThisRock()
	{
		this.inv.AddToCardQuestValue("Tilling Quest", 1, 0);
		UnityEngine.Object.Instantiate<GameObject>(this.inv.hoeClickEffectPrefab, base.transform.position, Quaternion.identity);
		// Only bonus children whose alpha is high enough but still below 1 are turned into ground
		// pickups before the parent is destroyed.
		for (int i = 0; i < base.transform.parent.transform.childCount; i++)
		{
			if (base.transform.parent.transform.GetChild(i).transform.GetComponent<ClickOnBonusOnRock>() != null && base.transform.parent.transform.GetChild(i).transform.GetComponent<ClickOnBonusOnRock>().IsAlphaHighEnoughForDestroyingMainObject() && base.transform.parent.transform.GetChild(i).transform.GetComponent<ClickOnBonusOnRock>().AlphaIs() < 1f)
			{
				this.inv.spawnItemOnTerrainOnly(base.transform.parent.transform.GetChild(i).transform.GetComponent<ItemData>().itemName, base.transform.position + new Vector3(0f, 1f, 0f), true, 1f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, 0f, false, 1f);
			}
		}
		try
		{
			this.inv.groundGridReference.gridMapSimplified[(int)Mathf.Floor(base.transform.parent.transform.position.x), (int)Mathf.Floor(base.transform.parent.transform.position.z)] = false;
		}
		catch
		{
		}
		// The parent's layer is reset before the pathfinding update is told about the removal.
		base.transform.parent.gameObject.layer = 0;
		this.inv.referenceToAstarPath.UpdatePlacedFixture(base.transform.parent.gameObject);
		// destroyThis marks the mound as gone, which SetRockStateBomb checks so it does not
		// destroy it a second time.
		this.destroyThis = true;
		if (this.petsReference == null)
		{
			this.petsReference = GameObject.FindWithTag("FollowingPets");
		}
		// Each following pet checks whether its interaction target has run out of hp, since this
		// mound is about to disappear.
		if (this.petsReference.transform.childCount > 0)
		{
			for (int j = 0; j < this.petsReference.transform.childCount; j++)
			{
				this.petsReference.transform.GetChild(j).GetComponent<CreatureStats>().CheckIfInteractionTargetHasNoHP();
			}
		}
		UnityEngine.Object.Destroy(base.transform.parent.gameObject);
	}

	/// <summary>
	/// Damage is spent in stages. Each time hp drops to zero it refills to hpToDamage and stagehp
	/// falls by one, and any excess carries into a recursive call. For example, with hp 22 and
	/// hitAmt 30, num is 8, hp refills to 22, stagehp falls by one, and the recursion leaves hp at
	/// 14. This method never destroys the mound.
	/// </summary>
	public void LoadRockState(int hitAmt)
	{
		this.spriteRenderer = base.GetComponent<SpriteRenderer>();
		this.computeBonusLateUpdate = true;
		int num = 0;
		if (this.hp < hitAmt)
		{
			num = hitAmt - this.hp;
		}
		this.hp -= hitAmt;
		if (this.hp <= 0)
		{
			this.hp = this.hpToDamage;
			this.stagehp--;
		}
		if (num > 0)
		{
			this.LoadRockState(num);
		}
	}

	/// <summary>
	/// Works like LoadRockState, but spawns a bomb drop for each overflow and destroys the mound
	/// when stagehp reaches zero.
	/// </summary>
	public void SetRockStateBomb(int hitAmt)
	{
		this.spriteRenderer = base.GetComponent<SpriteRenderer>();
		this.computeBonusLateUpdate = true;
		int num = 0;
		if (this.hp < hitAmt)
		{
			num = hitAmt - this.hp;
		}
		this.hp -= hitAmt;
		if (this.hp <= 0)
		{
			this.hp = this.hpToDamage;
			this.stagehp--;
		}
		if (num > 0)
		{
			// The recursive call can already destroy the mound; the destroyThis check below keeps
			// the outer call from doing it again.
			this.SpawnBombDrops();
			this.SetRockStateBomb(num);
		}
		if (this.stagehp <= 0 && !this.destroyThis)
		{
			this.DestroyThisRock();
		}
	}

	public void SpawnBombDrops()
	{
		// There is a 1 in 2 chance of a drop, which is then Coal or Bone with equal odds.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			int num = 1;
			string tempName = "Bone";
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				tempName = "Coal";
			}
			UnityEngine.Random.Range(0, 4);
			if (num != 0)
			{
				this.inv.spawnItemOnTerrainOnly(tempName, base.transform.position + new Vector3(0f, 1f, 0f), true, 1f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, 0f, false, 1f);
			}
		}
	}

	public void addBonusItem(bool higherValueBonusItem = false)
	{
		if (this.hasBonusItems)
		{
			string text = this.inv.ReturnItemFromHoeing();
			// Range(0, 501) gives 0 to 500. 0 yields a legendary item (1 in 501), 1 to 9 a very
			// rare drop, 10 to 149 a rare item, and 150 to 500 a large worm item.
			if (higherValueBonusItem)
			{
				int num = UnityEngine.Random.Range(0, 501);
				if (num < 1)
				{
					text = this.inv.ReturnLegendaryEnemyItemName();
				}
				else if (num < 10)
				{
					text = this.inv.Return_VeryRare_Ogre_Drop();
				}
				else if (num < 150)
				{
					text = this.inv.ReturnRareEnemyItemName();
				}
				else
				{
					text = this.inv.ReturnLargeWormItemName();
				}
			}
			// The bounding box of the collider points starts at zero, so it always includes the
			// local origin.
			float num2 = 0f;
			float num3 = 0f;
			float num4 = 0f;
			float num5 = 0f;
			for (int i = 0; i < this.PolygonCollider2DRef.points.Length; i++)
			{
				if (this.PolygonCollider2DRef.points[i].x < num2)
				{
					num2 = this.PolygonCollider2DRef.points[i].x;
				}
				if (this.PolygonCollider2DRef.points[i].x > num3)
				{
					num3 = this.PolygonCollider2DRef.points[i].x;
				}
				if (this.PolygonCollider2DRef.points[i].y < num4)
				{
					num4 = this.PolygonCollider2DRef.points[i].y;
				}
				if (this.PolygonCollider2DRef.points[i].y > num5)
				{
					num5 = this.PolygonCollider2DRef.points[i].y;
				}
			}
			// The bottom is raised to at least 0.18, the sides shrink to 73% and the top to 85%.
			// For points with x from -1 to 1 and y from 0 to 2, the spawn area is x -0.73 to 0.73
			// and y 0.18 to 1.7.
			if (num4 < 0.18f)
			{
				num4 = 0.18f;
			}
			num2 *= 0.73f;
			num3 *= 0.73f;
			num5 *= 0.85f;
			float tempPosX = UnityEngine.Random.Range(num2, num3);
			float tempPosY = UnityEngine.Random.Range(num4, num5);
			this.LastBonusItemAdded_Name = text;
			this.spawnBonus(text, tempPosX, tempPosY, -0.04f, higherValueBonusItem);
		}
	}

	private void spawnBonus(string tempName, float tempPosX, float tempPosY, float tempPosZ, bool higherValueBonusItem = false)
	{
		if (this.hasBonusItems)
		{
			Vector3 b = new Vector3(tempPosX, tempPosY, tempPosZ);
			Vector3 vector = base.transform.parent.position + b;
			// The bonus is placed at the parent's position plus the offset and parented to the
			// mound's parent, so DestroyThisRock sees it as a sibling and the bonus is destroyed
			// with the parent.
			this.go = UnityEngine.Object.Instantiate<GameObject>(this.inv.referenceToBonusPrefab, vector, Quaternion.identity);
			ItemData component = this.go.GetComponent<ItemData>();
			component.itemName = tempName;
			component.setExtraItemInfo(tempName);
			component.setSprite();
			this.go.transform.parent = base.transform.parent;
			if (higherValueBonusItem)
			{
				// Higher-value bonuses start with their visibility raised by 0.69.
				this.go.GetComponent<ClickOnBonusOnRock>().increaseVisibility(0.69f);
			}
		}
	}

	/// <summary>
	/// Removes the parent's second child when its local height is above the top of the collider.
	/// </summary>
	private void handleBonusLogic()
	{
		if (base.transform.parent.childCount > 1)
		{
			float num = 0f;
			float num2 = 0f;
			for (int i = 0; i < this.PolygonCollider2DRef.points.Length; i++)
			{
				if (this.PolygonCollider2DRef.points[i].y > num)
				{
					num = this.PolygonCollider2DRef.points[i].y;
				}
				if (this.PolygonCollider2DRef.points[i].y < num2)
				{
					num2 = this.PolygonCollider2DRef.points[i].y;
				}
			}
			// When no collider point is above zero, the top is measured again starting from -100,
			// so shapes lying entirely below zero still get their real top.
			if (num == 0f)
			{
				num = -100f;
				for (int j = 0; j < this.PolygonCollider2DRef.points.Length; j++)
				{
					if (this.PolygonCollider2DRef.points[j].y > num)
					{
						num = this.PolygonCollider2DRef.points[j].y;
					}
				}
			}
			if (base.transform.parent.GetChild(1).transform.localPosition.y > num)
			{
				UnityEngine.Object.Destroy(base.transform.parent.GetChild(1).transform.gameObject);
			}
		}
	}

	public void hasRespawnedBonusToFalse()
	{
		this.hasSpawnedBonus = false;
	}

	/// <summary>
	/// Records the season the sprite was last set for; -1 or below forces a refresh.
	/// </summary>
	public int spriteSetToSeason;

	public int moundType;

	public bool onlyDropsItemsOnDestruction;

	public bool spawnDropsOnlyInFront;

	public GameObject OnDestroy_ActivateThis;

	public GameObject OnDestroy_DisableThis;

	public GameObject OnDestroy_DisableThis2;

	public bool hasSpawnedBonus;

	private bool computeBonusLateUpdate;

	[Header("References")]
	public GameObject DamageText;

	public UnityEngine.Object Stone;

	public GameObject petsReference;

	private Inventory inv;

	private SpriteRenderer spriteRenderer;

	private playerStats playerStats;

	private TransitionScale TransitionScaleRef;

	private PolygonCollider2D PolygonCollider2DRef;

	private int shakeCounter;

	private bool shaking;

	private Vector3 savedPosition;

	private bool mouseIsDown;

	public int numberOfBonusesAdded;

	public int totalDamageTaken;

	public bool destroyThis;

	private GameObject go;

	public bool hasBonusItems = true;

	[Header("Rock Information")]
	public int hp = 2;

	public int hpToDamage = 2;

	public int stagehp = 8;

	private int miningDelayCount = 7;

	private float interactionRange = 6f;

	public int widthOfTilesOccupied = 1;

	private float hpMult = 1.5f;

	public string LastBonusItemAdded_Name = "";
}
