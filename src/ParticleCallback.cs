/*
 * Awake caches the inventory and the parent object, so this component needs a parent transform.
 * Start reads the parent's name and sets the particle system to raise OnParticleSystemStopped when
 * it stops. Entering a trigger tagged ThunderBox plays the Thunder sound at world origin.
 */
using UnityEngine;

public class ParticleCallback : MonoBehaviour
{
    public Inventory inv;
    private GameObject myParent;
    private string myName;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        myParent = this.gameObject.transform.parent.gameObject;
    }

    // Start is called before the first frame update
    void Start()
    {
        myName = myParent.name;
        ParticleSystem.MainModule main = GetComponent<ParticleSystem>().main;
        main.stopAction = ParticleSystemStopAction.Callback;
    }

    public void OnParticleSystemStopped()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("ThunderBox"))
        {
            inv.referenceAudioScript.PlaySFX("Thunder", new Vector3(0, 0, 0), 0.5f, 1f);
        }
    }

    private void OnParticleTrigger()
    {
    }
}
