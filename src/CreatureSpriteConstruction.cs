/*
 * Rolls a farm creature's visual genetics onto its parent CreatureStats, then turns those values
 * into colored, layered sprites for that creature type. RandomizeGenetics writes the random
 * colors, pattern indexes and appearance types. GenerateAllVisualGenetics picks a per-type
 * coroutine, which calls a CreateAll method. That method loads the type's textures, fills the
 * shared 25-slot colorArray through a SetColors method, and builds the animation sprites.
 * SetReferences must have run first so that inv, CreatureStatsReference and the sprite components
 * are set; Awake does this and most entry points repeat it. GenerateCowPortraitSprite reuses
 * colorArray and textureArrayReference as left by the cow path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 1591

public partial class CreatureSpriteConstruction : MonoBehaviour
{
	#region INITIALIZATION

	#endregion

	#region SPRITECONSTRUCTION

	/// <summary>
	/// Writes only the genetics fields that belong to the current CreatureType; types outside the
	/// horse, cow and chicken groups get only texture offsets. forAuction picks the rarity range
	/// for cow and chicken appearance, and calledFromDebugFunction overrides that range with the
	/// full one.
	/// </summary>
	public void RandomizeGenetics (bool calledFromDebugFunction = false, int forAuction = 0)
	{
		// Refreshes inv and the component references, because this can run before Awake, for
		// example on a freshly spawned creature.
		SetReferences();

		if (CreatureStatsReference == null)
		{
			Debug.Log("Stats Ref Was Null");
			
			// Tries the parent lookup once more after logging; nothing below checks for null
			// again, so a creature with no CreatureStats in its parents still fails at the next
			// line.
			CreatureStatsReference = GetComponentInParent<CreatureStats>();
		}

		// The integer overload of Random.Range excludes its upper bound, so each offset falls in
		// -6..6.
		CreatureStatsReference.textureOffsetX = UnityEngine.Random.Range(-6, 7);
		CreatureStatsReference.textureOffsetY = UnityEngine.Random.Range(-6, 7);

		// Colts and fillies are included here, so young horses roll the same colors as adults.
		if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt)
			)
		{
			// The float overload includes both bounds, so dividing by 255 gives channels of about
			// 0.59..1.0, for example 200/255 ≈ 0.78, which keeps the default body color light.
			Vector3 tempRandomColor = new Vector3(
				UnityEngine.Random.Range((float)150, (float)255) / (float)255,
				UnityEngine.Random.Range((float)150, (float)255) / (float)255,
				UnityEngine.Random.Range((float)150, (float)255) / (float)255);

			CreatureStatsReference.geneticBodyColorR = tempRandomColor.x;
			CreatureStatsReference.geneticBodyColorG = tempRandomColor.y;
			CreatureStatsReference.geneticBodyColorB = tempRandomColor.z;

			// Range(0, 4) yields 0..3, so about one roll in four replaces the light color with one
			// from 50..255 (about 0.2..1.0), which allows darker coats.
			if (UnityEngine.Random.Range(0, 4) == 0)
			{
				tempRandomColor = new Vector3(
					UnityEngine.Random.Range((float)50, (float)255) / (float)255,
					UnityEngine.Random.Range((float)50, (float)255) / (float)255,
					UnityEngine.Random.Range((float)50, (float)255) / (float)255);

				CreatureStatsReference.geneticBodyColorR = tempRandomColor.x;
				CreatureStatsReference.geneticBodyColorG = tempRandomColor.y;
				CreatureStatsReference.geneticBodyColorB = tempRandomColor.z;
			}

			tempRandomColor = new Vector3(
				UnityEngine.Random.Range((float)150, (float)255) / (float)255,
				UnityEngine.Random.Range((float)150, (float)255) / (float)255,
				UnityEngine.Random.Range((float)150, (float)255) / (float)255);

			CreatureStatsReference.horseManeColorR = tempRandomColor.x;
			CreatureStatsReference.horseManeColorG = tempRandomColor.y;
			CreatureStatsReference.horseManeColorB = tempRandomColor.z;

			// The same one-in-four reroll applies to the mane, independently of the body.
			if (UnityEngine.Random.Range(0, 4) == 0)
			{
				tempRandomColor = new Vector3(
					UnityEngine.Random.Range((float)50, (float)255) / (float)255,
					UnityEngine.Random.Range((float)50, (float)255) / (float)255,
					UnityEngine.Random.Range((float)50, (float)255) / (float)255);

				CreatureStatsReference.horseManeColorR = tempRandomColor.x;
				CreatureStatsReference.horseManeColorG = tempRandomColor.y;
				CreatureStatsReference.horseManeColorB = tempRandomColor.z;
			}

			// Mouth channels stay in 225..255 (about 0.88..1.0) unless the one-in-four reroll
			// below widens them to 150..255.
			tempRandomColor = new Vector3(
				UnityEngine.Random.Range((float)225, (float)255) / (float)255,
				UnityEngine.Random.Range((float)225, (float)255) / (float)255,
				UnityEngine.Random.Range((float)225, (float)255) / (float)255);

			CreatureStatsReference.horseMouthColorR = tempRandomColor.x;
			CreatureStatsReference.horseMouthColorG = tempRandomColor.y;
			CreatureStatsReference.horseMouthColorB = tempRandomColor.z;

			if (UnityEngine.Random.Range(0, 4) == 0)
			{
				tempRandomColor = new Vector3(
					UnityEngine.Random.Range((float)150, (float)255) / (float)255,
					UnityEngine.Random.Range((float)150, (float)255) / (float)255,
					UnityEngine.Random.Range((float)150, (float)255) / (float)255);

				CreatureStatsReference.horseMouthColorR = tempRandomColor.x;
				CreatureStatsReference.horseMouthColorG = tempRandomColor.y;
				CreatureStatsReference.horseMouthColorB = tempRandomColor.z;
			}
		}

		if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf)
			)
		{
			// Gives a pattern index of 0..9, which GenerateCowPortraitSprite adds to 7100 to pick
			// the pattern texture.
			CreatureStatsReference.bodyPatternType = UnityEngine.Random.Range(0, 10);

			// A single color is shared by the head and body patterns, so both always match after
			// this roll.
			Vector3 tempCowPatternColor = new Vector3(
				UnityEngine.Random.Range((float)0, (float)1),
				UnityEngine.Random.Range((float)0, (float)1),
				UnityEngine.Random.Range((float)0, (float)1));

			CreatureStatsReference.genetics_head_patternColorR = tempCowPatternColor.x;
			CreatureStatsReference.genetics_head_patternColorG = tempCowPatternColor.y;
			CreatureStatsReference.genetics_head_patternColorB = tempCowPatternColor.z;

			CreatureStatsReference.genetics_body_patternColorR = tempCowPatternColor.x;
			CreatureStatsReference.genetics_body_patternColorG = tempCowPatternColor.y;
			CreatureStatsReference.genetics_body_patternColorB = tempCowPatternColor.z;

			// 0 always gives the base cowType 0; 1 and 3 give 0..9; 2 gives 1..9, which excludes
			// the base look; 4 gives 5..9. Any other value keeps whatever cowType was already
			// stored.
			if (forAuction == 0)
			{
				CreatureStatsReference.cowType = 0;
			}
			else if (forAuction == 1)
			{
				CreatureStatsReference.cowType = UnityEngine.Random.Range(0, 10);
			}
			else if (forAuction == 2)
			{
				CreatureStatsReference.cowType = UnityEngine.Random.Range(1, 10);
			}
			else if (forAuction == 3)
			{
				CreatureStatsReference.cowType = UnityEngine.Random.Range(0, 10);
			}
			else if (forAuction == 4)
			{
				CreatureStatsReference.cowType = UnityEngine.Random.Range(5, 10);

				// Rarity level 4 also replaces the shared pattern color with a narrow band where
				// red and blue are 0.4..0.6 and green is 0..0.2.
				tempCowPatternColor = new Vector3(
					UnityEngine.Random.Range((float)0.4f, (float)0.6f),
					UnityEngine.Random.Range((float)0f, (float)0.2f),
					UnityEngine.Random.Range((float)0.4f, (float)0.6f));

				CreatureStatsReference.genetics_head_patternColorR = tempCowPatternColor.x;
				CreatureStatsReference.genetics_head_patternColorG = tempCowPatternColor.y;
				CreatureStatsReference.genetics_head_patternColorB = tempCowPatternColor.z;

				CreatureStatsReference.genetics_body_patternColorR = tempCowPatternColor.x;
				CreatureStatsReference.genetics_body_patternColorG = tempCowPatternColor.y;
				CreatureStatsReference.genetics_body_patternColorB = tempCowPatternColor.z;
			}

			// Runs after the auction ladder, so a debug call always ends with a full 0..9 cowType
			// even when forAuction is 4; the level-4 pattern color stays in place.
			if (calledFromDebugFunction)
			{
				CreatureStatsReference.cowType = UnityEngine.Random.Range(0, 10);
			}
		}

		if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick)
			)
		{
			// Each chicken color channel is a full 0..1 roll unless rarity level 4 replaces it
			// below.
			CreatureStatsReference.chickenBodyColorR = UnityEngine.Random.Range(0f, 1f);
			CreatureStatsReference.chickenBodyColorG = UnityEngine.Random.Range(0f, 1f);
			CreatureStatsReference.chickenBodyColorB = UnityEngine.Random.Range(0f, 1f);

			int randomApperance = 0;
			// In demo mode any of the 11 appearance types (0..10) can appear, and forAuction is
			// ignored.
			if(inv.isDemo)
			{
				randomApperance = UnityEngine.Random.Range(0, 11);
			}
			else
			{
				// Uses the same ladder as cowType, but over 0..10; values outside 0..4 leave
				// randomApperance at 0.
				if (forAuction == 0)
				{
					randomApperance = 0;
				}
				else if (forAuction == 1)
				{
					randomApperance = UnityEngine.Random.Range(0, 11);
				}
				else if (forAuction == 2)
				{
					randomApperance = UnityEngine.Random.Range(1, 11);
				}
				else if (forAuction == 3)
				{
					randomApperance = UnityEngine.Random.Range(0, 11);
				}
				else if (forAuction == 4)
				{
					randomApperance = UnityEngine.Random.Range(5, 11);

					// Level 4 narrows the body to red 0.8..1, green 0.6..0.8 and blue 0..0.2.
					CreatureStatsReference.chickenBodyColorR = UnityEngine.Random.Range(0.8f, 1f);
					CreatureStatsReference.chickenBodyColorG = UnityEngine.Random.Range(0.6f, 0.8f);
					CreatureStatsReference.chickenBodyColorB = UnityEngine.Random.Range(0f, 0.2f);
				}
			}

			if (calledFromDebugFunction)
			{
				randomApperance = UnityEngine.Random.Range(0, 11);
			}
			
			// Beak, head and body all take the one rolled value, so these three parts always
			// match, for example all 7.
			CreatureStatsReference.chickenBeakType = randomApperance;
			CreatureStatsReference.chickenHeadType = randomApperance;
			CreatureStatsReference.chickenBodyType = randomApperance;
		}
	}

	/// <summary>
	/// Re-resolves every cached reference each time it is called. The component lookups search this
	/// GameObject, except CreatureStats, which GetComponentInParent also looks for on ancestors.
	/// </summary>
	public void SetReferences()
	{	
		inv = GameLoopHelper.inst.GetInventory();

		SpriteMakerReference = GetComponent<SpriteMaker>();
		CreatureStatsReference = GetComponentInParent<CreatureStats>();
		SpriteRendererReference = GetComponent<SpriteRenderer>();
		CreatureAnimationReference = GetComponent<creatureAnimation>();
	}

	void Awake()
	{
		SetReferences();
	}

	/// <summary>
	/// Must run after the genetics have been rolled or loaded, because the SetColors methods read
	/// them. Creature types that are not listed start nothing.
	/// </summary>
	public void GenerateAllVisualGenetics()
	{
		SetReferences();

		if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare)
			)
		{
			// Only adult horse types take this branch; Colt and Filly use the baby-horse path
			// below.
			StartCoroutine(CreateAll_Horse_IEnumerator());
		}
		else if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) ||
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly)
			)
		{
			StartCoroutine(CreateAll_BabyHorse_IEnumerator());
		}
		else if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow)
			)
		{
			StartCoroutine(CreateAll_Cow_IEnumerator());
		}
		else if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull)
			)
		{
			StartCoroutine(CreateAll_Bull_IEnumerator());
		}
		else if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf)
			)
		{
			StartCoroutine(CreateAll_Calf_IEnumerator());
		}
		else if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken)
			)
		{
			StartCoroutine(CreateAll_Chicken_IEnumerator());
		}
		else if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster)
			)
		{
			StartCoroutine(CreateAll_Rooster_IEnumerator());
		}
		else if (
			CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick)
			)
		{
			StartCoroutine(CreateAll_Chick_IEnumerator());
		}
	}

	/// <summary>
	/// Unity runs a coroutine up to its first yield inside StartCoroutine. Each wrapper here does
	/// all its work before yield break, so the sprites are built before StartCoroutine returns and
	/// nothing happens on later frames.
	/// </summary>
	public IEnumerator CreateAll_Horse_IEnumerator()
	{
		CreateAll_Horse();
		yield break;
	}

	public IEnumerator CreateAll_BabyHorse_IEnumerator()
	{
		CreateAll_BabyHorse();
		yield break;
	}

	public IEnumerator CreateAll_Cow_IEnumerator()
	{
		CreateAll_Cow();
		yield break;
	}

	public IEnumerator CreateAll_Bull_IEnumerator()
	{
		CreateAll_Bull();
		yield break;
	}

	public IEnumerator CreateAll_Calf_IEnumerator()
	{
		CreateAll_Calf();
		yield break;
	}

	public IEnumerator CreateAll_Chicken_IEnumerator()
	{
		CreateAll_Chicken();
		yield break;
	}

	public IEnumerator CreateAll_Rooster_IEnumerator()
	{
		CreateAll_Rooster();
		yield break;
	}

	public IEnumerator CreateAll_Chick_IEnumerator()
	{
		CreateAll_Chick();
		yield break;
	}

	/// <summary>
	/// Each CreateAll follows the same order: ensure inv, mark the type's textures as created, load
	/// the texture table, fill colorArray, then generate sprites. Sprite generation reads both
	/// colorArray and the texture table, so the order must stay.
	/// </summary>
	public void CreateAll_Calf()
	{
		// Only inv is checked here; if it is set, the other references are assumed to have been
		// set by Awake or an earlier call.
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.calfTexturesCreated)
		{
			inv.calfTexturesCreated = true;
		}  

		// Calves share SetColors_Cow with cows and bulls but get their own texture table and
		// sprite generator.
		textureArrayReference = GameLoopHelper.inst.LoadAllCalfs();

		SetColors_Cow();

		GenerateCalfAnimationSprites();
	}

	public void CreateAll_Bull()
	{
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.bullTexturesCreated)
		{
			inv.bullTexturesCreated = true;
		}  

		textureArrayReference = GameLoopHelper.inst.LoadAllBulls();

		SetColors_Cow();

		GenerateCowAnimationSprites();

		// Bulls and roosters get the slash skill, cows, horses and chickens get the heal skill,
		// and calves and chicks get neither.
		CreatureStatsReference.skill_SlashSkill = 1;
	}

	public void CreateAll_Cow()
	{
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.cowTexturesCreated)
		{
			inv.cowTexturesCreated = true;
		}  

		textureArrayReference = GameLoopHelper.inst.LoadAllCows();

		SetColors_Cow();

		GenerateCowAnimationSprites();

		CreatureStatsReference.skill_HealSkill = 1;
	}

	public void CreateAll_Horse()
	{
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.HorseTexturesCreated)
		{
			Debug.Log("Entered if (!inv.HorseTexturesCreated)");

			inv.HorseTexturesCreated = true;
		}  

		// The horse paths prepare textures through the inventory's setup methods rather than a
		// GameLoopHelper loader, and do not assign textureArrayReference in this method.
		inv.HorseTexturePaths_Setup();
		inv.HorseLoadAllTextures_Setup();

		SetColors_Horse();

		GenerateHorseAnimationSprites();

		CreatureStatsReference.skill_HealSkill = 1;
	}

	public void CreateAll_BabyHorse()
	{
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.BabyHorseTexturesCreated)
		{
			Debug.Log("Entered if (!inv.BabyHorseTexturesCreated)");

			inv.BabyHorseTexturesCreated = true;
		}  

		inv.BabyHorseTexturePaths_Setup();
		inv.BabyHorseLoadAllTextures_Setup();

		SetColors_BabyHorse();

		GenerateBabyHorseAnimationSprites();

		CreatureStatsReference.skill_HealSkill = 1;
	}

	public void CreateAll_Chicken()
	{
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.chickenTexturesCreated)
		{
			inv.chickenTexturesCreated = true;
		}  

		textureArrayReference = GameLoopHelper.inst.LoadAllChickens();

		SetColors_Chicken();

		GenerateChickenAnimationSprites();

		CreatureStatsReference.skill_HealSkill = 1;
	}

	public void CreateAll_Chick()
	{		
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.chickTexturesCreated)
		{
			inv.chickTexturesCreated = true;
		}  

		textureArrayReference = GameLoopHelper.inst.LoadAllChicks();

		SetColors_Chick();

		GenerateChickAnimationSprites();
	}

	public void CreateAll_Rooster()
	{
		if(inv == null)
		{
			SetReferences();
		}	

		if(!inv.roosterTexturesCreated)
		{
			inv.roosterTexturesCreated = true;
		}  

		textureArrayReference = GameLoopHelper.inst.LoadAllRoosters();

		SetColors_Rooster();

		GenerateRoosterAnimationSprites();

		CreatureStatsReference.skill_SlashSkill = 1;
	}

	/// <summary>
	/// Rebuilds colorArray from scratch on each call: every slot starts as opaque white and only
	/// the body (6), mane (8) and mouth (17) slots take the creature's genetics. Slot indexes must
	/// match the layer order the horse sprite generator uses.
	/// </summary>
	public void SetColors_Horse()
	{
		colorArray = new Color[25];

		for (int i = 0; i < colorArray.Length; i++)
		{
			colorArray[i] = new Color();
			// Makes everything white by default
			colorArray[i].r = 1.0f;
			colorArray[i].g = 1.0f;
			colorArray[i].b = 1.0f;
			colorArray[i].a = 1.0f;

			if(i == 6)// Body
			{
				colorArray[i].r = (float)CreatureStatsReference.geneticBodyColorR;
				colorArray[i].g = (float)CreatureStatsReference.geneticBodyColorG;
				colorArray[i].b = (float)CreatureStatsReference.geneticBodyColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 8)// Mane
			{
				colorArray[i].r = (float)CreatureStatsReference.horseManeColorR;
				colorArray[i].g = (float)CreatureStatsReference.horseManeColorG;
				colorArray[i].b = (float)CreatureStatsReference.horseManeColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 17)// Mouth
			{
				colorArray[i].r = (float)CreatureStatsReference.horseMouthColorR;
				colorArray[i].g = (float)CreatureStatsReference.horseMouthColorG;
				colorArray[i].b = (float)CreatureStatsReference.horseMouthColorB;
				colorArray[i].a = 1.0f;
			}
		}
	}

	/// <summary>
	/// Identical slot layout to SetColors_Horse, kept separate for the baby-horse path.
	/// </summary>
	public void SetColors_BabyHorse()
	{
		colorArray = new Color[25];

		for (int i = 0; i < colorArray.Length; i++)
		{
			colorArray[i] = new Color();
			// Makes everything white by default
			colorArray[i].r = 1.0f;
			colorArray[i].g = 1.0f;
			colorArray[i].b = 1.0f;
			colorArray[i].a = 1.0f;

			if(i == 6)// Body
			{
				colorArray[i].r = (float)CreatureStatsReference.geneticBodyColorR;
				colorArray[i].g = (float)CreatureStatsReference.geneticBodyColorG;
				colorArray[i].b = (float)CreatureStatsReference.geneticBodyColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 8)// Mane
			{
				colorArray[i].r = (float)CreatureStatsReference.horseManeColorR;
				colorArray[i].g = (float)CreatureStatsReference.horseManeColorG;
				colorArray[i].b = (float)CreatureStatsReference.horseManeColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 17)// Mouth
			{
				colorArray[i].r = (float)CreatureStatsReference.horseMouthColorR;
				colorArray[i].g = (float)CreatureStatsReference.horseMouthColorG;
				colorArray[i].b = (float)CreatureStatsReference.horseMouthColorB;
				colorArray[i].a = 1.0f;
			}
		}
	}

	/// <summary>
	/// Cow slots 3, 6, 8 and 11 take the body color; slots 4, 7, 9 and 10 take the body pattern
	/// color; slot 12 takes the head pattern color. The other 16 of the 25 slots stay opaque white.
	/// </summary>
	public void SetColors_Cow()
	{
		colorArray = new Color[25];

		for (int i = 0; i < colorArray.Length; i++)
		{
			colorArray[i] = new Color();
			// Makes everything white by default
			colorArray[i].r = 1.0f;
			colorArray[i].g = 1.0f;
			colorArray[i].b = 1.0f;
			colorArray[i].a = 1.0f;

			if(i == 4)// Body_Pattern
			{
				colorArray[i].r = (float)CreatureStatsReference.genetics_body_patternColorR;
				colorArray[i].g = (float)CreatureStatsReference.genetics_body_patternColorG;
				colorArray[i].b = (float)CreatureStatsReference.genetics_body_patternColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 7)// Body_Pattern
			{
				colorArray[i].r = (float)CreatureStatsReference.genetics_body_patternColorR;
				colorArray[i].g = (float)CreatureStatsReference.genetics_body_patternColorG;
				colorArray[i].b = (float)CreatureStatsReference.genetics_body_patternColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 9)// Body_Pattern
			{
				colorArray[i].r = (float)CreatureStatsReference.genetics_body_patternColorR;
				colorArray[i].g = (float)CreatureStatsReference.genetics_body_patternColorG;
				colorArray[i].b = (float)CreatureStatsReference.genetics_body_patternColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 12)// Head_Pattern
			{
				colorArray[i].r = (float)CreatureStatsReference.genetics_head_patternColorR;
				colorArray[i].g = (float)CreatureStatsReference.genetics_head_patternColorG;
				colorArray[i].b = (float)CreatureStatsReference.genetics_head_patternColorB;
				colorArray[i].a = 1.0f;
			}

			// The body color comes from geneticBodyColor as stored, because RandomizeGenetics sets
			// that field only in its horse branch.
			if(i == 3 || i == 6 || i == 8 || i == 11)// Body + Head_Normal
			{
				colorArray[i].r = (float)CreatureStatsReference.geneticBodyColorR;
				colorArray[i].g = (float)CreatureStatsReference.geneticBodyColorG;
				colorArray[i].b = (float)CreatureStatsReference.geneticBodyColorB;
				colorArray[i].a = 1.0f;
			}

			if(i == 10)// Mouth
			{
				colorArray[i].r = (float)CreatureStatsReference.genetics_body_patternColorR;
				colorArray[i].g = (float)CreatureStatsReference.genetics_body_patternColorG;
				colorArray[i].b = (float)CreatureStatsReference.genetics_body_patternColorB;
				colorArray[i].a = 1.0f;
			}
		}
	}

	/// <summary>
	/// Builds one portrait sprite from a fixed 20-layer stack. It needs a cow-family texture table
	/// in textureArrayReference and a cow colorArray, which CreateAll_Cow, CreateAll_Bull or
	/// CreateAll_Calf leaves behind.
	/// </summary>
	public void GenerateCowPortraitSprite()
	{
		// Pattern textures sit at 7100 plus the pattern index, for example pattern 3 gives index
		// 7103.
		int bodyPatternV = 7100 + CreatureStatsReference.bodyPatternType;

		int offsetX = CreatureStatsReference.textureOffsetX;
		int offsetY = CreatureStatsReference.textureOffsetY;

		bool noHorns = true;
		// Only bulls clear noHorns; cows, calves and any other type count as hornless here.
		if(CreatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull))
		{	
			noHorns = false;
		}

		// Slot i of this array lines up with colorArray[i] for the first 20 slots, so moving a
		// layer means moving its color as well.
		constructionTextureArray = new Texture2D[20];

		// Each cowType owns a block of 50 indexes, for example cowType 2 gives 100, so the mouth
		// comes from 11100. With cowType up to 9, the table must reach at least index 16450.
		int offsetCowBodyPatternStartIndex = CreatureStatsReference.cowType * 50;

		constructionTextureArray[0]  = textureArrayReference[0]; //Empty
		constructionTextureArray[1]  = textureArrayReference[0]; //Empty
		constructionTextureArray[2]  = textureArrayReference[0]; //Empty
		constructionTextureArray[3]  = textureArrayReference[3000]; //Body_Underneath_Normal
		constructionTextureArray[4]  = textureArrayReference[0]; //Empty


		if(noHorns)
		{
			// Non-bulls get the layer at 5000 here, while bulls get the empty texture.
			constructionTextureArray[5]  = textureArrayReference[5000];
		}
		else
		{
			constructionTextureArray[5]  = textureArrayReference[0]; //Empty
		}

		constructionTextureArray[6]  = textureArrayReference[6000]; //Body_Normal
		constructionTextureArray[7]  = textureArrayReference[bodyPatternV];
		constructionTextureArray[8]  = textureArrayReference[8000]; //Body_Refection_Normal
		constructionTextureArray[9]  = textureArrayReference[0];//Empty
		constructionTextureArray[10]  = textureArrayReference[0]; //Empty
		constructionTextureArray[11]  = textureArrayReference[11000 + offsetCowBodyPatternStartIndex]; //Mouth
		// Slot 12 reuses the same pattern texture as slot 7, but colorArray gives slot 12 the head
		// pattern color.
		constructionTextureArray[12]  = textureArrayReference[bodyPatternV]; //body_pattern_colorized_
		constructionTextureArray[13]  = textureArrayReference[0]; // EYE // Empty
		constructionTextureArray[14]  = textureArrayReference[14000 + offsetCowBodyPatternStartIndex]; // Ear // Always Colorized
		constructionTextureArray[15]  = textureArrayReference[15000 + offsetCowBodyPatternStartIndex]; // Face // Always Colorized
		constructionTextureArray[16]  = textureArrayReference[16000 + offsetCowBodyPatternStartIndex]; // Nose // Always Colorized
		constructionTextureArray[17]  = textureArrayReference[17000]; // Head_Accessory_Normal
		constructionTextureArray[18]  = textureArrayReference[0];
		constructionTextureArray[19]  = textureArrayReference[0];

		// Combines the layers, tinted by colorArray and shifted by the creature's texture offsets,
		// into a single texture.
		tempTexture = SpriteMakerReference.MakeTextureWithOffset_MaskingCowBodyTexture((constructionTextureArray), colorArray, offsetX, offsetY, 0, 0, 0, 0, 0, 0, 0, 0, false, false);

		tempSprite = SpriteMakerReference.MakeSpriteFacePopupCow(tempTexture);

		tempSprite.name = "Cow Popup";

		// Replaces slot 18 of the animation's sprite list, so the portrait overwrites whatever was
		// stored there.
		CreatureAnimationReference.sprites[18] = tempSprite;
	}

	#endregion
}
