using UnityEngine;

/// <summary>One Steam achievement's entry in the steamachivements asset: which achievement, and its icon.</summary>
[System.Serializable]
public struct Achievement
{
    public SteamStatsAndAchievements.AchievementForEnum_Remade id;
    public Sprite Icone;
}
