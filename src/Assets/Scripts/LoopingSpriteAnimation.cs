/*
 * Loops four sprites on a SpriteRenderer, switching every delayFrameAmt fixed-step ticks; sprites
 * needs at least four entries.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoopingSpriteAnimation : MonoBehaviour {
	public SpriteRenderer spriteRendererReference;
	int idleAnimationCounter;
	int delayFrameAmt = 7;
	public Sprite[] sprites;

	void Awake() {
		spriteRendererReference = GetComponent<SpriteRenderer>();
	}

	void FixedUpdate() {
		idleAnimationCounter++;

		// With delayFrameAmt 7, sprites[1] shows at tick 7, [2] at 14 and [3] at 21. sprites[0]
		// shows at 28, where the counter resets, so a cycle lasts 28 ticks.
		if (idleAnimationCounter == delayFrameAmt) {
			spriteRendererReference.sprite = sprites[1];
		}
		else if (idleAnimationCounter == (delayFrameAmt * 2)) {
			spriteRendererReference.sprite = sprites[2];
		}
		else if (idleAnimationCounter == (delayFrameAmt * 3)) {
			spriteRendererReference.sprite = sprites[3];
		}
		else if (idleAnimationCounter >= (delayFrameAmt * 4)) {
			spriteRendererReference.sprite = sprites[0];

			idleAnimationCounter = 0;
		}
	}
}
