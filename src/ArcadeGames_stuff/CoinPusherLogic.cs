/*
 * Runs a coin-pusher arcade minigame: the player pays per token dropped from an aimable dropper,
 * and random volcano eruptions fling extra tokens and prizes onto the board. FixedUpdate drives
 * everything. It ticks a shared delay counter that throttles DropCoin and DropPrize, attaches the
 * camera whenever CameraIsSet is false, and runs the eruption timer. An eruption starts only in
 * DropCoin, which sets VolcanoPrizeState to 10 with a random length; FixedUpdate then calls
 * ShootVolcanoPrize at random until that length is exceeded and the state returns to 0. All
 * spawned tokens and prizes are parented under TokensRef.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using Pathfinding;

public class CoinPusherLogic : MonoBehaviour
{
    public GameObject CoinPusherTokenPrefab;
    public GameObject PrizePrefab;
    public GameObject game;
    /// <summary>
    /// Money deducted per dropped token, and also the minimum balance DropCoin requires before it
    /// charges.
    /// </summary>
    private int priceToPlay = 10;
    private Inventory inv;
    public GameObject CameraParentRef;
    /// <summary>
    /// While false, each FixedUpdate calls SetCamera, so clearing it (as CloseMinigame does) makes
    /// any later running step re-attach the camera.
    /// </summary>
    public bool CameraIsSet;
    public TextMeshProUGUI creditTextRef;
    public GameObject VolcanoFireRef;
    public GameObject VolcanoBigFireRef;
    public GameObject CoinDropperSpawnPointRef;
    public GameObject CoinDropperOriginRef;
    public Slider SliderRef;
    public GameObject VolcanoOpeningRef;
    /// <summary>
    /// 0 means idle and 10 means erupting; DropCoin only starts an eruption from 0, and FixedUpdate
    /// only shoots while it is 10.
    /// </summary>
    private int VolcanoPrizeState;
    /// <summary>
    /// Fixed steps elapsed in the current eruption, reset both when one starts and when it ends.
    /// </summary>
    private int VolcanoPrizeStateCounter;
    /// <summary>
    /// Eruption length in fixed steps; DropCoin overwrites it each time an eruption begins.
    /// </summary>
    private int VolcanoEruptionLength = 300;
    public GameObject PusherRef;
    private int pusherMovingDirection;
    private float PusherMovingZOffset;
    public GameObject TokensRef;
    public GameObject DropCoinButtonRef;
    /// <summary>
    /// Counts fixed steps since the last drop or refusal. DropCoin needs more than 25 and DropPrize
    /// more than 5, and both reset it to 0, so a prize drop also delays the next coin.
    /// </summary>
    private int DropCoinDelayCounter;


    void SetCamera()
    {
        // Parents the camera to this game's camera rig and shows the board; this is called from
        // FixedUpdate, not Start.
        inv.ChildCameraTo(CameraParentRef);
        CameraIsSet = true;
        game.SetActive(true);
    }



    public void CloseMinigame()
    {
        // Fetches the inventory here because this can run before Start has set it.
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        inv.closeAllMenus(true);
        inv.gameState = 50;
        // Hands the camera back to the player and clears CameraIsSet, undoing SetCamera.
        inv.ChildCameraTo(inv.playerReference.gameObject);
        CameraIsSet = false;
        game.SetActive(false);
    }


    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();

        VolcanoFireRef.gameObject.SetActive(false);
        VolcanoBigFireRef.gameObject.SetActive(false);
    }


    public void AimUsingSlider()
    {
        // Resetting to identity first makes the result depend only on the current slider value
        // instead of compounding each call; a slider of 30 gives a yaw of -30 degrees.
        CoinDropperOriginRef.transform.rotation = Quaternion.identity;
        CoinDropperOriginRef.transform.rotation *= Quaternion.Euler(0f, -SliderRef.value, 0f);
    }


    string ReturnPrizeName()
    {
        List<string> StringList = new List<string>();
        StringList.Add("Bomb");
        StringList.Add("Dynamite");
        StringList.Add("Fireworks");
        StringList.Add("Magnetic Bomb");
        StringList.Add("Cherry Bomb");
        StringList.Add("Plastic Explosive");
        StringList.Add("Magic Bomb");
        StringList.Add("Fire Crystal");
        StringList.Add("Earth Crystal");
        StringList.Add("Magma Cluster");
        StringList.Add("Raw Obsidian");
        StringList.Add("Raw Ruby");
        // Integer Random.Range excludes its upper bound, so f is 0 to 11 and each of the 12 names
        // is equally likely.
        int f = UnityEngine.Random.Range(0, StringList.Count);
        return StringList[f];
    }


    public void DropCoin()
    {
        if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
        {
            // Throttle: at least 26 fixed steps must pass between paid drops.
            if (DropCoinDelayCounter > 25)
            {
                inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);
                inv.referenceAudioScript.PlaySFX("Spend Money", new Vector3(), 0.5f, 1f);

                // 1-in-6 chance of a small eruption lasting 50 to 149 steps, only when no eruption
                // is running.
                if (UnityEngine.Random.Range(0, 6) == 0 && VolcanoPrizeState == 0)
                {
                    VolcanoFireRef.gameObject.SetActive(true);
                    VolcanoBigFireRef.gameObject.SetActive(false);
                    VolcanoPrizeState = 10;
                    VolcanoPrizeStateCounter = 0;
                    VolcanoEruptionLength = UnityEngine.Random.Range(50, 150);

                    inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher = true;
                    inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                }

                // 1-in-51 chance of a big eruption of 500 to 999 steps; the small branch above
                // sets the state to 10 when it fires, so this can only start when that roll
                // failed.
                if (UnityEngine.Random.Range(0, 51) == 0 && VolcanoPrizeState == 0)
                {
                    VolcanoFireRef.gameObject.SetActive(false);
                    VolcanoBigFireRef.gameObject.SetActive(true);
                    VolcanoPrizeState = 10;
                    VolcanoPrizeStateCounter = 0;
                    VolcanoEruptionLength = UnityEngine.Random.Range(500, 1000);

                    inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_LavaPusher = true;
                    inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                }

                // Quest progress is added for every paid drop while any eruption is active,
                // including one started by an earlier drop.
                if (VolcanoPrizeState != 0)
                {
                    inv.AddToCardQuestValue("Minigame Quest", 1, 0);
                    inv.AddToCardQuestValue("Minigame Quest", 1, 5);
                }


                GameObject Token;
                Token = Instantiate(CoinPusherTokenPrefab, CoinDropperSpawnPointRef.transform.position, Quaternion.identity) as GameObject;
                // Uses the same negative slider yaw as AimUsingSlider so the token lines up with
                // the aimed dropper, plus a 90 degree roll about z.
                Token.transform.rotation *= Quaternion.Euler(0f, -SliderRef.value, 90f);
                Token.GetComponent<CoinPusherTokenInfo>().quantity = 1;
                Token.transform.SetParent(TokensRef.transform);

                DropCoinDelayCounter = 0;
                inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_LavaPusher = true;
                inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
            }
        }
        else
        {
            // Refusals share the same throttle, so holding the button does not spam popups and
            // sounds.
            if (DropCoinDelayCounter > 25)
            {
                inv.addPopUpToList("Player Face", 1, true, "Not enough money to Play.", true, 215, false);

                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);
                DropCoinDelayCounter = 0;
            }
        }
    }


    public void DropPrize()
    {
        // Shorter throttle than DropCoin: more than 5 steps since the last drop of either kind.
        if (DropCoinDelayCounter > 5)
        {
            float HorizSpread = 1.5f;
            GameObject Prize;
            // Spawns 2 units above TokensRef, offset by up to 1.5 either way on x and 0 to 2.5
            // back on z.
            Prize = Instantiate(PrizePrefab, TokensRef.transform.position + new Vector3(UnityEngine.Random.Range(-HorizSpread, HorizSpread), 2f, UnityEngine.Random.Range(-2.5f, 0f)), Quaternion.identity) as GameObject;
            Prize.GetComponent<CoinPusherTokenInfo>().quantity = 1;
            Prize.GetComponent<CoinPusherTokenInfo>().itemName = ReturnPrizeName();
            // Single requires exactly one sprite in the atlas with the chosen name and throws if
            // there are none or several.
            Sprite TempSpr = inv.referenceIconAtlas_itemSprites.Single(s => s.name == Prize.GetComponent<CoinPusherTokenInfo>().itemName);
            Prize.GetComponentInChildren<SpriteRenderer>().sprite = TempSpr;
            Prize.transform.SetParent(TokensRef.transform);

            DropCoinDelayCounter = 0;
        }
    }


    void ShootVolcanoPrize()
    {
        float UpAngle = 10f;
        float HorizAngle = UnityEngine.Random.Range(-0.6f, 0.6f);
        float Power = UnityEngine.Random.Range(6.5f, 14.5f);
        // With UpAngle 10, XshotVel is cos 10° ≈ 0.985 and ZshotVel is sin 10° ≈ 0.174. They are
        // applied to y and -z below, so Power 10 gives about (h, 9.85, -1.74), a mostly upward
        // shot.
        float XshotVel = Mathf.Cos(UpAngle * Mathf.Deg2Rad);
        float ZshotVel = Mathf.Sin(UpAngle * Mathf.Deg2Rad);
        Debug.Log(UpAngle.ToString() + "   X Y Shot Angle Power: " + XshotVel.ToString() + " " + ZshotVel.ToString());

        GameObject Token;

        // 1-in-5 chance of a prize, split evenly between an arcade ticket and a ReturnPrizeName
        // pick; otherwise a plain token.
        if (UnityEngine.Random.Range(0, 5) == 0)
        {
            Token = Instantiate(PrizePrefab, VolcanoOpeningRef.transform.position, Quaternion.identity) as GameObject;

            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                Token.GetComponent<CoinPusherTokenInfo>().itemName = inv.ReturnRandomArcadeTicketName();
            }
            else
            {
                Token.GetComponent<CoinPusherTokenInfo>().itemName = ReturnPrizeName();
            }

            // Same single-match sprite lookup as in DropPrize.
            Sprite TempSprBig = inv.referenceIconAtlas_itemSprites.Single(s => s.name == Token.GetComponent<CoinPusherTokenInfo>().itemName);

            Token.GetComponentInChildren<SpriteRenderer>().sprite = TempSprBig;
            // Volcano prizes are shown at 0.3 scale, unlike those from DropPrize.
            Token.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        }
        else
        {
            Token = Instantiate(CoinPusherTokenPrefab, VolcanoOpeningRef.transform.position, Quaternion.identity) as GameObject;
        }

        Token.GetComponent<CoinPusherTokenInfo>().quantity = 1;
        Token.transform.SetParent(TokensRef.transform);
        // Sideways drift is random in [-0.6, 0.6]; the rest comes from Power split by the angle
        // terms above.
        Token.transform.GetComponent<Rigidbody>().velocity = new Vector3(HorizAngle, Power * XshotVel, Power * -ZshotVel);
        // Random spin on all three axes so shots tumble differently.
        Token.transform.rotation *= Quaternion.Euler(UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(0f, 360f));

        inv.referenceAudioScript.PlaySFX("Added Fuel To Fireplace", Vector3.zero, 0.1f, 1f);
    }


    void FixedUpdate()
    {
        // Advances every fixed step, even when idle, which is what lets the drop throttles expire.
        DropCoinDelayCounter++;
        if (CameraIsSet == false)
        {
            SetCamera();
        }


        if (VolcanoPrizeState == 10)
        {
            // A big eruption shoots with a 1-in-14 chance per step and a small one with 1-in-22. A
            // 100-step small eruption averages about 101/22 ≈ 4.6 shots, and a 750-step big one
            // about 751/14 ≈ 54.
            if (VolcanoBigFireRef.gameObject.activeSelf == true) // if is bigger volcano eruption
            {
                if (UnityEngine.Random.Range(0, 14) == 0)
                {
                    ShootVolcanoPrize();
                }
            }
            else if (UnityEngine.Random.Range(0, 22) == 0)
            {
                ShootVolcanoPrize();
            }

            VolcanoPrizeStateCounter++;
            // The counter is incremented before this check, so an eruption of length L gets L+1
            // shooting steps.
            if (VolcanoPrizeStateCounter > VolcanoEruptionLength)
            {
                VolcanoFireRef.gameObject.SetActive(false);
                VolcanoBigFireRef.gameObject.SetActive(false);

                VolcanoPrizeState = 0;
                VolcanoPrizeStateCounter = 0;
            }
        }
    }
}
