/*
 * Runs gamepad rumble for a set time. Every public call ends in DoRumble, which acts only when
 * rumble is enabled in settings and a controller is in use. It sets the motors of Gamepad.current
 * and a stop time, and Update checks that time each frame before zeroing the motors. The preset
 * methods pick fixed strengths, and the distance variants scale strength by the player's distance
 * from a point.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class RumbleManager : MonoBehaviour
{
    public static RumbleManager inst { get; private set; }
    Gamepad pad;
    bool isMotoerPlaying;
    float currentTimer;

    private void Awake()
    {
        inst = this;
    }

    public void DoLightRumble(float duration, bool useVariation = false)
    {
        DoRumble(0.2f, 0.2f, duration, useVariation);
    }
    public void DoMeduimRumble(float duration, bool useVariation = false)
    {
        DoRumble(0.5f, 0.5f, duration, useVariation);
    }
    public void DoStrongRumble(float duration, bool useVariation = false)
    {
        DoRumble(0.8f, 0.8f, duration, useVariation);
    }
    public void DoMaxRumble(float duration, bool useVariation = false)
    {
        DoRumble(1.0f, 1.0f, duration, useVariation);
    }
    public void DoMeduimRumble(float duration, float maxDistance,Vector3 point)
    {
        DoDistanceRumble(duration, 0.6f, maxDistance, point);
    }
    public void DoStrongRumble(float duration, float maxDistance, Vector3 point)
    {
        DoDistanceRumble(duration, 0.8f, maxDistance, point);
    }
    public void DoDistanceRumble(float duration, float maxFrequency, float maxDistance,Vector3 point)
    {
        if (!GameSettingsExtention.isRumbleEnable)
        {
            return;
        }
        if (!ControllerDetector.isController)
            return;
        float dis=Vector3.Distance(point, GameLoopHelper.inst.GetInventory().playerReference.transform.position);
        if (dis > maxDistance)
            return;

        // Strength falls off over a fixed 0 to 10 unit range, independent of maxDistance. At 4
        // units the fraction is 0.4, giving 0.6, which is then clamped between 0.05 and
        // maxFrequency; with 0.8 it stays 0.6, and at 10 units or more it becomes 0.05.
        float distancePercent=Mathf.InverseLerp(0, 10, dis);
        float amountSet= Mathf.Clamp(1 - distancePercent, 0.05f, maxFrequency);
        DoRumble(amountSet, amountSet, duration,false);
    }

    public void DoRumble(float highF, float lowF, float duration,bool useVariation)
    {
        if(!GameSettingsExtention.isRumbleEnable)
        {
            return;
        }
        pad = Gamepad.current;
        if (pad !=null && ControllerDetector.isController)
        {
            isMotoerPlaying = true;
            
            // With variation, each motor speed is picked randomly within 0.1 of the request, so
            // 0.5 becomes 0.4 to 0.6.
            float h = useVariation ? Random.Range(highF - 0.1f, highF+0.1f) : highF;
            float l = useVariation ? Random.Range(lowF - 0.1f, lowF+0.1f) : lowF;

            pad.SetMotorSpeeds(h, l);
            // A new call replaces the stop time, so the latest duration wins.
            currentTimer = Time.time + duration;
        }
    }

    private void Update()
    {
        if(isMotoerPlaying)
        {
            if(currentTimer<Time.time)
            {
                isMotoerPlaying = false;
                pad.SetMotorSpeeds(0, 0);
            }
        }
    }
}
