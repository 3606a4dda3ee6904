/*
 * An empty MonoBehaviour with no fields or methods, adding no behaviour.
 */
using TMPro;
using UnityEngine;

public class CryptoRig : MonoBehaviour
{
}
