using System;
using UnityEngine;

public class MungerCatchController : MonoBehaviour
{
    public static MungerCatchController inst;

    [SerializeField] private Transform hitPoint;
    public Transform HitPoint => hitPoint;
    [SerializeField] private Transform LanuchPoint;
    [SerializeField] private BallControllerSettings BallControllerSettings;


    [SerializeField] private ThrowableController Throwbale;
    public LayerMask ValidHitLayers;
    [HideInInspector] public bool IsReadyToThrow;
    [HideInInspector] public bool CanNotThrow;
    [HideInInspector] public bool IsReadyToThrowAtEnemy;
    [HideInInspector] public GameObject HitObject;
    [HideInInspector] public GameObject IsItemCanNotBeUsed;
    [HideInInspector] public enemyStats enemy;
    Transform player;
    Inventory inv;
    ThrowableController item;
    Rigidbody mungerRB;
    npcAnimation mungerAnim;
    NPCStats mungerStats;
    bool isMungerGoingForItem;
    bool isMungerGrabedItem;
    int duribility;
    int maxDuribility;
    [SerializeField] int PopupLength = 300;
    public int lifeTimeMungerCatchingCounter;
    public float lifeTimeMungerWithBallDistance;
    public int TimesMungerFetchedToday;
    public bool HasSentThrowingBallLetter;
    public float MungerTrickSkillLevel;
    public bool LearnedBackFlipTrick;
    public bool LearnedKickingTheBallTrick;
    public bool LearnedRollTrick;
    Vector3 mungerGrabbedBall;
    Vector3 MungerDrapedBall;
    Vector3 mungerLastPos;
    bool ChecKForMoonWalkingMunger;
    bool isMungerKickingTheBallBack;
    bool isMungerRolling;
    bool forceMungerKickingTheBallBack;
    bool forceMungerRoll;
    bool isMungerDoingBackFlip;
    bool forceMungerDoingBackFlip;
    public float forceAmout = 100;
    bool lastTargetWasEnemy;
    bool isSpecial;
    WaitForSeconds wait = new WaitForSeconds(.6f);
    bool isMungerTryingToJump;
    bool mugerIsIntheScene;
    bool mungerIsWaitingForTheBallToDrop;
    int jumpCounter;
    int cachedLevelUpIndex;
    bool showLevelUp;
    float lastTimeOverEnemy;

    private void Awake()
    {
        inst = this;
    }
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void MouseIsOverEnemy(RaycastHit2D hit)
    {
        if (IsItemCanNotBeUsed)
        {
            return;
        }
        lastTimeOverEnemy = Time.time + .3f;
        enemy = hit.transform.parent.GetComponent<enemyStats>();
        HitPoint.position = enemy.transform.position;
        IsReadyToThrowAtEnemy = true;
    }
    public void MouseIsOverEnemy(enemyStats hit)
    {
        if (IsItemCanNotBeUsed)
        {
            return;
        }
        lastTimeOverEnemy = Time.time + .3f;
        enemy = hit;
        HitPoint.position = enemy.transform.position;
        IsReadyToThrowAtEnemy = true;
    }

    public void MouseIsOverTerrain(Vector3 point)
    {
        if (IsReadyToThrowAtEnemy)
        {
            return;
        }
        if (IsItemCanNotBeUsed)
        {
            return;
        }
        HitPoint.position = point;
        IsReadyToThrow = true;
    }
    public void ThrowItem(Transform player, bool isSpecial = false)
    {
        if (inv.CardBonus_PickaxeConserveEnergy >= 1 && UnityEngine.Random.Range(0, 4) == 0)
        {
            inv.addPopUpToList("Player Face", 1, true, "Too Tired to throwing.", true, PopupLength);
            return;
        }
        this.isSpecial = isSpecial;
        lastTargetWasEnemy = IsReadyToThrowAtEnemy;
        inv.playerStatsReference.loseEnergyTick();
        this.player = player;
        inv.playerAnimationReference.CollectingActionForThrowing = true;
        inv.playerAnimationReference.doActionCollectingFruitAnimation = true;
        Invoke("throwItem", .2f);
    }
    void throwItem()
    {
        inv.RotateTowardsObject(HitPoint.gameObject);
        Vector3 _posPlayer = new Vector3(player.position.x, player.position.y + 1f, player.position.z);
        Throwbale.transform.position = _posPlayer;
        Throwbale.ThrowBall(_posPlayer, HitPoint.position);
        Vector3 distanceVector = HitPoint.position - player.position;

        if (lastTargetWasEnemy)
        {
            Throwbale.SetUpMungerBall(lastTargetWasEnemy, isSpecial, enemy);
            Throwbale.Rigidbody.AddForce(distanceVector * 4, ForceMode.Impulse);
            return;
        }
        else
        {
            var direction = distanceVector.normalized;
            var distance = Vector3.Distance(_posPlayer, HitPoint.position);
            var additionalRotation = MathExtensions.Remap(Mathf.Min(distance, BallControllerSettings.Distance.y), BallControllerSettings.Distance.x, BallControllerSettings.Distance.y, BallControllerSettings.Angle.x, BallControllerSettings.Angle.y);
            forceAmout = MathExtensions.Remap(Mathf.Min(distance, BallControllerSettings.Distance.y), BallControllerSettings.Distance.x, BallControllerSettings.Distance.y, BallControllerSettings.Force.x, BallControllerSettings.Force.y);
            LanuchPoint.LookAt(HitPoint.position, Vector3.up);
            var additional = LanuchPoint.rotation.eulerAngles;
            LanuchPoint.rotation = Quaternion.Euler(additionalRotation + additional.x, additional.y, additional.z);
            Throwbale.SetUpMungerBall(lastTargetWasEnemy, isSpecial);
            var force = lastTargetWasEnemy ? 20f : forceAmout;
            var extraMultiplier = 1.2f;
            Throwbale.Rigidbody.AddForce(LanuchPoint.forward * force * extraMultiplier, ForceMode.Impulse);
            lastTargetWasEnemy = false;
            SetMungerToFetch();
        }

    }
    public void SetMungerToFetch()
    {

        item = Throwbale;
        Transform NPC_parent = GameObject.FindGameObjectWithTag("NPCsInScene").transform;
        int totalChildren = NPC_parent.childCount;
        mungerIsWaitingForTheBallToDrop = false;
        mugerIsIntheScene = false;
        isMungerTryingToJump = false;
        jumpCounter = 0;
        for (int i = 0; i < totalChildren; i++)
        {

            if (NPC_parent.GetChild(i).name.Equals("Munger"))
            {
                mungerStats = NPC_parent.GetChild(i).GetComponent<NPCStats>();
                mungerAnim = NPC_parent.GetChild(i).GetComponentInChildren<npcAnimation>();
                mugerIsIntheScene = true;
                return;
            }
        }
    }


    public void ForceMungerToForTheBall()
    {
        if (isMungerGoingForItem)
        {
            return;
        }
        if (mugerIsIntheScene)
        {
            if (inv.ReturnTrueIfInAFestivalRightNow_AndInThatFestivalsZone())
            {
                if (Vector3.Distance(inv.playerReference.transform.position, mungerAnim.transform.position) < 40)
                {
                    inv.addPopUpToList("Munger", 1, true, "It's a festival, lets just enjoy that.", true, 215);

                    return;
                }
            }
            else
            {
                Log("ForceMungerToForTheBall()");
                mungerAnim.WanderToSpecificPosition(item.transform);
                mungerAnim.IsMungerFetching = true;
                isMungerGoingForItem = true;
                mungerStats.AIPathRef.maxSpeed = 8;
                mungerStats.gameObject.layer = 10;
                mungerRB = mungerStats.GetComponent<Rigidbody>();
                mungerRB.isKinematic = false;
                Invoke("startCheckingForMoonWWalkind", 1);
            }

        }
    }
    public void MakeMungerRunAfterTheBall(bool isIntial)
    {
        CancelInvoke();
        if (isMungerTryingToJump)
        {
            return;
        }
        if (mugerIsIntheScene)
        {
            if (inv.ReturnTrueIfInAFestivalRightNow_AndInThatFestivalsZone())
            {

                if (Vector3.Distance(inv.playerReference.transform.position, mungerAnim.transform.position) < 40)
                {
                    inv.addPopUpToList("Munger", 1, true, "It's a festival, lets just enjoy that.", true, 215);
                    return;
                }


            }
            else
            {
                if (isIntial)
                {
                    inv.addPopUpToList("Munger", 1, true, "Oh boy!", true, 215);
                }
                inv.referenceAudioScript.PlaySFX("Dog", default, .5f, 1);
                mungerAnim.WanderToSpecificPosition(item.transform);
                mungerAnim.IsMungerFetching = true;
                isMungerGoingForItem = true;
                mungerStats.AIPathRef.maxSpeed = 8;
                mungerStats.gameObject.layer = 10;
                mungerRB = mungerStats.GetComponent<Rigidbody>();
                mungerRB.isKinematic = false;
                Log("Munger is In the Scene");
                Invoke("startCheckingForMoonWWalkind", 1);
            }
        }
    }

    private void Update()
    {
        showPopups();
        if (isMungerGoingForItem)
        {

            if (Vector3.Distance(item.transform.position, mungerAnim.transform.position) < 1)
            {

                makeMagerGrabsTheBallToPlayer();

            }
            CheckForMungerJumping();
            checkForMungerFalling();
        }
        if (isMungerGrabedItem)
        {
            var dis = isMungerKickingTheBallBack ? 7 : 2.5f;
            if (Vector3.Distance(player.transform.position, mungerAnim.transform.position) < dis)
            {

                mungerReachPlayerWithBall();

            }
            checkForMungerFalling();

        }

        if (ChecKForMoonWalkingMunger)
        {
            if (mungerStats.AIPathRef.reachedEndOfPath)
            {
                if (!mungerIsWaitingForTheBallToDrop || mungerAnim.aiState == npcAnimation.aiStates.Wandering_ToSpecificSpot)
                {
                    mungerAnim.ChangeAIState(npcAnimation.aiStates.MungerStop);
                    mungerIsWaitingForTheBallToDrop = true;
                }
                if (Throwbale.Rigidbody.velocity.sqrMagnitude == 0 && inv.currentZoneNumber == 0)
                {
                    inv.referenceAudioScript.PlaySFX("Dog", default, .5f, 1);
                    inv.addPopUpToList("Munger", 1, true, "I can't get that, Grab it your self", true, PopupLength);
                    Log(HitObject.name);
                    isMungerGoingForItem = false;
                    mungerAnim.ReachedPathingTarget_StopWalking();
                    mungerAnim.ChangeAIState(npcAnimation.aiStates.Nothing);
                    MakeMungerGoBack();
                    ChecKForMoonWalkingMunger = false;
                }
            }
            else
            {
                if (mungerIsWaitingForTheBallToDrop)
                {

                    mungerAnim.ChangeAIState(npcAnimation.aiStates.Wandering_ToSpecificSpot);
                    mungerIsWaitingForTheBallToDrop = false;
                }
            }
        }
    }
    void mungerReachPlayerWithBall()
    {
        isMungerGrabedItem = false;
        item.transform.position = new Vector3(mungerStats.mouthPoint.position.x, mungerStats.mouthPoint.position.y, mungerStats.mouthPoint.position.z - .1f);
        item.MungerDroppedIt();
        item.gameObject.SetActive(true);
        inv.referenceAudioScript.PlaySFX("Dog", default, .5f, 1);
        mungerAnim.isMungerGrabedBall = false;
        isMungerTryingToJump = false;
        jumpCounter = 0;
        var dis = Vector3.Distance(mungerAnim.transform.position, mungerGrabbedBall);

        if (dis > 2)
        {
            lifeTimeMungerWithBallDistance += dis;
            lifeTimeMungerCatchingCounter += 1;
            TimesMungerFetchedToday += 1;
            increaseMungerEffection();

        }

        if (showLevelUp)
        {

            showSkillUps(cachedLevelUpIndex);
        }

        if (isMungerKickingTheBallBack)
        {
            mungerAnim.ReachedPathingTarget_StopWalking();
            mungerAnim.ChangeAIState(npcAnimation.aiStates.MungerKick);
        }
        else
        {
            MakeMungerGoBack();
            mungerAnim.ReachedPathingTarget_StopWalking();
            if (isMungerDoingBackFlip)
            {
                mungerAnim.ChangeAIState(npcAnimation.aiStates.MungerBackFilp);
            }
            else if (isMungerRolling)
            {
                mungerAnim.ChangeAIState(npcAnimation.aiStates.MungerRoll);
            }
            else
            {
                mungerAnim.ChangeAIState(npcAnimation.aiStates.Dance_Final);
            }
            inv.addPopUpToList("Munger", 1, true, AirBalloonDialog.MungerExcitementExpressions(), true, PopupLength);

        }
        isMungerDoingBackFlip = false;
        isMungerKickingTheBallBack = false;
        isMungerRolling = false;
    }


    public void IncreaseMungerTrickSkillLevel(float amount = .1f)
    {
        var fistIndex = Mathf.Floor(MungerTrickSkillLevel);
        MungerTrickSkillLevel += amount;
        var index = Mathf.Floor(MungerTrickSkillLevel);
        if (fistIndex != index)
        {
            cachedLevelUpIndex = 0;
            showLevelUp = true;

        }

        if (!LearnedBackFlipTrick)
        {

            if (MungerTrickSkillLevel >= 2)
            {
                LearnedBackFlipTrick = true;
                forceMungerDoingBackFlip = true;
                cachedLevelUpIndex = 1;
                showLevelUp = true;
            }
        }
        if (!LearnedRollTrick)
        {

            if (MungerTrickSkillLevel >= 5)
            {
                LearnedRollTrick = true;
                forceMungerRoll = true;
                cachedLevelUpIndex = 2;
                showLevelUp = true;
            }
        }
        if (!LearnedKickingTheBallTrick)
        {

            if (MungerTrickSkillLevel >= 8)
            {
                LearnedKickingTheBallTrick = true;
                forceMungerKickingTheBallBack = true;
                cachedLevelUpIndex = 3;
                showLevelUp = true;
            }
        }
    }
    void showSkillUps(int index)
    {

        switch (index)
        {
            case 0:
                inv.referenceAudioScript.PlaySFX("Unlocked Player Skill", default, .5f, 1);
                inv.addPopUpToList("Boost1", 1, true, "Munger's skill improved!", true, PopupLength);
                break;
            case 1:
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", default, .5f, 1);
                inv.addPopUpToList("Munger2", 1, true, "I just learned how to do a 'Backflip'!", true, PopupLength);
                break;
            case 2:
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", default, .5f, 1);
                inv.addPopUpToList("Munger2", 1, true, "I just learned how roll!", true, PopupLength);
                break;
            case 3:
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", default, .5f, 1);
                inv.addPopUpToList("Munger2", 1, true, "I just learned how kick the ball!", true, PopupLength);
                break;

        }
        showLevelUp = false;
        if (mungerAnim != null)
        {
            inv.SpawnFireworkAtPos(mungerAnim.transform.parent.position + new Vector3(0, 0, 1));
            inv.SpawnFireworkAtPos(mungerAnim.transform.parent.position + new Vector3(-.5f, 0, 1));
            inv.SpawnFireworkAtPos(mungerAnim.transform.parent.position + new Vector3(.5f, 0, 1));
        }
    }

    void makeMagerGrabsTheBallToPlayer()
    {
        mungerAnim.WanderToSpecificPosition(player);
        isMungerGoingForItem = false;
        isMungerGrabedItem = true;
        mungerAnim.isMungerGrabedBall = true;
        item.gameObject.SetActive(false);
        item.MungerPickItUp();
        mungerGrabbedBall = mungerAnim.transform.position;
        mungerLastPos = mungerAnim.transform.position;
        CancelInvoke("startCheckingForMoonWWalkind");
        ChecKForMoonWalkingMunger = false;
        var dis = Vector3.Distance(mungerAnim.transform.position, player.position);

        if (dis > 3)
        {


            if (TimesMungerFetchedToday <= 3)
            {
                IncreaseMungerTrickSkillLevel(.1f);
                if (dis > 5)
                {
                    IncreaseMungerTrickSkillLevel(.1f);
                }
                if (dis > 10)
                {
                    IncreaseMungerTrickSkillLevel(.1f);
                }
                if (dis > 15)
                {
                    IncreaseMungerTrickSkillLevel(.1f);
                }
                if (dis > 20)
                {
                    IncreaseMungerTrickSkillLevel(.1f);
                }
            }
            else
            {

                if (UnityEngine.Random.Range(0, 4) == 0)
                {
                    IncreaseMungerTrickSkillLevel(.1f);
                    if (dis > 5)
                    {
                        IncreaseMungerTrickSkillLevel(.1f);
                    }
                    if (dis > 10)
                    {
                        IncreaseMungerTrickSkillLevel(.1f);
                    }
                    if (dis > 15)
                    {
                        IncreaseMungerTrickSkillLevel(.1f);
                    }
                    if (dis > 20)
                    {
                        IncreaseMungerTrickSkillLevel(.1f);
                    }

                }
            }
        }
        makeATrickDecision();
    }
    void makeATrickDecision()
    {
        var randomDecision = 100;
        if (LearnedBackFlipTrick)
        {
            randomDecision = 50;
        }
        if (LearnedKickingTheBallTrick)
        {
            randomDecision = 33;

        }
        if (LearnedRollTrick)
        {
            randomDecision = 25;
        }
        if (forceMungerDoingBackFlip)
        {
            isMungerDoingBackFlip = true;
            forceMungerDoingBackFlip = false;
            return;

        }
        else if (forceMungerKickingTheBallBack)
        {
            isMungerKickingTheBallBack = true;
            forceMungerKickingTheBallBack = false;
            return;


        }
        else if (forceMungerRoll)
        {
            isMungerRolling = true;
            forceMungerRoll = false;
            return;
        }

        if (LearnedBackFlipTrick && UnityEngine.Random.Range(0, 100) <= randomDecision)
        {
            isMungerDoingBackFlip = true;
            forceMungerDoingBackFlip = false;
        }
        else if (LearnedKickingTheBallTrick && UnityEngine.Random.Range(0, 100) <= randomDecision)
        {
            isMungerKickingTheBallBack = true;
            forceMungerKickingTheBallBack = false;

        }
        else if (LearnedRollTrick && UnityEngine.Random.Range(0, 100) <= randomDecision)
        {
            isMungerRolling = true;
            forceMungerRoll = false;
        }

    }
    void increaseMungerEffection()
    {
        if (TimesMungerFetchedToday == 1)
        {

            mungerStats.IncreaseHeartLevel(.1f, false);
            inv.AddReactionEffect(mungerStats.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
            if (mungerStats.heartLevel >= 8)
            {
                inv.addPopUpToList("Munger2", 1, true, "I love you!", true, 215);

            }
            else
            if (mungerStats.heartLevel >= 5)
            {
                inv.addPopUpToList("Munger2", 1, true, "I'm loving this!", true, 215);

            }
            else
            {
                inv.addPopUpToList("Munger2", 1, true, "This is awesome!", true, 215);

            }

        }
        else if (TimesMungerFetchedToday == 10)
        {
            mungerStats.IncreaseHeartLevel(.1f, false);
            inv.AddReactionEffect(mungerStats.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
            if (mungerStats.heartLevel >= 8)
            {
                inv.addPopUpToList("Munger2", 1, true, "I love you!", true, 215);

            }
            else
            if (mungerStats.heartLevel >= 5)
            {
                inv.addPopUpToList("Munger2", 1, true, "I'm loving this!", true, 215);

            }
            else
            {
                inv.addPopUpToList("Munger2", 1, true, "This is awesome!", true, 215);

            }
        }
        else if (TimesMungerFetchedToday > 49 && TimesMungerFetchedToday % 50 == 0)
        {
            mungerStats.IncreaseHeartLevel(.1f, false);
            inv.AddReactionEffect(mungerStats.transform.gameObject, Inventory.ReactionEffectTypes.Heart);
            if (mungerStats.heartLevel >= 8)
            {
                inv.addPopUpToList("Munger2", 1, true, "I love you!", true, 215);

            }
            else
            if (mungerStats.heartLevel >= 5)
            {
                inv.addPopUpToList("Munger2", 1, true, "I'm loving this!", true, 215);

            }
            else
            {
                inv.addPopUpToList("Munger2", 1, true, "This awesome!", true, 215);

            }
        }
    }
    void showMungerDialog()
    {
        mungerAnim.IsMungerFetching = false;
    }
    public void MakeMungerGoBack()
    {
        mungerStats.AIPathRef.maxSpeed = 5;
        mungerStats.gameObject.layer = 20;
        mungerRB.isKinematic = true;
        mugerIsIntheScene = false;
        isMungerTryingToJump = false;
        jumpCounter = 0;
        Invoke("showMungerDialog", 1);

    }
    public void ResetMungerCatching()
    {
        if (isMungerGoingForItem || isMungerGrabedItem)
        {
            if (isMungerGoingForItem) { mungerAnim.ReachedPathingTarget_StopWalking(); inv.addPopUpToList("Munger", 1, true, "Why are you teasing me?", true, PopupLength); }
            isMungerGoingForItem = false;
            isMungerGrabedItem = false;
            mugerIsIntheScene = false;
            isMungerTryingToJump = false;
            jumpCounter = 0;
            mungerAnim.isMungerGrabedBall = false;
            MakeMungerGoBack();

        }
    }

    public void CheckForMungerJumping()
    {
        if (!mugerIsIntheScene) { return; }
        if (isMungerTryingToJump)
        {
            return;
        }
        if (jumpCounter > 2)
        {
            return;
        }

        if (Vector2.Distance(new Vector2(item.transform.position.x, item.transform.position.z), new Vector2(mungerAnim.transform.position.x, mungerAnim.transform.position.z)) < 3)
        {
            var height = item.transform.position.y - mungerAnim.transform.position.y;

            if (height < 3 && height > 2 && !inv.ReturnTrueIfInAFestivalRightNow_AndInThatFestivalsZone())
            {
                isMungerTryingToJump = true;
                jumpCounter += 1;
                mungerAnim.ReachedPathingTarget_StopWalking();
                mungerAnim.ChangeAIState(npcAnimation.aiStates.StartJumping);
            }
        }
    }
    public void MungerIsMidJump()
    {
        if (Vector2.Distance(new Vector2(item.transform.position.x, item.transform.position.z), new Vector2(mungerAnim.transform.position.x, mungerAnim.transform.position.z)) < 1.5)
        {
            var height = item.transform.position.y - mungerAnim.transform.position.y;

            if (height < 2 && height > 1)
            {
                mungerAnim.ChangeAIState(npcAnimation.aiStates.LandingWithBall);
                return;
            }
        }
        mungerAnim.ChangeAIState(npcAnimation.aiStates.LandingWitouthBall);
    }

    public void MungerLandedWithBall()
    {
        isMungerTryingToJump = false;
        MakeMungerRunAfterTheBall(false);
        makeMagerGrabsTheBallToPlayer();
    }
    public void MungerLandedWithoutOutBall()
    {
        isMungerTryingToJump = false;
        MakeMungerRunAfterTheBall(false);
    }
    public void MungerKickingTheBallBack()
    {
        item.suctionPickup.suction = true;
        isMungerTryingToJump = false;
        Invoke("MakeMungerGoBack", 1);
    }

    void startCheckingForMoonWWalkind()
    {
        ChecKForMoonWalkingMunger = true;
    }
    void checkForMungerFalling()
    {
        if (mungerAnim.transform.position.y < -11)
        {
            inv.addPopUpToList("Munger", 1, true, AirBalloonDialog.FunnyMapFellDialogues(), true, PopupLength);
            mungerStats.transform.position = new Vector3(116, 10, 28);
        }
    }
    void showPopups()
    {
        if (IsReadyToThrowAtEnemy)
        {
            InputUtility.DisplayPopup(HitPoint, KeyCode.Mouse0, inv.TRRef.T("Throw Ball at", true) + " " + inv.TRRef.T(enemy.enemyName, true), InputUtility.PopupDisplayType.Both);
            LanuchPoint.LookAt(HitPoint.position, Vector3.up);
            if (lastTimeOverEnemy < Time.time)
            {
                IsReadyToThrowAtEnemy = false;
            }
        }
        else if (IsReadyToThrow)
        {
            InputUtility.DisplayPopup(HitPoint, KeyCode.Mouse0, inv.TRRef.T("Throw Ball", true), InputUtility.PopupDisplayType.Both, .2f);
            LanuchPoint.LookAt(HitPoint.position, Vector3.up);
            IsReadyToThrow = false;
        }
    }
    public void ResetMungerCatchingStats()
    {
        TimesMungerFetchedToday = 0;
        lifeTimeMungerCatchingCounter = 0;
        lifeTimeMungerWithBallDistance = 0;
        LearnedBackFlipTrick = false;
        LearnedKickingTheBallTrick = false;
        forceMungerDoingBackFlip = false;
        forceMungerKickingTheBallBack = false;
        HasSentThrowingBallLetter = false;
        isMungerTryingToJump = false;
        jumpCounter = 0;
    }
    public void DestroyThrownObject()
    {
        ResetMungerCatching();
        Throwbale.HideTheBall();
    }



    [SerializeField] bool ShowLogs;

    public void Log(string msg)
    {
#if UNITY_EDITOR
        if (ShowLogs)
        {
            Debug.Log(msg);
        }
#endif
    }

}
