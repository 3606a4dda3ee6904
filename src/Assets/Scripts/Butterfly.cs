/*
 * Loops a sprite animation: every 11th fixed step shows the next entry of sprites, wrapping to
 * index 0 after the last.
 */
using UnityEngine;

public class Butterfly : MonoBehaviour
{
    public Sprite[] sprites;
    public string name = "";
    private int spritesSize;
    private SpriteRenderer sr;
    private int counter = 0;
    private int spriteCount = 0;
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        spritesSize = sprites.Length;
    }
    void FixedUpdate()
    {
        counter++;
        if (counter > 10)
        {
            spriteCount++;
            // spritesSize is read once in Start, so the array length must not change afterwards.
            if (spriteCount >= spritesSize)
            {
                spriteCount = 0;
            }
            sr.sprite = sprites[spriteCount];
            counter = 0;
        }
    }
}
