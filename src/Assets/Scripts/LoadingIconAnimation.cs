/*
 * Runs a clickable title-screen sprite. A trigger plays its Sprites sequence for a set number of
 * loops; otherwise it cycles IdleSprites. The sound, the music and the train control for each
 * trigger are chosen by matching the GameObject name. StartAnimation starts a run, or ends it on a
 * later call once at least one loop is done. FixedUpdate advances frames on fixed-step ticks and
 * resets the state when the loop count is reached, and CancelAction clears a run. delayCounter
 * rises every tick and is zeroed after each accepted call, so StartAnimation acts at most once per
 * 15 ticks. StartHighlight turns on a HighlightEffect that FixedUpdate turns off once its timer
 * lapses.
 */
using HighlightPlus;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingIconAnimation : MonoBehaviour {
	Inventory inv;
	SpriteRenderer SpriteRendererRef;
	/// <summary>
	/// Ticks each frame stays up: the frame advances only once counter exceeds this, so 15 gives 16
	/// fixed-step ticks per frame.
	/// </summary>
	public int animationLength = 15;
	public Sprite[] Sprites;
	/// <summary>
	/// counter and index are shared by the triggered run and the idle loop; every start or end of a
	/// run sets both to 0, so idle resumes from its first sprite.
	/// </summary>
	int counter;
	int index;
	/// <summary>
	/// Completed passes through Sprites in the current run; the run stops when this reaches
	/// doAnimationXTimes.
	/// </summary>
	public int counterTimesToDoAnimation;
	public bool doAnimation;
	public int doAnimationXTimes = 1;
	public bool doIdle;
	public int IdleCounterLength = 25;
	public Sprite[] IdleSprites;
	public bool isSteamTrainSmoke_Interaction;
	public bool isSpeedUpTrain_Interaction;
	public bool isSpeedDownTrain_Interaction;
	Color HL_Color;
	public bool highlighted;
	/// <summary>
	/// Fixed-step ticks since the last accepted StartAnimation call or since enabling;
	/// StartAnimation requires at least 15.
	/// </summary>
	int delayCounter;
	bool previousHighlightedState;

	private HighlightEffect HighlightEffect;

	float highlighttimer = 0.2f;
	bool isHighlighted;

	private void Awake() {
		inv = GameLoopHelper.inst.GetInventory();
		SpriteRendererRef = GetComponent<SpriteRenderer>();
		// Objects whose name contains "Guma" step idle frames every 14 ticks instead of
		// IdleCounterLength+1 from the inspector.
		if (gameObject.name.Contains("Guma")) {
			IdleCounterLength = 13;
		}

		HL_Color = new Color(1, 1, 1, 0.5f);
		HighlightEffect = GetComponent<HighlightEffect>();
	}

	private void OnEnable() {
		// Drops any run left in progress when the object was disabled, and zeroes delayCounter so
		// StartAnimation is refused for the first 15 ticks after enabling.
		CancelAction();
	}

	public void CancelAction() {
		doAnimation = false;
		counter = 0;
		index = 0;
		counterTimesToDoAnimation = 0;
		delayCounter = 0;
	}

	private void FixedUpdate() {
		if (isHighlighted && highlighttimer < Time.time) {
			isHighlighted = false;
			if (HighlightEffect) {
				HighlightEffect.highlighted = false;
			}
		}

		delayCounter++;

		// Objects flagged as smoke or speed interactions never step Sprites; the timed branches
		// below only hold doAnimation true for a while.
		if (doAnimation && !isSteamTrainSmoke_Interaction && !isSpeedUpTrain_Interaction && !isSpeedDownTrain_Interaction) {
			counter++;
			if (counter > animationLength) {
				index++;
				// Wrapping counts one loop. With 3 sprites and doAnimationXTimes 1 the run shows
				// Sprites[1], [2] and then [0], and stops there, because the start sets index 0
				// without drawing it.
				if (index >= Sprites.Length) {
					index = 0;
					counterTimesToDoAnimation++;
				}

				SpriteRendererRef.sprite = Sprites[index];

				counter = 0;

				if (counterTimesToDoAnimation >= doAnimationXTimes) {
					doAnimation = false;
					// Character objects restart the train and switch to song 29 when their run
					// ends on its own; all other objects only reset.
					if (gameObject.name.Contains("Magnus") ||
						gameObject.name.Contains("Kyoko") ||
						gameObject.name.Contains("Argus") ||
						gameObject.name.Contains("Aderly") ||
						gameObject.name.Contains("Kyuri") ||
						gameObject.name.Contains("Phillip") ||
						gameObject.name.Contains("Winter") ||
						gameObject.name.Contains("Simon") ||
						gameObject.name.Contains("Sayaka") ||
						gameObject.name.Contains("Byron") ||
						gameObject.name.Contains("Mr. Mochi") ||
						gameObject.name.Contains("Pickle") ||
						gameObject.name.Contains("Brianna") ||
						gameObject.name.Contains("Roger") ||
						gameObject.name.Contains("Munger") ||
						gameObject.name.Contains("Taru") ||
						gameObject.name.Contains("Naomi") ||
						gameObject.name.Contains("Charlotte") ||
						gameObject.name.Contains("Nancy") ||
						gameObject.name.Contains("Camellia") ||
						gameObject.name.Contains("Tsuyoshi") ||
						gameObject.name.Contains("Guma") ||
						gameObject.name.Contains("Sierra")) {
						inv.StartTrainMoving(false);
						inv.referenceAudioScript.PlaySong(29);
						doAnimation = false;
						counter = 0;
						index = 0;
						counterTimesToDoAnimation = 0;
					} else {
						doAnimation = false;
						counter = 0;
						index = 0;
						counterTimesToDoAnimation = 0;
					}
				}
			}
		}
		else if (doAnimation && isSteamTrainSmoke_Interaction) {
			counter++;
			// Smoke holds doAnimation for 61 ticks. Since counterTimesToDoAnimation stays 0,
			// StartAnimation neither restarts nor ends it meanwhile.
			if (counter > 60) {
				counter = 0;
				doAnimation = false;
			}
		}
		else if (doAnimation && (isSpeedUpTrain_Interaction || isSpeedDownTrain_Interaction)) {
			counter++;
			// Always true after the increment, so speed interactions clear doAnimation on the next
			// tick.
			if (counter > 0) {
				counter = 0;
				doAnimation = false;
			}
		}
		else if (doIdle) {
			counter++;
			if (counter > IdleCounterLength) {
				index++;
				if (index >= IdleSprites.Length) {
					index = 0;
				}

				SpriteRendererRef.sprite = IdleSprites[index];

				counter = 0;
			}
		}
	}

	public void StartAnimation() {
		if (delayCounter >= 15) {
			if (!doAnimation) {
				// Other NPCs are cancelled before this run takes over, and the 3D logo is hidden.
				inv.CancelAnyActiveNPCOnTrain();

				counter = 0;
				index = 0;
				counterTimesToDoAnimation = 0;
				doAnimation = true;
				inv.TitleScreen3DLogoRef.SetActive(false);

				// The first name match wins. For example, a name containing both "Kappa" and
				// "Kyuri" gets only the Kappa sound and never stops the train.
				if (gameObject.name.Contains("Chick")) {
					inv.referenceAudioScript.PlaySFX("Chick", Vector3.zero, 0.5f, 1);
				}
				else if (gameObject.name.Contains("Rooster")) {
					inv.referenceAudioScript.PlaySFX("Rooster", Vector3.zero, 0.5f, 1);
				}
				else if (gameObject.name.Contains("Horse")) {
					inv.referenceAudioScript.PlaySFX("Horse", Vector3.zero, 0.5f, 1);
				}
				else if (gameObject.name.Contains("Kappa")) {
					inv.referenceAudioScript.PlaySFX("TitleScreen_KyuriTheKappaPoppingUpAndTalking", Vector3.zero, 0.5f, 1);
				}
				else if (gameObject.name.Contains("Magnus")) {
					inv.referenceAudioScript.PlaySong(50);
					inv.referenceAudioScript.PlaySFX("Mr.Fuji Guitar Riff", Vector3.zero, 0.5f, 1);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Kyoko")) {
					inv.referenceAudioScript.PlaySong(47);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Argus")) {
					// The int overload of Random.Range excludes 2, so it returns 0 or 1 and picks
					// either song with equal odds.
					if (Random.Range(0, 2) == 0) {
						inv.referenceAudioScript.PlaySong(46);
					}
					else {
						inv.referenceAudioScript.PlaySong(88);
					}
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Aderly")) {
					inv.referenceAudioScript.PlaySong(51);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Kyuri")) {
					inv.referenceAudioScript.PlaySong(24);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Phillip")) {
					inv.referenceAudioScript.PlaySong(38);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Winter")) {
					inv.referenceAudioScript.PlaySong(66);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Simon")) {
					if (Random.Range(0, 2) == 0) {
						inv.referenceAudioScript.PlaySong(58);
					}
					else {
						inv.referenceAudioScript.PlaySong(61);
					}
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Sayaka")) {
					inv.referenceAudioScript.PlaySong(87);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Byron")) {
					inv.referenceAudioScript.PlaySong(65);
					inv.StopTrainMoving();
					inv.referenceAudioScript.PlaySFX("TitleScreen_ByronOnLaptop", Vector3.zero, 0.5f, 1);
				}
				else if (gameObject.name.Contains("Pickle")) {
					inv.referenceAudioScript.PlaySong(76);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Mr. Mochi")) {
					inv.referenceAudioScript.PlaySong(80);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Brianna")) {
					inv.referenceAudioScript.PlaySong(28);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Roger")) {
					inv.referenceAudioScript.PlaySong(77);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Munger")) {
					inv.referenceAudioScript.PlaySong(90);
					inv.StopTrainMoving();
					inv.referenceAudioScript.PlaySFX("Dog", Vector3.zero, 0.5f, 1);
				}
				else if (gameObject.name.Contains("Taru")) {
					inv.referenceAudioScript.PlaySong(84);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Naomi")) {
					inv.referenceAudioScript.PlaySong(35);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Charlotte")) {
					inv.referenceAudioScript.PlaySong(25);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Nancy")) {
					inv.referenceAudioScript.PlaySong(31);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Camellia")) {
					inv.referenceAudioScript.PlaySong(86);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Tsuyoshi")) {
					inv.referenceAudioScript.PlaySong(67);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Guma")) {
					inv.referenceAudioScript.PlaySong(53);
					inv.StopTrainMoving();
				}
				else if (gameObject.name.Contains("Sierra")) {
					inv.referenceAudioScript.PlaySong(6);
					inv.StopTrainMoving();
				}
				else if (isSteamTrainSmoke_Interaction) {
					inv.referenceAudioScript.PlaySFX("Steam Train Whistle 1", transform.position, inv.referenceAudioScript.ambientVolume * inv.referenceAudioScript.masterVolume * inv.Return_TitleScreen_SteamTrainVolume(), 1);
					GetComponentInChildren<ParticleSystem>().Play();
				}
				else if (isSpeedUpTrain_Interaction) {
					inv.IncreaseTrainSpeed();
				}
				else if (isSpeedDownTrain_Interaction) {
					inv.DecreaseTrainSpeed();
				}
				else {
					inv.referenceAudioScript.PlaySFX("Pickaxe", Vector3.zero, 0.5f, 1);
				}

				delayCounter = 0;
			}
			else if (doAnimation && counterTimesToDoAnimation >= 1) {
				inv.StartTrainMoving_AfterCancelNPC();

				inv.referenceAudioScript.PlaySong(29);
				doAnimation = false;
				counter = 0;
				index = 0;
				counterTimesToDoAnimation = 0;

				delayCounter = 0;
			}
		}
	}

	internal void StartHighlight() {
		if (HighlightEffect) {
			// Each call pushes the expiry 0.1 s ahead, so the highlight lasts only while calls
			// keep coming.
			highlighttimer = Time.time + 0.1f;
			isHighlighted = true;
			if (!HighlightEffect.highlighted) {
				HighlightEffect.highlighted = true;
			}
		}
	}
}
