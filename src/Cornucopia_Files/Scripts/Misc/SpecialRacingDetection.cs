/*
 * Empty component with no fields or methods, so attaching it changes no behaviour.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SpecialRacingDetection : MonoBehaviour
{
    
}
