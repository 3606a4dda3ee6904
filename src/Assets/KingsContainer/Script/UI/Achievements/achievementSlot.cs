/*
 * Inspector-only settings for one slot, grouped into card, cannon, enemy and reward sections. They
 * set the achievement, extra lives, shooting and reload timing, per-bullet damage, bullets per
 * shot and magazine size, enemy health, damage and counts, an effect timer and reward rates. Both
 * accuracy fields are limited to 0–1 in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class achievementSlot : MonoBehaviour
{

    [Header("Card Settings")]
    [SerializeField] SteamStatsAndAchievements.AchievementForEnum_Remade achievement;
    [SerializeField] int ExtraLifes;


    [Header("Canon Settings")]
    [SerializeField] float ShootingTimmer;

    [Header("Canon Settings")]
    [SerializeField] float ReloadTime;
    [Header("Canon Settings")]
    [SerializeField] float DamagePerBullet;
    [SerializeField][Range(0, 1)] float bulletAcurecy;
    [SerializeField] int BuletsPerShot;
    [SerializeField] int MegSize;


    [Header("Enemy Settings")]
    [SerializeField] float HealthModifyer;
    [Header("Enemy Settings")]
    [SerializeField] float EnemeyDamagePerBullet;
    [SerializeField][Range(0, 1)] float EnemybulletAcurecy;
    [SerializeField] int EnemeyPerWave;
    [SerializeField] int EnemeyBulletPerShot;
    [SerializeField] float EffectTimmer = 5;


    [Header("Reward Settings")]
    [SerializeField] int RewardPerDefetedEnemy = 1;
    [Header("Reward Settings")]
    [SerializeField] int RewardPerSecond = 1;

}
