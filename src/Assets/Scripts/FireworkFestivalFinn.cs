/*
 * Moves one NPC, found by name under npcParent, between randomly chosen waypoints by passing each
 * target to its npcAnimation. OnEnable subscribes to the inventory's talk events and runs OnInit
 * after 0.1 seconds. OnInit locates the NPC and starts the walk. Update detects arrival and
 * schedules moveToNextSpot after waitTimer seconds. Talking cancels pending invokes and stops the
 * walk, and finishing talking restarts it through OnInit two seconds later. The isOnBalloon flag
 * makes Update, moveToNextSpot and the talk handlers do nothing until FinishedBalloonRide clears
 * it.
 */
using Pathfinding;
using System;
using UnityEngine;
using UnityEngine.UI;

public class FireworkFestivalFinn : MonoBehaviour
{
    [SerializeField] private Transform npcParent;
    [SerializeField] private Transform[] Waypoints;
    [SerializeField] private float destinationThershhold = 1;

    [SerializeField] private float waitTimer = 10;

    private Inventory inv;
    private npcAnimation npcAnimation;


    public string NPCName = "Finn";
    private AIPath finnPath;
    private Transform currentTarget;
    private int currentIndex;
    private int nextIndex;
    private bool isOnBalloon;
    private float currentTimmer;
    private bool isWalking;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    private void OnEnable()
    {
        inv.OnStartedTalkingToNPC += startedTalkingToNPC;
        inv.OnFinishedTalkingToNPC += finishedTalkingToNPC;

        Invoke(nameof(OnInit), .1f);
    }

    bool isTalkingToPlayer;
    void finishedTalkingToNPC()
    {
        if (isOnBalloon)
        {
            return;
        }

        // OnInit walks back to currentIndex, so the NPC resumes toward the target it had before
        // the conversation rather than picking a new one.
        Invoke(nameof(OnInit), 2);
        isTalkingToPlayer = false;
    }
    /// <summary>
    /// The npcName argument is never compared, so talking to any NPC pauses this one.
    /// </summary>
    public void startedTalkingToNPC(string npcName)
    {
        if (npcAnimation == null)
        {
            return;
        }
        if (isOnBalloon)
        {
            return;
        }
        // CancelInvoke with no arguments drops every pending Invoke on this component, both a
        // queued OnInit and a queued moveToNextSpot.
        CancelInvoke();
        isWalking = false;

        isTalkingToPlayer = true;
    }
    public void StartWalkingToBalloon()
    {
        isOnBalloon = true;
        CancelInvoke();
        isWalking = false;
    }
    public void FinishedBalloonRide()
    {
        isOnBalloon = false;
        isWalking = true;

        Invoke(nameof(OnInit), 2);
        isTalkingToPlayer = false;
    }
    void OnInit()
    {
        // The NPC is looked up again on every OnInit. The first child whose name contains NPCName
        // wins, and currentIndex starts at 0.
        for (int i = npcParent.childCount, j = 0; j < i; j++)
        {
            if (npcParent.GetChild(j).name.Contains(NPCName))
            {
                this.npcAnimation = npcParent.GetChild(j).GetComponentInChildren<npcAnimation>();
                finnPath = npcParent.GetChild(j).GetComponent<AIPath>();
                startWAlkingToAPoint(currentIndex);
                return;
            }
        }
    }

    private void startWAlkingToAPoint(int index)
    {
        // An index at or past the array length is ignored and leaves the previous target and
        // walking state untouched.
        if (Waypoints.Length > index)
        {
            currentTarget = Waypoints[index];
            currentIndex = index;

            isWalking = true;
            this.npcAnimation.WanderToSpecificSpot(currentTarget.position);
        }
    }

    void Update()
    {
        if (isOnBalloon)
        {
            return;
        }

        // Example: with destinationThershhold 1, a distance of 0.8 to the target counts as
        // arrival.
        if (isWalking && Vector3.Distance(currentTarget.position, npcAnimation.transform.position) < destinationThershhold)
        {
            // The int overload of Random.Range excludes the upper bound, so with 4 waypoints this
            // yields 0 to 3. It can repeat the current index.
            nextIndex = UnityEngine.Random.Range(0, Waypoints.Length);
            Invoke(nameof(moveToNextSpot), waitTimer);
            // Clearing isWalking here keeps later frames from queueing another moveToNextSpot for
            // the same arrival.
            isWalking = false;
        }
    }

    private void moveToNextSpot()
    {
        if (isOnBalloon)
        {
            return;
        }
        startWAlkingToAPoint(nextIndex);
    }

    private void OnDisable()
    {
        inv.OnStartedTalkingToNPC -= startedTalkingToNPC;
        inv.OnFinishedTalkingToNPC -= finishedTalkingToNPC;

        // Leaves no scheduled move running while the component is disabled. OnEnable then starts
        // over through OnInit.
        CancelInvoke();
        isWalking = false;
    }
}
