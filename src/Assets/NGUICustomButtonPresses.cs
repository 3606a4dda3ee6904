/*
 * Component exposing a close-button handler whose body is empty, so calling it changes nothing.
 */
using UnityEngine;

public class NGUICustomButtonPresses : MonoBehaviour
{
    public void pressedCloseButton()
    {
    }
}
