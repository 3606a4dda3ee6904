/*
 * Holds a card's data fields and lets a button on the card trash it with a sound and a popup.
 */
using UnityEngine;

public class Card : MonoBehaviour
{
    public string cardName = "";
    public string packName = "Card Pack";
    public float bonusValue = 0;
    public int questReq = 5;
    public string questDescription = "";
    public int minutesRemaining = 0;
    public int imageNumber = 0;
    public int questValue = 0;
    public int questType = 0;
    public bool flaggedToBeDestroyedRightNowSoWontSpawnMultipleRewards = false;

    Inventory inv;
    void Awake()
    {
        // The inventory is fetched once here, so GameLoopHelper.inst must already exist when the
        // card is created.
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void OnDeleteCard()//button on card boosters
    {
        inv.referenceAudioScript.PlaySFX("Trash Can", default);
       
        inv.CreateNewPopup(this.cardName, 1, true, this.cardName + " was Trashed.", true, 215, true);
        Destroy(gameObject);	
    }
}
