/*
 * Records the screen-space top and bottom of this RectTransform, set two seconds after each
 * enable, for MaskYMax and MaskYMin.
 */
using UnityEngine;
using UnityEngine.UI;

public class maskItem : MonoBehaviour
{
    [SerializeField] private Scrollbar scroll;
    private RectTransform rectTransform;
    float maxY;
    float minY;

    private void Awake()
    {
        rectTransform = GetComponent<RectTransform>();   
    }
    private void OnEnable()
    {
        Invoke("calculateYBounds", 2);
    }

    private void calculateYBounds()
    {
        Vector3[] v = new Vector3[4];
        rectTransform.GetWorldCorners(v);
       // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so index 1 gives
       // the top edge and index 3 the bottom.
       maxY=ControllerSnapingManager.inst.UIcam.WorldToScreenPoint(v[1]).y;
       minY=ControllerSnapingManager.inst.UIcam.WorldToScreenPoint(v[3]).y;
    }

    public float MaskYMax()
    {
        return maxY;
    }
    public float MaskYMin()
    {
        return minY;
    }
}
