/*
 * When its collider is clicked, this destroys the parent GameObject and this object with it.
 */
using UnityEngine;

public class InteractableObject : MonoBehaviour
{
    void Start()
    {
    }

    /// <summary>
    /// A parent is required here, or the destroy call throws.
    /// </summary>
    private void OnMouseDown()
    {
        Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue())),
                        Vector2.zero);

        Destroy(transform.parent.gameObject);
    }
}
