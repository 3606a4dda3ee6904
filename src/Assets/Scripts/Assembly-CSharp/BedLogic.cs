/*
 * Lets the player sleep by clicking a bed. While the pointer is over the bed's collider, the
 * player is close enough and no placement ghost, inventory, storage, shipping or fridge panel is
 * open, the shared top info panel shows the bed prompt. A left click past the click delay then
 * opens the sleep GUI through the Inventory. Leaving the collider hides the panel again.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class BedLogic : MonoBehaviour
{

	private Inventory inv;
	/// <summary>
	/// Distance in world units. checkIfInRange needs the player strictly closer than this, so a
	/// distance of exactly 6 counts as out of range.
	/// </summary>
	private float checkRangeDistance = 6f;

	private void Start()
	{
		inv = GameLoopHelper.inst.GetInventory();

	}

    private void OnMouseOver()
    {

        if ((checkIfInRange()) == true && inv.gameState == 50 && !inv.referenceTo_ObjectPlacement.ghostObjectSpawned
					&& !inv.inventoryOpen && !inv.StorageBinInventoryRef.activeSelf && !inv.ShippingBinInventoryRef.activeSelf && !inv.FridgeInventoryRef.activeSelf)
			{


			// The info panel's children are a title (0), a prompt (1) and three more lines (2–4).
			// Only the first two are used here; the other three are hidden and emptied.
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
	   	inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
     inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
     inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);

            inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TMPro.TextMeshPro>().text = inv.TRRef.T("Bed", inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TMPro.TextMeshPro>());
            inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TMPro.TextMeshPro>().text = inv.TRRef.T("Click to Sleep...", inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TMPro.TextMeshPro>());
            inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TMPro.TextMeshPro>().text = "";
            inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().text = "";
            inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TMPro.TextMeshPro>().text = "";


            inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();

            // The sleep GUI opens only once clickDelayCounter has passed clickDelayCounterDelay,
            // so a click soon after an earlier one is ignored.
            if (Mouse.current.leftButton.IsPressed() && (inv.clickDelayCounter > inv.clickDelayCounterDelay)) {

                inv.OpenSleepInBedGUI();

            }
        }

    }

	private void OnMouseExit() {

		inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic> ().setGUIAsInActive ();
	}


	public bool checkIfInRange()
	{

		if (Vector3.Distance(this.transform.position, inv.playerReference.transform.position) < checkRangeDistance) {
			return true;
		}

		return false;

	}
}
