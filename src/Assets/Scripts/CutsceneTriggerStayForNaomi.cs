/*
 * Starts Naomi's third story cutscene while the object named Character stays inside this trigger.
 * It only does so when the shared Inventory shows no cutscene, no fade and no open menu, story two
 * is done and story three is not, and the hour is at night.
 */
using UnityEngine;

public class CutsceneTriggerStayForNaomi : MonoBehaviour
{
    public Inventory inv;
    public string triggerName = "";
    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    void OnTriggerStay(Collider other)
    {
        if (other.name.Equals("Character"))
        {
            if (!inv.InACutscene && inv.transitionScreenSpecial_Alpha <= 0.05f && inv.transitionScreen_Alpha <= 0.05f &&
                                           !inv.craftingMenuOpen && !inv.grandpasJournalMenuOpen && !inv.scratchCardMenuOpen && !inv.inventoryOpen && !inv.inAuction)
            {
                if (triggerName.Equals("NaomiStory3"))
                {
                    if (inv.completed_Cutscene_NaomiStory2 && !inv.completed_Cutscene_NaomiStory3)
                    {
                        // The hour window wraps past midnight: 20 to 23 and 0 to 6 pass, so hour 3
                        // starts the scene but 7 or 19 do not.
                        if ((inv.timeHour >= 20 || inv.timeHour <= 6))
                        {
                            inv.StartCutscene_NaomiStory3();
                        }
                    }
                }
            }
        }
    }
}
