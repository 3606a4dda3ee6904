/*
 * An empty component with no fields or behavior of its own.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UpdateUnspentSkillPoints : MonoBehaviour
{
}
