/*
 * Each time this component is enabled, stores whatever the assigned SteamStatsAndAchievements
 * returns as UnlockedAchievements.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class AchievementsManager : MonoBehaviour
{
	[SerializeField] SteamStatsAndAchievements SteamStatsAndAchievements;
	[SerializeField] AchievementGroup[] AchievementGroups;


    SteamStatsAndAchievements.AchievementForEnum_Remade[] unlockedAchievements;

    private void OnEnable()
    {
        unlockedAchievements = SteamStatsAndAchievements.UnlockedAchievements;
    }
}
