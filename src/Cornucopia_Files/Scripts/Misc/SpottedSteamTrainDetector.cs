/*
 * Unlocks a one-time achievement once the player has stayed in this trigger for 200 counted
 * physics steps while the view is sideways.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SpottedSteamTrainDetector : MonoBehaviour
{
    public Inventory inv;

    bool wasSpotted;
    int counter;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();

        counter = 0;
    }

    private void OnTriggerStay(Collider other)
    {
        CountTrainSighting(other);
    }

    /// <summary>
    /// The count grows only while the view is sideways and is never reset on exit, so time in the
    /// trigger adds up across passes. Past the threshold, each further step retries the unlock
    /// until the achievement object is active; wasSpotted then stops all counting.
    /// </summary>
    void CountTrainSighting(Collider other)
    {
        if(wasSpotted == false)
        {
            if(inv.viewIsSideways)
            {
                if(other.CompareTag("Player"))
                {
                    counter++;

                    if(counter >= 200)
                    {
                        if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf)
                        {
                            inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[83]);

                            Debug.Log("CHOOCHOO ACHIEVEMENT!");

                            wasSpotted = true;
                            counter = 0;
                        }
                    }
                }
            }
        }
    }
}
