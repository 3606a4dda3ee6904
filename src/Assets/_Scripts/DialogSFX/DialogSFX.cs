/*
 * Spaces out the dialog printing sound so that it plays at most once every 4 physics steps,
 * however often PlayDialogSFX is called.
 */
using UnityEngine;

public class DialogSFX : MonoBehaviour
{
    private Inventory inv;

    int delay;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    private void FixedUpdate()
    {
        delay++;
    }
    public void PlayDialogSFX()
    {
        // If fewer than 4 steps have passed since the last sound, the call is ignored and the
        // counter is not reset.
        if(delay >= 4)
        {
            inv.referenceAudioScript.PlaySFX("Dialog Printing");
            delay = 0;
        }
    }
}
