/*
 * Holds a status effect name string, "Poisoned" by default.
 */
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.UI;

public class StatusIcon : MonoBehaviour
{
    public string statusEffectType = "Poisoned";
}
