/*
 * Plays a sprite animation by counting physics steps, with the state set through ChangeAIState and
 * a tick counter that FixedUpdate advances once per step. The idle state loops two frames. Each
 * attack state steps through its frames every 10 ticks, then shows sprites[0] and switches itself
 * back to idle.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForTorvatra_EnemyAnimationSimplified : MonoBehaviour
{
    /// <summary>
    /// The enum values 0, 10 and 20 are only compared in FixedUpdate and are not used as sprite
    /// indices.
    /// </summary>
    public enum aiStates
    {
        Nothing,
        Attacking = 10,
        CrabSpecialAttack = 20,
    }

    public int aiStateCounter;

    public aiStates aiState;

    public Sprite[] sprites = new Sprite[12];
    private SpriteRenderer spriteRendererReference;

    /// <summary>
    /// Resetting the counter restarts the frame schedule of the new state. When this is called from
    /// inside FixedUpdate, the increment at the end of that step makes the counter 1, so the next
    /// step shows the first frame of the new state.
    /// </summary>
    public void ChangeAIState(aiStates tempAIState)
    {
        aiStateCounter = 0;

        aiState = tempAIState;
    }

    private void Awake()
    {
        spriteRendererReference = GetComponent<SpriteRenderer>();
    }

    private void FixedUpdate()
    {
        if (aiState == aiStates.Nothing)
        {
            // The idle loop shows sprites[0] at tick 1 and sprites[1] at tick 20. At tick 40 the
            // counter is set to 0 and the increment below makes it 1, so the loop repeats every 40
            // steps.
            if(aiStateCounter == 1)
            {
                spriteRendererReference.sprite = sprites[0];
            }
            if (aiStateCounter == 20)
            {
                spriteRendererReference.sprite = sprites[1];
            }
            else if(aiStateCounter == 40)
            {
                aiStateCounter = 0;
            }
        }

        else if (aiState == aiStates.Attacking)
        {
            // This sequence shows sprites 10, 11 and 12 at ticks 1, 10 and 20. At tick 30 it shows
            // sprites[0] and returns to idle.
            if (aiStateCounter == 1)
            {
                spriteRendererReference.sprite = sprites[10]; 
            }
            else if (aiStateCounter == 10)
            {
                spriteRendererReference.sprite = sprites[11];
            }
            else if (aiStateCounter == 20)
            {
                spriteRendererReference.sprite = sprites[12];
            }
            else if (aiStateCounter == 30)
            {
                spriteRendererReference.sprite = sprites[0];

                ChangeAIState(aiStates.Nothing);
            }
            
        }

        else if (aiState == aiStates.CrabSpecialAttack)
        {
            // The crab sequence shows sprites 20 to 23 at ticks 1, 10, 20 and 30. At tick 40 it
            // shows sprites[0] and returns to idle.
            if (aiStateCounter == 1)
            {
                spriteRendererReference.sprite = sprites[20];
            }
            else if (aiStateCounter == 10)
            {
                spriteRendererReference.sprite = sprites[21];
            }
            else if (aiStateCounter == 20)
            {
                spriteRendererReference.sprite = sprites[22];
            }
            else if (aiStateCounter == 30)
            {
                spriteRendererReference.sprite = sprites[23];
            }
            else if (aiStateCounter == 40)
            {
                spriteRendererReference.sprite = sprites[0];

                ChangeAIState(aiStates.Nothing);
            }

        }

        // This increment runs after any state change in this step, so a counter reset to 0 above
        // leaves this method at 1.
        aiStateCounter++;
    }
}
