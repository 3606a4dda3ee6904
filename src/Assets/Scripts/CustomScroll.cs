using UnityEngine;
using UnityEngine.UI;

public class CustomScroll : MonoBehaviour
{
    public float scrollSensitivity = 1.0f;

    public Scrollbar ScrollbarRef;

    private Inventory inv;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    // Update is called once per frame
    void Update()
    {
        //SCROOLING UP
        if (Input.GetAxis("Mouse ScrollWheel") > 0f) 
        {
            // Scrollbar value runs from 0 to 1. Clamping after adding keeps a large wheel step
            // from going past either end; scrolling up moves the value toward 1.
            ScrollbarRef.value += Input.GetAxis("Mouse ScrollWheel") * scrollSensitivity;

            if (ScrollbarRef.value >= 1)
            {
                ScrollbarRef.value = 1;
            }
        }
        //SCROLLING DOWN
        else if (Input.GetAxis("Mouse ScrollWheel") < 0f)
        {
            ScrollbarRef.value += Input.GetAxis("Mouse ScrollWheel") * scrollSensitivity;

            if (ScrollbarRef.value <= 0)
            {
                ScrollbarRef.value = 0;
            }
        }
    }
}
