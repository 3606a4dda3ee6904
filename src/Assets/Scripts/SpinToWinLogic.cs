/*
 * Runs a prize wheel minigame with eight slots, each holding a random common, uncommon or rare
 * item shown as a child sprite. In state 0 the wheel turns at a constant speed. Pressing stop
 * costs 25 credits and moves to state 10, where FixedUpdate slows the wheel until it nearly halts,
 * reads the slot from its angle, awards that item and rerolls the slot. State 11 then waits before
 * MakeWheelSpin returns to state 0. Update only copies rotationAngle onto the transform; all
 * motion and state changes happen in FixedUpdate.
 */
using System.Linq;
using TMPro;
using UnityEngine;

public class SpinToWinLogic : MonoBehaviour
{
    Inventory inv;

    public GameObject WheelRef;

    public TextMeshProUGUI creditTextRef;

    public float rotationAngle;
    public float rotationVelocity = 250f;

    /// <summary>
    /// 0 means spinning and accepting a stop, 10 means slowing down, and 11 means showing the
    /// result before the next spin.
    /// </summary>
    public int wheelState;
    int delay;

    public string[] prizeNames;

    /// <summary>
    /// Each grade has an equal one-in-three chance, because the integer Random.Range excludes its
    /// upper bound. Single throws unless exactly one atlas sprite has the chosen name, and the
    /// wheel needs a child at index i.
    /// </summary>
    void SetNewRandomPrize(int i)
    {
        int randGrade = Random.Range(0, 3);
        
        if (randGrade == 0)
        {
            prizeNames[i] = inv.ReturnCommonMiningItemName();
        }
        else if (randGrade == 1)
        {
            prizeNames[i] = inv.ReturnUnCommonMiningItemName();
        }
        else if (randGrade == 2)
        {
            prizeNames[i] = inv.ReturnRareMiningItemName();
        }

        Sprite spriteMatched = inv.abilityIconsAtlas.Single(s => s.name == prizeNames[i]);

        WheelRef.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = spriteMatched;
    }

    private void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();

        // Points the icon atlas at the item sprites so that SetNewRandomPrize can match prize
        // names to sprites.
        inv.abilityIconsAtlas = inv.referenceIconAtlas_itemSpritesInventory;

        // A change of zero only refreshes the credit text.
        ChangeCredits(0);
        MakeWheelSpin();

        prizeNames = new string[8];
        for (int i = 0; i < prizeNames.Length; i++)
        {
            SetNewRandomPrize(i);
        }
    }

    public void CloseMinigame()
    {
        rotationAngle = 0;
        rotationVelocity = 250f;

        wheelState = 0;
        delay = 0;

        inv.closeAllMenus(true);
    }

    private void Update()
    {
        WheelRef.transform.rotation = Quaternion.Euler(0f, 0f, rotationAngle);
    }

    private void FixedUpdate()
    {
        rotationAngle += -rotationVelocity * Time.fixedDeltaTime;

        if (wheelState == 10)
        {
            // Speed falls by 1% per physics step. From 250 it drops below 5 after about 390 steps,
            // roughly 8 seconds at 50 steps per second.
            rotationVelocity *= 0.99f;
            if (rotationVelocity < 5)
            {
                inv.AddToCardQuestValue("Minigame Quest", 1, 0);

                inv.AddToCardQuestValue("Minigame Quest", 1, 10);

                rotationVelocity = 0f;
                delay = 0;

                wheelState = 11;

                inv.referenceAudioScript.PlaySFX("Slot Machine Award 5", new Vector3(0, 0, 0), 0.5f, 1f);

                float z = WheelRef.transform.eulerAngles.z;
                int prizeArrayIndex = 0;
                if (z < 0)
                {
                    z = 180 + Mathf.Abs(z);
                }
                // Shifts by half of a 45-degree slot, so slot k covers 45k minus 22.5 up to 45k
                // plus 22.5. For example, a z of 350 becomes 372.5, wraps to 12.5 and picks slot
                // 0, while 100 becomes 122.5 and picks slot 2.
                z += 22.5f;
                if (z > 360)
                {
                    z -= 360;
                }

                if (z >= 0 && z < 45)
                {
                    Debug.Log("Prize: " + prizeNames[0]);
                    prizeArrayIndex = 0;
                }
                else if (z >= 45 && z < 90)
                {
                    Debug.Log("Prize: " + prizeNames[1]);
                    prizeArrayIndex = 1;
                }
                else if (z >= 90 && z < 135)
                {
                    Debug.Log("Prize: " + prizeNames[2]);
                    prizeArrayIndex = 2;
                }
                else if (z >= 135 && z < 180)
                {
                    Debug.Log("Prize: " + prizeNames[3]);
                    prizeArrayIndex = 3;
                }
                else if (z >= 180 && z < 225)
                {
                    Debug.Log("Prize: " + prizeNames[4]);
                    prizeArrayIndex = 4;
                }
                else if (z >= 225 && z < 270)
                {
                    Debug.Log("Prize: " + prizeNames[5]);
                    prizeArrayIndex = 5;
                }
                else if (z >= 270 && z < 315)
                {
                    Debug.Log("Prize: " + prizeNames[6]);
                    prizeArrayIndex = 6;
                }
                else if (z >= 315 && z < 360)
                {
                    Debug.Log("Prize: " + prizeNames[7]);
                    prizeArrayIndex = 7;
                }

                inv.AddItemToInventory(prizeNames[prizeArrayIndex], 1, "");

                // Only the won slot is rerolled; the other seven keep their items.
                SetNewRandomPrize(prizeArrayIndex);
            }
        }
        else if (wheelState == 11)
        {
            delay++;
            // Holds the result for 150 physics steps before the wheel starts turning again.
            if (delay >= 150)
            {
                MakeWheelSpin();
            }
        }
    }

    public void PressStopWheelButton()
    {
        if (wheelState == 0 && inv.ArcadeCredits >= 25)
        {
            wheelState = 10;

            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1", new Vector3(0, 0, 0), 0.5f, 1f);

            ChangeCredits(-25);
        }
    }

    void ChangeCredits(int creditChangeAmt)
    {
        inv.ArcadeCredits += creditChangeAmt;
        creditTextRef.text = inv.ArcadeCredits.ToString();
    }

    void MakeWheelSpin()
    {
        wheelState = 0;

        rotationVelocity = Random.Range(250f, 300f);
    }
}
