using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Aura2API;

public class SpecialRacingDetection : MonoBehaviour
{
    
}
