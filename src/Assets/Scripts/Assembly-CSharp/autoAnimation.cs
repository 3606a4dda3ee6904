/*
 * Loops a SpriteRenderer through the first numberOfSprites entries of sprites, starting at
 * sprites[0]. It changes frame on fixed steps, with an optional random change to each interval.
 */
using System;
using UnityEngine;

public class autoAnimation : MonoBehaviour
{

	private SpriteRenderer spriteRendererReference;
	private int currentSprite;
	private int counter;
	private int randTimeAmt;
	public Sprite[] sprites = new Sprite[5];
	public int numberOfSprites = 2;
	public int animationLength = 30;
	public bool randomizeTime = true;
	public int randomizeVariableTimeAmt = 5;


	public void Start ()
	{

		spriteRendererReference = base.GetComponent<SpriteRenderer> ();
		spriteRendererReference.sprite = sprites [0];

	}

	private void FixedUpdate()
	{


		this.counter++;
		// The frame advances once counter exceeds animationLength + randTimeAmt; with 30 and 0
		// that is every 31 fixed steps. Integer Random.Range excludes its maximum, so randTimeAmt
		// runs from -5 to 4 by default.
		if (this.counter > animationLength + randTimeAmt) {
		
			this.currentSprite++;
			if (this.currentSprite >= numberOfSprites) {
				this.currentSprite = 0;
			}
			this.spriteRendererReference.sprite = this.sprites [this.currentSprite];

			if (randomizeTime) {
				randTimeAmt = UnityEngine.Random.Range (-randomizeVariableTimeAmt, randomizeVariableTimeAmt);
			}

			this.counter = 0;
		}

	}
}
