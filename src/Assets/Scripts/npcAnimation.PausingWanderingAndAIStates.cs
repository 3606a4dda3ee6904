/*
 * Pauses and resumes an NPC's pathing, picks its base sprite and applies AI state changes. It also
 * spawns eating crumbs at per-NPC offsets. Pausing or starting a conversation saves a walk in
 * progress into wasWaliking and lastTarget. Unpausing or finishing the conversation restarts that
 * walk through WanderToSpecificSpot, or turns pathing off. activationState gates the talk handlers
 * and is reset to none whenever a walk is saved or restored. OnEnable registers the NPC in
 * InputUtility.npcs and subscribes to the pause events; OnDisable undoes both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

public partial class npcAnimation : MonoBehaviour {
	public bool NPCIsDancingInAFestival;
	/// <summary>
	/// Set together with lastTarget when a walk toward a spot is interrupted, and cleared once that
	/// walk is restarted.
	/// </summary>
	bool wasWaliking = false;
	Vector3 lastTarget;
	/// <summary>
	/// Set to 0.01 seconds after the latest game state change.
	/// </summary>
	float activationThershold = 0;
	/// <summary>
	/// Any value other than none makes StartedTalkingToNPC and onFinishedTalkingToNPC do nothing;
	/// the save and restore paths reset it to none.
	/// </summary>
	NPcActivationState activationState;
	
	private void OnEnable() {
		InputUtility.npcs.Add(this);
		GameUtility.OnPause+= onPause;
		GameUtility.OnUnpause+= onUnpause;
	}

	private void onUnpause() {
		StartCoroutine(unpauseNPC_corotine());
	}

	private void onPause() {
		StartCoroutine(pauseNPC_corotine());
	}

	/// <summary>
	/// Records the current AIPath destination only while walking to a spot; in any other state
	/// nothing is saved.
	/// </summary>
	IEnumerator pauseNPC_corotine() {
		if (aiState != aiStates.Wandering_ToSpecificSpot) yield break;
		Debug.Log("onPause()");
		wasWaliking = true;
		lastTarget = NPCStatsReference.AIPathRef.destination;
		yield return null;
	}

	/// <summary>
	/// Waits one frame before reading GameState. If the game is not back in normal gameplay, it
	/// exits with wasWaliking and activationState left unchanged, so a later resume can still use
	/// them.
	/// </summary>
	IEnumerator unpauseNPC_corotine() {
		yield return null;
		if (GameUtility.GameState != GameState.NormalGameplay) yield break;
		Debug.Log("onUnpause()");
		if (wasWaliking) {
			wasWaliking = false;
			WanderToSpecificSpot(lastTarget);
		} else if (aiState != aiStates.Wandering_ToSpecificSpot) {
			NPCStatsReference.AIDestinationSetterRef.target = null;
			NPCStatsReference.AIDestinationSetterRef.enabled = false;
			NPCStatsReference.AIPathRef.enabled = false;
		}

		activationState = NPcActivationState.none;
	}

	void onGameStateChanged(int state) {
		// A state of 50 marks the NPC Active and any other value marks it Deactive; both schedule
		// activationThershold the same way.
		if (state == 50) {
			activationThershold = Time.time + 0.01f;
			activationState = NPcActivationState.Active;
		} else {
			activationThershold = Time.time + 0.01f;
			activationState = NPcActivationState.Deactive;
		}
	}

	void onFinishedTalkingToNPC() {
		if(activationState != NPcActivationState.none) return;
		makeNpcActiveAgain();
	}

	/// <summary>
	/// Restores the walk saved by stopNpcIfActive, with the same logic as unpauseNPC_corotine but
	/// without the frame delay or game-state check.
	/// </summary>
	void makeNpcActiveAgain() {
		
		if (wasWaliking) {
			wasWaliking = false;
			WanderToSpecificSpot(lastTarget);
		} else if (aiState != aiStates.Wandering_ToSpecificSpot) {
			NPCStatsReference.AIDestinationSetterRef.target = null;
			NPCStatsReference.AIDestinationSetterRef.enabled = false;
			NPCStatsReference.AIPathRef.enabled = false;
		}

		activationState = NPcActivationState.none;
	}
	
	/// <summary>
	/// Saves the walk in progress the same way pauseNPC_corotine does, but synchronously and always
	/// resetting activationState.
	/// </summary>
	void stopNpcIfActive() {
		if (aiState == aiStates.Wandering_ToSpecificSpot) {
			wasWaliking = true;
			lastTarget = NPCStatsReference.AIPathRef.destination;
		}

		activationState = NPcActivationState.none;
	}
	
	void StartedTalkingToNPC(string npc) {
		if(activationState != NPcActivationState.none) return;
		stopNpcIfActive();
	}

	private void OnDisable() {
		InputUtility.npcs.Remove(this);

		GameUtility.OnPause-= onPause;
		GameUtility.OnUnpause-= onUnpause;
	}

	public bool moving = false;

	public Vector3 lastPosition;
	public Vector3 currentPosition;
	
	
	public int aiStateCounter = 0;
	public aiStates aiState = aiStates.Idle;

	public Vector3 V3_Wandering_ToSpecificSpot;
	/// <summary>
	/// Ignored while IsMungerFetching or while the NPC ignores its normal schedule. Otherwise it
	/// reuses the NPC's cached marker object, moves it to tempV3 and points AIDestinationSetter at
	/// it. The AIPath and setter are enabled together.
	/// </summary>
	public void WanderToSpecificSpot(Vector3 tempV3){
		if (IsMungerFetching)
		{
			return;
		}
		if (NPCStatsReference.IsIgnoringNormalSchedule)
		{
			return;
		}
		isWalking = true;
		aiStateCounter = 0;
		aiState = aiStates.Wandering_ToSpecificSpot;
		NPCStatsReference.wanderingTarget = NPCStatsReference.OldWanderingGameObjectRef;
		// The marker is created only once and cached in OldWanderingGameObjectRef. It is parented
		// under the inventory's toBeDestroyed object with DontDestroy set, so later calls just
		// move it.
		if (NPCStatsReference.wanderingTarget == null)
		{
			GameObject wanderingGO = Instantiate(Spawn.Load("Prefabs/WanderingTargetNoChild") as GameObject, Vector3.zero, Quaternion.identity);
			wanderingGO.transform.SetParent(inv.toBeDestroyedReference.transform);
			NPCStatsReference.wanderingTarget = wanderingGO;
			NPCStatsReference.OldWanderingGameObjectRef = wanderingGO;
			wanderingGO.GetComponent<DestroyThisAfterTime>().DontDestroy = true;
		}
		NPCStatsReference.wanderingTarget.transform.position = tempV3;
		NPCStatsReference.AIDestinationSetterRef.target = NPCStatsReference.wanderingTarget.transform;
		NPCStatsReference.AIDestinationSetterRef.enabled = true;
		NPCStatsReference.AIPathRef.enabled = true;
		// Debug only: spawns the NPC's face 2.75 units above the target, labelled with the name of
		// the NPC's grandparent transform.
		if (inv.debugPath)
		{
			inv.SpawnNPCFaceForDebuggingAtPos(NPCStatsReference.name, NPCStatsReference.wanderingTarget.transform.position + new Vector3(0f, 2.75f, 0.05f), 5f, NPCStatsReference.transform.parent.transform.parent.name);
		}
	}
	
	/// <summary>
	/// Follows the given transform directly. Unlike WanderToSpecificSpot, it has no fetching or
	/// schedule checks and leaves the cached marker untouched.
	/// </summary>
	public void WanderToSpecificPosition(Transform target) {
		isWalking = true;
		aiStateCounter = 0;
		aiState = aiStates.Wandering_ToSpecificSpot;
		NPCStatsReference.wanderingTarget = target.gameObject;
		NPCStatsReference.AIDestinationSetterRef.target = target;
		NPCStatsReference.AIDestinationSetterRef.enabled = true;
		NPCStatsReference.AIPathRef.enabled = true;
		if (inv.debugPath)
		{
			inv.SpawnNPCFaceForDebuggingAtPos(NPCStatsReference.name, NPCStatsReference.wanderingTarget.transform.position + new Vector3(0f, 2.75f, 0.05f), 5f, NPCStatsReference.transform.parent.transform.parent.name);
		}
	}

	public void ReachedPathingTarget_StopWalking() {
		ChangeAIStateToNothing();
	}

	/// <summary>
	/// Lazily fetches references if Awake has not run yet. It shows the standing sprite, then
	/// disables pathing and drops wanderingTarget; the cached marker in OldWanderingGameObjectRef
	/// is kept for reuse.
	/// </summary>
	public void ChangeAIStateToNothing() {
		aiStates tempAIState = aiStates.Nothing;
		if (spriteRendererReference == null)
		{
			SetRefs();
		}

		if (inWeddingOutfit)
		{
			spriteRendererReference.sprite = sprites[120];
		}
		else
		{
			spriteRendererReference.sprite = sprites[snailFormSpriteOffset];
		}
		aiStateCounter = 0;
		aiState = tempAIState;
		
		NPCStatsReference.AIDestinationSetterRef.target = null;
		NPCStatsReference.AIDestinationSetterRef.enabled = false;
		NPCStatsReference.AIPathRef.enabled = false;
		NPCStatsReference.wanderingTarget = null;
		isWalking = false;
		npcWasBrushed = false;
	}

	public void PutInWeddingOutfit(bool putInOutfit) {
		inWeddingOutfit = putInOutfit;
		SpriteTo0();
	}

	/// <summary>
	/// Setting 2 also stamps arrivalTime 15 seconds ahead, e.g. at Time.time 100 it becomes 115;
	/// other values only store the number.
	/// </summary>
	public int arrivedType
	{
		get { return _arrivedType; }
		set {
			if (value == 2)
			{
				arrivalTime = Time.time + 15;
			}
			_arrivedType = value;
		}
	}

	public bool npcWasBrushed;
	public bool IsMungerFetching;
	public bool inWeddingOutfit;
	public bool isBaby;
	public bool isToddler;			
	public AudioSource AudioSourceRef;
	/// <summary>
	/// Base index into sprites: 0 normally and 150 in snail form, so the standing frame is
	/// sprites[0] or sprites[150].
	/// </summary>
	private int snailFormSpriteOffset = 0;

	void Awake() {
		SetRefs();
		SetDefaultSprite();
	}

	private void SetRefs() {
		inv = GameLoopHelper.inst.GetInventory();
		NPCStatsReference = GetComponentInParent<NPCStats>();
		spriteRendererReference = GetComponent<SpriteRenderer>();
		
		// Any exception from fetching or pausing the parent's AudioSource is swallowed, so setup
		// continues without audio.
		try {
			AudioSourceRef = transform.parent.GetComponent<AudioSource>();
			AudioSourceRef.Pause();
		}
		catch (Exception) {
			// ignored
		}
		
		// Strips the "(Clone)" suffix Unity adds to instantiated objects, e.g. "Roger(Clone)"
		// becomes "Roger", so the name checks in EatingEffect match.
		npcName = transform.parent.gameObject.name;
		npcName = npcName.Replace("(Clone)", "");
	}

	/// <summary>
	/// Besides choosing the sprite offset, it sets the inventory's AderlyIsInSnailForm flag to the
	/// same value and redraws the standing frame.
	/// </summary>
	public void SetSnailForm(bool snailFormToSet = false) {
		NPCStatsReference.isSnailForm = snailFormToSet;

		if (NPCStatsReference.isSnailForm)
		{
			snailFormSpriteOffset = 150;
			inv.AderlyIsInSnailForm = true;
		}
		else
		{
			snailFormSpriteOffset = 0;
			inv.AderlyIsInSnailForm = false;
		}
		SpriteTo0();
	}

	/// <summary>
	/// Priority order: the wedding outfit uses index 120, then a grabbed ball uses 100, otherwise
	/// the snail offset is used.
	/// </summary>
	private void SpriteTo0() {
		if (inWeddingOutfit)
		{
			spriteRendererReference.sprite = sprites[120];
		}
		else
		{
			spriteRendererReference.sprite = isMungerGrabedBall ? sprites[100] : sprites[snailFormSpriteOffset];
		}
	}

	public bool testingBackwardsWalking = false;
	public bool canNormalWander = false;
	public Sprite[] sprites;
	public bool freezeAllActions = false;
	public string desiredZoneName;
	public Vector3 desiredTempPos;
	private int _arrivedType = 0;

	/// <summary>
	/// moving is cleared even when the request is rejected. Requests are rejected during the intro
	/// until the frozen-in-ice cutscene is completed, and while the NPC is HitByBomb.
	/// </summary>
	public void ChangeAIState(aiStates tempAIState) {
		this.moving = false;
		if (inv.currentlyDoingIntro && !inv.completed_Cutscene_FrozenInIce1)
		{
			return;
		}
		if (aiState.Equals(aiStates.HitByBomb))
		{
			return;
		}
		aiStateCounter = 0;
		aiState = tempAIState;
		// A festival dancer is forced into Dance_Final no matter what was requested, and returns
		// before the Nothing reset.
		if (NPCIsDancingInAFestival)
		{
			aiState = aiStates.Dance_Final;
			return;
		}
		// Only Nothing triggers the full reset of pathing and sprite; other states are just
		// stored.
		if (tempAIState.Equals(aiStates.Nothing))
		{
			ChangeAIStateToNothing();
		}
	}

	float arrivalTime;
	public int dialogNumber = 0;
	public SpriteRenderer spriteRendererReference;
	private Vector3 wanderVector3;
	public int animationState = 0;
	public int animationCounter = 0;
	int animationCounterLength = 0;
	public bool doRotate = true;
	public int rotateTo = 0;
	public float rotation = 0;
	private float rotAmt;
	public bool doRotFrame = false;
	private int footstepCounter;
	public NPCStats NPCStatsReference;
	public Inventory inv;
	private Vector3 favoritePositionOnMap;
	public GameObject WanderingTargetNoChildReference;
	private int idleAnimationCounter = 0;

	public bool isWalking = false;
	public int variation;
	
	/// <summary>
	/// Crumb position is the NPC's position plus a per-name offset. y is vertical, and eatenOffset
	/// is horizontal, positive when rotateTo is 0 and negated otherwise. For example, Harold facing
	/// 0 gets (+0.29, 0.12, 0). Names not listed get (0, 0).
	/// </summary>
	private void EatingEffect() {
		float eatenOffset = 0f;
		float y = 0f;
		if (npcName.Equals("Tsuyoshi"))
		{
			y = 0.5f;
		}
		else if (npcName.Equals("Roger"))
		{
			y = 0.36f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.1f;
			}
			else
			{
				eatenOffset = -0.1f;
			}
		}
		else if (npcName.Equals("Harold"))
		{
			y = 0.12f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.29f;
			}
			else
			{
				eatenOffset = -0.29f;
			}
		}
		else if (npcName.Equals("Simon"))
		{
			y = 0.2f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.1f;
			}
			else
			{
				eatenOffset = -0.1f;
			}
		}
		else if (npcName.Equals("Richard"))
		{
			y = 0.2f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.1f;
			}
			else
			{
				eatenOffset = -0.1f;
			}
		}
		else if (npcName.Equals("Argus"))
		{
			y = 0.18f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.05f;
			}
			else
			{
				eatenOffset = -0.05f;
			}
		}
		else if (npcName.Equals("Aderly"))
		{
			y = 0.0f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.0f;
			}
			else
			{
				eatenOffset = -0.0f;
			}
		}
		else if (npcName.Equals("Mr. Fuji"))
		{
			y = 0.15f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.04f;
			}
			else
			{
				eatenOffset = -0.04f;
			}
		}
		else if (npcName.Equals("Andre"))
		{
			y = 0.375f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.0f;
			}
			else
			{
				eatenOffset = -0.0f;
			}
		}
		else if (npcName.Equals("Byron"))
		{
			y = 0.3f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.0f;
			}
			else
			{
				eatenOffset = -0.0f;
			}
		}
		else if (npcName.Equals("Eugene"))
		{
			y = 0.3f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.01f;
			}
			else
			{
				eatenOffset = -0.01f;
			}
		}
		else if (npcName.Equals("Phillip"))
		{
			y = 0.28f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.0f;
			}
			else
			{
				eatenOffset = -0.0f;
			}
		}
		else if (npcName.Equals("Rose"))
		{
			y = -0.5f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.1f;
			}
			else
			{
				eatenOffset = -0.1f;
			}
		}
		else if (npcName.Equals("Rufus"))
		{
			y = -0.01f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.01f;
			}
			else
			{
				eatenOffset = -0.01f;
			}
		}
		else if (npcName.Equals("Taru"))
		{
			y = 0.31f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.01f;
			}
			else
			{
				eatenOffset = -0.01f;
			}
		}
		else if (npcName.Equals("Thomas"))
		{
			y = 0.4f;
			if (rotateTo == 0)
			{
				eatenOffset = 0.0f;
			}
			else
			{
				eatenOffset = -0.0f;
			}
		}
		NPCStatsReference.Crumbs(transform.position + new Vector3(eatenOffset, y, 0f), rotateTo);
		inv.referenceAudioScript.PlaySFX("Eat_Crunchy1", default(Vector3), 0.5f, 1f);
	}

	/// <summary>
	/// Waits delayTime seconds, clears the parent's AIDestinationSetter target so the NPC stops
	/// heading anywhere, then opens dialog using the dialogNumber field.
	/// </summary>
	public IEnumerator DelayStartCutsceneDialog_IEnumerator(float delayTime, bool gaveGift = false, string giftName = "", ItemData giftItemData = null, bool isCutscene = false, int cutsceneDialogNumber = 0) {
		yield return new WaitForSeconds(delayTime);
		GetComponentInParent<AIDestinationSetter>().target = null;
		NPCStatsReference.TalkToNPC(false, "", null, true, dialogNumber);
	}

	#region Animations

	private int walkingLegSide = 0;

	#endregion
	public string npcName;

	public WalkingGroundTypes walkingGroundType = WalkingGroundTypes.Grass;
	
	HashSet<string> allowedNamesOfNPCPassiveActions = new HashSet<string>{ "Jane Sample", "John Example" };
	
	/// <summary>
	/// Declared here with walkBackwards; neither is read or written in this part of the class.
	/// </summary>
	AIPath path;
	bool walkBackwards;

	/// <summary>
	/// When set, SpriteTo0 shows sprites[100] unless the wedding outfit is on.
	/// </summary>
	public bool isMungerGrabedBall = false;
	public bool IsMungerKicking;
}
