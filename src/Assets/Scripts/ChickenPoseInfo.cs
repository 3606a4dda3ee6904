/*
 * Moves one chicken pose toward the centre of its holder and times out poses left unmatched. Each
 * fixed step it sets its Rigidbody2D velocity from speedX and speedY until it reaches or passes
 * the centre on its axis, and then pins itself at the local origin. After destroyCounterLength
 * steps there, it counts as a miss against the minigame found through the inventory.
 */
using UnityEngine;

public class ChickenPoseInfo : MonoBehaviour
{
    Inventory inv;

    public float speedX = 1;
    public float speedY = 1;
    public int arrowType = 0;

    /// <summary>
    /// Fixed steps a pose may sit at the centre before it counts as a miss.
    /// </summary>
    int destroyCounterLength = 20;

    Rigidbody2D rb;
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        rb = GetComponent<Rigidbody2D>();
    }
    int counterTimeAtCenter = 0;
    private void FixedUpdate()
    {
        // Each arrow type checks the axis it travels on; for example, type 0 starts below and
        // arrives when y reaches 0. Pinning at zero means a press during the hold scores Perfect
        // in PressedArrow.
        if (arrowType == 0 && this.transform.localPosition.y >= 0)
        {
            transform.localPosition = Vector2.zero;
            counterTimeAtCenter++;
            if (counterTimeAtCenter >= destroyCounterLength)
            {
                // A miss shows a faded pose, resets the combo with a Miss popup and costs 30
                // seconds; this timer text carries a label prefix that the minigame's next running
                // step overwrites.
                inv.AddNewFadedPose(arrowType, this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.LostCombo(this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.SecondsRemaining -= 30;
                inv.ChickenDanceMinigameLogicRef.TimerTextRef.text = "Timer: " + inv.ChickenDanceMinigameLogicRef.SecondsRemaining.ToString();
                Destroy(gameObject);
            }
        }
        else if (arrowType == 1 && this.transform.localPosition.y <= 0)
        {
            transform.localPosition = Vector2.zero;
            counterTimeAtCenter++;
            if (counterTimeAtCenter >= destroyCounterLength)
            {
                inv.AddNewFadedPose(arrowType, this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.LostCombo(this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.SecondsRemaining -= 30;
                inv.ChickenDanceMinigameLogicRef.TimerTextRef.text = "Timer: " + inv.ChickenDanceMinigameLogicRef.SecondsRemaining.ToString();
                Destroy(gameObject);
            }
        }
        else if (arrowType == 2 && this.transform.localPosition.x <= 0)
        {
            transform.localPosition = Vector2.zero;
            counterTimeAtCenter++;
            if (counterTimeAtCenter >= destroyCounterLength)
            {
                inv.AddNewFadedPose(arrowType, this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.LostCombo(this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.SecondsRemaining -= 30;
                inv.ChickenDanceMinigameLogicRef.TimerTextRef.text = "Timer: " + inv.ChickenDanceMinigameLogicRef.SecondsRemaining.ToString();
                Destroy(gameObject);
            }
        }
        else if (arrowType == 3 && this.transform.localPosition.x >= 0)
        {
            transform.localPosition = Vector2.zero;
            counterTimeAtCenter++;
            if (counterTimeAtCenter >= destroyCounterLength)
            {
                inv.AddNewFadedPose(arrowType, this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.LostCombo(this.transform.localPosition);
                inv.ChickenDanceMinigameLogicRef.SecondsRemaining -= 30;
                inv.ChickenDanceMinigameLogicRef.TimerTextRef.text = "Timer: " + inv.ChickenDanceMinigameLogicRef.SecondsRemaining.ToString();
                Destroy(gameObject);
            }
        }
        else
        {
            // Velocity is reassigned every step from the speeds set at spawn.
            Vector2 newVector = new Vector2(speedX, speedY);
            rb.velocity = newVector;
        }
    }
}
