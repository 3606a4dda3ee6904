/*
 * A pet-owned walking slime bomb, where IsSlimeCow picks one of two timelines driven by a counter
 * that goes up every physics tick. The cow timeline steps every 4 ticks through sprites 1 to 10,
 * then shows sprite 11 and explodes at tick 48. The plain timeline steps every 8 ticks through
 * sprites 1 to 8 and explodes at tick 72. Both set 30 to 40 damage and mark the explosion as
 * harmless to the player and pet before calling Explode, then destroy the parent object.
 */
using UnityEngine;

public class WalkingSlimeBombLogic_Pet : MonoBehaviour
{
    /// <summary>
    /// Checked on every tick. It decides the timeline and how many sprites are needed: 12 for the
    /// cow, 9 otherwise.
    /// </summary>
    public bool IsSlimeCow = false;
    public bomb b;
    public Inventory inv;
    public SpriteRenderer spriteRendererReference;
    public Sprite[] sprites;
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

        if(IsSlimeCow)
        {
            // Written on every cow tick and kept in the field, so switching IsSlimeCow off later
            // keeps the 4-tick spacing instead of 8.
            delayFrameAmt = 4;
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
                spriteRendererReference.sprite = sprites[9];
            else if (idleAnimationCounter == delayFrameAmt * 10)
                spriteRendererReference.sprite = sprites[10];

            else if (idleAnimationCounter == delayFrameAmt * 12)
            {
                // Reached at tick 48. Tick 44 has no branch, so sprite 10 stays for eight ticks
                // before this.
                spriteRendererReference.sprite = sprites[11];
                b.inv = inv;
                b.SetFuseTimerSeconds(100);
                // The upper bound is exclusive, so damage is 30 to 40.
                b.bombDamage = Random.Range(30, 41);
                // Set before Explode so the flag is already in place when the explosion runs.
                b.ExplosionDoesntHurtPlayerOrPet = true;
                b.Explode();
                Destroy(this.transform.parent.gameObject);
            }
        }
        else
        {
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
                b.bombDamage = Random.Range(30, 41);
                b.ExplosionDoesntHurtPlayerOrPet = true;
                b.Explode();
                Destroy(this.transform.parent.gameObject);
            }
        }
        
    }
}
