/*
 * A MonoBehaviour with no members, so attaching it adds no behaviour.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class DialogueExtractor : MonoBehaviour
{

}
