/*
 * Runs an arcade basketball minigame in which the player pays money to launch balls at a moving
 * net before a countdown ends. SelectGameMode switches between the mode-select screen
 * (MinigameState 0) and two paid modes: 100, with a sweeping aim arrow and instant shots, and 200,
 * with a fixed 30-degree aim and charge-and-release power. Both modes share one set of points,
 * stage and timer state. Each fixed step, FixedUpdate moves the arrow for the active mode, moves
 * Net1 in the pattern chosen by SetStage and counts down; at zero it pays tickets equal to Points
 * and returns to selection. ScorePoints advances stages, and each new stage adds time and changes
 * the net's pattern.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class BasketballLogic : MonoBehaviour
{
	public GameObject Game;
	public GameObject Net1Ref;
	/// <summary>
	/// Movement pattern of Net1 in FixedUpdate: 1 slides in x, 2 circles, 3 slides in y, 4 swings
	/// along a curve and 5 traces an ellipse; SetStage picks it.
	/// </summary>
	public int Net1Mode;
	/// <summary>
	/// In the sliding modes, 1 moves toward +0.75 and 0 toward −0.75. In the angular modes, 0
	/// increases the angle and any other value decreases it, so after SetStage sets 1 those
	/// patterns turn with a falling angle.
	/// </summary>
	public int netMovingXDirection = 1;
	/// <summary>
	/// Sliding value shared by modes 1 and 3: mode 1 writes it as x and mode 3 as y, and it bounces
	/// between about −0.75 and 0.75.
	/// </summary>
	public float netMovingXOffset;
	public GameObject Net2Ref;
	public int Net2Mode;
	public int net2MovingXDirection = 1;
	public float net2MovingXOffset;
	public float angularSpeed_Net1 = 1f;
	public float circleRad_Net1 = 1f;
	/// <summary>
	/// Centre of the angular patterns, captured in Start right after ResetNet1Pos, so it is (0,
	/// 0.85).
	/// </summary>
	private Vector2 fixedPoint_Net1;
	/// <summary>
	/// Angle in radians passed to Mathf.Sin and Mathf.Cos; it is never wrapped and keeps growing or
	/// shrinking.
	/// </summary>
	private float currentAngle_Net1;
	public float angularSpeed_Net2 = 1f;
	public float circleRad_Net2 = 1f;
	private Vector2 fixedPoint_Net2;
	private float currentAngle_Net2;

	private Inventory inv;
	public GameObject CameraParentRef;
	public GameObject SelectGameModeRef;
	public GameObject GameMode1Ref;
	public GameObject GameMode2Ref;
	public SpriteRenderer ShootButton1;
	public SpriteRenderer ShootButton2;
	[SerializeField]
	 private ControllerHolderUIButtno ControllerHolderUIButtno2;
	public GameObject AimingArrowRef;
	/// <summary>
	/// Arrow pitch in degrees, which Update applies as the x Euler rotation.
	/// </summary>
	public float aimingArrowAngle;
	/// <summary>
	/// 0 raises aimingArrowAngle and 1 lowers it; mode 100 flips it at the 15 and 50 degree limits.
	/// </summary>
	private int aimingArrowDirection = 0;
	private float rotationVelocity = 100f;
	public GameObject SlimeBallRef;
	/// <summary>
	/// Fixed steps since the last shot. A shot needs more than 5, so at most one ball goes out per
	/// six steps; entering a mode sets it to 100 so the first shot is ready at once.
	/// </summary>
	private int shootingDelayCounter = 0;
	private float launchVelocityPower = 9.5f;
	/// <summary>
	/// 0 is mode selection, 100 is game mode 1 and 200 is game mode 2; FixedUpdate and Update
	/// branch on it.
	/// </summary>
	public int MinigameState;
	private int Points = 0;
	/// <summary>
	/// Counts scoring calls, not points, since the last stage change.
	/// </summary>
	private int PointsEarnedOnStage = 0;
	public TextMeshProUGUI pointsTextRef;
	public TextMeshProUGUI secondsRemainingTextRef;
	/// <summary>
	/// Fixed steps since the last counted second; 60 steps count as one second.
	/// </summary>
	private int secondsTimer = 0;
	private int secondsRemaining = 0;
	public int ballsAvailableToThrow = 10;
	public GameObject SlimeballsInPlayRef;
	public GameObject SlimeballsMovingRef;
	private int gameMode1Price = 150;
	private int gameMode2Price = 150;
	private bool CameraIsSet;
	private int gameMode1_Stage = 0;
	/// <summary>
	/// Launch angle in degrees used by both shot methods: the arrow's pitch in mode 100, fixed at
	/// 30 in mode 200.
	/// </summary>
	private float rot;
	public bool holdingDown_Shoot2;
	/// <summary>
	/// Charge value from 0 to 45 that rises and falls while the button is held; Shoot2 turns it
	/// into launch speed.
	/// </summary>
	public int timeHeldHoldingDown_Shoot2;
	public int timeHeldHoldingDown_Shoot2Direction;

	void Start()
	{
		inv = GameLoopHelper.inst.GetInventory();
		SelectGameMode();
		ResetNet1Pos();
		ResetNet2Pos();
		fixedPoint_Net1 = Net1Ref.transform.localPosition;
		fixedPoint_Net2 = Net2Ref.transform.localPosition;
	}
	/// <summary>
	/// Adds the points, then advances the stage when the total is at least stage×10 and there have
	/// been five scoring calls on this stage. With the default 2 on stage 1, the fifth basket
	/// brings Points to 10 and stage 2 starts; five more baskets reach 20 and stage 3 starts.
	/// Reaching stage 7 also grants one Slime Pudding.
	/// </summary>
	public void ScorePoints(int tempPointsScored = 2)
	{
		Points += tempPointsScored;
		pointsTextRef.text = Points.ToString();
		PointsEarnedOnStage++;
		if (Points >= (gameMode1_Stage * 10) && PointsEarnedOnStage >= 5)
		{
			PointsEarnedOnStage = 0;
			gameMode1_Stage++;
			if (gameMode1_Stage == 7)
			{
				inv.AddItemToInventory("Slime Pudding", 1);
				inv.referenceAudioScript.PlaySFX("Slot Machine Award 4");
			}
			else
			{
				inv.referenceAudioScript.PlaySFX("Slot Machine Award 3");
			}
			SetStage(gameMode1_Stage);
		}
		// The score sound plays on every call, after any stage fanfare.
		inv.referenceAudioScript.PlaySFX("Skill Exp Up");
	}
	public void IncreaseBallsAvailableToThrow()
	{
		ballsAvailableToThrow++;
	}
	public void ResetPoints()
	{
		Points = 0;
		PointsEarnedOnStage = 0;
		pointsTextRef.text = "";
	}
	/// <summary>
	/// Hands control back to the player. SelectGameMode(0) resets the screen state first, then the
	/// camera is reparented to the player and the whole game object is hidden. Clearing CameraIsSet
	/// lets FixedUpdate reattach the camera to CameraParentRef the next time MinigameState is 0
	/// while the game is active.
	/// </summary>
	public void CloseMinigame()
	{
		westButtonInput.IgnoreEverything = false;
		SelectGameMode(0);
		inv.closeAllMenus();
		inv.gameState = 50;
		inv.ChildCameraTo(inv.playerReference.gameObject);
		CameraIsSet = false;
		Game.SetActive(false);
	}
	private void ResetNet1Pos()
	{
		Net1Ref.transform.localPosition = new Vector3(0, 0.85f, 0);
	}
	private void ResetNet2Pos()
	{
		Net2Ref.transform.localPosition = new Vector3(0, 1.49f, 0);
	}
	/// <summary>
	/// Adds time and picks the net pattern for a stage. Stage 1 sets the clock to 20 s, stages 2 to
	/// 5 add 10 s each and later stages add 5 s, so a run that reaches stage 3 has been granted
	/// 20+10+10 = 40 s. Stages 1 to 5 use a Net1Mode equal to the stage; from stage 6 the mode
	/// steps forward and wraps after 5, so stage 6 gives 1 and stage 7 gives 2.
	/// </summary>
	private void SetStage(int tempStage = 1)
	{
		gameMode1_Stage = tempStage;
		if (gameMode1_Stage == 1)
		{
			secondsRemaining = 20;
		}
		else if (gameMode1_Stage <= 5) 
		{
			secondsRemaining += 10;
		}
		else
		{
			secondsRemaining += 5;
		}
		PointsEarnedOnStage = 0;
		if (gameMode1_Stage == 1)
		{
			Net1Mode = 1;
			netMovingXDirection = 1;
			ResetNet1Pos();
		}
		else if (gameMode1_Stage == 2)
		{
			Net1Mode = 2;
			netMovingXDirection = 1;
			ResetNet1Pos();
		}
		else if (gameMode1_Stage == 3)
		{
			Net1Mode = 3;
			netMovingXDirection = 1;
			ResetNet1Pos();
		}
		else if (gameMode1_Stage == 4)
		{
			Net1Mode = 4;
			netMovingXDirection = 1;
			ResetNet1Pos();
		}
		else if (gameMode1_Stage == 5)
		{
			Net1Mode = 5;
			netMovingXDirection = 1;
			ResetNet1Pos();
		}
		else if (gameMode1_Stage >= 6)
		{
			Net1Mode++;
			if (Net1Mode > 5)
			{
				Net1Mode = 1;
			}
			netMovingXDirection = 1;
			ResetNet1Pos();
		}
	}
	void OnEnable()
	{
		Reset_PointsAndTimerGUI();
	}
	/// <summary>
	/// 0 shows the selection screen. 1 and 2 charge the price and start a mode, or show a popup
	/// when the player is short of money or in the demo. Starting a mode resets points, primes
	/// shootingDelayCounter, sets stage 1 (20 s) and takes the ball count from the in-play
	/// container.
	/// </summary>
	public void SelectGameMode(int GameModeSelection = 0)
	{
		if (GameModeSelection == 0) //Goto Select Game Mode Screen
		{
			// Fetches the inventory here in case Start has not run yet, because this branch uses
			// it.
			if (inv == null)
			{
				inv = GameLoopHelper.inst.GetInventory();
			}
			Reset_PointsAndTimerGUI();
			westButtonInput.IgnoreEverything = false;
			inv.gameState = 900;
			SelectGameModeRef.SetActive(true);
			GameMode1Ref.SetActive(false);
			GameMode2Ref.SetActive(false);
			AimingArrowRef.SetActive(false);
			ResetPoints();
			Game.SetActive(true);
			// With MinigameState at 0, FixedUpdate attaches the camera to this game once.
			MinigameState = 0;
		}
		else if (GameModeSelection == 1) //Play Game Mode 1
		{
			if (!inv.isDemo)
			{
				if (inv.playerReference.GetComponent<playerStats>().money >= gameMode1Price)
				{
					inv.playerReference.GetComponent<playerStats>().addMoney(-gameMode1Price);
					inv.referenceAudioScript.PlaySFX("Spend Money");
					SelectGameModeRef.SetActive(false);
					GameMode1Ref.SetActive(true);
					GameMode2Ref.SetActive(false);
					AimingArrowRef.SetActive(true);
					ResetPoints();
					shootingDelayCounter = 100;
					MinigameState = 100;
					SetStage(1);
					ballsAvailableToThrow = SlimeballsInPlayRef.transform.childCount;
					inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball = true;
					inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
					Game.SetActive(true);
				}
				else
				{
					// The popup shows only after the inventory's click delay has passed, and then
					// the delay restarts, so repeated presses do not stack messages.
					if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
					{
						inv.addPopUpToList("Player Face", 1, true, "Not enough money to play...");
						inv.clickDelayCounter = 0;
					}
				}
			}
			else
			{
				if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
				{
					inv.addPopUpToList("Player Face", 1, true, "Not available in the Demo...");
					inv.clickDelayCounter = 0;
				}
			}
		}
		else if (GameModeSelection == 2) //Play Game Mode 2 - Long Distance
		{
			if (!inv.isDemo)
			{
				if (inv.playerReference.GetComponent<playerStats>().money >= gameMode1Price)
				{
					// Mode 2 sets IgnoreEverything on westButtonInput; SelectGameMode(0) and
					// CloseMinigame clear it.
					westButtonInput.IgnoreEverything = true;
					inv.playerReference.GetComponent<playerStats>().addMoney(-gameMode1Price);
					inv.referenceAudioScript.PlaySFX("Spend Money");
					SelectGameModeRef.SetActive(false);
					GameMode1Ref.SetActive(false);
					GameMode2Ref.SetActive(true);
					AimingArrowRef.SetActive(true);
					ResetPoints();
					shootingDelayCounter = 100;
					MinigameState = 200;
					SetStage(1);
					ballsAvailableToThrow = SlimeballsInPlayRef.transform.childCount;
					inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Basketball = true;
					inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
				}
				else
				{
					if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
					{
						inv.addPopUpToList("Player Face", 1, true, "Not enough money to play...");
						inv.clickDelayCounter = 0;
					}
				}
			}
			else
			{
				if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
				{
					inv.addPopUpToList("Player Face", 1, true, "Not available in the Demo...");
					inv.clickDelayCounter = 0;
				}
			}
		}
	}
	/// <summary>
	/// Instant shot for mode 1. It takes a random ball from the in-play container, places it at the
	/// arrow and launches it at speed 9.5 along rot, with y from the cosine and z from the sine of
	/// the angle; for rot = 30 that is about (±0.01, 8.23, 4.75). Reparenting the ball under the
	/// moving container removes it from the in-play count, so shots stop once that container is
	/// empty.
	/// </summary>
	public void Shoot()
	{
		if (shootingDelayCounter > 5)
		{
			if (SlimeballsInPlayRef.transform.childCount >= 1)
			{
				float angle = rot;
				float RotVelX = Mathf.Cos(angle * Mathf.PI / 180);
				float RotVelY = Mathf.Sin(angle * Mathf.PI / 180);

				GameObject obj = SlimeballsInPlayRef.transform.GetChild(UnityEngine.Random.Range(0, SlimeballsInPlayRef.transform.childCount)).gameObject;
				obj.transform.position = AimingArrowRef.transform.position;
				obj.transform.SetParent(SlimeballsMovingRef.transform);
				float xDirectionRandom = UnityEngine.Random.Range(-0.01f, 0.01f);
				obj.transform.GetComponent<Rigidbody>().velocity = new Vector3(xDirectionRandom, launchVelocityPower * RotVelX, launchVelocityPower * RotVelY);
				inv.referenceAudioScript.PlaySFX("Slime Jump");
				ballsAvailableToThrow--;
				shootingDelayCounter = 0;
			}
		}
	}
	/// <summary>
	/// Starts a charge for mode 2 under the same gates as Shoot: a delay above 5 and at least one
	/// ball in play. FixedUpdate then swings the charge up and down, and Shoot2 fires on release.
	/// </summary>
	public void PressedDown_Shoot2()
	{
		if (!holdingDown_Shoot2)
		{
			if (shootingDelayCounter > 5)
			{
				if (SlimeballsInPlayRef.transform.childCount >= 1)
				{
					holdingDown_Shoot2 = true;
					timeHeldHoldingDown_Shoot2 = 0;
					timeHeldHoldingDown_Shoot2Direction = 0;
					shootingDelayCounter = 0;
				}
			}
		}
	}
	/// <summary>
	/// Fires the charged shot. Speed is the charge divided by 4, so a full charge of 45 gives 11.25
	/// and a charge of 20 gives 5, along the fixed 30-degree rot. It needs at least one child in
	/// the in-play container, which PressedDown_Shoot2 checks before a charge starts.
	/// </summary>
	public void Shoot2()
	{
		holdingDown_Shoot2 = false;
		Debug.Log("Called Shoot 2");
		float angle = rot;
		float RotVelX = Mathf.Cos(angle * Mathf.PI / 180);
		float RotVelY = Mathf.Sin(angle * Mathf.PI / 180);

		GameObject obj = SlimeballsInPlayRef.transform.GetChild(UnityEngine.Random.Range(0, SlimeballsInPlayRef.transform.childCount)).gameObject;
		obj.transform.position = AimingArrowRef.transform.position;
		obj.transform.SetParent(SlimeballsMovingRef.transform);
		float xDirectionRandom = UnityEngine.Random.Range(-0.01f, 0.01f);
		float tempLaunchVelocity = (float)timeHeldHoldingDown_Shoot2 / 4f;
		Debug.Log(timeHeldHoldingDown_Shoot2 + " Temp Launch Power: " + tempLaunchVelocity);
		obj.transform.GetComponent<Rigidbody>().velocity = new Vector3(xDirectionRandom, tempLaunchVelocity * RotVelX, tempLaunchVelocity * RotVelY);
		inv.referenceAudioScript.PlaySFX("Slime Jump");
		ballsAvailableToThrow--;
	}
	/// <summary>
	/// Creates a new ball at the moving container's position and parents it to that container.
	/// </summary>
	public void AddNewSlimeballIntoPlay()
	{
		GameObject TempSlimeball = Instantiate(SlimeBallRef, SlimeballsMovingRef.transform.position, Quaternion.identity);
		TempSlimeball.transform.parent = SlimeballsMovingRef.transform;
	}
	private void SetCamera()
	{
		inv.ChildCameraTo(CameraParentRef);
		CameraIsSet = true;
	}
	/// <summary>
	/// Runs the active mode once per fixed step. Both mode branches share the net, timer and
	/// end-of-round logic and differ only in aiming and charging.
	/// </summary>
	void FixedUpdate()
	{
		if (MinigameState == 0)
		{
			if (CameraIsSet == false)
			{
				SetCamera();
			}
		}
		if (MinigameState == 100) //Control Game Mode 1
		{
			shootingDelayCounter++;
			// The pitch is read back from the transform that Update rotates, so the arrow's actual
			// angle drives both the sweep limits and the shot angle.
			rot = AimingArrowRef.transform.eulerAngles.x;
			if (rot < 0)
			{
				rot = 180 + Mathf.Abs(rot);
			}
			// Sweeps between 15 and 50 degrees at 100 degrees per second: at or below 15 it turns
			// upward, and at or above 50 it turns downward.
			if (rot <= 15)
			{
				if (aimingArrowDirection == 1)
				{
					aimingArrowDirection = 0;
				}
			}
			else if (rot >= 50)
			{
				if (aimingArrowDirection == 0)
				{
					aimingArrowDirection = 1;
				}
			}
			if (aimingArrowDirection == 0)
			{
				aimingArrowAngle += rotationVelocity * Time.fixedDeltaTime;
			}
			else
			{
				aimingArrowAngle += -rotationVelocity * Time.fixedDeltaTime;
			}
			Net2Ref.gameObject.SetActive(false);
			if (Net1Mode == 1)
			{
				Net1Ref.gameObject.SetActive(true);
				//MOVES IN X AXIS
				if (netMovingXOffset >= 0.75f)
				{
					netMovingXDirection = 0;
				}
				if (netMovingXOffset <= -0.75f)
				{
					netMovingXDirection = 1;
				}
				if (netMovingXDirection == 1)
				{
					// The speed factor is fixedDeltaTime × Net1Mode × 1.25 × 0.75. With a 0.02 s
					// step in mode 1 that is 0.01875 per step, so a full pass from −0.75 to 0.75
					// takes 80 steps.
					netMovingXOffset += 1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else if (netMovingXDirection == 0)
				{
					netMovingXOffset += -1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				Net1Ref.transform.localPosition = new Vector3(netMovingXOffset, Net1Ref.transform.localPosition.y, 0);
			}
			if (Net1Mode == 2)
			{
				Net1Ref.gameObject.SetActive(true);
				//GOES IN A CIRCLE
				if (netMovingXDirection == 0)
				{
					currentAngle_Net1 += angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else
				{
					currentAngle_Net1 += -angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				// Sine for x and cosine for y put angle 0 at the top of the circle, one radius
				// above fixedPoint_Net1.
				Vector2 offset = new Vector2(Mathf.Sin(currentAngle_Net1), Mathf.Cos(currentAngle_Net1)) * circleRad_Net1;
				Net1Ref.transform.localPosition = fixedPoint_Net1 + offset;
			}
			if (Net1Mode == 3)
			{
				Net1Ref.gameObject.SetActive(true);
				// Mode 3 uses the sliding value as the absolute y position, so the net bobs
				// between about −0.75 and 0.75 while keeping its current x.
				if (netMovingXOffset >= 0.75f)
				{
					netMovingXDirection = 0;
				}
				if (netMovingXOffset <= -0.75f)
				{
					netMovingXDirection = 1;
				}
				if (netMovingXDirection == 1)
				{
					netMovingXOffset += 1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else if (netMovingXDirection == 0)
				{
					netMovingXOffset += -1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				//MOVES IN Y AXIS
				Net1Ref.transform.localPosition = new Vector3(Net1Ref.transform.localPosition.x, netMovingXOffset, 0);
			}
			if (Net1Mode == 4)
			{
				Net1Ref.gameObject.SetActive(true);
				if (netMovingXDirection == 0)
				{
					currentAngle_Net1 += angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else
				{
					currentAngle_Net1 += -angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				// Here x = r·sin t and y = r·sin 2t·cos t, which equals 2x(1 − (x/r)²). The net
				// therefore swings back and forth along an S-shaped curve through fixedPoint_Net1
				// rather than around a closed loop.
				var x = circleRad_Net1 * Mathf.Sin(this.currentAngle_Net1);
				var y = circleRad_Net1 * Mathf.Sin(this.currentAngle_Net1 * 2) * Mathf.Cos(this.currentAngle_Net1);
				var offset = new Vector2(x, y);
				Net1Ref.transform.localPosition = this.fixedPoint_Net1 + offset;
			}
			if (Net1Mode == 5)
			{
				Net1Ref.gameObject.SetActive(true);
				if (netMovingXDirection == 0)
				{
					currentAngle_Net1 += angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else
				{
					currentAngle_Net1 += -angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				// Ellipse whose horizontal semi-axis is circleRad_Net1 and whose vertical
				// semi-axis is 0.6 of it.
				var a = circleRad_Net1 * 1f;//A
				var b = circleRad_Net1 * 0.6f;//B
				var x = a * Mathf.Cos(currentAngle_Net1);
				var y = b * Mathf.Sin(currentAngle_Net1);
				var offset = new Vector2(x, y);
				Net1Ref.transform.localPosition = this.fixedPoint_Net1 + offset;
			}
			//TIMER
			secondsTimer++;
			// 60 fixed steps count as one second, and the label is redrawn only here, once per
			// counted second.
			if (secondsTimer >= 60)
			{
				secondsRemaining--;
				secondsTimer = 0;
				secondsRemainingTextRef.text = secondsRemaining.ToString();
			}
			if (secondsRemaining <= 0)
			{
				// The round counts as won for the achievement at 10 points or more. The tickets
				// paid equal Points, and SelectGameMode then sets MinigameState to 0, which stops
				// this branch.
				if (Points >= 10)
				{
					inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball = true;
					inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
				}
				inv.AddToCardQuestValue("Minigame Quest", 1, 0);
				inv.AddToCardQuestValue("Minigame Quest", 1, 1);
				inv.ChangeTickets(Points);
				SelectGameMode();
				inv.referenceAudioScript.PlaySFX("Cancel Pet Target");
			}
		}
		else if (MinigameState == 200) //Control Game Mode 2
		{
			if (holdingDown_Shoot2)
			{
				// The charge ping-pongs: it rises by 1 per step up to 45, then falls back to 0 and
				// rises again. A full cycle is 90 steps, so holding too long loses power.
				if (timeHeldHoldingDown_Shoot2 >= 45)
				{
					timeHeldHoldingDown_Shoot2Direction = 1;
				}
				else if (timeHeldHoldingDown_Shoot2 <= 0)
				{
					timeHeldHoldingDown_Shoot2Direction = 0;
				}
				if (timeHeldHoldingDown_Shoot2Direction == 0)
				{
					timeHeldHoldingDown_Shoot2 += 1;
				}
				else if (timeHeldHoldingDown_Shoot2Direction == 1)
				{
					timeHeldHoldingDown_Shoot2 -= 1;
				}
			}
			shootingDelayCounter++;
			// Mode 2 aims at a fixed 30 degrees; copying that into aimingArrowAngle makes Update
			// hold the arrow there.
			rot = 30;
			aimingArrowAngle = rot;
			Net2Ref.gameObject.SetActive(false);
			if (Net1Mode == 1)
			{
				Net1Ref.gameObject.SetActive(true);
				//MOVES IN X AXIS
				if (netMovingXOffset >= 0.75f)
				{
					netMovingXDirection = 0;
				}
				if (netMovingXOffset <= -0.75f)
				{
					netMovingXDirection = 1;
				}
				if (netMovingXDirection == 1)
				{
					netMovingXOffset += 1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else if (netMovingXDirection == 0)
				{
					netMovingXOffset += -1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				Net1Ref.transform.localPosition = new Vector3(netMovingXOffset, Net1Ref.transform.localPosition.y, 0);
			}
			if (Net1Mode == 2)
			{
				Net1Ref.gameObject.SetActive(true);
				//GOES IN A CIRCLE
				if (netMovingXDirection == 0)
				{
					currentAngle_Net1 += angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else
				{
					currentAngle_Net1 += -angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				Vector2 offset = new Vector2(Mathf.Sin(currentAngle_Net1), Mathf.Cos(currentAngle_Net1)) * circleRad_Net1;
				Net1Ref.transform.localPosition = fixedPoint_Net1 + offset;
			}
			if (Net1Mode == 3)
			{
				Net1Ref.gameObject.SetActive(true);
				if (netMovingXOffset >= 0.75f)
				{
					netMovingXDirection = 0;
				}
				if (netMovingXOffset <= -0.75f)
				{
					netMovingXDirection = 1;
				}
				if (netMovingXDirection == 1)
				{
					netMovingXOffset += 1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else if (netMovingXDirection == 0)
				{
					netMovingXOffset += -1f * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				//MOVES IN Y AXIS
				Net1Ref.transform.localPosition = new Vector3(Net1Ref.transform.localPosition.x, netMovingXOffset, 0);
			}
			if (Net1Mode == 4)
			{
				Net1Ref.gameObject.SetActive(true);
				if (netMovingXDirection == 0)
				{
					currentAngle_Net1 += angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else
				{
					currentAngle_Net1 += -angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				var x = circleRad_Net1 * Mathf.Sin(this.currentAngle_Net1);
				var y = circleRad_Net1 * Mathf.Sin(this.currentAngle_Net1 * 2) * Mathf.Cos(this.currentAngle_Net1);
				var offset = new Vector2(x, y);
				Net1Ref.transform.localPosition = this.fixedPoint_Net1 + offset;
			}
			if (Net1Mode == 5)
			{
				Net1Ref.gameObject.SetActive(true);
				if (netMovingXDirection == 0)
				{
					currentAngle_Net1 += angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				else
				{
					currentAngle_Net1 += -angularSpeed_Net1 * (Time.fixedDeltaTime * ((float)Net1Mode * (Net1Mode > 5 ? 1.1f : 1.25f) * 0.75f));
				}
				var a = circleRad_Net1 * 1f;//A
				var b = circleRad_Net1 * 0.6f;//B
				var x = a * Mathf.Cos(currentAngle_Net1);
				var y = b * Mathf.Sin(currentAngle_Net1);
				var offset = new Vector2(x, y);
				Net1Ref.transform.localPosition = this.fixedPoint_Net1 + offset;
			}
			//TIMER
			secondsTimer++;
			if (secondsTimer >= 60)
			{
				secondsRemaining--;
				secondsTimer = 0;
				secondsRemainingTextRef.text = secondsRemaining.ToString();
			}
			if (secondsRemaining <= 0)
			{
				if (Points >= 10)
				{
					inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Basketball = true;
					inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
				}
				inv.AddToCardQuestValue("Minigame Quest", 1, 0);
				inv.AddToCardQuestValue("Minigame Quest", 1, 1);
				inv.ChangeTickets(Points);
				SelectGameMode();
				inv.referenceAudioScript.PlaySFX("Cancel Pet Target");
			}
		}
	}
	/// <summary>
	/// Zeroes points and the step counter and redraws both labels; secondsRemaining keeps its value
	/// and is only displayed.
	/// </summary>
	public void Reset_PointsAndTimerGUI()
	{
		secondsTimer = 0;
		secondsRemainingTextRef.text = secondsRemaining.ToString();
		Points = 0;
		pointsTextRef.text = Points.ToString();
	}
	void Update()
	{
		// Applied every frame in both modes, so the arrow's transform always follows
		// aimingArrowAngle; FixedUpdate reads the pitch back from it.
		AimingArrowRef.transform.rotation = Quaternion.Euler(aimingArrowAngle, 0, 0);
		if (MinigameState == 200)
		{
			if (holdingDown_Shoot2)
			{
				// Tints the button from white toward green as the charge grows: a charge of 18
				// gives (0.6, 1, 0.6), and 45 gives (0, 1, 0).
				float percent2 = (float)timeHeldHoldingDown_Shoot2 / 45f;
				if (percent2 > 1f)
				{
					percent2 = 1f;
				}
				ShootButton2.color = new Color(1f - percent2, 1, 1f - percent2);
				ControllerHolderUIButtno2.SetValue((float)timeHeldHoldingDown_Shoot2 / 45f);
			}
			else
			{
				ShootButton2.color = new Color(1, 1, 1);
				ControllerHolderUIButtno2.SetValue(0f);
			}
		}
	}
}
