/*
 * Catches live bombs that land in the shipping bin and throws them back out. Each bomb is flagged
 * once and the bin is opened. The bomb is then moved to a fixed offset above and in front of
 * whichever lid is active, and that lid's monster plays its entrance transition. With the first
 * lid variant, it also starts the next pending strawberry gemstone fruit quest cutscene. Finally
 * it stops the bin from closing when the player walks away.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

public class ShippingBinLiveBombDetector : MonoBehaviour
{
    public Inventory inv;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    void OnTriggerEnter(Collider other)
    {
        
        if(other.GetComponent<bomb>() != null)
        {
            //Do not auto throw blueprint bombs, because it will grief the mission status bs.
            bomb bombScript = other.GetComponent<bomb>();
            
            // The isBeingTossedOutOfShippingBin flag makes later trigger entries by the same bomb
            // do nothing, and bombs that are not live stay in the bin.
            if(bombScript.liveBomb && !bombScript.isBeingTossedOutOfShippingBin)
            {
                bombScript.isBeingTossedOutOfShippingBin = true;

                inv.referenceAudioScript.PlaySFX("Pickup Item", default, 0.5f);

                if(inv.ShippingBinLidRef.activeSelf)
                {
                    if(!inv.ShippingBinDetectionRef.shippingBinOpen)
                    {
                        inv.ShippingBinDetectionRef.OpenShippingBin();
                    }

                    // Together with the next line, the bomb ends up at the lid parent's position
                    // plus (0.06, 1.644, -1.35).
                    bombScript.transform.position = inv.ShippingBinLidRef.transform.parent.position + new Vector3(0.06f, 0.344f, -0.05f);

                    bombScript.transform.position += new Vector3(0f, 1.3f, -1.3f);

                    inv.ShippingBinMonsterRef.GetComponent<TransitionMove>().TransitionIn();

                    // The checks run in order, so at most one cutscene starts: quest 5 once quest
                    // 4 is done and 6 is not, otherwise quest 3 once 2 is done, otherwise quest 2.
                    if(!inv.completed_Cutscene_StrawberryGemstoneFruitQuest6 && inv.completed_Cutscene_StrawberryGemstoneFruitQuest4)
                    {
                        StartCoroutine(inv.StartCutscene_StrawberryGemstoneFruitQuest5Delay(0.1f));
                    }
                    else if(!inv.completed_Cutscene_StrawberryGemstoneFruitQuest3 && inv.completed_Cutscene_StrawberryGemstoneFruitQuest2)
                    {
                        StartCoroutine(inv.StartCutscene_StrawberryGemstoneFruitQuest3Delay());
                    }
                    else if(!inv.completed_Cutscene_StrawberryGemstoneFruitQuest2)
                    {
                        StartCoroutine(inv.StartCutscene_StrawberryGemstoneFruitQuest2Delay());
                    }

                }
                // This is not an else, so if both lids are active both blocks run and the second
                // lid's position is the one that stays.
                if(inv.ShippingBinLidRef2.activeSelf)
                {
                    if(!inv.ShippingBinDetectionRef.shippingBinOpen)
                    {
                        inv.ShippingBinDetectionRef.OpenShippingBin();
                    }
                    bombScript.transform.position = inv.ShippingBinLidRef2.transform.parent.position + new Vector3(0.06f, 0.344f, -0.05f);

                    bombScript.transform.position += new Vector3(0f, 1.3f, -1.3f);

                    inv.ShippingBinMonsterRef2.GetComponent<TransitionMove>().TransitionIn();
                }

                // Keeps the bin open after the player leaves. CloseShippingBinRaccoon, or any
                // close that actually runs, sets it back to true.
                inv.ShippingBinDetectionRef.canBeClosed = false;
            }
        }
    }
}
