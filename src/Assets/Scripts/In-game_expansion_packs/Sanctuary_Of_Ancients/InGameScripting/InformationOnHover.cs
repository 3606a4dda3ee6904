/*
 * Shows a hover tooltip for pet-related controls. While the hover flag is set, each frame moves
 * the shared tooltip panel (the parent of the inventory's informationText2) next to the mouse and
 * fills its text according to TextType. Every read and write goes through the Inventory fetched in
 * Awake. The flag changes only through setHoverON and setHoverOFF, and Update never clears it, so
 * the panel keeps following the mouse until setHoverOFF is called.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem;

public class InformationOnHover : MonoBehaviour
{
    /// <summary>
    /// Selects which text Update writes. The pet values come from the CreatureStats on the first
    /// child of the inventory's pets object.
    /// </summary>
    public enum TextTypes
	{
        Normal,
        DisplayPetEnergy,
        DisplayPetHp,
        DisplayPetExp,
        SetNameInfo,
        ToggleAssistPlayer,
        ToggleMount,
	}

    public TextTypes TextType = TextTypes.Normal;

    /// <summary>
    /// Translation key that is shown when TextType is Normal.
    /// </summary>
    public string statusEffectType = "Cancel Target";

    public Inventory inv;

    private Vector3 mouseOffset = new Vector3(0f, -400f, 0f);

    private bool hovering;

    private Vector3 clickedMousePosition = new Vector3(0f, 0f, 0f);

    public Camera mainCamera;

    private bool justHovered;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        // Replaces the field's initial value with (50, -110), which places the panel 50 pixels to
        // the right of the cursor and 110 below it.
        mouseOffset.x = 50f;
        mouseOffset.y = -110f;
    }

    public void isHoveringGUITrue()
    {
    }

    public void isHoveringGUIFalse()
    {
    }

    public void setHoverON()
    {
        hovering = true;
    }

    public void setHoverOFF()
    {
        hovering = false;
    }


    /// <summary>
    /// Reads the position from Mouse.current each frame, so the panel follows the mouse pointer
    /// only.
    /// </summary>
    void Update()
    {
        if (hovering == true)
        {
            // Any cursor type other than 0 is reset to the normal sprite on both the mouse and
            // controller cursor images, so a hovered target shows the plain cursor.
            if (inv.ControllerCursor_Script_MouseCursorRef.cursorType > 0)
            {
                inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.normalCursor;
                inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                inv.ControllerCursor_Script_MouseCursorRef.cursorType = 0;
            }

            float num = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x + mouseOffset.x;
            float sizeDeltax = inv.informationText2.transform.parent.GetComponent<RectTransform>().rect.width;
            float screenw = Screen.width;
            float num2 = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y + mouseOffset.y;
            float sizeDeltaty = inv.informationText2.transform.parent.GetComponent<RectTransform>().rect.height;
            // If the panel's bottom edge (y minus its height) would reach the bottom of the
            // screen, y is pinned at 96. Example: with mouse y 80 and height 120, y is 80 - 110 =
            // -30, and -30 - 120 <= 0, so y becomes 96.
            if (num2 - sizeDeltaty <= 0.0f)
			{
                num2 = 96;
			}
            // In the right half of the screen the panel flips to the cursor's left, with its right
            // edge 50 pixels from the cursor. Example: with screen width 1920, mouse x 1500 and
            // panel width 300, 1500 > 960, so x = 1500 - 50 - 300 = 1150 instead of 1550.
            if (new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x > screenw / 2)
            {
                num = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x - mouseOffset.x - sizeDeltax;
            }

            inv.informationText2.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(num, num2, 0f);
            // Each label goes through inv.TRRef's GetTranslationAndSetFont, which is given the
            // same TextMeshPro being written. Numbers are appended untranslated as "current/max".
            if (TextType.Equals(TextTypes.Normal))
			{
                inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont(statusEffectType, inv.informationText2.GetComponent<TextMeshPro>());
            }
            else if (TextType.Equals(TextTypes.DisplayPetEnergy))
			{
                // Reads the first child of petsReference, so a pet object must sit under it
                // whenever this type is hovered. Produces text such as "Energy 40/100" with the
                // label translated.
                inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Energy", inv.informationText2.GetComponent<TextMeshPro>()) + " " + inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().energy.ToString() + "/" + inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().energy_max.ToString();
            }
            else if (TextType.Equals(TextTypes.DisplayPetHp))
			{
                inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Health", inv.informationText2.GetComponent<TextMeshPro>()) + " " + inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().hp.ToString() + "/" + inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().hp_max.ToString();
            }
            else if (TextType.Equals(TextTypes.DisplayPetExp))
			{
                inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("Exp", inv.informationText2.GetComponent<TextMeshPro>()) + " " + inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().exp.ToString() + "/" + inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().expToLevel.ToString();
            }
            else if (TextType.Equals(TextTypes.SetNameInfo))
			{
                inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("'Click' to Set Name", inv.informationText2.GetComponent<TextMeshPro>());
            }
            else if (TextType.Equals(TextTypes.ToggleAssistPlayer))
			{
                // The stop text appears only when the pet assists automatically and is not
                // mounted. While mounted, the allow text is shown even if assisting is on.
                if (inv.petHelpPlayerInteractAutomatically == true && inv.mountedPet == false)
				{
                    inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("'Click' to Stop Pet from Assisting Player", inv.informationText2.GetComponent<TextMeshPro>());
                }
                else
				{
                    inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("'Click' to Allow Pet To Assist Player", inv.informationText2.GetComponent<TextMeshPro>());
                }
            }
            else if (TextType.Equals(TextTypes.ToggleMount))
            {
                // The text names the action a click would take: stop riding while mounted, ride
                // otherwise.
                if (inv.mountedPet == true)
                {
                    inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("'Click' to Stop Riding Pet", inv.informationText2.GetComponent<TextMeshPro>());
                }
                else
                {
                    inv.informationText2.GetComponent<TextMeshPro>().text = inv.TRRef.GetTranslationAndSetFont("'Click' to Ride Pet", inv.informationText2.GetComponent<TextMeshPro>());
                }
            }
        }
    }
}
