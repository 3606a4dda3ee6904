using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem;

/// <summary>
/// Calendar slot tooltip. While the pointer is over it, it rewrites the shared information panel
/// every frame and moves the panel to the mouse.
/// </summary>
public class CalendarInfo : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    [Header("Slot Attributes")]

    public int spriteNumber; //spritemap goes from 0-9.

    public int season;       //season = 1 = SPRING, 2 = SUMMER, = 3 = FALL, = 4 = WINTER
    public int day = 1;   //different days between events

    public string eventName = "";
    public string location = "";
    public string headingText = "";
    public string info = "";
    public string infoSubtext = "";

    public bool unlockedOnCalendar = false; //for days that are in the past, for example saving and loading to actual date


    public Inventory inv;

    public Sprite inventoryslotSpriteSaved;
    public Sprite hotbarSpriteSaved;

    private Vector3 mouseOffset;
    public Camera mainCamera;
    private Vector3 clickedMousePosition = new Vector3(0, 0, 0);
    public int clickOffsetSizeHalf = 30;
    public bool hovering2 = false;

    // Start is called before the first frame update

    private void Start()
    {
        mainCamera = Camera.main;
        inv = GameLoopHelper.inst.GetInventory();

        mouseOffset.x = 50f;
        mouseOffset.y = -50f;
    }



    /// <summary>
    /// Without this, a slot disabled while hovered could come back still flagged as hovered,
    /// because no exit event would have arrived.
    /// </summary>
    private void OnDisable()
    {
        hovering2 = false;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        hovering2 = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        hovering2 = false;
    }
    /// <summary>
    /// Parses "Date: &lt;season&gt; &lt;day&gt;". For example, "Date: Spring 12" gives "Spring" and
    /// 12. Any other shape, including extra spaces, gives "" and 0. A null string throws.
    /// </summary>
    public static void ExtractDateInfo(string info, out string season, out int day)
    {
        // Initialize variables with default values
        season = "";
        // Out parameters must be assigned on every path, so these act as the failure result.
        day = 0;

        // Check if the string starts with "Date: "
        if (info.StartsWith("Date: "))
        {
            // Extract the substring after "Date: "
            string dateInfo = info.Substring(6);

            // Split the substring by space to separate season and day
            string[] parts = dateInfo.Split(' ');

            // Ensure there are two parts (season and day)
            if (parts.Length == 2)
            {
                season = parts[0];
                // Parse the day from the string
                if (int.TryParse(parts[1], out day))
                {
                    // Parsing successful
                }
                else
                {
                    // Parsing failed, set day to 0
                    day = 0;
                }
            }
        }
    }
    /// <summary>
    /// Children 0 to 2 are shown and filled. Children 3 and 4 are hidden and blanked, so text left
    /// by other users of the panel does not show.
    /// </summary>
    void Update()
    {
        if (hovering2)
        {
            inv.craftingInformationTextReference.SetActive(true);
            inv.craftingInformationTextReference.transform.GetChild(0).transform.gameObject.SetActive(true);// heading
            inv.craftingInformationTextReference.transform.GetChild(1).transform.gameObject.SetActive(true);// sub-text
            inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.SetActive(true);// info text
            inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.SetActive(false); // info text 2
            inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.SetActive(false); // info text 3

            //headline
            inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().color = new Vector4(0f / 255f, 200f / 255f, 255f / 255f, 255f / 255f);
            //sub-text
            inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = Color.green;
            //main info
            inv.craftingInformationTextReference.transform.GetChild(2).transform.gameObject.GetComponent<TextMeshPro>().color = Color.white;
            inv.craftingInformationTextReference.transform.GetChild(3).transform.gameObject.GetComponent<TextMeshPro>().color = Color.black;
            inv.craftingInformationTextReference.transform.GetChild(4).transform.gameObject.GetComponent<TextMeshPro>().color = Color.black;

            inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T(headingText, inv.craftingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>());

            string seasonInfo;
            int dayInfo;
            // The subtext line is built from the date parsed out of info, while the main text uses
            // infoSubtext.
            CalendarInfo.ExtractDateInfo(info, out seasonInfo, out dayInfo);

            inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T("Date:", inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>())
                + " " + inv.TRRef.T(seasonInfo, true) + " " + dayInfo.ToString();
            inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = inv.TRRef.T(infoSubtext, inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>());
            inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
            inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";


            //this sets the position of mouse when hover information appear -50 -50 for quest but 0, 0 for inventory items
            mouseOffset.x = 0.5f;
            mouseOffset.y = 0f;


            Vector3 newV = inv.referenceTo_OrthoCamera.ScreenToWorldPoint(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())) + mouseOffset;
            inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = newV;




        }
    }
}
