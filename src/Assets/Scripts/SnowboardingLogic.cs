/*
 * Holds the snowboarding scoring and exit flow. Pickups call AddPoints to raise the level score
 * shown on the UI, and CloseSnowboardingGame pays that score out as tickets and hands control back
 * to the main game objects.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

using Snowboard;

public class SnowboardingLogic : MonoBehaviour
{
    public Inventory inv;

    public SceneManagerCornucopia SceneManagerCornucopiaRef;

    public TextMeshProUGUI PointsTextRef;
    public TextMeshProUGUI TimerTextRef;

    public UILevel UILevelRef;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void AddPoints(int p = 1)
    {
        // Example: a score of 4 with the default p of 1 becomes 5, shown as Score: 5 with Bonus!
        // on the next line.
        UILevelRef.m_levelScore = UILevelRef.m_levelScore + p;

        UILevelRef.m_scoreText.text = "Score: " + UILevelRef.m_levelScore.ToString() + "\nBonus!";

        inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(), 0.5f, 1f);
    }

    public void CloseSnowboardingGame()
    {
        inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Snowboard = true;
        inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();

        inv.ChangeTickets(UILevelRef.m_levelScore, true);

        inv.GameRef.SetActive(true);
        inv.SnowboardingGameRef.SetActive(false);

        inv.closeAllMenus(true);
    }
}
