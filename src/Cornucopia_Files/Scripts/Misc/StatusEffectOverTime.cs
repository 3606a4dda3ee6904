/*
 * Drives a timed area effect. Start picks a lifetime and pulse interval from StatusType and
 * schedules destruction, and Update fires a pulse each interval. Only Healing_Aura and Fire_Wall
 * act on a pulse; every other type just waits out the 10-second default lifetime.
 */
using UnityEngine;

public class StatusEffectOverTime : MonoBehaviour
{
    public enum StatusTypes
    {
        Healing_Aura = 0,
        Shock_Wave = 1,
        Tornado = 2,

        Lightning_Strike = 3,

        Item_Assist = 4,

        Web_Attack = 5,

        Toxic_Strike = 6,

        Inky_Strike = 7,

        Rocket_Claw = 8,

        Slime_Bomb = 9,

        Slime_Rocket = 10,

        Fat_Chicken = 11,

        Fire_Wall = 12,

        Fat_Cow = 13,

        NotSet = 1000
    }

    public StatusTypes StatusType = StatusTypes.NotSet;

    float destroyTime = 10f;
    float effectInterval = 0.25f;

    float effectTimer;
    Inventory inv;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        if(StatusType.Equals(StatusTypes.Healing_Aura))
        {
            destroyTime = 30f;
            effectInterval = 1f;
        }
        else if(StatusType.Equals(StatusTypes.Fire_Wall))
        {
            destroyTime = 5f;
            effectInterval = 0.5f;
        }

        // Healing_Aura lasts 30 s at 1 s intervals, about 30 pulses; Fire_Wall lasts 5 s at 0.5 s
        // intervals, about 10.
        Destroy(gameObject, destroyTime);

        // Starting full means the first pulse comes one interval after spawn, not immediately.
        effectTimer = effectInterval;
    }

    void Update()
    {
        effectTimer -= Time.deltaTime;

        if(effectTimer <= 0f)
        {
            if(StatusType.Equals(StatusTypes.Healing_Aura))
            {
                // Passes a radius of 3 and a random amount of 1 to 3.
                inv.Healing_Aura_SphereAtPos(transform.position, 3f, UnityEngine.Random.Range(1, 4));
            }
            else if(StatusType.Equals(StatusTypes.Fire_Wall))
            {
                float radiusOf = 3f;
                int lowDam = 2;

                // Seven overlapping calls of radius 3 lie along the object's right axis, at
                // offsets 0 and plus or minus 1, 2 and 3. The centre rolls 1 to 3 and each side
                // rolls 1 to lowDam, which is 1 to 2.
                inv.AOE_Damage_ToEnemies(transform.position, Random.Range(1, 4), radiusOf);

                inv.AOE_Damage_ToEnemies(transform.position + (transform.right * 1f), Random.Range(1, lowDam + 1), radiusOf);
                inv.AOE_Damage_ToEnemies(transform.position - (transform.right * 1f), Random.Range(1, lowDam + 1), radiusOf);

                inv.AOE_Damage_ToEnemies(transform.position + (transform.right * 2f), Random.Range(1, lowDam + 1), radiusOf);
                inv.AOE_Damage_ToEnemies(transform.position - (transform.right * 2f), Random.Range(1, lowDam + 1), radiusOf);

                inv.AOE_Damage_ToEnemies(transform.position + (transform.right * 3f), Random.Range(1, lowDam + 1), radiusOf);
                inv.AOE_Damage_ToEnemies(transform.position - (transform.right * 3f), Random.Range(1, lowDam + 1), radiusOf);
            }

            effectTimer = effectInterval;
        }
    }

    /// <summary>
    /// Disabling the object also destroys it, so it cannot be re-enabled later.
    /// </summary>
    private void OnDisable()
    {
        Destroy(gameObject);
    }
}
