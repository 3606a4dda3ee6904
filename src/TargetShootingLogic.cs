/*
 * Runs each round as a state machine on GameState that the methods share with GameCounter:
 * StartGame charges the price and enters state 100, and FixedUpdate then counts steps, spawns a
 * target every spawnDelay steps into TargetsHolderRef and calls TimeIsUp at timeLimit. TimeIsUp
 * pays out and enters state 110, which FixedUpdate holds for 120 steps before BackToMenu. Update
 * only reads clicks in state 100 and hands them to Shoot. Any FixedUpdate that finds CameraIsSet
 * false moves the camera to CameraParentRef and hides the player's GUI; CloseMinigame returns the
 * camera and clears that flag.
 */
using UnityEngine;
using TMPro;

// The Target Shooting arcade machine: the player pays, then clicks the targets that pop up at the spawn points
// before they go away (ShootingTargetInfo), scoring each target's points until the time runs out; the points are
// paid out as tickets.
public class TargetShootingLogic : MonoBehaviour
{
    public int TypeOfTargetShooting = 0; // 0 = Target Shooting Arcade Machine, 1 = Festival Target Shooting Arcade Machine

    private Inventory inv;

    public GameObject CameraParentRef;
    public bool CameraIsSet = false;

    public GameObject StartMenuRef;
    public GameObject InGameGUIRef;
    public TextMeshProUGUI pointsTextRef;
    public TextMeshProUGUI secondsRemainingTextRef;

    public GameObject TargetsHolderRef; // targets in play
    public GameObject[] TargetPrefabs; // with ShootingTargetInfo; TargetType 0-9 normal, 10-19 one point, 20-29 three points
    public Transform[] TargetSpawnPoints;

    public int GameState = 0; // 0 = Menu, 100 = playing, 110 = counter then back to menu

    private int priceToPlay = 150;
    private int Points = 0;
    private int GameCounter = 0;
    private int spawnCounter = 0;
    private int spawnDelay = 40; // FixedUpdate steps between targets
    private int timeLimit = 1500; // FixedUpdate steps of play (30 seconds)

    void Awake()
    {
        // The price is set only here, so changing TypeOfTargetShooting after Awake leaves the
        // price as it was.
        if (TypeOfTargetShooting == 1) // festival, is free
        {
            priceToPlay = 0;
        }
    }

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();

        StartMenuRef.transform.gameObject.SetActive(true);
        InGameGUIRef.transform.gameObject.SetActive(false);
    }

    private void SetCamera()
    {
        inv.ChildCameraTo(CameraParentRef);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);

        CameraIsSet = true;
    }

    public void CloseMinigame()
    {
        ClearTargets();
        BackToMenu();
        inv.SetCameraTargetBackToPlayer();
        inv.closeAllMenus();
        inv.gameState = 50;
        CameraIsSet = false;
    }

    private void ClearTargets()
    {
        // Walks backwards because SetParent(null) removes the child from the holder at once and
        // shifts later indices. Destroy only takes effect later, so detaching first keeps
        // SpawnTarget's spot check from seeing targets already being destroyed.
        for (int i = TargetsHolderRef.transform.childCount - 1; i >= 0; i--)
        {
            GameObject target = TargetsHolderRef.transform.GetChild(i).gameObject;
            target.transform.SetParent(null);
            Destroy(target);
        }
    }

    public void StartGame()
    {
        //attempt at bug fix with input system multiplying button presses
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {
            // If the player cannot pay, no state changes and only a pop-up shows.
            if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
            {
                inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);
                inv.referenceAudioScript.PlaySFX("Spend Money");

                ClearTargets();
                GameState = 100;
                GameCounter = 0;
                spawnCounter = 0;
                Points = 0;
                pointsTextRef.text = Points.ToString();
                UpdateTimerText();

                StartMenuRef.transform.gameObject.SetActive(false);
                InGameGUIRef.transform.gameObject.SetActive(true);
                inv.referenceToPlayerGUI.SetActive(false);
                inv.referenceToQuestDisplay.SetActive(false);
            }
            else
            {
                inv.addPopUpToList("Player Face", 1, true, "Not enough money to play...");
            }

            // Reset on both success and failure, so a repeated press arriving before the delay
            // passes again is ignored.
            inv.clickDelayCounter = 0;
        }
    }

    public void BackToMenu()
    {
        GameState = 0;
        GameCounter = 0;

        StartMenuRef.transform.gameObject.SetActive(true);
        InGameGUIRef.transform.gameObject.SetActive(false);
    }

    private void SpawnTarget()
    {
        if (TargetPrefabs.Length == 0 || TargetSpawnPoints.Length == 0)
        {
            return;
        }

        // The spot is chosen before the check, so a tick that lands on a spot held by an unshot
        // target spawns nothing. Shot targets no longer block their spot.
        int position = Random.Range(0, TargetSpawnPoints.Length);
        for (int i = 0; i < TargetsHolderRef.transform.childCount; i++)
        {
            ShootingTargetInfo other = TargetsHolderRef.transform.GetChild(i).GetComponent<ShootingTargetInfo>();
            if (other != null && other.position == position && !other.wasShot)
            {
                return; // that spot is taken, try again next time
            }
        }

        int prefab = Random.Range(0, TargetPrefabs.Length);
        GameObject newTarget = Instantiate(TargetPrefabs[prefab], TargetSpawnPoints[position].position, TargetSpawnPoints[position].rotation);
        newTarget.transform.SetParent(TargetsHolderRef.transform);
        ShootingTargetInfo info = newTarget.GetComponent<ShootingTargetInfo>();
        info.position = position;
        // Random.Range with ints excludes the upper bound, so this is 0 or 1.
        info.rotatingDirection = Random.Range(0, 2);
    }

    private void Shoot()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out RaycastHit hit, 100f))
        {
            // GetComponentInParent lets a hit on any child collider of a target count. The wasShot
            // check keeps a target from scoring twice.
            ShootingTargetInfo target = hit.collider.GetComponentInParent<ShootingTargetInfo>();
            if (target != null && !target.wasShot)
            {
                target.WasShot();
                Points += target.PointValue;
                pointsTextRef.text = Points.ToString();
                inv.referenceAudioScript.PlaySFX("Skill Exp Up");
            }
        }
    }

    private void TimeIsUp()
    {
        GameState = 110;
        GameCounter = 0;
        ClearTargets();
        InGameGUIRef.transform.gameObject.SetActive(false);

        // Counts the round for the quest whether or not anything was hit.
        inv.AddToCardQuestValue("Minigame Quest", 1, 0); // one minigame played

        if (Points > 0)
        {
            inv.referenceAudioScript.PlaySFX("Slot Machine Award 3");
            // Tickets are paid one for one with the points.
            inv.ChangeTickets(Points, true);
        }
        else
        {
            inv.addPopUpToList("Player Face", 1, true, "No targets hit...", true);
        }
    }

    private void UpdateTimerText()
    {
        // Turns the steps left into whole seconds, rounding up. With a fixed step of 0.02 s,
        // GameCounter 0 shows 1500 × 0.02 = 30, and GameCounter 1499 shows 0.02, which rounds up
        // to 1, so the display never reads 0 while the round is still running.
        secondsRemainingTextRef.text = Mathf.CeilToInt((timeLimit - GameCounter) * Time.fixedDeltaTime).ToString();
    }

    void Update()
    {
        if (GameState == 100 && Input.GetMouseButtonDown(0))
        {
            Shoot();
        }
    }

    void FixedUpdate()
    {
        // Runs every step until the camera is set, so the camera takes over as soon as the machine
        // starts updating.
        if (CameraIsSet == false)
        {
            SetCamera();
        }

        if (GameState == 100)
        {
            GameCounter++;
            spawnCounter++;
            UpdateTimerText();

            if (spawnCounter >= spawnDelay)
            {
                spawnCounter = 0;
                SpawnTarget();
            }

            if (GameCounter >= timeLimit)
            {
                TimeIsUp();
            }
        }
        else if (GameState == 110)
        {
            GameCounter++;

            // The results pause lasts 120 fixed steps, counted from the reset in TimeIsUp.
            if (GameCounter >= 120)
            {
                BackToMenu();
            }
        }
    }
}
