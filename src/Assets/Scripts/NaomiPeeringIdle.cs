/*
 * Alternates a SpriteRenderer between sprites[0] and sprites[1] on a 60-tick fixed-step cycle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NaomiPeeringIdle : MonoBehaviour {
	public SpriteRenderer spriteRendererReference;
	int idleAnimationCounter;
	public Sprite[] sprites;

	void Awake() {
		spriteRendererReference = GetComponent<SpriteRenderer>();
	}

	void FixedUpdate() {
		idleAnimationCounter++;

		// sprites[1] shows from tick 30, and sprites[0] returns at tick 60 when the counter
		// resets.
		if (idleAnimationCounter == 30) {
			spriteRendererReference.sprite = sprites[1];
		}
		else if (idleAnimationCounter >= 60) {
			spriteRendererReference.sprite = sprites[0];

			idleAnimationCounter = 0;
		}
	}
}
