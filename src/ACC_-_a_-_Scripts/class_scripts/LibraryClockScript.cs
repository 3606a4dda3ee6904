/*
 * Rotates two child clock hands from the inventory's rawTime each physics step: the hour hand
 * turns once per 12 units and the minute hand once per unit.
 */
using UnityEngine;

public class LibraryClockScript : MonoBehaviour
{
    public Inventory inv;
    public GameObject HourHandRef;
    public GameObject MinuteHandRef;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        HourHandRef = transform.GetChild(0).gameObject;
        MinuteHandRef = transform.GetChild(1).gameObject;
    }
    private void FixedUpdate()
    {
        HourHandRef.transform.eulerAngles = new Vector3((((inv.rawTime / 12f) * (1 * 360)) + 0f + 90f), 90, 270);

        // This is the negative fractional part; for example, rawTime 3.25 gives -0.25, which puts
        // the minute hand at 180 degrees.
        float tempFloat = (int)inv.rawTime - inv.rawTime;
        MinuteHandRef.transform.eulerAngles = new Vector3((tempFloat * -1 * 360) + 0f + 90f, 90, 270);
    }
}
