/*
 * Steps a television's channel when this button is pressed. Start finds the first RepairThis under
 * the button's parent. If that set is turned on, "Right" moves the channel up and "Left" moves it
 * down, and the value wraps within 1 to 3. The channel is then applied, and the buying-item
 * animation, click delay and click sound are reset.
 */
using System;
using UnityEngine;

public class ChannelButton : MonoBehaviour
{
    private Inventory inv;

    /// <summary>
    /// A value other than "Right" or "Left" leaves the channel alone, but the channel is still
    /// reapplied and the click still plays.
    /// </summary>
    public string arrowDirection = "Right";

    private RepairThis reference;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        reference = transform.parent.GetComponentInChildren<RepairThis>();
    }

    public void SwitchChannel()
    {
        //switches channels when the button is pressed
        if (reference.turnedOn)
        {
            if (arrowDirection.Equals("Right"))
            {
                reference.currentTelevisionChannel++;
                inv.referenceAudioScript.PlaySFX("TV Change Channel", new Vector3(0,0,0), 0.5f, 1.0f);
            }
            else if (arrowDirection.Equals("Left"))
            {
                reference.currentTelevisionChannel--;
                inv.referenceAudioScript.PlaySFX("TV Change Channel", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }

            // Wraps the channel both ways: 3 plus 1 gives 4, which becomes 1; 1 minus 1 gives 0,
            // which becomes 3.
            if (reference.currentTelevisionChannel > 3)
            {
                reference.currentTelevisionChannel = 1;
            }
            else if (reference.currentTelevisionChannel <= 0)
            {
                reference.currentTelevisionChannel = 3;
            }


            reference.SetTelevisionToChannel(reference.currentTelevisionChannel, false);

            inv.playerAnimationReference.doActionBuyingItemAnimation = true;
            inv.playerAnimationReference.doActionBuyingItemCounter = 0;
            inv.clickDelayCounter = 0;
            inv.referenceAudioScript.PlaySFX("Inventory Click", new Vector3(0, 0, 0), 0.5f, 1.0f);



        }
    }
}
