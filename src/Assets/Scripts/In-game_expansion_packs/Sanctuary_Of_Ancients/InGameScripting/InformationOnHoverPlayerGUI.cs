/*
 * Player-stat counterpart of the pet tooltip. While hovered, each frame it repositions the
 * inventory's shared tooltip panel beside the mouse and writes the player's energy, health or
 * experience, or a fixed string, into informationText2. setHoverON and setHoverOFF toggle the flag
 * that Update checks, and the Inventory comes from Awake. Unlike the pet version, the text here is
 * written directly without a translation call.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem;

public class InformationOnHoverPlayerGUI : MonoBehaviour
{
    /// <summary>
    /// Weather has no branch in Update, so for it only the position changes and the panel keeps
    /// whatever text was last written.
    /// </summary>
    public enum TextTypes
	{
        Normal,
        Energy,
        Hp,
        Exp,
        Weather,
	}

    public TextTypes TextType = TextTypes.Normal;

    /// <summary>
    /// Shown exactly as given when TextType is Normal.
    /// </summary>
    public string statusEffectType = "Cancel Target";

    public Inventory inv;

    private Vector3 mouseOffset = new Vector3(0f, -400f, 0f);

    private bool hovering;

    private Vector3 clickedMousePosition = new Vector3(0f, 0f, 0f);

    public Camera mainCamera;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        mouseOffset.x = 50f;
        mouseOffset.y = -110f;
    }

    public void setHoverON()
    {
        hovering = true;
    }

    public void setHoverOFF()
    {
        hovering = false;
    }

    public void isHoveringGUITrue()
    {
    }

    public void isHoveringGUIFalse()
    {
    }


    void Update()
    {
        if (hovering == true)
        {
            // Forces the normal cursor sprite while hovering, the same way the pet tooltip does.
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
            // Uses the same placement rules as the pet tooltip. Example: with mouse (400, 500), a
            // 300x120 panel and screen width 1920, x = 450 and y = 390; since 390 - 120 > 0 and
            // 400 < 960, neither the pin nor the flip applies.
            if (num2 - sizeDeltaty <= 0.0f)
            {
                num2 = 96;
            }
            if (new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x > screenw / 2)
            {
                num = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x - mouseOffset.x - sizeDeltax;
            }
            inv.informationText2.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(num, num2, 0f);
            if (TextType.Equals(TextTypes.Normal))
            {
                inv.informationText2.GetComponent<TextMeshPro>().text = statusEffectType;
            }
            else if (TextType.Equals(TextTypes.Energy))
            {
                // Energy and health come from playerStatsReference with its maxenergy and maxhp.
                // Experience instead reads the inventory's own playerExp and playerExpToLevelUp
                // fields.
                inv.informationText2.GetComponent<TextMeshPro>().text = "Energy " + inv.playerStatsReference.energy.ToString() + "/" + inv.playerStatsReference.maxenergy.ToString();
            }
            else if (TextType.Equals(TextTypes.Hp))
            {
                inv.informationText2.GetComponent<TextMeshPro>().text = "Health " + inv.playerStatsReference.hp.ToString() + "/" + inv.playerStatsReference.maxhp.ToString();
            }
            else if (TextType.Equals(TextTypes.Exp))
            {
                inv.informationText2.GetComponent<TextMeshPro>().text = "Exp " + inv.playerExp.ToString() + "/" + inv.playerExpToLevelUp.ToString();
            }
        }
    }
}
