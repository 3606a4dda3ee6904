/*
 * Runs a pop-up's timed lifecycle. On its first fixed step it resets the alpha, scales child 1 in
 * and asks the inventory to re-sort popups. After destructionCounterLength steps it fades out. Any
 * exception logs an error and destroys the object.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using TMPro;

public class PopUpItemInfo : MonoBehaviour {
	public Inventory inv;
	public string name;
	public int amt;
	public string stringToDisplaySpecialCase;
	public float alpha = 1;
	private float imageScale = 1;
	public float imageScaleMult = 1;
	public int imageScaleCounter = 0;
	public int destructionCounter = 0;
	public int destructionCounterLength = 215;
	float growthConstant = .03f;
	private bool startedTransitionOut = false;

	// Start is called before the first frame update
	void Start() {
		Reset();
		inv = GameLoopHelper.inst.GetInventory();
	}
	public void Reset() {
		alpha = 1;
		imageScale = 1;
		setAlpha();
		startedTransitionOut = false;
	}
	private void FixedUpdate() {
		try {
			// The counter is only zero on the first step, unless something else resets it.
			if (destructionCounter == 0) {
				Reset();
				gameObject.transform.GetChild(1).GetComponent<TransitionScale>().TransitionIn();
				inv.sortPopups = true;
			}
			destructionCounter++;
			if (destructionCounter == destructionCounterLength) {
				StartTransitionOut();
				startedTransitionOut = true;
			}
			if (startedTransitionOut) {
				// At 0.03 per step, the alpha drops from 1 to about 0 within 34 steps. Nothing
				// clamps it below zero.
				alpha -= .03f;
				setAlpha();
			}
		} catch (System.Exception ex) {
			Debug.LogError("An error occurred in FixedUpdate: " + ex.Message);
			DestroyObject();
		}
	}

	void StartTransitionOut() {
		transform.GetComponent<TransitionFade>().TransitionOut();
		gameObject.transform.GetChild(1).GetComponent<TransitionFade>().TransitionOut();

	}
	public void DestroyObject() {
		Destroy(this.gameObject);
	}
	void OnDestroy() {
		// inv is null if the object is destroyed before Start has run.
		if (inv!=null) {
			inv.sortPopups = true;
		}
	}
	void setAlpha() {
		// The colour of child 0's text, with the new alpha, is also written to child 2.
		var color = transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().color;
		color.a = alpha;
		transform.GetChild(0).GetComponentInChildren<TextMeshProUGUI>().color = color;
		transform.GetChild(2).GetComponent<TextMeshProUGUI>().color = color;

	}
}
