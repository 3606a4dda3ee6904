/*
 * Drives one target in the target-shooting games. Once shot, it spins about its vertical axis and
 * is destroyed after eleven physics steps. Otherwise it counts physics steps while the active
 * game's GameState is nonzero and destroys itself after AutoDestroysIn of them. Start chooses the
 * lifetime and the point value from TargetType bands.
 */
using UnityEngine;

public class ShootingTargetInfo : MonoBehaviour
{
    Inventory inv;
    public int position;
    public int TargetType;
    public bool wasShot = false;
    int wasShotCounter = 0;
    float rotationAngle = 0f;
    public int rotatingDirection = 0;

    public int PointValue = 1;
    public int AutoDestroysIn = 300;
    int AutoDestroysInCounter = 0;
    
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();

        PointValue = 1;

        // Every band below 30 uses 90 steps; types 20 to 29 are worth 3 points and the rest 1, and
        // types of 30 or more keep the serialized AutoDestroysIn.
        if(TargetType < 10)
        {
            AutoDestroysIn = 90;
        }
        else if(TargetType >= 10 && TargetType < 20)
        {
            AutoDestroysIn = 90;
            PointValue = 1;
        }
        else if(TargetType >= 20 && TargetType < 30)
        {
            AutoDestroysIn = 90;
            PointValue = 3;
        }
    }


    public void WasShot()
    {
        wasShot = true;
    }

    void FixedUpdate()
    {
        if(wasShot)
        {
            if(rotatingDirection == 0)
            {
                // The spin rate is 450 degrees per second, which at a 0.02 s fixed step is 9
                // degrees a step.
                rotationAngle = rotationAngle + (450 * Time.fixedDeltaTime);
            }
            else
            {
                rotationAngle = rotationAngle + (-450 * Time.fixedDeltaTime);
            }
            transform.localRotation = Quaternion.Euler(0, rotationAngle, 0);

            wasShotCounter = wasShotCounter + 1;

            // The counter passes 10 on the eleventh shot step, so at 9 degrees a step the target
            // turns about 99 degrees before it is removed.
            if(wasShotCounter > 10)
            {
                wasShotCounter = 0;

                Destroy(this.gameObject);
            }
        }
        else
        {
            // The first game wins when both are active, and when neither is active the target
            // never times out.
            if(inv.TargetShootingRef.activeSelf)
            {
                if(inv.TargetShootingLogicRef.GameState != 0)
                {
                    AutoDestroysInCounter = AutoDestroysInCounter + 1;
                    // For example, 90 steps at 0.02 s give the target 1.8 s of running game.
                    if(AutoDestroysInCounter >= AutoDestroysIn)
                    {
                        Destroy(this.gameObject);
                    }
                }
            }
            else if(inv.TargetShooting2Ref.activeSelf)
            {
                if(inv.TargetShooting2LogicRef.GameState != 0)
                {
                    AutoDestroysInCounter = AutoDestroysInCounter + 1;
                    if(AutoDestroysInCounter >= AutoDestroysIn)
                    {
                        Destroy(this.gameObject);
                    }
                }
            }
        }
    }

    
}
