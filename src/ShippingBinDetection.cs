/*
 * Tracks which interactable zones this object is standing in, by trigger tag, and mirrors that
 * into shared Inventory flags and prompt GUIs. Entering the ShippingBin zone opens the bin with a
 * sound, a prompt and a lid rotation. Leaving closes it unless canBeClosed has been cleared
 * elsewhere. The AirBalloon zone raises the inventory's balloon event and turns this sprite's
 * shadow off, then restores it on exit. CloseShippingBinRaccoon lets an outside caller close the
 * bin only once the player has already left, and both close paths set canBeClosed back to true.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using Torvatra.WelroRex;

public class ShippingBinDetection : MonoBehaviour
{
    public Inventory inv;

    public SpriteShadows shadow;

    public bool playerInRange = false;
    public bool canBeClosed = true;

    public bool shippingBinOpen;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "ShippingBin")
        {
            // The guard means re-entering a bin that is still open, for example one held open by
            // canBeClosed, does not replay the open sound or the lid transition.
            if(!shippingBinOpen)
            {
                OpenShippingBin();
            }
          playerInRange = true;
        }
        else if(other.tag == "Fridge")
        {
            inv.inRangeOfFridge = true;

            inv.InRangeOfFridgeGUIRef.SetActive(true);
            
        }
        else if(other.tag == "StorageBin")
        {
            inv.inRangeOfStorageBin = true;

            inv.InRangeOfStorageBinGUIRef.SetActive(true);
            
        }
        else if(other.tag == "FastCashBin")
        {
            inv.inRangeOfShippingBin_GeneralStore = true;
        }
        else if(other.tag == "AirBalloon")
        {
            inv.OnAirBalloonTrigger?.Invoke(true);
            shadow.shadowMode = ShadowMode.Off;
            shadow.SetShadowCastingMode();
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if(other.tag == "ShippingBin")
        {
            // ShippingBinLiveBombDetector clears canBeClosed to keep the bin open after the player
            // walks away. playerInRange still goes false, so a later CloseShippingBinRaccoon can
            // close it.
            if(canBeClosed)
            {
                CloseShippingBin();
            }

            playerInRange = false;
        }
        else if(other.tag == "Fridge")
        {
            inv.inRangeOfFridge = false;

            inv.InRangeOfFridgeGUIRef.SetActive(false);
            
        }
        else if(other.tag == "StorageBin")
        {
            inv.inRangeOfStorageBin = false;

            inv.InRangeOfStorageBinGUIRef.SetActive(false);
            
        }
        else if(other.tag == "FastCashBin")
        {
            inv.inRangeOfShippingBin_GeneralStore = false;
        }
        else if(other.tag == "AirBalloon")
        {
            inv.OnAirBalloonTrigger?.Invoke(false);
            shadow.shadowMode = ShadowMode.On;
            shadow.SetShadowCastingMode();
        }
    }

    public void OpenShippingBin()
    {
        if(inv.ShippingBinRepaired)
        {
            inv.referenceAudioScript.PlaySFX("Opened Shipping Bin", default, 0.5f);
        }
        // The in-range flag is set even while the bin is unrepaired; only the sound and the prompt
        // wait on ShippingBinRepaired.
        inv.inRangeOfShippingBin = true;
        
        if(inv.ShippingBinRepaired)
        {
            inv.InRangeOfShippingBinGUIRef.SetActive(true);
        }

        shippingBinOpen = true;

        // Only the second lid variant is animated here, and its TransitionRotate sits on the lid's
        // parent object.
        if(inv.ShippingBinLidRef2.activeSelf)
        {
            inv.ShippingBinLidRef2.transform.parent.GetComponent<TransitionRotate>().TransitionOut();
        }
    }   

    public void CloseShippingBin(bool sfx = true)
    {
        // Closing an already closed bin does nothing at all, and that includes leaving canBeClosed
        // unchanged.
        if(shippingBinOpen)
        {   
            if(sfx)
            {
                if(inv.ShippingBinRepaired)
                {
                    inv.referenceAudioScript.PlaySFX("Closed Shipping Bin", default, 0.5f);
                }
            }
            inv.inRangeOfShippingBin = false;
            
            // The prompt is hidden whatever the repair state, while the open path only shows it
            // when the bin is repaired.
            inv.InRangeOfShippingBinGUIRef.SetActive(false);

            shippingBinOpen = false;

            if(inv.ShippingBinLidRef2.activeSelf)
            {
                inv.ShippingBinLidRef2.transform.parent.GetComponent<TransitionRotate>().TransitionIn();
            }

            canBeClosed = true;
        }
    }

    public void CloseShippingBinRaccoon()
    {
        if(!playerInRange)
        {
            CloseShippingBin();
        }

        canBeClosed = true;
    }
}
