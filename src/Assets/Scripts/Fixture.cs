/*
 * Its mouse-down handler is empty, so clicking its collider does nothing.
 */
using UnityEngine;

public class Fixture : MonoBehaviour
{
    private void OnMouseDown()
    {

    }
}
