using UnityEngine;
using TMPro;

// The magnifying glass's soil information panel above the cursor: shown at once, faded out and hidden when let go
// (as GUITopInfoLogic does for the other information panels, over all of its text lines).
public class GUITopLogicMagnifyingGlass : MonoBehaviour
{
    private float alpha = 1;
    private bool startInActive = false;
    private int startInActiveCounter = 0;

    TextMeshPro[] TextMeshProRefs;

    void Start()
    {
        // Includes inactive children and any text on this object itself.
        TextMeshProRefs = GetComponentsInChildren<TextMeshPro>(true);
    }

    private void FixedUpdate()
    {
        if (startInActive)
        {
            startInActiveCounter += 1;
            if (startInActiveCounter > 0) // wait x ticks before setting to be inactive + let logic catch up
            {
                // From alpha 1 this reaches 0 on the first tick.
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
        // Unlike GUITopInfoLogic, alpha is reset even when the panel is already visible, so a
        // pending fade is always cancelled.
        startInActive = false;
        if (this.gameObject.activeSelf == false)
        {
            transform.gameObject.SetActive(true);
        }
        alpha = 1;
        setAlpha();
    }

    public void setGUIAsInActive()
    {
        alpha = 1;
        startInActive = true;
        startInActiveCounter = 0;
    }

    private void setAlpha()
    {
        // Null until Start runs, e.g. right after the first SetActive(true).
        if (TextMeshProRefs == null)
        {
            return;
        }
        foreach (TextMeshPro textMeshProRef in TextMeshProRefs)
        {
            if (textMeshProRef != null)
            {
                textMeshProRef.color = new Vector4(textMeshProRef.color.r, textMeshProRef.color.g, textMeshProRef.color.b, alpha);
            }
        }
    }
}
