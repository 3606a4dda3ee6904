/*
 * Fades and hides a group of five TextMeshPro labels that sit on this object's first five
 * children. setGUIAsInActive arms a fade, and FixedUpdate carries it out. setGUIAsActive
 * reactivates the object at full opacity and cancels a pending fade, while
 * setGUIAsInActiveInstantly hides it with no fade. All paths share alpha and startInActive, and
 * setAlpha writes alpha into every label's color.
 */
using UnityEngine;
using TMPro;

public class GUITopInfoLogic : MonoBehaviour
{
    private float alpha = 1;
    private bool startInActive = false;
    private int startInActiveCounter = 0;

    TextMeshPro TextMeshProRef_0;
    TextMeshPro TextMeshProRef_1;
    TextMeshPro TextMeshProRef_2;
    TextMeshPro TextMeshProRef_3;
    TextMeshPro TextMeshProRef_4;
    // Start is called before the first frame update
    void Start()
    {
        // Requires at least five children in this order; GetChild throws for a missing index, and
        // a child without a TextMeshPro leaves its reference null.
        TextMeshProRef_0 = transform.GetChild(0).GetComponent<TextMeshPro>();
        TextMeshProRef_1 = transform.GetChild(1).GetComponent<TextMeshPro>();
        TextMeshProRef_2 = transform.GetChild(2).GetComponent<TextMeshPro>();
        TextMeshProRef_3 = transform.GetChild(3).GetComponent<TextMeshPro>();
        TextMeshProRef_4 = transform.GetChild(4).GetComponent<TextMeshPro>();
    }

    private void FixedUpdate()
    {
        if (startInActive)
        {
            startInActiveCounter += 1;
            // The counter is already 1 on the first armed tick, so this branch runs at once: alpha
            // goes from 1 to 0 and the object deactivates in that same tick.
            if (startInActiveCounter > 0) // wait x ticks before setting to be inactive + let logic catch up
            {
                alpha -= 1;
                setAlpha();
            }
            if (alpha <= 0)
            {
                transform.gameObject.SetActive(false);
            }
        }
    }

    public void setGUIAsActive()
    {
        // Also runs while a fade is armed but the object is still active, so a pending
        // deactivation is cancelled.
        if (this.gameObject.activeSelf == false || startInActive)
        {
            transform.gameObject.SetActive(true);
            alpha = 1;
            setAlpha();
            startInActive = false;
        }
    }

    public void setGUIAsInActive()
    {
        alpha = 1;
        startInActive = true;
        startInActiveCounter = 0;
    }

    // instantly turn off, no fade out
    public void setGUIAsInActiveInstantly()
    {
        alpha = 0;
        transform.gameObject.SetActive(false);
    }

    private void setAlpha()
    {
        try {
            // Only the first reference is checked; a null among the others throws, the exception
            // is caught below, and the labels after it keep their old alpha.
            if (TextMeshProRef_0 != null)
            {
                TextMeshProRef_0.color = new Vector4(TextMeshProRef_0.color.r, TextMeshProRef_0.color.g, TextMeshProRef_0.color.b, alpha);
                TextMeshProRef_1.color = new Vector4(TextMeshProRef_1.color.r, TextMeshProRef_1.color.g, TextMeshProRef_1.color.b, alpha);
                TextMeshProRef_2.color = new Vector4(TextMeshProRef_2.color.r, TextMeshProRef_2.color.g, TextMeshProRef_2.color.b, alpha);
                TextMeshProRef_3.color = new Vector4(TextMeshProRef_3.color.r, TextMeshProRef_3.color.g, TextMeshProRef_3.color.b, alpha);
                TextMeshProRef_4.color = new Vector4(TextMeshProRef_4.color.r, TextMeshProRef_4.color.g, TextMeshProRef_4.color.b, alpha);
            }
        } catch (System.Exception)
        {

        }
    }
}
