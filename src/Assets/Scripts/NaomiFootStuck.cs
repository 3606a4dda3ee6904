/*
 * Loops Sprites on a SpriteRenderer, advancing every animationLength+1 fixed ticks. The object
 * named "Naomi Foot Released Sprite" instead shows the Naomi sprite and deactivates
 * NaomiFootReleasedRef after one pass.
 */
using UnityEngine;

public class NaomiFootStuck : MonoBehaviour {
	Inventory inv;
	SpriteRenderer SpriteRendererRef;
	public int animationLength = 15;
	public Sprite[] Sprites;
	int counter;
	int index;

	private void Awake() {
		inv = GameLoopHelper.inst.GetInventory();

		SpriteRendererRef = GetComponent<SpriteRenderer>();
	}

	private void FixedUpdate() {
		counter++;
		if (counter > animationLength) {
			index++;
			if (index >= Sprites.Length) {
				index = 0;
				// The name must match exactly; other objects just wrap to Sprites[0] and keep
				// looping.
				if (this.name.Equals("Naomi Foot Released Sprite")) {
					index = 0;
					counter = 0;
					SpriteRendererRef.sprite = Sprites[index];
					inv.TurnOnOrOffNaomiSprite(true);
					inv.NaomiFootReleasedRef.SetActive(false);
				}
			}

			SpriteRendererRef.sprite = Sprites[index];
			counter = 0;
		}
	}
}
