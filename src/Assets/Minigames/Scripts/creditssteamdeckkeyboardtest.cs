/*
 * An empty MonoBehaviour with no fields or methods, adding no behaviour.
 */
using UnityEngine;
using UnityEngine.UIElements;

public class creditssteamdeckkeyboardtest : MonoBehaviour
{
    
}
