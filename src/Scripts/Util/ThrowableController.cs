using UnityEngine;

// The throwing ball: thrown by the player (MungerCatchController gives it its push), fetched by Munger (picked up,
// carried, dropped by the player, then drawn back to the player by its suctionPickup), or thrown at an enemy,
// which it hits once.
public class ThrowableController : MonoBehaviour
{
    // Damage a ball does to the enemy it was thrown at; a special throw does twice as much.
    public int enemyHitDamage = 1;

    public suctionPickup suctionPickup;

    private Rigidbody body;
    private bool thrownAtEnemy;
    private bool isSpecialThrow;
    private enemyStats targetEnemy;

    public Rigidbody Rigidbody
    {
        get
        {
            if (body == null)
            {
                body = GetComponent<Rigidbody>();
            }
            return body;
        }
    }

    private void Awake()
    {
        if (suctionPickup == null)
        {
            suctionPickup = GetComponent<suctionPickup>();
        }
    }

    // Puts the ball in the player's hand, at rest, facing where it goes; the thrower then pushes it.
    public void ThrowBall(Vector3 from, Vector3 target)
    {
        gameObject.SetActive(true);
        transform.position = from;
        transform.LookAt(target, Vector3.up);
        Rigidbody.isKinematic = false;
        Rigidbody.velocity = Vector3.zero;
        Rigidbody.angularVelocity = Vector3.zero;
        if (suctionPickup != null)
        {
            suctionPickup.suction = false;
        }
    }

    public void SetUpMungerBall(bool targetIsEnemy, bool isSpecial, enemyStats enemy = null)
    {
        thrownAtEnemy = targetIsEnemy;
        isSpecialThrow = isSpecial;
        targetEnemy = enemy;
    }

    private void OnCollisionEnter(Collision collision)
    {
        HitSomething(collision.gameObject);
    }

    private void OnTriggerEnter(Collider other)
    {
        HitSomething(other.gameObject);
    }

    private void HitSomething(GameObject other)
    {
        if (!thrownAtEnemy || targetEnemy == null)
        {
            return;
        }
        if (other.GetComponentInParent<enemyStats>() != targetEnemy)
        {
            return;
        }
        targetEnemy.hpChange(-(isSpecialThrow ? enemyHitDamage * 2 : enemyHitDamage));
        thrownAtEnemy = false;
        targetEnemy = null;
        Rigidbody.velocity = Vector3.zero;
        if (suctionPickup != null)
        {
            suctionPickup.suction = true;
        }
    }

    // Munger has it in his mouth: it no longer moves by itself.
    public void MungerPickItUp()
    {
        Rigidbody.velocity = Vector3.zero;
        Rigidbody.angularVelocity = Vector3.zero;
        Rigidbody.isKinematic = true;
        if (suctionPickup != null)
        {
            suctionPickup.suction = false;
        }
    }

    // Munger let it go by the player: it falls again and goes back to the player.
    public void MungerDroppedIt()
    {
        Rigidbody.isKinematic = false;
        Rigidbody.velocity = Vector3.zero;
        if (suctionPickup != null)
        {
            suctionPickup.suction = true;
        }
    }

    public void HideTheBall()
    {
        thrownAtEnemy = false;
        targetEnemy = null;
        Rigidbody.velocity = Vector3.zero;
        if (suctionPickup != null)
        {
            suctionPickup.suction = false;
        }
        gameObject.SetActive(false);
    }
}
