/*
 * Animates a slime bomb one sprite every eight physics ticks and then detonates it, passing it an
 * Inventory reference taken in Awake. The parent object is destroyed in the same tick as the
 * explosion.
 */
using UnityEngine;

public class WalkingSlimeBombLogic : MonoBehaviour
{
    public bomb b;
    public Inventory inv;
    public SpriteRenderer spriteRendererReference;
    public Sprite[] sprites;
    /// <summary>
    /// Sprites 1 to 8 show at ticks 8, 16 and so on up to 64. At tick 72 the bomb fires with no
    /// last sprite change, so the array needs at least 9 entries.
    /// </summary>
    private int delayFrameAmt = 8;
    private int idleAnimationCounter = 0;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        spriteRendererReference = GetComponent<SpriteRenderer>();
    }

    private void FixedUpdate()
    {
        idleAnimationCounter++;

        if (idleAnimationCounter == delayFrameAmt)
            spriteRendererReference.sprite = sprites[1];
        else if (idleAnimationCounter == delayFrameAmt * 2)
            spriteRendererReference.sprite = sprites[2];
        else if (idleAnimationCounter == delayFrameAmt * 3)
            spriteRendererReference.sprite = sprites[3];
        else if (idleAnimationCounter == delayFrameAmt * 4)
            spriteRendererReference.sprite = sprites[4];
        else if (idleAnimationCounter == delayFrameAmt * 5)
            spriteRendererReference.sprite = sprites[5];
        else if (idleAnimationCounter == delayFrameAmt * 6)
            spriteRendererReference.sprite = sprites[6];
        else if (idleAnimationCounter == delayFrameAmt * 7)
            spriteRendererReference.sprite = sprites[7];
        else if (idleAnimationCounter == delayFrameAmt * 8)
            spriteRendererReference.sprite = sprites[8];
        else if (idleAnimationCounter == delayFrameAmt * 9)
        {
            b.inv = inv;
            b.SetFuseTimerSeconds(100);
            // The upper bound is exclusive, so damage is 15 to 20.
            b.bombDamage = Random.Range(15, 21);
            b.Explode();
            // Destroys the parent, so this component lives on a child of the bomb's root object.
            Destroy(this.transform.parent.gameObject);
        }
    }
}
