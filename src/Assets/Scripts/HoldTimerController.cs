/*
 * Runs a hold-to-confirm timer for giving an item to an NPC. StartGiftingTimerForNPC stores the
 * item and NPC and shows a fill image. While the gifting input stays held and the NPC is in the
 * player's current zone, each frame advances the fill. When HoldTimer runs out, the gift is handed
 * to the inventory. Releasing the input or leaving the zone cancels the timer and plays a cancel
 * sound.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HoldTimerController : MonoBehaviour
{
    [SerializeField] private float HoldTimer = 1;

    [Header("Timer")]
    [SerializeField] private Image timerImage;


    private float c_timmer;

    private bool isTimerStarted;

    private ItemData gift;
    private GameObject npc;
    private Inventory inv;


    public bool IsTimerStarted { get => isTimerStarted; }

    private void OnEnable()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void StartGiftingTimerForNPC(ItemData itemToGift, GameObject npc)
    {
        gift = itemToGift;
        this.npc = npc;
        c_timmer = HoldTimer;
        isTimerStarted = true;
        timerImage.gameObject.SetActive(true);
    }

    private void Update()
    {
        if (isTimerStarted == false)
        {
            return;
        }
        
        // Assumes the NPC sits three levels below an object named after its zone.
        string npcZoneName = npc.transform.parent.parent.parent.name;
        if (NewInputSecondAttempt.inst.Gifting_Input && npcZoneName == inv.Current_ZoneReference.name)
        {
            if (c_timmer > 0)
            {
                // Example: with HoldTimer 1 and 0.25 seconds left, the fill is 1 - 0.25 = 0.75.
                timerImage.fillAmount = 1 - (c_timmer / HoldTimer);
                c_timmer -= Time.deltaTime;
                return;
            }
            
            // The exception is only logged, so the timer is still reset and the image hidden even
            // when gifting fails.
            try
            {
                inv.GiveGiftToNPC(gift, npc);
            }
            catch (System.Exception e)
            {
                DebugUtility.LogException("Trying to gift", e);
            }
            // Sets a negative click delay on the inventory right after the gift.
            inv.clickDelayCounter = -15;
            c_timmer = HoldTimer;
            isTimerStarted = false;
            timerImage.gameObject.SetActive(false);

            timerImage.fillAmount = 0;
        }
        else
        {
            c_timmer = HoldTimer;
            isTimerStarted = false;
            timerImage.gameObject.SetActive(false);
            timerImage.fillAmount = 0;

            inv.referenceAudioScript.PlaySFX("Cancel Pet Target");
        }
    }
}
