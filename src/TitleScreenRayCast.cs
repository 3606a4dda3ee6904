/*
 * Each frame, casts a ray from the mouse position through the camera into 2D physics, up to 40
 * units. Every hit that carries a LoadingIconAnimation gets StartHighlight, plus StartAnimation
 * while the left button is held.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class TitleScreenRayCast : MonoBehaviour
{
    Inventory inv;

    //highlight pet hitting:
    Ray ray;
    RaycastHit2D[] hits;
    public Camera cam;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        // The inventory's camera replaces any value set in the inspector.
        cam = inv.cam;
    }

    void Update()
    {
        //raycast (2d version) highlight pet
        {
            Vector2 mousePos2D = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());

            ray = cam.GetComponent<Camera>().ScreenPointToRay(mousePos2D);
            hits = Physics2D.GetRayIntersectionAll(ray, 40f);

            for (int i = 0; i < hits.Length; i++)
            {
                //highlight pet
                if (hits[i].transform.GetComponent<LoadingIconAnimation>() != null)
                {
                    hits[i].transform.GetComponent<LoadingIconAnimation>().StartHighlight();

                    if (Mouse.current.leftButton.IsPressed())
                    { hits[i].transform.GetComponent<LoadingIconAnimation>().StartAnimation(); }
                }
            }
        }
    }
}
