/*
 * Lets a placed furniture piece respond to the player. While enabled it registers with
 * InputUtility. Each check can show a controller hint, queue a delayed one-point hit on blueprint
 * input, or flip the piece on a left click. When hp reaches zero, the hit clears the ground tile,
 * drops a blueprint item above the parent and destroys the parent object. Awake caches the
 * Inventory that every other method uses.
 */
using System;
using System.Collections;
using UnityEngine;

public class InteractableFurniture : MonoBehaviour
{
	private void OnEnable()
	{
		InputUtility.furnitures.Add(this);
	}

	private void OnDisable()
	{
		InputUtility.furnitures.Remove(this);
	}

	public void Awake()
	{
		this.inv = GameLoopHelper.inst.GetInventory();
	}

	public void CheckForInteractionWithFixture()
	{
		if (ControllerDetector.isController)
		{
			// Hint slot 5 is filled with the east button, labelled with this fixture's name and
			// anchored to this transform.
			InputUtility.KeyCodeContentPairs[5].content = "Damage " + this.fixtureName;
			InputUtility.KeyCodeContentPairs[5].keyCode = ControllerKeyType.buttonEast;
			InputUtility.KeyCodeContentPairs[5].icon = null;
			InputUtility.KeyCodeContentPairs[5].dynamicTarget = base.transform;
			InputUtility.OnDisplayDynamicHint?.Invoke(InputUtility.KeyCodeContentPairs[5]);
		}
		if (ControllerDetector.isController)
		{
			InputUtility.DisplayFixtureInterAction(this);
		}
		// Blueprint input takes priority, so a left click only flips when that input is not
		// active.
		if (NewInputSecondAttempt.inst.TurnFixtureIntoBlueprint_Input)
		{
			// A hit only starts when no pickaxe swing is running, so repeated presses during a
			// swing do nothing; permanent pieces never take this damage.
			if (!this.inv.charAnimationReference.doActionPickaxeAnimation && !this.permanent)
			{
				// Damage lands 0.35 seconds later through clickOnIEEnumerator, while the flags
				// below start the swing animation now.
				base.StartCoroutine(this.clickOnIEEnumerator(0.35f));
				this.inv.miningClickDelayCounter = 0;
				this.inv.charAnimationReference.doActionPickaxeAnimation = true;
				this.inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
				return;
			}
		}
		else if (NewInputSecondAttempt.inst.LeftClick_Input)
		{
			this.Flip(0);
			this.inv.miningClickDelayCounter = 0;
			this.inv.clickDelayCounter = 0;
		}
	}

	/// <summary>
	/// Does nothing when canFlip is false. Mode 0 toggles between 0 and 180 degrees of Y rotation
	/// and plays a sound. Modes 1 and 2 run after the toggle and then force unflipped or flipped,
	/// so the result does not depend on the prior state.
	/// </summary>
	public void Flip(int manuallySet = 0)
	{
		if (this.canFlip)
		{
			if (!this.flipped)
			{
				base.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				this.flipped = true;
			}
			else
			{
				base.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				this.flipped = false;
			}
			if (manuallySet == 0)
			{
				this.inv.referenceAudioScript.PlaySFX("Flip Furniture", default(Vector3), 0.5f, 1f);
				return;
			}
			if (manuallySet == 1)
			{
				base.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				this.flipped = false;
				return;
			}
			if (manuallySet == 2)
			{
				base.transform.eulerAngles = new Vector3(0f, 180f, 0f);
				this.flipped = true;
			}
		}
	}

	private IEnumerator clickOnIEEnumerator(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		this.damagedFixture(1);
		yield break;
	}

	public void damagedFixture(int hitAmt = 1)
	{
		// With the default hp of 1, a single hit destroys the piece.
		this.hp -= hitAmt;
		if (this.hp <= 0)
		{
			// The fixture sits under a parent object whose x and z position identify the ground
			// tile to clear.
			this.inv.SetGroundTileData(base.transform.parent.transform.position.x, base.transform.parent.transform.position.z, 0, 0, true, false, false, false);
			this.inv.spawnItemOnTerrainOnly(this.fixtureName + " Blueprint", base.transform.parent.position + new Vector3(0f, 2f, 0f), true, 0.5f, false, 1, 0, 0, 0, 0, 0, false, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, 0f, false, 1f);
			this.inv.referenceToAstarPath.UpdatePlacedFixture(base.transform.parent.gameObject);
			UnityEngine.Object.Destroy(base.transform.parent.gameObject);
		}
	}

	private Inventory inv;

	public bool canFlip = true;

	public int hp = 1;

	public string fixtureName = "Wooden Chair";

	public bool permanent;

	public bool flipped;
}
