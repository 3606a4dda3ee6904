/*
 * Swaps this SpriteRenderer's sprite for the same-named sprite from the inventory's seasonal set
 * when the object is enabled or CheckToSetSeasonOfSprite is called. Seasons 0 and 1 use
 * EnvironmentalSprites, 2 uses Autumn_EnvironmentalSprites, and 3 uses Snowy_EnvironmentalSprites
 * only outdoors. Matching is by sprite name, so every set must name its sprites alike.
 */
using UnityEngine;

public class OnEnableSetSeasonalSpriteForEnvironment : MonoBehaviour {
	Inventory inv;
	SpriteRenderer spriteRenderer;

	/// <summary>
	/// The season last applied; it changes only when a same-named sprite was found, so a failed
	/// lookup is retried on the next call.
	/// </summary>
	public int spriteSetToSeason;

	private void OnEnable() {
		CheckToSetSeasonOfSprite();
	}

	private void Awake() {
		inv = GameLoopHelper.inst.GetInventory();
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	public void CheckToSetSeasonOfSprite() {
		// Skips everything until Awake has fetched the inventory.
		if (inv != null) {
			if (inv.currentSeason == 0) {
				if (spriteSetToSeason != 0) {
					string spriteRenderer_NAME = spriteRenderer.sprite.name;
					Sprite spriteThatMatchesName = null;
					// Linear search by name; if names repeat, the first match wins.
					foreach (Sprite spr in inv.EnvironmentalSprites) {
						if (spr.name == spriteRenderer_NAME) {
							spriteThatMatchesName = spr;
							break;
						}
					}

					if (spriteThatMatchesName != null) {
						spriteRenderer.sprite = spriteThatMatchesName;
						spriteSetToSeason = inv.currentSeason;
					}
				}
			}


			if (inv.currentSeason == 1) {
				if (spriteSetToSeason != 1) {
					string spriteRenderer_NAME = spriteRenderer.sprite.name;
					Sprite spriteThatMatchesName = null;
					foreach (Sprite spr in inv.EnvironmentalSprites) {
						if (spr.name == spriteRenderer_NAME) {
							spriteThatMatchesName = spr;
							break;
						}
					}

					if (spriteThatMatchesName != null) {
						spriteRenderer.sprite = spriteThatMatchesName;
						spriteSetToSeason = inv.currentSeason;
					}
				}
			}




			if (inv.currentSeason == 2) {
				if (spriteSetToSeason != 2) {
					string spriteRenderer_NAME = spriteRenderer.sprite.name;
					Sprite spriteThatMatchesName = null;
					foreach (Sprite spr in inv.Autumn_EnvironmentalSprites) {
						if (spr.name == spriteRenderer_NAME) {
							spriteThatMatchesName = spr;
							break;
						}
					}

					if (spriteThatMatchesName != null) {
						spriteRenderer.sprite = spriteThatMatchesName;
						spriteSetToSeason = inv.currentSeason;
					}
				}
			}

			// Indoors in season 3 nothing changes, and spriteSetToSeason keeps its old value, so
			// the next call made outdoors still swaps.
			if (inv.currentSeason == 3 && !inv.ReturnTrueIfIndoors()) {
				if (spriteSetToSeason != 3) {
					string spriteRenderer_NAME = spriteRenderer.sprite.name;
					Sprite spriteThatMatchesName = null;
					foreach (Sprite spr in inv.Snowy_EnvironmentalSprites) {
						if (spr.name == spriteRenderer_NAME) {
							spriteThatMatchesName = spr;
							break;
						}
					}

					if (spriteThatMatchesName != null) {
						spriteRenderer.sprite = spriteThatMatchesName;
						spriteSetToSeason = inv.currentSeason;
					}
				}
			}
		}

	}
}
