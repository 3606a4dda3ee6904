/*
 * Runs a three-reel slot minigame that charges the player's money per spin, moves the reels by
 * setting their transforms, and pays tickets or starts a free bonus sequence based on the symbols
 * the reels stop on. A spin starts in PullLever or PullLever_Auto. Each reel is slowed by a
 * StopReel call, either from a public call or a timed coroutine. Update then snaps each slowed
 * reel onto a whole-number position, reads the symbol under each reel from that reel's shuffled
 * position array, and pays out. SlotMachineState ties these steps together: 0 idle, 20 spinning,
 * 21 showing the result, and 100, 110, 120 and 121 for the same steps of an automatic bonus loop
 * that repeats until BonusRounds reaches zero. Update moves the reels and judges results, while
 * FixedUpdate advances the tick counters that gate the result delay, the knob animation and the
 * stopper lights.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using TMPro;
using Newtonsoft.Json;

// https://www.reddit.com/r/Unity2D/comments/xq5qto/how_do_shuffle_and_remap_a_list_of_numbers/
// https://answers.unity.com/questions/1762709/how-can-i-shuffle-an-int-array.html

//SlotMachineLogic
public class SlotMachineLogic : MonoBehaviour
{
    /// <summary>
    /// Made active by PullLever and hidden by CloseMinigame.
    /// </summary>
    public GameObject game;
    /// <summary>
    /// Looping reel sound, fetched from this object in InitializeSlotMachine. Update reads it every
    /// frame, so Update relies on Start having run first.
    /// </summary>
    private AudioSource ReelAudioSourceRef;
    /// <summary>
    /// Phase of the game: 0 idle, 20 normal spin in progress, 21 normal result shown, 100 bonus
    /// spin ready to start, 110 bonus spin waiting for its start coroutine, 120 bonus spin in
    /// progress, 121 bonus result shown.
    /// </summary>
    [HideInInspector]
    public int SlotMachineState = 0;
    /// <summary>
    /// Bonus spins left. IncreaseBonusRounds raises it, and it drops by one each time a bonus
    /// result has been shown; the bonus loop ends when it reaches zero.
    /// </summary>
    [HideInInspector]
    public int BonusRounds = 0;
    [HideInInspector]
    public bool InBonusRound = false;
    /// <summary>
    /// Bonus credits collected across one bonus sequence. They are paid out as tickets in one lump
    /// when BonusRounds reaches zero, and then cleared.
    /// </summary>
    [HideInInspector]
    public int BonusRoundCreditTotal = 0;

    //button
    public Sprite[] buttonSprites;
    /// <summary>
    /// The spin button uses buttonSprites 1 when pressed and 0 when released, and the auto button
    /// uses 3 and 2, so the array needs at least four entries.
    /// </summary>
    public SpriteRenderer spinButton_SpriteRendererRef;
    public SpriteRenderer autoSpinButton_SpriteRendererRef;
    private int spinButton_SpriteRendererRefCounter = 0;
    private int autoSpinButton_SpriteRendererRefCounter = 0;
    /// <summary>
    /// Set on press and cleared on release, so a release with no matching press leaves the sprite
    /// unchanged.
    /// </summary>
    private bool spinButton_SpriteRendererRefBool = false;
    private bool autoSpinButton_SpriteRendererRefBool = false;

    //spin knob
    private int priceToPlay = 10;
    /// <summary>
    /// Frames for the knob animation in FixedUpdate. Indices 0 and 2 through 6 are assigned there,
    /// so at least seven entries are needed.
    /// </summary>
    public Sprite[] spinKnobSprites;
    private int spinKnobAnimationCounter = 0;
    /// <summary>
    /// The counter must exceed 3 before the knob advances, so each frame stays up for four
    /// FixedUpdate ticks.
    /// </summary>
    private int spinKnobAnimationCounterLength = 3;
    /// <summary>
    /// 0 means the knob is idle and 1 to 6 are animation steps; reaching 7 wraps back to 0 and ends
    /// the animation.
    /// </summary>
    private int spinKnobAnimationState = 0;
    public SpriteRenderer SpinKnobSpriteRendererRef;

    //bonus rounds
    public TextMeshProUGUI BonusRoundsTextRef;
    public TextMeshProUGUI BonusRoundCreditTotalTextRef;

    //inventory 
    private Inventory inv;

    //reward
    public GameObject RewardInformationRef;
    /// <summary>
    /// Shows inv.ArcadeCredits and is written only through ChangeCreditAmtBy.
    /// </summary>
    public TextMeshProUGUI creditTextRef;
    /// <summary>
    /// Cleared at each spin start; WinCredits writes the win message.
    /// </summary>
    public TextMeshProUGUI winTextRef;
    /// <summary>
    /// When true, three of symbol 3 in the normal game start a bonus sequence instead of paying
    /// PrizeValues[3], and both reward tables show their bonus labels.
    /// </summary>
    private bool hasBonusMinigame = true;

    //reels
    public GameObject SlotMachineReel1Ref;
    public GameObject SlotMachineReel2Ref;
    public GameObject SlotMachineReel3Ref;
    /// <summary>
    /// Each sprite set is indexed by symbol number. Reel children take tSprites[remapped[i]], and
    /// the reward tables use indices 0 to 9, so every set needs at least ten sprites.
    /// </summary>
    public Sprite[] SlotMachineSprites;
    public Sprite[] SlotMachineSprites_Fishing;
    public Sprite[] SlotMachineSprites_FishingBonus;

    //reel prize values
    public int[] PrizeValues;

    //reel positions
    public int[] Reel1PositionsRemapped;
    /// <summary>
    /// These position arrays hold one symbol number per reel slot. They are shuffled in place at
    /// each initialization and then read at index floor(reel y), so the same entry decides both the
    /// sprite drawn in a slot and the symbol that is paid. Each array needs at least nine entries,
    /// with values inside the range of the sprite arrays and PrizeValues.
    /// </summary>
    public int[] Reel2PositionsRemapped;
    public int[] Reel3PositionsRemapped;
    /// <summary>
    /// Used only by Shuffle; reel speeds and auto-stop delays come from UnityEngine.Random instead.
    /// </summary>
    private System.Random _random = new System.Random();

    //reel moving booleans
    public bool Reel1IsSpinning = false;
    public bool Reel2IsSpinning = false;
    public bool Reel3IsSpinning = false;
    /// <summary>
    /// Locking means a stop was requested and the reel is creeping at slowedDownReelSpeed until
    /// Update finds it within 0.01 of a whole number. The StopReel methods check this flag, so a
    /// second stop request does nothing.
    /// </summary>
    public bool Reel1IsSpinningLocking = false;
    public bool Reel2IsSpinningLocking = false;
    public bool Reel3IsSpinningLocking = false;
    /// <summary>
    /// Speed after a stop request. Update multiplies it by 100, so the reel moves 1 unit per
    /// second. At 60 frames per second each step is about 0.017, which fits inside the 0.02-wide
    /// snap window.
    /// </summary>
    private float slowedDownReelSpeed = -0.01f;
    /// <summary>
    /// True during auto and bonus spins; while it is set, FixedUpdate changes the stopper lights of
    /// reels that are still spinning freely.
    /// </summary>
    public bool AutoSpinning = false;
    /// <summary>
    /// The counter must exceed 25, so the auto-spin stopper lights are updated on every 26th
    /// FixedUpdate tick.
    /// </summary>
    private int autospinningFlashingCounterLength = 25;

    //reel moving floats
    private float Reel1AYPos = 0;
    /// <summary>
    /// Reel y positions in local units, one unit per symbol slot. While spinning, Update lowers
    /// them and wraps from 0 back to 9, so they stay in the range (0, 9].
    /// </summary>
    private float Reel2AYPos = 0;
    private float Reel3AYPos = 0;
    /// <summary>
    /// Per-reel speeds, negative so the reels move downwards. They are set randomly at spin start
    /// and replaced by slowedDownReelSpeed on a stop request.
    /// </summary>
    private float Reel1MoveSpeed = 0;
    private float Reel2MoveSpeed = 0;
    private float Reel3MoveSpeed = 0;

    //delay to not just allow quick pressing of down button
    private int slotDelayCounter = 0;
    /// <summary>
    /// After a reel stop or a result, state 21 refuses clicks and state 121 waits until the counter
    /// exceeds 15. That is 16 ticks, about 0.32 s at Unity's default 0.02 s fixed step.
    /// </summary>
    private int slotDelayCounterLength = 15;

    //reel stopper light
    public Sprite[] StopperIndictorLightSprites;
    /// <summary>
    /// Stopper light sprites: index 0 is set by PullLever, 1 while a reel is locking and 2 during
    /// auto spin, so StopperIndictorLightSprites needs three entries.
    /// </summary>
    public SpriteRenderer Reel1StopperSpriteRef;
    public SpriteRenderer Reel2StopperSpriteRef;
    public SpriteRenderer Reel3StopperSpriteRef;

    /// <summary>
    /// FixedUpdate ticks spent with all three reels spinning. At 600 ticks, about 12 s at the
    /// default fixed step, a hint popup is queued and the count restarts; the count is also cleared
    /// in states 0 and 100.
    /// </summary>
    private int CounterToPromptTutorialPopup = 0;

    //timers
    private float sec;
    private float timecount;
    private float starttime;


    /// <summary>
    /// Fetches the inventory if it is not set yet, then sets the spin price from the half-price
    /// card bonus: a value of 1 or more makes a spin cost 5, otherwise 10. CloseMinigame resets the
    /// price to 10, and only this method lowers it again.
    /// </summary>
    private void OnEnable()
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        if (inv.CardBonus_SlotMachinesHalfPricePerSpin >= 1)
        {
            priceToPlay = 5;
        }
        else
        {
            priceToPlay = 10;
        }
    }

    /// <summary>
    /// Hides the game object and returns every run-time field to its declared starting value, so
    /// the next session starts idle with no bonus rounds, no moving reels, empty bonus texts and
    /// the full price. The reel transforms and the shuffled position arrays are left as they are.
    /// Finally the inventory closes its menus and switches its game state to stock.
    /// </summary>
    public void CloseMinigame()
    {
        game.SetActive(false);

        SlotMachineState = 0;
        BonusRounds = 0;
        InBonusRound = false;
        BonusRoundCreditTotal = 0;

        priceToPlay = 10;
        spinButton_SpriteRendererRefCounter = 0;
        autoSpinButton_SpriteRendererRefCounter = 0;
        spinButton_SpriteRendererRefBool = false;
        autoSpinButton_SpriteRendererRefBool = false;
        spinKnobAnimationCounter = 0;
        spinKnobAnimationCounterLength = 3;
        spinKnobAnimationState = 0;
        hasBonusMinigame = true;
        Reel1IsSpinning = false;
        Reel2IsSpinning = false;
        Reel3IsSpinning = false;
        Reel1IsSpinningLocking = false;
        Reel2IsSpinningLocking = false;
        Reel3IsSpinningLocking = false;
        AutoSpinning = false;
        Reel1AYPos = 0;
        Reel2AYPos = 0;
        Reel3AYPos = 0;
        Reel1MoveSpeed = 0;
        Reel2MoveSpeed = 0;
        Reel3MoveSpeed = 0;
        slotDelayCounter = 0;
        slotDelayCounterLength = 15;
        CounterToPromptTutorialPopup = 0;
        BonusRoundsTextRef.text = "";
        BonusRoundCreditTotalTextRef.text = "";

        inv.closeAllMenus();
        inv.gameState = Inventory.GameState.stock;
    }

    /// <summary>
    /// Adds roundAmt to BonusRounds and refreshes the counter text. Callers that start a bonus pass
    /// showPopup as false because they play their own start sound and popup; wins inside the bonus
    /// loop use the default and get this sound and popup.
    /// </summary>
    private void IncreaseBonusRounds(int roundAmt, bool showPopup = true)
    {
        BonusRounds += roundAmt;
        Debug.Log("Bonus Rounds Now: " + BonusRounds.ToString());
        BonusRoundsTextRef.text = "Bonus Rounds Remaining: " + BonusRounds.ToString();

        if (showPopup)
        {
            //audio
            inv.referenceAudioScript.PlaySFX("SlotMachine_BonusSpin");

            inv.addPopUpToList("Slot Machine Dog", 1, true, "More Bonus Rounds!", true, 215);
        }
    }

    //public functions
    public void PressedDownSpinButton()
    {
        // Marks a real press so that PressedUpSpinButton restores the normal sprite only after
        // one.
        spinButton_SpriteRendererRef.sprite = buttonSprites[1];
        spinButton_SpriteRendererRefBool = true;
        spinButton_SpriteRendererRefCounter = 0;
    }

    /// <summary>
    /// Auto-spin counterpart of PressedDownSpinButton, using sprite 3 when pressed and 2 when
    /// released.
    /// </summary>
    public void PressedDownAutoSpinButton()
    {
        autoSpinButton_SpriteRendererRef.sprite = buttonSprites[3];
        autoSpinButton_SpriteRendererRefBool = true;
        autoSpinButton_SpriteRendererRefCounter = 0;
    }

    public void PressedUpSpinButton()
    {
        if (spinButton_SpriteRendererRefBool)
        {
            spinButton_SpriteRendererRef.sprite = buttonSprites[0];
            spinButton_SpriteRendererRefBool = false;
            spinButton_SpriteRendererRefCounter = 0;
        }
    }

    public void PressedUpAutoSpinButton()
    {
        if (autoSpinButton_SpriteRendererRefBool)
        {
            autoSpinButton_SpriteRendererRef.sprite = buttonSprites[2];
            autoSpinButton_SpriteRendererRefBool = false;
            autoSpinButton_SpriteRendererRefCounter = 0;
        }
    }

    /// <summary>
    /// Starts a manual spin, but only from idle, so a spin cannot be bought while another is
    /// running. It checks the player's money against priceToPlay, deducts the price, shows the
    /// game, gives each reel a random speed and moves to state 20. With too little money it queues
    /// a price popup instead, limited by the inventory click counter so a held press does not queue
    /// one popup per call.
    /// </summary>
    public void PullLever()
    {
        if (SlotMachineState == 0)
        {
            //if have enough credits
            if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
            {
                //pay the price to play
                inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);

                //sfx
                inv.referenceAudioScript.PlaySFX("SlotMachine_PressedSpin");

                //minigame window show
                game.SetActive(true);

                //arcade quest add 1 progress
                inv.AddToCardQuestValue("Minigame Quest", 1, 3); // (changing) bonus quest, adding progress when playing minigame at all.

                //start spinning
                float baseReelSpeed = -0.02f;
                // Each speed is -0.02 minus up to 0.1, so it lies between -0.12 and -0.02; Update
                // multiplies it by 100, giving 2 to 12 units per second. For example, a roll of
                // 0.05 gives -0.07, or 7 units per second, which is a full 9-slot turn in about
                // 1.3 s.
                float randomSpeed = 0.1f;
                Reel1MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);
                Reel2MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);
                Reel3MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);

                // The reels keep spinning until StopReel calls arrive; in state 20, Update waits
                // for all three to stop before judging the result.
                SlotMachineState = 20;
                slotDelayCounter = 0;
                Reel1IsSpinning = true;
                Reel2IsSpinning = true;
                Reel3IsSpinning = true;

                //reset reward
                winTextRef.text = "";

                //reset allreel stoppers
                Reel1StopperSpriteRef.sprite = StopperIndictorLightSprites[0];
                Reel2StopperSpriteRef.sprite = StopperIndictorLightSprites[0];
                Reel3StopperSpriteRef.sprite = StopperIndictorLightSprites[0];

                //spin knob
                StartSpinKnobAnimation();

                // Marks the slot machine as played for the play-all-arcade-games achievement and
                // then checks that achievement.
                inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_SlotMachine = true;
                inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
                //if all reels have fully stopped that means they all have a valid posiiton to see and to make a valid reward value, so now SlotMachineState needs to be to = 1 so it can judge what the prize was, and is the 0th element in Reel1Positions in its current global reelposition..
            }
            else
            {
                if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
                {
                    inv.addPopUpToList("Slot Machine Dog", 1, true, "Requires $" + priceToPlay.ToString() + " to Play.", true, 215);

                    inv.clickDelayCounter = 0;
                }
            }
        }
    }

    /// <summary>
    /// Auto-spin version of PullLever, with the same idle check, price check, payment, quest
    /// progress and random speeds. It also starts AutoReelPressed so each reel is stopped on a
    /// timer, and sets AutoSpinning so FixedUpdate drives the stopper lights.
    /// </summary>
    public void PullLever_Auto()
    {
        if (SlotMachineState == 0)
        {
            //if have enough credits
            if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
            {
                //pay the price to play
                inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);

                //sfx
                inv.referenceAudioScript.PlaySFX("SlotMachine_PressedAuto_Ebm");

                //arcade quest add 1 progress
                inv.AddToCardQuestValue("Minigame Quest", 1, 3); // (changing) bonus quest, adding progress when playing minigame at all.

                //start spinning
                float baseReelSpeed = -0.02f;
                float randomSpeed = 0.1f;
                Reel1MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);
                Reel2MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);
                Reel3MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);

                SlotMachineState = 20;
                slotDelayCounter = 0;
                Reel1IsSpinning = true;
                Reel2IsSpinning = true;
                Reel3IsSpinning = true;

                //reset reward
                winTextRef.text = "";

                // The player can still stop a reel earlier through StopReel. The later timed call
                // then finds the reel locking or stopped and does nothing.
                StartCoroutine(AutoReelPressed());
                AutoSpinning = true;

                //spin knob
                StartSpinKnobAnimation();

                //if all reels have fully stopped that means they all have a valid posiiton to see and to make a valid reward value, so now SlotMachineState needs to be to = 1 so it can judge what the prize was, and is the 0th element in Reel1Positions in its current global reelposition..
            }
            else
            {
                if (inv.clickDelayCounter >= inv.clickDelayCounterDelay)
                {
                    inv.addPopUpToList("Slot Machine Dog", 1, true, "Requires $" + priceToPlay.ToString() + " to Play.", true, 215);

                    inv.clickDelayCounter = 0;
                }
            }
        }
    }

    /// <summary>
    /// After a short wait, schedules the three stops with cumulative random delays so the stop
    /// requests arrive left to right. Reel 1 is asked to stop after 1.0 to 1.5 s, reel 2 after a
    /// further 1.0 to 1.5 s, and reel 3 likewise. For example, rolls of 1.2, 1.4 and 1.1 send the
    /// stop requests 1.2, 2.6 and 3.7 s after the wait.
    /// </summary>
    public IEnumerator AutoReelPressed(float delayTime = 0.1f)
    {
        yield return new WaitForSeconds(delayTime);
        float reel1Delay = UnityEngine.Random.Range(1.0f, 1.5f);
        float reel2Delay = reel1Delay + UnityEngine.Random.Range(1.0f, 1.5f);
        float reel3Delay = reel2Delay + UnityEngine.Random.Range(1.0f, 1.5f);
        StartCoroutine(AutoReelPressedReel1(reel1Delay));
        StartCoroutine(AutoReelPressedReel2(reel2Delay));
        StartCoroutine(AutoReelPressedReel3(reel3Delay));
    }
    /// <summary>
    /// Waits for the given delay and then requests the stop; the default delays apply only when
    /// started without an argument.
    /// </summary>
    public IEnumerator AutoReelPressedReel1(float delayTime = 1.0f)
    {
        yield return new WaitForSeconds(delayTime);
        StopReel1();
    }
    public IEnumerator AutoReelPressedReel2(float delayTime = 1.5f)
    {
        yield return new WaitForSeconds(delayTime);
        StopReel2();
    }
    public IEnumerator AutoReelPressedReel3(float delayTime = 2.0f)
    {
        yield return new WaitForSeconds(delayTime);
        StopReel3();
    }

    //individual reel lever pulls
    public void StopReel1()
    {
        // A stop takes effect only on a freely spinning reel. It switches the reel to the slow
        // speed and leaves the actual halt to Update's locking check. Resetting slotDelayCounter
        // restarts the delay that later gates the result click.
        if (Reel1IsSpinning && !Reel1IsSpinningLocking)
        {
            slotDelayCounter = 0;
            Reel1IsSpinningLocking = true;
            Reel1MoveSpeed = slowedDownReelSpeed;

            //clicking on green peg to stop a single wheel sfx
            inv.referenceAudioScript.PlaySFX("SlotMachine_ClickOnGreenPegToStopASingleWheel");
        }
    }
    /// <summary>
    /// Reel 2 counterpart of StopReel1. The three must stay consistent because Update judges the
    /// result only once all three spinning flags are false.
    /// </summary>
    public void StopReel2()
    {
        if (Reel2IsSpinning && !Reel2IsSpinningLocking)
        {
            slotDelayCounter = 0;
            Reel2IsSpinningLocking = true;
            Reel2MoveSpeed = slowedDownReelSpeed;

            //clicking on green peg to stop a single wheel sfx
            inv.referenceAudioScript.PlaySFX("SlotMachine_ClickOnGreenPegToStopASingleWheel");
        }
    }
    /// <summary>
    /// Reel 3 counterpart of StopReel1.
    /// </summary>
    public void StopReel3()
    {
        if (Reel3IsSpinning && !Reel3IsSpinningLocking)
        {
            slotDelayCounter = 0;
            Reel3IsSpinningLocking = true;
            Reel3MoveSpeed = slowedDownReelSpeed;

            //clicking on green peg to stop a single wheel sfx
            inv.referenceAudioScript.PlaySFX("SlotMachine_ClickOnGreenPegToStopASingleWheel");
        }
    }

    //here are functions for bonus round
    public void PullLever_Auto_BonusRounds()
    {
        // Runs when Update sees state 100. Moving to 110 first stops later frames from starting a
        // second coroutine while this one waits.
        if (SlotMachineState == 100)
        {
            SlotMachineState = 110;

            //spin knob
            StartSpinKnobAnimation();

            StartCoroutine(AutoReelPressed_BonusRounds());
        }
    }

    /// <summary>
    /// After the wait, spins all reels as in a normal spin but without charging, enters state 120,
    /// and schedules the three stops with shorter cumulative delays. Each delay is 0.3 to 0.5 s, so
    /// the last stop request comes 0.9 to 1.5 s after the reels start.
    /// </summary>
    public IEnumerator AutoReelPressed_BonusRounds(float delayTime = 0.5f)
    {
        yield return new WaitForSeconds(delayTime);

        //start spinning
        float baseReelSpeed = -0.02f;
        float randomSpeed = 0.1f;
        Reel1MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);
        Reel2MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);
        Reel3MoveSpeed = baseReelSpeed - UnityEngine.Random.Range(0.0f, randomSpeed);

        slotDelayCounter = 0;
        Reel1IsSpinning = true;
        Reel2IsSpinning = true;
        Reel3IsSpinning = true;

        //reset reward
        winTextRef.text = "";

        AutoSpinning = true;

        SlotMachineState = 120;

        // Bonus delays are shorter than the 1.0 to 1.5 s used by AutoReelPressed, so repeated
        // bonus spins finish quicker.
        float delayMin = 0.3f;
        float delayMax = 0.5f;
        float reel1Delay = UnityEngine.Random.Range(delayMin, delayMax);
        float reel2Delay = reel1Delay + UnityEngine.Random.Range(delayMin, delayMax);
        float reel3Delay = reel2Delay + UnityEngine.Random.Range(delayMin, delayMax);
        StartCoroutine(AutoReelPressedReel1_BonusRounds(reel1Delay));
        StartCoroutine(AutoReelPressedReel2_BonusRounds(reel2Delay));
        StartCoroutine(AutoReelPressedReel3_BonusRounds(reel3Delay));
    }
    /// <summary>
    /// Bonus counterpart of AutoReelPressedReel1: waits for the delay, then requests the reel 1
    /// stop.
    /// </summary>
    public IEnumerator AutoReelPressedReel1_BonusRounds(float delayTime = 1.0f)
    {
        yield return new WaitForSeconds(delayTime);
        StopReel1_BonusRounds();
    }
    public IEnumerator AutoReelPressedReel2_BonusRounds(float delayTime = 1.5f)
    {
        yield return new WaitForSeconds(delayTime);
        StopReel2_BonusRounds();
    }
    public IEnumerator AutoReelPressedReel3_BonusRounds(float delayTime = 2.0f)
    {
        yield return new WaitForSeconds(delayTime);
        StopReel3_BonusRounds();
    }

    //individual reel lever pulls
    public void StopReel1_BonusRounds()
    {
        // Same guard and effect as StopReel1, called from the bonus coroutines.
        if (Reel1IsSpinning && !Reel1IsSpinningLocking)
        {
            slotDelayCounter = 0;
            Reel1IsSpinningLocking = true;
            Reel1MoveSpeed = slowedDownReelSpeed;

            //clicking on green peg to stop a single wheel sfx
            inv.referenceAudioScript.PlaySFX("SlotMachine_ClickOnGreenPegToStopASingleWheel");
        }
    }
    public void StopReel2_BonusRounds()
    {
        if (Reel2IsSpinning && !Reel2IsSpinningLocking)
        {
            slotDelayCounter = 0;
            Reel2IsSpinningLocking = true;
            Reel2MoveSpeed = slowedDownReelSpeed;

            //clicking on green peg to stop a single wheel sfx
            inv.referenceAudioScript.PlaySFX("SlotMachine_ClickOnGreenPegToStopASingleWheel");
        }
    }
    public void StopReel3_BonusRounds()
    {
        if (Reel3IsSpinning && !Reel3IsSpinningLocking)
        {
            slotDelayCounter = 0;
            Reel3IsSpinningLocking = true;
            Reel3MoveSpeed = slowedDownReelSpeed;

            //clicking on green peg to stop a single wheel sfx
            inv.referenceAudioScript.PlaySFX("SlotMachine_ClickOnGreenPegToStopASingleWheel");
        }
    }

    //private
    private void Shuffle(int[] array)
    {
        //known as Fisher Yates Shuffle
        for (int i = array.Length - 1; i > 0; i--)
        {
            // Picks a partner from 0 to i, so every arrangement is equally likely and the array is
            // shuffled in place. For a nine-entry array, i runs from 8 down to 1.
            int r = _random.Next(0, i + 1);
            var temp = array[r];
            array[r] = array[i];
            array[i] = temp;
        }
    }

    /// <summary>
    /// Builds the normal game once, when the component first starts.
    /// </summary>
    void Start()
    {
        InitializeSlotMachine();
    }

    /// <summary>
    /// Sets up the normal game. It fetches the inventory, refreshes the credit text, clears the
    /// bonus texts, reshuffles the three position arrays, paints the reels and reward table from
    /// one sprite set, and puts the reel positions back to 0. Update also calls it when a bonus
    /// sequence ends, so returning from a bonus reshuffles the reels and replays the boot sound.
    /// </summary>
    private void InitializeSlotMachine()
    {
        inv = GameLoopHelper.inst.GetInventory();

        //initialize credit amount
        ChangeCreditAmtBy(0);

        //initialize bonus rounds amt & credit amt
        BonusRoundsTextRef.text = "";
        BonusRoundCreditTotalTextRef.text = "";

        //initialize timers
        starttime = Time.time;

        //randomize reels and set sprites
        Shuffle(Reel1PositionsRemapped);
        // Shuffling comes before painting so the sprites match the arrays that Update later reads.
        Shuffle(Reel2PositionsRemapped);
        Shuffle(Reel3PositionsRemapped);

        // With the value 1, the fishing sprite set is the one painted on the reels and the reward
        // table.
        int REGULAR_OR_FISHING = 1;

        if (REGULAR_OR_FISHING == 0)
        {
            SetSpritesForReelRemapped(SlotMachineReel1Ref, SlotMachineSprites, Reel1PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel2Ref, SlotMachineSprites, Reel2PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel3Ref, SlotMachineSprites, Reel3PositionsRemapped);
            SetRewardInformation(SlotMachineSprites);

        }
        else if (REGULAR_OR_FISHING == 1)
        {
            SetSpritesForReelRemapped(SlotMachineReel1Ref, SlotMachineSprites_Fishing, Reel1PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel2Ref, SlotMachineSprites_Fishing, Reel2PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel3Ref, SlotMachineSprites_Fishing, Reel3PositionsRemapped);
            SetRewardInformation(SlotMachineSprites_Fishing);
        }


        //set reel positions initialize (offset the y scroll so if its at 0 it is AT its #0 element value, and is a value that WILL align perfectly with the center black dot for slot machine.
        Reel1AYPos = 0;
        Reel2AYPos = 0;
        Reel3AYPos = 0;

        //booted up sfx
        inv.referenceAudioScript.PlaySFX("SlotMachine_BootedUpSlotMachine");

        // Fetched last; Update reads this audio source on every frame.
        ReelAudioSourceRef = transform.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Switches the reels and reward table to the bonus set when a bonus sequence starts. It adds
    /// quest progress, shows the remaining round count, reshuffles all three position arrays and
    /// paints the fishing bonus sprites. It neither fetches the audio source nor plays the boot
    /// sound.
    /// </summary>
    private void InitializeSlotMachineBonus()
    {
        //recommended that the bonus round be completely free.

        //arcade quest add 1 progress
        inv.AddToCardQuestValue("Minigame Quest", 1, 0); // (changing) bonus, because its for finishin all bonus rounds.

        inv = GameLoopHelper.inst.GetInventory();

        //initialize credit amout
        ChangeCreditAmtBy(0);

        //initialize bonus round amt & credit amt
        BonusRoundCreditTotalTextRef.text = "";
        // IncreaseBonusRounds runs just before this method is called, so the text shows the new
        // total.
        BonusRoundsTextRef.text = "Bonus Rounds Remaining: " + BonusRounds.ToString();

        //initialize timers
        starttime = Time.time;

        //randomize reels and set sprites
        Shuffle(Reel1PositionsRemapped);
        Shuffle(Reel2PositionsRemapped);
        Shuffle(Reel3PositionsRemapped);

        int REGULAR_OR_FISHING = 1;

        if (REGULAR_OR_FISHING == 0)
        {
            SetSpritesForReelRemapped(SlotMachineReel1Ref, SlotMachineSprites, Reel1PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel2Ref, SlotMachineSprites, Reel2PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel3Ref, SlotMachineSprites, Reel3PositionsRemapped);
            SetRewardInformationBonusGame(SlotMachineSprites);

        }
        else if (REGULAR_OR_FISHING == 1)
        {
            SetSpritesForReelRemapped(SlotMachineReel1Ref, SlotMachineSprites_FishingBonus, Reel1PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel2Ref, SlotMachineSprites_FishingBonus, Reel2PositionsRemapped);
            SetSpritesForReelRemapped(SlotMachineReel3Ref, SlotMachineSprites_FishingBonus, Reel3PositionsRemapped);
            SetRewardInformationBonusGame(SlotMachineSprites_FishingBonus);
        }

        //set reel positions initialize (offset the y scroll so if its at 0 it is AT its #0 element value, and is a value that WILL align perfectly with the center black dot for slot machine.
        Reel1AYPos = 0;
        Reel2AYPos = 0;
        Reel3AYPos = 0;
    }

    /// <summary>
    /// Paints nine reel slots from the shuffled array, so child i shows the sprite for symbol
    /// remapped[i]. The reel object needs at least twelve children, and the array at least nine
    /// entries.
    /// </summary>
    private void SetSpritesForReelRemapped(GameObject ReelRef, Sprite[] tSprites, int[] remapped)
    {
        for (int i = 0; i < 9; i++)
        {
            ReelRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = tSprites[remapped[i]];
        }

        //update 3 extra wrap-around elements
        ReelRef.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = tSprites[remapped[8]]; // children 9-11 repeat elements 8, 0 and 1
        ReelRef.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = tSprites[remapped[0]];
        ReelRef.transform.GetChild(11).GetComponent<SpriteRenderer>().sprite = tSprites[remapped[1]];
    }

    /// <summary>
    /// Fills the normal-game pay table on RewardInformationRef, whose 45 children repeat as groups
    /// of icons followed by a text label. The fixed labels 1, 3 and 5 match the literal ticket
    /// amounts in Update: one symbol 0 with no pair pays 1, a pair pays 3, and a pair whose odd
    /// reel shows symbol 0 pays 5. Each triple row shows PrizeValues for its symbol, except symbol
    /// 3.
    /// </summary>
    private void SetRewardInformation(Sprite[] tSprites)
    {
        string addMoneySymbol = "= ";
        //set reward sprites/references
        //8 (0,9,9)? , 20 (1,1,1), 3 (2,2,2), 100 (3,3,3), 5 (4,4,4), sheets (5,5,5), coin (6,6,6), farmerdog (7,7,7), audio (8,8,8);
        
        //8 (0,9,9)
        RewardInformationRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        RewardInformationRef.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + "1";
        // Index 9 is used only in these pair rows, so every sprite set needs at least ten entries.
        RewardInformationRef.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + "3";
        RewardInformationRef.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        RewardInformationRef.transform.GetChild(8).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + "5";
        RewardInformationRef.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        RewardInformationRef.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        RewardInformationRef.transform.GetChild(11).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        RewardInformationRef.transform.GetChild(12).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[0].ToString();
        RewardInformationRef.transform.GetChild(13).GetComponent<SpriteRenderer>().sprite = tSprites[1];
        RewardInformationRef.transform.GetChild(14).GetComponent<SpriteRenderer>().sprite = tSprites[1];
        RewardInformationRef.transform.GetChild(15).GetComponent<SpriteRenderer>().sprite = tSprites[1];
        RewardInformationRef.transform.GetChild(16).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[1].ToString();
        RewardInformationRef.transform.GetChild(17).GetComponent<SpriteRenderer>().sprite = tSprites[2];
        RewardInformationRef.transform.GetChild(18).GetComponent<SpriteRenderer>().sprite = tSprites[2];
        RewardInformationRef.transform.GetChild(19).GetComponent<SpriteRenderer>().sprite = tSprites[2];
        RewardInformationRef.transform.GetChild(20).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[2].ToString(); ;
        RewardInformationRef.transform.GetChild(21).GetComponent<SpriteRenderer>().sprite = tSprites[3];
        RewardInformationRef.transform.GetChild(22).GetComponent<SpriteRenderer>().sprite = tSprites[3];
        RewardInformationRef.transform.GetChild(23).GetComponent<SpriteRenderer>().sprite = tSprites[3];
        // Matches the triple-3 branch in Update's state 20, which starts a bonus instead of paying
        // when hasBonusMinigame is set.
        if (hasBonusMinigame)
        {
            RewardInformationRef.transform.GetChild(24).GetComponent<TextMeshProUGUI>().text = "Bonus";
        }
        else
        {
            RewardInformationRef.transform.GetChild(24).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[3].ToString(); ;
        }
        RewardInformationRef.transform.GetChild(25).GetComponent<SpriteRenderer>().sprite = tSprites[4];
        RewardInformationRef.transform.GetChild(26).GetComponent<SpriteRenderer>().sprite = tSprites[4];
        RewardInformationRef.transform.GetChild(27).GetComponent<SpriteRenderer>().sprite = tSprites[4];
        RewardInformationRef.transform.GetChild(28).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[4].ToString(); ;
        RewardInformationRef.transform.GetChild(29).GetComponent<SpriteRenderer>().sprite = tSprites[5];
        RewardInformationRef.transform.GetChild(30).GetComponent<SpriteRenderer>().sprite = tSprites[5];
        RewardInformationRef.transform.GetChild(31).GetComponent<SpriteRenderer>().sprite = tSprites[5];
        RewardInformationRef.transform.GetChild(32).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[5].ToString(); ;
        RewardInformationRef.transform.GetChild(33).GetComponent<SpriteRenderer>().sprite = tSprites[6];
        RewardInformationRef.transform.GetChild(34).GetComponent<SpriteRenderer>().sprite = tSprites[6];
        RewardInformationRef.transform.GetChild(35).GetComponent<SpriteRenderer>().sprite = tSprites[6];
        RewardInformationRef.transform.GetChild(36).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[6].ToString(); ;
        RewardInformationRef.transform.GetChild(37).GetComponent<SpriteRenderer>().sprite = tSprites[7];
        RewardInformationRef.transform.GetChild(38).GetComponent<SpriteRenderer>().sprite = tSprites[7];
        RewardInformationRef.transform.GetChild(39).GetComponent<SpriteRenderer>().sprite = tSprites[7];
        RewardInformationRef.transform.GetChild(40).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[7].ToString(); ;
        RewardInformationRef.transform.GetChild(41).GetComponent<SpriteRenderer>().sprite = tSprites[8];
        RewardInformationRef.transform.GetChild(42).GetComponent<SpriteRenderer>().sprite = tSprites[8];
        RewardInformationRef.transform.GetChild(43).GetComponent<SpriteRenderer>().sprite = tSprites[8];
        RewardInformationRef.transform.GetChild(44).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[8].ToString(); ;
    }

    /// <summary>
    /// Bonus version of the pay table, with the same child layout. When hasBonusMinigame is set,
    /// the rows for one symbol 0, for a pair plus a symbol 0, and for three symbol 0 are relabelled
    /// 1B, 3B and 20B. These match the 1, 3 and 20 extra rounds that those results add in Update's
    /// state 120. The symbol 3 row shows its prize value, because the bonus loop has no special
    /// case for that symbol.
    /// </summary>
    private void SetRewardInformationBonusGame(Sprite[] tSprites)
    {
        string addMoneySymbol = "= ";
        //set reward sprites/references
        //8, 20, 3, 100, 5, sheets, coin, farmerdog, audio;

        //8 (0,9,9)
        RewardInformationRef.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = tSprites[0];

        if (hasBonusMinigame)
        {
            RewardInformationRef.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = "1B"; 
        }
        else
        {
            RewardInformationRef.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + "1";
        }
        RewardInformationRef.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + "3";
        RewardInformationRef.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = tSprites[9];
        RewardInformationRef.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        if (hasBonusMinigame)
        {
            RewardInformationRef.transform.GetChild(8).GetComponent<TextMeshProUGUI>().text = "3B";
        }
        else
        {
            RewardInformationRef.transform.GetChild(8).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + "5";
        }
        RewardInformationRef.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        RewardInformationRef.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        RewardInformationRef.transform.GetChild(11).GetComponent<SpriteRenderer>().sprite = tSprites[0];
        if (hasBonusMinigame)
        {
            RewardInformationRef.transform.GetChild(12).GetComponent<TextMeshProUGUI>().text = "20B"; 
        }
        else
        {
            RewardInformationRef.transform.GetChild(12).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[0].ToString();
        }
        RewardInformationRef.transform.GetChild(13).GetComponent<SpriteRenderer>().sprite = tSprites[1];
        RewardInformationRef.transform.GetChild(14).GetComponent<SpriteRenderer>().sprite = tSprites[1];
        RewardInformationRef.transform.GetChild(15).GetComponent<SpriteRenderer>().sprite = tSprites[1];
        RewardInformationRef.transform.GetChild(16).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[1].ToString();
        RewardInformationRef.transform.GetChild(17).GetComponent<SpriteRenderer>().sprite = tSprites[2];
        RewardInformationRef.transform.GetChild(18).GetComponent<SpriteRenderer>().sprite = tSprites[2];
        RewardInformationRef.transform.GetChild(19).GetComponent<SpriteRenderer>().sprite = tSprites[2];
        RewardInformationRef.transform.GetChild(20).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[2].ToString(); ;
        RewardInformationRef.transform.GetChild(21).GetComponent<SpriteRenderer>().sprite = tSprites[3];
        RewardInformationRef.transform.GetChild(22).GetComponent<SpriteRenderer>().sprite = tSprites[3];
        RewardInformationRef.transform.GetChild(23).GetComponent<SpriteRenderer>().sprite = tSprites[3];
        RewardInformationRef.transform.GetChild(24).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[3].ToString(); ;
        RewardInformationRef.transform.GetChild(25).GetComponent<SpriteRenderer>().sprite = tSprites[4];
        RewardInformationRef.transform.GetChild(26).GetComponent<SpriteRenderer>().sprite = tSprites[4];
        RewardInformationRef.transform.GetChild(27).GetComponent<SpriteRenderer>().sprite = tSprites[4];
        RewardInformationRef.transform.GetChild(28).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[4].ToString(); ;
        RewardInformationRef.transform.GetChild(29).GetComponent<SpriteRenderer>().sprite = tSprites[5];
        RewardInformationRef.transform.GetChild(30).GetComponent<SpriteRenderer>().sprite = tSprites[5];
        RewardInformationRef.transform.GetChild(31).GetComponent<SpriteRenderer>().sprite = tSprites[5];
        RewardInformationRef.transform.GetChild(32).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[5].ToString(); ;
        RewardInformationRef.transform.GetChild(33).GetComponent<SpriteRenderer>().sprite = tSprites[6];
        RewardInformationRef.transform.GetChild(34).GetComponent<SpriteRenderer>().sprite = tSprites[6];
        RewardInformationRef.transform.GetChild(35).GetComponent<SpriteRenderer>().sprite = tSprites[6];
        RewardInformationRef.transform.GetChild(36).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[6].ToString(); ;
        RewardInformationRef.transform.GetChild(37).GetComponent<SpriteRenderer>().sprite = tSprites[7];
        RewardInformationRef.transform.GetChild(38).GetComponent<SpriteRenderer>().sprite = tSprites[7];
        RewardInformationRef.transform.GetChild(39).GetComponent<SpriteRenderer>().sprite = tSprites[7];
        RewardInformationRef.transform.GetChild(40).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[7].ToString(); ;
        RewardInformationRef.transform.GetChild(41).GetComponent<SpriteRenderer>().sprite = tSprites[8];
        RewardInformationRef.transform.GetChild(42).GetComponent<SpriteRenderer>().sprite = tSprites[8];
        RewardInformationRef.transform.GetChild(43).GetComponent<SpriteRenderer>().sprite = tSprites[8];
        RewardInformationRef.transform.GetChild(44).GetComponent<TextMeshProUGUI>().text = addMoneySymbol + PrizeValues[8].ToString(); ;
    }


    /// <summary>
    /// Changes inv.ArcadeCredits and rewrites the credit text; passing 0 only refreshes the
    /// display. Spin payouts in Update use inv.ChangeTickets instead.
    /// </summary>
    private void ChangeCreditAmtBy(int changeCreditAmt)
    {
        inv.ArcadeCredits += changeCreditAmt;
        creditTextRef.text = inv.ArcadeCredits.ToString();
    }

    private void WinCredits(int winAmt)
    {
        ChangeCreditAmtBy(winAmt);
        winTextRef.text = "Won: " + winAmt.ToString();
    }

    /// <summary>
    /// Adds to the running bonus total and shows it. Nothing reaches the inventory until the bonus
    /// sequence ends.
    /// </summary>
    private void ChangeBonusCreditAmtBy(int changeCreditAmt)
    {
        BonusRoundCreditTotal += changeCreditAmt;
        BonusRoundCreditTotalTextRef.text = "Bonus Credits Won: " + BonusRoundCreditTotal.ToString();
    }

    private void WinBonusCredits(int winAmt)
    {
        ChangeBonusCreditAmtBy(winAmt);
    }

    /// <summary>
    /// On each frame: keeps the reel sound in step with spinning, moves the spinning reels, runs
    /// the state machine, then snaps slowed reels onto whole positions. The snap comes after the
    /// state checks, so a reel that locks on one frame is judged on the next.
    /// </summary>
    private void Update()
    {
        //reel spinning audio source
        if (Reel1IsSpinning || Reel2IsSpinning || Reel3IsSpinning)
        {
            // Volume is read from the audio settings only when playback starts, so a change made
            // mid-spin takes effect from the next start.
            if (!ReelAudioSourceRef.isPlaying)
            {
                ReelAudioSourceRef.volume = 0.1f * inv.referenceAudioScript.effectsVolume * inv.referenceAudioScript.masterVolume;
                ReelAudioSourceRef.Play();
            }
        }
        else
        {
            if (ReelAudioSourceRef.isPlaying)
            {
                ReelAudioSourceRef.Stop();
            }
        }

        //reels spinning here

        //reel 1
        if (Reel1IsSpinning)
        {
            // Multiplying by delta time keeps the step frame-rate independent. For a speed of
            // -0.05 at 0.016 s per frame, the reel drops 0.08 units.
            Reel1AYPos += Reel1MoveSpeed * Time.deltaTime * 100;

            // Wrapping to 9 keeps y in (0, 9]. Before judging, position 9 is moved back to 0,
            // because the arrays are read only at indices 0 to 8.
            if (Reel1AYPos <= 0)
            {
                Reel1AYPos = 9;
            }

            //set animation position
            SlotMachineReel1Ref.transform.localPosition = new Vector3(SlotMachineReel1Ref.transform.localPosition.x, Reel1AYPos, SlotMachineReel1Ref.transform.localPosition.z);
        }
        //reel 2
        if (Reel2IsSpinning)
        {
            Reel2AYPos += Reel2MoveSpeed * Time.deltaTime * 100;

            if (Reel2AYPos <= 0)
            {
                Reel2AYPos = 9;
            }

            //set animation position
            SlotMachineReel2Ref.transform.localPosition = new Vector3(SlotMachineReel2Ref.transform.localPosition.x, Reel2AYPos, SlotMachineReel2Ref.transform.localPosition.z);
        }
        //reel 3
        if (Reel3IsSpinning)
        {
            Reel3AYPos += Reel3MoveSpeed * Time.deltaTime * 100;

            if (Reel3AYPos <= 0)
            {
                Reel3AYPos = 9;
            }

            //set animation position
            SlotMachineReel3Ref.transform.localPosition = new Vector3(SlotMachineReel3Ref.transform.localPosition.x, Reel3AYPos, SlotMachineReel3Ref.transform.localPosition.z);
        }

        //after all reels have stopped spinning and locked..
        //0 - user hasnt started wheel spinning process yet.
        //20 - user started wheel spinning process yet.
        //21 - wheel spinning process has finished, so now it is waiting to declare results upon the pressing of the lever.
        //100 - user has started wheel spinning process for bonus rounds game.
        //120 - user has started wheel spinning process for bonus rounds game.
        //121 - wheel spinning process has finished, so now it is waiting to declare results upon the pressing of the lever.(for bonus rounds game.)

        if (SlotMachineState == 0)
        {
            // Idle forces every reel flag off on each frame, so a late StopReel call finds no
            // spinning reel and cannot start a lock.
            Reel1IsSpinning = false;
            Reel2IsSpinning = false;
            Reel3IsSpinning = false;
            Reel1IsSpinningLocking = false;
            Reel2IsSpinningLocking = false;
            Reel3IsSpinningLocking = false;
            CounterToPromptTutorialPopup = 0;
        }
        else if (SlotMachineState == 20)
        {
            //if your currently playing slot machine, and all wheels have finally stopped their movement, then,
            if (Reel1IsSpinning == false && Reel2IsSpinning == false && Reel3IsSpinning == false)
            {
                StopCoroutine(AutoReelPressedReel1());
                StopCoroutine(AutoReelPressedReel2());
                StopCoroutine(AutoReelPressedReel3());

                //insurance
                if (SlotMachineReel1Ref.transform.localPosition.y >= 9)
                {
                    // Position 9 would read past a nine-entry array, so the reel is moved to 0
                    // before reading.
                    Reel1AYPos = 0;
                    SlotMachineReel1Ref.transform.localPosition = new Vector3(SlotMachineReel1Ref.transform.localPosition.x, Reel1AYPos, SlotMachineReel1Ref.transform.localPosition.z);
                }
                //insurance
                if (SlotMachineReel2Ref.transform.localPosition.y >= 9)
                {
                    Reel2AYPos = 0;
                    SlotMachineReel2Ref.transform.localPosition = new Vector3(SlotMachineReel2Ref.transform.localPosition.x, Reel2AYPos, SlotMachineReel2Ref.transform.localPosition.z);
                }
                //insurance
                if (SlotMachineReel3Ref.transform.localPosition.y >= 9)
                {
                    Reel3AYPos = 0;
                    SlotMachineReel3Ref.transform.localPosition = new Vector3(SlotMachineReel3Ref.transform.localPosition.x, Reel3AYPos, SlotMachineReel3Ref.transform.localPosition.z);
                }

                // The floor of the locked y picks the slot. After the snap y is a whole number, so
                // for y = 4 this reads Reel1PositionsRemapped[4], the symbol painted on child 4.
                int Reel1PositionValue = Reel1PositionsRemapped[(int)(Math.Floor((double)(SlotMachineReel1Ref.transform.localPosition.y)))];
                int Reel2PositionValue = Reel2PositionsRemapped[(int)(Math.Floor((double)(SlotMachineReel2Ref.transform.localPosition.y)))];
                int Reel3PositionValue = Reel3PositionsRemapped[(int)(Math.Floor((double)(SlotMachineReel3Ref.transform.localPosition.y)))];

                //change state to show results.
                SlotMachineState = 21;
                // The state has already moved to 21 before evaluation, so this result is paid
                // once; a bonus start below replaces it with 100.
                AutoSpinning = false;
                slotDelayCounter = 0;

                //evaluate result..

                int xCounter = 0;
                //will be counted seperate; but counts the total amt of items that are xType 0;
                if (Reel1PositionValue == 0)
                {
                    // xCounter counts reels showing symbol 0 and is used below only when no two
                    // reels match.
                    xCounter += 1;
                }
                if (Reel2PositionValue == 0)
                {
                    xCounter += 1;
                }
                if (Reel3PositionValue == 0)
                {
                    xCounter += 1;
                }

                //all 3 match
                if ((Reel1PositionValue == Reel2PositionValue) && (Reel1PositionValue == Reel3PositionValue))
                {
                    // A triple of symbol 3 starts the bonus game when hasBonusMinigame is set. Any
                    // other triple pays PrizeValues[symbol] in tickets, so PrizeValues needs an
                    // entry for every symbol.
                    if (Reel1PositionValue == 3)
                    {
                        if (hasBonusMinigame) // 20
                        {
                            //start bonus round
                            IncreaseBonusRounds(10, false);
                            // Setting 100 here lets the bonus check further down this same Update
                            // call start the first bonus spin at once, because that check is a
                            // separate if rather than part of this else-if chain.
                            SlotMachineState = 100; // start bonus round
                            InitializeSlotMachineBonus();

                            //audio
                            inv.referenceAudioScript.PlaySFX("SlotMachine_BonusRoundStarted");

                            inv.addPopUpToList("Slot Machine Dog", 1, true, "Bonus Round!", true, 215);
                        }
                        else
                        {
                            //sfx
                            inv.referenceAudioScript.PlaySFX("SlotMachine_BonusReward2");

                            //give credits.
                            inv.ChangeTickets(PrizeValues[Reel1PositionValue]);

                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                        }
                    }
                    else
                    {
                        //audio
                        inv.referenceAudioScript.PlaySFX("SlotMachine_BonusReward2");

                        //give credits.
                        inv.ChangeTickets(PrizeValues[Reel1PositionValue]);

                        inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                        inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                    }
                }
                else
                {
                    // Without a triple, at most one pair can match, so only one of these branches
                    // runs. A pair pays 5 tickets when the odd reel shows symbol 0, otherwise 3.
                    // For example, symbols 4, 4, 0 pay 5, and 0, 0, 4 pay 3.
                    if (Reel1PositionValue == Reel2PositionValue)
                    {
                        //audio
                        inv.referenceAudioScript.PlaySFX("SlotMachine_NormalReward");


                        //give credits.
                        if (Reel3PositionValue == 0)
                        {
                            inv.ChangeTickets(5);

                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                        }
                        else
                        {
                            inv.ChangeTickets(3);

                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                        }
                    }
                    else if (Reel2PositionValue == Reel3PositionValue)
                    {
                        //audio
                        inv.referenceAudioScript.PlaySFX("SlotMachine_NormalReward");

                        //give credits.
                        if (Reel1PositionValue == 0)
                        {
                            inv.ChangeTickets(5);

                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                        }
                        else
                        {
                            inv.ChangeTickets(3);

                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                        }
                    }
                    else if (Reel1PositionValue == Reel3PositionValue)
                    {
                        //audio
                        inv.referenceAudioScript.PlaySFX("SlotMachine_NormalReward");

                        //give credits.
                        if (Reel2PositionValue == 0)
                        {
                            inv.ChangeTickets(5);

                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                        }
                        else
                        {
                            inv.ChangeTickets(3);

                            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                        }
                    }
                    else
                    {
                        //bonus round gift
                        if (xCounter >= 1)
                        {
                            //sfx
                            inv.referenceAudioScript.PlaySFX("SlotMachine_BonusRoundStarted");

                            // With no pair but at least one symbol 0, such as 0, 2, 7, the player
                            // gets 1 ticket plus a 5-round bonus sequence.
                            inv.ChangeTickets(1);

                            //start bonus round
                            IncreaseBonusRounds(5, false);
                            SlotMachineState = 100; // start bonus round
                            InitializeSlotMachineBonus();
                            inv.addPopUpToList("Slot Machine Dog", 1, true, "Bonus Round!", true, 215);
                        }
                        else
                        {
                            //sfx 
                            inv.referenceAudioScript.PlaySFX("SlotMachine_Lose");
                        }
                    }
                }
            }
        }
        else if (SlotMachineState == 21) //let player stop spinning
        {
            // The result stays shown until a left click arrives more than slotDelayCounterLength
            // ticks after the last reset, so a press still held from the spin does not dismiss it
            // at once.
            if (Mouse.current.leftButton.IsPressed())
            {
                if (slotDelayCounter > slotDelayCounterLength)
                {
                    SlotMachineState = 0;
                    slotDelayCounter = 0;
                }
            }
        }
        //for bonus rounds mechanic
        if (SlotMachineState == 100)
        {
            //set to default values..
            Reel1IsSpinning = false;
            Reel2IsSpinning = false;
            Reel3IsSpinning = false;
            Reel1IsSpinningLocking = false;
            Reel2IsSpinningLocking = false;
            Reel3IsSpinningLocking = false;
            CounterToPromptTutorialPopup = 0;

            // Called on every frame in state 100, but it moves the state to 110 at once, so the
            // bonus coroutine starts only once per round.
            PullLever_Auto_BonusRounds();
        }
        else if (SlotMachineState == 120)
        {
            //if your currently playing slot machine, and all wheels have finally stopped their movement, then,
            if (Reel1IsSpinning == false && Reel2IsSpinning == false && Reel3IsSpinning == false)
            {
                StopCoroutine(AutoReelPressedReel1_BonusRounds());
                StopCoroutine(AutoReelPressedReel2_BonusRounds());
                StopCoroutine(AutoReelPressedReel3_BonusRounds());

                //insurance
                if (SlotMachineReel1Ref.transform.localPosition.y >= 9)
                {
                    Reel1AYPos = 0;
                    SlotMachineReel1Ref.transform.localPosition = new Vector3(SlotMachineReel1Ref.transform.localPosition.x, Reel1AYPos, SlotMachineReel1Ref.transform.localPosition.z);
                }
                //insurance
                if (SlotMachineReel2Ref.transform.localPosition.y >= 9)
                {
                    Reel2AYPos = 0;
                    SlotMachineReel2Ref.transform.localPosition = new Vector3(SlotMachineReel2Ref.transform.localPosition.x, Reel2AYPos, SlotMachineReel2Ref.transform.localPosition.z);
                }
                //insurance
                if (SlotMachineReel3Ref.transform.localPosition.y >= 9)
                {
                    Reel3AYPos = 0;
                    SlotMachineReel3Ref.transform.localPosition = new Vector3(SlotMachineReel3Ref.transform.localPosition.x, Reel3AYPos, SlotMachineReel3Ref.transform.localPosition.z);
                }

                int Reel1PositionValue = Reel1PositionsRemapped[(int)(Math.Floor((double)(SlotMachineReel1Ref.transform.localPosition.y)))];
                int Reel2PositionValue = Reel2PositionsRemapped[(int)(Math.Floor((double)(SlotMachineReel2Ref.transform.localPosition.y)))];
                int Reel3PositionValue = Reel3PositionsRemapped[(int)(Math.Floor((double)(SlotMachineReel3Ref.transform.localPosition.y)))];

                //change state to show results.
                SlotMachineState = 121;
                // The state has already moved to 121, so this result is paid once; the 121 branch
                // then waits before spending the round.
                AutoSpinning = false;
                slotDelayCounter = 0;

                //evaluate result..

                int xCounter = 0;
                //will be counted seperate; but counts the total amt of items that are xType 0;
                if (Reel1PositionValue == 0)
                {
                    xCounter += 1;
                }
                if (Reel2PositionValue == 0)
                {
                    xCounter += 1;
                }
                if (Reel3PositionValue == 0)
                {
                    xCounter += 1;
                }

                //all 3 match
                if ((Reel1PositionValue == Reel2PositionValue) && (Reel1PositionValue == Reel3PositionValue))
                {
                    // In the bonus loop the special triple is symbol 0, which pays PrizeValues[0]
                    // into the bonus total and adds 20 rounds; other triples pay
                    // PrizeValues[symbol]. All bonus wins go to BonusRoundCreditTotal, not
                    // straight to tickets.
                    if (Reel1PositionValue == 0)
                    {
                        WinBonusCredits(PrizeValues[Reel1PositionValue]);

                        IncreaseBonusRounds(20);
                    }
                    else
                    {
                        //sfx
                        inv.referenceAudioScript.PlaySFX("SlotMachine_BonusReward2");

                        WinBonusCredits(PrizeValues[Reel1PositionValue]);
                    }
                }
                else
                {
                    // Bonus pair rules: a pair of symbol 0 pays 3 and adds 2 rounds; a non-zero
                    // pair whose odd reel is symbol 0 pays 5 and adds 3; any other pair pays 3.
                    // For example, 0, 0, 6 gives 3 credits and 2 rounds, and 6, 6, 0 gives 5
                    // credits and 3 rounds.
                    if (Reel1PositionValue == Reel2PositionValue)
                    {
                        //give credits.
                        if (Reel1PositionValue == 0 && Reel2PositionValue == 0)
                        {
                            WinBonusCredits(3);
                            //gift bonusround ticket
                            IncreaseBonusRounds(2);
                        }
                        else if (Reel3PositionValue == 0)
                        {
                            WinBonusCredits(5);
                            //gift bonusround ticket
                            IncreaseBonusRounds(3);
                        }
                        else
                        {
                            WinBonusCredits(3);
                        }
                    }
                    else if (Reel2PositionValue == Reel3PositionValue)
                    {
                        //give credits.
                        if (Reel2PositionValue == 0 && Reel3PositionValue == 0)
                        {
                            WinBonusCredits(3);
                            //gift bonusround ticket
                            IncreaseBonusRounds(2);
                        }
                        else if (Reel1PositionValue == 0)
                        {
                            WinBonusCredits(5);
                            //gift bonusround ticket
                            IncreaseBonusRounds(3);
                        }
                        else
                        {
                            WinBonusCredits(3);

                            //sfx
                            inv.referenceAudioScript.PlaySFX("SlotMachine_BonusReward1");
                        }
                    }
                    else if (Reel1PositionValue == Reel3PositionValue)
                    {
                        //give credits.
                        if (Reel1PositionValue == 0 && Reel3PositionValue == 0)
                        {
                            WinBonusCredits(3);
                            //gift bonusround ticket
                            IncreaseBonusRounds(2);
                        }
                        else if (Reel2PositionValue == 0)
                        {
                            WinBonusCredits(5);
                            //gift bonusround ticket
                            IncreaseBonusRounds(3);
                        }
                        else
                        {
                            WinBonusCredits(3);

                            //sfx
                            inv.referenceAudioScript.PlaySFX("SlotMachine_BonusReward1");
                        }
                    }
                    else
                    {
                        //give credits. (smaller reward then 3 in a row)
                        if (xCounter >= 1)
                        {
                            // Any symbol 0 without a pair, such as 0, 3, 5, pays 1 and adds one
                            // more round, which keeps the sequence going.
                            WinBonusCredits(1);
                            IncreaseBonusRounds(1);
                        }
                        else
                        {
                            //sfx
                            inv.referenceAudioScript.PlaySFX("SlotMachine_BonusReward1");
                        }
                    }
                }
            }
        }
        else if (SlotMachineState == 121)
        {
            // Waits until more than slotDelayCounterLength ticks have passed since the result,
            // then spends one round. Rounds won on this spin were already added, so a spin that
            // wins 2 rounds with 1 left leaves 2.
            if (slotDelayCounter > slotDelayCounterLength)
            {
                BonusRounds--;
                Debug.Log("Bonus Rounds Remaining: " + BonusRounds.ToString());

                if (BonusRounds > 0)
                {
                    // With rounds left, the state returns to 100, where Update starts the next
                    // automatic spin.
                    SlotMachineState = 100; // start spinning again.
                    BonusRoundsTextRef.text = "Bonus Rounds Remaining: " + BonusRounds.ToString();
                }
                else
                {
                    //end bonus rounds
                    SlotMachineState = 0; // end bonus rounds
                    // With no rounds left, the normal game is rebuilt first, then the whole bonus
                    // total becomes tickets in one call and is cleared.
                    InitializeSlotMachine(); //convert back to regular slot machine values and sprites?
                    BonusRoundsTextRef.text = "";

                    //convert bonus credits to credits : transfer bonus credits to real credits.
                    inv.ChangeTickets(BonusRoundCreditTotal);
                    BonusRoundCreditTotalTextRef.text = "";
                    BonusRoundCreditTotal = 0;

                    //sfx
                    inv.referenceAudioScript.PlaySFX("SlotMachine_BonusRoundFinished");

                    inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_SlotMachine = true;
                    inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                }
                slotDelayCounter = 0;
            }
        }


        //if reel 1 is currently locking..
        if (Reel1IsSpinningLocking)
        {
            // Rounds y to the nearest whole number and locks the reel once it is within 0.01 of
            // it. For y = 4.006 the nearest is 4 and the gap is 0.006, so the reel stops and y is
            // truncated to 4.
            int tempYVal = (int)(Math.Round((double)(SlotMachineReel1Ref.transform.localPosition.y)));
            float tempDif = SlotMachineReel1Ref.transform.localPosition.y - tempYVal;

            if ((tempDif <= 0.01f) && (tempDif >= -0.01f))
            {
                //then lock the position in place for reel 1.
                Reel1IsSpinning = false;
                Reel1IsSpinningLocking = false;

                //audio sound for when wheel lands.
                inv.referenceAudioScript.PlaySFX("SlotMachine_LockedReel");

                //insurance.
                Reel1AYPos = (int)Reel1AYPos;
                // Writing the truncated value back puts the reel exactly on a slot, so the floor
                // read in the state branch picks that slot.
                SlotMachineReel1Ref.transform.localPosition = new Vector3(SlotMachineReel1Ref.transform.localPosition.x, Reel1AYPos, SlotMachineReel1Ref.transform.localPosition.z);
            }

            //animate the slotmachine reel red stopper
            Reel1StopperSpriteRef.sprite = StopperIndictorLightSprites[1];
        }
        //if reel 2 is currently locking..
        if (Reel2IsSpinningLocking)
        {
            int tempYVal = (int)(Math.Round((double)(SlotMachineReel2Ref.transform.localPosition.y)));
            float tempDif = SlotMachineReel2Ref.transform.localPosition.y - tempYVal;

            if ((tempDif <= 0.01f) && (tempDif >= -0.01f))
            {
                //then lock the position in place for reel 2.
                Reel2IsSpinning = false;
                Reel2IsSpinningLocking = false;

                //audio sound for when wheel lands.
                inv.referenceAudioScript.PlaySFX("SlotMachine_LockedReel");

                //insurance.
                Reel2AYPos = (int)Reel2AYPos;
                SlotMachineReel2Ref.transform.localPosition = new Vector3(SlotMachineReel2Ref.transform.localPosition.x, Reel2AYPos, SlotMachineReel2Ref.transform.localPosition.z);
            }

            //animate the slotmachine reel red stopper
            Reel2StopperSpriteRef.sprite = StopperIndictorLightSprites[1];
        }
        //if reel 3 is currently locking..
        if (Reel3IsSpinningLocking)
        {
            int tempYVal = (int)(Math.Round((double)(SlotMachineReel3Ref.transform.localPosition.y)));
            float tempDif = SlotMachineReel3Ref.transform.localPosition.y - tempYVal;

            if ((tempDif <= 0.01f) && (tempDif >= -0.01f))
            {
                //then lock the position in place for reel 3.
                Reel3IsSpinning = false;
                Reel3IsSpinningLocking = false;

                //audio sound for when wheel lands.
                inv.referenceAudioScript.PlaySFX("SlotMachine_LockedReel");

                //insurance.
                Reel3AYPos = (int)Reel3AYPos;
                SlotMachineReel3Ref.transform.localPosition = new Vector3(SlotMachineReel3Ref.transform.localPosition.x, Reel3AYPos, SlotMachineReel3Ref.transform.localPosition.z);
            }

            //animate the slotmachine reel red stopper
            Reel3StopperSpriteRef.sprite = StopperIndictorLightSprites[1];
        }
    }

    /// <summary>
    /// Restarts the knob animation from step 1; FixedUpdate makes the frame changes.
    /// </summary>
    private void StartSpinKnobAnimation()
    {
        //start animation.
        spinKnobAnimationCounter = 0;
        spinKnobAnimationState = 1;
    }

    /// <summary>
    /// Runs the tick counters at the fixed step: the hint timer, the delay used by states 21 and
    /// 121, the knob animation and the auto-spin stopper lights. Because slotDelayCounter rises
    /// here, the delays in Update are counted in fixed ticks, not frames.
    /// </summary>
    private void FixedUpdate()
    {
        //player popup hint
        if (Reel1IsSpinning == true && Reel2IsSpinning == true && Reel3IsSpinning == true)
        {
            CounterToPromptTutorialPopup++;

            if (CounterToPromptTutorialPopup >= 600)
            {
                inv.addPopUpToList("Slot Machine Dog", 1, true, "Press the 3 Green Buttons to Stop the Reels.", true, 215);

                CounterToPromptTutorialPopup = 0;
            }
        }

        //wait delay
        slotDelayCounter += 1;

        //spin knob animate
        if (spinKnobAnimationState >= 1)
        {
            // Every fourth tick the knob advances a step and its sprite is set. Steps 2 to 6 show
            // their own sprite, and step 7 wraps to 0 and shows sprite 0, ending the animation.
            // Step 1 is only the starting point, and its sprite is not set here.
            spinKnobAnimationCounter += 1;

            if (spinKnobAnimationCounter > spinKnobAnimationCounterLength)
            {
                spinKnobAnimationState += 1;
                spinKnobAnimationCounter = 0;

                if (spinKnobAnimationState == 7)
                {
                    spinKnobAnimationState = 0;
                    spinKnobAnimationCounter = 0;
                }
                SpinKnobSpriteRendererRef.sprite = spinKnobSprites[spinKnobAnimationState];
            }
        }

        //flashing light indicator on autospinning
        if (AutoSpinning)
        {
            // On every 26th tick, reels still spinning freely get stopper sprite 2 and the counter
            // restarts; reels that are locking show sprite 1, set in Update.
            autospinningFlashingCounter += 1;

            //watch all 3 lights when they are all teamed up this way
            if (Reel1IsSpinning && !Reel1IsSpinningLocking)
            {
                if (autospinningFlashingCounter > autospinningFlashingCounterLength)
                {
                    Reel1StopperSpriteRef.sprite = StopperIndictorLightSprites[2];
                }
            }
            if (Reel2IsSpinning && !Reel2IsSpinningLocking)
            {
                if (autospinningFlashingCounter > autospinningFlashingCounterLength)
                {
                    Reel2StopperSpriteRef.sprite = StopperIndictorLightSprites[2];
                }
            }
            if (Reel3IsSpinning && !Reel3IsSpinningLocking)
            {
                if (autospinningFlashingCounter > autospinningFlashingCounterLength)
                {
                    Reel3StopperSpriteRef.sprite = StopperIndictorLightSprites[2];
                }
            }

            if (autospinningFlashingCounter > autospinningFlashingCounterLength)
            {
                autospinningFlashingCounter = 0;
            }
        }
    }
    /// <summary>
    /// Tick count for the auto-spin stopper lights, changed only in FixedUpdate.
    /// </summary>
    private int autospinningFlashingCounter = 0;
}
