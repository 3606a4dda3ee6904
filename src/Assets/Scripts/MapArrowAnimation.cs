/*
 * Flips a UI Image between two sprites, each held for animationSpeed fixed-step ticks.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapArrowAnimation : MonoBehaviour {
	public Image ImageReference;
	int idleAnimationCounter;
	int animationSpeed = 20;
	public Sprite[] sprites;

	void Awake() {
		// Falls back to this object's own Image when none was assigned.
		if (ImageReference == null) {
			ImageReference = GetComponent<Image>();
		}
	}

	void FixedUpdate() {
		idleAnimationCounter++;

		// sprites[1] shows at tick 20 and sprites[0] at tick 40, where the counter resets.
		if (idleAnimationCounter == animationSpeed) {
			ImageReference.sprite = sprites[1];
		}
		else if (idleAnimationCounter >= (animationSpeed * 2)) {
			ImageReference.sprite = sprites[0];

			idleAnimationCounter = 0;
		}
	}
}
