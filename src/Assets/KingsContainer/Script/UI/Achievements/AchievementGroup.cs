/*
 * Pairs inspector-set achievement identifiers with an array of Image components.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AchievementGroup : MonoBehaviour
{
    [SerializeField] SteamStatsAndAchievements.AchievementForEnum_Remade[] achievements;
    [SerializeField] Image[] achievementsImages;
}
