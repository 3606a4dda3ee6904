/*
 * Each frame this slot tests whether the cursor lies inside a square around its position, reading
 * the transform position as screen pixels. While hovered, it writes info and infoSubtext into the
 * inventory's tooltip and places the tooltip beside the cursor, kept on screen. On a left press it
 * tries to spend a skill point on the skill named by info. A successful spend starts a
 * grow-then-shrink pulse on children 4 and 5, driven by justClicked, which keeps running after the
 * cursor leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem;

public class PlayerSkillTreeSlot : MonoBehaviour
{
    public Inventory inv;
    public Sprite inventoryslotSpriteSaved;
    public Sprite hotbarSpriteSaved;
    bool hovering;

    [Header("Slot Attributes")]
    public string info = "";
    public string infoSubtext = "";
    Vector3 mouseOffset;
    public Camera mainCamera;
    Vector3 clickedMousePosition = new Vector3(0, 0, 0);
    /// <summary>
    /// Half the side of the hover square in pixels: with 30 and the slot at x 400, cursor x from
    /// 370 to 430 inclusive counts.
    /// </summary>
    public int clickOffsetSizeHalf = 30;
    bool justHovered;
    public float resizingEffectAmt = 1f;
    int resizingEffectDirection;
    /// <summary>
    /// The pulse grows by 0.1 per frame while the scale is below 1.75, so from 1 it takes eight
    /// steps and ends near 1.8 before shrinking back.
    /// </summary>
    float resizingEffectMaxSize = 1.75f;
    float resizingEffectSizeTickAmt = 0.1f;
    float resizingEffectSizeTickAmtNotHovering = 0.1f;
    /// <summary>
    /// Pulse state: 0 idle, 1 growing, 2 shrinking back toward 1.
    /// </summary>
    int justClicked;

    // Start is called before the first frame update
    void Start()
    {
        mainCamera = Camera.main;
        inv = GameLoopHelper.inst.GetInventory();
        // Tooltip offset from the cursor: 50 pixels right and 50 down, since screen y grows
        // upward.
        mouseOffset.x = 50f;
        mouseOffset.y = -50f;
    }

    // Update is called once per frame
    void Update()
    {
        // Reset each frame so hovering is true only on frames the cursor is inside the square.
        hovering = false;

        //use indexes of the images to not take click in empty space
        if (transform.position.x - clickOffsetSizeHalf <= Mouse.current.position.ReadValue().x && transform.position.x + clickOffsetSizeHalf >= Mouse.current.position.ReadValue().x &&
           transform.position.y - clickOffsetSizeHalf <= Mouse.current.position.ReadValue().y && transform.position.y + clickOffsetSizeHalf >= Mouse.current.position.ReadValue().y)
        {
            hovering = true;
            clickedMousePosition = Mouse.current.position.ReadValue();
            inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = (Vector3)Mouse.current.position.ReadValue() + mouseOffset;
            inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().color = new Vector4(0, 200f / 255f, 1, 1);
            inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().color = new Vector4(0, 0, 0, 1);
            inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().color = new Vector4(0, 0, 0, 1);
            inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().color = new Vector4(0, 0, 0, 1);
            inv.craftingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = info; //line1
            inv.craftingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = infoSubtext; //line2
            inv.craftingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";       //line3
            inv.craftingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";       //line4


			#region make it so that when the tooltip is going to show off screen, the tooltip gets shifted

			// Clamp example: screen width 1920, tooltip width 300, cursor x 1800 gives xPos 1850,
			// and 1850 + 300 passes 1920, so xPos becomes 1620; cursor y 100 gives yPos 50, and
			// with height 120, 50 − 120 ≤ 0, so yPos becomes 120, keeping the bottom of a tooltip
			// that hangs down from its anchor at the screen edge.
			float xPos = Mouse.current.position.ReadValue().x + mouseOffset.x;
			float textWidth = inv.craftingInformationTextReference.GetComponent<RectTransform>().rect.width;
			float screenWidth = Screen.width;

			float yPos = Mouse.current.position.ReadValue().y + mouseOffset.y;
			float textHeight = inv.craftingInformationTextReference.GetComponent<RectTransform>().rect.height;

			if (xPos + textWidth >= screenWidth)
			{
				xPos = screenWidth - textWidth;
			}
			if (yPos - textHeight <= 0)
			{
				yPos = textHeight;
			}

			Vector3 temp = new Vector3(xPos, yPos, 0f);

			// This overwrites the unclamped position set above, so this assignment decides where
			// the tooltip shows.
			inv.craftingInformationTextReference.GetComponent<RectTransform>().anchoredPosition = temp;
			#endregion


			// The press needs a remaining point and the inventory's click delay counter above 5;
			// resetting that counter to 0 after any attempt keeps a held button from spending a
			// point every frame.
			if (Mouse.current.leftButton.IsPressed() && inv.playerSkillPointsRemaining > 0 && inv.clickDelayCounter > 5)
            {
                // Only a successful add starts the pulse; a refused one still resets the delay. A
                // success while shrinking sets the state back to growing from the current scale.
                if (inv.TryToAddSkillPointToPlayerSkillTree(info))
                {
                    justClicked = 1;
                }

                inv.clickDelayCounter = 0;
            }



        }

        // The pulse runs outside the hover check, so it finishes even after the cursor leaves the
        // slot.
        if(justClicked == 1)
        {
            if(resizingEffectAmt < resizingEffectMaxSize)
            {
                resizingEffectAmt += resizingEffectSizeTickAmt;

                // Children 4 and 5 are scaled only if they exist, so slots with fewer children
                // skip them.
                if(transform.childCount > 4)
                    transform.GetChild(4).GetComponent<RectTransform>().localScale = new Vector3(resizingEffectAmt, resizingEffectAmt, resizingEffectAmt);
                if (transform.childCount > 5)
                    transform.GetChild(5).GetComponent<RectTransform>().localScale = new Vector3(resizingEffectAmt, resizingEffectAmt, resizingEffectAmt);
            }
            else
            {
                justClicked = 2;
            }
        }
        else if(justClicked == 2)
        {
            // Shrinks by 0.1 per frame until the scale is no longer above 1, then returns to idle
            // so the next successful click can pulse again.
            if (resizingEffectAmt > 1f)
            {
                resizingEffectAmt -= resizingEffectSizeTickAmtNotHovering;

                if (transform.childCount > 4)
                    transform.GetChild(4).GetComponent<RectTransform>().localScale = new Vector3(resizingEffectAmt, resizingEffectAmt, resizingEffectAmt);
                if (transform.childCount > 5)
                    transform.GetChild(5).GetComponent<RectTransform>().localScale = new Vector3(resizingEffectAmt, resizingEffectAmt, resizingEffectAmt);
            }
            else
            {
                justClicked = 0;
            }
        }
    }
}
