/*
 * Animates a floating damage number. It starts a little above and in front of its spawn point,
 * rises for timeCountToMoveDown ticks, then falls at the same speed. Meanwhile it drifts slowly
 * along z, fades out near the end and destroys itself at timeCountToDestroy.
 */
using TMPro;
using UnityEngine;

public class DamageText : MonoBehaviour
{
    Vector3 offsetUp;
    Vector3 offsetDown;
    Vector3 offsetZ;
    float alpha = 1.0f;
    bool moveUp = true;
    public float moveUpSpeed = 0.0036f;
    public int timeCountToMoveDown = 46;
    public int timeCountToDestroy = 80;
    int moveUpCounter = 0;
    SpriteRenderer referenceTo_SpriteRenderer;

    void Awake()
    {
        // This overrides the Inspector value, so the rise speed is always 1.4 units per second.
        moveUpSpeed = 1.4f;
        transform.localPosition += new Vector3(0, 0.1f, -0.25f);
        offsetUp = new Vector3(0, moveUpSpeed, 0);
        offsetDown = new Vector3(0, -(moveUpSpeed / 2), 0);
        offsetZ = new Vector3(0, 0, 0.002f);
        referenceTo_SpriteRenderer = GetComponent<SpriteRenderer>();
    }

    void FixedUpdate()
    {
        transform.localPosition += offsetZ * Time.fixedDeltaTime;

        if (moveUp)
        {
            transform.localPosition += offsetUp * Time.fixedDeltaTime;
        }
        else
        {
            transform.localPosition += -offsetUp * Time.fixedDeltaTime;
        }

        moveUpCounter++;
        // With the default of 46, the fall starts on tick 47.
        if(moveUpCounter > timeCountToMoveDown)
        {
            moveUp = false;
        }

        if(moveUpCounter == timeCountToMoveDown)
        {
            // This one-off z step happens only on the exact tick the counter equals
            // timeCountToMoveDown.
            transform.localPosition = transform.localPosition + new Vector3(0, 0, 0.01f);
        }

        // With the defaults, fading starts at tick 50. Losing 0.03 alpha per tick leaves about
        // 0.07 when the object is destroyed at tick 80.
        if (moveUpCounter >= timeCountToDestroy-30)
        {
            alpha -= 0.030f;
            referenceTo_SpriteRenderer.color = new Vector4(1, 1, 1, alpha);
        }

        if (moveUpCounter >= timeCountToDestroy)
        {
            Destroy(this.gameObject);
        }
    }
}
