/*
 * Asset mapping achievement enum values to Achievement entries. GetSprite returns the icon of the
 * first matching entry, or DefaultIcone when none matches. GetAchievement returns the first match,
 * or default(Achievement) when none matches.
 */
using UnityEngine;
[CreateAssetMenu(fileName = "Steam Achiments", menuName = "Obvetor/Create Steam Achiments", order = 1)]
public class steamachivements : ScriptableObject
{
    [SerializeField] Achievement[] Achivements;
    [SerializeField] Sprite DefaultIcone;
    public Sprite GetSprite(SteamStatsAndAchievements.AchievementForEnum_Remade achivmentId)
    {
        
        foreach (var item in Achivements)
        {
            if (item.id == achivmentId)
            {
                return item.Icone;
            }
        }
        return DefaultIcone;
    }
    public Achievement GetAchievement(SteamStatsAndAchievements.AchievementForEnum_Remade achivmentId)
    {

        foreach (var item in Achivements)
        {
            if (item.id == achivmentId)
            {
                return item;
            }
        }
        return default;
    }
}
