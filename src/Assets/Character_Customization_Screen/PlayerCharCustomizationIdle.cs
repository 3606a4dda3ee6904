/*
 * Loops a UI Image through the Sprites array as an idle animation, showing each sprite for a set
 * number of fixed-rate ticks and wrapping back to the first.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerCharCustomizationIdle : MonoBehaviour
{
    private Inventory inv;
    Image SpriteRendererRef;
    public Sprite[] Sprites;
    public int animationLength = 15;
    int counter = 0;
    int index = 0;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        SpriteRendererRef = GetComponent<Image>();
    }

    void FixedUpdate()
    {
        counter++;
        // The counter must exceed animationLength, so with 15 the sprite changes every 16th tick.
        if (counter > animationLength)
        {
            index++;
            if (index >= Sprites.Length)
            {
                index = 0;
                counter = 0;
            }
            SpriteRendererRef.sprite = Sprites[index];
            counter = 0;
        }
    }
}
