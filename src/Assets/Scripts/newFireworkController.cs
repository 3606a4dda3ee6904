/*
 * Runs a reusable firework that lights its fuse, launches on its rigidbody, bursts in a random
 * colour, hides and then respawns at its starting pose. Each stage schedules the next with Invoke
 * by method name and its timer: StartFireWork, Launch, Explode, HideFirework, respon. isLive
 * blocks a second start until respawn. In auto mode, enabling or respawning schedules a launch
 * after a random delay, and disabling cancels every pending stage and resets at once.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class newFireworkController : MonoBehaviour
{
    [SerializeField] private Transform LanchDirection;

    [SerializeField] private SpriteRenderer sprite;
    [Header("Auto Launch")]
    [SerializeField] private bool IsAuto;
    [SerializeField] private ParticleSystem[] FuseParticles;
    [SerializeField] private ParticleSystem[] LaunchParticles;
    [SerializeField] private ParticleSystem[] DetinateParticles;
    [SerializeField] private float LanchForce = 1;
    [SerializeField] private float FuseTimer = 2;
    [SerializeField] private float DetinationTimer = 2;
    [SerializeField] private float DestroyTimer = 3;
    /// <summary>
    /// Delay after hiding before the firework resets and can fire again.
    /// </summary>
    [SerializeField] private float ResponTimer = 30;
    [SerializeField] private float MinLanchTimer = 10;
    [SerializeField] private float MaxLanchTimer = 50;

    
    /// <summary>
    /// Cleared when a launch starts and set back only by respon.
    /// </summary>
    [HideInInspector] public bool isLive = true;
    private Rigidbody rb;
    private Inventory inv;
    private Vector3 initialPolssition;
    private Quaternion initialRotation;

    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
        inv = GameLoopHelper.inst.GetInventory();
        // The local pose is stored once, so respawn returns to the same spot relative to the
        // parent.
        initialPolssition = transform.localPosition;
        initialRotation = transform.localRotation;
    }

    private void OnEnable()
    {
        if (IsAuto)
        {
            autoLanuch();
        }
    }

    void autoLanuch()
    {
        // Float Random.Range picks any delay between the two bounds, 10 to 50 seconds by default.
        float autoTimer = Random.Range(MinLanchTimer, MaxLanchTimer);
        Invoke("StartFireWork",autoTimer);
    }
    [ContextMenu("StartFireWork")]
    public void StartFireWork()
    {

        if (!isLive)
        {
            return;
        }
        isLive = false;
        

        // The fuse sound plays only for manual launches.
        if (!IsAuto)
        {
            inv.referenceAudioScript.PlaySFX("Dynamite Fuse", this.transform.position, 0.5f,1);

        }
        foreach (var item in FuseParticles)
        {
            item.gameObject.SetActive(true);
            item.Play();

        }

        Invoke("Launch",FuseTimer);
    }


    void Launch()
    {
        rb.isKinematic = false;
        // VelocityChange ignores mass, so LanchForce is the starting speed along the direction
        // object's forward axis.
        rb.AddForce(LanchDirection.forward * LanchForce, ForceMode.VelocityChange);

        foreach (var item in FuseParticles)
        {
            item.Stop();
        }
        foreach (var item in LaunchParticles)
        {
            item.gameObject.SetActive(true);
            item.Play();
        }
        Invoke("Explode",DetinationTimer);
    }


    void Explode()
    {
        inv.referenceAudioScript.PlaySFX("Fireworks Festival Big Explosion", this.transform.position, 0.5f, 1);

        sprite.enabled = false;
        foreach (var item in LaunchParticles)
        {
            item.Stop();
        }

        Color cachedColor = inv.GetRandomColor();

        // Colour stays fixed while alpha fades from 1 to 0 over each particle's lifetime.
        Gradient fade = new Gradient();
        fade.SetKeys(
            new GradientColorKey[] { new GradientColorKey(cachedColor, 0), new GradientColorKey(cachedColor, 1) },
            new GradientAlphaKey[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(0, 1) }
        );

        foreach (var item in DetinateParticles)
        {
            item.gameObject.SetActive(true);
            var col = item.colorOverLifetime;

            col.color = fade;
            item.Play();
        }

        // Freezes the body so it hangs at the burst point until respawn.
        rb.isKinematic = true;
        rb.velocity = Vector3.zero;
        Invoke("HideFirework",DestroyTimer);
    }

     void HideFirework ()
    {
        foreach (var item in DetinateParticles)
        {
            item.gameObject.SetActive(false);

        }
        foreach (var item in LaunchParticles)
        {
            item.gameObject.SetActive(false);

        }
        foreach (var item in FuseParticles)
        {
            item.gameObject.SetActive(false);

        }

        Invoke("respon",ResponTimer);

    }

     void respon ()
    {
        isLive = true;
        sprite.enabled = true;
        transform.localPosition = initialPolssition;
        transform.localRotation = initialRotation;

        // The activeInHierarchy check keeps the reset done in OnDisable from scheduling a new auto
        // launch on an inactive object.
        if (IsAuto&& gameObject.activeInHierarchy)
        {
            autoLanuch();
        }
    }

     private void OnDisable()
     {
         // Pending stages are cancelled before the reset, so none of them fires after re-enable.
         CancelInvoke();
         respon();
     }
}
